/*
 * Interface-holding collections built on TInterfaceList and the generic hash table entries.
 * TIQueue pops from the front and TIStack overrides Pop and Peek to work at the back, with Push
 * inherited by both. The two entry classes add a disposable item slot to a hash table entry.
 * TIHashtableEnumerator walks a table's buckets from the top index down, using one shared
 * NextEntry step for both items and keys and remembering the last entry it returned. Three list
 * enumerators share one pattern: they start before the first item and MoveNext advances until the
 * last index is reached.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio.Common
{
	#region Unit SolriRio.Common.InterfaceCollections

	#region TIStack

	/// <summary>
	/// Last-in, first-out: Push is inherited from TIQueue and appends at the end, while Pop and
	/// Peek use the last item, so after pushing A, B, C, Pop returns C.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.InterfaceCollections")]
	public class TIStack : TIQueue
	{
		#region Method(s)
		[return: IInterface]
		public override System.Object Pop()
		{
			// An empty stack raises EListError rather than reading index -1.
			if (Count == 0)
				throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.InterfaceCollections), "SolriRio.Common.InterfaceCollections:SListEmpty"));
			// The item is read before Delete because it is no longer reachable at that index
			// afterwards.
			System.Object _result = get_Items(Count - 1);
			Delete(Count - 1);
			return _result;
		}

		[return: IInterface]
		public override object Peek()
		{
			if (Count == 0)
				throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.InterfaceCollections), "SolriRio.Common.InterfaceCollections:SListEmpty"));
			// Same empty check as Pop, but the item stays in the list.
			return get_Items(Count - 1);
		}
		#endregion

		#region Constructor(s)

		public TIStack() : base()
		{
		}

		#endregion

		#region Interface implementation
		#endregion

		#region Virtual methods emulation
		#endregion
	}

	#endregion

	#region TIQueue

	/// <summary>
	/// First-in, first-out over an interface list: after pushing A, B, C, Pop returns A and the
	/// remaining items move down one index.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.InterfaceCollections")]
	public class TIQueue : TInterfaceList
	{
		#region Property access methods
		internal bool IsEmpty()
		{
			return Count == 0;
		}
		#endregion


		#region Method(s)
		[return: IInterface]
		public virtual System.Object Pop()
		{
			// Empty queue raises EListError instead of reading index 0.
			if (Count == 0)
				throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.InterfaceCollections), "SolriRio.Common.InterfaceCollections:SListEmpty"));
			System.Object _result = get_Items(0);
			Delete(0);
			return _result;
		}

		/// <summary>
		/// Returns the index Add assigns to the new item, which is the end of the list.
		/// </summary>
		public virtual int Push([In, IInterface] Object Value)
		{
			return Add(Value);
		}

		[return: IInterface]
		public virtual System.Object Peek()
		{
			if (Count == 0)
				throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.InterfaceCollections), "SolriRio.Common.InterfaceCollections:SListEmpty"));
			// Front item without removing it; an empty queue was already rejected above.
			return get_Items(0);
		}

		[System.ComponentModel.Browsable(false)]
		public bool Empty
		{
			get { return IsEmpty(); }
		}
		#endregion

		#region Constructor(s)

		public TIQueue() : base()
		{
		}

		#endregion

		#region Interface implementation
		#endregion

		#region Virtual methods emulation
		#endregion
	}

	#endregion

	#region TIHashtableEntry

	/// <summary>
	/// Hash table entry that adds an item slot beside the key and chain link it inherits.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.InterfaceCollections")]
	public class TIHashtableEntry : TGHashtableEntry, System.IDisposable
	{
		#region Field(s)
		internal System.Object FItem;
		protected internal bool Disposed_;
		#endregion


		#region Method(s)
		[System.ComponentModel.Browsable(false), IInterface]
		public System.Object Item
		{
			[return: IInterface]
			get { return FItem; }
			[param: IInterface]
			set { FItem = value; }
		}

		/// <summary>
		/// Clears only the item, leaving key and chain link untouched; Disposed_ turns any later
		/// call into a no-op.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FItem = null;
				Disposed_ = true;
			}
		}
		#endregion

		#region Constructor(s)

		public TIHashtableEntry() : base()
		{
		}

		#endregion

		#region Interface implementation
		#endregion

		#region Virtual methods emulation
		#endregion
	}

	#endregion

	#region TIHashtableEnumerator

	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.InterfaceCollections")]
	public partial class TIHashtableEnumerator : IInterfaceIterator, IIterator
	{
		/// <summary>
		/// Bucket index being walked, counted down from the table capacity.
		/// </summary>
		internal int FIndex;
		internal TIHashtableEntry FEntry;
		/// <summary>
		/// Entries still to return, set by Reset and lowered only when NextEntry actually yields
		/// one.
		/// </summary>
		internal int FCount;
		/// <summary>
		/// Last entry NextEntry produced; CurrentElement and CurrentKey read it, and it is null
		/// before the first step, after Reset and after the table is exhausted.
		/// </summary>
		internal TIHashtableEntry FOldEntry;
		#region Property access methods
		/// <summary>
		/// Single advancing step shared by NextElement, NextKey and the IIterator views: it finds
		/// the next non-empty bucket when the current chain is used up, then moves FEntry along the
		/// chain and returns the entry it was on, or null when no buckets remain.
		/// </summary>
		protected internal TIHashtableEntry NextEntry()
		{
			TIHashtableEntry _result;
			TIHashtableEntry _t;
			if (FEntry == null)
			{
				TGHashtableEntry[] _t_1 = FTable.Table;
				// A bucket head that is not a TIHashtableEntry becomes null here and the bucket is
				// skipped like an empty one.
				for (; FIndex > 0 && FEntry == null; FEntry = _t_1[FIndex] as TIHashtableEntry)
					FIndex--;
			}
			_t = FEntry;
			if (FEntry != null)
			{
				// Next is cast directly, so every later entry in a chain must be a
				// TIHashtableEntry or this throws.
				FEntry = (TIHashtableEntry)_t.Next;
				FCount--;
			}
			_result = _t;
			// Set even when the result is null, so after exhaustion CurrentElement and CurrentKey
			// throw instead of returning the last entry.
			FOldEntry = _result;
			return _result;
		}

		protected internal int GetCount()
		{
			return FCount;
		}

		protected internal TIHashtableEntry OldEntry
		{
			get { return FOldEntry; }
		}
		#endregion


		#region Method(s)
		/// <summary>
		/// Both interface forms route to the public method so either view sees the same position.
		/// </summary>
		bool IIterator.HasMoreElements()
		{
			return this.HasMoreElements();
		}

		/// <summary>
		/// Same routing for the interface-list view.
		/// </summary>
		bool IInterfaceIterator.HasMoreElements()
		{
			return this.HasMoreElements();
		}

		[System.ComponentModel.Browsable(false)]
		public int Count
		{
			get { return GetCount(); }
		}

		/// <summary>
		/// Peeks without advancing: the found bucket head stays in FEntry so NextEntry returns it
		/// next.
		/// </summary>
		public bool HasMoreElements()
		{
			if (FEntry != null)
				return true;
			TGHashtableEntry[] _t = FTable.Table;
			while (FIndex > 0)
			{
				FIndex--;
				FEntry = _t[FIndex] as TIHashtableEntry;
				if (FEntry != null)
					return true;
			}
			return false;
		}

		[return: IInterface]
		public System.Object NextElement()
		{
			// Each call advances, so mixing NextElement and NextKey skips entries rather than
			// pairing them.
			TIHashtableEntry _t = NextEntry();
			if (_t == null)
				throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNoElement"));
			return _t.Item;
		}

		[return: IInterface]
		public System.Object CurrentElement()
		{
			// Throws before the first step, after Reset and after the walk has ended.
			if (OldEntry == null)
				throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNoElement"));
			return OldEntry.Item;
		}

		public System.Object CurrentKey()
		{
			if (OldEntry == null)
				throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNoElement"));
			return OldEntry.Key;
		}

		/// <summary>
		/// Through IIterator the current element is the entry's key, not its item.
		/// </summary>
		object IIterator.CurrentElement()
		{
			return this.CurrentKey();
		}

		public System.Object NextKey()
		{
			TIHashtableEntry _t = NextEntry();
			if (_t == null)
				throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNoElement"));
			return _t.Key;
		}

		/// <summary>
		/// Through IIterator each step yields the entry's key.
		/// </summary>
		object IIterator.NextElement()
		{
			return this.NextKey();
		}

		/// <summary>
		/// Clears both the pending and the remembered entry so CurrentElement throws until the next
		/// step.
		/// </summary>
		public void Reset()
		{
			FEntry = null;
			FOldEntry = null;
			FIndex = (int)FTable.Capacity;
			FCount = FTable.Count;
		}

		void IIterator.Reset()
		{
			this.Reset();
		}

		void IInterfaceIterator.Reset()
		{
			this.Reset();
		}
		#endregion

		#region Constructor(s)

		/// <summary>
		/// Reset is called here so the index and count are ready before the first step.
		/// </summary>
		public TIHashtableEnumerator([In] TIHashTable ATable)
		{
			FTable = ATable;
			Reset();
		}

		#endregion

		#region Interface implementation
		#endregion

		#region Virtual methods emulation
		#endregion


		#region Method(s)
		/// <summary>
		/// This and the members below forward to TObjectHelper; the static ones take the instance
		/// as Self.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4u)]
		public static System.String ClassName(bo Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(bo Self, [In] String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(bo Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(bo Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(bo Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(bo Self, [In] String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(4u)]
		public static String MethodName(bo Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public System.Object FieldAddress([In] String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion
	}

	#endregion

	#region TIFixedListEnumerator

	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.InterfaceCollections")]
	public partial class TIFixedListEnumerator
	{
		internal int FIndex;
		#region Constructor(s)

		/// <summary>
		/// Start position -1 means nothing is current yet.
		/// </summary>
		public TIFixedListEnumerator(TIFixedList AInterfaceList)
		{
			FIndex = -1;
			FInterfaceList = AInterfaceList;
		}

		#endregion

		#region Interface implementation
		#endregion

		#region Virtual methods emulation
		#endregion


		#region Method(s)
		[return: IInterface]
		public System.Object GetCurrent()
		{
			// Before the first MoveNext this passes -1 to the list indexer.
			return FInterfaceList[FIndex];
		}

		public bool MoveNext()
		{
			// With Count 3 MoveNext returns true three times, landing on 0, 1 and 2, then false at
			// 2; with Count 0 it returns false at once and the index stays -1.
			bool _result = FIndex < FInterfaceList.Count - 1;
			if (_result) FIndex++;
			return _result;
		}

		[System.ComponentModel.Browsable(false), IInterface]
		public Object Current
		{
			[return: IInterface]
			get { return GetCurrent(); }
		}

		/// <summary>
		/// Forwards to TObjectHelper like the helpers below.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4u)]
		public static System.String ClassName(bp Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(bp Self, [In] String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(bp Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(bp Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(bp Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(bp Self, [In] String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(4u)]
		public static String MethodName(bp Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public System.Object FieldAddress([In] String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion
	}

	#endregion

	#region TGInterfaceListEnumerator

	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.InterfaceCollections")]
	public partial class TGInterfaceListEnumerator
	{
		internal int FIndex;
		#region Constructor(s)

		public TGInterfaceListEnumerator(TGInterfaceList AInterfaceList)
		{
			// Same -1 start as TIFixedListEnumerator, so the first MoveNext lands on index 0.
			FIndex = -1;
			FInterfaceList = AInterfaceList;
		}

		#endregion

		#region Interface implementation
		#endregion

		#region Virtual methods emulation
		#endregion


		#region Method(s)
		[return: IInterface]
		public System.Object GetCurrent()
		{
			// Reading Current before MoveNext passes -1 to the list indexer.
			return FInterfaceList[FIndex];
		}

		public bool MoveNext()
		{
			// Advances only while another index exists, so a false result leaves the position on
			// the last item.
			bool _result = FIndex < FInterfaceList.Count - 1;
			if (_result) FIndex++;
			return _result;
		}

		[System.ComponentModel.Browsable(false), IInterface]
		public Object Current
		{
			[return: IInterface]
			get { return GetCurrent(); }
		}

		/// <summary>
		/// Forwards to TObjectHelper like the helpers below.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4u)]
		public static System.String ClassName(br Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(br Self, [In] String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(br Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(br Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(br Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(br Self, [In] String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(4u)]
		public static String MethodName(br Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public System.Object FieldAddress([In] String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion
	}

	#endregion

	#region TIListEnumerator

	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.InterfaceCollections")]
	public partial class TIListEnumerator
	{
		internal int FIndex;
		#region Constructor(s)

		public TIListEnumerator(TIList AInterfaceList)
		{
			// Starts before the first item; MoveNext must be called before Current is read.
			FIndex = -1;
			FInterfaceList = AInterfaceList;
		}

		#endregion

		#region Interface implementation
		#endregion

		#region Virtual methods emulation
		#endregion


		#region Method(s)
		[return: IInterface]
		public System.Object GetCurrent()
		{
			return FInterfaceList[FIndex];
		}

		public bool MoveNext()
		{
			// Count is read on every call, so items appended during the walk are still reached.
			bool _result = FIndex < FInterfaceList.Count - 1;
			if (_result) FIndex++;
			return _result;
		}

		[System.ComponentModel.Browsable(false), IInterface]
		public Object Current
		{
			[return: IInterface]
			get { return GetCurrent(); }
		}

		/// <summary>
		/// Forwards to TObjectHelper like the helpers below.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4u)]
		public static System.String ClassName(bt Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(bt Self, [In] String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(bt Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(bt Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(bt Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(bt Self, [In] String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(4u)]
		public static String MethodName(bt Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public System.Object FieldAddress([In] String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion
	}

	#endregion

	#region TIStringHashtableEntry

	/// <summary>
	/// String-keyed entry with the same item slot and Dispose behaviour as TIHashtableEntry.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.InterfaceCollections")]
	public class TIStringHashtableEntry : TGStringHashtableEntry, System.IDisposable
	{
		#region Field(s)
		internal System.Object FItem;
		protected internal bool Disposed_;
		#endregion


		#region Method(s)
		[System.ComponentModel.Browsable(false), IInterface]
		public System.Object Item
		{
			[return: IInterface]
			get { return FItem; }
			[param: IInterface]
			set { FItem = value; }
		}

		/// <summary>
		/// Drops only the item reference; a second call does nothing because Disposed_ is already
		/// set.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FItem = null;
				Disposed_ = true;
			}
		}
		#endregion

		#region Constructor(s)

		public TIStringHashtableEntry() : base()
		{
		}

		#endregion

		#region Interface implementation
		#endregion

		#region Virtual methods emulation
		#endregion
	}

	#endregion

	#endregion

}
