/*
 * Opens a file and registers it with the engine's IOStreams under a logical name. The optional
 * access argument picks a numeric open mode. The mode and access then decide between two targets:
 * an engine tokenizer for reading, or a TGTextStream for creating and appending. Call returns the
 * logical name so later calls can refer to the stream. InitMetaData allows two or three arguments.
 * MetaClass and the static constructors follow the same initialisation chain as the package's
 * other functions.
 */
namespace SolriRio.AI.Inference
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SolriRio.Common;
    using SolriRio.AI.Inference.Units;
    using static SolriRio.AI.Inference.Units.IEConsts;
    using static SolriRio.AI.Inference.Units.IEValue;
    using static SolriRio.AI.Inference.Units.StandardPackage;

    #region Decls

    // OPEN FUNCTION
    public class TOpenFunction
        : TIEUserFunction
    {
        protected internal override void Call(
            [In] IFunCall		FunCall,
            TIEContext     Context,
            ref IIEValue    Result)
        {
            base.Call(FunCall, Context, ref Result);
            string access;
            ushort amode;
            // Access is optional. With only a filename and a logical name, access stays "" and the
            // mode is 0, which sends the file to a tokenizer below.
            if( 2 < FunCall.ArgumentCount )
            {
                access = FunCall[2].Resolve(Context).AsString;
                // Append opens an existing file with mode 2 and creates a missing one with mode
                // 65535. Either way the text-stream branch below is taken, because that branch
                // tests access == "a" and not the mode.
                if( "a" == access )
                {
                    if ( SysUtils.FileExists(FunCall[0].Resolve(Context).AsString) )
                    {
                        amode = 2;  // fmOpenReadWrite
                    }
                    else
                    {
                        amode = 65535;  // fmCreate
                    }
                }
                else if( "r" == access )
                {
                    // Read access uses mode 0.
                    amode = 0;
                }
                else if( "w" == access )
                {
                    amode = 65535;  // fmCreate
                }
                else if( "r+" == access )
                {
                    amode = 2;  // fmOpenReadWrite
                }
                else
                {
                    // Any other access string raises EIEException with the string in the message.
                    // Because the comparisons are ordinal, "R" or "W" also raise.
                    throw ERSException.CreateFmt(
                                EIEException.MetaClass.Instance,
                                Borland.Delphi.Units.System.LoadResString( typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SInvalidFileAccess" ),
                                new object[] { access } );
                }
            }
            else
            {
                access = "";
                amode = 0;
            }
            // Modes 0 and 2, without append, go to an engine tokenizer, so "r", "r+" and the
            // default are registered for reading tokens. "w" (65535) and every "a" open go to a
            // TGTextStream. Example: "r+" gives mode 2 and access is not "a", so a tokenizer is
            // added under the logical name.
            if(    ( 0 == amode
                  || 2 == amode )
                && access != "a" )
            {
                (Context.Engine as TInferenceEngine).IOStreams.Add(FunCall[1].Resolve(Context).AsString, (Context.Engine as TInferenceEngine).NewTokenizer(FunCall[0].Resolve(Context).AsString, amode ));
            }
            else
            {
                TGTextStream S = new TGTextStream(FunCall[0].Resolve(Context).AsString, amode);
                if(access == "a")
                {
                    // Moves to the end so that later writes extend the file instead of overwriting
                    // it.
                    S.Position = S.Size;
                }
                (Context.Engine as TInferenceEngine).IOStreams.Add(FunCall[1].Resolve(Context).AsString, S);
            }
            // The result is a clone of the logical-name argument, not the stream, so callers use
            // that name afterwards.
            Result = (IIEValue)FunCall[1].Resolve(Context).Clone();
        }

	    public override void InitMetaData()
        {
	        base.InitMetaData();
	        FunctionName   = Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:OpenFunctionName" );
	        Comment        = SysUtils.Format(
	                            IEConsts.CommentFormat,
	                            new object[] { Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:OpenComment" ), FunctionName } );
	        ArgumentString = " <filename> <logical-name> [a|r|w|r+]";
	        SetMaxArgumentCount(3);
	        // Filename and logical name are required; access is optional.
	        SetMinArgumentCount(2);
        }

    #endregion  // Decls

        static TOpenFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(StandardPackage).TypeHandle);
        }

        public TOpenFunction() { }

        public TOpenFunction([TIEName] string AName)
            : base(AName) { }

        [ ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaClass
            : TIEUserFunction.MetaClass
        {
            public static TOpenFunction.MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TOpenFunction).TypeHandle;
                FClassParent        = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                Instance = new TOpenFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TOpenFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TOpenFunction();
            }

            public virtual object __n44d8890f883820620ec58307(
                [TIEName] string AName)
            {
                return new TOpenFunction(AName);
            }
        }
    }
}
