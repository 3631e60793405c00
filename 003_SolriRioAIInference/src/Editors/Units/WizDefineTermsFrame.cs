/*
 * Brings up fifteen units' static state before its own empty initialization. These are the base
 * System, SysUtils and Classes units; the Graphics, Controls, Forms, ActnList, StdCtrls, ExtCtrls,
 * ImgList and Buttons units; and the GEdit, IEInterfaces, IEValue and IEConsts units.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.AI.Inference.Units;
using SolriRio.VCL.Controls.Units;

namespace SolriRio.AI.Inference.Editors.Units
{
	public sealed class WizDefineTermsFrame
	{
		/// <summary>
		/// The list runs strictly in this order, with IEValue and IEConsts last.
		/// RunClassConstructor skips any type already initialized.
		/// </summary>
		static WizDefineTermsFrame()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ActnList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IEInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ImgList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GEdit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IEValue).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IEConsts).TypeHandle);
			initialization();
		}

		private sealed class __AutomaticFields__
		{
			private TGetTermEvent TGetTermEvent;
			private TDefineTermsFrame TDefineTermsFrame;
		}

		/// <summary>
		/// Empty; all the work happens in the class constructors run above.
		/// </summary>
		public static void initialization() /* unit initialization method */
		{
		}
	}
}
