/*
 * Holds the regular-expression unit's error-message keys, a set of metacharacter bytes and two
 * negative state values. The unit has no static constructor, so its static field is initialized
 * some time before its first access, and Initialize has an empty body.
 */
using System.Runtime.InteropServices;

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
	public sealed class GRegularExpression
	{
		#region Resources

		/// <summary>
		/// Each value is a lookup key made of the namespace, a colon and the constant name, not the
		/// message text.
		/// </summary>
		[TResourceKeyString]
		public const string SMissingCloseBracket = "SolriRio.Common.GRegularExpression:SMissingCloseBracket";

		[TResourceKeyString]
		public const string SMissingCloseParen = "SolriRio.Common.GRegularExpression:SMissingCloseParen";

		[TResourceKeyString]
		public const string SUnexpectedEnd = "SolriRio.Common.GRegularExpression:SUnexpectedEnd";

		[TResourceKeyString]
		public const string SUnexpectedMetaChar = "SolriRio.Common.GRegularExpression:SUnexpectedMetaChar";

		#endregion Resources

		#region System

		/// <summary>
		/// Thirteen bytes in a readonly field. readonly stops the array from being reassigned but
		/// not its elements from being written, and any membership test would see such a write.
		/// </summary>
		public static readonly byte[] MetaCharacters = new byte[13] { 40, 41, 42, 43, 46, 63, 124, 91, 93, 123, 125, 94, 36 };

		#endregion System

		#region SysUtils

		#endregion SysUtils

		#region Classes

		#endregion Classes

		#region GRegularExpression

		/// <summary>
		/// Both values are negative, distinct and typed sbyte, so they compare correctly only
		/// against signed values.
		/// </summary>
		public const sbyte UnusedState = -1;
		public const sbyte ScanString = -2;

		#endregion GRegularExpression

		#region Initialization

		private static class UnitTypes
		{
			private static Borland.Delphi.AnsiChar TRegExChar;
			private static TRegExMatchType TRegExMatchType;
			private static TRegExState TRegExState;
			private static Borland.Delphi.AnsiString TRegExString;
			private static TRegExState[] TRegExStates;
			private static Borland.Delphi.AnsiString[] TRXStringArray;
			private static int[] TRXIntegerArray;
			private static ERXException ERXException;
		}

		public static void Initialize()
		{
		}
		#endregion Initialization
	}

}
