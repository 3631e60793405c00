/*
 * Maps object keys to object values in a chained hash table, with four bucket hash functions to
 * choose from, growth once the entry count reaches capacity times load factor, and change
 * notifications. PutValue, GetValue, RemoveValue, HasKey and FindEntry each turn a key into a
 * bucket through HashCode and then walk that bucket's singly linked chain of TGHashtableEntry
 * nodes. GoToEntry serves index-based access from a cache of the last visited position
 * (FCachedIndex, FCachedHashIndex, FCachedEntry), so indexes visited in order are cheap. Any
 * change that could shift positions moves or clears that cache. Puts, removals and clears tell an
 * optional IHashTableOwner before acting and raise Change afterwards, which BeginUpdate/EndUpdate
 * can defer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common.Units;

namespace SolriRio.Common
{
    [Borland.Delphi.TUnitName( "SolriRio.Common.GHashTable" )]
    public partial class TGCustomHashtable : System.MarshalByRefObject, IDisposable, TPersistent
    {
        /// <summary>
        /// Set by Dispose so that a second call does nothing.
        /// </summary>
        protected bool Disposed_;
        /// <summary>
        /// Entry at ordinal FCachedIndex in enumeration order: buckets in ascending order, each
        /// chain from head to tail.
        /// </summary>
        internal TGHashtableEntry FCachedEntry;
        /// <summary>
        /// Bucket index that holds FCachedEntry.
        /// </summary>
        internal int FCachedHashIndex;
        /// <summary>
        /// Ordinal of FCachedEntry, or -1 when the cache is invalid and GoToEntry must rebuild it
        /// from the first entry.
        /// </summary>
        internal int FCachedIndex;
        /// <summary>
        /// Number of buckets; FTable has this many slots, or is null when it is zero.
        /// </summary>
        internal uint FCapacity;
        /// <summary>
        /// Number of entries that sit behind another entry in a chain, that is the sum over buckets
        /// of chain length minus one; a bucket holding 3 entries adds 2.
        /// </summary>
        internal int FCollisions;
        internal int FCount;
        /// <summary>
        /// Shared key enumerator behind EOT, NextElement and Reset; created in the constructor and
        /// freed in Dispose.
        /// </summary>
        internal TGHashtableEnumerator FEnumerator;
        internal TGHashType FHashType;
        /// <summary>
        /// Fraction of Capacity that Count may reach before PutValue grows the table; SetLoadFactor
        /// rejects values of zero or less.
        /// </summary>
        internal float FLoadFactor;
        /// <summary>
        /// Holds a single handler, not a multicast list; see the OnChange event.
        /// </summary>
        internal TNotifyEvent FOnChange;
        /// <summary>
        /// Optional observer told of puts, removals and clears before the table changes.
        /// </summary>
        internal IHashTableOwner FOwner;
        /// <summary>
        /// Bucket array; each slot heads a chain linked through TGHashtableEntry.Next and is null
        /// when the bucket is empty.
        /// </summary>
        internal TGHashtableEntry[] FTable;
        /// <summary>
        /// Nesting depth of BeginUpdate calls; Change stays silent while it is above zero.
        /// </summary>
        internal int FUpdating;
        internal bool IsEmpty()
        {
        return FCount == 0;
        }
        /// <summary>
        /// EOT is true once the shared enumerator has no more elements.
        /// </summary>
        internal bool GetEOT()
        {
        return ! (FEnumerator.HasMoreElements());
        }
        /// <summary>
        /// Entry count at which PutValue grows the table; with the default capacity 101 and load
        /// factor 0.75, 101 * 0.75 = 75.75 rounds to 76.
        /// </summary>
        internal int GetThreshold()
        {
        return (int)(System.Math.Round( (double)(Capacity) * (double)(LoadFactor) ));
        }
        /// <summary>
        /// Each stored entry keeps the bucket index computed with the current hash type, so the
        /// type may only change while the table is empty; otherwise lookups would search the wrong
        /// bucket.
        /// </summary>
        internal void SetHashType( [In] TGHashType Value )
        {
        if ( !object.Equals( Value, FHashType ) )
          {
          if ( FCount > 0 )
            throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SInvalidOperation" ) ) ;
          FHashType = Value;
          }
        }
        /// <summary>
        /// Rebuilds the bucket array for a new capacity and relinks every existing entry into it,
        /// recomputing each stored Hash for the new size. Entries are moved, not recreated, so
        /// Count stays the same, while Collisions is recounted from zero as chains form again.
        /// </summary>
        internal void SetCapacity( uint Value )
        {
        // The cache is dropped even when the capacity is unchanged.
        ClearCache();
        if ( !object.Equals( FCapacity, Value ) )
        {
        // The old array is kept here because FTable is replaced below; the relinking loop reads
        // its chains from it.
        TGHashtableEntry[] OldTable = FTable;
        uint NumItems;
        // Old buckets need scanning only when entries exist; NumItems is the number of old buckets
        // to walk.
        if ( FCount != 0 )
        NumItems = FCapacity;
        else
        NumItems = 0;
        FCapacity = Value;
        FCollisions = 0;
        // A capacity of zero drops the whole table and sets Count to zero; Dispose calls Clear
        // before this, so its entries are freed there.
        if ( object.Equals( Value, 0u ) )
        {
        FTable = null;
        FCount = 0;
        }
        else
        {
        TGHashtableEntry[] LTable;
        LTable = FTable;
        FTable = new TGHashtableEntry[0];
        // Copies existing content from LTable to FTable
        if ( LTable != null )
        {
        var _size = LTable.Length;
        if ( _size > 0 ) _size = 0;
        if ( _size > 0 ) System.Array.Copy( LTable, FTable, _size );
        }        
        LTable = FTable;
        TGHashtableEntry[] DestinationArray;
        uint LValue = Value;
        // A value above int.MaxValue reads as negative as an int and gives a zero-length array.
        if ( (int)Value < 0 ) LValue = 0;
        DestinationArray = new TGHashtableEntry[LValue];
        FTable = ( TGHashtableEntry[] )DestinationArray;
        // Copies existing content from LTable to FTable
        if ( (int)Value > 0 && LTable != null )
        {
        var _size = LTable.Length;
        if ( _size > (int)Value ) _size = (int)Value;
        if ( _size > 0 ) System.Array.Copy( LTable, DestinationArray, _size );
        }        
        // Every bucket of the new array starts null, because LTable refers to the zero-length
        // array made just above; entries reach the new array only through the relinking loop
        // below.
        FTable = ( TGHashtableEntry[] )DestinationArray;

        TGHashtableEntry CEntry;

        try
        {
        TGHashtableEntry[] HashTable;
        HashTable = FTable;

        // Old buckets are walked from the last down to 0; Index is unsigned, so the loop ends when
        // decrementing 0 wraps to uint.MaxValue.
        if ( NumItems > 0 )
        {
        uint Index = NumItems - 1;
        do
        {
        CEntry = OldTable[Index];
        if ( CEntry != null )
        do
        {
          TGHashtableEntry NEntry;

          NEntry = CEntry;
          // The walk advances before relinking, because NEntry.Next is overwritten below.
          CEntry = CEntry.Next;
          NEntry.Hash = HashCode( NEntry.Key, (int)Value );
          if ( (int)NEntry.Hash < 0 && NEntry.Hash >= Value )
            throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SOutOfRange" ) ) ;
          // Each entry is pushed onto the head of its new bucket, so entries sharing a bucket may
          // end up in a different chain order.
          NEntry.Next = HashTable[NEntry.Hash];
          HashTable[NEntry.Hash] = NEntry;
          // One collision is counted for each entry that lands in a bucket that already holds one.
          if ( NEntry.Next != null ) FCollisions++;
          } while ( CEntry != null );
        Index--;
        } while ( Index != uint.MaxValue );
        }
        }
        finally
        {
        }
        }
        }
        }
        /// <summary>
        /// Values of zero or less are rejected; Threshold is derived from this factor.
        /// </summary>
        internal void SetLoadFactor( [In] float Value )
        {
        if ( Value <= 0 )
          throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SInvalidLoadFactor" ) ) ;
        if ( !object.Equals( FLoadFactor, Value ) ) FLoadFactor = Value;
        }
        /// <summary>
        /// Assigning Capacity rebuilds and rehashes the table through SetCapacity.
        /// </summary>
        protected internal uint Capacity
        {
        get
        {
            return FCapacity;
        }
        set
        {
            SetCapacity( value );
        }
        }
        protected internal int Collisions
        {
        get
        {
            return FCollisions;
        }
        }
        protected internal int Count
        {
        get
        {
            return FCount;
        }
        }
        protected internal bool Empty
        {
        get
        {
            return IsEmpty();
        }
        }
        protected internal TGHashtableEnumerator Enumerator
        {
        get
        {
            return FEnumerator;
        }
        }
        protected internal TGHashType HashType
        {
        get
        {
            return FHashType;
        }
        [param: In]
        set
        {
            SetHashType( value );
        }
        }
        protected internal float LoadFactor
        {
        get
        {
            return FLoadFactor;
        }
        [param: In]
        set
        {
            SetLoadFactor( value );
        }
        }
        protected internal TGHashtableEntry[] Table
        {
        get
        {
            return FTable;
        }
        }
        protected internal int Threshold
        {
        get
        {
            return GetThreshold();
        }
        }
        /// <summary>
        /// Setting Updating directly changes the nesting depth without raising Change, unlike
        /// EndUpdate.
        /// </summary>
        protected internal int Updating
        {
        get
        {
            return FUpdating;
        }
        set
        {
            FUpdating = value;
        }
        }

        /// <summary>
        /// The event holds a single handler: add replaces whatever handler is set, and remove
        /// clears it only when the given handler is the current one.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        protected internal event TNotifyEvent OnChange
        { 
          [MethodImpl(MethodImplOptions.Synchronized)]
          add { set_OnChange(value); }
          [MethodImpl(MethodImplOptions.Synchronized)]
          remove { if ((object)get_OnChange() == (object)value) set_OnChange(null); }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TNotifyEvent get_OnChange()
        {
          return FOnChange;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_OnChange(TNotifyEvent Value)
        {
          FOnChange = Value;
        }

        /// <summary>
        /// Copying into a linked list clears the list and adds each key of this table, since the
        /// enumerator is created in the key mode. BeginUpdate/EndUpdate on the list group the adds.
        /// Any other destination goes to the standard persistent fallback.
        /// </summary>
        protected internal virtual void AssignTo( System.MarshalByRefObject Dest )
        {
        if ( Dest is TGCustomLinkedList )
        {

        TGHashtableEnumerator Iterator;
        Iterator = new TGHashtableEnumerator( (TGCustomHashtable)this, true );

        object I;
        try
        {
        ( ( TGCustomLinkedList)(Dest) ).BeginUpdate();
        ( ( TGCustomLinkedList)(Dest) ).Clear()
;
        // The loop body reads the next key into I, then the increment clause adds it, so each key
        // is added right after it is read.
        for ( ; Iterator.HasMoreElements() ; ( ( TGCustomLinkedList)(Dest) ).Add( I ) )
                I = Iterator.NextElement();
        }
        finally
        {
        ( ( TGCustomLinkedList)(Dest) ).EndUpdate()
;
        Iterator.Free();
        }
        }// End of: if
        else
        TPersistentHelper.@AssignTo( this, Dest );
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the virtual method, so overrides in
        /// descendants take effect.
        /// </summary>
        void TPersistent.AssignTo( System.MarshalByRefObject Dest )
        {
            this.AssignTo( Dest );
        }

        /// <summary>
        /// Notifies the owner first and then the OnChange handler, and only while no BeginUpdate is
        /// pending.
        /// </summary>
        protected internal virtual void Change()
        {
        if ( Updating <= 0 )
        {
        if ( Owner != null) Owner.HashTableChange( this );
        if ( FOnChange != null) FOnChange( this );
        }
        }
        /// <summary>
        /// Setting FCachedIndex to -1 is enough; GoToEntry rebuilds the other two cache fields from
        /// the first entry when it sees -1.
        /// </summary>
        protected internal void ClearCache()
        {
        FCachedIndex = -1;
        }

        /// <summary>
        /// Returns the entry for Key, or null when the table is empty or no entry matches. A null
        /// key is rejected only when the table holds entries, because the empty check comes first.
        /// </summary>
        protected internal TGHashtableEntry FindEntry([In] System.Object Key)
        {
        TGHashtableEntry Result;
        if ( Empty )
        Result = null;
        else
        {
        if ( Key == null )
        throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNullArgument" ) ) ;
        uint HashVal;
        HashVal = HashCode( Key, (int)Capacity );
        if ( (int)HashVal < 0 && HashVal >= Capacity )
        throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SOutOfRange" ) ) ;
        TGHashtableEntry[] HashTable;
        HashTable = FTable;
        Result = HashTable[HashVal];
        if ( Result != null )
        do
        {
          if ( Result.Hash == HashVal && Result.KeyEquals( Key ) )
              break;
          Result = Result.Next;
        } while ( Result != null );
        }
        return Result;
        }
        /// <summary>
        /// Unlike FindEntry, an empty table or a missing key raises EGHashtableError instead of
        /// returning null.
        /// </summary>
        protected internal virtual System.Object GetValue([In] System.Object Key)
        {
        if ( Empty )
          throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:STableEmpty" ) ) ;
        TGHashtableEntry HashEntry;
        HashEntry = FindEntry( Key );
        if ( HashEntry == null )
          throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNoElement" ) ) ;
        return HashEntry.Item;
        }
        /// <summary>
        /// Both index accessors go through GoToEntry and share its cache.
        /// </summary>
        protected internal System.Object GetItemByIndex(int Index) { return GoToEntry( Index ).Item; }
        protected internal System.Object GetKeyByIndex(int Index) { return GoToEntry( Index ).Key; }
        /// <summary>
        /// Returns the entry at ordinal Index in enumeration order. A step of exactly one forward
        /// or backward reuses the cached position, a longer forward jump walks on from the cache,
        /// and any longer backward jump restarts from the first entry. Reading indexes 0, 1, 2 in
        /// turn therefore touches each entry once instead of rescanning from bucket 0.
        /// </summary>
        protected internal TGHashtableEntry GoToEntry([In] int Index)
        {
        TGHashtableEntry TmpEntry;
        TGHashtableEntry[] HashTable;
        
        // Count must be positive for any index to pass, which also ensures FindFirstCachedEntry
        // will find a non-null bucket.
        if ( Index < 0 || Index >= Count )
          throw EListError.CreateFmt( EListError.TCreateFmtMarker.Value, Borland.Delphi.Units.System.LoadResString( typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError" ), new object[] { Index } ) ;
        if ( CachedIndex == -1 )
          FindFirstCachedEntry();
        if ( CachedIndex != Index )
        {
        HashTable = FTable;
        if ( CachedIndex + 1 == Index )
        {
        // At the end of a chain, the next entry is the head of the next non-empty bucket; Index <
        // Count guarantees that one exists.
        if ( CachedEntry.Next == null )
        {
        do
          FCachedHashIndex++;
        while (HashTable[CachedHashIndex] == null);
        FCachedEntry = HashTable[CachedHashIndex];
        }
        else
        FCachedEntry = CachedEntry.Next;
        FCachedIndex = Index;
        }
        else if ( CachedIndex - 1 == Index )
        {
        // When the cached entry heads its bucket, its predecessor is the tail of the previous
        // non-empty bucket.
        if ( object.Equals( HashTable[CachedHashIndex], CachedEntry ) )
        {
        do
          FCachedHashIndex--;
        while (HashTable[CachedHashIndex] == null);
        FCachedEntry = HashTable[CachedHashIndex];
        while (CachedEntry.Next != null)
        FCachedEntry = CachedEntry.Next;
        }
        else
        {
        // Chains are singly linked, so the predecessor is found by walking from the bucket head.
        TmpEntry = HashTable[CachedHashIndex];
        while (TmpEntry.Next != CachedEntry)
          TmpEntry = TmpEntry.Next;
        FCachedEntry = TmpEntry;
        }
        FCachedIndex = Index;
        }
        else if ( CachedIndex < Index )
        MoveCachedEntryTo( Index );
        else
        {
        // A backward move of more than one step restarts at ordinal 0 and walks forward.
        FindFirstCachedEntry();
        MoveCachedEntryTo( Index );
        }
        }
        return CachedEntry;
        }
        /// <summary>
        /// Overload that discards the found entry.
        /// </summary>
        protected internal bool HasKey([In] System.Object Key)
        {
        TGHashtableEntry Tmp = null;
        return HasKey( Key, ref Tmp );
        }
        /// <summary>
        /// Returns true and sets FoundEntry to the matching entry, or returns false with FoundEntry
        /// null. As in FindEntry, a null key throws only when the table is non-empty.
        /// </summary>
        protected internal virtual bool HasKey([In] System.Object Key, ref TGHashtableEntry FoundEntry)
        {
        FoundEntry = null;
        if ( Empty )
          return false;
        if ( Key == null )
          throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNullArgument" ) ) ;
          uint HashVal;
          HashVal = HashCode( Key, (int)Capacity );
        if ( (int)HashVal < 0 && HashVal >= Capacity )
          throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SOutOfRange" ) ) ;
        TGHashtableEntry[] HashTable;
        HashTable = FTable;
        for ( FoundEntry = HashTable[HashVal]; FoundEntry != null; FoundEntry = FoundEntry.Next )
        if (FoundEntry.Hash == HashVal && FoundEntry.KeyEquals( Key ))
        return true;
        return false;
        }
        /// <summary>
        /// Reduces Key to a bucket index for a table of MaxItems buckets. A boxed int key hashes by
        /// its own value and any other key by GetHashCode. The result goes to the function chosen
        /// by FHashType, and an unrecognised hash type raises SOutOfRange.
        /// </summary>
        protected internal virtual uint HashCode([In] System.Object Key, [In] int MaxItems)
        {
        if ( Key == null )
          throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNullArgument" ) ) ;
        int Val;
        if ( Key is int )
          Val = (int)(Key);
        else
          Val = Key.GetHashCode();
        switch ( FHashType )
        {
        case TGHashType.htDivision:
        return DivisionHash( Val, MaxItems );
        case TGHashType.htTruncation:
        return TruncationHash( Val, MaxItems );
        case TGHashType.htMidSquare:
        return MidSquareHash( Val, MaxItems );
        case TGHashType.htFolding:
        return FoldingHash( Val, MaxItems );
        }
        throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SOutOfRange" ) ) ;
        }
        protected internal virtual TGHashtableEntry NewHashtableEntry()
        {
        return new TGHashtableEntry();
        }
        /// <summary>
        /// Grows to twice the capacity plus one, so 101 becomes 203 and then 407, and every entry
        /// is rehashed through the Capacity setter.
        /// </summary>
        protected internal virtual void Rehash()
        {
        Capacity = ( Capacity << 1 ) + 1;
        }
        /// <summary>
        /// Removes the entry for Key and returns its value. The owner is notified before the
        /// lookup, so it hears of the removal even when the key is absent and SNoElement is raised.
        /// </summary>
        protected internal virtual System.Object RemoveValue([In] System.Object Key)
        {
        if ( Empty )
          throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:STableEmpty" ) ) ;

        if ( Key == null )
          throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNullArgument" ) ) ;
          if ( Owner != null ) Owner.RemoveValue( this, Key );
        TGHashtableEntry HashEntry;
        uint HashVal;
        HashVal = HashCode( Key, (int)Capacity );
        if ( (int)HashVal < 0 && HashVal >= Capacity )
          throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SOutOfRange" ) ) ;
        TGHashtableEntry TmpEntry;
        object Result;
        TGHashtableEntry[] HashTable;

        HashTable = FTable;
        HashEntry = HashTable[HashVal];
        TmpEntry = null;
        if ( HashEntry != null )
        do
        {
          if ( HashEntry.Hash == HashVal && HashEntry.KeyEquals( Key ) )
          {
              // When the removed entry is the cached one, the cache steps back to its predecessor,
              // whose ordinal is unchanged by the removal. Any other removal drops the cache. The
              // step back runs before unlinking, so the chain walk in GoToEntry still reaches the
              // predecessor.
              if ( CachedIndex > 0 && object.Equals(HashEntry, CachedEntry) && Count > 1 )
              GetItemByIndex( CachedIndex - 1 );
              else
              ClearCache();
          // Unlinking an entry that is not a chain head always removes one collision.
          if ( TmpEntry != null )
          {
          TmpEntry.Next = HashEntry.Next;
          FCollisions--;
          }
          else
          {
          // When the head is removed the next entry becomes head; a collision is removed only if
          // an entry remains, since a lone entry was never counted.
          HashTable[HashVal] = HashEntry.Next;
          if ( HashTable[HashVal] != null ) FCollisions--;
          }
          FCount--;
          Result = HashEntry.Item;
          // The value is read before the entry is freed.
          HashEntry.Free();
          Change();
          return Result;
          }
          TmpEntry = HashEntry;
          HashEntry = HashEntry.Next;
        } while ( HashEntry != null );
          throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNoElement" ) ) ;
        }
        /// <summary>
        /// Stores Value under Key and returns the value it replaced, or null when the key is new.
        /// The owner is notified before any change, including when the key already exists.
        /// </summary>
        protected internal virtual System.Object PutValue([In] System.Object Key, [In] System.Object Value)
        {
        if ( Key == null )
          throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNullArgument" ) ) ;
          if ( Owner != null ) Owner.PutValue( this, Key, Value );
        TGHashtableEntry HashEntry;
        uint HashVal;
        HashVal = HashCode( Key, (int)Capacity );
        if ( (int)HashVal < 0 && HashVal >= Capacity )
          throw new EGHashtableError( Borland.Delphi.Units.System.LoadResString( typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SOutOfRange" ) ) ;
        object Old, TmpVal;
        TGHashtableEntry[] HashTable;

        HashTable = FTable;
        HashEntry = HashTable[HashVal];
        if ( HashEntry != null )
        do
        {
          if ( HashEntry.Hash == HashVal && HashEntry.KeyEquals( Key ) )
          {
          Old = HashEntry.Item;
          HashEntry.Item = Value;
          TmpVal = Old;
          Change();
          return TmpVal;
          }
          HashEntry = HashEntry.Next;
        } while ( HashEntry != null );

        // Growth applies only to a new key: at Threshold entries the table grows and the put is
        // retried, because HashVal was computed for the old capacity. With capacity 101 and load
        // factor 0.75, an insert that arrives while 76 entries exist first grows the table to 203
        // buckets. The retried call notifies the owner and raises Change itself, and Change is
        // raised once more here.
        if ( FCount >= Threshold )
        {
          Rehash();
          TmpVal = PutValue( Key, Value );
          Change();
        }
        else
        {
        HashEntry = NewHashtableEntry();
        HashEntry.Hash = HashVal;
        HashEntry.Key = Key;
        HashEntry.Item = Value;
        // New entries go to the head of their bucket's chain.
        HashEntry.Next = HashTable[HashVal];
        HashTable[HashVal] = HashEntry;
        FCount++;
        if ( HashEntry.Next != null )
        FCollisions++;
        TmpVal = null;
        // A new head in a bucket at or before the cached bucket shifts the ordinals from the
        // cached position onward, so the cache is dropped; inserts into later buckets leave it
        // valid.
        if ( CachedIndex != -1 &&  (int)(HashVal) <= CachedHashIndex )
          ClearCache();
          Change();
        }

        return TmpVal;
        }
        /// <summary>
        /// Raw setters with no validation and no Change notification.
        /// </summary>
        protected internal void SetCollisions([In] int Value)
        {
        FCollisions = Value;
        }
        protected internal void SetCount([In] int Value)
        {
        FCount = Value;
        }
        /// <summary>
        /// Clears the sign bit and takes the remainder; key 250 with 101 buckets gives 250 mod 101
        /// = 48. MaxItems must be positive, since a zero divisor throws DivideByZeroException.
        /// </summary>
        protected internal virtual uint DivisionHash([In] int Key, [In] int MaxItems)
        {
        return (uint)((Key & 0x7FFFFFFF) % MaxItems);
        }
        /// <summary>
        /// Keeps the last digits of the non-negative key, as many digits as MaxItems has, then
        /// takes the remainder. With 101 buckets, key 123456 has six digits and 101 has three, so
        /// "456" is kept and 456 mod 101 = 52. A key with no more digits than MaxItems is used
        /// whole.
        /// </summary>
        protected internal virtual uint TruncationHash([In] int Key, [In] int MaxItems)
        {
        int Len , MaxLen , n ;
        uint k;
        string MaxItemsStr, KStr, NewKStr;

        MaxItemsStr = SysUtils.IntToStr( MaxItems );
        MaxLen = MaxItemsStr != null ? MaxItemsStr.Length : 0;
        k = (uint)(Key & 0x7FFFFFFF);
        KStr = SysUtils.IntToStr( (long)k );
        Len = KStr != null ? KStr.Length : 0;
        if ( Len <= MaxLen )
          {
          n = 1;
          NewKStr = System.Convert.ToString( KStr, global::System.Globalization.CultureInfo.InvariantCulture ).Substring( n - 1, Len ) ;
          }
        else
          {
          // n is 1-based, so Substring(n - 1, MaxLen) takes the last MaxLen characters.
          n = Len - MaxLen + 1;
          NewKStr = System.Convert.ToString( KStr, global::System.Globalization.CultureInfo.InvariantCulture ).Substring( n - 1, MaxLen ) ;
          }
        return (uint)(SysUtils.StrToInt( NewKStr ) % MaxItems);
        }
        /// <summary>
        /// Squares the key as an int, clears the sign bit, keeps MaxLen digits starting at the
        /// middle of the decimal string, then takes the remainder. With 11 buckets, 1234 squared is
        /// 1522756, seven digits; 7 / 2 = 3 exceeds the two digits of 11, so n = 7 - 3 + 1 = 5,
        /// "75" is kept, and 75 mod 11 = 9. When half the length does not exceed MaxLen the whole
        /// square is used, so 1234 with 101 buckets gives 1522756 mod 101 = 80.
        /// </summary>
        protected internal virtual uint MidSquareHash([In] int Key, [In] int MaxItems)
        {
        int Len , MaxLen , n , KsqrInt ;
        uint k;
        string MaxItemsStr, KStr, NewKStr;

        MaxItemsStr = SysUtils.IntToStr( MaxItems );
        MaxLen = MaxItemsStr != null ? MaxItemsStr.Length : 0;
        KsqrInt = Key * Key;
        k = (uint)(KsqrInt & 0x7FFFFFFF);
        KStr = SysUtils.IntToStr( (long)k );
        Len = KStr != null ? KStr.Length : 0;
        if ( Len / 2 <= MaxLen )
          {
          n = 1;
          NewKStr = System.Convert.ToString( KStr, global::System.Globalization.CultureInfo.InvariantCulture ).Substring( n - 1, Len ) ;
          }
        else
          {
          n = Len - Len / 2 + 1;
          NewKStr = System.Convert.ToString( KStr, global::System.Globalization.CultureInfo.InvariantCulture ).Substring( n - 1, MaxLen ) ;
          }
        return (uint)(SysUtils.StrToInt( NewKStr ) % MaxItems);
        }
        /// <summary>
        /// Builds a shorter number from the decimal digits of the non-negative key: the first
        /// digit, then each digit whose 1-based position is divisible by 2 or 3. Key 1234567 keeps
        /// positions 1, 2, 3, 4 and 6, which gives 12346, and 12346 mod 101 = 24.
        /// </summary>
        protected internal virtual uint FoldingHash([In] int Key, [In] int MaxItems)
        {
        int KLen = 0, n = 0, m = 0;
        uint k;
        string KStr = null, NewKStr = null;

        k = (uint)(Key & 0x7FFFFFFF);
        KStr = SysUtils.IntToStr( (long)k );
        KLen = KStr != null ? KStr.Length : 0;
        m = 2;
        // NewKStr is padded with spaces to the key's length so SetCharAt can write at any
        // position.
        if ( NewKStr == null ) NewKStr = string.Empty;
        if (KLen > NewKStr.Length) NewKStr = NewKStr.PadRight( KLen );
        else NewKStr = NewKStr.Substring( 0 , KLen );
        // KStr has at least one character, because the key is non-negative and "0" is the shortest
        // result.
        SetCharAt( ref NewKStr, 0, KStr [0] );
        for ( n = 1; n <= KLen; n++ )
          {
          if ( n % 2 == 0 || n % 3 == 0 )
            {
            SetCharAt( ref NewKStr, m - 1, KStr [n - 1] );
            m++;
            }
          }
        // m - 1 is the number of digits written, so the string is cut to those digits and the
        // padding is dropped.
        KLen = m - 1;
        if ( NewKStr == null ) NewKStr = string.Empty;
        if (KLen > NewKStr.Length) NewKStr = NewKStr.PadRight( KLen );
        else NewKStr = NewKStr.Substring( 0 , KLen );
        return (uint)(SysUtils.StrToInt( NewKStr ) % MaxItems);
        }
        /// <summary>
        /// Read-only views of the position cache used by GoToEntry.
        /// </summary>
        protected internal int CachedHashIndex
        {
        get
        {
            return FCachedHashIndex;
        }
        }
        protected internal int CachedIndex
        {
        get
        {
            return FCachedIndex;
        }
        }
        protected internal TGHashtableEntry CachedEntry
        {
        get
        {
            return FCachedEntry;
        }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool EOT
        {
        get
        {
            return GetEOT();
        }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public IHashTableOwner Owner
        {
        get
        {
            return FOwner;
        }
        set
        {
            FOwner = value;
        }
        }
        /// <summary>
        /// Searches values, not keys, so it visits every bucket and chain and its cost grows with
        /// Capacity plus Count. Values are compared with object.Equals, so two null values match.
        /// </summary>
        public virtual bool ContainsItem([In] System.Object Value)
        {
        if ( Empty )
        return false;
        TGHashtableEntry HashEntry;
        int Index;
        TGHashtableEntry[] HashTable;
        HashTable = FTable;
        // This evaluates to Capacity - 1, and the loop counts down to bucket 0.
        Index = (int)((Capacity - 1) - 1 + 1);
        if ( Index >= 0 )
        do
        {
          HashEntry = HashTable[Index];
          if ( HashEntry != null )
          do
            {
              if ( object.Equals(HashEntry.Item, Value) )
                return true;
              HashEntry = HashEntry.Next;
            } while ( HashEntry != null );
          Index--;
        } while ( Index != -1 );
        return false;
        }
        /// <summary>
        /// Clears this table, then copies another hashtable's settings and contents; any other
        /// source goes to the standard persistent fallback. HashType is set after Clear because
        /// SetHashType refuses a change while entries exist. The puts run inside
        /// BeginUpdate/EndUpdate, so Change fires once at the end instead of once per key.
        /// </summary>
        public virtual void Assign( System.MarshalByRefObject Source )
        {
        if ( Source is TGCustomHashtable )
        {
        System.Object Key;

        TGHashtableEnumerator Iterator;
        Iterator = new TGHashtableEnumerator( ( TGCustomHashtable)(Source), true );

        try
        {
        Clear();
        LoadFactor = ( ( TGCustomHashtable)(Source) ).LoadFactor;
        Capacity = ( ( TGCustomHashtable)(Source) ).Capacity;
        HashType = ( ( TGCustomHashtable)(Source) ).HashType;
        BeginUpdate();
        try
        {
        // Each key read from the source's key enumerator is put together with the value the source
        // maps it to.
        for ( ; Iterator.HasMoreElements() ;
        PutValue( Key, ( ( TGCustomHashtable)(Source) ).GetValue( Key ) ) )
                Key = Iterator.NextElement();
        }
        finally
        {
        EndUpdate();
        }
        }
        finally
        {
        Iterator.Free();
        }
        }
        else
        TPersistentHelper.@Assign(this, Source);
        }
        /// <summary>
        /// Calls nest, and each must be matched by an EndUpdate.
        /// </summary>
        public virtual void BeginUpdate()
        {
        FUpdating++;
        }
        /// <summary>
        /// When the table is already empty this does nothing, not even raise Change. Otherwise the
        /// owner is told first, every entry in every bucket is freed, the buckets are set to null,
        /// and the counters are reset before a single Change.
        /// </summary>
        public virtual void Clear()
        {
        if ( FCount != 0 )
        {
        if ( Owner != null) Owner.ClearHashTable( this );
        ClearCache();
        TGHashtableEntry HashEntry;
        TGHashtableEntry TmpEntry;
        int I;
        TGHashtableEntry[] HashTable;
        HashTable = FTable;
        I = (int)((Capacity - 1) - 1 + 1);   // 0 to Capacity - 1
        if ( I >= 0 )
        do
        {
          HashEntry = HashTable[I];
          if ( HashEntry != null )
          do
            {
              TmpEntry = HashEntry;
              HashEntry = HashEntry.Next;
              TmpEntry.Free();
            } while ( HashEntry != null );
          HashTable[I] = null;
          I--;
        } while ( I != -1 );
        FCount = 0;
        FCollisions = 0;
        Change();
        }
        }
        /// <summary>
        /// Change is raised only when the outermost EndUpdate brings the depth back to zero.
        /// </summary>
        public virtual void EndUpdate()
        {
        FUpdating--;
        if ( Updating == 0 )
        Change();
        }
        /// <summary>
        /// Indices returns a new enumerator in the key mode that Assign uses, and Elements returns
        /// one in the other mode; both are separate from the shared enumerator.
        /// </summary>
        public IIterator Indices()
        {
        return new TGHashtableEnumerator( (TGCustomHashtable)this, true );
        }
        public IIterator Elements()
        {
        return new TGHashtableEnumerator( (TGCustomHashtable)this, false );
        }
        /// <summary>
        /// Both methods use the shared enumerator, so NextElement, Reset and EOT share one position
        /// across all callers.
        /// </summary>
        public virtual System.Object NextElement()
        {
        return FEnumerator.NextElement();
        }
        public virtual void Reset()
        {
        FEnumerator.Reset();
        }
        /// <summary>
        /// Defaults are 101 buckets, load factor 0.75 and division hashing. The shared enumerator
        /// is created before Capacity is assigned, and FTable starts null so that the Capacity
        /// assignment allocates the bucket array; a NewCapacity of 0 leaves it null.
        /// </summary>
        public TGCustomHashtable([In][DefaultParameterValueAttribute((uint)(101))] uint NewCapacity, [In][DefaultParameterValueAttribute((float)(0.75))] float NewLoadFactor)
        {
        TPersistentHelper.Create(this);
        FTable = null;
        FHashType = TGHashType.htDivision;
        FLoadFactor = NewLoadFactor;
        FUpdating = 0;
        FCollisions = 0;
        FCount = 0;
        FEnumerator = new TGHashtableEnumerator( (TGCustomHashtable)this, true );
        Capacity = NewCapacity;
        ClearCache();
        }
        /// <summary>
        /// Runs the static constructor of the GHashTable unit type before this class is first used.
        /// </summary>
        static TGCustomHashtable()
        {
        RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GHashTable).TypeHandle);
        }
        /// <summary>
        /// Only the first call has an effect. The handler is dropped first so that Clear's Change
        /// reaches only the owner; then entries are freed, capacity zero discards the table, and
        /// the shared enumerator is freed.
        /// </summary>
        public virtual void Dispose()
        {
        if ( !Disposed_ )
        {
	    FOnChange = null;
        Clear();
        Capacity = 0;
        FEnumerator.Free();
        Disposed_ = true;
        }
        }
        protected internal virtual void DefineProperties( TFiler Filer )
        {
        TPersistentHelper.@DefineProperties( this, Filer );
        }

        void TPersistent.DefineProperties( TFiler Filer )
        {
            this.DefineProperties( Filer );
        }

        protected internal virtual System.MarshalByRefObject GetOwner()
        {
        return TPersistentHelper.@GetOwner(this);
        }

        System.MarshalByRefObject TPersistent.GetOwner()
        {
            return this.GetOwner();
        }

        public virtual string GetNamePath()
        {
        return TPersistentHelper.@GetNamePath(this);
        }
        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
        return TPersistentHelper.@GetRootDesigner(this);
        }
        public void Free()
        {
        TObjectHelper.Free(this);
        }
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
        return TObjectHelper.@ClassType(this);
        }
        /// <summary>
        /// Class-reference type for TGCustomHashtable; its static constructor creates the single
        /// instance, and Create builds a new table with the given capacity and load factor.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MetaClass : TClass
        {
        internal static MetaClass Instance => _instance;
        internal static MetaClass _ClassTypeInfo => _instance;
        static MetaClass _instance;
        public MetaClass()
        {
        FInstanceTypeHandle = typeof(TGCustomHashtable).TypeHandle;
        }
        static MetaClass()
        {
        _instance = new MetaClass();
        RuntimeHelpers.RunClassConstructor(typeof(TGCustomHashtable).TypeHandle);
        }
        public virtual System.Object Create([In][DefaultParameterValueAttribute((uint)(101))] uint NewCapacity, [In][DefaultParameterValueAttribute((float)(0.75))] float NewLoadFactor)
        {return new TGCustomHashtable(NewCapacity, NewLoadFactor);
        }
        }
        /// <summary>
        /// Class-level queries that forward to TObjectHelper for the given class reference.
        /// </summary>
        [return: TAliasType(typeof(TClass))]
        [TMethodAttribute(4u)]
        public static TClass ClassParent(MetaClass Self)
        {
        return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(MetaClass Self)
        {
        return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaClass Self, TClass AClass)
        {
        return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In]string AName)
        {
        return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
        {
        return TObjectHelper.MethodName(Self, ACode);
        }
        public System.Object FieldAddress([In] string AName)
        {
        return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref System.Object Message)
        {
        TObjectHelper.Dispatch(this, ref Message);
        }
        [TMethodAttribute(4u)]
        public static string ClassName(MetaClass Self)
        {
        return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
        return TObjectHelper.ClassNameIs(Self, Name);
        }
        /// <summary>
        /// Sets the cache to ordinal 0, the head of the lowest non-empty bucket. Callers must
        /// ensure Count &gt; 0, otherwise the scan would run past the end of the array.
        /// </summary>
        private void FindFirstCachedEntry()
        {
        FCachedIndex = 0;
        FCachedHashIndex = 0;
        while (FTable[CachedHashIndex] == null)
        FCachedHashIndex++;
        FCachedEntry = FTable[CachedHashIndex];
        }
        /// <summary>
        /// Walks forward one entry per step until the cache reaches Index, moving to the next
        /// non-empty bucket at each chain end; Index must not lie before CachedIndex or past the
        /// last entry.
        /// </summary>
        private void MoveCachedEntryTo( int Index )
        {
        for ( ; FCachedIndex != Index; FCachedIndex = FCachedIndex + 1 )
        if ( CachedEntry.Next != null )
        FCachedEntry = CachedEntry.Next;
        else
        {
        do
        FCachedHashIndex++;
        while (FTable[CachedHashIndex] == null);
        FCachedEntry = FTable[CachedHashIndex];
        }
        }
        /// <summary>
        /// Strings are immutable, so the character is replaced in a copy and S is reassigned.
        /// </summary>
        private static void SetCharAt( ref string S, int Index, char C )
        {
        char[] Chars = S.ToCharArray();
        Chars[Index] = C;
        S = new string( Chars );
        }
    }
}
