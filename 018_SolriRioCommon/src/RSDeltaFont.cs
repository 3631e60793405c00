/*
 * Describes font attributes individually and as combinable flags, plus an event that passes a font
 * by reference.
 */
using System;
using Borland.Vcl;

namespace SolriRio.Common
{
    public enum TDeltaAttribute : byte
    {
        daBold, daColor, daFace, daItalic, daSize, daStrikeOut, daUnderline
    }
    /// <summary>
    /// Each flag equals one shifted left by the ordinal of the same-named TDeltaAttribute member,
    /// for example daBold 0 gives 1 and daUnderline 6 gives 64.
    /// </summary>
    [Flags()]
    public enum TDeltaAttributes : byte
    {
        daBold = 1, daColor = 2, daFace = 4, daItalic = 8, daSize = 16, daStrikeOut = 32, daUnderline = 64
    }
    public delegate void TFontEvent(object Sender, ref TFont Font);
}
