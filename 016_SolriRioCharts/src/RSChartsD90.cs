using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using static SolriRio.Common.Units.RSGraphics;
using static Borland.Vcl.Units.Utils;
using static Borland.Vcl.Units.StdCtrls;
using static Borland.Vcl.Units.Menus;
using static Borland.Vcl.Units.Classes;
using static Borland.Vcl.Units.ExtCtrls;
using static Borland.Vcl.Units.Dialogs;
using static Borland.Vcl.Units.Forms;
using static Borland.Vcl.Units.Controls;
using static Borland.Vcl.Units.Graphics;
using static Borland.Vcl.Units.Types;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.Math;
using static System.Math;
using static System.Array;
using static Borland.Vcl.Units.Consts;
using SolriRio.Charts;
using SolriRio.Common;
using Object = System.Object;

namespace SolriRio.Charts
{
    /// <summary>
    /// RSCheckFinite is the chart's overflow check (TRSBarChart.CheckFinite) in the form its callers use.
    /// </summary>
    internal static class RSChartMath
    {
        internal static double RSCheckFinite(this double Value) => TRSBarChart.CheckFinite(Value);
    }

    [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSCharts")]
    public partial class TRS2DImageChartValues : TRS2DChartValues
    {
        /// <summary>
        /// Republished with designer attributes: browsable, with 0 as its default. The value itself
        /// lives in the base.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.BrowsableAttribute(true)]
        public new Int32 SortByDimension
        {
            get
            {
                return base.SortByDimension;
            }
            set
            {
                base.SortByDimension = value;
            }
        }

        /// <summary>   Gets the item. </summary>
        /// <param name="Index"> Zero-based index of the item. </param>
        /// <returns>   The item. </returns>
        internal TRS2DImageChartValue GetItem(Int32 Index)
        {
            return base[Index] as TRS2DImageChartValue;
        }

        /// <summary>   Sets the item. </summary>
        /// <param name="Index">    Zero-based index of the item. </param>
        /// <param name="Value">    [in] The value. </param>
        internal void SetItem(Int32 Index, TRS2DImageChartValue Value)
        {
            base[Index] = Value;
        }

        /// <summary>   Adds this object. </summary>
        /// <returns>   A TRS2DImageChartValue. </returns>
        public new TRS2DImageChartValue Add()
        {
            return base.Add() as TRS2DImageChartValue;
        }

        /// <summary>   Adds. </summary>
        /// <param name="X">        The x coordinate. </param>
        /// <param name="Caption">  (Optional) [in,opt] The caption. </param>
        /// <param name="Color">    (Optional) The color. </param>
        /// <param name="ImageIndex">   (Optional) Zero-based index of the image. </param>
        /// <returns>   A TRS2DImageChartValue. </returns>
        public new TRS2DImageChartValue Add(Double X, [Optional][DefaultParameterValue("")] [TCaption] String Caption, [Optional][DefaultParameterValue((TColor)(-1))] TColor Color, [Optional][DefaultParameterValue(-1)] Int32 ImageIndex)
        {
            // Wraps the add and the ImageIndex change in one update. If the new item is not a
            // TRS2DImageChartValue, `as` yields null and setting ImageIndex throws. The finally
            // block still calls EndUpdate, so every BeginUpdate stays matched.
            BeginUpdate();
            try
            {
                var V = base.Add(X, Caption, Color) as TRS2DImageChartValue;
                V.ImageIndex = ImageIndex;
                return V;
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>   Adds. </summary>
        /// <param name="X">        The x coordinate. </param>
        /// <param name="Y">        The y coordinate. </param>
        /// <param name="Caption">  (Optional) [in,opt] The caption. </param>
        /// <param name="Color">    (Optional) The color. </param>
        /// <param name="ImageIndex">   (Optional) Zero-based index of the image. </param>
        /// <returns>   A TRS2DImageChartValue. </returns>
        public new TRS2DImageChartValue Add(Double X, Double Y, [Optional][DefaultParameterValue("")] [TCaption] String Caption, [Optional][DefaultParameterValue((TColor)(-1))] TColor Color, [Optional][DefaultParameterValue(-1)] Int32 ImageIndex)
        {
            // Same update bracket and null case as the X-only overload.
            BeginUpdate();
            try
            {
                var V = base.Add(X, Y, Caption, Color) as TRS2DImageChartValue;
                V.ImageIndex = ImageIndex;
                return V;
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>   Searches for the first item identifier. </summary>
        /// <param name="ID">   The identifier. </param>
        /// <returns>   The found item identifier. </returns>
        public new TRS2DImageChartValue FindItemID(Int32 ID)
        {
            return base.FindItemID(ID) as TRS2DImageChartValue;
        }

        /// <summary>   Gets the enumerator. </summary>
        /// <returns>   The enumerator. </returns>
        public new TRS2DImageChartValuesEnumerator GetEnumerator()
        {
            return new TRS2DImageChartValuesEnumerator(this);
        }

        /// <summary>   Inserts the given Index. </summary>
        /// <param name="Index">    Zero-based index of the. </param>
        /// <returns>   A TRS2DImageChartValue. </returns>
        public new TRS2DImageChartValue Insert(Int32 Index)
        {
            return base.Insert(Index) as TRS2DImageChartValue;
        }

        /// <summary>
        /// Gets or sets the <see cref="Items"/> with the specified index.
        /// </summary>
        /// <value>
        /// The <see cref="Items"/>.
        /// </value>
        /// <param name="Index">    Zero-based index of the item. </param>
        /// <returns>   The item. </returns>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public new TRS2DImageChartValue this[Int32 Index]
        {
            get => GetItem(Index);
            set => SetItem(Index, value);
        }

        #region Constructors initializers

        public TRS2DImageChartValues(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass) : base(AOwner, ValueClass)
        {
        }

        static TRS2DImageChartValues()
        {
            // Forces the RSCharts unit's class constructor to run before this type is used, so the
            // unit-level setup exists first.
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class ImageChartValuesFactory : TRS2DChartValues.ValuesClassFactory
        {
            /// <summary>
            /// Hides the parent factory's instance, so each factory class keeps its own singleton.
            /// </summary>
            public new static ImageChartValuesFactory instance;
            public ImageChartValuesFactory()
            {
                FInstanceTypeHandle = typeof(TRS2DImageChartValues).TypeHandle;
                // Reading the parent factory's instance runs that factory's static constructor
                // first if it has not run yet, so the parent link is never read before it is set.
                FClassParent = TRS2DChartValues.ValuesClassFactory.instance;
            }

            static ImageChartValuesFactory()
            {
                // The factory singleton is created before the class constructor of
                // TRS2DImageChartValues is run.
                instance = new TRS2DImageChartValues.ImageChartValuesFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRS2DImageChartValues).TypeHandle);
            }

            /// <summary>   Creates the collection. </summary>
            /// <param name="AOwner">   The owner. </param>
            /// <param name="ValueClass">   The value class. </param>
            /// <returns>   An Object. </returns>
            public override Object CreateCollection(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass)
            {
                return new TRS2DImageChartValues(AOwner, ValueClass);
            }
        }
        #endregion Constructors initializers
    }
}
namespace SolriRio.Charts
{
    [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSCharts")]
    public partial class TRSDefaultShape : TRSChartPointInfo
    {
        protected internal T2DTextAlignment FAlignment;
        protected internal TFont FFont;

        /// <summary>   Gets or sets the alignment. </summary>
        /// <value> The alignment. </value>
        [System.ComponentModel.DefaultValueAttribute(T2DTextAlignment.taCentered)]
        [System.ComponentModel.BrowsableAttribute(true)]
        public T2DTextAlignment Alignment
        {
            get
            {
                return FAlignment;
            }
            set
            {
                SetAlignment(value);
            }
        }

        /// <summary>   Sets an alignment. </summary>
        /// <param name="Value">    [in] The value. </param>
        internal void SetAlignment(T2DTextAlignment Value)
        {
            // Changed fires only on a real change, so setting the same alignment again sends no
            // change notification.
            if (Alignment != Value)
            {
                FAlignment = Value;
                Changed();
            }
        }

        /// <summary>   Gets the font. </summary>
        /// <value> The font. </value>
        [System.ComponentModel.BrowsableAttribute(true)]
        public TFont Font
        {
            get
            {
                return FFont;
            }
            set
            {
                SetFont(value);
            }
        }

        /// <summary>   Sets the font. </summary>
        /// <param name="Value">    [in] The value. </param>
        internal void SetFont(TFont Value)
        {
            // Copies into the owned FFont rather than replacing it. The OnChange hook from
            // InitializeEvents therefore stays attached, and the caller keeps its own font.
            FFont.Assign(Value);
        }

        /// <summary>   Assign to. </summary>
        /// <param name="Dest"> Destination for the. </param>
        protected internal override void AssignTo(MarshalByRefObject Dest)
        {
            // A shape value takes size, style, brush, pen, alignment and font. Any other
            // destination is handled by the base.
            if (Dest is TRSShapeChartValue)
            {
                (Dest as TRSShapeChartValue).Height = Height;
                (Dest as TRSShapeChartValue).Width = Width;
                (Dest as TRSShapeChartValue).Style = Style;
                (Dest as TRSShapeChartValue).Brush = Brush;
                (Dest as TRSShapeChartValue).Pen = Pen;
                (Dest as TRSShapeChartValue).Alignment = Alignment;
                (Dest as TRSShapeChartValue).Font = Font;
                (Dest as TRSShapeChartValue).Brush = Brush;
                (Dest as TRSShapeChartValue).Pen = Pen;
            }
            else
            {
                base.AssignTo(Dest);
            }
        }

        /// <summary>   Initializes this object. </summary>
        protected internal override void Initialize()
        {
            base.Initialize();
            // Defaults set after base.Initialize: a 25 x 25 shape, a new font and centred text.
            Width = 25;
            Height = 25;
            FFont = new TFont();
            // Must match the DefaultValueAttribute on Alignment, which declares taCentered.
            FAlignment = T2DTextAlignment.taCentered;
        }

        /// <summary>   Initializes the events. </summary>
        protected internal override void InitializeEvents()
        {
            base.InitializeEvents();
            // Needs FFont, which Initialize creates. Font changes then reach the owner through
            // SenderChanged.
            Font.OnChange = SenderChanged;
        }

        /// <summary>   Copies the properties of the source. </summary>
        /// <param name="Source">   [in,out] Source for the. </param>
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TRSDefaultShape)
            {
                // Writes the field directly, so copying from another default shape fires no
                // Changed for the alignment. The branch below uses the properties instead.
                FAlignment = (Source as TRSDefaultShape).Alignment;
                FFont.Assign((Source as TRSDefaultShape).Font);
            }
            else if (Source is TRSShapeChartValue)
            {
                // The value holds width and height as doubles while this class keeps integers, so
                // they are rounded to whole pixels, for example 24.6 to 25.
                Height = (Int32)Round((Source as TRSShapeChartValue).Height);
                Width = (Int32)Round((Source as TRSShapeChartValue).Width);
                Style = (Source as TRSShapeChartValue).Style;
                Brush = (Source as TRSShapeChartValue).Brush;
                Pen = (Source as TRSShapeChartValue).Pen;
                Alignment = (Source as TRSShapeChartValue).Alignment;
                Font = (Source as TRSShapeChartValue).Font;
                Brush = (Source as TRSShapeChartValue).Brush;
                Pen = (Source as TRSShapeChartValue).Pen;
            }

            // Always runs after either branch, so the base copies its own properties for every
            // source type.
            base.Assign(Source);
        }

        /// <summary>   Releases the unmanaged resources used by this object and may optionally release the managed
        ///             resources.. </summary>
        public override void Dispose()
        {
            // Disposed_ makes a second Dispose do nothing, so the font is freed only once. The
            // font is freed before the base is disposed.
            if (!Disposed_)
            {
                Font.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        #region Constructors initializers

        public TRSDefaultShape(TRSCustomPointChart AOwner) : base(AOwner)
        {
        }

        public TRSDefaultShape()
        {
        }

        static TRSDefaultShape()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class DefaultShapeFactory : TRSChartPointInfo.ChartPointInfoFactory
        {
            public new static DefaultShapeFactory instance;
            public DefaultShapeFactory()
            {
                FInstanceTypeHandle = typeof(TRSDefaultShape).TypeHandle;
                FClassParent = TRSChartPointInfo.ChartPointInfoFactory.instance;
            }

            static DefaultShapeFactory()
            {
                instance = new TRSDefaultShape.DefaultShapeFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRSDefaultShape).TypeHandle);
            }

            /// <summary>   Creates an instance. </summary>
            /// <param name="AOwner">   The owner. </param>
            /// <returns>   An Object. </returns>
            public override Object CreateInstance(TRSCustomPointChart AOwner)
            {
                return new TRSDefaultShape(AOwner);
            }

            /// <summary>   Creates an instance. </summary>
            /// <returns>   An Object. </returns>
            public override Object CreateInstance()
            {
                return new TRSDefaultShape();
            }
        }
        #endregion Constructors initializers
    }
}
namespace SolriRio.Charts
{
    [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSCharts")]
    public partial class TRSShapeChartValues : TRS2DImageChartValues
    {
        protected internal int FWidthDim;
        protected internal int FHeightDim;

        /// <summary>   Gets the item. </summary>
        /// <param name="Index"> Zero-based index of the item. </param>
        /// <returns>   The item. </returns>
        internal TRSShapeChartValue GetItem(Int32 Index)
        {
            return base[Index] as TRSShapeChartValue;
        }

        /// <summary>   Sets the item. </summary>
        /// <param name="Index">    Zero-based index of the item. </param>
        /// <param name="Value">    [in] The value. </param>
        internal void SetItem(Int32 Index, TRSShapeChartValue Value)
        {
            base[Index] = Value;
        }

        /// <summary>   Gets the height dimension. </summary>
        /// <value> The height dimension. </value>
        [System.ComponentModel.BrowsableAttribute(false)]
        public Int32 HeightDim
        {
            get
            {
                return FHeightDim;
            }
        }

        /// <summary>   Gets the width dimension. </summary>
        /// <value> The width dimension. </value>
        [System.ComponentModel.BrowsableAttribute(false)]
        public Int32 WidthDim
        {
            get
            {
                return FWidthDim;
            }
        }

        /// <summary>   Sets the meta data. </summary>
        /// <param name="MetaData"> Information describing the meta. </param>
        /// <param name="Value">    The value. </param>
        /// <param name="Dimension"></param>
        protected internal override void SetMetaData(TValueMetaData MetaData, TRSChartValue Value, Int32 Dimension)
        {
            base.SetMetaData(MetaData, Value, Dimension);
            // The base runs first, and these branches then overwrite its X and Y maximum with the
            // shape's far edge. X 10 with Width 5 gives 15 on X, and Y 2 with Height 4 gives 6 on
            // Y. The width and height dimensions keep the base's maximum.
            if (MetaData.HasFlag(TValueMetaData.mdMaximum))
            {
                if (Dimension == XDim)
                {
                    checked
                    {
                        FMaxValue[XDim] = (Value[XDim] + Value[WidthDim]).RSCheckFinite();
                    }
                }
                else if (Dimension == YDim)
                {
                    checked
                    {
                        FMaxValue[YDim] = (Value[YDim] + Value[HeightDim]).RSCheckFinite();
                    }
                }
            }
        }

        /// <summary>   Gets the value dim maximum. </summary>
        /// <param name="Value">    The value. </param>
        /// <param name="Dimension"></param>
        /// <returns>   The value dim maximum. </returns>
        protected internal override Double GetValueDimMaximum(TRSChartValue Value, Int32 Dimension)
        {
            // Same far-edge rule per value: X + Width for X and Y + Height for Y, each checked by
            // RSCheckFinite. Other dimensions use the base.
            if (Dimension == XDim)
                return (Value[XDim] + Value[WidthDim]).RSCheckFinite();
            else if (Dimension == YDim)
                return (Value[YDim] + Value[HeightDim]).RSCheckFinite();
            else
                return base.GetValueDimMaximum(Value, Dimension);
        }

        #region Constructors initializers

        public TRSShapeChartValues(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass) : base(AOwner, ValueClass)
        {
            // Each value has four dimensions: X, Y, width in slot 2 and height in slot 3. WidthDim
            // and HeightDim have no setter, so any code that builds value arrays must follow this
            // layout.
            NumDimensions = 4;
            FWidthDim = 2;
            FHeightDim = 3;
        }

        static TRSShapeChartValues()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class ShapeChartValuesFactory : TRS2DImageChartValues.ImageChartValuesFactory
        {
            public new static ShapeChartValuesFactory instance;
            public ShapeChartValuesFactory()
            {
                FInstanceTypeHandle = typeof(TRSShapeChartValues).TypeHandle;
                FClassParent = TRS2DImageChartValues.ImageChartValuesFactory.instance;
            }

            static ShapeChartValuesFactory()
            {
                instance = new TRSShapeChartValues.ShapeChartValuesFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRSShapeChartValues).TypeHandle);
            }

            /// <summary>   Creates the collection. </summary>
            /// <param name="AOwner">   The owner. </param>
            /// <param name="ValueClass">   The value class. </param>
            /// <returns>   An Object. </returns>
            public override Object CreateCollection(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass)
            {
                return new TRSShapeChartValues(AOwner, ValueClass);
            }
        }
        #endregion Constructors initializers

        /// <summary>   Adds this object. </summary>
        /// <returns>   A TRSShapeChartValue. </returns>
        public TRSShapeChartValue Add()
        {
            return base.Add() as TRSShapeChartValue;
        }

        /// <summary>   Adds. </summary>
        /// <param name="X">        The x coordinate. </param>
        /// <param name="Caption">  (Optional) [in,opt] The caption. </param>
        /// <param name="Color">    (Optional) The color. </param>
        /// <param name="ImageIndex">   (Optional) Zero-based index of the image. </param>
        /// <returns>   A TRSShapeChartValue. </returns>
        public new TRSShapeChartValue Add(Double X, [Optional][DefaultParameterValue("")] [TCaption] String Caption, [Optional][DefaultParameterValue((TColor)(-1))] TColor Color, [Optional][DefaultParameterValue(-1)] Int32 ImageIndex)
        {
            return base.Add(X, Caption, Color, ImageIndex) as TRSShapeChartValue;
        }

        /// <summary>   Adds. </summary>
        /// <param name="X">        The x coordinate. </param>
        /// <param name="Y">        The y coordinate. </param>
        /// <param name="Caption">  (Optional) [in,opt] The caption. </param>
        /// <param name="Color">    (Optional) The color. </param>
        /// <param name="ImageIndex">   (Optional) Zero-based index of the image. </param>
        /// <returns>   A TRSShapeChartValue. </returns>
        public new TRSShapeChartValue Add(Double X, Double Y, [Optional][DefaultParameterValue("")] [TCaption] String Caption, [Optional][DefaultParameterValue((TColor)(-1))] TColor Color, [Optional][DefaultParameterValue(-1)] Int32 ImageIndex)
        {
            BeginUpdate();
            try
            {
                // Only X and Y are passed, so width and height do not come from the arguments.
                var V = Add(new Double[] { X, Y }, Caption, Color) as TRSShapeChartValue;
                V.ImageIndex = ImageIndex;
                return V;
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>   Adds. </summary>
        /// <param name="ARect">    The rectangle. </param>
        /// <param name="Style">    (Optional) [in,opt] The style. </param>
        /// <param name="Caption">  (Optional) [in,opt] The caption. </param>
        /// <param name="Color">    (Optional) The color. </param>
        /// <param name="ImageIndex">   (Optional) Zero-based index of the image. </param>
        /// <returns>   A TRSShapeChartValue. </returns>
        public TRSShapeChartValue Add(TRSRect ARect, [Optional][DefaultParameterValue(TRSShapeStyle.ssRectangle)] TRSShapeStyle Style, [Optional][DefaultParameterValue("")] [TCaption] String Caption, [Optional][DefaultParameterValue((TColor)(-1))] TColor Color, [Optional][DefaultParameterValue(-1)] Int32 ImageIndex)
        {
            // Same update bracket; EndUpdate runs even if setting Style or ImageIndex throws.
            BeginUpdate();
            try
            {
                // The rect fields fill the four dimensions in order. Left and Top become X and Y,
                // while Right and Bottom land in WidthDim and HeightDim, where they are read as
                // width and height.
                var V = base.Add(new Double[] { ARect.Left, ARect.Top, ARect.Right, ARect.Bottom }, Caption, Color) as TRSShapeChartValue;
                // Style and ImageIndex are set after base.Add returns, so these arguments win over
                // what the new item received while it was being added.
                V.Style = Style;
                V.ImageIndex = ImageIndex;
                return V;
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>   Searches for the first item identifier. </summary>
        /// <param name="ID">   The identifier. </param>
        /// <returns>   The found item identifier. </returns>
        public new TRSShapeChartValue FindItemID(Int32 ID)
        {
            return base.FindItemID(ID) as TRSShapeChartValue;
        }

        /// <summary>   Gets the enumerator. </summary>
        /// <returns>   The enumerator. </returns>
        public new TRSShapeChartValuesEnumerator GetEnumerator()
        {
            return new TRSShapeChartValuesEnumerator(this);
        }

        /// <summary>   Inserts the given Index. </summary>
        /// <param name="Index">    Zero-based index of the. </param>
        /// <returns>   A TRSShapeChartValue. </returns>
        public new TRSShapeChartValue Insert(Int32 Index)
        {
            return base.Insert(Index) as TRSShapeChartValue;
        }

        /// <summary>
        /// Gets or sets the <see cref="Items"/> with the specified index.
        /// </summary>
        /// <value>
        /// The <see cref="Items"/>.
        /// </value>
        /// <param name="Index">    Zero-based index of the item. </param>
        /// <returns>   The item. </returns>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public new TRSShapeChartValue this[Int32 Index]
        {
            get => GetItem(Index);
            set => SetItem(Index, value);
        }
    }
}
namespace SolriRio.Charts
{
    [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSCharts")]
    public partial class TRSShapeChart : TRSCustomPointChart
    {
        /// <summary>   Gets or sets the image list. </summary>
        /// <value> The image list. </value>
        [System.ComponentModel.BrowsableAttribute(true)]
        public new TImageList ImageList
        {
            get
            {
                return base.ImageList;
            }
            set
            {
                base.ImageList = value;
            }
        }

        /// <summary>   Gets or sets the default shape. </summary>
        /// <value> The default shape. </value>
        [System.ComponentModel.BrowsableAttribute(true)]
        public TRSDefaultShape DefaultShape
        {
            get
            {
                return GetDefaultShape();
            }
            set
            {
                SetDefaultShape(value);
            }
        }

        /// <summary>   Sets the default shape. </summary>
        /// <param name="Value">    [in] The value. </param>
        internal void SetDefaultShape(TRSDefaultShape Value)
        {
            PointsInfo = Value;
        }

        /// <summary>   Gets the default shape. </summary>
        /// <returns>   The default shape. </returns>
        internal TRSDefaultShape GetDefaultShape()
        {
            // Null when PointsInfo holds something other than a TRSDefaultShape.
            return PointsInfo as TRSDefaultShape;
        }

        public new TRSShapeChartValues Values
        {
            get
            {
                return GetValues();
            }
            [param: In]
            set
            {
                SetValues(value);
            }
        }

        /// <summary>   Gets the values. </summary>
        /// <returns>   The values. </returns>
        internal TRSShapeChartValues GetValues()
        {
            return base.Values as TRSShapeChartValues;
        }

        /// <summary>   Determine if we should values stored. </summary>
        /// <returns>   True if values stored, false if not. </returns>
        public bool stored_Values()
        {
            return IsValuesStored();
        }

        /// <summary>   Sets the values. </summary>
        /// <param name="Value">    [in] The value. </param>
        internal void SetValues(TRSShapeChartValues Value)
        {
            base.Values = Value;
        }

        /// <summary>   Creates the chart values. </summary>
        /// <returns>   The new chart values. </returns>
        protected internal override TRSChartValues CreateChartValues()
        {
            // Hooks ValueNotify so every value added to the collection starts from DefaultShape.
            var Result = new TRSShapeChartValues(this, TRSShapeChartValue.ShapeChartValueFactory.instance);
            Result.set_OnNotify(ValueNotify);
            return Result;
        }

        /// <summary>   Gets the shape rect. </summary>
        /// <param name="ARect">    The rectangle. </param>
        /// <param name="Value">    The value. </param>
        /// <returns>   The shape rect. </returns>
        protected internal TRect GetShapeRect(TRect ARect, TRSShapeChartValue Value)
        {
            // The vertical offset is added to Y and to Y + Height alike, so the whole shape shifts
            // by it while X stays where it is.
            var OffsetPoint = GetAdjOffsetVertical();
            // MaxPoint is the left edge and MinPoint the pixel of Y; the swap below reuses
            // MinPoint as the bottom edge.
            var MaxPoint = HorizontalAxis.AxisToPixel(Value.X, ARect);
            var MinPoint = VerticalAxis.AxisToPixel((OffsetPoint + Value.Y).RSCheckFinite(), ARect);
            // Left is the pixel of X, Top the pixel of Y, Right the pixel of X + Width and Bottom
            // the pixel of Y + Height, each sum passing RSCheckFinite first. For example, X 2 and
            // Width 3 span axis values 2 to 5.
            var Result = Rect(MaxPoint, MinPoint, HorizontalAxis.AxisToPixel((Value.X + Value.Width).RSCheckFinite(), ARect), VerticalAxis.AxisToPixel((OffsetPoint + Value.Y + Value.Height).RSCheckFinite(), ARect));
            // When the pixel for Y + Height comes out smaller than the one for Y, as on a canvas
            // whose Y grows downward, Top ends up below Bottom. The swap restores Top ≤ Bottom:
            // with MinPoint 200 and the Y + Height pixel 150, the rect goes from 200..150 to
            // 150..200. Only the vertical edges are reordered here.
            if (Result.Top > Result.Bottom)
            {
                Result.Top = Result.Bottom;
                Result.Bottom = MinPoint;
            }

            return Result;
        }

        /// <summary>   Draw the shape. </summary>
        /// <param name="Canvas">   The canvas. </param>
        /// <param name="ARect">    The rectangle. </param>
        /// <param name="Value">    The value. </param>
        protected internal virtual void DrawShape(TCanvas Canvas, TRect ARect, TRSShapeChartValue Value)
        {
            var Rect = GetShapeRect(ARect, Value);
            // The shadow is drawn only when the chart does not hide shadows, has a Parent, and
            // that Parent's shadow is visible.
            if (!Options.HasFlag(TChartOptions.coHideShadow) && Parent != null && Parent.ChartShadow.Visible)
            {
                Parent.ChartShadow.Draw(Canvas, Rect, Value.Style);
                // The shape and its label then use the rect NonShadowRect returns, not the full
                // shape rect.
                Rect = Parent.ChartShadow.NonShadowRect(Rect);
            }

            // The TCanvas Brush, Pen and Font setters copy the assigned objects. The color changes
            // below therefore affect the canvas only, not the value's own brush.
            Canvas.Brush = Value.Brush;
            Canvas.Pen = Value.Pen;
            Canvas.Font = Value.Font;
            // Fill color priority: the selection color first, then the value's own color when
            // coColorEachPoint is set, otherwise the chart's Color.
            if (Value.Selected)
            {
                Canvas.Brush.Color = SelectionColor;
            }
            else if (Options.HasFlag(TChartOptions.coColorEachPoint))
            {
                Canvas.Brush.Color = Value.Color;
            }
            else
            {
                Canvas.Brush.Color = Color;
            }

            // The last argument is one twentieth of the rect width and never below 1: 100 pixels
            // give 5, and 15 pixels give 1. Abs keeps it positive when Right lies left of Left.
            SolriRio.Common.Units.RSGraphics.DrawShape(Canvas, Rect, ImageList, Value.ImageIndex, Value.Style, PointsInfo.DefaultStyle, true, clBtnHighlight, clBtnShadow, MaxIntValue(new Int32[] { Abs(Rect.Right - Rect.Left) / 20, 1 }));
            if (Options.HasFlag(TChartOptions.coLabelEachPoint))
            {
                DrawLabel(Canvas, Value, Rect);
            }
        }

        /// <summary>   Internal draw. </summary>
        /// <param name="Canvas">   [in] The canvas. </param>
        /// <param name="ARect">    The rectangle. </param>
        protected internal override void InternalDraw(TCanvas Canvas, TRect ARect)
        {
            // The chart-level font, brush and pen are set first; DrawShape then applies each
            // value's own.
            Canvas.Font = Font;
            Canvas.Brush = Brush;
            Canvas.Pen = Pen;
            // FirstIndex and LastIndex are both inclusive, and hidden values are skipped.
            for (var Index = FirstIndex; Index <= LastIndex; Index++)
            {
                if (Values[Index].Visible)
                {
                    DrawShape(Canvas, ARect, Values[Index] as TRSShapeChartValue);
                }
            }
        }

        /// <summary>   Creates the points information. </summary>
        /// <returns>   The new points information. </returns>
        protected internal override TRSChartPointInfo CreatePointsInfo()
        {
            var Result = new TRSDefaultShape();
            // Changes to the default shape reach the chart through SenderChanged.
            Result.set_OnChange(SenderChanged);
            return Result;
        }

        /// <summary>   Initializes the chart. </summary>
        protected internal override void InitializeChart()
        {
            base.InitializeChart();
            // Runs after the base defaults: turns coLabelEachPoint on and clears
            // coAllowSingleValue. The arithmetic goes through Byte, so only option bits that fit
            // in 8 bits survive.
            SetOptions((TChartOptions)((Byte)((Byte)(Options | TChartOptions.coLabelEachPoint) & ~(Byte)TChartOptions.coAllowSingleValue)));
        }

        /// <summary>   Applies the default shape to each added value. </summary>
        /// <param name="Item">     The value. </param>
        /// <param name="Action">   The notification. </param>
        protected internal virtual void ValueNotify(TRSChartValue Item, TCollectionNotification Action)
        {
            if (Action == TCollectionNotification.cnAdded)
            {
                // Only additions are handled here, so values already present keep their settings
                // when DefaultShape changes later.
                Item.Assign(DefaultShape);
            }
        }

        /// <summary>   Draw.</summary>
        /// <param name="Canvas">   [in] The canvas. </param>
        /// <param name="Value">    [in] The value. </param>
        /// <param name="ARect">    [in] The rectangle. </param>
        public override void DrawLabel(TCanvas Canvas, TRSChartValue Value, TRect ARect)
        {
            // 0x8010 is the base set that every alignment keeps. The cases add one vertical bit
            // (0x4 for centre rows, 0x8 for bottom rows, none for top) and one horizontal bit (0x1
            // for centre columns, 0x2 for right, none for left). For example, taBottomRight gives
            // 0x801A.
            UInt32 Flags = 0x8010u;
            // An alignment not listed adds nothing and is drawn with the base flags, like
            // taTopLeft. The cast yields null for a value that is not a TRSShapeChartValue, and
            // reading Alignment then throws.
            switch ((Value as TRSShapeChartValue).Alignment)
            {
                case T2DTextAlignment.taTopLeft:
                    break;
                case T2DTextAlignment.taCenterLeft:
                    Flags |= 0x4u;
                    break;
                case T2DTextAlignment.taBottomLeft:
                    Flags |= 0x8u;
                    break;
                case T2DTextAlignment.taTopCenter:
                    Flags |= 0x1u;

                    break;
                case T2DTextAlignment.taCentered:
                    Flags |= 0x4u | 0x1u;

                    break;
                case T2DTextAlignment.taBottomCenter:
                    Flags |= 0x8u | 0x1u;
                    break;
                case T2DTextAlignment.taTopRight:
                    Flags |= 0x2u;
                    break;
                case T2DTextAlignment.taCenterRight:
                    Flags |= 0x4u | 0x2u;
                    break;
                case T2DTextAlignment.taBottomRight:
                    Flags |= 0x8u | 0x2u;
                    break;
            }

            // ARect is the rect DrawShape passes, taken after any shadow adjustment, so the text
            // is aligned to the drawn shape.
            DrawTextLabel(Canvas, FormatValue(Value, ValueLabelStyle), Flags, ARect);
        }

        #region Constructors initializers

        public TRSShapeChart(Component AOwner) : base(AOwner)
        {
        }

        static TRSShapeChart()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class ShapeChartFactory : TRSCustomPointChart.PointChartClassFactory
        {
            public new static ShapeChartFactory instance;
            public ShapeChartFactory()
            {
                FInstanceTypeHandle = typeof(TRSShapeChart).TypeHandle;
                FClassParent = TRSCustomPointChart.PointChartClassFactory.instance;
            }

            static ShapeChartFactory()
            {
                instance = new TRSShapeChart.ShapeChartFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRSShapeChart).TypeHandle);
            }

            /// <summary>   Creates an instance. </summary>
            /// <param name="AOwner">   The owner. </param>
            /// <returns>   An Object. </returns>
            public override Object CreateInstance(Component AOwner)
            {
                return new TRSShapeChart(AOwner);
            }
        }
        #endregion Constructors initializers
    }
}
namespace SolriRio.Charts
{
    [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSCharts")]
    public partial class TRSEQChartValues : TRSChartValues
    {
        protected internal int FValueDim;
        protected internal int FHighDim;

        /// <summary>   Gets the value dim. </summary>
        /// <value> The value dim. </value>
        [System.ComponentModel.BrowsableAttribute(false)]
        public Int32 ValueDim
        {
            get
            {
                return FValueDim;
            }
        }

        /// <summary>   Gets the high dim. </summary>
        /// <value> The high dim. </value>
        [System.ComponentModel.BrowsableAttribute(false)]
        public Int32 HighDim
        {
            get
            {
                return FHighDim;
            }
        }

        /// <summary>   Gets the item. </summary>
        /// <param name="Index"> Zero-based index of the item. </param>
        /// <returns>   The item. </returns>
        internal TRSEQChartValue GetItem(Int32 Index)
        {
            return base[Index] as TRSEQChartValue;
        }

        /// <summary>   Sets the item. </summary>
        /// <param name="Index">    Zero-based index of the item. </param>
        /// <param name="Value">    [in] The value. </param>
        internal void SetItem(Int32 Index, TRSEQChartValue Value)
        {
            base[Index] = Value;
        }

        /// <summary>   Gets the axis maximum. </summary>
        /// <param name="Dimension">    The dimension. </param>
        /// <returns>   The axis maximum. </returns>
        public override Double GetAxisMaximum(Int32 Dimension)
        {
            var Result = base.GetAxisMaximum(Dimension);
            // With no TRSEQChart owner (Owner() is null for any other owner), the base result is
            // returned unchanged.
            if (Owner() != null)
            {
                if (Owner().Orientation == TBarOrientation.boVertical)
                {
                    if (Dimension == 0)
                    {
                        // In vertical orientation dimension 0 takes the base range of dimension 2
                        // widened by half a unit, so a maximum of 4 becomes 4.5 and there is room
                        // past the last entry.
                        Result = (base.GetAxisMaximum(2) + 0.5).RSCheckFinite();
                    }
                    else if (Dimension == 1)
                    {
                        // The value axis uses the owner's Max, not the data.
                        Result = Owner().Max;
                    }
                }
                else if (Dimension == 1)
                {
                    // Horizontal orientation swaps the roles: dimension 1 takes the padded range
                    // and dimension 0 the owner's Max.
                    Result = (base.GetAxisMaximum(2) + 0.5).RSCheckFinite();
                }
                else if (Dimension == 0)
                {
                    Result = Owner().Max;
                }
            }

            return Result;
        }

        /// <summary>   Gets the axis minimum. </summary>
        /// <param name="Dimension">    The dimension. </param>
        /// <returns>   The axis minimum. </returns>
        public override Double GetAxisMinimum(Int32 Dimension)
        {
            var Result = base.GetAxisMinimum(Dimension);
            if (Owner() != null)
            {
                if (Owner().Orientation == TBarOrientation.boVertical)
                {
                    if (Dimension == 0)
                    {
                        // Half a unit below the base minimum of dimension 2, so 0 becomes -0.5.
                        Result = (base.GetAxisMinimum(2) - 0.5).RSCheckFinite();
                    }
                    else if (Dimension == 1)
                    {
                        // The lower bound of the value axis comes from the owner's Min. The
                        // horizontal branches mirror this with the dimensions swapped.
                        Result = Owner().Min;
                    }
                }
                else if (Dimension == 1)
                {
                    Result = (base.GetAxisMinimum(2) - 0.5).RSCheckFinite();
                }
                else if (Dimension == 0)
                {
                    Result = Owner().Min;
                }
            }

            return Result;
        }

        /// <summary>   Owners this object. </summary>
        /// <returns>   A TRSEQChart. </returns>
        public TRSEQChart Owner()
        {
            // Null when the owner is not a TRSEQChart; the axis methods check for that case.
            return base.Owner() as TRSEQChart;
        }

        /// <summary>   Resets the high. </summary>
        public void ResetHigh()
        {
            // Calls ResetHigh on each value in index order; an empty collection does nothing.
            for (var Index = 0; Index <= Count - 1; Index++)
            {
                this[Index].ResetHigh();
            }
        }

        #region Constructors initializers

        public TRSEQChartValues(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass) : base(AOwner, ValueClass)
        {
            // Two dimensions per value: ValueDim 0 holds the value and HighDim 1 the high.
            NumDimensions = 2;
            FValueDim = 0;
            FHighDim = 1;
        }

        static TRSEQChartValues()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class EQChartValuesFactory : TRSChartValues.ClassFactory
        {
            public new static EQChartValuesFactory instance;
            public EQChartValuesFactory()
            {
                FInstanceTypeHandle = typeof(TRSEQChartValues).TypeHandle;
                FClassParent = TRSChartValues.ClassFactory.instance;
            }

            static EQChartValuesFactory()
            {
                instance = new TRSEQChartValues.EQChartValuesFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRSEQChartValues).TypeHandle);
            }

            /// <summary>   Creates the collection. </summary>
            /// <param name="AOwner">   The owner. </param>
            /// <param name="ValueClass">   The value class. </param>
            /// <returns>   An Object. </returns>
            public override Object CreateCollection(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass)
            {
                return new TRSEQChartValues(AOwner, ValueClass);
            }
        }
        #endregion Constructors initializers

        /// <summary>   Adds this object. </summary>
        /// <returns>   A TRSEQChartValue. </returns>
        public TRSEQChartValue Add()
        {
            // Value and high both start at 0, with an empty caption and color -1.
            return base.Add(new Double[] { 0, 0 }, "", (TColor)(-1)) as TRSEQChartValue;
        }

        /// <summary>   Adds. </summary>
        /// <param name="Value">    The value. </param>
        /// <param name="Caption">  (Optional) [in,opt] The caption. </param>
        /// <param name="Color">    (Optional) The color. </param>
        /// <returns>   A TRSEQChartValue. </returns>
        public TRSEQChartValue Add(Double Value, [Optional][DefaultParameterValue("")] [TCaption] String Caption, [Optional][DefaultParameterValue((TColor)(-1))] TColor Color)
        {
            // The high starts equal to the value, so Add(7) stores {7, 7}.
            return base.Add(new Double[] { Value, Value }, Caption, Color) as TRSEQChartValue;
        }

        /// <summary>   Adds. </summary>
        /// <param name="Value">    The value. </param>
        /// <param name="High">     The high. </param>
        /// <param name="Caption">  (Optional) [in,opt] The caption. </param>
        /// <param name="Color">    (Optional) The color. </param>
        /// <returns>   A TRSEQChartValue. </returns>
        public TRSEQChartValue Add(Double Value, Double High, [Optional][DefaultParameterValue("")] [TCaption] String Caption, [Optional][DefaultParameterValue((TColor)(-1))] TColor Color)
        {
            return base.Add(new Double[] { Value, High }, Caption, Color) as TRSEQChartValue;
        }

        /// <summary>   Searches for the first item identifier. </summary>
        /// <param name="ID">   The identifier. </param>
        /// <returns>   The found item identifier. </returns>
        public new TRSEQChartValue FindItemID(Int32 ID)
        {
            return base.FindItemID(ID) as TRSEQChartValue;
        }

        /// <summary>   Gets the enumerator. </summary>
        /// <returns>   The enumerator. </returns>
        public new TRSEQChartValuesEnumerator GetEnumerator()
        {
            return new TRSEQChartValuesEnumerator(this);
        }

        /// <summary>   Inserts the given Index. </summary>
        /// <param name="Index">    Zero-based index of the. </param>
        /// <returns>   A TRSEQChartValue. </returns>
        public new TRSEQChartValue Insert(Int32 Index)
        {
            return base.Insert(Index) as TRSEQChartValue;
        }

        /// <summary>
        /// Gets or sets the <see cref="Items"/> with the specified index.
        /// </summary>
        /// <value>
        /// The <see cref="Items"/>.
        /// </value>
        /// <param name="Index">    Zero-based index of the item. </param>
        /// <returns>   The item. </returns>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public new TRSEQChartValue this[Int32 Index]
        {
            get => GetItem(Index);
            set => SetItem(Index, value);
        }
    }
}
