/*
 * Draws an equalizer-style bar chart: each value is a bar on the category axis, split along the
 * value axis into Subdivisions segments between Min and Max. The setters clamp their input and
 * call Changed. InternalDraw walks the visible index range that UpdateAxisInfo derives from the
 * axis zoom, builds each bar's rectangle, and draws an optional shadow. It then passes the bar to
 * DrawBar, which either paints a smooth gradient or hands off to DrawEQBar for the stepped
 * segments. A high mark and a label may follow. The nested factory creates instances of the chart
 * for the base factory machinery.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

using SolriRio.Common.Units;

namespace SolriRio.Charts
{
	[TUnitNameAttribute("SolriRio.Charts.RSCharts")]
	public partial class TRSEQChart
		: TRSChart
	{
		/// <summary>
		/// Pixel thickness of one bar, recomputed on each InternalDraw and exposed read-only
		/// through BarSize.
		/// </summary>
		protected internal int FBarSize;
		protected internal TBarOrientation FOrientation;
		protected internal TEQChartStyle FStyle;
		protected internal int FSpacing;
		/// <summary>
		/// The setter keeps this at 1 or more.
		/// </summary>
		protected internal int FSubdivisions;
		protected internal double FMax;
		protected internal double FMin;
		protected internal TColor FMaxColor;
		protected internal TColor FMinColor;
		/// <summary>
		/// Percentage of one category slot that a bar fills; the setter clamps it to 1..100.
		/// </summary>
		protected internal int FEQSizePct;
		protected internal TEQOptions FEQOptions;

		internal TRSEQChartValues GetValues()
		{
			return base.Values as TRSEQChartValues;
		}
		internal void SetValues([In] TRSEQChartValues Value)
		{
			base.Values = Value;
		}
		internal void SetOrientation([In] TBarOrientation Value)
		{
			// Compared with the current value so that a sibling calling back into this setter
			// returns at once.
			if (Value != Orientation)
			{
				bool AOldPreview = base.Preview;
				try
				{
					// Assigned before the sibling loop: when a grouped sibling sets Orientation
					// back on this chart, the values already match and the recursion stops.
					FOrientation = Value;
					if (base.Parent != null && base.GroupStyle != 0)
					{
						int AFirst = 0;
						int AStop = base.Parent.Charts.Count - 1;
						int i;
						if (AFirst <= AStop)
						{
							i = AFirst;
							AStop = AStop + 1;
							do
							{
								// Only other TRSEQChart instances in the same group follow the new
								// orientation; other chart types in the group are left alone.
								if (!System.Object.Equals(base.Parent.Charts[i], this) && base.Parent.Charts[i].Group == base.Group && base.Parent.Charts[i] is TRSEQChart)
								{
									(base.Parent.Charts[i] as TRSEQChart).Orientation = Value;
								}
								i = i + 1;
							}
							while (i != AStop);
						}
					}
					base.Values.NeedMetaUpdate = true;
					base.Changed((TRSChartValue)null);
				}
				finally
				{
					// Restores Preview to its value on entry, even if propagation or Changed
					// throws.
					base.Preview = AOldPreview;
				}
			}
		}
		internal void SetStyle([In] TEQChartStyle Value)
		{
			if (Value != Style)
			{
				FStyle = Value;
				Changed();
			}
		}
		internal void SetSpacing([In] int Value)
		{
			if (Spacing != Value)
			{
				if (Value >= 0)
				{
					FSpacing = Value;
				}
				else
				{
					FSpacing = 0;
				}
				Changed();
			}
		}
		internal void SetSubdivisions([In] int Value)
		{
			if (Value != FSubdivisions)
			{
				if (Value >= 1)
				{
					FSubdivisions = Value;
				}
				else
				{
					FSubdivisions = 1;
				}
				Changed();
			}
		}
		internal void SetMax([In] double Value)
		{
			if (Value != Max)
			{
				FMax = Value;
				// Keeps Min <= Max: with Min 0, SetMax(-5) leaves both at -5.
				if (Value < Min)
				{
					FMin = Value;
				}
				Changed();
			}
		}
		internal void SetMaxColor([In] TColor Value)
		{
			if (Value != FMaxColor)
			{
				FMaxColor = Value;
				Changed();
			}
		}
		internal void SetMin([In] double Value)
		{
			if (Value != Min)
			{
				FMin = Value;
				// Mirror of SetMax: raising Min above Max drags Max up to the same value.
				if (Value > Max)
				{
					FMax = Value;
				}
				Changed();
			}
		}
		internal void SetMinColor([In] TColor Value)
		{
			if (Value != FMinColor)
			{
				FMinColor = Value;
				Changed();
			}
		}
		internal void SetEQSizePct([In] int Value)
		{
			// Out-of-range input is clamped rather than rejected: 150 becomes 100 and 0 becomes 1.
			if (Value != EQSizePct)
			{
				if (Value >= 1)
				{
					if (Value > 100)
					{
						FEQSizePct = 100;
					}
					else
					{
						FEQSizePct = Value;
					}
				}
				else
				{
					FEQSizePct = 1;
				}
				Changed();
			}
		}
		internal void SetEQOptions([In] TEQOptions Value)
		{
			if (Value != EQOptions)
			{
				FEQOptions = Value;
				Changed();
			}
		}
		protected internal override void InitializeChart()
		{
			base.InitializeChart();
			FOrientation = TBarOrientation.boVertical;
			FSpacing = 10;
			FSubdivisions = 20;
			FMaxColor = (TColor)65280;
			FMinColor = (TColor)255;
			FMin = 0.0;
			FMax = 100.0;
			FEQOptions = TEQOptions.eqoGradient | TEQOptions.eqoDrawHigh;
			FEQSizePct = 95;
		}
		protected internal override TRSChartValues CreateChartValues()
		{
			return new TRSEQChartValues(this, TRSEQChartValue.EQChartValueFactory.Instance);
		}
		/// <summary>
		/// Chooses the painting for one bar by Style. The smooth style fills BarRect directly. The
		/// normal and value styles delegate to DrawEQBar with the value's own number and colour.
		/// </summary>
		protected internal virtual void DrawBar([In] TCanvas Canvas, ref TRect BarRect, ref TRect ARect, TRSEQChartValue Value)
		{
			switch (Style)
			{
			case TEQChartStyle.eqSmooth:
			{
				if (((byte)EQOptions & 1u) != 0)
				{
					TColor[] colorArray = new TColor[2];
					// Which end of the gradient gets MinColor depends on the orientation and on
					// bit 32 of the category axis options.
					if (Orientation == 0 && ((byte)HorizontalAxis.Options & 32u) == 0 || Orientation == TBarOrientation.boVertical && ((byte)VerticalAxis.Options & 32u) != 0)
					{
						// The far end is interpolated between MinColor and the current brush by
						// the value's fraction of Min..Max; for example, Min 0, Max 100 and value
						// 25 give 0.25.
						colorArray[1] = RSGraphics.InterpolateColor(MinColor, Canvas.Brush.Color, (float)((Value.Value - Min) / (Max - Min)));
						colorArray[0] = MinColor;
					}
					else
					{
						colorArray[0] = RSGraphics.InterpolateColor(MinColor, Canvas.Brush.Color, (float)((Value.Value - Min) / (Max - Min)));
						colorArray[1] = MinColor;
					}
					RSGraphics.LineGradient(Canvas, BarRect, colorArray, 1, (SolriRio.Common.TGradientOrientation)(int)Orientation);
				}
				else
				{
					// Without bit 1 of EQOptions, for example in the shadow pass, the bar is drawn
					// as one plain shape.
					RSGraphics.DrawShape(Canvas, BarRect, (TGraphic)null, (SolriRio.Common.TRSShapeStyle)0, true, (TColor)(-16777196), (TColor)(-16777200), 3);
				}
				break;
			}
			case TEQChartStyle.eqNormal:
			case TEQChartStyle.eqValue:
			{
				DrawEQBar(Canvas, ref BarRect, ref ARect, Value.Value, Value.Color);
				break;
			}
			}
		}
		/// <summary>
		/// Paints the stepped segments of one bar, starting at Min and stopping at the first
		/// segment that reaches Value. With Min 0, Max 100, Subdivisions 20 and Spacing 10, each
		/// segment spans 5 units, of which 4.5 are filled.
		/// </summary>
		protected internal virtual void DrawEQBar([In] TCanvas Canvas, ref TRect BarRect, ref TRect ARect, double Value, TColor VColor)
		{
			int AMinRed;
			int AMinGreen;
			int AMinBlue;
			int AColorRed;
			int AColorGreen;
			int AColorBlue;
			if (((byte)EQOptions & 1u) != 0)
			{
				TColor AMaxColor;
				if (((byte)Options & 1u) != 0)
				{
					// With option bit 1 set on the chart, the value's own colour replaces MaxColor
					// as the gradient target.
					AMaxColor = VColor;
				}
				else
				{
					AMaxColor = MaxColor;
				}
				// With gradient stepping on, the brush starts at MinColor. Each later segment
				// moves every channel by (MinColor channel - max channel) / Subdivisions, using
				// integer division; a channel difference of 255 over 20 steps gives 12 per step.
				AColorRed = (int)MinColor & 0xFF;
				AColorGreen = ((int)MinColor >> 8) & 0xFF;
				AColorBlue = ((int)MinColor >> 16) & 0xFF;
				AMinRed = (AColorRed - ((int)AMaxColor & 0xFF)) / Subdivisions;
				AMinGreen = (AColorGreen - (((int)AMaxColor >> 8) & 0xFF)) / Subdivisions;
				AMinBlue = (AColorBlue - (((int)AMaxColor >> 16) & 0xFF)) / Subdivisions;
				Canvas.Brush.Color = MinColor;
			}
			else
			{
				AMinBlue = 0;
				AMinGreen = AMinBlue;
				AMinRed = AMinGreen;
			}
			double AIncrement = (Max - Min) / (double)Subdivisions;
			// Spacing is the percentage of each segment left empty as a gap: Spacing 10 fills 90%.
			double AWidth = AIncrement * ((100 - Spacing) / 100.0);
			double AValue = Min;
			double AOffset = GetAdjOffsetVertical();
			int AStepCount = Subdivisions;
			int AStep = 0;
			if (AStep < AStepCount)
			{
				do
				{
					double BarValue = AValue + AWidth;
					// With bit 2 of EQOptions set, the segment holding the value is cut off at the
					// value: for value 37, the segment 35..39.5 becomes 35..37.
					if (((byte)EQOptions & 2u) != 0 && BarValue > Value)
					{
						BarValue = Value;
					}
					// In eqNormal every segment up to the value is filled. In eqValue only the
					// segment that contains the value (at its top end) is filled.
					if (Style == TEQChartStyle.eqNormal || AValue + AIncrement >= Value)
					{
						if (Orientation == 0)
						{
							BarRect.Left = HorizontalAxis.AxisToPixel(AValue + AOffset, ARect);
							BarRect.Right = HorizontalAxis.AxisToPixel(BarValue + AOffset, ARect);
							// When the gap rounds to zero pixels, the segment end is pulled in by
							// one pixel so neighbouring segments stay visibly separate.
							if (BarRect.Right == HorizontalAxis.AxisToPixel(AValue + AOffset + AIncrement, ARect))
							{
								BarRect.Right = BarRect.Right - 1;
							}
						}
						else
						{
							BarRect.Bottom = VerticalAxis.AxisToPixel(AValue + AOffset, ARect);
							BarRect.Top = VerticalAxis.AxisToPixel(BarValue + AOffset, ARect);
							// Vertical counterpart of the one-pixel trim; pixel Y grows downward,
							// so Top moves down.
							if (BarRect.Top == VerticalAxis.AxisToPixel(AValue + AOffset + AIncrement, ARect))
							{
								BarRect.Top = BarRect.Top + 1;
							}
						}
						Canvas.FillRect(BarRect);
					}
					AValue = AValue + AIncrement;
					// Stops once the next segment would start at or above the value, so no
					// segment beyond the value is drawn or coloured.
					if (AValue >= Value)
					{
						break;
					}
					if (((byte)EQOptions & 1u) != 0)
					{
						// Steps each channel of the current brush by its per-segment delta and
						// repacks the low, middle and high bytes into a colour.
						int Red = ((int)Canvas.Brush.Color & 0xFF) - AMinRed;
						int Green = ((((int)Canvas.Brush.Color >> 8) & 0xFF) - AMinGreen) << 8;
						int Blue = ((((int)Canvas.Brush.Color >> 16) & 0xFF) - AMinBlue) << 16;
						Canvas.Brush.Color = (TColor)(Blue | Green | Red);
					}
					AStep++;
				}
				while (AStep != AStepCount);
			}
		}
		/// <summary>
		/// Draws a one-pixel line across the bar at Value. BarRect is a copy, so the caller's
		/// rectangle is unchanged.
		/// </summary>
		protected internal virtual void DrawHighMark([In] TCanvas Canvas, TRect BarRect, TRect ARect, double Value)
		{
			// The line colour is interpolated between MinColor and the current brush by Value's
			// fraction of Min..Max; High 75 in 0..100 gives 0.75.
			Canvas.Brush.Color = RSGraphics.InterpolateColor(MinColor, Canvas.Brush.Color, (float)((Value - Min) / (Max - Min)));
			if (Orientation == 0)
			{
				BarRect.Left = HorizontalAxis.AxisToPixel(Value, ARect);
				BarRect.Right = BarRect.Left + 1;
			}
			else
			{
				BarRect.Top = VerticalAxis.AxisToPixel(Value, ARect);
				BarRect.Bottom = BarRect.Top + 1;
			}
			Canvas.FillRect(BarRect);
		}
		protected internal override int GetGroupDimension()
		{
			return (int)Orientation;
		}
		/// <summary>
		/// Nothing is drawn when there are no values. Only indexes FirstIndex..LastIndex, as set by
		/// UpdateAxisInfo, are visited.
		/// </summary>
		protected internal override void InternalDraw([In] TCanvas Canvas, TRect ARect)
		{
			if (((TCollection)Values).Count != 0)
			{
				base.InternalDraw(Canvas, ARect);
				double AOffset = GetAdjOrigin();
				double AWidth;
				if (Orientation == TBarOrientation.boVertical)
				{
					// Pixel length of one index unit on the category axis. With 40 px per unit and
					// EQSizePct 95, FBarSize becomes 38.
					AWidth = (double)(HorizontalAxis.AxisToPixel(1.0, ARect) - HorizontalAxis.AxisToPixel(0.0, ARect));
				}
				else
				{
					AWidth = (double)(VerticalAxis.AxisToPixel(1.0, ARect) - VerticalAxis.AxisToPixel(0.0, ARect));
				}
				FBarSize = (int)checked((long)System.Math.Round(AWidth * ((double)EQSizePct / 100.0)));
				// Half the bar width in axis units, so a bar spans i - 0.475 to i + 0.475 at 95%.
				double AHalfSize = (double)EQSizePct / 100.0 / 2.0;
				double AOffsetVertical = GetAdjOffsetVertical();
				int AFirst = FirstIndex;
				int AStop = LastIndex + 1;
				int i;
				TRect BarRect = default(TRect);
				if (AFirst < AStop)
				{
					i = AFirst;
					do
					{
						if (Orientation == TBarOrientation.boVertical)
						{
							int AGroupStyle = (int)GroupStyle;
							if (AGroupStyle == 0)
							{
								// Group style 0 draws from the offset baseline to the raw value.
								// Styles 1 and 2 also shift the value end by the origin returned
								// by GetAdjOrigin.
								BarRect = Types.Rect(HorizontalAxis.AxisToPixel(i - AHalfSize, ARect), VerticalAxis.AxisToPixel(AOffsetVertical + Values[i].Value, ARect), HorizontalAxis.AxisToPixel(i + AHalfSize, ARect), VerticalAxis.AxisToPixel(AOffsetVertical + AOffset, ARect));
							}
							else if (AGroupStyle == 1 || AGroupStyle == 2)
							{
								BarRect = Types.Rect(HorizontalAxis.AxisToPixel(i - AHalfSize, ARect), VerticalAxis.AxisToPixel(AOffset + AOffsetVertical + Values[i].Value, ARect), HorizontalAxis.AxisToPixel(i + AHalfSize, ARect), VerticalAxis.AxisToPixel(AOffset + AOffsetVertical, ARect));
							}
						}
						else
						{
							int AGroupStyle = (int)GroupStyle;
							if (AGroupStyle == 0)
							{
								BarRect = Types.Rect(HorizontalAxis.AxisToPixel(AOffsetVertical + Values[i].Value, ARect), VerticalAxis.AxisToPixel(i - AHalfSize, ARect), HorizontalAxis.AxisToPixel(AOffsetVertical, ARect), VerticalAxis.AxisToPixel(i + AHalfSize, ARect));
							}
							else if (AGroupStyle == 1 || AGroupStyle == 2)
							{
								BarRect = Types.Rect(HorizontalAxis.AxisToPixel(AOffset + AOffsetVertical + Values[i].Value, ARect), VerticalAxis.AxisToPixel(i - AHalfSize, ARect), HorizontalAxis.AxisToPixel(AOffset + AOffsetVertical, ARect), VerticalAxis.AxisToPixel(i + AHalfSize, ARect));
							}
						}
						if (Values[i].Visible)
						{
							if (((byte)base.Options & 0x20u) == 0 && base.Parent != null && base.Parent.ChartShadow.Visible)
							{
								// The shadow pass clears the gradient bit so the shadow is painted
								// as a plain shape. The finally block restores EQOptions even if
								// drawing throws.
								TEQOptions ASavedOptions = EQOptions;
								try
								{
									FEQOptions = ASavedOptions & ~TEQOptions.eqoGradient;
									Canvas.Brush = base.Parent.ChartShadow.Brush;
									Canvas.Pen = base.Parent.ChartShadow.Pen;
									TRect ShadowRect = base.Parent.ChartShadow.ShadowRect(BarRect);
									DrawBar(Canvas, ref ShadowRect, ref ARect, Values[i]);
									// The real bar is then shrunk to the part that is not covered
									// by the shadow offset.
									BarRect = base.Parent.ChartShadow.NonShadowRect(BarRect);
								}
								finally
								{
									FEQOptions = ASavedOptions;
								}
							}
							base.InternalDraw(Canvas, BarRect);
							// Brush precedence: selection colour first, then the per-value colour
							// when option bit 1 is set, then the chart colour.
							if (Values[i].Selected)
							{
								Canvas.Brush.Color = base.SelectionColor;
							}
							else if (((byte)base.Options & 1u) != 0)
							{
								Canvas.Brush.Color = Values[i].Color;
							}
							else
							{
								Canvas.Brush.Color = base.Color;
							}
							DrawBar(Canvas, ref BarRect, ref ARect, Values[i]);
							if (((byte)EQOptions & 4u) != 0)
							{
								if (((byte)base.Options & 1u) != 0)
								{
									Canvas.Brush.Color = Values[i].Color;
								}
								else
								{
									Canvas.Brush.Color = base.Color;
								}
								// The high mark's colour is interpolated from the per-value or
								// chart colour, not from the selection colour.
								DrawHighMark(Canvas, BarRect, ARect, Values[i].High);
							}
							if (((byte)base.Options & 0x10u) != 0)
							{
								string ALabelText = FormatValue(Values[i], ValueLabelStyle);
								// Reuses BarRect as the label box: one text line tall from the
								// bar's top, widened by half the slot minus 2 px on each side (18
								// px at a 40 px slot), then moved clear of the bar before
								// centring.
								BarRect.Bottom = BarRect.Top + Canvas.TextHeight(ALabelText);
								Windows.InflateRect(ref BarRect, System.Convert.ToInt32(AWidth / 2.0 - 2.0), 0);
								if (Orientation == TBarOrientation.boVertical)
								{
									Types.OffsetRect(ref BarRect, 0, -Canvas.TextHeight("W"));
								}
								else
								{
									Types.OffsetRect(ref BarRect, Canvas.TextWidth("W"), Canvas.TextHeight("W") / 2);
								}
								TPoint APoint = Types.CenterPoint(BarRect);
								DrawLabel(Canvas, Values[i], APoint.X, APoint.Y);
							}
						}
						i = i + 1;
					}
					while (i != AStop);
				}
			}
		}
		/// <summary>
		/// Recomputes the visible index range from the category axis only: the horizontal axis for
		/// vertical bars, and the vertical axis for orientation 0.
		/// </summary>
		protected internal override void UpdateAxisInfo([In] TRSChartAxis Axis)
		{
			if (Axis != null)
			{
				if (Orientation != TBarOrientation.boVertical || System.Object.Equals(Axis, HorizontalAxis))
				{
					if (Orientation != 0 || System.Object.Equals(Axis, VerticalAxis))
					{
						if (!Axis.Zooming)
						{
							FFirstIndex = 0;
							FLastIndex = ((TCollection)Values).Count - 1;
						}
						else
						{
							// Under zoom the range is rounded and clamped to valid indexes. For
							// zoom 2.4..5.6 over 10 values, first is 2 and last is round(6.6) = 7,
							// which gives 6 visible bars.
							FFirstIndex = (int)System.Math.Round(Axis.ZoomMinimum);
							if (FirstIndex < 0)
							{
								FFirstIndex = 0;
							}
							FLastIndex = (int)System.Math.Round(Axis.ZoomMaximum + 1.0);
							if (LastIndex < 0)
							{
								FLastIndex = -1;
							}
							else if (LastIndex >= ((TCollection)Values).Count)
							{
								FLastIndex = ((TCollection)Values).Count - 1;
							}
						}
						FVisibleCount = LastIndex - FirstIndex + 1;
					}
				}
			}
		}
		public override void Assign(MarshalByRefObject Source)
		{
			// EQ fields are copied directly, bypassing the setters, so no clamping or Changed runs
			// per field; base.Assign handles the rest.
			if (Source is TRSEQChart)
			{
				FStyle = (Source as TRSEQChart).Style;
				FOrientation = (Source as TRSEQChart).Orientation;
				FSubdivisions = (Source as TRSEQChart).Subdivisions;
				FSpacing = (Source as TRSEQChart).Spacing;
				FMax = (Source as TRSEQChart).Max;
				FMin = (Source as TRSEQChart).Min;
				FMaxColor = (Source as TRSEQChart).MaxColor;
				FMinColor = (Source as TRSEQChart).MinColor;
				FEQSizePct = (Source as TRSEQChart).EQSizePct;
				FEQOptions = (Source as TRSEQChart).EQOptions;
			}
			base.Assign(Source);
		}
		public override void CreatePreviewValues()
		{
			// Preview data is added only when bit 1 of the component state is clear.
			if (((int)TComponentHelper.get_ComponentState(this) & 1) == 0)
			{
				((TCollection)Values).BeginUpdate();
				try
				{
					// Seven random values in 0..99 are added inside BeginUpdate/EndUpdate, so
					// listeners see a single update.
					Values.Add((double)Borland.Delphi.Units.System.Random(100), "", (TColor)(-1));
					Values.Add((double)Borland.Delphi.Units.System.Random(100), "", (TColor)(-1));
					Values.Add((double)Borland.Delphi.Units.System.Random(100), "", (TColor)(-1));
					Values.Add((double)Borland.Delphi.Units.System.Random(100), "", (TColor)(-1));
					Values.Add((double)Borland.Delphi.Units.System.Random(100), "", (TColor)(-1));
					Values.Add((double)Borland.Delphi.Units.System.Random(100), "", (TColor)(-1));
					Values.Add((double)Borland.Delphi.Units.System.Random(100), "", (TColor)(-1));
				}
				finally
				{
					((TCollection)Values).EndUpdate();
					base.Preview = true;
				}
			}
		}
		/// <summary>
		/// Baseline for grouped bars: the minimum of the value axis for the current orientation.
		/// </summary>
		public double GetAdjOrigin()
		{
			if (Orientation == TBarOrientation.boVertical)
			{
				return VerticalAxis.Minimum;
			}
			return HorizontalAxis.Minimum;
		}
		[Browsable(false)]
		public int BarSize
		{
			get
			{
				return FBarSize;
			}
		}
		public override void Select([In] TRect ClientRect, TRSChartSelectionAction Action)
		{
		}
		[DefaultValue(95)]
		[Browsable(true)]
		public int EQSizePct
		{
			get
			{
				return FEQSizePct;
			}
			[param: In]
			set
			{
				SetEQSizePct(value);
			}
		}
		[DefaultValue((short)5)]
		[Browsable(true)]
		public TEQOptions EQOptions
		{
			get
			{
				return FEQOptions;
			}
			[param: In]
			set
			{
				SetEQOptions(value);
			}
		}
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TEQChartStyle Style
		{
			get
			{
				return FStyle;
			}
			[param: In]
			set
			{
				SetStyle(value);
			}
		}
		[Browsable(true)]
		public double Max
		{
			get
			{
				return FMax;
			}
			[param: In]
			set
			{
				SetMax(value);
			}
		}
		[DefaultValue(65280)]
		[Browsable(true)]
		public TColor MaxColor
		{
			get
			{
				return FMaxColor;
			}
			[param: In]
			set
			{
				SetMaxColor(value);
			}
		}
		[Browsable(true)]
		public double Min
		{
			get
			{
				return FMin;
			}
			[param: In]
			set
			{
				SetMin(value);
			}
		}
		[Browsable(true)]
		[DefaultValue(255)]
		public TColor MinColor
		{
			get
			{
				return FMinColor;
			}
			[param: In]
			set
			{
				SetMinColor(value);
			}
		}
		[DefaultValue((short)1)]
		[Browsable(true)]
		public TBarOrientation Orientation
		{
			get
			{
				return FOrientation;
			}
			[param: In]
			set
			{
				SetOrientation(value);
			}
		}
		[Browsable(true)]
		[DefaultValue(10)]
		public int Spacing
		{
			get
			{
				return FSpacing;
			}
			[param: In]
			set
			{
				SetSpacing(value);
			}
		}
		[DefaultValue(20)]
		[Browsable(true)]
		public int Subdivisions
		{
			get
			{
				return FSubdivisions;
			}
			[param: In]
			set
			{
				SetSubdivisions(value);
			}
		}
		public TRSEQChartValues Values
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
		static TRSEQChart()
		{
			// Forces the RSCharts unit's class constructor to run before this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
		}
		public TRSEQChart(Component AOwner)
			: base(AOwner)
		{
		}
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class EQChartFactory : TRSChart.TRSChartFactory
		{
			public static EQChartFactory Instance;
			public EQChartFactory()
			{
				// Links this factory to the chart type and to the base chart factory as its
				// parent.
				FInstanceTypeHandle = typeof(TRSEQChart).TypeHandle;
				FClassParent = TRSChart.TRSChartFactory.instance;
			}
			static EQChartFactory()
			{
				Instance = new TRSEQChart.EQChartFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSEQChart).TypeHandle);
			}
			public override object CreateInstance(Component AOwner)
			{
				return new TRSEQChart(AOwner);
			}
		}
	}
}
