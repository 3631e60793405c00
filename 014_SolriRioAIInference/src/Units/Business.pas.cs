/*
 * Declares the business package's resource keys and, on first use of the type, makes twelve
 * function classes known to the class registry. The static constructor first forces the type
 * initializers of the units it relies on, in a fixed order. Only after that does it call
 * RegisterFunctions, so Classes and the IE units are already initialized when registration runs.
 * MultifieldToArrayOfDouble is a separate helper that turns a value vector into a plain array of
 * doubles.
 */
namespace SolriRio.AI.Inference.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The class holds only static members: constants that are resource keys, the registration
    /// entry point and an array helper. Reading a const never runs the static constructor, because
    /// C# copies const values into the caller at compile time. Only calling one of the static
    /// methods, or forcing the type initializer, triggers registration.
    /// </summary>
    public sealed class BusinessPackage
    {
        /// <summary>
        /// Each key is "SolriRio.AI.Inference.BusinessPackage:" followed by the constant's own
        /// name. The twelve ...FunctionName keys come first, then one ...Comment key for each of
        /// the same twelve names in the same order.
        /// </summary>
        [TResourceKeyStringAttribute]
        public const string DoubleDecliningBalanceFunctionName = "SolriRio.AI.Inference.BusinessPackage:DoubleDecliningBalanceFunctionName";
        [TResourceKeyStringAttribute]
        public const string FutureValueFunctionName = "SolriRio.AI.Inference.BusinessPackage:FutureValueFunctionName";
        [TResourceKeyStringAttribute]
        public const string InterestPaymentFunctionName = "SolriRio.AI.Inference.BusinessPackage:InterestPaymentFunctionName";
        [TResourceKeyStringAttribute]
        public const string InterestRateFunctionName = "SolriRio.AI.Inference.BusinessPackage:InterestRateFunctionName";
        [TResourceKeyStringAttribute]
        public const string InternalRateOfReturnFunctionName = "SolriRio.AI.Inference.BusinessPackage:InternalRateOfReturnFunctionName";
        [TResourceKeyStringAttribute]
        public const string NetPresentValueFunctionName = "SolriRio.AI.Inference.BusinessPackage:NetPresentValueFunctionName";
        [TResourceKeyStringAttribute]
        public const string NumberOfPeriodsFunctionName = "SolriRio.AI.Inference.BusinessPackage:NumberOfPeriodsFunctionName";
        [TResourceKeyStringAttribute]
        public const string PaymentFunctionName = "SolriRio.AI.Inference.BusinessPackage:PaymentFunctionName";
        [TResourceKeyStringAttribute]
        public const string PeriodPaymentFunctionName = "SolriRio.AI.Inference.BusinessPackage:PeriodPaymentFunctionName";
        [TResourceKeyStringAttribute]
        public const string PresentValueFunctionName = "SolriRio.AI.Inference.BusinessPackage:PresentValueFunctionName";
        [TResourceKeyStringAttribute]
        public const string SLNDepreciationFunctionName = "SolriRio.AI.Inference.BusinessPackage:SLNDepreciationFunctionName";
        [TResourceKeyStringAttribute]
        public const string SYDDepreciationFunctionName = "SolriRio.AI.Inference.BusinessPackage:SYDDepreciationFunctionName";
        [TResourceKeyStringAttribute]
        public const string DoubleDecliningBalanceComment = "SolriRio.AI.Inference.BusinessPackage:DoubleDecliningBalanceComment";
        [TResourceKeyStringAttribute]
        public const string FutureValueComment = "SolriRio.AI.Inference.BusinessPackage:FutureValueComment";
        [TResourceKeyStringAttribute]
        public const string InterestPaymentComment = "SolriRio.AI.Inference.BusinessPackage:InterestPaymentComment";
        [TResourceKeyStringAttribute]
        public const string InterestRateComment = "SolriRio.AI.Inference.BusinessPackage:InterestRateComment";
        [TResourceKeyStringAttribute]
        public const string InternalRateOfReturnComment = "SolriRio.AI.Inference.BusinessPackage:InternalRateOfReturnComment";
        [TResourceKeyStringAttribute]
        public const string NetPresentValueComment = "SolriRio.AI.Inference.BusinessPackage:NetPresentValueComment";
        [TResourceKeyStringAttribute]
        public const string NumberOfPeriodsComment = "SolriRio.AI.Inference.BusinessPackage:NumberOfPeriodsComment";
        [TResourceKeyStringAttribute]
        public const string PaymentComment = "SolriRio.AI.Inference.BusinessPackage:PaymentComment";
        [TResourceKeyStringAttribute]
        public const string PeriodPaymentComment = "SolriRio.AI.Inference.BusinessPackage:PeriodPaymentComment";
        [TResourceKeyStringAttribute]
        public const string PresentValueComment = "SolriRio.AI.Inference.BusinessPackage:PresentValueComment";
        [TResourceKeyStringAttribute]
        public const string SLNDepreciationComment = "SolriRio.AI.Inference.BusinessPackage:SLNDepreciationComment";
        [TResourceKeyStringAttribute]
        public const string SYDDepreciationComment = "SolriRio.AI.Inference.BusinessPackage:SYDDepreciationComment";

        /// <summary>
        /// A type initializer runs at most once per type, so each RunClassConstructor call does
        /// nothing for a unit that is already initialized. The listed order is the order in which
        /// uninitialized units get set up, and RegisterFunctions comes last so Classes is ready
        /// when it is called.
        /// </summary>
        static BusinessPackage()
        {
            // The full name keeps this type apart from the .NET System namespace, which is also
            // imported here.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEPackages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEContext).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEConsts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEValue).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TypInfo).TypeHandle);
            RegisterFunctions();
        }

        /// <summary>
        /// Copies every element into a new double array by index through AsFloat. The length comes
        /// from ValueCount, clamped at zero, so a negative count yields an empty array, and the
        /// loop, which re-reads ValueCount, makes no reads. Example: values that read as 2, 3.5 and
        /// 7 give [2.0, 3.5, 7.0], and an empty vector gives a zero-length array rather than null.
        /// </summary>
        internal static double[] MultifieldToArrayOfDouble(IValueVector AList)
        {
            int count = AList.ValueCount;
            double[] x = new double[count < 0 ? 0 : count];
            for (int index = 0; index < AList.ValueCount; index++)
            {
                x[index] = AList[index].AsFloat;
            }
            return x;
        }

        /// <summary>
        /// Registers the twelve function classes through the Instance member of each class's nested
        /// metaclass. The method is public and is also called by the static constructor. Calling it
        /// from outside before the type is otherwise touched therefore registers everything twice:
        /// once inside the initializer that the call triggers, and once for the call itself.
        /// </summary>
        public static void RegisterFunctions()
        {
            Classes.RegisterClass(TDoubleDecliningBalanceFunction.MetaClass.Instance);
            Classes.RegisterClass(TFutureValueFunction.MetaClass.Instance);
            Classes.RegisterClass(TInterestPaymentFunction.MetaClass.Instance);
            Classes.RegisterClass(TInterestRateFunction.MetaTInterestRateFunction.Instance);
            Classes.RegisterClass(TInternalRateOfReturnFunction.MetaTInternalRateOfReturnFunction.Instance);
            Classes.RegisterClass(TNetPresentValueFunction.MetaTNetPresentValueFunction.Instance);
            Classes.RegisterClass(TNumberOfPeriodsFunction.MetaTNumberOfPeriodsFunction.Instance);
            Classes.RegisterClass(TPaymentFunction.MetaTPaymentFunction.Instance);
            Classes.RegisterClass(TPeriodPaymentFunction.MetaTPeriodPaymentFunction.Instance);
            Classes.RegisterClass(TPresentValueFunction.MetaTPresentValueFunction.Instance);
            Classes.RegisterClass(TSLNDepreciationFunction.MetaTSLNDepreciationFunction.Instance);
            Classes.RegisterClass(TSYDDepreciationFunction.MetaTSYDDepreciationFunction.Instance);
        }
    }
}
