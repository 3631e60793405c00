/*
 * Attaches a point chart to a dataset through a TRSChartDataLink, exposing X, Y and caption field
 * names. X and Y resolve to the link slots given by the XDim and YDim of the base chart's Values,
 * cast to TRS2DChartValues. The caption resolves to the link's last slot. After InitializeChart
 * creates the link, InitializeChangeEvents sends its value callback to GetChartValue.
 * GetChartValue hands each value to a single OnGetChartValue handler as a TRS2DImageChartValue.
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
	public partial class TRSDBPointChart : TRSPointChart
	{
		/// <summary>
		/// Lives from InitializeChart until Destroy, which frees it and sets it to null.
		/// </summary>
		internal TRSChartDataLink FDataLink;
		/// <summary>
		/// A single handler slot; adding overwrites whatever was there.
		/// </summary>
		internal TRS2DImageChartValueEvent FOnGetChartValue;

		/// <summary>
		/// 0 is X, 1 is Y and 2 is the caption; for any other index the result stays null.
		/// </summary>
		internal string GetDataField([In] int Index)
		{
			string Result = default;
		
			switch (Index)
			{
				case 0: Result = DataLink.get_DataFields(((TRS2DChartValues) (base.Values)).XDim); break;
				case 1: Result = DataLink.get_DataFields(((TRS2DChartValues) (base.Values)).YDim); break;
				// For a ChartFieldCount of 3, this reads slot 2.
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
		/// Indexes match GetDataField; anything outside 0 to 2 is a no-op.
		/// </summary>
		internal void SetDataField([In] int Index, [In] string Value)
		{
			switch (Index)
			{
				case 0: DataLink.set_DataFields(((TRS2DChartValues) (base.Values)).XDim, Value); break;
				case 1: DataLink.set_DataFields(((TRS2DChartValues) (base.Values)).YDim, Value); break;
				case 2: DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value); break;
			}
		}

		internal void SetDataSource([In] TDataSource Value)
		{
			DataLink.DataSource = Value;
		}

		/// <summary>
		/// The handler always receives this chart as sender, with the value cast to
		/// TRS2DImageChartValue.
		/// </summary>
		protected internal virtual void GetChartValue(System.Object Sender, [In] TRSChartValue Value)
		{
			if (FOnGetChartValue != null)
			{
				FOnGetChartValue((System.Object) this, (TRS2DImageChartValue) (Value));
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
			// Depends on FDataLink already existing, so it needs InitializeChart to have run
			// first.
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
		/// Disposed_ stops a second pass; the link is freed before the base chart, and the flag is
		/// set last.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				{
					// FreeAndNil needs an object variable passed by reference, hence the
					// temporary; the cast back leaves FDataLink null.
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
public TRS2DImageChartValueEvent get_OnGetChartValue()
		{
			TRS2DImageChartValueEvent Result = default;

			Result = FOnGetChartValue;
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetChartValue(TRS2DImageChartValueEvent Value)
		{
			FOnGetChartValue = Value;
		}

		/// <summary>
		/// Add replaces the stored handler; remove clears it only for the same delegate.
		/// </summary>
		public event TRS2DImageChartValueEvent OnGetChartValue
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetChartValue(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnGetChartValue == value)
					set_OnGetChartValue(null);
			}
		}

		static TRSDBPointChart()
		{
			//Run class initialization code
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
		}

		/// <summary>
		/// Hands the owner to the base class; the link is created later in InitializeChart.
		/// </summary>
		public TRSDBPointChart(Component AOwner) : base(AOwner)
		{
		}
	}
}
