/*
 * Declares small chart types: a pair of logarithmic-type values, a chart exception, and a pair of
 * doubles for percent and cycle. Each type's static constructor makes the RSChartConsts static
 * constructor run before the type is first used, so that class's static state is set up first.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using SolriRio.Charts.Units;
using SolriRio.Common;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SolriRio.Charts
{
	[StructLayout(LayoutKind.Auto)]
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public struct TRSLogarithmicTypePart
	{
		public TRSLogarithmicType Left;

		public TRSLogarithmicType Right;

		static TRSLogarithmicTypePart()
		{
			// The runtime runs a static constructor at most once, so repeating this call in each
			// type does no extra setup.
			RuntimeHelpers.RunClassConstructor(typeof(RSChartConsts).TypeHandle);
		}
	}

	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public class ERSChartException : ERSException
	{
		static ERSChartException()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RSChartConsts).TypeHandle);
		}

		public ERSChartException()
		{
		}

		public ERSChartException(string message) : base(message)
		{
		}

		public ERSChartException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	[StructLayout(LayoutKind.Auto)]
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public struct TLogCycle
	{
		public double Percent;

		public double Cycle;

		static TLogCycle()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RSChartConsts).TypeHandle);
		}
	}
}
