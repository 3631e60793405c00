/*
 * Reads one line from an input source and returns it as a string value, or the EOF value when
 * there is no line. Call asks the engine's ReadLine for the line, using the optional logical name
 * or "", stores it in a new TIEValue, and then checks for null. InitMetaData allows at most one
 * argument. MetaClass and the static constructors follow the package's initialisation chain.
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

    // READLINE FUNCTION
    public class TReadLineFunction
        : TIEUserFunction
    {
        protected internal override void Call(
            [In] IFunCall		FunCall,
            TIEContext	    Context,
            ref IIEValue    Result)
        {
            base.Call(FunCall, Context, ref Result);
            // A new value is created on every call, so the line is stored in its own object rather
            // than in a shared constant.
            Result = new TIEValue();
            // With no argument, "" is the logical name; otherwise the first argument's resolved
            // string is used.
            if( 0 == FunCall.ArgumentCount ) { Result.AsString = (Context.Engine as TInferenceEngine).ReadLine("");                                  }
            else                             { Result.AsString = (Context.Engine as TInferenceEngine).ReadLine(FunCall[0].Resolve(Context).AsString);   }
            // No line (null) is the end of input, reported as EOF; a blank line reads as "".
            if( Result.AsString == null )    { Result = FCEOF; }
        }

        public override void InitMetaData()
        {
	        base.InitMetaData();
	        FunctionName   = Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:ReadlineFunctionName" );
	        Comment        = SysUtils.Format(
	                            IEConsts.CommentFormat,
	                            new object[] { Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:ReadlineComment"  ), FunctionName } );
	        ArgumentString = " [<logical-name>]";
	        // Zero or one argument.
	        SetMaxArgumentCount(1);
        }

    #endregion  // Decls

        /// <summary>
        /// Runs StandardPackage's class constructor before this type is used.
        /// </summary>
        static TReadLineFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(StandardPackage).TypeHandle);
        }

        public TReadLineFunction() { }

        public TReadLineFunction([TIEName] string AName)
            : base(AName) { }

        [ ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaClass
            : TIEUserFunction.MetaClass
        {
            public static TReadLineFunction.MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TReadLineFunction).TypeHandle;
                FClassParent        = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                Instance = new TReadLineFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TReadLineFunction).TypeHandle);
            }

            /// <summary>
            /// Returns a new unnamed instance; the overload below passes a name.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TReadLineFunction();
            }

            public virtual object __n44d8890f883820620ec58307(
                [TIEName] string AName)
            {
                return new TReadLineFunction(AName);
            }
        }
    }
}
