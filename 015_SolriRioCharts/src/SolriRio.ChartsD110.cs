/*
 * Draws the grid lines and tick marks of one owning TRSChartAxis onto a canvas inside a given
 * rectangle. The length and count setters clamp negative values to zero and call Changed only when
 * the value differs, and the pen setters copy into owned pens whose OnChange events go to
 * SenderChanged. InternalDraw picks the grid value to start from, then either draws the whole
 * zoomed range at once or splits a log-cycle axis into one slice per cycle. For each range,
 * CalcTickLayout fills an AxisTickLayout with start point, offsets and minor spacing, and
 * DrawSegment walks the values downward, drawing lines and ticks. On log-cycle axes InternalDraw
 * overwrites MajorGridInterval for each cycle, so the last cycle's spacing stays in the property
 * afterwards.
 */
namespace SolriRio.Charts
{
	using Borland.Delphi;
	using Borland.Vcl;
	using SolriRio.Common;
	using SolriRio.Charts.Units;
	using SolriRio.Common.Units;
	using Borland.Vcl.Units;
	using System;
	using System.ComponentModel;

	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public partial class TRSAxisGrid : TRSChartGraphic
	{
		/// <summary>
		/// Negative input is stored as 0, and Changed runs only when the requested value differs
		/// from the current one. For example, setting -5 while the value is 0 still stores 0 but
		/// calls Changed, because -5 differs from 0. The other integer setters below follow the
		/// same pattern.
		/// </summary>
		void SetInnerLength(int Value)
		{
			if ( Value != InnerLength )
			{
				if ( Value >= 0 )
				{
					FInnerLength = Value;
				}
				else
				{
					FInnerLength = 0;
				}
				Changed();
			}
		}


		/// <summary>
		/// Copies the given pen's settings into the owned pen instead of replacing the reference,
		/// so the owned pen keeps its OnChange handler from InitializeEvents.
		/// </summary>
		void SetGridPen(TPen Value)
		{
			FGridPen.Assign(Value);
		}


		void SetMinorGridPen(TPen Value)
		{
			FMinorGridPen.Assign(Value);
		}


		void SetMinorTickCount(int Value)
		{
			if ( Value != MinorTickCount )
			{
				if ( Value >= 0 )
				{
					FMinorTickCount = Value;
				}
				else
				{
					FMinorTickCount = 0;
				}
				Changed();
			}
		}


		void SetTickLength(int Value)
		{
			if ( Value != TickLength )
			{
				if ( Value >= 0 )
				{
					FTickLength = Value;
				}
				else
				{
					FTickLength = 0;
				}
				Changed();
			}
		}


		void SetMinorTickLength(int Value)
		{
			if ( Value != MinorTickLength )
			{
				if ( Value >= 0 )
				{
					FMinorTickLength = Value;
				}
				else
				{
					FMinorTickLength = 0;
				}
				Changed();
			}
		}


		void SetDrawOptions(TAxisDrawGridOptions Value)
		{
			if ( Value != DrawOptions )
			{
				FDrawOptions = Value;
				Changed();
			}
		}


		void SetTicksPen(TPen Value)
		{
			FTicksPen.Assign(Value);
		}


		/// <summary>
		/// Value starts at the highest grid value and steps down by MajorGridInterval while it is
		/// at least SegmentMinimum. Major lines and ticks are drawn only when Value is no greater
		/// than SegmentMaximum, and the minor subdivisions below each Value are drawn as well.
		/// InternalDraw passes the zoom minimum, the zoom maximum (or a cycle's bounds) and its
		/// start value here in that order.
		/// </summary>
		protected internal virtual void DrawSegment(TCanvas Canvas, TRect ARect, double SegmentMinimum, double SegmentMaximum, double Value, double MinorDelta, TRSPoint MajPt, TPoint LineLength, bool DrawMajor, bool DrawMinor, TRect MajorTickLine, TRect MinorTickLine, float dX, float dY)
		{
			TRSPoint pt = new TRSPoint();
			for (; Value >= SegmentMinimum;
			Value -= MajorGridInterval)
			{
				// Only the coordinate along the axis moves; the other coordinate of MajPt stays
				// where CalcTickLayout placed it.
				switch (Axis.Location)
				{
					case TRSChartAxisLocation.caLeft:
						MajPt.Y = Axis.AxisToPixel(Value, ARect);
					break;
					case TRSChartAxisLocation.caRight:
						MajPt.Y = Axis.AxisToPixel(Value, ARect);
					break;
					case TRSChartAxisLocation.caBottom:
						MajPt.X = Axis.AxisToPixel(Value, ARect);
					break;
					case TRSChartAxisLocation.caTop:
						MajPt.X = Axis.AxisToPixel(Value, ARect);
					break;
				}
				// A Value above the range still gets its minor subdivisions drawn below, which
				// fills the gap between the top of the range and the first major inside it.
				if ( Value <= SegmentMaximum )
				{
					if ((DrawOptions & TAxisDrawGridOptions.goDrawMajorGrid) != ((TAxisDrawGridOptions)0))
					{
						Canvas.Pen = GridPen;
						Canvas.MoveTo((int)System.Math.Round(MajPt.X), (int)System.Math.Round(MajPt.Y));
						// LineLength from CalcTickLayout carries the grid line from the axis side
						// to the opposite edge of the rectangle.
						Canvas.LineTo(Canvas.PenPos.X + LineLength.X, Canvas.PenPos.Y + LineLength.Y);
					}
					if ( DrawMajor )
					{
						Canvas.Pen = TicksPen;
						Canvas.MoveTo((int)System.Math.Round(MajPt.X) + MajorTickLine.TopLeft.X, (int)System.Math.Round(MajPt.Y) + MajorTickLine.TopLeft.Y);
						Canvas.LineTo((int)System.Math.Round(MajPt.X) + MajorTickLine.BottomRight.X, (int)System.Math.Round(MajPt.Y) + MajorTickLine.BottomRight.Y);
					}
				}
				// Minors sit at Value minus MinorDelta times 1, 2, and so on up to MinorTickCount.
				// For example, with Value 20, interval 10 and count 3, MinorDelta is 2.5 and
				// minors fall at 17.5, 15 and 12.5.
				if ( DrawMinor || (DrawOptions & TAxisDrawGridOptions.goDrawMinorGrid) != ((TAxisDrawGridOptions)0) )
				{
					double i;
					i = Value - MinorDelta;
					int j;
					j = 0;
					for (; j < MinorTickCount; j++)
					{
						switch (Axis.Location)
						{
						case TRSChartAxisLocation.caLeft:
							pt = SolriRio.Common.Units.RSGraphics.RSPoint(MajPt.X, (double)Axis.AxisToPixel(i, ARect));
						break;
						case TRSChartAxisLocation.caRight:
							pt = SolriRio.Common.Units.RSGraphics.RSPoint(MajPt.X, (double)Axis.AxisToPixel(i, ARect));
						break;
						case TRSChartAxisLocation.caBottom:
							pt = SolriRio.Common.Units.RSGraphics.RSPoint((double)Axis.AxisToPixel(i, ARect), MajPt.Y);
						break;
						case TRSChartAxisLocation.caTop:
							pt = SolriRio.Common.Units.RSGraphics.RSPoint((double)Axis.AxisToPixel(i, ARect), MajPt.Y);
						break;
						}
						// Minor positions outside ARect are skipped, which clips those above the
						// zoomed range or below its bottom.
						if ( Borland.Vcl.Units.Types.PtInRect(ARect, SolriRio.Common.Units.RSGraphics.RSPointToPoint(pt)) )
						{
							if ((DrawOptions & TAxisDrawGridOptions.goDrawMinorGrid) != ((TAxisDrawGridOptions)0))
							{
								Canvas.Pen = MinorGridPen;
								Canvas.MoveTo((int)System.Math.Round(pt.X), (int)System.Math.Round(pt.Y));
								Canvas.LineTo(Canvas.PenPos.X + LineLength.X, Canvas.PenPos.Y + LineLength.Y);
							}
							if ( DrawMinor )
							{
								Canvas.Pen = TicksPen;
								Canvas.MoveTo((int)System.Math.Round(pt.X) + MinorTickLine.TopLeft.X, (int)System.Math.Round(pt.Y) + MinorTickLine.TopLeft.Y);
								Canvas.LineTo((int)System.Math.Round(pt.X) + MinorTickLine.BottomRight.X, (int)System.Math.Round(pt.Y) + MinorTickLine.BottomRight.Y);
							}
						}
						pt.X = pt.X - dX;
						pt.Y = pt.Y - dY;
						i = i - MinorDelta;
					}
				}
			}
		}


		/// <summary>
		/// Works out the start value and the lower and upper bounds of the range, then hands one or
		/// more rectangles to CalcTickLayout and DrawSegment.
		/// </summary>
		protected internal override void InternalDraw(TCanvas Canvas, TRect ARect)
		{
			AxisTickLayout k = new AxisTickLayout();
			// A zero interval would stop the downward loops here and in DrawSegment from ever
			// advancing.
			if ( Axis.ZoomMinimum == Axis.ZoomMaximum || MajorGridInterval == 0.0 )
				return;
			int i;
			bool bMajor;
			bMajor = ShouldDrawMajorTicks();
			bool bMinor;
			bMinor = ShouldDrawMinorTicks();
			// Returns when nothing is enabled, or when no ticks are due and the grid is either
			// hidden or has neither grid-line flag set.
			if ( DrawOptions == (TAxisDrawGridOptions)0 || (!bMajor && !bMinor && (!Visible || (DrawOptions & (TAxisDrawGridOptions.goDrawMajorGrid | TAxisDrawGridOptions.goDrawMinorGrid)) == 0)) )
				return;
			double SegmentMinimum;
			// Steps down from Axis.Maximum to the first grid value not above ZoomMaximum. For
			// example, with Maximum 100, interval 15 and ZoomMaximum 50, it steps 100, 85, 70, 55
			// and stops at 40.
			if ( !Axis.SnapGrid )
			{
				SegmentMinimum = Axis.Maximum;
				for (; SegmentMinimum > Axis.ZoomMaximum;
				SegmentMinimum -= MajorGridInterval)
				{
					;
				}

			}
			else
			{
				// With snapping, the start is one interval above MajorGridStart.
				SegmentMinimum = MajorGridStart + MajorGridInterval;
			}
			// When zoomed, the start moves up one interval, capped at Maximum, so minors between
			// the zoom top and the first major still get drawn. In the example above, min(40+15,
			// 100) gives 55.
			if ( Axis.ZoomMaximum < Axis.Maximum )
			{
				SegmentMinimum = Borland.Vcl.Units.Math.MinValue(new [] { SegmentMinimum + MajorGridInterval, Axis.Maximum});
			}
			double SegmentMaximum;
			SegmentMaximum = Axis.ZoomMinimum;
			double t;
			t = Axis.ZoomMaximum;
			// Both the axLogCycles option flag and the LogCycles property must be set to split the
			// axis into cycles.
			if ( (Axis.Options & TAxisOptions.axLogCycles) != ((TAxisOptions)0) && Axis.LogCycles )
			{
				TLogCycle[] LogCycles = Axis.CalcLogCycles(SegmentMaximum, t);
				int N;
				// N is nonzero only for horizontal locations in the RSChartConsts.HorizontalAxes
				// bit set; locations 8 and above are treated as not horizontal.
				if ( (int)Axis.Location >= 8 )
				{
					N = 0;
				}
				else
				{
					N = (int)RSChartConsts.HorizontalAxes & (1 << (int)Axis.Location);
				}
				int i1;
				int EndPos;
				if ( N != 0 )
				{
					// i1 is the rectangle's extent along the axis, and EndPos is EndPosition
					// percent along it. For example, Left 10, width 400 and EndPosition 75 give 10
					// + 300 = 310.
					i1 = ARect.Right - ARect.Left;
					EndPos = ARect.Left + (int)System.Math.Round((double)i1 * (double)(Axis.EndPosition / 100.0));
				}
				else
				{
					i1 = ARect.Bottom - ARect.Top;
					EndPos = ARect.Top + (int)System.Math.Round((double)i1 * (double)(Axis.EndPosition / 100.0));
				}
				double PixStart;
				PixStart = (double)EndPos;
				int LastCycle;
				// A null LogCycles gives LastCycle -1, so both loops are skipped and nothing is
				// drawn.
				LastCycle = LogCycles == null ? 0 : LogCycles.Length;
				LastCycle -= 1;
				double CumPercent;
				CumPercent = (double)0;
				// Shares are summed from index 1; entry 0 gets no slice of its own.
				i = 1;
				int iEnd;
				iEnd = LastCycle;
				if ( iEnd >= i )
				{
					iEnd += 1;
					do
					{
						CumPercent = CumPercent + LogCycles[i].Percent;
						i++;
					} while ( i != iEnd);
				}
				TRect DrawRect;
				DrawRect = ARect;
				// Cycles are drawn from last to first, each taking a slice ending at PixStart. For
				// example, with shares of 0.5 and 0.5 over 400 px from 300, the last cycle covers
				// 100..300 and the next ends at 100. On a horizontal axis each slice spans from
				// ARect.Top to ARect.Bottom, on a vertical one from ARect.Left to ARect.Right,
				// mirrored so that the last (highest) cycle lies at the top.
				i = LastCycle;
				if ( i >= 1 )
				{
					do
					{
						// The lowest slice starts at ZoomMinimum and every other slice starts at
						// the previous cycle's value, while t holds the slice's upper bound.
						if ( i == 1 )
						{
							SegmentMaximum = Axis.ZoomMinimum;
						}
						else
						{
							SegmentMaximum = LogCycles[i - 1].Cycle;
						}
						if ( N != 0 )
						{
							DrawRect = Borland.Vcl.Units.Types.Rect((int)System.Math.Round(PixStart - (double)i1 * (LogCycles[i].Percent / CumPercent)), ARect.Top, (int)System.Math.Round(PixStart), ARect.Bottom);
						}
						else
						{
							DrawRect = Borland.Vcl.Units.Types.Rect(ARect.Left, ARect.Top + ARect.Bottom - (int)System.Math.Round(PixStart), ARect.Right, ARect.Top + ARect.Bottom - (int)System.Math.Round(PixStart - (double)i1 * (LogCycles[i].Percent / CumPercent)));
						}
						// The spacing is recomputed for each slice and stored in
						// MajorGridInterval, which CalcTickLayout and DrawSegment then read.
						MajorGridInterval = Axis.GetLabelSpacing(Canvas, DrawRect, SegmentMaximum, t);
						// Only the first cycle offsets its lines by AxisLine; the other cycles
						// start at their slice's edge.
						if ( i == 1 )
						{
							CalcTickLayout(this, ref k, DrawRect, AxisLine);
						}
						else
						{
							CalcTickLayout(this, ref k, DrawRect, 0);
						}
						DrawSegment(Canvas, DrawRect, SegmentMaximum, t, SegmentMinimum, k.MinorDelta, k.MajPt, k.LineLength, bMajor, bMinor, k.MajorTickLine, k.MinorTickLine, k.DeltaX, k.DeltaY);
						// This slice's lower bound becomes the next slice's upper bound.
						t = SegmentMaximum;
						PixStart = PixStart - (double)i1 * (LogCycles[i].Percent / CumPercent);
						i--;
					} while ( i != 0);
				}
			}
			else
			{
				TRect DrawRect;
				DrawRect = ARect;
				CalcTickLayout(this, ref k, DrawRect, AxisLine);
				DrawSegment(Canvas, DrawRect, SegmentMaximum, t, SegmentMinimum, k.MinorDelta, k.MajPt, k.LineLength, bMajor, bMinor, k.MajorTickLine, k.MinorTickLine, k.DeltaX, k.DeltaY);
			}
		}


		/// <summary>
		/// Major ticks need Visible, a positive outer or inner length, and the goDrawTickMarks
		/// flag.
		/// </summary>
		protected internal bool ShouldDrawMajorTicks()
		{
			var result = (Visible && (TickLength > 0 || InnerLength > 0) && ((int)DrawOptions & (int)TAxisDrawGridOptions.goDrawTickMarks) != 0);
			return result;
		}


		/// <summary>
		/// Minor ticks also need at least one subdivision and a positive minor length; they use the
		/// same goDrawTickMarks flag as the major ticks.
		/// </summary>
		protected internal bool ShouldDrawMinorTicks()
		{
			var result = (Visible && MinorTickLength > 0 && MinorTickCount > 0 && ((int)DrawOptions & (int)TAxisDrawGridOptions.goDrawTickMarks) != 0);
			return result;
		}


		/// <summary>
		/// Keeps the axis's axShowGrid option in step with this grid's visibility; this is skipped
		/// when there is no axis.
		/// </summary>
		protected internal override void VisibleChanged()
		{
			base.VisibleChanged();
			if ( Axis != null )
			{
				if ( Visible )
				{
					Axis.Options = Axis.Options | TAxisOptions.axShowGrid;
				}
				else
				{
					Axis.Options = Axis.Options & ~TAxisOptions.axShowGrid;
				}
			}
		}


		/// <summary>
		/// The integer defaults match the DefaultValue attributes on MinorTickCount, TickLength and
		/// MinorTickLength. The three pens are created here, and InitializeEvents dereferences
		/// them.
		/// </summary>
		protected internal override void Initialize()
		{
			base.Initialize();
			FMinorTickCount = 3;
			FTickLength = 4;
			FDrawOptions = (TAxisDrawGridOptions)( (int)TAxisDrawGridOptions.goDrawMajorGrid | (int)TAxisDrawGridOptions.goDrawTickMarks );
			FMinorTickLength = 2;
			FGridPen = new TPen();
			FGridPen.Style = TPenStyle.psDot;
			FMinorGridPen = new TPen();
			FMinorGridPen.Color = (TColor)(-16777205);
			FTicksPen = new TPen();
			FTicksPen.Color = (TColor)8421504;
		}


		/// <summary>
		/// Any change to one of the owned pens is routed to SenderChanged.
		/// </summary>
		protected internal override void InitializeEvents()
		{
			base.InitializeEvents();
			FGridPen.OnChange = SenderChanged;
			FMinorGridPen.OnChange = SenderChanged;
			FTicksPen.OnChange = SenderChanged;
		}


		/// <summary>
		/// Pixel offset of the major anchor point from the rectangle's edge on the axis side;
		/// CalcTickLayout applies it only when it is passed in.
		/// </summary>
		protected internal int AxisLine
		{
			get
			{
				var result = FAxisLine;
				return result;
			}
			set
			{
				FAxisLine = value;
			}
		}


		/// <summary>
		/// Stored as float although the values it is compared with are double.
		/// </summary>
		protected internal float MajorGridInterval
		{
			get
			{
				return FMajorGridInterval;
			}
			set
			{
				FMajorGridInterval = value;
			}
		}


		/// <summary>
		/// InternalDraw reads this only when Axis.SnapGrid is set.
		/// </summary>
		protected internal double MajorGridStart
		{
			get
			{
				return FMajorGridStart;
			}
			set
			{
				FMajorGridStart = value;
			}
		}


		/// <summary>
		/// Copies the fields directly, so the setters' clamping and Changed calls are bypassed;
		/// pens are copied by their own Assign. base.Assign runs for any source type.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if ( (Source as System.Object) is TRSAxisGrid )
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
		/// The owning axis is fixed here; Axis has no setter.
		/// </summary>
		public TRSAxisGrid(TRSChartAxis AOwner) 
			: base()
		{
			FAxis = AOwner;
		}


		/// <summary>
		/// Disposed_ makes repeated calls do nothing; the three owned pens are freed before the
		/// base disposal.
		/// </summary>
		public override void Dispose()
		{
			if ( !Disposed_ )
			{
				GridPen.Free();
				MinorGridPen.Free();
				TicksPen.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}


		[Browsable(false)]
		public TRSChartAxis Axis
		{
			get
			{
				return FAxis;
			}
		}


		[DefaultValue(3)]
		[Browsable(true)]
			public int MinorTickCount
		{
			get
			{
				return FMinorTickCount;
			}
			set
			{
				SetMinorTickCount((int)value);
			}
		}


		[Browsable(true)]
			[DefaultValue((short)5)]
		public TAxisDrawGridOptions DrawOptions
		{
			get
			{
				return FDrawOptions;
			}
			set
			{
				SetDrawOptions((TAxisDrawGridOptions)value);
			}
		}


		[Browsable(true)]
			public TPen GridPen
		{
			get
			{
				return FGridPen;
			}
			set
			{
				SetGridPen((TPen)value);
			}
		}


		[Browsable(true)]
			public TPen MinorGridPen
		{
			get
			{
				return FMinorGridPen;
			}
			set
			{
				SetMinorGridPen((TPen)value);
			}
		}


		[Browsable(true)]
			public TPen TicksPen
		{
			get
			{
				return FTicksPen;
			}
			set
			{
				SetTicksPen((TPen)value);
			}
		}


		[DefaultValue(4)]
		[Browsable(true)]
			public int TickLength
		{
			get
			{
				return FTickLength;
			}
			set
			{
				SetTickLength((int)value);
			}
		}


		[DefaultValue(2)]
		[Browsable(true)]
			public int MinorTickLength
		{
			get
			{
				return FMinorTickLength;
			}
			set
			{
				SetMinorTickLength((int)value);
			}
		}


		[DefaultValue(0)]
		[Browsable(true)]
			public int InnerLength
		{
			get
			{
				return FInnerLength;
			}
			set
			{
				SetInnerLength((int)value);
			}
		}


		/// <summary>
		/// Re-exposes the inherited Visible as a browsable property with unchanged behaviour.
		/// </summary>
		[Browsable(true)]
			public bool Visible
		{
			get
			{
				var result = base.Visible;
				return result;
			}
			set
			{
				base.Visible = value;
			}
		}


		/// <summary>
		/// Fills k for one rectangle: the anchor point, the offsets of the major and minor ticks
		/// from each value's point, the grid line length, and the minor spacing.
		/// </summary>
		static internal void CalcTickLayout(TRSAxisGrid Self, ref AxisTickLayout k, TRect ARect, int AxisLine)
		{
			k.MinorTickLine = Borland.Vcl.Units.Types.Rect(0, 0, 0, 0);
			// For example, an interval of 10 with 3 minors gives a spacing of 10 / 4 = 2.5.
			k.MinorDelta = (double)Self.MajorGridInterval / ((double)(Self.MinorTickCount + 1));
			// Vertical axes advance along Y, so DeltaX is 0. Horizontal axes take the else branch,
			// where DeltaY is 0.
			if ( Self.Axis == null || ((int)RSChartConsts.VerticalAxes & (1 << (int)Self.Axis.Location)) != 0 )
			{
				k.DeltaX = (float)0;
				k.DeltaXSquared = (float)0;
				k.DeltaYSquared = Self.MajorGridInterval;
				k.DeltaY = (float)((double)Self.MajorGridInterval / ((double)(Self.MinorTickCount + 1)));
				// On a left axis, major ticks run from TickLength outside to InnerLength inside,
				// minor ticks end at the axis, and grid lines reach ARect.Right.
				if ( Self.Axis.Location == TRSChartAxisLocation.caLeft )
				{
					k.MajPt = SolriRio.Common.Units.RSGraphics.RSPoint((double)(ARect.Left + AxisLine), (double)ARect.Top);
					TPoint pt;
					pt = SolriRio.Common.Units.RSGraphics.RSPointToPoint(k.MajPt);
					k.MajorTickLine.TopLeft = Borland.Vcl.Units.Types.Point(-Self.TickLength, 0);
					k.MinorTickLine.TopLeft = Borland.Vcl.Units.Types.Point(-Self.MinorTickLength, 0);
					k.MajorTickLine.BottomRight = Borland.Vcl.Units.Types.Point(Self.InnerLength, 0);
					k.LineLength = Borland.Vcl.Units.Types.Point(ARect.Right - pt.X, 0);
				}
				else
				{
					// A right axis mirrors the left one: ticks point outward to the right and grid
					// lines run left to ARect.Left.
					k.MajPt = SolriRio.Common.Units.RSGraphics.RSPoint((double)(ARect.Right - AxisLine), (double)ARect.Top);
					TPoint pt;
					pt = SolriRio.Common.Units.RSGraphics.RSPointToPoint(k.MajPt);
					k.MajorTickLine.TopLeft = Borland.Vcl.Units.Types.Point(Self.TickLength, 0);
					k.MinorTickLine.BottomRight = Borland.Vcl.Units.Types.Point(Self.MinorTickLength, 0);
					k.MajorTickLine.BottomRight = Borland.Vcl.Units.Types.Point(-Self.InnerLength, 0);
					k.LineLength = Borland.Vcl.Units.Types.Point(-(pt.X - ARect.Left), 0);
				}
			}
			else
			{
				k.DeltaX = (float)((double)Self.MajorGridInterval / ((double)(Self.MinorTickCount + 1)));
				k.DeltaXSquared = Self.MajorGridInterval;
				k.DeltaY = (float)0;
				k.DeltaYSquared = (float)0;
				// On a bottom axis, ticks point down by TickLength and up by InnerLength, and grid
				// lines rise to ARect.Top.
				if ( Self.Axis.Location == TRSChartAxisLocation.caBottom )
				{
					k.MajPt = SolriRio.Common.Units.RSGraphics.RSPoint((double)ARect.Left, (double)(ARect.Bottom - AxisLine));
					TPoint pt;
					pt = SolriRio.Common.Units.RSGraphics.RSPointToPoint(k.MajPt);
					k.MajorTickLine.TopLeft = Borland.Vcl.Units.Types.Point(0, Self.TickLength);
					k.MinorTickLine.BottomRight = Borland.Vcl.Units.Types.Point(0, Self.MinorTickLength);
					k.MajorTickLine.BottomRight = Borland.Vcl.Units.Types.Point(0, -Self.InnerLength);
					k.LineLength = Borland.Vcl.Units.Types.Point(0, -(pt.Y - ARect.Top));
				}
				else
				{
					// A top axis mirrors the bottom one, with grid lines reaching down to
					// ARect.Bottom.
					k.MajPt = SolriRio.Common.Units.RSGraphics.RSPoint((double)ARect.Left, (double)(ARect.Top + AxisLine));
					TPoint pt;
					pt = SolriRio.Common.Units.RSGraphics.RSPointToPoint(k.MajPt);
					k.MajorTickLine.TopLeft = Borland.Vcl.Units.Types.Point(0, -Self.TickLength);
					k.MinorTickLine.TopLeft = Borland.Vcl.Units.Types.Point(0, -Self.MinorTickLength);
					k.MajorTickLine.BottomRight = Borland.Vcl.Units.Types.Point(0, Self.InnerLength);
					k.LineLength = Borland.Vcl.Units.Types.Point(0, ARect.Bottom - pt.Y);
				}
			}
		}


		/// <summary>
		/// Factory that records TRSAxisGrid as its instance type and builds grids for a given axis.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class AxisGridFactory : TRSChartGraphic.ChartGraphicFactory
		{
			public AxisGridFactory()
			{
				this.FInstanceTypeHandle = typeof(TRSAxisGrid).TypeHandle;
				FClassParent = TRSChartGraphic.ChartGraphicFactory.ec;
			}
			
			/// <summary>
			/// Creates the shared instance eg and forces TRSAxisGrid's class constructor to run.
			/// </summary>
			static AxisGridFactory()
			{
				eg = new AxisGridFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSAxisGrid).TypeHandle);
			}
			
			/// <summary>
			/// Each call returns a new grid owned by AOwner.
			/// </summary>
			public virtual object CreateInstance(TRSChartAxis AOwner)
			{
				object result = new TRSAxisGrid(AOwner);
				return result;
			}
		}
	}
}
