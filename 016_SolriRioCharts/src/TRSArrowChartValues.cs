/*
 * Holds the values of an arrow chart, where each value carries four coordinates: a start X and Y
 * and an end X and Y. The end coordinates sit in dimensions 2 and 3, set by the constructor.
 * Minimum and maximum lookups for the X and Y dimensions look at both ends of each arrow, so an
 * axis range covers the whole arrow and not only its start point. The typed Add, Insert,
 * FindItemID, indexer and enumerator members call the base collection and cast the result to
 * TRSArrowChartValue. The nested factory records this type and its parent factory, and builds the
 * collection when asked.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
using SolriRio.Charts;
using SolriRio.Charts.Units;

namespace SolriRio.Charts
{
    [TUnitName("SolriRio.Charts.RSCharts")]
    public partial class TRSArrowChartValues : TRS2DChartValues
    {
        /// <summary>
        /// Index of the end-X coordinate inside each value; the constructor sets it to 2, and
        /// EndYDim to 3.
        /// </summary>
        protected internal int FEndXDim;
        protected internal int FEndYDim;

        /// <summary>
        /// The cast uses `as`, so an element that is not a TRSArrowChartValue comes back as null
        /// instead of raising an exception.
        /// </summary>
        internal TRSArrowChartValue GetItem(int Index)
        {
            TRSArrowChartValue result = base[Index] as TRSArrowChartValue;
            return result;
        }

        internal void SetItem(int Index, [In] TRSArrowChartValue Value)
        {
            base[Index] = Value;
        }

        /// <summary>
        /// The base records the metadata first. For the X or Y dimension, the stored maximum or
        /// minimum is then replaced by the larger or smaller of this value's start and end
        /// coordinate. For example, start X 5 and end X 2 give a maximum of 5 and a minimum of 2.
        /// </summary>
        protected internal override void SetMetaData(TValueMetaData MetaData, TRSChartValue Value, int Dimension)
        {
            base.SetMetaData(MetaData, Value, Dimension);
            if ((MetaData & TValueMetaData.mdMaximum) != 0)
            {
                if (Dimension == XDim)
                {
                    FMaxValue[XDim] = Borland.Vcl.Units.Math.MaxValue(new double[] { Value[XDim], Value[EndXDim] });
                }
                else if (Dimension == YDim)
                {
                    FMaxValue[YDim] = Borland.Vcl.Units.Math.MaxValue(new double[] { Value[YDim], Value[EndYDim] });
                }
            }

            if ((MetaData & TValueMetaData.mdMinimum) != 0)
            {
                if (Dimension == XDim)
                {
                    FMinValue[XDim] = Borland.Vcl.Units.Math.MinValue(new double[] { Value[XDim], Value[EndXDim] });
                }
                else if (Dimension == YDim)
                {
                    FMinValue[YDim] = Borland.Vcl.Units.Math.MinValue(new double[] { Value[YDim], Value[EndYDim] });
                }
            }
        }

        /// <summary>
        /// X and Y are answered from both ends of the arrow; for example, Y = 1 and end Y = 7 give
        /// 7. Any other dimension, including the end dimensions themselves, goes to the base
        /// implementation.
        /// </summary>
        protected internal override double GetValueDimMaximum(TRSChartValue Value, int Dimension)
        {
            double result;
            if (Dimension == XDim)
            {
                return Borland.Vcl.Units.Math.MaxValue(new double[] { Value[XDim], Value[EndXDim] });
            }
            else
            {
                if (Dimension == YDim)
                {
                    return Borland.Vcl.Units.Math.MaxValue(new double[] { Value[YDim], Value[EndYDim] });
                }
                else
                {
                    result = base.GetValueDimMaximum(Value, Dimension);
                }
            }

            return result;
        }

        /// <summary>
        /// Mirrors GetValueDimMaximum with the smaller of the two ends; Y = 1 and end Y = 7 give 1.
        /// </summary>
        protected internal override double GetValueDimMinimum(TRSChartValue Value, int Dimension)
        {
            double result;
            if (Dimension == XDim)
            {
                return Borland.Vcl.Units.Math.MinValue(new double[] { Value[XDim], Value[EndXDim] });
            }
            else
            {
                if (Dimension == YDim)
                {
                    return Borland.Vcl.Units.Math.MinValue(new double[] { Value[YDim], Value[EndYDim] });
                }
                else
                {
                    result = base.GetValueDimMinimum(Value, Dimension);
                }
            }

            return result;
        }

        /// <summary>
        /// Four dimensions per value. The end dimensions 2 and 3 match the array order used by the
        /// four-coordinate Add overload.
        /// </summary>
        public TRSArrowChartValues(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass) : base(AOwner, ValueClass)
        {
            NumDimensions = 4;
            FEndXDim = 2;
            FEndYDim = 3;
        }

        public new TRSArrowChartValue Add()
        {
            TRSArrowChartValue result = base.Add() as TRSArrowChartValue;
            return result;
        }

        /// <summary>
        /// Only the X coordinate is supplied; the base Add fills in the rest of the value.
        /// </summary>
        public TRSArrowChartValue Add(double X, string Caption = "", TColor Color = (TColor)(-1))
        {
            TRSArrowChartValue result = base.Add(X, Caption, Color) as TRSArrowChartValue;
            return result;
        }

        /// <summary>
        /// Only the start X and Y are passed in the coordinate array.
        /// </summary>
        public TRSArrowChartValue Add(double X, double Y, string Caption = "", TColor Color = (TColor)(-1))
        {
            TRSArrowChartValue result = this.Add(new double[] { X, Y}, Caption, Color) as TRSArrowChartValue;
            return result;
        }

        /// <summary>
        /// The coordinates are packed in dimension order: start X, start Y, end X, end Y.
        /// </summary>
        public TRSArrowChartValue Add(double StartX, double StartY, double EndX, double EndY, string Caption = "", TColor Color = (TColor)(-1))
        {
            TRSArrowChartValue result = this.Add(new double[] { StartX, StartY, EndX, EndY}, Caption, Color) as TRSArrowChartValue;
            return result;
        }

        public new TRSArrowChartValue FindItemID(int ID)
        {
            TRSArrowChartValue result = base.FindItemID(ID) as TRSArrowChartValue;
            return result;
        }

        /// <summary>
        /// Returns the typed enumerator, so a foreach over this collection yields
        /// TRSArrowChartValue items.
        /// </summary>
        public new TRSArrowChartValuesEnumerator GetEnumerator()
        {
            TRSArrowChartValuesEnumerator result = new TRSArrowChartValuesEnumerator(this);
            return result;
        }

        public new TRSArrowChartValue Insert(int Index)
        {
            TRSArrowChartValue result = base.Insert(Index) as TRSArrowChartValue;
            return result;
        }

        [Browsable(false)]
        public int EndXDim
        {
            get
            {
                int result = FEndXDim;
                return result;
            }
        }

        [Browsable(false)]
        public int EndYDim
        {
            get
            {
                int result = FEndYDim;
                return result;
            }
        }

        /// <summary>
        /// Under the name "Items", the indexer reads through GetItem, which gives null for an
        /// element of another type, and writes straight to the base collection.
        /// </summary>
        [IndexerName("Items")]
        [Browsable(false)]
        public new TRSArrowChartValue this[int Index]
        {
            get
            {
                TRSArrowChartValue result = GetItem(Index);
                return result;
            }
            [param: In()]
            set
            {
                SetItem(Index, value);
            }
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class ArrowChartValuesFactory : TRS2DChartValues.ValuesClassFactory
        {
            /// <summary>
            /// Created once by the static constructor below.
            /// </summary>
            public static ArrowChartValuesFactory Instance;
            public ArrowChartValuesFactory()
            {
                FInstanceTypeHandle = typeof(TRSArrowChartValues).TypeHandle;
                FClassParent = TRS2DChartValues.ValuesClassFactory.instance;
            }

            /// <summary>
            /// Building the instance also forces the static constructor of TRSArrowChartValues to
            /// run, and that in turn runs the RSCharts unit's one.
            /// </summary>
            static ArrowChartValuesFactory()
            {
                Instance = new TRSArrowChartValues.ArrowChartValuesFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRSArrowChartValues).TypeHandle);
            }

            public override object CreateCollection(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass)
            {
                object result = new TRSArrowChartValues(AOwner, ValueClass);
                return result;
            }
        }

        /// <summary>
        /// Makes sure the RSCharts unit's class constructor has run before this type is first used.
        /// </summary>
        static TRSArrowChartValues()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }
    }
}
