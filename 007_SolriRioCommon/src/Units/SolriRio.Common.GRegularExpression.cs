namespace SolriRio.Common.Units
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using SolriRio.Common;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Unit class for regular-expression types, metacharacters and state markers; it has no static
	/// constructor.
	/// </summary>
	public sealed class GRegularExpression
	{
		private class UnitTypes // private
		{
			private TRegExMatchType TRegExMatchType;
			private TRegExState TRegExState;
			private TRegExState[] TRegExStates;
			private ERXException ERXException;
		}

		public static void Initialize()
		{
		}

		/// <summary>
		/// Resource keys for pattern errors, in "unit:name" form.
		/// </summary>
		[TResourceKeyString]
		public const string SMissingCloseBracket = "SolriRio.Common.GRegularExpression:SMissingCloseBracket";

		[TResourceKeyString]
		public const string SMissingCloseParen = "SolriRio.Common.GRegularExpression:SMissingCloseParen";

		[TResourceKeyString]
		public const string SUnexpectedEnd = "SolriRio.Common.GRegularExpression:SUnexpectedEnd";

		[TResourceKeyString]
		public const string SUnexpectedMetaChar = "SolriRio.Common.GRegularExpression:SUnexpectedMetaChar";

		/// <summary>
		/// Character codes of the thirteen characters that act as regex operators.
		/// </summary>
		public static readonly byte[] MetaCharacters = new byte[13]
		{
			40,
			41,
			42,
			43,
			46,
			63,
			124,
			91,
			93,
			123,
			125,
			94,
			36,
		};

		/// <summary>
		/// Negative markers kept apart from real state numbers, which are zero or above.
		/// </summary>
		public const sbyte UnusedState = -1;

		public const sbyte ScanString = -2;
	}
}
