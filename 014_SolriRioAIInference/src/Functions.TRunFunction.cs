/*
 * Implements a run function that starts the inference engine and returns, as an integer, whatever
 * the engine's Run gives back. With no argument the parameterless Run is used; with one argument
 * its integer value is passed on to Run. The nested MetaClass supplies a shared metaclass and
 * constructs instances.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.AI.Inference.Units;
using System.Runtime.InteropServices;

namespace SolriRio.AI.Inference
{
	[TUnitName("SolriRio.AI.Inference.StandardPackage")]
	public partial class TRunFunction : TIEUserFunction
	{
		protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// A new TIEValue is created on each call to carry the integer result.
			Result = new TIEValue();
			if (FunCall.ArgumentCount == 0)
			{
				// With no arguments, the engine's parameterless Run overload is called.
				Result.AsInteger = ((TInferenceEngine)Context.Engine).Run();
			}
			else
			{
				// The argument is read with AsInteger directly, not through Resolve as the other
				// functions do.
				Result.AsInteger = ((TInferenceEngine)Context.Engine).Run(FunCall[0].AsInteger);
			}
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:RunFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:RunComment"), FunctionName});
			ArgumentString = " [<integer-expression>]";
			// No minimum is set, so both zero and one argument are accepted.
			SetMaxArgumentCount(1);
		}

		static TRunFunction()
		{
			// Runs StandardPackage's class constructor before this type is used.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
		}
		public TRunFunction()
			: base()
		{
		}
		public TRunFunction(
			string AName)
			: base(AName)
		{
		}
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaClass : TIEUserFunction.MetaClass
		{
			public static TRunFunction.MetaClass Instance;
			public MetaClass()
			{
				this.FInstanceTypeHandle = typeof(TRunFunction).TypeHandle;
				this.FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			static MetaClass()
			{
				// The metaclass singleton is built before TRunFunction's class constructor is
				// forced.
				TRunFunction.MetaClass.Instance = new TRunFunction.MetaClass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRunFunction).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307()
			{
				return new TRunFunction();
			}
			public virtual object __n44d8890f883820620ec58307(
				string AName)
			{
				return new TRunFunction(AName);
			}
		}
	}
}
