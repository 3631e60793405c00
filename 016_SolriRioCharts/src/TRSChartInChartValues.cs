/*
 * Collection of shape-chart values in which each item can hold a nested chart in SubChart. The Add
 * overloads come in pairs for three ways of placing an item: by X, by X and Y, or by a rectangle
 * with a shape style. In each pair, one overload takes a chart kind and creates a new chart with
 * CreateInstance(null), and the other attaches an existing chart. Every pair member adds the item
 * and sets SubChart inside BeginUpdate/EndUpdate, so both steps fall within one update. Lookup,
 * insert and indexer members forward to the base and cast the result with `as`.
 */
namespace SolriRio.Charts;

[Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSCharts")]
public partial class TRSChartInChartValues : TRSShapeChartValues
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CLSCompliantAttribute(false)]
    public partial class ChartInChartValuesFactory : SolriRio.Charts.TRSShapeChartValues.ShapeChartValuesFactory
    {
        /// <summary>
        /// The one shared factory, created by the static constructor below.
        /// </summary>
        public static ChartInChartValuesFactory Instance;
        public ChartInChartValuesFactory()
        {
            this.FInstanceTypeHandle = typeof(SolriRio.Charts.TRSChartInChartValues).TypeHandle;
            // Makes the shape chart values factory this factory's class parent.
            this.FClassParent = SolriRio.Charts.TRSShapeChartValues.ShapeChartValuesFactory.instance;
        }
        static ChartInChartValuesFactory() 
        {
            SolriRio.Charts.TRSChartInChartValues.ChartInChartValuesFactory.Instance = new SolriRio.Charts.TRSChartInChartValues.ChartInChartValuesFactory();
            // Forces this collection class's static constructor to run once Instance is published.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.TRSChartInChartValues).TypeHandle);
        }
        public override object CreateCollection(SolriRio.Charts.TRSCustomChart AOwner, SolriRio.Charts.TRSChartValue.ChartValueFactory ValueClass)
        {
            // Passes the owner and the item factory straight to the constructor and returns the
            // collection as object.
            object result = new SolriRio.Charts.TRSChartInChartValues(AOwner, ValueClass);
            return result;
        }

    }

    internal SolriRio.Charts.TRSChartInChartValue GetItem(int Index)
    {
        SolriRio.Charts.TRSChartInChartValue result;
        // Uses an `as` cast, so an item of another type gives null.
        result = (object)base[Index] as SolriRio.Charts.TRSChartInChartValue;
        return result;
    }

    internal void SetItem(int Index, [System.Runtime.InteropServices.In] SolriRio.Charts.TRSChartInChartValue Value)
    {
        base[Index] = Value;
    }

    public SolriRio.Charts.TRSChartInChartValue Add()
    {
        SolriRio.Charts.TRSChartInChartValue result;
        result = (object)base.Add() as SolriRio.Charts.TRSChartInChartValue;
        return result;
    }

    public SolriRio.Charts.TRSChartInChartValue Add(SolriRio.Charts.TRSCustomChart.ChartKind ChartClass, double X, [System.Runtime.InteropServices.DefaultParameterValue("")][Borland.Vcl.TCaption] string Caption, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TColor)(-1))] Borland.Vcl.TColor Color, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int ImageIndex)
    {
        SolriRio.Charts.TRSChartInChartValue result;
        // BeginUpdate is called before the try, and EndUpdate in the finally block ends the update
        // even if adding the item or creating the chart throws.
        this.BeginUpdate();
        try
        {
            // The unqualified Add resolves to an inherited overload taking X, caption, colour and
            // image index, because none of the overloads declared here has that parameter list.
            result = (object)Add(X, Caption, Color, ImageIndex) as SolriRio.Charts.TRSChartInChartValue;
            // The new sub chart is created with a null owner. The `as` cast yields null if the
            // kind produces something that is not a TRSCustomChart.
            result.SubChart = ChartClass.CreateInstance(null) as SolriRio.Charts.TRSCustomChart;
        } finally
        {
            this.EndUpdate();
        }
        return result;
    }

    public SolriRio.Charts.TRSChartInChartValue Add(SolriRio.Charts.TRSChart Chart, double X, [System.Runtime.InteropServices.DefaultParameterValue("")][Borland.Vcl.TCaption] string Caption, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TColor)(-1))] Borland.Vcl.TColor Color, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int ImageIndex)
    {
        SolriRio.Charts.TRSChartInChartValue result;
        this.BeginUpdate();
        try
        {
            result = (object)Add(X, Caption, Color, ImageIndex) as SolriRio.Charts.TRSChartInChartValue;
            // The caller's chart is attached as given. This overload takes a TRSChart, a narrower
            // type than the TRSCustomChart the kind-based overloads create.
            result.SubChart = Chart;
        } finally
        {
            this.EndUpdate();
        }
        return result;
    }

    public SolriRio.Charts.TRSChartInChartValue Add(SolriRio.Charts.TRSCustomChart.ChartKind ChartClass, double X, double Y, [System.Runtime.InteropServices.DefaultParameterValue("")][Borland.Vcl.TCaption] string Caption, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TColor)(-1))] Borland.Vcl.TColor Color, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int ImageIndex)
    {
        SolriRio.Charts.TRSChartInChartValue result;
        this.BeginUpdate();
        try
        {
            // Places the item by X and Y through the base, then attaches a newly created chart of
            // the given kind.
            result = (object)base.Add(X, Y, Caption, Color, ImageIndex) as SolriRio.Charts.TRSChartInChartValue;
            result.SubChart = ChartClass.CreateInstance(null) as SolriRio.Charts.TRSCustomChart;
        } finally
        {
            this.EndUpdate();
        }
        return result;
    }

    public SolriRio.Charts.TRSChartInChartValue Add(SolriRio.Charts.TRSChart Chart, double X, double Y, [System.Runtime.InteropServices.DefaultParameterValue("")][Borland.Vcl.TCaption] string Caption, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TColor)(-1))] Borland.Vcl.TColor Color, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int ImageIndex)
    {
        SolriRio.Charts.TRSChartInChartValue result;
        this.BeginUpdate();
        try
        {
            // Places the item by X and Y and attaches the caller's existing chart.
            result = (object)base.Add(X, Y, Caption, Color, ImageIndex) as SolriRio.Charts.TRSChartInChartValue;
            result.SubChart = Chart;
        } finally
        {
            this.EndUpdate();
        }
        return result;
    }

    public SolriRio.Charts.TRSChartInChartValue Add(SolriRio.Charts.TRSCustomChart.ChartKind ChartClass, SolriRio.Common.TRSRect ARect, [System.Runtime.InteropServices.DefaultParameterValue(SolriRio.Common.TRSShapeStyle.ssRectangle)] SolriRio.Common.TRSShapeStyle Style, [System.Runtime.InteropServices.DefaultParameterValue("")][Borland.Vcl.TCaption] string Caption, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TColor)(-1))] Borland.Vcl.TColor Color, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int ImageIndex)
    {
        SolriRio.Charts.TRSChartInChartValue result;
        this.BeginUpdate();
        try
        {
            // Places the item by rectangle and shape style, which defaults to ssRectangle, and
            // then creates the sub chart.
            result = (object)base.Add(ARect, Style, Caption, Color, ImageIndex) as SolriRio.Charts.TRSChartInChartValue;
            result.SubChart = ChartClass.CreateInstance(null) as SolriRio.Charts.TRSCustomChart;
        } finally
        {
            this.EndUpdate();
        }
        return result;
    }

    public SolriRio.Charts.TRSChartInChartValue Add(SolriRio.Charts.TRSChart Chart, SolriRio.Common.TRSRect ARect, [System.Runtime.InteropServices.DefaultParameterValue(SolriRio.Common.TRSShapeStyle.ssRectangle)] SolriRio.Common.TRSShapeStyle Style, [System.Runtime.InteropServices.DefaultParameterValue("")][Borland.Vcl.TCaption] string Caption, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TColor)(-1))] Borland.Vcl.TColor Color, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int ImageIndex)
    {
        SolriRio.Charts.TRSChartInChartValue result;
        this.BeginUpdate();
        try
        {
            // Same rectangle placement as above, but attaches the caller's chart instead of
            // creating one.
            result = (object)base.Add(ARect, Style, Caption, Color, ImageIndex) as SolriRio.Charts.TRSChartInChartValue;
            result.SubChart = Chart;
        } finally
        {
            this.EndUpdate();
        }
        return result;
    }

    public SolriRio.Charts.TRSChartInChartValue FindItemID(int ID)
    {
        SolriRio.Charts.TRSChartInChartValue result;
        result = (object)base.FindItemID(ID) as SolriRio.Charts.TRSChartInChartValue;
        return result;
    }

    public SolriRio.Charts.TRSChartInChartValuesEnumerator GetEnumerator()
    {
        // Returns a typed enumerator, so foreach over this collection yields TRSChartInChartValue
        // items.
        SolriRio.Charts.TRSChartInChartValuesEnumerator result = new SolriRio.Charts.TRSChartInChartValuesEnumerator(this);
        return result;
    }

    public SolriRio.Charts.TRSChartInChartValue Insert(int Index)
    {
        SolriRio.Charts.TRSChartInChartValue result;
        // Uses an `as` cast, so the inserted item comes back null if it is not a
        // TRSChartInChartValue.
        result = (object)base.Insert(Index) as SolriRio.Charts.TRSChartInChartValue;
        return result;
    }

    [System.Runtime.CompilerServices.IndexerName("Items")]
    [System.ComponentModel.BrowsableAttribute(false)]
    public SolriRio.Charts.TRSChartInChartValue this[int Index]
    {
        get
        {
            SolriRio.Charts.TRSChartInChartValue result = GetItem(Index);
            return result;
        }
        [param: System.Runtime.InteropServices.In]
        set
        {
            SetItem(Index, value);
        }
    }

    static TRSChartInChartValues() 
    {
        // Makes sure the RSCharts unit's static initializer has run before this class is used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
    }

    public TRSChartInChartValues(SolriRio.Charts.TRSCustomChart AOwner, SolriRio.Charts.TRSChartValue.ChartValueFactory ValueClass) : base(AOwner, ValueClass)
    {
    }

}
