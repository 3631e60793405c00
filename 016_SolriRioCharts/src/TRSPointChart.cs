/*
 * Provides a point chart by republishing inherited properties as browsable in the designer: the
 * enabled chart kinds, the image list, the point info and the line style. Values is retyped to
 * TRS2DImageChartValues. Each accessor reads or writes the base member unchanged, so all behaviour
 * comes from TRSCustomPointChart. The nested factory records this type and its parent factory, and
 * creates chart instances for an owner.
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
    public partial class TRSPointChart : TRSCustomPointChart
    {
        /// <summary>
        /// Only the designer visibility changes; reads and writes go straight to the base Enabled.
        /// </summary>
        [Browsable(true)]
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

        [Browsable(true)]
        public new TImageList ImageList
        {
            get
            {
                TImageList result = base.ImageList;
                return result;
            }
            [param: In()]
            set
            {
                base.ImageList = value;
            }
        }

        /// <summary>
        /// Passes the point display settings to and from the base class, and shows them in the
        /// designer.
        /// </summary>
        [Browsable(true)]
        public new TRSChartPointInfo PointsInfo
        {
            get
            {
                TRSChartPointInfo result = base.PointsInfo;
                return result;
            }
            [param: In()]
            set
            {
                base.PointsInfo = value;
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

        /// <summary>
        /// The typed view of the base Values; no conversion is done here.
        /// </summary>
        public new TRS2DImageChartValues Values
        {
            get
            {
                TRS2DImageChartValues result = base.Values;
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
        static TRSPointChart()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        public TRSPointChart(Component AOwner) : base(AOwner)
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class PointChartFactory : TRSCustomPointChart.PointChartClassFactory
        {
            /// <summary>
            /// Created once by the static constructor of this factory.
            /// </summary>
            public static PointChartFactory Instance;
            public PointChartFactory()
            {
                FInstanceTypeHandle = typeof(TRSPointChart).TypeHandle;
                FClassParent = TRSCustomPointChart.PointChartClassFactory.instance;
            }

            /// <summary>
            /// Building the instance also forces TRSPointChart's static constructor, which
            /// initializes the RSCharts unit.
            /// </summary>
            static PointChartFactory()
            {
                Instance = new TRSPointChart.PointChartFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRSPointChart).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                object result = new TRSPointChart(AOwner);
                return result;
            }
        }
    }
}
