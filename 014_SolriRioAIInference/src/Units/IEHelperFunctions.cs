/*
 * Utility routines for the inference engine: string hashing, CLIPS-style output formatting, text
 * for argument syntax, tolerant float comparison, lookups over VCL components and menus, fuzzy-set
 * extraction from facts and values, conversion between sets and text, and component streaming. The
 * routines hold no shared state, and each can be called on its own. Some build on others:
 * StringFilter uses ContainsCharacters to find where filtering starts, and StringToSet uses
 * ExtractSetItem to cut the text into items. GetFuzzySetFromValue resolves a value and, for fact
 * references, hands the fact to GetFuzzySlot. WritePersistent wraps an object in a TOuterComponent
 * so the component writer can stream it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using SolriRio.Common;
using SolriRio.Common.Units;
using SolriRio.AI.FuzzyLogic;
using SolriRio.AI.FuzzyLogic.Units;

namespace SolriRio.AI.Inference.Units
{
    public sealed class IEHelperFunctions
    {
        /// <summary>
        /// Resource key that StringToSet loads with LoadResString and formats with the rejected
        /// item name.
        /// </summary>
        [TResourceKeyStringAttribute]
        public const string SInvalidSetItem = "SolriRio.AI.Inference.IEHelperFunctions:SInvalidSetItem";
        /// <summary>
        /// Same tolerance as the literal default of the FloatEquals and ExtendedFloatEquals
        /// overloads.
        /// </summary>
        public const double FloatError = 0.0001;

        /// <summary>
        /// Uses the framework string hash and reinterprets it as unsigned, so a negative hash code
        /// becomes a large value.
        /// </summary>
        public static uint CalculateHash([In] string AString)
        {
            return ((uint) AString.GetHashCode());
        }

        /// <summary>
        /// Polynomial hash with base 31 over every Skip-th character, starting at the first. For
        /// example "ab" with Skip 1 gives 97, then 31*97+98 = 3105, and "abc" with Skip 2 reads
        /// only a and c, giving 31*97+99 = 3106. A null or empty string gives 0.
        /// </summary>
        public static uint CalculateHash([In] string AString, int Skip)
        {
            // A Skip below 1 would leave the loop counter stuck or moving backwards, so it is
            // raised to 1.
            if (Skip < 1)
            {
                Skip = 1;
            }
            uint Result = 0;
            int Limit = AString?.Length ?? 0;
            for (int i = 1; i <= Limit; i += Skip)
            {
                // In the default unchecked context the multiply-add wraps modulo 2^32 on long
                // strings instead of throwing.
                Result = 31 * Result + AString[i - 1];
            }
            return Result;
        }

        /// <summary>
        /// Each value in the vector fills the next '%' spec in turn. A bare "%n" becomes a newline
        /// and uses up no value. Once no spec is left, each remaining value is appended after a
        /// space, and after all values are used, any leftover "%n" is still turned into a newline.
        /// Example: "x=%d%n" with the integer 5 becomes "x=5" followed by a newline.
        /// </summary>
        public static string CLIPSFormat([In] string FormatStr, [In] IValueVector ValueVector)
        {
            string Result = FormatStr;
            int Count = ValueVector.ValueCount;
            int i = 0;
            // The text before Start has been put in already and is not read for specs again.
            int Start = 1;
            // The loop ends only when i reaches Count; a "%n" pass uses continue, so it skips the
            // ++i and does not use up a value.
            while (i < Count)
            {
                // Pos and Copy are 1-based, so p is the 1-based index of the first '%' from Start
                // on and 0 means no placeholder is left.
                int p = Borland.Delphi.Units.System.Pos("%", Borland.Delphi.Units.System.Copy(Result, Start, Result?.Length ?? 0));
                // Turns p from a position in the copied tail back into a position in the whole
                // Result.
                if (p != 0)
                    p = p + Start - 1;
                // j walks over flags, width and precision characters after the '%' until it lands
                // on the conversion letter.
                int j = p + 1;
                if (p != 0)
                {
                    // Stopping at j < Length keeps j on the last character at most, so Result[j -
                    // 1] stays in range.
                    while (j < (Result?.Length ?? 0)
                        && Borland.Delphi.Units.System.Pos(Result[j - 1].ToString(), "%-0123456789.") > 0)
                    {
                        ++j;
                    }
                    // Only "%n" with nothing between the two characters counts as a newline; "%5n"
                    // does not.
                    if (j == p + 1 && Result[j - 1] == 'n')
                    {
                        Result = Borland.Delphi.Units.System.Copy(Result, 1, p - 1) + RSConstants.NewLineString
                            + Borland.Delphi.Units.System.Copy(Result, j + 1, Result?.Length ?? 0);
                        // Start moves past the inserted newline, so the next search begins after
                        // it.
                        Start = p + RSConstants.NewLineString.Length;
                        continue;
                    }
                }
                IIEValue Value = ValueVector[i];
                // With no placeholder left, the value is appended. A string goes in raw, fact ids
                // and external addresses as integers, a list in parentheses, and anything else
                // through ToString.
                if (p == 0)
                {
                    switch(Value.DType)
                    {
                        case TIEType.dtString:
                            Result += " " + Value.AsString;
                            break;
                        case TIEType.dtFactId:
                        case TIEType.dtExternalAddress:
                            Result += " " + SysUtils.IntToStr(Value.AsInteger);
                            break;
                        case TIEType.dtList:
                            Result += " " + "(" + Value.ToString + ")";
                            break;
                        default:
                            Result += " " + Value.ToString;
                            break;
                    }
                    // Start goes past the end, so a '%' inside appended text is never read as a
                    // spec.
                    Start = (Result?.Length ?? 0) + 1;
                }
                else
                {
                    // Spec covers only the '%' up to and including the conversion letter; the text
                    // before it is put in as it stands.
                    string Done = Borland.Delphi.Units.System.Copy(Result, 1, p - 1);
                    string Spec = Borland.Delphi.Units.System.Copy(Result, p, j - p + 1);
                    string Rest = Borland.Delphi.Units.System.Copy(Result, j + 1, Result?.Length ?? 0);
                    // Any letter not listed here leaves the spec as it stands, yet the value is
                    // still used up by ++i below.
                    switch (Result[j - 1])
                    {
                        // d, u and x take the value as an integer, e, f, g and m as a float, and p
                        // as an external address.
                        case 'd':
                        case 'u':
                        case 'x':
                            Done += SysUtils.Format(Spec, new object[] { Value.AsInteger });
                            break;
                        case 'e':
                        case 'f':
                        case 'g':
                        case 'm':
                            Done += SysUtils.Format(Spec, new object[] { Value.AsFloat });
                            break;
                        case 'p':
                            Done += SysUtils.Format(Spec, new object[] { Value.AsExternalAddress });
                            break;
                        case 's':
                            // A string goes in without its quotes, as printout writes it.
                            Done += SysUtils.Format(Spec, new object[] { Value.DType == TIEType.dtString ? Value.AsString : Value.ToString });
                            break;
                        default:
                            Done += Spec;
                            break;
                    }
                    // Result is rebuilt from the text before the spec, the formatted value and the
                    // untouched rest.
                    Result = Done + Rest;
                    // Start points just after the inserted value, so a '%' produced by the value
                    // itself is not parsed as a spec.
                    Start = Done.Length + 1;
                }
                ++i;
            }
            // Specs that have no value left stay as plain text; only "%n" is still replaced here,
            // scanning from Start onward.
            int k = Borland.Delphi.Units.System.Pos("%n", Borland.Delphi.Units.System.Copy(Result, Start, Result?.Length ?? 0));
            while (k > 0)
            {
                k = k + Start - 1;
                Result = Borland.Delphi.Units.System.Copy(Result, 1, k - 1) + RSConstants.NewLineString
                    + Borland.Delphi.Units.System.Copy(Result, k + 2, Result?.Length ?? 0);
                Start = k + RSConstants.NewLineString.Length;
                k = Borland.Delphi.Units.System.Pos("%n", Borland.Delphi.Units.System.Copy(Result, Start, Result?.Length ?? 0));
            }
            return Result;
        }

        /// <summary>Searches characters in a string.</summary>
        /// <param name="AString">string that is searched.</param>
        /// <param name="Characters">characters that are searched.</param>
        /// <returns>position of the first character found, or 0.</returns>
        public static int ContainsCharacters([In] string AString, [In] string Characters)
        {
            int Limit = AString?.Length ?? 0;
            // Positions are 1-based. For example ("abc", "xc") returns 3, and a null AString
            // returns 0.
            for (int i = 1; i <= Limit; ++i)
            {
                if (Borland.Delphi.Units.System.Pos(AString[i - 1].ToString(), Characters) > 0)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds a usage string in which optional arguments sit in nested brackets. Names are
        /// taken in order from the &lt;...&gt; tokens in ArgString, and "&lt;expression&gt;" is
        /// used once they run out. Example: "&lt;a&gt; &lt;b&gt;" with MinArgs 1, MaxArgs 3 and
        /// Limit 10 gives "&lt;a&gt;[ &lt;b&gt;[ &lt;expression&gt;]]". It returns an empty string
        /// when MinArgs exceeds MaxArgs or MaxArgs is 0. Limit caps how many arguments are written.
        /// </summary>
        public static string CreateArgumentExpressions([In] string ArgString, int MinArgs, int MaxArgs, [DefaultParameterValue(10)] int Limit)
        {
            string Result = "";
            if (MinArgs <= MaxArgs && MaxArgs != 0)
            {
                int i = 0;
                int BracketCount = 0;
                int j = 1;
                // With no required arguments, a bracket opens before the first one, so every
                // argument is optional.
                if (MinArgs == 0)
                {
                    ++BracketCount;
                    Result += "[";
                }
                while (i < MaxArgs && i < Limit)
                {
                    while (j < (ArgString?.Length ?? 0) && ArgString[j - 1] != '<')
                    {
                        ++j;
                    }
                    int k = j + 1;
                    while (k <= (ArgString?.Length ?? 0) && ArgString[k - 1] != '>')
                    {
                        ++k;
                    }
                    // A token is used only when both a '<' and a later '>' were found; otherwise
                    // the generic placeholder goes in.
                    if (j < (ArgString?.Length ?? 0)
                        && k <= (ArgString?.Length ?? 0))
                    {
                        Result += " " + ArgString.Substring(j - 1, k - j + 1);
                    }
                    else
                    {
                        Result += " <expression>";
                    }
                    j = k + 1;
                    // Once MinArgs arguments have been written, each further argument opens one
                    // more nesting level, except after the last one.
                    if (i + 1 >= MinArgs && i < MaxArgs - 1)
                    {
                        ++BracketCount;
                        Result += "[";
                    }
                    ++i;
                }
                // Closes every bracket that was opened, so the nesting always balances.
                while (BracketCount > 0)
                {
                    Result += "]";
                    --BracketCount;
                }
                // Drops the leading space that comes before the first argument.
                Result = SysUtils.TrimLeft(Result);
            }
            return Result;
        }

        /// <summary>
        /// True when Value1 lies inside the closed band Value2 ± Error, compared in double. With
        /// the default error, 1.00005 against 1.0 is equal and 1.0002 is not; a negative Error
        /// gives an empty band and so always false.
        /// </summary>
        public static bool FloatEquals([In] float Value1, [In] float Value2, [DefaultParameterValue(0.0001f)] [In] float Error)
        {
            return Value1 >= (double) Value2 - Error && Value1 <= (double) Value2 + Error;
        }

        public static bool FloatEquals([In] double Value1, [In] double Value2, [DefaultParameterValue(0.0001)] [In] double Error)
        {
            return Value1 >= Value2 - Error && Value1 <= Value2 + Error;
        }

        public static bool ExtendedFloatEquals([Extended] [In] double Value1, [Extended] [In] double Value2, [DefaultParameterValue(0.0001)] [Extended] [In] double Error)
        {
            return Value1 >= Value2 - Error && Value1 <= Value2 + Error;
        }

        /// <summary>
        /// Scans owned components by index and returns the first one that is an instance of the
        /// class, subclasses included, or null if there is none.
        /// </summary>
        public static Component FindComponentType(Component Owner, [TAliasType(typeof(TClass))] TClass AClassType)
        {
            Component Result = null;
            for (int i = 0; i <= TComponentHelper.get_ComponentCount(Owner) - 1;
                    ++i)
            {
                if (AClassType.InstanceType().IsInstanceOfType(TComponentHelper.get_Components(Owner, i)))
                {
                    Result = TComponentHelper.get_Components(Owner, i);
                    break;
                }
            }
            return Result;
        }

        /// <returns>IE data type name</returns>
        /// <param name="IEType">IE data type</param>
        /// <summary>Returns IE data type name.</summary>
        public static string GetIETypeName(TIEType IEType)
        {
            return Borland.Vcl.Units.TypInfo.GetEnumName(typeof(TIEType), ((int) (byte) IEType));
        }

        /// <summary>
        /// Returns the value of the first slot whose template type set includes dtFuzzy, or null if
        /// no slot does. For a list it takes the fuzzy set of the first element. An integer or
        /// float is run through the engine's fuzzy expression evaluation, using the slot's fuzzy
        /// type and the global context, which needs the template owner to be a TInferenceEngine.
        /// Any other value is read directly as fuzzy.
        /// </summary>
        public static IFuzzySet GetFuzzySlot([In] IFact Fact)
        {
            IFuzzySet Result = null;
            IStringIterator Iter = Fact.SlotNames;
            while (Iter.HasMoreElements())
            {
                // NextElement is called exactly once per pass, here; the CurrentElement calls
                // below read the same slot name again, so moving this call would make them point
                // at a different slot.
                if ((Fact.Template[Iter.NextElement()].SlotType & TIETypes.dtFuzzy) != 0)
                {
                    if (Fact[Iter.CurrentElement()].DType == TIEType.dtList)
                    {
                        Result = Fact[Iter.CurrentElement()].AsList[0].AsFuzzy;
                    }
                    else if (Fact[Iter.CurrentElement()].DType == TIEType.dtInteger
                        || Fact[Iter.CurrentElement()].DType == TIEType.dtFloat)
                    {
                        Result = ((TInferenceEngine) Fact.Template.Owner).EvalFuzzyExpression(Fact.Template[Iter.CurrentElement()].ExtendedTypeInfo.FuzzyType, Fact[Iter.CurrentElement()], (Fact.Template.Owner as TInferenceEngine).GlobalContext).AsFuzzy;
                    }
                    else
                    {
                        Result = Fact[Iter.CurrentElement()].AsFuzzy;
                    }
                    // The search stops at the first fuzzy slot, even if later slots also accept
                    // fuzzy values.
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// The value is resolved against the context first, so a variable yields its bound value.
        /// Integers and fact ids are looked up as facts in the engine; a missing fact raises
        /// SNoSuchFact, and a fact without a fuzzy slot raises SNotFuzzyFact. A fact value is
        /// checked the same way, and anything else is read as fuzzy.
        /// </summary>
        public static IFuzzySet GetFuzzySetFromValue([In] IIEValue Value, TIEContext Context)
        {
            IFuzzySet Result;
            IIEValue InternalValue = Value.Resolve(Context);
            switch(InternalValue.DType)
            {
                case TIEType.dtInteger:
                case TIEType.dtFactId:
                    IFact Fact = ((TInferenceEngine) Context.Engine).Facts.get_FactById(InternalValue.AsFactId);
                    if (Fact == null)
                    {
                        throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNoSuchFact),
                                                               new object[] { InternalValue.ToString }));
                    }
                    Result = GetFuzzySlot(Fact);
                    if (Result == null)
                    {
                        throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNotFuzzyFact));
                    }
                    break;
                case TIEType.dtFact:
                    Result = GetFuzzySlot(InternalValue.AsFact);
                    if (Result == null)
                    {
                        throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNotFuzzyFact));
                    }
                    break;
                default:
                    Result = InternalValue.AsFuzzy;
                    break;
            }
            return Result;
        }

        /// <returns>normal string (without enclosing double quotes)</returns>
        /// <param name="AString">IE string</param>
        /// <summary>Converts IE string to a normal string.</summary>
        public static string IEStringToString(string AString)
        {
            int AStringLength = AString?.Length ?? 0;

            string Result = AString;
            // Quotes are stripped only when the string has at least two characters and starts and
            // ends with one. So "\"ab\"" becomes "ab", "\"\"" becomes empty, and a lone quote
            // stays as it is; quotes inside the text are not touched.
            if (AStringLength > 1 && AString[1 - 1] == '"' && AString[AStringLength - 1] == '"')
            {
                Result = Borland.Delphi.Units.System.Copy(AString, 2, AStringLength - 2);
            }
            return Result;
        }

        public static bool IsSubmenuVisible(TMenuItem MenuItem)
        {
            // An empty submenu, or one with only separators or hidden items, counts as not
            // visible.
            bool Result = false;
            for (int i = 0; i <= MenuItem.Count - 1;
                    ++i)
            {
                if (!MenuItem.get_Items(i).IsLine() && MenuItem.get_Items(i).Visible)
                {
                    Result = true;
                    break;
                }
            }
            return Result;
        }

        /// <returns>string without specified characters</returns>
        /// <param name="Characters">characters filtered out</param>
        /// <param name="AString">given string.</param>
        /// <summary>Filters out characters in a string.</summary>
        public static string StringFilter(string AString, string Characters)
        {
            string Result;
            // The prefix before the first matching character is copied in one piece and only the
            // rest is checked one character at a time. For example ("a-b-c", "-") gives "abc";
            // with no match the input string itself is returned.
            int k = ContainsCharacters(AString, Characters);
            if (k != 0)
            {
                Result = Borland.Delphi.Units.System.Copy(AString, 1, k - 1);
                int Limit = AString?.Length ?? 0;
                for (int i = k + 1; i <= Limit; ++i)
                {
                    if (Borland.Delphi.Units.System.Pos(AString[i - 1].ToString(), Characters) == 0)
                    {
                        Result += ((char) AString[i - 1]);
                    }
                }
            }
            else
            {
                Result = AString;
            }
            return Result;
        }

        public static string SetToString(System.Type TypeInfo, [In] int SetValue, [DefaultParameterValue(", ")] [In] string Separator, [DefaultParameterValue(false)] [In] bool Brackets, [DefaultParameterValue(0)] [In] int PrefixLength)
        {
            return Borland.Vcl.Units.TypInfo.GetSetNames(TypeInfo, SetValue, Brackets);
        }

        /// <summary>
        /// Each enum value with an ordinal below 32 is tested as a bit of the set. Its name is
        /// written without its first two characters, so dtString becomes "String". Names follow the
        /// order of Enum.GetValues, which sorts by value.
        /// </summary>
        public static string SetToString([In] TIETypes SetValue, [DefaultParameterValue(", ")] [In] string Separator, [DefaultParameterValue(false)] [In] bool Brackets)
        {
            string Result = "";
            foreach (TIEType i in Enum.GetValues(typeof(TIEType)))
            {
                if ((byte) i < 32
                     && (SetValue & (TIETypes) (1 << (int) i)) != ((TIETypes) 0))
                {
                    // The separator goes only between names, never before the first one.
                    if (string.Compare(Result, "") != 0) Result += Separator;
                    string S = Borland.Vcl.Units.TypInfo.GetEnumName(typeof(TIEType), ((int) (byte) i));
                    Result += S.Substring(3 - 1, S.Length - 2);
                }
            }
            if (Brackets) Result = "[" + Result + "]";
            return Result;
        }

        /// <summary>
        /// Puts the text before the first delimiter into Item and returns the 1-based index of the
        /// first non-delimiter after that run. When only delimiters follow, or there is no
        /// delimiter, it returns the length, and Item gets the whole string in the second case.
        /// Example: "[a, b]" gives Item "" and 2, and then "a, b]" gives Item "a" and 4.
        /// </summary>
        internal static int ExtractSetItem(string Delimiters, [In] string Str, ref string Item)
        {
            int Limit = Str?.Length ?? 0;
            for (int i = 1; i <= Limit; ++i)
            {
                if (SysUtils.IsDelimiter(Delimiters, Str, i))
                {
                    Item = Borland.Delphi.Units.System.Copy(Str, 1, i - 1);
                    for (int j = i; j <= Limit; ++j)
                    {
                        if (!SysUtils.IsDelimiter(Delimiters, Str, j))
                        {
                            return j;
                        }
                    }
                    return Limit;
                }
            }
            Item = Str;
            return Limit;
        }

        public static int StringToSet(string ASet, [In] System.Type TypeInfo, [DefaultParameterValue("")] [In] string Prefix)
        {
            ASet = SysUtils.Trim(ASet);
            string P = "";
            // The first call usually yields an empty item for the opening bracket; the loop goes
            // on while an item was found or text remains.
            int delta = ExtractSetItem("[], ", ASet, ref P);
            int Result = 0;
            while (string.Compare(P, "") != 0 || delta < (ASet?.Length ?? 0))
            {
                if (string.Compare(P, "") != 0)
                {
                    // Prefix is put before each name, so passing "dt" undoes the two-character
                    // strip done by the TIETypes overload of SetToString.
                    int I = Borland.Vcl.Units.TypInfo.GetEnumValue(TypeInfo, Prefix + P);
                    if (I == -1)
                    {
                        throw new System.Exception(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEHelperFunctions), SInvalidSetItem), new object[] { Prefix + P }));
                    }
                    else if (I < 32)
                    {
                        // Ordinals of 32 and above are skipped without error, since the result has
                        // only 32 bits; ordinal 31 makes the result negative.
                        Result |= 1 << I;
                    }
                }

                // Once ExtractSetItem reports the end of the text, nothing is left to parse;
                // otherwise parsing resumes at delta, which is 1-based just as Copy is.
                if (delta == (ASet?.Length ?? 0))
                {
                    break;
                }
                else
                {
                    ASet = Borland.Delphi.Units.System.Copy(ASet, delta, ASet?.Length ?? 0);
                    delta = ExtractSetItem("[], ", ASet, ref P);
                }
            }
            return Result;
        }

        /// <param name="Writer">TWriter object</param>
        /// <param name="Instance">instance of inherited class</param>
        /// <summary>Writes inherited class from VCL using TWriter object.</summary>
        public static void WritePersistent(TWriter Writer, MarshalByRefObject Instance)
        {
            TOuterComponent j = new TOuterComponent(null);
            try
            {
                j.Inner = Instance;
                // The type name is written before the component, so a reader must consume it
                // first.
                Writer.WriteString(Instance.GetType().Name);
                Writer.WriteComponent(j);
            }
            finally
            {
                // The wrapper is freed in finally, even when writing throws.
                j.Free();
            }
        }

        /// <returns>inherited class from VCL</returns>
        /// <param name="Reader">TReader object</param>
        /// <summary>Reads inherited class from VCL using TReader object.</summary>
        public static MarshalByRefObject ReadPersistent(TReader Reader)
        {
            TOuterComponent j = new TOuterComponent(null);
            throw new System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNotDOTNETAvailable));
        }

        /// <summary>
        /// For each method-typed property of Obj1 that Obj2 also publishes, the two handlers are
        /// exchanged. Properties that only one of the objects has are left as they are.
        /// </summary>
        public static void SwapEvents(MarshalByRefObject Obj1, MarshalByRefObject Obj2)
        {
            System.Reflection.MemberInfo[] PropList = Borland.Vcl.Units.TypInfo.GetPropList(((object) Obj1).GetType(), TTypeKinds.tkMethod, false);
            int PropListLength = PropList != null ? PropList.Length : 0;
            for (int i = 0; i <= PropListLength - 1;
                    ++i)
            {
                if (Borland.Vcl.Units.TypInfo.IsPublishedProp(Obj2, PropList[i].Name))
                {
                    // Obj1's handler is kept here before it is overwritten, so it can be given to
                    // Obj2 afterwards.
                    TMethod Method = Borland.Vcl.Units.TypInfo.GetMethodProp(Obj1, PropList[i].Name);
                    Borland.Vcl.Units.TypInfo.SetMethodProp(Obj1, PropList[i].Name, Borland.Vcl.Units.TypInfo.GetMethodProp(Obj2, PropList[i].Name));
                    Borland.Vcl.Units.TypInfo.SetMethodProp(Obj2, PropList[i].Name, Method);
                }
            }
        }
	}

	/// <summary>
	/// A component that carries one persistent object in its Inner property, so the object can be
	/// streamed with the component writer and read back with the reader.
	/// </summary>
	public class TOuterComponent : Component
	{
		/// <summary>
		/// Backing field for Inner; the value is stored as given and not copied.
		/// </summary>
		internal MarshalByRefObject FInner;

		public TOuterComponent(Component AOwner)
		{
			// Both uses in this file pass a null owner, so each caller frees the wrapper itself.
			TComponentHelper.Create(this, AOwner);
		}

		public MarshalByRefObject Inner
		{
			get { return FInner; }
			set { FInner = value; }
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
