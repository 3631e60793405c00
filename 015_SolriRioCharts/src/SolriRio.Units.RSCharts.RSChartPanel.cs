/*
 * Defines the enumerations and event delegates that the chart components share. Many option kinds
 * appear twice: as a plain enum whose members count up from zero, and as a [Flags] set enum linked
 * to it by TSetElementType. In the set enum, each member's value is 1 shifted left by the ordinal
 * of the same-named plain member, so a whole set of options fits in one byte or word. Several set
 * enums come in pairs with identical values that differ only in their name and TUnitName
 * attribute, so a byte cast between the two enums of a pair loses nothing. The delegates describe
 * callbacks that receive a sender plus a chart value, a canvas and rectangle, or a string.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Charts
{
    /// <summary>
    /// Each value is 1 &lt;&lt; the ordinal of the matching TChartOption member. For example,
    /// coHideShadow has ordinal 5, so its bit is 1 &lt;&lt; 5 = 32, and a set holding
    /// coShowInLegend and coHideShadow is 2 | 32 = 34.
    /// </summary>
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TChartOption))]
    public enum ChartOptionFlags : byte
    {
        coColorEachPoint = 1,
        coShowInLegend = 2,
        coAllowSingleValue = 4,
        coUseVerticalOffset = 8,
        coLabelEachPoint = 16,
        coHideShadow = 32
    }
    
    /// <summary>
    /// Holds the same bits as ChartOptionFlags, member for member, so casting through byte between
    /// the two keeps every option.
    /// </summary>
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TChartOption))]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TChartOptions : byte
    {
        coColorEachPoint = 1,
        coShowInLegend = 2,
        coAllowSingleValue = 4,
        coUseVerticalOffset = 8,
        coLabelEachPoint = 16,
        coHideShadow = 32
    }
    
    /// <summary>
    /// Bits follow the TEQOption ordinals: eqoGradient 0 becomes 1, eqoPartial 1 becomes 2, and
    /// eqoDrawHigh 2 becomes 4. The empty set is 0 and all three together are 7.
    /// </summary>
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TEQOption))]
    public enum EQOptionFlags : byte
    {
        eqoGradient = 1,
        eqoPartial = 2,
        eqoDrawHigh = 4
    }
    
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TEQOption))]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TEQOptions : byte
    {
        eqoGradient = 1,
        eqoPartial = 2,
        eqoDrawHigh = 4
    }
    
    /// <summary>
    /// Bit values come from the TChartUserAction ordinals. They do not line up with
    /// TChartUserActionExt, which inserts uaNone at 0.
    /// </summary>
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TChartUserAction))]
    public enum ChartUserActionFlags : byte
    {
        cuaZoom = 1,
        cuaPan = 2,
        cuaSelection = 4
    }
    
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TChartUserAction))]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TChartUserActions : byte
    {
        cuaZoom = 1,
        cuaPan = 2,
        cuaSelection = 4
    }
    
    /// <summary>
    /// The four ShiftStates enums hold the same seven bits and carry no TSetElementType. A value of
    /// one converts to any of the others by a byte cast with its meaning unchanged.
    /// </summary>
    [System.Flags]
    [Serializable]
    public enum ShiftStatesOne : byte
    {
        ssShift = 1,
        ssAlt = 2,
        ssCtrl = 4,
        ssLeft = 8,
        ssRight = 16,
        ssMiddle = 32,
        ssDouble = 64
    }
    
    [System.Flags]
    [Serializable]
    public enum ShiftStatesTwo : byte
    {
        ssShift = 1,
        ssAlt = 2,
        ssCtrl = 4,
        ssLeft = 8,
        ssRight = 16,
        ssMiddle = 32,
        ssDouble = 64
    }
    
    [System.Flags]
    [Serializable]
    public enum ShiftStatesThree : byte
    {
        ssShift = 1,
        ssAlt = 2,
        ssCtrl = 4,
        ssLeft = 8,
        ssRight = 16,
        ssMiddle = 32,
        ssDouble = 64
    }
    
    [System.Flags]
    [Serializable]
    public enum ShiftStatesFour : byte
    {
        ssShift = 1,
        ssAlt = 2,
        ssCtrl = 4,
        ssLeft = 8,
        ssRight = 16,
        ssMiddle = 32,
        ssDouble = 64
    }
    
    /// <summary>
    /// csNone has ordinal 0 in TRSChartState and therefore gets bit 1 here. A set containing only
    /// csNone is 1, not 0, and the empty set 0 is a different value from {csNone}.
    /// </summary>
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TRSChartState))]
    public enum ChartStateFlags : byte
    {
        csNone = 1,
        csDrawing = 2,
        csSelecting = 4,
        csDeselecting = 8,
        csToggleSelection = 16
    }
    
    /// <summary>
    /// axLogarithmic has ordinal 6 in TAxisOption, so its bit is 64. With seven members, the
    /// largest possible set is 127, which still fits in a byte.
    /// </summary>
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TAxisOption))]
    public enum AxisOptionFlags : byte
    {
        axAutomaticMinimum = 1,
        axAutomaticMaximum = 2,
        axShowLabels = 4,
        axShowGrid = 8,
        axShowTitle = 16,
        axInverted = 32,
        axLogarithmic = 64
    }
    
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TAxisOption))]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TAxisOptions : byte
    {
        axAutomaticMinimum = 1,
        axAutomaticMaximum = 2,
        axShowLabels = 4,
        axShowGrid = 8,
        axShowTitle = 16,
        axInverted = 32,
        axLogarithmic = 64
    }
    
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TAxisDrawGridOption))]
    public enum AxisDrawGridFlags : byte
    {
        goDrawMajorGrid = 1,
        goDrawMinorGrid = 2,
        goDrawTickMarks = 4
    }
    
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TAxisDrawGridOption))]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TAxisDrawGridOptions : byte
    {
        goDrawMajorGrid = 1,
        goDrawMinorGrid = 2,
        goDrawTickMarks = 4
    }
    
    /// <summary>
    /// These are plain ordinals, while AxisDrawGridFlags and TAxisDrawGridOptions use 1 &lt;&lt;
    /// ordinal. goDrawTickMarks is 2 here but its bit is 4 there, and casting the ordinal 2
    /// directly to a set would give goDrawMinorGrid instead.
    /// </summary>
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TAxisDrawGridOption : byte
    {
        goDrawMajorGrid = 0,
        goDrawMinorGrid = 1,
        goDrawTickMarks = 2
    }
    
    /// <summary>
    /// The nine alignments run row by row, top to bottom, and left to right within each row. So
    /// ordinal / 3 gives the vertical position (0 top, 1 center, 2 bottom) and ordinal % 3 gives
    /// the horizontal one; for example, taCenterRight is 5, which is row 1, column 2.
    /// </summary>
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum T2DTextAlignment : byte
    {
        taTopLeft,
        taTopCenter,
        taTopRight,
        taCenterLeft,
        taCentered,
        taCenterRight,
        taBottomLeft,
        taBottomCenter,
        taBottomRight
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TAxisLabelStyle : byte
    {
        alsAutomatic,
        alsValue,
        alsCaption
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSChartState : byte
    {
        csNone,
        csDrawing,
        csSelecting,
        csDeselecting,
        csToggleSelection
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TChartUserAction : byte
    {
        cuaZoom,
        cuaPan,
        cuaSelection
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TAxisOption : byte
    {
        axAutomaticMinimum,
        axAutomaticMaximum,
        axShowLabels,
        axShowGrid,
        axShowTitle,
        axInverted,
        axLogarithmic
    }
    
    /// <summary>
    /// The ordinals 0 and 1 become bits 1 and 2 in TAxisHints, so a set holding both hints is 3.
    /// </summary>
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TAxisHint : byte
    {
        ahIgnoreCaptions,
        ahStackable
    }
    
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TAxisHint))]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TAxisHints : byte
    {
        ahIgnoreCaptions = 1,
        ahStackable = 2
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TBarChartStyle : byte
    {
        bsRectangle,
        bsEllipse,
        bsImage,
        bsDiamond,
        bsLeftTriangle,
        bsRightTriangle,
        bsUpTriangle,
        bsDownTriangle,
        bsRoundRect,
        bsGradientRect,
        bsArrow
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TBarOrientation : byte
    {
        boHorizontal,
        boVertical
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TBasicChart : byte
    {
        bcLine,
        bcArea
    }
    
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TBasicChart))]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TBasicCharts : byte
    {
        bcLine = 1,
        bcArea = 2
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TChartOption : byte
    {
        coColorEachPoint,
        coShowInLegend,
        coAllowSingleValue,
        coUseVerticalOffset,
        coLabelEachPoint,
        coHideShadow
    }
    
    /// <summary>
    /// Counting starts at uaNone = 0, so each action sits one above its TChartUserAction ordinal:
    /// cuaPan is 1 but uaPan is 2. Converting between the two enums needs that offset rather than a
    /// direct cast.
    /// </summary>
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TChartUserActionExt : byte
    {
        uaNone,
        uaZoom,
        uaPan,
        uaSelection
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TEQChartStyle : byte
    {
        eqNormal,
        eqSmooth,
        eqValue
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TEQOption : byte
    {
        eqoGradient,
        eqoPartial,
        eqoDrawHigh
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum THorizontalAxis : byte
    {
        haBottomAxis,
        haTopAxis,
        haCustomAxis
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TImageMode : byte
    {
        imCenter,
        imLeft,
        imRight,
        imTop,
        imBottom,
        imStretch,
        imTile,
        imProportional,
        imProportionalCenter
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TImageOption : byte
    {
        ioCenter,
        ioStretch,
        ioProportional,
        ioTiled,
        ioTransparent
    }
    
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TImageOption))]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TImageOptions : byte
    {
        ioCenter = 1,
        ioStretch = 2,
        ioProportional = 4,
        ioTiled = 8,
        ioTransparent = 16
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TLineChartStyle : byte
    {
        lsStraight,
        lsStairStep,
        lsStairStepInverted,
        lsCurveInterpolation,
        lsCurveApproximation
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TLineOrientation : byte
    {
        lnHorizontal,
        lnVertical
    }
    
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TLineOrientation))]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TLineOrientations : byte
    {
        lnHorizontal = 1,
        lnVertical = 2
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TPieSliceOption : byte
    {
        soUseColor,
        soDrawSlice,
        soDrawText,
        soDrawSelection
    }
    
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TPieSliceOption))]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TPieSliceOptions : byte
    {
        soUseColor = 1,
        soDrawSlice = 2,
        soDrawText = 4,
        soDrawSelection = 8
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSChartAxisLocation : byte
    {
        caLeft,
        caRight,
        caBottom,
        caTop
    }
    
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TRSChartAxisLocation))]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSChartAxisLocations : byte
    {
        caLeft = 1,
        caRight = 2,
        caBottom = 4,
        caTop = 8
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSChartMark : byte
    {
        cmNone,
        cmCircle,
        cmTriangle
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSChartOrientation : byte
    {
        coTopDown,
        coBottomUp,
        coLeftRight,
        coRightLeft
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSChartSelectionAction : byte
    {
        csaSelect,
        csaDeselect,
        csaToggle
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSChartType : byte
    {
        ctCustom,
        ctAreaChart,
        ctArrowChart,
        ctBarChart,
        ctLineChart,
        ctPieChart,
        ctPointChart,
        ctShapeChart,
        ctGraphChart,
        ctEQChart,
        ctGuideChart,
        ctChartInChart
    }
    
    /// <summary>
    /// Twelve chart types need bits up to 1 &lt;&lt; 11 = 2048, which is beyond the byte range.
    /// That is why this set is stored as ushort while the plain TRSChartType stays a byte.
    /// </summary>
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TRSChartType))]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSChartTypes : ushort
    {
        ctCustom = 1,
        ctAreaChart = 2,
        ctArrowChart = 4,
        ctBarChart = 8,
        ctLineChart = 16,
        ctPieChart = 32,
        ctPointChart = 64,
        ctShapeChart = 128,
        ctGraphChart = 256,
        ctEQChart = 512,
        ctGuideChart = 1024,
        ctChartInChart = 2048
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSChartValueOption : byte
    {
        cvoVisible,
        cvoSelected
    }
    
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TRSChartValueOption))]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSChartValueOptions : byte
    {
        /// <summary>
        /// cvoVisible is ordinal 0 and cvoSelected is ordinal 1 in TRSChartValueOption, so a value
        /// that is both visible and selected is stored as 3.
        /// </summary>
        cvoVisible = 1,
        cvoSelected = 2
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSGroupStyle : byte
    {
        gsNone,
        gsStacked,
        gsStacked100
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSLegendAlignment : byte
    {
        laLeft,
        laRight,
        laBottom,
        laTop
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSLegendRectStyle : byte
    {
        rsRectangle,
        rsRoundedRect
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSLegendStyle : byte
    {
        lsAutomatic,
        lsChartNames,
        lsValues,
        lsChartNameAndLastValue
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSLegendTextStyle : byte
    {
        ltsCaption,
        ltsValue,
        ltsValueNCaption,
        ltsCaptionNValue,
        ltsPercent,
        ltsPercentNCaption,
        ltsCaptionNPercent
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSLogarithmicType : byte
    {
        ltCompressRight,
        ltCompressLeft,
        ltFishEye,
        ltHourGlass
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TRSShadowDirection : byte
    {
        sdBottomRight,
        sdBottomLeft,
        sdTopRight,
        sdTopLeft
    }
    
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TSortOrder : byte
    {
        soAscending,
        soDescending
    }
    
    /// <summary>
    /// Each member is its own bit, so a set of mdMinimum and mdSum is 1 | 4 = 5, and all four
    /// together make 15.
    /// </summary>
    [System.Flags]
    [Serializable]
    [TSetElementType(typeof(TValueMetaDatum))]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TValueMetaData : byte
    {
        mdMinimum = 1,
        mdMaximum = 2,
        mdSum = 4,
        mdAbsSum = 8
    }
}

namespace SolriRio.Charts
{
    /// <summary>
    /// Callback that receives the sender and a single TRSChartValue.
    /// </summary>
    [TUnitName("SolriRio.Charts.RSChartPanel")]
    public delegate void TRSChartValueEvent2(object Sender, SolriRio.Charts.TRSChartValue Value);
    
    /// <summary>
    /// Callback that receives the sender, the canvas to paint on and the rectangle to paint within.
    /// </summary>
    [TUnitName("SolriRio.Charts.RSChartPanel")]
    public delegate void TRSChartDrawEvent(object Sender, TCanvas Canvas, TRect ARect);
    
    /// <summary>
    /// Takes the same arguments as TRSChartDrawEvent plus DoDraw passed by reference. A handler can
    /// change DoDraw, and the caller sees the new value once the call returns.
    /// </summary>
    [TUnitName("SolriRio.Charts.RSChartPanel")]
    public delegate void TRSChartDrawingEvent(object Sender, TCanvas Canvas, TRect ARect, ref System.Boolean DoDraw);
    
    /// <summary>
    /// Receives the affected value and a TCollectionNotification that says which collection change
    /// took place. Unlike the other events here, it has no sender argument.
    /// </summary>
    [TUnitName("SolriRio.Charts.RSChartPanel")]
    public delegate void TRSChartValueNotifyEvent(TRSChartValue Item, TCollectionNotification Action);
    
    /// <summary>
    /// Hands the handler a TStrings list together with the sender.
    /// </summary>
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public delegate void TGetStringsEvent(object Sender, TStrings Strings);
    
    /// <summary>
    /// Returns an integer for the given text. With no sender argument, any method that takes a
    /// string and returns int can be plugged in.
    /// </summary>
    [TUnitName("SolriRio.Charts.RSChartPanel")]
    public delegate int TGetTextDimMethod(string Text);
}
