/*
 * Defines chart axis and value-statistic enums in pairs: a byte ordinal enum naming single
 * members, and a flags enum whose TSetElementType attribute names that ordinal enum so members
 * combine in one byte.
 */
using System;
using Borland.Delphi;
using SolriRio.Charts;

namespace SolriRio.Charts
{
    /// <summary>
    /// Each flag is 1 shifted left by the matching TXY ordinal: xyX 0 gives 0x1, xyY 1 gives 0x2.
    /// </summary>
    [System.Flags]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    [TSetElementType(typeof(SolriRio.Charts.TXY))]
    [Serializable()]
    public enum TXYSet : byte
    {
        xyX = 0x1,
        xyY = 0x2
    } //end

    /// <summary>
    /// TXYZ.xyzZ is 2, so its flag is 1 &lt;&lt; 2 = 0x4.
    /// </summary>
    [System.Flags]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    [TSetElementType(typeof(SolriRio.Charts.TXYZ))]
    [Serializable()]
    public enum TXYZSet : byte
    {
        xyzX = 0x1,
        xyzY = 0x2,
        xyzZ = 0x4
    } //end

    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TVerticalAxis : byte
    {
        vaLeftAxis = 0,
        vaRightAxis = 1,
        vaCustomAxis = 2
    } //end

    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TXY : byte
    {
        xyX = 0,
        xyY = 1
    } //end

    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TXYZ : byte
    {
        xyzX = 0,
        xyzY = 1,
        xyzZ = 2
    } //end

    /// <summary>
    /// TValueMetaDatum.mdAbsSum is 3, giving 1 &lt;&lt; 3 = 0x8; all four together make 0xF.
    /// </summary>
    [System.Flags]
    [TUnitName("SolriRio.Charts.RSChartConsts")]
    [TSetElementType(typeof(SolriRio.Charts.TValueMetaDatum))]
    [Serializable()]
    public enum TValueMetaData : byte
    {
        mdMinimum = 0x1,
        mdMaximum = 0x2,
        mdSum = 0x4,
        mdAbsSum = 0x8
    } //end

    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public enum TValueMetaDatum : byte
    {
        mdMinimum = 0,
        mdMaximum = 1,
        mdSum = 2,
        mdAbsSum = 3
    } //end
} //namespace SolriRio.Charts
