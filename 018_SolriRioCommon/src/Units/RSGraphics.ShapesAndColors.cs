/*
 * Draws a set of flat and bevelled shapes into rectangles on a TCanvas and computes colors from
 * their RGB channels. The image-list DrawShape overload either draws an image from the list or
 * falls back to another style, and passes every non-image style on to the TGraphic overload. That
 * overload paints any bevel first and returns the rectangle the face was finally drawn in.
 * IndexToColor, Intensity and InterpolateColor build new colors channel by channel, and
 * ProgressCircle uses IndexToColor and DrawShape to lay colored sub-shapes around an ellipse.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.Common.Units;

public sealed partial class RSGraphics
{
    /// <summary>
    /// Draws Style inside ARect using the canvas's current pen and brush, and returns ARect as
    /// changed by square centering or by Frame3DExt/Frame3DEllipse, which take it by ref. Callers
    /// should draw any later content into the returned rectangle, not the one they passed in.
    /// </summary>
    public static TRect DrawShape([In] TCanvas Canvas, TRect ARect, TGraphic Image, TRSShapeStyle Style,
        [Optional] [DefaultParameterValue(true)] bool StretchImage, [Optional] [DefaultParameterValue((TColor)(-16777196))] TColor BevelHighlight, [Optional] [DefaultParameterValue((TColor)(-16777200))] TColor BevelShadow,
        [Optional] [DefaultParameterValue(3)] int BevelSize)
    {
        switch (Style)
        {
            case TRSShapeStyle.ssRectangle:
            case TRSShapeStyle.ss3DRectangle:
                if (Style == TRSShapeStyle.ss3DRectangle)
                {
                    // The bevel is painted before the face, and the face then fills whatever
                    // rectangle Frame3DExt leaves in ARect.
                    Frame3DExt(Canvas, ref ARect, BevelHighlight, BevelShadow, BevelSize, false, 0, 0);
                }

                Canvas.Rectangle(ARect);
                break;
            case TRSShapeStyle.ssEllipse:
            case TRSShapeStyle.ss3DEllipse:
                if (Style == TRSShapeStyle.ss3DEllipse)
                {
                    Frame3DEllipse(Canvas, ref ARect, BevelHighlight, BevelShadow, BevelSize);
                }

                Canvas.Ellipse(ARect);
                break;
            case TRSShapeStyle.ssImage:
                // Without stretching, the graphic keeps its own size and is anchored at the
                // top-left corner, so it can spill past ARect.
                if (!StretchImage)
                {
                    Canvas.Draw(ARect.Left, ARect.Top, Image);
                }
                else
                {
                    Canvas.StretchDraw(ARect, Image);
                }

                break;
            case TRSShapeStyle.ssDiamond:
            case TRSShapeStyle.ssLeftTriangle:
            case TRSShapeStyle.ssRightTriangle:
            case TRSShapeStyle.ssUpTriangle:
            case TRSShapeStyle.ssDownTriangle:
            case TRSShapeStyle.ss3DDiamond:
            case TRSShapeStyle.ss3DLeftTriangle:
            case TRSShapeStyle.ss3DRightTriangle:
            case TRSShapeStyle.ss3DUpTriangle:
            case TRSShapeStyle.ss3DDownTriangle:
            {
                // The eight edge and corner points are shared by the bevel pass and the face pass.
                // The bevel pass may move some of them, so the face is drawn with the moved
                // vertices.
                var centerPoint = Types.CenterPoint(ARect);
                var leftMiddle = Types.Point(ARect.Left, centerPoint.Y);
                var topMiddle = Types.Point(centerPoint.X, ARect.Top);
                var rightMiddle = Types.Point(ARect.Right, centerPoint.Y);
                var bottomMiddle = Types.Point(centerPoint.X, ARect.Bottom);
                var topLeft = ARect.TopLeft;
                var topRight = Types.Point(ARect.Right, ARect.Top);
                var bottomLeft = Types.Point(ARect.Left, ARect.Bottom);
                var bottomRight = ARect.BottomRight;
                // Only styles whose bit is set in ShapeStyles3D get a bevel; the bit position is
                // the enum's ordinal value.
                if (((uint)ShapeStyles3D & (1u << (int)Style)) != 0)
                {
                    var oldBrushColor = Canvas.Brush.Color;
                    var oldPenStyle = Canvas.Pen.Style;
                    try
                    {
                        // The pen is cleared so the highlight and shadow polygons have no outline.
                        // The finally block restores the brush color and pen style before the face
                        // is drawn with the caller's settings.
                        Canvas.Pen.Style = TPenStyle.psClear;
                        Canvas.Brush.Color = BevelHighlight;
                        // The highlight color fills the whole outline of each triangle, or the
                        // left half of the diamond. The shadow pass below then paints over part of
                        // it.
                        switch (Style)
                        {
                            case TRSShapeStyle.ss3DDiamond:
                                Canvas.Polygon(new TPoint[3] { leftMiddle, topMiddle, bottomMiddle });
                                break;
                            case TRSShapeStyle.ss3DLeftTriangle:
                                Canvas.Polygon(new TPoint[3] { leftMiddle, topRight, bottomRight });
                                break;
                            case TRSShapeStyle.ss3DRightTriangle:
                                Canvas.Polygon(new TPoint[3] { rightMiddle, topLeft, bottomLeft });
                                break;
                            case TRSShapeStyle.ss3DUpTriangle:
                                Canvas.Polygon(new TPoint[3] { bottomLeft, topMiddle, bottomRight });
                                break;
                            case TRSShapeStyle.ss3DDownTriangle:
                                Canvas.Polygon(new TPoint[3] { topLeft, bottomMiddle, topRight });
                                break;
                        }

                        Canvas.Brush.Color = BevelShadow;
                        TPoint inCenterPoint;
                        switch (Style)
                        {
                            // For the diamond, the right half is shadowed, and each of the four
                            // tips is shifted by BevelSize with signs that point toward the
                            // center.
                            case TRSShapeStyle.ss3DDiamond:
                                Canvas.Polygon(new TPoint[3] { rightMiddle, topMiddle, bottomMiddle });
                                OffsetPoint(ref leftMiddle, BevelSize, 0);
                                OffsetPoint(ref rightMiddle, -BevelSize, 0);
                                OffsetPoint(ref topMiddle, 0, BevelSize);
                                OffsetPoint(ref bottomMiddle, 0, -BevelSize);
                                break;
                            case TRSShapeStyle.ss3DLeftTriangle:
                                // For each triangle, the shadow wedges are built from
                                // InCenterPoint of the three vertices. OffsetPoint then moves each
                                // vertex relative to that point by BevelSize before the face
                                // polygon is drawn.
                                inCenterPoint = InCenterPoint(leftMiddle, topRight, bottomRight);
                                Canvas.Polygon(new TPoint[3] { inCenterPoint, topRight, bottomRight });
                                OffsetPoint(ref leftMiddle, inCenterPoint, BevelSize);
                                OffsetPoint(ref topRight, inCenterPoint, BevelSize);
                                OffsetPoint(ref bottomRight, inCenterPoint, BevelSize);
                                break;
                            case TRSShapeStyle.ss3DRightTriangle:
                                inCenterPoint = InCenterPoint(rightMiddle, topLeft, bottomLeft);
                                Canvas.Polygon(new TPoint[3] { inCenterPoint, topLeft, rightMiddle });
                                Canvas.Polygon(new TPoint[3] { inCenterPoint, rightMiddle, bottomLeft });
                                OffsetPoint(ref rightMiddle, inCenterPoint, BevelSize);
                                OffsetPoint(ref topLeft, inCenterPoint, BevelSize);
                                OffsetPoint(ref bottomLeft, inCenterPoint, BevelSize);
                                break;
                            case TRSShapeStyle.ss3DUpTriangle:
                                inCenterPoint = InCenterPoint(bottomLeft, topMiddle, bottomRight);
                                Canvas.Polygon(new TPoint[3] { topMiddle, inCenterPoint, bottomRight });
                                Canvas.Polygon(new TPoint[3] { bottomLeft, inCenterPoint, bottomRight });
                                OffsetPoint(ref bottomRight, inCenterPoint, BevelSize);
                                OffsetPoint(ref topMiddle, inCenterPoint, BevelSize);
                                OffsetPoint(ref bottomLeft, inCenterPoint, BevelSize);
                                break;
                            case TRSShapeStyle.ss3DDownTriangle:
                                inCenterPoint = InCenterPoint(topLeft, bottomMiddle, topRight);
                                Canvas.Polygon(new TPoint[3] { bottomMiddle, inCenterPoint, topRight });
                                OffsetPoint(ref topRight, inCenterPoint, BevelSize);
                                OffsetPoint(ref bottomMiddle, inCenterPoint, BevelSize);
                                OffsetPoint(ref topLeft, inCenterPoint, BevelSize);
                                break;
                        }
                    }
                    finally
                    {
                        Canvas.Brush.Color = oldBrushColor;
                        Canvas.Pen.Style = oldPenStyle;
                    }
                }

                // Flat and 3D variants share the face polygon. For 3D styles it uses the vertices
                // adjusted in the bevel pass.
                switch (Style)
                {
                    case TRSShapeStyle.ssDiamond:
                    case TRSShapeStyle.ss3DDiamond:
                        Canvas.Polygon(new TPoint[4] { leftMiddle, topMiddle, rightMiddle, bottomMiddle });
                        break;
                    case TRSShapeStyle.ssLeftTriangle:
                    case TRSShapeStyle.ss3DLeftTriangle:
                        Canvas.Polygon(new TPoint[3] { leftMiddle, topRight, bottomRight });
                        break;
                    case TRSShapeStyle.ssRightTriangle:
                    case TRSShapeStyle.ss3DRightTriangle:
                        Canvas.Polygon(new TPoint[3] { topLeft, rightMiddle, bottomLeft });
                        break;
                    case TRSShapeStyle.ssUpTriangle:
                    case TRSShapeStyle.ss3DUpTriangle:
                        Canvas.Polygon(new TPoint[3] { bottomLeft, topMiddle, bottomRight });
                        break;
                    case TRSShapeStyle.ssDownTriangle:
                    case TRSShapeStyle.ss3DDownTriangle:
                        Canvas.Polygon(new TPoint[3] { topLeft, topRight, bottomMiddle });
                        break;
                }

                break;
            }
            case TRSShapeStyle.ssRoundRect:
            case TRSShapeStyle.ssSquare:
            case TRSShapeStyle.ssCircle:
            case TRSShapeStyle.ssRoundSquare:
            case TRSShapeStyle.ss3DRoundRect:
            case TRSShapeStyle.ss3DSquare:
            case TRSShapeStyle.ss3DCircle:
            case TRSShapeStyle.ss3DRoundSquare:
                // side is the smaller dimension. For example, width 100 and height 60 give side
                // 60. Square styles then move Left by (100-60)/2 = 20 and Top by 0, making a
                // centered 60x60 rectangle.
                var width = ARect.Right - ARect.Left;
                var height = ARect.Bottom - ARect.Top;
                int side = ((width >= height) ? height : width);
                if (Style == TRSShapeStyle.ssSquare || Style == TRSShapeStyle.ssCircle || Style == TRSShapeStyle.ssRoundSquare ||
                    Style == TRSShapeStyle.ss3DSquare || Style == TRSShapeStyle.ss3DCircle || Style == TRSShapeStyle.ss3DRoundSquare)
                {
                    ARect.Left += (width - side) / 2;
                    ARect.Top += (height - side) / 2;
                    ARect.Right = ARect.Left + side;
                    ARect.Bottom = ARect.Top + side;
                }

                switch (Style)
                {
                    case TRSShapeStyle.ssSquare:
                    case TRSShapeStyle.ss3DSquare:
                        if (Style == TRSShapeStyle.ss3DSquare)
                        {
                            Frame3DExt(Canvas, ref ARect, BevelHighlight, BevelShadow, BevelSize, false, 0, 0);
                        }

                        Canvas.Rectangle(ARect);
                        break;
                    case TRSShapeStyle.ssRoundRect:
                    case TRSShapeStyle.ssRoundSquare:
                    case TRSShapeStyle.ss3DRoundRect:
                    case TRSShapeStyle.ss3DRoundSquare:
                        if (Style == TRSShapeStyle.ss3DRoundRect || Style == TRSShapeStyle.ss3DRoundSquare)
                        {
                            // The corner ellipse size is side/4 in both directions, and side is
                            // the smaller dimension even for non-square round rectangles. Side 60
                            // gives 15.
                            Frame3DExt(Canvas, ref ARect, BevelHighlight, BevelShadow, BevelSize, true, side / 4, side / 4);
                        }

                        Canvas.RoundRect(ARect.Left, ARect.Top, ARect.Right, ARect.Bottom, side / 4, side / 4);
                        break;
                    case TRSShapeStyle.ssCircle:
                    case TRSShapeStyle.ss3DCircle:
                        if (Style == TRSShapeStyle.ss3DCircle)
                        {
                            Frame3DEllipse(Canvas, ref ARect, BevelHighlight, BevelShadow, BevelSize);
                        }

                        Canvas.Ellipse(ARect);
                        break;
                }

                break;
        }

        return ARect;
    }

    /// <summary>
    /// The image is drawn only when ImageList is non-null, ImageIndex is not -1 and ImageIndex is
    /// below Count. Otherwise the call recurses with DefaultImageStyle, and that recursive call
    /// uses ssRectangle as its own default. For example, if DefaultImageStyle is ssImage and the
    /// index is invalid, the second call fails the same check and the third call draws a plain
    /// rectangle. The recursive call does not pass StretchImage or the bevel arguments, so their
    /// defaults apply.
    /// </summary>
    public static TRect DrawShape([In] TCanvas Canvas, TRect ARect, TImageList ImageList, int ImageIndex, TRSShapeStyle Style, TRSShapeStyle DefaultImageStyle,
        [Optional] [DefaultParameterValue(true)] bool StretchImage, [Optional] [DefaultParameterValue((TColor)(-16777196))] TColor BevelHighlight, [Optional] [DefaultParameterValue((TColor)(-16777200))] TColor BevelShadow,
        [Optional] [DefaultParameterValue(3)] int BevelSize)
    {
        if (Style == TRSShapeStyle.ssImage || Style == TRSShapeStyle.ss3DImage)
        {
            if (ImageList != null && ImageIndex != -1 && ImageIndex < ImageList.Count)
            {
                if (Style == TRSShapeStyle.ss3DImage)
                {
                    Frame3DExt(Canvas, ref ARect, BevelHighlight, BevelShadow, BevelSize, false, 0, 0);
                }

                if (StretchImage)
                {
                    // Stretching needs a TGraphic, so the list entry is copied into a temporary
                    // bitmap. The bitmap is freed in finally even if drawing throws.
                    var bitmap = new TBitmap();
                    try
                    {
                        ImageList.GetBitmap(ImageIndex, bitmap);
                        Canvas.StretchDraw(ARect, bitmap);
                    }
                    finally
                    {
                        bitmap.Free();
                    }
                }
                else
                {
                    ImageList.Draw(Canvas, ARect.Left, ARect.Top, ImageIndex, true);
                }

                return ARect;
            }

            return DrawShape(Canvas, ARect, ImageList, ImageIndex, DefaultImageStyle, TRSShapeStyle.ssRectangle);
        }

        // Every non-image style goes to the TGraphic overload with a null graphic, forwarding all
        // the caller's options.
        return DrawShape(Canvas, ARect, (TGraphic)null, Style, StretchImage, BevelHighlight, BevelShadow, BevelSize);
    }

    /// <summary>
    /// Maps Index on a 0..Count scale to a gradient through Colors, split into colorCount-1 equal
    /// segments. With a null or empty array the result is (TColor)0, and with a single color it is
    /// that color.
    /// </summary>
    public static TColor IndexToColor([In] int Index, [In] int Count, [In] TColor[] Colors)
    {
        var colorCount = Colors?.Length ?? 0;
        if (colorCount <= 0)
        {
            return (TColor)0;
        }

        if (colorCount > 1)
        {
            // Example: Count 10 with 3 colors gives step 5. Index 7 falls in segment 7/5 = 1,
            // between Colors[1] and Colors[2], and position = 7 - 5 + 1 = 3. Each channel
            // therefore moves 3/5 of the way from Colors[1] toward Colors[2].
            var step = (double)Count / (colorCount - 1);
            if (step <= 0.0)
            {
                step = Count;
            }

            checked
            {
                // The segment uses the rounded step, never less than 1, while position uses the
                // unrounded step. Indexes past the last segment are clamped to the final pair of
                // colors, so their position can exceed step. The checked block makes an
                // out-of-range long-to-int conversion throw instead of wrapping.
                var segment = (int)(Index / System.Math.Max(1L, (long)System.Math.Round(step)));
                if (segment > colorCount - 2)
                {
                    segment = colorCount - 2;
                }

                var startColor = Colors[segment];
                var endColor = Colors[segment + 1];
                var position = (double)Index - step * segment + 1.0;
                var redStep = ((double)Windows.GetRValue((uint)startColor) - Windows.GetRValue((uint)endColor)) / step;
                var greenStep = ((double)Windows.GetGValue((uint)startColor) - Windows.GetGValue((uint)endColor)) / step;
                var blueStep = ((double)Windows.GetBValue((uint)startColor) - Windows.GetBValue((uint)endColor)) / step;
                var red = Windows.GetRValue((uint)startColor) - redStep * position;
                var green = Windows.GetGValue((uint)startColor) - greenStep * position;
                var blue = Windows.GetBValue((uint)startColor) - blueStep * position;
                return (TColor)Windows.RGB(DoubleToByte(red), DoubleToByte(green), DoubleToByte(blue));
            }
        }

        return Colors[0];
    }

    /// <summary>
    /// Adds the same signed Value to every channel. For example, (200,100,50) with Value 60 gives
    /// 260, 160 and 110 before DoubleToByte converts them.
    /// </summary>
    public static TColor Intensity([In] TColor AColor, [In] int Value)
    {
        checked
        {
            var rValue = Windows.GetRValue((uint)AColor);
            var gValue = Windows.GetGValue((uint)AColor);
            var bValue = Windows.GetBValue((uint)AColor);
            double red = rValue + Value;
            double green = gValue + Value;
            double blue = bValue + Value;
            return (TColor)Windows.RGB(DoubleToByte(red), DoubleToByte(green), DoubleToByte(blue));
        }
    }

    /// <summary>
    /// Scales each channel by 1 + Percent/100. Percent -50 halves every channel (200 becomes 100),
    /// and Percent 100 doubles it before DoubleToByte.
    /// </summary>
    public static TColor Intensity([In] TColor AColor, [In] float Percent)
    {
        checked
        {
            double factor = (double)Percent / 100.0;
            var rValue = Windows.GetRValue((uint)AColor);
            var gValue = Windows.GetGValue((uint)AColor);
            var bValue = Windows.GetBValue((uint)AColor);
            double red = rValue + rValue * factor;
            double green = gValue + gValue * factor;
            double blue = bValue + bValue * factor;
            return (TColor)Windows.RGB(DoubleToByte(red), DoubleToByte(green), DoubleToByte(blue));
        }
    }

    /// <summary>
    /// ColorToRGB turns system colors into plain RGB values first. Each byte is then blended
    /// linearly: Frac 0 returns Color1's bytes and Frac 1 returns Color2's. For example, Frac 0.25
    /// blends a byte of 0 and 200 into 50.
    /// </summary>
    public static TColor InterpolateColor(TColor Color1, TColor Color2, float Frac)
    {
        var rgbColor1 = Graphics.ColorToRGB(Color1);
        var rgbColor2 = Graphics.ColorToRGB(Color2);
        checked
        {
            var high = (long)System.Math.Round(((rgbColor1 >> 16) & 255) * (1.0 - Frac) + ((rgbColor2 >> 16) & 255) * (double)Frac);
            var middle = (long)System.Math.Round(((rgbColor1 >> 8) & 255) * (1.0 - Frac) + ((rgbColor2 >> 8) & 255) * (double)Frac);
            var low = (long)System.Math.Round((rgbColor1 & 255) * (1.0 - Frac) + (rgbColor2 & 255) * (double)Frac);
            return (TColor)(int)((high << 16) + (middle << 8) + low);
        }
    }

    /// <summary>
    /// Without any colors the method returns at once, leaving the canvas untouched.
    /// </summary>
    public static void ProgressCircle([In] TCanvas Canvas, [In] TRect CanvasRect, [In] int OuterPadding, [In] int Progress, [In] int Min, [In] int Max,
        [In] TColor[] Colors, [In] bool AdjustPenColor, [In] int SubDivisions, [In] TShape SubShape, [In] TShapeOrientation SubShapeOrientation,
        [In] bool SubShapeBevel, [In] int SubShapeBevelSize, [In] int Spacing, [In] TProgressDirection Direction, [In] TProgressDisplayType DisplayType)
    {
        if ((Colors?.Length ?? 0) <= 0)
        {
            return;
        }

        var firstColor = Colors[0];
        var oldBrushColor = Canvas.Brush.Color;
        var oldPenColor = Canvas.Pen.Color;
        checked
        {
            var width = CanvasRect.Right - CanvasRect.Left;
            var height = CanvasRect.Bottom - CanvasRect.Top;
            // Each sub-shape gets an equal share of the ellipse's perimeter, minus Spacing. For
            // example, width 120, OuterPadding 10, SubDivisions 10 and Spacing 4 give
            // round(100*pi/10) - 4 = 31 - 4 = 27 pixels.
            var shapeWidth = (int)((long)System.Math.Round((width - OuterPadding * 2) * System.Math.PI / SubDivisions) - Spacing);
            var shapeHeight = (int)((long)System.Math.Round((height - OuterPadding * 2) * System.Math.PI / SubDivisions) - Spacing);
            var direction = ((Direction == TProgressDirection.pdBackward) ? (-1) : 1);
            // When Min equals Max, or Progress has reached Max, every subdivision is drawn;
            // otherwise Progress, offset by Min, is scaled by the subdivision width.
            int lastIndex = ((Min != Max && Progress != Max) ? (int)((Progress - Min) / ((double)(Max - Min) / SubDivisions)) : SubDivisions);
            // The first drawn shape uses Colors[0]. After each shape the brush becomes
            // IndexToColor of that shape's index, so shape i (for i >= 2) is drawn with the color
            // for index i-1.
            Canvas.Brush.Color = firstColor;
            if (AdjustPenColor)
            {
                Canvas.Pen.Color = firstColor;
            }

            // Indexes run from 1 to lastIndex inclusive. The post-increment in the loop condition
            // compares the old value, so index equal to count is the last pass. With Min 0, Max
            // 100, Progress 45 and 10 subdivisions, lastIndex is 45/10 = 4 (truncated), and
            // nothing is drawn when lastIndex is below 1.
            int index = 1;
            int count = lastIndex;
            if (index <= count)
            {
                do
                {
                    // In pdLight mode every shape up to lastIndex is drawn. Any other display type
                    // draws only the shape at lastIndex, though the brush color still advances on
                    // every pass.
                    if (DisplayType == TProgressDisplayType.pdLight || index == lastIndex)
                    {
                        // Index i sits at i*360/SubDivisions degrees, negated for backward
                        // direction, so the final index lands at 360 degrees, the rightmost point.
                        var angle = Borland.Vcl.Units.Math.DegToRad(direction * ((double)(360 * index) / SubDivisions));
                        var x = (int)((width - shapeWidth - OuterPadding * 2) / 2.0 + System.Math.Cos(angle) * (width - shapeWidth - OuterPadding * 2) / 2.0) + OuterPadding;
                        // Sine is subtracted because canvas y grows downward, so positive angles
                        // run counterclockwise on screen. The x and y values are the top-left of a
                        // shapeWidth by shapeHeight box whose center lies on an ellipse inset by
                        // OuterPadding.
                        var y = (int)((height - shapeHeight - OuterPadding * 2) / 2.0 - System.Math.Sin(angle) * (height - shapeHeight - OuterPadding * 2) / 2.0) + OuterPadding;
                        var aRect = Types.Rect(x, y, x + shapeWidth, y + shapeHeight);
                        DrawShape(Canvas, aRect, SubShape, SubShapeOrientation, SubShapeBevel, SubShapeBevelSize);
                    }

                    Canvas.Brush.Color = IndexToColor(index, SubDivisions, Colors);
                    if (AdjustPenColor)
                    {
                        Canvas.Pen.Color = Canvas.Brush.Color;
                    }
                }
                while (index++ != count);
            }

            // The brush and pen colors saved before the loop are put back once all sub-shapes are
            // drawn.
            Canvas.Brush.Color = oldBrushColor;
            Canvas.Pen.Color = oldPenColor;
        }
    }
}
