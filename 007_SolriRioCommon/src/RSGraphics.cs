/*
 * Models a mutable integer rectangle that reports changes through a single OnChange handler, plus
 * two subclasses that expose chosen edges to designers. All edge and size properties go through
 * GetSize and SetSize, keyed by an index from 0 to 5. Each mutator writes FBoundsRect directly and
 * then calls Change once. Persistence and object-model members forward to TPersistentHelper and
 * TObjectHelper. Each nested __Class supplies a class-reference object whose Create builds a new
 * instance, and the static constructors force the RSGraphics unit's static initialization before
 * these types are used.
 */
using System ;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
using Borland.Delphi.System ;
using Borland.Delphi.Windows;
using SolriRio.Common.Units;
using SolriRio.Common;


namespace SolriRio.Common
{
  public partial class TRSCustomRect:MarshalByRefObject, Borland.Vcl.IPersistent
  {
    /// <summary>
    /// Invokes OnChange with this rectangle as sender, and does nothing when no handler is set.
    /// Mutators call it only after writing FBoundsRect, so handlers see the updated bounds.
    /// </summary>
    protected internal virtual void Change()
    {
      if (FOnChange != null)
      FOnChange.Invoke(this);
    }

    /// <summary>
    /// Index 0 to 3 returns Left, Top, Right and Bottom, index 4 returns Bottom minus Top, and any
    /// other index, including 5, returns Right minus Left. For bounds (10, 20, 50, 60), Height is
    /// 60 - 20 = 40 and Width is 50 - 10 = 40. The checked subtraction throws OverflowException
    /// instead of wrapping.
    /// </summary>
    protected internal virtual int GetSize(int Index)
    {
      switch (Index)
      {
        case 0 :
        {
          Borland.Vcl.TRect tempVarreturn = BoundsRect;
          return tempVarreturn.Left;
        }
        case 1 :
        {
          Borland.Vcl.TRect tempVarreturn = BoundsRect;
          return tempVarreturn.Top;
        }
        case 2 :
        {
          Borland.Vcl.TRect tempVarreturn = BoundsRect;
          return tempVarreturn.Right;
        }
        case 3 :
        {
          Borland.Vcl.TRect tempVarreturn = BoundsRect;
          return tempVarreturn.Bottom;
        }
        case 4 :
        {
          Borland.Vcl.TRect tempVarreturn = BoundsRect;
          int tempVarfieldsubexpression = tempVarreturn.Bottom;
          Borland.Vcl.TRect tempVarreturn2 = BoundsRect;
          return checked(tempVarfieldsubexpression - tempVarreturn2.Top);
        }
        default :
        {
          return checked(BoundsRect.Right-BoundsRect.Left);
        }
      }
    }

    protected internal virtual void SetSize(int Index, int Value)
    {
      // When the value already matches, both the write and the notification are skipped, so
      // assigning an unchanged property fires no OnChange.
      if (Value != GetSize(Index))
      {
        switch (Index)
        {
          case 0 :
            FBoundsRect.Left = Value;
            break;
          case 1 :
            FBoundsRect.Top = Value;
            break;
          case 2 :
            FBoundsRect.Right = Value;
            break;
          case 3 :
            FBoundsRect.Bottom = Value;
            break;
          // Height keeps Top fixed and moves Bottom: with Top at 20, setting Height to 30 gives
          // Bottom 50.
          case 4 :
          {
            Borland.Vcl.TRect TempbX = FBoundsRect;
            Borland.Vcl.TRect tempVarrecordsubexpression = BoundsRect;
            TempbX.Bottom = checked(tempVarrecordsubexpression.Top + Value);FBoundsRect = TempbX;
            break;
          }
          // Any index outside 0 to 4 is treated as Width, which keeps Left fixed and sets Right to
          // Left plus Value.
          default :
          {
            FBoundsRect.Right = checked(BoundsRect.Left + Value);
            break;
          }
        }
        Change();
      }
    }

    /// <summary>
    /// Replaces the whole rectangle and fires Change even when the new bounds equal the old ones.
    /// </summary>
    protected internal virtual void SetBoundsRect([In] Borland.Vcl.TRect Value)
    {
      FBoundsRect = Value;
      Change();
    }

    /// <summary>
    /// Copies bounds from another TRSCustomRect and notifies; any other source is handed to
    /// TPersistentHelper.Assign.
    /// </summary>
    public virtual void Assign(MarshalByRefObject Source)
    {
      if (Source is TRSCustomRect)
      {
        FBoundsRect = (Source as TRSCustomRect).BoundsRect;
        Change();
      }
      else
      TPersistentHelper.Assign(this, Source);
    }

    /// <summary>
    /// Moves the top-left corner while keeping width and height. Right and Bottom are computed
    /// before Left and Top are overwritten because they read the old edges: bounds (10, 20, 50, 60)
    /// moved to (0, 0) become (0, 0, 40, 40). Moving to the current corner returns without
    /// notifying.
    /// </summary>
    public virtual void MoveTo(int X, int Y)
    {
      if (((X == BoundsRect.Left) && (Y == BoundsRect.Top)))
      {
        return;
      }
      FBoundsRect.Right = checked(X+FBoundsRect.Right-FBoundsRect.Left);
      FBoundsRect.Left = X;
      FBoundsRect.Bottom = checked(Y+FBoundsRect.Bottom-FBoundsRect.Top);
      FBoundsRect.Top = Y;
      Change();
    }

    /// <summary>
    /// Shifts both edges of an axis by its offset, and notifies only when at least one offset is
    /// nonzero; an edge that overflows throws from the checked addition.
    /// </summary>
    public virtual void Translate(int DX, int DY)
    {
      if (DX != 0)
      {
        FBoundsRect.Left = checked(FBoundsRect.Left+DX);
        FBoundsRect.Right = checked(FBoundsRect.Right+DX);
      }
      if (DY != 0)
      {
        FBoundsRect.Top = checked(FBoundsRect.Top+DY);
        FBoundsRect.Bottom = checked(FBoundsRect.Bottom+DY);
      }
      if (((DX != 0) || (DY != 0)))
      Change();
    }

    /// <summary>
    /// The new bounds come from HelperFunctions.ScaleRect applied to the current ones, and Change
    /// fires unconditionally.
    /// </summary>
    public virtual void Scale(int DX, int DY)
    {
      FBoundsRect = SolriRio.Common.Units.HelperFunctions.ScaleRect(BoundsRect, DX, DY);
      Change();
    }

    [BrowsableAttribute(false)]
    public Borland.Vcl.TRect BoundsRect { get { return FBoundsRect; } [param: In]set { SetBoundsRect(value); } }

    /// <summary>
    /// OnChange holds one handler rather than a multicast list. Adding replaces whatever handler is
    /// set, and removing clears it only when the given handler is the current one. The Synchronized
    /// accessors lock on the instance.
    /// </summary>
    [BrowsableAttribute(false)]
    public event Borland.Vcl.TNotifyEvent OnChange
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnChange(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        if (get_OnChange() == value)
        set_OnChange(null);
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnChange()
    {
      return FOnChange;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
    {
      FOnChange = Value;
    }

    /// <summary>
    /// Left through Width map to GetSize and SetSize indices 0 to 5 in declaration order, so every
    /// setter follows the skip-if-unchanged rule.
    /// </summary>
    [BrowsableAttribute(false)]
    public int Left { get { return GetSize(0); } [param: In]set { SetSize(0, value); } }

    [BrowsableAttribute(false)]
    public int Top { get { return GetSize(1); } [param: In]set { SetSize(1, value); } }

    [BrowsableAttribute(false)]
    public int Right { get { return GetSize(2); } [param: In]set { SetSize(2, value); } }

    [BrowsableAttribute(false)]
    public int Bottom { get { return GetSize(3); } [param: In]set { SetSize(3, value); } }

    [BrowsableAttribute(false)]
    public int Height { get { return GetSize(4); } [param: In]set { SetSize(4, value); } }

    [BrowsableAttribute(false)]
    public int Width { get { return GetSize(5); } [param: In]set { SetSize(5, value); } }
    protected internal virtual void AssignTo(MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }

    /// <summary>
    /// The explicit IPersistent members forward to protected virtual methods, so subclasses can
    /// override what callers reach through the interface.
    /// </summary>
    void Borland.Vcl.IPersistent.AssignTo(MarshalByRefObject Dest)
    {
      this.AssignTo(Dest);
    }

    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
    {
      TPersistentHelper.DefineProperties(this, Filer);
    }

    void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer)
    {
      this.DefineProperties(Filer);
    }

    protected internal virtual MarshalByRefObject GetOwner()
    {
      return TPersistentHelper.GetOwner(this);
    }

    MarshalByRefObject Borland.Vcl.IPersistent.GetOwner()
    {
      return this.GetOwner();
    }
    /// <summary>
    /// Hands the new instance to TPersistentHelper.Create for its persistent setup.
    /// </summary>
    public TRSCustomRect()
    {
      TPersistentHelper.Create(this);
    }

    public virtual string GetNamePath()
    {
      return TPersistentHelper.GetNamePath(this);
    }

    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
    {
      return TPersistentHelper.GetRootDesigner(this);
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    public TClass /* TClass of Object */ ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    /// <summary>
    /// These static class methods take the class-reference object as Self and forward to
    /// TObjectHelper.
    /// </summary>
    [Borland.Delphi.TMethodAttribute(4)]
    public static string ClassName(__Class Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    [Borland.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(__Class Self, string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    [Borland.Delphi.TMethodAttribute(4)]
    public static TClass ClassParent(__Class Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    [Borland.Delphi.TMethodAttribute(4)]
    public static Type ClassInfo(__Class Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    [Borland.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(__Class Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    [Borland.Delphi.TMethodAttribute(4)]
    public static MemberInfo MethodAddress(__Class Self, string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    [Borland.Delphi.TMethodAttribute(4)]
    public static string MethodName(__Class Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress(string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// RunClassConstructor ensures the RSGraphics unit's type initializer has run before this class
    /// is first used, and does nothing if it already ran.
    /// </summary>
    static TRSCustomRect()
    {
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSGraphics).TypeHandle);

    }
   [CLSCompliantAttribute(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
   public partial class __Class: TClass {
      /// <summary>
      /// Class-reference type for TRSCustomRect: the constructor records the instance type handle,
      /// and Create builds a new TRSCustomRect.
      /// </summary>
      public __Class () {
         FInstanceTypeHandle = typeof(TRSCustomRect).TypeHandle;
      }

      /// <summary>
      /// Runs once, so __DelphiClass holds one shared class-reference object, and it also forces
      /// TRSCustomRect's own static initialization.
      /// </summary>
      static __Class () {
         __DelphiClass = new TRSCustomRect.__Class();
         RuntimeHelpers.RunClassConstructor(typeof(TRSCustomRect).TypeHandle);
      }

      public virtual Object /* instancetype */ Create () {
         return new TRSCustomRect();
      }

   }

   }

  public partial class TRSObjectRect:TRSCustomRect
  {

    /// <summary>
    /// These redeclarations hide the inherited edge properties to make them browsable with
    /// DefaultValue 0. The accessors forward to the base properties, so notification and the
    /// skip-if-unchanged rule still apply. Code typed as TRSCustomRect still binds to the
    /// non-browsable base properties.
    /// </summary>
    [BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute(0)]
    public int Left { get { return base.Left; } [param: In]set { base.Left = value; } }

    [BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute(0)]
    public int Top { get { return base.Top; } [param: In]set { base.Top = value; } }

    [BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute(0)]
    public int Right { get { return base.Right; } [param: In]set { base.Right = value; } }

    [BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute(0)]
    public int Bottom { get { return base.Bottom; } [param: In]set { base.Bottom = value; } }
    static TRSObjectRect()
    {
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSGraphics).TypeHandle);

    }

    public TRSObjectRect()
    {
    }
   [CLSCompliantAttribute(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
   public partial class __Class : TRSCustomRect.__Class {
      public __Class () {
         FInstanceTypeHandle = typeof(TRSObjectRect).TypeHandle;
         // FClassParent points at the parent's shared class-reference object, so the
         // class-reference chain mirrors the inheritance chain.
         FClassParent = TRSCustomRect.__Class.__DelphiClass;
      }

      static __Class () {
         __DelphiClass = new TRSObjectRect.__Class();
         RuntimeHelpers.RunClassConstructor(typeof(TRSObjectRect).TypeHandle);
      }

      public virtual Object /* instancetype */ Create () {
         return new TRSObjectRect();
      }

   }

   }

  public partial class TObjectSize:TRSCustomRect
  {

    /// <summary>
    /// Works like TRSObjectRect but also exposes Height and Width.
    /// </summary>
    [BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute(0)]
    public int Left { get { return base.Left; } [param: In]set { base.Left = value; } }

    [BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute(0)]
    public int Top { get { return base.Top; } [param: In]set { base.Top = value; } }

    [BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute(0)]
    public int Right { get { return base.Right; } [param: In]set { base.Right = value; } }

    [BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute(0)]
    public int Bottom { get { return base.Bottom; } [param: In]set { base.Bottom = value; } }

    /// <summary>
    /// Setting Height or Width moves Bottom or Right while Top and Left stay fixed.
    /// </summary>
    [BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute(0)]
    public int Height { get { return base.Height; } [param: In]set { base.Height = value; } }

    [BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute(0)]
    public int Width { get { return base.Width; } [param: In]set { base.Width = value; } }
    static TObjectSize()
    {
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSGraphics).TypeHandle);

    }

    public TObjectSize()
    {
    }
   [CLSCompliantAttribute(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
   public partial class __Class : TRSCustomRect.__Class {
      public __Class () {
         FInstanceTypeHandle = typeof(TObjectSize).TypeHandle;
         FClassParent = TRSCustomRect.__Class.__DelphiClass;
      }

      static __Class () {
         __DelphiClass = new TObjectSize.__Class();
         RuntimeHelpers.RunClassConstructor(typeof(TObjectSize).TypeHandle);
      }

      public virtual Object /* instancetype */ Create () {
         return new TObjectSize();
      }

   }

   }
}
