/*
 * Extends the line chart so that each visible value in the drawn range also gets a marker, drawn
 * after the lines or areas so it sits on top. The marker's size, brush, pen, style and visibility
 * come from a TRSChartPointInfo that this chart creates and frees. An optional image list supplies
 * images by each value's ImageIndex. InternalDraw centres a rectangle of the marker's size on each
 * value's pixel and passes it to DrawPoint, which draws the shadow, the marker and the label. The
 * chart's colour is read and written as the markers' brush colour, and the options, unlike the
 * line chart's, keep coColorEachPoint.
 */
namespace SolriRio.Charts
{
    #region Used Types

    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    using Borland.Delphi;
    #endregion

    /// <summary> Abstract ancestor for specialized point chart classes for 2D charts.
    /// </summary>
    #region Dfm Attribute

    [TUnitName("SolriRio.Charts.RSCharts")]
    #endregion

    #region ObjectPascal Declaration

    // TRSCustomPointChart = class(TRSCustomLineChart)
    public partial class TRSCustomPointChart : TRSCustomLineChart
    {
        /// <summary>
        /// Watched through FreeNotification, so Notification clears it when the list is removed.
        /// </summary>
        protected internal Borland.Vcl.TImageList FImageList;
        /// <summary>
        /// Owned by this chart: it is created in InitializeChart, assigned into rather than
        /// replaced, and freed in Dispose.
        /// </summary>
        protected internal TRSChartPointInfo FPointsInfo;

        #region Internal Access to Properties

        // function GetValues: TRS2DImageChartValues;
        internal TRS2DImageChartValues GetValues()
        {
            TRS2DImageChartValues Result;
            Result = base.Values as TRS2DImageChartValues;
            return Result;
        }

        // procedure SetValues(Value: TRS2DImageChartValues);
        internal void SetValues (
            [In] TRS2DImageChartValues Value)
        {
            base.Values = Value;
        }

        // procedure SetImageList(Value: TImageList);
        internal void SetImageList (
            [In] Borland.Vcl.TImageList Value)
        {
            // Switching lists moves the free notification from the old list to the new one and
            // copies the new list's image size into the marker size. Assigning null leaves the
            // previous marker size in place.
            if (!Equals(Value, ImageList))
            {
                if (ImageList != null)
                    ImageList.RemoveFreeNotification(this);
                FImageList = Value;
                if (ImageList != null)
                {
                    ImageList.FreeNotification(this);
                    PointsInfo.Height = ImageList.Height;
                    PointsInfo.Width = ImageList.Width;
                }
                Changed();
            }
        }

        // procedure SetPointsInfo(Value: TRSChartPointInfo);
        internal void SetPointsInfo (
            [In] TRSChartPointInfo Value)
        {
            // Copies the settings into the existing object, so the chart keeps its own instance.
            FPointsInfo.Assign(Value);
        }

        #endregion

        #region Protected Methods

        // function CreateChartValues: TRSChartValues; override;
        protected internal override TRSChartValues CreateChartValues()
        {
            TRSChartValues Result;
            Result = new TRS2DImageChartValues(this, TRS2DImageChartValue.Image2DChartValueFactory.instance);
            return Result;
        }

        // function CreatePointsInfo: TRSChartPointInfo; virtual;
        protected internal virtual TRSChartPointInfo CreatePointsInfo()
        {
            TRSChartPointInfo Result;
            Result = new TRSChartPointInfo(this);
            // Changes to the marker settings are routed to SenderChanged.
            Result.set_OnChange(SenderChanged);
            return Result;
        }

        // procedure Notification(AComponent: TComponent; Operation: TOperation); override;
        protected internal override void Notification (
            System.ComponentModel.Component AComponent,
            Borland.Vcl.TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            // When the watched image list is removed, the reference is cleared through the setter,
            // which also calls Changed.
            if (Operation == Borland.Vcl.TOperation.opRemove && Equals(AComponent, ImageList))
                ImageList = null;
        }

        // procedure DrawPoint(Canvas: TCanvas; ARect: TRect; Value: TRS2DImageChartValue); virtual;
        protected internal virtual void DrawPoint (
            [In] Borland.Vcl.TCanvas Canvas,
            Borland.Vcl.TRect ARect,
            TRS2DImageChartValue Value)
        {
            #region Body

            // The shadow is drawn first; ARect is then replaced by the shadow's NonShadowRect, and
            // the marker and label use that rectangle.
            if (((Options & TChartOptions.coHideShadow) == 0) && (Parent != null) && Parent.ChartShadow.Visible)
            {
                Parent.ChartShadow.Draw(Canvas, ARect, PointsInfo.Style);
                ARect = Parent.ChartShadow.NonShadowRect(ARect);
            }
            // Only the chart's font and pen and the points' brush are selected here: the line
            // chart's own drawing (line and labels of every value) runs once, in InternalDraw, not
            // inside each point.
            Canvas.Font = Font;
            Canvas.Brush = PointsInfo.Brush;
            Canvas.Pen = Pen;
            // The brush takes the selection colour first, then the value's own colour when the
            // chart has an owner and coColorEachPoint is set; otherwise the points' brush colour
            // stays.
            if (Value.Selected)
                Canvas.Brush.Color = SelectionColor;
            else if ((Borland.Vcl.TComponentHelper.get_Owner(this) != null) && ((Options & TChartOptions.coColorEachPoint) != 0))
                Canvas.Brush.Color = Value.Color;
            PointsInfo.DrawPoint(Canvas, ARect, ImageList, Value.ImageIndex);
            if ((Options & TChartOptions.coLabelEachPoint) != 0)
            {
                Borland.Vcl.TPoint P;
                P = Borland.Vcl.Units.Types.CenterPoint(ARect);
                // The label sits one text height of W above the marker's centre.
                DrawLabel(Canvas, Value, P.X, P.Y - Canvas.TextHeight("W"));
            }

            #endregion
        }

        // procedure InitializeChart; override;
        protected internal override void InitializeChart()
        {
            #region Body

            // PointsInfo is created before base.InitializeChart because GetColor and SetColor here
            // dereference it, so any colour access during base initialization finds it.
            FPointsInfo = CreatePointsInfo();
            base.InitializeChart();
            // Adds coAllowSingleValue through the Options setter, which in this class keeps it
            // unmasked.
            Options |= TChartOptions.coAllowSingleValue;

            #endregion
        }

        #endregion

        #region Overridden - Protected

        // function GetColor: TColor; override;
        protected internal override Borland.Vcl.TColor GetColor()
        {
            Borland.Vcl.TColor Result;
            // The chart colour is the markers' brush colour, so setting Color restyles the points,
            // not the line pen.
            Result = PointsInfo.Brush.Color;
            return Result;
        }

        // procedure SetColor(const Value: TColor); override;
        protected internal override void SetColor (
            [In] Borland.Vcl.TColor Value)
        {
            PointsInfo.Brush.Color = Value;
        }

        // procedure SetOptions(Value: TChartOptions); override;
        protected internal override void SetOptions (
            [In] TChartOptions Value)
        {
            // Point charts and their subclasses (shape, graph, chart in chart) draw each value in
            // its own colour, so coColorEachPoint is kept: the options are stored as the chart's
            // own, without the line charts' override, which strips it.
            if (Value != Options)
            {
                // Stored directly in FOptions without the line chart's masking. The parent, when
                // there is one, then updates its legend for this chart.
                FOptions = Value;
                if (Parent != null)
                    Parent.UpdateLegend(this);
                Changed();
            }
        }

        // procedure InternalDraw(Canvas: TCanvas; ARect: TRect); override;
        protected internal override void InternalDraw (
            [In] Borland.Vcl.TCanvas Canvas,
            Borland.Vcl.TRect ARect)
        {
            // One value is enough here. With exactly one, base.InternalDraw draws no line, so only
            // the marker appears.
            if ((Values.Count > 0) && (FirstIndex != -1))
            {
                // Lines or areas are drawn before the markers, so the markers cover them.
                base.InternalDraw(Canvas, ARect);
                if (PointsInfo.Visible)
                {
                    int XOffset;
                    int I;
                    int X;
                    int Y;
                    int Last;
                    #region Body

                    // Half sizes use integer division: a width of 9 gives XOffset 4 and a
                    // rectangle from X - 4 to X + 4, 8 pixels wide.
                    XOffset = PointsInfo.Width / 2;
                    int YOffset;
                    YOffset = PointsInfo.Height / 2;
                    Canvas.Brush = PointsInfo.Brush;
                    Canvas.Pen = PointsInfo.Pen;
                    double dOffset;
                    // Read once, outside the loop, and added to each Y as the line drawing does.
                    dOffset = GetAdjOffsetVertical();
                    Last = LastIndex;
                    for (I = FirstIndex; I <= Last; I++)
                    {
                        if (Values[I].Visible)
                        {
                            X = HorizontalAxis.AxisToPixel(Values[I].X, ARect);
                            Y = VerticalAxis.AxisToPixel(dOffset + Values[I].Y, ARect);
                            Borland.Vcl.TRect TempRect;
                            TempRect = Borland.Vcl.Units.Types.Rect(X - XOffset, Y - YOffset, X + XOffset, Y + YOffset);
                            DrawPoint(Canvas, TempRect, Values[I]);
                        }
                    }

                    #endregion
                }
            }
        }
        #endregion

        #region Public Properties

        // property PointsInfo: TRSChartPointInfo read FPointsInfo write SetPointsInfo;
        protected internal TRSChartPointInfo PointsInfo
        {
            get
            {
                TRSChartPointInfo Result;
                Result = FPointsInfo;
                return Result;
            }
            [param: In]
            set
            {
                SetPointsInfo(value);
            }
        }
        #endregion

        #region Public Methods

        // procedure Assign(Source: TPersistent); override;
        public override void Assign (
            System.MarshalByRefObject Source)
        {
            if (Source is TRSCustomPointChart)
            {
                // ImageList goes through its setter so the free notification moves to the source's
                // list. PointsInfo's setter copies the source's settings into this chart's own
                // object, and base.Assign then copies the line settings.
                ImageList = ((TRSCustomPointChart)Source).ImageList;
                PointsInfo = ((TRSCustomPointChart)Source).PointsInfo;
            }
            base.Assign(Source);
        }

        // destructor Destroy; override;
        public override void Dispose()
        {
            // Disposed_ makes a second call do nothing.
            if (!Disposed_)
            {
                // Clearing through the setter removes this chart's free notification from the list
                // before the chart goes away.
                ImageList = null;
                // This chart owns PointsInfo, so it frees it here.
                FPointsInfo.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }
        #endregion

        #region Published Properties

        #region Dfm Attribute

        [BrowsableAttribute(true)]
        #endregion

        // property ImageList: TImageList read FImageList write SetImageList;
        public Borland.Vcl.TImageList ImageList
        {
            get
            {
                Borland.Vcl.TImageList Result;
                Result = FImageList;
                return Result;
            }
            [param: In]
            set
            {
                SetImageList(value);
            }
        }

        // property Values: TRS2DImageChartValues read GetValues write SetValues
        //   stored IsValuesStored;
        public new TRS2DImageChartValues Values
        {
            get
            {
                TRS2DImageChartValues Result;
                Result = GetValues();
                return Result;
            }
            [param: In]
            set
            {
                SetValues(value);
            }
        }

        public bool stored_Values()
        {
            bool Result;
            Result = IsValuesStored();
            return Result;
        }
        #endregion

        #region Constructors

        // constructor Create(AOwner: TComponent); override;
        public TRSCustomPointChart(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        #endregion

        #region Initialize and Finalize
        static TRSCustomPointChart()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        #region ClassType Support

        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public partial class PointChartClassFactory : SolriRio.Charts.TRSCustomLineChart.LineChartClassFactory
        {
            /// <summary>
            /// Shared factory for the point chart class; its parent is the line chart's factory.
            /// </summary>
            public new static PointChartClassFactory instance;
            public PointChartClassFactory()
            {
                FInstanceTypeHandle = typeof(TRSCustomPointChart).TypeHandle;
                // The parent factory is the line chart one, following the class hierarchy.
                FClassParent = TRSCustomLineChart.LineChartClassFactory.instance;
            }

            static PointChartClassFactory()
            {
                instance = new TRSCustomPointChart.PointChartClassFactory();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSCustomPointChart).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                // Creates a point chart owned by AOwner.
                object __Result = new TRSCustomPointChart(AOwner);
                return __Result;
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
