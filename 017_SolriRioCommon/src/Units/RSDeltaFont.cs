/*
 * Makes System, SysUtils, Classes and Graphics initialize, in that order, and then calls
 * Initialize, which does nothing.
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
	public sealed class RSDeltaFont
	{
		#region System

		#endregion System

		#region SysUtils

		#endregion SysUtils

		#region Classes

		#endregion Classes

		#region Graphics

		#endregion Graphics

		#region RSDeltaFont

		#endregion RSDeltaFont

		#region Initialization

		/// <summary>
		/// Five private static fields, each named after the type it is declared as.
		/// </summary>
		private static class UnitTypes
		{
			private static TDeltaAttribute TDeltaAttribute;
			private static TDeltaAttributes TDeltaAttributes;
			private static TFontEvent TFontEvent;
			private static TRSCustomDeltaFont TRSCustomDeltaFont;
			private static TRSDeltaFont TRSDeltaFont;
		}

		/// <summary>
		/// Graphics runs last, after Classes, so Classes has already been initialized by the time
		/// Graphics' class constructor runs.
		/// </summary>
		static RSDeltaFont()
		{
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			}
			Initialize();
		}

		public static void Initialize()
		{
		}
		#endregion Initialization
	}

}
