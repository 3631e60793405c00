/*
 * Rule function that lists the components owned by a component as a vector of object values. Call
 * takes the owner from its single argument, or from the engine's owner when there is none. It then
 * copies each owned component into the result list in index order. InitMetaData loads the name and
 * comment resources and sets a maximum of one argument.
 */
using System.ComponentModel;
using SolriRio.Common;
using SolriRio.AI.Inference.Units;

using Borland.Vcl;
using Borland.Vcl.Units;



namespace SolriRio.AI.Inference
{
    public class TGetComponentsFunction : TIEUserFunction
    {
        protected internal override void Call([System.Runtime.InteropServices.In] IFunCall FunCall, TIEContext Context,
            ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            Component AOwner;
            if (FunCall.ArgumentCount == 0)
                AOwner = TComponentHelper.get_Owner(Context.Engine);
            else
                AOwner = (Component)FunCall[0].Resolve(Context).AsObject;
            // The owner is checked before the result is built, so a missing owner raises an
            // EIEException naming the function instead of returning an empty list.
            if (AOwner == null)
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SMissingComponent), new object[] { FunctionName });

            Result = new TIEValue(new TValueVector());
            IIEValue WorkResult;

            // An owner with three components gives a three-element list holding components 0, 1
            // and 2. An owner with none gives an empty list.
            for(int I = 0; I <= TComponentHelper.get_ComponentCount(AOwner) - 1; I++)
            {
                // Each element gets its own TIEValue, so the list entries never share one holder.
                WorkResult = new TIEValue();
                WorkResult.AsObject = TComponentHelper.get_Components(AOwner, I);
                Result.AsList.Add(WorkResult);
            }
        }
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.GetComponentsFunctionName);
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { 
            Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.GetComponentsComment), 
            FunctionName});
            ArgumentString = " [<TComponent-expression>]";
            SetMaxArgumentCount(1);
        }

        public TGetComponentsFunction()
        {
        }        
        public TGetComponentsFunction([TIEName] string AName) : base(AName)
        {
        }
    }
}
