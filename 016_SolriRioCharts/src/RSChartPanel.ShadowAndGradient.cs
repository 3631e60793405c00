/*
 * Two chart decorations are defined here: a shadow that draws a flat copy of a shape, shifted
 * toward one corner, and a fill that blends between two colors. Each class keeps its settings in
 * fields behind setters that act only when the value changes, and then call Changed. InternalDraw
 * is the drawing hook for each class. The shadow first calls the base version, then narrows the
 * rectangle with ShadowRect, then draws the shape. Assign copies the class's own fields straight
 * from a source of the same type before passing to the base. Each class has a nested factory
 * singleton that records its type handle and parent metaclass and creates new instances.
 */
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using Borland.Delphi.System;
using SolriRio.Common;
using SolriRio.Common.Units;
using SolriRio.Charts.Units;


namespace SolriRio.Charts
{
    public partial class TRSChartShadow : TRSChartGraphicArea
    {
        /// <summary>
        /// Offset applied to two sides of the rectangle by ShadowRect and NonShadowRect, in the
        /// same units as the rectangle's coordinates.
        /// </summary>
        protected internal int FSize;
        protected internal TRSShadowDirection FDirection;
        protected internal TRSShapeStyle FStyle;

        /// <summary>
        /// Any integer is accepted without clamping; a size of 0 makes ShadowRect return the input
        /// rectangle unchanged for any of the four directions.
        /// </summary>
        internal void SetSize(int Value)
        {
            if ((Value != Size)) {
                FSize = Value;
                Changed();
            }
        }

        /// <summary>
        /// Same pattern as SetSize: Changed is raised only when the stored direction actually
        /// differs.
        /// </summary>
        internal void SetDirection(TRSShadowDirection Value)
        {
            if ((Value != Direction)) {
                FDirection = Value;
                Changed();
            }
        }

        internal void SetStyle(TRSShapeStyle Value)
        {
            if ((Value != Style)) {
                // An image style is never stored for a shadow; it is recorded as a plain rectangle.
                // A later read of Style after setting ssImage returns ssRectangle.
                if ((Value == TRSShapeStyle.ssImage)) {
                    FStyle = TRSShapeStyle.ssRectangle;
                }
                else {
                    FStyle = Value;
                }
                Changed();
            }
        }

        /// <summary>
        /// With sdBottomRight and Size 3, the rectangle (0,0,100,50) is drawn as (3,3,100,50),
        /// after the base class has done its own drawing.
        /// </summary>
        protected internal override void InternalDraw(TCanvas Canvas, TRect ARect)
        {
            base.InternalDraw(Canvas, ARect);
            ARect = ShadowRect(ARect);
            // The 3D styles are ordered after their flat counterparts, so subtracting ss3DRectangle maps
            // each one back to its flat shape. A shadow is therefore always drawn flat.
            if ((Style >= TRSShapeStyle.ss3DRectangle)) {
                RSGraphics.DrawShape(Canvas, ARect, null, (TRSShapeStyle) (Style - TRSShapeStyle.ss3DRectangle), true, TColor.clBtnHighlight, TColor.clBtnShadow, 3);
            }
            else {
                RSGraphics.DrawShape(Canvas, ARect, null, Style, true, TColor.clBtnHighlight, TColor.clBtnShadow, 3);
            }
        }

        /// <summary>
        /// The shadow starts as a solid black brush with Size 3, matching DefaultValue(3) on Size;
        /// FDirection is not set here and keeps its zero value.
        /// </summary>
        protected internal override void Initialize()
        {
            base.Initialize();
            Brush.Color = TColor.clBlack;
            Brush.Style = TBrushStyle.bsSolid;
            FSize = 3;
        }

        /// <summary>
        /// Not public; the style reaches outside callers only through the three-argument Draw
        /// overload.
        /// </summary>
        protected internal TRSShapeStyle Style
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

        /// <summary>
        /// Size and Direction are copied through the fields, so their setters and Changed are
        /// bypassed for them; Style is left as it was.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if ((Source is TRSChartShadow)) {
                FSize = (Source as TRSChartShadow).Size;
                FDirection = (Source as TRSChartShadow).Direction;
            }
            base.Assign(Source);
        }

        /// <summary>
        /// Stores the requested style and then hands off to the two-argument Draw overload.
        /// </summary>
        public void Draw(TCanvas Canvas, TRect ARect, TRSShapeStyle AStyle)
        {
            // The style is written to the field directly, without SetStyle. Because of this,
            // ssImage is not folded to ssRectangle on this path, and no Changed is raised before
            // drawing.
            FStyle = AStyle;
            Draw(Canvas, ARect);
        }

        /// <summary>
        /// Trims Size from the two sides opposite the shadow's direction. For example, sdTopLeft
        /// with Size 3 turns (0,0,100,50) into (0,0,97,47). Any Direction value outside the four
        /// cases returns a default TRect.
        /// </summary>
        public TRect ShadowRect(TRect ARect)
        {
            TRect result = new TRect();
            switch (Direction) {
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

        /// <summary>
        /// Moves the shadow rectangle back by Size toward the opposite corner, so it has the same
        /// size as the shadow. For sdBottomRight, Size 3 and (0,0,100,50), ShadowRect gives
        /// (3,3,100,50) and the offset gives (0,0,97,47). The two rectangles together span the
        /// original area.
        /// </summary>
        public TRect NonShadowRect(TRect ARect)
        {
            TRect result = ShadowRect(ARect);
            switch (Direction) {
                case TRSShadowDirection.sdBottomRight:
                    Types.OffsetRect(ref result, -(Size), -(Size));
                    break;
                case TRSShadowDirection.sdBottomLeft:
                    Types.OffsetRect(ref result, Size, -(Size));
                    break;
                case TRSShadowDirection.sdTopRight:
                    Types.OffsetRect(ref result, -(Size), Size);
                    break;
                case TRSShadowDirection.sdTopLeft:
                    Types.OffsetRect(ref result, Size, Size);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Re-exposes the inherited brush as browsable; Initialize sets its defaults.
        /// </summary>
        [Browsable(true)]
        public TBrush Brush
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

        [DefaultValue((short)0)]
        [Browsable(true)]
        public TRSShadowDirection Direction
        {
            get
            {
                TRSShadowDirection result = FDirection;
                return result;
            }
            [param: In]
            set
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
            [param: In]
            set
            {
                SetSize(value);
            }
        }

        /// <summary>
        /// Re-exposes the inherited Visible flag as browsable, reading and writing the base value
        /// directly.
        /// </summary>
        [Browsable(true)]
        public bool Visible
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
        /// Forces the RSChartPanel class constructor to run before this type's static state is
        /// used.
        /// </summary>
        static TRSChartShadow()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RSChartPanel).TypeHandle);
        }
        
        //Constructors
        public TRSChartShadow()
        {
        }

        
        [ComVisible(false), CLSCompliant(false)]
        public partial class ShadowFactory: TRSChartGraphicArea.GraphicAreaMetaClass
        {
            /// <summary>
            /// Singleton created by the static constructor below.
            /// </summary>
            public new static ShadowFactory instance;
            
            /// <summary>
            /// Records the type this factory builds and links to the parent metaclass, so the
            /// factory chain mirrors the class hierarchy.
            /// </summary>
            public ShadowFactory()
                : base()
            {
                FInstanceTypeHandle = typeof(TRSChartShadow).TypeHandle;
                FClassParent = TRSChartGraphicArea.GraphicAreaMetaClass.Instance;
            }

            /// <summary>
            /// Builds the shadow with its parameterless constructor.
            /// </summary>
            public override object CreateInstance()
            {
                object result = new TRSChartShadow();
                return result;
            }
            
            /// <summary>
            /// The singleton is created first, and then TRSChartShadow's class constructor is
            /// forced to run.
            /// </summary>
            static ShadowFactory()
            {
                instance = new ShadowFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSChartShadow).TypeHandle);
            }
        }
    }
    
    public partial class TRSChartGradient : TRSChartGraphic
    {
        /// <summary>
        /// Kept at 1 or more by SetCoarseness and passed unchanged to RSGraphics.DirectionGradient
        /// as its last argument.
        /// </summary>
        protected internal int FCoarseness;
        protected internal TGradientDirection FDirection;
        protected internal TColor FStartColor;
        protected internal TColor FEndColor;

        /// <summary>
        /// Values below 1 are raised to 1, so setting 0 or -5 stores 1.
        /// </summary>
        internal void SetCoarseness(int Value)
        {
            if ((Value != Coarseness)) {
                if ((Value < 1)) {
                    FCoarseness = 1;
                }
                else {
                    FCoarseness = Value;
                }
                Changed();
            }
        }

        /// <summary>
        /// Stores the gradient direction and raises Changed only on a real change.
        /// </summary>
        internal void SetDirection(TGradientDirection Value)
        {
            if ((Value != Direction)) {
                FDirection = Value;
                Changed();
            }
        }

        /// <summary>
        /// Same compare-then-store pattern as the other setters.
        /// </summary>
        internal void SetEndColor(TColor Value)
        {
            if ((Value != EndColor)) {
                FEndColor = Value;
                Changed();
            }
        }

        internal void SetStartColor(TColor Value)
        {
            if ((Value != StartColor)) {
                FStartColor = Value;
                Changed();
            }
        }

        /// <summary>
        /// The two colors go to DirectionGradient as an array, start color first. Unlike the
        /// shadow, this override does not call base.InternalDraw, so the gradient alone fills
        /// ARect.
        /// </summary>
        protected internal override void InternalDraw(TCanvas Canvas, TRect ARect)
        {
            TCanvas tempCanvas = Canvas;
            TRect tempRect = ARect;
            TColor[] tempColors = {
                StartColor,
                EndColor
            };
            RSGraphics.DirectionGradient(tempCanvas, tempRect, tempColors, Direction, Coarseness);
        }

        /// <summary>
        /// The defaults are downward direction, coarseness 1, yellow start and white end; the
        /// DefaultValue attributes on Coarseness, StartColor and EndColor carry these same values.
        /// </summary>
        protected internal override void Initialize()
        {
            base.Initialize();
            FDirection = TGradientDirection.gdDown;
            FCoarseness = 1;
            FStartColor = TColor.clYellow;
            FEndColor = TColor.clWhite;
        }

        /// <summary>
        /// All four gradient settings are copied through the fields, bypassing the setters and
        /// their Changed calls, before the base copies its own state.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if ((Source is TRSChartGradient)) {
                FCoarseness = (Source as TRSChartGradient).Coarseness;
                FEndColor = (Source as TRSChartGradient).EndColor;
                FStartColor = (Source as TRSChartGradient).StartColor;
                FDirection = (Source as TRSChartGradient).Direction;
            }
            base.Assign(Source);
        }

        /// <summary>
        /// The setter routes through SetDirection, so assigning the current value raises no
        /// Changed.
        /// </summary>
        [DefaultValue((short)3)]
        [Browsable(true)]
        public TGradientDirection Direction
        {
            get
            {
                TGradientDirection result = FDirection;
                return result;
            }
            [param: In]
            set
            {
                SetDirection(value);
            }
        }

        /// <summary>
        /// Writes go through SetCoarseness, which applies the lower bound of 1.
        /// </summary>
        [DefaultValue(1)]
        [Browsable(true)]
        public int Coarseness
        {
            get
            {
                int result = FCoarseness;
                return result;
            }
            [param: In]
            set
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
            [param: In]
            set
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
            [param: In]
            set
            {
                SetEndColor(value);
            }
        }

        /// <summary>
        /// Re-exposes the inherited Visible flag as browsable without adding any logic.
        /// </summary>
        [Browsable(true)]
        public bool Visible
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
        /// Forces the RSChartPanel class constructor to run before this type's static state is
        /// used.
        /// </summary>
        static TRSChartGradient()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RSChartPanel).TypeHandle);
        }
        
        //Constructors
        public TRSChartGradient()
        {
        }

        
        [CLSCompliant(false), ComVisible(false)]
        public partial class GradientFactory: TRSChartGraphic.GraphicMetaClass
        {
            /// <summary>
            /// Singleton created by the static constructor below.
            /// </summary>
            public new static GradientFactory instance;
            
            /// <summary>
            /// Links this factory to TRSChartGraphic's metaclass as its parent and records
            /// TRSChartGradient as the type it produces.
            /// </summary>
            public GradientFactory()
                : base()
            {
                FInstanceTypeHandle = typeof(TRSChartGradient).TypeHandle;
                FClassParent = TRSChartGraphic.GraphicMetaClass.Instance;
            }

            /// <summary>
            /// Builds the gradient with its parameterless constructor.
            /// </summary>
            public override object CreateInstance()
            {
                object result = new TRSChartGradient();
                return result;
            }
            
            /// <summary>
            /// The singleton is created first, and then TRSChartGradient's class constructor is
            /// forced to run.
            /// </summary>
            static GradientFactory()
            {
                instance = new GradientFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSChartGradient).TypeHandle);
            }
        }
    }
}
