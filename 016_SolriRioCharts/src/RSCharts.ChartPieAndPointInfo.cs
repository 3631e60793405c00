/*
 * Defines a basic chart that re-exposes its base chart's events and properties, a pie chart built
 * on it with its own typed value collection, and a point-info area that holds marker size and
 * shape styles. In the basic chart, every member forwards to the base with no added logic, and the
 * event accessors and get_/set_ methods are marked synchronized. Each of the four classes has a
 * nested factory whose static constructor creates its singleton instance and then forces the outer
 * type's class constructor. Each outer class constructor in turn forces the RSCharts unit's class
 * constructor. The pie chart draws in InternalDraw by calling DrawSlices up to three times: first
 * a shadow pass, then a colored pass with selection, then a label pass.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using SolriRio.Common;
using SolriRio.Common.Units;
using SolriRio.Charts.Units;

namespace SolriRio.Charts
{
	/// <summary>
	/// Basic chart
	/// <para>Can be used as base for your own charts</para>
	/// </summary>
	[Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
	public class TRSChart : TRSCustomChart
	{
		/// <summary>
		/// Synchronized locks on the chart instance for the call, so this accessor pair and the
		/// event add/remove accessors below run one at a time per chart.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TRSChartDrawingEvent get_OnDrawing()
		{
			TRSChartDrawingEvent result = base.get_OnDrawing();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnDrawing(TRSChartDrawingEvent value)
		{
			base.set_OnDrawing(value);
		}
		
		#pragma warning disable 109
		/// <summary>OnDrawing</summary>
		#pragma warning restore 109
		public new event TRSChartDrawingEvent OnDrawing 
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add 
			{
				// Handlers are stored by the base chart's event; this class keeps no handler field
				// of its own.
				base.OnDrawing += value;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove 
			{
				base.OnDrawing -= value;
			}
		}
		
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TRSChartDrawEvent get_OnDraw()
		{
			TRSChartDrawEvent result = base.get_OnDraw();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnDraw(TRSChartDrawEvent value)
		{
			base.set_OnDraw(value);
		}
		
		#pragma warning disable 109
		/// <summary>OnDraw</summary>
		#pragma warning restore 109
		public new event TRSChartDrawEvent OnDraw 
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add 
			{
				base.OnDraw += value;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove 
			{
				base.OnDraw -= value;
			}
		}
		
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnChange()
		{
			TNotifyEvent result = base.get_OnChange();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnChange(TNotifyEvent value)
		{
			base.set_OnChange(value);
		}
		
		#pragma warning disable 109
		/// <summary>OnChange</summary>
		#pragma warning restore 109
		public new event TNotifyEvent OnChange 
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add 
			{
				base.OnChange += value;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove 
			{
				base.OnChange -= value;
			}
		}
		
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TRSChartValueEvent2 get_OnValueChange()
		{
			TRSChartValueEvent2 result = base.get_OnValueChange();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnValueChange(TRSChartValueEvent2 value)
		{
			base.set_OnValueChange(value);
		}
		
		#pragma warning disable 109
		/// <summary>OnValueChange</summary>
		#pragma warning restore 109
		public new event TRSChartValueEvent2 OnValueChange 
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add 
			{
				base.OnValueChange += value;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove 
			{
				base.OnValueChange -= value;
			}
		}
		
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TRSChartValueEvent2 get_OnValueSelectionChange()
		{
			TRSChartValueEvent2 result = base.get_OnValueSelectionChange();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnValueSelectionChange(TRSChartValueEvent2 value)
		{
			base.set_OnValueSelectionChange(value);
		}
		
		#pragma warning disable 109
		/// <summary>OnValueSelectionChange</summary>
		#pragma warning restore 109
		public new event TRSChartValueEvent2 OnValueSelectionChange 
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add 
			{
				base.OnValueSelectionChange += value;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove 
			{
				base.OnValueSelectionChange -= value;
			}
		}
		
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TRSChartValueEvent2 get_OnValueVisibleChange()
		{
			TRSChartValueEvent2 result = base.get_OnValueVisibleChange();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnValueVisibleChange(TRSChartValueEvent2 value)
		{
			base.set_OnValueVisibleChange(value);
		}
		
		#pragma warning disable 109
		/// <summary>OnValueVisibleChange</summary>
		#pragma warning restore 109
		public new event TRSChartValueEvent2 OnValueVisibleChange 
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add 
			{
				base.OnValueVisibleChange += value;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove 
			{
				base.OnValueVisibleChange -= value;
			}
		}
		
		
		/// <summary>
		/// Caption and the properties below it, through Visible, are redeclared with new only to
		/// carry these attributes; each getter and setter passes straight to the base property.
		/// </summary>
		[BrowsableAttribute(true)]
		
		public new string Caption
		{
			get 
			{
				string result = base.Caption;
				return result;
			}
			
			[param: In]
			set 
			{
				base.Caption = value;
			}
		}
		
		[BrowsableAttribute(true)]
		
		public new TBrush Brush
		{
			get 
			{
				TBrush result = base.Brush;
				return result;
			}
			
			[param: In]
			set 
			{
				base.Brush = value;
			}
		}
		
		[BrowsableAttribute(true)]
		
		public new TPen Pen
		{
			get 
			{
				TPen result = base.Pen;
				return result;
			}
			
			[param: In]
			set 
			{
				base.Pen = value;
			}
		}
		
		[BrowsableAttribute(true)]
		
		public new TFont Font
		{
			get 
			{
				TFont result = base.Font;
				return result;
			}
			
			[param: In]
			set 
			{
				base.Font = value;
			}
		}
		
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)(-1))]
		public new bool ParentFont
		{
			get 
			{
				bool result = base.ParentFont;
				return result;
			}
			
			[param: In]
			set 
			{
				base.ParentFont = value;
			}
		}
		
		[BrowsableAttribute(true)]
		
		public new TColor Color
		{
			get 
			{
				TColor result = base.Color;
				return result;
			}
			
			[param: In]
			set 
			{
				base.Color = value;
			}
		}
		
		[BrowsableAttribute(true)]
		[DefaultValueAttribute(0)]
		public new int Group
		{
			get 
			{
				int result = base.Group;
				return result;
			}
			
			[param: In]
			set 
			{
				base.Group = value;
			}
		}
		
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)0)]
		public new TRSGroupStyle GroupStyle
		{
			get 
			{
				TRSGroupStyle result = base.GroupStyle;
				return result;
			}
			
			[param: In]
			set 
			{
				base.GroupStyle = value;
			}
		}
		
		[BrowsableAttribute(true)]
		
		public new string ValueLabelFormat
		{
			get 
			{
				string result = base.ValueLabelFormat;
				return result;
			}
			
			[param: In]
			set 
			{
				base.ValueLabelFormat = value;
			}
		}
		
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)0)]
		public new TRSLegendTextStyle ValueLabelStyle
		{
			get 
			{
				TRSLegendTextStyle result = base.ValueLabelStyle;
				return result;
			}
			
			[param: In]
			set 
			{
				base.ValueLabelStyle = value;
			}
		}
		
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)0)]
		public new THorizontalAxis HorizAxis
		{
			get 
			{
				THorizontalAxis result = base.HorizAxis;
				return result;
			}
			
			[param: In]
			set 
			{
				base.HorizAxis = value;
			}
		}
		
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)23)]
		public new TChartOptions Options
		{
			get 
			{
				TChartOptions result = base.Options;
				return result;
			}
			
			[param: In]
			set 
			{
				base.Options = value;
			}
		}
		
		[BrowsableAttribute(true)]
		
		public new double OffsetVertical
		{
			get 
			{
				double result = base.OffsetVertical;
				return result;
			}
			
			[param: In]
			set 
			{
				base.OffsetVertical = value;
			}
		}
		
		[BrowsableAttribute(true)]
		
		public new TRSCustomChartPanel Parent
		{
			get 
			{
				TRSCustomChartPanel result = base.Parent;
				return result;
			}
			
			[param: In]
			set 
			{
				base.Parent = value;
			}
		}
		
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)0)]
		public new TVerticalAxis VertAxis
		{
			get 
			{
				TVerticalAxis result = base.VertAxis;
				return result;
			}
			
			[param: In]
			set 
			{
				base.VertAxis = value;
			}
		}
		
		public new TRSChartValues Values
		{
			get
			{
				TRSChartValues result = base.Values;
				return result;
			}
			set
			{
				base.Values = value;
			}
		}
		
		/// <summary>
		/// Returns the base decision unchanged; TRSPieChart replaces this with IsValuesStored.
		/// </summary>
		public new bool stored_Values()
		{
			bool result = base.stored_Values();
			return result;
		}
		
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)(-1))]
		public new bool Preview
		{
			get 
			{
				bool result = base.Preview;
				return result;
			}
			
			[param: In]
			set 
			{
				base.Preview = value;
			}
		}
		
		[BrowsableAttribute(true)]
		[DefaultValueAttribute(-16777206)]
		public new TColor SelectionColor
		{
			get 
			{
				TColor result = base.SelectionColor;
				return result;
			}
			
			[param: In]
			set 
			{
				base.SelectionColor = value;
			}
		}
		
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)(-1))]
		public new bool ParentSelectionColor
		{
			get 
			{
				bool result = base.ParentSelectionColor;
				return result;
			}
			
			[param: In]
			set 
			{
				base.ParentSelectionColor = value;
			}
		}
		
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)(-1))]
		public new bool Visible
		{
			get 
			{
				bool result = base.Visible;
				return result;
			}
			
			[param: In]
			set 
			{
				base.Visible = value;
			}
		}
		
		/// <summary>
		/// Forces the RSCharts unit's class constructor, so its static setup has run before any
		/// TRSChart member is used.
		/// </summary>
		static TRSChart() { RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle); }
		
		/// <summary>
		/// Only passes the owner to the base constructor; this class adds no instance state.
		/// </summary>
		public TRSChart(Component AOwner) : base(AOwner) {}
		
		
		/// <summary>
		/// Produces TRSChart objects for code that creates charts through a kind object rather than
		/// the concrete type; FClassParent links it to the base kind's prototype.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public new class TRSChartFactory : TRSCustomChart.ChartKind
		{
			
			public TRSChartFactory() : base()
			{
				
				this.FInstanceTypeHandle = typeof(TRSChart).TypeHandle;
				this.FClassParent = TRSCustomChart.ChartKind.Prototype;
			}
			
			static TRSChartFactory()
			{
				// The instance is assigned before TRSChart's class constructor is forced, so it is
				// non-null by the time any code reached from that constructor reads it.
				instance = new TRSChart.TRSChartFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRSChart).TypeHandle);
			}
			
			public new static TRSChart.TRSChartFactory instance;
			
			/// <summary>
			/// Returns the new chart typed as object; callers cast it to the chart type they need.
			/// </summary>
			public override System.Object CreateInstance(Component AOwner)
			{
				System.Object result;
				object obj;
				obj = new TRSChart(AOwner);
				result = obj;
				return result;
			}
		}
	}

	
	/// <summary>
	/// Narrows the chart value collection to TRSPieChartValue items: each accessor calls the base
	/// and casts the result with as, so an item of another type comes back as null instead of
	/// throwing.
	/// </summary>
	[Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
	public class TRSPieChartValues : TRSChartValues
	{
		
		#pragma warning disable 109
		/// <summary>GetItem</summary>
		#pragma warning restore 109
		internal new TRSPieChartValue GetItem(int Index)
		{
			// Index range checks are left to the base indexer; the as cast yields null when the
			// stored item is not a pie value.
			TRSPieChartValue result = (object)base[Index] as TRSPieChartValue;
			return result;
		}
		
		#pragma warning disable 109
		/// <summary>SetItem</summary>
		#pragma warning restore 109
		internal new void SetItem(int Index, [param: In] TRSPieChartValue Value)
		{
			base[Index] = Value;
		}
		
		public new TRSPieChartValue Add()
		{
			TRSPieChartValue result = (object)base.Add() as TRSPieChartValue;
			return result;
		}
		
		/// <summary>
		/// The base Add takes an array of values, so the single value is wrapped in a one-element
		/// array; for example, Add(1000, "Manufacturing", ...) passes {1000}. The result is null if
		/// the base creates an item that is not a TRSPieChartValue.
		/// </summary>
		public TRSPieChartValue Add(double Value, [DefaultParameterValue("")] [TCaption] string Caption, [DefaultParameterValue((TColor)(-1))] TColor Color)
		{
			TRSPieChartValue result = default(TRSPieChartValue);
			TRSPieChartValue V = default(TRSPieChartValue);
			double[] @params = new double[1] { Value };
			V = (object)base.Add(@params, Caption, Color) as TRSPieChartValue;
			
			result = V;
			return result;
		}
		
		public new TRSPieChartValue FindItemID(int ID)
		{
			TRSPieChartValue result = (object)base.FindItemID(ID) as TRSPieChartValue;
			return result;
		}
		
		/// <summary>
		/// A foreach over this collection binds to this public GetEnumerator, and each call builds
		/// a fresh enumerator over the collection.
		/// </summary>
		public TRSPieChartValuesEnumerator GetEnumerator()
		{
			TRSPieChartValuesEnumerator result = new TRSPieChartValuesEnumerator(this);
			return result;
		}
		
		public new TRSPieChartValue Insert(int Index)
		{
			TRSPieChartValue result = (object)base.Insert(Index) as TRSPieChartValue;
			return result;
		}
		
		/// <summary>
		/// Reads and writes go through GetItem and SetItem, so reads get the same null-on-mismatch
		/// cast.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Items")]
		[BrowsableAttribute(false)]
		public new TRSPieChartValue this[int Index]
		{
			get 
			{
				TRSPieChartValue result = GetItem(Index);
				return result;
			}
			
			[param: In]
			set 
			{
				SetItem(Index, value);
			}
		}
		
		
		/// <summary>
		/// Yields null when the collection is owned by a chart that is not a TRSPieChart.
		/// </summary>
		public new TRSPieChart Owner()
		{
			TRSPieChart result = (object)base.Owner() as TRSPieChart;
			return result;
		}
		
		static TRSPieChartValues() { RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle); }
		
		/// <summary>
		/// ValueClass is the factory the collection uses for its items; TRSPieChart passes
		/// TRSPieChartValue.PieChartValueFactory.instance.
		/// </summary>
		public TRSPieChartValues(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass) : base(AOwner, ValueClass) {}
		
		
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new class PieChartValuesFactory : TRSChartValues.ClassFactory
		{
			
			public PieChartValuesFactory() : base()
			{
				
				this.FInstanceTypeHandle = typeof(TRSPieChartValues).TypeHandle;
				this.FClassParent = TRSChartValues.ClassFactory.instance;
			}
			
			static PieChartValuesFactory()
			{
				instance = new TRSPieChartValues.PieChartValuesFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRSPieChartValues).TypeHandle);
			}
			
			public new static TRSPieChartValues.PieChartValuesFactory instance;
			
			/// <summary>
			/// Builds the concrete pie collection with the given owner and item factory, returned
			/// as object.
			/// </summary>
			public override System.Object CreateCollection(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass)
			{
				System.Object result;
				object obj;
				obj = new TRSPieChartValues(AOwner, ValueClass);
				result = obj;
				return result;
			}
		}
		
	}

	
	/// <summary>
	/// Pie chart: each slice spans an angle proportional to its value's share of Values.AbsSum,
	/// rotated by Offset degrees. SetOptions always adds coColorEachPoint, so that option cannot be
	/// turned off.
	/// </summary>
	[Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
	public class TRSPieChart : TRSChart
	{
		/// <summary>
		/// Rotation in degrees, kept between -359 and 359 by SetOffset's remainder; C# % keeps the
		/// sign, so -370 is stored as -10.
		/// </summary>
		private int FOffset;
		
		internal TRSPieChartValues GetValues()
		{
			// Returns null if Values holds a collection that is not a TRSPieChartValues.
			TRSPieChartValues result = (object)base.Values as TRSPieChartValues;
			return result;
		}
		
		#pragma warning disable 109
		/// <summary>SetValues</summary>
		#pragma warning restore 109
		internal new void SetValues([param: In] TRSPieChartValues Value)
		{
			base.Values = Value;
		}
		
		
		internal void SetOffset([param: In] int Value)
		{
			// The test compares the raw value with the stored, reduced one. With Offset 30,
			// setting 390 passes the test, stores 390 % 360 = 30 again and still raises Changed.
			// Setting 720 stores 0.
			if (Value != FOffset)
			{
				FOffset = Value % 360;
				Changed();
			}
		}
		
		#pragma warning disable 109
		/// <summary>InitializeChart</summary>
		#pragma warning restore 109
		protected internal override void InitializeChart()
		{
			// The base initialization runs first, so the pie settings below override whatever it
			// set. The OR keeps existing options and adds labels; the SetOptions override then
			// adds per-point colors as well.
			base.InitializeChart();
			SetOptions(Options | TChartOptions.coLabelEachPoint);
			Brush.Style = TBrushStyle.bsSolid;
			AxesHints = TAxisHints.ahIgnoreCaptions;
		}
		
		#pragma warning disable 109
		/// <summary>SetOptions</summary>
		#pragma warning restore 109
		protected internal override void SetOptions([param: In] TChartOptions Value)
		{
			// Setting Options to none still stores coColorEachPoint.
			base.SetOptions(Value | TChartOptions.coColorEachPoint);
		}
		
		#pragma warning disable 109
		/// <summary>CreateChartValues</summary>
		#pragma warning restore 109
		protected internal override TRSChartValues CreateChartValues()
		{
			// Builds the values with the pie value factory; this collection type is what GetValues
			// and the Values property cast to.
			TRSChartValues result = new TRSPieChartValues(this, TRSPieChartValue.PieChartValueFactory.instance);
			return result;
		}
		
		#pragma warning disable 109
		/// <summary>DrawSlices</summary>
		#pragma warning restore 109
		protected internal void DrawSlices(TCanvas Canvas, TRect ARect, TPieSliceOptions Options)
		{
			// A zero absolute sum draws nothing, which also keeps the divisions below from
			// dividing by zero. Otherwise one pass walks FirstIndex to LastIndex, and the Options
			// flags choose which brush color is used and whether wedges are filled.
			if (!Borland.Vcl.Units.Math.SameValue(Values.AbsSum, 0d, 0d))
			{
				double Start;
				double Stop = 0d;
				double Angle;
				// Labels sit on an ellipse whose radii are a quarter of the rectangle's width and
				// height, halfway between the centre and the edge. For a 200x100 rectangle, W=50
				// and H=25; integer division truncates.
				int W = (ARect.Right - ARect.Left) / 4;
				int H = (ARect.Bottom - ARect.Top) / 4;
				int AX;
				int AY;
				TPoint MidPoint = Borland.Vcl.Units.Types.CenterPoint(ARect);
				// Captured on entry, so slices drawn without soUseColor use whatever brush color
				// the caller had set.
				TColor OldColor = Canvas.Brush.Color;
				for (int i = FirstIndex, Last = LastIndex; i <= Last; i++)
				{
					Start = Stop;
					// Stop accumulates each value's share of 360 degrees. Example: values 1000,
					// 3000, 500, 4000, 1500 (AbsSum 10000) give boundaries 36, 144, 162, 306, 360.
					// A value's share is its absolute value, as in AbsSum, so a negative value
					// sweeps forwards too.
					Stop = Stop + 360d * (System.Math.Abs(Values[i].Value) / Values.AbsSum);
					// With AbsSum nonzero, a NaN or infinite Stop comes from a non-finite value;
					// the pass throws instead of drawing.
					if (double.IsNaN(Stop) || double.IsInfinity(Stop))
						throw new OverflowException();
					// Hidden items and slices that round to a single whole degree are skipped, but
					// Stop has already advanced, so later slices keep their angles. Example: a
					// value of 1 with AbsSum 10000 spans 36.0 to 36.036, both round to 36, and
					// nothing is drawn.
					if (Values[i].Visible && checked((long)System.Math.Round(Start)) != checked((long)System.Math.Round(Stop)))
					{
						// Priority: selection color for a selected item when soDrawSelection is
						// set, then the item's own color under soUseColor, otherwise the entry
						// color.
						if (((Options & TPieSliceOptions.soDrawSelection) != 0) && Values[i].Selected)
							Canvas.Brush.Color = SelectionColor;
						else
						if ((Options & TPieSliceOptions.soUseColor) != 0)
							Canvas.Brush.Color = Values[i].Color;
						else
							Canvas.Brush.Color = OldColor;
						if ((Options & TPieSliceOptions.soDrawSlice) != 0)
						{
							// The start and stop angles are passed unrotated, and Offset is passed
							// separately; RSGraphics applies the rotation.
							RSGraphics.DrawPieSlice(Canvas, ARect, Start, Stop, Offset);
						}
						// This tests the chart's own Options property, not the TPieSliceOptions
						// parameter of the same name.
						if ((this.Options & TChartOptions.coLabelEachPoint) != 0)
						{
							// The brush is cleared while the label is drawn and then set back to
							// the chart's Brush.Style, not to the canvas style on entry.
							Canvas.Brush.Style = TBrushStyle.bsClear;
							// Angle is the middle of the slice plus Offset, found by taking half
							// its span back from Stop. Example: a slice from 36 to 144 with Offset
							// 0 gives 144 - 54 = 90. With W=50, H=25 and centre (100,50), that
							// makes AX=100 and AY=50-25=25. Y is subtracted because screen y grows
							// downward.
							Angle = Stop + Offset - 360d * (System.Math.Abs(Values[i].Value) / Values.AbsSum) / 2d;
							if (double.IsNaN(Angle) || double.IsInfinity(Angle))
								throw new OverflowException();
							AX = (int)(MidPoint.X + checked((long)System.Math.Round(W * Borland.Delphi.Units.System.Cos(Borland.Vcl.Units.Math.DegToRad(Angle)))));
							AY = (int)(MidPoint.Y - checked((long)System.Math.Round(H * Borland.Delphi.Units.System.Sin(Borland.Vcl.Units.Math.DegToRad(Angle)))));
							DrawLabel(Canvas, Values[i], AX, AY);
							Canvas.Brush.Style = Brush.Style;
						}
					}
				}
			}
		}
		
		protected internal override void InternalDraw([param: In] TCanvas Canvas, TRect ARect)
		{
			// The base draws first, so slices and labels are painted over it.
			base.InternalDraw(Canvas, ARect);
			TRect DropRect;
			// The shadow is used only when coHideShadow is off, a parent is set and the parent's
			// shadow is visible. Then the pie is shrunk to the non-shadow area and the shadow area
			// becomes DropRect. Otherwise both use ARect, and the repeated test below skips the
			// shadow pass.
			if (((Options & TChartOptions.coHideShadow) == 0) && (!Object.ReferenceEquals(base.Parent, null)) && (Parent.ChartShadow.Visible))
			{
				DropRect = Parent.ChartShadow.ShadowRect(ARect);
				ARect = Parent.ChartShadow.NonShadowRect(ARect);
			}
			else
				DropRect = ARect;
			if (((Options & TChartOptions.coHideShadow) == 0) && (!Object.ReferenceEquals(base.Parent, null)) && (Parent.ChartShadow.Visible))
			{
				// This pass passes only soDrawSlice, so each visible slice is filled with the
				// shadow brush's color captured as the entry color in DrawSlices. The chart's
				// brush and pen are put back afterwards for the main pass.
				Canvas.Brush = Parent.ChartShadow.Brush;
				Canvas.Pen = Parent.ChartShadow.Pen;
				DrawSlices(Canvas, DropRect, TPieSliceOptions.soDrawSlice);
				Canvas.Brush = Brush;
				Canvas.Pen = Pen;
			}
			// The main pass draws over the shadow: it uses item colors, and the selection color
			// for selected items.
			DrawSlices(Canvas, ARect, TPieSliceOptions.soUseColor | TPieSliceOptions.soDrawSlice | TPieSliceOptions.soDrawSelection);
			if (((Options & TChartOptions.coLabelEachPoint) != 0))
			{
				// With soDrawText alone, DrawSlices fills no wedge and the brush stays at the
				// entry color.
				DrawSlices(Canvas, ARect, TPieSliceOptions.soDrawText);
			}
		}
		
		
		/// <summary>
		/// Offset is copied straight into the field before base.Assign, so SetOffset's remainder
		/// and Changed are bypassed. A source of another type leaves Offset unchanged.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if ((object)Source is TRSPieChart)
			{
				FOffset = ((TRSPieChart)(object)Source).Offset;
			}
			base.Assign(Source);
		}
		
		public override void CreatePreviewValues()
		{
			// Nothing is added while the component is loading. The adds are appended to whatever
			// Values already holds and are bracketed by BeginUpdate/EndUpdate. Because Preview is
			// set in finally, it becomes true even if an Add throws.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
			{
				Values.BeginUpdate();
				try
				{
					GetValues().Add(1000d, "Manufacturing", (TColor)(-1));
					GetValues().Add(3000d, "Marketing", (TColor)(-1));
					GetValues().Add(500d, "Research", (TColor)(-1));
					GetValues().Add(4000d, "Development", (TColor)(-1));
					GetValues().Add(1500d, "Purchases", (TColor)(-1));
				}
				finally
				{
					Values.EndUpdate();
					Preview = true;
				}
			}
		}
		
		/// <summary>
		/// Reads return the stored field; writes go through SetOffset, so they are reduced by the
		/// remainder and raise Changed.
		/// </summary>
		[BrowsableAttribute(true)]
		[DefaultValueAttribute(typeof(int), "0")]
		public int Offset
		{
			get 
			{
				int result = FOffset;
				return result;
			}
			
			[param: In]
			set 
			{
				SetOffset(value);
			}
		}
		
		/// <summary>
		/// The property is typed as the pie collection, and the getter returns null if the stored
		/// collection has another type.
		/// </summary>
		public new TRSPieChartValues Values
		{
			get
			{
				TRSPieChartValues result = GetValues();
				return result;
			}
			[param: In]
			set
			{
				SetValues(value);
			}
		}
		
		/// <summary>
		/// Uses IsValuesStored instead of the base stored_Values that TRSChart forwards.
		/// </summary>
		public new bool stored_Values()
		{
			bool result = IsValuesStored();
			return result;
		}
		
		static TRSPieChart() { RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle); }
		
		public TRSPieChart(Component AOwner) : base(AOwner) {}
		
		
		/// <summary>
		/// Chained to TRSChart's factory instance, so the pie kind's parent is the basic chart
		/// kind.
		/// </summary>
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new class PieChartFactory : TRSChart.TRSChartFactory
		{
			
			public PieChartFactory() : base()
			{
				
				this.FInstanceTypeHandle = typeof(TRSPieChart).TypeHandle;
				this.FClassParent = TRSChart.TRSChartFactory.instance;
			}
			
			static PieChartFactory()
			{
				instance = new TRSPieChart.PieChartFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRSPieChart).TypeHandle);
			}
			
			public new static TRSPieChart.PieChartFactory instance;
			
			public override System.Object CreateInstance(Component AOwner)
			{
				System.Object result;
				object obj;
				obj = new TRSPieChart(AOwner);
				result = obj;
				return result;
			}
		}
		
	}

	
	/// <summary>
	/// Marker settings for point charts: width and height are clamped to zero or above, and Style
	/// and DefaultStyle are handed together to RSGraphics.DrawShape when drawing.
	/// </summary>
	[Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
	public class TRSChartPointInfo : TRSChartGraphicArea
	{
		/// <summary>
		/// Set only by the constructor that takes an owner; it stays null for the parameterless
		/// constructor and for the factory's CreateInstance().
		/// </summary>
		private TRSCustomPointChart FOwner;
		private int FHeight;
		private int FWidth;
		private TRSShapeStyle FStyle;
		private TRSShapeStyle FDefaultStyle;
		
		/// <summary>
		/// The raw value is compared before clamping: with Height 0, setting -5 passes the test,
		/// stores 0 again and still raises Changed.
		/// </summary>
		internal void SetHeight([param: In] int Value)
		{
			if (Value != FHeight)
			{
				if (Value < 0)
					FHeight = 0;
				else
					FHeight = Value;
				Changed();
			}
		}
		
		internal void SetStyle([param: In] TRSShapeStyle Value)
		{
			
			// Compares against the Style property, which reads FStyle, so this is the same test as
			// the other setters; any style, including ssImage, is accepted.
			if (Value != Style)
			{
				FStyle = Value;
				Changed();
			}
		}
		
		/// <summary>
		/// Clamped the same way as SetHeight, with the same Changed call when a negative value is
		/// set over a stored zero.
		/// </summary>
		internal void SetWidth([param: In] int Value)
		{
			if (Value != FWidth)
			{
				if (Value < 0)
					FWidth = 0;
				else
					FWidth = Value;
				Changed();
			}
		}
		
		
		internal void SetDefaultStyle([param: In] TRSShapeStyle Value)
		{
			// ssImage is never accepted as a default style; such assignments are silently
			// ignored.
			if (Value != FDefaultStyle && Value != TRSShapeStyle.ssImage)
			{
				FDefaultStyle = Value;
				Changed();
			}
		}
		
		#pragma warning disable 109
		/// <summary>DrawPoint</summary>
		#pragma warning restore 109
		protected internal virtual void DrawPoint([param: In] TCanvas Canvas, TRect ARect, TImageList ImageList, int ImageIndex)
		{
			// The last argument is a twentieth of the rectangle's width, at least 1: a
			// 10-pixel-wide rect gives 10/20 = 0, raised to 1, and a 60-pixel rect gives 3.
			// Virtual, so subclasses can draw the point differently.
			RSGraphics.DrawShape(Canvas, ARect, ImageList, ImageIndex, Style, DefaultStyle, true, TColor.clBtnHighlight, TColor.clBtnShadow, Borland.Vcl.Units.Math.MaxIntValue(new int[] {System.Math.Abs(ARect.Right - ARect.Left) / 20, 1}));
		}
		
		protected internal override void InternalDraw([param: In] TCanvas Canvas, TRect ARect)
		{
			base.InternalDraw(Canvas, ARect);
			// Both branches pass image index -1; without an owner, the image list is null as well.
			if ((!Object.ReferenceEquals(Owner, null)))
			{
				DrawPoint(Canvas, ARect, Owner.ImageList, 0 - 1);
			}
			else
			{
				DrawPoint(Canvas, ARect, default(TImageList), 0 - 1);
			}
		}
		
		protected internal override void Initialize()
		{
			// Width and height are assigned to the fields after the base setup, so no Changed is
			// raised. The brush color comes from RSChartPanel.GetChartColor.
			base.Initialize();
			FWidth = 10;
			FHeight = 10;
			Brush.Color = RSChartPanel.GetChartColor();
		}
		
		
		public override void Assign(MarshalByRefObject Source)
		{
			if ((object)Source is TRSChartPointInfo)
			{
				// The fields are assigned directly, so clamping and the ssImage check in the
				// setters are bypassed and no Changed is raised here.
				FHeight = ((TRSChartPointInfo)(object)Source).Height;
				FWidth = ((TRSChartPointInfo)(object)Source).Width;
				FStyle = ((TRSChartPointInfo)(object)Source).Style;
				FDefaultStyle = ((TRSChartPointInfo)(object)Source).DefaultStyle;
			}
			// The base copy of the brush, pen and other area state runs after the four fields.
			base.Assign(Source);
		}
		
		
		/// <summary>
		/// The owner is stored after the base constructor has run and is then exposed read-only
		/// through Owner.
		/// </summary>
		public TRSChartPointInfo(TRSCustomPointChart AOwner) : base()
		{
			FOwner = AOwner;
		}
		
		[BrowsableAttribute(false)]
		public TRSCustomPointChart Owner
		{
			get 
			{
				TRSCustomPointChart result = FOwner;
				return result;
			}
		}
		
		[BrowsableAttribute(true)]
		
		public new TBrush Brush
		{
			get 
			{
				TBrush result = base.Brush;
				return result;
			}
			
			[param: In]
			set 
			{
				base.Brush = value;
			}
		}
		
		[BrowsableAttribute(true)]
		
		public new TPen Pen
		{
			get 
			{
				TPen result = base.Pen;
				return result;
			}
			
			[param: In]
			set 
			{
				base.Pen = value;
			}
		}
		
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)0)]
		public TRSShapeStyle DefaultStyle
		{
			get 
			{
				TRSShapeStyle result = FDefaultStyle;
				return result;
			}
			
			[param: In]
			set 
			{
				SetDefaultStyle(value);
			}
		}
		
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)0)]
		public TRSShapeStyle Style
		{
			get 
			{
				TRSShapeStyle result = FStyle;
				return result;
			}
			
			[param: In]
			set 
			{
				SetStyle(value);
			}
		}
		
		[BrowsableAttribute(true)]
		
		public int Height
		{
			get 
			{
				int result = FHeight;
				return result;
			}
			
			[param: In]
			set 
			{
				SetHeight(value);
			}
		}
		
		[BrowsableAttribute(true)]
		
		public int Width
		{
			get 
			{
				int result = FWidth;
				return result;
			}
			
			[param: In]
			set 
			{
				SetWidth(value);
			}
		}
		
		static TRSChartPointInfo() { RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle); }
		
		/// <summary>
		/// Leaves Owner null, so InternalDraw passes a null image list.
		/// </summary>
		public TRSChartPointInfo() : base() {}
		
		
		/// <summary>
		/// Two creation paths: CreateInstance() overrides the base kind and yields a point info
		/// with no owner, while CreateInstance(owner) is a separate virtual overload that links it
		/// to a point chart.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public new class ChartPointInfoFactory : TRSChartGraphicArea.GraphicAreaMetaClass
		{
			
			public ChartPointInfoFactory() : base()
			{
				
				this.FInstanceTypeHandle = typeof(TRSChartPointInfo).TypeHandle;
				this.FClassParent = TRSChartGraphicArea.GraphicAreaMetaClass.Instance;
			}
			
			static ChartPointInfoFactory()
			{
				instance = new TRSChartPointInfo.ChartPointInfoFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRSChartPointInfo).TypeHandle);
			}
			
			public new static TRSChartPointInfo.ChartPointInfoFactory instance;
			
			public virtual System.Object CreateInstance(TRSCustomPointChart AOwner)
			{
				System.Object result;
				object obj;
				obj = new TRSChartPointInfo(AOwner);
				result = obj;
				return result;
			}
			
			public override System.Object CreateInstance()
			{
				System.Object result;
				object obj;
				obj = new TRSChartPointInfo();
				result = obj;
				return result;
			}
		}
		
	}
}
