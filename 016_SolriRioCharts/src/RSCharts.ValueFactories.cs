using System;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common;
using System.Runtime.InteropServices;
namespace SolriRio.Charts
{
	[TUnitName("SolriRio.Charts.RSCharts")]
	public partial class TRSEQChartValue : TRSChartValue
	{
		[ComVisible(false),
		CLSCompliant(false)]
		public class bb : TRSChartValue.ChartValueFactory
		{
			public static bb ek;
			public override object __n44d8890f883820620ec58307(TCollection Collection)
			{
				object i;
				// Creates the value inside the given collection, so the new item belongs to that
				// collection rather than to this helper.
				i = new TRSEQChartValue(Collection);
				return i;
			}

			public bb()
			{
				// The helper records which value type it builds, letting the registration code map
				// the helper back to TRSEQChartValue.
				this.FInstanceTypeHandle = typeof(TRSEQChartValue).TypeHandle;
				this.FClassParent = TRSChartValue.ChartValueFactory.Instance;
			}

			static bb()
			{
				 bb.ek = new TRSEQChartValue.bb();
				// Forces the value type's static constructor to run now, so its static setup is
				// done before this helper is first used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSEQChartValue).TypeHandle);
			}
	    }
	}
	
	[TUnitName("SolriRio.Charts.RSCharts")]
	public partial class TRS3DChartValue : TRS2DChartValue
	{
		[ComVisible(false),
		CLSCompliant(false)]
		public class be : TRS2DChartValue.Chart2DValueFactory
		{
			public static be en;
			public override object __n44d8890f883820620ec58307(TCollection Collection)
			{
				object i;
				i = new TRS3DChartValue(Collection);
				return i;
			}

			public be()
			{
				this.FInstanceTypeHandle = typeof(TRS3DChartValue).TypeHandle;
				// Both the 3D and arrow helpers name the same parent helper, since both value
				// types derive from TRS2DChartValue.
				this.FClassParent = TRS2DChartValue.Chart2DValueFactory.instance;
			}

			static be()
			{
				 // The single shared instance is assigned before the value type's static
				 // constructor runs.
				 be.en = new TRS3DChartValue.be();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRS3DChartValue).TypeHandle);
			}
		}
	}
	
	[TUnitName("SolriRio.Charts.RSCharts")]
	public partial class TRSArrowChartValue : TRS2DChartValue
	{
		[ComVisible(false),
		CLSCompliant(false)]
		public class bg : TRS2DChartValue.Chart2DValueFactory
		{
			public static bg ep;
			public override object __n44d8890f883820620ec58307(TCollection Collection)
			{
				object i;
				i = new TRSArrowChartValue(Collection);
				return i;
			}

			public bg()
			{
				this.FInstanceTypeHandle = typeof(TRSArrowChartValue).TypeHandle;
				this.FClassParent = TRS2DChartValue.Chart2DValueFactory.instance;
			}

			static bg()
			{
				 bg.ep = new TRSArrowChartValue.bg();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSArrowChartValue).TypeHandle);
			}
		}
	}
}
