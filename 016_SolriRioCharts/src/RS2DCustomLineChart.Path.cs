/*
 * Draws a 2D chart as connected segments or as a filled area between consecutive values, in
 * straight, stair-step or Bezier-curve styles. InternalDraw maps each value in the
 * FirstIndex..LastIndex range to pixels through the horizontal and vertical axes. It then hands
 * each value to DrawLinePoint or DrawAreaPoint, which carry the previous pixel forward through ref
 * X and Y and ask GetPoints for the vertices of one segment. The curve styles go to DrawCurve
 * instead, which draws the range as one Bezier path or, with per-point colours, as pieces cut at
 * each value's pixel. Enabled and LineStyle belong to this chart, and their setters call Changed
 * only when the value differs.
 */
namespace SolriRio.Charts
{
    #region Used Types

    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    using SolriRio.Common.Units;
    using Borland.Delphi;
    #endregion

    /// <summary> Abstract ancestor for specialized line chart classes for 2D charts.
    /// </summary>
    #region Dfm Attribute

    [TUnitName("SolriRio.Charts.RSCharts")]
    #endregion

    #region ObjectPascal Declaration

    // TRSCustomLineChart = class(TRSChart)
    public partial class TRSCustomLineChart : TRSChart
    {
        /// <summary>
        /// Flags for the parts to draw. bcLine and bcArea are tested separately, and with bcArea
        /// set the area path replaces the plain line.
        /// </summary>
        protected internal TBasicCharts FEnabled;
        /// <summary>
        /// Straight, stair-step or curve; GetPoints and InternalDraw choose their path from it.
        /// </summary>
        protected internal TLineChartStyle FLineStyle;

        #region Internal Access to Properties

        // function GetValues: TRS2DChartValues;
        internal TRS2DChartValues GetValues()
        {
            TRS2DChartValues Result;
            // Null when the chart's collection is not a TRS2DChartValues; CreateChartValues below
            // always makes one.
            Result = base.Values as TRS2DChartValues;
            return Result;
        }

        // procedure SetValues(Value: TRS2DChartValues);
        internal void SetValues (
            [In] TRS2DChartValues Value)
        {
            base.Values = Value;
        }

        // procedure SetEnabled(Value: TBasicCharts);
        internal void SetEnabled (
            [In] TBasicCharts Value)
        {
            // Comparing first keeps an assignment of the current value from calling Changed.
            if (Value != Enabled)
            {
                FEnabled = Value;
                Changed();
            }
        }

        // procedure SetLineStyle(Value: TLineChartStyle);
        internal void SetLineStyle (
            [In] TLineChartStyle Value)
        {
            // Same guard as SetEnabled: Changed runs only on a real change of style.
            if (Value != LineStyle)
            {
                FLineStyle = Value;
                Changed();
            }
        }

        #endregion

        #region Public Properties - Marked

        /// <summary> Determines the parts of a line chart graph to be drawn.
        /// </summary>
        #region Dfm Attribute

        [BrowsableAttribute(false)]
        #endregion

        // property Enabled: TBasicCharts read FEnabled write SetEnabled;
        public TBasicCharts Enabled
        {
            get
            {
                TBasicCharts Result;
                Result = FEnabled;
                return Result;
            }
            [param: In]
            set
            {
                SetEnabled(value);
            }
        }

        /// <summary> Determines the style in which lines are drawn.
        /// </summary>
        #region Dfm Attribute

        [BrowsableAttribute(false)]
        #endregion

        // property LineStyle: TLineChartStyle read FLineStyle write SetLineStyle;
        public TLineChartStyle LineStyle
        {
            get
            {
                TLineChartStyle Result;
                Result = FLineStyle;
                return Result;
            }
            [param: In]
            set
            {
                SetLineStyle(value);
            }
        }
        #endregion

        #region Protected Methods

        // function CreateChartValues: TRSChartValues; override;
        protected internal override TRSChartValues CreateChartValues()
        {
            TRSChartValues Result;
            // The collection gets the 2D value factory, so its items are TRS2DChartValue and the
            // typed Values getter does not yield null.
            Result = new TRS2DChartValues(this, TRS2DChartValue.Chart2DValueFactory.instance);
            return Result;
        }

        // function CreatePen: TPen; override;
        protected internal override Borland.Vcl.TPen CreatePen()
        {
            Borland.Vcl.TPen Result;
            // Lines are drawn with this TRSLineChartPen; InitializeChart sets its width to 2.
            Result = new TRSLineChartPen();
            return Result;
        }

        // procedure SetOptions(Value: TChartOptions); override;
        protected internal override void SetOptions (
            [In] TChartOptions Value)
        {
            // Colouring each point is always removed from the options of line charts.
            base.SetOptions(Value & ~TChartOptions.coColorEachPoint);
        }

        // procedure InitializeChart; override;
        protected internal override void InitializeChart()
        {
            #region Body

            // The settings below are applied after base initialization, so they are the ones a new
            // line chart ends up with.
            base.InitializeChart();
            Pen.Width = 2;
            Options = Options & ~TChartOptions.coColorEachPoint;
            // Sorting is set on dimension 0, the X dimension of TRS2DChartValues.
            Values.SortByDimension = 0;
            Values.Sorted = true;

            #endregion
        }

        // function GetPoints(StartPoint, EndPoint: TPoint; ChartRect: TRect): TPoints; virtual;
        protected internal virtual Borland.Vcl.TPoint[] GetPoints (
            Borland.Vcl.TPoint StartPoint,
            Borland.Vcl.TPoint EndPoint,
            [In] Borland.Vcl.TRect ChartRect)
        {
            Borland.Vcl.TPoint[] Result;
            int I;
            #region Body

            I = 0;
            Result = new Borland.Vcl.TPoint[5];
            if ((Enabled & TBasicCharts.bcArea) != 0)
            {
                Result[I] = Borland.Vcl.Units.Types.Point(StartPoint.X, ChartRect.Bottom);
                I++;
            }
            // Example, start (10,50) and end (30,20): straight gives (10,50),(30,20); lsStairStep
            // gives (10,50),(30,50),(30,20); lsStairStepInverted gives (10,50),(10,20),(30,20).
            // With bcArea and ChartRect.Bottom 100, the stair-step list becomes
            // (10,100),(10,50),(30,50),(30,20),(30,100), a closed shape for Polygon.
            Result[I] = Borland.Vcl.Units.Types.Point(StartPoint.X, StartPoint.Y);
            I++;
            // StartPoint is reused as the running vertex. The stair styles move one coordinate to
            // make the corner and then the other, so after any branch it equals EndPoint.
            if (LineStyle == TLineChartStyle.lsStairStep)
            {
                StartPoint.X = EndPoint.X;
                Result[I] = Borland.Vcl.Units.Types.Point(StartPoint.X, StartPoint.Y);
                I++;
                StartPoint.Y = EndPoint.Y;
            }
            else if (LineStyle == TLineChartStyle.lsStairStepInverted)
            {
                StartPoint.Y = EndPoint.Y;
                Result[I] = Borland.Vcl.Units.Types.Point(StartPoint.X, StartPoint.Y);
                I++;
                StartPoint.X = EndPoint.X;
            }
            else
            {
                StartPoint.X = EndPoint.X;
                StartPoint.Y = EndPoint.Y;
            }
            Result[I] = Borland.Vcl.Units.Types.Point(StartPoint.X, StartPoint.Y);
            I++;
            if ((Enabled & TBasicCharts.bcArea) != 0)
            {
                Result[I] = Borland.Vcl.Units.Types.Point(StartPoint.X, ChartRect.Bottom);
                I++;
            }
            Borland.Vcl.TPoint[] Points;
            Points = new Borland.Vcl.TPoint[I];
            Array.Copy(Result, Points, I);
            Result = Points;

            #endregion

            return Result;
        }

        #endregion

        #region Overridden - Protected

        // procedure InternalDraw(Canvas: TCanvas; ARect: TRect); override;
        protected internal override void InternalDraw (
            [In] Borland.Vcl.TCanvas Canvas,
            Borland.Vcl.TRect ARect)
        {
            CanvasRectHolder Info = new CanvasRectHolder();
            Info.ARect = ARect;
            Info.Canvas = Canvas;
            // Fewer than two values leave nothing to join, and FirstIndex -1 leaves no value to
            // start from. In both cases nothing is drawn, not even the base drawing.
            if (Values.Count > 1 && FirstIndex != -1)
            {
                base.InternalDraw(Info.Canvas, Info.ARect);
                int X;
                int Y;
                int I;
                int Last;
                X = HorizontalAxis.AxisToPixel(Values[FirstIndex].X, Info.ARect);
                // GetAdjOffsetVertical is added to every Y before mapping, here and in the
                // helpers, so all pixels shift by the same amount.
                Y = VerticalAxis.AxisToPixel(GetAdjOffsetVertical() + Values[FirstIndex].Y, Info.ARect);
                Info.Canvas.MoveTo(X, Y);
                // Curves need the whole range at once, so they skip the per-value loop. With a
                // curve style no area is filled, and with bcLine off a curve style falls through
                // to the straight-segment loop.
                if (((Enabled & TBasicCharts.bcLine) != 0) &&
                    ((LineStyle == TLineChartStyle.lsCurveInterpolation) || (LineStyle == TLineChartStyle.lsCurveApproximation)))
                {
                    DrawCurve(ref Info, this);
                    return;
                }
                // The first value is drawn against its own pixel, so its segment collapses onto
                // that point. The call still sets its pen colour and draws its label.
                DrawLinePoint(this, ref Info, Values[FirstIndex], ref X, ref Y);
                Last = LastIndex;
                // Last is read once, before the loop.
                for (I = FirstIndex + 1; I <= Last; I++)
                {
                    // With both bcLine and bcArea set, only the area branch runs, so each value
                    // gets either a line segment or an area piece.
                    if (((Enabled & TBasicCharts.bcLine) != 0) && ((Enabled & TBasicCharts.bcArea) == 0))
                    {
                        DrawLinePoint(this, ref Info, Values[I], ref X, ref Y);
                        Info.Canvas.MoveTo(X, Y);
                    }
                    if ((Enabled & TBasicCharts.bcArea) != 0)
                    {
                        DrawAreaPoint(this, ref Info, Values[I], ref X, ref Y);
                        Info.Canvas.MoveTo(X, Y);
                    }
                }
            }
        }

        #endregion

        #region Drawing Helpers

        /// <summary>
        /// Fills the shape between the previous pixel (X, Y) and this value's pixel, labels the
        /// value, then stores its pixel in X and Y for the next call. The brush takes the selection
        /// colour first and the value's own colour second; when neither applies it keeps its
        /// current colour.
        /// </summary>
        private static void DrawAreaPoint (
            [In] TRSCustomLineChart Self,
            [In] ref CanvasRectHolder Info,
            TRS2DChartValue Value,
            ref int X,
            ref int Y)
        {
            if (Value.Selected)
                Info.Canvas.Brush.Color = Self.SelectionColor;
            else if ((Self.Options & TChartOptions.coColorEachPoint) != 0)
                Info.Canvas.Brush.Color = Value.Color;
            Borland.Vcl.TPoint[] Points;
            Borland.Vcl.TPoint P;
            P = Borland.Vcl.Units.Types.Point(
                Self.HorizontalAxis.AxisToPixel(Value.X, Info.ARect),
                Self.VerticalAxis.AxisToPixel(Value.Y + Self.GetAdjOffsetVertical(), Info.ARect));
            Points = Self.GetPoints(Borland.Vcl.Units.Types.Point(X, Y), P, Info.ARect);
            // A hidden value gets no label and no segment to or from it; it still moves the
            // current position, so the next segment starts from its pixel.
            if (Value.Visible && (Value.Index == 0 || Self.Values[Value.Index - 1].Visible))
                Info.Canvas.Polygon(Points);
            if (Value.Visible && (Self.Options & TChartOptions.coLabelEachPoint) != 0)
                Self.DrawLabel(Info.Canvas, Value, P.X, P.Y - Info.Canvas.TextHeight("W"));
            X = P.X;
            Y = P.Y;
        }

        /// <summary>
        /// Follows the same steps as DrawAreaPoint, but with the pen and Polyline, giving an open
        /// segment instead of a filled shape.
        /// </summary>
        private static void DrawLinePoint (
            [In] TRSCustomLineChart Self,
            [In] ref CanvasRectHolder Info,
            TRS2DChartValue Value,
            ref int X,
            ref int Y)
        {
            // In this class SetOptions clears coColorEachPoint, so the per-value colour takes
            // effect where a subclass keeps that flag, as the SetOptions of TRSCustomPointChart
            // does.
            if (Value.Selected)
                Info.Canvas.Pen.Color = Self.SelectionColor;
            else if ((Self.Options & TChartOptions.coColorEachPoint) != 0)
                Info.Canvas.Pen.Color = Value.Color;
            Borland.Vcl.TPoint[] Points;
            Borland.Vcl.TPoint P;
            P = Borland.Vcl.Units.Types.Point(
                Self.HorizontalAxis.AxisToPixel(Value.X, Info.ARect),
                Self.VerticalAxis.AxisToPixel(Value.Y + Self.GetAdjOffsetVertical(), Info.ARect));
            Points = Self.GetPoints(Borland.Vcl.Units.Types.Point(X, Y), P, Info.ARect);
            if (Value.Visible && (Value.Index == 0 || Self.Values[Value.Index - 1].Visible))
                Info.Canvas.Polyline(Points);
            if (Value.Visible && (Self.Options & TChartOptions.coLabelEachPoint) != 0)
                Self.DrawLabel(Info.Canvas, Value, P.X, P.Y - Info.Canvas.TextHeight("W"));
            X = P.X;
            Y = P.Y;
        }

        /// <summary>
        /// Draws the curve styles over the FirstIndex..LastIndex range, widened by one value on
        /// each side when it spans fewer than three values and clamped to the collection. For
        /// example, with 10 values and range 4..5, the curve is built over 3..6. With
        /// lsCurveApproximation, or without per-point colours, the path is drawn in one call;
        /// otherwise it is cut at each value's pixel and each piece takes that value's colour.
        /// </summary>
        private static void DrawCurve (
            [In] ref CanvasRectHolder Info,
            [In] TRSCustomLineChart Self)
        {
            int I;
            int J;
            int Count;
            int PointIndex;
            int FirstValue;
            int LastValue;
            int LastLabel;
            Borland.Vcl.TPoint[] Points = null;
            Borland.Vcl.TPoint[] CurvePoints;
            Borland.Vcl.TPoint[] Segment;
            Borland.Vcl.TPoint[] Rest;

            FirstValue = Self.FirstIndex;
            LastValue = Self.LastIndex;
            if (LastValue - FirstValue < 2)
            {
                FirstValue = Borland.Vcl.Units.Math.MaxIntValue(new int[] { 0, FirstValue - 1 });
                LastValue = Borland.Vcl.Units.Math.MinIntValue(new int[] { Self.Values.Count - 1, LastValue + 1 });
            }
            // Points holds the pixels of the visible values in the range, in order, so the curve
            // skips hidden values.
            Points = new Borland.Vcl.TPoint[Math.Max(0, LastValue - FirstValue + 1)];
            Count = 0;
            for (I = FirstValue; I <= LastValue; I++)
            {
                if (!Self.Values[I].Visible)
                    continue;
                Points[Count++] = Borland.Vcl.Units.Types.Point(
                    Self.HorizontalAxis.AxisToPixel(Self.Values[I].X, Info.ARect),
                    Self.VerticalAxis.AxisToPixel(Self.GetAdjOffsetVertical() + Self.Values[I].Y, Info.ARect));
            }
            // Trims the slots left unused by hidden values; with 5 values in range and 2 of them
            // hidden, Points ends with 3.
            Array.Resize(ref Points, Count);
            if ((Self.LineStyle == TLineChartStyle.lsCurveApproximation) || ((Self.Options & TChartOptions.coColorEachPoint) == 0))
            {
                RSGraphics.DrawBezierPolygon(Info.Canvas, Points, Self.LineStyle == TLineChartStyle.lsCurveApproximation, false, 1);
                if ((Self.Options & TChartOptions.coLabelEachPoint) != 0)
                {
                    // Labels go only to the unwidened range, so values added just to shape the
                    // curve stay unlabelled. PointIndex advances only on visible values, which
                    // keeps it aligned with Points.
                    LastLabel = Self.LastIndex;
                    PointIndex = 0;
                    for (I = FirstValue; I <= LastValue; I++)
                    {
                        if (!Self.Values[I].Visible)
                            continue;
                        // Visible values of the unwidened range get a label at their point.
                        if (I >= Self.FirstIndex && I <= LastLabel)
                            Self.DrawLabel(Info.Canvas, Self.Values[I], Points[PointIndex].X, Points[PointIndex].Y - Info.Canvas.TextHeight("W"));
                        PointIndex++;
                    }
                }
            }
            else
            {
                // This branch runs only for lsCurveInterpolation with coColorEachPoint set.
                CurvePoints = RSGraphics.BezierPolygonPoints(Points, Self.LineStyle == TLineChartStyle.lsCurveApproximation, false, 1);
                PointIndex = 0;
                Segment = new Borland.Vcl.TPoint[0];
                for (I = FirstValue; I <= LastValue; I++)
                {
                    // A hidden value has no point on the curve, so no segment and no label.
                    if (!Self.Values[I].Visible)
                        continue;
                    if (Self.Values[I].Selected)
                        Info.Canvas.Pen.Color = Self.SelectionColor;
                    else if ((Self.Options & TChartOptions.coColorEachPoint) != 0)
                        Info.Canvas.Pen.Color = Self.Values[I].Color;
                    if (CurvePoints == null)
                        Count = 0;
                    else
                        Count = CurvePoints.Length;
                    for (J = 0; J < Count; J++)
                    {
                        // Searches for the value's pixel among the remaining curve points. The
                        // piece up to and including that pixel is drawn for this value, and the
                        // rest starts at the same pixel, so the next piece joins on.
                        if (Borland.Vcl.Units.Types.PointsEqual(CurvePoints[J], Points[PointIndex]))
                        {
                            Segment = new Borland.Vcl.TPoint[J + 1];
                            Array.Copy(CurvePoints, 0, Segment, 0, J + 1);
                            Rest = new Borland.Vcl.TPoint[Count - J];
                            Array.Copy(CurvePoints, J, Rest, 0, Count - J);
                            CurvePoints = Rest;
                            break;
                        }
                    }
                    PointIndex++;
                    Info.Canvas.Polyline(Segment);
                    if ((Self.Options & TChartOptions.coLabelEachPoint) != 0)
                        Self.DrawLabel(Info.Canvas, Self.Values[I], Points[PointIndex - 1].X, Points[PointIndex - 1].Y - Info.Canvas.TextHeight("W"));
                }
            }
        }

        #endregion

        #region Overloaded - Public

        // procedure Assign(Source: TPersistent); override;
        public override void Assign (
            System.MarshalByRefObject Source)
        {
            // The fields are copied directly, not through the setters, so these two copies call no
            // Changed; base.Assign then copies the rest.
            if (Source is TRSCustomLineChart)
            {
                FLineStyle = ((TRSCustomLineChart)Source).LineStyle;
                FEnabled = ((TRSCustomLineChart)Source).Enabled;
            }
            base.Assign(Source);
        }
        #endregion

        #region Overridden - Public

        // procedure CreatePreviewValues; override;
        public override void CreatePreviewValues()
        {
            #region Body

            // Preview values are added only when the component is not being loaded.
            if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csLoading) == 0)
            {
                // BeginUpdate and EndUpdate bracket the five additions. The finally block closes
                // the update and sets Preview even if an Add throws.
                Values.BeginUpdate();
                try
                {
                    Values.Add(5, 13, "Research", (Borland.Vcl.TColor)(-1));
                    Values.Add(15, 75, "Purchases", (Borland.Vcl.TColor)(-1));
                    Values.Add(100, 200, "Manufacturing", (Borland.Vcl.TColor)(-1));
                    Values.Add(300, 100, "Marketing", (Borland.Vcl.TColor)(-1));
                    Values.Add(400, 500, "Development", (Borland.Vcl.TColor)(-1));
                }
                finally
                {
                    Values.EndUpdate();
                    Preview = true;
                }
            }

            #endregion
        }
        #endregion

        #region Public Properties

        // property Values: TRS2DChartValues read GetValues write SetValues
        //   stored IsValuesStored;
        public new TRS2DChartValues Values
        {
            get
            {
                TRS2DChartValues Result;
                Result = GetValues();
                return Result;
            }
            [param: In]
            set
            {
                SetValues(value);
            }
        }

        /// <summary>
        /// Tells whether Values is to be stored, by delegating to IsValuesStored, as the stored
        /// clause of the property states.
        /// </summary>
        public bool stored_Values()
        {
            bool Result;
            Result = IsValuesStored();
            return Result;
        }
        #endregion

        #region Constructors

        // constructor Create(AOwner: TComponent); override;
        public TRSCustomLineChart(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        #endregion

        #region Initialize and Finalize
        static TRSCustomLineChart()
        {
            // Runs the class constructor of the RSCharts unit before this class is used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        #region ClassType Support

        [CLSCompliantAttribute(false)]
        [ComVisibleAttribute(false)]
        public partial class LineChartClassFactory : SolriRio.Charts.TRSChart.TRSChartFactory
        {
            /// <summary>
            /// Shared factory for the line chart class, set by the static constructor below.
            /// </summary>
            public new static LineChartClassFactory instance;
            public LineChartClassFactory()
            {
                FInstanceTypeHandle = typeof(TRSCustomLineChart).TypeHandle;
                // The parent factory is the TRSChart one, mirroring the class hierarchy.
                FClassParent = TRSChart.TRSChartFactory.instance;
            }

            static LineChartClassFactory()
            {
                instance = new TRSCustomLineChart.LineChartClassFactory();
                // Also runs the static constructor of TRSCustomLineChart, and through it the
                // RSCharts unit's class constructor.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSCustomLineChart).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                // Creates a line chart owned by AOwner.
                object __Result = new TRSCustomLineChart(AOwner);
                return __Result;
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
