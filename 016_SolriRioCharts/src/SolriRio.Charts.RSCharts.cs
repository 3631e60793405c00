/*
 * Two chart value classes, TRS3DChartValue and TRSArrowChartValue, each get a nested metaclass
 * derived from TRS2DChartValue.ah. Each metaclass stores its value type's handle and takes
 * TRS2DChartValue.ah.dk as parent. Its static constructor places a singleton in an inherited field
 * before it runs the value class's static constructor. Its override of __n44d8890f883820620ec58307
 * passes the given TCollection to the matching constructor, so a caller holding only the metaclass
 * creates an item of the right class.
 */
namespace SolriRio.Charts
{
	using System;
	using System.Drawing.Text;
	using System.Security;
	using System.Security.Permissions;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	using global::Borland.Delphi;
	using global::Borland.Vcl;
	using global::SolriRio.Common;

	/// <summary>
	/// Inherits from TRS2DChartValue
	/// </summary>
	[Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
	public partial class TRS3DChartValue : TRS2DChartValue
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class bb : TRS2DChartValue.ah
		{
			public bb()
			{
				FInstanceTypeHandle = typeof(TRS3DChartValue).TypeHandle;
				FClassParent = TRS2DChartValue.ah.dk;
			}
			static bb()
			{
				// The singleton is stored in eg first; only then is TRS3DChartValue's static
				// constructor forced, so that constructor already sees it.
				eg = new TRS3DChartValue.bb();
				RuntimeHelpers.RunClassConstructor(typeof(TRS3DChartValue).TypeHandle);
			}
			public override System.Object __n44d8890f883820620ec58307(Borland.Vcl.TCollection Collection)
			{
				System.Object result = new TRS3DChartValue(Collection);
				return result;
			}
		}
	}

	/// <summary>
	/// Inherits from TRS2DChartValue
	/// </summary>
	[Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
	public partial class TRSArrowChartValue : TRS2DChartValue
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class bd : TRS2DChartValue.ah
		{
			public bd()
			{
				FInstanceTypeHandle = typeof(TRSArrowChartValue).TypeHandle;
				FClassParent = TRS2DChartValue.ah.dk;
			}
			static bd()
			{
				// The order matches bb: ei is set before TRSArrowChartValue's static constructor
				// runs.
				ei = new TRSArrowChartValue.bd();
				RuntimeHelpers.RunClassConstructor(typeof(TRSArrowChartValue).TypeHandle);
			}
			public override System.Object __n44d8890f883820620ec58307(Borland.Vcl.TCollection Collection)
			{
				// bb yields a TRS3DChartValue here; this override yields an arrow value, and both
				// pass Collection straight through.
				System.Object result = new TRSArrowChartValue(Collection);
				return result;
			}
		}
	}
}
