/*
 * Holds the shared tables for fuzzy logic: resource keys for messages, name arrays for hedges,
 * operators, operations, correlation and inference methods, and helpers that build and parse the
 * text names of fuzzy expressions. The lookup methods search a name array linearly and turn the
 * matching index back into an enum value. The CreateFuzzyName overloads index the same arrays by
 * enum value, so each array's order must match its enum. Operands that contain a space are wrapped
 * in the bracket strings, so a composed name shows where each multi-word operand starts and ends.
 * FormatFuzzyExpression applies the same rule but adds no second pair when one pair already
 * encloses the whole text.
 */
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using SolriRio.Common.Units;
using Borland.Delphi;
using System.Runtime.InteropServices;

namespace SolriRio.AI.FuzzyLogic.Units
{
    using FzyFloat = System.Double;

    public sealed class FuzzyConsts
    {
        /// <summary>
        /// Each key below is built from the class path, a colon and the constant's own name.
        /// </summary>
        [Borland.Delphi.TResourceKeyString]
        public const string SFuzzySetEmpty = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SFuzzySetEmpty";
        [Borland.Delphi.TResourceKeyString]
        public const string SInvalidFuzzySetName = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SInvalidFuzzySetName";
        [Borland.Delphi.TResourceKeyString]
        public const string SInvalidFuzzyVarName = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SInvalidFuzzyVarName";
        [Borland.Delphi.TResourceKeyString]
        public const string SMissingFuzzyVariable = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SMissingFuzzyVariable";
        [Borland.Delphi.TResourceKeyString]
        public const string SMax3XValues = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SMax3XValues";
        [Borland.Delphi.TResourceKeyString]
        public const string SInvalidFuzzyOperation = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SInvalidFuzzyOperation";
        [Borland.Delphi.TResourceKeyString]
        public const string SInvalidXRangeIndex = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SInvalidXRangeIndex";
        [Borland.Delphi.TResourceKeyString]
        public const string SInvalidRangeArguments = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SInvalidRangeArguments";
        [Borland.Delphi.TResourceKeyString]
        public const string SParserUnassigned = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SParserUnassigned";
        [Borland.Delphi.TResourceKeyString]
        public const string SFzyParseError = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SFzyParseError";
        [Borland.Delphi.TResourceKeyString]
        public const string SFzyArgNumWrong = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SFzyArgNumWrong";
        [Borland.Delphi.TResourceKeyString]
        public const string SFzyArgMinNumWrong = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SFzyArgMinNumWrong";
        [Borland.Delphi.TResourceKeyString]
        public const string SFzyArgTypeWrong = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SFzyArgTypeWrong";
        [Borland.Delphi.TResourceKeyString]
        public const string SPIArgsExpected = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SPIArgsExpected";
        [Borland.Delphi.TResourceKeyString]
        public const string STriArgsExpected = "SolriRio.AI.FuzzyLogic.FuzzyConsts:STriArgsExpected";
        [Borland.Delphi.TResourceKeyString]
        public const string SCurveArgsExpected = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SCurveArgsExpected";
        [Borland.Delphi.TResourceKeyString]
        public const string SBetaArgsExpected = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SBetaArgsExpected";
        [Borland.Delphi.TResourceKeyString]
        public const string SFuzzyLogicNotSet = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SFuzzyLogicNotSet";
        [Borland.Delphi.TResourceKeyString]
        public const string SFuzzyLogicNotTFuzzyLogic = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SFuzzyLogicNotTFuzzyLogic";
        [Borland.Delphi.TResourceKeyString]
        public const string SFuzzyLogicNotTIFuzzyLogic = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SFuzzyLogicNotTIFuzzyLogic";
        [Borland.Delphi.TResourceKeyString]
        public const string SUnknownFuzzySetName = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SUnknownFuzzySetName";
        [Borland.Delphi.TResourceKeyString]
        public const string SUnknownFuzzyVarName = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SUnknownFuzzyVarName";
        [Borland.Delphi.TResourceKeyString]
        public const string SUnknownFunctionName = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SUnknownFunctionName";
        [Borland.Delphi.TResourceKeyString]
        public const string SLowFuzzyTerm = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SLowFuzzyTerm";
        [Borland.Delphi.TResourceKeyString]
        public const string SMediumFuzzyTerm = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SMediumFuzzyTerm";
        [Borland.Delphi.TResourceKeyString]
        public const string SHighFuzzyTerm = "SolriRio.AI.FuzzyLogic.FuzzyConsts:SHighFuzzyTerm";
        public static readonly double ONE_THIRD = 0.3333333333333333;
        public static readonly double TWO_THIRDS = 0.6666666666666666;
        public const byte DefaultNumFunctionValues = 7;
        /// <summary>
        /// FuzzyFormatStr starts as this Delphi-style format and is a mutable static, so assigning
        /// it changes how every numeric operand is printed by CreateFuzzyName.
        /// </summary>
        public const string FuzzyFormatStrConst = "%.4f";
        public static string FuzzyFormatStr = FuzzyFormatStrConst;

        public const byte DEMO_CAPACITY = 3;

        /// <summary>
        /// FormatFuzzyExpression compares single characters against these bracket strings, so that
        /// check can only match while each string is one character long.
        /// </summary>
        public static string LeftFuzzyParentheses = "[";

        public static string RightFuzzyParentheses = "]";

        public static string SEmptyFuzzy = "__Empty";

        /// <summary>
        /// CreateFuzzyName indexes this array by the byte value of TBaseFuzzyHedge, and
        /// IsFuzzyHedgeOperator casts an index back to that enum, so the order must match the enum.
        /// Each of the 9 operators may also appear with an "X" suffix.
        /// </summary>
        public static readonly string[] BaseHedgeNames = new string[] 
            { "+" , "-" , "*" , "/" , "^" , "<" , "<=" , ">" , ">=" };

        /// <summary>
        /// Indexed by each TFuzzyHedge value from fhNot to fhGenerally, so the 20 entries must stay
        /// in the enum's order.
        /// </summary>
        public static readonly string[] HedgeNames = new string[]
            { "not" ,
                  "somewhat" ,
                  "moreorless" ,
                  "greatly" ,
                  "plus" ,
                  "very" ,
                  "extremely" ,
                  "above" ,
                  "below" ,
                  "slightly" ,
                  "normalize" ,
                  "about" ,
                  "vicinity" ,
                  "close" ,
                  "near" ,
                  "neighboring" ,
                  "positively" ,
                  "absolutely" ,
                  "definitely" ,
                  "generally" };

        /// <summary>
        /// Has the same count as HedgeNames, 20 entries.
        /// </summary>
        public static readonly double[] HedgeModifiers = new double[]
            { 0 ,
                  1.0 / 3 ,
                  1.0 / 2 ,
                  0.7 ,
                  1.25 ,
                  2 ,
                  3 ,
                  0 ,
                  0 ,
                  0 ,
                  0 ,
                  2 ,
                  4 ,
                  1.2 ,
                  1.2 ,
                  1.2 ,
                  2 ,
                  2 ,
                  2 ,
                  0.5 };

        /// <summary>
        /// IsFuzzyOperation indexes these 7 names by each TFuzzyOperation value from foZadeh to
        /// foSum.
        /// </summary>
        public static readonly string[] FuzzyOperationNames = new string[]
            { "zadeh" ,
                  "mean" ,
                  "mean-sqr" ,
                  "mean-sqrt" ,
                  "product" ,
                  "bounded-sum" ,
                  "sum" };

        /// <summary>
        /// Shares its index with FuzzyOperationNames and FuzzyUnionKeywords: index 4 holds
        /// "and-product", "or-product" and "product".
        /// </summary>
        public static readonly string[] FuzzyIntersectionKeywords = new string[]
            { "and" ,
                  "and-mean" ,
                  "and-meansqr" ,
                  "and-meansqrt" ,
                  "and-product" ,
                  "and-boundedsum" ,
                  "and-sum" };

        public static readonly string[] FuzzyUnionKeywords = new string[]
            { "or" ,
                  "or-mean" ,
                  "or-meansqr" ,
                  "or-meansqrt" ,
                  "or-product" ,
                  "or-boundedsum" ,
                  "or-sum" };

        /// <summary>
        /// Indexed by TFuzzyCorrelationMethod from fcmMinimum to fcmProduct.
        /// </summary>
        public static readonly string[] FuzzyCorrelationNames = new string[]
            { "minimum" ,
                  "product" };

        /// <summary>
        /// Comma-separated text naming the correlation enum values in the same order as
        /// FuzzyCorrelationNames; the suffix list drops the "fcm" prefix.
        /// </summary>
        public static readonly string FuzzyCorrelationNameList = "fcmMinimum, fcmProduct";

        public static readonly string FuzzyCorrelationSuffixNameList = "Minimum, Product";

        /// <summary>
        /// Indexed by TFuzzyInferenceMethod from fimMinMax to fimBoundedSum; the two text lists
        /// below name those 5 values in the same order.
        /// </summary>
        public static readonly string[] FuzzyInferenceNames = new string[]
            { "min-max" ,
                  "sum" ,
                  "mean" ,
                  "product" ,
                  "bounded-sum" };

        public static readonly string FuzzyInferenceNameList = "fimMinMax, fimAdditive, fimMean, fimProduct, fimBoundedSum";

        public static readonly string FuzzyInferenceSuffixNameList = "MinMax, Additive, Mean, Product, BoundedSum";

        /// <summary>
        /// Builds the name of a base-operator hedge: the operator text from BaseHedgeNames, then a
        /// plain space when ModifyY is true or "X" and a space when it is false. With the first
        /// entry "+", ModifyY false and Expression "a b", the result is "+X [a b]".
        /// IsFuzzyHedgeOperator reads "+X" back as ModifyY false and "+" as true.
        /// </summary>
        public static string CreateFuzzyName(TBaseFuzzyHedge Hedge, 
                                                  bool ModifyY, string 
                                                  Expression)
        {
            // Pos gives a 1-based position, so any result above zero means Expression has a space
            // and is bracketed as a multi-word operand.
            if (Borland.Delphi.Units.System.Pos(@" ", Expression) > 0)
            {
                Expression = LeftFuzzyParentheses + Expression + 
                                 RightFuzzyParentheses;
            }
            string TempResult;
            if (ModifyY)
            {
                TempResult = BaseHedgeNames[(byte)Hedge] + @" " + Expression;
            }
            else
            {
                TempResult = BaseHedgeNames[(byte)Hedge] + @"X " + 
                                 Expression;
            }
            return TempResult;
        }

        /// <summary>
        /// Prefixes the hedge word taken from HedgeNames by enum value: "very" with "tall" gives
        /// "very tall", and with "tall man" gives "very [tall man]".
        /// </summary>
        public static string CreateFuzzyName(TFuzzyHedge Hedge, 
                                                 string 
                                                 Expression)
        {
            if (Borland.Delphi.Units.System.Pos(@" ", Expression) > 0)
            {
                Expression = LeftFuzzyParentheses + Expression + 
                                 RightFuzzyParentheses;
            }
            string TempResult = HedgeNames[(byte)Hedge] + @" " + 
                                    Expression;
            return TempResult;
        }

        /// <summary>
        /// Brackets each operand on its own and puts Connection between single spaces, so "a" and
        /// "b c" with "and" give "a and [b c]". Connection itself is never bracketed.
        /// </summary>
        public static string CreateFuzzyName(string LeftExpression, string 
                                                 RightExpression, 
                                                 string Connection)
        {
            if (Borland.Delphi.Units.System.Pos(@" ", LeftExpression) > 0)
            {
                LeftExpression = LeftFuzzyParentheses + LeftExpression + 
                                     RightFuzzyParentheses;
            }
            if (Borland.Delphi.Units.System.Pos(@" ", RightExpression) > 0)
            {
                RightExpression = LeftFuzzyParentheses + RightExpression + 
                                      RightFuzzyParentheses;
            }
            string TempResult = LeftExpression + @" " + Connection + @" "
                                    + RightExpression;
            return TempResult;
        }

        /// <summary>
        /// With the default FuzzyFormatStr, ("x y", "&gt;", 0.5) yields "[x y] &gt; 0.5000"; only
        /// the left operand can gain brackets.
        /// </summary>
        public static string CreateFuzzyName(string LeftExpression, string 
                                                 Connection, FzyFloat 
                                                 RightExpression)
        {
            if (Borland.Delphi.Units.System.Pos(@" ", LeftExpression) > 0)
            {
                LeftExpression = LeftFuzzyParentheses + LeftExpression + 
                                     RightFuzzyParentheses;
            }
            string TempResult = SysUtils.Format(@"%s %s " + FuzzyFormatStr, 
                                                    new object[]
                                                        { LeftExpression , 
                                                              Connection , 
                                                              RightExpression });
            return TempResult;
        }

        /// <summary>
        /// Trims Expression and, when it contains a space, makes sure one bracket pair encloses all
        /// of it. Text without a space comes back trimmed and unbracketed.
        /// </summary>
        public static string FormatFuzzyExpression([In] string Expression)
        {
            int i;
            int Len;
            int ParenthCount;
            string TempResult = SysUtils.Trim(Expression);
            if (Borland.Delphi.Units.System.Pos(@" ", TempResult) > 0)
            {
                Len = TempResult?.Length ?? 0;
                // Text that already starts and ends with the bracket strings may still hold
                // separate groups, as in "[a] or [b]", so a depth scan decides whether the outer
                // pair really encloses everything.
                if (Len > 2 && TempResult[0].ToString() == LeftFuzzyParentheses && TempResult[Len - 1].ToString() == RightFuzzyParentheses)
                {
                    // Depth starts at 1 for the opening character; the scan covers 1-based
                    // positions 2 to Len and reads TempResult[i - 1].
                    ParenthCount = 1;
                    for (i = 2; i <= Len; i++)
                    {
                        string Current = TempResult[i - 1].ToString();
                        if (Current == LeftFuzzyParentheses)
                        {
                            ParenthCount = ParenthCount + 1;
                        }
                        else if (Current == RightFuzzyParentheses)
                        {
                            ParenthCount = ParenthCount - 1;
                            if (ParenthCount == 0)
                            {
                                // Depth falling to zero before the last character means the first
                                // bracket closes early. "[a] or [b]" reaches zero at position 3
                                // and becomes "[[a] or [b]]", whereas "[a or b]" reaches zero only
                                // at the end and is returned as is.
                                if (i < Len)
                                {
                                    return LeftFuzzyParentheses + Expression + RightFuzzyParentheses;
                                }
                            }
                        }
                    }
                    return TempResult;
                }
                // Both wrapping paths bracket the Expression argument rather than the trimmed
                // text.
                TempResult = LeftFuzzyParentheses + Expression + RightFuzzyParentheses;
            }
            return TempResult;
        }

        /// <summary>
        /// Linear, case-sensitive search of HedgeNames over every TFuzzyHedge value; it only
        /// reports whether a match exists.
        /// </summary>
        public static bool IsFuzzyHedge([In] string HedgeName)
        {
            for (TFuzzyHedge iHedge = TFuzzyHedge.fhNot; iHedge <= TFuzzyHedge.fhGenerally; iHedge = (TFuzzyHedge)((byte)iHedge + 1))
            {
                if (HedgeNames[(byte)iHedge] == HedgeName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// On a match, sets Correlation to the enum value whose index holds Name and returns true,
        /// so "minimum" gives fcmMinimum. With no match it returns false and leaves Correlation
        /// unchanged.
        /// </summary>
        public static bool IsFuzzyCorrelation([In] string Name, 
                                                  ref 
                                                  TFuzzyCorrelationMethod 
                                                  Correlation)
        {
            for (TFuzzyCorrelationMethod iMethod = TFuzzyCorrelationMethod.fcmMinimum; iMethod <= TFuzzyCorrelationMethod.fcmProduct; iMethod = (TFuzzyCorrelationMethod)((byte)iMethod + 1))
            {
                if (FuzzyCorrelationNames[(byte)iMethod] == Name)
                {
                    Correlation = iMethod;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same scheme over FuzzyInferenceNames: "sum" sits at index 1 and so gives the value one
        /// step after fimMinMax. With no match, Implication keeps its incoming value.
        /// </summary>
        public static bool IsFuzzyInference([In] string Name, 
                                                ref 
                                                TFuzzyInferenceMethod 
                                                Implication)
        {
            for (TFuzzyInferenceMethod iMethod = TFuzzyInferenceMethod.fimMinMax; iMethod <= TFuzzyInferenceMethod.fimBoundedSum; iMethod = (TFuzzyInferenceMethod)((byte)iMethod + 1))
            {
                if (FuzzyInferenceNames[(byte)iMethod] == Name)
                {
                    Implication = iMethod;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// "mean-sqr" sits at index 2 of FuzzyOperationNames and maps to the enum value two steps
        /// after foZadeh.
        /// </summary>
        public static bool IsFuzzyOperation([In] string Name, 
                                                ref TFuzzyOperation 
                                                Operation)
        {
            for (TFuzzyOperation iOperation = TFuzzyOperation.foZadeh; iOperation <= TFuzzyOperation.foSum; iOperation = (TFuzzyOperation)((byte)iOperation + 1))
            {
                if (Name == FuzzyOperationNames[(byte)iOperation])
                {
                    Operation = iOperation;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Like the one-argument overload, but also reports the matching value; Hedge is untouched
        /// when it returns false.
        /// </summary>
        public static bool IsFuzzyHedge([In] string HedgeName, 
                                            ref TFuzzyHedge Hedge)
        {
            for (TFuzzyHedge iHedge = TFuzzyHedge.fhNot; iHedge <= TFuzzyHedge.fhGenerally; iHedge = (TFuzzyHedge)((byte)iHedge + 1))
            {
                if (HedgeNames[(byte)iHedge] == HedgeName)
                {
                    Hedge = iHedge;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts an operator either bare or with "X" appended, so both "&lt;=" and "&lt;=X"
        /// match. Any other suffix or added spacing does not.
        /// </summary>
        public static bool IsFuzzyHedgeOperator([In] string HedgeName)
        {
            for (int i = 0; i < BaseHedgeNames.Length; i++)
            {
                if (BaseHedgeNames[i] == HedgeName || BaseHedgeNames[i] + "X" == HedgeName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The loop index is cast directly to TBaseFuzzyHedge. ModifyY is true only for the bare
        /// form, which undoes CreateFuzzyName: "^" gives ModifyY true and "^X" gives false.
        /// </summary>
        public static bool IsFuzzyHedgeOperator([In] string HedgeName, 
                                                    ref TBaseFuzzyHedge 
                                                    Hedge, 
                                                    ref bool ModifyY)
        {
            for (int i = 0; i < BaseHedgeNames.Length; i++)
            {
                if (BaseHedgeNames[i] == HedgeName || BaseHedgeNames[i] + "X" == HedgeName)
                {
                    Hedge = (TBaseFuzzyHedge)i;
                    ModifyY = BaseHedgeNames[i] == HedgeName;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For each operation, checks the intersection keyword before the union keyword. "and-mean"
        /// gives Union false with the value at index 1, and "or-sum" gives Union true with the
        /// value at index 6.
        /// </summary>
        public static bool IsFuzzyKeyword([In] string Keyword, 
                                              ref bool Union, 
                                              ref TFuzzyOperation 
                                              OperationType)
        {
            // Union is set before the search, so a false result still leaves Union true while
            // OperationType keeps its incoming value.
            Union = true;
            for (TFuzzyOperation iOperation = TFuzzyOperation.foZadeh; iOperation <= TFuzzyOperation.foSum; iOperation = (TFuzzyOperation)((byte)iOperation + 1))
            {
                if (Keyword == FuzzyIntersectionKeywords[(byte)iOperation])
                {
                    Union = false;
                    OperationType = iOperation;
                    return true;
                }
                if (Keyword == FuzzyUnionKeywords[(byte)iOperation])
                {
                    OperationType = iOperation;
                    return true;
                }
            }
            return false;
        }
    }
}
