/*
 * Implements a fact-saving function. The first argument names a file; any further arguments name
 * fact templates, and the facts for each template are written in turn into one stream opened on
 * that file. With only the file name, the engine's single-argument SaveFacts overload does the
 * saving. The call yields true when no exception occurs.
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
	public partial class TSaveFactsFunction : TIEUserFunction
	{
		protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// As an example, the arguments "out.txt", "person" and "car" open out.txt once, then
			// call SaveFacts for person and then for car on the same stream.
			if (FunCall.ArgumentCount > 1)
			{
				// The mode value is passed through unchanged to TFileStream.
				TFileStream fs = new TFileStream(FunCall[0].Resolve(Context).AsString, (ushort)65535);
				try
				{
					// The loop starts at 1 because argument 0 is the file name.
					for (int idx = 1; idx <= FunCall.ArgumentCount - 1; idx += 1)
					{
						((TInferenceEngine)Context.Engine).SaveFacts(fs, FunCall[idx].Resolve(Context).AsString);
					}
				}
				finally
				{
					// Frees the stream even when a SaveFacts call throws, so the file is always
					// released.
					fs.Free();
				}
			}
			else
			{
				((TInferenceEngine)Context.Engine).SaveFacts(FunCall[0].Resolve(Context).AsString);
			}
			Result = SolriRio.AI.Inference.Units.IEValue.FCTrue;
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:SaveFactsFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:SaveFactsComment"), FunctionName});
			ArgumentString = " \u003Cfile-name> [<fact-template-name>+]";
			// The file name is the one required argument; no maximum is set.
			SetMinArgumentCount(1);
		}


		static TSaveFactsFunction()
		{
			// Forces StandardPackage's class constructor to run first.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
		}
		public TSaveFactsFunction()
			: base()
		{
		}
		public TSaveFactsFunction(
			string AName)
			: base(AName)
		{
		}
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaClass : TIEUserFunction.MetaClass
		{
			public static TSaveFactsFunction.MetaClass Instance;
			public MetaClass()
			{
				this.FInstanceTypeHandle = typeof(TSaveFactsFunction).TypeHandle;
				this.FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			static MetaClass()
			{
				// The singleton metaclass is created once, and then the function's class
				// constructor is run.
				TSaveFactsFunction.MetaClass.Instance = new TSaveFactsFunction.MetaClass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSaveFactsFunction).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307()
			{
				return new TSaveFactsFunction();
			}
			public virtual object __n44d8890f883820620ec58307(
				string AName)
			{
				return new TSaveFactsFunction(AName);
			}
		}
	}
}
