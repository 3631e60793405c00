/*
 * Gives each chart type here a database-aware subclass, plus a data link and a value collection,
 * and pairs every such type with a nested factory object that can create it. Each factory's static
 * constructor builds one shared instance in _CLASS and then forces the static constructor of the
 * type it creates. Each instance constructor stores the created type's handle and links to the
 * base type's factory through FClassParent, so the factory chain follows the class hierarchy.
 * Callers that hold only a base factory reach these subclasses through the overridden
 * CreateInstance or CreateCollection.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using SolriRio.Charts.DB.Units;

namespace SolriRio.Charts.DB 
{

internal partial class TRSDBChartValues : TRSChartValues {
    /// <summary>
    /// Runs before first use of TRSDBChartValues. RunClassConstructor executes the RSDBCharts
    /// static constructor at most once, so it is a no-op if that setup has already run.
    /// </summary>
    static TRSDBChartValues() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RSDBCharts).TypeHandle);
    }
    /// <summary>
    /// Adds no state of its own: the owner and the per-item value factory go unchanged to
    /// TRSChartValues.
    /// </summary>
    public TRSDBChartValues(TRSCustomChart AOwner, [TAliasType(typeof(SolriRio.Charts.TRSChartValue.ChartValueFactory))] SolriRio.Charts.TRSChartValue.ChartValueFactory ValueClass) : base(AOwner, ValueClass) {}

    [CLSCompliant(false), ComVisible(false)]
    public partial class TRSDBChartValuesClass : TRSChartValues.ClassFactory {
        /// <summary>
        /// Shared factory for this collection type. It is assigned once by the static constructor
        /// below and is null until that constructor has run.
        /// </summary>
        public static TRSDBChartValuesClass _CLASS;
        
        public TRSDBChartValuesClass() {
            // Records which concrete type this factory stands for. Every factory in this unit
            // stores its own outer type's handle here.
            FInstanceTypeHandle = typeof(TRSDBChartValues).TypeHandle;
            // Links this factory to the base collection's factory, so a walk up FClassParent
            // mirrors TRSDBChartValues deriving from TRSChartValues.
            FClassParent = TRSChartValues.ClassFactory.instance;
        }
        
        /// <summary>
        /// Order matters: _CLASS is set first and the outer type's static constructor is forced
        /// second. Static setup reached through that call therefore finds the singleton already
        /// assigned instead of null.
        /// </summary>
        static TRSDBChartValuesClass() {
            _CLASS = new TRSDBChartValues.TRSDBChartValuesClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSDBChartValues).TypeHandle);
        }
        
        /// <summary>
        /// Lets code that holds only a TRSChartValues factory build this subclass. The result is
        /// typed as object, so callers must cast it to the collection type they expect.
        /// </summary>
        public override object CreateCollection(TRSCustomChart AOwner, [TAliasType(typeof(SolriRio.Charts.TRSChartValue.ChartValueFactory))] SolriRio.Charts.TRSChartValue.ChartValueFactory ValueClass) {
            object result = new TRSDBChartValues(AOwner, ValueClass);
            return result;
        }
    }
}

[TUnitName("SolriRio.Charts.DB.RSDBCharts")]
public partial class TRSChartDataLink : Borland.Vcl.TDataLink {
    [CLSCompliant(false), ComVisible(false)]
    public partial class TRSChartDataLinkClass : Borland.Vcl.TDataLink.TDataLinkClass {
        /// <summary>
        /// Declared new, so it hides TDataLinkClass._CLASS. Reading _CLASS through the base type
        /// yields the base singleton, not this one.
        /// </summary>
        public static new TRSChartDataLinkClass _CLASS;
        
        public TRSChartDataLinkClass() {
            FInstanceTypeHandle = typeof(TRSChartDataLink).TypeHandle;
            // Reads the base class's own _CLASS field here, so TDataLinkClass's static setup has
            // run before this link is stored.
            FClassParent = Borland.Vcl.TDataLink.TDataLinkClass._CLASS;
        }
        
        static TRSChartDataLinkClass() {
            _CLASS = new TRSChartDataLink.TRSChartDataLinkClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSChartDataLink).TypeHandle);
        }
        
        /// <summary>
        /// Declared virtual rather than override and taking a TRSCustomChart, this starts a new
        /// virtual slot. Calls made through a TDataLinkClass reference do not dispatch here; the
        /// parent chart reaches the new link only through its constructor.
        /// </summary>
        public virtual object CreateInstance(TRSCustomChart AParent) {
            object result = new TRSChartDataLink(AParent);
            return result;
        }
    }
}

[TUnitName("SolriRio.Charts.DB.RSDBCharts")]
public partial class TRSDBAreaChart : SolriRio.Charts.TRSAreaChart {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TRSDBAreaChartClass : SolriRio.Charts.TRSAreaChart.AreaChartFactory {
        /// <summary>
        /// Shared area-chart factory, assigned once by the static constructor below.
        /// </summary>
        public static TRSDBAreaChartClass _CLASS;
        
        public TRSDBAreaChartClass() {
            FInstanceTypeHandle = typeof(TRSDBAreaChart).TypeHandle;
            // The parent is the base area-chart factory's Instance, so walking FClassParent from
            // here reaches TRSAreaChart's factory next.
            FClassParent = SolriRio.Charts.TRSAreaChart.AreaChartFactory.Instance;
        }
        
        static TRSDBAreaChartClass() {
            // As with the other factories here, the singleton is assigned before the outer type's
            // static constructor is forced.
            _CLASS = new TRSDBAreaChart.TRSDBAreaChartClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSDBAreaChart).TypeHandle);
        }
        
        /// <summary>
        /// Overrides the base factory method, so code that creates area charts through the base
        /// factory gets this database subclass instead. The owner goes straight to the new chart's
        /// constructor.
        /// </summary>
        public override object CreateInstance(System.ComponentModel.Component AOwner) {
            object result = new TRSDBAreaChart(AOwner);
            return result;
        }
    }
}

[TUnitName("SolriRio.Charts.DB.RSDBCharts")]
public partial class TRSDBArrowChart : SolriRio.Charts.TRSArrowChart {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TRSDBArrowChartClass : SolriRio.Charts.TRSArrowChart.ArrowChartFactory {
        public static TRSDBArrowChartClass _CLASS;
        
        public TRSDBArrowChartClass() {
            FInstanceTypeHandle = typeof(TRSDBArrowChart).TypeHandle;
            // The arrow-chart base factory is the next link up the chain.
            FClassParent = SolriRio.Charts.TRSArrowChart.ArrowChartFactory.Instance;
        }
        
        static TRSDBArrowChartClass() {
            _CLASS = new TRSDBArrowChart.TRSDBArrowChartClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSDBArrowChart).TypeHandle);
        }
        
        /// <summary>
        /// Builds the database arrow chart for the given owning component.
        /// </summary>
        public override object CreateInstance(System.ComponentModel.Component AOwner) {
            object result = new TRSDBArrowChart(AOwner);
            return result;
        }
    }
}

[TUnitName("SolriRio.Charts.DB.RSDBCharts")]
public partial class TRSDBBarChart : SolriRio.Charts.TRSBarChart {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TRSDBBarChartClass : SolriRio.Charts.TRSBarChart.BarChartClassInfo {
        public static TRSDBBarChartClass _CLASS;
        
        public TRSDBBarChartClass() {
            FInstanceTypeHandle = typeof(TRSDBBarChart).TypeHandle;
            // The bar-chart base exposes its factory as Default rather than Instance, but the link
            // plays the same parent role as in the other factories.
            FClassParent = SolriRio.Charts.TRSBarChart.BarChartClassInfo.Default;
        }
        
        static TRSDBBarChartClass() {
            // The singleton is set before TRSDBBarChart's static constructor is triggered.
            _CLASS = new TRSDBBarChart.TRSDBBarChartClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSDBBarChart).TypeHandle);
        }
        
        /// <summary>
        /// Returns a new TRSDBBarChart typed as object. Callers cast it to the chart type they
        /// need.
        /// </summary>
        public override object CreateInstance(System.ComponentModel.Component AOwner) {
            object result = new TRSDBBarChart(AOwner);
            return result;
        }
    }
}

[TUnitName("SolriRio.Charts.DB.RSDBCharts")]
public partial class TRSDBEQChart : SolriRio.Charts.TRSEQChart {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TRSDBEQChartClass : SolriRio.Charts.TRSEQChart.EQChartFactory {
        public static TRSDBEQChartClass _CLASS;
        
        public TRSDBEQChartClass() {
            FInstanceTypeHandle = typeof(TRSDBEQChart).TypeHandle;
            // Links to the EQ-chart base factory, keeping the chain parallel to TRSDBEQChart
            // deriving from TRSEQChart.
            FClassParent = SolriRio.Charts.TRSEQChart.EQChartFactory.Instance;
        }
        
        static TRSDBEQChartClass() {
            _CLASS = new TRSDBEQChart.TRSDBEQChartClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSDBEQChart).TypeHandle);
        }
        
        /// <summary>
        /// Owner-based creation for the EQ subclass, matching the other chart factories.
        /// </summary>
        public override object CreateInstance(System.ComponentModel.Component AOwner) {
            object result = new TRSDBEQChart(AOwner);
            return result;
        }
    }
}

[TUnitName("SolriRio.Charts.DB.RSDBCharts")]
public partial class TRSDBGraphChart : SolriRio.Charts.TRSGraphChart {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TRSDBGraphChartClass : SolriRio.Charts.TRSGraphChart.GraphChartFactory {
        public static TRSDBGraphChartClass _CLASS;
        
        public TRSDBGraphChartClass() {
            FInstanceTypeHandle = typeof(TRSDBGraphChart).TypeHandle;
            // Parent link for the graph-chart factory chain.
            FClassParent = SolriRio.Charts.TRSGraphChart.GraphChartFactory.Instance;
        }
        
        static TRSDBGraphChartClass() {
            _CLASS = new TRSDBGraphChart.TRSDBGraphChartClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSDBGraphChart).TypeHandle);
        }
        
        /// <summary>
        /// Creates the database graph chart owned by the given component.
        /// </summary>
        public override object CreateInstance(System.ComponentModel.Component AOwner) {
            object result = new TRSDBGraphChart(AOwner);
            return result;
        }
    }
}

[TUnitName("SolriRio.Charts.DB.RSDBCharts")]
public partial class TRSDBLineChart : SolriRio.Charts.TRSLineChart {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TRSDBLineChartClass : SolriRio.Charts.TRSLineChart.LineChartFactory {
        public static TRSDBLineChartClass _CLASS;
        
        public TRSDBLineChartClass() {
            FInstanceTypeHandle = typeof(TRSDBLineChart).TypeHandle;
            // Parent link to the line-chart base factory.
            FClassParent = SolriRio.Charts.TRSLineChart.LineChartFactory.Instance;
        }
        
        static TRSDBLineChartClass() {
            _CLASS = new TRSDBLineChart.TRSDBLineChartClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSDBLineChart).TypeHandle);
        }
        
        /// <summary>
        /// Builds TRSDBLineChart through the same overridden factory method as its siblings.
        /// </summary>
        public override object CreateInstance(System.ComponentModel.Component AOwner) {
            object result = new TRSDBLineChart(AOwner);
            return result;
        }
    }
}

[TUnitName("SolriRio.Charts.DB.RSDBCharts")]
public partial class TRSDBGuideChart : SolriRio.Charts.TRSGuideChart {
    [CLSCompliant(false), ComVisible(false)]
    public partial class TRSDBGuideChartClass : SolriRio.Charts.TRSGuideChart.GuideChartFactory {
        public static TRSDBGuideChartClass _CLASS;
        
        public TRSDBGuideChartClass() {
            FInstanceTypeHandle = typeof(TRSDBGuideChart).TypeHandle;
            // Parent link to the guide-chart base factory.
            FClassParent = SolriRio.Charts.TRSGuideChart.GuideChartFactory.Instance;
        }
        
        static TRSDBGuideChartClass() {
            _CLASS = new TRSDBGuideChart.TRSDBGuideChartClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSDBGuideChart).TypeHandle);
        }
        
        /// <summary>
        /// Creates the database guide chart for the given owner.
        /// </summary>
        public override object CreateInstance(System.ComponentModel.Component AOwner) {
            object result = new TRSDBGuideChart(AOwner);
            return result;
        }
    }
}

[TUnitName("SolriRio.Charts.DB.RSDBCharts")]
public partial class TRSDBPointChart : SolriRio.Charts.TRSPointChart {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TRSDBPointChartClass : SolriRio.Charts.TRSPointChart.PointChartFactory {
        public static TRSDBPointChartClass _CLASS;
        
        public TRSDBPointChartClass() {
            FInstanceTypeHandle = typeof(TRSDBPointChart).TypeHandle;
            // Parent link to the point-chart base factory.
            FClassParent = SolriRio.Charts.TRSPointChart.PointChartFactory.Instance;
        }
        
        static TRSDBPointChartClass() {
            _CLASS = new TRSDBPointChart.TRSDBPointChartClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSDBPointChart).TypeHandle);
        }
        
        /// <summary>
        /// Builds TRSDBPointChart for the given owning component.
        /// </summary>
        public override object CreateInstance(System.ComponentModel.Component AOwner) {
            object result = new TRSDBPointChart(AOwner);
            return result;
        }
    }
}

[TUnitName("SolriRio.Charts.DB.RSDBCharts")]
public partial class TRSDBShapeChart : SolriRio.Charts.TRSShapeChart {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TRSDBShapeChartClass : SolriRio.Charts.TRSShapeChart.ShapeChartFactory {
        public static TRSDBShapeChartClass _CLASS;
        
        public TRSDBShapeChartClass() {
            FInstanceTypeHandle = typeof(TRSDBShapeChart).TypeHandle;
            // The shape-chart base factory is reached through a lowercase instance member, as for
            // the collection factory above.
            FClassParent = SolriRio.Charts.TRSShapeChart.ShapeChartFactory.instance;
        }
        
        static TRSDBShapeChartClass() {
            _CLASS = new TRSDBShapeChart.TRSDBShapeChartClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSDBShapeChart).TypeHandle);
        }
        
        /// <summary>
        /// Creates the database shape chart for the given owner.
        /// </summary>
        public override object CreateInstance(System.ComponentModel.Component AOwner) {
            object result = new TRSDBShapeChart(AOwner);
            return result;
        }
    }
}

[TUnitName("SolriRio.Charts.DB.RSDBCharts")]
public partial class TRSDBChartInChart : SolriRio.Charts.TRSChartInChart {
    [CLSCompliant(false), ComVisible(false)]
    public partial class TRSDBChartInChartClass : SolriRio.Charts.TRSChartInChart.ChartInChartFactory {
        /// <summary>
        /// Shared factory for the nested chart-in-chart subclass, null until the static constructor
        /// below runs.
        /// </summary>
        public static TRSDBChartInChartClass _CLASS;
        
        public TRSDBChartInChartClass() {
            FInstanceTypeHandle = typeof(TRSDBChartInChart).TypeHandle;
            // Parent link to the chart-in-chart base factory.
            FClassParent = SolriRio.Charts.TRSChartInChart.ChartInChartFactory.Instance;
        }
        
        static TRSDBChartInChartClass() {
            // As elsewhere, the singleton exists before TRSDBChartInChart's static constructor is
            // forced.
            _CLASS = new TRSDBChartInChart.TRSDBChartInChartClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSDBChartInChart).TypeHandle);
        }
        
        /// <summary>
        /// Last of the chart factories here. Like every chart factory in this unit, it takes a
        /// Component owner, unlike the data-link factory, which takes a chart.
        /// </summary>
        public override object CreateInstance(System.ComponentModel.Component AOwner) {
            object result = new TRSDBChartInChart(AOwner);
            return result;
        }
    }
}
}
