/*
 * Rule function that returns the names of an object's published properties as a list of atoms.
 * Call resolves its one argument and returns false when the object is null or its class has no
 * class info. Otherwise it builds the list from TypInfo.GetPropList. InitMetaData loads the name
 * and comment resources and declares exactly one argument.
 */
using System.Reflection;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
    public class TGetPropertiesFunction : TIEUserFunction
    {
        protected internal override void Call([System.Runtime.InteropServices.In] IFunCall FunCall, TIEContext Context,
            ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            object AObject = FunCall[0].Resolve(Context).AsObject;
            if (AObject == null || TObjectHelper.ClassInfo(TObjectHelper.ClassType(AObject)) == null)
                Result = IEValue.FCFalse;
            else
            {
                MemberInfo[] AProperties = TypInfo.GetPropList(AObject);
                Result = new TIEValue(new TValueVector());
                IValueVector V = Result.AsList;
                // A null property array counts as zero properties, so the result is an empty list
                // rather than false.
                int Count = AProperties != null ? AProperties.Length : 0;
                for (int J = 0; J <= Count - 1; J++)
                    V[V.Add(new TIEValue())].AsAtom = AProperties[J].Name; 
            }

        }
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.GetPropertiesFunctionName);
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {
                Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.GetPropertiesComment),
                FunctionName });
            ArgumentString = " <TObject-expression>";
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);

        }

        public TGetPropertiesFunction()
        {
        }        
        public TGetPropertiesFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }
}
