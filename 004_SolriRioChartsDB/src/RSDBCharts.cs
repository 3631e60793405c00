/*
 * Binds a dataset to a chart's value collection and provides three data-aware chart components
 * built on that binding. TRSChartDataLink keeps one field name per chart dimension plus one
 * trailing slot. On each dataset notification it either calls a user handler or rebuilds the
 * parent chart's Values by walking every record from First to Eof, then returns the cursor to a
 * saved bookmark. The area, arrow and bar charts each create one link in InitializeChart, wire its
 * generic OnGetChartValue to their own typed bridge in InitializeChangeEvents, map named DataField
 * properties onto link slots, and free the link in Destroy.
 */
using System;

namespace SolriRio.Charts.DB
{
  using TCollection      = global::Borland.Vcl.TCollection;
  using TField           = global::Borland.Vcl.TField;
  using TNotifyEvent     = global::Borland.Vcl.TNotifyEvent;
  using TDataSource      = global::Borland.Vcl.TDataSource;
  using TDataLink        = global::Borland.Vcl.TDataLink;

  using VCLUnits_SysUtils = global::Borland.Vcl.Units.SysUtils;

  [global::Borland.Delphi.TUnitName("SolriRio.Charts.DB.RSDBCharts")]
  public partial class TRSChartDataLink : TDataLink
  {
    #region Fields
    /// <summary>
    /// Optional replacement handlers. When one is assigned, the matching notification override
    /// calls it instead of the default rebuild, so user code then owns refreshing the chart.
    /// </summary>
    internal TNotifyEvent FOnLayoutChanged;
    internal TNotifyEvent FOnDataSetChanged;
    internal TRSChartScrollEvent FOnDataSetScrolled;
    internal TRSCustomChart FParent;
    internal TRSChartFieldEvent FOnRecordChanged;
    internal TNotifyEvent FOnActiveChanged;
    /// <summary>
    /// Generic value callback. The DB charts below set it to their own GetChartValue in
    /// InitializeChangeEvents.
    /// </summary>
    internal TRSChartValueEvent2 FOnGetChartValue;
    /// <summary>
    /// True while DoDataChanged walks the dataset. Any nested DoDataChanged call made in that
    /// window returns without doing work.
    /// </summary>
    internal /*Boolean*/Boolean FDataChanging;

    #endregion
    /// <summary>
    /// Field names indexed by chart dimension, with one extra slot at the end that the DB charts
    /// use for the caption field. The constructor sizes it once, and nothing here resizes it.
    /// </summary>
    protected internal string[] FChartValueFields;

    /// <summary>
    /// Counts the fields of the linked dataset. DataSet is read without a check, so it must be
    /// assigned when this is called.
    /// </summary>
    internal System.Int32 GetFieldCount()
    {
      System.Int32 result = this.DataSet.FieldCount;
      return result;
    }

    /// <summary>
    /// Returns null rather than throwing for an index outside 0..FieldCount-1, for example index 5
    /// on a four-field dataset.
    /// </summary>
    internal TField GetFields(System.Int32 Index)
    {
      TField result;
      if ((Index >= 0) && (Index < this.DataSet.FieldCount))
        result = this.DataSet.Fields.get_Fields(Index);
      else
        result = null;
      return result;
    }

    /// <summary>
    /// There is no bounds check, so an index outside the slot array throws
    /// IndexOutOfRangeException. A slot that was never set returns null.
    /// </summary>
    internal string GetDataFields(System.Int32 Index)
    {
      string result = FChartValueFields[Index];
      return result;
    }

    /// <summary>
    /// Treats a missing array as zero slots. With the constructor's sizing this is DimensionCount +
    /// 1, for example 3 for a two-dimension chart.
    /// </summary>
    internal System.Int32 GetChartFieldCount()
    {
      System.Int32 result;
      string[] fields = FChartValueFields;
      result = (fields != null) ? (fields.Length) : (0);
      return result;
    }

    /// <summary>
    /// Resolves a slot's field name with FindField on the DataSource's dataset. It yields null when
    /// the name is null or empty, when no DataSource is attached, or when FindField finds no field
    /// of that name.
    /// </summary>
    internal TField GetChartFields(System.Int32 Index)
    {
      TField result;
      if (string.IsNullOrEmpty(get_DataFields(Index)) || ((object)DataSource == null))
        result = null;
      else
        result = DataSource.DataSet.FindField(get_DataFields(Index));
      return result;
    }

    /// <summary>
    /// Null and empty are compared as equal, so changing a slot from null to empty is not a change.
    /// Only a real change stores the name and triggers a layout change, which repopulates the
    /// chart.
    /// </summary>
    internal void SetDataFields(System.Int32 Index, /*[In]*/string Value)
    {
      if (((Value ?? string.Empty) != (FChartValueFields[Index] ?? string.Empty)))
      {
        FChartValueFields[Index] = Value;
        this.DoLayoutChanged();
      };
    }

    /// <summary>
    /// Activation refreshes layout and data in turn. Because DoLayoutChanged itself calls
    /// DoDataChanged, the chart values are rebuilt in each of the two steps.
    /// </summary>
    protected internal virtual void DoActiveChanged()
    {
      this.DoLayoutChanged();
      this.DoDataChanged();
    }

    /// <summary>
    /// Rebuilds the parent's Values from scratch: it clears them, then visits each record from
    /// First until Eof and hands a shared buffer to the per-record overload. BeginUpdate/EndUpdate
    /// bracket the work so the collection's change handling is batched. The outer finally always
    /// clears FDataChanging and ends the update, even if the walk throws.
    /// </summary>
    protected internal virtual void DoDataChanged()
    {
      IntPtr book;
      double[] _v;
      if ((this.Active) && ((object)this.DataSet != null) && (!this.DataChanging))
      {
        // One double per dimension: the slot count minus the trailing caption slot, floored at
        // zero. For example, 3 slots give a 2-element buffer that is reused for every record.
        _v = new double[Math.Max(0, this.ChartFieldCount - 1)];
        ((TCollection)this.Parent.Values).BeginUpdate();
        // Set before the cursor moves, because First and Next can raise link notifications that
        // would otherwise re-enter this method.
        this.FDataChanging = true;
        try
        {
          ((TCollection)this.Parent.Values).Clear();
          // The bookmark and DisableControls let the walk move the cursor out of view of attached
          // controls. The inner finally restores the position, re-enables controls and frees the
          // bookmark in that order, even if a record fails.
          book = this.DataSet.GetBookmark();
          this.DataSet.DisableControls();
          try
          {
            this.DataSet.First();
            while (!this.DataSet.Eof)
            {
              this.DoDataChanged(_v);
              this.DataSet.Next();
            }
          }
          finally
          {
            this.DataSet.GotoBookmark(book);
            this.DataSet.EnableControls();
            this.DataSet.FreeBookmark(ref book);
          }
        }
        finally
        {
          this.FDataChanging = false;
          ((TCollection)this.Parent.Values).EndUpdate();
        }
      }
    }

    /// <summary>
    /// A layout change is handled purely as a full data rebuild.
    /// </summary>
    protected internal virtual void DoLayoutChanged()
    {
      this.DoDataChanged();
    }

    /// <summary>
    /// Each notification override below follows one rule: a user handler, if set, replaces the
    /// default behaviour entirely rather than running alongside it.
    /// </summary>
    protected internal override void ActiveChanged()
    {
      if ((object)this.FOnActiveChanged != null)
      {
        this.FOnActiveChanged(this);
      }
      else this.DoActiveChanged();
    }

    protected internal override void DataSetChanged()
    {
      if ((object)this.FOnDataSetChanged != null)
      {
        this.FOnDataSetChanged(this);
      }
      else this.DoDataChanged();
    }

    protected internal override void LayoutChanged()
    {
      if ((object)this.FOnLayoutChanged != null)
      {
        this.FOnLayoutChanged(this);
      }
      else this.DoLayoutChanged();
    }

    /// <summary>
    /// Field is passed to the handler unchanged. Without a handler, any record change triggers a
    /// full rebuild.
    /// </summary>
    protected internal override void RecordChanged(TField Field)
    {
      if ((this.FOnRecordChanged != null))
      {
        this.FOnRecordChanged(this, Field);
      }
      else
        this.DoDataChanged();
    }

    /// <summary>
    /// Distance reaches only the handler. The default path ignores it and rebuilds all values.
    /// </summary>
    protected internal override void DataSetScrolled(System.Int32 Distance)
    {
      if ((this.FOnDataSetScrolled != null))
      {
        this.FOnDataSetScrolled(this, Distance);
      }
      else
        this.DoDataChanged();
    }

    #region Class Properties
    /// <summary>
    /// Read-only view of the re-entry flag for subclasses.
    /// </summary>
    protected internal /*Boolean*/Boolean DataChanging
    {
      get
      {
        return FDataChanging;
      }
    }
    #endregion

    /// <summary>
    /// FParent must be stored before the array is sized, because the size is read through
    /// Parent.Values. For example, a DimensionCount of 2 gives slots 0 and 1 for dimensions and
    /// slot 2 at the end. Math.Max keeps a count below -1 from producing a negative array length.
    /// </summary>
    public TRSChartDataLink(TRSCustomChart AParent)
    {
      FParent = AParent;
      FChartValueFields = new string[Math.Max(0, Parent.Values.DimensionCount + 1)];
    }

    #region Class Properties
    [global::System.ComponentModel.Browsable( false)]
    public int ChartFieldCount {
      get {
        return GetChartFieldCount();
      }
    }

    /// <summary>
    /// The getter goes through GetChartFields, so it returns either a resolved TField or null. The
    /// setter forwards to SetChartFields.
    /// </summary>
    [global::System.Runtime.CompilerServices.IndexerName( "ChartFields")]
    [global::System.ComponentModel.Browsable( false)]
    public  TField this[int Index] {
      get {
        return GetChartFields(Index);
      }
      set {
        SetChartFields(Index, value);
      } }

    /// <summary>
    /// Raw slot access by index, bypassing the named properties of the DB charts.
    /// </summary>
    public  string get_DataFields(int Index) {
      return GetDataFields(Index);
    }

    public  void set_DataFields(int Index, /*[In]*/string Value)
    {
      SetDataFields(Index, Value);
    }

    /// <summary>
    /// Counts dataset fields, unlike ChartFieldCount, which counts configured slots.
    /// </summary>
    [global::System.ComponentModel.Browsable( false)]
    public int FieldCount {
      get {
        return GetFieldCount();
      }
    }

    public  TField get_Fields(int Index) {
      return GetFields(Index);
    }

    [global::System.ComponentModel.Browsable( false)]
    public TRSCustomChart Parent {
      get {
        return FParent;
      }
    }
    #endregion


    #region Event Properties
    /// <summary>
    /// Each event below holds one handler. Add replaces any earlier handler instead of combining
    /// with it. Remove clears the slot only when given the very delegate instance that is stored,
    /// so a new delegate for the same method leaves it in place. Synchronized locks on this
    /// instance for each accessor.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnActiveChanged() {
      return this.FOnActiveChanged;
    }

    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnActiveChanged(TNotifyEvent Value)
    {
      this.FOnActiveChanged = Value;
    }

    [global::System.ComponentModel.Browsable( false)]
    public event TNotifyEvent OnActiveChanged {
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.set_OnActiveChanged(value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        if ((object)this.get_OnActiveChanged() == (object)value)
          this.set_OnActiveChanged(null);
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnDataSetChanged() {
      return this.FOnDataSetChanged;
    }

    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnDataSetChanged(TNotifyEvent Value)
    {
      this.FOnDataSetChanged = Value;
    }

    [global::System.ComponentModel.Browsable( false)]
    public event TNotifyEvent OnDataSetChanged {
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.set_OnDataSetChanged(value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        if ((object)this.get_OnDataSetChanged() == (object)value)
          this.set_OnDataSetChanged(null);
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnLayoutChanged() {
      return this.FOnLayoutChanged;
    }

    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnLayoutChanged(TNotifyEvent Value)
    {
      this.FOnLayoutChanged = Value;
    }

    [global::System.ComponentModel.Browsable( false)]
    public event TNotifyEvent OnLayoutChanged {
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.set_OnLayoutChanged(value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        if ((object)this.get_OnLayoutChanged() == (object)value)
          this.set_OnLayoutChanged(null);
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TRSChartFieldEvent get_OnRecordChanged() {
      return this.FOnRecordChanged;
    }

    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnRecordChanged(TRSChartFieldEvent Value)
    {
      this.FOnRecordChanged = Value;
    }

    /// <summary>
    /// Handlers here replace the default rebuild for record edits as well as receiving the changed
    /// field.
    /// </summary>
    [global::System.ComponentModel.Browsable( false)]
    public event TRSChartFieldEvent OnRecordChanged {
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.set_OnRecordChanged(value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        if ((object)this.get_OnRecordChanged() == (object)value)
          this.set_OnRecordChanged(null);
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TRSChartScrollEvent get_OnDataSetScrolled() {
      return this.FOnDataSetScrolled;
    }

    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnDataSetScrolled(TRSChartScrollEvent Value)
    {
      this.FOnDataSetScrolled = Value;
    }

    /// <summary>
    /// Assigning a scroll handler means cursor moves no longer rebuild the chart unless the handler
    /// does so itself.
    /// </summary>
    [global::System.ComponentModel.Browsable( false)]
    public event TRSChartScrollEvent OnDataSetScrolled {
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.set_OnDataSetScrolled(value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        if ((object)this.get_OnDataSetScrolled() == (object)value)
          this.set_OnDataSetScrolled(null);
      }
    }

    /// <summary>
    /// The DB charts call this setter directly in InitializeChangeEvents. A later add from user
    /// code therefore replaces their GetChartValue bridge.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TRSChartValueEvent2 get_OnGetChartValue() {
      return this.FOnGetChartValue;
    }

    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnGetChartValue(TRSChartValueEvent2 Value)
    {
      this.FOnGetChartValue = Value;
    }

    [global::System.ComponentModel.Browsable( false)]
    public event TRSChartValueEvent2 OnGetChartValue {
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.set_OnGetChartValue(value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        if ((object)this.get_OnGetChartValue() == (object)value)
          this.set_OnGetChartValue(null);
      }
    }
    #endregion


    /// <summary>
    /// Forces the static initializer of the RSDBCharts unit class to run before this type is first
    /// used.
    /// </summary>
    static  TRSChartDataLink()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( global::SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
    }

  }

  /// <summary>
  /// Area chart fed from a dataset through one owned TRSChartDataLink. DataFieldX, DataFieldY and
  /// DataFieldCaption map onto link slots.
  /// </summary>
  [global::Borland.Delphi.TUnitName("SolriRio.Charts.DB.RSDBCharts")]
  public class TRSDBAreaChart : TRSAreaChart
  {

    #region Fields
    internal TRSChartDataLink FDataLink;
    internal TRS2DChartValueEvent FOnGetChartValue;

    #endregion

    /// <summary>
    /// Maps a property index to a link slot: 0 to the X dimension, 1 to the Y dimension, 2 to the
    /// last slot. Any other index returns null. For example, with XDim 0, YDim 1 and three slots,
    /// DataFieldCaption reads slot 2.
    /// </summary>
    internal string GetDataField(/*[In]*/System.Int32 Index)
    {
      string result = null;
      switch (Index) {
        case 0: 
          result = DataLink.get_DataFields(Values.XDim);
          break;
        case 1: 
          result = DataLink.get_DataFields(Values.YDim);
          break;
        case 2: 
          result = DataLink.get_DataFields(DataLink.ChartFieldCount - 1);
          break;
      };
      return result;
    }

    internal TDataSource GetDataSource()
    {
      TDataSource result = DataLink.DataSource;
      return result;
    }

    /// <summary>
    /// Uses the same mapping as GetDataField, and an unknown index is ignored. Each effective
    /// change rebuilds the chart through the link's layout handling.
    /// </summary>
    internal void SetDataField(/*[In]*/System.Int32 Index, /*[In]*/string Value)
    {
      switch (Index) {
        case 0: 
          DataLink.set_DataFields(Values.XDim, Value);
          break;
        case 1: 
          DataLink.set_DataFields(Values.YDim, Value);
          break;
        case 2: 
          DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value);
          break;
      }
    }

    /// <summary>
    /// The source is stored on the link, which then receives the dataset notifications.
    /// </summary>
    internal void SetDataSource(/*[In]*/TDataSource Value)
    {
      DataLink.DataSource = Value;
    }

    /// <summary>
    /// Bridges the link's generic event to the typed public event. The value is cast through object
    /// to TRS2DChartValue, so a value of another type raises InvalidCastException. Without a
    /// handler, nothing happens.
    /// </summary>
    protected internal virtual void GetChartValue(object Sender, /*[In]*/TRSChartValue Value)
    {
      if ((FOnGetChartValue != null))
      {
        FOnGetChartValue(this, (TRS2DChartValue)(object)Value);
      };
    }

    /// <summary>
    /// The link is created after base initialization. Its constructor reads Values.DimensionCount,
    /// so Values must already exist.
    /// </summary>
    protected internal override void InitializeChart()
    {
      base.InitializeChart();
      FDataLink = new TRSChartDataLink(this);
    }

    /// <summary>
    /// Uses DataLink, so it depends on InitializeChart having created the link first.
    /// </summary>
    protected internal override void InitializeChangeEvents()
    {
      base.InitializeChangeEvents();
      DataLink.set_OnGetChartValue(new TRSChartValueEvent2(this.GetChartValue));
    }

    #region Class Properties
    protected internal TRSChartDataLink DataLink
    {
      get
      {
        return FDataLink;
      }
    }
    #endregion

    /// <summary>
    /// Disposed_ makes repeated calls no-ops. FreeAndNil needs an object variable, so the field is
    /// copied to a local, freed, and the nulled local written back, which leaves FDataLink null
    /// before the base teardown runs.
    /// </summary>
    public override void Destroy()
    {
      if ((!this.Disposed_))
      {
        object dataLink = FDataLink;
        VCLUnits_SysUtils.FreeAndNil(ref dataLink);
        FDataLink = dataLink as TRSChartDataLink;
        base.Destroy();
        Disposed_ = true;
      };
    }

    #region Class Properties
    [global::System.ComponentModel.Browsable( true)]
    public TDataSource DataSource {
      get {
        return GetDataSource();
      }
      set {
        SetDataSource(value);
      }
    }

    /// <summary>
    /// Each of these setters goes through SetDataField and so can trigger a rebuild of the chart
    /// values.
    /// </summary>
    [global::System.ComponentModel.Browsable( true)]
    public string DataFieldX {
      get {
        return GetDataField(0);
      }
      set {
        SetDataField(0, value);
      }
    }

    [global::System.ComponentModel.Browsable( true)]
    public string DataFieldY {
      get {
        return GetDataField(1);
      }
      set {
        SetDataField(1, value);
      }
    }

    [global::System.ComponentModel.Browsable( true)]
    public string DataFieldCaption {
      get {
        return GetDataField(2);
      }
      set {
        SetDataField(2, value);
      }
    }
    #endregion

    #region Event Properties
    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TRS2DChartValueEvent get_OnGetChartValue() {
      return this.FOnGetChartValue;
    }

    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnGetChartValue(TRS2DChartValueEvent Value)
    {
      this.FOnGetChartValue = Value;
    }

    public event TRS2DChartValueEvent OnGetChartValue {
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.set_OnGetChartValue(value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        if ((object)this.get_OnGetChartValue() == (object)value)
          this.set_OnGetChartValue(null);
      }
    }
    #endregion


    static  TRSDBAreaChart()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( global::SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
    }

    public TRSDBAreaChart(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

  }

  /// <summary>
  /// Arrow chart variant with start point, end point and caption fields, each mapped to a link
  /// slot.
  /// </summary>
  [global::Borland.Delphi.TUnitName("SolriRio.Charts.DB.RSDBCharts")]
  public class TRSDBArrowChart : TRSArrowChart
  {

    #region Fields
    internal TRSChartDataLink FDataLink;
    internal TRSArrowChartValueEvent FOnGetChartValue;

    #endregion

    /// <summary>
    /// Indexes 0 and 1 read the start X and Y slots through the 2D values cast, 2 and 3 read the
    /// end X and Y slots, and 4 reads the last slot. Other indexes return null.
    /// </summary>
    internal string GetDataField(/*[In]*/System.Int32 Index)
    {
      string result = null;
      switch (Index) {
        case 0: 
          result = DataLink.get_DataFields(((TRS2DChartValues)Values).XDim);
          break;
        case 1: 
          result = DataLink.get_DataFields(((TRS2DChartValues)Values).YDim);
          break;
        case 2: 
          result = DataLink.get_DataFields(Values.EndXDim);
          break;
        case 3: 
          result = DataLink.get_DataFields(Values.EndYDim);
          break;
        case 4: 
          result = DataLink.get_DataFields(DataLink.ChartFieldCount - 1);
          break;
      };
      return result;
    }

    internal TDataSource GetDataSource()
    {
      TDataSource result = DataLink.DataSource;
      return result;
    }

    /// <summary>
    /// Mirrors GetDataField for writing, and unknown indexes are ignored. Each effective change
    /// rebuilds the chart values.
    /// </summary>
    internal void SetDataField(/*[In]*/System.Int32 Index, /*[In]*/string Value)
    {
      switch (Index) {
        case 0: 
          DataLink.set_DataFields(((TRS2DChartValues)Values).XDim, Value);
          break;
        case 1: 
          DataLink.set_DataFields(((TRS2DChartValues)Values).YDim, Value);
          break;
        case 2: 
          DataLink.set_DataFields(Values.EndXDim, Value);
          break;
        case 3: 
          DataLink.set_DataFields(Values.EndYDim, Value);
          break;
        case 4: 
          DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value);
          break;
      }
    }

    internal void SetDataSource(/*[In]*/TDataSource Value)
    {
      DataLink.DataSource = Value;
    }

    /// <summary>
    /// Casts to TRSArrowChartValue before forwarding, so a mismatched value type raises
    /// InvalidCastException.
    /// </summary>
    protected internal virtual void GetChartValue(object Sender, /*[In]*/TRSChartValue Value)
    {
      if ((FOnGetChartValue != null))
      {
        FOnGetChartValue(this, (TRSArrowChartValue)(object)Value);
      };
    }

    protected internal override void InitializeChart()
    {
      base.InitializeChart();
      // Created after base initialization so the link constructor can read the dimension count of
      // Values.
      FDataLink = new TRSChartDataLink(this);
    }

    protected internal override void InitializeChangeEvents()
    {
      base.InitializeChangeEvents();
      // Relies on InitializeChart having already created the link.
      DataLink.set_OnGetChartValue(new TRSChartValueEvent2(this.GetChartValue));
    }

    #region Class Properties
    protected internal TRSChartDataLink DataLink
    {
      get
      {
        return FDataLink;
      }
    }
    #endregion

    /// <summary>
    /// Frees the link through a local object variable so FreeAndNil can null it, then runs the base
    /// teardown once.
    /// </summary>
    public override void Destroy()
    {
      if ((!this.Disposed_))
      {
        object dataLink = FDataLink;
        VCLUnits_SysUtils.FreeAndNil(ref dataLink);
        FDataLink = dataLink as TRSChartDataLink;
        base.Destroy();
        Disposed_ = true;
      };
    }

    #region Class Properties
    [global::System.ComponentModel.Browsable( true)]
    public TDataSource DataSource {
      get {
        return GetDataSource();
      }
      set {
        SetDataSource(value);
      }
    }

    [global::System.ComponentModel.Browsable( true)]
    public string DataFieldX {
      get {
        return GetDataField(0);
      }
      set {
        SetDataField(0, value);
      }
    }

    [global::System.ComponentModel.Browsable( true)]
    public string DataFieldY {
      get {
        return GetDataField(1);
      }
      set {
        SetDataField(1, value);
      }
    }

    /// <summary>
    /// End-point fields occupy the EndXDim and EndYDim slots of the link.
    /// </summary>
    [global::System.ComponentModel.Browsable( true)]
    public string DataFieldEndX {
      get {
        return GetDataField(2);
      }
      set {
        SetDataField(2, value);
      }
    }

    [global::System.ComponentModel.Browsable( true)]
    public string DataFieldEndY {
      get {
        return GetDataField(3);
      }
      set {
        SetDataField(3, value);
      }
    }

    /// <summary>
    /// The caption always lives in the link's last slot, after all dimension slots.
    /// </summary>
    [global::System.ComponentModel.Browsable( true)]
    public string DataFieldCaption {
      get {
        return GetDataField(4);
      }
      set {
        SetDataField(4, value);
      }
    }
    #endregion

    #region Event Properties
    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TRSArrowChartValueEvent get_OnGetChartValue() {
      return this.FOnGetChartValue;
    }

    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnGetChartValue(TRSArrowChartValueEvent Value)
    {
      this.FOnGetChartValue = Value;
    }

    /// <summary>
    /// Single-handler event: adding replaces the previous handler rather than chaining.
    /// </summary>
    public event TRSArrowChartValueEvent OnGetChartValue {
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.set_OnGetChartValue(value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        if ((object)this.get_OnGetChartValue() == (object)value)
          this.set_OnGetChartValue(null);
      }
    }
    #endregion


    /// <summary>
    /// Ensures the RSDBCharts unit's static initializer has run before this type is used.
    /// </summary>
    static  TRSDBArrowChart()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( global::SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
    }

    public TRSDBArrowChart(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

  }

  /// <summary>
  /// Bar chart variant with a single value field and a caption field.
  /// </summary>
  [global::Borland.Delphi.TUnitName("SolriRio.Charts.DB.RSDBCharts")]
  public class TRSDBBarChart : TRSBarChart
  {

    #region Fields
    internal TRSChartDataLink FDataLink;
    internal TRSBarChartValueEvent FOnGetChartValue;

    #endregion

    /// <summary>
    /// Index 0 reads fixed slot 0 and index 1 reads the last slot. For example, a chart with one
    /// dimension has two slots, so these are slots 0 and 1. With a single slot, both names share
    /// slot 0.
    /// </summary>
    internal string GetDataField(/*[In]*/System.Int32 Index)
    {
      string result = null;
      switch (Index) {
        case 0: 
          result = DataLink.get_DataFields(0);
          break;
        case 1: 
          result = DataLink.get_DataFields(DataLink.ChartFieldCount - 1);
          break;
      };
      return result;
    }

    internal TDataSource GetDataSource()
    {
      TDataSource result = DataLink.DataSource;
      return result;
    }

    /// <summary>
    /// Writes follow the same mapping, and unknown indexes are ignored. Because both properties
    /// write to the same slot when only one slot exists, setting one changes the other.
    /// </summary>
    internal void SetDataField(/*[In]*/System.Int32 Index, /*[In]*/string Value)
    {
      switch (Index) {
        case 0: 
          DataLink.set_DataFields(0, Value);
          break;
        case 1: 
          DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value);
          break;
      }
    }

    internal void SetDataSource(/*[In]*/TDataSource Value)
    {
      DataLink.DataSource = Value;
    }

    /// <summary>
    /// Casts to TRSBarChartValue before forwarding, so a value of another type raises
    /// InvalidCastException.
    /// </summary>
    protected internal virtual void GetChartValue(object Sender, /*[In]*/TRSChartValue Value)
    {
      if ((FOnGetChartValue != null))
      {
        FOnGetChartValue(this, (TRSBarChartValue)(object)Value);
      };
    }

    protected internal override void InitializeChart()
    {
      base.InitializeChart();
      // The link reads Values.DimensionCount, so it is created only after base initialization.
      FDataLink = new TRSChartDataLink(this);
    }

    protected internal override void InitializeChangeEvents()
    {
      base.InitializeChangeEvents();
      DataLink.set_OnGetChartValue(new TRSChartValueEvent2(this.GetChartValue));
    }

    #region Class Properties
    protected internal TRSChartDataLink DataLink
    {
      get
      {
        return FDataLink;
      }
    }
    #endregion

    /// <summary>
    /// Frees the owned link before base teardown. Disposed_ keeps a second call from freeing
    /// anything again.
    /// </summary>
    public override void Destroy()
    {
      if ((!this.Disposed_))
      {
        object dataLink = FDataLink;
        VCLUnits_SysUtils.FreeAndNil(ref dataLink);
        FDataLink = dataLink as TRSChartDataLink;
        base.Destroy();
        Disposed_ = true;
      };
    }

    #region Class Properties
    [global::System.ComponentModel.Browsable( true)]
    public TDataSource DataSource {
      get {
        return GetDataSource();
      }
      set {
        SetDataSource(value);
      }
    }

    /// <summary>
    /// The value field is bound to fixed slot 0 regardless of the chart's dimension indexes.
    /// </summary>
    [global::System.ComponentModel.Browsable( true)]
    public string DataField {
      get {
        return GetDataField(0);
      }
      set {
        SetDataField(0, value);
      }
    }

    [global::System.ComponentModel.Browsable( true)]
    public string DataFieldCaption {
      get {
        return GetDataField(1);
      }
      set {
        SetDataField(1, value);
      }
    }
    #endregion

    #region Event Properties
    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TRSBarChartValueEvent get_OnGetChartValue() {
      return this.FOnGetChartValue;
    }

    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnGetChartValue(TRSBarChartValueEvent Value)
    {
      this.FOnGetChartValue = Value;
    }

    /// <summary>
    /// Single-handler event: adding replaces the previous handler, and removing needs the same
    /// delegate instance.
    /// </summary>
    public event TRSBarChartValueEvent OnGetChartValue {
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.set_OnGetChartValue(value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        if ((object)this.get_OnGetChartValue() == (object)value)
          this.set_OnGetChartValue(null);
      }
    }
    #endregion


    /// <summary>
    /// Forces the RSDBCharts unit class's static initializer to run first.
    /// </summary>
    static  TRSDBBarChart()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( global::SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
    }

    public TRSDBBarChart(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

  }
}
