/*
 * Implements a function that changes the engine's FactDuplication setting and reports the previous
 * setting in inverted form. The result is computed from the old value first, and only afterwards
 * is the property replaced. The new value is whether the argument equals FCFalse.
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
	public partial class TSetFactDuplicationFunction : TIEUserFunction
	{
		protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// The result is read before the setting changes: true when FactDuplication was false,
			// false when it was true. For example, if FactDuplication is true and the argument
			// resolves to FCTrue, the result is FCFalse and FactDuplication then becomes false,
			// since the argument does not equal FCFalse.
			if (!((TInferenceEngine)Context.Engine).FactDuplication)
			{
				Result = SolriRio.AI.Inference.Units.IEValue.FCTrue;
			}
			else
			{
				// After this branch, FactDuplication is set to true only when the argument equals
				// FCFalse; any other value sets it to false.
				Result = SolriRio.AI.Inference.Units.IEValue.FCFalse;
			}
			((TInferenceEngine)Context.Engine).FactDuplication = FunCall[0].Resolve(Context).Equals(SolriRio.AI.Inference.Units.IEValue.FCFalse);
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:SetFactDuplicationFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:SetFactDuplicationComment"), FunctionName});
			ArgumentString = " <boolean-expression>";
			SetMaxArgumentCount(1);
			// Exactly one argument is accepted.
			SetMinArgumentCount(1);
		}

		static TSetFactDuplicationFunction()
		{
			// Makes StandardPackage's class constructor run first.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
		}
		public TSetFactDuplicationFunction()
			: base()
		{
		}
		public TSetFactDuplicationFunction(
			string AName)
			: base(AName)
		{
		}
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaClass : TIEUserFunction.MetaClass
		{
			public static TSetFactDuplicationFunction.MetaClass Instance;
			public MetaClass()
			{
				this.FInstanceTypeHandle = typeof(TSetFactDuplicationFunction).TypeHandle;
				this.FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			static MetaClass()
			{
				// The singleton metaclass is created, and then the class constructor is forced.
				TSetFactDuplicationFunction.MetaClass.Instance = new TSetFactDuplicationFunction.MetaClass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSetFactDuplicationFunction).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307()
			{
				return new TSetFactDuplicationFunction();
			}
			public virtual object __n44d8890f883820620ec58307(
				string AName)
			{
				return new TSetFactDuplicationFunction(AName);
			}
		}
	}
}
