/*
 * Forces static setup of System, SysUtils, Classes, Graphics, Controls, Forms, StdCtrls, CheckLst
 * and ExtCtrls, then calls an empty initialization method.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.AI.Inference.Editors.Units
{
	public sealed class WizSelectFrame
	{
		/// <summary>
		/// Runs once, on first use. CheckLst comes before ExtCtrls here, and each call is skipped
		/// for types already initialized.
		/// </summary>
		static WizSelectFrame()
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
			initialization();
		}

		private sealed class __AutomaticFields__
		{
			private TSelectFrame TSelectFrame;
		}

		/// <summary>
		/// Intentionally left with an empty body.
		/// </summary>
		public static void initialization() /* unit initialization method */
		{
		}
	}
}
