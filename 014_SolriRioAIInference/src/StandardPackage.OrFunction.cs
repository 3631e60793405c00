/*
 * Implements a logical OR over any number of arguments. Call resolves the arguments one by one and
 * stops at the first that equals the shared FCTrue value. InitMetaData sets no argument-count
 * limits. The nested MetaClass keeps a shared Instance and creates instances. Its static
 * constructor triggers this class's static constructor, which triggers StandardPackage's.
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

    // OR FUNCTION
    public class TOrFunction
        : TIEUserFunction
    {
        /// <summary>
        /// Short-circuits: arguments are resolved left to right, and FCTrue is returned at the
        /// first one equal to FCTrue, leaving the rest unresolved. Values that are not equal to
        /// FCTrue, such as numbers or strings, do not stop the loop. With no arguments, or none
        /// equal to FCTrue, the result is FCFalse. For example, (FCFalse 3 FCTrue) resolves all
        /// three and returns true.
        /// </summary>
        protected internal override void Call(
            [In] IFunCall		FunCall,
            TIEContext	    Context,
            ref IIEValue    Result)
        {
            base.Call(FunCall, Context, ref Result);
            for( int Count = 0, stop = FunCall.ArgumentCount - 1; Count <= stop; Count++)
            {
                IIEValue Operand = FunCall[Count].Resolve(Context);
                if( Operand.Equals( FCTrue ) )
                {
                    Result = FCTrue;
                    return;
                }
            }
            Result = FCFalse;
        }

        public override void InitMetaData()
        {
	        base.InitMetaData();
	        FunctionName   = Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:OrFunctionName" );
	        Comment        = SysUtils.Format(
	                            IEConsts.CommentFormat,
	                            new object[] { Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:OrComment" ), FunctionName } );
	        // No min or max is set here, so zero or more expressions are accepted.
	        ArgumentString = " <expression>*";
        }

    #endregion  // Decls

        /// <summary>
        /// Runs StandardPackage's class constructor before this type is used.
        /// </summary>
        static TOrFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(StandardPackage).TypeHandle);
        }

        public TOrFunction() { }

        public TOrFunction([TIEName] string AName)
            : base(AName) { }

        [ ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaClass
            : TIEUserFunction.MetaClass
        {
            public static TOrFunction.MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TOrFunction).TypeHandle;
                FClassParent        = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                Instance = new TOrFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TOrFunction).TypeHandle);
            }

            /// <summary>
            /// Returns a new unnamed instance; the overload below takes a name.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TOrFunction();
            }

            public virtual object __n44d8890f883820620ec58307(
                [TIEName] string AName)
            {
                return new TOrFunction(AName);
            }
        }
    }
}
