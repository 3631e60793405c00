/*
 * Holds the drawing settings for a chart panel's drop shadow and background gradient, and draws
 * each one onto a canvas. TRSChartShadow keeps a size, a direction and a shape style. It draws by
 * letting the base area paint first, then filling a rectangle shifted by Size toward the shadow
 * direction. TRSChartGradient hands its start and end colours, direction and coarseness to
 * RSGraphics.DirectionGradient. In both classes a property setter stores the new value and calls
 * Changed only when the value differs. Each nested factory builds a singleton in its static
 * constructor and creates fresh instances on request.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
using SolriRio.Charts.Units;

namespace SolriRio.Charts
{
	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public partial class TRSChartShadow : TRSChartGraphicArea
	{
		internal void SetSize([In] int Value)
		{
			// Assigning the current value again triggers no Changed notification; zero or negative
			// sizes are stored as given.
			if (Value != Size)
			{
				FSize = Value;
				Changed();
			}
		}

		internal void SetDirection([In] TRSShadowDirection Value)
		{
			if (Value != Direction)
			{
				FDirection = Value;
				Changed();
			}
		}

		internal void SetStyle([In] TRSShapeStyle Value)
		{
			if (Value != Style)
			{
				// A style with ordinal 2 is stored as ordinal 0, so reading Style back after
				// setting 2 returns 0, and the comparison above means setting 2 again still calls
				// Changed.
				if (Value == (TRSShapeStyle)2) {
					FStyle = (TRSShapeStyle)0;
				}
				else {
					FStyle = Value;
				}
				Changed();
			}
		}

		protected internal override void InternalDraw([In] TCanvas Canvas, TRect ARect)
		{
			// The base area is drawn first, so the shadow shape is painted over it inside the
			// shifted rectangle.
			base.InternalDraw(Canvas, ARect);
			ARect = this.ShadowRect(ARect);
			RSGraphics.DrawShape(Canvas, ARect, (TGraphic)null, this.Style, true);
		}

		protected internal TRSShapeStyle Style
		{
			get
			{
				TRSShapeStyle result = FStyle;
				return result;
			}
			[param: In] set
			{
				SetStyle(value);
			}
		}

		public override void Assign(MarshalByRefObject Source)
		{
			// Size and Direction are copied into the fields directly, with no Changed call; Style
			// keeps its current value, and base.Assign runs afterwards for the inherited settings.
			if (Source is TRSChartShadow)
			{
				FSize = ((TRSChartShadow)Source).Size;
				FDirection = ((TRSChartShadow)Source).Direction;
			}
			base.Assign(Source);
		}

		public TRSChartShadow()
		{
			// New shadows get a solid black brush and a size of 3, while Direction keeps its field
			// default.
			Brush.Color = TColor.clBlack;
			Brush.Style = TBrushStyle.bsSolid;
            FSize = 3;
		}

		public void Draw([In] TCanvas Canvas, TRect ARect, TRSShapeStyle AStyle)
		{
			// Writing FStyle directly skips SetStyle, so the ordinal-2 mapping and the Changed
			// call do not apply here.
			FStyle = AStyle;
			Draw(Canvas, ARect);
		}

		/// <summary>
		/// Trims Size from the two sides opposite the direction; for example sdBottomRight with
		/// Size 3 turns (0,0,100,50) into (3,3,100,50), and a direction outside the four cases
		/// yields an all-default rectangle.
		/// </summary>
		public TRect ShadowRect(TRect ARect)
		{
			TRect result = default(TRect);
			switch (Direction)
			{
				case TRSShadowDirection.sdBottomRight:
					result = Types.Rect(ARect.Left + Size, ARect.Top + Size, ARect.Right, ARect.Bottom);
					break;
				case TRSShadowDirection.sdBottomLeft:
					result = Types.Rect(ARect.Left, ARect.Top + Size, ARect.Right - Size, ARect.Bottom);
					break;
				case TRSShadowDirection.sdTopRight:
					result = Types.Rect(ARect.Left + Size, ARect.Top, ARect.Right, ARect.Bottom - Size);
					break;
				case TRSShadowDirection.sdTopLeft:
					result = Types.Rect(ARect.Left, ARect.Top, ARect.Right - Size, ARect.Bottom - Size);
					break;
			}
			return result;
		}

		public TRect NonShadowRect(TRect ARect)
		{
			// Moves the shadow rectangle back by Size against the direction, so (3,3,100,50)
			// becomes (0,0,97,47), the same size as the shadow but anchored at the original
			// corner.
			TRect result = ShadowRect(ARect);
			switch (Direction)
			{
				case TRSShadowDirection.sdBottomRight:
					Types.OffsetRect(ref result, -Size, -Size);
					break;
				case TRSShadowDirection.sdBottomLeft:
					Types.OffsetRect(ref result, Size, -Size);
					break;
				case TRSShadowDirection.sdTopRight:
					Types.OffsetRect(ref result, -Size, Size);
					break;
				case TRSShadowDirection.sdTopLeft:
					Types.OffsetRect(ref result, Size, Size);
					break;
			}
			return result;
		}

		[Browsable(true)]
		public TBrush Brush
		{
			get
			{
				TBrush result = base.Brush;
				return result;
			}
			[param: In] set
			{
				base.Brush = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public TRSShadowDirection Direction
		{
			get
			{
				TRSShadowDirection result = FDirection;
				return result;
			}
			[param: In] set
			{
				SetDirection(value);
			}
		}

		[DefaultValue(3)]
		[Browsable(true)]
		public int Size
		{
			get
			{
				int result = FSize;
				return result;
			}
			[param: In] set
			{
				SetSize(value);
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool Visible
		{
			get
			{
				bool result = base.Visible;
				return result;
			}
			[param: In] set
			{
				base.Visible = value;
			}
		}

		static TRSChartShadow()
		{
			// Forces the RSChartPanel class constructor to run before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(RSChartPanel).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class ShadowFactory : TRSChartGraphicArea.ChartGraphicAreaMetaclass
		{
			public ShadowFactory()
			{
				// Records the type this factory produces and links it to the parent graphic-area
				// metaclass.
				FInstanceTypeHandle = typeof(TRSChartShadow).TypeHandle;
				FClassParent = TRSChartGraphicArea.ChartGraphicAreaMetaclass.ci;
			}

			static ShadowFactory()
			{
				// Stores the factory singleton in cu, then makes sure TRSChartShadow's own static
				// setup has run.
				cu = new TRSChartShadow.ShadowFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRSChartShadow).TypeHandle);
			}

			public override object CreateInstance()
			{
				object __new = new TRSChartShadow();
				return __new;
			}
		}
	}
	
	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public partial class TRSChartGradient : TRSChartGraphic
	{
		internal void SetCoarseness([In] int Value)
		{
			if (Value != Coarseness)
			{
				// Values below 1 are clamped, so 0 or -5 become 1; setting 0 while Coarseness is
				// already 1 still calls Changed, because 0 differs from 1.
				if (Value < 1) {
					FCoarseness = 1;
				}
				else {
					FCoarseness = Value;
				}
				Changed();
			}
		}
		
		internal void SetDirection([In] TGradientDirection Value)
		{
			if (Value != Direction)
			{
				FDirection = Value;
				Changed();
			}
		}
		
		internal void SetEndColor([In] TColor Value)
		{
			if (Value != EndColor)
			{
				FEndColor = Value;
				Changed();
			}
		}
		
		internal void SetStartColor([In] TColor Value)
		{
			if (Value != StartColor)
			{
				FStartColor = Value;
				Changed();
			}
		}
		
		protected internal override void InternalDraw([In] TCanvas Canvas, TRect ARect)
		{
            TCanvas by = Canvas;
            TRect @do = ARect;
            // The colour pair is passed as a two-element array in start-then-end order, together
            // with Direction and Coarseness.
            TColor[] @as = new TColor[2];
            @as[0] = this.StartColor;
            @as[1] = this.EndColor;
            RSGraphics.DirectionGradient(by, @do, @as, this.Direction, this.Coarseness);
		}

		public override void Assign(MarshalByRefObject Source)
		{
			// All four gradient fields are copied without calling Changed, before base.Assign
			// handles the inherited state.
			if (Source is TRSChartGradient)
			{
				FCoarseness = ((TRSChartGradient)Source).Coarseness;
				FEndColor = ((TRSChartGradient)Source).EndColor;
				FStartColor = ((TRSChartGradient)Source).StartColor;
				FDirection = ((TRSChartGradient)Source).Direction;
			}
			base.Assign(Source);
		}
		
		public TRSChartGradient()
		{
			// New gradients run top to bottom at coarseness 1, from yellow to white.
			FDirection = TGradientDirection.gdTopToBottom;
			FCoarseness = 1;
			FStartColor = TColor.clYellow;
			FEndColor = TColor.clWhite;
		}
		
		[DefaultValue((short)3)]
		[Browsable(true)]
		public TGradientDirection Direction
		{
			get
			{
				TGradientDirection result = FDirection;
				return result;
			}
			[param: In] set
			{
				SetDirection(value);
			}
		}

		[DefaultValue(1)]
		[Browsable(true)]
		public int Coarseness
		{
			get
			{
				int result = FCoarseness;
				return result;
			}
			[param: In] set
			{
				SetCoarseness(value);
			}
		}

		[DefaultValue(65535)]
		[Browsable(true)]
		public TColor StartColor
		{
			get
			{
				TColor result = FStartColor;
				return result;
			}
			[param: In] set
			{
				SetStartColor(value);
			}
		}

		[DefaultValue(16777215)]
		[Browsable(true)]
		public TColor EndColor
		{
			get
			{
				TColor result = FEndColor;
				return result;
			}
			[param: In] set
			{
				SetEndColor(value);
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool Visible
		{
			get
			{
				bool result = base.Visible;
				return result;
			}
			[param: In] set
			{
				base.Visible = value;
			}
		}

		static TRSChartGradient()
		{
			// Forces the RSChartPanel class constructor to run before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(RSChartPanel).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class GradientFactory : TRSChartGraphic.ChartGraphicMetaclass
		{
			public GradientFactory()
			{
				FInstanceTypeHandle = typeof(TRSChartGradient).TypeHandle;
				FClassParent = TRSChartGraphic.ChartGraphicMetaclass.cj;
			}

			static GradientFactory()
			{
				// Stores the factory singleton in cv, then runs TRSChartGradient's static setup.
				cv = new TRSChartGradient.GradientFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRSChartGradient).TypeHandle);
			}

			public override object CreateInstance()
			{
				object __new = new TRSChartGradient();
				return __new;
			}
		}
	}
}
