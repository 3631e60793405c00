/*
 * Provides a plain line chart. InitializeChart turns on only the line style of drawing, and the
 * chart's colour is kept in its pen. The typed properties pass straight through to the base class,
 * with Enabled hidden from the designer and LineStyle shown with a default of 0. The nested
 * factory records this type and its parent factory, and creates instances.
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
    [TUnitName("SolriRio.Charts.RSCharts")]
    public partial class TRSLineChart : TRSCustomLineChart
    {
        protected internal override void InitializeChart()
        {
            base.InitializeChart();
            // The chart draws only as a line.
            Enabled = TBasicCharts.bcLine;
            Pen.Color = Color;
        }

        /// <summary>
        /// There is no separate colour field here; reading the chart colour returns the pen colour.
        /// </summary>
        protected internal override TColor GetColor()
        {
            TColor result = Pen.Color;
            return result;
        }

        /// <summary>
        /// Writes the pen only when the colour actually changes, so an unchanged value sets
        /// nothing.
        /// </summary>
        protected internal override void SetColor([In] TColor Value)
        {
            if (Color != Value)
            {
                Pen.Color = Value;
            }
        }

        /// <summary>
        /// Hidden from the designer, because InitializeChart fixes it to the line style.
        /// </summary>
        [Browsable(false)]
        public new TBasicCharts Enabled
        {
            get
            {
                TBasicCharts result = base.Enabled;
                return result;
            }
            [param: In()]
            set
            {
                base.Enabled = value;
            }
        }

        [Browsable(true), DefaultValue((short)0)]
        public new TLineChartStyle LineStyle
        {
            get
            {
                TLineChartStyle result = base.LineStyle;
                return result;
            }
            [param: In()]
            set
            {
                base.LineStyle = value;
            }
        }

        public new TRS2DChartValues Values
        {
            get
            {
                TRS2DChartValues result = base.Values;
                return result;
            }
            [param: In()]
            set
            {
                base.Values = value;
            }
        }

        /// <summary>
        /// Defers the streaming decision for Values to the base class.
        /// </summary>
        public new bool stored_Values()
        {
            bool result = base.stored_Values();
            return result;
        }

        /// <summary>
        /// Makes sure the RSCharts unit's class constructor has run before first use.
        /// </summary>
        static TRSLineChart()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        public TRSLineChart(Component AOwner) : base(AOwner)
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class LineChartFactory : TRSCustomLineChart.LineChartClassFactory
        {
            public static LineChartFactory Instance;
            public LineChartFactory()
            {
                FInstanceTypeHandle = typeof(TRSLineChart).TypeHandle;
                FClassParent = TRSCustomLineChart.LineChartClassFactory.instance;
            }

            /// <summary>
            /// Creates the shared factory instance and forces TRSLineChart's static constructor.
            /// </summary>
            static LineChartFactory()
            {
                Instance = new TRSLineChart.LineChartFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRSLineChart).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                object result = new TRSLineChart(AOwner);
                return result;
            }
        }
    }
}
