/*
 * Rule function that frees every object passed to it and returns true. InitMetaData loads the name
 * and comment resources and sets a minimum of one argument; it sets no maximum here.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
    public class TFreeObjectFunction : TIEUserFunction
    {
        protected internal override void Call([System.Runtime.InteropServices.In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            // The result is set to the true constant before the loop, so the returned value never
            // depends on what gets freed.
            Result = IEValue.FCTrue;
            // Arguments are resolved and freed in index order; with three arguments, index 0 is
            // freed before index 1 is resolved, and so on.
            for(int I = 0; I <= FunCall.ArgumentCount - 1; I++)
                TObjectHelper.Free(FunCall[I].Resolve(Context).AsObject);
        }
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.FreeObjectFunctionName);
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {
                Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.FreeObjectComment),
                FunctionName });
            ArgumentString = " <TObject-expression>*";
            SetMinArgumentCount(1);
        }
        public TFreeObjectFunction()
        {
        }

        public TFreeObjectFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }
}
