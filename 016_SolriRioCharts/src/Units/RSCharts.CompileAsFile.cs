/*
 * RSGraphCharts' type initializer forces the static initialization of the platform units, the
 * SolriRio common units and the chart units RSChartPanel, RSCharts and RSChartConsts, so all of
 * them are set up before RSGraphCharts is first used, and then calls InitializeUnits.
 */
using System.Runtime.CompilerServices;

namespace SolriRio.Charts.Units
{
    public sealed class RSGraphCharts
    {
        static RSGraphCharts()
        {
            // The calls run in the listed order; RSChartConsts' own initializer in turn forces
            // System, Classes, Graphics and RSConstants, all of which have already run by then.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSGraphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSConstants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.Structures).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RSChartPanel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RSCharts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RSChartConsts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GHashTable).TypeHandle);

            InitializeUnits();
        }

        public static void InitializeUnits()
        {
        }
    }
}
