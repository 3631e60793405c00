/*
 * Adds a miscellaneous function package to the inference engine and defines one of its functions.
 * That function is a one-argument predicate that asks whether a name exists in one of the engine's
 * structures: bindings, defined types, user functions, globals, rules, fact sets or fact
 * templates. TIsIEStructFunction holds a kind value. SetFunctionName maps the function's name to
 * that kind, the kind's setter fills Comment and ArgumentString, and Call uses the kind to choose
 * which collection to search with the resolved argument string. TMiscPackage.CreateFunctions
 * registers this predicate seven times, once per name, beside the other miscellaneous functions,
 * and each class's nested MetaClass keeps a shared instance and builds new objects on request.
 */
using System;
using System.ComponentModel;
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

  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public partial class TIsIEStructFunction : TIEUserFunction
  {
      /// <summary>
      /// Selects which structure Call searches. The default constructor writes it directly;
      /// everywhere else in this class it is set through SetIsIEStructFunctionType.
      /// </summary>
      internal TIsIEStructFunctionType FIsIEStructFunctionType;
    /// <summary>
    /// Class reference for TIsIEStructFunction: records the type it creates and its parent class
    /// reference, and builds instances on request.
    /// </summary>
    [CLSCompliant(false), ComVisible(false)]
    public class MetaClass : TIEUserFunction.MetaClass
    {
        /// <summary>
        /// Shared class reference, set once by the static constructor below.
        /// </summary>
        public static TIsIEStructFunction.MetaClass Instance;
      public MetaClass()
      {
        // Records which type this reference creates and links it to the base class's reference.
        FInstanceTypeHandle = typeof(TIsIEStructFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }
      /// <summary>
      /// Creates the shared Instance before forcing TIsIEStructFunction's own static constructor,
      /// so Instance is already set when that runs.
      /// </summary>
      static MetaClass()
      {
        Instance = new TIsIEStructFunction.MetaClass();
        RuntimeHelpers.RunClassConstructor(typeof(TIsIEStructFunction).TypeHandle);
      }
      /// <summary>
      /// Builds an instance with the parameterless constructor, which starts it under the
      /// binding-check name.
      /// </summary>
      public override object __n44d8890f883820620ec58307()
      {
        return new TIsIEStructFunction();
      }
      /// <summary>
      /// Builds an instance under the given name through the named constructor.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([TIEName]string AName)
      {
        return new TIsIEStructFunction(AName);
      }
    }


    /// <summary>
    /// Published property whose setter goes through SetIsIEStructFunctionType, so Comment and
    /// ArgumentString always follow a kind assigned here.
    /// </summary>
    [DefaultValue( (short)(0)), Browsable(true)]
    public TIsIEStructFunctionType IsIEStructFunctionType
    {
      get { return FIsIEStructFunctionType;}
      set { SetIsIEStructFunctionType(value);}
    }

    /// <summary>
    /// Stores the kind, then sets Comment to that kind's resource comment formatted through
    /// IEConsts.CommentFormat with the current FunctionName, and ArgumentString to a single string
    /// expression. A value matching none of the seven cases leaves Comment and ArgumentString as
    /// they were.
    /// </summary>
    internal void SetIsIEStructFunctionType([In] TIsIEStructFunctionType Value)
    {
      FIsIEStructFunctionType = Value;
      // The switch reads the property, which returns the field just written.
      switch (IsIEStructFunctionType)
      {
      case TIsIEStructFunctionType.sfIsBinding :
        // The cases differ only in the resource comment they load; every kind takes one string
        // expression.
        Comment= Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsBindingComment"), FunctionName});
        ArgumentString = "<string-expression>";
        break;

      case TIsIEStructFunctionType.sfIsDefType :
        Comment= Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefTypeComment"), FunctionName});
        ArgumentString = "<string-expression>";
        break;

      case TIsIEStructFunctionType.sfIsDefFunction :

        Comment= Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefFunctionComment"), FunctionName});
        ArgumentString = "<string-expression>";
        break;

      case TIsIEStructFunctionType.sfIsDefGlobal :

        Comment= Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefGlobalComment"), FunctionName});
        ArgumentString = "<string-expression>";
        break;

      case TIsIEStructFunctionType.sfIsDefRule :

        Comment= Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefRuleComment"), FunctionName});
        ArgumentString = "<string-expression>";
        break;

      case TIsIEStructFunctionType.sfIsDefFacts :

        Comment= Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefFactsComment"), FunctionName});
        ArgumentString = "<string-expression>";
        break;

      case TIsIEStructFunctionType.sfIsDefTemplate :

        Comment= Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefTemplateComment"), FunctionName});
        ArgumentString = "<string-expression>";
        break;
      }
    }

    /// <summary>
    /// Evaluates the predicate: the first argument is resolved in Context, read as a string and
    /// looked up in the structure the kind selects, giving FCTrue if found and FCFalse otherwise.
    /// For example, with the binding kind and an argument resolving to "x", a non-null
    /// Context.FindBinding("x") yields FCTrue.
    /// </summary>
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      // Preset to false, so a kind matching no case, or a name that is not found, returns FCFalse.
      Result = IEValue.FCFalse;
      switch (IsIEStructFunctionType)
      {
      case TIsIEStructFunctionType.sfIsBinding :

        // Bindings are looked up through the context itself, so this case needs no engine cast.
        if (Context.FindBinding(FunCall[0].Resolve(Context).AsString) != null)
          Result = IEValue.FCTrue;
        else
          Result = IEValue.FCFalse;
        break;

      case TIsIEStructFunctionType.sfIsDefType :

        // Context.Engine is cast to TInferenceEngine; if the engine is of another type, the cast
        // throws InvalidCastException.
        if (((TInferenceEngine) Context.Engine).DefinedTypes.ContainsKey(FunCall[0].Resolve(Context).AsString))
          Result = IEValue.FCTrue;
        else
          Result = IEValue.FCFalse;
        break;

      case TIsIEStructFunctionType.sfIsDefFunction :

        // User functions, globals, rules and templates are key lookups, so the name must match a
        // key as that collection compares keys.
        if ((((TInferenceEngine) Context.Engine)).UserFunctions.ContainsKey(FunCall[0].Resolve(Context).AsString))
          Result = IEValue.FCTrue;
        else
          Result = IEValue.FCFalse;
        break;

      case TIsIEStructFunctionType.sfIsDefGlobal :

        if ((((TInferenceEngine) Context.Engine)).GlobalVariables.ContainsKey(FunCall[0].Resolve(Context).AsString))
          Result = IEValue.FCTrue;
        else
          Result = IEValue.FCFalse;
        break;

      case TIsIEStructFunctionType.sfIsDefRule :
        if ((((TInferenceEngine) Context.Engine)).Rules.ContainsKey(FunCall[0].Resolve(Context).AsString))
          Result = IEValue.FCTrue;
        else
          Result = IEValue.FCFalse;
        break;

      case TIsIEStructFunctionType.sfIsDefFacts :

        // Fact sets are searched with IndexOf, where -1 means the name is absent, rather than with
        // a key lookup.
        if ((((TInferenceEngine) Context.Engine)).FactSets.IndexOf(FunCall[0].Resolve(Context).AsString)!=-1)
          Result = IEValue.FCTrue;
        else
          Result = IEValue.FCFalse;
        break;
      case TIsIEStructFunctionType.sfIsDefTemplate :
        // There is no else branch here; when the template is not found, Result keeps the FCFalse
        // set above.
        if ((((TInferenceEngine) Context.Engine)).FactTemplates.ContainsKey(FunCall[0].Resolve(Context).AsString))
          Result = IEValue.FCTrue;
        break;
      }
    }

    /// <summary>
    /// Renames the function and derives its kind from the new name. The body runs only when the
    /// comparison helper returns non-zero, meaning the new name differs from the current one; the
    /// same name skips the base call entirely.
    /// </summary>
    protected internal override void SetFunctionName([In] [TIEName()] string Value)
    {
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FunctionName, Value) != 0)
      {
        base.SetFunctionName(Value);
        // The checks compare FunctionName, read after the base call, with each of the seven
        // resource names in turn. The first one giving 0 sets the kind through the property
        // setter, which also rebuilds Comment with the new name. A name matching none of them
        // leaves the kind unchanged.
        if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FunctionName, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsBindingFunctionName")) == 0)
          IsIEStructFunctionType = TIsIEStructFunctionType.sfIsBinding;
        else
          if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FunctionName, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefTypeFunctionName")) == 0)
            IsIEStructFunctionType = TIsIEStructFunctionType.sfIsDefType;
          else
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FunctionName, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefFunctionFunctionName")) == 0)
              IsIEStructFunctionType = TIsIEStructFunctionType.sfIsDefFunction;
            else
              if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FunctionName, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefGlobalFunctionName")) == 0)
                IsIEStructFunctionType = TIsIEStructFunctionType.sfIsDefGlobal;
              else
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FunctionName, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefRuleFunctionName")) == 0)
                  IsIEStructFunctionType = TIsIEStructFunctionType.sfIsDefRule;
                else
                  if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FunctionName, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefFactsFunctionName")) == 0)
                    IsIEStructFunctionType = TIsIEStructFunctionType.sfIsDefFacts;
                  else
                    if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FunctionName, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefTemplateFunctionName")) == 0)
                      IsIEStructFunctionType = TIsIEStructFunctionType.sfIsDefTemplate;
      }
    }

    /// <summary>
    /// Writes the defined-type kind straight to the field, bypassing the setter, so no Comment or
    /// ArgumentString is built at this point; it then assigns the binding-check name.
    /// </summary>
    public TIsIEStructFunction()
    {
      FIsIEStructFunctionType = TIsIEStructFunctionType.sfIsDefType;
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsBindingFunctionName");
    }

    /// <summary>
    /// Passes the name to the base constructor; the kind is not set in this constructor.
    /// </summary>
    public TIsIEStructFunction([TIEName] string AName): base(AName)
    {
    }

    /// <summary>
    /// Fixes the argument count at exactly one, the string that Call resolves.
    /// </summary>
    public override void InitMetaData()
    {
      base.InitMetaData();
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    /// <summary>
    /// Forces the MiscPackage unit's static constructor to run before this class is used, so the
    /// unit's static state is ready.
    /// </summary>
    static TIsIEStructFunction()
    {
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.MiscPackage).TypeHandle);
    }
  }


  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public partial class TMiscPackage : TUserPackage
  {
    /// <summary>
    /// Fills the package's function list after the base class adds its own entries. Several classes
    /// are added more than once, each time under a different resource name; for example,
    /// TDecodeDateTimeFunction is added seven times, once per Decode resource name.
    /// </summary>
    protected internal override void CreateFunctions()
    {
      base.CreateFunctions();
      Functions.Add(new TDecodeDateTimeFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:DecodeYearFunctionName")));
      Functions.Add(new TDecodeDateTimeFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:DecodeMonthFunctionName")));
      Functions.Add(new TDecodeDateTimeFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:DecodeDayFunctionName")));
      Functions.Add(new TDecodeDateTimeFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:DecodeHourFunctionName")));
      Functions.Add(new TDecodeDateTimeFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:DecodeMinFunctionName")));
      Functions.Add(new TDecodeDateTimeFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:DecodeSecFunctionName")));
      Functions.Add(new TDecodeDateTimeFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:DecodeMSecFunctionName")));
      Functions.Add(new TEncodeDateTimeFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:EncodeDateFunctionName")));
      Functions.Add(new TEncodeDateTimeFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:EncodeTimeFunctionName")));
      Functions.Add(new TSystemDateTimeFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:SystemDateTimeFunctionName")));
      Functions.Add(new TSystemDateTimeFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:SystemDateFunctionName")));
      Functions.Add(new TSystemDateTimeFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:SystemTimeFunctionName")));
      Functions.Add(new TDateTimeStringFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:StrDateTimeFunctionName")));
      Functions.Add(new TDateTimeStringFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:StrDateFunctionName")));
      Functions.Add(new TDateTimeStringFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:StrTimeFunctionName")));
      Functions.Add(new TDateTimeStringFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:DateTimeStrFunctionName")));
      Functions.Add(new TDateTimeStringFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:DateStrFunctionName")));
      Functions.Add(new TDateTimeStringFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:TimeStrFunctionName")));
      Functions.Add(new TDateTimeStringFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:DateTimeStrFormatFunctionName")));
      Functions.Add(new TGuardFunction());
      Functions.Add(new TIEParseFunction());
      Functions.Add(new TTimeFunction());
      Functions.Add(new TAgendaFunction());
      Functions.Add(new TGetDynamicCheckFunction());
      Functions.Add(new TGetStaticCheckFunction());
      Functions.Add(new TInputBoxFunction());
      Functions.Add(new TInputQueryFunction());
      Functions.Add(new TMessageDlgFunction());
      Functions.Add(new TShowMessageFunction());
      Functions.Add(new TListRulesFunction());
      Functions.Add(new TListDefTypesFunction());
      Functions.Add(new TListFactSetsFunction());
      Functions.Add(new TListFunctionsFunction());
      Functions.Add(new TListTemplatesFunction());
      Functions.Add(new TPrettyPrintFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:PrettyPrintFactSetFunctionName")));
      Functions.Add(new TPrettyPrintFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:PrettyPrintDefFunctionFunctionName")));
      Functions.Add(new TPrettyPrintFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:PrettyPrintFactTemplateFunctionName")));
      Functions.Add(new TPrettyPrintFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:PrettyPrintRuleFunctionName")));
      Functions.Add(new TPrettyPrintFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:PrettyPrintDefTypeFunctionName")));
      Functions.Add(new TResetGlobalsFunction());
      Functions.Add(new TSetGenFunction());
      Functions.Add(new TSetDynamicCheckFunction());
      Functions.Add(new TSetStaticCheckFunction());
      Functions.Add(new TShowFactsFunction());
      Functions.Add(new TShowRulesFunction());
      Functions.Add(new TUnDefFactsFunction());
      Functions.Add(new TUnDefFunctionFunction());
      Functions.Add(new TUnDefRuleFunction());
      Functions.Add(new TUnDefTemplateFunction());
      Functions.Add(new TUnDefTypeFunction());
      Functions.Add(new TListVariablesFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:DefGlobalsFunctionName")));
      Functions.Add(new TListVariablesFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:BindingsFunctionName")));
      // Seven TIsIEStructFunction entries, one for each name that SetFunctionName maps to a check
      // kind.
      Functions.Add(new TIsIEStructFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsBindingFunctionName")));
      Functions.Add(new TIsIEStructFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefTypeFunctionName")));
      Functions.Add(new TIsIEStructFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefFunctionFunctionName")));
      Functions.Add(new TIsIEStructFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefGlobalFunctionName")));
      Functions.Add(new TIsIEStructFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefRuleFunctionName")));
      Functions.Add(new TIsIEStructFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefFactsFunctionName")));
      Functions.Add(new TIsIEStructFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), "SolriRio.AI.Inference.MiscPackage:IsDefTemplateFunctionName")));
    }
    /// <summary>
    /// Passes the owning component on to the base package.
    /// </summary>
    public TMiscPackage(Component AOwner): base(AOwner)
    {
    }

    /// <summary>
    /// Runs the MiscPackage unit's static constructor before this package class is used.
    /// </summary>
    static TMiscPackage()
    {
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.MiscPackage).TypeHandle);
    }

    /// <summary>
    /// Class reference for TMiscPackage; unlike the function's class reference, its factory takes
    /// the owning component.
    /// </summary>
    [CLSCompliant(false), ComVisible(false)]
    public class MetaClass : TUserPackage.MetaClass
    {
        public static TMiscPackage.MetaClass Instance;
      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TMiscPackage).TypeHandle;
        FClassParent = TUserPackage.MetaClass.Instance;
      }
      /// <summary>
      /// Sets Instance before forcing TMiscPackage's static constructor.
      /// </summary>
      static MetaClass()
      {
        Instance = new TMiscPackage.MetaClass();
        RuntimeHelpers.RunClassConstructor(typeof(TMiscPackage).TypeHandle);
      }
      /// <summary>
      /// Creates the package with the given owner.
      /// </summary>
      public override object __n44d8890f883820620ec58307(Component AOwner)
      {
        return new TMiscPackage(AOwner);
      }
    }
  }
}
