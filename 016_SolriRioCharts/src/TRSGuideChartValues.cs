/*
 * Value collection for guide lines, whose items carry an Orientation in addition to their 2D
 * coordinates. The two Add overloads that take coordinates add the item through the base and then
 * set Orientation, which defaults to lnHorizontal. Both steps happen inside BeginUpdate/EndUpdate,
 * so the pair counts as one update. The other members forward to the base collection and cast the
 * result to TRSGuideChartValue with `as`, giving null for an item of another type. The nested
 * factory builds this collection for a given owner and item factory.
 */
namespace SolriRio.Charts;

[Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSCharts")]
public partial class TRSGuideChartValues : TRS2DChartValues
{
    [System.CLSCompliantAttribute(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class GuideValuesFactory : SolriRio.Charts.TRS2DChartValues.ValuesClassFactory
    {
        /// <summary>
        /// The one shared factory, created by the static constructor below.
        /// </summary>
        public static GuideValuesFactory Instance;
        public GuideValuesFactory()
        {
            this.FInstanceTypeHandle = typeof(SolriRio.Charts.TRSGuideChartValues).TypeHandle;
            // Makes the 2D collection factory this factory's class parent.
            this.FClassParent = SolriRio.Charts.TRS2DChartValues.ValuesClassFactory.instance;
        }
        static GuideValuesFactory() 
        {
            SolriRio.Charts.TRSGuideChartValues.GuideValuesFactory.Instance = new SolriRio.Charts.TRSGuideChartValues.GuideValuesFactory();
            // Forces this collection class's static constructor to run once Instance is published.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.TRSGuideChartValues).TypeHandle);
        }
        public override object CreateCollection(SolriRio.Charts.TRSCustomChart AOwner, SolriRio.Charts.TRSChartValue.ChartValueFactory ValueClass)
        {
            object result = new SolriRio.Charts.TRSGuideChartValues(AOwner, ValueClass);
            return result;
        }

    }

    internal SolriRio.Charts.TRSGuideChartValue GetItem(int Index)
    {
        SolriRio.Charts.TRSGuideChartValue result;
        // Uses an `as` cast, so an item of another type gives null.
        result = (object)base[Index] as SolriRio.Charts.TRSGuideChartValue;
        return result;
    }

    internal void SetItem(int Index, [System.Runtime.InteropServices.In] SolriRio.Charts.TRSGuideChartValue Value)
    {
        base[Index] = Value;
    }

    public SolriRio.Charts.TRSGuideChartValue Add()
    {
        SolriRio.Charts.TRSGuideChartValue result;
        result = (object)base.Add() as SolriRio.Charts.TRSGuideChartValue;
        return result;
    }

    public SolriRio.Charts.TRSGuideChartValue Add(double X, [System.Runtime.InteropServices.DefaultParameterValue("")][Borland.Vcl.TCaption] string Caption, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TColor)(-1))] Borland.Vcl.TColor Color, [System.Runtime.InteropServices.DefaultParameterValue(SolriRio.Charts.TLineOrientations.lnHorizontal)] SolriRio.Charts.TLineOrientations Orientation)
    {
        SolriRio.Charts.TRSGuideChartValue result;
        // BeginUpdate is called before the try, and EndUpdate in the finally block ends the update
        // even if the add or the orientation assignment throws.
        this.BeginUpdate();
        try
        {
            result = (object)base.Add(X, Caption, Color) as SolriRio.Charts.TRSGuideChartValue;
            // Orientation is set after the base Add returns and before EndUpdate, so the update
            // ends with the orientation already in place.
            result.Orientation = Orientation;
        } finally
        {
            this.EndUpdate();
        }
        return result;
    }

    public SolriRio.Charts.TRSGuideChartValue Add(double X, double Y, [System.Runtime.InteropServices.DefaultParameterValue("")][Borland.Vcl.TCaption] string Caption, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TColor)(-1))] Borland.Vcl.TColor Color, [System.Runtime.InteropServices.DefaultParameterValue(SolriRio.Charts.TLineOrientations.lnHorizontal)] SolriRio.Charts.TLineOrientations Orientation)
    {
        SolriRio.Charts.TRSGuideChartValue result;
        this.BeginUpdate();
        try
        {
            // Same as above, but places the guide by both X and Y.
            result = (object)base.Add(X, Y, Caption, Color) as SolriRio.Charts.TRSGuideChartValue;
            result.Orientation = Orientation;
        } finally
        {
            this.EndUpdate();
        }
        return result;
    }

    public SolriRio.Charts.TRSGuideChartValue FindItemID(int ID)
    {
        SolriRio.Charts.TRSGuideChartValue result;
        result = (object)base.FindItemID(ID) as SolriRio.Charts.TRSGuideChartValue;
        return result;
    }

    public SolriRio.Charts.TRSGuideChartValuesEnumerator GetEnumerator()
    {
        // Returns a typed enumerator, so foreach yields TRSGuideChartValue items.
        SolriRio.Charts.TRSGuideChartValuesEnumerator result = new SolriRio.Charts.TRSGuideChartValuesEnumerator(this);
        return result;
    }

    public SolriRio.Charts.TRSGuideChartValue Insert(int Index)
    {
        SolriRio.Charts.TRSGuideChartValue result;
        // Uses an `as` cast, so the inserted item comes back null if it is not a
        // TRSGuideChartValue.
        result = (object)base.Insert(Index) as SolriRio.Charts.TRSGuideChartValue;
        return result;
    }

    [System.Runtime.CompilerServices.IndexerName("Items")]
    [System.ComponentModel.BrowsableAttribute(false)]
    public SolriRio.Charts.TRSGuideChartValue this[int Index]
    {
        get
        {
            SolriRio.Charts.TRSGuideChartValue result = GetItem(Index);
            return result;
        }
        [param: System.Runtime.InteropServices.In]
        set
        {
            SetItem(Index, value);
        }
    }

    static TRSGuideChartValues() 
    {
        // Makes sure the RSCharts unit's static initializer has run before this class is used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
    }

    public TRSGuideChartValues(SolriRio.Charts.TRSCustomChart AOwner, SolriRio.Charts.TRSChartValue.ChartValueFactory ValueClass) : base(AOwner, ValueClass)
    {
    }

}
