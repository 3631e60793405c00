/*
 * Implements a store function that puts a value into the engine's Storage under a name. The value
 * argument is resolved first and becomes the call's result. The nil constant is turned into null
 * before it is stored, and the name argument is resolved afterwards and used as the storage key.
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
	public partial class TStoreFunction : TIEUserFunction
	{
		protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// The value is resolved before the name, so any side effects of the value expression
			// happen first.
			Result = FunCall[1].Resolve(Context);
			// This compares by reference with IEValue.FCNil. A nil value is stored as null, and
			// the function then also returns null rather than the nil constant.
			if (Result == SolriRio.AI.Inference.Units.IEValue.FCNil) Result = null;
			((TInferenceEngine)Context.Engine).Storage.Put(FunCall[0].Resolve(Context).AsString, Result);
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:StoreFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:StoreComment"), FunctionName});
			ArgumentString = " <variable-name> <value>";
			SetMaxArgumentCount(2);
			// Exactly two arguments are accepted: the name and the value.
			SetMinArgumentCount(2);
		}

		static TStoreFunction()
		{
			// Ensures StandardPackage's class constructor runs first.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
		}
		public TStoreFunction()
			: base()
		{
		}
		public TStoreFunction(
			string AName)
			: base(AName)
		{
		}
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaClass : TIEUserFunction.MetaClass
		{
			public static TStoreFunction.MetaClass Instance;
			public MetaClass()
			{
				this.FInstanceTypeHandle = typeof(TStoreFunction).TypeHandle;
				this.FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			static MetaClass()
			{
				// The shared metaclass is built once, and then TStoreFunction's class constructor
				// is forced.
				TStoreFunction.MetaClass.Instance = new TStoreFunction.MetaClass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStoreFunction).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307()
			{
				return new TStoreFunction();
			}
			public virtual object __n44d8890f883820620ec58307(
				string AName)
			{
				return new TStoreFunction(AName);
			}
		}
	}
}
