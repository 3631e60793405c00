/*
 * Draws a series of values as bars (plain shapes, gradients or double-headed arrows), either
 * vertical or horizontal, and can group them with sibling charts as plain, stacked or 100%-stacked
 * bars. Property setters store or clamp a value, flag the values collection for a metadata update
 * and call Changed; a new orientation is pushed to every other bar chart in the same group.
 * UpdateAxisInfo sets the visible index range. InternalDraw then walks that range, turns each
 * value into a pixel rectangle through the two axes, and hands it to DrawBar along with the
 * shadow, selection colour and label. In a group, the baseline, the vertical offset and the
 * cumulative base all come from the previous chart found by FindGroupPrevious.
 */
namespace SolriRio.Charts
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using SolriRio.Common.Units;
	using Borland.Vcl;
	using Borland.Delphi;

	[
	Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")
	]

	public partial class TRSBarChart : TRSChart
	{
		/// <summary>
		/// Bar thickness in pixels, recomputed on every InternalDraw from the width of one axis
		/// unit and BarSizePct.
		/// </summary>
		protected internal int FBarSize;
		/// <summary>
		/// Share of one axis unit that a bar covers, kept in the range 1..100 by SetBarSizePct.
		/// </summary>
		protected internal int FBarSizePct;
		protected internal TBarChartStyle FBarStyle;
		protected internal TImageList FImageList;
		protected internal TBarOrientation FOrientation;
		/// <summary>
		/// Baseline the bars grow from when FUseOrigin is set; GetAdjOrigin uses 0 instead when it
		/// is cleared.
		/// </summary>
		protected internal double FOrigin;
		protected internal bool FUseOrigin;

		[CLSCompliant(false), ComVisible(false)]
		public partial class BarChartClassInfo : TRSChart.TRSChartFactory
		{
			/// <summary>
			/// Shared factory instance, also passed to GetCumulativeValue and GetCumulativeTotal in
			/// InternalDraw.
			/// </summary>
			public static BarChartClassInfo Default;
			public BarChartClassInfo() { FInstanceTypeHandle = typeof(TRSBarChart).TypeHandle; FClassParent = TRSChart.TRSChartFactory.instance; }
			/// <summary>
			/// Creates Default and forces TRSBarChart's static constructor to run, which in turn
			/// runs the RSCharts unit's class constructor.
			/// </summary>
			static BarChartClassInfo() { Default = new TRSBarChart.BarChartClassInfo(); RuntimeHelpers.RunClassConstructor(typeof(TRSBarChart).TypeHandle); }
			public override object CreateInstance(Component AOwner)
			{
				object result;
				result = new TRSBarChart(AOwner);
				return result;
			}

		}

		#region Property access methods

		internal TRSBarChartValues GetValues()
		{
			TRSBarChartValues result;
			result = base.Values as TRSBarChartValues;
			return result;
		}

		internal void SetValues([In] TRSBarChartValues Value)
		{
			base.Values = Value;

		}

		/// <summary>
		/// Clamps out-of-range input, so 0 becomes 1 and 150 becomes 100; Changed is called
		/// whenever the requested value differs from the current one.
		/// </summary>
		internal void SetBarSizePct([In] int Value)
		{
			if (Value != this.BarSizePct)
			{
				if (Value < 1)
				{
					this.FBarSizePct = 1;
				}
				else
				{
					if (Value > 100)
					{
						this.FBarSizePct = 100;
					}
					else
					{
						this.FBarSizePct = Value;
					}
				}
				Changed();
			}

		}

		internal void SetBarStyle([In] TBarChartStyle Value)
		{
			if (Value != this.BarStyle)
			{
				this.FBarStyle = Value;
				Changed();
			}

		}

		/// <summary>
		/// Moves the free notification from the old list to the new one, so that Notification can
		/// drop the reference when the list it holds is destroyed.
		/// </summary>
		internal void SetImageList([In] TImageList Value)
		{
			if (!object.Equals(Value, this.ImageList))
			{
				if (this.ImageList != null)
				{
					this.ImageList.RemoveFreeNotification(this);
				}
				this.FImageList = Value;
				if (this.ImageList != null)
				{
					this.ImageList.FreeNotification(this);
				}
				Changed();
			}

		}

		internal void SetOrientation([In] TBarOrientation Value)
		{
			int I, LastIdx;
			bool tempPreview;

			if (Value != this.Orientation)
			{
				// Preview is saved here and restored in the finally block, so it keeps its prior
				// value after Changed and the sibling updates, even if they throw.
				tempPreview = this.Preview;
				try
				{
					// The field is set before the sibling loop. When a sibling's setter loops back
					// to this chart, the inequality check at the top stops the recursion.
					this.FOrientation = Value;
					if (this.Parent != null)
					{
						if (this.GroupStyle != TRSGroupStyle.gsNone)
						{
							LastIdx = this.Parent.Charts.Count - 1;
							for (I = 0; I <= LastIdx; I++)
							{
								if ((!object.Equals(this.Parent.Charts[I], this)) && (this.Parent.Charts[I].Group == this.Group))
								{
									if (this.Parent.Charts[I] is TRSBarChart)
									{
										(this.Parent.Charts[I] as TRSBarChart).Orientation = Value;
									}
								}
							}
						}
					}
					// Flags the values for a metadata update before Changed(null) raises the
					// notification.
					this.Values.NeedMetaUpdate = true;
					Changed(null);
				}
				finally
				{
					this.Preview = tempPreview;
				}
			}
		}

		internal void SetOrigin([In] double Value)
		{
			bool tempPreview;

			if (Value != this.Origin)
			{
				tempPreview = this.Preview;
				try
				{
					this.FOrigin = Value;
					this.Values.NeedMetaUpdate = true;
					Changed(null);
				}
				finally
				{
					this.Preview = tempPreview;
				}
			}
		}

		internal void SetUseOrigin([In] bool Value)
		{
			bool tempPreview;

			if (Value != this.UseOrigin)
			{
				tempPreview = this.Preview;
				try
				{
					this.FUseOrigin = Value;
					this.Values.NeedMetaUpdate = true;
					Changed(null);
				}
				finally
				{
					this.Preview = tempPreview;
				}
			}
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Defaults are a 70% bar size, vertical bars, stackable axes and use of the origin;
		/// FOrigin itself stays 0.
		/// </summary>
		protected internal override void InitializeChart()
		{
			base.InitializeChart();
			this.FBarSizePct = 70;
			this.FOrientation = TBarOrientation.boVertical;
			this.AxesHints = TAxisHints.ahStackable;
			this.FUseOrigin = true;
		}

		/// <summary>
		/// Clears the image list reference, through the setter, when the referenced list is being
		/// removed.
		/// </summary>
		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (object.Equals(AComponent, this.ImageList))
			{
				if (Operation == TOperation.opRemove)
				{
					this.ImageList = null;
				}
			}

		}

		protected internal override TRSChartValues CreateChartValues()
		{
			TRSChartValues result;
			result = new TRSBarChartValues(this, TRSBarChartValue.BarChartValueFactory.Instance);
			return result;
		}

		/// <summary>
		/// Draws one bar into ARect with the brush and pen already set on the canvas; the result
		/// depends only on BarStyle and Orientation.
		/// </summary>
		protected internal virtual void DrawBar([In] TCanvas Canvas, TRect ARect, TRSBarChartValue Value)
		{
			TColor[] LGradColors;
			int HalfArrowHeight, TailX, TailY, HeadX, HeadY;
			TBarChartStyle LStyle;

			LStyle = this.BarStyle;
			// Relies on enum order: each style declared before bsGradientRect is cast straight to
			// a shape style for DrawShape, which also receives the bar's image index.
			if (LStyle < TBarChartStyle.bsGradientRect)
			{
				RSGraphics.DrawShape(Canvas, ARect, this.ImageList, Value.ImageIndex, (SolriRio.Common.TRSShapeStyle)this.BarStyle, default(SolriRio.Common.TRSShapeStyle), true, TColor.clBtnHighlight, TColor.clBtnShadow, 3);
			}
			else
			{
				switch (LStyle)
				{
					case TBarChartStyle.bsGradientRect:
						LGradColors = new TColor[2];
						// Index 1 is the bar's brush colour and index 0 is the background (the
						// parent's colour, or clBtnFace with no parent), so the bar fades into the
						// background along the orientation.
						LGradColors[1] = Canvas.Brush.Color;
						if (this.Parent != null)
						{
							LGradColors[0] = this.Parent.Color;
						}
						else
						{
							LGradColors[0] = TColor.clBtnFace;
						}
						RSGraphics.LineGradient(Canvas, ARect, LGradColors, 1, (SolriRio.Common.TGradientOrientation)this.Orientation);
						break;
					case TBarChartStyle.bsArrow:
						if (this.Orientation == TBarOrientation.boVertical)
						{
							TailX = ARect.Left + (ARect.Right - ARect.Left) / 2;
							TailY = ARect.Bottom;
							HeadX = TailX;
							HeadY = ARect.Top;
							// Example: a vertical rect 20 px wide with BarSizePct 70 gives
							// round(20*70/100) = 14.
							HalfArrowHeight = (int)Math.Round((ARect.Right - ARect.Left) * this.BarSizePct / 100.0);
						}
						else
						{
							TailX = ARect.Left;
							TailY = ARect.Top + (ARect.Bottom - ARect.Top) / 2;
							HeadX = ARect.Right;
							HeadY = TailY;
							HalfArrowHeight = (int)Math.Round((ARect.Bottom - ARect.Top) * this.BarSizePct / 100.0);
						}
						// Draws a filled head at both ends. The last argument is half of
						// HalfArrowHeight, so 14 gives 7.
						RSGraphics.DrawArrow(Canvas, TailX, TailY, HeadX, HeadY, HalfArrowHeight, "", SolriRio.Common.TArrowOptions.aoArrowAtStart | SolriRio.Common.TArrowOptions.aoArrowAtEnd | SolriRio.Common.TArrowOptions.aoFillHead, HalfArrowHeight / 2);
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// The group dimension is the orientation's ordinal value, so only bars with the same
		/// orientation line up as one group.
		/// </summary>
		protected internal override int GetGroupDimension()
		{
			int result;
			result = (int)this.Orientation;
			return result;
		}

		/// <summary>
		/// Throws OverflowException for NaN or infinity, so every coordinate passed to AxisToPixel
		/// is finite.
		/// </summary>
		internal static double CheckFinite(double Value)
		{
			if (double.IsNaN(Value) || double.IsInfinity(Value))
			{
				throw new OverflowException();
			}
			return Value;
		}

		/// <summary>
		/// Nothing is drawn for an empty values collection. Otherwise, each index from FirstIndex
		/// to LastIndex gets a rectangle, and only visible values are painted.
		/// </summary>
		protected internal override void InternalDraw([In] TCanvas Canvas, TRect ARect)
		{
			TRect ValueRect = new TRect();
			int Idx, LastIdx;
			double A, Z, MaxCumulativeValue, BarPct, BarAdjOffset, Total;
			string DefaultStr;
			TRSCustomChart PreviousChart;
			TPoint Center;

			if (this.Values.Count != 0)
			{
				base.InternalDraw(Canvas, ARect);
				A = this.GetAdjOrigin();
				if (this.Orientation == TBarOrientation.boVertical)
				{
					// Z is the pixel length of one category unit; for example, 40 px with
					// BarSizePct 70 gives FBarSize = 28.
					Z = this.HorizontalAxis.AxisToPixel(1.0, ARect) - this.HorizontalAxis.AxisToPixel(0.0, ARect);
				}
				else
				{
					Z = this.VerticalAxis.AxisToPixel(1.0, ARect) - this.VerticalAxis.AxisToPixel(0.0, ARect);
				}
				this.FBarSize = (int)Math.Round(Z * (this.BarSizePct / 100.0));
				// Half the bar thickness in axis units; at 70% this is 0.35, so the bar at index 3
				// spans 2.65 to 3.35.
				BarPct = CheckFinite(this.BarSizePct / 100.0 / 2.0);
				BarAdjOffset = this.GetAdjOffsetVertical();
				MaxCumulativeValue = 0.0;
				if (this.GroupStyle != TRSGroupStyle.gsNone)
				{
					PreviousChart = this.Parent.Charts.FindGroupPrevious(this);
				}
				else
				{
					PreviousChart = null;
				}
				LastIdx = this.LastIndex;
				for (Idx = this.FirstIndex; Idx <= LastIdx; Idx++)
				{
					if (PreviousChart != null)
					{
						// The cumulative value of the preceding group members at this index is the
						// base this bar stacks on.
						MaxCumulativeValue = (PreviousChart as TRSBarChart).GetCumulativeValue(Idx, 0, TRSBarChart.BarChartClassInfo.Default);
					}
					if (this.GroupStyle == TRSGroupStyle.gsStacked100)
					{
						// For 100% stacking each bar is scaled by the group total at this index. A
						// total of zero leaves the ratio undefined, so that index is not drawn.
						Total = this.GetCumulativeTotal(Idx, 0, TRSBarChart.BarChartClassInfo.Default);
						if (Total == 0.0)
						{
							continue;
						}
					}
					else
					{
						Total = 1.0;
					}
					if (this.Orientation == TBarOrientation.boVertical)
					{
						switch (this.GroupStyle)
						{
							case TRSGroupStyle.gsNone:
								// The bar runs from the value down to the origin, both shifted by
								// the group's vertical offset.
								ValueRect = Borland.Vcl.Units.Types.Rect(this.HorizontalAxis.AxisToPixel(CheckFinite(Idx - BarPct), ARect), this.VerticalAxis.AxisToPixel(CheckFinite(BarAdjOffset + this.Values[Idx].Value), ARect), this.HorizontalAxis.AxisToPixel(CheckFinite(Idx + BarPct), ARect), this.VerticalAxis.AxisToPixel(CheckFinite(BarAdjOffset + A), ARect));
								break;
							case TRSGroupStyle.gsStacked:
								// The bar spans from base to base+value, where the base is the
								// cumulative value shifted by origin and offset.
								ValueRect = Borland.Vcl.Units.Types.Rect(this.HorizontalAxis.AxisToPixel(CheckFinite(Idx - BarPct), ARect), this.VerticalAxis.AxisToPixel(CheckFinite(A + BarAdjOffset + this.Values[Idx].Value + MaxCumulativeValue), ARect), this.HorizontalAxis.AxisToPixel(CheckFinite(Idx + BarPct), ARect), this.VerticalAxis.AxisToPixel(CheckFinite(A + BarAdjOffset + MaxCumulativeValue), ARect));
								break;
							case TRSGroupStyle.gsStacked100:
								// Example: axis 0..100, Total 200, base 50 and value 30 give a top
								// at 100*80/200 = 40 and a bottom at 100*50/200 = 25.
								ValueRect = Borland.Vcl.Units.Types.Rect(this.HorizontalAxis.AxisToPixel(CheckFinite(Idx - BarPct), ARect), this.VerticalAxis.AxisToPixel(CheckFinite(this.VerticalAxis.Minimum + (this.VerticalAxis.Maximum - this.VerticalAxis.Minimum) * ((this.Values[Idx].Value + MaxCumulativeValue) / Total)), ARect), this.HorizontalAxis.AxisToPixel(CheckFinite(Idx + BarPct), ARect), this.VerticalAxis.AxisToPixel(CheckFinite(this.VerticalAxis.Minimum + (this.VerticalAxis.Maximum - this.VerticalAxis.Minimum) * (MaxCumulativeValue / Total)), ARect));
								break;
						}

					}
					else
					{
						switch (this.GroupStyle)
						{
							case TRSGroupStyle.gsNone:
								// Unlike the vertical gsNone case, this adds MaxCumulativeValue;
								// MaxCumulativeValue stays 0 here
								// because no previous chart is looked up without grouping.
								ValueRect = Borland.Vcl.Units.Types.Rect(this.HorizontalAxis.AxisToPixel(CheckFinite(BarAdjOffset + this.Values[Idx].Value + MaxCumulativeValue), ARect), this.VerticalAxis.AxisToPixel(CheckFinite(Idx - BarPct), ARect), this.HorizontalAxis.AxisToPixel(CheckFinite(BarAdjOffset + A + MaxCumulativeValue), ARect), this.VerticalAxis.AxisToPixel(CheckFinite(Idx + BarPct), ARect));
								break;
							case TRSGroupStyle.gsStacked:
								// Horizontal stacked bars mirror the vertical case, with value
								// positions on the horizontal axis and index positions on the
								// vertical axis.
								ValueRect = Borland.Vcl.Units.Types.Rect(this.HorizontalAxis.AxisToPixel(CheckFinite(A + BarAdjOffset + this.Values[Idx].Value + MaxCumulativeValue), ARect), this.VerticalAxis.AxisToPixel(CheckFinite(Idx - BarPct), ARect), this.HorizontalAxis.AxisToPixel(CheckFinite(A + BarAdjOffset + MaxCumulativeValue), ARect), this.VerticalAxis.AxisToPixel(CheckFinite(Idx + BarPct), ARect));
								break;
							case TRSGroupStyle.gsStacked100:
								ValueRect = Borland.Vcl.Units.Types.Rect(this.HorizontalAxis.AxisToPixel(CheckFinite(this.HorizontalAxis.Minimum + (this.HorizontalAxis.Maximum - this.HorizontalAxis.Minimum) * ((this.Values[Idx].Value + MaxCumulativeValue) / Total)), ARect), this.VerticalAxis.AxisToPixel(CheckFinite(Idx - BarPct), ARect), this.HorizontalAxis.AxisToPixel(CheckFinite(this.HorizontalAxis.Minimum + (this.HorizontalAxis.Maximum - this.HorizontalAxis.Minimum) * (MaxCumulativeValue / Total)), ARect), this.VerticalAxis.AxisToPixel(CheckFinite(Idx + BarPct), ARect));
								break;
						}

					}
					// A rectangle is computed for every index in range, but hidden values are
					// skipped here.
					if (this.Values[Idx].Visible)
					{
						// The shadow is drawn first at its offset rectangle, and the bar rectangle
						// is then reduced to its non-shadow part so that the bar overlaps the
						// shadow.
						if ((this.Options & TChartOptions.coHideShadow) == 0 && this.Parent != null)
						{
							if (this.Parent.ChartShadow.Visible)
							{
								Canvas.Brush = this.Parent.ChartShadow.Brush;
								Canvas.Pen = this.Parent.ChartShadow.Pen;
								DrawBar(Canvas, this.Parent.ChartShadow.ShadowRect(ValueRect), this.Values[Idx]);
								ValueRect = this.Parent.ChartShadow.NonShadowRect(ValueRect);
							}
						}
						base.InternalDraw(Canvas, ValueRect);
						// The selection colour takes precedence over the per-point colour; with
						// neither, the brush is left as base.InternalDraw set it.
						if (this.Values[Idx].Selected)
						{
							Canvas.Brush.Color = this.SelectionColor;
						}
						else
						{
							if ((this.Options & TChartOptions.coColorEachPoint) != 0)
							{
								Canvas.Brush.Color = this.Values[Idx].Color;
							}
						}
						DrawBar(Canvas, ValueRect, this.Values[Idx]);
						if ((this.Options & TChartOptions.coLabelEachPoint) != 0)
						{
							// Builds the label box: one text line tall from the bar's top, widened
							// by Z/2-2 px on each side (18 px for Z = 40), then moved up one line
							// or right by one character width; the label is centred in it.
							DefaultStr = this.FormatValue(this.Values[Idx], this.ValueLabelStyle);
							ValueRect.Bottom = ValueRect.Top + Canvas.TextHeight(DefaultStr);
							Borland.Vcl.Units.Windows.InflateRect(ref ValueRect, (int)Math.Round(Z / 2.0 - 2.0), 0);
							if (this.Orientation == TBarOrientation.boVertical)
							{
								Borland.Vcl.Units.Types.OffsetRect(ref ValueRect, 0, -Canvas.TextHeight("W"));
							}
							else
							{
								Borland.Vcl.Units.Types.OffsetRect(ref ValueRect, Canvas.TextWidth("W"), Canvas.TextHeight("W") / 2);
							}
							Center = Borland.Vcl.Units.Types.CenterPoint(ValueRect);
							DrawLabel(Canvas, this.Values[Idx], Center.X, Center.Y);
						}
					}
				}
			}
		}

		/// <summary>
		/// Only the category axis sets the index range: the horizontal axis for vertical bars and
		/// the vertical axis for horizontal bars.
		/// </summary>
		protected internal override void UpdateAxisInfo([In] TRSChartAxis Axis)
		{
			if (Axis != null)
			{
				if (this.Orientation != TBarOrientation.boVertical || object.Equals(Axis, this.HorizontalAxis))
				{
					if (this.Orientation == TBarOrientation.boVertical || object.Equals(Axis, this.VerticalAxis))
					{
						if (!Axis.Zooming)
						{
							this.FFirstIndex = 0;
							this.FLastIndex = this.Values.Count - 1;
						}
						else
						{
							// Example with 5 values: ZoomMinimum 2.4 and ZoomMaximum 5.6 give
							// first = 2 and last = round(6.6) = 7, which is clamped to 4, so
							// FVisibleCount is 3.
							this.FFirstIndex = (int)Math.Round(Axis.ZoomMinimum);
							if (this.FirstIndex < 0)
							{
								this.FFirstIndex = 0;
							}
							this.FLastIndex = (int)Math.Round(Axis.ZoomMaximum + 1.0);
							if (this.LastIndex < 0)
							{
								this.FLastIndex = -1;
							}
							else
							{
								if (this.LastIndex >= this.Values.Count)
								{
									this.FLastIndex = this.Values.Count - 1;
								}
							}
						}
						this.FVisibleCount = this.LastIndex - this.FirstIndex + 1;
					}
				}
			}

		}

		#endregion

		#region Public methods

		/// <summary>
		/// Copies the settings into the fields directly, so no Changed call fires for them.
		/// ImageList goes through its setter so that the free notification moves too, and
		/// base.Assign runs last.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TRSBarChart)
			{
				this.FUseOrigin = (Source as TRSBarChart).UseOrigin;
				this.FBarSizePct = (Source as TRSBarChart).BarSizePct;
				this.FBarStyle = (Source as TRSBarChart).BarStyle;
				this.FOrigin = (Source as TRSBarChart).Origin;
				this.FOrientation = (Source as TRSBarChart).Orientation;
				this.ImageList = (Source as TRSBarChart).ImageList;
			}

			base.Assign(Source);
		}

		/// <summary>
		/// Setting ImageList to null unregisters the free notification before disposal; Disposed_
		/// makes any later call a no-op.
		/// </summary>
		public override void Dispose()
		{
			if (!this.Disposed_)
			{
				this.ImageList = null;
				base.Dispose();
				this.Disposed_ = true;
			}

		}

		/// <summary>
		/// Adds five sample values for design-time preview, but not while the component is loading.
		/// Preview is set to true in the finally block, even if an Add throws.
		/// </summary>
		public override void CreatePreviewValues()
		{
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
			{
				this.Values.BeginUpdate();
				try
				{
					Values.Add(1000.0, "Manufacturing", (TColor)(-1), -1);
					Values.Add(3000.0, "Marketing", (TColor)(-1), -1);
					Values.Add(500.0, "Research", (TColor)(-1), -1);
					Values.Add(4000.0, "Development", (TColor)(-1), -1);
					Values.Add(1500.0, "Purchases", (TColor)(-1), -1);
				}
				finally
				{
					this.Values.EndUpdate();
					this.Preview = true;
				}
			}
		}

		/// <summary>
		/// In a group the origin is taken recursively from the previous bar chart, so the whole
		/// group shares its first member's baseline.
		/// </summary>
		public double GetAdjOrigin()
		{
			double result;
			TRSCustomChart Chart;

			if (this.UseOrigin)
			{
				result = this.Origin;
			}
			else
			{
				result = 0.0;
			}
			if (this.GroupStyle != TRSGroupStyle.gsNone)
			{
				Chart = this.Parent.Charts.FindGroupPrevious(this);
				if (Chart is TRSBarChart)
				{
					result = (Chart as TRSBarChart).GetAdjOrigin();
				}
			}
			return result;
		}

		/// <summary>
		/// Grouped bar charts take the vertical offset of the previous bar chart in the group,
		/// recursively, so stacked segments share one offset.
		/// </summary>
		public override double GetAdjOffsetVertical()
		{
			double result;
			TRSCustomChart Chart;

			result = base.GetAdjOffsetVertical();
			if (this.GroupStyle != TRSGroupStyle.gsNone)
			{
				Chart = this.Parent.Charts.FindGroupPrevious(this);
				if (Chart is TRSBarChart)
				{
					result = Chart.GetAdjOffsetVertical();
				}
			}

			return result;
		}

		#endregion

		#region Properties


		/// <summary>
		/// Holds the value computed by the last InternalDraw, and is 0 before the first draw.
		/// </summary>
		[Browsable(false)]
		public int BarSize 
		{ 
			get
			{
				int result;
				result = this.FBarSize;
				return result;
			}
		}


		[Browsable(true), DefaultValue(70)]
		public int BarSizePct 
		{ 
			get
			{
				int result;
				result = this.FBarSizePct;
				return result;
			}
			set
			{
				this.SetBarSizePct(value);
			}
		}


		[Browsable(true), DefaultValue(TBarChartStyle.bsRectangle)]
		public TBarChartStyle BarStyle 
		{ 
			get
			{
				TBarChartStyle result;
				result = this.FBarStyle;
				return result;
			}
			set
			{
				this.SetBarStyle(value);
			}
		}


		[Browsable(true)]
		public TImageList ImageList 
		{ 
			get
			{
				TImageList result;
				result = this.FImageList;
				return result;
			}
			set
			{
				this.SetImageList(value);
			}
		}


		[Browsable(true)]
		public double Origin 
		{ 
			get
			{
				double result;
				result = this.FOrigin;
				return result;
			}
			set
			{
				this.SetOrigin(value);
			}
		}


		[Browsable(true), DefaultValue(true)]
		public bool UseOrigin 
		{ 
			get
			{
				bool result;
				result = this.FUseOrigin;
				return result;
			}
			set
			{
				this.SetUseOrigin(value);
			}
		}


		[Browsable(true), DefaultValue(TBarOrientation.boVertical)]
		public TBarOrientation Orientation 
		{ 
			get
			{
				TBarOrientation result;
				result = this.FOrientation;
				return result;
			}
			set
			{
				this.SetOrientation(value);
			}
		}


		/// <summary>
		/// Hides the base Values; the getter yields null if the base collection is not a
		/// TRSBarChartValues, while CreateChartValues always supplies that type.
		/// </summary>
		public new TRSBarChartValues Values
		{
			get
			{
				return GetValues();
			}
			set
			{
				SetValues(value);
			}
		}

		public bool stored_Values() { bool result = IsValuesStored (); return result; }
		#endregion

		#region Creation and destruction

		/// <summary>
		/// Forces the RSCharts unit's class constructor to run before this type is first used.
		/// </summary>
		static TRSBarChart()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
		}

		public TRSBarChart(Component AOwner)
			: base(AOwner)
		{
		}

		#endregion
	}
}
