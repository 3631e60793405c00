/*
 * Supplies the class reference used to create TRSPageControl controls: the static constructor
 * stores one shared MetaClass in Instance, each instance records TRSPageControl's type handle and
 * its parent's class reference, and the override builds a new control for a given owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio.VCL.Controls
{
	[Borland.Delphi.TUnitNameAttribute("SolriRio.VCL.Controls.RSPageControl")]
	public class TRSPageControl : Borland.Vcl.TPageControl
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class MetaClass : Borland.Vcl.TPageControl.__ne75938d8f0337acbf550edc5
		{
			static MetaClass()
			{
				Instance = new MetaClass();
				// Runs only after Instance is assigned, so TRSPageControl is initialised once this
				// reference is first used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSPageControl).TypeHandle);
			}
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TRSPageControl).TypeHandle;
				FClassParent = Borland.Vcl.TPageControl.__ne75938d8f0337acbf550edc5.__nb235c1e93c71e7796b98d39c;
			}
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				// The owner passed in is handed straight to the control's constructor.
				object result = new TRSPageControl(AOwner);
				return result;
			}
		}
	}
}
