/*
 * Declares the chart library's option sets, style choices and event signatures. Most option groups
 * come in pairs: a plain enum whose ordinals start at 0, and a [Flags] enum in which the member at
 * ordinal n has the bit value 1 << n, with TSetElementType naming the plain enum it mirrors. Some
 * flag sets appear twice under different names with identical values. The delegates fix the
 * parameters that chart handlers receive, and two of them pass a ref bool the handler can change.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Charts
{
    /// <summary>
    /// Same members and bit values as TAxisOptions, so a cast between the two keeps every member;
    /// axInverted is ordinal 5 in TAxisOption, giving 1 &lt;&lt; 5 = 32.
    /// </summary>
    [Serializable]
    [Flags]
    [TSetElementType(typeof(TAxisOption))]
    public enum AxisOptionFlags : byte
    {
        axAutomaticMinimum = 1, axAutomaticMaximum = 2, axShowLabels = 4,
        axShowGrid = 8, axShowTitle = 16, axInverted = 32, axLogarithmic = 64
    }

    [Serializable]
    [Flags]
    [TSetElementType(typeof(TAxisDrawGridOption))]
    public enum AxisDrawGridFlags : byte
    {
        goDrawMajorGrid = 1, goDrawMinorGrid = 2, goDrawTickMarks = 4
    }

    /// <summary>
    /// Same values as TChartOptions; RSChartConsts.DefaultChartOptions builds its default from this
    /// type.
    /// </summary>
    [Serializable]
    [Flags]
    [TSetElementType(typeof(TChartOption))]
    public enum ChartOptionFlags : byte
    {
        coColorEachPoint = 1, coShowInLegend = 2, coAllowSingleValue = 4,
        coUseVerticalOffset = 8, coLabelEachPoint = 16, coHideShadow = 32, coClickable = 64
    }

    [Serializable]
    [Flags]
    [TSetElementType(typeof(TEQOption))]
    public enum EQOptionFlags : byte { eqoGradient = 1, eqoPartial = 2, eqoDrawHigh = 4 }

    [Serializable]
    [Flags]
    [TSetElementType(typeof(TChartUserAction))]
    public enum ChartUserActionFlags : byte { cuaZoom = 1, cuaPan = 2, cuaSelection = 4 }

    /// <summary>
    /// ZoomShiftState, PanShiftState, SelectShiftState and ProportionalShiftState share one set of
    /// bits, so the same key and button combination has the same number in each; ssAlt with ssLeft
    /// is 2 | 8 = 10.
    /// </summary>
    [Serializable]
    [Flags]
    public enum ZoomShiftState : byte
    {
        ssShift = 1, ssAlt = 2, ssCtrl = 4, ssLeft = 8, ssRight = 16, ssMiddle = 32, ssDouble = 64
    }

    [Serializable]
    [Flags]
    public enum PanShiftState : byte
    {
        ssShift = 1, ssAlt = 2, ssCtrl = 4, ssLeft = 8, ssRight = 16, ssMiddle = 32, ssDouble = 64
    }

    [Serializable]
    [Flags]
    public enum SelectShiftState : byte
    {
        ssShift = 1, ssAlt = 2, ssCtrl = 4, ssLeft = 8, ssRight = 16, ssMiddle = 32, ssDouble = 64
    }

    [Serializable]
    [Flags]
    public enum ProportionalShiftState : byte
    {
        ssShift = 1, ssAlt = 2, ssCtrl = 4, ssLeft = 8, ssRight = 16, ssMiddle = 32, ssDouble = 64
    }

    /// <summary>
    /// csNone is a bit of its own (1), not zero, so a value with no bits set is distinct from one
    /// holding csNone.
    /// </summary>
    [Serializable]
    [Flags]
    [TSetElementType(typeof(TRSChartState))]
    public enum ChartSelectionStateFlags : byte
    {
        csNone = 1, csDrawing = 2, csSelecting = 4, csDeselecting = 8, csToggleSelection = 16
    }

    public delegate void TGetStringsEvent(object Sender, TStrings Strings);

    /// <summary>
    /// The nine members run row by row through a 3×3 grid, top to bottom and left to right, so
    /// ordinal = row * 3 + column; taCenterRight is row 1, column 2, giving 5.
    /// </summary>
    public enum T2DTextAlignment : byte
    {
        taTopLeft, taTopCenter, taTopRight,
        taCenterLeft, taCentered, taCenterRight,
        taBottomLeft, taBottomCenter, taBottomRight
    }

    public enum TAxisDrawGridOption : byte
    {
        goDrawMajorGrid, goDrawMinorGrid, goDrawTickMarks
    }

    [Serializable]
    [TSetElementType(typeof(TAxisDrawGridOption))]
    [Flags]
    public enum TAxisDrawGridOptions : byte
    {
        goDrawMajorGrid = 1, goDrawMinorGrid = 2, goDrawTickMarks = 4
    }

    public enum TAxisHint : byte
    {
        ahIgnoreCaptions,
        ahStackable
    }

    [Serializable]
    [Flags]
    [TSetElementType(typeof(TAxisHint))]
    public enum TAxisHints : byte { ahIgnoreCaptions = 1, ahStackable = 2 }

    public enum TAxisLabelStyle : byte
    {
        alsAutomatic, alsValue, alsCaption
    }

    public enum TAxisOption : byte
    {
        axAutomaticMinimum, axAutomaticMaximum, axShowLabels, axShowGrid, axShowTitle, axInverted, axLogarithmic
    }

    [Serializable]
    [TSetElementType(typeof(TAxisOption))]
    [Flags]
    public enum TAxisOptions : byte
    {
        axAutomaticMinimum = 1, axAutomaticMaximum = 2, axShowLabels = 4,
        axShowGrid = 8, axShowTitle = 16, axInverted = 32, axLogarithmic = 64
    }

    public enum TBarChartStyle : byte
    {
        bsRectangle, bsEllipse, bsImage, bsDiamond, bsLeftTriangle,
        bsRightTriangle, bsUpTriangle, bsDownTriangle, bsRoundRect, bsGradientRect, bsArrow
    }

    public enum TBarOrientation : byte { boHorizontal, boVertical }

    public enum TBasicChart : byte { bcLine, bcArea }

    [Serializable]
    [TSetElementType(typeof(TBasicChart))]
    [Flags]
    public enum TBasicCharts : byte { bcLine = 1, bcArea = 2 }

    public enum TChartOption : byte
    {
        coColorEachPoint, coShowInLegend, coAllowSingleValue,
        coUseVerticalOffset, coLabelEachPoint, coHideShadow, coClickable
    }

    [Serializable]
    [TSetElementType(typeof(TChartOption))]
    [Flags]
    public enum TChartOptions : byte
    {
        coColorEachPoint = 1, coShowInLegend = 2, coAllowSingleValue = 4,
        coUseVerticalOffset = 8, coLabelEachPoint = 16, coHideShadow = 32, coClickable = 64
    }

    public enum TChartUserAction : byte { cuaZoom, cuaPan, cuaSelection }

    /// <summary>
    /// uaNone takes ordinal 0, so each action here sits one above its TChartUserAction counterpart
    /// (uaZoom is 1 where cuaZoom is 0), and casting an ordinal straight across between the two
    /// enums shifts it by one action.
    /// </summary>
    public enum TChartUserActionExt : byte { uaNone, uaZoom, uaPan, uaSelection }

    [Serializable]
    [Flags]
    [TSetElementType(typeof(TChartUserAction))]
    public enum TChartUserActions : byte { cuaZoom = 1, cuaPan = 2, cuaSelection = 4 }

    public enum TEQChartStyle : byte { eqNormal, eqSmooth, eqValue }

    public enum TEQOption : byte { eqoGradient, eqoPartial, eqoDrawHigh }

    [Serializable]
    [TSetElementType(typeof(TEQOption))]
    [Flags]
    public enum TEQOptions : byte { eqoGradient = 1, eqoPartial = 2, eqoDrawHigh = 4 }

    public delegate int TGetTextDimMethod(String Text);

    public enum THorizontalAxis : byte { haBottomAxis, haTopAxis, haCustomAxis }

    public enum TImageMode : byte
    {
        imCenter, imLeft, imRight, imTop, imBottom, imStretch,
        imTile, imProportional, imProportionalCenter
    }

    public enum TImageOption : byte { ioCenter, ioStretch, ioProportional, ioTiled, ioTransparent }

    /// <summary>
    /// Unlike TImageMode, which holds one mode at a time, these are bits that can be combined, for
    /// example ioStretch | ioTransparent = 2 + 16 = 18.
    /// </summary>
    [Serializable]
    [TSetElementType(typeof(TImageOption))]
    [Flags]
    public enum TImageOptions : byte
    {
        ioCenter = 1, ioStretch = 2, ioProportional = 4, ioTiled = 8, ioTransparent = 16
    }

    public enum TLineChartStyle : byte
    {
        lsStraight, lsStairStep, lsStairStepInverted, lsCurveInterpolation, lsCurveApproximation
    }

    public enum TLineOrientation : byte { lnHorizontal, lnVertical }

    [Serializable]
    [Flags]
    [TSetElementType(typeof(TLineOrientation))]
    public enum TLineOrientations : byte { lnHorizontal = 1, lnVertical = 2 }

    public enum TPieSliceOption : byte
    {
        soUseColor, soDrawSlice, soDrawText, soDrawSelection
    }

    /// <summary>
    /// soDrawSelection is ordinal 3, so its bit is 8; all four options together give 15.
    /// </summary>
    [Serializable]
    [TSetElementType(typeof(TPieSliceOption))]
    [Flags]
    public enum TPieSliceOptions : byte
    {
        soUseColor = 1, soDrawSlice = 2, soDrawText = 4, soDrawSelection = 8
    }

    public delegate void TRS2DChartValueEvent(object Sender, TRS2DChartValue Value);

    public delegate void TRS2DImageChartValueEvent(object Sender, TRS2DImageChartValue Value);

    public delegate void TRS3DChartValueEvent(object Sender, TRS3DChartValue Value);

    public delegate void TRSArrowChartValueEvent(object Sender, TRSArrowChartValue Value);

    public delegate void TRSBarChartValueEvent(object Sender, TRSBarChartValue Value);

    public enum TRSChartAxisLocation : byte { caLeft, caRight, caBottom, caTop }

    /// <summary>
    /// caLeft | caRight and caBottom | caTop make up the VerticalAxes and HorizontalAxes sets in
    /// RSChartConsts.
    /// </summary>
    [Serializable]
    [TSetElementType(typeof(TRSChartAxisLocation))]
    [Flags]
    public enum TRSChartAxisLocations : byte { caLeft = 1, caRight = 2, caBottom = 4, caTop = 8 }

    /// <summary>
    /// Passes the canvas and the rectangle to draw into; unlike TRSChartDrawingEvent it gives the
    /// handler no flag to send back.
    /// </summary>
    public delegate void TRSChartDrawEvent(object Sender, TCanvas Canvas, TRect ARect);

    /// <summary>
    /// DoDraw is passed by ref, so a value the handler assigns is what the caller reads after the
    /// call returns.
    /// </summary>
    public delegate void TRSChartDrawingEvent(object Sender, TCanvas Canvas, TRect ARect, ref bool DoDraw);

    public delegate void TRSChartInChartValueEvent(object Sender, TRSChartInChartValue Value);

    public enum TRSChartMark : byte { cmNone, cmCircle, cmTriangle }

    public enum TRSChartOrientation : byte { coTopDown, coBottomUp, coLeftRight, coRightLeft }

    public enum TRSChartSelectionAction : byte { csaSelect, csaDeselect, csaToggle }

    public enum TRSChartState : byte { csNone, csDrawing, csSelecting, csDeselecting, csToggleSelection }

    public enum TRSChartType : byte
    {
        ctCustom, ctAreaChart, ctArrowChart, ctBarChart, ctLineChart, ctPieChart,
        ctPointChart, ctShapeChart, ctGraphChart, ctEQChart, ctGuideChart, ctChartInChart
    }

    /// <summary>
    /// Twelve chart types need bits up to 1 &lt;&lt; 11 = 2048, past the byte range, so this set is
    /// stored as ushort while the other flag sets fit in a byte.
    /// </summary>
    [Serializable]
    [TSetElementType(typeof(TRSChartType))]
    [Flags]
    public enum TRSChartTypes : ushort
    {
        ctCustom = 1, ctAreaChart = 2, ctArrowChart = 4, ctBarChart = 8, ctLineChart = 16,
        ctPieChart = 32, ctPointChart = 64, ctShapeChart = 128, ctGraphChart = 256,
        ctEQChart = 512, ctGuideChart = 1024, ctChartInChart = 2048
    }

    public delegate void TRSChartValueEvent2(object Sender, TRSChartValue Value);

    public delegate void TRSChartEvent(object Sender, TRSCustomChart Chart);

    public delegate void TRSChartValueEvent(object Sender, TRSCustomChart Chart, TRSChartValue Value);

    public delegate void TChartListNotifyEvent(object Sender, TRSCustomChart Chart, TListNotification Action);

    /// <summary>
    /// Receives the list and two positions in it rather than two values, so the comparer reads both
    /// entries from the list itself.
    /// </summary>
    public delegate int TValuesSortCompare(TRSChartValues List, int Index1, int Index2);

    /// <summary>
    /// Handled is passed by ref so a handler can set it and the caller sees the new value.
    /// </summary>
    public delegate void TRSChartAxisUpdateEvent(object Sender, TRSChartAxis Axis, ref bool Handled);

    public delegate void TRSChartValueNotifyEvent(TRSChartValue Item, TCollectionNotification Action);

    public enum TRSChartValueOption : byte { cvoVisible, cvoSelected }

    /// <summary>
    /// A value that is both visible and selected holds 1 | 2 = 3.
    /// </summary>
    [Serializable]
    [TSetElementType(typeof(TRSChartValueOption))]
    [Flags]
    public enum TRSChartValueOptions : byte { cvoVisible = 1, cvoSelected = 2 }

    public delegate void TRSEQChartValueEvent(object Sender, TRSEQChartValue Value);

    public delegate void TRSGraphChartValueEvent(object Sender, TRSGraphChartValue Value);

    public enum TRSGroupStyle : byte { gsNone, gsStacked, gsStacked100 }

    public delegate void TRSGuideChartValueEvent(object Sender, TRSGuideChartValue Value);

    public enum TRSLegendAlignment : byte { laLeft, laRight, laBottom, laTop }

    public enum TRSLegendRectStyle : byte { rsRectangle, rsRoundedRect }

    public enum TRSLegendStyle : byte
    {
        lsAutomatic, lsChartNames, lsValues, lsChartNameAndLastValue
    }

    public enum TRSLegendTextStyle : byte
    {
        ltsCaption, ltsValue, ltsValueNCaption, ltsCaptionNValue,
        ltsPercent, ltsPercentNCaption, ltsCaptionNPercent
    }

    /// <summary>
    /// RSChartConsts.LogTypeParts holds four left/right compression pairs in the same order as
    /// these members.
    /// </summary>
    public enum TRSLogarithmicType : byte
    {
        ltCompressRight, ltCompressLeft, ltFishEye, ltHourGlass
    }

    public delegate void TRSPieChartValueEvent(object Sender, TRSPieChartValue Value);

    public enum TRSShadowDirection : byte { sdBottomRight, sdBottomLeft, sdTopRight, sdTopLeft }

    public delegate void TRSShapeChartValueEvent(object Sender, TRSShapeChartValue Value);

    public enum TSortOrder : byte { soAscending, soDescending }

    /// <summary>
    /// Declared before its element enum TValueMetaDatum; the bits still follow that enum's
    /// ordinals, so mdAbsSum (ordinal 3) is 8.
    /// </summary>
    [Serializable]
    [TSetElementType(typeof(TValueMetaDatum))]
    [Flags]
    public enum TValueMetaData : byte { mdMinimum = 1, mdMaximum = 2, mdSum = 4, mdAbsSum = 8 }

    public enum TValueMetaDatum : byte { mdMinimum, mdMaximum, mdSum, mdAbsSum }

    public enum TVerticalAxis : byte { vaLeftAxis, vaRightAxis, vaCustomAxis }

    public enum TXY : byte { xyX, xyY }

    [Serializable]
    [TSetElementType(typeof(TXY))]
    [Flags]
    public enum TXYSet : byte { xyX = 1, xyY = 2 }

    public enum TXYZ : byte { xyzX, xyzY, xyzZ }

    /// <summary>
    /// All three axes set give 1 | 2 | 4 = 7.
    /// </summary>
    [Serializable]
    [TSetElementType(typeof(TXYZ))]
    [Flags]
    public enum TXYZSet : byte { xyzX = 1, xyzY = 2, xyzZ = 4 }
}
