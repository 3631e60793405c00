/*
 * TPriorityList groups items by integer priority. Its inherited TIntHeap holds one element per
 * priority that IndexOf finds, and each element's Item is a TQOrderedList, made by
 * OrderedListClass, that holds the items of that priority. FCount tracks the total number of items
 * across all lists, while the heap's own count is the number of lists. Position 0 is the last
 * entry of the list at heap position 0. Any other position is found by GetItemFromLists, which
 * records the list and slot it lands on in LastList and LastListIndex. Delete and SetItem for
 * nonzero positions depend on that record, so Add and Clear reset LastList.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using System;
    using System.Runtime.InteropServices;
    [TUnitName("SolriRio.Common.DataStructures")]
    public partial class TPriorityList : TIntHeap {
        /// <summary>
        /// Runs the class constructor of Units.DataStructures first, so that type is initialised
        /// before any TPriorityList is used.
        /// </summary>
        static TPriorityList() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.DataStructures).TypeHandle);
        }
        
        protected internal int LastIndex {
            get {
                return this.FLastIndex;
            }
            set {
                this.SetLastIndex(value);
            }
        }
        
        protected internal int LastListIndex {
            get {
                return this.FLastListIndex;
            }
            set {
                this.FLastListIndex = value;
            }
        }
        
        protected internal TQOrderedList LastList {
            get {
                return this.FLastList;
            }
            set {
                this.FLastList = value;
            }
        }
        
        protected internal TQOrderedList.MetaClass OrderedListClass {
            get {
                return this.FOrderedListClass;
            }
        }
        
        [System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
        public new partial class MetaClass : TIntHeap.ed {
            /// <summary>
            /// Stores a new MetaClass in kn, then forces TPriorityList's own class constructor to
            /// run.
            /// </summary>
            static MetaClass() {
                kn = new SolriRio.Common.TPriorityList.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPriorityList).TypeHandle);
            }
            
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(TPriorityList).TypeHandle;
                this.FClassParent = TIntHeap.ed.kh;
            }
            
            /// <summary>
            /// Builds a TPriorityList whose per-priority lists will come from the given
            /// TQOrderedList class.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(TQOrderedList.MetaClass OrderedListClass) {
                return new TPriorityList(OrderedListClass);
            }
        }
        
        internal void SetLastIndex([In] int Value) {
            this.FLastIndex = Value;
        }
        
        /// <summary>
        /// Returns the total number of items across all lists, not the number of heap elements;
        /// Add, Delete and Clear keep FCount in step.
        /// </summary>
        protected internal override int GetCount() {
            return this.FCount;
        }
        
        protected internal override object GetItem(int Index) {
    
    
            p frame;
            frame.Index = Index;
            // Checks the index against Count, the total item count. Any index outside 0 to Count-1
            // raises an Exception carrying the SListIndexError resource text, formatted with the
            // index.
            if (((frame.Index < 0) || (frame.Index >= this.Count))) {
                Borland.Delphi.__na21253d601aa31a4612b438b exceptionClass;
                exceptionClass = Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(System.Exception).TypeHandle);
    
                string message;
                message = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError");
    
                object[] args;
                args = new object[1];
                args[0] = frame.Index;
                throw Borland.Vcl.ExceptionHelper.CreateFmt(exceptionClass, message, args);
            }
            // Position 0 is read straight from the last entry of the list at heap position 0, and
            // LastList and LastListIndex are left as they were.
            if ((frame.Index == 0)) {
                return (this[0].Item as TQOrderedList).get_Items(checked((this[0].Item as TQOrderedList).Count - 1));
            }
            // frame.Index is passed by ref so that GetItemFromLists can count it down while it
            // walks the lists.
            return GetItemFromLists(ref frame, this);
        }
        
        public override void Assign(System.MarshalByRefObject Source) {
            // Only another TPriorityList has its lists duplicated; any other source goes to the
            // base Assign alone.
            if ((Source is TPriorityList)) {
                base.Assign(Source);
                int last;
                last = checked(((Borland.Vcl.TList)(this.Heap)).Count - 1);
                for (int i = 0; i <= last; i++) {
                    // The base copy placed the source's own list here, so it is replaced by a
                    // clone and left to the source.
                    this[i].Item = ((Source as TPriorityList)[i].Item as TQOrderedList).Clone();
                }
            }
            else {
                base.Assign(Source);
            }
        }
        public TPriorityList(TQOrderedList.MetaClass OrderedListClass) {
            this.FOrderedListClass = OrderedListClass;
        }
        
        /// <summary>
        /// Empties the heap from position 0, freeing each list and deleting its element. The items
        /// inside are popped and freed only when FreeIfNoPop is set; otherwise they are not freed
        /// here.
        /// </summary>
        public override void Clear() {
            while ((((Borland.Vcl.TList)(this.Heap)).Count > 0)) {
                if (this.FreeIfNoPop) {
                    while (((this[0].Item as TQOrderedList).Count > 0)) {
                        Borland.Delphi.TObjectHelper.Free((this[0].Item as TQOrderedList).Pop());
                    }
                }
                Borland.Delphi.TObjectHelper.Free(this[0].Item);
                ((Borland.Vcl.TList)(this.Heap)).Delete(0);
            }
            // Drops the recorded list, which has just been freed, and zeroes the total before the
            // base Clear runs.
            this.LastList = null;
            this.FCount = 0;
            base.Clear();
        }
        /// <summary>
        /// Finds the heap element for Priority, creating one if there is none, then pushes Item
        /// onto that element's list. For example, adding A and B at priority 5 and C at priority 7
        /// gives two heap elements and a Count of 3.
        /// </summary>
        public void Add(object Item, int Priority) {
            TIntHeapElement element;
            int index;
            index = this.IndexOf(Priority);
    
            if ((index == -1)) {
                element = base.Add(Item, Priority);
                // base.Add first stores Item itself in the new element. It is replaced here by a
                // fresh list from OrderedListClass, and Item reaches that list only through the
                // Push below.
                element.Item = this.OrderedListClass.__n44d8890f883820620ec58307() as TQOrderedList;
            }
            else {
                element = ((TIntHeapElement)((object)(this[index])));
            }
            (element.Item as TQOrderedList).Push(Item);
            // The structure has changed, so any slot recorded by GetItemFromLists no longer
            // applies.
            this.LastList = null;
            this.FCount = checked(this.FCount + 1);
        }
        
        /// <summary>
        /// Position 0 pops from the list at heap position 0; any other position removes the slot
        /// recorded in LastList and LastListIndex. In both cases a list that is left empty is freed
        /// and its heap element deleted, so no empty list stays in the heap.
        /// </summary>
        public override object Delete(int Index) {
            object result;
    
            if ((Index == 0)) {
                this.FCount = checked(this.FCount - 1);
                result = ((this[0] as TIntHeapElement).Item as TQOrderedList).Pop();
                if ((((this[0] as TIntHeapElement).Item as TQOrderedList).Count == 0)) {
                    ((this[0] as TIntHeapElement).Item as TQOrderedList).Free();
                    base.Delete(Index);
                }
            }
            else {
                // The lines below rely on LastList and LastListIndex pointing at this item, as
                // GetItemFromLists leaves them after it locates a nonzero Index.
                result = this.get_Item(Index);
                this.FCount = checked(this.FCount - 1);
                this.LastList.Delete(this.LastListIndex);
                // With FreeIfNoPop set, the removed item is freed and null is returned in its
                // place.
                if (FreeIfNoPop) {
                    Borland.Delphi.TObjectHelper.Free(result);
                    result = null;
                }
                if ((this.LastList.Count == 0)) {
                    this.LastList.Free();
                    // The heap element is found by the list object it holds, after that list has
                    // been freed.
                    base.Delete(((TIntHeap)(this)).IndexOf((object)this.LastList));
                }
            }
            return result;
        }
        
        /// <summary>
        /// Replaces the item at Index in place without changing its priority. GetItem checks the
        /// range and, for a nonzero Index, records the slot. For Index 0 the top list's last slot
        /// is recorded here instead, because GetItem does not record it for 0.
        /// </summary>
        public void SetItem(int Index, object Item) {
            object oldItem;
            oldItem = this.GetItem(Index);
            if ((Index == 0)) {
                this.LastList = this[0].Item as TQOrderedList;
                this.LastListIndex = checked(this.LastList.Count - 1);
            }
            // The replaced item is freed only when FreeIfNoPop is set.
            if (FreeIfNoPop) {
                Borland.Delphi.TObjectHelper.Free(oldItem);
            }
            this.LastList.set_Items(this.LastListIndex, Item);
        }
        
        /// <summary>
        /// When true, Clear, Delete and SetItem free the items they remove or replace. Delete(0)
        /// returns the popped item either way.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool FreeIfNoPop {
            get {
                return this.FFreeIfNoPop;
            }
            set {
                this.FFreeIfNoPop = value;
            }
        }
        
        /// <summary>
        /// Takes the lists in the order that Delete(0) hands them back from a temporary TIntHeap
        /// filled from Self. Each list's Count is subtracted from Index until the index reaches
        /// zero or below, and inside a list positions run backwards from its last entry. For
        /// example, with counts 3 then 2, Index 4 gives 4-3=1 and then 1-2=-1, which is slot 0 of
        /// the second list.
        /// </summary>
        private static object GetItemFromLists([In] ref p frame, [In] TPriorityList Self) {
    
            TIntHeap heapCopy = new TIntHeap();
            try {
    
                heapCopy.Assign(Self);
                // LastIndex keeps the requested position before frame.Index is counted down.
                Self.LastIndex = frame.Index;
                Self.LastListIndex = 0;
                do {
                    Self.LastList = ((TQOrderedList)(heapCopy.Delete(0)));
                    frame.Index = checked(frame.Index - Self.LastList.Count);
                    // If this list uses up the index exactly, the wanted item is the first
                    // position of the next list. That list is taken here, and since the loop then
                    // ends at 0, its slot becomes Count-1 below.
                    if ((frame.Index == 0)) {
                        Self.LastList = ((TQOrderedList)(heapCopy.Delete(0)));
                    }
                } while ((frame.Index >= 1));
                // A negative remainder r maps to slot -r-1, so -1 gives the list's first slot and
                // -Count gives its last.
                if ((frame.Index < 0)) {
                    Self.LastListIndex = checked((0 - frame.Index) - 1);
                }
                else {
                    Self.LastListIndex = checked(Self.LastList.Count - 1);
                }
                return Self.LastList.get_Items(Self.LastListIndex);
            }
            finally {
                // The temporary heap is freed even if a cast or a list access throws.
                heapCopy.Free();
            }
        }
    }
}
