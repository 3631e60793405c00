using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio.VCL.Controls
{
	[Borland.Delphi.TUnitNameAttribute("SolriRio.VCL.Controls.GEdit")]
	public class TGEdit : Borland.Vcl.TEdit
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class MetaClass : Borland.Vcl.TEdit.__nf879fcaef5ed11a2535ec8ac
		{
			static MetaClass()
			{
				Instance = new MetaClass();
				// Forcing TGEdit's class constructor right after Instance is set means the control type
				// is initialised whenever this reference is first reached.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGEdit).TypeHandle);
			}
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TGEdit).TypeHandle;
				// The parent is TEdit's reference, mirroring TGEdit's base class.
				FClassParent = Borland.Vcl.TEdit.__nf879fcaef5ed11a2535ec8ac.__nb235c1e93c71e7796b98d39c;
			}
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				// The owner passes unchanged to the TGEdit constructor.
				object result = new TGEdit(AOwner);
				return result;
			}
		}
	}
}
