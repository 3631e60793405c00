/*
 * Defines TRSGroupStyle, a byte enum of grouping modes: gsNone (0), gsStacked (1) and gsStacked100
 * (2); default-initialised values are gsNone.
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
    public enum TRSGroupStyle : byte
    {
        gsNone, gsStacked, gsStacked100
    }
}
