/*
 * Builds heap entries that pair an item with their slot in a heap list, with int and float
 * priority variants and one for interface items, plus an abstract heap base that keeps those
 * entries in a TObjectList. The base class creates each entry through a class-reference object
 * (THeapElementClass or a subclass) so that a heap can produce typed entries. Add appends an
 * entry, writes the entry's slot into its Index and then calls the subclass's PushUp.
 * IndexOf(THeapElement) and Delete(THeapElement) read that stored Index, so any code that reorders
 * the list must keep each Index equal to the entry's slot. Each static constructor runs the
 * DataStructures unit's class constructor first.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System;
#region Delphi Runtime Library
using _Type = System.Type;
using _String = System.String;
using _AnsiString = System.String;
using _Int8 = System.SByte;
using _Int16 = System.Int16;
using _Int32 = System.Int32;
using _Int64 = System.Int64;
using _NativeInt = System.IntPtr;
using _UInt8 = System.Byte;
using _UInt16 = System.UInt16;
using _UInt32 = System.UInt32;
using _UInt64 = System.UInt64;
using _NativeUInt = System.UIntPtr;
using _Char = System.Char;
using _WideChar = System.Char;
using _Single = System.Single;
using _Float = System.Double;
using _Boolean = System.Boolean;
using _LongBool = System.Boolean;
using _Array = System.Array;
using _Set = System.UInt32;
using _Real48 = System.Double;
using _PPointer = System.IntPtr;
using _PProcedure = System.IntPtr;
using _PShortString = System.IntPtr;
using _Pointer = System.Object;
using _Real = System.Double;
using _Object = System.MarshalByRefObject;
using __Boolean = System.Int32;
using __LongBool = System.Int32;
using __AnsiStringOf871 = System.String;
using __AnsiStringOf65001 = System.String;
using __AnsiStringOf20127 = System.String;
using __AnsiStringOf0 = System.String;
using __AnsiStringOf28591 = System.String;
using __AnsiStringOf1252 = System.String;
using TClass = Borland.Delphi.__na21253d601aa31a4612b438b;
using ITPersistent = Borland.Vcl.__n529e580687b6b2426e710764;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using SolriRio.Common;
#endregion

namespace SolriRio.Common {
	[TUnitNameAttribute("SolriRio.Common.DataStructures")]
	public partial class THeapElement: _Object, ITPersistent {
		/// <summary>
		/// Slot of this entry in the owning heap's list. TCustomHeap.Add sets it, and
		/// IndexOf(THeapElement) and Delete(THeapElement) trust it. It stays 0 until the entry is
		/// added.
		/// </summary>
		internal int FIndex;
		/// <summary>
		/// The payload reference. The heap never looks inside it.
		/// </summary>
		internal object FItem;
		
		/// <summary>
		/// Protected internal, so only heap code and subclasses can move an entry's recorded slot.
		/// </summary>
		protected internal Int32 Index {
			get { Int32 Result = FIndex; return Result;}
			set { FIndex = value; }
		}
		
		/// <summary>
		/// Copies the item reference and the slot from another THeapElement. Any other source goes
		/// to the persistent helper's default Assign.
		/// </summary>
		public virtual void Assign(_Object Source) {
			if (Source is THeapElement) {
				FItem = ((Source as THeapElement)).Item;
				FIndex = ((Source as THeapElement)).Index;
			} else {
				TPersistentHelper.Assign(this,Source);
			}
		}
		
		/// <summary>
		/// Only the item is stored here. Priority subclasses set their own default in their
		/// constructors.
		/// </summary>
		public THeapElement(object Item) {
			TPersistentHelper.Create(this);
			FItem = Item;
		}
		
		/// <summary>
		/// Goes through ClassType() and the virtual Create, so a TIntHeapElement clones as a
		/// TIntHeapElement. Assign then copies the priority, the item and the index onto the new
		/// object.
		/// </summary>
		public virtual THeapElement Clone() {
			THeapElement Result = (ClassType() as THeapElementClass).Create(Item) as THeapElement;
			Result.Assign(this);
			return Result;
		}
		
		/// <summary>
		/// Drops the item but keeps Index, so a cleared entry still reports its old slot.
		/// </summary>
		public virtual void Clear() {
			FItem = null;
		}
		
		[Browsable(true)]
		public Object Item {
			get { Object Result = FItem; return Result;}
			set { FItem = value; }
		}
		protected internal virtual void AssignTo(_Object Dest) {
			TPersistentHelper.AssignTo(this,Dest);
		}
		
		/// <summary>
		/// The explicit interface members forward to the protected virtual versions, so subclass
		/// overrides also apply to calls made through ITPersistent.
		/// </summary>
		void ITPersistent.AssignTo(_Object Dest) {
			this.AssignTo(Dest);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer) {
			TPersistentHelper.DefineProperties(this,Filer);
		}
		
		void ITPersistent.DefineProperties(TFiler Filer) {
			this.DefineProperties(Filer);
		}
		
		protected internal virtual _Object GetOwner() {
			return TPersistentHelper.GetOwner(this);
		}
		
		_Object ITPersistent.GetOwner() {
			return this.GetOwner();
		}
		
		public virtual string GetNamePath() {
			return TPersistentHelper.GetNamePath(this);
		}
		
		public virtual IDesignerNotify GetRootDesigner() {
			return TPersistentHelper.GetRootDesigner(this);
		}
		
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[return: TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType() {
			return TObjectHelper.ClassType(this);
		}
		
		[TMethodAttribute(4u)]
		public static string ClassName(THeapElementClass Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(THeapElementClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self,Name);
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(THeapElementClass Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		public static Type ClassInfo(THeapElementClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(THeapElementClass Self, TClass AClass) {
			return TObjectHelper.InheritsFrom(Self,AClass);
		}
		
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(THeapElementClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self,AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(THeapElementClass Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self,ACode);
		}
		
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this,AName);
		}
		
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this,ref Message);
		}
		
		[ComVisible(false),CLSCompliant(false)]
		public partial class THeapElementClass : TClass {
			/// <summary>
			/// Single shared class reference, created once by the static constructor below.
			/// TCustomHeap's default constructor stores it as its element factory.
			/// </summary>
			public static new THeapElementClass Instance;
			public THeapElementClass(): base() {FInstanceTypeHandle = typeof(THeapElement).TypeHandle;}
			static THeapElementClass() {
				Instance = new THeapElementClass();
				// Forces THeapElement's static initialization right after Instance is set, so the
				// unit is initialized before this class reference is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(THeapElement).TypeHandle);
			}
			
			/// <summary>
			/// Virtual factory that TCustomHeap.Add calls through its stored element class.
			/// Subclass metaclasses override it to return their own entry type.
			/// </summary>
			public virtual new object Create(object Item) {
				object Result = new THeapElement(Item);
				return Result;
			}
		}
		static THeapElement() {
			// Runs the DataStructures unit's class constructor before this type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.DataStructures).TypeHandle);
		}
	}
}

namespace SolriRio.Common {
	[TUnitNameAttribute("SolriRio.Common.DataStructures")]
	public partial class TIntHeapElement: THeapElement {
		/// <summary>
		/// Defaults to -Int32.MaxValue, which is -2147483647, one above Int32.MinValue. Negating
		/// this value still fits in an int: -(-2147483647) = 2147483647.
		/// </summary>
		internal int FPriority;
		
		/// <summary>
		/// The priority is copied only when Source is a TIntHeapElement, and before the base copies
		/// the item and index. A plain THeapElement source leaves the priority unchanged.
		/// </summary>
		public override void Assign(_Object Source) {
			if (Source is TIntHeapElement) {
				FPriority = ((Source as TIntHeapElement)).Priority;
			}
			base.Assign(Source);
		}
		
		/// <summary>
		/// Resets the priority to the same sentinel the one-argument constructor uses, so a cleared
		/// entry matches a freshly made one.
		/// </summary>
		public override void Clear() {
			base.Clear();
			FPriority = -System.Int32.MaxValue;
		}
		
		/// <summary>
		/// Overload that clears the item but sets a chosen priority instead of the sentinel.
		/// </summary>
		public void Clear(Int32 Priority) {
			base.Clear();
			FPriority = Priority;
		}
		
		public TIntHeapElement(object Item): base(Item) {
			FPriority = -System.Int32.MaxValue;
		}
		
		public TIntHeapElement(object Item, Int32 Priority): base(Item) {
			FPriority = Priority;
		}
		
		[Browsable(true)]
		public Int32 Priority {
			get { Int32 Result = FPriority; return Result;}
			set { FPriority = value; }
		}

		[ComVisible(false),CLSCompliant(false)]
		public partial class TIntHeapElementClass: THeapElement.THeapElementClass {
			public static new TIntHeapElementClass Instance;
			/// <summary>
			/// Links this class reference to the base THeapElementClass instance as its parent.
			/// TObjectHelper's parent and inheritance queries use that link.
			/// </summary>
			public TIntHeapElementClass(): base() {FInstanceTypeHandle = typeof(TIntHeapElement).TypeHandle; FClassParent = THeapElement.THeapElementClass.Instance;}
			static TIntHeapElementClass() {
				Instance = new TIntHeapElementClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIntHeapElement).TypeHandle);
			}
			
			/// <summary>
			/// Called by Add when a heap is built with TIntHeapElementClass.Instance, so the new
			/// entry starts with the sentinel priority.
			/// </summary>
			public override object Create(object Item) {
				object Result = new TIntHeapElement(Item);
				return Result;
			}
			
			/// <summary>
			/// Extra factory overload that sets the priority at creation. Add does not call it.
			/// </summary>
			public virtual object Create(object Item, Int32 Priority) {
				object Result = new TIntHeapElement(Item, Priority);
				return Result;
			}
		}
		static TIntHeapElement() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.DataStructures).TypeHandle);
		}
	}
}

namespace SolriRio.Common {
	[TUnitNameAttribute("SolriRio.Common.DataStructures")]
	public partial class TFloatHeapElement: THeapElement {
		/// <summary>
		/// Default is the negative of MaxSingle, the lowest finite Single.
		/// </summary>
		internal float FPriority;
		
		/// <summary>
		/// Same order as the int variant: priority from a TFloatHeapElement source first, then the
		/// base copies the item and index.
		/// </summary>
		public override void Assign(_Object Source) {
			if (Source is TFloatHeapElement) {
				FPriority = ((Source as TFloatHeapElement)).Priority;
			}
			base.Assign(Source);
		}
		
		public override void Clear() {
			base.Clear();
			// Negates in Double and casts back to Single, giving the exact negative of MaxSingle.
			FPriority = (Single)(-(Double)(Borland.Vcl.Units.Math.MaxSingle));
		}
		
		/// <summary>
		/// Clears the item and sets the priority from the argument.
		/// </summary>
		public void Clear(Single Priority) {
			base.Clear();
			FPriority = Priority;
		}
		
		public TFloatHeapElement(object Item): base(Item) {
			FPriority = (Single)(-(Double)(Borland.Vcl.Units.Math.MaxSingle));
		}
		
		public TFloatHeapElement(object Item, Single Priority): base(Item) {
			FPriority = Priority;
		}
		
		[Browsable(true)]
		public Single Priority {
			get { Single Result = FPriority; return Result;}
			set { FPriority = value; }
		}

		[ComVisible(false),CLSCompliant(false)]
		public partial class TFloatHeapElementClass: THeapElement.THeapElementClass {
			public static new TFloatHeapElementClass Instance;
			/// <summary>
			/// Parent link as in the int variant. This keeps ancestry queries consistent for float
			/// entries.
			/// </summary>
			public TFloatHeapElementClass(): base() {FInstanceTypeHandle = typeof(TFloatHeapElement).TypeHandle; FClassParent = THeapElement.THeapElementClass.Instance;}
			static TFloatHeapElementClass() {
				Instance = new TFloatHeapElementClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFloatHeapElement).TypeHandle);
			}
			
			/// <summary>
			/// Used by Add when the heap's element class is TFloatHeapElementClass.Instance.
			/// </summary>
			public override object Create(object Item) {
				object Result = new TFloatHeapElement(Item);
				return Result;
			}
			
			public virtual object Create(object Item, Single Priority) {
				object Result = new TFloatHeapElement(Item, Priority);
				return Result;
			}
		}
		static TFloatHeapElement() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.DataStructures).TypeHandle);
		}
	}
}

namespace SolriRio.Common {
	[TUnitNameAttribute("SolriRio.Common.DataStructures")]
	public partial class TIHeapElement: _Object, ITPersistent {
		/// <summary>
		/// Same slot role as in THeapElement. This type does not derive from THeapElement, so
		/// TCustomHeap cannot hold it.
		/// </summary>
		internal int FIndex;
		internal object FItem;
		
		protected internal Int32 Index {
			get { Int32 Result = FIndex; return Result;}
			set { FIndex = value; }
		}
		
		/// <summary>
		/// Copies the index before the item, the reverse of THeapElement.Assign. The result is the
		/// same because the fields are independent.
		/// </summary>
		public virtual void Assign(_Object Source) {
			if (Source is TIHeapElement) {
				FIndex = ((Source as TIHeapElement)).Index;
				FItem = ((Source as TIHeapElement)).Item;
			} else {
				TPersistentHelper.Assign(this,Source);
			}
		}
		
		/// <summary>
		/// The IInterface attribute marks the item as an interface reference for the runtime
		/// library.
		/// </summary>
		public TIHeapElement([IInterface] object Item) {
			TPersistentHelper.Create(this);
			FItem = Item;
		}
		
		/// <summary>
		/// Builds a TIHeapElement directly instead of through the class reference, then copies the
		/// index and item with Assign.
		/// </summary>
		public virtual TIHeapElement Clone() {
			TIHeapElement Result = new TIHeapElement(Item);
			Result.Assign(this);
			return Result;
		}
		
		/// <summary>
		/// Clears only the item reference. Index is left unchanged.
		/// </summary>
		public virtual void Clear() {
			FItem = null;
		}
		
		[Browsable(true)]
		[IInterface]
		public object Item {
			[return: IInterface]
			get { object Result = FItem; return Result;}
			[param: IInterface]
			set { FItem = value; }
		}
		protected internal virtual void AssignTo(_Object Dest) {
			TPersistentHelper.AssignTo(this,Dest);
		}
		
		void ITPersistent.AssignTo(_Object Dest) {
			this.AssignTo(Dest);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer) {
			TPersistentHelper.DefineProperties(this,Filer);
		}
		
		void ITPersistent.DefineProperties(TFiler Filer) {
			this.DefineProperties(Filer);
		}
		
		protected internal virtual _Object GetOwner() {
			return TPersistentHelper.GetOwner(this);
		}
		
		_Object ITPersistent.GetOwner() {
			return this.GetOwner();
		}
		
		public virtual string GetNamePath() {
			return TPersistentHelper.GetNamePath(this);
		}
		
		public virtual IDesignerNotify GetRootDesigner() {
			return TPersistentHelper.GetRootDesigner(this);
		}
		
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[return: TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType() {
			return TObjectHelper.ClassType(this);
		}
		
		[TMethodAttribute(4u)]
		public static string ClassName(TIHeapElementClass Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(TIHeapElementClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self,Name);
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(TIHeapElementClass Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		public static Type ClassInfo(TIHeapElementClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(TIHeapElementClass Self, TClass AClass) {
			return TObjectHelper.InheritsFrom(Self,AClass);
		}
		
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TIHeapElementClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self,AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(TIHeapElementClass Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self,ACode);
		}
		
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this,AName);
		}
		
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this,ref Message);
		}
		
		[ComVisible(false),CLSCompliant(false)]
		public partial class TIHeapElementClass : TClass {
			public static new TIHeapElementClass Instance;
			public TIHeapElementClass(): base() {FInstanceTypeHandle = typeof(TIHeapElement).TypeHandle;}
			static TIHeapElementClass() {
				Instance = new TIHeapElementClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIHeapElement).TypeHandle);
			}
			
			/// <summary>
			/// Factory matching the THeapElementClass pattern for interface items.
			/// </summary>
			public virtual new object Create([IInterface] object Item) {
				object Result = new TIHeapElement(Item);
				return Result;
			}
		}
		static TIHeapElement() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.DataStructures).TypeHandle);
		}
	}
}

namespace SolriRio.Common {
	[TUnitNameAttribute("SolriRio.Common.DataStructures")]
	public abstract partial class TCustomHeap: _Object, IDisposable, ITPersistent {
		/// <summary>
		/// Set after the first Dispose so that later Dispose calls do nothing.
		/// </summary>
		protected bool Disposed_;
		/// <summary>
		/// Factory for new entries. It defaults to THeapElementClass.Instance and can be replaced
		/// through the second constructor.
		/// </summary>
		internal THeapElement.THeapElementClass FElementClass;
		/// <summary>
		/// Entries in heap order. Slot 0 is the root, and each entry's Index must equal its
		/// position here.
		/// </summary>
		internal TObjectList FHeap;
		/// <summary>
		/// Heap direction. It starts at the enum's default value until Order is set.
		/// </summary>
		internal THeapOrder FOrder;
		/// <summary>
		/// Called by Add with the new entry's slot and by SetOrder for every slot from 1 upward. It
		/// returns a THeapElement.
		/// </summary>
		protected internal abstract THeapElement PushUp(int Index);
		protected internal abstract THeapElement PushDown(int Parent);
		/// <summary>
		/// Payload lookup left to subclasses, unlike IndexOf(THeapElement), which only reads the
		/// stored Index.
		/// </summary>
		public abstract int IndexOf(object Item);
		/// <summary>
		/// Removal by slot, returning an object. Delete(THeapElement) forwards here with the
		/// entry's stored Index.
		/// </summary>
		public abstract object Delete(int Index);
		public abstract int ModifyPriority(THeapElement Index);
		
		/// <summary>
		/// Uses an as-cast, so a list entry that is not a THeapElement comes back as null.
		/// </summary>
		internal THeapElement GetElement(Int32 Index) {
			THeapElement Result = (Heap.get_Items(Index) as THeapElement);
			return Result;
		}
		
		/// <summary>
		/// Virtual so that Count can be redefined by subclasses. The base returns the list length.
		/// </summary>
		protected internal virtual Int32 GetCount() {
			Int32 Result = Heap.Count;
			return Result;
		}
		
		/// <summary>
		/// Returns the payload of the entry at a slot rather than the entry itself.
		/// </summary>
		protected internal virtual object GetItem(Int32 Index) {
			object Result = this[Index].Item;
			return Result;
		}
		
		/// <summary>
		/// Does nothing if the order is unchanged. Otherwise it re-sifts each entry from slot 1
		/// upward, since slot 0 has no parent. With 3 entries this calls PushUp(1) and then
		/// PushUp(2).
		/// </summary>
		protected internal virtual void SetOrder([In] THeapOrder Value) {
			if (Value != FOrder) {
				FOrder = Value;
				// With zero or one entry there is nothing to reorder, so the loop is skipped.
				if (Count > 1) {
					for (Int32 I = 1; I < Heap.Count; I++) PushUp(I);
				}
			}
		}
		
		/// <summary>
		/// Read-only access to the list for subclasses. The list object itself can still be changed
		/// through it.
		/// </summary>
		protected internal TObjectList Heap {
			get {
				TObjectList Result = FHeap;
				return Result;
			}
		}
		
		protected internal THeapElement.THeapElementClass ElementClass {
			get {
				THeapElement.THeapElementClass Result = FElementClass;
				return Result;
			}
		}
		
		/// <summary>
		/// The indexer is named Element, so it is exposed under that name rather than as Item.
		/// </summary>
		[IndexerName("Element")]
		protected internal THeapElement this[int Index] {
			get {
				THeapElement Result = GetElement(Index);
				return Result;
			}
		}
		
		/// <summary>
		/// Clears this heap first, then takes the source's order directly without re-sifting. It
		/// appends clones in the source's slot order, and each clone also receives its Index, so
		/// the layout matches the source.
		/// </summary>
		public virtual void Assign(_Object Source) {
			if (Source is TCustomHeap) {
				Clear();
				FOrder = ((Source as TCustomHeap)).Order;
				for (Int32 I = 0, Last = (((Source as TCustomHeap)).Heap.Count-1); I <= Last; I++) {
					Heap.Add((Source as TCustomHeap)[I].Clone());
				}
			} else {
				TPersistentHelper.Assign(this,Source);
			}
		}
		
		/// <summary>
		/// Creates the entry through ElementClass so the heap holds the configured entry type. The
		/// entry is appended at the end and given that slot as its Index. Example: with 4 entries
		/// the new one gets Index 4 and PushUp(4) runs. The entry is returned for later use with
		/// Delete or ModifyPriority.
		/// </summary>
		public virtual THeapElement Add(object Item) {
			THeapElement Result = ElementClass.Create(Item) as THeapElement;
			Heap.Add(Result);
			Result.Index = (Heap.Count-1);
			if (Heap.Count > 1) {
				PushUp(Result.Index);
			}
			return Result;
		}
		
		/// <summary>
		/// A direct read of the stored Index with no search. It does not check that the entry
		/// belongs to this heap.
		/// </summary>
		public int IndexOf(THeapElement Item) {
			int Result = Item.Index;
			return Result;
		}
		
		/// <summary>
		/// Uses the plain THeapElementClass, so Add creates THeapElement entries with no priority.
		/// </summary>
		public TCustomHeap() {
			TPersistentHelper.Create(this);
			FHeap = new TObjectList();
			FElementClass = THeapElement.THeapElementClass.Instance;
		}
		
		/// <summary>
		/// Lets a subclass choose the entry type, for example TIntHeapElementClass.Instance, which
		/// Add then uses for every new entry.
		/// </summary>
		public TCustomHeap(THeapElement.THeapElementClass ElementClass) {
			TPersistentHelper.Create(this);
			FHeap = new TObjectList();
			FElementClass = ElementClass;
		}
		
		/// <summary>
		/// Frees the list only on the first call. Later calls see Disposed_ and return without
		/// doing anything.
		/// </summary>
		public virtual void Dispose() {
			if (!Disposed_) {
				Heap.Free();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Empties the list. The order setting is kept.
		/// </summary>
		public virtual void Clear() {
			Heap.Clear();
		}
		
		/// <summary>
		/// Routes through the entry's stored Index, so that Index must be current for the right
		/// slot to be removed.
		/// </summary>
		public object Delete(THeapElement Index) {
			object Result = Delete(Index.Index);
			return Result;
		}
		
		/// <summary>
		/// SpecialName accessor that exposes payloads by slot, wrapping the virtual GetItem.
		/// </summary>
		[SpecialName]
		public object get_Item(int Index) {
			object Result = GetItem(Index);
			return Result;
		}
		
		[Browsable(false)]
		public Int32 Count {
			get {
				Int32 Result = GetCount();
				return Result;
			}
		}
		
		[Browsable(false)]
		public THeapOrder Order {
			get {
				THeapOrder Result = FOrder;
				return Result;
			}
			[param: In]
			set { SetOrder(value); }
		}
		protected internal virtual void AssignTo(_Object Dest) {
			TPersistentHelper.AssignTo(this,Dest);
		}
		
		void ITPersistent.AssignTo(_Object Dest) {
			this.AssignTo(Dest);
		}
		
		/// <summary>
		/// Forwards to the persistent helper. The explicit interface member below calls this
		/// virtual method so overrides apply.
		/// </summary>
		protected internal virtual void DefineProperties(TFiler Filer) {
			TPersistentHelper.DefineProperties(this,Filer);
		}
		
		void ITPersistent.DefineProperties(TFiler Filer) {
			this.DefineProperties(Filer);
		}
		
		protected internal virtual _Object GetOwner() {
			return TPersistentHelper.GetOwner(this);
		}
		
		_Object ITPersistent.GetOwner() {
			return this.GetOwner();
		}
		
		public virtual string GetNamePath() {
			return TPersistentHelper.GetNamePath(this);
		}
		
		public virtual IDesignerNotify GetRootDesigner() {
			return TPersistentHelper.GetRootDesigner(this);
		}
		
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[return: TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType() {
			return TObjectHelper.ClassType(this);
		}
		
		[TMethodAttribute(4u)]
		public static string ClassName(TCustomHeapClass Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(TCustomHeapClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self,Name);
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(TCustomHeapClass Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		public static Type ClassInfo(TCustomHeapClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(TCustomHeapClass Self, TClass AClass) {
			return TObjectHelper.InheritsFrom(Self,AClass);
		}
		
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TCustomHeapClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self,AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(TCustomHeapClass Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self,ACode);
		}
		
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this,AName);
		}
		
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this,ref Message);
		}
		
		[ComVisible(false),CLSCompliant(false)]
		public partial class TCustomHeapClass : TClass {
			public static new TCustomHeapClass Instance;
			/// <summary>
			/// Records TCustomHeap's type handle for TObjectHelper's class queries.
			/// </summary>
			public TCustomHeapClass(): base() {FInstanceTypeHandle = typeof(TCustomHeap).TypeHandle;}
			static TCustomHeapClass() {
				Instance = new TCustomHeapClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomHeap).TypeHandle);
			}
			
			/// <summary>
			/// Factory based on Activator.CreateInstance, taking the type TCustomHeap itself.
			/// </summary>
			public virtual new object Create() {
				object Result = Activator.CreateInstance(typeof(TCustomHeap));
				return Result;
			}
			
			/// <summary>
			/// The element class is passed as the single constructor argument, which selects the
			/// TCustomHeap(THeapElementClass) constructor.
			/// </summary>
			public virtual new object Create(THeapElement.THeapElementClass ElementClass) {
				object Result = Activator.CreateInstance(typeof(TCustomHeap), new object[] { ElementClass });
				return Result;
			}
		}
		static TCustomHeap() {
			// Runs the DataStructures unit's class constructor before TCustomHeap is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.DataStructures).TypeHandle);
		}
	}
}
