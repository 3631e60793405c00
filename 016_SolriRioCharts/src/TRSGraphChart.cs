/*
 * Draws a graph as a shape chart: each value is a node placed by level, and its links are drawn as
 * arrows to other nodes. The values are sorted by their level dimension. Arrange relies on that
 * sort: it counts the nodes of each level, sizes a grid cell from the largest node plus
 * LevelGapPercent, and calls BuildLevel once per level to spread that level's nodes across the
 * layout in the chosen orientation. DrawShape paints a node and then its outgoing links. DrawLink
 * runs each arrow from a connection point on the source node's rectangle, through any bend points
 * given in axis units, to a point on the target's rectangle. New links take the chart's ArrowPen.
 * Changing the orientation rearranges the layout, and a change to the arrow pen reports through
 * SenderChanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
using SolriRio.Charts;
using SolriRio.Charts.Units;

namespace SolriRio.Charts
{
    [TUnitName("SolriRio.Charts.RSGraphCharts")]
    public partial class TRSGraphChart : TRSShapeChart
    {
        protected internal TRSChartOrientation FOrientation;
        /// <summary>
        /// Extra spacing as a percentage of the largest node size; the default of 50 makes each
        /// cell 1.5 times the largest node.
        /// </summary>
        protected internal int FLevelGapPercent;
        /// <summary>
        /// Owned by the chart and created in InitializeChart; each newly added link gets this pen
        /// in LinksNotify.
        /// </summary>
        protected internal TPen FArrowPen;

        internal TRSGraphChartValues GetValues()
        {
            // The cast uses `as`, so this yields null when the base Values is not a graph values
            // collection.
            TRSGraphChartValues result = base.Values as TRSGraphChartValues;
            return result;
        }
        internal void SetValues([In] TRSGraphChartValues Value)
        {
            base.Values = Value;
        }
        /// <summary>
        /// Only a real change updates the field, and then OrientationChanged lays the nodes out
        /// again.
        /// </summary>
        internal void SetOrientation([In] TRSChartOrientation Value)
        {
            if (Value != Orientation)
            {
                FOrientation = Value;
                OrientationChanged();
            }
        }
        internal void SetLevelGapPercent([In] int Value)
        {
            if (Value != LevelGapPercent)
            {
                FLevelGapPercent = Value;
                Changed();
            }
        }
        /// <summary>
        /// Copies the settings into the existing pen instead of replacing the object, so the
        /// OnChange handler hooked in InitializeChangeEvents stays attached.
        /// </summary>
        internal void SetArrowPen([In] TPen Value)
        {
            FArrowPen.Assign(Value);
        }

        protected internal override TRSChartValues CreateChartValues()
        {
            TRSChartValues result;
            result = new TRSGraphChartValues(this, TRSGraphChartValue.GraphChartValueFactory.Instance);
            // Value notifications from the new collection are routed to the chart's ValueNotify
            // handler.
            result.set_OnNotify(ValueNotify);
            return result;
        }

        /// <summary>
        /// Starts from the link's pen, and uses SelectionColor when the target node is selected.
        /// </summary>
        protected internal virtual void DrawLink([In] TCanvas Canvas, TRect ARect, TRSGraphChartLink Link)
        {
            Canvas.Pen = Link.Pen;
            if (Link.Value.Selected)
            {
                Canvas.Pen.Color = SelectionColor;
            }

            // The start point lies on the shape rectangle of the node that owns the link
            // collection; the end point lies on the target node's rectangle.
            TRect ARect1 = GetShapeRect(ARect, Link.Collection.Owner());
            TPoint p1 = RSGraphics.GetPointOnRect(ARect1, Link.ConnectionPoint);
            ARect1 = GetShapeRect(ARect, Link.Value);
            TPoint p2 = RSGraphics.GetPointOnRect(ARect1, Link.ValueConnectionPoint);
            TPoint[] points = null;
            // When bend points exist, the polyline is the start point, every bend point and then
            // the end point, so two bend points give four points in all.
            if ((Link.LinePoints?.Length ?? 0) > 0)
            {
                points = new TPoint[Link.LinePoints.Length + 2];
                points[0] = p1;
                int TempNum11 = 0;
                int TempNum12 = Link.LinePoints.Length - 1;
                for (var i = TempNum11; i <= TempNum12; i++)
                {
                    // Bend points are stored in axis units and converted to pixels here, with Y
                    // shifted by the vertical adjustment offset.
                    points[i + 1] = Types.Point(HorizontalAxis.AxisToPixel(Link.LinePoints[i].X, ARect), VerticalAxis.AxisToPixel(Link.LinePoints[i].Y + GetAdjOffsetVertical(), ARect));
                }

                points[points.Length - 1] = p2;
                RSGraphics.DrawArrow(Canvas, points, 10, Link.Caption, TArrowOptions.aoArrowAtEnd, 1, -1);
            }
            else
            {
                // With no bend points, a single straight arrow with a head at its end is drawn.
                RSGraphics.DrawArrow(Canvas, p1.X, p1.Y, p2.X, p2.Y, 10, Link.Caption, TArrowOptions.aoArrowAtEnd, 1);
            }
        }

        /// <summary>
        /// Skips links that have no target or whose target node is hidden.
        /// </summary>
        protected internal virtual void DrawLinks([In] TCanvas Canvas, TRect ARect, TRSGraphChartValue Value)
        {
            var TempNum13 = 0;
            var TempNum14 = Value.Links.Count - 1;
            for (var i = TempNum13; i <= TempNum14; i++)
            {
                if ((object)Value.Links[i].Value != null && Value.Links[i].Value.Visible)
                {
                    DrawLink(Canvas, ARect, Value.Links[i]);
                }
            }
        }

        protected internal override void DrawShape([In] TCanvas Canvas, TRect ARect, TRSShapeChartValue Value)
        {
            // The node is painted first and its outgoing arrows afterwards.
            base.DrawShape(Canvas, ARect, Value);
            DrawLinks(Canvas, ARect, Value as TRSGraphChartValue);
        }

        /// <summary>
        /// Does nothing here.
        /// </summary>
        protected internal virtual void LevelChanged(TRSGraphChartValue Item)
        {
        }

        /// <summary>
        /// Only additions matter: a new link takes the chart's arrow pen, and every other
        /// notification is ignored.
        /// </summary>
        protected internal virtual void LinksNotify(TRSGraphChartLink Item, TCollectionNotification Action)
        {
            if (Action == TCollectionNotification.cnAdded)
            {
                Item.Pen = ArrowPen;
            }
        }

        protected internal virtual void LinksUpdate(TRSGraphChartLink Item)
        {
        }

        protected internal virtual void OrientationChanged()
        {
            Arrange();
        }

        protected internal override void InitializeChart()
        {
            // FArrowPen is created here, so InitializeChangeEvents, which hooks its OnChange,
            // depends on this running first.
            LevelGapPercent = 50;
            FArrowPen = new TPen();
            base.InitializeChart();
            // Sorting by level keeps each level's nodes next to each other; Arrange counts them on
            // that assumption and does nothing when Values is not sorted.
            Values.SortByDimension = Values.LevelDim;
            // At design time the stored values are replaced with the sample graph.
            if (((int)TComponentHelper.get_ComponentState(this) & (int)TComponentState.csDesigning) != 0)
            {
                Values.Clear();
                CreatePreviewValues();
            }
        }

        /// <summary>
        /// On the horizontal axis every value counts as visible. With no values, the last index is
        /// -1 and the visible count is 0.
        /// </summary>
        protected internal override void UpdateAxisInfo([In] TRSChartAxis Axis)
        {
            if ((object)Axis != null && object.Equals(Axis, HorizontalAxis))
            {
                FFirstIndex = 0;
                FLastIndex = Values.Count - 1;
                FVisibleCount = LastIndex - FirstIndex + 1;
            }
        }

        protected internal override void InitializeChangeEvents()
        {
            base.InitializeChangeEvents();
            FArrowPen.OnChange = SenderChanged;
        }

        /// <summary>
        /// Runs only when Values is sorted and holds at least two nodes. All value changes are
        /// batched between BeginUpdate and EndUpdate, and the Preview flag is put back afterwards.
        /// </summary>
        public virtual void Arrange()
        {
            if (Values.Sorted && Values.Count >= 2)
            {
                var i = default(int);
                var MinSize = 0;
                var TempCount = 0;
                var j = default(int);
                var FormerLevel = 0;
                var Stats = new TGHashIntTable(101, 0.75f);
                double YInc = default(double), XInc = default(double), XLoc = default(double), YLoc = default(double), XSize = default(double), YSize = default(double), HeightSize = default(double), WidthSize = default(double);
                var OldPreview = Preview;
                Values.BeginUpdate();
                try
                {
                    MinSize = 0;
                    TempCount = 0;
                    // The loop counts the run of nodes on each level and stores it under the key
                    // level + 1. MinSize ends up holding the largest count. For levels 0,1,1,2 it
                    // stores {1:1, 2:2, 3:1}, MinSize is 2 and FormerLevel ends at 2.
                    FormerLevel = Values[0].Level;
                    var TempNum15 = 0;
                    var TempNum16 = Values.Count - 1;
                    for (i = TempNum15; i <= TempNum16; i++)
                    {
                        // Each node's link connection points are rearranged for the current
                        // orientation before it is counted.
                        Values[i].Links.ArrangeConnections(Orientation);
                        if (Values[i].Level == FormerLevel)
                        {
                            TempCount += 1;
                            if (TempCount > MinSize)
                            {
                                MinSize = TempCount;
                            }
                        }
                        else
                        {
                            Stats.Put(FormerLevel + 1, TempCount);
                            FormerLevel = Values[i].Level;
                            TempCount = 1;
                            if (TempCount > MinSize)
                            {
                                MinSize = TempCount;
                            }
                        }
                    }

                    Stats.Put(FormerLevel + 1, TempCount);
                    // For example, a largest node height of 40 with the default gap of 50 gives a
                    // cell height of 40 × 1.5 = 60.
                    HeightSize = Values.get_MaxValues(Values.HeightDim) * (1 + (double)LevelGapPercent / 100);
                    WidthSize = Values.get_MaxValues(Values.WidthDim) * (1 + (double)LevelGapPercent / 100);
                    switch (Orientation)
                    {
                        // Top-down starts at the far end of the Y range and steps back by one cell
                        // height per level. Bottom-up starts at 0 and steps forward. Left-right
                        // steps along X. Any other orientation starts at the far end of X and
                        // steps back.
                        case TRSChartOrientation.coTopDown:
                            XLoc = 0;
                            YLoc = (HeightSize - 1) * FormerLevel;
                            XInc = 0;
                            YInc = -HeightSize;
                            // The cross-level span is one cell for each node of the widest level.
                            XSize = WidthSize * MinSize;
                            YSize = HeightSize * FormerLevel;
                            break;
                        case TRSChartOrientation.coBottomUp:
                            XLoc = 0;
                            YLoc = 0;
                            XInc = 0;
                            YInc = HeightSize;
                            XSize = WidthSize * MinSize;
                            YSize = HeightSize * FormerLevel;
                            break;
                        case TRSChartOrientation.coLeftRight:
                            XLoc = 0;
                            YLoc = 0;
                            XInc = WidthSize;
                            YInc = 0;
                            XSize = WidthSize * FormerLevel;
                            YSize = HeightSize * MinSize;
                            break;
                        default:
                            XLoc = (WidthSize - 1) * FormerLevel;
                            YLoc = 0;
                            XInc = -WidthSize;
                            YInc = 0;
                            XSize = WidthSize * FormerLevel;
                            YSize = HeightSize * MinSize;
                            break;
                    }

                    // BuildLevel places the whole run of one level and returns the index of the
                    // first node of the next level. The location then moves one step, so each
                    // level present takes one step, whatever its number.
                    i = 0;
                    while (i < Values.Count)
                    {
                        j = (int)Stats[Values[i].Level + 1];
                        i = BuildLevel(this, i, j, XSize, YSize, HeightSize, WidthSize, XLoc, YLoc, XInc, YInc);
                        XLoc = XLoc + XInc;
                        YLoc = YLoc + YInc;
                    }
                }
                finally
                {
                    // The finally block also runs if arranging fails, so the table is freed,
                    // updates are resumed and Preview is restored.
                    Stats.Free();
                    Values.EndUpdate();
                    Preview = OldPreview;
                }
            }
        }

        public override void Assign(MarshalByRefObject Source)
        {
            // The arrow pen is copied only from another graph chart; everything else goes through
            // the base Assign.
            if (Source is TRSGraphChart)
            {
                FArrowPen.Assign((Source as TRSGraphChart).ArrowPen);
            }

            base.Assign(Source);
        }

        public override void CreatePreviewValues()
        {
            // Skipped while the component is being loaded.
            if (((int)TComponentHelper.get_ComponentState(this) & (int)TComponentState.csLoading) == 0)
            {
                Values.BeginUpdate();
                try
                {
                    TRSGraphChartValue dev;
                    // Builds a small sample tree rooted at a level-0 node. It adds two cross
                    // links, from Research to Development and from Marketing to Purchases.
                    var startup = Values.Add(0, "Startup");
                    startup.Level = 0;
                    var research = startup.AddChild("Research");
                    dev = startup.AddChild("Development");
                    dev.Level = 2;
                    research.Links.Add().Value = dev;
                    var mnf = dev.AddChild("Manufacturing");
                    var Mkt = dev.AddChild("Marketing");
                    dev.AddChild("Testing");
                    var purch = mnf.AddChild("Purchases");
                    Mkt.Links.Add().Value = purch;
                }
                finally
                {
                    Values.EndUpdate();
                    // After the sample is built, the nodes are laid out and the chart is flagged
                    // as a preview.
                    Arrange();
                    Preview = true;
                }
            }
        }

        /// <summary>
        /// Places the j nodes starting at index i along one line, using a fresh step across the
        /// layout. The caller's XInc of 0 means levels stack along Y, so the level's nodes spread
        /// along X. For example: a largest width of 100, a gap of 50 and MinSize 3 give WidthSize
        /// 150 and XSize 450. With j = 2 the step is 225 and the first centre is at 112.5, so a
        /// node 100 wide gets X = 112.5 + 25 = 137.5 and the next gets 362.5. The location and step
        /// parameters are copies, so the caller keeps its own values.
        /// </summary>
        static int BuildLevel([In] TRSGraphChart self, int i, int j, double XSize, double YSize, double HeightSize, double WidthSize, double XLoc, double YLoc, double XInc, double YInc)
        {
            TRSGraphChartValue NodeValue;
            if (XInc == 0)
            {
                XInc = XSize / j;
                XLoc = XInc / 2;
                YInc = 0;
            }
            else
            {
                YInc = YSize / j;
                YLoc = YInc / 2;
                XInc = 0;
            }

            var TempNum17 = i;
            var TempNum18 = i + j - 1;
            for (var NodeIndex = TempNum17; NodeIndex <= TempNum18; NodeIndex++)
            {
                NodeValue = self.Values[NodeIndex];
                NodeValue.X = XLoc + (WidthSize - NodeValue.Width) / 2;
                NodeValue.Y = YLoc + (HeightSize - NodeValue.Height) / 2;
                XLoc = XLoc + XInc;
                YLoc = YLoc + YInc;
            }

            // The returned index is the first node after this level.
            i = i + j;
            return i;
        }

        /// <summary>
        /// Makes sure the graph chart unit's class constructor has run first.
        /// </summary>
        static TRSGraphChart()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSGraphCharts).TypeHandle);
        }

        [Browsable(true)]
        public TPen ArrowPen
        {
            get
            {
                TPen result = FArrowPen;
                return result;
            }
            // Assigning ArrowPen copies the given pen's settings through SetArrowPen.
            [param: In()]
            set
            {
                SetArrowPen(value);
            }
        }

        [Browsable(true), DefaultValue(50)]
        public int LevelGapPercent
        {
            get
            {
                int result = FLevelGapPercent;
                return result;
            }
            [param: In()]
            set
            {
                SetLevelGapPercent(value);
            }
        }

        [Browsable(true), DefaultValue((short)0)]
        public TRSChartOrientation Orientation
        {
            get
            {
                TRSChartOrientation result = FOrientation;
                return result;
            }
            [param: In()]
            set
            {
                SetOrientation(value);
            }
        }

        public new TRSGraphChartValues Values
        {
            get
            {
                TRSGraphChartValues result = GetValues();
                return result;
            }
            [param: In()]
            set
            {
                SetValues(value);
            }
        }

        /// <summary>
        /// Used when streaming, to decide whether Values is written out; it defers to
        /// IsValuesStored.
        /// </summary>
        public new bool stored_Values()
        {
            bool result = IsValuesStored();
            return result;
        }

        public TRSGraphChart(Component AOwner) : base(AOwner)
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class GraphChartFactory : TRSShapeChart.ShapeChartFactory
        {
            public static GraphChartFactory Instance;
            public GraphChartFactory()
            {
                FInstanceTypeHandle = typeof(TRSGraphChart).TypeHandle;
                FClassParent = TRSShapeChart.ShapeChartFactory.instance;
            }

            /// <summary>
            /// Creates the shared factory instance and forces TRSGraphChart's static constructor,
            /// which initializes its unit.
            /// </summary>
            static GraphChartFactory()
            {
                Instance = new TRSGraphChart.GraphChartFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRSGraphChart).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                object result = new TRSGraphChart(AOwner);
                return result;
            }
        }
    }
}
