using Borland.Vcl;
using SolriRio.Common;
using Borland.Delphi;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using Borland.Delphi.System;
using SolriRio.Common.Units;
using SolriRio.Charts.Units;


namespace SolriRio.Charts
{
    public partial class TRSBarChartValues : TRSChartValues
    {
        internal TRSBarChartValue GetItem(int Index)
        {
            TRSBarChartValue result = (base[Index]) as TRSBarChartValue;
            return result;
        }

        internal void SetItem(int Index, TRSBarChartValue Value)
        {
            base[Index] = Value;
        }

        /// <summary>
        /// Bars stand in index order along the category axis: the horizontal one (0) for vertical
        /// bars, the vertical one (1) for horizontal bars, so horizontal bars flip the base result
        /// between 0 and 1. With no owner, the base value is kept.
        /// </summary>
        protected internal override int GetSortByDimension()
        {
            int result = base.GetSortByDimension();
            if ((Owner() != null) && ( Owner().Orientation == TBarOrientation.boHorizontal)) {
                result = ((result + 1) % 2);
            }
            return result;
        }

        /// <summary>
        /// The Add function will append a new TRSBarChartValue to the TRSBarChartValues
        /// collection. 
        /// </summary>
        /// <returns>
        /// Returns the newly created TRSBarChartValue.
        /// </returns>
        /// <seealso cref=" SolriRio.Charts.TRSBarChart"/>
        /// <seealso cref=" SolriRio.Charts.TRSBarChartValue"/>
        public TRSBarChartValue Add()
        {
            TRSBarChartValue result = (base.Add()) as TRSBarChartValue;
            return result;
        }

        /// <summary>
        /// The Add function will append a new TRSBarChartValue to the TRSBarChartValues
        /// collection. It allows you to set the values of some properties of the newly created
        /// item via some of the parameters.
        /// </summary>
        /// <param name="Value">
        /// Value to assign to the TRSBarChartValue.Value property
        /// </param>
        /// <param name="Caption">
        /// Caption to assign to the TRSBarChartValue.Caption property
        /// </param>
        /// <param name="Color">
        /// Color to assign to the TRSBarChartValue.Color property
        /// </param>
        /// <param name="ImageIndex">
        /// Index of the image in the TRSCustomChart.Images property to assign to the
        /// TRSChartValue.ImageIndex property
        /// </param>
        /// <returns>
        /// Returns the newly create TRSBarChartValue.
        /// </returns>
        /// <seealso cref="!:TRSBarChart"/>
        /// <seealso cref="!:TRSBarChartValue"/>
        public TRSBarChartValue Add(double Value, [DefaultParameterValue("")] [TCaption] string Caption, [DefaultParameterValue((TColor)(-1))] TColor Color, [DefaultParameterValue(-1)] int ImageIndex)
        {
            // BeginUpdate and EndUpdate bracket the add and the ImageIndex assignment, so both are
            // applied as one change. The finally block makes sure EndUpdate runs even if the add
            // throws.
            this.BeginUpdate();
            try {
                double[] tempvar10 = {
                    Value
                };
                TRSBarChartValue result = (base.Add(tempvar10, Caption, Color)) as TRSBarChartValue;
                // This assumes the base Add returned a TRSBarChartValue. If it returned anything
                // else, the cast gives null and this line throws.
                result.ImageIndex = ImageIndex;
                return result;
            }
            finally {
                this.EndUpdate();
            }
        }

        public TRSBarChartValue FindItemID(int ID)
        {
            TRSBarChartValue result = (base.FindItemID(ID)) as TRSBarChartValue;
            return result;
        }

        public TRSBarChartValuesEnumerator GetEnumerator()
        {
            TRSBarChartValuesEnumerator result = new TRSBarChartValuesEnumerator(this);
            return result;
        }

        public TRSBarChartValue Insert(int Index)
        {
            TRSBarChartValue result = (base.Insert(Index)) as TRSBarChartValue;
            return result;
        }

        /// <summary>
        /// The category axis is read from base dimension 1 and widened by half a unit, so the outer
        /// bars are not clipped. When the bars are vertical, dimension 0 and dimension 1 are
        /// swapped. For example, a base category minimum of 0 gives -0.5.
        /// </summary>
        public override double GetAxisMinimum(int Dimension)
        {
            double result = base.GetAxisMinimum(Dimension);
            if ((Owner() != null)) {
                if (( Owner().Orientation == TBarOrientation.boVertical)) {
                    if ((Dimension == 0)) {
                        result = base.GetAxisMinimum(1) - 0.5;
                    }
                    else if ((Dimension == 1)) {
                        result = base.GetAxisMinimum(0);
                    }
                }
                else if ((Dimension == 1)) {
                    result = base.GetAxisMinimum(1) - 0.5;
                }
                else if ((Dimension == 0)) {
                    result = base.GetAxisMinimum(0);
                }
                // On the value axis, the range is stretched to include the bar origin, so bars
                // grow from it. This is not done for 100% stacked groups. The comparison depends
                // on the integer value of Orientation matching the dimension that holds the value
                // axis.
                if ((Owner().GroupStyle != TRSGroupStyle.gsStacked100) && (Dimension ==
                         (int)Owner().Orientation)) {
                    result = Borland.Vcl.Units.Math.MinValue(new double[] {
                        Owner().GetAdjOrigin(),
                        result
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// This mirrors GetAxisMinimum. The category maximum gets +0.5, so a base of 4 gives 4.5,
        /// and the value axis is extended up to the origin unless the group style is stacked 100%.
        /// </summary>
        public override double GetAxisMaximum(int Dimension)
        {
            double result = base.GetAxisMaximum(Dimension);
            if ((Owner() != null)) {
                if (( Owner().Orientation == TBarOrientation.boVertical)) {
                    if ((Dimension == 0)) {
                        result = base.GetAxisMaximum(1) + 0.5;
                    }
                    else if ((Dimension == 1)) {
                        result = base.GetAxisMaximum(0);
                    }
                }
                else if ((Dimension == 1)) {
                    result = base.GetAxisMaximum(1) + 0.5;
                }
                else if ((Dimension == 0)) {
                    result = base.GetAxisMaximum(0);
                }
                if ((Owner().GroupStyle != TRSGroupStyle.gsStacked100) && (Dimension ==
                         (int)Owner().Orientation)) {
                    result = Borland.Vcl.Units.Math.MaxValue(new double[] {
                        Owner().GetAdjOrigin(),
                        result
                    });
                }
            }
            return result;
        }

        [IndexerName("Items")]
        [Browsable(false)]
        public new TRSBarChartValue this[int Index]
        {
            get
            {
                TRSBarChartValue result = GetItem(Index);
                return result;
            }
            [param: In]
            set
            {
                SetItem(Index, value);
            }
        }

        /// <summary>
        /// This returns null when the owner is not a TRSBarChart. Every bar-specific adjustment in
        /// this class is skipped in that case.
        /// </summary>
        public new TRSBarChart Owner()
        {
            TRSBarChart result = (base.Owner()) as TRSBarChart;
            return result;
        }

        static TRSBarChartValues()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RSCharts).TypeHandle);
        }
        
        //Constructors
        public TRSBarChartValues(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass)
            : base(AOwner, ValueClass)
        {
        }

        
        [CLSCompliant(false), ComVisible(false)]
        public partial class BarChartValuesFactory: TRSChartValues.ClassFactory
        {
            public new static BarChartValuesFactory instance;
            
            public BarChartValuesFactory()
                : base()
            {
                FInstanceTypeHandle = typeof(TRSBarChartValues).TypeHandle;
                FClassParent = TRSChartValues.ClassFactory.instance;
            }

            public override object CreateCollection(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass)
            {
                object result = new TRSBarChartValues(AOwner, ValueClass);
                return result;
            }
            
            static BarChartValuesFactory()
            {
                instance = new BarChartValuesFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSBarChartValues).TypeHandle);
            }
        }
    }
}
