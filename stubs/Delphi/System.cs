// Stand-in for Borland's Delphi for .NET unit System (class Borland.Delphi.Units.System): string,
// maths and conversion routines, resource strings and the runtime's class-reference lookups, as the
// parts call them (several under their compiled hashed names). Written from the callers; not Borland's code.
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using Borland.Delphi;

namespace Borland.Delphi.Units
{
    public class System
    {
        // ---- resource strings ----
        static readonly Dictionary<global::System.Reflection.Assembly, Dictionary<string, string>> resources =
            new Dictionary<global::System.Reflection.Assembly, Dictionary<string, string>>();

        /// <summary>
        /// LoadResString: the text of key ("Unit:Key") in the resources embedded in the type's
        /// assembly; a key without text comes back as the key.
        /// </summary>
        public static string LoadResString(global::System.Type type, string key)
        {
            var asm = type.Assembly;
            Dictionary<string, string> texts;
            lock (resources)
                if (!resources.TryGetValue(asm, out texts))
                {
                    texts = new Dictionary<string, string>();
                    foreach (var name in asm.GetManifestResourceNames())
                        if (name.EndsWith(".resources"))
                            using (var r = new ResourceReader(asm.GetManifestResourceStream(name)))
                                foreach (global::System.Collections.DictionaryEntry e in r)
                                    if (e.Value is string s) texts[(string)e.Key] = s;
                    resources[asm] = texts;
                }
            return texts.TryGetValue(key, out var text) ? text : key;
        }
        public static string GetResString(global::System.Type type, string key) => LoadResString(type, key);
        public static string LoadResourceDynamically(global::System.Type type, string key) => LoadResString(type, key);
        public static string TranslateResString(global::System.Type type, string key) => LoadResString(type, key);

        // ---- strings ----
        /// <summary>Compares two strings ordinally: below, equal or above zero.</summary>
        public static int __n5c13c701d68c16d38d30a747(string s1, string s2) => string.CompareOrdinal(s1 ?? "", s2 ?? "");
        public static int CompareStrings(string s1, string s2) => __n5c13c701d68c16d38d30a747(s1, s2);
        public static int CompareStr(string s1, string s2) => __n5c13c701d68c16d38d30a747(s1, s2);
        /// <summary>Pos: the 1-based place of Substr in S, 0 when absent.</summary>
        public static int Pos(string Substr, string S) => string.IsNullOrEmpty(Substr) || S == null ? 0 : S.IndexOf(Substr, global::System.StringComparison.Ordinal) + 1;
        /// <summary>Copy: Count characters of S from the 1-based Index.</summary>
        public static string Copy(string S, int Index, int Count)
        {
            S = S ?? "";
            if (Index < 1) Index = 1;
            if (Index > S.Length || Count <= 0) return "";
            return S.Substring(Index - 1, global::System.Math.Min(Count, S.Length - Index + 1));
        }
        public static string __n01099a39ceadec72a6323f3a(char c) => c.ToString();
        public static string __n01099a39ceadec72a6323f3a(AnsiChar c) => __n295aa26e710f203661a48328(new[] { (byte)c });
        public static string __n52585a4b315c98648166f32b(char c) => c.ToString();
        /// <summary>AnsiString bytes to string and back.</summary>
        public static string __n295aa26e710f203661a48328(byte[] Data) => Data == null ? "" : global::System.Text.Encoding.Default.GetString(Data);
        public static byte[] __nb13b4484d67b9c3774c37499(string S) => global::System.Text.Encoding.Default.GetBytes(S ?? "");

        // ---- Val ----
        static int ValError(string s)
        {
            int i = 0;
            while (i < s.Length && (char.IsDigit(s[i]) || "+-.eE ".IndexOf(s[i]) >= 0)) i++;
            return i + 1;
        }
        /// <summary>Val for an integer: Code is 0, or the 1-based place of the first wrong character.</summary>
        public static int __ndd13dd50ccc03bb80af9f485(string S, ref int Code)
        {
            S = (S ?? "").TrimStart();
            bool ok = S.StartsWith("$")
                ? int.TryParse(S.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v)
                : int.TryParse(S, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out v);
            Code = ok ? 0 : ValError(S);
            return ok ? v : 0;
        }
        /// <summary>Val for a float.</summary>
        public static double __nc2c159e84b433db553fafc5e(string S, ref int Code)
        {
            S = (S ?? "").TrimStart();
            bool ok = double.TryParse(S, NumberStyles.Float, CultureInfo.InvariantCulture, out var v);
            Code = ok ? 0 : ValError(S);
            return ok ? v : 0;
        }
        public static int StrToInt(string S, ref int Code) => __ndd13dd50ccc03bb80af9f485(S, ref Code);
        public static double StrToFloat(string S, ref int Code) => __nc2c159e84b433db553fafc5e(S, ref Code);

        /// <summary>Compares two variants: 0 when equal (numbers by value, strings by text), else below or above.</summary>
        public static int n4540242fa6e78abcd0c1bd88(object V1, object V2)
        {
            if (V1 == null || V2 == null) return V1 == null ? (V2 == null ? 0 : -1) : 1;
            if (V1 is global::System.IConvertible && V2 is global::System.IConvertible && !(V1 is string) && !(V2 is string))
                return global::System.Convert.ToDouble(V1).CompareTo(global::System.Convert.ToDouble(V2));
            if (V1 is string || V2 is string) return string.CompareOrdinal(V1.ToString(), V2.ToString());
            return V1.Equals(V2) ? 0 : 1;
        }

        // ---- maths ----
        public static double Sin(double x) => global::System.Math.Sin(x);
        public static double Cos(double x) => global::System.Math.Cos(x);
        public static double Sqrt(double x) => global::System.Math.Sqrt(x);
        public static double Ln(double x) => global::System.Math.Log(x);
        public static double ArcTan(double x) => global::System.Math.Atan(x);
        public static double Int(double x) => global::System.Math.Truncate(x);
        public static long Trunc(double x) => (long)global::System.Math.Truncate(x);
        /// <summary>Round: to the nearest integer, halves to even.</summary>
        public static long Round(double x) => (long)global::System.Math.Round(x);

        static global::System.Random random = new global::System.Random();
        static int randSeed;
        public static int RandSeed { get => randSeed; set { randSeed = value; random = new global::System.Random(value); } }
        public static void Randomize() => RandSeed = global::System.Environment.TickCount;
        public static double Random() => random.NextDouble();
        public static int Random(int Range) => Range <= 0 ? 0 : random.Next(Range);

        // ---- sets stored as byte arrays or bit masks ----
        /// <summary>Converts a set between two set types: element offsets Low, sizes in bytes.</summary>
        public static ulong __n6ffda8d2dab056e496fa4ef9(ulong Value, int SrcSize, int SrcLow, int DstSize, int DstLow)
        {
            int shift = SrcLow - DstLow;
            ulong v = shift >= 0 ? Value << shift : Value >> -shift;
            return DstSize >= 8 ? v : v & ((1UL << (DstSize * 8)) - 1);
        }

        // ---- exceptions ----
        /// <summary>The exception being handled.</summary>
        public static object ExceptObject;
        /// <summary>The exception an overflow check raises.</summary>
        public static object __na1153d6ed83f190856326b55() => new global::System.OverflowException();
        public static object CreateRangeError() => new Borland.Vcl.ERangeError(Borland.Vcl.Units.SysConst.SRangeError);

        // ---- class references ----
        public static TClass GetMetaFromObject(object Obj) => Obj == null ? null : TClass.Of(Obj.GetType());
        public static __na21253d601aa31a4612b438b __nd4cd7ea24a2e75b168225417(global::System.RuntimeTypeHandle Handle)
        {
            var t = global::System.Type.GetTypeFromHandle(Handle);
            return TClass.Of(t) as __na21253d601aa31a4612b438b ?? new __na21253d601aa31a4612b438b(t);
        }
        public static __na21253d601aa31a4612b438b ClassTypeInfo(global::System.Type T) => __nd4cd7ea24a2e75b168225417(T.TypeHandle);
        public static __na21253d601aa31a4612b438b ClassType(object Obj) => TObjectHelper.ClassType(Obj);
    }
}
