/*
 * Keeps ordered lists of interface references in an ArrayList and tracks the count and capacity in
 * separate fields, FCount and FCapacity. TGInterfaceList owns that state: Add, Insert, Put, Delete
 * and SetCount update FList and FCount together and raise Notify, an empty hook here, for each
 * non-null item added or removed. Index and capacity errors go through the meta class's Error,
 * which throws EListError. TIList adds cloning through the persistent-class helper.
 * TBaseStreamTokenList adds typed token accessors, a deep copy, element-wise equality and a Tag
 * value. Each nested meta class records the instance type and parent meta, and its factory
 * override returns a new instance of the outer class.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.IO;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using SolriRio.Common.Units;

namespace SolriRio.Common
{
	[TUnitName("SolriRio.Common.GStreams")]
	public partial class TBaseStreamTokenList : TIList, IBaseStreamTokenList, ICloneable
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class MetaTBaseStreamTokenList : TIList.MetaTIList
		{
			/// <summary>
			/// Creates the shared meta Instance and then forces the outer list's static constructor
			/// to run, which in turn runs the GStreams unit's class constructor.
			/// </summary>
			static MetaTBaseStreamTokenList()
			{
				Instance = new TBaseStreamTokenList.MetaTBaseStreamTokenList();
				RuntimeHelpers.RunClassConstructor(typeof(TBaseStreamTokenList).TypeHandle);
			}
			
			public MetaTBaseStreamTokenList():base()
			{
				FInstanceTypeHandle = typeof(TBaseStreamTokenList).TypeHandle;
				// The parent link points at TIList's meta Instance, mirroring the class
				// inheritance chain.
				FClassParent = TIList.MetaTIList.Instance;
				
			}

			public override object __n44d8890f883820620ec58307()
			{
				return new TBaseStreamTokenList();
			}
		}
		protected internal int GetValueCount()
		{
			return Count;
		}
		/// <summary>
		/// Any source, list or not, raises an exception whose message arguments are this list's
		/// class name and the source's class name. Copying between token lists goes through
		/// Assign(object) instead.
		/// </summary>
		public virtual void Assign(
			MarshalByRefObject Source
		)
		{
			object[] args = new object[2];
			args[0] = TGInterfaceList.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(this) as TBaseStreamTokenList.MetaTBaseStreamTokenList);
			args[1] = TObjectHelper.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(Source));
			throw ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(System.Exception).TypeHandle), "Error assigning list", args);
		}
		
		/// <summary>
		/// Deep copy: the list is cleared, then every token is cloned, so the two lists never share
		/// token objects. Each entry must be non-null because Clone is called on it, and a value
		/// that is not an IBaseStreamTokenList fails the cast.
		/// </summary>
		public void Assign(
			[In][IInterface] object AValue
		)
		{
			IBaseStreamTokenList list = (IBaseStreamTokenList)AValue;
			this.Clear();
			int last = list.ValueCount - 1;
			for ( int i = 0; i <= last; i ++ )
			{
				this.Add((IBaseStreamToken)(list[i].Clone()));
			}
			this.FTag = list.Tag;
			
		}
		
		/// <summary>
		/// Shallow append: the same token references are added, not clones. The bound is read once,
		/// so appending a list to itself doubles it instead of looping forever. For example, 2
		/// tokens appended to 3 gives 5.
		/// </summary>
		public void Append(
			[In] IBaseStreamTokenList List
		)
		{
			int first = 0; int last = (List.ValueCount-1);
			int i;
			for ( i = first; i <= last; i ++ )
			{
				this.Add(List[i]);
			}
		}
		
		/// <summary>
		/// The cast to object selects the deep-copying Assign(object) overload rather than the
		/// overload that throws.
		/// </summary>
		[return: IInterface]public object Clone()
		{
			TBaseStreamTokenList list = new TBaseStreamTokenList();
			object result = list;
			list.Assign((object)this);
			return result;
		}
		/// <summary>
		/// A null entry comes back as null, and an entry that does not implement IBaseStreamToken
		/// throws InvalidCastException.
		/// </summary>
		public new IBaseStreamToken Get(
			int Index
		)
		{
			return (IBaseStreamToken)base.Get(Index);
		}
		public void Put(
			int Index,
			[In] IBaseStreamToken Value
		)
		{base.Put(Index, Value);}
		/// <summary>
		/// Returns false when AValue does not support IBaseStreamTokenList. Otherwise it defers to
		/// the element-wise comparison.
		/// </summary>
		bool IBaseStreamTokenList.Equals(
			[In][IInterface] object AValue
		)
		{
			object supported;
			bool result = SysUtils.Supports(AValue, typeof(IBaseStreamTokenList).TypeHandle, out supported);
			IBaseStreamTokenList list = supported as IBaseStreamTokenList;
			if ( result )
			{
				result = this.Equals(list);
			}
			return result;
		}
		/// <summary>
		/// The lists must have equal ValueCount, and at each index both entries must be null or
		/// both must be non-null and equal. The ICloneable cast makes the call resolve to the
		/// virtual object.Equals, so the runtime token class decides what equal means. Two empty
		/// lists are equal; [a] against [null] is not.
		/// </summary>
		public virtual bool Equals(
			[In] IBaseStreamTokenList AList
		)
		{
			bool result = false;
			if (this.ValueCount == AList.ValueCount)
			{
				result = true;
				int last = AList.ValueCount - 1;
				for ( int i = 0; i <= last; i ++ )
				{
					if (AList[i] != null)
					{
						if (this[i] == null || ((ICloneable)this[i]).Equals(AList[i]) == false)
						{
							result = false;
							break;
						}
					}
					else if (this[i] != null)
					{
						result = false;
						break;
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// The reference check short-circuits. After that, only TInterfaceList arguments are
		/// compared; any other argument yields false. Each non-null entry of the other list must
		/// also support IBaseStreamToken, or the result is false.
		/// </summary>
		public override bool Equals(
			object AList
		)
		{
			bool result = object.ReferenceEquals(AList, this);
			if ( !( result ) )
			{
				if (AList is TInterfaceList)
				{
					TInterfaceList other = AList as TInterfaceList;
					if (this.ValueCount == other.Count)
					{
						result = true;
						int last = this.ValueCount - 1;
						for ( int i = 0; i <= last; i ++ )
						{
							if (other[i] != null)
							{
								if (this[i] == null)
								{
									result = false;
									break;
								}
								object supported;
								bool isToken = SysUtils.Supports(other[i], typeof(IBaseStreamToken).TypeHandle, out supported);
								IBaseStreamToken token = supported as IBaseStreamToken;
								if ( isToken == false || ((ICloneable)this[i]).Equals(token) == false)
								{
									result = false;
									break;
								}
							}
							else if (this[i] != null)
							{
								result = false;
								break;
							}
						}
					}
				}
			}
			return result;
		}
		[return: Variant]public object GetTag()
		{return FTag;}
		
		public virtual void SetTag(
			[In][Variant] object Value
		)
		{
			FTag = Value;
		}
		/// <summary>
		/// Every token is followed by one space, so tokens "a" and "b" give "a b " with a trailing
		/// space, and an empty list gives "".
		/// </summary>
		public override string ToString()
		{
			string result = "";
			int first = 0; int last = (Count-1);
			int i;
			for ( i = first; i <= last; i ++ )
			{
				result = result + this[i].ToString() + " ";
			}
			return result;
		}
		public new int Add(
			[In] IBaseStreamToken Item
		)
		{
			return base.Add(Item);
		}
		public new IBaseStreamToken First()
		{
			return (IBaseStreamToken)base.First();
		}
		/// <summary>
		/// The comparison is the base linear scan with Object.Equals. Remove below returns -1 when
		/// the token is absent.
		/// </summary>
		public new int IndexOf(
			[In] IBaseStreamToken Item
		)
		{
			return base.IndexOf(Item);
		}
		public new void Insert(
			int Index,
			[In] IBaseStreamToken Item
		)
		{base.Insert(Index, Item);}
		public new IBaseStreamToken Last()
		{
			return (IBaseStreamToken)base.Last();
		}
		public new int Remove(
			[In] IBaseStreamToken Item
		)
		{
			return base.Remove(Item);
		}
		/// <summary>
		/// Returns the same value as Count.
		/// </summary>
		[Browsable(false)]public int ValueCount
		{
			get
			{return this.GetValueCount();}
		}
		/// <summary>
		/// This indexer, named "Value", hides the base "Items" indexer and types results as tokens
		/// through Get and Put.
		/// </summary>
		[IndexerName("Value"), Browsable(false)]public new IBaseStreamToken this[int Index]
		{
			get
			{return this.Get(Index);}
			[param: In]
			set
			{this.Put(Index, value);}
		}
		[Browsable(false)]public string AsString
		{
			get
			{return this.ToString();}
		}
		/// <summary>
		/// The setter routes through virtual SetTag so a subclass can intercept changes, while the
		/// getter reads the field directly.
		/// </summary>
		[Browsable(true), Variant]public object Tag
		{
			[return: Variant]
			get
			{return this.FTag;}
			[param: In][param: Variant]
			set
			{this.SetTag(value);}
		}
		public override void Clear()
		{ base.Clear();}
		public void Delete(
			int Index
		)
		{
			base.Delete(Index);
		}
		
		protected internal override void AssignTo(
			MarshalByRefObject Dest
		)
		{
			base.AssignTo(Dest);
		}
		static TBaseStreamTokenList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GStreams).TypeHandle);
		}
	}

	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public partial class TIList : TGInterfaceList
	{
		[ComVisible(false), CLSCompliant(false)]
		public partial class MetaTIList : TGInterfaceList.MetaTGInterfaceList
		{
			static MetaTIList()
			{
				Instance = new TIList.MetaTIList();
				RuntimeHelpers.RunClassConstructor(typeof(TIList).TypeHandle);
			}
			
			public MetaTIList():base()
			{
				FInstanceTypeHandle = typeof(TIList).TypeHandle;
				FClassParent = TGInterfaceList.MetaTGInterfaceList.Instance;
				
			}

			public override object __n44d8890f883820620ec58307()
			{
				return new TIList();
			}
		}
		/// <summary>
		/// The runtime class, not TIList, is passed to the helper so that the clone request names
		/// the actual type.
		/// </summary>
		public virtual TIList Clone()
		{
			return (TIList)SolriRio.Common.Units.HelperFunctions.ClonePersistentClass(this, this.ClassType());
		}
		static TIList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(InterfaceCollections).TypeHandle);
		}
	}

	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public partial class TGInterfaceList : MarshalByRefObject, System.IDisposable, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
	{
		[ComVisible(false), CLSCompliant(false)]
		public partial class MetaTGInterfaceList : __na21253d601aa31a4612b438b
		{
			static MetaTGInterfaceList()
			{
				Instance = new TGInterfaceList.MetaTGInterfaceList();
				RuntimeHelpers.RunClassConstructor(typeof(TGInterfaceList).TypeHandle);
			}
			
			public MetaTGInterfaceList():base()
			{
				FInstanceTypeHandle = typeof(TGInterfaceList).TypeHandle;
				
			}
			public virtual void Error(
				[In] string Msg,
				int Data
			)
			{
				throw EListError.CreateFmt(EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c, Msg, new object[1] {Data});
			}

			public override object __n44d8890f883820620ec58307()
			{
				return new TGInterfaceList();
			}
		}
		[return: IInterface]
		protected internal object Get(
			int Index
		)
		{
			// Valid indices are 0 to FCount-1. Out-of-range indices reach Error, which throws with
			// the index as data.
			if ( (Index < 0 || Index >= this.FCount) )
			{
				(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTGInterfaceList).Error(Borland.Delphi.Units.System.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
			}
			return this.List[Index] as object;
		}
		/// <summary>
		/// The step depends on the current capacity: above 64 it adds a quarter, from 9 to 64 it
		/// adds 16, and otherwise it adds 4. Starting empty, capacity goes 0, 4, 8, 12, 28, 44, 60,
		/// 76, 95.
		/// </summary>
		protected internal virtual void Grow()
		{
			int delta;
			if ( (FCapacity > 64) )
			{
			    delta = FCapacity / 4;
			}
			else if ( (FCapacity > 8) )
			{
			    delta = 16;
			}
			else {
			    delta = 4;
			}
			this.SetCapacity(FCapacity + delta);
		}
		/// <summary>
		/// The old item gets lnDeleted before the new one gets lnAdded, and null values skip their
		/// notification. Putting an item into its own slot raises both.
		/// </summary>
		protected internal void Put(
			int Index,
			[In][IInterface] object Item
		)
		{
			if ( (Index < 0 || Index >= this.FCount) )
			{
			    (Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTGInterfaceList).Error(Borland.Delphi.Units.System.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
			}
			object oldItem = this.List[Index] as object;
			this.List[Index] = Item;
			if ( oldItem != null ) {
			    this.Notify(oldItem, TListNotification.lnDeleted);
			}
			if ( Item != null ) {
			    this.Notify(Item, TListNotification.lnAdded);
			}
		}
		/// <summary>
		/// An empty hook; subclasses can override it to react to items entering or leaving the
		/// list.
		/// </summary>
		protected internal virtual void Notify(
			[In][IInterface] object Ptr,
			TListNotification Action
		)
		{
		}
		/// <summary>
		/// Capacity must lie between FCount and 134217727. The ArrayList capacity is kept in step
		/// with FCapacity.
		/// </summary>
		protected internal void SetCapacity(
			int NewCapacity
		)
		{
			if ( (NewCapacity < this.FCount || NewCapacity > 134217727) )
			{
				(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTGInterfaceList).Error(Borland.Delphi.Units.System.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListCapacityError"), NewCapacity);
			}
			if ( NewCapacity != FCapacity ) {
			    this.FList.Capacity = NewCapacity;
			    this.FCapacity = NewCapacity;
			}
		}
		/// <summary>
		/// Growing pads with nulls and raises no notification; 2 to 5 appends three nulls.
		/// Shrinking deletes from the end, so each removed non-null item is notified. Capacity is
		/// raised first when the new count exceeds it.
		/// </summary>
		protected internal void SetCount(
			int NewCount
		)
		{
			if ( (NewCount < 0 || NewCount > 134217727) )
			{
			    (Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTGInterfaceList).Error(Borland.Delphi.Units.System.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListCountError"), NewCount);
			}
			if ( NewCount > FCapacity ) {
			    SetCapacity(NewCount);
			}
			if ( (NewCount > FCount) )
			{
			    FList.AddRange(new object[NewCount - Count]);
			}
			else {
			    for ( int i = FCount - 1; i >= NewCount; i -- )
			    {
			        Delete(i);
			    }
			}
			FCount = NewCount;
		}
		/// <summary>
		///  Instantiates the list
		/// </summary>
		public TGInterfaceList():base()
		{
			// FCount and FCapacity start at zero, matching the new empty ArrayList.
			TPersistentHelper.Create(this);
			FList = new ArrayList();
		}
		/// <summary>
		/// The Disposed_ flag makes repeat calls do nothing, so Clear and its notifications run
		/// once.
		/// </summary>
		public virtual void Dispose()
		{
			if ( Disposed_ == false )
			{
				Clear();
				Disposed_ = true;
			}
		}
		/// <summary>
		///  Adds an object or interface to the end of the list notifying the object that it has been added.
		/// </summary>
		public int Add(
			[In][IInterface] object Item
		)
		{
			// The index is captured before the add, so it is the position of the new item. Grow
			// runs only when the list is exactly full.
			int index = FCount;
			if ( index == FCapacity )
			{
				Grow();
			}
			FList.Add(Item);
			FCount ++;
			if ( Item != null ) {
			    Notify(Item, TListNotification.lnAdded);
			}
			return index;
		}
		/// <summary>
		///  Deletes all references in the list.
		/// </summary>
		public virtual void Clear()
		{
			// The count drops to zero first, notifying each deleted item, because SetCapacity
			// rejects a capacity below FCount.
			SetCount(0);
			SetCapacity(0);
		}
		/// <summary>
		///  Removes the Object from the list at the specified index and notifies it.
		/// </summary>
		public void Delete(
			int Index
		)
		{
			if ( Index < 0 || Index >= FCount )
			{
				(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTGInterfaceList).Error(Borland.Delphi.Units.System.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
			}
			// The item is read before RemoveAt so it can still be notified after removal.
			object Item = this.List[Index] as object;
			FList.RemoveAt(Index);
			FCount --;
			if ( Item != null ) {
			    Notify(Item, TListNotification.lnDeleted);
			}
		}
		/// <summary>
		///  Exchange makes two list items swap positions instantanously, useful for sorting.
		/// </summary>
		public void Exchange(
			int Index1,
			int Index2
		)
		{
			if ( Index1 < 0 || Index1 >= FCount )
			{
				(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTGInterfaceList).Error(Borland.Delphi.Units.System.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index1);
			}
			if ( Index2 < 0 || Index2 >= FCount )
			{
				(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTGInterfaceList).Error(Borland.Delphi.Units.System.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index2);
			}
			// The swap writes FList directly, so neither item is notified.
			object Item2 = FList[Index1];
			FList[Index1] = FList[Index2];
			FList[Index2] = Item2;
		}
		/// <summary>
		///  Expands the capacity of the list only if required.
		/// </summary>
		public TGInterfaceList Expand()
		{
			if ( FCount == FCapacity )
			{
				Grow();
			}
			return this;
		}
		/// <summary>
		///  Returns the first Object Reference in the list, if any.
		/// </summary>
		[return: IInterface]
		public object First()
		{
			// On an empty list, index 0 fails the range check and throws.
			return Get(0);
		}
		/// <summary>
		///  Retrieves a index of a desired item, or -1 if not found.
		/// </summary>
		public int IndexOf(
			[In][IInterface] object Item
		)
		{
			int index = 0;
			// Object.Equals handles nulls, so a null Item matches the first null entry. A full
			// scan without a match leaves index at FCount, which becomes -1.
			while (index < FCount && Object.Equals(FList[index], Item) == false)
			{
			    index ++;
			}
			if ( index == FCount ) {
			    index = -1;
			}
			return index;
		}
		/// <summary>
		///  Inserts a value or object reference to index postion in the list, notifies the object of being added.
		/// </summary>
		public void Insert(
			int Index,
			[In][IInterface] object Item
		)
		{
			// Index may equal FCount, which appends.
			if ( Index < 0 || Index > FCount )
			{
				(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTGInterfaceList).Error(Borland.Delphi.Units.System.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
			}
			if ( FCount == FCapacity ) {
			    Grow();
			}
			FList.Insert(Index, Item);
			FCount ++;
			if ( Item != null ) {
			    Notify(Item, TListNotification.lnAdded);
			}
		}
		/// <summary>
		///  Returns the last object reference or value if any, in the list.
		/// </summary>
		[return: IInterface]
		public object Last()
		{
			// On an empty list this asks for index -1 and throws.
			return Get(FCount - 1);
		}
		/// <summary>
		///  Moves the items position to a new index by deleting the location and moving the reference to a new index.
		/// </summary>
		public void Move(
			int CurIndex,
			int NewIndex
		)
		{
			object Item;
			if ( CurIndex != NewIndex )
			{
			    // NewIndex is checked against the count before removal, and CurIndex is checked by
			    // Get.
			    if ( NewIndex < 0 || NewIndex >= FCount )
			    {
			        (Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTGInterfaceList).Error(Borland.Delphi.Units.System.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), NewIndex);
			    }
			    Item = Get(CurIndex);
			    // Clearing the slot first keeps Delete from notifying a removal. Inserting null
			    // then skips the add notification, so the moved item is never notified. For
			    // example, [a,b,c] with Move(0,2) gives [b,c,a].
			    this.List[CurIndex] = null;
			    Delete(CurIndex);
			    this.Insert(NewIndex, null);
			    this.List[NewIndex] = Item;
			}
		}
		/// <summary>
		///  Removes a desired item from list, notifies only if item was found and returns its index.
		/// </summary>
		public int Remove(
			[In][IInterface] object Item
		)
		{
			int index = this.IndexOf(Item);
			if ( index >= 0 ) {
			    Delete(index);
			}
			return index;
		}
		/// <summary>
		///  Packs the list, removal of null references, or empty values.
		/// </summary>
		public void Pack()
		{
			// Walking backwards means a deletion shifts only already-visited entries, so none is
			// skipped. For example, [a,null,b,null] packs to [a,b].
			int index = FCount-1;
			if ( index >= 0 )
			do {
			    if (this[index] == null)
			    {
			        Delete(index);
			    }
			    index --;
			} while ( !( index == -1 ) );
		}
		/// <summary>
		///  Sorts the list with a Compare callback 
		/// </summary>
		public void Sort(
			TListSortCompare2 Compare
		)
		{
			// The comparer is handed straight to QuickSort over the range 0 to Count-1, and an
			// empty list is left untouched.
			if ( List != null && Count > 0 )
			{
				SolriRio.Common.Units.InterfaceCollections.QuickSort(List, 0, Count-1, Compare);
			}
		}
		/// <summary>
		///  Sets or retreives the current amount of items that can be contained before a reallocation of the list
		/// </summary>
		[Browsable(false)]public int Capacity
		{
			set
			{SetCapacity(value);}
			get
			{return FCapacity;}
		}
		/// <summary>
		///  Sets or retreives the amount of object references in the contained list
		/// </summary>
		[Browsable(false)]public int Count
		{
			set
			{SetCount(value);}
			get
			{return FCount;}
		}
		/// <summary>
		///  Retrieves or set an item at  a desired index
		/// </summary>
		[IndexerName("Items"), Browsable(false)]public object this[int Index]
		{
			[return: IInterface]
			get
			{return Get(Index);}
			[param: In][param: IInterface]
			set
			{Put(Index, value);}
		}
		/// <summary>
		///  Provides direct access to the underlying dotnet.net arraylist
		/// </summary>
		[Browsable(false)]public System.Collections.ArrayList List
		{
			// Changes made through this ArrayList bypass FCount, FCapacity and Notify.
			get
			{return FList;}
		}
		/// <summary>
		///  Copies or makes an identical expression of the source list
		/// </summary>
		public virtual void Assign(
			MarshalByRefObject Source
		)
		{
			// A list source is copied shallowly with Add, so items are shared and notified. Any
			// other source is handled by TPersistentHelper.Assign.
			if ( (Source as TGInterfaceList) != null )
			{
				Clear();
				int first = 0; int last = ((Source as TGInterfaceList).Count-1);
				int i;
				for ( i = first; i <= last; i ++ )
				{
					Add((Source as TGInterfaceList)[i]);
				}
				
			}
			else {
				TPersistentHelper.Assign(this, Source);
			}
		}
		protected internal virtual void AssignTo(
			MarshalByRefObject Dest
		)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		/// <summary>
		/// These explicit interface members forward to the protected virtual versions, so subclass
		/// overrides apply to calls made through the interface.
		/// </summary>
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(
			MarshalByRefObject Dest
		)
		{
			this.AssignTo(Dest);
		}
		protected internal virtual void DefineProperties(
			TFiler Filer
		)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(
			TFiler Filer
		)
		{
			this.DefineProperties(Filer);
		}
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}
		MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return this.GetOwner();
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
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// These class-level helpers take a meta instance rather than an object and delegate to
		/// TObjectHelper.
		/// </summary>
		[TMethod(4u)]public static string ClassName(
			TGInterfaceList.MetaTGInterfaceList Self
		)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4u)]public static bool ClassNameIs(
			TGInterfaceList.MetaTGInterfaceList Self,
			[In] string Name
		)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)][return: TAliasType(typeof(__na21253d601aa31a4612b438b))]public static __na21253d601aa31a4612b438b ClassParent(
			TGInterfaceList.MetaTGInterfaceList Self
		)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]public static Type ClassInfo(
			TGInterfaceList.MetaTGInterfaceList Self
		)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]public static bool InheritsFrom(
			TGInterfaceList.MetaTGInterfaceList Self,
			__na21253d601aa31a4612b438b AClass
		)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]public static MemberInfo MethodAddress(
			TGInterfaceList.MetaTGInterfaceList Self,
			[In] string AName
		)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]public static string MethodName(
			TGInterfaceList.MetaTGInterfaceList Self,
			MemberInfo ACode
		)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress(
			[In] string AName
		)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(
			ref object Message
		)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TGInterfaceList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(InterfaceCollections).TypeHandle);
		}
	}
}
