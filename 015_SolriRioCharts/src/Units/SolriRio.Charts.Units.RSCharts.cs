/*
 * Maps between the TRSChartType enumeration and the class information of the concrete chart
 * classes, in both directions. GetChartClass turns an enum value into the ClassInfo held by that
 * chart's class holder. GetChartType goes the other way, comparing a chart instance's ClassType()
 * with each ClassInfo in turn. Both methods list the same eleven kinds in the same order, so a
 * kind added to TRSChartType needs an entry in each; otherwise it maps to null in one direction
 * and to ctCustom in the other. The delegates below give each chart value class its own typed
 * event signature.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Charts;

namespace SolriRio.Charts.Units
{
    public sealed class RSCharts
    {
        /// <summary>
        /// The runtime runs this once, before the first use of any static member, so Initialize is
        /// called ahead of any GetChartClass or GetChartType call.
        /// </summary>
        static RSCharts()
        {
            Initialize();
        }

        /// <summary>
        /// Returns the ClassInfo for a chart kind. ctCustom and any value outside the listed cases
        /// fall to default and yield null, so a caller that builds a chart from the result has to
        /// handle null.
        /// </summary>
        public static TRSCustomChart.ChartClassInfo GetChartClass(TRSChartType ChartType)
        {
            switch (ChartType)
            {
                case TRSChartType.ctAreaChart:
                    return SolriRio.Charts.TRSAreaChart.AreaChartClassHolder.ClassInfo;
                case TRSChartType.ctArrowChart:
                    return SolriRio.Charts.TRSArrowChart.ArrowChartClassHolder.ClassInfo;
                case TRSChartType.ctBarChart:
                    return SolriRio.Charts.TRSBarChart.BarChartClassHolder.ClassInfo;
                case TRSChartType.ctLineChart:
                    return SolriRio.Charts.TRSLineChart.LineChartClassHolder.ClassInfo;
                case TRSChartType.ctPieChart:
                    return SolriRio.Charts.TRSPieChart.PieChartClassHolder.ClassInfo;
                case TRSChartType.ctPointChart:
                    return SolriRio.Charts.TRSPointChart.PointChartClassHolder.ClassInfo;
                case TRSChartType.ctShapeChart:
                    return SolriRio.Charts.TRSShapeChart.ShapeChartClassHolder.ClassInfo;
                case TRSChartType.ctGraphChart:
                    return SolriRio.Charts.TRSGraphChart.GraphChartClassHolder.ClassInfo;
                case TRSChartType.ctEQChart:
                    return SolriRio.Charts.TRSEQChart.EQChartClassHolder.ClassInfo;
                case TRSChartType.ctGuideChart:
                    return SolriRio.Charts.TRSGuideChart.GuideChartClassHolder.ClassInfo;
                case TRSChartType.ctChartInChart:
                    return SolriRio.Charts.TRSChartInChart.ChartInChartClassHolder.ClassInfo;
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// Null input and a class that matches none of the listed ClassInfo values both give
        /// ctCustom, so the result cannot tell a missing chart from an unlisted chart class. For
        /// example, a chart whose ClassType() equals TRSPieChart's ClassInfo fails the first four
        /// comparisons and returns ctPieChart at the fifth.
        /// </summary>
        public static TRSChartType GetChartType(TRSCustomChart Chart)
        {
            // Object.Equals(null, Chart) is true only when Chart is null. Checking it first keeps
            // the ClassType() calls below from running on a null reference.
            if (Object.Equals(null, Chart))
            {
                return TRSChartType.ctCustom;
            }
            else if (Object.Equals((Chart).ClassType(), SolriRio.Charts.TRSAreaChart.AreaChartClassHolder.ClassInfo))
            {
                return TRSChartType.ctAreaChart;
            }
            else if (Object.Equals((Chart).ClassType(), SolriRio.Charts.TRSArrowChart.ArrowChartClassHolder.ClassInfo))
            {
                return TRSChartType.ctArrowChart;
            }
            else if (Object.Equals((Chart).ClassType(), SolriRio.Charts.TRSBarChart.BarChartClassHolder.ClassInfo))
            {
                return TRSChartType.ctBarChart;
            }
            else if (Object.Equals((Chart).ClassType(), SolriRio.Charts.TRSLineChart.LineChartClassHolder.ClassInfo))
            {
                return TRSChartType.ctLineChart;
            }
            else if (Object.Equals((Chart).ClassType(), SolriRio.Charts.TRSPieChart.PieChartClassHolder.ClassInfo))
            {
                return TRSChartType.ctPieChart;
            }
            else if (Object.Equals((Chart).ClassType(), SolriRio.Charts.TRSPointChart.PointChartClassHolder.ClassInfo))
            {
                return TRSChartType.ctPointChart;
            }
            else if (Object.Equals((Chart).ClassType(), SolriRio.Charts.TRSShapeChart.ShapeChartClassHolder.ClassInfo))
            {
                return TRSChartType.ctShapeChart;
            }
            else if (Object.Equals((Chart).ClassType(), SolriRio.Charts.TRSGraphChart.GraphChartClassHolder.ClassInfo))
            {
                return TRSChartType.ctGraphChart;
            }
            else if (Object.Equals((Chart).ClassType(), SolriRio.Charts.TRSEQChart.EQChartClassHolder.ClassInfo))
            {
                return TRSChartType.ctEQChart;
            }
            else if (Object.Equals((Chart).ClassType(), SolriRio.Charts.TRSGuideChart.GuideChartClassHolder.ClassInfo))
            {
                return TRSChartType.ctGuideChart;
            }
            else if (Object.Equals((Chart).ClassType(), SolriRio.Charts.TRSChartInChart.ChartInChartClassHolder.ClassInfo))
            {
                return TRSChartType.ctChartInChart;
            }
            else
            {
                return TRSChartType.ctCustom;
            }
        }
        
        public static void Initialize()
        {
        }
    }
}

namespace SolriRio.Charts
{
    /// <summary>
    /// Each delegate in this block passes the sender and one value of a specific chart value class,
    /// so handlers get the typed value without casting.
    /// </summary>
    [TUnitName("SolriRio.Charts.RSCharts")]
    public delegate void TRS2DChartValueEvent(object Sender, TRS2DChartValue Value);
    
    [TUnitName("SolriRio.Charts.RSCharts")]
    public delegate void TRS2DImageChartValueEvent(object Sender, TRS2DImageChartValue Value);
    
    [TUnitName("SolriRio.Charts.RSCharts")]
    public delegate void TRS3DChartValueEvent(object Sender, TRS3DChartValue Value);
    
    [TUnitName("SolriRio.Charts.RSCharts")]
    public delegate void TRSArrowChartValueEvent(object Sender, TRSArrowChartValue Value);
    
    [TUnitName("SolriRio.Charts.RSCharts")]
    public delegate void TRSBarChartValueEvent(object Sender, TRSBarChartValue Value);
    
    [TUnitName("SolriRio.Charts.RSCharts")]
    public delegate void TRSChartInChartValueEvent(object Sender, TRSChartInChartValue Value);
    
    [TUnitName("SolriRio.Charts.RSCharts")]
    public delegate void TRSEQChartValueEvent(object Sender, TRSEQChartValue Value);
    
    /// <summary>
    /// Tagged with the RSGraphCharts unit name, unlike the other value events in this block, which
    /// carry RSCharts.
    /// </summary>
    [TUnitName("SolriRio.Charts.RSGraphCharts")]
    public delegate void TRSGraphChartValueEvent(object Sender, TRSGraphChartValue Value);
    
    [TUnitName("SolriRio.Charts.RSCharts")]
    public delegate void TRSGuideChartValueEvent(object Sender, TRSGuideChartValue Value);
    
    [TUnitName("SolriRio.Charts.RSCharts")]
    public delegate void TRSPieChartValueEvent(object Sender, TRSPieChartValue Value);
    
    [TUnitName("SolriRio.Charts.RSCharts")]
    public delegate void TRSShapeChartValueEvent(object Sender, TRSShapeChartValue Value);
}
