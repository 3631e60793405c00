/*
 * Draws each visible value as an arrow from (X, Y) to (EndX, EndY). Both ends are mapped to pixels
 * through the horizontal and vertical axes, and GetAdjOffsetVertical is added to each Y first.
 * UpdateAxisInfo sets the index range to the whole collection, and InternalDraw walks that range,
 * calling DrawArrow for each visible value. DrawArrow may draw a shadow arrow first. Bit 4 of
 * ArrowOptions and the coLabelEachPoint chart option are kept in step in both directions, through
 * SetArrowOptions and SetOptions. The setters call Changed only when the new value differs from
 * the current one.
 */
namespace SolriRio.Charts;

[Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSCharts")]
public partial class TRSArrowChart : TRSChart
{
    /// <summary>
    /// Arrow head size passed to the drawing routine. InitializeChart sets it to 5, which matches
    /// the property's DefaultValue.
    /// </summary>
    protected internal int FArrowHeadSize;
    /// <summary>
    /// Arrow drawing flags. Bit 4 is kept in step with coLabelEachPoint in Options.
    /// </summary>
    protected internal SolriRio.Common.TArrowOptions FArrowOptions;

    [System.CLSCompliantAttribute(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class ArrowChartFactory : SolriRio.Charts.TRSChart.TRSChartFactory
    {
        public static ArrowChartFactory Instance;
        public ArrowChartFactory()
        {
            this.FInstanceTypeHandle = typeof(SolriRio.Charts.TRSArrowChart).TypeHandle;
            this.FClassParent = SolriRio.Charts.TRSChart.TRSChartFactory.instance;
        }
        static ArrowChartFactory() 
        {
            SolriRio.Charts.TRSArrowChart.ArrowChartFactory.Instance = new SolriRio.Charts.TRSArrowChart.ArrowChartFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.TRSArrowChart).TypeHandle);
        }
        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            object result = new SolriRio.Charts.TRSArrowChart(AOwner);
            return result;
        }

    }

    internal SolriRio.Charts.TRSArrowChartValues GetValues()
    {
        SolriRio.Charts.TRSArrowChartValues result;
        // Uses an `as` cast, so this returns null when the base's Values is not a
        // TRSArrowChartValues.
        result = (object)base.Values as SolriRio.Charts.TRSArrowChartValues;
        return result;
    }

    internal void SetValues([System.Runtime.InteropServices.In] SolriRio.Charts.TRSArrowChartValues Value)
    {
        base.Values = Value;
    }

    internal void SetArrowHeadSize([System.Runtime.InteropServices.In] int Value)
    {
        // Compares with the current size so that setting the same value does not call Changed.
        if (Value != this.ArrowHeadSize)
        {
            this.FArrowHeadSize = Value;
            this.Changed();
        }
    }

    protected internal override SolriRio.Charts.TRSChartValues CreateChartValues()
    {
        // Uses arrow value items so that each entry carries an end point as well as a start point.
        SolriRio.Charts.TRSChartValues result = new SolriRio.Charts.TRSArrowChartValues(this, SolriRio.Charts.TRSArrowChartValue.ArrowChartValueFactory.Instance);
        return result;
    }

    protected internal virtual void DrawArrow([System.Runtime.InteropServices.In] Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect ARect, SolriRio.Charts.TRSArrowChartValue Value)
    {
        Borland.Vcl.TColor APenColor;
        int X1, Y1, X2, Y2;
        double StartY = default, EndY = default;
        // A shadow is drawn only when coHideShadow is clear, a parent exists and the parent's
        // shadow is visible. InitializeChart sets coHideShadow, so by default no shadow is drawn.
        if ((int)(this.Options & SolriRio.Charts.TChartOptions.coHideShadow) == 0 && this.Parent != null && this.Parent.ChartShadow.Visible)
        {
            Canvas.Brush = this.Parent.ChartShadow.Brush;
            Canvas.Pen = this.Parent.ChartShadow.Pen;
            X1 = this.HorizontalAxis.AxisToPixel(Value.X, ARect);
            Y1 = this.VerticalAxis.AxisToPixel((StartY = this.GetAdjOffsetVertical() + Value.Y).RSCheckFinite(), ARect);
            X2 = this.HorizontalAxis.AxisToPixel(Value.EndX, ARect);
            Y2 = this.VerticalAxis.AxisToPixel((EndY = this.GetAdjOffsetVertical() + Value.EndY).RSCheckFinite(), ARect);
            SolriRio.Common.Units.RSGraphics.DrawArrow(Canvas, X1, Y1, X2, Y2, this.ArrowHeadSize, this.FormatValue(Value, this.ValueLabelStyle), this.ArrowOptions, 1);
            // ARect is replaced with the shadow's non-shadow rectangle. The main arrow below is
            // therefore mapped into a different rectangle from the one the shadow was drawn in.
            ARect = this.Parent.ChartShadow.NonShadowRect(ARect);
        }
        // Selection colour takes priority over per-point colour. Otherwise the arrow uses
        // the chart's own pen colour.
        if (Value.Selected)
        {
            APenColor = this.SelectionColor;
        } else
        {
            if ((int)(this.Options & SolriRio.Charts.TChartOptions.coColorEachPoint) != 0)
            {
                APenColor = Value.Color;
            } else
            {
                APenColor = this.Pen.Color;
            }
        }
        // All four pixel coordinates are recomputed because ARect may have changed in the shadow
        // branch.
        X1 = this.HorizontalAxis.AxisToPixel(Value.X, ARect);
        Y1 = this.VerticalAxis.AxisToPixel((StartY = this.GetAdjOffsetVertical() + Value.Y).RSCheckFinite(), ARect);
        X2 = this.HorizontalAxis.AxisToPixel(Value.EndX, ARect);
        Y2 = this.VerticalAxis.AxisToPixel((EndY = this.GetAdjOffsetVertical() + Value.EndY).RSCheckFinite(), ARect);
        // The chart's brush and pen are assigned first, and then both colours are overwritten with
        // the chosen colour, so fill and outline match.
        Canvas.Brush = this.Brush;
        Canvas.Brush.Color = APenColor;
        Canvas.Pen = this.Pen;
        Canvas.Pen.Color = APenColor;
        SolriRio.Common.Units.RSGraphics.DrawArrow(Canvas, X1, Y1, X2, Y2, this.ArrowHeadSize, this.FormatValue(Value, this.ValueLabelStyle), this.ArrowOptions, 1);
    }

    protected internal override void InternalDraw([System.Runtime.InteropServices.In] Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect ARect)
    {
        // The base draws before the arrows are painted on the same canvas.
        base.InternalDraw(Canvas, ARect);
        int First, i, Limit;
        First = this.FirstIndex;
        i = First;
        Limit = this.LastIndex;
        // Skips drawing when the range is empty; after UpdateAxisInfo an empty collection gives
        // First 0 and Last -1. Limit is incremented so the loop stops after Last. For example,
        // with First 0 and Last 5, i runs 0 to 5 and stops at 6.
        if (Limit >= i)
        {
            Limit++;
            do
            {
                if (this.Values[i].Visible)
                {
                    this.DrawArrow(Canvas, ARect, this.Values[i]);
                }
                i += 1;
            } while (i != Limit);
        }
    }

    protected internal virtual void SetArrowOptions([System.Runtime.InteropServices.In] SolriRio.Common.TArrowOptions Value)
    {
        if (Value != this.ArrowOptions)
        {
            this.FArrowOptions = Value;
            // Bit 4 (value 16) of the new arrow options decides the label option. When the bit is
            // set, coLabelEachPoint is added to Options; when it is clear, bit 4 of Options is
            // cleared through its byte value.
            if (((int)this.ArrowOptions & (1 << 4)) != 0)
            {
                this.Options |= SolriRio.Charts.TChartOptions.coLabelEachPoint;
            } else
            {
                this.Options = (SolriRio.Charts.TChartOptions)(byte)((byte)this.Options & ~(1 << 4));
            }
            // Changed is called once, after both the field and Options have been updated.
            this.Changed();
        }
    }

    protected internal override void SetOptions([System.Runtime.InteropServices.In] SolriRio.Charts.TChartOptions Value)
    {
        if (Value != this.Options)
        {
            // Writes FArrowOptions directly instead of using the ArrowOptions setter, so
            // SetArrowOptions does not run and write Options back while Options is being set.
            if ((int)(Value & SolriRio.Charts.TChartOptions.coLabelEachPoint) != 0)
            {
                this.FArrowOptions = this.ArrowOptions | unchecked((SolriRio.Common.TArrowOptions)(1 << 4));
            } else
            {
                this.FArrowOptions = this.ArrowOptions & unchecked((SolriRio.Common.TArrowOptions)~(1 << 4));
            }
            // The base stores the new options only after the arrow bit has been brought in step.
            base.SetOptions(Value);
        }
    }

    protected internal override void InitializeChart()
    {
        base.InitializeChart();
        this.Options |= SolriRio.Charts.TChartOptions.coHideShadow;
        // Sets bits 1 and 2 (value 6), matching the DefaultValue on ArrowOptions. This goes
        // through the setter, so, if the value differs, bit 4 of Options is cleared and Changed is
        // called.
        this.ArrowOptions = unchecked((SolriRio.Common.TArrowOptions)(1 << 1 | 1 << 2));
        // Writes the field directly, so no Changed call happens during initialization.
        this.FArrowHeadSize = 5;
    }

    protected internal override void UpdateAxisInfo([System.Runtime.InteropServices.In] SolriRio.Charts.TRSChartAxis Axis)
    {
        // Covers every value whatever the axis. For example, 4 values give 0 to 3, and an empty
        // collection gives 0 to -1.
        this.FFirstIndex = 0;
        this.FLastIndex = ((Borland.Vcl.TCollection)this.Values).Count - 1;
    }

    public override void Assign(System.MarshalByRefObject Source)
    {
        // The arrow-specific fields are copied directly, bypassing their setters, before
        // base.Assign copies the rest.
        if ((object)Source is SolriRio.Charts.TRSArrowChart)
        {
            this.FArrowOptions = ((object)Source as SolriRio.Charts.TRSArrowChart).ArrowOptions;
            this.FArrowHeadSize = ((object)Source as SolriRio.Charts.TRSArrowChart).ArrowHeadSize;
        }
        base.Assign(Source);
    }

    public override void CreatePreviewValues()
    {
        // Sample values are added only while bit 0 of the component state is clear.
        if (((int)Borland.Vcl.TComponentHelper.get_ComponentState((System.ComponentModel.Component)this) & (1 << 0)) == 0)
        {
            ((Borland.Vcl.TCollection)this.Values).BeginUpdate();
            try
            {
                // Six sample arrows, each with a caption and colour -1.
                this.Values.Add(55, 5, -20, -20, "Research", (Borland.Vcl.TColor)(-1));
                this.Values.Add(10, 10, 20, 30, "Manufacturing", (Borland.Vcl.TColor)(-1));
                this.Values.Add(15, 20, 20, 15, "Purchases", (Borland.Vcl.TColor)(-1));
                this.Values.Add(30, -10, 35, 20, "Marketing", (Borland.Vcl.TColor)(-1));
                this.Values.Add(40, 40, 60, 20, "Development", (Borland.Vcl.TColor)(-1));
                this.Values.Add(50, 50, 70, 60, "Testing", (Borland.Vcl.TColor)(-1));
            } finally
            {
                ((Borland.Vcl.TCollection)this.Values).EndUpdate();
                // Preview is set in the finally block, so it is set even if one of the Add calls
                // throws.
                this.Preview = true;
            }
        }
    }

    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short)6)]
    public SolriRio.Common.TArrowOptions ArrowOptions
    {
        get
        {
            SolriRio.Common.TArrowOptions result = this.FArrowOptions;
            return result;
        }
        [param: System.Runtime.InteropServices.In]
        set
        {
            this.SetArrowOptions(value);
        }
    }

    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute(5)]
    public int ArrowHeadSize
    {
        get
        {
            int result = this.FArrowHeadSize;
            return result;
        }
        [param: System.Runtime.InteropServices.In]
        set
        {
            this.SetArrowHeadSize(value);
        }
    }

    /// <summary>
    /// Re-exposes Options as browsable with a designer default of 55.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute((short)55)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public SolriRio.Charts.TChartOptions Options
    {
        get
        {
            SolriRio.Charts.TChartOptions result = base.Options;
            return result;
        }
        [param: System.Runtime.InteropServices.In]
        set
        {
            base.Options = value;
        }
    }

    public new SolriRio.Charts.TRSArrowChartValues Values
    {
        get
        {
            SolriRio.Charts.TRSArrowChartValues result = this.GetValues();
            return result;
        }
        [param: System.Runtime.InteropServices.In]
        set
        {
            this.SetValues(value);
        }
    }

    public bool stored_Values()
    {
        // Whether Values is stored is decided by IsValuesStored.
        bool result = this.IsValuesStored();
        return result;
    }

    static TRSArrowChart() 
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
    }

    public TRSArrowChart(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

}
