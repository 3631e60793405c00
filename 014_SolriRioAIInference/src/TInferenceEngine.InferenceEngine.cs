/*
 * Provides the inference engine's entry points for turning text into engine objects and for
 * turning parsed values into fuzzy sets of a given fuzzy variable. It also hands out fact ids,
 * rule ids and generated symbols, and offers a lazily created lock. Every Parse* method follows
 * the same pattern: it wraps the string in a stream and swaps a tokenizer over that stream into
 * the shared Parser. It then delegates to the matching Parser method, frees the tokenizer and puts
 * the previous stream back, so a parse started while another is running returns the Parser to the
 * outer input. EvalFuzzyExpression dispatches on a value's type and recurses through lists,
 * variables and function calls when a context is given. Without a context it returns unresolved
 * terms unchanged. Shared state is Parser.Stream, the symbol and id counters, and
 * FCriticalSection.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using SolriRio.Common;
using SolriRio.AI.FuzzyLogic;
using SolriRio.AI.FuzzyLogic.Units;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
  #region Class TInferenceEngine
  public partial class TInferenceEngine : System.ComponentModel.Component, IReasoner, IFuzzyParser, ISingletonsParser
  {
    #region IFuzzyParser Methods
  /// <summary>
  /// Converts Term into a value for Variable by switching on its type. A null Context means nothing
  /// can be resolved yet, so variables, function calls and non-numeric singletons come back as they
  /// are. Any fuzzy result that has no variable is attached to Variable at the end.
  /// </summary>
  public IIEValue EvalFuzzyExpression([In] IFuzzyVariable Variable
    , [In] IIEValue Term, [DefaultParameterValue(null)] TIEContext Context/*=nil*/)
    {
      int I;
      bool              AsIs;
      IIEValue          Result;
      ISingletonsVector Singletons;
      // A missing term stands for the variable's empty fuzzy set.
      if (Term == null)
      {
        Result = new TIEValue();
        // The existing empty set is looked up first so that it is reused; a new one is added to
        // the variable only when the lookup returns null.
        Result.AsFuzzy = Variable.ContainsFuzzySet(FuzzyConsts.SEmptyFuzzy);
        if (Result.AsFuzzy == null) 
          Result = new TIEValue(Variable.Add(FuzzyConsts.SEmptyFuzzy));
        return Result;
      }
      switch (Term.DType)
      {
        case TIEType.dtInteger:
        case TIEType.dtFloat  :
          // A number becomes a crisp set named by the term's text: for 5 the triangle has all
          // three points at 5, so membership is 1 only at 5.
          Result = new TIEValue(new TIEFuzzySet(Variable, Term.ToString));
          Result.AsFuzzy.Parser = this;
          Result.AsFuzzy.CreateTriangleFunctionValues(Term.AsNumeric, Term.AsNumeric, Term.AsNumeric);
          break;
        case TIEType.dtList:
          // Lists are handled by evaluating their content with the same variable and context.
          Result = EvalFuzzyExpression(Variable, Term.AsList, Context);
          break;
        case TIEType.dtString  :
        case TIEType.dtAtom    :
          // Names are looked up on the variable itself, so a string or atom is meaningless without
          // one.
          if (Variable == null) 
            throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SUndefinedFuzzyVariable));
          // Both an empty name and the empty-fuzzy name map to the variable's empty set, created
          // on demand exactly as for a null term.
          if ((Term.AsAtom.CompareTo("") == 0) ||
              (Term.AsAtom.CompareTo(FuzzyConsts.SEmptyFuzzy) == 0))
          {
            Result = new TIEValue();
            Result.AsFuzzy = Variable.ContainsFuzzySet(FuzzyConsts.SEmptyFuzzy);
            if (Result.AsFuzzy == null) 
              Result = new TIEValue(Variable.Add(FuzzyConsts.SEmptyFuzzy));
          }
          else
            Result = new TIEValue(Variable.ContainsFuzzySet(Term.AsAtom)); 
          // A name that is not a set of this variable is rejected with the term's text in the
          // message.
          if (Result.AsFuzzy == null) 
            throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidFuzzyToken), new Object[] 
              {
                Term.ToString
              }));
          break;
        // Without a context, singletons are resolved only when every point has a numeric X and a
        // numeric Y. For example, a vector with points (1, 0.5) and (2, 1) resolves now, while one
        // point holding a variable leaves the whole term for later resolution.
        case TIEType.dtSingletons  :
          // In Rule Action this may be do nit resolved 
          if (Context == null)
          {
            AsIs = true;
            Singletons = Term.AsSingletons;
            // The loop stops at the first point found to be non-numeric, because AsIs is part of
            // the loop condition.
            for (I = 0; (I <= Singletons.Count - 1) && AsIs; I ++)
              switch (Singletons[I].DType)
              {
                case TIEType.dtInteger:
                case TIEType.dtFloat  :
                  switch (Singletons.get_YValues(I).DType)
                  {
                    case TIEType.dtInteger:
                    case TIEType.dtFloat  :
                      break;
                    default:
                      AsIs = false;
                      break;
                  }
                  break;
                default:
                  AsIs = false;
                  break;
              }
            if (AsIs)
              Result = Term.Resolve(Context);
            else
              Result = Term;
            break;
          }
          else
          Result = Term.Resolve(Context);
          break;
        case TIEType.dtVariable:
          // With a context the variable's value is fetched, rewrapped in a fresh TIEValue if it is
          // fuzzy, and passed back through this method. A number or atom held by the variable is
          // thereby still turned into a set.
          if (Context != null)
          {
            Result = Term.Resolve(Context);
            if (Result.DType == TIEType.dtFuzzy) 
              Result = new TIEValue(Result.AsFuzzy);
            Result = EvalFuzzyExpression(Variable, Result, Context);
          }
          else
            Result = Term;
          break;
        case TIEType.dtFuzzy:
          Result = Term;
          break;
        // The call is resolved only with a context, and its result is evaluated again so that it
        // ends up as a set of Variable.
        case TIEType.dtFunCall:
          if (Context != null)
            Result = EvalFuzzyExpression(Variable, Term.Resolve(Context), Context);
          else
            Result = Term; 
          break;
        // A nil or unknown term is tolerated only while nothing can be resolved; with a context it
        // is reported as an invalid token.
        case TIEType.dtNone   :
        default:
          if (Context == null) Result = IEValue.FCNil;
          else
            throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidFuzzyToken), new Object[] 
              {
                Term.ToString
              }));
          break;
      }
      // The type check comes first because Result may be a non-fuzzy value such as nil, an
      // unresolved variable or a function call. Sets that already carry a variable keep it, and
      // only ownerless sets are bound to this variable and to this engine as parser.
      if ((Result.DType == TIEType.dtFuzzy) && (Result.AsFuzzy.Variable == null))
      {
        Result.AsFuzzy.Variable = Variable;
        Result.AsFuzzy.Parser = this;
      }
      return Result;
    }
    /// <summary>
    /// Parses the text into a value first, then evaluates it as above.
    /// </summary>
    public IIEValue EvalFuzzyExpression([In] IFuzzyVariable Variable
      , [In] String Expression, [DefaultParameterValue(null)] TIEContext Context/* = null*/)
    {
      return EvalFuzzyExpression(Variable, ParseValue(Expression), Context);
    }
    /// <summary>
    /// Evaluates with no context, hands the resulting set back through FuzzySet and returns its
    /// defuzzified crisp value.
    /// </summary>
    [return: TFzyFloat]
  public double EvalFuzzyExpression([In] IFuzzyVariable Variable, [In] String Expression
    , ref IFuzzySet FuzzySet)
    {
      IIEValue Value = EvalFuzzyExpression(Variable, Expression, null);
      FuzzySet = Value.AsFuzzy;
      return FuzzySet.Defuzzify();
    }
    /// <summary>
    /// Evaluates with no context and returns only the fuzzy set.
    /// </summary>
    public IFuzzySet EvalFuzzyExpression([In] IFuzzyVariable Variable
      , [In] String Expression)
    {
      IIEValue Value = EvalFuzzyExpression(Variable, Expression, null);
      return Value.AsFuzzy;
    }
    #endregion
    /// <summary>
    /// Returns null when no template is stored under AName.
    /// </summary>
    public IFactTemplate FindFactTemplate([In, TIEName] String AName)
    {
      IFactTemplate Result = null;
      FactTemplates.ContainsKey(AName, ref Result);
      return Result;
    }
    /// <summary>
    /// Returns the prefix followed by the current symbol index, then advances the index. With
    /// prefix "gen" and index 3 it returns "gen3", and the next call returns "gen4".
    /// </summary>
    public String GenerateSymbol([In, TIEName] String Prefix)
    {
      String Result = Prefix + SysUtils.IntToStr(SymbolIndex);
      // Please do not try to optimalize or make this threadsafe
      FSymbolIndex ++;
      return Result;
    }
    /// <summary>
    /// Creates the critical section on first use under a monitor on this object, checking again
    /// inside so that two threads racing the first call still share one section. Each call must be
    /// paired with Unlock.
    /// </summary>
    public void Lock()
    {
      if (FCriticalSection == null) 
        lock (this)
          if (FCriticalSection == null)
            FCriticalSection = new TCriticalSection();
      FCriticalSection.Enter();
    }
    /// <summary>
    /// Calling Unlock before any Lock has created the section does nothing.
    /// </summary>
    public void Unlock()
    {
      if (FCriticalSection != null) 
        FCriticalSection.Leave();
    }
    /// <summary>
    /// Returns the counter value before incrementing, so the first id is the counter's starting
    /// value.
    /// </summary>
    public int NewFactId()
    {
      int Result = FFactIdCounter;
      FFactIdCounter ++;
      return Result;
    }
    /// <summary>
    /// Same post-increment scheme as NewFactId, using the separate rule counter.
    /// </summary>
    public int NewRuleId()
    {
      int Result = FRuleIdCounter;
      FRuleIdCounter ++;
      return  Result;
    }
    /// <summary>
    /// Builds a value of the requested type straight from token text. Only facts, function calls
    /// and lists go through the full parser.
    /// </summary>
    public virtual IIEValue Parse(String AString, TIEType Kind)
    {
      IIEValue Result = new TIEValue();
      switch (Kind)
      {
        case TIEType.dtNone     : break;
        case TIEType.dtAtom     : Result.AsAtom = AString; break;
        case TIEType.dtString   : 
          // Every leading and every trailing double quote is stripped, not just one pair: both
          // "abc" and ""abc"" become abc.
          while ((AString != null) && (AString.Length > 0) && (AString[0] == '"'))
            AString = AString.Substring(1, AString.Length - 1);
          while ((AString != null) && (AString.Length > 0) && (AString[AString.Length - 1] == '"'))
            AString = AString.Substring(0, AString.Length - 1);
          Result.AsString = AString; 
          break;
        // StrToInt and StrToFloat raise on malformed text, so a token that does not match Kind
        // fails here.
        case TIEType.dtInteger  : Result.AsInteger   = SysUtils.StrToInt(AString); break;
        case TIEType.dtVariable : Result.AsVariable  = AString; break;
        case TIEType.dtFactId   : Result.AsFactId    = SysUtils.StrToInt(AString); break;
        case TIEType.dtFloat    : Result.AsFloat     = SysUtils.StrToFloat(AString); break;
        case TIEType.dtMultiVariable: Result.AsMultiVariable = AString; break;
        case TIEType.dtSlot     : Result.AsSlot      = AString; break;
        case TIEType.dtMultiSlot: Result.AsMultiSlot = AString; break;
        case TIEType.dtFact     : Result.AsFact      = ParseFact(AString); break;
        case TIEType.dtFunCall  : Result.AsFunCall   = ParseFunCall(AString); break;
        case TIEType.dtList     : 
          // A list is parsed as a full value, and a null result is replaced by the shared nil
          // list.
          Result = ParseValue(AString);
          if (Result == null) 
            Result = IEValue.FCNilList;
          break;
        default:
          // Members of the enum that have no case above are reported by name; values outside the
          // enum are reported by their number.
          if (Enum.IsDefined(typeof(TIEType), Kind))
            throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SParseTypeError), new Object[] 
              {
                TypInfo.GetEnumName(typeof(TIEType), (int)Kind)
              }));
          throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SParseTypeError), new Object[] 
            {
              "Unknown Type (" + SysUtils.IntToStr((int)Kind) + ")"
            }));
      }
      return Result;
    }
    /// <summary>
    /// Parses and, by default, executes every construct in the string through the shared Parser.
    /// </summary>
    public virtual void Parse([In] String AString, bool Execute = true)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        // The current stream is kept so that it can be restored once this string has been
        // consumed.
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          Parser.Parse(Execute);
        }
        finally
        {
          // The tokenizer is freed before LocalStream, which it reads from, and the old stream is
          // restored even when parsing throws.
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Parses a single defined-type declaration from the text, using the same stream swap.
    /// </summary>
    public virtual IIEDefinedType ParseDefinedType([In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseDefinedType();
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Parses one fact from the text; Parse(string, TIEType) relies on this for dtFact.
    /// </summary>
    public virtual IFact ParseFact([In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseFact();
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    [return: TIEName]
  public virtual String ParseFactSlot([In] IFact Fact, [In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseFactSlot(Fact);
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Parses a fact set from the text.
    /// </summary>
    public virtual TFactSet ParseFactSet([In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseFactSet();
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Parses a function call without executing it; Parse(string, TIEType) relies on this for
    /// dtFunCall.
    /// </summary>
    public virtual IFunCall ParseFunCall([In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseFunCall();
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Parses a fact template definition from the text.
    /// </summary>
    public virtual IFactTemplate ParseFactTemplate([In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseFactTemplate();
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Parses a single slot of a fact template.
    /// </summary>
    public virtual IFactSlot ParseFactTemplateSlot([In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseFactTemplateSlot();
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Parses a user function definition.
    /// </summary>
    public virtual IUserFunction ParseFunction([In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseFunction();
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Unlike the string overloads of EvalFuzzyExpression, this one evaluates with GlobalContext,
    /// so variables and function calls in the text are resolved.
    /// </summary>
    public virtual IFuzzySet ParseFuzzyExpression([In] IFuzzyVariable Variable, [In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          // Evaluation runs while the temporary tokenizer is still installed; the stream is
          // restored only after it finishes.
          return EvalFuzzyExpression(Variable, Parser.ParseValue(), GlobalContext).AsFuzzy;
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Parses a fuzzy set definition for Variable without evaluating it.
    /// </summary>
    public virtual IFuzzySet ParseFuzzySet([In] IFuzzyVariable Variable, [In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseFuzzySet(Variable);
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Parses a fuzzy variable definition.
    /// </summary>
    public virtual IFuzzyVariable ParseFuzzyVariable([In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseFuzzyVariable();
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Parses global variable definitions and returns the parser's success flag.
    /// </summary>
    public virtual bool ParseGlobalVariables([In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseGlobalVariables();
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// The variable's name is returned through Name alongside its value.
    /// </summary>
    public virtual IIEValue ParseVariable([In] String AString, ref String Name)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseVariable(ref Name);
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Parses a list into a value vector.
    /// </summary>
    public virtual IValueVector ParseList([In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseList();
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Parses a function call and executes it in one step, returning the call's result.
    /// </summary>
    public virtual IIEValue ParseNExecuteFunCall([In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseNExecuteFunCall();
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    public virtual TRule ParseRule([In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseRule();
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Adds the parsed patterns to Rule and returns the same rule object.
    /// </summary>
    public virtual TRule ParseRulePatterns(TRule Rule, ref TStrings Variables, [In] String AString)
    {
      TRule Result;
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          // If the caller passes no list, a sorted list that ignores duplicates is created, so
          // each variable name seen in the patterns is recorded once. It is handed back through
          // Variables.
          if (Variables == null) 
          {
            Variables = new TStringList();
            (Variables as TStringList).Duplicates = TDuplicates.dupIgnore;
            (Variables as TStringList).Sorted     = true;
          }
          Result = Rule;
          Parser.ParseRulePatterns(Rule, Variables);
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
      return Result;
    }
    /// <summary>
    /// Adds the parsed actions to Rule and returns it. Variables is passed on as given, and no list
    /// is created when it is null.
    /// </summary>
    public virtual TRule ParseRuleActions(TRule Rule, TStrings Variables, [In] String AString)
    {
      TRule Result;
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          Result = Rule;
          Parser.ParseRuleActions(Rule, Variables);
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
      return Result;
    }
    /// <summary>
    /// Parses a vector of singleton points.
    /// </summary>
    public virtual ISingletonsVector ParseSingletons([In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseSingletons();
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Parses one value of any type; EvalFuzzyExpression's string overload and Parse for dtList
    /// build on this.
    /// </summary>
    public virtual IIEValue ParseValue([In] String AString)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseValue();
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Parses one value with the given fact slot passed on to the parser.
    /// </summary>
    public virtual IIEValue ParseValue([In] String AString, [In] IFactSlot FactSlot)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseValue(FactSlot);
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
    /// <summary>
    /// Parses one value, passing the allowed slot types and the optional defined type on to the
    /// parser.
    /// </summary>
    public virtual IIEValue ParseValue([In] String AString, TIETypes SlotTypes, [In, DefaultParameterValue(null)] IIEDefinedType OptionalTypeInfo)
    {
      TStringStream LocalStream = new TRSStringStream(AString);
      try
      {
        TStream OldStream = Parser.Stream;
        Parser.Stream = NewTokenizer(LocalStream);
        try
        {
          return Parser.ParseValue(SlotTypes, OptionalTypeInfo);
        }
        finally
        {
          Parser.Stream.Free();
          Parser.Stream = OldStream;
        }
      }
      finally
      {
        LocalStream.Free();
      }
    }
  }
  #endregion
}
