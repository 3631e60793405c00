/*
 * Record pairing a percent with a cycle value; its class constructor makes sure the chart
 * constants unit is initialised before first use.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Charts.Units;



namespace SolriRio.Charts {
    [StructLayout(LayoutKind.Auto)]
    public struct TLogCycle {
        
        public double Percent;
        
        public double Cycle;
        static TLogCycle() {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartConsts).TypeHandle);
        }
    }
}
