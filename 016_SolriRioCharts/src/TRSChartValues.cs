/*
 * Holds a chart's data points as a collection of TRSChartValue items, each carrying NumDimensions
 * numbers. Per-dimension minimum, maximum, sum and absolute sum are cached and rebuilt lazily by
 * CalculateMetaData whenever NeedMetaUpdate is set. Item edits arrive through ValueChanged,
 * SelectionChanged, VisibleChanged and Notify. These mark the cache stale, keep the visible and
 * selected counters, move an edited item when the collection is kept sorted, and pass the change
 * on to the owning TRSCustomChart or the OnNotify handler. A nonzero Limit caps the count by
 * dropping the item at index 0 after each add.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

using SolriRio.Common;

namespace SolriRio.Charts {
    [TUnitName("SolriRio.Charts.RSChartPanel")]
    public partial class TRSChartValues : TGCollection {
        /// <summary>
        /// Cached per-dimension totals, one slot per dimension, rebuilt together by
        /// CalculateMetaData. Read them only through the Get* accessors, which recalculate first
        /// when NeedMetaUpdate is set.
        /// </summary>
        protected internal double[] FSum;
        protected internal double[] FAbsSum;
        protected internal double[] FMinValue;
        protected internal double[] FMaxValue;
        /// <summary>
        /// Bit set of axes that hold date/time values; bit 1 is the first axis, read by
        /// GetIsDateTime.
        /// </summary>
        protected internal TByteSet FDateTimeAxes;
        /// <summary>
        /// While true, Notify skips colouring, counting, limit enforcement and the OnNotify call;
        /// FindNewIndex sets it while it detaches and reattaches an item.
        /// </summary>
        protected internal bool FDoNotNotify;
        protected internal bool FHasCaptions;
        protected internal bool FNeedMetaUpdate;
        protected internal bool FSorted;
        /// <summary>
        /// Maximum number of items; 0 means unlimited. Kept non-negative by SetLimit.
        /// </summary>
        protected internal int FLimit;
        protected internal int FNumDimensions;
        /// <summary>
        /// Running counts kept by SelectionChanged, VisibleChanged and Notify rather than
        /// recounted, so they stay correct only if every change passes through those methods.
        /// </summary>
        protected internal int FSelCount;
        protected internal int FSortByDimension;
        protected internal int FVisibleCount;
        protected internal TSortOrder FSortOrder;
        protected internal TRSChartValueNotifyEvent FOnNotify;
        /// <summary>
        /// Set by Destroy so a second call does nothing.
        /// </summary>
        protected internal bool Disposed_;

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class ClassFactory : TGCollection.MetaTGCollection {
            public static ClassFactory instance;
            public ClassFactory() {
                FInstanceTypeHandle = typeof(SolriRio.Charts.TRSChartValues).TypeHandle;
                FClassParent = TGCollection.MetaTGCollection.Instance;
            }
            /// <summary>
            /// Creates the shared factory instance and forces the TRSChartValues static constructor
            /// to run, so RSChartPanel initialisation has happened before any collection is built.
            /// </summary>
            static ClassFactory() {
                instance = new TRSChartValues.ClassFactory();
                RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.TRSChartValues).TypeHandle);
            }
            public virtual System.Object CreateCollection(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass) {
                object i = new SolriRio.Charts.TRSChartValues(AOwner, ValueClass);
                return i;
            }
        }
        internal TRSChartValue GetItem(int Index) {
            // The "as" cast yields null if the stored item is not a TRSChartValue.
            TRSChartValue i = base.get_Items(Index) as TRSChartValue;
            return i;
        }
        internal void SetItem(int Index, [In] TRSChartValue Value) {
            base.set_Items(Index, Value);
        }
        /// <summary>
        /// Negative values clamp to 0. Lowering the limit below Count trims from the end: with 10
        /// items and Limit set to 4, items at indices 4 to 9 are deleted. Adding past the limit
        /// instead drops index 0 (see Notify).
        /// </summary>
        internal void SetLimit([In] int Value) {
            if (Limit != Value) {
                if (Value < 0) FLimit = 0;
                else FLimit = Value;
                if ((Limit != 0) && (Limit < Count)) SetCount(Limit);
            }
        }
        /// <summary>
        /// Only stores the flag; existing items are not reordered until Sort or CustomSort runs.
        /// </summary>
        internal void SetSorted([In] bool Value) {
            FSorted = Value;
        }
        internal void SetSortOrder([In] TSortOrder Value) {
            FSortOrder = Value;
        }
        /// <summary>
        /// Clamps into 0..NumDimensions-1; with NumDimensions 2, a value of 5 becomes 1 and -3
        /// becomes 0. A sorted collection is re-sorted on the new dimension before Changed is
        /// raised.
        /// </summary>
        internal void SetSortByDimension([In] int Value) {
            if (Value != SortByDimension) {
                if (Value >= NumDimensions) FSortByDimension = NumDimensions - 1;
                else if (Value < 0) FSortByDimension = 0;
                else FSortByDimension = Value;
                if (Sorted) Sort();
                Changed();
            }
        }
        internal void SetDateTimeAxes([In] TByteSet Value) {
            if (Value != DateTimeAxes) {
                FDateTimeAxes = Value;
                Changed();
            }
        }
    	/// <summary>
    	/// Rebuilds all four caches from scratch. Arrays are reset to zeros, the first item seeds
    	/// both minimum and maximum, later items replace them only when strictly beyond, and every
    	/// item adds to both sums. For dimension 0 values 3, -1, 4 this gives min -1, max 4, sum 6,
    	/// abs sum 8. With no items every entry stays 0.
    	/// </summary>
    	protected internal virtual void CalculateMetaData() {
    		TRSChartValues Self = this;
    		ResetMetaArray(Self, ref FSum);
    		ResetMetaArray(Self, ref FAbsSum);
    		ResetMetaArray(Self, ref FMinValue);
    		ResetMetaArray(Self, ref FMaxValue);
    		FNeedMetaUpdate = false;
    		int Item = 0;
    		int Dimension, Index;
    		for (Index = Item; Index <= Count - 1; Index++) {
    			for (Dimension = 0; Dimension < (NumDimensions - 1 + 1); Dimension++) {
    				if (Index == 0)
    					SetMetaData(TValueMetaData.mdMinimum | TValueMetaData.mdMaximum, this[Index], Dimension);
    				else if (GetValueDimMinimum(this[Index], Dimension) < FMinValue[Dimension])
    					SetMetaData(TValueMetaData.mdMinimum, this[Index], Dimension);
    				// Deliberately not an else: the first item was already stored as maximum, and
    				// the strict comparison leaves it alone.
    				if (GetValueDimMaximum(this[Index], Dimension) > FMaxValue[Dimension])
    					SetMetaData(TValueMetaData.mdMaximum, this[Index], Dimension);
    				SetMetaData(TValueMetaData.mdSum | TValueMetaData.mdAbsSum, this[Index], Dimension);
    			} // for
    		} // for
    	} // TRSChartValues.CalculateMetaData

    	/// <summary>
    	/// Passes the load-completed signal on to every item in index order.
    	/// </summary>
    	protected internal virtual void Loaded() {
    		TRSChartValues Self = this;
    		int i1, i2;
    		for (i1 = 0, i2 = Count - 1; i1 <= i2; i1++)
    			this[i1].Loaded();
    	} // TRSChartValues.Loaded

    	/// <summary>
    	/// Only the lowest bit is checked, so IsDateTime reflects the first axis alone.
    	/// </summary>
    	protected internal virtual bool GetIsDateTime() {
    		bool Result = (this.DateTimeAxes & ((TByteSet)1)) != 0;
    		return Result;
    	} // TRSChartValues.GetIsDateTime

    	protected internal virtual void SetIsDateTime([In] bool Value) {
    		// The counterpart of GetIsDateTime: only the lowest bit of DateTimeAxes is set or cleared.
    		if (Value) DateTimeAxes = DateTimeAxes | ((TByteSet)1);
    		else DateTimeAxes = DateTimeAxes & ~((TByteSet)1);
    	}

    	/// <summary>
    	/// Index is a dimension number, not an item index; a value outside 0..NumDimensions-1 fails
    	/// on the array access. The same lazy pattern is used by GetMaxValue, GetMinValue and
    	/// GetSum.
    	/// </summary>
    	protected internal double GetAbsSum(int Index) {
    		double Result;
    		if (NeedMetaUpdate) CalculateMetaData();
    		Result = FAbsSum[Index];
    		return Result;
    	} // TRSChartValues.GetAbsSum

    	protected internal double GetMaxValue(int Index) {
    		double Result;
    		if (NeedMetaUpdate) CalculateMetaData();
    		Result = FMaxValue[Index];
    		return Result;
    	} // TRSChartValues.GetMaxValue

    	protected internal double GetMinValue(int Index) {
    		double Result;
    		if (NeedMetaUpdate) CalculateMetaData();
    		Result = FMinValue[Index];
    		return Result;
    	} // TRSChartValues.GetMinValue

    	protected internal double GetSum(int Index) {
    		double Result;
    		if (NeedMetaUpdate) CalculateMetaData();
    		Result = FSum[Index];
    		return Result;
    	} // TRSChartValues.GetSum

    	protected internal virtual int GetSortByDimension() {
    		int Result = FSortByDimension;
    		return Result;
    	} // TRSChartValues.GetSortByDimension

    	/// <summary>
    	/// Hook used by CalculateMetaData for its comparisons; the base version returns the item's
    	/// own value for the dimension. GetValueDimMinimum below works the same way.
    	/// </summary>
    	protected internal virtual double GetValueDimMaximum(TRSChartValue Value, int Dimension) {
    		double Result = Value[Dimension];
    		return Result;
    	} // TRSChartValues.GetValueDimMaximum

    	protected internal virtual double GetValueDimMinimum(TRSChartValue Value, int Dimension) {
    		double Result = Value[Dimension];
    		return Result;
    	} // TRSChartValues.GetValueDimMinimum

    	/// <summary>
    	/// Hoare-style quicksort that moves items by changing their Index. SCompare receives the
    	/// collection and two indices, so the pivot is tracked as a position P. It recurses on the
    	/// left part and loops on the right part instead of recursing.
    	/// </summary>
    	protected internal void QuickSort(int L, int R, TValuesSortCompare SCompare) {
    		int I, J, P;

    		{
    			do {
    				I = L;
    				J = R;
    				P = ((L + R) >> 1);
    				{
    					do {
    						while ((SCompare(this, I, P) < 0)) {
    							{
    								++I;
    							}
    						}
    						while ((SCompare(this, J, P) > 0)) {
    							{
    								--J;
    							}
    						}
    						if (I <= J) {
    							ExchangeItems(this, I, J);
    							// The exchange moved the pivot element, so P follows it to its new
    							// position; otherwise later comparisons would use a different
    							// element as pivot.
    							if ((P == I)) {
    								P = J;
    							} else if ((P == J)) { P = I; }
    							++I;
    							--J;
    						}
    					} while (!(I > J));
    				}
    				if (L < J) {
    					QuickSort(L, J, SCompare);
    				}
    				// Continues with the right partition in this same call, so only left
    				// partitions add recursion depth.
    				L = I;
    			} while (!(I >= R));
    		}
    	} // TRSChartValues.QuickSort

    	/// <summary>
    	/// MetaData is a flag set, so one call can update several caches; CalculateMetaData passes
    	/// minimum and maximum together for the first item. Minimum and maximum are stored as
    	/// given, without comparing. Sums throw OverflowException once the running total is no
    	/// longer finite, for example two values near Double.MaxValue, or a NaN value.
    	/// </summary>
    	protected internal virtual void SetMetaData(TValueMetaData MetaData, TRSChartValue Value, int Dimension) {
    		double LVarF = 0, LVarF2 = 0;
    		if ((MetaData & TValueMetaData.mdMinimum) != 0) FMinValue[Dimension] = Value[Dimension];
    		if ((MetaData & TValueMetaData.mdMaximum) != 0) FMaxValue[Dimension] = Value[Dimension];
    		if ((MetaData & TValueMetaData.mdSum) != 0) {
    			LVarF = FSum[Dimension] + Value[Dimension];
    			if (Double.IsNaN(LVarF) || Double.IsInfinity(LVarF)) throw new OverflowException();
    			FSum[Dimension] = LVarF;
    		}
    		if ((MetaData & TValueMetaData.mdAbsSum) != 0) {
    			LVarF = System.Math.Abs(Value[Dimension]);
    			if (Double.IsNaN(LVarF) || Double.IsInfinity(LVarF)) throw new OverflowException();
    			LVarF2 = FAbsSum[Dimension] + LVarF;
    			if (Double.IsNaN(LVarF2) || Double.IsInfinity(LVarF2)) throw new OverflowException();
    			FAbsSum[Dimension] = LVarF2;
    		}
    	} // TRSChartValues.SetMetaData

    	/// <summary>
    	/// Grows by appending default points through Add() and shrinks by deleting the last item,
    	/// inside one update batch.
    	/// </summary>
    	protected internal void SetCount([In] int Value) {
    		if (Count != Value) {
    			BeginUpdate();
    			try {
    				while (Count < Value) Add();
    				while (Count > Value) Delete(Count - 1);
    			} finally { EndUpdate(); }
    		}
    	} // TRSChartValues.SetCount

    	/// <summary>
    	/// After the base handling, the owning chart, if any, is told which item changed; Item may
    	/// be null when the cast fails.
    	/// </summary>
    	protected internal override void Update(TCollectionItem Item) {
    		TRSChartValues Self = this;
    		base.Update(Item);
    		if (Self.Owner() != null) Self.Owner().Changed(Item as TRSChartValue);
    	} // TRSChartValues.Update

    	/// <summary>
    	/// Called after an item's Selected flag flips. The counter moves by one, and the chart
    	/// hears about it only when no BeginUpdate batch is open.
    	/// </summary>
    	protected internal virtual void SelectionChanged(TRSChartValue Item) {
    		TRSChartValues Self = this;
    		if (Item.Selected) Self.FSelCount++;
    		else Self.FSelCount--;
    		if (Self.UpdateCount == 0 && Self.Owner() != null) Self.Owner().ValueSelectionChanged(Item);
    	} // TRSChartValues.SelectionChanged

    	/// <summary>
    	/// Marks the cache stale and, if the edited dimension is the sort key of a sorted
    	/// collection, checks the item against its neighbours. The four conditions test the first
    	/// item against index 1, the last against the one before it, and a middle item against both
    	/// sides, for the active order. Only an out-of-order item is moved: with two items it swaps
    	/// places, otherwise FindNewIndex chooses the slot.
    	/// </summary>
    	protected internal virtual void ValueChanged(TRSChartValue Item, int Dimension) {
    		TRSChartValues Self = this;
    		Self.NeedMetaUpdate = true;
    		if ((Dimension == Self.SortByDimension) && Self.Sorted && (Count > 1)) {
    			if ((Item.Index != 0 || (((Self.SortOrder != TSortOrder.soAscending) || ( ! (Item[Dimension] <= Self[1][Dimension]))) && ((Self.SortOrder != TSortOrder.soDescending) || ( ! (Item[Dimension] >= Self[1][Dimension])))))
    				&& (Item.Index != Count - 1 || (((Self.SortOrder != TSortOrder.soAscending) || ( ! (Item[Dimension] >= Self[Count - 1 - 1][Dimension]))) && ((Self.SortOrder != TSortOrder.soDescending) || ( ! (Item[Dimension] <= Self[Count - 1 - 1][Dimension])))))
    				&& (Item.Index <= 0 || (Self.SortOrder != TSortOrder.soAscending) || ( ! (Self[Item.Index - 1][Dimension] <= Item[Dimension])) || ( ! (Item[Dimension] <= Self[Item.Index + 1][Dimension])))
    				&& (Item.Index <= 0 || (Self.SortOrder != TSortOrder.soDescending) || ( ! (Self[Item.Index - 1][Dimension] >= Item[Dimension])) || ( ! (Item[Dimension] >= Self[Item.Index + 1][Dimension]))))
    				if (Count == 2) Item.Index = (Item.Index + 1) % 2;
    				else Item.Index = FindNewIndex(Self, Item);
    		}
    		// Inside an update batch the owner is not told here.
    		if (Self.UpdateCount == 0) Self.Update(Item);
    	} // TRSChartValues.ValueChanged

    	/// <summary>
    	/// Mirror of SelectionChanged for the Visible flag and VisibleCount.
    	/// </summary>
    	protected internal virtual void VisibleChanged(TRSChartValue Item) {
    		TRSChartValues Self = this;
    		if (Item.Visible) Self.FVisibleCount++;
    		else Self.FVisibleCount--;
    		if (Self.UpdateCount == 0 && Self.Owner() != null) Self.Owner().ValueVisibleChanged(Item);
    	} // TRSChartValues.VisibleChanged

        protected internal TByteSet DateTimeAxes {
            get {
                TByteSet Result = FDateTimeAxes;
                return Result;
            }
            [param: In]set {
                SetDateTimeAxes(value);
            }
        }
        protected internal bool NeedMetaUpdate {
            get {
                bool Result = FNeedMetaUpdate;
                return Result;
            }
            set {
                FNeedMetaUpdate = value;
            }
        }
        protected internal bool DoNotNotify {
            get {
                bool Result = FDoNotNotify;
                return Result;
            }
            set {
                FDoNotNotify = value;
            }
        }
        protected internal int NumDimensions {
            get {
                int Result = FNumDimensions;
                return Result;
            }
            set {
                FNumDimensions = value;
            }
        }
        protected internal bool HasCaptions {
            get {
                bool Result = FHasCaptions;
                return Result;
            }
            set {
                FHasCaptions = value;
            }
        }
        /// <summary>
        /// Runs base handling first, then, unless DoNotNotify is set, applies collection side
        /// effects and raises OnNotify for every action, including ones not handled in the switch.
        /// </summary>
        protected internal override void Notify(TCollectionItem Item, TCollectionNotification Action) {
            TRSChartValues Self = this;
            base.Notify(Item, Action);
            if (!Self.DoNotNotify) {
                switch (Action) {
                    // A new item receives the next chart colour and counts as visible. If a
                    // nonzero Limit is now exceeded, the oldest item at index 0 is deleted; with
                    // Limit 3, adding a fourth point removes the first.
                    case TCollectionNotification.cnAdded:
                        (Item as TRSChartValue).Color = SolriRio.Charts.Units.RSChartPanel.GetChartColor();
                        Self.FVisibleCount++;
                        if ((Limit > 0) && (Count > Limit)) Delete(0);
                        break;
                    case TCollectionNotification.cnExtracting:
                    case TCollectionNotification.cnDeleting:
                        Self.NeedMetaUpdate = true;
                        // Counters are adjusted here only for extraction; a plain delete only
                        // marks the cache stale.
                        if (Action == TCollectionNotification.cnExtracting) {
                            if ((Item as TRSChartValue).Visible) Self.FVisibleCount--;
                            if ((Item as TRSChartValue).Selected) Self.FSelCount--;
                        }
                        break;
                } // switch
                if (Self.FOnNotify != null) Self.FOnNotify(Item as TRSChartValue, Action);
            }
        }
        /// <summary>
        /// Fills a TStrings with one line per item, its DisplayName with the item attached as the
        /// object, inside BeginUpdate/EndUpdate. Other targets go to the base class.
        /// </summary>
        protected override void AssignTo(MarshalByRefObject Dest) {
            TRSChartValues Self = this;
            if (Dest is TStrings) {
                (Dest as TStrings).BeginUpdate();
                try {
                    (Dest as TStrings).Clear();
                    int i3, i4;
                    for (i3 = 0, i4 = Self.Count - 1; i3 <= i4; i3++) (Dest as TStrings).AddObject(Self[i3].DisplayName, (Self[i3]));
                } finally { (Dest as TStrings).EndUpdate(); }
            } else base.AssignTo(Dest);
        }
        /// <summary>
        /// From another TRSChartValues, the settings and copies of its cached arrays are taken,
        /// then base.Assign handles the items. From a TStrings, the collection is cleared and
        /// rebuilt with one item per string as its caption, and the base call is skipped.
        /// </summary>
        public override void Assign(MarshalByRefObject Source) {
            TRSChartValues Self = this;
            int i1, i2;
            if (Source is TRSChartValues) {
                Self.FDateTimeAxes = (Source as TRSChartValues).FDateTimeAxes;
                Self.FSorted = (Source as TRSChartValues).FSorted;
                Self.FSortByDimension = (Source as TRSChartValues).FSortByDimension;
                Self.FLimit = (Source as TRSChartValues).FLimit;
                Self.FSortOrder = (Source as TRSChartValues).FSortOrder;
                Self.FNeedMetaUpdate = (Source as TRSChartValues).FNeedMetaUpdate;
                Self.FMaxValue = (Source as TRSChartValues).FMaxValue == null ? null : (double[])(Source as TRSChartValues).FMaxValue.Clone();
                Self.FSum = (Source as TRSChartValues).FSum == null ? null : (double[])(Source as TRSChartValues).FSum.Clone();
                Self.FMinValue = (Source as TRSChartValues).FMinValue == null ? null : (double[])(Source as TRSChartValues).FMinValue.Clone();
                Self.FAbsSum = (Source as TRSChartValues).FAbsSum == null ? null : (double[])(Source as TRSChartValues).FAbsSum.Clone();
            } else if (Source is TStrings) {
                Self.BeginUpdate();
                try {
                    Self.Clear();
                    for (i1 = 0, i2 = (Source as TStrings).Count - 1; i1 <= i2; i1++) Self.Add().Caption = (Source as TStrings)[i1];
                } finally { Self.EndUpdate(); }
                return;
            }
            base.Assign(Source);
        }
        /// <summary>
        /// Appends a copy of each source item to the end, so Limit and Sorted apply through Add as
        /// usual.
        /// </summary>
        public void Append(TRSChartValues Source) {
            TRSChartValues Self = this;
            Self.BeginUpdate();
            try {
                int i2, i3;
                for (i2 = 0, i3 = Source.Count - 1; i2 <= i3; i2++) Self.Add().Assign(Source[i2]);
            } finally { Self.EndUpdate(); }
        }
        /// <summary>
        /// Starts with one dimension and a stale cache, so the first metadata read computes it.
        /// </summary>
        public TRSChartValues(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass)
            : base(AOwner, ValueClass) {
            NumDimensions = 1;
            FNeedMetaUpdate = true;
        }
        /// <summary>
        /// Makes sure RSChartPanel's static state, such as the colour source used in Notify, is
        /// initialised before this class is used.
        /// </summary>
        static TRSChartValues() {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
        }
        /// <summary>
        /// The handler is cleared before base teardown, so any Notify raised from base.Destroy
        /// finds it null.
        /// </summary>
        public override void Destroy() {
            TRSChartValues Self = this;
            if (!Self.Disposed_) {
                Self.FOnNotify = null;
                base.Destroy();
                Self.Disposed_ = true;
            }
        }
        /// <summary>
        /// Replaces the array with a new zero-filled one of NumDimensions slots; a negative count
        /// gives an empty array.
        /// </summary>
        private static void ResetMetaArray([In] TRSChartValues Self, ref double[] Ary) {
            Ary = new double[Self.NumDimensions < 0 ? 0 : Self.NumDimensions];
        }
        /// <summary>
        /// Compares on the sort dimension with an inverted sign: for ascending order it returns 1
        /// when Item1 is smaller (2 vs 5 gives 1), for descending order 1 when Item1 is larger.
        /// FindNewIndex relies on this when moving its search bounds.
        /// </summary>
        private static int CompareItems([In] TRSChartValues Self, [In] TRSChartValue Item1, [In] TRSChartValue Item2) {
            int Result;
            if (Item1[Self.SortByDimension] == Item2[Self.SortByDimension]) Result = 0;
            else if (Self.SortOrder == TSortOrder.soAscending) {
                if (Item1[Self.SortByDimension] < Item2[Self.SortByDimension]) Result = 1;
                else Result = -1;
            } else {
                if (Item1[Self.SortByDimension] > Item2[Self.SortByDimension]) Result = 1;
                else Result = -1;
            }
            return Result;
        }
        /// <summary>
        /// Binary search for an item's new slot. The item is detached first, with notifications
        /// muted, so the search runs over the other items only; it is reattached in finally. An
        /// equal value returns that position. Example, ascending others 4,7,9 and item 8: offset 1
        /// (7) gives 1, so Low becomes 2; offset 2 (9) gives -1, so High becomes 1; the result is
        /// 2, giving 4,7,8,9.
        /// </summary>
        private static int FindNewIndex([In] TRSChartValues Self, TRSChartValue Item) {
            int Result;
            Self.FDoNotNotify = true;
            Item.Collection = null;
            try {
                int LowOffset = 0, HighOffset = Self.Count - 1, Offset;
                while (LowOffset <= HighOffset) {
                    Offset = ((LowOffset + HighOffset) >> 1);
                    switch (CompareItems(Self, Self[Offset], Item)) {
                        case -1:
                            HighOffset = Offset - 1;
                            break;
                        case 0:
                            return Offset;
                        case 1:
                            LowOffset = Offset + 1;
                            break;
                    } // switch
                } // while
                // A result equal to Count means the item goes last after it is reattached.
                if (LowOffset == Self.Count) Result = Self.Count;
                else Result = LowOffset;
            } finally {
                Item.Collection = Self;
                Self.FDoNotNotify = false;
            }
            return Result;
        }
        /// <summary>
        /// Both items are fetched before either move, because setting an Index shifts the items in
        /// between. Items A,B,C,D with exchange of 0 and 2: A.Index=2 gives B,C,A,D, then C.Index=0
        /// gives C,B,A,D.
        /// </summary>
        private static void ExchangeItems([In] TRSChartValues Self, int i1, int i2) {
            TRSChartValue Temp = Self[i1];
            TRSChartValue Temp2 = Self[i2];
            Temp.Index = i2;
            Temp2.Index = i1;
        }
        /// <summary>
        /// A dimension beyond the data dimensions is treated as the point-index axis, spanning
        /// 0..Count-1. A stacked-100% owner fixes the range at 0..100. Otherwise the cached
        /// extremes are used, which may trigger a recalculation.
        /// </summary>
        public virtual double GetAxisMaximum(int Dimension) {
            TRSChartValues Self = this;
            double Result;
            if (Dimension >= NumDimensions) Result = Self.Count - 1;
            else if (Self.Owner() != null && Self.Owner().GroupStyle == TRSGroupStyle.gsStacked100) Result = 100.0;
            else Result = Self.get_MaxValues(Dimension);
            return Result;
        }
        public virtual double GetAxisMinimum(int Dimension) {
            TRSChartValues Self = this;
            double Result;
            if (Dimension >= NumDimensions) Result = 0;
            else if (Self.Owner() != null && Self.Owner().GroupStyle == TRSGroupStyle.gsStacked100) Result = 0;
            else Result = Self.get_MinValues(Dimension);
            return Result;
        }
        /// <summary>
        /// Creates the copy through the factory of this object's runtime class, so subclasses clone
        /// to their own type, with the same owner and item class, then copies everything through
        /// Assign.
        /// </summary>
        public TRSChartValues Clone() {
            TRSChartValues Self = this;
            TRSChartValues Result = (Self.ClassType() as TRSChartValues.ClassFactory).CreateCollection(Self.Owner(), Self.ItemClass as TRSChartValue.ChartValueFactory) as TRSChartValues;
            Result.Assign(Self);
            return Result;
        }
        /// <summary>
        /// The default point's first value is the count before adding, so with 3 items the new
        /// point gets 3, matching its index.
        /// </summary>
        public TRSChartValue Add() {
            TRSChartValues Self = this;
            TRSChartValue Result = Add(new double[] { Self.Count }, "", ((TColor)(-1)));
            return Result;
        }
        /// <summary>
        /// Copies at most NumDimensions values; a null or short array leaves the remaining
        /// dimensions as the new item already held them. An explicit Color overrides the colour
        /// Notify assigned during base.Add, and (TColor)(-1) keeps it. In a sorted collection,
        /// ValueChanged moves the new item into place and also marks the cache stale.
        /// </summary>
        public TRSChartValue Add(double[] Values, [TCaption]string Caption = "", TColor Color = ((TColor)(-1))) {
            TRSChartValues Self = this;
            int i2;
            TRSChartValue Result;
            Self.BeginUpdate();
            try {
                Result = base.Add() as TRSChartValue;
                for (i2 = 0; ((i2 < NumDimensions) && (i2 <= (Values == null ? 0 : Values.Length) - 1)); i2++) Result.FValues[i2] = Values[i2];
                Result.Caption = Caption;
                if (Color != ((TColor)(-1))) Result.Color = Color;
                if (Self.Sorted) Self.ValueChanged(Result, SortByDimension);
                else Self.NeedMetaUpdate = true;
            } finally { Self.EndUpdate(); }
            return Result;
        }
        public TRSChartValue Add(double Value, [TCaption]string Caption = "", TColor Color = ((TColor)(-1))) {
            TRSChartValue Result = Add(new double[] { Value }, Caption, Color);
            return Result;
        }
        public int FindClosest(double Value) {
            TRSChartValues Self = this;
            int i1, L, H;
            int Result;
            // This returns -1 when the collection is not sorted. Otherwise it returns the first
            // index not before Value in sort order, clamped to the last index. For example, with
            // values 1,3,5 and Value 3, the result is 1, and with Value 9 the result is 2. An empty
            // collection gives -1.
            if ( ! Sorted) Result = -1;
            else {
                L = 0;
                H = Self.Count - 1;
                while (L <= H) {
                    i1 = ((L + H) / 2);
                    // In descending order the search runs the other way: values 9,5,1 with Value 5
                    // give 1, since index 1 moves H down and index 0 moves L up.
                    if ((SortOrder == TSortOrder.soAscending) && (Self[i1][SortByDimension] < Value)) L = i1 + 1;
                    else if ((SortOrder == TSortOrder.soDescending) && (Self[i1][SortByDimension] > Value)) L = i1 + 1;
                    else H = i1 - 1;
                } // while
                if (L == Self.Count) Result = Self.Count - 1;
                else Result = L;
            }
            return Result;
        }
        public TRSChartValue FindItemID(int ID) {
            TRSChartValue Result = (base.FindItemID(ID) as TRSChartValue);
            return Result;
        }
        public TRSChartValuesEnumerator GetEnumerator() {
            var Result = new TRSChartValuesEnumerator(this);
            return Result;
        }
        public TRSChartValue Insert(int Index) {
            TRSChartValue Result = (base.Insert(Index) as TRSChartValue);
            return Result;
        }
        /// <summary>
        /// On the sorted key this returns the FindClosest position, which need not be equal to
        /// Value: values 1,3,5 with Value 4 give 2. Otherwise it returns the first index whose
        /// value matches by SameValue, or -1.
        /// </summary>
        public int IndexOf(double Value, int Dimension = 0) {
            TRSChartValues Self = this;
            int Result;
            if (Sorted && (Dimension == SortByDimension)) Result = FindClosest(Value);
            else {
                int i2, i3;
                for (i2 = 0, i3 = Count - 1; i2 <= i3; i2++) {
                    if (Borland.Vcl.Units.Math.SameValue(Self[i2][Dimension], Value, 0)) {
                        Result = i2;
                        return Result;
                    }
                }
                Result = -1;
            }
            return Result;
        }
        /// <summary>
        /// Returns null when the collection's owner is missing or is not a chart, which every
        /// caller here checks.
        /// </summary>
        public TRSCustomChart Owner() {
            TRSCustomChart Result;
            MarshalByRefObject LOwner = base.GetOwner();
            if (LOwner is TRSCustomChart) Result = (LOwner as TRSCustomChart);
            else Result = null;
            return Result;
        }
        /// <summary>
        /// Sorts with the chart-wide comparer from RSChartPanel; CompareItems is not used here.
        /// </summary>
        public virtual void Sort() {
            TRSChartValues Self = this;
            Self.CustomSort(new TValuesSortCompare(SolriRio.Charts.Units.RSChartPanel.CompareChartValues));
        } // TRSChartValues.Sort

        public virtual void CustomSort(TValuesSortCompare SCompare) {
            TRSChartValues Self = this;
            // Sorting runs only when the collection holds at least two points. After that,
            // Sorted is set.
            if (Self.Count > 1) {
                // Index moves made by ExchangeItems during the quicksort all run inside one update
                // batch.
                Self.BeginUpdate();
                try {
                    Self.QuickSort(0, Self.Count - 1, SCompare);
                    Self.FSorted = true;
                } finally { Self.EndUpdate(); }
            }
        }
        public void SelectAll() {
            TRSChartValues Self = this;
            int i1, i2;
            for (i1 = 0, i2 = Count - 1; i1 <= i2; i1++) Self[i1].Selected = true;
        }
        public void SelectNone() {
            TRSChartValues Self = this;
            int i1, i2;
            for (i1 = 0, i2 = Count - 1; i1 <= i2; i1++) Self[i1].Selected = false;
        }
        /// <summary>
        /// Counts come from the running counters, not a scan of the items.
        /// </summary>
        [Browsable(false)]
        public int SelCount {
            get {
                int Result = FSelCount;
                return Result;
            }
        }
        [Browsable(false)]
        public int VisibleCount {
            get {
                int Result = FVisibleCount;
                return Result;
            }
        }
        [IndexerName("Items")]
        [Browsable(false)]
        public TRSChartValue this[int Index] {
            get {
                TRSChartValue Result = GetItem(Index);
                return Result;
            }
            [param: In]set {
                SetItem(Index, value);
            }
        }
        [Browsable(false)]
        public bool IsDateTime {
            get {
                bool Result = GetIsDateTime();
                return Result;
            }
            [param: In]set {
                SetIsDateTime(value);
            }
        }
        /// <summary>
        /// The four properties from here to Sum report dimension 0; use get_MaxValues and its
        /// siblings for other dimensions.
        /// </summary>
        [Browsable(false)]
        public double MaxValue {
            get {
                double Result = GetMaxValue(0);
                return Result;
            }
        }
        [Browsable(false)]
        public double MinValue {
            get {
                double Result = GetMinValue(0);
                return Result;
            }
        }
        [Browsable(false)]
        public double AbsSum {
            get {
                double Result = GetAbsSum(0);
                return Result;
            }
        }
        [Browsable(false)]
        public double Sum {
            get {
                double Result = GetSum(0);
                return Result;
            }
        }
        [Browsable(false)]
        public int SortByDimension {
            get {
                int Result = GetSortByDimension();
                return Result;
            }
            [param: In]set {
                SetSortByDimension(value);
            }
        }
        [Browsable(false)]
        public int DimensionCount {
            get {
                int Result = FNumDimensions;
                return Result;
            }
        }
        [SpecialName]
        public double get_MaxValues(int Index) {
            double Result = GetMaxValue(Index);
            return Result;
        }
        [SpecialName]
        public double get_MinValues(int Index) {
            double Result = GetMinValue(Index);
            return Result;
        }
        [SpecialName]
        public double get_AbsSums(int Index) {
            double Result = GetAbsSum(Index);
            return Result;
        }
        [SpecialName]
        public double get_Sums(int Index) {
            double Result = GetSum(Index);
            return Result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRSChartValueNotifyEvent get_OnNotify() {
            TRSChartValueNotifyEvent Result = FOnNotify;
            return Result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnNotify(TRSChartValueNotifyEvent Value) {
            FOnNotify = Value;
        }
        /// <summary>
        /// Holds a single handler: add replaces any existing handler, and remove clears it only
        /// when the same delegate is passed.
        /// </summary>
        [Browsable(false)]
        public event TRSChartValueNotifyEvent OnNotify {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnNotify(value);}
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { if (ReferenceEquals(get_OnNotify(), value)) set_OnNotify(null); }
        }
        [DefaultValue(0)]
        [Browsable(true)]
        public int Limit {
            get {
                int Result = FLimit;
                return Result;
            }
            [param: In]set {
                SetLimit(value);
            }
        }
        /// <summary>
        /// Changing Sorted or SortOrder only stores the value; call Sort to reorder the existing
        /// items.
        /// </summary>
        [DefaultValue(((short)0))]
        [Browsable(true)]
        public bool Sorted {
            get {
                bool Result = FSorted;
                return Result;
            }
            [param: In]set {
                SetSorted(value);
            }
        }
        [DefaultValue(((short)0))]
        [Browsable(true)]
        public TSortOrder SortOrder {
            get {
                TSortOrder Result = FSortOrder;
                return Result;
            }
            [param: In]set {
                SetSortOrder(value);
            }
        }
    }
}
