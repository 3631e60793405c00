/*
 * Draws a picture inside a chart area, either scaled into a computed destination rectangle or
 * tiled across the area. DestRect turns the layout flags in ImageOptions into that rectangle, and
 * InternalDraw uses it. SetImageOptions makes a newly set layout flag clear the flags it conflicts
 * with. Initialize must create the picture before InitializeEvents hooks its change notification
 * to SenderChanged, which reapplies transparency and then passes the change on.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Charts.Units;
using SolriRio.Charts;
using SolriRio.Common;
using SolriRio.Common.Units;
namespace SolriRio.Charts
{
  [TUnitName("SolriRio.Charts.RSChartPanel")]
  public partial class TRSChartImageArea : TRSChartGraphicArea
  {
    protected internal TPicture FImage;
    protected internal TImageOptions FImageOptions;

    /// <summary>
    /// Copies the contents into the existing picture instead of replacing FImage, so the OnChange
    /// handler attached in InitializeEvents stays in place.
    /// </summary>
    internal void SetImage([In()] TPicture Value)
    {
      FImage.Assign(Value);
    }

    internal void SetImageOptions(TImageOptions Value)
    {
      // Only flags that are newly turned on win. For example, going from ioCenter|ioProportional
      // to that plus ioStretch clears center and proportional, leaving ioStretch. Other flags pass
      // through untouched, and Changed fires only on a real difference.
      if (Value != ImageOptions)
      {
        if (((Value & TImageOptions.ioCenter) != 0) && ((ImageOptions & TImageOptions.ioCenter) == 0))
        {
          Value = Value & ~(TImageOptions.ioStretch|TImageOptions.ioTiled);
        }
        if (((Value & TImageOptions.ioTiled) != 0) && ((ImageOptions & TImageOptions.ioTiled) == 0))
        {
          Value = Value & ~(TImageOptions.ioCenter|TImageOptions.ioStretch);
        }
        if (((Value & TImageOptions.ioStretch) != 0) && ((ImageOptions & TImageOptions.ioStretch) == 0))
        {
          Value = Value & ~(TImageOptions.ioCenter|TImageOptions.ioProportional|TImageOptions.ioTiled);
        }
        // If stretch and proportional are both newly set, the stretch step has already removed
        // proportional, so stretch wins.
        if (((Value & TImageOptions.ioProportional) != 0) && ((ImageOptions & TImageOptions.ioProportional) == 0))
        {
          Value = Value & ~TImageOptions.ioStretch;
        }
        FImageOptions = Value;
        Changed();
      }
    }

    protected internal override void InternalDraw([In()] TCanvas Canvas, TRect ARect)
    {
      base.InternalDraw(Canvas, ARect);
      if (Image.Graphic != null)
      {
        TRect dest = new TRect();
        dest = DestRect(ARect);
        if ((ImageOptions & TImageOptions.ioTiled) != 0)
        {
          // The destination size becomes the tile size, and tiling starts at the area's top-left
          // corner.
          TiledDraw(Canvas, ARect, Image.Graphic, dest.Right - dest.Left, dest.Bottom - dest.Top, ARect.Left, ARect.Top);
        }
        else
        {
          Canvas.StretchDraw(dest, Image.Graphic);
        }
      }
    }

    protected internal override void SenderChanged(object Sender)
    {
      if (Equals(Sender, Image))
      {
        TGraphic graphic = Image.Graphic;
        // Transparency is applied only to graphics other than metafiles and icons.
        if ((graphic != null) && !(graphic is TMetafile) && !(graphic is TIcon))
        {
          graphic.Transparent = (ImageOptions & TImageOptions.ioTransparent) != 0;
        }
      }
      base.SenderChanged(Sender);
    }

    protected internal TRect DestRect(TRect ARect)
    {
      int imageWidth = 0;
      int imageHeight = 0;
      int areaWidth = 0;
      int areaHeight = 0;
      TRect result = new TRect();
      double ratio = 0;
      imageWidth = Image.Width;
      imageHeight = Image.Height;
      areaWidth = ARect.Right - ARect.Left;
      areaHeight = ARect.Bottom - ARect.Top;
      // The image is scaled when ioStretch is set. It is also scaled when ioProportional is set
      // and the image exceeds the area in either dimension. Otherwise it keeps its natural size.
      if (((ImageOptions & TImageOptions.ioStretch) != 0) || (((ImageOptions & TImageOptions.ioProportional) != 0) && ((imageWidth > areaWidth) || (imageHeight > areaHeight))))
      {
        if (((ImageOptions & TImageOptions.ioProportional) != 0) && (imageWidth > 0) && (imageHeight > 0))
        {
          double aspect = Double.IsInfinity(ratio = (double) imageWidth / imageHeight) ?
            throw new OverflowException() : ratio;
          // The longer side is fitted first. For example, a 400x200 image in a 100x100 area has
          // aspect 2, giving 100x50.
          if (imageWidth > imageHeight)
          {
            imageWidth = areaWidth;
            imageHeight = (int) Borland.Delphi.Units.System.Round(areaWidth / aspect);
            // If the first fit overflows, the other side is fitted instead. A 300x200 image in a
            // 100x50 area first gives 100x67, which is too tall, so it becomes 75x50.
            if (imageHeight > areaHeight)
            {
              imageHeight = areaHeight;
              imageWidth = (int) Borland.Delphi.Units.System.Round(areaHeight * aspect);
            }
          }
          else
          {
            imageHeight = areaHeight;
            imageWidth = (int) Borland.Delphi.Units.System.Round(areaHeight * aspect);
            if (imageWidth > areaWidth)
            {
              imageWidth = areaWidth;
              imageHeight = (int) Borland.Delphi.Units.System.Round(areaWidth / aspect);
            }
          }
        }
        else
        {
          // Stretch without proportional, or an image with a zero dimension, fills the whole area.
          imageWidth = areaWidth;
          imageHeight = areaHeight;
        }
      }
      result = Types.Rect(ARect.Left, ARect.Top, ARect.Left+imageWidth, ARect.Top+imageHeight);
      if ((ImageOptions & TImageOptions.ioCenter) != 0)
      {
        // Integer halving centres the image. For an unscaled image larger than the area, the
        // offsets are negative and it overhangs on both sides.
        Types.OffsetRect(ref result, (areaWidth - imageWidth) / 2, (areaHeight - imageHeight) / 2);
      }
      return result;
    }

    protected internal override void Initialize()
    {
      base.Initialize();
      FImage = new TPicture();
      // By default the image is centred and shrunk proportionally only when it is too large.
      FImageOptions = TImageOptions.ioCenter | TImageOptions.ioProportional;
    }

    protected internal override void InitializeEvents()
    {
      base.InitializeEvents();
      FImage.OnChange = SenderChanged;
    }

    public override void Assign(System.MarshalByRefObject Source)
    {
      if (Source is TRSChartImageArea)
      {
        // The field is written directly, so the conflict clearing in SetImageOptions is skipped.
        FImageOptions = (Source as TRSChartImageArea).ImageOptions;
        FImage.Assign((Source as TRSChartImageArea).Image);
      }
      base.Assign(Source);
    }

    public override void Dispose()
    {
      // The Disposed_ guard makes repeated Dispose calls do nothing.
      if (!Disposed_)
      {
        Image.Free();
        base.Dispose();
        Disposed_ = true;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public TPicture Image
    {
      get
      {
        TPicture Result = default;
        Result = FImage;
        return Result;
      }
      [param: In()]
      set
      {
        SetImage(value);
      }
    }

    [System.ComponentModel.Browsable(false)]
    public TImageOptions ImageOptions
    {
      get
      {
        TImageOptions Result = default;
        Result = FImageOptions;
        return Result;
      }
      set
      {
        SetImageOptions(value);
      }
    }

    [ComVisibleAttribute(false)]
    [CLSCompliant(false)]
    public class ImageAreaFactory : TRSChartGraphicArea.GraphicAreaMetaClass
    {
      public static ImageAreaFactory Instance = new ImageAreaFactory();
      public ImageAreaFactory() : base()
      {
        // Records the created type and its parent metaclass so that CreateInstance produces image
        // areas.
        FInstanceTypeHandle = typeof(TRSChartImageArea).TypeHandle;
        FClassParent = TRSChartGraphicArea.GraphicAreaMetaClass.Instance;
      }

      public override object CreateInstance()
      {
        object Result = new TRSChartImageArea();
        return Result;
      }
    }
  }
}
