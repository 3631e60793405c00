/*
 * Defines TRSChartMark, a byte enum of point marks: cmNone (0), cmCircle (1) and cmTriangle (2);
 * default(TRSChartMark) is cmNone.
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
    public enum TRSChartMark : byte
    {
        cmNone,
        cmCircle,
        cmTriangle,
    }
}
