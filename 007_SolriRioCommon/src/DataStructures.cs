/*
 * Provides the parts of a priority heap: element wrappers that hold an item and record their own
 * slot number, and an abstract heap that keeps those elements in a TObjectList. TCustomHeap.Add
 * asks its element metaclass for a new element, appends it, writes the slot number onto the
 * element and then calls PushUp on that slot; changing Order calls PushUp across the list again.
 * The int and float element variants add a Priority that defaults to the most negative finite
 * value of its type. Every class forwards persistence and class-information calls to
 * TPersistentHelper and TObjectHelper. Each nested MetaClass creates an Instance in its static
 * constructor and serves as a factory.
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
	public partial class THeapElement : System.MarshalByRefObject, Borland.Vcl.__n55dcf512b8b3d981086a5e3e

	{
		/// <summary>
		/// Slot this element occupies in the owning heap's list. TCustomHeap.Add sets it, and
		/// IndexOf and Delete read it back without searching, so it is only as accurate as the last
		/// code that wrote it.
		/// </summary>
		protected internal int Index
		{
			get { return FIndex; }
			set { FIndex = value; }
		}
		/// <summary>
		/// Copies Item and Index from another THeapElement or any subclass; any other source goes
		/// to TPersistentHelper.Assign. Subclasses copy their own fields first and then call this.
		/// </summary>
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			if (Source is THeapElement)
			{
				FItem = (Source as THeapElement).Item;
				FIndex = (Source as THeapElement).Index;
			}
			else
				TPersistentHelper.Assign(this, Source);
		}
		/// <summary>
		/// Runs TPersistentHelper.Create before storing the item; Index is not set here and is
		/// assigned once a heap adds the element.
		/// </summary>
		public THeapElement(object Item) :
			base()
		{
			TPersistentHelper.Create(this);
			FItem = Item;
		}
		/// <summary>
		/// Creates the copy through the metaclass of the runtime class, so cloning a
		/// TIntHeapElement yields a TIntHeapElement. Assign then copies Index and, in subclasses,
		/// Priority. For example, an int element with priority 5 is first built with the default
		/// priority and then gets 5 from Assign.
		/// </summary>
		public virtual THeapElement Clone()
		{
			THeapElement b = ((ClassType() as MetaClass).CreateInstance(Item) as THeapElement);
			b.Assign(this);
			return b;
		}
		/// <summary>
		/// Drops only the item reference; Index is left unchanged.
		/// </summary>
		public virtual void Clear()
		{
			FItem = null;
		}
		[BrowsableAttribute(true)]
		public object Item
		{
			get { return FItem; }
			set { FItem = value; }
		}
/// <summary>
/// Explicit interface members forward to the protected virtual versions, so subclasses can override
/// the behaviour.
/// </summary>
void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			DefineProperties(Filer);
		}
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return GetOwner();
		}
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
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
		/// <summary>
		/// Class-level information calls take the metaclass as Self and delegate to TObjectHelper.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaClass Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		[ComVisible(false), CLSCompliant(false)]
		public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Records THeapElement as the type this metaclass describes.
			/// </summary>
			public MetaClass() :
				base()
			{
				FInstanceTypeHandle = typeof(THeapElement).TypeHandle;
			}
			/// <summary>
			/// Factory used by TCustomHeap.Add and by Clone. Subclass metaclasses override it to
			/// build their own element type.
			/// </summary>
			public virtual object CreateInstance(object Item)
			{
				return new THeapElement(Item);
			}
			/// <summary>
			/// Creates the shared Instance and then forces THeapElement's static constructor, which
			/// in turn runs the unit's class constructor.
			/// </summary>
			static MetaClass()
			{
				Instance = new MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(THeapElement).TypeHandle);
			}
		}
		/// <summary>
		/// Forces the unit's class constructor to run before the element type is used.
		/// </summary>
		static THeapElement()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataStructures).TypeHandle);
		}
	}
	[TUnitName("SolriRio.Common.DataStructures")]
	public partial class TIntHeapElement : THeapElement
	{
		/// <summary>
		/// Priority is copied only when the source is also a TIntHeapElement. Item and Index are
		/// then copied by the base Assign, so assigning from a plain THeapElement keeps this
		/// element's current priority.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TIntHeapElement)
				FPriority = (Source as TIntHeapElement).Priority;
			base.Assign(Source);
		}
		/// <summary>
		/// Resets the priority to the sentinel -Int32.MaxValue, which is -2147483647, one above
		/// Int32.MinValue.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			FPriority = -System.Int32.MaxValue;
		}
		/// <summary>
		/// Works like Clear but sets the given priority instead of the sentinel.
		/// </summary>
		public void Clear(int Priority)
		{
			base.Clear();
			FPriority = Priority;
		}
		/// <summary>
		/// Without a priority argument, the element starts at -2147483647, the same value that
		/// Clear uses.
		/// </summary>
		public TIntHeapElement(object Item) :
			base(Item)
		{
			FPriority = -System.Int32.MaxValue;
		}
		public TIntHeapElement(object Item, int Priority) :
			base(Item)
		{
			FPriority = Priority;
		}
		[BrowsableAttribute(true)]
		public int Priority
		{
			get { return FPriority; }
			set { FPriority = value; }
		}
		[ComVisible(false), CLSCompliant(false)]
		public new partial class MetaClass : THeapElement.MetaClass
		{
			/// <summary>
			/// Links this metaclass to THeapElement's, so class-parent queries walk up to the base
			/// element type.
			/// </summary>
			public MetaClass() :
				base()
			{
				FInstanceTypeHandle = typeof(TIntHeapElement).TypeHandle;
				FClassParent = THeapElement.MetaClass.Instance;
			}
			public override object CreateInstance(object Item)
			{
				return new TIntHeapElement(Item);
			}
			/// <summary>
			/// Extra factory that takes a priority. TCustomHeap.Add does not use it; Add goes
			/// through the single-argument overload, which gives the sentinel priority.
			/// </summary>
			public virtual object CreateInstance(object Item, int Priority)
			{
				return new TIntHeapElement(Item, Priority);
			}
			static MetaClass()
			{
				Instance = new MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIntHeapElement).TypeHandle);
			}
		}
		static TIntHeapElement()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataStructures).TypeHandle);
		}
	}
	[TUnitName("SolriRio.Common.DataStructures")]
	public partial class TFloatHeapElement : THeapElement
	{
		/// <summary>
		/// As in the int variant, Priority moves only between two float elements; the base Assign
		/// then copies the item and index.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TFloatHeapElement)
				FPriority = (Source as TFloatHeapElement).Priority;
			base.Assign(Source);
		}
		/// <summary>
		/// The sentinel is the negated largest finite single value, converted to float.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			FPriority = System.Convert.ToSingle(-Borland.Vcl.Units.Math.MaxSingle);
		}
		public void Clear(float Priority)
		{
			base.Clear();
			FPriority = Priority;
		}
		/// <summary>
		/// Starts at the same negative sentinel that Clear sets.
		/// </summary>
		public TFloatHeapElement(object Item) :
			base(Item)
		{
			FPriority = System.Convert.ToSingle(-Borland.Vcl.Units.Math.MaxSingle);
		}
		public TFloatHeapElement(object Item, float Priority) :
			base(Item)
		{
			FPriority = Priority;
		}
		[BrowsableAttribute(true)]
		public float Priority
		{
			get { return FPriority; }
			set { FPriority = value; }
		}
		[ComVisible(false), CLSCompliant(false)]
		public new partial class MetaClass : THeapElement.MetaClass
		{
			/// <summary>
			/// Uses the same parent link as the int element metaclass.
			/// </summary>
			public MetaClass() :
				base()
			{
				FInstanceTypeHandle = typeof(TFloatHeapElement).TypeHandle;
				FClassParent = THeapElement.MetaClass.Instance;
			}
			public override object CreateInstance(object Item)
			{
				return new TFloatHeapElement(Item);
			}
			public virtual object CreateInstance(object Item, float Priority)
			{
				return new TFloatHeapElement(Item, Priority);
			}
			static MetaClass()
			{
				Instance = new MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFloatHeapElement).TypeHandle);
			}
		}
		static TFloatHeapElement()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataStructures).TypeHandle);
		}
	}
	[TUnitName("SolriRio.Common.DataStructures")]
	public partial class TIHeapElement : System.MarshalByRefObject, Borland.Vcl.__n55dcf512b8b3d981086a5e3e

	{
		/// <summary>
		/// TIHeapElement does not derive from THeapElement. It holds an item marked as an interface
		/// reference, and its Index plays the same slot-number role.
		/// </summary>
		protected internal int Index
		{
			get { return FIndex; }
			set { FIndex = value; }
		}
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TIHeapElement)
			{
				FIndex = (Source as TIHeapElement).Index;
				FItem = (Source as TIHeapElement).Item;
			}
			else
				TPersistentHelper.Assign(this, Source);
		}
		public TIHeapElement([Borland.Delphi.IInterface]object Item) :
			base()
		{
			TPersistentHelper.Create(this);
			FItem = Item;
		}
		/// <summary>
		/// Builds a plain TIHeapElement with the same item, then copies Index and Item through
		/// Assign.
		/// </summary>
		public virtual TIHeapElement Clone()
		{
			TIHeapElement b;
			b = new TIHeapElement(Item);
			b.Assign(this);
			return b;
		}
		/// <summary>
		/// Clears the item only; Index stays.
		/// </summary>
		public virtual void Clear()
		{
			FItem = null;
		}
		[BrowsableAttribute(true), Borland.Delphi.IInterface]
		public object Item
		{
			[return: Borland.Delphi.IInterface]
			get { return FItem; }
			[param: Borland.Delphi.IInterface]
			set { FItem = value; }
		}
void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			DefineProperties(Filer);
		}
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return GetOwner();
		}
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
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
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaClass Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		[ComVisible(false), CLSCompliant(false)]
		public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public MetaClass() :
				base()
			{
				FInstanceTypeHandle = typeof(TIHeapElement).TypeHandle;
			}
			public virtual object CreateInstance([Borland.Delphi.IInterface]object Item)
			{
				return new TIHeapElement(Item);
			}
			static MetaClass()
			{
				Instance = new MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIHeapElement).TypeHandle);
			}
		}
		static TIHeapElement()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataStructures).TypeHandle);
		}
	}
	[TUnitName("SolriRio.Common.DataStructures")]
	public abstract partial class TCustomHeap : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.__n55dcf512b8b3d981086a5e3e

	{
		/// <summary>
		/// Casts the list entry to THeapElement, and an entry of any other type comes back as null.
		/// Index must lie in 0..Count-1.
		/// </summary>
		internal THeapElement GetElement(int Index)
		{
			return (object)(Heap[Index]) as THeapElement;
		}
		protected internal virtual int GetCount()
		{
			return Heap.Count;
		}
		/// <summary>
		/// Returns the payload, not the wrapper, of the element at that slot.
		/// </summary>
		protected internal virtual object GetItem(int Index)
		{
			return this[Index].Item;
		}
		/// <summary>
		/// Does nothing when the order is unchanged. Otherwise it stores the new order and calls
		/// PushUp on every slot from the second to the last, rebuilding the heap.
		/// </summary>
		protected internal virtual void SetOrder([In]THeapOrder Value)
		{
			if (Value != FOrder)
			{
				FOrder = Value;
				// With a Count of 0 or 1 the loop body never runs, so nothing is reordered.
				for (int i = 1; i < Count; i++)
					PushUp(i);
			}
		}
		/// <summary>
		/// Backing list owned by the heap; Dispose frees it.
		/// </summary>
		protected internal Borland.Vcl.TObjectList Heap
		{
			get { return FHeap; }
		}
		/// <summary>
		/// Metaclass that Add uses to build new elements.
		/// </summary>
		protected internal THeapElement.MetaClass ElementClass
		{
			get { return FElementClass; }
		}
		[System.Runtime.CompilerServices.IndexerName("Element")]
		protected internal THeapElement this[int Index]
		{
			get { return GetElement(Index); }
		}
		/// <summary>
		/// Replaces this heap's contents with clones of the source's elements, in list order. Order
		/// is written to the field directly, bypassing SetOrder, so no PushUp pass runs. The clones
		/// keep their Index values through Assign, and these still match their slots because the
		/// clones are added in the same order.
		/// </summary>
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TCustomHeap)
			{
				Clear();
				FOrder = (Source as TCustomHeap).Order;
				int r = 0;
				// b is the last source index. For an empty source it is -1, so the loop is
				// skipped. With three elements, b is 2 and the do-while clones slots 0, 1 and 2,
				// stopping after g reaches b.
				int b = (Source as TCustomHeap).Heap.Count - 1;
				int g = r;
				if (b >= g)
					do
					{
						FHeap.Add((Source as TCustomHeap)[g].Clone());
					}
					while (g++ != b);
			}
			else
				TPersistentHelper.Assign(this, Source);
		}
		/// <summary>
		/// Builds the element through ElementClass, appends it and records the last slot as its
		/// Index before PushUp runs, so PushUp is given the right slot. For example, on a heap that
		/// already holds two elements, the new one gets Index 2. The heap's first element skips
		/// PushUp because Count is then 1.
		/// </summary>
		public virtual THeapElement Add(object Item)
		{
			THeapElement b = (ElementClass.CreateInstance(Item) as THeapElement);
			FHeap.Add(b);
			b.Index = FHeap.Count - 1;
			if (FHeap.Count > 1)
				PushUp(b.Index);
			return b;
		}
		/// <summary>
		/// Reads the element's stored Index in constant time; a null element throws.
		/// </summary>
		public int IndexOf(THeapElement Item)
		{
			return Item.Index;
		}
		/// <summary>
		/// The default heap builds plain THeapElement items through
		/// THeapElement.MetaClass.Instance.
		/// </summary>
		public TCustomHeap() :
			base()
		{
			TPersistentHelper.Create(this);
			FHeap = new Borland.Vcl.TObjectList();
			FElementClass = THeapElement.MetaClass.Instance;
		}
		/// <summary>
		/// Lets a caller choose the element type, for example an int or float element metaclass,
		/// which Add then uses.
		/// </summary>
		public TCustomHeap(THeapElement.MetaClass ElementClass) :
			base()
		{
			TPersistentHelper.Create(this);
			FHeap = new Borland.Vcl.TObjectList();
			FElementClass = ElementClass;
		}
		/// <summary>
		/// Frees the list only once; later calls see Disposed_ and do nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FHeap.Free();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Empties the list; Order and ElementClass are kept.
		/// </summary>
		public virtual void Clear()
		{
			FHeap.Clear();
		}
		/// <summary>
		/// Deletes by the element's stored Index, forwarding to the integer overload.
		/// </summary>
		public object Delete(THeapElement Index)
		{
			return Delete(Index.Index);
		}
		/// <summary>
		/// Exposes the item at a slot under the name get_Item, through the overridable GetItem.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public object get_Item(int Index)
		{
			return GetItem(Index);
		}
		[BrowsableAttribute(false)]
		public int Count
		{
			get { return GetCount(); }
		}
		/// <summary>
		/// Setting Order goes through SetOrder, so a change triggers the PushUp pass; reading
		/// returns the field.
		/// </summary>
		[BrowsableAttribute(false)]
		public THeapOrder Order
		{
			get { return FOrder; }
			[param: In]
			set { SetOrder(value); }
		}
/// <summary>
/// Like the element classes, forwards the explicit interface members to overridable protected
/// methods.
/// </summary>
void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			DefineProperties(Filer);
		}
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return GetOwner();
		}
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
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
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaClass Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		[ComVisible(false), CLSCompliant(false)]
		public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Records TCustomHeap as the type this metaclass describes.
			/// </summary>
			public MetaClass() :
				base()
			{
				FInstanceTypeHandle = typeof(TCustomHeap).TypeHandle;
			}
			/// <summary>
			/// Both factories call Activator on TCustomHeap itself. The second passes an element
			/// metaclass so that the call reaches the matching constructor.
			/// </summary>
			public virtual object CreateInstance()
			{
				return System.Activator.CreateInstance(typeof(TCustomHeap));
			}
			public virtual object CreateInstance(THeapElement.MetaClass ElementClass)
			{
				return System.Activator.CreateInstance(typeof(TCustomHeap), new object[] { ElementClass });
			}
			static MetaClass()
			{
				Instance = new MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomHeap).TypeHandle);
			}
		}
		/// <summary>
		/// Forces the unit's class constructor to run before the heap is used.
		/// </summary>
		static TCustomHeap()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataStructures).TypeHandle);
		}
	}
}
