/*
 * Defines chart value items for bar, pie, EQ, 3D, guide and chart-in-chart data, their typed
 * collection enumerators, and the collection of links owned by a graph value. Each enumerator
 * narrows the base enumerator's current item with a hard cast, while each value's Collection
 * property narrows the base collection with an as-cast, so a value held by another collection type
 * reports null. Property setters store into fields and call Changed(false) only when the new value
 * differs. The link collection forwards notifications and updates to its owning graph value, and a
 * chart-in-chart value manages an embedded sub-chart's lifetime and change events.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using SolriRio.Common;

namespace SolriRio.Charts
{
  /// <summary>
  ///   TRS2DImageChartValuesEnumerator (enumerator for TRS2DImageChartValues list)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRS2DImageChartValuesEnumerator : TCollectionEnumerator
  {
    /// <summary>
    /// Hides the base Current so that foreach over the image value list yields typed items; hidden
    /// from the designer because it is only meaningful during enumeration.
    /// </summary>
    [Browsable(false)]
    public new TRS2DImageChartValue Current
    {
      get
      {
        return GetCurrent();
      }
    }
    
    public new TRS2DImageChartValue GetCurrent()
    {
      // A hard cast, so an item of any other class in the collection throws InvalidCastException
      // here rather than yielding null.
      return (TRS2DImageChartValue)base.GetCurrent();
    }
    
    public TRS2DImageChartValuesEnumerator(TCollection ACollection) : 
      base(ACollection)
    {
    }
  }
  
  /// <summary>
  ///   TRSLineChartPen (pen for line charts)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRSLineChartPen : TPen
  {
    /// <summary>
    /// Redeclared only to attach a designer default of 2 for streaming; reads and writes pass
    /// straight through to the inherited pen width.
    /// </summary>
    [Browsable(true), DefaultValue(2)]
    public new int Width
    {
      get
      {
        return base.Width;
      }
      set
      {
        base.Width = value;
      }
    }
    
    public TRSLineChartPen() : base()
    {
    }
  }
  
  /// <summary>
  ///   TRSShapeChartValuesEnumerator (enumerator for TRSShapeChartValues list)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRSShapeChartValuesEnumerator : TCollectionEnumerator
  {
    [Browsable(false)]
    public new TRSShapeChartValue Current
    {
      get
      {
        return GetCurrent();
      }
    }
    
    public new TRSShapeChartValue GetCurrent()
    {
      // Hard cast: a non-shape item in the collection raises InvalidCastException instead of
      // returning null.
      return (TRSShapeChartValue)base.GetCurrent();
    }
    
    public TRSShapeChartValuesEnumerator(TCollection ACollection) : 
      base(ACollection)
    {
    }
  }
  
  /// <summary>
  ///   TRSGraphChartLinks (node connection lines)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSGraphCharts")]
  public class TRSGraphChartLinks : TGCollection
  {
    internal TRSGraphChartLink GetItem(Int32 Index)
    {
      // The as-cast returns null for an item that is not a link, unlike the enumerators' hard
      // casts.
      return base[Index] as TRSGraphChartLink;
    }
    
    internal void SetItem(Int32 Index, [In] TRSGraphChartLink Value)
    {
      base[Index] = Value;
    }
    
    protected internal virtual void Loaded()
    {
      // Walks every link in index order so each can finish its own post-load work.
      Int32 I;
      Int32 stop;
      
      // With an empty collection stop is -1, so the guard below skips the do-while loop entirely;
      // without the guard the loop body would run once and index past the end.
      stop = (Count - 1);
      I = 0;
      if (I <= stop)
      {
        do {
          this[I].Loaded();
          I++;
        }
        while (I != (stop + 1));
      }
    }
    
    protected internal override void Notify(TCollectionItem Item, TCollectionNotification Action)
    {
      // The base notification runs first so the collection is already updated when the owning
      // graph value is told about the added or removed link.
      base.Notify(Item, Action);
      if (Owner() != null)
      {
        // Item is passed through an as-cast, so the owner receives null if the notified item is
        // not a link.
        Owner().LinksNotify(Item as TRSGraphChartLink, Action);
      }
    }
    
    protected internal override void Update(TCollectionItem Item)
    {
      // Same order as Notify: the base update completes before the owner value reacts through
      // LinksUpdate.
      base.Update(Item);
      if (Owner() != null)
      {
        Owner().LinksUpdate(Item as TRSGraphChartLink);
      }
    }
    
    /// <summary>
    /// Ties the collection to its graph value, which Owner() later recovers, and supplies the link
    /// factory used by Add and Insert to create items.
    /// </summary>
    public TRSGraphChartLinks(TRSGraphChartValue AOwner) : 
      base(AOwner, TRSGraphChartLink.GraphChartLinkFactory.es)
    {
    }
    
    public new TRSGraphChartLink Add()
    {
      // Add and Insert return null through the as-cast if the factory produced something other
      // than a link.
      return base.Add() as TRSGraphChartLink;
    }
    
    public new TRSGraphChartLink FindItemID(Int32 ID)
    {
      return base.FindItemID(ID) as TRSGraphChartLink;
    }
    
    public new TRSGraphChartLinksEnumerator GetEnumerator()
    {
      return new TRSGraphChartLinksEnumerator(this);
    }
    
    public new TRSGraphChartLink Insert(Int32 Index)
    {
      return base.Insert(Index) as TRSGraphChartLink;
    }
    
    public virtual void ArrangeConnections(TRSChartOrientation Orientation)
    {
      Int32 I;
      Int32 stop;
      
      // Same empty-safe loop as Loaded: each link rearranges its own connection for the given
      // chart orientation.
      stop = (Count - 1);
      I = 0;
      if (I <= stop)
      {
        do {
          this[I].ArrangeConnection(Orientation);
          I++;
        }
        while (I != (stop + 1));
      }
    }
    
    public TRSGraphChartValue Owner()
    {
      // The base owner is a general object; anything other than a graph value, including null,
      // maps to null, which is why Notify and Update test Owner() before calling it.
      MarshalByRefObject LOwner = base.Owner();
      TRSGraphChartValue Result;
      if (LOwner is TRSGraphChartValue)
      {
        Result = LOwner as TRSGraphChartValue;
      } else
      {
        Result = null;
      }
      return Result;
    }
    
    [IndexerName("Items"), Browsable(false)]
    public TRSGraphChartLink this[Int32 Index]
    {
      get
      {
        return GetItem(Index);
      }
      [param: In]
      set
      {
        SetItem(Index, value);
      }
    }
  }
  
  /// <summary>
  ///   TRSGraphChartLinksEnumerator (enumerator for TRSGraphChartLinks list)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSGraphCharts")]
  public class TRSGraphChartLinksEnumerator : TCollectionEnumerator
  {
    [Browsable(false)]
    public new TRSGraphChartLink Current
    {
      get
      {
        return GetCurrent();
      }
    }
    
    public new TRSGraphChartLink GetCurrent()
    {
      return (TRSGraphChartLink)base.GetCurrent();
    }
    
    public TRSGraphChartLinksEnumerator(TCollection ACollection) : 
      base(ACollection)
    {
    }
  }
  
  /// <summary>
  ///   TRSGraphChartValuesEnumerator (enumerator for TRSGraphChartValues list)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSGraphCharts")]
  public class TRSGraphChartValuesEnumerator : TCollectionEnumerator
  {
    [Browsable(false)]
    public new TRSGraphChartValue Current
    {
      get
      {
        return GetCurrent();
      }
    }
    
    public new TRSGraphChartValue GetCurrent()
    {
      return (TRSGraphChartValue)base.GetCurrent();
    }
    
    public TRSGraphChartValuesEnumerator(TCollection ACollection) : 
      base(ACollection)
    {
    }
  }
  
  /// <summary>
  ///   TRSBarChartValue (data for bar charts)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRSBarChartValue : TRSChartValue
  {
    /// <summary>
    /// Index into an image list, with -1 meaning no image; the setter keeps it at -1 or above.
    /// </summary>
    internal Int32 FImageIndex;
    
    internal TRSBarChartValues GetCollection()
    {
      return base.Collection as TRSBarChartValues;
    }
    
    internal void SetCollection([In] TRSBarChartValues Value)
    {
      base.Collection = Value;
    }
    
    internal void SetImageIndex([In] Int32 Value)
    {
      // The comparison uses the raw argument, so the clamp below runs only after a change is
      // detected.
      if (Value != ImageIndex)
      {
        // Any value below -1 is folded to -1, e.g. setting -3 stores -1.
        if (Value < -1)
        {
          FImageIndex = -1;
        } else
        {
          FImageIndex = Value;
        }
        Changed(false);
      }
    }
    
    public override void Assign(MarshalByRefObject Source)
    {
      if (Source is TRSBarChartValue)
      {
        // Copied into the field directly, so no separate change event fires for it; base.Assign
        // afterwards copies the shared value data.
        FImageIndex = (Source as TRSBarChartValue).ImageIndex;
      }
      base.Assign(Source);
    }
    
    public TRSBarChartValue(TCollection Collection) : 
      base(Collection)
    {
      // Starts with no image, matching the designer default of -1 on ImageIndex.
      FImageIndex = -1;
    }
    
    [Browsable(false)]
    public TRSBarChartValues Collection
    {
      get
      {
        return GetCollection();
      }
      [param: In]
      set
      {
        SetCollection(value);
      }
    }
    
    [DefaultValue(-1), Browsable(true)]
    public Int32 ImageIndex
    {
      get
      {
        return FImageIndex;
      }
      [param: In]
      set
      {
        SetImageIndex(value);
      }
    }
  }
  
  /// <summary>
  ///   TRSBarChartValuesEnumerator (enumerator for TRSBarChartValues list)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRSBarChartValuesEnumerator : TCollectionEnumerator
  {
    [Browsable(false)]
    public new TRSBarChartValue Current
    {
      get
      {
        return GetCurrent();
      }
    }
    
    public new TRSBarChartValue GetCurrent()
    {
      return (TRSBarChartValue)base.GetCurrent();
    }
    
    public TRSBarChartValuesEnumerator(TCollection ACollection) : 
      base(ACollection)
    {
    }
  }
  
  /// <summary>
  ///   TRSPieChartValue (data for pie charts)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRSPieChartValue : TRSChartValue
  {
    internal TRSPieChartValues GetCollection()
    {
      // Returns null when the value sits in a collection that is not a pie value list.
      return base.Collection as TRSPieChartValues;
    }
    
    internal void SetCollection([In] TRSPieChartValues Value)
    {
      base.Collection = Value;
    }
    
    [Browsable(false)]
    public TRSPieChartValues Collection
    {
      get
      {
        return GetCollection();
      }
      [param: In]
      set
      {
        SetCollection(value);
      }
    }
    
    public TRSPieChartValue(TCollection Collection) : 
      base(Collection)
    {
    }
  }
  
  /// <summary>
  ///   TRSPieChartValuesEnumerator (enumerator for TRSPieChartValues list)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRSPieChartValuesEnumerator : TCollectionEnumerator
  {
    [Browsable(false)]
    public new TRSPieChartValue Current
    {
      get
      {
        return GetCurrent();
      }
    }
    
    public new TRSPieChartValue GetCurrent()
    {
      return (TRSPieChartValue)base.GetCurrent();
    }
    
    public TRSPieChartValuesEnumerator(TCollection ACollection) : 
      base(ACollection)
    {
    }
  }
  
  /// <summary>
  ///   TRSEQChartValue (data for EQ charts, a value and its high mark)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRSEQChartValue : TRSChartValue
  {
    internal TRSEQChartValues GetCollection()
    {
      return base.Collection as TRSEQChartValues;
    }
    
    internal void SetCollection([In] TRSEQChartValues Value)
    {
      base.Collection = Value;
    }
    
    /// <summary>
    /// Keeps the value dimension never above the high dimension: whichever side was just written
    /// drags the other with it.
    /// </summary>
    protected internal override void ValueChanged(Int32 Index)
    {
      // Raising the value past the high mark lifts the high mark, e.g. value set to 5 while high
      // is 3 makes high 5.
      if ((Collection != null) && (Index == Collection.ValueDim) && (GetValue(Collection.ValueDim) > GetValue(Collection.HighDim)))
      {
        // Writes the array directly rather than through SetValue, so the adjustment does not start
        // another change cycle of its own.
        FValues[Collection.HighDim] = FValues[Collection.ValueDim];
      } else
      if ((Collection != null) && (Index == Collection.HighDim) && (GetValue(Collection.ValueDim) > GetValue(Collection.HighDim)))
      {
        FValues[Collection.ValueDim] = FValues[Collection.HighDim];
      }
      // Runs after the pairing above so the base handling sees both dimensions already consistent.
      base.ValueChanged(Index);
    }
    
    public TRSEQChartValue(TCollection Collection) : 
      base(Collection)
    {
      // Outside a chart value list the base constructor's array is replaced by one of length 2;
      // existing entries are copied, up to two of them.
      if (!(Collection is TRSChartValues))
      {
        double[] OldValues = FValues;
        FValues = new double[2];
        if (OldValues != null)
        {
          // Copies min(old length, 2) entries, e.g. an old array of length 1 leaves the second
          // slot at 0.
          Array.Copy(OldValues, FValues, ((OldValues.Length >= 2) ? 2 : OldValues.Length));
        }
      }
    }
    
    public void ResetHigh()
    {
      // Goes through the High setter, so the ValueChanged pairing runs and a change is signalled.
      High = Value;
    }
    
    [Browsable(false)]
    public TRSEQChartValues Collection
    {
      get
      {
        return GetCollection();
      }
      [param: In]
      set
      {
        SetCollection(value);
      }
    }
    
    [Browsable(true)]
    public double High
    {
      get
      {
        // Reads dimension 1 directly, whereas ValueChanged looks up the dimensions through the
        // collection's ValueDim and HighDim.
        return GetValue(1);
      }
      [param: In]
      set
      {
        SetValue(1, value);
      }
    }
    
    [Browsable(true)]
    public new double Value
    {
      get
      {
        return base.Value;
      }
      [param: In]
      set
      {
        base.Value = value;
      }
    }
  }
  
  /// <summary>
  ///   TRSEQChartValuesEnumerator (enumerator for TRSEQChartValues list)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRSEQChartValuesEnumerator : TCollectionEnumerator
  {
    [Browsable(false)]
    public new TRSEQChartValue Current
    {
      get
      {
        return GetCurrent();
      }
    }
    
    public new TRSEQChartValue GetCurrent()
    {
      return (TRSEQChartValue)base.GetCurrent();
    }
    
    public TRSEQChartValuesEnumerator(TCollection ACollection) : 
      base(ACollection)
    {
    }
  }
  
  /// <summary>
  ///   TRS3DChartValue (a 3D point for 3D charts)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRS3DChartValue : TRS2DChartValue
  {
    internal TRS3DChartValues GetCollection()
    {
      return base.Collection as TRS3DChartValues;
    }
    
    internal void SetCollection([In] TRS3DChartValues Value)
    {
      base.Collection = Value;
    }
    
    public TRS3DChartValue(TCollection Collection) : 
      base(Collection)
    {
      // Outside a chart value list the array is resized to three dimensions for X, Y and Z,
      // keeping up to three existing entries.
      if (!(Collection is TRSChartValues))
      {
        double[] OldValues = FValues;
        FValues = new double[3];
        if (OldValues != null)
        {
          // Copies min(old length, 3) entries, e.g. an inherited length-2 array keeps X and Y and
          // leaves Z at 0.
          Array.Copy(OldValues, FValues, ((OldValues.Length >= 3) ? 3 : OldValues.Length));
        }
      }
    }
    
    [Browsable(false)]
    public TRS3DChartValues Collection
    {
      get
      {
        return GetCollection();
      }
      [param: In]
      set
      {
        SetCollection(value);
      }
    }
    
    /// <summary>
    /// The date-time views and the X, Y, Z properties below are re-exposed from the base class and
    /// forward unchanged; the stored_ methods forward the base check for whether each is written
    /// when streaming.
    /// </summary>
    public new TDateTime XAsDateTime
    {
      get
      {
        return base.XAsDateTime;
      }
      [param: In]
      set
      {
        base.XAsDateTime = value;
      }
    }
    
    public bool stored_XAsDateTime()
    {
      return base.stored_XAsDateTime();
    }
    
    public new TDateTime YAsDateTime
    {
      get
      {
        return base.YAsDateTime;
      }
      [param: In]
      set
      {
        base.YAsDateTime = value;
      }
    }
    
    public bool stored_YAsDateTime()
    {
      return base.stored_YAsDateTime();
    }
    
    public new TDateTime ZAsDateTime
    {
      get
      {
        return base.ZAsDateTime;
      }
      [param: In]
      set
      {
        base.ZAsDateTime = value;
      }
    }
    
    public bool stored_ZAsDateTime()
    {
      return base.stored_ZAsDateTime();
    }
    
    [Browsable(true)]
    public new double X
    {
      get
      {
        return base.X;
      }
      [param: In]
      set
      {
        base.X = value;
      }
    }
    
    [Browsable(true)]
    public new double Y
    {
      get
      {
        return base.Y;
      }
      [param: In]
      set
      {
        base.Y = value;
      }
    }
    
    [Browsable(true)]
    public new double Z
    {
      get
      {
        return base.Z;
      }
      [param: In]
      set
      {
        base.Z = value;
      }
    }
  }
  
  /// <summary>
  ///   TRS3DChartValuesEnumerator (enumerator for TRS3DChartValues list)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRS3DChartValuesEnumerator : TCollectionEnumerator
  {
    [Browsable(false)]
    public new TRS3DChartValue Current
    {
      get
      {
        return GetCurrent();
      }
    }
    
    public new TRS3DChartValue GetCurrent()
    {
      return (TRS3DChartValue)base.GetCurrent();
    }
    
    public TRS3DChartValuesEnumerator(TCollection ACollection) : 
      base(ACollection)
    {
    }
  }
  
  /// <summary>
  ///   TRSGuideChartValue (a horizontal and/or vertical guide line)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRSGuideChartValue : TRS2DChartValue
  {
    /// <summary>
    /// Flag set saying whether the guide draws a horizontal line at Y, a vertical line at X, or
    /// both; defaults to horizontal.
    /// </summary>
    internal TLineOrientations FOrientation;
    
    internal TRSGuideChartValues GetCollection()
    {
      return base.Collection as TRSGuideChartValues;
    }
    
    internal void SetCollection([In] TRSGuideChartValues Value)
    {
      base.Collection = Value;
    }
    
    internal void SetOrientation([In] TLineOrientations Value)
    {
      if (Value != Orientation)
      {
        FOrientation = Value;
        Changed(false);
      }
    }
    
    /// <summary>
    /// Tests whether a selection rectangle catches the guide, first at its anchor point and then
    /// anywhere along its lines.
    /// </summary>
    protected internal TLineOrientations SelectGuide(TRSPoint Pt, TRSRect SelRect)
    {
      TLineOrientations Result;
      // First check: whether the point passed in, the guide's own (X, Y) in Selectable, lies in
      // the rectangle.
      Result = SelectGuide(Pt, Orientation, SelRect);
      if (Result == TLineOrientations.lnNone)
      {
        if ((Orientation & TLineOrientations.lnHorizontal) != TLineOrientations.lnNone)
        {
          // A horizontal line at Y crosses the rectangle if the point on its left edge at that Y
          // is inside, so a rectangle far from the anchor can still select the guide.
          Result = SelectGuide(Common.Units.RSGraphics.RSPoint(SelRect.Left, Y), Orientation, SelRect);
        }
        // The vertical test is tried only if nothing was hit yet, using the point on the
        // rectangle's top edge at the guide's X.
        if ((Result == TLineOrientations.lnNone) && ((Orientation & TLineOrientations.lnVertical) != TLineOrientations.lnNone))
        {
          // The result comes from the full orientation set, so a guide with both lines reports
          // both even when only one line was crossed.
          Result = SelectGuide(Common.Units.RSGraphics.RSPoint(X, SelRect.Top), Orientation, SelRect);
        }
      }
      return Result;
    }
    
    /// <summary>
    /// The Orientation parameter shadows the property, letting the caller pass the set to report.
    /// </summary>
    protected internal TLineOrientations SelectGuide(TRSPoint Pt, TLineOrientations Orientation, TRSRect SelRect)
    {
      TLineOrientations Result;
      if (Common.Units.RSGraphics.PtInRSRect(Pt, SelRect))
      {
        // Order matters: the combined set is checked first so that a both-line guide is not
        // reported as horizontal alone.
        if (Orientation == (TLineOrientations.lnHorizontal | TLineOrientations.lnVertical))
        {
          Result = TLineOrientations.lnHorizontal | TLineOrientations.lnVertical;
        } else
        if ((Orientation & TLineOrientations.lnHorizontal) != TLineOrientations.lnNone)
        {
          Result = TLineOrientations.lnHorizontal;
        } else
        if ((Orientation & TLineOrientations.lnVertical) != TLineOrientations.lnNone)
        {
          Result = TLineOrientations.lnVertical;
        } else
        {
          Result = TLineOrientations.lnNone;
        }
      } else
      {
        Result = TLineOrientations.lnNone;
      }
      return Result;
    }
    
    public override void Assign(MarshalByRefObject Source)
    {
      if (Source is TRSGuideChartValue)
      {
        // Copied into the field, bypassing SetOrientation and its change event; base.Assign copies
        // the coordinates afterwards.
        FOrientation = (Source as TRSGuideChartValue).Orientation;
      }
      base.Assign(Source);
    }
    
    public TRSGuideChartValue(TCollection Collection) : 
      base(Collection)
    {
      FOrientation = TLineOrientations.lnHorizontal;
    }
    
    public override bool Selectable([In] TRSRect SelRect, TRSChartSelectionAction Action)
    {
      bool Result;
      TRSPoint P = Common.Units.RSGraphics.RSPoint(X, Y);
      // A guide is selectable only when the rectangle catches its anchor or one of its lines.
      Result = SelectGuide(P, SelRect) != TLineOrientations.lnNone;
      if (Result)
      {
        // Plain select always accepts a hit; toggle accepts only an unselected guide; any other
        // action rejects it.
        Result = ((Action == TRSChartSelectionAction.csaSelect) || ((Action == TRSChartSelectionAction.csaToggle) && !Selected));
      }
      return Result;
    }
    
    [Browsable(false)]
    public TRSGuideChartValues Collection
    {
      get
      {
        return GetCollection();
      }
      [param: In]
      set
      {
        SetCollection(value);
      }
    }
    
    public new TDateTime XAsDateTime
    {
      get
      {
        return base.XAsDateTime;
      }
      [param: In]
      set
      {
        base.XAsDateTime = value;
      }
    }
    
    public bool stored_XAsDateTime()
    {
      return base.stored_XAsDateTime();
    }
    
    public new TDateTime YAsDateTime
    {
      get
      {
        return base.YAsDateTime;
      }
      [param: In]
      set
      {
        base.YAsDateTime = value;
      }
    }
    
    public bool stored_YAsDateTime()
    {
      return base.stored_YAsDateTime();
    }
    
    /// <summary>
    /// Designer default of 1, matching the horizontal orientation set in the constructor.
    /// </summary>
    [DefaultValue((short)1), Browsable(true)]
    public TLineOrientations Orientation
    {
      get
      {
        return FOrientation;
      }
      [param: In]
      set
      {
        SetOrientation(value);
      }
    }
    
    [Browsable(true)]
    public new double X
    {
      get
      {
        return base.X;
      }
      [param: In]
      set
      {
        base.X = value;
      }
    }
    
    [Browsable(true)]
    public new double Y
    {
      get
      {
        return base.Y;
      }
      [param: In]
      set
      {
        base.Y = value;
      }
    }
  }
  
  /// <summary>
  ///   TRSGuideChartValuesEnumerator (enumerator for TRSGuideChartValues list)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRSGuideChartValuesEnumerator : TCollectionEnumerator
  {
    [Browsable(false)]
    public new TRSGuideChartValue Current
    {
      get
      {
        return GetCurrent();
      }
    }
    
    public new TRSGuideChartValue GetCurrent()
    {
      return (TRSGuideChartValue)base.GetCurrent();
    }
    
    public TRSGuideChartValuesEnumerator(TCollection ACollection) : 
      base(ACollection)
    {
    }
  }
  
  /// <summary>
  ///   TRSChartInChartValue (data for chart-in-chart charts)
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRSChartInChartValue : TRSShapeChartValue
  {
    internal TRSChartType FSubChartType;
    /// <summary>
    /// Where the sub-chart's text box is placed; defaults to bottom centre.
    /// </summary>
    internal T2DTextAlignment FTextBoxAlignment;
    
    internal TRSChartInChartValues GetCollection()
    {
      return base.Collection as TRSChartInChartValues;
    }
    
    internal void SetCollection([In] TRSChartInChartValues Value)
    {
      base.Collection = Value;
    }
    
    internal void SetSubChart([In] TRSCustomChart Value)
    {
      // Reference comparison, so re-assigning the same chart does nothing and does not free it.
      if (!ReferenceEquals(Value, SubChart))
      {
        if (SubChart != null)
        {
          // The old chart stops notifying the collection's owner before it is freed or detached.
          if ((Collection != null) && (Collection.Owner() != null))
          {
            SubChart.RemoveFreeNotification(Collection.Owner());
          }
          // A chart with no component owner is treated as belonging to this value and is freed; an
          // owned chart is kept alive and only loses its change handler.
          if (TComponentHelper.get_Owner(SubChart) == null)
          {
            FSubChart.Free();
          } else
          {
            FSubChart.OnChange = null;
          }
        }
        FSubChart = Value;
        // The type is derived from the new chart, so SubChartType always follows the assigned
        // instance.
        FSubChartType = Units.RSCharts.GetChartType(SubChart);
        if (SubChart != null)
        {
          if ((Collection != null) && (Collection.Owner() != null))
          {
            // Registers the collection's owner for free notification so it learns if the chart is
            // destroyed elsewhere.
            SubChart.FreeNotification(Collection.Owner());
          }
          // Changes inside the sub-chart now raise this value's Changed, prompting the outer chart
          // to react.
          FSubChart.OnChange = Changed;
        }
        Changed(false);
      }
    }
    
    internal void SetSubChartType([In] TRSChartType Value)
    {
      if (Value != SubChartType)
      {
        // Stored first so the comparison in later calls sees the new type; SetSubChart then
        // recomputes it from the created instance.
        FSubChartType = Value;
        if (SubChartType != TRSChartType.ctNone)
        {
          // Creates a chart of the chosen class with a null owner, so this value frees it when it
          // is later replaced or cleared.
          SubChart = Units.RSCharts.GetChartClass(SubChartType).CreateInstance(null) as TRSCustomChart;
        } else
        {
          // Choosing no type clears the sub-chart, freeing it if it had no owner.
          SubChart = null;
        }
      }
    }
    
    internal void SetTextBoxAlignment([In] T2DTextAlignment Value)
    {
      if (Value != TextBoxAlignment)
      {
        FTextBoxAlignment = Value;
        Changed(false);
      }
    }
    
    public override void Assign(MarshalByRefObject Source)
    {
      if (Source is TRSChartInChartValue)
      {
        // Copied straight into the field without a change event; the sub-chart swap below raises
        // its own.
        FTextBoxAlignment = (Source as TRSChartInChartValue).TextBoxAlignment;
        // The current sub-chart is released before a copy of the source's chart is taken.
        SubChart = null;
        if ((Source as TRSChartInChartValue).SubChart != null)
        {
          // Each value gets its own copy, so the source's chart is never shared between the two
          // values.
          SubChart = (Source as TRSChartInChartValue).SubChart.Clone();
        }
      }
      base.Assign(Source);
    }
    
    public TRSChartInChartValue(TCollection Collection) : 
      base(Collection)
    {
      FTextBoxAlignment = T2DTextAlignment.taBottomCenter;
    }
    
    public override void Destroy()
    {
      // Disposed_ makes repeated Destroy calls do nothing after the first.
      if (!Disposed_)
      {
        // Clearing the sub-chart first drops its notifications and change handler, and frees it
        // when unowned, before the base teardown runs.
        SubChart = null;
        base.Destroy();
        Disposed_ = true;
      }
    }
    
    [Browsable(false)]
    public TRSChartInChartValues Collection
    {
      get
      {
        return GetCollection();
      }
      [param: In]
      set
      {
        SetCollection(value);
      }
    }
    
    [Browsable(false)]
    public TRSCustomChart SubChart
    {
      get
      {
        return FSubChart;
      }
      [param: In]
      set
      {
        SetSubChart(value);
      }
    }
    
    /// <summary>
    /// Designer default of 7, paired with the bottom-centre alignment set in the constructor.
    /// </summary>
    [DefaultValue((short)7), Browsable(true)]
    public T2DTextAlignment TextBoxAlignment
    {
      get
      {
        return FTextBoxAlignment;
      }
      [param: In]
      set
      {
        SetTextBoxAlignment(value);
      }
    }
    
    /// <summary>
    /// Setting this property builds a fresh chart instance; reading it reports the type of whatever
    /// chart is currently held.
    /// </summary>
    [Browsable(true)]
    public TRSChartType SubChartType
    {
      get
      {
        return FSubChartType;
      }
      [param: In]
      set
      {
        SetSubChartType(value);
      }
    }
  }
}
