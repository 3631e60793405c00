/*
 * Declares a database-bound pie chart over TRSPieChart, plus a nested class m whose shared
 * instance z, built in its static constructor, records the chart's type and parent and creates
 * charts for an owner.
 */
namespace SolriRio.Charts.DB
{
    [Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBPieChart: SolriRio.Charts.TRSPieChart
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class m: SolriRio.Charts.TRSPieChart.__ne502b8d5167f636aeee2f285
        {
            public m()
            {
                this.FInstanceTypeHandle = typeof(TRSDBPieChart).TypeHandle;
                // Links to the base chart's matching nested-class value as this object's parent.
                this.FClassParent = TRSPieChart.__ne502b8d5167f636aeee2f285.__nb235c1e93c71e7796b98d39c;
            }
            
            static m()
            {
                z = new m();
                // Runs TRSDBPieChart's static initialisation only after z exists.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSDBPieChart).TypeHandle);
            }
            
            public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                System.Object result;
                result = new TRSDBPieChart(AOwner);
                return result;
            }
        }
    }
}
