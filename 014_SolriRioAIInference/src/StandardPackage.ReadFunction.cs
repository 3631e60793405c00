/*
 * Reads one token from an input source. Call asks the engine's ReadToken for a token, using the
 * logical name from the optional argument or "", and returns that token's Value. InitMetaData
 * allows at most one argument. The nested MetaClass holds the shared Instance and builds
 * instances. Its static constructor chains to this class's static constructor and then to
 * StandardPackage's.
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

    // READ FUNCTION
    public class TReadFunction
        : TIEUserFunction
    {
        protected internal override void Call(
            [In] IFunCall		FunCall,
            TIEContext	    Context,
            ref IIEValue    Result)
        {
            base.Call(FunCall, Context, ref Result);
            // With no argument, ReadToken gets "" as the logical name; otherwise it gets the
            // resolved string of the first argument. Value() of the token read is returned
            // directly, with no copy or conversion here.
            if( 0 == FunCall.ArgumentCount ) { Result = (Context.Engine as TInferenceEngine).ReadToken("").Value(); }
            else                             { Result = (Context.Engine as TInferenceEngine).ReadToken(FunCall[0].Resolve(Context).AsString).Value( ); }
            
        }

        public override void InitMetaData()
        {
	        base.InitMetaData();
	        FunctionName   = Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:ReadFunctionName" );
	        Comment        = SysUtils.Format(
	            IEConsts.CommentFormat,
	            new object[] { Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:ReadComment" ), FunctionName } );
	        ArgumentString = " [<logical-name>]";
	        // At most one argument; no minimum is set, so zero is allowed.
	        SetMaxArgumentCount(1);
        }

    #endregion  // Decls

        /// <summary>
        /// Ensures StandardPackage's class constructor has run.
        /// </summary>
        static TReadFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(StandardPackage).TypeHandle);
        }

        public TReadFunction() { }

        public TReadFunction([TIEName] string AName)
            : base(AName) { }

        [ ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaClass
            : TIEUserFunction.MetaClass
        {
            public static TReadFunction.MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TReadFunction).TypeHandle;
                FClassParent        = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                Instance = new TReadFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TReadFunction).TypeHandle);
            }

            /// <summary>
            /// Returns a new unnamed instance; the named overload follows.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TReadFunction();
            }

            public virtual object __n44d8890f883820620ec58307(
                [TIEName] string AName)
            {
                return new TReadFunction(AName);
            }
        }
    }
}
