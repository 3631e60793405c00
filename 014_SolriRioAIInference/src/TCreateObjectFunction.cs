using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;

using SolriRio.Common;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
    /// <summary>
    /// Registered with one class argument, but every call raises the missing-component error after
    /// the base checks; it never creates an object.
    /// </summary>
    public class TCreateObjectFunction : TIEUserFunction
    {
        protected internal override void Call([In]IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {           
            base.Call(FunCall, Context, ref Result);
            // The error message is given the function name.
            throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SMissingComponent), new object[] { FunctionName });
        }
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.CreateObjectFunctionName);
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
