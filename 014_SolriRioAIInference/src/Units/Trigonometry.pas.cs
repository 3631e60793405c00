/*
 * Declares the trigonometry package's resource keys, one name key and one comment key per
 * function, and registers thirty-seven function classes when the type is first initialized.
 * Control runs one way. The static constructor forces the initializers of the units it relies on,
 * in a fixed order, and then RegisterFunctions hands each class to Classes.RegisterClass. The type
 * keeps no state of its own. The keys are plain constants that other code reads directly, and none
 * of them depends on registration having happened.
 */
namespace SolriRio.AI.Inference.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Holds the trigonometry package's resource keys and registers its function classes with the
    /// class registry. Each key has the form "SolriRio.AI.Inference.TrigonometryPackage:" plus the
    /// member name, so a key can be matched to its constant by name alone.
    /// </summary>
    public sealed class TrigonometryPackage
    {
        /// <summary>
        /// The thirty-seven ...FunctionName keys run from here to TanHFunctionName in the same
        /// order as the registrations below. A key name is not always the class name without its T
        /// prefix, so code that pairs keys with classes has to use these exact spellings.
        /// </summary>
        [TResourceKeyStringAttribute]
        public const string ACosFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:ACosFunctionName";
        [TResourceKeyStringAttribute]
        public const string ACosHFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:ACosHFunctionName";
        [TResourceKeyStringAttribute]
        public const string ACotFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:ACotFunctionName";
        [TResourceKeyStringAttribute]
        public const string ACotHFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:ACotHFunctionName";
        [TResourceKeyStringAttribute]
        public const string ACscFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:ACscFunctionName";
        /// <summary>
        /// This key is spelled ACsch, with a lower-case h, both in its name and in its string. The
        /// class at the same position in the registration list is TACscHFunction, so a
        /// case-sensitive match needs the spelling exactly as written.
        /// </summary>
        [TResourceKeyStringAttribute]
        public const string ACschFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:ACschFunctionName";
        [TResourceKeyStringAttribute]
        public const string ASecFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:ASecFunctionName";
        [TResourceKeyStringAttribute]
        public const string ASecHFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:ASecHFunctionName";
        [TResourceKeyStringAttribute]
        public const string ASinFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:ASinFunctionName";
        [TResourceKeyStringAttribute]
        public const string ASinHFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:ASinHFunctionName";
        [TResourceKeyStringAttribute]
        public const string ATanFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:ATanFunctionName";
        [TResourceKeyStringAttribute]
        public const string ATan2FunctionName = "SolriRio.AI.Inference.TrigonometryPackage:ATan2FunctionName";
        [TResourceKeyStringAttribute]
        public const string ATanHFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:ATanHFunctionName";
        [TResourceKeyStringAttribute]
        public const string CosFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:CosFunctionName";
        [TResourceKeyStringAttribute]
        public const string CosHFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:CosHFunctionName";
        [TResourceKeyStringAttribute]
        public const string CotFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:CotFunctionName";
        [TResourceKeyStringAttribute]
        public const string CotHFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:CotHFunctionName";
        [TResourceKeyStringAttribute]
        public const string CscFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:CscFunctionName";
        [TResourceKeyStringAttribute]
        public const string CscHFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:CscHFunctionName";
        [TResourceKeyStringAttribute]
        public const string CycleRadFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:CycleRadFunctionName";
        [TResourceKeyStringAttribute]
        public const string DegGradFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:DegGradFunctionName";
        [TResourceKeyStringAttribute]
        public const string DegRadFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:DegRadFunctionName";
        [TResourceKeyStringAttribute]
        public const string DistanceFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:DistanceFunctionName";
        [TResourceKeyStringAttribute]
        public const string DistanceSqrFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:DistanceSqrFunctionName";
        /// <summary>
        /// The words are in the opposite order from the class registered at this position,
        /// TDistanceManhattanFunction. The key string keeps the ManhattanDistance order.
        /// </summary>
        [TResourceKeyStringAttribute]
        public const string ManhattanDistanceFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:ManhattanDistanceFunctionName";
        [TResourceKeyStringAttribute]
        public const string GradDegFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:GradDegFunctionName";
        [TResourceKeyStringAttribute]
        public const string GradRadFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:GradRadFunctionName";
        [TResourceKeyStringAttribute]
        public const string HypotenuseFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:HypotenuseFunctionName";
        [TResourceKeyStringAttribute]
        public const string RadCycleFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:RadCycleFunctionName";
        [TResourceKeyStringAttribute]
        public const string RadDegFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:RadDegFunctionName";
        [TResourceKeyStringAttribute]
        public const string RadGradFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:RadGradFunctionName";
        [TResourceKeyStringAttribute]
        public const string SecFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:SecFunctionName";
        [TResourceKeyStringAttribute]
        public const string SecHFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:SecHFunctionName";
        [TResourceKeyStringAttribute]
        public const string SinFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:SinFunctionName";
        [TResourceKeyStringAttribute]
        public const string SinHFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:SinHFunctionName";
        [TResourceKeyStringAttribute]
        public const string TanFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:TanFunctionName";
        [TResourceKeyStringAttribute]
        public const string TanHFunctionName = "SolriRio.AI.Inference.TrigonometryPackage:TanHFunctionName";
        /// <summary>
        /// The ...Comment keys repeat the same thirty-seven names in the same order, with Comment
        /// in place of FunctionName, so every function has exactly one name key and one comment
        /// key.
        /// </summary>
        [TResourceKeyStringAttribute]
        public const string ACosComment = "SolriRio.AI.Inference.TrigonometryPackage:ACosComment";
        [TResourceKeyStringAttribute]
        public const string ACosHComment = "SolriRio.AI.Inference.TrigonometryPackage:ACosHComment";
        [TResourceKeyStringAttribute]
        public const string ACotComment = "SolriRio.AI.Inference.TrigonometryPackage:ACotComment";
        [TResourceKeyStringAttribute]
        public const string ACotHComment = "SolriRio.AI.Inference.TrigonometryPackage:ACotHComment";
        [TResourceKeyStringAttribute]
        public const string ACscComment = "SolriRio.AI.Inference.TrigonometryPackage:ACscComment";
        /// <summary>
        /// Keeps the ACsch spelling of its FunctionName counterpart.
        /// </summary>
        [TResourceKeyStringAttribute]
        public const string ACschComment = "SolriRio.AI.Inference.TrigonometryPackage:ACschComment";
        [TResourceKeyStringAttribute]
        public const string ASecComment = "SolriRio.AI.Inference.TrigonometryPackage:ASecComment";
        [TResourceKeyStringAttribute]
        public const string ASecHComment = "SolriRio.AI.Inference.TrigonometryPackage:ASecHComment";
        [TResourceKeyStringAttribute]
        public const string ASinComment = "SolriRio.AI.Inference.TrigonometryPackage:ASinComment";
        [TResourceKeyStringAttribute]
        public const string ASinHComment = "SolriRio.AI.Inference.TrigonometryPackage:ASinHComment";
        [TResourceKeyStringAttribute]
        public const string ATanComment = "SolriRio.AI.Inference.TrigonometryPackage:ATanComment";
        [TResourceKeyStringAttribute]
        public const string ATan2Comment = "SolriRio.AI.Inference.TrigonometryPackage:ATan2Comment";
        [TResourceKeyStringAttribute]
        public const string ATanHComment = "SolriRio.AI.Inference.TrigonometryPackage:ATanHComment";
        [TResourceKeyStringAttribute]
        public const string CosComment = "SolriRio.AI.Inference.TrigonometryPackage:CosComment";
        [TResourceKeyStringAttribute]
        public const string CosHComment = "SolriRio.AI.Inference.TrigonometryPackage:CosHComment";
        [TResourceKeyStringAttribute]
        public const string CotComment = "SolriRio.AI.Inference.TrigonometryPackage:CotComment";
        [TResourceKeyStringAttribute]
        public const string CotHComment = "SolriRio.AI.Inference.TrigonometryPackage:CotHComment";
        [TResourceKeyStringAttribute]
        public const string CscComment = "SolriRio.AI.Inference.TrigonometryPackage:CscComment";
        [TResourceKeyStringAttribute]
        public const string CscHComment = "SolriRio.AI.Inference.TrigonometryPackage:CscHComment";
        [TResourceKeyStringAttribute]
        public const string CycleRadComment = "SolriRio.AI.Inference.TrigonometryPackage:CycleRadComment";
        [TResourceKeyStringAttribute]
        public const string DegGradComment = "SolriRio.AI.Inference.TrigonometryPackage:DegGradComment";
        [TResourceKeyStringAttribute]
        public const string DegRadComment = "SolriRio.AI.Inference.TrigonometryPackage:DegRadComment";
        [TResourceKeyStringAttribute]
        public const string DistanceComment = "SolriRio.AI.Inference.TrigonometryPackage:DistanceComment";
        [TResourceKeyStringAttribute]
        public const string DistanceSqrComment = "SolriRio.AI.Inference.TrigonometryPackage:DistanceSqrComment";
        /// <summary>
        /// Keeps the ManhattanDistance word order of its FunctionName counterpart rather than the
        /// class's order.
        /// </summary>
        [TResourceKeyStringAttribute]
        public const string ManhattanDistanceComment = "SolriRio.AI.Inference.TrigonometryPackage:ManhattanDistanceComment";
        [TResourceKeyStringAttribute]
        public const string GradDegComment = "SolriRio.AI.Inference.TrigonometryPackage:GradDegComment";
        [TResourceKeyStringAttribute]
        public const string GradRadComment = "SolriRio.AI.Inference.TrigonometryPackage:GradRadComment";
        [TResourceKeyStringAttribute]
        public const string HypotenuseComment = "SolriRio.AI.Inference.TrigonometryPackage:HypotenuseComment";
        [TResourceKeyStringAttribute]
        public const string RadCycleComment = "SolriRio.AI.Inference.TrigonometryPackage:RadCycleComment";
        [TResourceKeyStringAttribute]
        public const string RadDegComment = "SolriRio.AI.Inference.TrigonometryPackage:RadDegComment";
        [TResourceKeyStringAttribute]
        public const string RadGradComment = "SolriRio.AI.Inference.TrigonometryPackage:RadGradComment";
        [TResourceKeyStringAttribute]
        public const string SecComment = "SolriRio.AI.Inference.TrigonometryPackage:SecComment";
        [TResourceKeyStringAttribute]
        public const string SecHComment = "SolriRio.AI.Inference.TrigonometryPackage:SecHComment";
        [TResourceKeyStringAttribute]
        public const string SinComment = "SolriRio.AI.Inference.TrigonometryPackage:SinComment";
        [TResourceKeyStringAttribute]
        public const string SinHComment = "SolriRio.AI.Inference.TrigonometryPackage:SinHComment";
        [TResourceKeyStringAttribute]
        public const string TanComment = "SolriRio.AI.Inference.TrigonometryPackage:TanComment";
        [TResourceKeyStringAttribute]
        public const string TanHComment = "SolriRio.AI.Inference.TrigonometryPackage:TanHComment";

        /// <summary>
        /// Runs the listed units' type initializers in order, and each one runs at most once, so a
        /// unit that is already set up is skipped. Registration comes last, after Classes has been
        /// initialized. Because consts are compiled into their callers, reading any key above never
        /// triggers this constructor.
        /// </summary>
        static TrigonometryPackage()
        {
            // The full name is needed because the .NET System namespace is also imported here.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEPackages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEContext).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEConsts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEValue).TypeHandle);
            // Qualified in full because System.Math is also in scope through the System import,
            // and a bare Math would be ambiguous.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RegisterFunctions();
        }

        /// <summary>
        /// Passes each of the thirty-seven function classes to Classes.RegisterClass in the same
        /// order as the keys. The argument takes three forms: a System.Type from typeof for the
        /// first seven, a newly built nested ...Class object for the next twelve, and the Instance
        /// member of a nested MetaClass for the last eighteen. Which RegisterClass overload each
        /// form binds to is fixed at compile time by the argument's static type.
        /// </summary>
        public static void RegisterFunctions()
        {
            // typeof yields the class's runtime System.Type, so no object is created for these
            // seven registrations.
            Classes.RegisterClass(typeof(TACosFunction));
            Classes.RegisterClass(typeof(TACosHFunction));
            Classes.RegisterClass(typeof(TACotFunction));
            Classes.RegisterClass(typeof(TACotHFunction));
            Classes.RegisterClass(typeof(TACscFunction));
            Classes.RegisterClass(typeof(TACscHFunction));
            Classes.RegisterClass(typeof(TASecFunction));
            // Each new expression builds a fresh object on every call, so a second run of
            // RegisterFunctions passes different objects for these twelve classes than the first
            // run did.
            Classes.RegisterClass(new TASecHFunction.TASecHFunctionClass());
            Classes.RegisterClass(new TASinFunction.TASinFunctionClass());
            Classes.RegisterClass(new TASinHFunction.TASinHFunctionClass());
            Classes.RegisterClass(new TATanFunction.TATanFunctionClass());
            Classes.RegisterClass(new TATan2Function.TATan2FunctionClass());
            Classes.RegisterClass(new TATanHFunction.TATanHFunctionClass());
            Classes.RegisterClass(new TCosFunction.TCosFunctionClass());
            Classes.RegisterClass(new TCosHFunction.TCosHFunctionClass());
            Classes.RegisterClass(new TCotFunction.TCotFunctionClass());
            Classes.RegisterClass(new TCotHFunction.TCotHFunctionClass());
            Classes.RegisterClass(new TCscFunction.TCscFunctionClass());
            Classes.RegisterClass(new TCscHFunction.TCscHFunctionClass());
            // Instance is read from the nested MetaClass rather than created here, so every call
            // passes whatever that member holds at that moment.
            Classes.RegisterClass(TCycleRadFunction.MetaClass.Instance);
            Classes.RegisterClass(TDegGradFunction.MetaClass.Instance);
            Classes.RegisterClass(TDegRadFunction.MetaClass.Instance);
            Classes.RegisterClass(TDistanceFunction.MetaClass.Instance);
            Classes.RegisterClass(TDistanceSqrFunction.MetaClass.Instance);
            // TDistanceManhattanFunction is the class that corresponds to the ManhattanDistance
            // keys above.
            Classes.RegisterClass(TDistanceManhattanFunction.MetaClass.Instance);
            Classes.RegisterClass(TGradDegFunction.MetaClass.Instance);
            Classes.RegisterClass(TGradRadFunction.MetaClass.Instance);
            Classes.RegisterClass(THypotenuseFunction.MetaClass.Instance);
            Classes.RegisterClass(TRadCycleFunction.MetaClass.Instance);
            Classes.RegisterClass(TRadDegFunction.MetaClass.Instance);
            Classes.RegisterClass(TRadGradFunction.MetaClass.Instance);
            Classes.RegisterClass(TSecFunction.MetaClass.Instance);
            Classes.RegisterClass(TSecHFunction.MetaClass.Instance);
            Classes.RegisterClass(TSinFunction.MetaClass.Instance);
            Classes.RegisterClass(TSinHFunction.MetaClass.Instance);
            Classes.RegisterClass(TTanFunction.MetaClass.Instance);
            // RegisterFunctions is public, so an explicit call made before the type is otherwise
            // touched registers all thirty-seven classes twice. The static constructor that the
            // call triggers registers them once, and then the call's own body registers them
            // again.
            Classes.RegisterClass(TTanHFunction.MetaClass.Instance);
        }
    }
}
