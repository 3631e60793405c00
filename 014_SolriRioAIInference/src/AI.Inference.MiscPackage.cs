/*
 * Defines seven script-callable functions for the inference engine. Two of them show modal VCL
 * dialogs and five print sorted listings of the engine's contents. Every class follows one
 * pattern: InitMetaData loads the function's name and help text from MiscPackage resource strings
 * and sets argument-count limits. Call first runs base.Call, then resolves arguments against
 * Context, does its work and assigns Result. The listing functions copy an engine collection into
 * a temporary TStringList, sort it, print it through PrintOut with a count line, and free the list
 * in a finally block.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
/// <summary>User function: <b>message-dlg</b></summary>
[TUnitName("SolriRio.AI.Inference.MiscPackage")]
public class TMessageDlgFunction : TIEUserFunction
{
    /// <summary>
    /// Resolves the message, the dialog-type name, the button-set string and an optional fourth
    /// integer, shows the dialog, and returns the pressed button as an atom rather than a number.
    /// </summary>
    protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
        int AButtonPos;
        TMsgDlgType ADlgType;
        TMsgDlgButtons AButtons;

        base.Call(FunCall, Context, ref Result);
        string AMessage = FunCall[0].Resolve(Context).AsString;
        // The second argument is looked up by its enum identifier, so it must be spelled like one
        // of the names in ArgumentString, for example "mtWarning".
        ADlgType = (TMsgDlgType)Borland.Vcl.Units.TypInfo.GetEnumValue(typeof(TMsgDlgType), FunCall[1].Resolve(Context).AsString);
        // StringToSet turns the textual set into a bit mask over TMsgDlgBtn values, and the ushort
        // cast reinterprets that mask as a TMsgDlgButtons set.
        AButtons = (TMsgDlgButtons)(ushort)IEHelperFunctions.StringToSet(FunCall[2].Resolve(Context).AsString, typeof(TMsgDlgBtn), "");
        // When only the first arguments are given, the fourth value falls back to 0.
        if (FunCall.ArgumentCount > 3)
            AButtonPos = FunCall[3].Resolve(Context).AsInteger;
        else
            AButtonPos = 0;
        // A fresh value replaces whatever base.Call left in Result. Its integer slot briefly holds
        // the raw modal result so the switch can test it, and then an atom overwrites it.
        Result = new TIEValue();
        Result.AsInteger = Borland.Vcl.Units.Dialogs.MessageDlg(AMessage, ADlgType, AButtons, AButtonPos);
        switch (Result.AsInteger)
        {
            // Any modal result not matched by one of the cases below yields the atom mrHelp.
            default:
                Result.AsAtom = "mrHelp";
                break;
            // Each case maps a VCL modal-result constant to an atom of the same name, so scripts
            // compare symbols instead of numeric codes.
            case Borland.Vcl.Units.Controls.mrOk:
                Result.AsAtom = "mrOk";
                break;
            case Borland.Vcl.Units.Controls.mrCancel:
                Result.AsAtom = "mrCancel";
                break;
            case Borland.Vcl.Units.Controls.mrAbort:
                Result.AsAtom = "mrAbort";
                break;
            case Borland.Vcl.Units.Controls.mrRetry:
                Result.AsAtom = "mrRetry";
                break;
            case Borland.Vcl.Units.Controls.mrIgnore:
                Result.AsAtom = "mrIgnore";
                break;
            case Borland.Vcl.Units.Controls.mrYes:
                Result.AsAtom = "mrYes";
                break;
            case Borland.Vcl.Units.Controls.mrNo:
                Result.AsAtom = "mrNo";
                break;
            case Borland.Vcl.Units.Controls.mrAll:
                Result.AsAtom = "mrAll";
                break;
            case Borland.Vcl.Units.Controls.mrNoToAll:
                Result.AsAtom = "mrNoToAll";
                break;
            case Borland.Vcl.Units.Controls.mrYesToAll:
                Result.AsAtom = "mrYesToAll";
                break;
        }
    }

    /// <summary>
    /// FunctionName is assigned before Comment because the formatted comment embeds it after the
    /// resource help text.
    /// </summary>
    public override void InitMetaData()
    {
        base.InitMetaData();
        FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.MessageDlgFunctionName);
        Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new Object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.MessageDlgComment), FunctionName });
        // The middle token of the usage text lists the dialog-type identifiers the second argument
        // may name.
        ArgumentString = " <string-expression> " + "mtWarning|mtError|mtInformation|mtConfirmation|mtCustom" + " <string-set-expression> [<integer-expression>]";
        // Calls may carry between two and four arguments.
        SetMaxArgumentCount(4);
        SetMinArgumentCount(2);
    }

    public TMessageDlgFunction()
    {}

    public TMessageDlgFunction([TIEName] string AName)
        : base(AName)
    {}
} // type


/// <summary>User function: <b>show-message</b></summary>
[TUnitName("SolriRio.AI.Inference.MiscPackage")]
public class TShowMessageFunction : TIEUserFunction
{
    /// <summary>
    /// Shows the resolved string in a modal message box and returns once it is dismissed.
    /// </summary>
    protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
        base.Call(FunCall, Context, ref Result);
        Borland.Vcl.Units.Dialogs.ShowMessage(FunCall[0].Resolve(Context).AsString);
        // Returns the shared true constant, so the call can be used where a truth value is tested.
        Result = IEValue.FCTrue;
    }

    public override void InitMetaData()
    {
        base.InitMetaData();
        FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.ShowMessageFunctionName);
        Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new Object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.ShowMessageComment), FunctionName });
        ArgumentString = " <string-expression> ";
        // Exactly one argument is accepted.
        SetMaxArgumentCount(1);
        SetMinArgumentCount(1);
    }

    public TShowMessageFunction()
    {}

    public TShowMessageFunction([TIEName] string AName)
        : base(AName)
    {}
} // type


/// <summary>User function: <inference-engine> <b>list-rules</b></summary>
[TUnitName("SolriRio.AI.Inference.MiscPackage")]
public class TListRulesFunction : TIEUserFunction
{
    /// <summary>
    /// Prints every rule the engine holds, sorted, followed by a count line, and returns nil.
    /// </summary>
    protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
        base.Call(FunCall, Context, ref Result);
        // The list is a temporary working copy, and the finally block frees it even if PrintOut
        // raises.
        TStrings AStringList = new TStringList();
        try
        {
            // Assign copies the engine's Rules entries into the temporary list, so sorting it
            // afterwards leaves the engine's own collection in its original order. With three
            // rules, the output is the three names, one per line, then "for a total of 3 rules.".
            AStringList.Assign(((TInferenceEngine)Context.Engine).Rules);
            ((TStringList)AStringList).Sorted = true;
            (Context.Engine as TInferenceEngine).PrintOut("", AStringList.Text + "for a total of " + Borland.Vcl.Units.SysUtils.IntToStr(AStringList.Count) + " rules.");
        }
        finally
        {
            AStringList.Free();
        }
        // The listing is a side effect, so the call yields the nil constant.
        Result = IEValue.FCNil;
    }

    public override void InitMetaData()
    {
        base.InitMetaData();
        FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.ListRulesFunctionName);
        Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new Object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.ListRulesComment), FunctionName });
        // No arguments are accepted.
        SetMaxArgumentCount(0);
    }

    public TListRulesFunction()
    {}

    public TListRulesFunction([TIEName] string AName)
        : base(AName)
    {}
} // type


/// <summary>User function: <inference-engine> <b>list-deftypes</b></summary>
[TUnitName("SolriRio.AI.Inference.MiscPackage")]
public class TListDefTypesFunction : TIEUserFunction
{
    /// <summary>
    /// Same flow as list-rules, but the source is the engine's DefinedTypes and the count line ends
    /// in "deftypes.".
    /// </summary>
    protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
        base.Call(FunCall, Context, ref Result);
        TStrings AStringList = new TStringList();
        try
        {
            AStringList.Assign((Context.Engine as TInferenceEngine).DefinedTypes);
            ((TStringList)AStringList).Sorted = true;
            (Context.Engine as TInferenceEngine).PrintOut("", AStringList.Text + "for a total of " + Borland.Vcl.Units.SysUtils.IntToStr(AStringList.Count) + " deftypes.");
        }
        finally
        {
            AStringList.Free();
        }
        Result = IEValue.FCNil;
    }

    public override void InitMetaData()
    {
        base.InitMetaData();
        FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.ListDefTypesFunctionName);
        Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new Object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.ListDefTypesComment), FunctionName });
        SetMaxArgumentCount(0);
    }

    public TListDefTypesFunction()
    {}

    public TListDefTypesFunction([TIEName] string AName)
        : base(AName)
    {}
} // type


/// <summary>User function: <inference-engine> <b>list-factsets</b></summary>
[TUnitName("SolriRio.AI.Inference.MiscPackage")]
public class TListFactSetsFunction : TIEUserFunction
{
    /// <summary>
    /// FactSets holds fact-set objects rather than strings, so their names are collected one by one
    /// before sorting and printing.
    /// </summary>
    protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
        int i;
        int k;

        base.Call(FunCall, Context, ref Result);
        TStrings AStringList = new TStringList();
        try
        {
            // k is the last valid index, so the inclusive loop visits each fact set. With no fact
            // sets, k is -1, the loop body never runs, and the output is just "for a total of 0
            // deffacts.".
            k = ((TInferenceEngine)Context.Engine).FactSets.Count - 1;
            for (i = 0; i <= k; i++)
            {
                // Only the name of each fact set is listed.
                AStringList.Add((Context.Engine as TInferenceEngine).FactSets[i].FactSetName);
            }
            ((TStringList)AStringList).Sorted = true;
            (Context.Engine as TInferenceEngine).PrintOut("", AStringList.Text + "for a total of " + Borland.Vcl.Units.SysUtils.IntToStr(AStringList.Count) + " deffacts.");
        }
        finally
        {
            // Freed in finally so the temporary list is released even when printing fails.
            AStringList.Free();
        }
        Result = IEValue.FCNil;
    }

    public override void InitMetaData()
    {
        base.InitMetaData();
        FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.ListFactSetsFunctionName);
        Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new Object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.ListFactSetsComment), FunctionName });
        SetMaxArgumentCount(0);
    }

    public TListFactSetsFunction()
    {}

    public TListFactSetsFunction([TIEName] string AName)
        : base(AName)
    {}
} // type


/// <summary>User function: <inference-engine> <b>list-functions</b> [<string-expression>]</summary>
[TUnitName("SolriRio.AI.Inference.MiscPackage")]
public class TListFunctionsFunction : TIEUserFunction
{
    /// <summary>
    /// Prints the engine's UserFunctions entries sorted, with a count labelled "deffunctions.", and
    /// returns nil.
    /// </summary>
    protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
        base.Call(FunCall, Context, ref Result);
        TStrings AStringList = new TStringList();
        try
        {
            AStringList.Assign(((TInferenceEngine)Context.Engine).UserFunctions);
            ((TStringList)AStringList).Sorted = true;
            (Context.Engine as TInferenceEngine).PrintOut("", AStringList.Text + "for a total of " + Borland.Vcl.Units.SysUtils.IntToStr(AStringList.Count) + " deffunctions.");
        }
        finally
        {
            AStringList.Free();
        }
        Result = IEValue.FCNil;
    }

    public override void InitMetaData()
    {
        base.InitMetaData();
        FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.ListFunctionsFunctionName);
        Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new Object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.ListFunctionsComment), FunctionName });
        // Up to one argument is allowed, matching the optional string in the summary.
        SetMaxArgumentCount(1);
    }

    public TListFunctionsFunction()
    {}

    public TListFunctionsFunction([TIEName] string AName)
        : base(AName)
    {}
} // type


/// <summary>User function: <inference-engine> <b>list-deftemplates</b></summary>
[TUnitName("SolriRio.AI.Inference.MiscPackage")]
public class TListTemplatesFunction : TIEUserFunction
{
    /// <summary>
    /// Prints the engine's FactTemplates entries sorted, with a count labelled "deftemplates.", and
    /// returns nil.
    /// </summary>
    protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
    {
        base.Call(FunCall, Context, ref Result);
        TStrings AStringList = new TStringList();
        try
        {
            // The templates are copied rather than sorted in place, so the engine's own order is
            // kept.
            AStringList.Assign(((TInferenceEngine)Context.Engine).FactTemplates);
            ((TStringList)AStringList).Sorted = true;
            (Context.Engine as TInferenceEngine).PrintOut("", AStringList.Text + "for a total of " + Borland.Vcl.Units.SysUtils.IntToStr(AStringList.Count) + " deftemplates.");
        }
        finally
        {
            AStringList.Free();
        }
        Result = IEValue.FCNil;
    }

    public override void InitMetaData()
    {
        base.InitMetaData();
        FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.ListTemplatesFunctionName);
        Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new Object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.ListTemplatesComment), FunctionName });
        SetMaxArgumentCount(0);
    }

    public TListTemplatesFunction()
    {}

    public TListTemplatesFunction([TIEName] string AName)
        : base(AName)
    {}
} // type


} // namespace
