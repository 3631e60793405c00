/*
 * Three nested factories create chart value objects for a TCollection. Each overrides
 * __n44d8890f883820620ec58307 to construct its outer chart value type with the given collection
 * and return it as object. Each constructor records the outer type's handle and sets FClassParent
 * to the factory instance of the parent chart value class, so the factory links follow the class
 * hierarchy. Each static constructor fills the shared Instance field first and then forces the
 * outer type's static constructor to run.
 */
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
		public class EQChartValueFactory : TRSChartValue.ChartValueFactory
		{
			public static EQChartValueFactory Instance;
			public override object __n44d8890f883820620ec58307(TCollection Collection)
			{
				object i;
				i = new TRSEQChartValue(Collection);
				return i;
			}

			public EQChartValueFactory()
			{
				this.FInstanceTypeHandle = typeof(TRSEQChartValue).TypeHandle;
				// TRSEQChartValue derives directly from TRSChartValue, so its parent link is the
				// base factory's Instance.
				this.FClassParent = TRSChartValue.ChartValueFactory.Instance;
			}

			static EQChartValueFactory()
			{
				 EQChartValueFactory.Instance = new TRSEQChartValue.EQChartValueFactory();
				// Instance is assigned one line earlier, so it is already non-null when
				// TRSEQChartValue's static constructor runs.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSEQChartValue).TypeHandle);
			}
	    }
	}
	
	[TUnitName("SolriRio.Charts.RSCharts")]
	public partial class TRS3DChartValue : TRS2DChartValue
	{
		[ComVisible(false),
		CLSCompliant(false)]
		public class Chart3DValueFactory : TRS2DChartValue.Chart2DValueFactory
		{
			public static Chart3DValueFactory Instance;
			public override object __n44d8890f883820620ec58307(TCollection Collection)
			{
				object i;
				i = new TRS3DChartValue(Collection);
				return i;
			}

			public Chart3DValueFactory()
			{
				this.FInstanceTypeHandle = typeof(TRS3DChartValue).TypeHandle;
				// TRS3DChartValue and TRSArrowChartValue both derive from TRS2DChartValue, so both
				// factories use Chart2DValueFactory.instance as their parent.
				this.FClassParent = TRS2DChartValue.Chart2DValueFactory.instance;
			}

			static Chart3DValueFactory()
			{
				 Chart3DValueFactory.Instance = new TRS3DChartValue.Chart3DValueFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRS3DChartValue).TypeHandle);
			}
		}
	}
	
	[TUnitName("SolriRio.Charts.RSCharts")]
	public partial class TRSArrowChartValue : TRS2DChartValue
	{
		[ComVisible(false),
		CLSCompliant(false)]
		public class ArrowChartValueFactory : TRS2DChartValue.Chart2DValueFactory
		{
			public static ArrowChartValueFactory Instance;
			public override object __n44d8890f883820620ec58307(TCollection Collection)
			{
				object i;
				// The new value is bound to Collection when it is created.
				i = new TRSArrowChartValue(Collection);
				return i;
			}

			public ArrowChartValueFactory()
			{
				this.FInstanceTypeHandle = typeof(TRSArrowChartValue).TypeHandle;
				this.FClassParent = TRS2DChartValue.Chart2DValueFactory.instance;
			}

			static ArrowChartValueFactory()
			{
				 ArrowChartValueFactory.Instance = new TRSArrowChartValue.ArrowChartValueFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSArrowChartValue).TypeHandle);
			}
		}
	}
}
