/*
 * Holds one chart series: a collection of chart values, its brush, font and pen, and its links to
 * a parent chart panel and to one horizontal and one vertical axis. Property setters keep two-way
 * membership in step: the chart sits in its panel's Charts list and in each axis's Charts list.
 * Every setter ends in Changed, which notifies the panel and axes, recomputes the visible index
 * window and fires OnChange, but only while the chart is visible and no BeginUpdate is open.
 * Drawing runs an OnDrawing veto, then InternalDraw, then OnDraw. Selection, hover and the
 * cumulative helpers work on values inside the FirstIndex..LastIndex window or across charts that
 * share a Group number on the same panel.
 */
namespace SolriRio.Charts {
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using SolriRio.Charts.Units;
	using SolriRio.Common;
	using SolriRio.Common.Units;
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using TComponent = System.ComponentModel.Component;
	
	
	[TUnitNameAttribute("SolriRio.Charts.RSChartPanel")]
	public partial class TRSCustomChart : TComponent, IDisposable, Borland.Vcl.__nee4b568280f14116b953c323, Borland.Vcl.__n529e580687b6b2426e710764 {
		#region Fields
		protected internal TAxisHints FAxesHints;
		protected internal TBrush FBrush;
		protected internal TPen FPen;
		protected internal TFont FFont;
		protected internal string FCaption;
		protected internal TCursor FCursor;
		/// <summary>
		/// First and last value indices of the window that selection, hover and IsSelectable loop
		/// over; only UpdateAxisInfo writes them.
		/// </summary>
		protected internal int FFirstIndex;
		protected internal int FLastIndex;
		/// <summary>
		/// Count of indices in the FirstIndex..LastIndex window, kept equal to LastIndex -
		/// FirstIndex + 1.
		/// </summary>
		protected internal int FVisibleCount;
		/// <summary>
		/// Group number shared by charts that stack together; SetGroup keeps it at zero or above.
		/// </summary>
		protected internal int FGroup;
		protected internal TRSGroupStyle FGroupStyle;
		/// <summary>
		/// Enum naming which panel axis the chart uses; the setters keep it matched to the axis
		/// object in FHorizontalAxis.
		/// </summary>
		protected internal THorizontalAxis FHorizAxis;
		protected internal TVerticalAxis FVertAxis;
		/// <summary>
		/// Axis objects the chart is drawn against; each one lists this chart in its Charts
		/// collection while assigned.
		/// </summary>
		protected internal TRSChartAxis FHorizontalAxis;
		protected internal TRSChartAxis FVerticalAxis;
		protected internal double FOffsetVertical;
		protected internal TChartOptions FOptions;
		protected internal TRSCustomChartPanel FParent;
		protected internal bool FParentFont;
		protected internal bool FParentSelectionColor;
		protected internal TColor FSelectionColor;
		/// <summary>
		/// True while the values are design-time preview data; such values are not streamed, and
		/// Changed(Item) clears the flag.
		/// </summary>
		protected internal bool FPreview;
		/// <summary>
		/// csDrawing during Draw, a selection state during Select, and csNone otherwise.
		/// </summary>
		protected internal TRSChartState FState;
		/// <summary>
		/// While above zero, Changed and the value notifications do nothing; EndUpdate fires one
		/// Changed when it falls back to zero.
		/// </summary>
		protected internal int FUpdateCount;
		protected internal string FValueLabelFormat;
		protected internal TRSLegendTextStyle FValueLabelStyle;
		protected internal TRSChartValues FValues;
		protected internal bool FVisible;
		protected internal TNotifyEvent FOnChange;
		protected internal TRSChartDrawEvent FOnDraw;
		protected internal TRSChartDrawingEvent FOnDrawing;
		protected internal TRSChartValueEvent2 FOnValueChange;
		protected internal TRSChartValueEvent2 FOnValueSelectionChange;
		protected internal TRSChartValueEvent2 FOnValueVisibleChange;
		/// <summary>
		/// Set at the end of Destroy so that a second Dispose or Destroy does nothing.
		/// </summary>
		protected internal bool Disposed_;
		#endregion

		
		/// <summary>
		/// Copies attributes into the brush the chart already owns instead of replacing the
		/// reference, so the OnChange hook from InitializeChangeEvents stays attached and each
		/// copied change reaches SenderChanged.
		/// </summary>
		internal void SetBrush([In] TBrush Value) {
			FBrush.Assign(Value);
		}

		internal void SetFont([In] TFont Value) {
			FFont.Assign(Value);
		}

		/// <summary>
		/// Only stores the flag; the font is copied from the panel in ParentChanged.
		/// </summary>
		internal void SetParentFont([In] bool Value) {
			FParentFont = Value;
		}

		internal void SetPen([In] TPen Value) {
			FPen.Assign(Value);
		}
		
		/// <summary>
		/// Moves the chart from its old panel to a new one, or detaches it when Value is null.
		/// Assigning the current panel does nothing.
		/// </summary>
		internal void SetParent([In] TRSCustomChartPanel Value) {
			if (!System.Object.Equals(Value, FParent)) {
				if (Parent != null) {
					{
						// The old panel is held here before FParent is cleared. With Parent null,
						// the axis setters below leave the HorizAxis and VertAxis enums as they
						// are, so a later panel can resolve the same axis kinds again.
						var with_0 = Parent;
						FParent = null;
						HorizontalAxis = null;
						VerticalAxis = null;
						with_0.Charts.Remove(this);
						with_0.RemoveFreeNotification(this);
					}
				}
				// Attaching adds the chart to the panel's list and asks for a free notification,
				// so Notification clears Parent if the panel is freed. ParentChanged then looks up
				// the axis objects on the new panel.
				FParent = Value;
				if (Parent != null) {
					Parent.Charts.AddOne(this);
					Parent.FreeNotification(this);
					ParentChanged();
				}
			}
		}
	
		/// <summary>
		/// VisibleChanged notifies the panel and axes whatever the update count is.
		/// </summary>
		internal void SetVisible([In] bool Value) {
			if (Value != FVisible) {
				FVisible = Value;
				VisibleChanged();
			}
		}

		/// <summary>
		/// Swaps the chart between the two axes' Charts lists and sorts the new axis as the panel's
		/// bottom, top or a custom axis. If the new axis is null or the chart has no panel,
		/// HorizAxis keeps its old value. AxisChanged then runs for the new axis, which may be
		/// null.
		/// </summary>
		internal void SetHorizontalAxis([In] TRSChartAxis Value) {
			if (!System.Object.Equals(Value, FHorizontalAxis)) {
				if (HorizontalAxis != null)
					HorizontalAxis.Charts.Remove(this);
				FHorizontalAxis = Value;
				if (HorizontalAxis != null)
					HorizontalAxis.Charts.AddOne(this);
				if (HorizontalAxis != null && Parent != null) {
					if (System.Object.Equals(HorizontalAxis, Parent.BottomAxis)) {
						FHorizAxis = THorizontalAxis.haBottomAxis;
					} else 
						if (System.Object.Equals(HorizontalAxis, Parent.TopAxis)) {
							FHorizAxis = THorizontalAxis.haTopAxis;
						} else {
							FHorizAxis = THorizontalAxis.haCustomAxis;
						}
				}
				AxisChanged(Value);
			}
		}

		/// <summary>
		/// Same as SetHorizontalAxis for the vertical side, sorting the new axis as left, right or
		/// custom. Through AxisChanged, a newly assigned vertical axis also makes this chart take
		/// the GroupStyle of other charts in its group on that axis.
		/// </summary>
		internal void SetVerticalAxis([In] TRSChartAxis Value) {
			if (!System.Object.Equals(Value, FVerticalAxis)) {
				if (VerticalAxis != null)
					VerticalAxis.Charts.Remove(this);
				FVerticalAxis = Value;
				if (VerticalAxis != null)
					VerticalAxis.Charts.AddOne(this);
				if (VerticalAxis != null && Parent != null) {
					if (System.Object.Equals(VerticalAxis, Parent.LeftAxis)) {
						FVertAxis = TVerticalAxis.vaLeftAxis;
					} else 
						if (System.Object.Equals(VerticalAxis, Parent.RightAxis)) {
							FVertAxis = TVerticalAxis.vaRightAxis;
						} else {
							FVertAxis = TVerticalAxis.vaCustomAxis;
						}
				}
				AxisChanged(Value);
			}
		}

		/// <summary>
		/// Copies the items into the chart's own collection; the reference to Value is not kept.
		/// </summary>
		internal void SetValues([In] TRSChartValues Value) {
			FValues.Assign(Value);
		}

		/// <summary>
		/// Looks up the matching axis object on the panel. Example: haBottomAxis gives
		/// Parent.BottomAxis, which SetHorizontalAxis sorts back to haBottomAxis. Without a panel
		/// only the enum is stored, and ParentChanged resolves it later.
		/// </summary>
		internal void SetHorizAxis([In] THorizontalAxis Value) {
			if (Value != FHorizAxis) {
				FHorizAxis = Value;
				if (Parent != null) {
					HorizontalAxis = Parent.GetAxis(HorizAxis);
				}
				Changed();
			}
		}

		internal void SetVertAxis([In] TVerticalAxis Value) {
			if (FVertAxis != Value) {
				FVertAxis = Value;
				if (Parent != null) {
					VerticalAxis = Parent.GetAxis(VertAxis);
				}
				Changed();
			}
		}

		/// <summary>
		/// A null caption and an empty caption compare equal here, so switching between them causes
		/// no legend update or Changed.
		/// </summary>
		internal void SetCaption([In] string Value) {
			if (string.CompareOrdinal(Value ?? "", FCaption ?? "") != 0) {
				FCaption = Value;
				if (Parent != null)
					Parent.UpdateLegend(this);
				Changed();
			}
		}

		internal void SetAxesHints([In] TAxisHints Value) {
			FAxesHints = Value;
		}

		/// <summary>
		/// Negative values are stored as zero; for example, -3 becomes 0. The vertical axis is told
		/// to recompute because its stacking depends on which charts share a group.
		/// </summary>
		internal void SetGroup([In] int Value) {
			if (Value != FGroup) {
				if (Value < 0) {
					FGroup = 0;
				} else {
					FGroup = Value;
				}
				if (VerticalAxis != null) {
					VerticalAxis.NeedAxisUpdate = true;
				}
				Changed();
			}
		}

		/// <summary>
		/// Stacked styles turn coUseVerticalOffset on through the Options setter, which also
		/// updates the legend. gsNone turns it off.
		/// </summary>
		internal void SetGroupStyle([In] TRSGroupStyle Value) {
			if (Value != FGroupStyle) {
				FGroupStyle = Value;
				switch (GroupStyle) {
					case TRSGroupStyle.gsNone: {
							Options &= ~TChartOptions.coUseVerticalOffset;
							break;
						}

					case TRSGroupStyle.gsStacked: 
					case TRSGroupStyle.gsStacked100: {
							Options |= TChartOptions.coUseVerticalOffset;
							break;
						}
				}
				
				// Gives the same style to every chart on the panel with this Group, this chart
				// included. The recursion stops because each chart's setter returns at once when
				// its style already matches.
				if (Parent != null)
					for (int i = 0; i <= Parent.Charts.Count - 1; i++) {
						if (Parent.Charts[i].Group == Group)
							Parent.Charts[i].GroupStyle = GroupStyle;
					}

				if (VerticalAxis != null)
					VerticalAxis.NeedAxisUpdate = true;
				Changed();
			}
		}

		/// <summary>
		/// The offset only takes effect through GetAdjOffsetVertical, which ignores it unless
		/// coUseVerticalOffset is set.
		/// </summary>
		internal void SetOffsetVertical([In] double Value) {
			if (Value != FOffsetVertical) {
				FOffsetVertical = Value;
				Changed();
			}
		}

		/// <summary>
		/// Turning preview on with no values calls CreatePreviewValues, which is empty in this
		/// class. Turning it off leaves the existing values in place.
		/// </summary>
		internal void SetPreview([In] bool Value) {
			if (Value != FPreview) {
				FPreview = Value;
				if (Preview && Values.Count == 0)
					CreatePreviewValues();
			}
		}

		/// <summary>
		/// Setting an explicit color stops the chart from inheriting its panel's selection color.
		/// </summary>
		internal void SetSelectionColor([In] TColor Value) {
			if (SelectionColor != Value) {
				FSelectionColor = Value;
				FParentSelectionColor = false;
			}
		}

		/// <summary>
		/// Turning inheritance on copies the panel's color at once if there is a panel. Turning it
		/// off keeps the current color.
		/// </summary>
		internal void SetParentSelectionColor([In] bool Value) {
			if (Value != ParentSelectionColor) {
				FParentSelectionColor = Value;
				if (ParentSelectionColor && Parent != null)
					FSelectionColor = Parent.SelectionColor;
			}
		}

		/// <summary>
		/// Position of this chart within its vertical axis's Charts list, or -1 when it has no
		/// vertical axis.
		/// </summary>
		internal int GetGroupIndex() {
			int result;
			if (VerticalAxis == null) {
				result = -1;
			} else {
				result = VerticalAxis.Charts.IndexOf(this);
			}
			return result;
		}

		/// <summary>
		/// Reorders the chart within the vertical axis's list and marks the axis for update.
		/// Without a vertical axis this does nothing.
		/// </summary>
		internal void SetGroupIndex([In] int Value) {
			if (VerticalAxis != null) {
				VerticalAxis.Charts.Move(GroupIndex, Value);
				VerticalAxis.NeedAxisUpdate = true;
			}
		}

		internal void SetCursor([In] TCursor Value) {
			FCursor = Value;
		}

		internal void SetValueLabelStyle([In] TRSLegendTextStyle Value) {
			if (Value != ValueLabelStyle) {
				FValueLabelStyle = Value;
				Changed();
			}
		}

		internal void SetValueLabelFormat([In] string Value) {
			if (string.CompareOrdinal(Value ?? "", ValueLabelFormat ?? "") != 0) {
				FValueLabelFormat = Value;
				Changed();
			}
		}
		 
		/// <summary>
		/// Virtual factory for the owned brush. InitializeChart calls it before change hooks are
		/// attached.
		/// </summary>
		protected internal virtual TBrush CreateBrush() {
			TBrush result = new TBrush();
			return result;
		}

		protected internal virtual TFont CreateFont() {
			TFont result = new TFont();
			return result;
		}

		protected internal virtual TPen CreatePen() {
			TPen result = new TPen();
			return result;
		}

		/// <summary>
		/// Starts from true; an OnDrawing handler can set the ref flag to false so Draw skips
		/// InternalDraw and Drawn.
		/// </summary>
		protected internal virtual bool Drawing([In] TCanvas Canvas, TRect ARect) {
			bool result = true;
			if (get_OnDrawing() != null)
				get_OnDrawing()(this, Canvas, ARect, ref result);
			return result;
		}

		protected internal virtual void Drawn([In] TCanvas Canvas, TRect ARect) {
			if (get_OnDraw() != null)
				get_OnDraw()(this, Canvas, ARect);
		}

		/// <summary>
		/// Base drawing only selects the chart's font, brush and pen into the canvas; painting of
		/// values happens in overrides.
		/// </summary>
		protected internal virtual void InternalDraw([In] TCanvas Canvas, TRect ARect) {
			Canvas.Font = Font;
			Canvas.Brush = Brush;
			Canvas.Pen = Pen;
		}

		/// <summary>
		/// Needs Parent, whose RectToAxesRect converts the pixel rectangle into axis coordinates
		/// for the current axes. Only values inside the FirstIndex..LastIndex window are visited.
		/// </summary>
		protected internal virtual void InternalSelect([In] TRect SelectionRect, TRSChartSelectionAction Action) {
			int i;
			TRSRect ASelectionRect = default;
			ASelectionRect = Parent.RectToAxesRect(SelectionRect, HorizontalAxis, VerticalAxis);
			for (i = FirstIndex; i <= LastIndex; i++) {
				// Select takes the values inside the rect and drops the others; toggle and deselect
				// change only the values inside it.
				if (Values[i].Visible && (Action == TRSChartSelectionAction.csaSelect || Values[i].Selectable(ASelectionRect, TRSChartSelectionAction.csaSelect)))
					Values[i].Selected = Values[i].Selectable(ASelectionRect, Action);
			}
		}

		/// <summary>
		/// A null Axis, from clearing an axis, only leads to Changed. For the vertical axis, the
		/// chart takes the GroupStyle of other charts on that axis with the same Group; when
		/// several match, the last one in the list decides.
		/// </summary>
		protected internal virtual void AxisChanged(TRSChartAxis Axis) {
			if (Axis != null) {
				if (System.Object.Equals(Axis, VerticalAxis)) {
					int i;
					for (i = 0; i <= Axis.Charts.Count - 1; i++) {
						if (!System.Object.Equals(Axis.Charts[i], this) && Axis.Charts[i].Group == Group)
							GroupStyle = Axis.Charts[i].GroupStyle;
					}
				}
				Axis.ValueChanged(this);
			}
			Changed();
		}

		/// <summary>
		/// Change of a single value. It clears FPreview because real data has arrived and reports
		/// through Parent.ValueChanged rather than Parent.Changed, then recomputes the window and
		/// fires OnValueChange. Nothing happens while hidden or inside BeginUpdate.
		/// </summary>
		protected internal virtual void Changed([In] TRSChartValue Item) {
			if (Visible && UpdateCount == 0) {
				FPreview = false;
				if (Parent != null)
					Parent.ValueChanged(this, Item);
				if (HorizontalAxis != null)
					HorizontalAxis.ValueChanged(this);
				if (VerticalAxis != null)
					VerticalAxis.ValueChanged(this);
				UpdateAxisInfo(HorizontalAxis);
				if (get_OnValueChange() != null)
					get_OnValueChange()(this, Item);
			}
		}

		/// <summary>
		/// OnChange handler for the owned brush, font and pen. The panel is told, and then the
		/// ordinary Changed path runs.
		/// </summary>
		protected internal virtual void SenderChanged(System.Object Sender) {
			if (Visible && UpdateCount == 0 && Parent != null)
				Parent.Changed(this);
			Changed();
		}

		/// <summary>
		/// Chart-level change notification. UpdateAxisInfo recomputes FirstIndex and LastIndex from
		/// the horizontal axis so the window follows data and zoom changes.
		/// </summary>
		protected internal virtual void Changed() {
			if (Visible && UpdateCount == 0) {
				if (Parent != null)
					Parent.Changed(this);
				if (HorizontalAxis != null)
					HorizontalAxis.ValueChanged(this);
				if (VerticalAxis != null)
					VerticalAxis.ValueChanged(this);
				UpdateAxisInfo(HorizontalAxis);
				if (FOnChange != null)
					FOnChange(this);
			}
		}

		/// <summary>
		/// Sets the screen cursor to the chart's Cursor as soon as one visible value in the window
		/// falls under the rectangle. When nothing is hit, the cursor is left unchanged.
		/// </summary>
		protected internal virtual void MouseHover([In] TRect SelectionRect) {
			int i;
			TRSRect ASelectionRect = default;
			ASelectionRect = Parent.RectToAxesRect(SelectionRect, HorizontalAxis, VerticalAxis);
			for (i = FirstIndex; i <= LastIndex; i++) {
				if (Values[i].Visible && Values[i].Selectable(ASelectionRect, TRSChartSelectionAction.csaSelect)) {
					Forms.Screen.Cursor = Cursor;
					break;
				}
			}
		}

		/// <summary>
		/// Called from SetParent once a panel is assigned; turns the HorizAxis and VertAxis enums
		/// into axis objects on that panel and inherits the font and selection color where the
		/// flags ask for it.
		/// </summary>
		protected internal virtual void ParentChanged() {
			HorizontalAxis = Parent.GetAxis(HorizAxis);
			VerticalAxis = Parent.GetAxis(VertAxis);
			if (Parent != null) {
				if (ParentFont)
					Font = Parent.Font;
				if (ParentSelectionColor)
					FSelectionColor = Parent.SelectionColor;
			}
		}

		/// <summary>
		/// Passes a value's selection change to the panel and then to OnValueSelectionChange, under
		/// the same visible and update-count gate as Changed.
		/// </summary>
		protected internal virtual void ValueSelectionChanged(TRSChartValue Item) {
			if (Visible && UpdateCount == 0) {
				if (Parent != null)
					Parent.ValueSelectionChanged(this, Item);
				if (get_OnValueSelectionChange() != null)
					get_OnValueSelectionChange()(this, Item);
			}
		}

		/// <summary>
		/// Passes a value's visibility change to the panel and then to OnValueVisibleChange, under
		/// the same gate.
		/// </summary>
		protected internal virtual void ValueVisibleChanged(TRSChartValue Item) {
			if (Visible && UpdateCount == 0) {
				if (Parent != null)
					Parent.ValueVisibleChanged(this, Item);
				if (get_OnValueVisibleChange() != null)
					get_OnValueVisibleChange()(this, Item);
			}
		}

		/// <summary>
		/// The collection is created with this chart as owner and a factory that makes its items.
		/// </summary>
		protected internal virtual TRSChartValues CreateChartValues() {
			TRSChartValues result = new TRSChartValues(this, TRSChartValue.ChartValueFactory.Instance);
			return result;
		}

		/// <summary>
		/// Owned objects are created first. Brush and font are then taken from an owner control,
		/// and the chart joins the owner as its panel when the owner is a chart panel. Color is set
		/// after the brush copy, so it replaces the owner's brush color. The change hooks are not
		/// attached yet, so none of these steps reach SenderChanged.
		/// </summary>
		protected internal virtual void InitializeChart() {
			FParentFont = true;
			FVisible = true;
			FBrush = CreateBrush();
			FFont = CreateFont();
			FPen = CreatePen();
			FValues = CreateChartValues();
			if (TComponentHelper.get_Owner(this) is TWinControl) {
				Brush.Assign((TComponentHelper.get_Owner(this) as TWinControl).Brush);
			}
			if (TComponentHelper.get_Owner(this) is TControl) {
				Font = (TComponentHelper.get_Owner(this) as TControl).Font;
				if (TComponentHelper.get_Owner(this) is TRSCustomChartPanel) {
					Parent = TComponentHelper.get_Owner(this) as TRSCustomChartPanel;
				}
			}
			Color = RSChartPanel.GetChartColor();
			FBrush.Style = TBrushStyle.bsSolid;
			FOptions = TChartOptions.coColorEachPoint | TChartOptions.coShowInLegend | TChartOptions.coAllowSingleValue | TChartOptions.coLabelEachPoint;
			FSelectionColor = (TColor)(-16777206);
			FParentSelectionColor = true;
			FCursor = (TCursor)(-22);
			FValueLabelFormat = "#,##0.###";
			FValueLabelStyle = TRSLegendTextStyle.ltsCaption;
			// Design-time instances start in preview mode, which calls CreatePreviewValues while
			// the collection is still empty.
			Preview = (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0;
		}

		/// <summary>
		/// From here on, any change to the brush, font or pen, including one made by Assign in
		/// their setters, reaches SenderChanged.
		/// </summary>
		protected internal virtual void InitializeChangeEvents() {
			FBrush.OnChange = SenderChanged;
			FFont.OnChange = SenderChanged;
			FPen.OnChange = SenderChanged;
		}

		/// <summary>
		/// Preview data is not streamed; stored_Values relies on this.
		/// </summary>
		protected internal bool IsValuesStored() {
			bool result = !Preview;
			return result;
		}

		/// <summary>
		/// Base dimension is 1.
		/// </summary>
		protected internal virtual int GetGroupDimension() {
			int result = 1;
			return result;
		}

		/// <summary>
		/// The chart color is the brush color.
		/// </summary>
		protected internal virtual TColor GetColor() {
			TColor result = Brush.Color;
			return result;
		}

		/// <summary>
		/// Writes only on a real change, so the brush's OnChange and the notifications behind it do
		/// not fire for an equal color.
		/// </summary>
		protected internal virtual void SetColor([In] TColor Value) {
			if (Value != Color)
				Brush.Color = Value;
		}

		/// <summary>
		/// After the component finishes loading, the value collection gets its own Loaded call.
		/// </summary>
		protected internal virtual void Loaded() {
			TComponentHelper.Loaded(this);
			Values.Loaded();
		}

		/// <summary>
		/// Interface entry point that forwards to the virtual Loaded so overrides take effect.
		/// </summary>
		void Borland.Vcl.__nee4b568280f14116b953c323.Loaded() {
			this.Loaded();
		}

		/// <summary>
		/// Clears Parent when the panel is removed. This pairs with the FreeNotification request
		/// made in SetParent.
		/// </summary>
		protected internal virtual void Notification(TComponent AComponent, TOperation Operation) {
			TComponentHelper.Notification(this, AComponent, Operation);
			if (Operation == TOperation.opRemove && System.Object.Equals(Parent, AComponent))
				Parent = null;
		}

		void Borland.Vcl.__nee4b568280f14116b953c323.Notification(TComponent AComponent, TOperation Operation) {
			this.Notification(AComponent, Operation);
		}

		/// <summary>
		/// Empty hook in this class.
		/// </summary>
		protected internal virtual void SelectionColorChanged() {

		}

		/// <summary>
		/// The legend is refreshed because options such as coShowInLegend affect it.
		/// </summary>
		protected internal virtual void SetOptions([In] TChartOptions Value) {
			if (Value != Options) {
				FOptions = Value;
				if (Parent != null)
					Parent.UpdateLegend(this);
				Changed();
			}
		}

		/// <summary>
		/// Only acts when Axis is the chart's horizontal axis. Without zoom the window is the whole
		/// collection: for an empty collection that gives 0..-1 and VisibleCount 0.
		/// </summary>
		protected internal virtual void UpdateAxisInfo([In] TRSChartAxis Axis) {
			int i;
			if (Axis != null && System.Object.Equals(Axis, HorizontalAxis)) {
				if (!Axis.Zooming) {
					FFirstIndex = 0;
					FLastIndex = Values.Count - 1;
				} else {
					// With zoom, FirstIndex is the index just before the first value at or above
					// ZoomMinimum, clamped at zero. LastIndex is the first value above
					// ZoomMaximum. Example: x values 0,1,2,3,4,5 and zoom 2..3.5 give FirstIndex
					// 1, LastIndex 4 and VisibleCount 4. A bound that is never hit falls back to
					// the collection's ends.
					FFirstIndex = -1;
					FLastIndex = -1;
					for (i = 0; i <= Values.Count - 1; i++) {
						if (FirstIndex == -1 && Values[i][Axis.Dimension] >= Axis.ZoomMinimum)
							FFirstIndex = Borland.Vcl.Units.Math.MaxIntValue(new int[] {
									0, 
									i - 1});
						if (LastIndex == -1 && Values[i][Axis.Dimension] > Axis.ZoomMaximum)
							FLastIndex = i;
					}
					if (FirstIndex == -1)
						FFirstIndex = 0;
					if (LastIndex == -1)
						FLastIndex = Values.Count - 1;
				}
				FVisibleCount = LastIndex - FirstIndex + 1;
			}
		}

		/// <summary>
		/// Visibility notifications go to the panel and both axes without the update-count gate.
		/// </summary>
		protected internal virtual void VisibleChanged() {
			if (Parent != null)
				Parent.VisibleChanged(this);
			if (HorizontalAxis != null)
				HorizontalAxis.VisibleChanged(this);
			if (VerticalAxis != null)
				VerticalAxis.VisibleChanged(this);
		}

		/// <summary>
		/// The setter stores the count without calling Changed; Destroy uses this to silence
		/// notifications.
		/// </summary>
		protected internal int UpdateCount {
			get {
				int result = FUpdateCount;
				return result;
			}
			set {
				FUpdateCount = value;
			}
		}

		protected internal TAxisHints AxesHints {
			get {
				TAxisHints result = FAxesHints;
				return result;
			}
			[param: In]
			set {
				SetAxesHints(value);
			}
		}

		protected internal TRSChartState State {
			get {
				TRSChartState result = FState;
				return result;
			}
		}
		
		/// <summary>
		/// Copying happens inside BeginUpdate, so the HorizAxis and VertAxis setters send no
		/// notifications and EndUpdate sends a single Changed at the end. Most fields are written
		/// directly and skip their setters. The axis enums go through setters so they resolve to
		/// axis objects on this chart's own panel.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source) {
			if (Source is TRSCustomChart) {
				BeginUpdate();
				try {
					{
						var with_1 = Source as TRSCustomChart;
						FCaption = with_1.Caption;
						FCursor = with_1.Cursor;
						FAxesHints = with_1.AxesHints;
						FParentFont = with_1.ParentFont;
						FVisible = with_1.Visible;
						FBrush.Assign(with_1.Brush);
						FOptions = with_1.Options;
						FOffsetVertical = with_1.OffsetVertical;
						HorizAxis = with_1.HorizAxis;
						VertAxis = with_1.VertAxis;
						FGroup = with_1.Group;
						FGroupStyle = with_1.GroupStyle;
						FFont.Assign(with_1.Font);
						FPen.Assign(with_1.Pen);
						FValues.Assign(with_1.Values);
					}
					{
						// Also brings over Preview and the value label format and style.
						var with_2 = Source as TRSCustomChart;
						FCaption = with_2.Caption;
						FAxesHints = with_2.AxesHints;
						FGroup = with_2.Group;
						FGroupStyle = with_2.GroupStyle;
						FOffsetVertical = with_2.OffsetVertical;
						FPreview = with_2.Preview;
						FValueLabelFormat = with_2.ValueLabelFormat;
						FValueLabelStyle = with_2.ValueLabelStyle;
					}
				} finally {
					EndUpdate();
				}
			} else {
				// Sources that are not charts go to the standard persistent assignment.
				TPersistentHelper.Assign(this, Source);
			}
		}

		/// <summary>
		/// Order matters: owned objects exist before the change hooks are attached.
		/// </summary>
		public TRSCustomChart(TComponent AOwner) {
			TComponentHelper.Create(this, AOwner);
			InitializeChart();
			InitializeChangeEvents();
		}

		/// <summary>
		/// Dispose and Destroy share one path.
		/// </summary>
		public virtual void Dispose() => Destroy();

		/// <summary>
		/// UpdateCount is set to 1 so that detaching from the panel and axes sends no Changed
		/// notifications. Disposed_ makes later calls do nothing.
		/// </summary>
		public virtual void Destroy() {
			if (!Disposed_) {
				UpdateCount = 1;
				Parent = null;
				HorizontalAxis?.Free();
				FHorizontalAxis = null;
				VerticalAxis?.Free();
				FVerticalAxis = null;
				Brush.Free();
				Font.Free();
				Pen.Free();
				Values.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Calls nest: each BeginUpdate needs a matching EndUpdate, and only the call that brings
		/// the count exactly to zero fires Changed.
		/// </summary>
		public virtual void BeginUpdate() {
			FUpdateCount++;
		}

		public virtual void EndUpdate() {
			FUpdateCount--;
			if (UpdateCount == 0)
				Changed();
		}

		/// <summary>
		/// The new instance is made through the runtime class reference, so it has the same
		/// concrete chart class and the same owner, and Assign then copies the state.
		/// </summary>
		public TRSCustomChart Clone() {
			TRSCustomChart result = (ClassType() as ChartKind).CreateInstance(TComponentHelper.get_Owner(this)) as TRSCustomChart;
			result.Assign(this);
			return result;
		}

		/// <summary>
		/// Empty in this class; SetPreview calls it to fill an empty chart at design time.
		/// </summary>
		public virtual void CreatePreviewValues() {

		}

		/// <summary>
		/// State stays csDrawing during InternalDraw and Drawn and is reset in finally, even if
		/// drawing throws.
		/// </summary>
		public virtual void Draw([In] TCanvas Canvas, TRect ARect) {
			if (Drawing(Canvas, ARect)) {
				FState = TRSChartState.csDrawing;
				try {
					InternalDraw(Canvas, ARect);
					Drawn(Canvas, ARect);
				} finally {
					FState = TRSChartState.csNone;
				}
			}
		}

		/// <summary>
		/// Draws against the given axes for this call only. OnChange is removed for the duration,
		/// so swapping axes does not fire it. With SuppressEvents the fields are written directly,
		/// which skips membership changes and AxisChanged. Each axis's Visible flag is saved before
		/// assignment and put back afterwards. Both the original axes and the handler are restored
		/// in finally.
		/// </summary>
		public virtual void Draw([In] TCanvas Canvas, TRect ARect, TRSChartAxis VertAxis, TRSChartAxis HorizAxis, [DefaultParameterValue(true)] bool UpdateAxis, [DefaultParameterValue(false)] bool SuppressEvents) {
			bool Visible;
			TRSChartAxis AVerticalAxis = VerticalAxis; TRSChartAxis AHorizontalAxis = HorizontalAxis; TNotifyEvent AOnChange = get_OnChange(); FOnChange = null;
			try {
				Visible = VertAxis.Visible;
				try {
					if (SuppressEvents)
						FVerticalAxis = VertAxis;
					else
						VerticalAxis = VertAxis;
				} finally {
					VerticalAxis.Visible = Visible;
				}
				Visible = HorizAxis.Visible;
				try {
					if (SuppressEvents)
						FHorizontalAxis = HorizAxis;
					else
						HorizontalAxis = HorizAxis;
				} finally {
					HorizontalAxis.Visible = Visible;
				}
				// UpdateAxis recomputes the scales of both axes before drawing.
				if (UpdateAxis) {
					HorizontalAxis.UpdateAxisValues();
					VerticalAxis.UpdateAxisValues();
				}
				// When an axis is visible, ARect shrinks to the plot area left by DrawAxes before
				// the chart is drawn.
				if (HorizAxis.Visible || VertAxis.Visible)
					ARect = DrawAxes(Canvas, ARect, VertAxis, HorizAxis);
				Draw(Canvas, ARect);
			} finally {
				if (SuppressEvents) {
					FVerticalAxis = AVerticalAxis;
					FHorizontalAxis = AHorizontalAxis;
				} else {
					VerticalAxis = AVerticalAxis;
					HorizontalAxis = AHorizontalAxis;
				}
				set_OnChange(AOnChange);
			}
		}

		/// <summary>
		/// AAxesRect holds margins rather than a rectangle: 10 pixels on every side by default. An
		/// axis drawn outside the plot (InwardPosition 0) replaces the margin on its side with its
		/// own size.
		/// </summary>
		public virtual TRect DrawAxes([In] TCanvas Canvas, TRect ARect, TRSChartAxis VertAxis, TRSChartAxis HorizAxis) {
			TRect result;
			TRect AAxesRect = Types.Rect(10, 10, 10, 10);
			VertAxis.CalculateBounds(Canvas, ARect);
			if (VertAxis.Visible && VertAxis.InwardPosition == 0) {
				if (VertAxis.Location == TRSChartAxisLocation.caLeft) {
					AAxesRect.Left = VertAxis.Width;
				} else {
					AAxesRect.Right = VertAxis.Width;
				}
			}
			HorizAxis.CalculateBounds(Canvas, ARect);
			if (HorizAxis.Visible && HorizAxis.InwardPosition == 0) {
				if (HorizAxis.Location == TRSChartAxisLocation.caTop) {
					AAxesRect.Top = HorizAxis.Height;
				} else {
					AAxesRect.Bottom = HorizAxis.Height;
				}
			}
			// Example: ARect (0,0,400,300) with a left axis 40 wide and a bottom axis 25 high
			// gives margins 40, 10, 10, 25. The horizontal axis is drawn in (40,10,390,300), the
			// vertical axis in (0,10,390,275), and the result is (40,10,390,275).
			TRect ACanvasRect = new TRect();
			if (HorizAxis.Visible) {
				ACanvasRect = Types.Rect(ARect.Left + AAxesRect.Left, ARect.Top + AAxesRect.Top, ARect.Right - AAxesRect.Right, ARect.Bottom);
				HorizAxis.Draw(Canvas, ACanvasRect);
			}
			if (VertAxis.Visible) {
				ACanvasRect = Types.Rect(ARect.Left, ARect.Top + AAxesRect.Top, ARect.Right - AAxesRect.Right, ARect.Bottom - AAxesRect.Bottom);
				VertAxis.Draw(Canvas, ACanvasRect);
			}
			result = Types.Rect(ARect.Left + AAxesRect.Left, ARect.Top + AAxesRect.Top, ARect.Right - AAxesRect.Right, ARect.Bottom - AAxesRect.Bottom);
			return result;
		}

		/// <summary>
		/// A zero-size rectangle at X,Y is moved up by half the height of "W", so the label is
		/// centred vertically on Y; for example, a text height of 14 moves it up 7 pixels.
		/// </summary>
		public virtual void DrawLabel([In] TCanvas Canvas, [In] string Caption, int X, int Y) {
			TRect ARect = Types.Rect(X, Y, X, Y);
			Types.OffsetRect(ref ARect, 0, (int)(-global::System.Math.Round(Canvas.TextHeight("W") * 0.5)));
			SolriRio.Common.Units.RSGraphics.DrawTextLabel(Canvas, Caption, 257u, ARect);
		}

		public virtual void DrawLabel([In] TCanvas Canvas, [In] string Caption, [In] TRect ARect) {
			SolriRio.Common.Units.RSGraphics.DrawTextLabel(Canvas, Caption, 32784u, ARect);
		}

		/// <summary>
		/// Value overloads format the value with ValueLabelStyle and pass it to the matching string
		/// overload.
		/// </summary>
		public virtual void DrawLabel([In] TCanvas Canvas, [In] TRSChartValue Value, int X, int Y) {
			DrawLabel(Canvas, FormatValue(Value, ValueLabelStyle), X, Y);
		}

		public virtual void DrawLabel([In] TCanvas Canvas, [In] TRSChartValue Value, [In] TRect ARect) {
			DrawLabel(Canvas, FormatValue(Value, ValueLabelStyle), ARect);
		}

		/// <summary>
		/// Numbers use the vertical axis's Format, or "0.0000" when there is no axis or the format
		/// is empty. A style not listed in the switch returns null.
		/// </summary>
		public virtual string FormatValue([In] TRSChartValue Value, TRSLegendTextStyle TextStyle) {
			string result = default(string), AFormat;
			if (VerticalAxis == null || string.CompareOrdinal(VerticalAxis.Format ?? "", "") == 0) {
				AFormat = "0.0000";
			} else {
				AFormat = VerticalAxis.Format;
			}
			switch (TextStyle) {
				case TRSLegendTextStyle.ltsCaption: {
						result = Value.Caption;
						break;
					}

				case TRSLegendTextStyle.ltsValue: {
						result = SysUtils.FormatFloat(AFormat, Value.Value);
						break;
					}

				case TRSLegendTextStyle.ltsValueNCaption: {
						result = SysUtils.FormatFloat(AFormat, Value.Value) + " " + Value.Caption;
						break;
					}

				case TRSLegendTextStyle.ltsCaptionNValue: {
						result = Value.Caption + " " + SysUtils.FormatFloat(AFormat, Value.Value);
						break;
					}

				// Percent styles divide by the absolute sum of the value's collection. Example:
				// value 25 with AbsSum 200 gives "12.50 %".
				case TRSLegendTextStyle.ltsPercent: {
						result = SysUtils.Format("%.2f %%", new object[] {
								Value.Value / Value.Collection.AbsSum * 100});
						break;
					}

				case TRSLegendTextStyle.ltsPercentNCaption: {
						result = SysUtils.Format("%.2f %%", new object[] {
								Value.Value / Value.Collection.AbsSum * 100}) + " " + Value.Caption;
						break;
					}

				case TRSLegendTextStyle.ltsCaptionNPercent: {
						result = Value.Caption + " " + SysUtils.Format("%.2f %%", new object[] {
								Value.Value / Value.Collection.AbsSum * 100});
						break;
					}
			}
			return result;
		}

		/// <summary>
		/// Sums this chart's value with those of the charts before it in its group, walking back
		/// through FindGroupPrevious recursively. A chart that fails the ChartClass filter or lacks
		/// the index contributes 0, but the walk still goes on. Example: 5, 3 and 2 in group order
		/// give 10 for the third chart. Requires Parent.
		/// </summary>
		public double GetCumulativeValue(int Index, [DefaultParameterValue(0)] int ValIndex, [DefaultParameterValue(null)] ChartKind ChartClass) {
			TRSCustomChart PrevChart;
			double Value;
			if (ChartClass == null || ChartClass.InstanceType().IsInstanceOfType(this)) {
				if (Index < Values.Count && ValIndex < Values[Index].ValueCount) {
					Value = Values[Index][ValIndex];
				} else {
					Value = 0;
				}
			} else {
				Value = 0;
			}
			PrevChart = Parent.Charts.FindGroupPrevious(this);
			if (PrevChart != null) {
				var @double= PrevChart.GetCumulativeValue(Index, ValIndex, ChartClass) + Value;
				// A NaN or infinite sum raises OverflowException.
				return !double.IsNaN(@double) && !double.IsInfinity(@double) ? @double : throw new OverflowException();
			} else {
				return Value;
			}
		}

		/// <summary>
		/// Adds the value at Index and ValIndex over every chart on the panel with this Group, this
		/// chart included and regardless of order. Charts without that index are skipped. NaN or
		/// infinite partial sums raise OverflowException.
		/// </summary>
		public double GetCumulativeTotal(int Index, [DefaultParameterValue(0)] int ValIndex, [DefaultParameterValue(null)] ChartKind ChartClass) {
			int i;
			double result = 0;
			for (i = 0; i <= Parent.Charts.Count - 1; i++) {
				if (Parent.Charts[i].Group == Group) {
					if (ChartClass == null || ChartClass.InstanceType().IsInstanceOfType(Parent.Charts[i])) {
						if (Index < Parent.Charts[i].Values.Count && ValIndex < Parent.Charts[i].Values[Index].ValueCount) {
							var @double= result + Parent.Charts[i].Values[Index][ValIndex];
							result = !double.IsNaN(@double) && !double.IsInfinity(@double) ? @double : throw new OverflowException();
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// During InternalSelect, State holds a value computed from the selection action; finally
		/// puts it back to csNone.
		/// </summary>
		public virtual void Select([In] TRect SelectionRect, TRSChartSelectionAction Action) {
			FState = (TRSChartState)(Action + 2);
			try {
				InternalSelect(SelectionRect, Action);
			} finally {
				FState = TRSChartState.csNone;
			}
		}

		/// <summary>
		/// True at the first visible value in the window that would be selected; false when none
		/// match, including an empty window.
		/// </summary>
		public virtual bool IsSelectable([In] TRect SelectionRect) {
			int i;
			bool result;
			TRSRect ASelectionRect = Parent.RectToAxesRect(SelectionRect, HorizontalAxis, VerticalAxis);
			result = true;
			for (i = FirstIndex; i <= LastIndex; i++) {
				if (Values[i].Visible && Values[i].Selectable(ASelectionRect, TRSChartSelectionAction.csaSelect)) {
					return result;
				}
			}
			result = false;
			return result;
		}

		/// <summary>
		/// The offset is returned only when coUseVerticalOffset is set, which SetGroupStyle does
		/// for stacked styles; otherwise the result is 0.
		/// </summary>
		public virtual double GetAdjOffsetVertical() {
			double result;
			if ((Options & TChartOptions.coUseVerticalOffset) != 0) {
				result = OffsetVertical;
			} else {
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Visible alone is not enough: the chart needs both axes assigned.
		/// </summary>
		public virtual bool IsVisible() {
			bool result = Visible && HorizontalAxis != null && VerticalAxis != null;
			return result;
		}

		[Browsable(false)]
		public TCursor Cursor {
			get {
				TCursor result = FCursor;
				return result;
			}
			[param: In]
			set {
				SetCursor(value);
			}
		}

		/// <summary>
		/// Read and written through the vertical axis's Charts order; see GetGroupIndex.
		/// </summary>
		[Browsable(false)]
		public int GroupIndex {
			get {
				int result = GetGroupIndex();
				return result;
			}
			[param: In]
			set {
				SetGroupIndex(value);
			}
		}

		[Browsable(false)]
		public bool Preview {
			get {
				bool result = FPreview;
				return result;
			}
			[param: In]
			set {
				SetPreview(value);
			}
		}

		[Browsable(false)]
		public int FirstIndex {
			get {
				int result = FFirstIndex;
				return result;
			}
		}

		[Browsable(false)]
		public int LastIndex {
			get {
				int result = FLastIndex;
				return result;
			}
		}

		[Browsable(false)]
		public int VisibleCount {
			get {
				int result = FVisibleCount;
				return result;
			}
		}

		[Browsable(false)]
		public TRSChartAxis HorizontalAxis {
			get {
				TRSChartAxis result = FHorizontalAxis;
				return result;
			}
			[param: In]
			set {
				SetHorizontalAxis(value);
			}
		}

		[Browsable(false)]
		public TRSChartAxis VerticalAxis {
			get {
				TRSChartAxis result = FVerticalAxis;
				return result;
			}
			[param: In]
			set {
				SetVerticalAxis(value);
			}
		}

		[Browsable(false)]
		public string Caption {
			get {
				string result = FCaption;
				return result;
			}
			[param: In]
			set {
				SetCaption(value);
			}
		}

		[Browsable(false)]
		public TBrush Brush {
			get {
				TBrush result = FBrush;
				return result;
			}
			[param: In]
			set {
				SetBrush(value);
			}
		}

		[Browsable(false)]
		public TPen Pen {
			get {
				TPen result = FPen;
				return result;
			}
			[param: In]
			set {
				SetPen(value);
			}
		}

		[Browsable(false)]
		public TFont Font {
			get {
				TFont result = FFont;
				return result;
			}
			[param: In]
			set {
				SetFont(value);
			}
		}

		[Browsable(false)]
		public bool ParentFont {
			get {
				bool result = FParentFont;
				return result;
			}
			[param: In]
			set {
				SetParentFont(value);
			}
		}

		/// <summary>
		/// Proxy for Brush.Color; see GetColor and SetColor.
		/// </summary>
		[Browsable(false)]
		public TColor Color {
			get {
				TColor result = GetColor();
				return result;
			}
			[param: In]
			set {
				SetColor(value);
			}
		}

		[Browsable(false)]
		public string ValueLabelFormat {
			get {
				string result = FValueLabelFormat;
				return result;
			}
			[param: In]
			set {
				SetValueLabelFormat(value);
			}
		}

		[Browsable(false)]
		public TRSLegendTextStyle ValueLabelStyle {
			get {
				TRSLegendTextStyle result = FValueLabelStyle;
				return result;
			}
			[param: In]
			set {
				SetValueLabelStyle(value);
			}
		}

		[Browsable(false)]
		public TChartOptions Options {
			get {
				TChartOptions result = FOptions;
				return result;
			}
			[param: In]
			set {
				SetOptions(value);
			}
		}

		[Browsable(false)]
		public TRSCustomChartPanel Parent {
			get {
				TRSCustomChartPanel result = FParent;
				return result;
			}
			[param: In]
			set {
				SetParent(value);
			}
		}

		[Browsable(false)]
		public int Group {
			get {
				int result = FGroup;
				return result;
			}
			[param: In]
			set {
				SetGroup(value);
			}
		}

		[Browsable(false)]
		public TRSGroupStyle GroupStyle {
			get {
				TRSGroupStyle result = FGroupStyle;
				return result;
			}
			[param: In]
			set {
				SetGroupStyle(value);
			}
		}
		
		/// <summary>
		/// Assigning copies items into the owned collection; whether they are streamed depends on
		/// stored_Values.
		/// </summary>
		public TRSChartValues Values {
			get {
				TRSChartValues result = FValues;
				return result;
			}
			[param: In]
			set {
				SetValues(value);
			}
		}

		/// <summary>
		/// Streaming predicate for Values: false while in preview.
		/// </summary>
		public bool stored_Values() {
			bool result = IsValuesStored();
			return result;
		}

		[Browsable(false)]
		public bool Visible {
			get {
				bool result = FVisible;
				return result;
			}
			[param: In]
			set {
				SetVisible(value);
			}
		}

		/// <summary>
		/// Enum counterpart of HorizontalAxis; setting it looks up the axis object on the panel.
		/// </summary>
		[Browsable(false)]
		public THorizontalAxis HorizAxis {
			get {
				THorizontalAxis result = FHorizAxis;
				return result;
			}
			[param: In]
			set {
				SetHorizAxis(value);
			}
		}

		[Browsable(false)]
		public TVerticalAxis VertAxis {
			get {
				TVerticalAxis result = FVertAxis;
				return result;
			}
			[param: In]
			set {
				SetVertAxis(value);
			}
		}

		[Browsable(false)]
		public double OffsetVertical {
			get {
				double result = FOffsetVertical;
				return result;
			}
			[param: In]
			set {
				SetOffsetVertical(value);
			}
		}

		[Browsable(false)]
		public TColor SelectionColor {
			get {
				TColor result = FSelectionColor;
				return result;
			}
			[param: In]
			set {
				SetSelectionColor(value);
			}
		}

		[Browsable(false)]
		public bool ParentSelectionColor {
			get {
				bool result = FParentSelectionColor;
				return result;
			}
			[param: In]
			set {
				SetParentSelectionColor(value);
			}
		}

		/// <summary>
		/// Event accessors lock on the instance. Each event holds a single handler: add replaces
		/// any earlier one, and remove clears only when given that same delegate.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawingEvent get_OnDrawing() {
			TRSChartDrawingEvent result = FOnDrawing;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawing(TRSChartDrawingEvent Value) {
			FOnDrawing = Value;
		}

		[Browsable(false)]
		public event TRSChartDrawingEvent OnDrawing {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				(this).set_OnDrawing(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if ((object)(this).get_OnDrawing() == (object)value)
					(this).set_OnDrawing(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawEvent get_OnDraw() {
			TRSChartDrawEvent result = FOnDraw;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDraw(TRSChartDrawEvent Value) {
			FOnDraw = Value;
		}

		[Browsable(false)]
		public event TRSChartDrawEvent OnDraw {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				(this).set_OnDraw(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if ((object)(this).get_OnDraw() == (object)value)
					(this).set_OnDraw(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange() {
			TNotifyEvent result = FOnChange;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value) {
			FOnChange = Value;
		}

		[Browsable(false)]
		public event TNotifyEvent OnChange {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				(this).set_OnChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if ((object)(this).get_OnChange() == (object)value)
					(this).set_OnChange(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartValueEvent2 get_OnValueSelectionChange() {
			TRSChartValueEvent2 result = FOnValueSelectionChange;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnValueSelectionChange(TRSChartValueEvent2 Value) {
			FOnValueSelectionChange = Value;
		}

		[Browsable(false)]
		public event TRSChartValueEvent2 OnValueSelectionChange {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				(this).set_OnValueSelectionChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if ((object)(this).get_OnValueSelectionChange() == (object)value)
					(this).set_OnValueSelectionChange(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartValueEvent2 get_OnValueChange() {
			TRSChartValueEvent2 result = FOnValueChange;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnValueChange(TRSChartValueEvent2 Value) {
			FOnValueChange = Value;
		}

		[Browsable(false)]
		public event TRSChartValueEvent2 OnValueChange {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				(this).set_OnValueChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if ((object)(this).get_OnValueChange() == (object)value)
					(this).set_OnValueChange(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartValueEvent2 get_OnValueVisibleChange() {
			TRSChartValueEvent2 result = FOnValueVisibleChange;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnValueVisibleChange(TRSChartValueEvent2 Value) {
			FOnValueVisibleChange = Value;
		}

		[Browsable(false)]
		public event TRSChartValueEvent2 OnValueVisibleChange {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				(this).set_OnValueVisibleChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if ((object)(this).get_OnValueVisibleChange() == (object)value)
					(this).set_OnValueVisibleChange(null);
			}
		}

		#region TComponent
		/// <summary>
		/// Component members below forward to the shared component helpers.
		/// </summary>
		[return: TComponentName]
		protected internal string GetName() {
			return TComponentHelper.GetName(this);
		}
		
		[SpecialName]
		[return: TComponentName]
		public string get_Name() {
			string result = GetName();
			return result;
		}

		protected internal virtual void SetName([In][TComponentName] string NewName) {
			TComponentHelper.SetName(this, NewName);
		}

		/// <summary>
		/// Explicit interface members forward to the virtual methods so descendant overrides are
		/// used.
		/// </summary>
		void Borland.Vcl.__nee4b568280f14116b953c323.SetName(string NewName) {
			this.SetName(NewName);
		}

		[SpecialName]
		public void set_Name([In][TComponentName] string NewName) {
			SetName(NewName);
		}

		public bool stored_Name() {
			return TComponentHelper.stored_Name(this);
		}

		[return: Variant]
		protected internal object GetTag() {
			return TComponentHelper.GetTag(this);
		}

		[Browsable(true)]
		[Variant]
		public object Tag {
			[return: Variant]
			get {
				object result = GetTag();
				return result;
			}
			[param: Variant]
			set {
				SetTag(value);
			}
		}

		protected internal void SetTag([Variant] object Value) {
			TComponentHelper.SetTag(this, Value);
		}

		protected internal void ChangeName([In][TComponentName] string NewName) {
			TComponentHelper.ChangeName(this, NewName);
		}

		protected internal virtual void DefineProperties(TFiler Filer) {
			TComponentHelper.DefineProperties(this, Filer);
		}

		void Borland.Vcl.__n529e580687b6b2426e710764.DefineProperties(TFiler Filer) {
			this.DefineProperties(Filer);
		}

		protected internal virtual void GetChildren(TGetChildProc Proc, TComponent Root) {
			TComponentHelper.GetChildren(this, Proc, Root);
		}

		void Borland.Vcl.__nee4b568280f14116b953c323.GetChildren(TGetChildProc Proc, TComponent Root) {
			this.GetChildren(Proc, Root);
		}

		protected internal virtual TComponent GetChildOwner() {
			return TComponentHelper.GetChildOwner(this);
		}

		TComponent Borland.Vcl.__nee4b568280f14116b953c323.GetChildOwner() {
			return this.GetChildOwner();
		}

		protected internal virtual TComponent GetChildParent() {
			return TComponentHelper.GetChildParent(this);
		}

		TComponent Borland.Vcl.__nee4b568280f14116b953c323.GetChildParent() {
			return this.GetChildParent();
		}

		protected internal virtual MarshalByRefObject GetOwner() {
			return TComponentHelper.GetOwner(this);
		}

		MarshalByRefObject Borland.Vcl.__n529e580687b6b2426e710764.GetOwner() {
			return this.GetOwner();
		}

		protected internal TComponentSite GetSiteObject() {
			return TComponentHelper.GetSiteObject(this);
		}

		protected internal void HandleDisposed(object Sender, EventArgs Args) {
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}

		protected internal virtual void PaletteCreated() {
			TComponentHelper.PaletteCreated(this);
		}

		void Borland.Vcl.__nee4b568280f14116b953c323.PaletteCreated() {
			this.PaletteCreated();
		}

		protected internal virtual void ReadState(TReader Reader) {
			TComponentHelper.ReadState(this, Reader);
		}

		void Borland.Vcl.__nee4b568280f14116b953c323.ReadState(TReader Reader) {
			this.ReadState(Reader);
		}
		
		protected internal void SetAncestor(bool Value) {
			TComponentHelper.SetAncestor(this, Value);
		}

		protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren) {
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}

		protected internal void SetInline(bool Value) {
			TComponentHelper.SetInline(this, Value);
		}

		protected internal void SetDesignInstance(bool Value) {
			TComponentHelper.SetDesignInstance(this, Value);
		}

		protected internal virtual void SetChildOrder(TComponent Child, int Order) {
			TComponentHelper.SetChildOrder(this, Child, Order);
		}

		void Borland.Vcl.__nee4b568280f14116b953c323.SetChildOrder(TComponent Child, int Order) {
			this.SetChildOrder(Child, Order);
		}

		protected internal virtual void Updating() {
			TComponentHelper.Updating(this);
		}

		void Borland.Vcl.__nee4b568280f14116b953c323.Updating() {
			this.Updating();
		}

		protected internal virtual void Updated() {
			TComponentHelper.Updated(this);
		}

		void Borland.Vcl.__nee4b568280f14116b953c323.Updated() {
			this.Updated();
		}

		protected internal virtual void ValidateRename(TComponent AComponent, [In] string CurName, [In] string NewName) {
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}

		void Borland.Vcl.__nee4b568280f14116b953c323.ValidateRename(TComponent AComponent, string CurName, string NewName) {
			this.ValidateRename(AComponent, CurName, NewName);
		}

		protected internal virtual void ValidateContainer(TComponent AComponent) {
			TComponentHelper.ValidateContainer(this, AComponent);
		}

		void Borland.Vcl.__nee4b568280f14116b953c323.ValidateContainer(TComponent AComponent) {
			this.ValidateContainer(AComponent);
		}

		protected internal virtual void ValidateInsert(TComponent AComponent) {
			TComponentHelper.ValidateInsert(this, AComponent);
		}

		void Borland.Vcl.__nee4b568280f14116b953c323.ValidateInsert(TComponent AComponent) {
			this.ValidateInsert(AComponent);
		}

		protected internal virtual void WriteState(TWriter Writer) {
			TComponentHelper.WriteState(this, Writer);
		}

		void Borland.Vcl.__nee4b568280f14116b953c323.WriteState(TWriter Writer) {
			this.WriteState(Writer);
		}

		/// <summary>
		/// Public component operations forwarding to the component helper.
		/// </summary>
		public void DestroyComponents() {
			TComponentHelper.DestroyComponents(this);
		}

		public void Destroying() {
			TComponentHelper.Destroying(this);
		}

		public virtual bool ExecuteAction(TBasicAction Action) {
			return TComponentHelper.ExecuteAction(this, Action);
		}

		public TComponent FindComponent([In] string AName) {
			return TComponentHelper.FindComponent(this, AName);
		}

		public void FreeNotification(TComponent AComponent) {
			TComponentHelper.FreeNotification(this, AComponent);
		}

		public void RemoveFreeNotification(TComponent AComponent) {
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}

		public TComponentEnumerator GetEnumerator() {
			return TComponentHelper.GetEnumerator(this);
		}

		public virtual TComponent GetParentComponent() {
			return TComponentHelper.GetParentComponent(this);
		}

		public virtual string GetNamePath() {
			return TComponentHelper.GetNamePath(this);
		}

		public virtual bool HasParent() {
			return TComponentHelper.HasParent(this);
		}

		public void InsertComponent(TComponent AComponent) {
			TComponentHelper.InsertComponent(this, AComponent);
		}

		public void RemoveComponent(TComponent AComponent) {
			TComponentHelper.RemoveComponent(this, AComponent);
		}

		public virtual void SetParentComponent(TComponent Value) {
			TComponentHelper.SetParentComponent(this, Value);
		}

		public void SetSubComponent(bool IsSubComponent) {
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}

		public virtual bool UpdateAction(TBasicAction Action) {
			return TComponentHelper.UpdateAction(this, Action);
		}

		public bool IsImplementorOf([In][IInterface] object I) {
			return TComponentHelper.IsImplementorOf(this, I);
		}

		public bool ReferenceInterface([In][IInterface] object I, TOperation Operation) {
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}

		public static void ChangeComponentName(TComponent Instance, [In] string NewName) {
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}

		public static void SetComponentParent(TComponent Instance, TComponent Parent) {
			TComponentHelper.SetComponentParent(Instance, Parent);
		}
		#endregion

		#region TPersistent
		/// <summary>
		/// Persistent assignment falls back to the helper; Assign sends non-chart sources the same
		/// way.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest) {
			TPersistentHelper.AssignTo(this, Dest);
		}

		void Borland.Vcl.__n529e580687b6b2426e710764.AssignTo(MarshalByRefObject Dest) {
			this.AssignTo(Dest);
		}

		public virtual IDesignerNotify GetRootDesigner() {
			return TPersistentHelper.GetRootDesigner(this);
		}
		#endregion

		#region TObject
		/// <summary>
		/// Object-level members forward to the object helper; Clone uses ClassType to find the
		/// runtime class reference.
		/// </summary>
		public void Free() {
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() {
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(ChartKind Self) {
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(ChartKind Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(ChartKind Self) {
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(ChartKind Self) {
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(ChartKind Self, __na21253d601aa31a4612b438b AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ChartKind Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(ChartKind Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion

		/// <summary>
		/// Makes sure the RSChartPanel unit's class constructor runs before this class is used.
		/// </summary>
		static TRSCustomChart() {
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class ChartKind : __na21253d601aa31a4612b438b {
			/// <summary>
			/// Shared class-reference instance created in the static constructor below.
			/// </summary>
			public static ChartKind Prototype;
			
			/// <summary>
			/// Ties this class reference to TRSCustomChart as the type it stands for.
			/// </summary>
			public ChartKind() {
				FInstanceTypeHandle = typeof(TRSCustomChart).TypeHandle;
			}

			/// <summary>
			/// Clone calls this through the runtime class reference to make a new chart with the
			/// given owner.
			/// </summary>
			public virtual object CreateInstance(TComponent AOwner) {
				object result = new TRSCustomChart(AOwner);
				return result;
			}

			protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID) {
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}

			/// <summary>
			/// Creates Prototype and then makes sure the chart class's own static constructor has
			/// run.
			/// </summary>
			static ChartKind() {
				Prototype = new TRSCustomChart.ChartKind();
				RuntimeHelpers.RunClassConstructor(typeof(TRSCustomChart).TypeHandle);
			}
		}
	}
}
