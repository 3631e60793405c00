/*
 * Registers the inference engine's components, component editors and property editors with the
 * design host, and declares the wizard's step enumeration and a term-lookup callback type. Each of
 * the three static classes uses its static constructor to force the class constructors of its
 * dependency types, in listed order, and then calls its own empty Initialization.
 * IEPropertyEditors forces IEExpertSystemWizardForm, and InferenceEngineReg forces
 * IEPropertyEditors, so touching InferenceEngineReg first brings up all three.
 * InferenceEngineReg.Register fills the AI palette page and then calls IEPropertyEditors.Register
 * and the wizard's editor registration, so that single call performs every registration in this
 * file.
 */
using System;
using Borland.Delphi;

namespace SolriRio.AI.Inference.Design.Units{

/// <summary>
/// Holds the wizard form's message key constants and a shared dialog reference; all of its members
/// are static.
/// </summary>
public sealed class IEExpertSystemWizardForm{
/// <summary>
/// The value is the unit's qualified name, a colon and the constant's own name, not message text;
/// the other three constants below follow the same pattern.
/// </summary>
[TResourceKeyString()]public const string SPleaseDefineSlots = "SolriRio.AI.Inference.Design.IEExpertSystemWizardForm:SPleaseDefineSlots";
[TResourceKeyString()]public const string SPleaseDefineTypes = "SolriRio.AI.Inference.Design.IEExpertSystemWizardForm:SPleaseDefineTypes";
[TResourceKeyString()]public const string SPleaseDefineVarName = "SolriRio.AI.Inference.Design.IEExpertSystemWizardForm:SPleaseDefineVarName";
[TResourceKeyString()]public const string SPleaseSelectFactTemplate = "SolriRio.AI.Inference.Design.IEExpertSystemWizardForm:SPleaseSelectFactTemplate";
/// <summary>
/// Shared wizard dialog reference; the static constructor never assigns it, so it reads null until
/// something sets it.
/// </summary>
public static TExpertSystemWizDlg ExpertSystemWizDlg;

/// <summary>
/// RunClassConstructor runs a type's static constructor at most once and returns immediately if it
/// already ran, so this list only fixes the order in which dependencies initialize; moving a line
/// can change which unit sets up first, and Initialization runs only after every listed type is
/// ready.
/// </summary>
static IEExpertSystemWizardForm()
{
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.VCL.Controls.Units.GEdit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Mask).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSConstants).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Wizards.Units.IEExpertSystemWizard).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.WizSelectFrame).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.WizChoiceFrame).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.WizDescFrame).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.WizAgendaFrame).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.WizNameFrame).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.WizYesNoFrame).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.WizCheckFrame).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.WizDefineTermsFrame).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.WizSummaryFrame).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEConsts).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.InferenceEngine).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.WizComboChoiceFrame).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEInterfaces).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEHelperFunctions).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IERule).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GHashTable).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
// Called last so it can rely on every type above having finished its static setup; with an empty
// body the call itself has no effect, but it is the point where this unit's own setup runs.
Initialization();}

public static void Initialization()
{
}
}


/// <summary>
/// Groups the design-time editor bindings for the engine's classes; the static constructor does not
/// call Register, so nothing is bound until a caller invokes it.
/// </summary>
public sealed class IEPropertyEditors{
static IEPropertyEditors()
{
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSConstants).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.Units.DesignIntf).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.Units.DesignEditors).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.Units.StrEdit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.IEDialogs).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.InferenceEngine).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEPackages).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IERule).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEFacts).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
// Forcing IEExpertSystemWizardForm here means the wizard form's static setup has always run by the
// time this class is first used.
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Design.Units.IEExpertSystemWizardForm).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEConsts).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Wizards.Units.IEExpertSystemWizard).TypeHandle);
// Runs only after every type in the list above has completed its static constructor.
Initialization();}

public static void Register()
{
// Component editors are keyed by component class, so TRule and TInferenceEngine each get their own
// editor when that component is edited on a design surface.
Borland.Vcl.Design.Units.DesignIntf.RegisterComponentEditor(TRule.MetaClass.Instance, TRuleEditor.MetaTRuleEditor.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterComponentEditor(TInferenceEngine.MetaClass.Instance, TInferenceEngineEditor.MetaTInferenceEngineEditor.Instance);
// An empty property name applies the editor to every property of the given type on the component
// class, so any TIEDefinedTypes property of TInferenceEngine uses TDefinedTypesProperty.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(TIEDefinedTypes), TInferenceEngine.MetaClass.Instance, "", TDefinedTypesProperty.MetaTDefinedTypesProperty.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(TFacts), TInferenceEngine.MetaClass.Instance, "", TFactsProperty.MetaTFactsProperty.Instance);
// TFactsProperty is bound twice: above to every TFacts property of the engine, and here only to
// the TStrings property named Facts on TFactSet, so other TStrings properties on TFactSet are not
// affected by this line.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(Borland.Vcl.TStrings), TFactSet.MetaClass.Instance, "Facts", TFactsProperty.MetaTFactsProperty.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(TFactTemplates), TInferenceEngine.MetaClass.Instance, "", TFactTemplatesProperty.MetaTFactTemplatesProperty.Instance);
// Unlike its neighbours this binding names the property, so only a TRules property called Rules on
// the engine is matched.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(TRules), TInferenceEngine.MetaClass.Instance, "Rules", TRulesProperty.MetaTRulesProperty.Instance);
// Bound to TUserPackage rather than the engine, so the functions editor appears only on that
// package component.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(TUserFunctionList), TUserPackage.MetaClass.Instance, "", TFunctionsProperty.MetaTFunctionsProperty.Instance);
// Matched by the property name Engine and the Component type, so TRule and TFactSet both show
// TEngineProperty for their engine reference; a class with no Engine property of that type gains
// nothing from these two lines.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(System.ComponentModel.Component), TRule.MetaClass.Instance, "Engine", TEngineProperty.MetaTEngineProperty.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(System.ComponentModel.Component), TFactSet.MetaClass.Instance, "Engine", TEngineProperty.MetaTEngineProperty.Instance);}

/// <summary>
/// Empty like the other Initialization methods; reached only from the static constructor after its
/// dependency list.
/// </summary>
public static void Initialization()
{
}
}


/// <summary>
/// Entry point for the package's design-time registration; its static constructor brings up the
/// engine, package, dialog and wizard units before Register is used.
/// </summary>
public sealed class InferenceEngineReg{
static InferenceEngineReg()
{
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.InferenceEngine).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IERule).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEFacts).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEPackages).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.MathPackage).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.MiscPackage).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.ObjectPackage).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.PredicatePackage).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.StringPackage).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.BusinessPackage).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.IEDialogs).TypeHandle);
// Forcing IEPropertyEditors also triggers IEExpertSystemWizardForm through that class's own static
// constructor, if it has not run yet.
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Design.Units.IEPropertyEditors).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Wizards.Units.IEExpertSystemWizard).TypeHandle);
// Runs after all listed package units have finished static setup.
Initialization();}

/// <summary>
/// Registers 23 classes on the AI palette page, one single-element array per call: the engine, rule
/// and fact set, the function packages, the editor dialogs and the wizard, then hands off to the
/// two editor registrations.
/// </summary>
public static void Register()
{
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{TInferenceEngine.MetaClass.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{TRule.MetaClass.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{TFactSet.MetaClass.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{TUserFunction.MetaTUserFunction.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{TFuzzyLogicPackage.MetaClass.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{TMathPackage.MetaClass.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{TMiscPackage.MetaClass.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{TObjectPackage.MetaTObjectPackage.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{TPredicatePackage.InstanceType.instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{TStandardPackage.TStandardPackageClass.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{TStringPackage.MetaTStringPackage.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{TBusinessPackage.MetaTBusinessPackage.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{TTrigonometryPackage.MetaClass.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{TUserPackage.MetaClass.Instance});
// The dialog classes are registered as palette components as well, so they are placed on a form
// the same way as the engine.
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{SolriRio.AI.Inference.Editors.TFactsDialog.TFactsDialogClass.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{SolriRio.AI.Inference.Editors.TFactSetDialog.MetaClass.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{SolriRio.AI.Inference.Editors.TFactTemplatesDialog.MetaClass.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{SolriRio.AI.Inference.Editors.TRulesDialog.MetaClass.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{SolriRio.AI.Inference.Editors.TFunctionsDialog.MetaClass.MetaInstance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{SolriRio.AI.Inference.Editors.TConsoleDialog.MetaClass.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{SolriRio.AI.Inference.Editors.TDefinedTypesDialog.MetaClass.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{SolriRio.AI.Inference.Editors.TGlobalVariablesDialog.MetaClass.Instance});
Borland.Vcl.Units.Classes.RegisterComponents("AI", new TClass[]{SolriRio.AI.Inference.Wizards.TIEExpertSystemWizard.TIEExpertSystemWizardMeta.Instance});
// Editor bindings follow component registration; this is the only call to
// IEPropertyEditors.Register in this file, so skipping InferenceEngineReg.Register leaves the
// engine editors unbound.
IEPropertyEditors.Register();
// The wizard's own component and property editors (013) join the host through this package too.
SolriRio.AI.Inference.Wizards.Units.IEWizPropertyEditors.Register();}

/// <summary>
/// Empty; called from the static constructor once the dependency list has run.
/// </summary>
public static void Initialization()
{
}
}
}


namespace SolriRio.AI.Inference.Design{
#region Types
#region Enumerator TWizSection
/// <summary>
/// Steps of the expert system wizard, grouped into domain, defined types, fact templates, rules,
/// facts and a closing stage. It is backed by a byte with default numbering, so wsIntro is 0 and
/// wsFinishSummary is 58; inserting or moving a member shifts every later value, which matters
/// wherever a section is stored, compared or iterated as a number.
/// </summary>
[TUnitName("SolriRio.AI.Inference.Design.IEExpertSystemWizardForm")]public enum TWizSection: byte{
wsIntro,
/// <summary>
/// Most groups open with an Agenda member followed by an Intro member; the finish group has
/// wsFinishValidate in place of an Intro.
/// </summary>
wsDomainAgenda,
wsDomainIntro,
wsSelectDomain,
wsSelectSubDomain,
wsDomainDesc,
wsTypeAgenda,
wsTypeIntro,
wsTypes,
wsTypeName,
wsTypeUnits,
wsTypeFuzzy,
wsTypeTypes,
wsTypeRange,
wsTypeCardinality,
wsTypeTerms,
wsTypeEnumeration,
wsTypeSummary,
wsFTAgenda,
wsFTIntro,
wsFactTemplates,
wsFTName,
wsFTOrdered,
wsFTOrderedType,
wsFTSlots,
wsFTSMultislot,
wsFTSDefined,
wsFTSDefinedType,
wsFTSlotTypes,
wsFTSValue,
wsFTSummary,
wsRuleAgenda,
wsRuleIntro,
wsRules,
wsRuleName,
wsRuleEnabled,
wsRuleOneShot,
wsRuleSalience,
/// <summary>
/// wsRulePatterns through wsRulePatternValues are contiguous values 38 to 47, with wsRuleActions at
/// 48 right after, so a range test over this block holds only while nothing is inserted inside it.
/// </summary>
wsRulePatterns,
wsRuleIsTestPattern,
wsRuleTestPattern,
wsRulePatternFactTemplate,
wsRulePatternBoundName,
wsRulePatternSlots,
wsRulePatternFactSlot,
wsRulePatternSlotBoundName,
wsRulePatternEquals,
wsRulePatternValues,
wsRuleActions,
wsRuleSummary,
wsFactAgenda,
wsFactIntro,
wsFacts,
wsFactName,
wsFactSlots,
wsFactSummary,
/// <summary>
/// wsFinishAgenda is 56 and wsFinishSummary, the last member, is 58, far inside the byte range.
/// </summary>
wsFinishAgenda,
wsFinishValidate,
wsFinishSummary}
#endregion
#endregion
}

namespace SolriRio.AI.Inference.Editors{
#region Types
#region Delegate TGetTermEvent
/// <summary>
/// The handler receives the sender and a text and may assign Term through the ref parameter;
/// whatever Term holds when the handler returns is what the caller sees, including null if the
/// handler clears it.
/// </summary>
[TUnitName("SolriRio.AI.Inference.Editors.WizDefineTermsFrame")]public delegate void TGetTermEvent(object Sender, string Text, ref SolriRio.AI.Inference.IIEValue Term);
#endregion
#endregion
}
