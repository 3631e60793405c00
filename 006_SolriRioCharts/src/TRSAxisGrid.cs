/*
 * Draws a chart axis's major and minor grid lines and tick marks into a rectangle. The setters
 * clamp negative lengths and counts to zero and call Changed only when the value differs. Edits to
 * the three owned pens are routed to SenderChanged. InternalDraw first asks ShouldDrawMajorTicks
 * and ShouldDrawMinorTicks what is due. CalculateTickLayout then fills an AxisTickLayout with the
 * start point, per-step offsets, tick offsets and grid line length for the axis side. InternalDraw
 * walks that layout across the rectangle. VisibleChanged mirrors visibility into the owning axis's
 * axShowGrid option.
 */
namespace SolriRio.Charts
{
  using SolriRio.Charts.Units;
  using SolriRio.Common;
  using SolriRio.Common.Units;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using Borland.Delphi;
  using Borland.Delphi.Units;
  using System;
  [Borland.Delphi.TUnitName("SolriRio.Charts.RSChartPanel")]
  public partial class TRSAxisGrid : TRSChartGraphic
  {
    /// <summary>
    /// Negative values are stored as zero. Changed runs only when the incoming value differs from
    /// the current one.
    /// </summary>
    internal void SetInnerLength([System.Runtime.InteropServices.In] int Value)
    {
      if (Value != InnerLength)
      {
        if (Value < 0)
        {
          FInnerLength = 0;
        }
        else
        {
          FInnerLength = Value;
        }
        Changed();
      }
    }

    /// <summary>
    /// Copies the given pen's settings into the grid's own pen rather than keeping the caller's
    /// object, so the grid keeps ownership of FGridPen and its OnChange wiring. The same applies to
    /// the minor grid pen and the ticks pen setters.
    /// </summary>
    internal void SetGridPen([System.Runtime.InteropServices.In] TPen Value)
    {
      FGridPen.Assign(Value);
    }

    internal void SetMinorGridPen([System.Runtime.InteropServices.In] TPen Value)
    {
      FMinorGridPen.Assign(Value);
    }

    /// <summary>
    /// A count of zero turns off minor ticks and minor grid lines, because both
    /// ShouldDrawMinorTicks and the minor loop in InternalDraw depend on a positive count.
    /// </summary>
    internal void SetMinorTickCount([System.Runtime.InteropServices.In] int Value)
    {
      if (Value != MinorTickCount)
      {
        if (Value < 0)
        {
          FMinorTickCount = 0;
        }
        else
        {
          FMinorTickCount = Value;
        }
        Changed();
      }
    }

    internal void SetTickLength([System.Runtime.InteropServices.In] int Value)
    {
      if (Value != TickLength)
      {
        if (Value < 0)
        {
          FTickLength = 0;
        }
        else
        {
          FTickLength = Value;
        }
        Changed();
      }
    }

    internal void SetMinorTickLength([System.Runtime.InteropServices.In] int Value)
    {
      if (Value != MinorTickLength)
      {
        if (Value < 0)
        {
          FMinorTickLength = 0;
        }
        else
        {
          FMinorTickLength = Value;
        }
        Changed();
      }
    }

    /// <summary>
    /// Stores the flag set as given, without clamping, and notifies through Changed only on a real
    /// difference.
    /// </summary>
    internal void SetDrawOptions([System.Runtime.InteropServices.In] TAxisDrawGridOptions Value)
    {
      if (Value != DrawOptions)
      {
        FDrawOptions = Value;
        Changed();
      }
    }

    internal void SetTicksPen([System.Runtime.InteropServices.In] TPen Value)
    {
      FTicksPen.Assign(Value);
    }

    /// <summary>
    /// Draws major grid lines and major ticks at each step of MajorGridInterval, then
    /// MinorTickCount minor lines and ticks evenly spaced between them. Nothing is drawn when
    /// DrawOptions is zero or when neither ticks nor grid lines are due.
    /// </summary>
    protected internal override void InternalDraw([System.Runtime.InteropServices.In] TCanvas Canvas, TRect ARect)
    {
      // The layout starts with only the drawing rectangle set; CalculateTickLayout fills in every
      // other part before it is read.
      AxisTickLayout Layout = default(AxisTickLayout);
      Layout.ARect = ARect;
      int I;
      bool DrawMinorTicks;
      TRSPoint MinorPt;
      bool DrawMajorTicks = ShouldDrawMajorTicks();
      DrawMinorTicks = ShouldDrawMinorTicks();
      if (DrawOptions != 0)
      {
        // Grid lines require Visible here. The tick tests already include Visible, so a hidden
        // grid draws nothing.
        if (DrawMajorTicks || DrawMinorTicks || Visible && (DrawOptions & (TAxisDrawGridOptions.goDrawMajorGrid | TAxisDrawGridOptions.goDrawMinorGrid)) != 0)
        {
          // This may also write MajorGridInterval back when it is zero, so that value persists on
          // the object after the first draw.
          CalculateTickLayout(this, ref Layout);
          // PtInRect counts the left and top edges as inside and the right and bottom edges as
          // outside. That is why a negative interval starts the walk one pixel in from the far
          // edge.
          while (Borland.Vcl.Units.Types.PtInRect(Layout.ARect, RSGraphics.RSPointToPoint(Layout.MajPt)))
          {
            if ((DrawOptions & TAxisDrawGridOptions.goDrawMajorGrid) == TAxisDrawGridOptions.goDrawMajorGrid)
            {
              Canvas.Pen = GridPen;
              Canvas.MoveTo((int) Math.Round(Layout.MajPt.X), (int) Math.Round(Layout.MajPt.Y));
              // The grid line runs from the major point by LineLength, which reaches the opposite
              // edge of the rectangle.
              Canvas.LineTo(Canvas.PenPos.X + Layout.LineLength.X, Canvas.PenPos.Y + Layout.LineLength.Y);
            }
            if (DrawMajorTicks)
            {
              Canvas.Pen = TicksPen;
              // The tick spans MajorTickLine's two corners relative to the major point. For a left
              // axis with TickLength 4 and InnerLength 0, it runs from x-4 to x.
              Canvas.MoveTo((int) Math.Round(Layout.MajPt.X) + Layout.MajorTickLine.TopLeft.X, (int) Math.Round(Layout.MajPt.Y) + Layout.MajorTickLine.TopLeft.Y);
              Canvas.LineTo((int) Math.Round(Layout.MajPt.X) + Layout.MajorTickLine.BottomRight.X, (int) Math.Round(Layout.MajPt.Y) + Layout.MajorTickLine.BottomRight.Y);
            }
            // Minor points are computed whenever either minor ticks or minor grid lines are
            // wanted.
            if (DrawMinorTicks || (DrawOptions & TAxisDrawGridOptions.goDrawMinorGrid) == TAxisDrawGridOptions.goDrawMinorGrid)
            {
              MinorPt = RSGraphics.RSPoint(checked(Layout.MajPt.X + Layout.dX), checked(Layout.MajPt.Y + Layout.dY));
              // If even the first minor point falls outside the rectangle, the whole walk ends,
              // including the remaining major points.
              if (!Borland.Vcl.Units.Types.PtInRect(Layout.ARect, RSGraphics.RSPointToPoint(MinorPt)))
              {
                break;
              }
              unchecked
              {
                // Only the first minor point is tested against the rectangle; the rest of the run
                // is drawn without that test. With MajorGridInterval 40 and MinorTickCount 3, the
                // step is 10, so minors fall at +10, +20 and +30.
                for (I = 0; I < MinorTickCount; I++)
                {
                  if ((DrawOptions & TAxisDrawGridOptions.goDrawMinorGrid) == TAxisDrawGridOptions.goDrawMinorGrid)
                  {
                    Canvas.Pen = MinorGridPen;
                    Canvas.MoveTo((int) Math.Round(MinorPt.X), (int) Math.Round(MinorPt.Y));
                    Canvas.LineTo(Canvas.PenPos.X + Layout.LineLength.X, Canvas.PenPos.Y + Layout.LineLength.Y);
                  }
                  if (DrawMinorTicks)
                  {
                    Canvas.Pen = TicksPen;
                    // MinorTickLine has one corner left at zero, so a minor tick always ends on
                    // the axis point and extends only outward.
                    Canvas.MoveTo((int) Math.Round(MinorPt.X) + Layout.MinorTickLine.TopLeft.X, (int) Math.Round(MinorPt.Y) + Layout.MinorTickLine.TopLeft.Y);
                    Canvas.LineTo((int) Math.Round(MinorPt.X) + Layout.MinorTickLine.BottomRight.X, (int) Math.Round(MinorPt.Y) + Layout.MinorTickLine.BottomRight.Y);
                  }
                  MinorPt.X = checked(MinorPt.X + Layout.dX);
                  MinorPt.Y = checked(MinorPt.Y + Layout.dY);
                }
              }
            }
            // dXX and dYY move the point by one full interval; one of them is zero, so the walk
            // follows a single direction.
            Layout.MajPt.X = checked(Layout.MajPt.X + Layout.dXX);
            Layout.MajPt.Y = checked(Layout.MajPt.Y + Layout.dYY);
          }
        }
      }
    }

    /// <summary>
    /// A major tick is due if it can extend outward (TickLength) or inward (InnerLength), so either
    /// length being positive is enough.
    /// </summary>
    protected internal bool ShouldDrawMajorTicks()
    {
      bool Result;
      if (!Visible || (TickLength <= 0 && InnerLength <= 0 || (DrawOptions & TAxisDrawGridOptions.goDrawTickMarks) == 0))
      {
        Result = false;
      }
      else
      {
        Result = true;
      }
      return Result;
    }

    protected internal bool ShouldDrawMinorTicks()
    {
      bool Result;
      // Minor ticks have no inward part, so they need a positive MinorTickLength and at least one
      // minor per interval.
      if (!Visible || MinorTickLength <= 0 || MinorTickCount <= 0 || (DrawOptions & TAxisDrawGridOptions.goDrawTickMarks) == 0)
      {
        Result = false;
      }
      else
      {
        Result = true;
      }
      return Result;
    }

    /// <summary>
    /// Keeps the owning axis's axShowGrid option in step with this grid's Visible state; nothing
    /// happens while no axis is attached.
    /// </summary>
    protected internal override void VisibleChanged()
    {
      base.VisibleChanged();
      if (Axis != null)
      {
        if (Visible)
        {
          Axis.Options = (TAxisOptions) ((byte) (Axis.Options | TAxisOptions.axShowGrid));
        }
        else
        {
          Axis.Options = Axis.Options & ~TAxisOptions.axShowGrid;
        }
      }
    }

    /// <summary>
    /// Offset in pixels of the axis line from the rectangle edge on the axis side;
    /// CalculateTickLayout adds or subtracts it to place the first major point.
    /// </summary>
    protected internal int AxisLine
    {
      get
      {
        int Result = FAxisLine;
        return Result;
      }
      set
      {
        FAxisLine = value;
      }
    }

    /// <summary>
    /// Distance in pixels between major points. Zero is replaced by the full width or height of the
    /// rectangle, which yields a single major point. A negative value walks back from the far edge.
    /// </summary>
    protected internal float MajorGridInterval
    {
      get
      {
        float Result = FMajorGridInterval;
        return Result;
      }
      set
      {
        FMajorGridInterval = value;
      }
    }

    /// <summary>
    /// Fields are written directly rather than through the setters, so no per-field Changed call
    /// happens. Axis, AxisLine and MajorGridInterval are not copied.
    /// </summary>
    public override void Assign(System.MarshalByRefObject Source)
    {
      if (Source is TRSAxisGrid)
      {
        FMinorTickCount = (Source as TRSAxisGrid).MinorTickCount;
        FDrawOptions = (Source as TRSAxisGrid).DrawOptions;
        FInnerLength = (Source as TRSAxisGrid).InnerLength;
        FTickLength = (Source as TRSAxisGrid).TickLength;
        FMinorTickLength = (Source as TRSAxisGrid).MinorTickLength;
        // Pens are copied through TPen.Assign, so the target keeps its own pen objects and their
        // SenderChanged wiring.
        FMinorGridPen.Assign((Source as TRSAxisGrid).MinorGridPen);
        FGridPen.Assign((Source as TRSAxisGrid).GridPen);
        FTicksPen.Assign((Source as TRSAxisGrid).TicksPen);
      }
      base.Assign(Source);
    }

    public TRSAxisGrid(TRSChartAxis AOwner)
    {
      // These defaults match the DefaultValue attributes on MinorTickCount, TickLength and
      // MinorTickLength; InnerLength stays at zero.
      FMinorTickCount = 3;
      FTickLength = 4;
      FDrawOptions = TAxisDrawGridOptions.goDrawMajorGrid | TAxisDrawGridOptions.goDrawTickMarks;
      FMinorTickLength = 2;
      FGridPen = new TPen();
      FGridPen.Style = Borland.Vcl.TPenStyle.psDot;
      // Each owned pen reports its own property changes through SenderChanged, so restyling a pen
      // in place is noticed like a setter call.
      FGridPen.OnChange = new TNotifyEvent(SenderChanged);
      FMinorGridPen = new TPen();
      FMinorGridPen.Color = (TColor) (-16777205);
      FMinorGridPen.OnChange = new TNotifyEvent(SenderChanged);
      FTicksPen = new TPen();
      FTicksPen.Color = (TColor) 8421504;
      FTicksPen.OnChange = new TNotifyEvent(SenderChanged);
      // The owning axis is fixed here; the Axis property has no setter.
      FAxis = AOwner;
    }

    public override void Dispose()
    {
      // The Disposed_ flag makes repeat calls do nothing, so the pens are freed once and before
      // the base cleanup.
      if (!Disposed_)
      {
        GridPen.Free();
        MinorGridPen.Free();
        TicksPen.Free();
        base.Dispose();
        Disposed_ = true;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public TRSChartAxis Axis
    {
      get
      {
        TRSChartAxis Result = FAxis;
        return Result;
      }
    }

    [System.ComponentModel.DefaultValue(3)]
    [System.ComponentModel.Browsable(true)]
    public int MinorTickCount
    {
      get
      {
        int Result = FMinorTickCount;
        return Result;
      }
      set
      {
        SetMinorTickCount(value);
      }
    }

    [System.ComponentModel.DefaultValue((short) 5)]
    [System.ComponentModel.Browsable(true)]
    public TAxisDrawGridOptions DrawOptions
    {
      get
      {
        TAxisDrawGridOptions Result = FDrawOptions;
        return Result;
      }
      set
      {
        SetDrawOptions(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    public TPen GridPen
    {
      get
      {
        TPen Result = FGridPen;
        return Result;
      }
      set
      {
        SetGridPen(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    public TPen MinorGridPen
    {
      get
      {
        TPen Result = FMinorGridPen;
        return Result;
      }
      set
      {
        SetMinorGridPen(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    public TPen TicksPen
    {
      get
      {
        TPen Result = FTicksPen;
        return Result;
      }
      set
      {
        SetTicksPen(value);
      }
    }

    [System.ComponentModel.DefaultValue(4)]
    [System.ComponentModel.Browsable(true)]
    public int TickLength
    {
      get
      {
        int Result = FTickLength;
        return Result;
      }
      set
      {
        SetTickLength(value);
      }
    }

    [System.ComponentModel.DefaultValue(2)]
    [System.ComponentModel.Browsable(true)]
    public int MinorTickLength
    {
      get
      {
        int Result = FMinorTickLength;
        return Result;
      }
      set
      {
        SetMinorTickLength(value);
      }
    }

    [System.ComponentModel.DefaultValue(0)]
    [System.ComponentModel.Browsable(true)]
    public int InnerLength
    {
      get
      {
        int Result = FInnerLength;
        return Result;
      }
      set
      {
        SetInnerLength(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short) (-1))]
    public bool Visible
    {
      get
      {
        // Re-exposes the inherited visibility with designer attributes; reads and writes go
        // straight to the base property.
        bool Result = base.Visible;
        return Result;
      }
      set
      {
        base.Visible = value;
      }
    }

    /// <summary>
    /// Forces the class constructor of RSChartPanel to run before this type is used.
    /// </summary>
    static TRSAxisGrid()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
    }

    /// <summary>
    /// Static helper taking the grid as Self; it fills the layout in place through the ref
    /// parameter and may set Self.MajorGridInterval.
    /// </summary>
    private static void CalculateTickLayout([System.Runtime.InteropServices.In] TRSAxisGrid Self, [System.Runtime.InteropServices.In] ref AxisTickLayout Layout)
    {
      // Zeroing MinorTickLine matters because each branch sets only one of its corners, leaving
      // the other at the axis point.
      Layout.MinorTickLine = Types.Rect(0, 0, 0, 0);
      TPoint LeftPt;
      TPoint RightPt;
      TPoint BottomPt;
      TPoint TopPt;
      bool IsVertical = true;
      if (Self.Axis != null)
      {
        TRSChartAxisLocation Location = Self.Axis.Location;
        int InVerticalAxes;
        // Orientation is read as one bit of the VerticalAxes byte mask at the location's ordinal.
        // Ordinals 8 and above can't fit in a byte, so they count as horizontal.
        if ((byte) Location >= 8)
        {
          InVerticalAxes = 0;
        }
        else
        {
          InVerticalAxes = ((byte) RSChartConsts.VerticalAxes) & (1 << (byte) Location);
        }
        IsVertical = InVerticalAxes != 0;
      }
      if (IsVertical)
      {
        if (Self.MajorGridInterval == 0)
        {
          Self.MajorGridInterval = (float) (Layout.ARect.Bottom - Layout.ARect.Top);
        }
        Layout.dX = 0;
        Layout.dXX = 0;
        Layout.dYY = Self.MajorGridInterval;
        // On vertical axes, points march down in Y. The minor step divides the interval into
        // MinorTickCount + 1 equal parts, for example 40 / (3 + 1) = 10.
        Layout.dY = (float) ((double) Self.MajorGridInterval / (Self.MinorTickCount + 1));
        if (Self.Axis.Location == TRSChartAxisLocation.caLeft)
        {
          Layout.MajPt = RSGraphics.RSPoint(Layout.ARect.Left + Self.AxisLine, Layout.ARect.Top);
          LeftPt = RSGraphics.RSPointToPoint(Layout.MajPt);
          Layout.MajorTickLine.TopLeft = Types.Point(-Self.TickLength, 0);
          Layout.MinorTickLine.TopLeft = Types.Point(-Self.MinorTickLength, 0);
          Layout.MajorTickLine.BottomRight = Types.Point(Self.InnerLength, 0);
          // The grid line spans from the axis line to the right edge. With Left 10, Right 210 and
          // AxisLine 5, the start is x = 15 and the length is 195.
          Layout.LineLength = Types.Point(Layout.ARect.Right - LeftPt.X, 0);
        }
        else
        {
          // Mirror of the left case: ticks point right, the inner part points left, and the grid
          // line runs back to the left edge.
          Layout.MajPt = RSGraphics.RSPoint(Layout.ARect.Right - Self.AxisLine, Layout.ARect.Top);
          RightPt = RSGraphics.RSPointToPoint(Layout.MajPt);
          Layout.MajorTickLine.TopLeft = Types.Point(Self.TickLength, 0);
          Layout.MinorTickLine.BottomRight = Types.Point(Self.MinorTickLength, 0);
          Layout.MajorTickLine.BottomRight = Types.Point(-Self.InnerLength, 0);
          Layout.LineLength = Types.Point(-(RightPt.X - Layout.ARect.Left), 0);
        }
        if (Self.MajorGridInterval < 0)
        {
          // A negative interval walks upward, so the walk starts on the last pixel row that
          // PtInRect still accepts.
          Layout.MajPt.Y = Layout.ARect.Bottom - 1;
        }
      }
      else
      {
        if (Self.MajorGridInterval == 0)
        {
          Self.MajorGridInterval = (float) (Layout.ARect.Right - Layout.ARect.Left);
        }
        // On horizontal axes, points march right in X by the same interval split.
        Layout.dX = (float) ((double) Self.MajorGridInterval / (Self.MinorTickCount + 1));
        Layout.dXX = Self.MajorGridInterval;
        Layout.dY = 0;
        Layout.dYY = 0;
        if (Self.Axis.Location == TRSChartAxisLocation.caBottom)
        {
          Layout.MajPt = RSGraphics.RSPoint(Layout.ARect.Left, Layout.ARect.Bottom - Self.AxisLine);
          BottomPt = RSGraphics.RSPointToPoint(Layout.MajPt);
          Layout.MajorTickLine.TopLeft = Types.Point(0, Self.TickLength);
          Layout.MinorTickLine.BottomRight = Types.Point(0, Self.MinorTickLength);
          Layout.MajorTickLine.BottomRight = Types.Point(0, -Self.InnerLength);
          // On a bottom axis, ticks point down, the inner part points up, and the grid line
          // reaches the top edge.
          Layout.LineLength = Types.Point(0, -(BottomPt.Y - Layout.ARect.Top));
        }
        else
        {
          // A top axis mirrors the bottom case: ticks point up and the grid line reaches the
          // bottom edge.
          Layout.MajPt = RSGraphics.RSPoint(Layout.ARect.Left, Layout.ARect.Top + Self.AxisLine);
          TopPt = RSGraphics.RSPointToPoint(Layout.MajPt);
          Layout.MajorTickLine.TopLeft = Types.Point(0, -Self.TickLength);
          Layout.MinorTickLine.TopLeft = Types.Point(0, -Self.MinorTickLength);
          Layout.MajorTickLine.BottomRight = Types.Point(0, Self.InnerLength);
          Layout.LineLength = Types.Point(0, Layout.ARect.Bottom - TopPt.Y);
        }
        if (Self.MajorGridInterval < 0)
        {
          // A negative interval walks leftward, so the walk starts on the last column inside the
          // rectangle.
          Layout.MajPt.X = Layout.ARect.Right - 1;
        }
      }
    }

    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class AxisGridFactory : TRSChartGraphic.ChartGraphicMetaclass
    {
      /// <summary>
      /// Records which type this factory describes and its parent metaclass.
      /// </summary>
      public AxisGridFactory()
      {
        FInstanceTypeHandle = typeof(TRSAxisGrid).TypeHandle;
        FClassParent = TRSChartGraphic.ChartGraphicMetaclass.cj;
      }

      /// <summary>
      /// Creates the factory instance when the type is first initialised and makes sure
      /// TRSAxisGrid's static constructor has also run.
      /// </summary>
      static AxisGridFactory()
      {
        cn = new TRSAxisGrid.AxisGridFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSAxisGrid).TypeHandle);
      }

      /// <summary>
      /// Builds a grid owned by the given axis and returns it untyped, as metaclass-style creation
      /// requires.
      /// </summary>
      public virtual object CreateInstance(TRSChartAxis AOwner)
      {
        object Result = new TRSAxisGrid(AOwner);
        return Result;
      }
    }
  }
}
