/*
 * Initializes a set of Delphi runtime, VCL, engine and shared units in a fixed order from one
 * static constructor, then registers the engine's built-in function classes with the VCL class
 * registry. Because that constructor calls RegisterFunctionClasses itself, registration happens
 * when the class is first touched through a non-constant member, not at a separate start-up step.
 * The long run of constants supplies paired Comment and FunctionName resource keys. A private
 * holder class declares fields of several function-type types. Neither the constants nor the
 * holder takes part in the start-up path.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace SolriRio.AI.Inference.Units
{
    /// <summary>
    /// Holds only static members and constants, so nothing here needs an instance, and sealed keeps
    /// it from being used as a base. The CLR runs its static constructor on the first call to
    /// RegisterFunctionClasses, on the first instance creation, or when another unit forces it with
    /// RunClassConstructor. Reading a constant does not run it, because constants are copied into
    /// the caller at compile time.
    /// </summary>
    public sealed class MiscPackage
    {
        
        /// <summary>
        /// Forces each dependency's type initializer to run before any function class is
        /// registered, so the units those classes and RegisterClass rely on are set up first.
        /// RunClassConstructor does nothing for a type whose initializer has already run, so
        /// overlapping with other units' start-up lists causes no second run. If any initializer or
        /// registration throws, the CLR wraps it in a TypeInitializationException. Every later use
        /// of MiscPackage in the same application domain then fails with that same exception.
        /// </summary>
        static MiscPackage()
        {
            // The Delphi System unit goes first, as the runtime base for the VCL units forced
            // after it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // Classes must be initialized before the registrations at the end of this constructor,
            // since every one of them goes through this unit's RegisterClass.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            // Initializers run in the order of these lines, so moving a line changes which unit is
            // set up first; that matters wherever one unit's initializer reads another's state.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            // From here the engine's own units are forced, IEPackages first, then constants,
            // interfaces, context and values, ahead of InferenceEngine itself.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IEPackages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IEConsts).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IEInterfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IEContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IEValue).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InferenceEngine).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IEFacts).TypeHandle);
            // TypInfo, a VCL unit, is forced among the engine units rather than with the other VCL
            // units, so it runs after IEFacts and before IEHelperFunctions.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IEHelperFunctions).TypeHandle);
            // GHashTable comes from the shared SolriRio.Common namespace, not the inference
            // namespace, and is forced ahead of ReteNetwork and IERule.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GHashTable).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReteNetwork).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IERule).TypeHandle);
            // The remaining common units are forced last, after every engine unit.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.InterfaceCollections).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.CommonInterfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSConstants).TypeHandle);

            // Registration runs last, so every listed unit has finished initializing before any
            // function class is handed to RegisterClass.
            RegisterFunctionClasses();
        }

        /// <summary>
        /// Hands each built-in function class to the VCL RegisterClass, which records it in the
        /// class registry so it can later be found by name through FindClass or GetClass. A class
        /// left out of this list cannot be found that way. The method is public, but the static
        /// constructor already calls it once. An outside call first triggers that constructor if it
        /// hasn't run, so the first explicit call registers the list twice, and RegisterClass
        /// decides how a repeat is handled.
        /// </summary>
        public static void RegisterFunctionClasses()
        {
            // Two argument forms appear in this list. The typeof form passes the class's
            // System.Type. The other form passes the Instance of a nested metaclass. Both go to
            // RegisterClass.
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TDecodeDateTimeFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TEncodeDateTimeFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TSystemDateTimeFunction));
            // The next seven entries use the metaclass form; each class exposes a nested Meta type
            // named after itself, reached through its static Instance.
            Borland.Vcl.Units.Classes.RegisterClass(TDateTimeStringFunction.MetaTDateTimeStringFunction.Instance);
            Borland.Vcl.Units.Classes.RegisterClass(TTimeFunction.MetaTTimeFunction.Instance);
            Borland.Vcl.Units.Classes.RegisterClass(TAgendaFunction.MetaTAgendaFunction.Instance);
            // The Get check classes are registered through their metaclasses, whereas
            // TSetDynamicCheckFunction and TSetStaticCheckFunction further down use typeof, so the
            // form follows each class, not the pair.
            Borland.Vcl.Units.Classes.RegisterClass(TGetDynamicCheckFunction.MetaTGetDynamicCheckFunction.Instance);
            Borland.Vcl.Units.Classes.RegisterClass(TGetStaticCheckFunction.MetaTGetStaticCheckFunction.Instance);
            Borland.Vcl.Units.Classes.RegisterClass(TInputBoxFunction.MetaTInputBoxFunction.Instance);
            Borland.Vcl.Units.Classes.RegisterClass(TInputQueryFunction.MetaTInputQueryFunction.Instance);
            // From here to the end, every class is passed by typeof except TIsIEStructFunction on
            // the last line.
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TMessageDlgFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TShowMessageFunction));
            // Five List classes are registered together here; TListVariablesFunction, which shares
            // the prefix, is registered separately near the end.
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TListRulesFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TListDefTypesFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TListFactSetsFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TListFunctionsFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TListTemplatesFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TPrettyPrintFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TResetGlobalsFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TSetGenFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TSetDynamicCheckFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TSetStaticCheckFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TShowFactsFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TShowRulesFunction));
            // The UnDef classes for facts, functions, rules and templates are grouped here.
            // TUnDefTypeFunction comes later, after TGuardFunction and TIEParseFunction.
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TUnDefFactsFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TUnDefFunctionFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TUnDefRuleFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TUnDefTemplateFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TGuardFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TIEParseFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TUnDefTypeFunction));
            Borland.Vcl.Units.Classes.RegisterClass(typeof(TListVariablesFunction));
            // This last entry uses a metaclass named plain MetaClass instead of the
            // Meta-plus-class-name pattern used above, so a search for that pattern misses this
            // registration.
            Borland.Vcl.Units.Classes.RegisterClass(TIsIEStructFunction.MetaClass.Instance);
        }

        /// <summary>
        /// Every constant below carries TResourceKeyString, and its value has the shape of a key
        /// rather than display text: the qualified class name, a colon, then the constant's own
        /// name. Being const, each value is copied into callers at compile time, so a changed value
        /// reaches only code rebuilt against it.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string BindingsComment = "SolriRio.AI.Inference.MiscPackage:BindingsComment";

        /// <summary>
        /// Constants come in pairs, a Comment key followed by a FunctionName key for the same base
        /// name, Bindings here. The pairs do not match the registered classes one to one; for
        /// example, no TBindingsFunction is registered above.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string BindingsFunctionName = "SolriRio.AI.Inference.MiscPackage:BindingsFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string AgendaComment = "SolriRio.AI.Inference.MiscPackage:AgendaComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string AgendaFunctionName = "SolriRio.AI.Inference.MiscPackage:AgendaFunctionName";

        /// <summary>
        /// Three pairs follow for DateStr, DateTimeStr and DateTimeStrFormat. The StrDate,
        /// StrDateTime, StrTime and TimeStr pairs sit much further down.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string DateStrComment = "SolriRio.AI.Inference.MiscPackage:DateStrComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string DateStrFunctionName = "SolriRio.AI.Inference.MiscPackage:DateStrFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string DateTimeStrComment = "SolriRio.AI.Inference.MiscPackage:DateTimeStrComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string DateTimeStrFunctionName = "SolriRio.AI.Inference.MiscPackage:DateTimeStrFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string DateTimeStrFormatComment = "SolriRio.AI.Inference.MiscPackage:DateTimeStrFormatComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string DateTimeStrFormatFunctionName = "SolriRio.AI.Inference.MiscPackage:DateTimeStrFormatFunctionName";

        /// <summary>
        /// Six Decode pairs run from year down to millisecond.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string DecodeYearComment = "SolriRio.AI.Inference.MiscPackage:DecodeYearComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string DecodeYearFunctionName = "SolriRio.AI.Inference.MiscPackage:DecodeYearFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string DecodeMonthComment = "SolriRio.AI.Inference.MiscPackage:DecodeMonthComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string DecodeMonthFunctionName = "SolriRio.AI.Inference.MiscPackage:DecodeMonthFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string DecodeDayComment = "SolriRio.AI.Inference.MiscPackage:DecodeDayComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string DecodeDayFunctionName = "SolriRio.AI.Inference.MiscPackage:DecodeDayFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string DecodeHourComment = "SolriRio.AI.Inference.MiscPackage:DecodeHourComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string DecodeHourFunctionName = "SolriRio.AI.Inference.MiscPackage:DecodeHourFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string DecodeMinuteComment = "SolriRio.AI.Inference.MiscPackage:DecodeMinuteComment";

        /// <summary>
        /// This FunctionName key is DecodeMin while the Comment key above it is DecodeMinute. The
        /// second and millisecond pairs shorten the same way, so build keys from these constants,
        /// not from the function's spelling.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string DecodeMinFunctionName = "SolriRio.AI.Inference.MiscPackage:DecodeMinFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string DecodeSecondComment = "SolriRio.AI.Inference.MiscPackage:DecodeSecondComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string DecodeSecFunctionName = "SolriRio.AI.Inference.MiscPackage:DecodeSecFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string DecodeMSecondComment = "SolriRio.AI.Inference.MiscPackage:DecodeMSecondComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string DecodeMSecFunctionName = "SolriRio.AI.Inference.MiscPackage:DecodeMSecFunctionName";

        /// <summary>
        /// No class with a DefGlobals name is registered above. ResetGlobals, later in this list,
        /// does match the registered TResetGlobalsFunction by name.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string DefGlobalsComment = "SolriRio.AI.Inference.MiscPackage:DefGlobalsComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string DefGlobalsFunctionName = "SolriRio.AI.Inference.MiscPackage:DefGlobalsFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string EncodeDateComment = "SolriRio.AI.Inference.MiscPackage:EncodeDateComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string EncodeDateFunctionName = "SolriRio.AI.Inference.MiscPackage:EncodeDateFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string EncodeTimeComment = "SolriRio.AI.Inference.MiscPackage:EncodeTimeComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string EncodeTimeFunctionName = "SolriRio.AI.Inference.MiscPackage:EncodeTimeFunctionName";

        /// <summary>
        /// The Get check pairs sit here, and the SetDynamicCheck and SetStaticCheck pairs come much
        /// later, although all four classes are registered above.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string GetDynamicCheckComment = "SolriRio.AI.Inference.MiscPackage:GetDynamicCheckComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string GetDynamicCheckFunctionName = "SolriRio.AI.Inference.MiscPackage:GetDynamicCheckFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string GetStaticCheckComment = "SolriRio.AI.Inference.MiscPackage:GetStaticCheckComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string GetStaticCheckFunctionName = "SolriRio.AI.Inference.MiscPackage:GetStaticCheckFunctionName";

        /// <summary>
        /// The Guard and IEParse pairs keep Function inside the base name. The Comment key is
        /// GuardFunctionComment, and the name key is GuardFunctionName, not
        /// GuardFunctionFunctionName.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string GuardFunctionComment = "SolriRio.AI.Inference.MiscPackage:GuardFunctionComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string GuardFunctionName = "SolriRio.AI.Inference.MiscPackage:GuardFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string IEParseFunctionComment = "SolriRio.AI.Inference.MiscPackage:IEParseFunctionComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string IEParseFunctionName = "SolriRio.AI.Inference.MiscPackage:IEParseFunctionName";

        /// <summary>
        /// The IsBinding pair and six IsDef pairs follow, for types, functions, globals, rules,
        /// facts and templates. No class with an IsBinding or IsDef name is registered above.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string IsBindingComment = "SolriRio.AI.Inference.MiscPackage:IsBindingComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string IsBindingFunctionName = "SolriRio.AI.Inference.MiscPackage:IsBindingFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string IsDefTypeComment = "SolriRio.AI.Inference.MiscPackage:IsDefTypeComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string IsDefTypeFunctionName = "SolriRio.AI.Inference.MiscPackage:IsDefTypeFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string IsDefFunctionComment = "SolriRio.AI.Inference.MiscPackage:IsDefFunctionComment";

        /// <summary>
        /// The doubled word comes from the base name IsDefFunction plus the usual FunctionName
        /// suffix. UnDefFunctionFunctionName and PrettyPrintDefFunctionFunctionName follow the same
        /// rule.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string IsDefFunctionFunctionName = "SolriRio.AI.Inference.MiscPackage:IsDefFunctionFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string IsDefGlobalComment = "SolriRio.AI.Inference.MiscPackage:IsDefGlobalComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string IsDefGlobalFunctionName = "SolriRio.AI.Inference.MiscPackage:IsDefGlobalFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string IsDefRuleComment = "SolriRio.AI.Inference.MiscPackage:IsDefRuleComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string IsDefRuleFunctionName = "SolriRio.AI.Inference.MiscPackage:IsDefRuleFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string IsDefFactsComment = "SolriRio.AI.Inference.MiscPackage:IsDefFactsComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string IsDefFactsFunctionName = "SolriRio.AI.Inference.MiscPackage:IsDefFactsFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string IsDefTemplateComment = "SolriRio.AI.Inference.MiscPackage:IsDefTemplateComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string IsDefTemplateFunctionName = "SolriRio.AI.Inference.MiscPackage:IsDefTemplateFunctionName";

        /// <summary>
        /// The InputBox and InputQuery pairs share base names with TInputBoxFunction and
        /// TInputQueryFunction, two of the metaclass-form registrations.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string InputBoxComment = "SolriRio.AI.Inference.MiscPackage:InputBoxComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string InputBoxFunctionName = "SolriRio.AI.Inference.MiscPackage:InputBoxFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string InputQueryComment = "SolriRio.AI.Inference.MiscPackage:InputQueryComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string InputQueryFunctionName = "SolriRio.AI.Inference.MiscPackage:InputQueryFunctionName";

        /// <summary>
        /// Five List pairs follow in the same order as the five consecutive List registrations
        /// above; no pair is named for TListVariablesFunction.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string ListRulesComment = "SolriRio.AI.Inference.MiscPackage:ListRulesComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string ListRulesFunctionName = "SolriRio.AI.Inference.MiscPackage:ListRulesFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string ListDefTypesComment = "SolriRio.AI.Inference.MiscPackage:ListDefTypesComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string ListDefTypesFunctionName = "SolriRio.AI.Inference.MiscPackage:ListDefTypesFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string ListFactSetsComment = "SolriRio.AI.Inference.MiscPackage:ListFactSetsComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string ListFactSetsFunctionName = "SolriRio.AI.Inference.MiscPackage:ListFactSetsFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string ListFunctionsComment = "SolriRio.AI.Inference.MiscPackage:ListFunctionsComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string ListFunctionsFunctionName = "SolriRio.AI.Inference.MiscPackage:ListFunctionsFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string ListTemplatesComment = "SolriRio.AI.Inference.MiscPackage:ListTemplatesComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string ListTemplatesFunctionName = "SolriRio.AI.Inference.MiscPackage:ListTemplatesFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string MessageDlgComment = "SolriRio.AI.Inference.MiscPackage:MessageDlgComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string MessageDlgFunctionName = "SolriRio.AI.Inference.MiscPackage:MessageDlgFunctionName";

        /// <summary>
        /// Five PrettyPrint pairs follow, for fact sets, def functions, def types, fact templates
        /// and rules. Only one class with that prefix, TPrettyPrintFunction, is registered above.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string PrettyPrintFactSetComment = "SolriRio.AI.Inference.MiscPackage:PrettyPrintFactSetComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string PrettyPrintFactSetFunctionName = "SolriRio.AI.Inference.MiscPackage:PrettyPrintFactSetFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string PrettyPrintDefFunctionComment = "SolriRio.AI.Inference.MiscPackage:PrettyPrintDefFunctionComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string PrettyPrintDefFunctionFunctionName = "SolriRio.AI.Inference.MiscPackage:PrettyPrintDefFunctionFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string PrettyPrintDefTypeComment = "SolriRio.AI.Inference.MiscPackage:PrettyPrintDefTypeComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string PrettyPrintDefTypeFunctionName = "SolriRio.AI.Inference.MiscPackage:PrettyPrintDefTypeFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string PrettyPrintFactTemplateComment = "SolriRio.AI.Inference.MiscPackage:PrettyPrintFactTemplateComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string PrettyPrintFactTemplateFunctionName = "SolriRio.AI.Inference.MiscPackage:PrettyPrintFactTemplateFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string PrettyPrintRuleComment = "SolriRio.AI.Inference.MiscPackage:PrettyPrintRuleComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string PrettyPrintRuleFunctionName = "SolriRio.AI.Inference.MiscPackage:PrettyPrintRuleFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string ResetGlobalsComment = "SolriRio.AI.Inference.MiscPackage:ResetGlobalsComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string ResetGlobalsFunctionName = "SolriRio.AI.Inference.MiscPackage:ResetGlobalsFunctionName";

        /// <summary>
        /// The SetGen, SetDynamicCheck and SetStaticCheck pairs match the base names of the
        /// typeof-form Set registrations.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string SetGenComment = "SolriRio.AI.Inference.MiscPackage:SetGenComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string SetGenFunctionName = "SolriRio.AI.Inference.MiscPackage:SetGenFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string SetDynamicCheckComment = "SolriRio.AI.Inference.MiscPackage:SetDynamicCheckComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string SetDynamicCheckFunctionName = "SolriRio.AI.Inference.MiscPackage:SetDynamicCheckFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string SetStaticCheckComment = "SolriRio.AI.Inference.MiscPackage:SetStaticCheckComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string SetStaticCheckFunctionName = "SolriRio.AI.Inference.MiscPackage:SetStaticCheckFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string ShowFactsComment = "SolriRio.AI.Inference.MiscPackage:ShowFactsComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string ShowFactsFunctionName = "SolriRio.AI.Inference.MiscPackage:ShowFactsFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string ShowMessageComment = "SolriRio.AI.Inference.MiscPackage:ShowMessageComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string ShowMessageFunctionName = "SolriRio.AI.Inference.MiscPackage:ShowMessageFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string ShowRulesComment = "SolriRio.AI.Inference.MiscPackage:ShowRulesComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string ShowRulesFunctionName = "SolriRio.AI.Inference.MiscPackage:ShowRulesFunctionName";

        /// <summary>
        /// Three System pairs follow, for date, date-time and time, against the single registered
        /// TSystemDateTimeFunction.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string SystemDateComment = "SolriRio.AI.Inference.MiscPackage:SystemDateComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string SystemDateFunctionName = "SolriRio.AI.Inference.MiscPackage:SystemDateFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string SystemDateTimeComment = "SolriRio.AI.Inference.MiscPackage:SystemDateTimeComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string SystemDateTimeFunctionName = "SolriRio.AI.Inference.MiscPackage:SystemDateTimeFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string SystemTimeComment = "SolriRio.AI.Inference.MiscPackage:SystemTimeComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string SystemTimeFunctionName = "SolriRio.AI.Inference.MiscPackage:SystemTimeFunctionName";

        /// <summary>
        /// The Time pair matches TTimeFunction by name. The TimeStr pair further down is a separate
        /// key pair with a similar name.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string TimeComment = "SolriRio.AI.Inference.MiscPackage:TimeComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string TimeFunctionName = "SolriRio.AI.Inference.MiscPackage:TimeFunctionName";

        /// <summary>
        /// StrDate, StrDateTime and StrTime put Str first, the reverse of DateStr and DateTimeStr
        /// earlier in the list, so each spelling is a distinct key.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string StrDateComment = "SolriRio.AI.Inference.MiscPackage:StrDateComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string StrDateFunctionName = "SolriRio.AI.Inference.MiscPackage:StrDateFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string StrDateTimeComment = "SolriRio.AI.Inference.MiscPackage:StrDateTimeComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string StrDateTimeFunctionName = "SolriRio.AI.Inference.MiscPackage:StrDateTimeFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string StrTimeComment = "SolriRio.AI.Inference.MiscPackage:StrTimeComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string StrTimeFunctionName = "SolriRio.AI.Inference.MiscPackage:StrTimeFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string TimeStrComment = "SolriRio.AI.Inference.MiscPackage:TimeStrComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string TimeStrFunctionName = "SolriRio.AI.Inference.MiscPackage:TimeStrFunctionName";

        /// <summary>
        /// Four UnDef pairs, for facts, function, rule and template, follow in the same order as
        /// their consecutive registrations above.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string UnDefFactsComment = "SolriRio.AI.Inference.MiscPackage:UnDefFactsComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string UnDefFactsFunctionName = "SolriRio.AI.Inference.MiscPackage:UnDefFactsFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string UnDefFunctionComment = "SolriRio.AI.Inference.MiscPackage:UnDefFunctionComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string UnDefFunctionFunctionName = "SolriRio.AI.Inference.MiscPackage:UnDefFunctionFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string UnDefRuleComment = "SolriRio.AI.Inference.MiscPackage:UnDefRuleComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string UnDefRuleFunctionName = "SolriRio.AI.Inference.MiscPackage:UnDefRuleFunctionName";

        [Borland.Delphi.TResourceKeyString()]
        public const string UnDefTemplateComment = "SolriRio.AI.Inference.MiscPackage:UnDefTemplateComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string UnDefTemplateFunctionName = "SolriRio.AI.Inference.MiscPackage:UnDefTemplateFunctionName";

        /// <summary>
        /// The comment key UnDefTypeFunctionComment differs from UnDefFunctionComment only by Type,
        /// and the two name different keys. Its base name lines up with TUnDefTypeFunction,
        /// registered after TIEParseFunction.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string UnDefTypeFunctionComment = "SolriRio.AI.Inference.MiscPackage:UnDefTypeFunctionComment";

        [Borland.Delphi.TResourceKeyString()]
        public const string UnDefTypeFunctionName = "SolriRio.AI.Inference.MiscPackage:UnDefTypeFunctionName";
        /// <summary>
        /// Private nested class declaring one private field of each of seven function-type types,
        /// each field named exactly like its type. It has no members that read or set these fields,
        /// so each holds its type's default value. Being private and nested, it can be reached only
        /// from inside MiscPackage.
        /// </summary>
        private class FunctionTypeHolder
        {
            TIsIEStructFunctionType TIsIEStructFunctionType;
            TSystemDateTimeFunctionType TSystemDateTimeFunctionType;
            TDateTimeStringFunctionType TDateTimeStringFunctionType;
            TDecodeDateTimeFunctionType TDecodeDateTimeFunctionType;
            TEncodeDateTimeFunctionType TEncodeDateTimeFunctionType;
            TListVariablesFunctionType TListVariablesFunctionType;
            TPrettyPrintFunctionType TPrettyPrintFunctionType;
        }
    }
}
