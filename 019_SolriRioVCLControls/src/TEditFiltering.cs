/*
 * Byte-sized enumeration of four modes, numbered 0 through 3.
 */
namespace SolriRio.VCL.Controls {
    [Borland.Delphi.TUnitName("SolriRio.VCL.Controls.GEdit")]
    public enum TEditFiltering: byte {
        efNone = 0,
        efSilent = 1,
        efBeep = 2,
        efException = 3,
    }
}
