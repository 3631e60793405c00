/*
 * Implements a numeric not-equals test. Call turns the first argument into a number and compares
 * it with each later argument in turn. InitMetaData sets the name and comment loaded from
 * resources, the argument pattern, and a minimum of one argument. The nested MetaClass keeps one
 * shared Instance and creates new function objects, with or without a name. Its static constructor
 * triggers the function class's static constructor, which in turn triggers StandardPackage's, so
 * the package is set up before either type is used.
 */
namespace SolriRio.AI.Inference
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SolriRio.AI.Inference.Units;
    using static SolriRio.AI.Inference.Units.IEConsts;
    using static SolriRio.AI.Inference.Units.IEValue;
    using static SolriRio.AI.Inference.Units.StandardPackage;

    #region Decls

    // NOT-EQUALS FUNCTION
    public class TNotEqualsFunction
        : TIEUserFunction
    {
        /// <summary>
        /// Returns FCFalse as soon as a later argument equals the first one, and any arguments
        /// after it are not resolved; otherwise returns FCTrue. For (1 2 1), 2 is checked and then
        /// 1, which stops the loop with false. With a single argument the loop never runs and the
        /// result is true.
        /// </summary>
        protected internal override void Call(
            [In] IFunCall		FunCall,
            TIEContext	    Context,
            ref IIEValue    Result)
        {
            base.Call(FunCall, Context, ref Result);
            double Operand = FunCall[0].Resolve(Context).AsNumeric;
            for (int Count = 1, stop = FunCall.ArgumentCount - 1; Count <= stop; Count++) {
                // Compares the two AsNumeric doubles for exact equality, with no tolerance.
                if( Operand == FunCall[Count].Resolve(Context).AsNumeric  ) {
                    Result = FCFalse;
                    return;
                }
            }
            Result = FCTrue;
        }

        public override void InitMetaData()
        {
	        base.InitMetaData();
	        FunctionName   = Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:NotEqualsFunctionName" );
	        Comment        = SysUtils.Format(
	                            IEConsts.CommentFormat,
	                            new object[] { Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:NotEqualsComment" ), FunctionName } );
	        ArgumentString = " <numeric-expression> <numeric-expression>*";
	        // Only a lower bound is set, so any number of further operands is accepted.
	        SetMinArgumentCount(1);
        }

    #endregion  // Decls

        /// <summary>
        /// Runs StandardPackage's class constructor before this type is used.
        /// </summary>
        static TNotEqualsFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(StandardPackage).TypeHandle);
        }

        public TNotEqualsFunction() { }

        public TNotEqualsFunction([TIEName] string AName)
            : base(AName) { }

        [ ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaClass
            : TIEUserFunction.MetaClass
        {
            public static TNotEqualsFunction.MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TNotEqualsFunction).TypeHandle;
                FClassParent        = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                Instance = new TNotEqualsFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TNotEqualsFunction).TypeHandle);
            }

            /// <summary>
            /// Creates an unnamed instance; the overload below passes a name to the base
            /// constructor.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TNotEqualsFunction();
            }

            public virtual object __n44d8890f883820620ec58307(
                [TIEName] string AName)
            {
                return new TNotEqualsFunction(AName);
            }
        }
    }
}
