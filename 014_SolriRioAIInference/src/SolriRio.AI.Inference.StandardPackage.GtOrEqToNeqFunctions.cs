/*
 * Defines built-in functions for the inference engine's standard package. They cover chained
 * numeric comparisons, inequality against a list, membership lookup, if/then/else, halting,
 * loading rules or facts from a file, and changing a fact's slots. Every class overrides Call and
 * InitMetaData. Call first runs base.Call, then resolves argument expressions against the context
 * only as it needs them, and hands back its answer through the by-ref Result. InitMetaData loads
 * the function name and comment text from resources and declares the argument shape and count
 * limits.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.AI.Inference.Units;
using System.Runtime.InteropServices;

namespace SolriRio.AI.Inference {
	[TUnitName("SolriRio.AI.Inference.StandardPackage")]
	public class TGtOrEqFunction : TIEUserFunction
 {
		
		/// <summary>
		/// Returns true when each argument is greater than or equal to the one after it. It stops
		/// at the first pair that fails, so later arguments are never resolved. For example, 5 3 3
		/// gives true, while 5 6 1 gives false after comparing 5 with 6, and 1 is never evaluated.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
  {
			base.Call(FunCall, Context, ref Result);
			double @val, arg;
			int AI, C;
			
			{
				//Get values to compare 
				@val = FunCall[0].Resolve(Context).AsNumeric;
				// C is the index of the last left-hand operand. With three arguments, C is 1, so
				// the loop compares argument 0 with 1, then 1 with 2.
				C = FunCall.ArgumentCount - 2;
				for (AI = 0; AI <= C; AI++) {
					arg = FunCall[AI + 1].Resolve(Context).AsNumeric;
					if (@val < arg) {
						Result = IEValue.FCFalse;
						return;
					}
					// Carrying arg forward makes each test compare neighbours, not every argument
					// against the first.
					@val = arg;
				}
			}
			
			Result = IEValue.FCTrue;
		}
		
		public override void InitMetaData()
  {
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.GtOrEqFunctionName);
			Comment = SysUtils.Format(IEConsts.CommentFormat, (new object[] { (object)Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.GtOrEqComment), (object)FunctionName }));
			ArgumentString = " <numeric-expression> <numeric-expression>+";
			// No maximum is set, so any number of arguments from two up is accepted.
			SetMinArgumentCount(2);
		}
		
		public TGtOrEqFunction() : base()
  {
		}
		
		public TGtOrEqFunction([TIEName] string AName) : base(AName)
  {
		}
	}
	
	[TUnitName("SolriRio.AI.Inference.StandardPackage")]
	public class THaltFunction : TIEUserFunction
 {
		
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
  {
			base.Call(FunCall, Context, ref Result);
			((TInferenceEngine)Context.Engine).Halt = true;
			Result = IEValue.FCTrue;
		}
		
		public override void InitMetaData()
  {
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.HaltFunctionName);
			Comment = SysUtils.Format(IEConsts.CommentFormat, (new object[] { (object)Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.HaltComment), (object)FunctionName }));
			// A maximum of zero means the function takes no arguments.
			SetMaxArgumentCount(0);
		}
		
		public THaltFunction() : base()
  {
		}
		
		public THaltFunction([TIEName] string AName) : base(AName)
  {
		}
	}
	
	[TUnitName("SolriRio.AI.Inference.StandardPackage")]
	public class TIfFunction : TIEUserFunction
 {
		
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
  {
			base.Call(FunCall, Context, ref Result);
			int AI, C;
			IIEValue res;
			//  Determine location of delimiters (then & else) 
			if (!FunCall[1].Equals(IEValue.FCThen)) {
				throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SSyntaxError), (new object[] { (object)Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SMissingThen) })));
			}
			// Any value that is not equal to the false constant takes the YES branch.
			Result = FunCall[0].Resolve(Context); //  Get result of test expression 
			if (!Result.Equals(IEValue.FCFalse)) //  YES branch 
   {
				Result = IEValue.FCFalse; //  Return false unless a 'then' expression terminates the loop. 
				AI = 2; //  First argument after 'then' 
				C = FunCall.ArgumentCount - 1; //  Last argument to check 
				// Expressions after then are resolved in order, and the last value becomes the
				// result. For (if x then a b else c), it resolves a and b, then stops when the
				// resolved value equals the else marker.
				while (AI <= C) {
					res = FunCall[AI].Resolve(Context);
					if (res.Equals(IEValue.FCElse)) //  Assume 'else' follows and terminate loop 
      break;
					else {
						// If a resolved expression has set Context.Returning, its ReturnValue is
						// returned at once, so a return inside the branch ends the if as well.
						if (Context.Returning) {
							Result = Context.ReturnValue;
							return;
						}
					}
					Result = res;
					AI = AI + 1;
				}
			} else //  NO branch 
   {
				Result = IEValue.FCFalse;
				//  Determine location of 'else' identifier 
				AI = 3;
				// The search starts at 3 because index 2 is the first then-expression. Here
				// arguments are compared as written, without resolving them. If no else marker is
				// found, AI ends at ArgumentCount, the following loop does not run, and the result
				// stays false.
				while ((AI <= FunCall.ArgumentCount - 1) && (!FunCall[AI].Equals(IEValue.FCElse))) {
					AI = AI + 1;
				}
				C = FunCall.ArgumentCount - 1;
				// For (if x then a b else c d), the marker sits at index 4, so c and d are
				// resolved and d becomes the result.
				for (AI = AI + 1; AI <= C; AI++) //  Remaining expressions are 'else' statements 
    {
					res = FunCall[AI].Resolve(Context);
					if (Context.Returning) {
						Result = Context.ReturnValue;
						break;
					}
					Result = res;
				}
			}
		}
		
		public override void InitMetaData()
  {
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.IfFunctionName);
			Comment = SysUtils.Format(IEConsts.CommentFormat, (new object[] { (object)Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.IfComment), (object)FunctionName }));
			ArgumentString = " <predicate-expression> then <expression>+ [else <expression>+]";
			SetMinArgumentCount(2);
		}
		
		public TIfFunction() : base()
  {
		}
		
		public TIfFunction([TIEName] string AName) : base(AName)
  {
		}
	}
	
	[TUnitName("SolriRio.AI.Inference.StandardPackage")]
	public class TLoadFunction : TIEUserFunction
 {
		
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
  {
			base.Call(FunCall, Context, ref Result);
			((TInferenceEngine)Context.Engine).LoadFromFile(FunCall[0].Resolve(Context).AsString);
			Result = IEValue.FCTrue;
		}
		
		public override void InitMetaData()
  {
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.LoadFunctionName);
			Comment = SysUtils.Format(IEConsts.CommentFormat, (new object[] { (object)Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.LoadComment), (object)FunctionName }));
			ArgumentString = " <filename>";
			SetMaxArgumentCount(1);
			// Together with the maximum above, this requires exactly one argument.
			SetMinArgumentCount(1);
		}
		
		public TLoadFunction() : base()
  {
		}
		
		public TLoadFunction([TIEName] string AName) : base(AName)
  {
		}
	}
	
	[TUnitName("SolriRio.AI.Inference.StandardPackage")]
	public class TLoadFactsFunction : TIEUserFunction
 {
		
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
  {
			base.Call(FunCall, Context, ref Result);
			((TInferenceEngine)Context.Engine).LoadFacts(FunCall[0].Resolve(Context).AsString);
			Result = IEValue.FCTrue;
		}
		
		public override void InitMetaData()
  {
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.LoadFactsFunctionName);
			Comment = SysUtils.Format(IEConsts.CommentFormat, (new object[] { (object)Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.LoadFactsComment), (object)FunctionName }));
			ArgumentString = " <filename>";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}
		
		public TLoadFactsFunction() : base()
  {
		}
		
		public TLoadFactsFunction([TIEName] string AName) : base(AName)
  {
		}
	}
	
	[TUnitName("SolriRio.AI.Inference.StandardPackage")]
	public class TLtFunction : TIEUserFunction
 {
		
		/// <summary>
		/// Strict version of the chain test: adjacent equal values fail. For example, 1 2 3 gives
		/// true, but 1 2 2 gives false at the second pair.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
  {
			base.Call(FunCall, Context, ref Result);
			double @val, arg;
			int AI, C;
			
			//  Get values to compare 
			@val = FunCall[0].Resolve(Context).AsNumeric;
			C = FunCall.ArgumentCount - 2;
			for (AI = 0; AI <= C; AI++) {
				arg = FunCall[AI + 1].Resolve(Context).AsNumeric;
				// Using >= here is what makes equal neighbours fail.
				if (@val >= arg) {
					Result = IEValue.FCFalse;
					return;
				}
				@val = arg;
			}
			Result = IEValue.FCTrue;
		}
		
		public override void InitMetaData()
  {
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.LtFunctionName);
			Comment = SysUtils.Format(IEConsts.CommentFormat, (new object[] { (object)Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.LtComment), (object)FunctionName }));
			ArgumentString = " <numeric-expression> <numeric-expression>+";
			SetMinArgumentCount(2);
		}
		
		public TLtFunction() : base()
  {
		}
		
		public TLtFunction([TIEName] string AName) : base(AName)
  {
		}
	}
	
	[TUnitName("SolriRio.AI.Inference.StandardPackage")]
	public class TLtOrEqFunction : TIEUserFunction
 {
		
		/// <summary>
		/// Returns true when the arguments never decrease, so 1 2 2 gives true and 3 2 gives false.
		/// It stops at the first descending pair.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
  {
			base.Call(FunCall, Context, ref Result);
			double @val, arg;
			int AI, C;
			
			{
				//Get values to compare 
				@val = FunCall[0].Resolve(Context).AsNumeric;
				C = FunCall.ArgumentCount - 2;
				for (AI = 0; AI <= C; AI++) {
					arg = FunCall[AI + 1].Resolve(Context).AsNumeric;
					if (@val > arg) {
						Result = IEValue.FCFalse;
						return;
					}
					@val = arg;
				}
			}
			
			Result = IEValue.FCTrue;
		}
		
		public override void InitMetaData()
  {
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.LtOrEqFunctionName);
			Comment = SysUtils.Format(IEConsts.CommentFormat, (new object[] { (object)Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.LtOrEqComment), (object)FunctionName }));
			ArgumentString = " <numeric-expression> <numeric-expression>+";
			SetMinArgumentCount(2);
		}
		
		public TLtOrEqFunction() : base()
  {
		}
		
		public TLtOrEqFunction([TIEName] string AName) : base(AName)
  {
		}
	}
	
	[TUnitName("SolriRio.AI.Inference.StandardPackage")]
	public class TMemberFunction : TIEUserFunction
 {
		
		/// <summary>
		/// Looks for the first argument among the rest. On a match it returns the candidate's
		/// zero-based position as an integer; otherwise it returns false.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
  {
			base.Call(FunCall, Context, ref Result);
			IIEValue Val;
			int I;
			Val = FunCall[0].Resolve(Context);
			for (I = 1; I <= FunCall.ArgumentCount - 1; I++) {
				if (Val.Equals(FunCall[I].Resolve(Context))) {
					// I - 1 makes the position relative to the candidates. In (member b a b c), b
					// matches at I = 2, so the result is 1.
					Result = new TIEValue(I - 1, TIEType.dtInteger);
					return;
				}
			}
			Result = IEValue.FCFalse;
		}
		
		public override void InitMetaData()
  {
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.MemberFunctionName);
			Comment = SysUtils.Format(IEConsts.CommentFormat, (new object[] { (object)Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.MemberFunctionComment), (object)FunctionName }));
			ArgumentString = " <to-find-expression> <expression>+";
			// int.MaxValue leaves the candidate count effectively unbounded.
			SetMaxArgumentCount(int.MaxValue);
			SetMinArgumentCount(2);
		}
		
		public TMemberFunction() : base()
  {
		}
		
		public TMemberFunction([TIEName] string AName) : base(AName)
  {
		}
	}
	
	[TUnitName("SolriRio.AI.Inference.StandardPackage")]
	public class TModifyFunction : TIEUserFunction
 {
		
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
  {
			base.Call(FunCall, Context, ref Result);
			int I, J, C;
			IValueVector Sign, Val;
			IFact F;
			IFactSlot SlotTemplate;
			// Argument 0 resolves to a fact id, which is looked up in the engine's fact store. If
			// no fact has that id, the argument is resolved again to build the error message.
			F = ((TInferenceEngine)Context.Engine).Facts.get_FactById(FunCall[0].Resolve(Context).AsFactId);
			if (F == null) {
				throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNoSuchFact), (new object[] { (object)FunCall[0].Resolve(Context).AsFactId })));
			}
			((TInferenceEngine)Context.Engine).BeginFactModify(F);
			try {
				//Check to see if any slot have a fuzzy value - if so convert the slot
				//value  to a fuzzified value 
				C = FunCall.ArgumentCount - 1;
				for (I = 1; I <= C; I++) {
					// Each later argument resolves to a list: the slot name comes first, followed
					// by its value or values.
					Val = FunCall[I].Resolve(Context).AsList;
					//  If any fuzzy slots evaulate them to a fuzzy value 
					SlotTemplate = F.Template[Val[0].AsString];
					if ((SlotTemplate.SlotType & TIETypes.dtFuzzy) != 0) {
						//  Create a new value 
						Val = (IValueVector)Val.Clone();
						switch (Val[1].DType) {
							
							case TIEType.dtList:
								// A list value is evaluated as a fuzzy expression of the slot's
								// fuzzy type. An existing fuzzy value is kept as is. Any other
								// single value is also evaluated into the fuzzy type.
								Val[1] = ((TInferenceEngine)Context.Engine).EvalFuzzyExpression(SlotTemplate.ExtendedTypeInfo.FuzzyType, Val[1].AsList, Context);
								break;
							
							case TIEType.dtFuzzy:
								//  Do nothing 
								break;
							
							default:
								Val[1] = ((TInferenceEngine)Context.Engine).EvalFuzzyExpression(SlotTemplate.ExtendedTypeInfo.FuzzyType, Val[1], Context);
								break;
						}
					}
					// A multislot gets a freshly built list of items 1..n, unless item 1 is
					// already a list. For example, (colors red green) stores [red, green], and
					// (colors) alone stores an empty list.
					if (((SlotTemplate.SlotType & TIETypes.dtMultiSlot) != 0) && ((Val.ValueCount < 2) || (Val[1].DType != TIEType.dtList))) {
						Sign = new TValueVector();
						for (J = 1; J <= Val.ValueCount - 1; J++) {
							Sign.Add(Val[J].Resolve(Context));
						}
						F[Val[0].AsString].AsList = Sign;
					} else {
						// For a single slot, or a multislot given one list, only item 1 is
						// resolved and stored. Any items after it are not used.
						F[Val[0].AsString] = Val[1].Resolve(Context);
					}
				}
				// Called once, after every slot argument has been applied.
				Context.Resolve(F);
			}
			finally {
				Result = new TIEValue(((TInferenceEngine)Context.Engine).EndFactModify(F), TIEType.dtFactId);
			}
		}
		
		public override void InitMetaData()
  {
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.ModifyFunctionName);
			Comment = SysUtils.Format(IEConsts.CommentFormat, (new object[] { (object)Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.ModifyComment), (object)FunctionName }));
			ArgumentString = " <fact-index> (<slot-name> <expression>)+";
			// With only the fact id given, no slots change, but the begin/end pair still runs.
			SetMinArgumentCount(1);
		}
		
		public TModifyFunction() : base()
  {
		}
		
		public TModifyFunction([TIEName] string AName) : base(AName)
  {
		}
	}
	
	[TUnitName("SolriRio.AI.Inference.StandardPackage")]
	public class TNeqFunction : TIEUserFunction
 {
		
		/// <summary>
		/// Returns false as soon as any later argument equals the first; otherwise it returns true.
		/// Only the first argument is compared, so (neq 1 2 2) is true. With a single argument the
		/// loop does not run, and the result is true.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
  {
			base.Call(FunCall, Context, ref Result);
			IIEValue Val;
			int I, C;
			
			//  Get values to compare 
			Val = FunCall[0].Resolve(Context);
			C = FunCall.ArgumentCount - 1;
			for (I = 1; I <= C; I++) {
				if (Val.Equals(FunCall[I].Resolve(Context))) {
					Result = IEValue.FCFalse;
					return;
				}
			}
			
			Result = IEValue.FCTrue;
		}
		
		public override void InitMetaData()
  {
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.NeqFunctionName);
			Comment = SysUtils.Format(IEConsts.CommentFormat, (new object[] { (object)Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.NeqComment), (object)FunctionName }));
			ArgumentString = " <expression> <expression>*";
			SetMinArgumentCount(1);
		}
		
		public TNeqFunction() : base()
  {
		}
		
		public TNeqFunction([TIEName] string AName) : base(AName)
  {
		}
	}
}
