/*
 * Implements a return function. It takes its single argument as the call's result and also records
 * it as the context's return value. The try function in this document reads Context.ReturnValue
 * once it sees Context.Returning set, and it stops evaluating its remaining expressions at that
 * point.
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
	public partial class TReturnFunction : TIEUserFunction
	{
		protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// The argument is used as given, without calling Resolve, unlike most other functions
			// here.
			Result = FunCall[0];
			// Storing the value on the context lets an enclosing evaluator, such as the try
			// function, pick it up after it stops early.
			Context.ReturnValue = Result;
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:ReturnFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:ReturnComment"), FunctionName});
			ArgumentString = " <expression>";
			// Max and min are both 1, so exactly one argument is accepted.
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

		static TReturnFunction()
		{
			// Ensures StandardPackage's class constructor has run first.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
		}
		public TReturnFunction()
			: base()
		{
		}
		public TReturnFunction(
			string AName)
			: base(AName)
		{
		}
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaClass : TIEUserFunction.MetaClass
		{
			public static TReturnFunction.MetaClass Instance;
			public MetaClass()
			{
				this.FInstanceTypeHandle = typeof(TReturnFunction).TypeHandle;
				this.FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			static MetaClass()
			{
				// The shared metaclass instance is created once, and then TReturnFunction's class
				// constructor is forced.
				TReturnFunction.MetaClass.Instance = new TReturnFunction.MetaClass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReturnFunction).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307()
			{
				return new TReturnFunction();
			}
			public virtual object __n44d8890f883820620ec58307(
				string AName)
			{
				return new TReturnFunction(AName);
			}
		}
	}
}
