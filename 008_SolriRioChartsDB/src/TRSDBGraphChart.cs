/*
 * Connects a graph chart to a dataset through a TRSChartDataLink and exposes six field names: X,
 * Y, width, height, level and caption. InitializeChart builds the link, and
 * InitializeChangeEvents, which expects the link to exist, points the link's value callback at
 * GetChartValue. GetChartValue passes each value on to one OnGetChartValue handler as a
 * TRSGraphChartValue. Each field property calls GetDataField or SetDataField with a fixed index.
 * That index becomes a slot of the link's field list: the matching dimension of Values for the
 * first five, and the last slot for the caption.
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
	public partial class TRSDBGraphChart : TRSGraphChart
	{
		/// <summary>
		/// Created by InitializeChart and released by Destroy, which leaves this field null.
		/// </summary>
		internal TRSChartDataLink FDataLink;
		/// <summary>
		/// A single delegate: adding a handler overwrites it instead of chaining.
		/// </summary>
		internal TRSGraphChartValueEvent FOnGetChartValue;

		/// <summary>
		/// Indexes 0 to 4 pick the X, Y, width, height and level dimensions of Values; 5 picks the
		/// caption slot; any other index gives null.
		/// </summary>
		internal string GetDataField([In] int Index)
		{
			string Result = default;
		
			switch (Index)
			{
				case 0: Result = DataLink.get_DataFields(((TRS2DChartValues) (base.Values)).XDim); break;
				case 1: Result = DataLink.get_DataFields(((TRS2DChartValues) (base.Values)).YDim); break;
				case 2: Result = DataLink.get_DataFields(((TRSShapeChartValues) (base.Values)).WidthDim); break;
				case 3: Result = DataLink.get_DataFields(((TRSShapeChartValues) (base.Values)).HeightDim); break;
				// Level reads LevelDim from Values without the casts used for the other
				// dimensions.
				case 4: Result = DataLink.get_DataFields(base.Values.LevelDim); break;
				// The caption is always the final slot: with a ChartFieldCount of 6 it is slot 5.
				case 5: Result = DataLink.get_DataFields(DataLink.ChartFieldCount - 1); break;
			}
			return Result;
		}

		internal TDataSource GetDataSource()
		{
			TDataSource Result = DataLink.DataSource;
		
			return Result;
		}

		/// <summary>
		/// Mirrors GetDataField index for index; an index outside 0 to 5 changes nothing.
		/// </summary>
		internal void SetDataField([In] int Index, [In] string Value)
		{
			switch (Index)
			{
				case 0: DataLink.set_DataFields(((TRS2DChartValues) (base.Values)).XDim, Value); break;
				case 1: DataLink.set_DataFields(((TRS2DChartValues) (base.Values)).YDim, Value); break;
				case 2: DataLink.set_DataFields(((TRSShapeChartValues) (base.Values)).WidthDim, Value); break;
				case 3: DataLink.set_DataFields(((TRSShapeChartValues) (base.Values)).HeightDim, Value); break;
				case 4: DataLink.set_DataFields(base.Values.LevelDim, Value); break;
				case 5: DataLink.set_DataFields(DataLink.ChartFieldCount - 1, Value); break;
			}
		}

		internal void SetDataSource([In] TDataSource Value)
		{
			DataLink.DataSource = Value;
		}

		/// <summary>
		/// The handler gets this chart as sender rather than the Sender received here, with the
		/// value cast to TRSGraphChartValue.
		/// </summary>
		protected internal virtual void GetChartValue(System.Object Sender, [In] TRSChartValue Value)
		{
			if (FOnGetChartValue != null)
			{
				FOnGetChartValue((System.Object) this, (TRSGraphChartValue) (Value));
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
			// Needs FDataLink, so it relies on InitializeChart having run first.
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
		/// Runs only once thanks to Disposed_; the data link is freed before the base chart is
		/// destroyed.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				{
					// The object temporary lets FreeAndNil take the link by reference; the copy
					// back sets FDataLink to null.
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
		public string DataFieldWidth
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

		[Browsable(true)]
		public string DataFieldHeight
		{
get
			{
				string Result = default;
			Result = GetDataField(3);return Result;
			}
			[param: In]
set
			{
				SetDataField(3, value);
			}
		}

		[Browsable(true)]
		public string DataFieldLevel
		{
get
			{
				string Result = default;
			Result = GetDataField(4);return Result;
			}
			[param: In]
set
			{
				SetDataField(4, value);
			}
		}

		/// <summary>
		/// Index 5 is the link's last slot rather than a dimension of Values.
		/// </summary>
		[Browsable(true)]
		public string DataFieldCaption
		{
get
			{
				string Result = default;
			Result = GetDataField(5);return Result;
			}
			[param: In]
set
			{
				SetDataField(5, value);
			}
		}

		/// <summary>
		/// Synchronized methods lock this instance around each read or write of the handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
public TRSGraphChartValueEvent get_OnGetChartValue()
		{
			TRSGraphChartValueEvent Result = default;

			Result = FOnGetChartValue;
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetChartValue(TRSGraphChartValueEvent Value)
		{
			FOnGetChartValue = Value;
		}

		public event TRSGraphChartValueEvent OnGetChartValue
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Overwrites the current handler, dropping any earlier subscriber.
				set_OnGetChartValue(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing a delegate other than the stored one leaves the handler in place.
				if (FOnGetChartValue == value)
					set_OnGetChartValue(null);
			}
		}

		static TRSDBGraphChart()
		{
			//Run class initialization code
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.DB.Units.RSDBCharts).TypeHandle);
		}

		/// <summary>
		/// Passes the owner to the base constructor and nothing else.
		/// </summary>
		public TRSDBGraphChart(Component AOwner) : base(AOwner)
		{
		}
	}
}
