/*
 * Implements a try function that splits its argument list into a body, an optional section after a
 * finally atom, and an optional section after a catch or except atom. The body is evaluated in
 * order. The finally section always runs afterwards, even when the body throws. Any exception
 * except EAbort is caught and swallowed: the message is stored in __ERROR, the result becomes
 * false, and the catch section, if present, is evaluated. In every section, Context.Returning
 * stops evaluation and takes Context.ReturnValue as the result.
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
	public partial class TTryFunction : TIEUserFunction
	{
		protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			int finallyKeywordIndex;
			int idx;
			int tryEnd;
			int catchKeywordIndex;

			{
				// An index of -1 means the keyword was not found; both the later branches and the
				// tryEnd computation rely on this.
				finallyKeywordIndex = -1;
				catchKeywordIndex = -1;
				int stop1 = FunCall.ArgumentCount - 1;
				int step1 = 1;
				for (idx = 0; ((step1 > 0) && (idx <= stop1)) || ((step1 < 0) && (idx >= stop1)); idx += step1)
				{
					if ((FunCall[idx].DType == TIEType.dtAtom) && (FunCall[idx].Equals(SolriRio.AI.Inference.Units.IEValue.FCFinally)))
					{
						finallyKeywordIndex = idx;
						break;
					}
				}
				int stop2 = FunCall.ArgumentCount - 1;
				int step2 = 1;
				// The catch scan begins just after finally, or at 0 when there is no finally, so a
				// catch placed before finally is not found and is treated as part of the body.
				// Both loops use step 1, so only the first half of each loop condition ever
				// applies.
				for (idx = finallyKeywordIndex + 1; ((step2 > 0) && (idx <= stop2)) || ((step2 < 0) && (idx >= stop2)); idx += step2)
				{
					if ((FunCall[idx].DType == TIEType.dtAtom))
					{
						if ((FunCall[idx].Equals(SolriRio.AI.Inference.Units.IEValue.FCCatch)) || (FunCall[idx].Equals(SolriRio.AI.Inference.Units.IEValue.FCExcept)))
						{
							catchKeywordIndex = idx;
							break;
						}
					}
				}
			}
			// At least one of the two keywords must be present.
			if ((catchKeywordIndex == -1) && (finallyKeywordIndex == -1))
			{
				throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SMissingCatchStatement"));
			}
			// Result stays null if both the body and the finally section are empty.
			Result = null;
			if (finallyKeywordIndex > -1)
			{
				// tryEnd is the last body index. For example, with the arguments a, b, finally, c,
				// catch, d, finallyKeywordIndex is 2 and catchKeywordIndex is 4, so the body is a,
				// b, the finally section is c, and the catch section is d.
				tryEnd = finallyKeywordIndex - 1;
			}
			else
			{
				tryEnd = catchKeywordIndex - 1;
			}
			try
			{
				try
				{
					int stop3 = tryEnd;
					int step3 = 1;
					for (idx = 0 + 1 - 1; ((step3 > 0) && (idx <= stop3)) || ((step3 < 0) && (idx >= stop3)); idx += step3)
					{
						Result = FunCall[idx].Resolve(Context);
						// Stops at the first expression that sets Returning and returns the
						// context's return value.
						if (Context.Returning)
						{
							Result = Context.ReturnValue;
							break;
						}
					}
				}
				finally
				{
					// The finally section overwrites Result, so after a successful run the result
					// is the finally section's last value. It ends just before catch, or at the
					// last argument.
					if (finallyKeywordIndex > -1)
					{
						if (catchKeywordIndex > -1)
						{
							tryEnd = catchKeywordIndex - 1;
						}
						else
						{
							tryEnd = FunCall.ArgumentCount - 1;
						}
						int stop4 = tryEnd;
						int step4 = 1;
						for (idx = finallyKeywordIndex + 1; ((step4 > 0) && (idx <= stop4)) || ((step4 < 0) && (idx >= stop4)); idx += step4)
						{
							Result = FunCall[idx].Resolve(Context);
							if (Context.Returning)
							{
								Result = Context.ReturnValue;
								break;
							}
						}
					}
				}
			}
			catch (System.Exception e)
			{
				// Result is false before the EAbort check, but EAbort is still rethrown after the
				// finally section has already run.
				Result = SolriRio.AI.Inference.Units.IEValue.FCFalse;
				if (e is EAbort) throw;
				// The message is stored even when there is no catch section, in which case the
				// call simply yields false.
				Context["__ERROR"] = new TIEValue(e.Message, TIEType.dtString);
				if (catchKeywordIndex > -1)
				{
					int stop5 = FunCall.ArgumentCount - 1;
					int step5 = 1;
					for (idx = catchKeywordIndex + 1; ((step5 > 0) && (idx <= stop5)) || ((step5 < 0) && (idx >= stop5)); idx += step5)
					{
						Result = FunCall[idx].Resolve(Context);
						if (Context.Returning)
						{
							Result = Context.ReturnValue;
							break;
						}
					}
				}
			}
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:TryFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:TryComment"), FunctionName});
			ArgumentString = " [<expression>*] [finally [<expression>*>] [catch|except [<expression>*]]";
			SetMinArgumentCount(1);
		}

		static TTryFunction()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
		}
		public TTryFunction()
			: base()
		{
		}
		public TTryFunction(
			string AName)
			: base(AName)
		{
		}
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaClass : TIEUserFunction.MetaClass
		{
			public static TTryFunction.MetaClass Instance;
			public MetaClass()
			{
				this.FInstanceTypeHandle = typeof(TTryFunction).TypeHandle;
				this.FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			static MetaClass()
			{
				TTryFunction.MetaClass.Instance = new TTryFunction.MetaClass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTryFunction).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307()
			{
				return new TTryFunction();
			}
			public virtual object __n44d8890f883820620ec58307(
				string AName)
			{
				return new TTryFunction(AName);
			}
		}
	}
}
