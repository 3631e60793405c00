/*
 * Implements one axis of a chart panel: it derives a value range from the charts attached to it,
 * maps axis values to pixels and back, and lays out the title, labels, axis line and grid inside a
 * rectangle. DrawAxis runs in two modes that share state through FIsDrawing. CalculateBounds runs
 * it with FIsDrawing false to measure how much space the axis takes, and InternalDraw runs it with
 * FIsDrawing true to paint. Each drawing step takes a rectangle, reserves its strip and returns
 * the rest for the next step. Property setters keep Minimum <= Maximum, keep the zoom window
 * inside that range and keep StartPosition <= EndPosition. Every change ends in Changed(), which
 * pushes fresh axis info to each attached chart.
 */
using Borland.Vcl;
using SolriRio.Charts.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
using SolriRio.Charts;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace SolriRio.Charts
{
	[Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSChartPanel")]
	public partial class TRSChartAxis : TRSChartGraphicArea
	{
		/// <summary>
		/// Factory that builds TRSChartAxis instances through the metaclass mechanism of
		/// TRSChartGraphicArea, with or without an owning panel.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class AxisFactory : TRSChartGraphicArea.ChartGraphicAreaMetaclass
		{
			/// <summary>
			/// Records the instance type and parent metaclass, so the base metaclass can describe
			/// TRSChartAxis and create it.
			/// </summary>
			public AxisFactory() : base()
			{
				FInstanceTypeHandle = typeof(TRSChartAxis).TypeHandle;
				FClassParent = TRSChartGraphicArea.ChartGraphicAreaMetaclass.ci;
			}
			
			/// <summary>
			/// Builds a fully initialised axis bound to AOwner, using the constructor that sets the
			/// defaults, fonts, grid and chart list.
			/// </summary>
			public virtual object CreateInstance(TRSCustomChartPanel AOwner)
			{
				object result = new TRSChartAxis(AOwner);
				return result;
			}
			
			/// <summary>
			/// Shared factory, created once by the static constructor below.
			/// </summary>
			public static readonly AxisFactory Instance2;
			
			/// <summary>
			/// Uses the parameterless constructor, so none of the defaults set by
			/// TRSChartAxis(TRSCustomChartPanel) are applied here.
			/// </summary>
			public override object CreateInstance()
			{
				object result = new TRSChartAxis();
				return result;
			}
			
			/// <summary>
			/// Forces the class constructor of TRSChartAxis to run as well, so its static
			/// initialisation happens before the factory is used.
			/// </summary>
			static AxisFactory()
			{
				Instance2 = new TRSChartAxis.AxisFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSChartAxis).TypeHandle);
			}
		}
		
		/// <summary>
		/// Resolves alsAutomatic into a concrete style. Any other LabelStyle is returned unchanged.
		/// </summary>
		protected internal TAxisLabelStyle GetAxisLabelStyle()
		{
			TAxisLabelStyle result;
			
			TAxisLabelStyle style = LabelStyle;
			if (style == TAxisLabelStyle.alsAutomatic)
			{
				// Caption labels are chosen only when an active chart exists, that chart does not
				// set ahIgnoreCaptions, and its values carry captions. Otherwise, including when
				// there is no active chart, value labels are used.
				if ((object)(Charts.ActiveChart) == null || (Charts.ActiveChart.AxesHints & TAxisHints.ahIgnoreCaptions) != 0 || !Charts.ActiveChart.Values.HasCaptions)
					result = TAxisLabelStyle.alsValue;
				else
					result = TAxisLabelStyle.alsCaption;
			}
			else
				result = LabelStyle;
			
			return result;
		}
		
		/// <summary>
		/// Lets every chart in Charts refresh what it knows about this axis. Changed() calls this
		/// after each property change.
		/// </summary>
		protected internal virtual void UpdateChartAxisInfo()
		{
			TRSChartList charts = Charts;
			int first = 0;
			int last = charts.Count - 1;
			for (int i = first; i <= last; ++i)
				charts[i].UpdateAxisInfo(this);
		}
		
		/// <summary>
		/// Recomputes the automatic Minimum/Maximum from the visible charts, applies stacking
		/// offsets to grouped charts, then clamps the zoom window to the new range. The group list
		/// is local and starts empty on each call, so stacking is rebuilt from scratch every time.
		/// </summary>
		protected internal virtual void UpdateAxisValues()
		{
			AxisGroupList groups = default(AxisGroupList);
			int first = 0;
			int last = Charts.Count - 1;
			bool isFirstChart = true;
			// Automatic bounds are reset to 0.0 first. If no visible chart contributes, the range
			// stays 0..0.
			if ((Options & TAxisOptions.axAutomaticMinimum) != 0)
				FMinimum = 0.0D;
			if ((Options & TAxisOptions.axAutomaticMaximum) != 0)
				FMaximum = 0.0D;
			for (int i = first; i <= last; ++i)
			{
				if (Charts[i].Visible)
				{
					// Grouping and stacking apply only to Dimension 1, which SetLocation assigns
					// to left and right axes.
					if (Dimension == 1)
					{
						int groupIndex = FindGroup(ref groups, Charts[i].Group);
						// An existing group with a stacking style stacks this chart on the group's
						// last member. A new group is recorded with this chart as its first
						// member. A found group with gsNone is left as it is.
						if (groupIndex > -1 && groups.GroupAry[groupIndex].GroupStyle != TRSGroupStyle.gsNone)
							StackGroupMember(this, ref groups.GroupAry[groupIndex], i, Charts[i]);
						else if (groupIndex == -1)
							AddGroup(ref groups, Charts[i].Group, i, Charts[i].GroupStyle);
					}
					
					// The vertical offset set by stacking shifts this chart's bounds. For example,
					// offset 5 and a chart maximum of 3 give 8.
					double offset;
					if (Dimension == 1 && (Charts[i].Options & TChartOptions.coUseVerticalOffset) != 0)
						offset = Charts[i].OffsetVertical;
					else
						offset = 0.0D;
					
					// The first visible chart seeds the bounds and later charts widen them. The
					// flag is cleared even when that chart has ahIgnoreAxis, so later charts are
					// then combined with the 0.0 reset values.
					if (isFirstChart)
					{
						isFirstChart = false;
						if ((Charts[i].AxesHints & TAxisHints.ahIgnoreAxis) == 0)
						{
							if ((Options & TAxisOptions.axAutomaticMinimum) != 0)
								FMinimum = offset + Charts[i].Values.GetAxisMinimum(Dimension);
							if ((Options & TAxisOptions.axAutomaticMaximum) != 0)
								FMaximum = offset + Charts[i].Values.GetAxisMaximum(Dimension);
						}
					}
					else if ((Charts[i].AxesHints & TAxisHints.ahIgnoreAxis) == 0)
					{
						if ((Options & TAxisOptions.axAutomaticMinimum) != 0)
							FMinimum = Borland.Vcl.Units.Math.MinValue(new double[] {FMinimum, offset + Charts[i].Values.GetAxisMinimum(Dimension)});
						if ((Options & TAxisOptions.axAutomaticMaximum) != 0)
							FMaximum = Borland.Vcl.Units.Math.MaxValue(new double[] {FMaximum, offset + Charts[i].Values.GetAxisMaximum(Dimension)});
					}
				}
			}
			
			// With no zoom active, the zoom window follows the full range. Otherwise it is
			// intersected with the new range, e.g. zoom 20..120 in range 0..100 becomes 20..100.
			if (!Zooming)
			{
				FZoomMinimum = Minimum;
				FZoomMaximum = Maximum;
			}
			else
			{
				FZoomMinimum = Borland.Vcl.Units.Math.MaxValue(new double[] {ZoomMinimum, Minimum});
				FZoomMaximum = Borland.Vcl.Units.Math.MinValue(new double[] {ZoomMaximum, Maximum});
			}
			
			// Zooming is true unless the zoom window matches the full range exactly (tolerance
			// 0.0).
			FZooming = !(Borland.Vcl.Units.Math.SameValue(Maximum, ZoomMaximum, 0.0D) && Borland.Vcl.Units.Math.SameValue(Minimum, ZoomMinimum, 0.0D));
			// Cleared before the charts are notified, so DrawAxis skips the recalculation until a
			// value, visibility or option change sets the flag again.
			NeedAxisUpdate = false;
			UpdateChartAxisInfo();
		}
		
		/// <summary>
		/// Only marks the range for recalculation when a bound is automatic. The work happens in
		/// the next DrawAxis. The Chart argument is not used.
		/// </summary>
		protected internal virtual void ValueChanged(TRSCustomChart Chart)
		{
			if ((Options & (TAxisOptions.axAutomaticMaximum|TAxisOptions.axAutomaticMinimum)) != 0)
				NeedAxisUpdate = true;
		}
		
		/// <summary>
		/// Same rule as ValueChanged: a change in visibility matters only for automatic bounds.
		/// </summary>
		protected internal virtual void VisibleChanged(TRSCustomChart Chart)
		{
			if ((Options & (TAxisOptions.axAutomaticMaximum|TAxisOptions.axAutomaticMinimum)) != 0)
				NeedAxisUpdate = true;
		}
		
		/// <summary>
		/// Shared by measuring and painting. It refreshes the range if needed, then reserves space
		/// in the order inward offset, title, labels, axis line. When measuring, Width and Height
		/// end up as the space this consumed.
		/// </summary>
		protected internal virtual void DrawAxis(TCanvas Canvas, Borland.Vcl.TRect ARect)
		{
			if (NeedAxisUpdate)
				UpdateAxisValues();
			
			// Full size of the given rectangle, from which the remaining size is subtracted at the
			// end when measuring.
			FHeight = ARect.Bottom - ARect.Top;
			FWidth = ARect.Right - ARect.Left;
			// InwardPosition is a percentage of the rectangle's extent across the axis. For a left
			// axis 200 px wide at Left 0 with InwardPosition 25, Left moves to 50.
			if (InwardPosition != 0)
			{
				switch (Location)
				{
					case TRSChartAxisLocation.caLeft:
						ARect.Left = ARect.Left + (int) System.Math.Round((ARect.Right - ARect.Left) * (InwardPosition / 100.0D));
						break;
					case TRSChartAxisLocation.caRight:
						ARect.Right = (int) (ARect.Right - System.Math.Round((ARect.Right - ARect.Left) * (InwardPosition / 100.0D)));
						break;
					case TRSChartAxisLocation.caBottom:
						ARect.Bottom = (int) (ARect.Bottom - System.Math.Round((ARect.Bottom - ARect.Top) * (InwardPosition / 100.0D)));
						break;
					case TRSChartAxisLocation.caTop:
						ARect.Top = ARect.Top + (int) System.Math.Round((ARect.Bottom - ARect.Top) * (InwardPosition / 100.0D));
						break;
				}
			}
			
			// Title and labels each cut their strip from the outer edge, so the title sits outside
			// the labels.
			if ((Options & TAxisOptions.axShowTitle) != 0)
				ARect = DrawTitle(Canvas, ARect);
			
			if ((Options & TAxisOptions.axShowLabels) != 0)
				ARect = DrawLabels(Canvas, ARect);
			
			// The grid gets the rectangle from before the axis line reserves its tick length, so
			// grid lines reach the tick area.
			TRect gridRect = ARect;
			ARect = DrawAxisLine(Canvas, ARect);
			if (Grid.Visible)
				DrawGrid(Canvas, gridRect);
			
			// Only the measuring pass records the consumed size. For a left axis with a 15 px
			// title, 30 px labels and a 4 px tick, Width becomes 49 and Height becomes 0.
			if (!IsDrawing)
			{
				FHeight = FHeight - (ARect.Bottom - ARect.Top);
				FWidth = FWidth - (ARect.Right - ARect.Left);
			}
		}
		
		/// <summary>
		/// Painting entry point. FIsDrawing switches every Draw* step from measuring to painting.
		/// </summary>
		protected internal override void InternalDraw(TCanvas Canvas, Borland.Vcl.TRect ARect)
		{
			FIsDrawing = true;
			// The finally block resets FIsDrawing even if drawing throws, so later CalculateBounds
			// calls still only measure.
			try
			{
				base.InternalDraw(Canvas, ARect);
				DrawAxis(Canvas,ARect);
			}
			finally
			{
				FIsDrawing = false;
			}
		}
		
		/// <summary>
		/// Reserves room for major ticks beside the axis line, draws the line on the inner edge of
		/// that room when painting, and returns the rectangle left after the tick room.
		/// </summary>
		protected internal virtual TRect DrawAxisLine(TCanvas Canvas, Borland.Vcl.TRect ARect)
		{
			TRect result;
			
			TRect lineRect = ARect;
			Canvas.Pen = Pen;
			// Grid.AxisLine carries the tick room to the grid, and it is 0 when major ticks are
			// not drawn.
			if (Grid.ShouldDrawMajorTicks())
				Grid.AxisLine = Grid.TickLength;
			else
				Grid.AxisLine = 0;
			
			switch (Location)
			{
				case TRSChartAxisLocation.caLeft:
					lineRect.Left = lineRect.Left + Grid.AxisLine;
					if (IsDrawing)
					{
						Canvas.MoveTo(lineRect.Left,lineRect.Top);
						Canvas.LineTo(lineRect.Left,lineRect.Bottom);
					}
					break;
				case TRSChartAxisLocation.caRight:
					lineRect.Right = lineRect.Right - Grid.AxisLine;
					if (IsDrawing)
					{
						Canvas.MoveTo(lineRect.Right,lineRect.Top);
						Canvas.LineTo(lineRect.Right,lineRect.Bottom);
					}
					break;
				case TRSChartAxisLocation.caBottom:
					lineRect.Bottom = lineRect.Bottom - Grid.AxisLine;
					if (IsDrawing)
					{
						Canvas.MoveTo(lineRect.Left,lineRect.Bottom);
						Canvas.LineTo(lineRect.Right,lineRect.Bottom);
					}
					break;
				case TRSChartAxisLocation.caTop:
					lineRect.Top = lineRect.Top + Grid.AxisLine;
					if (IsDrawing)
					{
						Canvas.MoveTo(lineRect.Left,lineRect.Top);
						Canvas.LineTo(lineRect.Right,lineRect.Top);
					}
					break;
			}
			
			// The returned rectangle is shrunk by the tick room on the axis side only.
			result = lineRect;
			
			return result;
		}
		
		/// <summary>
		/// Paints the grid when painting and returns the input rectangle unchanged, so it never
		/// consumes space.
		/// </summary>
		protected internal virtual TRect DrawGrid(TCanvas Canvas, Borland.Vcl.TRect ARect)
		{
			TRect result;
			
			TRect gridRect = ARect;
			if (IsDrawing)
				Grid.Draw(Canvas,ARect);
			
			result = gridRect;
			
			return result;
		}
		
		/// <summary>
		/// Measures the title with its font and angle and reserves a strip of that size plus
		/// TitleMargin on the outer edge. When painting it draws the title in that strip, and it
		/// returns what is left.
		/// </summary>
		protected internal virtual TRect DrawTitle(TCanvas Canvas, Borland.Vcl.TRect ARect)
		{
			TRect result;
			
			TPoint textOffset = new TPoint();
			TRect remainingRect = ARect;
			Canvas.Font = Title.Font;
			// The extent is for the rotated text, so a vertical title's width comes from cx as
			// turned by Title.Angle.
			TSize textSize = RSGraphics.GetRotatedTextExtent(Canvas,Title.Angle,Title.Text,ref textOffset);
			// ARect becomes the title strip and remainingRect the rest. For a left axis at Left 0
			// with cx 12 and margin 3, the rest starts at 15 and the strip ends at 12.
			switch (Location)
			{
				case TRSChartAxisLocation.caLeft:
					remainingRect.Left = remainingRect.Left + textSize.cx + TitleMargin;
					ARect.Right = remainingRect.Left - TitleMargin;
					break;
				case TRSChartAxisLocation.caRight:
					remainingRect.Right = remainingRect.Right - textSize.cx - TitleMargin;
					ARect.Left = remainingRect.Right + TitleMargin;
					break;
				case TRSChartAxisLocation.caBottom:
					remainingRect.Bottom = remainingRect.Bottom - textSize.cy - TitleMargin - TitleMargin;
					ARect.Top = remainingRect.Bottom + TitleMargin;
					break;
				case TRSChartAxisLocation.caTop:
					remainingRect.Top = remainingRect.Top + textSize.cy + TitleMargin;
					ARect.Bottom = remainingRect.Top - TitleMargin;
					break;
			}
			
			// On side axes the alignment places the title within the strip's height. On the left
			// axis taLeftJustify puts it at the bottom and taRightJustify at the top, and the
			// right axis is mirrored. Any other alignment keeps the full height.
			switch (Location)
			{
				case TRSChartAxisLocation.caLeft:
				{
					switch (Title.Alignment)
					{
						case TAlignment.taLeftJustify:
							ARect.Top = ARect.Bottom - textSize.cy;
							break;
						case TAlignment.taRightJustify:
							ARect.Bottom = ARect.Top + textSize.cy;
							break;
					}
					break;
				}
				case TRSChartAxisLocation.caRight:
				{
					switch (Title.Alignment)
					{
						case TAlignment.taLeftJustify:
							ARect.Bottom = ARect.Top + textSize.cy;
							break;
						case TAlignment.taRightJustify:
							ARect.Top = ARect.Bottom - textSize.cy;
							break;
					}
					break;
				}
			}
			
			if (IsDrawing)
				Title.Draw(Canvas,ARect);
			
			result = remainingRect;
			
			return result;
		}
		
		/// <summary>
		/// Chooses a label value step so labels do not overlap, then walks from ZoomMaximum down in
		/// that step. It measures every label, draws them when painting, sets
		/// Grid.MajorGridInterval, and returns the rectangle minus the label strip.
		/// </summary>
		protected internal virtual TRect DrawLabels(TCanvas Canvas, Borland.Vcl.TRect ARect)
		{
			AxisLabelLayout layout = default(AxisLabelLayout);
			TRSPoint labelPoint = default(TRSPoint);
			TRect result = ARect;
			// An empty zoom range gets no labels and reserves no space. It would also make the
			// Log10 below undefined.
			if (ZoomMaximum != ZoomMinimum)
			{
				Canvas.Font = Labels.Font;
				TRSChartAxisLocation location = Location;
				int horizontal;
				// Bit test of Location against the HorizontalAxes set. Ordinals of 8 and above
				// count as not in the set.
				if (((uint)(location)) >= 0x8U)
					horizontal = 0;
				else
					horizontal = (int) RSChartConsts.HorizontalAxes & (1 << (int) location);
				
				if (horizontal != 0)
				{
					layout.GetTextSize = new TextSizeMeasure(Canvas.TextWidth);
					layout.High = ARect.Right;
					layout.Low = ARect.Left;
				}
				else
				{
					layout.GetTextSize = new TextSizeMeasure(Canvas.TextHeight);
					layout.High = ARect.Bottom;
					layout.Low = ARect.Top;
				}
				
				// Minimum gap between labels in pixels, as a percentage of the axis length. For
				// 400 px at 10%, the gap is 40 px.
				layout.SeparationSize = (layout.High - layout.Low) * MinSeparationPct / 100.0D;
				GetAxisLabelStyle();
				// Starting value step of one tenth of the zoom span, as 10^(log10(span)-1). A span
				// of 50 gives 5.
				double valueSpacing = Borland.Vcl.Units.Math.Power(10.0D,Borland.Vcl.Units.Math.Log10(System.Math.Abs(ZoomMaximum - ZoomMinimum)) - 1.0D);
				float step;
				// Pixel distance covered by one starting value step, which CalculateLabelSpacing
				// uses as the minimum label pitch.
				step = (float) System.Math.Abs(AxisToPixel(ZoomMaximum,ARect) - AxisToPixel(ZoomMaximum - valueSpacing,ARect));
				// From here on, step holds a value step, not pixels.
				step = (float) CalculateLabelSpacing(this,ref layout,valueSpacing,step);
				// Labels start at the highest visible value and count downward.
				double value = ZoomMaximum;
				switch (Location)
				{
					case TRSChartAxisLocation.caLeft:
						labelPoint = RSGraphics.RSPoint((double) ARect.Left,(double) ARect.Top);
						break;
					case TRSChartAxisLocation.caRight:
						labelPoint = RSGraphics.RSPoint((double) ARect.Right,(double) ARect.Top);
						break;
					case TRSChartAxisLocation.caBottom:
						labelPoint = RSGraphics.RSPoint((double) ARect.Right,(double) (ARect.Bottom - Canvas.TextHeight("A")));
						break;
					case TRSChartAxisLocation.caTop:
						labelPoint = RSGraphics.RSPoint((double) ARect.Right,(double) ARect.Top);
						break;
				}
				
				// Signed pixel distance of one value step. On a horizontal axis spanning 0..200
				// with zoom 0..50 and step 10 it is -40, walking from the right. On vertical axes
				// the pixel flip makes it positive, walking down from the top.
				Grid.MajorGridInterval = (float) -(AxisToPixel(ZoomMaximum,ARect) - AxisToPixel(ZoomMaximum - step,ARect));
				if (Grid.MajorGridInterval != 0.0F)
				{
					TRSChartAxisLocation intervalLocation = Location;
					int intervalHorizontal;
					if (((uint)(intervalLocation)) >= 0x8U)
						intervalHorizontal = 0;
					else
						intervalHorizontal = (int) RSChartConsts.HorizontalAxes & (1 << (int) intervalLocation);
					
					double deltaX;
					double deltaY;
					double position;
					// Both branches negate step so value decreases as the walk advances. The
					// horizontal walk starts at High and the vertical walk at Low, matching the
					// sign of MajorGridInterval.
					if (intervalHorizontal != 0)
					{
						deltaX = Grid.MajorGridInterval;
						deltaY = 0.0D;
						position = layout.High;
						step = -step;
						layout.SeparationSize = -layout.SeparationSize;
					}
					else
					{
						deltaX = 0.0D;
						deltaY = Grid.MajorGridInterval;
						position = layout.Low;
						step = -step;
					}
					
					int maxLabelWidth = 0;
					// Continues while the pixel position stays inside the label range. With the
					// -40 example, the positions are 200, 160, ... 0, which gives six labels
					// 50..0.
					while (position >= layout.Low && position <= layout.High)
					{
						string labelText = FormatValue(value);
						TSize textSize = Canvas.TextExtent(labelText);
						maxLabelWidth = Borland.Vcl.Units.Math.MaxIntValue(new int[] {maxLabelWidth,textSize.cx});
						if (IsDrawing)
						{
							TRSChartAxisLocation textLocation = Location;
							int textHorizontal;
							if (((uint)(textLocation)) >= 0x8U)
								textHorizontal = 0;
							else
								textHorizontal = (int) RSChartConsts.HorizontalAxes & (1 << (int) textLocation);
							
							// The offset is applied only along the axis: horizontal axes shift
							// labels sideways and vertical axes shift them vertically.
							if (textHorizontal != 0)
								textSize.cy = 0;
							else
								textSize.cx = 0;
							
							// taLeftJustify ends the text at the point, taRightJustify starts it
							// there, and taCenter centres it on the point.
							switch (Labels.Alignment)
							{
								case TAlignment.taLeftJustify:
									Canvas.TextOut((int) System.Math.Round(labelPoint.X) - textSize.cx,(int) System.Math.Round(labelPoint.Y) - textSize.cy,labelText);
									break;
								case TAlignment.taRightJustify:
									Canvas.TextOut((int) System.Math.Round(labelPoint.X),(int) System.Math.Round(labelPoint.Y),labelText);
									break;
								case TAlignment.taCenter:
									Canvas.TextOut((int) System.Math.Round(labelPoint.X) - textSize.cx / 2,(int) System.Math.Round(labelPoint.Y) - textSize.cy / 2,labelText);
									break;
							}
						}
						
						// Value, anchor point and pixel position advance together, so each label
						// stays aligned with its grid line.
						value = value + step;
						labelPoint = RSGraphics.RSPoint(labelPoint.X + deltaX,labelPoint.Y + deltaY);
						position = position + Grid.MajorGridInterval;
					}
					
					// Side axes reserve the widest label's width. Top and bottom axes reserve one
					// text line, measured with the letter A.
					switch (Location)
					{
						case TRSChartAxisLocation.caLeft:
							result.Left = result.Left + maxLabelWidth;
							break;
						case TRSChartAxisLocation.caRight:
							result.Right = result.Right - maxLabelWidth;
							break;
						case TRSChartAxisLocation.caBottom:
							result.Bottom = result.Bottom - Canvas.TextHeight("A");
							break;
						case TRSChartAxisLocation.caTop:
							result.Top = result.Top + Canvas.TextHeight("A");
							break;
					}
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Measuring pass for layout. A hidden axis takes no space, otherwise DrawAxis runs without
		/// painting to fill Width and Height.
		/// </summary>
		public virtual void CalculateBounds(TCanvas Canvas, Borland.Vcl.TRect ARect)
		{
			if (!Visible)
			{
				FWidth = 0;
				FHeight = 0;
			}
			else
			{
				FIsDrawing = false;
				DrawAxis(Canvas,ARect);
			}
		}
		
		/// <summary>
		/// Uses the owner's chart rectangle, or a 100x100 rectangle at the origin when there is no
		/// owner.
		/// </summary>
		public int AxisToPixel(double Value)
		{
			int result;
			
			if ((object)(Owner) != null)
				result = AxisToPixel(Value,Owner.ChartRect);
			else
				result = AxisToPixel(Value,Borland.Vcl.Units.Types.Rect(0,0,100,100));
			
			return result;
		}
		
		/// <summary>
		/// Maps a value linearly from the zoom window onto the pixel span set by
		/// StartPosition/EndPosition percentages of ChartRect. Vertical axes are flipped so larger
		/// values sit higher.
		/// </summary>
		public int AxisToPixel(double Value, Borland.Vcl.TRect ChartRect)
		{
			int result;
			
			int size;
			int startPixel;
			int endPixel;
			TRSChartAxisLocation location = Location;
			int horizontal;
			// Horizontal axes use the rectangle's width and vertical axes its height. With
			// StartPosition 10, EndPosition 90 and width 200 from Left 0, the span is 20..180.
			if (((uint)(location)) >= 0x8U)
				horizontal = 0;
			else
				horizontal = (int) RSChartConsts.HorizontalAxes & (1 << (int) location);
			
			if (horizontal != 0)
			{
				size = ChartRect.Right - ChartRect.Left;
				startPixel = ChartRect.Left + (int) System.Math.Round(size * (StartPosition / 100.0D));
				endPixel = ChartRect.Left + (int) System.Math.Round(size * (EndPosition / 100.0D));
			}
			else
			{
				size = ChartRect.Bottom - ChartRect.Top;
				startPixel = ChartRect.Top + (int) System.Math.Round(size * (StartPosition / 100.0D));
				endPixel = ChartRect.Top + (int) System.Math.Round(size * (EndPosition / 100.0D));
			}
			
			// When the zoom window is empty, the division is skipped and the value offset is
			// scaled directly by the pixel span.
			if (ZoomMaximum == ZoomMinimum)
				result = (int) System.Math.Round((Value - ZoomMinimum) * (endPixel - startPixel) + startPixel);
			else
				result = (int) System.Math.Round((Value - ZoomMinimum) / (ZoomMaximum - ZoomMinimum) * (endPixel - startPixel) + startPixel);
			TRSChartAxisLocation verticalLocation = Location;
			int vertical;
			if (((uint)(verticalLocation)) >= 0x8U)
				vertical = 0;
			else
				vertical = (int) RSChartConsts.VerticalAxes & (1 << (int) verticalLocation);
			
			// Flips within the span. For span 0..100 with zoom 0..10, value 8 maps to 80 and then
			// to 20.
			if (vertical != 0)
				result = endPixel - (result - startPixel);
			
			return result;
		}
		
		/// <summary>
		/// Uses the owner's chart rectangle, or a 100x100 rectangle when there is no owner.
		/// </summary>
		public double PixelToAxis(int Value)
		{
			double result;
			
			if ((object)(Owner) != null)
				result = PixelToAxis(Value,Owner.ChartRect);
			else
				result = PixelToAxis(Value,Borland.Vcl.Units.Types.Rect(0,0,100,100));
			
			return result;
		}
		
		/// <summary>
		/// Inverse mapping over the full Minimum..Maximum range. Pixels outside the span are
		/// clamped to Minimum or Maximum.
		/// </summary>
		public double PixelToAxis(int Value, Borland.Vcl.TRect ChartRect)
		{
			double result;
			
			int size;
			int startPixel;
			int endPixel;
			TRSChartAxisLocation location = Location;
			int horizontal;
			if (((uint)(location)) >= 0x8U)
				horizontal = 0;
			else
				horizontal = (int) RSChartConsts.HorizontalAxes & (1 << (int) location);
			
			if (horizontal != 0)
			{
				size = ChartRect.Right - ChartRect.Left;
				startPixel = ChartRect.Left + (int) System.Math.Round(size * (StartPosition / 100.0D));
				endPixel = ChartRect.Left + (int) System.Math.Round(size * (EndPosition / 100.0D));
			}
			else
			{
				size = ChartRect.Bottom - ChartRect.Top;
				startPixel = ChartRect.Top + (int) System.Math.Round(size * (StartPosition / 100.0D));
				endPixel = ChartRect.Top + (int) System.Math.Round(size * (EndPosition / 100.0D));
			}
			
			// For span 0..200 with range 0..10, pixel 50 gives 2.5.
			if (Value < startPixel)
				result = Minimum;
			else if (Value > endPixel)
				result = Maximum;
			else
				result = (double) (Value - startPixel) / (double) (endPixel - startPixel) * (Maximum - Minimum) + Minimum;
			TRSChartAxisLocation verticalLocation = Location;
			int vertical;
			if (((uint)(verticalLocation)) >= 0x8U)
				vertical = 0;
			else
				vertical = (int) RSChartConsts.VerticalAxes & (1 << (int) verticalLocation);
			
			// Vertical axes mirror the result within the range, so 2.5 in 0..10 becomes 7.5.
			if (vertical != 0)
				result = Maximum - (result - Minimum);
			
			return result;
		}
		
		/// <summary>
		/// Converts a pixel distance, not a position, into a value distance over the zoom span,
		/// with no offset or clamping. For a 200 px span and zoom 0..10, 40 px gives 2.0.
		/// </summary>
		protected internal double UnboundPixelToAxis(int Value, Borland.Vcl.TRect ChartRect)
		{
			double result;
			
			int size;
			int startPixel;
			int endPixel;
			TRSChartAxisLocation location = Location;
			int horizontal;
			if (((uint)(location)) >= 0x8U)
				horizontal = 0;
			else
				horizontal = (int) RSChartConsts.HorizontalAxes & (1 << (int) location);
			
			if (horizontal != 0)
			{
				size = ChartRect.Right - ChartRect.Left;
				startPixel = ChartRect.Left + (int) System.Math.Round(size * (StartPosition / 100.0D));
				endPixel = ChartRect.Left + (int) System.Math.Round(size * (EndPosition / 100.0D));
			}
			else
			{
				size = ChartRect.Bottom - ChartRect.Top;
				startPixel = ChartRect.Top + (int) System.Math.Round(size * (StartPosition / 100.0D));
				endPixel = ChartRect.Top + (int) System.Math.Round(size * (EndPosition / 100.0D));
			}
			
			result = (double) Value / (double) (endPixel - startPixel) * (ZoomMaximum - ZoomMinimum);
			
			return result;
		}
		
		/// <summary>
		/// Uses DateTimeFormat when the active chart marks this axis's Dimension as a date/time
		/// axis. Otherwise it uses Format, or "0.0000" when Format is empty.
		/// </summary>
		public string FormatValue(double Value)
		{
			string result;
			
			TRSCustomChart activeChart = Charts.ActiveChart;
			if ((object)(activeChart) != null)
			{
				int dimension = Dimension;
				// Bit test of Dimension in the chart's DateTimeAxes set. Dimensions of 8 and above
				// never count as date/time.
				if ((uint)(dimension) < 0x8U && ((int) activeChart.Values.DateTimeAxes & (1 << dimension)) != 0)
					return Borland.Vcl.Units.SysUtils.FormatDateTime(DateTimeFormat,(Borland.Delphi.TDateTime) Value);
			}
			
			if (string.IsNullOrEmpty(Format))
				result = Borland.Vcl.Units.SysUtils.FormatFloat("0.0000",Value);
			else
				result = Borland.Vcl.Units.SysUtils.FormatFloat(Format,Value);
			
			return result;
		}
		
		/// <summary>
		/// Pans by a pixel distance, converted to a value distance with the owner's rectangle or
		/// the 100x100 default.
		/// </summary>
		public void Pan(int Amount)
		{
			if ((object)(Owner) != null)
				Pan(UnboundPixelToAxis(Amount,Owner.ChartRect));
			else
				Pan(UnboundPixelToAxis(Amount,Borland.Vcl.Units.Types.Rect(0,0,100,100)));
		}
		
		/// <summary>
		/// Shifts the zoom window by Amount, clamped so the window stays inside Minimum..Maximum.
		/// With range 0..100 and zoom 80..95, a pan of 10 becomes 5, giving 85..100.
		/// </summary>
		public void Pan(double Amount)
		{
			if (ZoomMinimum + Amount < Minimum)
				Amount = Minimum - ZoomMinimum;
			else if (ZoomMaximum + Amount > Maximum)
				Amount = Maximum - ZoomMaximum;
			
			// The field is written directly and the maximum goes through its setter, which clamps
			// it, recomputes Zooming and calls Changed.
			FZoomMinimum = ZoomMinimum + Amount;
			ZoomMaximum = ZoomMaximum + Amount;
			Changed();
		}
		
		/// <summary>
		/// Zooms to a pixel rectangle. Side axes take values from its top and bottom and the other
		/// axes from its right and left.
		/// </summary>
		public void Zoom(Borland.Vcl.TRect ClientRect)
		{
			switch (Location)
			{
				case TRSChartAxisLocation.caLeft:
				case TRSChartAxisLocation.caRight:
					// The maximum is written to the field first, and the minimum goes through
					// SetZoomMinimum. That setter clamps the minimum, fixes the order if needed
					// and recomputes Zooming from both new values even when the minimum is
					// unchanged.
					FZoomMaximum = PixelToAxis(ClientRect.Top);
					ZoomMinimum = PixelToAxis(ClientRect.Bottom);
					break;
				case TRSChartAxisLocation.caBottom:
				case TRSChartAxisLocation.caTop:
					FZoomMaximum = PixelToAxis(ClientRect.Right);
					ZoomMinimum = PixelToAxis(ClientRect.Left);
					break;
			}
			
			Changed();
		}
		
		/// <summary>
		/// Same as the pixel version, but ChartRect already holds axis values.
		/// </summary>
		public void Zoom(TRSRect ChartRect)
		{
			switch (Location)
			{
				case TRSChartAxisLocation.caLeft:
				case TRSChartAxisLocation.caRight:
					FZoomMaximum = ChartRect.Top;
					ZoomMinimum = ChartRect.Bottom;
					break;
				case TRSChartAxisLocation.caBottom:
				case TRSChartAxisLocation.caTop:
					FZoomMaximum = ChartRect.Right;
					ZoomMinimum = ChartRect.Left;
					break;
			}
			
			Changed();
		}
		
		/// <summary>
		/// Restores the full range. The setter for the minimum refreshes Zooming, which becomes
		/// false.
		/// </summary>
		public void Unzoom()
		{
			FZoomMaximum = Maximum;
			ZoomMinimum = Minimum;
			Changed();
		}
		
		/// <summary>
		/// Copies settings, range, zoom state, chart list, title and labels from another axis, then
		/// lets the base class copy its own part.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if ((object)(Source) is TRSChartAxis)
			{
				FMinSeparationPct = ((TRSChartAxis) Source).MinSeparationPct;
				FTitleMargin = ((TRSChartAxis) Source).TitleMargin;
				FMinStepIncrement = ((TRSChartAxis) Source).MinStepIncrement;
				FLabelStyle = ((TRSChartAxis) Source).LabelStyle;
				FLogBase = ((TRSChartAxis) Source).LogBase;
				FFormat = ((TRSChartAxis) Source).Format;
				FDateTimeFormat = ((TRSChartAxis) Source).DateTimeFormat;
				FOptions = ((TRSChartAxis) Source).Options;
				FMinimum = ((TRSChartAxis) Source).Minimum;
				FMaximum = ((TRSChartAxis) Source).Maximum;
				FZoomMinimum = ((TRSChartAxis) Source).ZoomMinimum;
				FZoomMaximum = ((TRSChartAxis) Source).ZoomMaximum;
				FZooming = ((TRSChartAxis) Source).Zooming;
				FEndPosition = ((TRSChartAxis) Source).EndPosition;
				FStartPosition = ((TRSChartAxis) Source).StartPosition;
				FInwardPosition = ((TRSChartAxis) Source).InwardPosition;
				// laCopy replaces this axis's chart list contents with the source's charts.
				FCharts.Assign(((TRSChartAxis) Source).Charts,TListAssignOp.laCopy,null);
				FTitle.Assign(((TRSChartAxis) Source).Title);
				FLabels.Assign(((TRSChartAxis) Source).Labels);
			}
			
			base.Assign(Source);
		}
		
		/// <summary>
		/// Owned objects created here are freed in Dispose. Title and label fonts start from the
		/// owner's font, with their deltas taken relative to it.
		/// </summary>
		public TRSChartAxis(TRSCustomChartPanel AOwner) : base()
		{
			FOwner = AOwner;
			FCharts = new TRSChartList(null);
			FCharts.OnNotify = ChartListNotify;
			FLogBase = 10;
			FDimension = 1;
			FTitle = new TRSChartLabel();
			if ((object)(Owner) != null)
			{
				Title.Font = Owner.Font;
				(Title.Font as TRSDeltaFont).UpdateDeltas(AOwner.Font);
			}
			
			FTitle.OnChange = Changed;
			FLabels = new TRSChartLabelMetaData();
			if ((object)(Owner) != null)
			{
				Labels.Font = Owner.Font;
				(Labels.Font as TRSDeltaFont).UpdateDeltas(AOwner.Font);
			}
			
			FLabels.OnChange = Changed;
			// Defaults to automatic range with labels, grid and title shown.
			FOptions = TAxisOptions.axAutomaticMinimum|TAxisOptions.axAutomaticMaximum|TAxisOptions.axShowLabels|TAxisOptions.axShowGrid|TAxisOptions.axShowTitle;
			FEndPosition = 100;
			FMinSeparationPct = 10;
			FFormat = "#,##0.###";
			FTitleMargin = 3;
			Brush.Style = TBrushStyle.bsClear;
			FGrid = new TRSAxisGrid(this);
			FGrid.OnChange = SenderChanged;
		}
		
		public TRSChartAxis()
		{
		}
		
		/// <summary>
		/// Disposed_ makes repeated calls do nothing. The owned chart list, title, labels and grid
		/// are freed before the base class is disposed.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				FCharts.Free();
				FCharts = null;
				FTitle.Free();
				FLabels.Free();
				FGrid.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Change handler for title and labels. It mirrors their visibility into the show flags
		/// through FOptions, bypassing SetOptions, which would set their visibility again.
		/// </summary>
		protected internal virtual void Changed(object Sender)
		{
			if (object.Equals(Sender, Title))
			{
				if ((Sender as TRSChartLabel).Visible)
					FOptions = FOptions | TAxisOptions.axShowTitle;
				else
					FOptions = FOptions & ~TAxisOptions.axShowTitle;
			}
			else if (object.Equals(Sender, Labels))
			{
				if ((Sender as TRSChartLabelMetaData).Visible)
					FOptions = FOptions | TAxisOptions.axShowLabels;
				else
					FOptions = FOptions & ~TAxisOptions.axShowLabels;
			}
			
			Changed();
		}
		
		/// <summary>
		/// Every change also refreshes the axis info held by each attached chart.
		/// </summary>
		protected internal override void Changed()
		{
			base.Changed();
			UpdateChartAxisInfo();
		}
		
		/// <summary>
		/// Runs on any change to the chart list. The axis is visible only while at least one chart
		/// is visible, and the range is marked for recalculation.
		/// </summary>
		protected internal virtual void ChartListNotify(object Sender, TRSCustomChart Chart, TListNotification Action)
		{
			Visible = Charts.NumVisible > 0;
			ValueChanged(null);
		}
		
		internal void SetFormat(string Value)
		{
			if (Format != Value)
			{
				FFormat = Value;
				Changed();
			}
		}
		
		internal void SetDateTimeFormat(string Value)
		{
			if (DateTimeFormat != Value)
			{
				FDateTimeFormat = Value;
				Changed();
			}
		}
		
		internal void SetLabels(TRSChartLabelMetaData Value)
		{
			FLabels.Assign(Value);
		}
		
		internal void SetLogBase(int Value)
		{
			if (LogBase != Value)
			{
				FLogBase = Value;
				Changed();
			}
		}
		
		[Browsable(false)]
		public TRSChartList Charts
		{
			get
			{
				return FCharts;
			}
		}
		
		/// <summary>
		/// 1 for left/right axes and 0 for top/bottom, as set by SetLocation. It selects which
		/// bounds and date/time flag are read from chart values.
		/// </summary>
		protected internal int Dimension
		{
			get
			{
				return FDimension;
			}
			set
			{
				SetDimension(value);
			}
		}
		
		/// <summary>
		/// Height consumed by the axis in the last measuring pass, or 0 when hidden.
		/// </summary>
		[Browsable(false)]
		public int Height
		{
			get
			{
				return FHeight;
			}
		}
		
		/// <summary>
		/// True only inside InternalDraw. The Draw* methods paint only while it is set.
		/// </summary>
		protected internal bool IsDrawing
		{
			get
			{
				return FIsDrawing;
			}
		}
		
		[Browsable(false)]
		public TRSCustomChartPanel Owner
		{
			get
			{
				return FOwner;
			}
		}
		
		/// <summary>
		/// An explicit maximum drags Minimum down if needed and pulls the zoom maximum into range.
		/// Clearing axAutomaticMaximum keeps UpdateAxisValues from overwriting it.
		/// </summary>
		internal void SetMaximum(double Value)
		{
			if (Maximum != Value)
			{
				FMaximum = Value;
				if (Minimum > Maximum)
					Minimum = Value;
				
				// Without zoom, the zoom maximum tracks the new Maximum. With zoom, it changes
				// only if it now lies outside the range.
				if (Maximum < ZoomMaximum || !Zooming)
					ZoomMaximum = Maximum;
				
				Options = Options & ~TAxisOptions.axAutomaticMaximum;
				Changed();
			}
		}
		
		[Browsable(true)]
		public double Maximum
		{
			get
			{
				return FMaximum;
			}
			set
			{
				SetMaximum(value);
			}
		}
		
		/// <summary>
		/// Mirror of SetMaximum: it drags Maximum up if needed, pulls the zoom minimum into range
		/// and turns off the automatic minimum.
		/// </summary>
		internal void SetMinimum(double Value)
		{
			if (Minimum != Value)
			{
				FMinimum = Value;
				if (Maximum < Minimum)
					Maximum = Value;
				
				if (Minimum > ZoomMinimum || !Zooming)
					ZoomMinimum = Minimum;
				
				Options = Options & ~TAxisOptions.axAutomaticMinimum;
				Changed();
			}
		}
		
		[Browsable(true)]
		public double Minimum
		{
			get
			{
				return FMinimum;
			}
			set
			{
				SetMinimum(value);
			}
		}
		
		/// <summary>
		/// Clamps to Maximum and pushes ZoomMinimum down if it would exceed the new value. Zooming
		/// is recomputed even when the value is unchanged, so a direct field write before this call
		/// still refreshes the flag.
		/// </summary>
		internal void SetZoomMaximum(double Value)
		{
			if (Value != ZoomMaximum)
			{
				if (Value > Maximum)
					FZoomMaximum = Maximum;
				else
					FZoomMaximum = Value;
				
				if (ZoomMinimum > ZoomMaximum)
					ZoomMinimum = Value;
				
				FZooming = !(Borland.Vcl.Units.Math.SameValue(Maximum, ZoomMaximum, 0.0D) && Borland.Vcl.Units.Math.SameValue(Minimum, ZoomMinimum, 0.0D));
				Changed();
			}
			else
				FZooming = !(Borland.Vcl.Units.Math.SameValue(Maximum, ZoomMaximum, 0.0D) && Borland.Vcl.Units.Math.SameValue(Minimum, ZoomMinimum, 0.0D));
		}
		
		/// <summary>
		/// Mirror of SetZoomMaximum: it clamps to Minimum, pushes ZoomMaximum up if needed and
		/// always recomputes Zooming.
		/// </summary>
		internal void SetZoomMinimum(double Value)
		{
			if (Value != ZoomMinimum)
			{
				if (Value < Minimum)
					FZoomMinimum = Minimum;
				else
					FZoomMinimum = Value;
				
				if (ZoomMinimum > ZoomMaximum)
					ZoomMaximum = Value;
				
				FZooming = !(Borland.Vcl.Units.Math.SameValue(Maximum, ZoomMaximum, 0.0D) && Borland.Vcl.Units.Math.SameValue(Minimum, ZoomMinimum, 0.0D));
				Changed();
			}
			else
				FZooming = !(Borland.Vcl.Units.Math.SameValue(Maximum, ZoomMaximum, 0.0D) && Borland.Vcl.Units.Math.SameValue(Minimum, ZoomMinimum, 0.0D));
		}
		
		[Browsable(true)]
		public double ZoomMaximum
		{
			get
			{
				return FZoomMaximum;
			}
			set
			{
				SetZoomMaximum(value);
			}
		}
		
		[Browsable(true)]
		public double ZoomMinimum
		{
			get
			{
				return FZoomMinimum;
			}
			set
			{
				SetZoomMinimum(value);
			}
		}
		
		/// <summary>
		/// True when the zoom window differs from Minimum..Maximum. It is maintained by the zoom
		/// setters and UpdateAxisValues.
		/// </summary>
		[Browsable(false)]
		public bool Zooming
		{
			get
			{
				return FZooming;
			}
		}
		
		[Browsable(true)]
		public string Format
		{
			get
			{
				return FFormat;
			}
			set
			{
				SetFormat(value);
			}
		}
		
		[Browsable(true)]
		public string DateTimeFormat
		{
			get
			{
				return FDateTimeFormat;
			}
			set
			{
				SetDateTimeFormat(value);
			}
		}
		
		[Browsable(true)]
		public TRSAxisGrid Grid
		{
			get
			{
				return FGrid;
			}
			set
			{
				SetGrid(value);
			}
		}
		
		internal void SetGrid(TRSAxisGrid Value)
		{
			FGrid.Assign(Value);
		}
		
		[Browsable(true)]
		public TRSChartLabelMetaData Labels
		{
			get
			{
				return FLabels;
			}
			set
			{
				SetLabels(value);
			}
		}
		
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TAxisLabelStyle LabelStyle
		{
			get
			{
				return FLabelStyle;
			}
			set
			{
				SetLabelStyle(value);
			}
		}
		
		internal void SetLabelStyle(TAxisLabelStyle Value)
		{
			if (Value != LabelStyle)
			{
				FLabelStyle = Value;
				Changed();
			}
		}
		
		[DefaultValue(10)]
		[Browsable(true)]
		public int LogBase
		{
			get
			{
				return FLogBase;
			}
			set
			{
				SetLogBase(value);
			}
		}
		
		[Browsable(true)]
		public double MinStepIncrement
		{
			get
			{
				return FMinStepIncrement;
			}
			set
			{
				SetMinStepIncrement(value);
			}
		}
		
		[Browsable(true)]
		public TAxisOptions Options
		{
			get
			{
				return FOptions;
			}
			set
			{
				SetOptions(value);
			}
		}
		
		/// <summary>
		/// Mirrors the show flags onto title, labels and grid visibility. An automatic bound
		/// schedules a range recalculation for the next DrawAxis.
		/// </summary>
		internal void SetOptions(TAxisOptions Value)
		{
			if (Options != Value)
			{
				FOptions = Value;
				FTitle.Visible = (Options & TAxisOptions.axShowTitle) != 0;
				FLabels.Visible = (Options & TAxisOptions.axShowLabels) != 0;
				FGrid.Visible = (Options & TAxisOptions.axShowGrid) != 0;
				if ((Options & (TAxisOptions.axAutomaticMinimum|TAxisOptions.axAutomaticMaximum)) != 0)
					FNeedAxisUpdate = true;
				
				Changed();
			}
		}
		
		[DefaultValue(0)]
		[Browsable(true)]
		public int StartPosition
		{
			get
			{
				return FStartPosition;
			}
			set
			{
				SetStartPosition(value);
			}
		}
		
		/// <summary>
		/// Keeps StartPosition &lt;= EndPosition by raising EndPosition when needed.
		/// </summary>
		internal void SetStartPosition(int Value)
		{
			if (Value != StartPosition)
			{
				FStartPosition = Value;
				if (EndPosition < StartPosition)
					FEndPosition = StartPosition;
				
				Changed();
			}
		}
		
		[DefaultValue(100)]
		[Browsable(true)]
		public int EndPosition
		{
			get
			{
				return FEndPosition;
			}
			set
			{
				SetEndPosition(value);
			}
		}
		
		/// <summary>
		/// Keeps StartPosition &lt;= EndPosition by lowering StartPosition when needed.
		/// </summary>
		internal void SetEndPosition(int Value)
		{
			if (Value != EndPosition)
			{
				FEndPosition = Value;
				if (StartPosition > EndPosition)
					FStartPosition = EndPosition;
				
				Changed();
			}
		}
		
		[DefaultValue(0)]
		[Browsable(true)]
		public int InwardPosition
		{
			get
			{
				return FInwardPosition;
			}
			set
			{
				SetInwardPosition(value);
			}
		}
		
		internal void SetInwardPosition(int Value)
		{
			if (Value != InwardPosition)
			{
				FInwardPosition = Value;
				Changed();
			}
		}
		
		[DefaultValue(10)]
		[Browsable(true)]
		public int MinSeparationPct
		{
			get
			{
				return FMinSeparationPct;
			}
			set
			{
				SetMinSeparationPct(value);
			}
		}
		
		[Browsable(true)]
		public TRSChartLabel Title
		{
			get
			{
				return FTitle;
			}
			set
			{
				SetTitle(value);
			}
		}
		
		internal void SetTitle(TRSChartLabel Value)
		{
			FTitle.Assign(Value);
		}
		
		[DefaultValue(3)]
		[Browsable(true)]
		public int TitleMargin
		{
			get
			{
				return FTitleMargin;
			}
			set
			{
				SetTitleMargin(value);
			}
		}
		
		/// <summary>
		/// Width consumed by the axis in the last measuring pass, or 0 when hidden.
		/// </summary>
		[Browsable(false)]
		public int Width
		{
			get
			{
				return FWidth;
			}
		}
		
		[Browsable(true)]
		public new TBrush Brush
		{
			get
			{
				return base.Brush;
			}
			set
			{
				base.Brush = value;
			}
		}
		
		protected internal TRSChartAxisLocation Location
		{
			get
			{
				return FLocation;
			}
			set
			{
				SetLocation(value);
			}
		}
		
		[Browsable(true)]
		public new TPen Pen
		{
			get
			{
				return base.Pen;
			}
			set
			{
				base.Pen = value;
			}
		}
		
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		new public bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}
		
		/// <summary>
		/// Set by value, visibility and option changes. DrawAxis consumes it by calling
		/// UpdateAxisValues.
		/// </summary>
		protected internal bool NeedAxisUpdate
		{
			get
			{
				return FNeedAxisUpdate;
			}
			set
			{
				FNeedAxisUpdate = value;
			}
		}
		
		/// <summary>
		/// Negative percentages are stored as 0.
		/// </summary>
		internal void SetMinSeparationPct(int Value)
		{
			if (Value != MinSeparationPct)
			{
				if (Value < 0)
					FMinSeparationPct = 0;
				else
					FMinSeparationPct = Value;
				
				Changed();
			}
		}
		
		/// <summary>
		/// Negative values are stored as 0.
		/// </summary>
		internal void SetMinStepIncrement(double Value)
		{
			if (Value != MinStepIncrement)
			{
				if (Value < 0.0F)
					FMinStepIncrement = 0.0D;
				else
					FMinStepIncrement = Value;
				
				Changed();
			}
		}
		
		internal void SetDimension(int Value)
		{
			if (Value != Dimension)
			{
				FDimension = Value;
				Changed();
			}
		}
		
		/// <summary>
		/// The location fixes Dimension: left/right gives 1 and any other location gives 0.
		/// </summary>
		internal void SetLocation(TRSChartAxisLocation Value)
		{
			if (Value != Location)
			{
				FLocation = Value;
				switch (Location)
				{
					case TRSChartAxisLocation.caLeft:
					case TRSChartAxisLocation.caRight:
						FDimension = 1;
						break;
					default:
						FDimension = 0;
						break;
				}
				
				Changed();
			}
		}
		
		internal void SetTitleMargin(int Value)
		{
			if (Value != TitleMargin)
			{
				FTitleMargin = Value;
				Changed();
			}
		}
		
		/// <summary>
		/// Runs RSChartPanel's class constructor first, so its static state exists before any axis
		/// is used.
		/// </summary>
		static TRSChartAxis()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
		}
		
		/// <summary>
		/// Returns a value step whose labels fit. It walks from Maximum downward in ValueSpacing
		/// steps while moving a pixel position down by MinSpacing plus the separation. The first
		/// label wider than that pitch restarts the walk with the value step doubled and that
		/// label's size as the new pitch.
		/// </summary>
		private static double CalculateLabelSpacing(TRSChartAxis Self, ref AxisLabelLayout Layout, double ValueSpacing, double MinSpacing)
		{
			double result = ValueSpacing;
			// The do-while measures at least one label even when the range is shorter than one
			// pitch.
			double position = Layout.High - MinSpacing;
			double value = Self.Maximum - ValueSpacing;
			do
			{
				int textSize = Layout.GetTextSize(Self.FormatValue(value));
				// With a pitch of 20 and a separation of 30, a 60 px label exceeds 50, so the walk
				// restarts with double the spacing and a pitch of 60.
				if (textSize > MinSpacing + Layout.SeparationSize)
				{
					result = CalculateLabelSpacing(Self, ref Layout, ValueSpacing * 2.0D, textSize);
					break;
				}
				value = value - ValueSpacing;
				position = position - (MinSpacing + Layout.SeparationSize);
			}
			while (!(position <= Layout.Low));
			
			return result;
		}
		
		/// <summary>
		/// For stacked styles, it places Chart on top of the group's previous member: the new
		/// offset is that member's offset plus its maximum. It always makes Chart the group's last
		/// member.
		/// </summary>
		private static void StackGroupMember(TRSChartAxis Self, ref AxisGroup AGroup, int Index, TRSCustomChart Chart)
		{
			TRSGroupStyle style = AGroup.GroupStyle;
			if (style == TRSGroupStyle.gsStacked || style == TRSGroupStyle.gsStacked100)
			{
				Chart.Options = Chart.Options | TChartOptions.coUseVerticalOffset;
				// With the previous member at offset 0 and maximum 5, this chart gets offset 5,
				// and coUseVerticalOffset makes UpdateAxisValues apply it.
				Chart.OffsetVertical = Self.Charts[AGroup.LastMemberIndex].OffsetVertical + Self.Charts[AGroup.LastMemberIndex].Values.GetAxisMaximum(Self.Dimension);
			}
			
			AGroup.LastMemberIndex = Index;
		}
		
		/// <summary>
		/// Linear search by group number. A null or empty list gives -1.
		/// </summary>
		private static int FindGroup(ref AxisGroupList Groups, int Group)
		{
			AxisGroup[] groupArray = Groups.GroupAry;
			int count = groupArray != null ? groupArray.Length : 0;
			for (int i = 0; i < count; ++i)
			{
				if (Groups.GroupAry[i].Group == Group)
					return i;
			}
			
			return -1;
		}
		
		/// <summary>
		/// Grows the array by one, copying existing groups, and appends the new group with Index as
		/// its first and last member.
		/// </summary>
		private static void AddGroup(ref AxisGroupList Groups, int GroupNum, int Index, TRSGroupStyle Style)
		{
			AxisGroup[] oldGroups = Groups.GroupAry;
			int newLength = (oldGroups != null ? oldGroups.Length : 0) + 1;
			AxisGroup[] newGroups = new AxisGroup[newLength];
			if (oldGroups != null && oldGroups.Length > 0)
				System.Array.Copy(oldGroups, newGroups, oldGroups.Length);
			
			Groups.GroupAry = newGroups;
			newGroups[newLength - 1].Group = GroupNum;
			newGroups[newLength - 1].GroupStyle = Style;
			newGroups[newLength - 1].LastMemberIndex = Index;
		}
		
		[StructLayout(LayoutKind.Auto)]
		internal partial struct AxisGroup
		{
			/// <summary>
			/// Ensures RSChartPanel's static state is initialised before AxisGroup is used.
			/// </summary>
			static AxisGroup()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
			}
		}
	}
}
