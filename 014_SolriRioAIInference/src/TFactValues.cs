/*
 * Chained string-keyed hashtable of IIEValue items, built on TGStringHashtable. Overriding
 * NewHashtableEntry makes every entry the base class creates a TFactValueHashtableEntry, and the
 * methods here cast entries to that type to reach Item. PutValue and RemoveValue edit the bucket
 * chains directly. They keep the base counters (Count, Collisions) and the positional cache in
 * step, tell any Owner before the table changes, and finish by calling Change. Elements returns a
 * TFactValueHashtableEnumerator that walks the same bucket array.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using SolriRio.Common;
using SolriRio.Common.Units;

namespace SolriRio.AI.Inference
{
    public class TFactValues : global::SolriRio.Common.TGStringHashtable
    {
        internal global::SolriRio.AI.Inference.IIEValue GetItem(string Key)
        {
            return GetValue(Key);
        }

        internal void SetItem(string Key, [System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IIEValue Value)
        {
            PutValue(Key, Value);
            return;
        }

        internal global::SolriRio.AI.Inference.IIEValue GetItemByIndex(int Index)
        {
            // Positional access through the base GoToEntry, which this class keeps valid by
            // clearing or re-seeking its cache after inserts and removals.
            return (GoToEntry(Index) as global::SolriRio.AI.Inference.TFactValueHashtableEntry).Item;
        }

        protected internal global::SolriRio.Common.TGHashtableEntry[] GetTable()
        {
            return base.Table;
        }

        /// <summary>
        /// Throws STableEmpty when the table holds nothing, and SNoStringElement, formatted with
        /// the key, when the key is absent. A missing key never returns null.
        /// </summary>
        protected internal global::SolriRio.AI.Inference.IIEValue GetValue([System.Runtime.InteropServices.In] Object Key)
        {
            if (Empty)
                throw new global::SolriRio.Common.EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), global::SolriRio.Common.Units.GHashTable.STableEmpty));

            // A key that is not a string reaches the lookup as null.
            global::SolriRio.Common.TGHashtableEntry local_entry = FindEntry(Key as string);
            if (local_entry == null)
                throw global::SolriRio.Common.EGHashtableError.CreateFmt(new global::SolriRio.Common.EGHashtableError.MetaClass(), Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), global::SolriRio.Common.Units.GHashTable.SNoStringElement), new object[] { Key });

            return ((global::SolriRio.AI.Inference.TFactValueHashtableEntry)local_entry).Item;
        }

        protected override global::SolriRio.Common.TGHashtableEntry NewHashtableEntry()
        {
            return new global::SolriRio.AI.Inference.TFactValueHashtableEntry();
        }

        /// <summary>
        /// Returns the item that was replaced, or null when a new entry was added.
        /// </summary>
        protected internal virtual global::SolriRio.AI.Inference.IIEValue PutValue([System.Runtime.InteropServices.In] Object Key, [System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IIEValue Value)
        {
            global::SolriRio.AI.Inference.TFactValueHashtableEntry local_e;
            uint local_hash;
            global::SolriRio.AI.Inference.IIEValue result;

            if (Key == null)
                throw new global::SolriRio.Common.EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), global::SolriRio.Common.Units.GHashTable.SNullArgument));

            // The owner is told before the table is changed.
            if (Owner != null)
                Owner.PutValue(this, Key, Value);

            // Hash is the bucket index for the current capacity and is computed before the lookup;
            // the rehash branch below does not use it.
            local_hash = HashCode(Key, (int)Capacity);
            local_e = FindEntry(Key as string);
            if (local_e != null)
            {
                result = local_e.Item;
                local_e.Item = Value;
                Change();
                return result;
            }
            else if (Count >= Threshold)
            {
                // Rehash changes the capacity, so the insert is retried through a fresh call that
                // recomputes the bucket index.
                Rehash();
                result = PutValue(Key, Value);
                Change();
                return result;
            }

            local_e = (global::SolriRio.AI.Inference.TFactValueHashtableEntry)NewHashtableEntry();
            local_e.Hash = local_hash;
            local_e.Key = Key;
            local_e.Item = Value;
            // New entries go to the head of their bucket's chain. If the bucket already held an
            // entry, that counts as one more collision.
            local_e.Next = Table[(int)local_hash];
            Table[(int)local_hash] = local_e;
            SetCount(Count + 1);
            if (local_e.Next != null)
                SetCollisions(Collisions + 1);

            result = null;
            // An insert into a bucket at or below the cached bucket index drops the cached
            // position, because positions counted from the cache may no longer hold.
            if (CachedIndex != -1 && (int)local_hash <= CachedHashIndex)
                ClearCache();

            Change();
            return result;
        }

        /// <summary>
        /// Returns the removed item. Throws on an empty table, a null key or an absent key; the
        /// checks run in that order.
        /// </summary>
        protected internal global::SolriRio.AI.Inference.IIEValue RemoveValue([System.Runtime.InteropServices.In] Object Key)
        {
            if (Empty)
                throw new global::SolriRio.Common.EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), global::SolriRio.Common.Units.GHashTable.STableEmpty));

            if (Key == null)
                throw new global::SolriRio.Common.EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), global::SolriRio.Common.Units.GHashTable.SNullArgument));

            // The owner is told before the entry is unlinked.
            if (Owner != null)
                Owner.RemoveValue(this, Key);

            global::SolriRio.Common.TGHashtableEntry local_e;
            uint local_hash;
            global::SolriRio.Common.TGHashtableEntry local_previous;
            global::SolriRio.AI.Inference.IIEValue result;

            local_hash = HashCode(Key, (int)Capacity);
            if ((int)local_hash < 0 && local_hash >= Capacity)
                throw new global::SolriRio.Common.EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), global::SolriRio.Common.Units.GHashTable.SOutOfRange));

            local_e = Table[(int)local_hash];
            local_previous = null;
            // Walks the bucket chain and keeps the previous entry so the match can be unlinked.
            while (local_e != null)
            {
                if (local_e.Hash == local_hash && local_e.KeyEquals(Key))
                {
                    // If the cached entry is the one being removed, the cache is moved back one
                    // position by seeking index CachedIndex - 1, so it points at a surviving
                    // entry. In every other case the cache is cleared.
                    if (CachedIndex > 0 && object.Equals(local_e, CachedEntry) && Count > 1)
                        GetItemByIndex(CachedIndex - 1);
                    else
                        ClearCache();

                    // Unlinking from the middle or tail always removes one collision.
                    if (local_previous != null)
                    {
                        local_previous.Next = local_e.Next;
                        SetCollisions(Collisions - 1);
                    }
                    else
                    {
                        Table[(int)local_hash] = local_e.Next;
                        // Unlinking the head removes a collision only if another entry stays in
                        // the bucket. For chain A then B, removing A leaves B alone, and the
                        // collision that B's insert counted is undone.
                        if (Table[(int)local_hash] != null)
                            SetCollisions(Collisions - 1);
                    }

                    SetCount(Count - 1);
                    result = ((global::SolriRio.AI.Inference.TFactValueHashtableEntry)(local_e)).Item;
                    // The entry is freed after its item has been read into result.
                    local_e.Free();
                    Change();
                    return result;
                }

                local_previous = local_e;
                local_e = local_e.Next;
            }

            throw global::SolriRio.Common.EGHashtableError.CreateFmt(new global::SolriRio.Common.EGHashtableError.MetaClass(), Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), global::SolriRio.Common.Units.GHashTable.SNoStringElement), new object[] { Key });
        }

        /// <summary>
        /// Narrows the base lookup to this entry type; a miss, or an entry of another type, gives
        /// null.
        /// </summary>
        protected internal global::SolriRio.AI.Inference.TFactValueHashtableEntry FindEntry([System.Runtime.InteropServices.In] string Key)
        {
            return base.FindEntry((object)Key) as global::SolriRio.AI.Inference.TFactValueHashtableEntry;
        }

        protected internal global::SolriRio.Common.TGHashtableEntry[] Table
        {
            get { return GetTable(); }
        }

        /// <summary>
        /// Copies another TFactValues by rebuilding it. Settings are copied, the table is cleared,
        /// load factor and capacity are set again after Clear, and every source key is re-inserted
        /// with its value. The enumerator's elements are used as keys, and each value is fetched
        /// from the source with GetValue. Any other source type is passed to the base Assign.
        /// </summary>
        public override void Assign(System.MarshalByRefObject Source)
        {
            global::SolriRio.Common.TGHashtableEnumerator local_e;

            if (Source is global::SolriRio.AI.Inference.TFactValues)
            {
                LoadFactor = ((global::SolriRio.AI.Inference.TFactValues)(Source)).LoadFactor;
                Capacity = ((global::SolriRio.AI.Inference.TFactValues)(Source)).Capacity;
                HashType = ((global::SolriRio.AI.Inference.TFactValues)(Source)).HashType;
                local_e = new global::SolriRio.Common.TGHashtableEnumerator((global::SolriRio.Common.TGCustomHashtable)(Source), true);
                try
                {
                    Clear();
                    LoadFactor = ((global::SolriRio.AI.Inference.TFactValues)(Source)).LoadFactor;
                    Capacity = ((global::SolriRio.AI.Inference.TFactValues)(Source)).Capacity;
                    // BeginUpdate and EndUpdate are paired in try/finally, so the update bracket
                    // closes even if an insert throws. The outer finally frees the enumerator on
                    // the same terms.
                    BeginUpdate();
                    try
                    {
                        object local_key;

                        while (local_e.HasMoreElements())
                        {
                            local_key = local_e.NextElement();
                            PutValue(local_key, ((global::SolriRio.AI.Inference.TFactValues)(Source)).GetValue(local_key));
                        };
                    }
                    finally
                    {
                        EndUpdate();
                    }
                }
                finally
                {
                    local_e.Free();
                }

                return;
            }

            base.Assign(Source);
        }

        /// <summary>
        /// A null or empty key returns false without a lookup. FoundItem is always written: the
        /// found item on a hit, null on a miss.
        /// </summary>
        public bool ContainsKey([System.Runtime.InteropServices.In] string Key, ref global::SolriRio.AI.Inference.IIEValue FoundItem)
        {
            bool result;
            global::SolriRio.Common.TGHashtableEntry local_entry = default(global::SolriRio.Common.TGHashtableEntry);

            if (Key == null || Key.Length == 0)
                result = false;
            else
                result = HasKey(Key, ref local_entry);

            if (result)
                FoundItem = ((global::SolriRio.AI.Inference.TFactValueHashtableEntry)(local_entry)).Item;
            else
                FoundItem = null;

            return result;
        }

        public global::SolriRio.AI.Inference.IIEValue Get([System.Runtime.InteropServices.In] string Key)
        {
            return GetValue(Key);
        }

        public global::SolriRio.AI.Inference.IIEValue Put([System.Runtime.InteropServices.In] string Key, [System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IIEValue Value)
        {
            return PutValue(Key, Value);
        }

        public global::SolriRio.AI.Inference.IIEValue Remove([System.Runtime.InteropServices.In] string Key)
        {
            return RemoveValue(Key);
        }

        /// <summary>
        /// Enumerator over values; each call starts a new walk from the highest bucket.
        /// </summary>
        public global::SolriRio.Common.IInterfaceIterator Elements()
        {
            return new global::SolriRio.AI.Inference.TFactValueHashtableEnumerator(this);
        }

        [System.Runtime.CompilerServices.IndexerName("ItemByIndex")]
        [System.ComponentModel.Browsable(false)]
        public global::SolriRio.AI.Inference.IIEValue this[int Index]
        {
            get { return GetItemByIndex(Index); }
        }

        public global::SolriRio.AI.Inference.IIEValue get_Item(System.String Key)
        {
            return GetItem(Key);
        }

        public void set_Item(System.String Key, [System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IIEValue Value)
        {
            SetItem(Key, Value);
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(101)]
        public new uint Capacity
        {
            get { return base.Capacity; }
            set { base.Capacity = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)1)]
        public new global::SolriRio.Common.TGHashType HashType
        {
            get { return base.HashType; }
            [param: System.Runtime.InteropServices.In]
            set { base.HashType = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public new float LoadFactor
        {
            get { return base.LoadFactor; }
            [param: System.Runtime.InteropServices.In]
            set { base.LoadFactor = value; }
        }

        /// <summary>
        /// Synchronized methods lock on this instance, so reading and setting the change handler
        /// cannot overlap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnChange()
        {
            return base.get_OnChange();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnChange(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnChange(Value);
        }

        static TFactValues()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEFacts).TypeHandle);
        }

        /// <summary>
        /// Defaults of capacity 101, load factor 0.75 and maximum capacity 47 go straight to the
        /// base constructor.
        /// </summary>
        public TFactValues([System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(101u)] uint NewCapacity, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(0.75f)] float NewLoadFactor, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(47u)] uint MaximumCapacity)
            :
            base((uint)NewCapacity, (float)NewLoadFactor, (uint)MaximumCapacity)
        {
            return;
        }
    }
}
