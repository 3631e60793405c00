/*
 * Defines two one-argument predicates, one testing whether a number is even and one testing
 * whether it is odd. Each resolves its argument in the context, reads it as an integer and checks
 * the remainder after dividing by 2. InitMetaData sets the resource name, comment and argument
 * shape, and each nested MetaClass keeps a shared instance and creates new ones with or without a
 * name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using SolriRio.AI.FuzzyLogic;
using SolriRio.Common;
namespace SolriRio.AI.Inference
{
  using SolriRio.AI.Inference.Units;
  using SolriRio.AI.FuzzyLogic.Units;

  [TUnitName("SolriRio.AI.Inference.PredicatePackage")]
  public partial class TEvenPFunction : TIEUserFunction
  {
    /// <summary>
    /// Class reference for TEvenPFunction, keeping a shared Instance and creating instances with or
    /// without a name.
    /// </summary>
    [ComVisible(false), CLSCompliant(false)]
    public class MetaClass : TIEUserFunction.MetaClass
    {
        public static TEvenPFunction.MetaClass Instance;
      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TEvenPFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }
      static MetaClass()
      {
        // Sets Instance before forcing TEvenPFunction's static constructor.
        Instance = new TEvenPFunction.MetaClass();
        RuntimeHelpers.RunClassConstructor(typeof(TEvenPFunction).TypeHandle);
      }
      public override object __n44d8890f883820620ec58307()
      {
        return new TEvenPFunction();
      }
      public virtual object __n44d8890f883820620ec58307([TIEName]string AName)
      {
        return new TEvenPFunction(AName);
      }
    }


    /// <summary>
    /// Returns true when the resolved integer leaves no remainder when divided by 2, for example 4,
    /// 0 or -4, since -4 % 2 is 0.
    /// </summary>
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      if (FunCall[0].Resolve(Context).AsInteger % 2 == 0)
        Result = IEValue.FCTrue;
      else
        Result = IEValue.FCFalse;
    }

    public TEvenPFunction(): base()
    {
    }

    public TEvenPFunction([TIEName] string AName): base(AName)
    {
    }

    /// <summary>
    /// Sets the name before the comment because the comment is formatted with FunctionName; exactly
    /// one argument is allowed.
    /// </summary>
    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), "SolriRio.AI.Inference.PredicatePackage:EvenPFunctionName");
      Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), "SolriRio.AI.Inference.PredicatePackage:EvenPComment"), FunctionName});
      ArgumentString = " <numeric-expression>";
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    /// <summary>
    /// Runs the PredicatePackage unit's static constructor before this class is used.
    /// </summary>
    static TEvenPFunction()
    {
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.PredicatePackage).TypeHandle);
    }
  }


  [TUnitName("SolriRio.AI.Inference.PredicatePackage")]
  public partial class TOddPFunction : TIEUserFunction
  {
    [ComVisible(false), CLSCompliant(false)]
    public class MetaClass : TIEUserFunction.MetaClass
    {
        public static TOddPFunction.MetaClass Instance;
      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TOddPFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }
      static MetaClass()
      {
        // Sets Instance before forcing TOddPFunction's static constructor.
        Instance = new TOddPFunction.MetaClass();
        RuntimeHelpers.RunClassConstructor(typeof(TOddPFunction).TypeHandle);
      }
      public override object __n44d8890f883820620ec58307()
      {
        return new TOddPFunction();
      }
      public virtual object __n44d8890f883820620ec58307([TIEName]string AName)
      {
        return new TOddPFunction(AName);
      }
    }


    /// <summary>
    /// Tests the remainder against non-zero rather than against 1 because C# keeps the dividend's
    /// sign: -3 % 2 is -1, so -3 is still reported odd, just as 3 % 2 is 1.
    /// </summary>
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      if (FunCall[0].Resolve(Context).AsInteger % 2 != 0)
        Result = IEValue.FCTrue;
      else
        Result = IEValue.FCFalse;
    }

    public TOddPFunction(): base()
    {
    }

    public TOddPFunction([TIEName] string AName): base(AName)
    {
    }

    /// <summary>
    /// Follows the same pattern as the even predicate, using the odd resource name and comment.
    /// </summary>
    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), "SolriRio.AI.Inference.PredicatePackage:OddPFunctionName");
      Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), "SolriRio.AI.Inference.PredicatePackage:OddPComment"), FunctionName});
      ArgumentString = " <numeric-expression>";
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    static TOddPFunction()
    {
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.PredicatePackage).TypeHandle);
    }
  }
}
