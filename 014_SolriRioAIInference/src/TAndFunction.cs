/*
 * Implements a logical and over any number of arguments. Each argument is resolved in order, and
 * the first one that equals the false value ends the call with false, so later arguments are never
 * resolved.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using SolriRio.AI.Inference.Units;
using SolriRio.Common;
using SolriRio.Common.Units;

namespace SolriRio.AI.Inference
{
    public class TAndFunction : TIEUserFunction
    {
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            for (int ArgCount = 0; ArgCount <= FunCall.ArgumentCount - 1; ArgCount++)
            {
                IIEValue ArgResult = FunCall[ArgCount].Resolve(Context);
                if (ArgResult.Equals(IEValue.FCFalse))
                {
                    Result = IEValue.FCFalse;
                    return;
                }
            }
            // Reached when no argument resolved to the false value, including a call with zero
            // arguments. Any other value counts as true.
            Result = IEValue.FCTrue;
        }

        public override void InitMetaData()
        {
            base.InitMetaData();
            // This runs from the base constructor, so it overwrites any name passed to the named
            // constructor.
            FunctionName = StandardPackage.AndFunctionName;
            Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat,
                                                        new object[] { StandardPackage.AndComment,
                                                                       FunctionName });
            ArgumentString = " <expression>*";
        }

        public TAndFunction()
            : base()
        {
        }

        public TAndFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }
}
