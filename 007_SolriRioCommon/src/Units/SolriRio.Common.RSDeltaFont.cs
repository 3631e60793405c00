/*
 * Readies the system, SysUtils, Classes and Graphics units the first time this font unit is used,
 * then runs an empty Initialize. It declares no constants or registrations of its own.
 */
namespace SolriRio.Common.Units
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using SolriRio.Common;
	using System.Runtime.CompilerServices;

	public sealed class RSDeltaFont
	{
		private class UnitTypes // private
		{
			private TDeltaAttribute TDeltaAttribute;
			private TDeltaAttributes TDeltaAttributes;
			private TFontEvent TFontEvent;
			private TRSCustomDeltaFont TRSCustomDeltaFont;
			private TRSDeltaFont TRSDeltaFont;
		}

		static RSDeltaFont()
		{
			// Core units come first, followed by Graphics.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			Initialize();
		}

		public static void Initialize()
		{
		}
	}
}
