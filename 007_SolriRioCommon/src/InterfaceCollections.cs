/*
 * Provides a string list whose entries each carry a string, an object and an interface reference,
 * plus two forward iterators over interface lists and TList. TIStringList keeps its entries in a
 * growable array, FList, of which only the first FCount slots are live. Each mutation is bracketed
 * by Changing and Changed, which notify an optional IStringsOwner and then the change events,
 * unless an update is in progress. Ordering, lookup and duplicate checks all go through the
 * FCompareTextProc delegate chosen by StringOpsType, so changing that mode re-sorts a sorted list.
 * The iterators start before the first element, advance with NextElement and read the current
 * count of their list on every call.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DelphiSystem = Borland.Delphi.Units.System;
using Type = System.Type;

namespace SolriRio.Common
{
	/// <summary>
	/// Each entry keeps FString, FObject and FData together, so sorting and exchanging move all
	/// three as one unit. When an Owner is set, Put, PutObject, Delete and Clear call it first,
	/// before their own index or sort checks.
	/// </summary>
	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public class TIStringList : TStrings, IDisposable
	{
		/// <summary>
		/// Set by SetUpdateState; while true, Changing and Changed notify nobody.
		/// </summary>
		internal bool FUpdating;

		internal IStringsOwner FOwner;

		/// <summary>
		/// Backing array whose length matches FCapacity; slots at FCount and above are not part of
		/// the list.
		/// </summary>
		internal TIStringItem[] FList;

		internal int FCount;

		internal int FCapacity;

		internal bool FSorted;

		internal TDuplicates FDuplicates;

		internal TNotifyEvent FOnChange;

		internal TNotifyEvent FOnChanging;

		internal TStringOpsType FStringOpsType;

		internal bool FFreeObjects;

		/// <summary>
		/// Comparison used by QuickSort, Find and the unsorted scan in IndexOf; replaced by
		/// SetStringOpsType and copied by Assign.
		/// </summary>
		protected internal TCompareTextProc FCompareTextProc;

		/// <summary>
		/// Set by Dispose so that a second call does nothing.
		/// </summary>
		protected internal bool Disposed_;

		static TIStringList()
		{
			// Forces the class constructor of the InterfaceCollections unit type to run before any
			// member of this class is used.
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.InterfaceCollections).TypeHandle);
		}

		/// <summary>
		/// Swaps whole entries, so string, object and interface reference travel together; there is
		/// no bounds check and no notification, which callers supply.
		/// </summary>
		internal void ExchangeItems(int Index1, int Index2)
		{
			TIStringItem Temp;
			Temp = this.FList[Index1];
			this.FList[Index1] = this.FList[Index2];
			this.FList[Index2] = Temp;
		}

		/// <summary>
		/// The step depends on the current capacity: 4 up to 8, 16 up to 64, then a quarter.
		/// Starting empty, capacity goes 0, 4, 8, 12, 28, 44, 60, 76, 95.
		/// </summary>
		internal void Grow()
		{
			int Delta;

			if (this.FCapacity > 64)
			{
				Delta = this.FCapacity / 4;
			}
			else if (this.FCapacity > 8)
			{
				Delta = 16;
			}
			else
			{
				Delta = 4;
			}
			this.SetCapacity(checked(this.FCapacity + Delta));
		}

		internal void InsertItem(int Index, [In] string S)
		{
			this.Changing();
			// Growing only when full means one free slot is always available for the shift below.
			if (this.FCount == this.FCapacity)
			{
				this.Grow();
			}
			if (Index < this.FCount)
			{
				// Shifts entries Index..FCount-1 up one slot to open a gap; with Index equal to
				// FCount nothing moves and the item is appended.
				Array.Copy(this.FList, Index, this.FList, checked(Index + 1), checked(this.FCount - Index));
			}
			// The opened slot starts with no object and no interface reference; only the string is
			// supplied.
			this.FList[Index].FObject = null;
			this.FList[Index].FData = null;
			this.FList[Index].FString = S;
			this.FCount = checked(this.FCount + 1);
			this.Changed();
		}

		internal void SetSorted(bool Value)
		{
			if (this.FSorted != Value)
			{
				if (Value)
				{
					// Sort runs while FSorted is still false, because Sort does nothing on a list
					// already marked sorted; setting the flag first would leave the entries
					// unordered.
					this.Sort();
				}
				this.FSorted = Value;
			}
		}

		internal void SetStringOpsType(TStringOpsType Value)
		{
			if (this.FStringOpsType != Value)
			{
				this.FStringOpsType = Value;
				// Each mode maps to one SysUtils comparison: ordinal or locale-aware, with or
				// without case.
				switch (Value)
				{
					case TStringOpsType.soCaseSensitive:
						this.FCompareTextProc = new TCompareTextProc(SysUtils.CompareStr);
						break;
					case TStringOpsType.soCaseInsensitive:
						this.FCompareTextProc = new TCompareTextProc(SysUtils.CompareText);
						break;
					case TStringOpsType.soCaseSensitiveLocale:
						this.FCompareTextProc = new TCompareTextProc(SysUtils.AnsiCompareStr);
						break;
					case TStringOpsType.soCaseInsensitiveLocale:
						this.FCompareTextProc = new TCompareTextProc(SysUtils.AnsiCompareText);
						break;
				}
				// The sort order depends on the comparison, so a sorted list is re-sorted with the
				// new delegate; otherwise Find would binary-search an order it does not match.
				if (this.Sorted && this.FCount > 1)
				{
					this.Changing();
					this.QuickSort(0, checked(this.FCount - 1));
					this.Changed();
				}
			}
		}

		/// <summary>
		/// Hoare-style partition around the string at the middle index, captured by value so swaps
		/// cannot change the pivot. It recurses on the left part and loops on the right part, so
		/// only the left side deepens the stack. For L=0 and R=4 the pivot is entry 2.
		/// </summary>
		protected internal void QuickSort(int L, int R)
		{
			int I;

			do
			{
				I = L;
				int J = R;
				string P = this.FList[checked(L + R) >> 1].FString;
				do
				{
					while (this.FCompareTextProc(this.FList[I].FString, P) < 0)
					{
						I = checked(I + 1);
					}
					while (this.FCompareTextProc(this.FList[J].FString, P) > 0)
					{
						J = checked(J - 1);
					}
					if (I <= J)
					{
						this.ExchangeItems(I, J);
						I = checked(I + 1);
						J = checked(J - 1);
					}
				}
				while (I <= J);
				if (L < J)
				{
					this.QuickSort(L, J);
				}
				// The right part, I..R, is handled by the next pass of this loop instead of a
				// recursive call.
				L = I;
			}
			while (I < R);
		}

		/// <summary>
		/// Same partition, but Compare works on indexes, so the pivot is held as an index P that
		/// must follow its entry whenever that entry is swapped.
		/// </summary>
		protected internal void QuickSort(int L, int R, TStringsSortCompare Compare)
		{
			int I;

			do
			{
				I = L;
				int J = R;
				int P = checked(L + R) >> 1;
				do
				{
					while (Compare(this, I, P) < 0)
					{
						I = checked(I + 1);
					}
					while (Compare(this, J, P) > 0)
					{
						J = checked(J - 1);
					}
					if (I <= J)
					{
						this.ExchangeItems(I, J);
						if (P == I)
						{
							P = J;
						}
						else if (P == J)
						{
							P = I;
						}
						I = checked(I + 1);
						J = checked(J - 1);
					}
				}
				while (I <= J);
				if (L < J)
				{
					this.QuickSort(L, J, Compare);
				}
				L = I;
			}
			while (I < R);
		}

		/// <summary>
		/// The Owner is told first, then the OnChange handler; both are skipped while FUpdating is
		/// set, as between BeginUpdate and EndUpdate.
		/// </summary>
		protected internal virtual void Changed()
		{
			if (!this.FUpdating)
			{
				if (this.Owner != null)
				{
					this.Owner.StringsChanged(this);
				}
				if (this.FOnChange != null)
				{
					this.FOnChange(this);
				}
			}
		}

		/// <summary>
		/// Raised before a mutation, with the same owner-first order and the same silence while
		/// updating.
		/// </summary>
		protected internal virtual void Changing()
		{
			if (!this.FUpdating)
			{
				if (this.Owner != null)
				{
					this.Owner.StringsChanging(this);
				}
				if (this.FOnChanging != null)
				{
					this.FOnChanging(this);
				}
			}
		}

		protected internal override string Get(int Index)
		{
			// Valid indexes are 0..FCount-1; capacity slots beyond FCount are rejected even though
			// they exist in FList.
			if (Index < 0 || Index >= this.FCount)
			{
				base.Error(DelphiSystem.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
			}
			return this.FList[Index].FString;
		}

		protected internal override int GetCapacity()
		{
			return this.FCapacity;
		}

		protected internal override int GetCount()
		{
			return this.FCount;
		}

		protected internal override object GetObject(int Index)
		{
			if (Index < 0 || Index >= this.FCount)
			{
				base.Error(DelphiSystem.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
			}
			return this.FList[Index].FObject;
		}

		/// <summary>
		/// Returns the interface reference of an entry; it backs the Data indexer.
		/// </summary>
		[return: Borland.Delphi.IInterface]
		protected internal virtual object GetData(int Index)
		{
			if (Index < 0 || Index >= this.FCount)
			{
				base.Error(DelphiSystem.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
			}
			return this.FList[Index].FData;
		}

		protected internal override void Put(int Index, [In] string S)
		{
			// The owner hears of the new string before the sort and index checks run.
			if (this.Owner != null)
			{
				this.Owner.Put(this, Index, S);
			}

			// Replacing a string in a sorted list could break the order Find relies on, so it is
			// refused.
			if (this.Sorted)
			{
				base.Error(DelphiSystem.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SSortedListError"), 0);
			}

			if (Index < 0 || Index >= this.FCount)
			{
				base.Error(DelphiSystem.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
			}

			this.Changing();
			this.FList[Index].FString = S;
			this.Changed();
		}

		protected internal override void PutObject(int Index, object AObject)
		{
			// Unlike Put, there is no sorted-list check, since objects play no part in ordering.
			if (this.Owner != null)
			{
				this.Owner.PutObject(this, Index, AObject);
			}
			if (Index < 0 || Index >= this.FCount)
			{
				base.Error(DelphiSystem.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
			}
			this.Changing();
			this.FList[Index].FObject = AObject;
			this.Changed();
		}

		/// <summary>
		/// Does not consult the owner; it only checks the range and raises the change
		/// notifications.
		/// </summary>
		protected internal virtual void PutData(int Index, [In] [Borland.Delphi.IInterface] object AInterface)
		{
			if (Index < 0 || Index >= this.FCount)
			{
				base.Error(DelphiSystem.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
			}
			this.Changing();
			this.FList[Index].FData = AInterface;
			this.Changed();
		}

		protected internal override void SetCapacity(int NewCapacity)
		{
			TIStringItem[] OldList;
			TIStringItem[] NewList;

			OldList = this.FList;
			// A negative capacity yields an empty array. The copy is limited to the smaller of the
			// old and new lengths, so shrinking drops trailing slots: old length 12 with
			// NewCapacity 8 copies 8 entries.
			NewList = new TIStringItem[(NewCapacity >= 0) ? NewCapacity : 0];
			if (NewCapacity > 0)
			{
				int CopyCount;
				if (OldList != null)
				{
					if ((CopyCount = OldList.Length) > NewCapacity)
					{
						CopyCount = NewCapacity;
					}
					if (CopyCount > 0)
					{
						Array.Copy(OldList, NewList, CopyCount);
					}
				}
			}
			this.FList = NewList;
			this.FCapacity = NewCapacity;
		}

		protected internal override void SetUpdateState(bool Updating)
		{
			// The flag is written before notifying, so on the way out Changed runs with FUpdating
			// already false and reaches the owner and OnChange.
			this.FUpdating = Updating;
			if (Updating)
			{
				this.Changing();
			}
			else
			{
				this.Changed();
			}
		}

		public override void Assign(MarshalByRefObject Source)
		{
			// The unsorted copy is used for a sorted TStringList or any TIStringList; for a
			// TIStringList source the order is restored by the re-sort further down.
			if (this.Sorted && ((Source is TStringList && (Source as TStringList).Sorted) || Source is TIStringList))
			{
				this.BeginUpdate();
				try
				{
					// Sorting is turned off while copying so each string from the source is
					// appended in source order, with no binary search or duplicate check per
					// item. The finally block turns it back on even if copying raises.
					this.FSorted = false;
					base.Assign(Source);
				}
				finally
				{
					this.FSorted = true;
					this.EndUpdate();
				}
			}
			else
			{
				base.Assign(Source);
			}
			// After the strings are copied, the interface reference of each entry and the
			// comparison mode are taken from the source. The comparison delegate is shared
			// directly, and a sorted list is then re-sorted with it.
			if (Source is TIStringList)
			{
				// Interface references are copied by matching index, which relies on the strings
				// having been appended in source order above.
				int Last = checked(base.Count - 1);
				for (int J = 0; J <= Last; J++)
				{
					this[J] = (Source as TIStringList)[J];
				}
				// The fields are written directly rather than through StringOpsType, so the
				// setter's re-sort is skipped and done explicitly just below.
				this.FStringOpsType = (Source as TIStringList).StringOpsType;
				this.FCompareTextProc = (Source as TIStringList).FCompareTextProc;
				if (this.Sorted && this.FCount > 1)
				{
					this.Changing();
					this.QuickSort(0, checked(this.FCount - 1));
					this.Changed();
				}
			}
		}

		public TIStringList()
			: base()
		{
			// Set through the property, whose setter picks the comparison delegate when the mode
			// changes.
			this.StringOpsType = TStringOpsType.soCaseInsensitiveLocale;
		}

		/// <summary>
		/// Detaches the owner and both handlers and releases the backing array without raising
		/// notifications; Disposed_ makes repeated calls do nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				this.Owner = null;
				this.FOnChange = null;
				this.FOnChanging = null;
				this.FCount = 0;
				this.SetCapacity(0);
				this.Disposed_ = true;
			}
		}

		public override int Add([In] string S)
		{
			int Result = 0;

			// An unsorted list always appends at the end.
			if (!this.Sorted)
			{
				Result = this.FCount;
			}
			else if (this.Find(S, ref Result))
			{
				// Find has given either the match position or the order-keeping insertion point.
				// dupIgnore returns the existing index without inserting; dupAccept falls through
				// and inserts at the position Find returned, beside the match.
				switch (this.Duplicates)
				{
					case TDuplicates.dupIgnore:
						return Result;
					case TDuplicates.dupError:
						base.Error(DelphiSystem.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SDuplicateString"), 0);
						break;
				}
			}
			this.InsertItem(Result, S);
			return Result;
		}

		public override void Clear()
		{
			// The owner is told even when the list is already empty; the count check below only
			// governs the notifications and releasing storage.
			if (this.Owner != null)
			{
				this.Owner.ClearStrings(this);
			}
			if (this.FCount != 0)
			{
				this.Changing();
				this.FCount = 0;
				// Clearing also frees the backing array, so the next insert starts growth again
				// from capacity 0.
				this.SetCapacity(0);
				this.Changed();
			}
		}

		public override void Delete(int Index)
		{
			if (this.Owner != null)
			{
				this.Owner.DeleteObject(this, Index);
			}
			if (Index < 0 || Index >= this.FCount)
			{
				base.Error(DelphiSystem.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
			}
			this.Changing();
			// The count drops first, then the entries above Index shift down one slot. With FCount
			// 5 and Index 2, FCount becomes 4 and entries 3..4 move to 2..3; deleting the last
			// entry moves nothing.
			this.FCount = checked(this.FCount - 1);
			if (Index < this.FCount)
			{
				Array.Copy(this.FList, checked(Index + 1), this.FList, Index, checked(this.FCount - Index));
			}
			this.Changed();
		}

		public override void Exchange(int Index1, int Index2)
		{
			if (Index1 < 0 || Index1 >= this.FCount)
			{
				base.Error(DelphiSystem.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index1);
			}
			if (Index2 < 0 || Index2 >= this.FCount)
			{
				base.Error(DelphiSystem.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index2);
			}
			this.Changing();
			this.ExchangeItems(Index1, Index2);
			this.Changed();
		}

		/// <summary>
		/// Binary search over the first FCount entries using FCompareTextProc, so it is meaningful
		/// only when the entries are in that order. Index receives the match position or, when
		/// absent, the insertion point. On [a, c], searching b probes a (L becomes 1), then c (H
		/// becomes 0), and returns false with Index 1.
		/// </summary>
		public virtual bool Find([In] string S, ref int Index)
		{
			int I;
			int L;
			int H;
			int C;
			bool Result;

			Result = false;
			L = 0;
			H = checked(this.FCount - 1);
			while (L <= H)
			{
				I = checked(L + H) >> 1;
				C = this.FCompareTextProc(this.FList[I].FString, S);
				if (C < 0)
				{
					L = checked(I + 1);
				}
				else
				{
					H = checked(I - 1);
					if (C == 0)
					{
						Result = true;
						if (this.Duplicates != TDuplicates.dupAccept)
						{
							L = I;
						}
					}
				}
			}
			Index = L;
			return Result;
		}

		/// <summary>
		/// Walks from the last entry to the first, so if Proc deletes entry I, the entries still to
		/// be visited keep their indexes. A null filter visits every entry, and ATag is passed
		/// through unchanged.
		/// </summary>
		public virtual void ForEach([In] TForEachObjectProc Proc, [In] TForEachFilterProc FilterFunction, int ATag)
		{
			for (int I = checked(base.Count - 1); I >= 0; I--)
			{
				if (FilterFunction == null || FilterFunction(this, I, base.get_Strings(I), base.get_Objects(I), ATag))
				{
					Proc(this, I, base.get_Strings(I), base.get_Objects(I), ATag);
				}
			}
		}

		/// <summary>
		/// Same backward walk for method callbacks.
		/// </summary>
		public virtual void ForEach([In] TForEachObjectMethod Proc, [In] TForEachFilterMethod FilterFunction, int ATag)
		{
			for (int I = checked(base.Count - 1); I >= 0; I--)
			{
				if (FilterFunction == null || FilterFunction(this, I, base.get_Strings(I), base.get_Objects(I), ATag))
				{
					Proc(this, I, base.get_Strings(I), base.get_Objects(I), ATag);
				}
			}
		}

		/// <summary>
		/// Without sorting it scans linearly with the same comparison used for sorting, so matches
		/// follow StringOpsType; a sorted list uses Find. Either path returns -1 when the string is
		/// absent.
		/// </summary>
		public override int IndexOf([In] string S)
		{
			int Result = 0;
			if (!this.Sorted)
			{
				int Last = checked(base.Count - 1);
				for (Result = 0; Result <= Last; Result++)
				{
					if (this.FCompareTextProc(base.get_Strings(Result), S) == 0)
					{
						return Result;
					}
				}
				Result = -1;
			}
			else if (!this.Find(S, ref Result))
			{
				Result = -1;
			}
			return Result;
		}

		/// <summary>
		/// Compares the values of the Data indexer with ==, so by reference, not by string; returns
		/// the first matching index or -1.
		/// </summary>
		public virtual int IndexOfData([In] [Borland.Delphi.IInterface] object D)
		{
			int Last = checked(base.Count - 1);
			for (int I = 0; I <= Last; I++)
			{
				if (this[I] == D)
				{
					return I;
				}
			}
			return -1;
		}

		/// <summary>
		/// In C#, this[int] on a TIStringList reads and writes interface references, not strings.
		/// </summary>
		[IndexerName("Data")]
		[BrowsableAttribute(false)]
		public object this[int Index]
		{
			[return: Borland.Delphi.IInterface]
			get
			{
				return GetData(Index);
			}
			[param: In]
			[param: Borland.Delphi.IInterface]
			set
			{
				PutData(Index, value);
			}
		}

		public override void Insert(int Index, [In] string S)
		{
			// A sorted list refuses positional insertion, since it could break the order. Index
			// may equal FCount, which appends.
			if (this.Sorted)
			{
				base.Error(DelphiSystem.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SSortedListError"), 0);
			}
			if (Index < 0 || Index > this.FCount)
			{
				base.Error(DelphiSystem.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
			}
			this.InsertItem(Index, S);
		}

		/// <summary>
		/// Runs only on an unsorted list, since a sorted one must keep the order of
		/// FCompareTextProc; with fewer than two entries nothing happens and no notifications fire.
		/// </summary>
		public virtual void CustomSort(TStringsSortCompare Compare)
		{
			if (!this.Sorted && this.FCount > 1)
			{
				this.Changing();
				this.QuickSort(0, checked(this.FCount - 1), Compare);
				this.Changed();
			}
		}

		/// <summary>
		/// The same guards apply; SetSorted depends on this method running while FSorted is still
		/// false.
		/// </summary>
		public virtual void Sort()
		{
			if (!this.Sorted && this.FCount > 1)
			{
				this.Changing();
				this.QuickSort(0, checked(this.FCount - 1));
				this.Changed();
			}
		}

		[BrowsableAttribute(false)]
		public TDuplicates Duplicates
		{
			get
			{
				return this.FDuplicates;
			}
			// Changing the policy does not re-check entries already in the list.
			set
			{
				this.FDuplicates = value;
			}
		}

		[BrowsableAttribute(false)]
		public bool FreeObjects
		{
			get
			{
				return this.FFreeObjects;
			}
			set
			{
				this.FFreeObjects = value;
			}
		}

		[BrowsableAttribute(false)]
		public bool Sorted
		{
			get
			{
				return this.FSorted;
			}
			// Setting true sorts the current entries; setting false leaves them where they are.
			set
			{
				this.SetSorted(value);
			}
		}

		/// <summary>
		/// The event accessors lock on the instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			return this.FOnChange;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			this.FOnChange = Value;
		}

		[BrowsableAttribute(false)]
		public event TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removal clears the handler only when the given delegate is the one stored; any
				// other value is ignored.
				if (this.get_OnChange() == value)
				{
					this.set_OnChange(null);
				}
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChanging()
		{
			return this.FOnChanging;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChanging(TNotifyEvent Value)
		{
			this.FOnChanging = Value;
		}

		[BrowsableAttribute(false)]
		public event TNotifyEvent OnChanging
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Same single-handler rule as OnChange.
				this.set_OnChanging(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (this.get_OnChanging() == value)
				{
					this.set_OnChanging(null);
				}
			}
		}

		/// <summary>
		/// When set, it is consulted by Put, PutObject, Delete and Clear, and notified by Changing
		/// and Changed.
		/// </summary>
		[BrowsableAttribute(false)]
		public IStringsOwner Owner
		{
			get
			{
				return this.FOwner;
			}
			set
			{
				this.FOwner = value;
			}
		}

		[BrowsableAttribute(false)]
		public TStringOpsType StringOpsType
		{
			get
			{
				return this.FStringOpsType;
			}
			// Going through SetStringOpsType swaps the comparison delegate and re-sorts a sorted
			// list.
			set
			{
				this.SetStringOpsType(value);
			}
		}
	}

	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public partial class TInterfaceListIterator : IInterfaceIterator
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TInterfaceListIterator).TypeHandle; } }
		/// <summary>
		/// Position of the current element; -1 means before the first, so the first NextElement
		/// yields index 0.
		/// </summary>
		internal int FIndex;

		/// <summary>
		/// Held as object so it can be a TInterfaceList or a TGInterfaceList; every accessor tests
		/// the runtime type.
		/// </summary>
		internal object FList;

		static TInterfaceListIterator()
		{
			// Same unit initialization as in TIStringList.
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.InterfaceCollections).TypeHandle);
		}

		protected internal int Index
		{
			get
			{
				return this.FIndex;
			}
			set
			{
				this.FIndex = value;
			}
		}

		public TInterfaceListIterator(object List)
			: base()
		{
			this.FList = List;
			this.FIndex = (-1);
		}

		/// <summary>
		/// Reads the element at the current index without moving; any other list type gives null.
		/// </summary>
		[return: Borland.Delphi.IInterface]
		public object CurrentElement()
		{
			object Result;
			Result = null;
			if (this.List is TInterfaceList)
			{
				Result = (this.List as TInterfaceList).get_Items(this.Index);
			}
			else if (this.List is TGInterfaceList)
			{
				Result = (this.List as TGInterfaceList)[this.Index];
			}
			return Result;
		}

		/// <summary>
		/// True while an element remains after the current one: with Count 3 it is true at indexes
		/// -1, 0 and 1 and false at 2. Count is read each time, so items added during iteration are
		/// seen.
		/// </summary>
		public bool HasMoreElements()
		{
			return this.Index < checked(this.Count - 1);
		}

		[return: Borland.Delphi.IInterface]
		public object NextElement()
		{
			// Advances before reading, so after Reset the first call returns element 0.
			this.FIndex = checked(this.FIndex + 1);
			object Result;
			Result = null;
			if (this.List is TInterfaceList)
			{
				Result = (this.List as TInterfaceList).get_Items(this.Index);
			}
			else if (this.List is TGInterfaceList)
			{
				Result = (this.List as TGInterfaceList)[this.Index];
			}
			return Result;
		}

		public void Reset()
		{
			this.FIndex = (-1);
		}

		/// <summary>
		/// Other list types count as empty, so HasMoreElements is false for them from the start (-1
		/// &lt; -1 fails).
		/// </summary>
		public int GetCount()
		{
			if (this.List is TInterfaceList)
			{
				return (this.List as TInterfaceList).Count;
			}
			if (this.List is TGInterfaceList)
			{
				return (this.List as TGInterfaceList).Count;
			}
			return 0;
		}

		[BrowsableAttribute(false)]
		public int Count
		{
			get
			{
				return this.GetCount();
			}
		}

		[BrowsableAttribute(true)]
		public object List
		{
			get
			{
				return this.FList;
			}
		}

		/// <summary>
		/// Free and the MetaClass statics below forward to TObjectHelper with this instance or the
		/// given MetaClass.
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

		[TMethod(4u)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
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
		public static Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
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
	}

	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public partial class TFreeListIterator : IIterator, IObjectIterator
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TFreeListIterator).TypeHandle; } }
		/// <summary>
		/// Same cursor rule as TInterfaceListIterator: -1 is before the first element.
		/// </summary>
		internal int FIndex;

		/// <summary>
		/// Read through List on every call, so changes to the TList show up during iteration.
		/// </summary>
		internal TList FList;

		static TFreeListIterator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.InterfaceCollections).TypeHandle);
		}

		protected internal int Index
		{
			get
			{
				return this.FIndex;
			}
			set
			{
				this.FIndex = value;
			}
		}

		public TFreeListIterator(TList List)
			: base()
		{
			this.FList = List;
			this.Index = (-1);
		}

		/// <summary>
		/// CurrentElement and CurrentElementO return the same element; the O form backs the
		/// IObjectIterator implementation.
		/// </summary>
		public object CurrentElement()
		{
			return this.List.get_Items(this.Index);
		}

		public object CurrentElementO()
		{
			return this.List.get_Items(this.Index);
		}

		/// <summary>
		/// The explicit interface members route to the public ones, so both interfaces share one
		/// cursor.
		/// </summary>
		object IObjectIterator.CurrentElement()
		{
			return this.CurrentElementO();
		}

		public int GetCount()
		{
			return this.List.Count;
		}

		/// <summary>
		/// With List.Count 2 this is true at indexes -1 and 0 and false at 1.
		/// </summary>
		public bool HasMoreElements()
		{
			return this.Index < checked(this.List.Count - 1);
		}

		bool IObjectIterator.HasMoreElements()
		{
			return this.HasMoreElements();
		}

		bool IIterator.HasMoreElements()
		{
			return this.HasMoreElements();
		}

		/// <summary>
		/// NextElement and NextElementO both advance the shared FIndex, so mixing them neither
		/// skips nor repeats an element.
		/// </summary>
		public object NextElement()
		{
			this.FIndex = checked(this.FIndex + 1);
			return this.List.get_Items(this.Index);
		}

		public object NextElementO()
		{
			this.FIndex = checked(this.FIndex + 1);
			return this.List.get_Items(this.Index);
		}

		object IObjectIterator.NextElement()
		{
			return this.NextElementO();
		}

		public void Reset()
		{
			this.Index = (-1);
		}

		void IObjectIterator.Reset()
		{
			this.Reset();
		}

		void IIterator.Reset()
		{
			this.Reset();
		}

		[BrowsableAttribute(false)]
		public int Count
		{
			get
			{
				return this.GetCount();
			}
		}

		[BrowsableAttribute(true)]
		public TList List
		{
			get
			{
				return this.FList;
			}
		}

		/// <summary>
		/// Free and the static class queries below forward to TObjectHelper.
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

		[TMethod(4u)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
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
		public static Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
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
	}
}
