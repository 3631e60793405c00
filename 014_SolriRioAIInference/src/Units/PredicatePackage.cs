/*
 * Holds resource key strings for the names and descriptions of the inference engine's predicate
 * functions. On first use it initializes the units it depends on and registers four predicate
 * function classes with the VCL class registry. Its static constructor starts IEPackages' static
 * constructor before doing its own registration, so the base user-function classes are registered
 * ahead of the predicate classes. Every key constant has the same form: the package path, a colon,
 * then the constant's own name.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common.Units;
using System.Runtime.CompilerServices;

namespace SolriRio.AI.Inference.Units
{
    public sealed class PredicatePackage
    {
        /// <summary>
        /// Marked with TResourceKeyString, the value is a key rather than display text. Every
        /// constant here ends its value with its own identifier after the colon, so new entries
        /// should follow that pattern.
        /// </summary>
        [TResourceKeyString]
        public const string GetValueTypeFunctionName =
            "SolriRio.AI.Inference.PredicatePackage:GetValueTypeFunctionName";
        [TResourceKeyString]
        public const string EvenPFunctionName =
            "SolriRio.AI.Inference.PredicatePackage:EvenPFunctionName";
        [TResourceKeyString]
        public const string OddPFunctionName =
            "SolriRio.AI.Inference.PredicatePackage:OddPFunctionName";
        [TResourceKeyString]
        public const string LexemePFunctionName =
            "SolriRio.AI.Inference.PredicatePackage:LexemePFunctionName";
        [TResourceKeyString]
        public const string NumberPFunctionName =
            "SolriRio.AI.Inference.PredicatePackage:NumberPFunctionName";
        [TResourceKeyString]
        public const string FloatPFunctionName =
            "SolriRio.AI.Inference.PredicatePackage:FloatPFunctionName";
        [TResourceKeyString]
        public const string IntegerPFunctionName =
            "SolriRio.AI.Inference.PredicatePackage:IntegerPFunctionName";
        [TResourceKeyString]
        public const string StringPFunctionName =
            "SolriRio.AI.Inference.PredicatePackage:StringPFunctionName";
        [TResourceKeyString]
        public const string SymbolPFunctionName =
            "SolriRio.AI.Inference.PredicatePackage:SymbolPFunctionName";
        [TResourceKeyString]
        public const string FuzzyPFunctionName =
            "SolriRio.AI.Inference.PredicatePackage:FuzzyPFunctionName";
        [TResourceKeyString]
        public const string MultiFieldPFunctionName =
            "SolriRio.AI.Inference.PredicatePackage:MultiFieldPFunctionName";
        [TResourceKeyString]
        public const string ExternalAddressPFunctionName =
            "SolriRio.AI.Inference.PredicatePackage:ExternalAddressPFunctionName";
        [TResourceKeyString]
        public const string ObjectPFunctionName =
            "SolriRio.AI.Inference.PredicatePackage:ObjectPFunctionName";
        /// <summary>
        /// Only even, odd and get-value-type have comment keys of their own. PredicateComment is a
        /// single key that is not tied to any one function name.
        /// </summary>
        [TResourceKeyString]
        public const string EvenPComment =
            "SolriRio.AI.Inference.PredicatePackage:EvenPComment";
        [TResourceKeyString]
        public const string GetValueTypeFunctionComment =
            "SolriRio.AI.Inference.PredicatePackage:GetValueTypeFunctionComment";
        [TResourceKeyString]
        public const string OddPComment =
            "SolriRio.AI.Inference.PredicatePackage:OddPComment";
        [TResourceKeyString]
        public const string PredicateComment =
            "SolriRio.AI.Inference.PredicatePackage:PredicateComment";
        /// <summary>
        /// IEPackages comes right after the base Borland units. Its static constructor, including
        /// its own RegisterClasses call, has therefore finished before this package registers
        /// anything. The rest of the list brings up the engine units that the predicate classes
        /// rely on.
        /// </summary>
        static PredicatePackage()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEPackages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEConsts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEContext).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEValue).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEHelperFunctions).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
            RegisterClasses();
        }

        /// <summary>
        /// Registers four classes, although thirteen function-name keys are declared above. The
        /// registry entries are keyed by class, not by those resource keys.
        /// </summary>
        public static void RegisterClasses()
        {
            Classes.RegisterClass(typeof(TEvenPFunction));
            Classes.RegisterClass(typeof(TOddPFunction));
            Classes.RegisterClass(typeof(TVerifyTypePFunction));
            Classes.RegisterClass(typeof(TGetValueTypeFunction));
        }
    }
}
