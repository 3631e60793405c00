// Stand-in for Borland's unit SysUtils (class Borland.Vcl.Units.SysUtils, exceptions in Borland.Vcl):
// Format with Delphi's format specifiers, string/number/date conversions, file routines, and the
// exception classes. Written from the callers in this project; not Borland's code.
using System;
using System.Globalization;
using System.Text;
using Borland.Delphi;

namespace Borland.Vcl
{
    [Flags] public enum TReplaceFlags { rfReplaceAll = 1, rfIgnoreCase = 2 }
    public enum TReplaceFlag { rfReplaceAll, rfIgnoreCase }

    public class EAbort : Exception { public EAbort(string Msg) : base(Msg) { } }
    public class EComponentError : Exception { public EComponentError(string Msg) : base(Msg) { } }
    public class EClassNotFound : EFilerError { public EClassNotFound(string Msg) : base(Msg) { } }
    public class EFilerError : EStreamError { public EFilerError(string Msg) : base(Msg) { } }
    public class ERangeError : Exception { public ERangeError(string Msg) : base(Msg) { } }
    public class EInvalidOperation : Exception { public EInvalidOperation(string Msg) : base(Msg) { } }
    public class EInvalidArgument : ArgumentException { public EInvalidArgument(string Msg) : base(Msg) { } }

    /// <summary>Constructors of Delphi's Exception for any exception class reference.</summary>
    public static class ExceptionHelper
    {
        public static Exception Create(TMetaClass Self, string Msg) =>
            (Exception)Activator.CreateInstance(Self?.InstanceType() ?? typeof(Exception), new object[] { Msg });
        public static Exception CreateFmt(TMetaClass Self, string Msg, params object[] Args) => Create(Self, Units.SysUtils.Format(Msg, Args));
        /// <summary>
        /// The help context is dropped in this stub, while Delphi's CreateHelp and CreateFmtHelp
        /// keep it in the exception's HelpContext.
        /// </summary>
        public static Exception CreateHelp(TMetaClass Self, string Msg, int AHelpContext) => Create(Self, Msg);
        public static Exception CreateFmtHelp(TMetaClass Self, string Msg, object[] Args, int AHelpContext) => CreateFmt(Self, Msg, Args);
    }
}

namespace Borland.Vcl.Units
{
    public class SysUtils
    {
        internal static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        /// <summary>
        /// Both separators start fixed at '.' and ',' here, whereas Delphi sets them from the
        /// system's locale at startup.
        /// </summary>
        public static char DecimalSeparator = '.';
        public static char ThousandSeparator = ',';

        // ---- Format ----
        /// <summary>
        /// Delphi's Format: "%" [index ":"] ["-"] [width] ["." prec] type, with the types d u e f g n m p s x;
        /// "*" takes width or precision from the arguments; "%%" is a percent sign.
        /// </summary>
        public static string Format(string Fmt, params object[] Args)
        {
            Args = Args ?? new object[0];
            var sb = new StringBuilder();
            int i = 0, argIndex = 0, n = Fmt?.Length ?? 0;
            while (i < n)
            {
                char c = Fmt[i++];
                if (c != '%') { sb.Append(c); continue; }
                if (i < n && Fmt[i] == '%') { sb.Append('%'); i++; continue; }
                int start = i;
                int Num()
                {
                    if (i < n && Fmt[i] == '*') { i++; return Convert.ToInt32(Arg()); }
                    int v = -1;
                    while (i < n && char.IsDigit(Fmt[i])) v = (v < 0 ? 0 : v * 10) + (Fmt[i++] - '0');
                    return v;
                }
                object Arg()
                {
                    if (argIndex >= Args.Length) throw new EConvertError(SysUtils.Format(SysConst.SArgumentMissing, new object[] { Fmt }));
                    return Args[argIndex++];
                }
                int width = Num();
                if (i < n && Fmt[i] == ':') { i++; argIndex = global::System.Math.Max(width, 0); width = -1; }
                bool left = false;
                if (i < n && Fmt[i] == '-') { left = true; i++; }
                if (width < 0) width = Num();
                int prec = -1;
                if (i < n && Fmt[i] == '.') { i++; prec = global::System.Math.Max(Num(), 0); }
                if (i >= n) throw new EConvertError(SysUtils.Format(SysConst.SInvalidFormat, new object[] { Fmt }));
                char t = char.ToLowerInvariant(Fmt[i++]);
                object a = Arg();
                string s;
                switch (t)
                {
                    case 'd':
                    case 'u':
                        if (!IsInteger(a)) throw BadArg(Fmt);
                        long l = Convert.ToInt64(a);
                        if (t == 'u' && l < 0) l = (long)(uint)(int)l;
                        s = global::System.Math.Abs(l).ToString(Inv);
                        if (prec > s.Length) s = new string('0', prec - s.Length) + s;
                        if (l < 0) s = "-" + s;
                        break;
                    case 'x':
                        if (!IsInteger(a)) throw BadArg(Fmt);
                        s = Convert.ToInt64(a).ToString("X", Inv);
                        if (Convert.ToInt64(a) < 0 && !(a is long)) s = ((uint)Convert.ToInt32(a)).ToString("X");
                        if (prec > s.Length) s = new string('0', prec - s.Length) + s;
                        break;
                    case 'e': s = FloatE(ToDouble(a, Fmt), prec < 0 ? 15 : prec); break;
                    case 'f': s = Fixed(ToDouble(a, Fmt), prec < 0 ? 2 : prec, false); break;
                    case 'n':
                    // The m type is formatted like n, with no currency symbol, whereas Delphi's m
                    // uses CurrencyString and the currency format settings.
                    case 'm': s = Fixed(ToDouble(a, Fmt), prec < 0 ? 2 : prec, true); break;
                    case 'g': s = General(ToDouble(a, Fmt), prec < 0 ? 15 : global::System.Math.Max(prec, 1)); break;
                    case 'p': s = (a is IntPtr p ? p.ToInt64() : 0).ToString("X8"); break;
                    case 's':
                        s = a is string str ? str : a is char ch ? ch.ToString() : a?.ToString() ?? "";
                        if (prec >= 0 && prec < s.Length) s = s.Substring(0, prec);
                        break;
                    default: throw new EConvertError(SysUtils.Format(SysConst.SInvalidFormat, new object[] { Fmt }));
                }
                if (width > s.Length) s = left ? s.PadRight(width) : s.PadLeft(width);
                sb.Append(s);
            }
            return sb.ToString();
        }
        static bool IsInteger(object a) => a is int || a is long || a is short || a is byte || a is sbyte || a is ushort || a is uint || a is ulong || (a != null && a.GetType().IsEnum);
        static Exception BadArg(string Fmt) => new EConvertError(Format(SysConst.SInvalidFormat, new object[] { Fmt }));
        static double ToDouble(object a, string Fmt)
        {
            if (a is double || a is float || a is decimal || a is TDateTime) return a is TDateTime d ? d.Value : Convert.ToDouble(a, Inv);
            throw BadArg(Fmt);
        }
        static string Sep(string s) => DecimalSeparator == '.' ? s : s.Replace('.', DecimalSeparator);
        static string Fixed(double v, int digits, bool thousands)
        {
            var s = v.ToString((thousands ? "#,##0" : "0") + (digits > 0 ? "." + new string('0', digits) : ""), Inv);
            if (thousands && ThousandSeparator != ',') s = s.Replace(',', '\u0001');
            s = Sep(s);
            return thousands ? s.Replace('\u0001', ThousandSeparator) : s;
        }
        /// <summary>Scientific: d.ddd with Precision digits in all, "E", a sign and three exponent digits.</summary>
        static string FloatE(double v, int precision)
        {
            precision = global::System.Math.Max(1, global::System.Math.Min(precision, 18));
            return Sep(v.ToString((precision > 1 ? "0." + new string('0', precision - 1) : "0") + "E+000", Inv));
        }
        /// <summary>General: the shortest of fixed or scientific with Precision significant digits.</summary>
        static string General(double v, int precision)
        {
            if (double.IsNaN(v)) return "NAN";
            if (double.IsPositiveInfinity(v)) return "INF";
            if (double.IsNegativeInfinity(v)) return "-INF";
            if (v == 0) return "0";
            string r = v.ToString("E" + (precision - 1), Inv);
            int ePos = r.IndexOf('E');
            int exp = int.Parse(r.Substring(ePos + 1), Inv);
            if (exp >= precision || exp < -5)
            {
                string mant = r.Substring(0, ePos);
                if (mant.Contains(".")) mant = mant.TrimEnd('0').TrimEnd('.');
                return Sep(mant + "E" + (exp < 0 ? "-" : "") + global::System.Math.Abs(exp).ToString(Inv));
            }
            var f = decimal.Round((decimal)double.Parse(r, Inv), global::System.Math.Max(0, precision - 1 - exp)).ToString(Inv);
            if (f.Contains(".")) f = f.TrimEnd('0').TrimEnd('.');
            return Sep(f);
        }

        // ---- numbers ----
        public static string IntToStr(int Value) => Value.ToString(Inv);
        public static string IntToStr(long Value) => Value.ToString(Inv);
        public static int StrToInt(string S)
        {
            int code = 0;
            int v = Borland.Delphi.Units.System.__ndd13dd50ccc03bb80af9f485((S ?? "").Trim(), ref code);
            if (code != 0) throw new EConvertError(Format(SysConst.SInvalidInteger, new object[] { S }));
            return v;
        }
        /// <summary>FloatToStr: general format with 15 significant digits.</summary>
        public static string FloatToStr(double Value) => General(Value, 15);
        public static double StrToFloat(string S)
        {
            var t = (S ?? "").Trim();
            if (DecimalSeparator != '.') t = t.Replace(DecimalSeparator, '.');
            if (!double.TryParse(t, NumberStyles.Float, Inv, out var v)) throw new EConvertError(Format(SysConst.SInvalidFloat, new object[] { S }));
            return v;
        }
        /// <summary>FormatFloat: Delphi's picture (0 # . , E+ ; "text") on the value.</summary>
        public static string FormatFloat(string Format, double Value) => Sep(Value.ToString(Format, Inv));

        // ---- strings ----
        public static string Trim(string S) => TrimLeft(TrimRight(S));
        public static string TrimLeft(string S) { S = S ?? ""; int i = 0; while (i < S.Length && S[i] <= ' ') i++; return S.Substring(i); }
        public static string TrimRight(string S) { S = S ?? ""; int i = S.Length; while (i > 0 && S[i - 1] <= ' ') i--; return S.Substring(0, i); }
        /// <summary>
        /// Letters beyond a to z are changed too, whereas Delphi's UpperCase, LowerCase and
        /// CompareText fold only the ASCII letters.
        /// </summary>
        public static string UpperCase(string S) => (S ?? "").ToUpperInvariant();
        public static string LowerCase(string S) => (S ?? "").ToLowerInvariant();
        public static int CompareStr(string S1, string S2) => Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(S1, S2);
        public static int CompareText(string S1, string S2) => string.CompareOrdinal(UpperCase(S1), UpperCase(S2));
        public static bool SameText(string S1, string S2) => CompareText(S1, S2) == 0;
        public static int AnsiCompareStr(string S1, string S2) => string.Compare(S1 ?? "", S2 ?? "", CultureInfo.CurrentCulture, CompareOptions.None);
        public static int AnsiCompareText(string S1, string S2) => string.Compare(S1 ?? "", S2 ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase);
        public static bool AnsiSameStr(string S1, string S2) => AnsiCompareStr(S1, S2) == 0;
        public static bool AnsiSameText(string S1, string S2) => AnsiCompareText(S1, S2) == 0;
        public static int AnsiPos(string Substr, string S) => Borland.Delphi.Units.System.Pos(Substr, S);
        public static bool IsDelimiter(string Delimiters, string S, int Index) =>
            Index >= 1 && Index <= (S?.Length ?? 0) && (Delimiters ?? "").IndexOf(S[Index - 1]) >= 0;
        public static string StringReplace(string S, string OldPattern, string NewPattern, TReplaceFlags Flags)
        {
            S = S ?? "";
            if (string.IsNullOrEmpty(OldPattern)) return S;
            var cmp = (Flags & TReplaceFlags.rfIgnoreCase) != 0 ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            var sb = new StringBuilder();
            int pos = 0;
            while (true)
            {
                int i = S.IndexOf(OldPattern, pos, cmp);
                if (i < 0) break;
                sb.Append(S, pos, i - pos).Append(NewPattern);
                pos = i + OldPattern.Length;
                if ((Flags & TReplaceFlags.rfReplaceAll) == 0) break;
            }
            return sb.Append(S, pos, S.Length - pos).ToString();
        }

        // ---- objects ----
        public static void FreeAndNil<T>(ref T Obj) where T : class { var o = Obj; Obj = null; TObjectHelper.Free(o); }
        public static bool Supports(object Instance, RuntimeTypeHandle IID, out object Intf)
        {
            bool ok = Instance != null && Type.GetTypeFromHandle(IID).IsInstanceOfType(Instance);
            Intf = ok ? Instance : null;
            return ok;
        }
        public static bool Supports(object Instance, RuntimeTypeHandle IID) => Supports(Instance, IID, out _);
        public static void Abort() => throw new EAbort(SysConst.SOperationAborted);
        /// <summary>The speaker: writes a bell to the console.</summary>
        public static void Beep() => Console.Out.Write('\a');
        public static int InterlockedIncrement(ref int I) => System.Threading.Interlocked.Increment(ref I);

        // ---- dates ----
        public static TDateTime Now() => DateTime.Now;
        public static TDateTime Date() => DateTime.Today;
        public static TDateTime Time() => new TDateTime(DateTime.Now.TimeOfDay.TotalDays);
        public static TDateTime EncodeDate(ushort Year, ushort Month, ushort Day)
        {
            try { return new DateTime(Year, Month, Day); }
            catch (ArgumentException) { throw new EConvertError(SysConst.SDateEncodeError); }
        }
        public static TDateTime EncodeTime(ushort Hour, ushort Min, ushort Sec, ushort MSec)
        {
            if (Hour >= 24 || Min >= 60 || Sec >= 60 || MSec >= 1000) throw new EConvertError(SysConst.STimeEncodeError);
            return new TDateTime((Hour * 3600000.0 + Min * 60000.0 + Sec * 1000.0 + MSec) / 86400000.0);
        }
        public static void DecodeDate(TDateTime Date, ref ushort Year, ref ushort Month, ref ushort Day)
        {
            DateTime d = Date; Year = (ushort)d.Year; Month = (ushort)d.Month; Day = (ushort)d.Day;
        }
        public static void DecodeTime(TDateTime Time, ref ushort Hour, ref ushort Min, ref ushort Sec, ref ushort MSec)
        {
            long ms = (long)global::System.Math.Round(global::System.Math.Abs(Time.Value - global::System.Math.Truncate(Time.Value)) * 86400000.0);
            Hour = (ushort)(ms / 3600000 % 24); Min = (ushort)(ms / 60000 % 60); Sec = (ushort)(ms / 1000 % 60); MSec = (ushort)(ms % 1000);
        }
        /// <summary>
        /// These pictures are fixed here, whereas Delphi takes ShortDateFormat and LongTimeFormat
        /// from the system's locale.
        /// </summary>
        public static string ShortDateFormat = "yyyy-mm-dd";
        public static string LongTimeFormat = "hh:nn:ss";
        /// <summary>Delphi's date picture: yyyy yy m mm mmm mmmm d dd ddd dddd h hh n nn s ss z zzz am/pm "text", c = date and time.</summary>
        public static string FormatDateTime(string Format, TDateTime DateTime)
        {
            DateTime d = DateTime;
            var sb = new StringBuilder();
            string f = string.IsNullOrEmpty(Format) ? "c" : Format;
            bool hasAmPm = f.IndexOf("am/pm", StringComparison.OrdinalIgnoreCase) >= 0;
            int i = 0; char prev = ' ';
            while (i < f.Length)
            {
                char c = f[i];
                int run = 1;
                while (i + run < f.Length && char.ToLowerInvariant(f[i + run]) == char.ToLowerInvariant(c)) run++;
                switch (char.ToLowerInvariant(c))
                {
                    case '"': case '\'':
                        int e = f.IndexOf(c, i + 1); if (e < 0) e = f.Length;
                        sb.Append(f, i + 1, e - i - 1); i = e + 1; continue;
                    case 'c': sb.Append(FormatDateTime(ShortDateFormat, DateTime)); if (d.TimeOfDay.Ticks != 0) sb.Append(' ').Append(FormatDateTime(LongTimeFormat, DateTime)); break;
                    case 'y': sb.Append(run <= 2 ? (d.Year % 100).ToString("00") : d.Year.ToString("0000")); break;
                    case 'm':
                        if (prev == 'h' && run <= 2) sb.Append(d.Minute.ToString(run == 1 ? "0" : "00"));
                        else sb.Append(run == 1 ? d.Month.ToString() : run == 2 ? d.Month.ToString("00") : run == 3 ? d.ToString("MMM", Inv) : d.ToString("MMMM", Inv));
                        break;
                    // A run of four or more d gives the weekday name, and mmm and mmmm give
                    // English month names from the invariant culture; Delphi reads day and month
                    // names from its locale arrays, and its ddddd and dddddd give the short and
                    // long date.
                    case 'd': sb.Append(run == 1 ? d.Day.ToString() : run == 2 ? d.Day.ToString("00") : run == 3 ? d.ToString("ddd", Inv) : d.ToString("dddd", Inv)); break;
                    case 'h': int h = hasAmPm ? (d.Hour % 12 == 0 ? 12 : d.Hour % 12) : d.Hour; sb.Append(h.ToString(run == 1 ? "0" : "00")); break;
                    case 'n': sb.Append(d.Minute.ToString(run == 1 ? "0" : "00")); break;
                    case 's': sb.Append(d.Second.ToString(run == 1 ? "0" : "00")); break;
                    case 'z': sb.Append(d.Millisecond.ToString(run == 1 ? "0" : "000")); break;
                    case 'a':
                        // am and pm always come out in lower case here, whereas Delphi follows the
                        // case written in the picture, as in AM/PM.
                        if (string.Compare(f, i, "am/pm", 0, 5, StringComparison.OrdinalIgnoreCase) == 0) { sb.Append(d.Hour < 12 ? "am" : "pm"); i += 5; continue; }
                        sb.Append(f, i, run); break;
                    // Both are written as they stand, where Delphi writes DateSeparator and
                    // TimeSeparator.
                    case '/': sb.Append('/'); break;
                    case ':': sb.Append(':'); break;
                    // t, tt and ampm are not recognized and are copied as text, whereas in Delphi
                    // they give the short time, the long time and the locale's am and pm strings.
                    default: sb.Append(f, i, run); break;
                }
                if (char.IsLetter(c)) prev = char.ToLowerInvariant(c);
                i += run;
            }
            return sb.ToString();
        }
        public static void DateTimeToString(ref string Result, string Format, TDateTime DateTime) => Result = FormatDateTime(Format, DateTime);
        public static string DateTimeToStr(TDateTime DateTime) => FormatDateTime("c", DateTime);
        public static string DateToStr(TDateTime Date) => FormatDateTime(ShortDateFormat, Date);
        public static string TimeToStr(TDateTime Time) => FormatDateTime(LongTimeFormat, Time);
        /// <summary>
        /// Only these ISO-style pictures are accepted, so StrToDate and StrToDateTime do not follow
        /// ShortDateFormat or DateSeparator as Delphi's do.
        /// </summary>
        static readonly string[] parseFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd H:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "HH:mm:ss", "H:mm:ss", "HH:mm", "H:mm" };
        static TDateTime Parse(string S, bool timeOnly)
        {
            if (System.DateTime.TryParseExact((S ?? "").Trim(), parseFormats, Inv, DateTimeStyles.NoCurrentDateDefault, out var d))
                return timeOnly || d.Date == System.DateTime.MinValue.Date ? new TDateTime(d.TimeOfDay.TotalDays) : (TDateTime)d;
            throw new EConvertError(Format(SysConst.SInvalidDateTime, new object[] { S }));
        }
        public static TDateTime StrToDate(string S) => Parse(S, false);
        public static TDateTime StrToTime(string S) => Parse(S, true);
        public static TDateTime StrToDateTime(string S) => Parse(S, false);

        // ---- files ----
        public static bool FileExists(string FileName) => System.IO.File.Exists(FileName);
        public static bool DeleteFile(string FileName) { try { if (!FileExists(FileName)) return false; System.IO.File.Delete(FileName); return true; } catch (Exception) { return false; } }
        public static bool RenameFile(string OldName, string NewName) { try { System.IO.File.Move(OldName, NewName); return true; } catch (Exception) { return false; } }
        public static string ExtractFileName(string FileName) => System.IO.Path.GetFileName(FileName ?? "");
    }
}
