/*
 * Draws a chart title or footer band: a strip of the panel rectangle, cut to Height pixels at the
 * top for a header or at the bottom otherwise, with the base image area painted into it and then
 * Text written with Font and aligned within the strip. Each property setter stores its field and
 * calls Changed only when the value differs. The font is owned by this object, is copied into
 * rather than replaced, and reports its own edits through SenderChanged. HeaderFactory builds
 * instances, either plain or bound to an owning panel and a header or footer role.
 */
using System;

using Borland.Delphi;

using SolriRio.Common;

namespace SolriRio.Charts
{
  [Borland.Delphi.TUnitName("SolriRio.Charts.RSChartPanel")]
  public partial class TRSChartHeader: TRSChartImageArea
  {
    protected internal Borland.Vcl.TAlignment FAlignment;
    protected internal int FAngle;
    protected internal string FText;
    protected internal Borland.Vcl.TFont FFont;
    /// <summary>
    /// Band height in pixels; InternalDraw takes this many pixels from the top or bottom edge of
    /// the rectangle it is given.
    /// </summary>
    protected internal int FHeight;
    protected internal int FWidth;
    /// <summary>
    /// Chooses the top band and blue text (true) or the bottom band and red text (false); only the
    /// two-argument constructor sets it.
    /// </summary>
    protected internal bool FIsHeader;

    internal void SetAlignment([System.Runtime.InteropServices.In] Borland.Vcl.TAlignment Value)
    {
      if (Value != Alignment)
      {
        FAlignment = Value;
        Changed();
      }
    }

    internal void SetAngle([System.Runtime.InteropServices.In] int Value)
    {
      if (Value != Angle)
      {
        // Only values that differ from the stored angle are reduced modulo 360, so 450 is stored
        // as 90; the font is then rotated to the stored angle, not the raw value.
        FAngle = Value % 360;
        SolriRio.Common.Units.RSGraphics.RotateFont(Font, (float) Angle);
        Changed();
      }
    }

    internal void SetFont([System.Runtime.InteropServices.In] Borland.Vcl.TFont Value)
    {
      // The value is copied into the owned font, so the caller keeps its own font; the rotation is
      // reapplied because the copied font carries the source's orientation.
      FFont.Assign(Value);
      if (Angle != 0)
      {
        SolriRio.Common.Units.RSGraphics.RotateFont(Font, (float) Angle);
      }
    }

    internal void SetText([System.Runtime.InteropServices.In] string Value)
    {
      // Null and the empty string count as equal, so switching between them raises no change.
      if ((Value ?? string.Empty) != (Text ?? string.Empty))
      {
        FText = Value;
        Changed();
      }
    }

    /// <summary>
    /// Height is never allowed below one line of the font, the size of Font.Height (negative
    /// for a character height). A smaller value is clamped to it.
    /// </summary>
    internal void SetHeight([System.Runtime.InteropServices.In] int Value)
    {
      if (Value != Height)
      {
        // Example: Font.Height of -13 and a requested value of 5 give FHeight 13; a request of 20
        // is kept as 20.
        if (Value < System.Math.Abs(Font.Height))
        {
          FHeight = System.Math.Abs(Font.Height);
        }
        else
        {
          FHeight = Value;
        }

        Changed();
      }
    }

    internal void SetWidth([System.Runtime.InteropServices.In] int Value)
    {
      if (Value != Width)
      {
        FWidth = Value;
        Changed();
      }
    }

    protected internal override void InternalDraw([System.Runtime.InteropServices.In] Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect ARect)
    {
      if (IsHeader)
      {
        // Header: the band runs from the given top down Height pixels, e.g. Top 10 and Height 24
        // give Bottom 34.
        ARect.Bottom = ARect.Top + Height;
      }
      else
      {
        // Footer: the band ends at the given bottom and reaches Height pixels up.
        ARect.Top = ARect.Bottom - Height;
      }

      base.InternalDraw(Canvas, ARect);
      // Angles whose remainder mod 180 lies strictly between 45 and 135 count as vertical, e.g. 90
      // and 270 (270 mod 180 = 90) but not 45 or 180.
      bool vertical = Angle % 180 > 45 && Angle % 180 < 135;
      Canvas.Font = Font;
      // The extent is measured after the font is set on the canvas, so the rotated header font is
      // used for measuring.
      Borland.Vcl.TSize textSize = Canvas.TextExtent(Text);
      int x, y;
      switch (Alignment)
      {
        case Borland.Vcl.TAlignment.taLeftJustify:
          x = ARect.Left;
          if (vertical)
          {
            // Vertical left-aligned text is anchored at the bottom of the band so that
            // upward-running text starts at the bottom left corner.
            y = ARect.Bottom - textSize.cy;
          }
          else
          {
            y = ARect.Top;
          }

          break;
        case Borland.Vcl.TAlignment.taRightJustify:
          y = ARect.Top;
          x = ARect.Right - textSize.cx;
          break;
        default:
          // Centred case, e.g. band 0..200 by 0..40 and text 80 by 14: centre (100,20) gives x 60
          // and y 13.
          Borland.Vcl.TPoint center = Borland.Vcl.Units.Types.CenterPoint(ARect);
          x = center.X - textSize.cx / 2;
          y = center.Y - textSize.cy / 2;
          break;
      }

      // TextRect clips to the band, so text longer than the band is cut off at its edges.
      Canvas.TextRect(ARect, x, y, Text);
    }

    protected internal bool IsHeader => FIsHeader;

    protected internal override void Initialize()
    {
      base.Initialize();
      FFont = new TRSDeltaFont();
      // Default height is three times the point size, e.g. 24 pixels for an 8 point font; FFont
      // must exist before this line.
      FHeight = Font.Size * 3;
      FAlignment = Borland.Vcl.TAlignment.taCenter;
      // The background image is stretched over the band instead of being centred, and the clear
      // brush leaves the area behind it unfilled.
      ImageOptions &= ~TImageOptions.ioCenter;
      ImageOptions |= TImageOptions.ioStretch;
      Brush.Style = Borland.Vcl.TBrushStyle.bsClear;
    }

    protected internal override void InitializeEvents()
    {
      base.InitializeEvents();
      // Edits to the font, including ones made through the Font getter, are reported through
      // SenderChanged.
      FFont.OnChange = SenderChanged;
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public partial class HeaderFactory: TRSChartImageArea.ImageAreaFactory
    {
      public static HeaderFactory Instance;
      /// <summary>
      /// Creates a header (true) or footer (false) bound to the given panel; the parameterless
      /// overload builds one with no owner.
      /// </summary>
      public virtual object CreateInstance(TRSCustomChartPanel AOwner, bool IsHeader)
      {
        object i = new TRSChartHeader(AOwner, IsHeader);
        return i;
      }

      public override object CreateInstance()
      {
        object i = new TRSChartHeader();
        return i;
      }

      static HeaderFactory()
      {
        Instance = new TRSChartHeader.HeaderFactory();
        // Creating the factory also runs the TRSChartHeader class constructor, which in turn runs
        // the RSChartPanel unit's class constructor.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSChartHeader).TypeHandle);
      }

      public HeaderFactory()
      {
        FInstanceTypeHandle = typeof(TRSChartHeader).TypeHandle;
        // Chains this factory to the image area factory as its parent class.
        FClassParent = TRSChartImageArea.ImageAreaFactory.Instance;
      }
    }

    public override void Assign(System.MarshalByRefObject Source)
    {
      if (Source is TRSChartHeader)
      {
        // Fields are written directly, bypassing the setters, so no per-field Changed is raised
        // and the angle is stored as given; the font is copied with its own orientation.
        FAngle = (Source as TRSChartHeader).Angle;
        FText = (Source as TRSChartHeader).Text;
        FAlignment = (Source as TRSChartHeader).Alignment;
        FHeight = (Source as TRSChartHeader).Height;
        FWidth = (Source as TRSChartHeader).Width;
        FFont.Assign((Source as TRSChartHeader).Font);
      }

      // The base copy runs last, for both header and non-header sources.
      base.Assign(Source);
    }

    public TRSChartHeader(TRSCustomChartPanel AOwner, bool IsHeader)
    {
      FIsHeader = IsHeader;
      if (AOwner != default(TRSCustomChartPanel))
      {
        // The owner's font is copied in through SetFont; the colour set below then overrides the
        // copied colour.
        Font = AOwner.Font;
      }

      if (IsHeader)
      {
        Font.Color = Borland.Vcl.TColor.clBlue;
      }
      else
      {
        Font.Color = Borland.Vcl.TColor.clRed;
      }

      if (AOwner != default(TRSCustomChartPanel))
      {
        (Font as TRSDeltaFont).UpdateDeltas(AOwner.Font);
      }
    }

    public override void Dispose()
    {
      // The Disposed_ flag turns repeated calls into no-ops, so the owned font is freed only once.
      if (!Disposed_)
      {
        Font.Free();
        base.Dispose();
        Disposed_ = true;
      }
    }

    [System.ComponentModel.DefaultValue(Borland.Vcl.TAlignment.taCenter)]
    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TAlignment Alignment
    {
      get
      {
        Borland.Vcl.TAlignment i = FAlignment;
        return i;
      }

      [param: System.Runtime.InteropServices.In]
      set
      {
        SetAlignment(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int Angle
    {
      get
      {
        int i = FAngle;
        return i;
      }

      [param: System.Runtime.InteropServices.In]
      set
      {
        SetAngle(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    public string Text
    {
      get
      {
        string i = FText;
        return i;
      }

      [param: System.Runtime.InteropServices.In]
      set
      {
        SetText(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TFont Font
    {
      get
      {
        Borland.Vcl.TFont i = FFont;
        return i;
      }

      [param: System.Runtime.InteropServices.In]
      set
      {
        SetFont(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    public int Height
    {
      get
      {
        int i = FHeight;
        return i;
      }

      [param: System.Runtime.InteropServices.In]
      set
      {
        SetHeight(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    public int Width
    {
      get
      {
        int i = FWidth;
        return i;
      }

      [param: System.Runtime.InteropServices.In]
      set
      {
        SetWidth(value);
      }
    }

    /// <summary>
    /// Brush, Pen, Image, ImageOptions and Visible only forward to the base members and are
    /// redeclared to mark them browsable.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TBrush Brush
    {
      get
      {
        Borland.Vcl.TBrush i = base.Brush;
        return i;
      }

      [param: System.Runtime.InteropServices.In]
      set
      {
        base.Brush = value;
      }
    }

    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TPen Pen
    {
      get
      {
        Borland.Vcl.TPen i = base.Pen;
        return i;
      }

      [param: System.Runtime.InteropServices.In]
      set
      {
        base.Pen = value;
      }
    }

    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TPicture Image
    {
      get
      {
        Borland.Vcl.TPicture i = base.Image;
        return i;
      }

      [param: System.Runtime.InteropServices.In]
      set
      {
        base.Image = value;
      }
    }

    [System.ComponentModel.Browsable(true)]
    public TImageOptions ImageOptions
    {
      get
      {
        TImageOptions i = base.ImageOptions;
        return i;
      }

      set
      {
        base.ImageOptions = value;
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

    static TRSChartHeader()
    {
      // Runs the RSChartPanel unit's class constructor before this type is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
    }

    public TRSChartHeader()
    {
    }
  }
}
