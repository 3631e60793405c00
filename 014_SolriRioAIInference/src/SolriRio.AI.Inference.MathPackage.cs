/*
 * Provides three expression functions (square root, product of many numbers and reseeding of the
 * random generator) and a package class that registers them together with the other math
 * functions. Each function class overrides Call, which resolves argument expressions against the
 * TIEContext and replaces Result with the computed value. Each also overrides InitMetaData, which
 * loads its display name and description from resource strings keyed to MathPackage and sets its
 * argument limits. Each nested MetaClass keeps a static Instance that records the instance type
 * and parent metaclass and creates new objects, unnamed or named. Static constructors force
 * MathPackage to initialize before any of these classes is used.
 */
namespace SolriRio.AI.Inference
{
  using System;
  using Borland.Delphi;
  using Borland.Delphi.Units;
  using System.Runtime.InteropServices;
  using System.ComponentModel;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using SolriRio.AI.Inference.Units;

  /// <summary>
  /// Square root of a single numeric argument; Call reads FunCall[0] without checking the count and
  /// relies on the one-argument limit set in InitMetaData.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.MathPackage")]
  public class TSqrtFunction
    : TIEUserFunction
  {
    protected internal override void Call(
      [In] IFunCall FunCall,
      TIEContext Context,
      ref IIEValue Result
    )
    {
      base.Call(FunCall, Context, ref Result);
      // The argument is resolved in the caller's context and read as a numeric value, so integer
      // and float inputs both go through System.Sqrt, and a fresh TIEValue replaces whatever
      // Result held after the base call.
      Result = new TIEValue(
        System.Sqrt(FunCall[0].Resolve(Context).AsNumeric)
      );
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      // FunctionName must be loaded before Comment is built, because the format call below inserts
      // it after the resource description.
      FunctionName = System.LoadResString(
        typeof(MathPackage),
        "SolriRio.AI.Inference.MathPackage:SqrtFunctionName"
      );
      Comment = SysUtils.Format(
        IEConsts.CommentFormat,
        new object[] {
          System.LoadResString(
            typeof(MathPackage),
            "SolriRio.AI.Inference.MathPackage:SqrtComment"
          ),
          FunctionName
        }
      );
      // Usage text for the argument list; the matching limits are set by the two calls after it.
      ArgumentString = " <numeric-expression>";
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    /// <summary>
    /// Class-reference object for TSqrtFunction: it names the instance type, links to the
    /// TIEUserFunction metaclass as its parent and creates instances either unnamed or with a given
    /// name.
    /// </summary>
    [CLSCompliant(false), ComVisible(false)]
    public class MetaClass
      : TIEUserFunction.MetaClass
    {
      public static MetaClass Instance;

      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TSqrtFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaClass()
      {
        // The shared Instance exists before the outer class constructor is forced to run, so first
        // use of this metaclass also initializes TSqrtFunction and, through it, MathPackage.
        Instance = new MetaClass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // TSqrtFunction
          typeof(TSqrtFunction).TypeHandle
        );
      }

      public override object __n44d8890f883820620ec58307
        ()
      {
        return new TSqrtFunction();
      }

      public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
      {
        return new TSqrtFunction(AName);
      }
    }

    /// <summary>
    /// Runs the MathPackage class constructor whenever TSqrtFunction is first initialized.
    /// </summary>
    static TSqrtFunction()
    {
      // TSqrtFunction
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // MathPackage
          typeof(MathPackage).TypeHandle
        );
    }

    public TSqrtFunction()
    {
    }

    public TSqrtFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }

  /// <summary>
  /// Multiplies one or more numeric arguments; the result is a float when any argument is a float,
  /// otherwise an integer that must fit in 32 bits.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.MathPackage")]
  public class TTimesFunction
    : TIEUserFunction
  {
    protected internal override void Call(
      [In] IFunCall FunCall,
      TIEContext Context,
      ref IIEValue Result
    )
    {
      // Product accumulates as a double even for integer arguments, so an integer product too
      // large for int is caught by the range check after rounding rather than wrapping.
      double Product;
      int P;
      long Rounded;

      base.Call(FunCall, Context, ref Result);
      Result = new TIEValue();
      // Starts at 1, the multiplicative identity, so a single argument yields itself.
      Product = 1;
      for (P = 0; P < FunCall.ArgumentCount; P++)
      {
        IIEValue At = FunCall[P].Resolve(Context);
        Product = Product * At.AsNumeric;
        // A running product that reaches infinity or NaN, such as 1e200 times 1e200, ends the call
        // with OverflowException before later arguments are resolved.
        if (double.IsInfinity(Product) || double.IsNaN(Product))
          throw new OverflowException();

        // Writing the running product as a float here is what the DType test after the loop reads
        // to pick float output; the final product is written again there.
        if (At.DType == TIEType.dtFloat)
          Result.AsFloat = Product;
      }

      if (Result.DType == TIEType.dtFloat)
        Result.AsFloat = Product;
      else
      {
        // With only integer arguments the double is rounded to a long and range-checked: 100000
        // times 100000 gives 10000000000, above int.MaxValue, so the call throws the object
        // returned by System.__na1153d6ed83f190856326b55 instead of storing a truncated int.
        Rounded = System.Round(Product);
        if (Rounded < int.MinValue || Rounded > int.MaxValue)
          throw (global::System.Exception)System.__na1153d6ed83f190856326b55();
        Result.AsInteger = (int)Rounded;
      }
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = System.LoadResString(
        typeof(MathPackage),
        "SolriRio.AI.Inference.MathPackage:TimesFunctionName"
      );
      Comment = SysUtils.Format(
        IEConsts.CommentFormat,
        new object[] {
          System.LoadResString(
            typeof(MathPackage),
            "SolriRio.AI.Inference.MathPackage:TimesComment"
          ),
          FunctionName
        }
      );
      // The trailing plus marks one or more arguments; no count limits are set here.
      ArgumentString = " <numeric-expression>+";
    }

    [ComVisible(false), CLSCompliant(false)]
    public class MetaClass
      : TIEUserFunction.MetaClass
    {
      public static MetaClass Instance;

      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TTimesFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaClass()
      {
        Instance = new MetaClass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // TTimesFunction
          typeof(TTimesFunction).TypeHandle
        );
      }

      public override object __n44d8890f883820620ec58307
        ()
      {
        return new TTimesFunction();
      }

      public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
      {
        return new TTimesFunction(AName);
      }
    }

    static TTimesFunction()
    {
      // TTimesFunction
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // MathPackage
          typeof(MathPackage).TypeHandle
        );
    }

    public TTimesFunction()
    {
    }

    public TTimesFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }

  /// <summary>
  /// Reseeds the random generator, from System.Randomize when called with no argument or from the
  /// integer value of its one argument, and returns true in both cases.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.MathPackage")]
  public class TRandomizeFunction
    : TIEUserFunction
  {
    protected internal override void Call(
      [In] IFunCall FunCall,
      TIEContext Context,
      ref IIEValue Result
    )
    {
      base.Call(FunCall, Context, ref Result);
      // System.RandSeed is global runtime state, so a fixed seed set here makes later draws from
      // that generator repeat the same sequence until it is reseeded.
      if (FunCall.ArgumentCount == 0)
        System.Randomize();
      else
        System.RandSeed = FunCall[0].Resolve(Context).AsInteger;

      // The call exists for its side effect; the shared true constant is returned whichever branch
      // ran.
      Result = IEValue.FCTrue;
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = System.LoadResString(
        typeof(MathPackage),
        "SolriRio.AI.Inference.MathPackage:RandomizeFunctionName"
      );
      Comment = SysUtils.Format(
        IEConsts.CommentFormat,
        new object[] {
          System.LoadResString(
            typeof(MathPackage),
            "SolriRio.AI.Inference.MathPackage:RandomizeFunctionComment"
          ),
          FunctionName
        }
      );
      ArgumentString = " [<seed-integer-expression> ]";
      // Zero or one argument, matching the optional seed shown in ArgumentString.
      SetMaxArgumentCount(1);
      SetMinArgumentCount(0);
    }

    [ComVisible(false), CLSCompliant(false)]
    public class MetaClass
      : TIEUserFunction.MetaClass
    {
      public static MetaClass Instance;

      public MetaClass()
      {
        FInstanceTypeHandle = typeof(
          TRandomizeFunction
        ).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaClass()
      {
        Instance = new MetaClass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // TRandomizeFunction
          typeof(TRandomizeFunction).TypeHandle
        );
      }

      public override object __n44d8890f883820620ec58307
        ()
      {
        return new TRandomizeFunction();
      }

      public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
      {
        return new TRandomizeFunction(AName);
      }
    }

    static TRandomizeFunction()
    {
      // TRandomizeFunction
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // MathPackage
          typeof(MathPackage).TypeHandle
        );
    }

    public TRandomizeFunction()
    {
    }

    public TRandomizeFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }

  /// <summary>
  /// Package that groups the math functions; CreateFunctions fills its Functions list, and the
  /// metaclass builds the package from an owning component.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.MathPackage")]
  public class TMathPackage
    : TUserPackage
  {
    protected internal override void CreateFunctions()
    {
      // The base registration runs first, then one fresh instance of each of the twenty-one math
      // functions below is appended, three of them defined above.
      base.CreateFunctions();
      Functions.Add(new TAbsFunction());
      Functions.Add(new TIntegerDivideFunction());
      Functions.Add(new TDivideFunction());
      Functions.Add(new TExpFunction());
      Functions.Add(new TExptFunction());
      Functions.Add(new TFloatFunction());
      Functions.Add(new TIntegerFunction());
      Functions.Add(new TLogFunction());
      Functions.Add(new TLog10Function());
      Functions.Add(new TMaxFunction());
      Functions.Add(new TMinFunction());
      Functions.Add(new TMinusFunction());
      Functions.Add(new TModFunction());
      Functions.Add(new TPiFunction());
      Functions.Add(new TPlusFunction());
      Functions.Add(new TRandomFunction());
      Functions.Add(new TRandomizeFunction());
      Functions.Add(new TRoundFunction());
      Functions.Add(new TSeedFunction());
      Functions.Add(new TSqrtFunction());
      Functions.Add(new TTimesFunction());
    }

    static TMathPackage()
    {
      // TMathPackage
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // MathPackage
          typeof(MathPackage).TypeHandle
        );
    }

    public TMathPackage(Component AOwner)
      : base(AOwner)
    {
    }

    [ComVisible(false), CLSCompliant(false)]
    public class MetaClass
      : TUserPackage.MetaClass
    {
      public static MetaClass Instance;

      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TMathPackage).TypeHandle;
        FClassParent = TUserPackage.MetaClass.Instance;
      }

      static MetaClass()
      {
        Instance = new MetaClass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // TMathPackage
          typeof(TMathPackage).TypeHandle
        );
      }

      /// <summary>
      /// Builds the package for the given owner, the only constructor this class offers.
      /// </summary>
      public override object __n44d8890f883820620ec58307(Component AOwner)
      {
        return new TMathPackage(AOwner);
      }
    }
  }
}
