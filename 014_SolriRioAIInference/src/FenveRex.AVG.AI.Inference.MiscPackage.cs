/*
 * Defines engine-callable functions that remove named definitions from a running inference engine,
 * guard the current rule while evaluating expressions, parse source text at runtime, and print
 * variable names. Each class derives from TIEUserFunction. InitMetaData fills in the name, help
 * comment and argument limits from resource strings, and Call evaluates arguments against a
 * TIEContext and writes a boolean, nil or computed value into Result. Every Call reaches the
 * engine by casting Context.Engine to TInferenceEngine, so these functions rely on that engine
 * type. The undefine functions share one pattern: resolve the first argument to a string, look it
 * up in an engine collection, remove it and report whether it was present.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.AI.Inference
{
    /// <summary>
    /// Removes a rule from the engine's Rules map, keyed by the string form of the single argument
    /// as resolved in the calling context.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.MiscPackage")]
    public class TUnDefRuleFunction : TIEUserFunction 
    {
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context,
                                     ref IIEValue Result )
        {
            // The base Call runs before the lookup, and every branch below overwrites Result
            // afterwards.
            base.Call( FunCall, Context, ref Result );
            // The name is resolved once for the existence test and again for the removal. For
            // example, a call naming r1 yields true and drops r1 if it was present; otherwise it
            // yields false and leaves the map unchanged.
            if (((TInferenceEngine) Context.Engine).Rules.ContainsKey(FunCall[0].Resolve(Context).AsString))
                {
                    ((TInferenceEngine)Context.Engine).Rules.Remove(FunCall[0].Resolve(Context).AsString);
                    Result = IEValue.FCTrue;
                    }
                else { Result = IEValue.FCFalse; }

        }
        public override void InitMetaData()
        {
            base.InitMetaData();
            // The name and help text come from MiscPackage resource strings, and the comment is
            // built by IEConsts.CommentFormat from the description followed by the function name.
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.UnDefRuleFunctionName);
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.UnDefRuleComment), FunctionName});
            ArgumentString = " <rule-name>";
            // With both the maximum and the minimum set to one, exactly one rule name is accepted.
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);
        }
    public TUnDefRuleFunction()
        {
        }
        public TUnDefRuleFunction([TIEName] String AName) : base(AName)
        {
        }
    }

    /// <summary>
    /// Removes a fact template from the engine's FactTemplates map by name, returning true if it
    /// existed and false if it did not.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.MiscPackage")]
    public class TUnDefTemplateFunction : TIEUserFunction
    {
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context,
                                     ref IIEValue Result)
        {
            base.Call( FunCall, Context, ref Result );
            // Absent names are not an error; they only turn the result into false.
            if (((TInferenceEngine)Context.Engine).FactTemplates.ContainsKey(FunCall[0].Resolve(Context).AsString))
                {
                    ((TInferenceEngine)Context.Engine).FactTemplates.Remove(FunCall[0].Resolve(Context).AsString);
                    Result = IEValue.FCTrue;
                    }
                else { Result = IEValue.FCFalse; }
        }
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.UnDefTemplateFunctionName);
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.UnDefTemplateComment), FunctionName });
            // Exactly one argument, the template name, as the two limits below set.
            ArgumentString = " <fact-template-name>";
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);
        }
        public TUnDefTemplateFunction()
        {
        }
        public TUnDefTemplateFunction([TIEName] String AName)
            : base(AName)
        {
        }
    }

    /// <summary>
    /// Removes a fact set by name from the engine's FactSets list, which is searched and deleted by
    /// position rather than by key.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.MiscPackage")]
    public class TUnDefFactsFunction : TIEUserFunction
    {
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context,
                                     ref IIEValue Result)
        {
            base.Call( FunCall, Context, ref Result );
            // IndexOf returns -1 when the name is not found, so only indices above -1 count as a
            // match.
            var ItemIndex = ((TInferenceEngine) Context.Engine).FactSets.IndexOf(FunCall[0].Resolve(Context).AsString);
            if (ItemIndex > -1)
                {
                    // Result is set to true before the entry at that position is deleted.
                    Result = IEValue.FCTrue;
                    ((TInferenceEngine) Context.Engine).FactSets.Delete(ItemIndex);
                    }
                else { Result = IEValue.FCFalse; }

        }
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.UnDefFactsFunctionName);
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.UnDefFactsComment), FunctionName });
            ArgumentString = " <fact-set-name>";
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);
        }
        public TUnDefFactsFunction()
        {
        }
        public TUnDefFactsFunction([TIEName] String AName)
            : base(AName)
        {
        }
    }

    /// <summary>
    /// Removes a user function from the engine's UserFunctions map by name.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.MiscPackage")]
    public class TUnDefFunctionFunction : TIEUserFunction
    {
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context,
                                     ref IIEValue Result )
        {
            base.Call( FunCall, Context, ref Result );
            string FunctionName = FunCall[0].Resolve(Context).AsString;
            // If the name being removed equals the name of the function this call is itself bound
            // to, the call's UserFunction reference is cleared before the engine entry is removed,
            // so the call no longer refers to the function being dropped.
            if (String.CompareOrdinal(FunctionName, FunCall.UserFunction.FunctionName) == 0) { FunCall.UserFunction = null; }
            // The map is fetched once and reused for both the test and the removal.
            var _UserFunctions = ((TInferenceEngine) Context.Engine).UserFunctions;
            if (_UserFunctions.ContainsKey(FunctionName))
                {
                    Result = IEValue.FCTrue;
                    _UserFunctions.Remove(FunctionName);
                    }
                else { Result = IEValue.FCFalse; }
        }

        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.UnDefFunctionFunctionName);
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.UnDefFunctionComment), FunctionName });
            ArgumentString = " <function-name>";
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);
        }
        public TUnDefFunctionFunction()
        {
        }
        public TUnDefFunctionFunction([TIEName] String AName)
            : base(AName)
        {
        }
    }

    /// <summary>
    /// Evaluates every argument in order with the current rule temporarily disabled, and returns
    /// the value of the last argument.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.MiscPackage")]
    public class TGuardFunction : TIEUserFunction
    {
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context,
                                     ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            // disable suspendability of current rule while executing the guard function
            // calls.
            bool CurrentRuleEnabled = true;
            // The flag is saved and cleared only while an agenda item is running; with none,
            // CurrentRuleEnabled stays true and nothing is disabled.
            if (((TInferenceEngine) Context.Engine).CurrentAgendaItem != null)
                {
                    CurrentRuleEnabled = ((TInferenceEngine) Context.Engine).CurrentAgendaItem.Rule.Enabled;
                    ((TInferenceEngine) Context.Engine).CurrentAgendaItem.Rule.Enabled = false;
                    }
            try
                {
                    // The loop runs from 0 to ArgumentCount - 1 inclusive. Each pass replaces
                    // Result, so the arguments a, b and c return c's value.
                    int _ForEndVar0 = FunCall.ArgumentCount - 1;
                    for (int I = 0; I <= _ForEndVar0; I++)
                        {
                            Result = FunCall[I].Resolve(Context);
                            }
                    }
                finally
                    {
                        // The finally block restores the saved flag even when an argument throws,
                        // checking again for a current agenda item before touching it.
                        if (((TInferenceEngine) Context.Engine).CurrentAgendaItem != null)
                            { ((TInferenceEngine) Context.Engine).CurrentAgendaItem.Rule.Enabled = CurrentRuleEnabled; }
                        }
        }
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.GuardFunctionName);
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.GuardFunctionComment), FunctionName });
            ArgumentString = "<function-call-argument>+";
            // An upper bound of int.MaxValue leaves the count open-ended, while the minimum still
            // requires at least one argument.
            SetMaxArgumentCount(int.MaxValue);
            SetMinArgumentCount(1);
        }
    public TGuardFunction()
        {
        }
        public TGuardFunction([TIEName] String AName)
            : base(AName)
        {
        }
    }

    /// <summary>
    /// Feeds a string to the engine's parser at runtime and reports success as true or false.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.MiscPackage")]
    public class TIEParseFunction : TIEUserFunction
    {
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context,
                                     ref IIEValue Result)
        {
            base.Call( FunCall, Context, ref Result );
            try
            {
                ((TInferenceEngine)Context.Engine).Parse(FunCall[0].Resolve(Context).AsString, true);
                Result = IEValue.FCTrue;
            }
            catch (Exception) {Result = IEValue.FCFalse;}
        }

        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.IEParseFunctionName);
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.IEParseFunctionComment), FunctionName });
            ArgumentString = "<string-expression>";
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);
        }
        public TIEParseFunction()
        {
        }
        public TIEParseFunction([TIEName] String AName)
            : base(AName)
        {
        }
    }

    /// <summary>
    /// Removes a defined type from the engine's DefinedTypes map by name, returning true if it was
    /// present.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.MiscPackage")]
    public class TUnDefTypeFunction : TIEUserFunction
    {
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context,
                                     ref IIEValue Result )
        {
            base.Call( FunCall, Context, ref Result );
            if (((TInferenceEngine) Context.Engine).DefinedTypes.ContainsKey(FunCall[0].Resolve(Context).AsString))
                {
                    ((TInferenceEngine)Context.Engine).DefinedTypes.Remove(FunCall[0].Resolve(Context).AsString);
                    Result = IEValue.FCTrue;
                    }
                else { Result = IEValue.FCFalse; }
        }
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.UnDefTypeFunctionName);
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.UnDefTypeFunctionComment), FunctionName });
            // The single argument may be any expression whose resolved string form is the type
            // name.
            ArgumentString = "<defined-type-name-expression>";
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);
        }
    public TUnDefTypeFunction()
        {
        }
        public TUnDefTypeFunction([TIEName] String AName)
            : base(AName)
        {
        }
    }

    /// <summary>
    /// One class serves two listing functions, one for global variables and one for bindings. The
    /// mode is chosen from the function name and stored in FListVariablesFunctionType.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.MiscPackage")]
    public class TListVariablesFunction : TIEUserFunction
    {
        internal TListVariablesFunctionType FListVariablesFunctionType;
        /// <summary>
        /// Storing the mode also rewrites Comment and ArgumentString to match. Both listed modes
        /// take no arguments, and a value outside the two cases changes only the field.
        /// </summary>
        internal void SetListVariablesFunctionType([In] TListVariablesFunctionType Value)
        {
            FListVariablesFunctionType = Value;
            switch (ListVariablesFunctionType)
            {
                case TListVariablesFunctionType.lvDefGlobals:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DefGlobalsComment), FunctionName });
                    ArgumentString = "";
                    break;
                case TListVariablesFunctionType.lvBindings:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.BindingsComment), FunctionName });
                    ArgumentString = "";
                    break;
            }
        }
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context,
                                     ref IIEValue Result)
        {
            base.Call( FunCall, Context, ref Result );
            // TL collects the names; it is sorted only after it is filled and is then printed as
            // one name per line followed by the total count. The finally block frees it even if
            // printing throws.
            var TL = new TStringList();
            try
            {
                switch (ListVariablesFunctionType)
                {
                    case TListVariablesFunctionType.lvDefGlobals:
                        // In globals mode, the engine's GlobalVariables list is copied into TL.
                        TL.Assign(((TInferenceEngine) Context.Engine).GlobalVariables);
                        break;
                    case TListVariablesFunctionType.lvBindings:
                        // Walks from the current context up through each Parent until it reaches
                        // null, adding the binding names of every level. Enclosing scopes are
                        // included, and a name bound at two levels is added twice.
                        for (var AContext = Context; AContext != null; AContext = AContext.Parent)
                            {
                                int _ForEndVar0 = AContext.Bindings.Count - 1;
                                for (int I = 0; I <= _ForEndVar0; I++) { TL.Add(AContext.Bindings.get_KeyByIndex(I)); }
                                }
                        break;
                }
                ((TStringList) TL).Sorted = true;
                ((TInferenceEngine) Context.Engine).PrintOut("", TL.Text + "for a total of " + SysUtils.IntToStr(TL.Count) + " bindings.");
                }
                finally
                {
                    TL.Free();
                    }
            // The listing is output only, so the call always returns nil.
            Result = IEValue.FCNil;
        }
        /// <summary>
        /// Acts only when the name actually changes. After the base rename, the new name is
        /// compared with the two resource names and the matching mode is selected, which refreshes
        /// the comment as well. Any other name leaves the mode as it was.
        /// </summary>
        protected internal override void SetFunctionName([In] [TIEName] String Value)
        {
            if (String.CompareOrdinal(FunctionName, Value) != 0)
                {
                    base.SetFunctionName( Value );
                    if (String.CompareOrdinal(FunctionName, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DefGlobalsFunctionName)) == 0) { ListVariablesFunctionType = TListVariablesFunctionType.lvDefGlobals; }
                    else if (String.CompareOrdinal(FunctionName, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.BindingsFunctionName)) == 0) { ListVariablesFunctionType = TListVariablesFunctionType.lvBindings; }
                    }
        }
        public TListVariablesFunction()
        {
            // The field is written directly, so the property setter and its Comment update are
            // bypassed for this initial value.
            FListVariablesFunctionType = TListVariablesFunctionType.lvBindings;
                // The function name is then set to the globals listing name.
                FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DefGlobalsFunctionName);
        }
        public TListVariablesFunction([TIEName] String AName)
            : base(AName)
        {
        }

        public override void InitMetaData()
        {
            base.InitMetaData();
            // Both listing modes take zero arguments.
            SetMaxArgumentCount(0);
            SetMinArgumentCount(0);
        }

        /// <summary>
        /// The declared default, lvBindings, matches the value the parameterless constructor writes
        /// into the field.
        /// </summary>
        [DefaultValue(TListVariablesFunctionType.lvBindings), Browsable(true)]
        public TListVariablesFunctionType ListVariablesFunctionType { get { return FListVariablesFunctionType; }
            set { SetListVariablesFunctionType( value ); }}
    }
}
