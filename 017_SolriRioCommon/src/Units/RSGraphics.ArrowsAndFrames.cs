/*
 * Draws arrows with optional multi-line captions, pie slices given in degrees, and two-tone 3D
 * frames (square, rounded or elliptical) on a VCL canvas. DrawArrow derives a unit direction and a
 * perpendicular from the endpoints and builds the shaft and heads from them. Frame3DExt packs its
 * arguments into Frame3DParams, then calls DrawRoundedFrame once or DrawFrameEdges once per pixel
 * of width. Frame3DExt and Frame3DEllipse shrink the caller's Rect by Width, so the caller gets
 * back the interior. Brush colour is restored afterwards, but pen width, colour and style set here
 * stay on the canvas.
 */
using System;
using Borland.Vcl;

namespace SolriRio.Common.Units
{
public sealed partial class RSGraphics
{
/// <summary>
/// Bundles the canvas, both colours and the corner ellipse size so frame helpers take one ref
/// argument; X and Y are read only by DrawRoundedFrame.
/// </summary>
internal struct Frame3DParams
{
  public TCanvas Canvas;
  public TColor TopColor;
  public TColor BottomColor;
  public int X;
  public int Y;
}

public static void DrawArrow(
  TCanvas Canvas,
  int x1,
  int y1,
  int x2,
  int y2,
  int HeadLength,
  string Caption = "",
  TArrowOptions Options = TArrowOptions.aoArrowAtEnd,
  int Width = 1)
{
  int deltaX = checked(x2 - x1);
  int deltaY = checked(y2 - y1);
  int baseX;
  int baseY;
  // A zero-length arrow draws nothing, which also keeps the division by length below from dividing
  // by zero.
  if (deltaX != 0 || deltaY != 0)
  {
    if (!string.IsNullOrEmpty(Caption))
    {
      TBrush oldBrush = new TBrush();
      try
      {
        oldBrush.Assign(Canvas.Brush);
        Canvas.Brush.Style = TBrushStyle.bsClear;
        int line = 0;
        // Pos is 1-based and returns 0 when absent, hence breakPos - 1 as the substring length.
        // For "ab", newline, "c": Pos gives 3, "ab" is printed, and the rest from index 2 plus the
        // separator length is "c".
        int breakPos = Borland.Delphi.Units.System.Pos(RSConstants.NewLineString, Caption);
        while (breakPos > 0)
        {
          checked
          {
            // Every caption line starts at the arrow's midpoint and is moved down by its index
            // times the height of "A".
            Canvas.TextOut(x1 + deltaX / 2, y1 + deltaY / 2 + line * Canvas.TextHeight("A"), Caption.Substring(0, breakPos - 1));
          }
          Caption = Caption.Substring(breakPos - 1 + RSConstants.NewLineString.Length);
          breakPos = Borland.Delphi.Units.System.Pos(RSConstants.NewLineString, Caption);
          line = checked(line + 1);
        }
        checked
        {
          Canvas.TextOut(x1 + deltaX / 2, y1 + deltaY / 2 + line * Canvas.TextHeight("A"), Caption);
        }
        // Puts back the saved brush settings, including the style cleared above for transparent
        // text, before the copy is freed.
        Canvas.Brush = oldBrush;
      }
      finally
      {
        oldBrush.Free();
      }
    }
    // Example: deltas (3,4) give length 5, direction (0.6,0.8) and perpendicular (0.8,-0.6).
    double length = System.Math.Sqrt(checked(deltaX * deltaX + deltaY * deltaY));
    double dirX = deltaX / length;
    double dirY = deltaY / length;
    double perpX = deltaY / length;
    double perpY = checked(-deltaX) / length;
    if (Width == 1)
    {
      Canvas.MoveTo(x1, y1);
      Canvas.LineTo(x2, y2);
    }
    else
    {
      // The shaft outline is Width across. It starts Width along from the start point and stops
      // HeadLength short of the end, so the end head covers the tip. Point 4 repeats point 0 to
      // close the outline for Polyline.
      TPoint[] shaft = new TPoint[5];
      baseX = checked(x1 + (int) System.Math.Round(Width * dirX));
      baseY = checked(y1 + (int) System.Math.Round(Width * dirY));
      shaft[0] = Borland.Vcl.Units.Types.Point(
        checked(baseX + (int) System.Math.Round(Width * perpX / 2d)),
        checked(baseY + (int) System.Math.Round(Width * perpY / 2d)));
      shaft[1] = Borland.Vcl.Units.Types.Point(
        checked(baseX - (int) System.Math.Round(Width * perpX / 2d)),
        checked(baseY - (int) System.Math.Round(Width * perpY / 2d)));
      baseX = checked(x2 - (int) System.Math.Round(HeadLength * dirX));
      baseY = checked(y2 - (int) System.Math.Round(HeadLength * dirY));
      shaft[2] = Borland.Vcl.Units.Types.Point(
        checked(baseX - (int) System.Math.Round(Width * perpX / 2d)),
        checked(baseY - (int) System.Math.Round(Width * perpY / 2d)));
      shaft[3] = Borland.Vcl.Units.Types.Point(
        checked(baseX + (int) System.Math.Round(Width * perpX / 2d)),
        checked(baseY + (int) System.Math.Round(Width * perpY / 2d)));
      shaft[4] = shaft[0];
      if ((Options & TArrowOptions.aoFillHead) != 0)
        Canvas.Polygon(shaft);
      else
        Canvas.Polyline(shaft);
    }
    // A closed head repeats its first point so Polyline also draws the back edge; an open head is
    // a three-point V. One array serves both ends.
    TPoint[] head;
    if ((Options & TArrowOptions.aoClosedHead) != 0)
      head = new TPoint[4];
    else
      head = new TPoint[3];
    if ((Options & TArrowOptions.aoArrowAtStart) != 0)
    {
      // The head's base lies HeadLength back along the shaft and each wing reaches HeadLength
      // sideways, so the head is 2*HeadLength wide. Example: (0,0) to (0,50) with HeadLength 10
      // gives base (0,40) and wings (10,40) and (-10,40).
      baseX = checked(x1 + (int) System.Math.Round(HeadLength * dirX));
      baseY = checked(y1 + (int) System.Math.Round(HeadLength * dirY));
      head[0] = Borland.Vcl.Units.Types.Point(
        checked(baseX + (int) System.Math.Round(HeadLength * perpX)),
        checked(baseY + (int) System.Math.Round(HeadLength * perpY)));
      head[1] = Borland.Vcl.Units.Types.Point(x1, y1);
      head[2] = Borland.Vcl.Units.Types.Point(
        checked(baseX - (int) System.Math.Round(HeadLength * perpX)),
        checked(baseY - (int) System.Math.Round(HeadLength * perpY)));
      if ((Options & TArrowOptions.aoClosedHead) != 0)
        head[3] = head[0];
      if ((Options & TArrowOptions.aoFillHead) != 0)
        Canvas.Polygon(head);
      else
        Canvas.Polyline(head);
    }
    if ((Options & TArrowOptions.aoArrowAtEnd) != 0)
    {
      baseX = checked(x2 - (int) System.Math.Round(HeadLength * dirX));
      baseY = checked(y2 - (int) System.Math.Round(HeadLength * dirY));
      head[0] = Borland.Vcl.Units.Types.Point(
        checked(baseX + (int) System.Math.Round(HeadLength * perpX)),
        checked(baseY + (int) System.Math.Round(HeadLength * perpY)));
      head[1] = Borland.Vcl.Units.Types.Point(x2, y2);
      head[2] = Borland.Vcl.Units.Types.Point(
        checked(baseX - (int) System.Math.Round(HeadLength * perpX)),
        checked(baseY - (int) System.Math.Round(HeadLength * perpY)));
      if ((Options & TArrowOptions.aoClosedHead) != 0)
        head[3] = head[0];
      if ((Options & TArrowOptions.aoFillHead) != 0)
        Canvas.Polygon(head);
      else
        Canvas.Polyline(head);
    }
  }
}

public static void DrawPieSlice(
  TCanvas Canvas,
  TRect ARect,
  double StartDegrees,
  double StopDegrees,
  int Offset = 0)
{
  // Angles run counterclockwise from three o'clock because sine is subtracted from the downward
  // screen Y; Offset shifts both. Example: rect (0,0,100,100) with 0 and 90 degrees gives start
  // (100,50) and stop (50,0).
  TPoint center = Borland.Vcl.Units.Types.CenterPoint(ARect);
  int radiusY = checked(ARect.Bottom - ARect.Top) / 2;
  int radiusX = checked(ARect.Right - ARect.Left) / 2;
  int startX = checked(center.X + (int) System.Math.Round(radiusX * System.Math.Cos(Borland.Vcl.Units.Math.DegToRad(Offset + StartDegrees))));
  int startY = checked(center.Y - (int) System.Math.Round(radiusY * System.Math.Sin(Borland.Vcl.Units.Math.DegToRad(Offset + StartDegrees))));
  int stopX = checked(center.X + (int) System.Math.Round(radiusX * System.Math.Cos(Borland.Vcl.Units.Math.DegToRad(Offset + StopDegrees))));
  int stopY = checked(center.Y - (int) System.Math.Round(radiusY * System.Math.Sin(Borland.Vcl.Units.Math.DegToRad(Offset + StopDegrees))));
  Canvas.Pie(ARect.Left, ARect.Top, ARect.Right, ARect.Bottom, startX, startY, stopX, stopY);
}

internal static void DrawFrameEdges(ref Frame3DParams Frame, ref TRect Rect)
{
  TPoint topRight = Borland.Vcl.Units.Types.Point(Rect.Right, Rect.Top);
  TPoint bottomLeft = Borland.Vcl.Units.Types.Point(Rect.Left, Rect.Bottom);
  Frame.Canvas.Pen.Color = Frame.TopColor;
  Frame.Canvas.Polyline(new TPoint[] { bottomLeft, Rect.TopLeft, topRight });
  Frame.Canvas.Pen.Color = Frame.BottomColor;
  // Polyline leaves out its last pixel, so ending one pixel left of Left still paints the
  // bottom-left corner.
  bottomLeft.X = checked(bottomLeft.X - 1);
  Frame.Canvas.Polyline(new TPoint[] { topRight, Rect.BottomRight, bottomLeft });
}

/// <summary>
/// Fills the whole rounded rectangle in the top colour, then paints the lower-right half over it in
/// the bottom colour with the pen cleared, so the overlays have no outline.
/// </summary>
internal static void DrawRoundedFrame(ref TRect Rect, ref Frame3DParams Frame)
{
  TColor oldColor = Frame.Canvas.Brush.Color;
  try
  {
    Frame.Canvas.Brush.Color = Frame.TopColor;
    Frame.Canvas.RoundRect(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom, Frame.X, Frame.Y);
    Frame.Canvas.Brush.Color = Frame.BottomColor;
    Frame.Canvas.Pen.Style = TPenStyle.psClear;
    checked
    {
      // Radial points go from the corner box's bottom-left to its top-right, so the chord covers
      // the lower-right half of the top-right corner; the next chord does the same for the
      // bottom-left corner.
      Frame.Canvas.Chord(Rect.Right - Frame.X, Rect.Top, Rect.Right, Rect.Top + Frame.Y, Rect.Right - Frame.X, Rect.Top + Frame.Y, Rect.Right, Rect.Top);
    }
    checked
    {
      Frame.Canvas.Chord(Rect.Left, Rect.Bottom - Frame.Y, Rect.Left + Frame.X, Rect.Bottom, Rect.Left, Rect.Bottom, Rect.Left + Frame.X, Rect.Bottom - Frame.Y);
    }
    checked
    {
      Frame.Canvas.Ellipse(Rect.Right - Frame.X, Rect.Bottom - Frame.Y, Rect.Right, Rect.Bottom);
    }
    checked
    {
      // The right strip is X/2 wide and runs between the corners. The bottom strip below is Y/2
      // tall, with its top and bottom passed in swapped order.
      Frame.Canvas.Rectangle(Rect.Right - Frame.X / 2, Rect.Top + Frame.Y / 2, Rect.Right, Rect.Bottom - Frame.Y / 2);
    }
    checked
    {
      Frame.Canvas.Rectangle(Rect.Left + Frame.X / 2, Rect.Bottom, Rect.Right - Frame.X / 2, Rect.Bottom - Frame.Y / 2);
    }
  }
  finally
  {
    Frame.Canvas.Brush.Color = oldColor;
  }
}

public static void Frame3DExt(
  TCanvas Canvas,
  ref TRect Rect,
  TColor TopColor,
  TColor BottomColor,
  int Width,
  bool Rounded = false,
  int X = 0,
  int Y = 0)
{
  Frame3DParams frame;
  frame.Y = Y;
  frame.X = X;
  frame.BottomColor = BottomColor;
  frame.TopColor = TopColor;
  frame.Canvas = Canvas;
  frame.Canvas.Pen.Width = 1;
  if (Rounded)
  {
    DrawRoundedFrame(ref Rect, ref frame);
    // The rounded frame is painted once whatever Width is; Width only sets the inset.
    Borland.Vcl.Units.Windows.InflateRect(ref Rect, checked(0 - Width), checked(0 - Width));
  }
  else
  {
    // Right and Bottom are exclusive, so they are pulled in to the last inside pixel while rings
    // are drawn and restored afterwards. Each pass draws one ring and shrinks by one; Width 0 or
    // below leaves Rect unchanged.
    Rect.Bottom = checked(Rect.Bottom - 1);
    Rect.Right = checked(Rect.Right - 1);
    while (Width > 0)
    {
      Width = checked(Width - 1);
      DrawFrameEdges(ref frame, ref Rect);
      Borland.Vcl.Units.Windows.InflateRect(ref Rect, -1, -1);
    }
    Rect.Bottom = checked(Rect.Bottom + 1);
    Rect.Right = checked(Rect.Right + 1);
  }
}

public static void Frame3DEllipse(
  TCanvas Canvas,
  ref TRect Rect,
  TColor TopColor,
  TColor BottomColor,
  int Width)
{
  TColor oldColor = Canvas.Brush.Color;
  try
  {
    // The first chord, from top-right round to bottom-left, fills the upper-left half in TopColor;
    // the second fills the lower-right half. Width is used only to shrink Rect.
    Canvas.Pen.Style = TPenStyle.psClear;
    Canvas.Brush.Color = TopColor;
    Canvas.Chord(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom, Rect.Right, Rect.Top, Rect.Left, Rect.Bottom);
    Canvas.Brush.Color = BottomColor;
    Canvas.Chord(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom, Rect.Left, Rect.Bottom, Rect.Right, Rect.Top);
    Borland.Vcl.Units.Windows.InflateRect(ref Rect, checked(0 - Width), checked(0 - Width));
  }
  finally
  {
    Canvas.Brush.Color = oldColor;
  }
}
}
}
