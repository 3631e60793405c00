/*
 * Static drawing helpers on the partial RSGraphics class for VCL canvases: sizing and drawing
 * rotated or wrapped text, converting palette entries to and from RGBQUADs, and painting gradients
 * and multi-segment arrows. DrawTextLabel measures wrapped text to do the vertical alignment that
 * DrawText itself skips for multi-line output. DirectionGradient passes straight directions to
 * LineGradient, reversing the colour array for left and up, and paints diagonals itself square by
 * square. LineGradient, EllipseGradient and RectGradient share one stepping scheme: each colour
 * pair gets a fixed pixel span, running RGB doubles advance by a per-pixel delta times LineSize,
 * and the next pair starts once the distance covered reaches nextChange. The drawing methods put
 * back the brush and pen settings they change.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace SolriRio.Common.Units
{
  public sealed partial class RSGraphics
  {
    /// <summary>
    /// 回転したテキストの表示に必要なサイズと描画開始点を求める
    /// </summary>
    public static Borland.Vcl.TSize GetRotatedTextExtent([In] TCanvas Canvas, int Angle, [In] string Str, ref Borland.Vcl.TPoint Origin)
    {
      // Origin is reset first, so for Angle 0 the caller gets (0,0) together with the plain
      // TextExtent size.
      Origin = Borland.Vcl.Units.Types.Point(0, 0);

      int textHeight, textWidth, deltaX, deltaY;
      TSize size = Canvas.TextExtent(Str);
      if (Angle != 0)
      {
        textHeight = size.cy;
        textWidth = size.cx;
        // The text width is projected onto the axes, with degrees converted to radians. Example:
        // width 100 and height 20 at 90° give deltaX 0 and deltaY 100, so size becomes 40 x 140,
        // Origin.X 20 and Origin.Y 140 - 20 - 10 = 110.
        deltaX = checked((int)Math.Round(textWidth * Borland.Delphi.Units.System.Cos(Angle * Math.PI / 180)));
        deltaY = checked((int)Math.Round(textWidth * Borland.Delphi.Units.System.Sin(Angle * Math.PI / 180)));
        // Both axes get one text height of margin on each side, so the rotated glyph cell fits
        // whatever the angle.
        size.cy = checked(Math.Abs(deltaY) + 2 * textHeight);
        size.cx = checked(Math.Abs(deltaX) + 2 * textHeight);
        // A negative deltaX (cosine below zero, between 90° and 270°) means the baseline runs
        // leftwards, so the start point is placed one height in from the right edge.
        if (deltaX < 0)
          Origin.X = checked(size.cx - textHeight);
        else
          Origin.X = textHeight;
        // The vertical start depends on both signs: one height from the top when deltaY is
        // negative, otherwise one height up from the bottom, plus a further half height when
        // deltaX is not negative.
        if (deltaY < 0)
          Origin.Y = textHeight;
        else
          if (deltaX < 0)
          Origin.Y = checked(size.cy - textHeight);
        else
          Origin.Y = checked(size.cy - textHeight - textHeight / 2);
      }
      return size;
    }

    /// <summary>
    /// フォントを回転させる
    /// </summary>
    public static void RotateFont([In] TFont AFont, [In] float Angle)
    {
      // The LOGFONT is built from the current TFont settings, so only the angle changes and
      // height, style, charset and face carry over.
      Borland.Vcl.tagLOGFONT logRec = default(Borland.Vcl.tagLOGFONT);
      logRec.lfHeight = AFont.Height;
      logRec.lfWidth = 0;                                            // don't need this
      Borland.Vcl.tagTEXTMETRIC txtRec;

      // GDI takes escapement in tenths of a degree, so 45.5 becomes 455; a non-integral tenth is
      // rounded.
      logRec.lfEscapement = checked((int)Math.Round(10.0 * Angle));  // degree * 10
      logRec.lfOrientation = checked((int)Math.Round(10.0 * Angle)); // must be same value as above
      // 700 and 400 are the GDI bold and normal weights; other weights are not kept.
      if ((AFont.Style & TFontStyles.fsBold) != default(TFontStyles))
        logRec.lfWeight = 700;
      else
        logRec.lfWeight = 400;
      logRec.lfItalic = (byte)((AFont.Style & TFontStyles.fsItalic) != default(TFontStyles) ? 1 : 0);
      logRec.lfUnderline = (byte)((AFont.Style & TFontStyles.fsUnderline) != default(TFontStyles) ? 1 : 0);
      logRec.lfStrikeOut = (byte)((AFont.Style & TFontStyles.fsStrikeOut) != default(TFontStyles) ? 1 : 0);
      logRec.lfCharSet = (byte)AFont.Charset;
      // The comparison ignores case, and the VCL "Default" name is swapped for the real default
      // face, because GDI would not find a face called Default.
      if (Borland.Vcl.Units.SysUtils.CompareText(AFont.Name, "Default") == 0)  // is it the default font?
        logRec.lfFaceName = Borland.Vcl.Units.Graphics.DefFontData.Name;
      else
        logRec.lfFaceName = AFont.Name;
      // check whether we can rotate the font 回転できるか確認する
      uint dc = Borland.Vcl.Units.Windows.GetDC(0);
      // The font's existing handle is selected into a screen DC just long enough to read its
      // metrics; the old object is restored and the DC released before txtRec is examined.
      uint oldFont = Borland.Vcl.Units.Windows.SelectObject(dc, AFont.Handle);
      Borland.Vcl.Units.Windows.GetTextMetrics(dc, out txtRec);
      Borland.Vcl.Units.Windows.SelectObject(dc, oldFont);
      Borland.Vcl.Units.Windows.ReleaseDC(0, dc);

      // GDI rotates only TrueType fonts, so a non-TrueType face is replaced with Arial; otherwise
      // the escapement would have no effect.
      if ((txtRec.tmPitchAndFamily & Borland.Vcl.Units.Windows.TRUETYPE_FONTTYPE) == 0)
        logRec.lfFaceName = "Arial";
      logRec.lfQuality = 0;                                          // DEFAULT_QUALITY
      logRec.lfOutPrecision = 0;                                     // OUT_DEFAULT_PRECIS
      logRec.lfClipPrecision = 0;                                    // CLIP_DEFAULT_PRECIS
      // The VCL pitch maps to the GDI pitch constants; the family bits stay zero.
      switch (AFont.Pitch)
      {
        case TFontPitch.fpVariable:
          logRec.lfPitchAndFamily = 2;                               // VARIABLE_PITCH
          break;
        case TFontPitch.fpFixed:
          logRec.lfPitchAndFamily = 1;                               // FIXED_PITCH
          break;
        default:
          logRec.lfPitchAndFamily = 0;                               // DEFAULT_PITCH
          break;
      }
      // Assigning the new handle makes the TFont draw with the rotated font from now on.
      AFont.Handle = Borland.Vcl.Units.Windows.CreateFontIndirect(ref logRec);
    }

    /// <summary>
    /// 背景を透過させてテキストを矩形内に描画する
    /// </summary>
    public static void DrawTextLabel([In] TCanvas Canvas, [In] string Caption, uint DrawFormat, TRect ARect)
    {
      // The brush is cleared so DrawText leaves the background showing through; the finally block
      // restores the old style even if drawing throws.
      TBrushStyle oldStyle = Canvas.Brush.Style;
      Canvas.Brush.Style = TBrushStyle.bsClear;
      try
      {
        // DrawText honours DT_VCENTER and DT_BOTTOM only for single-line text. Because && binds
        // tighter than ||, the branch runs for multi-line text with DT_VCENTER, or whenever
        // DT_BOTTOM is set.
        if ((DrawFormat & Borland.Vcl.Units.Windows.DT_SINGLELINE) == 0 && (DrawFormat & Borland.Vcl.Units.Windows.DT_VCENTER) != 0 || (DrawFormat & Borland.Vcl.Units.Windows.DT_BOTTOM) != 0)
        {
          // Without word breaking the caption is forced onto one line, which lets DrawText do the
          // vertical alignment itself.
          if ((DrawFormat & Borland.Vcl.Units.Windows.DT_WORDBREAK) == 0)
            DrawFormat |= Borland.Vcl.Units.Windows.DT_SINGLELINE;
          else
          {
            // With word breaking the caption is wrapped to the rectangle width and measured, and
            // Top is moved by hand. Example: a rect from 0 to 100 with text 40 high gets Top 30
            // for DT_VCENTER and 60 for DT_BOTTOM.
            int textHeight = GetMultilineTextHeight(Canvas, WrapCanvasText(Canvas, Caption, checked(ARect.Right - ARect.Left)));
            if ((DrawFormat & Borland.Vcl.Units.Windows.DT_VCENTER) != 0)
              ARect.Top = checked(Borland.Vcl.Units.Types.CenterPoint(ARect).Y - textHeight / 2);
            else
              ARect.Top = checked(ARect.Bottom - textHeight);
          }
        }
        // A null caption is passed with length 0.
        Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, Caption, Caption?.Length ?? 0, ref ARect, DrawFormat);
      }
      finally
      {
        Canvas.Brush.Style = oldStyle;
      }
    }

    /// <summary>
    /// マルチラインテキストの高さを求める
    /// </summary>
    public static int GetMultilineTextHeight([In] TCanvas Canvas, string Text)
    {
      // The result is one line height times (line feed count + 1). Each pass drops the text up to
      // and including the 1-based Pos match. Example: "a\nb\nc" gives 3 line heights, and text
      // with no line feed gives 1.
      int lineHeight = Canvas.TextHeight(Text);
      int totalHeight = lineHeight;
      int position = Borland.Delphi.Units.System.Pos("\n", Text);
      if (position > 0)
      {
        do
        {
          Text = Text.Substring(position);
          totalHeight = checked(totalHeight + lineHeight);
          position = Borland.Delphi.Units.System.Pos("\n", Text);
        } while (position > 0);
      }
      return totalHeight;
    }

    /// <summary>
    /// 指定したキャンバスの最大幅に収まるようにテキストを改行する
    /// </summary>
    public static string WrapCanvasText([In] TCanvas Canvas, string Text, [In] string BreakStr, byte[] BreakChars, int MaxWidth)
    {
      // The frame carries BreakChars into each md call. md's return value is used as the length of
      // the next word starting at position.
      q frame = default(q);
      frame.BreakChars = BreakChars;
      string result = "";
      if ((Text?.Length ?? 0) != 0)
      {
        // Positions are 1-based, so Substring uses position - 1, and the length is clamped to what
        // remains and to zero or more.
        int position = 1;
        int lineWidth = 0;
        bool lineStart = true;
        // The loop stops before the last character, which is appended unmeasured once the loop
        // ends.
        while (position < Text.Length)
        {
          int wordLength = md(ref frame, Text, position);
          string word = Text.Substring(position - 1, Math.Max(0, Math.Min(wordLength, Text.Length - position + 1)));
          int wordWidth = Canvas.TextWidth(word);
          // The first word on a line is always taken, even if wider than MaxWidth, so an over-long
          // word cannot stall the loop. Later words must fit strictly under MaxWidth.
          if (lineStart || checked(lineWidth + wordWidth) < MaxWidth)
          {
            result += word;
            lineWidth = checked(lineWidth + wordWidth);
            // A word ending in the newline string ends the line, so the next word starts a fresh
            // line at width 0.
            lineStart = Borland.Vcl.Units.StrUtils.AnsiEndsText(RSConstants.NewLineString, word);
            if (lineStart)
              lineWidth = 0;
          }
          else
          {
            // An overflowing word that ends in a newline is still appended without BreakStr, since
            // it already closes its line.
            if (Borland.Vcl.Units.StrUtils.AnsiEndsText(RSConstants.NewLineString, word))
            {
              lineStart = true;
              lineWidth = 0;
              result += word;
            }
            else
            {
              // Any other overflowing word starts a new line after BreakStr, and that line's width
              // begins as the word's own width.
              lineWidth = wordWidth;
              result = (result + BreakStr) + word;
            }
          }
          position = checked(position + wordLength);
        }
        // The character at the final position, which the loop condition leaves out, is appended as
        // is.
        result += Text[position - 1].ToString();
      }
      return result;
    }

    /// <summary>
    /// パレットエントリをRGBQUADに変換する
    /// </summary>
    public static tagRGBQUAD PaletteEntryToRGBQuad([In] tagPALETTEENTRY Entry)
    {
      // The colour channels are copied and rgbReserved is zeroed; the entry's peFlags are not
      // carried over.
      tagRGBQUAD result = new tagRGBQUAD();
      result.rgbRed = Entry.peRed;
      result.rgbGreen = Entry.peGreen;
      result.rgbBlue = Entry.peBlue;
      result.rgbReserved = Convert.ToByte(0);
      return result;
    }

    /// <summary>
    /// 256個のパレットエントリをRGBQUADの配列に変換する
    /// </summary>
    public static tagRGBQUAD[] PaletteEntriesToRGBQuads([In] tagPALETTEENTRY[] Entries)
    {
      int I;
      // Exactly 256 entries are converted; the input must hold at least 256 elements, and any
      // beyond that are ignored.
      tagRGBQUAD[] result = new tagRGBQUAD[256];
      I = 0;
      do
      {
        result[I] = PaletteEntryToRGBQuad(Entries[I]);
        checked { ++I; }
      } while (I != 256);
      return result;
    }

    /// <summary>
    /// RGBQUADをパレットエントリに変換する
    /// </summary>
    public static tagPALETTEENTRY RGBQuadToPaletteEntry([In] tagRGBQUAD RGBQuad)
    {
      // Channels are copied and peFlags is always 0.
      return new tagPALETTEENTRY
      {
        peRed = RGBQuad.rgbRed,
        peGreen = RGBQuad.rgbGreen,
        peBlue = RGBQuad.rgbBlue,
        peFlags = 0
      };
    }

    /// <summary>
    /// 256個のRGBQUADをパレットエントリの配列に変換する
    /// </summary>
    public static tagPALETTEENTRY[] RGBQuadsToPaletteEntries([In] tagRGBQUAD[] RGBQuads)
    {
      int I;
      // As in PaletteEntriesToRGBQuads, exactly the first 256 elements are read.
      tagPALETTEENTRY[] result = new tagPALETTEENTRY[256];
      I = 0;
      do
      {
        result[I] = RGBQuadToPaletteEntry(RGBQuads[I]);
        checked { ++I; }
      } while (I != 256);
      return result;
    }

    /// <summary>
    /// 指定した方向に色が変化するグラデーションを矩形に描画する
    /// </summary>
    public static void DirectionGradient([In] TCanvas Canvas, [In] TRect CanvasRect, [In] TColor[] Colors, [DefaultParameterValue(TGradientDirection.gdDownRight)] TGradientDirection Direction, [DefaultParameterValue(1)] int LineSize)
    {
      TColor[] Clrs;
      // Down and right keep the colour order, so Colors[0] sits at the top or left edge.
      switch (Direction)
      {
        case TGradientDirection.gdDown:
        case TGradientDirection.gdRight:
          LineGradient(Canvas, CanvasRect, Colors, LineSize, Direction == TGradientDirection.gdDown ? TGradientOrientation.diVertical : TGradientOrientation.diHorizontal);
          break;
        case TGradientDirection.gdLeft:
        case TGradientDirection.gdUp:
          {
            // For up and left the colours are copied in reverse, so Colors[0] ends at the bottom
            // or right edge. A null array becomes an empty one, and LineGradient then draws
            // nothing.
            int count = Colors?.Length ?? 0;
            Clrs = new TColor[count];
            for (int I = 0; I < count; I++)
              Clrs[count - I - 1] = Colors[I];
            LineGradient(Canvas, CanvasRect, Clrs, LineSize, Direction == TGradientDirection.gdUp ? TGradientOrientation.diVertical : TGradientOrientation.diHorizontal);
            break;
          }
        default:
          {
            // The diagonals: each LineSize square takes the colour halfway between its place
            // across and its place down, so the first colour fills the corner the direction
            // starts from and the last colour the corner it names.
            int count = Colors?.Length ?? 0;
            // Subtracting 1 lets the last pixel column or row reach exactly 1.0, and Max(1, ...)
            // avoids division by zero on rectangles one pixel thick.
            int width = Math.Max(1, checked(CanvasRect.Right - CanvasRect.Left - 1));
            int height = Math.Max(1, checked(CanvasRect.Bottom - CanvasRect.Top - 1));
            LineSize = Math.Max(1, LineSize);
            TColor oldColor = Canvas.Brush.Color;
            // An empty colour list skips the whole loop, so nothing is drawn and the brush is left
            // unchanged.
            for (int Y = CanvasRect.Top; count > 0 && Y < CanvasRect.Bottom; Y = checked(Y + LineSize))
              for (int X = CanvasRect.Left; X < CanvasRect.Right; X = checked(X + LineSize))
              {
                double across = (double)(X - CanvasRect.Left) / width;
                double down = (double)(Y - CanvasRect.Top) / height;
                if (Direction == TGradientDirection.gdDownLeft || Direction == TGradientDirection.gdUpLeft)
                  across = 1 - across;
                if (Direction == TGradientDirection.gdUpRight || Direction == TGradientDirection.gdUpLeft)
                  down = 1 - down;
                double place = (across + down) / 2 * (count - 1);
                int I = Math.Min((int)place, Math.Max(0, count - 2));
                Canvas.Brush.Color = InterpolateColor(Colors[I], Colors[Math.Min(I + 1, count - 1)], (float)(place - I));
                // Squares on the right and bottom edges are clipped to the rectangle.
                Canvas.FillRect(Borland.Vcl.Units.Types.Rect(X, Y, Math.Min(checked(X + LineSize), CanvasRect.Right), Math.Min(checked(Y + LineSize), CanvasRect.Bottom)));
              }
            Canvas.Brush.Color = oldColor;
            break;
          }
      }
    }

    /// <summary>
    /// 線を並べて水平または垂直のグラデーションを描画する
    /// </summary>
    public static void LineGradient([In] TCanvas Canvas, [In] TRect CanvasRect, [In] TColor[] Colors, int LineSize, [In] TGradientOrientation Orientation)
    {
      // A rectangle whose Right or Bottom is 0 draws nothing.
      if (CanvasRect.Right != 0 && CanvasRect.Bottom != 0)
      {
        if (LineSize <= 0)
        {
          LineSize = 1;
        }
        int count = Colors == null ? 0 : Colors.Length;
        if (count > 0)
        {
          int colorIndex = 0;
          int left = CanvasRect.Left;
          int top = CanvasRect.Top;
          int right = CanvasRect.Right;
          // Reversed bounds are swapped so the loop always runs from the smaller to the larger
          // coordinate.
          if (left > right)
          {
            left = right;
            right = CanvasRect.Left;
          }
          int bottom = CanvasRect.Bottom;
          if (top > bottom)
          {
            top = bottom;
            bottom = CanvasRect.Top;
          }
          bool horizontal = Orientation == TGradientOrientation.diHorizontal;
          int step, start, finish, position;
          if (horizontal)
          {
            // step is the pixel span for each colour pair. Example: a span of 200 with 3 colours
            // gives 100. With one colour it is the whole span, and it is never below 1.
            step = Borland.Vcl.Units.Math.Max(1, checked((right - left) / Borland.Vcl.Units.Math.Max(1, count - 1)));
            start = left;
            finish = right;
            position = left;
          }
          else
          {
            step = Borland.Vcl.Units.Math.Max(1, checked((bottom - top) / Borland.Vcl.Units.Math.Max(1, count - 1)));
            start = top;
            finish = bottom;
            position = top;
          }
          TColor fromColor, toColor;
          // With a single colour, from and to are equal, every delta is zero and the fill is flat.
          if (count <= 1)
          {
            fromColor = Colors[colorIndex];
            toColor = fromColor;
          }
          else
          {
            fromColor = Colors[colorIndex];
            toColor = Colors[checked(colorIndex + 1)];
            colorIndex = checked(colorIndex + 1);
          }
          int nextChange = step;
          TRGB fromRGB = ColorToRGB(fromColor);
          TRGB toRGB = ColorToRGB(toColor);
          double red = fromRGB.R;
          double green = fromRGB.G;
          double blue = fromRGB.B;
          TColor oldColor = Canvas.Brush.Color;
          // The bound is inclusive, so one extra line starting at finish is also painted.
          while (position <= finish)
          {
            TRect lineRect;
            if (horizontal)
              lineRect = Borland.Vcl.Units.Types.Rect(position, top, checked(position + LineSize), bottom);
            else
              lineRect = Borland.Vcl.Units.Types.Rect(left, position, right, checked(position + LineSize));
            // The running doubles are turned into bytes for the line's colour.
            Canvas.Brush.Color = (TColor)(int)Borland.Vcl.Units.Windows.RGB(DoubleToByte(red), DoubleToByte(green), DoubleToByte(blue));
            Canvas.FillRect(lineRect);
            position = checked(position + LineSize);
            // Once the lines drawn reach nextChange, the next pair begins. colorIndex stays at
            // count - 1, so after the last pair from and to both become the final colour and the
            // channels stop changing.
            if (checked(position - start) >= nextChange)
            {
              nextChange = checked(nextChange + step);
              colorIndex = checked(colorIndex + 1);
              if (colorIndex >= count)
                colorIndex = checked(colorIndex - 1);
              fromColor = toColor;
              toColor = Colors[colorIndex];
              fromRGB = ColorToRGB(fromColor);
              toRGB = ColorToRGB(toColor);
            }
            // Each line moves the channels by LineSize / step of the pair's difference. Example:
            // red 0 to 255 with step 100 and LineSize 5 adds 12.75 per line.
            red = red + (double)checked(toRGB.R - fromRGB.R) / step * LineSize;
            green = green + (double)checked(toRGB.G - fromRGB.G) / step * LineSize;
            blue = blue + (double)checked(toRGB.B - fromRGB.B) / step * LineSize;
          }
          Canvas.Brush.Color = oldColor;
        }
      }
    }

    /// <summary>
    /// 同心の楕円を重ねてグラデーションを描画する
    /// </summary>
    public static void EllipseGradient([In] TCanvas Canvas, [In] TRect CanvasRect, [In] TColor[] Colors, int LineSize)
    {
      if (CanvasRect.Right != 0 && CanvasRect.Bottom != 0)
      {
        if (LineSize <= 0)
        {
          LineSize = 1;
        }
        int count = Colors == null ? 0 : Colors.Length;
        if (count > 0)
        {
          int colorIndex = 0;
          int left = CanvasRect.Left;
          int top = CanvasRect.Top;
          int right = CanvasRect.Right;
          int bottom = CanvasRect.Bottom;
          int step, largestEdge;
          // Rings close in from both sides, so the longer side's span per pair is halved. Example:
          // width 200 with 3 colours gives step 50.
          if (checked(bottom - top > right - left))
          {
            step = Borland.Vcl.Units.Math.Max(1, checked((bottom - top) / Borland.Vcl.Units.Math.Max(1, count - 1)) / 2);
            largestEdge = bottom;
          }
          else
          {
            step = Borland.Vcl.Units.Math.Max(1, checked((right - left) / Borland.Vcl.Units.Math.Max(1, count - 1)) / 2);
            largestEdge = right;
          }
          TColor fromColor, toColor;
          if (count <= 1)
          {
            fromColor = Colors[colorIndex];
            toColor = fromColor;
          }
          else
          {
            fromColor = Colors[colorIndex];
            toColor = Colors[checked(colorIndex + 1)];
            colorIndex = checked(colorIndex + 1);
          }
          int nextChange = step;
          TRGB fromRGB = ColorToRGB(fromColor);
          TRGB toRGB = ColorToRGB(toColor);
          double red = fromRGB.R;
          double green = fromRGB.G;
          double blue = fromRGB.B;
          int x = left;
          int y = top;
          int oldPenWidth = Canvas.Pen.Width;
          TPenStyle oldPenStyle = Canvas.Pen.Style;
          TColor oldColor = Canvas.Brush.Color;
          // A cleared pen makes each ellipse a borderless fill; pen width, style and brush colour
          // are restored after the loop.
          Canvas.Pen.Width = 0;
          Canvas.Pen.Style = TPenStyle.psClear;
          // Each pass draws an ellipse inset by x - left on both horizontal sides and y - top on
          // both vertical sides. Drawing stops when either inset reaches the centre.
          while (checked(x < left + (right - left) / 2 && y < top + (bottom - top) / 2))
          {
            Canvas.Brush.Color = (TColor)(int)Borland.Vcl.Units.Windows.RGB(DoubleToByte(red), DoubleToByte(green), DoubleToByte(blue));
            checked
            {
              Canvas.Ellipse(x, y, left + (right - x), top + (bottom - y));
            }
            // Both corners move by LineSize, so each ring is LineSize thick on every side.
            x = checked(x + LineSize);
            y = checked(y + LineSize);
            int distance;
            // Distance is measured along the longer side, the same side that step was computed
            // from.
            if (largestEdge == bottom)
              distance = checked(y - top);
            else
              distance = checked(x - left);
            if (distance >= nextChange)
            {
              nextChange = checked(nextChange + step);
              colorIndex = checked(colorIndex + 1);
              if (colorIndex >= count)
                colorIndex = checked(colorIndex - 1);
              fromColor = toColor;
              toColor = Colors[colorIndex];
              fromRGB = ColorToRGB(fromColor);
              toRGB = ColorToRGB(toColor);
            }
            // Colour advances by LineSize / step of the pair difference per ring, the same rate as
            // in LineGradient.
            red = red + (double)checked(toRGB.R - fromRGB.R) / step * LineSize;
            green = green + (double)checked(toRGB.G - fromRGB.G) / step * LineSize;
            blue = blue + (double)checked(toRGB.B - fromRGB.B) / step * LineSize;
          }
          Canvas.Pen.Width = oldPenWidth;
          Canvas.Pen.Style = oldPenStyle;
          Canvas.Brush.Color = oldColor;
        }
      }
    }

    /// <summary>
    /// 内側へ縮む矩形を重ねてグラデーションを描画する
    /// </summary>
    public static void RectGradient([In] TCanvas Canvas, [In] TRect CanvasRect, [In] TColor[] Colors, int LineSize)
    {
      if (CanvasRect.Right != 0 && CanvasRect.Bottom != 0)
      {
        if (LineSize <= 0)
        {
          LineSize = 1;
        }
        int count = Colors == null ? 0 : Colors.Length;
        if (count > 0)
        {
          int colorIndex = 0;
          int left = CanvasRect.Left;
          int top = CanvasRect.Top;
          int right = CanvasRect.Right;
          int bottom = CanvasRect.Bottom;
          int step, largestEdge;
          // Step and colour handling match EllipseGradient; only the shape differs.
          if (checked(bottom - top > right - left))
          {
            step = Borland.Vcl.Units.Math.Max(1, checked((bottom - top) / Borland.Vcl.Units.Math.Max(1, count - 1)) / 2);
            largestEdge = bottom;
          }
          else
          {
            step = Borland.Vcl.Units.Math.Max(1, checked((right - left) / Borland.Vcl.Units.Math.Max(1, count - 1)) / 2);
            largestEdge = right;
          }
          TColor fromColor, toColor;
          if (count <= 1)
          {
            fromColor = Colors[colorIndex];
            toColor = fromColor;
          }
          else
          {
            fromColor = Colors[colorIndex];
            toColor = Colors[checked(colorIndex + 1)];
            colorIndex = checked(colorIndex + 1);
          }
          int nextChange = step;
          TRGB fromRGB = ColorToRGB(fromColor);
          TRGB toRGB = ColorToRGB(toColor);
          double red = fromRGB.R;
          double green = fromRGB.G;
          double blue = fromRGB.B;
          int x = left;
          int y = top;
          TColor oldColor = Canvas.Brush.Color;
          // Nested rectangles shrink by LineSize on every side until either inset reaches the
          // centre, each one painted over the last.
          while (checked(x < left + (right - left) / 2 && y < top + (bottom - top) / 2))
          {
            Canvas.Brush.Color = (TColor)(int)Borland.Vcl.Units.Windows.RGB(DoubleToByte(red), DoubleToByte(green), DoubleToByte(blue));
            // FillRect uses only the brush, so the pen is left alone and only the brush colour
            // needs restoring.
            Canvas.FillRect(checked(Borland.Vcl.Units.Types.Rect(x, y, left + (right - x), top + (bottom - y))));
            x = checked(x + LineSize);
            y = checked(y + LineSize);
            int distance;
            if (largestEdge == bottom)
              distance = checked(y - top);
            else
              distance = checked(x - left);
            if (distance >= nextChange)
            {
              nextChange = checked(nextChange + step);
              colorIndex = checked(colorIndex + 1);
              if (colorIndex >= count)
                colorIndex = checked(colorIndex - 1);
              fromColor = toColor;
              toColor = Colors[colorIndex];
              fromRGB = ColorToRGB(fromColor);
              toRGB = ColorToRGB(toColor);
            }
            red = red + (double)checked(toRGB.R - fromRGB.R) / step * LineSize;
            green = green + (double)checked(toRGB.G - fromRGB.G) / step * LineSize;
            blue = blue + (double)checked(toRGB.B - fromRGB.B) / step * LineSize;
          }
          Canvas.Brush.Color = oldColor;
        }
      }
    }

    /// <summary>
    /// 点の並びに沿って矢印を描画する
    /// </summary>
    public static void DrawArrow([In] TCanvas Canvas, [In] TPoint[] Points, [In] int HeadLength, [DefaultParameterValue("")] string Caption, [DefaultParameterValue(TArrowOptions.aoArrowAtEnd)] TArrowOptions Options, [DefaultParameterValue(1)] int Width, [DefaultParameterValue(-1)] int CaptionSpan)
    {
      if ((Points?.Length ?? 0) >= 2)
      {
        // A CaptionSpan of -1 or one past the last segment picks the middle one. Example: 5 points
        // make 4 segments, so segment 2 gets the caption.
        if (CaptionSpan == -1 || CaptionSpan >= checked(Points.Length - 1)) CaptionSpan = checked(Points.Length - 1) / 2;
        int lastSpan = checked(Points.Length - 2);
        for (int I = 0; I <= lastSpan; I++)
        {
          TArrowOptions spanOptions = Options;
          // Heads are removed from inner ends and the caption from every other segment, so the
          // polyline reads as one arrow.
          if (I > 0) spanOptions &= ~TArrowOptions.aoArrowAtStart;
          if (I < lastSpan) spanOptions &= ~TArrowOptions.aoArrowAtEnd;
          if (I != CaptionSpan) spanOptions &= ~TArrowOptions.aoDrawCaption;
          // Each pair of neighbouring points is drawn by the single-segment overload with the
          // options adjusted for that segment.
          DrawArrow(Canvas, Points[I].X, Points[I].Y, Points[I + 1].X, Points[I + 1].Y, HeadLength, Caption, spanOptions, Width);
        }
      }
    }
  }
}
