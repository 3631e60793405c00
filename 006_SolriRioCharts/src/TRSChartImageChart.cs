/*
 * Defines image placement settings: TImageMode, seven single choices from imCenter (0) to imTile
 * (6), and the pair TImageOption and TImageOptions, where the [Flags] set gives each option bit 1
 * << ordinal. For example, ioProportional is ordinal 2 and bit 4, and ioCenter | ioTransparent is
 * 17.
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
    public enum TImageMode : byte
    {
        imCenter,
        imLeft,
        imRight,
        imTop,
        imBottom,
        imStretch,
        imTile
    }

    public enum TImageOption : byte
    {
        ioCenter,
        ioStretch,
        ioProportional,
        ioTiled,
        ioTransparent
    }

    [Serializable]
    [Flags]
    public enum TImageOptions : byte
    {
        ioCenter = 1,
        ioStretch = 2,
        ioProportional = 4,
        ioTiled = 8,
        ioTransparent = 16
    }
}
