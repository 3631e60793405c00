/*
 * Paints a chart layer: fills its rectangle with Brush unless Transparent, then draws Image
 * clipped to that rectangle according to ImageMode. Draw holds the vertical and horizontal axes
 * only for the length of one base Draw call. While both are set, Zoomable is on and an axis is
 * zooming, InternalDraw maps the picture through axis coordinates so it moves and scales with the
 * zoom. Otherwise it places the picture in pixels by ImageMode. GetImageRect computes the
 * stretched or proportional target rectangle for both paths. Finite stops double arithmetic that
 * yields NaN or infinity by throwing OverflowException.
 */
using System;

using Borland.Delphi;

using SolriRio.Common;

namespace SolriRio.Charts
{
  [Borland.Delphi.TUnitName("SolriRio.Charts.RSChartPanel")]
  public partial class TRSChartLayer: TRSChartGraphic
  {
    protected internal Borland.Vcl.TBrush FBrush;
    protected internal Borland.Vcl.TPen FPen;
    protected internal Borland.Vcl.TPicture FImage;
    protected internal TImageMode FImageMode;
    protected internal bool FTransparent;
    protected internal bool FZoomable;
    protected internal TRSChartAxis FHorizontalAxis;
    protected internal TRSChartAxis FVerticalAxis;

    /// <summary>
    /// Brush, Image and Pen setters copy into the owned objects instead of replacing them; Changed
    /// is not called here, and change reports come from the OnChange handlers hooked in
    /// InitializeEvents.
    /// </summary>
    internal void SetBrush([System.Runtime.InteropServices.In] Borland.Vcl.TBrush Value)
    {
      FBrush.Assign(Value);
    }

    internal void SetImage([System.Runtime.InteropServices.In] Borland.Vcl.TPicture Value)
    {
      FImage.Assign(Value);
    }

    internal void SetImageMode([System.Runtime.InteropServices.In] TImageMode Value)
    {
      if (Value != ImageMode)
      {
        FImageMode = Value;
        Changed();
      }
    }

    internal void SetPen([System.Runtime.InteropServices.In] Borland.Vcl.TPen Value)
    {
      FPen.Assign(Value);
    }

    internal void SetTransparent([System.Runtime.InteropServices.In] bool Value)
    {
      if (Value != Transparent)
      {
        FTransparent = Value;
        Changed();
      }
    }

    internal void SetZoomable([System.Runtime.InteropServices.In] bool Value)
    {
      if (Value != Zoomable)
      {
        FZoomable = Value;
        Changed();
      }
    }

    /// <summary>
    /// Returns its argument unchanged, or throws OverflowException for NaN or infinity, e.g. a
    /// range of 0/0.
    /// </summary>
    private static double Finite(double Value)
    {
      if (double.IsNaN(Value) || double.IsInfinity(Value))
      {
        throw new System.OverflowException();
      }

      return Value;
    }

    /// <summary>
    /// Returns the target rectangle for stretch and proportional modes, anchored at the area's
    /// top-left corner; other modes get the picture's natural size.
    /// </summary>
    private static Borland.Vcl.TRect GetImageRect([System.Runtime.InteropServices.In] ref RectHolder Holder, [System.Runtime.InteropServices.In] TRSChartLayer Self)
    {
      int width = Self.Image.Width;
      int height = Self.Image.Height;
      int areaWidth = Holder.ARect.Right - Holder.ARect.Left;
      int areaHeight = Holder.ARect.Bottom - Holder.ARect.Top;
      TImageMode mode = Self.ImageMode;
      bool proportional = mode == TImageMode.imProportional || mode == TImageMode.imProportionalCenter;
      // Stretch always fills; proportional modes resize only when the picture has some size, and a
      // 0 by 0 picture keeps its natural size.
      if (mode == TImageMode.imStretch || (proportional && (width > 0 || height > 0)))
      {
        // Both sides must be positive for the ratio; a proportional picture with one zero side
        // falls through to filling the whole area.
        if (proportional && width > 0 && height > 0)
        {
          double ratio = Finite((double) width / height);
          if (width > height)
          {
            // Landscape case: fit the width, then shrink to the height if needed. Example: 400x300
            // in a 300x100 area, ratio 1.33, gives 300x225, too tall, so 133x100.
            width = areaWidth;
            height = (int) System.Math.Truncate(areaWidth / ratio);
            if (height > areaHeight)
            {
              height = areaHeight;
              width = (int) System.Math.Truncate(areaHeight * ratio);
            }
          }
          else
          {
            // Portrait or square case: fit the height first. Example: 100x400 in a 300x300 area,
            // ratio 0.25, gives 75x300.
            height = areaHeight;
            width = (int) System.Math.Truncate(areaHeight * ratio);
            if (width > areaWidth)
            {
              width = areaWidth;
              height = (int) System.Math.Truncate(areaWidth / ratio);
            }
          }
        }
        else
        {
          width = areaWidth;
          height = areaHeight;
        }
      }

      // The rectangle is anchored at the area's top-left corner; only the centred proportional
      // mode moves it.
      Borland.Vcl.TRect result = Borland.Vcl.Units.Types.Rect(Holder.ARect.Left, Holder.ARect.Top, Holder.ARect.Left + width, Holder.ARect.Top + height);
      if (Self.ImageMode == TImageMode.imProportionalCenter)
      {
        // Splits the spare space evenly, e.g. 133x100 in a 300x100 area moves right by (300-133)/2
        // = 83 and not down.
        Borland.Vcl.Units.Types.OffsetRect(ref result, (areaWidth - width) / 2, (areaHeight - height) / 2);
      }

      return result;
    }

    protected internal override void InternalDraw([System.Runtime.InteropServices.In] Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect ARect)
    {
      RectHolder holder;
      holder.ARect = ARect;
      // The layer brush goes onto the canvas before the fill, so a transparent layer still leaves
      // that brush selected.
      Canvas.Brush = Brush;
      if (!Transparent)
      {
        Canvas.FillRect(holder.ARect);
      }

      // With no graphic, only the fill above is painted.
      if (Image.Graphic == null)
      {
        return;
      }

      // The picture's transparency follows the layer's Transparent setting on every draw.
      Image.Graphic.Transparent = Transparent;
      if (!(Image.Graphic is Borland.Vcl.TBitmap))
      {
        // Graphics other than bitmaps are turned into a bitmap once and stored back into Image, so
        // later draws skip this step.
        Borland.Vcl.TBitmap bitmap = new Borland.Vcl.TBitmap();
        bitmap.Assign(Image.Graphic);
        Image.Graphic = bitmap;
      }

      // Clips all drawing to the layer rectangle; the finally block below deselects and deletes
      // the region, also on the early returns.
      uint region = Borland.Vcl.Units.Windows.CreateRectRgn(holder.ARect.Left, holder.ARect.Top, holder.ARect.Right, holder.ARect.Bottom);
      Borland.Vcl.Units.Windows.SelectClipRgn(Canvas.Handle, region);
      try
      {
        Borland.Vcl.TPoint center;
        // The zoom path needs both axes, which are set only during Draw, plus Zoomable and a
        // zooming axis; otherwise the pixel placement further down is used.
        if (Zoomable && VerticalAxis != null && HorizontalAxis != null && (VerticalAxis.Zooming || HorizontalAxis.Zooming))
        {
          // A zero-width zoom window on either axis leaves only the fill; the return still passes
          // through finally.
          bool emptyZoom = Finite(HorizontalAxis.ZoomMaximum - HorizontalAxis.ZoomMinimum) == 0
            || Finite(VerticalAxis.ZoomMaximum - VerticalAxis.ZoomMinimum) == 0;
          if (emptyZoom)
          {
            return;
          }

          TImageMode zoomMode = ImageMode;
          if (zoomMode == TImageMode.imTile)
          {
            double horizZoomRange = Finite(HorizontalAxis.ZoomMaximum - HorizontalAxis.ZoomMinimum);
            double horizRange = Finite(HorizontalAxis.Maximum - HorizontalAxis.Minimum);
            double vertZoomRange = Finite(VerticalAxis.ZoomMaximum - VerticalAxis.ZoomMinimum);
            double vertRange = Finite(VerticalAxis.Maximum - VerticalAxis.Minimum);
            double tileRight = HorizontalAxis.PixelToAxis(holder.ARect.Left + Image.Width, holder.ARect, true);
            double tileBottom = VerticalAxis.PixelToAxis(holder.ARect.Top + Image.Height, holder.ARect, true);
            // The tile grows by the zoom factor, e.g. a 64 pixel tile with axis 0..100 and zoom
            // 0..50 becomes 64 * (100/50) = 128 pixels.
            double tileWidth = Finite(Image.Width * (horizRange / horizZoomRange));
            double tileHeight = Finite(Image.Height * (vertRange / vertZoomRange));
            // The tiling origin moves left of the rectangle by the enlarged tile size times how
            // far the zoom start lies from the axis minimum, measured in the axis span of one
            // tile.
            double originX = Finite(holder.ARect.Left - tileWidth * (HorizontalAxis.ZoomMinimum - HorizontalAxis.Minimum) / (tileRight - HorizontalAxis.Minimum));
            // Vertically the top of the rectangle corresponds to the axis maximum, so the offset
            // is measured down from Maximum to ZoomMaximum.
            double originY = Finite(holder.ARect.Top - tileHeight * (VerticalAxis.Maximum - VerticalAxis.ZoomMaximum) / (VerticalAxis.Maximum - tileBottom));
            // The double to long conversions are checked, so an out-of-range size or origin throws
            // OverflowException.
            TiledDraw(Canvas, holder.ARect, Image.Graphic, (int) checked((long) System.Math.Round(tileWidth)), (int) checked((long) System.Math.Round(tileHeight)), (int) checked((long) System.Math.Round(originX)), (int) checked((long) System.Math.Round(originY)));
          }
          else if (zoomMode < TImageMode.imTile || zoomMode == TImageMode.imProportional || zoomMode == TImageMode.imProportionalCenter)
          {
            // Top-left corner that would centre the picture in pixels; the modes below use it to
            // compute axis corners.
            center = Borland.Vcl.Units.Types.CenterPoint(holder.ARect);
            center.X -= Image.Width / 2;
            center.Y -= Image.Height / 2;
            TRSRect axisRect = default(TRSRect);
            switch (ImageMode)
            {
              case TImageMode.imCenter:
                // Each mode builds its unzoomed pixel rectangle and converts its corners to axis
                // values; anchored sides use the axis Minimum or Maximum directly so they stay on
                // the edge.
                axisRect = SolriRio.Common.Units.RSGraphics.RSRect(HorizontalAxis.PixelToAxis(center.X, holder.ARect, true), VerticalAxis.PixelToAxis(center.Y, holder.ARect, true), HorizontalAxis.PixelToAxis(center.X + Image.Width, holder.ARect, true), VerticalAxis.PixelToAxis(center.Y + Image.Height, holder.ARect, true));
                break;
              case TImageMode.imLeft:
                axisRect = SolriRio.Common.Units.RSGraphics.RSRect(HorizontalAxis.Minimum, VerticalAxis.PixelToAxis(center.Y, holder.ARect, true), HorizontalAxis.PixelToAxis(holder.ARect.Left + Image.Width, holder.ARect, true), VerticalAxis.PixelToAxis(center.Y + Image.Height, holder.ARect, true));
                break;
              case TImageMode.imRight:
                axisRect = SolriRio.Common.Units.RSGraphics.RSRect(HorizontalAxis.PixelToAxis(holder.ARect.Right - Image.Width, holder.ARect, true), VerticalAxis.PixelToAxis(center.Y, holder.ARect, true), HorizontalAxis.Maximum, VerticalAxis.PixelToAxis(center.Y + Image.Height, holder.ARect, true));
                break;
              case TImageMode.imTop:
                axisRect = SolriRio.Common.Units.RSGraphics.RSRect(HorizontalAxis.PixelToAxis(center.X, holder.ARect, true), VerticalAxis.Maximum, HorizontalAxis.PixelToAxis(center.X + Image.Width, holder.ARect, true), VerticalAxis.PixelToAxis(holder.ARect.Top + Image.Height, holder.ARect, true));
                break;
              case TImageMode.imBottom:
                axisRect = SolriRio.Common.Units.RSGraphics.RSRect(HorizontalAxis.PixelToAxis(center.X, holder.ARect, true), VerticalAxis.PixelToAxis(holder.ARect.Bottom - Image.Height, holder.ARect, true), HorizontalAxis.PixelToAxis(center.X + Image.Width, holder.ARect, true), VerticalAxis.Minimum);
                break;
              case TImageMode.imStretch:
              case TImageMode.imProportional:
              case TImageMode.imProportionalCenter:
                // Stretch and proportional modes take their pixel rectangle from GetImageRect and
                // convert its corners the same way.
                Borland.Vcl.TRect imageRect = GetImageRect(ref holder, this);
                axisRect = SolriRio.Common.Units.RSGraphics.RSRect(HorizontalAxis.PixelToAxis(imageRect.Left, holder.ARect, true), VerticalAxis.PixelToAxis(imageRect.Top, holder.ARect, true), HorizontalAxis.PixelToAxis(imageRect.Right, holder.ARect, true), VerticalAxis.PixelToAxis(imageRect.Bottom, holder.ARect, true));
                break;
            }

            // Converting the axis rectangle back to pixels places and scales the picture for the
            // current zoom before it is stretched into that rectangle.
            Borland.Vcl.TRect drawRect = Borland.Vcl.Units.Types.Rect(HorizontalAxis.AxisToPixel(axisRect.Left, holder.ARect), VerticalAxis.AxisToPixel(axisRect.Top, holder.ARect), HorizontalAxis.AxisToPixel(axisRect.Right, holder.ARect), VerticalAxis.AxisToPixel(axisRect.Bottom, holder.ARect));
            Canvas.StretchDraw(drawRect, Image.Graphic);
          }

          return;
        }

        // Unzoomed placement: this point is the top-left corner for a centred picture, e.g. a
        // 100x100 area and 40x20 picture give (30,40) relative to the area.
        center = Borland.Vcl.Units.Types.CenterPoint(holder.ARect);
        center.X -= Image.Width / 2;
        center.Y -= Image.Height / 2;
        switch (ImageMode)
        {
          case TImageMode.imCenter:
            Canvas.Draw(center.X, center.Y, Image.Graphic);
            break;
          case TImageMode.imLeft:
            Canvas.Draw(holder.ARect.Left, center.Y, Image.Graphic);
            break;
          case TImageMode.imRight:
            Canvas.Draw(holder.ARect.Right - Image.Width, center.Y, Image.Graphic);
            break;
          case TImageMode.imTop:
            Canvas.Draw(center.X, holder.ARect.Top, Image.Graphic);
            break;
          case TImageMode.imBottom:
            Canvas.Draw(center.X, holder.ARect.Bottom - Image.Height, Image.Graphic);
            break;
          case TImageMode.imStretch:
            Canvas.StretchDraw(GetImageRect(ref holder, this), Image.Graphic);
            break;
          case TImageMode.imTile:
            // Unzoomed tiles start at the rectangle's top-left corner.
            TiledDraw(Canvas, holder.ARect, Image.Graphic, holder.ARect.Left, holder.ARect.Top);
            break;
          case TImageMode.imProportional:
          case TImageMode.imProportionalCenter:
            Canvas.StretchDraw(GetImageRect(ref holder, this), Image.Graphic);
            break;
        }
      }
      finally
      {
        // Deselects the clip before deleting the region, so the canvas never keeps a deleted
        // region selected.
        Borland.Vcl.Units.Windows.SelectClipRgn(Canvas.Handle, 0u);
        Borland.Vcl.Units.Windows.DeleteObject(region);
      }
    }

    protected internal override void Initialize()
    {
      base.Initialize();
      FBrush = new Borland.Vcl.TBrush();
      FPen = new Borland.Vcl.TPen();
      FImage = new Borland.Vcl.TPicture();
    }

    protected internal override void InitializeEvents()
    {
      base.InitializeEvents();
      Brush.OnChange = SenderChanged;
      Pen.OnChange = SenderChanged;
      Image.OnChange = SenderChanged;
      // Zoomable starts true, matching its DefaultValue attribute.
      FZoomable = true;
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public partial class LayerFactory: TRSChartGraphic.GraphicMetaClass
    {
      public static LayerFactory Instance;
      public override object CreateInstance()
      {
        object i = new TRSChartLayer();
        return i;
      }

      static LayerFactory()
      {
        Instance = new TRSChartLayer.LayerFactory();
        // Creating the factory also runs the TRSChartLayer class constructor, and so the
        // RSChartPanel unit's one.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSChartLayer).TypeHandle);
      }

      public LayerFactory()
      {
        FInstanceTypeHandle = typeof(TRSChartLayer).TypeHandle;
        // Chains this factory to the graphic factory as its parent class.
        FClassParent = TRSChartGraphic.GraphicMetaClass.Instance;
      }
    }

    /// <summary>
    /// Non-null only while Draw is running; outside it InternalDraw skips the zoom path.
    /// </summary>
    protected internal TRSChartAxis HorizontalAxis => FHorizontalAxis;

    protected internal TRSChartAxis VerticalAxis => FVerticalAxis;

    public override void Assign(System.MarshalByRefObject Source)
    {
      if (Source is TRSChartLayer)
      {
        // Owned objects are copied into, not shared; axes are not copied because they belong to a
        // single Draw call.
        FBrush.Assign((Source as TRSChartLayer).Brush);
        FImageMode = (Source as TRSChartLayer).ImageMode;
        FPen.Assign((Source as TRSChartLayer).Pen);
        FImage.Assign((Source as TRSChartLayer).Image);
        FTransparent = (Source as TRSChartLayer).Transparent;
        FZoomable = (Source as TRSChartLayer).Zoomable;
      }

      base.Assign(Source);
    }

    public override void Dispose()
    {
      if (!Disposed_)
      {
        // The layer's own OnChange is cleared before the owned brush, pen and picture are freed;
        // Disposed_ makes repeated calls no-ops.
        set_OnChange(null);
        Brush.Free();
        Pen.Free();
        Image.Free();
        base.Dispose();
        Disposed_ = true;
      }
    }

    public override void Draw([System.Runtime.InteropServices.In] Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect ARect, TRSChartAxis VertAxis, TRSChartAxis HorizAxis)
    {
      // Axes are held only for the duration of base.Draw and cleared in finally even if drawing
      // throws, so later draws without axes cannot see stale ones.
      FVerticalAxis = VertAxis;
      FHorizontalAxis = HorizAxis;
      try
      {
        base.Draw(Canvas, ARect, VertAxis, HorizAxis);
      }
      finally
      {
        FVerticalAxis = default(TRSChartAxis);
        FHorizontalAxis = default(TRSChartAxis);
      }
    }

    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TBrush Brush
    {
      get
      {
        Borland.Vcl.TBrush i = FBrush;
        return i;
      }

      [param: System.Runtime.InteropServices.In]
      set
      {
        SetBrush(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TPicture Image
    {
      get
      {
        Borland.Vcl.TPicture i = FImage;
        return i;
      }

      [param: System.Runtime.InteropServices.In]
      set
      {
        SetImage(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    public TImageMode ImageMode
    {
      get
      {
        TImageMode i = FImageMode;
        return i;
      }

      [param: System.Runtime.InteropServices.In]
      set
      {
        SetImageMode(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TPen Pen
    {
      get
      {
        Borland.Vcl.TPen i = FPen;
        return i;
      }

      [param: System.Runtime.InteropServices.In]
      set
      {
        SetPen(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(default(bool))]
    public bool Transparent
    {
      get
      {
        bool i = FTransparent;
        return i;
      }

      [param: System.Runtime.InteropServices.In]
      set
      {
        SetTransparent(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(true)]
    public bool Zoomable
    {
      get
      {
        bool i = FZoomable;
        return i;
      }

      [param: System.Runtime.InteropServices.In]
      set
      {
        SetZoomable(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    public bool Visible
    {
      get
      {
        bool i = base.Visible;
        return i;
      }

      [param: System.Runtime.InteropServices.In]
      set
      {
        base.Visible = value;
      }
    }

    static TRSChartLayer()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
    }

    public TRSChartLayer()
    {
    }
  }
}
