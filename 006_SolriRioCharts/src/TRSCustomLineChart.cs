/*
 * Draws a line chart from two-dimensional values, kept sorted by X, with coColorEachPoint always
 * stripped from its options. InternalDraw converts each visible value to pixels through the
 * horizontal and vertical axes, adding GetAdjOffsetVertical to Y. It then draws either one Bézier
 * through all visible points or a segment per point. SeriesLine and SeriesBar take the previous
 * pixel position by ref and leave the new one in it, so each segment starts where the last ended.
 * Enabled and LineStyle call Changed only when their value actually differs.
 */
namespace SolriRio.Charts
{
	using System;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;


	public partial class TRSCustomLineChart : TRSChart
	{
		/// <summary>
		/// Typed view of the base Values; it returns null if the base collection is not a
		/// TRS2DChartValues.
		/// </summary>
		public new TRS2DChartValues Values
		{
			get
			{
				return GetValues();
			}
			[param: In]
			set
			{
				SetValues(value);
			}
		}

		public bool stored_Values()
		{
			return IsValuesStored();
		}

		internal TRS2DChartValues GetValues()
		{
			return base.Values as TRS2DChartValues;
		}

		internal void SetValues([In] TRS2DChartValues Value)
		{
			base.Values = Value;
		}

		
		/// <summary>
		/// Skips Changed when the value is unchanged, so setting the same flags again causes no
		/// redraw request.
		/// </summary>
		internal void SetEnabled([In] TBasicCharts Value)
		{
			if(Value != Enabled)
			{
				FEnabled = Value;
				Changed();
			}
		}

		internal void SetLineStyle([In] TLineChartStyle Value)
		{
			if(Value != LineStyle)
			{
				FLineStyle = Value;
				Changed();
			}
		}

        protected internal override TRSChartValues CreateChartValues()
		{
			TRSChartValues  curCreateChartValues_Result;
			curCreateChartValues_Result = new TRS2DChartValues(this, TRS2DChartValue.LineChartValueDefaults.di);
			return curCreateChartValues_Result;
		}

		/// <summary>
		/// Whatever the caller passes, the coColorEachPoint bit is cleared before it reaches the
		/// base setter.
		/// </summary>
		protected internal override void SetOptions([In] TChartOptions Value)
		{
			base.SetOptions(Value & ~TChartOptions.coColorEachPoint);
		}

		protected internal override void InitializeChart()
		{
			base.InitializeChart();
			Pen.Width = 2;
			Options &= ~TChartOptions.coColorEachPoint;
			// Dimension 0 is X, so sorting keeps points in X order for the left-to-right drawing
			// loops.
			Values.SortByDimension = 0;
			Values.Sorted = true;
		}

		protected internal override void CreatePreviewValues()
		{
			// Sample points are added only outside loading, so streamed values are not mixed with
			// them.
			if((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
			{
				Values.BeginUpdate();
				try
				{
					Values.Add(5, 13, "Research");
					Values.Add(15, 75, "Purchases");
					Values.Add(100, 200, "Manufacturing");
					Values.Add(300,100, "Marketing");
					Values.Add(400, 500, "Development");
				}
				finally
				{
					Values.EndUpdate();
					// Preview is set in finally, so it is raised even if an Add throws.
					Preview = true;
				}
			}
		}

		protected internal override void InternalDraw([In] TCanvas Canvas, TRect ARect)
		{
			// Needs at least two values to form a segment; a FirstIndex of -1 skips all drawing.
			if((Values.Count > 1) && (FirstIndex != -1))
			{
				base.InternalDraw(Canvas, ARect);
				int X, Y;
				X = HorizontalAxis.AxisToPixel(Values[FirstIndex].X, ARect);
				Y = VerticalAxis.AxisToPixel(GetAdjOffsetVertical() + Values[FirstIndex].Y, ARect);
				// Places the pen at the first visible point, which the following loops draw from.
				Canvas.MoveTo(X, Y);

				// The Bézier path needs both the bcLine bit and lsSmooth; every other combination
				// falls to the per-segment loop.
				if((Enabled & TBasicCharts.bcLine) != 0 && LineStyle == TLineChartStyle.lsSmooth)
				{
					int tmp6, tmp7;
					// The array holds VisibleCount entries, written from index 0 for
					// FirstIndex..LastIndex.
					TPoint[] lXY = new TPoint[Math.Max(0, VisibleCount)];

					tmp6 = FirstIndex;
					tmp7 = LastIndex;
					// For example, FirstIndex 3 and LastIndex 6 fill lXY[0] through lXY[3].
					for(int i = tmp6; i <= tmp7; i++)
					{
						lXY[i - tmp6] = Types.Point(HorizontalAxis.AxisToPixel(Values[i].X, ARect), VerticalAxis.AxisToPixel(GetAdjOffsetVertical() + Values[i].Y, ARect));
					}

					Canvas.Pen.Color = (TColor)0xff;
					Canvas.Brush.Color = (TColor)0x8000;
					Canvas.Brush.Style = TBrushStyle.bsSolid;
					// The visible points are passed as they stand as the Bézier point list, using
					// the fixed pen and brush colors set just above.
					Canvas.PolyBezier(lXY);
				}
				else
				{
					// Starts one past FirstIndex because X and Y already hold the first point;
					// each pass draws from the previous point to Values[i].
					int firstIndex = FirstIndex + 1;
					int lastIndex = LastIndex;
					for(int i = firstIndex; i <= lastIndex; i++)
					{	
						// Lines are drawn only while bcBackground is off; with it on, filled
						// polygons are drawn instead.
						if((Enabled & TBasicCharts.bcLine) != 0 && (Enabled & TBasicCharts.bcBackground) == 0)
						{
							SeriesLine(this, Canvas, ARect, Values[i], ref X, ref Y);
							Canvas.MoveTo(X, Y);
						}

						if((Enabled & TBasicCharts.bcBackground) != 0)
						{
							SeriesBar(this, Canvas, ARect, Values[i], ref X, ref Y);
							Canvas.MoveTo(X, Y);
						}
					}
				}
			}
		}

        /// <summary>
        /// Builds a filled shape for one segment: up from the bottom of ARect at the previous X,
        /// along the segment to the new point, and down to the bottom again. A straight segment
        /// gives 4 points and a stair step 5, since the corner is added: (new X, old Y) for
        /// lsStairStep and (old X, new Y) for lsStairStepInverted.
        /// </summary>
        private static void SeriesBar([In] TRSCustomLineChart Self, TCanvas Canvas, TRect ARect, TRS2DChartValue Value, ref int X, ref int Y)
			{
				if(Value.Selected)
				{
					Canvas.Brush.Color = Self.SelectionColor;
				}
				else if((Self.Options & (TChartOptions)1) != 0)
				{
					Canvas.Brush.Color = Value.Color;
				}
				// j indexes the next free slot; after the last write it points at the final point,
				// so j + 1 points are copied.
				int j = 0;
				TPoint[] lXY = new TPoint[5];

				lXY[j] = Types.Point(X, ARect.Bottom);
				j++;
				lXY[j] = Types.Point(X, Y);
				j++;
				if(Self.LineStyle == TLineChartStyle.lsStairStep)
				{
					X = Self.HorizontalAxis.AxisToPixel(Value.X, ARect);
					lXY[j] = Types.Point(X, Y);
					j++;
					Y = Self.VerticalAxis.AxisToPixel(Self.GetAdjOffsetVertical() + Value.Y, ARect);
				}
				else if(Self.LineStyle == TLineChartStyle.lsStairStepInverted)
				{
					Y = Self.VerticalAxis.AxisToPixel(Self.GetAdjOffsetVertical() + Value.Y, ARect);
					lXY[j] = Types.Point(X, Y);
					j++;
					X = Self.HorizontalAxis.AxisToPixel(Value.X, ARect);
				}
				else
				{
					X = Self.HorizontalAxis.AxisToPixel(Value.X, ARect);
					Y = Self.VerticalAxis.AxisToPixel(Self.GetAdjOffsetVertical() + Value.Y, ARect);
				}

				lXY[j] = Types.Point(X, Y);
				j++;
				lXY[j] = Types.Point(X, ARect.Bottom);

				TPoint[] polygon = new TPoint[j + 1];
				Array.Copy(lXY, polygon, j + 1);
				lXY = polygon;
				// X and Y are updated even for hidden values, so the next segment starts from this
				// point whether or not it was filled.
				if(Value.Visible)
				{
					Canvas.Polygon(lXY);
				}
			}

			/// <summary>
			/// Draws one segment from the pen position to the value and returns the new pixel
			/// position through X and Y. In the stair-step styles, the first leg is drawn whether
			/// or not the value is visible, and only the final LineTo depends on Visible.
			/// </summary>
			private static void SeriesLine([In] TRSCustomLineChart Self, TCanvas Canvas, TRect ARect, TRS2DChartValue Value, ref int X, ref int Y)
			{
				if(Value.Selected)
				{
					Canvas.Pen.Color = Self.SelectionColor;
				}
				else if((Self.Options & TChartOptions.coColorEachPoint) != 0)
				{
					Canvas.Pen.Color = Value.Color;
				}

				if(Self.LineStyle == TLineChartStyle.lsStairStep)
				{
					X = Self.HorizontalAxis.AxisToPixel(Value.X, ARect);
					Canvas.LineTo(X, Y);
					Y = Self.VerticalAxis.AxisToPixel(Self.GetAdjOffsetVertical() + Value.Y, ARect);
				}
				else if(Self.LineStyle == TLineChartStyle.lsStairStepInverted)
				{
					Y = Self.VerticalAxis.AxisToPixel(Self.GetAdjOffsetVertical() + Value.Y, ARect);
					Canvas.LineTo(X, Y);
					X = Self.HorizontalAxis.AxisToPixel(Value.X, ARect);
				}
				else
				{
					X = Self.HorizontalAxis.AxisToPixel(Value.X, ARect);
					Y = Self.VerticalAxis.AxisToPixel(Self.GetAdjOffsetVertical() + Value.Y, ARect);
				}

				if(Value.Visible)
				{
					Canvas.LineTo(X, Y);
				}
			}

		public override void Assign(MarshalByRefObject Source)
		{
			if(Source is TRSCustomLineChart)
			{
				// Fields are written directly rather than through the setters, so no Changed call
				// happens before base.Assign.
				FLineStyle = (Source as TRSCustomLineChart).LineStyle;
				FEnabled = (Source as TRSCustomLineChart).Enabled;
			}
			base.Assign(Source);
		}
		/// <summary>
		/// The bcLine and bcBackground bits choose between line segments, filled polygons or the
		/// Bézier path in InternalDraw.
		/// </summary>
		[Browsable(false)]
		public TBasicCharts Enabled
		{
			get
			{
				return FEnabled;
			}
			[param: In] 
			set
			{
				SetEnabled(value);
			}
		}

		[Browsable(false)]
		public TLineChartStyle LineStyle
		{
			get
			{
				return FLineStyle;
			}
			[param: In] 
			set
			{
				SetLineStyle(value);
			}
		}

		public TRSCustomLineChart(Component AOwner) : base(AOwner)
		{
		}

		#region Nested Types

		[ComVisible(false)]
		#pragma warning disable 3009
		[CLSCompliant(false)]
		public partial class LineChartClassInfo : TRSChart.ChartClassInfo
		{
            #pragma warning restore 3009
			public LineChartClassInfo()
			{
				FInstanceTypeHandle = typeof(TRSCustomLineChart).TypeHandle;
				// Links this class info to the base chart's class-info instance, forming a parent
				// chain.
				FClassParent = TRSChart.ChartClassInfo.da;
			}

			static LineChartClassInfo()
			{
				dg = new TRSCustomLineChart.LineChartClassInfo();
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TRSCustomLineChart(AOwner);
			}
		}

        #endregion
    }
}
