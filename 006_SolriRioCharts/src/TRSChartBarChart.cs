/*
 * Defines two byte bar chart enums: TBarChartStyle, eleven shapes numbered from bsRectangle (0) to
 * bsArrow (10), and TBarOrientation, with boHorizontal as 0 and boVertical as 1. Neither carries
 * [Flags], so each value is a single choice.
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

    public enum TBarOrientation : byte
    {
        boHorizontal,
        boVertical
    }
}
