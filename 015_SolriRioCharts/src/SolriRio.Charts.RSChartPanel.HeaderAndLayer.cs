/*
 * Draws two kinds of chart decoration: a text band along the top or bottom edge of a chart area,
 * and a background layer that fills a rectangle and places an image in it. Setters store the new
 * value and call Changed only when it differs. Brush, pen, image and font changes reach the same
 * SenderChanged handler through the OnChange hooks set in InitializeEvents. The layer gets its
 * axes only for the length of one Draw call. InternalDraw then uses them to move and scale the
 * image so that it follows the current axis zoom.
 */
namespace SolriRio.Charts;

using SolriRio.Common;
using SolriRio.Common.Units;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;


/// <summary>
/// Text band drawn at the top (header) or the bottom (footer) of the rectangle it is given. It has
/// an optional rotated font and a background image that is stretched rather than centred.
/// </summary>
public class TRSChartHeader : TRSChartImageArea
{
    /// <summary>
    /// The only setter that stores its value without calling Changed, so a new alignment shows at
    /// the next redraw for some other reason.
    /// </summary>
    internal void SetAlignment(TAlignment Value)
    {
        FAlignment = Value;
    }

    /// <summary>
    /// The raw value is compared before it is reduced, then stored modulo 360: setting 370 stores
    /// 10, and -90 stays -90 because C# keeps the sign of the dividend. The font is rotated to the
    /// stored angle before listeners are told.
    /// </summary>
    internal void SetAngle(int Value)
    {
        if (Value != Angle)
        {
            FAngle = Value % 360;
            RSGraphics.RotateFont(Font, (float)Angle);
            Changed();
        }
    }

    /// <summary>
    /// Assign copies the source font's settings into the owned font instead of replacing the
    /// reference. A nonzero Angle is then applied again to the copied font, and notification is
    /// left to the font's OnChange hook.
    /// </summary>
    internal void SetFont(TFont Value)
    {
        FFont.Assign(Value);
        if (Angle != 0)
            RSGraphics.RotateFont(Font, (float)Angle);
    }

    internal void SetText(string Value)
    {
        if (!String.Equals(Value, Text))
        {
            FText = Value;
            Changed();
        }
    }

    /// <summary>
    /// The band is never made lower than the font height: with Font.Height 16, a request of 10
    /// stores 16.
    /// </summary>
    internal void SetHeight(int Value)
    {
        if (Value != Height)
        {
            if (Value < Font.Height)
                FHeight = Font.Height;
            else
                FHeight = Value;
            Changed();
        }
    }

    internal void SetWidth(int Value)
    {
        if (Value != Width)
        {
            FWidth = Value;
            Changed();
        }
    }

    /// <summary>
    /// The band is cut to Height pixels from the top edge for a header or from the bottom edge for
    /// a footer, before the base class paints the background and image.
    /// </summary>
    protected internal override void InternalDraw(TCanvas Canvas, TRect ARect)
    {
        if (IsHeader)
            ARect.Bottom = ARect.Top + Height;
        else
            ARect.Top = ARect.Bottom - Height;
        base.InternalDraw(Canvas, ARect);
        // The text is treated as near vertical when Angle modulo 180 lies strictly between 45 and
        // 135. So 90 and 270 (270 % 180 = 90) count, but 30 and -90 (-90 % 180 = -90) do not.
        bool rotate = (((Angle % 180) > 45) && ((Angle % 180) < 135));
        int x;
        int y;

        Canvas.Font = Font;
        var textExtent = Canvas.TextExtent(Text);

        switch (Alignment)
        {
            // Left-justified rotated text starts from the bottom of the band, because for a
            // near-vertical font the text extent's cy gives the height used to lift it.
            case TAlignment.taLeftJustify:
                x = ARect.Left;
                if (rotate)
                    y = ARect.Bottom - textExtent.cy;
                else
                    y = ARect.Top;
                break;
            // Right alignment ignores rotation and always starts at the top edge.
            case TAlignment.taRightJustify:
                y = ARect.Top;
                x = ARect.Right - textExtent.cx;
                break;
            // Centre placement subtracts half the text extent from the band's centre point: in a
            // band 200 wide, text 60 wide starts at x = 100 - 30 = 70.
            default:
                var rectCenter = Types.CenterPoint(ARect);
                x = rectCenter.X - textExtent.cx / 2;
                y = rectCenter.Y - textExtent.cy / 2;
                break;
        }

        // TextRect clips the output to the band, so text longer than the band is cut off rather
        // than spilling over.
        Canvas.TextRect(ARect, x, y, Text);
    }


    protected internal bool IsHeader
    { get { return FIsHeader; } }

    /// <summary>
    /// The default height is three times the font size, e.g. 30 pixels for a 10-point font. The
    /// image is switched from centred to stretched, and a clear brush leaves the area behind the
    /// text unpainted.
    /// </summary>
    protected internal override void Initialize()
    {
        base.Initialize();
        FFont = new TRSDeltaFont();
        FHeight = Font.Size * 3;
        FAlignment = TAlignment.taCenter;
        ImageOptions &= ~(TImageOptions.ioCenter);
        ImageOptions |= TImageOptions.ioStretch;
        Brush.Style = TBrushStyle.bsClear;
    }

    protected internal override void InitializeEvents()
    {
        base.InitializeEvents();
        FFont.OnChange = SenderChanged;
    }

    /// <summary>
    /// Fields are copied directly, bypassing the setters, so no Changed call or font rotation
    /// happens here. The font is copied by Assign before base.Assign handles the inherited state.
    /// </summary>
    public override void Assign(MarshalByRefObject Source)
    {
        if (Source is TRSChartHeader)
        {
            FAngle = (Source as TRSChartHeader).Angle;
            FText = (Source as TRSChartHeader).Text;
            FAlignment = (Source as TRSChartHeader).Alignment;
            FHeight = (Source as TRSChartHeader).Height;
            FWidth = (Source as TRSChartHeader).Width;
            FFont.Assign((Source as TRSChartHeader).Font);
        }
        base.Assign(Source);
    }

    /// <summary>
    /// The owner's font is copied first, so the blue (header) or red (footer) colour set next
    /// overrides the owner's colour. UpdateDeltas then runs against the owner's font, with the
    /// colour change already in place. A null owner keeps the default font.
    /// </summary>
    public TRSChartHeader(TRSCustomChartPanel AOwner, bool IsHeader)
        : base()
    {
        FIsHeader = IsHeader;
        if (AOwner != null)
            Font = AOwner.Font;
        if (IsHeader)
            Font.Color = Graphics.clBlue;
        else
            Font.Color = Graphics.clRed;
        if (AOwner != null)
            (Font as TRSDeltaFont).UpdateDeltas(AOwner.Font);
    }

    public TRSChartHeader()
    {
    }

    /// <summary>
    /// Disposed_ makes repeated Dispose calls harmless: the owned font is freed only once, before
    /// the base class is disposed.
    /// </summary>
    public override void Dispose()
    {
        if (!Disposed_)
        {
            Font.Free();
            base.Dispose();
            Disposed_ = true;
        }
    }

    /// <summary>
    /// These redeclarations only forward to the base members; `new` lets them carry Browsable(true)
    /// on this type.
    /// </summary>
    [DefaultValue(TAlignment.taCenter)]
    [Browsable(true)]
    public TAlignment Alignment
    {
        get { return FAlignment; }
        set { SetAlignment(value); }
    }

    [DefaultValue(0)]
    [Browsable(true)]
    public int Angle
    {
        get { return FAngle; }
        set { SetAngle(value); }
    }

    [Browsable(true)]
    public string Text
    {
        get { return FText; }
        set { SetText(value); }
    }

    [Browsable(true)]
    public TFont Font
    {
        get { return FFont; }
        set { SetFont(value); }
    }

    [Browsable(true)]
    public int Height
    {
        get { return FHeight; }
        set { SetHeight(value); }
    }

    [Browsable(true)]
    public int Width
    {
        get { return FWidth; }
        set { SetWidth(value); }
    }

    [Browsable(true)]
    public new TBrush Brush
    {
        get { return base.Brush; }
        set { base.Brush = value; }
    }

    [Browsable(true)]
    public new TPen Pen
    {
        get { return base.Pen; }
        set { base.Pen = value; }
    }

    [Browsable(true)]
    public new TPicture Image
    {
        get { return base.Image; }
        set { base.Image = value; }
    }

    [Browsable(true)]
    public new TImageOptions ImageOptions
    {
        get { return base.ImageOptions; }
        set { base.ImageOptions = value; }
    }

    [Browsable(true)]
    public new bool Visible
    {
        get { return base.Visible; }
        set { base.Visible = value; }
    }
}

/// <summary>
/// Background layer for a chart area: it optionally fills the rectangle with the brush, then draws
/// the image in one of several placements. When the layer is zoomable and an axis is zoomed, the
/// image is moved and scaled to follow the zoom.
/// </summary>
public class TRSChartLayer : TRSChartGraphic
{
    internal void SetBrush(TBrush Value)
    {
        FBrush.Assign(Value);
    }

    internal void SetImage(TPicture Value)
    {
        FImage.Assign(Value);
    }

    internal void SetImageMode(TImageMode Value)
    {
        if (Value != ImageMode)
        {
            FImageMode = Value;
            Changed();
        }
    }

    internal void SetPen(TPen Value)
    {
        FPen.Assign(Value);
    }

    internal void SetTransparent(bool Value)
    {
        if (Value != Transparent)
        {
            FTransparent = Value;
            Changed();
        }
    }

    internal void SetZoomable(bool Value)
    {
        if (Value != Zoomable)
        {
            FZoomable = Value;
            Changed();
        }
    }

    /// <summary>
    /// Returns the destination rectangle for the stretch and proportional modes. Example: a 200x100
    /// image in a 300x100 rect has ratio 2; width first becomes 300, giving height 150, which
    /// exceeds 100, so it is refitted to 100 high and 200 wide. In centred proportional mode it is
    /// then shifted by (300-200)/2 = 50.
    /// </summary>
    static TRect ImageRect(TRect ARect, TRSChartLayer Self)
    {
        int w = Self.Image.Width;
        int h = Self.Image.Height;
        int rectX = ARect.Right - ARect.Left;
        int rectY = ARect.Bottom - ARect.Top;
        bool proportional = (Self.ImageMode == TImageMode.imProportional) || (Self.ImageMode == TImageMode.imProportionalCenter);
        // A proportional image with only one side greater than zero falls into the else branch and
        // fills the whole rect. When both sides are zero it keeps a 0x0 size at the top-left.
        if ((Self.ImageMode == TImageMode.imStretch) || (proportional && ((w > 0) || (h > 0))))
        {
            if (proportional && (w > 0) && (h > 0))
            {
                double xProportion = (double)w / h;
                if (w > h)
                {
                    w = rectX;
                    h = (int)Math.Round(rectX / xProportion);
                    if (h > rectY)
                    {
                        h = rectY;
                        w = (int)Math.Round(rectY * xProportion);
                    }
                }
                else
                {
                    h = rectY;
                    w = (int)Math.Round(rectY * xProportion);
                    if (w > rectX)
                    {
                        w = rectX;
                        h = (int)Math.Round(rectX / xProportion);
                    }
                }
            }
            else
            {
                w = rectX;
                h = rectY;
            }
        }
        TRect result = Types.Rect(ARect.Left, ARect.Top, ARect.Left + w, ARect.Top + h);
        if (Self.ImageMode == TImageMode.imProportionalCenter)
            Types.OffsetRect(ref result, (rectX - w) / 2, (rectY - h) / 2);
        return result;
    }

    /// <summary>
    /// The axes are set only while Draw is running, and are null at any other time.
    /// </summary>
    protected internal TRSChartAxis HorizontalAxis { get { return FHorizontalAxis; } }

    protected internal TRSChartAxis VerticalAxis { get { return FVerticalAxis; } }

    /// <summary>
    /// The image is clipped to the target rectangle with a GDI region. The region is always
    /// deselected and deleted in the finally block, so the canvas is not left clipped and the
    /// region handle is released.
    /// </summary>
    protected internal override void InternalDraw(TCanvas Canvas, TRect ARect)
    {
        var rect = ARect;
        Canvas.Brush = Brush;
        if (!Transparent)
            Canvas.FillRect(rect);
        if (Image.Graphic != null)
        {
            Image.Graphic.Transparent = Transparent;
            // Any graphic that is not a bitmap is converted into a new TBitmap, and the converted
            // copy replaces Image.Graphic. The conversion therefore happens on the first draw
            // only.
            if (!(Image.Graphic is TBitmap))
            {
                var img = new TBitmap();
                img.Assign(Image.Graphic);
                Image.Graphic = img;
            }
            var RectRgn = Windows.CreateRectRgn(rect.Left, rect.Top, rect.Right, rect.Bottom);
            Windows.SelectClipRgn(Canvas.Handle, RectRgn);
            try
            {
                // The zoom path is taken only inside Draw (both axes set), for a zoomable layer,
                // with at least one axis zoomed. Otherwise the image is drawn at its plain pixel
                // placement.
                if (Zoomable && (VerticalAxis != null) && (HorizontalAxis != null)
                    && ((VerticalAxis.Zooming) || (HorizontalAxis.Zooming)))
                {
                    var horizAxis = HorizontalAxis;
                    double ZoomWidth = horizAxis.ZoomMaximum - horizAxis.ZoomMinimum;
                    var vertAxis = VerticalAxis;
                    double ZoomHeight = vertAxis.ZoomMaximum - vertAxis.ZoomMinimum;
                    // A zero-width zoom range on either axis would divide by zero in the scaling
                    // below, so nothing is drawn in that case.
                    if ((ZoomWidth != 0) && (ZoomHeight != 0))
                    {
                        if (ImageMode == TImageMode.imTile)
                        {
                            var horizAxis2 = HorizontalAxis;
                            double ZoomWidth2 = horizAxis2.ZoomMaximum - horizAxis2.ZoomMinimum;
                            double Width2 = ZoomWidth2;
                            var horizAxis3 = HorizontalAxis;
                            double ActualWidth = horizAxis3.Maximum - horizAxis3.Minimum;
                            double Width1 = ActualWidth;
                            var vertAxis2 = VerticalAxis;
                            double ZoomHeight2 = vertAxis2.ZoomMaximum - vertAxis2.ZoomMinimum;
                            double Height2 = ZoomHeight2;
                            var vertAxis3 = VerticalAxis;
                            double ActualHeight = vertAxis3.Maximum - vertAxis3.Minimum;
                            double Height1 = ActualHeight;
                            double x = HorizontalAxis.PixelToAxis(rect.Left + Image.Width, rect, true);
                            double y = VerticalAxis.PixelToAxis(rect.Top + Image.Height, rect, true);
                            // Tiles are scaled by the ratio of full range to zoom range: with a
                            // full width of 100 and a zoom width of 50, each tile is drawn twice
                            // as wide.
                            double w = Image.Width * (Width1 / Width2);
                            double h = Image.Height * (Height1 / Height2);
                            // The tile origin is moved left in proportion to how far the zoom
                            // window starts past the axis minimum, measured in units of one image
                            // width. Vertically the offset is measured down from Maximum, because
                            // the top of the rect is the axis maximum.
                            x = rect.Left - w * (HorizontalAxis.ZoomMinimum - HorizontalAxis.Minimum) / (x - HorizontalAxis.Minimum);
                            y = rect.Top - h * (VerticalAxis.Maximum - VerticalAxis.ZoomMaximum) / (VerticalAxis.Maximum - y);
                            TiledDraw(Canvas, rect, Image.Graphic, (int)Math.Round(w), (int)Math.Round(h), (int)Math.Round(x), (int)Math.Round(y));
                        }
                        else
                        {
                            // For the non-tile modes, the image's plain pixel placement is turned
                            // into axis values with PixelToAxis. AxisToPixel then maps those
                            // values back under the current zoom, and the image is stretched to
                            // fit. Edges that touch the rect use the axis Minimum or Maximum
                            // directly.
                            TPoint r;
                            r = Types.CenterPoint(rect);
                            r.X = (r.X - Image.Width / 2);
                            r.Y = (r.Y - Image.Height / 2);
                            TRSRect zoomRect;
                            switch (ImageMode)
                            {
                                case TImageMode.imCenter:
                                    zoomRect = RSGraphics.RSRect(HorizontalAxis.PixelToAxis(r.X, rect, true), VerticalAxis.PixelToAxis(r.Y, rect, true),
                                            HorizontalAxis.PixelToAxis(r.X + Image.Width, rect, true), VerticalAxis.PixelToAxis(r.Y + Image.Height, rect, true));
                                    break;
                                case TImageMode.imLeft:
                                    zoomRect = RSGraphics.RSRect(HorizontalAxis.Minimum, VerticalAxis.PixelToAxis(r.Y, rect, true),
                                            HorizontalAxis.PixelToAxis(rect.Left + Image.Width, rect, true), VerticalAxis.PixelToAxis(r.Y + Image.Height, rect, true));
                                    break;
                                case TImageMode.imRight:
                                    zoomRect = RSGraphics.RSRect(HorizontalAxis.PixelToAxis(rect.Right - Image.Width, rect, true), VerticalAxis.PixelToAxis(r.Y, rect, true),
                                            HorizontalAxis.Maximum, VerticalAxis.PixelToAxis(r.Y + Image.Height, rect, true));
                                    break;
                                case TImageMode.imTop:
                                    zoomRect = RSGraphics.RSRect(HorizontalAxis.PixelToAxis(r.X, rect, true), VerticalAxis.Maximum,
                                            HorizontalAxis.PixelToAxis(r.X + Image.Width, rect, true), VerticalAxis.PixelToAxis(rect.Top + Image.Height, rect, true));
                                    break;
                                case TImageMode.imBottom:
                                    zoomRect = RSGraphics.RSRect(HorizontalAxis.PixelToAxis(r.X, rect, true), VerticalAxis.PixelToAxis(rect.Bottom - Image.Height, rect, true),
                                            HorizontalAxis.PixelToAxis(r.X + Image.Width, rect, true), VerticalAxis.Minimum);
                                    break;
                                case TImageMode.imStretch:
                                case TImageMode.imProportional:
                                case TImageMode.imProportionalCenter:
                                    var imageRect = ImageRect(rect, this);
                                    zoomRect = RSGraphics.RSRect(HorizontalAxis.PixelToAxis(imageRect.Left, rect, true), VerticalAxis.PixelToAxis(imageRect.Top, rect, true),
                                            HorizontalAxis.PixelToAxis(imageRect.Right, rect, true), VerticalAxis.PixelToAxis(imageRect.Bottom, rect, true));
                                    break;
                                default:
                                    // Any mode not listed here maps to an empty zoomRect.
                                    zoomRect = new TRSRect();
                                    break;
                            }
                            var r1 = Types.Rect(HorizontalAxis.AxisToPixel(zoomRect.Left, rect), VerticalAxis.AxisToPixel(zoomRect.Top, rect),
                                            HorizontalAxis.AxisToPixel(zoomRect.Right, rect), VerticalAxis.AxisToPixel(zoomRect.Bottom, rect));
                            Canvas.StretchDraw(r1, Image.Graphic);
                        }
                    }
                }
                else
                {
                    // Without zoom, the image is drawn at its natural size: centred, or aligned to
                    // one edge and centred on the other axis. Only the stretch and proportional
                    // modes scale it, and tiling starts at the rect's top-left corner.
                    var r3 = Types.CenterPoint(rect);
                    r3.X = (r3.X - Image.Width / 2);
                    r3.Y = (r3.Y - Image.Height / 2);
                    switch (ImageMode)
                    {
                        case TImageMode.imCenter:
                            Canvas.Draw(r3.X, r3.Y, Image.Graphic);
                            break;
                        case TImageMode.imLeft:
                            Canvas.Draw(rect.Left, r3.Y, Image.Graphic);
                            break;
                        case TImageMode.imRight:
                            Canvas.Draw(rect.Right - Image.Width, r3.Y, Image.Graphic);
                            break;
                        case TImageMode.imTop:
                            Canvas.Draw(r3.X, rect.Top, Image.Graphic);
                            break;
                        case TImageMode.imBottom:
                            Canvas.Draw(r3.X, rect.Bottom - Image.Height, Image.Graphic);
                            break;
                        case TImageMode.imStretch:
                        case TImageMode.imProportional:
                        case TImageMode.imProportionalCenter:
                            Canvas.StretchDraw(ImageRect(rect, this), Image.Graphic);
                            break;
                        case TImageMode.imTile:
                            TiledDraw(Canvas, rect, Image.Graphic, rect.Left, rect.Top);
                            break;
                    }
                }
            }
            finally
            {
                Windows.SelectClipRgn(Canvas.Handle, IntPtr.Zero);
                Windows.DeleteObject(RectRgn);
            }
        }
    }

    /// <summary>
    /// The brush, pen and image are owned by the layer; Dispose frees them and Assign copies into
    /// them.
    /// </summary>
    protected internal override void Initialize()
    {
        base.Initialize();
        FBrush = new TBrush();
        FPen = new TPen();
        FImage = new TPicture();
    }

    protected internal override void InitializeEvents()
    {
        base.InitializeEvents();
        Brush.OnChange = SenderChanged;
        Pen.OnChange = SenderChanged;
        Image.OnChange = SenderChanged;
        // Zoomable starts as true, which matches its DefaultValue attribute.
        FZoomable = true;
    }

    /// <summary>
    /// Owned objects are copied with Assign and plain fields are set directly, so the setters'
    /// Changed calls are bypassed.
    /// </summary>
    public override void Assign(MarshalByRefObject Source)
    {
        if (Source is TRSChartLayer)
        {
            FBrush.Assign((Source as TRSChartLayer).Brush);
            FImageMode = (Source as TRSChartLayer).ImageMode;
            FPen.Assign((Source as TRSChartLayer).Pen);
            FImage.Assign((Source as TRSChartLayer).Image);
            FTransparent = (Source as TRSChartLayer).Transparent;
            FZoomable = (Source as TRSChartLayer).Zoomable;
        }
        base.Assign(Source);
    }

    /// <summary>
    /// The layer's OnChange handler is detached before the owned objects are freed. Disposed_ keeps
    /// a second call from freeing them again.
    /// </summary>
    public override void Dispose()
    {
        if (!Disposed_)
        {
            OnChange = null;
            Brush.Free();
            Pen.Free();
            Image.Free();
            base.Dispose();
            Disposed_ = true;
        }
    }

    /// <summary>
    /// The axes are set for the length of the base Draw, which leads to InternalDraw. They are
    /// cleared in the finally block even if drawing throws, so later calls never see stale axes.
    /// </summary>
    public override void Draw(TCanvas Canvas, TRect ARect, TRSChartAxis VertAxis, TRSChartAxis HorizAxis)
    {
        FVerticalAxis = VertAxis;
        FHorizontalAxis = HorizAxis;
        try
        {
            base.Draw(Canvas, ARect, VertAxis, HorizAxis);
        }
        finally
        {
            FVerticalAxis = null;
            FHorizontalAxis = null;
        }
    }

    [Browsable(true)]
    public TBrush Brush
    {
        get { return FBrush; }
        set { SetBrush(value); }
    }

    [Browsable(true)]
    public TPicture Image
    {
        get { return FImage; }
        set { SetImage(value); }
    }

    [Browsable(true)]
    public TImageMode ImageMode
    {
        get { return FImageMode; }
        set { SetImageMode(value); }
    }

    [Browsable(true)]
    public TPen Pen
    {
        get { return FPen; }
        set { SetPen(value); }
    }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool Transparent
    {
        get { return FTransparent; }
        set { SetTransparent(value); }
    }

    [DefaultValue(true)]
    [Browsable(true)]
    public bool Zoomable
    {
        get { return FZoomable; }
        set { SetZoomable(value); }
    }

    [Browsable(true)]
    public new bool Visible
    {
        get { return base.Visible; }
        set { base.Visible = value; }
    }
}
