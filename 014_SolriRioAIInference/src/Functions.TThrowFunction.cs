/*
 * Implements a throw function. It resolves its single argument to a string and raises a
 * System.Exception with that text as its message. Inside the try function's body, that message is
 * what ends up in the __ERROR context variable, and the exception is handled there.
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
	public partial class TThrowFunction : TIEUserFunction
	{
		protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// The argument's string form becomes the exception message.
			System.Exception e = new System.Exception(FunCall[0].Resolve(Context).AsString);
			// Call never returns normally, so it never assigns Result.
			throw e;
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:ThrowFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:ThrowComment"), FunctionName});
			ArgumentString = " <lexeme-expression>";
			SetMaxArgumentCount(1);
			// Exactly one argument, the message, is accepted.
			SetMinArgumentCount(1);
		}

		static TThrowFunction()
		{
			// Forces StandardPackage's class constructor to run first.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
		}
		public TThrowFunction()
			: base()
		{
		}
		public TThrowFunction(
			string AName)
			: base(AName)
		{
		}
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaClass : TIEUserFunction.MetaClass
		{
			public static TThrowFunction.MetaClass Instance;
			public MetaClass()
			{
				this.FInstanceTypeHandle = typeof(TThrowFunction).TypeHandle;
				this.FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			static MetaClass()
			{
				// The metaclass singleton is created, and then TThrowFunction's class constructor
				// is run.
				TThrowFunction.MetaClass.Instance = new TThrowFunction.MetaClass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TThrowFunction).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307()
			{
				return new TThrowFunction();
			}
			public virtual object __n44d8890f883820620ec58307(
				string AName)
			{
				return new TThrowFunction(AName);
			}
		}
	}
}
