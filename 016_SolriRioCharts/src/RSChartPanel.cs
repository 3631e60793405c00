/*
 * Defines a family of chart drawing objects: an abstract graphic base, a filled area with its own
 * brush and pen, and text labels that can be aligned and rotated. Drawing goes through one path:
 * Draw asks the OnDrawing handler whether to proceed, calls the subclass's InternalDraw, then
 * raises OnDraw. Subclasses create their owned brush, pen or font in Initialize and hook those
 * objects' OnChange to SenderChanged in InitializeEvents, so any edit to them raises the graphic's
 * own OnChange. Each class has a nested metaclass that keeps a singleton Instance, a factory
 * method and a link to the parent metaclass, forming a class-reference chain.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
#pragma warning disable 1591

namespace SolriRio.Charts
{
  [TUnitName("SolriRio.Charts.RSChartPanel")]
  public abstract partial class TRSChartGraphic : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.IProperties
  {
    #region Fields
    /// <summary>
    /// Backing field for Visible; Initialize sets it to true, and Assign copies it directly without
    /// raising OnChange.
    /// </summary>
    protected internal bool FVisible;
    protected internal TNotifyEvent FOnChange;
    protected internal TRSChartDrawEvent FOnDraw;
    protected internal TRSChartDrawingEvent FOnDrawing;
    /// <summary>
    /// Guards Dispose so its cleanup runs once; subclasses set it only after calling base.Dispose,
    /// so the base guard still passes.
    /// </summary>
    protected internal bool Disposed_;
    #endregion

    /// <summary>
    /// Subclasses paint here; Draw calls it only when Drawing returns true, and never calls it
    /// directly otherwise.
    /// </summary>
    protected internal abstract void InternalDraw([In] TCanvas Canvas, TRect ARect);

    #region Protected & private methods
    /// <summary>
    /// Raises OnChange with this graphic as sender; with no handler set, it does nothing.
    /// </summary>
    protected internal virtual void Changed()
    {
      if (FOnChange != null)
      {
        get_OnChange()(this);
      }
    }

    /// <summary>
    /// Starts with true and passes it by ref to the OnDrawing handler, which can set it to false to
    /// cancel both InternalDraw and OnDraw.
    /// </summary>
    protected internal virtual bool Drawing([In] TCanvas Canvas, TRect ARect)
    {
      bool result = true;
      if (get_OnDrawing() != null)
      {
        get_OnDrawing()(this, Canvas, ARect, ref result);
      }
      return result;
    }

    /// <summary>
    /// Runs after InternalDraw has finished, so an OnDraw handler can paint over the graphic's
    /// output.
    /// </summary>
    protected internal virtual void Drawn([In] TCanvas Canvas, TRect ARect)
    {
      if (get_OnDraw() != null)
      {
        get_OnDraw()(this, Canvas, ARect);
      }
    }

    protected internal virtual void VisibleChanged()
    {
      Changed();
    }

    /// <summary>
    /// Called from the constructor before InitializeEvents; overrides must call this base so that
    /// new graphics start visible.
    /// </summary>
    protected internal virtual void Initialize()
    {
      FVisible = true;
    }

    /// <summary>
    /// Empty here; overrides hook owned objects' OnChange after Initialize has created them.
    /// </summary>
    protected internal virtual void InitializeEvents()
    {
    }
    #endregion


    #region Available Event methods for overriding
    /// <summary>
    /// Synchronized instance methods lock on this object, so handler reads and writes are
    /// serialized per graphic.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnChange()
    {
      TNotifyEvent result = FOnChange;
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnChange(TNotifyEvent Value)
    {
      FOnChange = Value;
    }

    /// <summary>
    /// Holds a single handler: add replaces any earlier one, and remove clears the slot only if the
    /// given delegate is the one currently stored.
    /// </summary>
    [BrowsableAttribute(false)]
    public event TNotifyEvent OnChange
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnChange(value);
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        if ((object)get_OnChange() == (object)value)
        {
          set_OnChange(null);
        }
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawingEvent get_OnDrawing()
    {
      TRSChartDrawingEvent result = FOnDrawing;
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawing(TRSChartDrawingEvent Value)
    {
      FOnDrawing = Value;
    }

    /// <summary>
    /// Same single-handler rules as OnChange: adding replaces, removing clears only the same
    /// delegate.
    /// </summary>
    [BrowsableAttribute(false)]
    public event TRSChartDrawingEvent OnDrawing
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnDrawing(value);
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        if ((object)get_OnDrawing() == (object)value)
        {
          set_OnDrawing(null);
        }
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRSChartDrawEvent get_OnDraw()
    {
      TRSChartDrawEvent result = FOnDraw;
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDraw(TRSChartDrawEvent Value)
    {
      FOnDraw = Value;
    }

    /// <summary>
    /// Same single-handler rules as OnChange; this handler runs after InternalDraw.
    /// </summary>
    [BrowsableAttribute(false)]
    public event TRSChartDrawEvent OnDraw
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnDraw(value);
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        if ((object)get_OnDraw() == (object)value)
        {
          set_OnDraw(null);
        }
      }
    }
    #endregion


    #region IProperty Information
    /// <summary>
    /// The setter goes through SetVisible, so assigning the current value raises no change event.
    /// </summary>
    [BrowsableAttribute(false)]
    public bool Visible
    {
      get
      {
        bool result = FVisible;
        return result;
      }

      [param: In]
      set
      {
        SetVisible(value);
      }
    }
    #endregion


    #region IProperty Methods
    /// <summary>
    /// Handler target for owned brush, pen or font changes; the sender is ignored and the change is
    /// forwarded as this graphic's own OnChange.
    /// </summary>
    protected internal virtual void SenderChanged(object Sender)
    {
      Changed();
    }

    #region IProperties Interface Members
    /// <summary>
    /// Explicit interface members forward to the protected virtual methods, so subclass overrides
    /// also take effect through the interface.
    /// </summary>
    void Borland.Vcl.IProperties.AssignTo(System.MarshalByRefObject Dest)
    {
      this.AssignTo(Dest);
    }

    void Borland.Vcl.IProperties.DefineProperties(Borland.Vcl.TFiler Filer)
    {
      this.DefineProperties(Filer);
    }

    System.MarshalByRefObject Borland.Vcl.IProperties.GetOwner()
    {
      return this.GetOwner();
    }
    #endregion
    #endregion


    #region Internal Accessor methods
    /// <summary>
    /// Stores the value and calls VisibleChanged only when it differs, so repeated assignments of
    /// the same value raise one event at most.
    /// </summary>
    internal void SetVisible([In] bool Value)
    {
      if (Visible != Value)
      {
        FVisible = Value;
        VisibleChanged();
      }
    }

    /// <summary>
    /// Copies Visible from another graphic without raising OnChange; any other source type is
    /// handed to TPersistentHelper.Assign.
    /// </summary>
    public virtual void Assign(System.MarshalByRefObject Source)
    {
      if (Source is TRSChartGraphic)
      {
        FVisible = ((TRSChartGraphic)Source).Visible;
      }
      else
      {
        TPersistentHelper.Assign(this, Source);
      }
    }
    #endregion


    #region Constructor(s) & Destructor(s)
    protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }

    protected internal virtual void DefineProperties(TFiler Filer)
    {
      TPersistentHelper.DefineProperties(this, Filer);
    }

    protected internal virtual System.MarshalByRefObject GetOwner()
    {
      return TPersistentHelper.GetOwner(this);
    }

    /// <summary>
    /// The call order matters: helper setup first, then Initialize creates owned objects, then
    /// InitializeEvents hooks them; hooking first would touch objects that do not yet exist.
    /// </summary>
    public TRSChartGraphic()
    {
      TPersistentHelper.Create(this);
      Initialize();
      InitializeEvents();
    }

    /// <summary>
    /// Drops the OnChange handler so that a disposed graphic raises no more change events.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        FOnChange = null;
        Disposed_ = true;
      }
    }
    #endregion


    #region Published, public, static & overridden methods
    /// <summary>
    /// Passes the runtime class from ClassType, so a clone of a subclass is created as that
    /// subclass rather than as the abstract base.
    /// </summary>
    public TRSChartGraphic Clone()
    {
      TRSChartGraphic result = (TRSChartGraphic)((System.MarshalByRefObject)HelperFunctions.ClonePersistentClass(this, ClassType()));
      return result;
    }

    /// <summary>
    /// Entry point for painting; subclasses normally override InternalDraw rather than this method,
    /// so the OnDrawing and OnDraw hooks still run.
    /// </summary>
    public virtual void Draw([In] TCanvas Canvas, TRect ARect)
    {
      if (Drawing(Canvas, ARect))
      {
        InternalDraw(Canvas, ARect);
        Drawn(Canvas, ARect);
      }
    }

    public virtual string GetNamePath()
    {
      return TPersistentHelper.GetNamePath(this);
    }

    public virtual IDesignerNotify GetRootDesigner()
    {
      return TPersistentHelper.GetRootDesigner(this);
    }

    /// <summary>
    /// The axis arguments are ignored here and drawing falls back to the plain overload; subclasses
    /// can override this to use axes.
    /// </summary>
    public virtual void Draw([In] TCanvas Canvas, TRect ARect, TRSChartAxis VertAxis, TRSChartAxis HorizAxis)
    {
      Draw(Canvas, ARect);
    }

    /// <summary>
    /// Tiles start at Left and Top and step by the image size until they reach the rectangle's
    /// right and bottom edges, so the last tile can run past them; e.g. Left 0, Right 100, width 30
    /// draws columns at 0, 30, 60 and 90.
    /// </summary>
    public void TiledDraw([In] TCanvas Canvas, TRect ARect, TGraphic Image, int Left, int Top)
    {
      for (int X = Left; X < ARect.Right; X += Image.Width)
      {
        for (int Y = Top; Y < ARect.Bottom; Y += Image.Height)
        {
          Canvas.Draw(X, Y, Image);
        }
      }
    }

    /// <summary>
    /// Like the unscaled version, but each tile is stretched into an ImageWidth by ImageHeight
    /// cell; e.g. 40 by 20 from (0,0) in a 100 by 50 rectangle gives columns at 0, 40, 80 and rows
    /// at 0, 20, 40.
    /// </summary>
    public void TiledDraw([In] TCanvas Canvas, TRect ARect, TGraphic Image, int ImageWidth, int ImageHeight, int Left, int Top)
    {
      for (int X = Left; X < ARect.Right; X += ImageWidth)
      {
        for (int Y = Top; Y < ARect.Bottom; Y += ImageHeight)
        {
          Canvas.StretchDraw(Types.Rect(X, Y, X + ImageWidth, Y + ImageHeight), Image);
        }
      }
    }

    /// <summary>
    /// Takes tile size and origin from ImageRect; e.g. (10,20,60,45) gives 50 by 25 tiles starting
    /// at (10,20).
    /// </summary>
    public void TiledDraw([In] TCanvas Canvas, TRect ARect, TGraphic Image, TRect ImageRect)
    {
      TiledDraw(Canvas, ARect, Image, ImageRect.Right - ImageRect.Left, ImageRect.Bottom - ImageRect.Top, ImageRect.Left, ImageRect.Top);
    }

    /// <summary>
    /// The Free and class-query methods below forward to TObjectHelper, passing either this object
    /// or a metaclass as Self.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    public static string ClassName(TRSChartGraphic.GraphicMetaClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    public static bool ClassNameIs(TRSChartGraphic.GraphicMetaClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    public static TClass ClassParent(TRSChartGraphic.GraphicMetaClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    public static System.Type ClassInfo(TRSChartGraphic.GraphicMetaClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    public static bool InheritsFrom(TRSChartGraphic.GraphicMetaClass Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    public static System.Reflection.MemberInfo MethodAddress(TRSChartGraphic.GraphicMetaClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    public static string MethodName(TRSChartGraphic.GraphicMetaClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    #endregion
  }

  public partial class TRSChartGraphic
  {
    /// <summary>
    /// A class reference for this graphic type: subclasses' metaclasses derive from it and point
    /// FClassParent back to its Instance.
    /// </summary>
    [CLSCompliantAttribute(false), ComVisibleAttribute(false)]
    public class GraphicMetaClass : TClass
    {
      /// <summary>
      /// Created by the static constructor, so derived metaclasses can read it as their parent
      /// link.
      /// </summary>
      internal static GraphicMetaClass Instance;

      static GraphicMetaClass()
      {
        Instance = new TRSChartGraphic.GraphicMetaClass();
      }

      public virtual object CreateInstance()
      {
        object result = Activator.CreateInstance(typeof(TRSChartGraphic), true);
        return result;
      }

      public GraphicMetaClass()
        : base()
      {
        // Records which .NET type this metaclass stands for.
        FInstanceTypeHandle = typeof(TRSChartGraphic).TypeHandle;
      }
    }
  }

  [TUnitName("SolriRio.Charts.RSChartPanel")]
  public partial class TRSChartGraphicArea : TRSChartGraphic
  {
    /// <summary>
    /// Owned by this graphic: created in Initialize, freed in Dispose, and replaced only by copying
    /// values in the setters.
    /// </summary>
    protected internal TBrush FBrush;
    protected internal TPen FPen;

    #region Internal Accessor methods
    /// <summary>
    /// Copies the given brush's settings into the owned brush, keeping the OnChange hook, rather
    /// than storing the caller's object.
    /// </summary>
    internal void SetBrush([In] TBrush Value)
    {
      FBrush.Assign(Value);
    }

    internal void SetPen([In] TPen Value)
    {
      FPen.Assign(Value);
    }
    #endregion


    #region Protected & private methods
    /// <summary>
    /// Only sets the canvas brush and pen to the area's own; no shape is drawn at this level.
    /// </summary>
    protected internal override void InternalDraw([In] TCanvas Canvas, TRect ARect)
    {
      Canvas.Brush = Brush;
      Canvas.Pen = Pen;
    }

    /// <summary>
    /// Calls the base first so Visible is true, then creates the brush with the button face colour
    /// and a pen with its default settings.
    /// </summary>
    protected internal override void Initialize()
    {
      base.Initialize();
      FBrush = new TBrush();
      FBrush.Color = Graphics.clBtnFace;
      FPen = new TPen();
    }

    /// <summary>
    /// Hooks brush and pen OnChange to SenderChanged, so that editing either one raises this
    /// graphic's OnChange.
    /// </summary>
    protected internal override void InitializeEvents()
    {
      base.InitializeEvents();
      FBrush.OnChange = SenderChanged;
      FPen.OnChange = SenderChanged;
    }
    #endregion


    #region IProperty Methods
    /// <summary>
    /// Copies brush and pen through Assign, keeping the owned objects and their hooks, then lets
    /// the base copy Visible.
    /// </summary>
    public override void Assign(System.MarshalByRefObject Source)
    {
      if (Source is TRSChartGraphicArea)
      {
        FBrush.Assign(((TRSChartGraphicArea)Source).Brush);
        FPen.Assign(((TRSChartGraphicArea)Source).Pen);
      }
      base.Assign(Source);
    }
    #endregion


    #region Constructor(s) & Destructor(s)
    /// <summary>
    /// Clears the drawing handlers and frees the brush and pen before the base clears OnChange.
    /// </summary>
    public override void Dispose()
    {
      if (!Disposed_)
      {
        FOnDrawing = null;
        FOnDraw = null;
        Brush.Free();
        Pen.Free();
        // Disposed_ is still false here, so the base Dispose runs its own cleanup before the flag
        // is set below.
        base.Dispose();
        Disposed_ = true;
      }
    }
    #endregion


    #region Published, public, static & overridden methods
    /// <summary>
    /// The setter copies into the owned brush through SetBrush, so the getter always returns the
    /// same object.
    /// </summary>
    [BrowsableAttribute(false)]
    public TBrush Brush
    {
      get
      {
        TBrush result = FBrush;
        return result;
      }

      [param: In]
      set
      {
        SetBrush(value);
      }
    }

    [BrowsableAttribute(false)]
    public TPen Pen
    {
      get
      {
        TPen result = FPen;
        return result;
      }

      [param: In]
      set
      {
        SetPen(value);
      }
    }
    #endregion


    /// <summary>
    /// Class reference for the area graphic; FClassParent links it to the base graphic metaclass.
    /// </summary>
    [CLSCompliantAttribute(false), ComVisibleAttribute(false)]
    public class GraphicAreaMetaClass : TRSChartGraphic.GraphicMetaClass
    {
      internal new static GraphicAreaMetaClass Instance;

      static GraphicAreaMetaClass()
      {
        Instance = new TRSChartGraphicArea.GraphicAreaMetaClass();
      }

      public override object CreateInstance()
      {
        object result = new TRSChartGraphicArea();
        return result;
      }

      public GraphicAreaMetaClass()
        : base()
      {
        FInstanceTypeHandle = typeof(TRSChartGraphicArea).TypeHandle;
        FClassParent = TRSChartGraphic.GraphicMetaClass.Instance;
      }
    }
  }

  /// <summary>
  /// Redeclares the inherited label properties with Browsable(true), each getter and setter
  /// delegating to the base member, and adds Text, which TRSChartLabelMetaData does not expose.
  /// </summary>
  [TUnitName("SolriRio.Charts.RSChartPanel")]
  public class TRSChartLabel : TRSChartLabelMetaData
  {
    #region Published, public, static & overridden methods
    #region IProperty Information
    [BrowsableAttribute(true), DefaultValue(TAlignment.taCenter)]
    public TAlignment Alignment
    {
      get
      {
        TAlignment result = base.Alignment;
        return result;
      }

      [param: In]
      set
      {
        base.Alignment = value;
      }
    }

    /// <summary>
    /// Setting goes through TRSCustomChartLabel.SetText, so it raises OnChange only when the text
    /// really differs.
    /// </summary>
    [BrowsableAttribute(true)]
    public string Text
    {
      get
      {
        string result = base.Text;
        return result;
      }

      [param: In]
      set
      {
        base.Text = value;
      }
    }

    [BrowsableAttribute(true)]
    public TFont Font
    {
      get
      {
        TFont result = base.Font;
        return result;
      }

      [param: In]
      set
      {
        base.Font = value;
      }
    }

    [BrowsableAttribute(true), DefaultValue(0)]
    public int Angle
    {
      get
      {
        int result = base.Angle;
        return result;
      }

      [param: In]
      set
      {
        base.Angle = value;
      }
    }

    [BrowsableAttribute(true)]
    public bool Visible
    {
      get
      {
        bool result = base.Visible;
        return result;
      }

      [param: In]
      set
      {
        base.Visible = value;
      }
    }
    #endregion
    #endregion


    /// <summary>
    /// Class reference for this label; its parent link is the TRSChartLabelMetaData metaclass.
    /// </summary>
    [CLSCompliantAttribute(false), ComVisibleAttribute(false)]
    public class LabelMetaClass : TRSChartLabelMetaData.LabelMetaDataMetaClass
    {
      internal new static LabelMetaClass Instance;

      static LabelMetaClass()
      {
        Instance = new TRSChartLabel.LabelMetaClass();
      }

      public override object CreateInstance()
      {
        object result = new TRSChartLabel();
        return result;
      }

      public LabelMetaClass()
        : base()
      {
        FInstanceTypeHandle = typeof(TRSChartLabel).TypeHandle;
        FClassParent = TRSChartLabelMetaData.LabelMetaDataMetaClass.Instance;
      }
    }

  }

  /// <summary>
  /// Exposes alignment, font, angle and visibility with Browsable(true) but leaves Text hidden;
  /// each member delegates to the base.
  /// </summary>
  [TUnitName("SolriRio.Charts.RSChartPanel")]
  public class TRSChartLabelMetaData : TRSCustomChartLabel
  {
    #region Published, public, static & overridden methods
    [BrowsableAttribute(true), DefaultValue(TAlignment.taCenter)]
    public TAlignment Alignment
    {
      get
      {
        TAlignment result = base.Alignment;
        return result;
      }

      [param: In]
      set
      {
        base.Alignment = value;
      }
    }

    [BrowsableAttribute(true)]
    public TFont Font
    {
      get
      {
        TFont result = base.Font;
        return result;
      }

      [param: In]
      set
      {
        base.Font = value;
      }
    }

    [ BrowsableAttribute(true),DefaultValue(0)]
    public int Angle
    {
      get
      {
        int result = base.Angle;
        return result;
      }

      [param: In]
      set
      {
        base.Angle = value;
      }
    }

    [BrowsableAttribute(true)]
    public bool Visible
    {
      get
      {
        bool result = base.Visible;
        return result;
      }

      [param: In]
      set
      {
        base.Visible = value;
      }
    }
    #endregion


    /// <summary>
    /// Its parent link is the TRSCustomChartLabel metaclass, continuing the chain up to the graphic
    /// base.
    /// </summary>
    [CLSCompliantAttribute(false), ComVisibleAttribute(false)]
    public class LabelMetaDataMetaClass : TRSCustomChartLabel.CustomLabelMetaClass
    {
      internal new static LabelMetaDataMetaClass Instance;

      static LabelMetaDataMetaClass()
      {
        Instance = new TRSChartLabelMetaData.LabelMetaDataMetaClass();
      }

      public override object CreateInstance()
      {
        object result = new TRSChartLabelMetaData();
        return result;
      }

      public LabelMetaDataMetaClass()
        : base()
      {
        FInstanceTypeHandle = typeof(TRSChartLabelMetaData).TypeHandle;
        FClassParent = TRSCustomChartLabel.CustomLabelMetaClass.Instance;
      }
    }
  }

  [TUnitName("SolriRio.Charts.RSChartPanel")]
  public partial class TRSCustomChartLabel : TRSChartGraphic
  {
    /// <summary>
    /// FAlignment starts as centred, FFont is created in Initialize, and FAngle and FText keep
    /// their default values until set.
    /// </summary>
    protected internal TAlignment FAlignment;
    protected internal int FAngle;
    protected internal string FText;
    protected internal TFont FFont;

    #region Internal Accessor methods
    /// <summary>
    /// Compares the raw value with the stored angle, so 450 differs from a stored 90 and still
    /// raises OnChange after reduction.
    /// </summary>
    internal void SetAngle([In] int Value)
    {
      if (Value != Angle)
      {
        // C# remainder keeps the sign: 450 becomes 90, -30 stays -30, and 360 becomes 0.
        FAngle = Value % 360;
        RSGraphics.RotateFont(Font, Angle);
        Changed();
      }
      else if (Angle != 0)
      {
        // When an unchanged non-zero angle is set again, the font is passed to RotateFont again
        // without raising OnChange.
        RSGraphics.RotateFont(Font, Angle);
      }
    }

    /// <summary>
    /// Raises OnChange only when the alignment actually differs.
    /// </summary>
    internal void SetAlignment([In] TAlignment Value)
    {
      if (Value != Alignment)
      {
        FAlignment = Value;
        Changed();
      }
    }
    #endregion


    #region Protected & private methods
    /// <summary>
    /// Works out the text's top-left corner from the alignment and the rotated text size, then
    /// shifts it by the offset that GetRotatedTextExtent returns.
    /// </summary>
    protected internal override void InternalDraw([In] TCanvas Canvas, TRect ARect)
    {
      int Left;
      int Top;
      Canvas.Font = Font;
      TPoint Offset = new TPoint();
      // Canvas.Font is set first so that the size is measured with the label's own font.
      TSize Size = RSGraphics.GetRotatedTextExtent(Canvas, Angle, Text, ref Offset);
      switch (Alignment)
      {
        case TAlignment.taLeftJustify:
          {
            Left = ARect.Left;
            Top = ARect.Top;
            break;
          }

        case TAlignment.taRightJustify:
          {
            Top = ARect.Top;
            // Right-aligned text ends at the right edge; e.g. a 100-wide rectangle from 0 and text
            // 30 wide gives Left 70, Top at the rectangle's top.
            Left = ARect.Right - Size.cx;
            break;
          }

        // Any alignment other than left or right centres the text on both axes; e.g. rectangle
        // (0,0,100,40) with text 30 by 10 gives Left 35, Top 15.
        default:
          {
            TPoint Center_ = Types.CenterPoint(ARect);
            Left = Center_.X - Size.cx / 2;
            Top = Center_.Y - Size.cy / 2;
            break;
          }
      }
      Canvas.TextOut(Left + Offset.X, Top + Offset.Y, Text);
    }

    protected internal virtual string GetText()
    {
      string result = FText;
      return result;
    }

    /// <summary>
    /// Null and empty are treated as equal, so switching between them neither stores the value nor
    /// raises OnChange.
    /// </summary>
    protected internal virtual void SetText([In] string Value)
    {
      if (String.CompareOrdinal(Value ?? String.Empty, Text ?? String.Empty) != 0)
      {
        FText = Value;
        Changed();
      }
    }

    /// <summary>
    /// Copies the given font's settings into the owned font, then re-applies the label's non-zero
    /// angle so the copy is rotated to match.
    /// </summary>
    protected internal virtual void SetFont([In] TFont Value)
    {
      FFont.Assign(Value);
      if (Angle != 0)
      {
        RSGraphics.RotateFont(Font, Angle);
      }
    }

    protected internal override void Initialize()
    {
      base.Initialize();
      FAlignment = TAlignment.taCenter;
      // A TRSDeltaFont is stored in the TFont field, and the label owns it until Dispose frees it.
      FFont = new TRSDeltaFont();
      Font.Color = Graphics.clBlack;
    }

    /// <summary>
    /// Hooks the owned font so that editing it raises this label's OnChange.
    /// </summary>
    protected internal override void InitializeEvents()
    {
      base.InitializeEvents();
      FFont.OnChange = SenderChanged;
    }
    #endregion


    #region IProperty Methods
    /// <summary>
    /// Fields are copied directly, with no change events; FAngle is set before Font so that SetFont
    /// rotates the copied font to the new angle.
    /// </summary>
    public override void Assign(System.MarshalByRefObject Source)
    {
      if (Source is TRSCustomChartLabel)
      {
        FAlignment = ((TRSCustomChartLabel)Source).Alignment;
        FAngle = ((TRSCustomChartLabel)Source).Angle;
        FText = ((TRSCustomChartLabel)Source).Text;
        Font = ((TRSCustomChartLabel)Source).Font;
      }
      // Passes on to the graphic base, which copies Visible.
      base.Assign(Source);
    }
    #endregion


    #region Constructor(s) & Destructor(s)
    /// <summary>
    /// Frees the owned font; the base Dispose then clears OnChange while Disposed_ is still false.
    /// </summary>
    public override void Dispose()
    {
      if (!Disposed_)
      {
        Font.Free();
        base.Dispose();
        Disposed_ = true;
      }
    }
    #endregion


    #region Published, public, static & overridden methods
    [BrowsableAttribute(false)]
    public TAlignment Alignment
    {
      get
      {
        TAlignment result = FAlignment;
        return result;
      }

      [param: In]
      set
      {
        SetAlignment(value);
      }
    }

    [BrowsableAttribute(false)]
    public string Text
    {
      get
      {
        string result = FText;
        return result;
      }

      [param: In]
      set
      {
        SetText(value);
      }
    }

    [BrowsableAttribute(false)]
    public TFont Font
    {
      get
      {
        TFont result = FFont;
        return result;
      }

      [param: In]
      set
      {
        SetFont(value);
      }
    }

    /// <summary>
    /// The setter goes through SetAngle, which reduces the value modulo 360 and rotates the font.
    /// </summary>
    [BrowsableAttribute(false)]
    public int Angle
    {
      get
      {
        int result = FAngle;
        return result;
      }

      [param: In]
      set
      {
        SetAngle(value);
      }
    }
    #endregion


    /// <summary>
    /// Class reference for the custom label; its parent link is the base graphic metaclass.
    /// </summary>
    [CLSCompliantAttribute(false), ComVisibleAttribute(false)]
    public class CustomLabelMetaClass : TRSChartGraphic.GraphicMetaClass
    {
      internal new static CustomLabelMetaClass Instance;

      static CustomLabelMetaClass()
      {
        Instance = new TRSCustomChartLabel.CustomLabelMetaClass();
      }

      public override object CreateInstance()
      {
        object result = new TRSCustomChartLabel();
        return result;
      }

      public CustomLabelMetaClass()
        : base()
      {
        FInstanceTypeHandle = typeof(TRSCustomChartLabel).TypeHandle;
        FClassParent = TRSChartGraphic.GraphicMetaClass.Instance;
      }
    }

  }
}
