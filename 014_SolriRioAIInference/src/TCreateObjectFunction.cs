/*
 * Rule function that takes one argument, resolves it to a class reference and returns a new
 * instance as an object value. InitMetaData sets the name and comment from resources and declares
 * exactly one argument.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;

using SolriRio.Common;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
    /// <summary>
    /// Rule function that creates an object of the class it is given (through the class reference's
    /// parameterless constructor) and returns it.
    /// </summary>
    public class TCreateObjectFunction : TIEUserFunction
    {
        protected internal override void Call([In]IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {           
            base.Call(FunCall, Context, ref Result);
            Result = new TIEValue();
            // The new object goes into the fresh TIEValue built on the line above, so each call
            // returns its own value holder.
            Result.AsObject = FunCall[0].Resolve(Context).AsClass.Create();
        }
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.CreateObjectFunctionName);
            // Comment joins the resource comment text with FunctionName through CommentFormat, so
            // FunctionName must already be set, as it is on the line above.
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {
                Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.CreateObjectComment),
                FunctionName });
            ArgumentString = " <TClass-expression>";
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);

        }
        public TCreateObjectFunction()
        {
        }

        public TCreateObjectFunction([TIEName] string AName)
            : base (AName)
        {
        }
    }
}
