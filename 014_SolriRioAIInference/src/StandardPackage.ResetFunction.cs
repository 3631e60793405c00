/*
 * Resets the inference engine from inside a function call. Call runs the base, casts the context's
 * engine to TInferenceEngine, calls its Reset and returns true. InitMetaData allows no arguments.
 * The nested MetaClass holds a shared Instance and creates instances. Its static constructor
 * triggers this class's static constructor, which triggers StandardPackage's.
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

    // RESET FUNCTION
    public class TResetFunction
        : TIEUserFunction
    {
        protected internal override void Call(
            [In] IFunCall		FunCall,
            TIEContext	    Context,
            ref IIEValue    Result)
        {
            // The base call runs before the engine Reset that follows it.
            base.Call(FunCall, Context, ref Result);
            (Context.Engine as TInferenceEngine).Reset();
            // FCTrue is returned whenever Reset returns normally; there is no failure result.
            Result = FCTrue;
        }

        public override void InitMetaData()
        {
	        base.InitMetaData();
	        FunctionName   = Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:ResetFunctionName" );
	        Comment        = SysUtils.Format(
	                            IEConsts.CommentFormat,
	                            new object[] { Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:ResetComment" ), FunctionName } );
	        // Max 0, so the function takes no arguments.
	        SetMaxArgumentCount(0);
        }

    #endregion  // Decls

        /// <summary>
        /// Ensures StandardPackage's class constructor has run.
        /// </summary>
        static TResetFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(StandardPackage).TypeHandle);
        }

        public TResetFunction() { }

        public TResetFunction([TIEName] string AName)
            : base(AName) { }

        [ ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaClass
            : TIEUserFunction.MetaClass
        {
            public static TResetFunction.MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TResetFunction).TypeHandle;
                FClassParent        = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                Instance = new TResetFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TResetFunction).TypeHandle);
            }

            /// <summary>
            /// Returns a new unnamed instance; the named overload follows.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TResetFunction();
            }

            public virtual object __n44d8890f883820620ec58307(
                [TIEName] string AName)
            {
                return new TResetFunction(AName);
            }
        }
    }
}
