/*
 * Formats its arguments into a single string and sends it to the engine's PrintOut under a logical
 * name. Call builds the text into FText, choosing a rendering per value type, then calls the base
 * and hands off the text. The text stays readable through Text until the next call. InitMetaData
 * sets the pattern of a logical name followed by any number of expressions. MetaClass and the
 * static constructors follow the package-wide initialisation chain.
 */
namespace SolriRio.AI.Inference
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SolriRio.Common;
    using SolriRio.Common.Units;
    using SolriRio.AI.Inference.Units;
    using static SolriRio.AI.Inference.Units.IEConsts;
    using static SolriRio.AI.Inference.Units.IEValue;
    using static SolriRio.AI.Inference.Units.StandardPackage;

    #region Decls

    // PRINTOUT FUNCTION
    public partial class TPrintOutFunction
        : TIEUserFunction
    {
        /// <summary>
        /// Holds the text built by the most recent Call, exposed read-only through Text; each call
        /// replaces it.
        /// </summary>
        internal string FText;
        protected internal override void Call(
            [In] IFunCall		FunCall,
            TIEContext	    Context,
            ref IIEValue    Result)
        {
            // Cleared first so that text from an earlier call on the same instance is not carried
            // over.
            FText = "";
            // Starts at index 1 because argument 0 is the logical name, not text. Example: (t "x="
            // 3 crlf) builds "x=3" followed by GStreams.NewLineString.
            for (int Count = 1, stop = FunCall.ArgumentCount - 1; Count <= stop;  Count++)
            {
                IIEValue Operand = FunCall[Count].Resolve(Context);
                switch(Operand.DType)
                {
                    case TIEType.dtAtom:
                        // Only the atom crlf becomes a line break; other atoms are written as
                        // their string form.
                        if( Operand.AsAtom == "crlf" ){    FText += GStreams.NewLineString;       }
                        else {                             FText += Operand.AsString;      }
                    break;
                    case TIEType.dtString:                 FText += Operand.AsString;                break;
                    case TIEType.dtInteger:                FText += Operand.AsString;                break;
                    case TIEType.dtFloat:                  FText += Operand.AsString;                break;
                    case TIEType.dtFactId:                 FText += Operand.ToString;                break;
                    // Lists are written from ToString, wrapped in added parentheses.
                    case TIEType.dtList:                   FText += "(" + Operand.ToString + ")";    break;
                    case TIEType.dtExternalAddress:        FText += Operand.ToString;                break;
                    case TIEType.dtNone:                   FText += Operand.ToString;                break;
                    default:                               FText += Operand.ToString;                break;
                }
            }
            // Runs only after all text arguments have been resolved and appended.
            base.Call(FunCall, Context, ref Result);
            // With no arguments the text is empty, and "" is passed as the logical name.
            if( 0 < FunCall.ArgumentCount ) { (Context.Engine as TInferenceEngine).PrintOut(FunCall[0].Resolve(Context).AsString, Text);  }
            else                            { (Context.Engine as TInferenceEngine).PrintOut(""                                        , Text); }
            // PrintOut returns nil regardless of what was written.
            Result = FCNil;
        }

        public override void InitMetaData()
        {
	        base.InitMetaData();
	        FunctionName   = Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:PrintOutFunctionName" );
	        Comment        = SysUtils.Format(
	                            IEConsts.CommentFormat,
	                            new object[] { Borland.Delphi.Units.System.LoadResString( typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:PrintOutComment"  ), FunctionName } );
	        ArgumentString = " <logical-name> <expression>*";
        }

        [ Browsable(false) ]
        public string Text { get {  return FText; } }

    #endregion  // Decls

        static TPrintOutFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(StandardPackage).TypeHandle);
        }

        public TPrintOutFunction() { }

        public TPrintOutFunction([TIEName] string AName)
            : base(AName) { }

        [ ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaClass
            : TIEUserFunction.MetaClass
        {
            public static TPrintOutFunction.MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TPrintOutFunction).TypeHandle;
                FClassParent        = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                Instance = new TPrintOutFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TPrintOutFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TPrintOutFunction();
            }

            public virtual object __n44d8890f883820620ec58307(
                [TIEName] string AName)
            {
                return new TPrintOutFunction(AName);
            }
        }
    }
}
