/*
 * Draws shapes, bevelled 3D variants and images into a rectangle on a VCL TCanvas, and provides
 * colour arithmetic for fills. The image-list DrawShape overload handles image styles itself. It
 * passes every other style to the TGraphic overload, which picks the geometry from TRSShapeStyle
 * and returns the rectangle it finally drew into. IndexToColor maps a position within a count onto
 * a gradient of colours. ProgressCircle uses it to colour successive segments placed around an
 * ellipse. Several paths temporarily change the canvas brush colour, pen style or pen colour and
 * set them back before returning.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.Common.Units
{
    public sealed partial class RSGraphics
    {
        /// <summary><para>
        /// Draws a shape or image in <paramref name="ARect"/> using <paramref name="Canvas"/>.
        /// Alternatively, call <see cref="DrawShape(TCanvas,TRect,TImageList,int,TRSShapeStyle,TRSShapeStyle,bool,TColor,TColor,int)"/>.
        /// </para><para>
        /// Sets the color of the Canvas on exit to the value it was on entry.
        /// </para></summary>
        public static TRect DrawShape([In] TCanvas Canvas, TRect ARect, TGraphic Image, TRSShapeStyle Style, bool StretchImage = true, TColor BevelHighlight = TColor.clBtnHighlight, TColor BevelShadow = TColor.clBtnShadow, int BevelSize = 3)
        {
            // Each case draws with whatever brush and pen the canvas already has; the bevel
            // helpers receive ARect by ref, so the main shape is drawn into the rectangle they
            // leave behind.
            switch ((TRSShapeStyle)Style)
            {
                case TRSShapeStyle.ssRectangle:
                case TRSShapeStyle.ss3DRectangle:
                    {
                        // The 3D frame is drawn first so the plain rectangle painted afterwards
                        // covers only the area the frame leaves inside.
                        if (Style == TRSShapeStyle.ss3DRectangle)
                            Frame3DExt(Canvas, ref ARect, BevelHighlight, BevelShadow, BevelSize);
                        Canvas.Rectangle(ARect);
                        break;
                    }
                case TRSShapeStyle.ssEllipse:
                case TRSShapeStyle.ss3DEllipse:
                    {
                        if (Style == TRSShapeStyle.ss3DEllipse)
                            Frame3DEllipse(Canvas, ref ARect, BevelHighlight, BevelShadow, BevelSize);
                        Canvas.Ellipse(ARect);
                        break;
                    }
                // Without stretching, the graphic is drawn at its own size from the top-left
                // corner, so it can extend past ARect or leave part of it empty.
                case TRSShapeStyle.ssImage:
                    {
                        if (!StretchImage)
                            Canvas.Draw(ARect.Left, ARect.Top, Image);
                        else
                            Canvas.StretchDraw(ARect, Image);
                        break;
                    }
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
                        // The nine points are the rectangle's corners, its edge midpoints and its
                        // centre; every polygon below is built from them, so a 3D variant reuses
                        // the same outline as its flat twin.
                        var center = Types.CenterPoint(ARect);
                        var left = Types.Point(ARect.Left, center.Y);
                        var top = Types.Point(center.X, ARect.Top);
                        var right = Types.Point(ARect.Right, center.Y);
                        var bottom = Types.Point(center.X, ARect.Bottom);
                        var topLeft = ARect.TopLeft;
                        var bottomLeft = Types.Point(ARect.Left, ARect.Bottom);
                        var bottomRight = ARect.BottomRight;
                        var topRight = Types.Point(ARect.Right, ARect.Top);
                        // ShapeStyles3D is tested as a bit set indexed by the enum's numeric
                        // value, so a style counts as 3D here only if its bit is set in that mask.
                        if (((uint)ShapeStyles3D & (1u << (int)Style)) != 0)
                        {
                            // Brush colour and pen style are captured so the finally block can
                            // restore them even if a Polygon call throws.
                            var brushColor = Canvas.Brush.Color;
                            var penStyle = Canvas.Pen.Style;
                            try
                            {
                                // With a clear pen the bevel polygons are drawn without outlines,
                                // so they blend into one another.
                                Canvas.Pen.Style = TPenStyle.psClear;
                                // The highlight pass fills the left half of the diamond or the
                                // whole triangle; the shadow pass that follows then paints over
                                // the remaining faces.
                                Canvas.Brush.Color = BevelHighlight;
                                switch ((TRSShapeStyle)Style)
                                {
                                    case TRSShapeStyle.ss3DDiamond:
                                        {
                                            Canvas.Polygon(new[] { left, top, bottom });
                                            break;
                                        }
                                    case TRSShapeStyle.ss3DLeftTriangle:
                                        {
                                            Canvas.Polygon(new[] { left, topRight, bottomRight });
                                            break;
                                        }
                                    case TRSShapeStyle.ss3DRightTriangle:
                                        {
                                            Canvas.Polygon(new[] { right, topLeft, bottomLeft });
                                            break;
                                        }
                                    case TRSShapeStyle.ss3DUpTriangle:
                                        {
                                            Canvas.Polygon(new[] { bottomLeft, top, bottomRight });
                                            break;
                                        }
                                    case TRSShapeStyle.ss3DDownTriangle:
                                        {
                                            Canvas.Polygon(new[] { topLeft, bottom, topRight });
                                            break;
                                        }
                                }
                                // Whatever highlight the shadow wedges do not cover remains
                                // visible as the lit faces.
                                Canvas.Brush.Color = BevelShadow;
                                switch ((TRSShapeStyle)Style)
                                {
                                    case TRSShapeStyle.ss3DDiamond:
                                        {
                                            // The shadow covers the diamond's right half; the
                                            // offsets then give left +BevelSize in x, right
                                            // -BevelSize in x, top +BevelSize in y and bottom
                                            // -BevelSize in y, all pointing toward the centre, so
                                            // the final diamond sits inside the bevel.
                                            Canvas.Polygon(new[] { right, top, bottom });
                                            OffsetPoint(ref left, BevelSize, 0);
                                            OffsetPoint(ref right, -BevelSize, 0);
                                            OffsetPoint(ref top, 0, BevelSize);
                                            OffsetPoint(ref bottom, 0, -BevelSize);
                                            break;
                                        }
                                    case TRSShapeStyle.ss3DLeftTriangle:
                                        {
                                            // The shadow wedge runs from the triangle's in-centre
                                            // point to its right edge; all three vertices are then
                                            // passed to OffsetPoint with that in-centre and
                                            // BevelSize before the final triangle is drawn.
                                            var inCenter = InCenterPoint(left, topRight, bottomRight);
                                            Canvas.Polygon(new[] { inCenter, topRight, bottomRight });
                                            OffsetPoint(ref left, inCenter, BevelSize);
                                            OffsetPoint(ref topRight, inCenter, BevelSize);
                                            OffsetPoint(ref bottomRight, inCenter, BevelSize);
                                            break;
                                        }
                                    case TRSShapeStyle.ss3DRightTriangle:
                                        {
                                            // Two shadow wedges cover the upper-right and
                                            // lower-right edges, both meeting at the in-centre,
                                            // before the vertices are adjusted against that same
                                            // point.
                                            var inCenter = InCenterPoint(right, topLeft, bottomLeft);
                                            Canvas.Polygon(new[] { inCenter, topLeft, right });
                                            Canvas.Polygon(new[] { inCenter, right, bottomLeft });
                                            OffsetPoint(ref right, inCenter, BevelSize);
                                            OffsetPoint(ref topLeft, inCenter, BevelSize);
                                            OffsetPoint(ref bottomLeft, inCenter, BevelSize);
                                            break;
                                        }
                                    case TRSShapeStyle.ss3DUpTriangle:
                                        {
                                            // The shadow wedges here cover the right edge and the
                                            // bottom edge of the upward triangle.
                                            var inCenter = InCenterPoint(bottomLeft, top, bottomRight);
                                            Canvas.Polygon(new[] { top, inCenter, bottomRight });
                                            Canvas.Polygon(new[] { bottomLeft, inCenter, bottomRight });
                                            OffsetPoint(ref bottomRight, inCenter, BevelSize);
                                            OffsetPoint(ref top, inCenter, BevelSize);
                                            OffsetPoint(ref bottomLeft, inCenter, BevelSize);
                                            break;
                                        }
                                    case TRSShapeStyle.ss3DDownTriangle:
                                        {
                                            // Only the lower-right edge of the downward triangle
                                            // is shadowed.
                                            var inCenter = InCenterPoint(topLeft, bottom, topRight);
                                            Canvas.Polygon(new[] { bottom, inCenter, topRight });
                                            OffsetPoint(ref topRight, inCenter, BevelSize);
                                            OffsetPoint(ref bottom, inCenter, BevelSize);
                                            OffsetPoint(ref topLeft, inCenter, BevelSize);
                                            break;
                                        }
                                }
                            }
                            finally
                            {
                                // Restoring here, before the final polygon, means the main shape
                                // is drawn with the caller's brush colour and pen style rather
                                // than the bevel settings.
                                Canvas.Brush.Color = brushColor;
                                Canvas.Pen.Style = penStyle;
                            }
                        }
                        // The final outline uses the points as they stand, adjusted by OffsetPoint
                        // for 3D styles and untouched for flat ones.
                        switch ((TRSShapeStyle)Style)
                        {
                            case TRSShapeStyle.ssDiamond:
                            case TRSShapeStyle.ss3DDiamond:
                                {
                                    Canvas.Polygon(new[] { left, top, right, bottom });
                                    break;
                                }
                            case TRSShapeStyle.ssLeftTriangle:
                            case TRSShapeStyle.ss3DLeftTriangle:
                                {
                                    Canvas.Polygon(new[] { left, topRight, bottomRight });
                                    break;
                                }
                            case TRSShapeStyle.ssRightTriangle:
                            case TRSShapeStyle.ss3DRightTriangle:
                                {
                                    Canvas.Polygon(new[] { topLeft, right, bottomLeft });
                                    break;
                                }
                            case TRSShapeStyle.ssUpTriangle:
                            case TRSShapeStyle.ss3DUpTriangle:
                                {
                                    Canvas.Polygon(new[] { bottomLeft, top, bottomRight });
                                    break;
                                }
                            case TRSShapeStyle.ssDownTriangle:
                            case TRSShapeStyle.ss3DDownTriangle:
                                {
                                    Canvas.Polygon(new[] { topLeft, topRight, bottom });
                                    break;
                                }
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
                    {
                        // size is the shorter side, used both for squaring the rectangle and for
                        // the corner radius of the rounded styles.
                        int width = ARect.Right - ARect.Left, height = ARect.Bottom - ARect.Top;
                        int size = width < height ? width : height;
                        // This test relies on the declared order of TRSShapeStyle: styles from
                        // ssSquare up to ssRoundSquare, plus the three named 3D styles, get a
                        // square centred in ARect.
                        if (Style >= TRSShapeStyle.ssSquare)
                            if (Style <= TRSShapeStyle.ssRoundSquare || Style == TRSShapeStyle.ss3DSquare || Style == TRSShapeStyle.ss3DCircle || Style == TRSShapeStyle.ss3DRoundSquare)
                            {
                                // For a 100x60 rectangle at 0,0, size is 60, so Left becomes
                                // 0+(100-60)/2=20, Top stays 0, and the result is 20,0,80,60; odd
                                // leftovers are truncated by integer division.
                                ARect.Left = ARect.Left + (width - size) / 2;
                                ARect.Top = ARect.Top + (height - size) / 2;
                                ARect.Right = ARect.Left + size;
                                ARect.Bottom = ARect.Top + size;
                            }
                        switch ((TRSShapeStyle)Style)
                        {
                            case TRSShapeStyle.ssSquare:
                            case TRSShapeStyle.ss3DSquare:
                                {
                                    if (Style == TRSShapeStyle.ss3DSquare)
                                        Frame3DExt(Canvas, ref ARect, BevelHighlight, BevelShadow, BevelSize);
                                    Canvas.Rectangle(ARect);
                                    break;
                                }
                            case TRSShapeStyle.ssRoundRect:
                            case TRSShapeStyle.ssRoundSquare:
                            case TRSShapeStyle.ss3DRoundRect:
                            case TRSShapeStyle.ss3DRoundSquare:
                                {
                                    // Corner radii are a quarter of the shorter side, for example
                                    // 15 for size 60, and the same radii are passed to the frame
                                    // so the bevel follows the rounded corners.
                                    if (Style == TRSShapeStyle.ss3DRoundRect || Style == TRSShapeStyle.ss3DRoundSquare)
                                        Frame3DExt(Canvas, ref ARect, BevelHighlight, BevelShadow, BevelSize, true, size / 4, size / 4);
                                    Canvas.RoundRect(ARect.Left, ARect.Top, ARect.Right, ARect.Bottom, size / 4, size / 4);
                                    break;
                                }
                            case TRSShapeStyle.ssCircle:
                            case TRSShapeStyle.ss3DCircle:
                                {
                                    if (Style == TRSShapeStyle.ss3DCircle)
                                        Frame3DEllipse(Canvas, ref ARect, BevelHighlight, BevelShadow, BevelSize);
                                    Canvas.Ellipse(ARect);
                                    break;
                                }
                        }
                        break;
                    }
            }
            // The returned rectangle reflects any squaring and any shrinking done through the ref
            // parameters of the frame helpers, so callers can use it as the area actually drawn.
            return ARect;
        }

        /// <summary>
        /// Draws an image in <paramref name="ARect"/> using <paramref name="Canvas"/>.
        /// <para>
        /// If the specified image does not exist, then the default is drawn.
        /// </para>
        /// <para>
        /// Sets the color of the Canvas on exit to the value it was on entry.
        /// </para>
        /// </summary>
        public static TRect DrawShape([In] TCanvas Canvas, TRect ARect, TImageList ImageList, int ImageIndex, TRSShapeStyle Style, TRSShapeStyle DefaultImageStyle, bool StretchImage = true, TColor BevelHighlight = TColor.clBtnHighlight, TColor BevelShadow = TColor.clBtnShadow, int BevelSize = 3)
        {
            // An image style with no list, an index of -1 or an index at or past Count falls back
            // to DefaultImageStyle; that call passes the default TRSShapeStyle as its own fallback
            // and the caller's StretchImage and bevel arguments.
            if (Style == TRSShapeStyle.ssImage || Style == TRSShapeStyle.ss3DImage)
                if (ImageList != null && ImageIndex != -1 && ImageIndex < ImageList.Count)
                {
                    // The frame is drawn before the image and may shrink ARect, so the image lands
                    // inside the bevel.
                    if (Style == TRSShapeStyle.ss3DImage)
                        Frame3DExt(Canvas, ref ARect, BevelHighlight, BevelShadow, BevelSize);
                    if (StretchImage)
                    {
                        // Stretching goes through a temporary bitmap because the list image is
                        // first extracted with GetBitmap and then scaled by StretchDraw; Free in
                        // finally releases it on every path.
                        var bitmap = new TBitmap();
                        try
                        {
                            // GetBitmap copies the image at ImageIndex into the bitmap, which
                            // StretchDraw then scales to fill ARect.
                            ImageList.GetBitmap(ImageIndex, bitmap);
                            Canvas.StretchDraw(ARect, bitmap);
                        }
                        finally
                        {
                            bitmap.Free();
                        }
                    }
                    else
                        ImageList.Draw(Canvas, ARect.Left, ARect.Top, ImageIndex);
                    // The unstretched branch above draws the list image at its native size from
                    // ARect's top-left corner.
                    return ARect;
                }
                else
                    return DrawShape(Canvas, ARect, ImageList, ImageIndex, DefaultImageStyle, default, StretchImage, BevelHighlight, BevelShadow, BevelSize);
            // Non-image styles need no graphic, so a null TGraphic is passed and the style selects
            // the geometry.
            return DrawShape(Canvas, ARect, default(TGraphic), Style, StretchImage, BevelHighlight, BevelShadow, BevelSize);
        }

        /// <summary><para>
        /// Computes a color based on <paramref name="Colors"/> and <paramref name="Index"/>,
        /// by interpolation.
        /// </para><para>
        /// If <paramref name="Colors"/> is empty, then 0 is returned.
        /// </para></summary>
        public static TColor IndexToColor([In] int Index, [In] int Count, [In] TColor[] Colors)
        {
            // The checked block makes integer overflow in this method raise OverflowException
            // instead of wrapping.
            checked
            {
                // A null array is treated like an empty one.
                var colorsCount = Colors == null ? 0 : Colors.Length;
                if (colorsCount <= 0)
                {
                    return (TColor)0;
                }
                else if (colorsCount > 1)
                {
                    // cellSize is how many index steps each colour-to-colour span covers: Count 10
                    // with 3 colours gives 5.
                    var cellSize = Count / (double)(colorsCount - 1);
                    // When Count is zero or negative, cellSize is set to Count itself.
                    if (cellSize <= 0) cellSize = Count;
                    // The span index comes from integer division by the rounded cell size, at
                    // least 1, so Index 7 with cellSize 5 selects span 1, between Colors[1] and
                    // Colors[2].
                    var index = (int)(Index / Math.Max(1L, (long)System.Math.Round(cellSize)));
                    // Indexes past the last span are clamped so that index+1 still addresses a
                    // valid colour.
                    if (index > colorsCount - 2) index = colorsCount - 2;
                    var color1 = Colors[index];
                    var color2 = Colors[index + 1];
                    // frac is the position inside the span plus one; for Index 7 it is 7-5+1=3, so
                    // Index 0 already sits one step past Colors[0].
                    var frac = Index - cellSize * index + 1;
                    // Each channel's per-step change is the difference between the two colours
                    // divided by the cell size: red from 0 to 255 over 5 steps gives -51.
                    var rS = ((int)Windows.GetRValue((uint)color1) - Windows.GetRValue((uint)color2)) / cellSize;
                    var gS = ((int)Windows.GetGValue((uint)color1) - Windows.GetGValue((uint)color2)) / cellSize;
                    var bS = ((int)Windows.GetBValue((uint)color1) - Windows.GetBValue((uint)color2)) / cellSize;
                    // Subtracting the negative step frac times moves red from 0 to 0+51*3=153,
                    // three fifths of the way to Colors[2].
                    var rB = (int)Windows.GetRValue((uint)color1) - rS * frac;
                    var gB = (int)Windows.GetGValue((uint)color1) - gS * frac;
                    var bB = (int)Windows.GetBValue((uint)color1) - bS * frac;
                    // The blended channels are converted by DoubleToByte and packed back into one
                    // colour with RGB.
                    return (TColor)Windows.RGB(DoubleToByte(rB), DoubleToByte(gB), DoubleToByte(bB));
                }
                else
                {
                    // With a single colour there is nothing to interpolate, so every index gets
                    // that colour.
                    return Colors[0];
                }
            }
        }
        /// <summary>
        /// Increase <paramref name="AColor"/> by <paramref name="Value"/>.
        /// </summary>
        public static TColor Intensity([In] TColor AColor, [In] int Value)
        {
            // Value is added to each channel as an int, so a negative Value darkens; the sums are
            // converted by DoubleToByte before packing.
            var r = checked((int)Windows.GetRValue((uint)AColor) + Value);
            var g = checked((int)Windows.GetGValue((uint)AColor) + Value);
            var b = checked((int)Windows.GetBValue((uint)AColor) + Value);
            return (TColor)Windows.RGB(DoubleToByte(r), DoubleToByte(g), DoubleToByte(b));
        }
        /// <summary>
        /// Increase <paramref name="AColor"/> by <paramref name="Percent"/>.
        /// </summary>
        public static TColor Intensity([In] TColor AColor, [In] float Percent)
        {
            // Percent is scaled relative to each channel's own value: 10 turns red 200 into 220,
            // and -100 turns every channel into 0.
            var rate = Percent / 100.0;
            var r = checked((double)Windows.GetRValue((uint)AColor) + Windows.GetRValue((uint)AColor) * rate);
            var g = checked((double)Windows.GetGValue((uint)AColor) + Windows.GetGValue((uint)AColor) * rate);
            var b = checked((double)Windows.GetBValue((uint)AColor) + Windows.GetBValue((uint)AColor) * rate);
            return (TColor)Windows.RGB(DoubleToByte(r), DoubleToByte(g), DoubleToByte(b));
        }
        /// <summary>
        /// Calculates a color that is a value between <paramref name="Color1"/> and <paramref name="Color2"/> based on <paramref name="Frac"/>.
        /// </summary>
        public static TColor InterpolateColor(TColor Color1, TColor Color2, float Frac)
        {
            // ColorToRGB turns system colour constants into plain RGB values so that the byte
            // masks below read real channel values.
            var rgbColor1 = Graphics.ColorToRGB(Color1);
            var rgbColor2 = Graphics.ColorToRGB(Color2);
            // Each of the three bytes (bits 16-23, 8-15 and 0-7) is blended as c1*(1-Frac)+c2*Frac
            // and rounded: Frac 0.25 between 0 and 200 gives 50. Frac 0 returns Color1's RGB and 1
            // returns Color2's, and Frac is used as given with no clamping.
            return checked((TColor)(uint)((long)System.Math.Round((rgbColor1 >> 16 & 255) * (1.0 - Frac) + (rgbColor2 >> 16 & 255) * Frac) << 16 | (long)System.Math.Round((rgbColor1 >> 8 & 255) * (1.0 - Frac) + (rgbColor2 >> 8 & 255) * Frac) << 8 | (long)System.Math.Round((rgbColor1 & 255) * (1.0 - Frac) + (rgbColor2 & 255) * Frac)));
        }

        /// <summary>
        /// Draws the progress indicator of <paramref name="Progress"/> in the progress circle of a number of <paramref name="SubDivisions"/>.
        /// </summary>
        public static void ProgressCircle([In] TCanvas Canvas, [In] TRect CanvasRect, [In] int OuterPadding, [In] int Progress, [In] int Min, [In] int Max, [In] TColor[] Colors, [In] bool AdjustPenColor, [In] int SubDivisions, [In] TShape SubShape, [In] TShapeOrientation SubShapeOrientation, [In] bool SubShapeBevel, [In] int SubShapeBevelSize, [In] int Spacing, [In] TProgressDirection Direction, [In] TProgressDisplayType DisplayType)
        {
            // With no colours nothing is drawn and the canvas is left unchanged.
            if (Colors != null && Colors.Length > 0)
            {
                var color = Colors[0];
                // Brush and pen colours are saved so they can be put back after the segments are
                // drawn.
                var canvasColor = Canvas.Brush.Color;
                var penColor = Canvas.Pen.Color;
                checked
                {
                    var width = CanvasRect.Right - CanvasRect.Left;
                    var height = CanvasRect.Bottom - CanvasRect.Top;
                    // The ellipse's padded width times pi, divided by SubDivisions, approximates
                    // the arc length per segment, which becomes the segment size less Spacing:
                    // width 100, padding 10 and 8 segments give round(80*3.14159/8)-2 = 29.
                    var subwidth = (int)System.Math.Round((width - OuterPadding * 2) * System.Math.PI / SubDivisions) - Spacing;
                    var subheight = (int)System.Math.Round((height - OuterPadding * 2) * System.Math.PI / SubDivisions) - Spacing;
                    int direction;
                    // Backward flips the sign of every angle, so segments advance clockwise on
                    // screen instead of counterclockwise.
                    if (Direction == TProgressDirection.pdBackward)
                        direction = -1;
                    else
                        direction = 1;
                    int step;
                    // A range of zero or progress at Max fills every segment; otherwise progress
                    // is scaled to whole segments, so 40 in 0..100 with 8 segments gives 40/12.5 =
                    // 3.
                    if (Min == Max || Progress == Max)
                        step = SubDivisions;
                    else
                        step = (int)((Progress - Min) / ((Max - Min) / (double)SubDivisions));
                    // The first segment is always painted with Colors[0]; each later one takes the
                    // colour computed at the end of the previous iteration.
                    Canvas.Brush.Color = color;
                    if (AdjustPenColor)
                        Canvas.Pen.Color = color;
                    // Segments are numbered from 1, so the first one sits 360/SubDivisions degrees
                    // round from the three o'clock position, and segment SubDivisions lands back
                    // at three o'clock.
                    for (int i = 1; i <= step; i++)
                    {
                        // In any other display mode only the segment at the current step is drawn,
                        // but the colour sequence still advances through the skipped ones.
                        if (DisplayType == TProgressDisplayType.dtAllProgress || i == step)
                        {
                            // The segment's left edge follows the cosine of its angle across the
                            // padded width minus one segment, so the whole segment stays inside
                            // the padding; CanvasRect contributes only its width, and positions
                            // start from 0 plus OuterPadding.
                            var left = (int)((width - subwidth - OuterPadding * 2) / 2.0 + System.Math.Cos(Math.DegToRad(direction * ((360.0 * i) / SubDivisions))) * (width - subwidth - OuterPadding * 2) / 2.0) + OuterPadding;
                            // The sine term is subtracted because canvas y grows downward, so
                            // positive angles move up the screen.
                            var top = (int)((height - subheight - OuterPadding * 2) / 2.0 - System.Math.Sin(Math.DegToRad(direction * ((360.0 * i) / SubDivisions))) * (height - subheight - OuterPadding * 2) / 2.0) + OuterPadding;
                            DrawShape(Canvas,
                            Types.Rect(left, top, left + subwidth, top + subheight),
                            SubShape,
                            SubShapeOrientation,
                            SubShapeBevel,
                            SubShapeBevelSize);
                        }
                        // The colour for the next segment comes from the gradient position i out
                        // of SubDivisions, so segment i+1 is painted with IndexToColor(i, ...).
                        Canvas.Brush.Color = IndexToColor(i, SubDivisions, Colors);
                        if (AdjustPenColor) Canvas.Pen.Color = Canvas.Brush.Color;
                    }
                    // Brush and pen colours are restored here, after the loop, rather than in a
                    // finally block.
                    Canvas.Brush.Color = canvasColor;
                    Canvas.Pen.Color = penColor;
                }
            }
        }
    }
}
