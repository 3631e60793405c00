/*
 * Draws the grid lines and tick marks for one chart axis by walking down through axis values in
 * major steps and placing minor steps between them. InternalDraw picks the first major value. It
 * then draws either one segment over the whole rect or, for a logarithmic axis with log cycles,
 * one segment per cycle with its own spacing. InitTickLayout turns the axis location into a start
 * point, tick offsets and a grid-line length, and DrawSegment makes the strokes. Settings live in
 * fields written through clamping setters that call Changed, and the three owned pens report edits
 * through SenderChanged. Log mode overwrites MajorGridInterval per segment, so after a draw it
 * holds the last segment's spacing.
 */
using SolriRio.Charts.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SolriRio.Charts
{
	[Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSChartPanel")]
	public partial class TRSAxisGrid : TRSChartGraphic
	{
		/// <summary>
		/// Owning axis, set once by the constructor; it supplies the location, zoom range and
		/// value-to-pixel mapping for every draw.
		/// </summary>
		protected internal TRSChartAxis FAxis;
		/// <summary>
		/// Pixel offset of the axis line from the rect edge beside the axis; InitTickLayout moves
		/// the tick origin inward by it.
		/// </summary>
		protected internal Int32 FAxisLine;
		/// <summary>
		/// Bit flags tested for major grid, minor grid and tick marks; zero makes InternalDraw draw
		/// nothing.
		/// </summary>
		protected internal TAxisDrawGridOptions FDrawOptions;
		protected internal TPen FGridPen;
		protected internal TPen FMinorGridPen;
		protected internal TPen FTicksPen;
		/// <summary>
		/// Length of the major tick on the plot side of the axis line, as against TickLength, which
		/// points outward.
		/// </summary>
		protected internal Int32 FInnerLength;
		/// <summary>
		/// Spacing between major values in axis units; DrawSegment steps Value down by it and
		/// InitTickLayout splits it into minor steps.
		/// </summary>
		protected internal Single FMajorGridInterval;
		/// <summary>
		/// Read only when Axis.SnapGrid is set, as the base one interval below the first major
		/// value.
		/// </summary>
		protected internal Double FMajorGridStart;
		/// <summary>
		/// Number of minor steps inside each major interval, which is split into MinorTickCount + 1
		/// equal parts.
		/// </summary>
		protected internal Int32 FMinorTickCount;
		protected internal Int32 FMinorTickLength;
		protected internal Int32 FTickLength;

		/// <summary>
		/// A negative length is stored as 0, and Changed runs only when the requested value differs
		/// from the current one.
		/// </summary>
		internal void SetInnerLength([In] Int32 Value)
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
		/// Copies the settings into the owned pen instead of replacing it, so the OnChange handler
		/// wired in InitializeEvents stays attached and reports the change.
		/// </summary>
		internal void SetGridPen([In] TPen Value)
		{
			FGridPen.Assign(Value);
		}
        
		internal void SetMinorGridPen([In] TPen Value)
		{
			FMinorGridPen.Assign(Value);
		}
        
		/// <summary>
		/// A count of 0 turns minor ticks off in ShouldDrawMinorTicks and makes MinorDelta equal
		/// the full major interval.
		/// </summary>
		internal void SetMinorTickCount([In] Int32 Value)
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
        
		internal void SetTickLength([In] Int32 Value)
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
        
		internal void SetMinorTickLength([In] Int32 Value)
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
		/// Any flag combination is stored unchanged; only a differing value calls Changed.
		/// </summary>
		internal void SetDrawOptions([In] TAxisDrawGridOptions Value)
		{
			if (Value != DrawOptions) 
			{
				FDrawOptions = Value;
				Changed();
			}
		}
        
		internal void SetTicksPen([In] TPen Value)
		{
			FTicksPen.Assign(Value);
		}
        
		/// <summary>
		/// Walks Value down from the start value by MajorGridInterval until it drops below
		/// SegmentMinimum. Only the coordinate along the axis is replaced in MajPt, so the other
		/// coordinate stays on the axis line set by InitTickLayout. LineLength is the grid-line
		/// offset, and each tick rect holds the start and end offsets from the point.
		/// </summary>
		protected internal virtual void DrawSegment([In] TCanvas Canvas, Borland.Vcl.TRect ARect, Double SegmentMinimum, Double SegmentMaximum, Double Value, Double MinorDelta, SolriRio.Common.TRSPoint MajPt, TPoint LineLength, Boolean DrawMajor, Boolean DrawMinor, Borland.Vcl.TRect MajorTickLine, Borland.Vcl.TRect MinorTickLine, Single dX, Single dY)
		{
			TRSPoint Pt = default;
			while (Value >= SegmentMinimum)
			{
				TPoint Min;
				TPoint Max;
				TPoint P;
				TPoint TickPos;
				switch (Axis.Location)
				{
					case SolriRio.Charts.TRSChartAxisLocation.caLeft:
						MajPt.Y = Axis.AxisToPixel(Value, ARect);
						break;
					case SolriRio.Charts.TRSChartAxisLocation.caRight:
						MajPt.Y = Axis.AxisToPixel(Value, ARect);
						break;
					case SolriRio.Charts.TRSChartAxisLocation.caBottom:
						MajPt.X = Axis.AxisToPixel(Value, ARect);
						break;
					case SolriRio.Charts.TRSChartAxisLocation.caTop:
						MajPt.X = Axis.AxisToPixel(Value, ARect);
						break;
				}
				// The start value may lie above the segment; that step draws no major grid line or
				// tick but still goes on to its minors, which can fall inside.
				if (Value <= SegmentMaximum)
				{
					if ((Int32)(DrawOptions & TAxisDrawGridOptions.goDrawMajorGrid) != 0)
					{
						Canvas.Pen = GridPen;
						Canvas.MoveTo((Int32)System.Math.Round(MajPt.X), (Int32)System.Math.Round(MajPt.Y));
						Min = Canvas.PenPos;
						// The grid line runs from the axis-line point by LineLength, so on a left
						// axis it reaches the rect's right edge.
						Canvas.LineTo(Min.X + LineLength.X, Canvas.PenPos.Y + LineLength.Y);
					}
					if (DrawMajor)
					{
						Canvas.Pen = TicksPen;
						TickPos = MajorTickLine.TopLeft;
						Canvas.MoveTo((Int32)(System.Math.Round(MajPt.X) + TickPos.X), (Int32)(System.Math.Round(MajPt.Y) + TickPos.Y));
						TickPos = MajorTickLine.BottomRight;
						Canvas.LineTo((Int32)(System.Math.Round(MajPt.X) + TickPos.X), (Int32)(System.Math.Round(MajPt.Y) + TickPos.Y));
					}
				}
				// Minors sit below each major value at Value − k·MinorDelta for k =
				// 1..MinorTickCount. With interval 10 and count 3, MinorDelta is 2.5, and major 50
				// gets minors at 47.5, 45 and 42.5.
				if (DrawMinor || (Int32)(DrawOptions & TAxisDrawGridOptions.goDrawMinorGrid) != 0)
				{
					Double i = Value - MinorDelta;
					Int32 j = 0;
					while (j < MinorTickCount)
					{
						switch (Axis.Location)
						{
							case SolriRio.Charts.TRSChartAxisLocation.caLeft:
								Pt = SolriRio.Common.Units.RSGraphics.RSPoint(MajPt.X, Axis.AxisToPixel(i, ARect));
								break;
							case SolriRio.Charts.TRSChartAxisLocation.caRight:
								Pt = SolriRio.Common.Units.RSGraphics.RSPoint(MajPt.X, Axis.AxisToPixel(i, ARect));
								break;
							case SolriRio.Charts.TRSChartAxisLocation.caBottom:
								Pt = SolriRio.Common.Units.RSGraphics.RSPoint(Axis.AxisToPixel(i, ARect), MajPt.Y);
								break;
							case SolriRio.Charts.TRSChartAxisLocation.caTop:
								Pt = SolriRio.Common.Units.RSGraphics.RSPoint(Axis.AxisToPixel(i, ARect), MajPt.Y);
								break;
						}
						// Minor ticks are kept inside SegmentMinimum..SegmentMaximum, like major
						// ones.
						if (i >= SegmentMinimum && i <= SegmentMaximum)
						{
							if ((Int32)(DrawOptions & TAxisDrawGridOptions.goDrawMinorGrid) != 0)
							{
								Canvas.Pen = MinorGridPen;
								Canvas.MoveTo((Int32)System.Math.Round(Pt.X), (Int32)System.Math.Round(Pt.Y));
								Max = Canvas.PenPos;
								Canvas.LineTo(Max.X + LineLength.X, Canvas.PenPos.Y + LineLength.Y);
							}
							if (DrawMinor)
							{
								Canvas.Pen = TicksPen;
								P = MinorTickLine.TopLeft;
								Canvas.MoveTo((Int32)(System.Math.Round(Pt.X) + P.X), (Int32)(System.Math.Round(Pt.Y) + P.Y));
								P = MinorTickLine.BottomRight;
								Canvas.LineTo((Int32)(System.Math.Round(Pt.X) + P.X), (Int32)(System.Math.Round(Pt.Y) + P.Y));
							}
						}
						Pt.X = Pt.X - dX;
						Pt.Y = Pt.Y - dY;
						i = i - MinorDelta;
						j++;
					}
				}
				Value = Value - MajorGridInterval;
			}
		}

		/// <summary>
		/// Draws nothing when the zoom range is empty, when MajorGridInterval is 0 (the walk in
		/// DrawSegment would never end), when DrawOptions is empty, or when neither a tick kind nor
		/// a grid line is enabled.
		/// </summary>
		protected internal override void InternalDraw([In] TCanvas Canvas, Borland.Vcl.TRect ARect)
		{
			Boolean DrawMajor = default;
			Boolean DrawMinor = default;
			Int32 L = default;
			Int32 D = default;
			Int32 N = default;
			Double Ymin = default;
			Borland.Vcl.TRect R = default;
			Double val = default;
			Double v1 = default;
			Double Ymax = default;
			Double scale = default;
			TLogCycle[] cycles = default;
			AxisTickLayout InnerC = default;
			if (Axis.ZoomMinimum != Axis.ZoomMaximum && MajorGridInterval != 0)
			{
				DrawMajor = ShouldDrawMajorTicks();
				DrawMinor = ShouldDrawMinorTicks();
				if (DrawOptions != 0)
				{
					if (DrawMajor || DrawMinor || Visible && (DrawOptions & (TAxisDrawGridOptions.goDrawMajorGrid | TAxisDrawGridOptions.goDrawMinorGrid)) != 0)
					{
						// Picks the first major value: with SnapGrid it is one interval above
						// MajorGridStart; otherwise the code steps down from Axis.Maximum until
						// the value is at most ZoomMaximum.
						if (Axis.SnapGrid)
						{
							val = MajorGridStart + MajorGridInterval;
						}
						else
						{
							val = Axis.Maximum;
							while (val > Axis.ZoomMaximum)
							{
								val = val - MajorGridInterval;
							}
						}
						// When zoomed below Axis.Maximum, one more interval up (capped at Maximum)
						// lets DrawSegment reach the minors between the highest visible major and
						// the zoom top. With Maximum 100, ZoomMaximum 73 and interval 10, the walk
						// gives 70 and val becomes 80. Its major is skipped, and its minor at 72.5
						// is drawn.
						Double[] _v1 = new Double[2];
						_v1[0] = val + MajorGridInterval;
						_v1[1] = Axis.Maximum;
						if (Axis.ZoomMaximum < Axis.Maximum)
						{
							val = Borland.Vcl.Units.Math.MinValue(_v1);
						}
						Ymin = Axis.ZoomMinimum;
						Ymax = Axis.ZoomMaximum;
						// Log cycles split the rect into one segment per cycle; otherwise the
						// whole zoom range is a single segment.
						if ((Int32)(Axis.Options & TAxisOptions.axLogarithmic) != 0 && Axis.LogCycles)
						{
							cycles = Axis.CalcLogCycles(Ymin, Ymax);
							// Bit test of the location against the HorizontalAxes set; ordinals of
							// 8 and above count as not horizontal.
							if ((Int32)Axis.Location < 8 && (Int32)(RSChartConsts.HorizontalAxes & (TRSChartAxisLocations)(1 << (Int32)Axis.Location)) != 0)
							{
								// D is the pixel where the axis ends, EndPosition percent along
								// the rect; segments are laid out back from it.
								L = ARect.Right - ARect.Left;
								D = ARect.Left + (Int32)System.Math.Round(L * (Axis.EndPosition / 100.0));
							}
							else
							{
								L = ARect.Bottom - ARect.Top;
								D = ARect.Top + (Int32)System.Math.Round(L * (Axis.EndPosition / 100.0));
							}
							scale = D;
							// cycles[0] only supplies the lower bound of segment 1. v1 sums the
							// Percent of cycles 1..N as the whole that each share is taken from.
							// With null or a single cycle, N is at most 0 and no segment is drawn.
							N = (cycles == null ? 0 : cycles.Length) - 1;
							v1 = 0;
							
							for (var i=1; i<=N; i++)
							{
								v1 = v1 + cycles[i].Percent;
							}
							R = ARect;
							// Segments are laid out backward from D, highest cycle first (on a
							// vertical axis mirrored, so the highest cycle is at the top). With L =
							// 400 and Percents 30 and 70, the top segment is 280 px wide and the
							// bottom one is 120 px. Ymax carries each segment's lower bound down
							// to the next segment.
							for (var i = N; i>=1; i--)
							{
								// The lowest segment starts at the zoom minimum; each other
								// segment starts at the boundary of the cycle below it.
								if (i == 1)
								{
									Ymin = Axis.ZoomMinimum;
								}
								else
								{
									Ymin = cycles[i - 1].Cycle;
								}
								if ((Int32)Axis.Location < 8 && (Int32)(RSChartConsts.HorizontalAxes & (TRSChartAxisLocations)(1 << (Int32)Axis.Location)) != 0)
									R = Types.Rect((Int32)System.Math.Round(scale - L * (cycles[i].Percent / v1)), ARect.Top, (Int32)System.Math.Round(scale), ARect.Bottom);
								else
									R = Types.Rect(ARect.Left, ARect.Top + ARect.Bottom - (Int32)System.Math.Round(scale), ARect.Right, ARect.Top + ARect.Bottom - (Int32)System.Math.Round(scale - L * (cycles[i].Percent / v1)));
								// Spacing is recomputed for this segment's pixel size and value
								// range and stored in MajorGridInterval, which InitTickLayout and
								// DrawSegment then read.
								MajorGridInterval = Axis.GetLabelSpacing(Canvas, R, Ymin, Ymax);
								// Only the lowest segment offsets its tick origin by AxisLine; the
								// others use 0.
								if (i == 1)
								{
									InnerC = new AxisTickLayout();
									InitTickLayout(this, ref InnerC, R, AxisLine);
								}
								else
								{
									InnerC = new AxisTickLayout();
									InitTickLayout(this, ref InnerC, R, 0);
								}
								// The segment's values are placed through the whole rect, over which
								// the axis lays out all its cycles.
								DrawSegment(Canvas, ARect, Ymin, Ymax, val, InnerC.MinorDelta, InnerC.MajPt, InnerC.LineLength, DrawMajor, DrawMinor, InnerC.MajorTickLine, InnerC.MinorTickLine, InnerC.DeltaX, InnerC.DeltaY);
								Ymax = Ymin;
								scale = scale - L * (cycles[i].Percent / v1);
							}
						}
						else
						{
							// One segment covering the zoom range, walked down from val.
							R = ARect;
							InnerC = new AxisTickLayout();
							InitTickLayout(this, ref InnerC, R, AxisLine);
							DrawSegment(Canvas, R, Ymin, Ymax, val, InnerC.MinorDelta, InnerC.MajPt, InnerC.LineLength, DrawMajor, DrawMinor, InnerC.MajorTickLine, InnerC.MinorTickLine, InnerC.DeltaX, InnerC.DeltaY);
						}
					}
				}
			}
		}
        
		/// <summary>
		/// True when the grid is visible, tick marks are enabled and either the outer or the inner
		/// major length is positive.
		/// </summary>
		protected internal Boolean ShouldDrawMajorTicks()
		{
			Boolean result = (Visible && (TickLength > 0 || InnerLength > 0) && (DrawOptions & TAxisDrawGridOptions.goDrawTickMarks) != 0);
			return result;
		}
        
		/// <summary>
		/// Needs both a positive minor length and at least one minor per interval, besides
		/// visibility and the tick-mark flag.
		/// </summary>
		protected internal Boolean ShouldDrawMinorTicks()
		{
			Boolean result = (Visible && MinorTickLength > 0 && MinorTickCount > 0 && (DrawOptions & TAxisDrawGridOptions.goDrawTickMarks) != 0);
			return result;
		}
        
		/// <summary>
		/// Keeps the axis's axShowGrid flag in step with this grid's visibility; without an axis,
		/// only the base handling runs.
		/// </summary>
		protected internal override void VisibleChanged()
		{
			base.VisibleChanged();
			if (Axis != null)
			{
				if (Visible)
				{
					Axis.Options = Axis.Options | TAxisOptions.axShowGrid;
				}
				else
				{
					// Clears only axShowGrid by masking the options with its complement.
					Axis.Options = (TAxisOptions)((Byte)Axis.Options & ~ (Byte)TAxisOptions.axShowGrid);
				}
			}
		}
        
		/// <summary>
		/// Defaults are three minors, 4 px major and 2 px minor ticks, and the major grid and tick
		/// marks on. The grid pen is dotted, the minor grid uses the inactive-border color and the
		/// ticks are gray.
		/// </summary>
		protected internal override void Initialize()
		{
			base.Initialize();
			FMinorTickCount = 3;
			FTickLength = 4;
			FDrawOptions = TAxisDrawGridOptions.goDrawMajorGrid | TAxisDrawGridOptions.goDrawTickMarks;
			FMinorTickLength = 2;
			FGridPen = new TPen();
			FGridPen.Style = TPenStyle.psDot;
			FMinorGridPen = new TPen();
			FMinorGridPen.Color = TColor.clInactiveBorder;
			FTicksPen = new TPen();
			FTicksPen.Color = TColor.clGray;
		}
        
		/// <summary>
		/// Routes each owned pen's OnChange to SenderChanged, so edits made directly on a pen are
		/// reported too.
		/// </summary>
		protected internal override void InitializeEvents()
		{
			base.InitializeEvents();
			FGridPen.OnChange = SenderChanged;
			FMinorGridPen.OnChange = SenderChanged;
			FTicksPen.OnChange = SenderChanged;
		}
        
		protected internal Int32 AxisLine
		{
			get
			{
				var value = FAxisLine;
				return value;
			}
			set
			{
				FAxisLine = value;
			}
		}
        
		/// <summary>
		/// Read by InitTickLayout and DrawSegment, and overwritten per segment while drawing log
		/// cycles.
		/// </summary>
		protected internal Single MajorGridInterval
		{
			get
			{
				var value = FMajorGridInterval;
				return value;
			}
			set
			{
				FMajorGridInterval = value;
			}
		}
        
		protected internal Double MajorGridStart
		{
			get
			{
				var value = FMajorGridStart;
				return value;
			}
			set
			{
				FMajorGridStart = value;
			}
		}

		/// <summary>
		/// Copies tick, length, option and pen settings straight into fields, so Changed runs for
		/// none of them. Axis, AxisLine, MajorGridInterval and MajorGridStart are not copied. The
		/// pens are copied into the existing pen objects, and base.Assign runs for any source.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TRSAxisGrid)
			{
				FMinorTickCount = (Source as TRSAxisGrid).MinorTickCount;
				FDrawOptions = (Source as TRSAxisGrid).DrawOptions;
				FInnerLength = (Source as TRSAxisGrid).InnerLength;
				FTickLength = (Source as TRSAxisGrid).TickLength;
				FMinorTickLength = (Source as TRSAxisGrid).MinorTickLength;
				FMinorGridPen.Assign((Source as TRSAxisGrid).MinorGridPen);
				FGridPen.Assign((Source as TRSAxisGrid).GridPen);
				FTicksPen.Assign((Source as TRSAxisGrid).TicksPen);
			}
			base.Assign(Source);
		}

		/// <summary>
		/// Only stores the owner; the pens are created in Initialize, not here.
		/// </summary>
		public TRSAxisGrid(TRSChartAxis AOwner)
		{
			FAxis = AOwner;
		}

		/// <summary>
		/// The Disposed_ check turns repeat calls into no-ops; the owned pens are freed before the
		/// base is disposed.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				GridPen.Free();
				MinorGridPen.Free();
				TicksPen.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
        
		[BrowsableAttribute(false)]
		public TRSChartAxis Axis
		{
			get
			{
				var result = FAxis;
				return result;
			}
		}
        
		[DefaultValueAttribute(3)]
		[BrowsableAttribute(true)]
		public Int32 MinorTickCount
		{
			get
			{
				var result = FMinorTickCount;
				return result;
			}
			[param: In]
			set
			{
				SetMinorTickCount(value);
			}
		}
        
		[DefaultValueAttribute((Int16)5)]
		[BrowsableAttribute(true)]
		public TAxisDrawGridOptions DrawOptions
		{
			get
			{
				var result = FDrawOptions;
				return result;
			}
			[param: In]
			set
			{
				SetDrawOptions(value);
			}
		}
        
		[BrowsableAttribute(true)]
		public TPen GridPen
		{
			get
			{
				var result = FGridPen;
				return result;
			}
			[param: In]
			set
			{
				SetGridPen(value);
			}
		}
        
		[BrowsableAttribute(true)]
		public TPen MinorGridPen
		{
			get
			{
				var result = FMinorGridPen;
				return result;
			}
			[param: In]
			set
			{
				SetMinorGridPen(value);
			}
		}
        
		[BrowsableAttribute(true)]
		public TPen TicksPen
		{
			get
			{
				var result = FTicksPen;
				return result;
			}
			[param: In]
			set
			{
				SetTicksPen(value);
			}
		}
        
		[DefaultValueAttribute(4)]
		[BrowsableAttribute(true)]
		public Int32 TickLength
		{
			get
			{
				var result = FTickLength;
				return result;
			}
			[param: In]
			set
			{
				SetTickLength(value);
			}
		}
        
		[DefaultValueAttribute(2)]
		[BrowsableAttribute(true)]
		public Int32 MinorTickLength
		{
			get
			{
				var result = FMinorTickLength;
				return result;
			}
			[param: In]
			set
			{
				SetMinorTickLength(value);
			}
		}
        
		[DefaultValueAttribute(0)]
		[BrowsableAttribute(true)]
		public Int32 InnerLength
		{
			get
			{
				var result = FInnerLength;
				return result;
			}
			[param: In]
			set
			{
				SetInnerLength(value);
			}
		}
        
		[BrowsableAttribute(true)]
		public new Boolean Visible
		{
			get
			{
				var result = base.Visible;
				return result;
			}
			[param: In]
			set
			{
				base.Visible = value;
			}
		}

		/// <summary>
		/// Builds one segment's drawing geometry from the axis location and rect. MinorDelta is
		/// MajorGridInterval / (MinorTickCount + 1), e.g. 10 / 4 = 2.5. MajPt's coordinate along
		/// the axis is later replaced by DrawSegment, so only its position on the axis line
		/// matters.
		/// </summary>
		static void InitTickLayout([In] TRSAxisGrid Self, [In] ref AxisTickLayout Layout, Borland.Vcl.TRect ARect, Int32 AxisLine)
		{
			// MinorTickLine starts zeroed because each branch sets only one of its corners,
			// leaving the other end on the axis line.
			Layout.MinorTickLine = Types.Rect(0, 0, 0, 0);
			Layout.MinorDelta = (Double)(Self.MajorGridInterval) / (Double)(Self.MinorTickCount + 1);
			if (Self.Axis == null || ((Int32)Self.Axis.Location < 8 && (RSChartConsts.VerticalAxes & (TRSChartAxisLocations)(1 << (Int32)Self.Axis.Location)) != 0))
			{
				Layout.DeltaX = 0f;
				Layout.SecondDeltaX = 0f;
				Layout.SecondDeltaY = Self.MajorGridInterval;
				Layout.DeltaY = (Single)((Double)(Self.MajorGridInterval) / (Double)(Self.MinorTickCount + 1));
				// Left axis example: with Left 40, AxisLine 5 and Right 440, the point is at x 45.
				// Major ticks run from x 41 (TickLength 4) to 45 plus InnerLength, and LineLength
				// 395 carries the grid line to x 440.
				if (Self.Axis.Location == TRSChartAxisLocation.caLeft)
				{
					Layout.MajPt = SolriRio.Common.Units.RSGraphics.RSPoint(ARect.Left + AxisLine, ARect.Top);
					var ml = SolriRio.Common.Units.RSGraphics.RSPointToPoint(Layout.MajPt);
					Layout.MajorTickLine.TopLeft = Types.Point(-Self.TickLength, 0);
					Layout.MinorTickLine.TopLeft = Types.Point(-Self.MinorTickLength, 0);
					Layout.MajorTickLine.BottomRight = Types.Point(Self.InnerLength, 0);
					Layout.LineLength = Types.Point(ARect.Right - ml.X, 0);
				}
				else
				{
					// Right axis mirrors the left: outward ticks point right, inner ticks point
					// left, and the grid line runs back to ARect.Left.
					Layout.MajPt = SolriRio.Common.Units.RSGraphics.RSPoint(ARect.Right - AxisLine, ARect.Top);
					var ml = SolriRio.Common.Units.RSGraphics.RSPointToPoint(Layout.MajPt);
					Layout.MajorTickLine.TopLeft = Types.Point(Self.TickLength, 0);
					Layout.MinorTickLine.BottomRight = Types.Point(Self.MinorTickLength, 0);
					Layout.MajorTickLine.BottomRight = Types.Point(-Self.InnerLength, 0);
					Layout.LineLength = Types.Point(-(ml.X - ARect.Left), 0);
				}
			}
			else
			{
				Layout.DeltaX = (Single)((Double)(Self.MajorGridInterval) / (Double)(Self.MinorTickCount + 1));
				Layout.SecondDeltaX = Self.MajorGridInterval;
				Layout.DeltaY = 0f;
				Layout.SecondDeltaY = 0f;
				// Bottom axis ticks go down by TickLength and up by InnerLength. LineLength is
				// negative and reaches ARect.Top: Bottom 300, Top 20 and AxisLine 0 give −280.
				if (Self.Axis.Location == TRSChartAxisLocation.caBottom)
				{
					Layout.MajPt = SolriRio.Common.Units.RSGraphics.RSPoint(ARect.Left, ARect.Bottom - AxisLine);
					var ml = SolriRio.Common.Units.RSGraphics.RSPointToPoint(Layout.MajPt);
					Layout.MajorTickLine.TopLeft = Types.Point(0, Self.TickLength);
					Layout.MinorTickLine.BottomRight = Types.Point(0, Self.MinorTickLength);
					Layout.MajorTickLine.BottomRight = Types.Point(0, -Self.InnerLength);
					Layout.LineLength = Types.Point(0, -(ml.Y - ARect.Top));
				}
				else
				{
					// Top axis mirrors the bottom: outward ticks point up and the grid line runs
					// down to ARect.Bottom.
					Layout.MajPt = SolriRio.Common.Units.RSGraphics.RSPoint(ARect.Left, ARect.Top + AxisLine);
					var ml = SolriRio.Common.Units.RSGraphics.RSPointToPoint(Layout.MajPt);
					Layout.MajorTickLine.TopLeft = Types.Point(0, -Self.TickLength);
					Layout.MinorTickLine.TopLeft = Types.Point(0, -Self.MinorTickLength);
					Layout.MajorTickLine.BottomRight = Types.Point(0, Self.InnerLength);
					Layout.LineLength = Types.Point(0, ARect.Bottom - ml.Y);
				}
			}
		}

		[System.CLSCompliant(false), ComVisible(false)]
		public partial class AxisGridFactory : TRSChartGraphic.GraphicMetaClass
		{
			/// <summary>
			/// Holds the one instance created by the static constructor.
			/// </summary>
			public static AxisGridFactory Instance;
			public AxisGridFactory()
			{
				// Records TRSAxisGrid as the type this factory makes and links it to the parent
				// graphic's factory instance.
				FInstanceTypeHandle = typeof(TRSAxisGrid).TypeHandle;
				FClassParent = TRSChartGraphic.GraphicMetaClass.Instance;
			}

			/// <summary>
			/// Creates the single factory instance held in Instance when the type is first used.
			/// </summary>
			static AxisGridFactory()
			{
				Instance = new AxisGridFactory();
			}

			/// <summary>
			/// Creates a grid owned by the given axis and returns it typed as Object.
			/// </summary>
			public virtual Object CreateGrid(TRSChartAxis AOwner)
			{
				Object result = new TRSAxisGrid(AOwner);
				return result;
			}
		}
	}
}
