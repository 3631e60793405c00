/*
 * Stores two-dimensional chart points: each value is an array of two doubles, with X in dimension
 * 0 and Y in dimension 1, set up by the constructor. The Add overloads pack their coordinates into
 * that array and hand it to the base collection's Add. Lookup, insert and indexer members wrap
 * base members and cast the result to TRS2DChartValue. DateTimeAxes translates between TXYSet and
 * the base TByteSet. A nested class-info type creates instances of this collection through
 * CreateCollection.
 */
namespace SolriRio.Charts
{
	using System;
	using Borland.Vcl;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;

	public partial class TRS2DChartValues : TRSChartValues
	{
       	/// <summary>
       	/// Delegates to the single-value overload with Y 0 and the default caption and color, so
       	/// the new point's X is the current Count.
       	/// </summary>
       	public TRS2DChartValue Add()
		{
			TRS2DChartValue func_Result;

			func_Result = Add(0d, "", (TColor)(-1));
			return func_Result;
		}

		/// <summary>
		/// A single value takes its position as X, so values added by Y alone read X 0, 1, 2 and so
		/// on, as TRSChartValues.Add does. For example, with two points, Add(7) is stored at (2, 7).
		/// </summary>
		public TRS2DChartValue Add(double Value, string Caption = "", TColor Color = (TColor)(-1))
		{
			TRS2DChartValue func_Result;
			double[] tmp47 = new double[2];

			// Count is read before base.Add runs, so it equals the index the new item takes when
			// appended.
			tmp47[0] = Count;
			tmp47[1] = Value;
			// The "as" cast yields null instead of throwing if the base creates an item that is
			// not a TRS2DChartValue.
			func_Result = base.Add(tmp47, Caption, Color) as TRS2DChartValue;
			return func_Result;
		}

		/// <summary>
		/// Element 0 carries X and element 1 carries Y, matching FXDim 0 and FYDim 1 set in the
		/// constructor.
		/// </summary>
		public TRS2DChartValue Add(double X, double Y, string Caption = "", TColor Color = (TColor)(-1))
		{
			TRS2DChartValue func_Result;
			double[] tmp48 = new double[2];

			tmp48[0] = X;
			tmp48[1] = Y;
			func_Result = base.Add(tmp48, Caption, Color) as TRS2DChartValue;
			return func_Result;
		}

		public TRS2DChartValue FindItemID(int ID)
		{
			TRS2DChartValue func_Result;
			func_Result = base.FindItemID(ID) as TRS2DChartValue;
			return func_Result;
		}

		public TRS2DChartValue Insert(int Index)
		{
			TRS2DChartValue func_Result;
			func_Result = base.Insert(Index) as TRS2DChartValue;
			return func_Result;
		}

		/// <summary>
		/// The new indexer hides the base one so callers get TRS2DChartValue without casting, and
		/// IndexerName keeps its compiled name as Items.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Items")]
		[Browsable(false)]
        public new TRS2DChartValue this[int Index]
		{
			get
			{
				TRS2DChartValue  curGetItem_Result;
				curGetItem_Result = GetItem(Index);
				return curGetItem_Result;
			}
			[param: In]
			set
			{
				SetItem(Index, value);
			}
		}
		
		[Browsable(false)]
		public int XDim
		{	
			get
			{
				return FXDim;
			}
		}

		[Browsable(false)]
		public int YDim
		{	
			get
			{
				return FYDim;
			}
		}
	

		/// <summary>
		/// Redeclared only to attach Browsable and DefaultValue(0); the value itself stays in the
		/// base property.
		/// </summary>
		[Browsable(true), DefaultValue(0)]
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

		[Browsable(true)]
		public TXYSet DateTimeAxes
		{
			get
			{
				TXYSet  curGetDateTimeAxes_Result;
				curGetDateTimeAxes_Result = GetDateTimeAxes();
				return curGetDateTimeAxes_Result;
			}
			[param: In]
			set
			{
				SetDateTimeAxes(value);
			}
		}

		internal TRS2DChartValue GetItem(int Index)
		{
			return base [(Index)] as TRS2DChartValue;
		}

		internal void SetItem(int Index, [In] TRS2DChartValue Value)
		{
			base [(Index)] = Value;
		}

		internal TXYSet GetDateTimeAxes()
		{
			// Goes through byte in both directions, so the bits of one set type carry over
			// unchanged into the other.
			return (TXYSet)(byte)base.DateTimeAxes;
		}

		internal void SetDateTimeAxes([In] TXYSet Value)
		{
			base.DateTimeAxes = (TByteSet)(byte)Value;
		}
		#region Nested Types

		[ComVisible(false)]
		#pragma warning disable 3009
		[CLSCompliant(false)]
		public partial class TwoDChartValuesClassInfo : TRSChartValues.TRSChartValuesClass
		{
            #pragma warning restore 3009
			public TwoDChartValuesClassInfo()
			{
				FInstanceTypeHandle = typeof(TRS2DChartValues).TypeHandle;
				FClassParent = TRSChartValues.TRSChartValuesClass.cp;
			}

			/// <summary>
			/// Runs once, before the type's first use, and stores a single instance in dh, which
			/// the image collection's class info uses as its FClassParent.
			/// </summary>
			static TwoDChartValuesClassInfo()
			{
				dh = new TRS2DChartValues.TwoDChartValuesClassInfo();
			}

			public override object CreateCollection(TRSCustomChart AOwner, TRSChartValue.ChartValueClass ValueClass)
			{
				return new TRS2DChartValues(AOwner, ValueClass);
			}
		}

        #endregion

        public TRS2DChartValues(TRSCustomChart AOwner, TRSChartValue.ChartValueClass ValueClass) : 
				base(AOwner, ValueClass)
		{
			{
				// These three assignments fix the layout that the Add overloads, XDim and YDim
				// depend on.
				NumDimensions = 2;
				FXDim = 0;
				FYDim = 1;
			}
		}
	}
}
