/*
 * Two list classes hold interface references and share the same index-checked list operations, but
 * they store items differently. TIFixedList writes into an array supplied by the caller, has a
 * capacity fixed at construction, throws once it is full and raises no notifications.
 * TGInterfaceList wraps an ArrayList and keeps its own FCapacity in step with that list's
 * capacity, raising it through Grow or SetCapacity. It reports non-null items that are added,
 * removed or replaced through the virtual Notify hook. In both classes FCount is the item count,
 * and an out-of-range index raises EListError with a resource-loaded message.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

using Borland.Delphi;
using Borland.Delphi.Units;
using SolriRio.Common.Units;
using Borland.Vcl;

using IDispatch = Borland.Vcl.__n55dcf512b8b3d981086a5e3e;

namespace SolriRio.Common
{

	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public partial class TIFixedList : MarshalByRefObject, IDisposable, IDispatch
	{
		/// <summary>
		/// Heap becomes the backing store as passed, so items written here land in the caller's
		/// array; Size becomes FCapacity and must not exceed Heap.Length, because Add and Insert
		/// compare only against FCapacity before writing.
		/// </summary>
		public TIFixedList([In] object[] Heap, [In] int Size)
		{
			FSpace = new object[25];
			TPersistentHelper.Create(this);
			FCapacity = Size;
			FList = Heap;
		}

		/// <summary>
		/// Only marks the instance disposed; the items stay in the array and the count is
		/// unchanged.
		/// </summary>
		virtual public void Dispose()
		{
			if (!Disposed_)
				Disposed_ = true;
		}

		#region Public members

		/// <summary>
		/// Copying from another TIFixedList clears this list through the virtual Clear, then
		/// appends the source items in order with Add; if the source holds more items than this
		/// capacity, Add throws partway and the items already copied stay. Any other source goes to
		/// TPersistentHelper.
		/// </summary>
		virtual public void Assign(MarshalByRefObject Source)
		{
			if (Source is TIFixedList)
			{
				Clear();
				var source = (TIFixedList)Source;
				var last = source.Count - 1;
				for (var i = 0; i <= last; i++)
					Add(source[i]);
			}
			else
				TPersistentHelper.Assign(this, Source);
		}

		/// <summary>
		/// Only resets the count; references beyond it stay in the backing array until they are
		/// overwritten.
		/// </summary>
		virtual public void Clear() => FCount = 0;

		public void Delete(int Index)
		{
			var item = this[Index];
			if (Index < 0 || Index >= FCount)
			{
				Borland.Vcl.EListError.__nca9622a05f91a14096c68638 errorKind = Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c;
				string message = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError");
				object[] args = new object[1];
				args[0] = Index;
				throw Borland.Vcl.EListError.CreateFmt(errorKind, message, args);
			}
			// Example: with FCount 4, deleting index 1 drops FCount to 3, the loop moves slots 2
			// and 3 down to 1 and 2, and slot 3 is cleared below.
			FCount = checked(FCount - 1);
			if (Index < FCount)
			{
				for (var i = Index; i < FCount; i++)
					FList[i] = FList[checked(i + 1)];
			}
			// Count now equals the reduced FCount, so this clears the slot vacated at the old end.
			FList[Count] = null;
		}

		/// <summary>
		/// Both indexes are checked before any write, so a bad index leaves the list unchanged;
		/// equal indexes swap an item with itself.
		/// </summary>
		public void Exchange(int Index1, int Index2)
		{
			object item;
			if (Index1 < 0 || Index1 >= FCount)
			{
				Borland.Vcl.EListError.__nca9622a05f91a14096c68638 errorKind = Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c;
				string message = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError");
				object[] args = new object[1];
				args[0] = Index1;
				throw Borland.Vcl.EListError.CreateFmt(errorKind, message, args);
			}
			if (Index2 < 0 || Index2 >= FCount)
			{
				Borland.Vcl.EListError.__nca9622a05f91a14096c68638 errorKind = Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c;
				string message = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError");
				object[] args = new object[1];
				args[0] = Index2;
				throw Borland.Vcl.EListError.CreateFmt(errorKind, message, args);
			}
			item = FList[Index1];
			FList[Index1] = FList[Index2];
			FList[Index2] = item;
		}

		/// <summary>
		/// Reads through Get, so an empty list throws EListError rather than returning null.
		/// </summary>
		[return: IInterface]
		public object First() => Get(0);

		/// <summary>
		/// The object != operator compares references, so only the very same instance matches;
		/// returns the first match from index 0, or -1.
		/// </summary>
		public int IndexOf([In][IInterface] object Item)
		{
			var index = 0;
			for (; (index < FCount) && (FList[index] != Item); index = checked(index + 1))
			{
			}
			if (index == FCount)
				index = -1;
			return index;
		}

		/// <summary>
		/// Appends at index FCount and returns that index; when the list is full it throws a
		/// System.Exception with a resource-loaded message instead of growing, and the list is
		/// unchanged.
		/// </summary>
		public int Add([In][IInterface] object Item)
		{
			var index = FCount;
			if (index == FCapacity)
				throw new System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.RSConstants), "SolriRio.Common.RSConstants:SDemoOutOfMemory"));
			FList[index] = Item;
			FCount = checked(FCount + 1);
			return index;
		}

		/// <summary>
		/// Index may equal FCount, which appends.
		/// </summary>
		public void Insert(int Index, [In][IInterface] object Item)
		{
			if (Index < 0 || Index > FCount)
			{
				Borland.Vcl.EListError.__nca9622a05f91a14096c68638 errorKind = Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c;
				string message = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError");
				object[] args = new object[1];
				args[0] = Index;
				throw Borland.Vcl.EListError.CreateFmt(errorKind, message, args);
			}
			if (FCount == FCapacity)
				throw new System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.RSConstants), "SolriRio.Common.RSConstants:SDemoOutOfMemory"));
			if (Index < FCount)
				checked {
					// Example: with FCount 3 and Index 1, slots 1..2 move to 2..3 (Array.Copy
					// handles the overlapping ranges), then the item fills slot 1 and FCount
					// becomes 4.
					Array.Copy(FList, Index, FList, Index + 1, FCount - Index);
			}
			FList[Index] = Item;
			FCount = checked(FCount + 1);
		}

		[return: IInterface]
		public object Last() => Get(checked(FCount - 1));

		/// <summary>
		/// Removes only the first reference-equal occurrence and returns its former index, or -1
		/// with no change.
		/// </summary>
		public int Remove([In][IInterface] object Item)
		{
			var index = IndexOf(Item);
			if (index != -1)
				Delete(index);
			return index;
		}
		#endregion //public members

		#region Public property implementations
		/// <summary>
		/// Read-only: the capacity is fixed by the constructor's Size.
		/// </summary>
		[Browsable(false)]
		public int Capacity => FCapacity;

		[Browsable(false)]
		public int Count
		{
			get => FCount;
			set => SetCount(value);
		}

		[Browsable(false), IndexerName("Items")]
		public object this[int Index] { [return: IInterface] get => Get(Index); [param: IInterface] set => Put(Index, value); }
		#endregion //Public property implementations

		#region Protected members
		/// <summary>
		/// The common bounds check behind the indexer, First and Last.
		/// </summary>
		[return: IInterface]
		protected internal object Get(int Index)
		{
			if (Index < 0 || Index >= FCount)
			{
				Borland.Vcl.EListError.__nca9622a05f91a14096c68638 errorKind = Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c;
				string message = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError");
				object[] args = new object[1];
				args[0] = Index;
				throw Borland.Vcl.EListError.CreateFmt(errorKind, message, args);
			}
			return FList[Index];
		}

		/// <summary>
		/// Replaces an item in place without changing FCount; Index must already be inside the
		/// list, so Put cannot append.
		/// </summary>
		protected internal void Put(int Index, [IInterface] object Item)
		{
			object oldItem;
			if (Index < 0 || Index >= FCount)
			{
				Borland.Vcl.EListError.__nca9622a05f91a14096c68638 errorKind = Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c;
				string message = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError");
				object[] args = new object[1];
				args[0] = Index;
				throw Borland.Vcl.EListError.CreateFmt(errorKind, message, args);
			}
			oldItem = FList[Index];
			FList[Index] = Item;
		}

		/// <summary>
		/// Growing fills the new slots with null. Shrinking deletes from the highest index
		/// downward, so each Delete removes the current last item and nothing shifts; for example,
		/// going from 5 to 2 deletes indexes 4, 3 and 2.
		/// </summary>
		protected internal void SetCount(int NewCount)
		{
			// A count outside 0..134217727 is rejected as an index error before the capacity is
			// checked.
			if (NewCount < 0 || NewCount > 134217727)
			{
				Borland.Vcl.EListError.__nca9622a05f91a14096c68638 errorKind = Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c;
				string message = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError");
				object[] args = new object[1];
				args[0] = NewCount;
				throw Borland.Vcl.EListError.CreateFmt(errorKind, message, args);
			}
			// A count above the fixed capacity throws the same resource-loaded exception as an Add
			// on a full list.
			if (NewCount > FCapacity)
				throw new System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.RSConstants), "SolriRio.Common.RSConstants:SDemoOutOfMemory"));
			if (NewCount > FCount)
			{
				for (var i = FCount; i < NewCount; i++)
					FList[i] = null;
			}
			else
			{
				for (var i = checked(FCount - 1); i >= NewCount; i--)
					Delete(i);
			}
			FCount = NewCount;
		}

		#region IPersistent
		/// <summary>
		/// The explicit IDispatch members route interface calls to these protected virtual methods,
		/// so overrides in derived classes take effect either way.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest) => TPersistentHelper.AssignTo(this, Dest);

		void IDispatch.AssignTo(MarshalByRefObject Dest) { this.AssignTo(Dest); }

		protected internal virtual void DefineProperties(TFiler Filer) => TPersistentHelper.DefineProperties(this, Filer);
		void IDispatch.DefineProperties(TFiler Filer) { this.DefineProperties(Filer); }

		protected internal virtual MarshalByRefObject GetOwner() => TPersistentHelper.GetOwner(this);
		MarshalByRefObject IDispatch.GetOwner() { return this.GetOwner(); }
		#endregion

		#endregion //Protected members

		#region IPersistent

		virtual public string GetNamePath() => TPersistentHelper.GetNamePath(this);
		virtual public IDesignerNotify GetRootDesigner() => TPersistentHelper.GetRootDesigner(this);
		#endregion //IPersistent

		#region IUnknown
		#endregion //IUnknown
		#region CObject
		/// <summary>
		/// These members forward to TObjectHelper; the static ones take the MetaClass as the class
		/// reference.
		/// </summary>
		public void Free() => Borland.Delphi.TObjectHelper.Free(this);

		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => Borland.Delphi.TObjectHelper.ClassType(this);

		[TMethodAttribute(4)]
		public static string ClassName(MetaClass Self) => Borland.Delphi.TObjectHelper.ClassName(Self);

		[TMethodAttribute(4)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name) => Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);

		[TMethodAttribute(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self) => Borland.Delphi.TObjectHelper.ClassParent(Self);

		[TMethodAttribute(4)]
		public static Type ClassInfo(MetaClass Self) => Borland.Delphi.TObjectHelper.ClassInfo(Self);

		[TMethodAttribute(4)]
		public static bool InheritsFrom(MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);

		[TMethodAttribute(4)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName) => Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);

		[TMethodAttribute(4)]
		public static string MethodName(MetaClass Self, MemberInfo ACode) => Borland.Delphi.TObjectHelper.MethodName(Self, ACode);


		public object FieldAddress([In] string AName) => Borland.Delphi.TObjectHelper.FieldAddress(this, AName);

		public void Dispatch(ref object Message) => Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);

		/// <summary>
		/// Runs the InterfaceCollections unit's class constructor before this type is first used.
		/// </summary>
		static TIFixedList() => RuntimeHelpers.RunClassConstructor(typeof(Units.InterfaceCollections).TypeHandle);

		[CLSCompliant(false), ComVisible(false)]
		public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Creates the shared Instance, then runs TIFixedList's static constructor, which in
			/// turn initializes the unit.
			/// </summary>
			static MetaClass() { Instance = new MetaClass(); RuntimeHelpers.RunClassConstructor(typeof(TIFixedList).TypeHandle); }
			public MetaClass() => FInstanceTypeHandle = typeof(TIFixedList).TypeHandle;

			/// <summary>
			/// Both overloads of __n44d8890f883820620ec58307 construct a new TIFixedList, passing
			/// Heap and Size through when given; they are virtual so that derived metaclasses can
			/// return their own type.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307() => new TIFixedList();

			public virtual object __n44d8890f883820620ec58307([In] object[] Heap, [In] int Size) => new TIFixedList(Heap, Size);

		}
		#endregion //CObject
	}

	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public partial class TGInterfaceList : MarshalByRefObject, IDisposable, IDispatch
	{
		/// <summary>
		/// Starts with an empty ArrayList; FCapacity is tracked separately and changes only through
		/// Grow or SetCapacity.
		/// </summary>
		public TGInterfaceList()
		{
			TPersistentHelper.Create(this);
			FList = new ArrayList();
		}

		/// <summary>
		/// The first call clears the list, so Notify sees lnDeleted for each non-null item, and
		/// then marks the instance disposed; later calls do nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				Clear();
				Disposed_ = true;
			}
		}

		#region Public members

		/// <summary>
		/// Growing when FCount reaches FCapacity keeps FCapacity at least as large as the item
		/// count. The returned index is the count before the add, and a null item is stored but not
		/// notified.
		/// </summary>
		public int Add([In][IInterface] object Item)
		{
			var index = FCount;
			if (index == FCapacity)
				Grow();
			List.Add(Item);
			FCount = checked(FCount + 1);
			if (Item != null)
				Notify(Item, TListNotification.lnAdded);
			return index;
		}

		/// <summary>
		/// Copying from another TGInterfaceList clears this list, notifying deletions and dropping
		/// capacity to 0, then re-adds the source items in order, so Notify sees each non-null item
		/// as lnAdded.
		/// </summary>
		virtual public void Assign(MarshalByRefObject Source)
		{
			if (Source is TGInterfaceList)
			{
				Clear();
				var source = (TGInterfaceList)Source;
				var last = source.Count - 1;
				for (var i = 0; i <= last; i++)
					Add(source[i]);
			}
			else
				TPersistentHelper.Assign(this, Source);
		}

		/// <summary>
		/// SetCount(0) has to run first because SetCapacity rejects any capacity below the current
		/// count.
		/// </summary>
		virtual public void Clear()
		{
			this.SetCount(0);
			this.SetCapacity(0);
		}

		public void Delete(int Index)
		{
			// MetaClass.Error always throws, so the code below runs only with a valid index.
			if (Index < 0 || Index >= FCount)
			{
				(Borland.Delphi.Units.System.GetMetaFromObject(this) as TGInterfaceList.MetaClass).Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
			}
			// The item is read before RemoveAt so that Notify can still receive it.
			var item = List[Index];
			FList.RemoveAt(Index);
			FCount = checked(FCount - 1);
			if (item != null)
				Notify(item, TListNotification.lnDeleted);
		}

		/// <summary>
		/// Swaps the items directly in the ArrayList, bypassing Put, so no notification is raised;
		/// both indexes are validated first.
		/// </summary>
		public void Exchange(int Index1, int Index2)
		{
			if (Index1 < 0 || Index1 >= FCount)
			{
				(Borland.Delphi.Units.System.GetMetaFromObject(this) as TGInterfaceList.MetaClass).Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index1);
			}
			if (Index2 < 0 || Index2 >= FCount)
			{
				(Borland.Delphi.Units.System.GetMetaFromObject(this) as TGInterfaceList.MetaClass).Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index2);
			}
			var item = FList[Index1];
			FList[Index1] = FList[Index2];
			FList[Index2] = item;
		}

		/// <summary>
		/// Runs one Grow step only when the list is full and returns this list for chaining; a list
		/// with spare room is left as it is.
		/// </summary>
		public TGInterfaceList Expand()
		{
			if (FCount == FCapacity)
				Grow();
			return this;
		}

		[return: IInterface]
		public object First() => Get(0);

		/// <summary>
		/// Uses object.Equals, so an equal but distinct object matches and a null Item finds the
		/// first null slot; returns -1 when there is no match.
		/// </summary>
		public int IndexOf([In][IInterface] object Item)
		{
			var index = 0;
			for (; (index < FCount) && !object.Equals(FList[index], Item); index = checked(index + 1))
			{
			}
			if (index == FCount)
				index = -1;
			return index;
		}

		public void Insert(int Index, [In][IInterface] object Item)
		{
			if (Index < 0 || Index > FCount)
			{
				(Borland.Delphi.Units.System.GetMetaFromObject(this) as TGInterfaceList.MetaClass).Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
			}
			// Growing first keeps FCapacity at least equal to the count after the insert;
			// ArrayList.Insert shifts the later items up by one.
			if (FCount == FCapacity)
				Grow();
			FList.Insert(Index, Item);
			FCount = checked(FCount + 1);
			if (Item != null)
				Notify(Item, TListNotification.lnAdded);
		}

		/// <summary>
		/// On an empty list this asks Get for index -1, which raises EListError.
		/// </summary>
		[return: IInterface]
		public object Last() => Get(checked(FCount - 1));

		/// <summary>
		/// Only NewIndex is checked here; Get validates CurIndex. The slot is nulled before Delete
		/// and a null is inserted, so neither step notifies, and the item is then written straight
		/// into the ArrayList without Put, so a move raises no notifications. Example: for [A,B,C],
		/// Move(0,2) takes A, deletes slot 0 to give [B,C], inserts null to give [B,C,null], then
		/// stores A to give [B,C,A].
		/// </summary>
		public void Move(int CurIndex, int NewIndex)
		{
			if (CurIndex != NewIndex)
			{
				if (NewIndex < 0 || NewIndex >= FCount)
				{
					(Borland.Delphi.Units.System.GetMetaFromObject(this) as TGInterfaceList.MetaClass).Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), NewIndex);
				}
				var item = Get(CurIndex);
				List[CurIndex] = null;
				Delete(CurIndex);
				Insert(NewIndex, null);
				List[NewIndex] = item;
			}
		}

		/// <summary>
		/// Removes the first Equals match and returns its index, or returns -1 and leaves the list
		/// unchanged.
		/// </summary>
		public int Remove([In][IInterface] object Item)
		{
			var index = IndexOf(Item);
			if (index >= 0)
				Delete(index);
			return index;
		}

		/// <summary>
		/// Walks from the end so that deleting a null slot never shifts an index not yet visited,
		/// and Delete skips Notify for nulls. Example: [A,null,B,null] deletes index 3, then index
		/// 1, leaving [A,B]. Capacity is unchanged.
		/// </summary>
		public void Pack()
		{
			for (var i = checked(FCount - 1); i >= 0; i--)
			{
				if (this[i] == null)
					Delete(i);
			}
		}

		/// <summary>
		/// Sorts the ArrayList in place over indexes 0..Count-1 using the given comparison; an
		/// empty list is left untouched.
		/// </summary>
		public void Sort(TListSortCompare2 Compare)
		{
			if ((FList != null) && (Count > 0))
				Units.InterfaceCollections.QuickSort(FList, 0, checked(Count - 1), Compare);
		}
		#endregion //public members

		#region Public property implementations

		[Browsable(false)]
		public int Capacity { get => FCapacity; set => SetCapacity(value); }

		[Browsable(false)]
		public int Count { get => FCount; set => SetCount(value); }

		[Browsable(false), IndexerName("Items")]
		public object this[int Index] { [return: IInterface] get => Get(Index); [param: In][param: IInterface] set => Put(Index, value); }

		/// <summary>
		/// Exposes the backing ArrayList itself; changing it directly skips the FCount and
		/// FCapacity bookkeeping and Notify.
		/// </summary>
		[Browsable(false)]
		public ArrayList List => FList;
		#endregion //Public property implementations

		#region Protected methods
		[return: IInterface]
		protected internal object Get(int Index)
		{
			if (Index < 0 || Index >= FCount)
			{
				(Borland.Delphi.Units.System.GetMetaFromObject(this) as TGInterfaceList.MetaClass).Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
			}
			return List[Index];
		}

		/// <summary>
		/// The step depends on the current capacity: a quarter above 64, 16 above 8, otherwise 4.
		/// Example: 0→4→8→12→28→44→60→76, and 76 then grows by 19 to 95.
		/// </summary>
		protected internal virtual void Grow()
		{
			int delta;
			if (FCapacity > 64)
				delta = FCapacity / 4;
			else
				if (FCapacity > 8)
				delta = 16;
			else
				delta = 4;
			SetCapacity(checked(FCapacity + delta));
		}

		/// <summary>
		/// An empty hook for derived classes to override; this class calls it only with non-null
		/// items.
		/// </summary>
		virtual protected internal void Notify([In][IInterface] object Ptr, TListNotification Action)
		{
		}

		/// <summary>
		/// A replacement notifies lnDeleted for the old item before lnAdded for the new one, each
		/// only when non-null; storing the same item again still raises both.
		/// </summary>
		protected internal void Put(int Index, [In][IInterface] object Item)
		{
			if (Index < 0 || Index >= FCount)
			{
				(Borland.Delphi.Units.System.GetMetaFromObject(this) as TGInterfaceList.MetaClass).Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
			}
			object oldItem = List[Index];
			List[Index] = Item;
			if (oldItem != null)
				Notify(oldItem, TListNotification.lnDeleted);
			if (Item != null)
				Notify(Item, TListNotification.lnAdded);
		}

		/// <summary>
		/// A capacity below FCount or above 134217727 raises EListError. Otherwise a changed value
		/// is applied to the ArrayList first and then to FCapacity, which keeps the two equal.
		/// </summary>
		protected internal void SetCapacity(int NewCapacity)
		{
			if (NewCapacity < FCount || NewCapacity > 134217727)
			{
				(Borland.Delphi.Units.System.GetMetaFromObject(this) as TGInterfaceList.MetaClass).Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListCapacityError"), NewCapacity);
			}
			if (NewCapacity != FCapacity)
			{
				FList.Capacity = NewCapacity;
				FCapacity = NewCapacity;
			}
		}

		protected internal void SetCount(int NewCount)
		{
			if (NewCount < 0 || NewCount > 134217727)
			{
				(Borland.Delphi.Units.System.GetMetaFromObject(this) as TGInterfaceList.MetaClass).Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListCountError"), NewCount);
			}
			// Raising the count past the capacity sets the capacity to exactly the new count, not
			// to one of Grow's steps.
			if (NewCount > FCapacity)
				SetCapacity(NewCount);
			if (NewCount > FCount)
			{
				// The new slots are filled with nulls through AddRange, and none of them is
				// notified.
				var added = checked(NewCount - Count);
				FList.AddRange(new object[added < 0 ? 0 : added]);
			}
			else
			{
				// Shrinking deletes from the end, so each removed non-null item is notified as
				// lnDeleted, and Delete lowers FCount as it goes.
				for (var i = checked(FCount - 1); i >= NewCount; i--)
					Delete(i);
			}
			// When shrinking, Delete has already brought FCount down to NewCount; this assignment
			// matters when growing.
			FCount = NewCount;
		}
		#endregion //Protected methods

		#region IPersistent

		/// <summary>
		/// The explicit IDispatch members below route interface calls to these protected virtual
		/// methods, so overrides take effect.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest) => TPersistentHelper.AssignTo(this, Dest);

		void IDispatch.AssignTo(MarshalByRefObject Dest) { this.AssignTo(Dest); }

		protected internal virtual void DefineProperties(TFiler Filer) => TPersistentHelper.DefineProperties(this, Filer);

		void IDispatch.DefineProperties(TFiler Filer) { this.DefineProperties(Filer); }

		protected internal virtual MarshalByRefObject GetOwner() => TPersistentHelper.GetOwner(this);

		MarshalByRefObject IDispatch.GetOwner() { return this.GetOwner(); }

		virtual public string GetNamePath() => TPersistentHelper.GetNamePath(this);

		virtual public IDesignerNotify GetRootDesigner() => TPersistentHelper.GetRootDesigner(this);
		#endregion //IPersistent

		#region IUnknown
		#endregion //IUnknown

		#region CObject
		/// <summary>
		/// These members forward to TObjectHelper; the static ones take the MetaClass as the class
		/// reference.
		/// </summary>
		public void Free() => Borland.Delphi.TObjectHelper.Free(this);

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => Borland.Delphi.TObjectHelper.ClassType(this);

		[TMethodAttribute(4)]
		public static string ClassName(MetaClass Self) => Borland.Delphi.TObjectHelper.ClassName(Self);

		[TMethodAttribute(4)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name) => Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);

		[TMethodAttribute(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self) => Borland.Delphi.TObjectHelper.ClassParent(Self);

		[TMethodAttribute(4)]
		public static Type ClassInfo(MetaClass Self) => Borland.Delphi.TObjectHelper.ClassInfo(Self);

		[TMethodAttribute(4)]
		public static bool InheritsFrom(MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);

		[TMethodAttribute(4)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName) => Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);

		[TMethodAttribute(4)]
		public static string MethodName(MetaClass Self, MemberInfo ACode) => Borland.Delphi.TObjectHelper.MethodName(Self, ACode);


		public object FieldAddress([In] string AName) => Borland.Delphi.TObjectHelper.FieldAddress(this, AName);

		public void Dispatch(ref object Message) => Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);

		/// <summary>
		/// Runs the InterfaceCollections unit's class constructor before this type is first used.
		/// </summary>
		static TGInterfaceList() => RuntimeHelpers.RunClassConstructor(typeof(Units.InterfaceCollections).TypeHandle);

		[CLSCompliant(false), ComVisible(false)]
		public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Creates the shared Instance, then runs TGInterfaceList's static constructor, which
			/// initializes the unit.
			/// </summary>
			static MetaClass() { Instance = new MetaClass();RuntimeHelpers.RunClassConstructor(typeof(TGInterfaceList).TypeHandle);}

			public MetaClass() => FInstanceTypeHandle = typeof(TGInterfaceList).TypeHandle;

			public virtual object __n44d8890f883820620ec58307() => new TGInterfaceList();

			/// <summary>
			/// Always throws an EListError whose message Msg is formatted with Data as its single
			/// argument; every caller relies on it never returning.
			/// </summary>
			public virtual void Error([In] string Msg, int Data)
			{
				Borland.Vcl.EListError.__nca9622a05f91a14096c68638 errorKind = Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c;
				object[] args = new object[1];
				args[0] = Data;
				throw Borland.Vcl.EListError.CreateFmt(errorKind, Msg, args);
			}

		}
		#endregion //CObject

	} // TG type list
}
