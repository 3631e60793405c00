/*
 * Rule function that builds a string through IEHelperFunctions.CLIPSFormat, taking the format from
 * the first argument and the values from the rest. InitMetaData loads the name and comment from
 * the string package's resources and requires at least two arguments.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
    public class TStrFormatFunction : TIEUserFunction
    {
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);

            // Arguments from index 1 on are resolved in order into a vector; with four arguments,
            // the vector holds the resolved values of arguments 1, 2 and 3.
            IValueVector OtherArgs = new TValueVector();
            for (int I = 1; I <= FunCall.ArgumentCount - 1; I++)
                OtherArgs.Add(FunCall[I].Resolve(Context));

            // The formatted text is wrapped in a value tagged dtString.
            Result = new TIEValue(IEHelperFunctions.CLIPSFormat(FunCall[0].AsString, OtherArgs), TIEType.dtString);

        }
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StringPackage), StringPackage.StrFormatFunctionName);

            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]
            {
                Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StringPackage), StringPackage.StrFormatFunctionComment),
                FunctionName
            });
            ArgumentString = "<string-expression> <expression>+";
            // Setting int.MaxValue leaves the number of value arguments effectively unbounded.
            SetMaxArgumentCount(int.MaxValue);
            SetMinArgumentCount(2);

        }
        public TStrFormatFunction()
        {
        }

        public TStrFormatFunction([TIEName] string AName) : base(AName)
        {
        }
    }
}
