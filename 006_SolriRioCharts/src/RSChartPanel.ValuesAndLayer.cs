/*
 * Holds a chart's data points and draws a chart's background layer. TRSChartValues is a collection
 * of points, each carrying one value per dimension. It caches each dimension's minimum, maximum,
 * sum and absolute sum, and rebuilds that cache lazily. Adding, deleting or extracting a point
 * sets NeedMetaUpdate, and the next GetMinValue, GetMaxValue, GetSum or GetAbsSum call rebuilds
 * every cached array before answering. Sorting moves points through their Index, selection and
 * visibility counters follow item notifications, and changes are passed on to the owning chart.
 * TRSChartLayer fills a rectangle with its brush and then places an optional picture according to
 * ImageMode.
 */
namespace SolriRio.Charts
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using Borland.Vcl;
    using SolriRio.Common;
    using SolriRio.Charts.Units;

    public partial class TRSChartValues : TGCollection
    {
        /// <summary>
        /// Casts the base collection's item to TRSChartValue. The cast gives null if the stored
        /// item is of another class.
        /// </summary>
        internal TRSChartValue GetItem(int Index)
        {
            return base.get_Items(Index) as TRSChartValue;
        }

        internal void SetItem(int Index, TRSChartValue Value)
        {
            base.set_Items(Index, Value);
        }

        /// <summary>
        /// Limit -1 means no cap. Setting a cap below the current count trims the collection from
        /// the end at once; for example, with Count 10 and a new Limit of 5, the last five points
        /// are deleted. A cap at or above Count only stores the value.
        /// </summary>
        internal void SetLimit(int Value)
        {
            if (Limit != Value)
            {
                FLimit = Value;
                if (Limit != -1 && Limit < Count)
                {
                    SetCount(Limit);
                }
            }
        }

        /// <summary>
        /// Only stores the flag. Existing points are not reordered here; Sort or CustomSort does
        /// that.
        /// </summary>
        internal void SetSorted(bool Value)
        {
            FSorted = Value;
        }

        internal void SetSortOrder(TSortOrder Value)
        {
            FSortOrder = Value;
        }

        /// <summary>
        /// Clamps the requested dimension into 0..NumDimensions-1. With NumDimensions 2, a request
        /// of 5 becomes 1 and a request of -3 becomes 0. The equality check uses the unclamped
        /// value, so an out-of-range request still runs the clamp, the resort and Changed.
        /// </summary>
        internal void SetSortByDimension(int Value)
        {
            if (Value != SortByDimension)
            {
                if (Value >= NumDimensions)
                {
                    FSortByDimension = NumDimensions - 1;
                }
                else if (Value < 0)
                {
                    FSortByDimension = 0;
                }
                else
                {
                    FSortByDimension = Value;
                }

                // Resorts only when Sorted is already true, so existing points follow the new
                // dimension.
                if (Sorted)
                {
                    Sort();
                }

                Changed();
            }
        }

        /// <summary>
        /// Changed is raised only when the set actually differs, so assigning the same set causes
        /// no repaint.
        /// </summary>
        internal void SetDateTimeAxes(TByteSet Value)
        {
            if (Value != DateTimeAxes)
            {
                FDateTimeAxes = Value;
                Changed();
            }
        }

        internal bool GetIsDateTime()
        {
            // Only bit 0 of DateTimeAxes is tested here. IsDateTime is true whenever that bit is
            // set, whatever other bits hold.
            return (DateTimeAxes & (TByteSet)(1 << 0)) != 0;
        }

        /// <summary>
        /// Creates one point and copies values into its dimensions. Only the first
        /// min(NumDimensions, Values.Length) entries are copied. With NumDimensions 2 and Values
        /// {3}, only dimension 0 is set, and a longer array has its extra entries ignored. Color -1
        /// is a sentinel meaning "keep the colour Notify gave the new item".
        /// </summary>
        protected internal TRSChartValue Add(
            double[] Values,
            string Caption = "",
            TColor Color = (TColor)(-1))
        {
            Values = (double[])Values.Clone();
            // The whole creation runs inside BeginUpdate/EndUpdate, so caption, colour and value
            // changes reach the owner as one batched update.
            BeginUpdate();

            TRSChartValue Result;
            try
            {
                Result =
                    base.Add() as TRSChartValue;

                for (int i = 0;
                    i <= NumDimensions - 1 && i <= (Values != null ? Values.Length : 0) - 1;
                    ++i)
                {
                    Result.FValues[i] = Values[i];
                }

                Result.Caption = Caption;

                if (Color != (TColor)(-1))
                {
                    Result.Color = Color;
                }

                // A sorted collection passes the new point to ValueChanged for its sort dimension.
                // Otherwise the cached statistics are only marked stale, to be rebuilt by the next
                // getter.
                if (Sorted)
                {
                    ValueChanged(Result, SortByDimension);
                }
                else
                {
                    NeedMetaUpdate = true;
                }
            }
            finally
            {
                EndUpdate();
            }

            return Result;
        }

        /// <summary>
        /// Replaces Ary with a new zero-filled array of NumDimensions entries, or an empty array if
        /// NumDimensions is negative. The caller's old array is not reused.
        /// </summary>
        private static void CopyArray(TRSChartValues Self, ref double[] Ary)
        {
            double[] Temp =
                new double[] {};
            Ary = Temp;

            double[] Temp1 =
                new double[Self.NumDimensions < 0 ? 0 : Self.NumDimensions];
            Ary = Temp1;
        }

        /// <summary>
        /// Rebuilds all four per-dimension arrays from scratch by one pass over every point. The
        /// first point seeds the minimum and maximum of each dimension. Later points replace them
        /// only when GetValueDimMinimum or GetValueDimMaximum goes past the stored bound. Sum and
        /// absolute sum are accumulated for every point.
        /// </summary>
        protected internal virtual void CalculateMetaData()
        {
            CopyArray(this, ref FSum);
            CopyArray(this, ref FAbsSum);
            CopyArray(this, ref FMinValue);
            CopyArray(this, ref FMaxValue);
            // The flag is cleared before the loop, so a statistics getter reached while the loop
            // runs reads the arrays instead of starting another rebuild. With no points the loop
            // does nothing and every entry stays 0.
            FNeedMetaUpdate = false;

            for (int i = 0;
                i <= Count - 1;
                ++i)
            {
                for (int d = 0;
                    d <= NumDimensions - 1;
                    ++d)
                {
                    if (i == 0)
                    {
                        SetMetaData(TValueMetaData.mdMinimum | TValueMetaData.mdMaximum, this[i], d);
                    }
                    else if (GetValueDimMinimum(this[i], d) < FMinValue[d])
                    {
                        SetMetaData(TValueMetaData.mdMinimum, this[i], d);
                    }
                    if (GetValueDimMaximum(this[i], d) > FMaxValue[d])
                    {
                        SetMetaData(TValueMetaData.mdMaximum, this[i], d);
                    }

                    SetMetaData(TValueMetaData.mdSum | TValueMetaData.mdAbsSum, this[i], d);
                }
            }
        }

        /// <summary>
        /// Lazy getter: a stale cache is rebuilt first. Index must lie in 0..NumDimensions-1, or
        /// the array access throws IndexOutOfRangeException. The three getters below follow the
        /// same pattern.
        /// </summary>
        protected internal double GetAbsSum(int Index)
        {
            if (NeedMetaUpdate)
            {
                CalculateMetaData();
            }

            double Result =
                FAbsSum[Index];
            return Result;
        }

        protected internal double GetMaxValue(int Index)
        {
            if (NeedMetaUpdate)
            {
                CalculateMetaData();
            }

            double Result =
                FMaxValue[Index];
            return Result;
        }

        protected internal double GetMinValue(int Index)
        {
            if (NeedMetaUpdate)
            {
                CalculateMetaData();
            }

            double Result =
                FMinValue[Index];
            return Result;
        }

        protected internal double GetSum(int Index)
        {
            if (NeedMetaUpdate)
            {
                CalculateMetaData();
            }

            double Result =
                FSum[Index];
            return Result;
        }

        /// <summary>
        /// Binary search for where Item belongs among the other points. Setting Collection to null
        /// takes the item out of the list during the search, so it is not compared with itself. The
        /// finally block puts it back whether the search returns or throws.
        /// </summary>
        private static int FindPosition(TRSChartValues Self, TRSChartValue Item)
        {
            Item.Collection = null;

            try
            {
                int L = 0;
                int H = Self.Count - 1;
                while (L <= H)
                {
                    // CompareItems result -1 narrows the search to the lower half, 1 to the upper
                    // half, and 0 returns the matching index at once.
                    int I = (L + H) / 2;
                    var Caset =
                        CompareItems(Self, Self[I], Item);
                    switch (Caset)
                    {
                        case -1:
                            H = I - 1;
                            break;

                        case 0:
                            return I;

                        case 1:
                            L = I + 1;
                            break;
                    }
                }

                // Without an exact match, the loop ends with L as the insertion point, in the
                // range 0..Count. For example, with Count 4 and the item placed after every point,
                // L ends at 4.
                return L == Self.Count ? Self.Count : L;
            }
            finally
            {
                Item.Collection = Self;
            }
        }

        protected internal void QuickSort(int L, int R, TValuesSortCompare SCompare)
        {
            int I, J;

            do
            {
                I = L;
                J = R;
                // P is the pivot's position, not its value. Because Swap moves items, P has to
                // follow the pivot item whenever it is swapped. Otherwise later comparisons would
                // be made against whichever point had moved into its old slot.
                int P = (L + R) >> 1;
                for (; ; )
                {
                    while (SCompare(this, I, P) < 0)
                    {
                        I++;
                    }

                    while (SCompare(this, J, P) > 0)
                    {
                        J--;
                    }

                    if (I <= J)
                    {
                        Swap(this, I, J);

                        if (P == I)
                        {
                            P = J;
                        }
                        else if (P == J)
                        {
                            P = I;
                        }

                        I++;
                        J--;
                    }

                    if (I > J)
                    {
                        break;
                    }
                }

                if (L < J)
                {
                    QuickSort(L, J, SCompare);
                }

                L = I;
            } while (I < R);
        }

        /// <summary>
        /// Grows with the parameterless Add, so each new point's value is its position: growing
        /// from 3 to 5 adds points valued 3 and 4. Shrinks by deleting from the end. Both loops are
        /// batched in one update.
        /// </summary>
        protected internal void SetCount(int Value)
        {
            if (Count != Value)
            {
                BeginUpdate();
                try
                {
                    while (Count < Value)
                    {
                        Add();
                    }

                    while (Count > Value)
                    {
                        Delete(Count - 1);
                    }
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        /// <summary>
        /// After the base handling, every item update is passed to the owning chart's Changed.
        /// Nothing is passed on if no owner chart is set.
        /// </summary>
        protected internal override void Update(TCollectionItem Item)
        {
            base.Update(Item);

            if (Owner() != null)
            {
                Owner().Changed(Item as TRSChartValue);
            }
        }

        /// <summary>
        /// Keeps SelCount in step with each item's Selected flag. The owner is told only when no
        /// BeginUpdate is open.
        /// </summary>
        protected internal virtual void SelectionChanged(TRSChartValue Item)
        {
            if (Item.Selected)
            {
                FSelCount++;
            }
            else
            {
                FSelCount--;
            }

            if (UpdateCount == 0 && Owner() != null)
            {
                Owner().ValueSelectionChanged(Item);
            }
        }

        /// <summary>
        /// Keeps VisibleCount in step with each item's Visible flag. The owner is told only when no
        /// BeginUpdate is open, as with selection.
        /// </summary>
        protected internal virtual void VisibleChanged(TRSChartValue Item)
        {
            if (Item.Visible)
            {
                FVisibleCount++;
            }
            else
            {
                FVisibleCount--;
            }

            if (UpdateCount == 0 && Owner() != null)
            {
                Owner().ValueVisibleChanged(Item);
            }
        }

        protected internal TByteSet DateTimeAxes
        {
            get
            {
                return FDateTimeAxes;
            }
            set
            {
                SetDateTimeAxes(value);
            }
        }

        protected internal bool NeedMetaUpdate
        {
            get
            {
                return FNeedMetaUpdate;
            }
            set
            {
                FNeedMetaUpdate = value;
            }
        }

        protected internal int NumDimensions
        {
            get
            {
                return FNumDimensions;
            }
            set
            {
                FNumDimensions = value;
            }
        }

        protected internal bool HasCaptions
        {
            get
            {
                return FHasCaptions;
            }
            set
            {
                FHasCaptions = value;
            }
        }

        protected internal override void Notify(TCollectionItem Item, TCollectionNotification Action)
        {
            base.Notify(Item, Action);
            switch (Action)
            {
                // Every new point gets the next chart colour and is counted as visible. Add's
                // Color parameter overrides this colour afterwards.
                case TCollectionNotification.cnAdded:
                    {
                        (Item as TRSChartValue).Color =
                            RSChartPanel.GetChartColor();
                        FVisibleCount++;
                    }

                    break;

                // Both removal kinds mark the statistics stale. The selection and visibility
                // counters are decremented here only for extraction.
                case TCollectionNotification.cnExtracting:
                case TCollectionNotification.cnDeleting:
                    {
                        NeedMetaUpdate = true;
                        if (Action == TCollectionNotification.cnExtracting)
                        {
                            if ((Item as TRSChartValue).Visible)
                            {
                                FVisibleCount--;
                            }

                            if ((Item as TRSChartValue).Selected)
                            {
                                FSelCount--;
                            }
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Fills a string list with one line per point, showing the point's DisplayName and holding
        /// the point as the line's object. Any other destination goes to the base AssignTo.
        /// </summary>
        protected internal override void AssignTo(MarshalByRefObject Dest)
        {
            if (Dest is TStrings)
            {
                (Dest as TStrings).BeginUpdate();
                try
                {
                    (Dest as TStrings).Clear();
                    for (int i = 0;
                        i <= Count - 1;
                        ++i)
                    {
                        (Dest as TStrings).AddObject(((TCollectionItem)this[i]).DisplayName, this[i]);
                    }
                }
                finally
                {
                    (Dest as TStrings).EndUpdate();
                }
            }
            else
            {
                base.AssignTo(Dest);
            }
        }

        /// <summary>
        /// From another TRSChartValues, copies date-time axes, sorting settings, limit and the
        /// cached statistics before base.Assign runs. The cached arrays are cloned, so the two
        /// collections never share them. From a string list, replaces all points with one point per
        /// string and returns early.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TRSChartValues)
            {
                FDateTimeAxes =
                    (Source as TRSChartValues).DateTimeAxes;

                FSorted =
                    (Source as TRSChartValues).Sorted;

                FLimit =
                    (Source as TRSChartValues).Limit;

                FSortOrder =
                    (Source as TRSChartValues).SortOrder;

                FNeedMetaUpdate =
                    (Source as TRSChartValues).NeedMetaUpdate;

                FMaxValue =
                    (Source as TRSChartValues).FMaxValue != null ? (double[])(Source as TRSChartValues).FMaxValue.Clone() : null;

                FSum =
                    (Source as TRSChartValues).FSum != null ? (double[])(Source as TRSChartValues).FSum.Clone() : null;

                FMinValue =
                    (Source as TRSChartValues).FMinValue != null ? (double[])(Source as TRSChartValues).FMinValue.Clone() : null;

                FAbsSum =
                    (Source as TRSChartValues).FAbsSum != null ? (double[])(Source as TRSChartValues).FAbsSum.Clone() : null;
            }
            else if (Source is TStrings)
            {
                BeginUpdate();
                try
                {
                    Clear();
                    for (int i = 0;
                        i <= (Source as TStrings).Count - 1;
                        ++i)
                    {
                        // Each point made this way takes its position as its value and the string
                        // as its caption.
                        Add().Caption = (Source as TStrings)[i];
                    }
                }
                finally
                {
                    EndUpdate();
                }
                return;
            }

            // This runs for every other source, after the branch above.
            base.Assign(Source);
        }

        /// <summary>
        /// Appends a copy of every point in Source, keeping the existing points. Each copy is made
        /// by adding a default point and assigning the source point onto it, all within one update
        /// batch.
        /// </summary>
        public void Append(TRSChartValues Source)
        {
            BeginUpdate();
            try
            {
                for (int i = 0;
                    i <= Source.Count - 1;
                    ++i)
                {
                    Add().Assign(Source[i]);
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Exchanges two points by setting their Index, which moves items and shifts the ones in
        /// between. Trace [A,B,C,D] with i1 0 and i2 2: A.Index = 2 gives [B,C,A,D], then C.Index =
        /// 0 gives [C,B,A,D].
        /// </summary>
        private static void Swap(TRSChartValues Self, int i1, int i2)
        {
            var v1 =
                Self[i1];
            var v2 =
                Self[i2];
            v1.Index = i2;
            v2.Index = i1;
        }

        /// <summary>
        /// A new collection starts with one dimension and a stale cache, so the first statistics
        /// request triggers a rebuild.
        /// </summary>
        public TRSChartValues(TRSCustomChart AOwner, TRSChartValue.ChartValueClass ValueClass)
            : base(AOwner, ValueClass)
        {
            NumDimensions = 1;
            FNeedMetaUpdate = true;
        }

        /// <summary>
        /// A dimension beyond the stored ones is treated as the point-index axis, which runs to
        /// Count-1. With 5 points and NumDimensions 1, dimension 1 gives 4. Real dimensions return
        /// the cached maximum.
        /// </summary>
        public virtual double GetAxisMaximum(int Dimension)
        {
            double Result;

            if (Dimension >= NumDimensions)
            {
                Result = Count - 1;
            }
            else
            {
                Result = get_MaxValues(Dimension);
            }

            return Result;
        }

        /// <summary>
        /// The matching minimum: 0 for the point-index axis, otherwise the cached minimum of the
        /// dimension.
        /// </summary>
        public virtual double GetAxisMinimum(int Dimension)
        {
            double Result;

            if (Dimension >= NumDimensions)
            {
                Result = 0;
            }
            else
            {
                Result = get_MinValues(Dimension);
            }

            return Result;
        }

        /// <summary>
        /// Creates the copy through the metaclass of the runtime class, so a subclass clone gets
        /// the subclass type. It shares this collection's owner and item class, and Assign then
        /// copies settings, statistics and points.
        /// </summary>
        public TRSChartValues Clone()
        {
            TRSChartValues Result =
                (ClassType() as TRSChartValuesClass).CreateCollection(Owner(), ItemClass as TRSChartValue.ChartValueClass) as TRSChartValues;

            Result.Assign(this);
            return Result;
        }

        /// <summary>
        /// The new point's value is its own position; with 3 points, the next Add() gets value 3.
        /// </summary>
        public TRSChartValue Add()
        {
            TRSChartValue Result;

            Result =
                Add(new double[] { Count }, "", (TColor)(-1));

            return Result;
        }

        public TRSChartValue Add(double Value, string Caption = "", TColor Color = (TColor)(-1))
        {
            TRSChartValue Result;

            Result =
                Add(new double[] { Value }, Caption, Color);

            return Result;
        }

        public TRSChartValue FindItemID(int ID)
        {
            TRSChartValue Result =
                base.FindItemID(ID) as TRSChartValue;
            return Result;
        }

        public TRSChartValue Insert(int Index)
        {
            TRSChartValue Result =
                base.Insert(Index) as TRSChartValue;
            return Result;
        }

        public TRSCustomChart Owner()
        {
            return GetOwner() as TRSCustomChart;
        }

        /// <summary>
        /// Sorts with the panel's default point comparison, which works on SortByDimension and
        /// SortOrder.
        /// </summary>
        public virtual void Sort()
        {
            CustomSort(RSChartPanel.CompareChartValues);
        }

        public virtual void CustomSort(TValuesSortCompare SCompare)
        {
            // Sorting is skipped when there are fewer than two points; after one run Sorted stays
            // true.
            if (Count > 1)
            {
                // All item moves from the quicksort are batched in one update.
                BeginUpdate();
                try
                {
                    QuickSort(0, Count - 1, SCompare);

                    FSorted = true;
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        /// <summary>
        /// Sets Selected on every point one at a time, with no update batch around the loop.
        /// </summary>
        public void SelectAll()
        {
            for (int i = 0;
                i <= Count - 1;
                ++i)
            {
                this[i].Selected = true;
            }
        }

        public void SelectNone()
        {
            for (int i = 0;
                i <= Count - 1;
                ++i)
            {
                this[i].Selected = false;
            }
        }

        /// <summary>
        /// public property SelCount: Integer
        /// </summary>
        [Browsable(false)]
        public int SelCount
        {
            get
            {
                return FSelCount;
            }
        }

        /// <summary>
        /// public property VisibleCount: Integer
        /// </summary>
        [Browsable(false)]
        public int VisibleCount
        {
            get
            {
                return FVisibleCount;
            }
        }

        /// <summary>
        /// public property Items[Index: Integer]: TRSChartValue
        /// </summary>
        /// <seealso cref="GetItem"/>
        /// <seealso cref="SetItem"/>
        [IndexerName("Items")]
        [Browsable(false)]
        public TRSChartValue this[int Index]
        {
            get
            {
                return GetItem(Index);
            }
            set
            {
                SetItem(Index, value);
            }
        }

        /// <summary>
        /// public property IsDateTime: Boolean
        /// </summary>
        /// <seealso cref="GetIsDateTime"/>
        /// <seealso cref="SetIsDateTime"/>
        [Browsable(false)]
        public bool IsDateTime
        {
            get
            {
                return GetIsDateTime();
            }
            set
            {
                SetIsDateTime(value);
            }
        }

        /// <summary>
        /// public property MaxValue: Double
        /// </summary>
        /// <seealso cref="GetMaxValue"/>
        [Browsable(false)]
        public double MaxValue
        {
            get
            {
                return GetMaxValue(0);
            }
        }

        /// <summary>
        /// public property MinValue: Double
        /// </summary>
        /// <seealso cref="GetMinValue"/>
        [Browsable(false)]
        public double MinValue
        {
            get
            {
                return GetMinValue(0);
            }
        }

        /// <summary>
        /// public property AbsSum: Double
        /// </summary>
        /// <seealso cref="GetAbsSum"/>
        [Browsable(false)]
        public double AbsSum
        {
            get
            {
                return GetAbsSum(0);
            }
        }

        /// <summary>
        /// public property Sum: Double
        /// </summary>
        /// <seealso cref="GetSum"/>
        [Browsable(false)]
        public double Sum
        {
            get
            {
                return GetSum(0);
            }
        }

        /// <summary>
        /// public property SortByDimension: Integer
        /// </summary>
        [Browsable(false)]
        public int SortByDimension
        {
            get
            {
                return FSortByDimension;
            }
            set
            {
                SetSortByDimension(value);
            }
        }

        /// <summary>
        /// public property DimensionCount: Integer
        /// </summary>
        [Browsable(false)]
        public int DimensionCount
        {
            get
            {
                return FNumDimensions;
            }
        }

        /// <summary>
        /// public property MaxValues[Index: Integer]: Double
        /// </summary>
        /// <seealso cref="GetMaxValue"/>
        public double get_MaxValues(int Index)
        {
            double Result =
                GetMaxValue(Index);
            return Result;
        }

        /// <summary>
        /// public property MinValues[Index: Integer]: Double
        /// </summary>
        /// <seealso cref="GetMinValue"/>
        public double get_MinValues(int Index)
        {
            double Result =
                GetMinValue(Index);
            return Result;
        }

        /// <summary>
        /// public property AbsSums[Index: Integer]: Double
        /// </summary>
        /// <seealso cref="GetAbsSum"/>
        public double get_AbsSums(int Index)
        {
            double Result =
                GetAbsSum(Index);
            return Result;
        }

        /// <summary>
        /// public property Sums[Index: Integer]: Double
        /// </summary>
        /// <seealso cref="GetSum"/>
        public double get_Sums(int Index)
        {
            double Result =
                GetSum(Index);
            return Result;
        }

        /// <summary>
        /// public property Limit: Integer
        /// </summary>
        /// <seealso cref="SetLimit"/>
        [Browsable(true)]
        [DefaultValue(-1)]
        public int Limit
        {
            get
            {
                return FLimit;
            }
            set
            {
                SetLimit(value);
            }
        }

        /// <summary>
        /// public property Sorted: Boolean
        /// </summary>
        /// <seealso cref="SetSorted"/>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool Sorted
        {
            get
            {
                return FSorted;
            }
            set
            {
                SetSorted(value);
            }
        }

        /// <summary>
        /// public property SortOrder: TSortOrder
        /// </summary>
        /// <seealso cref="SetSortOrder"/>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public TSortOrder SortOrder
        {
            get
            {
                return FSortOrder;
            }
            set
            {
                SetSortOrder(value);
            }
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TRSChartValuesClass : TGCollection.__Class
        {
            /// <summary>
            /// The metaclass records the instance type and the TGCollection metaclass as its
            /// parent.
            /// </summary>
            public TRSChartValuesClass()
            {
                FInstanceTypeHandle = typeof(TRSChartValues).TypeHandle;
                FClassParent = TGCollection.__Class.Class_;
            }
            /// <summary>
            /// Builds the shared Class_ instance, then forces TRSChartValues' static constructor to
            /// run.
            /// </summary>
            static TRSChartValuesClass()
            {
                Class_ = new TRSChartValues.TRSChartValuesClass();
                RuntimeHelpers.RunClassConstructor(typeof(TRSChartValues).TypeHandle);
            }

            /// <summary>
            /// Virtual factory used by Clone. A subclass metaclass can return its own collection
            /// type here.
            /// </summary>
            public virtual object CreateCollection(TRSCustomChart AOwner, TRSChartValue.ChartValueClass ValueClass)
            {
                object Result = new TRSChartValues(AOwner, ValueClass);
                return Result;
            }
        }
    }

    public partial class TRSChartLayer : TRSChartGraphic
    {
        /// <summary>
        /// Copies the settings into the layer's own brush instead of replacing the object, so the
        /// OnChange hook set in the constructor stays in place. SetImage and SetPen work the same
        /// way.
        /// </summary>
        internal void SetBrush(TBrush Value)
        {
            FBrush.Assign(Value);
        }

        internal void SetImage(TPicture Value)
        {
            FImage.Assign(Value);
        }

        /// <summary>
        /// Changed is raised only when the mode actually differs.
        /// </summary>
        internal void SetImageMode(TImageMode Value)
        {
            if (Value != ImageMode)
            {
                FImageMode = Value;
                Changed();
            }
        }

        internal void SetPen(TPen Value)
        {
            FPen.Assign(Value);
        }

        /// <summary>
        /// Fills ARect with the brush, then draws the picture if one is loaded. P is the top-left
        /// corner that centres the picture. For ARect (0,0,100,50) and a 20x10 picture, the centre
        /// is (50,25) and P is (40,20). Each mode except stretch and tile keeps one of P's
        /// coordinates.
        /// </summary>
        protected internal override void InternalDraw(TCanvas Canvas, TRect ARect)
        {
            Canvas.Brush = Brush;
            Canvas.FillRect(ARect);
            if (Image.Graphic != null)
            {
                TPoint P =
                    Borland.Vcl.Units.Types.CenterPoint(ARect);
                P.X = P.X - (Image.Width / 2);
                P.Y = P.Y - (Image.Height / 2);
                switch (ImageMode)
                {
                    case TImageMode.imCenter:
                        {
                            Canvas.Draw(P.X, P.Y, Image.Graphic);
                        }

                        break;

                    case TImageMode.imLeft:
                        {
                            // The left and top modes draw at ARect.Left or ARect.Top.
                            Canvas.Draw(ARect.Left, P.Y, Image.Graphic);
                        }

                        break;

                    case TImageMode.imRight:
                        {
                            // Right-aligned: with the example above, the picture starts at x = 100
                            // - 20 = 80, vertically centred at y = 20.
                            Canvas.Draw(ARect.Right - Image.Width, P.Y, Image.Graphic);
                        }

                        break;

                    case TImageMode.imTop:
                        {
                            Canvas.Draw(P.X, ARect.Top, Image.Graphic);
                        }

                        break;

                    case TImageMode.imBottom:
                        {
                            // Bottom-aligned: the picture starts at y = 50 - 10 = 40, horizontally
                            // centred at x = 40.
                            Canvas.Draw(P.X, ARect.Bottom - Image.Height, Image.Graphic);
                        }

                        break;

                    case TImageMode.imStretch:
                        {
                            // Scales the picture to fill ARect exactly.
                            Canvas.StretchDraw(ARect, Image.Graphic);
                        }

                        break;

                    case TImageMode.imTile:
                        {
                            // Repeats the picture across ARect, starting from offset 0,0.
                            TiledDraw(Canvas, ARect, Image.Graphic, 0, 0);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Copies brush, pen and picture into this layer's own objects, and sets the image mode
        /// field directly, which does not raise Changed. base.Assign runs for every source type.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TRSChartLayer)
            {
                FBrush.Assign((Source as TRSChartLayer).Brush);

                FImageMode =
                    (Source as TRSChartLayer).ImageMode;

                FPen.Assign((Source as TRSChartLayer).Pen);

                FImage.Assign((Source as TRSChartLayer).Image);
            }

            base.Assign(Source);
        }

        /// <summary>
        /// The layer owns its brush, pen and picture. Each one's OnChange is routed to
        /// SenderChanged, so editing any of them notifies the layer.
        /// </summary>
        public TRSChartLayer()
        {
            FBrush =
                new TBrush();
            FBrush.OnChange = SenderChanged;

            FPen =
                new TPen();
            FPen.OnChange = SenderChanged;

            FImage =
                new TPicture();
            Image.OnChange = SenderChanged;
        }

        /// <summary>
        /// The Disposed_ flag makes repeat calls do nothing. The layer's own OnChange is cleared
        /// first, then the owned brush, pen and picture are freed before base disposal.
        /// </summary>
        public override void Dispose()
        {
            if (Disposed_ == false)
            {
                set_OnChange(null);

                Brush.Free();
                Pen.Free();
                Image.Free();

                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// public property Brush: TBrush
        /// </summary>
        /// <seealso cref="SetBrush"/>
        [Browsable(true)]
        public TBrush Brush
        {
            get
            {
                TBrush Result =
                    FBrush;
                return Result;
            }
            set
            {
                SetBrush(value);
            }
        }

        /// <summary>
        /// public property Image: TPicture
        /// </summary>
        /// <seealso cref="SetImage"/>
        [Browsable(true)]
        public TPicture Image
        {
            get
            {
                TPicture Result =
                    FImage;
                return Result;
            }
            set
            {
                SetImage(value);
            }
        }

        /// <summary>
        /// public property ImageMode: TImageMode
        /// </summary>
        /// <seealso cref="SetImageMode"/>
        [Browsable(true)]
        public TImageMode ImageMode
        {
            get
            {
                TImageMode Result =
                    FImageMode;
                return Result;
            }
            set
            {
                SetImageMode(value);
            }
        }

        /// <summary>
        /// public property Pen: TPen
        /// </summary>
        /// <seealso cref="SetPen"/>
        [Browsable(true)]
        public TPen Pen
        {
            get
            {
                TPen Result =
                    FPen;
                return Result;
            }
            set
            {
                SetPen(value);
            }
        }

        /// <summary>
        /// public property Visible: Boolean
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool Visible
        {
            get
            {
                bool Result =
                    base.Visible;
                return Result;
            }
            set
            {
                base.Visible = value;
            }
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TRSChartLayerClass : TRSChartGraphic.ChartGraphicMetaclass
        {
            /// <summary>
            /// The metaclass records the instance type and the chart-graphic metaclass as its
            /// parent.
            /// </summary>
            public TRSChartLayerClass()
            {
                FInstanceTypeHandle = typeof(TRSChartLayer).TypeHandle;
                FClassParent = TRSChartGraphic.ChartGraphicMetaclass.Class_;
            }
            /// <summary>
            /// Builds the shared Class_ instance, then forces TRSChartLayer's static constructor to
            /// run.
            /// </summary>
            static TRSChartLayerClass()
            {
                Class_ = new TRSChartLayer.TRSChartLayerClass();
                RuntimeHelpers.RunClassConstructor(typeof(TRSChartLayer).TypeHandle);
            }

            /// <summary>
            /// Factory used through the metaclass; it builds a layer with a fresh brush, pen and
            /// picture.
            /// </summary>
            public override object CreateInstance()
            {
                object Result = new TRSChartLayer();
                return Result;
            }
        }
    }
}
