/*
 * Defines the drawing options used by graphics code: basic and styled shapes, gradient directions
 * and orientations, pixel formats and progress bar layout. Shape styles exist both as a
 * single-choice enum and as a flag set, so a caller can pick one style or describe several allowed
 * styles at once. All the single-choice enums are byte-sized.
 */
using System;
using Borland.Vcl;

namespace SolriRio.Common
{
    public enum TShape : byte
    {
        sRect, sCircle, sIsoscelesTriangle, sRightTriangle
    }

    /// <summary>
    /// The twelve flat styles come first, and the twelve 3D styles follow in the same order, so a
    /// 3D style's ordinal is its flat counterpart's ordinal plus 12.
    /// </summary>
    public enum TRSShapeStyle : byte
    {
        ssRectangle,
        ssEllipse,
        ssImage,
        ssDiamond,
        ssLeftTriangle,
        ssRightTriangle,
        ssUpTriangle,
        ssDownTriangle,
        ssRoundRect,
        ssSquare,
        ssCircle,
        ssRoundSquare,
        ss3DRectangle,
        ss3DEllipse,
        ss3DImage,
        ss3DDiamond,
        ss3DLeftTriangle,
        ss3DRightTriangle,
        ss3DUpTriangle,
        ss3DDownTriangle,
        ss3DRoundRect,
        ss3DSquare,
        ss3DCircle,
        ss3DRoundSquare
    }

    /// <summary>
    /// Each bit is one shifted left by the ordinal of the same-named TRSShapeStyle member, for
    /// example ss3DRectangle has ordinal 12 and value 0x1000, and ss3DRoundSquare has ordinal 23
    /// and value 0x800000.
    /// </summary>
    [Flags]
    public enum TRSShapeStyles : uint
    {
        ssRectangle         = 0x0000001, 
        ssEllipse           = 0x0000002, 
        ssImage             = 0x0000004, 
        ssDiamond           = 0x0000008, 
        ssLeftTriangle      = 0x0000010, 
        ssRightTriangle     = 0x0000020, 
        ssUpTriangle        = 0x0000040, 
        ssDownTriangle      = 0x0000080, 
        ssRoundRect         = 0x0000100, 
        ssSquare            = 0x0000200, 
        ssCircle            = 0x0000400, 
        ssRoundSquare       = 0x0000800, 
        ss3DRectangle       = 0x0001000, 
        ss3DEllipse         = 0x0002000, 
        ss3DImage           = 0x0004000, 
        ss3DDiamond         = 0x0008000, 
        ss3DLeftTriangle    = 0x0010000, 
        ss3DRightTriangle   = 0x0020000, 
        ss3DUpTriangle      = 0x0040000, 
        ss3DDownTriangle    = 0x0080000, 
        ss3DRoundRect       = 0x0100000, 
        ss3DSquare          = 0x0200000, 
        ss3DCircle          = 0x0400000, 
        ss3DRoundSquare     = 0x0800000
    }

    public enum TGradientDirection : byte
    {
        gdDownRight, gdDown, gdDownLeft, gdRight, gdLeft, gdUpRight, gdUp, gdUpLeft
    }

    public enum TGradientOrientation : byte
    {
        diHorizontal, diVertical
    }

    /// <summary>
    /// pfCustom is 0x100, which does not fit in a byte, so this flag set is backed by ushort.
    /// </summary>
    [Flags]
    public enum TPixelFormats : ushort
    {
        pfDevice	= 0x00000001, pf1bit	= 0x00000002, pf4bit  = 0x00000004, pf8bit  = 0x00000008, pf15bit = 0x00000010, 
        pf16bit     = 0x00000020, pf24bit	= 0x00000040, pf32bit = 0x00000080, pfCustom = 0x00000100
    }

    public enum TProgressOrientation : byte
    {
        poHorizontal, poVertical
    }
    public enum TProgressDirection : byte
    {
        pdForward, pdBackward
    }
    public enum TProgressDisplayType : byte
    {
        dtAllProgress, dtCurrentProgress
    }
}
