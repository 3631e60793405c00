/*
 * Exposes financial routines from the Delphi Math unit as named user functions for the inference
 * engine's expressions, and groups them into one package. Each function class overrides Call to
 * resolve its arguments by position against the given context. Where a payment-time argument
 * exists, Call converts it from its enum name. It then passes the values to the matching Math
 * routine and wraps the number in a TIEValue. InitMetaData fills in the name, help comment,
 * argument description and exact argument count, loading the text from resources. Every class
 * carries a nested metaclass whose static Instance links to the parent metaclass and creates
 * instances, and TBusinessPackage.CreateFunctions registers one instance of each function.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Delphi = Borland.Delphi.Units;
using Math = Borland.Vcl.Units.Math;
using TypInfo = Borland.Vcl.Units.TypInfo;
using SysUtils = Borland.Vcl.Units.SysUtils;
using IEConsts = SolriRio.AI.Inference.Units.IEConsts;
using BusinessPackage = SolriRio.AI.Inference.Units.BusinessPackage;

namespace SolriRio.AI.Inference
{
    /// <summary>
    /// Evaluates an interest rate from five arguments: period count, payment, present value, future
    /// value and a payment-time name. Its period count comes first and is read as an integer,
    /// unlike the rate-first order of the other annuity functions here.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.BusinessPackage")]
    public class TInterestRateFunction
    : TIEUserFunction
    {
        /// <summary>
        /// Forces the BusinessPackage type's class constructor to run before this class is first
        /// used, so that type is initialized before InitMetaData loads resources through
        /// typeof(BusinessPackage). Every function class and the package repeat this same step.
        /// </summary>
        static TInterestRateFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BusinessPackage).TypeHandle);
        }

        /// <summary>
        /// Parameterless form used by TBusinessPackage.CreateFunctions and by the metaclass
        /// factory; it passes no name to the base class.
        /// </summary>
        public TInterestRateFunction() { }

        /// <summary>
        /// Passes the given name to the base constructor; the metaclass overload that takes a name
        /// calls this.
        /// </summary>
        public TInterestRateFunction([TIEName] string AName) : base(AName) { }
 
        /// <summary>
        /// Runs when the engine evaluates a call to this function. FunCall holds the argument
        /// expressions by position, and each one is resolved against Context only when read here,
        /// once per index. The answer leaves through the ref parameter Result.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            // The base implementation runs before any argument is resolved; Result is then
            // overwritten below, so whatever the base stores there is replaced.
            base.Call(FunCall, Context, ref Result);
            // The fifth argument is resolved to a string and looked up by name among
            // TPaymentTime's members, so it must be a member name such as ptEndOfPeriod or
            // ptStartOfPeriod, as listed in ArgumentString. The ordinal is narrowed to Byte before
            // the cast to TPaymentTime. This lookup happens before any numeric argument is
            // resolved.
            TPaymentTime PaymentTime = (TPaymentTime)((Byte)TypInfo.GetEnumValue(typeof(TPaymentTime), (FunCall[4].Resolve(Context).AsString)));
            // Positions map straight onto Math.InterestRate's parameters. For arguments 36, -300,
            // 10000, 0 and ptEndOfPeriod, index 0 gives the integer 36, indices 1 to 3 give the
            // numbers -300, 10000 and 0, and the payment time is ptEndOfPeriod. The returned value
            // becomes the new TIEValue.
            Result = new TIEValue(
                Math.InterestRate(
                    FunCall[0].Resolve(Context).AsInteger,
                    FunCall[1].Resolve(Context).AsNumeric,
                    FunCall[2].Resolve(Context).AsNumeric,
                    FunCall[3].Resolve(Context).AsNumeric,
                    PaymentTime
                )
            );
        }

        /// <summary>
        /// Fills in the descriptive data for this function; base.InitMetaData runs first, so the
        /// assignments below override whatever it set.
        /// </summary>
        public override void InitMetaData() {
            base.InitMetaData();
            // The name scripts use is read from a resource keyed by the package unit name and an
            // identifier, so it is whatever that resource holds, not the class name.
            this.FunctionName = Delphi.System.LoadResString(typeof(BusinessPackage),
                "SolriRio.AI.Inference.BusinessPackage:InterestRateFunctionName");
            // Assigned after FunctionName because the format arguments read this.FunctionName; the
            // loaded comment text is the first argument to IEConsts.CommentFormat and the name the
            // second.
            this.Comment = SysUtils.Format(IEConsts.CommentFormat,
                 new object[] { Delphi.System.LoadResString(typeof(BusinessPackage),
                 		"SolriRio.AI.Inference.BusinessPackage:InterestRateComment"),
                 this.FunctionName });
            // Describes each argument in the same order Call reads FunCall indices 0 to 4; the
            // last slot lists the two payment-time names, separated by |.
            this.ArgumentString = " <num-periods-integer-expression> <payment-numeric-expression> <present-value-numeric-expression> <future-value-numeric-expression> ptEndOfPeriod|ptStartOfPeriod";
            // Equal maximum and minimum make exactly five arguments valid, matching the five
            // indices Call reads; any change to Call's indices must be mirrored here and in
            // ArgumentString.
            this.SetMaxArgumentCount(5);
            this.SetMinArgumentCount(5);
        }

        /// <summary>
        /// Metaclass describing TInterestRateFunction: it records the instance type, links to the
        /// TIEUserFunction metaclass as its parent, and creates instances on request.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTInterestRateFunction : TIEUserFunction.MetaClass
        {
            /// <summary>
            /// Single shared metaclass object, assigned by the static constructor.
            /// </summary>
            public static MetaTInterestRateFunction Instance;

            /// <summary>
            /// Binds this metaclass to the TInterestRateFunction type handle and to the parent
            /// metaclass's Instance, so the metaclass chain follows the class hierarchy.
            /// </summary>
            public MetaTInterestRateFunction()
            {
                FInstanceTypeHandle = typeof(TInterestRateFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            /// <summary>
            /// Creates Instance first and then forces TInterestRateFunction's class constructor,
            /// which in turn forces BusinessPackage's, so touching the metaclass initializes the
            /// whole chain.
            /// </summary>
            static MetaTInterestRateFunction()
            {
                Instance = new MetaTInterestRateFunction();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInterestRateFunction).TypeHandle);
            }

            /// <summary>
            /// Overrides the base metaclass's parameterless factory and returns a new unnamed
            /// TInterestRateFunction as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                TInterestRateFunction Temp = new TInterestRateFunction();
                return Temp;
            }
            /// <summary>
            /// Named overload, declared virtual here rather than as an override, that passes AName
            /// to the named constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                TInterestRateFunction Temp = new TInterestRateFunction(AName);
                return Temp;
            }
        }
    }

    /// <summary>
    /// Computes an internal rate of return from a starting guess and a multifield of cash flows;
    /// unlike most functions here, it takes no payment-time argument.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.BusinessPackage")]
    public class TInternalRateOfReturnFunction
    : TIEUserFunction
    {
        static TInternalRateOfReturnFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BusinessPackage).TypeHandle);
        }

        public TInternalRateOfReturnFunction() { }

        public TInternalRateOfReturnFunction([TIEName] string AName) : base(AName) { }

        /// <summary>
        /// Only two arguments are read. Index 0 is the guess, as a number. Index 1 is resolved as a
        /// list and converted by BusinessPackage.MultifieldToArrayOfDouble into the double array
        /// that Math.InternalRateOfReturn takes. For arguments 0.1 and a multifield holding -1000,
        /// 300, 400 and 500, the guess is 0.1 and that list is what gets converted.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            Result = new TIEValue(
                Math.InternalRateOfReturn(
                    FunCall[0].Resolve(Context).AsNumeric,
                    BusinessPackage.MultifieldToArrayOfDouble(FunCall[1].Resolve(Context).AsList))
            );
        }

        public override void InitMetaData() {
            base.InitMetaData();
            this.FunctionName = Delphi.System.LoadResString(typeof(BusinessPackage),
                "SolriRio.AI.Inference.BusinessPackage:InternalRateOfReturnFunctionName");
            this.Comment = SysUtils.Format(IEConsts.CommentFormat,
                 new object[] { Delphi.System.LoadResString(typeof(BusinessPackage),
                 		"SolriRio.AI.Inference.BusinessPackage:InternalRateOfReturnComment"),
                 this.FunctionName });
            // The cash flows must be a multifield expression, because Call reads the second
            // argument with AsList.
            this.ArgumentString = " <guess-numeric-expression> <cash-flows-multifield-expression>";
            // Exactly two arguments are accepted.
            this.SetMaxArgumentCount(2);
            this.SetMinArgumentCount(2);
        }

        /// <summary>
        /// Same metaclass pattern as the interest-rate function, bound to
        /// TInternalRateOfReturnFunction.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTInternalRateOfReturnFunction : TIEUserFunction.MetaClass
        {
            public static MetaTInternalRateOfReturnFunction Instance;

            public MetaTInternalRateOfReturnFunction()
            {
                FInstanceTypeHandle = typeof(TInternalRateOfReturnFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            static MetaTInternalRateOfReturnFunction()
            {
                Instance = new MetaTInternalRateOfReturnFunction();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInternalRateOfReturnFunction).TypeHandle);
            }

            /// <summary>
            /// Factory without a name, returning the new function as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                TInternalRateOfReturnFunction Temp = new TInternalRateOfReturnFunction();
                return Temp;
            }
            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                TInternalRateOfReturnFunction Temp = new TInternalRateOfReturnFunction(AName);
                return Temp;
            }
        }
    }

    /// <summary>
    /// Computes net present value from a rate, a multifield of cash flows and a payment-time name.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.BusinessPackage")]
    public class TNetPresentValueFunction
    : TIEUserFunction
    {
        static TNetPresentValueFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BusinessPackage).TypeHandle);
        }

        public TNetPresentValueFunction() { }

        public TNetPresentValueFunction([TIEName] string AName) : base(AName) { }

        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            // Here the payment-time name is the third argument, index 2, because a single
            // cash-flow list takes the place of the four scalar values the annuity functions read.
            TPaymentTime PaymentTime = (TPaymentTime)((Byte)TypInfo.GetEnumValue(typeof(TPaymentTime), (FunCall[2].Resolve(Context).AsString)));
            // Rate is index 0, and the cash flows at index 1 are converted to a double array as in
            // the internal-rate function. For example, 0.05, a multifield of 100 100 100 and
            // ptStartOfPeriod reach Math.NetPresentValue as 0.05, that array and ptStartOfPeriod.
            Result = new TIEValue(
                Math.NetPresentValue(
                    FunCall[0].Resolve(Context).AsNumeric,
                    BusinessPackage.MultifieldToArrayOfDouble(FunCall[1].Resolve(Context).AsList),
                    PaymentTime
                )
            );
        }

        public override void InitMetaData() {
            base.InitMetaData();
            this.FunctionName = Delphi.System.LoadResString(typeof(BusinessPackage),
                "SolriRio.AI.Inference.BusinessPackage:NetPresentValueFunctionName");
            this.Comment = SysUtils.Format(IEConsts.CommentFormat,
                 new object[] { Delphi.System.LoadResString(typeof(BusinessPackage),
                 		"SolriRio.AI.Inference.BusinessPackage:NetPresentValueComment"),
                 this.FunctionName });
            // Three slots in Call's index order, the last one being the payment-time name.
            this.ArgumentString = " <rate-numeric-expression> <cash-flows-multifield-expression> ptEndOfPeriod|ptStartOfPeriod";
            // Exactly three arguments, matching indices 0 to 2.
            this.SetMaxArgumentCount(3);
            this.SetMinArgumentCount(3);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTNetPresentValueFunction : TIEUserFunction.MetaClass
        {
            public static MetaTNetPresentValueFunction Instance;

            public MetaTNetPresentValueFunction()
            {
                FInstanceTypeHandle = typeof(TNetPresentValueFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            static MetaTNetPresentValueFunction()
            {
                Instance = new MetaTNetPresentValueFunction();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNetPresentValueFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                TNetPresentValueFunction Temp = new TNetPresentValueFunction();
                return Temp;
            }
            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                TNetPresentValueFunction Temp = new TNetPresentValueFunction(AName);
                return Temp;
            }
        }
    }

    /// <summary>
    /// Computes a number of periods from rate, payment, present value, future value and a
    /// payment-time name.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.BusinessPackage")]
    public class TNumberOfPeriodsFunction
    : TIEUserFunction
    {
        static TNumberOfPeriodsFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BusinessPackage).TypeHandle);
        }

        public TNumberOfPeriodsFunction() { }

        public TNumberOfPeriodsFunction([TIEName] string AName) : base(AName) { }
 
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            // Payment time again sits at index 4.
            TPaymentTime PaymentTime = (TPaymentTime)((Byte)TypInfo.GetEnumValue(typeof(TPaymentTime), (FunCall[4].Resolve(Context).AsString)));
            // All four leading arguments are read with AsNumeric and none as an integer, since the
            // period count is the output here; the routine's result is passed to TIEValue as
            // returned.
            Result = new TIEValue(
                Math.NumberOfPeriods(
                    FunCall[0].Resolve(Context).AsNumeric,
                    FunCall[1].Resolve(Context).AsNumeric,
                    FunCall[2].Resolve(Context).AsNumeric,
                    FunCall[3].Resolve(Context).AsNumeric,
                    PaymentTime
                )
            );
        }

        public override void InitMetaData() {
            base.InitMetaData();
            this.FunctionName = Delphi.System.LoadResString(typeof(BusinessPackage),
                "SolriRio.AI.Inference.BusinessPackage:NumberOfPeriodsFunctionName");
            this.Comment = SysUtils.Format(IEConsts.CommentFormat,
                 new object[] { Delphi.System.LoadResString(typeof(BusinessPackage),
                 		"SolriRio.AI.Inference.BusinessPackage:NumberOfPeriodsComment"),
                 this.FunctionName });
            // Index order matches Call: rate, payment, present value, future value, payment time.
            this.ArgumentString = " <rate-numeric-expression> <payment-numeric-expression> <present-value-numeric-expression> <future-value-numeric-expression> ptEndOfPeriod|ptStartOfPeriod";
            // Exactly five arguments.
            this.SetMaxArgumentCount(5);
            this.SetMinArgumentCount(5);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MetaTNumberOfPeriodsFunction : TIEUserFunction.MetaClass
        {
            public static MetaTNumberOfPeriodsFunction Instance;

            public MetaTNumberOfPeriodsFunction()
            {
                FInstanceTypeHandle = typeof(TNumberOfPeriodsFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            static MetaTNumberOfPeriodsFunction()
            {
                Instance = new MetaTNumberOfPeriodsFunction();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNumberOfPeriodsFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                TNumberOfPeriodsFunction Temp = new TNumberOfPeriodsFunction();
                return Temp;
            }
            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                TNumberOfPeriodsFunction Temp = new TNumberOfPeriodsFunction(AName);
                return Temp;
            }
        }
    }

    /// <summary>
    /// Computes a periodic payment from rate, integer number of periods, present value, future
    /// value and a payment-time name.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.BusinessPackage")]
    public class TPaymentFunction
    : TIEUserFunction
    {
        static TPaymentFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BusinessPackage).TypeHandle);
        }

        public TPaymentFunction() { }

        public TPaymentFunction([TIEName] string AName) : base(AName) { }

        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            TPaymentTime PaymentTime = (TPaymentTime)((Byte)TypInfo.GetEnumValue(typeof(TPaymentTime), (FunCall[4].Resolve(Context).AsString)));
            // Index 1 is read with AsInteger because it is the period count. For example, 0.01,
            // 12, 1000, 0 and ptEndOfPeriod pass as rate 0.01, 12 periods, present value 1000 and
            // future value 0.
            Result = new TIEValue(
                Math.Payment(
                    FunCall[0].Resolve(Context).AsNumeric,
                    FunCall[1].Resolve(Context).AsInteger,
                    FunCall[2].Resolve(Context).AsNumeric,
                    FunCall[3].Resolve(Context).AsNumeric,
                    PaymentTime
                )
            );
        }

        public override void InitMetaData() {
            base.InitMetaData();
            this.FunctionName = Delphi.System.LoadResString(typeof(BusinessPackage),
                "SolriRio.AI.Inference.BusinessPackage:PaymentFunctionName");
            this.Comment = SysUtils.Format(IEConsts.CommentFormat,
                 new object[] { Delphi.System.LoadResString(typeof(BusinessPackage),
                 		"SolriRio.AI.Inference.BusinessPackage:PaymentComment"),
                 this.FunctionName });
            // Period count is the second slot here, whereas it comes first in the interest-rate
            // function.
            this.ArgumentString = " <rate-numeric-expression> <num-periods-integer-expression> <present-value-numeric-expression> <future-value-numeric-expression> ptEndOfPeriod|ptStartOfPeriod";
            // Exactly five arguments.
            this.SetMaxArgumentCount(5);
            this.SetMinArgumentCount(5);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTPaymentFunction : TIEUserFunction.MetaClass
        {
            public static MetaTPaymentFunction Instance;

            public MetaTPaymentFunction()
            {
                FInstanceTypeHandle = typeof(TPaymentFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            static MetaTPaymentFunction()
            {
                Instance = new MetaTPaymentFunction();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPaymentFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                TPaymentFunction Temp = new TPaymentFunction();
                return Temp;
            }
            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                TPaymentFunction Temp = new TPaymentFunction(AName);
                return Temp;
            }
        }
    }

    /// <summary>
    /// Computes the payment for one given period and takes six arguments, one more than the other
    /// annuity functions, so the payment-time name moves to index 5.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.BusinessPackage")]
    public class TPeriodPaymentFunction
    : TIEUserFunction
    {
        static TPeriodPaymentFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BusinessPackage).TypeHandle);
        }

        public TPeriodPaymentFunction() { }

        public TPeriodPaymentFunction([TIEName] string AName) : base(AName) { }
 
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            // Index 5, the last of six, carries the payment-time name.
            TPaymentTime PaymentTime = (TPaymentTime)((Byte)TypInfo.GetEnumValue(typeof(TPaymentTime), (FunCall[5].Resolve(Context).AsString)));
            // Indices 1 and 2 are both integers: the period asked about, then the total number of
            // periods, in that order. For example, 0.01, 3, 12, 1000, 0 and ptEndOfPeriod ask
            // about period 3 of 12.
            Result = new TIEValue(
                Math.PeriodPayment(
                    FunCall[0].Resolve(Context).AsNumeric,
                    FunCall[1].Resolve(Context).AsInteger,
                    FunCall[2].Resolve(Context).AsInteger,
                    FunCall[3].Resolve(Context).AsNumeric,
                    FunCall[4].Resolve(Context).AsNumeric,
                    PaymentTime
                )
            );
        }

        public override void InitMetaData() {
            base.InitMetaData();
            this.FunctionName = Delphi.System.LoadResString(typeof(BusinessPackage),
                "SolriRio.AI.Inference.BusinessPackage:PeriodPaymentFunctionName");
            this.Comment = SysUtils.Format(IEConsts.CommentFormat,
                 new object[] { Delphi.System.LoadResString(typeof(BusinessPackage),
                 		"SolriRio.AI.Inference.BusinessPackage:PeriodPaymentComment"),
                 this.FunctionName });
            this.ArgumentString = " <rate-numeric-expression> <period-integer-expression> <num-periods-integer-expression> <present-value-numeric-expression> <future-value-numeric-expression> ptEndOfPeriod|ptStartOfPeriod";
            // Exactly six arguments, matching indices 0 to 5 in Call.
            this.SetMaxArgumentCount(6);
            this.SetMinArgumentCount(6);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MetaTPeriodPaymentFunction : TIEUserFunction.MetaClass
        {
            public static MetaTPeriodPaymentFunction Instance;

            public MetaTPeriodPaymentFunction()
            {
                FInstanceTypeHandle = typeof(TPeriodPaymentFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            static MetaTPeriodPaymentFunction()
            {
                Instance = new MetaTPeriodPaymentFunction();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPeriodPaymentFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                TPeriodPaymentFunction Temp = new TPeriodPaymentFunction();
                return Temp;
            }
            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                TPeriodPaymentFunction Temp = new TPeriodPaymentFunction(AName);
                return Temp;
            }
        }
    }

    /// <summary>
    /// Computes present value from rate, integer number of periods, payment, future value and a
    /// payment-time name.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.BusinessPackage")]
    public class TPresentValueFunction
    : TIEUserFunction
    {
        static TPresentValueFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BusinessPackage).TypeHandle);
        }

        public TPresentValueFunction() { }

        public TPresentValueFunction([TIEName] string AName) : base(AName) { }

        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            TPaymentTime PaymentTime = (TPaymentTime)((Byte)TypInfo.GetEnumValue(typeof(TPaymentTime), (FunCall[4].Resolve(Context).AsString)));
            // Same layout as the payment function except that index 2 is the payment, since
            // present value is now the result.
            Result = new TIEValue(
                Math.PresentValue(
                    FunCall[0].Resolve(Context).AsNumeric,
                    FunCall[1].Resolve(Context).AsInteger,
                    FunCall[2].Resolve(Context).AsNumeric,
                    FunCall[3].Resolve(Context).AsNumeric,
                    PaymentTime
                )
            );
        }

        public override void InitMetaData() {
            base.InitMetaData();
            this.FunctionName = Delphi.System.LoadResString(typeof(BusinessPackage),
                "SolriRio.AI.Inference.BusinessPackage:PresentValueFunctionName");
            this.Comment = SysUtils.Format(IEConsts.CommentFormat,
                 new object[] { Delphi.System.LoadResString(typeof(BusinessPackage),
                 		"SolriRio.AI.Inference.BusinessPackage:PresentValueComment"),
                 this.FunctionName });
            // Third slot is the payment, unlike the payment function's present value in that
            // place.
            this.ArgumentString = " <rate-numeric-expression> <num-periods-integer-expression> <payment-numeric-expression> <future-value-numeric-expression> ptEndOfPeriod|ptStartOfPeriod";
            // Exactly five arguments.
            this.SetMaxArgumentCount(5);
            this.SetMinArgumentCount(5);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MetaTPresentValueFunction : TIEUserFunction.MetaClass
        {
            public static MetaTPresentValueFunction Instance;

            public MetaTPresentValueFunction()
            {
                FInstanceTypeHandle = typeof(TPresentValueFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            static MetaTPresentValueFunction()
            {
                Instance = new MetaTPresentValueFunction();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPresentValueFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                TPresentValueFunction Temp = new TPresentValueFunction();
                return Temp;
            }
            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                TPresentValueFunction Temp = new TPresentValueFunction(AName);
                return Temp;
            }
        }
    }
    
        /// <summary>
        /// Computes straight-line depreciation from cost, salvage and an integer life; no payment
        /// time is involved.
        /// </summary>
        [TUnitName("SolriRio.AI.Inference.BusinessPackage")]
    public class TSLNDepreciationFunction
    : TIEUserFunction
    {
        static TSLNDepreciationFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BusinessPackage).TypeHandle);
        }

        public TSLNDepreciationFunction() { }

        public TSLNDepreciationFunction([TIEName] string AName) : base(AName) { }
 
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            // Three positional arguments: cost and salvage as numbers, life as an integer. For
            // example, 10000, 1000 and 5 reach Math.SLNDepreciation as those three values.
            Result = new TIEValue(
                Math.SLNDepreciation(
                    FunCall[0].Resolve(Context).AsNumeric,
                    FunCall[1].Resolve(Context).AsNumeric,
                    FunCall[2].Resolve(Context).AsInteger
                )
            );
        }

        public override void InitMetaData() {
            base.InitMetaData();
            this.FunctionName = Delphi.System.LoadResString(typeof(BusinessPackage),
                "SolriRio.AI.Inference.BusinessPackage:SLNDepreciationFunctionName");
            this.Comment = SysUtils.Format(IEConsts.CommentFormat,
                 new object[] { Delphi.System.LoadResString(typeof(BusinessPackage),
                 		"SolriRio.AI.Inference.BusinessPackage:SLNDepreciationComment"),
                 this.FunctionName });
            this.ArgumentString = " <cost-numeric-expression> <salvage-numeric-expression> <life-integer-expression>";
            // Exactly three arguments.
            this.SetMaxArgumentCount(3);
            this.SetMinArgumentCount(3);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTSLNDepreciationFunction : TIEUserFunction.MetaClass
        {
            public static MetaTSLNDepreciationFunction Instance;

            public MetaTSLNDepreciationFunction()
            {
                FInstanceTypeHandle = typeof(TSLNDepreciationFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            static MetaTSLNDepreciationFunction()
            {
                Instance = new MetaTSLNDepreciationFunction();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSLNDepreciationFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                TSLNDepreciationFunction Temp = new TSLNDepreciationFunction();
                return Temp;
            }
            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                TSLNDepreciationFunction Temp = new TSLNDepreciationFunction(AName);
                return Temp;
            }
        }
    }

    /// <summary>
    /// Computes sum-of-years'-digits depreciation for one period from cost, salvage, integer life
    /// and integer period.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.BusinessPackage")]
    public class TSYDDepreciationFunction
    : TIEUserFunction
    {
        static TSYDDepreciationFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BusinessPackage).TypeHandle);
        }

        public TSYDDepreciationFunction() { }

        public TSYDDepreciationFunction([TIEName] string AName) : base(AName) { }

        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            // Life is index 2 and the period is index 3, both integers, in ArgumentString's order;
            // so 10000, 1000, 5 and 2 ask for period 2 of a five-period life.
            Result = new TIEValue(
                Math.SYDDepreciation(
                    FunCall[0].Resolve(Context).AsNumeric,
                    FunCall[1].Resolve(Context).AsNumeric,
                    FunCall[2].Resolve(Context).AsInteger,
                    FunCall[3].Resolve(Context).AsInteger
                )
            );
        }

        public override void InitMetaData() {
            base.InitMetaData();
            this.FunctionName = Delphi.System.LoadResString(typeof(BusinessPackage),
                "SolriRio.AI.Inference.BusinessPackage:SYDDepreciationFunctionName");
            this.Comment = SysUtils.Format(IEConsts.CommentFormat,
                 new object[] { Delphi.System.LoadResString(typeof(BusinessPackage),
                 		"SolriRio.AI.Inference.BusinessPackage:SYDDepreciationComment"),
                 this.FunctionName });
            this.ArgumentString = " <cost-numeric-expression> <salvage-numeric-expression> <life-integer-expression> <period-integer-expression>";
            // Exactly four arguments.
            this.SetMaxArgumentCount(4);
            this.SetMinArgumentCount(4);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MetaTSYDDepreciationFunction : TIEUserFunction.MetaClass
        {
            public static MetaTSYDDepreciationFunction Instance;

            public MetaTSYDDepreciationFunction()
            {
                FInstanceTypeHandle = typeof(TSYDDepreciationFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            static MetaTSYDDepreciationFunction()
            {
                Instance = new MetaTSYDDepreciationFunction();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSYDDepreciationFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                TSYDDepreciationFunction Temp = new TSYDDepreciationFunction();
                return Temp;
            }
            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                TSYDDepreciationFunction Temp = new TSYDDepreciationFunction(AName);
                return Temp;
            }
        }
    }

    /// <summary>
    /// Package component that groups the financial functions so they can be added to the engine
    /// together.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.BusinessPackage")]
    public class TBusinessPackage
    : TUserPackage
    {
        /// <summary>
        /// Like the function classes, forces BusinessPackage's class constructor before first use.
        /// </summary>
        static TBusinessPackage()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BusinessPackage).TypeHandle);
        }

        /// <summary>
        /// The owner component is passed straight to the base package.
        /// </summary>
        public TBusinessPackage(System.ComponentModel.Component AOwner) : base(AOwner) { }

        /// <summary>
        /// Fills this package's Functions collection. base.CreateFunctions runs first, then twelve
        /// functions are added, one instance of each, in alphabetical order of class name. A new
        /// function class becomes part of the package only once it is added here.
        /// </summary>
        protected internal override void CreateFunctions()
        {
            base.CreateFunctions();
            // Each entry is built with the parameterless constructor, so no name is passed at
            // registration.
            this.Functions.Add(new TDoubleDecliningBalanceFunction());
            this.Functions.Add(new TFutureValueFunction());
            this.Functions.Add(new TInterestPaymentFunction());
            this.Functions.Add(new TInterestRateFunction());
            this.Functions.Add(new TInternalRateOfReturnFunction());            
            this.Functions.Add(new TNetPresentValueFunction());
            this.Functions.Add(new TNumberOfPeriodsFunction());
            this.Functions.Add(new TPaymentFunction());
            this.Functions.Add(new TPeriodPaymentFunction());
            this.Functions.Add(new TPresentValueFunction());
            this.Functions.Add(new TSLNDepreciationFunction());
            this.Functions.Add(new TSYDDepreciationFunction());

        }

        /// <summary>
        /// Metaclass for the package, parented to TUserPackage's metaclass; unlike the function
        /// metaclasses, its factory needs an owner component.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTBusinessPackage
        : TUserPackage.MetaClass
        {
            public static MetaTBusinessPackage Instance;

            public MetaTBusinessPackage() {
                this.FInstanceTypeHandle = typeof(TBusinessPackage).TypeHandle;
                this.FClassParent = TUserPackage.MetaClass.Instance;
            }

            /// <summary>
            /// Assigns Instance and then forces TBusinessPackage's class constructor, which forces
            /// BusinessPackage's.
            /// </summary>
            static MetaTBusinessPackage()
            {
                Instance = new MetaTBusinessPackage();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBusinessPackage).TypeHandle);
            }

            /// <summary>
            /// Overrides the owner-taking factory and returns a new package owned by AOwner.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                TBusinessPackage Temp = new TBusinessPackage(AOwner);
                return Temp;
            }
        }
    }
}
