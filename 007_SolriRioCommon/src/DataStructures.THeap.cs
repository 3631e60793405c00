/*
 * Implements a binary heap over FHeap, a list of THeapElement wrappers whose Index field is
 * rewritten on every swap so that it matches the element's slot. The root is at slot 0, and the
 * children of slot i are at 2i+1 and 2i+2. Order picks the direction: hpIncreasing keeps the item
 * that Compare ranks smallest at the root, and any other order keeps the largest there. Delete and
 * ModifyPriority repair the heap after a change by choosing PushUp or PushDown. FindIndex searches
 * the tree but skips subtrees that the heap order rules out.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
	public partial class THeap : TCustomHeap
	{
		/// <summary>
		/// Moves the element at Index toward the root while it beats its parent in the current
		/// order, and returns it with Index set to its final slot. Example in increasing order:
		/// slot 5 has parent (5-1)/2 = 2; if slot 2 holds a larger item the two swap, and slot 2 is
		/// then checked against slot 0.
		/// </summary>
		protected internal override THeapElement PushUp(int Index)
		{
			THeapElement result = default(THeapElement);
			int Parent;
			if (Index > 0)
			{
				Parent = (Index - 1) / 2;
				switch (Order)
				{
					case THeapOrder.hpIncreasing: 
						// The comparison is strict, so an item equal to its parent stays where it
						// is.
						while ((Index > 0) && (Compare((FHeap[Parent] as THeapElement).Item, (FHeap[Index] as THeapElement).Item) > 0))
						{
							FHeap.Exchange(Parent, Index);
							((THeapElement)(FHeap[Index])).Index = Index;
							((THeapElement)(FHeap[Parent])).Index = Parent;
							Index = Parent;
							Parent = (Index - 1) / 2;
						}
						break;
					
					default: 
						while ((Index > 0) && (Compare((FHeap[Parent] as THeapElement).Item, (FHeap[Index] as THeapElement).Item) < 0))
						{
							FHeap.Exchange(Parent, Index);
							((THeapElement)(FHeap[Index])).Index = Index;
							((THeapElement)(FHeap[Parent])).Index = Parent;
							Index = Parent;
							Parent = (Index - 1) / 2;
						}
						break;
					
				}
			}
			else
				Parent = Index;
			
			// Index holds the final slot of the moved element: after the loop it is where the
			// element stopped, and in the else branch it equals 0.
			result = FHeap[Index] as THeapElement;
			result.Index = Index;
			return result;
		}
		
		/// <summary>
		/// Sinks the element at Parent. Each step picks the child that comes first in the current
		/// order, swaps only if that child is strictly better than the parent, and continues from
		/// the child's slot. It returns the moved element at its final slot.
		/// </summary>
		protected internal override THeapElement PushDown(int Parent)
		{
			THeapElement result = default(THeapElement);
			int Index;
			
			Index = Parent * 2 + 1;
			
			switch (Order)
			{
				case THeapOrder.hpIncreasing: 
					while (Index < FHeap.Count)
					{
						// When the two children are equal, the right one (Index + 1) is chosen;
						// the Count check skips a missing right child.
						if ((Index + 1 < FHeap.Count) && (Compare((FHeap[Index + 1] as THeapElement).Item, (FHeap[Index] as THeapElement).Item) <= 0))
							Index = Index + 1;
						if (Compare((FHeap[Index] as THeapElement).Item, (FHeap[Parent] as THeapElement).Item) < 0)
						{
							FHeap.Exchange(Index, Parent);
							((THeapElement)(FHeap[Index])).Index = Index;
							((THeapElement)(FHeap[Parent])).Index = Parent;
							Parent = Index;
							Index = Parent * 2 + 1;
						}
						else
							break;
					}
					break;
				
				default: 
					while (Index < FHeap.Count)
					{
						if ((Index + 1 < FHeap.Count) && (Compare((FHeap[Index + 1] as THeapElement).Item, (FHeap[Index] as THeapElement).Item) >= 0))
							Index = Index + 1;
						if (Compare((FHeap[Index] as THeapElement).Item, (FHeap[Parent] as THeapElement).Item) > 0)
						{
							FHeap.Exchange(Index, Parent);
							((THeapElement)(FHeap[Index])).Index = Index;
							((THeapElement)(FHeap[Parent])).Index = Parent;
							Parent = Index;
							Index = Parent * 2 + 1;
						}
						else
							break;
					}
					break;
				
			}
			
			result = FHeap[Parent] as THeapElement;
			result.Index = Parent;
			return result;
		}
		
		protected internal TCompareFunc Compare
		{
			// The getter is Synchronized, so each read locks on the instance; in this class
			// FCompare is set only by the constructor and by Assign.
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				TCompareFunc result;
				result = FCompare;
				return result;
			}
			
		}
		
		public override void Assign(MarshalByRefObject Source)
		{
			// When Source is a THeap, its comparer is copied before the base Assign runs.
			THeap temp = Source as THeap;
			if (temp != null)
				FCompare = temp.Compare;
			base.Assign(Source);
		}

		public override int IndexOf(object Item)
		{
			int result;
			result = FindIndex(Item, 0);
			return result;
		}

		/// <summary>
		/// Depth-first search from slot Index that returns -1 when Item is not found or Index is
		/// past Count. A match is found by object.Equals, not by Compare. In increasing order, a
		/// node whose item compares greater than Item cannot have Item below it, so neither child
		/// is visited.
		/// </summary>
		private int FindIndex(object Item, int Index)
		{
			int result = -1;
			if (Index < Count)
			{
				if (object.Equals((Heap[Index] as THeapElement).Item, Item))
					result = Index;
				else if ((Order == THeapOrder.hpDecreasing && Compare((Heap[Index] as THeapElement).Item, Item) >= 0) || (Order == THeapOrder.hpIncreasing && Compare((Heap[Index] as THeapElement).Item, Item) <= 0))
				{
					result = FindIndex(Item, Index * 2 + 1);
					if (result == -1)
						result = FindIndex(Item, Index * 2 + 2);
				}
			}
			return result;
		}

		public THeap(TCompareFunc CompareFunc)
		{
			FCompare = CompareFunc;
		}
		
		/// <summary>
		/// Returns the removed item. The last element fills the hole, and its Index is updated. It
		/// then sifts up if it beats its new parent and down otherwise. Example: with Count 6 and
		/// Index 1, slot 5 moves into slot 1 and is compared to slot 0.
		/// </summary>
		public override object Delete(int Index)
		{
			object result = default(object);
			int Parent;
			result = (Heap[Index] as THeapElement).Item;
			if (Index == FHeap.Count - 1)
				FHeap.Delete(Index);
			else
			{
				FHeap.Exchange(Index, FHeap.Count - 1);
				FHeap.Delete(FHeap.Count - 1);
				((THeapElement)(FHeap[Index])).Index = Index;
				if (Index > 0)
				{
					Parent = (Index - 1) / 2;
					// when new element is less, then parent then go up, else needed pushdown
					//    (this will have no efect elements are the same)
					if ((Order == THeapOrder.hpIncreasing && Compare((Heap[Index] as THeapElement).Item, (FHeap[Parent] as THeapElement).Item) < 0) || (Order == THeapOrder.hpDecreasing && Compare((Heap[Index] as THeapElement).Item, (FHeap[Parent] as THeapElement).Item) > 0))
						PushUp(Index);
					else
						PushDown(Index);
				}
				else
				{
					// Slot 0 has no parent, so only a downward sift applies, and only when more
					// than one element remains.
					if (FHeap.Count > 1)
						PushDown(0);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Re-sifts an element after its item's priority has changed, and returns its new slot.
		/// Slot 0 skips the upward test because it has no parent.
		/// </summary>
		public override int ModifyPriority(THeapElement Index)
		{
			int result = 0;
			result = Index.Index;
			if (result > 0 && ((Order == THeapOrder.hpIncreasing && Compare((FHeap[result] as THeapElement).Item, (FHeap[(result - 1) / 2] as THeapElement).Item) < 0) || (Order == THeapOrder.hpDecreasing && Compare((FHeap[result] as THeapElement).Item, (FHeap[(result - 1) / 2] as THeapElement).Item) > 0))) //handle 0 as special case
				result = PushUp(result).Index;
			else
				result = PushDown(result).Index;
			return result;
		}
		
		/// <summary>
		/// Makes the same decision as the element overload, but takes the slot number directly.
		/// </summary>
		public int ModifyPriority(int Index)  //OVERLOAD
		{
			int result = 0;
			result = Index;
			if (result > 0 && ((Order == THeapOrder.hpIncreasing && Compare((FHeap[result] as THeapElement).Item, (FHeap[(result - 1) / 2] as THeapElement).Item) < 0) || (Order == THeapOrder.hpDecreasing && Compare((FHeap[result] as THeapElement).Item, (FHeap[(result - 1) / 2] as THeapElement).Item) > 0))) //handle 0 as special case
				result = PushUp(result).Index;
			else
				result = PushDown(result).Index;
			return result;
		}

		public THeap()
		{
		}

		public THeap(THeapElement.ADynHelper_XX_XX ElementClass) : base(ElementClass)
		{}
		
		[CLSCompliant(false), ComVisible(false)]
		public new partial class ADynHelper_XX_XX : TCustomHeap.ADynHelper_XX_XX
		{
			public ADynHelper_XX_XX()
			{
				// Records THeap as the type this helper builds, and links TCustomHeap's Init
				// helper as its class parent.
				FInstanceTypeHandle = typeof(THeap).TypeHandle;
				FClassParent = TCustomHeap.ADynHelper_XX_XX.Init;
			}
			static ADynHelper_XX_XX()
			{
				// Creates the shared Init helper once, then forces THeap's static constructor to
				// run.
				THeap.ADynHelper_XX_XX.Init = new THeap.ADynHelper_XX_XX();
				RuntimeHelpers.RunClassConstructor(typeof(THeap).TypeHandle);
			}
			/// <summary>
			/// Each __n44d8890f883820620ec58307 overload returns a new THeap built by the
			/// constructor with the matching parameters.
			/// </summary>
			public virtual Object __n44d8890f883820620ec58307(TCompareFunc CompareFunc)
			{
				return new THeap(CompareFunc);
			}
			public override Object __n44d8890f883820620ec58307()
			{
				return new THeap();
			}
			public override Object __n44d8890f883820620ec58307(THeapElement.ADynHelper_XX_XX ElementClass)
			{
				return new THeap(ElementClass);
			}
		} // ADynHelper_XX_XX
	} // THeap
} // SolriRio.Common
