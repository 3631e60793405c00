/*
 * Draws a shape chart in which each point can carry its own sub-chart, drawn inside the point's
 * shape. DrawShape handles each value in turn: it draws the shadow and the shape, then the value's
 * sub-chart in the shape's inner rectangle, then an optional label moved next to the shape. Every
 * sub-chart is drawn against the same two axes, which InitializeChart creates through CreateAxis.
 * When the inner area is smaller than LabelThreshold or AxisThreshold, DrawShape briefly removes
 * labels, titles or whole axes and restores them afterwards. An OnUpdateAxis handler can adjust
 * those shared axes before each sub-chart is drawn, and Notification clears sub-chart references
 * to components that are removed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using SolriRio.Common;
using MyMath = Borland.Vcl.Units.Math;

namespace SolriRio.Charts
{
    [Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSCharts")]
    public partial class TRSChartInChart : SolriRio.Charts.TRSShapeChart
    {
        /// <summary>
        /// Size in canvas units below which both shared sub-chart axes are hidden; the inner area's
        /// width and height must both be under it. Defaults to 150 and is never negative when set
        /// through the setter.
        /// </summary>
        protected internal int FAxisThreshold;
        /// <summary>
        /// Size below which sub-chart point labels and axis labels and titles are suppressed; both
        /// dimensions of the inner area must be under it. Defaults to 100.
        /// </summary>
        protected internal int FLabelThreshold;
        /// <summary>
        /// Shared axes passed to every sub-chart's Draw; they are created once in InitializeChart
        /// and afterwards only receive settings through Assign, so the instances keep the OnChange
        /// wiring made in CreateAxis.
        /// </summary>
        protected internal TRSChartAxis FSubChartHorizontalAxis;
        protected internal TRSChartAxis FSubChartVerticalAxis;
        /// <summary>
        /// Single handler slot behind OnUpdateAxis; the event accessors replace it rather than
        /// chaining delegates.
        /// </summary>
        protected internal TRSChartAxisUpdateEvent FOnUpdateAxis;

        // methods
        internal SolriRio.Charts.TRSChartInChartValues GetValues()
        {
            SolriRio.Charts.TRSChartInChartValues result;
            // Returns null rather than throwing when the base collection is not a
            // TRSChartInChartValues.
            result = (SolriRio.Charts.TRSChartInChartValues)(base.Values as SolriRio.Charts.TRSChartInChartValues);
            return result;
        }
        internal void SetValues([In] SolriRio.Charts.TRSChartInChartValues Value)
        {
            base.Values = Value;
        }
        internal void SetSubChartHorizontalAxis([In] TRSChartAxis Value)
        {
            // Copies the given axis's settings into the owned axis instead of replacing the
            // reference, because DrawShape and the change wiring from CreateAxis use this
            // instance.
            FSubChartHorizontalAxis.Assign(Value);
        }
        internal void SetSubChartVerticalAxis([In] TRSChartAxis Value)
        {
            FSubChartVerticalAxis.Assign(Value);
        }
        internal void SetLabelThreshold([In] int Value)
        {
            // Changed fires only when the requested value differs from the stored one; negative
            // requests are clamped, e.g. -20 stores 0.
            if (Value != LabelThreshold)
            {
                if (Value < 0)
                {
                    FLabelThreshold = 0;

                }
                else
                {
                    FLabelThreshold = Value;

                }
                Changed();

            }

        }
        internal void SetAxisThreshold([In] int Value)
        {
            // Same clamping rule as SetLabelThreshold: setting 200 stores 200 and calls Changed,
            // while setting -1 stores 0.
            if (Value != AxisThreshold)
            {
                if (Value < 0)
                {
                    FAxisThreshold = 0;

                }
                else
                {
                    FAxisThreshold = Value;

                }
                Changed();

            }

        }
        /// <summary>
        /// Performes axis creation
        /// </summary>
        protected internal TRSChartAxis CreateAxis(TRSChartAxisLocation Axis)
        {
            TRSChartAxis result;
            // The axis is built without an owner panel, so its changes reach this chart only
            // through the OnChange handler attached below.
            LocatedChartAxis local = new LocatedChartAxis(null);
            // Vertical axes get rotated titles, 90 degrees on the left and 270 on the right; top
            // and bottom axes keep their default angle.
            switch (Axis)
            {
                case TRSChartAxisLocation.caLeft:
                    local.Title.Angle = 90;
                    break;
                case TRSChartAxisLocation.caRight:
                    local.Title.Angle = 270;
                    break;
            }
            local.Location = Axis;
            // At design time each axis is titled with its location's enum name, and only the left
            // and bottom axes start visible; those are the two that InitializeChart creates.
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
            {
                local.Title.Text = Borland.Vcl.Units.TypInfo.GetEnumName(typeof(TRSChartAxisLocation), (int)Axis);
                local.Visible = Axis == TRSChartAxisLocation.caLeft || Axis == TRSChartAxisLocation.caBottom;
            }
            local.OnChange += new TNotifyEvent(SenderChanged);
            result = (TRSChartAxis)(local);
            return result;
        }
        /// <summary>
        /// Creates and returns values' collection
        /// </summary>
        protected internal override TRSChartValues CreateChartValues()
        {
            TRSChartValues result;
            // Points are created through the TRSChartInChartValue factory so each item can hold a
            // SubChart; collection notifications are routed to ValueNotify.
            result = (TRSChartValues)(new TRSChartInChartValues(this, TRSChartInChartValue.ChartInChartValueFactory.Instance));
            result.set_OnNotify(new TRSChartValueNotifyEvent(ValueNotify));
            return result;
        }
        /// <summary>
        /// Creates default point presentation
        /// </summary>
        protected internal override TRSChartPointInfo CreatePointsInfo()
        {
            TRSChartPointInfo result;
            result = new TRSDefaultShape();
            ((TRSDefaultShape)(result)).Alignment = T2DTextAlignment.taTopCenter;
            ((TRSDefaultShape)(result)).Style = (TRSShapeStyle)12;
            // Changes to the default point presentation are reported through SenderChanged, in the
            // same way as changes to the axes.
            result.set_OnChange(new TNotifyEvent(SenderChanged));
            return result;
        }
        /// <summary>
        /// Draws shape
        /// </summary>
        protected internal override void DrawShape([In] TCanvas Canvas, TRect ARect, TRSShapeChartValue Value)
        {
            TNotifyEvent ANotifyEvent;
            TNotifyEvent ANotifyEvent1;
            TNotifyEvent ANotifyEvent2;
            TChartOptions AChartOptions;
            TAxisOptions AAxisOptions;
            TAxisOptions AAxisOptions1;
            bool AVisible;
            bool AVisible1;
            bool Flag2;
            bool Flag3;
            TCanvas ACanvas;
            TRect AArea;
            TImageList AImageList;
            int AIndex1;
            TRSShapeStyle AStyle1;
            TRSShapeStyle ADefStyle;
            bool AIsColorEachPoint;
            int ABorderColor1;
            int ABorderColor2;
            int[] Adif;
            // GetShapeRect gives the value's full rectangle. If the chart option allows it and the
            // parent's shadow is visible, the shadow is drawn and the rectangle is shrunk to the
            // part without shadow. ARgn1 keeps that rectangle for placing the label, while ARgn is
            // later replaced by the shape's inner area.
            TRect ARgn = GetShapeRect(ARect, Value);
            TRect ARgn1;
            if ((Options & TChartOptions.coHideShadow) == 0 && Parent != null && Parent.ChartShadow.Visible != false)
            {
                Parent.ChartShadow.Draw(Canvas, ARgn, Value.Style);
                ARgn = Parent.ChartShadow.NonShadowRect(ARgn);
                ARgn1 = ARgn;
            }
            else
            {
                ARgn1 = ARgn;
            }
            Canvas.Brush = Value.Brush;
            Canvas.Pen = Value.Pen;
            Canvas.Font = Value.Font;
            // Fill colour priority: the selection colour for a selected value, then the value's
            // own colour when coColorEachPoint is set, otherwise the chart colour.
            if (Value.Selected != false)
            {
                Canvas.Brush.Color = SelectionColor;
            }
            else if ((Options & TChartOptions.coColorEachPoint) != 0)
            {
                Canvas.Brush.Color = Value.Color;
            }
            else
            {
                Canvas.Brush.Color = Color;
            }
            ACanvas = Canvas;
            AArea = ARgn;
            AImageList = ImageList;
            AIndex1 = Value.ImageIndex;
            AStyle1 = Value.Style;
            ADefStyle = PointsInfo.DefaultStyle;
            AIsColorEachPoint = true;
            ABorderColor1 = unchecked((int)(0xFF000014));
            ABorderColor2 = unchecked((int)(0xFF000010));
            Adif = new int[2];
            // The last argument to RSGraphics.DrawShape is one twentieth of the shape's width but
            // at least 1, e.g. width 200 gives 10, and width 15 gives max(0, 1) = 1.
            Adif[0] = System.Math.Abs(ARgn.Right - ARgn.Left) / 20;
            Adif[1] = 1;
            // The returned rectangle is the area inside the drawn shape; the sub-chart is drawn
            // into it, and both thresholds below are measured against its size.
            ARgn = SolriRio.Common.Units.RSGraphics.DrawShape(ACanvas, AArea, AImageList, AIndex1, AStyle1, ADefStyle, AIsColorEachPoint, (TColor)(ABorderColor1), (TColor)(ABorderColor2), MyMath.MaxIntValue(Adif));
            if (((TRSChartInChartValue)(Value)).SubChart != null)
            {
                // The OnChange handlers, options and visibility of the sub-chart and of both
                // shared axes are saved here and all restored in the finally block. The axes are
                // shared by every value, so the threshold changes must not carry over to the next
                // value.
                ANotifyEvent = ((TRSChartInChartValue)(Value)).SubChart.get_OnChange();
                ANotifyEvent1 = SubChartHorizontalAxis.get_OnChange();
                ANotifyEvent2 = SubChartVerticalAxis.get_OnChange();
                AChartOptions = ((TRSChartInChartValue)(Value)).SubChart.Options;
                AAxisOptions = SubChartHorizontalAxis.Options;
                AAxisOptions1 = SubChartVerticalAxis.Options;
                AVisible = SubChartHorizontalAxis.Visible;
                AVisible1 = SubChartVerticalAxis.Visible;
                try
                {
                    // Handlers are detached while options are changed, so these temporary edits do
                    // not notify their listeners.
                    SubChartHorizontalAxis.set_OnChange(null);
                    SubChartVerticalAxis.set_OnChange(null);
                    ((TRSChartInChartValue)(Value)).SubChart.set_OnChange(null);
                    // Both width and height must be under the threshold; an inner area of 80 by
                    // 120 with LabelThreshold 100 keeps its labels, because its height is not
                    // below 100.
                    if ((ARgn.Right - ARgn.Left) < LabelThreshold && (ARgn.Bottom - ARgn.Top) < LabelThreshold)
                    {
                        ((TRSChartInChartValue)(Value)).SubChart.Options = ((TRSChartInChartValue)(Value)).SubChart.Options & ~TChartOptions.coLabelEachPoint;
                        SubChartHorizontalAxis.Options = SubChartHorizontalAxis.Options & ~(TAxisOptions.axShowLabels | TAxisOptions.axShowTitle);
                        SubChartVerticalAxis.Options = SubChartVerticalAxis.Options & ~(TAxisOptions.axShowLabels | TAxisOptions.axShowTitle);
                    }
                    // With the default AxisThreshold of 150, an inner area of 140 by 140 hides
                    // both axes, while 140 by 160 keeps them.
                    if ((ARgn.Right - ARgn.Left) < AxisThreshold && (ARgn.Bottom - ARgn.Top) < AxisThreshold)
                    {
                        SubChartHorizontalAxis.Visible = false;
                        SubChartVerticalAxis.Visible = false;
                    }
                    // Each axis is passed to the OnUpdateAxis handler first. With no handler both
                    // flags are false, so the fifth argument to Draw is true; it becomes false
                    // only when the handler returns true for both axes.
                    Flag2 = UpdateAxis(SubChartHorizontalAxis);
                    Flag3 = UpdateAxis(SubChartVerticalAxis);
                    ((TRSChartInChartValue)(Value)).SubChart.Draw(Canvas, ARgn, SubChartVerticalAxis, SubChartHorizontalAxis, !(Flag2 & Flag3), false);
                }
                finally
                {
                    // Restoring inside finally means an exception during sub-chart drawing does
                    // not leave the shared axes altered or their handlers detached.
                    SubChartHorizontalAxis.Options = AAxisOptions;
                    SubChartHorizontalAxis.Visible = AVisible;
                    SubChartVerticalAxis.Visible = AVisible1;
                    SubChartVerticalAxis.Options = AAxisOptions1;
                    ((TRSChartInChartValue)(Value)).SubChart.Options = AChartOptions;
                    SubChartHorizontalAxis.set_OnChange(ANotifyEvent1);
                    SubChartVerticalAxis.set_OnChange(ANotifyEvent2);
                    ((TRSChartInChartValue)(Value)).SubChart.set_OnChange(ANotifyEvent);
                }
                // Sets the value's font again after the sub-chart has drawn on the same canvas, so
                // the label below uses the value's font.
                Canvas.Font = Value.Font;
            }
            if ((Options & TChartOptions.coLabelEachPoint) != 0)
            {
                // A label that is not centred is moved by a whole shape width or height into the
                // neighbouring position; e.g. shape rectangle (10,10,110,60) with taTopLeft is
                // offset by -100,-50 to (-90,-40,10,10). Alignments not listed in the switch leave
                // the rectangle unchanged.
                if (((TRSChartInChartValue)(Value)).TextBoxAlignment != T2DTextAlignment.taCentered)
                {
                    int ADif1 = ARgn1.Right - ARgn1.Left;
                    int ADif2 = ARgn1.Bottom - ARgn1.Top;
                    switch (((TRSChartInChartValue)(Value)).TextBoxAlignment)
                    {
                        case T2DTextAlignment.taTopLeft:
                            Borland.Vcl.Units.Types.OffsetRect(ref ARgn1, -ADif1, -ADif2);
                            break;
                        case T2DTextAlignment.taTopCenter:
                            Borland.Vcl.Units.Types.OffsetRect(ref ARgn1, 0, -ADif2);
                            break;
                        case T2DTextAlignment.taTopRight:
                            Borland.Vcl.Units.Types.OffsetRect(ref ARgn1, ADif1, -ADif2);
                            break;
                        case T2DTextAlignment.taCenterLeft:
                            Borland.Vcl.Units.Types.OffsetRect(ref ARgn1, -ADif1, 0);
                            break;
                        case T2DTextAlignment.taCenterRight:
                            Borland.Vcl.Units.Types.OffsetRect(ref ARgn1, ADif1, 0);
                            break;
                        case T2DTextAlignment.taBottomLeft:
                            Borland.Vcl.Units.Types.OffsetRect(ref ARgn1, -ADif1, ADif2);
                            break;
                        case T2DTextAlignment.taBottomCenter:
                            Borland.Vcl.Units.Types.OffsetRect(ref ARgn1, 0, ADif2);
                            break;
                        case T2DTextAlignment.taBottomRight:
                            Borland.Vcl.Units.Types.OffsetRect(ref ARgn1, ADif1, ADif2);
                            break;
                    }
                }
                // The label uses the shadow-trimmed shape rectangle, not the inner area returned
                // by RSGraphics.DrawShape.
                DrawLabel(Canvas, Value, ARgn1);
            }
        }
        /// <summary>
        /// Called at the creation of the component, to set some default
        /// properties for the component
        /// </summary>
        protected internal override void InitializeChart()
        {
            base.InitializeChart();
            // These match the DefaultValue attributes on AxisThreshold and LabelThreshold; they
            // are written to the fields directly, so Changed does not fire during initialization.
            FAxisThreshold = 150;
            FLabelThreshold = 100;
            // Both shared axes are created here, so they exist before any drawing, setter or
            // Assign uses them.
            FSubChartVerticalAxis = CreateAxis(TRSChartAxisLocation.caLeft);
            FSubChartHorizontalAxis = CreateAxis(TRSChartAxisLocation.caBottom);
        }
        /// <summary>
        /// Is called when an another component send a notification
        /// </summary>
        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            // When a component is removed, every value whose SubChart is that component has the
            // reference cleared, so DrawShape skips it; with an empty collection Stop is -1 and
            // the loop does not run.
            if (Operation == TOperation.opRemove)
            {
                int AIndex = 0;
                int Stop = Values.Count - 1;
                if (Stop >= AIndex)
                {
                    do
                    {
                        if (object.Equals(Values[AIndex].SubChart, AComponent))
                        {
                            Values[AIndex].SubChart = null;
                        }

                        AIndex++;
                    }
                    while (!(AIndex == Stop + 1));
                }

            }

        }
        /// <summary>
        /// Fires only OnUpdateAxis event
        /// </summary>
        protected internal virtual bool UpdateAxis(TRSChartAxis Axis)
        {
            bool result;
            // Defaults to false when no handler is assigned; a handler can set the result through
            // its ref argument.
            result = false;
            if (FOnUpdateAxis != null)
            {
                FOnUpdateAxis(this, Axis, ref result);

            }
            return result;
        }
        /// <summary>
        /// Do assign for same classes
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            // Axes are copied with Assign, and the thresholds are written straight to the fields,
            // so no clamping or Changed call happens here before base.Assign runs.
            if (Source is SolriRio.Charts.TRSChartInChart)
            {
                FSubChartVerticalAxis.Assign(((SolriRio.Charts.TRSChartInChart)(Source)).SubChartVerticalAxis);
                FSubChartHorizontalAxis.Assign(((SolriRio.Charts.TRSChartInChart)(Source)).SubChartHorizontalAxis);
                FAxisThreshold = ((SolriRio.Charts.TRSChartInChart)(Source)).AxisThreshold;
                FLabelThreshold = ((SolriRio.Charts.TRSChartInChart)(Source)).LabelThreshold;
            }
            base.Assign(Source);
        }
        /// <summary>
        /// Call this method to create default preview values
        /// </summary>
        public override void CreatePreviewValues()
        {
            // Skipped while the component is loading. Adds five values, each creating a bar or pie
            // sub-chart that fills itself with its own preview data and has its point labels
            // turned off; BeginUpdate and EndUpdate group the additions into one update.
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                Values.BeginUpdate();
                try
                {
                    TRSCustomChart ANewChart = Values.Add(TRSBarChart.BarChartClassInfo.Default, SolriRio.Common.Units.RSGraphics.RSRect(5, 13, 100, 100), TRSShapeStyle.ssRectangle, "Research", (TColor)(-1), -1).SubChart;
                    ANewChart.CreatePreviewValues();
                    ANewChart.Options = ANewChart.Options & ~TChartOptions.coLabelEachPoint;
                    ANewChart = Values.Add(TRSPieChart.PieChartFactory.instance, SolriRio.Common.Units.RSGraphics.RSRect(15, 75, 100, 100), TRSShapeStyle.ssRectangle, "Purchases", (TColor)(-1), -1).SubChart;
                    ANewChart.CreatePreviewValues();
                    ANewChart.Options = ANewChart.Options & ~TChartOptions.coLabelEachPoint;
                    ANewChart = Values.Add(TRSBarChart.BarChartClassInfo.Default, SolriRio.Common.Units.RSGraphics.RSRect(100, 200, 100, 100), TRSShapeStyle.ssRectangle, "Manufacturing", (TColor)(-1), -1).SubChart;
                    ANewChart.CreatePreviewValues();
                    ANewChart.Options = ANewChart.Options & ~TChartOptions.coLabelEachPoint;
                    ANewChart = Values.Add(TRSPieChart.PieChartFactory.instance, SolriRio.Common.Units.RSGraphics.RSRect(300, 100, 100, 100), TRSShapeStyle.ssRectangle, "Marketing", (TColor)(-1), -1).SubChart;
                    ANewChart.CreatePreviewValues();
                    ANewChart.Options = ANewChart.Options & ~TChartOptions.coLabelEachPoint;
                    ANewChart = Values.Add(TRSPieChart.PieChartFactory.instance, SolriRio.Common.Units.RSGraphics.RSRect(400, 500, 100, 100), TRSShapeStyle.ssRectangle, "Development", (TColor)(-1), -1).SubChart;
                    ANewChart.CreatePreviewValues();
                    ANewChart.Options = ANewChart.Options & ~TChartOptions.coLabelEachPoint;
                }
                finally
                {
                    Values.EndUpdate();
                    // Preview is set in the finally, so it becomes true even if adding a value
                    // throws.
                    Preview = true;
                }
            }
        }
        static TRSChartInChart()
        {
            // Forces the RSCharts unit's class constructor to run before this class is used.
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }
        public TRSChartInChart(Component AOwner) : base(AOwner)
        {
        }
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ChartInChartFactory : TRSShapeChart.ShapeChartFactory
        {
            /// <summary>
            /// Single instance created in the static constructor; FClassParent links this factory
            /// to the shape chart factory.
            /// </summary>
            public static ChartInChartFactory Instance;
            public ChartInChartFactory()
            {
                FInstanceTypeHandle = typeof(TRSChartInChart).TypeHandle;
                FClassParent = TRSShapeChart.ShapeChartFactory.instance;
            }
            static ChartInChartFactory()
            {
                Instance = new TRSChartInChart.ChartInChartFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRSChartInChart).TypeHandle);
            }
            public override object CreateInstance(Component AOwner)
            {
                return new TRSChartInChart(AOwner);
            }
        }
        // properties
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(150)]
        public int AxisThreshold
        {
            get
            {
                return FAxisThreshold;
            }
            [param: In]
            set
            {
                SetAxisThreshold(value);
            }
        }
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(100)]
        public int LabelThreshold
        {
            get
            {
                return FLabelThreshold;
            }
            [param: In]
            set
            {
                SetLabelThreshold(value);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRSChartAxisUpdateEvent get_OnUpdateAxis()
        {
            return FOnUpdateAxis;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnUpdateAxis(TRSChartAxisUpdateEvent Value)
        {
            FOnUpdateAxis = Value;
        }
        /// <summary>
        /// Fires, to give a chance for changing of displayed axises
        /// </summary>
        public event TRSChartAxisUpdateEvent OnUpdateAxis
        {
            // Only one handler is kept: adding replaces any existing handler, and removing clears
            // it only when the same delegate is passed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnUpdateAxis(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (object.ReferenceEquals(get_OnUpdateAxis(), value))
                {
                    set_OnUpdateAxis(null);

                }

            }

        }
        [BrowsableAttribute(true)]
        public TRSChartAxis SubChartHorizontalAxis
        {
            get
            {
                return (TRSChartAxis)FSubChartHorizontalAxis;
            }
            [param: In]
            set
            {
                SetSubChartHorizontalAxis(value);
            }
        }
        [BrowsableAttribute(true)]
        public TRSChartAxis SubChartVerticalAxis
        {
            get
            {
                return (TRSChartAxis)FSubChartVerticalAxis;
            }
            [param: In]
            set
            {
                SetSubChartVerticalAxis(value);
            }
        }
        /// <summary>
        /// Typed view of the inherited Values collection; it returns null if the underlying
        /// collection is of another type.
        /// </summary>
        public new SolriRio.Charts.TRSChartInChartValues Values
        {
            get
            {
                return GetValues();
            }
            [param: In]
            set
            {
                SetValues(value);
            }
        }
        /// <summary>
        /// Delegates to IsValuesStored.
        /// </summary>
        public bool stored_Values()
        {
            return IsValuesStored();
        }
    }

    /// <summary>
    /// Axis subclass that CreateAxis uses for the shared sub-chart axes; its factory can create it
    /// with or without an owner panel.
    /// </summary>
    internal class LocatedChartAxis : TRSChartAxis
    {
        static LocatedChartAxis()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }
        public LocatedChartAxis(TRSCustomChartPanel AOwner) : base(AOwner)
        {
        }

        public LocatedChartAxis() : base()
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        protected internal class LocatedChartAxisFactory : TRSChartAxis.AxisFactory
        {
            /// <summary>
            /// Single instance created by the static constructor, which then runs
            /// LocatedChartAxis's class constructor.
            /// </summary>
            public static LocatedChartAxisFactory Instance;
            public LocatedChartAxisFactory()
            {
                FInstanceTypeHandle = typeof(LocatedChartAxis).TypeHandle;
                FClassParent = TRSChartAxis.AxisFactory.Prototype;
            }
            static LocatedChartAxisFactory()
            {
                Instance = new LocatedChartAxis.LocatedChartAxisFactory();
                RuntimeHelpers.RunClassConstructor(typeof(LocatedChartAxis).TypeHandle);
            }
            public override object CreateInstance(TRSCustomChartPanel AOwner)
            {
                return new LocatedChartAxis(AOwner);
            }
            public override object CreateInstance()
            {
                return new LocatedChartAxis();
            }
        }
    }
}
