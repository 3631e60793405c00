/*
 * Extends the two-dimensional value collection so that each point holds three coordinates, and
 * hands items back typed as TRS3DChartValue. The constructor puts the Z coordinate in slot 2 and
 * sets the dimension count to 3 before any value is added. The nested factory lets the framework
 * build this collection from its type handle, with the 2D collection factory as its class parent.
 * The typed Add, Insert, FindItemID and indexer members forward to the base collection and cast
 * the result with `as`, so an item of another type comes back as null.
 */
namespace SolriRio.Charts;

[Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSCharts")]
public partial class TRS3DChartValues : TRS2DChartValues
{
    /// <summary>
    /// Index of the Z coordinate in each value's coordinate array. The constructor sets it to 2,
    /// which is the third slot that Add(X, Y, Z) fills, and ZDim exposes it read-only.
    /// </summary>
    protected internal int FZDim;

    [System.CLSCompliantAttribute(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class ThreeDValuesFactory : SolriRio.Charts.TRS2DChartValues.ValuesClassFactory
    {
        /// <summary>
        /// The one shared factory. The static constructor below creates it.
        /// </summary>
        public static ThreeDValuesFactory Instance;
        public ThreeDValuesFactory()
        {
            this.FInstanceTypeHandle = typeof(SolriRio.Charts.TRS3DChartValues).TypeHandle;
            // Makes the 2D collection factory this factory's class parent.
            this.FClassParent = SolriRio.Charts.TRS2DChartValues.ValuesClassFactory.instance;
        }
        static ThreeDValuesFactory() 
        {
            SolriRio.Charts.TRS3DChartValues.ThreeDValuesFactory.Instance = new SolriRio.Charts.TRS3DChartValues.ThreeDValuesFactory();
            // Instance is published first. This line then forces the collection class's own static
            // constructor to run, which in turn runs the RSCharts unit initializer.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.TRS3DChartValues).TypeHandle);
        }
        public override object CreateCollection(SolriRio.Charts.TRSCustomChart AOwner, SolriRio.Charts.TRSChartValue.ChartValueFactory ValueClass)
        {
            // Passes the owner and the item factory straight to the constructor. The result is
            // typed as object, so callers must cast it.
            object result = new SolriRio.Charts.TRS3DChartValues(AOwner, ValueClass);
            return result;
        }

    }

    internal SolriRio.Charts.TRS3DChartValue GetItem(int Index)
    {
        SolriRio.Charts.TRS3DChartValue result;
        // Uses an `as` cast, so an item that is not a TRS3DChartValue gives null instead of
        // throwing. Range checks on Index are left to the base indexer.
        result = (object)base[Index] as SolriRio.Charts.TRS3DChartValue;
        return result;
    }

    internal void SetItem(int Index, [System.Runtime.InteropServices.In] SolriRio.Charts.TRS3DChartValue Value)
    {
        base[Index] = Value;
    }

    internal SolriRio.Charts.TXYZSet GetDateTimeAxes()
    {
        SolriRio.Charts.TXYZSet result;
        // Converts the base's XY set into the XYZ set type through a helper called with fixed
        // arguments. The value is narrowed to a byte on the way in and on the way out.
        result = (SolriRio.Charts.TXYZSet)(byte)Borland.Delphi.Units.System.__n6ffda8d2dab056e496fa4ef9((ulong)(byte)base.DateTimeAxes, 1, 0, 1, 0);
        return result;
    }

    internal void SetDateTimeAxes([System.Runtime.InteropServices.In] SolriRio.Charts.TXYZSet Value)
    {
        // Does the same helper conversion in the other direction before storing the value in the
        // base property.
        base.DateTimeAxes = (SolriRio.Charts.TXYSet)(byte)Borland.Delphi.Units.System.__n6ffda8d2dab056e496fa4ef9((ulong)(byte)Value, 1, 0, 1, 0);
    }

    public TRS3DChartValues(SolriRio.Charts.TRSCustomChart AOwner, SolriRio.Charts.TRSChartValue.ChartValueFactory ValueClass) : base(AOwner, ValueClass)
    {
        // Z follows X (slot 0) and Y (slot 1).
        this.FZDim = 2;
        // This count must agree with the three-element arrays that Add(X, Y, Z) builds.
        this.NumDimensions = 3;
    }

    public SolriRio.Charts.TRS3DChartValue Add()
    {
        SolriRio.Charts.TRS3DChartValue result;
        result = (object)base.Add() as SolriRio.Charts.TRS3DChartValue;
        return result;
    }

    public SolriRio.Charts.TRS3DChartValue Add(double X, [System.Runtime.InteropServices.DefaultParameterValue("")][Borland.Vcl.TCaption] string Caption, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TColor)(-1))] Borland.Vcl.TColor Color)
    {
        SolriRio.Charts.TRS3DChartValue result;
        result = (object)base.Add(X, Caption, Color) as SolriRio.Charts.TRS3DChartValue;
        return result;
    }

    public SolriRio.Charts.TRS3DChartValue Add(double X, double Y, [System.Runtime.InteropServices.DefaultParameterValue("")][Borland.Vcl.TCaption] string Caption, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TColor)(-1))] Borland.Vcl.TColor Color)
    {
        SolriRio.Charts.TRS3DChartValue result;
        result = (object)base.Add(X, Y, Caption, Color) as SolriRio.Charts.TRS3DChartValue;
        return result;
    }

    public SolriRio.Charts.TRS3DChartValue Add(double X, double Y, double Z, [System.Runtime.InteropServices.DefaultParameterValue("")][Borland.Vcl.TCaption] string Caption, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TColor)(-1))] Borland.Vcl.TColor Color)
    {
        SolriRio.Charts.TRS3DChartValue result;
        // Fills the array in X, Y, Z order so that slot 2 lines up with FZDim. For example, Add(1,
        // 2, 3) stores [1, 2, 3].
        double[] coordinates = new double[3];
        coordinates[0] = X;
        coordinates[1] = Y;
        coordinates[2] = Z;
        // The cast to TRSChartValues selects the root collection's Add that takes an array,
        // because this class's own overloads take separate coordinates.
        result = (object)((SolriRio.Charts.TRSChartValues)this).Add(coordinates, Caption, Color) as SolriRio.Charts.TRS3DChartValue;
        return result;
    }

    public SolriRio.Charts.TRS3DChartValue FindItemID(int ID)
    {
        SolriRio.Charts.TRS3DChartValue result;
        result = (object)base.FindItemID(ID) as SolriRio.Charts.TRS3DChartValue;
        return result;
    }

    public SolriRio.Charts.TRS3DChartValuesEnumerator GetEnumerator()
    {
        SolriRio.Charts.TRS3DChartValuesEnumerator result = new SolriRio.Charts.TRS3DChartValuesEnumerator(this);
        return result;
    }

    public SolriRio.Charts.TRS3DChartValue Insert(int Index)
    {
        SolriRio.Charts.TRS3DChartValue result;
        result = (object)base.Insert(Index) as SolriRio.Charts.TRS3DChartValue;
        return result;
    }

    [System.Runtime.CompilerServices.IndexerName("Items")]
    [System.ComponentModel.BrowsableAttribute(false)]
    public SolriRio.Charts.TRS3DChartValue this[int Index]
    {
        get
        {
            SolriRio.Charts.TRS3DChartValue result = GetItem(Index);
            return result;
        }
        [param: System.Runtime.InteropServices.In]
        set
        {
            SetItem(Index, value);
        }
    }

    [System.ComponentModel.BrowsableAttribute(false)]
    public int ZDim
    {
        get
        {
            int result = this.FZDim;
            return result;
        }
    }

    /// <summary>
    /// Re-exposes SortByDimension as browsable with a default of 0. Reads and writes go straight to
    /// the base.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute(0)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public int SortByDimension
    {
        get
        {
            int result = base.SortByDimension;
            return result;
        }
        [param: System.Runtime.InteropServices.In]
        set
        {
            base.SortByDimension = value;
        }
    }

    [System.ComponentModel.BrowsableAttribute(true)]
    public SolriRio.Charts.TXYZSet DateTimeAxes
    {
        get
        {
            SolriRio.Charts.TXYZSet result = GetDateTimeAxes();
            return result;
        }
        [param: System.Runtime.InteropServices.In]
        set
        {
            SetDateTimeAxes(value);
        }
    }

    static TRS3DChartValues() 
    {
        // Makes sure the RSCharts unit's static initializer has run before this class is used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
    }
}
