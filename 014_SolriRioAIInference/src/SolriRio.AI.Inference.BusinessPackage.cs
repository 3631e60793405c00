/*
 * Exposes three financial routines from the Vcl.Math unit (double declining balance depreciation,
 * future value and periodic interest payment) as functions that engine expressions call by name.
 * Each function class has a nested MetaClass whose static Instance acts as a factory for unnamed
 * or named instances and links to the base function metaclass. InitMetaData publishes the callable
 * name and help comment from the BusinessPackage unit's resource strings, along with the argument
 * syntax and a fixed argument count. Call resolves each argument against the context by position,
 * converts it, and stores the library result in Result. Static constructors force the
 * BusinessPackage unit type to initialise before any instance exists.
 */
namespace SolriRio.AI.Inference
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SolriRio.AI.Inference.Units;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using Math = Borland.Vcl.Units.Math;

    /// <summary>
    /// A user function to compute depreciation using the double declining balance method.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This function calls the <c>DoubleDecliningBalance</c> function in the
    /// <c>Vcl.Math</c> unit to compute depreciation.  The *life* and *period*
    /// parameters are converted to integers.
    /// </para>
    /// </remarks>
    [TUnitName("SolriRio.AI.Inference.BusinessPackage")]
    public class TDoubleDecliningBalanceFunction : TIEUserFunction
    {
        /// <summary>
        /// One MetaClass object per function class, reachable through Instance, records which type
        /// it builds and points to the base function metaclass as its parent.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
            /// <summary>
            /// Assigned by the static constructor; it is still null while the instance constructor
            /// below runs for the first time.
            /// </summary>
            public static TDoubleDecliningBalanceFunction.MetaClass Instance;
            
            /// <summary>
            /// Reading TIEUserFunction.MetaClass.Instance triggers that class's static
            /// initialisation if it has not yet run, so the parent link refers to the base
            /// singleton.
            /// </summary>
            public MetaClass() : base()
            {
                this.FInstanceTypeHandle = typeof(TDoubleDecliningBalanceFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            /// <summary>
            /// Instance is assigned before the function class's static constructor is forced to
            /// run, so code reached from that constructor already finds the singleton in place.
            /// </summary>
            static MetaClass()
            {
                TDoubleDecliningBalanceFunction.MetaClass.Instance = new TDoubleDecliningBalanceFunction.MetaClass();
                
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDoubleDecliningBalanceFunction).TypeHandle);
            }

            /// <summary>
            /// Creates an instance through the parameterless constructor, without a name.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TDoubleDecliningBalanceFunction();
            }

            /// <summary>
            /// Creates an instance through the name-taking constructor, passing AName on unchanged.
            /// </summary>
            public virtual object NewInstance([TIEName] string AName)
            {
                return new TDoubleDecliningBalanceFunction(AName);
            }
        }

        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            // base.Call runs first; whatever it left in Result is replaced on the next line.
            base.Call(FunCall, Context, ref Result);

            // Arguments are read by position in ArgumentString's order, with cost and salvage as
            // numbers and life and period as integers; cost 1000, salvage 100, life 5 and period 1
            // become DoubleDecliningBalance(1000, 100, 5, 1).
            Result = new TIEValue(Math.DoubleDecliningBalance(FunCall[0].Resolve(Context).AsNumeric, FunCall[1].Resolve(Context).AsNumeric, FunCall[2].Resolve(Context).AsInteger, FunCall[3].Resolve(Context).AsInteger));
        }

        public override void InitMetaData()
        {
            base.InitMetaData();

            // FunctionName has to be set before Comment, because the comment is formatted with it
            // as the second argument to IEConsts.CommentFormat.
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.BusinessPackage), "SolriRio.AI.Inference.BusinessPackage:DoubleDecliningBalanceFunctionName");

            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.BusinessPackage), "SolriRio.AI.Inference.BusinessPackage:DoubleDecliningBalanceComment"), FunctionName });
            
            // Call reads positions 0 to 3 in this same order, so reordering this text without
            // reordering Call would mislabel the arguments.
            ArgumentString = " <cost-numeric-expression> <salvage-numeric-expression> <life-integer-expression> <period-integer-expression>";
            // Equal maximum and minimum counts fix the arity at exactly four.
            SetMaxArgumentCount(4);
            SetMinArgumentCount(4);
        }

        /// <summary>
        /// RunClassConstructor runs the BusinessPackage type's static constructor if it has not run
        /// yet, so that type is initialised before any instance exists; InitMetaData loads its
        /// resource strings keyed by that type.
        /// </summary>
        static TDoubleDecliningBalanceFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.BusinessPackage).TypeHandle);
        }

        public TDoubleDecliningBalanceFunction()
            : base()
        {
        }
        
        public TDoubleDecliningBalanceFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }

    /// <summary>
    /// A user function to compute the future value of a payment by calling <c>FutureValue</c>
    /// in <c>Vcl.Math</c>.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This function takes five arguments. The fifth argument names the payment time,
    /// <c>ptEndOfPeriod</c> or <c>ptStartOfPeriod</c>, passed to <c>FutureValue</c>.
    /// </para>
    /// </remarks>
    [TUnitName("SolriRio.AI.Inference.BusinessPackage")]
    public class TFutureValueFunction : TIEUserFunction
    {
        [CLSCompliant(false), ComVisible(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
            public static TFutureValueFunction.MetaClass Instance;
            
            public MetaClass() : base()
            {
                this.FInstanceTypeHandle = typeof(TFutureValueFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                TFutureValueFunction.MetaClass.Instance = new TFutureValueFunction.MetaClass();
                
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFutureValueFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TFutureValueFunction();
            }

            public virtual object NewInstance([TIEName] string AName)
            {
                return new TFutureValueFunction(AName);
            }
        }

        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            TPaymentTime LPaymentTime;

            base.Call(FunCall, Context, ref Result);
            // The fifth argument is evaluated as a string and looked up as a TPaymentTime member
            // name, such as ptEndOfPeriod, through TypInfo.GetEnumValue; the ordinal is narrowed
            // to byte before the cast.
            LPaymentTime = (TPaymentTime) ((byte) TypInfo.GetEnumValue(typeof(TPaymentTime), FunCall[4].Resolve(Context).AsString));
            // Order follows FutureValue's parameters: rate, period count as an integer, payment,
            // present value, payment time; rate 0.05, 10 periods, payment -100 and present value 0
            // with ptEndOfPeriod become FutureValue(0.05, 10, -100, 0, ptEndOfPeriod).
            Result = new TIEValue(Math.FutureValue(FunCall[0].Resolve(Context).AsNumeric, FunCall[1].Resolve(Context).AsInteger, FunCall[2].Resolve(Context).AsNumeric, FunCall[3].Resolve(Context).AsNumeric, LPaymentTime));
        }

        public override void InitMetaData()
        {
            base.InitMetaData();

            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.BusinessPackage), "SolriRio.AI.Inference.BusinessPackage:FutureValueFunctionName");

            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.BusinessPackage), "SolriRio.AI.Inference.BusinessPackage:FutureValueComment"), FunctionName });
            
            // The last token lists the payment-time names instead of an expression placeholder,
            // because Call looks that argument up by name.
            ArgumentString = " <rate-numeric-expression> <num-periods-integer-expression> <payment-numeric-expression> <present-value-numeric-expression> ptEndOfPeriod|ptStartOfPeriod";
            // Five exactly, matching the indices 0 to 4 read in Call.
            SetMaxArgumentCount(5);
            SetMinArgumentCount(5);
        }

        /// <summary>
        /// Initialises the BusinessPackage type first, the same way as the depreciation function,
        /// since this class's resource strings are keyed by it.
        /// </summary>
        static TFutureValueFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.BusinessPackage).TypeHandle);
        }

        public TFutureValueFunction()
            : base()
        {
        }
        
        public TFutureValueFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }

    /// <summary>
    /// A user function to compute a periodic interest payment on an investment
    /// by calling <c>InterestPayment</c> in the <c>Vcl.Math</c> unit.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This function takes six arguments. The sixth argument names the payment time,
    /// <c>ptEndOfPeriod</c> or <c>ptStartOfPeriod</c>, passed to <c>InterestPayment</c>.
    /// </para>
    /// <para>
    /// See <c>InterestPayment</c> in the <c>Vcl.Math</c> unit for more information.
    /// </para>
    /// </remarks>
    [TUnitName("SolriRio.AI.Inference.BusinessPackage")]
    public class TInterestPaymentFunction : TIEUserFunction
    {
        /// <summary>
        /// Metaclass for TInterestPaymentFunction, built the same way as the two above.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
            public static TInterestPaymentFunction.MetaClass Instance;
            
            public MetaClass() : base()
            {
                this.FInstanceTypeHandle = typeof(TInterestPaymentFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                TInterestPaymentFunction.MetaClass.Instance = new TInterestPaymentFunction.MetaClass();
                
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInterestPaymentFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TInterestPaymentFunction();
            }

            public virtual object NewInstance([TIEName] string AName)
            {
                return new TInterestPaymentFunction(AName);
            }
        }

        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            TPaymentTime LPaymentTime;

            base.Call(FunCall, Context, ref Result);
            // Here the payment time is the sixth argument, index 5, one position later than in the
            // future-value function because a period number comes before the period count.
            LPaymentTime = (TPaymentTime) ((byte) TypInfo.GetEnumValue(typeof(TPaymentTime), FunCall[5].Resolve(Context).AsString));
            // Period and period count are read as integers; rate 0.01, period 3, 12 periods,
            // present value 1000 and future value 0 become InterestPayment(0.01, 3, 12, 1000, 0,
            // LPaymentTime).
            Result = new TIEValue(Math.InterestPayment(FunCall[0].Resolve(Context).AsNumeric, FunCall[1].Resolve(Context).AsInteger, FunCall[2].Resolve(Context).AsInteger, FunCall[3].Resolve(Context).AsNumeric, FunCall[4].Resolve(Context).AsNumeric, LPaymentTime));
        }

        public override void InitMetaData()
        {
            base.InitMetaData();

            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.BusinessPackage), "SolriRio.AI.Inference.BusinessPackage:InterestPaymentFunctionName");

            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.BusinessPackage), "SolriRio.AI.Inference.BusinessPackage:InterestPaymentComment"), FunctionName });
            
            // Call reads positions 0 to 5 in this order, with the payment-time name last.
            ArgumentString = " <rate-numeric-expression> <period-integer-expression> <num-periods-integer-expression> <present-value-numeric-expression> <future-value-numeric-expression> ptEndOfPeriod|ptStartOfPeriod";
            SetMaxArgumentCount(6);
            SetMinArgumentCount(6);
        }

        /// <summary>
        /// Initialises the BusinessPackage type before any instance exists, as for the other two
        /// functions.
        /// </summary>
        static TInterestPaymentFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.BusinessPackage).TypeHandle);
        }

        public TInterestPaymentFunction()
            : base()
        {
        }
        
        public TInterestPaymentFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }
}
