/*
 * Holds the values of a 2D chart as a typed collection over TRSChartValues. Each value's data is a
 * two-element array, with dimension 0 as X and dimension 1 as Y, as FXDim and FYDim record. The
 * Add overloads build that array and pass it to the base Add. The typed indexer, FindItemID and
 * Insert cast the base results back to TRS2DChartValue. DateTimeAxes and SortByDimension are
 * exposed again with 2D types and designer attributes, but their state stays in the base class.
 * ValuesClassFactory lets the factory chain create this collection from an owner chart and a value
 * factory.
 */
namespace SolriRio.Charts
{
    #region Used Types

    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    using SolriRio.Common.Units;
    using Borland.Delphi;
    using Borland.Vcl;
    #endregion

    /// <summary> Specialized chart values collection class for 2D charts.
    /// </summary>
    #region Dfm Attribute

    [TUnitName("SolriRio.Charts.RSCharts")]
    #endregion

    #region ObjectPascal Declaration

    // TRS2DChartValues = class(TRSChartValues)
    public partial class TRS2DChartValues : TRSChartValues
    {
        /// <summary>
        /// Index of the X coordinate in each value's data array. The constructor sets it to 0 and
        /// nothing here changes it, so TempData[0] in both Add overloads is the X value.
        /// </summary>
        protected internal int FXDim;
        /// <summary>
        /// Index of the Y coordinate, set to 1 to match TempData[1] in both Add overloads.
        /// </summary>
        protected internal int FYDim;

        #region Internal Access to Properties

        // function TRS2DChartValues.GetItem(Index: Integer): TRS2DChartValue;
        internal TRS2DChartValue GetItem(int Index)
        {
            TRS2DChartValue Result;
            // The as cast yields null, rather than throwing, when the stored item is not a
            // TRS2DChartValue.
            Result = base[Index] as TRS2DChartValue;
            return Result;
        }

        // procedure TRS2DChartValues.SetItem(Index: Integer; Value: TRS2DChartValue);
        internal void SetItem (
            int Index,
            [In] TRS2DChartValue Value)
        {
            base[Index] = Value;
        }

        // function TRS2DChartValues.GetDateTimeAxes: TXYSet;
        internal TXYSet GetDateTimeAxes()
        {
            TXYSet Result = default(TXYSet);
            // The axis set is stored in the base class as a TByteSet. This getter and
            // SetDateTimeAxes only cast between that type and TXYSet, so both views read and write
            // the same stored value.
            Result = (TXYSet)(base.DateTimeAxes);
            return Result;
        }

        // procedure TRS2DChartValues.SetDateTimeAxes(Value: TXYSet);
        internal void SetDateTimeAxes (
            [In] TXYSet Value)
        {
            base.DateTimeAxes = (TByteSet)(Value);
        }

        #endregion

        #region Constructors

        // constructor TRS2DChartValues.Create(AOwner: TRSCustomChart; ValueClass);
        public TRS2DChartValues(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass) : base(AOwner, ValueClass)
        {
            // Declares two dimensions per value; the two fields below fix which one is X and which
            // is Y.
            NumDimensions = 2;
            FXDim = 0;
            FYDim = 1;
        }
        #endregion

        #region Overloaded - Public

        // function TRS2DChartValues.Add: TRS2DChartValue;
        public TRS2DChartValue Add()
        {
            TRS2DChartValue Result;
            // Adds the Y value 0 after the last value, with no caption and colour -1.
            Result = Add(0, "", (Borland.Vcl.TColor)(-1));
            return Result;
        }

        // function TRS2DChartValues.Add(Value: Double; Caption: TCaption = '';
        //   Color: TColor): TRS2DChartValue;
        public TRS2DChartValue Add (
            double Value,
            [DefaultParameterValue(""), TCaption] string Caption,
            [DefaultParameterValue((Borland.Vcl.TColor)(-1))] Borland.Vcl.TColor Color)
        {
            TRS2DChartValue Result = null;
            double[] TempData;
            // 2 - 1 + 1 gives a length of 2, one slot per dimension.
            TempData = new double[2 - 1 + 1];
            // The new value takes its position as X, so values added by Y alone read X 0, 1, 2
            // and so on, as TRSChartValues.Add does.
            TempData[0] = Count;
            TempData[1] = Value;
            // The base Add creates the item through the value factory given to the constructor.
            // The as cast returns null if that factory made some other type.
            Result = base.Add(TempData, Caption, Color) as TRS2DChartValue;
            return Result;
        }

        // function TRS2DChartValues.Add(X, Y: Double; Caption: TCaption = '';
        //   Color: TColor): TRS2DChartValue;
        public TRS2DChartValue Add (
            double X,
            double Y,
            [DefaultParameterValue(""), TCaption] string Caption,
            [DefaultParameterValue((Borland.Vcl.TColor)(-1))] Borland.Vcl.TColor Color)
        {
            TRS2DChartValue Result = null;
            double[] TempData;
            TempData = new double[2 - 1 + 1];
            // Unlike the single-value overload, X is taken exactly as given, so several values may
            // share the same X.
            TempData[0] = X;
            TempData[1] = Y;
            Result = base.Add(TempData, Caption, Color) as TRS2DChartValue;
            return Result;
        }

        // function TRS2DChartValues.FindItemID(ID: Integer): TRS2DChartValue;
        public TRS2DChartValue FindItemID(int ID)
        {
            TRS2DChartValue Result;
            Result = base.FindItemID(ID) as TRS2DChartValue;
            return Result;
        }

        // function TRS2DChartValues.GetEnumerator: TRS2DChartValuesEnumerator;
        public TRS2DChartValuesEnumerator GetEnumerator()
        {
            TRS2DChartValuesEnumerator Result;
            // Returning the typed enumerator lets foreach over the collection yield
            // TRS2DChartValue items without casts.
            Result = new TRS2DChartValuesEnumerator(this);
            return Result;
        }

        // function TRS2DChartValues.Insert(Index: Integer): TRS2DChartValue;
        public TRS2DChartValue Insert(int Index)
        {
            TRS2DChartValue Result;
            // No X/Y pair is built here, unlike Add: the item's data is whatever the base Insert
            // gives it.
            Result = base.Insert(Index) as TRS2DChartValue;
            return Result;
        }

        #endregion

        #region Public Properties

        #region Dfm Attribute

        /// <summary>
        /// Names the indexer Items, so languages that use named indexed properties see it under
        /// that name.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [BrowsableAttribute(false)]
        #endregion

        // property Items[Index: Integer]: TRS2DChartValue read GetItem
        //   write SetItem; default;
        public TRS2DChartValue this[int Index]
        {
            get
            {
                TRS2DChartValue Result;
                Result = GetItem(Index);
                return Result;
            }
            [param: In]
            set
            {
                SetItem(Index, value);
            }
        }

        #region Dfm Attribute

        [BrowsableAttribute(false)]
        #endregion

        // property XDim: Integer read FXDim;
        public int XDim
        {
            // Read-only, since the constructor fixes the dimension indices.
            get
            {
                int Result;
                Result = FXDim;
                return Result;
            }
        }

        #region Dfm Attribute

        [BrowsableAttribute(false)]
        #endregion

        // property YDim: Integer read FYDim;
        public int YDim
        {
            get
            {
                int Result;
                Result = FYDim;
                return Result;
            }
        }
        #endregion

        #region Published Properties

        #region Dfm Attribute

        /// <summary>
        /// Declared again only to carry DefaultValue 0 and be browsable. Dimension 0 is X here,
        /// because FXDim is 0, and the value itself is kept by the base class.
        /// </summary>
        [DefaultValueAttribute(0)]
        [BrowsableAttribute(true)]
        #endregion

        // property SortByDimension default 0;
        public new int SortByDimension
        {
            get
            {
                int Result;
                Result = base.SortByDimension;
                return Result;
            }
            [param: In]
            set
            {
                base.SortByDimension = value;
            }
        }

        #region Dfm Attribute

        /// <summary>
        /// Declared again with the 2D TXYSet type; get and set go through the casting helpers
        /// above.
        /// </summary>
        [BrowsableAttribute(true)]
        #endregion

        // property DateTimeAxes: TXYSet read GetDateTimeAxes write SetDateTimeAxes;
        public new TXYSet DateTimeAxes
        {
            get
            {
                TXYSet Result;
                Result = GetDateTimeAxes();
                return Result;
            }
            [param: In]
            set
            {
                SetDateTimeAxes(value);
            }
        }
        #endregion

        #region Initialize and Finalize
        static TRS2DChartValues()
        {
            // Runs the class constructor of the RSCharts unit before this class is used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }

        #region ClassType Support

        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public partial class ValuesClassFactory : SolriRio.Charts.TRSChartValues.ClassFactory
        {
            /// <summary>
            /// Single shared factory, created by the static constructor below.
            /// </summary>
            public new static ValuesClassFactory instance;
            public ValuesClassFactory()
            {
                FInstanceTypeHandle = typeof(TRS2DChartValues).TypeHandle;
                // Links this factory to the base collection's factory, so the chain of factories
                // follows the class hierarchy.
                FClassParent = TRSChartValues.ClassFactory.instance;
            }

            static ValuesClassFactory()
            {
                instance = new TRS2DChartValues.ValuesClassFactory();
                // Also forces the static constructor of TRS2DChartValues, which in turn runs the
                // RSCharts unit's class constructor.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRS2DChartValues).TypeHandle);
            }

            public override object CreateCollection(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass)
            {
                // Creates a collection owned by AOwner whose items come from ValueClass.
                object __Result = new TRS2DChartValues(AOwner, ValueClass);
                return __Result;
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
