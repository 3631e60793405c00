/*
 * Binds a pie chart to a database through a TRSChartDataLink. InitializeChart creates the link,
 * InitializeChangeEvents routes its values to GetChartValue, and Destroy frees it. DataSource,
 * DataField and DataFieldCaption pass straight through to the link's data source and to its first
 * and last field slots. Each value the link produces goes to the single OnGetChartValue handler.
 */
namespace SolriRio.Charts.DB
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using SolriRio.Charts.DB.Units;
	using SolriRio.Charts.Units;
	[TUnitName("SolriRio.Charts.DB.RSDBCharts")]
	public partial class TRSDBPieChart : TRSPieChart
	{
		/// <summary>
		/// Forces the RSDBCharts unit's class constructor, which initialises the units it depends
		/// on, to run before this type is used.
		/// </summary>
		static TRSDBPieChart()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RSDBCharts).TypeHandle);
		}
		
		public TRSDBPieChart(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		internal TRSChartDataLink FDataLink;
		internal TRSPieChartValueEvent FOnGetChartValue;
		
		/// <summary>
		/// Index 0 maps to slot 0 and index 1 to the last slot, ChartFieldCount - 1: with two
		/// fields that is slot 1, with one field both share slot 0. Any other index returns null.
		/// </summary>
		internal string GetDataField([In] int Index)
		{
			string ad = default(string);
			switch (Index)
			{
				case 0:
					ad = this.DataLink.get_DataFields(0);
					break;
				case 1:
					ad = this.DataLink.get_DataFields(this.DataLink.ChartFieldCount - 1);
					break;
			}
			return ad;
		}
		
		internal Borland.Vcl.TDataSource GetDataSource()
		{
			Borland.Vcl.TDataSource ad = this.DataLink.DataSource;
			return ad;
		}
		
		/// <summary>
		/// Uses the same index mapping as GetDataField; any other index is ignored.
		/// </summary>
		internal void SetDataField([In] int Index, [In] string Value)
		{
			switch (Index)
			{
				case 0:
					this.DataLink.set_DataFields(0, Value);
					break;
				case 1:
					this.DataLink.set_DataFields(this.DataLink.ChartFieldCount - 1, Value);
					break;
			}
		}
		
		internal void SetDataSource([In] Borland.Vcl.TDataSource Value)
		{
			this.DataLink.DataSource = Value;
		}
		
		/// <summary>
		/// Reports this chart rather than Sender as the source. The cast throws if the link passes
		/// a value that is not a TRSPieChartValue. Does nothing when no handler is set.
		/// </summary>
		protected internal virtual void GetChartValue(object Sender, [In] TRSChartValue Value)
		{
			if (this.FOnGetChartValue != null)
			{
				this.FOnGetChartValue((object) this, (TRSPieChartValue) Value);
			}
		}
		
		protected override void InitializeChart()
		{
			base.InitializeChart();
			this.FDataLink = new TRSChartDataLink(this);
		}
		
		protected override void InitializeChangeEvents()
		{
			base.InitializeChangeEvents();
			// Needs FDataLink, so InitializeChart must already have run, or this throws a
			// NullReferenceException.
			this.FDataLink.set_OnGetChartValue(new TRSChartValueEvent2(this.GetChartValue));
		}
		
		protected internal TRSChartDataLink DataLink
		{
			get
			{
				TRSChartDataLink ad = default(TRSChartDataLink);
				ad = this.FDataLink;
				return ad;
			}
		}
		/// <summary>
		/// Disposed_ makes repeated calls harmless. The link is freed and the field left null only
		/// once, before the base chart is torn down.
		/// </summary>
		public override void Destroy()
		{
			if (!this.Disposed_)
			{
				object ad = this.FDataLink;
				SysUtils.FreeAndNil(ref ad);
				this.FDataLink = ad as TRSChartDataLink;
				base.Destroy();
			}
			this.Disposed_ = true;
		}
		
		[System.ComponentModel.Browsable(true)]
		public TDataSource DataSource
		{
			get
			{
				TDataSource ad = default(TDataSource);
				ad = this.GetDataSource();
				return ad;
			}
			set
			{
				this.SetDataSource(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string DataField
		{
			get
			{
				string ad = default(string);
				ad = this.GetDataField(0);
				return ad;
			}
			set
			{
				this.SetDataField(0, value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string DataFieldCaption
		{
			get
			{
				string ad = default(string);
				ad = this.GetDataField(1);
				return ad;
			}
			set
			{
				this.SetDataField(1, value);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRSPieChartValueEvent get_OnGetChartValue()
		{
			TRSPieChartValueEvent ad = default(TRSPieChartValueEvent);
			ad = this.FOnGetChartValue;
			return ad;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnGetChartValue(TRSPieChartValueEvent Value)
		{
			this.FOnGetChartValue = Value;
		}
		
		/// <summary>
		/// Holds one handler only. Adding replaces any current handler, and removing clears it only
		/// when the same delegate is passed.
		/// </summary>
		public event TRSPieChartValueEvent OnGetChartValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnGetChartValue(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (this.get_OnGetChartValue() == value)
				{
					this.set_OnGetChartValue(null);
				}
			}
		}
		/// <summary>
		/// Factory for this chart class. The shared _CLASS instance is built in the static
		/// constructor with the pie chart factory as parent, and __n44d8890f883820620ec58307
		/// creates a TRSDBPieChart for the given owner.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class TRSDBPieChartClass : TRSPieChart.PieChartFactory
		{
			public static TRSDBPieChart.TRSDBPieChartClass _CLASS;
			public TRSDBPieChartClass()
			{
				this.FInstanceTypeHandle = typeof(TRSDBPieChart).TypeHandle;
				this.FClassParent = TRSPieChart.PieChartFactory.instance;
			}
			
			static TRSDBPieChartClass()
			{
				TRSDBPieChart.TRSDBPieChartClass._CLASS = new TRSDBPieChart.TRSDBPieChartClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSDBPieChart).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				object ad = new TRSDBPieChart(AOwner);
				return ad;
			}
		}
	}
}
