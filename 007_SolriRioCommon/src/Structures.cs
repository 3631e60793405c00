/*
 * Keeps string lists that report their changes to an IStringsOwner host as well as to OnChanging
 * and OnChange handlers, and collection items that link to each other for free notifications.
 * TSFCList extends TStringList: it tells the owner of each put, delete and clear before making it,
 * and turns an update batch into one Changing/Changed pair. TSFCFreeList adds freeing of member
 * objects on delete, replace and clear. TGStringList keeps its own growable array of items, each
 * holding a string, an object and a data value, and orders and searches them with a comparison
 * chosen by StringOpsType. Setting Sorted or changing the comparison re-sorts the list, and Put
 * and Insert refuse to run on a sorted list, because Find's binary search needs that order.
 * TGCollectionItem keeps two-way links, so destroying one item tells each linked item, which then
 * drops the link on both sides.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;


namespace SolriRio.Common
{
	    #region TSFCList

		[Borland.Delphi.TUnitName("SolriRio.Common.Structures")]
		public partial class TSFCList : TStringList, IDisposable
        {
			/// <summary>
			/// Dispose sets this the first time it runs, so any later call does nothing.
			/// TSFCFreeList reads and sets it too.
			/// </summary>
			protected internal bool Disposed_;
            /// <summary>
            /// True only while Assign copies from a sorted source. It makes Sort do nothing, so the
            /// copied order is kept when Sorted is turned back on.
            /// </summary>
            internal bool FAssigning;
            /// <summary>
            /// Host that hears of changes, puts, deletes and clears before the list applies them.
            /// When it is null, no host calls are made.
            /// </summary>
            internal IStringsOwner FOwner;
            /// <summary>
            /// Set between the outermost BeginUpdate and EndUpdate. While it is true, Changing and
            /// Changed do nothing, so a batch gives one notification pair.
            /// </summary>
            internal bool FUpdating;

            /// <summary>
            /// 所属宿主
            /// </summary>
            [BrowsableAttribute(true)]
            public IStringsOwner Owner
            {
                get
                {
                    return FOwner;
                }
                set
                {
                    FOwner = value;
                }
            }

            /// <summary>
            /// 调用列表变更发生之后被调用（用于触发 OnChange 事件）
            /// </summary>
            protected internal override void Changed()
            {
                // Skipped inside an update batch; the closing EndUpdate calls it once, with
                // FUpdating already cleared. The owner hears first, then base.Changed raises
                // OnChange.
                if (!FUpdating)
                {
                    if (FOwner != null)
                    {
                        FOwner.StringsChanged(this);
                    }
                    base.Changed();
                }
            }

            /// <summary>
            /// 调用列表变更发生之前被调用（用于触发 OnChanging 事件）
            /// </summary>
            protected internal override void Changing()
            {
                // Mirror of Changed: the owner is told before base.Changing raises OnChanging, and
                // nothing happens inside a batch.
                if (!FUpdating)
                {
                    if (FOwner != null)
                    {
                        FOwner.StringsChanging(this);
                    }
                    base.Changing();
                }
            }

            /// <summary>
            /// The owner sees the index and the new string before the base list stores it. If the
            /// owner throws, the string is not replaced.
            /// </summary>
            protected internal override void Put(int Index, [MarshalAs(UnmanagedType.LPWStr)] [In] System.String S)
            {
                if (FOwner != null)
                {
                    FOwner.Put(this, Index, S);
                }
                base.Put(Index, S);
            }

            /// <summary>
            /// Same order as Put: the owner first, then the base stores the object.
            /// </summary>
            protected internal override void PutObject(int Index, System.Object AObject)
            {
                if (FOwner != null)
                {
                    FOwner.PutObject(this, Index, AObject);
                }
                base.PutObject(Index, AObject);
            }

            /// <summary>
            /// 设置列表的状态模式，通知参数知道列表是否处于更新模式（Insert 或 Add 方法均会操作）
            /// </summary>
            /// <param name="Updating">是否处于更新模式</param>
            protected internal override void SetUpdateState(bool Updating)
            {
                // FUpdating is set after the base's Changing and cleared before its Changed, so
                // the owner hears both.
                if (!Updating)
                    FUpdating = false;
                base.SetUpdateState(Updating);
                FUpdating = Updating;
            }

            /// <summary>
            /// 从对象中复制 (Source) 属性至 Self
            /// </summary>
            /// <param name="Source">对象</param>
            public override void Assign(MarshalByRefObject Source)
            {
                // Taken only when both lists are sorted. The copy runs with this list unsorted and
                // with Sort turned off by FAssigning, so entries land in the source's order.
                if (Sorted && (Source as TStringList != null) && ((Source as TStringList).Sorted))
                {
                    BeginUpdate();
                    try
                    {
                        // While unsorted, the base Add appends each entry in source order instead
                        // of searching for its place.
                        this.Sorted = false;
                        FAssigning = true;
                        base.Assign(Source);
                    }
                    finally
                    {
                        // Turning Sorted back on would normally sort. FAssigning is cleared only
                        // after this line, so that Sort call is skipped and the source's order
                        // stays. The whole copy sits in one batch, so the owner and handlers get
                        // one Changing/Changed pair.
                        this.Sorted = true;
                        FAssigning = false;
                        EndUpdate();
                    }
                }
                else
                {
                    base.Assign(Source);
                }
            }

            /// <summary>
            /// 将内容添加到指定的字符串列表中。<br></br>
            /// 如果列表已经排过序，则根据根据与现有的字符串的比较，将新的字符串添加到合适的位置。
            /// 否则，添加到列表的末尾。返回字符串列表中新条目的索引。
            /// </summary>
            /// <param name="S">内容</param>
            /// <returns>返回字符串列表中新条目的索引</returns>
            public override int AddObject([MarshalAs(UnmanagedType.LPWStr)] [In] System.String S, System.Object AObject)
            {
                // The batch turns the base's inner notifications into one pair, raised by
                // BeginUpdate and EndUpdate. The finally closes the batch even when Add raises,
                // for example on a duplicate.
                BeginUpdate();
                try
                {
                    return base.AddObject(S, AObject);
                }
                finally
                {
                    EndUpdate();
                }
            }

            /// <summary>
            /// 清空字符串列表
            /// </summary>
            public override void Clear()
            {
                // The owner is told once for the whole clear, before any entry is removed.
                if (FOwner != null)
                {
                    FOwner.ClearStrings(this);
                }
                base.Clear();
            }

            /// <summary>
            /// 通过方法 IStringsOwner.DeleteObject 将字符串列表的索引处的字符串和对象删除。
            /// </summary>
            /// <param name="Index">要删除的内容的索引位置</param>
            public override void Delete(int Index)
            {
                // The owner sees the index while the entry is still in the list.
                if (FOwner != null)
                {
                    FOwner.DeleteObject(this, Index);
                }
                base.Delete(Index);
            }

            /// <summary>
            /// Only drops the owner link, so later changes no longer reach it; the strings stay. A
            /// second call does nothing.
            /// </summary>
            public virtual void Dispose()
            {
                if (!Disposed_)
                {
                    FOwner = null;

                    Disposed_ = true;
                }
            }

            /// <summary>
            /// Walks from the last entry to the first, so Proc may delete the entry it is given
            /// without shifting the ones still to visit. A null filter lets every entry through,
            /// and an empty list makes no calls. Example: with Count 3 it visits 2, 1, 0.
            /// </summary>
            public virtual void ForEach([In] TForEachObjectProc Proc, [In] TForEachFilterProc FilterFunction, int ATag)
            {
                int i;

                i = Count - 1;
                if (i >= 0) do
                {
                    if ((FilterFunction == null) || FilterFunction.Invoke(this, i, this[i] as string, this.get_Objects(i), ATag))
                    {
                        Proc.Invoke(this, i, this[i] as string, this.get_Objects(i), ATag);
                    }
                    i--;
                } while (i != -1);
            }

            /// <summary>
            /// Same backward walk as the other overload, but for method delegates instead of
            /// procedures.
            /// </summary>
            public virtual void ForEach([In] TForEachObjectMethod Proc, [In] TForEachFilterMethod FilterFunction, int ATag)
            {
                int loopEnd; 

                loopEnd = Count - 1;
                if (loopEnd >= 0) do
                {
                    if ((FilterFunction == null) || FilterFunction.Invoke(this, loopEnd, this[loopEnd] as string, this.get_Objects(loopEnd), ATag))
                    {
                        Proc.Invoke(this, loopEnd, this[loopEnd] as string, this.get_Objects(loopEnd), ATag);
                    }
                    loopEnd -= 1;
                } while (loopEnd != -1);
            }

            /// <summary>
            /// 在字符串列表中查找与指定的字符串匹配的条目。 如果没有完全匹配，则返回-1
            /// </summary>
            /// <param name="S">希望定位的字符串</param>
            /// <returns>返回匹配内容的索引</returns>
            public override int IndexOf([MarshalAs(UnmanagedType.LPWStr)] [In] System.String S)
            {
                // Sorted or not, matching follows the list's CaseSensitive setting: an unsorted
                // list compares each entry through CompareStrings, a sorted one searches with Find.
                int Result = 0;
                if (!Sorted)
                {
                    for (Result = 0; Result <= Count - 1; Result++)
                    {
                        if (CompareStrings(this[Result] as string, S) == 0)
                        {
                            return Result;
                        }
                    }
                    Result = -1;
                }
                else
                {
                    // Find's binary search works here because a sorted list keeps the order it
                    // searches by. Both paths return -1 on an empty list.
                    if (!Find(S, ref Result))
                    {
                        Result = -1;
                    }
                }
			    return Result;
            }

            public override void Sort()
            {
                // Skipped while Assign holds FAssigning, so turning Sorted back on after copying a
                // sorted source does not reorder. Outside Assign it sorts as usual.
                if (!FAssigning)
                {
                    base.Sort();
                }
            }
        }
#endregion

	    #region TSFCFreeList

		/// <summary>
        /// 带成员释放功能的 TSFCList.<br></br>
        /// TFreeList 或 TSFCFreeList 较 TSFCList 的唯一区别在于，
        /// 前者多了个 FreeMembers，当者为真时，释放（Free）List 时将逐一释放每个成员，
        /// 而后者将忽略这个步骤
        /// </summary>
		[Borland.Delphi.TUnitName("SolriRio.Common.Structures")]
		public partial class TSFCFreeList: TSFCList
        {
            /// <summary>
            /// The constructor sets this to true. When it is true, Delete, Clear and PutObject free
            /// the objects they remove or replace.
            /// </summary>
            internal bool FFreeMembers;

			protected internal override void PutObject(int Index, System.Object AObject)
            {
                // The batch folds the base's notifications into one Changing/Changed pair.
                this.BeginUpdate();
                try
                {
                    // Frees the object now at Index, which is the one being replaced.
                    if (FreeMembers)
                    {
                        Borland.Delphi.TObjectHelper.Free(this.get_Objects(Index));
                    }
                    base.PutObject(Index, AObject);
                }
				finally
				{
                    this.EndUpdate();
                }
            }

            public override void Clear()
            {
                this.BeginUpdate();
                try
                {
                    // Deleting one entry at a time from the end lets Delete free each object and
                    // tell the owner of each index, with no remaining entries shifted. Example:
                    // with Count 3 it deletes 2, 1, 0.
                    if (FreeMembers)
                    {
                        while (this.Count > 0)
                        {
                            this.Delete(this.Count - 1);
                        }
                    }
                    // Runs even after the loop has emptied the list, so the owner's ClearStrings
                    // call in TSFCList.Clear happens either way. The batch gives one
                    // Changing/Changed pair for the whole clear.
                    base.Clear();
                }
                finally
                {
                    this.EndUpdate();
                }
            }

            public override void Delete(int Index)
            {
                this.BeginUpdate();
                try
                {
                    Object obj;
                    // The object is read before base.Delete, because afterwards Index points at
                    // the next entry or past the end.
                    if (FreeMembers)
                        obj = this.get_Objects(Index);
                    else
                        obj = null;

                    base.Delete(Index);
                    // Freed only after the entry is removed, so the list never holds a freed
                    // object.
                    if (FreeMembers)
                        Borland.Delphi.TObjectHelper.Free(obj);
                }
                finally
                {
                    this.EndUpdate();
                }
            }

            /// <summary>
            /// Members are freed by default. Set FreeMembers to false for a list whose objects must
            /// outlive it.
            /// </summary>
            public TSFCFreeList()
            {
                FFreeMembers = true;
            }

            /// <summary>
            /// 释放对象
            /// </summary>
			public override void Dispose()
            {
                if (!Disposed_)
                {
                    // Handlers are dropped first so the Clear below raises no events. The owner is
                    // still set at that point and hears the clear; base.Dispose drops it
                    // afterwards.
                    OnChange = null;
                    OnChanging = null;

                    Clear();
                    base.Dispose();

                    // base.Dispose has already set the flag, so setting it again changes nothing.
                    Disposed_ = true;
                }
            }

			/// <summary>
            /// 释放列表时是否释放成员
            /// </summary>
            [BrowsableAttribute(true)]
			[DefaultValue((short)(-1))]
			public bool FreeMembers
            {
                get
                {
                    return FFreeMembers;
                }
                set
                {
                    FFreeMembers = value;
                }
            }
        }
#endregion


        /// <summary>
		/// 字符串列表对象。<br></br>
		/// TStringItem = packed record<br></br>
		/// String_: string;<br></br>
		/// Object_: TObject;<br></br>
		/// Data: TObject;<br></br>
		/// end;<br></br>
		/// 值类型，分别表示一个字符串及其相关联的对象（通常指标签或其它任何有用的数据）或者相关的数据
		/// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        public struct TGStringItem
        {
			/// <summary>
			/// One slot of TGStringList. The string orders and searches the list; the object and
			/// data value move with it when items are sorted or exchanged.
			/// </summary>
			public System.String FString;
            public System.Object FObject;
            /// <summary>
            /// Read and written through the list's Data indexer. It is cleared when a new entry is
            /// inserted into the slot.
            /// </summary>
            public System.Object FData;
        }

		#region TGStringList

		[Borland.Delphi.TUnitName("SolriRio.Common.Structures")]
		public partial class TGStringList: TStrings, IDisposable
		{
            /// <summary>
            /// Guards Dispose against running twice.
            /// </summary>
            protected internal bool Disposed_;
            /// <summary>
            /// True between the outermost BeginUpdate and EndUpdate. Changing and Changed stay
            /// silent while it is set.
            /// </summary>
            internal bool FUpdating;
            internal IStringsOwner FOwner;
            /// <summary>
            /// Backing array with FCapacity slots, of which only the first FCount are in use.
            /// </summary>
            internal TGStringItem[] FList;
            /// <summary>
            /// Number of entries in use. Get, Put, Delete and the other accessors check indexes
            /// against this, not against the array length.
            /// </summary>
            internal int FCount;
            internal int FCapacity;
            /// <summary>
            /// While true, entries are kept in FCompareTextProc order, and Put and Insert refuse to
            /// run.
            /// </summary>
            internal bool FSorted;
            /// <summary>
            /// Decides what Add does when Find reports a match on a sorted list. It also decides
            /// whether Find stops at any match or moves on to the first equal one.
            /// </summary>
            internal TDuplicates FDuplicates;
            /// <summary>
            /// 某些属性（或所有属性）发生变动后要触发的事件
            /// </summary>
			internal TNotifyEvent FOnChange;
            /// <summary>
            /// 某些属性（或所有属性）发生变动前要触发的事件
            /// </summary>
            internal TNotifyEvent FOnChanging;
            /// <summary>
            /// Selects FCompareTextProc. Change it through StringOpsType so that a sorted list is
            /// re-sorted.
            /// </summary>
            internal TStringOpsType FStringOpsType;
            internal bool FFreeData;
            internal bool FFreeObjects;
			/// <summary>
			/// Comparison used for sorting, Find, IndexOf and the duplicate placement in Assign. It
			/// returns a negative number, zero or a positive number.
			/// </summary>
			protected internal TCompareTextProc FCompareTextProc;

		    /// <summary>
            /// 所属宿主
            /// </summary>
            [BrowsableAttribute(false)]
			public IStringsOwner Owner
            {
                get
                {
                    return FOwner;
                }
                set
                {
                    FOwner = value;
                }
            }

            /// <summary>
            /// The accessors are synchronized, so each one locks on the list instance.
            /// </summary>
            [MethodImpl(MethodImplOptions.Synchronized)]
            public TNotifyEvent get_OnChange()
            {
                return FOnChange;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            public void set_OnChange(TNotifyEvent Value)
            {
                FOnChange = Value;
            }

            /// <summary>
            /// 某些属性发生变动后要触发的事件
            /// </summary>
            [BrowsableAttribute(false)]
			public event TNotifyEvent OnChange
            {
                // Adding replaces any handler already stored instead of combining them, so the
                // list holds at most one OnChange handler.
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    set_OnChange(value);
                }

                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    // Clears the handler only when it is the same delegate reference that is
                    // stored; otherwise it does nothing.
                    if ((object)get_OnChange() == (object)value)
                        set_OnChange(null);
                }
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            public TNotifyEvent get_OnChanging()
            {
                return FOnChanging;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            public void set_OnChanging(TNotifyEvent Value)
            {
                FOnChanging = Value;
            }

            /// <summary>
            /// 某些属性发生改变之前要触发的事件
            /// </summary>
            [BrowsableAttribute(false)]
			public event TNotifyEvent OnChanging
            {
                // Same single-handler rule as OnChange.
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    set_OnChanging(value);
                }

                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    if ((object)get_OnChanging() == (object)value)
                        set_OnChanging(null);
                }
            }

            /// <summary>
            /// 判断是否自动排序
            /// </summary>
            [BrowsableAttribute(false)]
			public bool Sorted
            {
                get
                {
                    return FSorted;
                }
                set
                {
                    // Goes through SetSorted, which sorts first when sorting is turned on.
                    SetSorted(value);
                }
            }

            [BrowsableAttribute(false)]
            public bool FreeObjects
            {
                get
                {
                    return FFreeObjects;
                }
                set
                {
                    FFreeObjects = value;
                }
            }

            [BrowsableAttribute(false)]
            public bool FreeData
            {
                get
                {
                    return FFreeData;
                }
                set
                {
                    FFreeData = value;
                }
            }

		    /// <summary>
		    /// 在排序的列表中是否允许重复内容（仅在 Sort 属性为 True 时有效）（如果 Sort 属性为假时此项设置无效，
		    /// 列表项总是可以存在重复项）<br></br>
		    /// 如果此项设置为 dupAccept，则列表内容中允许重复；<br></br>
		    /// 如果此项设置为 dupIgnore，则忽略重复的内容；<br></br>
		    /// 如果此项设置为 dupError，则反之，弹出异常
		    /// </summary>
		    [BrowsableAttribute(false)]
			public TDuplicates Duplicates
            {
                get
                {
                    return FDuplicates;
                }
                set
                {
                    // Changing this leaves existing entries as they are. It applies to later Add
                    // calls and to Find.
                    FDuplicates = value;
                }
            }

            /// <summary>
            /// 字符串对象的操作类型，有区分是否区分大小写的区别，以及与语言区域的相关性
            /// </summary>
            [BrowsableAttribute(false)]
            public TStringOpsType StringOpsType
            {
                get
                {
                    return FStringOpsType;
                }
                set
                {
                    // Goes through SetStringOpsType, so a sorted list is re-sorted by the new
                    // comparison.
                    SetStringOpsType(value);
                }
            }

			/// <summary>
			/// Swaps whole items, so object and data stay with their string. There is no range
			/// check and no notification; callers do both.
			/// </summary>
			internal void ExchangeItems(int Index1, int Index2)
			{
				TGStringItem Item;

				Item = FList[Index1];
				FList[Index1] = FList[Index2];
				FList[Index2] = Item;
			}

			/// <summary>
			/// Growth step: a quarter of the capacity above 64, 16 above 8, otherwise 4. Example,
			/// starting from 0: 4, 8, 12, 28, 44, 60, 76, 95.
			/// </summary>
			internal void Grow()
			{
				int Delta;
				if (FCapacity > 64)
					Delta = FCapacity / 4;
				else if (FCapacity > 8)
					Delta = 16;
				else
					Delta = 4;
				SetCapacity(FCapacity + Delta);
			}

			internal void QuickSort(int L, int R)
			{
				int I;
				int J;
				string P;
				
				while (true)
				{
					I = L;
					J = R;
					P = FList[(L + R) >> 1].FString;
					do
					{
						while (FCompareTextProc(FList[I].FString, P) < 0)
						{
							I += 1;
						}
						while (FCompareTextProc(FList[J].FString, P) > 0)
						{
							J -= 1;
						}
						if (I <= J)
						{
							// Whole items are swapped, then both scans step past the pair.
							ExchangeItems(I, J);
							I += 1;
							J -= 1;
						}
					} while (!(I > J));
					// Once the scans have crossed, L..J and I..R are the two parts still to sort.
					if (L < J)
						QuickSort(L, J);
					L = I;
					
					if (!(I < R))
						break;
				}
			}

			/// <summary>
			/// Index must be within 0..FCount; Add and Insert ensure this. The array grows when
			/// full, then Array.Copy shifts the entries from Index up by one, which is correct for
			/// overlapping ranges within one array. Example: FCount 3, Index 1 copies slots 1..2 to
			/// 2..3.
			/// </summary>
			internal void InsertItem(int Index, [In] string S)
			{
				Changing();
				if (FCount == FCapacity) 
					Grow();
				if (Index < FCount)
					Array.Copy(FList, Index, FList, Index + 1, FCount - Index);
				// The shift leaves a copy of the old entry in this slot, so its object and data
				// are cleared.
				FList[Index].FObject = null;
				FList[Index].FData = null;
				FList[Index].FString = S;
				FCount += 1;
				Changed();
			}

            /// <summary>
            /// Sort runs before FSorted is set, because Sort does nothing on a list already marked
            /// sorted. Turning sorting off keeps the current order.
            /// </summary>
            internal void SetSorted(bool Value)
            {
                if (FSorted != Value)
                {
                    if (Value)
                    {
                        Sort();
                    }
                    FSorted = Value;
                }
            }

            /// <summary>
            /// 字符串对象的操作类型，有区分是否区分大小写的区别，以及与语言区域的相关性
            /// </summary>
            /// <param name="Value">操作类型</param>
            internal void SetStringOpsType(TStringOpsType Value)
            {
                // Nothing happens when the type is unchanged, so the comparison chosen earlier
                // stays in place.
                if (FStringOpsType != Value)
                {
                    FStringOpsType = Value;
                    switch (Value)
                    {
                        case TStringOpsType.soCaseSensitive:
                            FCompareTextProc = new TCompareTextProc(SysUtils.CompareStr);
                        break;
                        case TStringOpsType.soCaseInsensitive:
                            FCompareTextProc = new TCompareTextProc(SysUtils.CompareText);
                        break;
                        case TStringOpsType.soCaseSensitiveLocale:
                            FCompareTextProc = new TCompareTextProc(SysUtils.AnsiCompareStr);
                        break;
                        case TStringOpsType.soCaseInsensitiveLocale:
                            FCompareTextProc = new TCompareTextProc(SysUtils.AnsiCompareText);
                        break;
                    } 
                    // Find's binary search assumes the list is ordered by the current comparison,
                    // so a sorted list is re-sorted. QuickSort is called directly because Sort
                    // skips a list already marked sorted.
                    if (Sorted && (Count > 1))
                    {
                        Changing();
                        QuickSort(0, Count - 1);
                        Changed();
                    }
                }
            }

            /// <summary>
            /// 调用列表变更发生之后被调用（用于触发 OnChange 事件）
            /// </summary>
            protected internal virtual void Changed()
            {
                // The owner is told before the OnChange handler. Both are skipped inside an update
                // batch, where EndUpdate raises a single Changed at the end.
                if (!FUpdating)
                {
                    if (FOwner != null)
                    {
                        FOwner.StringsChanged(this);
                    }
                    if (FOnChange != null)
                    {
                        FOnChange.Invoke(this);
                    }
                }
            }

            /// <summary>
            /// 调用列表变更发生之前被调用（用于触发 OnChanging 事件）
            /// </summary>
            protected internal virtual void Changing()
            {
                // Mirror of Changed: the owner first, then OnChanging, and nothing inside a batch.
                if (!FUpdating)
                {
                    if (FOwner != null)
                    {
                        FOwner.StringsChanging(this);
                    }
                    if (FOnChanging != null)
                    {
                        FOnChanging.Invoke(this);
                    }
                }
            }

            protected internal override string Get(int Index)
            {
                // Error raises EStringListError with the bad index, so the return below is reached
                // only for a valid index.
                if ((Index < 0) || (Index >= FCount))
                {
                    Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
                }
                return FList[Index].FString;
            }

            protected internal override int GetCapacity()
            {
                return FCapacity;
            }

            protected internal override int GetCount()
            {
                return FCount;
            }

            protected internal override System.Object GetObject(int Index)
            {
                if ((Index < 0) || (Index >= FCount))
                {
                    Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
                }
                return FList[Index].FObject;
            }

            /// <summary>
            /// Read side of the Data indexer, with the same range check as Get.
            /// </summary>
            protected internal virtual System.Object GetData(int Index)
            {
                if ((Index < 0) || (Index >= FCount))
                {
                    Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
                }
                return FList[Index].FData;
            }

            protected internal override void Put(int Index, [MarshalAs(UnmanagedType.LPWStr)] [In] System.String S)
            {
                // The owner is told even when the sorted check or the range check below then
                // fails.
                if (FOwner != null)
                {
                    FOwner.Put(this, Index, S);
                }
                // Replacing a string could break the order Find relies on, so a sorted list
                // refuses it.
                if (Sorted)
                {
                    Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SSortedListError"), 0);
                }
                if ((Index < 0) || (Index >= FCount))
                {
                    Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
                }
                Changing();
                FList[Index].FString = S;
                Changed();
            }

            /// <summary>
            /// There is no sorted check, because objects take no part in ordering.
            /// </summary>
            protected internal override void PutObject(int Index, System.Object AObject)
            {
                if (FOwner != null)
                {
                    FOwner.PutObject(this, Index, AObject);
                }
                if ((Index < 0) || (Index >= FCount))
                {
                    Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
                }
                Changing();
                FList[Index].FObject = AObject;
                Changed();
            }

            /// <summary>
            /// Unlike PutObject, this does not tell the owner; only Changing and Changed fire.
            /// </summary>
            protected internal virtual void PutData(int Index, object AObject)
            {
                if ((Index < 0) || (Index >= FCount))
                {
                    Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
                }
                Changing();
                FList[Index].FData = AObject;
                Changed();
            }

            /// <summary>
            /// Allocates a new array of NewCapacity slots, or 0 slots if negative, and copies as
            /// many old items as fit, so shrinking drops the tail. Example: going from 5 old slots
            /// to 3 keeps items 0..2.
            /// </summary>
            protected internal override void SetCapacity(int NewCapacity)
            {
                TGStringItem[] self, o;
                
                self = FList;
                o = new TGStringItem[NewCapacity >= 0? NewCapacity: 0];
                if ((NewCapacity > 0) && (self != null))
                {
                    int length;
                    if ((length = self.Length) > NewCapacity)
                        length = NewCapacity;
                    if (length > 0)
                        Array.Copy(self, o, length);
                }
                FList = o;
                
                FCapacity = NewCapacity;
            }

            /// <summary>
            /// 设置列表的状态模式，通知参数知道列表是否处于更新模式（Insert 或 Add 方法均会操作）
            /// </summary>
            /// <param name="Updating">是否处于更新模式</param>
            protected internal override void SetUpdateState(bool Updating)
            {
                // Unlike the base list, this fires Changing when BeginUpdate starts and Changed
                // when EndUpdate ends. FUpdating is set after Changing and cleared before Changed,
                // so the guards in Changing and Changed let both calls through.
                if (Updating)
                {
                    Changing();
                    FUpdating = true;
                }
                else
                {
                    FUpdating = false;
                    Changed();
                }
            }

            /// <summary>
            /// 从对象中复制 (Source) 属性至 Self
            /// </summary>
            /// <param name="Source">对象</param>
            public override void Assign(MarshalByRefObject Source)
            {
                // One batch covers the clear, every add and every data write, so the owner and
                // handlers see one Changing/Changed pair.
                BeginUpdate();
                try
                {
                    // Only TStringList sources take this branch. TGStringList derives from
                    // TStrings, not TStringList, so a TGStringList source goes through the else
                    // branch.
                    if (Sorted && (Source as TStringList != null) && ((Source as TStringList).Sorted))
                    {
                        try
                        {
                            // With FSorted false, Add appends in source order instead of
                            // searching. The field is set directly, so no re-sort runs when it is
                            // set back.
                            this.FSorted = false;
                            base.Assign(Source);
                        }
                        finally
                        {
                            this.FSorted = true;
                        }
                    }
                    else
                    {
                        base.Assign(Source);
                    }
                    // The base Assign copies only strings and objects. For a TGStringList source,
                    // the data values and the comparison rule are copied here as well. A sorted
                    // list placed each string where Find puts it, and with dupAccept each later
                    // equal string went before it, so its data goes to that entry. this[At] is the
                    // Data indexer, not the strings.
                    if (Source is TGStringList)
                    {
                        int i;
                        int loopEnd;

                        for (i = 0, loopEnd = (Source as TGStringList).Count - 1; i <= loopEnd; i++)
                        {
                            // Example, sorted with dupAccept, source a(d1), a(d2), b(d3): the
                            // second a was inserted before the first, so this list holds a(d2),
                            // a(d1), b(d3). For i = 0, IndexOf gives 0 and the later equal a moves
                            // At to 1. For i = 1, At stays 0; for i = 2, At is 2.
                            int At = Sorted ? IndexOf((Source as TGStringList).get_Strings(i)) : i;
                            for (int j = i + 1; Sorted && (Duplicates == TDuplicates.dupAccept) && (j <= loopEnd); j++)
                                if (FCompareTextProc((Source as TGStringList).get_Strings(j), (Source as TGStringList).get_Strings(i)) == 0)
                                    At++;
                            this[At] = (Source as TGStringList)[i];
                        }
                        // Set through the fields rather than StringOpsType, so no re-sort runs.
                        // The data placement above used this list's own comparison.
                        FStringOpsType = (Source as TGStringList).StringOpsType;
                        FCompareTextProc = (Source as TGStringList).FCompareTextProc;
                    }
                }
                finally
                {
                    EndUpdate();
                }
            }

		    public TGStringList()
            {
                // Goes through the StringOpsType setter, which is where FCompareTextProc is
                // chosen.
                StringOpsType = TStringOpsType.soCaseInsensitiveLocale;
            }

			public virtual void Dispose()
            {
                if (!Disposed_)
                {
                    // The owner and handlers are cleared first so the Clear below notifies no one.
                    // Afterwards the storage and count are reset.
                    this.FOwner = null;
                    FOnChange = null;
                    FOnChanging = null;
                    
                    Clear();
                    this.FList = new TGStringItem[0];
                    FCount = 0;
                    SetCapacity(0);

                    Disposed_ = true;
                }
            }

			/// <summary>
            /// 将具有指定值的字符串添加到此字符串列表。<br></br>
            /// 如果列表已经排过序，则根据与现有字符串的比较，将新的字符串添加到合适的位置。 
            /// 否则，添加到列表的末尾。返回字符串列表中新条目的索引。
            /// </summary>
            /// <param name="S">具有指定值的字符串</param>
            /// <returns>字符串列表中新条目的索引。</returns>
            /// <exception cref="exception EStringListError">
            /// 当字符串列表包含已有的字符串，且此时不允许重复字符串时触发它
            /// </exception>
            public override int Add([MarshalAs(UnmanagedType.LPWStr)] [In] System.String S)
            {
                // In an unsorted list the new entry goes at the end. In a sorted one, Find gives
                // the insertion index: with dupAccept a match falls through and the string goes
                // before the first equal entry. dupIgnore returns the existing index and adds
                // nothing; dupError raises.
                int Result = 0;
                if (!Sorted)
                    Result = FCount;
                else if (Find(S, ref Result))
                {
                    switch (Duplicates)
                    {
                        case TDuplicates.dupIgnore:
                            return Result;
                        case TDuplicates.dupError:
                            Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SDuplicateString"), 0);
                        break;
                    }
                }
                InsertItem(Result, S);

                return Result;
            }
			
            /// <summary>
			/// 将内容分别添加到字符串列表（字符串）及 Objects 属性（关联对象）中。<br></br>
            /// 如果列表已经排过序，则根据与现有字符串的比较，将新的字符串添加到合适的位置。
            /// 否则，添加到列表的末尾。返回字符串列表中新条目的索引
            /// </summary>
            /// <param name="S">字符串内容</param>
            /// <param name="AObject">对象的内容</param>
            /// <param name="AData">与字符串对象相关的任意数据</param>
            /// <returns>字符串列表中新条目的索引</returns>
            /// <exception cref="exception EStringListError">
            /// 当字符串列表包含已有的字符串，且此时不允许重复字符串时触发它
            /// </exception>
            public virtual int AddObject([MarshalAs(UnmanagedType.LPWStr)] [In] System.String S, System.Object AObject, System.Object AData)
            {
                // The base AddObject adds the string and stores the object, then the data is
                // written through the Data indexer at the returned index. With dupIgnore and a
                // match, that index is an existing entry, whose object and data are replaced. Each
                // step raises its own notification pair.
                int Result = base.AddObject(S, AObject);
                this[Result] = AData;
                return Result;
            }

            /// <summary>
            /// 清空字符串列表
            /// </summary>
            public override void Clear()
			{
                // The owner hears of the clear even when the list is empty; the events fire only
                // when entries are removed.
                if (FOwner != null)
                {
                    FOwner.ClearStrings(this);
                }
                if (FCount != 0)
                {
                   Changing();
                   FCount = 0;
                   // Capacity is released along with the entries, so the next Add grows again from
                   // 0.
                   SetCapacity(0);
                   Changed();
                }
            }

            /// <summary>
            /// 通过方法 IStringsOwner.DeleteObject 将字符串列表的索引处的字符串和对象删除。
            /// </summary>
            /// <param name="Index">要删除的内容的索引位置</param>
            public override void Delete(int Index)
            {
                // The owner is told before the range check.
                if (FOwner != null)
                {
                    FOwner.DeleteObject(this, Index);
                }
                if ((Index < 0) || (Index >= FCount))
                {
                    Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
                }
                Changing();
                FCount -= 1;
                // Shifts the following entries down by one; removing the last entry needs no copy.
                // Example: FCount 4, Index 1: FCount becomes 3 and slots 2..3 move to 1..2.
                if (Index < FCount)
                    Array.Copy(FList, Index + 1, FList, Index, FCount - Index);
                Changed();
            }

            /// <summary>
            /// 在字符串列表中交换两个字符串的位置
            /// </summary>
            /// <param name="Index1">第一个字符串的索引</param>
            /// <param name="Index2">第二个字符串的索引</param>
            public override void Exchange(int Index1, int Index2)
            {
                // Both indexes are checked before anything changes or any notification fires.
                if ((Index1 < 0) || (Index1 >= FCount))
                {
                    Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index1);
                }
                if ((Index2 < 0) || (Index2 >= FCount))
                {
                    Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index2);
                }
                Changing();
                ExchangeItems(Index1, Index2);
                Changed();
            }

            /// <summary>
            /// 判断指定的字符串是否已存在，当 Sort 属性为 True 且已进行排序时，
            /// 可使用定值法查询，这比一般的查询更快
            /// </summary>
            /// <param name="S">字符串内容</param>
            /// <param name="Index">字符串的索引的向量</param>
            /// <returns>如果找到指定项，则返回真</returns>
            public virtual bool Find([In] string S, ref int Index)
			{
			    // Binary search with FCompareTextProc. It gives correct results only on a list
			    // ordered by that comparison; Sorted itself is not checked. Index receives the
			    // match or, when there is none, the position where S would be inserted.
			    int Result = 0;
                bool Found = false;

                int L, H, I, C;

                L = 0;
                H = FCount - 1;
                while (L <= H)
                {
                    I = (L + H) >> 1;
                    C = FCompareTextProc(FList[I].FString, S);
                    if (C < 0) 
                        L = I + 1;
                    else
                    {
                        H = I - 1;
                        if (C == 0)
                        {
                            Found = true;
                            if (this.Duplicates != TDuplicates.dupAccept) 
                                L = I;
                        }
                    }
                }
                Result = L;

                Index = Result;
                return Found;
			}

            /// <summary>
            /// Same last-to-first walk as TSFCList.ForEach, so Proc may delete the entry it is
            /// given.
            /// </summary>
            public virtual void ForEach([In] TForEachObjectProc Proc, [In] TForEachFilterProc FilterFunction, int ATag)
            {
                int i;

                i = Count - 1;
                if (i >= 0) do
                {
                    if ((FilterFunction == null) || FilterFunction.Invoke(this, i, this.get_Strings(i), this.get_Objects(i), ATag))
                    {
                        Proc.Invoke(this, i, this.get_Strings(i), this.get_Objects(i), ATag);
                    }
                    i--;
                } while (i != -1);
            }

            public virtual void ForEach([In] TForEachObjectMethod Proc, [In] TForEachFilterMethod FilterFunction, int ATag)
            {
                int loopEnd; 

                loopEnd = Count - 1;
                if (loopEnd >= 0) do
                {
                    if ((FilterFunction == null) || FilterFunction.Invoke(this, loopEnd, this.get_Strings(loopEnd), this.get_Objects(loopEnd), ATag))
                    {
                        Proc.Invoke(this, loopEnd, this.get_Strings(loopEnd), this.get_Objects(loopEnd), ATag);
                    }
                    loopEnd -= 1;
                } while (loopEnd != -1);
            }

            /// <summary>
            /// 在字符串列表中查找与指定的字符串匹配的条目。 如果没有完全匹配，则返回-1
            /// </summary>
            /// <param name="S">希望定位的字符串</param>
            /// <returns>返回匹配内容的索引</returns>
            public override int IndexOf([MarshalAs(UnmanagedType.LPWStr)] [In] System.String S)
			{
			    int Result = 0;
                // An unsorted list is scanned in order with FCompareTextProc, so case handling
                // follows StringOpsType; a sorted list uses Find. Returns -1 when nothing matches
                // or the list is empty.
                if (!Sorted)
                {
                    for (Result = 0; Result <= Count - 1; Result++)
                    {
                        if (FCompareTextProc(this.get_Strings(Result), S) == 0)
                        {
                            return Result;
                        }
                    }
                    Result = -1;
                }
                else
                {
                    if (!Find(S, ref Result))
                    {
                        Result = -1;
                    }
                }
			    return Result;
			}

            /// <summary>
            /// 在字符串列表中查找与指定的 Object 匹配的索引
            /// </summary>
            /// <param name="D">希望定位的字符串的关联对象的 Data</param>
            /// <returns>返回匹配内容的索引</returns>
            public virtual int IndexOfData([In] System.Object D)
            {
                int Result = 0;
                for (Result = 0; Result <= Count - 1; Result++)
                {
                    // this[Result] is the Data indexer, so this searches data values with
                    // object.Equals; the first match wins.
                    if (object.Equals(this[Result], D))
                    {
                        return Result;
                    }
                }
                Result = -1;
			    return Result;
            }

            /// <summary>
            /// 根据具有指定值的索引将某个项插入字符串列表
            /// </summary>
            /// <param name="Index">插入项的索引</param>
            /// <param name="S">内容</param>
            /// <exception cref="exception EStringListError">
            /// 当字符串列表已经排过序，如 Sort 方法可能要更换内部数组中的块，从而导致指针无效时触发它。
            /// </exception>
            public override void Insert(int Index, [MarshalAs(UnmanagedType.LPWStr)] [In] System.String S)
            {
                // Inserting at a chosen index would break the sorted order, so it is refused.
                if (Sorted)
                {
                    Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SSortedListError"), 0);
                }
                // Index may equal FCount, which appends.
                if ((Index < 0) || (Index > FCount))
                {
                    Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
                }
                InsertItem(Index, S);
            }

            /// <summary>
            /// 根据具有指定值的索引将字符串及其相关联的对象数据插入字符串列表
            /// </summary>
            /// <param name="Index">插入项的索引</param>
            /// <param name="S">字符串的内容</param>
            /// <param name="AObject">对象（用于显示）的内容</param>
            /// <param name="AData">对象（用于存储）的内容</param>
            public virtual void InsertObject(int Index, [MarshalAs(UnmanagedType.LPWStr)] [In] System.String S, System.Object AObject, System.Object AData)
            {
                // The inherited InsertObject inserts the string and sets the object, then the data
                // is stored at the same index; each step raises its own notification pair. A
                // sorted list raises in Insert before anything is stored.
                InsertObject(Index, S, AObject);
                this[Index] = AData;
            }

            /// <summary>
            /// 对字符串列表进行排序。使用指定比较器返回的值对列表进行排序
            /// </summary>
            public virtual void Sort()
            {
                // Only an unsorted list is sorted here. A list already marked sorted is re-sorted
                // by setting Sorted to false and then true, or by changing StringOpsType.
                if (!Sorted && (Count > 1))
                {
                    Changing();
                    QuickSort(0, Count - 1);
                    Changed();
                }
            }

            /// <summary>
            /// 字符串列表中各项的集合
            /// </summary>
            [BrowsableAttribute(false)]
			[IndexerName("Data")]
			public object this[int Index]
            {
                get
                {
                    // IndexerName names this indexer Data. In C#, this[i] reads and writes the
                    // data value, not the string.
                    return GetData(Index);
                }
                set
                {
                    PutData(Index, value);
                }
            }
		}

		#endregion

		[Borland.Delphi.TUnitName("SolriRio.Common.Structures")]
		public partial class TGCollectionItem : TCollectionItem
        {
            /// <summary>
            /// Guards Destroy against running twice.
            /// </summary>
            protected bool Disposed_;
            /// <summary>
            /// Items linked to this one. The list is created on the first link and freed when the
            /// last link goes, so null means there are no links.
            /// </summary>
            internal TList FNotifications;

            public TGCollectionItem(TCollection Collection) : base(Collection)
            {
            }

		    /// <summary>
            /// 默认的处理方式
            /// </summary>
            protected internal virtual void Notification(TGCollectionItem Item)
            {
                // Called by NotifyAll of a linked item that is being destroyed. Drops the link in
                // both directions, so neither list keeps the other.
                if (Notifications != null)
                {
                    RemoveFreeNotification(Item);
                    Item.RemoveFreeNotification(this);
                }
            }

            protected internal void NotifyAll()
            {
                if (Notifications != null)
                {
                    // Walks backwards because each Notification call removes an entry, and the
                    // last removal frees the list and sets it null. Example with two links: index
                    // 1 drops one link, index 0 drops the last, and the list becomes null.
                    for (int Index = Notifications.Count - 1; Index != -1; Index--)
                        (Notifications.get_Items(Index) as TGCollectionItem).Notification(this);
                }
            }

            protected internal TList Notifications
            {
                get
                {
                    return FNotifications;
                }
            }

            protected internal void RemoveNotification(TGCollectionItem Item)
            {
                if (Notifications != null)
                {
                    // When the last link goes, the list is freed and the field is set null, which
                    // the null checks rely on.
                    FNotifications.Remove(Item);
                    if (Notifications.Count == 0)
                    {
                        FNotifications.Free();
                        FNotifications = null;
                    }
                }
            }

            /// <summary>
            /// Linked items are told first so they drop their links. Then any remaining list is
            /// freed and the base destroy runs.
            /// </summary>
            public override void Destroy()
            {
                if (!Disposed_)
                {
                    NotifyAll();
                    FNotifications?.Free();
                    
                    base.Destroy();

                    Disposed_ = true;
                }
            }

            public virtual void FreeNotification(TGCollectionItem Item)
            {
                // The list is created on the first link. A repeated link returns early, which also
                // stops the mutual call below from recursing. Example: A.FreeNotification(B) adds
                // B to A; B.FreeNotification(A) adds A to B; the call back into A finds B already
                // there and returns.
                if (FNotifications == null)
                    FNotifications = new TList();
                else if (FNotifications.IndexOf(Item) > (-1))
                    return;

                FNotifications.Add(Item);
                Item.FreeNotification(this);
            }

            public virtual void RemoveFreeNotification(TGCollectionItem Item)
            {
                // Removes the link on both sides; either side may already lack it.
                RemoveNotification(Item);
                Item.RemoveNotification(this);
            }
		}
}
