/*
 * Defines user interaction settings for a chart. TChartUserAction numbers zoom, pan and selection
 * 0 to 2. TChartUserActionExt puts uaNone at 0 and shifts the same actions to 1 to 3, so a cast
 * between the two single-choice enums does not keep the meaning. TChartUserActions and
 * ChartUserActionFlags hold identical bits 1, 2 and 4.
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
    public enum TChartUserAction : byte
    {
        cuaZoom, cuaPan, cuaSelection
    }

    public enum TChartUserActionExt : byte
    {
        uaNone, uaZoom, uaPan, uaSelection
    }

    [Serializable]
    [Flags]
    public enum TChartUserActions : byte
    {
        cuaZoom = 1,
        cuaPan = 2,
        cuaSelection = 4,
    }

    [Serializable]
    [Flags]
    public enum ChartUserActionFlags : byte
    {
        cuaZoom = 1,
        cuaPan = 2,
        cuaSelection = 4,
    }

    /// <summary>
    /// The three shift-state enums share the same values, ssShift 1 through ssDouble 64, so a cast
    /// between them keeps the same keys and buttons; ssAlt | ssLeft is 10.
    /// </summary>
    [Serializable]
    [Flags]
    public enum UserZoomShiftState : byte
    {
        ssShift = 1,
        ssAlt = 2,
        ssCtrl = 4,
        ssLeft = 8,
        ssRight = 16,
        ssMiddle = 32,
        ssDouble = 64
    }

    [Serializable]
    [Flags]
    public enum UserPanShiftState : byte
    {
        ssShift = 1,
        ssAlt = 2,
        ssCtrl = 4,
        ssLeft = 8,
        ssRight = 16,
        ssMiddle = 32,
        ssDouble = 64
    }

    [Serializable]
    [Flags]
    public enum UserSelectShiftState : byte
    {
        ssShift = 1,
        ssAlt = 2,
        ssCtrl = 4,
        ssLeft = 8,
        ssRight = 16,
        ssMiddle = 32,
        ssDouble = 64
    }
}
