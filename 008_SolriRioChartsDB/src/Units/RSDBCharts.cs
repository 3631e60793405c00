/*
 * Unit class for the database chart types. Its static constructor runs the class constructors of
 * the runtime, SysUtils, Classes, Db and the chart units before calling Initialize. Any type that
 * touches this class, such as TRSDBPieChart, therefore finds those units ready.
 */
namespace SolriRio.Charts.DB.Units
{
	using Borland.Delphi;
	using Borland.Vcl.Units;
	using SolriRio.Charts.Units;
	public sealed class RSDBCharts
	{
		/// <summary>
		/// RunClassConstructor runs a type's class constructor at most once, so a type that is
		/// already initialised is not set up again.
		/// </summary>
		static RSDBCharts()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RSChartConsts).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RSChartPanel).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RSCharts).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RSGraphCharts).TypeHandle);
			RSDBCharts.Initialize();
		}
		public static void Initialize()
		{
		}
		/// <summary>
		/// Static fields typed with the unit's field list, delegate and chart classes, kept inside
		/// a private nested class.
		/// </summary>
		private static class UnitTypes
		{
			private static string[] TRSDBChartValueFields;
			private static TRSChartFieldEvent TRSChartFieldEvent;
			private static TRSChartScrollEvent TRSChartScrollEvent;
			private static TRSChartDataLink TRSChartDataLink;
			private static TRSDBAreaChart TRSDBAreaChart;
			private static TRSDBArrowChart TRSDBArrowChart;
			private static TRSDBBarChart TRSDBBarChart;
			private static TRSDBEQChart TRSDBEQChart;
			private static TRSDBGraphChart TRSDBGraphChart;
			private static TRSDBLineChart TRSDBLineChart;
			private static TRSDBGuideChart TRSDBGuideChart;
			private static TRSDBPointChart TRSDBPointChart;
			private static TRSDBShapeChart TRSDBShapeChart;
			private static TRSDBChartInChart TRSDBChartInChart;
			private static TRSDBPieChart TRSDBPieChart;
		}
	}
}
