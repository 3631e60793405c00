/*
 * Defines per-value options: TRSChartValueOption numbers cvoVisible 0 and cvoSelected 1, and the
 * [Flags] TRSChartValueOptions maps them to bits 1 and 2, so a visible, selected value carries 3.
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
    public enum TRSChartValueOption : byte
    {
        cvoVisible,
        cvoSelected
    }

    [Serializable]
    [Flags]
    public enum TRSChartValueOptions : byte
    {
        cvoVisible = 1,
        cvoSelected = 2
    }
}
