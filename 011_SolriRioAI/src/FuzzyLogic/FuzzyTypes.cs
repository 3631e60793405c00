/*
 * Declares the shared enums and callback delegate types of the fuzzy logic units, and each
 * TUnitName attribute records which unit a type belongs to. The byte enums each list one choice.
 * The two [Flags] enums are their set forms, where a member's bit is 1 shifted left by the ordinal
 * of the matching single-choice member. Most delegates come in pairs: one takes the concrete
 * TFuzzySet, TFuzzySetValues or TFuzzyVariable objects, and its counterpart takes the IFuzzySet
 * and IFuzzyVariable interfaces.
 */
using System;
using Borland.Delphi;

namespace SolriRio.AI.FuzzyLogic
{
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyConsts")]
    public enum TFuzzyOperation : byte
    {
        foZadeh = 0,
        foMean = 1,
        foMeanSqr = 2,
        foMeanSqrt = 3,
        foProduct = 4,
        foBoundedSum = 5,
        foSum = 6,
    }

    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyLogic")]
    public delegate bool TFuzzyOperator(TFuzzySetValues FuzzySet, [TFzyFloat] double X1, [TFzyFloat] double Y1, [TFzyFloat] double X2, [TFzyFloat] double Y2);

    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyLogic")]
    public delegate void TFuzzySetEvent(object Sender, TFuzzySet FuzzySet);

    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyConsts")]
    public enum TFuzzySetType : byte
    {
        fstUserDefined = 0,
        fstTriangle = 1,
        fstDeclineCurve = 2,
        fstPICurve = 3,
        fstBetaCurve = 4,
        fstGrowthCurve = 5,
    }

    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyConsts")]
    public enum TFuzzyStreamTokenType : byte
    {
        fstNone = 0,
        fstAtom = 1,
        fstString = 2,
        fstInteger = 3,
        fstFloat = 4,
        fstVariable = 5,
        fstInterface = 6,
        fstList = 7,
        fstIFuzzySet = 8,
        fstObject = 9,
        fstFuzzySet = 10,
    }

    /// <summary>
    /// Set form of TFuzzyStreamTokenType, where each bit value is 1 shl ordinal: fstList has
    /// ordinal 7, so its bit is 128. Because fstNone has ordinal 0, its bit is 1, so the empty set
    /// is 0 and is not the same as fstNone. The eleven members use bits 0 to 10, which fit in the
    /// ushort base.
    /// </summary>
    [Serializable]
    [TSetElementType(typeof(TFuzzyStreamTokenType))]
    [Flags]
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyConsts")]
    public enum TFuzzyStreamTokenTypes : ushort
    {
        fstNone = 1,
        fstAtom = 2,
        fstString = 4,
        fstInteger = 8,
        fstFloat = 16,
        fstVariable = 32,
        fstInterface = 64,
        fstList = 128,
        fstIFuzzySet = 256,
        fstObject = 512,
        fstFuzzySet = 1024,
    }

    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyLogic")]
    public delegate void TFuzzyVariableEvent(object Sender, TFuzzyVariable FuzzyVariable);

    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyLogic")]
    public delegate void TFuzzyVariableSetEvent(object Sender, TFuzzyVariable FuzzyVariable, TFuzzySet FuzzySet);

    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyInterfaces")]
    public delegate bool TIFuzzyComparison([TFzyFloat] double X1, [TFzyFloat] double Y1, [TFzyFloat] double X2, [TFzyFloat] double Y2);

    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyInterfaces")]
    public delegate void TIFuzzyExpressionEvent(IFuzzyVariable Sender, string Expression, ref IFuzzySet Result);

    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyInterfaces")]
    public delegate bool TIFuzzyOperator(IFuzzySet Result, [TFzyFloat] double X1, [TFzyFloat] double Y1, [TFzyFloat] double X2, [TFzyFloat] double Y2);

    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyInterfaces")]
    public delegate void TIFuzzySetEvent(IFuzzyVariable Sender, IFuzzySet FuzzySet);

    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyInterfaces")]
    public delegate void TIFuzzyVariableEvent(IFuzzyVariable FuzzyVariable);

    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyConsts")]
    public enum TXYUpdateType : byte
    {
        utX = 0,
        utY = 1,
    }

    /// <summary>
    /// Set form of TXYUpdateType, following the same 1 shl ordinal rule: utX (ordinal 0) is 1, utY
    /// (ordinal 1) is 2, and both together are 3.
    /// </summary>
    [Serializable]
    [Flags]
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyConsts")]
    [TSetElementType(typeof(TXYUpdateType))]
    public enum TXYUpdateTypes : byte
    {
        utX = 1,
        utY = 2,
    }
}
