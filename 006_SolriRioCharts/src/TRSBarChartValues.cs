/*
 * Gives a chart value collection a bar-chart view by recasting the base collection's items, added
 * values and lookups to TRSBarChartValue. It also adjusts axis ranges to suit the owning
 * TRSBarChart. For vertical bars the two axis dimensions are swapped, and when the owner uses an
 * origin the value axis is stretched to include it. A nested factory creates these collections for
 * a given owner and value class.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Charts.Units;

namespace SolriRio.Charts
{
	[TUnitName("SolriRio.Charts.RSCharts")]
	public partial class TRSBarChartValues : TRSChartValues
	{
		[IndexerName("Items")]
		[Browsable(false)]
		public TRSBarChartValue this[int Index]
		{
			get
			{
				// The `as` casts here and below give null when the stored item is not a
				// TRSBarChartValue.
				TRSBarChartValue result = GetItem(Index);
				return result;
			}
			[param: In] set
			{
				SetItem(Index, value);
			}
		}

		internal TRSBarChartValue GetItem(int Index)
		{
			TRSBarChartValue result = base[Index] as TRSBarChartValue;
			return result;
		}

		internal void SetItem(int Index, [In] TRSBarChartValue Value)
		{
			base[Index] = Value;
		}

		public TRSBarChartValue Add()
		{
			TRSBarChartValue result = base.Add() as TRSBarChartValue;
			return result;
		}

		public TRSBarChartValue Add(double Value, [DefaultParameterValue("")] [TCaption] string Caption, [DefaultParameterValue((TColor)(-1))] TColor Color, [DefaultParameterValue(-1)] int ImageIndex)
		{
			// The try/finally keeps BeginUpdate and EndUpdate paired even if adding the value or
			// setting ImageIndex throws.
			BeginUpdate();
			TRSBarChartValue result;
			try
			{
				// The base Add takes an array of values, so the single value is wrapped in a
				// one-element array.
				double[] by = new double[1];
				by[0] = Value;
				result = base.Add(by, Caption, Color) as TRSBarChartValue;
				result.ImageIndex = ImageIndex;
			}
			finally
			{
				EndUpdate();
			}
			return result;
		}

		public TRSBarChartValue FindItemID(int ID)
		{
			TRSBarChartValue result = base.FindItemID(ID) as TRSBarChartValue;
			return result;
		}

		public TRSBarChartValue Insert(int Index)
		{
			TRSBarChartValue result = base.Insert(Index) as TRSBarChartValue;
			return result;
		}

		public override double GetAxisMinimum(int Dimension)
		{
			double result = base.GetAxisMinimum(Dimension);
			if (this.Owner() != null)
			{
				// For vertical bars, dimension 0 reports the base minimum of dimension 1 and the
				// reverse; any other dimension keeps its base result.
				if (this.Owner().Orientation == TBarOrientation.boVertical)
				{
					if (Dimension == 0)
					{
						result = base.GetAxisMinimum(1);
					}
					else
					{
						if (Dimension == 1)
						{
							result = base.GetAxisMinimum(0);
						}
					}
				}
				// On the value axis the minimum is lowered to Origin when it lies above it, so a
				// minimum of 5 with Origin 0 gives 0, while -2 stays -2.
				if ((this.Owner().UseOrigin) && (Dimension == (sbyte)this.Owner().Orientation))
				{
					if (result > this.Owner().Origin)
					{
						result = this.Owner().Origin;
					}
				}
			}
			return result;
		}

		public override double GetAxisMaximum(int Dimension)
		{
			double result = base.GetAxisMaximum(Dimension);
			if (this.Owner() != null)
			{
				if (this.Owner().Orientation == TBarOrientation.boVertical)
				{
					if (Dimension == 0)
					{
						result = base.GetAxisMaximum(1);
					}
					else
					{
						if (Dimension == 1)
						{
							result = base.GetAxisMaximum(0);
						}
					}
				}
				// On the value axis the maximum is raised to Origin when it lies below it, so a
				// maximum of -4 with Origin 0 gives 0.
				if ((this.Owner().UseOrigin) && (Dimension == (sbyte)this.Owner().Orientation))
				{
					if (result < this.Owner().Origin)
					{
						result = this.Owner().Origin;
					}
				}
			}
			return result;
		}

		public TRSBarChart Owner()
		{
			// Gives null when the owner is not a TRSBarChart, and in that case the axis methods
			// return the base results unchanged.
			TRSBarChart result = base.Owner() as TRSBarChart;
			return result;
		}

		static TRSBarChartValues()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RSCharts).TypeHandle);
		}

		public TRSBarChartValues(TRSCustomChart AOwner, TRSChartValue.ChartValueClass ValueClass) : base(AOwner, ValueClass) {}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class BarChartValuesFactory : TRSChartValues.TRSChartValuesClass
		{
			public BarChartValuesFactory()
			{
				FInstanceTypeHandle = typeof(TRSBarChartValues).TypeHandle;
				FClassParent = TRSChartValues.TRSChartValuesClass.cp;
			}

			static BarChartValuesFactory()
			{
				// Stores the factory singleton in cy, then runs the collection's static setup.
				cy = new TRSBarChartValues.BarChartValuesFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRSBarChartValues).TypeHandle);
			}

			public override object CreateCollection(TRSCustomChart AOwner, TRSChartValue.ChartValueClass ValueClass)
			{
				object __new = new TRSBarChartValues(AOwner, ValueClass);
				return __new;
			}
		}
	}
}
