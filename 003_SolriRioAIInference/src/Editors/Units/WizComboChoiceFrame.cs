/*
 * Triggers static initialization of System, SysUtils, Classes, Graphics, Controls, Forms, ExtCtrls
 * and StdCtrls, then calls an empty initialization method.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.AI.Inference.Editors.Units
{
	public sealed class WizComboChoiceFrame
	{
		/// <summary>
		/// Static constructors otherwise run lazily on first access; calling them here gives a
		/// fixed order that ends with this unit's initialization.
		/// </summary>
		static WizComboChoiceFrame()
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
			private TComboChoiceFrame TComboChoiceFrame;
		}

		public static void initialization() /* unit initialization method */
		{
		}
	}
}
