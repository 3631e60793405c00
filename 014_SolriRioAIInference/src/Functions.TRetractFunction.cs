/*
 * Implements a retract function for the inference engine. Call either empties the engine's whole
 * fact list, when the first argument is the atom *, or treats every argument as a fact id and
 * retracts each matching fact; either way it then yields true. InitMetaData sets the function's
 * name, help text and argument rules, and the nested MetaClass creates instances of the function.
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
	public partial class TRetractFunction : TIEUserFunction
	{
		protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// Only the first argument chooses the mode; when it is *, any further arguments are
			// ignored.
			IIEValue ArgumentValue = FunCall[0].Resolve(Context);

			// Clear facts?
			if (ArgumentValue.DType == TIEType.dtAtom && (ArgumentValue.AsString == "*"))
			{
				((TInferenceEngine)Context.Engine).Facts.Clear();
			}
			else
			{
				for (int idx = 0; idx <= FunCall.ArgumentCount - 1; idx += 1)
				{
					// Each argument is resolved as a fact id and looked up; an id with no fact
					// gives null and is skipped, so an unknown id raises no error.
					IFact aFact = (Context.Engine as TInferenceEngine).Facts.get_FactById(FunCall[idx].Resolve(Context).AsFactId);
					if ((aFact != null))
					{
						(Context.Engine as TInferenceEngine).RetractFact(aFact);
					}
				}
			}
			// The result is true whether or not any fact was found or removed.
			Result = SolriRio.AI.Inference.Units.IEValue.FCTrue;
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:RetractFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:RetractComment"), FunctionName});
			ArgumentString = " *|<fact-index>*";
			// At least one argument is required, because Call reads argument 0 unconditionally.
			SetMinArgumentCount(1);
		}


		/// <summary>
		/// Forces StandardPackage's class constructor to run, so its setup exists before this
		/// function is used.
		/// </summary>
		static TRetractFunction()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
		}
		public TRetractFunction()
			: base()
		{
		}
		public TRetractFunction(
			string AName)
			: base(AName)
		{
		}
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaClass : TIEUserFunction.MetaClass
		{
			public static TRetractFunction.MetaClass Instance;
			public MetaClass()
			{
				this.FInstanceTypeHandle = typeof(TRetractFunction).TypeHandle;
				this.FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			static MetaClass()
			{
				// The single shared metaclass is built first, and then the function's own class
				// constructor is made to run.
				TRetractFunction.MetaClass.Instance = new TRetractFunction.MetaClass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRetractFunction).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307()
			{
				return new TRetractFunction();
			}
			public virtual object __n44d8890f883820620ec58307(
				string AName)
			{
				return new TRetractFunction(AName);
			}
		}
	}
}
