/*
 * Links a line chart to a dataset through a TRSChartDataLink, with X, Y and caption field names. X
 * and Y map to the link slots given by the base chart's XDim and YDim, read from Values without a
 * cast. The caption maps to the link's last slot. InitializeChart creates the link, and
 * InitializeChangeEvents hooks it to GetChartValue, which forwards each value as a TRS2DChartValue
 * to one OnGetChartValue handler.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using SolriRio.Charts.Units;

namespace SolriRio.Charts.DB
{
	[Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.DB.RSDBCharts")]
	public partial class TRSDBLineChart : TRSLineChart
	{
		/// <summary>
		/// Owned link: built in InitializeChart, freed and nulled in Destroy.
		/// </summary>
		internal TRSChartDataLink FDataLink;
		/// <summary>
		/// Holds one delegate, replaced on each add.
		/// </summary>
		internal TRS2DChartValueEvent FOnGetChartValue;

		/// <summary>
		/// 0 and 1 are the X and Y dimension slots, and 2 is the last slot, which holds the
		/// caption; any other index returns null.
		/// </summary>
		internal string GetDataField([In] int Index)
		{
			string Result = default;
		
			switch (Index)
			{
				case 0: Result = DataLink.get_DataFields(base.Values.XDim); break;
				case 1: Result = DataLink.get_DataFields(base.Values.YDim); break;
				// The caption index comes from ChartFieldCount: a count of 3 gives slot 2.
				case 2: Result = DataLink.get_DataFields(DataLink.ChartFieldCount - 1); break;
			}
			return Result;
		}

		internal TDataSource GetDataSource()
		{
			TDataSource Result = DataLink.DataSource;
		
			return Result;
		}

		/// <summary>
		/// Uses the same index mapping; an unknown index is ignored.
		/// </summary>
		internal void SetDataField([In] int Index, [In] string Value)
		{
			switch (Index)
			{
				case 0: DataLink.set_DataFields(base.Values.XDim, Value); break;
				case 1: DataLink.set_DataFields(base.Values.YDim, Value); break;
				case 2: DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value); break;
			}
		}

		internal void SetDataSource([In] TDataSource Value)
		{
			DataLink.DataSource = Value;
		}

		/// <summary>
		/// Replaces the caller's Sender with this chart before raising the handler.
		/// </summary>
		protected internal virtual void GetChartValue(System.Object Sender, [In] TRSChartValue Value)
		{
			if (FOnGetChartValue != null)
			{
				FOnGetChartValue((System.Object) this, (TRS2DChartValue) (Value));
			}
		}

		protected override void InitializeChart()
		{
			base.InitializeChart();
			FDataLink = new TRSChartDataLink(this);
		}

		protected override void InitializeChangeEvents()
		{
			base.InitializeChangeEvents();
			// Requires FDataLink, which InitializeChart must have created beforehand.
			FDataLink.set_OnGetChartValue(GetChartValue);
		}

		protected internal TRSChartDataLink DataLink
		{
			get
			{
				TRSChartDataLink Result = default;
			
				Result = FDataLink;
				return Result;
			}
		}

		/// <summary>
		/// Runs its body once, guarded by Disposed_; the link is released before base.Destroy.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				{
					// The link goes through an object temporary for FreeAndNil's by-reference
					// parameter, and FDataLink ends up null.
					object DataLinkRef = FDataLink;
					SysUtils.FreeAndNil(ref DataLinkRef);
					FDataLink = DataLinkRef as TRSChartDataLink;
				}
				base.Destroy();
				Disposed_ = true;
			}
		}

		[Browsable(true)]
		public TDataSource DataSource
		{
get
			{
				TDataSource Result = default;
			Result = GetDataSource();return Result;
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
				string Result = default;
			Result = GetDataField(0);return Result;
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
				string Result = default;
			Result = GetDataField(1);return Result;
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
				string Result = default;
			Result = GetDataField(2);return Result;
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
			TRS2DChartValueEvent Result = default;

			Result = FOnGetChartValue;
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetChartValue(TRS2DChartValueEvent Value)
		{
			FOnGetChartValue = Value;
		}

		public event TRS2DChartValueEvent OnGetChartValue
		{
			// The lock on this instance keeps add and remove from interleaving with the handler's
			// get and set.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetChartValue(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Clears the handler only when the delegate given is the one stored.
				if (FOnGetChartValue == value)
					set_OnGetChartValue(null);
			}
		}

		static TRSDBLineChart()
		{
			//Run class initialization code
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
		}

		/// <summary>
		/// Forwards the owner only; no data link is built here.
		/// </summary>
		public TRSDBLineChart(Component AOwner) : base(AOwner)
		{
		}
	}
}
