/*
 * Implements a chart axis that lays out and draws its title, labels, axis line and grid, and
 * converts between data values and pixel positions in both directions. It keeps a full range
 * (Minimum/Maximum) and a zoom window inside it (ZoomMinimum/ZoomMaximum), and recomputes the full
 * range from its charts' values when the automatic options are set. Property setters store the
 * value and call Changed, which calls UpdateChartAxisInfo so every chart in Charts picks up the
 * new axis state. Chart and value changes only set FNeedAxisUpdate; DrawAxis then runs
 * UpdateAxisValues before layout. DrawAxis serves both measuring (CalculateBounds, FIsDrawing
 * false) and painting (InternalDraw, FIsDrawing true), and each drawing stage takes the remaining
 * rect and returns a smaller one.
 */
namespace SolriRio.Charts
{
	[Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSChartPanel")]
	public partial class TRSChartAxis : TRSChartGraphicArea
	{
		#region Imports

		/// <summary>
		/// Stores the date-time pattern and raises Changed only when __n5c13c701d68c16d38d30a747
		/// returns nonzero for the stored and new strings. FormatValue uses this pattern whenever
		/// IsDateTime is true.
		/// </summary>
		internal void SetDateTimeFormat([System.Runtime.InteropServices.In] string Value)
		{
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FDateTimeFormat, Value) != 0)
			{
				FDateTimeFormat = Value;
				Changed();
			}
		}

		/// <summary>
		/// Same pattern as SetDateTimeFormat, for the numeric pattern that FormatValue passes to
		/// FormatFloat on axes that are not date-time.
		/// </summary>
		internal void SetFormat([System.Runtime.InteropServices.In] string Value)
		{
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FFormat, Value) != 0)
			{
				FFormat = Value;
				Changed();
			}
		}

		/// <summary>
		/// Copies the source into the owned labels object instead of replacing the reference, so
		/// FLabels keeps the OnChange handler wired in InitializeEvents; no Changed call is made
		/// here.
		/// </summary>
		internal void SetLabels([System.Runtime.InteropServices.In] TRSChartLabelMetaData Value)
		{
			FLabels.Assign(Value);
		}

		/// <summary>
		/// The base feeds LogN and Power in the logarithmic mappings; with base 10, LogLow =
		/// log10(1) = 0 and LogHigh = log10(11) ≈ 1.041.
		/// </summary>
		internal void SetLogBase([System.Runtime.InteropServices.In] int Value)
		{
			if (FLogBase != Value)
			{
				FLogBase = Value;
				Changed();
			}
		}

		/// <summary>
		/// Keeps Minimum &lt;= Maximum by dragging Minimum down through its own setter, so
		/// SetMinimum's zoom and option logic runs as well. For example, with 0..100, setting
		/// Maximum to -5 makes Minimum -5 too. The zoom maximum is pulled down to the new maximum
		/// when it would lie above it, or always when no zoom is active, so an unzoomed axis
		/// follows the full range. Writing Options goes through SetOptions, which calls Changed
		/// again and flags a recompute if axAutomaticMinimum is still set. Clearing
		/// axAutomaticMaximum stops UpdateAxisValues from overwriting the value.
		/// </summary>
		internal void SetMaximum([System.Runtime.InteropServices.In] double Value)
		{
			if (FMaximum != Value)
			{
				FMaximum = Value;
				if (FMinimum > FMaximum)
				{
					Minimum = Value;
				}
				if (FMaximum < FZoomMaximum || !FZooming)
				{
					ZoomMaximum = FMaximum;
				}
				Options = Options & ~(TAxisOptions.axAutomaticMaximum);
				Changed();
			}
		}

		/// <summary>
		/// Mirror of SetMaximum: a minimum above the maximum drags Maximum up, the zoom minimum is
		/// raised to the new minimum when needed or when not zooming, and axAutomaticMinimum is
		/// cleared.
		/// </summary>
		internal void SetMinimum([System.Runtime.InteropServices.In] double Value)
		{
			if (FMinimum != Value)
			{
				FMinimum = Value;
				if (FMaximum < FMinimum)
				{
					Maximum = Value;
				}
				if (FMinimum > FZoomMinimum || !FZooming)
				{
					ZoomMinimum = FMinimum;
				}
				Options = Options & ~(TAxisOptions.axAutomaticMinimum);
				Changed();
			}
		}

		/// <summary>
		/// Pushes the show bits into the Visible flags of the title, labels and grid.
		/// Changed(object) does the reverse when a child's Visible changes. Any options change that
		/// leaves an automatic bit set flags a range recompute for the next DrawAxis.
		/// </summary>
		internal void SetOptions([System.Runtime.InteropServices.In] TAxisOptions Value)
		{
			if (FOptions != Value)
			{
				FOptions = Value;
				FTitle.Visible = ((FOptions & TAxisOptions.axShowTitle) != 0);
				FLabels.Visible = ((FOptions & TAxisOptions.axShowLabels) != 0);
				FGrid.Visible = ((FOptions & TAxisOptions.axShowGrid) != 0);
				if ((FOptions & (TAxisOptions.axAutomaticMinimum | TAxisOptions.axAutomaticMaximum)) != 0)
				{
					FNeedAxisUpdate = true;
				}
				Changed();
			}
		}
		
		/// <summary>
		/// Copies into the owned title object, like SetLabels; no Changed call here.
		/// </summary>
		internal void SetTitle([System.Runtime.InteropServices.In] TRSChartLabel Value)
		{
			FTitle.Assign(Value);
		}

		/// <summary>
		/// Start and End are percentages of the chart rect length that bound the span AxisToPixel
		/// and PixelToAxis map onto. Moving End below Start drags Start with it, so Start &lt;= End
		/// always holds: with Start 20, setting End to 10 leaves both at 10.
		/// </summary>
		internal void SetEndPosition([System.Runtime.InteropServices.In] int Value)
		{
			if (Value != FEndPosition)
			{
				FEndPosition = Value;
				if (FStartPosition > FEndPosition)
				{
					FStartPosition = FEndPosition;
				}
				Changed();
			}
		}

		/// <summary>
		/// The percentage by which DrawAxis insets the axis rect from its outer edge before laying
		/// anything out.
		/// </summary>
		internal void SetInwardPosition([System.Runtime.InteropServices.In] int Value)
		{
			if (Value != FInwardPosition)
			{
				FInwardPosition = Value;
				Changed();
			}
		}

		/// <summary>
		/// Mirror of SetEndPosition: a Start above End pushes End up to it.
		/// </summary>
		internal void SetStartPosition([System.Runtime.InteropServices.In] int Value)
		{
			if (Value != FStartPosition)
			{
				FStartPosition = Value;
				if (FEndPosition < FStartPosition)
				{
					FEndPosition = FStartPosition;
				}
				Changed();
			}
		}

		/// <summary>
		/// Location also picks the value dimension the axis reads: left and right axes use
		/// dimension 1, top and bottom use dimension 0. A later SetDimension can override this.
		/// </summary>
		internal void SetLocation([System.Runtime.InteropServices.In] TRSChartAxisLocation Value)
		{
			if (Value != FLocation)
			{
				FLocation = Value;
				switch (FLocation)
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

		/// <summary>
		/// Negative input is clamped to 0. The change test uses the raw Value, so setting -5 while
		/// the field is already 0 still stores 0 and raises Changed. DrawLabels turns this into the
		/// pixel gap required between labels.
		/// </summary>
		internal void SetMinSeparationPct([System.Runtime.InteropServices.In] int Value)
		{
			if (Value != FMinSeparationPct)
			{
				if (Value < 0)
				{
					FMinSeparationPct = 0;
				}
				else
				{
					FMinSeparationPct = Value;
				}
				Changed();
			}
		}

		/// <summary>
		/// Negative input is clamped to 0. DrawLabels uses this as a floor on the major grid
		/// interval.
		/// </summary>
		internal void SetMinStepIncrement([System.Runtime.InteropServices.In] double Value)
		{
			if (Value != FMinStepIncrement)
			{
				if (Value < 0f)
				{
					FMinStepIncrement = 0f;
				}
				else
				{
					FMinStepIncrement = Value;
				}
				Changed();
			}
		}

		/// <summary>
		/// Sets the dimension directly without touching Location.
		/// </summary>
		internal void SetDimension([System.Runtime.InteropServices.In] int Value)
		{
			if (Value != FDimension)
			{
				FDimension = Value;
				Changed();
			}
		}

		/// <summary>
		/// alsAutomatic is not resolved here; GetAxisLabelStyle decides between captions and values
		/// at draw time.
		/// </summary>
		internal void SetLabelStyle([System.Runtime.InteropServices.In] TAxisLabelStyle Value)
		{
			if (Value != FLabelStyle)
			{
				FLabelStyle = Value;
				Changed();
			}
		}
		
		/// <summary>
		/// When set, DrawLabels starts the grid at a rounded multiple of the interval; otherwise it
		/// starts from the full Maximum.
		/// </summary>
		internal void SetSnapGrid([System.Runtime.InteropServices.In] bool Value)
		{
			if (Value != FSnapGrid)
			{
				FSnapGrid = Value;
				Changed();
			}
		}

		/// <summary>
		/// Pixel gap that DrawTitle leaves around the title.
		/// </summary>
		internal void SetTitleMargin([System.Runtime.InteropServices.In] int Value)
		{
			if (Value != FTitleMargin)
			{
				FTitleMargin = Value;
				Changed();
			}
		}

		/// <summary>
		/// Clamps the request to FMaximum: with Maximum 100, setting 150 stores 100. If the zoom
		/// minimum now lies above it, ZoomMinimum receives the requested Value rather than the
		/// clamped one. FZooming is recomputed with zero tolerance in both branches, so it is
		/// refreshed even when the value is unchanged, but Changed is raised only on a change.
		/// </summary>
		internal void SetZoomMaximum([System.Runtime.InteropServices.In] double Value)
		{
			if (Value != FZoomMaximum)
			{
				if (Value > FMaximum)
				{
					FZoomMaximum = FMaximum;
				}
				else
				{
					FZoomMaximum = Value;
				}
				if (FZoomMinimum > FZoomMaximum)
				{
					ZoomMinimum = Value;
				}
				FZooming = ((!Borland.Vcl.Units.Math.SameValue(FMaximum, FZoomMaximum, 0)) || (!Borland.Vcl.Units.Math.SameValue(FMinimum, FZoomMinimum, 0)));
				Changed();
			}
			else
			{
				FZooming = ((!Borland.Vcl.Units.Math.SameValue(FMaximum, FZoomMaximum, 0)) || (!Borland.Vcl.Units.Math.SameValue(FMinimum, FZoomMinimum, 0)));
			}
		}

		/// <summary>
		/// Mirror of SetZoomMaximum: the request is clamped up to FMinimum, a crossing of the zoom
		/// maximum moves ZoomMaximum to the requested Value, and FZooming is refreshed in both
		/// branches.
		/// </summary>
		internal void SetZoomMinimum([System.Runtime.InteropServices.In] double Value)
		{
			if (Value != FZoomMinimum)
			{
				if (Value < FMinimum)
				{
					FZoomMinimum = FMinimum;
				}
				else
				{
					FZoomMinimum = Value;
				}
				if (FZoomMinimum > FZoomMaximum)
				{
					ZoomMaximum = Value;
				}
				FZooming = ((!Borland.Vcl.Units.Math.SameValue(FMaximum, FZoomMaximum, 0)) || (!Borland.Vcl.Units.Math.SameValue(FMinimum, FZoomMinimum, 0)));
				Changed();
			}
			else
			{
				FZooming = ((!Borland.Vcl.Units.Math.SameValue(FMaximum, FZoomMaximum, 0)) || (!Borland.Vcl.Units.Math.SameValue(FMinimum, FZoomMinimum, 0)));
			}
		}

		/// <summary>
		/// Copies into the owned grid object; the grid reports through its own OnChange.
		/// </summary>
		internal void SetGrid([System.Runtime.InteropServices.In] TRSAxisGrid Value)
		{
			FGrid.Assign(Value);
		}

		/// <summary>
		/// A nonzero increment makes GetDesiredIncrement return it directly, bypassing the
		/// automatic spacing search.
		/// </summary>
		internal void SetLabelIncrement([System.Runtime.InteropServices.In] double Value)
		{
			if (Value != FLabelIncrement)
			{
				FLabelIncrement = Value;
				Changed();
			}
		}

		/// <summary>
		/// Chooses the logarithmic mapping. ltFishEye is handled by the public AxisToPixel and
		/// PixelToAxis, which split the rect in half; the other types go straight to the
		/// parameterised overloads.
		/// </summary>
		internal void SetLogarithmicType([System.Runtime.InteropServices.In] TRSLogarithmicType Value)
		{
			if (Value != FLogarithmicType)
			{
				FLogarithmicType = Value;
				Changed();
			}
		}
		#endregion
	
		#region ProtectedDeclarations
		/// <summary>
		/// Wired to the title's and labels' OnChange. It copies the child's Visible back into the
		/// matching option bit by writing FOptions directly. Going through SetOptions instead would
		/// push all three visibilities back onto the children. Every other sender just falls
		/// through to Changed().
		/// </summary>
		protected internal virtual void Changed(object Sender)
		{
			if (object.Equals(Sender, FTitle))
			{
				if ((Sender as TRSChartLabel).Visible)
				{
					FOptions = FOptions | TAxisOptions.axShowTitle;
				}
				else
				{
					FOptions = FOptions & ~(TAxisOptions.axShowTitle);
				}
			}
			else
			{
				if (object.Equals(Sender, FLabels))
				{
					if ((Sender as TRSChartLabelMetaData).Visible)
					{
						FOptions = FOptions | TAxisOptions.axShowLabels;
					}
					else
					{
						FOptions = FOptions & ~(TAxisOptions.axShowLabels);
					}
				}
			}
			Changed();
		}

		/// <summary>
		/// Every setter funnels through here. After the base notification, UpdateChartAxisInfo
		/// hands the new axis state to each chart in Charts.
		/// </summary>
		protected internal override void Changed()
		{
			base.Changed();
			UpdateChartAxisInfo();
		}

		/// <summary>
		/// The axis is visible only while at least one chart in its list is visible.
		/// ValueChanged(null) flags a range recompute when an automatic bound is on, because the
		/// set of contributing charts changed.
		/// </summary>
		protected internal virtual void ChartListNotify(object Sender, TRSCustomChart Chart, Borland.Vcl.TListNotification Action)
		{
			Visible = (this.Charts.NumVisible > 0);
			ValueChanged(null);
		}

		/// <summary>
		/// alsAutomatic resolves to captions only if there is an active chart that does not ignore
		/// captions, sorts by this axis' dimension, has at least one value and has captions.
		/// Otherwise it resolves to numeric values. Any explicit style is returned unchanged.
		/// </summary>
		protected internal TAxisLabelStyle GetAxisLabelStyle()
		{
			TAxisLabelStyle LabelStyle, RetValue;
			LabelStyle = FLabelStyle;
			switch (LabelStyle)
			{
				case TAxisLabelStyle.alsAutomatic:
				{
					if (this.Charts.ActiveChart == null || (this.Charts.ActiveChart.AxesHints & TAxisHints.ahIgnoreCaptions) != 0 || this.Charts.ActiveChart.Values.SortByDimension != FDimension || this.Charts.ActiveChart.Values.Count == 0 || !this.Charts.ActiveChart.Values.HasCaptions)
					{
						RetValue = TAxisLabelStyle.alsValue;
					}
					else
					{
						RetValue = TAxisLabelStyle.alsCaption;
					}
					break;
				}
				default:
				{
					RetValue = FLabelStyle;
				}
				break;
			}
			return RetValue;
		}

		/// <summary>
		/// Splits at the horizontal midpoint using integer division, for example Left 10 and Right
		/// 111 give a split at 10 + 101/2 = 60. It always splits along x; Top and Bottom are copied
		/// whole. Left=true returns the left half.
		/// </summary>
		protected internal Borland.Vcl.TRect GetHalfRect([System.Runtime.InteropServices.In] Borland.Vcl.TRect ChartRect, bool Left)
		{
			Borland.Vcl.TRect RetValue = default;
			if (Left)
			{
				RetValue.TopLeft = ChartRect.TopLeft;
				RetValue.Bottom = ChartRect.Bottom;
				RetValue.Right = ((ChartRect.Right - ChartRect.Left) / 2) + ChartRect.Left;
			}
			else
			{
				RetValue.Top = ChartRect.Top;
				RetValue.Left = ((ChartRect.Right - ChartRect.Left) / 2) + ChartRect.Left;
				RetValue.BottomRight = ChartRect.BottomRight;
			}
			return RetValue;
		}

		/// <summary>
		/// FIsDrawing is true only inside this call, which makes the shared layout code actually
		/// paint. The finally block resets the flag even if drawing throws, so later
		/// CalculateBounds calls measure again.
		/// </summary>
		protected internal override void InternalDraw([System.Runtime.InteropServices.In] Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect ARect)
		{
			FIsDrawing = true;
			try
			{
				base.InternalDraw(Canvas, ARect);
				DrawAxis(Canvas, ARect);
			}
			finally
			{
				FIsDrawing = false;
			}
		}

		/// <summary>
		/// Runs the same layout for measuring and painting: it recomputes an automatic range first,
		/// then peels off the title, the labels and the tick strip in that order, each returning
		/// the rect left over. Before any shrinking, FHeight and FWidth record the full size.
		/// </summary>
		protected internal virtual void DrawAxis([System.Runtime.InteropServices.In] Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect ARect)
		{
			Borland.Vcl.TRect LabelsRect;
			if (FNeedAxisUpdate)
			{
				UpdateAxisValues();
			}
			FHeight = ARect.Bottom - ARect.Top;
			FWidth = ARect.Right - ARect.Left;
			// Example: a left axis 200 px wide with InwardPosition 10 moves ARect.Left right by
			// Round(200 × 0.1) = 20; right and bottom axes move their far edge inward instead.
			if (FInwardPosition != 0)
			{
				switch (FLocation)
				{
					case TRSChartAxisLocation.caLeft:
					{
						// The left inset is added to ARect.Left, so it is an offset from the
						// rect's edge. The same holds for Top.
						ARect.Left = (int)(ARect.Left + Borland.Delphi.Units.System.Round((ARect.Right - ARect.Left) * (FInwardPosition / 100d)));
						break;
					}
					case TRSChartAxisLocation.caRight:
					{
						ARect.Right = (int)(ARect.Right - Borland.Delphi.Units.System.Round((ARect.Right - ARect.Left) * (FInwardPosition / 100d)));
						break;
					}
					case TRSChartAxisLocation.caBottom:
					{
						ARect.Bottom = (int)(ARect.Bottom - Borland.Delphi.Units.System.Round((ARect.Bottom - ARect.Top) * (FInwardPosition / 100d)));
						break;
					}
					case TRSChartAxisLocation.caTop:
					{
						ARect.Top = (int)(ARect.Top + Borland.Delphi.Units.System.Round((ARect.Bottom - ARect.Top) * (FInwardPosition / 100d)));
						break;
					}
				}
			}
			if ((FOptions & TAxisOptions.axShowTitle) != 0)
			{
				ARect = DrawTitle(Canvas, ARect);
			}
			if ((FOptions & TAxisOptions.axShowLabels) != 0)
			{
				ARect = DrawLabels(Canvas, ARect);
			}
			// Captured after the labels but before the tick strip is removed, so the grid is drawn
			// over the rect that still includes the tick area.
			LabelsRect = ARect;
			ARect = DrawAxisLine(Canvas, ARect);
			if (FGrid.Visible)
			{
				DrawGrid(Canvas, LabelsRect);
			}
			// Only when measuring do FHeight and FWidth become the space the axis used: a 500
			// px-wide left axis left with 445 px gets FWidth 55. During painting they keep the
			// full rect size.
			if (!(FIsDrawing))
			{
				FHeight = FHeight - (ARect.Bottom - ARect.Top);
				FWidth = FWidth - (ARect.Right - ARect.Left);
			}
		}

		/// <summary>
		/// Reserves the tick length only when the grid draws major ticks, and stores that amount in
		/// FGrid.AxisLine. The line is then drawn on the new inner edge. The rect shrinks in both
		/// modes, so the measured bounds match the painted layout.
		/// </summary>
		protected internal virtual Borland.Vcl.TRect DrawAxisLine([System.Runtime.InteropServices.In] Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect ARect)
		{
			Borland.Vcl.TRect RetValue = ARect;
			Canvas.Pen = Pen;
			if (FGrid.ShouldDrawMajorTicks())
			{
				FGrid.AxisLine = FGrid.TickLength;
			}
			else
			{
				FGrid.AxisLine = 0;
			}
			switch (FLocation)
			{
				case TRSChartAxisLocation.caLeft:
				{
					RetValue.Left = RetValue.Left + (FGrid.AxisLine);
					if (FIsDrawing)
					{
						Canvas.MoveTo(RetValue.Left, RetValue.Top);
						Canvas.LineTo(RetValue.Left, RetValue.Bottom);
					}
					break;
				}
				case TRSChartAxisLocation.caRight:
				{
					RetValue.Right = RetValue.Right - (FGrid.AxisLine);
					if (FIsDrawing)
					{
						Canvas.MoveTo(RetValue.Right, RetValue.Top);
						Canvas.LineTo(RetValue.Right, RetValue.Bottom);
					}
					break;
				}
				case TRSChartAxisLocation.caBottom:
				{
					RetValue.Bottom = RetValue.Bottom - (FGrid.AxisLine);
					if (FIsDrawing)
					{
						Canvas.MoveTo(RetValue.Left, RetValue.Bottom);
						Canvas.LineTo(RetValue.Right, RetValue.Bottom);
					}
					break;
				}
				case TRSChartAxisLocation.caTop:
				{
					RetValue.Top = RetValue.Top + (FGrid.AxisLine);
					if (FIsDrawing)
					{
						Canvas.MoveTo(RetValue.Left, RetValue.Top);
						Canvas.LineTo(RetValue.Right, RetValue.Top);
					}
					break;
				}
			}
			return RetValue;
		}

		/// <summary>
		/// Paints the grid only while drawing and returns the rect unchanged; DrawAxis ignores the
		/// result.
		/// </summary>
		protected internal virtual Borland.Vcl.TRect DrawGrid([System.Runtime.InteropServices.In] Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect ARect)
		{
			Borland.Vcl.TRect RetValue = ARect;
			if (FIsDrawing)
			{
				FGrid.Draw(Canvas, ARect);
			}
			return RetValue;
		}

		/// <summary>
		/// Measures the rotated title text, then reserves its size plus the margin on the axis'
		/// outer side. ARect is narrowed to the title's own box. Example for a left axis at Left 0
		/// with title width 14 and margin 3: the returned rect starts at 17 and the title box ends
		/// at 14. A bottom axis reserves the margin twice.
		/// </summary>
		protected internal virtual Borland.Vcl.TRect DrawTitle([System.Runtime.InteropServices.In] Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect ARect)
		{
			Borland.Vcl.TPoint PT = default;

			Borland.Vcl.TRect RetValue = ARect;
			Canvas.Font = FTitle.Font;
			Borland.Vcl.TSize TitleSize = SolriRio.Common.Units.RSGraphics.GetRotatedTextExtent(Canvas, FTitle.Angle, FTitle.Text, ref PT);
			switch (FLocation)
			{
				case TRSChartAxisLocation.caLeft:
				{
					RetValue.Left = RetValue.Left + TitleSize.cx + FTitleMargin;
					ARect.Right = RetValue.Left - FTitleMargin;
					break;
				}
				case TRSChartAxisLocation.caRight:
				{
					RetValue.Right = RetValue.Right - TitleSize.cx - FTitleMargin;
					ARect.Left = RetValue.Right + FTitleMargin;
					break;
				}
				case TRSChartAxisLocation.caBottom:
				{
					RetValue.Bottom = RetValue.Bottom - TitleSize.cy - 2 * FTitleMargin;
					ARect.Top = RetValue.Bottom + FTitleMargin;
					break;
				}
				case TRSChartAxisLocation.caTop:
				{
					RetValue.Top = RetValue.Top + TitleSize.cy + FTitleMargin;
					ARect.Bottom = RetValue.Top - FTitleMargin;
					break;
				}
			}
			// For side axes, the alignment narrows the title box vertically. On a left axis,
			// left-justify pins the box to the bottom and right-justify to the top; a right axis
			// does the opposite. Centered titles, and titles on top or bottom axes, keep the full
			// box.
			switch (FLocation)
			{
				case TRSChartAxisLocation.caLeft:
				{
					switch (FTitle.Alignment)
					{
						case Borland.Vcl.TAlignment.taLeftJustify:
						{
							ARect.Top = ARect.Bottom - TitleSize.cy;
							break;
						}
						case Borland.Vcl.TAlignment.taRightJustify:
						{
							ARect.Bottom = ARect.Top + TitleSize.cy;
							break;
						}
					}
					break;
				}
				case TRSChartAxisLocation.caRight:
				{
					switch (FTitle.Alignment)
					{
						case Borland.Vcl.TAlignment.taLeftJustify:
						{
							ARect.Bottom = ARect.Top + TitleSize.cy;
							break;
						}
						case Borland.Vcl.TAlignment.taRightJustify:
						{
							ARect.Top = ARect.Bottom - TitleSize.cy;
							break;
						}
					}
					break;
				}
			}
			if (FIsDrawing)
			{
				FTitle.Draw(Canvas, ARect);
			}
			return RetValue;
		}

		/// <summary>
		/// Computes the label spacing, sets the grid's major interval and start, and places the
		/// labels, skipping any that would overlap the previous one. It returns the rect minus the
		/// label strip. When the zoom range is empty or there is no active chart, nothing is set
		/// and the rect comes back unchanged.
		/// </summary>
		protected internal virtual Borland.Vcl.TRect DrawLabels([System.Runtime.InteropServices.In] Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect ARect)
		{
			GetPixelDimensions Dimensions = default;
			SolriRio.Common.TRSPoint LabelPt = default;
			Borland.Vcl.TRect LabelRect, DrawRect = default, Intersection;
			double MaxVal, Divider;
			float MajorGridInterval;
			int Cnt, StrWidth;
			string Str;
			bool First;
			Borland.Vcl.TRect RetValue = ARect;
			if (!((ZoomMaximum == ZoomMinimum || this.Charts.ActiveChart == null)))
			{
				Canvas.Font = FLabels.Font;
				// HorizontalAxes is a bitmask indexed by location. Horizontal axes measure text
				// width along x; vertical axes measure text height along y.
				if (((byte)SolriRio.Charts.Units.RSChartConsts.HorizontalAxes & (1 << (int)(FLocation))) != 0)
				{
					Dimensions.GetTextSize = Canvas.TextWidth;
					Dimensions.High = ARect.Right;
					Dimensions.Low = ARect.Left;
				}
				else
				{
					Dimensions.GetTextSize = Canvas.TextHeight;
					Dimensions.High = ARect.Bottom;
					Dimensions.Low = ARect.Top;
				}
				// Extra pixel gap required between labels, for example 10% of a 400 px span gives
				// 40 px.
				Dimensions.SeparationSize = (Dimensions.High - Dimensions.Low) * FMinSeparationPct / 100d;
				TAxisLabelStyle LocalLabelStyle = GetAxisLabelStyle();
				// Starts from a tenth of the zoomed range and rounds it with NiceSpacing. A range
				// of 0..100 gives 10^(2-1) = 10, which NiceSpacing turns into 25.
				Divider = Borland.Vcl.Units.Math.Power(10, (Borland.Vcl.Units.Math.Log10((global::System.Math.Abs((ZoomMaximum - ZoomMinimum)))) - 1f));
				Divider = NiceSpacing(Divider);
				// At this point the variable holds the pixel length of one Divider step.
				// GetDesiredIncrement takes it as the minimum pixel spacing and returns a
				// value-space increment, which is then floored by MinStepIncrement.
				MajorGridInterval = (float)global::System.Math.Abs(AxisToPixel(ZoomMaximum, ARect) - AxisToPixel(ZoomMaximum - Divider, ARect));
				MajorGridInterval = (float)GetDesiredIncrement(ref Dimensions, this, Divider, MajorGridInterval);
				double[] Values = new double[2];
				Values[0] = MajorGridInterval;
				Values[1] = FMinStepIncrement;
				MajorGridInterval = (float)Borland.Vcl.Units.Math.MaxValue(Values);
				FGrid.MajorGridInterval = MajorGridInterval;
				// A zero interval skips labelling, since the loops below step by this amount and
				// would never end.
				if (FGrid.MajorGridInterval != 0f)
				{
					if (FSnapGrid)
					{
						// Example: ZoomMaximum 97 and interval 25 give Round(3.88) × 25 = 100, and
						// the loop below steps down to 75.
						FGrid.MajorGridStart = (double)Borland.Delphi.Units.System.Round(ZoomMaximum / MajorGridInterval) * MajorGridInterval;
						MaxVal = FGrid.MajorGridStart;
					}
					else
					{
						FGrid.MajorGridStart = ZoomMaximum;
						// Without snapping, labels count down from the full Maximum, so they stay
						// aligned to it while the zoom window pans.
						MaxVal = FMaximum;
					}
					while (MaxVal > ZoomMaximum)
					{
						MaxVal = MaxVal - MajorGridInterval;
					}
					// Values are visited in descending order, so the caption index only ever moves
					// down. It settles on the last value whose position in this dimension is not
					// above MaxVal. With one-dimensional values the index itself is the position.
					// It never goes below 0.
					Cnt = this.Charts.ActiveChart.Values.Count - 1;
					StrWidth = 0;
					LabelRect = Borland.Vcl.Units.Types.Rect(0, 0, 0, 0);
					First = true;
					while (MaxVal >= ZoomMinimum && MaxVal <= ZoomMaximum)
					{
						if (LocalLabelStyle == TAxisLabelStyle.alsCaption)
						{
							if (this.Charts.ActiveChart.Values.DimensionCount > 1)
							{
								while (Cnt > 0 && MaxVal < this.Charts.ActiveChart.Values[Cnt][FDimension])
								{
									Cnt--;
								}
							}
							else
							{
								while (Cnt > 0 && MaxVal < Cnt)
								{
									Cnt--;
								}
							}
							// With an empty value list Cnt is -1, and the label text is left
							// empty.
							if (Cnt >= 0 && Cnt < this.Charts.ActiveChart.Values.Count)
							{
								Str = this.Charts.ActiveChart.Values[Cnt].Caption;
							}
							else
							{
								Str = "";
							}
						}
						else
						{
							Str = FormatValue(MaxVal);
						}
						// The widest label is tracked in both modes. It becomes FMaxLabelWidth,
						// which sizes the reserved strip.
						Borland.Vcl.TSize TmpSize = Canvas.TextExtent(Str);
						int[] Values_1 = new int[2];
						Values_1[0] = StrWidth;
						Values_1[1] = TmpSize.cx;
						StrWidth = Borland.Vcl.Units.Math.MaxIntValue(Values_1);
						if (FIsDrawing)
						{
							switch (FLocation)
							{
								case TRSChartAxisLocation.caLeft:
								{
									LabelPt = SolriRio.Common.Units.RSGraphics.RSPoint(ARect.Left, AxisToPixel(MaxVal, ARect));
									break;
								}
								case TRSChartAxisLocation.caRight:
								{
									// Uses the MaxLabelWidth stored by the previous pass, because
									// FMaxLabelWidth is only updated after this loop. A measuring
									// pass through CalculateBounds before painting supplies the
									// value.
									LabelPt = SolriRio.Common.Units.RSGraphics.RSPoint((ARect.Right - MaxLabelWidth), AxisToPixel(MaxVal, ARect));
									break;
								}
								case TRSChartAxisLocation.caBottom:
								{
									LabelPt = SolriRio.Common.Units.RSGraphics.RSPoint(AxisToPixel(MaxVal, ARect), (ARect.Bottom - Canvas.TextHeight("A")));
									break;
								}
								case TRSChartAxisLocation.caTop:
								{
									LabelPt = SolriRio.Common.Units.RSGraphics.RSPoint(AxisToPixel(MaxVal, ARect), ARect.Top);
									break;
								}
							}
							// Alignment decides which corner of the text box sits on LabelPt. This
							// first DrawRect is the full text box and is used only for the overlap
							// test.
							switch (FLabels.Alignment)
							{
								case Borland.Vcl.TAlignment.taLeftJustify:
								{
									DrawRect = Borland.Vcl.Units.Types.Rect((int)checked((long)System.Math.Round(LabelPt.X) - TmpSize.cx), (int)checked((long)System.Math.Round(LabelPt.Y) - TmpSize.cy), (int)checked((long)System.Math.Round(LabelPt.X)), (int)checked((long)System.Math.Round(LabelPt.Y)));
									break;
								}
								case Borland.Vcl.TAlignment.taRightJustify:
								{
									DrawRect = Borland.Vcl.Units.Types.Rect((int)checked((long)System.Math.Round(LabelPt.X)), (int)checked((long)System.Math.Round(LabelPt.Y)), (int)checked((long)System.Math.Round(LabelPt.X) + TmpSize.cx), (int)checked((long)System.Math.Round(LabelPt.Y) + TmpSize.cy));
									break;
								}
								case Borland.Vcl.TAlignment.taCenter:
								{
									DrawRect = Borland.Vcl.Units.Types.Rect((int)checked((long)System.Math.Round(LabelPt.X) - TmpSize.cx / 2), (int)checked((long)System.Math.Round(LabelPt.Y) - TmpSize.cy / 2), (int)checked((long)System.Math.Round(LabelPt.X) + TmpSize.cx / 2), (int)checked((long)System.Math.Round(LabelPt.Y) + TmpSize.cy / 2));
									break;
								}
							}
							// The first label is always drawn. Later ones are drawn only if they
							// do not intersect the last drawn label; skipped labels do not replace
							// LabelRect, so the next one is compared against the last label that
							// was actually drawn.
							if (First || !Borland.Vcl.Units.Types.IntersectRect(out Intersection, LabelRect, DrawRect))
							{
								LabelRect = DrawRect;
								// Zeroing the extent across the axis keeps the alignment offset
								// along the axis only. For a centered 40×12 label on a bottom axis
								// at (100, 300), the text is drawn at left 80, top 300.
								if (((byte)SolriRio.Charts.Units.RSChartConsts.HorizontalAxes & (1 << (int)(FLocation))) != 0)
								{
									TmpSize.cy = 0;
								}
								else
								{
									TmpSize.cx = 0;
								}
								switch (FLabels.Alignment)
								{
									case Borland.Vcl.TAlignment.taLeftJustify:
									{
										DrawRect = Borland.Vcl.Units.Types.Rect((int)checked((long)System.Math.Round(LabelPt.X) - TmpSize.cx), (int)checked((long)System.Math.Round(LabelPt.Y) - TmpSize.cy), (int)checked((long)System.Math.Round(LabelPt.X)), (int)checked((long)System.Math.Round(LabelPt.Y)));
										break;
									}
									case Borland.Vcl.TAlignment.taRightJustify:
									{
										DrawRect = Borland.Vcl.Units.Types.Rect((int)checked((long)System.Math.Round(LabelPt.X)), (int)checked((long)System.Math.Round(LabelPt.Y)), (int)checked((long)System.Math.Round(LabelPt.X) + TmpSize.cx), (int)checked((long)System.Math.Round(LabelPt.Y) + TmpSize.cy));
										break;
									}
									case Borland.Vcl.TAlignment.taCenter:
									{
										DrawRect = Borland.Vcl.Units.Types.Rect((int)checked((long)System.Math.Round(LabelPt.X) - TmpSize.cx / 2), (int)checked((long)System.Math.Round(LabelPt.Y) - TmpSize.cy / 2), (int)checked((long)System.Math.Round(LabelPt.X) + TmpSize.cx / 2), (int)checked((long)System.Math.Round(LabelPt.Y) + TmpSize.cy / 2));
										break;
									}
								}
								Canvas.TextOut(DrawRect.Left, DrawRect.Top, Str);
								First = false;
							}
						}
						MaxVal = MaxVal - MajorGridInterval;
					}
					// The strip reserved is the widest label on side axes, plus one extra pixel on
					// the right. On top and bottom axes it is one text line measured with "A".
					FMaxLabelWidth = StrWidth;
					switch (FLocation)
					{
						case TRSChartAxisLocation.caLeft:
						{
							RetValue.Left = RetValue.Left + (StrWidth);
							break;
						}
						case TRSChartAxisLocation.caRight:
						{
							RetValue.Right = RetValue.Right - (StrWidth) - 1;
							break;
						}
						case TRSChartAxisLocation.caBottom:
						{
							RetValue.Bottom = RetValue.Bottom - (Canvas.TextHeight("A"));
							break;
						}
						case TRSChartAxisLocation.caTop:
						{
							RetValue.Top = RetValue.Top + (Canvas.TextHeight("A"));
							break;
						}
					}
				}
			}
			return RetValue;
		}

		/// <summary>
		/// Converts a pixel distance, not a position, to a value distance; Pan relies on this. In
		/// the linear case it scales by range over span length: a 400 px span showing 0..200 turns
		/// 40 px into 20. The fish-eye case picks a half by comparing against the span midpoint.
		/// </summary>
		protected internal double UnboundPixelToAxis([System.Runtime.InteropServices.In] int Value, [System.Runtime.InteropServices.In] Borland.Vcl.TRect ChartRect)
		{
			double RetValue;
			int Len;
			double Start, End, MidVal;
			Borland.Vcl.TRect LocalRect;
			if (((byte)SolriRio.Charts.Units.RSChartConsts.HorizontalAxes & (1 << (int)(FLocation))) != 0)
			{
				Len = ChartRect.Right - ChartRect.Left;
				Start = ChartRect.Left + global::System.Math.Round(Len * (FStartPosition / 100d));
				End = ChartRect.Left + global::System.Math.Round(Len * (FEndPosition / 100d));
			}
			else
			{
				Len = ChartRect.Bottom - ChartRect.Top;
				Start = ChartRect.Top + global::System.Math.Round(Len * (FStartPosition / 100d));
				End = ChartRect.Top + global::System.Math.Round(Len * (FEndPosition / 100d));
			}
			if ((FOptions & TAxisOptions.axLogarithmic) != 0)
			{
				if (FLogarithmicType == TRSLogarithmicType.ltFishEye)
				{
					MidVal = (FZoomMaximum - FZoomMinimum) / 2d + FZoomMinimum;
					if (Value > (End - Start) / 2d + Start)
					{
						LocalRect = GetHalfRect(ChartRect, false);
						if ((FOptions & TAxisOptions.axInvert) != 0)
						{
							RetValue = PixelToAxis(TRSLogarithmicType.ltCompressRight, Value, LocalRect, FZoomMinimum, MidVal, true);
						}
						else
						{
							RetValue = PixelToAxis(TRSLogarithmicType.ltCompressLeft, Value, LocalRect, MidVal, FZoomMaximum, true);
						}
					}
					else
					{
						LocalRect = GetHalfRect(ChartRect, true);
						if ((FOptions & TAxisOptions.axInvert) != 0)
						{
							RetValue = PixelToAxis(TRSLogarithmicType.ltCompressLeft, Value, LocalRect, MidVal, FZoomMaximum, true);
						}
						else
						{
							RetValue = PixelToAxis(TRSLogarithmicType.ltCompressRight, Value, LocalRect, FZoomMinimum, MidVal, true);
						}
					}
				}
				else
				{
					RetValue = PixelToAxis(FLogarithmicType, Value, ChartRect, FZoomMinimum, FZoomMaximum, true);
				}
			}
			else
			{
				RetValue = Value / (End - Start) * (FZoomMaximum - FZoomMinimum);
			}
			return RetValue;
		}

		/// <summary>
		/// Maps Value onto a log curve. It is first normalised to 1..11 within the given bounds,
		/// then its log in FLogBase is scaled from LogLow..LogHigh onto the span. With base 10 and
		/// range 0..100, a value of 50 gives log10(6) ≈ 0.778, which is about 74.7% of the span.
		/// Compress-left mirrors the value before the log and the pixel after it. Vertical axes and
		/// axInvert each flip the pixel again.
		/// </summary>
		protected internal int AxisToPixel(TRSLogarithmicType LogType, double Value, [System.Runtime.InteropServices.In] Borland.Vcl.TRect ChartRect, double ZoomMinimum, double ZoomMaximum, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool Unbound)
		{
			int Res, TmpLow, TmpHigh, Len;
			if (((byte)SolriRio.Charts.Units.RSChartConsts.HorizontalAxes & (1 << (int)(FLocation))) != 0)
			{
				Len = ChartRect.Right - ChartRect.Left;
				TmpLow = (int)(ChartRect.Left + global::System.Math.Round(Len * (FStartPosition / 100d)));
				TmpHigh = (int)(ChartRect.Left + global::System.Math.Round(Len * (FEndPosition / 100d)));
			}
			else
			{
				Len = ChartRect.Bottom - ChartRect.Top;
				TmpLow = (int)(ChartRect.Top + global::System.Math.Round(Len * (FStartPosition / 100d)));
				TmpHigh = (int)(ChartRect.Top + global::System.Math.Round(Len * (FEndPosition / 100d)));
			}
			// Equal bounds would divide by zero, so every value maps to the span's high end.
			if (ZoomMinimum == ZoomMaximum)
			{
				Res = TmpHigh;
			}
			else
			{
				double LogLow = Borland.Vcl.Units.Math.LogN((double) FLogBase, 1);
				double LogHigh = Borland.Vcl.Units.Math.LogN((double) FLogBase, 11);
				if (LogType == TRSLogarithmicType.ltCompressLeft)
				{
					// A value above ZoomMaximum mirrors to below ZoomMinimum and is clamped there.
					Value = ZoomMaximum - Value + ZoomMinimum;
					if (Value < ZoomMinimum)
					{
						Value = ZoomMinimum;
					}
				}
				Value = Borland.Vcl.Units.Math.LogN((double) FLogBase, (Value - ZoomMinimum) / (ZoomMaximum - ZoomMinimum) * 10 + 1);
				if (!Unbound)
				{
					if (LogHigh == LogLow)
					{
						Res = (int)checked((long)System.Math.Round((Value - LogLow) * unchecked(TmpHigh - TmpLow) + TmpLow));
					}
					else
					{
						Res = (int)checked((long)System.Math.Round((Value - LogLow) / (LogHigh - LogLow) * unchecked(TmpHigh - TmpLow) + TmpLow));
					}
					if (LogType == TRSLogarithmicType.ltCompressLeft)
					{
						Res = TmpHigh - (Res - TmpLow);
					}
					if (((byte)SolriRio.Charts.Units.RSChartConsts.VerticalAxes & (1 << (int)(FLocation))) != 0)
					{
						Res = TmpHigh - (Res - TmpLow);
					}
					if ((FOptions & TAxisOptions.axInvert) != 0)
					{
						Res = TmpHigh - (Res - TmpLow);
					}
				}
				else
				{
					if (LogHigh == LogLow)
					{
						Res = (int)checked((long)System.Math.Round(Value * unchecked(TmpHigh - TmpLow) + TmpLow));
					}
					else
					{
						Res = (int)checked((long)System.Math.Round(Value / (LogHigh - LogLow) * unchecked(TmpHigh - TmpLow) + TmpLow));
					}
					if (LogType == TRSLogarithmicType.ltCompressLeft)
					{
						Res = TmpHigh - (Res - TmpLow);
					}
				}
			}
			return Res;
		}

		/// <summary>
		/// Inverse of the logarithmic AxisToPixel. The pixel is mirrored for compress-left and for
		/// axInvert, and a pixel outside the span returns a zoom bound. Otherwise it is
		/// interpolated to a log position and raised back: 74.7% of the span gives about 0.778,
		/// 10^0.778 ≈ 6, and (6-1)/10 × 100 = 50. The compress-left and vertical flips are then
		/// applied to the result, including the clamped bounds.
		/// </summary>
		protected internal double PixelToAxis(TRSLogarithmicType LogType, int Value, [System.Runtime.InteropServices.In] Borland.Vcl.TRect ChartRect, double ZoomMinimum, double ZoomMaximum, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool Unbound)
		{
			double Loc, LogLow, LogHigh;
			int TmpLow, TmpHigh, Len;
			LogLow = Borland.Vcl.Units.Math.LogN((double) FLogBase, 1);
			LogHigh = Borland.Vcl.Units.Math.LogN((double) FLogBase, 11);
			Loc = Value;
			if (((byte)SolriRio.Charts.Units.RSChartConsts.HorizontalAxes & (1 << (int)(FLocation))) != 0)
			{
				Len = ChartRect.Right - ChartRect.Left;
				TmpLow = (int)(ChartRect.Left + global::System.Math.Round(Len * (FStartPosition / 100d)));
				TmpHigh = (int)(ChartRect.Left + global::System.Math.Round(Len * (FEndPosition / 100d)));
			}
			else
			{
				Len = ChartRect.Bottom - ChartRect.Top;
				TmpLow = (int)(ChartRect.Top + global::System.Math.Round(Len * (FStartPosition / 100d)));
				TmpHigh = (int)(ChartRect.Top + global::System.Math.Round(Len * (FEndPosition / 100d)));
			}
			if (LogType == TRSLogarithmicType.ltCompressLeft)
			{
				Loc = TmpHigh - Value + TmpLow;
			}
			if ((FOptions & TAxisOptions.axInvert) != 0)
			{
				Loc = TmpHigh - (Loc - TmpLow);
			}
			double AxisLocation;
			if (Loc < TmpLow)
			{
				AxisLocation = ZoomMinimum;
			}
			else
			{
				if (Loc > TmpHigh)
				{
					AxisLocation = ZoomMaximum;
				}
				else
				{
					AxisLocation = (Loc - TmpLow) / (TmpHigh - TmpLow) * (LogHigh - LogLow) + LogLow;
					AxisLocation = (Borland.Vcl.Units.Math.Power((double) FLogBase, AxisLocation) - 1) / 10 * (ZoomMaximum - ZoomMinimum) + ZoomMinimum;
				}
			}
			if (LogType == TRSLogarithmicType.ltCompressLeft)
			{
				AxisLocation = ZoomMaximum - (AxisLocation - ZoomMinimum);
			}
			if (((byte)SolriRio.Charts.Units.RSChartConsts.VerticalAxes & (1 << (int)(FLocation))) != 0)
			{
				AxisLocation = ZoomMaximum - (AxisLocation - ZoomMinimum);
			}
			return AxisLocation;
		}

		/// <summary>
		/// Recomputes the automatic bounds from the visible charts. Each bound is reset to 0,
		/// seeded by the first visible chart, then widened by later ones. Charts whose group
		/// dimension matches this axis are also grouped: the first member registers its group, and
		/// later members of a group not registered as side by side are stacked on the previous
		/// member through Override.
		/// </summary>
		protected internal virtual void UpdateAxisValues()
		{
			GroupLevel Grouplevels = default;
			int I, Last;
			bool First = true;
			if ((FOptions & TAxisOptions.axAutomaticMinimum) != 0)
			{
				FMinimum = 0;
			}
			if ((FOptions & TAxisOptions.axAutomaticMaximum) != 0)
			{
				FMaximum = 0;
			}
			I = 0;
			Last = this.Charts.Count - 1;
			if (Last >= I)
			{
				Last++;
				do
				{
					if (this.Charts[I].Visible)
					{
						double Offset;
						if (FDimension == this.Charts[I].GetGroupDimension())
						{
							int tmpStack = GroupIndex(ref Grouplevels, this.Charts[I].Group);
							if (tmpStack > -1 && Grouplevels.GroupAry[tmpStack].GroupStyle != TRSGroupStyle.gsSideBySide)
							{
								Override(this, ref Grouplevels.GroupAry[tmpStack], I, this.Charts[I]);
							}
							else
							{
								if (tmpStack == -1)
								{
									AddGroup(ref Grouplevels, this.Charts[I].Group, I, this.Charts[I].GroupStyle);
								}
							}
						}
						// Only stacked charts on this dimension with coUseVerticalOffset
						// contribute their offset. gsStacked100 charts use 0 here even though
						// Override set an offset for them. Example: member A with max 30 and
						// member B with max 20 in one stacked group give B an offset of 30 and a
						// top of 50.
						if (FDimension == this.Charts[I].GetGroupDimension() && ((this.Charts[I].Options & TChartOptions.coUseVerticalOffset) != 0) && this.Charts[I].GroupStyle != TRSGroupStyle.gsStacked100)
						{
							Offset = this.Charts[I].OffsetVertical;
						}
						else
						{
							Offset = 0;
						}
						// A first visible chart carrying ahIgnoreValues still clears First, so the
						// 0 from the reset stays in the later min/max comparisons.
						if (First)
						{
							First = false;
							if ((this.Charts[I].AxesHints & TAxisHints.ahIgnoreValues) == 0)
							{
								if ((FOptions & TAxisOptions.axAutomaticMinimum) != 0)
								{
									FMinimum = Offset + this.Charts[I].Values.GetAxisMinimum(Dimension);
								}
								if ((FOptions & TAxisOptions.axAutomaticMaximum) != 0)
								{
									FMaximum = Offset + this.Charts[I].Values.GetAxisMaximum(Dimension);
								}
							}
						}
						else
						{
							if ((this.Charts[I].AxesHints & TAxisHints.ahIgnoreValues) == 0)
							{
								if ((FOptions & TAxisOptions.axAutomaticMinimum) != 0)
								{
									double[] Values = new double[2];
									Values[0] = FMinimum;
									Values[1] = Offset + this.Charts[I].Values.GetAxisMinimum(Dimension);
									FMinimum = Borland.Vcl.Units.Math.MinValue(Values);
								}
								if ((FOptions & TAxisOptions.axAutomaticMaximum) != 0)
								{
									double[] Values_1 = new double[2];
									Values_1[0] = FMaximum;
									Values_1[1] = Offset + this.Charts[I].Values.GetAxisMaximum(Dimension);
									FMaximum = Borland.Vcl.Units.Math.MaxValue(Values_1);
								}
							}
						}
					}
					I++;
				}
				while (I != Last);
			}
			// Without a zoom, the window follows the new range. With a zoom, the window is clamped
			// inside it. FZooming is then re-derived, the flag is cleared and the charts are
			// updated.
			if (!(FZooming))
			{
				FZoomMinimum = FMinimum;
				FZoomMaximum = FMaximum;
			}
			else
			{
				double[] Values_2 = new double[2];
				Values_2[0] = FZoomMinimum;
				Values_2[1] = FMinimum;
				FZoomMinimum = Borland.Vcl.Units.Math.MaxValue(Values_2);
				double[] Values_3 = new double[2];
				Values_3[0] = FZoomMaximum;
				Values_3[1] = FMaximum;
				FZoomMaximum = Borland.Vcl.Units.Math.MinValue(Values_3);
			}
			FZooming = ((!Borland.Vcl.Units.Math.SameValue(FMaximum, FZoomMaximum, 0)) || (!Borland.Vcl.Units.Math.SameValue(FMinimum, FZoomMinimum, 0)));
			FNeedAxisUpdate = false;
			UpdateChartAxisInfo();
		}

		/// <summary>
		/// The do-while with Last++ visits every index from 0 to Count-1 and does nothing for an
		/// empty list.
		/// </summary>
		protected internal virtual void UpdateChartAxisInfo()
		{
			int I, Last;
			I = 0;
			Last = this.Charts.Count - 1;
			if (Last >= I)
			{
				Last++;
				do
				{
					this.Charts[I].UpdateAxisInfo(this);
					I++;
				}
				while (I != Last);
			}
		}

		/// <summary>
		/// Only flags the recompute, and only when an automatic bound is on. UpdateAxisValues runs
		/// on the next DrawAxis, so a burst of changes costs one recompute.
		/// </summary>
		protected internal virtual void ValueChanged(TRSCustomChart Chart)
		{
			if ((FOptions & (TAxisOptions.axAutomaticMinimum | TAxisOptions.axAutomaticMaximum)) != 0)
			{
				FNeedAxisUpdate = true;
			}
		}

		/// <summary>
		/// Same lazy flag as ValueChanged, raised when a chart's visibility changes.
		/// </summary>
		protected internal virtual void VisibleChanged(TRSCustomChart Chart)
		{
			if ((FOptions & (TAxisOptions.axAutomaticMinimum | TAxisOptions.axAutomaticMaximum)) != 0)
			{
				FNeedAxisUpdate = true;
			}
		}

		/// <summary>
		/// Sets the defaults: base-10 logs, dimension 1, a span covering 0..100% of the rect, both
		/// bounds automatic, title, labels and grid shown, 10% label separation, a 3 px title
		/// margin, snapping on and a clear brush. The grid is created last, with this axis as its
		/// owner.
		/// </summary>
		protected internal override void Initialize()
		{
			base.Initialize();
			FCharts = new TRSChartList(null);
			FLogBase = 10;
			FDimension = 1;
			FTitle = new TRSChartLabel();
			FLabels = new TRSChartLabelMetaData();
			FOptions = TAxisOptions.axAutomaticMinimum | TAxisOptions.axAutomaticMaximum | TAxisOptions.axShowLabels | TAxisOptions.axShowGrid | TAxisOptions.axShowTitle;
			FEndPosition = 100;
			FMinSeparationPct = 10;
			FFormat = "#,##0.###";
			FTitleMargin = 3;
			FSnapGrid = true;
			Brush.Style = Borland.Vcl.TBrushStyle.bsClear;
			FGrid = new TRSAxisGrid(this);
		}

		/// <summary>
		/// Chart-list notifications go to ChartListNotify. Title and label changes go to
		/// Changed(object), which syncs the show bits. The grid reports through SenderChanged.
		/// </summary>
		protected internal override void InitializeEvents()
		{
			base.InitializeEvents();
			FCharts.OnNotify = ChartListNotify;
			FTitle.OnChange = Changed;
			FLabels.OnChange = Changed;
			FGrid.OnChange = SenderChanged;
		}
		#region Properties

		protected internal TRSChartAxisLocation Location
		{
			get => FLocation;
			[param: System.Runtime.InteropServices.In]
			set => SetLocation(value);
		}

		protected internal bool IsDrawing => FIsDrawing;

		protected internal int Dimension 
		{ 
			get => FDimension; 
			[param: System.Runtime.InteropServices.In] 
			set => SetDimension(value); 
		}

		/// <summary>
		/// Writable so callers can force a range recompute on the next DrawAxis.
		/// </summary>
		protected internal bool NeedAxisUpdate { get => FNeedAxisUpdate; set => FNeedAxisUpdate = value; }

		/// <summary>
		/// Widest label text from the last DrawLabels pass. Right axes use it to place their
		/// labels.
		/// </summary>
		protected internal int MaxLabelWidth => FMaxLabelWidth; 
		#endregion
		#endregion

		/// <summary>
		/// Writes fields directly, so setter side effects (clamping, ordering, clearing automatic
		/// bits, Changed) do not run for them. The chart list is copied with laCopy, and the title
		/// and labels copy through their own Assign before base.Assign runs.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TRSChartAxis)
			{
				FMinSeparationPct = (Source as TRSChartAxis).MinSeparationPct;
				FTitleMargin = (Source as TRSChartAxis).TitleMargin;
				FMinStepIncrement = (Source as TRSChartAxis).MinStepIncrement;
				FLabelStyle = (Source as TRSChartAxis).LabelStyle;
				FLogBase = (Source as TRSChartAxis).LogBase;
				FFormat = (Source as TRSChartAxis).Format;
				FDateTimeFormat = (Source as TRSChartAxis).DateTimeFormat;
				FOptions = (Source as TRSChartAxis).Options;
				FMinimum = (Source as TRSChartAxis).Minimum;
				FMaximum = (Source as TRSChartAxis).Maximum;
				FZoomMinimum = (Source as TRSChartAxis).ZoomMinimum;
				FZoomMaximum = (Source as TRSChartAxis).ZoomMaximum;
				FZooming = (Source as TRSChartAxis).Zooming;
				FEndPosition = (Source as TRSChartAxis).EndPosition;
				FStartPosition = (Source as TRSChartAxis).StartPosition;
				FInwardPosition = (Source as TRSChartAxis).InwardPosition;
				FCharts.Assign((Source as TRSChartAxis).Charts, Borland.Vcl.TListAssignOp.laCopy, null);
				FTitle.Assign((Source as TRSChartAxis).Title);
				FLabels.Assign((Source as TRSChartAxis).Labels);
			}
			base.Assign(Source);
		}

		/// <summary>
		/// Gives the title and labels the owner's font and updates their deltas against it; this
		/// happens only when an owner is passed.
		/// </summary>
		public TRSChartAxis(TRSCustomChartPanel AOwner)
		{
			FOwner = AOwner;
			if (Owner != null)
			{
				FTitle.Font = AOwner.Font;
				(FTitle.Font as SolriRio.Common.TRSDeltaFont).UpdateDeltas(AOwner.Font);
			}
			if (Owner != null)
			{
				FLabels.Font = AOwner.Font;
				(FLabels.Font as SolriRio.Common.TRSDeltaFont).UpdateDeltas(AOwner.Font);
			}
		}

		public TRSChartAxis()
		{
		}

		#region Destructor
		/// <summary>
		/// The Disposed_ flag makes repeated calls do nothing. The chart list, title, labels and
		/// grid are freed before the base dispose.
		/// </summary>
		public override void Dispose()
		{
			if (!this.Disposed_)
			{
				this.Charts.Free();
				FCharts = null;
				FTitle.Free();
				FLabels.Free();
				FGrid.Free();
				base.Dispose();
				this.Disposed_ = true;
			}
		}

		#endregion

		#region PublicMethods
		/// <summary>
		/// Measuring pass: with FIsDrawing false nothing is painted, and afterwards Height, Width
		/// and MaxLabelWidth hold the space the axis would use in ARect.
		/// </summary>
		public virtual void CalculateBounds(Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect ARect)
		{
			FIsDrawing = false;
			DrawAxis(Canvas, ARect);
		}

		/// <summary>
		/// Without an owner, a 0..100 rect is used, so the result is a position on a 100-unit
		/// scale.
		/// </summary>
		public int AxisToPixel([System.Runtime.InteropServices.In] double Value)
		{
			int RetValue;
			if (Owner != null)
			{
				RetValue = AxisToPixel(Value, Owner.ChartRect);
			}
			else
			{
				RetValue = AxisToPixel(Value, Borland.Vcl.Units.Types.Rect(0, 0, 100, 100));
			}
			return RetValue;
		}

		/// <summary>
		/// Linear example: a horizontal span of 0..400 px with zoom 0..200 maps 50 to 0.25 × 400 =
		/// 100. On a vertical axis with Top 0 and Bottom 400, the result flips to 300 so that
		/// larger values sit higher. axInvert flips it again. Fish-eye sends values above the zoom
		/// midpoint to one half of the rect and the rest to the other, with the halves swapped when
		/// inverted.
		/// </summary>
		public int AxisToPixel(double Value, [System.Runtime.InteropServices.In] Borland.Vcl.TRect ChartRect)
		{
			int RetValue, TmpLow, TmpHigh, Len;
			double MidVal, MinVal, MaxVal;
			Borland.Vcl.TRect LocalRect;
			if ((FOptions & TAxisOptions.axLogarithmic) != 0)
			{
				if (FLogarithmicType == TRSLogarithmicType.ltFishEye)
				{
					MidVal = (FZoomMaximum - FZoomMinimum) / 2d + FZoomMinimum;
					if (Value > MidVal)
					{
						if ((FOptions & TAxisOptions.axInvert) != 0)
						{
							LocalRect = GetHalfRect(ChartRect, true);
						}
						else
						{
							LocalRect = GetHalfRect(ChartRect, false);
						}
						RetValue = AxisToPixel(TRSLogarithmicType.ltCompressLeft, Value, LocalRect, MidVal, FZoomMaximum, false);
					}
					else
					{
						if ((FOptions & TAxisOptions.axInvert) != 0)
						{
							LocalRect = GetHalfRect(ChartRect, false);
						}
						else
						{
							LocalRect = GetHalfRect(ChartRect, true);
						}
						RetValue = AxisToPixel(TRSLogarithmicType.ltCompressRight, Value, LocalRect, FZoomMinimum, MidVal, false);
					}
				}
				else
				{
					RetValue = AxisToPixel(FLogarithmicType, Value, ChartRect, FZoomMinimum, FZoomMaximum, false);
				}
			}
			else
			{
				MinVal = FZoomMinimum;
				MaxVal = FZoomMaximum;
				if (((byte)SolriRio.Charts.Units.RSChartConsts.HorizontalAxes & (1 << (int)(FLocation))) != 0)
				{
					Len = ChartRect.Right - ChartRect.Left;
					TmpLow = (int)(ChartRect.Left + global::System.Math.Round(Len * (FStartPosition / 100d)));
					TmpHigh = (int)(ChartRect.Left + global::System.Math.Round(Len * (FEndPosition / 100d)));
				}
				else
				{
					Len = ChartRect.Bottom - ChartRect.Top;
					TmpLow = (int)(ChartRect.Top + global::System.Math.Round(Len * (FStartPosition / 100d)));
					TmpHigh = (int)(ChartRect.Top + global::System.Math.Round(Len * (FEndPosition / 100d)));
				}
				// With equal bounds, the offset from the minimum is multiplied by the span length
				// directly instead of dividing by zero.
				if (MaxVal == MinVal)
				{
					RetValue = (int)checked((long)System.Math.Round((Value - MinVal) * unchecked(TmpHigh - TmpLow) + TmpLow));
				}
				else
				{
					RetValue = (int)checked((long)System.Math.Round((Value - MinVal) / (MaxVal - MinVal) * unchecked(TmpHigh - TmpLow) + TmpLow));
				}
				if (((byte)SolriRio.Charts.Units.RSChartConsts.VerticalAxes & (1 << (int)(FLocation))) != 0)
				{
					RetValue = TmpHigh - (RetValue - TmpLow);
				}
				if ((FOptions & TAxisOptions.axInvert) != 0)
				{
					RetValue = TmpHigh - (RetValue - TmpLow);
				}
			}
			return RetValue;
		}

		/// <summary>
		/// Without an owner, a 0..100 rect is used, as in the single-argument AxisToPixel.
		/// </summary>
		public double PixelToAxis([System.Runtime.InteropServices.In] int Value, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IgnoreZoom)
		{
			double RetValue;
			if (Owner != null)
			{
				RetValue = PixelToAxis(Value, Owner.ChartRect, IgnoreZoom);
			}
			else
			{
				RetValue = PixelToAxis(Value, Borland.Vcl.Units.Types.Rect(0, 0, 100, 100), IgnoreZoom);
			}
			return RetValue;
		}

		/// <summary>
		/// Inverse of AxisToPixel. IgnoreZoom maps against the full range instead of the zoom
		/// window. In the linear case, axInvert is undone first, pixels outside the span return a
		/// bound, and vertical axes flip at the end. Example with a vertical span of 0..400 px and
		/// range 0..200: pixel 300 interpolates to 150 and flips to 50, matching the AxisToPixel
		/// example.
		/// </summary>
		public double PixelToAxis(int Value, [System.Runtime.InteropServices.In] Borland.Vcl.TRect ChartRect, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IgnoreZoom)
		{
			double RetValue;
			double TmpMinimum, TmpMaximum, MinVal, Cur, MidVal;
			double TmpLow, TmpHigh;
			int Len;
			Borland.Vcl.TRect LocalRect;
			double TmpDouble;
			if (((byte)SolriRio.Charts.Units.RSChartConsts.HorizontalAxes & (1 << (int)(FLocation))) != 0)
			{
				Len = ChartRect.Right - ChartRect.Left;
				TmpLow = ChartRect.Left + global::System.Math.Round(Len * (FStartPosition / 100d));
				TmpHigh = ChartRect.Left + global::System.Math.Round(Len * (FEndPosition / 100d));
			}
			else
			{
				Len = ChartRect.Bottom - ChartRect.Top;
				TmpLow = ChartRect.Top + global::System.Math.Round(Len * (FStartPosition / 100d));
				TmpHigh = ChartRect.Top + global::System.Math.Round(Len * (FEndPosition / 100d));
			}
			if (IgnoreZoom)
			{
				TmpMinimum = FMinimum;
				TmpMaximum = FMaximum;
			}
			else
			{
				TmpMinimum = FZoomMinimum;
				TmpMaximum = FZoomMaximum;
			}
			if ((FOptions & TAxisOptions.axLogarithmic) != 0)
			{
				if (FLogarithmicType == TRSLogarithmicType.ltFishEye)
				{
					MidVal = (TmpMaximum - TmpMinimum) / 2d + TmpMinimum;
					if (Value > (TmpHigh - TmpLow) / 2d + TmpLow)
					{
						LocalRect = GetHalfRect(ChartRect, false);
						if ((FOptions & TAxisOptions.axInvert) != 0)
						{
							RetValue = PixelToAxis(TRSLogarithmicType.ltCompressRight, Value, LocalRect, TmpMinimum, MidVal, false);
						}
						else
						{
							RetValue = PixelToAxis(TRSLogarithmicType.ltCompressLeft, Value, LocalRect, MidVal, TmpMaximum, false);
						}
					}
					else
					{
						LocalRect = GetHalfRect(ChartRect, true);
						if ((FOptions & TAxisOptions.axInvert) != 0)
						{
							RetValue = PixelToAxis(TRSLogarithmicType.ltCompressLeft, Value, LocalRect, MidVal, TmpMaximum, false);
						}
						else
						{
							RetValue = PixelToAxis(TRSLogarithmicType.ltCompressRight, Value, LocalRect, TmpMinimum, MidVal, false);
						}
					}
				}
				else
				{
					RetValue = PixelToAxis(FLogarithmicType, Value, ChartRect, TmpMinimum, TmpMaximum, true);
				}
			}
			else
			{
				MinVal = TmpMinimum;
				TmpDouble = TmpMaximum;
				Cur = Value;
				if ((FOptions & TAxisOptions.axInvert) != 0)
				{
					Cur = TmpHigh - (Cur - TmpLow);
				}
				if (Cur < TmpLow)
				{
					RetValue = MinVal;
				}
				else
				{
					if (Cur > TmpHigh)
					{
						RetValue = TmpDouble;
					}
					else
					{
						RetValue = (Cur - TmpLow) / (TmpHigh - TmpLow) * (TmpDouble - MinVal) + MinVal;
					}
				}
				if (((byte)SolriRio.Charts.Units.RSChartConsts.VerticalAxes & (1 << (int)(FLocation))) != 0)
				{
					RetValue = TmpDouble - (RetValue - MinVal);
				}
			}
			return RetValue;
		}

		/// <summary>
		/// Date-time axes format the value as a TDateTime with FDateTimeFormat. Otherwise FFormat
		/// is passed to FormatFloat, or "%.4f" when __n5c13c701d68c16d38d30a747 returns 0 for
		/// FFormat and an empty string.
		/// </summary>
		public string FormatValue(double Value)
		{
			string RetValue;
			if (IsDateTime())
			{
				RetValue = Borland.Vcl.Units.SysUtils.FormatDateTime(FDateTimeFormat, (Borland.Delphi.TDateTime)Value);
			}
			else
			{
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FFormat, "") == 0)
				{
					RetValue = Borland.Vcl.Units.SysUtils.FormatFloat("%.4f", Value);
				}
				else
				{
					RetValue = Borland.Vcl.Units.SysUtils.FormatFloat(FFormat, Value);
				}
			}
			return RetValue;
		}

		/// <summary>
		/// DateTimeAxes is a bitmask indexed by dimension. The unsigned cast makes negative
		/// dimensions fail the &lt; 8 test along with large ones, so only dimensions 0..7 are
		/// checked against the mask.
		/// </summary>
		public bool IsDateTime()
		{
			bool RetValue;
			if ((this.Charts.ActiveChart != null) && (uint)FDimension < 8u && (((byte)this.Charts.ActiveChart.Values.DateTimeAxes & (1 << FDimension)) != 0))
			{
				RetValue = true;
			}
			else
			{
				RetValue = false;
			}
			return RetValue;
		}

		public double SizeZoomed()
		{
			return FZoomMaximum - FZoomMinimum;
		}
		
		public double SizeUnzoomed()
		{
			return FMaximum - FMinimum;
		}

		/// <summary>
		/// Converts a pixel distance to a value distance through UnboundPixelToAxis, using a 0..100
		/// rect when there is no owner.
		/// </summary>
		public void Pan(int Amount)
		{
			if (Owner != null)
			{
				Pan(UnboundPixelToAxis(Amount, Owner.ChartRect));
			}
			else
			{
				Pan(UnboundPixelToAxis(Amount, Borland.Vcl.Units.Types.Rect(0, 0, 100, 100)));
			}
		}

		/// <summary>
		/// Clamps the shift so the window stays inside the full range. With range 0..100, window
		/// 10..30 and Amount -15, the amount becomes -10 and the window becomes 0..20.
		/// </summary>
		public void Pan(double Amount)
		{
			if (FZoomMinimum + Amount < FMinimum)
			{
				Amount = FMinimum - FZoomMinimum;
			}
			else
			{
				if (FZoomMaximum + Amount > FMaximum)
				{
					Amount = FMaximum - FZoomMaximum;
				}
			}
			// The minimum is written to the field, so SetZoomMaximum does not move it and the
			// window keeps its width.
			FZoomMinimum = FZoomMinimum + Amount;
			ZoomMaximum = FZoomMaximum + Amount;
			Changed();
		}

		/// <summary>
		/// Side axes take the rect's top and bottom; other axes take its right and left. The larger
		/// converted value becomes the zoom maximum. The maximum field is written first, so the
		/// ZoomMinimum setter sees it when it checks order and re-derives FZooming.
		/// </summary>
		public void Zoom([System.Runtime.InteropServices.In] Borland.Vcl.TRect ClientRect)
		{
			double Start, Final;
			switch (FLocation)
			{
				case TRSChartAxisLocation.caLeft:
				case TRSChartAxisLocation.caRight:
				{
					Start = PixelToAxis(ClientRect.Top, false);
					Final = PixelToAxis(ClientRect.Bottom, false);
					break;
				}
				default:
				{
					Start = PixelToAxis(ClientRect.Right, false);
					Final = PixelToAxis(ClientRect.Left, false);
				}
				break;
			}
			if (Start > Final)
			{
				FZoomMaximum = Start;
				ZoomMinimum = Final;
			}
			else
			{
				FZoomMaximum = Final;
				ZoomMinimum = Start;
			}
			Changed();
		}

		/// <summary>
		/// Takes axis values, not pixels. On vertical axes the larger of top and bottom becomes
		/// the maximum.
		/// </summary>
		public void Zoom([System.Runtime.InteropServices.In] SolriRio.Common.TRSRect ChartRect)
		{
			// The maximum field is written before the ZoomMinimum setter runs, so the setter's
			// order check and FZooming update see the new maximum.
			switch (FLocation)
			{
				case TRSChartAxisLocation.caLeft:
				case TRSChartAxisLocation.caRight:
				{
					double[] Values = new double[2];
					Values[0] = ChartRect.Top;
					Values[1] = ChartRect.Bottom;
					FZoomMaximum = Borland.Vcl.Units.Math.MaxValue(Values);
					double[] Values_1 = new double[2];
					Values_1[0] = ChartRect.Top;
					Values_1[1] = ChartRect.Bottom;
					ZoomMinimum = Borland.Vcl.Units.Math.MinValue(Values_1);
					break;
				}
				case TRSChartAxisLocation.caBottom:
				case TRSChartAxisLocation.caTop:
				{
					double[] Values_2 = new double[2];
					Values_2[0] = ChartRect.Left;
					Values_2[1] = ChartRect.Right;
					FZoomMaximum = Borland.Vcl.Units.Math.MaxValue(Values_2);
					double[] Values_3 = new double[2];
					Values_3[0] = ChartRect.Left;
					Values_3[1] = ChartRect.Right;
					ZoomMinimum = Borland.Vcl.Units.Math.MinValue(Values_3);
					break;
				}
			}
			Changed();
		}

		/// <summary>
		/// The window is reset to the full range. FZooming ends false, because the ZoomMinimum
		/// setter re-derives it in both of its branches.
		/// </summary>
		public void Unzoom()
		{
			FZoomMaximum = FMaximum;
			ZoomMinimum = FMinimum;
			Changed();
		}
		#endregion

		#region Properties

		[System.ComponentModel.BrowsableAttribute(false)]
		public TRSChartList Charts => FCharts;

		[System.ComponentModel.BrowsableAttribute(false)]
		public int Height => FHeight;

		[System.ComponentModel.BrowsableAttribute(false)]
		public int Width => FWidth;

		[System.ComponentModel.BrowsableAttribute(false)]
		public TRSCustomChartPanel Owner => FOwner;

		[System.ComponentModel.BrowsableAttribute(false)]
		public bool Zooming => FZooming;

		[System.ComponentModel.BrowsableAttribute(true)]
		public string Format 
		{ 
			get => FFormat; 
			[param: System.Runtime.InteropServices.In] 
			set => SetFormat(value); 
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public string DateTimeFormat 
		{ 
			get => FDateTimeFormat; 
			[param: System.Runtime.InteropServices.In] 
			set => SetDateTimeFormat(value); 
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public TRSAxisGrid Grid 
		{ 
			get => FGrid; 
			[param: System.Runtime.InteropServices.In] 
			set => SetGrid(value); 
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public TRSChartLabelMetaData Labels 
		{ 
			get => FLabels; 
			[param: System.Runtime.InteropServices.In] 
			set => SetLabels(value); 
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public double LabelIncrement 
		{ 
			get => FLabelIncrement; 
			[param: System.Runtime.InteropServices.In] 
			set => SetLabelIncrement(value); 
		}

		[System.ComponentModel.DefaultValueAttribute((short)0)]
		[System.ComponentModel.BrowsableAttribute(true)]
		public TAxisLabelStyle LabelStyle 
		{ 
			get => FLabelStyle; 
			[param: System.Runtime.InteropServices.In] 
			set => SetLabelStyle(value); 
		}

		[System.ComponentModel.DefaultValueAttribute(10)]
		[System.ComponentModel.BrowsableAttribute(true)]
		public int LogBase 
		{ 
			get => FLogBase; 
			[param: System.Runtime.InteropServices.In] 
			set => SetLogBase(value); 
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public TRSLogarithmicType LogarithmicType 
		{ 
			get => FLogarithmicType; 
			[param: System.Runtime.InteropServices.In] 
			set => SetLogarithmicType(value); 
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public double Maximum 
		{ 
			get => FMaximum; 
			[param: System.Runtime.InteropServices.In] 
			set => SetMaximum(value); 
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public double Minimum 
		{ 
			get => FMinimum; 
			[param: System.Runtime.InteropServices.In] 
			set => SetMinimum(value); 
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public double ZoomMaximum 
		{ 
			get => FZoomMaximum; 
			[param: System.Runtime.InteropServices.In] 
			set => SetZoomMaximum(value); 
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public double ZoomMinimum 
		{ 
			get => FZoomMinimum; 
			[param: System.Runtime.InteropServices.In] 
			set => SetZoomMinimum(value); 
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public double MinStepIncrement 
		{ 
			get => FMinStepIncrement; 
			[param: System.Runtime.InteropServices.In] 
			set => SetMinStepIncrement(value); 
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public TAxisOptions Options 
		{ 
			get => FOptions; 
			[param: System.Runtime.InteropServices.In] 
			set => SetOptions(value); 
		}

		[System.ComponentModel.DefaultValueAttribute(0)]
		[System.ComponentModel.BrowsableAttribute(true)]
		public int StartPosition 
		{ 
			get => FStartPosition; 
			[param: System.Runtime.InteropServices.In] 
			set => SetStartPosition(value); 
		}
		
		[System.ComponentModel.DefaultValueAttribute(100)]
		[System.ComponentModel.BrowsableAttribute(true)]
		public int EndPosition 
		{ 
			get => FEndPosition; 
			[param: System.Runtime.InteropServices.In] 
			set => SetEndPosition(value); 
		}
		
		[System.ComponentModel.DefaultValueAttribute(0)]
		[System.ComponentModel.BrowsableAttribute(true)]
		public int InwardPosition 
		{ 
			get => FInwardPosition; 
			[param: System.Runtime.InteropServices.In] 
			set => SetInwardPosition(value); 
		}

		[System.ComponentModel.DefaultValueAttribute(10)]
		[System.ComponentModel.BrowsableAttribute(true)]
		public int MinSeparationPct 
		{ 
			get => FMinSeparationPct; 
			[param: System.Runtime.InteropServices.In] 
			set => SetMinSeparationPct(value); 
		}

		[System.ComponentModel.DefaultValueAttribute((short)(-1))]
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool SnapGrid 
		{ 
			get => FSnapGrid; 
			[param: System.Runtime.InteropServices.In] 
			set => SetSnapGrid(value); 
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public TRSChartLabel Title 
		{ 
			get => FTitle; 
			[param: System.Runtime.InteropServices.In] 
			set => SetTitle(value); 
		}
		
		[System.ComponentModel.DefaultValueAttribute(3)]
		[System.ComponentModel.BrowsableAttribute(true)]
		public int TitleMargin 
		{ 
			get => FTitleMargin; 
			[param: System.Runtime.InteropServices.In] 
			set => SetTitleMargin(value); 
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.TBrush Brush 
		{ 
			get => base.Brush; 
			[param: System.Runtime.InteropServices.In] 
			set => base.Brush = value; 
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.TPen Pen 
		{ 
			get => base.Pen; 
			[param: System.Runtime.InteropServices.In] 
			set => base.Pen = value; 
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public bool Visible 
		{ 
			get => base.Visible; 
			[param: System.Runtime.InteropServices.In] 
			set => base.Visible = value; 
		}
		#endregion

		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class MetaTRSChartAxis : TRSChartGraphicArea.q
		{
			/// <summary>
			/// Records the instance type and the parent class for the metaclass.
			/// </summary>
			public MetaTRSChartAxis()
			{
				FInstanceTypeHandle = typeof(TRSChartAxis).TypeHandle;
				FClassParent = TRSChartGraphicArea.q.ed;
			}

			/// <summary>
			/// The static constructor stores one instance of this metaclass in ec.
			/// </summary>
			static MetaTRSChartAxis() => ec = new TRSChartAxis.MetaTRSChartAxis();

			#region Imports
			/// <summary>
			/// Factory that builds an axis for the given owner.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(TRSCustomChartPanel AOwner)
			{
				object RetValue = new TRSChartAxis(AOwner);
				return RetValue;
			}

			/// <summary>
			/// Factory that builds an axis without an owner.
			/// </summary>
			public override object __n44d8890f883820620ec58307()
			{
				object RetValue = new TRSChartAxis();
				return RetValue;
			}
			#endregion
		}

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		internal partial struct GroupItem
		{
		}

		#region MethodNames

		/// <summary>
		/// For stacked and stacked-100 groups, the chart is lifted onto the previous member: its
		/// offset becomes that member's offset plus that member's maximum in this axis' dimension,
		/// and coUseVerticalOffset is set. For example, a previous member at offset 30 with maximum
		/// 20 puts this chart at 50. Every style records this chart as the group's last member.
		/// </summary>
		private static void Override([System.Runtime.InteropServices.In] TRSChartAxis Self, ref TRSChartAxis.GroupItem AGroup, int Index, TRSCustomChart Chart)
		{
			switch (AGroup.GroupStyle)
			{
				case TRSGroupStyle.gsStacked:
				case TRSGroupStyle.gsStacked100:
				{
					Chart.Options = Chart.Options | TChartOptions.coUseVerticalOffset;
					Chart.OffsetVertical = Self.Charts[AGroup.LastMemberIndex].OffsetVertical + Self.Charts[AGroup.LastMemberIndex].Values.GetAxisMaximum(Self.Dimension);
					break;
				}
			}
			AGroup.LastMemberIndex = Index;
		}

		/// <summary>
		/// Linear search by group number. It returns -1 when the group is absent or the array is
		/// null.
		/// </summary>
		private static int GroupIndex([System.Runtime.InteropServices.In] ref GroupLevel Self, int Group)
		{
			int I, Last;
			Last = (Self.GroupAry != null ? Self.GroupAry.Length : 0) - 1;
			for (I = 0; I <= Last; I++)
			{
				if (Self.GroupAry[I].Group == Group)
				{
					return I;
				}
			}
			return -1;
		}

		/// <summary>
		/// Grows the array by one element, copying the existing entries, and fills the new entry
		/// with the group number, style and first member index.
		/// </summary>
		private static void AddGroup([System.Runtime.InteropServices.In] ref GroupLevel Self, int GroupNum, int Index, TRSGroupStyle Style)
		{
			int Count = Self.GroupAry != null ? Self.GroupAry.Length : 0;
			TRSChartAxis.GroupItem[] Tmp = new TRSChartAxis.GroupItem[Count + 1];
			if (Count > 0)
			{
				System.Array.Copy(Self.GroupAry, Tmp, Count);
			}
			Self.GroupAry = Tmp;
			Tmp[Count].Group = GroupNum;
			Tmp[Count].GroupStyle = Style;
			Tmp[Count].LastMemberIndex = Index;
		}

		/// <summary>
		/// Rounds a spacing up to 2, 5, 10 or 25 times a power of ten, scaling by 10 and recursing
		/// until the value lies in 1..25. For example, 0.37 gives 0.1 × 5 = 0.5, 180 gives 10 × 25
		/// = 250, and exactly 1 gives 2.
		/// </summary>
		private static double NiceSpacing(double CurSpacing)
		{
			double RetValue;
			if (CurSpacing < 1)
			{
				RetValue = 0.1 * NiceSpacing(10 * CurSpacing);
			}
			else
			{
				if (CurSpacing < 2)
				{
					RetValue = 2;
				}
				else
				{
					if (CurSpacing < 5)
					{
						RetValue = 5;
					}
					else
					{
						if (CurSpacing < 10)
						{
							RetValue = 10;
						}
						else
						{
							if (CurSpacing < 25)
							{
								RetValue = 25;
							}
							else
							{
								RetValue = 10 * NiceSpacing(0.1 * CurSpacing);
							}
						}
					}
				}
			}
			return RetValue;
		}

		/// <summary>
		/// A nonzero LabelIncrement wins. Otherwise it walks from High toward Low in steps of
		/// MinSpacing plus the separation, formatting values that step down from Maximum. The first
		/// label wider than a step doubles the value spacing and retries, with that text size as
		/// the new pixel spacing. For example, with 30 px steps and 40 px separation, labels up to
		/// 70 px keep the spacing; an 80 px label retries with twice the spacing and 80 px.
		/// </summary>
		private static double GetDesiredIncrement([System.Runtime.InteropServices.In] ref GetPixelDimensions Dimensions, [System.Runtime.InteropServices.In] TRSChartAxis Self, double ValueSpacing, double MinSpacing)
		{
			double RetValue;
			double Val;
			if (Self.LabelIncrement != 0)
			{
				RetValue = Self.LabelIncrement;
			}
			else
			{
				RetValue = ValueSpacing;
				Val = Dimensions.High - MinSpacing;
				double N = Self.Maximum - ValueSpacing;
				do
				{
					int TextSize = Dimensions.GetTextSize(Self.FormatValue(N));
					if (TextSize > (MinSpacing + Dimensions.SeparationSize))
					{
						RetValue = GetDesiredIncrement(ref Dimensions, Self, ValueSpacing * 2, TextSize);
						break;
					}
					N = N - ValueSpacing;
					Val = Val - (MinSpacing + Dimensions.SeparationSize);
				}
				while (!(Val <= Dimensions.Low));
			}
			return RetValue;
		}

		#endregion
	}
}
