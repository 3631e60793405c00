/*
 * Implements a function that retracts facts given as text. Each argument is resolved to a string
 * and passed to the engine's Retract in argument order, and the call then yields true. No argument
 * count limits are set here, so with zero arguments the loop does nothing and the result is still
 * true. The nested MetaClass holds one shared metaclass and builds instances with or without a
 * name.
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
	public partial class TRetractStringFunction : TIEUserFunction
	{
		protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);

			// Arguments are resolved and retracted one at a time, so a failure on a later argument
			// leaves earlier retractions in place.
			for (int idx = 0; idx <= FunCall.ArgumentCount - 1; idx += 1)
			{
				((TInferenceEngine)Context.Engine).Retract(FunCall[idx].Resolve(Context).AsString);
			}
			Result = SolriRio.AI.Inference.Units.IEValue.FCTrue;
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:RetractStringFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:RetractStringComment"), FunctionName});
			// Only the argument hint is set; unlike the retract-by-id function, no minimum count
			// is applied.
			ArgumentString = " <fact-string>";
		}

		/// <summary>
		/// Makes StandardPackage's class constructor run before this type is first used.
		/// </summary>
		static TRetractStringFunction()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
		}
		public TRetractStringFunction()
			: base()
		{
		}
		public TRetractStringFunction(
			string AName)
			: base(AName)
		{
		}
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaClass : TIEUserFunction.MetaClass
		{
			public static TRetractStringFunction.MetaClass Instance;
			public MetaClass()
			{
				this.FInstanceTypeHandle = typeof(TRetractStringFunction).TypeHandle;
				this.FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			static MetaClass()
			{
				// Instance is created once, here in the static constructor, before the function
				// class's own static constructor is run.
				TRetractStringFunction.MetaClass.Instance = new TRetractStringFunction.MetaClass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRetractStringFunction).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307()
			{
				return new TRetractStringFunction();
			}
			public virtual object __n44d8890f883820620ec58307(
				string AName)
			{
				return new TRetractStringFunction(AName);
			}
		}
	}
}
