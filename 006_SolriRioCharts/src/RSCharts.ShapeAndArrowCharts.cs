/*
 * Defines chart series that draw shapes and arrows, a default-shape settings object, and typed
 * value collections for 3D, shape and arrow data. Each values collection fixes its dimension count
 * and the index of each extra dimension in its constructor. Its Add overloads pack coordinates
 * into a double array in dimension order, hand that array to the base collection, and cast the
 * result back to the typed value. Each chart builds its own collection in CreateChartValues, and
 * its InternalDraw walks FirstIndex to LastIndex, turning each visible value's axis coordinates
 * into pixels through HorizontalAxis and VerticalAxis. Every type has a nested factory that
 * records its instance type handle and stores a prototype in its static constructor, and every
 * static constructor first forces RSCharts' class constructor to run.
 */
namespace SolriRio.Charts
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using SolriRio.Common;
    using SolriRio.Common.Units;
    using SolriRio.Charts.Units;

    [TUnitNameAttribute("SolriRio.Charts.RSCharts")]
    public partial class TRSDefaultShape : TRSChartPointInfo
    {
        /// <summary>
        /// Stores the value and calls Changed only when it differs from the current alignment, so
        /// assigning the same alignment again raises no change notification.
        /// </summary>
        internal void SetAlignment([In] T2DTextAlignment Value)
        {
            if ((Alignment != Value))
            {
                FAlignment = Value;
                Changed();
            }
        }

        /// <summary>
        /// Copies the given font's settings into the owned FFont instead of swapping the reference,
        /// so the OnChange handler hooked in the constructor stays attached and the caller still
        /// owns the font it passed in.
        /// </summary>
        internal void SetFont([In] TFont Value)
        {
            FFont.Assign(Value);
        }

        /// <summary>
        /// Alignment and font are copied only when the source is also a TRSDefaultShape; they are
        /// written to the fields directly, bypassing SetAlignment and its Changed call. The base
        /// Assign runs for every source, so inherited settings are copied even when the source is
        /// some other TRSChartPointInfo.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if ((Source is TRSDefaultShape))
            {
                FAlignment = (Source as TRSDefaultShape).Alignment;
                FFont.Assign((Source as TRSDefaultShape).Font);
            }
            base.Assign(Source);
        }

        /// <summary>
        /// The font is created here and owned by this object; Dispose frees it.
        /// </summary>
        public TRSDefaultShape()
        {
            FFont = new TFont();
            // Routes any change to the font's properties into SenderChanged, so editing Font.Size
            // or Font.Color is reported just like an alignment change.
            this.Font.OnChange = SenderChanged;
            FAlignment = T2DTextAlignment.taCentered;
        }

        /// <summary>
        /// The Disposed_ flag makes a second Dispose call do nothing, so the owned font is never
        /// freed twice. The font is freed before the base class releases its own state.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                this.Font.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// The DefaultValue attribute only tells design-time serialization which value need not be
        /// written; the field itself is set in the constructor.
        /// </summary>
        [DefaultValue((short)4)]
        [Browsable(true)]
        public T2DTextAlignment Alignment
        {
            get
            {
                T2DTextAlignment result = default(T2DTextAlignment);
                result = FAlignment;
                return result;
            }
            [param: In]
            set
            {
                SetAlignment(value);
            }
        }

        /// <summary>
        /// The getter hands out the owned font instance, so callers can change it in place; the
        /// setter copies settings through SetFont.
        /// </summary>
        [Browsable(true)]
        public TFont Font
        {
            get
            {
                TFont result = default(TFont);
                result = FFont;
                return result;
            }
            [param: In]
            set
            {
                SetFont(value);
            }
        }

        /// <summary>
        /// Runs RSCharts' class constructor before this type's members are used, so whatever that
        /// unit sets up statically exists first.
        /// </summary>
        static TRSDefaultShape()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RSCharts).TypeHandle);
        }


        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class DefaultShapeFactory : TRSChartPointInfo.ai
        {
            /// <summary>
            /// Records TRSDefaultShape as the type this factory produces.
            /// </summary>
            public DefaultShapeFactory()
            {
                this.FInstanceTypeHandle = typeof(TRSDefaultShape).TypeHandle;
                this.FClassParent = TRSChartPointInfo.ai.de;
            }

            /// <summary>
            /// Creates the one prototype factory when the factory type is first touched, then makes
            /// sure TRSDefaultShape's own static constructor has run.
            /// </summary>
            static DefaultShapeFactory()
            {
                DefaultShapePrototype = new TRSDefaultShape.DefaultShapeFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRSDefaultShape).TypeHandle);
            }


            /// <summary>
            /// Each call returns a fresh shape with its own font, centred alignment and the
            /// OnChange hook already in place.
            /// </summary>
            public override object CreateInstance()
            {
                object result = default(object);
                result = new TRSDefaultShape();
                return result;
            }
        }
    }


    [TUnitNameAttribute("SolriRio.Charts.RSCharts")]
    public partial class TRS3DChartValues : TRS2DChartValues
    {
        /// <summary>
        /// The as-cast gives null instead of throwing when the stored item is not a
        /// TRS3DChartValue.
        /// </summary>
        internal TRS3DChartValue GetItem(int Index)
        {
            TRS3DChartValue result = default(TRS3DChartValue);
            result = base[Index] as TRS3DChartValue;
            return result;
        }

        internal void SetItem(int Index, [In] TRS3DChartValue Value)
        {
            base[Index] = Value;
        }

        /// <summary>
        /// The base stores the date-time axes as a TXYSet. Casting through byte reinterprets the
        /// same bits as a TXYZSet without mapping members, so each flag keeps its bit position.
        /// </summary>
        internal TXYZSet GetDateTimeAxes()
        {
            TXYZSet result = default(TXYZSet);
            result = (TXYZSet)(byte)base.DateTimeAxes;
            return result;
        }

        /// <summary>
        /// Mirrors GetDateTimeAxes: the same byte reinterpretation writes the set into the base's
        /// TXYSet property, so a round trip hands back the same bits.
        /// </summary>
        internal void SetDateTimeAxes([In] TXYZSet Value)
        {
            base.DateTimeAxes = (TXYSet)(byte)Value;
        }

        /// <summary>
        /// Sets up three dimensions, with X at index 0, Y at 1 and Z at 2. The Add overload that
        /// takes three coordinates fills its array in that order.
        /// </summary>
        public TRS3DChartValues(TRSCustomChart AOwner, TRSChartValue.ChartValueClass ValueClass) :
            base(AOwner, ValueClass)
        {
            this.FZDim = 2;
            this.NumDimensions = 3;
        }

        /// <summary>
        /// Like every typed wrapper in this class, it delegates to the base and casts the result
        /// with as. A result that is not a TRS3DChartValue comes back as null.
        /// </summary>
        public TRS3DChartValue Add()
        {
            TRS3DChartValue result = default(TRS3DChartValue);
            result = base.Add() as TRS3DChartValue;
            return result;
        }

        /// <summary>
        /// Only X is given, so the base decides how the remaining dimensions are filled. The
        /// default caption and colour are passed through unchanged.
        /// </summary>
        public TRS3DChartValue Add(System.Double X, [DefaultParameterValue("")][TCaption] string Caption, [DefaultParameterValue((TColor)(-1))] TColor Color)
        {
            TRS3DChartValue result = default(TRS3DChartValue);
            result = base.Add(X, Caption, Color) as TRS3DChartValue;
            return result;
        }

        public TRS3DChartValue Add(System.Double X, System.Double Y, [DefaultParameterValue("")][TCaption] string Caption, [DefaultParameterValue((TColor)(-1))] TColor Color)
        {
            TRS3DChartValue result = default(TRS3DChartValue);
            result = base.Add(X, Y, Caption, Color) as TRS3DChartValue;
            return result;
        }

        /// <summary>
        /// Packs the coordinates in dimension order. For example, Add(1, 2, 3) builds the array {1,
        /// 2, 3}, and ZDim, which is 2, then selects the 3.
        /// </summary>
        public TRS3DChartValue Add(System.Double X, System.Double Y, System.Double Z, [DefaultParameterValue("")][TCaption] string Caption, [DefaultParameterValue((TColor)(-1))] TColor Color)
        {
            TRS3DChartValue result = default(TRS3DChartValue);
            double[] values = default(double[]);
            values = new double[3] { 0, 0, 0 };
            values[0] = X;
            values[1] = Y;
            values[2] = Z;
            result = base.Add(values, Caption, Color) as TRS3DChartValue;
            return result;
        }

        /// <summary>
        /// Returns the base lookup's match cast to TRS3DChartValue, or null if the match has
        /// another type.
        /// </summary>
        public TRS3DChartValue FindItemID(System.Int32 ID)
        {
            TRS3DChartValue result = default(TRS3DChartValue);
            result = base.FindItemID(ID) as TRS3DChartValue;
            return result;
        }

        /// <summary>
        /// Inserts at Index through the base and returns the new item typed, with the same null
        /// rule as the other wrappers.
        /// </summary>
        public TRS3DChartValue Insert(System.Int32 Index)
        {
            TRS3DChartValue result = default(TRS3DChartValue);
            result = base.Insert(Index) as TRS3DChartValue;
            return result;
        }

        /// <summary>
        /// A typed indexer over the base storage. IndexerName keeps the indexer's metadata name as
        /// Items.
        /// </summary>
        [Browsable(false)]
        [IndexerName("Items")]
        public TRS3DChartValue this[System.Int32 Index]
        {
            get
            {
                TRS3DChartValue result = GetItem(Index);
                return result;
            }
            [param: In]
            set
            {
                SetItem(Index, value);
            }
        }

        /// <summary>
        /// Read-only; set to 2 in the constructor.
        /// </summary>
        [Browsable(false)]
        public System.Int32 ZDim
        {
            get
            {
                System.Int32 result = default(System.Int32);
                result = FZDim;
                return result;
            }
        }

        /// <summary>
        /// Re-exposes the base property unchanged so it can carry its own designer attributes here.
        /// </summary>
        [DefaultValue(0)]
        [Browsable(true)]
        public System.Int32 SortByDimension
        {
            get
            {
                System.Int32 result = default(System.Int32);
                result = base.SortByDimension;
                return result;
            }
            [param: In]
            set
            {
                base.SortByDimension = value;
            }
        }

        /// <summary>
        /// Public face of the byte-reinterpreting getter and setter above.
        /// </summary>
        [Browsable(true)]
        public TXYZSet DateTimeAxes
        {
            get
            {
                TXYZSet result = default(TXYZSet);
                result = GetDateTimeAxes();
                return result;
            }
            [param: In]
            set
            {
                SetDateTimeAxes(value);
            }
        }

        /// <summary>
        /// Forces RSCharts' class constructor to run before this type is used.
        /// </summary>
        static TRS3DChartValues()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RSCharts).TypeHandle);
        }


        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class ThreeDChartValuesFactory : TRS2DChartValues.TwoDChartValuesClassInfo
        {
            /// <summary>
            /// Records TRS3DChartValues as the collection type this factory produces.
            /// </summary>
            public ThreeDChartValuesFactory()
            {
                this.FInstanceTypeHandle = typeof(TRS3DChartValues).TypeHandle;
                this.FClassParent = TRS2DChartValues.TwoDChartValuesClassInfo.dh;
            }

            /// <summary>
            /// Stores the prototype factory, then runs TRS3DChartValues' static constructor.
            /// </summary>
            static ThreeDChartValuesFactory()
            {
                ThreeDChartValuesPrototype = new TRS3DChartValues.ThreeDChartValuesFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRS3DChartValues).TypeHandle);
            }


            /// <summary>
            /// Builds a new 3D collection for the given owner and value class.
            /// </summary>
            public override object CreateCollection(TRSCustomChart AOwner, TRSChartValue.ChartValueClass ValueClass)
            {
                object result = default(object);
                result = new TRS3DChartValues(AOwner, ValueClass);
                return result;
            }
        }
    }


    [TUnitNameAttribute("SolriRio.Charts.RSCharts")]
    public partial class TRSShapeChartValues : TRS2DImageChartValues
    {
        /// <summary>
        /// As-cast read; gives null when the item at Index is not a TRSShapeChartValue.
        /// </summary>
        internal TRSShapeChartValue GetItem(System.Int32 Index)
        {
            TRSShapeChartValue result = default(TRSShapeChartValue);
            result = base[Index] as TRSShapeChartValue;
            return result;
        }

        internal void SetItem(System.Int32 Index, [In] TRSShapeChartValue Value)
        {
            base[Index] = Value;
        }

        /// <summary>
        /// Sets up four dimensions: X and Y at indices 0 and 1, the width slot at 2 and the height
        /// slot at 3. DrawShape reads Width and Height from the value.
        /// </summary>
        public TRSShapeChartValues(TRSCustomChart AOwner, TRSChartValue.ChartValueClass ValueClass) :
            base(AOwner, ValueClass)
        {
            this.NumDimensions = 4;
            this.FWidthDim = 2;
            this.FHeightDim = 3;
        }


        public TRSShapeChartValue Add()
        {
            TRSShapeChartValue result = default(TRSShapeChartValue);
            result = base.Add() as TRSShapeChartValue;
            return result;
        }

        /// <summary>
        /// The base overload accepts ImageIndex directly, so no extra update bracket is needed
        /// here.
        /// </summary>
        public TRSShapeChartValue Add(System.Double X, [DefaultParameterValue("")][TCaption] string Caption, [DefaultParameterValue((TColor)(-1))] TColor Color, [DefaultParameterValue(-1)] System.Int32 ImageIndex)
        {
            TRSShapeChartValue result = default(TRSShapeChartValue);
            result = base.Add(X, Caption, Color, ImageIndex) as TRSShapeChartValue;
            return result;
        }

        /// <summary>
        /// BeginUpdate and EndUpdate bracket both the add and the later ImageIndex assignment, so
        /// they count as one update. The finally block ends the update even if the add or the
        /// assignment throws.
        /// </summary>
        public TRSShapeChartValue Add(System.Double X, System.Double Y, [DefaultParameterValue("")][TCaption] string Caption, [DefaultParameterValue((TColor)(-1))] TColor Color, [DefaultParameterValue(-1)] System.Int32 ImageIndex)
        {
            TRSShapeChartValue result = default(TRSShapeChartValue);
            System.Double[] values = default(System.Double[]);
            values = new double[2] { 0, 0 };
            // Opened before the add so the ImageIndex change below falls inside the same update.
            this.BeginUpdate();
            try
            {
                values[0] = X;
                values[1] = Y;
                result = base.Add(values, Caption, Color) as TRSShapeChartValue;
                result.ImageIndex = ImageIndex;
            }
            finally
            {
                this.EndUpdate();
            }
            return result;
        }

        /// <summary>
        /// Stores the rectangle's edges in dimension order. For example, a rect with Left 10, Top
        /// 20, Right 30 and Bottom 40 becomes {10, 20, 30, 40}. Style and ImageIndex are then set
        /// inside the same update bracket as the add.
        /// </summary>
        public TRSShapeChartValue Add(TRSRect ARect, [DefaultParameterValue(SolriRio.Common.TRSShapeStyle.ssRectangle)] TRSShapeStyle Style, [DefaultParameterValue("")][TCaption] string Caption, [DefaultParameterValue((TColor)(-1))] TColor Color, [DefaultParameterValue(-1)] System.Int32 ImageIndex)
        {
            TRSShapeChartValue result = default(TRSShapeChartValue);
            double[] values = default(double[]);
            values = new double[4] { 0, 0, 0, 0 };
            this.BeginUpdate();
            try
            {
                values[0] = ARect.Left;
                values[1] = ARect.Top;
                values[2] = ARect.Right;
                values[3] = ARect.Bottom;
                result = base.Add(values, Caption, Color) as TRSShapeChartValue;
                result.Style = Style;
                result.ImageIndex = ImageIndex;
            }
            finally
            {
                this.EndUpdate();
            }
            return result;
        }

        /// <summary>
        /// Typed lookup by ID; null when the found item is not a TRSShapeChartValue.
        /// </summary>
        public TRSShapeChartValue FindItemID(System.Int32 ID)
        {
            TRSShapeChartValue result = default(TRSShapeChartValue);
            result = base.FindItemID(ID) as TRSShapeChartValue;
            return result;
        }

        /// <summary>
        /// Typed insert at Index, following the same as-cast rule.
        /// </summary>
        public TRSShapeChartValue Insert(System.Int32 Index)
        {
            TRSShapeChartValue result = default(TRSShapeChartValue);
            result = base.Insert(Index) as TRSShapeChartValue;
            return result;
        }

        /// <summary>
        /// Read-only index of the height dimension, which is 3.
        /// </summary>
        [Browsable(false)]
        public System.Int32 HeightDim
        {
            get
            {
                System.Int32 result = default(System.Int32);
                result = FHeightDim;
                return result;
            }
        }

        /// <summary>
        /// Read-only index of the width dimension, which is 2.
        /// </summary>
        [Browsable(false)]
        public System.Int32 WidthDim
        {
            get
            {
                System.Int32 result = default(System.Int32);
                result = FWidthDim;
                return result;
            }
        }

        /// <summary>
        /// A typed indexer over the base storage, named Items in metadata.
        /// </summary>
        [Browsable(false)]
        [IndexerName("Items")]
        public TRSShapeChartValue this[System.Int32 Index]
        {
            get
            {
                TRSShapeChartValue result = GetItem(Index);
                return result;
            }
            [param: In]
            set
            {
                SetItem(Index, value);
            }
        }

        /// <summary>
        /// Forces RSCharts' class constructor to run first.
        /// </summary>
        static TRSShapeChartValues()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RSCharts).TypeHandle);
        }


        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class ShapeChartValuesFactory : TRS2DImageChartValues.ImageChartValuesClassInfo
        {
            /// <summary>
            /// Records TRSShapeChartValues as the collection type this factory produces.
            /// </summary>
            public ShapeChartValuesFactory()
            {
                this.FInstanceTypeHandle = typeof(TRSShapeChartValues).TypeHandle;
                this.FClassParent = TRS2DImageChartValues.ImageChartValuesClassInfo.dj;
            }


            /// <summary>
            /// Stores the prototype, then runs TRSShapeChartValues' static constructor.
            /// </summary>
            static ShapeChartValuesFactory()
            {
                ShapeChartValuesPrototype = new TRSShapeChartValues.ShapeChartValuesFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRSShapeChartValues).TypeHandle);
            }


            /// <summary>
            /// Builds a new shape collection for the given owner and value class.
            /// </summary>
            public override object CreateCollection(TRSCustomChart AOwner, TRSChartValue.ChartValueClass ValueClass)
            {
                object result = default(object);
                result = new TRSShapeChartValues(AOwner, ValueClass);
                return result;
            }
        }
    }


    [TUnitNameAttribute("SolriRio.Charts.RSCharts")]
    public partial class TRSShapeChart : TRSCustomPointChart
    {
        /// <summary>
        /// The default shape is simply the chart's PointsInfo, so setting DefaultShape replaces
        /// that object.
        /// </summary>
        internal void SetDefaultShape([In] TRSDefaultShape Value)
        {
            PointsInfo = Value;
        }

        /// <summary>
        /// Gives null when PointsInfo holds some other TRSChartPointInfo subclass.
        /// </summary>
        internal TRSDefaultShape GetDefaultShape()
        {
            TRSDefaultShape result = default(TRSDefaultShape);
            result = PointsInfo as TRSDefaultShape;
            return result;
        }

        /// <summary>
        /// Typed view of the base collection, which CreateChartValues creates as
        /// TRSShapeChartValues.
        /// </summary>
        internal TRSShapeChartValues GetValues()
        {
            TRSShapeChartValues result = default(TRSShapeChartValues);
            result = base.Values as TRSShapeChartValues;
            return result;
        }

        internal void SetValues([In] TRSShapeChartValues Value)
        {
            base.Values = Value;
        }

        /// <summary>
        /// The chart passes itself as owner, so the collection belongs to this chart.
        /// </summary>
        protected internal override TRSChartValues CreateChartValues()
        {
            TRSChartValues result = default(TRSChartValues);
            result = new TRSShapeChartValues(this, TRSShapeChartValue.at.dp);
            return result;
        }

        /// <summary>
        /// Maps the value's corner (X, Y) and its far corner (X+Width, Y+Height) to pixels, with
        /// GetAdjOffsetVertical added to both Y values. It then draws an optional shadow, the shape
        /// and an optional caption into the resulting rectangle.
        /// </summary>
        protected internal virtual void DrawShape([In] TCanvas Canvas, TRect ARect, TRSShapeChartValue Value)
        {
            System.Double vOffset = default(double);
            System.Int32 Left = default(int);
            System.Int32 Top = default(int);
            TRect AR = default(TRect);
            vOffset = this.GetAdjOffsetVertical();
            Left = this.HorizontalAxis.AxisToPixel(Value.X, ARect);
            Top = this.VerticalAxis.AxisToPixel(vOffset + Value.Y, ARect);
            AR = Borland.Vcl.Units.Types.Rect(Left, Top, this.HorizontalAxis.AxisToPixel(Value.X + Value.Width, ARect), this.VerticalAxis.AxisToPixel(vOffset + Value.Y + Value.Height, ARect));
            // Keeps Top no greater than Bottom by swapping them; the local Top still holds
            // AR.Top's old value. For example, if Y=10 maps to pixel 200 and Y+Height=15 maps to
            // 150, AR runs from 150 down to 200. Only the vertical edges are normalised.
            if (AR.Top > AR.Bottom)
            {
                AR.Top = AR.Bottom;
                AR.Bottom = Top;
            }
            // The shadow is drawn first, beneath the shape, and AR then shrinks to the part not
            // taken by the shadow, so the shape and caption land inside it.
            if ((Parent != null) && Parent.ChartShadow.Visible)
            {
                Parent.ChartShadow.Draw(Canvas, AR, Value.Style);
                AR = Parent.ChartShadow.NonShadowRect(AR);
            }
            // The canvas takes the value's brush, pen and font first. The fill colour is then
            // overridden: SelectionColor for a selected value, the point's own colour when
            // coColorEachPoint is set, and otherwise the chart's Color.
            Canvas.Brush = Value.Brush;
            Canvas.Pen = Value.Pen;
            Canvas.Font = Value.Font;
            if (Value.Selected)
                Canvas.Brush.Color = SelectionColor;
            else
                if ((this.Options & TChartOptions.coColorEachPoint) != 0)
                    Canvas.Brush.Color = Value.Color;
                else
                    Canvas.Brush.Color = Color;
            // Passes the chart's ImageList with the value's ImageIndex, along with both the
            // value's Style and the default style from PointsInfo, so RSGraphics.DrawShape can
            // pick the shape to draw.
            RSGraphics.DrawShape(Canvas, AR, ImageList, Value.ImageIndex, Value.Style, PointsInfo.DefaultStyle, true);
            // A caption that is empty or only whitespace draws no text. Otherwise the brush is
            // cleared so the text is drawn without filling its background over the shape.
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Value.Caption)))
            {
                Canvas.Brush.Style = TBrushStyle.bsClear;
                uint fuFlags = default(uint);
                // The two fixed flags are always set. The switch adds only a horizontal bit:
                // nothing for the left group, 1 for the centre group and 2 for the right group.
                // The vertical part of the alignment does not change the flags, so taBottomRight
                // and taTopRight give the same result.
                fuFlags = 0x00008000 | 0x00000010;
                switch (Value.Alignment)
                {
                    case T2DTextAlignment.taTopLeft:
                    case T2DTextAlignment.taCenterLeft:
                    case T2DTextAlignment.taBottomLeft:
                        fuFlags = fuFlags | 0;
                        break;
                    case T2DTextAlignment.taTopCenter:
                    case T2DTextAlignment.taCentered:
                    case T2DTextAlignment.taBottomCenter:
                        fuFlags = fuFlags | 1;
                        break;
                    case T2DTextAlignment.taTopRight:
                    case T2DTextAlignment.taCenterRight:
                    case T2DTextAlignment.taBottomRight:
                        fuFlags = fuFlags | 2;
                        break;
                }
                // The text goes into AR, the rectangle left after the shadow step. AR is passed by
                // ref, as DrawText requires, and is not used afterwards.
                Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, Value.Caption, (Value.Caption != null) ? Value.Caption.Length : 0, ref AR, fuFlags);
            }
        }

        /// <summary>
        /// Sets the chart's own font, brush and pen first, then draws each visible value from
        /// FirstIndex to LastIndex inclusive. Each DrawShape call replaces those canvas settings
        /// with the value's own.
        /// </summary>
        protected internal override void InternalDraw([In] TCanvas Canvas, TRect ARect)
        {
            System.Int32 I = default(System.Int32);
            TRSShapeChartValue Value = default(TRSShapeChartValue);
            Canvas.Font = Font;
            Canvas.Brush = Brush;
            Canvas.Pen = Pen;
            for (I = FirstIndex; I <= LastIndex; I++)
            {
                Value = Values[I];
                if (Value.Visible)
                    DrawShape(Canvas, ARect, Value);
            }
        }

        /// <summary>
        /// Hooks the new default shape's OnChange to SenderChanged, so changes to its alignment or
        /// font reach this chart.
        /// </summary>
        protected internal override TRSChartPointInfo CreatePointsInfo()
        {
            TRSChartPointInfo result = default(TRSChartPointInfo);
            result = new TRSDefaultShape();
            result.OnChange = SenderChanged;
            return result;
        }

        /// <summary>
        /// Re-exposes the base ImageList so it can carry Browsable here; DrawShape reads it for
        /// each value's image.
        /// </summary>
        [Browsable(true)]
        public TImageList ImageList
        {
            get
            {
                TImageList result = default(TImageList);
                result = base.ImageList;
                return result;
            }
            [param: In]
            set
            {
                base.ImageList = value;
            }
        }

        /// <summary>
        /// Typed access to PointsInfo through GetDefaultShape and SetDefaultShape.
        /// </summary>
        [Browsable(true)]
        public TRSDefaultShape DefaultShape
        {
            get
            {
                TRSDefaultShape result = default(TRSDefaultShape);
                result = GetDefaultShape();
                return result;
            }
            [param: In]
            set
            {
                SetDefaultShape(value);
            }
        }

        /// <summary>
        /// Typed view of the base Values; null if the base holds a different collection type.
        /// </summary>
        public TRSShapeChartValues Values
        {
            get
            {
                TRSShapeChartValues result = default(TRSShapeChartValues);
                result = GetValues();
                return result;
            }
            [param: In]
            set
            {
                SetValues(value);
            }
        }
        
        /// <summary>
        /// Returns IsValuesStored for the Values property.
        /// </summary>
        public System.Boolean stored_Values()
        {
            System.Boolean result = default(System.Boolean);
            result = IsValuesStored();
            return result;
        }

        /// <summary>
        /// Forces RSCharts' class constructor to run first.
        /// </summary>
        static TRSShapeChart()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RSCharts).TypeHandle);
        }

        public TRSShapeChart(Component AOwner) :
            base(AOwner)
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class ShapeChartFactory : TRSCustomPointChart.PointChartClassInfo
        {
            /// <summary>
            /// Records TRSShapeChart as the chart type this factory produces.
            /// </summary>
            public ShapeChartFactory()
            {
                this.FInstanceTypeHandle = typeof(TRSShapeChart).TypeHandle;
                this.FClassParent = TRSCustomPointChart.PointChartClassInfo.df;
            }


            /// <summary>
            /// Stores the prototype, then runs TRSShapeChart's static constructor.
            /// </summary>
            static ShapeChartFactory()
            {
                ShapeChartPrototype = new TRSShapeChart.ShapeChartFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRSShapeChart).TypeHandle);
            }


            /// <summary>
            /// Builds a shape chart owned by the given component.
            /// </summary>
            public override object CreateInstance(Component AOwner)
            {
                object result = default(object);
                result = new TRSShapeChart(AOwner);
                return result;
            }
        }
    }


    [TUnitNameAttribute("SolriRio.Charts.RSCharts")]
    public partial class TRSArrowChartValues : TRS2DChartValues
    {
        /// <summary>
        /// As-cast read; gives null for an item that is not a TRSArrowChartValue.
        /// </summary>
        internal TRSArrowChartValue GetItem(System.Int32 Index)
        {
            TRSArrowChartValue result = default(TRSArrowChartValue);
            result = base[Index] as TRSArrowChartValue;
            return result;
        }

        internal void SetItem(System.Int32 Index, [In] TRSArrowChartValue Value)
        {
            base[Index] = Value;
        }
        
        /// <summary>
        /// Sets up four dimensions: the start point at indices 0 and 1, EndX at 2 and EndY at 3.
        /// </summary>
        public TRSArrowChartValues(TRSCustomChart AOwner, TRSChartValue.ChartValueClass ValueClass) :
            base(AOwner, ValueClass)
        {
            this.NumDimensions = 4;
            this.FEndXDim = 2;
            this.FEndYDim = 3;
        }


        public TRSArrowChartValue Add()
        {
            TRSArrowChartValue result = default(TRSArrowChartValue);
            result = base.Add() as TRSArrowChartValue;
            return result;
        }

        /// <summary>
        /// Only X is given, so the base fills the other dimensions.
        /// </summary>
        public TRSArrowChartValue Add(System.Double X, [DefaultParameterValue("")][TCaption] string Caption, [DefaultParameterValue((TColor)(-1))] TColor Color)
        {
            TRSArrowChartValue result = default(TRSArrowChartValue);
            result = base.Add(X, Caption, Color) as TRSArrowChartValue;
            return result;
        }

        /// <summary>
        /// Supplies only the start point; the end dimensions are left to the base collection.
        /// </summary>
        public TRSArrowChartValue Add(System.Double X, System.Double Y, [DefaultParameterValue("")][TCaption] string Caption, [DefaultParameterValue((TColor)(-1))] TColor Color)
        {
            TRSArrowChartValue result = default(TRSArrowChartValue);
            double[] values = default(double[]);
            values = new double[2] { 0, 0 };
            values[0] = X;
            values[1] = Y;
            result = base.Add(values, Caption, Color) as TRSArrowChartValue;
            return result;
        }

        /// <summary>
        /// Packs the start point, then the end point. For example, Add(10, 10, 20, 30) gives {10,
        /// 10, 20, 30}, an arrow from (10,10) to (20,30).
        /// </summary>
        public TRSArrowChartValue Add(System.Double StartX, System.Double StartY, System.Double EndX, System.Double EndY, [DefaultParameterValue("")][TCaption] string Caption, [DefaultParameterValue((TColor)(-1))] TColor Color)
        {
            TRSArrowChartValue result = default(TRSArrowChartValue);
            double[] values = default(double[]);
            values = new double[4] { 0, 0, 0, 0 };
            values[0] = StartX;
            values[1] = StartY;
            values[2] = EndX;
            values[3] = EndY;
            result = base.Add(values, Caption, Color) as TRSArrowChartValue;
            return result;
        }

        /// <summary>
        /// Typed lookup by ID; null when the match is not a TRSArrowChartValue.
        /// </summary>
        public TRSArrowChartValue FindItemID(System.Int32 ID)
        {
            TRSArrowChartValue result = default(TRSArrowChartValue);
            result = base.FindItemID(ID) as TRSArrowChartValue;
            return result;
        }

        /// <summary>
        /// Typed insert at Index, following the same as-cast rule.
        /// </summary>
        public TRSArrowChartValue Insert(System.Int32 Index)
        {
            TRSArrowChartValue result = default(TRSArrowChartValue);
            result = base.Insert(Index) as TRSArrowChartValue;
            return result;
        }

        /// <summary>
        /// Read-only index of the end X dimension, which is 2.
        /// </summary>
        [Browsable(false)]
        public System.Int32 EndXDim
        {
            get
            {
                System.Int32 result = default(System.Int32);
                result = FEndXDim;
                return result;
            }
        }

        /// <summary>
        /// Read-only index of the end Y dimension, which is 3.
        /// </summary>
        [Browsable(false)]
        public System.Int32 EndYDim
        {
            get
            {
                System.Int32 result = default(System.Int32);
                result = FEndYDim;
                return result;
            }
        }

        /// <summary>
        /// The new modifier hides the base indexer with a typed one that keeps the metadata name
        /// Items.
        /// </summary>
        [Browsable(false)]
        [IndexerName("Items")]
        public new TRSArrowChartValue this[System.Int32 Index]
        {
            get
            {
                TRSArrowChartValue result = GetItem(Index);
                return result;
            }
            [param: In]
            set
            {
                SetItem(Index, value);
            }
        }

        /// <summary>
        /// Forces RSCharts' class constructor to run first.
        /// </summary>
        static TRSArrowChartValues()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RSCharts).TypeHandle);
        }


        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class ArrowChartValuesFactory : TRS2DChartValues.TwoDChartValuesClassInfo
        {
            /// <summary>
            /// Records TRSArrowChartValues as the collection type this factory produces.
            /// </summary>
            public ArrowChartValuesFactory()
            {
                this.FInstanceTypeHandle = typeof(TRSArrowChartValues).TypeHandle;
                this.FClassParent = TRS2DChartValues.TwoDChartValuesClassInfo.dh;
            }
            
            /// <summary>
            /// Stores the prototype, then runs TRSArrowChartValues' static constructor.
            /// </summary>
            static ArrowChartValuesFactory()
            {
                ArrowChartValuesPrototype = new TRSArrowChartValues.ArrowChartValuesFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRSArrowChartValues).TypeHandle);
            }


            /// <summary>
            /// Builds a new arrow collection for the given owner and value class.
            /// </summary>
            public override object CreateCollection(TRSCustomChart AOwner, TRSChartValue.ChartValueClass ValueClass)
            {
                object result = default(object);
                result = new TRSArrowChartValues(AOwner, ValueClass);
                return result;
            }
        }
    }


    [TUnitNameAttribute("SolriRio.Charts.RSCharts")]
    public partial class TRSArrowChart : TRSChart
    {
        /// <summary>
        /// Typed view of the base collection that CreateChartValues creates.
        /// </summary>
        internal TRSArrowChartValues GetValues()
        {
            TRSArrowChartValues result = default(TRSArrowChartValues);
            result = base.Values as TRSArrowChartValues;
            return result;
        }

        internal void SetValues([In] TRSArrowChartValues Value)
        {
            base.Values = Value;
        }

        /// <summary>
        /// Only a different option set is stored and reported through Changed.
        /// </summary>
        internal void SetArrowOptions([In] TArrowOptions Value)
        {
            if ((Value != ArrowOptions))
            {
                FArrowOptions = Value;
                Changed();
            }
        }

        /// <summary>
        /// Any integer is stored as given; only a value different from the current size calls
        /// Changed.
        /// </summary>
        internal void SetArrowHeadSize([In] System.Int32 Value)
        {
            if ((Value != ArrowHeadSize))
            {
                FArrowHeadSize = Value;
                Changed();
            }
        }

        /// <summary>
        /// Creates this chart's arrow collection, with the chart as its owner.
        /// </summary>
        protected internal override TRSChartValues CreateChartValues()
        {
            TRSChartValues result = default(TRSChartValues);
            result = new TRSArrowChartValues(this, TRSArrowChartValue.aw.ds);
            return result;
        }

        /// <summary>
        /// Draws one arrow from (X,Y) to (EndX,EndY). The colour follows the same order as shapes:
        /// selection, then per-point colour, then the chart's pen colour.
        /// </summary>
        protected internal virtual void DrawArrow([In] TCanvas Canvas, TRect ARect, TRSArrowChartValue Value)
        {
            TColor C = default(TColor);
            System.Int32 StartX = default(System.Int32);
            System.Int32 StartY = default(System.Int32);
            System.Int32 EndX = default(System.Int32);
            System.Int32 EndY = default(System.Int32);
            if (Value.Selected)
                C = SelectionColor;
            else
                if ((Options & TChartOptions.coColorEachPoint) != 0)
                    C = Value.Color;
                else
                    C = Pen.Color;
            // Both end points are mapped with the same axes. The vertical offset from
            // GetAdjOffsetVertical is added to both Y values but to neither X value.
            StartX = HorizontalAxis.AxisToPixel(Value.X, ARect);
            StartY = VerticalAxis.AxisToPixel(GetAdjOffsetVertical() + Value.Y, ARect);
            EndX = HorizontalAxis.AxisToPixel(Value.EndX, ARect);
            EndY = VerticalAxis.AxisToPixel(GetAdjOffsetVertical() + Value.EndY, ARect);
            // The chart's brush and pen are assigned first, then both are recoloured to C, so
            // every part RSGraphics.DrawArrow fills or strokes uses the one chosen colour.
            Canvas.Brush = Brush;
            Canvas.Brush.Color = C;
            Canvas.Pen = Pen;
            Canvas.Pen.Color = C;
            // Head size, caption and options come from the chart and the value; the start and end
            // are already in pixels.
            RSGraphics.DrawArrow(Canvas, StartX, StartY, EndX, EndY, ArrowHeadSize, Value.Caption, ArrowOptions, 1);
        }

        /// <summary>
        /// Fills the collection with six sample arrows, but only when the lowest bit of
        /// ComponentState is clear. All six are added inside one update. Preview is set in the
        /// finally block, so it becomes true even if an add throws. The first sample runs from
        /// (55,5) to (-20,-20).
        /// </summary>
        protected internal override void CreatePreviewValues()
        {
            if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & 1) == 0)
            {
                Values.BeginUpdate();
                try
                {
                    Values.Add(55, 5, -20, -20, "Research", (TColor)(-1));
                    Values.Add(10, 10, 20, 30, "Manufacturing", (TColor)(-1));
                    Values.Add(15, 20, 20, 15, "Purchases", (TColor)(-1));
                    Values.Add(30, -10, 35, 20, "Marketing", (TColor)(-1));
                    Values.Add(40, 40, 60, 20, "Development", (TColor)(-1));
                    Values.Add(50, 50, 70, 60, "Testing", (TColor)(-1));
                }
                finally
                {
                    Values.EndUpdate();
                    Preview = true;
                }
            }
        }
        /// <summary>
        /// Lets the base draw first, then draws each visible arrow from FirstIndex to LastIndex
        /// inclusive on top of it.
        /// </summary>
        protected internal override void InternalDraw([In] TCanvas Canvas, TRect ARect)
        {
            System.Int32 I = default(System.Int32);
            TRSArrowChartValue Value = default(TRSArrowChartValue);
            base.InternalDraw(Canvas, ARect);
            for (I = FirstIndex; I <= LastIndex; I++)
            {
                Value = Values[I];
                if (Value.Visible)
                    DrawArrow(Canvas, ARect, Value);
            }
        }

        /// <summary>
        /// The starting values 6 and 5 are the same numbers given in the DefaultValue attributes on
        /// ArrowOptions and ArrowHeadSize.
        /// </summary>
        public TRSArrowChart(Component AOwner) :
            base(AOwner)
        {
            this.FArrowOptions = (TArrowOptions)6;
            this.FArrowHeadSize = 5;
        }
        
        /// <summary>
        /// The setter goes through SetArrowOptions, so only a real change calls Changed.
        /// </summary>
        [DefaultValue((short)6)]
        [Browsable(true)]
        public TArrowOptions ArrowOptions
        {
            get
            {
                TArrowOptions result = default(TArrowOptions);
                result = FArrowOptions;
                return result;
            }
            [param: In]
            set
            {
                SetArrowOptions(value);
            }
        }

        /// <summary>
        /// Size passed to RSGraphics.DrawArrow for every arrow; the setter calls Changed only on a
        /// real change.
        /// </summary>
        [DefaultValue(5)]
        [Browsable(true)]
        public System.Int32 ArrowHeadSize
        {
            get
            {
                System.Int32 result = default(System.Int32);
                result = FArrowHeadSize;
                return result;
            }
            [param: In]
            set
            {
                SetArrowHeadSize(value);
            }
        }

        /// <summary>
        /// Typed view of the base Values; null if the base holds another collection type.
        /// </summary>
        public TRSArrowChartValues Values
        {
            get
            {
                TRSArrowChartValues result = default(TRSArrowChartValues);
                result = GetValues();
                return result;
            }
            [param: In]
            set
            {
                SetValues(value);
            }
        }
        
        /// <summary>
        /// Returns IsValuesStored for the Values property.
        /// </summary>
        public System.Boolean stored_Values()
        {
            System.Boolean result = default(System.Boolean);
            result = IsValuesStored();
            return result;
        }

        /// <summary>
        /// Forces RSCharts' class constructor to run first.
        /// </summary>
        static TRSArrowChart()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RSCharts).TypeHandle);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class ArrowChartFactory : TRSChart.ChartClassInfo
        {
            /// <summary>
            /// Records TRSArrowChart as the chart type this factory produces.
            /// </summary>
            public ArrowChartFactory()
            {
                this.FInstanceTypeHandle = typeof(TRSArrowChart).TypeHandle;
                this.FClassParent = TRSChart.ChartClassInfo.da;
            }
            
            /// <summary>
            /// Stores the prototype, then runs TRSArrowChart's static constructor.
            /// </summary>
            static ArrowChartFactory()
            {
                ArrowChartPrototype = new TRSArrowChart.ArrowChartFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRSArrowChart).TypeHandle);
            }


            /// <summary>
            /// Builds an arrow chart owned by the given component, with the constructor's arrow
            /// defaults.
            /// </summary>
            public override object CreateInstance(Component AOwner)
            {
                object result = default(object);
                result = new TRSArrowChart(AOwner);
                return result;
            }
        }
    }
}
