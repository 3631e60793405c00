/*
 * Rule function that creates a component from a class reference and an owner component, and can
 * also give the new component a parent control. Call resolves the arguments in order and returns
 * the new component as an object value. InitMetaData loads the name and comment from package
 * resources and declares two to three arguments.
 */
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Vcl.Units;
using System.Resources;
using SolriRio.Common;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
  public class TCreateComponentFunction : TIEUserFunction
    {
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);

            Result = new TIEValue();
            // The first argument must resolve to a class and the second to a Component owner; the
            // cast throws if the second resolves to some other object type.
            Result.AsObject = TComponentHelper.Create(FunCall[0].Resolve(Context).AsClass, (Component)FunCall[1].Resolve(Context).AsObject);
            // Only when a third argument is given is the result cast to TControl and parented to
            // the resolved TWinControl; that cast throws if the created object is not a TControl.
            if (FunCall.ArgumentCount == 3)
                ((TControl)Result.AsObject).Parent = (TWinControl)FunCall[2].Resolve(Context).AsObject;
        }
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.CreateComponentFunctionName);
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {
                Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.CreateComponentComment),
                FunctionName });
            ArgumentString = " <TComponentClass-expression> <TComponent-expression> [<TWinControl-expression>]";
            SetMaxArgumentCount(3);
            SetMinArgumentCount(2);
        }
        public TCreateComponentFunction()
        {
        }

    public TCreateComponentFunction([TIEName] string AName) : base(AName)
      {
        }

    }
}
