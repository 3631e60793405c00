/*
 * Defines functions that scripts of an inference engine can call, plus a package that registers
 * the object-related ones. The object functions write a published property by run-time type
 * information, look up a registered class by name, and test whether an object is an instance of a
 * class. The trigonometry functions compute inverse and inverse-hyperbolic values, and several
 * turn an infinite or NaN intermediate result into an OverflowException. Every function class
 * follows the same pattern: Call resolves its arguments against the TIEContext and stores a value
 * in Result, and InitMetaData sets the name, comment, argument help and an exact argument count.
 * Each static constructor forces its unit's type initializer to run before the class is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Classes = Borland.Vcl.Units.Classes;
using SysUtils = Borland.Vcl.Units.SysUtils;
using TypInfo = Borland.Vcl.Units.TypInfo;
using SolriRio.Common;
using SolriRio.AI.FuzzyLogic;

namespace SolriRio.AI.Inference
{
  /// <summary>
  /// Script function that assigns a published property of an object and returns a true or false
  /// value.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.ObjectPackage")]
  public class TSetPropertyFunction : TIEUserFunction
  {
    /// <summary>
    /// Arguments are resolved lazily and in order (object, then property name, then value), so a
    /// failed check stops evaluation before the later arguments are resolved.
    /// </summary>
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      // The base call runs first, and Result is then replaced on the next line, so anything the
      // base writes to Result does not survive.
      base.Call(FunCall, Context, ref Result);
      Result = new TIEValue();
      object xobj = FunCall[0].Resolve(Context).AsObject;
      // A null object, or one whose type has no class info, yields false without resolving the
      // property name or the value.
      if ((xobj == null) || (TObjectHelper.ClassInfo(xobj.GetType()) == null)) Result = SolriRio.AI.Inference.Units.IEValue.FCFalse;
      else
      {
        string xpropName = FunCall[1].Resolve(Context).AsString;
        // A name that is not a published property of the object yields false, and the value
        // argument is never resolved.
        if (!TypInfo.IsPublishedProp(xobj, xpropName)) Result = SolriRio.AI.Inference.Units.IEValue.FCFalse;
        else
        {
          // The property's type kind decides which accessor reads the value argument (AsInteger,
          // AsString, AsFloat or AsObject).
          TTypeKind xk = TypInfo.PropType(xobj, xpropName);
          switch (xk)
          {
            // Both 32-bit and 64-bit integer properties are read through AsInteger and passed as a
            // boxed object.
            case TTypeKind.tkInteger: 
            case TTypeKind.tkInt64: 
              Object VarTemp0 = FunCall[2].Resolve(Context).AsInteger;
              TypInfo.SetPropValue(xobj, xpropName, VarTemp0 );
              break;
            
            // Character, enumeration, set and all string kinds receive the value as text, and
            // SetPropValue has to interpret that text for the property's kind.
            case TTypeKind.tkChar: 
            case TTypeKind.tkEnumeration: 
            case TTypeKind.tkString: 
            case TTypeKind.tkSet: 
            case TTypeKind.tkWChar: 
            case TTypeKind.tkLString: 
            case TTypeKind.tkWString: 
              Object VarTemp1 = FunCall[2].Resolve(Context).AsString;
              TypInfo.SetPropValue(xobj, xpropName, VarTemp1 );
              break;
            
            case TTypeKind.tkFloat: 
              Object VarTemp2 = FunCall[2].Resolve(Context).AsFloat;
              TypInfo.SetPropValue(xobj, xpropName, VarTemp2 );
              break;
            
            case TTypeKind.tkClass: 
              // The object reference is stored as the property's object value.
              TypInfo.SetObjectProp(xobj, xpropName, FunCall[2].Resolve(Context).AsObject);
              break;
            
            // For a method-type property nothing is written and the value argument is not
            // resolved, yet control still reaches the true result below.
            case TTypeKind.tkMethod: 
              break;
            
            default: 
              // Any other type kind raises an exception whose message includes the kind's name
              // from GetEnumName, so the call ends without assigning a result.
              throw ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.ClassTypeInfo(typeof(System.Exception)), Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SInvalidPropertyType"), new object[] { TypInfo.GetEnumName(typeof(TTypeKind), (int)xk) });
          }
          // Reached after any of the writes above succeeds, or after the method-kind case.
          Result = SolriRio.AI.Inference.Units.IEValue.FCTrue;
        }
      }
    }

    /// <summary>
    /// Sets the script-visible metadata. The name is loaded from a resource string, and the comment
    /// is built from CommentFormat, the resource comment and that name.
    /// </summary>
    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), "SolriRio.AI.Inference.ObjectPackage:SetPropertyFunctionName");
      String xComment = SolriRio.AI.Inference.Units.IEConsts.CommentFormat;
      Object[] VarTemp3 = new Object[2] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), "SolriRio.AI.Inference.ObjectPackage:SetPropertyComment"), FunctionName};
      // CommentFormat gets the resource comment as its first argument and FunctionName as its
      // second, so FunctionName must be assigned before this line.
      xComment = SysUtils.Format( xComment, VarTemp3);
      Comment = xComment;
      // Lists the three arguments in the order in which Call reads them.
      ArgumentString = " <TObject-expression> <property-name> <expression>";
      // The maximum and minimum are both 3, so a call must supply exactly three arguments.
      SetMaxArgumentCount(3);
      SetMinArgumentCount(3);
    }

    /// <summary>
    /// Runs the ObjectPackage unit's type initializer before this class is first used, so the
    /// unit's state is ready when the class needs it.
    /// </summary>
    static TSetPropertyFunction()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.ObjectPackage).TypeHandle);
    }

    public TSetPropertyFunction() : 
        base()
    {
    }

    /// <summary>
    /// Passes the given name to the base constructor, unlike the parameterless form.
    /// </summary>
    public TSetPropertyFunction([TIEName] string AName) : 
        base(AName)
    {
    }
  }

  /// <summary>
  /// Script function that returns a class reference found by its registered name.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.ObjectPackage")]
  public class TGetClassFunction : TIEUserFunction
  {
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      Result = new TIEValue();
      // The single argument is resolved as a string and looked up with Classes.FindClass, which
      // only finds classes registered with the class registry.
      Result.AsClass = Classes.FindClass(FunCall[0].Resolve(Context).AsString);
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), "SolriRio.AI.Inference.ObjectPackage:GetClassFunctionName");
      String xComment = SolriRio.AI.Inference.Units.IEConsts.CommentFormat;
      Object[] VarTemp4 = new Object[2] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), "SolriRio.AI.Inference.ObjectPackage:GetClassComment"), FunctionName};
      xComment = SysUtils.Format( xComment, VarTemp4);
      Comment = xComment;
      // Exactly one argument, the class name, enforced by the equal maximum and minimum below.
      ArgumentString = " <class-name>";
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    static TGetClassFunction()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.ObjectPackage).TypeHandle);
    }

    public TGetClassFunction() : 
        base()
    {
    }

    public TGetClassFunction([TIEName] string AName) : 
        base(AName)
    {
    }
  }

  /// <summary>
  /// Script function that tests whether an object belongs to a class or to any class derived from
  /// it.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.ObjectPackage")]
  public class TIsClassFunction : TIEUserFunction
  {
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      // The class argument (index 1) is resolved before the object argument (index 0).
      // IsInstanceOfType is true for the class itself and for its descendants, and false for a
      // null object. Example: an object of a subclass tested against its base class yields true.
      if (FunCall[1].Resolve(Context).AsClass.InstanceType().IsInstanceOfType(FunCall[0].Resolve(Context).AsObject)) Result = SolriRio.AI.Inference.Units.IEValue.FCTrue; else Result = SolriRio.AI.Inference.Units.IEValue.FCFalse;
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), "SolriRio.AI.Inference.ObjectPackage:IsClassFunctionName");
      String xComment = SolriRio.AI.Inference.Units.IEConsts.CommentFormat;
      Object[] VarTemp5 = new Object[2] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), "SolriRio.AI.Inference.ObjectPackage:IsClassComment"), FunctionName};
      xComment = SysUtils.Format( xComment, VarTemp5);
      Comment = xComment;
      // Object first, class second, matching the indexes Call reads.
      ArgumentString = " <TObject-expression> <TClass-expression>";
      SetMaxArgumentCount(2);
      SetMinArgumentCount(2);
    }

    static TIsClassFunction()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.ObjectPackage).TypeHandle);
    }

    public TIsClassFunction() : 
        base()
    {
    }

    public TIsClassFunction([TIEName] string AName) : 
        base(AName)
    {
    }
  }

  /// <summary>
  /// Package component that fills its function list with the object-handling script functions.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.ObjectPackage")]
  public class TObjectPackage : TUserPackage
  {
    /// <summary>The package's class reference (the design-time palette registers it).</summary>
    [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
    public class MetaTObjectPackage : TUserPackage.MetaClass
    {
      /// <summary>
      /// Shared instance of this class reference.
      /// </summary>
      public static MetaTObjectPackage Instance = new MetaTObjectPackage();
      /// <summary>
      /// Records TObjectPackage's type handle and links to TUserPackage's class reference as its
      /// parent.
      /// </summary>
      public MetaTObjectPackage() { FInstanceTypeHandle = typeof(TObjectPackage).TypeHandle; FClassParent = TUserPackage.MetaClass.Instance; }
      /// <summary>
      /// Builds a new TObjectPackage owned by the given component.
      /// </summary>
      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) => new TObjectPackage(AOwner);
    }

    /// <summary>
    /// The base functions are added first, then eleven function objects in this fixed order, each
    /// made with its parameterless constructor.
    /// </summary>
    protected internal override void CreateFunctions()
    {
      base.CreateFunctions();
      Functions.Add(new TCreateComponentFunction());
      Functions.Add(new TCreateObjectFunction());
      Functions.Add(new TExecuteActionFunction());
      Functions.Add(new TFreeObjectFunction());
      Functions.Add(new TGetComponentFunction());
      Functions.Add(new TGetComponentsFunction());
      Functions.Add(new TGetPropertyFunction());
      Functions.Add(new TGetPropertiesFunction());
      Functions.Add(new TSetPropertyFunction());
      Functions.Add(new TGetClassFunction());
      Functions.Add(new TIsClassFunction());
    }

    static TObjectPackage()
    {
      // Same forced unit initialization as the function classes of the ObjectPackage unit.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.ObjectPackage).TypeHandle);
    }

    public TObjectPackage(Component AOwner) : 
        base(AOwner)
    {
    }
  }

  /// <summary>
  /// Script function returning the arc cosine of its single numeric argument.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.TrigonometryPackage")]
  public class TACosFunction : TIEUserFunction
  {
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      // The argument is read through AsNumeric and passed straight to Math.ArcCos, with no range
      // check here.
      Result = new TIEValue(Borland.Vcl.Units.Math.ArcCos(FunCall[0].Resolve(Context).AsNumeric));
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:ACosFunctionName");
      String xComment = SolriRio.AI.Inference.Units.IEConsts.CommentFormat;
      Object[] VarTemp6 = new Object[2] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:ACosComment"), FunctionName};
      xComment = SysUtils.Format( xComment, VarTemp6);
      Comment = xComment;
      ArgumentString = " <numeric-expression>";
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    static TACosFunction()
    {
      // The trigonometry classes force the TrigonometryPackage unit's initializer, matching their
      // unit-name attribute, not the ObjectPackage unit.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
    }

    public TACosFunction() : 
        base()
    {
    }

    public TACosFunction([TIEName] string AName) : 
        base(AName)
    {
    }
  }

  /// <summary>
  /// Script function returning the inverse hyperbolic cosine of its numeric argument through
  /// Math.ArcCosh.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.TrigonometryPackage")]
  public class TACosHFunction : TIEUserFunction
  {
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      Result = new TIEValue(Borland.Vcl.Units.Math.ArcCosh(FunCall[0].Resolve(Context).AsNumeric));
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:ACosHFunctionName");
      String xComment = SolriRio.AI.Inference.Units.IEConsts.CommentFormat;
      Object[] VarTemp7 = new Object[2] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:ACosHComment"), FunctionName};
      xComment = SysUtils.Format( xComment, VarTemp7);
      Comment = xComment;
      ArgumentString = " <numeric-expression>";
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    static TACosHFunction()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
    }

    public TACosHFunction() : 
        base()
    {
    }

    public TACosHFunction([TIEName] string AName) : 
        base(AName)
    {
    }
  }

  /// <summary>
  /// Script function for the inverse cotangent, computed as pi/2 minus the arctangent, so results
  /// lie between 0 and pi.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.TrigonometryPackage")]
  public class TACotFunction : TIEUserFunction
  {
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      double xx;
      // Example: x = 1 gives pi/2 - pi/4 ≈ 0.785, and x = 0 gives pi/2. An infinite or NaN result,
      // such as one from a NaN argument, raises OverflowException instead of being stored.
      Result = new TIEValue(!Double.IsInfinity(xx = System.Math.PI / 2d - Borland.Delphi.Units.System.ArcTan(FunCall[0].Resolve(Context).AsNumeric)) && !Double.IsNaN(xx) ? xx : throw new OverflowException());
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:ACotFunctionName");
      String xComment = SolriRio.AI.Inference.Units.IEConsts.CommentFormat;
      Object[] VarTemp8 = new Object[2] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:ACotComment"), FunctionName};
      xComment = SysUtils.Format( xComment, VarTemp8);
      Comment = xComment;
      ArgumentString = " <numeric-expression>";
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    static TACotFunction()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
    }

    public TACotFunction() : 
        base()
    {
    }

    public TACotFunction([TIEName] string AName) : 
        base(AName)
    {
    }
  }

  /// <summary>
  /// Script function for the inverse hyperbolic cotangent, computed as ln((1 + x) / (x - 1)) / 2.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.TrigonometryPackage")]
  public class TACotHFunction : TIEUserFunction
  {
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      double xnumeric = FunCall[0].Resolve(Context).AsNumeric;
      double xx;
      // Both the ratio and the final value are checked for infinity and NaN. Example: x = 3 gives
      // 4 / 2 = 2, then ln 2 / 2 ≈ 0.3466. x = 1 makes the ratio infinite and raises
      // OverflowException.
      double xx_ = !Double.IsInfinity(xx = Borland.Delphi.Units.System.Ln(!Double.IsInfinity(xx = (1d + xnumeric) / (xnumeric - 1d)) && !Double.IsNaN(xx) ? xx : throw new OverflowException()) / 2d) && !Double.IsNaN(xx) ? xx : throw new OverflowException();
      Result = new TIEValue(xx_);
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:ACotHFunctionName");
      String xComment = SolriRio.AI.Inference.Units.IEConsts.CommentFormat;
      Object[] VarTemp9 = new Object[2] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:ACotHComment"), FunctionName};
      xComment = SysUtils.Format( xComment, VarTemp9);
      Comment = xComment;
      ArgumentString = " <numeric-expression>";
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    static TACotHFunction()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
    }

    public TACotHFunction() : 
        base()
    {
    }

    public TACotHFunction([TIEName] string AName) : 
        base(AName)
    {
    }
  }

  /// <summary>
  /// Script function for the inverse cosecant, computed from the arc sine of 1/|x| and then shifted
  /// by pi for negative input.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.TrigonometryPackage")]
  public class TACscFunction : TIEUserFunction
  {
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      double xnumeric = FunCall[0].Resolve(Context).AsNumeric;
      double xx, xx_;
      // The absolute value is taken first, so ArcSin always receives a non-negative value. x = 0
      // makes 1/|x| infinite, and that raises OverflowException before ArcSin is called.
      Result = new TIEValue(Borland.Vcl.Units.Math.ArcSin(!Double.IsInfinity(xx_ = 1d / (!Double.IsInfinity(xx = System.Math.Abs(xnumeric)) && !Double.IsNaN(xx) ? xx : throw new OverflowException())) && !Double.IsNaN(xx_) ? xx_ : throw new OverflowException()));
      double xx__;
      // Negative arguments get pi added. Example: x = 2 gives ArcSin(0.5) ≈ 0.5236, and x = -2
      // gives 0.5236 + pi ≈ 3.6652.
      if (xnumeric < 0f) Result.AsFloat = !Double.IsInfinity(xx__ = Result.AsFloat + System.Math.PI) && !Double.IsNaN(xx__) ? xx__ : throw new OverflowException();
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:ACscFunctionName");
      String xComment = SolriRio.AI.Inference.Units.IEConsts.CommentFormat;
      Object[] VarTemp10 = new Object[2] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:ACscComment"), FunctionName};
      xComment = SysUtils.Format( xComment, VarTemp10);
      Comment = xComment;
      ArgumentString = " <numeric-expression>";
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    static TACscFunction()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
    }

    public TACscFunction() : 
        base()
    {
    }

    public TACscFunction([TIEName] string AName) : 
        base(AName)
    {
    }
  }

  /// <summary>
  /// Script function for the inverse hyperbolic cosecant, computed as ln(1/x + sqrt(1/x² + 1)).
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.TrigonometryPackage")]
  public class TACscHFunction : TIEUserFunction
  {
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      double xnumeric = FunCall[0].Resolve(Context).AsNumeric;
      // A ref local that aliases Result, so assigning xResult below writes directly into the
      // caller's value.
      ref IIEValue xResult = ref Result;
      // x1 and x2 both hold 1/x. They are not checked here, but an infinite 1/x (from x = 0) makes
      // the sum under the square root infinite, and that raises OverflowException.
      double x1 = 1d / xnumeric;
      double x2 = 1d / xnumeric;
      double xx, xx_;
      // Example: x = 1 gives ln(1 + sqrt 2) = ln 2.4142 ≈ 0.8814, and x = -1 gives ln(-1 + sqrt 2)
      // ≈ -0.8814, so the sign follows the argument.
      xResult = new TIEValue(Borland.Delphi.Units.System.Ln(!Double.IsInfinity(xx_ = x1 + Borland.Delphi.Units.System.Sqrt(!Double.IsInfinity(xx = x2 * x2 + 1d) && !Double.IsNaN(xx) ? xx : throw new OverflowException())) && !Double.IsNaN(xx_) ? xx_ : throw new OverflowException()));
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:ACschFunctionName");
      String xComment = SolriRio.AI.Inference.Units.IEConsts.CommentFormat;
      Object[] VarTemp11 = new Object[2] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:ACschComment"), FunctionName};
      xComment = SysUtils.Format( xComment, VarTemp11);
      Comment = xComment;
      ArgumentString = " <numeric-expression>";
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    static TACscHFunction()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
    }

    public TACscHFunction() : 
        base()
    {
    }

    public TACscHFunction([TIEName] string AName) : 
        base(AName)
    {
    }
  }

  /// <summary>
  /// Script function for the inverse secant, computed from the arc cosine of 1/|x| and then shifted
  /// by pi for negative input.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.TrigonometryPackage")]
  public class TASecFunction : TIEUserFunction
  {
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      double xnumeric = FunCall[0].Resolve(Context).AsNumeric;
      double xx, xx_;
      // As in the cosecant function, x = 0 makes 1/|x| infinite and raises OverflowException
      // before ArcCos is reached.
      Result = new TIEValue(Borland.Vcl.Units.Math.ArcCos(!Double.IsInfinity(xx_ = 1d / (!Double.IsInfinity(xx = System.Math.Abs(xnumeric)) && !Double.IsNaN(xx) ? xx : throw new OverflowException())) && !Double.IsNaN(xx_) ? xx_ : throw new OverflowException()));
      double xx__;
      // Example: x = 2 gives ArcCos(0.5) ≈ 1.0472, and x = -2 adds pi to give ≈ 4.1888. A
      // non-finite sum raises OverflowException.
      if (xnumeric < 0f) Result.AsFloat = !Double.IsInfinity(xx__ = Result.AsFloat + System.Math.PI) && !Double.IsNaN(xx__) ? xx__ : throw new OverflowException();
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:ASecFunctionName");
      String xComment = SolriRio.AI.Inference.Units.IEConsts.CommentFormat;
      Object[] VarTemp12 = new Object[2] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:ASecComment"), FunctionName};
      xComment = SysUtils.Format( xComment, VarTemp12);
      Comment = xComment;
      ArgumentString = " <numeric-expression>";
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    static TASecFunction()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
    }

    public TASecFunction() : 
        base()
    {
    }

    public TASecFunction([TIEName] string AName) : 
        base(AName)
    {
    }
  }
}
