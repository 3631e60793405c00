/*
 * Declares the types shared by the chart axis code: internal layout and drawing-context structs,
 * public event delegate signatures, and byte enums for axes, options, text alignment and chart
 * settings. Many settings come in pairs. The plain enum is numbered 0, 1, 2 in declared order, and
 * the matching member of the [Flags] set is bit 1 << ordinal, so TAxisOption.axInverted (5) pairs
 * with TAxisOptions.axInverted (32). None of the [Flags] enums here has a zero member, so an empty
 * set is the unnamed value 0.
 */
using System;
using SolriRio.Charts;
using Borland.Vcl;
using SolriRio.Common;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.Classes;
using static Borland.Vcl.Units.Types;
using static Borland.Vcl.Units.Graphics;
using static Borland.Delphi.Units.SysUtils;
using SolriRio.Common.Units;
using static SolriRio.Common.Units.HelperFunctions;
using System.Runtime.InteropServices;

namespace SolriRio.Charts
{
    /// <summary>
    /// With LayoutKind.Auto the runtime chooses the field order in memory, so this struct cannot be
    /// marshalled to unmanaged code; the same holds for every struct below.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct AxisLabelLayout
    {
        public int High, Low;
        /// <summary>
        /// Returns an int size for a string; the field stays null until assigned, and invoking it
        /// while null throws NullReferenceException.
        /// </summary>
        public TextSizeMeasure GetTextSize;
        public double SeparationSize;
    }
    internal delegate int TextSizeMeasure(string Text);

    [StructLayout(LayoutKind.Auto)]
    internal struct CanvasHolder
    {
        public TCanvas Canvas;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct RectDrawContext
    {
        public TRect ARect;
        public TCanvas Canvas;
    }

    /// <summary>
    /// Has the same field types as RectDrawContext in the opposite declared order; the two are
    /// distinct types with no conversion, so values must be copied field by field.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct CanvasDrawContext
    {
        public TCanvas Canvas;
        public TRect ARect;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct AxisTickLayout
    {
        public TRect MinorTickLine; public TRect ARect;
        public float dX, dXX, dYY, dY;
        public TRSPoint MajPt;
        public TRect MajorTickLine;
        public TPoint LineLength;
    }

    public delegate void TGetStringsEvent(object Sender, TStrings Strings);
    public delegate void TRSChartValueEvent2(object Sender, TRSChartValue Value);
    public delegate void TRSChartDrawEvent(object Sender, TCanvas Canvas, TRect ARect);
    /// <summary>
    /// DoDraw is passed by ref, so a handler can change the caller's variable; with several
    /// subscribers each sees the value the previous one left, and the caller reads the last.
    /// </summary>
    public delegate void TRSChartDrawingEvent(object Sender, TCanvas Canvas, TRect ARect, ref bool DoDraw);

    public enum TXY : byte
    {
        xyX,
        xyY
    }

    [Serializable]
    [Flags]
    public enum TXYSet : byte
    {
        xyX = 1,
        xyY = 2
    }

    public enum TRSChartAxisLocation : byte
    {
        caLeft,
        caRight,
        caBottom,
        caTop
    }

    [Serializable]
    [Flags]
    public enum TRSChartAxisLocations : byte
    {
        caLeft = 1,
        caRight = 2,
        caBottom = 4,
        caTop = 8
    }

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
    /// Uses seven of the byte's eight bits, so any combination fits; with every option set the
    /// value is 127.
    /// </summary>
    [Serializable]
    [Flags]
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

    /// <summary>
    /// Names and values match TAxisOptions one for one, so an explicit cast between the two keeps
    /// the same options; RSChartConsts.DefaultAxisOptions is typed with this enum.
    /// </summary>
    [Serializable]
    [Flags]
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

    public enum TAxisDrawGridOption : byte
    {
        goDrawMajorGrid,
        goDrawMinorGrid,
        goDrawTickMarks
    }

    /// <summary>
    /// Members run row by row, so ordinal / 3 picks top, center or bottom and ordinal % 3 picks
    /// left, center or right; taCenterRight is 5, which gives row 1 and column 2.
    /// </summary>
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

    [Serializable]
    [Flags]
    public enum TAxisDrawGridOptions : byte
    {
        goDrawMajorGrid = 1,
        goDrawMinorGrid = 2,
        goDrawTickMarks = 4
    }

    public enum TAxisLabelStyle : byte
    {
        alsAutomatic,
        alsValue,
        alsCaption
    }

    public enum TAxisHint : byte
    {
        ahIgnoreCaptions,
        ahStackable
    }

    [Serializable]
    [Flags]
    public enum TAxisHints : byte
    {
        ahIgnoreCaptions = 1,
        ahStackable = 2
    }

    public enum TChartOption : byte
    {
        coColorEachPoint,
        coShowInLegend,
        coAllowSingleValue,
        coUseVerticalOffset
    }

    [Serializable]
    [Flags]
    public enum TChartOptions : byte
    {
        coColorEachPoint = 1,
        coShowInLegend = 2,
        coAllowSingleValue = 4,
        coUseVerticalOffset = 8
    }

    /// <summary>
    /// Members and bit values match TChartOptions exactly, so a cast between them keeps the same
    /// options.
    /// </summary>
    [Serializable]
    [Flags]
    public enum ChartOptionFlags : byte
    {
        coColorEachPoint = 1,
        coShowInLegend = 2,
        coAllowSingleValue = 4,
        coUseVerticalOffset = 8
    }

    public enum THorizontalAxis : byte
    {
        haBottomAxis,
        haTopAxis,
        haCustomAxis
    }

    public enum TVerticalAxis : byte
    {
        vaLeftAxis,
        vaRightAxis,
        vaCustomAxis
    }

    public enum TValueMetaDatum : byte
    {
        mdMinimum,
        mdMaximum,
        mdSum,
        mdAbsSum
    }

    [Serializable]
    [Flags]
    public enum TValueMetaData : byte
    {
        mdMinimum = 1,
        mdMaximum = 2,
        mdSum = 4,
        mdAbsSum = 8
    }

    public enum TXYZ : byte
    {
        xyzX,
        xyzY,
        xyzZ
    }
    /// <summary>
    /// Bits 1, 2 and 4; xyzX | xyzZ is 5.
    /// </summary>
    [Serializable(), Flags]
    public enum TXYZSet : byte
    {
        xyzX = 1,
        xyzY = 2,
        xyzZ = 4
    }
}
