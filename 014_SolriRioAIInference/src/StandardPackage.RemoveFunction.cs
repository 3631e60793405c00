/*
 * Deletes a file by name and reports success as a boolean value. Call resolves the single argument
 * as a path and passes it to SysUtils.DeleteFile. InitMetaData requires exactly one argument. The
 * nested MetaClass keeps a shared Instance and builds instances. Its static constructor forces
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

    // REMOVE FUNCTION
    public class TRemoveFunction
        : TIEUserFunction
    {
        protected internal override void Call(
            [In] IFunCall		FunCall,
            TIEContext	    Context,
            ref IIEValue    Result)
        {
            base.Call(FunCall, Context, ref Result);
            // DeleteFile's boolean result is mapped directly to FCTrue or FCFalse.
            if( SysUtils.DeleteFile(FunCall[0].Resolve(Context).AsString) ) { Result = FCTrue;  }
            else                                                            { Result = FCFalse; }
        }

        public override void InitMetaData()
        {
	        base.InitMetaData();
	        FunctionName   = Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:RemoveFunctionName" );
	        Comment        = SysUtils.Format(
	                            IEConsts.CommentFormat,
	                            new object[] { Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:RemoveComment" ), FunctionName } );
	        // Although the pattern text shows the name in brackets, min and max are both 1, so
	        // exactly one file name is required.
	        ArgumentString = " [\u003Cfile-name>]";
	        SetMaxArgumentCount(1);
	        SetMinArgumentCount(1);
        }

    #endregion  // Decls

        /// <summary>
        /// Makes sure StandardPackage's class constructor has run first.
        /// </summary>
        static TRemoveFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(StandardPackage).TypeHandle);
        }

        public TRemoveFunction() { }

        public TRemoveFunction([TIEName] string AName)
            : base(AName) { }

        [ ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaClass
            : TIEUserFunction.MetaClass
        {
            public static TRemoveFunction.MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TRemoveFunction).TypeHandle;
                FClassParent        = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                Instance = new TRemoveFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TRemoveFunction).TypeHandle);
            }

            /// <summary>
            /// Returns a new unnamed instance; the named overload follows.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TRemoveFunction();
            }

            public virtual object __n44d8890f883820620ec58307(
                [TIEName] string AName)
            {
                return new TRemoveFunction(AName);
            }
        }
    }
}
