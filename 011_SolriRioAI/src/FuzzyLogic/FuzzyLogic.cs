/*
 * Stores the points of a fuzzy set as a VCL-style collection and keeps them ordered by X with
 * limited duplicates. It also defines the fuzzy exceptions and a marker for fuzzy float values.
 * Setting a point's X or Y clamps the value and then calls the owning collection's UpdateValue.
 * UpdateValue adjusts the shared FSorted and FDuplicatesRemoved flags and, when no BeginUpdate
 * batch is open, sorts the collection and prunes points that share an X. Update with no item runs
 * CleanupValues and tells the owning TFuzzySet to refresh all its values. Update with an item only
 * refreshes that one value. Expand and ExpandSimple add points by linear interpolation between
 * existing ones.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common;
using SolriRio.AI.FuzzyLogic.Units;
using Math = Borland.Vcl.Units.Math;

namespace SolriRio.AI.FuzzyLogic
{
    /// <summary>
    /// Marker type used as an attribute on double parameters and properties; GetImplType reports
    /// double as the underlying type it aliases.
    /// </summary>
    [TAlias(typeof(double))]
    public class TFzyFloat : TUniqueTypeModifier
    {
        public static Type GetImplType() { return typeof(double); }
    }

    #region Fuzzy Exceptions
    
    //=======================================
    // FuzzyConsts.pas ADT
    //
    
    public class EFzyException: ERSException
    {
        /// <summary>
        /// Forces the static initializer of Units.FuzzyConsts to run before this exception type is
        /// used; GetMaxValue and GetMinValue load their message text from that unit.
        /// </summary>
        static EFzyException(){ RuntimeHelpers.RunClassConstructor(typeof(Units.FuzzyConsts).TypeHandle); }
        
        public EFzyException() { }
        
        public EFzyException(string message) : base(message) { }
        
        public EFzyException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Formats Msg with Args through ERSException.CreateFmt, passing this class's metaclass
        /// instance.
        /// </summary>
        public static Exception CreateFmt(string Msg, params object[] Args) { return ERSException.CreateFmt(MetaClass.Instance, Msg, Args); }

        [CLSCompliant(false), ComVisible(false)]
        public new class MetaClass : ERSException.MetaClass
        {
            /// <summary>
            /// Single shared metaclass that stores the type handle of EFzyException.
            /// </summary>
            public static new readonly MetaClass Instance = new MetaClass(typeof(EFzyException));
            public MetaClass(Type AClass) { FInstanceTypeHandle = AClass.TypeHandle; }
        }
    }
    
    //=======================================
    // FuzzyLogic.pas ADT
    //
    
    public class EFzyParseException: EFzyException
    {
        /// <summary>
        /// Backing field for LineNumber; it is internal so code in the same assembly can set it
        /// before raising.
        /// </summary>
        internal int FLineNumber;
        /// <summary>
        /// Ensures the static initializer of Units.FuzzyLogic has run before this exception type is
        /// used.
        /// </summary>
        static EFzyParseException() { RuntimeHelpers.RunClassConstructor(typeof(Units.FuzzyLogic).TypeHandle); }
        
        public EFzyParseException() { }
        
        public EFzyParseException(string message) : base(message) { }
        
        public EFzyParseException(string message, Exception innerException) : base(message, innerException) { }
        
        [Browsable(true)]
        public int LineNumber { get { return FLineNumber; } set { FLineNumber = value; } }

        [CLSCompliant(false), ComVisible(false)]
        public new class MetaClass : EFzyException.MetaClass
        {
            public static new readonly MetaClass Instance = new MetaClass();
            public MetaClass() : base(typeof(EFzyParseException)) { }
        }
    }
    #endregion
    
    #region Fuzzy Sets and Values definitions
    
    /// <summary>
    /// One (X, Y) point of a fuzzy set, owned by a TFuzzySetValues collection that is in turn owned
    /// by a TFuzzySet.
    /// </summary>
    public class TFuzzySetValue: TCollectionItem
    {
        static TFuzzySetValue() { RuntimeHelpers.RunClassConstructor(typeof(Units.FuzzyLogic).TypeHandle); }
        
        /// <summary>
        /// FX is kept inside the owning set's XMinimum..XMaximum range when an owning set exists;
        /// writing the fields directly bypasses the clamping and the collection notifications.
        /// </summary>
        internal double FX;
        internal double FY;
        
        TFuzzySetValues GetCollection() { return Collection as TFuzzySetValues; }
        
        /// <summary>
        /// Clamps into the set's X range, then notifies the collection so it can re-check ordering.
        /// Example: with XMinimum 0 and XMaximum 10, setting 12 stores 10. The check against the
        /// current X uses the unclamped value, so repeatedly setting 12 still runs the update each
        /// time.
        /// </summary>
        protected internal virtual void SetX([In, TFzyFloat] double Value)
        {
            if (X != Value)
            {
                FX = Value;
                // Clamping happens only when both the collection and its owning set are present; a
                // free-standing point accepts any X.
                if (FuzzySetValues != null)
                    if (FuzzySetValues.FuzzySet != null)
                        if (Value < FuzzySetValues.FuzzySet.XMinimum)
                            FX = FuzzySetValues.FuzzySet.XMinimum;
                        else
                            if (Value > FuzzySetValues.FuzzySet.XMaximum)
                                FX = FuzzySetValues.FuzzySet.XMaximum;
                // UpdateValue must run before Changed so the collection's flags and order are
                // current when change handlers run.
                if (FuzzySetValues != null)
                    FuzzySetValues.UpdateValue(this, TXYUpdateTypes.utX);
                Changed(false);
            }
        }
        
        [Browsable(false)]
        public TFuzzySetValues FuzzySetValues { get { return GetCollection(); } set { SetCollection(value); } }
        
        /// <summary>
        /// Negative Y is stored as 0, for example -0.3 becomes 0. There is no upper bound, so
        /// values above 1 are kept. The collection is told only that Y changed.
        /// </summary>
        protected internal virtual void SetY([In, TFzyFloat] double Value)
        {
            if (Y != Value)
            {
                if (Value < (float)(0.0f))
                    FY = 0.0f;
                else
                    FY = Value;
                if (FuzzySetValues != null)
                    FuzzySetValues.UpdateValue(this, TXYUpdateTypes.utY);
                Changed(false);
            }
        }
        
        protected internal void SetCollection([In] TFuzzySetValues Value)
        {
            Collection = Value;
        }
        
        /// <summary>
        /// Copying from another point goes through SetValue, so the copied X is re-clamped to this
        /// point's own set range rather than the source's.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TFuzzySetValue)
                SetValue((Source as TFuzzySetValue).X, (Source as TFuzzySetValue).Y);
            else
                base.Assign(Source);
        }
        
        [TFzyFloat]
        [Browsable(true)]
        public double X { get { return FX; } set { SetX(value); } }
        
        [TFzyFloat]
        [Browsable(true)]
        public double Y { get { return FY; } set { SetY(value); } }
        
        public TFuzzySetValue(TCollection Collection)
            : base(Collection)
        {
            // A new point starts one unit to the right of the current last point, so an appended
            // point does not collide with an existing X. Example: a last X of 3.5 gives the new
            // point X = 4.5. The base constructor has already added this point as the last one.
            if (Collection != null)
            {
                TFuzzySetValues Values = (TFuzzySetValues) Collection;
                // Count includes this point, so with Count 1 it is the only point and FX stays at
                // its default of 0.
                if (Values.Count > 1)
                    FX = checked(Values[Values.Count - 2].X + 1.0f);
            }
        }
        
        /// <summary>
        /// Sets both coordinates with a single collection update and a single Changed call, instead
        /// of the two that the X and Y setters would trigger.
        /// </summary>
        public void SetValue([In, TFzyFloat] double X, [In, TFzyFloat] double Y)
        {
            if (FuzzySetValues != null && FuzzySetValues.FuzzySet != null)
            {
                if (X < FuzzySetValues.FuzzySet.XMinimum)
                    FX = FuzzySetValues.FuzzySet.XMinimum;
                else
                    if (X > FuzzySetValues.FuzzySet.XMaximum)
                        FX = FuzzySetValues.FuzzySet.XMaximum;
                else
                            FX = X;
                if (Y < (float)(0.0f))
                    FY = 0.0f;
                else
                    FY = Y;
            }
            else
            {
                // Without an owning set, neither X nor Y is clamped, so a negative Y can be stored
                // here even though SetY would raise it to 0.
                FX = X;
                FY = Y;
            }
            // Both update flags are passed so UpdateValue checks ordering and equality with
            // neighbours in one pass.
            if (FuzzySetValues != null)
                FuzzySetValues.UpdateValue(this, TXYUpdateTypes.utX | TXYUpdateTypes.utY);
            Changed(false);
        }
        
        /// <summary>
        /// Treats two points as equal when both coordinates differ by at most 0.0001. Example:
        /// (1.0, 0.5) equals (1.00005, 0.50008) but not (1.0002, 0.5). This is an overload taking a
        /// TFuzzySetValue, used for neighbour comparisons throughout the collection.
        /// </summary>
        public virtual bool Equals(TFuzzySetValue Source)
        {
            bool Result;
            Result = X >= checked(Source.X - ((double) 0.0001)) && X <= checked(Source.X + ((double) 0.0001)) && Y >= checked(Source.Y - ((double) 0.0001))
                && Y <= checked(Source.Y + ((double) 0.0001));
            return Result;
        }
    }
    #endregion
    
    #region Fuzzy Sets and Values definitions
    
    /// <summary>
    /// Point collection of a fuzzy set; FuzzySet is the owner passed to the constructor.
    /// </summary>
    public class TFuzzySetValues: TGCollection
    {
        static TFuzzySetValues() { RuntimeHelpers.RunClassConstructor(typeof(Units.FuzzyLogic).TypeHandle); }
        
        /// <summary>
        /// FSorted means the points are in ascending X order within 0.0001. FDuplicatesRemoved
        /// means neighbour pruning is up to date. Sort and CleanupValues do no work while the
        /// matching flag is true.
        /// </summary>
        internal bool FSorted;
        internal bool FDuplicatesRemoved;
        
        TFuzzySet GetFuzzySet() { return (GetOwner() as TFuzzySet); }
        
        TFuzzySetValue GetItem(int Index) { return base.get_Items(Index) as TFuzzySetValue; }
        
        void SetItem(int Index, [In] TFuzzySetValue Value) { base.set_Items(Index, Value); }
        
        /// <summary>
        /// Counts points whose X equals X exactly, with no tolerance. An empty collection gives 0.
        /// </summary>
        protected internal int GetXCount([In, TFzyFloat] double X)
        {
            int Result;
            int I;
            Result = 0;
            {
                // Loops in this class compute the last index and then run the do-while up to one
                // past it; when the collection is too small the bound is below the start and the
                // body is skipped.
                int stop1 = checked(Count - 1);
                I = 0;
                if (stop1 >= I)
                {
                    stop1++;
                    do
                    {
                        if (this[I].X == X)
                            checked { Result++; }
                        I++;
                    } while (! (I == stop1));
                }
            }
            return Result;
        }
        
        protected internal void RemoveDuplicates()
        {
            int I;
            int DupCount;
            if (!DuplicatesRemoved)
            {
                BeginUpdate();
                try
                {
                    I = 1;
                    DupCount = 0;
                    while (I < Count)
                    {
                        // A point equal to its predecessor in both coordinates, within Equals
                        // tolerance, is dropped outright.
                        if (this[I].Equals(this[checked(I - 1)]))
                            Delete(I);
                        else
                            if (Units.FuzzyLogic.FloatEquals(this[I].X, this[checked(I - 1)].X))
                        {
                            DupCount = checked(DupCount + 1);
                            // Counts consecutive points that FloatEquals reports as sharing an X.
                            // For A, B, C, D, E with the same X, DupCount reaches 4 at E, so E is
                            // deleted and the count restarts from 0 for the next point.
                            if (DupCount == 4)
                            {
                                Delete(I);
                                DupCount = 0;
                            }
                            else
                                checked { I++; }
                        }
                        else
                        {
                            DupCount = 0;
                            checked { I++; }
                        }
                    }
                    FDuplicatesRemoved = true;
                }
                finally
                {
                    EndUpdate();
                }
            }
        }
        
        protected internal void Sort()
        {
            int I;
            int J;
            if (! Sorted)
            {
                BeginUpdate();
                try
                {
                    {
                        int stop2 = checked(Count - 1);
                        I = 0;
                        if (stop2 >= I)
                        {
                            stop2++;
                            do
                            {
                                int stop3 = checked(Count - 1);
                                {
                                    J = checked(I + 1);
                                    if (stop3 >= J)
                                    {
                                        stop3++;
                                        do
                                        {
                                            // The 0.0001 margin keeps points with nearly equal X
                                            // in their current relative order.
                                            if (this[I].X > checked(this[J].X + 0.0001f))
                                            {
                                                this[J].Index = I;
                                            }
                                            J++;
                                        } while (! (J == stop3));
                                    }
                                }
                                I++;
                            } while (! (I == stop2));
                        }
                    }
                    FSorted = true;
                }
                finally
                {
                    EndUpdate();
                }
            }
        }
        
        /// <summary>
        /// Collections of zero or one point are always marked sorted and duplicate-free. A false
        /// flag on a larger collection stays false until Sort or RemoveDuplicates resets it.
        /// </summary>
        protected internal override void Update(TCollectionItem Item)
        {
            base.Update(Item);
            if (! Sorted && Count >= 2)
                FSorted = false;
            else
                FSorted = true;
            if (! DuplicatesRemoved && Count >= 2)
                FDuplicatesRemoved = false;
            else
                FDuplicatesRemoved = true;
            // A null item stands for a change to the whole collection, so the points are cleaned
            // up before the owning set recomputes from them.
            if (Item == null)
                CleanupValues();
            if (FuzzySet != null)
                if (Item != null)
                FuzzySet.UpdateFuzzySetValue(Item as TFuzzySetValue);
            else
                    FuzzySet.UpdateFuzzySetValues();
        }
        
        /// <summary>
        /// Called after a point's X or Y changes. It first updates the flags cheaply from the
        /// point's neighbours. Then, unless a batch update is open (UpdateCount above 0), it
        /// re-sorts and limits how many points may share the changed point's X.
        /// </summary>
        protected internal virtual void UpdateValue(TFuzzySetValue Item, TXYUpdateTypes Updated)
        {
            int I;
            int IPrev;
            int Res;
            int n;
            double LowLimit;
            double HighLimit;
            if (Sorted)
                if ((Updated & TXYUpdateTypes.utX) != 0 && Count > 1)
                {
                    // The first and last points use their own X as the missing bound, so only the
                    // side that has a neighbour is checked.
                    if (Item.Index == 0)
                        LowLimit = Item.X;
                    else
                        LowLimit = this[checked(Item.Index - 1)].X;
                    if (Item.Index == checked(Count - 1))
                        HighLimit = Item.X;
                    else
                        HighLimit = this[checked(Item.Index + 1)].X;
                    if (Item.X >= checked(LowLimit - 0.0001f) && Item.X <= checked(HighLimit + 0.0001f))
                        FSorted = true;
                    else
                        FSorted = false;
                }
            // Duplicate pruning depends on order, so an unsorted collection is also marked as not
            // pruned.
            if (!DuplicatesRemoved || !Sorted)
                FDuplicatesRemoved = false;
            else
                FDuplicatesRemoved = true;
            // A Y change can make the point equal to a neighbour; matching either neighbour within
            // Equals tolerance marks the collection as needing pruning.
            if (DuplicatesRemoved)
                if ((Updated & TXYUpdateTypes.utY) != 0 && Count > 1)
                {
                    if (Item.Index == 0)
                        FDuplicatesRemoved = ! Item.Equals(this[1]);
                    else
                        if (Item.Index == checked(Count - 1))
                        FDuplicatesRemoved = ! Item.Equals(this[checked(Item.Index - 1)]);
                    else
                    {
                        if (checked(Item.Equals(this[Item.Index - 1]) || Item.Equals(this[Item.Index + 1])))
                            FDuplicatesRemoved = false;
                        else
                            FDuplicatesRemoved = true;
                    }
                }
            // Sort has already run by the time this block reaches the X check, so Item.Index
            // reflects Item's sorted position.
            if (UpdateCount <= 0)
            {
                Sort();
                if (Count >= 2)
                {
                    if ((Updated & TXYUpdateTypes.utX) != 0)
                    {
                        // Scans from the start for other points within 0.0001 of Item.X. It stops
                        // at the first point clearly above Item.X, or at the third match. IPrev
                        // ends as the last index visited before the stop.
                        Res = 0;
                        IPrev = 0;
                        n = checked(Count - 1);
                        I = 0;
                        if (n >= I)
                        {
                            n++;
                            do
                            {
                                if (I != Item.Index)
                                {
                                    if (Item.X < checked(this[I].X - 0.0001f))
                                        break;
                                    else
                                        if (Item.X <= checked(this[I].X + 0.0001f))
                                    {
                                        Res = checked(Res + 1);
                                        if (Res == 3)
                                            break;
                                    }
                                }
                                IPrev = I;
                                checked { I++; }

                            } while (! (I == n));
                        }
                        // With three other points at this X, the point at IPrev is deleted, and
                        // Item is then moved to index IPrev.
                        if (Res == 3)
                            Delete(IPrev);
                        Item.Index = IPrev;
                    }
                    // SkipX walking down gives the last index below the run of points sharing
                    // Item.X, or -1, which is treated as 0. The walk then removes the earlier of
                    // any two adjacent equal points in that run.
                    IPrev = SkipX(Item.Index, Item.X, -1);
                    if (IPrev == -1)
                        IPrev = 0;
                    I = checked(IPrev + 1);
                    while (I < Count && Units.FuzzyLogic.FloatEquals(this[I].X, Item.X))
                    {
                        if (this[I].Equals(this[checked(I - 1)]))
                            Delete(checked(I - 1));
                        else
                            checked { I++; }
                    }
                    // Example: IPrev 2 and a run ending before I 7 give 7 - 2 - 1 = 4 points,
                    // which is more than 3, so the point just before Item is deleted.
                    if (checked(I - IPrev - 1) > 3)
                        Delete(checked(Item.Index - 1));
                }
            }
        }
        
        protected internal bool DuplicatesRemoved
        {
            get { return FDuplicatesRemoved; }
        }
        
        protected internal bool Sorted { get { return FSorted; } }
        
        [Browsable(false)]
        public TFuzzySet FuzzySet { get { return GetFuzzySet(); } }
        
        public void Append(TFuzzySetValues Source)
        {
            Append(Source, 0, Source.Count);
        }
        
        /// <summary>
        /// Index is clamped into the source range and Count cut to fit, so out-of-range arguments
        /// copy fewer items rather than throwing.
        /// </summary>
        public virtual void Append(TFuzzySetValues Source, int Index, int Count)
        {
            int I;
            if (Index < 0)
                Index = 0;
            else
                if (Index >= Source.Count)
                Index = Math.Max(checked(Source.Count - 1), 0);
            // Example: Source.Count 5, Index 7 and Count 3 become Index 4 and Count 1. An empty
            // source ends with Count 0, and a negative Count copies nothing.
            if (checked(Index + Count) > Source.Count)
                Count = checked(Source.Count - Index);
            {
                int stop4 = checked(Index + Count - 1);
                I = Index;
                if (stop4 >= I)
                {
                    stop4++;
                    do
                    {
                        // Each copy is a new point appended here and filled by Assign, so this
                        // collection's X clamping and update logic apply to it.
                        Add().Assign(Source[I]);
                        I++;
                    } while (! (I == stop4));
                }
            }
        }
        
 		[Browsable(false)]
        [IndexerName("Items")]
        public TFuzzySetValue this[int Index] { get { return GetItem(Index); } set { SetItem(Index, value); } }
        
        /// <summary>
        /// An empty collection starts flagged as sorted and duplicate-free, which matches the rule
        /// in Update for fewer than two points.
        /// </summary>
        public TFuzzySetValues(TFuzzySet FuzzySet)
            : base(FuzzySet, typeof(TFuzzySetValue))
        {
            FSorted = true;
            FDuplicatesRemoved = true;
        }
        
        public TFuzzySetValue Add()
        {
            return base.Add() as TFuzzySetValue;
        }
        
        /// <summary>
        /// Add first places the new point one unit past the previous last X. Setting X and then Y
        /// runs the clamping and UpdateValue twice, once for each property.
        /// </summary>
        public TFuzzySetValue Add([TFzyFloat] double X, [TFzyFloat] double Y)
        {
            TFuzzySetValue Result = Add();
            Result.X = X;
            Result.Y = Y;
            return Result;
        }
        
        /// <summary>
        /// Sort must run before RemoveDuplicates, because the pruning only compares adjacent
        /// points. The batch keeps the moves and deletes from each triggering its own update.
        /// </summary>
        public void CleanupValues()
        {
            if (! Sorted || ! DuplicatesRemoved)
            {
                BeginUpdate();
                try
                {
                    Sort();
                    RemoveDuplicates();
                }
                finally
                {
                    EndUpdate();
                }
            }
        }
        
        /// <summary>
        /// Adds NewCount - Count interpolated points, spread over the intervals between points with
        /// distinct X. Nothing happens for NewCount below 2 or when Count already reaches NewCount.
        /// If all points share one X there is no interval, so nothing is added.
        /// </summary>
        public void Expand(int NewCount)
        {
            int I;
            TFuzzySetValue NewVal;
            int IDelt;
            int Missing;
            double Delt;
            int NVCounta;
            if (NewCount >= 2 && Count < NewCount)
            {
                Missing = checked(NewCount - Count);
                // NVCounta is the number of intervals still left to fill, and Missing is the
                // number of points still to add.
                NVCounta = CalcExpArea(this);
                BeginUpdate();
                try
                {
                    I = 0;
                    while (I < checked(Count - 1))
                    {
                        if (this[I].X < checked(this[checked(I + 1)].X - 0.0001f))
                        {
                            // Shares the remaining points among the remaining intervals and rounds
                            // up. Example: Missing 5 over 2 intervals puts 3 in the first and then
                            // 2 in the last.
                            IDelt = Borland.Vcl.Units.Math.Ceil((double)Missing / (double)NVCounta);
                            Delt = checked((this[I + 1].X - this[I].X) / (double) (checked(IDelt + 1)));
                            NVCounta = checked(NVCounta - 1);
                            if (IDelt > 0)
                            {
                                do
                                {
                                    Missing = checked(Missing - 1);
                                    IDelt = checked(IDelt - 1);
                                    NewVal = Add();
                                    // Each new point steps Delt past the previous one. Example: an
                                    // interval from 0 to 10 with IDelt 4 gives Delt 10 / 5 = 2 and
                                    // new X values 2, 4, 6 and 8.
                                    NewVal.X = checked(this[I].X + Delt);
                                    I = checked(I + 1);
                                    NewVal.Index = I;
                                    // After the new point moves to index I, Y is linearly
                                    // interpolated between the point before it and the original
                                    // right end of the interval at I + 1.
                                    NewVal.Y = checked((NewVal.X - this[I - 1].X) / (this[I + 1].X - this[I - 1].X) * (this[I + 1].Y - this[I - 1].Y) + this[I - 1].Y);
                                } while (! (IDelt <= 0));
                            }
                        }
                        checked { I++; }
                    }
                }
                finally
                {
                    EndUpdate();
                }
            }
        }
        
        /// <summary>
        /// Places NewCount - Count points at equal X steps across the whole range from the first to
        /// the last point, ignoring the existing interior spacing. Example: X 0 and 10 with
        /// NewCount 4 adds points at about 3.333 and 6.667. Needs at least two points and assumes
        /// ascending order.
        /// </summary>
        public void ExpandSimple(int NewCount)
        {
            int I;
            TFuzzySetValue NewVal;
            int Missing;

            double Delt;
            double XVal;
            if (NewCount >= 2 && Count >= 2 && Count < NewCount)
            {
                Missing = checked(NewCount - Count);
                Delt = ((double)checked(this[Count - 1].X - this[0].X)) / (double) (checked(Missing + 1));
                XVal = this[0].X;
                I = 0;
                BeginUpdate();
                try
                {
                    if (Missing > 0)
                    {
                        do
                        {
                            Missing = checked(Missing - 1);
                            XVal = checked(XVal + Delt);

                            while (I < checked(Count - 1) && this[I].X < XVal)
                                checked { I++; }

                            // If a point already sits at XVal, insertion moves past all points
                            // sharing that X, or to the last index when SkipX runs off the end.
                            if (XVal >= checked(this[I].X - 0.0001f) && XVal <= checked(this[I].X + 0.0001))
                            {
                                I = SkipX(I, XVal, 1);
                                if (I == -1)
                                    I = checked(Count - 1);
                            }
                            NewVal = Add();
                            NewVal.X = XVal;
                            NewVal.Index = I;
                            // After insertion at I, index I - 1 is the preceding point and I + 1
                            // is the point that was at I, so Y is interpolated linearly between
                            // them.
                            NewVal.Y = checked((XVal - this[I - 1].X) / (this[I + 1].X - this[I - 1].X) * (this[I + 1].Y - this[I - 1].Y) + this[I - 1].Y);
                        } while (! (Missing <= 0));
                    }
                }
                finally
                {
                    EndUpdate();
                }
            }
        }
        
        /// <summary>
        /// Counts adjacent pairs whose X rises by more than 0.0001, which is the number of
        /// intervals Expand can fill. Fewer than two points give 0.
        /// </summary>
        private static int CalcExpArea([In] TFuzzySetValues Self)
        {
            int Result;
            int I;
            Result = 0;
            {
                int stop6 = checked(Self.Count - 2);
                I = 0;
                if (stop6 >= I)
                {
                    stop6++;
                    do
                    {
                        if (Self[I].X < checked(Self[checked(I + 1)].X - 0.0001f))
                            Result = checked(Result + 1);
                        I++;
                    } while (! (I == stop6));
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Returns the largest Y. An empty collection raises EFzyException with the set-empty
        /// message formatted with the operation name.
        /// </summary>
        [return: TFzyFloat]
        public double GetMaxValue()
        {
            double Result;
            int I;
            if (Count == 0)
                throw ERSException.CreateFmt(EFzyException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(Units.FuzzyConsts), Units.FuzzyConsts.SFuzzySetEmpty), new object[] { "Get Maximum Y Value" });
            Result = this[0].Y;
            {
                int stop7 = checked(Count - 1);
                
                I = 1;
                if (stop7 >= I)
                {
                    stop7++;
                    do
                        if (this[I].Y > Result)
                        {
                            Result = this[I].Y;
                            // The scan stops at the first Y exactly equal to 1.0, and that value
                            // is returned.
                            if (Result == (float)(1.0f))
                                break;
                        }
                    while (! (++I == stop7));
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Returns the smallest Y and raises the same set-empty error on an empty collection. The
        /// scan stops at a Y of exactly 0.0, the floor SetY enforces.
        /// </summary>
        [return: TFzyFloat]
        public double GetMinValue()
        {
            double Result;
            int I;
            if (Count == 0)
                throw ERSException.CreateFmt(EFzyException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(Units.FuzzyConsts), Units.FuzzyConsts.SFuzzySetEmpty), new object[] { "Get Minimum Y Value" });
            Result = this[0].Y;
            {
                int stop8 = checked(Count - 1);
                I = 1;
                if (stop8 >= I)
                {
                    stop8++;
                    do
                        if (this[I].Y < Result)
                        {
                            Result = this[I].Y;
                            if (Result == (float)(0.0f))
                                break;
                        }
                    while (! (++I == stop8));
                }
            }
            return Result;
        }
        
        public TFuzzySetValue Insert(int Index)
        {
            return base.Insert(Index) as TFuzzySetValue;
        }
        
        /// <summary>
        /// Steps from Index in direction Dir (0 is treated as +1) over points whose X lies within
        /// 0.0001 of X. It returns the first index whose X differs. Running off either end returns
        /// -1.
        /// </summary>
        public int SkipX(int Index, [TFzyFloat] double X, int Dir)
        {
            int Result;
            if (Dir == 0)
                Dir = 1;
            Result = Index;
            do
            {
                Result = checked(Result + Dir);
            } while (! (Result == -1 || Result >= Count || this[Result].X < checked(X - 0.0001f) || this[Result].X > checked(X + 0.0001)));
            // Reaching -1 and reaching Count both report -1, so callers cannot tell which end was
            // hit.
            if (Result >= Count)
                Result = -1;
            return Result;
        }
        
        /// <summary>
        /// Same walk as SkipX, but compares the Y coordinate against Y.
        /// </summary>
        public int SkipY(int Index, [TFzyFloat] double Y, int Dir)
        {
            int Result;
            if (Dir == 0)
                Dir = 1;
            Result = Index;
            do
            {
                Result = checked(Result + Dir);
            } while (! (Result == -1 || Result >= Count || this[Result].Y < checked(Y - 0.0001f) || this[Result].Y > checked(Y + 0.0001)));
            if (Result >= Count)
                Result = -1;
            return Result;
        }
    }
    #endregion
}
