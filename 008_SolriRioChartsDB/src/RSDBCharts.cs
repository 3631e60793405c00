/*
 * Binds charts to a database dataset. TRSChartDataLink keeps one field name per value dimension of
 * its parent chart, plus a last slot for the caption. On each data-link notification it clears the
 * chart's Values and rebuilds them by walking every record of the dataset. The four DB chart
 * classes each create a link in InitializeChart and route its per-value callback to their own
 * typed OnGetChartValue in InitializeChangeEvents. Their named DataField properties map onto the
 * link's slots by the dimension indexes of their Values. Changing a field name through these
 * properties rebuilds the chart, and each rebuild puts the dataset back on the record it started
 * from.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Collections;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::Borland.Vcl;
using global::Borland.Delphi.Units;
using global::Borland.Vcl.Units;
using global::Borland.Delphi;
using global::SolriRio.Charts.Units;
using global::SolriRio.Charts.DB.Units;
namespace SolriRio.Charts.DB
{
	[global::Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.DB.RSDBCharts")]
	public partial class TRSChartDataLink : global::Borland.Vcl.TDataLink
	{
		/// <summary>
		/// Handlers stored in these fields replace the default handling: each notification override
		/// below calls its handler if one is set, and otherwise reloads the chart.
		/// </summary>
		internal global::Borland.Vcl.TNotifyEvent FOnLayoutChanged;
		internal global::Borland.Vcl.TNotifyEvent FOnDataSetChanged;
		internal TRSChartScrollEvent FOnDataSetScrolled;
		internal TRSCustomChart FParent;
		internal TRSChartFieldEvent FOnRecordChanged;
		internal global::Borland.Vcl.TNotifyEvent FOnActiveChanged;
		/// <summary>
		/// Called once per record, right after that record's value is added to the chart; the DB
		/// chart classes point it at their GetChartValue.
		/// </summary>
		internal TRSChartValueEvent2 FOnGetChartValue;
		/// <summary>
		/// Set only while DoDataChanged walks the dataset; any DoDataChanged entered meanwhile
		/// returns at once instead of starting a nested reload.
		/// </summary>
		internal bool FDataChanging;
		/// <summary>
		/// One field name per value dimension of the parent's Values, plus a last slot for the
		/// caption field. It is sized in the constructor and not resized here, and a null or empty
		/// entry means no field is bound.
		/// </summary>
		protected internal string[] FChartValueFields;
		/// <summary>
		/// Reads the dataset's field count directly, so DataSet must be non-null.
		/// </summary>
		internal int GetFieldCount()
		{
			int Result = 0;
			Result = DataSet.FieldCount;
			return Result;
		}
		
		/// <summary>
		/// Indexes the dataset's full field list, not the chart slots; an index outside
		/// 0..FieldCount-1 gives null instead of throwing.
		/// </summary>
		internal global::Borland.Vcl.TField GetFields(int Index)
		{
			global::Borland.Vcl.TField Result = default(global::Borland.Vcl.TField);
			if (Index >= 0 && Index < DataSet.FieldCount)
			{
				Result = DataSet.Fields.get_Fields(Index);
			}
			else
			{
				Result = null;
			}
			return Result;
		}
		
		/// <summary>
		/// No bounds check: an index outside the slot array throws IndexOutOfRangeException.
		/// </summary>
		internal string GetDataFields(int Index)
		{
			string Result = "";
			Result = FChartValueFields[Index];
			return Result;
		}
		
		internal int GetChartFieldCount()
		{
			int Result = 0;
			// A null array counts as zero slots.
			Result = FChartValueFields != null ? FChartValueFields.Length : 0;
			return Result;
		}
		
		/// <summary>
		/// Resolves a slot to a field by name on every call. An empty slot or a missing DataSource
		/// gives null, and FindField also gives null when the dataset has no field of that name.
		/// </summary>
		internal global::Borland.Vcl.TField GetChartFields(int Index)
		{
			global::Borland.Vcl.TField Result = default(global::Borland.Vcl.TField);
			if (((String.CompareOrdinal(get_DataFields(Index) ?? "", "") == 0)) || ((DataSource == null)))
			{
				Result = null;
			}
			else
			{
				Result = DataSource.DataSet.FindField(get_DataFields(Index));
			}
			return Result;
		}
		
		/// <summary>
		/// Assigning a field binds its name to the slot; null clears the slot.
		/// </summary>
		internal void SetChartFields(int Index, [In] global::Borland.Vcl.TField Value)
		{
			if (Value == null)
			{
				set_DataFields(Index, "");
			}
			else
			{
				set_DataFields(Index, Value.FieldName);
			}
		}
		
		/// <summary>
		/// The ordinal comparison treats null as an empty string, so switching between the two
		/// stores nothing and reloads nothing. A real change stores the name and rebuilds the chart
		/// through DoLayoutChanged.
		/// </summary>
		internal void SetDataFields(int Index, [In] string Value)
		{
			if ((String.CompareOrdinal(Value ?? "", FChartValueFields[Index] ?? "") != 0))
			{
				FChartValueFields[Index] = Value;
				DoLayoutChanged();
			}
		}
		
		/// <summary>
		/// Both steps end in DoDataChanged, so a subclass that overrides DoLayoutChanged without
		/// reloading still gets the chart rebuilt by the second call.
		/// </summary>
		protected internal virtual void DoActiveChanged()
		{
			DoLayoutChanged();
			DoDataChanged();
		}
		
		protected internal virtual void DoDataChanged()
		{
			IntPtr bookmark = default(IntPtr);
			double[] chartValues = default(double[]);
			// Returns without touching the chart when the link is inactive, has no dataset, or is
			// already reloading.
			if (!(Active) || DataSet == null || (DataChanging))
			{
				return;
			}
			// One element fewer than the slot array, because the last slot holds the caption.
			// Example: DimensionCount 2 gives 3 slots and an array of length 2; a negative result
			// clamps to 0. The same array is passed for every record.
			chartValues = new double[((ChartFieldCount - 1)) < (0) ? (int)(0) : (int)(((ChartFieldCount - 1)))];
			// BeginUpdate pairs with EndUpdate in the outer finally, so the chart's values stay in
			// update mode for the whole rebuild even if reading a record throws.
			Parent.Values.BeginUpdate();
			FDataChanging = true;
			try
			{
				// Every earlier value is dropped first, so afterwards the chart holds only what
				// this loop adds.
				Parent.Values.Clear();
				// The bookmark and DisableControls let the loop move the cursor across all records
				// and then return to the current one, without other controls following each step.
				bookmark = DataSet.GetBookmark();
				DataSet.DisableControls();
				try
				{
					DataSet.First();
					while (!(DataSet.Eof))
					{
						DoDataChanged(chartValues);
						DataSet.Next();
					}
				}
				finally
				{
					// Runs even when a record fails, so the cursor position and control updates
					// are always restored. The bookmark is freed last because GotoBookmark still
					// needs it.
					DataSet.GotoBookmark(bookmark);
					DataSet.EnableControls();
					DataSet.FreeBookmark(ref bookmark);
				}
			}
			finally
			{
				// The guard is cleared before EndUpdate, so a reload requested from within
				// EndUpdate is not blocked.
				FDataChanging = false;
				Parent.Values.EndUpdate();
			}
		}
		
		/// <summary>
		/// Adds the current record as one value of the chart: each value slot is read from its
		/// chart field (a slot with no field, or a null field, reads 0), the caption from the last
		/// chart field; OnGetChartValue then sees the new value and may change it.
		/// </summary>
		protected internal virtual void DoDataChanged(double[] Values)
		{
			global::Borland.Vcl.TField Field = default(global::Borland.Vcl.TField);
			string Caption = "";
			TRSChartValue Value = default(TRSChartValue);
			// Each slot's field is looked up by name again for every record through the indexer.
			for (int i = 0; i < Values.Length; i++)
			{
				Field = this[i];
				Values[i] = ((Field != null) && !(Field.IsNull)) ? Field.AsFloat : 0;
			}
			// With DimensionCount 2 this is slot 2; when no caption field is bound, the caption
			// stays empty.
			Field = this[ChartFieldCount - 1];
			if (Field != null)
			{
				Caption = Field.AsString;
			}
			Value = Parent.Values.Add(Values, Caption);
			if (FOnGetChartValue != null)
			{
				FOnGetChartValue(this, Value);
			}
		}
		
		protected internal virtual void DoLayoutChanged()
		{
			DoDataChanged();
		}
		
		/// <summary>
		/// Each notification override follows this pattern. A set handler replaces the default
		/// handling entirely, so a handler that still wants the chart rebuilt must start the reload
		/// itself.
		/// </summary>
		protected internal override void ActiveChanged()
		{
			if (FOnActiveChanged != null)
			{
				FOnActiveChanged(this);
			}
			else
			{
				DoActiveChanged();
			}
		}
		
		/// <summary>
		/// Without a handler, any change to the dataset rebuilds the whole chart.
		/// </summary>
		protected internal override void DataSetChanged()
		{
			if (FOnDataSetChanged != null)
			{
				FOnDataSetChanged(this);
			}
			else
			{
				DoDataChanged();
			}
		}
		
		protected internal override void LayoutChanged()
		{
			if (FOnLayoutChanged != null)
			{
				FOnLayoutChanged(this);
			}
			else
			{
				DoLayoutChanged();
			}
		}
		
		/// <summary>
		/// By default a change to the current record, whatever the field, rebuilds every value of
		/// the chart.
		/// </summary>
		protected internal override void RecordChanged(global::Borland.Vcl.TField Field)
		{
			if (FOnRecordChanged != null)
			{
				FOnRecordChanged(this, Field);
			}
			else
			{
				DoDataChanged();
			}
		}
		
		/// <summary>
		/// By default even a plain cursor move rebuilds the whole chart; Distance is only passed on
		/// to a handler.
		/// </summary>
		protected internal override void DataSetScrolled(int Distance)
		{
			if (FOnDataSetScrolled != null)
			{
				FOnDataSetScrolled(this, Distance);
			}
			else
			{
				DoDataChanged();
			}
		}
		
		protected internal bool DataChanging
		{
			get
			{
				bool Result = default(bool);
				bool tempVar__8A9EB42B = FDataChanging;
				Result = tempVar__8A9EB42B;
				return Result;
			}
		}
		
		/// <summary>
		/// FParent is set first because the slot array size reads Parent.Values.DimensionCount, so
		/// the parent's Values must exist when the link is created.
		/// </summary>
		public TRSChartDataLink(TRSCustomChart AParent) : base()
		{
			FParent = AParent;
			FChartValueFields = new string[((Parent.Values.DimensionCount + 1)) < (0) ? (int)(0) : (int)(((Parent.Values.DimensionCount + 1)))];
		}
		
		/// <summary>
		/// Counts the slots including the caption slot, so the caption is always at index
		/// ChartFieldCount - 1.
		/// </summary>
		[Browsable(false)]
		public int ChartFieldCount
		{
			get
			{
				int Result = 0;
				Result = GetChartFieldCount();
				return Result;
			}
		}
		
		/// <summary>
		/// Exposed as ChartFields. Get resolves a slot to a live field; set stores the field's
		/// name, or clears the slot for null, and reloads on a change.
		/// </summary>
		[IndexerName("ChartFields")]
		[Browsable(false)]
		public global::Borland.Vcl.TField this[int Index]
		{
			get
			{
				global::Borland.Vcl.TField Result = default(global::Borland.Vcl.TField);
				Result = GetChartFields(Index);
				return Result;
			}
			[param: In]
			set
			{
				SetChartFields(Index, value);
			}
		}
		
		/// <summary>
		/// Public access to the raw slot names by index; setting goes through SetDataFields and its
		/// change check.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string get_DataFields(int Index)
		{
			string Result = "";
			Result = GetDataFields(Index);
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_DataFields(int Index, [In] string Value)
		{
			SetDataFields(Index, Value);
		}
		
		[Browsable(false)]
		public int FieldCount
		{
			get
			{
				int Result = 0;
				Result = GetFieldCount();
				return Result;
			}
		}
		
		/// <summary>
		/// Bounds-checked access to the dataset's own fields, independent of the chart slots.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public global::Borland.Vcl.TField get_Fields(int Index)
		{
			global::Borland.Vcl.TField Result = default(global::Borland.Vcl.TField);
			Result = GetFields(Index);
			return Result;
		}
		
		[Browsable(false)]
		public TRSCustomChart Parent
		{
			get
			{
				TRSCustomChart Result = default(TRSCustomChart);
				TRSCustomChart tempVar__F7321525 = FParent;
				Result = tempVar__F7321525;
				return Result;
			}
		}
		
		/// <summary>
		/// Each handler has a getter and a setter that are synchronized, which locks on this
		/// instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public global::Borland.Vcl.TNotifyEvent get_OnActiveChanged()
		{
			global::Borland.Vcl.TNotifyEvent Result = default(global::Borland.Vcl.TNotifyEvent);
			global::Borland.Vcl.TNotifyEvent tempVar__F7321526 = FOnActiveChanged;
			Result = tempVar__F7321526;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnActiveChanged(global::Borland.Vcl.TNotifyEvent Value)
		{
			FOnActiveChanged = Value;
		}
		
		/// <summary>
		/// Add replaces any handler already set, and remove clears it whatever delegate is passed,
		/// so the link holds at most one handler per event.
		/// </summary>
		[Browsable(false)]
		public event global::Borland.Vcl.TNotifyEvent OnActiveChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnActiveChanged(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnActiveChanged(null);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public global::Borland.Vcl.TNotifyEvent get_OnDataSetChanged()
		{
			global::Borland.Vcl.TNotifyEvent Result = default(global::Borland.Vcl.TNotifyEvent);
			global::Borland.Vcl.TNotifyEvent tempVar__F7321527 = FOnDataSetChanged;
			Result = tempVar__F7321527;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDataSetChanged(global::Borland.Vcl.TNotifyEvent Value)
		{
			FOnDataSetChanged = Value;
		}
		
		[Browsable(false)]
		public event global::Borland.Vcl.TNotifyEvent OnDataSetChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnDataSetChanged(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnDataSetChanged(null);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public global::Borland.Vcl.TNotifyEvent get_OnLayoutChanged()
		{
			global::Borland.Vcl.TNotifyEvent Result = default(global::Borland.Vcl.TNotifyEvent);
			global::Borland.Vcl.TNotifyEvent tempVar__F7321528 = FOnLayoutChanged;
			Result = tempVar__F7321528;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnLayoutChanged(global::Borland.Vcl.TNotifyEvent Value)
		{
			FOnLayoutChanged = Value;
		}
		
		[Browsable(false)]
		public event global::Borland.Vcl.TNotifyEvent OnLayoutChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnLayoutChanged(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnLayoutChanged(null);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartFieldEvent get_OnRecordChanged()
		{
			TRSChartFieldEvent Result = default(TRSChartFieldEvent);
			TRSChartFieldEvent tempVar__F7321529 = FOnRecordChanged;
			Result = tempVar__F7321529;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnRecordChanged(TRSChartFieldEvent Value)
		{
			FOnRecordChanged = Value;
		}
		
		[Browsable(false)]
		public event TRSChartFieldEvent OnRecordChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnRecordChanged(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnRecordChanged(null);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartScrollEvent get_OnDataSetScrolled()
		{
			TRSChartScrollEvent Result = default(TRSChartScrollEvent);
			TRSChartScrollEvent tempVar__F7321530 = FOnDataSetScrolled;
			Result = tempVar__F7321530;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDataSetScrolled(TRSChartScrollEvent Value)
		{
			FOnDataSetScrolled = Value;
		}
		
		[Browsable(false)]
		public event TRSChartScrollEvent OnDataSetScrolled
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnDataSetScrolled(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnDataSetScrolled(null);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartValueEvent2 get_OnGetChartValue()
		{
			TRSChartValueEvent2 Result = default(TRSChartValueEvent2);
			TRSChartValueEvent2 tempVar__F7321531 = FOnGetChartValue;
			Result = tempVar__F7321531;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetChartValue(TRSChartValueEvent2 Value)
		{
			FOnGetChartValue = Value;
		}
		
		[Browsable(false)]
		public event TRSChartValueEvent2 OnGetChartValue
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetChartValue(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnGetChartValue(null);
			}
		}
		
		/// <summary>
		/// Forces the static constructor of the RSDBCharts unit class to run before this type is
		/// first used.
		/// </summary>
		static TRSChartDataLink()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
		}
	}
	
	[global::Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.DB.RSDBCharts")]
	public partial class TRSDBAreaChart : TRSAreaChart
	{
		/// <summary>
		/// Created in InitializeChart and freed in Destroy; it holds the field-name slots behind
		/// the DataField properties.
		/// </summary>
		internal TRSChartDataLink FDataLink;
		internal TRS2DChartValueEvent FOnGetChartValue;
		/// <summary>
		/// Maps the property index to a link slot: 0 to the X dimension, 1 to the Y dimension, 2 to
		/// the caption slot. Example: with XDim 0, YDim 1 and two dimensions, DataFieldCaption
		/// reads slot 2. Any other index returns an empty string.
		/// </summary>
		internal string GetDataField([In] int Index)
		{
			string Result = "";
			switch (Index)
			{
				case 0:
				{
					Result = DataLink.get_DataFields(Values.XDim);
				}
				break;
				case 1:
				{
					Result = DataLink.get_DataFields(Values.YDim);
				}
				break;
				case 2:
				{
					Result = DataLink.get_DataFields(DataLink.ChartFieldCount - 1);
				}
				break;
			}
			return Result;
		}
		
		internal global::Borland.Vcl.TDataSource GetDataSource()
		{
			global::Borland.Vcl.TDataSource Result = default(global::Borland.Vcl.TDataSource);
			Result = DataLink.DataSource;
			return Result;
		}
		
		/// <summary>
		/// Uses the same mapping as GetDataField; an index outside 0..2 does nothing. Storing a new
		/// name rebuilds the chart through the link.
		/// </summary>
		internal void SetDataField([In] int Index, [In] string Value)
		{
			switch (Index)
			{
				case 0:
				{
					DataLink.set_DataFields(Values.XDim, Value);
				}
				break;
				case 1:
				{
					DataLink.set_DataFields(Values.YDim, Value);
				}
				break;
				case 2:
				{
					DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value);
				}
				break;
			}
		}
		
		/// <summary>
		/// The chart keeps no source of its own; the data link holds it.
		/// </summary>
		internal void SetDataSource([In] global::Borland.Vcl.TDataSource Value)
		{
			DataLink.DataSource = Value;
		}
		
		/// <summary>
		/// Receives each value the link adds and forwards it to the chart's own handler, cast to
		/// TRS2DChartValue; the cast throws if the value is of another type.
		/// </summary>
		protected internal virtual void GetChartValue(object Sender, [In] TRSChartValue Value)
		{
			if (FOnGetChartValue != null)
			{
				FOnGetChartValue(this, (TRS2DChartValue)(object)Value);
			}
		}
		
		/// <summary>
		/// Runs after base initialization because the link's constructor reads
		/// Values.DimensionCount.
		/// </summary>
		protected override void InitializeChart()
		{
			base.InitializeChart();
			FDataLink = new TRSChartDataLink(this);
		}
		
		/// <summary>
		/// Uses FDataLink, so InitializeChart must already have run.
		/// </summary>
		protected override void InitializeChangeEvents()
		{
			base.InitializeChangeEvents();
			FDataLink.set_OnGetChartValue(new TRSChartValueEvent2(GetChartValue));
		}
		
		protected internal TRSChartDataLink DataLink
		{
			get
			{
				TRSChartDataLink Result = default(TRSChartDataLink);
				TRSChartDataLink tempVar__0C0E025E = FDataLink;
				Result = tempVar__0C0E025E;
				return Result;
			}
		}
		
		/// <summary>
		/// Disposed_ turns repeated calls into no-ops. FreeAndNil takes an object by reference,
		/// hence the temporary; it comes back null, so FDataLink is null afterwards. The link is
		/// freed before the base chart it refers to.
		/// </summary>
		public override void Destroy()
		{
			if (!(Disposed_))
			{
				{
					object __t0 = FDataLink;
					global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref __t0);
					FDataLink = __t0 as TRSChartDataLink;
				}
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		[Browsable(true)]
		public global::Borland.Vcl.TDataSource DataSource
		{
			get
			{
				global::Borland.Vcl.TDataSource Result = default(global::Borland.Vcl.TDataSource);
				Result = GetDataSource();
				return Result;
			}
			[param: In]
			set
			{
				SetDataSource(value);
			}
		}
		
		[Browsable(true)]
		public string DataFieldX
		{
			get
			{
				string Result = "";
				Result = GetDataField(0);
				return Result;
			}
			[param: In]
			set
			{
				SetDataField(0, value);
			}
		}
		
		[Browsable(true)]
		public string DataFieldY
		{
			get
			{
				string Result = "";
				Result = GetDataField(1);
				return Result;
			}
			[param: In]
			set
			{
				SetDataField(1, value);
			}
		}
		
		[Browsable(true)]
		public string DataFieldCaption
		{
			get
			{
				string Result = "";
				Result = GetDataField(2);
				return Result;
			}
			[param: In]
			set
			{
				SetDataField(2, value);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRS2DChartValueEvent get_OnGetChartValue()
		{
			TRS2DChartValueEvent Result = default(TRS2DChartValueEvent);
			TRS2DChartValueEvent tempVar__0C0E02B2 = FOnGetChartValue;
			Result = tempVar__0C0E02B2;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetChartValue(TRS2DChartValueEvent Value)
		{
			FOnGetChartValue = Value;
		}
		
		/// <summary>
		/// As on the link, add replaces the single handler and remove clears it.
		/// </summary>
		public event TRS2DChartValueEvent OnGetChartValue
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetChartValue(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnGetChartValue(null);
			}
		}
		
		/// <summary>
		/// Forces the RSDBCharts unit class's static constructor to run before this type is used.
		/// </summary>
		static TRSDBAreaChart()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
		}
		
		public TRSDBAreaChart(global::System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
	
	[global::Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.DB.RSDBCharts")]
	public partial class TRSDBArrowChart : TRSArrowChart
	{
		internal TRSChartDataLink FDataLink;
		internal TRSArrowChartValueEvent FOnGetChartValue;
		/// <summary>
		/// Maps five properties to slots: 0 is X and 1 is Y, read through Values cast to
		/// TRS2DChartValues; 2 is end X, 3 is end Y, 4 is the caption. Example: with four
		/// dimensions, the caption is slot 4.
		/// </summary>
		internal string GetDataField([In] int Index)
		{
			string Result = "";
			switch (Index)
			{
				case 0:
				{
					Result = DataLink.get_DataFields(((TRS2DChartValues)(this.Values)).XDim);
				}
				break;
				case 1:
				{
					Result = DataLink.get_DataFields(((TRS2DChartValues)(this.Values)).YDim);
				}
				break;
				case 2:
				{
					Result = DataLink.get_DataFields(Values.EndXDim);
				}
				break;
				case 3:
				{
					Result = DataLink.get_DataFields(Values.EndYDim);
				}
				break;
				case 4:
				{
					Result = DataLink.get_DataFields(DataLink.ChartFieldCount - 1);
				}
				break;
			}
			return Result;
		}
		
		internal global::Borland.Vcl.TDataSource GetDataSource()
		{
			global::Borland.Vcl.TDataSource Result = default(global::Borland.Vcl.TDataSource);
			Result = DataLink.DataSource;
			return Result;
		}
		
		/// <summary>
		/// Uses the same mapping; an index outside 0..4 is ignored. The cast to TRS2DChartValues
		/// throws if Values is of another type.
		/// </summary>
		internal void SetDataField([In] int Index, [In] string Value)
		{
			switch (Index)
			{
				case 0:
				{
					DataLink.set_DataFields(((TRS2DChartValues)(this.Values)).XDim, Value);
				}
				break;
				case 1:
				{
					DataLink.set_DataFields(((TRS2DChartValues)(this.Values)).YDim, Value);
				}
				break;
				case 2:
				{
					DataLink.set_DataFields(Values.EndXDim, Value);
				}
				break;
				case 3:
				{
					DataLink.set_DataFields(Values.EndYDim, Value);
				}
				break;
				case 4:
				{
					DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value);
				}
				break;
			}
		}
		
		internal void SetDataSource([In] global::Borland.Vcl.TDataSource Value)
		{
			DataLink.DataSource = Value;
		}
		
		/// <summary>
		/// Forwards each added value to the chart's handler as TRSArrowChartValue.
		/// </summary>
		protected internal virtual void GetChartValue(object Sender, [In] TRSChartValue Value)
		{
			if (FOnGetChartValue != null)
			{
				FOnGetChartValue(this, (TRSArrowChartValue)(object)Value);
			}
		}
		
		/// <summary>
		/// The link reads Values.DimensionCount when it is built, so it is created after base
		/// initialization.
		/// </summary>
		protected override void InitializeChart()
		{
			base.InitializeChart();
			FDataLink = new TRSChartDataLink(this);
		}
		
		/// <summary>
		/// Depends on FDataLink, which InitializeChart creates.
		/// </summary>
		protected override void InitializeChangeEvents()
		{
			base.InitializeChangeEvents();
			FDataLink.set_OnGetChartValue(new TRSChartValueEvent2(GetChartValue));
		}
		
		protected internal TRSChartDataLink DataLink
		{
			get
			{
				TRSChartDataLink Result = default(TRSChartDataLink);
				TRSChartDataLink tempVar__0C0E029C = FDataLink;
				Result = tempVar__0C0E029C;
				return Result;
			}
		}
		
		/// <summary>
		/// Frees the link before the base chart, and only on the first call.
		/// </summary>
		public override void Destroy()
		{
			if (!(Disposed_))
			{
				{
					object __t0 = FDataLink;
					global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref __t0);
					FDataLink = __t0 as TRSChartDataLink;
				}
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		[Browsable(true)]
		public global::Borland.Vcl.TDataSource DataSource
		{
			get
			{
				global::Borland.Vcl.TDataSource Result = default(global::Borland.Vcl.TDataSource);
				Result = GetDataSource();
				return Result;
			}
			[param: In]
			set
			{
				SetDataSource(value);
			}
		}
		
		[Browsable(true)]
		public string DataFieldX
		{
			get
			{
				string Result = "";
				Result = GetDataField(0);
				return Result;
			}
			[param: In]
			set
			{
				SetDataField(0, value);
			}
		}
		
		[Browsable(true)]
		public string DataFieldY
		{
			get
			{
				string Result = "";
				Result = GetDataField(1);
				return Result;
			}
			[param: In]
			set
			{
				SetDataField(1, value);
			}
		}
		
		[Browsable(true)]
		public string DataFieldEndX
		{
			get
			{
				string Result = "";
				Result = GetDataField(2);
				return Result;
			}
			[param: In]
			set
			{
				SetDataField(2, value);
			}
		}
		
		[Browsable(true)]
		public string DataFieldEndY
		{
			get
			{
				string Result = "";
				Result = GetDataField(3);
				return Result;
			}
			[param: In]
			set
			{
				SetDataField(3, value);
			}
		}
		
		[Browsable(true)]
		public string DataFieldCaption
		{
			get
			{
				string Result = "";
				Result = GetDataField(4);
				return Result;
			}
			[param: In]
			set
			{
				SetDataField(4, value);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSArrowChartValueEvent get_OnGetChartValue()
		{
			TRSArrowChartValueEvent Result = default(TRSArrowChartValueEvent);
			TRSArrowChartValueEvent tempVar__0C0E02E2 = FOnGetChartValue;
			Result = tempVar__0C0E02E2;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetChartValue(TRSArrowChartValueEvent Value)
		{
			FOnGetChartValue = Value;
		}
		
		/// <summary>
		/// Holds at most one handler: add replaces it and remove clears it.
		/// </summary>
		public event TRSArrowChartValueEvent OnGetChartValue
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetChartValue(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnGetChartValue(null);
			}
		}
		
		static TRSDBArrowChart()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
		}
		
		public TRSDBArrowChart(global::System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
	
	[global::Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.DB.RSDBCharts")]
	public partial class TRSDBBarChart : TRSBarChart
	{
		internal TRSChartDataLink FDataLink;
		internal TRSBarChartValueEvent FOnGetChartValue;
		/// <summary>
		/// Only two properties are mapped. DataField always uses slot 0 and DataFieldCaption the
		/// last slot, whatever the dimension count. Example: with one dimension, these are slots 0
		/// and 1.
		/// </summary>
		internal string GetDataField([In] int Index)
		{
			string Result = "";
			switch (Index)
			{
				case 0:
				{
					Result = DataLink.get_DataFields(0);
				}
				break;
				case 1:
				{
					Result = DataLink.get_DataFields(DataLink.ChartFieldCount - 1);
				}
				break;
			}
			return Result;
		}
		
		internal global::Borland.Vcl.TDataSource GetDataSource()
		{
			global::Borland.Vcl.TDataSource Result = default(global::Borland.Vcl.TDataSource);
			Result = DataLink.DataSource;
			return Result;
		}
		
		/// <summary>
		/// Index 0 sets slot 0 and index 1 sets the caption slot; any other index is ignored.
		/// </summary>
		internal void SetDataField([In] int Index, [In] string Value)
		{
			switch (Index)
			{
				case 0:
				{
					DataLink.set_DataFields(0, Value);
				}
				break;
				case 1:
				{
					DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value);
				}
				break;
			}
		}
		
		internal void SetDataSource([In] global::Borland.Vcl.TDataSource Value)
		{
			DataLink.DataSource = Value;
		}
		
		/// <summary>
		/// Forwards each added value to the chart's handler as TRSBarChartValue.
		/// </summary>
		protected internal virtual void GetChartValue(object Sender, [In] TRSChartValue Value)
		{
			if (FOnGetChartValue != null)
			{
				FOnGetChartValue(this, (TRSBarChartValue)(object)Value);
			}
		}
		
		/// <summary>
		/// Created after base initialization because the link's constructor reads
		/// Values.DimensionCount.
		/// </summary>
		protected override void InitializeChart()
		{
			base.InitializeChart();
			FDataLink = new TRSChartDataLink(this);
		}
		
		/// <summary>
		/// Needs FDataLink from InitializeChart.
		/// </summary>
		protected override void InitializeChangeEvents()
		{
			base.InitializeChangeEvents();
			FDataLink.set_OnGetChartValue(new TRSChartValueEvent2(GetChartValue));
		}
		
		protected internal TRSChartDataLink DataLink
		{
			get
			{
				TRSChartDataLink Result = default(TRSChartDataLink);
				TRSChartDataLink tempVar__0C0E02C8 = FDataLink;
				Result = tempVar__0C0E02C8;
				return Result;
			}
		}
		
		/// <summary>
		/// Frees the link once, before the base chart is destroyed.
		/// </summary>
		public override void Destroy()
		{
			if (!(Disposed_))
			{
				{
					object __t0 = FDataLink;
					global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref __t0);
					FDataLink = __t0 as TRSChartDataLink;
				}
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		[Browsable(true)]
		public global::Borland.Vcl.TDataSource DataSource
		{
			get
			{
				global::Borland.Vcl.TDataSource Result = default(global::Borland.Vcl.TDataSource);
				Result = GetDataSource();
				return Result;
			}
			[param: In]
			set
			{
				SetDataSource(value);
			}
		}
		
		[Browsable(true)]
		public string DataField
		{
			get
			{
				string Result = "";
				Result = GetDataField(0);
				return Result;
			}
			[param: In]
			set
			{
				SetDataField(0, value);
			}
		}
		
		[Browsable(true)]
		public string DataFieldCaption
		{
			get
			{
				string Result = "";
				Result = GetDataField(1);
				return Result;
			}
			[param: In]
			set
			{
				SetDataField(1, value);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSBarChartValueEvent get_OnGetChartValue()
		{
			TRSBarChartValueEvent Result = default(TRSBarChartValueEvent);
			TRSBarChartValueEvent tempVar__0C0E02D6 = FOnGetChartValue;
			Result = tempVar__0C0E02D6;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetChartValue(TRSBarChartValueEvent Value)
		{
			FOnGetChartValue = Value;
		}
		
		/// <summary>
		/// Add replaces the single handler and remove clears it.
		/// </summary>
		public event TRSBarChartValueEvent OnGetChartValue
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetChartValue(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnGetChartValue(null);
			}
		}
		
		static TRSDBBarChart()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
		}
		
		public TRSDBBarChart(global::System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
	
	[global::Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.DB.RSDBCharts")]
	public partial class TRSDBEQChart : TRSEQChart
	{
		internal TRSChartDataLink FDataLink;
		internal TRSEQChartValueEvent FOnGetChartValue;
		/// <summary>
		/// Maps 0 to the ValueDim slot, 1 to the HighDim slot and 2 to the caption slot; any other
		/// index gives an empty string.
		/// </summary>
		internal string GetDataField([In] int Index)
		{
			string Result = "";
			switch (Index)
			{
				case 0:
				{
					Result = DataLink.get_DataFields(Values.ValueDim);
				}
				break;
				case 1:
				{
					Result = DataLink.get_DataFields(Values.HighDim);
				}
				break;
				case 2:
				{
					Result = DataLink.get_DataFields(DataLink.ChartFieldCount - 1);
				}
				break;
			}
			return Result;
		}
		
		internal global::Borland.Vcl.TDataSource GetDataSource()
		{
			global::Borland.Vcl.TDataSource Result = default(global::Borland.Vcl.TDataSource);
			Result = DataLink.DataSource;
			return Result;
		}
		
		/// <summary>
		/// Uses the same mapping as GetDataField; other indexes are ignored, and a changed name
		/// rebuilds the chart.
		/// </summary>
		internal void SetDataField([In] int Index, [In] string Value)
		{
			switch (Index)
			{
				case 0:
				{
					DataLink.set_DataFields(Values.ValueDim, Value);
				}
				break;
				case 1:
				{
					DataLink.set_DataFields(Values.HighDim, Value);
				}
				break;
				case 2:
				{
					DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value);
				}
				break;
			}
		}
		
		internal void SetDataSource([In] global::Borland.Vcl.TDataSource Value)
		{
			DataLink.DataSource = Value;
		}
		
		/// <summary>
		/// Forwards each added value to the chart's handler as TRSEQChartValue.
		/// </summary>
		protected internal virtual void GetChartValue(object Sender, [In] TRSChartValue Value)
		{
			if (FOnGetChartValue != null)
			{
				FOnGetChartValue(this, (TRSEQChartValue)(object)Value);
			}
		}
		
		/// <summary>
		/// Must follow base initialization because the link sizes its slots from
		/// Values.DimensionCount.
		/// </summary>
		protected override void InitializeChart()
		{
			base.InitializeChart();
			FDataLink = new TRSChartDataLink(this);
		}
		
		/// <summary>
		/// Needs FDataLink from InitializeChart.
		/// </summary>
		protected override void InitializeChangeEvents()
		{
			base.InitializeChangeEvents();
			FDataLink.set_OnGetChartValue(new TRSChartValueEvent2(GetChartValue));
		}
		
		protected internal TRSChartDataLink DataLink
		{
			get
			{
				TRSChartDataLink Result = default(TRSChartDataLink);
				TRSChartDataLink tempVar__0C0E02F4 = FDataLink;
				Result = tempVar__0C0E02F4;
				return Result;
			}
		}
		
		/// <summary>
		/// Frees the link once, before the base chart is destroyed.
		/// </summary>
		public override void Destroy()
		{
			if (!(Disposed_))
			{
				{
					object __t0 = FDataLink;
					global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref __t0);
					FDataLink = __t0 as TRSChartDataLink;
				}
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		[Browsable(true)]
		public global::Borland.Vcl.TDataSource DataSource
		{
			get
			{
				global::Borland.Vcl.TDataSource Result = default(global::Borland.Vcl.TDataSource);
				Result = GetDataSource();
				return Result;
			}
			[param: In]
			set
			{
				SetDataSource(value);
			}
		}
		
		[Browsable(true)]
		public string DataFieldValue
		{
			get
			{
				string Result = "";
				Result = GetDataField(0);
				return Result;
			}
			[param: In]
			set
			{
				SetDataField(0, value);
			}
		}
		
		[Browsable(true)]
		public string DataFieldHigh
		{
			get
			{
				string Result = "";
				Result = GetDataField(1);
				return Result;
			}
			[param: In]
			set
			{
				SetDataField(1, value);
			}
		}
		
		[Browsable(true)]
		public string DataFieldCaption
		{
			get
			{
				string Result = "";
				Result = GetDataField(2);
				return Result;
			}
			[param: In]
			set
			{
				SetDataField(2, value);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSEQChartValueEvent get_OnGetChartValue()
		{
			TRSEQChartValueEvent Result = default(TRSEQChartValueEvent);
			TRSEQChartValueEvent tempVar__0C0E0302 = FOnGetChartValue;
			Result = tempVar__0C0E0302;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetChartValue(TRSEQChartValueEvent Value)
		{
			FOnGetChartValue = Value;
		}
		
		/// <summary>
		/// Add replaces the single handler and remove clears it.
		/// </summary>
		public event TRSEQChartValueEvent OnGetChartValue
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetChartValue(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnGetChartValue(null);
			}
		}
		
		/// <summary>
		/// Forces the RSDBCharts unit class's static constructor to run before this type is used.
		/// </summary>
		static TRSDBEQChart()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
		}
		
		public TRSDBEQChart(global::System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
