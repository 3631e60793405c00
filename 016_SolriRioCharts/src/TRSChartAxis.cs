/*
 * Models one chart axis. It keeps a value range and a zoom window inside that range. It maps
 * between axis values and pixels with linear, logarithmic, fish-eye/hourglass and log-cycle
 * scales. It lays out and paints the title, labels, axis line and grid. Nearly every setter stores
 * its value and calls Changed, which pushes the axis state to each chart in Charts. ValueChanged,
 * VisibleChanged and SetOptions only raise NeedAxisUpdate when a bound is automatic, and the next
 * DrawAxis rebuilds the range from the visible charts before layout. DrawAxis runs twice:
 * CalculateBounds measures the space the axis needs, and InternalDraw paints with the same code.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using SolriRio.Common;
using SolriRio.Common.Units;
using SolriRio.Charts.Units;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Charts
{
	/// <summary>
	/// An axis belongs to a chart panel (Owner) and serves the charts in Charts. Its Location
	/// decides the orientation, and with it which value dimension the axis reads from chart values.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSChartPanel")]
	public class TRSChartAxis : TRSChartGraphicArea
	{
		#region Properties
		/// <summary>
		/// Setting the location also resets Dimension: left and right axes read dimension 1, every
		/// other location reads dimension 0.
		/// </summary>
		[Browsable(false)]
		public TRSChartAxisLocation Location
		{
			get
			{
				return FLocation;
			}
			[param: In]
			set
			{
				SetLocation(value);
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
		/// Size filled in by DrawAxis. After a measuring pass (CalculateBounds) it holds the space
		/// the axis takes up, not the full rectangle.
		/// </summary>
		[Browsable(false)]
		public int Height
		{
			get
			{
				return FHeight;
			}
		}
		
		[Browsable(false)]
		public int Width
		{
			get
			{
				return FWidth;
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
		/// True whenever the zoom window differs from the full Minimum..Maximum range. The zoom
		/// setters, UpdateAxisValues and Assign recompute it.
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
			[param: In]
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
			[param: In]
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
			[param: In]
			set
			{
				SetGrid(value);
			}
		}
		
		[Browsable(true)]
		public TRSChartLabelMetaData Labels
		{
			get
			{
				return FLabels;
			}
			[param: In]
			set
			{
				SetLabels(value);
			}
		}
		
		/// <summary>
		/// A nonzero value is used as the label step as is, and it bypasses the automatic spacing
		/// search in GetMajorGridSpacing.
		/// </summary>
		[Browsable(true)]
		public double LabelIncrement
		{
			get
			{
				return FLabelIncrement;
			}
			[param: In]
			set
			{
				SetLabelIncrement(value);
			}
		}
		
		[Browsable(true)] [DefaultValue((short) 0)]
		public TAxisLabelStyle LabelStyle
		{
			get
			{
				return FLabelStyle;
			}
			[param: In]
			set
			{
				SetLabelStyle(value);
			}
		}
		
		[Browsable(true)] [DefaultValue(10)]
		public int LogBase
		{
			get
			{
				return FLogBase;
			}
			[param: In]
			set
			{
				SetLogBase(value);
			}
		}
		
		[Browsable(true)]
		[DefaultValue((short) 0)]
		public bool LogCycles
		{
			get
			{
				return FLogCycles;
			}
			[param: In]
			set
			{
				SetLogCycles(value);
			}
		}
		
		[Browsable(true)]
		public TRSLogarithmicType LogarithmicType
		{
			get
			{
				return FLogarithmicType;
			}
			[param: In]
			set
			{
				SetLogarithmicType(value);
			}
		}
		
		/// <summary>
		/// Assigning a bound, even its current value, turns off the matching automatic flag in
		/// Options, so later data changes no longer move it.
		/// </summary>
		[Browsable(true)]
		public double Maximum
		{
			get
			{
				return FMaximum;
			}
			[param: In]
			set
			{
				SetMaximum(value);
			}
		}
		
		[Browsable(true)]
		public double Minimum
		{
			get
			{
				return FMinimum;
			}
			[param: In]
			set
			{
				SetMinimum(value);
			}
		}
		
		/// <summary>
		/// Kept within Maximum by its setter. Pan, Zoom and Unzoom write the field directly for the
		/// other end of the window.
		/// </summary>
		[Browsable(true)]
		public double ZoomMaximum
		{
			get
			{
				return FZoomMaximum;
			}
			[param: In]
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
			[param: In]
			set
			{
				SetZoomMinimum(value);
			}
		}
		
		[Browsable(true)]
		public double MinStepIncrement
		{
			get
			{
				return FMinStepIncrement;
			}
			[param: In]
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
			[param: In]
			set
			{
				SetOptions(value);
			}
		}
		
		/// <summary>
		/// Start and end are percentages of the chart rectangle's length along this axis. The
		/// setters keep StartPosition no greater than EndPosition.
		/// </summary>
		[DefaultValue(0)]
		[Browsable(true)]
		public int StartPosition
		{
			get
			{
				return FStartPosition;
			}
			[param: In]
			set
			{
				SetStartPosition(value);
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
			[param: In]
			set
			{
				SetEndPosition(value);
			}
		}
		
		/// <summary>
		/// Percentage of the axis area by which DrawAxis moves the axis edge in toward the plot.
		/// </summary>
		[Browsable(true)] [DefaultValue(0)]
		public int InwardPosition
		{
			get
			{
				return FInwardPosition;
			}
			[param: In]
			set
			{
				SetInwardPosition(value);
			}
		}
		
		/// <summary>
		/// Percentage of the axis length added as a gap between neighbouring labels when the label
		/// spacing is chosen.
		/// </summary>
		[DefaultValue(10)]
		[Browsable(true)]
		public int MinSeparationPct
		{
			get
			{
				return FMinSeparationPct;
			}
			[param: In]
			set
			{
				SetMinSeparationPct(value);
			}
		}
		
		/// <summary>
		/// When set, labels and major grid lines fall on whole multiples of the spacing. When
		/// clear, they count down from Maximum.
		/// </summary>
		[DefaultValue((short) -1)]
		[Browsable(true)]
		public bool SnapGrid
		{
			get
			{
				return FSnapGrid;
			}
			[param: In]
			set
			{
				SetSnapGrid(value);
			}
		}
		
		[Browsable(true)]
		public TRSChartLabel Title
		{
			get
			{
				return FTitle;
			}
			[param: In]
			set
			{
				SetTitle(value);
			}
		}
		
		[Browsable(true)] [DefaultValue(3)]
		public int TitleMargin
		{
			get
			{
				return FTitleMargin;
			}
			[param: In]
			set
			{
				SetTitleMargin(value);
			}
		}
		
		/// <summary>
		/// These three republish inherited members with Browsable(true). They simply pass through
		/// to the base.
		/// </summary>
		[Browsable(true)]
		public new TBrush Brush
		{
			get
			{
				return base.Brush;
			}
			[param: In]
			set
			{
				base.Brush = value;
			}
		}
		
		[Browsable(true)]
		public new TPen Pen
		{
			get
			{
				return base.Pen;
			}
			[param: In]
			set
			{
				base.Pen = value;
			}
		}
		
		[Browsable(true)]
		public new bool Visible
		{
			get
			{
				return base.Visible;
			}
			[param: In]
			set
			{
				base.Visible = value;
			}
		}
		#endregion Properties
		
		#region Fields
		
		protected TRSChartList FCharts;
		
		protected TRSChartAxisLocation FLocation;
		
		protected int FLogBase;
		
		protected TAxisLabelStyle FLabelStyle;
		
		/// <summary>
		/// Index of the value coordinate this axis reads: 1 for left/right, 0 otherwise, unless set
		/// through Dimension.
		/// </summary>
		protected int FDimension;
		
		protected TRSChartLabel FTitle;
		
		protected TRSChartLabelMetaData FLabels;
		
		protected TAxisOptions FOptions;
		
		protected int FStartPosition;
		
		protected int FEndPosition;
		
		protected int FInwardPosition;
		
		protected int FMinSeparationPct;
		
		protected string FFormat;
		
		protected string FDateTimeFormat;
		
		protected int FTitleMargin;
		
		protected double FZoomMinimum;
		
		protected double FZoomMaximum;
		
		protected double FMinimum;
		
		protected double FMaximum;
		
		protected bool FZooming;
		
		protected int FHeight;
		
		protected int FWidth;
		
		/// <summary>
		/// Set only while InternalDraw runs. The Draw* methods paint only when it is set, and
		/// otherwise they just measure.
		/// </summary>
		protected bool FIsDrawing;
		
		/// <summary>
		/// Raised by option and data changes when a bound is automatic. DrawAxis consumes it by
		/// calling UpdateAxisValues.
		/// </summary>
		protected bool FNeedAxisUpdate;
		
		/// <summary>
		/// Widest label text from the last DrawLabels pass. Right-hand axes use it to place their
		/// labels.
		/// </summary>
		protected int FMaxLabelWidth;
		
		protected TRSCustomChartPanel FOwner;
		
		protected TRSAxisGrid FGrid;
		
		protected double FLabelIncrement;
		
		protected double FMinStepIncrement;
		
		protected bool FSnapGrid;
		
		protected bool FLogCycles;
		
		protected TRSLogarithmicType FLogarithmicType;

		#endregion Fields
		
		#region Methods
		
		internal void SetDateTimeFormat([In] string Value)
		{
			if (DateTimeFormat != Value)
			{
				FDateTimeFormat = Value;
				Changed();
			}
		}
		
		internal void SetFormat([In] string Value)
		{
			if (Format != Value)
			{
				FFormat = Value;
				Changed();
			}
		}
		
		/// <summary>
		/// Copies the settings into the axis's own label object. The passed object is not kept, so
		/// the axis keeps owning its instance.
		/// </summary>
		internal void SetLabels([In] TRSChartLabelMetaData Value)
		{
			FLabels.Assign(Value);
		}
		
		internal void SetLogBase([In] int Value)
		{
			if (LogBase != Value)
			{
				FLogBase = Value;
				Changed();
			}
		}
		
		internal void SetMaximum([In] double Value)
		{
			// The second test lets an unchanged value through while automatic maximum is on, so
			// the assignment still switches the flag off.
			if (Maximum != Value || (Options & TAxisOptions.axAutomaticMaximum) != 0)
			{
				FMaximum = Value;
				// A new maximum below the minimum pulls the minimum down to it through the Minimum
				// setter, which also clears automatic minimum.
				if (Minimum > Maximum)
					Minimum = Value;
				
				// When not zoomed the window follows the range. When zoomed it only shrinks, so it
				// stays inside. Example: window 20..80 and new Maximum 50 give ZoomMaximum 50, set
				// through the clamping setter.
				if (Maximum < ZoomMaximum || !Zooming)
					ZoomMaximum = Maximum;
				
				Options &= ~TAxisOptions.axAutomaticMaximum;
				Changed();
			}
		}
		
		internal void SetMinimum([In] double Value)
		{
			if (Minimum != Value || (Options & TAxisOptions.axAutomaticMinimum) != 0)
			{
				FMinimum = Value;
				if (Maximum < Minimum)
					Maximum = Value;
				
				if (Minimum > ZoomMinimum || !Zooming)
					ZoomMinimum = Minimum;
				
				Options &= ~TAxisOptions.axAutomaticMinimum;
				Changed();
			}
		}
		
		internal void SetOptions([In] TAxisOptions Value)
		{
			if (Options != Value)
			{
				FOptions = Value;
				// Sub-object visibility mirrors the show flags. Changed(Sender) keeps the flags in
				// step in the other direction.
				Title.Visible = (Options & TAxisOptions.axShowTitle) != 0;
				Labels.Visible = (Options & TAxisOptions.axShowLabels) != 0;
				Grid.Visible = (Options & TAxisOptions.axShowGrid) != 0;
				
				// Turning on either automatic flag defers a range rebuild to the next DrawAxis and
				// does not rebuild now.
				if ((Options & (TAxisOptions.axAutomaticMinimum | TAxisOptions.axAutomaticMaximum)) != 0)
					NeedAxisUpdate = true;
				
				Changed();
			}
		}
		
		internal void SetTitle([In] TRSChartLabel Value)
		{
			FTitle.Assign(Value);
		}
		
		internal void SetEndPosition([In] int Value)
		{
			if (Value != EndPosition)
			{
				FEndPosition = Value;
				// Writes the field and not the property, so the start is pulled down to the end
				// without a second Changed call.
				if (StartPosition > EndPosition)
					FStartPosition = EndPosition;
				
				Changed();
			}
		}
		
		internal void SetInwardPosition([In] int Value)
		{
			if (Value != InwardPosition)
			{
				FInwardPosition = Value;
				Changed();
			}
		}
		
		internal void SetStartPosition([In] int Value)
		{
			if (Value != StartPosition)
			{
				FStartPosition = Value;
				if (EndPosition < StartPosition)
					FEndPosition = StartPosition;
				
				Changed();
			}
		}
		
		internal void SetLocation([In] TRSChartAxisLocation Value)
		{
			if (Value != Location)
			{
				FLocation = Value;
				// Vertical sides (left/right) read value dimension 1 and horizontal ones read
				// dimension 0.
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
		
		internal void SetMinSeparationPct([In] int Value)
		{
			if (Value != MinSeparationPct)
			{
				// Negative percentages are stored as 0.
				if (Value < 0)
					FMinSeparationPct = 0;
				
				else
					FMinSeparationPct = Value;
				
				Changed();
			}
		}
		
		internal void SetMinStepIncrement([In] double Value)
		{
			if (Value != MinStepIncrement)
			{
				// Negative step floors are stored as 0, so GetLabelSpacing never gets a negative
				// lower limit from here.
				if (Value < 0)
					FMinStepIncrement = 0;
				else
					FMinStepIncrement = Value;
				
				Changed();
			}
		}
		
		internal void SetDimension([In] int Value)
		{
			if (Value != Dimension)
			{
				FDimension = Value;
				Changed();
			}
		}
		
		internal void SetLabelStyle([In] TAxisLabelStyle Value)
		{
			if (Value != LabelStyle)
			{
				FLabelStyle = Value;
				Changed();
			}
		}
		
		internal void SetSnapGrid([In] bool Value)
		{
			if (Value != SnapGrid)
			{
				FSnapGrid = Value;
				Changed();
			}
		}
		
		internal void SetTitleMargin([In] int Value)
		{
			if (Value != TitleMargin)
			{
				FTitleMargin = Value;
				Changed();
			}
		}
		
		internal void SetZoomMaximum([In] double Value)
		{
			if (Value != ZoomMaximum)
			{
				// The new zoom maximum is clamped to Maximum. Example: Maximum 100, Value 120
				// gives 100.
				if (Value > Maximum)
					FZoomMaximum = Maximum;
				
				else
					FZoomMaximum = Value;
				
				// If the window became inverted, the minimum is moved to Value through its setter,
				// which clamps it to Minimum and recomputes Zooming.
				if (ZoomMinimum > ZoomMaximum)
					ZoomMinimum = Value;
				
				// Zooming is recomputed from the current range and window. The else branch repeats
				// this even when the value is unchanged, so a range change made elsewhere is
				// picked up.
				FZooming = !(Math.SameValue(Maximum, ZoomMaximum,  0.0d) && Math.SameValue(Minimum, ZoomMinimum, 0.0d));
				Changed();
			}
			else
				FZooming = !(Math.SameValue(Maximum, ZoomMaximum,  0.0d) && Math.SameValue(Minimum, ZoomMinimum, 0.0d));
		}
		
		internal void SetZoomMinimum([In] double Value)
		{
			if (Value != ZoomMinimum)
			{
				// The mirror of SetZoomMaximum: clamps to Minimum, pushes an inverted maximum up
				// through its setter, and always recomputes Zooming.
				if (Value < Minimum)
					FZoomMinimum = Minimum;
				else
					FZoomMinimum = Value;
				
				if (ZoomMinimum > ZoomMaximum)
					ZoomMaximum = Value;
				
				FZooming = !(Math.SameValue(Maximum, ZoomMaximum,  0.0d) && Math.SameValue(Minimum, ZoomMinimum, 0.0d));
				Changed();
			}
			else
				FZooming = !(Math.SameValue(Maximum, ZoomMaximum,  0.0d) && Math.SameValue(Minimum, ZoomMinimum, 0.0d));
		}
		
		/// <summary>
		/// Copies into the owned grid and keeps that instance, the same way SetLabels and SetTitle
		/// do.
		/// </summary>
		internal void SetGrid([In] TRSAxisGrid Value)
		{
			FGrid.Assign(Value);
		}
		
		internal void SetLabelIncrement([In] double Value)
		{
			if (Value != LabelIncrement)
			{
				FLabelIncrement = Value;
				Changed();
			}
		}
		
		internal void SetLogarithmicType([In] TRSLogarithmicType Value)
		{
			if (Value != LogarithmicType)
			{
				FLogarithmicType = Value;
				Changed();
			}
		}
		
		internal void SetLogCycles([In] bool Value)
		{
			if (Value != LogCycles)
			{
				FLogCycles = Value;
				Changed();
			}
		}
		
		/// <summary>
		/// Returns a value step (not pixels) wide enough that labels do not crowd. ValueSpacing is
		/// the candidate step and MinSpacing is the pixel distance it covers.
		/// </summary>
		internal double GetMajorGridSpacing(double ValueSpacing, double MinSpacing, [In] int RectHigh, [In] int RectLow, [In] double SeparationSize, [In] TGetTextDimMethod GetTextSize)
		{
			double CurVal = 0;
			int TextDim = 0;
			double clientHgtPx = 0;
			double result;
			// An explicit LabelIncrement wins and no text is measured.
			if (LabelIncrement != 0)
			{
				result = LabelIncrement;
			}
			else
			{
				result = ValueSpacing;
				// Walks the labels downward from Maximum and spends pixels from RectHigh toward
				// RectLow, one step plus the separation gap per label.
				clientHgtPx = RectHigh - MinSpacing;
				CurVal = Maximum - ValueSpacing;
				while (true)
				{
					TextDim = GetTextSize(FormatValue(CurVal));
					// If a label is wider than its slot, the search restarts with the step doubled
					// and that label's size as the new slot. Example: a step of 10 covering 20px
					// with a 5px gap, and a 30px label: 30 > 25, so it retries with step 20 and
					// slot 30.
					if (TextDim > (MinSpacing + SeparationSize))
					{
						result = GetMajorGridSpacing(ValueSpacing * 2.0d, TextDim, RectHigh, RectLow, SeparationSize, GetTextSize);
						break;
					}
					CurVal = CurVal - ValueSpacing;
					clientHgtPx = clientHgtPx - (MinSpacing + SeparationSize);
					
					// The pixel budget is used up with every label fitting, so the current step is
					// kept.
					if (clientHgtPx <= RectLow)
					{
						break;
					}
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Rounds a step up to the next "nice" value of 2, 5, 10 or 25 times a power of ten by
		/// recursive scaling. Examples: 1.5 gives 2, 3.7 gives 5, 0.37 gives 0.1*NewSpacing(3.7) =
		/// 0.5, 12 gives 25, and 37 gives 10*NewSpacing(3.7) = 50.
		/// </summary>
		internal double NewSpacing(double CurSpacing)
		{
			double result;
			if (CurSpacing < 1)
			    result = 0.1d * NewSpacing(10.0d * CurSpacing);
			else if (CurSpacing < 2)
			    result = 2;
			else if (CurSpacing < 5)
			    result = 5;
			else if (CurSpacing < 10)
			    result = 10;
			else if (CurSpacing < 25)
			    result = 25;
			else
			    result = 10.0d * NewSpacing(0.1d * CurSpacing);
			return result;
		}
		
		/// <summary>
		/// Change handler for Title and Labels, wired in InitializeEvents. It writes their Visible
		/// state back into the show flags in Options, then runs the normal change path.
		/// </summary>
		protected internal virtual void Changed(object Sender)
		{
			if (object.Equals(Sender, Title))
			{
				if (((TRSChartLabel) Sender).Visible)
					FOptions |= TAxisOptions.axShowTitle;
				else
					FOptions &= ~TAxisOptions.axShowTitle;
				
			}
			else if (object.Equals(Sender, Labels))
			{
				if (((TRSChartLabelMetaData) Sender).Visible)
					FOptions |= TAxisOptions.axShowLabels;
				else
					FOptions &= ~TAxisOptions.axShowLabels;
			}
			
			Changed();
		}
		
		/// <summary>
		/// Runs the base change handling first, then pushes the updated axis state to each chart.
		/// </summary>
		protected internal override void Changed()
		{
			base.Changed();
			UpdateChartAxisInfo();
		}
		
		protected internal virtual void ChartListNotify(object Sender, TRSCustomChart Chart, TListNotification Action)
		{
			// The axis shows only while at least one chart in its list is visible.
			// ValueChanged(null) then schedules a range rebuild if a bound is automatic.
			Visible = Charts.NumVisible > 0;
			ValueChanged(null);
		}
		
		/// <summary>
		/// Splits xmin..xmax into log cycles between powers of LogBase. Entry 0 holds the lowest
		/// power with Percent 0. Each later entry holds the next power and the fraction of that
		/// cycle the range covers. Non-positive bounds throw.
		/// </summary>
		protected internal TLogCycle[] CalcLogCycles(double xmin, double xmax)
		{
			if (xmin <= 0 || xmax <= 0)
			{
				throw new System.Exception("Illegal Value entered for log cycles!");
			}
			int i = 0;
			double OldMin = 0;
			double CycleMax = 0;
			int OldMinPow = 0;
			int CycleMaxPow = 0;
			TLogCycle[] result;
			int NumCycles = 0;
			
			// Floor and ceiling powers bracket the range. Rounding the logarithm of the power
			// guards against floating-point error in LogN. Example: base 10, xmin 5, xmax 500 give
			// bounds 1 and 1000, exponents 0 and 3, and 3 cycles.
			OldMin = Math.Power((double) LogBase, Math.Floor(Math.LogN((double) LogBase, xmin)));
			OldMinPow = (int) System.Math.Round(Math.LogN((double) LogBase, OldMin));
			CycleMax = Math.Power((double) LogBase, Math.Ceil(Math.LogN((double) LogBase, xmax)));
			CycleMaxPow = (int) System.Math.Round(Math.LogN((double) LogBase, CycleMax));
			NumCycles = CycleMaxPow - OldMinPow;
			
			result = new TLogCycle[System.Math.Max(NumCycles + 1, 0)];
			// Starts one power above the top and divides down, filling the cycles from the top. In
			// the example: 1000, 100, 10, 1.
			OldMin = LogBase * CycleMax;
			for (i = NumCycles; i >= 0; i--)
			{
				OldMin = OldMin / LogBase;
				result[i].Percent = 1;
				
				result[i].Cycle = OldMin;
			}
			
			// A single cycle gets the covered share of its span.
			if (NumCycles == 1)
				result[1].Percent = (xmax - xmin) / (result[1].Cycle - result[0].Cycle);
			
			else
			{
				// Otherwise the partial top and bottom cycles get linear shares. In the example
				// the top share is (500-100)/(1000-100) ≈ 0.444 and the bottom share is
				// (10-5)/(10-1) ≈ 0.556. The middle cycles keep 1.
				if (xmax != result[NumCycles].Cycle)
					result[NumCycles].Percent = (xmax - result[NumCycles - 1].Cycle) / (result[NumCycles].Cycle - result[NumCycles - 1].Cycle);
				
				if (xmin != result[0].Cycle)
					result[1].Percent = (result[1].Cycle - xmin) / (result[1].Cycle - result[0].Cycle);
				
			}
			
			result[0].Percent = 0;
			return result;
		}
		
		/// <summary>
		/// Returns the label step in axis units for the current window, or 1 when the window is
		/// empty.
		/// </summary>
		protected internal float GetLabelSpacing([In] TCanvas Canvas, TRect ARect, double ZoomMinimum, double ZoomMaximum)
		{
			float result = 1;
			double Num = 0;
			double SeparationSize = 0;
			int RectHigh = 0;
			int RectLow = 0;
			TGetTextDimMethod GetTextDim;
			if (ZoomMinimum != ZoomMaximum)
			{
				// Horizontal axes measure label widths along their rectangle's left/right edges,
				// and vertical ones measure heights along top/bottom.
				if (((byte) RSChartConsts.HorizontalAxes & (1 << (byte) Location)) != 0)
				{
					GetTextDim = new TGetTextDimMethod(Canvas.TextWidth);
					RectHigh = ARect.Right;
					RectLow = ARect.Left;
				}
				else
				{
					GetTextDim = new TGetTextDimMethod(Canvas.TextHeight);
					RectHigh = ARect.Bottom;
					RectLow = ARect.Top;
				}
				
				SeparationSize = ((RectHigh - RectLow) * MinSeparationPct) / 100.0d;
				// Starts from about a tenth of the window, rounded up to a nice step. Example:
				// window 0..73 gives 7.3, then 10.
				Num = Math.Power(10d, Math.Log10(System.Math.Abs(ZoomMaximum - ZoomMinimum)) - 1);
				Num = NewSpacing(Num);
				// The pixel length of one such step, measured from the top of the window, is the
				// starting slot width for the spacing search.
				result = (float) System.Math.Abs(AxisToPixel(ZoomMaximum, ARect) - AxisToPixel(ZoomMaximum - Num, ARect));
				result = (float) GetMajorGridSpacing(Num, result, RectHigh, RectLow, SeparationSize, GetTextDim);
				// The step is kept at least MinStepIncrement.
				result = (float) Math.MaxValue(new double[]{ result, MinStepIncrement });
			}
			
			return result;
		}
		
		/// <summary>
		/// Maps a pixel to the log cycle it falls in. Each cycle gets a share of the rectangle's
		/// length equal to its Percent over the sum. ZMin and ZMax are narrowed to that cycle's
		/// value bounds, and the cycle's own rectangle is returned.
		/// </summary>
		protected internal TRect GetLogCycleAxis([In] TRect ChartRect, double Value, ref double ZMin, ref double ZMax)
		{
			int i = 0;
			double Sum = 0;
			double ALine = 0;
			TRect result;
			int ARectHeight = 0;
			int ALeft = 0;
			int NumCycles = 0;
			
			if (((byte) RSChartConsts.HorizontalAxes & (1 << (byte) Location)) != 0)
			{
				ARectHeight = ChartRect.Right - ChartRect.Left;
				ALeft = ChartRect.Left + (int) System.Math.Round(ARectHeight * (StartPosition / 100d));
			}
			else
			{
				ARectHeight = ChartRect.Bottom - ChartRect.Top;
				ALeft = ChartRect.Top + (int) System.Math.Round(ARectHeight * (StartPosition / 100d));
			}
			
			TLogCycle[] cycles = CalcLogCycles(ZMin, ZMax);
			// Segments start at StartPosition, but their shares are taken from the whole rectangle
			// length (ARectHeight).
			ALine = ALeft;
			NumCycles = (cycles != null ? cycles.Length : 0) - 1;
			Sum = 0;
			for (i = 1; i <= NumCycles; i++)
			{
				Sum = Sum + cycles[i].Percent;
			}
			
			// Vertical cycles rise from the bottom: the pixel is mirrored into the cycles' order.
			if (((byte) RSChartConsts.VerticalAxes & (1 << (byte) Location)) != 0)
				Value = ChartRect.Top + ChartRect.Bottom - Value;
			result = ChartRect;
			for (i = 1; i <= NumCycles; i++)
			{
				// Moving past a segment makes that cycle's upper power the lower bound of the next
				// one.
				if (Value > (ALine + (ARectHeight * (cycles[i].Percent / Sum))))
				{
					ALine = ALine + (ARectHeight * (cycles[i].Percent / Sum));
					ZMin = cycles[i].Cycle;
					
				}
				else
				{
					// The last cycle keeps the caller's maximum, because its upper power can lie
					// above the data, while its Percent already counts only the covered part.
					if (i < NumCycles)
						ZMax = cycles[i].Cycle;
					
					// For vertical axes the segment is mirrored back to screen rows. If the pixel
					// lies beyond every segment, the loop ends and the whole ChartRect is
					// returned.
					if (((byte) RSChartConsts.HorizontalAxes & (1 << (byte) Location)) != 0)
						result = Types.Rect((int) System.Math.Round(ALine), ChartRect.Top, (int) System.Math.Round(ALine + (ARectHeight * (cycles[i].Percent / Sum))), ChartRect.Bottom);
					else
						result = Types.Rect(ChartRect.Left, ChartRect.Top + ChartRect.Bottom - (int) System.Math.Round(ALine + (ARectHeight * (cycles[i].Percent / Sum))), ChartRect.Right, ChartRect.Top + ChartRect.Bottom - (int) System.Math.Round(ALine));
					break;
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Same as GetLogCycleAxis, but Value is an axis value compared against the cycle bounds
		/// rather than a pixel position. A value above the last cycle falls in the last one, so it
		/// maps past the end of the window.
		/// </summary>
		protected internal TRect GetLogCycleZoomChart([In] TRect ChartRect, double Value, ref double ZMin, ref double ZMax)
		{
			int i = 0;
			double Sum = 0;
			double Pos = 0;
			TRect result;
			int ARectHeight = 0;
			int ALeft = 0;
			int NumCycles = 0;
			
			if (((byte) RSChartConsts.HorizontalAxes & (1 << (byte) Location)) != 0)
			{
				ARectHeight = ChartRect.Right - ChartRect.Left;
				ALeft = ChartRect.Left + (int) System.Math.Round(ARectHeight * (StartPosition / 100d));
			}
			else
			{
				ARectHeight = ChartRect.Bottom - ChartRect.Top;
				ALeft = ChartRect.Top + (int) System.Math.Round(ARectHeight * (StartPosition / 100d));
			}
			
			// Uses the same cycle split and shares as GetLogCycleAxis, so values and pixels agree
			// on where each cycle lies.
			TLogCycle[] cycles = CalcLogCycles(ZMin, ZMax);
			Pos = ALeft;
			NumCycles = (cycles != null ? cycles.Length : 0) - 1;
			Sum = 0;
			for (i = 1; i <= NumCycles; i++)
			{
				Sum = Sum + cycles[i].Percent;
			}
			
			result = ChartRect;
			for (i = 1; i <= NumCycles; i++)
			{
				if (Value > cycles[i].Cycle && i < NumCycles)
				{
					Pos = Pos + ARectHeight * (cycles[i].Percent / Sum);
					ZMin = cycles[i].Cycle;
					
				}
				else
				{
					if (i < NumCycles)
						ZMax = cycles[i].Cycle;
					
					if (((byte) RSChartConsts.HorizontalAxes & (1 << (byte) Location)) != 0)
						result = Types.Rect((int) System.Math.Round(Pos), ChartRect.Top, (int) System.Math.Round(Pos + ARectHeight * (cycles[i].Percent / Sum)), ChartRect.Bottom);
					else
						result = Types.Rect(ChartRect.Left, ChartRect.Top + ChartRect.Bottom - (int) System.Math.Round(Pos + ARectHeight * (cycles[i].Percent / Sum)), ChartRect.Right, ChartRect.Top + ChartRect.Bottom - (int) System.Math.Round(Pos));
					break;
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Resolves alsAutomatic to captions only when an active chart exists, does not ignore
		/// captions, sorts its values by this axis's dimension, has at least one value and has
		/// captions. Any other case shows numbers.
		/// </summary>
		protected internal TAxisLabelStyle GetAxisLabelStyle()
		{
			TAxisLabelStyle result;
			if (LabelStyle == TAxisLabelStyle.alsAutomatic)
			{
				if (Charts.ActiveChart == null || (Charts.ActiveChart.AxesHints & TAxisHints.ahIgnoreCaptions) != 0 || Charts.ActiveChart.Values.SortByDimension != Dimension || ((TCollection) Charts.ActiveChart.Values).Count == 0 || !Charts.ActiveChart.Values.HasCaptions)
					result = TAxisLabelStyle.alsValue;
				else
					result = TAxisLabelStyle.alsCaption;
				
			}
			else
				result = LabelStyle;
			
			return result;
		}
		
		/// <summary>
		/// Returns one half of the rectangle along the axis. On horizontal axes Left picks the left
		/// half. On vertical axes Left picks the lower half, where low values sit. Example: top 0,
		/// bottom 100, Left gives rows 50..100 (integer division).
		/// </summary>
		protected internal TRect GetHalfRect([In] TRect ChartRect, bool Left)
		{
			TRect result = default(TRect);
			if (((byte) RSChartConsts.HorizontalAxes & (1 << (byte) Location)) != 0)
			{
				if (Left)
				{
					result.TopLeft = ChartRect.TopLeft;
					result.Bottom = ChartRect.Bottom;
					result.Right = (ChartRect.Right - ChartRect.Left) / 2 + ChartRect.Left;
				}
				else
				{
					result.Top = ChartRect.Top;
					result.Left = (ChartRect.Right - ChartRect.Left) / 2 + ChartRect.Left;
					result.BottomRight = ChartRect.BottomRight;
				}
				
			}
			else
			{
				if (!Left)
				{
					result.TopLeft = ChartRect.TopLeft;
					result.Right = ChartRect.Right;
					result.Bottom = (ChartRect.Bottom - ChartRect.Top) / 2 + ChartRect.Top;
				}
				else
				{
					result.Left = ChartRect.Left;
					result.Top = (ChartRect.Bottom - ChartRect.Top) / 2 + ChartRect.Top;
					result.BottomRight = ChartRect.BottomRight;
				}
				
			}
			
			return result;
		}
		
		protected internal override void InternalDraw([In] TCanvas Canvas, TRect ARect)
		{
			// The flag stays set for the whole paint, so the Draw* methods draw. The finally
			// clause clears it even if drawing throws.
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
		
		protected internal virtual void DrawAxis([In] TCanvas Canvas, TRect ARect)
		{
			// Rebuilds automatic bounds before anything is measured, so the labels use fresh
			// values.
			if (NeedAxisUpdate)
				UpdateAxisValues();
			
			FHeight = ARect.Bottom - ARect.Top;
			FWidth = ARect.Right - ARect.Left;
			// Moves the outer edge in by the given percentage of the area. Example: a left axis
			// 200 wide with InwardPosition 10 starts 20px further right.
			if (InwardPosition != 0)
				switch (Location)
				{
					case TRSChartAxisLocation.caLeft:
						ARect.Left = ARect.Left + (int) ((ARect.Right - ARect.Left) * (InwardPosition / 100d));
						break;
					case TRSChartAxisLocation.caRight:
						ARect.Right = ARect.Right - (int) ((ARect.Right - ARect.Left) * (InwardPosition / 100d));
						break;
					case TRSChartAxisLocation.caBottom:
						ARect.Bottom = ARect.Bottom - (int) ((ARect.Bottom - ARect.Top) * (InwardPosition / 100d));
						break;
					case TRSChartAxisLocation.caTop:
						ARect.Top = ARect.Top + (int) ((ARect.Bottom - ARect.Top) * (InwardPosition / 100d));
						break;
				}
			
			// Layout works from the outside in: the title is outermost, then the labels, then the
			// ticks. Each step returns the rectangle that is left.
			if ((Options & TAxisOptions.axShowTitle) != 0)
				ARect = DrawTitle(Canvas, ARect);
			
			if ((Options & TAxisOptions.axShowLabels) != 0)
				ARect = DrawLabels(Canvas, ARect);
			
			// The grid gets the rectangle from before the tick space is taken, so its lines start
			// at the label edge.
			TRect GridRect = ARect;
			ARect = DrawAxisLine(Canvas, ARect);
			if (Grid.Visible)
				DrawGrid(Canvas, GridRect);
			
			// In a measuring pass the stored size becomes the space used: full minus remaining.
			// Example: width 100, title 20 with margin 3, labels 30 and ticks 5 leave 42, so Width
			// becomes 58.
			if (!IsDrawing)
			{
				FHeight = FHeight - (ARect.Bottom - ARect.Top);
				FWidth = FWidth - (ARect.Right - ARect.Left);
			}
			
		}
		
		protected internal virtual TRect DrawAxisLine([In] TCanvas Canvas, TRect ARect)
		{
			TRect result = ARect;
			Canvas.Pen = Pen;
			// Tick space is reserved only when major ticks are drawn. Storing it on Grid lets the
			// grid use the same length.
			if (Grid.ShouldDrawMajorTicks())
				Grid.AxisLine = Grid.TickLength;
			else
				Grid.AxisLine = 0;
			
			// The line is drawn at the inner edge of the reserved tick strip. The strip is taken
			// in both passes, so measuring and painting agree.
			switch (Location)
			{
				case TRSChartAxisLocation.caLeft:
					result.Left = result.Left + Grid.AxisLine;
					if (IsDrawing)
					{
						Canvas.MoveTo(result.Left, result.Top);
						Canvas.LineTo(result.Left, result.Bottom);
					}
					break;
				case TRSChartAxisLocation.caRight:
					result.Right = result.Right - Grid.AxisLine;
					if (IsDrawing)
					{
						Canvas.MoveTo(result.Right, result.Top);
						Canvas.LineTo(result.Right, result.Bottom);
					}
					break;
				case TRSChartAxisLocation.caBottom:
					result.Bottom = result.Bottom - Grid.AxisLine;
					if (IsDrawing)
					{
						Canvas.MoveTo(result.Left, result.Bottom);
						Canvas.LineTo(result.Right, result.Bottom);
					}
					break;
				case TRSChartAxisLocation.caTop:
					result.Top = result.Top + Grid.AxisLine;
					if (IsDrawing)
					{
						Canvas.MoveTo(result.Left, result.Top);
						Canvas.LineTo(result.Right, result.Top);
					}
					break;
			}
			
			return result;
		}
		
		protected internal virtual TRect DrawGrid([In] TCanvas Canvas, TRect ARect)
		{
			// Takes no space. It only paints, and only in the drawing pass.
			TRect result = ARect;
			if (IsDrawing)
				Grid.Draw(Canvas, ARect);
			
			return result;
		}
		
		protected internal virtual TRect DrawTitle([In] TCanvas Canvas, TRect ARect)
		{
			TPoint Pos = default(TPoint);
			TRect result = ARect;
			Canvas.Font = Title.Font;
			// The title's extent is measured at its rotation angle, so the reserved strip fits the
			// text as drawn.
			TSize TitleSize = RSGraphics.GetRotatedTextExtent(Canvas, Title.Angle, Title.Text, ref Pos);
			switch (Location)
			{
				case TRSChartAxisLocation.caLeft:
					// The remaining rectangle loses the title size plus a margin, and ARect
					// shrinks to the title's own box on the outer side. A bottom axis reserves two
					// margins.
					result.Left = result.Left + TitleSize.cx + TitleMargin;
					ARect.Right = result.Left - TitleMargin;
					break;
				case TRSChartAxisLocation.caRight:
					result.Right = result.Right - TitleSize.cx - TitleMargin;
					ARect.Left = result.Right + TitleMargin;
					break;
				case TRSChartAxisLocation.caBottom:
					result.Bottom = result.Bottom - TitleSize.cy - TitleMargin * 2;
					ARect.Top = result.Bottom + TitleMargin;
					break;
				case TRSChartAxisLocation.caTop:
					result.Top = result.Top + TitleSize.cy + TitleMargin;
					ARect.Bottom = result.Top - TitleMargin;
					break;
			}
			
			// On side axes the alignment picks the end of the box. On a left axis, left-justify
			// sits at the bottom and right-justify at the top. A right axis reverses this. Centre
			// keeps the full height.
			switch (Location)
			{
				case TRSChartAxisLocation.caLeft:
					switch (Title.Alignment)
					{
						case TAlignment.taLeftJustify:
							ARect.Top = ARect.Bottom - TitleSize.cy;
							break;
						case TAlignment.taRightJustify:
							ARect.Bottom = ARect.Top + TitleSize.cy;
							break;
					}
					break;
				case TRSChartAxisLocation.caRight:
					switch (Title.Alignment)
					{
						case TAlignment.taLeftJustify:
							ARect.Bottom = ARect.Top + TitleSize.cy;
							break;
						case TAlignment.taRightJustify:
							ARect.Top = ARect.Bottom - TitleSize.cy;
							break;
					}
					break;
			}
			
			if (IsDrawing)
			{
				Title.Draw(Canvas, ARect);
			}

			return result;
		}
		
		/// <summary>
		/// Chooses the label step, places labels from the top of the window downward, skips any
		/// that would overlap the previous drawn one, and returns the rectangle left after the
		/// label strip.
		/// </summary>
		protected internal virtual TRect DrawLabels([In] TCanvas Canvas, TRect ARect)
		{
			TRSPoint ChartPos = default(TRSPoint);
			TRect CalcRect = default(TRect);
			TRect result = ARect;

			// An empty window draws nothing and takes no space.
			if (ZoomMaximum != ZoomMinimum)
			{
				Canvas.Font = Labels.Font;
				TAxisLabelStyle AxisLabelStyle = GetAxisLabelStyle();
				float LabelSpacing = GetLabelSpacing(Canvas, ARect, ZoomMinimum, ZoomMaximum);
				// Captions of values that stand at their index come a whole step apart.
				if (AxisLabelStyle == TAxisLabelStyle.alsCaption && !(Charts.ActiveChart.Values is TRS2DChartValues))
					LabelSpacing = (float) System.Math.Ceiling(LabelSpacing);
				// The grid reuses the label step, so major grid lines match the labels.
				Grid.MajorGridInterval = LabelSpacing;
				if (Grid.MajorGridInterval != 0)
				{
					double CurVal;
					if (SnapGrid)
					{
						// Truncation gives the largest multiple of the step at or below the
						// maximum when it is positive. Example: 97 with step 10 gives 90. For -7
						// it gives 0, and the loop below steps that down to -10.
						Grid.MajorGridStart = (double) (long) (ZoomMaximum / LabelSpacing) * LabelSpacing;
						CurVal = Grid.MajorGridStart;
					}
					else
					{
						Grid.MajorGridStart = ZoomMaximum;
						// Without snapping, labels count down from the full-range Maximum, so
						// their places stay fixed while the window moves.
						CurVal = Maximum;
					}

					// With log cycles the labels sit on the cycle bounds, one power of LogBase
					// apart.
					bool LogLabels = (Options & TAxisOptions.axLogarithmic) != 0 && LogCycles && LogBase > 1;
					if (LogLabels)
						CurVal = Math.Power((double) LogBase, Math.Ceil(Math.LogN((double) LogBase, ZoomMaximum)));

					// Steps down until the first label lies inside the window.
					while (CurVal > ZoomMaximum)
						CurVal = LogLabels ? CurVal / LogBase : CurVal - LabelSpacing;

					int I;
					string LabelStr;
					// The caption index starts at the last value and only moves downward as CurVal
					// falls, so each lookup continues where the previous one stopped.
					if (Charts.ActiveChart != null)
						I = ((TCollection) Charts.ActiveChart.Values).Count - 1;
					else
						I = - 1;

					int MaxWidth = 0;
					TRect CurrentLabels = Types.Rect(0, 0, 0, 0);
					bool FirstTry = true;
					while (CurVal >= ZoomMinimum && CurVal <= ZoomMaximum)
					{
						if (AxisLabelStyle == TAxisLabelStyle.alsCaption)
						{
							// Values stand at their index unless the collection holds positions
							// (2D and up): an EQ value's second dimension is its high mark.
							if (!(Charts.ActiveChart.Values is TRS2DChartValues))
							{
								while (I > 0 && CurVal < I) I--;
							}
							else
							{
								while (I > 0)
								{
									if (CurVal >= Charts.ActiveChart.Values[I][Dimension])
										break;
									I--;
								}
							}
							if (I >= 0 && I < ((TCollection) Charts.ActiveChart.Values).Count)
								LabelStr = Charts.ActiveChart.Values[I].Caption;
							else
								LabelStr = "";

						}
						else
							LabelStr = FormatValue(CurVal);

						// The widest label is tracked in both passes, so the measuring pass
						// reserves enough width.
						TSize TextSize = Canvas.TextExtent(LabelStr);
						MaxWidth = Math.MaxIntValue(new int[]{ MaxWidth, TextSize.cx });
						if (IsDrawing)
						{
							switch (Location)
							{
								case TRSChartAxisLocation.caLeft:
									ChartPos = RSGraphics.RSPoint(ARect.Left, AxisToPixel(CurVal, ARect));
									break;
								case TRSChartAxisLocation.caRight:
									// Right-axis labels are left-aligned to the widest label found
									// in the previous pass (MaxLabelWidth). This is why a
									// measuring pass comes before painting.
									ChartPos = RSGraphics.RSPoint(ARect.Right - MaxLabelWidth, AxisToPixel(CurVal, ARect));
									break;
								case TRSChartAxisLocation.caBottom:
									ChartPos = RSGraphics.RSPoint(AxisToPixel(CurVal, ARect), ARect.Bottom - Canvas.TextHeight("A"));
									break;
								case TRSChartAxisLocation.caTop:
									ChartPos = RSGraphics.RSPoint(AxisToPixel(CurVal, ARect), ARect.Top);
									break;
							}
							
							// The alignment places the text relative to the anchor: left-justify
							// above and left, right-justify below and right, centre around it.
							switch (Labels.Alignment)
							{
								 case TAlignment.taLeftJustify
								 :    CalcRect = Types.Rect(((int) System.Math.Round(ChartPos.X)) - TextSize.cx, ((int) System.Math.Round(ChartPos.Y)) - TextSize.cy, ((int) System.Math.Round(ChartPos.X)), ((int) System.Math.Round(ChartPos.Y)));
								      break;
								 case TAlignment.taRightJustify
								 :    CalcRect = Types.Rect(((int) System.Math.Round(ChartPos.X)), ((int) System.Math.Round(ChartPos.Y)), ((int) System.Math.Round(ChartPos.X)) + TextSize.cx, ((int) System.Math.Round(ChartPos.Y)) + TextSize.cy);
								      break;
								 case TAlignment.taCenter
								 :    CalcRect = Types.Rect(((int) System.Math.Round(ChartPos.X)) - TextSize.cx / 2, ((int) System.Math.Round(ChartPos.Y)) - TextSize.cy / 2, ((int) System.Math.Round(ChartPos.X)) + TextSize.cx / 2, ((int) System.Math.Round(ChartPos.Y)) + TextSize.cy / 2);
								      break;
							}

							TRect IntersectRect;
							// Labels are checked only against the last drawn one. A skipped label
							// still advances CurVal, so spacing stays regular.
							if (FirstTry || !Types.IntersectRect(out IntersectRect, CurrentLabels, CalcRect))
							{
								CurrentLabels = CalcRect;
								// The stored box keeps full size for overlap tests. For drawing,
								// the size across the axis is zeroed, so alignment shifts the text
								// only along the axis.
								if (((byte) RSChartConsts.HorizontalAxes & (1 << (byte) Location)) != 0)
									TextSize.cy = 0;
								else
									TextSize.cx = 0;
								
								switch (Labels.Alignment)
								{
									 case TAlignment.taLeftJustify
									 :    CalcRect = Types.Rect(((int) System.Math.Round(ChartPos.X)) - TextSize.cx, ((int) System.Math.Round(ChartPos.Y)) - TextSize.cy, ((int) System.Math.Round(ChartPos.X)), ((int) System.Math.Round(ChartPos.Y)));
									      break;
									 case TAlignment.taRightJustify
									 :    CalcRect = Types.Rect(((int) System.Math.Round(ChartPos.X)), ((int) System.Math.Round(ChartPos.Y)), ((int) System.Math.Round(ChartPos.X)) + TextSize.cx, ((int) System.Math.Round(ChartPos.Y)) + TextSize.cy);
									      break;
									 case TAlignment.taCenter
									 :    CalcRect = Types.Rect(((int) System.Math.Round(ChartPos.X)) - TextSize.cx / 2, ((int) System.Math.Round(ChartPos.Y)) - TextSize.cy / 2, ((int) System.Math.Round(ChartPos.X)) + TextSize.cx / 2, ((int) System.Math.Round(ChartPos.Y)) + TextSize.cy / 2);
									      break;
								}

								Canvas.TextOut(CalcRect.Left, CalcRect.Top, LabelStr);
								FirstTry = false;
							}

						}

						CurVal = LogLabels ? CurVal / LogBase : CurVal - LabelSpacing;
					}

					// Saved for the next pass's right-axis placement. Bottom and top axes reserve
					// one text line, measured as the height of "A".
					FMaxLabelWidth = MaxWidth;
					switch (Location)
					{
						case TRSChartAxisLocation.caLeft:
							result.Left = result.Left + MaxWidth;
							break;
						case TRSChartAxisLocation.caRight:
							result.Right = result.Right - MaxWidth - 1;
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
		/// Converts a pixel distance, not a position, into an axis distance, for Pan. Linear
		/// example: a 200px span with window 0..50 turns 40px into 10 units.
		/// </summary>
		protected internal double UnboundPixelToAxis([In] int Value, [In] TRect ChartRect)
		{
			double LeftDim = 0;
			double RightDim = 0;
			double result = 0;
			double MinZoom = ZoomMinimum;
			double MaxZoom = ZoomMaximum;
			TRect TempRect = default(TRect);
			int ARectWidth = 0;
			
			// Span ends come from the Start/End percentages along the axis's direction.
			if (((byte) RSChartConsts.HorizontalAxes & (1 << (byte) Location)) != 0)
			{
				ARectWidth = ChartRect.Right - ChartRect.Left;
				LeftDim = ChartRect.Left + (int) System.Math.Round(ARectWidth * (StartPosition / 100.0d));
				RightDim = ChartRect.Left + (int) System.Math.Round(ARectWidth * (EndPosition / 100.0d));
			}
			else
			{
				ARectWidth = ChartRect.Bottom - ChartRect.Top;
				LeftDim = ChartRect.Top + (int) System.Math.Round(ARectWidth * (StartPosition / 100.0d));
				RightDim = ChartRect.Top + (int) System.Math.Round(ARectWidth * (EndPosition / 100.0d));
			}
			
			double Amount = 0;
			if ((Options & TAxisOptions.axLogarithmic) != 0)
			{
				if (LogCycles)
					TempRect = GetLogCycleAxis(ChartRect, Value, ref MinZoom, ref MaxZoom);
				
				else
					TempRect = ChartRect;
				
				// Fish-eye and hourglass split the window at its middle value. The pixel's half of
				// the span picks the half rectangle, and LogTypeParts gives the log type for that
				// half. Inversion swaps which value half goes with which screen half.
				switch (LogarithmicType)
				{
					case TRSLogarithmicType.ltFishEye:
					case TRSLogarithmicType.ltHourGlass:
						Amount = (MaxZoom - MinZoom) / 2 + MinZoom;
						if (Value > (RightDim - LeftDim) / 2 + LeftDim)
						{
							TempRect = GetHalfRect(TempRect, false);
							if ((Options & TAxisOptions.axInverted) != 0)
								result = PixelToAxis(RSChartConsts.LogTypeParts[(int) LogarithmicType].Left, Value, TempRect, MinZoom, Amount, true);
							else
								result = PixelToAxis(RSChartConsts.LogTypeParts[(int) LogarithmicType].Right, Value, TempRect, Amount, MaxZoom, true);
						}
						else
						{
							TempRect = GetHalfRect(TempRect, true);
							if ((Options & TAxisOptions.axInverted) != 0)
								result = PixelToAxis(RSChartConsts.LogTypeParts[(int) LogarithmicType].Right, Value, TempRect, Amount, MaxZoom, true);
							else
								result = PixelToAxis(RSChartConsts.LogTypeParts[(int) LogarithmicType].Left, Value, TempRect, MinZoom, Amount, true);
						}
						break;
					default:
						result = PixelToAxis(LogarithmicType, Value, TempRect, MinZoom, MaxZoom, true);
						break;
				}
			}
			else
			{
				Amount = Value;
				result = (Amount / (RightDim - LeftDim)) * (MaxZoom - MinZoom);
			}
			
			return result;
		}
		
		/// <summary>
		/// Log mapping used by the public AxisToPixel. The value is normalised into 1..11 and its
		/// logarithm is spread from log 1 = 0 to log 11 across CStart..CEnd. Example, base 10 with
		/// window 0..100: 50 gives 6, log 6 / log 11 ≈ 0.747, so 74.7% along. Low values get more
		/// room.
		/// </summary>
		protected internal int AxisToPixel(TRSLogarithmicType LogType, double Value, [In] TRect ChartRect, double ZoomMinimum, double ZoomMaximum, bool Unbound = false)
		{
			int CStart = 0;
			int CEnd = 0;
			int ARectHeight = 0;
			int result = 0;
			double LeftMinZoom = 0;
			double LeftMaxZoom = 0;
			
			if (((byte) RSChartConsts.HorizontalAxes & (1 << (byte) Location)) != 0)
			{
				ARectHeight = ChartRect.Right - ChartRect.Left;
				CStart = ChartRect.Left + (int) System.Math.Round(ARectHeight * (StartPosition / 100.0d));
				CEnd = ChartRect.Left + (int) System.Math.Round(ARectHeight * (EndPosition / 100.0d));
			}
			else
			{
				ARectHeight = ChartRect.Bottom - ChartRect.Top;
				CStart = ChartRect.Top + (int) System.Math.Round(ARectHeight * (StartPosition / 100.0d));
				CEnd = ChartRect.Top + (int) System.Math.Round(ARectHeight * (EndPosition / 100.0d));
			}
			
			// An empty window puts every value at the end.
			if (ZoomMinimum == ZoomMaximum)
				result = CEnd;
			
			else
			{
				LeftMinZoom = Math.LogN((double) LogBase, 1);
				LeftMaxZoom = Math.LogN((double) LogBase, 11);
				// Compress-left mirrors the value before the log and the pixel after it, so the
				// crowded end flips to the other side.
				if (LogType == TRSLogarithmicType.ltCompressLeft)
					Value = ZoomMaximum - Value + ZoomMinimum;
				
				// Values below the window are clamped to its minimum, which keeps the logarithm's
				// argument at 1 or more.
				if (Value < ZoomMinimum)
					Value = ZoomMinimum;
				
				Value = Math.LogN((double) LogBase, ((Value - ZoomMinimum) / (ZoomMaximum - ZoomMinimum)) * 10.0d + 1);
				if (!Unbound)
				{
					if (LeftMaxZoom == LeftMinZoom)
						result = (int) System.Math.Round((Value - LeftMinZoom) * (CEnd - CStart) + CStart);
					else
						result = (int) System.Math.Round((Value - LeftMinZoom) / (LeftMaxZoom - LeftMinZoom) * (CEnd - CStart) + CStart);
					
					if (LogType == TRSLogarithmicType.ltCompressLeft)
						result = CEnd - (result - CStart);
					
					// Screen rows grow downward, so vertical axes flip. Inversion flips once more.
					// Unbound results skip both flips.
					if (((byte) RSChartConsts.VerticalAxes & (1 << (byte) Location)) != 0)
						result = CEnd - (result - CStart);
					
					if ((Options & TAxisOptions.axInverted) != 0)
						result = CEnd - (result - CStart);
				}
				else
				{
					if (LeftMaxZoom == LeftMinZoom)
						result = (int) System.Math.Round(Value * (CEnd - CStart) + CStart);
					else
						result = (int) System.Math.Round(Value / (LeftMaxZoom - LeftMinZoom) * (CEnd - CStart) + CStart);
					
					if (LogType == TRSLogarithmicType.ltCompressLeft)
						result = CEnd - (result - CStart);
					
				}
				
			}
			
			return result;
		}
		
		/// <summary>
		/// The inverse of the log AxisToPixel. It undoes the flips, clamps pixels outside
		/// CStart..CEnd to the window ends, and raises the base to fraction × log 11. Example:
		/// fraction 0.747 gives about 6, then (6-1)/10 × 100 = 50 on a 0..100 window.
		/// </summary>
		protected internal double PixelToAxis(TRSLogarithmicType LogType, int Value, [In] TRect ChartRect, double ZoomMinimum, double ZoomMaximum, bool Unbound = false)
		{
			double result;
			double LeftMinZoom = Math.LogN((double) LogBase, 1);
			double LeftMaxZoom = Math.LogN((double) LogBase, 11);
			result = Value;
			int ARectHeight = 0;
			int CStart = 0;
			int CEnd = 0;
			if (((byte) RSChartConsts.HorizontalAxes & (1 << (byte) Location)) != 0)
			{
				ARectHeight = ChartRect.Right - ChartRect.Left;
				CStart = ChartRect.Left + (int) System.Math.Round(ARectHeight * (StartPosition / 100.0d));
				CEnd = ChartRect.Left + (int) System.Math.Round(ARectHeight * (EndPosition / 100.0d));
			}
			else
			{
				ARectHeight = ChartRect.Bottom - ChartRect.Top;
				CStart = ChartRect.Top + (int) System.Math.Round(ARectHeight * (StartPosition / 100.0d));
				CEnd = ChartRect.Top + (int) System.Math.Round(ARectHeight * (EndPosition / 100.0d));
			}
			
			if (LogType == TRSLogarithmicType.ltCompressLeft)
				result = CEnd - Value + CStart;
			
			if ((Options & TAxisOptions.axInverted) != 0)
				result = CEnd - (result - CStart);
			
			if (((byte) RSChartConsts.VerticalAxes & (1 << (byte) Location)) != 0)
				result = CEnd - (result - CStart);
			
			if (result <= CStart)
				result = ZoomMinimum;
			else if (result >= CEnd)
				result = ZoomMaximum;
			else
			{
				result = (result - CStart) / (CEnd - CStart) * (LeftMaxZoom - LeftMinZoom) + LeftMinZoom;
				result = (Math.Power((double) LogBase, result) - 1.0d) / 10.0d * (ZoomMaximum - ZoomMinimum) + ZoomMinimum;
			}
			
			// Undoes the value mirror that compress-left applies in the forward mapping.
			if (LogType == TRSLogarithmicType.ltCompressLeft)
				result = ZoomMaximum - (result - ZoomMinimum);
			
			return result;
		}
		
		/// <summary>
		/// Rebuilds automatic bounds from the visible charts. It also sets stacking offsets for
		/// grouped charts along this axis's dimension, then fits the zoom window and notifies the
		/// charts.
		/// </summary>
		protected internal virtual void UpdateAxisValues()
		{
			ChartGroupHolder Groups = default(ChartGroupHolder);
			bool first = true;
			int Sm = 0;
			int GroupPos = 0;
			// Automatic bounds restart at 0. With no contributing chart they stay 0.
			if ((Options & TAxisOptions.axAutomaticMinimum) != 0)
				FMinimum = 0;
			
			if ((Options & TAxisOptions.axAutomaticMaximum) != 0)
				FMaximum = 0;
			
			for (Sm = 0; Sm <= ((TList) Charts).Count - 1; Sm++)
			{
				if (Charts[Sm].Visible)
				{
					if (Dimension == Charts[Sm].GetGroupDimension())
					{
						// The first chart of a group registers it. Later charts in a stacked group
						// are placed on top of the group's last member. A group found with style
						// gsNone gets no stacking.
						GroupPos = FindGroup(ref Groups, Charts[Sm].Group);
						if (GroupPos > -1 && Groups.GroupAry[GroupPos].GroupStyle != TRSGroupStyle.gsNone)
						{
							StackInGroup(this, ref Groups.GroupAry[GroupPos], Sm, Charts[Sm]);
						}
						else if (GroupPos == -1)
						{
							AddGroup(ref Groups, Charts[Sm].Group, Sm, Charts[Sm].GroupStyle);
						}
						
					}
					
					double Amount;
					// Offsets count only for charts grouped along this dimension that use vertical
					// offset, and not for gsStacked100. Example: stacked A with max 10 and B with
					// max 5 gives B offset 10 and an axis maximum of 15.
					if (Dimension == Charts[Sm].GetGroupDimension() && (Charts[Sm].Options & TChartOptions.coUseVerticalOffset) != 0 && Charts[Sm].GroupStyle != TRSGroupStyle.gsStacked100)
						Amount = Charts[Sm].OffsetVertical;
					else
						Amount = 0;
					
					if (first)
					{
						first = false;
						// Charts that ignore captions add nothing to the bounds, but the first one
						// still uses up the "first" case.
						if ((Charts[Sm].AxesHints & TAxisHints.ahIgnoreCaptions) == 0)
						{
							if ((Options & TAxisOptions.axAutomaticMinimum) != 0)
								FMinimum = Amount + Charts[Sm].Values.GetAxisMinimum(Dimension);
							
						}
						
						if ((Charts[Sm].AxesHints & TAxisHints.ahIgnoreCaptions) == 0)
						{
							if ((Options & TAxisOptions.axAutomaticMaximum) != 0)
								FMaximum = Amount + Charts[Sm].Values.GetAxisMaximum(Dimension);
							
						}
						
					}
					else
					{
						if ((Charts[Sm].AxesHints & TAxisHints.ahIgnoreCaptions) == 0)
						{
							if ((Options & TAxisOptions.axAutomaticMinimum) != 0)
								FMinimum = Math.MinValue(new double[]{FMinimum, Amount + Charts[Sm].Values.GetAxisMinimum(Dimension)});
							
						}
						
						if ((Charts[Sm].AxesHints & TAxisHints.ahIgnoreCaptions) == 0)
						{
							if ((Options & TAxisOptions.axAutomaticMaximum) != 0)
								FMaximum = Math.MaxValue(new double[]{FMaximum, Amount + Charts[Sm].Values.GetAxisMaximum(Dimension)});
							
						}
						
					}
					
				}
				
			}
			
			// An unzoomed window follows the new range. A zoomed one is cut to fit inside it.
			if (!Zooming)
			{
				FZoomMinimum = Minimum;
				FZoomMaximum = Maximum;
			}
			else
			{
				FZoomMinimum = Math.MaxValue(new double[]{ZoomMinimum, Minimum});
				FZoomMaximum = Math.MinValue(new double[]{ZoomMaximum, Maximum});
			}
			
			FZooming = !(Math.SameValue(Maximum, ZoomMaximum,  0.0d) && Math.SameValue(Minimum, ZoomMinimum, 0.0d));
			NeedAxisUpdate = false;
			UpdateChartAxisInfo();
		}
		
		protected internal virtual void UpdateChartAxisInfo()
		{
			// Every chart in the list is told, visible or not.
			for (int i = 0; i <= ((TList) Charts).Count - 1; i++)
			{
				Charts[i].UpdateAxisInfo(this);
			}
			
		}
		
		protected internal virtual void ValueChanged(TRSCustomChart Chart)
		{
			// Only automatic bounds react. The rebuild is left to the next DrawAxis.
			if ((Options & (TAxisOptions.axAutomaticMinimum | TAxisOptions.axAutomaticMaximum)) != 0)
				NeedAxisUpdate = true;
			
		}
		
		protected internal virtual void VisibleChanged(TRSCustomChart Chart)
		{
			if ((Options & (TAxisOptions.axAutomaticMinimum | TAxisOptions.axAutomaticMaximum)) != 0)
				NeedAxisUpdate = true;
			
		}
		
		/// <summary>
		/// Defaults match the DefaultValue attributes: log base 10, end 100%, separation 10%, title
		/// margin 3, snap on. All three show flags and both automatic flags are set, and the brush
		/// is clear so no background is filled.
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
			Brush.Style = TBrushStyle.bsClear;
			// The grid is created last, with this axis as its owner.
			FGrid = new TRSAxisGrid(this);
		}
		
		protected internal override void InitializeEvents()
		{
			base.InitializeEvents();
			// Title and labels report through Changed(Sender), which keeps the show flags in step.
			// The grid reports through SenderChanged instead, so its visibility does not touch
			// Options.
			FCharts.set_OnNotify(new TChartListNotifyEvent(ChartListNotify));
			FTitle.set_OnChange(new TNotifyEvent(Changed));
			FLabels.set_OnChange(new TNotifyEvent(Changed));
			FGrid.set_OnChange(new TNotifyEvent(SenderChanged));
		}
		
		/// <summary>
		/// Measuring pass: nothing is painted, and Height/Width end up as the space the axis needs.
		/// </summary>
		public virtual void CalculateBounds(TCanvas Canvas, TRect ARect)
		{
			FIsDrawing = false;
			DrawAxis(Canvas, ARect);
		}
		
		/// <summary>
		/// Without an owner, a 0..100 rectangle is used. Example: window 0..50 on a horizontal axis
		/// maps 25 to pixel 50.
		/// </summary>
		public int AxisToPixel([In] double Value)
		{
			int result;
			if (Owner != null)
				result = AxisToPixel(Value, Owner.ChartRect);
			else
				result = AxisToPixel(Value, Types.Rect(0, 0, 100, 100));
			return result;
		}
		
		public int AxisToPixel(double Value, [In] TRect ChartRect)
		{
			int result;
			int CStart = 0;
			int CEnd = 0;
			int ARectHeight = 0;
			double MinZoom = ZoomMinimum;
			double MaxZoom = ZoomMaximum;
			// Log mapping is used only for a non-empty window. Log cycles first narrow the window
			// and the rectangle to the value's cycle.
			if (MinZoom != MaxZoom && (Options & TAxisOptions.axLogarithmic) != 0)
			{
				double Middle;
				TRect TempRect;
				if (LogCycles)
					TempRect = GetLogCycleZoomChart(ChartRect, Value, ref MinZoom, ref MaxZoom);
				else
					TempRect = ChartRect;
				
				switch (LogarithmicType)
				{
					case TRSLogarithmicType.ltFishEye:
					case TRSLogarithmicType.ltHourGlass:
						// The window is split at its middle value. Each half is log-mapped into
						// half the rectangle with its own part type, and inversion swaps the
						// halves.
						Middle = (MaxZoom - MinZoom) / 2 + MinZoom;
						if (Value > Middle)
						{
							if ((Options & TAxisOptions.axInverted) != 0)
								TempRect = GetHalfRect(TempRect, true);
							else
								TempRect = GetHalfRect(TempRect, false);
							result = AxisToPixel(RSChartConsts.LogTypeParts[(int) LogarithmicType].Right, Value, TempRect, Middle, MaxZoom, false);
						}
						else
						{
							if ((Options & TAxisOptions.axInverted) != 0)
								TempRect = GetHalfRect(TempRect, false);
							else
								TempRect = GetHalfRect(TempRect, true);
							result = AxisToPixel(RSChartConsts.LogTypeParts[(int) LogarithmicType].Left, Value, TempRect, MinZoom, Middle, false);
						}
						break;
					default:
						result = AxisToPixel(LogarithmicType, Value, TempRect, MinZoom, MaxZoom, false);
						break;
				}
			}
			else
			{
				if (((byte) RSChartConsts.HorizontalAxes & (1 << (byte) Location)) != 0)
				{
					ARectHeight = ChartRect.Right - ChartRect.Left;
					CStart = ChartRect.Left + (int) System.Math.Round(ARectHeight * (StartPosition / 100.0d));
					CEnd = ChartRect.Left + (int) System.Math.Round(ARectHeight * (EndPosition / 100.0d));
				}
				else
				{
					ARectHeight = ChartRect.Bottom - ChartRect.Top;
					CStart = ChartRect.Top + (int) System.Math.Round(ARectHeight * (StartPosition / 100.0d));
					CEnd = ChartRect.Top + (int) System.Math.Round(ARectHeight * (EndPosition / 100.0d));
				}
				
				// Linear case. Example: rect 0..200 with positions 10..90 gives CStart 20 and CEnd
				// 180, and window 0..100 maps 25 to 20 + 0.25 × 160 = 60. On a vertical axis this
				// flips to 180 - 40 = 140.
				if (MaxZoom == MinZoom)
					result = (int) System.Math.Round((Value - MinZoom) * (CEnd - CStart) + CStart);
				else
					result = (int) System.Math.Round((Value - MinZoom) / (MaxZoom - MinZoom) * (CEnd - CStart) + CStart);
				
				if (((byte) RSChartConsts.VerticalAxes & (1 << (byte) Location)) != 0)
					result = CEnd - (result - CStart);
				
				if ((Options & TAxisOptions.axInverted) != 0)
					result = CEnd - (result - CStart);
			}
			
			return result;
		}
		
		/// <summary>
		/// IgnoreZoom maps against the full range instead of the zoom window.
		/// </summary>
		public double PixelToAxis([In] int Value, bool IgnoreZoom = false)
		{
			double result;
			if (Owner != null)
				result = PixelToAxis(Value, Owner.ChartRect, IgnoreZoom);
			else
				result = PixelToAxis(Value, Types.Rect(0, 0, 100, 100), IgnoreZoom);
			return result;
		}
		
		public double PixelToAxis(int Value, [In] TRect ChartRect, bool IgnoreZoom = false)
		{
			double result;
			double Pos;
			int ARectWidth = 0;
			double LeftDim = 0;
			double RightDim = 0;
			double MinZoom;
			double MaxZoom;
			double Middle;
			TRect TempRect;
			
			if (((byte) RSChartConsts.HorizontalAxes & (1 << (byte) Location)) != 0)
			{
				ARectWidth = ChartRect.Right - ChartRect.Left;
				LeftDim = ChartRect.Left + (int) System.Math.Round(ARectWidth * (StartPosition / 100.0d));
				RightDim = ChartRect.Left + (int) System.Math.Round(ARectWidth * (EndPosition / 100.0d));
			}
			else
			{
				ARectWidth = ChartRect.Bottom - ChartRect.Top;
				LeftDim = ChartRect.Top + (int) System.Math.Round(ARectWidth * (StartPosition / 100.0d));
				RightDim = ChartRect.Top + (int) System.Math.Round(ARectWidth * (EndPosition / 100.0d));
			}
			
			if (IgnoreZoom)
			{
				MinZoom = Minimum;
				MaxZoom = Maximum;
			}
			else
			{
				MinZoom = ZoomMinimum;
				MaxZoom = ZoomMaximum;
			}
			
			// The log branch mirrors AxisToPixel. Here the pixel's side of the span's midpoint,
			// not a value, chooses the half.
			if (MinZoom != MaxZoom && (Options & TAxisOptions.axLogarithmic) != 0)
			{
				if (LogCycles)
					TempRect = GetLogCycleAxis(ChartRect, Value, ref MinZoom, ref MaxZoom);
				else
					TempRect = ChartRect;
				
				switch (LogarithmicType)
				{
					case TRSLogarithmicType.ltFishEye:
					case TRSLogarithmicType.ltHourGlass:
						Middle = (MaxZoom - MinZoom) / 2 + MinZoom;
						if (Value > (RightDim - LeftDim) / 2 + LeftDim)
						{
							TempRect = GetHalfRect(TempRect, false);
							if ((Options & TAxisOptions.axInverted) != 0)
								result = PixelToAxis(RSChartConsts.LogTypeParts[(int) LogarithmicType].Left, Value, TempRect, MinZoom, Middle, false);
							else
								result = PixelToAxis(RSChartConsts.LogTypeParts[(int) LogarithmicType].Right, Value, TempRect, Middle, MaxZoom, false);
						}
						else
						{
							TempRect = GetHalfRect(TempRect, true);
							if ((Options & TAxisOptions.axInverted) != 0)
								result = PixelToAxis(RSChartConsts.LogTypeParts[(int) LogarithmicType].Right, Value, TempRect, Middle, MaxZoom, false);
							else
								result = PixelToAxis(RSChartConsts.LogTypeParts[(int) LogarithmicType].Left, Value, TempRect, MinZoom, Middle, false);
						}
						break;
					default:
						result = PixelToAxis(LogarithmicType, Value, TempRect, MinZoom, MaxZoom, true);
						break;
				}
			}
			else
			{
				Pos = Value;
				// Linear case. Inversion flips the pixel, pixels outside the span clamp to the
				// window ends, and vertical axes flip the result in value space. Example: pixel 60
				// on span 20..180 with window 0..100 gives 25 horizontally and 75 vertically.
				if ((Options & TAxisOptions.axInverted) != 0)
					Pos = RightDim - (Pos - LeftDim);
				
				if (Pos <= LeftDim)
					result = MinZoom;
				else if (Pos >= RightDim)
					result = MaxZoom;
				else
					result = (Pos - LeftDim) / (RightDim - LeftDim) * (MaxZoom - MinZoom) + MinZoom;
				
				if (((byte) RSChartConsts.VerticalAxes & (1 << (byte) Location)) != 0)
					result = MaxZoom - (result - MinZoom);
			}
			
			return result;
		}
		
		public string FormatValue(double Value)
		{
			string result;
			// Date/time formatting applies when the active chart marks this axis's dimension as
			// date/time. An empty format falls back to four decimals.
			if (IsDateTime())
				result = SysUtils.FormatDateTime(DateTimeFormat, (TDateTime) Value);
			else if (Format == null || Format == "")
				result = SysUtils.FormatFloat("0.0000", Value);
			else
				result = SysUtils.FormatFloat(Format, Value);
			return result;
		}
		
		public bool IsDateTime()
		{
			// The unsigned cast rejects negative dimensions, and the limit of 8 keeps the shift
			// inside the byte mask.
			return Charts.ActiveChart != null && (uint) Dimension < 8 && ((byte) Charts.ActiveChart.Values.DateTimeAxes & (1 << Dimension)) != 0;
		}
		
		public double SizeZoomed()
		{
			return ZoomMaximum - ZoomMinimum;
		}
		
		public double SizeUnzoomed()
		{
			return Maximum - Minimum;
		}
		
		/// <summary>
		/// The pixel amount becomes a value distance over the owner's chart rectangle, or over a
		/// 0..100 rectangle without an owner.
		/// </summary>
		public void Pan(int Amount)
		{
			if (Owner != null)
				Pan(UnboundPixelToAxis(Amount, Owner.ChartRect));
			else
				Pan(UnboundPixelToAxis(Amount, Types.Rect(0, 0, 100, 100)));
		}
		
		/// <summary>
		/// Shifts the zoom window by Amount value units, limited so that it never leaves
		/// Minimum..Maximum. Example: range 0..100, window 70..90, Amount 20 becomes 10, giving
		/// 80..100. The minimum is written to the field, so the ZoomMaximum setter keeps the width.
		/// </summary>
		public void Pan(double Amount)
		{
			if (ZoomMinimum + Amount < Minimum)
				Amount = Minimum - ZoomMinimum;
			else if (ZoomMaximum + Amount > Maximum)
				Amount = Maximum - ZoomMaximum;
			
			FZoomMinimum = ZoomMinimum + Amount;
			ZoomMaximum = ZoomMaximum + Amount;
			Changed();
		}
		
		public void Zoom([In] TRect ClientRect)
		{
			double First;
			double Second;
			// Side axes take the pixel rectangle's top and bottom, and the others its left and
			// right. The two values are then ordered, so the maximum is never below the minimum.
			switch (Location)
			{
				case TRSChartAxisLocation.caLeft:
				case TRSChartAxisLocation.caRight:
					First = PixelToAxis(ClientRect.Top, false);
					Second = PixelToAxis(ClientRect.Bottom, false);
					break;
				default:
					First = PixelToAxis(ClientRect.Right, false);
					Second = PixelToAxis(ClientRect.Left, false);
					break;
			}
			
			if (First > Second)
			{
				// The maximum is written raw and then the ZoomMinimum setter runs. It clamps to
				// Minimum and recomputes Zooming from the new window.
				FZoomMaximum = First;
				ZoomMinimum = Second;
			}
			else
			{
				FZoomMaximum = Second;
				ZoomMinimum = First;
			}
			Changed();
		}
		
		/// <summary>
		/// The rectangle is already in axis values. The axis's orientation picks which pair of
		/// coordinates sets the window.
		/// </summary>
		public void Zoom([In] TRSRect ChartRect)
		{
			switch (Location)
			{
				case TRSChartAxisLocation.caLeft:
				case TRSChartAxisLocation.caRight:
					FZoomMaximum = Math.MaxValue(new double[]{ ChartRect.Top, ChartRect.Bottom });
					ZoomMinimum = Math.MinValue(new double[]{ ChartRect.Top, ChartRect.Bottom });
					break;
				case TRSChartAxisLocation.caBottom:
				case TRSChartAxisLocation.caTop:
					FZoomMaximum = Math.MaxValue(new double[]{ ChartRect.Left, ChartRect.Right });
					ZoomMinimum = Math.MinValue(new double[]{ ChartRect.Left, ChartRect.Right });
					break;
			}
			Changed();
		}
		
		public void Unzoom()
		{
			// Restores the full range. The ZoomMinimum setter then recomputes Zooming, which
			// becomes false.
			FZoomMaximum = Maximum;
			ZoomMinimum = Minimum;
			Changed();
		}
		
		/// <summary>
		/// Stacked styles offset the chart by the last member's offset plus its maximum, so the
		/// chart starts where the previous one ended. Every style records this chart as the new
		/// last member.
		/// </summary>
		private static void StackInGroup([In] TRSChartAxis Self, ref ChartGroupInfo AGroup, int Index, TRSCustomChart Chart)
		{
			if (AGroup.GroupStyle == TRSGroupStyle.gsStacked || AGroup.GroupStyle == TRSGroupStyle.gsStacked100)
			{
				Chart.Options = Chart.Options | TChartOptions.coUseVerticalOffset;
				Chart.OffsetVertical = Self.Charts[AGroup.LastMemberIndex].OffsetVertical + Self.Charts[AGroup.LastMemberIndex].Values.GetAxisMaximum(Self.Dimension);
			}
			AGroup.LastMemberIndex = Index;
		}
		
		private static int FindGroup(ref ChartGroupHolder Groups, int Group)
		{
			// Linear search by group number. It returns -1 when the group is absent or the array
			// is still null.
			int Count = Groups.GroupAry != null ? Groups.GroupAry.Length : 0;
			for (int i = 0; i < Count; i++)
			{
				if (Groups.GroupAry[i].Group == Group)
					return i;
			}
			return -1;
		}
		
		/// <summary>
		/// Grows the array by one. The new group records its first chart as its last member, so the
		/// next member stacks on it.
		/// </summary>
		private static void AddGroup(ref ChartGroupHolder Groups, int GroupNum, int Index, TRSGroupStyle Style)
		{
			int Count = Groups.GroupAry != null ? Groups.GroupAry.Length : 0;
			ChartGroupInfo[] NewAry = new ChartGroupInfo[Count + 1];
			if (Count > 0)
				System.Array.Copy(Groups.GroupAry, NewAry, Count);
			Groups.GroupAry = NewAry;
			NewAry[Count].Group = GroupNum;
			NewAry[Count].GroupStyle = Style;
			NewAry[Count].LastMemberIndex = Index;
		}
		#endregion Methods
		
		#region Properties
		protected internal bool IsDrawing
		{
			get
			{
				bool result;
				result = FIsDrawing;
				return result;
			}
		}
		
		/// <summary>
		/// Hides the inherited member. Setting it changes only the value dimension, while
		/// SetLocation changes both location and dimension.
		/// </summary>
		protected internal new int Dimension
		{
			get
			{
				int result;
				result = FDimension;
				return result;
			}
			[param: In]
			set
			{
				SetDimension(value);
			}
		}
		
		protected internal bool NeedAxisUpdate
		{
			get
			{
				bool result;
				result = FNeedAxisUpdate;
				return result;
			}
			set
			{
				FNeedAxisUpdate = value;
			}
		}
		
		protected internal int MaxLabelWidth
		{
			get
			{
				int result;
				result = FMaxLabelWidth;
				return result;
			}
		}
		#endregion Properties
		
		#region Constructor, Destructor
		/// <summary>
		/// Copies settings straight into fields, so no per-field Changed calls run. The chart list
		/// is copied, the title, labels and grid are assigned into the axis's own objects, and then
		/// the base copies its part.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TRSChartAxis)
			{
				FMinSeparationPct = ((TRSChartAxis) Source).MinSeparationPct;
				FTitleMargin = ((TRSChartAxis) Source).TitleMargin;
				FMinStepIncrement = ((TRSChartAxis) Source).MinStepIncrement;
				FLabelStyle = ((TRSChartAxis) Source).LabelStyle;
				FLogBase = ((TRSChartAxis) Source).LogBase;
				FLogCycles = ((TRSChartAxis) Source).LogCycles;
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
				((TList) FCharts).Assign((TList) ((TRSChartAxis) Source).Charts, TListAssignOp.laCopy, (TList) null);
				((TRSCustomChartLabel) FTitle).Assign(((TRSChartAxis) Source).Title);
				((TRSCustomChartLabel) FLabels).Assign(((TRSChartAxis) Source).Labels);
				FGrid.Assign(((TRSChartAxis) Source).Grid);
			}
			
			base.Assign(Source);
		}
		
		public TRSChartAxis(TRSCustomChartPanel AOwner)
		{
			// With an owner, the title and label fonts start from the owner's font, and
			// UpdateDeltas is called on each with it. This relies on Title and Labels already
			// existing when this body runs.
			FOwner = AOwner;
			if (Owner != null)
			{
				Title.Font = AOwner.Font;
				((TRSCustomDeltaFont) (((TRSDeltaFont) Title.Font))).UpdateDeltas(AOwner.Font);
			}
			
			if (Owner != null)
			{
				Labels.Font = AOwner.Font;
				((TRSCustomDeltaFont) (((TRSDeltaFont) Labels.Font))).UpdateDeltas(AOwner.Font);
			}
			
		}
		
		public TRSChartAxis()
		{
		}
		
		public override void Dispose()
		{
			// The Disposed_ guard makes a second call do nothing. The owned list, title, labels
			// and grid are freed before the base is disposed.
			if (!Disposed_)
			{
				((TList) Charts).Free();
				FCharts = null;
				Title.Free();
				Labels.Free();
				Grid.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		#region CLASSINFO
		/// <summary>
		/// Factory used to create axes by type: Prototype is the shared instance, and
		/// CreateInstance builds an axis with or without an owning panel.
		/// </summary>
		[System.CLSCompliant(false), ComVisible(false)]
		public class AxisFactory : TRSChartGraphicArea.GraphicAreaMetaClass
		{
			public AxisFactory() : base()
			{
				FInstanceTypeHandle = typeof(TRSChartAxis).TypeHandle;
				FClassParent = TRSChartGraphicArea.GraphicAreaMetaClass.Instance;
			}
			
			#region CLASSINFO
			public new static AxisFactory Prototype;
			static AxisFactory()
			{
				Prototype = new AxisFactory();
				// Forces TRSChartAxis's static initialisation to run once the factory is set up.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSChartAxis).TypeHandle);
			}
			
			#endregion CLASSINFO
			
			public virtual object CreateInstance(TRSCustomChartPanel AOwner)
			{
				return new TRSChartAxis(AOwner);
			}
			
			public override object CreateInstance()
			{
				return new TRSChartAxis();
			}
			
		}
		#endregion CLASSINFO
		
		#endregion Constructor, Destructor
	}
}
