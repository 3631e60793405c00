using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
	public partial class TIHeap : MarshalByRefObject, IDisposable, __n529e580687b6b2426e710764
	{
		/// <summary>
		/// getelement : get the element.
		/// {getelement: gets the element.}
		/// </summary>
		internal TIHeapElement GetElement(int Index)
		{
			TIHeapElement result = default(TIHeapElement);
			result = FHeap[Index] as TIHeapElement;
			return result;
		}
		
		/// <summary>
		/// getcount : Count property getter.
		/// {getcount: Count property getter.}
		/// </summary>
		protected internal int GetCount()
		{
			int result = 0;
			result = FHeap.Count;
			return result;
		}
		
		/// <summary>
		/// getitem : get the item.
		/// {getitem: gets the item.}
		/// return the item.
		/// {return the item.}
		/// </summary>
		[return: IInterface]
		protected internal virtual object GetItem(int Index)
		{
			object result = default(object);
			result = (FHeap[Index] as TIHeapElement).Item;
			return result;
		}
		
		/// <summary>
		/// Switching order re-sifts every parent slot with PushDown, which reorders the whole
		/// array for the new direction.
		/// </summary>
		protected internal virtual void SetOrder([In] THeapOrder Value)
		{
			if (Value != FOrder)
			{
				FOrder = Value;
				for (int i = Count / 2 - 1; i >= 0; i--)
					PushDown(i);
			}
		}
		
		/// <summary>
		/// Move an element up in given heap.
		/// {pushup: Move an element up in given heap.}
		/// Index: index of its element.
		/// {Index: index of its element.}
		/// Return: Position of Index in heap.
		/// {Return: Position of Index in heap.}
		/// </summary>
		protected internal virtual TIHeapElement PushUp(int Index)
		{
			TIHeapElement result = default(TIHeapElement);
			int Parent;
			if (Index > 0)
			{
				Parent = (Index - 1) / 2;
				switch (Order)
				{
					case THeapOrder.hpIncreasing: 
						while ((Index > 0) && (Compare((FHeap[Parent] as TIHeapElement).Item, (FHeap[Index] as TIHeapElement).Item) > 0))
						{
							FHeap.Exchange(Parent, Index);
							((TIHeapElement)(FHeap[Index])).Index = Index;
							((TIHeapElement)(FHeap[Parent])).Index = Parent;
							Index = Parent;
							Parent = (Index - 1) / 2;
						}
						break;
					
					default: 
						while ((Index > 0) && (Compare((FHeap[Parent] as TIHeapElement).Item, (FHeap[Index] as TIHeapElement).Item) < 0))
						{
							FHeap.Exchange(Parent, Index);
							((TIHeapElement)(FHeap[Index])).Index = Index;
							((TIHeapElement)(FHeap[Parent])).Index = Parent;
							Index = Parent;
							Parent = (Index - 1) / 2;
						}
						break;
					
				}
			}
			else
				Parent = Index;
			
			result = FHeap[Index] as TIHeapElement;
			result.Index = Index;
			return result;
		}
		
		/// <summary>
		/// Move an element down in given heap.
		/// {pushdown: Move an element down in given heap.}
		/// Parent: Index of element, which has to be moved.
		/// {Parent: Index of element, which has to be moved.}
		/// Return: Position of Parent in heap.
		/// {Return: Position of Parent in heap.}
		/// </summary>
		protected internal virtual TIHeapElement PushDown(int Parent)
		{
			TIHeapElement result = default(TIHeapElement);
			int Index;
			
			Index = Parent * 2 + 1;
			
			switch (Order)
			{
				case THeapOrder.hpIncreasing: 
					while (Index < FHeap.Count)
					{
						if ((Index + 1 < FHeap.Count) && (Compare((FHeap[Index + 1] as TIHeapElement).Item, (FHeap[Index] as TIHeapElement).Item) <= 0))
							Index = Index + 1;
						if (Compare((FHeap[Index] as TIHeapElement).Item, (FHeap[Parent] as TIHeapElement).Item) < 0)
						{
							FHeap.Exchange(Index, Parent);
							((TIHeapElement)(FHeap[Index])).Index = Index;
							((TIHeapElement)(FHeap[Parent])).Index = Parent;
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
						if ((Index + 1 < FHeap.Count) && (Compare((FHeap[Index + 1] as TIHeapElement).Item, (FHeap[Index] as TIHeapElement).Item) >= 0))
							Index = Index + 1;
						if (Compare((FHeap[Index] as TIHeapElement).Item, (FHeap[Parent] as TIHeapElement).Item) > 0)
						{
							FHeap.Exchange(Index, Parent);
							((TIHeapElement)(FHeap[Index])).Index = Index;
							((TIHeapElement)(FHeap[Parent])).Index = Parent;
							Parent = Index;
							Index = Parent * 2 + 1;
						}
						else
							break;
					}
					break;
				
			}
			
			result = FHeap[Parent] as TIHeapElement;
			result.Index = Parent;
			return result;
		}
		
		/// <summary>
		/// Keeps reference to the Heap of elements
		/// {Keeps reference to the Heap of elements}
		/// </summary>
		protected internal TObjectList Heap
		{
			get
			{
				return FHeap;
			}
		}
		
		protected internal TICompareFunc Compare
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				TICompareFunc result;
				result = FCompare;
				return result;
			}
			
		}
		
		protected internal TIHeapElement.ADynHelper_XX_XX ElementClass
		{
			get
			{
				TIHeapElement.ADynHelper_XX_XX result;
				result = FElementClass;
				return result;
			}
		}
		
		[IndexerName("Element")]
		protected internal TIHeapElement this[int Index]
		{
			get
			{
				TIHeapElement result;
				result = GetElement(Index);
				return result;
			}
		}
		
		/// <summary>
		/// Clears this heap, then adds clones of the source's elements in array order, so the copy
		/// keeps the source's heap layout without re-sifting. The order field is set directly,
		/// bypassing SetOrder. Sources that are not TIHeap go to the generic persistent assign.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source)
		{
			TIHeap temp = Source as TIHeap;
			if (temp != null)
			{
				Clear();
				FOrder = temp.Order;
				for (int i = 0, loopTo = temp.Count - 1; i <= loopTo; i++)
					FHeap.Add(temp[i].Clone() as Object);
				FCompare = temp.Compare;
			}
			else
				TPersistentHelper.Assign(this, Source);
		}
		
		/// <summary>
		/// Element is Initalize at Element Class that declared as FElementClass: Return Element.
		/// {Element is Initalize at Element Class that declared as FElementClass: Return Element.}
		/// </summary>
		public virtual TIHeapElement Add([In] [IInterface] object Item)
		{
			TIHeapElement result = default(TIHeapElement);
			// The element is built through the class reference, so a subclass-supplied element
			// type is created here.
			result = ElementClass.__n44d8890f883820620ec58307(Item) as TIHeapElement;
			FHeap.Add(result);
			result.Index = FHeap.Count - 1;
			if (FHeap.Count > 1)
				PushUp(result.Index);
			return result;
		}

		/// <summary>
		/// The comparison is left unset here. A heap made this way cannot order more than one
		/// element until a comparison is provided, for example through Assign.
		/// </summary>
		public TIHeap(TIHeapElement.ADynHelper_XX_XX ElementClass)
		{
			TPersistentHelper.Create(this);
			FHeap = new TObjectList();
			FElementClass = ElementClass;
		}
		
		/// <summary>
		/// Uses the base element class from its helper's Init instance.
		/// </summary>
		public TIHeap(TICompareFunc CompareFunc)
		{
			TPersistentHelper.Create(this);
			FHeap = new TObjectList();
			FCompare = CompareFunc;
			FElementClass = TIHeapElement.ADynHelper_XX_XX.Init;
		}
		
		/// <summary>
		/// Guarded by Disposed_, so a second call does nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FHeap.Free();
				Disposed_ = true;
			}
		}
		
		public virtual void Clear()
		{
			FHeap.Clear();
		}
		
		/// <summary>
		/// Deletes specified iterm from a single array.
		/// {Deletes specified iterm from a single array.}
		/// </summary>
		[return: IInterface]
		public virtual object Delete(int Index)
		{
			object result = default(object);
			int Parent;
			result = (Heap[Index] as TIHeapElement).Item;
			if (Index == FHeap.Count - 1)
				FHeap.Delete(Index);
			else
			{
				FHeap.Exchange(Index, FHeap.Count - 1);
				FHeap.Delete(FHeap.Count - 1);
				((TIHeapElement)(FHeap[Index])).Index = Index;
				if (Index > 0)
				{
					Parent = (Index - 1) / 2;
					// when new element is less, then parent then go up, else needed pushdown
					//   (this will have no efect elements are the same)
					if ((Order == THeapOrder.hpIncreasing && Compare((Heap[Index] as TIHeapElement).Item, (FHeap[Parent] as TIHeapElement).Item) < 0) || (Order == THeapOrder.hpDecreasing && Compare((Heap[Index] as TIHeapElement).Item, (FHeap[Parent] as TIHeapElement).Item) > 0))
						PushUp(Index);
					else
						PushDown(Index);
				}
				else
				{
					if (FHeap.Count > 1)
						PushDown(0);
				}
			}
			return result;
		}
		
		/// <summary>
		/// (Delete: Deletes specified iterm from a single array.)
		/// {(Delete: Deletes specified iterm from a single array.)}
		/// </summary>
		[return: IInterface]
		public object Delete(TIHeapElement Index)
		{
			return Delete(Index.Index);
		}
		
		public virtual int IndexOf([In] [IInterface] object Item)
		{
			int result;
			result = FindIndex(Item, 0);
			return result;
		}

		/// <summary>
		/// Uses reference equality (==) on items rather than object.Equals. Subtrees whose root
		/// ranks after Item are skipped.
		/// </summary>
		private int FindIndex(object Item, int Index)
		{
			int result = -1;
			if (Index < Count)
			{
				if ((Heap[Index] as TIHeapElement).Item == Item)
					result = Index;
				else if ((Order == THeapOrder.hpDecreasing && Compare((Heap[Index] as TIHeapElement).Item, Item) >= 0) || (Order == THeapOrder.hpIncreasing && Compare((Heap[Index] as TIHeapElement).Item, Item) <= 0))
				{
					result = FindIndex(Item, Index * 2 + 1);
					if (result == -1)
						result = FindIndex(Item, Index * 2 + 2);
				}
			}
			return result;
		}

		/// <summary>
		/// O(1): reads the position kept current by every swap, with no search.
		/// </summary>
		public int IndexOf(TIHeapElement Item)
		{
			return Item.Index;
		}
		
		/// <summary>
		/// Moves the element up or down after its priority changed and returns its new position.
		/// Slot 0 can only go down.
		/// </summary>
		public virtual int ModifyPriority(TIHeapElement Index)
		{
			int result = 0;
			result = Index.Index;
			if (result > 0 && ((Order == THeapOrder.hpIncreasing && Compare((FHeap[result] as TIHeapElement).Item, (FHeap[(result - 1) / 2] as TIHeapElement).Item) < 0) || (Order == THeapOrder.hpDecreasing && Compare((FHeap[result] as TIHeapElement).Item, (FHeap[(result - 1) / 2] as TIHeapElement).Item) > 0))) //handle 0 as special case
				result = PushUp(result).Index;
			else
				result = PushDown(result).Index;
			return result;
		}
		
		public int ModifyPriority(int Index) //OVERLOAD
		{
			int result = 0;
			result = Index;
			if (result > 0 && ((Order == THeapOrder.hpIncreasing && Compare((FHeap[result] as TIHeapElement).Item, (FHeap[(result - 1) / 2] as TIHeapElement).Item) < 0) || (Order == THeapOrder.hpDecreasing && Compare((FHeap[result] as TIHeapElement).Item, (FHeap[(result - 1) / 2] as TIHeapElement).Item) > 0))) //handle 0 as special case
				result = PushUp(result).Index;
			else
				result = PushDown(result).Index;
			return result;
		}

		[SpecialName]
		[return: IInterface]
		public object get_Item(int Index)
		{
			return GetItem(Index);
		}

		[Browsable(false)]
		public int Count
		{
			get
			{
				return GetCount();
			}
		}
		
		/// <summary>
		/// Order/heap Possible Heap order
		/// {Order/heap Possible Heap order}
		/// </summary>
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
				SetOrder(value);
			}
		}

		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		void __n529e580687b6b2426e710764.AssignTo(MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}

		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		void __n529e580687b6b2426e710764.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}

		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}
		MarshalByRefObject __n529e580687b6b2426e710764.GetOwner()
		{
			return GetOwner();
		}

		/// <summary>
		/// This constructor creates no list, comparison or element class. Members that touch FHeap
		/// need one of them assigned first.
		/// </summary>
		public TIHeap()
		{
			TPersistentHelper.Create(this);
		}

		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}

		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(TIHeap.ADynHelper_XX_XX Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TIHeap.ADynHelper_XX_XX Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TIHeap.ADynHelper_XX_XX Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TIHeap.ADynHelper_XX_XX Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TIHeap.ADynHelper_XX_XX Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(TIHeap.ADynHelper_XX_XX Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TIHeap.ADynHelper_XX_XX Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		[CLSCompliant(false), ComVisible(false)]
		public partial class ADynHelper_XX_XX : __na21253d601aa31a4612b438b
		{
			public ADynHelper_XX_XX()
			{
				FInstanceTypeHandle = typeof(TIHeap).TypeHandle;
			}
			/// <summary>
			/// Publishes the singleton Init helper and runs TIHeap's static constructor before any
			/// helper-based construction.
			/// </summary>
			static ADynHelper_XX_XX()
			{
				TIHeap.ADynHelper_XX_XX.Init = new TIHeap.ADynHelper_XX_XX();
				RuntimeHelpers.RunClassConstructor(typeof(TIHeap).TypeHandle);
			}
			public virtual Object __n44d8890f883820620ec58307(TIHeapElement.ADynHelper_XX_XX ElementClass)
			{
				return new TIHeap(ElementClass);
			}
			public virtual Object __n44d8890f883820620ec58307(TICompareFunc CompareFunc)
			{
				return new TIHeap(CompareFunc);
			}
			public virtual Object __n44d8890f883820620ec58307()
			{
				return new TIHeap();
			}
		} // ADynHelper_XX_XX
	} // TIHeap
} // SolriRio.Common
