/*
 * Keeps items ordered by integer priority. A TIntHeap holds one element per distinct priority, and
 * each element's Item is a TQOrderedList holding every item of that priority in the order it pops.
 * Add finds or creates the element for a priority and pushes into its sublist. Delete(0) pops from
 * the top element and drops the element once its sublist is empty. Any other index is resolved by
 * GetItemFromLists, which walks a copy of the heap and leaves the matching sublist and position in
 * LastList and LastListIndex for Delete and SetItem to use.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using SolriRio.Common.Units;

namespace SolriRio.Common
{
[TUnitNameAttribute("SolriRio.Common.DataStructures")]
public partial class TPriorityList : TIntHeap
{
    /// <summary>
    /// Total of items across all sublists, kept by Add, Delete and Clear; the heap's own count is
    /// one per priority.
    /// </summary>
    internal int FCount;
    /// <summary>
    /// When set, items removed by Delete at a nonzero index, overwritten by SetItem or still held
    /// at Clear are freed by the list.
    /// </summary>
    internal bool FFreeIfNoPop;
    internal int FLastIndex;
    /// <summary>
    /// Sublist found by the last GetItemFromLists walk. Add and Clear set it to null because a push
    /// or a clear can move items under it.
    /// </summary>
    internal TQOrderedList FLastList;
    internal int FLastListIndex;
    /// <summary>
    /// Class Add uses to create the sublist for each new priority. Whether it is a TQStack decides
    /// how GetItemFromLists turns a walk position into a list index.
    /// </summary>
    internal TQOrderedList.MetaClass FOrderedListClass;
    internal void SetLastIndex([System.Runtime.InteropServices.In] int Value)
    {
        FLastIndex = Value;
    }

    protected internal override int GetCount()
    {
        int result;
        result = FCount;
        return result;
    }

    /// <summary>
    /// Index 0 is the item the top heap element's sublist pops first; higher indexes walk the
    /// sublists in heap order, each in the order it pops. Out-of-range indexes raise the list
    /// index error formatted with the bad index.
    /// </summary>
    protected internal override object GetItem(int Index)
    {
        object result;
        j frame;
        frame.Index = Index;
        if (frame.Index < 0 || frame.Index >= Count)
        {
            Borland.Delphi.__na21253d601aa31a4612b438b exceptionClass;
            string message;
            object[] args;
            exceptionClass = Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(System.Exception).TypeHandle);
            message = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError");
            args = new object[1];
            args[0] = frame.Index;
            throw Borland.Vcl.ExceptionHelper.CreateFmt(exceptionClass, message, args);
        }
        if (frame.Index == 0)
        {
            // The top sublist's Top is the item Delete(0) would pop, so reading index 0 needs no
            // walk and leaves the cached list position untouched.
            result = ((this[0].Item as TQOrderedList).Top());
            return result;
        }
        result = GetItemFromLists(ref frame, this);
        return result;
    }

    protected internal int LastIndex
    {
        get
        {
            int result;
            result = FLastIndex;
            return result;
        }
        [param: System.Runtime.InteropServices.In]
        set
        {
            SetLastIndex(value);
        }
    }

    protected internal int LastListIndex
    {
        get
        {
            int result;
            result = FLastListIndex;
            return result;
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
            TQOrderedList result;
            result = FLastList;
            return result;
        }
        set
        {
            FLastList = value;
        }
    }

    protected internal TQOrderedList.MetaClass OrderedListClass
    {
        get
        {
            TQOrderedList.MetaClass result;
            result = FOrderedListClass;
            return result;
        }
    }

    /// <summary>
    /// For another TPriorityList, the heap is copied first. Each element's Item is then replaced
    /// with what Clone returns for the source's sublist, rather than the source's sublist object
    /// itself.
    /// </summary>
    public override void Assign(System.MarshalByRefObject Source)
    {
        if (Source is TPriorityList)
        {
            base.Assign(Source);
            {
                int last = checked(((TList)(Heap)).Count - 1);
                for (int i = 0; i <= last; i++)
                {
                    this[i].Item = ((((TPriorityList)(Source))[i].Item) as TQOrderedList).Clone();
                }
            }
        }
        else
            base.Assign(Source);
    }

    public TPriorityList(TQOrderedList.MetaClass OrderedListClass)
    {
        FOrderedListClass = OrderedListClass;
    }

    /// <summary>
    /// Removes heap elements from the top one at a time. With FreeIfNoPop, each remaining item is
    /// popped and freed first. The sublist itself is then freed and its element deleted. Only then
    /// are the cached walk and the item total reset and the base clear run.
    /// </summary>
    public override void Clear()
    {
        while (((TList)(Heap)).Count > 0)
        {
            if (FreeIfNoPop)
            {
                while ((this[0].Item as TQOrderedList).Count > 0)
                    Borland.Delphi.TObjectHelper.Free((this[0].Item as TQOrderedList).Pop());
            }
            Borland.Delphi.TObjectHelper.Free(this[0].Item);
            ((TList)(Heap)).Delete(0);
        }
        LastList = null;
        FCount = 0;
        base.Clear();
    }

    /// <summary>
    /// Items of equal priority share one sublist. IndexOf looks up the priority, and only when it
    /// is missing (-1) does base.Add make a new heap element. That element's Item is then replaced
    /// by a fresh sublist from OrderedListClass.
    /// </summary>
    public void Add(object Item, int Priority)
    {
        TIntHeapElement E;
        {
            int Index = IndexOf(Priority);
            if (Index == -1)
            {
                E = base.Add(Item, Priority);
                E.Item = OrderedListClass.__n44d8890f883820620ec58307() as TQOrderedList;
            }
            else
                E = (TIntHeapElement)(this[Index]);
        }
        {
            (E.Item as TQOrderedList).Push(Item);
        }
        {
            LastList = null;
        }
        {
            FCount = checked(FCount + 1);
        }
    }

    /// <summary>
    /// Index 0 pops from the top sublist, so the item is returned even with FreeIfNoPop set; the
    /// heap element goes only when its sublist is left empty. Any other index removes the item at
    /// the position the walk finds.
    /// </summary>
    public override object Delete(int Index)
    {
        object result;
        if (Index == 0)
        {
            FCount = checked(FCount - 1);
            result = (((this[0] as TIntHeapElement).Item as TQOrderedList).Pop());
            if (((this[0] as TIntHeapElement).Item as TQOrderedList).Count == 0)
            {
                ((this[0] as TIntHeapElement).Item as TQOrderedList).Free();
                base.Delete(Index);
            }
        }
        else
        {
            // Reading the item first runs the walk, which leaves LastList and LastListIndex
            // pointing at it; the Delete on LastList below depends on that.
            result = (get_Item(Index));
            FCount = checked(FCount - 1);
            LastList.Delete(LastListIndex);
            // The removed item is freed here, so the caller gets null back.
            if (FreeIfNoPop)
            {
                Borland.Delphi.TObjectHelper.Free(result);
                result = null;
            }
            {
                // A sublist emptied by this removal is freed and its heap element removed, so no
                // priority stays in the heap with zero items.
                if (LastList.Count == 0)
                {
                    LastList.Free();
                    base.Delete(((TIntHeap)(this)).IndexOf(LastList));
                }
            }
        }
        return result;
    }

    /// <summary>
    /// GetItem is called first both to check the index and to set LastList and LastListIndex for
    /// the write below. GetItem reads index 0 without the walk, so for index 0 the walk is made
    /// here.
    /// </summary>
    public void SetItem(int Index, object Item)
    {
        object oldItem;
        j frame;
        frame.Index = Index;
        oldItem = (GetItem(Index));
        if (Index == 0)
            GetItemFromLists(ref frame, this);
        if (FreeIfNoPop)
            Borland.Delphi.TObjectHelper.Free(oldItem);
        LastList.set_Items(LastListIndex, Item);
    }

    [System.ComponentModel.BrowsableAttribute(false)]
    public bool FreeIfNoPop
    {
        get
        {
            bool result;
            result = FFreeIfNoPop;
            return result;
        }
        set
        {
            FFreeIfNoPop = value;
        }
    }

    /// <summary>
    /// Runs the DataStructures unit's class constructor before this class is used.
    /// </summary>
    static TPriorityList()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.DataStructures).TypeHandle);
    }

    /// <summary>
    /// Carries the requested index by reference into GetItemFromLists, which counts it down as it
    /// passes sublists.
    /// </summary>
    private struct j { public int Index; }
    /// <summary>
    /// Walks sublists in pop order, subtracting each sublist's count from the index until the index
    /// reaches zero or goes negative. Example with sublists A (3 items) then B (2 items): index 4
    /// gives 4-3=1, then 1-2=-1, so B is chosen at stack position 0-(-1)-1=0, the fifth item
    /// popped. Index 3 gives 3-3=0, so B is taken and its position Count-1=1 is the one it pops
    /// first.
    /// </summary>
    private static object GetItemFromLists([System.Runtime.InteropServices.In] ref j frame, [System.Runtime.InteropServices.In] TPriorityList Self)
    {
        object result;
        // The walk pops elements off a copy so the real heap keeps its order. The copy is freed in
        // the finally block even if a lookup raises.
        TIntHeap heapCopy = new TIntHeap();
        try
        {
            heapCopy.Assign(Self);
            Self.LastIndex = frame.Index;
            Self.LastListIndex = 0;
            for (;;)
            {
                Self.LastList = (TQOrderedList)(heapCopy.Delete(0));
                frame.Index = checked(frame.Index - Self.LastList.Count);
                // An exact zero means the target is the first item of the next sublist, so that
                // sublist is taken before the loop ends.
                if (frame.Index == 0)
                    Self.LastList = (TQOrderedList)(heapCopy.Delete(0));
                if (frame.Index < 1)
                    break;
            }
            // A negative remainder -k points k-1 places back from the end of the current sublist;
            // a zero remainder points at its last place.
            if (frame.Index < 0)
                Self.LastListIndex = checked(0 - frame.Index - 1);
            else
                Self.LastListIndex = checked(Self.LastList.Count - 1);
            // The walk counts back from the end, the order a TQStack pops; a TQQueue pops from
            // the front, so its position is counted from there.
            if (!(Self.LastList is TQStack))
                Self.LastListIndex = checked(Self.LastList.Count - 1 - Self.LastListIndex);
            result = (Self.LastList.get_Items(Self.LastListIndex));
            return result;
        }
        finally
        {
            heapCopy.Free();
        }
    }

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CLSCompliantAttribute(false)]
    public partial class MetaTPriorityList : TIntHeap.TIntHeapClass
    {
        public static MetaTPriorityList Instance;
        public MetaTPriorityList()
        {
            FInstanceTypeHandle = typeof(TPriorityList).TypeHandle;
            FClassParent = TIntHeap.TIntHeapClass.Instance;
        }

        static MetaTPriorityList()
        {
            Instance = new TPriorityList.MetaTPriorityList();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPriorityList).TypeHandle);
        }

        public virtual object __n44d8890f883820620ec58307(TQOrderedList.MetaClass OrderedListClass)
        {
            object result;
            result = new TPriorityList(OrderedListClass);
            return result;
        }
    }
}
}
