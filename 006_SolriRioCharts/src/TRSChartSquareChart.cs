/*
 * Defines TBasicChart, with bcLine (0) and bcArea (1), and its [Flags] set TBasicCharts with bits
 * 1 and 2, so a set holding both kinds has the value 3.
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

namespace SolriRio.Charts
{
    public enum TBasicChart : byte
    {
        bcLine,
        bcArea
    }

    [Serializable]
    [Flags]
    public enum TBasicCharts : byte
    {
        bcLine = 1,
        bcArea = 2
    }
}
