/*
 * Draws an axis's major and minor grid lines and tick marks onto a canvas, and holds the counts,
 * lengths, pens and option flags that control them. SetupDrawInfo fills a TGridDrawInfo with a
 * starting axis value at the top of the visible range and pixel offsets that depend on which side
 * the axis sits. InternalDraw then walks that value downward by MajorGridInterval, turns each
 * value into a pixel through the owning axis, and draws a major line, a major tick and the minor
 * marks below it. The integer setters store negatives as zero and call Changed only when the value
 * differs, while the pen setters copy into owned pens whose OnChange is routed to SenderChanged by
 * InitializeEvents, which relies on the pens that Initialize creates. Visible is mirrored into the
 * axis's axShowGrid option flag.
 */
namespace SolriRio.Charts {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SolriRio.Charts;
    using SolriRio.Charts.Units;
    using SolriRio.Common;
    using SolriRio.Common.Units;
    using Math = System.Math;
    [Borland.Delphi.TUnitName("SolriRio.Charts.RSChartPanel")]
    public partial class TRSAxisGrid : TRSChartGraphic {
        /// <summary>
        /// Per-draw scratch state that SetupDrawInfo fills and InternalDraw updates while it walks
        /// the axis values.
        /// </summary>
        private struct TGridDrawInfo {
            public TRect ARect;
            /// <summary>
            /// Current major value in axis units, lowered by MajorGridInterval on each pass of the
            /// draw loop.
            /// </summary>
            public double Value;
            /// <summary>
            /// Axis-unit gap between neighbouring minor marks, MajorGridInterval / (MinorTickCount
            /// + 1).
            /// </summary>
            public double MinorDelta;
            /// <summary>
            /// Pixel point of the current major mark: one coordinate is fixed at the axis line and
            /// the other follows Value.
            /// </summary>
            public TRSPoint MajPt;
            /// <summary>
            /// Offset from a mark's point to the far edge of the rect, so a grid line runs from the
            /// axis across the whole plot.
            /// </summary>
            public TPoint LineLength;
            /// <summary>
            /// TopLeft and BottomRight are used as start and end offsets from the mark's point, not
            /// as a rectangle.
            /// </summary>
            public TRect MajorTickLine;
            public TRect MinorTickLine;
            /// <summary>
            /// dX and dY hold the minor step on the coordinate that runs along the axis and zero on
            /// the other, and dXX and dYY hold the full major interval in the same way.
            /// </summary>
            public float dX;
            public float dY;
            public float dXX;
            public float dYY;
        }

        /// <summary>
        /// Negative values are stored as zero. Changed is raised only when the incoming value
        /// differs from the current one, which avoids a redraw on a no-op assignment.
        /// </summary>
        internal void SetInnerLength(int Value) {
            if (Value != InnerLength) {
                if (Value < 0) {
                    FInnerLength = 0;
                } else {
                    FInnerLength = Value;
                };
                Changed();
            };
        }

        /// <summary>
        /// Copies the given pen's settings into the owned pen instead of replacing the reference.
        /// The OnChange handler set in InitializeEvents therefore stays attached, and the caller
        /// keeps its own pen.
        /// </summary>
        internal void SetGridPen(TPen Value) {
            FGridPen.Assign(Value);
        }

        internal void SetMinorGridPen(TPen Value) {
            FMinorGridPen.Assign(Value);
        }

        /// <summary>
        /// The count is also a divisor as count + 1 in SetupDrawInfo. Clamping it at zero keeps
        /// that divisor at 1 or more.
        /// </summary>
        internal void SetMinorTickCount(int Value) {
            if (Value != MinorTickCount) {
                if (Value < 0) {
                    FMinorTickCount = 0;
                } else {
                    FMinorTickCount = Value;
                };
                Changed();
            };
        }

        internal void SetTickLength(int Value) {
            if (Value != TickLength) {
                if (Value < 0) {
                    FTickLength = 0;
                } else {
                    FTickLength = Value;
                };
                Changed();
            };
        }

        internal void SetMinorTickLength(int Value) {
            if (Value != MinorTickLength) {
                if (Value < 0) {
                    FMinorTickLength = 0;
                } else {
                    FMinorTickLength = Value;
                };
                Changed();
            };
        }

        /// <summary>
        /// DrawOptions is a flag set, and an all-clear value disables every part of the grid in
        /// InternalDraw.
        /// </summary>
        internal void SetDrawOptions(TAxisDrawGridOptions Value) {
            if (Value != DrawOptions) {
                FDrawOptions = Value;
                Changed();
            };
        }

        internal void SetTicksPen(TPen Value) {
            FTicksPen.Assign(Value);
        }

        /// <summary>
        /// Draws from the highest visible major value down to ZoomMinimum. On each step it draws
        /// the major grid line and tick when the value is not above ZoomMaximum, then draws
        /// MinorTickCount minor marks below it, spaced MinorDelta apart.
        /// </summary>
        protected internal override void InternalDraw(TCanvas Canvas, TRect ARect) {
            {
                TGridDrawInfo Info;
                Info = new TGridDrawInfo();
                Info.ARect = ARect;
                double MinorValue;
                int Tick;
                TRSPoint MinorPt = default(TRSPoint);
                // An empty zoom range gives nothing to map. A zero interval would never lower
                // Info.Value, so the walk-down loop could not end.
                if (Axis.ZoomMinimum != Axis.ZoomMaximum && MajorGridInterval != 0f) {
                    bool DrawMajor;
                    DrawMajor = ShouldDrawMajorTicks();
                    bool DrawMinor;
                    DrawMinor = ShouldDrawMinorTicks();
                    if (DrawOptions != default(TAxisDrawGridOptions)) {
                        // Both Should* checks require Visible, so every path that draws anything
                        // needs the grid to be visible.
                        if (DrawMajor || DrawMinor || Visible && (DrawOptions & (TAxisDrawGridOptions.goDrawMajorGrid | TAxisDrawGridOptions.goDrawMinorGrid)) != 0) {
                            SetupDrawInfo(this, ref Info);
                            // The start value comes from SetupDrawInfo, and the loop ends once the
                            // value falls below the bottom of the zoomed range.
                            while (Info.Value >= Axis.ZoomMinimum) {
                                // Only the coordinate along the axis changes here. The other
                                // coordinate of MajPt stays where SetupDrawInfo put it, on the
                                // axis line.
                                switch (Axis.Location) {
                                    case TRSChartAxisLocation.caLeft:
                                        Info.MajPt.Y = Axis.AxisToPixel(Info.Value, Info.ARect);
                                        break;
                                    case TRSChartAxisLocation.caRight:
                                        Info.MajPt.Y = Axis.AxisToPixel(Info.Value, Info.ARect);
                                        break;
                                    case TRSChartAxisLocation.caBottom:
                                        Info.MajPt.X = Axis.AxisToPixel(Info.Value, Info.ARect);
                                        break;
                                    case TRSChartAxisLocation.caTop:
                                        Info.MajPt.X = Axis.AxisToPixel(Info.Value, Info.ARect);
                                        break;
                                };
                                // SetupDrawInfo may start one interval above ZoomMaximum. That
                                // value gets no major line or tick, but it still seeds the minor
                                // marks just below it.
                                if (Info.Value <= Axis.ZoomMaximum) {
                                    if ((DrawOptions & TAxisDrawGridOptions.goDrawMajorGrid) != 0) {
                                        Canvas.Pen = GridPen;
                                        // The line starts at the rounded axis point and runs by
                                        // LineLength to the opposite edge of the rect.
                                        Canvas.MoveTo((int)Math.Round(Info.MajPt.X), (int)Math.Round
                                            (Info.MajPt.Y));
                                        Canvas.LineTo(Canvas.PenPos.X + Info.LineLength.X, Canvas.PenPos.Y + Info.LineLength
                                            .Y);
                                    };
                                    if (DrawMajor) {
                                        Canvas.Pen = TicksPen;
                                        // The tick runs from MajorTickLine.TopLeft to
                                        // MajorTickLine.BottomRight, both taken as offsets from
                                        // the rounded major point, so it can reach outward by
                                        // TickLength and into the plot by InnerLength.
                                        Canvas.MoveTo((int)(Math.Round(Info.MajPt.X) + Info.MajorTickLine.TopLeft.X), (int
                                            )(Math.Round(Info.MajPt.Y) + Info.MajorTickLine.TopLeft.Y));
                                        Canvas.LineTo((int)(Math.Round(Info.MajPt.X) + Info.MajorTickLine
                                            .BottomRight.X), (int)(Math.Round(Info.MajPt.Y) + Info.MajorTickLine.BottomRight.Y))
                                        ;
                                    };
                                };
                                // Minor grid lines and minor ticks share one loop, so either
                                // option alone is enough to visit the minor values.
                                if (DrawMinor || (DrawOptions & TAxisDrawGridOptions.goDrawMinorGrid) != 0) {
                                    // Minor values lie strictly between this major value and the
                                    // next lower one. For example, with an interval of 20 and 3
                                    // minor ticks, the major value 80 gives 75, 70 and 65.
                                    MinorValue = Info.Value - Info.MinorDelta;
                                    Tick = 0;
                                    while (Tick < MinorTickCount) {
                                        switch (Axis.Location) {
                                            case TRSChartAxisLocation.caLeft:
                                                MinorPt = RSGraphics.RSPoint(Info.MajPt.X, (double)Axis.AxisToPixel(MinorValue, Info.ARect));
                                                break;
                                            case TRSChartAxisLocation.caRight:
                                                MinorPt = RSGraphics.RSPoint(Info.MajPt.X, (double)Axis.AxisToPixel(MinorValue, Info.ARect));
                                                break;
                                            case TRSChartAxisLocation.caBottom:
                                                MinorPt = RSGraphics.RSPoint((double)Axis.AxisToPixel(MinorValue, Info.ARect), Info.MajPt.Y);
                                                break;
                                            case TRSChartAxisLocation.caTop:
                                                MinorPt = RSGraphics.RSPoint((double)Axis.AxisToPixel(MinorValue, Info.ARect), Info.MajPt.Y);
                                                break;
                                        };
                                        // Minor marks that map outside the rect are skipped. This
                                        // covers those under the extra value above ZoomMaximum and
                                        // those below ZoomMinimum.
                                        if (Types.PtInRect(Info.ARect, RSGraphics.RSPointToPoint(MinorPt))) {
                                            if ((DrawOptions & TAxisDrawGridOptions.goDrawMinorGrid) != 0) {
                                                Canvas.Pen = MinorGridPen;
                                                Canvas.MoveTo((int)Math.Round(MinorPt.X), (int)Math.Round(MinorPt.Y));
                                                Canvas.LineTo(Canvas.PenPos.X + Info.LineLength.X, Canvas.PenPos.Y + Info.LineLength
                                                    .Y);
                                            };
                                            if (DrawMinor) {
                                                Canvas.Pen = TicksPen;
                                                Canvas.MoveTo((int)(Math.Round(MinorPt.X) + Info.MinorTickLine.TopLeft.X), (int)(Math.Round
                                                    (MinorPt.Y) + Info.MinorTickLine.TopLeft.Y));
                                                Canvas.LineTo((int)(Math.Round(MinorPt.X) + Info.MinorTickLine.BottomRight.X), (int)
                                                    (Math.Round(MinorPt.Y) + Info.MinorTickLine.BottomRight.Y));
                                            };
                                        };
                                        MinorPt.X -= Info.dX;
                                        MinorPt.Y -= Info.dY;
                                        MinorValue -= Info.MinorDelta;
                                        ++Tick;
                                    };
                                };
                                // Lowering by a full interval moves the loop to the next major
                                // line, and the minor values are recomputed from there.
                                Info.Value -= MajorGridInterval;
                            };
                        };
                    };
                };
            };
        }

        /// <summary>
        /// A major tick has two parts, an outward TickLength and an inward InnerLength, so one
        /// nonzero part is enough, along with Visible and the tick-mark option.
        /// </summary>
        protected internal bool ShouldDrawMajorTicks() {
            bool Result;
            Result = Visible && (TickLength > 0 || InnerLength > 0) && (DrawOptions & TAxisDrawGridOptions.goDrawTickMarks)
                != 0;
            return Result;
        }

        /// <summary>
        /// Minor ticks need a visible grid, a positive length, at least one tick per interval and
        /// the tick-mark option.
        /// </summary>
        protected internal bool ShouldDrawMinorTicks() {
            bool Result;
            Result = Visible && MinorTickLength > 0 && MinorTickCount > 0 && (DrawOptions &
                TAxisDrawGridOptions.goDrawTickMarks) != 0;
            return Result;
        }

        /// <summary>
        /// Keeps the owning axis's axShowGrid flag in step with Visible. The axis may be absent, so
        /// it is checked first.
        /// </summary>
        protected internal override void VisibleChanged() {
            base.VisibleChanged();
            if (Axis != null) {
                if (Visible) {
                    Axis.Options = Axis.Options | TAxisOptions.axShowGrid;
                } else {
                    Axis.Options = Axis.Options & ~TAxisOptions.axShowGrid;
                };
            };
        }

        /// <summary>
        /// Sets the defaults that the DefaultValue attributes below describe for the integer
        /// properties, and creates the three owned pens that InitializeEvents and Dispose use.
        /// </summary>
        protected internal override void Initialize() {
            base.Initialize();
            FMinorTickCount = 3;
            FTickLength = 4;
            FDrawOptions = TAxisDrawGridOptions.goDrawMajorGrid | TAxisDrawGridOptions.goDrawTickMarks
                ;
            FMinorTickLength = 2;
            FGridPen = new TPen();
            FGridPen.Style = TPenStyle.psDot;
            FMinorGridPen = new TPen();
            FMinorGridPen.Color = TColor.clInactiveBorder;
            FTicksPen = new TPen();
            FTicksPen.Color = TColor.clGray;
        }

        /// <summary>
        /// Pixel offset of the axis line from the rect edge on the axis's side. SetupDrawInfo adds
        /// it to or subtracts it from the edge to place MajPt.
        /// </summary>
        protected internal int AxisLine {
            get {
                return FAxisLine;
            }

            set {
                FAxisLine = value;
            }
        }

        /// <summary>
        /// Axis-unit spacing of major lines. Its setter does not call Changed, unlike the public
        /// properties.
        /// </summary>
        protected internal float MajorGridInterval {
            get {
                return FMajorGridInterval;
            }

            set {
                FMajorGridInterval = value;
            }
        }

        /// <summary>
        /// Used only when the axis snaps its grid: the walk then starts at MajorGridStart +
        /// MajorGridInterval.
        /// </summary>
        protected internal double MajorGridStart {
            get {
                return FMajorGridStart;
            }

            set {
                FMajorGridStart = value;
            }
        }

        /// <summary>
        /// Routes edits of any owned pen to SenderChanged. Pens swapped through the setters are
        /// copied, not replaced, so these handlers stay in place.
        /// </summary>
        protected internal override void InitializeEvents() {
            base.InitializeEvents();
            FGridPen.OnChange = SenderChanged;
            FMinorGridPen.OnChange = SenderChanged;
            FTicksPen.OnChange = SenderChanged;
        }

        /// <summary>
        /// Copies the fields directly instead of going through the setters, so no Changed is raised
        /// per field. The pens are copied by value into the owned pens, and then the base class
        /// copies its own state.
        /// </summary>
        public override void Assign(MarshalByRefObject Source) {
            if (Source is TRSAxisGrid) {
                FMinorTickCount = (Source as TRSAxisGrid).MinorTickCount;
                FDrawOptions = (Source as TRSAxisGrid).DrawOptions;
                FInnerLength = (Source as TRSAxisGrid).InnerLength;
                FTickLength = (Source as TRSAxisGrid).TickLength;
                FMinorTickLength = (Source as TRSAxisGrid).MinorTickLength;
                FMinorGridPen.Assign((Source as TRSAxisGrid).MinorGridPen);
                FGridPen.Assign((Source as TRSAxisGrid).GridPen);
                FTicksPen.Assign((Source as TRSAxisGrid).TicksPen);
            };
            base.Assign(Source);
        }

        /// <summary>
        /// The owning axis is fixed here, and Axis exposes it read-only.
        /// </summary>
        public TRSAxisGrid(TRSChartAxis AOwner) {
            FAxis = AOwner;
        }

        /// <summary>
        /// The Disposed_ flag makes repeated calls do nothing, so the pens are freed once.
        /// </summary>
        public override void Dispose() {
            if (!Disposed_) {
                GridPen.Free();
                MinorGridPen.Free();
                TicksPen.Free();
                base.Dispose();
                Disposed_ = true;
            };
        }

        [Browsable(false)]
        public TRSChartAxis Axis {
            get {
                return FAxis;
            }
        }

        /// <summary>
        /// The default matches the value set in Initialize.
        /// </summary>
        [DefaultValue(3), Browsable(true)]
        public int MinorTickCount {
            get {
                return FMinorTickCount;
            }

            set {
                SetMinorTickCount(value);
            }
        }

        [DefaultValue((short)5), Browsable(true)]
        public TAxisDrawGridOptions DrawOptions {
            get {
                return FDrawOptions;
            }

            set {
                SetDrawOptions(value);
            }
        }

        [Browsable(true)]
        public TPen GridPen {
            get {
                return FGridPen;
            }

            set {
                SetGridPen(value);
            }
        }

        [Browsable(true)]
        public TPen MinorGridPen {
            get {
                return FMinorGridPen;
            }

            set {
                SetMinorGridPen(value);
            }
        }

        [Browsable(true)]
        public TPen TicksPen {
            get {
                return FTicksPen;
            }

            set {
                SetTicksPen(value);
            }
        }

        /// <summary>
        /// The default matches the value set in Initialize.
        /// </summary>
        [DefaultValue(4), Browsable(true)]
        public int TickLength {
            get {
                return FTickLength;
            }

            set {
                SetTickLength(value);
            }
        }

        /// <summary>
        /// The default matches the value set in Initialize.
        /// </summary>
        [DefaultValue(2), Browsable(true)]
        public int MinorTickLength {
            get {
                return FMinorTickLength;
            }

            set {
                SetMinorTickLength(value);
            }
        }

        [DefaultValue(0), Browsable(true)]
        public int InnerLength {
            get {
                return FInnerLength;
            }

            set {
                SetInnerLength(value);
            }
        }

        [Browsable(true)]
        public bool Visible {
            get {
                return base.Visible;
            }

            set {
                base.Visible = value;
            }
        }

        /// <summary>
        /// Picks the first major value and the orientation-specific offsets. For example, without
        /// SnapGrid, with Maximum 100, ZoomMaximum 75 and an interval of 20, Value goes 100, 80,
        /// 60. Because ZoomMaximum &lt; Maximum, it then becomes min(80, 100) = 80, so the minor
        /// marks at 75, 70 and 65 above the first visible major line at 60 are still drawn.
        /// </summary>
        private static void SetupDrawInfo([In] TRSAxisGrid Self, [In] ref TGridDrawInfo Info) {
            Info.MinorTickLine = Types.Rect(0, 0, 0, 0);
            // Without snapping, major values are counted down from Maximum, so they fall on
            // Maximum minus whole intervals.
            if (!Self.Axis.SnapGrid) {
                Info.Value = Self.Axis.Maximum;
                while (Info.Value > Self.Axis.ZoomMaximum) {
                    Info.Value -= Self.MajorGridInterval;
                };
            } else {
                Info.Value = Self.MajorGridStart + Self.MajorGridInterval;
            };
            // One extra interval above the visible top lets InternalDraw place the minor marks
            // between the top edge and the first visible major line. It is capped at Maximum.
            if (Self.Axis.ZoomMaximum < Self.Axis.Maximum) {
                Info.Value = Borland.Vcl.Units.Math.MinValue(new double[]{Info.Value + Self.MajorGridInterval, Self.Axis.Maximum});
            };
            // With the setters keeping MinorTickCount at zero or more, the divisor is at least 1.
            // A count of 0 makes MinorDelta the full interval, but the minor loop then runs no
            // times.
            Info.MinorDelta = (double)(Self.MajorGridInterval) / (Self.MinorTickCount + 1);
            // The bit for the axis location is tested in the VerticalAxes set, and vertical axes
            // take this branch.
            if (Self.Axis == null || ((int)RSChartConsts.VerticalAxes & (1 << (int)Self.Axis.Location))
                 != 0) {
                {
                    TPoint AxisPt;
                    Info.dX = 0f;
                    Info.dXX = 0f;
                    Info.dYY = Self.MajorGridInterval;
                    Info.dY = (float)((double)(Self.MajorGridInterval) / (Self.MinorTickCount + 1));
                    // A left axis sits AxisLine pixels right of the rect's left edge. Its major
                    // tick spans from TickLength left of the axis to InnerLength right of it, and
                    // minor ticks run from MinorTickLength left of the axis back to the axis.
                    if (Self.Axis.Location == TRSChartAxisLocation.caLeft) {
                        Info.MajPt = RSGraphics.RSPoint((double)(Info.ARect.Left + Self.AxisLine), (double)Info.ARect.Top);
                        AxisPt = RSGraphics.RSPointToPoint(Info.MajPt);
                        Info.MajorTickLine.TopLeft = Types.Point(-Self.TickLength, 0);
                        Info.MinorTickLine.TopLeft = Types.Point(-Self.MinorTickLength, 0);
                        Info.MajorTickLine.BottomRight = Types.Point(Self.InnerLength, 0);
                        // The grid line runs rightward from the axis to the rect's right edge.
                        Info.LineLength = Types.Point(Info.ARect.Right - AxisPt.X, 0);
                    } else {
                        // A right axis mirrors the left case: it sits AxisLine pixels inside the
                        // right edge, ticks point right, and grid lines run left to the rect's
                        // left edge.
                        Info.MajPt = RSGraphics.RSPoint((double)(Info.ARect.Right - Self.AxisLine), (double)Info.ARect.Top);
                        AxisPt = RSGraphics.RSPointToPoint(Info.MajPt);
                        Info.MajorTickLine.TopLeft = Types.Point(Self.TickLength, 0);
                        Info.MinorTickLine.BottomRight = Types.Point(Self.MinorTickLength, 0);
                        Info.MajorTickLine.BottomRight = Types.Point(-Self.InnerLength, 0);
                        Info.LineLength = Types.Point(-(AxisPt.X - Info.ARect.Left), 0);
                    };
                };
            } else {
                {
                    TPoint AxisPt;
                    Info.dX = (float)((double)(Self.MajorGridInterval) / (Self.MinorTickCount + 1));
                    Info.dXX = Self.MajorGridInterval;
                    Info.dY = 0f;
                    Info.dYY = 0f;
                    // A bottom axis sits AxisLine pixels above the bottom edge. Ticks point down
                    // by the tick length, and the inner part reaches up by InnerLength.
                    if (Self.Axis.Location == TRSChartAxisLocation.caBottom) {
                        Info.MajPt = RSGraphics.RSPoint((double)Info.ARect.Left, (double)(Info.ARect.Bottom - Self.AxisLine));
                        AxisPt = RSGraphics.RSPointToPoint(Info.MajPt);
                        Info.MajorTickLine.TopLeft = Types.Point(0, Self.TickLength);
                        Info.MinorTickLine.BottomRight = Types.Point(0, Self.MinorTickLength);
                        Info.MajorTickLine.BottomRight = Types.Point(0, -Self.InnerLength);
                        // A negative Y length carries the grid line up to the rect's top edge.
                        Info.LineLength = Types.Point(0, -(AxisPt.Y - Info.ARect.Top));
                    } else {
                        // A top axis mirrors the bottom case: ticks point up and grid lines run
                        // down to the rect's bottom edge.
                        Info.MajPt = RSGraphics.RSPoint((double)Info.ARect.Left, (double)(Info.ARect.Top + Self.AxisLine));
                        AxisPt = RSGraphics.RSPointToPoint(Info.MajPt);
                        Info.MajorTickLine.TopLeft = Types.Point(0, -Self.TickLength);
                        Info.MinorTickLine.TopLeft = Types.Point(0, -Self.MinorTickLength);
                        Info.MajorTickLine.BottomRight = Types.Point(0, Self.InnerLength);
                        Info.LineLength = Types.Point(0, Info.ARect.Bottom - AxisPt.Y);
                    };
                };
            };
        }
    }
}
