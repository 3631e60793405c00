/*
 * Defines TLineChartStyle, a byte enum of four line chart styles numbered in declared order from
 * lsStraight (0) to lsSmooth (3).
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
    public enum TLineChartStyle : byte
    {
        lsStraight, lsStairStep, lsStairStepInverted, lsSmooth
    }
}
