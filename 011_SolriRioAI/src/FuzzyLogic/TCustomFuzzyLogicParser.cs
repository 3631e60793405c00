/*
 * Base component for fuzzy-logic text parsers: it keeps the fuzzy logic being filled and one
 * handler per parse event, and leaves the reading of the text to descendants through abstract
 * methods. Parse hands the whole text to ParseFuzzyLogic. ParseError turns a resource message into
 * EFzyParseException, filled with whatever line and parsed text GetLineNumber and GetParsedText
 * report. CalcFuzzyFunction turns a function name and its numeric tokens into a fuzzy set's
 * values, after first offering the call to OnCalcFuzzyFunction.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.AI.FuzzyLogic.Units;
using SolriRio.Common;
using TComponent = System.ComponentModel.Component;

namespace SolriRio.AI.FuzzyLogic
{
	/// <summary>
	/// Base of the fuzzy-logic parsers (TRSFuzzyLogicParser): holds the token stream, the fuzzy
	/// logic it parses for and the parse events, raises parse errors with their line and builds the
	/// shape functions (tri, pi, beta, s, z) of a fuzzy-logic text. The descendant reads the text.
	/// </summary>
	[TUnitName("SolriRio.AI.FuzzyLogic.FuzzyLogic")]
	public abstract class TCustomFuzzyLogicParser : TComponent, IDisposable
	{
		internal TFuzzyLogicTokenStream FStream;
		internal TCustomFuzzyLogic FFuzzyLogic;
		internal bool Disposed_;
		/// <summary>
		/// Each event field holds at most one handler: the add accessors below assign rather than
		/// combine.
		/// </summary>
		internal TCalcFuzzyFunctionEvent FOnCalcFuzzyFunction;
		internal TFuzzyExpressionEvent FOnEvalExpression;
		internal TIFuzzyExpressionEvent FOnEvalExpressionIntf;
		internal TFuzzySetEvent FOnParseFuzzySet;
		internal TIFuzzySetEvent FOnParseFuzzySetIntf;
		internal TFuzzyVariableEvent FOnParseFuzzyVariable;
		internal TIFuzzyVariableEvent FOnParseFuzzyVariableIntf;

		/// <summary>
		/// Registers the component with AOwner through TComponentHelper.Create; the parameterless
		/// constructor skips this.
		/// </summary>
		public TCustomFuzzyLogicParser(TComponent AOwner)
		{
			TComponentHelper.Create(this, AOwner);
		}

		public TCustomFuzzyLogicParser()
		{
		}

		/// <summary>
		/// Parses a whole fuzzy-logic text into the variables of FuzzyLogic.
		/// </summary>
		public virtual void Parse(string AString)
		{
			// Only forwards; the work is done by the descendant's ParseFuzzyLogic.
			ParseFuzzyLogic(AString);
		}

		protected internal abstract void ParseFuzzyLogic(string AString);

		protected internal virtual string GetParsedText()
		{
			return "";
		}

		protected internal virtual int GetLineNumber()
		{
			return 0;
		}

		/// <summary>
		/// Raises EFzyParseException with the line being parsed, the method that failed, the
		/// message (a resource key, formatted with Args) and the text parsed so far.
		/// </summary>
		protected internal void ParseError(string FunctionName, string Msg, params object[] Args)
		{
			// Msg names a resource string in FuzzyConsts that is formatted with Args, then placed
			// with the line, function name and parsed text into the SFzyParseError message.
			string Text = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(FuzzyConsts), Msg), Args);
			EFzyParseException E = new EFzyParseException(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(FuzzyConsts), FuzzyConsts.SFzyParseError),
				new object[] { GetLineNumber(), FunctionName, Text, GetParsedText() }));
			E.LineNumber = GetLineNumber();
			// Always throws, so callers such as CalcFuzzyFunction rely on control never returning:
			// a wrong argument count never reaches the Args reads after it.
			throw E;
		}

		/// <summary>
		/// Fills FuzzySet from "(name args...)": OnCalcFuzzyFunction may handle the call, else the
		/// shape functions tri (left middle right), pi (center range | left center right),
		/// beta (center range [inflection [weight]]), s and z (left right) are built here.
		/// </summary>
		protected internal virtual TFuzzySet CalcFuzzyFunction(TFuzzySet FuzzySet, string FuncName, IFuzzyStreamTokenList List)
		{
			TFuzzySet Result = FuzzySet;
			bool Handled = false;
			if (FOnCalcFuzzyFunction != null)
				FOnCalcFuzzyFunction(this, FuncName, List, ref Result, ref Handled);
			if (Handled)
				return Result;
			int Count = ((IBaseStreamTokenList)List).ValueCount;
			double[] Args = new double[Count];
			for (int i = 0; i < Count; i++)
			{
				IBaseStreamToken Token = (IBaseStreamToken)List[i];
				// Every argument must be a token of DataType 3 or 4; any other stops the parse
				// with SFzyArgTypeWrong, naming the function and the token.
				if (Token.DataType != 3 && Token.DataType != 4)
					ParseError("CalcFuzzyFunction", FuzzyConsts.SFzyArgTypeWrong, new object[] { FuncName, Token.ToString() });
				Args[i] = Token.Number;
			}
			// Point count for the generated curves: the fuzzy logic's NumFunctionValues, or
			// DefaultNumFunctionValues when no FuzzyLogic is set; tri does not use it.
			int Num = FuzzyLogic != null ? FuzzyLogic.NumFunctionValues : FuzzyConsts.DefaultNumFunctionValues;
			switch (FuncName)
			{
				case "tri":
					if (Count != 3)
						ParseError("CalcFuzzyFunction", FuzzyConsts.STriArgsExpected);
					Result.CreateTriangleFunctionValues(Args[0], Args[1], Args[2]);
					break;
				case "pi":
					// Two arguments are center then range and are passed range first: (pi 5 2)
					// calls CreatePIFunctionValues(Num, 2, 5). Three are left, center, right and
					// are passed as left, right, center.
					if (Count == 2)
						Result.CreatePIFunctionValues(Num, Args[1], Args[0]);
					else if (Count == 3)
						Result.CreatePIFunctionValues(Num, Args[0], Args[2], Args[1]);
					else
						ParseError("CalcFuzzyFunction", FuzzyConsts.SPIArgsExpected);
					break;
				case "beta":
					if (Count < 2 || Count > 4)
						ParseError("CalcFuzzyFunction", FuzzyConsts.SBetaArgsExpected);
					// Missing arguments default to range / 2 for the inflection and 1.0 for the
					// weight: (beta 10 4) gives CreateBetaCurveFunctionValues(Num, 4, 10, 2, 1.0).
					Result.CreateBetaCurveFunctionValues(Num, Args[1], Args[0], Count > 2 ? Args[2] : Args[1] / 2, Count > 3 ? Args[3] : 1.0);
					break;
				case "s":
				case "z":
					if (Count != 2)
						ParseError("CalcFuzzyFunction", FuzzyConsts.SCurveArgsExpected);
					// The middle point is the average of both ends and the flag is true only for
					// s: (s 0 10) gives CreateCurveValues(Num, 0, 10, 5, true), and (z 0 10) the
					// same with false.
					Result.CreateCurveValues(Num, Args[0], Args[1], (Args[0] + Args[1]) / 2, FuncName == "s");
					break;
				default:
					ParseError("CalcFuzzyFunction", FuzzyConsts.SUnknownFunctionName, new object[] { FuncName });
					break;
			}
			return Result;
		}

		protected internal virtual IFuzzySet CalcFuzzyFunction(IFuzzySet FuzzySet, string FuncName, IFuzzyStreamTokenList List)
		{
			// The interface set is cast to TFuzzySet, which throws for any other implementation,
			// and the result is returned through as, so it is null if it does not implement
			// IFuzzySet.
			return CalcFuzzyFunction((TFuzzySet)FuzzySet, FuncName, List) as IFuzzySet;
		}

		[return: TFzyFloat]
		public abstract double EvalFuzzyExpression(IFuzzyVariable Variable, string Expression, ref IFuzzySet FuzzySet);
		public abstract IFuzzySet EvalFuzzyExpression(IFuzzyVariable Variable, string Expression);
		[return: TFzyFloat]
		public abstract double EvalFuzzyExpression(TFuzzyVariable Variable, string Expression, ref TFuzzySet FuzzySet);
		public abstract TFuzzySet EvalFuzzyExpression(TFuzzyVariable Variable, string Expression);
		public abstract TFuzzySet ParseFuzzySet(TFuzzyVariable Variable, string AString);
		public abstract IFuzzySet ParseFuzzySet(IFuzzyVariable Variable, string AString);
		public abstract TFuzzyVariable ParseFuzzyVariable(string AString);
		public abstract IFuzzyVariable ParseFuzzyVariableIntf(string AString);
		public abstract string PrettyPrint(TFuzzySet FuzzySet, bool AsDefinition = false);
		public abstract string PrettyPrint(TFuzzyVariable FuzzyVariable);
		public abstract string PrettyPrint(IFuzzySet FuzzySet, bool AsDefinition = false);
		public abstract string PrettyPrint(IFuzzyVariable FuzzyVariable);

		public void FreeNotification(TComponent AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}

		public void RemoveFreeNotification(TComponent AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}

		/// <summary>
		/// Plain field access; CalcFuzzyFunction reads NumFunctionValues from it when it is not
		/// null.
		/// </summary>
		public TCustomFuzzyLogic FuzzyLogic
		{
			get { return FFuzzyLogic; }
			[param: In]
			set { FFuzzyLogic = value; }
		}

		public TCalcFuzzyFunctionEvent get_OnCalcFuzzyFunction() { return FOnCalcFuzzyFunction; }
		public void set_OnCalcFuzzyFunction(TCalcFuzzyFunctionEvent Value) { FOnCalcFuzzyFunction = Value; }
		/// <summary>
		/// Adding a handler replaces the one already set; removing clears the field only when the
		/// same delegate is given, and otherwise leaves it alone.
		/// </summary>
		public event TCalcFuzzyFunctionEvent OnCalcFuzzyFunction { add { FOnCalcFuzzyFunction = value; } remove { if (FOnCalcFuzzyFunction == value) FOnCalcFuzzyFunction = null; } }

		public TFuzzyExpressionEvent get_OnEvalExpression() { return FOnEvalExpression; }
		public void set_OnEvalExpression(TFuzzyExpressionEvent Value) { FOnEvalExpression = Value; }
		public event TFuzzyExpressionEvent OnEvalExpression { add { FOnEvalExpression = value; } remove { if (FOnEvalExpression == value) FOnEvalExpression = null; } }

		public TIFuzzyExpressionEvent get_OnEvalExpressionIntf() { return FOnEvalExpressionIntf; }
		public void set_OnEvalExpressionIntf(TIFuzzyExpressionEvent Value) { FOnEvalExpressionIntf = Value; }
		public event TIFuzzyExpressionEvent OnEvalExpressionIntf { add { FOnEvalExpressionIntf = value; } remove { if (FOnEvalExpressionIntf == value) FOnEvalExpressionIntf = null; } }

		public TFuzzySetEvent get_OnParseFuzzySet() { return FOnParseFuzzySet; }
		public void set_OnParseFuzzySet(TFuzzySetEvent Value) { FOnParseFuzzySet = Value; }
		public event TFuzzySetEvent OnParseFuzzySet { add { FOnParseFuzzySet = value; } remove { if (FOnParseFuzzySet == value) FOnParseFuzzySet = null; } }

		public TIFuzzySetEvent get_OnParseFuzzySetIntf() { return FOnParseFuzzySetIntf; }
		public void set_OnParseFuzzySetIntf(TIFuzzySetEvent Value) { FOnParseFuzzySetIntf = Value; }
		public event TIFuzzySetEvent OnParseFuzzySetIntf { add { FOnParseFuzzySetIntf = value; } remove { if (FOnParseFuzzySetIntf == value) FOnParseFuzzySetIntf = null; } }

		public TFuzzyVariableEvent get_OnParseFuzzyVariable() { return FOnParseFuzzyVariable; }
		public void set_OnParseFuzzyVariable(TFuzzyVariableEvent Value) { FOnParseFuzzyVariable = Value; }
		public event TFuzzyVariableEvent OnParseFuzzyVariable { add { FOnParseFuzzyVariable = value; } remove { if (FOnParseFuzzyVariable == value) FOnParseFuzzyVariable = null; } }

		public TIFuzzyVariableEvent get_OnParseFuzzyVariableIntf() { return FOnParseFuzzyVariableIntf; }
		public void set_OnParseFuzzyVariableIntf(TIFuzzyVariableEvent Value) { FOnParseFuzzyVariableIntf = Value; }
		public event TIFuzzyVariableEvent OnParseFuzzyVariableIntf { add { FOnParseFuzzyVariableIntf = value; } remove { if (FOnParseFuzzyVariableIntf == value) FOnParseFuzzyVariableIntf = null; } }
	}

	public partial class TRSFuzzyLogicParser
	{
		/// <summary>
		/// C# cannot overload on return type alone, so the interface member returning
		/// IFuzzyVariable is implemented explicitly and routed to ParseFuzzyVariableIntf.
		/// </summary>
		IFuzzyVariable IFuzzyParser.ParseFuzzyVariable(string AString)
		{
			return ParseFuzzyVariableIntf(AString);
		}
	}
}
