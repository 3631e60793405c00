/*
 * Registers the RS Chart components with the Delphi design environment so they appear together on
 * one component palette page. The static constructor of RSChartReg forces the class constructors
 * of the runtime, design-time and chart units it depends on, then calls InitializeUnit, so those
 * units are set up before any member here runs. Register is the package's registration entry point
 * and makes twenty-three separate RegisterComponents calls, all naming the same page. The first
 * twelve cover the chart panel and the plain chart types, and the last eleven cover their DB
 * counterparts.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi.Units;
using Borland.Vcl.Design.Units;
using Borland.Vcl.Units;
using SolriRio.Charts.DB;
using SolriRio.Charts.DB.Units;
using SolriRio.Charts.Units;

namespace SolriRio.Charts.Design.Units
{
    /// <summary>
    /// Holds no state; every member is static, and the only work done is the ordered unit
    /// initialization and the palette registration.
    /// </summary>
    public sealed class RSChartReg
    {
        /// <summary>
        /// Forcing each dependency's class constructor here fixes the initialization order: the
        /// Delphi System unit, the design interfaces and editors, Classes, then the chart panel,
        /// chart, graph-chart and DB-chart units, all before this unit's own InitializeUnit.
        /// </summary>
        static RSChartReg()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RSChartReg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DesignIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DesignEditors).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RSChartPanel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RSCharts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RSGraphCharts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RSDBCharts).TypeHandle);
            // Runs last, once every dependency unit listed above has been initialized.
            InitializeUnit();
        }
        
        /// <summary>
        /// Each call passes a one-element array holding the value read from a member of one
        /// component type, together with the page name "RS Chart". Because the page name is
        /// repeated as a literal in every call, changing it in only one call would split the
        /// components across two palette pages.
        /// </summary>
        public static void Register()
        {
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSChartPanel.__ne0f837dfdc8f2fb135e8c6a3.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSAreaChart.__n1d51bea45aff26eea02a773d.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSArrowChart.__nf5e1bf07ea0441b13e2c6638.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSBarChart.__n003d10c594232af5d4efc298.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSLineChart.__nf06bbcf5e7410b77141d317e.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSPieChart.__ne502b8d5167f636aeee2f285.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSPointChart.__n4b137537d27774709bc4cf29.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSShapeChart.__n975401b3d91fb6b85d7bdb4c.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSChartInChart.__naa2326d57f471a1a05a1b8ea.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSGraphChart.__n59e2caa7586d61b853f92979.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSEQChart.__n0a618fbc811d553d35e7e2ba.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSGuideChart.__n59a1d46b749a7cdc299d1462.__nb235c1e93c71e7796b98d39c });
            // From here on the DB variants are registered in the same order as the plain types
            // above: area, arrow, bar, line, pie, point, shape, chart-in-chart, graph, EQ, guide.
            // The panel has no DB counterpart in this list, which is why there are eleven DB calls
            // against twelve plain ones.
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSDBAreaChart.__ncb4e30cd81bd34cca943a981.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSDBArrowChart.__n3cd9c8eb4df2e3b0fcb7c3da.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSDBBarChart.__n2a0c2cf63bbaea92331c11fa.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSDBLineChart.__n844a5e087564fdb60789c194.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSDBPieChart.__n946c052837f48a5959dabfbd.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSDBPointChart.__n39fd8f704a3bd8148835ccdb.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSDBShapeChart.__n98a30ed23b29f78883c50f3f.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSDBChartInChart.__n685112a1631101ef7ded7342.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSDBGraphChart.__n4429b971c66d14f5b43d8d55.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSDBEQChart.__na940ef20b7f05473915073de.__nb235c1e93c71e7796b98d39c });
            Classes.RegisterComponents("RS Chart", new Borland.Delphi.__na21253d601aa31a4612b438b[] { TRSDBGuideChart.__n798456a08a22d07c0fbdfc0e.__nb235c1e93c71e7796b98d39c });
        }
        
        /// <summary>
        /// Has no statements, so the static constructor's final call changes nothing. Any setup
        /// placed here would run after all the dependency units forced above.
        /// </summary>
        public static void InitializeUnit()
        {
        }
    }
}
