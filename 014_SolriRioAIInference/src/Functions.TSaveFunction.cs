/*
 * Implements a save function that hands a single resolved file name to the engine's SaveToFile and
 * then yields true. Because the result is set only after SaveToFile returns, an exception from
 * saving propagates out of Call and leaves Result unassigned by this method. The nested MetaClass
 * provides a shared metaclass and factory methods.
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
	public partial class TSaveFunction : TIEUserFunction
	{
		protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			// The base call runs first; the file name is then resolved from argument 0 and passed
			// to SaveToFile on the following line.
			base.Call(FunCall, Context, ref Result);
			((TInferenceEngine)Context.Engine).SaveToFile(FunCall[0].Resolve(Context).AsString);
			// True is returned only after SaveToFile has finished without throwing.
			Result = SolriRio.AI.Inference.Units.IEValue.FCTrue;
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:SaveFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:SaveComment"), FunctionName});
			ArgumentString = " <filename>";
			SetMaxArgumentCount(1);
			// Exactly one argument, the file name, is accepted.
			SetMinArgumentCount(1);
		}

		static TSaveFunction()
		{
			// Ensures StandardPackage's class constructor has already run.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
		}
		public TSaveFunction()
			: base()
		{
		}
		public TSaveFunction(
			string AName)
			: base(AName)
		{
		}
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaClass : TIEUserFunction.MetaClass
		{
			public static TSaveFunction.MetaClass Instance;
			public MetaClass()
			{
				this.FInstanceTypeHandle = typeof(TSaveFunction).TypeHandle;
				this.FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			static MetaClass()
			{
				// The metaclass singleton is built, and then TSaveFunction's class constructor is
				// forced.
				TSaveFunction.MetaClass.Instance = new TSaveFunction.MetaClass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSaveFunction).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307()
			{
				return new TSaveFunction();
			}
			public virtual object __n44d8890f883820620ec58307(
				string AName)
			{
				return new TSaveFunction(AName);
			}
		}
	}
}
