/*
 * Area chart built on the custom line chart. It adds no drawing of its own and differs from its
 * base only by setting Enabled to bcArea during InitializeChart. The nested factory creates
 * instances for a given owner component. The properties re-expose base members, with Enabled
 * hidden from the property browser and LineStyle shown in it with a default of 0.
 */
namespace SolriRio.Charts;

[Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSCharts")]
public partial class TRSAreaChart : TRSCustomLineChart
{

    static TRSAreaChart() 
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
    }

    [System.CLSCompliantAttribute(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class AreaChartFactory : SolriRio.Charts.TRSCustomLineChart.LineChartClassFactory
    {
        public static AreaChartFactory Instance;
        public AreaChartFactory()
        {
            this.FInstanceTypeHandle = typeof(SolriRio.Charts.TRSAreaChart).TypeHandle;
            // Makes the line chart factory this factory's class parent.
            this.FClassParent = SolriRio.Charts.TRSCustomLineChart.LineChartClassFactory.instance;
        }
        static AreaChartFactory() 
        {
            SolriRio.Charts.TRSAreaChart.AreaChartFactory.Instance = new SolriRio.Charts.TRSAreaChart.AreaChartFactory();
            // Forces TRSAreaChart's static constructor to run, which runs the RSCharts unit
            // initializer.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.TRSAreaChart).TypeHandle);
        }
        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            // Creates an area chart for the given owner and returns it as object.
            object result = new SolriRio.Charts.TRSAreaChart(AOwner);
            return result;
        }

    }

    protected internal override void InitializeChart()
    {
        // Base initialization runs first, so the bcArea assigned next is the value Enabled holds
        // when this method returns.
        base.InitializeChart();
        this.Enabled = TBasicCharts.bcArea;
    }

    [System.ComponentModel.BrowsableAttribute(false)]
    public TBasicCharts Enabled
    {
        get
        {
            TBasicCharts result = base.Enabled;
            return result;
        }
        [param: System.Runtime.InteropServices.In]
        set
        {
            base.Enabled = value;
        }
    }

    [System.ComponentModel.DefaultValueAttribute((short)0)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public TLineChartStyle LineStyle
    {
        get
        {
            TLineChartStyle result = base.LineStyle;
            return result;
        }
        [param: System.Runtime.InteropServices.In]
        set
        {
            base.LineStyle = value;
        }
    }

    public new SolriRio.Charts.TRS2DChartValues Values
    {
        get
        {
            SolriRio.Charts.TRS2DChartValues result = base.Values;
            return result;
        }
        [param: System.Runtime.InteropServices.In]
        set
        {
            base.Values = value;
        }
    }

    /// <summary>
    /// Returns the base's answer on whether Values should be stored, unchanged.
    /// </summary>
    public bool stored_Values()
    {
        bool result = base.stored_Values();
        return result;
    }

    /// <summary>
    /// The constructor adds nothing; chart-specific setup happens in InitializeChart.
    /// </summary>
    public TRSAreaChart(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

}
