/*
 * Defines two byte enums: TRSShadowDirection, four corners with sdBottomRight as 0, and
 * TSortOrder, with soAscending as 0 and soDescending as 1. Zero-initialised values therefore hold
 * sdBottomRight and soAscending.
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
    public enum TRSShadowDirection : byte
    {
        sdBottomRight, sdBottomLeft, sdTopRight, sdTopLeft
    }

    public enum TSortOrder : byte
    {
        soAscending, soDescending
    }
}
