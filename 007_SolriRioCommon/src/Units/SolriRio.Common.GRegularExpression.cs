/*
 * Gathers the error resource keys, a meta-character byte table and the state constants of a
 * regular-expression unit. Alongside them is a library of pattern strings for numbers, calendar
 * fields, ISO 8601 durations and date-times, and XML Schema lexical types. Composite patterns
 * contain their fragments pasted in as text, so editing a fragment such as rgxHour leaves the
 * composites unchanged. No pattern carries ^ or $ anchors.
 */
namespace SolriRio.Common.Units
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using SolriRio.Common;
	using System.Runtime.CompilerServices;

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

		[TResourceKeyString]
		public const string SMissingCloseBracket = "SolriRio.Common.GRegularExpression:SMissingCloseBracket";

		[TResourceKeyString]
		public const string SMissingCloseParen = "SolriRio.Common.GRegularExpression:SMissingCloseParen";

		[TResourceKeyString]
		public const string SUnexpectedEnd = "SolriRio.Common.GRegularExpression:SUnexpectedEnd";

		[TResourceKeyString]
		public const string SUnexpectedMetaChar = "SolriRio.Common.GRegularExpression:SUnexpectedMetaChar";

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

		public const sbyte UnusedState = -1;

		public const sbyte ScanString = -2;

		// The patterns of the newer build, moved here from 017 Units/GRegularExpression.cs.
		/// <summary>
		/// Contains a %s placeholder and must be formatted with the inner pattern before use. For
		/// example, "abc" becomes "(abc)?".
		/// </summary>
		public const string rgxOptional = "(%s)?";
		/// <summary>
		/// Matches one ASCII punctuation character. Most characters in the class are escaped,
		/// underscore is included and the caret is left out.
		/// </summary>
		public const string rgxPunctuation = "[!\"#\\$%&'\\(\\)\\*\\+,\\-\\./:;<=>\\?@\\[\\\\\\]_`{|}~]";
		public const string rgxYear = "([0-9]?[0-9]?[0-9]?[0-9])";
		public const string rgx4DigitYear = "([0-9][0-9][0-9][0-9])";
		/// <summary>
		/// Three digits from 001 to 366. 00[1-9] covers 001–009, 0[1-9][0-9] covers 010–099,
		/// [1-2][0-9][0-9] covers 100–299, 3[0-5][0-9] covers 300–359 and 36[0-6] covers 360–366.
		/// </summary>
		public const string rgx3DigitDayOfYear = "(00[1-9]|0[1-9][0-9]|[1-2][0-9][0-9]|3[0-5][0-9]|36[0-6])";
		public const string rgxMonth = "([1-9]|1[0-2])";
		public const string rgx2DigitMonth = "(0[1-9]|1[0-2])";
		/// <summary>
		/// Day 1–31 with no check against the month, so 31 passes wherever this fragment is
		/// embedded.
		/// </summary>
		public const string rgxDayOfMonth = "([1-9]|[1-2][0-9]|3[0-1])";
		public const string rgxDayOfWeek = "([1-7])";
		public const string rgx2DigitDayOfMonth = "(0[1-9]|[1-2][0-9]|3[0-1])";
		/// <summary>
		/// The alternatives cover 01–09, 0–49 (one or two digits) and 50–52. The two-digit form
		/// below allows 00–51.
		/// </summary>
		public const string rgxWeekOfYear = "(0[1-9]|[1-4]?[0-9]|5[0-2])";
		public const string rgx2DigitWeekOfYear = "([0-4][0-9]|5[0-1])";
		public const string rgxHour = "([0-1]?[0-9]|2[0-3])";
		public const string rgx2DigitHour = "([0-1][0-9]|2[0-3])";
		public const string rgxMinuteSecond = "([0-5]?[0-9])";
		public const string rgx2DigitMinuteSecond = "([0-5][0-9])";
		public const string rgx3CharMonth = "(Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec)";
		/// <summary>
		/// The standard form starts with P and an optional year count. Next comes either a month
		/// and day count or a week and weekday count, then an optional T with hours, minutes and
		/// seconds. P1Y2M3DT4H5M6S matches as 1Y, 2M, 3D and T4H5M6S. Every part is optional, so P
		/// alone also matches.
		/// </summary>
		public const string rgxISO8601DurationStd = "P(([0-9]?[0-9]?[0-9]?[0-9])Y)?((([1-9]|1[0-2])M)?(([1-9]|[1-2][0-9]|3[0-1])D)?|((0[1-9]|[1-4]?[0-9]|5[0-2])W)?(([1-7])D)?)?(T(([0-1]?[0-9]|2[0-3])H)?(([0-5]?[0-9])M)?(([0-5]?[0-9])S)?)?";
		public const string rgxISO8601DurationAlt = "P([0-9][0-9][0-9][0-9])((\\-?(0[1-9]|1[0-2]))(\\-?(0[1-9]|[1-2][0-9]|3[0-1]))?)?((T| +)(([0-1][0-9]|2[0-3]))(\\:?([0-5][0-9]))?(\\:?([0-5][0-9]))?)?";
		/// <summary>
		/// The standard and alternative forms joined by | inside one outer group. The text is
		/// copied in, so any edit to either form must be repeated here.
		/// </summary>
		public const string rgxISO8601Duration = "(P(([0-9]?[0-9]?[0-9]?[0-9])Y)?((([1-9]|1[0-2])M)?(([1-9]|[1-2][0-9]|3[0-1])D)?|((0[1-9]|[1-4]?[0-9]|5[0-2])W)?(([1-7])D)?)?(T(([0-1]?[0-9]|2[0-3])H)?(([0-5]?[0-9])M)?(([0-5]?[0-9])S)?)?|P([0-9][0-9][0-9][0-9])((\\-?(0[1-9]|1[0-2]))(\\-?(0[1-9]|[1-2][0-9]|3[0-1]))?)?((T| +)(([0-1][0-9]|2[0-3]))(\\:?([0-5][0-9]))?(\\:?([0-5][0-9]))?)?)";
		public const string rgxISO8601TimeZone = "(Z|(\\+|\\-)(([0-1][0-9]|2[0-3]))(\\:?([0-5][0-9]))?(\\:?([0-5][0-9]))?)";
		/// <summary>
		/// A four-digit year, then either -MM with an optional -DD or a three-digit ordinal day.
		/// Hyphens are optional. After that comes an optional time, introduced by T or spaces, and
		/// an optional time-zone suffix.
		/// </summary>
		public const string rgxISO8601DateTime = "([0-9][0-9][0-9][0-9])((\\-?(0[1-9]|1[0-2]))(\\-?(0[1-9]|[1-2][0-9]|3[0-1]))?|(\\-?(00[1-9]|0[1-9][0-9]|[1-2][0-9][0-9]|3[0-5][0-9]|36[0-6])))?((T| +)(([0-1][0-9]|2[0-3]))(\\:?([0-5][0-9]))?(\\:?([0-5][0-9]))?(Z|(\\+|\\-)(([0-1][0-9]|2[0-3]))(\\:?([0-5][0-9]))?(\\:?([0-5][0-9]))?)?)?";
		public const string rgxXSDgYear = "([0-9][0-9][0-9][0-9])(Z|(\\+|\\-)(([0-1][0-9]|2[0-3]))(\\:?([0-5][0-9]))?(\\:?([0-5][0-9]))?)?";
		public const string rgxXSDgMonth = "\\-\\-(0[1-9]|1[0-2])(Z|(\\+|\\-)(([0-1][0-9]|2[0-3]))(\\:?([0-5][0-9]))?(\\:?([0-5][0-9]))?)?";
		public const string rgxXSDgYearMonth = "([0-9][0-9][0-9][0-9])\\-(0[1-9]|1[0-2])(Z|(\\+|\\-)(([0-1][0-9]|2[0-3]))(\\:?([0-5][0-9]))?(\\:?([0-5][0-9]))?)?";
		public const string rgxXSDgDay = "\\-\\-\\-(0[1-9]|[1-2][0-9]|3[0-1])(Z|(\\+|\\-)(([0-1][0-9]|2[0-3]))(\\:?([0-5][0-9]))?(\\:?([0-5][0-9]))?)?";
		public const string rgxXSDgMonthDay = "\\-\\-(0[1-9]|1[0-2])\\-(0[1-9]|[1-2][0-9]|3[0-1])(Z|(\\+|\\-)(([0-1][0-9]|2[0-3]))(\\:?([0-5][0-9]))?(\\:?([0-5][0-9]))?)?";
		/// <summary>
		/// Any run of hex digits, including none and including odd lengths.
		/// </summary>
		public const string rgxXSDHexBinary = "[0-9a-fA-F]*";
		public const string rgxXSDBase64Binary = "[0-9a-zA-Z|\\+|/|=]*";
		public const string rgxXSDanyURI = ".*";
		public const string rgxXSDhttpURI = "https?://.*";
		public const string rgxXSDLanguage = "[a-zA-Z]+(\\-[a-zA-Z]+)?";
		public const string rgxXSDNMToken = "[a-zA-Z0-9\\-\\:\\.]+";
		public const string rgxXSDNMTokens = "( *[a-zA-Z0-9\\-\\:\\.]+)( +[a-zA-Z0-9\\-\\:\\.]+ *)*";
		public const string rgxXSDName = "[a-zA-Z][a-zA-Z0-9\\-\\:\\.]*";
		/// <summary>
		/// NCName, ID, IDRef and Entity have identical text. Unlike rgxXSDName, they exclude the
		/// colon.
		/// </summary>
		public const string rgxXSDNCName = "[a-zA-Z][a-zA-Z0-9\\-\\.]*";
		public const string rgxXSDID = "[a-zA-Z][a-zA-Z0-9\\-\\.]*";
		public const string rgxXSDIDRef = "[a-zA-Z][a-zA-Z0-9\\-\\.]*";
		public const string rgxXSDIDRefs = "( *[a-zA-Z][a-zA-Z0-9\\-\\.]*)( +[a-zA-Z][a-zA-Z0-9\\-\\.]* *)*";
		public const string rgxXSDEntity = "[a-zA-Z][a-zA-Z0-9\\-\\.]*";
		public const string rgxXSDEntities = "( *[a-zA-Z][a-zA-Z0-9\\-\\.]*)( +[a-zA-Z][a-zA-Z0-9\\-\\.]* *)*";
		/// <summary>
		/// An optional sign and digits with at most one point, so 5, 5. and .5 all match. A lone
		/// point does not, because every branch needs at least one digit.
		/// </summary>
		public const string rgxDecimal = "(\\+|\\-)?([0-9]+|[0-9]+\\.?[0-9]*|[0-9]*\\.?[0-9]+)";

	}
}
