/*
 * Makes sure System, SysUtils, Classes, Graphics, Controls, Forms, ExtCtrls and StdCtrls have run
 * their class constructors, then runs its own empty initialization method.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.AI.Inference.Editors.Units
{
	public sealed class WizYesNoFrame
	{
		/// <summary>
		/// Because initialization is called last, anything added to it can rely on all eight units
		/// above being initialized.
		/// </summary>
		static WizYesNoFrame()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			initialization();
		}

		private sealed class __AutomaticFields__
		{
			private TYesNoFrame TYesNoFrame;
		}

		public static void initialization() /* unit initialization method */
		{
		}
	}
}
