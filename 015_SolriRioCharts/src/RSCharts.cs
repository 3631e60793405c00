/*
 * Chart values keep their numbers in one shared double array. TRS2DChartValue uses slot 1 as the
 * default value and hit-tests a single point. TRS2DImageChartValue adds an image index.
 * TRSShapeChartValue keeps Width in slot 2 and Height in slot 3, and adds a style, brush, pen,
 * font and text alignment. Setters that alter a value end in Changed(false), and each Assign
 * copies its own level's fields before handing Source to the base. A shape value takes its
 * starting look from the owning chart when its collection belongs to a point or shape chart.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common;
using SolriRio.Common.Units;
using Math = System.Math;
namespace SolriRio.Charts
{
  /// <summary>
  /// A value drawn as a box running from (X, Y) to (X + Width, Y + Height); it owns its brush, pen
  /// and font and frees them in Destroy.
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRSShapeChartValue : TRS2DImageChartValue
  {
    internal TRSShapeStyle FStyle;
    internal TBrush FBrush;
    internal TPen FPen;
    internal T2DTextAlignment FAlignment;
    internal TFont FFont;
		
		#region Access methods
    /// <summary>
    /// Returns null when the base collection is another collection type, because the cast uses as.
    /// </summary>
    internal TRSShapeChartValues GetCollection() { return  base.Collection as TRSShapeChartValues;   }
    internal void SetCollection([In]TRSShapeChartValues Value) {base.Collection = Value;}
    /// <summary>
    /// Changed fires only when the style really differs, so assigning the current style raises
    /// nothing.
    /// </summary>
    internal void SetStyle([In]TRSShapeStyle Value) { if (Value != Style) { FStyle = Value; Changed(false);}}
    /// <summary>
    /// Copies into the owned brush instead of replacing it, which keeps the OnChange handler hooked
    /// up in the constructor; any change notice arrives through that handler.
    /// </summary>
    internal void SetBrush([In]TBrush Value) { FBrush.Assign(Value);}
    internal void SetPen([In]TPen Value) {FPen.Assign(Value);}
    internal void SetAlignment([In]T2DTextAlignment Value) {if (Value != Alignment) { FAlignment = Value; Changed(false); }}
    internal void SetFont([In]TFont Value) { FFont.Assign(Value);}
    /// <summary>
    /// Radius is the box diagonal and is not stored: Width 3 and Height 4 give 5.
    /// </summary>
    internal double GetRadius()
    {
      double result = default(double);
      result = checked(Math.Sqrt(Width * Width + Height * Height));
      return result;
    }

    /// <summary>
    /// Scales Width and Height by one factor so their ratio holds. With Width 3 and Height 4
    /// (radius 5), setting 10 gives factor 2, so Width becomes 6 and Height 8. When both sizes are
    /// 0 the factor is Value itself, and 0 times it stays 0.
    /// </summary>
    internal void SetRadius([In]double Value)
    {
      double temp = default(double);
      temp = Radius;
      if (temp != 0) temp = checked(Value / temp);else temp = Value;
      Width = checked(Width * temp);
      Height = checked(Height * temp);
    }
		#endregion
		
		#region Protected and internal
		#region Protected and internal properties
		#endregion Protected and internal properties

		#region Protected and internal methods
    /// <summary>
    /// Handler hooked to the OnChange of the brush, pen and font, turning a change in any of them
    /// into the value's own Changed(false).
    /// </summary>
    protected internal virtual void Changed(object Sender) { Changed(false);}
		#endregion
		#endregion

    /// <summary>
    /// Style and Alignment are written straight into their fields, so they raise no Changed here;
    /// the base then copies its own share of Source.
    /// </summary>
    public override void Assign(MarshalByRefObject Source)
    {
      if (Source is TRSShapeChartValue)
      {
        FAlignment = (Source as TRSShapeChartValue).Alignment;
        FStyle = (Source as TRSShapeChartValue).Style;
        FBrush.Assign((Source as TRSShapeChartValue).Brush);
        FPen.Assign((Source as TRSShapeChartValue).Pen);
        FFont.Assign((Source as TRSShapeChartValue).Font);
      }
      base.Assign(Source);
    }

		/// <summary>
		/// The base gets null, so the base constructors size FValues to 2. It is resized here
		/// before Width and Height are set, because those write slots 2 and 3. Outside a chart
		/// value collection it gets 4 slots.
		/// </summary>
		public TRSShapeChartValue(TCollection Collection) : base(null)
    {
      FBrush = new TBrush();
      FPen = new TPen();
      FFont = new TFont();
      FAlignment = T2DTextAlignment.taCentered;
      // Defaults come from the owning chart. A point chart supplies brush, pen, style and sizes
      // from PointsInfo, and a shape chart supplies font and alignment from DefaultShape; the two
      // checks run independently.
      if (Collection is TRSChartValues)
      {
        Array.Resize(ref FValues, Math.Max(0, (Collection as TRSChartValues).DimensionCount));
        if ((Collection as TRSChartValues).Owner() is TRSCustomPointChart)
        {
          Brush.Assign(((Collection as TRSChartValues).Owner() as TRSCustomPointChart).PointsInfo.Brush);
          Pen.Assign(((Collection as TRSChartValues).Owner() as TRSCustomPointChart).PointsInfo.Pen);
          FStyle = ((Collection as TRSChartValues).Owner() as TRSCustomPointChart).PointsInfo.Style;
          Width = ((Collection as TRSChartValues).Owner() as TRSCustomPointChart).PointsInfo.Width;
          Height = ((Collection as TRSChartValues).Owner() as TRSCustomPointChart).PointsInfo.Height;
        }
        if ((Collection as TRSChartValues).Owner() is TRSShapeChart)
        {
          Font.Assign(((Collection as TRSChartValues).Owner() as TRSShapeChart).DefaultShape.Font);
          FAlignment = ((Collection as TRSChartValues).Owner() as TRSShapeChart).DefaultShape.Alignment;
        }
      }else Array.Resize(ref FValues, 4);
      // The collection is attached only after the defaults are in place; a collection that is not
      // TRSShapeChartValues leaves it null.
      this.Collection = Collection as TRSShapeChartValues;
      // Handlers are hooked last, so copying the defaults above does not route through Changed.
      FBrush.OnChange = Changed;
      FPen.OnChange = Changed;
      FFont.OnChange = Changed;
    }
    /// <summary>
    /// Disposed_ turns repeat calls into no-ops; the owned drawing objects are freed before the
    /// base is torn down.
    /// </summary>
    public override void Destroy()
    {
      if (!Disposed_)
      {
        Brush.Free();
        Pen.Free();
        Font.Free();
        base.Destroy();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Builds the shape's box from X, Y, Width and Height and passes it to the rectangle overload,
    /// where the base class tests only the point (X, Y).
    /// </summary>
    public override bool Selectable([In]TRSRect SelRect, TRSChartSelectionAction Action)
    {
      bool result = default(bool);
      TRSRect R;
      R = RSGraphics.RSRect(X, Y, checked(X + Width), checked(Y + Height));
      result = Selectable(SelRect, R, Action);
      return result;
    }
    [Browsable(false)]
    
		public  TRSShapeChartValues Collection
    {
			get{return GetCollection();}
  		[param:In] set{SetCollection(value);}
    }


    [Browsable(true)]
    [DefaultValue((short)T2DTextAlignment.taCentered)]
		public  T2DTextAlignment Alignment
    {
			get{return FAlignment;}
  		[param:In] set{SetAlignment(value);}
    }


    
		[Browsable(true)]
		public  TBrush Brush
		{
			get{return FBrush;} [param:In]
  	  set{ SetBrush(value);}
		}
    [Browsable(true)]
		public  TPen Pen
		{
			get{return FPen;} [param:In]
  	  set{ SetPen(value);}
		}
    [Browsable(true)]
		public  TFont Font
		{
			get{return FFont;} [param:In]
  	  set{ SetFont(value);}
		}


    [Browsable(true)]
    [DefaultValue((short)TRSShapeStyle.ssRectangle)]
		public  TRSShapeStyle Style
    {
			get{return FStyle;}
  		[param:In] set{SetStyle(value);}
    }


    [Browsable(true)]
		public  double Radius
    {
			get{return GetRadius();}
  		[param:In] set{SetRadius(value);}
    }


    [Browsable(true)]
		public  double Height
    {
			// Height reads and writes value slot 3 and Width slot 2, in the same array that holds
			// the other chart values.
			get{return GetValue(3);}
  		[param:In] set{SetValue(3, value);}
    }


    [Browsable(true)]
		public  double Width
    {
			get{return GetValue(2);}
  		[param:In] set{SetValue(2, value);}
    }

  }
  /// <summary>
  /// A 2D value with an image index, which starts at -1, the lowest index it keeps.
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRS2DImageChartValue : TRS2DChartValue
  {
    internal int FImageIndex;
		
		#region Access methods
    internal TRS2DImageChartValues GetCollection() { return  base.Collection as TRS2DImageChartValues;   }
    internal void SetCollection([In]TRS2DImageChartValues Value) {base.Collection = Value;}
    /// <summary>
    /// Any value below -1 is stored as -1, so -5 becomes -1. The comparison is made against the
    /// unclamped value.
    /// </summary>
    internal void SetImageIndex([In]int Value) 
		{ 
      if (Value != ImageIndex) 
      { 
        if (Value < -1) FImageIndex = -1; else FImageIndex = Value; 
        Changed(false);
      }
    }
		#endregion
		
		#region Protected and internal
		#region Protected and internal properties
		#endregion Protected and internal properties

		#region Protected and internal methods
		#endregion
		#endregion

    /// <summary>
    /// Copies the image index, then lets the base copy the rest.
    /// </summary>
    public override void Assign(MarshalByRefObject Source) 
    {
      if (Source is TRS2DImageChartValue) FImageIndex = (Source as TRS2DImageChartValue).ImageIndex;
      base.Assign(Source);
    }
		public TRS2DImageChartValue(TCollection Collection) : base( Collection)
    {
			FImageIndex = -1;
    }
    [Browsable(false)]
    
		public  TRS2DImageChartValues Collection
    {
			get{return GetCollection();}
  		[param:In] set{SetCollection(value);}
    }

		/// <summary>
		/// These members are redeclared here and only forward to the base.
		/// </summary>
		public  TDateTime XAsDateTime
		{
			get{ return base.XAsDateTime;} [param:In]
  	  set{base.XAsDateTime = value;}
		}
    public bool stored_XAsDateTime(){bool result = base.stored_XAsDateTime();return result;}
		public  TDateTime YAsDateTime
		{
			get{ return base.YAsDateTime;} [param:In]
  	  set{base.YAsDateTime = value;}
		}
    public bool stored_YAsDateTime(){bool result = base.stored_YAsDateTime();return result;}
    [Browsable(true)]
		public  int ImageIndex
    {
			get{return FImageIndex;}
  		[param:In] set{SetImageIndex(value);}
    }


    [Browsable(true)]
		public  double X
    {
			get{return base.X;}
  		[param:In] set{base.X = value;}
    }


    [Browsable(true)]
		public  double Y
    {
			get{return base.Y;}
  		[param:In] set{base.Y = value;}
    }

		
  }

  /// <summary>
  /// Base 2D value. Hit-testing uses the point (X, Y) alone.
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRS2DChartValue : TRSChartValue
  {
		
		#region Access methods
    internal TRS2DChartValues GetCollection() { return  base.Collection as TRS2DChartValues;   }
    internal void SetCollection([In]TRS2DChartValues Value) {base.Collection = Value;}
    /// <summary>
    /// Slot 1 serves as the default value. The setter calls ValueChanged(1) only when the value
    /// really changes.
    /// </summary>
    protected internal override double GetDefValue() {return FValues[1];}
    protected internal override void SetDefValue([In]double Value) {if (GetDefValue() != Value) {FValues[1] = Value; ValueChanged(1);}}
		
		#endregion
		#region Protected and internal
		#region Protected and internal properties
		#endregion Protected and internal properties

		#region Protected and internal methods
		#endregion
		#endregion

		/// <summary>
		/// Without a chart value collection the array gets just two slots; inside one, this
		/// constructor leaves its size alone.
		/// </summary>
		public TRS2DChartValue(TCollection Collection) : base(Collection)
    {
      if (!(Collection is TRSChartValues)) Array.Resize(ref FValues, 2);
    }

    /// <summary>
    /// Outside SelRect the result is false. Inside, it is true for action 0, and true for csaToggle
    /// only when the value is not yet selected, so toggling an already selected point yields false.
    /// </summary>
    public override bool Selectable([In]TRSRect SelRect, TRSChartSelectionAction Action)
    {
      bool result = default(bool);
      TRSPoint Pt;
      Pt = RSGraphics.RSPoint(X, Y);
      if (RSGraphics.PtInRSRect(Pt, SelRect)) result = ((Action == 0) || ((Action == TRSChartSelectionAction.csaToggle) && (!Selected)))?true:false;else result = false;
      return result;
    }
    [Browsable(false)]
    
		public  TRS2DChartValues Collection
    {
			get{return GetCollection();}
  		[param:In] set{SetCollection(value);}
    }


    [Browsable(true)]
		public  double X
    {
			get{return base.X;}
  		[param:In] set{base.X = value;}
    }


    [Browsable(true)]
		public  double Y
    {
			get{return base.Y;}
  		[param:In] set{base.Y = value;}
    }

		public  TDateTime XAsDateTime
		{
			get{ return base.XAsDateTime;} [param:In]
  	  set{base.XAsDateTime = value;}
		}
    public bool stored_XAsDateTime(){bool result = base.stored_XAsDateTime();return result;}
		public  TDateTime YAsDateTime
		{
			get{ return base.YAsDateTime;} [param:In]
  	  set{base.YAsDateTime = value;}
		}
    public bool stored_YAsDateTime(){bool result = base.stored_YAsDateTime();return result;}
  }
  /// <summary>
  /// Enumerator whose Current is typed as TRS2DChartValue; the cast throws if the collection holds
  /// another item type.
  /// </summary>
  [TUnitName("SolriRio.Charts.RSCharts")]
  public class TRS2DChartValuesEnumerator : TCollectionEnumerator
  {
    public TRS2DChartValue GetCurrent() {return (TRS2DChartValue)base.GetCurrent();}
    [Browsable(false)]
    public TRS2DChartValue Current {get{return GetCurrent();}}
		public TRS2DChartValuesEnumerator(TCollection ACollection) : base(ACollection)
		{}
	}
}
