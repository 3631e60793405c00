/*
 * Binds five chart component kinds to a database. Each class subclasses a chart from
 * SolriRio.Charts and owns a TRSChartDataLink, which is created in InitializeChart. Each maps its
 * browsable DataSource and DataField properties onto that link, turning each property's index into
 * a field slot. The slot comes from the chart's Values dimensions or, for the caption, from the
 * link's last slot. Chart values the link produces flow back through InitializeChangeEvents, which
 * hooks the link's value callback to GetChartValue; that casts the value to the chart's own value
 * type and hands it to the single OnGetChartValue handler. Destroy frees the link once, before the
 * base teardown.
 */
namespace SolriRio.Charts.DB
{

    /// <summary>
    /// Database-bound TRSEQChart with three field properties: value, high and caption. The value
    /// and high slots are whatever dimension numbers the inherited Values reports in ValueDim and
    /// HighDim, so the link field a property edits follows those numbers.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBEQChart : SolriRio.Charts.TRSEQChart
    {
        /// <summary>
        /// Link owned by this chart. It is null until InitializeChart runs and null again after
        /// Destroy frees it, and every data-field and data-source accessor dereferences it through
        /// DataLink without a null check.
        /// </summary>
        internal SolriRio.Charts.DB.TRSChartDataLink FDataLink;
        /// <summary>
        /// Sole handler for OnGetChartValue; the event accessors overwrite it rather than chaining
        /// a second delegate.
        /// </summary>
        internal SolriRio.Charts.TRSEQChartValueEvent FOnGetChartValue;

        /// <summary>
        /// Maps a property index to a field name held by the link. Index 0 reads the slot numbered
        /// by Values.ValueDim, 1 the slot numbered by Values.HighDim, and 2 the link's last slot.
        /// Any other index leaves the result at its default, so for example GetDataField(3) returns
        /// null without touching the link.
        /// </summary>
        internal string GetDataField([System.Runtime.InteropServices.In] int Index)
        {
            string ad = default;
            switch (Index)
            {
                case 0:
                    {
                        ad = DataLink.get_DataFields(base.Values.ValueDim);
                        break;
                    }
                case 1:
                    {
                        ad = DataLink.get_DataFields(base.Values.HighDim);
                        break;
                    }
                case 2:
                    {
                        // Caption uses the final slot instead of a Values dimension; with a
                        // ChartFieldCount of 3 this is slot 2.
                        ad = DataLink.get_DataFields(DataLink.ChartFieldCount - 1);
                        break;
                    }
            }
            return ad;
        }

        /// <summary>
        /// Reads straight through to the link, so the property always reflects the link's current
        /// source and the chart keeps no copy.
        /// </summary>
        internal Borland.Vcl.TDataSource GetDataSource()
        {
            Borland.Vcl.TDataSource ad = DataLink.DataSource;
            return ad;
        }

        /// <summary>
        /// Write counterpart of GetDataField using the same index-to-slot table, so a name set
        /// through DataFieldHigh reads back through DataFieldHigh. Indexes outside 0 to 2 fall
        /// through the switch and the name is dropped without error.
        /// </summary>
        internal void SetDataField([System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] string Value)
        {
            switch (Index)
            {
                case 0:
                    {
                        DataLink.set_DataFields(base.Values.ValueDim, Value);
                        break;
                    }
                case 1:
                    {
                        DataLink.set_DataFields(base.Values.HighDim, Value);
                        break;
                    }
                case 2:
                    {
                        DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value);
                        break;
                    }
            }
        }

        internal void SetDataSource([System.Runtime.InteropServices.In] Borland.Vcl.TDataSource Value)
        {
            DataLink.DataSource = Value;
        }

        /// <summary>
        /// Adapter from the link's untyped TRSChartValueEvent2 callback to the chart's typed event.
        /// The sender passed on is this chart, not the link. The value is cast to TRSEQChartValue,
        /// so a value of another runtime type throws InvalidCastException. The cast is only
        /// evaluated when a handler is assigned; with none, the call does nothing.
        /// </summary>
        protected internal virtual void GetChartValue(object Sender, [System.Runtime.InteropServices.In] SolriRio.Charts.TRSChartValue Value)
        {
            if (FOnGetChartValue != null)
            {
                FOnGetChartValue.Invoke(this, (SolriRio.Charts.TRSEQChartValue)Value);
            }
        }

        /// <summary>
        /// The base chart is set up first, then the link is created with this chart as its
        /// argument; InitializeChangeEvents relies on the field being set here.
        /// </summary>
        protected internal override void InitializeChart()
        {
            base.InitializeChart();
            FDataLink = new SolriRio.Charts.DB.TRSChartDataLink(this);
        }

        /// <summary>
        /// Hooks GetChartValue as the link's value callback after the base events are in place. It
        /// dereferences FDataLink directly, so it must run after InitializeChart or it throws
        /// NullReferenceException.
        /// </summary>
        protected internal override void InitializeChangeEvents()
        {
            base.InitializeChangeEvents();
            FDataLink.set_OnGetChartValue(new SolriRio.Charts.TRSChartValueEvent2(GetChartValue));
        }

        /// <summary>
        /// Protected access for subclasses; it returns the field as it stands, including null
        /// before initialisation or after Destroy.
        /// </summary>
        protected internal SolriRio.Charts.DB.TRSChartDataLink DataLink
        {
            get
            {
                SolriRio.Charts.DB.TRSChartDataLink ad = FDataLink;
                return ad;
            }
        }

        /// <summary>
        /// Runs its body at most once, guarded by Disposed_. The link is freed and the field
        /// cleared before base.Destroy, so base teardown sees FDataLink as null. Disposed_ is set
        /// last, so an exception from base.Destroy leaves it false.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                // FreeAndNil takes an object-typed variable, so the field is copied into a local
                // and freed there. The cleared local is then cast back with as, which leaves
                // FDataLink null.
                object ad = FDataLink;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref ad);
                FDataLink = ad as SolriRio.Charts.DB.TRSChartDataLink;
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Browsable so the designer's property grid lists it; both accessors route through
        /// GetDataSource and SetDataSource to the link.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TDataSource DataSource
        {
            get
            {
                Borland.Vcl.TDataSource ad = GetDataSource();
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataSource(value);
            }
        }

        /// <summary>
        /// Field for the value dimension, entry 0 in the GetDataField and SetDataField table.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldValue
        {
            get
            {
                string ad = GetDataField(0);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(0, value);
            }
        }

        /// <summary>
        /// Field for the high dimension, entry 1 in the table.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldHigh
        {
            get
            {
                string ad = GetDataField(1);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(1, value);
            }
        }

        /// <summary>
        /// Field held in the link's last slot, entry 2 in the table.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldCaption
        {
            get
            {
                string ad = GetDataField(2);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(2, value);
            }
        }

        /// <summary>
        /// Synchronized locks on this chart instance, so handler reads and writes through these
        /// accessors and the event accessors cannot interleave.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public SolriRio.Charts.TRSEQChartValueEvent get_OnGetChartValue()
        {
            SolriRio.Charts.TRSEQChartValueEvent ad = FOnGetChartValue;
            return ad;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetChartValue(SolriRio.Charts.TRSEQChartValueEvent Value)
        {
            FOnGetChartValue = Value;
        }

        /// <summary>
        /// Single-cast event: add overwrites any stored handler, so subscribing a second delegate
        /// discards the first. The nested call to set_OnGetChartValue re-enters the same instance
        /// lock, which Monitor permits.
        /// </summary>
        public event TRSEQChartValueEvent OnGetChartValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetChartValue(value);
            }
            // Clears the handler only when the given delegate equals the stored one. Removing any
            // other delegate, or removing when none is set, changes nothing.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnGetChartValue() == value)
                {
                    set_OnGetChartValue(null);
                }
            }
        }

        /// <summary>
        /// Forces the class constructor of the RSDBCharts unit type to run before this class is
        /// first used, so that type's static setup is already done.
        /// </summary>
        static TRSDBEQChart()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
        }

        /// <summary>
        /// Only passes the owner to the base chart; the link is created in InitializeChart, not
        /// here.
        /// </summary>
        public TRSDBEQChart(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }

    /// <summary>
    /// Database-bound TRSGraphChart with six field properties: X, Y, width, height, level and
    /// caption. X and Y dimension numbers are read by casting Values to TRS2DChartValues, and width
    /// and height by casting it to TRSShapeChartValues.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBGraphChart : SolriRio.Charts.TRSGraphChart
    {
        /// <summary>
        /// Link owned by this chart. It is set in InitializeChart, released in Destroy, and read by
        /// every field and source accessor.
        /// </summary>
        internal SolriRio.Charts.DB.TRSChartDataLink FDataLink;
        /// <summary>
        /// Holds at most one TRSGraphChartValueEvent handler; assigning through the event replaces
        /// it.
        /// </summary>
        internal SolriRio.Charts.TRSGraphChartValueEvent FOnGetChartValue;

        /// <summary>
        /// Six-entry index table. Entry 0 is XDim and 1 is YDim from the TRS2DChartValues view.
        /// Entry 2 is WidthDim and 3 is HeightDim from the TRSShapeChartValues view. Entry 4 is
        /// LevelDim read from Values without a cast, and 5 is the link's last slot. An index
        /// outside 0 to 5 returns null. A Values whose runtime type does not match the cast throws
        /// InvalidCastException.
        /// </summary>
        internal string GetDataField([System.Runtime.InteropServices.In] int Index)
        {
            string ad = default;
            switch (Index)
            {
                case 0:
                    {
                        ad = DataLink.get_DataFields(((SolriRio.Charts.TRS2DChartValues)base.Values).XDim);
                        break;
                    }
                case 1:
                    {
                        ad = DataLink.get_DataFields(((SolriRio.Charts.TRS2DChartValues)base.Values).YDim);
                        break;
                    }
                case 2:
                    {
                        // Width and height take their dimension numbers through the
                        // TRSShapeChartValues view, so these entries need Values to be of that
                        // type.
                        ad = DataLink.get_DataFields(((SolriRio.Charts.TRSShapeChartValues)base.Values).WidthDim);
                        break;
                    }
                case 3:
                    {
                        ad = DataLink.get_DataFields(((SolriRio.Charts.TRSShapeChartValues)base.Values).HeightDim);
                        break;
                    }
                case 4:
                    {
                        ad = DataLink.get_DataFields(base.Values.LevelDim);
                        break;
                    }
                case 5:
                    {
                        // Caption again takes the final slot; with ChartFieldCount at 6, for
                        // example, that is slot 5.
                        ad = DataLink.get_DataFields(DataLink.ChartFieldCount - 1);
                        break;
                    }
            }
            return ad;
        }

        internal Borland.Vcl.TDataSource GetDataSource()
        {
            Borland.Vcl.TDataSource ad = DataLink.DataSource;
            return ad;
        }

        /// <summary>
        /// Writes through the same six-entry table as GetDataField. An out-of-range index writes
        /// nothing, and a Values of the wrong type throws on the cast before the link is touched.
        /// </summary>
        internal void SetDataField([System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] string Value)
        {
            switch (Index)
            {
                case 0:
                    {
                        DataLink.set_DataFields(((SolriRio.Charts.TRS2DChartValues)base.Values).XDim, Value);
                        break;
                    }
                case 1:
                    {
                        DataLink.set_DataFields(((SolriRio.Charts.TRS2DChartValues)base.Values).YDim, Value);
                        break;
                    }
                case 2:
                    {
                        DataLink.set_DataFields(((SolriRio.Charts.TRSShapeChartValues)base.Values).WidthDim, Value);
                        break;
                    }
                case 3:
                    {
                        DataLink.set_DataFields(((SolriRio.Charts.TRSShapeChartValues)base.Values).HeightDim, Value);
                        break;
                    }
                case 4:
                    {
                        DataLink.set_DataFields(base.Values.LevelDim, Value);
                        break;
                    }
                case 5:
                    {
                        DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value);
                        break;
                    }
            }
        }

        /// <summary>
        /// Hands the new source to the link; the chart itself keeps no reference to it.
        /// </summary>
        internal void SetDataSource([System.Runtime.InteropServices.In] Borland.Vcl.TDataSource Value)
        {
            DataLink.DataSource = Value;
        }

        /// <summary>
        /// Forwards a link-produced value to the graph handler with this chart as sender. The value
        /// must be a TRSGraphChartValue or the cast throws, but the cast only runs when a handler
        /// is assigned.
        /// </summary>
        protected internal virtual void GetChartValue(object Sender, [System.Runtime.InteropServices.In] SolriRio.Charts.TRSChartValue Value)
        {
            if (FOnGetChartValue != null)
            {
                FOnGetChartValue.Invoke(this, (SolriRio.Charts.TRSGraphChartValue)Value);
            }
        }

        /// <summary>
        /// Base initialisation first, then a new link bound to this chart.
        /// </summary>
        protected internal override void InitializeChart()
        {
            base.InitializeChart();
            FDataLink = new SolriRio.Charts.DB.TRSChartDataLink(this);
        }

        /// <summary>
        /// Needs FDataLink already created; it registers GetChartValue as the link's value
        /// callback.
        /// </summary>
        protected internal override void InitializeChangeEvents()
        {
            base.InitializeChangeEvents();
            FDataLink.set_OnGetChartValue(new SolriRio.Charts.TRSChartValueEvent2(GetChartValue));
        }

        /// <summary>
        /// Subclass view of the link; it may be null outside the span between InitializeChart and
        /// Destroy.
        /// </summary>
        protected internal SolriRio.Charts.DB.TRSChartDataLink DataLink
        {
            get
            {
                SolriRio.Charts.DB.TRSChartDataLink ad = FDataLink;
                return ad;
            }
        }

        /// <summary>
        /// Single-shot teardown: it frees the link, destroys the base chart, and only then sets
        /// Disposed_, so repeat calls do nothing once it has completed.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                // The object-typed local exists for FreeAndNil's ref parameter; the as cast writes
                // the nulled reference back to the field.
                object ad = FDataLink;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref ad);
                FDataLink = ad as SolriRio.Charts.DB.TRSChartDataLink;
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Listed in the designer; the link holds the actual data source.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TDataSource DataSource
        {
            get
            {
                Borland.Vcl.TDataSource ad = GetDataSource();
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataSource(value);
            }
        }

        /// <summary>
        /// X field, entry 0, read through TRS2DChartValues.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldX
        {
            get
            {
                string ad = GetDataField(0);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(0, value);
            }
        }

        /// <summary>
        /// Y field, entry 1, also through TRS2DChartValues.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldY
        {
            get
            {
                string ad = GetDataField(1);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(1, value);
            }
        }

        /// <summary>
        /// Width field, entry 2, read through TRSShapeChartValues.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldWidth
        {
            get
            {
                string ad = GetDataField(2);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(2, value);
            }
        }

        /// <summary>
        /// Height field, entry 3, also through TRSShapeChartValues.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldHeight
        {
            get
            {
                string ad = GetDataField(3);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(3, value);
            }
        }

        /// <summary>
        /// Level field, entry 4, the only dimension taken from Values without a cast.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldLevel
        {
            get
            {
                string ad = GetDataField(4);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(4, value);
            }
        }

        /// <summary>
        /// Caption field, entry 5, stored in the link's last slot.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldCaption
        {
            get
            {
                string ad = GetDataField(5);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(5, value);
            }
        }

        /// <summary>
        /// Locked on the instance, like the setter and both event accessors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public SolriRio.Charts.TRSGraphChartValueEvent get_OnGetChartValue()
        {
            SolriRio.Charts.TRSGraphChartValueEvent ad = FOnGetChartValue;
            return ad;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetChartValue(SolriRio.Charts.TRSGraphChartValueEvent Value)
        {
            FOnGetChartValue = Value;
        }

        /// <summary>
        /// Add replaces rather than combines, so only the latest subscriber is called.
        /// </summary>
        public event TRSGraphChartValueEvent OnGetChartValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetChartValue(value);
            }
            // Takes effect only for the delegate currently stored; a different delegate leaves the
            // handler in place.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnGetChartValue() == value)
                {
                    set_OnGetChartValue(null);
                }
            }
        }

        /// <summary>
        /// Runs the RSDBCharts unit type's class constructor before this class is used.
        /// </summary>
        static TRSDBGraphChart()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
        }

        /// <summary>
        /// Construction is left entirely to TRSGraphChart.
        /// </summary>
        public TRSDBGraphChart(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }

    /// <summary>
    /// Database-bound TRSLineChart with X, Y and caption fields. Its inherited Values exposes XDim
    /// and YDim directly, so no cast is needed.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBLineChart : SolriRio.Charts.TRSLineChart
    {
        /// <summary>
        /// Link created in InitializeChart and freed in Destroy; null outside that span.
        /// </summary>
        internal SolriRio.Charts.DB.TRSChartDataLink FDataLink;
        /// <summary>
        /// Single TRS2DChartValueEvent handler, overwritten by each add.
        /// </summary>
        internal SolriRio.Charts.TRS2DChartValueEvent FOnGetChartValue;

        /// <summary>
        /// Entry 0 reads the XDim slot, 1 the YDim slot and 2 the last slot; anything else returns
        /// null. For example, with XDim 0, YDim 1 and ChartFieldCount 3, the entries map to slots
        /// 0, 1 and 2.
        /// </summary>
        internal string GetDataField([System.Runtime.InteropServices.In] int Index)
        {
            string ad = default;
            switch (Index)
            {
                case 0:
                    {
                        ad = DataLink.get_DataFields(base.Values.XDim);
                        break;
                    }
                case 1:
                    {
                        ad = DataLink.get_DataFields(base.Values.YDim);
                        break;
                    }
                case 2:
                    {
                        ad = DataLink.get_DataFields(DataLink.ChartFieldCount - 1);
                        break;
                    }
            }
            return ad;
        }

        internal Borland.Vcl.TDataSource GetDataSource()
        {
            Borland.Vcl.TDataSource ad = DataLink.DataSource;
            return ad;
        }

        /// <summary>
        /// Same three-entry table for writes; out-of-range indexes are ignored.
        /// </summary>
        internal void SetDataField([System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] string Value)
        {
            switch (Index)
            {
                case 0:
                    {
                        DataLink.set_DataFields(base.Values.XDim, Value);
                        break;
                    }
                case 1:
                    {
                        DataLink.set_DataFields(base.Values.YDim, Value);
                        break;
                    }
                case 2:
                    {
                        DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value);
                        break;
                    }
            }
        }

        /// <summary>
        /// Replaces the link's data source; nothing else in the chart stores it.
        /// </summary>
        internal void SetDataSource([System.Runtime.InteropServices.In] Borland.Vcl.TDataSource Value)
        {
            DataLink.DataSource = Value;
        }

        /// <summary>
        /// Passes this chart as sender and casts the value to TRS2DChartValue. When a handler is
        /// set, a value of another type throws InvalidCastException.
        /// </summary>
        protected internal virtual void GetChartValue(object Sender, [System.Runtime.InteropServices.In] SolriRio.Charts.TRSChartValue Value)
        {
            if (FOnGetChartValue != null)
            {
                FOnGetChartValue.Invoke(this, (SolriRio.Charts.TRS2DChartValue)Value);
            }
        }

        /// <summary>
        /// The link is created only after the base chart has been initialised.
        /// </summary>
        protected internal override void InitializeChart()
        {
            base.InitializeChart();
            FDataLink = new SolriRio.Charts.DB.TRSChartDataLink(this);
        }

        /// <summary>
        /// Requires the link made by InitializeChart; called earlier, FDataLink is null here and
        /// the call throws.
        /// </summary>
        protected internal override void InitializeChangeEvents()
        {
            base.InitializeChangeEvents();
            FDataLink.set_OnGetChartValue(new SolriRio.Charts.TRSChartValueEvent2(GetChartValue));
        }

        /// <summary>
        /// Returns the field unchanged, including null.
        /// </summary>
        protected internal SolriRio.Charts.DB.TRSChartDataLink DataLink
        {
            get
            {
                SolriRio.Charts.DB.TRSChartDataLink ad = FDataLink;
                return ad;
            }
        }

        /// <summary>
        /// Guarded by Disposed_, so the link is freed and base.Destroy runs only once.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                // The round trip through an object local lets FreeAndNil clear FDataLink.
                object ad = FDataLink;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref ad);
                FDataLink = ad as SolriRio.Charts.DB.TRSChartDataLink;
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Designer-visible data source, delegated to the link.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TDataSource DataSource
        {
            get
            {
                Borland.Vcl.TDataSource ad = GetDataSource();
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataSource(value);
            }
        }

        /// <summary>
        /// X field through entry 0.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldX
        {
            get
            {
                string ad = GetDataField(0);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(0, value);
            }
        }

        /// <summary>
        /// Y field through entry 1.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldY
        {
            get
            {
                string ad = GetDataField(1);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(1, value);
            }
        }

        /// <summary>
        /// Caption field through entry 2, the link's final slot.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldCaption
        {
            get
            {
                string ad = GetDataField(2);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(2, value);
            }
        }

        /// <summary>
        /// Instance-locked read of the stored handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public SolriRio.Charts.TRS2DChartValueEvent get_OnGetChartValue()
        {
            SolriRio.Charts.TRS2DChartValueEvent ad = FOnGetChartValue;
            return ad;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetChartValue(SolriRio.Charts.TRS2DChartValueEvent Value)
        {
            FOnGetChartValue = Value;
        }

        /// <summary>
        /// Each add overwrites the stored handler; remove clears it only when given that same
        /// delegate.
        /// </summary>
        public event TRS2DChartValueEvent OnGetChartValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetChartValue(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnGetChartValue() == value)
                {
                    set_OnGetChartValue(null);
                }
            }
        }

        /// <summary>
        /// Makes the RSDBCharts unit type's static setup run before this class is used.
        /// </summary>
        static TRSDBLineChart()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
        }

        /// <summary>
        /// Base construction only; the link appears later in InitializeChart.
        /// </summary>
        public TRSDBLineChart(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }

    /// <summary>
    /// Database-bound TRSGuideChart with X, Y and caption fields. The X and Y dimension numbers
    /// come from a TRS2DChartValues cast of Values, so those two properties need Values to be of
    /// that type.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBGuideChart : SolriRio.Charts.TRSGuideChart
    {
        /// <summary>
        /// Owned link, present between InitializeChart and Destroy.
        /// </summary>
        internal SolriRio.Charts.DB.TRSChartDataLink FDataLink;
        /// <summary>
        /// Holds one TRSGuideChartValueEvent handler at a time.
        /// </summary>
        internal SolriRio.Charts.TRSGuideChartValueEvent FOnGetChartValue;

        /// <summary>
        /// Entry 0 is the XDim slot and 1 the YDim slot, both through the TRS2DChartValues cast;
        /// entry 2 is the last slot. Other indexes return null without touching the link.
        /// </summary>
        internal string GetDataField([System.Runtime.InteropServices.In] int Index)
        {
            string ad = default;
            switch (Index)
            {
                case 0:
                    {
                        ad = DataLink.get_DataFields(((SolriRio.Charts.TRS2DChartValues)base.Values).XDim);
                        break;
                    }
                case 1:
                    {
                        ad = DataLink.get_DataFields(((SolriRio.Charts.TRS2DChartValues)base.Values).YDim);
                        break;
                    }
                case 2:
                    {
                        // With ChartFieldCount at 3, the caption lands in slot 2.
                        ad = DataLink.get_DataFields(DataLink.ChartFieldCount - 1);
                        break;
                    }
            }
            return ad;
        }

        internal Borland.Vcl.TDataSource GetDataSource()
        {
            Borland.Vcl.TDataSource ad = DataLink.DataSource;
            return ad;
        }

        /// <summary>
        /// Writes use the same table; an unknown index stores nothing, and a mismatched Values type
        /// throws before the write.
        /// </summary>
        internal void SetDataField([System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] string Value)
        {
            switch (Index)
            {
                case 0:
                    {
                        DataLink.set_DataFields(((SolriRio.Charts.TRS2DChartValues)base.Values).XDim, Value);
                        break;
                    }
                case 1:
                    {
                        DataLink.set_DataFields(((SolriRio.Charts.TRS2DChartValues)base.Values).YDim, Value);
                        break;
                    }
                case 2:
                    {
                        DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value);
                        break;
                    }
            }
        }

        internal void SetDataSource([System.Runtime.InteropServices.In] Borland.Vcl.TDataSource Value)
        {
            DataLink.DataSource = Value;
        }

        /// <summary>
        /// Casts to TRSGuideChartValue and passes this chart as sender; nothing happens when no
        /// handler is assigned.
        /// </summary>
        protected internal virtual void GetChartValue(object Sender, [System.Runtime.InteropServices.In] SolriRio.Charts.TRSChartValue Value)
        {
            if (FOnGetChartValue != null)
            {
                FOnGetChartValue.Invoke(this, (SolriRio.Charts.TRSGuideChartValue)Value);
            }
        }

        /// <summary>
        /// Base setup precedes link creation, which InitializeChangeEvents then depends on.
        /// </summary>
        protected internal override void InitializeChart()
        {
            base.InitializeChart();
            FDataLink = new SolriRio.Charts.DB.TRSChartDataLink(this);
        }

        /// <summary>
        /// Dereferences FDataLink, so it works only after InitializeChart has run.
        /// </summary>
        protected internal override void InitializeChangeEvents()
        {
            base.InitializeChangeEvents();
            FDataLink.set_OnGetChartValue(new SolriRio.Charts.TRSChartValueEvent2(GetChartValue));
        }

        /// <summary>
        /// Returns the raw field; callers get null after Destroy.
        /// </summary>
        protected internal SolriRio.Charts.DB.TRSChartDataLink DataLink
        {
            get
            {
                SolriRio.Charts.DB.TRSChartDataLink ad = FDataLink;
                return ad;
            }
        }

        /// <summary>
        /// Frees the link, then the base chart, and finally marks Disposed_ so later calls skip the
        /// body.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                // FreeAndNil needs an object-typed ref, hence the local and the as cast back.
                object ad = FDataLink;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref ad);
                FDataLink = ad as SolriRio.Charts.DB.TRSChartDataLink;
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Browsable source property whose value lives in the link.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TDataSource DataSource
        {
            get
            {
                Borland.Vcl.TDataSource ad = GetDataSource();
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataSource(value);
            }
        }

        /// <summary>
        /// X field, entry 0.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldX
        {
            get
            {
                string ad = GetDataField(0);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(0, value);
            }
        }

        /// <summary>
        /// Y field, entry 1.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldY
        {
            get
            {
                string ad = GetDataField(1);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(1, value);
            }
        }

        /// <summary>
        /// Caption field, entry 2.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldCaption
        {
            get
            {
                string ad = GetDataField(2);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(2, value);
            }
        }

        /// <summary>
        /// Synchronized on the instance, as are the setter and the event accessors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public SolriRio.Charts.TRSGuideChartValueEvent get_OnGetChartValue()
        {
            SolriRio.Charts.TRSGuideChartValueEvent ad = FOnGetChartValue;
            return ad;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetChartValue(SolriRio.Charts.TRSGuideChartValueEvent Value)
        {
            FOnGetChartValue = Value;
        }

        /// <summary>
        /// Subscribing replaces the earlier handler; unsubscribing clears it only for an equal
        /// delegate.
        /// </summary>
        public event TRSGuideChartValueEvent OnGetChartValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetChartValue(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnGetChartValue() == value)
                {
                    set_OnGetChartValue(null);
                }
            }
        }

        /// <summary>
        /// Triggers the RSDBCharts unit type's class constructor ahead of first use.
        /// </summary>
        static TRSDBGuideChart()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
        }

        /// <summary>
        /// Delegates construction to TRSGuideChart.
        /// </summary>
        public TRSDBGuideChart(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }

    /// <summary>
    /// Database-bound TRSPointChart with X, Y and caption fields. Like the guide chart, it reads
    /// XDim and YDim through a TRS2DChartValues cast of Values, and it raises values typed as
    /// TRS2DImageChartValue.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.DB.RSDBCharts")]
    public class TRSDBPointChart : SolriRio.Charts.TRSPointChart
    {
        /// <summary>
        /// Owned link, created by InitializeChart and cleared by Destroy.
        /// </summary>
        internal SolriRio.Charts.DB.TRSChartDataLink FDataLink;
        /// <summary>
        /// One TRS2DImageChartValueEvent handler at most.
        /// </summary>
        internal SolriRio.Charts.TRS2DImageChartValueEvent FOnGetChartValue;

        /// <summary>
        /// Entry 0 gives the XDim slot, 1 the YDim slot and 2 the last slot. Indexes beyond 2 or
        /// below 0 yield null.
        /// </summary>
        internal string GetDataField([System.Runtime.InteropServices.In] int Index)
        {
            string ad = default;
            switch (Index)
            {
                case 0:
                    {
                        ad = DataLink.get_DataFields(((SolriRio.Charts.TRS2DChartValues)base.Values).XDim);
                        break;
                    }
                case 1:
                    {
                        ad = DataLink.get_DataFields(((SolriRio.Charts.TRS2DChartValues)base.Values).YDim);
                        break;
                    }
                case 2:
                    {
                        // Caption slot is ChartFieldCount - 1; a link with 4 fields puts it at
                        // slot 3.
                        ad = DataLink.get_DataFields(DataLink.ChartFieldCount - 1);
                        break;
                    }
            }
            return ad;
        }

        internal Borland.Vcl.TDataSource GetDataSource()
        {
            Borland.Vcl.TDataSource ad = DataLink.DataSource;
            return ad;
        }

        /// <summary>
        /// Mirrors GetDataField for writes; indexes outside the table are dropped.
        /// </summary>
        internal void SetDataField([System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] string Value)
        {
            switch (Index)
            {
                case 0:
                    {
                        DataLink.set_DataFields(((SolriRio.Charts.TRS2DChartValues)base.Values).XDim, Value);
                        break;
                    }
                case 1:
                    {
                        DataLink.set_DataFields(((SolriRio.Charts.TRS2DChartValues)base.Values).YDim, Value);
                        break;
                    }
                case 2:
                    {
                        DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value);
                        break;
                    }
            }
        }

        internal void SetDataSource([System.Runtime.InteropServices.In] Borland.Vcl.TDataSource Value)
        {
            DataLink.DataSource = Value;
        }

        /// <summary>
        /// Casts the link's value to TRS2DImageChartValue, which throws for another type, and
        /// reports this chart as sender when a handler exists.
        /// </summary>
        protected internal virtual void GetChartValue(object Sender, [System.Runtime.InteropServices.In] SolriRio.Charts.TRSChartValue Value)
        {
            if (FOnGetChartValue != null)
            {
                FOnGetChartValue.Invoke(this, (SolriRio.Charts.TRS2DImageChartValue)Value);
            }
        }

        /// <summary>
        /// Link creation follows the base initialisation.
        /// </summary>
        protected internal override void InitializeChart()
        {
            base.InitializeChart();
            FDataLink = new SolriRio.Charts.DB.TRSChartDataLink(this);
        }

        /// <summary>
        /// Assumes FDataLink exists; it connects the link's callback to GetChartValue.
        /// </summary>
        protected internal override void InitializeChangeEvents()
        {
            base.InitializeChangeEvents();
            FDataLink.set_OnGetChartValue(new SolriRio.Charts.TRSChartValueEvent2(GetChartValue));
        }

        /// <summary>
        /// Returns whatever the field holds, null before initialisation or after Destroy.
        /// </summary>
        protected internal SolriRio.Charts.DB.TRSChartDataLink DataLink
        {
            get
            {
                SolriRio.Charts.DB.TRSChartDataLink ad = FDataLink;
                return ad;
            }
        }

        /// <summary>
        /// One-time teardown, ordered as link first, base second, flag last.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                // Local copy lets FreeAndNil null the reference, which the as cast stores back in
                // FDataLink.
                object ad = FDataLink;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref ad);
                FDataLink = ad as SolriRio.Charts.DB.TRSChartDataLink;
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Data source shown in the designer and kept by the link.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TDataSource DataSource
        {
            get
            {
                Borland.Vcl.TDataSource ad = GetDataSource();
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataSource(value);
            }
        }

        /// <summary>
        /// X field, entry 0 of the table.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldX
        {
            get
            {
                string ad = GetDataField(0);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(0, value);
            }
        }

        /// <summary>
        /// Y field, entry 1 of the table.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldY
        {
            get
            {
                string ad = GetDataField(1);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(1, value);
            }
        }

        /// <summary>
        /// Caption field, entry 2, the link's last slot.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataFieldCaption
        {
            get
            {
                string ad = GetDataField(2);
                return ad;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataField(2, value);
            }
        }

        /// <summary>
        /// Reads the handler under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public SolriRio.Charts.TRS2DImageChartValueEvent get_OnGetChartValue()
        {
            SolriRio.Charts.TRS2DImageChartValueEvent ad = FOnGetChartValue;
            return ad;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetChartValue(SolriRio.Charts.TRS2DImageChartValueEvent Value)
        {
            FOnGetChartValue = Value;
        }

        /// <summary>
        /// Add stores only the newest handler; remove clears it just when the delegates are equal.
        /// </summary>
        public event TRS2DImageChartValueEvent OnGetChartValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetChartValue(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnGetChartValue() == value)
                {
                    set_OnGetChartValue(null);
                }
            }
        }

        /// <summary>
        /// Runs the RSDBCharts unit type's class constructor before this class is first touched.
        /// </summary>
        static TRSDBPointChart()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
        }

        /// <summary>
        /// Hands the owner to TRSPointChart and adds nothing else.
        /// </summary>
        public TRSDBPointChart(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}
