/*
 * Declares byte-sized enums for chart value metadata, the choice of vertical axis, and coordinate
 * selection. TXYSet and TXYZSet are the flag-set forms of TXY and TXYZ.
 */
using System;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using SolriRio.Common;
namespace SolriRio.Charts
{
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TValueMetaDatum : byte
    {
        mdMinimum = 0,
        mdMaximum = 1,
        mdSum = 2,
        mdAbsSum = 3
    }


    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TVerticalAxis : byte
    {
        vaLeftAxis = 0,
        vaRightAxis = 1,
        vaCustomAxis = 2
    }


    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TXY : byte
    {
        xyX = 0,
        xyY = 1
    }


    [Serializable]
    [TSetElementType(typeof(TXY))]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    [Flags]
    public enum TXYSet : byte
    {
        /// <summary>
        /// Each flag is 1 shifted left by the ordinal of the matching TXY member, so xyY (ordinal
        /// 1) becomes 2.
        /// </summary>
        xyX = 1,
        xyY = 2
    }


    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TXYZ : byte
    {
        xyzX = 0,
        xyzY = 1,
        xyzZ = 2
    }


    [Serializable]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    [TSetElementType(typeof(TXYZ))]
    [Flags]
    public enum TXYZSet : byte
    {
        xyzX = 1,
        xyzY = 2,
        /// <summary>
        /// xyzZ has ordinal 2 in TXYZ, so its flag is 4. Combining xyzX and xyzZ gives 5.
        /// </summary>
        xyzZ = 4
    }
}
