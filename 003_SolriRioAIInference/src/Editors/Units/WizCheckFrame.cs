/*
 * Runs the static constructors of System, SysUtils, Classes, Graphics, Controls, Forms, StdCtrls,
 * CheckLst, ExtCtrls and Buttons in that order, then an empty initialization step.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.AI.Inference.Editors.Units
{
	public sealed class WizCheckFrame
	{
		/// <summary>
		/// Executes once, when the class is first used. Each dependency is initialized before
		/// initialization is called, whatever order the runtime would otherwise pick.
		/// </summary>
		static WizCheckFrame()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CheckLst).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Buttons).TypeHandle);
			initialization();
		}

		private sealed class __AutomaticFields__
		{
			private TCheckFrame TCheckFrame;
		}

		/// <summary>
		/// Holds no statements.
		/// </summary>
		public static void initialization() /* unit initialization method */
		{
		}
	}
}
