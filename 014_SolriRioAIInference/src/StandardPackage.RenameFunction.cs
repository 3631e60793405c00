/*
 * Renames a file and reports success as a boolean value. Call resolves two arguments, the old name
 * and then the new name, and passes them to SysUtils.RenameFile. InitMetaData requires exactly two
 * arguments. The nested MetaClass keeps a shared Instance and builds instances. Its static
 * constructor chains to this class's static constructor, which runs StandardPackage's.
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

    // RENAME FUNCTION
    public class TRenameFunction
        : TIEUserFunction
    {
        protected internal override void Call(
            [In] IFunCall		FunCall,
            TIEContext	    Context,
            ref IIEValue    Result)
        {
            base.Call(FunCall, Context, ref Result);
            // The first argument is the existing name and the second is the target. RenameFile's
            // boolean becomes FCTrue or FCFalse.
            if( SysUtils.RenameFile(FunCall[0].Resolve(Context).AsString, FunCall[1].Resolve(Context).AsString) ) { Result = FCTrue;  }
            else                                                                                                   { Result = FCFalse; }
        }

        public override void InitMetaData()
        {
	        base.InitMetaData();
	        FunctionName   = Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:RenameFunctionName" );
	        Comment        = SysUtils.Format(
	                            IEConsts.CommentFormat,
	                            new object[] { Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:RenameComment" ), FunctionName } );
	        // Although the pattern shows brackets, min and max are both 2, so both names are
	        // always required.
	        ArgumentString = " [<old-file-name> <new-file-name>]";
	        SetMaxArgumentCount(2);
	        SetMinArgumentCount(2);
        }

    #endregion  // Decls

        /// <summary>
        /// Runs StandardPackage's class constructor before this type is used.
        /// </summary>
        static TRenameFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(StandardPackage).TypeHandle);
        }

        public TRenameFunction() { }

        public TRenameFunction([TIEName] string AName)
            : base(AName) { }

        [ ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaClass
            : TIEUserFunction.MetaClass
        {
            public static TRenameFunction.MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TRenameFunction).TypeHandle;
                FClassParent        = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                Instance = new TRenameFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TRenameFunction).TypeHandle);
            }

            /// <summary>
            /// Returns a new unnamed instance; the overload below takes a name.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TRenameFunction();
            }

            public virtual object __n44d8890f883820620ec58307(
                [TIEName] string AName)
            {
                return new TRenameFunction(AName);
            }
        }
    }
}
