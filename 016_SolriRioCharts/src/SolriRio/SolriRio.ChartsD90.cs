/*
 * Defines the item classes held by the chart value collections: 3D points, guide lines, nested
 * charts, arrows and graph nodes, plus typed enumerators and the link collection of a graph node.
 * Each class's static constructor makes the runtime run its unit class's constructor before the
 * type is used. Each typed Collection property casts the base collection, so it is null when the
 * value sits in a collection of another class. Property setters store a new value and call
 * Changed(false) only when it differs. A graph node owns a link collection whose Notify and Update
 * calls pass to the node and then on to the node's own collection, which also hears about level
 * changes.
 */
namespace SolriRio {
namespace Charts {

[Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
public partial class TRS3DChartValue : TRS2DChartValue
{

/// <summary>
/// Runs the RSCharts unit class constructor, if it has not run yet, before any member of this type
/// is used.
/// </summary>
static TRS3DChartValue()
{
  System.Runtime.CompilerServices.RuntimeHelpers
    .RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
}
/// <summary>
/// The as-cast returns null both when the value has no collection and when its collection is not a
/// TRS3DChartValues.
/// </summary>
internal SolriRio.Charts.TRS3DChartValues GetCollection() { SolriRio.Charts.TRS3DChartValues Result = (object)base.Collection as TRS3DChartValues; return Result; }
internal void SetCollection([System.Runtime.InteropServices.In] SolriRio.Charts.TRS3DChartValues Value) {
  base.Collection = Value; }
public TRS3DChartValue(Borland.Vcl.TCollection Collection)
  : base(Collection)
{
  // Outside a TRSChartValues collection, the value array is widened to exactly three slots and the
  // leading entries are kept; for example, an existing array of two entries becomes three, with
  // the third set to 0. Inside a TRSChartValues collection the array is left as the base
  // constructor built it.
  if (!(Collection is SolriRio.Charts.TRSChartValues))
  {
    double[] NewValues = new double[3];
    // With no existing array, the new one stays all zeros.
    if (FValues != null)
      System.Array.Copy((System.Array)FValues, (System.Array)NewValues, System.Math.Min(FValues.Length, 3));
    FValues = NewValues;
  }
}

/// <summary>
/// Hides the base Collection with a typed view and keeps it out of the designer; the setter stores
/// through the base property.
/// </summary>
[System.ComponentModel.BrowsableAttribute(false)]
public SolriRio.Charts.TRS3DChartValues Collection
{
  get { SolriRio.Charts.TRS3DChartValues Result; Result = GetCollection(); return Result; }
  set { SetCollection(value); }
}
/// <summary>
/// X as absolute time value
/// </summary>

public Borland.Delphi.TDateTime XAsDateTime
{
  // Both accessors only forward to the base property.
  get { Borland.Delphi.TDateTime Result; Result = base.XAsDateTime; return Result; }
  [param: System.Runtime.InteropServices.In] set { base.XAsDateTime = value; }
}

/// <summary>
/// Returns the base class's answer unchanged.
/// </summary>
public bool stored_XAsDateTime() { bool Result; Result = base.stored_XAsDateTime(); return Result; }
/// <summary>
/// Y as absolute time value
/// </summary>

public Borland.Delphi.TDateTime YAsDateTime
{
  get { Borland.Delphi.TDateTime Result; Result = base.YAsDateTime; return Result; }
  [param: System.Runtime.InteropServices.In] set { base.YAsDateTime = value; }
}

public bool stored_YAsDateTime() { bool Result; Result = base.stored_YAsDateTime(); return Result; }
/// <summary>
/// Z as absolute time value
/// </summary>

public Borland.Delphi.TDateTime ZAsDateTime
{
  get { Borland.Delphi.TDateTime Result; Result = base.ZAsDateTime; return Result; }
  [param: System.Runtime.InteropServices.In] set { base.ZAsDateTime = value; }
}

public bool stored_ZAsDateTime() { bool Result; Result = base.stored_ZAsDateTime(); return Result; }

/// <summary>
/// Redeclared as browsable; reads and writes go straight to the base X.
/// </summary>
[System.ComponentModel.BrowsableAttribute(true)]
public double X
{
  get { double Result; Result = base.X; return Result; }
  set { base.X = value; }
}

[System.ComponentModel.BrowsableAttribute(true)]
public double Y
{
  get { double Result; Result = base.Y; return Result; }
  set { base.Y = value; }
}

[System.ComponentModel.BrowsableAttribute(true)]
public double Z
{
  get { double Result; Result = base.Z; return Result; }
  set { base.Z = value; }
}
}

} // Charts
} // SolriRio


namespace SolriRio {
namespace Charts {

/// <summary>
/// Typed enumerator over a 3D value collection, built on the VCL collection enumerator.
/// </summary>
[Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
public class TRS3DChartValuesEnumerator : Borland.Vcl.TCollectionEnumerator
{

static TRS3DChartValuesEnumerator()
{
  System.Runtime.CompilerServices.RuntimeHelpers
    .RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
}
/// <summary>
/// A direct cast, so an item of another class throws InvalidCastException, while a null current
/// item is returned as null.
/// </summary>
public SolriRio.Charts.TRS3DChartValue GetCurrent() { SolriRio.Charts.TRS3DChartValue Result = (SolriRio.Charts.TRS3DChartValue)(System.Object)base.GetCurrent(); return Result; }

[System.ComponentModel.BrowsableAttribute(false)]
public SolriRio.Charts.TRS3DChartValue Current
{
  get { SolriRio.Charts.TRS3DChartValue Result; Result = GetCurrent(); return Result; }
}
public TRS3DChartValuesEnumerator(Borland.Vcl.TCollection ACollection)
  : base(ACollection)
{
}
}

} // Charts
} // SolriRio


namespace SolriRio {
namespace Charts {

/// <summary>
/// A guide value marks a point whose horizontal line, vertical line or both are drawn, as chosen by
/// Orientation.
/// </summary>
[Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
public class TRSGuideChartValue : TRS2DChartValue
{
/// <summary>
/// Factory that creates guide values for a collection and links to the 2D value factory as its
/// parent.
/// </summary>
public class GuideChartValueFactory : TRS2DChartValue.Chart2DValueFactory
{
    /// <summary>
    /// Single shared factory instance, created when the class is first initialised.
    /// </summary>
    public static GuideChartValueFactory Instance = new GuideChartValueFactory();
    public GuideChartValueFactory() { FInstanceTypeHandle = typeof(TRSGuideChartValue).TypeHandle; FClassParent = TRS2DChartValue.Chart2DValueFactory.instance; }
    /// <summary>
    /// Creates a new guide value that belongs to the given collection.
    /// </summary>
    public override object __n44d8890f883820620ec58307(Borland.Vcl.TCollection Collection) { return new TRSGuideChartValue(Collection); }
}


static TRSGuideChartValue()
{
  System.Runtime.CompilerServices.RuntimeHelpers
    .RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
}
/// <summary>
/// Bit flags for the drawn lines; the constructor sets it to lnHorizontal.
/// </summary>
internal SolriRio.Charts.TLineOrientations FOrientation;
internal SolriRio.Charts.TRSGuideChartValues GetCollection() { SolriRio.Charts.TRSGuideChartValues Result = (object)base.Collection as TRSGuideChartValues; return Result; }
internal void SetCollection([System.Runtime.InteropServices.In] SolriRio.Charts.TRSGuideChartValues Value) {
  base.Collection = Value; }
/// <summary>
/// Setting the current orientation again raises no change notification.
/// </summary>
internal void SetOrientation([System.Runtime.InteropServices.In] SolriRio.Charts.TLineOrientations Value) { if (Value != Orientation) {
    FOrientation = Value; Changed(false); } }
/// <summary>
/// Tests whether the point Pt or the guide lines lie within SelRect<br/>
/// and returns the orientations that were hit
/// </summary>

protected internal SolriRio.Charts.TLineOrientations SelectGuide([System.Runtime.InteropServices.In] SolriRio.Common.TRSPoint Pt, [System.Runtime.InteropServices.In] SolriRio.Common.TRSRect SelRect) { SolriRio.Charts.TLineOrientations Result; TLineOrientations orient = SelectGuide(Pt, Orientation, SelRect);
// When the point itself misses, the lines are tried. The horizontal line is tested at the point
// (SelRect.Left, Y), and the vertical line at (X, SelRect.Top). Whether a hit counts at a
// rectangle edge depends on PtInRSRect.
if (orient == 0)
{
  // Each line is tested only when its flag is set. The full Orientation is passed, so a guide with
  // both flags reports both, whichever line was hit.
  if (((int)Orientation & (int)TLineOrientations.lnHorizontal) != 0) orient = SelectGuide(SolriRio.Common.Units.RSGraphics.RSPoint(SelRect.Left, Y), Orientation, SelRect);
  // The vertical line is tried only when the horizontal test missed.
  if (orient == 0)
    if (((int)Orientation & (int)TLineOrientations.lnVertical) != 0) orient = SelectGuide(SolriRio.Common.Units.RSGraphics.RSPoint(X, SelRect.Top), Orientation, SelRect);
}
// A result of 0 means nothing was hit.
Result = orient; return Result; }
/// <summary>
/// Tests whether the point Pt lies within SelRect<br/>
/// and returns the matching orientations
/// </summary>

protected internal SolriRio.Charts.TLineOrientations SelectGuide([System.Runtime.InteropServices.In] SolriRio.Common.TRSPoint Pt, [System.Runtime.InteropServices.In] TLineOrientations Orientation, [System.Runtime.InteropServices.In] SolriRio.Common.TRSRect SelRect) { SolriRio.Charts.TLineOrientations Result = 0; if (SolriRio.Common.Units.RSGraphics.PtInRSRect(Pt, SelRect)) {
  // A point inside the rectangle returns both flags when Orientation is exactly both. Otherwise it
  // returns the first set flag, checking horizontal before vertical. An Orientation of 0 yields 0
  // even for a point inside.
  if (Orientation == (TLineOrientations.lnHorizontal | TLineOrientations.lnVertical)) Result = TLineOrientations.lnHorizontal | TLineOrientations.lnVertical;
  else if (((int)Orientation & (int)TLineOrientations.lnHorizontal) != 0) Result = TLineOrientations.lnHorizontal;
  else if (((int)Orientation & (int)TLineOrientations.lnVertical) != 0) Result = TLineOrientations.lnVertical;
} else Result = 0; return Result; }
/// <summary>
/// The field is written directly, bypassing SetOrientation, so no Changed call comes from this
/// step.
/// </summary>
public override void Assign(System.MarshalByRefObject Source) { if (Source is SolriRio.Charts.TRSGuideChartValue)
  FOrientation = (Source as SolriRio.Charts.TRSGuideChartValue).Orientation;
// The base assignment runs for every source, guide or not.
base.Assign(Source); }
public TRSGuideChartValue(Borland.Vcl.TCollection Collection)
  : base(Collection)
{
  // Matches the DefaultValue attribute on Orientation.
  FOrientation = TLineOrientations.lnHorizontal;
}
/// <summary>
/// A guide can be picked for csaSelect, or for csaToggle only while it is not selected yet; any
/// other action never picks it.
/// </summary>
public override bool Selectable([System.Runtime.InteropServices.In] SolriRio.Common.TRSRect SelRect, [System.Runtime.InteropServices.In] TRSChartSelectionAction Action) { bool Result; Result = SelectGuide(SolriRio.Common.Units.RSGraphics.RSPoint(X, Y), SelRect) != 0 && (Action == TRSChartSelectionAction.csaSelect || Action == TRSChartSelectionAction.csaToggle && !Selected); return Result; }

/// <summary>
/// Typed view of the base collection; null when the collection is of another class.
/// </summary>
[System.ComponentModel.BrowsableAttribute(false)]
public SolriRio.Charts.TRSGuideChartValues Collection
{
  get { SolriRio.Charts.TRSGuideChartValues Result; Result = GetCollection(); return Result; }
  set { SetCollection(value); }
}
/// <summary>
/// X as absolute time value
/// </summary>

public Borland.Delphi.TDateTime XAsDateTime
{
  get { Borland.Delphi.TDateTime Result; Result = base.XAsDateTime; return Result; }
  [param: System.Runtime.InteropServices.In] set { base.XAsDateTime = value; }
}

/// <summary>
/// Returns the base class's answer unchanged.
/// </summary>
public bool stored_XAsDateTime() { bool Result; Result = base.stored_XAsDateTime(); return Result; }
/// <summary>
/// Y as absolute time value
/// </summary>

public Borland.Delphi.TDateTime YAsDateTime
{
  get { Borland.Delphi.TDateTime Result; Result = base.YAsDateTime; return Result; }
  [param: System.Runtime.InteropServices.In] set { base.YAsDateTime = value; }
}

public bool stored_YAsDateTime() { bool Result; Result = base.stored_YAsDateTime(); return Result; }

/// <summary>
/// The default matches the constructor's value, and the setter goes through SetOrientation.
/// </summary>
[System.ComponentModel.BrowsableAttribute(true)]
[System.ComponentModel.DefaultValueAttribute(SolriRio.Charts.TLineOrientations.lnHorizontal)]
public SolriRio.Charts.TLineOrientations Orientation
{
  get { SolriRio.Charts.TLineOrientations Result; Result = FOrientation; return Result; }
  [param: System.Runtime.InteropServices.In] set { SetOrientation(value); }
}

/// <summary>
/// Redeclared as browsable; reads and writes go straight to the base X.
/// </summary>
[System.ComponentModel.BrowsableAttribute(true)]
public double X
{
  get { double Result; Result = base.X; return Result; }
  set { base.X = value; }
}

[System.ComponentModel.BrowsableAttribute(true)]
public double Y
{
  get { double Result; Result = base.Y; return Result; }
  set { base.Y = value; }
}
}

} // Charts
} // SolriRio


namespace SolriRio {
namespace Charts {

/// <summary>
/// Typed enumerator over a guide value collection.
/// </summary>
[Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
public class TRSGuideChartValuesEnumerator : Borland.Vcl.TCollectionEnumerator
{

static TRSGuideChartValuesEnumerator()
{
  System.Runtime.CompilerServices.RuntimeHelpers
    .RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
}
/// <summary>
/// A direct cast: an item of another class throws, and a null item comes back as null.
/// </summary>
public SolriRio.Charts.TRSGuideChartValue GetCurrent() { SolriRio.Charts.TRSGuideChartValue Result = (SolriRio.Charts.TRSGuideChartValue)(System.Object)base.GetCurrent(); return Result; }

[System.ComponentModel.BrowsableAttribute(false)]
public SolriRio.Charts.TRSGuideChartValue Current
{
  get { SolriRio.Charts.TRSGuideChartValue Result; Result = GetCurrent(); return Result; }
}
public TRSGuideChartValuesEnumerator(Borland.Vcl.TCollection ACollection)
  : base(ACollection)
{
}
}

} // Charts
} // SolriRio


namespace SolriRio {
namespace Charts {

/// <summary>
/// A value that carries its own chart, drawn inside the host chart with a text box placed by
/// TextBoxAlignment.
/// </summary>
[Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
public class TRSChartInChartValue : TRSShapeChartValue
{
/// <summary>
/// Factory that creates nested-chart values and links to the shape value factory as its parent.
/// </summary>
public class ChartInChartValueFactory : TRSShapeChartValue.ShapeChartValueFactory
{
    public static ChartInChartValueFactory Instance = new ChartInChartValueFactory();
    public ChartInChartValueFactory() { FInstanceTypeHandle = typeof(TRSChartInChartValue).TypeHandle; FClassParent = TRSShapeChartValue.ShapeChartValueFactory.instance; }
    /// <summary>
    /// Creates a new nested-chart value that belongs to the given collection.
    /// </summary>
    public override object __n44d8890f883820620ec58307(Borland.Vcl.TCollection Collection) { return new TRSChartInChartValue(Collection); }
}


static TRSChartInChartValue()
{
  System.Runtime.CompilerServices.RuntimeHelpers
    .RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
}
/// <summary>
/// SetSubChart overwrites this field with whatever GetChartType reports for the new chart,
/// including when the chart is null.
/// </summary>
internal SolriRio.Charts.TRSChartType FSubChartType;
/// <summary>
/// The value frees this chart on replacement only when the chart has no Owner; an owned chart is
/// just detached.
/// </summary>
internal SolriRio.Charts.TRSCustomChart FSubChart;
/// <summary>
/// The constructor sets this to taBottomCenter.
/// </summary>
internal SolriRio.Charts.T2DTextAlignment FTextBoxAlignment;
internal SolriRio.Charts.TRSChartInChartValues GetCollection() { SolriRio.Charts.TRSChartInChartValues Result = (object)base.Collection as TRSChartInChartValues; return Result; }
internal void SetCollection([System.Runtime.InteropServices.In] SolriRio.Charts.TRSChartInChartValues Value) {
  base.Collection = Value; }
/// <summary>
/// Object.Equals makes a repeat assignment of the same chart do nothing. Otherwise the old chart is
/// detached first, then the new one is stored, its type is read back, and it is hooked up.
/// Changed(false) runs last.
/// </summary>
internal void SetSubChart([System.Runtime.InteropServices.In] SolriRio.Charts.TRSCustomChart Value) { if (!System.Object.Equals(Value, SubChart)) {
    if (SubChart != null) {
      // Free notification is tied to the collection's owner component, so it is removed from the
      // old chart and later added to the new one. Both steps are skipped while the value has no
      // collection or the collection has no owner.
      if (Collection != null && Collection.Owner() != null) SubChart.RemoveFreeNotification(Collection.Owner());
      // An ownerless chart belongs to this value and is freed here. An owned chart stays alive and
      // only loses its change handler.
      if (Borland.Vcl.TComponentHelper.get_Owner(SubChart) == null) FSubChart.Free();
      else FSubChart.set_OnChange(null);
    }
    FSubChart = Value;
    // The type is derived from the chart, so FSubChartType set earlier by SetSubChartType is
    // replaced here.
    FSubChartType = SolriRio.Charts.Units.RSCharts.GetChartType(SubChart);
    if (SubChart != null) {
      if (Collection != null && Collection.Owner() != null) SubChart.FreeNotification(Collection.Owner());
      // Routes the sub-chart's own change events into this value's Changed, so edits inside the
      // nested chart reach the host.
      FSubChart.set_OnChange(Changed);
    }
    Changed(false);
  } }
/// <summary>
/// Setting the current type again keeps the existing chart; any other type replaces it.
/// </summary>
internal void SetSubChartType([System.Runtime.InteropServices.In] SolriRio.Charts.TRSChartType Value) { if (Value != SubChartType) {
    FSubChartType = Value;
    // Setting a type creates a fresh chart with no owner, so SetSubChart will free it when it is
    // replaced later; ctCustom clears the sub-chart.
    if (SubChartType != TRSChartType.ctCustom) SubChart = SolriRio.Charts.Units.RSCharts.GetChartClass(SubChartType).Create(null) as SolriRio.Charts.TRSCustomChart;
    else SubChart = null; } }
/// <summary>
/// Setting the current alignment again raises no change notification.
/// </summary>
internal void SetTextBoxAlignment([System.Runtime.InteropServices.In] SolriRio.Charts.T2DTextAlignment Value) { if (Value != TextBoxAlignment) {
    FTextBoxAlignment = Value; Changed(false); } }
/// <summary>
/// Assigning from another nested-chart value releases the current sub-chart and installs a clone of
/// the source's sub-chart, so the two values never share one chart instance; the alignment is
/// copied directly before the base assignment runs.
/// </summary>
public override void Assign(System.MarshalByRefObject Source) { if (Source is SolriRio.Charts.TRSChartInChartValue) {
    FTextBoxAlignment = (Source as SolriRio.Charts.TRSChartInChartValue).TextBoxAlignment;
    SubChart = null;
    // Clone gives this value its own chart; when the source has no sub-chart, the field stays
    // cleared by the setter call above.
    if ((Source as SolriRio.Charts.TRSChartInChartValue).SubChart != null) SubChart = (Source as SolriRio.Charts.TRSChartInChartValue).SubChart.Clone();
  }
  // The base assignment runs for every source, after the nested chart and alignment are copied.
  base.Assign(Source); }
public TRSChartInChartValue(Borland.Vcl.TCollection Collection)
  : base(Collection)
{
  // Matches the DefaultValue attribute on TextBoxAlignment.
  FTextBoxAlignment = T2DTextAlignment.taBottomCenter;
}
/// <summary>
/// Disposed_ turns repeat calls into no-ops. Clearing SubChart before base.Destroy frees or
/// detaches the nested chart through SetSubChart.
/// </summary>
public override void Destroy() { if (!Disposed_) {
    SubChart = null;
    base.Destroy();
    Disposed_ = true;
  } }

/// <summary>
/// Typed view of the base collection; null when the collection is of another class.
/// </summary>
[System.ComponentModel.BrowsableAttribute(false)]
public SolriRio.Charts.TRSChartInChartValues Collection
{
  get { SolriRio.Charts.TRSChartInChartValues Result; Result = GetCollection(); return Result; }
  set { SetCollection(value); }
}
/// <summary>
/// Get/set the SubChart <br/>
/// <b> Delphi</b>: <code class="delphi">property SubChart: <see cref="SolriRio.Charts.TRSCustomChart"/>;</code><br/>
/// </summary>

[System.ComponentModel.BrowsableAttribute(false)]
public SolriRio.Charts.TRSCustomChart SubChart
{
  get { SolriRio.Charts.TRSCustomChart Result; Result = FSubChart; return Result; }
  [param: System.Runtime.InteropServices.In] set { SetSubChart(value); }
}
/// <summary>
/// Get/set the TextBoxAlignment <br/>
/// <b> Delphi</b>: <code class="delphi">property TextBoxAlignment: <see cref="T2DTextAlignment"/>;</code><br/>
/// </summary>

[System.ComponentModel.BrowsableAttribute(true)]
[System.ComponentModel.DefaultValueAttribute(SolriRio.Charts.T2DTextAlignment.taBottomCenter)]
public SolriRio.Charts.T2DTextAlignment TextBoxAlignment
{
  get { SolriRio.Charts.T2DTextAlignment Result; Result = FTextBoxAlignment; return Result; }
  [param: System.Runtime.InteropServices.In] set { SetTextBoxAlignment(value); }
}
/// <summary>
/// The type of the child chart
/// </summary>

[System.ComponentModel.BrowsableAttribute(true)]
public SolriRio.Charts.TRSChartType SubChartType
{
  // Reads the stored type. Writing a new type replaces the nested chart with a fresh instance of
  // that type.
  get { SolriRio.Charts.TRSChartType Result; Result = FSubChartType; return Result; }
  [param: System.Runtime.InteropServices.In] set { SetSubChartType(value); }
}
}

} // Charts
} // SolriRio


namespace SolriRio {
namespace Charts {

[Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
public partial class TRSArrowChartValue : TRS2DChartValue
{

/// <summary>
/// Runs the RSCharts unit class constructor before the arrow value type is used.
/// </summary>
static TRSArrowChartValue()
{
  System.Runtime.CompilerServices.RuntimeHelpers
    .RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
}
/// <summary>
/// The as-cast returns null when the collection is missing or of another class.
/// </summary>
internal SolriRio.Charts.TRSArrowChartValues GetCollection() { SolriRio.Charts.TRSArrowChartValues Result = (object)base.Collection as TRSArrowChartValues; return Result; }
internal void SetCollection([System.Runtime.InteropServices.In] SolriRio.Charts.TRSArrowChartValues Value) {
  base.Collection = Value; }
public TRSArrowChartValue(Borland.Vcl.TCollection Collection)
  : base(Collection)
{
  // As with 3D values, the array outside a TRSChartValues collection is widened to four slots,
  // keeping the leading entries. Slots 2 and 3 hold EndX and EndY, so an array that had two
  // entries gives EndX and EndY of 0.
  if (!(Collection is SolriRio.Charts.TRSChartValues))
  {
    double[] NewValues = new double[4];
    if (FValues != null)
      System.Array.Copy((System.Array)FValues, (System.Array)NewValues, System.Math.Min(FValues.Length, 4));
    FValues = NewValues;
  }
}

/// <summary>
/// Typed view of the base collection, hidden from the designer.
/// </summary>
[System.ComponentModel.BrowsableAttribute(false)]
public SolriRio.Charts.TRSArrowChartValues Collection
{
  get { SolriRio.Charts.TRSArrowChartValues Result; Result = GetCollection(); return Result; }
  set { SetCollection(value); }
}
/// <summary>
/// Property EndY <br/>
/// <b> Delphi</b>: <code class="delphi">property EndY: <see cref="System.Double"/>;</code><br/>
/// </summary>

[System.ComponentModel.BrowsableAttribute(true)]
public double EndY
{
  // EndY is stored in value slot 3.
  get { double Result; Result = GetValue(3); return Result; }
  [param: System.Runtime.InteropServices.In] set { SetValue(3, value); }
}
/// <summary>
/// Property EndX <br/>
/// <b> Delphi</b>: <code class="delphi">property EndX: <see cref="System.Double"/>;</code><br/>
/// </summary>

[System.ComponentModel.BrowsableAttribute(true)]
public double EndX
{
  // EndX is stored in value slot 2.
  get { double Result; Result = GetValue(2); return Result; }
  [param: System.Runtime.InteropServices.In] set { SetValue(2, value); }
}
}

} // Charts
} // SolriRio


namespace SolriRio {
namespace Charts {

/// <summary>
/// Typed enumerator over an arrow value collection.
/// </summary>
[Borland.Delphi.TUnitName("SolriRio.Charts.RSCharts")]
public class TRSArrowChartValuesEnumerator : Borland.Vcl.TCollectionEnumerator
{

static TRSArrowChartValuesEnumerator()
{
  System.Runtime.CompilerServices.RuntimeHelpers
    .RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
}
/// <summary>
/// A direct cast: an item of another class throws, and a null item comes back as null.
/// </summary>
public SolriRio.Charts.TRSArrowChartValue GetCurrent() { SolriRio.Charts.TRSArrowChartValue Result = (SolriRio.Charts.TRSArrowChartValue)(System.Object)base.GetCurrent(); return Result; }

[System.ComponentModel.BrowsableAttribute(false)]
public SolriRio.Charts.TRSArrowChartValue Current
{
  get { SolriRio.Charts.TRSArrowChartValue Result; Result = GetCurrent(); return Result; }
}
public TRSArrowChartValuesEnumerator(Borland.Vcl.TCollection ACollection)
  : base(ACollection)
{
}
}

} // Charts
} // SolriRio


namespace SolriRio {
namespace Charts {

/// <summary>
/// A graph node: a shape value with a Level and outgoing links to other nodes.
/// </summary>
[Borland.Delphi.TUnitName("SolriRio.Charts.RSGraphCharts")]
public class TRSGraphChartValue : TRSShapeChartValue
{
/// <summary>
/// Factory that creates graph nodes and links to the shape value factory as its parent.
/// </summary>
public class GraphChartValueFactory : TRSShapeChartValue.ShapeChartValueFactory
{
    public static GraphChartValueFactory Instance = new GraphChartValueFactory();
    public GraphChartValueFactory() { FInstanceTypeHandle = typeof(TRSGraphChartValue).TypeHandle; FClassParent = TRSShapeChartValue.ShapeChartValueFactory.instance; }
    public override object __n44d8890f883820620ec58307(Borland.Vcl.TCollection Collection) { return new TRSGraphChartValue(Collection); }
}


/// <summary>
/// Runs the RSGraphCharts unit class constructor, not the RSCharts one used by the other values.
/// </summary>
static TRSGraphChartValue()
{
  System.Runtime.CompilerServices.RuntimeHelpers
    .RunClassConstructor(typeof(SolriRio.Charts.Units.RSGraphCharts).TypeHandle);
}
/// <summary>
/// Created in the constructor with this node as owner, and set to null in Destroy.
/// </summary>
internal SolriRio.Charts.TRSGraphChartLinks FLinks;
internal SolriRio.Charts.TRSGraphChartValues GetCollection() { SolriRio.Charts.TRSGraphChartValues Result = (object)base.Collection as TRSGraphChartValues; return Result; }
internal void SetCollection([System.Runtime.InteropServices.In] SolriRio.Charts.TRSGraphChartValues Value) {
  base.Collection = Value; }
/// <summary>
/// Copies the items into the existing collection rather than replacing the reference, so this node
/// keeps owning FLinks.
/// </summary>
internal void SetLinks([System.Runtime.InteropServices.In] SolriRio.Charts.TRSGraphChartLinks Value) { FLinks.Assign(Value); }

/// <summary>
/// Walks backwards so Delete does not shift links not yet visited. It drops each link whose
/// target's Level is at most this node's Level and keeps links with no target. For example, at
/// Level 2, links to nodes at Level 1 or 2 go and a link to Level 3 stays. The collection is then
/// told, if there is one.
/// </summary>
protected internal virtual void LevelChanged() { for (int i = Links.Count - 1; i >= 0; i--) if (Links[i].Value != null && Links[i].Value.Level <= Level) Links.Delete(i);
if (Collection != null) Collection.LevelChanged(this); }

/// <summary>
/// Slot 4 holds Level, so only a level change prunes links.
/// </summary>
protected internal override void ValueChanged(int Index) { base.ValueChanged(Index);
if (Index == 4) LevelChanged(); }
/// <summary>
/// Passes link add and remove notices up to the node's collection; nothing happens while the node
/// has no collection.
/// </summary>
protected internal virtual void LinksNotify(SolriRio.Charts.TRSGraphChartLink Item, [System.Runtime.InteropServices.In] Borland.Vcl.TCollectionNotification Action) { if (Collection != null) Collection.LinksNotify(Item, Action); }
protected internal virtual void LinksUpdate(SolriRio.Charts.TRSGraphChartLink Item) { if (Collection != null) Collection.LinksUpdate(Item); }
/// <summary>
/// The base value finishes loading before each link is given its own Loaded call.
/// </summary>
protected internal override void Loaded() { base.Loaded();
Links.Loaded(); }
/// <summary>
/// Links are copied only from another graph node. The base assignment runs for every source.
/// </summary>
public override void Assign(System.MarshalByRefObject Source) { if (Source is SolriRio.Charts.TRSGraphChartValue)
  Links.Assign((Source as SolriRio.Charts.TRSGraphChartValue).Links);
base.Assign(Source); }
public TRSGraphChartValue(Borland.Vcl.TCollection Collection)
  : base(Collection)
{
  // Passing this node as owner lets the link collection forward its Notify and Update calls here.
  FLinks = new TRSGraphChartLinks(this);
}
/// <summary>
/// FreeAndNil takes an object by reference, so a temporary is used and its null is written back to
/// FLinks.
/// </summary>
public override void Destroy() { if (!Disposed_) {
    object OldLinks = FLinks;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref OldLinks);
    FLinks = OldLinks as SolriRio.Charts.TRSGraphChartLinks;
    base.Destroy();
    Disposed_ = true;
  } }
/// <summary>
/// Adds a child to the element <br/>
/// <b> Delphi</b>: <code class="delphi">    function <b>AddChild</b>(ACaption: <see cref="System.String"/> = ''): <see cref="SolriRio.Charts.TRSGraphChartValue"/>;</code><br/>
/// </summary>

public virtual SolriRio.Charts.TRSGraphChartValue AddChild([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue("")] System.String ACaption) { SolriRio.Charts.TRSGraphChartValue Result; if (Collection != null) {
  // Without a collection nothing is added and the result is null. Otherwise the child joins the
  // same collection one level deeper; for example, a node at Level 0 gets a child at Level 1. A
  // link from this node to the child is added, with the same caption. The child's level is higher,
  // so the link passes the rule LevelChanged applies.
  Result = Collection.Add();
  Result.Level = Level + 1;
  Result.Caption = ACaption;
  SolriRio.Charts.TRSGraphChartLink Link = Links.Add();
  Link.Value = Result;
  Link.Caption = ACaption;
  // Connections are arranged only when the collection's owner is a TRSGraphChart, using that
  // chart's orientation.
  if (Collection.Owner() is SolriRio.Charts.TRSGraphChart)
    Link.ArrangeConnection((Collection.Owner() as SolriRio.Charts.TRSGraphChart).Orientation);
} else Result = null; return Result; }

[System.ComponentModel.BrowsableAttribute(false)]
public SolriRio.Charts.TRSGraphChartValues Collection
{
  get { SolriRio.Charts.TRSGraphChartValues Result; Result = GetCollection(); return Result; }
  set { SetCollection(value); }
}

/// <summary>
/// Stored as an integer in value slot 4. A write that changes it triggers ValueChanged(4) and link
/// pruning.
/// </summary>
[System.ComponentModel.BrowsableAttribute(true)]
public int Level
{
  get { int Result; Result = GetIntValue(4); return Result; }
  set { SetIntValue(4, value); }
}

/// <summary>
/// The setter copies the items from the given collection rather than replacing the reference.
/// </summary>
[System.ComponentModel.BrowsableAttribute(true)]
public SolriRio.Charts.TRSGraphChartLinks Links
{
  get { SolriRio.Charts.TRSGraphChartLinks Result; Result = FLinks; return Result; }
  [param: System.Runtime.InteropServices.In] set { SetLinks(value); }
}
}

} // Charts
} // SolriRio


namespace SolriRio {
namespace Charts {

/// <summary>
/// Collection of a graph node's links; changes made to it are reported to the owning node.
/// </summary>
[Borland.Delphi.TUnitName("SolriRio.Charts.RSGraphCharts")]
public class TRSGraphChartLinks : SolriRio.Common.TGCollection
{

static TRSGraphChartLinks()
{
  System.Runtime.CompilerServices.RuntimeHelpers
    .RunClassConstructor(typeof(SolriRio.Charts.Units.RSGraphCharts).TypeHandle);
}
/// <summary>
/// The as-cast returns null for an item that is not a graph link.
/// </summary>
internal SolriRio.Charts.TRSGraphChartLink GetItem(int Index) { SolriRio.Charts.TRSGraphChartLink Result = (object)base[Index] as TRSGraphChartLink; return Result; }

internal void SetItem(int Index, [System.Runtime.InteropServices.In] SolriRio.Charts.TRSGraphChartLink Value) { base[Index] = (Borland.Vcl.TCollectionItem)Value; }
/// <summary>
/// Gives each link its Loaded call in index order.
/// </summary>
protected internal virtual void Loaded() { for (int I = 0; I < Count; I++)
  this[I].Loaded(); }
/// <summary>
/// The base notification runs first. The node then receives the item, or null when the item is not
/// a graph link. Nothing is passed on when the owner is not a graph node.
/// </summary>
protected internal override void Notify(Borland.Vcl.TCollectionItem Item, [System.Runtime.InteropServices.In] Borland.Vcl.TCollectionNotification Action) {
  base.Notify(Item, Action);
  SolriRio.Charts.TRSGraphChartValue Value = Owner();
  if (Value != null) Value.LinksNotify((Item is SolriRio.Charts.TRSGraphChartLink) ? (SolriRio.Charts.TRSGraphChartLink)Item : null, Action);
}
/// <summary>
/// As with Notify, the update goes on to the owning node. An item that is not a graph link,
/// including a null item, reaches it as null.
/// </summary>
protected internal override void Update(Borland.Vcl.TCollectionItem Item) {
  base.Update(Item);
  SolriRio.Charts.TRSGraphChartValue Value = Owner();
  if (Value != null) Value.LinksUpdate((Item is SolriRio.Charts.TRSGraphChartLink) ? (SolriRio.Charts.TRSGraphChartLink)Item : null);
}
/// <summary>
/// The link factory instance makes the base Add and Insert create graph link items.
/// </summary>
public TRSGraphChartLinks(SolriRio.Charts.TRSGraphChartValue AOwner)
  : base((System.MarshalByRefObject)AOwner, (Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582)TRSGraphChartLink.GraphChartLinkFactory.Instance)
{
}
/// <summary>
/// The as-cast returns null if the base creates an item that is not a graph link.
/// </summary>
public SolriRio.Charts.TRSGraphChartLink Add() { SolriRio.Charts.TRSGraphChartLink Result = (object)base.Add() as TRSGraphChartLink; return Result; }
public SolriRio.Charts.TRSGraphChartLink FindItemID(int ID) { SolriRio.Charts.TRSGraphChartLink Result = (object)base.FindItemID(ID) as TRSGraphChartLink; return Result; }
/// <summary>
/// Returns a typed enumerator, so foreach over the links yields graph links.
/// </summary>
public SolriRio.Charts.TRSGraphChartLinksEnumerator GetEnumerator() { SolriRio.Charts.TRSGraphChartLinksEnumerator Result = new TRSGraphChartLinksEnumerator(this); return Result; }
public SolriRio.Charts.TRSGraphChartLink Insert(int Index) { SolriRio.Charts.TRSGraphChartLink Result = (object)base.Insert(Index) as TRSGraphChartLink; return Result; }
/// <summary>
/// Arrange all connections to a given orientation <br/>
/// <b> Delphi</b>: <code class="delphi">    procedure <b>ArrangeConnections</b>(Orientation: <see cref="TRSChartOrientation"/>); virtual;</code><br/>
/// </summary>

public virtual void ArrangeConnections([System.Runtime.InteropServices.In] SolriRio.Charts.TRSChartOrientation Orientation) {
  // Each link is arranged in index order with the same orientation.
  for (int I = 0; I < Count; I++)
    this[I].ArrangeConnection(Orientation);
}
/// <summary>
/// Returns the owner as a chart value <br/>
/// <b> Delphi</b>: <code class="delphi">    function <b>Owner</b>: <see cref="SolriRio.Charts.TRSGraphChartValue"/>;</code><br/>
/// </summary>

public SolriRio.Charts.TRSGraphChartValue Owner() { SolriRio.Charts.TRSGraphChartValue Result; System.MarshalByRefObject AOwner = base.Owner(); Result = (AOwner is SolriRio.Charts.TRSGraphChartValue) ? (SolriRio.Charts.TRSGraphChartValue)AOwner : null; return Result; }

/// <summary>
/// Exposed under the name Items, hidden from the designer; reads use the as-cast in GetItem.
/// </summary>
[System.Runtime.CompilerServices.IndexerName("Items")]
[System.ComponentModel.BrowsableAttribute(false)]
public SolriRio.Charts.TRSGraphChartLink this[int Index]
{
  get { SolriRio.Charts.TRSGraphChartLink Result = this.GetItem(Index); return Result; }
  set { SetItem(Index, value); }
}
}

} // Charts
} // SolriRio
