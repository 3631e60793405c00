/*
 * Defines functions that scripts running on the inference engine can call to inspect it, change
 * its settings or print its contents. Every class derives from TIEUserFunction. InitMetaData (or,
 * for pretty-printing, the name and kind setters) fills in the name, help comment, argument hint
 * and argument-count limits. Call resolves the arguments against the TIEContext, casts
 * Context.Engine to TInferenceEngine, and then reads or changes engine state (fact sets, rules,
 * ResetGlobals, SymbolIndex, TypeChecks) or writes text through PrintOut. TPrettyPrintFunction is
 * one class that serves five lookups, and the function name it is given selects which one.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SolriRio.Common;
using SolriRio.AI.Inference.Units;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace SolriRio.AI.Inference
{
  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public partial class TPrettyPrintFunction : TIEUserFunction
  {
      /// <summary>
      /// Backing field for the lookup kind, which decides which engine table Call searches and
      /// which help text is shown. The constructor writes it directly, so that write does not go
      /// through SetPrettyPrint and no Comment is built from it.
      /// </summary>
      internal TPrettyPrintFunctionType FPrettyPrint;
    /// <summary>
    /// Stores the kind, then rebuilds Comment and ArgumentString for it. Comment is the resource
    /// description for the kind, formatted with the current FunctionName.
    /// </summary>
    internal void SetPrettyPrint([In] TPrettyPrintFunctionType Value)
    {
      FPrettyPrint = Value;
      // A value that matches no case keeps the field but leaves Comment and ArgumentString as they
      // were.
      switch (PrettyPrint)
      {
        case TPrettyPrintFunctionType.ppfFactSet:
          Comment = SysUtils.Format(IEConsts.CommentFormat, 
            new object[] { (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), SolriRio.AI.Inference.Units.MiscPackage.PrettyPrintFactSetComment)), (FunctionName) });
          ArgumentString = " <fact-set-name>";
          break;
        case TPrettyPrintFunctionType.ppfUserFunction:
          Comment = SysUtils.Format(IEConsts.CommentFormat, 
            new object[] { (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), SolriRio.AI.Inference.Units.MiscPackage.PrettyPrintDefFunctionComment)), (FunctionName) });
          ArgumentString = " <function-name>";
          break;
        case TPrettyPrintFunctionType.ppfFactTemplate:
          Comment = SysUtils.Format(IEConsts.CommentFormat, 
            new object[] { (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), SolriRio.AI.Inference.Units.MiscPackage.PrettyPrintFactTemplateComment)), (FunctionName) });
          ArgumentString = " <fact-template-name>";
          break;
        case TPrettyPrintFunctionType.ppfRule:
          Comment = SysUtils.Format(IEConsts.CommentFormat, 
            new object[] { (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), SolriRio.AI.Inference.Units.MiscPackage.PrettyPrintRuleComment)), (FunctionName) });
          ArgumentString = " <rulename>";
          break;
        case TPrettyPrintFunctionType.ppfDefType:
          Comment = SysUtils.Format(IEConsts.CommentFormat, 
            new object[] { (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), SolriRio.AI.Inference.Units.MiscPackage.PrettyPrintDefTypeComment)), (FunctionName) });
          ArgumentString = " <type-name>";
          break;
      }
    }

    /// <summary>
    /// Resolves the single argument to a name and looks it up in the engine table for the current
    /// kind. The result is that entry's ToString text, returned as a dtString value. An absent name
    /// raises EIEException, whose message is SUnknownName formatted with a kind label such as
    /// "rule" and the name.
    /// </summary>
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      TInferenceEngine Engine;
      int Index;

      // The argument is resolved in Context before it is used as a string, so an expression or
      // variable can supply the name.
      string AName = FunCall[0].Resolve(Context).AsString;
      Engine = (TInferenceEngine)(object)Context.Engine;
      switch (PrettyPrint)
      {
        case TPrettyPrintFunctionType.ppfFactSet:
          // Fact sets are found by position: IndexOf returns -1 for a missing name. The other
          // tables are checked by key with ContainsKey.
          Index = Engine.FactSets.IndexOf(AName);
          if (Index == -1)
            throw new EIEException(SysUtils.Format(
              ((Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SUnknownName))),
              new object[] { ("fact set"), (AName) }));
          Result = new TIEValue(Engine.FactSets[Index].ToString(), TIEType.dtString);
          break;
        case TPrettyPrintFunctionType.ppfUserFunction:
          if (!(Engine.UserFunctions.ContainsKey(AName)))
            throw new EIEException(SysUtils.Format(
              ((Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SUnknownName))),
              new object[] { ("user function"), (AName) }));
          // User functions render themselves with the engine passed in. The engine is cast again
          // from Context.Engine, which is the same object as Engine.
          Result = new TIEValue(Engine.UserFunctions[AName].ToString(((TInferenceEngine)(object)Context.Engine)), TIEType.dtString);
          break;
        case TPrettyPrintFunctionType.ppfFactTemplate:
          if (!(Engine.FactTemplates.ContainsKey(AName)))
            throw new EIEException(SysUtils.Format(
              ((Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SUnknownName))),
              new object[] { ("fact template"), (AName) }));
          Result = new TIEValue(((Engine.FactTemplates).get_Item(AName)).ToString(), TIEType.dtString);
          break;
        case TPrettyPrintFunctionType.ppfRule:
          if (!(Engine.Rules.ContainsKey(AName)))
            throw new EIEException(SysUtils.Format(
              ((Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SUnknownName))),
              new object[] { ("rule"), (AName) }));
          Result = new TIEValue(((Engine.Rules).get_Item(AName)).ToString(), TIEType.dtString);
          break;
        case TPrettyPrintFunctionType.ppfDefType:
          if (!(Engine.DefinedTypes.ContainsKey(AName)))
            throw new EIEException(SysUtils.Format(
              ((Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SUnknownName))),
              new object[] { ("defined type"), (AName) }));
          Result = new TIEValue(((Engine.DefinedTypes).get_Item(AName)).ToString(), TIEType.dtString);
          break;
      }
    }

    /// <summary>
    /// Does nothing when the name is unchanged. Otherwise base.SetFunctionName stores the name
    /// first, and only then is the kind chosen. That order matters: SetPrettyPrint formats Comment
    /// with FunctionName, so the help text picks up the new name. A name that matches no resource
    /// name keeps the previous kind and leaves Comment built with the old name.
    /// </summary>
    protected internal override void SetFunctionName([In] [TIEName] string Value)
    {
      if (!System.Object.Equals(Value, FunctionName))
      {
        base.SetFunctionName(Value);
        // Names are compared in this order: fact set, defined type, user function, fact template,
        // rule. The first equal name wins.
        if (System.Object.Equals(FunctionName, (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), SolriRio.AI.Inference.Units.MiscPackage.PrettyPrintFactSetFunctionName))))
          PrettyPrint = TPrettyPrintFunctionType.ppfFactSet;
        else if (System.Object.Equals(FunctionName, (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), SolriRio.AI.Inference.Units.MiscPackage.PrettyPrintDefTypeFunctionName))))
          PrettyPrint = TPrettyPrintFunctionType.ppfDefType;
        else if (System.Object.Equals(FunctionName, (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), SolriRio.AI.Inference.Units.MiscPackage.PrettyPrintDefFunctionFunctionName))))
          PrettyPrint = TPrettyPrintFunctionType.ppfUserFunction;
        else if (System.Object.Equals(FunctionName, (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), SolriRio.AI.Inference.Units.MiscPackage.PrettyPrintFactTemplateFunctionName))))
          PrettyPrint = TPrettyPrintFunctionType.ppfFactTemplate;
        else if (System.Object.Equals(FunctionName, (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), SolriRio.AI.Inference.Units.MiscPackage.PrettyPrintRuleFunctionName))))
          PrettyPrint = TPrettyPrintFunctionType.ppfRule;
      }
    }

    /// <summary>
    /// Sets the field to the user-function kind directly, then assigns the fact-set resource name
    /// as the function name.
    /// </summary>
    public TPrettyPrintFunction()
      : base()
    {
      FPrettyPrint = TPrettyPrintFunctionType.ppfUserFunction;
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.PrettyPrintFactSetFunctionName);
    }

    /// <summary>
    /// Takes the function name from the caller instead of the fact-set resource name.
    /// </summary>
    public TPrettyPrintFunction([TIEName] string AName)
      : base(AName)
    {
    }

    /// <summary>
    /// The DefaultValue attribute matches the kind the parameterless constructor writes.
    /// Browsable(true) exposes the property in property grids.
    /// </summary>
    [DefaultValue(TPrettyPrintFunctionType.ppfUserFunction)]
    [Browsable(true)]
    public TPrettyPrintFunctionType PrettyPrint { get => FPrettyPrint;
      [param: In]
      set => SetPrettyPrint(value);  }

    /// <summary>
    /// Fixes the argument count at exactly one. Name and Comment are not set here because
    /// SetFunctionName and SetPrettyPrint produce them.
    /// </summary>
    public override void InitMetaData()
    {
      base.InitMetaData();
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }
    
    /// <summary>
    /// Forces MiscPackage's type initializer to run before this class is used, since all of its
    /// text comes from MiscPackage resource strings.
    /// </summary>
    static TPrettyPrintFunction()
    {
        RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.MiscPackage).TypeHandle);
    }
  }

  /// <summary>
  /// Reports the engine's ResetGlobals flag, or sets it. With no argument, it returns FCTrue or
  /// FCFalse to match the flag and changes nothing.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public class TResetGlobalsFunction : TIEUserFunction
  {
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      if (FunCall.ArgumentCount == 0)
      {
        if (((TInferenceEngine)(object)Context.Engine).ResetGlobals)
          Result = IEValue.FCTrue;
        else
          Result = IEValue.FCFalse;
      }
      else
      {
        // In set mode, the result is the resolved argument itself, not the previous flag. Only a
        // value that compares Equal to FCTrue sets the flag; any other value, boolean or not,
        // clears it.
        Result = FunCall[0].Resolve(Context);
        if (Result.Equals(IEValue.FCTrue))
          ((TInferenceEngine)(object)Context.Engine).ResetGlobals = true;
        else
          ((TInferenceEngine)(object)Context.Engine).ResetGlobals = false;
      }
    }

    /// <summary>
    /// Only a maximum is set, so calls with zero arguments (query mode) or one argument (set mode)
    /// are both accepted.
    /// </summary>
    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.ResetGlobalsFunctionName);
      Comment = SysUtils.Format(IEConsts.CommentFormat, 
        new object[] { (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), SolriRio.AI.Inference.Units.MiscPackage.ResetGlobalsComment)), (FunctionName) });
      ArgumentString = " [<boolean-expression>]";
      SetMaxArgumentCount(1);
    }

    static TResetGlobalsFunction()
    {
        RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.MiscPackage).TypeHandle);
    }

    public TResetGlobalsFunction()
    {
    }

    public TResetGlobalsFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }

  /// <summary>
  /// Copies an integer argument into the engine's SymbolIndex.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public class TSetGenFunction : TIEUserFunction
  {
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      int Value;

      // Call does not assign Result itself, so Result keeps whatever base.Call left in it.
      Value = FunCall[0].Resolve(Context).AsInteger;
      ((TInferenceEngine)(object)Context.Engine).SymbolIndex = Value;
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.SetGenFunctionName);
      Comment = SysUtils.Format(IEConsts.CommentFormat, 
        new object[] { (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), SolriRio.AI.Inference.Units.MiscPackage.SetGenComment)), (FunctionName) });
      ArgumentString = " <integer-expression>";
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    static TSetGenFunction()
    {
        RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.MiscPackage).TypeHandle);
    }

    public TSetGenFunction()
    {
    }

    public TSetGenFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }

  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public class TSetDynamicCheckFunction : TIEUserFunction
  {
    /// <summary>
    /// Returns the previous state of the tcDynamic bit, then sets or clears that bit from the
    /// argument. The read comes before the write, so the result is the old setting. Example: with
    /// TypeChecks holding tcDynamic and tcStatic and an argument of false, the call returns FCTrue
    /// and leaves only tcStatic.
    /// </summary>
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      TInferenceEngine Engine;

      Engine = (TInferenceEngine)(object)Context.Engine;
      if ((Engine.TypeChecks & TTypeChecks.tcDynamic) != 0)
        Result = IEValue.FCTrue;
      else
        Result = IEValue.FCFalse;
      // Only a value equal to FCTrue turns the bit on; every other value turns it off.
      if (FunCall[0].Resolve(Context).Equals(IEValue.FCTrue))
        Engine.TypeChecks = Engine.TypeChecks | TTypeChecks.tcDynamic;
      else
        Engine.TypeChecks = (TTypeChecks)((int)Engine.TypeChecks & ~(int)TTypeChecks.tcDynamic);
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.SetDynamicCheckFunctionName);
      Comment = SysUtils.Format(IEConsts.CommentFormat, 
        new object[] { (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), SolriRio.AI.Inference.Units.MiscPackage.SetDynamicCheckComment)), (FunctionName) });
      ArgumentString = " <boolean-expression>";
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    static TSetDynamicCheckFunction()
    {
        RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.MiscPackage).TypeHandle);
    }

    public TSetDynamicCheckFunction()
    {
    }

    public TSetDynamicCheckFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }

  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public class TSetStaticCheckFunction : TIEUserFunction
  {
    /// <summary>
    /// Same read-then-write pattern as the dynamic check, but for the tcStatic bit, which it
    /// returns and then sets or clears.
    /// </summary>
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      TInferenceEngine Engine;

      Engine = (TInferenceEngine)(object)Context.Engine;
      if ((Engine.TypeChecks & TTypeChecks.tcStatic) != 0)
        Result = IEValue.FCTrue;
      else
        Result = IEValue.FCFalse;
      // Only FCTrue sets tcStatic. Any other argument clears it, and other TypeChecks bits are
      // unchanged.
      if (FunCall[0].Resolve(Context).Equals(IEValue.FCTrue))
        Engine.TypeChecks = Engine.TypeChecks | TTypeChecks.tcStatic;
      else
        Engine.TypeChecks = (TTypeChecks)((int)Engine.TypeChecks & ~(int)TTypeChecks.tcStatic);
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.SetStaticCheckFunctionName);
      Comment = SysUtils.Format(IEConsts.CommentFormat, 
        new object[] { (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), SolriRio.AI.Inference.Units.MiscPackage.SetStaticCheckComment)), (FunctionName) });
      ArgumentString = " <boolean-expression>";
      SetMaxArgumentCount(1);
      SetMinArgumentCount(1);
    }

    static TSetStaticCheckFunction()
    {
        RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.MiscPackage).TypeHandle);
    }

    public TSetStaticCheckFunction()
    {
    }

    public TSetStaticCheckFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }

  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public class TShowFactsFunction : TIEUserFunction
  {
    /// <summary>
    /// Collects fact ID strings into a string list, sorts them, prints them with a total, and
    /// returns FCTrue. With no arguments it lists every fact. With one argument it lists facts
    /// whose ID is at least Start. With two or three arguments it lists IDs from Start to End
    /// inclusive, stopping after the optional maximum count.
    /// </summary>
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      TStringList SL;

      SL = new TStringList();
      try
      {
        if (FunCall.ArgumentCount == 0)
          SL.Text = ((TInferenceEngine)(object)Context.Engine).Facts.ToIDString;
        else
        {
          int I, A, E;
          // Start is read with AsInteger directly from the argument, not through Resolve as the
          // other functions do.
          int Start = FunCall[0].AsInteger;
          int End, Q;

          if (FunCall.ArgumentCount == 1)
          {
            for (I = 0, A = ((TInferenceEngine)(object)Context.Engine).Facts.Count - 1; I <= A; I++)
            {
              IFact F = ((object)Context.Engine as TInferenceEngine).Facts[I];
              if (F.ID >= Start)
                SL.Add(F.ToIDString);
            }
          }
          else
          {
            // Q is the remaining allowance. Without a third argument it defaults to the fact
            // count, so the loop reaches the end of the facts before the allowance runs out.
            if (FunCall.ArgumentCount == 3)
              Q = FunCall[2].AsInteger;
            else
              Q = ((TInferenceEngine)(object)Context.Engine).Facts.Count;
            End = FunCall[1].AsInteger;
            // Example: Start 5, End 20, max 3, with facts holding IDs 1 to 30 in order. IDs 5, 6
            // and 7 are added, Q drops to 0, and the loop breaks. A max of zero or less never
            // equals zero after a decrement, so every matching fact is listed.
            for (I = 0, E = ((TInferenceEngine)(object)Context.Engine).Facts.Count - 1; I <= E; I++)
            {
              IFact F = ((object)Context.Engine as TInferenceEngine).Facts[I];
              if (F.ID >= Start && F.ID <= End)
              {
                SL.Add(F.ToIDString);
                Q = Q - 1;
                if (Q == 0)
                  break;
              }
            }
          }
        }
        // Sorting happens after collection and orders the lines as strings, not by numeric ID.
        // SL.Count then gives the number of lines, which is printed as the total with an empty
        // logical name.
        SL.Sorted = true;
        ((TInferenceEngine)(object)Context.Engine).PrintOut("", SL.Text + ("For a total of " + 
          SysUtils.IntToStr(SL.Count)) + " facts.");
        Result = IEValue.FCTrue;
      }
      finally
      {
        // The finally block frees the list even if reading an argument or PrintOut raises.
        SL.Free();
      }
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.ShowFactsFunctionName);
      Comment = SysUtils.Format(IEConsts.CommentFormat, 
        new object[] { (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), SolriRio.AI.Inference.Units.MiscPackage.ShowFactsComment)), (FunctionName) });
      ArgumentString = " [<start-integer-expression> [<end-integer-expression> [<max-integer-expression>]]]";
      SetMaxArgumentCount(3);
    }

    static TShowFactsFunction()
    {
        RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.MiscPackage).TypeHandle);
    }

    public TShowFactsFunction()
    {
    }

    public TShowFactsFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }

  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public class TShowRulesFunction : TIEUserFunction
  {
    /// <summary>
    /// Prints each rule's text and then a total line, all to an optional logical name that defaults
    /// to the empty string. The function always returns FCTrue.
    /// </summary>
    protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
      base.Call(FunCall, Context, ref Result);
      TInferenceEngine Engine;
      string LogicalName;

      if (FunCall.ArgumentCount > 0)
        LogicalName = FunCall[0].Resolve(Context).AsString;
      else
        LogicalName = "";
      Engine = (TInferenceEngine)(object)Context.Engine;
      // Walks the rule keys with an iterator and looks each rule up again by its key to render it.
      // The total comes from Rules.Count, not from a count of printed lines.
      IStringIterator Iterator = Engine.Rules.Indices();
      while (Iterator.HasMoreElements())
        Engine.PrintOut(LogicalName, Engine.Rules.get_Item(Iterator.NextElement()).ToString());
      Engine.PrintOut(LogicalName, "For a total of " 
        + SysUtils.IntToStr(Engine.Rules.Count) + " rules.");
      Result = IEValue.FCTrue;
    }

    public override void InitMetaData()
    {
      base.InitMetaData();
      // Unlike the others, this ArgumentString has no leading space, so the name and argument hint
      // are joined exactly as written here.
      FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.ShowRulesFunctionName);
      Comment = SysUtils.Format(IEConsts.CommentFormat, 
        new object[] { (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), SolriRio.AI.Inference.Units.MiscPackage.ShowRulesComment)), (FunctionName) });
      ArgumentString = "[<logical-name>]";
      SetMaxArgumentCount(1);
    }

    static TShowRulesFunction()
    {
        RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.MiscPackage).TypeHandle);
    }

    public TShowRulesFunction()
    {
    }

    public TShowRulesFunction([TIEName] string AName)
      : base(AName)
    {
    }
  }
}
