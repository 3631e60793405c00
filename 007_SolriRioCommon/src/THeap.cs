/*
 * Keeps a binary heap in the Heap list, where the element at slot i has children at 2i+1 and 2i+2,
 * ordered by the FCompare delegate so that the root holds the smallest item for hpIncreasing or
 * the largest for hpDecreasing. PushUp and PushDown move one element by swapping it with a parent
 * or child, and after each swap they rewrite both elements' Index fields so every element knows
 * its own slot. Delete and ModifyPriority rely on those fields: they compare an element with its
 * parent to pick a direction, then call one of the two. IndexOf walks the tree recursively and
 * skips subtrees that cannot hold the item.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
	[TUnitName("SolriRio.Common.DataStructures")]
	public partial class THeap : TCustomHeap
	{
		/// <summary>
		/// Comparison delegate read through Compare. The parameterless and element-class
		/// constructors leave it unset, and Assign copies it from another THeap.
		/// </summary>
		internal TCompareFunc FCompare;
		/// <summary>
		/// Raises the element at Index while its parent compares worse in the current order
		/// (greater for hpIncreasing), so equal keys stop the climb. Example: from slot 5 the
		/// parent is (5-1)/2 = 2, then (2-1)/2 = 0, and the loop ends at 0. Returns the element at
		/// its final slot.
		/// </summary>
		protected internal override THeapElement PushUp(int Index)
		{
			int ParentInd;
			checked
			{
				if (Index > 0)
				{
					ParentInd = (Index - 1) / 2;
					if (Order == THeapOrder.hpIncreasing)
					{
						while (Index > 0 && Compare(((THeapElement)Heap[(int) ParentInd]).Item, ((THeapElement)Heap[(int) Index]).Item) > 0)
						{
							Heap.Exchange(ParentInd, Index);
							((THeapElement)Heap[(int) Index]).Index = Index;
							((THeapElement)Heap[(int) ParentInd]).Index = ParentInd;
							Index = ParentInd;
							ParentInd = (Index - 1) / 2;
						}
					}
					else
					{
						while (Index > 0 && Compare(((THeapElement)Heap[(int) ParentInd]).Item, ((THeapElement)Heap[(int) Index]).Item) < 0)
						{
							Heap.Exchange(ParentInd, Index);
							((THeapElement)Heap[(int) Index]).Index = Index;
							((THeapElement)Heap[(int) ParentInd]).Index = ParentInd;
							Index = ParentInd;
							ParentInd = (Index - 1) / 2;
						}
					}
				}
				else
				{
					ParentInd = Index;
				}

				// Index is set again so the returned element is correct even when no swap
				// happened.
				THeapElement tmp = ((THeapElement)Heap[(int) Index]);
				tmp.Index = (int) Index;
				return tmp;
			}
		}

		/// <summary>
		/// Sinks the element at Parent. Each round picks the better child (the smaller for
		/// hpIncreasing, the right one on a tie) and swaps only if that child strictly beats the
		/// parent, so the loop stops at a leaf or on an equal key. Example: slot 1 checks 3 and 4;
		/// after a swap with 4 the next children are 9 and 10.
		/// </summary>
		protected internal override THeapElement PushDown(int Parent)
		{
			int Child;
			checked
			{
				Child = Parent * 2 + 1;
				if (Order == THeapOrder.hpIncreasing)
				{
					while (Child < Heap.Count)
					{
						if (Child + 1 < Heap.Count && Compare(((THeapElement)Heap[(int) (Child + 1)]).Item, ((THeapElement)Heap[(int) Child]).Item) <= 0)
						{
							Child++;
						}
						if (Compare(((THeapElement)Heap[(int) Child]).Item, ((THeapElement)Heap[(int) Parent]).Item) < 0)
						{
							Heap.Exchange(Child, Parent);
							((THeapElement)Heap[(int) Child]).Index = Child;
							((THeapElement)Heap[(int) Parent]).Index = Parent;
							Parent = Child;
							Child = Parent * 2 + 1;
							continue;
						}
						break;
					}
				}
				else
				{
					while (Child < Heap.Count)
					{
						if (Child + 1 < Heap.Count && Compare(((THeapElement)Heap[(int) (Child + 1)]).Item, ((THeapElement)Heap[(int) Child]).Item) >= 0)
						{
							Child++;
						}
						if (Compare(((THeapElement)Heap[(int) Child]).Item, ((THeapElement)Heap[(int) Parent]).Item) > 0)
						{
							Heap.Exchange(Child, Parent);
							((THeapElement)Heap[(int) Child]).Index = Child;
							((THeapElement)Heap[(int) Parent]).Index = Parent;
							Parent = Child;
							Child = Parent * 2 + 1;
							continue;
						}
						break;
					}
				}
				THeapElement tmp = ((THeapElement)Heap[(int) Parent]);
				tmp.Index = (int) Parent;
				return tmp;
			}
		}

		/// <summary>
		/// MethodImplOptions.Synchronized makes this getter lock on the instance for each read.
		/// </summary>
		protected internal TCompareFunc Compare
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
						get
						{
				return FCompare;
				}
		}

		/// <summary>
		/// Only the comparison delegate is copied here, and only from another THeap; the base
		/// Assign runs afterwards for the rest.
		/// </summary>
		public override void Assign(MarshalByRefObject Source) 
		{
			if (Source is THeap)
			{
				FCompare = (Source as THeap).Compare;
			}
			base.Assign(Source);
		}

		public override int IndexOf(Object Item)
		{
			return IndexOf_Internal(Item, this, 0);
		}

		/// <summary>
		/// Depth-first search matching with object.Equals. A subtree is entered only if its root
		/// could still precede Item in heap order (for hpIncreasing, root &lt;= Item), since no
		/// descendant can come before its ancestor. Left is tried before right, and any Index at or
		/// past Count gives -1.
		/// </summary>
		private static int IndexOf_Internal([In] Object Item, [In] THeap Self, int Index)
		{
			int Result = - 1;
			checked
			{
				if (Index < Self.Count)
				{
					if (object.Equals(((THeapElement)Self.Heap[Index]).Item, Item))
					{
						Result = Index;
					}
					else
					{
						if (Self.Order == THeapOrder.hpDecreasing && Self.Compare(((THeapElement)Self.Heap[Index]).Item, Item) >= 0 || Self.Order == THeapOrder.hpIncreasing && Self.Compare(((THeapElement)Self.Heap[Index]).Item, Item) <= 0)
						{
							Result = IndexOf_Internal(Item, Self, Index * 2 + 1);
							if (Result == - 1)
							{
								Result = IndexOf_Internal(Item, Self, Index * 2 + 2);
							}
						}
					}
				}
				return Result;
			}
		}

		[ComVisible(false), CLSCompliant(false)]
		public class THeapClass : TCustomHeap.TCustomHeapClass
		{
			public THeapClass() : base()
			{
				this.FInstanceTypeHandle = typeof(THeap).TypeHandle;
				this.FClassParent = TCustomHeap.TCustomHeapClass.Instance;
			}

			public override Object Create()
			{
				return new THeap();
			}

			public virtual Object Create(TCompareFunc CompareFunc)
			{
				return new THeap(CompareFunc);
			}

			public virtual Object Create(THeapElement.THeapElementClass ElementClass)
			{
				return new THeap(ElementClass);
			}

			public static new THeapClass Instance;

			/// <summary>
			/// Creates the single Instance and forces THeap's own static constructor to run.
			/// </summary>
			static THeapClass()
			{
				THeap.THeapClass.Instance = new THeapClass();
				RuntimeHelpers.RunClassConstructor(typeof(THeap).TypeHandle);
			}
		}

		public THeap(TCompareFunc CompareFunc) : base()
		{
			FCompare = CompareFunc;
		}

		/// <summary>
		/// Returns the removed item. Unless the last slot is removed, the last element is swapped
		/// into Index and the tail dropped, which keeps the list contiguous. The moved element may
		/// belong higher or lower, so it is compared with its parent. Example: with 6 elements,
		/// deleting slot 1 moves slot 5 there and compares it with slot 0.
		/// </summary>
		public override Object Delete(int Index)
		{
			object Result;
			Result = ((THeapElement)Heap[Index]).Item;
			if (Index == Heap.Count - 1)
			{
				Heap.Delete(Index);
			}
			else
			{
				Heap.Exchange(Index, Heap.Count - 1);
				Heap.Delete(Heap.Count - 1);
				((THeapElement)Heap[Index]).Index = Index;
				if (Index > 0)
				{
					checked
					{
						int ParentInd;
						ParentInd = (Index - 1) / 2;
						if (Order == THeapOrder.hpIncreasing && Compare(((THeapElement)Heap[Index]).Item, ((THeapElement)Heap[ParentInd]).Item) < 0 || Order == THeapOrder.hpDecreasing && Compare(((THeapElement)Heap[Index]).Item, ((THeapElement)Heap[ParentInd]).Item) > 0)
						{
							PushUp(Index);
						}
						else
						{
							PushDown(Index);
						}
					}
				}
				else
				if (Heap.Count > 1)
				{
					// At the root only sinking is possible, and with one element left nothing
					// moves.
					PushDown(0);
				}
			}
			return Result;
		}

		/// <summary>
		/// Call after changing the key of an element already in the heap. The element is found
		/// through its stored Index and rises if it now beats its parent, otherwise it sinks; slot
		/// 0 always sinks. Returns the new slot.
		/// </summary>
		public override int ModifyPriority(THeapElement Index)
		{
			int Result;
			checked
			{
				Result = Index.Index;
				if (Result > 0 && (Order == THeapOrder.hpIncreasing && Compare(((THeapElement)Heap[Result]).Item, ((THeapElement)Heap[(Result - 1) / 2]).Item) < 0 || Order == THeapOrder.hpDecreasing && Compare(((THeapElement)Heap[Result]).Item, ((THeapElement)Heap[(Result - 1) / 2]).Item) > 0))
				{
					Result = PushUp(Result).Index;
				}
				else
				{
					Result = PushDown(Result).Index;
				}
			}
			return Result;
		}
		
		public int ModifyPriority(int Index)
		{
			int Result;
			checked
			{
				Result = Index;
				if (Result > 0 && (Order == THeapOrder.hpIncreasing && Compare(((THeapElement)Heap[Result]).Item, ((THeapElement)Heap[(Result - 1) / 2]).Item) < 0 || Order == THeapOrder.hpDecreasing && Compare(((THeapElement)Heap[Result]).Item, ((THeapElement)Heap[(Result - 1) / 2]).Item) > 0))
				{
					Result = PushUp(Result).Index;
				}
				else
				{
					Result = PushDown(Result).Index;
				}
			}
			return Result;
		}

		public THeap() : base()
		{
		}

		public THeap(THeapElement.THeapElementClass ElementClass) : base(ElementClass)
		{
		}

		/// <summary>
		/// Forces the DataStructures class constructor to run before THeap is first used.
		/// </summary>
		static THeap()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.DataStructures).TypeHandle);
		}
	}
}
