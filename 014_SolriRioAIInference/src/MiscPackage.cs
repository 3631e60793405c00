/*
 * Provides user-callable functions for the inference engine: conversion between date/time strings
 * and numeric date/time values, the current time of day in seconds, an agenda printout, reports of
 * the engine's dynamic and static type-check flags, and two input dialogs. Each function class
 * derives from TIEUserFunction and overrides Call, which first runs the base Call and then builds
 * a fresh IIEValue from resolved arguments or engine state. Name, comment text and argument limits
 * come from resources, set in InitMetaData or, for the date/time class, in SetConversion. Each
 * class has a nested meta class whose static constructor publishes a singleton Instance and which
 * can create new instances, with or without a name. Every static constructor forces the
 * MiscPackage class constructor to run first, so package-level setup is in place before any
 * function type is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
  using SysUtils = Borland.Vcl.Units.SysUtils;
  using Dialogs = Borland.Vcl.Units.Dialogs;
  using DelphiSystem = Borland.Delphi.Units.System;

  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public class TDateTimeStringFunction : TIEUserFunction 
  {
      /// <summary>
      /// Backing field for Conversion; assigning it directly skips SetConversion, so Comment,
      /// ArgumentString and the maximum argument count are left as they were.
      /// </summary>
      internal TDateTimeStringFunctionType FConversion;
    /// <summary>
    /// Stores the conversion kind and then rebuilds the user-visible metadata to match it. Call
    /// relies on the same value, so the argument count allowed here must agree with the arguments
    /// Call reads.
    /// </summary>
    internal void SetConversion([In] TDateTimeStringFunctionType Value)
    {
      FConversion = Value;

      // The property getter returns the field set just above, so this switches on the new value. A
      // value outside the seven listed cases leaves the metadata unchanged.
      switch (Conversion)
      {
        case TDateTimeStringFunctionType.dtsStrDateTime:
          // Comment is built from the resource text and the current FunctionName, so FunctionName
          // must already hold its final value when the conversion is set.
          base.Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:StrDateTimeComment"), FunctionName });
          ArgumentString = " <string-expression> ";
          SetMaxArgumentCount(1);
          break;
        case TDateTimeStringFunctionType.dtsStrDate:
          base.Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:StrDateComment"), FunctionName });
          ArgumentString = " <string-expression> ";
          SetMaxArgumentCount(1);
          break;
        case TDateTimeStringFunctionType.dtsStrTime:
          base.Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:StrTimeComment"), FunctionName });
          ArgumentString = " <string-expression> ";
          SetMaxArgumentCount(1);
          break;
        case TDateTimeStringFunctionType.dtsDateTimeStr:
          base.Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:DateTimeStrComment"), FunctionName });
          // The three reverse conversions take a number (a date/time serial) and produce text, so
          // their argument hint differs from the parsing cases above.
          ArgumentString = " <numeric-expression> ";
          SetMaxArgumentCount(1);
          break;
        case TDateTimeStringFunctionType.dtsDateStr:
          base.Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:DateStrComment"), FunctionName });
          ArgumentString = " <numeric-expression> ";
          SetMaxArgumentCount(1);
          break;
        case TDateTimeStringFunctionType.dtsTimeStr:
          base.Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:TimeStrComment"), FunctionName });
          ArgumentString = " <numeric-expression> ";
          SetMaxArgumentCount(1);
          break;
        // Only this case takes two arguments, the value and a format string. The minimum of one
        // set in InitMetaData still applies, so a call with no format argument is not rejected by
        // the limits set here.
        case TDateTimeStringFunctionType.dtsDateTimeStrFormat:
          base.Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:DateTimeStrFormatComment"), FunctionName });
          ArgumentString = " <numeric-expression> <format-string-expression>";
          SetMaxArgumentCount(2);
          break;
      }
    }

    /// <summary>
    /// Runs the base Call, then discards whatever it placed in Result and fills a new TIEValue
    /// according to Conversion. Parsing cases return a float; formatting cases return a string.
    /// </summary>
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      Result = new TIEValue();
      // Output buffer for the formatted case; DateTimeToString fills it through its ref parameter.
      string s = null;

      switch (Conversion)
      {
        case TDateTimeStringFunctionType.dtsStrDateTime:
          // Each argument is resolved in the current context first, so a variable or nested
          // expression is evaluated before conversion. A string the SysUtils parser cannot read
          // makes it raise, and that propagates out of Call.
          Result.AsFloat = (double)SysUtils.StrToDateTime(FunCall[0].Resolve(Context).AsString);
          break;
        case TDateTimeStringFunctionType.dtsStrDate:
          Result.AsFloat = (double)SysUtils.StrToDate(FunCall[0].Resolve(Context).AsString);
          break;
        case TDateTimeStringFunctionType.dtsStrTime:
          Result.AsFloat = (double)SysUtils.StrToTime(FunCall[0].Resolve(Context).AsString);
          break;
        case TDateTimeStringFunctionType.dtsDateTimeStr:
          // The numeric argument is cast to TDateTime, whose integer part counts days and
          // fractional part is the time of day, then formatted with the current locale settings.
          Result.AsString = SysUtils.DateTimeToStr((TDateTime)FunCall[0].Resolve(Context).AsNumeric);
          break;
        case TDateTimeStringFunctionType.dtsDateStr:
          Result.AsString = SysUtils.DateToStr((TDateTime)FunCall[0].Resolve(Context).AsNumeric);
          break;
        case TDateTimeStringFunctionType.dtsTimeStr:
          Result.AsString = SysUtils.TimeToStr((TDateTime)FunCall[0].Resolve(Context).AsNumeric);
          break;
        case TDateTimeStringFunctionType.dtsDateTimeStrFormat:
          // The format string is argument 1 and the value is argument 0, the reverse of the order
          // in which they are read. IEStringToString converts the engine string before SysUtils
          // interprets it as a format pattern.
          SysUtils.DateTimeToString(ref s, IEHelperFunctions.IEStringToString(FunCall[1].Resolve(Context).AsString), (TDateTime)FunCall[0].Resolve(Context).AsNumeric);
          Result.AsString = s;
          break;
      }
    }

    /// <summary>
    /// Renaming the function picks the conversion whose resource name matches. The base name is set
    /// first so that SetConversion, reached through the Conversion setter, builds its comment with
    /// the new name.
    /// </summary>
    protected internal override void SetFunctionName([In] [TIEName] string Value)
    {
      // Setting the same name again does nothing, which avoids reloading resources and rebuilding
      // metadata.
      if (Value != FunctionName)
      {
        base.SetFunctionName(Value);
        // A name that matches none of the seven resource names leaves Conversion and its metadata
        // as they were.
        if (FunctionName == DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:StrDateTimeFunctionName"))
          Conversion = TDateTimeStringFunctionType.dtsStrDateTime;
        else if (FunctionName == DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:StrDateFunctionName"))
          Conversion = TDateTimeStringFunctionType.dtsStrDate;
        else if (FunctionName == DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:StrTimeFunctionName"))
          Conversion = TDateTimeStringFunctionType.dtsStrTime;
        else if (FunctionName == DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:DateTimeStrFunctionName"))
          Conversion = TDateTimeStringFunctionType.dtsDateTimeStr;
        else if (FunctionName == DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:DateStrFunctionName"))
          Conversion = TDateTimeStringFunctionType.dtsDateStr;
        else if (FunctionName == DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:TimeStrFunctionName"))
          Conversion = TDateTimeStringFunctionType.dtsTimeStr;
        else if (FunctionName == DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:DateTimeStrFormatFunctionName"))
          Conversion = TDateTimeStringFunctionType.dtsDateTimeStrFormat;
      }
    }

    /// <summary>
    /// Forces the MiscPackage class constructor to run before this type is first used; the same
    /// pattern appears in every class below.
    /// </summary>
    static TDateTimeStringFunction()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MiscPackage).TypeHandle);
    }

    /// <summary>
    /// Sets the default conversion to match the DefaultValue attribute on Conversion, then assigns
    /// the default resource name.
    /// </summary>
    public TDateTimeStringFunction() : base()
    {
      FConversion = TDateTimeStringFunctionType.dtsStrDateTime;
      FunctionName = DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:StrDateTimeFunctionName");
    }

    /// <summary>
    /// Passes the name to the base constructor and sets no conversion here, so FConversion keeps
    /// its default field value unless a later name or Conversion assignment changes it.
    /// </summary>
    public TDateTimeStringFunction([TIEName] string AName) : base(AName)
    {
    }

    /// <summary>
    /// Allows at least one argument for every conversion; the upper limit is set per conversion in
    /// SetConversion.
    /// </summary>
    public override void InitMetaData()
    {
      base.InitMetaData();
      SetMinArgumentCount(1);
    }

    /// <summary>
    /// Class-level descriptor: records which instance type it builds and links to the
    /// TIEUserFunction meta class as its parent.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class MetaTDateTimeStringFunction : TIEUserFunction.MetaClass
    {
      public static MetaTDateTimeStringFunction Instance;

      public MetaTDateTimeStringFunction() : base()
      {
        FInstanceTypeHandle = typeof(TDateTimeStringFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      /// <summary>
      /// Creates the singleton before the function type's class constructor is forced, so Instance
      /// is available once this static constructor finishes.
      /// </summary>
      static MetaTDateTimeStringFunction()
      {
        Instance = new MetaTDateTimeStringFunction();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDateTimeStringFunction).TypeHandle);
      }

      /// <summary>
      /// Builds an instance with the parameterless constructor, so its default name and conversion
      /// apply.
      /// </summary>
      public override object __n44d8890f883820620ec58307()
      {
        return new TDateTimeStringFunction();
      }

      /// <summary>
      /// Builds an instance with the given name through the named constructor.
      /// </summary>
      public virtual object Create([TIEName] string AName)
      {
        return new TDateTimeStringFunction(AName);
      }
    }

    /// <summary>
    /// The setter goes through SetConversion, so changes made through the property also keep
    /// Comment, ArgumentString and the argument limits in sync.
    /// </summary>
    [DefaultValue(TDateTimeStringFunctionType.dtsStrDateTime)]
    [Browsable(true)]
    public TDateTimeStringFunctionType Conversion
    {
      get
      {
        return FConversion;
      }
      [param: In]
      set
      {
        SetConversion(value);
      }
    }
  }

  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public class TTimeFunction : TIEUserFunction 
  {
    /// <summary>
    /// SysUtils.Time returns the current time as a fraction of a day; multiplying by 86400 turns it
    /// into seconds since midnight. For example, 0.5 (noon) gives 43200.
    /// </summary>
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      Result = new TIEValue(SysUtils.Time() * (double)86400);
    }

    static TTimeFunction()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MiscPackage).TypeHandle);
    }

    public TTimeFunction() : base()
    {
    }

    public TTimeFunction([TIEName] string AName) : base(AName)
    {
    }

    /// <summary>
    /// Takes no arguments; the name and comment come from package resources.
    /// </summary>
    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:TimeFunctionName");
      base.Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:TimeComment"), FunctionName });
      SetMaxArgumentCount(0);
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class MetaTTimeFunction : TIEUserFunction.MetaClass
    {
      public static MetaTTimeFunction Instance;

      public MetaTTimeFunction() : base()
      {
        FInstanceTypeHandle = typeof(TTimeFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaTTimeFunction()
      {
        Instance = new MetaTTimeFunction();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTimeFunction).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307()
      {
        return new TTimeFunction();
      }

      public virtual object Create([TIEName] string AName)
      {
        return new TTimeFunction(AName);
      }
    }
  }

  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public class TAgendaFunction : TIEUserFunction 
  {
    /// <summary>
    /// Prints the agenda text and the activation count through the engine, then returns the shared
    /// nil value, so the call is used for its output rather than its value.
    /// </summary>
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      ((TInferenceEngine)Context.Engine).PrintOut("", (((TStrings)(Context.Engine as TInferenceEngine).Agenda).Text + "for a total of " + SysUtils.IntToStr((Context.Engine as TInferenceEngine).AgendaCount) + " activations."));
      Result = IEValue.FCNil;
    }

    static TAgendaFunction()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MiscPackage).TypeHandle);
    }

    public TAgendaFunction() : base()
    {
    }

    public TAgendaFunction([TIEName] string AName) : base(AName)
    {
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:AgendaFunctionName");
      base.Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:AgendaComment"), FunctionName });
      SetMaxArgumentCount(0);
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class MetaTAgendaFunction : TIEUserFunction.MetaClass
    {
      public static MetaTAgendaFunction Instance;

      public MetaTAgendaFunction() : base()
      {
        FInstanceTypeHandle = typeof(TAgendaFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaTAgendaFunction()
      {
        Instance = new MetaTAgendaFunction();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAgendaFunction).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307()
      {
        return new TAgendaFunction();
      }

      public virtual object Create([TIEName] string AName)
      {
        return new TAgendaFunction(AName);
      }
    }
  }

  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public class TGetDynamicCheckFunction : TIEUserFunction 
  {
    /// <summary>
    /// Tests the tcDynamic bit in the engine's TypeChecks flag set and returns the shared true or
    /// false value; other flags in the set do not affect the result.
    /// </summary>
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);

      if ((((TInferenceEngine)Context.Engine).TypeChecks & TTypeChecks.tcDynamic) != 0)
        Result = IEValue.FCTrue;
      else
        Result = IEValue.FCFalse;
    }

    static TGetDynamicCheckFunction()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MiscPackage).TypeHandle);
    }

    public TGetDynamicCheckFunction() : base()
    {
    }

    public TGetDynamicCheckFunction([TIEName] string AName) : base(AName)
    {
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:GetDynamicCheckFunctionName");
      base.Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:GetDynamicCheckComment"), FunctionName });
      SetMaxArgumentCount(0);
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class MetaTGetDynamicCheckFunction : TIEUserFunction.MetaClass
    {
      public static MetaTGetDynamicCheckFunction Instance;

      public MetaTGetDynamicCheckFunction() : base()
      {
        FInstanceTypeHandle = typeof(TGetDynamicCheckFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaTGetDynamicCheckFunction()
      {
        Instance = new MetaTGetDynamicCheckFunction();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGetDynamicCheckFunction).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307()
      {
        return new TGetDynamicCheckFunction();
      }

      public virtual object Create([TIEName] string AName)
      {
        return new TGetDynamicCheckFunction(AName);
      }
    }
  }

  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public class TGetStaticCheckFunction : TIEUserFunction 
  {
    /// <summary>
    /// Same test as the dynamic-check function, but on the tcStatic bit, so both functions can be
    /// true at once.
    /// </summary>
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);

      if ((((TInferenceEngine)Context.Engine).TypeChecks & TTypeChecks.tcStatic) != 0)
        Result = IEValue.FCTrue;
      else
        Result = IEValue.FCFalse;
    }

    static TGetStaticCheckFunction()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MiscPackage).TypeHandle);
    }

    public TGetStaticCheckFunction() : base()
    {
    }

    public TGetStaticCheckFunction([TIEName] string AName) : base(AName)
    {
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:GetStaticCheckFunctionName");
      base.Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:GetStaticCheckComment"), FunctionName });
      SetMaxArgumentCount(0);
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class MetaTGetStaticCheckFunction : TIEUserFunction.MetaClass
    {
      public static MetaTGetStaticCheckFunction Instance;

      public MetaTGetStaticCheckFunction() : base()
      {
        FInstanceTypeHandle = typeof(TGetStaticCheckFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaTGetStaticCheckFunction()
      {
        Instance = new MetaTGetStaticCheckFunction();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGetStaticCheckFunction).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307()
      {
        return new TGetStaticCheckFunction();
      }

      public virtual object Create([TIEName] string AName)
      {
        return new TGetStaticCheckFunction(AName);
      }
    }
  }

  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public class TInputBoxFunction : TIEUserFunction 
  {
    /// <summary>
    /// All three arguments are optional and are read by position: one argument sets only the
    /// caption, and two set caption and prompt. Missing ones stay empty strings.
    /// </summary>
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      string ACaption = "";
      string APrompt = "";
      string ADefaultString = "";

      if (FunCall.ArgumentCount > 0)
        ACaption = FunCall[0].Resolve(Context).AsString;

      if (FunCall.ArgumentCount > 1)
        APrompt = FunCall[1].Resolve(Context).AsString;

      if (FunCall.ArgumentCount > 2)
        ADefaultString = FunCall[2].Resolve(Context).AsString;

      // InputBox returns the default string when the dialog is cancelled, so the result is always
      // a string value and a cancel cannot be told apart from accepting the default.
      Result = new TIEValue(Dialogs.InputBox(ACaption, APrompt, ADefaultString), TIEType.dtString);
    }

    static TInputBoxFunction()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MiscPackage).TypeHandle);
    }

    public TInputBoxFunction() : base()
    {
    }

    public TInputBoxFunction([TIEName] string AName) : base(AName)
    {
    }

    /// <summary>
    /// Limits of zero to three arguments match the positional reads in Call.
    /// </summary>
    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:InputBoxFunctionName");
      base.Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:InputBoxComment"), FunctionName });
      ArgumentString = " [<caption-string> [<prompt-string> [<default-string>]]]";
      SetMaxArgumentCount(3);
      SetMinArgumentCount(0);
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class MetaTInputBoxFunction : TIEUserFunction.MetaClass
    {
      public static MetaTInputBoxFunction Instance;

      public MetaTInputBoxFunction() : base()
      {
        FInstanceTypeHandle = typeof(TInputBoxFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaTInputBoxFunction()
      {
        Instance = new MetaTInputBoxFunction();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInputBoxFunction).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307()
      {
        return new TInputBoxFunction();
      }

      public virtual object Create([TIEName] string AName)
      {
        return new TInputBoxFunction(AName);
      }
    }
  }

  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public class TInputQueryFunction : TIEUserFunction 
  {
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      string ACaption = "";
      string APrompt = "";
      string ADefaultString = "";

      if (FunCall.ArgumentCount > 0)
        ACaption = FunCall[0].Resolve(Context).AsString;

      if (FunCall.ArgumentCount > 1)
        APrompt = FunCall[1].Resolve(Context).AsString;

      if (FunCall.ArgumentCount > 2)
        ADefaultString = FunCall[2].Resolve(Context).AsString;

      // InputQuery edits ADefaultString in place and returns whether the user confirmed. On
      // confirm the edited text is returned as a string. On cancel the shared false value is
      // returned, so callers can tell a cancel from an empty entry by the result's type.
      if (Dialogs.InputQuery(ACaption, APrompt, ref ADefaultString))
        Result = new TIEValue(ADefaultString, TIEType.dtString);
      else
        Result = IEValue.FCFalse;
    }

    static TInputQueryFunction()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MiscPackage).TypeHandle);
    }

    public TInputQueryFunction() : base()
    {
    }

    public TInputQueryFunction([TIEName] string AName) : base(AName)
    {
    }

    /// <summary>
    /// Declares the same optional caption, prompt and default arguments as the input box function,
    /// with the same zero-to-three limits.
    /// </summary>
    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:InputQueryFunctionName");
      base.Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(MiscPackage), "SolriRio.AI.Inference.MiscPackage:InputQueryComment"), FunctionName });
      ArgumentString = " [<caption-string> [<prompt-string> [<default-string>]]]";
      SetMaxArgumentCount(3);
      SetMinArgumentCount(0);
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class MetaTInputQueryFunction : TIEUserFunction.MetaClass
    {
      public static MetaTInputQueryFunction Instance;

      public MetaTInputQueryFunction() : base()
      {
        FInstanceTypeHandle = typeof(TInputQueryFunction).TypeHandle;
        FClassParent = TIEUserFunction.MetaClass.Instance;
      }

      static MetaTInputQueryFunction()
      {
        Instance = new MetaTInputQueryFunction();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInputQueryFunction).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307()
      {
        return new TInputQueryFunction();
      }

      public virtual object Create([TIEName] string AName)
      {
        return new TInputQueryFunction(AName);
      }
    }
  }
}
