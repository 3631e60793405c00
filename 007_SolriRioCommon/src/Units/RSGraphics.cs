/*
 * Provides drawing helpers for a VCL TCanvas: colour conversion and clamping, rotated text and
 * fonts, palette conversion, straight, diagonal, elliptical and rectangular gradients, arrows, pie
 * slices, bevelled shapes, three progress-bar styles, and floating-point point and rectangle
 * arithmetic. The colour routines feed most of the rest: gradients and IndexToColor split TColor
 * values into channels with ColorToRGB, blend them as doubles, and pack them back through
 * MakeColor, which clamps each channel to 0..255. The progress bars get a step count from
 * ProgressSteps, draw each cell through DrawShape or Pie, and move the brush on with IndexToColor
 * between cells. The gradient, bevel and progress routines save the canvas brush colour, and any
 * pen settings they touch, and put them back before returning. No state lives between calls; the
 * only shared data are the read-only delta tables and the two bevel shades.
 */
using System;
using Borland.Vcl;
using DelphiSystem = Borland.Delphi.Units.System;
using Graphics = Borland.Vcl.Units.Graphics;
using SysUtils = Borland.Vcl.Units.SysUtils;
using Types = Borland.Vcl.Units.Types;
using VclMath = Borland.Vcl.Units.Math;
using Windows = Borland.Vcl.Units.Windows;

namespace SolriRio.Common.Units;

/// <summary>
/// VCL Graphic Related Functions
/// </summary>
public static class RSGraphics
{
    /// <summary>
    /// Read as a pair with GradDirYDeltas: entry i of each gives the (dx, dy) step to one of the
    /// eight cells around a cell, every combination of -1, 0 and 1 except (0, 0).
    /// </summary>
    public static readonly int[] GradDirXDeltas = { 1, 0, -1, 1, -1, 1, 0, -1 };
    /// <summary>
    /// Must keep the same length and order as GradDirXDeltas, because one index names one direction
    /// across both arrays.
    /// </summary>
    public static readonly int[] GradDirYDeltas = { 1, 1, 1, 0, 0, -1, -1, -1 };

    /// <summary>
    /// The two bevel shades; DrawShape's orientation switch decides which edges of a shape get Gray
    /// and which get LightGray.
    /// </summary>
    private static readonly TColor Gray = (TColor)8421504;
    private static readonly TColor LightGray = (TColor)12632256;

    /// <summary>
    /// Math.Round in its default mode sends halves to the even neighbour, so 2.5 becomes 2 and 3.5
    /// becomes 4; the checked cast throws OverflowException for results outside the int range.
    /// </summary>
    private static int RoundToInt(double Value)
    {
        return checked((int)Math.Round(Value));
    }

    /// <summary>
    /// Drops the fraction toward zero, so 2.7 gives 2 and -2.7 gives -2; out-of-range values throw
    /// OverflowException from the checked cast.
    /// </summary>
    private static int TruncToInt(double Value)
    {
        return checked((int)Math.Truncate(Value));
    }

    /// <summary>
    /// Every gradient and intensity routine builds its colour here, so channel values that drift
    /// below 0 or above 255 while blending are clamped by DoubleToByte rather than wrapping around.
    /// </summary>
    private static TColor MakeColor(double R, double G, double B)
    {
        uint Result = Windows.RGB(DoubleToByte(R), DoubleToByte(G), DoubleToByte(B));
        return (TColor)checked((int)Result);
    }

    /// <summary>
    /// Treats the font's Style as a bit set in which the member with ordinal n occupies bit 1
    /// &lt;&lt; n, so each call isolates one style flag.
    /// </summary>
    private static bool HasFontStyle(TFont AFont, TFontStyle Style)
    {
        return ((int)AFont.Style & (1 << (int)Style)) != 0;
    }

    /// <summary>
    /// Returns how many sub-shapes a progress bar fills. A zero-width range or a Progress equal to
    /// Max fills all SubDivisions; otherwise the offset from Min is divided by the width of one
    /// subdivision and truncated. Example: Progress 37, Min 0, Max 100 and SubDivisions 10 give 37
    /// / 10 = 3.7, so 3 steps.
    /// </summary>
    private static int ProgressSteps(int Progress, int Min, int Max, int SubDivisions)
    {
        // Tested first so the division below never uses a zero range.
        if (Min == Max || Progress == Max)
            return SubDivisions;
        // Progress below Min gives zero or a negative count, so the callers draw nothing; Progress
        // above Max gives more than SubDivisions, for example 15 for Progress 150 in the range
        // 0..100 with 10 subdivisions.
        return TruncToInt(checked(Progress - Min) / ((double)checked(Max - Min) / SubDivisions));
    }

    /// <summary>
    /// Clamps after rounding: 255.6 rounds to 256 and is stored as 255, -0.4 rounds to 0, and 127.5
    /// rounds to the even 128.
    /// </summary>
    public static byte DoubleToByte(double D)
    {
        int I = RoundToInt(D);
        if (I > 255) I = 255;
        if (I < 0) I = 0;
        return (byte)I;
    }

    /// <summary>
    /// Converts a TColor to a TRGB record type.
    /// </summary>
    /// <param name="AColor">Incoming TColor</param>
    /// <returns>RGB record corresponding to the TColor passed in.</returns>
    public static TRGB ColorToRGB(TColor AColor)
    {
        // The checked cast needs a non-negative TColor; a negative value throws OverflowException
        // here instead of being split into channels.
        uint Value = checked((uint)(int)AColor);
        TRGB Result;
        // GetRValue, GetGValue and GetBValue read the low, second and third bytes of the packed
        // value, the same layout RGB builds in RGBToColor.
        Result.R = Windows.GetRValue(Value);
        Result.G = Windows.GetGValue(Value);
        Result.B = Windows.GetBValue(Value);
        return Result;
    }

    /// <summary>
    /// Converts a TRGB record type to a TColor.
    /// </summary>
    /// <param name="ARGB">In coming TRGB record.</param>
    /// <returns>TColor corresponding to the TRGB record type.</returns>
    public static TColor RGBToColor(TRGB ARGB)
    {
        // For a non-negative colour whose top byte is zero this is the exact inverse of
        // ColorToRGB, so a round trip returns the same TColor.
        uint Result = Windows.RGB(ARGB.R, ARGB.G, ARGB.B);
        return (TColor)checked((int)Result);
    }

    /// <summary>
    /// Returns the extent (TSize record type) for a rotated string. This function does not take
    /// into account the Canvas's clipping region.
    /// </summary>
    /// <param name="Canvas">The canvas to use for calculations.</param>
    /// <param name="Angle">The angle, in degrees, to rotate the text.</param>
    /// <param name="Str">The string to display at that angle.</param>
    /// <param name="Origin">Receives the position within the extent at which to draw the rotated text.</param>
    public static TSize GetRotatedTextExtent(TCanvas Canvas, int Angle, string Str, ref TPoint Origin)
    {
        // Origin is reset first, so with Angle 0 the caller gets (0, 0) together with the plain
        // TextExtent.
        Origin = Types.Point(0, 0);
        int rval, R, w, h;
        TSize Result = Canvas.TextExtent(Str);
        if (Angle != 0)
        {
            // The rotated extent is the bounding box of the baseline vector (w, R), padded by one
            // text height h at each side, so 2 * h is added on each axis.
            h = Result.cy;
            rval = Result.cx;
            /* convert angle to radians and calculate w and h */
            w = RoundToInt(rval * Math.Cos(Angle * Math.PI / 180d));
            R = RoundToInt(rval * Math.Sin(Angle * Math.PI / 180d));
            // Example: a 100 x 20 extent at 90 degrees gives w = 0 and R = 100, so the result is
            // 40 wide and 140 tall; Origin.X is h = 20 and Origin.Y is 140 - 20 - 10 = 110.
            Result.cy = checked(Math.Abs(R) + 2 * h);
            Result.cx = checked(Math.Abs(w) + 2 * h);
            // When the rotated baseline points left (w < 0), the start point moves to the right
            // side, one text height in from that edge.
            if (w < 0)
                Origin.X = checked(Result.cx - h);
            else
                Origin.X = h;
            // A negative R puts the start one height below the top; otherwise it sits one height
            // above the bottom, with an extra half height of clearance when the baseline also
            // points right.
            if (R < 0)
                Origin.Y = h;
            else if (w < 0)
                Origin.Y = checked(Result.cy - h);
            else
                Origin.Y = checked(Result.cy - h - h / 2);
        }
        return Result;
    }

    /// <summary>
    /// Rotates the font by the given angle (angle is specified in degrees).
    /// </summary>
    public static void RotateFont(TFont AFont, float Angle)
    {
        // Builds a LOGFONT from the VCL font's properties with the rotation added, then gives the
        // font a handle created from it; the TFont object itself is kept and only its Handle
        // changes.
        tagLOGFONT lf;
        lf.lfHeight = AFont.Height;
        lf.lfWidth = 0;
        tagTEXTMETRIC textm;
        // LOGFONT escapement and orientation are given in tenths of a degree, so 45.0 degrees
        // becomes 450 and 12.34 rounds to 123.
        lf.lfEscapement = RoundToInt(10d * Angle);
        lf.lfOrientation = RoundToInt(10d * Angle);
        if (HasFontStyle(AFont, TFontStyle.fsBold))
            lf.lfWeight = 700;
        else
            lf.lfWeight = 400;
        if (HasFontStyle(AFont, TFontStyle.fsItalic))
            lf.lfItalic = 1;
        else
            lf.lfItalic = 0;
        if (HasFontStyle(AFont, TFontStyle.fsUnderline))
            lf.lfUnderline = 1;
        else
            lf.lfUnderline = 0;
        if (HasFontStyle(AFont, TFontStyle.fsStrikeOut))
            lf.lfStrikeOut = 1;
        else
            lf.lfStrikeOut = 0;
        lf.lfCharSet = (byte)(int)AFont.Charset;
        // A font named "Default", compared without regard to case, takes its face name from
        // Graphics.DefFontData instead.
        if (SysUtils.CompareText(AFont.Name, "Default") == 0)
            lf.lfFaceName = Graphics.DefFontData.Name;
        else
            lf.lfFaceName = AFont.Name;
        // Selects the current font into a screen device context only long enough to read its text
        // metrics, puts the previous object back, and releases the DC in finally so it is returned
        // even if a call inside throws.
        var DC = Windows.GetDC(default);
        try
        {
            var OldFont = Windows.SelectObject(DC, AFont.Handle);
            Windows.GetTextMetrics(DC, out textm);
            Windows.SelectObject(DC, OldFont);
        }
        finally
        {
            Windows.ReleaseDC(default, DC);
        }
        // Tests one flag bit of the metrics just read; when it is clear the face name is replaced
        // by a fixed fallback face, which also overrides the "Default" mapping above.
        if ((textm.tmPitchAndFamily & 4) == 0)
            lf.lfFaceName = "Arial";
        lf.lfQuality = 0;
        lf.lfOutPrecision = 0;
        lf.lfClipPrecision = 0;
        // Pitch maps to the LOGFONT pitch field by enum name; any pitch other than fpVariable and
        // fpFixed leaves the field 0.
        switch (AFont.Pitch)
        {
            case TFontPitch.fpVariable:
                lf.lfPitchAndFamily = 2;
                break;
            case TFontPitch.fpFixed:
                lf.lfPitchAndFamily = 1;
                break;
            default:
                lf.lfPitchAndFamily = 0;
                break;
        }
        // The metrics above were read from the old handle; assigning the new one gives the TFont
        // the rotated GDI font, so text drawn with it afterwards comes out at the given angle.
        AFont.Handle = Windows.CreateFontIndirect(ref lf);
    }

    /// <summary>
    /// Convert a TPaletteEntry record to a corresponding tagRGBQUAD.
    /// </summary>
    public static tagRGBQUAD PaletteEntryToRGBQuad(tagPALETTEENTRY Entry)
    {
        tagRGBQUAD Result;
        Result.rgbRed = Entry.peRed;
        Result.rgbGreen = Entry.peGreen;
        Result.rgbBlue = Entry.peBlue;
        // rgbReserved and peFlags have no counterpart in the other record, so each conversion
        // writes 0 into its extra field.
        Result.rgbReserved = 0;
        return Result;
    }

    /// <summary>
    /// Converts exactly 256 entries: Entries must hold at least 256 items or the indexing throws
    /// IndexOutOfRangeException, and any items past index 255 are ignored.
    /// </summary>
    public static tagRGBQUAD[] PaletteEntriesToRGBQuads(tagPALETTEENTRY[] Entries)
    {
        int I;
        tagRGBQUAD[] Result = new tagRGBQUAD[256];
        I = 0;
        // A do-while with a fixed count, so the body runs 256 times and the input length is never
        // consulted.
        do
        {
            Result[I] = PaletteEntryToRGBQuad(Entries[I]);
            ++I;
        } while (I != 256);
        return Result;
    }

    /// <summary>
    /// Convert a tagRGBQUAD record to a corresponding tagPALETTEENTRY.
    /// </summary>
    public static tagPALETTEENTRY RGBQuadToPaletteEntry(tagRGBQUAD RGBQuad)
    {
        tagPALETTEENTRY Result;
        Result.peRed = RGBQuad.rgbRed;
        Result.peGreen = RGBQuad.rgbGreen;
        Result.peBlue = RGBQuad.rgbBlue;
        Result.peFlags = 0;
        return Result;
    }

    /// <summary>
    /// Same fixed 256-entry conversion in the opposite direction; a shorter RGBQuads array throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static tagPALETTEENTRY[] RGBQuadsToPaletteEntries(tagRGBQUAD[] RGBQuads)
    {
        int I;
        tagPALETTEENTRY[] Result = new tagPALETTEENTRY[256];
        I = 0;
        do
        {
            Result[I] = RGBQuadToPaletteEntry(RGBQuads[I]);
            ++I;
        } while (I != 256);
        return Result;
    }

    /// <summary>
    /// Draws a gradient of the colors in the Colors array in a given direction to the output canvas
    /// within the specified rectangle. The diagonal directions blend from one corner to the opposite one.
    /// </summary>
    /// <param name="Canvas">Canvas to draw to.</param>
    /// <param name="CanvasRect">Coordinates at which to draw to the canvas.</param>
    /// <param name="Colors">
    /// Array (TColor) of colors to use to make the gradient (blends first element towards the last). For
    /// the gdUp and gdLeft directions the colors are reversed.
    /// </param>
    /// <param name="Direction">A gradient orientation of `TGradientDirection`:<br />
    /// * gdDown (top to bottom)<br />
    /// * gdRight (left to right)<br />
    /// * gdUp (bottom to top)<br />
    /// * gdLeft (right to left)<br />
    /// * gdDownRight, gdDownLeft, gdUpRight, gdUpLeft (corner to corner)
    /// </param>
    /// <param name="LineSize">Thickness or resolution of gradient, 1 is smoothest, greater values skip
    /// pixels.</param>
    public static void DirectionGradient(TCanvas Canvas, TRect CanvasRect, TColor[] Colors, TGradientDirection Direction = TGradientDirection.gdDownRight, int LineSize = 1)
    {
        // Straight directions go to LineGradient; left and up reuse it with a reversed copy of the
        // colours; the four diagonals are painted here square by square.
        int I;
        TColor[] TempColors;
        // gdDown and gdRight pass the colours unchanged, so the first colour lands at the top or
        // left edge.
        if (Direction == TGradientDirection.gdDown || Direction == TGradientDirection.gdRight)
            LineGradient(Canvas, CanvasRect, Colors, LineSize,
                Direction == TGradientDirection.gdDown ? TGradientOrientation.goVertical : TGradientOrientation.goHorizontal);
        else if (Direction == TGradientDirection.gdLeft || Direction == TGradientDirection.gdUp)
        {
            // Reversing puts the last colour at the top for gdUp or at the left for gdLeft. A null
            // array becomes an empty copy, which LineGradient returns on without drawing.
            int Count = Colors != null ? Colors.Length : 0;
            TempColors = new TColor[Count];
            for (I = 0; I < Count; I++)
                TempColors[Count - I - 1] = Colors[I];
            LineGradient(Canvas, CanvasRect, TempColors, LineSize,
                Direction == TGradientDirection.gdUp ? TGradientOrientation.goVertical : TGradientOrientation.goHorizontal);
        }
        else
        {
            // The diagonals: each LineSize square takes the colour halfway between its place
            // across and its place down, so the first colour fills the corner the direction
            // starts from and the last colour the corner it names.
            int Count = Colors != null ? Colors.Length : 0;
            // W and H are the offsets of the last pixel across and down, floored at 1 so a
            // one-pixel-wide rectangle does not divide by zero; the far pixel then gets an Across
            // or Down of exactly 1.
            int W = Math.Max(1, checked(CanvasRect.Right - CanvasRect.Left - 1));
            int H = Math.Max(1, checked(CanvasRect.Bottom - CanvasRect.Top - 1));
            // The straight directions rely on LineGradient to fix LineSize; here a value of 0 or
            // less is raised to 1 so both loops advance.
            LineSize = Math.Max(1, LineSize);
            TColor TempColor = Canvas.Brush.Color;
            // Count > 0 in the outer condition skips all painting for a null or empty array, and
            // the saved brush colour is still put back.
            for (int Y = CanvasRect.Top; Count > 0 && Y < CanvasRect.Bottom; Y = checked(Y + LineSize))
                for (int X = CanvasRect.Left; X < CanvasRect.Right; X = checked(X + LineSize))
                {
                    double Across = (double)(X - CanvasRect.Left) / W;
                    double Down = (double)(Y - CanvasRect.Top) / H;
                    // Flipping Across for the left directions and Down for the up directions moves
                    // the first colour to the corner the direction starts from.
                    if (Direction == TGradientDirection.gdDownLeft || Direction == TGradientDirection.gdUpLeft)
                        Across = 1 - Across;
                    if (Direction == TGradientDirection.gdUpRight || Direction == TGradientDirection.gdUpLeft)
                        Down = 1 - Down;
                    // Place runs from 0 at the start corner to Count - 1 at the named corner.
                    // Example with three colours, W = H = 100 and gdDownRight: the square at X 50,
                    // Y 0 gets (0.5 + 0) / 2 * 2 = 0.5, so I = 0 and Part = 0.5, halfway between
                    // colours 0 and 1.
                    double Place = (Across + Down) / 2 * (Count - 1);
                    I = Math.Min((int)Place, Math.Max(0, Count - 2));
                    TRGB StartColor = ColorToRGB(Colors[I]);
                    TRGB EndColor = ColorToRGB(Colors[Math.Min(I + 1, Count - 1)]);
                    double Part = Place - I;
                    Canvas.Brush.Color = MakeColor(StartColor.R + (EndColor.R - StartColor.R) * Part,
                        StartColor.G + (EndColor.G - StartColor.G) * Part, StartColor.B + (EndColor.B - StartColor.B) * Part);
                    // Each square is cut back at the right and bottom edges, so when the size is
                    // not a multiple of LineSize the last row and column stay within CanvasRect.
                    Canvas.FillRect(Types.Rect(X, Y, Math.Min(checked(X + LineSize), CanvasRect.Right), Math.Min(checked(Y + LineSize), CanvasRect.Bottom)));
                }
            Canvas.Brush.Color = TempColor;
        }
    }

    /// <summary>
    /// Draws a line gradient from left to right, etc.
    /// </summary>
    /// <param name="Canvas">TCanvas to draw to.</param>
    /// <param name="CanvasRect">Bounds to fit the gradient within.</param>
    /// <param name="Colors">Colors to blend, from the first to the last.</param>
    /// <param name="LineSize">Resolution of the gradient, 1 is smooth, with larger values comes more
    /// pixellation.</param>
    /// <param name="Orientation">Left to right horizontal gradient with `goHorizontal` otherwise top to bottom.</param>
    public static void LineGradient(TCanvas Canvas, TRect CanvasRect, TColor[] Colors, int LineSize, TGradientOrientation Orientation)
    {
        // Returns at once when CanvasRect's right or bottom coordinate is 0, and just below when
        // there are no colours.
        if (CanvasRect.Right == 0 || CanvasRect.Bottom == 0)
            return;
        if (LineSize <= 0)
            LineSize = 1;
        int Count = Colors != null ? Colors.Length : 0;
        if (Count <= 0)
            return;
        int H, Y, D;
        double SR, SG, SB;
        TRGB StartColor, EndColor;
        TColor C, C2;
        int DirXDelta, C1X, C1Y, C2X, C2Y, W, SW;
        TRect R;
        D = 0;
        // START Swapping Gradient RECTs That Are Backwards
        C1X = CanvasRect.Left;
        // C1 is made the smaller corner and C2 the larger on each axis, so the loop below always
        // walks forward.
        C1Y = CanvasRect.Top;
        C2X = CanvasRect.Right;
        if (C1X > C2X)
        {
            C1X = C2X;
            C2X = CanvasRect.Left;
        }
        C2Y = CanvasRect.Bottom;
        if (C1Y > C2Y)
        {
            C1Y = C2Y;
            C2Y = CanvasRect.Top;
        }
        // END Swapping Gradient RECTs That Are Backwards
        if (Orientation == TGradientOrientation.goHorizontal)
        {
            // W is the span in pixels given to each colour pair, floored at 1. Example: a vertical
            // gradient from top 0 to bottom 100 with three colours gives W = 100 / 2 = 50, so the
            // first pair covers rows 0 to 49 and the second rows 50 to 100.
            W = Math.Max(1, checked((C2X - C1X) / Math.Max(1, Count - 1)));
            // SW is where the run starts, H where it ends and Y the current position, all along
            // the chosen axis; H is used here as an end coordinate, not a height.
            SW = C1X;
            H = C2X;
            Y = C1X;
        }
        else
        {
            W = Math.Max(1, checked((C2Y - C1Y) / Math.Max(1, Count - 1)));
            SW = C1Y;
            H = C2Y;
            Y = C1Y;
        }
        // With one colour C2 equals C, so every channel step below is 0 and the fill is solid.
        if (Count > 1)
        {
            C = Colors[D];
            C2 = Colors[D + 1];
            D = D + 1;
        }
        else
        {
            C = Colors[D];
            C2 = C;
        }
        // DirXDelta is the offset from SW at which the next colour pair takes over; it moves
        // forward by W each time a pair is used up.
        DirXDelta = W;
        // START Retrieve RGB
        StartColor = ColorToRGB(C);
        EndColor = ColorToRGB(C2);
        // SR, SG and SB hold the running colour as doubles so fractional steps accumulate.
        // Example: red 0 to 200 over W = 50 with LineSize 1 adds 4 per band and reaches 200 after
        // 50 bands.
        SR = StartColor.R;
        SG = StartColor.G;
        SB = StartColor.B;
        // END Retrieve RGB
        TColor TempColor = Canvas.Brush.Color;
        // The loop is inclusive, so one more band also starts on the far coordinate itself.
        while (Y <= H)
        {
            if (Orientation == TGradientOrientation.goHorizontal)
                R = Types.Rect(Y, C1Y, checked(Y + LineSize), C2Y);
            else
                R = Types.Rect(C1X, Y, C2X, checked(Y + LineSize));
            Canvas.Brush.Color = MakeColor(SR, SG, SB);
            Canvas.FillRect(R);
            Y = checked(Y + LineSize);
            // Tested after Y moves, so a pair switch happens before the colour step that leads
            // into the next band. Once D passes the last colour it is held at Count - 1, C and C2
            // both become the last colour, and the fill stays flat to the end.
            if (checked(Y - SW) >= DirXDelta)
            {
                DirXDelta = checked(DirXDelta + W);
                D = D + 1;
                if (D >= Count)
                    D = D - 1;
                // The running channel values are not reset at a switch; they carry on from where
                // the previous pair left them, which after W pixels is about that pair's end
                // colour.
                C = C2;
                C2 = Colors[D];
                StartColor = ColorToRGB(C);
                EndColor = ColorToRGB(C2);
            }
            // Progress the RGB values towards the next color
            SR += (double)(EndColor.R - StartColor.R) / W * LineSize;
            SG += (double)(EndColor.G - StartColor.G) / W * LineSize;
            SB += (double)(EndColor.B - StartColor.B) / W * LineSize;
        }
        Canvas.Brush.Color = TempColor;
    }

    /// <summary>
    /// Draws concentric ellipses blending the colors from the outside towards the center.
    /// </summary>
    public static void EllipseGradient(TCanvas Canvas, TRect CanvasRect, TColor[] Colors, int LineSize)
    {
        // Same early exits as LineGradient. Ellipses are painted from the outside inward, each
        // inset LineSize pixels on every side from the last, so later, smaller ellipses cover the
        // middle of earlier ones.
        if (CanvasRect.Right == 0 || CanvasRect.Bottom == 0)
            return;
        if (LineSize <= 0)
            LineSize = 1;
        int Count = Colors != null ? Colors.Length : 0;
        if (Count <= 0)
            return;
        int X, Y, D, L, T, R, B, Step, NextChange, Limit, Distance;
        double SR, SG, SB;
        TRGB StartColor, EndColor;
        TColor C, C2;
        D = 0;
        L = CanvasRect.Left;
        T = CanvasRect.Top;
        R = CanvasRect.Right;
        B = CanvasRect.Bottom;
        // Step is half of the longer side's span per colour pair, because the inset grows from
        // both sides toward the centre. Example: a 200 x 100 rectangle with three colours gives
        // Step = (200 / 2) / 2 = 50, measured along X.
        if (checked(B - T > R - L))
        {
            Step = Math.Max(1, checked((B - T) / Math.Max(1, Count - 1)) / 2);
            Limit = B;
        }
        else
        {
            Step = Math.Max(1, checked((R - L) / Math.Max(1, Count - 1)) / 2);
            Limit = R;
        }
        if (Count > 1)
        {
            C = Colors[D];
            C2 = Colors[D + 1];
            D = D + 1;
        }
        else
        {
            C = Colors[D];
            C2 = C;
        }
        NextChange = Step;
        StartColor = ColorToRGB(C);
        EndColor = ColorToRGB(C2);
        SR = StartColor.R;
        SG = StartColor.G;
        SB = StartColor.B;
        X = L;
        Y = T;
        // The pen is cleared so only the brush fills each ellipse; pen width, pen style and brush
        // colour are put back after the loop.
        int SavedPenWidth = Canvas.Pen.Width;
        TPenStyle SavedPenStyle = Canvas.Pen.Style;
        TColor TempColor = Canvas.Brush.Color;
        Canvas.Pen.Width = 0;
        Canvas.Pen.Style = TPenStyle.psClear;
        // Stops as soon as either inset reaches half of its side. In the 200 x 100 example Y
        // reaches 50 first, so 50 rings are painted and the switch to the second pair comes only
        // after the last of them.
        while (checked(X < L + (R - L) / 2 && Y < T + (B - T) / 2))
        {
            Canvas.Brush.Color = MakeColor(SR, SG, SB);
            // Each bounding box runs from (X, Y) to the mirrored corner (L + R - X, T + B - Y),
            // shrinking by LineSize on each side per pass.
            Canvas.Ellipse(X, Y, checked(L + (R - X)), checked(T + (B - Y)));
            X = checked(X + LineSize);
            Y = checked(Y + LineSize);
            // Distance is the vertical inset when Limit equals B and the horizontal inset
            // otherwise; it is compared with NextChange to move to the next colour pair.
            if (Limit == B)
                Distance = checked(Y - T);
            else
                Distance = checked(X - L);
            if (Distance >= NextChange)
            {
                NextChange = checked(NextChange + Step);
                // As in LineGradient, D is held on the last colour once the list runs out, which
                // makes later steps flat.
                D = D + 1;
                if (D >= Count)
                    D = D - 1;
                C = C2;
                C2 = Colors[D];
                StartColor = ColorToRGB(C);
                EndColor = ColorToRGB(C2);
            }
            // The channel step is spread over Step pixels of inset rather than the full side,
            // since each ring adds LineSize pixels of inset.
            SR += (double)(EndColor.R - StartColor.R) / Step * LineSize;
            SG += (double)(EndColor.G - StartColor.G) / Step * LineSize;
            SB += (double)(EndColor.B - StartColor.B) / Step * LineSize;
        }
        Canvas.Pen.Width = SavedPenWidth;
        Canvas.Pen.Style = SavedPenStyle;
        Canvas.Brush.Color = TempColor;
    }

    /// <summary>
    /// Draws concentric rectangles blending the colors from the outside towards the center.
    /// </summary>
    public static void RectGradient(TCanvas Canvas, TRect CanvasRect, TColor[] Colors, int LineSize)
    {
        // Same algorithm as EllipseGradient, but each ring is a filled rectangle; FillRect paints
        // with the brush only, so the pen is left alone.
        if (CanvasRect.Right == 0 || CanvasRect.Bottom == 0)
            return;
        if (LineSize <= 0)
            LineSize = 1;
        int Count = Colors != null ? Colors.Length : 0;
        if (Count <= 0)
            return;
        int X, Y, D, L, T, R, B, Step, NextChange, Limit, Distance;
        double SR, SG, SB;
        TRGB StartColor, EndColor;
        TColor C, C2;
        D = 0;
        L = CanvasRect.Left;
        T = CanvasRect.Top;
        R = CanvasRect.Right;
        B = CanvasRect.Bottom;
        if (checked(B - T > R - L))
        {
            Step = Math.Max(1, checked((B - T) / Math.Max(1, Count - 1)) / 2);
            Limit = B;
        }
        else
        {
            Step = Math.Max(1, checked((R - L) / Math.Max(1, Count - 1)) / 2);
            Limit = R;
        }
        if (Count > 1)
        {
            C = Colors[D];
            C2 = Colors[D + 1];
            D = D + 1;
        }
        else
        {
            C = Colors[D];
            C2 = C;
        }
        NextChange = Step;
        StartColor = ColorToRGB(C);
        EndColor = ColorToRGB(C2);
        SR = StartColor.R;
        SG = StartColor.G;
        SB = StartColor.B;
        X = L;
        Y = T;
        TColor TempColor = Canvas.Brush.Color;
        // Each rectangle spans from the inset corner (X, Y) to the mirrored corner; example: L =
        // 0, R = 100 and X = 10 give a rectangle from 10 to 90 across.
        while (checked(X < L + (R - L) / 2 && Y < T + (B - T) / 2))
        {
            Canvas.Brush.Color = MakeColor(SR, SG, SB);
            Canvas.FillRect(Types.Rect(X, Y, checked(L + (R - X)), checked(T + (B - Y))));
            X = checked(X + LineSize);
            Y = checked(Y + LineSize);
            if (Limit == B)
                Distance = checked(Y - T);
            else
                Distance = checked(X - L);
            if (Distance >= NextChange)
            {
                NextChange = checked(NextChange + Step);
                D = D + 1;
                if (D >= Count)
                    D = D - 1;
                C = C2;
                C2 = Colors[D];
                StartColor = ColorToRGB(C);
                EndColor = ColorToRGB(C2);
            }
            SR += (double)(EndColor.R - StartColor.R) / Step * LineSize;
            SG += (double)(EndColor.G - StartColor.G) / Step * LineSize;
            SB += (double)(EndColor.B - StartColor.B) / Step * LineSize;
        }
        Canvas.Brush.Color = TempColor;
    }

    /// <summary>
    /// Draws an arrow (a line with optional arrow heads at the start and end) and an optional caption.
    /// </summary>
    public static void DrawArrow(TCanvas Canvas, int x1, int y1, int x2, int y2, int HeadLength, string Caption = "", TArrowOptions Options = TArrowOptions.aoArrowAtEnd, int Width = 1)
    {
        // Returns before anything is drawn, caption included, when both end points coincide, since
        // the unit vector below would otherwise divide by a zero length.
        int dx = checked(x2 - x1);
        int dy = checked(y2 - y1);
        if (dx == 0 && dy == 0)
            return;
        int I, BX, BY, NewLinePos;
        double UX, UY, NX, NY, Length;
        TPoint[] anArrow;
        // The caption is written at the line's midpoint with a clear brush, so its text has no
        // filled background; it is drawn before the shaft, so the shaft and heads are painted over
        // it. The brush is saved in SBrush and restored afterwards.
        if (!string.IsNullOrEmpty(Caption))
        {
            TBrush SBrush = new TBrush();
            try
            {
                SBrush.Assign(Canvas.Brush);
                Canvas.Brush.Style = TBrushStyle.bsClear;
                // Pos is 1-based and returns 0 when the separator is missing, so Substring(0,
                // NewLinePos - 1) takes the text before the separator and the next Substring skips
                // past it. Each line sits one TextHeight("A") below the previous one.
                NewLinePos = DelphiSystem.Pos(RSConstants.NewLineString, Caption);
                I = 0;
                while (NewLinePos > 0)
                {
                    Canvas.TextOut(checked(x1 + dx / 2), checked(y1 + dy / 2 + I * Canvas.TextHeight("A")), Caption.Substring(0, NewLinePos - 1));
                    Caption = Caption.Substring(NewLinePos - 1 + RSConstants.NewLineString.Length);
                    NewLinePos = DelphiSystem.Pos(RSConstants.NewLineString, Caption);
                    I = checked(I + 1);
                }
                // The text after the last separator, or the whole caption when there is none, is
                // written last.
                Canvas.TextOut(checked(x1 + dx / 2), checked(y1 + dy / 2 + I * Canvas.TextHeight("A")), Caption);
                Canvas.Brush = SBrush;
            }
            finally
            {
                // The temporary brush is freed in finally, so it is released even if TextOut
                // throws.
                SBrush.Free();
            }
        }

        // unit vector along the line and the unit vector perpendicular to it
        Length = Math.Sqrt((double)dx * dx + (double)dy * dy);
        UX = dx / Length;
        UY = dy / Length;
        // Turning (UX, UY) a quarter turn gives (UY, -UX). Example: a line from (0, 0) to (10, 0)
        // has U = (1, 0) and N = (0, -1).
        NX = UY;
        NY = -UX;
        // A Width of 1 draws the shaft with the pen as a line; wider shafts become a polygon of
        // that width.
        if (Width == 1)
        {
            Canvas.MoveTo(x1, y1);
            Canvas.LineTo(x2, y2);
        }
        else
        {
            // The shaft starts Width pixels in from the start and stops HeadLength pixels short of
            // the end, half a width to each side. Example: (0, 0) to (20, 0) with Width 4 and
            // HeadLength 5 gives corners (4, -2), (4, 2), (15, 2), (15, -2), closed back to (4,
            // -2).
            anArrow = new TPoint[5];
            BX = checked(x1 + RoundToInt(Width * UX));
            BY = checked(y1 + RoundToInt(Width * UY));
            anArrow[0] = Types.Point(checked(BX + RoundToInt(Width * NX / 2d)), checked(BY + RoundToInt(Width * NY / 2d)));
            anArrow[1] = Types.Point(checked(BX - RoundToInt(Width * NX / 2d)), checked(BY - RoundToInt(Width * NY / 2d)));
            BX = checked(x2 - RoundToInt(HeadLength * UX));
            BY = checked(y2 - RoundToInt(HeadLength * UY));
            anArrow[2] = Types.Point(checked(BX - RoundToInt(Width * NX / 2d)), checked(BY - RoundToInt(Width * NY / 2d)));
            anArrow[3] = Types.Point(checked(BX + RoundToInt(Width * NX / 2d)), checked(BY + RoundToInt(Width * NY / 2d)));
            anArrow[4] = anArrow[0];
            // aoFilled fills shapes with the brush; without it only their outlines are drawn with
            // the pen.
            if ((Options & TArrowOptions.aoFilled) != 0)
                Canvas.Polygon(anArrow);
            else
                Canvas.Polyline(anArrow);
        }

        // With aoClosed each head gets a fourth point equal to its first, so Polyline also draws
        // the back edge and the head is a triangle; otherwise it is an open V of three points. One
        // array is reused for both heads.
        if ((Options & TArrowOptions.aoClosed) != 0)
            anArrow = new TPoint[4];
        else
            anArrow = new TPoint[3];

        // Start head: the tip is (x1, y1) and the base centre lies HeadLength further along the
        // line, with the two wing points HeadLength out on either side, so each head is twice as
        // wide as it is long.
        if ((Options & TArrowOptions.aoArrowAtStart) != 0)
        {
            BX = checked(x1 + RoundToInt(HeadLength * UX));
            BY = checked(y1 + RoundToInt(HeadLength * UY));
            anArrow[0] = Types.Point(checked(BX + RoundToInt(HeadLength * NX)), checked(BY + RoundToInt(HeadLength * NY)));
            anArrow[1] = Types.Point(x1, y1);
            anArrow[2] = Types.Point(checked(BX - RoundToInt(HeadLength * NX)), checked(BY - RoundToInt(HeadLength * NY)));
            if ((Options & TArrowOptions.aoClosed) != 0)
                anArrow[3] = anArrow[0];
            if ((Options & TArrowOptions.aoFilled) != 0)
                Canvas.Polygon(anArrow);
            else
                Canvas.Polyline(anArrow);
        }

        // End head, mirrored from the start head. Example: a line from (0, 0) to (10, 0) with
        // HeadLength 4 has its base centre at (6, 0) and wings at (6, -4) and (6, 4).
        if ((Options & TArrowOptions.aoArrowAtEnd) != 0)
        {
            BX = checked(x2 - RoundToInt(HeadLength * UX));
            BY = checked(y2 - RoundToInt(HeadLength * UY));
            anArrow[0] = Types.Point(checked(BX + RoundToInt(HeadLength * NX)), checked(BY + RoundToInt(HeadLength * NY)));
            anArrow[1] = Types.Point(x2, y2);
            anArrow[2] = Types.Point(checked(BX - RoundToInt(HeadLength * NX)), checked(BY - RoundToInt(HeadLength * NY)));
            if ((Options & TArrowOptions.aoClosed) != 0)
                anArrow[3] = anArrow[0];
            if ((Options & TArrowOptions.aoFilled) != 0)
                Canvas.Polygon(anArrow);
            else
                Canvas.Polyline(anArrow);
        }
    }

    /// <summary>
    /// Draws a pie slice from the given start and stop locations (angles) and optional offset (which is used
    /// to skew the angles, which is always in degrees).
    /// </summary>
    /// <param name="Canvas">TCanvas to display the shape on.</param>
    /// <param name="ARect">Bounding rectangle.</param>
    /// <param name="StartDegrees">Angle 1 (counter-clockwise).</param>
    /// <param name="StopDegrees">Angle 2 (counter-clockwise).</param>
    /// <param name="Offset">Angles can be optionally skewed this much from 0.</param>
    public static void DrawPieSlice(TCanvas Canvas, TRect ARect, double StartDegrees, double StopDegrees, int Offset = 0)
    {
        // Angles are measured counter-clockwise from the three o'clock direction; Y is subtracted
        // because canvas Y grows downward. Example: ARect (0, 0, 100, 100), StartDegrees 0 and
        // StopDegrees 90 give radial points (100, 50) and (50, 0), so Pie fills the upper-right
        // quarter.
        TPoint P = Types.CenterPoint(ARect);
        int RadiusY = checked(ARect.Bottom - ARect.Top) / 2;
        int RadiusX = checked(ARect.Right - ARect.Left) / 2;
        // Offset is added to both angles, turning the whole slice without changing its size.
        int StartX = checked(P.X + RoundToInt(RadiusX * Math.Cos(VclMath.DegToRad(Offset + StartDegrees))));
        int StartY = checked(P.Y - RoundToInt(RadiusY * Math.Sin(VclMath.DegToRad(Offset + StartDegrees))));
        int StopX = checked(P.X + RoundToInt(RadiusX * Math.Cos(VclMath.DegToRad(Offset + StopDegrees))));
        int StopY = checked(P.Y - RoundToInt(RadiusY * Math.Sin(VclMath.DegToRad(Offset + StopDegrees))));
        Canvas.Pie(ARect.Left, ARect.Top, ARect.Right, ARect.Bottom, StartX, StartY, StopX, StopY);
    }

    /// <summary>
    /// Draws a shape, optionally with beveled edges, within the rectangle.
    /// </summary>
    /// <param name="Canvas">TCanvas to draw to.</param>
    /// <param name="CanvasRect">Bounding rectangle of shape.</param>
    /// <param name="Shape">Shape to draw.</param>
    /// <param name="ShapeOrientation">Up, Down, etc.</param>
    /// <param name="Bevel">Beveled edges or flat edges.</param>
    /// <param name="BevelSize">Beveling depth.</param>
    public static void DrawShape(TCanvas Canvas, TRect CanvasRect, TShape Shape, TShapeOrientation ShapeOrientation, bool Bevel, int BevelSize)
    {
        TColor TopLeftColor, BottomRightColor, OppositeTopLeftColor, OppositeBottomRightColor;
        // Orientation decides which of the two shades each bevel edge gets; soDown, soLeft and
        // soRight each have a pattern of their own and any other value uses the default one.
        switch (ShapeOrientation)
        {
            case TShapeOrientation.soDown:
                TopLeftColor = Gray;
                OppositeBottomRightColor = Gray;
                BottomRightColor = LightGray;
                OppositeTopLeftColor = LightGray;
                break;
            case TShapeOrientation.soLeft:
                TopLeftColor = LightGray;
                OppositeBottomRightColor = Gray;
                BottomRightColor = Gray;
                OppositeTopLeftColor = LightGray;
                break;
            case TShapeOrientation.soRight:
                TopLeftColor = Gray;
                OppositeBottomRightColor = LightGray;
                BottomRightColor = LightGray;
                OppositeTopLeftColor = Gray;
                break;
            default:
                TopLeftColor = LightGray;
                OppositeBottomRightColor = LightGray;
                BottomRightColor = Gray;
                OppositeTopLeftColor = Gray;
                break;
        }
        TColor TempColor;
        TRect R = CanvasRect;
        TRect R2;
        TPenStyle SavedPenStyle;
        TPoint[] APolygon;
        switch (Shape)
        {
            case TShape.sRect:
                if (Bevel)
                {
                    // Saves the brush colour, paints four edge strips BevelSize deep, then shrinks
                    // R by BevelSize on every side so the plain fill below lands inside the bevel.
                    // Left and right strips are painted after top and bottom, so their colours win
                    // at the corners.
                    TempColor = Canvas.Brush.Color;
                    SavedPenStyle = Canvas.Pen.Style;
                    // Top
                    Canvas.Brush.Color = OppositeBottomRightColor;
                    R2 = Types.Rect(R.Left, R.Top, R.Right, checked(R.Top + BevelSize));
                    Canvas.FillRect(R2);
                    // Bottom
                    Canvas.Brush.Color = OppositeTopLeftColor;
                    R2 = Types.Rect(R.Left, checked(R.Bottom - BevelSize), R.Right, R.Bottom);
                    Canvas.FillRect(R2);
                    // Left
                    Canvas.Brush.Color = TopLeftColor;
                    R2 = Types.Rect(R.Left, R.Top, checked(R.Left + BevelSize), R.Bottom);
                    Canvas.FillRect(R2);
                    // Right
                    Canvas.Brush.Color = BottomRightColor;
                    R2 = Types.Rect(checked(R.Right - BevelSize), R.Top, R.Right, R.Bottom);
                    Canvas.FillRect(R2);
                    checked
                    {
                        // InflateRect with negative amounts moves every edge inward; example: R
                        // (0, 0, 50, 50) with BevelSize 4 becomes (4, 4, 46, 46).
                        Windows.InflateRect(ref R, 0 - BevelSize, 0 - BevelSize);
                    }
                    Canvas.Pen.Style = SavedPenStyle;
                    Canvas.Brush.Color = TempColor;
                }
                // The body is filled with the caller's brush colour, which has been restored above
                // whether or not a bevel was drawn.
                Canvas.FillRect(R);
                break;
            case TShape.sCircle:
                if (Bevel)
                {
                    // The two chords split the circle along the line from top-right to
                    // bottom-left; each chord runs counter-clockwise from its first radial point,
                    // so the first covers the upper-left half in TopLeftColor and the second the
                    // lower-right half in BottomRightColor.
                    TempColor = Canvas.Brush.Color;
                    SavedPenStyle = Canvas.Pen.Style;
                    Canvas.Pen.Style = TPenStyle.psClear;
                    Canvas.Brush.Color = TopLeftColor;
                    Canvas.Chord(R.Left, R.Top, R.Right, R.Bottom, R.Right, R.Top, R.Left, R.Bottom);
                    Canvas.Brush.Color = BottomRightColor;
                    Canvas.Chord(R.Left, R.Top, R.Right, R.Bottom, R.Left, R.Bottom, R.Right, R.Top);
                    checked
                    {
                        Windows.InflateRect(ref R, 0 - BevelSize, 0 - BevelSize);
                    }
                    Canvas.Pen.Style = SavedPenStyle;
                    Canvas.Brush.Color = TempColor;
                }
                // The inner ellipse uses the caller's pen and brush, inset by BevelSize when
                // bevelled.
                Canvas.Ellipse(R);
                break;
            case TShape.sIsoscelesTriangle:
                if (Bevel)
                {
                    // The bevel is three triangles, each joining one side of the triangle to the
                    // centre of R: Side1 is painted LightGray, Side2 in the orientation's
                    // Side2Color and Side3 Gray, with the pen cleared so no outlines show.
                    TempColor = Canvas.Brush.Color;
                    SavedPenStyle = Canvas.Pen.Style;
                    Canvas.Pen.Style = TPenStyle.psClear;
                    int MidX = checked(R.Left + (R.Right - R.Left) / 2);
                    int MidY = checked(R.Top + (R.Bottom - R.Top) / 2);
                    TPoint Center = Types.Point(MidX, MidY);
                    TPoint[] Side1, Side2, Side3;
                    TColor Side2Color;
                    switch (ShapeOrientation)
                    {
                        case TShapeOrientation.soDown:
                            Side1 = new TPoint[] { Types.Point(MidX, R.Bottom), Types.Point(R.Left, R.Top), Center };
                            Side2 = new TPoint[] { Types.Point(R.Left, R.Top), Types.Point(R.Right, R.Top), Center };
                            Side3 = new TPoint[] { Types.Point(R.Right, R.Top), Types.Point(MidX, R.Bottom), Center };
                            Side2Color = LightGray;
                            break;
                        case TShapeOrientation.soLeft:
                            Side1 = new TPoint[] { Types.Point(R.Left, MidY), Types.Point(R.Right, R.Top), Center };
                            Side2 = new TPoint[] { Types.Point(R.Right, R.Top), Types.Point(R.Right, R.Bottom), Center };
                            Side3 = new TPoint[] { Types.Point(R.Right, R.Bottom), Types.Point(R.Left, MidY), Center };
                            Side2Color = Gray;
                            break;
                        case TShapeOrientation.soRight:
                            Side1 = new TPoint[] { Types.Point(R.Right, MidY), Types.Point(R.Left, R.Top), Center };
                            Side2 = new TPoint[] { Types.Point(R.Left, R.Bottom), Types.Point(R.Left, R.Top), Center };
                            Side3 = new TPoint[] { Types.Point(R.Left, R.Bottom), Types.Point(R.Right, MidY), Center };
                            Side2Color = LightGray;
                            break;
                        default:
                            Side1 = new TPoint[] { Types.Point(MidX, R.Top), Types.Point(R.Left, R.Bottom), Center };
                            Side2 = new TPoint[] { Types.Point(R.Right, R.Bottom), Types.Point(MidX, R.Top), Center };
                            Side3 = new TPoint[] { Types.Point(R.Left, R.Bottom), Types.Point(R.Right, R.Bottom), Center };
                            Side2Color = Gray;
                            break;
                    }
                    Canvas.Brush.Color = LightGray;
                    Canvas.Polygon(Side1);
                    Canvas.Brush.Color = Side2Color;
                    Canvas.Polygon(Side2);
                    Canvas.Brush.Color = Gray;
                    Canvas.Polygon(Side3);
                    checked
                    {
                        Windows.InflateRect(ref R, 0 - BevelSize, 0 - BevelSize);
                    }
                    Canvas.Pen.Style = SavedPenStyle;
                    Canvas.Brush.Color = TempColor;
                }
                // Vertices by orientation: soDown puts the apex at the bottom middle with the base
                // along the top, soLeft at the left middle, soRight at the right middle, and any
                // other value at the top middle with the base along the bottom.
                APolygon = new TPoint[3];
                switch (ShapeOrientation)
                {
                    case TShapeOrientation.soDown:
                        APolygon[0].X = checked(R.Left + (R.Right - R.Left) / 2);
                        APolygon[0].Y = R.Bottom;
                        APolygon[1].X = R.Left;
                        APolygon[1].Y = R.Top;
                        APolygon[2].X = R.Right;
                        APolygon[2].Y = R.Top;
                        break;
                    case TShapeOrientation.soLeft:
                        APolygon[0].X = R.Left;
                        APolygon[0].Y = checked(R.Top + (R.Bottom - R.Top) / 2);
                        APolygon[1].X = R.Right;
                        APolygon[1].Y = R.Top;
                        APolygon[2].X = R.Right;
                        APolygon[2].Y = R.Bottom;
                        break;
                    case TShapeOrientation.soRight:
                        APolygon[0].X = R.Right;
                        APolygon[0].Y = checked(R.Top + (R.Bottom - R.Top) / 2);
                        APolygon[1].X = R.Left;
                        APolygon[1].Y = R.Top;
                        APolygon[2].X = R.Left;
                        APolygon[2].Y = R.Bottom;
                        break;
                    default:
                        APolygon[0].X = checked(R.Left + (R.Right - R.Left) / 2);
                        APolygon[0].Y = R.Top;
                        APolygon[1].X = R.Left;
                        APolygon[1].Y = R.Bottom;
                        APolygon[2].X = R.Right;
                        APolygon[2].Y = R.Bottom;
                        break;
                }
                Canvas.Polygon(APolygon);
                break;
            case TShape.sRightTriangle:
                if (Bevel)
                {
                    TempColor = Canvas.Brush.Color;
                    SavedPenStyle = Canvas.Pen.Style;
                    Canvas.Pen.Style = TPenStyle.psClear;
                    Canvas.Brush.Color = TopLeftColor;
                    Canvas.Brush.Color = BottomRightColor;
                    checked
                    {
                        Windows.InflateRect(ref R, 0 - BevelSize, 0 - BevelSize);
                    }
                    Canvas.Pen.Style = SavedPenStyle;
                    Canvas.Brush.Color = TempColor;
                }
                // Right-angle corner by orientation: soDown top-left, soLeft top-right, soRight
                // bottom-left, and any other value bottom-right.
                APolygon = new TPoint[3];
                switch (ShapeOrientation)
                {
                    case TShapeOrientation.soDown:
                        APolygon[0].X = R.Left;
                        APolygon[0].Y = R.Bottom;
                        APolygon[1].X = R.Left;
                        APolygon[1].Y = R.Top;
                        APolygon[2].X = R.Right;
                        APolygon[2].Y = R.Top;
                        break;
                    case TShapeOrientation.soLeft:
                        APolygon[0].X = R.Left;
                        APolygon[0].Y = R.Top;
                        APolygon[1].X = R.Right;
                        APolygon[1].Y = R.Top;
                        APolygon[2].X = R.Right;
                        APolygon[2].Y = R.Bottom;
                        break;
                    case TShapeOrientation.soRight:
                        APolygon[0].X = R.Right;
                        APolygon[0].Y = R.Bottom;
                        APolygon[1].X = R.Left;
                        APolygon[1].Y = R.Top;
                        APolygon[2].X = R.Left;
                        APolygon[2].Y = R.Bottom;
                        break;
                    default:
                        APolygon[0].X = R.Right;
                        APolygon[0].Y = R.Top;
                        APolygon[1].X = R.Left;
                        APolygon[1].Y = R.Bottom;
                        APolygon[2].X = R.Right;
                        APolygon[2].Y = R.Bottom;
                        break;
                }
                Canvas.Polygon(APolygon);
                break;
        }
    }

    /// <summary>
    /// Draws the shape style (or the image) within the rectangle.
    /// </summary>
    /// <param name="Canvas">TCanvas to draw to.</param>
    /// <param name="ARect">Bounding rectangle of shape.</param>
    /// <param name="Image">Graphic to draw for the ssImage style.</param>
    /// <param name="Style">Style of shape to draw.</param>
    /// <param name="StretchImage">Stretch image if drawn.</param>
    public static void DrawShape(TCanvas Canvas, TRect ARect, TGraphic Image, TRSShapeStyle Style, bool StretchImage = true)
    {
        int X, W, H;
        TPoint P;
        // Every style draws with the caller's current pen and brush; this overload changes no
        // canvas state.
        switch (Style)
        {
            case TRSShapeStyle.ssRectangle:
                Canvas.Rectangle(ARect);
                break;
            case TRSShapeStyle.ssEllipse:
                Canvas.Ellipse(ARect);
                break;
            case TRSShapeStyle.ssImage:
                // Without stretching the graphic is drawn at its own size from ARect's top-left
                // corner and can extend past ARect; with stretching it is scaled to fill ARect.
                if (!StretchImage)
                    Canvas.Draw(ARect.Left, ARect.Top, Image);
                else
                    Canvas.StretchDraw(ARect, Image);
                break;
            case TRSShapeStyle.ssDiamond:
                // The diamond's corners are the midpoints of ARect's four edges, found from its
                // centre point.
                P = Types.CenterPoint(ARect);
                {
                    TCanvas tCanvas = Canvas;
                    TPoint[] array = new TPoint[4];
                    array[0] = Types.Point(ARect.Left, P.Y);
                    array[1] = Types.Point(P.X, ARect.Top);
                    array[2] = Types.Point(ARect.Right, P.Y);
                    array[3] = Types.Point(P.X, ARect.Bottom);
                    tCanvas.Polygon(array);
                }
                break;
            case TRSShapeStyle.ssLeftTriangle:
                // Each triangle touches all four edges of ARect, with its apex at the middle of
                // the edge it is named after and its base along the opposite edge.
                P = Types.CenterPoint(ARect);
                {
                    TCanvas tCanvas2 = Canvas;
                    TPoint[] array2 = new TPoint[3];
                    array2[0] = Types.Point(ARect.Left, P.Y);
                    array2[1] = Types.Point(ARect.Right, ARect.Top);
                    array2[2] = Types.Point(ARect.Right, ARect.Bottom);
                    tCanvas2.Polygon(array2);
                }
                break;
            case TRSShapeStyle.ssRightTriangle:
                P = Types.CenterPoint(ARect);
                {
                    TCanvas tCanvas3 = Canvas;
                    TPoint[] array3 = new TPoint[3];
                    array3[0] = Types.Point(ARect.Left, ARect.Top);
                    array3[1] = Types.Point(ARect.Right, P.Y);
                    array3[2] = Types.Point(ARect.Left, ARect.Bottom);
                    tCanvas3.Polygon(array3);
                }
                break;
            case TRSShapeStyle.ssUpTriangle:
                P = Types.CenterPoint(ARect);
                {
                    TCanvas tCanvas4 = Canvas;
                    TPoint[] array4 = new TPoint[3];
                    array4[0] = Types.Point(P.X, ARect.Top);
                    array4[1] = Types.Point(ARect.Right, ARect.Bottom);
                    array4[2] = Types.Point(ARect.Left, ARect.Bottom);
                    tCanvas4.Polygon(array4);
                }
                break;
            case TRSShapeStyle.ssDownTriangle:
                P = Types.CenterPoint(ARect);
                {
                    TCanvas tCanvas5 = Canvas;
                    TPoint[] array5 = new TPoint[3];
                    array5[0] = Types.Point(ARect.Left, ARect.Top);
                    array5[1] = Types.Point(ARect.Right, ARect.Top);
                    array5[2] = Types.Point(P.X, ARect.Bottom);
                    tCanvas5.Polygon(array5);
                }
                break;
            case TRSShapeStyle.ssRoundRect:
            case TRSShapeStyle.ssSquare:
            case TRSShapeStyle.ssCircle:
            case TRSShapeStyle.ssRoundSquare:
                // X is the shorter side. The square styles centre an X by X box in ARect, while
                // ssRoundRect keeps the full rectangle; rounded corners use X / 4 for both ellipse
                // sizes. Example: a 100 x 60 rectangle at (0, 0) gives X = 60 and the box (20, 0,
                // 80, 60) with 15-pixel corners.
                W = checked(ARect.Right - ARect.Left);
                H = checked(ARect.Bottom - ARect.Top);
                if (W < H)
                    X = W;
                else
                    X = H;
                if (Style == TRSShapeStyle.ssSquare || Style == TRSShapeStyle.ssCircle || Style == TRSShapeStyle.ssRoundSquare)
                {
                    ARect.Left = checked(ARect.Left + (W - X) / 2);
                    ARect.Top = checked(ARect.Top + (H - X) / 2);
                    ARect.Right = checked(ARect.Left + X);
                    ARect.Bottom = checked(ARect.Top + X);
                }
                switch (Style)
                {
                    case TRSShapeStyle.ssSquare:
                        Canvas.Rectangle(ARect);
                        break;
                    case TRSShapeStyle.ssRoundRect:
                    case TRSShapeStyle.ssRoundSquare:
                        Canvas.RoundRect(ARect.Left, ARect.Top, ARect.Right, ARect.Bottom, X / 4, X / 4);
                        break;
                    case TRSShapeStyle.ssCircle:
                        Canvas.Ellipse(ARect);
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Same shape drawing as the TGraphic overload, except that ssImage draws ImageIndex from
    /// ImageList and, when the list is null or the index is out of range, draws DefaultImageStyle
    /// instead.
    /// </summary>
    public static void DrawShape(TCanvas Canvas, TRect ARect, TImageList ImageList, int ImageIndex, TRSShapeStyle Style, TRSShapeStyle DefaultImageStyle, bool StretchImage = true)
    {
        int X, W, H;
        TBitmap Bitmap;
        TPoint P;
        switch (Style)
        {
            case TRSShapeStyle.ssRectangle:
                Canvas.Rectangle(ARect);
                break;
            case TRSShapeStyle.ssEllipse:
                Canvas.Ellipse(ARect);
                break;
            case TRSShapeStyle.ssImage:
                // An index of -1, or one at or past Count, goes to the fallback, which passes
                // default(TRSShapeStyle) as its own default style and always stretches.
                if (ImageList != null && ImageIndex != -1 && ImageIndex < ImageList.Count)
                {
                    // Unstretched images are drawn by the list at their own size from ARect's
                    // top-left corner, in the enabled state.
                    if (StretchImage)
                    {
                        // Stretching first copies the image into a temporary bitmap with
                        // GetBitmap, then scales it into ARect; the bitmap is freed in finally.
                        Bitmap = new TBitmap();
                        try
                        {
                            ImageList.GetBitmap(ImageIndex, Bitmap);
                            Canvas.StretchDraw(ARect, Bitmap);
                        }
                        finally
                        {
                            Bitmap.Free();
                        }
                    }
                    else
                        ImageList.Draw(Canvas, ARect.Left, ARect.Top, ImageIndex, true);
                }
                else
                    DrawShape(Canvas, ARect, ImageList, ImageIndex, DefaultImageStyle, default(TRSShapeStyle), true);
                break;
            case TRSShapeStyle.ssDiamond:
                P = Types.CenterPoint(ARect);
                {
                    TCanvas tCanvas = Canvas;
                    TPoint[] array = new TPoint[4];
                    array[0] = Types.Point(ARect.Left, P.Y);
                    array[1] = Types.Point(P.X, ARect.Top);
                    array[2] = Types.Point(ARect.Right, P.Y);
                    array[3] = Types.Point(P.X, ARect.Bottom);
                    tCanvas.Polygon(array);
                }
                break;
            case TRSShapeStyle.ssLeftTriangle:
                P = Types.CenterPoint(ARect);
                {
                    TCanvas tCanvas2 = Canvas;
                    TPoint[] array2 = new TPoint[3];
                    array2[0] = Types.Point(ARect.Left, P.Y);
                    array2[1] = Types.Point(ARect.Right, ARect.Top);
                    array2[2] = Types.Point(ARect.Right, ARect.Bottom);
                    tCanvas2.Polygon(array2);
                }
                break;
            case TRSShapeStyle.ssRightTriangle:
                P = Types.CenterPoint(ARect);
                {
                    TCanvas tCanvas3 = Canvas;
                    TPoint[] array3 = new TPoint[3];
                    array3[0] = Types.Point(ARect.Left, ARect.Top);
                    array3[1] = Types.Point(ARect.Right, P.Y);
                    array3[2] = Types.Point(ARect.Left, ARect.Bottom);
                    tCanvas3.Polygon(array3);
                }
                break;
            case TRSShapeStyle.ssUpTriangle:
                P = Types.CenterPoint(ARect);
                {
                    TCanvas tCanvas4 = Canvas;
                    TPoint[] array4 = new TPoint[3];
                    array4[0] = Types.Point(P.X, ARect.Top);
                    array4[1] = Types.Point(ARect.Right, ARect.Bottom);
                    array4[2] = Types.Point(ARect.Left, ARect.Bottom);
                    tCanvas4.Polygon(array4);
                }
                break;
            case TRSShapeStyle.ssDownTriangle:
                P = Types.CenterPoint(ARect);
                {
                    TCanvas tCanvas5 = Canvas;
                    TPoint[] array5 = new TPoint[3];
                    array5[0] = Types.Point(ARect.Left, ARect.Top);
                    array5[1] = Types.Point(ARect.Right, ARect.Top);
                    array5[2] = Types.Point(P.X, ARect.Bottom);
                    tCanvas5.Polygon(array5);
                }
                break;
            case TRSShapeStyle.ssRoundRect:
            case TRSShapeStyle.ssSquare:
            case TRSShapeStyle.ssCircle:
            case TRSShapeStyle.ssRoundSquare:
                W = checked(ARect.Right - ARect.Left);
                H = checked(ARect.Bottom - ARect.Top);
                if (W < H)
                    X = W;
                else
                    X = H;
                if (Style == TRSShapeStyle.ssSquare || Style == TRSShapeStyle.ssCircle || Style == TRSShapeStyle.ssRoundSquare)
                {
                    ARect.Left = checked(ARect.Left + (W - X) / 2);
                    ARect.Top = checked(ARect.Top + (H - X) / 2);
                    ARect.Right = checked(ARect.Left + X);
                    ARect.Bottom = checked(ARect.Top + X);
                }
                switch (Style)
                {
                    case TRSShapeStyle.ssSquare:
                        Canvas.Rectangle(ARect);
                        break;
                    case TRSShapeStyle.ssRoundRect:
                    case TRSShapeStyle.ssRoundSquare:
                        Canvas.RoundRect(ARect.Left, ARect.Top, ARect.Right, ARect.Bottom, X / 4, X / 4);
                        break;
                    case TRSShapeStyle.ssCircle:
                        Canvas.Ellipse(ARect);
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Converts an index value to a color defined in the list of colors.
    /// </summary>
    /// <param name="Index">Index value to convert.</param>
    /// <param name="Count">Maximum range of the Index value.</param>
    /// <param name="Colors">Colors to map from the index to this value.</param>
    public static TColor IndexToColor(int Index, int Count, TColor[] Colors)
    {
        // Maps Index in the range 0..Count onto the colour list by first choosing a neighbouring
        // pair S and S + 1, then blending within that pair; channels that leave 0..255 are clamped
        // by MakeColor.
        int Length = Colors != null ? Colors.Length : 0;
        double I, Position, SR, SG, SB;
        int S;
        TRGB StartColor, EndColor;
        if (Length <= 0) // Length 0
            return default(TColor);
        if (Length == 1) // Length 1
            return Colors[0];
        // Width of the index range between two neighbouring colors
        I = (double)Count / (Length - 1);
        if (I <= 0)
            I = Count;
        S = checked((int)(Index / Math.Max(1L, checked((long)Math.Round(I)))));
        if (S >= Length - 1)
            S = Length - 2;
        StartColor = ColorToRGB(Colors[S]);
        EndColor = ColorToRGB(Colors[S + 1]);
        // The result is Start + (End - Start) * Position / I. With I = 5: Index 3 gives Position
        // 4, 80 percent of the way from colour 0 to colour 1; Index 7 gives Position 3, 60 percent
        // from colour 1 to colour 2; Index 10 gives Position 6, a factor of 1.2.
        Position = Index - I * S + 1;
        SR = (StartColor.R - EndColor.R) / I;
        SG = (StartColor.G - EndColor.G) / I;
        SB = (StartColor.B - EndColor.B) / I;
        // Convert R,G,B progression To A TColor
        return MakeColor(StartColor.R - SR * Position, StartColor.G - SG * Position, StartColor.B - SB * Position);
    }

    /// <summary>
    /// Makes the color lighter or darker. Returns a new TColor variable corresponding to the Value provided.
    /// </summary>
    /// <param name="AColor">Color to modify.</param>
    /// <param name="Value">Value to modify it by (can be negative).</param>
    public static TColor Intensity(TColor AColor, int Value)
    {
        // Adds the same amount to each channel, clamped to 0..255. Example: (200, 100, 10) with
        // Value 80 gives (255, 180, 90), and with -50 gives (150, 50, 0). An int argument picks
        // this overload; a float picks the percentage one.
        TRGB Color = ColorToRGB(AColor);
        double R = checked(Color.R + Value);
        double G = checked(Color.G + Value);
        double B = checked(Color.B + Value);
        return MakeColor(R, G, B);
    }

    /// <summary>
    /// Makes the color lighter or darker. Returns a new TColor variable corresponding to the Percent provided.
    /// </summary>
    /// <param name="AColor">Color to modify.</param>
    /// <param name="Percent">Percentage to modify it by (can be negative).</param>
    public static TColor Intensity(TColor AColor, float Percent)
    {
        // Scales each channel by 1 + Percent / 100, clamped. Example: (200, 100, 10) with 50 gives
        // (255, 150, 15); -100 gives black, and a channel of 0 stays 0 for any percentage.
        double FinalPercent = Percent / 100d;
        TRGB Color = ColorToRGB(AColor);
        double R = Color.R + Color.R * FinalPercent;
        double G = Color.G + Color.G * FinalPercent;
        double B = Color.B + Color.B * FinalPercent;
        return MakeColor(R, G, B);
    }

    /// <summary>
    /// Helper method to draw a circle shaped progress bar.
    /// </summary>
    public static void ProgressCircle(TCanvas Canvas, TRect CanvasRect, int OuterPadding, int Progress, int Min, int Max, TColor[] Colors,
        bool AdjustPenColor, int SubDivisions, TShape SubShape, TShapeOrientation SubShapeOrientation, bool SubShapeBevel, int SubShapeBevelSize, int Spacing,
        TProgressDirection Direction, TProgressDisplayType DisplayType)
    {
        // Shapes sit on an ellipse inside the padded area, one slot per subdivision, and only the
        // first Steps slots are drawn.
        int Count = Colors != null ? Colors.Length : 0;
        if (Count <= 0)
            return;
        int I, X, Y, Sign, Steps;
        int W, H, SubShapeWidth, SubShapeHeight;
        // The first shape uses Colors[0]; after each shape the brush, and the pen when
        // AdjustPenColor is set, move on to IndexToColor(I), which the next shape uses.
        TColor Color = Colors[0];
        TColor TempBrushColor = Canvas.Brush.Color;
        TColor TempPenColor = Canvas.Pen.Color;
        W = checked(CanvasRect.Right - CanvasRect.Left);
        H = checked(CanvasRect.Bottom - CanvasRect.Top);
        // Each shape is sized to its share of the ring's circumference less Spacing. Example: W =
        // 200, OuterPadding 10, SubDivisions 12 and Spacing 2 give round(180 * pi / 12) - 2 = 47 -
        // 2 = 45 pixels wide.
        SubShapeWidth = checked(RoundToInt((W - OuterPadding * 2) * Math.PI / SubDivisions) - Spacing);
        SubShapeHeight = checked(RoundToInt((H - OuterPadding * 2) * Math.PI / SubDivisions) - Spacing);
        if (Direction == TProgressDirection.pdBackward)
            Sign = -1;
        else
            Sign = 1;
        // A step count of 0 or less draws nothing; only the saved colours are put back.
        Steps = ProgressSteps(Progress, Min, Max, SubDivisions);
        Canvas.Brush.Color = Color;
        if (AdjustPenColor)
            Canvas.Pen.Color = Color;
        for (I = 1; I <= Steps; I++)
        {
            // dtNormal draws every completed step; any other display type draws only the last one.
            // The colour still advances on every pass, so that single shape gets the colour it
            // would have in the full display.
            if (DisplayType == TProgressDisplayType.dtNormal || I == Steps)
            {
                double Angle = VclMath.DegToRad(Sign * ((double)(360 * I) / SubDivisions));
                X = checked(TruncToInt((W - SubShapeWidth - OuterPadding * 2) / 2d + Math.Cos(Angle) * (W - SubShapeWidth - OuterPadding * 2) / 2d) + OuterPadding);
                Y = checked(TruncToInt((H - SubShapeHeight - OuterPadding * 2) / 2d - Math.Sin(Angle) * (H - SubShapeHeight - OuterPadding * 2) / 2d) + OuterPadding);
                DrawShape(Canvas, Types.Rect(X, Y, checked(X + SubShapeWidth), checked(Y + SubShapeHeight)), SubShape, SubShapeOrientation, SubShapeBevel,
                    SubShapeBevelSize);
            }
            Canvas.Brush.Color = IndexToColor(I, SubDivisions, Colors);
            if (AdjustPenColor)
                Canvas.Pen.Color = Canvas.Brush.Color;
        }
        Canvas.Brush.Color = TempBrushColor;
        Canvas.Pen.Color = TempPenColor;
    }

    /// <summary>
    /// Helper method to draw a pie shaped progress bar.
    /// </summary>
    public static void ProgressPie(TCanvas Canvas, TRect CanvasRect, int OuterPadding, int Progress, int Min, int Max, TColor[] Colors,
        bool AdjustPenColor, int SubDivisions, int Spacing, TProgressDirection Direction, TProgressDisplayType DisplayType)
    {
        int Count = Colors != null ? Colors.Length : 0;
        if (Count <= 0)
            return;
        int I, Steps;
        double AngleDegrees, StartAngle, EndAngle;
        int W, H, X1, Y1, X2, Y2;
        TColor Color = Colors[0];
        TColor TempBrushColor = Canvas.Brush.Color;
        TColor TempPenColor = Canvas.Pen.Color;
        W = checked(CanvasRect.Right - CanvasRect.Left);
        H = checked(CanvasRect.Bottom - CanvasRect.Top);
        // Each slice covers 360 / SubDivisions degrees less Spacing degrees, half of the gap taken
        // from each end.
        double SliceAngle = 360d / SubDivisions;
        Steps = ProgressSteps(Progress, Min, Max, SubDivisions);
        // Colour progression matches ProgressCircle: Colors[0] first, then IndexToColor(I) after
        // each slice.
        Canvas.Brush.Color = Color;
        if (AdjustPenColor)
            Canvas.Pen.Color = Color;
        for (I = 1; I <= Steps; I++)
        {
            if (DisplayType == TProgressDisplayType.dtNormal || I == Steps)
            {
                AngleDegrees = (double)checked(360 * I) / SubDivisions;
                if (Direction == TProgressDirection.pdBackward)
                    AngleDegrees = 360d - AngleDegrees + SliceAngle;
                StartAngle = VclMath.DegToRad(AngleDegrees - SliceAngle + Spacing / 2d);
                EndAngle = VclMath.DegToRad(AngleDegrees - Spacing / 2d);
                // Pie takes these points only for the directions of its two radii and draws the
                // arc counter-clockwise from the first to the second.
                X1 = checked(TruncToInt((W - OuterPadding * 2) / 2d + Math.Cos(StartAngle) * (W - OuterPadding * 2) / 2d) + OuterPadding);
                Y1 = checked(TruncToInt((H - OuterPadding * 2) / 2d - Math.Sin(StartAngle) * (H - OuterPadding * 2) / 2d) + OuterPadding);
                X2 = checked(TruncToInt((W - OuterPadding * 2) / 2d + Math.Cos(EndAngle) * (W - OuterPadding * 2) / 2d) + OuterPadding);
                Y2 = checked(TruncToInt((H - OuterPadding * 2) / 2d - Math.Sin(EndAngle) * (H - OuterPadding * 2) / 2d) + OuterPadding);
                Canvas.Pie(CanvasRect.Left, CanvasRect.Top, CanvasRect.Right, CanvasRect.Bottom, X1, Y1, X2, Y2);
            }
            Canvas.Brush.Color = IndexToColor(I, SubDivisions, Colors);
            if (AdjustPenColor)
                Canvas.Pen.Color = Canvas.Brush.Color;
        }
        Canvas.Brush.Color = TempBrushColor;
        Canvas.Pen.Color = TempPenColor;
    }

    /// <summary>
    /// Helper method to draw a rectangular progress bar made of sub shapes.
    /// </summary>
    public static void ProgressRect(TCanvas Canvas, TRect CanvasRect, int OuterPadding, int Progress, int Min, int Max, TColor[] Colors, bool AdjustPenColor, int SubDivisions, TShape SubShape,
        TShapeOrientation SubShapeOrientation, bool SubShapeBevel, int SubShapeBevelSize, int Spacing, TProgressOrientation Orientation, TProgressDirection Direction,
        TProgressDisplayType DisplayType)
    {
        int Count = Colors != null ? Colors.Length : 0;
        if (Count <= 0)
            return;
        int I, Steps;
        int W, H;
        float X, Y, Sx, Sy;
        float XD, YD;
        TColor Color = Colors[0];
        TColor TempBrushColor = Canvas.Brush.Color;
        TColor TempPenColor = Canvas.Pen.Color;
        W = checked(CanvasRect.Right - CanvasRect.Left);
        H = checked(CanvasRect.Bottom - CanvasRect.Top);
        // X and Y are floats so fractional cell sizes add up without rounding at each step; they
        // are truncated only when a cell is drawn.
        X = OuterPadding;
        Y = X;
        if (Orientation == TProgressOrientation.poHorizontal)
        {
            // Horizontal cells share the padded width after one Spacing per cell and take the full
            // padded height. Example: W 220, OuterPadding 10, Spacing 2 and SubDivisions 10 give
            // cells 18 wide stepping 20, at X = 10, 30, ..., 190; the last ends at 208, inside the
            // 210 limit.
            Sx = (float)((double)checked(W - OuterPadding * 2 - Spacing * SubDivisions) / SubDivisions);
            Sy = (float)(H - Y * 2d);
            XD = (float)((double)Spacing + Sx);
            // pdBackward starts at the far end, at W - OuterPadding - Sx (192 in the example), and
            // walks back by the same step.
            if (Direction == TProgressDirection.pdBackward)
            {
                X = (float)((double)W - X - Sx);
                XD = -XD;
            }
            YD = 0;
        }
        else
        {
            // The vertical layout mirrors the horizontal one along Y, with cells taking the full
            // padded width.
            Sy = (float)((double)checked(H - OuterPadding * 2 - Spacing * SubDivisions) / SubDivisions);
            Sx = (float)(W - X * 2d);
            YD = (float)((double)Spacing + Sy);
            if (Direction == TProgressDirection.pdBackward)
            {
                Y = (float)((double)H - Y - Sy);
                YD = -YD;
            }
            XD = 0;
        }
        Steps = ProgressSteps(Progress, Min, Max, SubDivisions);
        Canvas.Brush.Color = Color;
        if (AdjustPenColor)
            Canvas.Pen.Color = Color;
        for (I = 1; I <= Steps; I++)
        {
            if (DisplayType == TProgressDisplayType.dtNormal || I == Steps)
            {
                // A cell whose far edge would pass the padded limit is cut off at W -
                // OuterPadding, or H - OuterPadding when vertical, instead of drawn past it.
                if (Orientation == TProgressOrientation.poHorizontal && X + Sx > checked(W - OuterPadding))
                {
                    DrawShape(Canvas, Types.Rect(TruncToInt(Math.Min((double)checked(W - OuterPadding), X)), TruncToInt(Y), checked(W - OuterPadding), TruncToInt(Y + Sy)),
                        SubShape, SubShapeOrientation, SubShapeBevel, SubShapeBevelSize);
                }
                else if (Orientation == TProgressOrientation.poVertical && Y + Sy > checked(H - OuterPadding))
                {
                    DrawShape(Canvas, Types.Rect(TruncToInt(X), TruncToInt(Math.Min((double)checked(H - OuterPadding), Y)), TruncToInt(X + Sx), checked(H - OuterPadding)),
                        SubShape, SubShapeOrientation, SubShapeBevel, SubShapeBevelSize);
                }
                else
                {
                    DrawShape(Canvas, Types.Rect(TruncToInt(X), TruncToInt(Y), TruncToInt(X + Sx), TruncToInt(Y + Sy)),
                        SubShape, SubShapeOrientation, SubShapeBevel, SubShapeBevelSize);
                }
            }
            // Positions advance on every pass, drawn or not, so with a non-normal display type the
            // single drawn cell still lands in its own slot.
            X = X + XD;
            Y = Y + YD;
            Canvas.Brush.Color = IndexToColor(I, SubDivisions, Colors);
            if (AdjustPenColor)
                Canvas.Pen.Color = Canvas.Brush.Color;
        }
        Canvas.Brush.Color = TempBrushColor;
        Canvas.Pen.Color = TempPenColor;
    }

    /// <summary>
    /// Converts a TPoint to a TRSPoint record type.
    /// </summary>
    /// <param name="Pt">TPoint to convert to.</param>
    public static TRSPoint PointToRSPoint(TPoint Pt)
    {
        TRSPoint Result;
        Result.X = Pt.X;
        Result.Y = Pt.Y;
        return Result;
    }

    /// <summary>
    /// Converts a TRSPoint to a TPoint record type.
    /// </summary>
    /// <param name="Pt">TRSPoint to convert from.</param>
    public static TPoint RSPointToPoint(TRSPoint Pt)
    {
        TPoint Result;
        // Each coordinate is rounded with Math.Round's half-to-even default, so 2.5 becomes 2 and
        // 3.5 becomes 4; values outside the int range throw OverflowException.
        Result.X = RoundToInt(Pt.X);
        Result.Y = RoundToInt(Pt.Y);
        return Result;
    }

    /// <summary>
    /// Returns a TRSPoint at the specified X and Y coordinates.
    /// </summary>
    public static TRSPoint RSPoint(double X, double Y)
    {
        TRSPoint Result;
        Result.X = X;
        Result.Y = Y;
        return Result;
    }

    /// <summary>
    /// Returns whether two TRSPoint values are equal.
    /// </summary>
    public static bool PointsEqual(TRSPoint Pt1, TRSPoint Pt2)
    {
        int Result;
        // Passes 0 as the tolerance to VclMath.SameValue for each coordinate, so whatever rule
        // that routine applies for a zero tolerance decides equality.
        if (!VclMath.SameValue(Pt1.X, Pt2.X, 0d) || !VclMath.SameValue(Pt1.Y, Pt2.Y, 0d))
            Result = 0;
        else
            Result = 1;
        return Result != 0;
    }

    /// <summary>
    /// Returns whether two TRSRect are equal.
    /// </summary>
    public static bool EqualsRect(TRSRect R1, TRSRect R2)
    {
        int Result;
        // All four edges must match under the same SameValue test; a single differing edge makes
        // the result false.
        if (!VclMath.SameValue(R1.Left, R2.Left, 0d) || !VclMath.SameValue(R1.Top, R2.Top, 0d) || !VclMath.SameValue(R1.Right, R2.Right, 0d) || !VclMath.SameValue(R1.Bottom, R2.Bottom, 0d))
            Result = 0;
        else
            Result = 1;
        return Result != 0;
    }

    /// <summary>
    /// Returns a TRSRect for the left, top, right, bottom coordinates.
    /// </summary>
    public static TRSRect RSRect(double ALeft, double ATop, double ARight, double ABottom)
    {
        TRSRect Result;
        Result.Left = ALeft;
        Result.Top = ATop;
        Result.Right = ARight;
        Result.Bottom = ABottom;
        return Result;
    }

    /// <summary>
    /// Converts a TRect to a TRSRect record type.
    /// </summary>
    public static TRSRect RectToRSRect(TRect ARect)
    {
        TRSRect Result;
        Result.Left = ARect.Left;
        Result.Top = ARect.Top;
        Result.Right = ARect.Right;
        Result.Bottom = ARect.Bottom;
        return Result;
    }

    /// <summary>
    /// Converts a TRSRect to a TRect record type, rounding the coordinates.
    /// </summary>
    public static TRect RSRectToRect(TRSRect ARect)
    {
        // Rounds each edge on its own with half-to-even, so (0.5, 1.5, 2.5, 3.5) becomes (0, 2, 2,
        // 4).
        TRect Result;
        Result.Left = RoundToInt(ARect.Left);
        Result.Top = RoundToInt(ARect.Top);
        Result.Right = RoundToInt(ARect.Right);
        Result.Bottom = RoundToInt(ARect.Bottom);
        return Result;
    }

    /// <summary>
    /// Returns the center point of the rectangle.
    /// </summary>
    public static TRSPoint RSCenterPoint(TRSRect ARect)
    {
        TRSPoint Result;
        // Half the width is added to the left edge as a double, so fractions are kept: (0, 0, 5,
        // 5) gives (2.5, 2.5).
        Result.X = (ARect.Right - ARect.Left) / 2d + ARect.Left;
        Result.Y = (ARect.Bottom - ARect.Top) / 2d + ARect.Top;
        return Result;
    }

    /// <summary>
    /// Calculates the intersection of R1 and R2 in R and returns whether it is not empty.
    /// </summary>
    public static bool IntersectRect(TRSRect R1, TRSRect R2, ref TRSRect R)
    {
        // R gets the larger left and top and the smaller right and bottom, and is written even
        // when the rectangles do not overlap. Example: (0, 0, 10, 10) and (5, 5, 20, 20) give (5,
        // 5, 10, 10) and true.
        if (R1.Left > R2.Left)
            R.Left = R1.Left;
        else
            R.Left = R2.Left;
        if (R1.Right < R2.Right)
            R.Right = R1.Right;
        else
            R.Right = R2.Right;
        if (R1.Top > R2.Top)
            R.Top = R1.Top;
        else
            R.Top = R2.Top;
        if (R1.Bottom < R2.Bottom)
            R.Bottom = R1.Bottom;
        else
            R.Bottom = R2.Bottom;
        int Result;
        // Rectangles that only touch give a zero-width or zero-height R and return false; example:
        // (0, 0, 10, 10) and (10, 0, 20, 10) give Left = Right = 10.
        if (R.Left >= R.Right || R.Top >= R.Bottom)
            Result = 0;
        else
            Result = 1;
        return Result != 0;
    }

    /// <summary>
    /// Returns whether the point lies within the rectangle (the right and bottom edges excluded).
    /// </summary>
    public static bool PtInRSRect(TPoint Pt, TRSRect ARect)
    {
        int Result;
        // Left and top edges count as inside, right and bottom edges do not: (0, 5) is inside (0,
        // 0, 10, 10) while (10, 5) is outside. A NaN edge fails its comparison and gives false.
        if (!(Pt.X >= ARect.Left) || !(Pt.X < ARect.Right) || !(Pt.Y >= ARect.Top) || !(Pt.Y < ARect.Bottom))
            Result = 0;
        else
            Result = 1;
        return Result != 0;
    }

    /// <summary>
    /// Returns whether the point lies within the rectangle (the right and bottom edges excluded).
    /// </summary>
    public static bool PtInRSRect(TRSPoint Pt, TRSRect ARect)
    {
        int Result;
        // Same half-open test with double coordinates: (9.999, 5) is inside (0, 0, 10, 10) and
        // (10, 5) is not.
        if (!(Pt.X >= ARect.Left) || !(Pt.X < ARect.Right) || !(Pt.Y >= ARect.Top) || !(Pt.Y < ARect.Bottom))
            Result = 0;
        else
            Result = 1;
        return Result != 0;
    }

    /// <summary>
    /// Returns the center point of the rectangle.
    /// </summary>
    public static TRSPoint RSCenterPoint(TRect ARect)
    {
        TRSPoint Result;
        // Integer width and height are halved as doubles, so odd sizes keep their half: (0, 0, 5,
        // 5) gives (2.5, 2.5); the checked subtraction throws OverflowException on int overflow.
        Result.X = checked(ARect.Right - ARect.Left) / 2d + ARect.Left;
        Result.Y = checked(ARect.Bottom - ARect.Top) / 2d + ARect.Top;
        return Result;
    }

    /// <summary>
    /// Returns the rectangle with its coordinates ordered so that Left &lt;= Right and Top &lt;= Bottom.
    /// </summary>
    public static TRect FixRect(TRect ARect)
    {
        // Each axis is ordered on its own; example: (10, 20, 0, 5) becomes (0, 5, 10, 20), and an
        // already ordered rectangle comes back unchanged.
        TRect Result = ARect;
        if (ARect.Bottom < ARect.Top)
        {
            Result.Top = ARect.Bottom;
            Result.Bottom = ARect.Top;
        }
        if (ARect.Right < ARect.Left)
        {
            Result.Left = ARect.Right;
            Result.Right = ARect.Left;
        }
        return Result;
    }

    /// <summary>
    /// Returns the rectangle with its coordinates ordered so that Left &lt;= Right and Top &lt;= Bottom.
    /// </summary>
    public static TRSRect FixRect(TRSRect ARect)
    {
        // Same per-axis ordering for double coordinates; equal edges are left as they are.
        TRSRect Result = ARect;
        if (ARect.Bottom < ARect.Top)
        {
            Result.Top = ARect.Bottom;
            Result.Bottom = ARect.Top;
        }
        if (ARect.Right < ARect.Left)
        {
            Result.Left = ARect.Right;
            Result.Right = ARect.Left;
        }
        return Result;
    }
}
