/*
 * Defines the chart library's exception type, derived from ERSException, with a nested class bm
 * that creates ERSChartException objects. Its three overrides of __n44d8890f883820620ec58307 match
 * the three constructor shapes. Its instance constructor links bm to the creator object of
 * ERSException through FClassParent.
 */
using System;
using SolriRio.Common;
using Borland.Delphi;
using System.Runtime.InteropServices;

namespace SolriRio.Charts
{
	[TUnitName("SolriRio.Charts.RSChartConsts")]
    public class ERSChartException : ERSException
    {
		[ComVisible(false),
		CLSCompliant(false)]
		public class bm : ERSException.__n80f18f23f0ca6aa98d0173de
		{
			public override object __n44d8890f883820620ec58307()
			{
				object i;
				i = new ERSChartException();
				return i;
			}

			public override object __n44d8890f883820620ec58307(string message)
			{
				object i;
				i = new ERSChartException(message);
				return i;
			}

			/// <summary>
			/// Passes innerException through unchanged, so the original failure stays reachable
			/// from the new exception.
			/// </summary>
			public override object __n44d8890f883820620ec58307(string message, Exception innerException)
			{
				object i;
				i = new ERSChartException(message, innerException);
				return i;
			}

			public bm()
			{
				this.FInstanceTypeHandle = typeof(ERSChartException).TypeHandle;
				this.FClassParent = ERSException.__n80f18f23f0ca6aa98d0173de.__nb235c1e93c71e7796b98d39c;
			}

			/// <summary>
			/// Stores a single bm in ev before forcing ERSChartException's static constructor, so
			/// ev is already set while that type initializes.
			/// </summary>
			static bm()
			{
				 bm.ev = new ERSChartException.bm();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ERSChartException).TypeHandle);
			}
    	}
    }
}
