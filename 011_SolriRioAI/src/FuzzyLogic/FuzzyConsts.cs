/*
 * Declares the enumerations that the fuzzy-logic types use to choose a hedge, a defuzzification
 * method, a correlation method and an inference method. Each one is backed by a byte. The
 * correlation and inference choices each come in two forms. One is a plain enumeration whose
 * ordinals start at zero. The other is a [Flags] set type whose TSetElementType attribute names
 * that enumeration. In the set type, each member's bit is one shifted left by the matching
 * element's ordinal, so one byte can hold any combination.
 */
namespace SolriRio.AI.FuzzyLogic
{
    using SysUtils = Borland.Vcl.Units.SysUtils;
    using GStreams = SolriRio.Common.Units.GStreams;
    using Structures = SolriRio.Common.Units.Structures;
    using InterfaceCollections = SolriRio.Common.Units.InterfaceCollections;
    using Classes = Borland.Vcl.Units.Classes;
    using ComponentModel = System.ComponentModel;
    using Drawing = System.Drawing;
    using CDrawing2D = System.Drawing.Drawing2D;
    using Text = System.Text;
    using TextRegularExpressions = System.Text.RegularExpressions;
    using Threading = System.Threading;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using SolriRio.Common;
    using SolriRio.Common.Units;
    using System;

    /// <summary>
    /// Holds arithmetic operations and cut-offs as ordinals 0 through 8, in declaration order.
    /// Inserting or reordering members shifts the stored byte of every later member, including
    /// bfgCutLessEq.
    /// </summary>
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyConsts")]
    public enum TBaseFuzzyHedge : byte
    {
        bfhAdd,
        bfhSubtract,
        bfhMultiply,
        bfhDivide,
        bfhPower,
        bfhCutLess,
        bfgCutLessEq,
        bfhCutGreater,
        bfhCutGreaterEq
    }

    /// <summary>
    /// Enumeration of defuzzification methods.
    /// </summary>
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyConsts")]
    public enum TDefuzzificationMethod : byte
    {
        dmCenterOfGravity,
        dmMeanOfMaxima
    }

    /// <summary>
    /// Enumeration of common correlation methods.
    /// </summary>
    /// <remarks>Correlates premise with evidence.</remarks>
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyConsts")]
    public enum TFuzzyCorrelationMethod : byte
    {
        fcmMinimum,
        fcmProduct
    }

    /// <summary>
    /// Enumeration of common correlation methods.
    /// </summary>
    /// <remarks>Correlates premise with evidence.</remarks>
    [Serializable]
    [TSetElementType(typeof(TFuzzyCorrelationMethod))]
    [Flags]
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyConsts")]
    public enum TFuzzyCorrelationMethods : byte
    {
        /// <summary>
        /// Each bit is 1 &lt;&lt; ordinal of the matching TFuzzyCorrelationMethod member.
        /// fcmMinimum (ordinal 0) gives 1 and fcmProduct (ordinal 1) gives 2, so both together give
        /// 3.
        /// </summary>
        fcmMinimum = 1,
        fcmProduct = 1 << 1
    }

    /// <summary>
    /// Enumeration of common hedge modifiers.
    /// </summary>
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyConsts")]
    public enum TFuzzyHedge : byte
    {
        fhNot,
        fhSomewhat,
        fhMoreOrLess,
        fhGreatly,
        fhPlus,
        fhVery,
        fhExtremely,
        fhAbove,
        fhBelow,
        fhSlightly,
        fhNormalize,
        fhAbout,
        fhVicinity,
        fhClose,
        fhNear,
        fhNeighboring,
        fhPositively,
        fhAbsolutely,
        fhDefinitely,
        fhGenerally
    }

    /// <summary>
    /// Enumeration of common inference methods.
    /// </summary>
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyConsts")]
    public enum TFuzzyInferenceMethod : byte
    {
        fimMinMax,
        fimAdditive,
        fimMean,
        fimProduct,
        fimBoundedSum
    }

    /// <summary>
    /// Enumeration of common inference methods.
    /// </summary>
    [Serializable]
    [TSetElementType(typeof(TFuzzyInferenceMethod))]
    [Flags]
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyConsts")]
    public enum TFuzzyInferenceMethods : byte
    {
        /// <summary>
        /// The same rule applies to inference. fimBoundedSum has ordinal 4 in TFuzzyInferenceMethod
        /// and so gets bit 16. All five together give 31, which still fits the byte and leaves room
        /// for at most three more members.
        /// </summary>
        fimMinMax = 1,
        fimAdditive = 1 << 1,
        fimMean = 1 << 2,
        fimProduct = 1 << 3,
        fimBoundedSum = 1 << 4
    }
}
