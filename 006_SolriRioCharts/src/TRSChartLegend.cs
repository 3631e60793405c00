/*
 * Defines four single-choice byte enums for the legend: alignment, content style, box shape and
 * text style, each numbered from 0 in declared order. None carries [Flags]. TRSLegendTextStyle has
 * seven members, from ltsCaption (0) to ltsCaptionNPercent (6), and zero-initialised values hold
 * ltsCaption.
 */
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

namespace SolriRio.Charts
{
    public enum TRSLegendAlignment : byte
    {
        laLeft, laRight, laBottom, laTop
    }

    public enum TRSLegendStyle : byte
    {
        lsAutomatic, lsChartNames, lsValues, lsChartNameAndLastValue
    }

    public enum TRSLegendRectStyle : byte
    {
        rsRectangle, rsRoundedRect
    }

    public enum TRSLegendTextStyle : byte
    {
        ltsCaption,
        ltsValue,
        ltsValueNCaption,
        ltsCaptionNValue,
        ltsPercent,
        ltsPercentNCaption,
        ltsCaptionNPercent,
    }
}
