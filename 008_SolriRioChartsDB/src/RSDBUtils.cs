/*
 * Delegate types for chart events: one reports a dataset field with its sender, the other a scroll
 * by an integer distance.
 */
namespace SolriRio.Charts.DB
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using SolriRio.Charts.DB.Units;
	using SolriRio.Charts.Units;
	[TUnitName("SolriRio.Charts.DB.RSDBCharts")]
	public delegate void TRSChartFieldEvent(object Sender, TField Field);
	
	[TUnitName("SolriRio.Charts.DB.RSDBCharts")]
	public delegate void TRSChartScrollEvent(object Sender, int Distance);
}
