using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio.VCL.Controls
{
	[Borland.Delphi.TUnitNameAttribute("SolriRio.VCL.Controls.GListBox")]
	public class TGListBox : Borland.Vcl.TListBox
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : Borland.Vcl.TListBox.__nc9aa52b87b0ed6aa1569e71a
		{
			static MetaClass()
			{
				Instance = new MetaClass();
				// Forces TGListBox's class constructor to run right after Instance is assigned, so the
				// control type is initialised the first time this reference is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGListBox).TypeHandle);
			}
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TGListBox).TypeHandle;
				// The parent link is TListBox's reference, matching TGListBox's base class.
				FClassParent = Borland.Vcl.TListBox.__nc9aa52b87b0ed6aa1569e71a.__nb235c1e93c71e7796b98d39c;
			}
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				// The result is returned as object.
				object result = new TGListBox(AOwner);
				return result;
			}
		}
	}
}
