/*
 * Keeps a binary heap of interface items in its own TObjectList FHeap. Each item is wrapped in a
 * TIHeapElement that records its current slot, the children of slot i sit at 2i+1 and 2i+2, and
 * FCompare with FOrder sets the ordering. Add appends a wrapper and sifts it up, and Delete fills
 * the emptied slot with the last element and sifts that element up or down. ModifyPriority does
 * the same after a caller changes an item's key. PushUp and PushDown rewrite the Index of every
 * element they swap, which lets Delete(TIHeapElement), IndexOf(TIHeapElement) and ModifyPriority
 * find an element without searching; TPersistent and TObject behaviour is forwarded to helper
 * classes.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
	[TUnitName("SolriRio.Common.DataStructures")]
	public partial class TIHeap : MarshalByRefObject, IDisposable, TPersistent
	{
		/// <summary>
		/// Comparison delegate, set only by the CompareFunc constructor and by Assign.
		/// </summary>
		internal TICompareFunc FCompare;
		/// <summary>
		/// Metaclass that Add uses to create the wrapper for each new item.
		/// </summary>
		internal TIHeapElement.TIHeapElementClass FElementClass;
		internal TObjectList FHeap;
		internal THeapOrder FOrder;
		/// <summary>
		/// Returns the wrapper at slot Index, or null if that list entry is not a TIHeapElement.
		/// </summary>
		internal TIHeapElement GetElement(int Index)
		{
			return FHeap[Index] as TIHeapElement;
		}

		protected internal int GetCount()
		{
			return FHeap.Count;
		}

		/// <summary>
		/// Returns the wrapped item rather than its wrapper.
		/// </summary>
		[return: IInterface]
		protected internal virtual Object GetItem(int Index)
		{
			return (FHeap[Index] as TIHeapElement).Item;
		}

		/// <summary>
		/// After the order flips every element is sifted up in turn, so the whole list is rebuilt
		/// into the new order.
		/// </summary>
		protected internal virtual void SetOrder([In] THeapOrder Value)
		{
			// Nothing is rebuilt when the order is unchanged. Sifting up slots 1, 2, ... in turn
			// works like inserting them one by one: before step i, slots 0..i-1 already form a
			// heap in the new order, and after it slots 0..i do.
			if (Value != FOrder)
			{
				FOrder = Value;
				if (Count > 1)
				{
					for (int I = 1; I < Heap.Count; I++) PushUp(I);
				}
			}
		}

		/// <summary>
		/// Raises the element at Index while its parent compares worse in the current order
		/// (greater for hpIncreasing, smaller for hpDecreasing); ties stop the climb. Each swap
		/// rewrites both elements' Index fields. Example: from slot 6 the parent is (6-1)/2 = 2,
		/// then 0.
		/// </summary>
		protected internal virtual TIHeapElement PushUp(int Index)
		{
			int ParentInd;
			checked
			{
				if (Index > 0)
				{
					ParentInd = (Index - 1) / 2;
					if (Order == THeapOrder.hpIncreasing)
					{
						while (Index > 0 && Compare(((TIHeapElement)Heap[(int) ParentInd]).Item, ((TIHeapElement)Heap[(int) Index]).Item) > 0)
						{
							Heap.Exchange(ParentInd, Index);
							((TIHeapElement)Heap[(int) Index]).Index = Index;
							((TIHeapElement)Heap[(int) ParentInd]).Index = ParentInd;
							Index = ParentInd;
							ParentInd = (Index - 1) / 2;
						}
					}
					else
					{
						while (Index > 0 && Compare(((TIHeapElement)Heap[(int) ParentInd]).Item, ((TIHeapElement)Heap[(int) Index]).Item) < 0)
						{
							Heap.Exchange(ParentInd, Index);
							((TIHeapElement)Heap[(int) Index]).Index = Index;
							((TIHeapElement)Heap[(int) ParentInd]).Index = ParentInd;
							Index = ParentInd;
							ParentInd = (Index - 1) / 2;
						}
					}
				}
				else
				{
					ParentInd = Index;
				}
				// Index is set again so the returned wrapper is correct even when no swap
				// happened.
				TIHeapElement tmp = (TIHeapElement)Heap[(int) Index];
				tmp.Index = (int) Index;
				return tmp;
			}
		}
		
		
		/// <summary>
		/// Sinks the element at Parent. Each round takes the better of the two children, preferring
		/// the right one on a tie, and swaps only if that child strictly beats the parent, so the
		/// loop ends at a leaf or on an equal key. Returns the wrapper at its final slot.
		/// </summary>
		protected internal virtual TIHeapElement PushDown(int Parent)
		{
			int Child;

			checked
			{
				Child = Parent * 2 + 1;
				if (Order == THeapOrder.hpIncreasing)
				{
					while (Child < Heap.Count)
					{
						if (Child + 1 < Heap.Count 
							&& Compare(((TIHeapElement)Heap[Child + 1]).Item, ((TIHeapElement)Heap[Child]).Item) <= 0)
						{
							Child++;
						}
						if (Compare(((TIHeapElement)Heap[Child]).Item, ((TIHeapElement)Heap[Parent]).Item) < 0)
						{
							Heap.Exchange(Child, Parent);
							((TIHeapElement)Heap[(int) Child]).Index = Child;
							((TIHeapElement)Heap[(int) Parent]).Index = Parent;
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
						if (Child + 1 < Heap.Count 
							&& Compare(((TIHeapElement)Heap[Child + 1]).Item, ((TIHeapElement)Heap[(int) Child]).Item) >= 0)
						{
							Child++;
						}
						if (Compare(((TIHeapElement)Heap[Child]).Item, ((TIHeapElement)Heap[Parent]).Item) > 0)
						{
							Heap.Exchange(Child, Parent);
							((TIHeapElement)Heap[(int) Child]).Index = Child;
							((TIHeapElement)Heap[(int) Parent]).Index = Parent;
							Parent = Child;
							Child = Parent * 2 + 1;
							continue;
						}
						break;
					}
				}
				TIHeapElement tmp = (TIHeapElement)Heap[(int) Parent];
				tmp.Index = Parent;
				return tmp;
			}
		}
		
		protected internal TObjectList Heap
		{
			get
			{
				return FHeap;
			}
		}

		protected internal TICompareFunc Compare
		{
			// MethodImplOptions.Synchronized makes this getter lock on the instance for each read.
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return FCompare;
			}
		}

		protected internal TIHeapElement.TIHeapElementClass ElementClass
		{
			get
			{
				return FElementClass;
			}
		}

		/// <summary>
		/// IndexerName compiles this indexer as Element, which leaves the name get_Item free for
		/// the method below that returns the bare item.
		/// </summary>
		[IndexerName("Element")]
		protected internal TIHeapElement this[int Index] 
		{
			get
			{
				return GetElement(Index);
			}
		}

		/// <summary>
		/// For another TIHeap, the current contents are cleared and replaced by clones of the
		/// source's wrappers in the source's slot order, and its order and comparison delegate are
		/// copied too. Any other source goes to TPersistentHelper.Assign.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source)
		{
			int Index;

			if (Source is TIHeap)
			{
				Clear();
				FOrder = (Source as TIHeap).Order;
				checked
				{
					for (Index = 0; Index <= (Source as TIHeap).Count - 1; Index++)
					{
						FHeap.Add((Source as TIHeap)[Index].Clone());
					}
				}
				FCompare = (Source as TIHeap).Compare;
			}
			else
			{
				TPersistentHelper.Assign(this, Source);
			}
		}
		
		/// <summary>
		/// Wraps Item in a new element from ElementClass, appends it and sifts it up, and a first
		/// element needs no sifting. PushUp and PushDown keep the returned wrapper's Index current,
		/// so it can later be passed to Delete or ModifyPriority.
		/// </summary>
		public virtual TIHeapElement Add([In, IInterface] Object Item)
		{
			checked
			{
				TIHeapElement Result = ElementClass.Create(Item) as TIHeapElement;
				FHeap.Add(Result);
				Result.Index = FHeap.Count - 1;
				if (FHeap.Count > 1)
				{
					PushUp(Result.Index);
				}
				return Result;
			}
		}

		/// <summary>
		/// No comparison delegate is set here, so FCompare stays unset until Assign supplies one.
		/// </summary>
		public TIHeap(TIHeapElement.TIHeapElementClass ElementClass) : base()
		{
			TPersistentHelper.Create(this);
			FHeap = new TObjectList();
			FElementClass = ElementClass;
		}

		
		/// <summary>
		/// Wrappers come from the default TIHeapElement metaclass.
		/// </summary>
		public TIHeap(TICompareFunc CompareFunc) : base()
		{
			TPersistentHelper.Create(this);
			FHeap = new TObjectList();
			FElementClass = TIHeapElement.TIHeapElementClass.Instance;
			FCompare = CompareFunc;
		}

		#region IDisposable

		protected bool Disposed_ = false;
		
		public virtual void Dispose()
		{
			// The flag makes FHeap get freed at most once, however often Dispose is called.
			if (!Disposed_)
			{
				FHeap.Free();
				Disposed_ = true;
			}
		}
		
		#endregion
	
		public virtual void Clear()
		{
			FHeap.Clear();
		}

		[return: IInterface]
		public virtual Object Delete(int Index)
		{
			Object Result;
			checked
			{
				Result = ((TIHeapElement) Heap[Index]).Item;
				if (Index == (FHeap.Count - 1))
				{
					FHeap.Delete(Index);
				}
				else
				{
					FHeap.Exchange(Index, FHeap.Count - 1);
					FHeap.Delete(FHeap.Count - 1);
					((TIHeapElement) FHeap[Index]).Index = Index;
					if (Index > 0)
					{
						int ParentInd = (Index - 1) / 2;
						if (Order == THeapOrder.hpIncreasing && Compare(((TIHeapElement) Heap[Index]).Item, ((TIHeapElement) FHeap[ParentInd]).Item) < 0 
							|| Order == THeapOrder.hpDecreasing 
							&& Compare(((TIHeapElement) Heap[Index]).Item, ((TIHeapElement) FHeap[ParentInd]).Item) > 0)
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
						// At the root only sinking is possible, and with one element left nothing
						// moves.
						if (FHeap.Count > 1)
						{
							PushDown(0);
						}
					}
				}
				return Result;
			}
		}

		[return: IInterface]
		public Object Delete(TIHeapElement Index)
		{
			return Delete(Index.Index);
		}

		public virtual int IndexOf([In, IInterface] Object Item)
		{
			return IndexOf_Internal(Item, this, 0);
		}
		
		public int IndexOf(TIHeapElement Item)
		{
			return Item.Index;
		}

		/// <summary>
		/// Depth-first search matching by reference (==) rather than Equals. A subtree is entered
		/// only if its root could still come before Item in heap order, since no descendant can
		/// come before its ancestor. Left is tried before right, and any Index at or past Count
		/// gives -1.
		/// </summary>
		private static int IndexOf_Internal([In, IInterface] Object Item, [In] TIHeap Self, int Index)
		{
			int Result;
			checked
			{
				Result = -1;
				if (Index < Self.Count)
				{
					if ((Self.Heap[Index] as TIHeapElement).Item == Item)
					{
						Result = Index;
					}
					else
					{
						if (Self.Order == THeapOrder.hpDecreasing 
							&& Self.Compare(((TIHeapElement) Self.Heap[Index]).Item, Item) >= 0 
							|| Self.Order == THeapOrder.hpIncreasing 
							&& Self.Compare(((TIHeapElement) Self.Heap[Index]).Item, Item) <= 0)
						{
							Result = IndexOf_Internal(Item, Self, Index * 2 + 1);
							if (Result == -1)
							{
								Result = IndexOf_Internal(Item, Self, Index * 2 + 2);
							}
						}
					}
				}
				return Result;
			}
		}
		
		
		/// <summary>
		/// Call after changing the key of an item already in the heap. The element is found through
		/// its stored Index and rises if it now beats its parent, otherwise it sinks; slot 0 always
		/// sinks. Returns the new slot.
		/// </summary>
		public virtual int ModifyPriority(TIHeapElement Index)
		{
			int Result;
			checked
			{
				Result = Index.Index;
				if (Result > 0 
					&& (Order == THeapOrder.hpIncreasing 
					&& Compare(((TIHeapElement) FHeap[Result]).Item, ((TIHeapElement) FHeap[(Result - 1) / 2]).Item) < 0 
					|| Order == THeapOrder.hpDecreasing 
					&& Compare(((TIHeapElement) FHeap[Result]).Item, ((TIHeapElement) FHeap[(Result - 1) / 2]).Item) > 0))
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

		/// <summary>
		/// Same as the wrapper overload but takes the slot number directly.
		/// </summary>
		public int ModifyPriority(int Index)
		{
			int Result;
			checked
			{
				Result = Index;
				if (Result > 0 
					&& (Order == THeapOrder.hpIncreasing 
					&& Compare(((TIHeapElement) FHeap[Result]).Item, ((TIHeapElement) FHeap[(Result - 1) / 2]).Item) < 0 
					|| Order == THeapOrder.hpDecreasing 
					&& Compare(((TIHeapElement) FHeap[Result]).Item, ((TIHeapElement) FHeap[(Result - 1) / 2]).Item) > 0))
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
		
		#region Borland.Delphi.TObject

		[return: IInterface]
		[SpecialName()]
		public Object get_Item(int Index)
		{
			return GetItem(Index);
		}
	
		[ComVisible(false), CLSCompliant(false)]
		public class TIHeapClass : TClass
		{
			public TIHeapClass() : base()
			{
				this.FInstanceTypeHandle = typeof(TIHeap).TypeHandle;
			}

			public static TIHeapClass Instance;

			public virtual Object Create(TIHeapElement.TIHeapElementClass ElementClass)
			{
				return new TIHeap(ElementClass);
			}

			public virtual Object Create(TICompareFunc CompareFunc)
			{
				return new TIHeap(CompareFunc);
			}

			public virtual Object Create()
			{
				return new TIHeap();
			}

			static TIHeapClass()
			{
				TIHeapClass.Instance = new TIHeapClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIHeap).TypeHandle);
			}
		}

		#endregion

		/// <summary>
		/// Forces the DataStructures class constructor to run before TIHeap is first used.
		/// </summary>
		static TIHeap()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.DataStructures).TypeHandle);
		}
	
		#region TPersistent

		/// <summary>
		/// Browsable(false) hides Count from design-time property grids, while Order is shown.
		/// </summary>
		[Browsable(false)]
		public int Count
		{
			get
			{
				return GetCount();
			}
		}

		[Browsable(true)]
		public THeapOrder Order
		{
			get
			{
				return FOrder;
			}
			[param: In]
			set
			{
				// Goes through SetOrder so that a real change re-sifts the whole list.
				SetOrder(value);
				return;
			}
		}

		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		/// <summary>
		/// The explicit TPersistent members forward to the protected virtual ones, so subclass
		/// overrides also take effect when called through the interface.
		/// </summary>
		void TPersistent.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}

		void TPersistent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}

		MarshalByRefObject TPersistent.GetOwner()
		{
			return this.GetOwner();
		}
	
		public TIHeap() : base()
		{
			TPersistentHelper.Create(this);
		}
	
		public virtual String GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}
			
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		
		#endregion

		#region TObject

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	
		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
	
		/// <summary>
		/// Class-level methods take the metaclass as Self and forward to TObjectHelper.
		/// </summary>
		[TMethod(4u)]
		public static String ClassName(TIHeapClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(TIHeapClass Self, [In] String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(TIHeapClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static System.Type ClassInfo(TIHeapClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
			
		[TMethod(4u)]
		public static bool InheritsFrom(TIHeapClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static MemberInfo MethodAddress(TIHeapClass Self, [In] String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static String MethodName(TIHeapClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public Object FieldAddress([In] String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion
	}
}
