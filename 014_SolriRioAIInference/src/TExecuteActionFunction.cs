/*
 * Rule function that runs an action object and reports the outcome as a boolean. Call resolves its
 * single argument to a TBasicAction. InitMetaData loads the name and comment resources and
 * declares exactly one argument.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.AI.Inference.Units;
namespace SolriRio.AI.Inference
{
    public class TExecuteActionFunction : TIEUserFunction
    {
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            // The cast throws if the argument resolves to an object that is not a TBasicAction; a
            // null value passes through the cast.
            TBasicAction action = (TBasicAction)FunCall[0].Resolve(Context).AsObject;
            // A null action gives false without calling Execute; otherwise the shared true or
            // false constant follows the Boolean that Execute returns.
            if (action != null && action.Execute()) Result = IEValue.FCTrue;
            else Result = IEValue.FCFalse;
        }
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.ExecuteActionFunctionName);
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {
                Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.ExecuteActionComment),
                FunctionName });
            ArgumentString = " <TBasicAction-expression>";
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);
        }
        public TExecuteActionFunction()
        {
        }

        public TExecuteActionFunction([TIEName] string AName) : base(AName)
        {
        }
    }
}
