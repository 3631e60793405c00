/*
 * Nested metaclass for ERSChartException: a singleton factory that records the exception's type
 * handle and builds new ERSChartException objects through three overloads of
 * __n44d8890f883820620ec58307. The overloads take no arguments, a message, or a message with an
 * inner exception, and each passes its arguments to the matching constructor.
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

	[Borland.Delphi.TUnitName("SolriRio.Charts.RSChartConsts")]
	public partial class ERSChartException : SolriRio.Common.ERSException
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliant(false)]
		public class ChartExceptionFactory : SolriRio.Common.ERSException.MetaClass
		{
			public static ChartExceptionFactory Instance;
			public ChartExceptionFactory()
			{
				FInstanceTypeHandle = typeof(ERSChartException).TypeHandle;
				// The parent link points at the base metaclass's shared Instance, so this
				// factory's chain follows the exception's own inheritance.
				FClassParent = SolriRio.Common.ERSException.MetaClass.Instance;
			}
			/// <summary>
			/// The instance is published in Instance before ERSChartException's static constructor runs.
			/// </summary>
			static ChartExceptionFactory()
			{
				Instance = new ERSChartException.ChartExceptionFactory();
				// Forcing the exception's static constructor after the assignment means any static
				// setup it does can already read Instance.
				RuntimeHelpers.RunClassConstructor(typeof(ERSChartException).TypeHandle);
			}
			public override System.Object __n44d8890f883820620ec58307()
			{
				System.Object result = new ERSChartException();
				return result;
			}
			public override System.Object __n44d8890f883820620ec58307(System.String message)
			{
				System.Object result = new ERSChartException(message);
				return result;
			}
			public override System.Object __n44d8890f883820620ec58307(System.String message, System.Exception innerException)
			{
				System.Object result = new ERSChartException(message, innerException);
				return result;
			}
		}
	}
}
