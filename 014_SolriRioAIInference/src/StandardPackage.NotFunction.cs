/*
 * Implements logical negation of a single argument. Call resolves the argument and checks it
 * against the shared FCFalse value, and InitMetaData fixes the argument count at exactly one. The
 * nested MetaClass holds a shared Instance and builds new instances. Its static constructor forces
 * this class's static constructor, which forces StandardPackage's.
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

    // NOT FUNCTION
    public class TNotFunction
        : TIEUserFunction
    {
        /// <summary>
        /// Only a value that Equals FCFalse gives FCTrue. Every other value gives FCFalse,
        /// including numbers, strings and anything else that does not compare equal to FCFalse. So
        /// the result depends on how the resolved value implements Equals, not on any truthiness
        /// conversion.
        /// </summary>
        protected internal override void Call(
            [In] IFunCall		FunCall,
            TIEContext	    Context,
            ref IIEValue    Result)
        {
            base.Call(FunCall, Context, ref Result);
            if( FunCall[0].Resolve(Context).Equals( FCFalse ) )
            {
                Result = FCTrue;
                return;
            }
            Result = FCFalse;
        }

        public override void InitMetaData()
        {
	        base.InitMetaData();
	        FunctionName   = Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:NotFunctionName" );
	        Comment        = SysUtils.Format(
	                            IEConsts.CommentFormat,
	                            new object[] { Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:NotComment" ), FunctionName } );
	        ArgumentString = " <expression>";
	        // Max and min are both 1, so exactly one argument is required.
	        SetMaxArgumentCount(1);
	        SetMinArgumentCount(1);
        }

    #endregion  // Decls

        /// <summary>
        /// Makes sure StandardPackage's class constructor has run first.
        /// </summary>
        static TNotFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(StandardPackage).TypeHandle);
        }

        public TNotFunction() { }

        public TNotFunction([TIEName] string AName)
            : base(AName) { }

        [ ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaClass
            : TIEUserFunction.MetaClass
        {
            public static TNotFunction.MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TNotFunction).TypeHandle;
                FClassParent        = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                Instance = new TNotFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TNotFunction).TypeHandle);
            }

            /// <summary>
            /// Returns a new unnamed instance; the named overload follows.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TNotFunction();
            }

            public virtual object __n44d8890f883820620ec58307(
                [TIEName] string AName)
            {
                return new TNotFunction(AName);
            }
        }
    }
}
