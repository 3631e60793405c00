/*
 * Defines the delimiter, newline, indent, float-format, escape and quote constants for text
 * handling. It also defines resource keys for seek, buffer, reader, writer, token-hint and
 * unbalanced-string errors. The static constructor readies the system, variant, helper and Windows
 * units before the empty Initialize runs.
 */
namespace SolriRio.Common.Units
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using SolriRio.Common;
	using System.Runtime.CompilerServices;

	public sealed class GStreams
	{
		private class UnitTypes // private
		{
			private TBufferState TBufferState;
			private byte[] TBufferType;
			private TGBufferStream TGBufferStream;
			private TGTextStream TGTextStream;
			private TStreamTokenType TStreamTokenType;
			private TStreamTokenTypes TStreamTokenTypes;
		}

		static GStreams()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RSConstants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(InterfaceCollections).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CommonInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(HelperFunctions).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// Keys are the unit name and the identifier joined by a colon. They are not message text.
		/// </summary>
		[TResourceKeyString]
		public const string SSeekError = "SolriRio.Common.GStreams:SSeekError";

		[TResourceKeyString]
		public const string SInvalidOrigin = "SolriRio.Common.GStreams:SInvalidOrigin";

		[TResourceKeyString]
		public const string SPutBackOverflow = "SolriRio.Common.GStreams:SPutBackOverflow";

		[TResourceKeyString]
		public const string SSeekPastEof = "SolriRio.Common.GStreams:SSeekPastEof";

		[TResourceKeyString]
		public const string SInvalidBufferSize = "SolriRio.Common.GStreams:SInvalidBufferSize";

		[TResourceKeyString]
		public const string SInvalidBufferState = "SolriRio.Common.GStreams:SInvalidBufferState";

		[TResourceKeyString]
		public const string SNoReaderDefined = "SolriRio.Common.GStreams:SNoReaderDefined";

		[TResourceKeyString]
		public const string SNoWriterDefined = "SolriRio.Common.GStreams:SNoWriterDefined";

		[TResourceKeyString]
		public const string SInvalidBaseTokenHint = "SolriRio.Common.GStreams:SInvalidBaseTokenHint";

		[TResourceKeyString]
		public const string SUnbalancedString = "SolriRio.Common.GStreams:SUnbalancedString";

		/// <summary>
		/// Carriage return followed by line feed.
		/// </summary>
		public static readonly string NewLineString = "\x000D" + "\x000A";

		public static readonly string IndentString = "    ";

		/// <summary>
		/// Space, carriage return, line feed and tab. GParser.ParserWHITESPACE lacks the tab.
		/// </summary>
		public static readonly string WhiteSpaceDelimiters = " " +
			"\x000D" +
			"\x000A" +
			"\x0009";

		/// <summary>
		/// The \x escapes produce the two curly braces, so the full set equals
		/// GParser.ParserPUNCTUATION. The char operands become text through string concatenation.
		/// </summary>
		public static readonly string PunctuationDelimiters = ",./?<>;:\"" +
			"[\x007B]\x007D" +
			"`~!@#$%^&*()-=" +
			'+' +
			'\\' +
			'|' +
			'\'';

		/// <summary>
		/// A Format-style pattern with four decimals, so 3.14159 becomes 3.1416.
		/// </summary>
		public const string FloatFormatStr = "%.4f";

		public const char SEscapeChar = '\\';

		public const char SStringChar = '"';

		public static void Initialize()
		{
		}
	}
}
