/*
 * Gathers the stream unit's error-message keys along with the text-formatting and delimiter
 * constants, and makes nine dependency units initialize, in the listed order, before Initialize
 * runs; Initialize has an empty body. The const members are substituted where they are used, while
 * the static readonly strings are read at run time. Only the readonly strings therefore pick up a
 * changed value without callers being rebuilt.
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
	public sealed class GStreams
	{
		#region Resources

		/// <summary>
		/// Eleven values, each a lookup key made of the namespace, a colon and the constant name,
		/// not the message itself.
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
		public const string SPreamblePastEof = "SolriRio.Common.GStreams:SPreamblePastEof";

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

		#endregion Resources

		#region System

		/// <summary>
		/// A Format-style pattern that gives four decimal places: 3.14159 becomes 3.1416 and 2
		/// becomes 2.0000.
		/// </summary>
		public const string FloatFormatStr = "%.4f";
		/// <summary>
		/// Carriage return followed by line feed, two characters in all.
		/// </summary>
		public static readonly string NewLineString = "\r\n";
		public static readonly string IndentString = "    ";
		/// <summary>
		/// Space, carriage return, line feed and tab. GParser.ParserWHITESPACE has the same
		/// characters except the tab.
		/// </summary>
		public static readonly string WhiteSpaceDelimiters = " \r\n\t";
		/// <summary>
		/// Same text as GParser.ParserPUNCTUATION; the backslash appears once, written as an
		/// escape.
		/// </summary>
		public static readonly string PunctuationDelimiters = ",./?<>;:\"[{]}`~!@#$%^&*()-=+\\|'";

		#endregion System

		#region SysUtils

		#endregion SysUtils

		#region Classes

		#endregion Classes

		#region Windows

		#endregion Windows

		#region Structures

		/// <summary>
		/// A single backslash and a double-quote character. As consts they are substituted at each
		/// place they are used.
		/// </summary>
		public const char SEscapeChar = '\\';
		public const char SStringChar = '"';

		#endregion Structures

		#region CommonInterfaces

		#endregion CommonInterfaces

		#region InterfaceCollections

		#endregion InterfaceCollections

		#region RSConstants

		#endregion RSConstants

		#region Variants

		#endregion Variants

		#region HelperFunctions

		#endregion HelperFunctions

		#region GStreams

		#endregion GStreams

		#region Initialization

		private static class UnitTypes
		{
			private static TBufferState TBufferState;
			private static byte[] TBufferType;
			private static TGBufferStream TGBufferStream;
			private static TGTextStream TGTextStream;

			private static TStreamTokenType TStreamTokenType;
			private static TStreamTokenTypes TStreamTokenTypes;
		}

		/// <summary>
		/// RSConstants, InterfaceCollections and CommonInterfaces run before HelperFunctions and
		/// Windows. Any of these that an earlier unit has already initialized is skipped, because
		/// each class constructor runs at most once.
		/// </summary>
		static GStreams()
		{
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RSConstants).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InterfaceCollections).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CommonInterfaces).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelperFunctions).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			}
			Initialize();
		}

		public static void Initialize()
		{
		}
		#endregion Initialization
	}

}
