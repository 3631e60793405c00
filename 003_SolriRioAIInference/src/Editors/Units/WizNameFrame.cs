/*
 * Initializes System, SysUtils, Classes, Graphics, Controls, Forms, ExtCtrls, StdCtrls and then
 * GEdit, before running its own initialization, which does nothing.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.VCL.Controls.Units;

namespace SolriRio.AI.Inference.Editors.Units
{
	public sealed class WizNameFrame
	{
		/// <summary>
		/// GEdit is forced last, after the VCL units. Each RunClassConstructor call returns at once
		/// if that type's class constructor has already executed.
		/// </summary>
		static WizNameFrame()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GEdit).TypeHandle);
			initialization();
		}

		private sealed class __AutomaticFields__
		{
			private TEnterNameFrame TEnterNameFrame;
		}

		/// <summary>
		/// Has no body, so nothing runs after the forced constructors.
		/// </summary>
		public static void initialization() /* unit initialization method */
		{
		}
	}
}
