/*
 * Holds the whitespace and punctuation sets used to split parser input. The static constructor
 * only readies the system, SysUtils and Classes units.
 */
namespace SolriRio.Common.Units
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using SolriRio.Common;
	using System.Runtime.CompilerServices;

	public sealed class GParser
	{
		private class UnitTypes // private
		{
			private TSkipTest TSkipTest;
			private TGCustomParser TGCustomParser;
			private TGParser TGParser;
		}

		static GParser()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// Only space, carriage return and line feed. Tab is not included, unlike
		/// GStreams.WhiteSpaceDelimiters.
		/// </summary>
		public const string ParserWHITESPACE = " \r\n";

		/// <summary>
		/// Matches GStreams.PunctuationDelimiters character for character. Underscore is not in the
		/// set.
		/// </summary>
		public const string ParserPUNCTUATION = ",./?<>;:\"[{]}`~!@#$%^&*()-=+\\|'";

		public static void Initialize()
		{
		}
	}
}
