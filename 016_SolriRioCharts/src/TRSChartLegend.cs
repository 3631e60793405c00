/*
 * Holds the settings of a chart panel's legend, builds its text lines from the owner panel's
 * charts or from the active chart's points, sizes and places the legend box, and paints it.
 * Setters clamp their values and call Changed, and those that alter which lines appear also set
 * NeedsUpdate. Reading Lines rebuilds the list through GetLegendStrings only while the legend is
 * not Fixed and NeedsUpdate is set. InternalDraw gets the box from BoundsRect, which calls Size,
 * which measures the widest line with GetLongestWidth; each line is then drawn by DrawLegendRect.
 * Brush, pen, margins and shadow report their changes through SenderChanged, wired up in
 * InitializeEvents.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common;
using static SolriRio.Charts.Units.RSChartPanel;

namespace SolriRio.Charts;

public partial class TRSChartLegend : TRSChartLabelMetaData
{
    protected internal TRSLegendAlignment FAlign;
    protected internal int FBoxSize;
    protected internal TBrush FBrush;
    protected internal TPen FPen;
    protected internal int FFirstIndex;
    /// <summary>
    /// When true, Lines is not rebuilt from the charts and keeps whatever strings were assigned to
    /// it.
    /// </summary>
    protected internal bool FFixed;
    protected internal TRSLegendStyle FLegendStyle;
    /// <summary>
    /// Cached legend text. An entry's object, when present, is the TColor used for its swatch box.
    /// </summary>
    protected internal TStrings FLines;
    protected internal TRSObjectRect FMargins;
    protected internal int FMaxRows;
    /// <summary>
    /// Percentage of the available rect width that one item's text may take, kept within 1..100 by
    /// its setter.
    /// </summary>
    protected internal int FMaxWidthPct;
    /// <summary>
    /// Set by setters that change which lines appear, and cleared at the end of GetLegendStrings.
    /// </summary>
    protected internal bool FNeedsUpdate;
    protected internal bool FOverlay;
    protected internal TRSCustomChartPanel FOwner;
    protected internal TRSLegendRectStyle FRectStyle;
    protected internal TRSChartShadow FShadow;
    protected internal TRSLegendTextStyle FTextStyle;

    /// <summary>
    /// The owned object is kept and the new values are copied into it, so the OnChange handler set
    /// in InitializeEvents stays on the same instance. Pen, margins and shadow work the same way.
    /// </summary>
    internal void SetBrush([In] TBrush Value) => FBrush.Assign(Value);

    internal void SetPen([In] TPen Value) => FPen.Assign(Value);

    /// <summary>
    /// Clamps to at least 4 pixels, so 2 becomes 4. The comparison uses the stored value, so
    /// setting 2 while it is already 4 still writes 4 and calls Changed. BoxSize is both the swatch
    /// width and half of the space reserved before each item's text, so it changes layout but not
    /// the line list.
    /// </summary>
    internal void SetBoxSize([In] int Value)
    {
        if (Value != BoxSize)
        {
            if (Value < 4)
            {
                FBoxSize = 4;
            }
            else
            {
                FBoxSize = Value;
            }

            Changed();
        }
    }

    internal void SetFirstIndex([In] int Value)
    {
        if (Value != FirstIndex)
        {
            // FirstIndex is never negative. Negative values become 0. It picks the first line
            // listed, so the lines are marked stale.
            if (Value < 0)
            {
                FFirstIndex = 0;
            }
            else
            {
                FFirstIndex = Value;
            }

            NeedsUpdate = true;
            Changed();
        }
    }

    /// <summary>
    /// The style decides between chart mode and point mode, and whether last values are appended,
    /// so the line list must be rebuilt.
    /// </summary>
    internal void SetLegendStyle([In] TRSLegendStyle Value)
    {
        if (Value != LegendStyle)
        {
            FLegendStyle = Value;
            NeedsUpdate = true;
            Changed();
        }
    }

    internal void SetMargins([In] TRSObjectRect Value) => FMargins.Assign(Value);

    internal void SetMaxRows([In] int Value)
    {
        if (Value != MaxRows)
        {
            // MaxRows is at least 1. It caps the lines, so they are marked stale.
            if (Value < 1)
            {
                FMaxRows = 1;
            }
            else
            {
                FMaxRows = Value;
            }

            NeedsUpdate = true;
            Changed();
        }
    }

    /// <summary>
    /// The text style is passed to each chart's FormatValue, so every formatted line can change.
    /// </summary>
    internal void SetTextStyle([In] TRSLegendTextStyle Value)
    {
        if (Value != TextStyle)
        {
            FTextStyle = Value;
            NeedsUpdate = true;
            Changed();
        }
    }

    /// <summary>
    /// Alignment only affects sizing in Size and placement in BoundsRect, so the lines are not
    /// marked stale.
    /// </summary>
    internal void SetAlign([In] TRSLegendAlignment Value)
    {
        if (Value != Align)
        {
            FAlign = Value;
            Changed();
        }
    }

    /// <summary>
    /// Turning Fixed off marks the lines stale, so the next read of Lines rebuilds them from the
    /// charts. Turning it on keeps the current list exactly as it is.
    /// </summary>
    internal void SetFixed([In] bool Value)
    {
        if (Value != Fixed)
        {
            FFixed = Value;
            if (!Fixed)
            {
                NeedsUpdate = true;
            }

            Changed();
        }
    }

    internal void SetLines([In] TStrings Value)
    {
        FLines.Assign(Value);
        // While the owner panel is in design state, assigned lines are locked by setting Fixed. At
        // run time Fixed is left as it was, so an unfixed legend may replace these strings on a
        // later rebuild once NeedsUpdate is set.
        if (Owner is not null && (TComponentHelper.get_ComponentState(Owner) & TComponentState.csDesigning) != 0)
        {
            Fixed = true;
        }
    }

    /// <summary>
    /// Every reader of Lines, including Size, GetLongestWidth and the drawing code, comes through
    /// here. The rebuild therefore happens lazily, on the first read after a change.
    /// </summary>
    internal TStrings GetLines()
    {
        if (!Fixed && NeedsUpdate)
        {
            GetLegendStrings();
        }

        TStrings result = FLines;
        return result;
    }

    internal void SetOverlay([In] bool Value)
    {
        if (Value != Overlay)
        {
            FOverlay = Value;
            Changed();
        }
    }

    /// <summary>
    /// Lines are streamed only when they are Fixed and not empty; an unfixed list is rebuilt from
    /// the charts instead.
    /// </summary>
    internal bool IsLinesStored()
    {
        int ifResult;
        if (Fixed && Lines.Count > 0)
        {
            ifResult = 1;
        }
        else
        {
            ifResult = 0;
        }

        bool result = ifResult is not 0;
        return result;
    }

    internal bool IsMarginsStored()
    {
        // Margins are streamed only when they differ from DefaultMarginsRect, the same rect
        // Initialize applies.
        bool result = !Borland.Vcl.Units.Types.EqualRect(Margins.BoundsRect, DefaultMarginsRect());
        return result;
    }

    internal void SetShadow([In] TRSChartShadow Value) => FShadow.Assign(Value);

    /// <summary>
    /// Keeps the shadow's shape matched to the box shape, so a rounded legend casts a rounded
    /// shadow. Any other RectStyle value leaves Shadow.Style unchanged.
    /// </summary>
    internal void SetRectStyle([In] TRSLegendRectStyle Value)
    {
        if (Value != RectStyle)
        {
            FRectStyle = Value;
            switch (RectStyle)
            {
                case TRSLegendRectStyle.rsRectangle:
                    Shadow.Style = TRSShapeStyle.ssRectangle;

                    break;
                case TRSLegendRectStyle.rsRoundedRect:
                    Shadow.Style = TRSShapeStyle.ssRoundRect;

                    break;
            }

            Changed();
        }
    }

    /// <summary>
    /// Clamps to 1..100, so 0 becomes 1 and 150 becomes 100. GetLongestWidth uses this value to cap
    /// the column width.
    /// </summary>
    internal void SetMaxWidthPct([In] int Value)
    {
        if (Value != MaxWidthPct)
        {
            if (Value < 1)
            {
                FMaxWidthPct = 1;
            }
            else if (Value > 100)
            {
                FMaxWidthPct = 100;
            }
            else
            {
                FMaxWidthPct = Value;
            }

            Changed();
        }
    }

    protected internal override void InternalDraw([In] TCanvas Canvas, TRect ARect)
    {
        CanvasHolder Z_Chart = default;
        Z_Chart.Canvas = Canvas;
        // The legend font must be on the canvas before BoundsRect runs, because Size and
        // GetLongestWidth measure text with the canvas font.
        Z_Chart.Canvas.Font = Font;
        int I,
            Left,
            Top,
            Rows,
            LongestWidth = default;
        // LongestWidth comes back from the Size call inside BoundsRect, and it becomes the column
        // width for every item drawn below. The box is then shrunk by Margins.
        ARect = ModifyRectByMargins(this.BoundsRect(Z_Chart.Canvas, ARect, ref LongestWidth), Margins, true);
        // Draw in the Shadow rect, not the LegendRect
        if (Shadow.Visible)
        {
            Shadow.Draw(Z_Chart.Canvas, ARect);
            ARect = Shadow.NonShadowRect(ARect);
        }

        // These are set after the shadow is drawn, so the box is filled and outlined with the
        // legend's own Brush and Pen.
        Z_Chart.Canvas.Brush = Brush;
        Z_Chart.Canvas.Pen = Pen;
        switch (RectStyle)
        {
            case TRSLegendRectStyle.rsRectangle:
                Z_Chart.Canvas.Rectangle(ARect);
                break;
            case TRSLegendRectStyle.rsRoundedRect:
                // The corner ellipse is a fifth of the box's width and height. A 100×50 box gets a
                // 20×10 ellipse.
                Z_Chart.Canvas.RoundRect(
                    ARect.Left,
                    ARect.Top,
                    ARect.Right,
                    ARect.Bottom,
                    (ARect.Right - ARect.Left) / 5,
                    (ARect.Bottom - ARect.Top) / 5
                );
                break;
        } // case RectStyle
        // Origin of first item's Rect. Legend Items are drawn on multiple lines if needed.
        Left = ARect.Left + Margins.Left;
        Top = ARect.Top + Margins.Top;
        Rows = 0;
        // Do not paint outside any Rect so onscreen items are not overwritten or covered by Legend Item drawing
        // Implement Windows Clipping
        uint ClipRgn =
            Borland.Vcl.Units.Windows.CreateRectRgn(
                Left,
                Top,
                ARect.Right - Margins.Right,
                ARect.Bottom - Margins.Bottom
            );
        // The clip region is the inner area inside the margins. It is selected only when drawing
        // on the owner panel's canvas; on any other canvas it is created and freed without being
        // used. The finally block clears clipping on the canvas and deletes the region in both
        // cases.
        if (Z_Chart.Canvas.Equals(Owner.Canvas))
        {
            Borland.Vcl.Units.Windows.SelectClipRgn(Z_Chart.Canvas.Handle, ClipRgn);
        }

        try
        {
            // Each item moves Left by LongestWidth + 2·BoxSize. For example, with LongestWidth 60
            // and BoxSize 10 the step is 80; starting at Left 10 with an inner right edge of 250,
            // items go at 10, 90 and 170, then Left reaches 250 and the next item wraps to a new
            // row.
            int stopValue2 = Lines.Count - 1;
            for (I = 0; I <= stopValue2; I++)
            {
                DrawLegendRect(ref Z_Chart, this, I, Left, Top, LongestWidth);
                Left += LongestWidth + (BoxSize * 2);
                if (Left >= ARect.Right - Margins.Right)
                {
                    Rows++;
                    // The row height is TextHeight("A") in the legend font, which matches the
                    // CharHeight that Size uses for the box height.
                    Top += Z_Chart.Canvas.TextHeight("A");
                    Left = ARect.Left + Margins.Left;
                    // Drawing stops once Rows reaches MaxRows. With MaxRows = 10 and three items
                    // per row, the loop stops after the tenth wrap, so at most 30 items are drawn
                    // even if more lines exist.
                    if (Rows == MaxRows)
                    {
                        break;
                    }

                    // Drawing also stops when the next row would start at or below the inner
                    // bottom edge, even if MaxRows has not been reached.
                    if (Top >= ARect.Bottom - Margins.Bottom)
                    {
                        break;
                    }
                }
            }
        }
        finally
        {
            Borland.Vcl.Units.Windows.SelectClipRgn(Z_Chart.Canvas.Handle, 0);
            Borland.Vcl.Units.Windows.DeleteObject(ClipRgn);
        }
    }

    protected internal override void SenderChanged(object Sender)
    {
        // Negative margin sides are raised to 0, so (-3, 5, 2, -1) becomes (0, 5, 2, 0).
        if (Sender.Equals(Margins))
        {
            TRect MarginsChange = Borland.Vcl.Units.Types.Rect(
                Borland.Vcl.Units.Math.MaxIntValue(new int[] { 0, Margins.BoundsRect.Left }),
                Borland.Vcl.Units.Math.MaxIntValue(new int[] { 0, Margins.BoundsRect.Top }),
                Borland.Vcl.Units.Math.MaxIntValue(new int[] { 0, Margins.BoundsRect.Right }),
                Borland.Vcl.Units.Math.MaxIntValue(new int[] { 0, Margins.BoundsRect.Bottom })
            ); // TRect
            // The rect is written back only when a side was clamped. If the write triggers another
            // notification, the second pass finds nothing negative and does not write again.
            if (!Borland.Vcl.Units.Types.EqualRect(MarginsChange, Margins.BoundsRect))
            {
                Margins.BoundsRect = MarginsChange;
            }
        }

        base.SenderChanged(Sender);
    }

    protected internal virtual void GetLegendStrings()
    {
        // The list is rebuilt from scratch on every call. With no Owner it stays empty, and
        // NeedsUpdate is still cleared at the end.
        FLines.Clear();
        if (Owner is not null)
        {
            // The owner adds its own strings first. The MaxRows limit in both loops below counts
            // these lines too: if the owner adds 10 lines and MaxRows is 10, no chart or point
            // lines are added.
            Owner.GetLegendStrings(FLines);
            int J;
            if (IsShowingCharts())
            {
                // J is a chart index starting at FirstIndex. Hidden charts and charts without
                // coShowInLegend are skipped without using a slot.
                for (
                    J = FirstIndex;
                    FLines.Count < MaxRows && J < Owner.Charts.Count;
                    J++
                )
                {
                    if (
                        Owner.Charts[J].Visible
                        && (Owner.Charts[J].Options & TChartOptions.coShowInLegend) != 0
                    )
                    {
                        // The label falls back from the caption, to the component name, to the
                        // chart's class name.
                        string
                            S = default;
                        if (!string.IsNullOrEmpty(Owner.Charts[J].Caption))
                        {
                            S = Owner.Charts[J].Caption;
                        }
                        else if (!string.IsNullOrEmpty(Owner.Charts[J].get_Name()))
                        {
                            S = Owner.Charts[J].get_Name();
                        }
                        else
                        {
                            S = TRSCustomChart.ClassName(
                                TObjectHelper.ClassType(Owner.Charts[J]) as TRSCustomChart.ChartKind
                            );
                        }

                        if (LegendStyle == TRSLegendStyle.lsChartNameAndLastValue && Owner.Charts[J].Values.Count > 0)
                        {
                            // The last value is taken at Values.Count - 1; a chart with no values
                            // is listed by its label alone.
                            S +=
                                " "
                                + FormatValue(
                                    Owner.Charts[J],
                                    Owner.Charts[J].Values.Count - 1
                                );
                        }

                        // Charts that colour each point get no object, so DrawLegendRect draws no
                        // swatch and their text starts at the item's left edge. All other charts
                        // store their Color as the swatch colour.
                        if ((Owner.Charts[J].Options & TChartOptions.coColorEachPoint) != 0)
                        {
                            FLines.Add(S);
                        }
                        else
                        {
                            FLines.AddObject(S, Owner.Charts[J].Color);
                        }
                    }
                }
            }
            else
            {
                // In point mode with no active chart, only the owner's own lines remain.
                if (Owner.Charts.ActiveChart is not null) // If
                {
                    TRSCustomChart ActiveChart = Owner.Charts.ActiveChart;
                    // In point mode the limit is MaxRows lines, as in chart mode.
                    // Invisible points are skipped and do not use a slot.
                    for (
                        J = FirstIndex;
                        FLines.Count < MaxRows
                        && J < ActiveChart.Values.Count;
                        J++
                    )
                    {
                        // Each visible point gets its own colour as the swatch, and its text comes
                        // from FormatValue using TextStyle.
                        if (ActiveChart.Values[J].Visible)
                        {
                            FLines.AddObject(
                                FormatValue(ActiveChart, J),
                                ActiveChart.Values[J].Color
                            );
                        }
                    }
                } // If
            }
        }

        NeedsUpdate = false;
    }

    /// <summary>
    /// Returns the legend's outer size, including margins and the shadow size when the shadow is
    /// visible, and passes back the clamped column width through LongestWidth. Left and right
    /// legends are one column with one text row per line. Top and bottom legends fit as many
    /// columns as the rect width allows and cap the row count at MaxRows.
    /// </summary>
    protected internal TSize Size(
        TCanvas Canvas,
        TRect ARect,
        ref int LongestWidth
    )
    {
        TSize result = default;
        RectCanvasHolder Z_Chart = default;
        Z_Chart.ARect = ARect;
        Z_Chart.Canvas = Canvas;
        LongestWidth = GetLongestWidth(ref Z_Chart, this);
        // Figure out margins in,
        int MarginIn,
            CharHeight = Z_Chart.Canvas.TextHeight("A");
        if (Shadow.Visible)
        {
            MarginIn = Shadow.Size;
        }
        else
        {
            MarginIn = 0;
        }

        int NumWide,
            NumHigh,
            ItemWidth;
        switch (Align)
        {
            case TRSLegendAlignment.laLeft:
            case TRSLegendAlignment.laRight:
                result.cx =
                    Margins.Left
                    + LongestWidth
                    + (BoxSize * 2)
                    + Margins.Right
                    + MarginIn;
                result.cy =
                    Margins.Top
                    + CharHeight * Lines.Count
                    + Margins.Bottom
                    + MarginIn;
                break;

            case TRSLegendAlignment.laBottom:
            case TRSLegendAlignment.laTop:
                NumHigh = Lines.Count;
                ItemWidth =
                    LongestWidth
                    + (BoxSize * 2);
                // For example, a rect width of 300 with an ItemWidth of 80 gives NumWide 3. Seven
                // lines then need Ceil(7 / 3) = 3 rows, and with MaxRows 10 the height is 3 ×
                // CharHeight plus margins and MarginIn.
                NumWide = (Z_Chart.ARect.Right - Z_Chart.ARect.Left) / ItemWidth;
                // A rect narrower than one item gives 0 columns; width 50 with ItemWidth 80 is one
                // example. It is forced to 1 so the division in the height calculation below stays
                // valid and one column is still sized.
                if (NumWide == 0)
                {
                    NumWide = 1;
                }

                result.cx = Margins.Left + ItemWidth * NumWide + Margins.Right + MarginIn;
                result.cy =
                    Margins.Top
                    + CharHeight
                    * Borland.Vcl.Units.Math.MinIntValue(
                        new int[] { MaxRows, Borland.Vcl.Units.Math.Ceil((double)NumHigh / NumWide) }
                    )
                    + Margins.Bottom
                    + MarginIn;
                break;
        }

        return result;
    }

    protected internal override void SetFont([In] TFont Value)
    {
        // After the new font is taken, its deltas are recomputed against the owner panel's font.
        base.SetFont(Value);
        // Update Deltas
        if (Owner is not null)
        {
            (Font as TRSDeltaFont).UpdateDeltas(Owner.Font);
        }
    }

    /// <summary>
    /// These defaults match the DefaultValue attributes on Align, MaxRows, BoxSize, TextStyle and
    /// MaxWidthPct. FNeedsUpdate starts true, so the first read of Lines builds the list.
    /// </summary>
    protected internal override void Initialize()
    {
        base.Initialize();
        FAlign = TRSLegendAlignment.laRight;
        FMaxRows = 10;
        FBoxSize = 10;
        FBrush = new TBrush();
        Brush.Color = TColor.clWhite; // TBrush.Color
        Brush.Style = TBrushStyle.bsSolid; // TBrush.Style
        FPen = new TPen();
        FMargins = new TRSObjectRect();
        Margins.BoundsRect = DefaultMarginsRect();
        FLines = new TStringList();
        FNeedsUpdate = true;
        FTextStyle = TRSLegendTextStyle.ltsValue;
        FShadow = new TRSChartShadow();
        FMaxWidthPct = 25;
        // Alignment starts left-justified, which is also its declared default.
        Alignment = TAlignment.taLeftJustify;
    }

    protected internal override void InitializeEvents()
    {
        // Sends change notifications from the four owned objects to SenderChanged, which clamps
        // negative margins before passing the notification to the base class.
        base.InitializeEvents();
        FBrush.OnChange = SenderChanged; // TNotifyEvent
        FPen.OnChange = SenderChanged; // TNotifyEvent
        FMargins.set_OnChange(SenderChanged); // TNotifyEvent
        FShadow.set_OnChange(SenderChanged); // TNotifyEvent
    }

    protected internal bool NeedsUpdate
    {
        get
        {
            bool result = FNeedsUpdate;
            return result;
        }

        set => FNeedsUpdate = value;
    }

    public override void Assign(MarshalByRefObject Source)
    {
        // Fields are copied directly rather than through the setters, so no clamping is applied
        // and Changed is not called per field. Reading the source's Lines goes through its
        // GetLines, so a stale, unfixed source rebuilds its list before it is copied. base.Assign
        // runs for every source, including ones of other types.
        if (Source is TRSChartLegend)
        {
            FBrush.Assign((Source as TRSChartLegend).Brush);
            FPen.Assign((Source as TRSChartLegend).Pen);
            FMaxRows = (Source as TRSChartLegend).MaxRows;
            FBoxSize = (Source as TRSChartLegend).BoxSize;
            FFirstIndex = (Source as TRSChartLegend).FirstIndex;
            FLegendStyle = (Source as TRSChartLegend).LegendStyle;
            FRectStyle = (Source as TRSChartLegend).RectStyle;
            FTextStyle = (Source as TRSChartLegend).TextStyle;
            FAlign = (Source as TRSChartLegend).Align;
            FLines.Assign((Source as TRSChartLegend).Lines);
            FFixed = (Source as TRSChartLegend).Fixed;
            FNeedsUpdate = (Source as TRSChartLegend).NeedsUpdate;
            FMargins.Assign((Source as TRSChartLegend).Margins);
            FShadow.Assign((Source as TRSChartLegend).Shadow);
        }

        base.Assign(Source);
    }

    [Browsable(false)]
    public TRSCustomChartPanel Owner
    {
        get { TRSCustomChartPanel result = FOwner; return result; }
    }

    [DefaultValue(TAlignment.taLeftJustify)]
    [Browsable(true)]
    public new TAlignment Alignment
    {
        get { TAlignment result = base.Alignment; return result; }

        [param: In] set => base.Alignment = value;
    }

    [Browsable(true)]
    [DefaultValue(0)]
    public new int Angle
    {
        get { int result = base.Angle; return result; }

        [param: In] set => base.Angle = value;
    }

    [Browsable(true)]
    public new TFont Font
    {
        get { TFont result = base.Font; return result; }

        [param: In] set => base.Font = value;
    }

    [Browsable(true)]
    public new bool Visible
    {
        get { bool result = base.Visible; return result; }

        [param: In] set => base.Visible = value;
    }

    [Browsable(true)]
    [DefaultValue(TRSLegendAlignment.laRight)]
    public TRSLegendAlignment Align
    {
        get { TRSLegendAlignment result = FAlign; return result; }

        [param: In] set => SetAlign(value);
    }

    [Browsable(true)]
    [DefaultValue(10)]
    public int BoxSize
    {
        get { int result = FBoxSize; return result; }

        [param: In] set => SetBoxSize(value);
    }

    [Browsable(true)]
    [DefaultValue(false)]
    public bool Fixed
    {
        get { bool result = FFixed; return result; }

        [param: In] set => SetFixed(value);
    }

    [Browsable(true)]
    [DefaultValue(0)]
    public int FirstIndex
    {
        get { int result = FFirstIndex; return result; }

        [param: In] set => SetFirstIndex(value);
    }

    public TRSObjectRect Margins { get => FMargins; [param: In] set => SetMargins(value); }

    public bool stored_Margins()
    {
        bool result = IsMarginsStored();
        return result;
    }

    [Browsable(true)]
    [DefaultValue(10)]
    public int MaxRows
    {
        get { int result = FMaxRows; return result; }

        [param: In] set => SetMaxRows(value);
    }

    public TStrings Lines { get => GetLines(); [param: In] set => SetLines(value); }

    public bool stored_Lines()
    {
        bool result = IsLinesStored();
        return result;
    }

    [Browsable(true)]
    public TBrush Brush
    {
        get { TBrush result = FBrush; return result; }

        [param: In] set => SetBrush(value);
    }

    [Browsable(true)]
    public TPen Pen
    {
        get { TPen result = FPen; return result; }

        [param: In] set => SetPen(value);
    }

    [Browsable(true)]
    public TRSChartShadow Shadow
    {
        get { TRSChartShadow result = FShadow; return result; }

        [param: In] set => SetShadow(value);
    }

    [Browsable(true)]
    [DefaultValue(false)]
    public bool Overlay
    {
        get { bool result = FOverlay; return result; }

        [param: In] set => SetOverlay(value);
    }

    [Browsable(true)]
    [DefaultValue(TRSLegendStyle.lsAutomatic)]
    public TRSLegendStyle LegendStyle
    {
        get { TRSLegendStyle result = FLegendStyle; return result; }

        [param: In] set => SetLegendStyle(value);
    }

    [Browsable(true)]
    [DefaultValue(TRSLegendRectStyle.rsRectangle)]
    public TRSLegendRectStyle RectStyle
    {
        get { TRSLegendRectStyle result = FRectStyle; return result; }

        [param: In] set => SetRectStyle(value);
    }

    [Browsable(true)]
    [DefaultValue(TRSLegendTextStyle.ltsValue)]
    public TRSLegendTextStyle TextStyle
    {
        get { TRSLegendTextStyle result = FTextStyle; return result; }

        [param: In] set => SetTextStyle(value);
    }

    [Browsable(true)]
    [DefaultValue(25)]
    public int MaxWidthPct
    {
        get { int result = FMaxWidthPct; return result; }

        [param: In] set => SetMaxWidthPct(value);
    }

    public TRSChartLegend(TRSCustomChartPanel AOwner)
    {
        // The owner must be stored first, because SetFont and GetLegendStrings use it. Its font is
        // then copied so the legend starts from the panel's font and the deltas start from it.
        FOwner = AOwner;
        if (Owner is not null)
        {
            Font.Assign(Owner.Font);
            (Font as TRSDeltaFont).UpdateDeltas(Owner.Font);
        }
    }

    /// <summary>
    /// Leaves Owner null. GetLegendStrings then produces an empty list, IsShowingCharts returns
    /// false, and SetLines never locks the lines.
    /// </summary>
    public TRSChartLegend()
    {
    }

    public override void Dispose()
    {
        // Disposed_ makes repeated calls do nothing. The owned objects are freed before the base
        // class is disposed.
        if (!Disposed_)
        {
            Brush.Free();
            Pen.Free();
            Margins.Free();
            Shadow.Free();
            Lines.Free();
            base.Dispose();
            Disposed_ = true;
        }
    }

    /// <summary>
    /// Places the Size box inside ARect according to Align, adding Margins once more on top of the
    /// margins already counted in Size. Left and right legends are anchored at the top corners. For
    /// example, a 400-wide ARect with cx 100 and margins of 5 puts a right-aligned box at 290..400.
    /// Top and bottom legends are centred on ARect's middle using cx alone, so with centre 200 the
    /// box spans 150..250.
    /// </summary>
    public TRect BoundsRect(
        [In] TCanvas Canvas,
        TRect ARect,
        ref int LongestWidth
    )
    {
        TRect result = default;
        TSize MyBoundsSize = Size(Canvas, ARect, ref LongestWidth);
        TPoint MyCenter = Borland.Vcl.Units.Types.CenterPoint(ARect);
        switch (Align)
        {
            case TRSLegendAlignment.laLeft:
                result =
                    Borland.Vcl.Units.Types.Rect(ARect.Left,
                        ARect.Top,
                        ARect.Left + MyBoundsSize.cx + Margins.Left + Margins.Right,
                        ARect.Top + MyBoundsSize.cy + Margins.Top + Margins.Bottom
                    );
                break;
            case TRSLegendAlignment.laRight:
                result =
                    Borland.Vcl.Units.Types.Rect(
                        ARect.Right - (MyBoundsSize.cx + Margins.Left + Margins.Right),
                        ARect.Top,
                        ARect.Right,
                        ARect.Top + MyBoundsSize.cy + Margins.Top + Margins.Bottom
                    );
                break;
            case TRSLegendAlignment.laBottom:
                result =
                    Borland.Vcl.Units.Types.Rect(
                        MyCenter.X - (MyBoundsSize.cx / 2),
                        ARect.Bottom - (MyBoundsSize.cy + Margins.Top + Margins.Bottom),
                        MyCenter.X + (MyBoundsSize.cx / 2),
                        ARect.Bottom
                    );
                break;
            case TRSLegendAlignment.laTop:
                result =
                    Borland.Vcl.Units.Types.Rect(
                        MyCenter.X - (MyBoundsSize.cx / 2),
                        ARect.Top,
                        MyCenter.X + (MyBoundsSize.cx / 2),
                        ARect.Top + MyBoundsSize.cy + Margins.Top + Margins.Bottom
                    );
                break;
        }

        return result;
    }

    /// <summary>
    /// Index must be a valid point index of Chart. The legend's TextStyle decides the formatting.
    /// </summary>
    public string FormatValue(TRSCustomChart Chart, int Index)
    {
        string result = Chart.FormatValue(Chart.Values[Index], TextStyle);
        return result;
    }

    /// <summary>
    /// Both chart-name styles always list charts. Automatic lists charts only when the owner exists
    /// and more than one chart is visible, so a single visible chart has its points listed instead.
    /// Any other style lists points.
    /// </summary>
    public bool IsShowingCharts()
    {
        int isratxResult;
        switch (LegendStyle)
        {
            case TRSLegendStyle.lsChartNames:
            {
                isratxResult = 1;
                break;
            }
            case TRSLegendStyle.lsChartNameAndLastValue:
            {
                isratxResult = 1;
                break;
            }
            default:
            {
                if (Owner is not null && LegendStyle is TRSLegendStyle.lsAutomatic && (Owner.Charts.NumVisible is > 1))
                {
                    isratxResult = 1;
                    break;
                }

                isratxResult = 0;
                break;
            }
        }

        bool result = isratxResult is not 0;
        return result;
    }

    /// <summary>
    /// Left and Top are the item's origin, and TextWidth is the column width taken from
    /// GetLongestWidth.
    /// </summary>
    private static void DrawLegendRect(ref CanvasHolder Holder, TRSChartLegend Self, int Index, int Left, int Top, int TextWidth)
    {
        // A swatch is drawn only for lines that carry a colour object.
        if (Self.Lines.get_Objects(Index) != null)
        {
            TColor OldColor = Holder.Canvas.Brush.Color;
            Holder.Canvas.Brush.Color = (TColor)Self.Lines.get_Objects(Index);
            // The swatch is BoxSize wide and runs from Top+1 to Top+TextHeight−2. With a text
            // height of 16 it is 13 pixels tall.
            Holder.Canvas.Rectangle(Left, Top + 1, Left + Self.BoxSize, Top + Holder.Canvas.TextHeight("A") - 2);
            // The brush colour is restored so later items are painted with the legend brush colour
            // again. The text then starts 2·BoxSize to the right of the swatch.
            Holder.Canvas.Brush.Color = OldColor;
            Left += Self.BoxSize * 2;
        }

        // Right and centre alignment position the text within the column. A column of 60 with text
        // 40 wide starts the text at Left+20 when right-aligned and at Left+10 when centred.
        switch (Self.Alignment)
        {
            case TAlignment.taLeftJustify:
                Holder.Canvas.TextOut(Left, Top, Self.Lines.get_Strings(Index));
                break;
            case TAlignment.taRightJustify:
                Holder.Canvas.TextOut(
                    Left + TextWidth - Holder.Canvas.TextWidth(Self.Lines.get_Strings(Index)),
                    Top,
                    Self.Lines.get_Strings(Index)
                );
                break;
            case TAlignment.taCenter:
                Holder.Canvas.TextOut(
                    Left + (TextWidth - Holder.Canvas.TextWidth(Self.Lines.get_Strings(Index))) / 2,
                    Top,
                    Self.Lines.get_Strings(Index)
                );
                break;
        }
    }

    private static int GetLongestWidth(ref RectCanvasHolder Holder, TRSChartLegend Self)
    {
        TStrings Strings = Self.Lines;
        // The cap is MaxWidthPct of the rect width. With a width of 400 and 25%, it is 100.
        int MaxWidth = (int)System.Math.Round((Holder.ARect.Right - Holder.ARect.Left) * (Self.MaxWidthPct / 100d));
        int Longest = 0;
        int stopValue = Strings.Count - 1;
        for (int I = 0; I <= stopValue; I++)
        {
            int ItemWidth = Holder.Canvas.TextWidth(Strings.get_Strings(I));
            if (ItemWidth > Longest)
            {
                if (ItemWidth < MaxWidth)
                {
                    Longest = ItemWidth;
                }
                else
                {
                    Longest = MaxWidth;
                }
            }
        }

        return Longest;
    }

    [ComVisible(false)]
    [CLSCompliant(false)]
    public partial class LegendClassMetaData : TRSChartLabelMetaData.LabelMetaDataMetaClass
    {
        /// <summary>
        /// The singleton created by the static constructor. Its parent points to the label
        /// metadata's instance, linking the two class metadata objects.
        /// </summary>
        public static LegendClassMetaData Instance;
        public LegendClassMetaData()
        {
            FInstanceTypeHandle = typeof(TRSChartLegend).TypeHandle;
            FClassParent = TRSChartLabelMetaData.LabelMetaDataMetaClass.Instance;
        }

        static LegendClassMetaData()
        {
            Instance =
                new TRSChartLegend.LegendClassMetaData();
            // Forces TRSChartLegend's static constructor to run as soon as this metadata is first
            // used.
            RuntimeHelpers.RunClassConstructor(typeof(TRSChartLegend).TypeHandle);
        }

        /// <summary>
        /// This overload passes the owner, so the new legend copies the panel's font and can build
        /// lines. The parameterless overload below creates a legend with no owner.
        /// </summary>
        public virtual object CreateInstance(TRSCustomChartPanel AOwner)
        {
            object result = new TRSChartLegend(AOwner);
            return result;
        }

        public override object CreateInstance()
        {
            object result = new TRSChartLegend();
            return result;
        }
    }
}
