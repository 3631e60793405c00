/*
 * Rule function that looks up a component by name, or returns the engine's owner when called with
 * no arguments. Call picks the owner and the name from zero, one or two arguments, searches the
 * owner, and turns a null outcome into false. InitMetaData loads the name and comment resources
 * and sets a maximum of two arguments.
 */
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;

using SolriRio.Common;
using SolriRio.AI.Inference.Units;
namespace SolriRio.AI.Inference
{
    public class TGetComponentFunction : TIEUserFunction
    {
        protected internal override void Call([System.Runtime.InteropServices.In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);

            Result = new TIEValue();

            // With no arguments the result is the engine's owner itself, and no name lookup
            // happens.
            if (FunCall.ArgumentCount == 0)
                Result.AsObject = TComponentHelper.get_Owner(Context.Engine);
            else
            {
                Component AOwner;
                string CompName;
                // One argument is a name searched in the engine's owner. Two arguments are an
                // explicit owner component followed by the name.
                if (FunCall.ArgumentCount == 1)
                {
                    AOwner = TComponentHelper.get_Owner(Context.Engine);
                    CompName = FunCall[0].Resolve(Context).AsString;
                }
                else
                {
                    AOwner = (Component)FunCall[0].Resolve(Context).AsObject;
                    CompName = FunCall[1].Resolve(Context).AsString;
                }

                // A missing owner raises an EIEException carrying the function name instead of
                // searching a null owner.
                if (AOwner == null)
                    throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SMissingComponent), new object[] { FunctionName });

                Result.AsObject = TComponentHelper.FindComponent(AOwner, CompName);
            }
            // This covers every branch: a null engine owner on the no-argument path and a failed
            // FindComponent both return the shared false constant, not a value holding null.
            if (Result.AsObject == null)
                Result = IEValue.FCFalse;

        }
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.GetComponentFunctionName);
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {
                Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.GetComponentComment),
                FunctionName });
            ArgumentString = " [<component-name>] | \r\n [<TComponent-expression> <component-name>]";
            SetMaxArgumentCount(2);
        }

        public TGetComponentFunction()
        {
        }

        public TGetComponentFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }
}
