/*
 * Implements a chart panel control that owns four axes, three drawing layers, a header, a footer,
 * a legend, a shadow, a gradient, margins and a list of charts, and paints them in a fixed layered
 * order. Each owned object reports its changes through SenderChanged, which repaints and raises
 * OnChange. Chart items report through Changed, ValueChanged and VisibleChanged, which also keep
 * the legend's NeedsUpdate flag. Paint calls Draw, and InternalDraw carves the area into header,
 * footer, legend, axis bands and the plot area, then stores the plot area in FChartRect. The mouse
 * handlers run a small state machine in FUserAction that zooms, pans or selects.
 */
namespace SolriRio.Charts;

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
using SolriRio.Charts.Units;
using Math = System.Math;

public partial class TRSCustomChartPanel : TCustomPanel
{
    /// <summary>
    /// Builds every owned sub-object and wires each one's OnChange to SenderChanged, so a later
    /// change to an axis, layer, header, footer, legend, shadow, gradient or margins repaints the
    /// panel and raises OnChange. The Font's own OnChange is routed to SenderChanged too, where
    /// SenderChanged recognises the panel font and pushes it into the sub-object fonts. Everything
    /// created here is freed again by Destroy.
    /// </summary>
    public TRSCustomChartPanel(Component AOwner) : base(AOwner)
    {
        ((TGraphicsObject)Font).OnChange = new TNotifyEvent((object Sender) => SenderChanged(Sender));
        Caption = "";
        // The four axes are created before the layers and the legend. Each axis gets its location,
        // its title angle and, at design time, a default title and visibility from CreateAxis.
        FBottomAxis = CreateAxis(TRSChartAxisLocation.caBottom);
        FLeftAxis = CreateAxis(TRSChartAxisLocation.caLeft);
        FRightAxis = CreateAxis(TRSChartAxisLocation.caRight);
        FTopAxis = CreateAxis(TRSChartAxisLocation.caTop);
        // The Background layer is created opaque and visible. ChartBackground and Foreground are
        // created transparent and hidden. CreateLayer copies the panel's Color into each brush at
        // this point; nothing in this class copies a later Color change into the layers.
        FBackground = CreateLayer(false);
        FChartBackground = CreateLayer(true);
        FForeground = CreateLayer(true);
        // The footer starts with the text "Footer" and the header with "Chart". The boolean tells
        // the TRSChartHeader which of the two roles it plays.
        FFooter = CreateHeader("Footer", false);
        FHeader = CreateHeader("Chart", true);
        FMargins = new TRSObjectRect();
        // Margins start at the default rect. IsMarginsStored compares against that same default,
        // so margins that are never changed report as not stored.
        FMargins.BoundsRect = RSChartPanel.DefaultMarginsRect();
        FMargins.set_OnChange(new TNotifyEvent((object Sender) => SenderChanged(Sender)));
        FLegend = CreateLegend();
        FChartShadow = CreateShadow();
        FGradient = CreateGradient();
        // The chart list is given the panel itself. DrawCharts, Select and SelectionColorChanged
        // walk this list by index.
        FCharts = new TRSChartList(this);
        // Selection is not in the default action set. A Ctrl+left drag therefore does nothing
        // until cuaSelection is added to UserActions. Zoom and pan are active from the start.
        FUserActions = TChartUserActions.cuaZoom | TChartUserActions.cuaPan;
        // MouseDown compares these gesture states with exact equality after it removes the
        // UserProportional bits. For example, a plain left press zooms, and a left press with Alt
        // pans.
        FUserZoom = TShiftState.ssLeft;
        FUserPan = TShiftState.ssLeft | TShiftState.ssAlt;
        FUserSelect = TShiftState.ssLeft | TShiftState.ssCtrl;
        // Shift is the proportional modifier. While it is held during a zoom or select drag, the
        // box height follows the plot area's aspect ratio.
        FUserProportional = TShiftState.ssShift;
        FSelectionColor = TColor.clActiveBorder;
        // The default size is 400 by 300 pixels. Setting the size after the sub-objects exist
        // means any resize handling already finds them built.
        Width = 400;
        Height = 300;
    }

    /// <summary>
    /// Disposed_ guards this method, so a second call does nothing. The handler setters come first
    /// because most of them forward to sub-objects such as BottomAxis or Legend. They must
    /// therefore run while those objects still exist, before the Free calls. Disposed_ is set only
    /// after base.Destroy returns.
    /// </summary>
    public override void Destroy()
    {
        if (!Disposed_)
        {
            set_OnChange(null);
            set_OnChartChange(null);
            set_OnChartValueChange(null);
            set_OnChartValueVisibleChange(null);
            set_OnChartValueSelectionChange(null);
            set_OnGetLegendStrings(null);
            set_OnDrawing(null);
            set_OnDraw(null);
            set_OnDrawingChartShadow(null);
            set_OnDrawChartShadow(null);
            set_OnDrawingBackground(null);
            set_OnDrawBackground(null);
            set_OnDrawingChartBackground(null);
            set_OnDrawChartBackground(null);
            set_OnDrawingForeground(null);
            set_OnDrawForeground(null);
            set_OnDrawingBottomAxis(null);
            set_OnDrawBottomAxis(null);
            set_OnDrawingTopAxis(null);
            set_OnDrawTopAxis(null);
            set_OnDrawingLeftAxis(null);
            set_OnDrawLeftAxis(null);
            set_OnDrawingRightAxis(null);
            set_OnDrawRightAxis(null);
            set_OnDrawingGradient(null);
            set_OnDrawGradient(null);
            set_OnDrawingFooter(null);
            set_OnDrawFooter(null);
            set_OnDrawingHeader(null);
            set_OnDrawHeader(null);
            set_OnDrawingLegend(null);
            set_OnDrawLegend(null);
            // Charts is emptied before the axes, the legend and the other sub-objects are freed.
            // The list object itself is freed later, after the legend.
            Charts.Clear();
            Gradient.Free();
            BottomAxis.Free();
            LeftAxis.Free();
            RightAxis.Free();
            TopAxis.Free();
            Background.Free();
            ChartBackground.Free();
            Foreground.Free();
            Footer.Free();
            Header.Free();
            Margins.Free();
            Legend.Free();
            Charts.Free();
            ChartShadow.Free();
            base.Destroy();
            Disposed_ = true;
        }
    }

    /// <summary>
    /// The bottom and left axes are the defaults for Pan, Zoom and Unzoom, and they are the two
    /// axes passed to ChartBackground.Draw. The setter goes through SetBottomAxis.
    /// </summary>
    [Browsable(false)]
    public TRSChartAxis BottomAxis
    {
        get => FBottomAxis;
        [param: In]
        set => SetBottomAxis(value);
    }

    /// <summary>
    /// Synchronized on an instance method takes the lock on the panel object itself. All the
    /// handler accessors in this class therefore serialise against each other.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent? get_OnChange() => FOnChange;

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnChange(TNotifyEvent? Value) => FOnChange = Value;

    /// <summary>
    /// This event holds a single handler rather than a multicast list. Add replaces whatever is
    /// stored, and remove clears the slot only when the stored delegate equals the one passed. For
    /// example, after adding A and then B, only B fires, and removing A leaves B in place.
    /// </summary>
    [Browsable(false)]
    public event TNotifyEvent? OnChange
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnChange(value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnChange() == (object?)value) set_OnChange(null);
        }
    }

    /// <summary>
    /// Raised by Changed(Item) before the legend check and the repaint. It uses the same
    /// single-slot add and remove as OnChange.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartEvent? get_OnChartChange() => FOnChartChange;

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnChartChange(TRSChartEvent? Value) => FOnChartChange = Value;

    [Browsable(false)]
    public event TRSChartEvent? OnChartChange
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnChartChange(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnChartChange() == (object?)value) set_OnChartChange(null);
        }
    }

    /// <summary>
    /// Raised by ValueChanged, which then calls Changed(Item). A value change therefore also raises
    /// OnChartChange and OnChange.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartValueEvent? get_OnChartValueChange() => FOnChartValueChange;

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnChartValueChange(TRSChartValueEvent? Value) => FOnChartValueChange = Value;

    [Browsable(false)]
    public event TRSChartValueEvent? OnChartValueChange
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnChartValueChange(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnChartValueChange() == (object?)value) set_OnChartValueChange(null);
        }
    }

    /// <summary>
    /// Raised by ValueVisibleChanged. That method does nothing else, so no repaint or OnChange
    /// follows from it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartValueEvent? get_OnChartValueVisibleChange() => FOnChartValueVisibleChange;

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnChartValueVisibleChange(TRSChartValueEvent? Value) => FOnChartValueVisibleChange = Value;

    [Browsable(false)]
    public event TRSChartValueEvent? OnChartValueVisibleChange
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnChartValueVisibleChange(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnChartValueVisibleChange() == (object?)value) set_OnChartValueVisibleChange(null);
        }
    }

    /// <summary>
    /// Raised by ValueSelectionChanged, which does not invalidate the panel.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartValueEvent? get_OnChartValueSelectionChange() => FOnChartValueSelectionChange;

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnChartValueSelectionChange(TRSChartValueEvent? Value) => FOnChartValueSelectionChange = Value;

    [Browsable(false)]
    public event TRSChartValueEvent? OnChartValueSelectionChange
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnChartValueSelectionChange(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnChartValueSelectionChange() == (object?)value) set_OnChartValueSelectionChange(null);
        }
    }

    /// <summary>
    /// GetLegendStrings passes its TStrings to this handler. With no handler the list is left as
    /// the caller supplied it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TGetStringsEvent? get_OnGetLegendStrings() => FOnGetLegendStrings;

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnGetLegendStrings(TGetStringsEvent? Value) => FOnGetLegendStrings = Value;

    [Browsable(false)]
    public event TGetStringsEvent? OnGetLegendStrings
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnGetLegendStrings(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnGetLegendStrings() == (object?)value) set_OnGetLegendStrings(null);
        }
    }

    /// <summary>
    /// The handler receives a result by reference that starts as true. Setting it to false makes
    /// Draw skip both InternalDraw and OnDraw.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawingEvent? get_OnDrawing() => FOnDrawing;

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawing(TRSChartDrawingEvent? Value) => FOnDrawing = Value;

    [Browsable(false)]
    public event TRSChartDrawingEvent? OnDrawing
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawing(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawing() == (object?)value) set_OnDrawing(null);
        }
    }

    /// <summary>
    /// Fires after InternalDraw, and only when OnDrawing did not veto the paint.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawEvent? get_OnDraw() => FOnDraw;

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDraw(TRSChartDrawEvent? Value) => FOnDraw = Value;

    [Browsable(false)]
    public event TRSChartDrawEvent? OnDraw
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDraw(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDraw() == (object?)value) set_OnDraw(null);
        }
    }

    /// <summary>
    /// Can veto only the drawing of the charts inside the plot area. Backgrounds, axes, legend and
    /// foreground are still drawn.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawingEvent? get_OnDrawingCharts() => FOnDrawingCharts;

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawingCharts(TRSChartDrawingEvent? Value) => FOnDrawingCharts = Value;

    [Browsable(false)]
    public event TRSChartDrawingEvent? OnDrawingCharts
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawingCharts(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawingCharts() == (object?)value) set_OnDrawingCharts(null);
        }
    }

    /// <summary>
    /// Fires after every visible chart has been drawn and the clip region has been removed. It does
    /// not fire when OnDrawingCharts vetoed the drawing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawEvent? get_OnDrawCharts() => FOnDrawCharts;

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawCharts(TRSChartDrawEvent? Value) => FOnDrawCharts = Value;

    [Browsable(false)]
    public event TRSChartDrawEvent? OnDrawCharts
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawCharts(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawCharts() == (object?)value) set_OnDrawCharts(null);
        }
    }

    /// <summary>
    /// No field backs this event. Both accessors go to ChartShadow's own OnDrawing slot, so the
    /// handler lives on the sub-object. The background, axis, gradient, header, footer and legend
    /// events below work the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawingEvent? get_OnDrawingChartShadow() => GetOnDrawingChartShadow();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawingChartShadow([In] TRSChartDrawingEvent? Value) => SetOnDrawingChartShadow(Value);

    [Browsable(false)]
    public event TRSChartDrawingEvent? OnDrawingChartShadow
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawingChartShadow(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawingChartShadow() == (object?)value) set_OnDrawingChartShadow(null);
        }
    }

    /// <summary>
    /// Reads and writes the OnDraw slot of ChartShadow.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawEvent? get_OnDrawChartShadow() => GetOnDrawChartShadow();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawChartShadow([In] TRSChartDrawEvent? Value) => SetOnDrawChartShadow(Value);

    [Browsable(false)]
    public event TRSChartDrawEvent? OnDrawChartShadow
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawChartShadow(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawChartShadow() == (object?)value) set_OnDrawChartShadow(null);
        }
    }

    /// <summary>
    /// Stored on the Background layer. That layer's Draw is only called while it is Visible.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawingEvent? get_OnDrawingBackground() => GetOnDrawingBackground();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawingBackground([In] TRSChartDrawingEvent? Value) => SetOnDrawingBackground(Value);

    [Browsable(false)]
    public event TRSChartDrawingEvent? OnDrawingBackground
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawingBackground(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawingBackground() == (object?)value) set_OnDrawingBackground(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawEvent? get_OnDrawBackground() => GetOnDrawBackground();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawBackground([In] TRSChartDrawEvent? Value) => SetOnDrawBackground(Value);

    [Browsable(false)]
    public event TRSChartDrawEvent? OnDrawBackground
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawBackground(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawBackground() == (object?)value) set_OnDrawBackground(null);
        }
    }

    /// <summary>
    /// Stored on the ChartBackground layer. That layer is hidden by default, so the handler has no
    /// effect until it is made visible.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawingEvent? get_OnDrawingChartBackground() => GetOnDrawingChartBackground();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawingChartBackground([In] TRSChartDrawingEvent? Value) => SetOnDrawingChartBackground(Value);

    [Browsable(false)]
    public event TRSChartDrawingEvent? OnDrawingChartBackground
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawingChartBackground(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawingChartBackground() == (object?)value) set_OnDrawingChartBackground(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawEvent? get_OnDrawChartBackground() => GetOnDrawChartBackground();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawChartBackground([In] TRSChartDrawEvent? Value) => SetOnDrawChartBackground(Value);

    [Browsable(false)]
    public event TRSChartDrawEvent? OnDrawChartBackground
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawChartBackground(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawChartBackground() == (object?)value) set_OnDrawChartBackground(null);
        }
    }

    /// <summary>
    /// Stored on the Foreground layer, which InternalDraw paints last, over the whole main rect.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawingEvent? get_OnDrawingForeground() => GetOnDrawingForeground();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawingForeground([In] TRSChartDrawingEvent? Value) => SetOnDrawingForeground(Value);

    [Browsable(false)]
    public event TRSChartDrawingEvent? OnDrawingForeground
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawingForeground(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawingForeground() == (object?)value) set_OnDrawingForeground(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawEvent? get_OnDrawForeground() => GetOnDrawForeground();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawForeground([In] TRSChartDrawEvent? Value) => SetOnDrawForeground(Value);

    [Browsable(false)]
    public event TRSChartDrawEvent? OnDrawForeground
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawForeground(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawForeground() == (object?)value) set_OnDrawForeground(null);
        }
    }

    /// <summary>
    /// Stored on BottomAxis. The four axis events each reach a different TRSChartAxis instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawingEvent? get_OnDrawingBottomAxis() => GetOnDrawingBottomAxis();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawingBottomAxis([In] TRSChartDrawingEvent? Value) => SetOnDrawingBottomAxis(Value);

    [Browsable(false)]
    public event TRSChartDrawingEvent? OnDrawingBottomAxis
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawingBottomAxis(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawingBottomAxis() == (object?)value) set_OnDrawingBottomAxis(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawEvent? get_OnDrawBottomAxis() => GetOnDrawBottomAxis();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawBottomAxis([In] TRSChartDrawEvent? Value) => SetOnDrawBottomAxis(Value);

    [Browsable(false)]
    public event TRSChartDrawEvent? OnDrawBottomAxis
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawBottomAxis(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawBottomAxis() == (object?)value) set_OnDrawBottomAxis(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawingEvent? get_OnDrawingTopAxis() => GetOnDrawingTopAxis();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawingTopAxis([In] TRSChartDrawingEvent? Value) => SetOnDrawingTopAxis(Value);

    [Browsable(false)]
    public event TRSChartDrawingEvent? OnDrawingTopAxis
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawingTopAxis(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawingTopAxis() == (object?)value) set_OnDrawingTopAxis(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawEvent? get_OnDrawTopAxis() => GetOnDrawTopAxis();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawTopAxis([In] TRSChartDrawEvent? Value) => SetOnDrawTopAxis(Value);

    [Browsable(false)]
    public event TRSChartDrawEvent? OnDrawTopAxis
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawTopAxis(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawTopAxis() == (object?)value) set_OnDrawTopAxis(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawingEvent? get_OnDrawingLeftAxis() => GetOnDrawingLeftAxis();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawingLeftAxis([In] TRSChartDrawingEvent? Value) => SetOnDrawingLeftAxis(Value);

    [Browsable(false)]
    public event TRSChartDrawingEvent? OnDrawingLeftAxis
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawingLeftAxis(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawingLeftAxis() == (object?)value) set_OnDrawingLeftAxis(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawEvent? get_OnDrawLeftAxis() => GetOnDrawLeftAxis();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawLeftAxis([In] TRSChartDrawEvent? Value) => SetOnDrawLeftAxis(Value);

    [Browsable(false)]
    public event TRSChartDrawEvent? OnDrawLeftAxis
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawLeftAxis(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawLeftAxis() == (object?)value) set_OnDrawLeftAxis(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawingEvent? get_OnDrawingRightAxis() => GetOnDrawingRightAxis();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawingRightAxis([In] TRSChartDrawingEvent? Value) => SetOnDrawingRightAxis(Value);

    [Browsable(false)]
    public event TRSChartDrawingEvent? OnDrawingRightAxis
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawingRightAxis(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawingRightAxis() == (object?)value) set_OnDrawingRightAxis(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawEvent? get_OnDrawRightAxis() => GetOnDrawRightAxis();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawRightAxis([In] TRSChartDrawEvent? Value) => SetOnDrawRightAxis(Value);

    [Browsable(false)]
    public event TRSChartDrawEvent? OnDrawRightAxis
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawRightAxis(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawRightAxis() == (object?)value) set_OnDrawRightAxis(null);
        }
    }

    /// <summary>
    /// Stored on the Gradient object, which is drawn straight after the background.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawingEvent? get_OnDrawingGradient() => GetOnDrawingGradient();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawingGradient([In] TRSChartDrawingEvent? Value) => SetOnDrawingGradient(Value);

    [Browsable(false)]
    public event TRSChartDrawingEvent? OnDrawingGradient
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawingGradient(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawingGradient() == (object?)value) set_OnDrawingGradient(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawEvent? get_OnDrawGradient() => GetOnDrawGradient();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawGradient([In] TRSChartDrawEvent? Value) => SetOnDrawGradient(Value);

    [Browsable(false)]
    public event TRSChartDrawEvent? OnDrawGradient
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawGradient(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawGradient() == (object?)value) set_OnDrawGradient(null);
        }
    }

    /// <summary>
    /// Stored on the Footer. Destroy clears it before the Footer is freed.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawingEvent? get_OnDrawingFooter() => GetOnDrawingFooter();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawingFooter([In] TRSChartDrawingEvent? Value) => SetOnDrawingFooter(Value);

    [Browsable(false)]
    public event TRSChartDrawingEvent? OnDrawingFooter
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawingFooter(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawingFooter() == (object?)value) set_OnDrawingFooter(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawEvent? get_OnDrawFooter() => GetOnDrawFooter();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawFooter([In] TRSChartDrawEvent? Value) => SetOnDrawFooter(Value);

    [Browsable(false)]
    public event TRSChartDrawEvent? OnDrawFooter
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawFooter(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawFooter() == (object?)value) set_OnDrawFooter(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawingEvent? get_OnDrawingHeader() => GetOnDrawingHeader();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawingHeader([In] TRSChartDrawingEvent? Value) => SetOnDrawingHeader(Value);

    [Browsable(false)]
    public event TRSChartDrawingEvent? OnDrawingHeader
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawingHeader(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawingHeader() == (object?)value) set_OnDrawingHeader(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawEvent? get_OnDrawHeader() => GetOnDrawHeader();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawHeader([In] TRSChartDrawEvent? Value) => SetOnDrawHeader(Value);

    [Browsable(false)]
    public event TRSChartDrawEvent? OnDrawHeader
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawHeader(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawHeader() == (object?)value) set_OnDrawHeader(null);
        }
    }

    /// <summary>
    /// Stored on the Legend. The legend is drawn only while it is Visible and has at least one
    /// line.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawingEvent? get_OnDrawingLegend() => GetOnDrawingLegend();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawingLegend([In] TRSChartDrawingEvent? Value) => SetOnDrawingLegend(Value);

    [Browsable(false)]
    public event TRSChartDrawingEvent? OnDrawingLegend
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawingLegend(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawingLegend() == (object?)value) set_OnDrawingLegend(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawEvent? get_OnDrawLegend() => GetOnDrawLegend();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawLegend([In] TRSChartDrawEvent? Value) => SetOnDrawLegend(Value);

    [Browsable(false)]
    public event TRSChartDrawEvent? OnDrawLegend
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnDrawLegend(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnDrawLegend() == (object?)value) set_OnDrawLegend(null);
        }
    }

    /// <summary>
    /// Raised once per Pan call, after both chosen axes have moved. During a mouse pan that means
    /// once per mouse move.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent? get_OnPan() => FOnPan;

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnPan(TNotifyEvent? Value) => FOnPan = Value;

    [Browsable(false)]
    public event TNotifyEvent? OnPan
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnPan(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnPan() == (object?)value) set_OnPan(null);
        }
    }

    /// <summary>
    /// Raised once after both chosen axes have zoomed. The mouse path reaches it from MouseUp when
    /// a box is dragged left to right.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent? get_OnZoom() => FOnZoom;

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnZoom(TNotifyEvent? Value) => FOnZoom = Value;

    [Browsable(false)]
    public event TNotifyEvent? OnZoom
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnZoom(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnZoom() == (object?)value) set_OnZoom(null);
        }
    }

    /// <summary>
    /// Raised by Unzoom. The mouse path reaches it when a zoom box is dragged from right to left.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent? get_OnUnzoom() => FOnUnzoom;

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnUnzoom(TNotifyEvent? Value) => FOnUnzoom = Value;

    [Browsable(false)]
    public event TNotifyEvent? OnUnzoom
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnUnzoom(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object?)get_OnUnzoom() == (object?)value) set_OnUnzoom(null);
        }
    }

    [Browsable(false)]
    public TRSChartAxis TopAxis
    {
        get => FTopAxis;
        [param: In]
        set => SetTopAxis(value);
    }

    [Browsable(false)]
    public TRSChartAxis LeftAxis
    {
        get => FLeftAxis;
        [param: In]
        set => SetLeftAxis(value);
    }

    [Browsable(false)]
    public TRSChartAxis RightAxis
    {
        get => FRightAxis;
        [param: In]
        set => SetRightAxis(value);
    }

    /// <summary>
    /// The list object is created in the constructor and freed in Destroy. Only its contents can
    /// change; it has no setter.
    /// </summary>
    [Browsable(false)]
    public TRSChartList Charts => FCharts;

    [Browsable(false)]
    public TRSChartGradient Gradient
    {
        get => FGradient;
        [param: In]
        set => SetGradient(value);
    }

    /// <summary>
    /// Unlike most members, this property has no Browsable(false). Its setter goes through
    /// SetMargins, and stored_Margins decides whether it counts as stored.
    /// </summary>
    public TRSObjectRect Margins
    {
        get => FMargins;
        [param: In]
        set => SetMargins(value);
    }

    /// <summary>
    /// Returns true only when the margins differ from RSChartPanel.DefaultMarginsRect.
    /// </summary>
    public bool stored_Margins() => IsMarginsStored();

    [Browsable(false)]
    public TRSChartHeader Footer
    {
        get => FFooter;
        [param: In]
        set => SetFooter(value);
    }

    [Browsable(false)]
    public TRSChartHeader Header
    {
        get => FHeader;
        [param: In]
        set => SetHeader(value);
    }

    [Browsable(false)]
    public TRSChartLegend Legend
    {
        get => FLegend;
        [param: In]
        set => SetLegend(value);
    }

    /// <summary>
    /// The setter does nothing when the colour is unchanged. Otherwise it stores the colour and
    /// notifies every chart.
    /// </summary>
    [Browsable(false)]
    public TColor SelectionColor
    {
        get => FSelectionColor;
        [param: In]
        set => SetSelectionColor(value);
    }

    /// <summary>
    /// A bit set that is checked in MouseDown for zoom, pan and selection. MouseMove also checks it
    /// for hover.
    /// </summary>
    [Browsable(false)]
    public TChartUserActions UserActions
    {
        get => FUserActions;
        set => FUserActions = value;
    }

    /// <summary>
    /// MouseDown compares this with the pressed shift state using exact equality. Extra modifier
    /// keys, other than the proportional ones, therefore prevent a match.
    /// </summary>
    [Browsable(false)]
    public TShiftState UserZoom
    {
        get => FUserZoom;
        [param: In]
        set => SetUserZoom(value);
    }

    /// <summary>
    /// These bits are removed from the shift state before gesture matching. During a drag, the box
    /// is proportional when every one of these bits is held. With an empty set, every drag is
    /// proportional.
    /// </summary>
    [Browsable(false)]
    public TShiftState UserProportional
    {
        get => FUserProportional;
        set => FUserProportional = value;
    }

    [Browsable(false)]
    public TShiftState UserPan
    {
        get => FUserPan;
        [param: In]
        set => SetUserPan(value);
    }

    [Browsable(false)]
    public TShiftState UserSelect
    {
        get => FUserSelect;
        [param: In]
        set => SetUserSelect(value);
    }

    [Browsable(false)]
    public TRSChartShadow ChartShadow
    {
        get => FChartShadow;
        [param: In]
        set => SetChartShadow(value);
    }

    [Browsable(false)]
    public TRSChartLayer Background
    {
        get => FBackground;
        [param: In]
        set => SetBackground(value);
    }

    [Browsable(false)]
    public TRSChartLayer ChartBackground
    {
        get => FChartBackground;
        [param: In]
        set => SetChartBackground(value);
    }

    /// <summary>
    /// During InternalDraw this field holds several intermediate rects in turn. After a draw it
    /// holds the plot area inside the axis bands, from whichever Draw ran last. Before the first
    /// draw it is the default rect.
    /// </summary>
    [Browsable(false)]
    public TRect ChartRect => FChartRect;

    [Browsable(false)]
    public TRSChartLayer Foreground
    {
        get => FForeground;
        [param: In]
        set => SetForeground(value);
    }

    internal TRSChartList FCharts;
    internal TRSChartAxis FBottomAxis;
    internal TRSChartAxis FLeftAxis;
    internal TRSChartAxis FRightAxis;
    internal TRSChartAxis FTopAxis;
    internal TRSChartLayer FBackground;
    internal TRSChartLayer FChartBackground;
    internal TRSChartLayer FForeground;
    internal TRSChartHeader FHeader;
    internal TRSChartHeader FFooter;
    internal TRSChartLegend FLegend;
    internal TRSChartShadow FChartShadow;
    internal TRSChartGradient FGradient;
    internal TRSChartEvent? FOnChartChange;
    internal TRSChartValueEvent? FOnChartValueChange;
    internal TRSChartValueEvent? FOnChartValueSelectionChange;
    internal TRSChartValueEvent? FOnChartValueVisibleChange;
    /// <summary>
    /// Set at the end of Destroy. It makes repeated Destroy calls a no-op.
    /// </summary>
    internal bool Disposed_;
    internal TRSObjectRect FMargins;
    internal TGetStringsEvent? FOnGetLegendStrings;
    /// <summary>
    /// Written only by InternalDraw. The aspect-ratio helpers read it during mouse drags.
    /// </summary>
    internal TRect FChartRect;
    internal TNotifyEvent? FOnChange;
    internal TChartUserActions FUserActions;
    internal TShiftState FUserZoom;
    internal TShiftState FUserPan;
    internal TShiftState FUserSelect;
    /// <summary>
    /// The gesture chosen at mouse press. MouseMove and MouseUp act on it, and MouseUp always
    /// resets it to uaNone.
    /// </summary>
    internal TChartUserActionExt FUserAction;
    /// <summary>
    /// The top-left corner is the press point, or for a pan the last move point. The bottom-right
    /// corner is the current mouse point.
    /// </summary>
    internal TRect FSelectionBox;
    internal TRSChartDrawEvent? FOnDraw;
    internal TRSChartDrawingEvent? FOnDrawing;
    internal TNotifyEvent? FOnPan;
    internal TNotifyEvent? FOnUnzoom;
    internal TNotifyEvent? FOnZoom;
    internal TColor FSelectionColor;
    internal TRSChartDrawEvent? FOnDrawCharts;
    internal TRSChartDrawingEvent? FOnDrawingCharts;
    internal TShiftState FUserProportional;

    /// <summary>
    /// The object setters pass the value to the existing object's Assign and never replace the
    /// field. The field keeps the instance built in the constructor, with its OnChange hook, and
    /// Destroy frees that same instance.
    /// </summary>
    internal void SetBottomAxis([In] TRSChartAxis? Value) => FBottomAxis.Assign(Value);

    internal void SetLeftAxis([In] TRSChartAxis? Value) => FLeftAxis.Assign(Value);

    internal void SetRightAxis([In] TRSChartAxis? Value) => FRightAxis.Assign(Value);

    internal void SetTopAxis([In] TRSChartAxis? Value) => FTopAxis.Assign(Value);

    internal void SetBackground([In] TRSChartLayer? Value) => FBackground.Assign(Value);

    internal void SetForeground([In] TRSChartLayer? Value) => FForeground.Assign(Value);

    internal void SetHeader([In] TRSChartHeader Value) => FHeader.Assign(Value);

    internal void SetFooter([In] TRSChartHeader Value) => FFooter.Assign(Value);

    internal void SetMargins([In] TRSObjectRect? Value) => FMargins.Assign(Value);

    internal void SetLegend([In] TRSChartLegend Value) => FLegend.Assign(Value);

    /// <summary>
    /// EqualRect compares all four coordinates. A single changed margin is enough to make the
    /// margins stored.
    /// </summary>
    internal bool IsMarginsStored() => !Types.EqualRect(Margins.BoundsRect, RSChartPanel.DefaultMarginsRect());

    internal void SetChartShadow([In] TRSChartShadow Value) => FChartShadow.Assign(Value);

    internal void SetGradient([In] TRSChartGradient Value) => FGradient.Assign(Value);

    /// <summary>
    /// The shift-state setters only store the value. The new gesture takes effect at the next
    /// MouseDown.
    /// </summary>
    internal void SetUserPan([In] TShiftState Value) => FUserPan = Value;

    internal void SetUserSelect([In] TShiftState Value) => FUserSelect = Value;

    internal void SetUserZoom([In] TShiftState Value) => FUserZoom = Value;

    /// <summary>
    /// These getters and setters hold no state of their own. They read and write the OnDraw and
    /// OnDrawing slots on the owned sub-objects, so a handler assigned directly on a sub-object
    /// also shows through the panel's event.
    /// </summary>
    internal TRSChartDrawEvent? GetOnDrawBackground() => Background.get_OnDraw();

    internal TRSChartDrawEvent? GetOnDrawChartBackground() => ChartBackground.get_OnDraw();

    internal TRSChartDrawEvent? GetOnDrawBottomAxis() => BottomAxis.get_OnDraw();

    internal TRSChartDrawEvent? GetOnDrawChartShadow() => ChartShadow.get_OnDraw();

    internal TRSChartDrawEvent? GetOnDrawFooter() => Footer.get_OnDraw();

    internal TRSChartDrawEvent? GetOnDrawForeground() => Foreground.get_OnDraw();

    internal TRSChartDrawEvent? GetOnDrawGradient() => Gradient.get_OnDraw();

    internal TRSChartDrawEvent? GetOnDrawHeader() => Header.get_OnDraw();

    internal TRSChartDrawingEvent? GetOnDrawingBackground() => Background.get_OnDrawing();

    internal TRSChartDrawingEvent? GetOnDrawingChartBackground() => ChartBackground.get_OnDrawing();

    internal TRSChartDrawingEvent? GetOnDrawingBottomAxis() => BottomAxis.get_OnDrawing();

    internal TRSChartDrawingEvent? GetOnDrawingChartShadow() => ChartShadow.get_OnDrawing();

    internal TRSChartDrawingEvent? GetOnDrawingFooter() => Footer.get_OnDrawing();

    internal TRSChartDrawingEvent? GetOnDrawingForeground() => Foreground.get_OnDrawing();

    internal TRSChartDrawingEvent? GetOnDrawingGradient() => Gradient.get_OnDrawing();

    internal TRSChartDrawingEvent? GetOnDrawingHeader() => Header.get_OnDrawing();

    internal TRSChartDrawingEvent? GetOnDrawingLeftAxis() => LeftAxis.get_OnDrawing();

    internal TRSChartDrawingEvent? GetOnDrawingLegend() => Legend.get_OnDrawing();

    internal TRSChartDrawingEvent? GetOnDrawingRightAxis() => RightAxis.get_OnDrawing();

    internal TRSChartDrawingEvent? GetOnDrawingTopAxis() => TopAxis.get_OnDrawing();

    internal TRSChartDrawEvent? GetOnDrawLeftAxis() => LeftAxis.get_OnDraw();

    internal TRSChartDrawEvent? GetOnDrawLegend() => Legend.get_OnDraw();

    internal TRSChartDrawEvent? GetOnDrawRightAxis() => RightAxis.get_OnDraw();

    internal TRSChartDrawEvent? GetOnDrawTopAxis() => TopAxis.get_OnDraw();

    /// <summary>
    /// Writes go straight to the sub-object. Destroy uses these setters to clear the handlers while
    /// the sub-objects still exist.
    /// </summary>
    internal void SetOnDrawBackground([In] TRSChartDrawEvent? Value) => Background.set_OnDraw(Value);

    internal void SetOnDrawChartBackground([In] TRSChartDrawEvent? Value) => ChartBackground.set_OnDraw(Value);

    internal void SetOnDrawBottomAxis([In] TRSChartDrawEvent? Value) => BottomAxis.set_OnDraw(Value);

    internal void SetOnDrawChartShadow([In] TRSChartDrawEvent? Value) => ChartShadow.set_OnDraw(Value);

    internal void SetOnDrawFooter([In] TRSChartDrawEvent? Value) => Footer.set_OnDraw(Value);

    internal void SetOnDrawForeground([In] TRSChartDrawEvent? Value) => Foreground.set_OnDraw(Value);

    internal void SetOnDrawGradient([In] TRSChartDrawEvent? Value) => Gradient.set_OnDraw(Value);

    internal void SetOnDrawHeader([In] TRSChartDrawEvent? Value) => Header.set_OnDraw(Value);

    internal void SetOnDrawingBackground([In] TRSChartDrawingEvent? Value) => Background.set_OnDrawing(Value);

    internal void SetOnDrawingChartBackground([In] TRSChartDrawingEvent? Value) => ChartBackground.set_OnDrawing(Value);

    internal void SetOnDrawingBottomAxis([In] TRSChartDrawingEvent? Value) => BottomAxis.set_OnDrawing(Value);

    internal void SetOnDrawingChartShadow([In] TRSChartDrawingEvent? Value) => ChartShadow.set_OnDrawing(Value);

    internal void SetOnDrawingFooter([In] TRSChartDrawingEvent? Value) => Footer.set_OnDrawing(Value);

    internal void SetOnDrawingForeground([In] TRSChartDrawingEvent? Value) => Foreground.set_OnDrawing(Value);

    internal void SetOnDrawingGradient([In] TRSChartDrawingEvent? Value) => Gradient.set_OnDrawing(Value);

    internal void SetOnDrawingHeader([In] TRSChartDrawingEvent? Value) => Header.set_OnDrawing(Value);

    internal void SetOnDrawingLeftAxis([In] TRSChartDrawingEvent? Value) => LeftAxis.set_OnDrawing(Value);

    internal void SetOnDrawingLegend([In] TRSChartDrawingEvent? Value) => Legend.set_OnDrawing(Value);

    internal void SetOnDrawingRightAxis([In] TRSChartDrawingEvent? Value) => RightAxis.set_OnDrawing(Value);

    internal void SetOnDrawingTopAxis([In] TRSChartDrawingEvent? Value) => TopAxis.set_OnDrawing(Value);

    internal void SetOnDrawLeftAxis([In] TRSChartDrawEvent? Value) => LeftAxis.set_OnDraw(Value);

    internal void SetOnDrawLegend([In] TRSChartDrawEvent? Value) => Legend.set_OnDraw(Value);

    internal void SetOnDrawRightAxis([In] TRSChartDrawEvent? Value) => RightAxis.set_OnDraw(Value);

    internal void SetOnDrawTopAxis([In] TRSChartDrawEvent? Value) => TopAxis.set_OnDraw(Value);

    /// <summary>
    /// Compares against the current colour first, so setting the same value does not walk the chart
    /// list.
    /// </summary>
    internal void SetSelectionColor([In] TColor Value)
    {
        if (Value != SelectionColor)
        {
            FSelectionColor = Value;
            SelectionColorChanged();
        }
    }

    internal void SetChartBackground([In] TRSChartLayer Value) => FChartBackground.Assign(Value);

    /// <summary>
    /// Returns true unless an OnDrawing handler sets the by-reference result to false. Draw uses
    /// this result to decide whether to paint at all.
    /// </summary>
    protected internal virtual bool Drawing([In] TCanvas Canvas, TRect ARect)
    {
        bool Result = true;
        if (get_OnDrawing() is not null) get_OnDrawing()!(this, Canvas, ARect, ref Result);
        return Result;
    }

    protected internal virtual void Drawn([In] TCanvas Canvas, TRect ARect)
    {
        if (get_OnDraw() is not null) get_OnDraw()!(this, Canvas, ARect);
    }

    /// <summary>
    /// Paints one full frame into ARect in this order: background, gradient, header, footer, chart
    /// background, the four axes, charts, legend and foreground. Along the way it shrinks
    /// FChartRect step by step. The axis bands are taken from the rect that remains after the
    /// header, footer and a docked legend have taken their space.
    /// </summary>
    protected internal virtual void InternalDraw([In] TCanvas Canvas, TRect ARect)
    {
        TRect LRect, LegendRect;
        // The margins are applied first. Everything else is laid out inside the resulting rect.
        FChartRect = RSChartPanel.ModifyRectByMargins(ARect, Margins, true);
        // Each bevel counts its width once when it is not bvNone, and the border counts once when
        // its style is not bsNone. For example, BevelWidth 2 with a raised outer bevel, no inner
        // bevel and no border gives 2.
        int theMinW = (int)BevelWidth * ((BevelOuter != TBevelCut.bvNone) ? 1 : 0) + (int)BevelWidth * ((BevelInner != TBevelCut.bvNone) ? 1 : 0) + (int)BorderWidth * ((BorderStyle != TBorderStyle.bsNone) ? 1 : 0);
        // A negative inflate shrinks every side by theMinW. With the value 2 from the example, a
        // rect of (0,0,400,300) becomes (2,2,398,298).
        if (theMinW > 0) Windows.InflateRect(ref FChartRect, -theMinW, -theMinW);
        // LMainRect keeps the full drawable area. The background, gradient, footer width and
        // foreground use it even after ChartRect shrinks.
        TRect LMainRect = ChartRect;
        if (Background.Visible) Background.Draw(Canvas, LMainRect);
        if (Gradient.Visible) Gradient.Draw(Canvas, LMainRect);
        // The top edge moves down by Header.Height. The header is drawn from x 0 and y 0 down to
        // that new top. For example, a top of 2 and a height of 20 give a header band with y from
        // 0 to 22.
        if (Header.Visible)
        {
            FChartRect.Top = ChartRect.Top + Header.Height;
            Header.Draw(Canvas, Types.Rect(0, 0, ChartRect.Right, ChartRect.Top));
        }

        // The bottom edge moves up by Footer.Height. The footer spans from that new bottom to
        // LMainRect.Bottom, and horizontally from x 0 to LMainRect.Right.
        if (Footer.Visible)
        {
            FChartRect.Bottom = ChartRect.Bottom - Footer.Height;
            Footer.Draw(Canvas, Types.Rect(0, ChartRect.Bottom, LMainRect.Right, LMainRect.Bottom));
        }

        // Saves the area after the header and footer. The legend is later drawn into this rect, so
        // its own placement is relative to the unshrunk area.
        TRect LLegendRect = ChartRect;
        // Space is taken from the plot only for a docked legend. An overlay legend leaves
        // ChartRect unchanged and is drawn over the charts at the end.
        if (Legend.Visible && (Legend.Lines.Count > 0) && !Legend.Overlay)
        {
            // theMinW is passed by reference here. Its border value is no longer needed after the
            // inflate above.
            LegendRect = Legend.BoundsRect(Canvas, ChartRect, ref theMinW);
            // ChartRect becomes the part on the far side of the legend. For example, with laRight
            // and a legend rect starting at x 320, the right edge of the charts becomes 320. An
            // alignment not listed here leaves the rect unchanged.
            switch (Legend.Align)
            {
                case TRSLegendAlignment.laLeft:
                    FChartRect = Types.Rect(LegendRect.Right, LegendRect.Top, ChartRect.Right, ChartRect.Bottom);
                    break;
                case TRSLegendAlignment.laBottom:
                    FChartRect = Types.Rect(LegendRect.Left, ChartRect.Top, LegendRect.Right, LegendRect.Top);
                    break;
                case TRSLegendAlignment.laRight:
                    FChartRect = Types.Rect(ChartRect.Left, LegendRect.Top, LegendRect.Left, ChartRect.Bottom);
                    break;
                case TRSLegendAlignment.laTop:
                    FChartRect = Types.Rect(LegendRect.Left, LegendRect.Bottom, LegendRect.Right, ChartRect.Bottom);
                    break;
            }
        }

        // LRect is used as four insets rather than as a rectangle. Each side starts at 10 pixels
        // of padding. A side is replaced by the axis size when that axis is visible and has
        // InwardPosition 0.
        LRect = Types.Rect(10, 10, 10, 10);

        // Each CalculateBounds call comes before that axis's Width or Height is read, so the size
        // reflects the current canvas and rect. All four axes are measured against the same
        // ChartRect.
        LeftAxis.CalculateBounds(Canvas, ChartRect);
        if (LeftAxis.Visible && (LeftAxis.InwardPosition == 0))
            LRect.Left = LeftAxis.Width;
        TopAxis.CalculateBounds(Canvas, ChartRect);
        if (TopAxis.Visible && (TopAxis.InwardPosition == 0))
            LRect.Top = TopAxis.Height;

        RightAxis.CalculateBounds(Canvas, ChartRect);
        if (RightAxis.Visible && (RightAxis.InwardPosition == 0))
            LRect.Right = RightAxis.Width;

        BottomAxis.CalculateBounds(Canvas, ChartRect);
        if (BottomAxis.Visible && (BottomAxis.InwardPosition == 0))
            LRect.Bottom = BottomAxis.Height;

        // The plot area is ChartRect reduced by the insets. For example, ChartRect (0,0,400,300)
        // with a visible left axis 40 wide, a bottom axis 30 high and the other two hidden gives
        // LRect (40,10,10,30) and a plot area of (40,10,390,270).
        if (ChartBackground.Visible)
        {
            ChartBackground.Draw(Canvas, Types.Rect(ChartRect.Left + LRect.Left, ChartRect.Top + LRect.Top, ChartRect.Right - LRect.Right, ChartRect.Bottom - LRect.Bottom), LeftAxis, BottomAxis);
        }

        // Each axis gets the plot area widened out to the ChartRect edge on its own side, so its
        // labels and title land in its band. The top, left and right axes follow the same pattern.
        if (BottomAxis.Visible)
        {
            BottomAxis.Draw(Canvas, Types.Rect(ChartRect.Left + LRect.Left, ChartRect.Top + LRect.Top, ChartRect.Right - LRect.Right, ChartRect.Bottom));
        }

        if (TopAxis.Visible)
        {
            TopAxis.Draw(Canvas, Types.Rect(ChartRect.Left + LRect.Left, ChartRect.Top, ChartRect.Right - LRect.Right, ChartRect.Bottom - LRect.Bottom));
        }

        if (LeftAxis.Visible)
        {
            LeftAxis.Draw(Canvas, Types.Rect(ChartRect.Left, ChartRect.Top + LRect.Top, ChartRect.Right - LRect.Right, ChartRect.Bottom - LRect.Bottom));
        }

        if (RightAxis.Visible)
        {
            RightAxis.Draw(Canvas, Types.Rect(ChartRect.Left + LRect.Left, ChartRect.Top + LRect.Top, ChartRect.Right, ChartRect.Bottom - LRect.Bottom));
        }

        // ChartRect is saved as the plot area. The charts draw into it, and the mouse handlers
        // later use its aspect ratio.
        FChartRect = Types.Rect(ChartRect.Left + LRect.Left, ChartRect.Top + LRect.Top, ChartRect.Right - LRect.Right, ChartRect.Bottom - LRect.Bottom);
        DrawCharts(Canvas, ChartRect);

        // The legend is drawn after the charts, into the rect saved before legend docking. An
        // overlay legend therefore appears on top of the plot.
        if (Legend.Visible && (Legend.Lines.Count > 0))
            Legend.Draw(Canvas, LLegendRect);
        // The foreground comes last, so it covers everything else drawn in the main rect.
        if (Foreground.Visible)
            Foreground.Draw(Canvas, LMainRect);
    }

    /// <summary>
    /// The left title is rotated 90 degrees and the right title 270 degrees; the top and bottom
    /// axes keep the axis default. The location is stored on the axis whatever value is given.
    /// </summary>
    protected internal virtual TRSChartAxis CreateAxis(TRSChartAxisLocation Axis)
    {
        var Result = new TRSChartAxis(this);
        switch (Axis)
        {
            case TRSChartAxisLocation.caLeft:
                Result.Title.Angle = 90;
                break;
            case TRSChartAxisLocation.caRight:
                Result.Title.Angle = 270;
                break;
        }

        Result.Location = Axis;
        // Only while the panel is being designed does each axis get its enum name as the title,
        // with only the left and bottom axes visible. At run time these keep the TRSChartAxis
        // defaults.
        if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
        {
            Result.Title.Text = TypInfo.GetEnumName(typeof(TRSChartAxisLocation), (int)Axis);
            Result.Visible = Axis switch
            {
                TRSChartAxisLocation.caLeft or TRSChartAxisLocation.caBottom => true,
                _ => false,
            };
        }

        // This hook lets a change on the axis reach SenderChanged, and through it Invalidate and
        // OnChange.
        Result.set_OnChange(new TNotifyEvent((object Sender) => SenderChanged(Sender)));
        return Result;
    }

    /// <summary>
    /// The gradient is created with TRSChartGradient's defaults. Only its change hook is set here.
    /// </summary>
    protected internal virtual TRSChartGradient CreateGradient()
    {
        var Result = new TRSChartGradient();
        Result.set_OnChange(new TNotifyEvent((object Sender) => SenderChanged(Sender)));
        return Result;
    }

    /// <summary>
    /// IsHeader tells the header object which role it has. Title becomes its initial text.
    /// </summary>
    protected internal virtual TRSChartHeader CreateHeader([In] string Title, bool IsHeader)
    {
        var Result = new TRSChartHeader(this, IsHeader);
        Result.Text = Title;
        Result.set_OnChange(new TNotifyEvent((object Sender) => SenderChanged(Sender)));
        return Result;
    }

    protected internal virtual TRSChartLegend CreateLegend()
    {
        var Result = new TRSChartLegend(this);
        Result.set_OnChange(new TNotifyEvent((object Sender) => SenderChanged(Sender)));
        return Result;
    }

    /// <summary>
    /// The shadow starts with a size of 2.
    /// </summary>
    protected internal virtual TRSChartShadow CreateShadow()
    {
        var Result = new TRSChartShadow();
        Result.Size = 2;
        Result.set_OnChange(new TNotifyEvent((object Sender) => SenderChanged(Sender)));
        return Result;
    }

    /// <summary>
    /// IsForeground set to true yields a transparent, hidden layer, and false yields an opaque,
    /// visible one. The brush takes the panel's Color at the moment of creation.
    /// </summary>
    protected internal virtual TRSChartLayer CreateLayer(bool IsForeground)
    {
        var Result = new TRSChartLayer();
        Result.Transparent = IsForeground;
        Result.Visible = !IsForeground;
        Result.Brush.Color = Color;
        Result.set_OnChange(new TNotifyEvent((object Sender) => SenderChanged(Sender)));
        return Result;
    }

    /// <summary>
    /// Raises only OnChange; it does not invalidate. Callers that need a repaint call Invalidate
    /// first, as SenderChanged and Changed(Item) do.
    /// </summary>
    protected internal virtual void Changed() => FOnChange?.Invoke(this);

    /// <summary>
    /// Handles a change to one chart. It raises OnChartChange, may flag the legend, repaints, and
    /// then raises OnChange.
    /// </summary>
    protected internal virtual void Changed([In] TRSCustomChart Item)
    {
        if (FOnChartChange is not null) FOnChartChange(this, Item);
        // The flag is only ever raised here, never cleared. It is raised when the legend is not
        // showing charts and the changed item is the active chart. A change to any other chart
        // leaves it as it was.
        Legend.NeedsUpdate = Legend.NeedsUpdate || (!Legend.IsShowingCharts() && object.Equals(Item, Charts.ActiveChart));
        Invalidate();
        Changed();
    }

    /// <summary>
    /// Draws every chart whose IsVisible is true into ARect, in list order, so later charts paint
    /// over earlier ones. OnDrawingCharts can cancel the whole step, and OnDrawCharts then does not
    /// fire.
    /// </summary>
    protected internal virtual void DrawCharts(TCanvas Canvas, TRect ARect)
    {
        bool Accepted = true;
        if (FOnDrawingCharts is not null) FOnDrawingCharts(this, Canvas, ARect, ref Accepted);

        if (Accepted)
        {
            // The region is built from ARect. It is deleted in the finally block even when a
            // chart's Draw throws.
            uint Rgn = Windows.CreateRectRgn(ARect.Left, ARect.Top, ARect.Right, ARect.Bottom);
            try
            {
                // Clipping is selected only when drawing onto the panel's own Canvas. On another
                // canvas the charts draw unclipped.
                if (object.Equals(Canvas, this.Canvas))
                    Windows.SelectClipRgn(Canvas.Handle, Rgn);
                for (int i = 0, loopTo = Charts.Count - 1; i <= loopTo; i++)
                {
                    if (Charts[i].IsVisible())
                        Charts[i].Draw(Canvas, ARect);
                }
            }
            finally
            {
                // Selecting a null region removes the clip region from the device context. This
                // also happens on a foreign canvas that never had the region selected.
                Windows.SelectClipRgn(Canvas.Handle, 0);
                Windows.DeleteObject(Rgn);
            }

            if (FOnDrawCharts is not null) FOnDrawCharts(this, Canvas, ARect);
        }
    }

    /// <summary>
    /// Every owned sub-object routes its change notification here. A change to the panel Font first
    /// copies that font into each sub-object font that is a TRSDeltaFont. Any sender then causes a
    /// repaint and an OnChange.
    /// </summary>
    protected internal virtual void SenderChanged(object Sender)
    {
        // Only a change to the panel font triggers this propagation. Fonts that are not
        // TRSDeltaFont are left alone.
        if (object.Equals(Sender, Font))
        {
            if (Header.Font is TRSDeltaFont deltaFontHeader)
                deltaFontHeader.UpdateNonDelta(Font);
            if (Footer.Font is TRSDeltaFont deltaFontFooter)
                deltaFontFooter.UpdateNonDelta(Font);
            if (Legend.Font is TRSDeltaFont deltaFontLegend)
                deltaFontLegend.UpdateNonDelta(Font);
            if (BottomAxis.Labels.Font is TRSDeltaFont deltaFontBottomLabels)
                deltaFontBottomLabels.UpdateNonDelta(Font);
            if (BottomAxis.Title.Font is TRSDeltaFont deltaFontBottomTitle)
                deltaFontBottomTitle.UpdateNonDelta(Font);
            if (TopAxis.Labels.Font is TRSDeltaFont deltaFontTopLabels)
                deltaFontTopLabels.UpdateNonDelta(Font);
            if (TopAxis.Title.Font is TRSDeltaFont deltaFontTopTitle)
                deltaFontTopTitle.UpdateNonDelta(Font);
            if (LeftAxis.Labels.Font is TRSDeltaFont deltaFontLeftLabels)
                deltaFontLeftLabels.UpdateNonDelta(Font);
            if (LeftAxis.Title.Font is TRSDeltaFont deltaFontLeftTitle)
                deltaFontLeftTitle.UpdateNonDelta(Font);
            if (RightAxis.Labels.Font is TRSDeltaFont deltaFontRightLabels)
                deltaFontRightLabels.UpdateNonDelta(Font);
            if (RightAxis.Title.Font is TRSDeltaFont deltaFontRightTitle)
                deltaFontRightTitle.UpdateNonDelta(Font);
        }

        // Invalidate comes before Changed, so an OnChange handler runs with the repaint already
        // queued.
        Invalidate();
        Changed();
    }

    /// <summary>
    /// Raises OnChartValueChange and then runs the full Changed(Item) path, which includes a
    /// repaint.
    /// </summary>
    protected internal virtual void ValueChanged([In] TRSCustomChart Item, [In] TRSChartValue Value)
    {
        if (FOnChartValueChange is not null) FOnChartValueChange(this, Item, Value);
        Changed(Item);
    }

    /// <summary>
    /// Only notifies. A repaint, if needed, is left to whoever changed the selection.
    /// </summary>
    protected internal virtual void ValueSelectionChanged([In] TRSCustomChart Item, [In] TRSChartValue Value)
    {
        if (FOnChartValueSelectionChange is not null) FOnChartValueSelectionChange(this, Item, Value);
    }

    protected internal virtual void ValueVisibleChanged([In] TRSCustomChart Item, [In] TRSChartValue Value)
    {
        if (FOnChartValueVisibleChange is not null) FOnChartValueVisibleChange(this, Item, Value);
    }

    /// <summary>
    /// Maps the horizontal axis choice to the bottom or top axis. Any other value yields null.
    /// </summary>
    protected internal TRSChartAxis? GetAxis(THorizontalAxis HAxis)
    {
        return HAxis switch
        {
            THorizontalAxis.haBottomAxis => FBottomAxis,
            THorizontalAxis.haTopAxis => FTopAxis,
            _ => null,
        };
    }

    /// <summary>
    /// Maps the vertical axis choice to the left or right axis. Any other value yields null.
    /// </summary>
    protected internal TRSChartAxis? GetAxis(TVerticalAxis VAxis)
    {
        return VAxis switch
        {
            TVerticalAxis.vaLeftAxis => FLeftAxis,
            TVerticalAxis.vaRightAxis => FRightAxis,
            _ => null,
        };
    }

    /// <summary>
    /// The panel adds nothing to Strings itself. Without a handler, the list is returned to the
    /// caller as it was passed in.
    /// </summary>
    protected internal virtual void GetLegendStrings([In] TStrings Strings)
    {
        if (FOnGetLegendStrings is not null) FOnGetLegendStrings(this, Strings);
    }

    /// <summary>
    /// Repaints when a notified component is a chart that is still in Charts. The operation type is
    /// not checked.
    /// </summary>
    protected internal override void Notification(Component AComponent, TOperation Operation)
    {
        base.Notification(AComponent, Operation);
        if ((AComponent is TRSCustomChart) && (Charts.IndexOf(AComponent as TRSCustomChart) > -1))
            Invalidate();
    }

    /// <summary>
    /// Raises the flag when the legend shows charts, or when the chart is the active one. Like
    /// Changed(Item), it never clears the flag.
    /// </summary>
    protected internal virtual void UpdateLegend([In] TRSCustomChart Chart)
    {
        Legend.NeedsUpdate = Legend.NeedsUpdate || Legend.IsShowingCharts() || object.Equals(Charts.ActiveChart, Chart);
    }

    /// <summary>
    /// The list is updated and the legend checked on every call. The Changed notification is held
    /// back while the item has a pending update count above zero.
    /// </summary>
    protected internal virtual void VisibleChanged([In] TRSCustomChart Item)
    {
        Charts.VisibleChanged(Item);
        UpdateLegend(Item);
        if (Item.UpdateCount == 0) Changed(Item);
    }

    /// <summary>
    /// Paints the whole client area through the same Draw path that callers use for other canvases.
    /// </summary>
    protected internal override void Paint()
    {
        base.Paint();
        Draw(Canvas, ClientRect);
    }

    /// <summary>
    /// Draw is public, so it can render onto any canvas and rect. It still overwrites FChartRect,
    /// which the mouse handlers then read.
    /// </summary>
    public virtual void Draw([In] TCanvas Canvas, TRect ARect)
    {
        if (Drawing(Canvas, ARect))
        {
            InternalDraw(Canvas, ARect);
            Drawn(Canvas, ARect);
        }
    }

    /// <summary>
    /// Converts a screen point to client coordinates. Chart coordinates are client coordinates
    /// here.
    /// </summary>
    public TPoint ScreenToChart(TPoint Pt)
    {
        return ScreenToClient(Pt);
    }

    /// <summary>
    /// Converts a pixel point to axis values by running X through XAxis and Y through YAxis.
    /// </summary>
    public TRSPoint PointToAxesPoint(TPoint Pt, TRSChartAxis XAxis, TRSChartAxis YAxis)
    {
        return RSGraphics.RSPoint(XAxis.PixelToAxis(Pt.X, false), YAxis.PixelToAxis(Pt.Y, false));
    }

    /// <summary>
    /// TopLeft is built from the rect's left and bottom pixels, and BottomRight from its right and
    /// top pixels. The vertical pixel edges are swapped when mapped onto axis values.
    /// </summary>
    public TRSRect RectToAxesRect(TRect ARect, TRSChartAxis XAxis, TRSChartAxis YAxis)
    {
        TRSRect Result = default;
        Result.TopLeft = PointToAxesPoint(Types.Point(ARect.Left, ARect.Bottom), XAxis, YAxis);
        Result.BottomRight = PointToAxesPoint(Types.Point(ARect.Right, ARect.Top), XAxis, YAxis);
        return Result;
    }

    /// <summary>
    /// The integer overload. MoveX goes to the bottom or top axis and MoveY to the left or right
    /// axis. OnPan fires once after both. MouseMove calls this with pixel deltas.
    /// </summary>
    public virtual void Pan(int MoveX, int MoveY, bool UseBottomAxis = true, bool UseLeftAxis = true)
    {
        if (UseBottomAxis) BottomAxis.Pan(MoveX);
        else TopAxis.Pan(MoveX);
        if (UseLeftAxis) LeftAxis.Pan(MoveY);
        else RightAxis.Pan(MoveY);

        if (get_OnPan() is not null) get_OnPan()!(this);
    }

    /// <summary>
    /// The same choice of axes as the integer overload, but with double moves passed to the axes'
    /// double Pan.
    /// </summary>
    public virtual void Pan(double MoveX, double MoveY, bool UseBottomAxis = true, bool UseLeftAxis = true)
    {
        if (UseBottomAxis) BottomAxis.Pan(MoveX);
        else TopAxis.Pan(MoveX);
        if (UseLeftAxis) LeftAxis.Pan(MoveY);
        else RightAxis.Pan(MoveY);

        if (get_OnPan() is not null) get_OnPan()!(this);
    }

    /// <summary>
    /// Tests each chart's Visible property, whereas DrawCharts uses IsVisible(). Each visible chart
    /// receives the same rect and action.
    /// </summary>
    public virtual void Select([In] TRect SelectionRect, TRSChartSelectionAction Action)
    {
        for (int i = 0, loopTo = Charts.Count - 1; i <= loopTo; i++)
        {
            if (Charts[i].Visible)
                Charts[i].Select(SelectionRect, Action);
        }
    }

    /// <summary>
    /// Zooms both chosen axes to the same pixel rect, then raises OnZoom. MouseUp uses this
    /// overload with the default bottom and left axes.
    /// </summary>
    public virtual void Zoom([In] TRect ClientRect, bool UseBottomAxis = true, bool UseLeftAxis = true)
    {
        if (UseBottomAxis) BottomAxis.Zoom(ClientRect);
        else TopAxis.Zoom(ClientRect);
        if (UseLeftAxis) LeftAxis.Zoom(ClientRect);
        else RightAxis.Zoom(ClientRect);
        if (get_OnZoom() is not null) get_OnZoom()!(this);
    }

    /// <summary>
    /// Same as the pixel overload but takes a rect in axis units.
    /// </summary>
    public virtual void Zoom([In] TRSRect ChartRect, bool UseBottomAxis = true, bool UseLeftAxis = true)
    {
        if (UseBottomAxis) BottomAxis.Zoom(ChartRect);
        else TopAxis.Zoom(ChartRect);
        if (UseLeftAxis) LeftAxis.Zoom(ChartRect);
        else RightAxis.Zoom(ChartRect);
        if (get_OnZoom() is not null) get_OnZoom()!(this);
    }

    /// <summary>
    /// Unzooms one horizontal and one vertical axis, then raises OnUnzoom.
    /// </summary>
    public void Unzoom(bool UseBottomAxis = true, bool UseLeftAxis = true)
    {
        if (UseBottomAxis) BottomAxis.Unzoom();
        else TopAxis.Unzoom();
        if (UseLeftAxis) LeftAxis.Unzoom();
        else RightAxis.Unzoom();
        if (get_OnUnzoom() is not null) get_OnUnzoom()!(this);
    }

    /// <summary>
    /// DrawFocusRect draws by XOR. Drawing the same rect a second time erases it, which is how the
    /// drag box is moved without a repaint.
    /// </summary>
    protected internal void DrawSelectionBox([In] TRect ARect)
    {
        Canvas.DrawFocusRect(ARect);
    }

    /// <summary>
    /// Picks the gesture from the exact shift state and anchors SelectionBox at the press point.
    /// The checks run in order zoom, pan, select. If two gesture states are set equal, the earlier
    /// one wins.
    /// </summary>
    protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
    {
        base.MouseDown(Button, Shift, X, Y);
        // Removing the proportional bits lets Shift+left still match UserZoom. For example,
        // ssLeft|ssShift becomes ssLeft.
        Shift &= ~UserProportional;
        // Pan is offered only while the bottom or left axis reports Zooming. It also sets the
        // screen-wide cursor, which MouseUp or a later idle move resets.
        if (Shift == UserZoom && (UserActions & TChartUserActions.cuaZoom) != 0)
            FUserAction = TChartUserActionExt.uaZoom;
        else if (Shift == UserPan && (UserActions & TChartUserActions.cuaPan) != 0 && (BottomAxis.Zooming || LeftAxis.Zooming))
        {
            Forms.Screen.Cursor = TCursor.crHandPoint;
            FUserAction = TChartUserActionExt.uaPan;
        }
        else if (Shift == UserSelect && (UserActions & TChartUserActions.cuaSelection) != 0)
            FUserAction = TChartUserActionExt.uaSelection;
        else
            FUserAction = TChartUserActionExt.uaNone;

        // A zero-size box at the press point. For zoom and select it is drawn once, so the first
        // move can erase it by XOR.
        SelectionBox = Types.Rect(X, Y, X, Y);
        switch (UserAction)
        {
            case TChartUserActionExt.uaZoom:
            case TChartUserActionExt.uaSelection:
                DrawSelectionBox(SelectionBox);
                break;
        }
    }

    /// <summary>
    /// For zoom and select, it erases the old box, moves the corner and draws the new box. For a
    /// pan, it pans by the movement since the last event. With no gesture active, it resets the
    /// cursor and gives hover feedback.
    /// </summary>
    protected internal override void MouseMove(TShiftState Shift, int X, int Y)
    {
        base.MouseMove(Shift, X, Y);
        switch (UserAction)
        {
            case TChartUserActionExt.uaZoom:
            case TChartUserActionExt.uaSelection:
                // Selection draws the box through FixRect, and zoom draws it raw. The erase and
                // the redraw use the same form, so the XOR pairs cancel.
                if (UserAction == TChartUserActionExt.uaSelection)
                    DrawSelectionBox(RSGraphics.FixRect(SelectionBox));
                else
                    DrawSelectionBox(SelectionBox);
                // The box is proportional when every UserProportional bit is held in the current
                // Shift, so pressing or releasing the key mid-drag switches mode. For example,
                // with a 300 by 200 plot (ratio 0.667), a press at (50,40) and a move to x 140
                // give a corner at (140,100). The checked cast throws OverflowException if the
                // product does not fit an int.
                if (((int)UserProportional & ~(int)Shift) == 0)
                    FSelectionBox.BottomRight = Types.Point(X, SelectionBox.Top + checked((int)Math.Round((X - (double)SelectionBox.Left) * ChartAspectRatio(this))));
                else
                {
                    FSelectionBox.BottomRight = Types.Point(X, Y);
                }

                if (UserAction == TChartUserActionExt.uaSelection)
                    DrawSelectionBox(RSGraphics.FixRect(SelectionBox));
                else
                    DrawSelectionBox(SelectionBox);
                break;

            // Pans incrementally. For example, an anchor of (100,50) and a move to (110,45) give X
            // = -10 and Y = -5. An axis that is not Zooming gets 0.
            case TChartUserActionExt.uaPan:
                FSelectionBox.BottomRight = Types.Point(X, Y);
                if (BottomAxis.Zooming)
                    X = SelectionBox.Left - SelectionBox.Right;
                else
                    X = 0;
                if (LeftAxis.Zooming)
                    Y = SelectionBox.Bottom - SelectionBox.Top;
                else
                    Y = 0;
                // An inverted axis reverses the sign, so the content still follows the drag
                // direction in pixel terms.
                if ((BottomAxis.Options & TAxisOptions.axInverted) != 0) X = -X;
                if ((LeftAxis.Options & TAxisOptions.axInverted) != 0) Y = -Y;
                Pan(X, Y);
                // Moving the anchor to the current point makes the next move measure only its own
                // step. Without this, each move would add up the whole drag again.
                FSelectionBox.TopLeft = SelectionBox.BottomRight;
                break;

            // Sets the screen cursor to default on every idle move. That also restores it after a
            // pan ends outside MouseUp.
            case TChartUserActionExt.uaNone:
                Forms.Screen.Cursor = TCursor.crDefault;
                if ((UserActions & TChartUserActions.cuaSelection) != 0)
                {
                    // The search runs from the end because later charts are drawn on top. Only the
                    // first hit gets MouseHover. The box spans the pixels around the cursor, so a
                    // value drawn on the cursor's pixel lies inside it.
                    for (int i = Charts.Count - 1; i >= 0; i--)
                    {
                        if (Charts[i].IsSelectable(Types.Rect(X - 1, Y - 1, X + 1, Y + 1)))
                        {
                            Charts[i].MouseHover(Types.Rect(X - 1, Y - 1, X + 1, Y + 1));
                            break;
                        }
                    }
                }

                break;
        }
    }

    /// <summary>
    /// Erases the last box and recomputes the corner from the release point. It then zooms, unzooms
    /// or selects, and always returns to uaNone.
    /// </summary>
    protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
    {
        base.MouseUp(Button, Shift, X, Y);
        switch (UserAction)
        {
            case TChartUserActionExt.uaZoom:
            case TChartUserActionExt.uaSelection:
                if (UserAction == TChartUserActionExt.uaSelection)
                    DrawSelectionBox(RSGraphics.FixRect(SelectionBox));
                else
                    DrawSelectionBox(SelectionBox);
                // Same proportional rule and aspect formula as in MouseMove.
                // ChartAspectRatioSecond computes the same value as ChartAspectRatio.
                if (((int)UserProportional & ~(int)Shift) == 0)
                    FSelectionBox.BottomRight = Types.Point(X, SelectionBox.Top + checked((int)Math.Round((X - (double)SelectionBox.Left) * ChartAspectRatioSecond(this))));
                else
                {
                    FSelectionBox.BottomRight = Types.Point(X, Y);
                }

                // A box whose left edge is right of its right edge means the drag ran from right
                // to left, and that unzooms. For example, a press at x 200 and a release at x 120
                // unzoom, while a release at x 200 or beyond zooms to the box. Only x is tested.
                if (UserAction == TChartUserActionExt.uaZoom)
                {
                    if (SelectionBox.Left > SelectionBox.Right)
                        Unzoom();
                    else
                        Zoom(SelectionBox);
                }
                else
                    Select(RSGraphics.FixRect(SelectionBox), TRSChartSelectionAction.csaToggle);
                break;

            // The pan already happened during the moves, so only the cursor is restored here.
            case TChartUserActionExt.uaPan:
                Forms.Screen.Cursor = TCursor.crDefault;
                break;
        }

        // Clearing the action makes later moves take the idle hover path.
        FUserAction = TChartUserActionExt.uaNone;
    }

    /// <summary>
    /// Every chart is told, visible or not. SetSelectionColor calls this only after a real change.
    /// </summary>
    protected internal virtual void SelectionColorChanged()
    {
        for (int i = 0, loopTo = Charts.Count - 1; i <= loopTo; i++)
            Charts[i].SelectionColorChanged();
    }

    /// <summary>
    /// The absolute height-to-width ratio of the plot area from the last draw. For example, a plot
    /// of 350 by 260 gives about 0.743. A zero width makes the ratio infinite, or NaN when the
    /// height is also zero.
    /// </summary>
    private static double ChartAspectRatio([In] TRSCustomChartPanel Self) => Math.Abs((Self.ChartRect.Bottom - Self.ChartRect.Top) / (double)(Self.ChartRect.Right - Self.ChartRect.Left));

    private static double ChartAspectRatioSecond([In] TRSCustomChartPanel Self) => Math.Abs((Self.ChartRect.Bottom - Self.ChartRect.Top) / (double)(Self.ChartRect.Right - Self.ChartRect.Left));

    /// <summary>
    /// Read-only from outside; only the mouse handlers change it through the field.
    /// </summary>
    protected internal TChartUserActionExt UserAction => FUserAction;

    protected internal TRect SelectionBox
    {
        get => FSelectionBox;
        set => FSelectionBox = value;
    }

    /// <summary>
    /// Runs RSChartPanel's type initializer before the first instance is created. The constructor,
    /// IsMarginsStored and InternalDraw all call RSChartPanel's static methods.
    /// </summary>
    static TRSCustomChartPanel()
    {
        RuntimeHelpers.RunClassConstructor(typeof(RSChartPanel).TypeHandle);
    }

    #region Properties

    /// <summary>
    /// DrawCharts compares against this canvas to decide whether to clip.
    /// </summary>
    [Browsable(false)]
    public TCanvas Canvas => base.Canvas;

    /// <summary>
    /// The members below re-expose base members under the same names. Those with Browsable(false)
    /// are hidden from property browsers.
    /// </summary>
    [Browsable(false)]
    public new TAlign Align { get => base.Align; set => base.Align = value; }

    [Browsable(false)]
    public new TAlignment Alignment { get => base.Alignment; set => base.Alignment = value; }

    public new TAnchors Anchors { get => base.Anchors; set => base.Anchors = value; }

    /// <summary>
    /// The stored_ methods forward unchanged to the base decisions.
    /// </summary>
    public bool stored_Anchors() => base.stored_Anchors();

    [Browsable(false)]
    public new bool AutoSize { get => base.AutoSize; set => base.AutoSize = value; }

    public new TBiDiMode BiDiMode { get => base.BiDiMode; set => base.BiDiMode = value; }

    public bool stored_BiDiMode() => base.stored_BiDiMode();

    [Browsable(false)]
    public new TSizeConstraints? Constraints { get => base.Constraints; [param: In] set => base.Constraints = value; }

    public new bool Enabled { get => base.Enabled; set => base.Enabled = value; }

    public bool stored_Enabled() => base.stored_Enabled();

    [Browsable(false)]
    public new bool Locked { get => base.Locked; set => base.Locked = value; }

    public new bool ShowHint { get => base.ShowHint; set => base.ShowHint = value; }

    public bool stored_ShowHint() => base.stored_ShowHint();

    [Browsable(false)]
    public new TTabOrder TabOrder { get => base.TabOrder; set => base.TabOrder = value; }

    [Browsable(false)]
    public new bool TabStop { get => base.TabStop; set => base.TabStop = value; }

    public new bool Visible { get => base.Visible; set => base.Visible = value; }

    public bool stored_Visible() => base.stored_Visible();

    /// <summary>
    /// These handler properties are synchronized like the chart events, and they pass straight
    /// through to the base.
    /// </summary>
    public new TCanResizeEvent? OnCanResize { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnCanResize; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnCanResize = value; }

    public new TColor Color { get => base.Color; set => base.Color = value; }

    public bool stored_Color() => base.stored_Color();

    [Browsable(false)]
    public new TDragKind DragKind { get => base.DragKind; set => base.DragKind = value; }

    [Browsable(false)]
    public new TCursor DragCursor { get => base.DragCursor; set => base.DragCursor = value; }

    [Browsable(false)]
    public new TDragMode DragMode { get => base.DragMode; set => base.DragMode = value; }

    public new TFont Font { get => base.Font; set => base.Font = value; }

    public bool stored_Font() => base.stored_Font();

    [Browsable(false)]
    public new bool ParentBiDiMode { get => base.ParentBiDiMode; set => base.ParentBiDiMode = value; }

    [Browsable(false)]
    public new bool ParentColor { get => base.ParentColor; set => base.ParentColor = value; }

    [Browsable(false)]
    public new bool ParentFont { get => base.ParentFont; set => base.ParentFont = value; }

    [Browsable(false)]
    public new bool ParentShowHint { get => base.ParentShowHint; set => base.ParentShowHint = value; }

    [Browsable(false)]
    public new TPopupMenu? PopupMenu { get => base.PopupMenu; set => base.PopupMenu = value; }

    [Browsable(false)]
    public new TScalingFlags ScalingFlags { get => base.ScalingFlags; set => base.ScalingFlags = value; }

    public new TNotifyEvent? OnClick { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnClick; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnClick = value; }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new bool stored_OnClick() => base.stored_OnClick();

    public new TConstrainedResizeEvent? OnConstrainedResize { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnConstrainedResize; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnConstrainedResize = value; }

    public new TContextPopupEvent? OnContextPopup { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnContextPopup; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnContextPopup = value; }

    public new TNotifyEvent? OnDblClick { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnDblClick; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnDblClick = value; }

    public new TDragDropEvent? OnDragDrop { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnDragDrop; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnDragDrop = value; }

    public new TDragOverEvent? OnDragOver { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnDragOver; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnDragOver = value; }

    public new TEndDragEvent? OnEndDock { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnEndDock; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnEndDock = value; }

    public new TEndDragEvent? OnEndDrag { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnEndDrag; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnEndDrag = value; }

    public new TMouseEvent? OnMouseDown { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnMouseDown; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnMouseDown = value; }

    public new TMouseMoveEvent? OnMouseMove { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnMouseMove; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnMouseMove = value; }

    public new TMouseEvent? OnMouseUp { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnMouseUp; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnMouseUp = value; }

    public new TMouseWheelEvent? OnMouseWheel { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnMouseWheel; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnMouseWheel = value; }

    public new TMouseWheelUpDownEvent? OnMouseWheelDown { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnMouseWheelDown; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnMouseWheelDown = value; }

    public new TMouseWheelUpDownEvent? OnMouseWheelUp { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnMouseWheelUp; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnMouseWheelUp = value; }

    public new TNotifyEvent? OnResize { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnResize; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnResize = value; }

    public new TStartDockEvent? OnStartDock { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnStartDock; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnStartDock = value; }

    public new TStartDragEvent? OnStartDrag { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnStartDrag; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnStartDrag = value; }

    [Browsable(false)]
    public new TBevelEdges BevelEdges { get => base.BevelEdges; [param: In] set => base.BevelEdges = value; }

    [Browsable(false)]
    public new TBevelKind BevelKind { get => base.BevelKind; [param: In] set => base.BevelKind = value; }

    public new bool Ctl3D { get => base.Ctl3D; set => base.Ctl3D = value; }

    public bool stored_Ctl3D() => base.stored_Ctl3D();

    [Browsable(false)]
    public new bool DockSite { get => base.DockSite; set => base.DockSite = value; }

    [Browsable(false)]
    public new IDockManager DockManager { get => base.DockManager; set => base.DockManager = value; }

    [Browsable(false)]
    public new TImeMode ImeMode { get => base.ImeMode; set => base.ImeMode = value; }

    [Browsable(false)]
    public new string ImeName { [return: TImeName] get => base.ImeName; [param: TImeName] set => base.ImeName = value; }

    public new bool ParentBackground { get => base.ParentBackground; set => base.ParentBackground = value; }

    public bool stored_ParentBackground() => base.stored_ParentBackground();

    [Browsable(false)]
    public new bool ParentCtl3D { get => base.ParentCtl3D; set => base.ParentCtl3D = value; }

    [Browsable(false)]
    public new bool UseDockManager { get => base.UseDockManager; set => base.UseDockManager = value; }

    public new TDockDropEvent? OnDockDrop { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnDockDrop; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnDockDrop = value; }

    public new TDockOverEvent? OnDockOver { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnDockOver; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnDockOver = value; }

    public new TNotifyEvent? OnEnter { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnEnter; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnEnter = value; }

    public new TNotifyEvent? OnExit { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnExit; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnExit = value; }

    public new TGetSiteInfoEvent? OnGetSiteInfo { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnGetSiteInfo; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnGetSiteInfo = value; }

    public new TKeyEvent? OnKeyDown { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnKeyDown; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnKeyDown = value; }

    public new TKeyPressEvent? OnKeyPress { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnKeyPress; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnKeyPress = value; }

    public new TKeyEvent? OnKeyUp { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnKeyUp; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnKeyUp = value; }

    public new TUnDockEvent? OnUnDock { [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnUnDock; [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnUnDock = value; }

    /// <summary>
    /// InternalDraw reads the two bevels, their width, the border width and the border style to
    /// compute the inset theMinW.
    /// </summary>
    [Browsable(false)]
    public new TBevelCut BevelInner { get => base.BevelInner; set => base.BevelInner = value; }

    [Browsable(false)]
    public new TBevelCut BevelOuter { get => base.BevelOuter; set => base.BevelOuter = value; }

    [Browsable(false)]
    public new TBevelWidth BevelWidth { get => base.BevelWidth; set => base.BevelWidth = value; }

    [Browsable(false)]
    public new TBorderWidth BorderWidth { get => base.BorderWidth; set => base.BorderWidth = value; }

    [Browsable(false)]
    public new TBorderStyle BorderStyle { get => base.BorderStyle; set => base.BorderStyle = value; }

    #endregion
}
