/*
 * Supplies a class-reference object for TRSDBPieChart that records its type and parent class and
 * creates new charts for a given owner.
 */
namespace SolriRio.Charts.DB
{
    [Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.DB.RSDBCharts")]
    public partial class TRSDBPieChart : global::SolriRio.Charts.TRSPieChart
    {
        					[System.Runtime.InteropServices.ComVisibleAttribute(false)]
					[System.CLSCompliantAttribute(false)]
					public class n : global::SolriRio.Charts.TRSPieChart.__ne502b8d5167f636aeee2f285
					{
    public n()
						{
    // Pairs TRSDBPieChart's type with the parent class reference held by TRSPieChart's nested
    // type.
    FInstanceTypeHandle = typeof(global::SolriRio.Charts.DB.TRSDBPieChart).TypeHandle;
							FClassParent = global::SolriRio.Charts.TRSPieChart.__ne502b8d5167f636aeee2f285.__nb235c1e93c71e7796b98d39c;
						}
						static n()
						{
							// Stores one shared instance in ab, then forces TRSDBPieChart's static
							// initialization to run.
							ab = new global::SolriRio.Charts.DB.TRSDBPieChart.n();
							System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Charts.DB.TRSDBPieChart).TypeHandle);
						}
						public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
						{
							// Each call creates a new chart owned by AOwner.
							object chart = new global::SolriRio.Charts.DB.TRSDBPieChart(AOwner);
							return chart;
						}
					}
    }
}
