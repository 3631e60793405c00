/*
 * Connects chart components to a dataset through a TRSChartDataLink. Most DB chart classes here
 * are thin subclasses that only pass their owner to the base chart. The shape, chart-in-chart and
 * pie variants each create their own data link in InitializeChart, then in InitializeChangeEvents
 * route the link's value callback to GetChartValue, which casts the value and forwards it to one
 * OnGetChartValue handler. Designer properties map field names to data link slots by a small
 * index: X, Y, width and height go to the slots named by the chart values' dimension numbers, and
 * caption goes to the link's last slot. Static constructors chain to the RSDBCharts holder so its
 * dependent units are initialised before any of these charts is used.
 */
namespace SolriRio.Charts.DB.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using SolriRio.Charts;
    using SolriRio.Charts.Units;
    
    /// <summary>
    ///  <para>
    ///   <c>RSDBCharts</c> contains some classes to connect
    ///   <see cref="SolriRio.Charts.DB.TRSDBArrowChart">charts</see> to a dataset. You can use these classes for
    ///   visualisating of data from a database or from TClientDataset.
    ///  </para>
    /// </summary>
    public sealed class RSDBCharts
    {
        /// <summary>
        /// Forces the class constructors of each unit this code depends on, in the listed order, so
        /// their static state exists before any chart here is used; the runtime runs each class
        /// constructor at most once, so repeated forcing from the chart classes costs nothing
        /// further.
        /// </summary>
        static RSDBCharts()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RSChartConsts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RSChartPanel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RSCharts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RSGraphCharts).TypeHandle);
        }
    }
}

namespace SolriRio.Charts.DB
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using SolriRio.Charts;
    using SolriRio.Charts.Units;
    
    /// <summary>
    /// Handler type for notifications that carry the sender and a dataset field.
    /// </summary>
    [TUnitName("SolriRio.Charts.DB.RSDBCharts")]
    public delegate void TRSChartFieldEvent(object Sender, TField Field);
    
    /// <summary>
    /// Handler type for notifications that carry the sender and an integer distance.
    /// </summary>
    [TUnitName("SolriRio.Charts.DB.RSDBCharts")]
    public delegate void TRSChartScrollEvent(object Sender, int Distance);

    /// <summary>
    ///  <para>
    ///   <c>*CharValues* .. values for database connected chart</c>
    ///  </para>
    /// </summary>
    internal class TRSDBChartValues : TRSChartValues
    {
        /// <summary>
        /// Chains to the RSDBCharts holder, so touching this type first still initialises the
        /// dependent units.
        /// </summary>
        static TRSDBChartValues()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
        }

        /// <summary>
        ///  <para>
        ///   <c>Create(..) .. constructor [TRSDBChartValues]</c>
        ///  </para>
        /// </summary>
        public TRSDBChartValues(TRSCustomChart AOwner, TRSChartValueClass ValueClass) : 
                base(AOwner, ValueClass)
        {
        }
    }
    
    /// <summary>
    ///  <para>
    ///   <c>*CharDataLink* ..holds information about dataset &amp; fields</c>
    ///  </para>
    /// </summary>
    [TUnitName("SolriRio.Charts.DB.RSDBCharts")]
    public partial class TRSChartDataLink : TDataLink
    {
    }
    
    /// <summary>
    ///  <para>
    ///   <c>*DatabaseAreaChar* .. AreaChart with DataLink</c>
    ///  </para>
    /// </summary>
    [TUnitName("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBAreaChart : TRSAreaChart
    {
        /// <summary>
        /// These plain DB charts add no members; each constructor only hands the owner to its base
        /// chart.
        /// </summary>
        public TRSDBAreaChart(Component AOwner) : base(AOwner)
        {
        }
    }
    
    /// <summary>
    ///  <para>
    ///   <c>*DatabaseArrowChar* .. ArrowChart with DataLink</c>
    ///  </para>
    /// </summary>
    [TUnitName("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBArrowChart : TRSArrowChart
    {
        public TRSDBArrowChart(Component AOwner) : base(AOwner)
        {
        }
    }
    
    /// <summary>
    ///  <para>
    ///   <c>*DatabaseBarChart* .. BarChart with DataLink</c>
    ///  </para>
    /// </summary>
    [TUnitName("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBBarChart : TRSBarChart
    {
        public TRSDBBarChart(Component AOwner) : base(AOwner)
        {
        }
    }
    
    /// <summary>
    ///  <para>
    ///   <c>*DatabaseEQChart* .. TRSEQChart with DataLink</c>
    ///  </para>
    /// </summary>
    [TUnitName("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBEQChart : TRSEQChart
    {
        public TRSDBEQChart(Component AOwner) : base(AOwner)
        {
        }
    }
    
    /// <summary>
    ///  <para>
    ///   <c>*DatabaseGraphChar* .. GraphChart with DataLink</c>
    ///  </para>
    /// </summary>
    [TUnitName("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBGraphChart : TRSGraphChart
    {
        public TRSDBGraphChart(Component AOwner) : base(AOwner)
        {
        }
    }
    
    /// <summary>
    ///  <para>
    ///   <c>*DatabaseLineChar* .. LineChart with DataLink</c>
    ///  </para>
    /// </summary>
    [TUnitName("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBLineChart : TRSLineChart
    {
        public TRSDBLineChart(Component AOwner) : base(AOwner)
        {
        }
    }
    
    /// <summary>
    ///  <para>
    ///   <c>*DatabaseGuideChart* .. TRSGuideChart with DataLink</c>
    ///  </para>
    /// </summary>
    [TUnitName("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBGuideChart : TRSGuideChart
    {
        public TRSDBGuideChart(Component AOwner) : base(AOwner)
        {
        }
    }
    
    /// <summary>
    ///  <para>
    ///   <c>*DatabasePointChar* .. PointChart with DataLink</c>
    ///  </para>
    /// </summary>
    [TUnitName("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBPointChart : TRSPointChart
    {
        public TRSDBPointChart(Component AOwner) : base(AOwner)
        {
        }
    }
    
    /// <summary>
    /// Shape chart whose X, Y, width, height and caption come from dataset fields named through an
    /// owned data link.
    /// </summary>
    [TUnitName("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBShapeChart : TRSShapeChart
    {
        /// <summary>
        /// Owned by this chart: created in InitializeChart, freed and cleared in Destroy.
        /// </summary>
        internal TRSChartDataLink FDataLink;
        /// <summary>
        /// Holds a single handler; the event accessors below replace it rather than combine
        /// handlers.
        /// </summary>
        internal TRSShapeChartValueEvent FOnGetChartValue;

        /// <summary>
        /// Same chaining as the other DB classes, ensuring the holder's unit initialisation runs
        /// first.
        /// </summary>
        static TRSDBShapeChart()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
        }

        public TRSDBShapeChart(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Translates a property index into a data link slot. Indices 0 and 1 use the X and Y
        /// dimension numbers of the values, which must be TRS2DChartValues or the cast throws; 2
        /// and 3 use the width and height dimensions; 4 always uses the last slot. Any other index
        /// returns null.
        /// </summary>
        internal string GetDataField(int Index)
        {
            switch (Index)
            {
                case 0:
                    return DataLink.get_DataFields(((TRS2DChartValues)Values).XDim);
                case 1:
                    return DataLink.get_DataFields(((TRS2DChartValues)Values).YDim);
                case 2:
                    return DataLink.get_DataFields(Values.WidthDim);
                case 3:
                    return DataLink.get_DataFields(Values.HeightDim);
                case 4:
                    // The caption slot follows ChartFieldCount, so with a count of 5 it reads slot
                    // 4.
                    return DataLink.get_DataFields(DataLink.ChartFieldCount - 1);
                default:
                    return null;
            }
        }

        internal TDataSource GetDataSource()
        {
            return DataLink.DataSource;
        }

        /// <summary>
        /// Mirror of GetDataField writing a field name into the same slot; an index outside 0 to 4
        /// is silently ignored.
        /// </summary>
        internal void SetDataField(int Index, string Value)
        {
            switch (Index)
            {
                case 0:
                    DataLink.set_DataFields(((TRS2DChartValues)Values).XDim, Value);
                    break;
                case 1:
                    DataLink.set_DataFields(((TRS2DChartValues)Values).YDim, Value);
                    break;
                case 2:
                    DataLink.set_DataFields(Values.WidthDim, Value);
                    break;
                case 3:
                    DataLink.set_DataFields(Values.HeightDim, Value);
                    break;
                case 4:
                    DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value);
                    break;
            }
        }

        /// <summary>
        /// Requires FDataLink to exist, so it only works after InitializeChart has run.
        /// </summary>
        internal void SetDataSource(TDataSource Value)
        {
            DataLink.DataSource = Value;
        }

        /// <summary>
        /// Adapts the link's general callback to the typed public handler: the chart itself is
        /// passed as sender instead of the link, and the value is cast to TRSShapeChartValue, which
        /// throws if the link supplies another value type. With no handler nothing happens.
        /// </summary>
        protected internal virtual void GetChartValue(object Sender, TRSChartValue Value)
        {
            if (FOnGetChartValue != null)
            {
                FOnGetChartValue(this, (TRSShapeChartValue)Value);
            }
        }

        /// <summary>
        /// Creates the link only after the base chart has set itself up, passing this chart to the
        /// link.
        /// </summary>
        protected internal override void InitializeChart()
        {
            base.InitializeChart();
            FDataLink = new TRSChartDataLink(this);
        }

        /// <summary>
        /// Dereferences FDataLink, so it relies on InitializeChart having run first; otherwise it
        /// throws a NullReferenceException.
        /// </summary>
        protected internal override void InitializeChangeEvents()
        {
            base.InitializeChangeEvents();
            FDataLink.set_OnGetChartValue(new TRSChartValueEvent2(GetChartValue));
        }

        protected internal TRSChartDataLink DataLink
        {
            get { return FDataLink; }
        }

        /// <summary>
        /// Guarded by Disposed_, so a second call does nothing. FreeAndNil takes its argument by
        /// reference as an object, so the field is copied to a local, freed and nulled there, and
        /// the null is copied back, leaving FDataLink null before the base chart is destroyed.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                object LinkObject = FDataLink;
                SysUtils.FreeAndNil(ref LinkObject);
                FDataLink = LinkObject as TRSChartDataLink;
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Shown in the designer; reads and writes pass straight through to the data link.
        /// </summary>
        [Browsable(true)]
        public TDataSource DataSource
        {
            get { return GetDataSource(); }
            set { SetDataSource(value); }
        }

        /// <summary>
        /// The five field properties differ only in the index they pass to GetDataField and
        /// SetDataField: 0 for X, 1 for Y, 2 for width, 3 for height and 4 for caption.
        /// </summary>
        [Browsable(true)]
        public string DataFieldX
        {
            get { return GetDataField(0); }
            set { SetDataField(0, value); }
        }

        [Browsable(true)]
        public string DataFieldY
        {
            get { return GetDataField(1); }
            set { SetDataField(1, value); }
        }

        [Browsable(true)]
        public string DataFieldWidth
        {
            get { return GetDataField(2); }
            set { SetDataField(2, value); }
        }

        [Browsable(true)]
        public string DataFieldHeight
        {
            get { return GetDataField(3); }
            set { SetDataField(3, value); }
        }

        [Browsable(true)]
        public string DataFieldCaption
        {
            get { return GetDataField(4); }
            set { SetDataField(4, value); }
        }

        /// <summary>
        /// Synchronized on an instance method locks the chart object itself, so handler reads and
        /// writes are serialised against each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRSShapeChartValueEvent get_OnGetChartValue()
        {
            return FOnGetChartValue;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetChartValue(TRSShapeChartValueEvent Value)
        {
            FOnGetChartValue = Value;
        }

        /// <summary>
        /// Adding replaces any existing handler, so only the latest one is called. Removing clears
        /// the slot only when given the handler currently stored; any other delegate leaves it
        /// untouched.
        /// </summary>
        public event TRSShapeChartValueEvent OnGetChartValue
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetChartValue(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnGetChartValue() == value)
                {
                    set_OnGetChartValue(null);
                }
            }
        }
    }
    
    /// <summary>
    ///  <para>
    ///   <c>*DatabaseChartInChart* .. ChartInChart with DataLink</c>
    ///  </para>
    /// </summary>
    [TUnitName("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBChartInChart : TRSChartInChart
    {
        /// <summary>
        /// Same ownership as the shape chart: created in InitializeChart, freed in Destroy.
        /// </summary>
        internal TRSChartDataLink FDataLink;
        /// <summary>
        /// Single handler slot, replaced rather than combined by the event accessors.
        /// </summary>
        internal TRSShapeChartValueEvent FOnGetChartValue;

        static TRSDBChartInChart()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
        }

        public TRSDBChartInChart(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Same index-to-slot mapping as the shape chart, except width and height are reached
        /// through a cast of Values to TRSShapeChartValues, which throws if Values is not that
        /// type.
        /// </summary>
        internal string GetDataField(int Index)
        {
            switch (Index)
            {
                case 0:
                    return DataLink.get_DataFields(((TRS2DChartValues)Values).XDim);
                case 1:
                    return DataLink.get_DataFields(((TRS2DChartValues)Values).YDim);
                case 2:
                    return DataLink.get_DataFields(((TRSShapeChartValues)Values).WidthDim);
                case 3:
                    return DataLink.get_DataFields(((TRSShapeChartValues)Values).HeightDim);
                case 4:
                    // With ChartFieldCount of 5, the caption maps to slot 4.
                    return DataLink.get_DataFields(DataLink.ChartFieldCount - 1);
                default:
                    return null;
            }
        }

        internal TDataSource GetDataSource()
        {
            return DataLink.DataSource;
        }

        /// <summary>
        /// Writes the field name into the slot chosen by the same mapping; unknown indices do
        /// nothing.
        /// </summary>
        internal void SetDataField(int Index, string Value)
        {
            switch (Index)
            {
                case 0:
                    DataLink.set_DataFields(((TRS2DChartValues)Values).XDim, Value);
                    break;
                case 1:
                    DataLink.set_DataFields(((TRS2DChartValues)Values).YDim, Value);
                    break;
                case 2:
                    DataLink.set_DataFields(((TRSShapeChartValues)Values).WidthDim, Value);
                    break;
                case 3:
                    DataLink.set_DataFields(((TRSShapeChartValues)Values).HeightDim, Value);
                    break;
                case 4:
                    DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value);
                    break;
            }
        }

        internal void SetDataSource(TDataSource Value)
        {
            DataLink.DataSource = Value;
        }

        /// <summary>
        /// Forwards the link's value to the handler with this chart as sender, after casting it to
        /// TRSShapeChartValue.
        /// </summary>
        protected internal virtual void GetChartValue(object Sender, TRSChartValue Value)
        {
            if (FOnGetChartValue != null)
            {
                FOnGetChartValue(this, (TRSShapeChartValue)Value);
            }
        }

        protected internal override void InitializeChart()
        {
            base.InitializeChart();
            FDataLink = new TRSChartDataLink(this);
        }

        /// <summary>
        /// Uses FDataLink, so InitializeChart must already have created it.
        /// </summary>
        protected internal override void InitializeChangeEvents()
        {
            base.InitializeChangeEvents();
            FDataLink.set_OnGetChartValue(new TRSChartValueEvent2(GetChartValue));
        }

        protected internal TRSChartDataLink DataLink
        {
            get { return FDataLink; }
        }

        /// <summary>
        /// Same guarded teardown as the shape chart: the link is freed and its field nulled before
        /// the base chart is destroyed, and Disposed_ makes later calls no-ops.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                object LinkObject = FDataLink;
                SysUtils.FreeAndNil(ref LinkObject);
                FDataLink = LinkObject as TRSChartDataLink;
                base.Destroy();
                Disposed_ = true;
            }
        }

        [Browsable(true)]
        public TDataSource DataSource
        {
            get { return GetDataSource(); }
            set { SetDataSource(value); }
        }

        [Browsable(true)]
        public string DataFieldX
        {
            get { return GetDataField(0); }
            set { SetDataField(0, value); }
        }

        [Browsable(true)]
        public string DataFieldY
        {
            get { return GetDataField(1); }
            set { SetDataField(1, value); }
        }

        [Browsable(true)]
        public string DataFieldWidth
        {
            get { return GetDataField(2); }
            set { SetDataField(2, value); }
        }

        [Browsable(true)]
        public string DataFieldHeight
        {
            get { return GetDataField(3); }
            set { SetDataField(3, value); }
        }

        [Browsable(true)]
        public string DataFieldCaption
        {
            get { return GetDataField(4); }
            set { SetDataField(4, value); }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRSShapeChartValueEvent get_OnGetChartValue()
        {
            return FOnGetChartValue;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetChartValue(TRSShapeChartValueEvent Value)
        {
            FOnGetChartValue = Value;
        }

        /// <summary>
        /// Adding overwrites the single handler; removing clears it only when the given delegate
        /// equals the stored one.
        /// </summary>
        public event TRSShapeChartValueEvent OnGetChartValue
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetChartValue(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnGetChartValue() == value)
                {
                    set_OnGetChartValue(null);
                }
            }
        }
    }
    
    /// <summary>
    ///  <para>
    ///   <c>*DatabasePieChat* .. PieChart with DataLink</c>
    ///  </para>
    /// </summary>
    [TUnitName("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBPieChart : TRSPieChart
    {
        /// <summary>
        /// Pie chart bound to a dataset through two field names: a value field in slot 0 and a
        /// caption field in the last slot.
        /// </summary>
        internal TRSChartDataLink FDataLink;
        internal TRSPieChartValueEvent FOnGetChartValue;

        static TRSDBPieChart()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
        }

        public TRSDBPieChart(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Index 0 always reads slot 0 and index 1 reads the last slot. If ChartFieldCount is 1,
        /// both indices refer to slot 0 and return the same name. Other indices return null.
        /// </summary>
        internal string GetDataField(int Index)
        {
            switch (Index)
            {
                case 0:
                    return DataLink.get_DataFields(0);
                case 1:
                    return DataLink.get_DataFields(DataLink.ChartFieldCount - 1);
                default:
                    return null;
            }
        }

        internal TDataSource GetDataSource()
        {
            return DataLink.DataSource;
        }

        /// <summary>
        /// Writes into the same slots as GetDataField. With ChartFieldCount of 1, setting the
        /// caption writes slot 0, the same slot the value field uses.
        /// </summary>
        internal void SetDataField(int Index, string Value)
        {
            switch (Index)
            {
                case 0:
                    DataLink.set_DataFields(0, Value);
                    break;
                case 1:
                    DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value);
                    break;
            }
        }

        internal void SetDataSource(TDataSource Value)
        {
            DataLink.DataSource = Value;
        }

        /// <summary>
        /// Casts to TRSPieChartValue before calling the handler, with the chart as sender; the cast
        /// throws if the link supplies another value type.
        /// </summary>
        protected internal virtual void GetChartValue(object Sender, TRSChartValue Value)
        {
            if (FOnGetChartValue != null)
            {
                FOnGetChartValue(this, (TRSPieChartValue)Value);
            }
        }

        protected internal override void InitializeChart()
        {
            base.InitializeChart();
            FDataLink = new TRSChartDataLink(this);
        }

        /// <summary>
        /// Relies on FDataLink having been created by InitializeChart.
        /// </summary>
        protected internal override void InitializeChangeEvents()
        {
            base.InitializeChangeEvents();
            FDataLink.set_OnGetChartValue(new TRSChartValueEvent2(GetChartValue));
        }

        protected internal TRSChartDataLink DataLink
        {
            get { return FDataLink; }
        }

        /// <summary>
        /// Frees and nulls the link before destroying the base chart; Disposed_ turns repeat calls
        /// into no-ops.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                object LinkObject = FDataLink;
                SysUtils.FreeAndNil(ref LinkObject);
                FDataLink = LinkObject as TRSChartDataLink;
                base.Destroy();
                Disposed_ = true;
            }
        }

        [Browsable(true)]
        public TDataSource DataSource
        {
            get { return GetDataSource(); }
            set { SetDataSource(value); }
        }

        /// <summary>
        /// DataField and DataFieldCaption pass indices 0 and 1 to the field mapping above.
        /// </summary>
        [Browsable(true)]
        public string DataField
        {
            get { return GetDataField(0); }
            set { SetDataField(0, value); }
        }

        [Browsable(true)]
        public string DataFieldCaption
        {
            get { return GetDataField(1); }
            set { SetDataField(1, value); }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRSPieChartValueEvent get_OnGetChartValue()
        {
            return FOnGetChartValue;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetChartValue(TRSPieChartValueEvent Value)
        {
            FOnGetChartValue = Value;
        }

        /// <summary>
        /// A single handler is kept: adding replaces it, and removing clears it only when the
        /// stored handler matches.
        /// </summary>
        public event TRSPieChartValueEvent OnGetChartValue
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetChartValue(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnGetChartValue() == value)
                {
                    set_OnGetChartValue(null);
                }
            }
        }
    }
}
