/*
 * Lays out and paints a chart control, and turns mouse drags into zoom, pan or selection on the
 * charts it holds. Paint calls Draw, and Draw runs Drawing, InternalDraw and Drawn in that order.
 * InternalDraw shrinks the area step by step for margins, bevels, header, footer, legend and axes,
 * and leaves the final plot rectangle in FChartRect. The mouse handlers and the aspect-ratio
 * helpers read that rectangle later. The owned axes, layers, header, footer, legend, shadow,
 * gradient and margins all report changes through SenderChanged, which repaints and raises
 * OnChange. MouseDown sets FUserAction, MouseMove and MouseUp act on it, and MouseUp always resets
 * it to uaNone.
 */
namespace SolriRio.Charts {
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	using SolriRio.Common;
	using SolriRio.Common.Units;
	using SolriRio.Charts.Units;



	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public partial class TRSCustomChartPanel : TCustomPanel {
		/// <summary>
		/// Charts owned by this panel, created in the constructor with the panel as owner. Drawing,
		/// hover, selection and selection-colour updates walk this list by index. Destroy clears it
		/// and then frees it.
		/// </summary>
		internal TRSChartList FCharts;

		/// <summary>
		/// Margin rectangle that InternalDraw cuts from the drawing area first. It starts at
		/// RSChartPanel.DefaultMarginsRect, and its OnChange goes to SenderChanged, so editing it
		/// repaints the panel.
		/// </summary>
		internal TRSObjectRect FMargins;

		/// <summary>
		/// Single handler that GetLegendStrings calls to fill the legend text. Destroy sets it to
		/// null.
		/// </summary>
		internal TGetStringsEvent FOnGetLegendStrings;

		/// <summary>
		/// Rewritten several times during each InternalDraw pass and finally left as the plot area
		/// inside the axes. ChartRect returns it, and the aspect-ratio helpers divide its height by
		/// its width.
		/// </summary>
		internal TRect FChartRect;

		/// <summary>
		/// Raised by Changed() with only the panel as sender, after any repaint request that the
		/// calling method makes.
		/// </summary>
		internal TNotifyEvent FOnChange;

		/// <summary>
		/// Flags that MouseDown checks before starting a zoom, pan or selection drag. The
		/// constructor enables zoom and pan only, so selection drags do nothing until cuaSelection
		/// is added.
		/// </summary>
		internal TChartUserActions FUserActions;

		/// <summary>
		/// Exact shift-and-button combination that starts a zoom drag. MouseDown compares it with
		/// equality after removing the UserProportional keys, not as a subset test.
		/// </summary>
		internal TShiftState FUserZoom;

		/// <summary>
		/// Combination that starts a pan drag. The drag starts only when panning is enabled and the
		/// bottom or left axis is currently zoomed.
		/// </summary>
		internal TShiftState FUserPan;

		/// <summary>
		/// Combination that starts a selection drag. It is only honoured when UserActions contains
		/// cuaSelection.
		/// </summary>
		internal TShiftState FUserSelect;

		/// <summary>
		/// Current drag mode. MouseDown sets it, MouseMove and MouseUp branch on it, and MouseUp
		/// puts it back to uaNone.
		/// </summary>
		internal TChartUserActionExt FUserAction;

		/// <summary>
		/// Drag rectangle. TopLeft holds the press point and BottomRight follows the mouse. During
		/// a pan, TopLeft is moved to the latest point after each step, so every step pans by the
		/// distance since the previous move.
		/// </summary>
		internal TRect FSelectionBox;

		/// <summary>
		/// Handler that Drawn calls after the whole panel has been painted.
		/// </summary>
		internal TRSChartDrawEvent FOnDraw;

		/// <summary>
		/// Handler that Drawing calls before anything is painted. It can set its ref flag to false
		/// to cancel the entire Draw.
		/// </summary>
		internal TRSChartDrawingEvent FOnDrawing;

		/// <summary>
		/// Raised once at the end of either Pan overload, after both axes have moved.
		/// </summary>
		internal TNotifyEvent FOnPan;

		/// <summary>
		/// Raised at the end of Unzoom.
		/// </summary>
		internal TNotifyEvent FOnUnzoom;

		/// <summary>
		/// Raised at the end of either Zoom overload.
		/// </summary>
		internal TNotifyEvent FOnZoom;

		/// <summary>
		/// Colour for selected items. SetSelectionColor passes a change on to every chart in the
		/// list.
		/// </summary>
		internal TColor FSelectionColor;

		/// <summary>
		/// Raised by DrawCharts after the charts are painted and the clip region has been released,
		/// and only if OnDrawingCharts did not cancel.
		/// </summary>
		internal TRSChartDrawEvent FOnDrawCharts;

		/// <summary>
		/// Raised by DrawCharts before the charts are painted. Setting its ref flag to false skips
		/// the clipping, the chart painting and OnDrawCharts.
		/// </summary>
		internal TRSChartDrawingEvent FOnDrawingCharts;

		/// <summary>
		/// Keys that make the zoom or selection box follow the plot's aspect ratio while all of
		/// them are held. MouseDown removes them from the shift state before matching, so holding
		/// them never changes which drag starts.
		/// </summary>
		internal TShiftState FUserProportional;

		/// <summary>
		/// Assign copies the given axis's settings into the axis created in the constructor. The
		/// field keeps pointing at that same object, which Destroy later frees. The same holds for
		/// the other Set* methods that call Assign.
		/// </summary>
		internal void SetBottomAxis(TRSChartAxis Value) {
			FBottomAxis.Assign(Value);

		}



		internal void SetLeftAxis(TRSChartAxis Value) {
			FLeftAxis.Assign(Value);

		}



		internal void SetRightAxis(TRSChartAxis Value) {
			FRightAxis.Assign(Value);

		}



		internal void SetTopAxis(TRSChartAxis Value) {
			FTopAxis.Assign(Value);

		}



		/// <summary>
		/// Copies settings into the owned background layer, which keeps the OnChange wiring made in
		/// CreateLayer.
		/// </summary>
		internal void SetBackground(TRSChartLayer Value) {
			FBackground.Assign(Value);

		}



		internal void SetForeground(TRSChartLayer Value) {
			FForeground.Assign(Value);

		}



		/// <summary>
		/// Header and footer share the TRSChartHeader type and are set the same way, by copying
		/// into the existing instance.
		/// </summary>
		internal void SetHeader(TRSChartHeader Value) {
			FHeader.Assign(Value);

		}



		internal void SetFooter(TRSChartHeader Value) {
			FFooter.Assign(Value);

		}



		/// <summary>
		/// Copies the given bounds into the owned margin object, so IsMarginsStored compares the
		/// copied values with the default.
		/// </summary>
		internal void SetMargins(TRSObjectRect Value) {
			FMargins.Assign(Value);

		}



		internal void SetLegend(TRSChartLegend Value) {
			FLegend.Assign(Value);

		}



		/// <summary>
		/// True only when the margins differ from RSChartPanel.DefaultMarginsRect. stored_Margins
		/// returns this, so margins left at the default are not written when the panel is saved.
		/// </summary>
		internal Boolean IsMarginsStored() {
			Boolean Result = !Types.EqualRect(Margins.BoundsRect, RSChartPanel.DefaultMarginsRect());
			return Result;
		}


		internal void SetChartShadow(TRSChartShadow Value) {
			FChartShadow.Assign(Value);

		}



		internal void SetGradient(TRSChartGradient Value) {
			FGradient.Assign(Value);

		}



		/// <summary>
		/// Only stores the value. Nothing is redrawn, and the new combination takes effect at the
		/// next MouseDown.
		/// </summary>
		internal void SetUserPan(TShiftState Value) {
			FUserPan = Value;

		}



		internal void SetUserSelect(TShiftState Value) {
			FUserSelect = Value;

		}



		internal void SetUserZoom(TShiftState Value) {
			FUserZoom = Value;

		}



		/// <summary>
		/// The per-part draw events live on the sub-objects themselves. These getters read them
		/// back from the layer, axis, header, legend, shadow or gradient, so the panel never keeps
		/// a second copy.
		/// </summary>
		internal TRSChartDrawEvent GetOnDrawBackground() {
			TRSChartDrawEvent Result = Background.get_OnDraw();
			return Result;
		}



		internal TRSChartDrawEvent GetOnDrawChartBackground() {
			TRSChartDrawEvent Result = ChartBackground.get_OnDraw();
			return Result;
		}



		internal TRSChartDrawEvent GetOnDrawBottomAxis() {
			TRSChartDrawEvent Result = BottomAxis.get_OnDraw();
			return Result;
		}



		internal TRSChartDrawEvent GetOnDrawChartShadow() {
			TRSChartDrawEvent Result = ChartShadow.get_OnDraw();
			return Result;
		}



		internal TRSChartDrawEvent GetOnDrawFooter() {
			TRSChartDrawEvent Result = Footer.get_OnDraw();
			return Result;
		}



		internal TRSChartDrawEvent GetOnDrawForeground() {
			TRSChartDrawEvent Result = Foreground.get_OnDraw();
			return Result;
		}



		internal TRSChartDrawEvent GetOnDrawGradient() {
			TRSChartDrawEvent Result = Gradient.get_OnDraw();
			return Result;
		}



		internal TRSChartDrawEvent GetOnDrawHeader() {
			TRSChartDrawEvent Result = Header.get_OnDraw();
			return Result;
		}



		/// <summary>
		/// Pre-draw (vetoing) events are also stored on each sub-object. These getters mirror the
		/// OnDraw getters above.
		/// </summary>
		internal TRSChartDrawingEvent GetOnDrawingBackground() {
			TRSChartDrawingEvent Result = Background.get_OnDrawing();
			return Result;
		}



		internal TRSChartDrawingEvent GetOnDrawingChartBackground() {
			TRSChartDrawingEvent Result = ChartBackground.get_OnDrawing();
			return Result;
		}



		internal TRSChartDrawingEvent GetOnDrawingBottomAxis() {
			TRSChartDrawingEvent Result = BottomAxis.get_OnDrawing();
			return Result;
		}



		internal TRSChartDrawingEvent GetOnDrawingChartShadow() {
			TRSChartDrawingEvent Result = ChartShadow.get_OnDrawing();
			return Result;
		}



		internal TRSChartDrawingEvent GetOnDrawingFooter() {
			TRSChartDrawingEvent Result = Footer.get_OnDrawing();
			return Result;
		}



		internal TRSChartDrawingEvent GetOnDrawingForeground() {
			TRSChartDrawingEvent Result = Foreground.get_OnDrawing();
			return Result;
		}



		internal TRSChartDrawingEvent GetOnDrawingGradient() {
			TRSChartDrawingEvent Result = Gradient.get_OnDrawing();
			return Result;
		}



		internal TRSChartDrawingEvent GetOnDrawingHeader() {
			TRSChartDrawingEvent Result = Header.get_OnDrawing();
			return Result;
		}



		internal TRSChartDrawingEvent GetOnDrawingLeftAxis() {
			TRSChartDrawingEvent Result = LeftAxis.get_OnDrawing();
			return Result;
		}



		internal TRSChartDrawingEvent GetOnDrawingLegend() {
			TRSChartDrawingEvent Result = Legend.get_OnDrawing();
			return Result;
		}



		internal TRSChartDrawingEvent GetOnDrawingRightAxis() {
			TRSChartDrawingEvent Result = RightAxis.get_OnDrawing();
			return Result;
		}



		internal TRSChartDrawingEvent GetOnDrawingTopAxis() {
			TRSChartDrawingEvent Result = TopAxis.get_OnDrawing();
			return Result;
		}



		internal TRSChartDrawEvent GetOnDrawLeftAxis() {
			TRSChartDrawEvent Result = LeftAxis.get_OnDraw();
			return Result;
		}



		internal TRSChartDrawEvent GetOnDrawLegend() {
			TRSChartDrawEvent Result = Legend.get_OnDraw();
			return Result;
		}



		internal TRSChartDrawEvent GetOnDrawRightAxis() {
			TRSChartDrawEvent Result = RightAxis.get_OnDraw();
			return Result;
		}



		internal TRSChartDrawEvent GetOnDrawTopAxis() {
			TRSChartDrawEvent Result = TopAxis.get_OnDraw();
			return Result;
		}



		/// <summary>
		/// These setters write the handler straight into the sub-object, so that object must still
		/// exist. Destroy therefore clears them before it frees the sub-objects.
		/// </summary>
		internal void SetOnDrawBackground(TRSChartDrawEvent Value) {
			Background.set_OnDraw(Value);

		}



		internal void SetOnDrawChartBackground(TRSChartDrawEvent Value) {
			ChartBackground.set_OnDraw(Value);

		}



		internal void SetOnDrawBottomAxis(TRSChartDrawEvent Value) {
			BottomAxis.set_OnDraw(Value);

		}



		internal void SetOnDrawChartShadow(TRSChartDrawEvent Value) {
			ChartShadow.set_OnDraw(Value);

		}



		internal void SetOnDrawFooter(TRSChartDrawEvent Value) {
			Footer.set_OnDraw(Value);

		}



		internal void SetOnDrawForeground(TRSChartDrawEvent Value) {
			Foreground.set_OnDraw(Value);

		}



		internal void SetOnDrawGradient(TRSChartDrawEvent Value) {
			Gradient.set_OnDraw(Value);

		}



		internal void SetOnDrawHeader(TRSChartDrawEvent Value) {
			Header.set_OnDraw(Value);

		}



		/// <summary>
		/// Pre-draw setters forward to the matching sub-object in the same way as the OnDraw
		/// setters.
		/// </summary>
		internal void SetOnDrawingBackground(TRSChartDrawingEvent Value) {
			Background.set_OnDrawing(Value);

		}



		internal void SetOnDrawingChartBackground(TRSChartDrawingEvent Value) {
			ChartBackground.set_OnDrawing(Value);

		}



		internal void SetOnDrawingBottomAxis(TRSChartDrawingEvent Value) {
			BottomAxis.set_OnDrawing(Value);

		}



		internal void SetOnDrawingChartShadow(TRSChartDrawingEvent Value) {
			ChartShadow.set_OnDrawing(Value);

		}



		internal void SetOnDrawingFooter(TRSChartDrawingEvent Value) {
			Footer.set_OnDrawing(Value);

		}



		internal void SetOnDrawingForeground(TRSChartDrawingEvent Value) {
			Foreground.set_OnDrawing(Value);

		}



		internal void SetOnDrawingGradient(TRSChartDrawingEvent Value) {
			Gradient.set_OnDrawing(Value);

		}



		internal void SetOnDrawingHeader(TRSChartDrawingEvent Value) {
			Header.set_OnDrawing(Value);

		}



		internal void SetOnDrawingLeftAxis(TRSChartDrawingEvent Value) {
			LeftAxis.set_OnDrawing(Value);

		}



		internal void SetOnDrawingLegend(TRSChartDrawingEvent Value) {
			Legend.set_OnDrawing(Value);

		}



		internal void SetOnDrawingRightAxis(TRSChartDrawingEvent Value) {
			RightAxis.set_OnDrawing(Value);

		}



		internal void SetOnDrawingTopAxis(TRSChartDrawingEvent Value) {
			TopAxis.set_OnDrawing(Value);

		}



		internal void SetOnDrawLeftAxis(TRSChartDrawEvent Value) {
			LeftAxis.set_OnDraw(Value);

		}



		internal void SetOnDrawLegend(TRSChartDrawEvent Value) {
			Legend.set_OnDraw(Value);

		}



		internal void SetOnDrawRightAxis(TRSChartDrawEvent Value) {
			RightAxis.set_OnDraw(Value);

		}



		internal void SetOnDrawTopAxis(TRSChartDrawEvent Value) {
			TopAxis.set_OnDraw(Value);

		}



		/// <summary>
		/// Compares with the current value, so assigning the same colour does not loop over the
		/// charts.
		/// </summary>
		internal void SetSelectionColor(TColor Value) {
			if (Value != SelectionColor) {
				FSelectionColor = Value;
				this.SelectionColorChanged();
			}
		}



		internal void SetChartBackground(TRSChartLayer Value) {
			FChartBackground.Assign(Value);

		}



		/// <summary>
		/// Result starts as true, so with no handler the draw goes ahead. A handler that sets the
		/// flag to false makes Draw skip both InternalDraw and Drawn.
		/// </summary>
		protected internal virtual Boolean Drawing(TCanvas Canvas, TRect ARect) {
			Boolean Result = true;
			if (get_OnDrawing() != null) {
				get_OnDrawing()(this, Canvas, ARect, ref Result);
			}
			return Result;
		}



		/// <summary>
		/// Runs only when Drawing allowed the draw, after InternalDraw has finished.
		/// </summary>
		protected internal virtual void Drawn(TCanvas Canvas, TRect ARect) {
			if (get_OnDraw() != null) {
				get_OnDraw()(this, Canvas, ARect);
			}
		}



		/// <summary>
		/// Paints one full frame in this order: background, gradient, header, footer, axes, chart
		/// background, charts, legend, foreground. Each region that gets space shrinks FChartRect
		/// before the next one is placed, and later steps read the shrunk value through ChartRect.
		/// </summary>
		protected internal virtual void InternalDraw(TCanvas Canvas, TRect ARect) {
			// Margins are removed first, so every later step works inside the margin area.
			FChartRect = RSChartPanel.ModifyRectByMargins(ARect, Margins, true);
			TRect SpaceRect;
			// Adds BevelWidth for each bevel cut that is not bvNone, plus BorderWidth when a
			// border style is set. For example, BevelWidth 2, a raised outer bevel, no inner bevel
			// and no border give 2, and the rect shrinks by 2 on every side.
			Int32 BevelOffset = (Int32)BevelWidth * ((BevelOuter != TBevelCut.bvNone) ? 1 : 0) + (Int32)BevelWidth * ((BevelInner != TBevelCut.bvNone) ? 1 : 0) + (Int32)BorderWidth * ((BorderStyle != TBorderStyle.bsNone) ? 1 : 0);
			if (BevelOffset > 0) {
				Windows.InflateRect(ref FChartRect, -BevelOffset, -BevelOffset);
			}
			// DrawRect keeps the area after margins and bevels. Background, gradient, footer width
			// and foreground use it, so they cover space later taken by the header, legend or
			// axes.
			TRect DrawRect = ChartRect;
			// Background is painted before the gradient, so a visible gradient is drawn over it.
			if (Background.Visible) {
				Background.Draw(Canvas, DrawRect);
			}
			if (Gradient.Visible) {
				Gradient.Draw(Canvas, DrawRect);
			}
			if (Header.Visible) {
				// The header takes its Height off the top, and it is drawn from the control's
				// origin (0,0) to the new top. For example, top 10 and height 20 move the top to
				// 30 and draw the header in (0,0)-(Right,30).
				FChartRect.Top = ChartRect.Top + Header.Height;
				Header.Draw(Canvas, Types.Rect(0, 0, ChartRect.Right, ChartRect.Top));
			}
			if (Footer.Visible) {
				// The footer takes its Height off the bottom and is drawn from x 0 to
				// DrawRect.Right, between the new bottom and DrawRect.Bottom.
				FChartRect.Bottom = ChartRect.Bottom - Footer.Height;
				Footer.Draw(Canvas, Types.Rect(0, ChartRect.Bottom, DrawRect.Right, DrawRect.Bottom));
			}
			// Snapshot taken after the header and footer but before the legend. The legend is
			// later drawn inside this area, even when it has cut space out of ChartRect.
			TRect ChartBorder = ChartRect;
			// A legend with no lines gets no space here and is not drawn below.
			if (Legend.Visible && Legend.Lines.Count > 0) {
				// An overlay legend takes no space and is drawn over the plot. Otherwise the plot
				// keeps the part of ChartRect beyond the legend's bounds. For laLeft, a legend
				// whose Right is 120 moves the plot's left edge to 120, and its top to the
				// legend's top.
				if (! Legend.Overlay) {
					TRect LegendRect = Legend.BoundsRect(Canvas, ChartRect, ref BevelOffset);
					switch (Legend.Align) {
						case TRSLegendAlignment.laLeft:
							FChartRect = Types.Rect(LegendRect.Right, LegendRect.Top, ChartRect.Right, ChartRect.Bottom);
							break;
						case TRSLegendAlignment.laRight:
							FChartRect = Types.Rect(ChartRect.Left, LegendRect.Top, LegendRect.Left, ChartRect.Bottom);
							break;
						case TRSLegendAlignment.laBottom:
							// For top and bottom alignment, the plot takes the legend's horizontal
							// extent and ends at the legend's top edge (bottom case) or starts at
							// its bottom edge (top case).
							FChartRect = Types.Rect(LegendRect.Left, ChartRect.Top, LegendRect.Right, LegendRect.Top);
							break;
						case TRSLegendAlignment.laTop:
							FChartRect = Types.Rect(LegendRect.Left, LegendRect.Bottom, LegendRect.Right, ChartRect.Bottom);
							break;
					}
				}
			}
			// Used as four edge widths, not as a rectangle: 10 pixels on each side by default.
			// Each side is replaced by the axis thickness when that axis is visible and has
			// InwardPosition 0.
			SpaceRect = Types.Rect(10, 10, 10, 10);
			// CalculateBounds runs for every axis, visible or not, before its Width or Height is
			// read. All four are measured against the same ChartRect.
			LeftAxis.CalculateBounds(Canvas, ChartRect);
			if (LeftAxis.Visible && LeftAxis.InwardPosition == 0) {
				SpaceRect.Left = (Int32)LeftAxis.Width;
			}
			TopAxis.CalculateBounds(Canvas, ChartRect);
			if (TopAxis.Visible && TopAxis.InwardPosition == 0) {
				SpaceRect.Top = (Int32)TopAxis.Height;
			}
			RightAxis.CalculateBounds(Canvas, ChartRect);
			if (RightAxis.Visible && RightAxis.InwardPosition == 0) {
				SpaceRect.Right = (Int32)RightAxis.Width;
			}
			BottomAxis.CalculateBounds(Canvas, ChartRect);
			if (BottomAxis.Visible && BottomAxis.InwardPosition == 0) {
				SpaceRect.Bottom = (Int32)BottomAxis.Height;
			}
			// The chart background fills the inner plot area, inset by all four edge widths, and
			// receives the left and bottom axes.
			if (ChartBackground.Visible) {
				ChartBackground.Draw(Canvas, Types.Rect(ChartRect.Left + SpaceRect.Left, ChartRect.Top + SpaceRect.Top, ChartRect.Right - SpaceRect.Right, ChartRect.Bottom - SpaceRect.Bottom), LeftAxis, BottomAxis);
			}
			// Each axis gets a rect that reaches its own edge of ChartRect and stops at the other
			// three spacings. The bottom axis, for example, runs down to ChartRect.Bottom.
			if (BottomAxis.Visible) {
				BottomAxis.Draw(Canvas, Types.Rect(ChartRect.Left + SpaceRect.Left, ChartRect.Top + SpaceRect.Top, ChartRect.Right - SpaceRect.Right, ChartRect.Bottom));
			}
			if (TopAxis.Visible) {
				TopAxis.Draw(Canvas, Types.Rect(ChartRect.Left + SpaceRect.Left, ChartRect.Top, ChartRect.Right - SpaceRect.Right, ChartRect.Bottom - SpaceRect.Bottom));
			}
			if (LeftAxis.Visible) {
				LeftAxis.Draw(Canvas, Types.Rect(ChartRect.Left, ChartRect.Top + SpaceRect.Top, ChartRect.Right - SpaceRect.Right, ChartRect.Bottom - SpaceRect.Bottom));
			}
			if (RightAxis.Visible) {
				RightAxis.Draw(Canvas, Types.Rect(ChartRect.Left + SpaceRect.Left, ChartRect.Top + SpaceRect.Top, ChartRect.Right, ChartRect.Bottom - SpaceRect.Bottom));
			}
			// From here on, FChartRect is the plot area inside the axes. This is the value
			// ChartRect returns and the aspect-ratio helpers use after the draw.
			FChartRect = Types.Rect(ChartRect.Left + SpaceRect.Left, ChartRect.Top + SpaceRect.Top, ChartRect.Right - SpaceRect.Right, ChartRect.Bottom - SpaceRect.Bottom);
			// Charts are painted after the axes and chart background so they appear on top. The
			// legend and foreground follow, so they cover the charts.
			DrawCharts(Canvas, ChartRect);
			if (Legend.Visible && Legend.Lines.Count > 0) {
				Legend.Draw(Canvas, ChartBorder);
			}
			// The foreground layer is painted last, over the whole DrawRect.
			if (Foreground.Visible) {
				Foreground.Draw(Canvas, DrawRect);
			}
		}



		/// <summary>
		/// Builds one axis. Left and right axes get title angles of 90 and 270, and the other
		/// locations keep the default. At design time the title is set to the enum member's name,
		/// and only the left and bottom axes start visible. Every axis reports changes to
		/// SenderChanged.
		/// </summary>
		protected internal virtual TRSChartAxis CreateAxis(TRSChartAxisLocation Axis) {
			TRSChartAxis Result = new TRSChartAxis(this);
			switch (Axis) {
				case TRSChartAxisLocation.caLeft:
					Result.Title.Angle = 90;
					break;
				case TRSChartAxisLocation.caRight:
					Result.Title.Angle = 270;
					break;
			}
			Result.Location = Axis;
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) {
				Result.Title.Text = TypInfo.GetEnumName(typeof(TRSChartAxisLocation), (SByte)Axis);
				switch (Axis) {
					case TRSChartAxisLocation.caLeft:
					case TRSChartAxisLocation.caBottom:
						Result.Visible = true;
						break;
					default:
						Result.Visible = false;
						break;
				}
			}
			Result.set_OnChange(this.SenderChanged);
			return Result;
		}



		/// <summary>
		/// The gradient reports changes to SenderChanged like every other owned part.
		/// </summary>
		protected internal virtual TRSChartGradient CreateGradient() {
			TRSChartGradient Result = new TRSChartGradient();
			Result.set_OnChange(this.SenderChanged);
			return Result;
		}



		/// <summary>
		/// The constructor calls this twice: ("Footer", false) for the footer and ("Chart", true)
		/// for the header. The flag goes into the header's constructor.
		/// </summary>
		protected internal virtual TRSChartHeader CreateHeader(String Title, Boolean IsHeader) {
			TRSChartHeader Result = new TRSChartHeader(this, IsHeader);
			Result.Text = Title;
			Result.set_OnChange(this.SenderChanged);
			return Result;
		}



		protected internal virtual TRSChartLegend CreateLegend() {
			TRSChartLegend Result = new TRSChartLegend(this);
			Result.set_OnChange(this.SenderChanged);
			return Result;
		}



		/// <summary>
		/// The shadow starts with Size 2.
		/// </summary>
		protected internal virtual TRSChartShadow CreateShadow() {
			TRSChartShadow Result = new TRSChartShadow();
			Result.Size = 2;
			Result.set_OnChange(this.SenderChanged);
			return Result;
		}



		/// <summary>
		/// With IsForeground true, the layer starts transparent and hidden; otherwise it starts
		/// opaque and visible. The constructor passes true for both the foreground and the chart
		/// background. The brush takes the panel's Color at the moment the layer is created.
		/// </summary>
		protected internal virtual TRSChartLayer CreateLayer(Boolean IsForeground) {
			TRSChartLayer Result = new TRSChartLayer();
			Result.Transparent = IsForeground;
			Result.Visible = ! IsForeground;
			Result.Brush.Color = Color;
			Result.set_OnChange(this.SenderChanged);
			return Result;
		}



		/// <summary>
		/// Only raises OnChange. Callers that also need a repaint call Invalidate themselves.
		/// </summary>
		protected internal virtual void Changed() {
			if (FOnChange != null) {
				FOnChange(this);
			}
		}



		/// <summary>
		/// Raises OnChartChange, marks the legend for update, requests a repaint and raises
		/// OnChange. The legend flag stays set once true. It also becomes true when the legend is
		/// not listing charts and the item is the active chart. The ternary only restates the OR.
		/// </summary>
		protected internal virtual void Changed(TRSCustomChart Item) {
			if (FOnChartChange != null) {
				FOnChartChange(this, Item);
			}
			Legend.NeedsUpdate = (Boolean)((Legend.NeedsUpdate || (! Legend.IsShowingCharts() && Equals(Item, Charts.ActiveChart))) ? true : false);
			Invalidate();
			Changed();
		}



		/// <summary>
		/// Paints all visible charts inside ARect. The clip region is selected only when drawing to
		/// the panel's own Canvas. The finally block clears clipping on whichever canvas was passed
		/// and deletes the region, even when a chart's Draw throws.
		/// </summary>
		protected internal virtual void DrawCharts(TCanvas Canvas, TRect ARect) {
			Boolean Result = true;
			if (FOnDrawingCharts != null) {
				FOnDrawingCharts(this, Canvas, ARect, ref Result);
			}
			if (Result) {
				IntPtr PolyState = Windows.CreateRectRgn(ARect.Left, ARect.Top, ARect.Right, ARect.Bottom);
				try {
					if (Equals(Canvas, this.Canvas)) {
						Windows.SelectClipRgn(Canvas.Handle, PolyState);
					}
					// Charts are painted in list order, so a later chart covers an earlier one.
					// IsVisible() decides which ones are skipped.
					Int32 forLimit = this.Charts.Count - 1;
					for (Int32 i = 0; i <= forLimit; i++) {
						if (this.Charts[i].IsVisible()) {
							this.Charts[i].Draw(Canvas, ARect);
						}
					}
				} finally {
					Windows.SelectClipRgn(Canvas.Handle, IntPtr.Zero);
					Windows.DeleteObject(PolyState);
				}
				// Raised after the clip region is gone, so the handler can paint anywhere on the
				// canvas.
				if (FOnDrawCharts != null) {
					FOnDrawCharts(this, Canvas, ARect);
				}
			}
		}



		/// <summary>
		/// Common OnChange target for every owned part and for the panel font. When the sender is
		/// the panel Font, its settings are passed into eleven delta fonts: header, footer, legend,
		/// and the label and title fonts of the four axes. Any sender then causes a repaint and
		/// OnChange.
		/// </summary>
		protected internal virtual void SenderChanged(object Sender) {
			if (Equals(Sender, Font)) {
				(Header.Font as TRSDeltaFont).UpdateNonDelta(Font);
				(Footer.Font as TRSDeltaFont).UpdateNonDelta(Font);
				(Legend.Font as TRSDeltaFont).UpdateNonDelta(Font);
				(BottomAxis.Labels.Font as TRSDeltaFont).UpdateNonDelta(Font);
				(BottomAxis.Title.Font as TRSDeltaFont).UpdateNonDelta(Font);
				(TopAxis.Labels.Font as TRSDeltaFont).UpdateNonDelta(Font);
				(TopAxis.Title.Font as TRSDeltaFont).UpdateNonDelta(Font);
				(LeftAxis.Labels.Font as TRSDeltaFont).UpdateNonDelta(Font);
				(LeftAxis.Title.Font as TRSDeltaFont).UpdateNonDelta(Font);
				(RightAxis.Labels.Font as TRSDeltaFont).UpdateNonDelta(Font);
				(RightAxis.Title.Font as TRSDeltaFont).UpdateNonDelta(Font);
			}
			Invalidate();
			Changed();
		}



		/// <summary>
		/// Raises the value event and then runs Changed(Item), so a value change repaints the panel
		/// and may mark the legend for update.
		/// </summary>
		protected internal virtual void ValueChanged(TRSCustomChart Item, TRSChartValue Value) {
			if (FOnChartValueChange != null) {
				FOnChartValueChange(this, Item, Value);
			}
			Changed(Item);
		}



		/// <summary>
		/// Only raises the event. No repaint or OnChange happens here.
		/// </summary>
		protected internal virtual void ValueSelectionChanged(TRSCustomChart Item, TRSChartValue Value) {
			if (FOnChartValueSelectionChange != null) {
				FOnChartValueSelectionChange(this, Item, Value);
			}
		}



		/// <summary>
		/// Only raises the event, like ValueSelectionChanged, without repainting.
		/// </summary>
		protected internal virtual void ValueVisibleChanged(TRSCustomChart Item, TRSChartValue Value) {
			if (FOnChartValueVisibleChange != null) {
				FOnChartValueVisibleChange(this, Item, Value);
			}
		}



		/// <summary>
		/// Maps the enum to the owned axis, and returns null for any value other than bottom or
		/// top.
		/// </summary>
		protected internal TRSChartAxis GetAxis(THorizontalAxis HAxis) {
			TRSChartAxis Result;
			switch (HAxis) {
				case THorizontalAxis.haBottomAxis:
					Result = BottomAxis;
					break;
				case THorizontalAxis.haTopAxis:
					Result = TopAxis;
					break;
				default:
					Result = null;
					break;
			}
			return Result;
		}



		/// <summary>
		/// Returns the left or right axis, and null for any other value.
		/// </summary>
		protected internal TRSChartAxis GetAxis(TVerticalAxis VAxis) {
			TRSChartAxis Result;
			switch (VAxis) {
				case TVerticalAxis.vaLeftAxis:
					Result = LeftAxis;
					break;
				case TVerticalAxis.vaRightAxis:
					Result = RightAxis;
					break;
				default:
					Result = null;
					break;
			}
			return Result;
		}



		/// <summary>
		/// With no handler, Strings is left as it was passed in.
		/// </summary>
		protected internal virtual void GetLegendStrings(TStrings Strings) {
			if (FOnGetLegendStrings != null) {
				FOnGetLegendStrings(this, Strings);
			}
		}



		/// <summary>
		/// After the base handling, repaints only when the component is a chart in this panel's
		/// list. Other charts are ignored.
		/// </summary>
		protected internal override void Notification(Component AComponent, TOperation Operation) {
			base.Notification(AComponent, Operation);
			if (AComponent is TRSCustomChart) {
				if (Charts.IndexOf(AComponent as TRSCustomChart) > -1) {
					this.Invalidate();
				}
			}
		}



		/// <summary>
		/// Marks the legend as needing an update when it already did, when it lists charts, or when
		/// the chart is the active one. It never clears the flag.
		/// </summary>
		protected internal virtual void UpdateLegend(TRSCustomChart Chart) {
			Legend.NeedsUpdate = (Boolean)((Legend.NeedsUpdate || Legend.IsShowingCharts() || Equals(Charts.ActiveChart, Chart)) ? true : false);
		}



		/// <summary>
		/// The chart list is told first, then the legend flag is updated. Changed runs only when
		/// the chart's UpdateCount is 0, so a change made inside an update does not repaint or
		/// raise events here.
		/// </summary>
		protected internal virtual void VisibleChanged(TRSCustomChart Item) {
			Charts.VisibleChanged(Item);
			this.UpdateLegend(Item);
			if (Item.UpdateCount == 0) {
				Changed(Item);
			}
		}



		/// <summary>
		/// Paints the whole client area onto the panel's own canvas after the base panel has
		/// painted, which also makes DrawCharts apply its clip region.
		/// </summary>
		protected internal override void Paint() {
			base.Paint();
			Draw(Canvas, ClientRect);
		}



		/// <summary>
		/// Hooks the font first, then creates every owned part, each wired to SenderChanged. The
		/// size is set last, after all parts exist.
		/// </summary>
		public TRSCustomChartPanel(Component AOwner) : base(AOwner) {
			Font.OnChange = this.SenderChanged;
			Caption = "";
			FBottomAxis = CreateAxis(TRSChartAxisLocation.caBottom);
			FLeftAxis = CreateAxis(TRSChartAxisLocation.caLeft);
			FRightAxis = CreateAxis(TRSChartAxisLocation.caRight);
			FTopAxis = CreateAxis(TRSChartAxisLocation.caTop);
			FBackground = CreateLayer(false);
			FChartBackground = CreateLayer(true);
			FForeground = CreateLayer(true);
			FFooter = CreateHeader("Footer", false);
			FHeader = CreateHeader("Chart", true);
			FMargins = new TRSObjectRect();
			FMargins.BoundsRect = RSChartPanel.DefaultMarginsRect();
			FMargins.OnChange = this.SenderChanged;
			FLegend = CreateLegend();
			FChartShadow = CreateShadow();
			FGradient = CreateGradient();
			FCharts = new TRSChartList(this);
			// Default gestures are left-drag to zoom, Alt+left-drag to pan, Ctrl+left-drag to
			// select and Shift for proportional boxes. Selection is not in UserActions, so
			// Ctrl+left-drag does nothing until it is enabled.
			FUserActions = TChartUserActions.cuaZoom | TChartUserActions.cuaPan;
			FUserZoom = TShiftState.ssLeft;
			FUserPan = TShiftState.ssLeft | TShiftState.ssAlt;
			FUserSelect = TShiftState.ssLeft | TShiftState.ssCtrl;
			FUserProportional = TShiftState.ssShift;
			FSelectionColor = TColor.clActiveBorder;
			Width = 400;
			Height = 300;
		}



		/// <summary>
		/// Runs once, guarded by Disposed_. Handlers are cleared first because the per-part setters
		/// dereference parts that are freed a few lines later.
		/// </summary>
		public override void Destroy() {
			if (! Disposed_) {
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
				// The chart list is emptied before the owned parts are freed, and the list itself
				// is freed afterwards.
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
				// The base destroy runs after all owned parts are freed, and the flag is set last.
				base.Destroy();
				Disposed_ = true;
			}
		}



		/// <summary>
		/// Public drawing entry point, also usable with another canvas. Only the panel's own Canvas
		/// gets chart clipping in DrawCharts.
		/// </summary>
		public virtual void Draw([In] TCanvas Canvas, TRect ARect) {
			if (this.Drawing(Canvas, ARect)) {
				this.InternalDraw(Canvas, ARect);
				this.Drawn(Canvas, ARect);
			}
		}



		/// <summary>
		/// Returns client coordinates of the control, not coordinates relative to ChartRect.
		/// </summary>
		public TPoint ScreenToChart(TPoint Pt) {
			TPoint Result = ScreenToClient(Pt);
			return Result;
		}



		/// <summary>
		/// Each pixel coordinate is converted by its own axis: X by XAxis and Y by YAxis.
		/// </summary>
		public TRSPoint PointToAxesPoint(TPoint Pt, TRSChartAxis XAxis, TRSChartAxis YAxis) {
			TRSPoint Result = RSGraphics.RSPoint(XAxis.PixelToAxis(Pt.X, false), YAxis.PixelToAxis(Pt.Y, false));
			return Result;
		}



		/// <summary>
		/// TopLeft is built from the pixel bottom-left corner and BottomRight from the pixel
		/// top-right corner. Pixel rect (10,20,110,80) gives TopLeft from (10,80) and BottomRight
		/// from (110,20).
		/// </summary>
		public TRSRect RectToAxesRect(TRect ARect, TRSChartAxis XAxis, TRSChartAxis YAxis) {
			TRSRect Result = default(TRSRect);
			Result.TopLeft = this.PointToAxesPoint(Types.Point(ARect.Left, ARect.Bottom), XAxis, YAxis);
			Result.BottomRight = this.PointToAxesPoint(Types.Point(ARect.Right, ARect.Top), XAxis, YAxis);
			return Result;
		}



		/// <summary>
		/// Horizontal movement goes to the bottom or top axis and vertical movement to the left or
		/// right axis, never to both axes of a pair. OnPan fires once, after both.
		/// </summary>
		public virtual void Pan(Int32 MoveX, Int32 MoveY, Boolean UseBottomAxis = true, Boolean UseLeftAxis = true) {
			if (UseBottomAxis) {
				BottomAxis.Pan(MoveX);
			} else {
				TopAxis.Pan(MoveX);
			}
			if (UseLeftAxis) {
				LeftAxis.Pan(MoveY);
			} else {
				RightAxis.Pan(MoveY);
			}
			if (get_OnPan() != null) {
				get_OnPan()(this);
			}
		}



		/// <summary>
		/// Same routing as the integer overload, but with fractional movement. MouseMove calls the
		/// integer overload.
		/// </summary>
		public virtual void Pan(Double MoveX, Double MoveY, Boolean UseBottomAxis = true, Boolean UseLeftAxis = true) {
			if (UseBottomAxis) {
				BottomAxis.Pan(MoveX);
			} else {
				TopAxis.Pan(MoveX);
			}
			if (UseLeftAxis) {
				LeftAxis.Pan(MoveY);
			} else {
				RightAxis.Pan(MoveY);
			}
			if (get_OnPan() != null) {
				get_OnPan()(this);
			}
		}



		/// <summary>
		/// Passes the rect and action to every chart whose Visible property is set. DrawCharts uses
		/// IsVisible() instead.
		/// </summary>
		public virtual void Select(TRect SelectionRect, TRSChartSelectionAction Action) {
			Int32 forLimit = this.Charts.Count - 1;
			for (Int32 i = 0; i <= forLimit; i++) {
				if (this.Charts[i].Visible) {
					this.Charts[i].Select(SelectionRect, Action);
				}
			}
		}



		/// <summary>
		/// The same pixel rect goes to one horizontal and one vertical axis. OnZoom fires once,
		/// after both.
		/// </summary>
		public virtual void Zoom([In] TRect ClientRect, Boolean UseBottomAxis = true, Boolean UseLeftAxis = true) {
			if (UseBottomAxis) {
				BottomAxis.Zoom(ClientRect);
			} else {
				TopAxis.Zoom(ClientRect);
			}
			if (UseLeftAxis) {
				LeftAxis.Zoom(ClientRect);
			} else {
				RightAxis.Zoom(ClientRect);
			}
			if (get_OnZoom() != null) {
				get_OnZoom()(this);
			}
		}



		/// <summary>
		/// Overload that takes a rect in axis units. The routing and OnZoom are the same as the
		/// pixel overload.
		/// </summary>
		public virtual void Zoom([In] TRSRect ChartRect, Boolean UseBottomAxis = true, Boolean UseLeftAxis = true) {
			if (UseBottomAxis) {
				BottomAxis.Zoom(ChartRect);
			} else {
				TopAxis.Zoom(ChartRect);
			}
			if (UseLeftAxis) {
				LeftAxis.Zoom(ChartRect);
			} else {
				RightAxis.Zoom(ChartRect);
			}
			if (get_OnZoom() != null) {
				get_OnZoom()(this);
			}
		}



		/// <summary>
		/// Resets one horizontal and one vertical axis, then raises OnUnzoom. MouseUp calls it with
		/// the defaults, bottom and left.
		/// </summary>
		public void Unzoom(Boolean UseBottomAxis = true, Boolean UseLeftAxis = true) {
			if (UseBottomAxis) {
				BottomAxis.Unzoom();
			} else {
				TopAxis.Unzoom();
			}
			if (UseLeftAxis) {
				LeftAxis.Unzoom();
			} else {
				RightAxis.Unzoom();
			}
			if (get_OnUnzoom() != null) {
				get_OnUnzoom()(this);
			}
		}




		/// <summary>
		/// Height over width of the last computed plot rect, as a positive number. A 200-high,
		/// 400-wide plot gives 0.5. A zero width gives infinity or NaN, which becomes
		/// OverflowException. MouseMove uses this helper.
		/// </summary>
		private static double ChartAspectRatio([In] TRSCustomChartPanel Self) {
			double Result;
			double Ratio = (double)(Self.ChartRect.Bottom - Self.ChartRect.Top) / (Self.ChartRect.Right - Self.ChartRect.Left);
			if (Double.IsInfinity(Ratio) || Double.IsNaN(Ratio)) {
				throw new OverflowException();
			}
			Result = System.Math.Abs(Ratio);
			return Result;
		}



		/// <summary>
		/// Same computation as ChartAspectRatio. MouseUp uses this one.
		/// </summary>
		private static double ChartAspectRatioAlt([In] TRSCustomChartPanel Self) {
			double Result;
			double Ratio = (double)(Self.ChartRect.Bottom - Self.ChartRect.Top) / (Self.ChartRect.Right - Self.ChartRect.Left);
			if (Double.IsInfinity(Ratio) || Double.IsNaN(Ratio)) {
				throw new OverflowException();
			}
			Result = System.Math.Abs(Ratio);
			return Result;
		}



		/// <summary>
		/// Re-exposes the inherited canvas as read-only and hidden from the property browser. Paint
		/// and DrawSelectionBox draw through it.
		/// </summary>
		[Browsable(false)]
		public new TCanvas Canvas {
			get {
				TCanvas Result = base.Canvas;
				return Result;
			}
		}



		/// <summary>
		/// The properties from here on re-declare inherited members with new and only read or write
		/// the base value. Those marked Browsable(false) are hidden from the property browser but
		/// still work in code.
		/// </summary>
		[Browsable(false)]
		public new TAlign Align {
			get {
				TAlign Result = base.Align;
				return Result;
			}
			set {
				base.Align = value;
			}
		}



		[Browsable(false)]
		public new TAlignment Alignment {
			get {
				TAlignment Result = base.Alignment;
				return Result;
			}
			set {
				base.Alignment = value;
			}
		}



		public new TAnchors Anchors {
			get {
				TAnchors Result = base.Anchors;
				return Result;
			}
			set {
				base.Anchors = value;
			}
		}



		/// <summary>
		/// The stored_* methods return the base class's decision on whether the matching property
		/// is saved.
		/// </summary>
		public new Boolean stored_Anchors() {
			Boolean Result = base.stored_Anchors();
			return Result;
		}


		[Browsable(false)]
		public new Boolean AutoSize {
			get {
				Boolean Result = base.AutoSize;
				return Result;
			}
			set {
				base.AutoSize = value;
			}
		}



		public new TBiDiMode BiDiMode {
			get {
				TBiDiMode Result = base.BiDiMode;
				return Result;
			}
			set {
				base.BiDiMode = value;
			}
		}



		public new Boolean stored_BiDiMode() {
			Boolean Result = base.stored_BiDiMode();
			return Result;
		}


		[Browsable(false)]
		public new TSizeConstraints Constraints {
			get {
				TSizeConstraints Result = base.Constraints;
				return Result;
			}
			[param: In]
			set {
				base.Constraints = value;
			}
		}



		public new Boolean Enabled {
			get {
				Boolean Result = base.Enabled;
				return Result;
			}
			set {
				base.Enabled = value;
			}
		}



		public new Boolean stored_Enabled() {
			Boolean Result = base.stored_Enabled();
			return Result;
		}


		[Browsable(false)]
		public new Boolean Locked {
			get {
				Boolean Result = base.Locked;
				return Result;
			}
			set {
				base.Locked = value;
			}
		}



		public new Boolean ShowHint {
			get {
				Boolean Result = base.ShowHint;
				return Result;
			}
			set {
				base.ShowHint = value;
			}
		}



		public new Boolean stored_ShowHint() {
			Boolean Result = base.stored_ShowHint();
			return Result;
		}


		[Browsable(false)]
		public new TTabOrder TabOrder {
			get {
				TTabOrder Result = base.TabOrder;
				return Result;
			}
			set {
				base.TabOrder = value;
			}
		}



		[Browsable(false)]
		public new Boolean TabStop {
			get {
				Boolean Result = base.TabStop;
				return Result;
			}
			set {
				base.TabStop = value;
			}
		}



		public new Boolean Visible {
			get {
				Boolean Result = base.Visible;
				return Result;
			}
			set {
				base.Visible = value;
			}
		}



		public new Boolean stored_Visible() {
			Boolean Result = base.stored_Visible();
			return Result;
		}


		/// <summary>
		/// InternalDraw does not read Color. CreateLayer copies it into a layer brush only when the
		/// layer is built.
		/// </summary>
		public new TColor Color {
			get {
				TColor Result = base.Color;
				return Result;
			}
			set {
				base.Color = value;
			}
		}



		public new Boolean stored_Color() {
			Boolean Result = base.stored_Color();
			return Result;
		}


		[Browsable(false)]
		public new TDragKind DragKind {
			get {
				TDragKind Result = base.DragKind;
				return Result;
			}
			set {
				base.DragKind = value;
			}
		}



		[Browsable(false)]
		public new TCursor DragCursor {
			get {
				TCursor Result = base.DragCursor;
				return Result;
			}
			set {
				base.DragCursor = value;
			}
		}



		[Browsable(false)]
		public new TDragMode DragMode {
			get {
				TDragMode Result = base.DragMode;
				return Result;
			}
			set {
				base.DragMode = value;
			}
		}



		/// <summary>
		/// SenderChanged recognises font changes by comparing its sender with the current value of
		/// this property.
		/// </summary>
		public new TFont Font {
			get {
				TFont Result = base.Font;
				return Result;
			}
			set {
				base.Font = value;
			}
		}



		public new Boolean stored_Font() {
			Boolean Result = base.stored_Font();
			return Result;
		}


		[Browsable(false)]
		public new Boolean ParentBiDiMode {
			get {
				Boolean Result = base.ParentBiDiMode;
				return Result;
			}
			set {
				base.ParentBiDiMode = value;
			}
		}



		[Browsable(false)]
		public new Boolean ParentColor {
			get {
				Boolean Result = base.ParentColor;
				return Result;
			}
			set {
				base.ParentColor = value;
			}
		}



		[Browsable(false)]
		public new Boolean ParentFont {
			get {
				Boolean Result = base.ParentFont;
				return Result;
			}
			set {
				base.ParentFont = value;
			}
		}



		[Browsable(false)]
		public new Boolean ParentShowHint {
			get {
				Boolean Result = base.ParentShowHint;
				return Result;
			}
			set {
				base.ParentShowHint = value;
			}
		}



		[Browsable(false)]
		public new TPopupMenu PopupMenu {
			get {
				TPopupMenu Result = base.PopupMenu;
				return Result;
			}
			set {
				base.PopupMenu = value;
			}
		}



		[Browsable(false)]
		public new TScalingFlags ScalingFlags {
			get {
				TScalingFlags Result = base.ScalingFlags;
				return Result;
			}
			set {
				base.ScalingFlags = value;
			}
		}



		[Browsable(false)]
		public new TBevelEdges BevelEdges {
			get {
				TBevelEdges Result = base.BevelEdges;
				return Result;
			}
			[param: In]
			set {
				base.BevelEdges = value;
			}
		}



		[Browsable(false)]
		public new TBevelKind BevelKind {
			get {
				TBevelKind Result = base.BevelKind;
				return Result;
			}
			[param: In]
			set {
				base.BevelKind = value;
			}
		}



		public new Boolean Ctl3D {
			get {
				Boolean Result = base.Ctl3D;
				return Result;
			}
			set {
				base.Ctl3D = value;
			}
		}



		public new Boolean stored_Ctl3D() {
			Boolean Result = base.stored_Ctl3D();
			return Result;
		}


		[Browsable(false)]
		public new Boolean DockSite {
			get {
				Boolean Result = base.DockSite;
				return Result;
			}
			set {
				base.DockSite = value;
			}
		}



		[Browsable(false)]
		public new IDockManager DockManager {
			get {
				IDockManager Result = base.DockManager;
				return Result;
			}
			set {
				base.DockManager = value;
			}
		}



		[Browsable(false)]
		public new TImeMode ImeMode {
			get {
				TImeMode Result = base.ImeMode;
				return Result;
			}
			set {
				base.ImeMode = value;
			}
		}



		[Browsable(false)]
		[TImeName]
		public new String ImeName {
			[return: TImeName]
			get {
				String Result = base.ImeName;
				return Result;
			}
			[param: TImeName]
			set {
				base.ImeName = value;
			}
		}



		public new Boolean ParentBackground {
			get {
				Boolean Result = base.ParentBackground;
				return Result;
			}
			set {
				base.ParentBackground = value;
			}
		}



		public new Boolean stored_ParentBackground() {
			Boolean Result = base.stored_ParentBackground();
			return Result;
		}


		[Browsable(false)]
		public new Boolean ParentCtl3D {
			get {
				Boolean Result = base.ParentCtl3D;
				return Result;
			}
			set {
				base.ParentCtl3D = value;
			}
		}



		[Browsable(false)]
		public new Boolean UseDockManager {
			get {
				Boolean Result = base.UseDockManager;
				return Result;
			}
			set {
				base.UseDockManager = value;
			}
		}



		/// <summary>
		/// Hidden from the browser, but InternalDraw still reads the bevel and border settings to
		/// compute its inset.
		/// </summary>
		[Browsable(false)]
		public new TBevelCut BevelInner {
			get {
				TBevelCut Result = base.BevelInner;
				return Result;
			}
			set {
				base.BevelInner = value;
			}
		}



		[Browsable(false)]
		public new TBevelCut BevelOuter {
			get {
				TBevelCut Result = base.BevelOuter;
				return Result;
			}
			set {
				base.BevelOuter = value;
			}
		}



		[Browsable(false)]
		public new TBevelWidth BevelWidth {
			get {
				TBevelWidth Result = base.BevelWidth;
				return Result;
			}
			set {
				base.BevelWidth = value;
			}
		}



		[Browsable(false)]
		public new TBorderWidth BorderWidth {
			get {
				TBorderWidth Result = base.BorderWidth;
				return Result;
			}
			set {
				base.BorderWidth = value;
			}
		}



		[Browsable(false)]
		public new TBorderStyle BorderStyle {
			get {
				TBorderStyle Result = base.BorderStyle;
				return Result;
			}
			set {
				base.BorderStyle = value;
			}
		}



		/// <summary>
		/// Read-only and valid only after a draw, because InternalDraw is what fills it.
		/// </summary>
		[Browsable(false)]
		public TRect ChartRect {
			get {
				TRect Result = FChartRect;
				return Result;
			}
		}



		/// <summary>
		/// The part properties below return the owned instance. Their setters copy into that
		/// instance through the Set* methods instead of replacing it.
		/// </summary>
		[Browsable(false)]
		public TRSChartShadow ChartShadow {
			get {
				TRSChartShadow Result = FChartShadow;
				return Result;
			}
			[param: In]
			set {
				SetChartShadow(value);
			}
		}



		[Browsable(false)]
		public TRSChartLayer Background {
			get {
				TRSChartLayer Result = FBackground;
				return Result;
			}
			[param: In]
			set {
				SetBackground(value);
			}
		}



		[Browsable(false)]
		public TRSChartLayer ChartBackground {
			get {
				TRSChartLayer Result = FChartBackground;
				return Result;
			}
			[param: In]
			set {
				SetChartBackground(value);
			}
		}



		[Browsable(false)]
		public TRSChartLayer Foreground {
			get {
				TRSChartLayer Result = FForeground;
				return Result;
			}
			[param: In]
			set {
				SetForeground(value);
			}
		}



		[Browsable(false)]
		public TRSChartAxis BottomAxis {
			get {
				TRSChartAxis Result = FBottomAxis;
				return Result;
			}
			[param: In]
			set {
				SetBottomAxis(value);
			}
		}



		[Browsable(false)]
		public TRSChartAxis TopAxis {
			get {
				TRSChartAxis Result = FTopAxis;
				return Result;
			}
			[param: In]
			set {
				SetTopAxis(value);
			}
		}



		[Browsable(false)]
		public TRSChartAxis LeftAxis {
			get {
				TRSChartAxis Result = FLeftAxis;
				return Result;
			}
			[param: In]
			set {
				SetLeftAxis(value);
			}
		}



		[Browsable(false)]
		public TRSChartAxis RightAxis {
			get {
				TRSChartAxis Result = FRightAxis;
				return Result;
			}
			[param: In]
			set {
				SetRightAxis(value);
			}
		}



		/// <summary>
		/// Read-only: the list instance itself never changes, but its contents can.
		/// </summary>
		[Browsable(false)]
		public TRSChartList Charts {
			get {
				TRSChartList Result = FCharts;
				return Result;
			}
		}



		[Browsable(false)]
		public TRSChartGradient Gradient {
			get {
				TRSChartGradient Result = FGradient;
				return Result;
			}
			[param: In]
			set {
				SetGradient(value);
			}
		}



		/// <summary>
		/// Margins is the only part property here not hidden from the browser. stored_Margins saves
		/// it only when it differs from the default.
		/// </summary>
		public TRSObjectRect Margins {
			get {
				TRSObjectRect Result = FMargins;
				return Result;
			}
			[param: In]
			set {
				SetMargins(value);
			}
		}



		public Boolean stored_Margins() {
			Boolean Result = IsMarginsStored();
			return Result;
		}


		[Browsable(false)]
		public TRSChartHeader Footer {
			get {
				TRSChartHeader Result = FFooter;
				return Result;
			}
			[param: In]
			set {
				SetFooter(value);
			}
		}



		[Browsable(false)]
		public TRSChartHeader Header {
			get {
				TRSChartHeader Result = FHeader;
				return Result;
			}
			[param: In]
			set {
				SetHeader(value);
			}
		}



		[Browsable(false)]
		public TRSChartLegend Legend {
			get {
				TRSChartLegend Result = FLegend;
				return Result;
			}
			[param: In]
			set {
				SetLegend(value);
			}
		}



		/// <summary>
		/// Each add replaces the single stored handler instead of adding to a list, and remove
		/// clears it whatever delegate is passed. Adding handlers A and then B leaves only B. The
		/// other events in this class follow the same pattern.
		/// </summary>
		[Browsable(false)]
		public event TNotifyEvent OnChange {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnChange(value);
			}
			remove {
				set_OnChange(null);
			}
		}


		/// <summary>
		/// Raised by Changed(Item) before the legend flag, repaint and OnChange.
		/// </summary>
		[Browsable(false)]
		public event TRSChartEvent OnChartChange {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnChartChange(value);
			}
			remove {
				set_OnChartChange(null);
			}
		}


		[Browsable(false)]
		public event TRSChartValueEvent OnChartValueChange {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnChartValueChange(value);
			}
			remove {
				set_OnChartValueChange(null);
			}
		}


		[Browsable(false)]
		public event TRSChartValueEvent OnChartValueSelectionChange {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnChartValueSelectionChange(value);
			}
			remove {
				set_OnChartValueSelectionChange(null);
			}
		}


		[Browsable(false)]
		public event TRSChartValueEvent OnChartValueVisibleChange {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnChartValueVisibleChange(value);
			}
			remove {
				set_OnChartValueVisibleChange(null);
			}
		}


		[Browsable(false)]
		public event TGetStringsEvent OnGetLegendStrings {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnGetLegendStrings(value);
			}
			remove {
				set_OnGetLegendStrings(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawingEvent OnDrawing {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawing(value);
			}
			remove {
				set_OnDrawing(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawEvent OnDraw {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDraw(value);
			}
			remove {
				set_OnDraw(null);
			}
		}


		/// <summary>
		/// Pairs with OnDrawCharts around DrawCharts. Unlike OnDrawing, it can cancel only the
		/// chart painting.
		/// </summary>
		[Browsable(false)]
		public event TRSChartDrawingEvent OnDrawingCharts {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawingCharts(value);
			}
			remove {
				set_OnDrawingCharts(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawEvent OnDrawCharts {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawCharts(value);
			}
			remove {
				set_OnDrawCharts(null);
			}
		}


		/// <summary>
		/// Per-part draw events are stored on the owned part through the forwarding setters, not in
		/// panel fields.
		/// </summary>
		[Browsable(false)]
		public event TRSChartDrawingEvent OnDrawingChartShadow {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawingChartShadow(value);
			}
			remove {
				set_OnDrawingChartShadow(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawEvent OnDrawChartShadow {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawChartShadow(value);
			}
			remove {
				set_OnDrawChartShadow(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawingEvent OnDrawingBackground {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawingBackground(value);
			}
			remove {
				set_OnDrawingBackground(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawEvent OnDrawBackground {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawBackground(value);
			}
			remove {
				set_OnDrawBackground(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawingEvent OnDrawingChartBackground {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawingChartBackground(value);
			}
			remove {
				set_OnDrawingChartBackground(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawEvent OnDrawChartBackground {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawChartBackground(value);
			}
			remove {
				set_OnDrawChartBackground(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawingEvent OnDrawingForeground {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawingForeground(value);
			}
			remove {
				set_OnDrawingForeground(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawEvent OnDrawForeground {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawForeground(value);
			}
			remove {
				set_OnDrawForeground(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawingEvent OnDrawingBottomAxis {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawingBottomAxis(value);
			}
			remove {
				set_OnDrawingBottomAxis(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawEvent OnDrawBottomAxis {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawBottomAxis(value);
			}
			remove {
				set_OnDrawBottomAxis(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawingEvent OnDrawingTopAxis {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawingTopAxis(value);
			}
			remove {
				set_OnDrawingTopAxis(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawEvent OnDrawTopAxis {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawTopAxis(value);
			}
			remove {
				set_OnDrawTopAxis(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawingEvent OnDrawingLeftAxis {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawingLeftAxis(value);
			}
			remove {
				set_OnDrawingLeftAxis(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawEvent OnDrawLeftAxis {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawLeftAxis(value);
			}
			remove {
				set_OnDrawLeftAxis(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawingEvent OnDrawingRightAxis {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawingRightAxis(value);
			}
			remove {
				set_OnDrawingRightAxis(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawEvent OnDrawRightAxis {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawRightAxis(value);
			}
			remove {
				set_OnDrawRightAxis(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawingEvent OnDrawingGradient {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawingGradient(value);
			}
			remove {
				set_OnDrawingGradient(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawEvent OnDrawGradient {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawGradient(value);
			}
			remove {
				set_OnDrawGradient(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawingEvent OnDrawingFooter {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawingFooter(value);
			}
			remove {
				set_OnDrawingFooter(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawEvent OnDrawFooter {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawFooter(value);
			}
			remove {
				set_OnDrawFooter(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawingEvent OnDrawingHeader {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawingHeader(value);
			}
			remove {
				set_OnDrawingHeader(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawEvent OnDrawHeader {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawHeader(value);
			}
			remove {
				set_OnDrawHeader(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawingEvent OnDrawingLegend {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawingLegend(value);
			}
			remove {
				set_OnDrawingLegend(null);
			}
		}


		[Browsable(false)]
		public event TRSChartDrawEvent OnDrawLegend {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnDrawLegend(value);
			}
			remove {
				set_OnDrawLegend(null);
			}
		}


		/// <summary>
		/// The pan, zoom and unzoom events fire after the axes have been updated, whether the call
		/// came from code or from a mouse drag.
		/// </summary>
		[Browsable(false)]
		public event TNotifyEvent OnPan {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnPan(value);
			}
			remove {
				set_OnPan(null);
			}
		}


		[Browsable(false)]
		public event TNotifyEvent OnZoom {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnZoom(value);
			}
			remove {
				set_OnZoom(null);
			}
		}


		[Browsable(false)]
		public event TNotifyEvent OnUnzoom {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnUnzoom(value);
			}
			remove {
				set_OnUnzoom(null);
			}
		}


		/// <summary>
		/// Writes go through SetSelectionColor, so the charts are told only when the colour really
		/// changes.
		/// </summary>
		[Browsable(false)]
		public TColor SelectionColor {
			get {
				TColor Result = FSelectionColor;
				return Result;
			}
			[param: In]
			set {
				SetSelectionColor(value);
			}
		}



		/// <summary>
		/// Plain store. MouseDown reads it at the start of each drag, and MouseMove checks it for
		/// hover.
		/// </summary>
		[Browsable(false)]
		public TChartUserActions UserActions {
			get {
				TChartUserActions Result = FUserActions;
				return Result;
			}
			set {
				FUserActions = value;
			}
		}



		[Browsable(false)]
		public TShiftState UserZoom {
			get {
				TShiftState Result = FUserZoom;
				return Result;
			}
			[param: In]
			set {
				SetUserZoom(value);
			}
		}



		/// <summary>
		/// Plain store. MouseDown strips these keys, and MouseMove and MouseUp test them against
		/// the current shift state.
		/// </summary>
		[Browsable(false)]
		public TShiftState UserProportional {
			get {
				TShiftState Result = FUserProportional;
				return Result;
			}
			set {
				FUserProportional = value;
			}
		}



		[Browsable(false)]
		public TShiftState UserPan {
			get {
				TShiftState Result = FUserPan;
				return Result;
			}
			[param: In]
			set {
				SetUserPan(value);
			}
		}



		[Browsable(false)]
		public TShiftState UserSelect {
			get {
				TShiftState Result = FUserSelect;
				return Result;
			}
			[param: In]
			set {
				SetUserSelect(value);
			}
		}



		/// <summary>
		/// Read-only outside the mouse handlers, which write the backing field directly.
		/// </summary>
		protected internal TChartUserActionExt UserAction {
			get {
				TChartUserActionExt Result = FUserAction;
				return Result;
			}
		}



		/// <summary>
		/// Setting the property replaces the whole rect. The mouse handlers update single corners
		/// through FSelectionBox.
		/// </summary>
		protected internal TRect SelectionBox {
			get {
				TRect Result = FSelectionBox;
				return Result;
			}
			set {
				FSelectionBox = value;
			}
		}



		/// <summary>
		/// DrawFocusRect inverts pixels, so drawing the same rect twice removes it. The mouse
		/// handlers rely on this to erase the old box before drawing the new one.
		/// </summary>
		protected internal void DrawSelectionBox([In] TRect ARect) {
			Canvas.DrawFocusRect(ARect);
		}



		/// <summary>
		/// Picks the drag mode for this press. The proportional keys are removed first, then zoom,
		/// pan and select are tried in that order with exact equality. With the defaults,
		/// Shift+left still zooms. Ctrl+left matches select, but falls to uaNone while selection is
		/// disabled.
		/// </summary>
		protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, Int32 X, Int32 Y) {
			base.MouseDown(Button, Shift, X, Y);
			Shift &= ~UserProportional;
			if (Shift == UserZoom && (UserActions & TChartUserActions.cuaZoom) != 0) {
				FUserAction = TChartUserActionExt.uaZoom;
			} else {
				if (Shift == UserPan && (UserActions & TChartUserActions.cuaPan) != 0 && (BottomAxis.Zooming || LeftAxis.Zooming)) {
					// Screen.Cursor changes the cursor for the whole application. MouseUp ends a
					// pan by restoring crDefault, and plain mouse moves restore it too.
					Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crHandPoint;
					FUserAction = TChartUserActionExt.uaPan;
				} else {
					if (Shift == UserSelect && (UserActions & TChartUserActions.cuaSelection) != 0) {
						FUserAction = TChartUserActionExt.uaSelection;
					} else {
						FUserAction = TChartUserActionExt.uaNone;
					}
				}
			}
			// Every press, even one that starts no drag, resets the box to a zero-size rect at the
			// press point. Pan uses it as its previous position.
			SelectionBox = Types.Rect(X, Y, X, Y);
			switch (UserAction) {
				case TChartUserActionExt.uaZoom:
				case TChartUserActionExt.uaSelection:
					// Draws the initial box, so the first erase in MouseMove has a matching rect
					// to cancel.
					DrawSelectionBox(SelectionBox);
					break;
			}
		}



		/// <summary>
		/// Updates the current drag. Zoom and selection redraw the rubber box, pan moves the axes
		/// by each step's delta, and with no drag the cursor is reset and hovering is checked.
		/// </summary>
		protected internal override void MouseMove(TShiftState Shift, Int32 X, Int32 Y) {
			base.MouseMove(Shift, X, Y);
			switch (UserAction) {
				case TChartUserActionExt.uaZoom:
				case TChartUserActionExt.uaSelection:
					// Selection boxes are normalised with FixRect and zoom boxes are drawn raw.
					// Erase and redraw must use the same form, or the inversion would not cancel.
					if (UserAction == TChartUserActionExt.uaSelection) {
						DrawSelectionBox((TRect)RSGraphics.FixRect(SelectionBox));
					} else {
						DrawSelectionBox(SelectionBox);
					}
					// Proportional mode is on when every key in UserProportional is held. An empty
					// set makes it always on. The height then follows the width: with ratio 0.5,
					// Left 100 and X 300, the bottom becomes Top + 100 and Y is ignored.
					if ((Int32)(UserProportional & (~Shift)) == 0) {
						FSelectionBox.BottomRight = Types.Point(X, (Int32)(SelectionBox.Top + System.Math.Round((X - SelectionBox.Left) * ChartAspectRatio(this))));
					} else {
						FSelectionBox.BottomRight = Types.Point(X, Y);
					}
					if (UserAction == TChartUserActionExt.uaSelection) {
						DrawSelectionBox((TRect)RSGraphics.FixRect(SelectionBox));
					} else {
						DrawSelectionBox(SelectionBox);
					}
					break;
				case TChartUserActionExt.uaPan:
					// The step is measured from the previous point. X is Left minus Right, so it
					// runs opposite to the horizontal mouse movement; Y is Bottom minus Top. A
					// move from (100,100) to (110,95) gives X -10 and Y -5, and an axis that is
					// not zoomed gets 0.
					FSelectionBox.BottomRight = Types.Point(X, Y);
					if (BottomAxis.Zooming) {
						X = (Int32)(SelectionBox.Left - SelectionBox.Right);
					} else {
						X = 0;
					}
					if (LeftAxis.Zooming) {
						Y = (Int32)(SelectionBox.Bottom - SelectionBox.Top);
					} else {
						Y = 0;
					}
					// An inverted axis reverses the direction of its pan step.
					if ((BottomAxis.Options & TAxisOptions.axInverted) != 0) {
						X = -X;
					}
					if ((LeftAxis.Options & TAxisOptions.axInverted) != 0) {
						Y = -Y;
					}
					// Mouse panning always uses the bottom and left axes. The box's TopLeft then
					// moves to the current point, so the next step pans only by the new movement.
					Pan(X, Y, true, true);
					FSelectionBox.TopLeft = SelectionBox.BottomRight;
					break;
				// Runs on every move without a drag. The cursor is reset, and if selection is
				// enabled the charts are searched from last to first, matching the paint order, so
				// the topmost selectable chart under the pointer gets MouseHover.
				case TChartUserActionExt.uaNone:
					Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crDefault;
					if ((UserActions & TChartUserActions.cuaSelection) != 0) {
						Int32 forLimit = this.Charts.Count - 1;
						for (Int32 i = forLimit; i >= 0; --i) {
							if (this.Charts[i].IsSelectable(Types.Rect(X, Y, X, Y))) {
								this.Charts[i].MouseHover(Types.Rect(X, Y, X, Y));
								break;
							}
						}
					}
					break;
			}
		}



		/// <summary>
		/// Erases the rubber box, fixes the final corner with the same proportional rule as
		/// MouseMove, and then acts on it. A zoom box dragged leftwards (Left greater than Right)
		/// unzooms: a press at x 200 released at x 150 unzooms. Otherwise it zooms to the raw box.
		/// </summary>
		protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, Int32 X, Int32 Y) {
			base.MouseUp(Button, Shift, X, Y);
			switch (UserAction) {
				case TChartUserActionExt.uaZoom:
				case TChartUserActionExt.uaSelection:
					if (UserAction == TChartUserActionExt.uaSelection) {
						DrawSelectionBox((TRect)RSGraphics.FixRect(SelectionBox));
					} else {
						DrawSelectionBox(SelectionBox);
					}
					if ((Int32)(UserProportional & (~Shift)) == 0) {
						FSelectionBox.BottomRight = Types.Point(X, (Int32)(SelectionBox.Top + System.Math.Round((X - SelectionBox.Left) * ChartAspectRatioAlt(this))));
					} else {
						FSelectionBox.BottomRight = Types.Point(X, Y);
					}
					if (UserAction == TChartUserActionExt.uaZoom) {
						if (SelectionBox.Left > SelectionBox.Right) {
							this.Unzoom();
						} else {
							this.Zoom(SelectionBox);
						}
					} else {
						// A selection always toggles the items inside the normalised box,
						// whichever way it was dragged.
						this.Select((TRect)RSGraphics.FixRect(SelectionBox), TRSChartSelectionAction.csaToggle);
					}
					break;
				case TChartUserActionExt.uaPan:
					Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crDefault;
					break;
			}
			// Reset after every release, including releases that started no drag, so the next
			// MouseMove runs the hover branch.
			FUserAction = TChartUserActionExt.uaNone;
		}



		/// <summary>
		/// Tells every chart in the list, in list order, that the selection colour has changed.
		/// </summary>
		protected internal virtual void SelectionColorChanged() {
			Int32 forLimit = this.Charts.Count - 1;
			for (Int32 i = 0; i <= forLimit; i++) {
				this.Charts[i].SelectionColorChanged();
			}
		}



		/// <summary>
		/// Runs RSChartPanel's class constructor before this type is used. This class calls that
		/// class for DefaultMarginsRect and ModifyRectByMargins.
		/// </summary>
		static TRSCustomChartPanel() {
			RuntimeHelpers.RunClassConstructor(typeof(RSChartPanel).TypeHandle);
		}

		/// <summary>
		/// These accessor pairs re-expose inherited events unchanged. Synchronized instance methods
		/// lock on the panel, so a get and a set of the same handler do not interleave across
		/// threads.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TCanResizeEvent get_OnCanResize() {
			 return base.OnCanResize;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnCanResize(TCanResizeEvent Value) {
			base.OnCanResize = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnClick() {
			 return base.OnClick;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnClick(TNotifyEvent Value) {
			base.OnClick = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new bool stored_OnClick() {
			 return base.stored_OnClick();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TConstrainedResizeEvent get_OnConstrainedResize() {
			 return base.OnConstrainedResize;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnConstrainedResize(TConstrainedResizeEvent Value) {
			base.OnConstrainedResize = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TContextPopupEvent get_OnContextPopup() {
			 return base.OnContextPopup;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnContextPopup(TContextPopupEvent Value) {
			base.OnContextPopup = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnDblClick() {
			 return base.OnDblClick;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnDblClick(TNotifyEvent Value) {
			base.OnDblClick = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TDragDropEvent get_OnDragDrop() {
			 return base.OnDragDrop;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnDragDrop(TDragDropEvent Value) {
			base.OnDragDrop = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TDragOverEvent get_OnDragOver() {
			 return base.OnDragOver;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnDragOver(TDragOverEvent Value) {
			base.OnDragOver = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TEndDragEvent get_OnEndDock() {
			 return base.OnEndDock;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnEndDock(TEndDragEvent Value) {
			base.OnEndDock = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TEndDragEvent get_OnEndDrag() {
			 return base.OnEndDrag;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnEndDrag(TEndDragEvent Value) {
			base.OnEndDrag = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TMouseEvent get_OnMouseDown() {
			 return base.OnMouseDown;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseDown(TMouseEvent Value) {
			base.OnMouseDown = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TMouseMoveEvent get_OnMouseMove() {
			 return base.OnMouseMove;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseMove(TMouseMoveEvent Value) {
			base.OnMouseMove = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TMouseEvent get_OnMouseUp() {
			 return base.OnMouseUp;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseUp(TMouseEvent Value) {
			base.OnMouseUp = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TMouseWheelEvent get_OnMouseWheel() {
			 return base.OnMouseWheel;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseWheel(TMouseWheelEvent Value) {
			base.OnMouseWheel = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TMouseWheelUpDownEvent get_OnMouseWheelDown() {
			 return base.OnMouseWheelDown;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseWheelDown(TMouseWheelUpDownEvent Value) {
			base.OnMouseWheelDown = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TMouseWheelUpDownEvent get_OnMouseWheelUp() {
			 return base.OnMouseWheelUp;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseWheelUp(TMouseWheelUpDownEvent Value) {
			base.OnMouseWheelUp = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnResize() {
			 return base.OnResize;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnResize(TNotifyEvent Value) {
			base.OnResize = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TStartDockEvent get_OnStartDock() {
			 return base.OnStartDock;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnStartDock(TStartDockEvent Value) {
			base.OnStartDock = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TStartDragEvent get_OnStartDrag() {
			 return base.OnStartDrag;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnStartDrag(TStartDragEvent Value) {
			base.OnStartDrag = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TDockDropEvent get_OnDockDrop() {
			 return base.OnDockDrop;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnDockDrop(TDockDropEvent Value) {
			base.OnDockDrop = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TDockOverEvent get_OnDockOver() {
			 return base.OnDockOver;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnDockOver(TDockOverEvent Value) {
			base.OnDockOver = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnEnter() {
			 return base.OnEnter;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnEnter(TNotifyEvent Value) {
			base.OnEnter = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnExit() {
			 return base.OnExit;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnExit(TNotifyEvent Value) {
			base.OnExit = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TGetSiteInfoEvent get_OnGetSiteInfo() {
			 return base.OnGetSiteInfo;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnGetSiteInfo(TGetSiteInfoEvent Value) {
			base.OnGetSiteInfo = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TKeyEvent get_OnKeyDown() {
			 return base.OnKeyDown;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnKeyDown(TKeyEvent Value) {
			base.OnKeyDown = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TKeyPressEvent get_OnKeyPress() {
			 return base.OnKeyPress;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnKeyPress(TKeyPressEvent Value) {
			base.OnKeyPress = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TKeyEvent get_OnKeyUp() {
			 return base.OnKeyUp;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnKeyUp(TKeyEvent Value) {
			base.OnKeyUp = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TUnDockEvent get_OnUnDock() {
			 return base.OnUnDock;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnUnDock(TUnDockEvent Value) {
			base.OnUnDock = Value;
		}
		/// <summary>
		/// Accessors for the panel's own handler fields. These are the methods that Destroy and the
		/// event add and remove blocks call.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange() {
			 return FOnChange;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value) {
			FOnChange = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartEvent get_OnChartChange() {
			 return FOnChartChange;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChartChange(TRSChartEvent Value) {
			FOnChartChange = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartValueEvent get_OnChartValueChange() {
			 return FOnChartValueChange;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChartValueChange(TRSChartValueEvent Value) {
			FOnChartValueChange = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartValueEvent get_OnChartValueSelectionChange() {
			 return FOnChartValueSelectionChange;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChartValueSelectionChange(TRSChartValueEvent Value) {
			FOnChartValueSelectionChange = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartValueEvent get_OnChartValueVisibleChange() {
			 return FOnChartValueVisibleChange;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChartValueVisibleChange(TRSChartValueEvent Value) {
			FOnChartValueVisibleChange = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TGetStringsEvent get_OnGetLegendStrings() {
			 return FOnGetLegendStrings;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetLegendStrings(TGetStringsEvent Value) {
			FOnGetLegendStrings = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawingEvent get_OnDrawing() {
			 return FOnDrawing;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawing(TRSChartDrawingEvent Value) {
			FOnDrawing = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawEvent get_OnDraw() {
			 return FOnDraw;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDraw(TRSChartDrawEvent Value) {
			FOnDraw = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawingEvent get_OnDrawingCharts() {
			 return FOnDrawingCharts;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawingCharts(TRSChartDrawingEvent Value) {
			FOnDrawingCharts = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawEvent get_OnDrawCharts() {
			 return FOnDrawCharts;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawCharts(TRSChartDrawEvent Value) {
			FOnDrawCharts = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawingEvent get_OnDrawingChartShadow() {
			 return GetOnDrawingChartShadow();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawingChartShadow([In] TRSChartDrawingEvent Value) {
			SetOnDrawingChartShadow(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawEvent get_OnDrawChartShadow() {
			 return GetOnDrawChartShadow();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawChartShadow([In] TRSChartDrawEvent Value) {
			SetOnDrawChartShadow(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawingEvent get_OnDrawingBackground() {
			 return GetOnDrawingBackground();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawingBackground([In] TRSChartDrawingEvent Value) {
			SetOnDrawingBackground(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawEvent get_OnDrawBackground() {
			 return GetOnDrawBackground();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawBackground([In] TRSChartDrawEvent Value) {
			SetOnDrawBackground(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawingEvent get_OnDrawingChartBackground() {
			 return GetOnDrawingChartBackground();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawingChartBackground([In] TRSChartDrawingEvent Value) {
			SetOnDrawingChartBackground(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawEvent get_OnDrawChartBackground() {
			 return GetOnDrawChartBackground();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawChartBackground([In] TRSChartDrawEvent Value) {
			SetOnDrawChartBackground(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawingEvent get_OnDrawingForeground() {
			 return GetOnDrawingForeground();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawingForeground([In] TRSChartDrawingEvent Value) {
			SetOnDrawingForeground(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawEvent get_OnDrawForeground() {
			 return GetOnDrawForeground();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawForeground([In] TRSChartDrawEvent Value) {
			SetOnDrawForeground(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawingEvent get_OnDrawingBottomAxis() {
			 return GetOnDrawingBottomAxis();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawingBottomAxis([In] TRSChartDrawingEvent Value) {
			SetOnDrawingBottomAxis(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawEvent get_OnDrawBottomAxis() {
			 return GetOnDrawBottomAxis();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawBottomAxis([In] TRSChartDrawEvent Value) {
			SetOnDrawBottomAxis(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawingEvent get_OnDrawingTopAxis() {
			 return GetOnDrawingTopAxis();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawingTopAxis([In] TRSChartDrawingEvent Value) {
			SetOnDrawingTopAxis(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawEvent get_OnDrawTopAxis() {
			 return GetOnDrawTopAxis();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawTopAxis([In] TRSChartDrawEvent Value) {
			SetOnDrawTopAxis(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawingEvent get_OnDrawingLeftAxis() {
			 return GetOnDrawingLeftAxis();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawingLeftAxis([In] TRSChartDrawingEvent Value) {
			SetOnDrawingLeftAxis(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawEvent get_OnDrawLeftAxis() {
			 return GetOnDrawLeftAxis();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawLeftAxis([In] TRSChartDrawEvent Value) {
			SetOnDrawLeftAxis(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawingEvent get_OnDrawingRightAxis() {
			 return GetOnDrawingRightAxis();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawingRightAxis([In] TRSChartDrawingEvent Value) {
			SetOnDrawingRightAxis(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawEvent get_OnDrawRightAxis() {
			 return GetOnDrawRightAxis();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawRightAxis([In] TRSChartDrawEvent Value) {
			SetOnDrawRightAxis(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawingEvent get_OnDrawingGradient() {
			 return GetOnDrawingGradient();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawingGradient([In] TRSChartDrawingEvent Value) {
			SetOnDrawingGradient(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawEvent get_OnDrawGradient() {
			 return GetOnDrawGradient();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawGradient([In] TRSChartDrawEvent Value) {
			SetOnDrawGradient(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawingEvent get_OnDrawingFooter() {
			 return GetOnDrawingFooter();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawingFooter([In] TRSChartDrawingEvent Value) {
			SetOnDrawingFooter(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawEvent get_OnDrawFooter() {
			 return GetOnDrawFooter();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawFooter([In] TRSChartDrawEvent Value) {
			SetOnDrawFooter(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawingEvent get_OnDrawingHeader() {
			 return GetOnDrawingHeader();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawingHeader([In] TRSChartDrawingEvent Value) {
			SetOnDrawingHeader(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawEvent get_OnDrawHeader() {
			 return GetOnDrawHeader();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawHeader([In] TRSChartDrawEvent Value) {
			SetOnDrawHeader(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawingEvent get_OnDrawingLegend() {
			 return GetOnDrawingLegend();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawingLegend([In] TRSChartDrawingEvent Value) {
			SetOnDrawingLegend(Value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawEvent get_OnDrawLegend() {
			 return GetOnDrawLegend();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawLegend([In] TRSChartDrawEvent Value) {
			SetOnDrawLegend(Value);
		}
		/// <summary>
		/// Pan, zoom and unzoom handlers are stored in panel fields and read back by Pan, Zoom and
		/// Unzoom just before they are invoked.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnPan() {
			 return FOnPan;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPan(TNotifyEvent Value) {
			FOnPan = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnZoom() {
			 return FOnZoom;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnZoom(TNotifyEvent Value) {
			FOnZoom = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnUnzoom() {
			 return FOnUnzoom;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnUnzoom(TNotifyEvent Value) {
			FOnUnzoom = Value;
		}
	}
}
