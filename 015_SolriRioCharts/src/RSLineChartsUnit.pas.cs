/*
 * Draws a two-dimensional line or area chart whose values are X/Y pairs kept sorted on dimension
 * 0, with GetPoints turning each pair of neighbouring pixel points into vertices according to
 * LineStyle and the Enabled parts. InternalDraw requires at least two values and a valid
 * FirstIndex, then either hands the visible range to DrawCurve for curve styles or walks
 * FirstIndex to LastIndex through DrawLineSegment or DrawAreaSegment. Those helpers return the new
 * pen position through their X and Y ref parameters, and each call starts from the previous one's
 * end. A shared CanvasRectHolder carries the canvas and target rectangle between the static
 * helpers. The outline option is stripped both in SetOptions and at initialization.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Charts.Units;
using SolriRio.Common.Units;

namespace SolriRio.Charts
{
    /// <summary>A custom line chart object.</summary>
    /// <seealso cref="TRSChart" />
    [TUnitName("SolriRio.Charts.RSCharts")]
    public partial class TRSCustomLineChart : TRSChart
    {
        public TRSCustomLineChart(Component AOwner) : base(AOwner)
        {
        }

        // Methods
        protected internal override TRSChartValues CreateChartValues()
        {
            // Replaces the base collection so each value is a TRS2DChartValue with X and Y;
            // GetValues depends on this, since its as-cast yields null for any other collection
            // type.
            TRSChartValues result = new TRS2DChartValues(this, TRS2DChartValue.TwoDChartValueFactory.Instance);
            return result;
        }

        protected internal override TPen CreatePen()
        {
            // A line-specific pen replaces the base pen; InitializeChart then sets its width to 2.
            TPen result = new TRSLineChartPen();
            return result;
        }

        protected internal override void SetOptions([In] TChartOptions Value)
        {
            // Clears coDrawOutline from the requested flags before passing them on. Example: a
            // value holding coDrawOutline and coLabelEachPoint reaches the base with only
            // coLabelEachPoint.
            base.SetOptions((TChartOptions)((byte)Value & ~(byte)TChartOptions.coDrawOutline));
        }

        protected internal override void InitializeChart()
        {
            // Base initialization runs first so the pen and value collection exist before they are
            // adjusted.
            base.InitializeChart();
            Pen.Width = 2;
            // Clears the outline flag again from whatever the base initializer left in Options.
            Options = (TChartOptions)((byte)Options & ~(byte)TChartOptions.coDrawOutline);
            Values.SortByDimension = 0;
            // Sorting on dimension 0 keeps consecutive indices in that dimension's order, so each
            // segment joins a value to its sorted neighbour.
            Values.Sorted = true;
        }

        /// <summary>
        /// Builds the vertices of one segment. At most five are needed (baseline, start, stair
        /// corner, end, baseline), and the array is trimmed to the count actually filled.
        /// </summary>
        protected internal virtual TPoint[] GetPoints(TPoint StartPoint, TPoint EndPoint, [In] TRect ChartRect)
        {
            Int32 i = 0;
            TPoint[] result = new TPoint[5];
            // With area enabled the shape begins on the rectangle's bottom edge so the filled
            // polygon closes against that edge.
            if ((Enabled & TBasicCharts.bcArea) != 0)
            {
                result[i] = Types.Point(StartPoint.X, ChartRect.Bottom);
                ++i;
            }

            result[i] = Types.Point(StartPoint.X, StartPoint.Y);
            ++i;
            // Stair step goes horizontal first, then vertical. Example with area on, start
            // (10,50), end (30,20), bottom 100: the result is (10,100), (10,50), (30,50), (30,20),
            // (30,100).
            if (LineStyle == TLineChartStyle.lsStairStep)
            {
                StartPoint.X = EndPoint.X;
                result[i] = Types.Point(StartPoint.X, StartPoint.Y);
                ++i;
                StartPoint.Y = EndPoint.Y;
            }
            else if (LineStyle == TLineChartStyle.lsStairStepInverted)
            {
                // The inverted stair step moves vertically first; with the same inputs the corner
                // becomes (10,20) instead of (30,50).
                StartPoint.Y = EndPoint.Y;
                result[i] = Types.Point(StartPoint.X, StartPoint.Y);
                ++i;
                StartPoint.X = EndPoint.X;
            }
            else
            {
                // Other styles add no corner, so without area the result is just the two
                // endpoints.
                StartPoint.X = EndPoint.X;
                StartPoint.Y = EndPoint.Y;
            }

            result[i] = Types.Point(StartPoint.X, StartPoint.Y);
            ++i;
            if ((Enabled & TBasicCharts.bcArea) != 0)
            {
                result[i] = Types.Point(StartPoint.X, ChartRect.Bottom);
                ++i;
            }

            // Only the i filled points are copied out, because Polyline and Polygon draw every
            // element of the array they receive.
            TPoint[] points = new TPoint[i];
            Array.Copy(result, points, i);
            return points;
        }

        protected internal override void InternalDraw([In] TCanvas Canvas, TRect ARect)
        {
            // Canvas and rectangle are bundled once and passed by ref to the static helpers so
            // they all draw into the same context.
            CanvasRectHolder context;
            context.ARect = ARect;
            context.Canvas = Canvas;
            // A line needs at least two values, and FirstIndex -1 is treated as nothing to draw;
            // either way even the base drawing is skipped.
            if (((TCollection)Values).Count <= 1 || FirstIndex == -1)
            {
                return;
            }

            base.InternalDraw(context.Canvas, context.ARect);
            // The first value in pixels becomes the starting pen position for the segment helpers.
            Int32 x = HorizontalAxis.AxisToPixel(Values[FirstIndex].X, context.ARect);
            // The vertical offset is added before conversion; CheckedValue throws
            // OverflowException if the sum is NaN or infinite.
            Int32 y = VerticalAxis.AxisToPixel(CheckedValue(GetAdjOffsetVertical() + Values[FirstIndex].Y), context.ARect);
            context.Canvas.MoveTo(x, y);
            if ((Enabled & TBasicCharts.bcLine) != 0)
            {
                TLineChartStyle lineStyle = LineStyle;
                // Curve styles are drawn by DrawCurve in one pass and return here; with the line
                // part disabled they fall through to the segment path.
                if (lineStyle == TLineChartStyle.lsCurve || lineStyle == TLineChartStyle.lsCurveApproximation)
                {
                    DrawCurve(ref context, this);
                    return;
                }
            }

            // Uses the first value as both start and end, which applies its colour, draws its
            // label and leaves X and Y on the first point.
            DrawLineSegment(this, ref context, Values[FirstIndex], ref x, ref y);
            for (Int32 k = FirstIndex + 1; k <= LastIndex; ++k)
            {
                // When both line and area are enabled only the area segment is drawn, because the
                // line branch requires area to be off.
                if ((Enabled & TBasicCharts.bcLine) != 0 && (Enabled & TBasicCharts.bcArea) == 0)
                {
                    DrawLineSegment(this, ref context, Values[k], ref x, ref y);
                    // Keeps the canvas pen position in step with the X and Y returned by the
                    // helper.
                    context.Canvas.MoveTo(x, y);
                }

                if ((Enabled & TBasicCharts.bcArea) != 0)
                {
                    DrawAreaSegment(this, ref context, Values[k], ref x, ref y);
                    context.Canvas.MoveTo(x, y);
                }
            }
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class LineChartFactory : ChartFactory
        {
            // Methods
            public LineChartFactory()
            {
                FInstanceTypeHandle = typeof(TRSCustomLineChart).TypeHandle;
                // Parent link is the instance held in ChartFactory.Instance, matching
                // TRSCustomLineChart deriving from TRSChart.
                FClassParent = ChartFactory.Instance;
            }

            static LineChartFactory()
            {
                Instance = new LineChartFactory();
                // As with ChartFactory, touching this factory forces the line chart type's
                // initializer to run once.
                RuntimeHelpers.RunClassConstructor(typeof(TRSCustomLineChart).TypeHandle);
            }

            public override Object CreateInstance(Component AOwner)
            {
                return new TRSCustomLineChart(AOwner);
            }
        }


        /// <summary>
        /// Copies straight into the fields, bypassing SetLineStyle and SetEnabled and their Changed
        /// calls, before the base copies shared settings; a source that is not a line chart leaves
        /// both fields as they were.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TRSCustomLineChart)
            {
                FLineStyle = (Source as TRSCustomLineChart).LineStyle;
                FEnabled = (Source as TRSCustomLineChart).Enabled;
            }

            base.Assign(Source);
        }

        public override void CreatePreviewValues()
        {
            // Skipped while the component is loading, so sample values are not added during
            // streaming.
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                ((TCollection)Values).BeginUpdate();
                // BeginUpdate and EndUpdate bracket the five adds as one batch; EndUpdate and
                // setting Preview run in finally, even if an Add throws.
                try
                {
                    Values.Add(5.0, 13.0, "Research", (TColor)(-1));
                    Values.Add(15.0, 75.0, "Purchases", (TColor)(-1));
                    Values.Add(100.0, 200.0, "Manufacturing", (TColor)(-1));
                    Values.Add(300.0, 100.0, "Marketing", (TColor)(-1));
                    Values.Add(400.0, 500.0, "Development", (TColor)(-1));
                }
                finally
                {
                    ((TCollection)Values).EndUpdate();
                    Preview = true;
                }
            }
        }

        /// <summary>The basic chart parts (line, area) that are drawn.</summary>
        /// <value>The enabled chart parts.</value>
        [Browsable(false)]
        public TBasicCharts Enabled
        {
            get
            {
                TBasicCharts result = FEnabled;
                return result;
            }
            set
            {
                // Goes through SetEnabled so assigning the current value raises no change.
                SetEnabled(value);
            }
        }

        /// <summary>The style used to connect the points of the line.</summary>
        /// <value>The line style.</value>
        [Browsable(false)]
        public TLineChartStyle LineStyle
        {
            get
            {
                TLineChartStyle result = FLineStyle;
                return result;
            }
            set
            {
                SetLineStyle(value);
            }
        }

        /// <summary>The Values browsable object.</summary>
        /// <value>The object.</value>
        public TRS2DChartValues Values
        {
            get
            {
                // Returns null if the base collection is not a TRS2DChartValues.
                TRS2DChartValues result = GetValues();
                return result;
            }
            set
            {
                SetValues(value);
            }
        }

        public Boolean stored_Values()
        {
            Boolean result = IsValuesStored();
            return result;
        }

        internal TRS2DChartValues GetValues()
        {
            TRS2DChartValues result = base.Values as TRS2DChartValues;
            return result;
        }

        internal void SetValues([In] TRS2DChartValues Value)
        {
            base.Values = Value;
        }

        internal void SetEnabled([In] TBasicCharts Value)
        {
            // Only a real change updates the field and calls Changed, so repeated assignment of
            // the same flags produces no notification.
            if (Value != Enabled)
            {
                FEnabled = Value;
                Changed();
            }
        }

        internal void SetLineStyle([In] TLineChartStyle Value)
        {
            if (Value != LineStyle)
            {
                FLineStyle = Value;
                Changed();
            }
        }

        /// <summary>
        /// Guards pixel conversion: a NaN or infinite Y plus offset aborts drawing with
        /// OverflowException instead of reaching AxisToPixel.
        /// </summary>
        private static Double CheckedValue(Double Value)
        {
            if (Double.IsNaN(Value) || Double.IsInfinity(Value))
            {
                throw new OverflowException();
            }

            return Value;
        }

        /// <summary>
        /// Returns a new array of Count points starting at Index; DrawCurve uses it to split the
        /// Bezier point list.
        /// </summary>
        private static TPoint[] CopyPoints(TPoint[] Source, Int32 Index, Int32 Count)
        {
            TPoint[] result = new TPoint[Count];
            Array.Copy(Source, Index, result, 0, Count);
            return result;
        }

        private static void DrawAreaSegment([In] TRSCustomLineChart Self, [In] ref CanvasRectHolder Context, TRS2DChartValue Value, ref Int32 X, ref Int32 Y)
        {
            // Selection colour beats per-point colour; with neither, the brush keeps its current
            // colour, such as the one left by the previous segment.
            if (Value.Selected)
            {
                Context.Canvas.Brush.Color = Self.SelectionColor;
            }
            else if ((Self.Options & TChartOptions.coColorEachPoint) != 0)
            {
                Context.Canvas.Brush.Color = Value.Color;
            }

            TPoint endPoint = Types.Point(Self.HorizontalAxis.AxisToPixel(Value.X, Context.ARect), Self.VerticalAxis.AxisToPixel(CheckedValue(Value.Y + Self.GetAdjOffsetVertical()), Context.ARect));
            TPoint[] points = Self.GetPoints(Types.Point(X, Y), endPoint, Context.ARect);
            // Invisible values draw nothing but still get a label when enabled and still move X
            // and Y, so the next segment starts from this point.
            if (Value.Visible)
            {
                Context.Canvas.Polygon(points);
            }

            if ((Self.Options & TChartOptions.coLabelEachPoint) != 0)
            {
                // The label is placed one text height, measured with "W", above the point.
                Self.DrawLabel(Context.Canvas, Value, endPoint.X, endPoint.Y - Context.Canvas.TextHeight("W"));
            }

            X = endPoint.X;
            Y = endPoint.Y;
        }

        /// <summary>
        /// Counterpart of DrawAreaSegment that colours the pen instead of the brush and draws an
        /// open Polyline instead of a filled Polygon.
        /// </summary>
        private static void DrawLineSegment([In] TRSCustomLineChart Self, [In] ref CanvasRectHolder Context, TRS2DChartValue Value, ref Int32 X, ref Int32 Y)
        {
            if (Value.Selected)
            {
                Context.Canvas.Pen.Color = Self.SelectionColor;
            }
            else if ((Self.Options & TChartOptions.coColorEachPoint) != 0)
            {
                Context.Canvas.Pen.Color = Value.Color;
            }

            TPoint endPoint = Types.Point(Self.HorizontalAxis.AxisToPixel(Value.X, Context.ARect), Self.VerticalAxis.AxisToPixel(CheckedValue(Value.Y + Self.GetAdjOffsetVertical()), Context.ARect));
            TPoint[] points = Self.GetPoints(Types.Point(X, Y), endPoint, Context.ARect);
            if (Value.Visible)
            {
                Context.Canvas.Polyline(points);
            }

            if ((Self.Options & TChartOptions.coLabelEachPoint) != 0)
            {
                Self.DrawLabel(Context.Canvas, Value, endPoint.X, endPoint.Y - Context.Canvas.TextHeight("W"));
            }

            X = endPoint.X;
            Y = endPoint.Y;
        }

        private static void DrawCurve([In] ref CanvasRectHolder Context, [In] TRSCustomLineChart Self)
        {
            TPoint[] polygon;
            Int32 firstIndex = Self.FirstIndex;
            Int32 lastIndex = Self.LastIndex;
            // The Bezier needs neighbouring points, so a range of fewer than three values is
            // widened by one on each side, clamped to the collection. Example: FirstIndex 4,
            // LastIndex 5, Count 10 gives 3 to 6; FirstIndex 0, LastIndex 1, Count 2 stays 0 to 1.
            if (lastIndex - firstIndex < 2)
            {
                firstIndex = Borland.Vcl.Units.Math.MaxIntValue(new Int32[]
                {
                    0,
                    firstIndex - 1
                });
                lastIndex = Borland.Vcl.Units.Math.MinIntValue(new Int32[]
                {
                    ((TCollection)Self.Values).Count - 1,
                    lastIndex + 1
                });
            }

            // One pixel point per value in the widened range; a value's position is k minus the
            // widened first index.
            polygon = new TPoint[lastIndex - firstIndex + 1];
            Int32 k;
            for (k = firstIndex; k <= lastIndex; ++k)
            {
                polygon[k - firstIndex] = Types.Point(Self.HorizontalAxis.AxisToPixel(Self.Values[k].X, Context.ARect), Self.VerticalAxis.AxisToPixel(CheckedValue(Self.GetAdjOffsetVertical() + Self.Values[k].Y), Context.ARect));
            }

            // One call draws the whole curve for the approximation style, or for any curve without
            // per-point colouring.
            if (Self.LineStyle == TLineChartStyle.lsCurveApproximation || (Self.Options & TChartOptions.coColorEachPoint) == 0)
            {
                RSGraphics.DrawBezierPolygon(Context.Canvas, polygon, Self.LineStyle == TLineChartStyle.lsCurveApproximation, false, 1);
                if ((Self.Options & TChartOptions.coLabelEachPoint) != 0)
                {
                    // Labels cover only the original visible range but use the widened offset to
                    // find each value's pixel point.
                    for (k = Self.FirstIndex; k <= Self.LastIndex; ++k)
                    {
                        Self.DrawLabel(Context.Canvas, Self.Values[k], polygon[k - firstIndex].X, polygon[k - firstIndex].Y - Context.Canvas.TextHeight("W"));
                    }
                }

                return;
            }

            // For per-point colouring, the Bezier points are generated first and then split at
            // each data point so each piece takes its value's pen colour.
            TPoint[] points = RSGraphics.BezierPolygonPoints(polygon, Self.LineStyle == TLineChartStyle.lsCurveApproximation, false, 1);
            Int32 pointIndex = 0;
            TPoint[] polyline = new TPoint[0];
            for (k = firstIndex; k <= lastIndex; ++k)
            {
                if (Self.Values[k].Selected)
                {
                    Context.Canvas.Pen.Color = Self.SelectionColor;
                }
                else if ((Self.Options & TChartOptions.coColorEachPoint) != 0)
                {
                    Context.Canvas.Pen.Color = Self.Values[k].Color;
                }

                Int32 count = (points == null) ? 0 : points.Length;
                // Finds the Bezier point equal to the next data point; the piece up to and
                // including it is drawn, and the rest, starting again at that point, is kept.
                // Example: data at Bezier points 0, 6 and 12 gives pieces 0..0, 0..6 and 6..12.
                for (Int32 j = 0; j <= count - 1; ++j)
                {
                    if (Types.PointsEqual(points[j], polygon[pointIndex]))
                    {
                        polyline = CopyPoints(points, 0, j + 1);
                        points = CopyPoints(points, j, count - j);
                        ++pointIndex;
                        break;
                    }
                }

                // Invisible values skip drawing, but the split has already advanced, so the
                // following piece starts from their point.
                if (Self.Values[k].Visible)
                {
                    Context.Canvas.Polyline(polyline);
                }

                if ((Self.Options & TChartOptions.coLabelEachPoint) != 0)
                {
                    // pointIndex - 1 is the data point just matched, so the label sits above the
                    // end of this value's piece.
                    Self.DrawLabel(Context.Canvas, Self.Values[k], polygon[pointIndex - 1].X, polygon[pointIndex - 1].Y - Context.Canvas.TextHeight("W"));
                }
            }
        }
    }
}
