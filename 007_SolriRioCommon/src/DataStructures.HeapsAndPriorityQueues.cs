/*
 * Binary heaps keyed by int or float priorities, and thin priority-queue wrappers over them,
 * stored as an array in which slot i has children 2i+1 and 2i+2 and parent (i-1)/2. Add appends an
 * element and sifts it up. Delete swaps the target with the last slot, drops the tail and sifts
 * the moved element up or down. ModifyPriority runs the same sift after a priority change. Each
 * Exchange is followed by rewriting the stored Index of the swapped elements, which keeps an
 * element's Index equal to its slot for later ModifyPriority calls; Order decides whether the
 * smallest (hpIncreasing) or largest (hpDecreasing) priority sits at slot 0, which Peek and Pop
 * read or remove.
 */
using System;
using System.Collections.Generic;

namespace SolriRio.Common
{
    /// <summary>
    /// Implementation of a heap containg integer values to be used
    /// as priority for heap elements. More efficient that a generic
    /// heap using priority of Object type. Decreasing order means that
    /// element with highest priority is first and extracted first from the heap.
    /// </summary>
    public class TIntHeap : TCustomHeap
    {
        /// <summary>
        /// Class object for TIntHeap: a shared factory that builds TIntHeap instances and links to
        /// the TCustomHeap class object through FClassParent.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class TIntHeapClass : TCustomHeap.TCustomHeapClass
        {
            /// <summary>
            /// Hides the base Instance so TIntHeapClass.Instance is typed as this class; it is
            /// assigned once, in the static constructor below.
            /// </summary>
            public static new TIntHeapClass Instance;

            public TIntHeapClass()
            {
                // Records the runtime type of the objects this class object creates and chains it
                // to its parent's class object.
                FInstanceTypeHandle = typeof(TIntHeap).TypeHandle;
                FClassParent = TCustomHeap.TCustomHeapClass.Instance;
            }

            /// <summary>
            /// Builds the shared Instance first, then forces TIntHeap's static constructor to run,
            /// so that type's own static setup is done before the factory is used.
            /// </summary>
            static TIntHeapClass()
            {
                Instance = new TIntHeapClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIntHeap).TypeHandle);
            }

            /// <summary>
            /// Builds a heap with the default int element class, equivalent to calling the
            /// parameterless TIntHeap constructor.
            /// </summary>
            public override object Create()
            {
                object b = new TIntHeap();
                return b;
            }

            /// <summary>
            /// The element class passed here must create TIntHeapElement objects, because every
            /// sift and search reads Priority through a cast to that type.
            /// </summary>
            public override object Create(THeapElement.THeapElementClass ElementClass)
            {
                object b = new TIntHeap(ElementClass);
                return b;
            }
        }

        /// <summary>
        /// Returns the stored payload at a slot, not the heap element that wraps it.
        /// </summary>
        protected internal override object GetItem(int Index)
        {
            object b = (Heap[Index] as THeapElement).Item;
            return b;
        }

        /// <summary>
        /// Moves the element at Index toward the root while it ranks ahead of its parent, and
        /// returns the element left at the final slot. For example, in an increasing heap with
        /// priorities [1,5,2,6,7,3,0], the element at slot 6 (0) swaps with slot 2 (2), then with
        /// slot 0 (1), and ends at the root.
        /// </summary>
        protected internal override THeapElement PushUp(int Index)
        {
            int b;
            if (Index > 0)
            {
                // Parent slot in the array layout: slot 6 has parent 2, and slots 1 and 2 share
                // parent 0.
                b = (Index - 1) / 2;
                // In increasing order the smaller priority must sit above, so the element climbs
                // while its parent is strictly larger.
                if (Order == THeapOrder.hpIncreasing)
                {
                    while (Index > 0)
                    {
                        // The comparison is strict, so a parent with an equal priority stops the
                        // climb and ties keep their existing vertical order.
                        if ((FHeap[b] as TIntHeapElement).Priority > (FHeap[Index] as TIntHeapElement).Priority)
                        {
                            // After the swap both elements get their new slot written back, so any
                            // held element still reports its true position.
                            FHeap.Exchange(b, Index);
                            (FHeap[Index] as THeapElement).Index = Index;
                            (FHeap[b] as THeapElement).Index = b;
                            Index = b;
                            // When Index has reached 0 this evaluates (0-1)/2, which is 0 under C#
                            // integer division truncating toward zero; the loop then ends on its
                            // Index > 0 test.
                            b = (Index - 1) / 2;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Decreasing order mirrors the branch above: the element climbs while its
                    // parent's priority is strictly smaller.
                    while (Index > 0 && (FHeap[b] as TIntHeapElement).Priority < (FHeap[Index] as TIntHeapElement).Priority)
                    {
                        FHeap.Exchange(b, Index);
                        (FHeap[Index] as THeapElement).Index = Index;
                        (FHeap[b] as THeapElement).Index = b;
                        Index = b;
                        b = (Index - 1) / 2;
                    }
                }
            }
            else
            {
                b = Index;
            }
            // Returns the element now at the final slot and re-stores its Index. When Index starts
            // at 0, nothing moves and the root element is returned.
            THeapElement g = Heap[Index] as THeapElement;
            g.Index = Index;
            return g;
        }

        /// <summary>
        /// Moves the element at Parent toward the leaves while a child ranks ahead of it, and
        /// returns the element left at the final slot.
        /// </summary>
        protected internal override THeapElement PushDown(int Parent)
        {
            // Left child slot; the right child is b + 1, and the loop ends once the left child
            // lies past the last slot.
            int b = Parent * 2 + 1;
            if (Order == THeapOrder.hpIncreasing)
            {
                while (b < FHeap.Count)
                {
                    // Picks the smaller of the two children. Because the comparison is strict, the
                    // left child wins a tie, and a missing right child is never read.
                    if (b + 1 < FHeap.Count && (FHeap[b + 1] as TIntHeapElement).Priority < (FHeap[b] as TIntHeapElement).Priority)
                    {
                        b += 1;
                    }
                    // A swap happens only when the chosen child ranks strictly ahead; an equal
                    // priority stops the descent.
                    if ((FHeap[b] as TIntHeapElement).Priority < (FHeap[Parent] as TIntHeapElement).Priority)
                    {
                        FHeap.Exchange(b, Parent);
                        (FHeap[b] as THeapElement).Index = b;
                        (FHeap[Parent] as THeapElement).Index = Parent;
                        // Follows the moved element into the child slot and recomputes its left
                        // child, so each step goes down one level.
                        Parent = b;
                        b = Parent * 2 + 1;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            else
            {
                // Decreasing order mirrors the branch above: the larger child is chosen and swaps
                // in while it is strictly larger than its parent.
                while (b < FHeap.Count)
                {
                    if (b + 1 < FHeap.Count && (FHeap[b + 1] as TIntHeapElement).Priority > (FHeap[b] as TIntHeapElement).Priority)
                    {
                        b += 1;
                    }
                    if ((FHeap[b] as TIntHeapElement).Priority > (FHeap[Parent] as TIntHeapElement).Priority)
                    {
                        FHeap.Exchange(b, Parent);
                        (FHeap[b] as THeapElement).Index = b;
                        (FHeap[Parent] as THeapElement).Index = Parent;
                        Parent = b;
                        b = Parent * 2 + 1;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // Parent now holds the final slot of the sifted element, which is returned with its
            // Index refreshed.
            THeapElement g = Heap[Parent] as THeapElement;
            g.Index = Parent;
            return g;
        }

        /// <summary>
        /// Add Item with a fixed Priority to the heap.
        /// Item must not be nil.
        /// Set new element's Index, since it is placed at the end of the Heap,
        /// push the last element up to keep the heap in consisten state.
        /// </summary>        
        public virtual TIntHeapElement Add(object Item, int Priority)
        {
            // The heap's element class must be a TIntHeapElementClass, since with the as-cast any
            // other class gives null and the Create call fails.
            TIntHeapElement b = (ElementClass as TIntHeapElement.TIntHeapElementClass).Create(Item) as TIntHeapElement;
            b.Priority = Priority;
            // The new element is appended at the end of the array and told its slot before
            // sifting, because PushUp reads positions from the array.
            Heap.Add(b);
            b.Index = Heap.Count - 1;
            // A lone element is already a valid heap, so the sift is skipped for the first
            // insertion.
            if (FHeap.Count > 1)
            {
                PushUp(FHeap.Count - 1);
            }
            // The returned element keeps its Index in step with later swaps, so it can be passed
            // to ModifyPriority to reprioritise this entry.
            return b;
        }

        /// <summary>
        /// Delegates with a priority of zero, so only an element whose priority equals 0 and whose
        /// item equals Item can match.
        /// </summary>
        public override int IndexOf(object Item)
        {
            int b = IndexOf(Item, 0);
            return b;
        }

        /// <summary>
        /// Searches from the root for an element with this exact priority and item, returning its
        /// slot or -1.
        /// </summary>
        public int IndexOf(object Item, int Priority)
        {
            int g = FindItem(Item, Priority, this, 0);
            return g;
        }

        /// <summary>
        /// Returns the slot of the first element with this priority met in a depth-first,
        /// left-before-right walk from the root, or -1; that slot is not necessarily the
        /// lowest-numbered match.
        /// </summary>
        public int IndexOf(int Priority)
        {
            int g = FindPriority(Priority, this, 0);
            return g;
        }

        /// <summary>
        /// Uses the shared int element class, so elements created by Add are TIntHeapElement
        /// objects.
        /// </summary>
        public TIntHeap() : base((THeapElement.THeapElementClass)TIntHeapElement.TIntHeapElementClass.Instance)
        {
        }

        /// <summary>
        /// Delete element with specified Index which is in range [0,Count-1].
        /// If this element is not at the end of the heap, put it there, and
        /// then remove it: this will keep the heap in consistent state.
        /// If Index is 0, also call PushDown to ensure the first element has
        /// the highest priority
        /// </summary>       
        public override object Delete(int Index)
        {
            // Captures the payload before any swap, because the slot will hold a different element
            // afterwards.
            object b = (FHeap[Index] as THeapElement).Item;
            // Removing the last slot cannot break the heap order of the rest, so no sift is
            // needed.
            if (Index == FHeap.Count - 1)
            {
                FHeap.Delete(Index);
            }
            else
            {
                // Moves the last element into the vacated slot and removes the tail; only that
                // moved element may now be out of place.
                FHeap.Exchange(Index, FHeap.Count - 1);
                FHeap.Delete(FHeap.Count - 1);
                (FHeap[Index] as THeapElement).Index = Index;
                // The moved element may rank ahead of its new parent (sift up) or behind its
                // children (sift down), but never both. Example, increasing [1,5,2,6,7,3,4]:
                // deleting slot 2 moves 4 in; it does not beat parent 1, so PushDown swaps it with
                // child 3 at slot 5.
                if (Index > 0)
                {
                    int g = (Index - 1) / 2;
                    if ((FHeap[Index] as TIntHeapElement).Priority < (FHeap[g] as TIntHeapElement).Priority && Order == THeapOrder.hpIncreasing || (FHeap[Index] as TIntHeapElement).Priority > (FHeap[g] as TIntHeapElement).Priority && Order == THeapOrder.hpDecreasing)
                    {
                        PushUp(Index);
                    }
                    else
                    {
                        PushDown(Index);
                    }
                }
                else
                {
                    // At slot 0 there is no parent to compare with, so only a downward sift can
                    // apply, and it is pointless once a single element remains.
                    if (FHeap.Count > 1)
                    {
                        PushDown(0);
                    }
                }
            }
            // Returns the payload object, not the element wrapper, which is no longer in the heap.
            return b;
        }

        ///<summary>
        /// Update order of element with given index.
        ///</summary>        
        public override int ModifyPriority(THeapElement Index)
        {
            // The argument is a heap element whose priority the caller has already changed; its
            // stored Index gives the slot to re-sift, and the new slot is returned.
            int b = Index.Index;
            // Sifts up only when a parent exists and the element now ranks strictly ahead of it;
            // every other case goes to PushDown, which does nothing if the children do not rank
            // ahead.
            if (b > 0 && ((FHeap[b] as TIntHeapElement).Priority < (FHeap[(b - 1) / 2] as TIntHeapElement).Priority && Order == THeapOrder.hpIncreasing || (FHeap[b] as TIntHeapElement).Priority > (FHeap[(b - 1) / 2] as TIntHeapElement).Priority && Order == THeapOrder.hpDecreasing))
            {
                b = PushUp(b).Index;
            }
            else
            {
                b = PushDown(b).Index;
            }
            return b;
        }

        /// <summary>
        /// Modify Priority of item with specified Index. Check if the item has to be pushed
        /// up or down in the heap. If index is 0, always call PushDown, since the item could
        /// change between [0,(Count-1)/2].
        /// </summary>        
        public virtual int ModifyPriority(THeapElement Index, int NewPriority)
        {
            // Writes the new priority into the element at the stored slot, then applies the same
            // up-or-down choice as the one-argument overload.
            int b = Index.Index;
            (FHeap[b] as TIntHeapElement).Priority = NewPriority;
            if (b > 0 && ((FHeap[b] as TIntHeapElement).Priority < (FHeap[(b - 1) / 2] as TIntHeapElement).Priority && Order == THeapOrder.hpIncreasing || (FHeap[b] as TIntHeapElement).Priority > (FHeap[(b - 1) / 2] as TIntHeapElement).Priority && Order == THeapOrder.hpDecreasing))
            {
                b = PushUp(b).Index;
            }
            else
            {
                b = PushDown(b).Index;
            }
            return b;
        }

        /// <summary>
        /// Forces the static constructor of Units.DataStructures to run before this type is first
        /// used.
        /// </summary>
        static TIntHeap()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataStructures).TypeHandle);
        }

        /// <summary>
        /// The given element class must create TIntHeapElement objects, since Add and the sifts
        /// cast to that type.
        /// </summary>
        public TIntHeap(THeapElement.THeapElementClass ElementClass) : base(ElementClass)
        {
        }

        /// <summary>
        /// Recursive search from slot Index. It returns the slot of the first element whose
        /// priority equals Priority and whose Item is equal by object.Equals, or -1. It descends
        /// into the children only while the current priority ranks ahead of or level with Priority
        /// in the heap order, because in a valid heap no descendant ranks ahead of its ancestor. The
        /// cost is below a full scan when the target priority sits near the top.
        /// </summary>
        private static int FindItem(object Item, int Priority, TIntHeap Self, int Index)
        {
            // -1 means not found; slots at or beyond Count end the recursion at leaves and missing
            // children.
            int g = -1;
            if (Index < Self.Heap.Count)
            {
                // A match needs both an equal priority and object.Equals on the item, so an item
                // stored under another priority is not found here.
                if ((Self.Heap[Index] as TIntHeapElement).Priority == Priority && object.Equals((Self.Heap[Index] as TIntHeapElement).Item, Item))
                {
                    g = Index;
                }
                else if ((Self.Heap[Index] as TIntHeapElement).Priority >= Priority && Self.Order == THeapOrder.hpDecreasing || (Self.Heap[Index] as TIntHeapElement).Priority <= Priority && Self.Order == THeapOrder.hpIncreasing)
                {
                    // Searches the left subtree completely before the right one, so the first
                    // match in that walk order wins.
                    g = FindItem(Item, Priority, Self, Index * 2 + 1);
                    if (g == -1)
                    {
                        g = FindItem(Item, Priority, Self, Index * 2 + 2);
                    }
                }
            }
            return g;
        }

        /// <summary>
        /// Same pruned recursion as FindItem, but any element with an equal priority is a match.
        /// </summary>
        private static int FindPriority(int Priority, TIntHeap Self, int Index)
        {
            int g = -1;
            if (Index < Self.Heap.Count)
            {
                if ((Self.Heap[Index] as TIntHeapElement).Priority == Priority)
                {
                    g = Index;
                }
                else if ((Self.Heap[Index] as TIntHeapElement).Priority > Priority && Self.Order == THeapOrder.hpDecreasing || (Self.Heap[Index] as TIntHeapElement).Priority < Priority && Self.Order == THeapOrder.hpIncreasing)
                {
                    g = FindPriority(Priority, Self, Index * 2 + 1);
                    if (g == -1)
                    {
                        g = FindPriority(Priority, Self, Index * 2 + 2);
                    }
                }
            }
            return g;
        }
    }

    /// <summary>
    /// Implementation of a heap containg single precision floting point values to be used
    /// as priority for heap elements. More efficient that a generic
    /// heap using priority of Object type.
    /// </summary>  
    public class TFloatHeap : TCustomHeap
    {
        /// <summary>
        /// Class object for TFloatHeap: a shared factory for float-priority heaps, linked to the
        /// TCustomHeap class object through FClassParent.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class TFloatHeapClass : TCustomHeap.TCustomHeapClass
        {
            /// <summary>
            /// Shared class object for TFloatHeap, typed as this class and set only by the static
            /// constructor.
            /// </summary>
            public static new TFloatHeapClass Instance;

            public TFloatHeapClass()
            {
                FInstanceTypeHandle = typeof(TFloatHeap).TypeHandle;
                FClassParent = TCustomHeap.TCustomHeapClass.Instance;
            }

            /// <summary>
            /// Creates Instance, then forces TFloatHeap's static constructor to run.
            /// </summary>
            static TFloatHeapClass()
            {
                Instance = new TFloatHeapClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFloatHeap).TypeHandle);
            }

            public override object Create()
            {
                object b = new TFloatHeap();
                return b;
            }

            /// <summary>
            /// The element class must create TFloatHeapElement objects, because sifting and
            /// searching cast elements to that type to read Priority.
            /// </summary>
            public override object Create(THeapElement.THeapElementClass ElementClass)
            {
                object b = new TFloatHeap(ElementClass);
                return b;
            }
        }

        /// <summary>
        /// Returns the payload stored at a slot.
        /// </summary>
        protected internal override object GetItem(int Index)
        {
            object b = (Heap[Index] as THeapElement).Item;
            return b;
        }

        /// <summary>
        /// Same sift-up as TIntHeap.PushUp with float priorities. Every comparison with a NaN
        /// priority is false, so an element holding NaN neither climbs nor lets others pass it.
        /// </summary>
        protected internal override THeapElement PushUp(int Index)
        {
            int b;
            if (Index > 0)
            {
                b = (Index - 1) / 2;
                if (Order == THeapOrder.hpIncreasing)
                {
                    while (Index > 0)
                    {
                        // Strict comparison: equal float priorities stop the climb.
                        if ((FHeap[b] as TFloatHeapElement).Priority > (FHeap[Index] as TFloatHeapElement).Priority)
                        {
                            FHeap.Exchange(b, Index);
                            (FHeap[Index] as THeapElement).Index = Index;
                            (FHeap[b] as THeapElement).Index = b;
                            Index = b;
                            // At slot 0 this yields 0 again and the loop test on Index ends the
                            // climb.
                            b = (Index - 1) / 2;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Decreasing order: the element rises while its parent's priority is strictly
                    // smaller.
                    while (Index > 0 && (FHeap[b] as TFloatHeapElement).Priority < (FHeap[Index] as TFloatHeapElement).Priority)
                    {
                        FHeap.Exchange(b, Index);
                        (FHeap[Index] as THeapElement).Index = Index;
                        (FHeap[b] as THeapElement).Index = b;
                        Index = b;
                        b = (Index - 1) / 2;
                    }
                }
            }
            else
            {
                b = Index;
            }
            // Returns the element at its final slot with its Index re-stored.
            THeapElement g = Heap[Index] as THeapElement;
            g.Index = Index;
            return g;
        }

        /// <summary>
        /// Same sift-down as TIntHeap.PushDown, comparing float priorities.
        /// </summary>
        protected internal override THeapElement PushDown(int Parent)
        {
            int b = Parent * 2 + 1;
            if (Order == THeapOrder.hpIncreasing)
            {
                while (b < FHeap.Count)
                {
                    // Chooses the smaller child in increasing order; on a tie the left child is
                    // kept.
                    if (b + 1 < FHeap.Count && (FHeap[b + 1] as TFloatHeapElement).Priority < (FHeap[b] as TFloatHeapElement).Priority)
                    {
                        b += 1;
                    }
                    // Swaps only when the chosen child is strictly smaller than its parent.
                    if ((FHeap[b] as TFloatHeapElement).Priority < (FHeap[Parent] as TFloatHeapElement).Priority)

                    {
                        FHeap.Exchange(b, Parent);
                        (FHeap[b] as THeapElement).Index = b;
                        (FHeap[Parent] as THeapElement).Index = Parent;
                        Parent = b;
                        b = Parent * 2 + 1;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            else
            {
                while (b < FHeap.Count)
                {
                    // Chooses the larger child in decreasing order; on a tie the left child is
                    // kept.
                    if (b + 1 < FHeap.Count && (FHeap[b + 1] as TFloatHeapElement).Priority > (FHeap[b] as TFloatHeapElement).Priority)

                    {
                        b += 1;
                    }
                    // Swaps only when the chosen child is strictly larger than its parent.
                    if ((FHeap[b] as TFloatHeapElement).Priority > (FHeap[Parent] as TFloatHeapElement).Priority)
                    {
                        FHeap.Exchange(b, Parent);
                        (FHeap[b] as THeapElement).Index = b;
                        (FHeap[Parent] as THeapElement).Index = Parent;
                        Parent = b;
                        b = Parent * 2 + 1;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // Returns the element at the slot where the descent stopped.
            THeapElement g = Heap[Parent] as THeapElement;
            g.Index = Parent;
            return g;
        }

        /// <summary>
        /// Add Item with a fixed Priority to the heap.
        /// Item must not be nil.
        /// Set new element's Index, since it is placed at the end of the Heap,
        /// push the last element up to keep the heap in consisten state.
        /// </summary>        
        public virtual TFloatHeapElement Add(object Item, float Priority)
        {
            // Requires the heap's element class to be a TFloatHeapElementClass; the as-cast yields
            // null for any other class.
            TFloatHeapElement b = (ElementClass as TFloatHeapElement.TFloatHeapElementClass).Create(Item) as TFloatHeapElement;
            b.Priority = Priority;
            Heap.Add(b);
            b.Index = Heap.Count - 1;
            // The first element needs no sift; later ones climb from the last slot.
            if (FHeap.Count > 1)
            {
                PushUp(FHeap.Count - 1);
            }
            return b;
        }

        /// <summary>
        /// Passes a priority of 0.0, so only an element with priority exactly zero and an equal
        /// item can match.
        /// </summary>
        public override int IndexOf(object Item)
        {
            int b = IndexOf(Item, 0);
            return b;
        }

        /// <summary>
        /// Finds the slot holding Item with exactly this float priority, or -1.
        /// </summary>
        public int IndexOf(object Item, float Priority)
        {
            int g = FindItem(Item, Priority, this, 0);
            return g;
        }

        /// <summary>
        /// Finds the slot of an element whose priority equals Priority exactly under float
        /// equality, or -1.
        /// </summary>
        public int IndexOf(float Priority)
        {
            int g = FindPriority(Priority, this, 0);
            return g;
        }

        /// <summary>
        /// Uses the shared float element class for elements created by Add.
        /// </summary>
        public TFloatHeap() : base((THeapElement.THeapElementClass)TFloatHeapElement.TFloatHeapElementClass.Instance)
        {
        }

        /// <summary>
        /// Delete element with specified Index which is in range [0,Count-1].
        /// If this element is not at the end of the heap, put it there, and
        /// then remove it: this will keep the heap in consistent state.
        /// If Index is 0, also call PushDown to ensure the first element has
        /// the highest priority
        /// </summary>       
        public override object Delete(int Index)
        {
            // Keeps the payload to return, since the slot is about to be overwritten.
            object b = (FHeap[Index] as THeapElement).Item;
            // Deleting the tail slot leaves the remaining order intact.
            if (Index == FHeap.Count - 1)
            {
                FHeap.Delete(Index);
            }
            else
            {
                // Fills the hole with the last element and shrinks the array by one.
                FHeap.Exchange(Index, FHeap.Count - 1);
                FHeap.Delete(FHeap.Count - 1);
                (FHeap[Index] as THeapElement).Index = Index;
                // Below the root, one comparison with the parent decides whether the moved element
                // must rise or sink.
                if (Index > 0)
                {
                    int g = (Index - 1) / 2;
                    if ((FHeap[Index] as TFloatHeapElement).Priority < (FHeap[g] as TFloatHeapElement).Priority && Order == THeapOrder.hpIncreasing || (FHeap[Index] as TFloatHeapElement).Priority > (FHeap[g] as TFloatHeapElement).Priority && Order == THeapOrder.hpDecreasing)
                    {
                        PushUp(Index);
                    }
                    else
                    {
                        PushDown(Index);
                    }
                }
                else
                {
                    // Re-sifts the new root unless it is the only element left.
                    if (FHeap.Count > 1)
                    {
                        PushDown(0);
                    }
                }
            }
            return b;
        }

        ///<summary>
        /// Update order of element with given index.
        ///</summary>        
        public override int ModifyPriority(THeapElement Index)
        {
            // Re-sifts an element whose float priority the caller has already changed, returning
            // its new slot.
            int b = Index.Index;
            if (b > 0 && ((FHeap[b] as TFloatHeapElement).Priority < (FHeap[(b - 1) / 2] as TFloatHeapElement).Priority && Order == THeapOrder.hpIncreasing || (FHeap[b] as TFloatHeapElement).Priority > (FHeap[(b - 1) / 2] as TFloatHeapElement).Priority && Order == THeapOrder.hpDecreasing))
            {
                b = PushUp(b).Index;
            }
            else
            {
                b = PushDown(b).Index;
            }
            return b;
        }

        /// <summary>
        /// Modify Priority of item with specified Index. Check if the item has to be pushed
        /// up or down in the heap. If index is 0, always call PushDown, since the item could
        /// change between [0,(Count-1)/2].
        /// </summary>        
        public virtual int ModifyPriority(THeapElement Index, float NewPriority)
        {
            // Stores the new priority, then re-sifts up or down from the element's current slot.
            int b = Index.Index;
            (FHeap[b] as TFloatHeapElement).Priority = NewPriority;
            if (b > 0 && ((FHeap[b] as TFloatHeapElement).Priority < (FHeap[(b - 1) / 2] as TFloatHeapElement).Priority && Order == THeapOrder.hpIncreasing || (FHeap[b] as TFloatHeapElement).Priority > (FHeap[(b - 1) / 2] as TFloatHeapElement).Priority && Order == THeapOrder.hpDecreasing))
            {
                b = PushUp(b).Index;
            }
            else
            {
                b = PushDown(b).Index;
            }
            return b;
        }

        /// <summary>
        /// Ensures Units.DataStructures has run its static constructor before TFloatHeap is used.
        /// </summary>
        static TFloatHeap()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataStructures).TypeHandle);
        }

        /// <summary>
        /// The element class given must build TFloatHeapElement objects.
        /// </summary>
        public TFloatHeap(THeapElement.THeapElementClass ElementClass) : base(ElementClass)
        {
        }

        /// <summary>
        /// Recursive pruned search for an exact priority-and-item match, walking left before right;
        /// returns the slot or -1.
        /// </summary>
        private static int FindItem(object Item, float Priority, TFloatHeap Self, int Index)
        {
            int g = -1;
            if (Index < Self.Heap.Count)
            {
                if ((Self.Heap[Index] as TFloatHeapElement).Priority == Priority && object.Equals((Self.Heap[Index] as TFloatHeapElement).Item, Item))
                {
                    g = Index;
                }
                else if ((Self.Heap[Index] as TFloatHeapElement).Priority >= Priority && Self.Order == THeapOrder.hpDecreasing || (Self.Heap[Index] as TFloatHeapElement).Priority <= Priority && Self.Order == THeapOrder.hpIncreasing)
                {
                    g = FindItem(Item, Priority, Self, Index * 2 + 1);
                    if (g == -1)
                    {
                        g = FindItem(Item, Priority, Self, Index * 2 + 2);
                    }
                }
            }
            return g;
        }

        /// <summary>
        /// Recursive pruned search for the first slot with an exactly equal float priority, or -1.
        /// </summary>
        private static int FindPriority(float Priority, TFloatHeap Self, int Index)
        {
            int g = -1;
            if (Index < Self.Heap.Count)
            {
                if ((Self.Heap[Index] as TFloatHeapElement).Priority == Priority)
                {
                    g = Index;
                }
                else if ((Self.Heap[Index] as TFloatHeapElement).Priority > Priority && Self.Order == THeapOrder.hpDecreasing || (Self.Heap[Index] as TFloatHeapElement).Priority < Priority && Self.Order == THeapOrder.hpIncreasing)
                {
                    g = FindPriority(Priority, Self, Index * 2 + 1);
                    if (g == -1)
                    {
                        g = FindPriority(Priority, Self, Index * 2 + 2);
                    }
                }
            }
            return g;
        }
    }

    /// <summary>
    /// Generic queue with O(log2 N) enqueue and dequeue operations.
    /// </summary>  
    public class TPriorityQueue : THeap
    {
        /// <summary>
        /// Class object for TPriorityQueue, with factories for a compare function, the default
        /// setup or a given element class.
        /// </summary>
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TPriorityQueueClass : THeap.THeapClass
        {
            /// <summary>
            /// Shared class object for TPriorityQueue, set once in the static constructor.
            /// </summary>
            public static new TPriorityQueueClass Instance;

            public TPriorityQueueClass()
            {
                FInstanceTypeHandle = typeof(TPriorityQueue).TypeHandle;
                FClassParent = THeap.THeapClass.Instance;
            }

            /// <summary>
            /// Creates Instance, then forces TPriorityQueue's static constructor.
            /// </summary>
            static TPriorityQueueClass()
            {
                Instance = new TPriorityQueueClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPriorityQueue).TypeHandle);
            }

            /// <summary>
            /// Builds a queue whose ordering comes from the supplied compare function through
            /// THeap.
            /// </summary>
            public override object Create(TCompareFunc CompareFunc)
            {
                object b = new TPriorityQueue(CompareFunc);
                return b;
            }

            public override object Create()
            {
                object b = new TPriorityQueue();
                return b;
            }

            public override object Create(THeapElement.THeapElementClass ElementClass)
            {
                object b = new TPriorityQueue(ElementClass);
                return b;
            }
        }

        /// <summary>
        /// Adds Value to the queue.
        /// </summary>        
        public THeapElement Push(object Value)
        {
            // Enqueues through THeap.Add and returns the element handle that Add produces.
            THeapElement b = Add(Value);
            return b;
        }

        /// <summary>
        /// Returns top element without removing it from the queue.
        /// </summary>        
        public object Peek()
        {
            // An empty queue raises a plain System.Exception rather than returning null.
            if (Count == 0)
            {
                throw new System.Exception("Queue is empty");
            }
            // Slot 0 holds the element that ranks first under the heap's ordering.
            object b = get_Item(0);
            return b;
        }

        /// <summary>
        /// Removes the top element from the queue and returns it.
        /// </summary>        
        public object Pop()
        {
            // Dequeues by deleting slot 0 through the heap's Delete and returns the removed
            // payload.
            object b = Delete(0);
            return b;
        }

        /// <summary>
        /// Forces Units.DataStructures static initialisation before first use.
        /// </summary>
        static TPriorityQueue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataStructures).TypeHandle);
        }

        /// <summary>
        /// Orders queue elements with the given compare function, passed through to THeap.
        /// </summary>
        public TPriorityQueue(TCompareFunc CompareFunc) : base(CompareFunc)
        {
        }

        /// <summary>
        /// Relies on THeap's parameterless constructor for the default ordering.
        /// </summary>
        public TPriorityQueue()
        {
        }

        /// <summary>
        /// Passes a custom element class through to THeap.
        /// </summary>
        public TPriorityQueue(THeapElement.THeapElementClass ElementClass) : base(ElementClass)
        {
        }
    }

    /// <summary>
    /// Implemetation of a generic queue using integer prioerities with
    /// with O(log2 N) enqueue and dequeue operations.
    /// </summary>    
    public class TIntPriorityQueue : TIntHeap
    {
        /// <summary>
        /// Class object for TIntPriorityQueue, chained to the TIntHeap class object.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class TIntPriorityQueueClass : TIntHeap.TIntHeapClass
        {
            /// <summary>
            /// Shared class object for TIntPriorityQueue.
            /// </summary>
            public static new TIntPriorityQueueClass Instance;

            public TIntPriorityQueueClass()
            {
                FInstanceTypeHandle = typeof(TIntPriorityQueue).TypeHandle;
                FClassParent = TIntHeap.TIntHeapClass.Instance;
            }

            /// <summary>
            /// Creates Instance, then forces TIntPriorityQueue's static constructor.
            /// </summary>
            static TIntPriorityQueueClass()
            {
                Instance = new TIntPriorityQueueClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIntPriorityQueue).TypeHandle);
            }

            public override object Create()
            {
                object b = new TIntPriorityQueue();
                return b;
            }

            public override object Create(THeapElement.THeapElementClass ElementClass)
            {
                object b = new TIntPriorityQueue(ElementClass);
                return b;
            }
        }

        /// <summary>
        /// Add object to queue with a given integer priority.
        /// </summary>        
        public THeapElement Push(object Value, int Priority)
        {
            // Inserts Value with the given priority through TIntHeap.Add and returns its element,
            // which can later be given to ModifyPriority.
            THeapElement b = Add(Value, Priority);
            return b;
        }

        /// <summary>
        /// Returns the top payload without removing it: the smallest priority in increasing order,
        /// the largest in decreasing order.
        /// </summary>
        public object Peek()
        {
            if (Count == 0)
            {
                // Reading an empty queue raises System.Exception.
                throw new System.Exception("Queue is empty");
            }
            object b = get_Item(0);
            return b;
        }

        public object Pop()
        {
            // Removes slot 0 through TIntHeap.Delete, which refills it from the tail and sifts
            // down.
            object b = Delete(0);
            return b;
        }

        /// <summary>
        /// Forces Units.DataStructures static initialisation before first use.
        /// </summary>
        static TIntPriorityQueue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataStructures).TypeHandle);
        }

        /// <summary>
        /// Uses TIntHeap's parameterless constructor, so elements come from
        /// TIntHeapElementClass.Instance.
        /// </summary>
        public TIntPriorityQueue()
        {
        }

        /// <summary>
        /// The element class must still produce TIntHeapElement objects for TIntHeap's casts.
        /// </summary>
        public TIntPriorityQueue(THeapElement.THeapElementClass ElementClass) : base(ElementClass)
        {
        }
    }

    /// <summary>
    /// Implemetation of a generic queue using single precision floating point priorities with
    /// O(log2 N) enqueue and dequeue operations
    /// </summary>
    public class TFloatPriorityQueue : TFloatHeap
    {
        /// <summary>
        /// Class object for TFloatPriorityQueue, chained to the TFloatHeap class object.
        /// </summary>
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TFloatPriorityQueueClass : TFloatHeap.TFloatHeapClass
        {
            /// <summary>
            /// Shared class object for TFloatPriorityQueue.
            /// </summary>
            public static new TFloatPriorityQueueClass Instance;

            public TFloatPriorityQueueClass()
            {
                FInstanceTypeHandle = typeof(TFloatPriorityQueue).TypeHandle;
                FClassParent = TFloatHeap.TFloatHeapClass.Instance;
            }

            /// <summary>
            /// Creates Instance, then forces TFloatPriorityQueue's static constructor.
            /// </summary>
            static TFloatPriorityQueueClass()
            {
                Instance = new TFloatPriorityQueueClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFloatPriorityQueue).TypeHandle);
            }

            public override object Create()
            {
                object b = new TFloatPriorityQueue();
                return b;
            }

            public override object Create(THeapElement.THeapElementClass ElementClass)
            {
                object b = new TFloatPriorityQueue(ElementClass);
                return b;
            }
        }

        /// <summary>
        /// Inserts Value with a float priority through TFloatHeap.Add and returns its element
        /// handle.
        /// </summary>
        public THeapElement Push(object Value, float Priority)
        {
            THeapElement b = Add(Value, Priority);
            return b;
        }

        /// <summary>
        /// Returns the payload at slot 0 without removing it; an empty queue raises
        /// System.Exception.
        /// </summary>
        public object Peek()
        {
            if (Count == 0)
            {
                throw new System.Exception("Queue is empty");
            }
            object b = get_Item(0);
            return b;
        }

        /// <summary>
        /// Removes and returns the top payload through TFloatHeap.Delete(0).
        /// </summary>
        public object Pop()
        {
            object b = Delete(0);
            return b;
        }

        /// <summary>
        /// Forces Units.DataStructures static initialisation before first use.
        /// </summary>
        static TFloatPriorityQueue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataStructures).TypeHandle);
        }

        /// <summary>
        /// Uses TFloatHeap's parameterless constructor and its default float element class.
        /// </summary>
        public TFloatPriorityQueue()
        {
        }

        /// <summary>
        /// The element class must produce TFloatHeapElement objects for TFloatHeap's casts.
        /// </summary>
        public TFloatPriorityQueue(THeapElement.THeapElementClass ElementClass) : base(ElementClass)
        {
        }
    }

    /// <summary>
    /// Priority queue over TIHeap: pushes return TIHeapElement handles, and ordering comes from a
    /// TICompareFunc or the TIHeap default.
    /// </summary>
    public class TIPriorityQueue : TIHeap
    {
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TIPriorityQueueClass : TIHeap.TIHeapClass
        {
            /// <summary>
            /// Shared class object for TIPriorityQueue, set once in the static constructor.
            /// </summary>
            public static new TIPriorityQueueClass Instance;

            public TIPriorityQueueClass()
            {
                FInstanceTypeHandle = typeof(TIPriorityQueue).TypeHandle;
                FClassParent = TIHeap.TIHeapClass.Instance;
            }

            /// <summary>
            /// Creates Instance, then forces TIPriorityQueue's static constructor.
            /// </summary>
            static TIPriorityQueueClass()
            {
                Instance = new TIPriorityQueueClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIPriorityQueue).TypeHandle);
            }

            /// <summary>
            /// Builds a queue that uses the given TIHeapElement class for its elements.
            /// </summary>
            public override object Create(TIHeapElement.TIHeapElementClass ElementClass)
            {
                object b = new TIPriorityQueue(ElementClass);
                return b;
            }

            /// <summary>
            /// Builds a queue ordered by the given TICompareFunc.
            /// </summary>
            public override object Create(TICompareFunc CompareFunc)
            {
                object b = new TIPriorityQueue(CompareFunc);
                return b;
            }

            public override object Create()
            {
                object b = new TIPriorityQueue();
                return b;
            }
        }

        /// <summary>
        /// Enqueues through TIHeap.Add and returns the element handle it creates; the attribute on
        /// Value marks it as an interface reference.
        /// </summary>
        public TIHeapElement Push([Borland.Delphi.IInterface] object Value)
        {
            TIHeapElement b = Add(Value);
            return b;
        }

        /// <summary>
        /// The return attribute marks the returned object as an interface reference.
        /// </summary>
        [return: Borland.Delphi.IInterface]
        public object Peek()
        {
            // An empty queue raises System.Exception.
            if (Count == 0)
            {
                throw new System.Exception("Queue is empty");
            }
            // Returns the payload at slot 0, the first element under the heap's ordering, without
            // removing it.
            object b = get_Item(0);
            return b;
        }

        [return: Borland.Delphi.IInterface]
        public object Pop()
        {
            // Dequeues by deleting slot 0 through TIHeap.Delete.
            object b = Delete(0);
            return b;
        }

        /// <summary>
        /// Forces Units.DataStructures static initialisation before first use.
        /// </summary>
        static TIPriorityQueue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataStructures).TypeHandle);
        }

        /// <summary>
        /// Passes a custom TIHeapElement class through to TIHeap.
        /// </summary>
        public TIPriorityQueue(TIHeapElement.TIHeapElementClass ElementClass) : base(ElementClass)
        {
        }

        /// <summary>
        /// Passes the compare function through to TIHeap, which uses it to order the queue.
        /// </summary>
        public TIPriorityQueue(TICompareFunc CompareFunc) : base(CompareFunc)
        {
        }

        /// <summary>
        /// Relies on TIHeap's parameterless constructor for the default setup.
        /// </summary>
        public TIPriorityQueue()
        {
        }
    }
}
