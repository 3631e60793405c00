/*
 * Defines the item types that chart value collections hold for bar, pie, 2D, image, shape and EQ
 * charts, with a typed collection enumerator for each. Each value type has a nested factory. The
 * factory's __n44d8890f883820620ec58307 builds an instance bound to a given collection, and its
 * FClassParent points at the parent type's factory. Items keep their numbers in the inherited
 * FValues array. Constructors resize that array when the collection passed in is not a
 * TRSChartValues. Setters report edits through Changed(false) or ValueChanged. Selectable
 * overrides build a rectangle or point for each item and test it against a selection rectangle.
 */
using SolriRio.Charts.Units;
using Borland.Delphi;
using System;
namespace SolriRio.Charts
{
    using SolriRio.Common.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SolriRio.Common;
    using System.ComponentModel;
    /// <summary>
    /// Value item for a bar chart: the inherited value plus an image index. It hit-tests itself
    /// against the bar rectangle of its owning TRSBarChart.
    /// </summary>
    [Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
    public class TRSBarChartValue : TRSChartValue
    {
        /// <summary>
        /// Factory for TRSBarChartValue. Its FClassParent links it to the base value factory, so
        /// the factory chain follows the class hierarchy.
        /// </summary>
        public class BarChartValueFactory : TRSChartValue.ChartValueFactory
        {
            /// <summary>
            /// Shared factory, created when the nested type is first initialised. This one is named
            /// Instance, while the other factories in this unit use instance.
            /// </summary>
            public static BarChartValueFactory Instance = new BarChartValueFactory();
            public BarChartValueFactory() { FInstanceTypeHandle = typeof(TRSBarChartValue).TypeHandle; FClassParent = TRSChartValue.ChartValueFactory.Instance; }
            /// <summary>
            /// Returns a new TRSBarChartValue attached to the given collection.
            /// </summary>
            public override object __n44d8890f883820620ec58307(TCollection Collection) { return new TRSBarChartValue(Collection); }
        }

        /// <summary>
        /// Stays at -1 or above, because SetImageIndex clamps anything lower and the constructor
        /// starts it at -1.
        /// </summary>
        internal int FImageIndex;
        /// <summary>
        /// Uses as, so this returns null when the item sits in a collection that is not a
        /// TRSBarChartValues.
        /// </summary>
        internal TRSBarChartValues GetCollection()
        {
            TRSBarChartValues result = null;
            result = base.Collection as TRSBarChartValues;
            return result;
        }

        internal void SetCollection(TRSBarChartValues Value)
        {
            base.Collection = Value;
        }

        /// <summary>
        /// Does nothing when the value equals the current index. Otherwise it stores the value and
        /// notifies through Changed(false).
        /// </summary>
        internal void SetImageIndex(int Value)
        {
            if (Value != ImageIndex)
            {
                // Any value below -1 is clamped, so -5 is stored as -1.
                if (Value < -1)
                    FImageIndex = -1;
                else
                    FImageIndex = Value;
                base.Changed(false);
            }
        }

        /// <summary>
        /// Copies the image index straight into the field, so this copy makes no Changed call of
        /// its own. The base class then copies the shared value data.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TRSBarChartValue)
                FImageIndex = (Source as TRSBarChartValue).ImageIndex;
            base.Assign(Source);
        }

        /// <summary>
        /// The item starts with no image (-1) until ImageIndex is set.
        /// </summary>
        public TRSBarChartValue(TCollection Collection) : base(Collection)
        {
            FImageIndex = -1;
        }

        /// <summary>
        /// A bar is hit-tested by its own rectangle, as TRSBarChart.InternalDraw lays it out: its
        /// index ± half of BarSizePct on the category axis, from its base to its end on the value
        /// axis (the vertical one for vertical bars, the horizontal one for horizontal bars).
        /// </summary>
        public override bool Selectable(TRSRect SelRect, TRSChartSelectionAction Action)
        {
            // The owning bar chart supplies bar width, grouping, orientation and axes. Each bar is
            // hit-tested in the chart's value coordinates.
            TRSBarChart Chart = Collection.Owner();
            // Half of the bar width as a fraction of one category step. With BarSizePct 80 this
            // gives 0.4, so bar 3 spans 2.6 to 3.4.
            double BarPct = Chart.BarSizePct / 100.0 / 2.0, Low, High, Cumulative = 0.0;
            // Only grouped charts look for an earlier chart in the same group. If none is found,
            // Cumulative stays 0.
            TRSCustomChart PreviousChart = Chart.GroupStyle != TRSGroupStyle.gsNone ? Chart.Parent.Charts.FindGroupPrevious(Chart) : null;
            // The sum of the earlier group members at this index is where this bar begins in the
            // stacked modes.
            if (PreviousChart != null)
                Cumulative = PreviousChart.GetCumulativeValue(Index, 0, TRSBarChart.BarChartClassInfo.Default);
            // The value axis is used only by the 100% stacked case, which scales into its range.
            TRSChartAxis Axis = Chart.Orientation == TBarOrientation.boVertical ? Chart.VerticalAxis : Chart.HorizontalAxis;
            switch (Chart.GroupStyle)
            {
                // Stacked: the bar starts above the origin, the offset and everything stacked
                // below it, and it extends by its own value.
                case TRSGroupStyle.gsStacked:
                    Low = Chart.GetAdjOrigin() + Chart.GetAdjOffsetVertical() + Cumulative;
                    High = Low + Value;
                    break;
                // 100% stacked: both ends are fractions of the group total mapped onto the axis
                // range. With axis 0..100, total 100, Cumulative 20 and Value 30, the bar runs
                // from 20 to 50.
                case TRSGroupStyle.gsStacked100:
                    double Total = Chart.GetCumulativeTotal(Index, 0, TRSBarChart.BarChartClassInfo.Default);
                    Low = Axis.Minimum + (Axis.Maximum - Axis.Minimum) * (Cumulative / Total);
                    High = Axis.Minimum + (Axis.Maximum - Axis.Minimum) * ((Value + Cumulative) / Total);
                    break;
                default:
                    // Vertical bars stand on the origin, horizontal ones on the offset alone.
                    Low = Chart.GetAdjOffsetVertical() + (Chart.Orientation == TBarOrientation.boVertical ? Chart.GetAdjOrigin() : 0.0);
                    High = Chart.GetAdjOffsetVertical() + Value;
                    break;
            }
            // Vertical bars put the category on X and the value on Y. Horizontal bars swap the
            // two.
            TRSRect R = Chart.Orientation == TBarOrientation.boVertical ? RSGraphics.RSRect(Index - BarPct, Low, Index + BarPct, High) : RSGraphics.RSRect(Low, Index - BarPct, High, Index + BarPct);
            // The rectangle goes through FixRect and then to the inherited overload, which does
            // the actual test against SelRect and Action.
            return Selectable(SelRect, RSGraphics.FixRect(R), Action);
        }

        [Browsable(false)]
        public TRSBarChartValues Collection { get => GetCollection(); set => SetCollection(value); }

        [Browsable(true)]
        [DefaultValue(-1)]
        public int ImageIndex { get => FImageIndex; set => SetImageIndex(value); }

        /// <summary>
        /// Makes the RSCharts unit's class constructor run before this type is used. Each top-level
        /// class in this unit does the same.
        /// </summary>
        static TRSBarChartValue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }
    }

    /// <summary>
    /// Typed enumerator over a bar value collection.
    /// </summary>
    [Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
    public class TRSBarChartValuesEnumerator : TCollectionEnumerator
    {
        /// <summary>
        /// Casts the base enumerator's current item. A non-bar item in the collection would throw
        /// InvalidCastException here.
        /// </summary>
        public TRSBarChartValue GetCurrent()
        {
            TRSBarChartValue result = null;
            result = (TRSBarChartValue)base.GetCurrent();
            return result;
        }

        [Browsable(false)]
        public TRSBarChartValue Current { get => GetCurrent(); }

        static TRSBarChartValuesEnumerator()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        public TRSBarChartValuesEnumerator(TCollection ACollection) : base(ACollection)
        {
        }
    }

    /// <summary>
    /// Value item for a pie chart. It only narrows Collection to TRSPieChartValues and adds nothing
    /// else.
    /// </summary>
    [Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
    public class TRSPieChartValue : TRSChartValue
    {
        /// <summary>
        /// Factory for TRSPieChartValue. It chains to the base value factory.
        /// </summary>
        public class PieChartValueFactory : TRSChartValue.ChartValueFactory
        {
            public static PieChartValueFactory instance = new PieChartValueFactory();
            public PieChartValueFactory() { FInstanceTypeHandle = typeof(TRSPieChartValue).TypeHandle; FClassParent = TRSChartValue.ChartValueFactory.Instance; }
            public override object __n44d8890f883820620ec58307(TCollection Collection) { return new TRSPieChartValue(Collection); }
        }

        /// <summary>
        /// Returns null when the owning collection is not a TRSPieChartValues.
        /// </summary>
        internal TRSPieChartValues GetCollection()
        {
            TRSPieChartValues result = null;
            result = base.Collection as TRSPieChartValues;
            return result;
        }

        internal void SetCollection(TRSPieChartValues Value)
        {
            base.Collection = Value;
        }

        [Browsable(false)]
        public TRSPieChartValues Collection { get => GetCollection(); set => SetCollection(value); }

        static TRSPieChartValue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        public TRSPieChartValue(TCollection Collection) : base(Collection)
        {
        }
    }

    [Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
    public class TRSPieChartValuesEnumerator : TCollectionEnumerator
    {
        public TRSPieChartValue GetCurrent()
        {
            TRSPieChartValue result = null;
            result = (TRSPieChartValue)base.GetCurrent();
            return result;
        }

        [Browsable(false)]
        public TRSPieChartValue Current { get => GetCurrent(); }

        static TRSPieChartValuesEnumerator()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        public TRSPieChartValuesEnumerator(TCollection ACollection) : base(ACollection)
        {
        }
    }

    /// <summary>
    /// Value item with X and Y coordinates. Its default value is element 1 of FValues, and it is
    /// hit-tested as a single point.
    /// </summary>
    [Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
    public class TRS2DChartValue : TRSChartValue
    {
        /// <summary>
        /// Factory for TRS2DChartValue. TRS2DImageChartValue's factory inherits from this one and
        /// uses its instance as FClassParent.
        /// </summary>
        public class Chart2DValueFactory : TRSChartValue.ChartValueFactory
        {
            public static Chart2DValueFactory instance = new Chart2DValueFactory();
            public Chart2DValueFactory() { FInstanceTypeHandle = typeof(TRS2DChartValue).TypeHandle; FClassParent = TRSChartValue.ChartValueFactory.Instance; }
            public override object __n44d8890f883820620ec58307(TCollection Collection) { return new TRS2DChartValue(Collection); }
        }

        internal TRS2DChartValues GetCollection()
        {
            TRS2DChartValues result = null;
            result = base.Collection as TRS2DChartValues;
            return result;
        }

        internal void SetCollection(TRS2DChartValues Value)
        {
            base.Collection = Value;
        }

        /// <summary>
        /// The default value is taken from FValues[1] rather than from the base class's choice of
        /// element.
        /// </summary>
        protected internal override double GetDefValue()
        {
            double result = 0.0;
            result = FValues[1];
            return result;
        }

        /// <summary>
        /// Writes element 1 and raises ValueChanged(1) only when the value actually differs.
        /// </summary>
        protected internal override void SetDefValue(double Value)
        {
            if (GetDefValue() != Value)
            {
                FValues[1] = Value;
                ValueChanged(1);
            }
        }

        /// <summary>
        /// Items created outside a TRSChartValues collection get a two-element FValues array, so
        /// index 1 used by GetDefValue is present.
        /// </summary>
        public TRS2DChartValue(TCollection Collection) : base(Collection)
        {
            if (!(Collection is TRSChartValues))
                Array.Resize(ref FValues, 2);
        }

        /// <summary>
        /// Hit-tests the item as the point (X, Y) instead of as a rectangle.
        /// </summary>
        public override bool Selectable(TRSRect SelRect, TRSChartSelectionAction Action)
        {
            bool result = false;
            TRSPoint Pt = default;
            Pt = RSGraphics.RSPoint(X, Y);
            // The point must lie in SelRect. The action must also be the one whose numeric value
            // is 0, or a toggle on an item that is not selected yet.
            result = RSGraphics.PtInRSRect(Pt, SelRect) && ((byte)Action == 0 || (Action == TRSChartSelectionAction.csaToggle && !Selected));
            return result;
        }

        [Browsable(false)]
        public TRS2DChartValues Collection { get => GetCollection(); set => SetCollection(value); }

        [Browsable(true)]
        public double X { get => base.X; set => base.X = value; }

        [Browsable(true)]
        public double Y { get => base.Y; set => base.Y = value; }

        [Browsable(true)]
        public TDateTime XAsDateTime { get => base.XAsDateTime; set => base.XAsDateTime = value; }

        /// <summary>
        /// Passes the base class's answer through unchanged.
        /// </summary>
        public bool stored_XAsDateTime()
        {
            bool result = false;
            result = base.stored_XAsDateTime();
            return result;
        }

        [Browsable(true)]
        public TDateTime YAsDateTime { get => base.YAsDateTime; set => base.YAsDateTime = value; }

        public bool stored_YAsDateTime()
        {
            bool result = false;
            result = base.stored_YAsDateTime();
            return result;
        }

        static TRS2DChartValue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }
    }

    [Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
    public class TRS2DChartValuesEnumerator : TCollectionEnumerator
    {
        public TRS2DChartValue GetCurrent()
        {
            TRS2DChartValue result = null;
            result = (TRS2DChartValue)base.GetCurrent();
            return result;
        }

        [Browsable(false)]
        public TRS2DChartValue Current { get => GetCurrent(); }

        static TRS2DChartValuesEnumerator()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        public TRS2DChartValuesEnumerator(TCollection ACollection) : base(ACollection)
        {
        }
    }

    /// <summary>
    /// Pen for line charts. It redeclares Width only to attach a default of 2 for the property
    /// system.
    /// </summary>
    [Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
    public class TRSLineChartPen : TPen
    {
        /// <summary>
        /// Reads and writes go straight to the inherited Width. Only the DefaultValue attribute
        /// differs.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(2)]
        public new int Width { get => base.Width; set => base.Width = value; }

        static TRSLineChartPen()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        public TRSLineChartPen() : base()
        {
        }
    }

    /// <summary>
    /// 2D value that also carries an image index. This adds the same clamped ImageIndex that the
    /// bar value has.
    /// </summary>
    [Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
    public class TRS2DImageChartValue : TRS2DChartValue
    {
        /// <summary>
        /// Factory for TRS2DImageChartValue. Its parent is the 2D factory.
        /// </summary>
        public class Image2DChartValueFactory : TRS2DChartValue.Chart2DValueFactory
        {
            public static Image2DChartValueFactory instance = new Image2DChartValueFactory();
            public Image2DChartValueFactory() { FInstanceTypeHandle = typeof(TRS2DImageChartValue).TypeHandle; FClassParent = TRS2DChartValue.Chart2DValueFactory.instance; }
            public override object __n44d8890f883820620ec58307(TCollection Collection) { return new TRS2DImageChartValue(Collection); }
        }

        /// <summary>
        /// Never below -1. The constructor sets -1 and SetImageIndex clamps lower values, so -3
        /// becomes -1.
        /// </summary>
        internal int FImageIndex;
        internal TRS2DImageChartValues GetCollection()
        {
            TRS2DImageChartValues result = null;
            result = base.Collection as TRS2DImageChartValues;
            return result;
        }

        internal void SetCollection(TRS2DImageChartValues Value)
        {
            base.Collection = Value;
        }

        /// <summary>
        /// Does nothing when the value is unchanged. Otherwise it stores the clamped value and
        /// notifies through Changed(false).
        /// </summary>
        internal void SetImageIndex(int Value)
        {
            if (Value != ImageIndex)
            {
                if (Value < -1)
                    FImageIndex = -1;
                else
                    FImageIndex = Value;
                base.Changed(false);
            }
        }

        /// <summary>
        /// Takes the image index directly from another image value, then lets TRS2DChartValue copy
        /// the rest.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TRS2DImageChartValue)
                FImageIndex = (Source as TRS2DImageChartValue).ImageIndex;
            base.Assign(Source);
        }

        /// <summary>
        /// The base 2D constructor has already sized FValues. This only sets the starting image
        /// index to -1.
        /// </summary>
        public TRS2DImageChartValue(TCollection Collection) : base(Collection)
        {
            FImageIndex = -1;
        }

        [Browsable(false)]
        public TRS2DImageChartValues Collection { get => GetCollection(); set => SetCollection(value); }

        [Browsable(true)]
        public TDateTime XAsDateTime { get => base.XAsDateTime; set => base.XAsDateTime = value; }

        public bool stored_XAsDateTime()
        {
            bool result = false;
            result = base.stored_XAsDateTime();
            return result;
        }

        [Browsable(true)]
        public TDateTime YAsDateTime { get => base.YAsDateTime; set => base.YAsDateTime = value; }

        public bool stored_YAsDateTime()
        {
            bool result = false;
            result = base.stored_YAsDateTime();
            return result;
        }

        [Browsable(true)]
        public int ImageIndex { get => FImageIndex; set => SetImageIndex(value); }

        [Browsable(true)]
        public double X { get => base.X; set => base.X = value; }

        [Browsable(true)]
        public double Y { get => base.Y; set => base.Y = value; }

        static TRS2DImageChartValue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }
    }

    [Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
    public class TRS2DImageChartValuesEnumerator : TCollectionEnumerator
    {
        public TRS2DImageChartValue GetCurrent()
        {
            TRS2DImageChartValue result = null;
            result = (TRS2DImageChartValue)base.GetCurrent();
            return result;
        }

        [Browsable(false)]
        public TRS2DImageChartValue Current { get => GetCurrent(); }

        static TRS2DImageChartValuesEnumerator()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        public TRS2DImageChartValuesEnumerator(TCollection ACollection) : base(ACollection)
        {
        }
    }

    /// <summary>
    /// Image value drawn as a shape. It has its own brush, pen, font, style and text alignment.
    /// Width and Height are stored in FValues[2] and FValues[3], so the shape spans from (X, Y) by
    /// that size.
    /// </summary>
    [Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
    public class TRSShapeChartValue : TRS2DImageChartValue
    {
        /// <summary>
        /// Factory for TRSShapeChartValue. Its parent is the image value factory.
        /// </summary>
        public class ShapeChartValueFactory : TRS2DImageChartValue.Image2DChartValueFactory
        {
            public static ShapeChartValueFactory instance = new ShapeChartValueFactory();
            public ShapeChartValueFactory() { FInstanceTypeHandle = typeof(TRSShapeChartValue).TypeHandle; FClassParent = TRS2DImageChartValue.Image2DChartValueFactory.instance; }
            public override object __n44d8890f883820620ec58307(TCollection Collection) { return new TRSShapeChartValue(Collection); }
        }

        /// <summary>
        /// FBrush, FPen and FFont are created and owned by this item and freed in Destroy. The
        /// setters copy into these instances and never replace them.
        /// </summary>
        internal TRSShapeStyle FStyle;
        internal TBrush FBrush;
        internal TPen FPen;
        internal T2DTextAlignment FAlignment;
        internal TFont FFont;
        internal TRSShapeChartValues GetCollection()
        {
            TRSShapeChartValues result = null;
            result = base.Collection as TRSShapeChartValues;
            return result;
        }

        internal void SetCollection(TRSShapeChartValues Value)
        {
            base.Collection = Value;
        }

        internal void SetStyle(TRSShapeStyle Value)
        {
            if (Value != Style)
            {
                FStyle = Value;
                base.Changed(false);
            }
        }

        /// <summary>
        /// Assigns the argument's settings into the owned brush. The argument is not kept, so the
        /// caller still owns it.
        /// </summary>
        internal void SetBrush(TBrush Value)
        {
            FBrush.Assign(Value);
        }

        internal void SetPen(TPen Value)
        {
            FPen.Assign(Value);
        }

        internal void SetAlignment(T2DTextAlignment Value)
        {
            if (Value != Alignment)
            {
                FAlignment = Value;
                base.Changed(false);
            }
        }

        internal void SetFont(TFont Value)
        {
            FFont.Assign(Value);
        }

        /// <summary>
        /// Computes sqrt(Width² + Height²), so Width 3 and Height 4 give 5. Sqrt is skipped when
        /// the sum is 0.
        /// </summary>
        internal double GetRadius()
        {
            double result = 0.0;
            double D = 0.0;
            double Q = 0.0;
            D = Width;
            Q = D * D + Height * Height;
            result = Q;
            if (result > 0.0)
                result = Borland.Delphi.Units.System.Sqrt(result);
            return result;
        }

        /// <summary>
        /// Scales Width and Height by the factor Value / Radius, which keeps their ratio. At Radius
        /// 5, setting 10 doubles 3×4 to 6×8. When the current radius is 0, Value itself is used as
        /// the factor.
        /// </summary>
        internal void SetRadius(double Value)
        {
            double R = 0.0;
            double D = 0.0;
            R = Radius;
            if (R != 0.0)
                D = Value / R;
            else
                D = Value;
            Width *= D;
            Height *= D;
        }

        /// <summary>
        /// OnChange handler for the owned brush, pen and font. It turns any change in them into a
        /// Changed(false) on the item.
        /// </summary>
        protected internal virtual void Changed(object Sender)
        {
            base.Changed(false);
        }

        /// <summary>
        /// Copies alignment and style directly, and brush, pen and font into the owned objects,
        /// before the base copies the image index and values.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TRSShapeChartValue)
            {
                FAlignment = (Source as TRSShapeChartValue).Alignment;
                FStyle = (Source as TRSShapeChartValue).Style;
                FBrush.Assign((Source as TRSShapeChartValue).Brush);
                FPen.Assign((Source as TRSShapeChartValue).Pen);
                FFont.Assign((Source as TRSShapeChartValue).Font);
            }
            base.Assign(Source);
        }

        /// <summary>
        /// Passes null to the base constructor, sizes FValues and fills the defaults itself, and
        /// only then attaches the item to its collection.
        /// </summary>
        public TRSShapeChartValue(TCollection Collection) : base(null)
        {
            FBrush = new TBrush();
            FPen = new TPen();
            FFont = new TFont();
            FAlignment = T2DTextAlignment.taCentered;
            // Inside a TRSChartValues, FValues gets one element per collection dimension.
            // Otherwise it gets 4, enough for indices 2 and 3 used by Width and Height.
            if (Collection is TRSChartValues)
            {
                Array.Resize(ref FValues, (Collection as TRSChartValues).DimensionCount);
                // A point-chart owner supplies the starting brush, pen, style and size from its
                // PointsInfo.
                if (((Collection as TRSChartValues).Owner() as TRSCustomPointChart) != null)
                {
                    Brush.Assign(((Collection as TRSChartValues).Owner() as TRSCustomPointChart).PointsInfo.Brush);
                    Pen.Assign(((Collection as TRSChartValues).Owner() as TRSCustomPointChart).PointsInfo.Pen);
                    FStyle = ((Collection as TRSChartValues).Owner() as TRSCustomPointChart).PointsInfo.Style;
                    Width = ((Collection as TRSChartValues).Owner() as TRSCustomPointChart).PointsInfo.Width;
                    Height = ((Collection as TRSChartValues).Owner() as TRSCustomPointChart).PointsInfo.Height;
                }
                // A shape-chart owner additionally supplies the font and alignment of its
                // DefaultShape.
                if (((Collection as TRSChartValues).Owner() as TRSShapeChart) != null)
                {
                    Font.Assign(((Collection as TRSChartValues).Owner() as TRSShapeChart).DefaultShape.Font);
                    FAlignment = ((Collection as TRSChartValues).Owner() as TRSShapeChart).DefaultShape.Alignment;
                }
            }
            else
                Array.Resize(ref FValues, 4);
            // A collection of any other type leaves Collection null, because the as cast fails.
            this.Collection = Collection as TRSShapeChartValues;
            // The handlers are wired only now, after the defaults above were assigned into brush,
            // pen and font. Copying those defaults therefore does not go through Changed.
            FBrush.OnChange = Changed;
            FPen.OnChange = Changed;
            FFont.OnChange = Changed;
        }

        /// <summary>
        /// Frees the owned brush, pen and font before the base teardown. Disposed_ makes any second
        /// call do nothing.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                Brush.Free();
                Pen.Free();
                Font.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Hit-tests the shape's box from (X, Y) to (X+Width, Y+Height). For X=10, Y=20, Width 5
        /// and Height 3, that is 10,20 to 15,23.
        /// </summary>
        public override bool Selectable(TRSRect SelRect, TRSChartSelectionAction Action)
        {
            bool result = false;
            TRSRect R = default;
            R = RSGraphics.RSRect(X, Y, X + Width, Y + Height);
            result = Selectable(SelRect, R, Action);
            return result;
        }

        [Browsable(false)]
        public TRSShapeChartValues Collection { get => GetCollection(); set => SetCollection(value); }

        [Browsable(true)]
        [DefaultValue((short)4)]
        public T2DTextAlignment Alignment { get => FAlignment; set => SetAlignment(value); }

        [Browsable(true)]
        public TBrush Brush { get => FBrush; set => SetBrush(value); }

        [Browsable(true)]
        public TPen Pen { get => FPen; set => SetPen(value); }

        [Browsable(true)]
        public TFont Font { get => FFont; set => SetFont(value); }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TRSShapeStyle Style { get => FStyle; set => SetStyle(value); }

        [Browsable(true)]
        public double Radius { get => GetRadius(); set => SetRadius(value); }

        /// <summary>
        /// Height and Width are stored as dimensions 3 and 2 of FValues. Changing them therefore
        /// goes through SetValue like any other value.
        /// </summary>
        [Browsable(true)]
        public double Height { get => GetValue(3); set => SetValue(3, value); }

        [Browsable(true)]
        public double Width { get => GetValue(2); set => SetValue(2, value); }

        static TRSShapeChartValue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }
    }

    /// <summary>
    /// Typed enumerator over a shape value collection. The cast fails for items of any other type.
    /// </summary>
    [Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
    public class TRSShapeChartValuesEnumerator : TCollectionEnumerator
    {
        public TRSShapeChartValue GetCurrent()
        {
            TRSShapeChartValue result = null;
            result = (TRSShapeChartValue)base.GetCurrent();
            return result;
        }

        [Browsable(false)]
        public TRSShapeChartValue Current { get => GetCurrent(); }

        static TRSShapeChartValuesEnumerator()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        public TRSShapeChartValuesEnumerator(TCollection ACollection) : base(ACollection)
        {
        }
    }

    [Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
    public partial class TRSEQChartValue : TRSChartValue
    {
        /// <summary>
        /// Returns null when the owning collection is not a TRSEQChartValues.
        /// </summary>
        internal TRSEQChartValues GetCollection()
        {
            TRSEQChartValues result = null;
            result = base.Collection as TRSEQChartValues;
            return result;
        }

        internal void SetCollection(TRSEQChartValues Value)
        {
            base.Collection = Value;
        }

        /// <summary>
        /// Keeps Value at or below High. With Value 5 and High 8, setting Value to 10 lifts High to
        /// 10. Setting High to 3 while Value is 5 lowers Value to 3.
        /// </summary>
        protected internal override void ValueChanged(int Index)
        {
            // The partner element is written directly into FValues, so only the changed index is
            // reported to the base. With no collection, no adjustment is made.
            if (Collection != null && Index == Collection.ValueDim && GetValue(Collection.ValueDim) > GetValue(Collection.HighDim))
                FValues[Collection.HighDim] = FValues[Collection.ValueDim];
            else
            if (Collection != null && Index == Collection.HighDim && GetValue(Collection.ValueDim) > GetValue(Collection.HighDim))
                FValues[Collection.ValueDim] = FValues[Collection.HighDim];
            base.ValueChanged(Index);
        }

        /// <summary>
        /// Items created outside a TRSChartValues collection get two elements, so index 1 used by
        /// High is present.
        /// </summary>
        public TRSEQChartValue(TCollection Collection) : base(Collection)
        {
            if (!(Collection is TRSChartValues))
                Array.Resize(ref FValues, 2);
        }

        /// <summary>
        /// Collapses the high mark down to the current value.
        /// </summary>
        public void ResetHigh()
        {
            High = this.Value;
        }

        [Browsable(false)]
        public TRSEQChartValues Collection { get => GetCollection(); set => SetCollection(value); }

        /// <summary>
        /// High is stored as dimension 1 of FValues.
        /// </summary>
        [Browsable(true)]
        public double High { get => GetValue(1); set => SetValue(1, value); }

        [Browsable(true)]
        public new double Value { get => base.Value; set => base.Value = value; }

        static TRSEQChartValue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }
    }

    /// <summary>
    /// Typed enumerator over an EQ value collection.
    /// </summary>
    [Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
    public class TRSEQChartValuesEnumerator : TCollectionEnumerator
    {
        public TRSEQChartValue GetCurrent()
        {
            TRSEQChartValue result = null;
            result = (TRSEQChartValue)base.GetCurrent();
            return result;
        }

        [Browsable(false)]
        public TRSEQChartValue Current { get => GetCurrent(); }

        static TRSEQChartValuesEnumerator()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        public TRSEQChartValuesEnumerator(TCollection ACollection) : base(ACollection)
        {
        }
    }
}
