/*
 * Defines pie slice options as a pair: TPieSliceOption numbers soUseColor, soDrawSlice and
 * soDrawText 0 to 2, and the [Flags] TPieSliceOptions gives them bits 1, 2 and 4, so all three
 * together are 7.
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
    public enum TPieSliceOption : byte
    {
        soUseColor,
        soDrawSlice,
        soDrawText,
    }

    [Serializable]
    [Flags]
    public enum TPieSliceOptions : byte
    {
        soUseColor = 1,
        soDrawSlice = 2,
        soDrawText = 4      
    }
}
