/*
 * Implements a fuzzy-set builder function for the inference engine. Its first argument is resolved
 * to find a fuzzy variable: an atom or string is looked up by name among the engine's defined
 * types, and a fuzzy value supplies its own variable. The remaining arguments are gathered into a
 * value vector and passed, with that variable, to the engine's EvalFuzzyExpression, whose result
 * becomes the call's result. InitMetaData fixes the function's name, help comment and arity.
 */
using System;
using SolriRio.AI.FuzzyLogic;
using SolriRio.AI.Inference.Units;
using SolriRio.Common;
using System.Runtime;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.AI.Inference
{
    [TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
    public partial class TCreateFuzzySetFunction : TIEUserFunction
    {
        [CLSCompliant(false), ComVisible(false)]
        public partial class CreateFuzzySetFunctionMeta : TIEUserFunction.MetaClass
        {
            /// <summary>
            /// Singleton metaclass, built by the static constructor below.
            /// </summary>
            public static CreateFuzzySetFunctionMeta Instance;
            public CreateFuzzySetFunctionMeta()
            {
                FInstanceTypeHandle = typeof(TCreateFuzzySetFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            static CreateFuzzySetFunctionMeta()
            {
                Instance = new CreateFuzzySetFunctionMeta();
                // Forces the outer class's static constructor, and so the package unit's
                // initialization, before the metaclass is used.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCreateFuzzySetFunction).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307()
            {
                return new TCreateFuzzySetFunction();
            }
            public virtual object CreateNamedInstance([TIEName] string AName)
            {
                return new TCreateFuzzySetFunction(AName);
            }
        }
        
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            // Result briefly holds the resolved first argument so its type can be inspected; it is
            // overwritten at the end.
            Result = FunCall[0].Resolve(Context);
            int I;
            IFuzzyVariable VariableType = null;
            IValueVector ValueVector;
            TIEType DataType = Result.DType;
            // For any other data type VariableType stays null and is passed on as null.
            switch (DataType)
            {
                case TIEType.dtAtom:
                case TIEType.dtString:
                    VariableType = ((TInferenceEngine)(object)Context.Engine).DefinedTypes.get_Item(Result.AsString).FuzzyType;
                    break;
                case TIEType.dtFuzzy:
                    VariableType = Result.AsFuzzy.Variable;
                    break;
            }
            ValueVector = new TValueVector();
            // Starts at 1 because argument 0 named the variable; with 3 arguments, indices 1 and 2
            // go into the vector. They are added without being resolved here.
            for (I = 1; I <= checked(FunCall.ArgumentCount - 1); I++)
            {
                ValueVector.Add(FunCall[I]);
            }
            Result = ((object)Context.Engine as TInferenceEngine).EvalFuzzyExpression(VariableType, ValueVector, Context);
        }
        static TCreateFuzzySetFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage).TypeHandle);
        }
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:CreateFuzzySetFunctionName");
            // Depends on FunctionName already being set on the line above, because it is one of
            // the format arguments.
            Comment = Borland.Vcl.Units.SysUtils.Format(SolriRio.AI.Inference.Units.IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:CreateFuzzySetFunctionComment"), FunctionName});
            ArgumentString = " <fuzzy-variable-expression> <fuzzy-set-expression>";
            // No upper bound is set, so the call accepts any number of fuzzy-set expressions after
            // the variable.
            SetMaxArgumentCount(int.MaxValue);
            SetMinArgumentCount(2);
        }
        public TCreateFuzzySetFunction()
        {
        }
        public TCreateFuzzySetFunction([TIEName] string AName) : base(AName)
        {
        }
    }
}
