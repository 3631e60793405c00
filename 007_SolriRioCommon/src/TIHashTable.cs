/*
 * A hash table mapping keys to interface references, built on TGCustomHashtable, which supplies
 * the bucket Table, hashing, rehashing, the index cache and change notification. PutValue and
 * RemoveValue maintain the bucket chains themselves. They notify any Owner first, compute the
 * bucket from HashCode(Key, Capacity), keep Count and Collisions in step with the chains, and call
 * Change after each modification. A lookup that misses throws EGHashtableError rather than
 * returning null, while ContainsKey offers a test that does not throw. The remaining members are
 * public wrappers, forwarding properties and a MetaClass factory.
 */
using System;

namespace SolriRio.Common
{
  [Borland.Delphi.TUnitName("SolriRio.Common.InterfaceCollections")]
  public partial class TIHashTable : TGCustomHashtable
  {
    /// <summary>
    /// Each call returns a fresh enumerator over this table.
    /// </summary>
    public TIHashtableEnumerator GetEnumerator()
    {
        return new TIHashtableEnumerator(this);
    }
    [return: Borland.Delphi.IInterface]
    internal object GetItem([System.Runtime.InteropServices.In] object Key)
    {
      // Goes through GetValue, so an empty table or a missing key throws.
      return GetValue(Key);
    }
    
    internal void SetItem([System.Runtime.InteropServices.In] object Key, [System.Runtime.InteropServices.In, Borland.Delphi.IInterface] object Value)
    {
      // Goes through PutValue, so this adds or replaces an item and notifies any Owner.
      PutValue(Key, Value);
    }
    
    [return: Borland.Delphi.IInterface]
    internal object GetItemByIndex([System.Runtime.InteropServices.In] int Index)
    {
      // Position-based lookup delegated to the base GoToEntry. The cast relies on entries being
      // created through NewHashtableEntry, which here returns TIHashtableEntry.
      return ((TIHashtableEntry) base.GoToEntry(Index)).Item;
    }
    
    [return: Borland.Delphi.IInterface]
    protected internal object GetValue([System.Runtime.InteropServices.In] object Key)
    {
      object tempResult = null;
      
      TGHashtableEntry Entry = null;
      
      // An empty table throws its own message before any search. A non-empty table without the key
      // throws the no-element message formatted with the key.
      if (Empty)
      {
        throw new EGHashtableError(
          Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:STableEmpty"));
      }
      Entry = FindEntry(Key);
      if (Entry == null)
      {
        throw EGHashtableError.CreateFmt(EGHashtableError.MetaClass.Instance, 
          Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNoStringElement"), new object[]{Key});
      }
      tempResult = ((TIHashtableEntry) Entry).Item;
      return tempResult;
    }
    
    /// <summary>
    /// Entries created in PutValue come from here as TIHashtableEntry, which the casts elsewhere in
    /// this class rely on.
    /// </summary>
    protected internal override TGHashtableEntry NewHashtableEntry()
    {
      return new TIHashtableEntry();
    }
    
    [return: Borland.Delphi.IInterface]
    protected internal virtual object PutValue([System.Runtime.InteropServices.In] object Key, [System.Runtime.InteropServices.In, Borland.Delphi.IInterface] object Value)
    {
      object tempResult = null;
      
      TGHashtableEntry Entry = null;
      
      uint Hash = 0;
      
      // A null key is rejected before the Owner is notified or anything is hashed.
      if (Key == null)
      {
        throw new EGHashtableError(
          Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNullArgument"));
      }
      // The owner is notified before this table changes, so it sees the call even if the insert
      // below throws.
      if (Owner != null)
      {
        Owner.PutValue(this, Key, Value);
      }
      Hash = HashCode(Key, (int) Capacity);
      Entry = FindEntry(Key);
      // An existing key keeps its entry and chain position; only the item is swapped, and the
      // previous item is returned.
      if (Entry != null)
      {
        tempResult = ((TIHashtableEntry) Entry).Item;
        ((TIHashtableEntry) Entry).Item = Value;
        Change();
      }
      else if (Count >= Threshold)
      {
        // At or above Threshold the table is rehashed first. The recursive call then inserts with
        // a bucket computed from Capacity as it stands after Rehash.
        Rehash();
        tempResult = PutValue(Key, Value);
        Change();
      }
      else
      {
        // A new entry is pushed onto the front of its bucket chain. If the bucket already held an
        // entry, one more collision is counted. Example: a bucket holding A becomes New->A and
        // Collisions rises by one.
        Entry = NewHashtableEntry();
        Entry.Hash = Hash;
        Entry.Key = Key;
        ((TIHashtableEntry) Entry).Item = Value;
        Entry.Next = Table[Hash];
        Table[Hash] = Entry;
        SetCount(Count + 1);
        if (Entry.Next != null)
        {
          SetCollisions(Collisions + 1);
        }
        // Null tells the caller the key was not present before.
        tempResult = null;
        // A valid index cache is kept only when the new entry lands in a bucket after
        // CachedHashIndex; otherwise it is cleared.
        if (CachedIndex != -1)
        {
          if ((int) Hash <= CachedHashIndex)
          {
            ClearCache();
          }
        }
        Change();
      }
      return tempResult;
    }
    
    [return: Borland.Delphi.IInterface]
    protected internal object RemoveValue([System.Runtime.InteropServices.In] object Key)
    {
      object tempResult = null;
      
      TGHashtableEntry TargetEntry = null;
      
      TGHashtableEntry PreviousEntry = null;
      
      uint Hash = 0;
      
      object Item = null;
      
      // An empty table and a null key are both rejected before the Owner is notified.
      if (Empty)
      {
        throw new EGHashtableError(
          Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:STableEmpty"));
      }
      if (Key == null)
      {
        throw new EGHashtableError(
          Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNullArgument"));
      }
      if (Owner != null)
      {
        Owner.RemoveValue(this, Key);
      }
      Hash = HashCode(Key, (int) Capacity);
      // Ensure we are within range of the table.
      if (((int) Hash < 0) && (Hash >= Capacity))
      {
        throw new EGHashtableError(
          Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.Consts), "Borland.Vcl.Consts:SOutOfRange"));
      }
      TGHashtableEntry[] Buckets = Table;
      // The chain is walked with PreviousEntry one step behind, so a match can be unlinked from
      // the front or from the middle of the chain.
      TargetEntry = Buckets[Hash];
      PreviousEntry = null;
      if (TargetEntry != null)
      {
        do
        {
          if ((TargetEntry.Hash == Hash) && TargetEntry.KeyEquals(Key))
          {
            // Clear the cache. Reset the current pointer unless the removal is a
            // cache hit and the count is greater than one--in which case, the cache
            // pointer will be reset on next use.
            if ((CachedIndex > 0) && object.Equals(TargetEntry, CachedEntry) && (Count > 1))
            {
              GetItemByIndex(CachedIndex - 1);
            }
            else
            {
              ClearCache();
            }
            // Unlinking an entry that is not the head always removes one collision. Unlinking the
            // head removes one only if the bucket still holds an entry, matching how PutValue
            // counted them. Example: A->B counts one collision; removing A leaves B alone and
            // Collisions drops to 0.
            if (PreviousEntry != null)
            {
              PreviousEntry.Next = TargetEntry.Next;
              SetCollisions(Collisions - 1);
            }
            else
            {
              Buckets[Hash] = TargetEntry.Next;
              if (Buckets[Hash] != null)
              {
                SetCollisions(Collisions - 1);
              }
            }
            SetCount(Count - 1);
            // The item is read before its entry is freed and is then returned to the caller.
            Item = ((TIHashtableEntry) TargetEntry).Item;
            TargetEntry.Free();
            Change();
            tempResult = Item;
            return tempResult;
          }
          PreviousEntry = TargetEntry;
          TargetEntry = TargetEntry.Next;
        }
        while(TargetEntry != null);
      }
      // Reached only when no entry in the bucket matches the key.
      throw EGHashtableError.CreateFmt(EGHashtableError.MetaClass.Instance, 
        Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNoStringElement"), new object[]{Key});
    }
    
    public override void Assign(System.MarshalByRefObject Source)
    {
      TIHashTable tempTIHashTable = null;
      if (Source is TIHashTable)
      {
        tempTIHashTable = ((TIHashTable) Source);
        
        // The enumerator walks the source's keys; the outer finally frees it even if copying
        // throws.
        TGHashtableEnumerator HashEnumerator = new TGHashtableEnumerator((TGCustomHashtable) tempTIHashTable, true);
        
        object TargetKey = null;
        
        try
        {
          // BeginUpdate and EndUpdate bracket the whole copy, and the inner finally ends the
          // update even on failure.
          BeginUpdate();
          try
          {
            Clear();
            // LoadFactor, Capacity and HashType are copied after Clear and before any insert, so
            // the copied keys are placed using the source's settings.
            LoadFactor = ((TIHashTable) Source).LoadFactor;
            Capacity = ((TIHashTable) Source).Capacity;
            HashType = ((TIHashTable) Source).HashType;
            while (HashEnumerator.HasMoreElements())
            {
              TargetKey = HashEnumerator.NextElement();
              // Each value is fetched from the source by key and inserted with PutValue, which
              // also notifies any Owner of this table.
              PutValue(TargetKey, ((TIHashTable) Source).GetValue(TargetKey));
            }
          }
          finally
          {
            EndUpdate();
          }
        }
        finally
        {
          HashEnumerator.Free();
        }
      }
      else
      {
        // Any other kind of source uses the base class Assign.
        base.Assign(Source);
      }
    }
    
    public bool ContainsKey([System.Runtime.InteropServices.In] object Key)
    {
      bool tempResult = false;
      
      tempResult = HasKey(Key);
      return tempResult;
    }

    
    /// <summary>
    /// Lookup that does not throw: FoundItem receives the item on a hit and null on a miss.
    /// </summary>
    public bool ContainsKey([System.Runtime.InteropServices.In] object Key, [Borland.Delphi.IInterface] ref object FoundItem)
    {
      bool tempResult;
      
      TGHashtableEntry Entry = null;
      
      tempResult = HasKey(Key, ref Entry);
      if (tempResult)
      {
        FoundItem = ((TIHashtableEntry) Entry).Item;
      }
      else
      {
        FoundItem = null;
      }
      return tempResult;
    }
    
    [return: Borland.Delphi.IInterface]
    public object Get([System.Runtime.InteropServices.In] object Key)
    {
      object tempResult = null;
      
      // Unlike ContainsKey, this throws when the table is empty or the key is absent.
      tempResult = GetValue(Key);
      return tempResult;
    }
    
    [return: Borland.Delphi.IInterface]
    public object Put([System.Runtime.InteropServices.In] object Key, [System.Runtime.InteropServices.In, Borland.Delphi.IInterface] object Value)
    {
      object tempResult = null;
      
      // Returns the replaced item, or null when the key was new.
      tempResult = PutValue(Key, Value);
      return tempResult;
    }
    
    [return: Borland.Delphi.IInterface]
    public object Remove([System.Runtime.InteropServices.In] object Key)
    {
      object tempResult = null;
      
      // Returns the removed item; a missing key or an empty table throws.
      tempResult = RemoveValue(Key);
      return tempResult;
    }
    
    public IInterfaceIterator Elements()
    {
      IInterfaceIterator tempResult = null;
      // Each call returns a new enumerator over this table, typed as IInterfaceIterator.
      tempResult = new TIHashtableEnumerator(this);
      return tempResult;
    }
    
    static TIHashTable()
    {
      // Forces the InterfaceCollections class constructor to run before this type is first used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.InterfaceCollections).TypeHandle);
    }
    
    [System.Runtime.CompilerServices.IndexerName("ItemByIndex")]
    [System.ComponentModel.Browsable(false)]
    public object this[int Index]
    {
      [return: Borland.Delphi.IInterface]
      get
      {
        // Index-based access goes through GetItemByIndex and the base GoToEntry.
        return GetItemByIndex(Index);
      }
    }
    
    [System.Runtime.CompilerServices.SpecialName]
    public object get_KeyByIndex(int Index)
    {
      // Returns the key at the given position, taken from the base class.
      return base.GetKeyByIndex(Index);
    }
    
    [System.Runtime.CompilerServices.SpecialName]
    [return: Borland.Delphi.IInterface]
    public object get_Item(object Key)
    {
      // Reads through GetItem and GetValue, so a missing key throws.
      return GetItem(Key);
    }
    
    [System.Runtime.CompilerServices.SpecialName]
    public void set_Item(object Key, [System.Runtime.InteropServices.In, Borland.Delphi.IInterface] object Value)
    {
      // Writes through SetItem and PutValue, adding a new key or replacing an existing one.
      SetItem(Key, Value);
    }
    
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public partial class MetaClass : TGCustomHashtable.MetaClass
    {
      public static MetaClass _ClassTypeInfo;
      public MetaClass() : base()
      {
        FInstanceTypeHandle = typeof(TIHashTable).TypeHandle;
        // Records TGCustomHashtable's class info as this class's parent.
        FClassParent = TGCustomHashtable.MetaClass._ClassTypeInfo;
      }
      
      public override object Create(
        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.DefaultParameterValue(101u)] uint NewCapacity,
        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.DefaultParameterValue(0.75f)] float NewLoadFactor)
      {
        // Factory for the capacity and load-factor constructor, with the same defaults of 101 and
        // 0.75.
        return new TIHashTable(NewCapacity, NewLoadFactor);
      }
      
      static MetaClass()
      {
        // The class-info instance is created before the TIHashTable class constructor is forced to
        // run.
        _ClassTypeInfo = new SolriRio.Common.TIHashTable.MetaClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIHashTable).TypeHandle);
      }
    }
    
    /// <summary>
    /// This and the following properties forward to the TGCustomHashtable members of the same name.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int Collisions
    {
      get
      {
        return base.Collisions;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public int Count
    {
      get
      {
        return base.Count;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public bool Empty
    {
      get
      {
        return base.Empty;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public int Threshold
    {
      get
      {
        return base.Threshold;
      }
    }
    
    /// <summary>
    /// DefaultValue 101 matches the constructor's default capacity.
    /// </summary>
    [System.ComponentModel.DefaultValue(101)]
    [System.ComponentModel.Browsable(true)]
    public uint Capacity
    {
      get
      {
        return base.Capacity;
      }
      set
      {
        base.Capacity = value;
      }
    }
    
    [System.ComponentModel.DefaultValue((short) 1)]
    [System.ComponentModel.Browsable(true)]
    public TGHashType HashType
    {
      get
      {
        return base.HashType;
      }
      set
      {
        base.HashType = value;
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    public float LoadFactor
    {
      get
      {
        return base.LoadFactor;
      }
      set
      {
        base.LoadFactor = value;
      }
    }
    
    /// <summary>
    /// The synchronized accessors lock on this instance, so for one table adding, removing,
    /// get_OnChange and set_OnChange never run at the same time.
    /// </summary>
    public event Borland.Vcl.TNotifyEvent OnChange
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        base.OnChange += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        base.OnChange -= value;
      }
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnChange()
    {
      return base.get_OnChange();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
    {
      base.set_OnChange(Value);
    }

    /// <summary>
    /// The defaults 101 and 0.75 pass unchanged to the base constructor, which holds all the table
    /// state.
    /// </summary>
    public TIHashTable([System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(101u)] uint NewCapacity, 
      [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(0.75f)] float NewLoadFactor)
      : base(NewCapacity, NewLoadFactor)
    {
    }
  }
}
