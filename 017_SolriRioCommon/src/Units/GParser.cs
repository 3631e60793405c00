/*
 * Defines the parser's whitespace and punctuation character sets and makes System, SysUtils and
 * Classes initialize before this unit; Initialize is empty.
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
	public sealed class GParser
	{
		#region System

		#endregion System

		#region SysUtils

		#endregion SysUtils

		#region Classes

		#endregion Classes

		#region GParser

		/// <summary>
		/// Holds only space, carriage return and line feed, with no tab, unlike
		/// GStreams.WhiteSpaceDelimiters. The punctuation set below has the same text as
		/// GStreams.PunctuationDelimiters, so a change to one does not reach the other.
		/// </summary>
		public const string ParserWHITESPACE = " \r\n";
		public const string ParserPUNCTUATION = ",./?<>;:\"[{]}`~!@#$%^&*()-=+\\|'";

		#endregion GParser

		#region Initialization

		private static class UnitTypes
		{
			private static TSkipTest TSkipTest;
			private static TGCustomParser TGCustomParser;
			private static TGParser TGParser;
		}

		static GParser()
		{
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			}
			Initialize();
		}

		public static void Initialize()
		{
		}
		#endregion Initialization
	}

}
