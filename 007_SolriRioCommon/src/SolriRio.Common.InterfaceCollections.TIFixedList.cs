/*
 * Keeps an ordered list of object references inside an array the caller passes to the constructor,
 * with a fixed capacity that never grows. Count marks how many leading slots are in use, and Add,
 * Insert, Delete and SetCount keep those slots packed from index 0 with no gaps. Indexed reads and
 * writes go through Get and Put, which reject any index outside 0..Count-1 with EListError. Adding
 * past Capacity raises a plain Exception instead. Remove combines IndexOf and Delete, and First
 * and Last are Get(0) and Get(Count-1).
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio.Common
{
		[Borland.Delphi.TUnitName("SolriRio.Common.InterfaceCollections")]
		public partial class TIFixedList : System.IDisposable
		{
			/// <summary>
			/// Upper bound for Count, taken from the constructor's Size; Add, Insert and SetCount
			/// refuse to go past it.
			/// </summary>
			internal int FCapacity;
			/// <summary>
			/// Number of slots in use; the valid items are FList[0] to FList[FCount-1].
			/// </summary>
			internal int FCount;
			/// <summary>
			/// Caller's storage array, stored by reference by the constructor and used in place.
			/// </summary>
			internal object[] FList;
			internal object[] FSpace = new object[25];
			protected internal bool Disposed_;
			[return: Borland.Delphi.IInterface]
			protected internal object Get(int Index) {
				object Result;
				if (((Index < 0) || (Index >= FCount)))
				{
					throw Borland.Vcl.EListError.CreateFmt(Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c, Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), new object[]{Index});
				}
				else
				{
					Result = FList[Index];
				}
				return Result;
			}
			
			/// <summary>
			/// Replaces an existing item only; it cannot append, because Index must already be
			/// below Count.
			/// </summary>
			protected internal void Put(int Index, [Borland.Delphi.IInterface] object Item) {
				object Temp;
				if (((Index < 0) || (Index >= FCount)))
				{
					throw Borland.Vcl.EListError.CreateFmt(Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c, Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), new object[]{Index});
				}
				else
				{
					Temp = FList[Index];
					FList[Index] = Item;
				}
			}
			
			/// <summary>
			/// Growing clears the newly exposed slots to null, and shrinking deletes from the top
			/// index downward. For example, with Count 5, SetCount(2) deletes 4, then 3, then 2;
			/// each is the last item, so nothing shifts. Going past Capacity raises Exception
			/// rather than growing.
			/// </summary>
			protected internal void SetCount(int NewCount) {
				int i;
				// Rejects negatives and values above 134217727 with EListError before capacity is
				// checked.
				if (((NewCount < 0) || (NewCount > 134217727)))
				{
					throw Borland.Vcl.EListError.CreateFmt(Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c, Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), new object[]{NewCount});
				}
				if ((NewCount > FCapacity))
				{
					throw new System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.InterfaceCollections), "SolriRio.Common.InterfaceCollections:SDemoOutOfMemory"));
				}
				if ((NewCount > FCount))
				{
					for (i = FCount; (i < NewCount); i = (i + 1))
					{
						FList[i] = null;
					}
				}
				else
				{
					for (i = (FCount - 1); (i >= NewCount); i = (i + -1))
					{
						Delete(i);
					}
				}
				// Needed for the growing path, which never touched FCount; after shrinking, the
				// Delete calls have already brought it to NewCount.
				FCount = NewCount;
			}
			
			/// <summary>
			/// Size becomes the capacity and Count starts at 0; the items live in Heap itself.
			/// </summary>
			public TIFixedList([System.Runtime.InteropServices.In] object[] Heap, [System.Runtime.InteropServices.In] int Size) {
				FCapacity = Size;
				FList = Heap;
			}
			
			/// <summary>
			/// Only sets the flag; it does not clear the items or release the caller's array.
			/// </summary>
			public virtual void Dispose() {
				if (!Disposed_)
				{
					Disposed_ = true;
				}
			}
			
			/// <summary>
			/// Resets Count only; references already stored in the array stay there until
			/// overwritten.
			/// </summary>
			public virtual void Clear() {
				FCount = 0;
			}
			
			public void Delete(int Index) {
				int i;
				object Temp;
				// Reading through the indexer first means Get raises EListError for a bad index
				// before anything changes, so the test below sees only valid indexes.
				Temp = this[Index];
				if (((Index < 0) || (Index >= FCount)))
				{
					throw Borland.Vcl.EListError.CreateFmt(Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c, Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), new object[]{Index});
				}
				// Count drops first, then the items above Index slide down one. For example, with
				// Count 4, Delete(1) makes FCount 3, copies slot 2 to 1 and slot 3 to 2, then
				// nulls slot 3.
				FCount = (FCount - 1);
				if ((Index < FCount))
				{
					for (i = Index; (i <= (FCount - 1)); i = (i + 1))
					{
						FList[i] = FList[(i + 1)];
					}
				}
				// Count is now the decremented FCount, which is the old last slot; it still holds
				// a duplicate of the shifted item, so it is cleared.
				FList[Count] = null;
			}
			
			/// <summary>
			/// Both indexes are checked before anything moves, so a bad index leaves the list
			/// unchanged; equal indexes swap an item with itself.
			/// </summary>
			public void Exchange(int Index1, int Index2) {
				object Item;
				if (((Index1 < 0) || (Index1 >= FCount)))
				{
					throw Borland.Vcl.EListError.CreateFmt(Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c, Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), new object[]{Index1});
				}
				if (((Index2 < 0) || (Index2 >= FCount)))
				{
					throw Borland.Vcl.EListError.CreateFmt(Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c, Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), new object[]{Index2});
				}
				Item = FList[Index1];
				FList[Index1] = FList[Index2];
				FList[Index2] = Item;
			}
			
			[return: Borland.Delphi.IInterface]
			public object First() {
				object Result;
				Result = Get(0);
				return Result;
			}
			
			/// <summary>
			/// Uses != on object operands, which is reference identity, so an equal but distinct
			/// object is not found; returns the first matching index or -1.
			/// </summary>
			public int IndexOf([System.Runtime.InteropServices.In()][Borland.Delphi.IInterface] object Item) {
				int Result;
				Result = 0;
				while (((Result < FCount) && (FList[Result] != Item)))
				{
					Result = (Result + 1);
				}
				if ((Result == FCount))
				{
					Result = -1;
				}
				return Result;
			}
			
			/// <summary>
			/// Appends at index Count and returns that index; fails with Exception when Count
			/// equals Capacity.
			/// </summary>
			public int Add([System.Runtime.InteropServices.In()][Borland.Delphi.IInterface] object Item) {
				int Result;
				Result = FCount;
				if ((Result == FCapacity))
				{
					throw new System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.InterfaceCollections), "SolriRio.Common.InterfaceCollections:SDemoOutOfMemory"));
				}
				FList[Result] = Item;
				FCount = (FCount + 1);
				return Result;
			}
			
			public void Insert(int Index, [System.Runtime.InteropServices.In()][Borland.Delphi.IInterface] object Item) {
				// Index may equal Count, which appends at the end.
				if (((Index < 0) || (Index > FCount)))
				{
					throw Borland.Vcl.EListError.CreateFmt(Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c, Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), new object[]{Index});
				}
				if ((FCount == FCapacity))
				{
					throw new System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.InterfaceCollections), "SolriRio.Common.InterfaceCollections:SDemoOutOfMemory"));
				}
				if ((Index < FCount))
				{
					// Array.Copy handles overlapping ranges within one array, moving slots
					// Index..Count-1 up by one. For example, with Count 3, Insert(1, x) moves
					// slots 1 and 2 to 2 and 3, then writes x at 1.
					Array.Copy(FList, Index, FList, (Index + 1), (FCount - Index));
				}
				FList[Index] = Item;
				FCount = (FCount + 1);
			}
			
			[return: Borland.Delphi.IInterface]
			public object Last() {
				object Result;
				// On an empty list this calls Get(-1), which raises EListError; First likewise
				// fails through Get(0).
				Result = Get((FCount - 1));
				return Result;
			}
			
			/// <summary>
			/// Returns the index the item had, or -1 with no change when it is absent; only the
			/// first occurrence is removed.
			/// </summary>
			public int Remove([System.Runtime.InteropServices.In()][Borland.Delphi.IInterface] object Item) {
				int Result;
				Result = IndexOf(Item);
				if ((Result != -1))
				{
					Delete(Result);
				}
				return Result;
			}
			
			[System.ComponentModel.BrowsableAttribute(false)]
			public int Capacity {
				get {
					int Result;
					Result = FCapacity;
					return Result;
				}
			}
			
			[System.ComponentModel.BrowsableAttribute(false)]
			public int Count {
				get {
					int Result;
					Result = FCount;
					return Result;
				}
				// Setting Count goes through SetCount, with its range and capacity checks.
				set {
					SetCount(value);
				}
			}
			
			[System.Runtime.CompilerServices.IndexerName("Items")]
			[System.ComponentModel.BrowsableAttribute(false)]
			public object this[int Index] {
				[return: Borland.Delphi.IInterface]
				get {
					object Result;
					Result = Get(Index);
					return Result;
				}
				
				[param: Borland.Delphi.IInterface]
				set {
					Put(Index, value);
				}
			}
			
			/// <summary>
			/// Free and the class-info methods below forward to TObjectHelper with this instance or
			/// the MetaClass value.
			/// </summary>
			public void Free() {
				Borland.Delphi.TObjectHelper.Free(this);
			}
			
			[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
			public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
				return Borland.Delphi.TObjectHelper.ClassType(this);
			}
			
			[Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.ClassMethodStatic)]
			public static string ClassName(TIFixedList.MetaClass Self)
			{
				return Borland.Delphi.TObjectHelper.ClassName(Self);
			}
			
			[Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.ClassMethodStatic)]
			public static bool ClassNameIs(TIFixedList.MetaClass Self, [System.Runtime.InteropServices.In()] string Name)
			{
				return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
			}
			
			[Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.ClassMethodStatic)]
			[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
			public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TIFixedList.MetaClass Self)
			{
				return Borland.Delphi.TObjectHelper.ClassParent(Self);
			}
			
			[Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.ClassMethodStatic)]
			public static System.Type ClassInfo(TIFixedList.MetaClass Self)
			{
				return Borland.Delphi.TObjectHelper.ClassInfo(Self);
			}
			
			[Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.ClassMethodStatic)]
			public static bool InheritsFrom(TIFixedList.MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
			{
				return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
			}
			
			[Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.ClassMethodStatic)]
			public static System.Reflection.MemberInfo MethodAddress(TIFixedList.MetaClass Self, [System.Runtime.InteropServices.In()] string AName)
			{
				return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
			}
			
			[Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.ClassMethodStatic)]
			public static string MethodName(TIFixedList.MetaClass Self, System.Reflection.MemberInfo ACode)
			{
				return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
			}
			
			public object FieldAddress([System.Runtime.InteropServices.In()] string AName) {
				return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
			}
			
			public void Dispatch(ref object Message) {
				Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
			}
			
			static TIFixedList() {
				// Runs the InterfaceCollections unit type's static constructor first, so whatever
				// it sets up is ready before this class is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.InterfaceCollections).TypeHandle);
			}
		}
}
