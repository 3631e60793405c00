/*
 * Makes ten VCL and runtime units initialize before this one. The static constructor runs their
 * class constructors in the listed order, from System through Types, and then calls Initialize,
 * whose body is empty. Apart from that, the unit holds a single type field.
 */
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Design;
using Borland.Vcl.Design.Containers;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.ToolsApi;

namespace SolriRio.Common.Units
{
	public sealed class RSHintWindow
	{
		#region System

		#endregion System

		#region SysUtils

		#endregion SysUtils

		#region Classes

		#endregion Classes

		#region Windows

		#endregion Windows

		#region Controls

		#endregion Controls

		#region ExtCtrls

		#endregion ExtCtrls

		#region Messages

		#endregion Messages

		#region Graphics

		#endregion Graphics

		#region RSDeltaFont

		#endregion RSDeltaFont

		#region Forms

		#endregion Forms

		#region Types

		#endregion Types

		#region RSHintWindow

		#endregion RSHintWindow

		#region Initialization

		/// <summary>
		/// Holds one private static field of type TRSHintWindow, named after its type.
		/// </summary>
		private static class UnitTypes
		{
			private static TRSHintWindow TRSHintWindow;
		}

		/// <summary>
		/// Runs on first access to a static member such as Initialize. Each listed class
		/// constructor runs at most once per application domain, so units that another unit's
		/// constructor has already set up are skipped. Forms and Types run last, after Controls,
		/// ExtCtrls, Messages and Graphics.
		/// </summary>
		static RSHintWindow()
		{
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			}
			Initialize();
		}

		public static void Initialize()
		{
		}
		#endregion Initialization
	}

}
