/*
 * Registers eight chart component classes on the design-time component palette, all under the page
 * name "RS Chart", through one static method.
 */
using SolriRio.Charts.Units;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace SolriRio.Charts.Design.Units
{
    public sealed class RSChartReg
    {
        /// <summary>
        /// Each call passes a one-element array with the same page name, so a single component can
        /// be moved to another page or dropped by editing only its own line.
        /// </summary>
        public static void Register()
        {
            // The panel is registered on its own, before the seven chart types that follow it.
            Classes.RegisterComponents("RS Chart", new[] { TRSChartPanel.__ne0f837dfdc8f2fb135e8c6a3.__nb235c1e93c71e7796b98d39c }); // ChartPanel

            Classes.RegisterComponents("RS Chart", new[] { TRSAreaChart.__n1d51bea45aff26eea02a773d.__nb235c1e93c71e7796b98d39c }); // AreaChart
            Classes.RegisterComponents("RS Chart", new[] { TRSArrowChart.__nf5e1bf07ea0441b13e2c6638.__nb235c1e93c71e7796b98d39c }); // ArrowChart
            Classes.RegisterComponents("RS Chart", new[] { TRSBarChart.__n003d10c594232af5d4efc298.__nb235c1e93c71e7796b98d39c }); // BarChart
            Classes.RegisterComponents("RS Chart", new[] { TRSLineChart.__nf06bbcf5e7410b77141d317e.__nb235c1e93c71e7796b98d39c }); // LineChart
            Classes.RegisterComponents("RS Chart", new[] { TRSPieChart.__ne502b8d5167f636aeee2f285.__nb235c1e93c71e7796b98d39c }); // PieChart
            Classes.RegisterComponents("RS Chart", new[] { TRSPointChart.__n4b137537d27774709bc4cf29.__nb235c1e93c71e7796b98d39c }); // PointChart
            Classes.RegisterComponents("RS Chart", new[] { TRSShapeChart.__n975401b3d91fb6b85d7bdb4c.__nb235c1e93c71e7796b98d39c }); // ShapeChart
        }
    }
}
