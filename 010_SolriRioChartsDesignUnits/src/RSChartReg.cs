/*
 * Registers the chart component classes with the VCL design-time palette so they can be placed on
 * forms in the designer. Register calls Classes.RegisterComponents twenty-three times, all under
 * one page name. The first twelve calls cover the chart panel and the plain chart classes, and the
 * last eleven cover the database-bound ones. Each call passes a metaclass object fetched from a
 * static member of the component class. Before any member of this class is used, the static
 * constructor forces the class constructors of every unit the registrations depend on to run, and
 * only then calls StaticInit.
 */
namespace SolriRio.Charts.Design.Units {
using SolriRio.Charts.Units;
using SolriRio.Charts.DB.Units;
using Borland.Vcl.Design.Units;
using Borland.Vcl.Design.Units;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Vcl;

/// <summary>
/// Sealed and holding only static members, so it is never instantiated; its single job is to expose
/// Register and to make sure the chart and designer units are initialized before Register runs.
/// </summary>
public sealed class RSChartReg {
	/// <summary>
	/// The .NET runtime runs this once, before the first use of any static member, so a call to
	/// Register always finds the listed units already initialized.
	/// </summary>
	static RSChartReg() {
        // RunClassConstructor runs each type's static constructor if it has not run yet, and does
        // nothing if it has. Without these calls a unit's initialization could be postponed until
        // its first use or happen in a different order. The base runtime and design units come
        // first, then the chart units, and the database chart unit comes last.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.Units.DesignIntf).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.Units.DesignEditors).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSGraphCharts).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
        // Called only after all eight units above are initialized, so anything StaticInit came to
        // do could rely on them. As shown it has an empty body.
        StaticInit();
	}

	/// <summary>
	/// This is the entry point for registration. Every call goes to Classes.RegisterComponents with
	/// the palette page name and a one-element array holding a single TMetaClass, so the classes
	/// are registered one at a time, in the order written.
	/// </summary>
	public static void Register() {
		// The page name is put together from single characters with Convert.ToString. The same
		// eight characters are joined the same way in every call, so all twenty-three classes end
		// up on one palette page. To move them to another page, each copy of this expression has
		// to be changed.
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{TRSChartPanel.MetaTRSChartPanel.Instance});
		// Each plain chart supplies its metaclass through a member of a nested class, named here
		// as it appears in the code. Only the object that member returns is passed to
		// RegisterComponents.
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{TRSAreaChart.AreaChartFactory.Instance});
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{TRSArrowChart.ArrowChartFactory.Instance});
		// The bar chart's metaclass comes from a member called Default, not Instance, so this line
		// does not follow the pattern of its neighbours.
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{TRSBarChart.BarChartClassInfo.Default});
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{TRSLineChart.LineChartFactory.Instance});
		// Here the member is spelled in lowercase, instance, as it is for the shape chart below.
		// C# is case-sensitive, so the spelling has to match the declaration exactly.
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{TRSPieChart.PieChartFactory.instance});
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{TRSPointChart.PointChartFactory.Instance});
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{TRSShapeChart.ShapeChartFactory.instance});
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{TRSChartInChart.ChartInChartFactory.Instance});
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{TRSGraphChart.GraphChartFactory.Instance});
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{TRSEQChart.EQChartFactory.Instance});
		// This is the last of the twelve plain registrations. The panel was registered first, so
		// it appears on the page before the charts.
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{TRSGuideChart.GuideChartFactory.Instance});
		// Database-bound versions follow, one for each plain chart above except the panel. They
		// are named by their full SolriRio.Charts.DB path.
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{SolriRio.Charts.DB.TRSDBAreaChart.TRSDBAreaChartClass._CLASS});
		// The database-bound metaclasses all come from a nested class whose name ends in Class,
		// through a static member named _CLASS. This is unlike the plain charts, whose member
		// names vary.
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{SolriRio.Charts.DB.TRSDBArrowChart.TRSDBArrowChartClass._CLASS});
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{SolriRio.Charts.DB.TRSDBBarChart.TRSDBBarChartClass._CLASS});
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{SolriRio.Charts.DB.TRSDBLineChart.TRSDBLineChartClass._CLASS});
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{SolriRio.Charts.DB.TRSDBPieChart.TRSDBPieChartClass._CLASS});
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{SolriRio.Charts.DB.TRSDBPointChart.TRSDBPointChartClass._CLASS});
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{SolriRio.Charts.DB.TRSDBShapeChart.TRSDBShapeChartClass._CLASS});
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{SolriRio.Charts.DB.TRSDBChartInChart.TRSDBChartInChartClass._CLASS});
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{SolriRio.Charts.DB.TRSDBGraphChart.TRSDBGraphChartClass._CLASS});
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{SolriRio.Charts.DB.TRSDBEQChart.TRSDBEQChartClass._CLASS});
		// This is the last registration. The database charts follow the same order as the plain
		// charts, with the guide chart at the end in both groups.
		Borland.Vcl.Units.Classes.RegisterComponents(System.Convert.ToString('R') + System.Convert.ToString('S') + System.Convert.ToString(' ') + System.Convert.ToString('C') + System.Convert.ToString('h') + System.Convert.ToString('a') + System.Convert.ToString('r') + System.Convert.ToString('t'), new Borland.Delphi.TMetaClass[]{SolriRio.Charts.DB.TRSDBGuideChart.TRSDBGuideChartClass._CLASS});
	}

	/// <summary>
	/// The static constructor calls this once, after all the dependent units are initialized. It is
	/// public and has no body, so calling it again from outside has no effect.
	/// </summary>
	public static void StaticInit() { }
}}
