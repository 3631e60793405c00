/*
 * Two hash tables hold interface references under keys: one keyed by any object, and one built on
 * the string-keyed base. Each overrides NewHashtableEntry so that its entries carry an Item. Each
 * has its own PutValue, GetValue and RemoveValue, which work directly on the base class's bucket
 * array, count, collision count and position cache, and cast entries back to read Item. A write is
 * passed to the Owner first when one is set, then changes the chains, keeps the cache valid and
 * ends with Change. Get, Put, Remove, the indexers and the Item accessors are thin wrappers over
 * these three methods.
 */
using System.Runtime;

namespace SolriRio.Common
{
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using SolriRio.Common.Units;
    
    /// <summary>
    /// Object-keyed table of interface values. The entries PutValue adds come from
    /// NewHashtableEntry and are TIHashtableEntry objects, and every cast used to read Item depends
    /// on that.
    /// </summary>
    [Borland.Delphi.TUnitName("SolriRio.Common.InterfaceCollections")]
    public class TIHashTable : TGCustomHashtable
    {
        /// <summary>
        /// Read side of the keyed Item accessor. An empty table or an unknown key ends in the
        /// EGHashtableError thrown by GetValue rather than a null result.
        /// </summary>
        [return: Borland.Delphi.IInterface()]
        internal object GetItem(object Key)
        {
            object result;
            result = GetValue(Key);
            return result;
        }
        
        /// <summary>
        /// Write side of the keyed Item accessor. The previous value that PutValue returns is
        /// discarded.
        /// </summary>
        internal void SetItem(object Key, [System.Runtime.InteropServices.InAttribute()] [Borland.Delphi.IInterface()] object Value)
        {
            PutValue(Key, Value);
        }
        
        /// <summary>
        /// Positional read: GoToEntry supplies the entry at Index, and its Item is returned.
        /// </summary>
        [return: Borland.Delphi.IInterface()]
        internal object GetItemByIndex(int Index)
        {
            object result;
            result = ((TIHashtableEntry) (GoToEntry(Index))).Item;
            return result;
        }
        
        /// <summary>
        /// Emptiness is checked before the lookup, so on an empty table the caller gets STableEmpty
        /// rather than the missing-key message.
        /// </summary>
        [return: Borland.Delphi.IInterface()]
        protected internal object GetValue([System.Runtime.InteropServices.InAttribute()] object Key)
        {
            object result;
            if (this.Empty)
            {
                throw new EGHashtableError(GHashTable.STableEmpty);
            }

            TGHashtableEntry Entry = this.FindEntry(Key);
            if (Entry == null)
            {
                // The unmatched key is formatted into the SNoStringElement message.
                throw new EGHashtableError(Borland.Vcl.Units.SysUtils.Format(GHashTable.SNoStringElement, new object[] { (IntPtr) Key }));
            }

            result = ((TIHashtableEntry) (Entry)).Item;
            return result;
        }
        
        /// <summary>
        /// PutValue calls this factory for each new key; returning TIHashtableEntry is what lets an
        /// entry hold an Item.
        /// </summary>
        protected internal override TGHashtableEntry NewHashtableEntry()
        {
            TGHashtableEntry result;
            result = new TIHashtableEntry();
            return result;
        }
        
        /// <summary>
        /// Returns the value that was stored under Key before, or null when Key is new. There are
        /// three cases: replace the value in place, grow the table and retry, or link a new entry
        /// at the head of its bucket.
        /// </summary>
        [return: Borland.Delphi.IInterface()]
        protected internal virtual object PutValue([System.Runtime.InteropServices.InAttribute()] object Key, [System.Runtime.InteropServices.InAttribute()] [Borland.Delphi.IInterface()] object Value)
        {
            object result;
            TGHashtableEntry Entry = default(TGHashtableEntry);
            object OldValue = default(object);
            uint HashCodeVar = default(uint);
            if (Key == null)
            {
                throw new EGHashtableError(GHashTable.SNullArgument);
            }

            // The Owner hears of the write before this table changes, so an exception from the
            // Owner leaves the table as it was.
            if (this.Owner != null)
            {
                this.Owner.PutValue(this, Key, Value);
            }

            // HashCodeVar is a bucket position computed against the current Capacity, not a raw
            // hash. It indexes Table and is stored in Entry.Hash.
            HashCodeVar = this.HashCode(Key, (int) this.Capacity);
            Entry = this.FindEntry(Key);
            // Existing key: only Item is replaced, so the count, collisions and cache stay as they
            // are.
            if (!(Entry == null))
            {
                OldValue = ((TIHashtableEntry) (Entry)).Item;
                ((object) (Entry) as TIHashtableEntry).Item = Value;
                result = OldValue;
                this.Change();
            }
            else if (this.Count >= this.Threshold)
            {
                // A new key arriving when Count has reached Threshold triggers Rehash first. The
                // recursive call then computes the bucket again with the new capacity, and repeats
                // the null check, the Owner call and Change.
                this.Rehash();
                
                result = PutValue(Key, Value);
                this.Change();
            }
            else
            {
                // The new entry is linked in front of the bucket's current head. Collisions grows
                // by one for each entry placed ahead of another, so a bucket holding n entries
                // accounts for n - 1. Example: inserting A and then B into an empty bucket gives B
                // -> A and Collisions 1.
                Entry = this.NewHashtableEntry();
                Entry.Hash = HashCodeVar;
                Entry.Key = Key;
                ((object) (Entry) as TIHashtableEntry).Item = Value;
                Entry.Next = this.Table[(int) HashCodeVar];
                this.Table[(int) HashCodeVar] = Entry;
                this.SetCount((int) (this.Count + 1));
                if (Entry.Next != null)
                {
                    this.SetCollisions((int) (this.Collisions + 1));
                }

                // Null tells callers of Put that the key was added rather than replaced.
                result = null;
                // A new entry in the cached bucket or one before it shifts every later position by
                // one. The cached position would then point at the wrong entry, so the cache is
                // dropped.
                if ((this.CachedIndex != -1) && (HashCodeVar <= this.CachedHashIndex))
                {
                    this.ClearCache();
                }

                // Change runs only after the entry is linked and the count and cache are updated.
                this.Change();
            }
            
            return result;
        }
        
        /// <summary>
        /// Unlinks the entry for Key, frees it and returns its Item. Emptiness is tested before the
        /// null key, so Remove(null) on an empty table reports STableEmpty.
        /// </summary>
        [return: Borland.Delphi.IInterface()]
        protected internal object RemoveValue([System.Runtime.InteropServices.InAttribute()] object Key)
        {
            object result;
            TGHashtableEntry Entry = default(TGHashtableEntry);
            object OldValue = default(object);
            TGHashtableEntry PrevEntry = default(TGHashtableEntry);
            uint HashCodeVar = default(uint);
            if (this.Empty)
            {
                throw new EGHashtableError(GHashTable.STableEmpty);
            }

            if (Key == null)
            {
                throw new EGHashtableError(GHashTable.SNullArgument);
            }

            // As in PutValue, the Owner is told before any chain is touched.
            if (this.Owner != null)
            {
                this.Owner.RemoveValue(this, Key);
            }

            HashCodeVar = this.HashCode(Key, (int) this.Capacity);
            if (((int) HashCodeVar < 0) && (HashCodeVar >= this.Capacity))
            {
                throw new EGHashtableError(Borland.Vcl.Units.Consts.SOutOfRange);
            }
            
            PrevEntry = null;
            // The chain is walked with PrevEntry one step behind, so a match can be spliced out of
            // the middle.
            Entry = this.Table[(int) HashCodeVar];
            if (Entry != null)
            {
                do
                {
                    // Entry.Hash holds the bucket position that PutValue stored, so this cheap
                    // comparison runs before KeyEquals.
                    if ((Entry.Hash == HashCodeVar) && Entry.KeyEquals(Key))
                    {
                        // When the entry being removed is the cached one, sits past position zero
                        // and is not the last entry, the item one position earlier is fetched and
                        // the result ignored. That call replaces ClearCache for this case only.
                        if ((this.CachedIndex > 0) && object.Equals(Entry, this.CachedEntry) && (this.Count > 1))
                        {
                            this.GetItemByIndex(this.CachedIndex - 1);
                        }
                        else
                        {
                            this.ClearCache();
                        }

                        // This mirrors PutValue's counting: one collision goes away for a match
                        // behind another entry, or for a head match that has a successor. Example:
                        // bucket B -> A with Collisions 1. Removing B leaves A at the head;
                        // removing A goes through PrevEntry; either way Collisions becomes 0.
                        // Removing the only entry of a bucket leaves Collisions unchanged.
                        if (PrevEntry != null)
                        {
                            PrevEntry.Next = Entry.Next;
                            this.SetCollisions((int) (this.Collisions - 1));
                        }
                        else
                        {
                            this.Table[(int) HashCodeVar] = Entry.Next;
                            if (this.Table[(int) HashCodeVar] != null)
                            {
                                this.SetCollisions((int) (this.Collisions - 1));
                            }

                        }
                        
                        this.SetCount((int) (this.Count - 1));
                        // Item is read before Free, so the value returned comes from the entry
                        // before it is released.
                        OldValue = ((TIHashtableEntry) (Entry)).Item;
                        Entry.Free();
                        this.Change();
                        result = OldValue;
                        return result;
                    }

                    PrevEntry = Entry;
                    Entry = Entry.Next;
                } while (!(Entry == null));
            }
            
            // Reached when the bucket is empty or no entry in its chain matches.
            throw new EGHashtableError(Borland.Vcl.Units.SysUtils.Format(GHashTable.SNoStringElement, new object[] { (IntPtr) Key }));
        }
        
        /// <summary>
        /// Copying from another TIHashTable clears this table, takes the source's LoadFactor,
        /// Capacity and HashType, and then puts each key with its value. Any other source is handed
        /// to the base Assign.
        /// </summary>
        public override void Assign(System.MarshalByRefObject Source)
        {
            if (Source is TIHashTable)
            {
                TGHashtableEnumerator e = default(TGHashtableEnumerator);
                object Key = default(object);
                // The keys this enumerator yields are passed to Source.GetValue, so with the flag
                // true it walks keys.
                e = new TGHashtableEnumerator(Source as TGCustomHashtable, true);
                try
                {
                    // The nested finally blocks end the update and free the enumerator even if a
                    // PutValue call throws partway through.
                    this.BeginUpdate();
                    try
                    {
                        this.Clear();
                        // The settings are copied after Clear and before the inserts, so entries
                        // go into a table configured like the source.
                        this.LoadFactor = ((Source as TIHashTable).LoadFactor);
                        this.Capacity = ((Source as TIHashTable).Capacity);
                        this.HashType = ((Source as TIHashTable).HashType);
                        while (e.HasMoreElements())
                        {
                            Key = e.NextElement();
                            this.PutValue(Key, (Source as TIHashTable).GetValue(Key));
                        }

                    }
                    finally
                    {
                        this.EndUpdate();
                    }

                }
                finally
                {
                    e.Free();
                }

            }
            else
            {
                base.Assign(Source);
            }

        }
        
        /// <summary>
        /// Tests for the key without reading its value.
        /// </summary>
        public bool ContainsKey([System.Runtime.InteropServices.InAttribute()] object Key)
        {
            bool result;
            result = this.HasKey(Key);
            return result;
        }
        
        /// <summary>
        /// On a hit FoundItem receives the entry's Item; on a miss it becomes null. A stored null
        /// and a missing key therefore both leave null, and only the return value tells them apart.
        /// </summary>
        public bool ContainsKey([System.Runtime.InteropServices.InAttribute()] object Key, [Borland.Delphi.IInterface()] ref object FoundItem)
        {
            bool result;
            TGHashtableEntry Entry = default(TGHashtableEntry);
            result = this.HasKey(Key, ref Entry);
            if (result)
            {
                FoundItem = ((TIHashtableEntry) (Entry)).Item;
            }
            else
            {
                FoundItem = null;
            }
            
            return result;
        }
        
        /// <summary>
        /// Public read; it throws as GetValue does for an empty table or an unknown key.
        /// </summary>
        [return: Borland.Delphi.IInterface()]
        public object Get([System.Runtime.InteropServices.InAttribute()] object Key)
        {
            object result;
            result = this.GetValue(Key);
            return result;
        }
        
        /// <summary>
        /// Public add-or-replace that returns the previous value, or null for a new key.
        /// </summary>
        [return: Borland.Delphi.IInterface()]
        public object Put([System.Runtime.InteropServices.InAttribute()] object Key, [System.Runtime.InteropServices.InAttribute()] [Borland.Delphi.IInterface()] object Value)
        {
            object result;
            result = this.PutValue(Key, Value);
            return result;
        }
        
        /// <summary>
        /// Public removal that returns the removed Item; a missing key throws instead of returning
        /// null.
        /// </summary>
        [return: Borland.Delphi.IInterface()]
        public object Remove([System.Runtime.InteropServices.InAttribute()] object Key)
        {
            object result;
            result = RemoveValue(Key);
            return result;
        }
        
        /// <summary>
        /// Each call creates a new TIHashtableEnumerator over this table.
        /// </summary>
        public IInterfaceIterator Elements()
        {
            IInterfaceIterator result;
            result = new TIHashtableEnumerator(this);
            return result;
        }
        
        /// <summary>
        /// Read-only positional indexer, exposed as ItemByIndex and hidden from the designer. Its
        /// order is the one GoToEntry follows.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("ItemByIndex")]
        [System.ComponentModel.Browsable(false)]
        public object this[int Index]
        {
            [return: Borland.Delphi.IInterface()]
            get {
                object result;
                result = this.GetItemByIndex(Index);
                return result;
            }
            
        }
        
        
        /// <summary>
        /// Key counterpart of the positional indexer, served by the base GetKeyByIndex.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public object get_KeyByIndex(int Index)
        {
            object result;
            result = this.GetKeyByIndex(Index);
            return result;
        }
        
        /// <summary>
        /// Keyed property getter; through GetItem it throws on an unknown key.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [return: Borland.Delphi.IInterface()]
        public object get_Item(object Key)
        {
            object result;
            result = this.GetItem(Key);
            return result;
        }
        
        /// <summary>
        /// Keyed property setter; through SetItem it adds or replaces an entry and drops the old
        /// value.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public void set_Item(object Key, [System.Runtime.InteropServices.InAttribute()] [Borland.Delphi.IInterface()] object Value)
        {
            this.SetItem(Key, Value);
        }
        
        /// <summary>
        /// Read-only counter taken from the base and hidden from the designer. PutValue and
        /// RemoveValue keep it up to date.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int Collisions
        {
            get {
                int result;
                result = base.Collisions;
                return result;
            }
            
        }
        
        /// <summary>
        /// Number of entries, changed by PutValue and RemoveValue through SetCount.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get {
                int result;
                result = base.Count;
                return result;
            }
            
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool Empty
        {
            get {
                bool result;
                result = base.Empty;
                return result;
            }
            
        }
        
        /// <summary>
        /// PutValue compares Count with this value to decide when to Rehash before adding a key.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int Threshold
        {
            get {
                int result;
                result = base.Threshold;
                return result;
            }
            
        }
        
        /// <summary>
        /// Visible in the designer, with a default of 101 that matches the constructor's default.
        /// The setter forwards to the base class.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(101)]
        public uint Capacity
        {
            get {
                uint result;
                result = base.Capacity;
                return result;
            }
            set {
                base.Capacity = value;
            }
            
        }
        
        /// <summary>
        /// Hashing mode forwarded to the base class. Assign copies it along with Capacity and
        /// LoadFactor.
        /// </summary>
        [System.ComponentModel.DefaultValue((short) 1)]
        [System.ComponentModel.Browsable(true)]
        public TGHashType HashType
        {
            get {
                TGHashType result;
                result = base.HashType;
                return result;
            }
            set {
                base.HashType = value;
            }
            
        }
        
        /// <summary>
        /// Forwarded to the base class. Assign copies it from the source before re-inserting
        /// entries.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public float LoadFactor
        {
            get {
                float result;
                result = base.LoadFactor;
                return result;
            }
            set {
                base.LoadFactor = value;
            }
            
        }
        
        /// <summary>
        /// The OnChange accessors are Synchronized, so each forward runs while holding the lock on
        /// this instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnChange()
        {
            Borland.Vcl.TNotifyEvent result;
            result = base.get_OnChange();
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnChange(Value);
        }
        
        /// <summary>
        /// The event accessors forward to the base event under the same instance lock. Change
        /// raises it after each successful write or removal.
        /// </summary>
        public event Borland.Vcl.TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnChange += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnChange -= value;
            }
        }
        
        /// <summary>
        /// The default capacity of 101 and load factor of 0.75 are passed unchanged to the base
        /// constructor.
        /// </summary>
        public  TIHashTable([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(101U)] uint NewCapacity, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0.75F)] float NewLoadFactor): base(NewCapacity, NewLoadFactor) {}
    }
    
    /// <summary>
    /// String-keyed counterpart of TIHashTable. Its entries are TIStringHashtableEntry objects, and
    /// its GetValue, PutValue and RemoveValue follow the same steps while still taking object keys.
    /// </summary>
    [Borland.Delphi.TUnitName("SolriRio.Common.InterfaceCollections")]
    public class TIStringHashTable : TGStringHashtable
    {
        /// <summary>
        /// Read side of the keyed Item accessor; a missing key throws through GetValue.
        /// </summary>
        [return: Borland.Delphi.IInterface()]
        internal object GetItem(string Key)
        {
            object result;
            result = GetValue(Key);
            return result;
        }
        
        /// <summary>
        /// Write side of the keyed Item accessor; the previous value is discarded.
        /// </summary>
        internal void SetItem(string Key, [System.Runtime.InteropServices.InAttribute()] [Borland.Delphi.IInterface()] object Value)
        {
            PutValue(Key, Value);
        }
        
        /// <summary>
        /// Entry at Index as supplied by GoToEntry, cast to the string entry type to read Item.
        /// </summary>
        [return: Borland.Delphi.IInterface()]
        internal object GetItemByIndex(int Index)
        {
            object result;
            TGHashtableEntry Entry = default(TGHashtableEntry);
            Entry = GoToEntry(Index);
            result = ((TIStringHashtableEntry) (Entry)).Item;
            return result;
        }
        
        /// <summary>
        /// An empty table throws STableEmpty before any lookup; an unknown key throws
        /// SNoStringElement.
        /// </summary>
        [return: Borland.Delphi.IInterface()]
        protected internal object GetValue([System.Runtime.InteropServices.InAttribute()] object Key)
        {
            object result;
            TGHashtableEntry Entry = default(TGHashtableEntry);
            if (this.Empty)
            {
                throw new EGHashtableError(GHashTable.STableEmpty);
            }

            Entry = this.FindEntry(Key);
            if (Entry == null)
            {
                throw new EGHashtableError(Borland.Vcl.Units.SysUtils.Format(GHashTable.SNoStringElement, new object[] { (IntPtr) Key }));
            }

            result = ((TIStringHashtableEntry) (Entry)).Item;
            return result;
        }
        
        /// <summary>
        /// PutValue calls this factory, so every entry it adds can hold an Item.
        /// </summary>
        protected internal override TGHashtableEntry NewHashtableEntry()
        {
            TGHashtableEntry result;
            result = new TIStringHashtableEntry();
            return result;
        }
        
        /// <summary>
        /// Same contract as TIHashTable.PutValue: it returns the old value, or null when the key is
        /// new.
        /// </summary>
        [return: Borland.Delphi.IInterface()]
        protected internal virtual object PutValue([System.Runtime.InteropServices.InAttribute()] object Key, [System.Runtime.InteropServices.InAttribute()] [Borland.Delphi.IInterface()] object Value)
        {
            object result;
            TGHashtableEntry Entry = default(TGHashtableEntry);
            object OldValue = default(object);
            uint HashCodeVar = default(uint);
            if (Key == null)
            {
                throw new EGHashtableError(GHashTable.SNullArgument);
            }

            // The Owner is notified before the table changes.
            if (this.Owner != null)
            {
                this.Owner.PutValue(this, Key, Value);
            }

            HashCodeVar = this.HashCode(Key, (int) this.Capacity);
            Entry = this.FindEntry(Key);
            if (!(Entry == null))
            {
                OldValue = ((TIStringHashtableEntry) (Entry)).Item;
                ((object) (Entry) as TIStringHashtableEntry).Item = Value;
                result = OldValue;
                this.Change();
            }
            else if (this.Count >= this.Threshold)
            {
                // When the threshold is reached, the table grows and the call repeats against the
                // new capacity.
                this.Rehash();
                
                result = PutValue(Key, Value);
                this.Change();
            }
            else
            {
                // The new entry becomes the head of its bucket, and a non-empty bucket adds one
                // collision.
                Entry = this.NewHashtableEntry();
                Entry.Hash = HashCodeVar;
                Entry.Key = Key;
                ((object) (Entry) as TIStringHashtableEntry).Item = Value;
                Entry.Next = this.Table[(int) HashCodeVar];
                this.Table[(int) HashCodeVar] = Entry;
                this.SetCount((int) (this.Count + 1));
                if (Entry.Next != null)
                {
                    this.SetCollisions((int) (this.Collisions + 1));
                }

                result = null;
                // An insert into the cached bucket or an earlier one moves later positions up by
                // one, so the cached position is discarded.
                if ((this.CachedIndex != -1) && (HashCodeVar <= this.CachedHashIndex))
                {
                    this.ClearCache();
                }

                this.Change();
            }
            
            return result;
        }
        
        /// <summary>
        /// Removes Key and returns its Item. Emptiness is checked first, then the null key.
        /// </summary>
        [return: Borland.Delphi.IInterface()]
        protected internal object RemoveValue([System.Runtime.InteropServices.InAttribute()] object Key)
        {
            object result;
            TGHashtableEntry Entry = default(TGHashtableEntry);
            object OldValue = default(object);
            TGHashtableEntry PrevEntry = default(TGHashtableEntry);
            uint HashCodeVar = default(uint);
            if (this.Empty)
            {
                throw new EGHashtableError(GHashTable.STableEmpty);
            }

            if (Key == null)
            {
                throw new EGHashtableError(GHashTable.SNullArgument);
            }

            if (this.Owner != null)
            {
                this.Owner.RemoveValue(this, Key);
            }

            HashCodeVar = this.HashCode(Key, (int) this.Capacity);
            if (((int) HashCodeVar < 0) && (HashCodeVar >= this.Capacity))
            {
                throw new EGHashtableError(Borland.Vcl.Units.Consts.SOutOfRange);
            }
            
            PrevEntry = null;
            // The chain is walked with PrevEntry one step behind so the match can be unlinked.
            Entry = this.Table[(int) HashCodeVar];
            if (Entry != null)
            {
                do
                {
                    if ((Entry.Hash == HashCodeVar) && Entry.KeyEquals(Key))
                    {
                        // A cached entry past position zero with others remaining triggers a
                        // lookup one position earlier; in every other case the cache is cleared.
                        if ((this.CachedIndex > 0) && object.Equals(Entry, this.CachedEntry) && (this.Count > 1))
                        {
                            this.GetItemByIndex(this.CachedIndex - 1);
                        }
                        else
                        {
                            this.ClearCache();
                        }

                        // Collisions falls by one unless the removed entry was alone in its
                        // bucket.
                        if (PrevEntry != null)
                        {
                            PrevEntry.Next = Entry.Next;
                            this.SetCollisions((int) (this.Collisions - 1));
                        }
                        else
                        {
                            this.Table[(int) HashCodeVar] = Entry.Next;
                            if (this.Table[(int) HashCodeVar] != null)
                            {
                                this.SetCollisions((int) (this.Collisions - 1));
                            }

                        }
                        
                        this.SetCount((int) (this.Count - 1));
                        // Item is read before Free so the returned value comes from the entry
                        // before it is released.
                        OldValue = ((TIStringHashtableEntry) (Entry)).Item;
                        Entry.Free();
                        this.Change();
                        result = OldValue;
                        return result;
                    }

                    PrevEntry = Entry;
                    Entry = Entry.Next;
                } while (!(Entry == null));
            }
            
            // Reached when the bucket is empty or no entry in its chain matches.
            throw new EGHashtableError(Borland.Vcl.Units.SysUtils.Format(GHashTable.SNoStringElement, new object[] { (IntPtr) Key }));
        }
        
        /// <summary>
        /// Copies another TIStringHashTable. LoadFactor, Capacity and HashType are written before
        /// the enumerator is created. Clear and a second write of LoadFactor and Capacity follow,
        /// and only the re-insert loop sits between BeginUpdate and EndUpdate.
        /// </summary>
        public override void Assign(System.MarshalByRefObject Source)
        {
            if (Source is TIStringHashTable)
            {
                TGHashtableEnumerator e = default(TGHashtableEnumerator);
                object Key = default(object);
                this.LoadFactor = ((Source as TIStringHashTable).LoadFactor);
                this.Capacity = ((Source as TIStringHashTable).Capacity);
                this.HashType = ((Source as TIStringHashTable).HashType);
                e = new TGHashtableEnumerator(Source as TGCustomHashtable, true);
                try
                {
                    this.Clear();
                    this.LoadFactor = ((Source as TIStringHashTable).LoadFactor);
                    this.Capacity = ((Source as TIStringHashTable).Capacity);
                    // The finally blocks end the update and free the enumerator even if an insert
                    // throws.
                    this.BeginUpdate();
                    try
                    {
                        while (e.HasMoreElements())
                        {
                            Key = e.NextElement();
                            this.PutValue(Key, (Source as TIStringHashTable).GetValue(Key));
                        }

                    }
                    finally
                    {
                        this.EndUpdate();
                    }

                }
                finally
                {
                    e.Free();
                }

            }
            else
            {
                base.Assign(Source);
            }

        }
        
        /// <summary>
        /// Null or empty keys return false without calling HasKey. FoundItem is null whenever the
        /// result is false.
        /// </summary>
        public bool ContainsKey([System.Runtime.InteropServices.InAttribute()] string Key, [Borland.Delphi.IInterface()] ref object FoundItem)
        {
            bool result;
            TGHashtableEntry Entry = default(TGHashtableEntry);
            
            if ((Key == null) || (Key == ""))
            {
                result = false;
            }
            else
            {
                result = this.HasKey(Key, ref Entry);
            }
            
            if (result)
            {
                FoundItem = ((TIStringHashtableEntry) (Entry)).Item;
            }
            else
            {
                FoundItem = null;
            }
            
            return result;
        }
        
        /// <summary>
        /// Public read; it throws on an empty table or an unknown key.
        /// </summary>
        [return: Borland.Delphi.IInterface()]
        public object Get([System.Runtime.InteropServices.InAttribute()] string Key)
        {
            object result;
            result = this.GetValue(Key);
            return result;
        }
        
        /// <summary>
        /// Public add-or-replace that returns the previous value, or null.
        /// </summary>
        [return: Borland.Delphi.IInterface()]
        public object Put([System.Runtime.InteropServices.InAttribute()] string Key, [System.Runtime.InteropServices.InAttribute()] [Borland.Delphi.IInterface()] object Value)
        {
            object result;
            result = this.PutValue(Key, Value);
            return result;
        }
        
        /// <summary>
        /// Public removal that returns the removed Item; a missing key throws.
        /// </summary>
        [return: Borland.Delphi.IInterface()]
        public object Remove([System.Runtime.InteropServices.InAttribute()] string Key)
        {
            object result;
            result = RemoveValue(Key);
            return result;
        }
        
        /// <summary>
        /// Each call creates a new TIStringHashtableEnumerator over this table.
        /// </summary>
        public IInterfaceIterator Elements()
        {
            IInterfaceIterator result;
            result = new TIStringHashtableEnumerator(this);
            return result;
        }
        
        /// <summary>
        /// Read-only positional indexer, exposed as ItemByIndex.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("ItemByIndex")]
        [System.ComponentModel.Browsable(false)]
        public object this[int Index]
        {
            [return: Borland.Delphi.IInterface()]
            get {
                object result;
                result = this.GetItemByIndex(Index);
                return result;
            }
            
        }
        
        
        /// <summary>
        /// Keyed getter; it throws on an unknown key.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [return: Borland.Delphi.IInterface()]
        public object get_Item(string Key)
        {
            object result;
            result = this.GetItem(Key);
            return result;
        }
        
        /// <summary>
        /// Keyed setter; it adds or replaces the entry.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public void set_Item(string Key, [System.Runtime.InteropServices.InAttribute()] [Borland.Delphi.IInterface()] object Value)
        {
            this.SetItem(Key, Value);
        }
        
        /// <summary>
        /// Default of 101, matching the constructor; the setter forwards to the base class.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(101)]
        public uint Capacity
        {
            get {
                uint result;
                result = base.Capacity;
                return result;
            }
            set {
                base.Capacity = value;
            }
            
        }
        
        [System.ComponentModel.Browsable(true)]
        public float LoadFactor
        {
            get {
                float result;
                result = base.LoadFactor;
                return result;
            }
            set {
                base.LoadFactor = value;
            }
            
        }
        
        /// <summary>
        /// Each OnChange forward runs under the lock on this instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnChange()
        {
            Borland.Vcl.TNotifyEvent result;
            result = base.get_OnChange();
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnChange(Value);
        }
        
        public event Borland.Vcl.TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnChange += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnChange -= value;
            }
        }
        
        /// <summary>
        /// Defaults of 101 and 0.75 go unchanged to the base constructor.
        /// </summary>
        public  TIStringHashTable([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(101U)] uint NewCapacity, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0.75F)] float NewLoadFactor): base(NewCapacity, NewLoadFactor) {}
    }
    
}
