/*
 * Shape chart values are turned into a directed graph. Each TRSGraphChartValue owns a collection
 * of TRSGraphChartLink items, and each link points at another value and carries a caption, a pen,
 * optional line points and a connection side for each end. A link follows its target through free
 * notification and drops it when the target is destroyed. Links are streamed as the target's
 * index, which Loaded turns back into a reference. A value's Level, held in value slot 4, limits
 * links to targets of a higher level, and AddChild creates a child one level down together with
 * the link to it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
using Math = System.Math;
namespace SolriRio.Charts
{
  /// <summary>
  /// A link from the value that owns its collection to the target in Value. ValueIndex holds the
  /// streamed index until Loaded resolves it, and -1 means none was read.
  /// </summary>
  [TUnitName("SolriRio.Charts.RSGraphCharts")]
  public class TRSGraphChartLink : TGCollectionItem
  {
    internal TRSGraphChartValue FValue;
    internal string FCaption;
    internal TPen FPen;
    internal TRSPoint[] FLinePoints;
    internal TConnectionPoint FConnectionPoint;
    internal TConnectionPoint FValueConnectionPoint;
    internal int FValueIndex;
		
		#region Access methods
    internal TRSGraphChartLinks GetCollection() { return  base.Collection as TRSGraphChartLinks;   }
    internal void SetCollection([In]TRSGraphChartLinks Value) {base.Collection = Value;}
    /// <summary>
    /// Moves the free notification from the old target to the new one, so a destroyed target calls
    /// Notification on this link and is cleared.
    /// </summary>
    internal void SetValue([In]TRSGraphChartValue Value) 
		{ 
		  if (!object.Equals(FValue, Value)) 
		  {
				if (FValue != null) FValue.RemoveFreeNotification(this);
				FValue = Value;
				if (FValue != null) FValue.FreeNotification(this);
				Changed(false);
			}
		}
    internal void SetCaption([In]string Value) {if (Value != Caption) {FCaption = Value; Changed(false);}}
    internal void SetPen([In]TPen Value) {if (!object.Equals(Value, Pen)) {FPen = Value; Changed(false);}}
    /// <summary>
    /// Raises Changed on every call, even when the same array is passed.
    /// </summary>
    internal void SetLinePoints([In]TRSPoint[] Value) {FLinePoints = Value; Changed(false);}
    internal void SetConnectionPoint([In]TConnectionPoint Value) {if (ConnectionPoint != Value) {FConnectionPoint = Value; Changed(false);}}
    internal void SetValueConnectionPoint([In] TConnectionPoint Value) {if (ValueConnectionPoint != Value) {FValueConnectionPoint = Value; Changed(false);}}
		#endregion
		
		#region Protected and internal
		#region Protected and internal properties
    protected internal int ValueIndex
    {
      get{return FValueIndex;}
      set{FValueIndex = value;}
    }
		#endregion Protected and internal properties

		#region Protected and internal methods
    /// <summary>
    /// Falls back to the base name when Caption is null or empty.
    /// </summary>
    protected internal override string GetDisplayName()
    {
      string result = default(string);
      result = Caption;
      if (string.IsNullOrEmpty(result)) result = base.GetDisplayName();
      return result;
    }

    protected internal virtual void PenChanged(object Sender) {Changed(false);}
    /// <summary>
    /// Clears Value through its setter when the notified item is the current target, which also
    /// removes the free notification.
    /// </summary>
    protected internal override void Notification(TGCollectionItem Item) 
    {
			base.Notification(Item);
      if (object.Equals(Item, Value)) Value = null;
    }
    /// <summary>
    /// Value is not streamed as a property (stored_Value is false). Instead, a ValueIndex entry
    /// holding the target's index is written only when a target is set.
    /// </summary>
    protected internal override void DefineProperties(TFiler Filer) 
    {
			base.DefineProperties(Filer);
      Filer.DefineProperty("ValueIndex", ReadLink, WriteLink, Value != null);
    }
    /// <summary>
    /// Reading only records the index; the reference is resolved later in Loaded.
    /// </summary>
    protected internal void ReadLink(TReader Reader) {ValueIndex = Reader.ReadInteger();}
    protected internal void WriteLink(TWriter Writer) {Writer.WriteInteger(Value.Index);}
    /// <summary>
    /// Resolves ValueIndex against the values collection of the value that owns this link's
    /// collection. A null anywhere in that chain, or an index of -1, leaves Value unset.
    /// </summary>
    protected internal virtual void Loaded() 
    {
      if (Collection == null || Collection.Owner() == null || Collection.Owner().Collection == null) return;
      if (ValueIndex > -1) Value = Collection.Owner().Collection[ValueIndex];
    }
		#endregion
		#endregion
		
    /// <summary>
    /// A link source is copied field by field with a single Changed at the end, and base.Assign is
    /// not called for it; any other source goes to the base. The pen's content is copied into the
    /// owned pen.
    /// </summary>
    public override void Assign(MarshalByRefObject Source) 
    {
      if (Source is TRSGraphChartLink)
      { 
        FConnectionPoint = (Source as TRSGraphChartLink).ConnectionPoint;
        FValueConnectionPoint = (Source as TRSGraphChartLink).ValueConnectionPoint;
        FValue = (Source as TRSGraphChartLink).Value;
        FCaption = (Source as TRSGraphChartLink).Caption;
        FPen.Assign((Source as TRSGraphChartLink).Pen);
        FLinePoints = (Source as TRSGraphChartLink).LinePoints;
        Changed(false);
      }
      else base.Assign(Source);
    }

		/// <summary>
		/// The pen starts as a copy of the owning value's pen. The default sides, top and bottom,
		/// are the ones ArrangeConnection picks for coTopDown.
		/// </summary>
		public TRSGraphChartLink(TCollection Collection) : base(Collection)
    {
      FValueIndex = -1;
      FPen = new TPen();
			if (Collection is TGCollection && (Collection as TGCollection).Owner() != null) FPen.Assign((Collection as TRSGraphChartLinks).Owner().Pen);
      FPen.OnChange = PenChanged;
      FConnectionPoint = TConnectionPoint.cpTop;
      FValueConnectionPoint = TConnectionPoint.cpBottom;
    }

    public override void Destroy()
    {
      if (!Disposed_)
      {
        // FreeAndNil takes a ref object, so the pen goes through an object variable and the nulled
        // result is written back.
        object FPen_var = FPen;
        SysUtils.FreeAndNil(ref FPen_var);
        FPen = FPen_var as TPen;
        base.Destroy();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Puts the two ends on opposite sides for the orientation, so coLeftRight gives cpLeft here
    /// and cpRight at the value. An orientation outside the four cases changes nothing, and each
    /// setter raises Changed only for a side that differs.
    /// </summary>
    public void ArrangeConnection(TRSChartOrientation Orientation)
    {
      switch(Orientation)
      {
        case TRSChartOrientation.coTopDown: 
          ConnectionPoint = TConnectionPoint.cpTop;
          ValueConnectionPoint = TConnectionPoint.cpBottom;
          break;
        case TRSChartOrientation.coBottomUp: 
          ConnectionPoint = TConnectionPoint.cpBottom;
          ValueConnectionPoint = TConnectionPoint.cpTop;
          break;
        case TRSChartOrientation.coLeftRight: 
          ConnectionPoint = TConnectionPoint.cpLeft;
          ValueConnectionPoint = TConnectionPoint.cpRight;
          break;
        case TRSChartOrientation.coRightLeft: 
          ConnectionPoint = TConnectionPoint.cpRight;
          ValueConnectionPoint = TConnectionPoint.cpLeft;
          break;
      }
    }
    [Browsable(false)]
    
		public  TRSGraphChartLinks Collection
    {
			get{return GetCollection();}
  		[param:In] set{SetCollection(value);}
    }


    
		[Browsable(false)]
		public  TRSPoint[] LinePoints
    {
			get{return FLinePoints;}
  		[param:In] set{SetLinePoints(value);}
    }


    [Browsable(true)]
    [DefaultValue((short)TConnectionPoint.cpTop)]
		public  TConnectionPoint ConnectionPoint
    {
			get{return FConnectionPoint;}
  		[param:In] set{SetConnectionPoint(value);}
    }


    [Browsable(true)]
    [DefaultValue((short)TConnectionPoint.cpBottom)]
		public  TConnectionPoint ValueConnectionPoint
    {
			get{return FValueConnectionPoint;}
  		[param:In] set{SetValueConnectionPoint(value);}
    }

		public  TRSGraphChartValue Value
		{
			get{return FValue;} [param:In]
  	  set{ SetValue(value);}
		}
    /// <summary>
    /// Always false, leaving Value to the ValueIndex entry.
    /// </summary>
    public bool stored_Value(){bool result = default(bool);return result;}
    [Browsable(true)]
		public  string Caption
		{
			get{return FCaption;} [param:In]
  	  set{ SetCaption(value);}
		}
    [Browsable(true)]
		public  TPen Pen
		{
			get{return FPen;} [param:In]
  	  set{ SetPen(value);}
		}
  }
  /// <summary>
  /// A graph node that owns its outgoing links and frees them in Destroy.
  /// </summary>
  [TUnitName("SolriRio.Charts.RSGraphCharts")]
  public class TRSGraphChartValue : TRSShapeChartValue
  {
    internal TRSGraphChartLinks FLinks;
		
		#region Access methods
    internal TRSGraphChartValues GetCollection() { return  base.Collection as TRSGraphChartValues;   }
    internal void SetCollection([In]TRSGraphChartValues Value) {base.Collection = Value;}
    /// <summary>
    /// Copies the links into the owned collection instead of replacing it.
    /// </summary>
    internal void SetLinks([In]TRSGraphChartLinks Value) { FLinks.Assign(Value); }
		#endregion
		
		#region Protected and internal
		#region Protected and internal properties
		#endregion Protected and internal properties

		#region Protected and internal methods
    /// <summary>
    /// Deletes each link whose target's Level is not greater than this value's: at level 2, links
    /// to levels 1 and 2 go and a link to level 3 stays. The loop runs backwards so a deletion does
    /// not shift links still to be checked. The values collection is told afterwards.
    /// </summary>
    protected internal virtual void LevelChanged() 
    {
			for (int Index = Links.Count - 1; Index >= 0; Index --)
				if ((Links[Index].Value != null) && (Links[Index].Value.Level <= Level)) Links.Delete(Index);
      if (Collection != null) Collection.LevelChanged(this);
		}
    /// <summary>
    /// Slot 4 holds Level, so only a change there prunes links.
    /// </summary>
    protected internal override void ValueChanged(int Index) 
    {
			base.ValueChanged(Index);
			if (Index == 4) LevelChanged();
    }
    /// <summary>
    /// These forward link events to the values collection and do nothing while the value is
    /// detached.
    /// </summary>
    protected internal virtual void LinksNotify(TRSGraphChartLink Item, TCollectionNotification Action) {if (Collection != null) Collection.LinksNotify(Item, Action);}
    protected internal virtual void LinksUpdate(TRSGraphChartLink Item) {if (Collection != null) Collection.LinksUpdate(Item);}
    /// <summary>
    /// The links are loaded after the value itself.
    /// </summary>
    protected internal override void Loaded() 
    {
      base.Loaded();
      Links.Loaded();
    }
		#endregion
		#endregion
    /// <summary>
    /// Links are copied before the base copies the shape and value data.
    /// </summary>
    public override void Assign(MarshalByRefObject Source)
    {
      if (Source is TRSGraphChartValue)
        Links.Assign((Source as TRSGraphChartValue).Links);
      base.Assign(Source);
    }
		public TRSGraphChartValue(TCollection Collection) : base( Collection)
    {
			FLinks = new TRSGraphChartLinks(this);
    }
    public override void Destroy()
    {
      if (!Disposed_)
      {
        object FLinks_var = FLinks;
        SysUtils.FreeAndNil(ref FLinks_var);
        FLinks = FLinks_var as TRSGraphChartLinks;
        base.Destroy();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Returns null when the value is in no collection. Otherwise the child joins the same
    /// collection at Level + 1 (a level-0 parent gives 1), so the new link survives LevelChanged.
    /// The link shares the caption, and in a TRSGraphChart its sides follow the chart's
    /// orientation.
    /// </summary>
    public virtual TRSGraphChartValue AddChild(string ACaption="")
    {
      TRSGraphChartValue result = default(TRSGraphChartValue);
      result = null;
      if (Collection != null)
      {
        result = Collection.Add();
        result.Level = Level + 1;
        result.Caption = ACaption;
        TRSGraphChartLink ALink;
			  ALink = Links.Add();
			  ALink.Value = result;
			  ALink.Caption = ACaption;
			  if (Collection.Owner() is TRSGraphChart) ALink.ArrangeConnection((Collection.Owner() as TRSGraphChart).Orientation);
			  
      }
      return result;
    }
    [Browsable(false)]
    
		public  TRSGraphChartValues Collection
    {
			get{return GetCollection();}
  		[param:In] set{SetCollection(value);}
    }


    /// <summary>
    /// Level is kept as an integer in value slot 4, the slot ValueChanged watches.
    /// </summary>
    [Browsable(true)]
		public  int Level
    {
			get{return GetIntValue(4);}
  		[param:In] set{SetIntValue(4, value);}
    }

    
		[Browsable(true)]
		public  TRSGraphChartLinks Links
    {
			get{return FLinks;}
  		[param:In] set{SetLinks(value);}
    }


  }
}
