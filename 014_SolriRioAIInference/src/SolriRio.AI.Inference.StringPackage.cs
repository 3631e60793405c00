/*
 * Implements eight string functions for the expression language: lower and upper case,
 * concatenation into a string or an atom, comparison, substring search, length and substring
 * extraction. Each class resolves its argument expressions against the TIEContext inside Call,
 * reads them as strings or integers, and replaces Result with a new TIEValue whose DType is set
 * explicitly, or copied from the argument in the two case functions. InitMetaData loads each name
 * and description from StringPackage resource strings and fixes argument counts for the
 * fixed-arity functions, while the two concatenations set no count. Nested MetaClass singletons
 * record the instance type and parent and create instances, and static constructors initialize
 * StringPackage before any of the classes is used.
 */
namespace SolriRio.AI.Inference
{
  using System;
  using Borland.Delphi;
  using Borland.Delphi.Units;
  using System.Runtime.InteropServices;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using SolriRio.AI.Inference.Units;

  /// <summary>
  /// Lower-cases one string or symbol argument and keeps the argument's type, so an atom stays an
  /// atom and a string stays a string.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.StringPackage")]
  public class TLowerCaseFunction
    : TIEUserFunction
  {
    protected internal override void Call(
      [In] IFunCall FunCall,
      TIEContext Context,
      ref IIEValue Result
    )
    {
      IIEValue Value;

      base.Call(FunCall, Context, ref Result);
      // Result briefly holds the resolved argument so its DType can be reused when the converted
      // value is built.
      Result = FunCall[0].Resolve(Context);
      Value = Result;
      // Example: an atom argument FooBar comes back as the atom foobar, because Value.DType is
      // passed through unchanged.
      Result = new TIEValue(SysUtils.LowerCase(Value.AsString), Value.DType);
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = System.LoadResString(
        typeof(StringPackage),
        "SolriRio.AI.Inference.StringPackage:LowerCaseFunctionName"
      );
      // Comment combines the resource description with FunctionName through
      // IEConsts.CommentFormat, so the name has to be loaded first.
      Comment = SysUtils.Format(
        IEConsts.CommentFormat,
        new object[] {
          System.LoadResString(
            typeof(StringPackage),
            "SolriRio.AI.Inference.StringPackage:LowerCaseComment"
          ),
          FunctionName
        }
      );
      // The usage text admits both strings and symbols, which matches Call keeping whichever type
      // arrives.
      ArgumentString = " <string-or-symbol-expression>";
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    /// <summary>
    /// Class-reference object for TLowerCaseFunction that records its type, links to the
    /// TIEUserFunction metaclass as parent and creates unnamed or named instances.
    /// </summary>
    [CLSCompliant(false), ComVisible(false)]
    public class MetaClass
      : TIEUserFunction.MetaClass
    {
      public static MetaClass Instance;

      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TLowerCaseFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaClass()
      {
        // Instance is assigned before the outer class constructor runs, so touching the metaclass
        // also initializes TLowerCaseFunction and, through it, StringPackage.
        Instance = new MetaClass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // TLowerCaseFunction
          typeof(TLowerCaseFunction).TypeHandle
        );
      }

      public override object __n44d8890f883820620ec58307
        ()
      {
        return new TLowerCaseFunction();
      }

      public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
      {
        return new TLowerCaseFunction(AName);
      }
    }

    /// <summary>
    /// Runs the StringPackage class constructor when TLowerCaseFunction is first initialized.
    /// </summary>
    static TLowerCaseFunction()
    {
      // TLowerCaseFunction
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // StringPackage
          typeof(StringPackage).TypeHandle
        );
    }

    public TLowerCaseFunction()
    {
    }

    /// <summary>
    /// Passes AName to the base constructor; the metaclass overload that takes a string calls this.
    /// </summary>
    public TLowerCaseFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }

  /// <summary>
  /// Joins every argument, read through AsString, into one string; because no count limit is set,
  /// zero arguments give the empty string.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.StringPackage")]
  public class TStrCatFunction
    : TIEUserFunction
  {
    protected internal override void Call(
      [In] IFunCall FunCall,
      TIEContext Context,
      ref IIEValue Result
    )
    {
      int I;
      string LB;

      base.Call(FunCall, Context, ref Result);
      LB = "";
      // Arguments are resolved left to right, so side effects of the expressions happen in that
      // order; each += builds a new string, so cost grows with the total length and the number of
      // arguments.
      for (I = 0; I < FunCall.ArgumentCount; I++)
      {
        LB += FunCall[I].Resolve(Context).AsString;
      }

      // The type is fixed to dtString whatever the argument types were, so joining 12 and ab gives
      // the string 12ab.
      Result = new TIEValue(LB, TIEType.dtString);
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = System.LoadResString(
        typeof(StringPackage),
        "SolriRio.AI.Inference.StringPackage:StrCatFunctionName"
      );
      Comment = SysUtils.Format(
        IEConsts.CommentFormat,
        new object[] {
          System.LoadResString(
            typeof(StringPackage),
            "SolriRio.AI.Inference.StringPackage:StrCatComment"
          ),
          FunctionName
        }
      );
      ArgumentString = " <lexeme-expression>*";
    }

    /// <summary>
    /// Class-reference object for TStrCatFunction, built the same way as the other metaclasses
    /// here.
    /// </summary>
    [ComVisible(false), CLSCompliant(false)]
    public class MetaClass
      : TIEUserFunction.MetaClass
    {
      public static MetaClass Instance;

      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TStrCatFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaClass()
      {
        Instance = new MetaClass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // TStrCatFunction
          typeof(TStrCatFunction).TypeHandle
        );
      }

      public override object __n44d8890f883820620ec58307
        ()
      {
        return new TStrCatFunction();
      }

      public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
      {
        return new TStrCatFunction(AName);
      }
    }

    static TStrCatFunction()
    {
      // TStrCatFunction
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // StringPackage
          typeof(StringPackage).TypeHandle
        );
    }

    public TStrCatFunction()
    {
    }

    public TStrCatFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }

  /// <summary>
  /// Compares two arguments as strings with SysUtils.CompareStr, which is case-sensitive, and
  /// returns its integer result.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.StringPackage")]
  public class TStrCompFunction
    : TIEUserFunction
  {
    protected internal override void Call(
      [In] IFunCall FunCall,
      TIEContext Context,
      ref IIEValue Result
    )
    {
      base.Call(FunCall, Context, ref Result);
      // The first argument is resolved before the second; only the sign matters, so apple against
      // apricot is negative because p sorts before r, equal strings give zero and a greater first
      // string gives a positive value.
      Result = new TIEValue(SysUtils.CompareStr(
        FunCall[0].Resolve(Context).AsString,
        FunCall[1].Resolve(Context).AsString
        ),
        TIEType.dtInteger
      );
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = System.LoadResString(
        typeof(StringPackage),
        "SolriRio.AI.Inference.StringPackage:StrCompFunctionName"
      );
      Comment = SysUtils.Format(
        IEConsts.CommentFormat,
        new object[] {
          System.LoadResString(
            typeof(StringPackage),
            "SolriRio.AI.Inference.StringPackage:StrCompComment"
          ),
          FunctionName
        }
      );
      ArgumentString = " <lexeme-expression> <lexeme-expression>";
      SetMaxArgumentCount(2);
      // Exactly two arguments, so FunCall[0] and FunCall[1] in Call are both present.
      SetMinArgumentCount(2);
    }

    [CLSCompliant(false), ComVisible(false)]
    public class MetaClass
      : TIEUserFunction.MetaClass
    {
      public static MetaClass Instance;

      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TStrCompFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaClass()
      {
        Instance = new MetaClass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // TStrCompFunction
          typeof(TStrCompFunction).TypeHandle
        );
      }

      public override object __n44d8890f883820620ec58307
        ()
      {
        return new TStrCompFunction();
      }

      public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
      {
        return new TStrCompFunction(AName);
      }
    }

    static TStrCompFunction()
    {
      // TStrCompFunction
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // StringPackage
          typeof(StringPackage).TypeHandle
        );
    }

    public TStrCompFunction()
    {
    }

    public TStrCompFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }

  /// <summary>
  /// Finds the first argument inside the second and returns its 1-based position, or the false
  /// constant when it does not occur.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.StringPackage")]
  public class TStrIndexFunction
    : TIEUserFunction
  {
    protected internal override void Call(
      [In] IFunCall FunCall,
      TIEContext Context,
      ref IIEValue Result
    )
    {
      base.Call(FunCall, Context, ref Result);
      // System.Pos takes the pattern first and the searched text second, so searching for fer in
      // inference gives 3.
      Result = new TIEValue(System.Pos(FunCall[0].Resolve(Context).AsString,
        FunCall[1].Resolve(Context).AsString),
        TIEType.dtInteger
      );
      // Pos reports no match as 0, which is swapped for the shared false value so a miss yields
      // false rather than the integer 0; any match is at least 1 and stays an integer.
      if (Result.AsInteger == 0)
        Result = IEValue.FCFalse;
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = System.LoadResString(
        typeof(StringPackage),
        "SolriRio.AI.Inference.StringPackage:StrIndexFunctionName"
      );
      Comment = SysUtils.Format(
        IEConsts.CommentFormat,
        new object[] {
          System.LoadResString(
            typeof(StringPackage),
            "SolriRio.AI.Inference.StringPackage:StrIndexComment"
          ),
          FunctionName
        }
      );
      ArgumentString = " <lexeme-expression> <lexeme-expression>";
      SetMaxArgumentCount(2);
      SetMinArgumentCount(2);
    }

    [CLSCompliant(false), ComVisible(false)]
    public class MetaClass
      : TIEUserFunction.MetaClass
    {
      public static MetaClass Instance;

      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TStrIndexFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaClass()
      {
        Instance = new MetaClass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // TStrIndexFunction
          typeof(TStrIndexFunction).TypeHandle
        );
      }

      public override object __n44d8890f883820620ec58307
        ()
      {
        return new TStrIndexFunction();
      }

      public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
      {
        return new TStrIndexFunction(AName);
      }
    }

    static TStrIndexFunction()
    {
      // TStrIndexFunction
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // StringPackage
          typeof(StringPackage).TypeHandle
        );
    }

    public TStrIndexFunction()
    {
    }

    public TStrIndexFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }

  /// <summary>
  /// Returns the character count of one argument read as a string.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.StringPackage")]
  public class TStrLengthFunction
    : TIEUserFunction
  {
    protected internal override void Call(
      [In] IFunCall FunCall,
      TIEContext Context,
      ref IIEValue Result
    )
    {
      string S;

      base.Call(FunCall, Context, ref Result);
      S = FunCall[0].Resolve(Context).AsString;
      // A null string from AsString counts as length 0 instead of raising; otherwise this is the
      // number of UTF-16 chars, so a character outside the Basic Multilingual Plane counts as two.
      Result = new TIEValue(S?.Length ?? 0, TIEType.dtInteger);
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = System.LoadResString(
        typeof(StringPackage),
        "SolriRio.AI.Inference.StringPackage:StrLengthFunctionName"
      );
      Comment = SysUtils.Format(
        IEConsts.CommentFormat,
        new object[] {
          System.LoadResString(
            typeof(StringPackage),
            "SolriRio.AI.Inference.StringPackage:StrLengthComment"
          ),
          FunctionName
        }
      );
      ArgumentString = " <lexeme-expression>";
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    [CLSCompliant(false), ComVisible(false)]
    public class MetaClass
      : TIEUserFunction.MetaClass
    {
      public static MetaClass Instance;

      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TStrLengthFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaClass()
      {
        Instance = new MetaClass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // TStrLengthFunction
          typeof(TStrLengthFunction).TypeHandle
        );
      }

      public override object __n44d8890f883820620ec58307
        ()
      {
        return new TStrLengthFunction();
      }

      public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
      {
        return new TStrLengthFunction(AName);
      }
    }

    static TStrLengthFunction()
    {
      // TStrLengthFunction
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // StringPackage
          typeof(StringPackage).TypeHandle
        );
    }

    public TStrLengthFunction()
    {
    }

    public TStrLengthFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }

  /// <summary>
  /// Extracts the characters between two 1-based inclusive positions; the start and end come first
  /// and the string last.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.StringPackage")]
  public class TSubStringFunction
    : TIEUserFunction
  {
    protected internal override void Call(
      [In] IFunCall FunCall,
      TIEContext Context,
      ref IIEValue Result
    )
    {
      int SP;
      int EP;
      int Count;
      string S;

      base.Call(FunCall, Context, ref Result);
      // The string is resolved before the two positions, so the argument expressions are evaluated
      // in the order string, start, end.
      S = FunCall[2].Resolve(Context).AsString;
      SP = FunCall[0].Resolve(Context).AsInteger;
      EP = FunCall[1].Resolve(Context).AsInteger;
      // Count is the inclusive span, so start 3 and end 5 give 3 characters; checked turns an int
      // overflow, as with end int.MaxValue and start -5, into OverflowException instead of a
      // wrapped count.
      Count = checked(EP - SP + 1);
      // The start must fall inside the string and the end may not lie more than one before it; an
      // end of start minus 1 gives a count of 0 and an empty result, while a null or empty string
      // rejects every start.
      if (SP < 1 || SP > (S?.Length ?? 0) || Count < 0)
        throw SolriRio.Common.ERSException.CreateFmt(
          EIEException.MetaClass.Instance,
          System.LoadResString(
            typeof(SolriRio.AI.Inference.Units.IEConsts),
            "SolriRio.AI.Inference.IEConsts:SInvalidSubstrParameters"
          ),
          new object[] {
            SP,
            FunCall[1].Resolve(Context).AsInteger
          }
        );

      // Example: start 3 and end 5 on inference give Copy(S, 3, 3), which is fer; the result is
      // typed as a string here.
      Result = new TIEValue(
        System.Copy(S, SP, Count),
        TIEType.dtString
      );
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = System.LoadResString(
        typeof(StringPackage),
        "SolriRio.AI.Inference.StringPackage:SubStringFunctionName"
      );
      Comment = SysUtils.Format(
        IEConsts.CommentFormat,
        new object[] {
          System.LoadResString(
            typeof(StringPackage),
            "SolriRio.AI.Inference.StringPackage:SubStringComment"
          ),
          FunctionName
        }
      );
      // Usage text in the same order Call indexes the arguments: start at 0, end at 1, string at
      // 2.
      ArgumentString = " <start-integer-expression> <end-integer-expression> <lexeme-expression>";
      SetMaxArgumentCount(3);
      SetMinArgumentCount(3);
    }

    /// <summary>
    /// Class-reference object for TSubStringFunction, built the same way as the other metaclasses
    /// here.
    /// </summary>
    [CLSCompliant(false), ComVisible(false)]
    public class MetaClass
      : TIEUserFunction.MetaClass
    {
      public static MetaClass Instance;

      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TSubStringFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaClass()
      {
        Instance = new MetaClass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // TSubStringFunction
          typeof(TSubStringFunction).TypeHandle
        );
      }

      public override object __n44d8890f883820620ec58307
        ()
      {
        return new TSubStringFunction();
      }

      public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
      {
        return new TSubStringFunction(AName);
      }
    }

    static TSubStringFunction()
    {
      // TSubStringFunction
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // StringPackage
          typeof(StringPackage).TypeHandle
        );
    }

    public TSubStringFunction()
    {
    }

    public TSubStringFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }

  /// <summary>
  /// Joins every argument's string form as TStrCatFunction does but types the result as an atom, so
  /// the joined text is treated as a symbol; zero arguments give an empty atom.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.StringPackage")]
  public class TSymCatFunction
    : TIEUserFunction
  {
    protected internal override void Call(
      [In] IFunCall FunCall,
      TIEContext Context,
      ref IIEValue Result
    )
    {
      int I;
      string LB;

      base.Call(FunCall, Context, ref Result);
      LB = "";
      // Arguments are resolved and appended left to right, so argument order sets the order of the
      // text in the joined name.
      for (I = 0; I < FunCall.ArgumentCount; I++)
      {
        LB += FunCall[I].Resolve(Context).AsString;
      }

      Result = new TIEValue(LB, TIEType.dtAtom);
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = System.LoadResString(
        typeof(StringPackage),
        "SolriRio.AI.Inference.StringPackage:SymCatFunctionName"
      );
      Comment = SysUtils.Format(
        IEConsts.CommentFormat,
        new object[] {
          System.LoadResString(
            typeof(StringPackage),
            "SolriRio.AI.Inference.StringPackage:SymCatComment"
          ),
          FunctionName
        }
      );
      // The usage text admits any expression because each one is read only through AsString.
      ArgumentString = " <expression>*";
    }

    [CLSCompliant(false), ComVisible(false)]
    public class MetaClass
      : TIEUserFunction.MetaClass
    {
      public static MetaClass Instance;

      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TSymCatFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaClass()
      {
        Instance = new MetaClass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // TSymCatFunction
          typeof(TSymCatFunction).TypeHandle
        );
      }

      public override object __n44d8890f883820620ec58307
        ()
      {
        return new TSymCatFunction();
      }

      public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
      {
        return new TSymCatFunction(AName);
      }
    }

    static TSymCatFunction()
    {
      // TSymCatFunction
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // StringPackage
          typeof(StringPackage).TypeHandle
        );
    }

    public TSymCatFunction()
    {
    }

    public TSymCatFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }

  /// <summary>
  /// Upper-cases one argument and keeps its DType, so a symbol stays a symbol and a string stays a
  /// string.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.StringPackage")]
  public class TUpperCaseFunction
    : TIEUserFunction
  {
    protected internal override void Call(
      [In] IFunCall FunCall,
      TIEContext Context,
      ref IIEValue Result
    )
    {
      IIEValue Value;

      base.Call(FunCall, Context, ref Result);
      // The resolved argument is held only long enough to read its text and type.
      Result = FunCall[0].Resolve(Context);
      Value = Result;
      // Example: the string Rule1 comes back as the string RULE1, typed as it arrived.
      Result = new TIEValue(SysUtils.UpperCase(Value.AsString), Value.DType);
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = System.LoadResString(
        typeof(StringPackage),
        "SolriRio.AI.Inference.StringPackage:UpperCaseFunctionName"
      );
      Comment = SysUtils.Format(
        IEConsts.CommentFormat,
        new object[] {
          System.LoadResString(
            typeof(StringPackage),
            "SolriRio.AI.Inference.StringPackage:UpperCaseComment"
          ),
          FunctionName
        }
      );
      ArgumentString = " <lexeme-expression>";
      SetMaxArgumentCount(1);
      // Exactly one argument, so Call can read FunCall[0] directly.
      SetMinArgumentCount(1);
    }

    /// <summary>
    /// Class-reference object for TUpperCaseFunction, built the same way as the other metaclasses
    /// here.
    /// </summary>
    [ComVisible(false), CLSCompliant(false)]
    public class MetaClass
      : TIEUserFunction.MetaClass
    {
      public static MetaClass Instance;

      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TUpperCaseFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaClass()
      {
        Instance = new MetaClass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // TUpperCaseFunction
          typeof(TUpperCaseFunction).TypeHandle
        );
      }

      public override object __n44d8890f883820620ec58307
        ()
      {
        return new TUpperCaseFunction();
      }

      public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
      {
        return new TUpperCaseFunction(AName);
      }
    }

    /// <summary>
    /// Runs the StringPackage class constructor when TUpperCaseFunction is first initialized.
    /// </summary>
    static TUpperCaseFunction()
    {
      // TUpperCaseFunction
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          // StringPackage
          typeof(StringPackage).TypeHandle
        );
    }

    public TUpperCaseFunction()
    {
    }

    public TUpperCaseFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }
}
