/*
 * Priority queue that allows several items at one priority. Each heap element of the TIntHeap base
 * carries a TQOrderedList, created from the metaclass given to the constructor, that holds every
 * item added at that priority. FCount counts items across those sub-lists, so Count is the number
 * of items, not of priorities. Index 0 is the last entry of the top sub-list. LocateItem finds
 * higher indexes and records the sub-list and position it lands on in LastList and LastListIndex,
 * so that Delete and SetItem can act on that entry afterwards.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common.Units;

namespace SolriRio.Common
{
    [TUnitName("SolriRio.Common.DataStructures")]
    public partial class TPriorityList : TIntHeap
    {
        static TPriorityList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.DataStructures).TypeHandle);
        }

        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class MetaTPriorityList : TIntHeap.MetaTIntHeap
        {
            public MetaTPriorityList()
            {
                FInstanceTypeHandle = typeof(TPriorityList).TypeHandle;
                // Links the metaclass chain to TIntHeap's, so class-parent queries reach the base
                // heap.
                FClassParent = TIntHeap.MetaTIntHeap.Instance;
            }

            static MetaTPriorityList()
            {
                Instance = new TPriorityList.MetaTPriorityList();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPriorityList).TypeHandle);
            }

            /// <summary>
            /// Creating through the metaclass needs the sub-list class, just as the constructor
            /// does.
            /// </summary>
            public virtual object Create(TQOrderedList.MetaTQOrderedList OrderedListClass)
            { return new TPriorityList(OrderedListClass); }
        }

        /// <summary>
        /// Maps a flat Position to a sub-list entry by taking sub-lists in heap order from a
        /// throwaway copy and subtracting their counts, so the live heap is not changed. Each
        /// sub-list is read from its last entry back to its first. Example with counts 2 then 3:
        /// Position 1 ends at -1, giving entry 0 of the first sub-list. Position 2 ends at exactly
        /// 0, so the next sub-list is taken and its last entry, 2, is used. Position 4 ends at -1
        /// in the second sub-list, giving entry 0.
        /// </summary>
        static private object LocateItem(ref int Position, TPriorityList Self)
        {
            TIntHeap heapCopy = new TIntHeap();
            try
            {
                heapCopy.Assign(Self);
                Self.LastIndex = Position;
                Self.LastListIndex = 0;
                do
                {
                    Self.LastList = (TQOrderedList)heapCopy.Delete(0);
                    Position -= Self.LastList.Count;
                    // Zero means the position is the first entry read from the next sub-list, its
                    // last one, so that list is taken now and the loop ends.
                    if (Position == 0)
                        Self.LastList = (TQOrderedList)heapCopy.Delete(0);
                } while (Position >= 1);
                if (Position < 0)
                    Self.LastListIndex = -Position - 1;
                else
                    Self.LastListIndex = Self.LastList.Count - 1;
                return Self.LastList[Self.LastListIndex];
            }
            finally
            {
                heapCopy.Free();
            }
        }

        internal void SetLastIndex(int Value)
        {
            FLastIndex = Value;
        }

        /// <summary>
        /// Total items across all sub-lists, not the number of heap elements.
        /// </summary>
        protected internal override int GetCount()
        {
            return FCount;
        }

        /// <summary>
        /// Index 0 is read from the top sub-list directly. Any other index goes through LocateItem,
        /// which also sets LastList and LastListIndex. An out-of-range index raises the list index
        /// error carrying that index.
        /// </summary>
        protected internal override object GetItem(int Index)
        {
            int position = Index;
            if (position < 0 || position >= Count)
            {
                throw ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.GetMetaFromHandle(typeof(System.Exception).TypeHandle), Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), new object[] { position });
            }

            if (position == 0)
            {
                return (this[0].Item as TQOrderedList)[(this[0].Item as TQOrderedList).Count - 1];
            }

            return LocateItem(ref position, this);
        }

        protected internal int LastIndex
        {
            get
            {
                return FLastIndex;
            }
            set
            {
                SetLastIndex(value);
            }
        }

        protected internal int LastListIndex
        {
            get
            {
                return FLastListIndex;
            }
            set
            {
                FLastListIndex = value;
            }
        }

        protected internal TQOrderedList LastList
        {
            get
            {
                return FLastList;
            }
            set
            {
                FLastList = value;
            }
        }

        protected internal TQOrderedList.MetaTQOrderedList OrderedListClass
        {
            get
            {
                return FOrderedListClass;
            }
        }

        public override void Assign(System.MarshalByRefObject Source)
        {
            if (Source is TPriorityList)
            {
                base.Assign(Source);
                // After base.Assign the heap elements still hold the source's sub-lists. Each one
                // is swapped for a clone so the two priority lists never share a
                // sub-list.
                int lastIndex = ((TList)Heap).Count - 1;
                for (int index = 0; index <= lastIndex; ++index)
                {
                    this[index].Item = (((TPriorityList)Source)[index].Item as TQOrderedList).Clone();
                }
            }
            else
                base.Assign(Source);
        }

        /// <summary>
        /// The metaclass is kept so Add can create one sub-list for each new priority.
        /// </summary>
        public TPriorityList(TQOrderedList.MetaTQOrderedList OrderedListClass) :
            base()
        {
            FOrderedListClass = OrderedListClass;
        }

        /// <summary>
        /// Empties the heap from its top, freeing each sub-list; when FreeIfNoPop is set, every
        /// item still in the sub-list is freed first. Entries are removed from the underlying TList
        /// directly, so base.Clear runs on an already empty heap.
        /// </summary>
        public override void Clear()
        {
            while (((TList)Heap).Count > 0)
            {
                if (FreeIfNoPop)
                    while ((this[0].Item as TQOrderedList).Count > 0)
                        TObjectHelper.Free((this[0].Item as TQOrderedList).Pop());
                TObjectHelper.Free(this[0].Item);
                ((TList)Heap).Delete(0);
            }
            LastList = null;
            FCount = 0;
            base.Clear();
        }

        /// <summary>
        /// A new priority gets a fresh heap element whose Item is replaced by an empty sub-list,
        /// while an existing priority receives the item in its sub-list. LastList is cleared
        /// because a cached lookup no longer matches the contents.
        /// </summary>
        public void Add(object Item, int Priority)
        {
            TIntHeapElement element;
            int position = IndexOf(Priority);
            if (position == -1)
            {
                element = base.Add(Item, Priority);
                element.Item = OrderedListClass.Create() as TQOrderedList;
            }
            else
                element = (TIntHeapElement)this[position];
            (element.Item as TQOrderedList).Push(Item);
            LastList = null;
            ++FCount;
        }

        /// <summary>
        /// Index 0 pops from the top sub-list and returns the item without freeing it. Any other
        /// index reads the item first so LastList and LastListIndex point at it, then removes that
        /// entry; with FreeIfNoPop set, that item is freed and null is returned. A sub-list left
        /// empty is freed and its heap element deleted.
        /// </summary>
        public override object Delete(int Index)
        {
            object result;
            if (Index == 0)
            {
                --FCount;
                result = (this[0].Item as TQOrderedList).Pop();
                if ((this[0].Item as TQOrderedList).Count == 0)
                {
                    (this[0].Item as TQOrderedList).Free();
                    base.Delete(Index);
                }
            }
            else
            {
                result = get_Item(Index);
                --FCount;
                LastList.Delete(LastListIndex);
                if (FreeIfNoPop)
                {
                    TObjectHelper.Free(result);
                    result = null;
                }
                if (LastList.Count == 0)
                {
                    LastList.Free();
                    base.Delete(IndexOf(LastList));
                }
            }
            return result;
        }

        public void SetItem(int Index, object Item)
        {
            // For indexes above 0, GetItem sets LastList and LastListIndex. The assignment below
            // depends on that, so the two calls must stay in this order.
            object previous = GetItem(Index);
            // GetItem at index 0 skips LocateItem, so the top sub-list and its last entry are
            // recorded here.
            if (Index == 0)
            {
                LastList = this[0].Item as TQOrderedList;
                LastListIndex = LastList.Count - 1;
            }
            if (FreeIfNoPop)
                TObjectHelper.Free(previous);
            LastList[LastListIndex] = Item;
        }

        /// <summary>
        /// When true, removed items are freed unless they came out through Delete at index 0: items
        /// deleted at higher indexes, items left at Clear and items overwritten by SetItem.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool FreeIfNoPop
        {
            get
            {
                return FFreeIfNoPop;
            }
            set
            {
                FFreeIfNoPop = value;
            }
        }
    }
}
