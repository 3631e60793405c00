/*
 * Links TRSDBPieChart to a nested class n that records the chart's runtime type and its parent
 * entry, and builds new charts from an owner component.
 */
namespace SolriRio
{
  namespace Charts
  {
    namespace DB
    {
      using System;
      
      [Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.DB.RSDBCharts")]
      public partial class TRSDBPieChart : TRSPieChart
      {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class n : TRSPieChart.__ne502b8d5167f636aeee2f285
        {
          /// <summary>
          /// Ties this instance to TRSDBPieChart's type handle and to the parent value held by
          /// TRSPieChart's counterpart class.
          /// </summary>
          public n()
          {
            FInstanceTypeHandle = typeof(SolriRio.Charts.DB.TRSDBPieChart).TypeHandle;
            FClassParent = SolriRio.Charts.TRSPieChart.__ne502b8d5167f636aeee2f285.__nb235c1e93c71e7796b98d39c;
          }
          static n()
          {
            ab = new SolriRio.Charts.DB.TRSDBPieChart.n();
            // Forces TRSDBPieChart's static constructor to run once this class is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.DB.TRSDBPieChart).TypeHandle);
          }
          /// <summary>
          /// Creates the chart from the given owner component.
          /// </summary>
          public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
            return (object)new SolriRio.Charts.DB.TRSDBPieChart((System.ComponentModel.Component)AOwner);
          }
        }
      }
    }
  }
}
