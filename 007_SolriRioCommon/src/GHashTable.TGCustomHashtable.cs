/*
 * Maps object keys to object items with separate chaining: an array of buckets, each holding a
 * singly linked list of entries with the newest at the head. A key becomes an int (a boxed int is
 * used as is, anything else through GetHashCode), and one of four selectable hash functions turns
 * that into a bucket index. PutValue grows the array through Rehash once the count reaches the
 * threshold, and SetCapacity then moves every entry into its new bucket. A cached position, bucket
 * and entry let GoToEntry step through entries by ordinal position, and changes that could shift
 * positions drop that cache. Mutations tell the optional Owner first, then raise Change unless a
 * BeginUpdate/EndUpdate block is open.
 */
namespace SolriRio.Common
{
    [Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GHashTable")]
    public partial class TGCustomHashtable : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.__n529e580687b6b2426e710764
    {
        /// <summary>
        /// Fields are set before Capacity, so SetCapacity sees a count of zero and only allocates
        /// empty buckets. The defaults of 101 buckets and a load factor of 0.75 give a threshold of
        /// Round(75.75) = 76. The load factor is written straight to FLoadFactor, so
        /// SetLoadFactor's check does not run here.
        /// </summary>
        public TGCustomHashtable([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(101u)] uint NewCapacity, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(0.75f)] float NewLoadFactor)
        {
            Borland.Vcl.TPersistentHelper.Create(this);
            FTable = null;
            FHashType = TGHashType.htDivision;
            FLoadFactor = NewLoadFactor;
            FUpdating = 0;
            FCollisions = 0;
            FCount = 0;
            // The shared enumerator is built with the same true flag that Indices uses.
            // NextElement, Reset and EOT all work through it.
            FEnumerator = new TGHashtableEnumerator(this, true);
            Capacity = NewCapacity;
            ClearCache();
        }
        static TGCustomHashtable()
        {
            // Forces the static setup of the GHashTable unit class to run before this type is
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GHashTable).TypeHandle);
        }
        /// <summary>
        /// Assigning this always clears the position cache through SetCapacity, even when the value
        /// is unchanged. A new value rebuilds the bucket array.
        /// </summary>
        protected internal uint Capacity
        {
            get
            {
                uint Result = FCapacity;
                return Result;
            }
            set
            {
                SetCapacity(value);
            }
        }
        /// <summary>
        /// The counter rises by one for each entry placed on top of an existing entry in its
        /// bucket. It therefore equals the entry count minus the number of occupied buckets.
        /// </summary>
        protected internal int Collisions
        {
            get
            {
                int Result = FCollisions;
                return Result;
            }
        }
        protected internal int Count
        {
            get
            {
                int Result = FCount;
                return Result;
            }
        }
        protected internal bool Empty
        {
            get
            {
                bool Result = IsEmpty();
                return Result;
            }
        }
        protected internal TGHashtableEnumerator Enumerator
        {
            get
            {
                TGHashtableEnumerator Result = FEnumerator;
                return Result;
            }
        }
        internal bool IsEmpty()
        {
            bool Result = FCount == 0;
            return Result;
        }
        /// <summary>
        /// Rounds Capacity times LoadFactor to the nearest integer. For example, 203 buckets at
        /// 0.75 gives 152.25, so 152. Math.Round(double) breaks ties to the even neighbour, so 10 ×
        /// 0.25 = 2.5 gives 2.
        /// </summary>
        internal int GetThreshold()
        {
            int Result = (int)checked((long)System.Math.Round((double)Capacity * (double)LoadFactor));
            return Result;
        }
        /// <summary>
        /// Entries store a bucket index worked out by the current hash function. Switching
        /// functions while entries exist would leave them in buckets that lookups no longer reach,
        /// so a change is only accepted on an empty table. Setting the same value is always
        /// allowed.
        /// </summary>
        internal void SetHashType([System.Runtime.InteropServices.In] TGHashType Value)
        {
            if (Value != FHashType)
            {
                if (FCount > 0)
                {
                    throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SInvalidOperation"));
                }
                FHashType = Value;
            }
        }
        /// <summary>
        /// Entry objects are relinked, not copied. Each one is pushed onto the head of its new
        /// bucket, so the order inside a chain may change. Collisions is counted again from zero
        /// during the move.
        /// </summary>
        internal void SetCapacity(uint Value)
        {
            ClearCache();
            if (FCapacity != Value)
            {
                TGHashtableEntry[] OldTable = FTable;
                uint OldCapacity;
                // With no entries the old table is never read. This also covers the first call
                // from the constructor, when FTable is still null.
                if (FCount == 0)
                {
                    OldCapacity = 0u;
                }
                else
                {
                    OldCapacity = FCapacity;
                }
                FCapacity = Value;
                FCollisions = 0;
                // A capacity of zero drops the array and resets the count without visiting the
                // entries. Dispose runs Clear before this so that each entry is freed.
                if (Value == 0u)
                {
                    FTable = null;
                    FCount = 0;
                }
                else
                {
                    FTable = new TGHashtableEntry[Value];
                    TGHashtableEntry[] NewTable = FTable;
                    for (int OldIndex = (int)OldCapacity - 1; OldIndex >= 0; OldIndex--)
                    {
                        TGHashtableEntry Entry = OldTable[OldIndex];
                        while (Entry != null)
                        {
                            TGHashtableEntry Current = Entry;
                            Entry = Entry.Next;
                            // The bucket index depends on the modulus, so each key is hashed again
                            // against the new capacity.
                            uint HashIndex = HashCode(Current.Key, (int)Value);
                            if ((int)HashIndex < 0 && HashIndex >= Value)
                            {
                                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SOutOfRange"));
                            }
                            // Hash holds the bucket index for the current capacity, not the raw
                            // key hash. Lookups compare against this value.
                            Current.Hash = HashIndex;
                            Current.Next = NewTable[(int)HashIndex];
                            NewTable[(int)HashIndex] = Current;
                            if (Current.Next != null)
                            {
                                FCollisions++;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Zero and negative factors are rejected. There is no upper bound, so a factor above 1
        /// lets chains grow to more than one entry on average before Rehash runs.
        /// </summary>
        internal void SetLoadFactor([System.Runtime.InteropServices.In] float Value)
        {
            if (Value <= 0)
            {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SInvalidLoadFactor"));
            }
            if (FLoadFactor != Value)
            {
                FLoadFactor = Value;
            }
        }
        protected internal TGHashType HashType
        {
            get
            {
                TGHashType Result = FHashType;
                return Result;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetHashType(value);
            }
        }
        protected internal float LoadFactor
        {
            get
            {
                float Result = FLoadFactor;
                return Result;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetLoadFactor(value);
            }
        }
        protected internal TGHashtableEntry[] Table
        {
            get
            {
                TGHashtableEntry[] Result = FTable;
                return Result;
            }
        }
        protected internal int Threshold
        {
            get
            {
                int Result = GetThreshold();
                return Result;
            }
        }
        /// <summary>
        /// Writing this sets the nesting depth directly and raises no Change, unlike EndUpdate.
        /// </summary>
        protected internal int Updating
        {
            get
            {
                int Result = FUpdating;
                return Result;
            }
            set
            {
                FUpdating = value;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal Borland.Vcl.TNotifyEvent get_OnChange()
        {
            Borland.Vcl.TNotifyEvent Result = FOnChange;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_OnChange(Borland.Vcl.TNotifyEvent Value)
        {
            FOnChange = Value;
        }
        /// <summary>
        /// The event holds at most one handler. Adding replaces the current handler instead of
        /// combining with it, and removing clears it only if the given delegate is the one stored.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        protected internal event Borland.Vcl.TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnChange(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (object.ReferenceEquals(get_OnChange(), value))
                {
                    set_OnChange(null);
                }
            }
        }
        /// <summary>
        /// When the destination is a TGCustomLinkedList, its contents are replaced with this
        /// table's keys only, in enumerator order. EndUpdate sits in the finally block so the
        /// list's update count is restored even if Add throws. Any other destination goes to the
        /// generic persistent helper.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            if (Dest is TGCustomLinkedList)
            {
                TGHashtableEnumerator Keys = new TGHashtableEnumerator(this, true);
                try
                {
                    (Dest as TGCustomLinkedList).BeginUpdate();
                    (Dest as TGCustomLinkedList).Clear();
                    while (Keys.HasMoreElements())
                    {
                        object Key = Keys.NextElement();
                        (Dest as TGCustomLinkedList).Add(Key);
                    }
                }
                finally
                {
                    (Dest as TGCustomLinkedList).EndUpdate();
                    Keys.Free();
                }
            }
            else
            {
                Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
            }
        }
        /// <summary>
        /// Forwards the interface call to the virtual AssignTo so that overrides in subclasses take
        /// effect.
        /// </summary>
        void Borland.Vcl.__n529e580687b6b2426e710764.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }
        /// <summary>
        /// While a BeginUpdate block is open, notifications are suppressed, and EndUpdate raises
        /// one Change at the end instead. The Owner is told before the OnChange handler runs.
        /// </summary>
        protected internal virtual void Change()
        {
            if (Updating <= 0)
            {
                if (Owner != null)
                {
                    Owner.HashTableChange(this);
                }
                if (FOnChange != null)
                {
                    FOnChange(this);
                }
            }
        }
        /// <summary>
        /// The value -1 marks the cache invalid. The next GoToEntry call rebuilds it from the first
        /// occupied bucket.
        /// </summary>
        protected internal void ClearCache()
        {
            FCachedIndex = -1;
        }
        /// <summary>
        /// On an empty table this returns null without checking the key, so a null key raises an
        /// error only when the table has entries. The stored Hash is compared first as a cheap
        /// filter before KeyEquals. A key that is not found yields null.
        /// </summary>
        protected internal TGHashtableEntry FindEntry([System.Runtime.InteropServices.In] object Key)
        {
            TGHashtableEntry Result;
            if (Empty)
            {
                Result = null;
            }
            else
            {
                if (Key == null)
                {
                    throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNullArgument"));
                }
                uint HashIndex = HashCode(Key, (int)Capacity);
                if ((int)HashIndex < 0 && HashIndex >= Capacity)
                {
                    throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SOutOfRange"));
                }
                TGHashtableEntry[] Entries = FTable;
                Result = Entries[(int)HashIndex];
                while (Result != null)
                {
                    if (Result.Hash == HashIndex && Result.KeyEquals(Key))
                    {
                        break;
                    }
                    Result = Result.Next;
                }
            }
            return Result;
        }
        /// <summary>
        /// A missing key and an empty table raise different errors, so a null result only means the
        /// stored item itself is null.
        /// </summary>
        protected internal virtual object GetValue([System.Runtime.InteropServices.In] object Key)
        {
            if (Empty)
            {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:STableEmpty"));
            }
            TGHashtableEntry Entry = FindEntry(Key);
            if (Entry == null)
            {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNoElement"));
            }
            object Result = Entry.Item;
            return Result;
        }
        /// <summary>
        /// Positions run from 0 to Count - 1. GoToEntry resolves them, so walking positions in
        /// order costs about one step each.
        /// </summary>
        protected internal object GetItemByIndex(int Index)
        {
            object Result = GoToEntry(Index).Item;
            return Result;
        }
        protected internal object GetKeyByIndex(int Index)
        {
            object Result = GoToEntry(Index).Key;
            return Result;
        }
        /// <summary>
        /// A position is the order of visiting buckets from 0 upward and each chain from head to
        /// tail. Stepping forward by one takes the next entry in the chain or the head of the next
        /// occupied bucket. Stepping back by one finds the predecessor in the same chain, or the
        /// tail of the previous occupied bucket. Longer forward jumps walk on from the cache, and
        /// backward jumps restart at position 0. The bounds check guarantees an occupied bucket
        /// exists in the direction searched, so the bucket loops stop before leaving the array.
        /// </summary>
        protected internal TGHashtableEntry GoToEntry([System.Runtime.InteropServices.In] int Index)
        {
            if (Index < 0 || Index >= Count)
            {
                // The error message is formatted with the requested index.
                Borland.Vcl.EListError.__nca9622a05f91a14096c68638 ErrorClass = Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c;
                string Message = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError");
                object[] Args = new object[1];
                Args[0] = Index;
                throw Borland.Vcl.EListError.CreateFmt(ErrorClass, Message, Args);
            }
            if (CachedIndex == -1)
            {
                ResetCache(this);
            }
            if (CachedIndex != Index)
            {
                TGHashtableEntry[] Entries = FTable;
                if (CachedIndex + 1 == Index)
                {
                    if (CachedEntry.Next == null)
                    {
                        do
                        {
                            FCachedHashIndex++;
                        } while (Entries[CachedHashIndex] == null);
                        FCachedEntry = Entries[CachedHashIndex];
                    }
                    else
                    {
                        FCachedEntry = CachedEntry.Next;
                    }
                    FCachedIndex = Index;
                }
                else if (CachedIndex - 1 == Index)
                {
                    // The cached entry is the head of its bucket, so the previous position lies in
                    // an earlier bucket. For example, with A in bucket 0 and B, C in bucket 3,
                    // stepping back from B skips buckets 2 and 1 and lands on A, then moves to the
                    // tail of A's chain.
                    if (object.Equals(Entries[CachedHashIndex], CachedEntry))
                    {
                        do
                        {
                            FCachedHashIndex--;
                        } while (Entries[CachedHashIndex] == null);
                        FCachedEntry = Entries[CachedHashIndex];
                        while (CachedEntry.Next != null)
                        {
                            FCachedEntry = CachedEntry.Next;
                        }
                    }
                    else
                    {
                        // The cached entry is not the head of its bucket, so the bucket is scanned
                        // from its head for the entry whose Next is the cached one. Stepping back
                        // from C in the example finds B.
                        TGHashtableEntry Previous = Entries[CachedHashIndex];
                        while (!object.Equals(Previous.Next, CachedEntry))
                        {
                            Previous = Previous.Next;
                        }
                        FCachedEntry = Previous;
                    }
                    FCachedIndex = Index;
                }
                else if (CachedIndex < Index)
                {
                    // The cache's own position is passed by reference, so FCachedIndex moves
                    // forward with each step.
                    AdvanceCache(this, Index, ref FCachedIndex);
                }
                else
                {
                    // A position earlier than the cache is reached by starting again at position 0
                    // and walking forward.
                    ResetCache(this);
                    AdvanceCache(this, Index, ref FCachedIndex);
                }
            }
            TGHashtableEntry Result = CachedEntry;
            return Result;
        }
        protected internal bool HasKey([System.Runtime.InteropServices.In] object Key)
        {
            TGHashtableEntry FoundEntry = null;
            bool Result = HasKey(Key, ref FoundEntry);
            return Result;
        }
        /// <summary>
        /// FoundEntry is set to null first, so it is null whenever the result is false. On an empty
        /// table a null key returns false instead of raising an error.
        /// </summary>
        protected internal virtual bool HasKey([System.Runtime.InteropServices.In] object Key, ref TGHashtableEntry FoundEntry)
        {
            FoundEntry = null;
            if (Empty)
            {
                return false;
            }
            if (Key == null)
            {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNullArgument"));
            }
            uint HashIndex = HashCode(Key, (int)Capacity);
            if ((int)HashIndex < 0 && HashIndex >= Capacity)
            {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SOutOfRange"));
            }
            TGHashtableEntry[] Entries = FTable;
            FoundEntry = Entries[(int)HashIndex];
            while (FoundEntry != null)
            {
                if (FoundEntry.Hash == HashIndex && FoundEntry.KeyEquals(Key))
                {
                    return true;
                }
                FoundEntry = FoundEntry.Next;
            }
            return false;
        }
        /// <summary>
        /// MaxItems is the bucket count the index must fall below. For example, with the division
        /// method an int key of 250 and 101 buckets gives 250 % 101 = 48. A hash type outside the
        /// four cases raises the out-of-range error.
        /// </summary>
        protected internal virtual uint HashCode([System.Runtime.InteropServices.In] object Key, [System.Runtime.InteropServices.In] int MaxItems)
        {
            if (Key == null)
            {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNullArgument"));
            }
            int KeyValue;
            if (Key is int)
            {
                KeyValue = (int)Key;
            }
            else
            {
                KeyValue = Key.GetHashCode();
            }
            switch (FHashType)
            {
                case TGHashType.htDivision:
                    return DivisionHash(KeyValue, MaxItems);
                case TGHashType.htTruncation:
                    return TruncationHash(KeyValue, MaxItems);
                case TGHashType.htMidSquare:
                    return MidSquareHash(KeyValue, MaxItems);
                case TGHashType.htFolding:
                    return FoldingHash(KeyValue, MaxItems);
            }
            throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SOutOfRange"));
        }
        /// <summary>
        /// PutValue creates new entries only through this virtual method, so a subclass can supply
        /// a derived entry type.
        /// </summary>
        protected internal virtual TGHashtableEntry NewHashtableEntry()
        {
            TGHashtableEntry Result = new TGHashtableEntry();
            return Result;
        }
        /// <summary>
        /// The capacity doubles plus one, keeping it odd: 101 becomes 203, then 407. SetCapacity
        /// moves all existing entries into the new array.
        /// </summary>
        protected internal virtual void Rehash()
        {
            Capacity = (Capacity << 1) + 1u;
        }
        /// <summary>
        /// The Owner is notified before the key is searched for, so it hears about the removal even
        /// when the method then fails with SNoElement.
        /// </summary>
        protected internal virtual object RemoveValue([System.Runtime.InteropServices.In] object Key)
        {
            if (Empty)
            {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:STableEmpty"));
            }
            if (Key == null)
            {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNullArgument"));
            }
            if (Owner != null)
            {
                Owner.RemoveValue(this, Key);
            }
            uint HashIndex = HashCode(Key, (int)Capacity);
            if ((int)HashIndex < 0 && HashIndex >= Capacity)
            {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SOutOfRange"));
            }
            TGHashtableEntry[] Entries = FTable;
            TGHashtableEntry Entry = Entries[(int)HashIndex];
            TGHashtableEntry Previous = null;
            while (Entry != null)
            {
                if (Entry.Hash == HashIndex && Entry.KeyEquals(Key))
                {
                    // If the removed entry is the cached one and has a predecessor, the cache
                    // steps back one position. That predecessor keeps its position because it
                    // comes before the removed entry. Any other removal could shift the cached
                    // position, so the cache is dropped.
                    if (CachedIndex > 0 && object.Equals(Entry, CachedEntry) && Count > 1)
                    {
                        GetItemByIndex(CachedIndex - 1);
                    }
                    else
                    {
                        ClearCache();
                    }
                    // These decrements mirror how collisions are counted: removing an entry from
                    // behind another, or a head that leaves entries behind it, lowers the count by
                    // one. Removing the only entry in a bucket also removes an occupied bucket, so
                    // the count stays the same.
                    if (Previous != null)
                    {
                        Previous.Next = Entry.Next;
                        FCollisions--;
                    }
                    else
                    {
                        Entries[(int)HashIndex] = Entry.Next;
                        if (Entries[(int)HashIndex] != null)
                        {
                            FCollisions--;
                        }
                    }
                    FCount--;
                    // The item is read before Free releases the entry.
                    object Result = Entry.Item;
                    Entry.Free();
                    Change();
                    return Result;
                }
                Previous = Entry;
                Entry = Entry.Next;
            }
            throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNoElement"));
        }
        /// <summary>
        /// An existing key has its item replaced, and the old item is returned. A new key gets a
        /// new entry at the head of its bucket, and null is returned. The growth check runs only
        /// for new keys, so replacing an item never triggers Rehash. Null items are accepted.
        /// </summary>
        protected internal virtual object PutValue([System.Runtime.InteropServices.In] object Key, [System.Runtime.InteropServices.In] object Value)
        {
            if (Key == null)
            {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNullArgument"));
            }
            if (Owner != null)
            {
                Owner.PutValue(this, Key, Value);
            }
            uint HashIndex = HashCode(Key, (int)Capacity);
            if ((int)HashIndex < 0 && HashIndex >= Capacity)
            {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SOutOfRange"));
            }
            object Result;
            TGHashtableEntry[] Entries = FTable;
            TGHashtableEntry Entry = Entries[(int)HashIndex];
            while (Entry != null)
            {
                if (Entry.Hash == HashIndex && Entry.KeyEquals(Key))
                {
                    object OldItem = Entry.Item;
                    Entry.Item = Value;
                    Result = OldItem;
                    Change();
                    return Result;
                }
                Entry = Entry.Next;
            }
            // With 101 buckets the threshold is 76, so adding a 77th key when 76 are present grows
            // the table to 203 buckets. The recursive call then computes the bucket for the new
            // capacity and inserts the key. That call notifies the Owner again and raises its own
            // Change before the one that follows.
            if (FCount >= Threshold)
            {
                Rehash();
                Result = PutValue(Key, Value);
                Change();
            }
            else
            {
                Entry = NewHashtableEntry();
                Entry.Hash = HashIndex;
                Entry.Key = Key;
                Entry.Item = Value;
                Entry.Next = Entries[(int)HashIndex];
                Entries[(int)HashIndex] = Entry;
                FCount++;
                if (Entry.Next != null)
                {
                    FCollisions++;
                }
                Result = null;
                // Positions run bucket by bucket in ascending order. An insert into the cached
                // bucket or one before it shifts every later position, so the cached position is
                // dropped.
                if (CachedIndex != -1 && (int)HashIndex <= CachedHashIndex)
                {
                    ClearCache();
                }
                Change();
            }
            return Result;
        }
        /// <summary>
        /// These setters write the counters without touching the buckets, so the caller must keep
        /// them consistent with the table's actual contents.
        /// </summary>
        protected internal void SetCollisions([System.Runtime.InteropServices.In] int Value)
        {
            FCollisions = Value;
        }
        protected internal void SetCount([System.Runtime.InteropServices.In] int Value)
        {
            FCount = Value;
        }
        /// <summary>
        /// Clearing the sign bit makes the value non-negative, so the remainder always falls in
        /// 0..MaxItems-1. For example, -5 becomes 2147483643, and 2147483643 % 101 = 29.
        /// </summary>
        protected internal virtual uint DivisionHash([System.Runtime.InteropServices.In] int Key, [System.Runtime.InteropServices.In] int MaxItems)
        {
            uint Result = (uint)((Key & int.MaxValue) % MaxItems);
            return Result;
        }
        /// <summary>
        /// Keeps as many trailing decimal digits of the key as MaxItems has, then takes the
        /// remainder. For example, with 101 buckets (3 digits), key 123456 keeps "456", and 456 %
        /// 101 = 52. A key with no more digits than that is used whole. Copy is 1-based.
        /// </summary>
        protected internal virtual uint TruncationHash([System.Runtime.InteropServices.In] int Key, [System.Runtime.InteropServices.In] int MaxItems)
        {
            string MaxItemsText = Borland.Vcl.Units.SysUtils.IntToStr(MaxItems);
            int MaxDigits = MaxItemsText?.Length ?? 0;
            uint PositiveKey = (uint)(Key & int.MaxValue);
            string Digits = Borland.Vcl.Units.SysUtils.IntToStr((long)PositiveKey);
            int DigitCount = Digits?.Length ?? 0;
            string Part;
            if (DigitCount <= MaxDigits)
            {
                Part = Borland.Delphi.Units.System.Copy(Digits, 1, DigitCount);
            }
            else
            {
                Part = Borland.Delphi.Units.System.Copy(Digits, DigitCount - MaxDigits + 1, MaxDigits);
            }
            uint Result = (uint)(Borland.Vcl.Units.SysUtils.StrToInt(Part) % MaxItems);
            return Result;
        }
        /// <summary>
        /// The square wraps on overflow and has its sign bit cleared. If half its digit count fits
        /// within MaxItems' digit count, the whole square is used. Otherwise MaxDigits digits are
        /// taken starting just after the first half. For example, 12345 squared is 152399025: 9
        /// digits, half is 4, which is more than 3, so digits 6 to 8 give "902", and 902 % 101 =
        /// 94.
        /// </summary>
        protected internal virtual uint MidSquareHash([System.Runtime.InteropServices.In] int Key, [System.Runtime.InteropServices.In] int MaxItems)
        {
            string MaxItemsText = Borland.Vcl.Units.SysUtils.IntToStr(MaxItems);
            int MaxDigits = MaxItemsText?.Length ?? 0;
            int Square = unchecked(Key * Key);
            uint PositiveSquare = (uint)(Square & int.MaxValue);
            string Digits = Borland.Vcl.Units.SysUtils.IntToStr((long)PositiveSquare);
            int DigitCount = Digits?.Length ?? 0;
            string Part;
            if (DigitCount / 2 <= MaxDigits)
            {
                Part = Borland.Delphi.Units.System.Copy(Digits, 1, DigitCount);
            }
            else
            {
                Part = Borland.Delphi.Units.System.Copy(Digits, DigitCount - DigitCount / 2 + 1, MaxDigits);
            }
            uint Result = (uint)(Borland.Vcl.Units.SysUtils.StrToInt(Part) % MaxItems);
            return Result;
        }
        /// <summary>
        /// Keeps the first digit and then every digit whose 1-based position is divisible by 2 or
        /// 3, in order. Position counts one more than the number of characters kept, and the string
        /// is cut to that length before the remainder is taken. A six-digit key keeps positions 1,
        /// 2, 3, 4 and 6, giving five characters. IntToStr of a non-negative value has at least one
        /// digit, so Digits[0] always exists.
        /// </summary>
        protected internal virtual uint FoldingHash([System.Runtime.InteropServices.In] int Key, [System.Runtime.InteropServices.In] int MaxItems)
        {
            uint PositiveKey = (uint)(Key & int.MaxValue);
            string Digits = Borland.Vcl.Units.SysUtils.IntToStr((long)PositiveKey);
            int DigitCount = Digits?.Length ?? 0;
            int Position = 2;
            string Folded = new string(' ', DigitCount);
            Borland.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Folded, 0, Digits[0]);
            for (int DigitIndex = 1; DigitIndex <= DigitCount; DigitIndex++)
            {
                if (DigitIndex % 2 == 0 || DigitIndex % 3 == 0)
                {
                    Borland.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Folded, Position - 1, Digits[DigitIndex - 1]);
                    Position++;
                }
            }
            int FoldedLength = Position - 1;
            if (FoldedLength > Folded.Length)
            {
                Folded = Folded.PadRight(FoldedLength);
            }
            else
            {
                Folded = Folded.Substring(0, FoldedLength);
            }
            uint Result = (uint)(Borland.Vcl.Units.SysUtils.StrToInt(Folded) % MaxItems);
            return Result;
        }
        protected internal int CachedHashIndex
        {
            get
            {
                int Result = FCachedHashIndex;
                return Result;
            }
        }
        /// <summary>
        /// Moves one entry at a time, either along the chain or to the head of the next occupied
        /// bucket, until the counter reaches TargetIndex. The cost grows with the distance covered.
        /// The caller guarantees TargetIndex is below Count.
        /// </summary>
        private static void AdvanceCache([System.Runtime.InteropServices.In] TGCustomHashtable Self, int TargetIndex, ref int CIndex)
        {
            while (CIndex != TargetIndex)
            {
                if (Self.CachedEntry.Next != null)
                {
                    Self.FCachedEntry = Self.CachedEntry.Next;
                }
                else
                {
                    do
                    {
                        Self.FCachedHashIndex++;
                    } while (Self.FTable[Self.CachedHashIndex] == null);
                    Self.FCachedEntry = Self.FTable[Self.CachedHashIndex];
                }
                CIndex = CIndex + 1;
            }
        }
        /// <summary>
        /// Points the cache at position 0, the head of the lowest occupied bucket. The table must
        /// hold at least one entry, which GoToEntry's bounds check ensures.
        /// </summary>
        private static void ResetCache([System.Runtime.InteropServices.In] TGCustomHashtable Self)
        {
            Self.FCachedIndex = 0;
            Self.FCachedHashIndex = 0;
            while (Self.FTable[Self.CachedHashIndex] == null)
            {
                Self.FCachedHashIndex++;
            }
            Self.FCachedEntry = Self.FTable[Self.CachedHashIndex];
        }
        protected internal int CachedIndex
        {
            get
            {
                int Result = FCachedIndex;
                return Result;
            }
        }
        protected internal TGHashtableEntry CachedEntry
        {
            get
            {
                TGHashtableEntry Result = FCachedEntry;
                return Result;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool EOT
        {
            get
            {
                bool Result = GetEOT();
                return Result;
            }
        }
        /// <summary>
        /// Reflects only the shared enumerator used by NextElement and Reset. Iterators returned by
        /// Indices and Elements are separate.
        /// </summary>
        internal bool GetEOT()
        {
            bool Result = !FEnumerator.HasMoreElements();
            return Result;
        }
        /// <summary>
        /// The owner's hooks run before PutValue, RemoveValue and Clear change anything. Change
        /// also reports to the owner afterwards.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public IHashTableOwner Owner
        {
            get
            {
                IHashTableOwner Result = FOwner;
                return Result;
            }
            set
            {
                FOwner = value;
            }
        }
        /// <summary>
        /// Items are not indexed, so this scans every bucket and chain, comparing with
        /// object.Equals. A null Value matches a stored null item.
        /// </summary>
        public virtual bool ContainsItem([System.Runtime.InteropServices.In] object Value)
        {
            if (Empty)
            {
                return false;
            }
            TGHashtableEntry[] Entries = FTable;
            for (int HashIndex = (int)(Capacity - 1u); HashIndex >= 0; HashIndex--)
            {
                TGHashtableEntry Entry = Entries[HashIndex];
                while (Entry != null)
                {
                    if (object.Equals(Entry.Item, Value))
                    {
                        return true;
                    }
                    Entry = Entry.Next;
                }
            }
            return false;
        }
        /// <summary>
        /// Clear runs first, because SetHashType refuses changes while entries exist and setting
        /// Capacity on an empty table only allocates buckets. Each pair is copied through PutValue
        /// inside an update block, so the copy raises only the Change from Clear and one at the
        /// end, unless an outer block is already open.
        /// </summary>
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            if (Source is TGCustomHashtable)
            {
                object Key;
                TGHashtableEnumerator Keys = new TGHashtableEnumerator(Source as TGCustomHashtable, true);
                try
                {
                    Clear();
                    LoadFactor = (Source as TGCustomHashtable).LoadFactor;
                    Capacity = (Source as TGCustomHashtable).Capacity;
                    HashType = (Source as TGCustomHashtable).HashType;
                    BeginUpdate();
                    try
                    {
                        while (Keys.HasMoreElements())
                        {
                            Key = Keys.NextElement();
                            PutValue(Key, (Source as TGCustomHashtable).GetValue(Key));
                        }
                    }
                    finally
                    {
                        EndUpdate();
                    }
                }
                finally
                {
                    Keys.Free();
                }
            }
            else
            {
                Borland.Vcl.TPersistentHelper.Assign(this, Source);
            }
        }
        /// <summary>
        /// Calls can be nested. Each one must be matched by EndUpdate before Change notifications
        /// resume.
        /// </summary>
        public virtual void BeginUpdate()
        {
            FUpdating++;
        }
        /// <summary>
        /// An empty table is left alone, with no Owner call and no Change. Otherwise every entry is
        /// freed and every bucket nulled, while the capacity and the bucket array stay in place.
        /// </summary>
        public virtual void Clear()
        {
            if (FCount != 0)
            {
                if (Owner != null)
                {
                    Owner.ClearHashTable(this);
                }
                ClearCache();
                TGHashtableEntry[] Entries = FTable;
                for (int HashIndex = (int)(Capacity - 1u); HashIndex >= 0; HashIndex--)
                {
                    TGHashtableEntry Entry = Entries[HashIndex];
                    while (Entry != null)
                    {
                        TGHashtableEntry Current = Entry;
                        Entry = Entry.Next;
                        Current.Free();
                    }
                    Entries[HashIndex] = null;
                }
                FCount = 0;
                FCollisions = 0;
                Change();
            }
        }
        /// <summary>
        /// Change fires only when the count lands exactly on zero. Change itself treats any count
        /// at or below zero as not updating.
        /// </summary>
        public virtual void EndUpdate()
        {
            FUpdating--;
            if (Updating == 0)
            {
                Change();
            }
        }
        /// <summary>
        /// Each call returns a new key iterator with its own position, independent of the shared
        /// enumerator and of other iterators.
        /// </summary>
        public IIterator Indices()
        {
            IIterator Result = new TGHashtableEnumerator(this, true);
            return Result;
        }
        /// <summary>
        /// Same as Indices, except the false flag makes the iterator yield items instead of keys.
        /// </summary>
        public IIterator Elements()
        {
            IIterator Result = new TGHashtableEnumerator(this, false);
            return Result;
        }
        /// <summary>
        /// Both this and Reset drive the single shared enumerator, so every caller using them
        /// shares one position.
        /// </summary>
        public virtual object NextElement()
        {
            object Result = FEnumerator.NextElement();
            return Result;
        }
        public virtual void Reset()
        {
            FEnumerator.Reset();
        }
        /// <summary>
        /// Disposed_ makes repeat calls do nothing. The handler is cleared first, so Clear does not
        /// invoke it, although the Owner is still notified. Clear runs before the capacity drops to
        /// zero so that every entry is freed one by one.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FOnChange = null;
                Clear();
                Capacity = 0u;
                FEnumerator.Free();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Class-level object for the table type. It records the instance type handle, and its
        /// virtual CreateHashtable builds a plain TGCustomHashtable unless a subclass overrides it.
        /// </summary>
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class TGCustomHashtableClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public TGCustomHashtableClass() : base()
            {
                FInstanceTypeHandle = typeof(TGCustomHashtable).TypeHandle;
            }
            public virtual object CreateHashtable([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(101u)] uint NewCapacity, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(0.75f)] float NewLoadFactor)
            {
                object Result = new TGCustomHashtable(NewCapacity, NewLoadFactor);
                return Result;
            }
            /// <summary>
            /// Also forces TGCustomHashtable's static constructor to run, so the table type's
            /// static setup happens together with this class's.
            /// </summary>
            static TGCustomHashtableClass()
            {
                id = new TGCustomHashtable.TGCustomHashtableClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGCustomHashtable).TypeHandle);
            }
        }
        /// <summary>
        /// This and the following members forward to the platform's persistent and object helpers,
        /// passing this instance or the class object as Self.
        /// </summary>
        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
        {
            Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
        }
        void Borland.Vcl.__n529e580687b6b2426e710764.DefineProperties(Borland.Vcl.TFiler Filer)
        {
            this.DefineProperties(Filer);
        }
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return Borland.Vcl.TPersistentHelper.GetOwner(this);
        }
        System.MarshalByRefObject Borland.Vcl.__n529e580687b6b2426e710764.GetOwner()
        {
            return this.GetOwner();
        }
        public virtual string GetNamePath()
        {
            return Borland.Vcl.TPersistentHelper.GetNamePath(this);
        }
        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
        }
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TGCustomHashtable.TGCustomHashtableClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TGCustomHashtable.TGCustomHashtableClass Self, [System.Runtime.InteropServices.In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TGCustomHashtable.TGCustomHashtableClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(TGCustomHashtable.TGCustomHashtableClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TGCustomHashtable.TGCustomHashtableClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TGCustomHashtable.TGCustomHashtableClass Self, [System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TGCustomHashtable.TGCustomHashtableClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
