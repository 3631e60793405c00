/*
 * Binary heaps keyed by integer or single-precision priorities, plus queue wrappers over them.
 * Each heap keeps its elements in a list laid out as a tree: the children of position i sit at
 * 2i+1 and 2i+2, its parent sits at (i-1)/2, and every element stores its own current position in
 * its Index field. Add appends and calls PushUp, Delete moves the last element into the freed slot
 * and calls PushUp or PushDown, and ModifyPriority re-sorts one element after its priority
 * changes; all three rely on every swap rewriting the Index fields of both swapped elements. Order
 * chooses the direction: hpDecreasing keeps the largest priority at position 0, and any other
 * value keeps the smallest there. The queue classes map Push, Peek and Pop onto Add, position 0
 * and Delete(0), and each class carries a nested TInternalInvoker that creates instances of it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common {
    [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Common.DataStructures")]
    public partial class TIntHeap : TCustomHeap {

        /// <summary>
        /// Returns the stored Item of the element at list position Index, not the element itself,
        /// so the priority is not part of the result.
        /// </summary>
        protected internal override object GetItem(int Index) {
            return (Heap[Index] as THeapElement).@Item;
        }

        /// <summary>
        /// Moves the element at Index toward the root while it beats its parent under the current
        /// Order, and returns that element at its final position. Example in increasing order with
        /// priorities [2,5,3,1]: index 3 has parent (3-1)/2=1 holding 5, so they swap; index 1 then
        /// has parent 0 holding 2, so they swap again and the element ends at index 0.
        /// </summary>
        protected internal override THeapElement PushUp(int Index) {
            // Index 0 is already the root, so the loop is skipped and only the final Index write
            // below runs.
            if (Index > 0) {
                int ParentIdx = (Index - 1) / 2;
                // Any Order other than hpDecreasing is treated as increasing, so a parent with a
                // strictly greater priority is swapped down. Equal priorities stop the climb, so a
                // new element settles below existing ones with the same priority.
                if (Order != THeapOrder.hpDecreasing) {
                    /* Push The New Element Up The Heap */
                    while ((Index > 0) && ((FHeap[ParentIdx] as TIntHeapElement).@Priority >
                    (FHeap[Index] as TIntHeapElement).@Priority)) {
                        // Both Index fields are rewritten right after the swap; ModifyPriority
                        // looks elements up by their stored Index, so without this it would act on
                        // the wrong slot.
                        FHeap.Exchange(ParentIdx, Index);
                        (FHeap[Index] as THeapElement).@Index = Index;
                        (FHeap[ParentIdx] as THeapElement).@Index = ParentIdx;

                        // Integer division gives the parent; once Index reaches 0 the computed
                        // ParentIdx is also 0, but the Index > 0 test ends the loop first.
                        Index = ParentIdx; ParentIdx = (Index - 1) / 2;
                    }
                } else {
                    /* Decreasing Order */
                    while ((Index > 0) && ((FHeap[ParentIdx] as TIntHeapElement).@Priority <
                    (FHeap[Index] as TIntHeapElement).@Priority)) {
                        // Mirror of the increasing branch: here a parent with a strictly smaller
                        // priority is swapped down, which keeps the largest priority at the root.
                        FHeap.Exchange(ParentIdx, Index);
                        (FHeap[Index] as THeapElement).@Index = Index;
                        (FHeap[ParentIdx] as THeapElement).@Index = ParentIdx;

                        Index = ParentIdx; ParentIdx = (Index - 1) / 2;
                    }
                }
            }

            /* The New Element Is On Its Right Place, Return It's New Index*/
            var Elem = (Heap[Index] as THeapElement);
            // Set again because when no swap happened, including a call with Index 0, the loop
            // never wrote this element's Index.
            Elem.@Index = Index;
            return Elem;
        }

        /// <summary>
        /// Sinks the element at Parent until no child beats it, swapping with the better of its two
        /// children at each step, and returns the element at its final slot. Example in increasing
        /// order with priorities [7,3,4,5] and Parent 0: the children at 1 and 2 hold 3 and 4, so 3
        /// is chosen and swapped; from index 1 the only child is index 3 holding 5, which also
        /// beats 7, so 7 ends at index 3.
        /// </summary>
        protected internal override THeapElement PushDown(int Parent) {
            /* The Element At Parent Is Not On Its Right Place - Push It Down */
            int ChildIdx = Parent * 2 + 1;
            // Increasing order: the smaller child is the candidate, because whichever child moves
            // up becomes the parent of the other one.
            if (Order != THeapOrder.hpDecreasing) {
                // A child index at or beyond Count means Parent is a leaf, which ends the walk.
                while (ChildIdx < FHeap.@Count) {
                    /* Search For The Lower Priority To Exchange Against */
                    if ((ChildIdx + 1 < FHeap.@Count) && ((FHeap[ChildIdx + 1] as TIntHeapElement).@Priority <
                    (FHeap[ChildIdx] as TIntHeapElement).@Priority))
                        ChildIdx += 1;

                    // Stops when the chosen child is not strictly smaller; on equal priorities the
                    // element stays where it is and no swap is made.
                    if ((FHeap[ChildIdx] as TIntHeapElement).@Priority >=
                    (FHeap[Parent] as TIntHeapElement).@Priority)
                        break;

                    FHeap.Exchange(ChildIdx, Parent);
                    (FHeap[ChildIdx] as THeapElement).@Index = ChildIdx;
                    (FHeap[Parent] as THeapElement).@Index = Parent;
                    // Continue from the slot the element just moved into; its left child is at
                    // 2*Parent+1.
                    Parent = ChildIdx;
                    ChildIdx = Parent * 2 + 1;
                }
            } else {
                /* Decreasing Order */
                while (ChildIdx < FHeap.@Count) {
                    /* Search For The Higher Priority To Exchange Against */
                    if ((ChildIdx + 1 < FHeap.@Count) && ((FHeap[ChildIdx + 1] as TIntHeapElement).@Priority >
                        (FHeap[ChildIdx] as TIntHeapElement).@Priority))
                        ChildIdx += 1;

                    // Decreasing order mirrors the test: the larger child is chosen and the walk
                    // stops unless it is strictly larger than the element.
                    if ((FHeap[ChildIdx] as TIntHeapElement).@Priority <=
                        (FHeap[Parent] as TIntHeapElement).@Priority)
                        break;

                    FHeap.Exchange(ChildIdx, Parent);
                    (FHeap[ChildIdx] as THeapElement).@Index = ChildIdx;
                    (FHeap[Parent] as THeapElement).@Index = Parent;
                    Parent = ChildIdx;
                    ChildIdx = Parent * 2 + 1;
                }
            }
            /* The New Element Is On Its Right Place, Return It's New Index*/
            var Elem = (Heap[Parent] as THeapElement);
            // Set here too because when the loop breaks at once or never runs, no swap wrote this
            // element's Index.
            Elem.@Index = Parent;
            return Elem;
        }

        /// <summary>
        /// Creates a TIntHeapElement for Item through ElementClass, so ElementClass must be a
        /// TIntHeapElement invoker, then appends it as the last leaf and sifts it up. The returned
        /// element's Index is kept current by later swaps, which makes it the handle to pass to
        /// ModifyPriority.
        /// </summary>
        public virtual TIntHeapElement Add(object Item, System.Int32 Priority) {
            TIntHeapElement Result = (ElementClass as TIntHeapElement.TInternalInvoker).Create(Item) as TIntHeapElement;
            Result.@Priority = Priority;
            Heap.Add(Result); /* May Grow The Heap */
            // Written before the push because PushUp is skipped for the first element, and that
            // element must still report position 0.
            Result.@Index = Heap.@Count - 1;
            /* Sort The New Element Into The Heap */
            if (FHeap.@Count > 1) PushUp(FHeap.@Count - 1);
            // The element is returned rather than its position; after PushUp its Index holds the
            // slot where it settled.
            return Result;
        }

        public override System.Int32 IndexOf(object Item) {
            return IndexOf(Item, 0);
        }

        /* Find The First Element That Matches Item And Priority */
        public System.Int32 IndexOf(object Item, System.Int32 Priority) {
            // Key bundles the search values so the recursive FindItem can take them by reference
            // at each level.
            TIntItemKey Key;
            Key.@Priority = Priority;
            Key.@Item = Item;
            // The search starts at the root, position 0, and yields -1 when nothing matches.
            return FindItem(ref Key, this, 0);
        }

        /* Find The First Element Having Priority */
        public System.Int32 IndexOf(System.Int32 Priority) {
            // Priority-only search; the item is ignored, so any element with this priority may be
            // the one found.
            TIntPriorityKey Key;
            Key.@Priority = Priority;
            return FindPriority(ref Key, this, 0);
        }

        /// <summary>
        /// The default heap builds TIntHeapElement instances through that class's shared invoker,
        /// which is the type Add casts ElementClass to.
        /// </summary>
        public TIntHeap() : base((global::SolriRio.Common.THeapElement.TInternalInvoker)(TIntHeapElement.TInternalInvoker.Instance)) {}

        /// <summary>
        /// Removes the element at list position Index and returns its Item. The last element fills
        /// the hole, then climbs or sinks depending on how it compares with its new parent. Example
        /// in increasing order with [1,3,2,5,4] and Index 1: 4 replaces 3, giving [1,4,2,5]; 4 does
        /// not beat its parent 1, so PushDown runs, and its child 5 is not smaller, so it stays.
        /// </summary>
        public override object Delete(int Index)
        {
            // Item is read before the list changes, because the exchange below puts a different
            // element at Index.
            object Result = (FHeap[Index] as THeapElement).@Item;
            // check if its the last element in the heap
            if ((Index != FHeap.@Count - 1)) {
                /* Move The Last Element Into The Freed Place */
                FHeap.Exchange(Index, FHeap.@Count - 1);
                // After the exchange the removed element sits last, so deleting the final slot
                // removes it without shifting any other position.
                FHeap.Delete(FHeap.@Count - 1);
                (FHeap[Index] as THeapElement).@Index = Index;
                // Only a non-root slot has a parent to compare with; the moved element came from a
                // leaf elsewhere in the tree and may belong above or below this slot.
                if (Index > 0) {
                    // again, check which way we need to sort
                    int Parent = (Index - 1) / 2;
                    // Beating the parent under Order means it must climb; otherwise the parent
                    // relation holds and it may lose to one of its children, so it is sunk.
                    if (((Order == THeapOrder.hpDecreasing) &&
                        ((FHeap[Index] as TIntHeapElement).@Priority > (FHeap[Parent] as TIntHeapElement).@Priority)) ||
                    ((Order != THeapOrder.hpDecreasing) &&
                          ((FHeap[Index] as TIntHeapElement).@Priority < (FHeap[Parent] as TIntHeapElement).@Priority)))
                        // if so, keep the order (up the heap!)
                        PushUp(Index);
                    else
                        // we have to keep the order (down the heap)!
                        PushDown(Index);
                }
                else
                    // we have to keep the order (down the heap)!
                    if (FHeap.@Count > 1) /* No Need To Push It If It's The Last Left */
                        PushDown(0);
            } else
                // it was the last element in the heap, just delete it
                FHeap.Delete(Index);
            return Result;
        }

        /// <summary>
        /// Re-sorts an element whose priority was changed directly, using the Index stored in the
        /// element as its position, and returns the position it ends at. The parameter named Index
        /// is an element; its stored Index must match its list position for the right slot to be
        /// moved.
        /// </summary>
        public override System.Int32 ModifyPriority(global::SolriRio.Common.THeapElement Index) {
            System.Int32 Parent = Index.@Index;
            if (Parent > 0) { /* Do Not Pull The Root Up */
                // If the element now beats its parent it can only need to climb; otherwise it may
                // need to sink below its children.
                if (((Order == THeapOrder.hpDecreasing) &&
                    ((FHeap[Parent] as TIntHeapElement).@Priority >
                    (FHeap[(Parent - 1) / 2] as TIntHeapElement).@Priority)) ||
                ((Order != THeapOrder.hpDecreasing) &&
                    ((FHeap[Parent] as TIntHeapElement).@Priority <
                    (FHeap[(Parent - 1) / 2] as TIntHeapElement).@Priority))) {
                    Parent = PushUp(Parent).@Index;
                } else { /* Else Let It Sink As The Priority Might Have Been Changed */
                    Parent = PushDown(Parent).@Index;
                }
            } else { /* Just Push The Root Priority Down */
                // The root has no parent, so sinking is the only possible move.
                Parent = PushDown(Parent).@Index;
            }
            // The returned value is the element's final list position.
            return Parent;

        }

        /// <summary>
        /// Writes NewPriority into the element at the handle's stored position, then re-sorts it
        /// the same way as the one-argument ModifyPriority. Example in increasing order with
        /// [1,4,2,5] and the handle at index 3 set to 0: 0 beats its parent 4 at index 1, then
        /// beats 1 at index 0, so PushUp lifts it to the root and the call returns 0.
        /// </summary>
        public virtual System.Int32 ModifyPriority(global::SolriRio.Common.THeapElement Index, System.Int32 NewPriority) {
            /* Set The New Priority */
            System.Int32 Parent = Index.@Index;
            (FHeap[Parent] as TIntHeapElement).@Priority = NewPriority;
            /* Sort The Element At Parent Into The Heap. Do It */
            if (Parent > 0) { /* Do Not Pull The Root Up */
                // Same decision as the one-argument overload with the two Order cases written in
                // the opposite sequence; the outcome is identical.
                if (((Order != THeapOrder.hpDecreasing) &&
                    ((FHeap[Parent] as TIntHeapElement).@Priority <
                    (FHeap[(Parent - 1) / 2] as TIntHeapElement).@Priority)) || ((Order == THeapOrder.hpDecreasing) &&
                    ((FHeap[Parent] as TIntHeapElement).@Priority >
                    (FHeap[(Parent - 1) / 2] as TIntHeapElement).@Priority))) {
                    Parent = PushUp(Parent).@Index;
                } else { /* Else Let It Sink As The Priority Might Have Been Changed */
                    Parent = PushDown(Parent).@Index;
                }
            } else { /* Just Push The Root Priority Down */
                Parent = PushDown(Parent).@Index;
            }
            return Parent;
        }
        /// <summary>
        /// Forces the class constructor of SolriRio.Common.Units.DataStructures to run before
        /// TIntHeap is first used.
        /// </summary>
        static TIntHeap() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.DataStructures).TypeHandle);
        }

        /// <summary>
        /// Lets a caller choose the element invoker; Add casts it to
        /// TIntHeapElement.TInternalInvoker, so callers that use Add should pass that kind of
        /// invoker.
        /// </summary>
        public TIntHeap(global::SolriRio.Common.THeapElement.TInternalInvoker ElementClass) :base(ElementClass){

        }

        /* Search The Subtree At Index For An Element With Matching Priority And Item */
        private static int FindItem(ref TIntItemKey Key, TIntHeap Self, int Index) {
            // Depth-first search from Index returning the first match in pre-order, left subtree
            // before right, which need not be the lowest matching position.
            int Result = -1;
            // Positions past the end are empty subtrees and return -1.
            if (Index < Self.Heap.@Count) {
                TIntHeapElement Elem = Self.Heap[Index] as TIntHeapElement;
                // Items are compared with object.Equals, so value equality applies where the item
                // type overrides Equals, and two nulls match.
                if ((Elem.@Priority == Key.@Priority) && object.Equals(Elem.@Item, Key.@Item))
                    Result = Index;
                else if (((Self.Order == THeapOrder.hpDecreasing) && (Elem.@Priority >= Key.@Priority)) ||
                    ((Self.Order != THeapOrder.hpDecreasing) && (Elem.@Priority <= Key.@Priority))) {
                    // Descends only while the element is not past Key in heap order: in increasing
                    // order every descendant has at least this priority, so once it exceeds the
                    // key no match can lie below. An equal priority with a different item still
                    // descends, since equal priorities may continue further down.
                    Result = FindItem(ref Key, Self, Index * 2 + 1);
                    // The right subtree is tried only when the left one yielded nothing.
                    if (Result == -1) Result = FindItem(ref Key, Self, Index * 2 + 2);
                }
            }
            return Result;
        }

        /* Search The Subtree At Index For An Element With Matching Priority */
        private static int FindPriority(ref TIntPriorityKey Key, TIntHeap Self, int Index) {
            int Result = -1;
            if (Index < Self.Heap.@Count) {
                TIntHeapElement Elem = Self.Heap[Index] as TIntHeapElement;
                // An equal priority matches at once, so the pruning test below uses strict
                // comparison. Example in increasing order with [1,3,2,5,4] searching for 4: 1 and
                // 3 are below 4, so the search descends; index 3 holds 5 and is cut off; index 4
                // matches, giving 4.
                if (Elem.@Priority == Key.@Priority)
                    Result = Index;
                else if (((Self.Order == THeapOrder.hpDecreasing) && (Elem.@Priority > Key.@Priority)) ||
                    ((Self.Order != THeapOrder.hpDecreasing) && (Elem.@Priority < Key.@Priority))) {
                    Result = FindPriority(ref Key, Self, Index * 2 + 1);
                    if (Result == -1) Result = FindPriority(ref Key, Self, Index * 2 + 2);
                }
            }
            return Result;
        }

        [global::System.CLSCompliantAttribute(false), global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        new public partial class TInternalInvoker : TCustomHeap.TInternalInvoker {
            /// <summary>
            /// Records TIntHeap as the type this invoker builds and the TCustomHeap invoker as its
            /// parent in the invoker chain.
            /// </summary>
            public TInternalInvoker() {
                FInstanceTypeHandle = typeof(global::SolriRio.Common.TIntHeap).TypeHandle;
                FClassParent = global::SolriRio.Common.TCustomHeap.TInternalInvoker.Instance;
            }

            /// <summary>
            /// Creates the shared Instance first, then forces TIntHeap's class constructor, so
            /// touching the invoker also runs TIntHeap's static setup.
            /// </summary>
            static TInternalInvoker() {
                Instance = new global::SolriRio.Common.TIntHeap.TInternalInvoker();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.TIntHeap).TypeHandle);
            }

            /// <summary>
            /// Builds a TIntHeap with the default TIntHeapElement invoker.
            /// </summary>
            public override object Create() {
                return new global::SolriRio.Common.TIntHeap();
            }

            /// <summary>
            /// Builds a TIntHeap with a caller-chosen element invoker.
            /// </summary>
            public virtual object Create(global::SolriRio.Common.THeapElement.TInternalInvoker ElementClass) {
                return new global::SolriRio.Common.TIntHeap(ElementClass);
            }
        }
    }

    [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Common.DataStructures")]
    public partial class TFloatHeap : TCustomHeap {

        /// <summary>
        /// The Single-priority heap below follows the integer heap step for step; only the priority
        /// type and some comparisons differ. This returns the Item at position Index.
        /// </summary>
        protected internal override object GetItem(int Index) {
            return (Heap[Index] as THeapElement).@Item;
        }

        /// <summary>
        /// Same climb as the integer PushUp; a NaN priority makes both comparisons false, so such
        /// an element never moves up and never displaces a parent.
        /// </summary>
        protected internal override THeapElement PushUp(int Index) {
            if (Index > 0) {
                int ParentIdx = (Index - 1) / 2;
                if (Order != THeapOrder.hpDecreasing) {
                    /* Push The New Element Up The Heap */
                    while ((Index > 0) && ((FHeap[ParentIdx] as TFloatHeapElement).@Priority >
                    (FHeap[Index] as TFloatHeapElement).@Priority)) {
                        FHeap.Exchange(ParentIdx, Index);
                        (FHeap[Index] as THeapElement).@Index = Index;
                        (FHeap[ParentIdx] as THeapElement).@Index = ParentIdx;

                        Index = ParentIdx; ParentIdx = (Index - 1) / 2;
                    }
                } else {
                    /* Decreasing Order */
                    while ((Index > 0) && ((FHeap[ParentIdx] as TFloatHeapElement).@Priority <
                    (FHeap[Index] as TFloatHeapElement).@Priority)) {
                        FHeap.Exchange(ParentIdx, Index);
                        (FHeap[Index] as THeapElement).@Index = Index;
                        (FHeap[ParentIdx] as THeapElement).@Index = ParentIdx;

                        Index = ParentIdx; ParentIdx = (Index - 1) / 2;
                    }
                }
            }

            /* The New Element Is On Its Right Place, Return It's New Index*/
            var Elem = (Heap[Index] as THeapElement);
            Elem.@Index = Index;
            return Elem;
        }

        protected internal override THeapElement PushDown(int Parent) {
            /* The Element At Parent Is Not On Its Right Place - Push It Down */
            int ChildIdx = Parent * 2 + 1;
            if (Order != THeapOrder.hpDecreasing) {
                while (ChildIdx < FHeap.@Count) {
                    /* Search For The Lower Priority To Exchange Against */
                    if ((ChildIdx + 1 < FHeap.@Count) && ((FHeap[ChildIdx + 1] as TFloatHeapElement).@Priority <
                    (FHeap[ChildIdx] as TFloatHeapElement).@Priority))
                        ChildIdx += 1;

                    // Written as not-less-than instead of >= so that any comparison involving NaN
                    // also stops the sink, because < is false whenever either side is NaN.
                    if (!((FHeap[ChildIdx] as TFloatHeapElement).@Priority <
                    (FHeap[Parent] as TFloatHeapElement).@Priority))
                        break;

                    FHeap.Exchange(ChildIdx, Parent);
                    (FHeap[ChildIdx] as THeapElement).@Index = ChildIdx;
                    (FHeap[Parent] as THeapElement).@Index = Parent;
                    Parent = ChildIdx;
                    ChildIdx = Parent * 2 + 1;
                }
            } else {
                /* Decreasing Order */
                while (ChildIdx < FHeap.@Count) {
                    /* Search For The Higher Priority To Exchange Against */
                    if ((ChildIdx + 1 < FHeap.@Count) && ((FHeap[ChildIdx + 1] as TFloatHeapElement).@Priority >
                        (FHeap[ChildIdx] as TFloatHeapElement).@Priority))
                        ChildIdx += 1;

                    // The decreasing branch uses the same negated form, so a NaN on either side
                    // ends the walk here too.
                    if (!((FHeap[ChildIdx] as TFloatHeapElement).@Priority >
                        (FHeap[Parent] as TFloatHeapElement).@Priority))
                        break;

                    FHeap.Exchange(ChildIdx, Parent);
                    (FHeap[ChildIdx] as THeapElement).@Index = ChildIdx;
                    (FHeap[Parent] as THeapElement).@Index = Parent;
                    Parent = ChildIdx;
                    ChildIdx = Parent * 2 + 1;
                }
            }
            /* The New Element Is On Its Right Place, Return It's New Index*/
            var Elem = (Heap[Parent] as THeapElement);
            Elem.@Index = Parent;
            return Elem;
        }

        /// <summary>
        /// Single version of Add: the element comes from a TFloatHeapElement invoker, its position
        /// is set before the push, and it climbs through PushUp.
        /// </summary>
        public virtual TFloatHeapElement Add(object Item, System.Single Priority) {
            TFloatHeapElement Result = (ElementClass as TFloatHeapElement.TInternalInvoker).Create(Item) as TFloatHeapElement;
            Result.@Priority = Priority;
            Heap.Add(Result); /* May Grow The Heap */
            Result.@Index = Heap.@Count - 1;
            /* Sort The New Element Into The Heap */
            if (FHeap.@Count > 1) PushUp(FHeap.@Count - 1);
            return Result;
        }

        public override System.Int32 IndexOf(object Item) {
            return IndexOf(Item, 0F);
        }

        /* Find The First Element That Matches Item And Priority */
        public System.Int32 IndexOf(object Item, System.Single Priority) {
            TFloatItemKey Key;
            Key.@Priority = Priority;
            Key.@Item = Item;
            // Priorities are matched with == on Single, so the key must equal the stored value
            // exactly, and a NaN key never matches.
            return FindItem(ref Key, this, 0);
        }

        /* Find The First Element Having Priority */
        public System.Int32 IndexOf(System.Single Priority) {
            TFloatPriorityKey Key;
            Key.@Priority = Priority;
            // Priority-only search from the root, returning -1 when no element has this priority.
            return FindPriority(ref Key, this, 0);
        }

        public TFloatHeap() : base((global::SolriRio.Common.THeapElement.TInternalInvoker)(TFloatHeapElement.TInternalInvoker.Instance)) {}

        /// <summary>
        /// Same removal as the integer Delete: the last element fills the hole, then climbs or
        /// sinks against its new parent.
        /// </summary>
        public override object Delete(int Index)
        {
            object Result = (FHeap[Index] as THeapElement).@Item;
            // check if its the last element in the heap
            if ((Index != FHeap.@Count - 1)) {
                /* Move The Last Element Into The Freed Place */
                FHeap.Exchange(Index, FHeap.@Count - 1);
                FHeap.Delete(FHeap.@Count - 1);
                (FHeap[Index] as THeapElement).@Index = Index;
                if (Index > 0) {
                    // again, check which way we need to sort
                    int Parent = (Index - 1) / 2;
                    if (((Order == THeapOrder.hpDecreasing) &&
                        ((FHeap[Index] as TFloatHeapElement).@Priority > (FHeap[Parent] as TFloatHeapElement).@Priority)) ||
                    ((Order != THeapOrder.hpDecreasing) &&
                          ((FHeap[Index] as TFloatHeapElement).@Priority < (FHeap[Parent] as TFloatHeapElement).@Priority)))
                        // if so, keep the order (up the heap!)
                        PushUp(Index);
                    else
                        // we have to keep the order (down the heap)!
                        PushDown(Index);
                }
                else
                    // we have to keep the order (down the heap)!
                    if (FHeap.@Count > 1) /* No Need To Push It If It's The Last Left */
                        PushDown(0);
            } else
                // it was the last element in the heap, just delete it
                FHeap.Delete(Index);
            return Result;
        }

        /// <summary>
        /// Re-sorts after a direct priority change as the integer version does, using the handle's
        /// stored Index as the slot.
        /// </summary>
        public override System.Int32 ModifyPriority(global::SolriRio.Common.THeapElement Index) {
            System.Int32 Parent = Index.@Index;
            if (Parent > 0) { /* Do Not Pull The Root Up */
                if (((Order == THeapOrder.hpDecreasing) &&
                    ((FHeap[Parent] as TFloatHeapElement).@Priority >
                    (FHeap[(Parent - 1) / 2] as TFloatHeapElement).@Priority)) ||
                ((Order != THeapOrder.hpDecreasing) &&
                    ((FHeap[Parent] as TFloatHeapElement).@Priority <
                    (FHeap[(Parent - 1) / 2] as TFloatHeapElement).@Priority))) {
                    Parent = PushUp(Parent).@Index;
                } else { /* Else Let It Sink As The Priority Might Have Been Changed */
                    Parent = PushDown(Parent).@Index;
                }
            } else { /* Just Push The Root Priority Down */
                Parent = PushDown(Parent).@Index;
            }
            return Parent;

        }

        /// <summary>
        /// Sets the Single priority at the handle's position, then climbs or sinks it and returns
        /// its final position.
        /// </summary>
        public virtual System.Int32 ModifyPriority(global::SolriRio.Common.THeapElement Index, System.Single NewPriority) {
            /* Set The New Priority */
            System.Int32 Parent = Index.@Index;
            (FHeap[Parent] as TFloatHeapElement).@Priority = NewPriority;
            /* Sort The Element At Parent Into The Heap. Do It */
            if (Parent > 0) { /* Do Not Pull The Root Up */
                if (((Order != THeapOrder.hpDecreasing) &&
                    ((FHeap[Parent] as TFloatHeapElement).@Priority <
                    (FHeap[(Parent - 1) / 2] as TFloatHeapElement).@Priority)) || ((Order == THeapOrder.hpDecreasing) &&
                    ((FHeap[Parent] as TFloatHeapElement).@Priority >
                    (FHeap[(Parent - 1) / 2] as TFloatHeapElement).@Priority))) {
                    Parent = PushUp(Parent).@Index;
                } else { /* Else Let It Sink As The Priority Might Have Been Changed */
                    Parent = PushDown(Parent).@Index;
                }
            } else { /* Just Push The Root Priority Down */
                Parent = PushDown(Parent).@Index;
            }
            return Parent;
        }
        /// <summary>
        /// Forces the class constructor of SolriRio.Common.Units.DataStructures to run before
        /// TFloatHeap is first used.
        /// </summary>
        static TFloatHeap() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.DataStructures).TypeHandle);
        }

        public TFloatHeap(global::SolriRio.Common.THeapElement.TInternalInvoker ElementClass) :base(ElementClass){

        }

        /* Search The Subtree At Index For An Element With Matching Priority And Item */
        private static int FindItem(ref TFloatItemKey Key, TFloatHeap Self, int Index) {
            int Result = -1;
            if (Index < Self.Heap.@Count) {
                TFloatHeapElement Elem = Self.Heap[Index] as TFloatHeapElement;
                // A stored NaN priority fails the equality test and both pruning tests, so that
                // element and its whole subtree yield -1.
                if ((Elem.@Priority == Key.@Priority) && object.Equals(Elem.@Item, Key.@Item))
                    Result = Index;
                else if (((Self.Order == THeapOrder.hpDecreasing) && (Elem.@Priority >= Key.@Priority)) ||
                    ((Self.Order != THeapOrder.hpDecreasing) && (Elem.@Priority <= Key.@Priority))) {
                    Result = FindItem(ref Key, Self, Index * 2 + 1);
                    if (Result == -1) Result = FindItem(ref Key, Self, Index * 2 + 2);
                }
            }
            return Result;
        }

        /* Search The Subtree At Index For An Element With Matching Priority */
        private static int FindPriority(ref TFloatPriorityKey Key, TFloatHeap Self, int Index) {
            int Result = -1;
            if (Index < Self.Heap.@Count) {
                TFloatHeapElement Elem = Self.Heap[Index] as TFloatHeapElement;
                // Same pre-order search with strict pruning as the integer FindPriority, applied
                // to Single priorities.
                if (Elem.@Priority == Key.@Priority)
                    Result = Index;
                else if (((Self.Order == THeapOrder.hpDecreasing) && (Elem.@Priority > Key.@Priority)) ||
                    ((Self.Order != THeapOrder.hpDecreasing) && (Elem.@Priority < Key.@Priority))) {
                    Result = FindPriority(ref Key, Self, Index * 2 + 1);
                    if (Result == -1) Result = FindPriority(ref Key, Self, Index * 2 + 2);
                }
            }
            return Result;
        }

        [global::System.CLSCompliantAttribute(false), global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        new public partial class TInternalInvoker : TCustomHeap.TInternalInvoker {
            /// <summary>
            /// Records TFloatHeap as the built type and the TCustomHeap invoker as its parent.
            /// </summary>
            public TInternalInvoker() {
                FInstanceTypeHandle = typeof(global::SolriRio.Common.TFloatHeap).TypeHandle;
                FClassParent = global::SolriRio.Common.TCustomHeap.TInternalInvoker.Instance;
            }

            /// <summary>
            /// Creates Instance first and then runs TFloatHeap's class constructor.
            /// </summary>
            static TInternalInvoker() {
                Instance = new global::SolriRio.Common.TFloatHeap.TInternalInvoker();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.TFloatHeap).TypeHandle);
            }

            public override object Create() {
                return new global::SolriRio.Common.TFloatHeap();
            }

            public virtual object Create(global::SolriRio.Common.THeapElement.TInternalInvoker ElementClass) {
                return new global::SolriRio.Common.TFloatHeap(ElementClass);
            }
        }
    }
    [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Common.DataStructures")]
    public partial class TPriorityQueue : THeap {

        /// <summary>
        /// Adds Value through THeap's Add and returns the element created for it.
        /// </summary>
        public THeapElement Push(object Value) {
            return Add(Value);
        }

        /// <summary>
        /// Throws on an empty queue instead of reading position 0; otherwise returns this[0], the
        /// root slot, without removing it.
        /// </summary>
        public object Peek() {
            if (Count == 0) throw new global::System.Exception(@"Queue is empty");
            return this[0];
        }

        /// <summary>
        /// Removes the root slot through Delete(0) and returns what Delete returns.
        /// </summary>
        public object Pop() {
            return Delete(0);
        }

        static TPriorityQueue() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.DataStructures).TypeHandle);
        }

        /// <summary>
        /// Hands the comparison function to the THeap constructor.
        /// </summary>
        public TPriorityQueue(TCompareFunc CompareFunc) :base(CompareFunc){

        }

        /// <summary>
        /// Relies on THeap's parameterless constructor; the body adds nothing.
        /// </summary>
        public TPriorityQueue() {
            return;
        }

        public TPriorityQueue(global::SolriRio.Common.THeapElement.TInternalInvoker ElementClass) :base(ElementClass){

        }

        [global::System.CLSCompliantAttribute(false), global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        new public partial class TInternalInvoker : THeap.TInternalInvoker {
            /// <summary>
            /// Records TPriorityQueue as the built type and THeap's invoker as its parent.
            /// </summary>
            public TInternalInvoker() {
                FInstanceTypeHandle = typeof(global::SolriRio.Common.TPriorityQueue).TypeHandle;
                FClassParent = global::SolriRio.Common.THeap.TInternalInvoker.Instance;
            }

            /// <summary>
            /// Creates Instance first and then runs TPriorityQueue's class constructor.
            /// </summary>
            static TInternalInvoker() {
                Instance = new global::SolriRio.Common.TPriorityQueue.TInternalInvoker();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.TPriorityQueue).TypeHandle);
            }

            public virtual object Create(TCompareFunc CompareFunc) {
                return new global::SolriRio.Common.TPriorityQueue(CompareFunc);
            }

            public override object Create() {
                return new global::SolriRio.Common.TPriorityQueue();
            }

            public virtual object Create(global::SolriRio.Common.THeapElement.TInternalInvoker ElementClass) {
                return new global::SolriRio.Common.TPriorityQueue(ElementClass);
            }
        }
    }
    [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Common.DataStructures")]
    public partial class TIntPriorityQueue : TIntHeap {

        /// <summary>
        /// Adds Value with Priority through TIntHeap.Add, which sifts it up; the returned element
        /// is the handle to use with ModifyPriority.
        /// </summary>
        public THeapElement Push(object Value, System.Int32 Priority) {
            return Add(Value, Priority);
        }

        /// <summary>
        /// Under TIntHeap ordering, position 0 holds the smallest priority, or the largest when
        /// Order is hpDecreasing; an empty queue throws instead.
        /// </summary>
        public object Peek() {
            if (Count == 0) throw new global::System.Exception(@"Queue is empty");
            return this[0];
        }

        /// <summary>
        /// Removes position 0 through TIntHeap.Delete, which moves the last element to the root and
        /// sinks it with PushDown, and returns the removed item.
        /// </summary>
        public object Pop() {
            return Delete(0);
        }

        static TIntPriorityQueue() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.DataStructures).TypeHandle);
        }

        /// <summary>
        /// Relies on TIntHeap's parameterless constructor, so elements are created as
        /// TIntHeapElement instances.
        /// </summary>
        public TIntPriorityQueue() {
            return;
        }

        public TIntPriorityQueue(global::SolriRio.Common.THeapElement.TInternalInvoker ElementClass) :base(ElementClass){

        }

        [global::System.CLSCompliantAttribute(false), global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        new public partial class TInternalInvoker : TIntHeap.TInternalInvoker {
            /// <summary>
            /// Records TIntPriorityQueue as the built type and the TIntHeap invoker as its parent.
            /// </summary>
            public TInternalInvoker() {
                FInstanceTypeHandle = typeof(global::SolriRio.Common.TIntPriorityQueue).TypeHandle;
                FClassParent = global::SolriRio.Common.TIntHeap.TInternalInvoker.Instance;
            }

            /// <summary>
            /// Creates Instance first and then runs TIntPriorityQueue's class constructor.
            /// </summary>
            static TInternalInvoker() {
                Instance = new global::SolriRio.Common.TIntPriorityQueue.TInternalInvoker();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.TIntPriorityQueue).TypeHandle);
            }

            public override object Create() {
                return new global::SolriRio.Common.TIntPriorityQueue();
            }

            public virtual object Create(global::SolriRio.Common.THeapElement.TInternalInvoker ElementClass) {
                return new global::SolriRio.Common.TIntPriorityQueue(ElementClass);
            }
        }
    }
    [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Common.DataStructures")]
    public partial class TFloatPriorityQueue : TFloatHeap {

        /// <summary>
        /// Same as the integer queue with Single priorities; Add places the new element by its
        /// priority.
        /// </summary>
        public THeapElement Push(object Value, System.Single Priority) {
            return Add(Value, Priority);
        }

        /// <summary>
        /// Returns position 0, the smallest priority or the largest under hpDecreasing, and throws
        /// on an empty queue.
        /// </summary>
        public object Peek() {
            if (Count == 0) throw new global::System.Exception(@"Queue is empty");
            return this[0];
        }

        /// <summary>
        /// Removes the root through TFloatHeap.Delete, which re-sinks the element moved into its
        /// place.
        /// </summary>
        public object Pop() {
            return Delete(0);
        }

        static TFloatPriorityQueue() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.DataStructures).TypeHandle);
        }

        /// <summary>
        /// Relies on TFloatHeap's parameterless constructor, so elements are TFloatHeapElement
        /// instances.
        /// </summary>
        public TFloatPriorityQueue() {
            return;
        }

        public TFloatPriorityQueue(global::SolriRio.Common.THeapElement.TInternalInvoker ElementClass) :base(ElementClass){

        }

        [global::System.CLSCompliantAttribute(false), global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        new public partial class TInternalInvoker : TFloatHeap.TInternalInvoker {
            /// <summary>
            /// Records TFloatPriorityQueue as the built type and the TFloatHeap invoker as its
            /// parent.
            /// </summary>
            public TInternalInvoker() {
                FInstanceTypeHandle = typeof(global::SolriRio.Common.TFloatPriorityQueue).TypeHandle;
                FClassParent = global::SolriRio.Common.TFloatHeap.TInternalInvoker.Instance;
            }

            static TInternalInvoker() {
                Instance = new global::SolriRio.Common.TFloatPriorityQueue.TInternalInvoker();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.TFloatPriorityQueue).TypeHandle);
            }

            public override object Create() {
                return new global::SolriRio.Common.TFloatPriorityQueue();
            }

            public virtual object Create(global::SolriRio.Common.THeapElement.TInternalInvoker ElementClass) {
                return new global::SolriRio.Common.TFloatPriorityQueue(ElementClass);
            }
        }
    }
    [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Common.DataStructures")]
    public partial class TIPriorityQueue : TIHeap {

        /// <summary>
        /// Interface-typed queue: Value is marked as an interface reference and is added through
        /// TIHeap's Add, which returns the element.
        /// </summary>
        public TIHeapElement Push([global::System.Runtime.InteropServices.InAttribute][global::Borland.Delphi.IInterfaceAttribute] object Value) {
            return Add(Value);
        }

        /// <summary>
        /// Throws on an empty queue; otherwise returns this[0], marked as an interface reference.
        /// </summary>
        [return: global::Borland.Delphi.IInterfaceAttribute]
        public object Peek() {
            if (Count == 0) throw new global::System.Exception(@"Queue is empty");
            return this[0];
        }

        /// <summary>
        /// Removes position 0 through TIHeap's Delete and returns its result as an interface
        /// reference.
        /// </summary>
        [return: global::Borland.Delphi.IInterfaceAttribute]
        public object Pop() {
            return Delete(0);
        }

        static TIPriorityQueue() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.DataStructures).TypeHandle);
        }

        /// <summary>
        /// Hands the element invoker to the TIHeap constructor.
        /// </summary>
        public TIPriorityQueue(TIHeapElement.TInternalInvoker ElementClass) :base(ElementClass){

        }

        /// <summary>
        /// Hands the comparison function to the TIHeap constructor.
        /// </summary>
        public TIPriorityQueue(TICompareFunc CompareFunc) :base(CompareFunc){

        }

        public TIPriorityQueue() {
            return;
        }

        [global::System.CLSCompliantAttribute(false), global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        new public partial class TInternalInvoker : TIHeap.TInternalInvoker {
            /// <summary>
            /// Records TIPriorityQueue as the built type and the TIHeap invoker as its parent.
            /// </summary>
            public TInternalInvoker() {
                FInstanceTypeHandle = typeof(global::SolriRio.Common.TIPriorityQueue).TypeHandle;
                FClassParent = global::SolriRio.Common.TIHeap.TInternalInvoker.Instance;
            }

            /// <summary>
            /// Creates Instance first and then runs TIPriorityQueue's class constructor.
            /// </summary>
            static TInternalInvoker() {
                Instance = new global::SolriRio.Common.TIPriorityQueue.TInternalInvoker();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.TIPriorityQueue).TypeHandle);
            }

            public virtual object Create(TIHeapElement.TInternalInvoker ElementClass) {
                return new global::SolriRio.Common.TIPriorityQueue(ElementClass);
            }

            /// <summary>
            /// Overrides the invoker's comparison-based factory so it builds a TIPriorityQueue
            /// rather than a plain TIHeap.
            /// </summary>
            public override object Create(TICompareFunc CompareFunc) {
                return new global::SolriRio.Common.TIPriorityQueue(CompareFunc);
            }

            public virtual object Create() {
                return new global::SolriRio.Common.TIPriorityQueue();
            }
        }
    }
}
