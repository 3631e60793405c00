/*
 * Defines functions for the inference engine's parsed language, each one a TIEUserFunction
 * subclass. In every class, InitMetaData loads the function's name and help comment from resources
 * and sets its argument limits. Call works through the TIEContext and writes its answer into
 * Result. The watch and unwatch functions set and clear bit flags in the Watch field of the
 * engine, which they reach by casting Context.Engine to TInferenceEngine. Version reads that same
 * engine, while runs a loop, and the mf-* functions build, trim, split, read or join multifields
 * held as IValueVector lists.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using SolriRio.AI.Inference.Units;
using SolriRio.Common;
namespace SolriRio.AI.Inference
{

	//*************************************************************************
	// TWatchFunction
	//*************************************************************************

	// +doc-user
	// This class is used to implement the <parsed function> "watch".

	// Syntax:

	// (watch <watch-type>)

	// This class adds statement debugging messages to the output.

	// +/doc-user

	public class TWatchFunction : TIEUserFunction
	{

		public TWatchFunction()
		{
		}

		public TWatchFunction(string AName) : base(AName)
		{
		}

		/// <summary>
		/// Evaluates the single argument to a string and ORs the matching TConstructWatches flag
		/// into the engine's Watch set, so earlier watches stay on. For example, calling it with
		/// "rules" and then with "facts" leaves both cwRule and cwFact set.
		/// </summary>
		protected internal override void Call(
											[In] IFunCall FunCall, TIEContext Context, ref
											IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			string Selection = FunCall[0].Resolve(Context).AsString;
			// CompareOrdinal is case-sensitive, so "Rules" or "FACTS" match no branch and reach
			// the exception below.
			if (String.CompareOrdinal(Selection, "rules") == 0)
				((TInferenceEngine) Context.Engine).Watch |= TConstructWatches.cwRule;
			else if (String.CompareOrdinal(Selection, "facts") == 0)
				((TInferenceEngine) Context.Engine).Watch |= TConstructWatches.cwFact;
			else if (String.CompareOrdinal(Selection, "activations") == 0)
				((TInferenceEngine) Context.Engine).Watch |= TConstructWatches.cwActivation;
			else if (String.CompareOrdinal(Selection, "compilations") == 0)
				((TInferenceEngine) Context.Engine).Watch |= TConstructWatches.cwCompilation;
			else if (String.CompareOrdinal(Selection, "statistics") == 0)
				((TInferenceEngine) Context.Engine).Watch |= TConstructWatches.cwStatistics;
			else if (String.CompareOrdinal(Selection, "all") == 0)
				((TInferenceEngine) Context.Engine).Watch = TConstructWatches.cwActivation | TConstructWatches.cwFact | TConstructWatches.cwRule | TConstructWatches.cwCompilation | TConstructWatches.cwStatistics;
			else
			{
				// Any word not handled above raises an EIEException whose message is formatted
				// with the rejected text, and the engine's Watch set is left unchanged.
				throw ERSException.CreateFmt((ERSException.MetaClass) EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SCannotWatch"), new object[] { Selection });
			}

			// The result is true only when the selection was recognised, because every other path
			// has already thrown.
			Result = IEValue.FCTrue;
		}

		/// <summary>
		/// FunctionName is assigned before Comment because the comment is formatted from
		/// CommentFormat using that name. Setting the minimum and maximum to 1 makes exactly one
		/// argument required.
		/// </summary>
		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:WatchFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:WatchComment"), FunctionName });
			// This help text lists the words Call accepts, so it has to be kept in step with the
			// branches in Call.
			ArgumentString = " all|rules|facts|activations|compilations|statistics";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

	} // class TWatchFunction

	//*************************************************************************
	//                       TUnWatchFunction
	//*************************************************************************

	// +doc-user
	// This class is used to implement the <parsed function> "unwatch".

	// Syntax:

	// (unwatch <watch-type>)

	// This class is used to stoped area watched leaving the <parsed function>
	// watch.

	// +/doc-user

	public class TUnwatchFunction : TIEUserFunction
	{
		public TUnwatchFunction()
		{
		}

		public TUnwatchFunction(string AName) : base(AName)
		{
		}

		/// <summary>
		/// Mirrors watch, but clears flags instead of setting them: each branch ANDs Watch with the
		/// complement of one flag, and "all" resets the whole set to 0.
		/// </summary>
		protected internal override void Call(
											[In] IFunCall FunCall, TIEContext Context, ref
											IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// The selection string is taken directly from the first argument; the same text is
			// used in the exception message if no branch matches.
			string Selection = FunCall[0].AsString;
			// For example, if Watch holds cwRule|cwFact, then unwatching "rules" leaves only
			// cwFact set. Clearing a flag that was not set has no effect.
			if (String.CompareOrdinal(Selection, "rules") == 0)
				((TInferenceEngine) Context.Engine).Watch &= ~TConstructWatches.cwRule;
			else if (String.CompareOrdinal(Selection, "facts") == 0)
				((TInferenceEngine) Context.Engine).Watch &= ~TConstructWatches.cwFact;
			else if (String.CompareOrdinal(Selection, "activations") == 0)
				((TInferenceEngine) Context.Engine).Watch &= ~TConstructWatches.cwActivation;
			else if (String.CompareOrdinal(Selection, "compilations") == 0)
				((TInferenceEngine) Context.Engine).Watch &= ~TConstructWatches.cwCompilation;
			else if (String.CompareOrdinal(Selection, "statistics") == 0)
				((TInferenceEngine) Context.Engine).Watch &= ~TConstructWatches.cwStatistics;
			else if (String.CompareOrdinal(Selection, "all") == 0)
				((TInferenceEngine) Context.Engine).Watch = 0;
			else
			{
				throw ERSException.CreateFmt((ERSException.MetaClass) EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SCannotUnWatch"), new object[] { FunCall[0].AsString });
			}

			// As with watch, true is returned only after a recognised selection.
			Result = IEValue.FCTrue;
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:UnWatchFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:UnwatchComment"), FunctionName });
			ArgumentString = " all|rules|facts|activations|compilations|statistics";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

	} // class TUnWatchFunction

	//*************************************************************************
	//                       TVersionFunction
	//*************************************************************************

	// +doc-user
	// This class implements the <parsed function> "version".

	// Syntax:

	// (version)

	// This function implements the <parsed function> "version" that is used to
	// retrieve the version of the inference engine.

	// +/doc-user

	public class TVersionFunction : TIEUserFunction
	{
		public TVersionFunction()
		{
		}

		public TVersionFunction(string AName) : base(AName)
		{
		}

		protected internal override void Call(
											[In] IFunCall FunCall, TIEContext Context, ref
											IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// The engine's Version is converted to double, so scripts receive it as a numeric
			// TIEValue.
			Result = new TIEValue((double) ((TInferenceEngine) Context.Engine).Version);
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:VersionFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:VersionComment"), FunctionName });
			// A maximum of zero arguments means (version) takes no arguments; no minimum is set.
			SetMaxArgumentCount(0);
		}

	} // class TVersionFunction

	//*************************************************************************
	//                       TWhileFunction
	//*************************************************************************

	// +doc-user
	// This class implements the <parsed function> "while".

	// Syntax:

	// (while <boolean-expression> do <expression>*)

	// This function implements the <parsed function> "while" which is a simple
	// loop construct. It will evaluate all following expressions while
	// expression is true.

	// +/doc-user

	public class TWhileFunction : TIEUserFunction
	{
		public TWhileFunction()
		{
		}

		public TWhileFunction(string AName) : base(AName)
		{
		}

		/// <summary>
		/// Evaluates the condition once before the loop, runs the body expressions in order, then
		/// evaluates the condition again. The loop continues until the condition's value equals
		/// FCFalse.
		/// </summary>
		protected internal override void Call(
											[In] IFunCall FunCall, TIEContext Context, ref
											IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// Result holds the condition's value, so if the condition is false at the start the
			// body never runs and that false value is returned.
			Result = FunCall[0].Resolve(Context);
			int I;
			int DoStart;
			// The do keyword is optional and is detected by comparing the unevaluated second
			// argument with FCDo. For example, (while ?c do (a) (b)) starts the body at index 2,
			// while (while ?c (a) (b)) starts it at index 1.
			if (FunCall[1].Equals(IEValue.FCDo))
				DoStart = 2;
			else
				DoStart = 1;
			// Any value that does not equal FCFalse counts as true here.
			while (!Result.Equals(IEValue.FCFalse))
			{
				for (I = DoStart; I <= FunCall.ArgumentCount - 1; I++)
				{
					Result = FunCall[I].Resolve(Context);
					// After each body expression, a pending return stops the loop at once. Its
					// ReturnValue becomes the result and the condition is not evaluated again.
					if (Context.Returning)
					{
						Result = Context.ReturnValue;
						return;
					}

				}
				// When the loop ends normally, Result is this last condition value, not the value
				// of the last body expression.
				Result = FunCall[0].Resolve(Context);
			}
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:WhileFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:WhileComment"), FunctionName });
			ArgumentString = " <boolean-expression> [do] <expression>*";
			// At least two arguments are required: the condition plus either do or a first body
			// expression.
			SetMinArgumentCount(2);
		}

	} // class TWhileFunction

	//*************************************************************************
	//                    TMFCreateFunction
	//*************************************************************************

	// +doc-user
	// This class implements the <parsed function> "mf-create".

	// Syntax:

	// (mf-create  <expression>*)

	// +/doc-user

	public class TCreateMFFunction : TIEUserFunction
	{
		public TCreateMFFunction()
		{
		}

		public TCreateMFFunction(string AName) : base(AName)
		{
		}

		/// <summary>
		/// Builds a new multifield from all its arguments, in order. With no arguments it returns
		/// an empty multifield, since no minimum count is set.
		/// </summary>
		protected internal override void Call(
											[In] IFunCall FunCall, TIEContext Context, ref
											IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			Result = new TIEValue(new TValueVector());
			IValueVector List = Result.AsList;
			int I;
			// Each argument is evaluated and then cloned, so the list stores clones rather than
			// the evaluated values themselves.
			for (I = 0; I <= FunCall.ArgumentCount - 1; I++)
				List.Add((IIEValue) FunCall[I].Resolve(Context).Clone());

		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:CreateMFFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:CreateMFComment"), FunctionName });
			ArgumentString = " <expression>*";
		}

	} // class TCreateMFFunction

	//*************************************************************************
	//                     TDeleteMFFunction
	//*************************************************************************

	// +doc-user
	// This class implements the <parsed function> "mf-delete".

	// Syntax:

	// (mf-delete multi-expr start-integer-expression end-integer-expression)
	// +/doc-user

	public class TDeleteMFFunction : TIEUserFunction
	{
		public TDeleteMFFunction()
		{
		}

		public TDeleteMFFunction(string AName) : base(AName)
		{
		}

		/// <summary>
		/// Returns a new multifield without the elements whose zero-based positions fall in the
		/// inclusive range Index1..Index2; the source list is only read. For example, (a b c d e)
		/// with 1 and 3 gives (a e).
		/// </summary>
		protected internal override void Call(
											[In] IFunCall FunCall, TIEContext Context, ref
											IIEValue Result)
		{
			int i;
			int Index1;
			int Index2;
			IValueVector Mf;
			base.Call(FunCall, Context, ref Result);
			Result = new TIEValue(new TValueVector());
			// Both indices are evaluated and checked before the multifield is read, so an inverted
			// range fails without touching the list.
			Index1 = FunCall[1].Resolve(Context).AsInteger;
			Index2 = FunCall[2].Resolve(Context).AsInteger;
			// Equal indices are allowed and remove a single element; Index1 greater than Index2
			// raises an exception.
			if (Index1 > Index2)
				throw ERSException.CreateFmt((ERSException.MetaClass) EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SInvalidMFParameters"), new object[] { Index1, Index2 });
			// Indices outside the list are not rejected. A range past the end, or wholly below 0,
			// removes nothing and returns clones of every element.
			Mf = FunCall[0].Resolve(Context).AsList;
			// Make sure we copy out our covered ranges.
			for (i = 0; i <= Mf.ValueCount - 1; i++)
				if (i < Index1 || i > Index2)
					Result.AsList.Add((IIEValue) Mf[i].Resolve(Context).Clone());

		}

		/// <summary>
		/// Exactly three arguments are enforced: the multifield, the start index and the end index.
		/// </summary>
		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:DeleteMFFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:DeleteMFComment"), FunctionName });
			ArgumentString = " <multifield-expression> <start-integer-expression> <end-integer-expression>";
			SetMaxArgumentCount(3);
			SetMinArgumentCount(3);
		}

	} // class TDeleteMFFunction

	//*************************************************************************
	//                    TMFExplodeFunction
	//*************************************************************************

	// +doc-user
	// This class implements the <parsed function> "mf-explode".

	// Syntax:

	// (mf-explode <string-expression>)

	// This function returns a multifield where each value in the field is a
	// word in the string <pascal-variable> string-expression

	// +/doc-user

	public class TExplodeMFFunction : TIEUserFunction
	{
		public TExplodeMFFunction()
		{
		}

		public TExplodeMFFunction(string AName) : base(AName)
		{
		}

		/// <summary>
		/// Splits a string on spaces into a multifield of atoms. An empty or all-blank string gives
		/// an empty multifield.
		/// </summary>
		protected internal override void Call(
											[In] IFunCall FunCall, TIEContext Context, ref
											IIEValue Result)
		{
			int Index;
			base.Call(FunCall, Context, ref Result);
			Result = new TIEValue(new TValueVector());
			// Trim removes leading and trailing blanks first, so the split never starts or ends
			// with an empty word.
			string Field = Borland.Vcl.Units.SysUtils.Trim(FunCall[0].Resolve(Context).AsString);
			int Length;
			Length = (Field != null ? Field.Length : 0);
			if (Length != 0)
			{
				// Delphi's Pos is 1-based and returns 0 when there is no space. In that case the
				// loop is skipped and the whole string becomes the single atom added below.
				Index = Borland.Delphi.Units.System.Pos(" ", Field);
				if (Index > 0)
					do
					{
						// Copy(Field, 1, Index - 1) takes the characters before the first space as
						// the next word.
						IIEValue NewWord = new TIEValue(Borland.Delphi.Units.System.Copy(Field, 1, Index - 1), TIEType.dtAtom);
						Result.AsList.Add(NewWord);
						// Copying from Index keeps the space itself, and TrimLeft then removes it
						// along with any further blanks, so runs of spaces produce no empty words.
						// For example, "a  b c" yields a, then b, then c.
						Field = Borland.Vcl.Units.SysUtils.TrimLeft(Borland.Delphi.Units.System.Copy(Field, Index, Length));
						Length = (Field != null ? Field.Length : 0);
						// This guard ends the split if nothing is left after trimming.
						if (Length == 0)
							return;
						Index = Borland.Delphi.Units.System.Pos(" ", Field);
					} while (Index > 0);
				// The text left once no space remains is the final word.
				IIEValue NewWord2 = new TIEValue(Field, TIEType.dtAtom);
				Result.AsList.Add(NewWord2);
			}
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:ExplodeMFFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:ExplodeMFComment"), FunctionName });
			ArgumentString = " <string-expression> ";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

	} // class TExplodeMFFunction

	//*************************************************************************
	//                    TMFFirstFunction
	//*************************************************************************

	// +doc-user
	// This class implements the <parsed function> "mf-first".

	// Syntax:

	// (mf-first <multifield-expression> )

	// This function returns the first value in a multifield.

	// +/doc-user

	public class TFirstMFFunction : TIEUserFunction
	{
		public TFirstMFFunction()
		{
		}

		public TFirstMFFunction(string AName) : base(AName)
		{
		}

		/// <summary>
		/// Returns the first element of the multifield, evaluated in the context, or FCNil when the
		/// multifield has no elements. Unlike mf-create, the element is not cloned.
		/// </summary>
		protected internal override void Call(
											[In] IFunCall FunCall, TIEContext Context, ref
											IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// Result briefly holds the whole multifield so that its length can be checked before
			// the element is picked.
			Result = FunCall[0].Resolve(Context);
			if (Result.AsList.ValueCount == 0)
				Result = IEValue.FCNil;
			else
				Result = Result.AsList[0].Resolve(Context);
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:FirstMFFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:FirstMFComment"), FunctionName });
			ArgumentString = " <multifield-expression> ";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

	} // class TFirstMFFunction

	//*************************************************************************
	//                    TMFImplodeFunction
	//*************************************************************************

	// +doc-user
	// This class implements the <parsed function> "mf-implode".

	// Syntax:

	// (mf-implode <multifield-expression>)

	// This function returns a string which is a concatenation of the string values
	// within a multifield

	// +/doc-user

	public class TImplodeMFFunction : TIEUserFunction
	{
		public TImplodeMFFunction()
		{
		}

		public TImplodeMFFunction(string AName) : base(AName)
		{
		}

		/// <summary>
		/// Joins the string form of each element with single spaces. For example, (a b c) gives "a
		/// b c" and an empty multifield gives "".
		/// </summary>
		protected internal override void Call(
											[In] IFunCall FunCall, TIEContext Context, ref
											IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			int i;
			string S = "";
			var Mf = FunCall[0].Resolve(Context).AsList;
			// The separator is added only before the second and later elements, so the result has
			// no leading or trailing space.
			for (i = 0; i <= Mf.ValueCount - 1; i++)
				if (i == 0)
					S = Mf[i].Resolve(Context).AsString;
				else
					S = S + " " + Mf[i].Resolve(Context).AsString;
			// The joined text is always returned as dtString, even when the elements were atoms.
			Result = new TIEValue(S, TIEType.dtString);
		}

		/// <summary>
		/// Takes exactly one argument, the multifield to join.
		/// </summary>
		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:ImplodeMFFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:ImplodeMFComment"), FunctionName });
			ArgumentString = " <multifield-expression> ";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

	} // class TImplodeMFFunction

}
