namespace SolriRio.Charts.DB {
    using Borland.Delphi;
    using Borland.Vcl;
    using SolriRio.Charts;
    
    
    [Borland.Delphi.TUnitNameAttribute(@"SolriRio.Charts.DB.RSDBCharts")]
    public partial class TRSDBPieChart : TRSPieChart {
    }
}
