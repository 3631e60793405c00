/*
 * Extends the two-dimensional point collection so that each point also carries an image index. Its
 * Add overloads call the parent's Add and then set ImageIndex on the new item, both inside one
 * BeginUpdate/EndUpdate pair. The remaining members repeat the parent's typed wrappers, casting
 * results to TRS2DImageChartValue. A nested class-info type, chained to the parent's class info,
 * creates this collection.
 */
namespace SolriRio.Charts
{
	using System;
	using Borland.Vcl;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;

	public partial class TRS2DImageChartValues : TRS2DChartValues
	{
		/// <summary>
		/// Goes through the parent's parameterless Add, so ImageIndex is not assigned here and
		/// keeps whatever value the new item is created with.
		/// </summary>
		public new TRS2DImageChartValue Add()
		{
			TRS2DImageChartValue func_Result;

			func_Result = base.Add() as TRS2DImageChartValue;
			return func_Result;
		}
		/// <summary>
		/// The single number goes to the parent's single-value Add, so it is stored as Y, with the
		/// item's position as X, whatever the parameter name says.
		/// </summary>
		public TRS2DImageChartValue Add(double X, string Caption = "", TColor Color = (TColor)(-1), int ImageIndex = -1)
		{
			// BeginUpdate comes before try and EndUpdate sits in finally, so the add and the
			// ImageIndex assignment share one update bracket even if the assignment throws.
			BeginUpdate();
			TRS2DImageChartValue func_Result;

			try
			{
				func_Result = base.Add(X, Caption, Color) as TRS2DImageChartValue;
				// If the created item is not a TRS2DImageChartValue, the cast gives null and this
				// line throws; EndUpdate still runs.
				func_Result.ImageIndex = ImageIndex;
			}
			finally
			{
				EndUpdate();
			}
			return func_Result;
		}

		public TRS2DImageChartValue Add(double X, double Y, string Caption = "", TColor Color = (TColor)(-1), int ImageIndex = -1)
		{
			
			BeginUpdate();
			TRS2DImageChartValue func_Result;

			try
			{
				// Same bracket as the single-value overload, with X and Y passed through
				// unchanged.
				func_Result = base.Add(X, Y, Caption, Color) as TRS2DImageChartValue;
				func_Result.ImageIndex = ImageIndex;
			}
			finally
			{
				EndUpdate();
			}
			return func_Result;
		}

		public new TRS2DImageChartValue FindItemID(int ID)
		{
			TRS2DImageChartValue func_Result;

			func_Result = base.FindItemID(ID) as TRS2DImageChartValue;
			return func_Result;
		}

		public new TRS2DImageChartValue Insert(int Index)
		{
			TRS2DImageChartValue func_Result;

			func_Result = base.Insert(Index) as TRS2DImageChartValue;
			return func_Result;
		}

		[System.Runtime.CompilerServices.IndexerName("Items")]
		[Browsable(false)]
        public new TRS2DImageChartValue this[int Index]
		{
			get
			{
				TRS2DImageChartValue  curGetItem_Result;
				curGetItem_Result = GetItem(Index);
				return curGetItem_Result;
			}
			[param: In]
			set
			{
				SetItem(Index, value);
			}
		}
		
		[DefaultValue(0), Browsable(true)]
		public new int SortByDimension
		{
			get
			{
				return base.SortByDimension;
			}
			[param: In]
			set
			{
				base.SortByDimension = value;
			}
		}

		/// <summary>
		/// Hides the parent's GetItem only for calls typed as this class; the parent's indexer
		/// keeps calling its own version.
		/// </summary>
		internal new TRS2DImageChartValue GetItem(int Index)
		{
			return base [(Index)] as TRS2DImageChartValue;
		}

		/// <summary>
		/// Overloads rather than hides the parent's SetItem, since the parameter type differs.
		/// </summary>
		internal void SetItem(int Index, [In] TRS2DImageChartValue Value)
		{
			base [(Index)] = Value;
		}
		#region Nested Types

		[ComVisible(false)]
		#pragma warning disable 3009
		[CLSCompliant(false)]
		public partial class ImageChartValuesClassInfo : TRS2DChartValues.TwoDChartValuesClassInfo
		{
            #pragma warning restore 3009
			public ImageChartValuesClassInfo()
			{
				FInstanceTypeHandle = typeof(TRS2DImageChartValues).TypeHandle;
				// Links this class info to the parent's instance created in its static
				// constructor, forming a parent chain.
				FClassParent = TRS2DChartValues.TwoDChartValuesClassInfo.dh;
			}

			static ImageChartValuesClassInfo()
			{
				dj = new TRS2DImageChartValues.ImageChartValuesClassInfo();
			}

			public override object CreateCollection(TRSCustomChart AOwner, TRSChartValue.ChartValueClass ValueClass)
			{
				return new TRS2DImageChartValues(AOwner, ValueClass);
			}
		}

        #endregion

        public TRS2DImageChartValues(TRSCustomChart AOwner, TRSChartValue.ChartValueClass ValueClass) : 
				base(AOwner, ValueClass)
		{}
	}
}
