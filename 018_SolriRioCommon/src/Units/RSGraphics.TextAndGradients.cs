/*
 * Static drawing helpers for a VCL canvas. They measure and rotate text, draw a caption into a
 * rectangle, convert 256-entry palettes between two colour record layouts, fill rectangles with
 * multi-colour gradients (strips, diagonals, ellipses or nested rectangles) and draw a polyline as
 * a chain of arrows. DrawTextLabel gets the height of wrapped text from GetMultilineTextHeight and
 * a WrapCanvasText overload. DirectionGradient sends straight and reversed directions to
 * LineGradient overloads. The gradient helpers move a running RGB value from one colour to the
 * next over a fixed pixel span, then restore the brush (and, for ellipses, pen) settings they
 * changed.
 */
namespace SolriRio.Common.Units {
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    public sealed partial class RSGraphics {
        /// <summary>
        /// Returns the box needed to draw Str at Angle degrees and sets Origin to where the rotated
        /// text should start inside that box. At angle 0 it returns the plain TextExtent with
        /// Origin (0,0). Otherwise the text width is projected on both axes and two text heights
        /// are added to each axis. Example: width 100, height 10, angle 90 gives FX 0 and FY 100,
        /// so the box is 20 by 120 and Origin is (10, 120-10-5) = (10, 105).
        /// </summary>
        public static TSize GetRotatedTextExtent([In] TCanvas Canvas, int Angle, [In] string Str, ref TPoint Origin) {
            Origin = Types.Point(0, 0);
            int FHeight, FWidth, FX, FY;
            TSize Result = Canvas.TextExtent(Str);
            if (Angle != 0) {
                FHeight = Result.cy;
                FWidth = Result.cx;
                FX = checked((int)System.Math.Round(FWidth * System.Math.Cos(Angle * System.Math.PI / 180d)));
                FY = checked((int)System.Math.Round(FWidth * System.Math.Sin(Angle * System.Math.PI / 180d)));
                Result.cy = checked(System.Math.Abs(FY) + 2 * FHeight);
                Result.cx = checked(System.Math.Abs(FX) + 2 * FHeight);
                // Origin moves to the far side on an axis whose projection is negative, so the
                // rotated text stays inside the box. The extra half-height drop in the last case
                // applies only when both projections are non-negative.
                if (FX < 0) Origin.X = checked(Result.cx - FHeight); else Origin.X = FHeight;
                if (FY < 0) Origin.Y = FHeight; else if (FX < 0) Origin.Y = checked(Result.cy - FHeight); else Origin.Y = checked(Result.cy - FHeight - FHeight / 2);
            }
            return Result;
        }
        /// <summary>
        /// Replaces AFont's handle with a new GDI font built from its height, style, charset, face
        /// and pitch, with escapement and orientation set to Angle. Both are in tenths of a degree,
        /// so Angle 45.5 becomes 455.
        /// </summary>
        public static void RotateFont([In] TFont AFont, [In] float Angle) {
            tagLOGFONT LogFont;
            LogFont.lfHeight = AFont.Height;
            // A width of 0 lets GDI choose the character width from the height.
            LogFont.lfWidth = 0;
            tagTEXTMETRIC TM;
            LogFont.lfEscapement = checked((int)System.Math.Round(10d * Angle));
            LogFont.lfOrientation = checked((int)System.Math.Round(10d * Angle));
            if ((AFont.Style & TFontStyles.fsBold) != 0) LogFont.lfWeight = 700; else LogFont.lfWeight = 400;
            LogFont.lfItalic = (byte)((AFont.Style & TFontStyles.fsItalic) != 0 ? 1 : 0);
            LogFont.lfUnderline = (byte)((AFont.Style & TFontStyles.fsUnderline) != 0 ? 1 : 0);
            LogFont.lfStrikeOut = (byte)((AFont.Style & TFontStyles.fsStrikeOut) != 0 ? 1 : 0);
            LogFont.lfCharSet = (byte)AFont.Charset;
            // CompareText ignores case, so "default" in any case is also replaced by the face from
            // Graphics.DefFontData.
            if (SysUtils.CompareText(AFont.Name, "Default") == 0) LogFont.lfFaceName = Graphics.DefFontData.Name; else LogFont.lfFaceName = AFont.Name;
            // The current font goes into a screen device context only to read its text metrics.
            // The old font is put back before the context is released, and the finally block
            // releases the context even if a call throws.
            var DC = Windows.GetDC(default);
            try {
                var OldFont = Windows.SelectObject(DC, AFont.Handle);
                Windows.GetTextMetrics(DC, out TM);
                Windows.SelectObject(DC, OldFont);
            } finally {
                Windows.ReleaseDC(default, DC);
            }
            // If the metrics' pitch-and-family byte lacks the bit with value 4, the face name
            // becomes Arial before the rotated font is created.
            if ((TM.tmPitchAndFamily & 4) == 0) LogFont.lfFaceName = "Arial";
            LogFont.lfQuality = 0;
            LogFont.lfOutPrecision = 0;
            LogFont.lfClipPrecision = 0;
            // fpDefault and any other pitch value fall through to 0.
            switch (AFont.Pitch) {
            case TFontPitch.fpVariable:
                LogFont.lfPitchAndFamily = 2;
                break;
            case TFontPitch.fpFixed:
                LogFont.lfPitchAndFamily = 1;
                break;
            default:
                LogFont.lfPitchAndFamily = 0;
                break;
            }
            // Assigning Handle makes AFont use the newly created rotated font from here on.
            AFont.Handle = Windows.CreateFontIndirect(ref LogFont);
        }
        /// <summary>
        /// Draws Caption into ARect through the Windows DrawText call with the given format bits.
        /// The brush is set to clear so nothing behind the text is painted, and the old style is
        /// restored in the finally block. ARect is a value copy, so moving its top does not affect
        /// the caller.
        /// </summary>
        public static void DrawTextLabel([In] TCanvas Canvas, [In] string Caption, uint DrawFormat, TRect ARect) {
            TBrushStyle oldStyle = Canvas.Brush.Style;
            Canvas.Brush.Style = TBrushStyle.bsClear;
            try {
                // && binds tighter than ||, so this branch runs when bit 4 is set without bit 32,
                // or whenever bit 8 is set. Without bit 16, bit 32 is added. With bit 16, the top
                // is moved by hand using the wrapped caption's height: centred for bit 4,
                // otherwise aligned to the bottom. Example: top 0, bottom 100, wrapped height 30
                // gives top 35 with bit 4, or 70 with only bit 8.
                if (((32 & DrawFormat) == 0) && ((4 & DrawFormat) != 0) || ((8 & DrawFormat) != 0))
                    if ((16 & DrawFormat) == 0) DrawFormat |= 32; else {
                        int ML = RSGraphics.GetMultilineTextHeight(Canvas, RSGraphics.WrapCanvasText(Canvas, Caption, checked(ARect.Right - ARect.Left)));
                        if ((4 & DrawFormat) != 0)
                            ARect.Top = checked(Types.CenterPoint(ARect).Y - ML / 2); else ARect.Top = checked(ARect.Bottom - ML);
                    }
                // A null caption is passed with a length of 0.
                Windows.DrawText(Canvas.Handle, Caption, Caption?.Length ?? 0, ref ARect, DrawFormat);
            } finally {
                Canvas.Brush.Style = oldStyle;
            }
        }
        /// <summary>
        /// Returns the TextHeight of the whole string times one more than the number of '\n'
        /// characters. Pos is 1-based, so Substring(P) drops everything up to and including the
        /// newline it found. Example: "a\nb\nc" with a line height of 13 gives 39; text with no
        /// '\n' gives a single line height.
        /// </summary>
        public static int GetMultilineTextHeight([In] TCanvas Canvas, string Text) {
            int P;
            int LH = Canvas.TextHeight(Text);
            int Result = LH;
            P = Borland.Delphi.Units.System.Pos("\n", Text);
            if (P > 0)
                do {
                    Text = Text.Substring(P);
                    Result = checked(Result + LH);
                    P = Borland.Delphi.Units.System.Pos("\n", Text);
                } while (P > 0);
            return Result;
        }
        /// <summary>
        /// Rebuilds Text piece by piece, with piece lengths from NextBreakLength using the
        /// BreakChars in Frame. BreakStr is inserted before any piece that would bring the current
        /// line to MaxWidth or beyond. Positions are 1-based. Null or empty text returns an empty
        /// string.
        /// </summary>
        public static string WrapCanvasText([In] TCanvas Canvas, string Text, [In] string BreakStr, byte[] BreakChars, int MaxWidth) {
            WrapTextFrame Frame;
            Frame.BreakChars = BreakChars;
            int Pos, Len, CW;
            string Result = "";
            if ((Text?.Length ?? 0) != 0) {
                Pos = 1;
                int LineLen = 0;
                // Prev is true at the start of a line. A piece that opens a line is always kept on
                // it, even when that piece alone is wider than MaxWidth.
                bool Prev = true;
                // The loop stops before the last position; the character at Pos is appended after
                // the loop ends.
                while (Pos < (Text?.Length ?? 0)) {
                    Len = NextBreakLength(ref Frame, Text, Pos);
                    string S = Text.Substring(Pos - 1, System.Math.Max(0, System.Math.Min(Len, Text.Length - Pos + 1)));
                    CW = Canvas.TextWidth(S);
                    // Example with MaxWidth 100 and pieces 60, 50 and 30 wide: 60 opens the line.
                    // 60+50 is not below 100, so BreakStr goes before the 50 and the line width
                    // becomes 50. Then 50+30 = 80 fits and is appended.
                    if (Prev || (checked(LineLen + CW) < MaxWidth)) {
                        Result += S;
                        LineLen = checked(LineLen + CW);
                        // AnsiEndsText ignores case. A piece ending in RSConstants.NewLineString
                        // already closes its line, so the width count restarts at 0.
                        Prev = StrUtils.AnsiEndsText(RSConstants.NewLineString, S);
                        if (Prev) LineLen = 0;
                    } else if (StrUtils.AnsiEndsText(RSConstants.NewLineString, S)) {
                        Prev = true;
                        LineLen = 0;
                        Result += S;
                    } else {
                        // After a break, the piece starts the new line, so its width becomes the
                        // line width. Prev stays false, so the next piece is added only if it
                        // fits.
                        LineLen = CW;
                        Result = string.Concat(Result, BreakStr, S);
                    }
                    Pos = checked(Pos + Len);
                }
                Result += Text[Pos - 1].ToString();
            }
            return Result;
        }
        /// <summary>
        /// Copies the three colour channels; peFlags is dropped and rgbReserved is set to 0.
        /// </summary>
        public static tagRGBQUAD PaletteEntryToRGBQuad([In] tagPALETTEENTRY Entry) {
            tagRGBQUAD Result;
            Result.rgbRed = Entry.peRed;
            Result.rgbGreen = Entry.peGreen;
            Result.rgbBlue = Entry.peBlue;
            Result.rgbReserved = 0;
            return Result;
        }
        /// <summary>
        /// Always converts exactly 256 entries, so Entries needs at least 256 items; any beyond
        /// that are ignored.
        /// </summary>
        public static tagRGBQUAD[] PaletteEntriesToRGBQuads([In] tagPALETTEENTRY[] Entries) {
            int i;
            tagRGBQUAD[] Result = new tagRGBQUAD[256];
            i = 0;
            do {
                Result[i] = PaletteEntryToRGBQuad(Entries[i]);
                i++;
            } while (i != 256);
            return Result;
        }
        /// <summary>
        /// Reverse of PaletteEntryToRGBQuad: rgbReserved is dropped and peFlags is set to 0.
        /// </summary>
        public static tagPALETTEENTRY RGBQuadToPaletteEntry([In] tagRGBQUAD RGBQuad) {
            tagPALETTEENTRY Result;
            Result.peRed = RGBQuad.rgbRed;
            Result.peGreen = RGBQuad.rgbGreen;
            Result.peBlue = RGBQuad.rgbBlue;
            Result.peFlags = 0;
            return Result;
        }
        /// <summary>
        /// Like PaletteEntriesToRGBQuads, this always converts 256 entries, so RGBQuads needs at
        /// least that many.
        /// </summary>
        public static tagPALETTEENTRY[] RGBQuadsToPaletteEntries([In] tagRGBQUAD[] RGBQuads) {
            int i;
            tagPALETTEENTRY[] Result = new tagPALETTEENTRY[256];
            i = 0;
            do {
                Result[i] = RGBQuadToPaletteEntry(RGBQuads[i]);
                i++;
            } while (i != 256);
            return Result;
        }
        /// <summary>
        /// Fills CanvasRect with a gradient through Colors in the given direction, in bands or
        /// squares LineSize pixels wide. Down and right go directly to a LineGradient overload,
        /// with true passed for down.
        /// </summary>
        public static void DirectionGradient([In] TCanvas Canvas, [In] TRect CanvasRect, [In] TColor[] Colors, [System.Runtime.InteropServices.DefaultParameterValue(TGradientDirection.gdDownRight)] TGradientDirection Direction, [System.Runtime.InteropServices.DefaultParameterValue(1)] int LineSize) {
            int i, Count;
            TColor[] TmpColors = default;
            if (Direction == TGradientDirection.gdDown || Direction == TGradientDirection.gdRight) LineGradient(Canvas, CanvasRect, Colors, LineSize, Direction == TGradientDirection.gdDown);
            else if (Direction == TGradientDirection.gdLeft || Direction == TGradientDirection.gdUp) {
                // Up and left call the same overload with a reversed copy of Colors, which flips
                // the colour order, and pass true for up. A null Colors gives an empty copy.
                System.Array.Resize(ref TmpColors, Colors != null ? Colors.Length : 0);
                i = 0;
                Count = checked((Colors != null ? Colors.Length : 0) - 1);
                if (Count >= i)
                    do {
                        TmpColors[checked(TmpColors.Length - i - 1)] = Colors[i];
                        i++;
                    } while (i <= Count);
                RSGraphics.LineGradient(Canvas, CanvasRect, TmpColors, LineSize, Direction == TGradientDirection.gdUp);
            } else {
                // The diagonals: each LineSize square takes the colour halfway between its place
                // across and its place down, so the first colour fills the corner the direction
                // starts from and the last colour the corner it names.
                Count = Colors != null ? Colors.Length : 0;
                // Dividing by the size minus 1 (at least 1) means a square starting on the last
                // pixel column or row gets exactly 1, and a 1-pixel rectangle causes no division
                // by zero.
                int W = System.Math.Max(1, checked(CanvasRect.Right - CanvasRect.Left - 1));
                int H = System.Math.Max(1, checked(CanvasRect.Bottom - CanvasRect.Top - 1));
                // A LineSize below 1 is raised to 1 so both loops advance.
                LineSize = System.Math.Max(1, LineSize);
                TColor OldBrushColor = Canvas.Brush.Color;
                // The Count > 0 test skips all drawing when there are no colours.
                for (int Y = CanvasRect.Top; Count > 0 && Y < CanvasRect.Bottom; Y = checked(Y + LineSize))
                    for (int X = CanvasRect.Left; X < CanvasRect.Right; X = checked(X + LineSize)) {
                        double Across = (double)(X - CanvasRect.Left) / W;
                        double Down = (double)(Y - CanvasRect.Top) / H;
                        if (Direction == TGradientDirection.gdDownLeft || Direction == TGradientDirection.gdUpLeft) Across = 1 - Across;
                        if (Direction == TGradientDirection.gdUpRight || Direction == TGradientDirection.gdUpLeft) Down = 1 - Down;
                        // i is clamped to Count-2 so that Colors[i+1] exists; at the far corner
                        // Place is Count-1 and the fraction is 1. Example with 3 colours on a 101
                        // by 101 rectangle: the square at (50,50) gives Place 1, i 1, fraction 0;
                        // the one at (100,100) gives Place 2, i 1, fraction 1. With one colour, i
                        // is 0 and both ends are Colors[0].
                        double Place = (Across + Down) / 2 * (Count - 1);
                        i = System.Math.Min((int)Place, System.Math.Max(0, Count - 2));
                        Canvas.Brush.Color = InterpolateColor(Colors[i], Colors[System.Math.Min(i + 1, Count - 1)], (float)(Place - i));
                        // Squares at the right and bottom edges are trimmed to CanvasRect.
                        Canvas.FillRect(Types.Rect(X, Y, System.Math.Min(checked(X + LineSize), CanvasRect.Right), System.Math.Min(checked(Y + LineSize), CanvasRect.Bottom)));
                    }
                Canvas.Brush.Color = OldBrushColor;
            }
        }
        /// <summary>
        /// Paints strips LineSize wide: vertical strips moving right when Orientation is 0,
        /// horizontal strips moving down otherwise. The colour runs through Colors, one segment of
        /// Step pixels per pair of neighbouring colours. Nothing is drawn when Right or Bottom is
        /// 0, or when Colors is null or empty.
        /// </summary>
        public static void LineGradient([In] TCanvas Canvas, [In] TRect CanvasRect, [In] TColor[] Colors, int LineSize, [In] TGradientOrientation Orientation) {
            if ((CanvasRect.Right == 0) || (CanvasRect.Bottom == 0)) return;
            if (LineSize <= 0) LineSize = 1;
            int L;
            if (Colors == null) L = 0; else L = Colors.Length;
            int i, StepC;
            double R1, G1, B1;
            TRGB Color0, Color1;
            TColor C0, C1;
            int J, X1, Y1, X2, Y2, Step, W1, V;
            TRect GradRect;
            if (L > 0) {
                J = 0;
                X1 = CanvasRect.Left;
                Y1 = CanvasRect.Top;
                X2 = CanvasRect.Right;
                // The swaps make X1 <= X2 and Y1 <= Y2 for reversed rectangles.
                if (X1 > X2) {
                    X1 = X2;
                    X2 = CanvasRect.Left;
                }
                Y2 = CanvasRect.Bottom;
                if (Y1 > Y2) {
                    Y1 = Y2;
                    Y2 = CanvasRect.Top;
                }
                if (Orientation == 0) {
                    // Step is the pixel length of one colour segment, at least 1; for example, 200
                    // pixels and 3 colours give 100. W1 is the start coordinate, V the end and i
                    // the current strip.
                    Step = Math.Max(1, checked((X2 - X1) / Math.Max(1, L - 1)));
                    W1 = X1;
                    V = X2;
                    i = X1;
                } else {
                    Step = Math.Max(1, checked((Y2 - Y1) / Math.Max(1, L - 1)));
                    W1 = Y1;
                    V = Y2;
                    i = Y1;
                }
                TColor OldBrushColor;
                // With one colour, both ends are the same, so every increment is zero and the fill
                // is solid.
                if (L <= 1) {
                    C0 = Colors[J];
                    C1 = C0;
                } else {
                    C0 = Colors[J];
                    C1 = Colors[checked(J + 1)];
                    J = checked(J + 1);
                }
                StepC = Step;
                Color0 = ColorToRGB(C0);
                Color1 = ColorToRGB(C1);
                R1 = Color0.R;
                G1 = Color0.G;
                B1 = Color0.B;
                OldBrushColor = Canvas.Brush.Color;
                // The loop runs while the strip start is at or before V, so the last strip starts
                // on the far edge.
                if (i <= V)
                    do {
                        if (Orientation == 0) GradRect = Types.Rect(i, Y1, checked(i + LineSize), Y2);
                        else GradRect = Types.Rect(X1, i, X2, checked(i + LineSize));
                        Canvas.Brush.Color = (TColor)Windows.RGB(DoubleToByte(R1), DoubleToByte(G1), DoubleToByte(B1));
                        Canvas.FillRect(GradRect);
                        i = checked(i + LineSize);
                        // When the strips drawn reach the next multiple of Step, the pair moves on
                        // by one colour. J is held at L-1, so after the last segment both ends are
                        // the last colour and the value stops changing.
                        if ((checked(i - W1) >= StepC)) {
                            StepC = checked(StepC + Step);
                            J = checked(J + 1);
                            if (J >= L)
                                J = checked(J - 1);
                            C0 = C1;
                            C1 = Colors[J];
                            Color0 = ColorToRGB(C0);
                            Color1 = ColorToRGB(C1);
                        }
                        // Each channel moves by its segment difference divided by Step, times
                        // LineSize, covering the whole difference in Step pixels. It continues
                        // from its current value rather than restarting at Color0. Example: red 0
                        // to 200 with Step 100 and LineSize 2 adds 4 per strip.
                        R1 = R1 + ((double)checked(Color1.R - Color0.R) / (double)Step) * LineSize;
                        G1 = G1 + ((double)checked(Color1.G - Color0.G) / (double)Step) * LineSize;
                        B1 = B1 + ((double)checked(Color1.B - Color0.B) / (double)Step) * LineSize;
                    } while (i <= V);
                Canvas.Brush.Color = OldBrushColor;
            }
        }
        /// <summary>
        /// Paints concentric ellipses from CanvasRect inward, each inset by LineSize on every side
        /// and filled with the next colour along Colors, so each ellipse leaves a ring of the one
        /// before. It has the same early exits as LineGradient.
        /// </summary>
        public static void EllipseGradient([In] TCanvas Canvas, [In] TRect CanvasRect, [In] TColor[] Colors, int LineSize) {
            if ((CanvasRect.Right == 0) || (CanvasRect.Bottom == 0)) return;
            if (LineSize <= 0) LineSize = 1;
            int L;
            if (Colors == null) L = 0; else L = Colors.Length;
            int i, StepC;
            double R1, G1, B1;
            TRGB Color0, Color1;
            TColor C0, C1;
            int J, X1, Y1, X2, Y2, Tmp, Step, W1;
            if (L > 0) {
                J = 0;
                X1 = CanvasRect.Left;
                Y1 = CanvasRect.Top;
                X2 = CanvasRect.Right;
                Y2 = CanvasRect.Bottom;
                int Edge;
                // Rings shrink from both sides, so Step is half the longer side's share per
                // colour: 200 pixels and 3 colours give 200/2/2 = 50. Edge records which side was
                // longer, and progress is measured along that axis.
                if ((checked(Y2 - Y1) > (X2 - X1))) {
                    Step = Math.Max(1, (checked((Y2 - Y1) / Math.Max(1, L - 1)) / 2));
                    Edge = Y2;
                } else {
                    Step = Math.Max(1, (checked((X2 - X1) / Math.Max(1, L - 1)) / 2));
                    Edge = X2;
                }
                int OldPenWidth;
                TPenStyle OldPenStyle;
                TColor OldBrushColor;
                if (L <= 1) {
                    C0 = Colors[J];
                    C1 = C0;
                } else {
                    C0 = Colors[J];
                    C1 = Colors[checked(J + 1)];
                    J = checked(J + 1);
                }
                StepC = Step;
                Color0 = ColorToRGB(C0);
                Color1 = ColorToRGB(C1);
                R1 = Color0.R;
                G1 = Color0.G;
                B1 = Color0.B;
                i = X1;
                Tmp = Y1;
                OldPenWidth = Canvas.Pen.Width;
                OldPenStyle = Canvas.Pen.Style;
                OldBrushColor = Canvas.Brush.Color;
                // The pen is cleared so only the brush fills each ellipse. Pen width, pen style
                // and brush colour are put back afterwards.
                Canvas.Pen.Width = 0;
                Canvas.Pen.Style = TPenStyle.psClear;
                // The loop ends as soon as either inset reaches the middle of its side, so the
                // shorter side sets the number of rings.
                while ((checked(i < X1 + ((X2 - X1) / 2)) && checked(Tmp < Y1 + ((Y2 - Y1) / 2)))) {
                    Canvas.Brush.Color = (TColor)Windows.RGB(DoubleToByte(R1), DoubleToByte(G1), DoubleToByte(B1));
                    Canvas.Ellipse(i, Tmp, checked(X1 + (X2 - i)), checked(Y1 + (Y2 - Tmp)));
                    i = checked(i + LineSize);
                    Tmp = checked(Tmp + LineSize);
                    if ((Edge == Y2))
                        W1 = checked(Tmp - Y1);
                    else
                        W1 = checked(i - X1);
                    if ((W1 >= StepC)) {
                        StepC = checked(StepC + Step);
                        J = checked(J + 1);
                        if (J >= L)
                            J = checked(J - 1);
                        C0 = C1;
                        C1 = Colors[J];
                        Color0 = ColorToRGB(C0);
                        Color1 = ColorToRGB(C1);
                    }
                    R1 = R1 + ((double)checked(Color1.R - Color0.R) / (double)Step) * LineSize;
                    G1 = G1 + ((double)checked(Color1.G - Color0.G) / (double)Step) * LineSize;
                    B1 = B1 + ((double)checked(Color1.B - Color0.B) / (double)Step) * LineSize;
                }
                Canvas.Pen.Width = OldPenWidth;
                Canvas.Pen.Style = OldPenStyle;
                Canvas.Brush.Color = OldBrushColor;
            }
        }
        /// <summary>
        /// Uses the same stepping as EllipseGradient, but each ring is a filled rectangle. FillRect
        /// uses only the brush, so the pen is left alone and only the brush colour is restored.
        /// </summary>
        public static void RectGradient([In] TCanvas Canvas, [In] TRect CanvasRect, [In] TColor[] Colors, int LineSize) {
            if ((CanvasRect.Right == 0) || (CanvasRect.Bottom == 0)) return;
            if (LineSize <= 0) LineSize = 1;
            int L;
            if (Colors == null) L = 0; else L = Colors.Length;
            int i, StepC;
            double R1, G1, B1;
            TRGB Color0, Color1;
            TColor C0, C1;
            int J, X1, Y1, X2, Y2, Tmp, Step, W1;
            if (L > 0) {
                J = 0;
                X1 = CanvasRect.Left;
                Y1 = CanvasRect.Top;
                X2 = CanvasRect.Right;
                Y2 = CanvasRect.Bottom;
                int Edge;
                if ((checked(Y2 - Y1) > (X2 - X1))) {
                    Step = Math.Max(1, (checked((Y2 - Y1) / Math.Max(1, L - 1)) / 2));
                    Edge = Y2;
                } else {
                    Step = Math.Max(1, (checked((X2 - X1) / Math.Max(1, L - 1)) / 2));
                    Edge = X2;
                }
                TColor OldColor;
                if (L <= 1) {
                    C0 = Colors[J];
                    C1 = C0;
                } else {
                    C0 = Colors[J];
                    C1 = Colors[checked(J + 1)];
                    J = checked(J + 1);
                }
                StepC = Step;
                Color0 = ColorToRGB(C0);
                Color1 = ColorToRGB(C1);
                R1 = Color0.R;
                G1 = Color0.G;
                B1 = Color0.B;
                i = X1;
                Tmp = Y1;
                OldColor = Canvas.Brush.Color;
                while ((checked(i < X1 + ((X2 - X1) / 2)) && checked(Tmp < Y1 + ((Y2 - Y1) / 2)))) {
                    Canvas.Brush.Color = (TColor)Windows.RGB(DoubleToByte(R1), DoubleToByte(G1), DoubleToByte(B1));
                    Canvas.FillRect(checked(Types.Rect(i, Tmp, checked(X1 + (X2 - i)), checked(Y1 + (Y2 - Tmp)))));
                    i = checked(i + LineSize);
                    Tmp = checked(Tmp + LineSize);
                    if ((Edge == Y2))
                        W1 = checked(Tmp - Y1);
                    else
                        W1 = checked(i - X1);
                    if ((W1 >= StepC)) {
                        StepC = checked(StepC + Step);
                        J = checked(J + 1);
                        if (J >= L)
                            J = checked(J - 1);
                        C0 = C1;
                        C1 = Colors[J];
                        Color0 = ColorToRGB(C0);
                        Color1 = ColorToRGB(C1);
                    }
                    R1 = R1 + ((double)checked(Color1.R - Color0.R) / (double)Step) * LineSize;
                    G1 = G1 + ((double)checked(Color1.G - Color0.G) / (double)Step) * LineSize;
                    B1 = B1 + ((double)checked(Color1.B - Color0.B) / (double)Step) * LineSize;
                }
                Canvas.Brush.Color = OldColor;
            }
        }
        /// <summary>
        /// Draws a polyline as one arrow per pair of neighbouring points, using the per-segment
        /// DrawArrow overload. Fewer than two points draw nothing.
        /// </summary>
        public static void DrawArrow([In] TCanvas Canvas, [In] TPoint[] Points, [In] int HeadLength, [System.Runtime.InteropServices.DefaultParameterValue("")] string Caption, [System.Runtime.InteropServices.DefaultParameterValue(TArrowOptions.aoArrowAtEnd)] TArrowOptions Options, [System.Runtime.InteropServices.DefaultParameterValue(1)] int Width, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int CaptionSpan) {
            if ((Points != null ? Points.Length : 0) >= 2) {
                // A CaptionSpan of -1, or one past the last segment, picks the middle segment: 4
                // points give 3 segments and span 1; 5 points give 4 segments and span 2.
                if ((CaptionSpan == -1) || (CaptionSpan >= checked((Points != null ? unchecked(Points.Length) : 0) - 1)))
                    CaptionSpan = checked((Points != null ? unchecked(Points.Length) : 0) - 1) / 2;
                int i = 0;
                TArrowOptions Opt;
                int Count = checked((Points != null ? unchecked(Points.Length) : 0) - 2);
                if (Count >= i)
                    do {
                        Opt = Options;
                        // Option bits are thinned per segment: the bit with value 1 stays only on
                        // the first segment, 2 only on the last, and 16 only on the caption
                        // segment.
                        if (i > 0) Opt = (TArrowOptions)(((byte)Opt) & ~1);
                        if (i < checked((Points != null ? unchecked(Points.Length) : 0) - 2)) Opt = (TArrowOptions)(((byte)Opt) & ~2);
                        if (i != CaptionSpan) Opt = (TArrowOptions)(((byte)Opt) & ~16);
                        RSGraphics.DrawArrow(Canvas, Points[i].X, Points[i].Y, Points[checked(i + 1)].X, Points[checked(i + 1)].Y, HeadLength, Caption, Opt, Width);
                        i++;
                    } while (i <= Count);
            }
        }
    }
}
