/*
 * Reads a parenthesised fuzzy-logic language into fuzzy variables and their terms, evaluates fuzzy
 * expressions over a variable, and writes sets and variables back in that syntax. Most operations
 * exist twice, once for the class-based TFuzzyVariable/TFuzzySet model and once for the
 * interface-based IFuzzyVariable/IFuzzySet model. String entry points build a token stream through
 * CreateStream, place it in the shared Stream property, run recursive-descent methods that all
 * read from that property, then free it and restore the previous stream. Expressions are gathered
 * into token lists, reordered to postfix with this class's priority callbacks, flattened and
 * evaluated on a stack of sets.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Vcl;
using SolriRio.Common;
using SolriRio.Common.Units;
using static SolriRio.AI.FuzzyLogic.Units.FuzzyConsts;
using static SolriRio.AI.FuzzyLogic.Units.RSFuzzyLogicParser;

namespace SolriRio.AI.FuzzyLogic {

[global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.FuzzyLogic.RSFuzzyLogicParser")]
public partial class TRSFuzzyLogicParser : TCustomFuzzyLogicParser, IFuzzyParser, System.IDisposable
{
  /// <summary>
  /// DataType codes compared against IBaseStreamToken.DataType throughout the parser. Integer and
  /// Float are adjacent (3 and 4), so the range test "&gt;= TokenInteger &amp;&amp; &lt;=
  /// TokenFloat" in ConvertListToValues accepts exactly the two numeric kinds; any renumbering must
  /// keep them next to each other.
  /// </summary>
  private const int TokenEmpty = 0;
  private const int TokenKeyword = 1;
  private const int TokenText = 2;
  private const int TokenInteger = 3;
  private const int TokenFloat = 4;
  private const int TokenString = 5;
  private const int TokenList = 7;
  private const int TokenFuzzySetIntf = 8;
  private const int TokenFuzzySet = 10;
  /// <summary>
  /// The parenthesis codes are what the recursive-descent methods test when they check structure;
  /// the postfix helpers IsOpenParen and IsCloseParen compare token text instead.
  /// </summary>
  private const int TokenLeftParen = 40;
  private const int TokenRightParen = 41;

  /// <summary>
  /// Ordinal, case-sensitive comparison in which null and "" count as equal, so a null comment or
  /// name compares equal to "". Keyword matches such as "range" or "values" therefore need exact
  /// case.
  /// </summary>
  private static bool StrEquals(string S1, string S2)
  {
    return string.CompareOrdinal(S1 ?? "", S2 ?? "") == 0;
  }
  
  /// <summary>
  /// Copies the possibly nested list returned by HelperFunctions.PostFix into Expression in order,
  /// descending depth-first into every entry that is itself an IInterfaceList. Each other entry is
  /// cast to IFuzzyStreamToken, so any other kind of object in the list raises
  /// InvalidCastException.
  /// </summary>
  internal void FillExpression(Borland.Vcl.IInterfaceList List, IFuzzyStreamTokenList Expression)
  {
    int idx = 0;
    for (int stop = List.GetCount() - 1; idx <= stop; idx++)
    {
      {
        // The entry's own type decides between recursion and appending; the entry is fetched again
        // with Get for the cast rather than kept in a local.
        bool bSupport = (typeof(Borland.Vcl.IInterfaceList)).IsInstanceOfType(List.Get(idx)); 
        Borland.Vcl.IInterfaceList LList = null;
        if (bSupport)
          LList = (Borland.Vcl.IInterfaceList)(List.Get(idx));

        if (bSupport)
          FillExpression(LList, Expression);
        else
          Expression.Add((IFuzzyStreamToken)List.Get(idx));
      }
    }
  }
  
  #region EvalFuzzyExpression
  
  /// <summary>
  /// Evaluates a postfix token list with a stack of sets. Operands are resolved to sets and pushed;
  /// a hedge pops one set; a hedge operator and a keyword pop two, the top being the right-hand
  /// operand. For the postfix list "a b or", a and b are pushed, then "or" pops b as PrevSet and a
  /// as FuzzySet and pushes a.Union(b). Exactly one set must remain at the end.
  /// </summary>
  private static TFuzzySet EvalPostFixExpression(TFuzzyVariable Variable, TRSFuzzyLogicParser Self, IFuzzyStreamTokenList NewExpr)
  {
    TGStack Stack = new TGStack();
    try
    {
      TFuzzySet FuzzySet1 = null;
      {
        int this_idx = 0;
        for (int this_stop = ((Common.IBaseStreamTokenList)NewExpr).ValueCount - 1; this_idx <= this_stop; this_idx++)
        {
          IFuzzyStreamToken FuzzyExpr = NewExpr[this_idx];
          // Operand tokens go through the single-token EvalFuzzyExpression overload, which turns
          // numbers, names, lists and set tokens into sets of Variable.
          if(Self.IsOperand(FuzzyExpr))
           {
            TFuzzySet FuzzySet = Self.EvalFuzzyExpression(Variable, FuzzyExpr);
            Stack.Add(FuzzySet);
          }
          else
          {
            TFuzzyHedge _def_Hedge = default(TFuzzyHedge);

            TBaseFuzzyHedge _def_HedgeOp = default(TBaseFuzzyHedge);

            bool _def_bSkipIt = false;

            // IsFuzzyHedge is called for every operator token, and fills _def_Hedge only as far as
            // it reports a hedge; the other two kinds are tried only when this returns false.
            bool bHedge =  SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyHedge((FuzzyExpr as Common.IBaseStreamToken).Text, ref _def_Hedge);
            // Every operator needs at least one operand, so the empty stack is reported before any
            // kind-specific pop; binary kinds check again after their first pop.
            if(Stack.Empty)
             {
              Self.ParseError("EvalFuzzyExpression", SFzyMissingOperand, new object[] { (FuzzyExpr as Common.IBaseStreamToken).ToString() });
            }
            if(bHedge)
             {
              TFuzzySet FuzzySet = Stack.Pop() as TFuzzySet;
              // Defined marks the named terms read from a "values" clause. Hedge changes its set
              // in place, so a defined term is first copied into a new item of Variable.Items and
              // the copy is hedged, leaving the term itself untouched; undefined sets are
              // intermediate results and are hedged directly.
              if(FuzzySet.Defined)
               {
                TFuzzySet TmpSet = Variable.Items.Add() as TFuzzySet;
                TmpSet.Assign(FuzzySet);
                FuzzySet = TmpSet;
              }
              FuzzySet.Hedge(_def_Hedge);
              Stack.Add(FuzzySet);
            }
            else if(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyHedgeOperator((FuzzyExpr as Common.IBaseStreamToken).Text, ref _def_HedgeOp, ref _def_bSkipIt))
             {
              // For a hedge operator the top of the stack is the right-hand operand; only its mean
              // of maxima is used, as the numeric argument to the hedge applied to the left-hand
              // set.
              TFuzzySet PrevSet = Stack.Pop() as TFuzzySet;
              if(Stack.Empty)
               {
                Self.ParseError("EvalFuzzyExpression", SFzyMissingOperand, new object[] { (FuzzyExpr as Common.IBaseStreamToken).ToString() });
              }
              TFuzzySet FuzzySet = Stack.Pop() as TFuzzySet;
              if(FuzzySet.Defined)
               {
                TFuzzySet TmpSet = Variable.Items.Add() as TFuzzySet;
                TmpSet.Assign(FuzzySet);
                FuzzySet = TmpSet;
              }
              // _def_HedgeOp and _def_bSkipIt come from the IsFuzzyHedgeOperator call that
              // selected this branch.
              FuzzySet.Hedge(_def_HedgeOp, PrevSet.MeanOfMaxima(), _def_bSkipIt);
              Stack.Add(FuzzySet);
            }
            else
             {
              bool _def_Or = false;
            
              TFuzzyOperation _def_FOp = default(TFuzzyOperation);

              // Anything not an operand, hedge or hedge operator is treated as a connective here.
              // The return value of IsFuzzyKeyword is not checked; _def_Or and _def_FOp keep
              // whatever it leaves in them, and _def_Or false selects intersection.
              SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyKeyword((FuzzyExpr as Common.IBaseStreamToken).Text, ref _def_Or, ref _def_FOp);
              TFuzzySet PrevSet = Stack.Pop() as TFuzzySet;
              if(Stack.Empty)
               {
                Self.ParseError("EvalFuzzyExpression", SFzyMissingOperand, new object[] { (FuzzyExpr as Common.IBaseStreamToken).ToString() });
              }
              TFuzzySet FuzzySet = Stack.Pop() as TFuzzySet;
              // Union and Intersection are called on the left operand with the right operand as
              // argument, and the set they return replaces both on the stack; no copy of a defined
              // term is made first in this branch.
              if(_def_Or)
                FuzzySet = FuzzySet.Union(PrevSet, _def_FOp);
              else
                FuzzySet = FuzzySet.Intersection(PrevSet, _def_FOp);
              Stack.Add(FuzzySet);
            }
          }
        } // end for
      }
      // An operand left below the result had no operator to join it to the rest.
      FuzzySet1 = (TFuzzySet)(Stack.Pop() as TFuzzySet);
      // The name in the error is that of the set just popped as the result.
      if(!Stack.Empty)
        Self.ParseError("EvalFuzzyExpression", SFzyUnexpectedToken, new object[] { FuzzySet1.Name });

      return FuzzySet1;
    } // end try
    finally
    {
      // The stack is released even when an exception leaves the loop; the sets that were on it are
      // returned or are held by Variable.Items.
      Stack.Free();
    } // end try
  }
  
  #endregion
  
  #region IFuzzyVariable_EvalFuzzyExpression
  
  /// <summary>
  /// Same postfix algorithm for the interface model. The differences are that copies of defined
  /// sets are created with Variable.Add under a name from GetUniqueName, because the interface
  /// variable adds sets by name, and that the copy is filled through Common.ICloneable.Assign.
  /// </summary>
  private static IFuzzySet EvalPostFixExpressionIntf(IFuzzyVariable Variable, TRSFuzzyLogicParser Self, IFuzzyStreamTokenList NewExpr)
  {
    TIStack Stack = new TIStack();
    try
    {
      IFuzzySet LFuzzySet1 = null;
      {
        int this_idx = 0;
        for (int this_stop = ((Common.IBaseStreamTokenList)NewExpr).ValueCount - 1; this_idx <= this_stop; this_idx++)
        {
          IFuzzyStreamToken FuzzyExpr = NewExpr[this_idx];
          if(Self.IsOperand(FuzzyExpr))
           {
            IFuzzySet FuzzySet = Self.EvalFuzzyExpression(Variable, FuzzyExpr);
            Stack.Add(FuzzySet);
          }
          else
          {
            TFuzzyHedge _def_Hedge = default(TFuzzyHedge);

            TBaseFuzzyHedge _def_HedgeOp = default(TBaseFuzzyHedge);

            bool _def_bSkipIt = false;

            bool bHedge =  SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyHedge((FuzzyExpr as Common.IBaseStreamToken).Text, ref _def_Hedge);
            if(Stack.Empty)
             {
              Self.ParseError("EvalFuzzyExpression", SFzyMissingOperand, new object[] { (FuzzyExpr as Common.IBaseStreamToken).ToString() });
            }
            if(bHedge)
             {
              IFuzzySet FuzzySet = Stack.Pop() as IFuzzySet;
              if(FuzzySet.Defined)
               {
                // Named like every anonymous set in the interface model, e.g. "FuzzySet7"; the
                // copy keeps the original term unchanged when Hedge modifies it.
                IFuzzySet TmpSet = Variable.Add(Self.GetUniqueName()) as IFuzzySet;
                ((Common.ICloneable)TmpSet).Assign(FuzzySet);
                FuzzySet = TmpSet;
              }
              FuzzySet.Hedge(_def_Hedge);
              Stack.Add(FuzzySet);
            }
            else if(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyHedgeOperator((FuzzyExpr as Common.IBaseStreamToken).Text, ref _def_HedgeOp, ref _def_bSkipIt))
             {
              IFuzzySet PrevSet = Stack.Pop() as IFuzzySet;
              if(Stack.Empty)
               {
                Self.ParseError("EvalFuzzyExpression", SFzyMissingOperand, new object[] { (FuzzyExpr as Common.IBaseStreamToken).ToString() });
              }
              IFuzzySet FuzzySet = Stack.Pop() as IFuzzySet;
              if(FuzzySet.Defined)
               {
                IFuzzySet TmpSet = Variable.Add(Self.GetUniqueName()) as IFuzzySet;
                ((Common.ICloneable)TmpSet).Assign(FuzzySet);
                FuzzySet = TmpSet;
              }
              FuzzySet.Hedge(_def_HedgeOp, PrevSet.MeanOfMaxima(), _def_bSkipIt);
              Stack.Add(FuzzySet);
            }
            else
             {
              bool _def_Or = false;
            
              TFuzzyOperation _def_FOp = default(TFuzzyOperation);

              SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyKeyword((FuzzyExpr as Common.IBaseStreamToken).Text, ref _def_Or, ref _def_FOp);
              IFuzzySet PrevSet = Stack.Pop() as IFuzzySet;
              if(Stack.Empty)
               {
                Self.ParseError("EvalFuzzyExpression", SFzyMissingOperand, new object[] { (FuzzyExpr as Common.IBaseStreamToken).ToString() });
              }
              IFuzzySet FuzzySet = Stack.Pop() as IFuzzySet;
              if(_def_Or)
                FuzzySet = FuzzySet.Union(PrevSet, _def_FOp);
              else
                FuzzySet = FuzzySet.Intersection(PrevSet, _def_FOp);
              Stack.Add(FuzzySet);
            }
          }
        } // end for
      }
      // As in the class version, a leftover set below the result means an operand had no operator;
      // the error names the result set.
      LFuzzySet1 = (IFuzzySet)(Stack.Pop() as IFuzzySet);
      if(!Stack.Empty)
        Self.ParseError("EvalFuzzyExpression", SFzyUnexpectedToken, new object[] { LFuzzySet1.Name });

      return LFuzzySet1;
    } // end try
    finally
    {
      Stack.Free();
    } // end try
  }
  
  #endregion
  /// <summary>
  /// Adds each element of List to FuzzySet as an (X, Y) point and returns the same FuzzySet. Every
  /// element must be a list token holding exactly two numeric tokens; for the token list ((0 0) (5
  /// 1) (10 0)) three points are added: (0,0), (5,1) and (10,0). An empty List adds nothing.
  /// </summary>
  protected internal TFuzzySet ConvertListToValues(TFuzzySet FuzzySet, IFuzzyStreamTokenList List)
  {
    TFuzzySet _convertListToValues_result = FuzzySet;
    {
      int this_idx = 0;
      for (int this_stop = ((Common.IBaseStreamTokenList)List).ValueCount - 1; this_idx <= this_stop; this_idx++)
      {
        // A non-list element or a list with any count other than two is reported before its
        // contents are read.
        if((List[this_idx] as Common.IBaseStreamToken).DataType != TokenList || ((Common.IBaseStreamTokenList)List[this_idx].List).ValueCount != 2)
         {
          ParseError("ConvertListToValues", SFzyInvalidValuePair, new object[] { (List[this_idx] as Common.IBaseStreamToken).ToString() });
        }
        // The first value's type is checked first; the second is examined only when the first is
        // numeric, so bNumbers is true only if both are Integer or Float.
        int t__ = ((Common.IBaseStreamToken)List[this_idx].List[0]).DataType;
        bool bNumbers = t__ >= TokenInteger && t__ <= TokenFloat;
        if(bNumbers)
         {
          int t2__ = ((Common.IBaseStreamToken)List[this_idx].List[1]).DataType;
          bNumbers = t2__ >= TokenInteger && t2__ <= TokenFloat;
        }
        if(!bNumbers)
          ParseError("ConvertListToValues", SFzyExpectedNumber);
        // Both token kinds expose their value through Number, so integers and floats are stored
        // alike.
        FuzzySet.Values.Add(((Common.IBaseStreamToken)List[this_idx].List[0]).Number, ((Common.IBaseStreamToken)List[this_idx].List[1]).Number);
      } // end for
    }
    return _convertListToValues_result;
  } // end function ConvertListToValues
  
  /// <summary>
  /// Interface-model twin of the method above; points go in through IFuzzySet.Add instead of a
  /// Values collection.
  /// </summary>
  protected internal IFuzzySet ConvertListToValues(IFuzzySet FuzzySet, IFuzzyStreamTokenList List)
  {
    IFuzzySet _convertListToValues_result1 = FuzzySet;
    {
      int this_idx = 0;
      for (int this_stop = ((Common.IBaseStreamTokenList)List).ValueCount - 1; this_idx <= this_stop; this_idx++)
      {
        if((List[this_idx] as Common.IBaseStreamToken).DataType != TokenList || ((Common.IBaseStreamTokenList)List[this_idx].List).ValueCount != 2)
         {
          ParseError("ConvertListToValues", SFzyInvalidValuePair, new object[] { (List[this_idx] as Common.IBaseStreamToken).ToString() });
        }
        int t__ = ((Common.IBaseStreamToken)List[this_idx].List[0]).DataType;
        bool bNumbers = t__ >= TokenInteger && t__ <= TokenFloat;
        if(bNumbers)
         {
          int t2__ = ((Common.IBaseStreamToken)List[this_idx].List[1]).DataType;
          bNumbers = t2__ >= TokenInteger && t2__ <= TokenFloat;
        }
        if(!bNumbers)
          ParseError("ConvertListToValues", SFzyExpectedNumber);
        FuzzySet.Add(((Common.IBaseStreamToken)List[this_idx].List[0]).Number, ((Common.IBaseStreamToken)List[this_idx].List[1]).Number);
      } // end for
    }
    return _convertListToValues_result1;
  } // end function ConvertListToValues
  
  /// <summary>
  /// Turns one operand token into a set of Variable. Numbers become one-point sets, strings are
  /// looked up through FuzzyLogic.Variables and evaluated again, lists become either value-pair
  /// sets or function sets, set tokens are used as carried, and names resolve to existing terms.
  /// New sets created here are marked undefined so the postfix evaluator may hedge them in place.
  /// </summary>
  protected internal TFuzzySet EvalFuzzyExpression(TFuzzyVariable Variable, IFuzzyStreamToken Term)
  {
    TFuzzySet Result = null;
    int idx;
    if(Variable == null)
      ParseError("EvalFuzzyExpression", SFzyUndefinedVariable);
    // A missing term yields the variable's shared empty set named SEmptyFuzzy; it is reused when
    // present, so repeated empty evaluations add at most one item.
    if(Term == null)
     {
      idx = Variable.Items.IndexOf(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SEmptyFuzzy);
      if(idx > -1)
        Result = Variable.Items[idx];
      else
        Result = Variable.Items.Add(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SEmptyFuzzy);
    }
    else
    {
      switch(((Common.IBaseStreamToken)Term).DataType)
      {
        // A number n becomes a triangle with all three corners at n, a single spike: the token 5
        // gives a set named "5" with corners (5, 5, 5). Expression keeps the token text so
        // PrettyPrint can write the term back as that number.
        case TokenInteger:
        case TokenFloat:
          Result = Variable.Items.Add(((Common.IBaseStreamToken)Term).ToString()) as TFuzzySet;
          Result.Defined = false;
          Result.CreateTriangleFunctionValues(((Common.IBaseStreamToken)Term).Number, ((Common.IBaseStreamToken)Term).Number, ((Common.IBaseStreamToken)Term).Number);
          Result.Expression = ((Common.IBaseStreamToken)Term).ToString();
          break;
        // The text is looked up in FuzzyLogic.Variables and the result evaluated again against
        // Variable. A defined result is cloned before the rename below so the looked-up term keeps
        // its own name.
        case TokenString:
          Result = EvalFuzzyExpression(Variable, FuzzyLogic.Variables.get_Values(((Common.IBaseStreamToken)Term).Text)) as TFuzzySet;
          if(Result.Defined)
            Result = Result.Clone();
          Result.Name = ((Common.IBaseStreamToken)Term).ToString();
          break;
        // A new undefined item named after the list text receives the contents. An empty list is
        // reported; a list whose first element is itself a list is read as value pairs, otherwise
        // the first element is a function name and the rest its arguments.
        case TokenList:
          Result = Variable.Items.Add(((Common.IBaseStreamToken)Term).ToString()) as TFuzzySet;
          Result.Defined = false;
          if(((Common.IBaseStreamTokenList)Term.List).ValueCount == 0)
           {
            ParseError("EvalFuzzyExpression", SFzyInvalidToken, new object[] { ((Common.IBaseStreamToken)Term).ToString() });
          }
          if(((Common.IBaseStreamToken)Term.List[0]).DataType == TokenList)
          {
            Result = ConvertListToValues(Result, Term.List);
            break;
          }
          else
          {
            // Deleting the name changes Term.List itself, leaving only the arguments: for (tri 1 2
            // 3) the name is "tri" and CalcFuzzyFunction receives [1, 2, 3].
            string sFuncName = (Term.List[0]).ToString();
            ((Common.IBaseStreamTokenList)Term.List).Delete(0);
            Result = CalcFuzzyFunction(Result, sFuncName, Term.List);
            break;
          }
        // A token of this kind already carries a set in ObjValue; it is returned as is, with no
        // copy.
        case TokenFuzzySet:
          Result = (TFuzzySet)Term.ObjValue;
          break;
        // Empty text and the SEmptyFuzzy name both give the shared empty set; any other name must
        // already be a term of Variable.Items, matched by IndexOf, otherwise the token is reported
        // as invalid.
        case TokenKeyword:
        case TokenText:
          if(StrEquals(((Common.IBaseStreamToken)Term).Text, "") || StrEquals(((Common.IBaseStreamToken)Term).Text, SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SEmptyFuzzy))
           {
            idx = Variable.Items.IndexOf(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SEmptyFuzzy);
            if(idx > -1)
              Result = Variable.Items[idx];
            else
              Result = Variable.Items.Add(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SEmptyFuzzy);
            break;
          }
          else
          {
            idx = Variable.Items.IndexOf(((Common.IBaseStreamToken)Term).Text);
            if(idx == -1)
             {
              ParseError("EvalFuzzyExpression", SFzyInvalidToken, new object[] { ((Common.IBaseStreamToken)Term).ToString() });
            }
            Result = Variable.Items[idx];
            break;
          }
        default:
          ParseError("EvalFuzzyExpression", SFzyInvalidToken, new object[] { ((Common.IBaseStreamToken)Term).ToString() });
          break;
      } // end case
    }

    return Result;
  } // end function EvalFuzzyExpression
  
  /// <summary>
  /// Interface-model twin of the operand evaluator. ContainsFuzzySet returning null stands for "not
  /// found", and number sets here get no Expression text. Set tokens carry their set in
  /// FuzzySetIntf rather than ObjValue.
  /// </summary>
  protected internal IFuzzySet EvalFuzzyExpression(IFuzzyVariable Variable, IFuzzyStreamToken Term)
  {
    IFuzzySet Result = null;
    if(Variable == null)
      ParseError("EvalFuzzyExpression", SFzyUndefinedVariable);
    if(Term == null)
     {
      Result = Variable.ContainsFuzzySet(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SEmptyFuzzy);
      if(Result == null)
        Result = Variable.Add(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SEmptyFuzzy);
    }
    else
    {
      switch(((Common.IBaseStreamToken)Term).DataType)
      {
        case TokenInteger:
        case TokenFloat:
          Result = Variable.Add(((Common.IBaseStreamToken)Term).ToString()) as IFuzzySet;
          Result.Defined = false;
          Result.CreateTriangleFunctionValues(((Common.IBaseStreamToken)Term).Number, ((Common.IBaseStreamToken)Term).Number, ((Common.IBaseStreamToken)Term).Number);
          break;
        case TokenString:
          // Same lookup and recursive evaluation as the class version, with the clone made through
          // Common.ICloneable.
          Result = EvalFuzzyExpression(Variable, FuzzyLogic.Variables.get_Values(((Common.IBaseStreamToken)Term).Text)) as IFuzzySet;
          if(Result.Defined)
            Result = (IFuzzySet)((Common.ICloneable)Result).Clone();
          Result.Name = ((Common.IBaseStreamToken)Term).ToString();
          break;
        case TokenList:
          Result = Variable.Add(((Common.IBaseStreamToken)Term).ToString());
          Result.Defined = false;
          if(((Common.IBaseStreamTokenList)Term.List).ValueCount == 0)
           {
            ParseError("EvalFuzzyExpression", SFzyInvalidToken, new object[] { ((Common.IBaseStreamToken)Term).ToString() });
          }
          if(((Common.IBaseStreamToken)Term.List[0]).DataType == TokenList)
          {
            Result = ConvertListToValues(Result, Term.List);
            break;
          }
          else
          {
            string sFuncName = (Term.List[0]).ToString();
            ((Common.IBaseStreamTokenList)Term.List).Delete(0);
            Result = CalcFuzzyFunction(Result, sFuncName, Term.List);
            break;
          }
        // The carried interface set is returned directly, not copied.
        case TokenFuzzySetIntf:
          Result = Term.FuzzySetIntf;
          break;
        case TokenKeyword:
        case TokenText:
          if(StrEquals(((Common.IBaseStreamToken)Term).Text, "") || StrEquals(((Common.IBaseStreamToken)Term).Text, SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SEmptyFuzzy))
           {
            Result = Variable.ContainsFuzzySet(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SEmptyFuzzy);
            if(Result != null)
              break;
            else
            {
              Result = Variable.Add(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SEmptyFuzzy);
              break;
            }
          }
          else
          {
            // A name that matches no set of the variable leaves Result null and is reported as an
            // invalid token.
            Result = Variable.ContainsFuzzySet(((Common.IBaseStreamToken)Term).Text);
            if(Result != null)
              break;
            ParseError("EvalFuzzyExpression", SFzyInvalidToken, new object[] { ((Common.IBaseStreamToken)Term).ToString() });
            break;
          }
        default:
          ParseError("EvalFuzzyExpression", SFzyInvalidToken, new object[] { ((Common.IBaseStreamToken)Term).ToString() });
          break;
      } // end case
    }

    return Result;
  } // end function EvalFuzzyExpression
  
  /// <summary>
  /// Evaluates an infix token list. Its tokens are copied into an interface list, reordered by
  /// HelperFunctions.PostFix with the parenthesis, operand and priority callbacks, and written back
  /// flattened into Expression, so the caller's list holds the postfix form afterwards. An empty
  /// result gives the shared empty set; otherwise the postfix evaluator runs.
  /// </summary>
  protected internal TFuzzySet EvalFuzzyExpression(TFuzzyVariable Variable, IFuzzyStreamTokenList Expression)
  {
    TFuzzySet _evalFuzzyExpression_result2 = null;
    IInterfaceList tmpStack = new TInterfaceList();
    {
      int this_idx = 0;
      for (int this_stop = ((Common.IBaseStreamTokenList)Expression).ValueCount - 1; this_idx <= this_stop; this_idx++)
        tmpStack.Add(Expression[this_idx]);
    }
    // The callbacks define the grammar for PostFix: which tokens open and close groups, which are
    // operands, and the two priorities of each operator.
    tmpStack = HelperFunctions.PostFix(tmpStack, IsOpenParen, IsCloseParen, IsOperand, InStackPriority, IncomingPriority);
    ((Common.IBaseStreamTokenList)Expression).Clear();
    FillExpression(tmpStack, Expression);
    if(((Common.IBaseStreamTokenList)Expression).ValueCount == 0)
     {
      int idx = Variable.Items.IndexOf(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SEmptyFuzzy);
      if(idx > -1)
        _evalFuzzyExpression_result2 = Variable.Items[idx];
      else
        _evalFuzzyExpression_result2 = Variable.Items.Add(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SEmptyFuzzy);
    }
    else
      _evalFuzzyExpression_result2 = EvalPostFixExpression(Variable,this,Expression);
    // The handler receives the postfix text of Expression, not the original infix text, and may
    // replace the result through the ref argument.
    if(get_OnEvalExpression() != null)
      get_OnEvalExpression().Invoke(this, Variable, ((Common.IBaseStreamTokenList)Expression).ToString(), ref _evalFuzzyExpression_result2);
    return _evalFuzzyExpression_result2;
  } // end function EvalFuzzyExpression
  
  /// <summary>
  /// Interface-model twin; the empty case looks up SEmptyFuzzy with ContainsFuzzySet and adds it
  /// only when absent.
  /// </summary>
  protected internal IFuzzySet EvalFuzzyExpression(IFuzzyVariable Variable, IFuzzyStreamTokenList Expression)
  {
    IFuzzySet _evalFuzzyExpression_result3 = null;
    IInterfaceList tmpStack = new TInterfaceList();
    {
      int this_idx = 0;
      for (int this_stop = ((Common.IBaseStreamTokenList)Expression).ValueCount - 1; this_idx <= this_stop; this_idx++)
        tmpStack.Add(Expression[this_idx]);
    }
    tmpStack = HelperFunctions.PostFix(tmpStack, IsOpenParen, IsCloseParen, IsOperand, InStackPriority, IncomingPriority);
    ((Common.IBaseStreamTokenList)Expression).Clear();
    FillExpression(tmpStack, Expression);
    if(((Common.IBaseStreamTokenList)Expression).ValueCount == 0)
     {
      _evalFuzzyExpression_result3 = Variable.ContainsFuzzySet(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SEmptyFuzzy);
      if(_evalFuzzyExpression_result3 == null)
        _evalFuzzyExpression_result3 = Variable.Add(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SEmptyFuzzy);
    }
    else
      _evalFuzzyExpression_result3 = EvalPostFixExpressionIntf(Variable,this,Expression);
    // The interface handler has no sender argument, unlike OnEvalExpression.
    if(get_OnEvalExpressionIntf() != null)
      get_OnEvalExpressionIntf().Invoke(Variable, ((Common.IBaseStreamTokenList)Expression).ToString(), ref _evalFuzzyExpression_result3);
    return _evalFuzzyExpression_result3;
  } // end function EvalFuzzyExpression
  
  /// <summary>
  /// Builds a name from "FuzzySet" and the next id from IFuzzyLogic.GetUniqueID; an id of 7 gives
  /// "FuzzySet7". The interface model needs a name for every set it adds, including anonymous
  /// copies and function results.
  /// </summary>
  protected internal string GetUniqueName()
  {
    string _getUniqueName_result = "FuzzySet" + Borland.Vcl.Units.SysUtils.IntToStr(SolriRio.AI.FuzzyLogic.Units.IFuzzyLogic.GetUniqueID());
    return _getUniqueName_result;
  } // end function GetUniqueName
  
  /// <summary>
  /// Priority of a token as it arrives for PostFix: 0 for an open parenthesis, 1 for a hedge, and
  /// the in-stack value for everything else. Only these two kinds differ from InStackPriority: "("
  /// is 0 arriving but 4 once stacked, a hedge 1 arriving but 2 stacked.
  /// </summary>
  protected internal int IncomingPriority([Borland.Delphi.IInterface] object Value)
  {
    int _incomingPriority_result;

    string sToken = ((Common.IBaseStreamToken)(IFuzzyStreamToken)Value).Text;
    if (this.IsOpenParen(Value))
      _incomingPriority_result = 0;
    else if (SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyHedge(sToken))
      _incomingPriority_result = 1;
    else
      _incomingPriority_result = this.InStackPriority(Value);
    return _incomingPriority_result;
  } // end function IncomingPriority
  
  /// <summary>
  /// Priority of a token already on the PostFix stack: open parenthesis 4, keyword or hedge
  /// operator 3, hedge 2, anything else 1. The keyword test comes first, so a text recognised both
  /// as keyword and hedge gets 3.
  /// </summary>
  protected internal int InStackPriority([Borland.Delphi.IInterface] object Value)
  {
    int _inStackPriority_result;

    bool _def_Or = false;
    
    TFuzzyOperation _def_Op = default(TFuzzyOperation);

    string sToken = ((Common.IBaseStreamToken)(IFuzzyStreamToken)Value).Text;
    if (this.IsOpenParen(Value))
      _inStackPriority_result = 4;
    else if (SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyKeyword(sToken, ref _def_Or, ref _def_Op) || SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyHedgeOperator(sToken))
      _inStackPriority_result = 3;
    else if (SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyHedge(sToken))
      _inStackPriority_result = 2;
    else
      _inStackPriority_result = 1;
    return _inStackPriority_result;
  } // end function InStackPriority
  
  /// <summary>
  /// Recognised by text, not by DataType. A value that is not an IFuzzyStreamToken, such as a
  /// nested list, gives false instead of failing.
  /// </summary>
  protected internal bool IsCloseParen([Borland.Delphi.IInterface] object Value)
  {
    bool _isCloseParen_result;

    IFuzzyStreamToken Token = Value as IFuzzyStreamToken;
    _isCloseParen_result = Token != null && StrEquals(((Common.IBaseStreamToken)Token).Text, SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.RightFuzzyParentheses);
    return _isCloseParen_result;
  } // end function IsCloseParen
  
  protected internal bool IsOpenParen([Borland.Delphi.IInterface] object Value)
  {
    bool _IsOpenParen_result;

    IFuzzyStreamToken Token = Value as IFuzzyStreamToken;
    _IsOpenParen_result = Token != null && StrEquals(((Common.IBaseStreamToken)Token).Text, SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.LeftFuzzyParentheses);
    return _IsOpenParen_result;
  } // end function IsOpenParen
  
  /// <summary>
  /// String, list and set tokens are operands whatever their text. Every other token, numbers and
  /// plain names included, is an operand unless its text is a keyword, hedge operator, parenthesis
  /// or hedge. Value is cast directly, so anything that is not an IFuzzyStreamToken raises an
  /// exception here.
  /// </summary>
  protected internal bool IsOperand([Borland.Delphi.IInterface] object Value)
  {
    bool _def_Or = false;
    
    TFuzzyOperation _def_Op = default(TFuzzyOperation);

    string sToken;
    int DataType = ((Common.IBaseStreamToken)(IFuzzyStreamToken)Value).DataType;
    bool _isOperand_result = DataType == TokenString || DataType == TokenList || DataType == TokenFuzzySetIntf || DataType == TokenFuzzySet;
    if (!_isOperand_result)
    {
      sToken = ((Common.IBaseStreamToken)(IFuzzyStreamToken)Value).Text;
      _isOperand_result = !SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyKeyword(sToken, ref _def_Or, ref _def_Op) && 
        !SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyHedgeOperator(sToken) && 
        !this.IsOpenParen(Value) && 
        !this.IsCloseParen(Value) && 
          !SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyHedge(sToken);
    }

    return _isOperand_result;
  } // end function IsOperand
  
  /// <summary>
  /// Every string entry point wraps its text stream through this method, so a subclass can supply a
  /// different token stream type for all of them.
  /// </summary>
  protected internal virtual TFuzzyLogicTokenStream CreateStream(TStream Stream)
  {
    TFuzzyLogicTokenStream _def_CreateStream_result = new TFuzzyLogicTokenStream(Stream);
    return _def_CreateStream_result;
  } // end function CreateStream
  
  /// <summary>
  /// Reads top-level forms from Stream until it ends; each must start with a left parenthesis. The
  /// token is put back so the variable parser reads the whole header itself, and the kind of
  /// FuzzyLogic chooses the interface or class parser.
  /// </summary>
  protected internal void ParseFuzzyLogic()
  {
    while (!((TGBufferStream)this.Stream).IsEof())
    {
      IFuzzyStreamToken NextToken = this.Stream.NextToken();
      // The token read when the stream reaches its end is dropped without being checked.
      if(((TGBufferStream)this.Stream).IsEof())
        break;
      switch(((Common.IBaseStreamToken)NextToken).DataType)
      {
        case TokenLeftParen:
          Stream.PutBackToken(NextToken);
          if(FuzzyLogic is TIFuzzyLogic)
            ParseFuzzyVariableIntf();
          else
            ParseFuzzyVariable();
          break;
        default:
          ParseError("ParseFuzzyLogic", SFzyUnexpectedToken, new object[] { ((Common.IBaseStreamToken)NextToken).ToString() });
          break;
      } // end case
    }
  } // end procedure ParseFuzzyLogic
  
  /// <summary>
  /// Entry point for a whole definition text. FuzzyLogic must be set first; the previous stream is
  /// restored after parsing so a call made while another parse is running leaves that parse's
  /// stream in place.
  /// </summary>
  protected internal override void ParseFuzzyLogic(string AString)
  {
    if(FuzzyLogic == null)
      throw new EFzyParseException(Borland.Delphi.Units.System.LoadResString(typeof(Units.FuzzyConsts), SFuzzyLogicNotSet));
    TFuzzyLogicTokenStream Saved = Stream;
    Stream = CreateStream(new Common.TRSStringStream(AString));
    try
    {
      ParseFuzzyLogic();
    } // end try
    finally
    {
      (Stream as TStream).Free();
      Stream = Saved;
    } // end try
  } // end procedure ParseFuzzyLogic
  
  /// <summary>
  /// Reads "(term Name ["comment"] values)" and returns the new set. For "(term warm (tri 15 20
  /// 25))", ParseHeader consumes "(", "term" and "warm"; the next "(" is not text, so the comment
  /// is "" and that token comes back. It is put back for ParseFuzzyValues, which reads the
  /// function; the final ")" must close the term.
  /// </summary>
  protected internal virtual TFuzzySet ParseFuzzySet(TFuzzyVariable Variable)
  {
    TFuzzySet _parseFuzzySet_result = null;
    IFuzzyStreamToken Token;
    string Name = null;
    string Comment = null;
    Token = ParseHeader(ref Name, ref Comment, true, "term", "ParseFuzzySet", SFzyExpectedFuzzySet);
    Stream.PutBackToken(Token);
    _parseFuzzySet_result = ParseFuzzyValues(Variable);
    _parseFuzzySet_result.Name = Name;
    // Clearing Expression makes PrettyPrint write a named term from its shape or points rather
    // than from an expression text left by evaluation.
    _parseFuzzySet_result.Expression = "";
    _parseFuzzySet_result.Comment = Comment;
    Token = Stream.NextToken();
    if(((Common.IBaseStreamToken)Token).DataType != TokenRightParen)
      ParseError("ParseFuzzySet", SFzyMissingCloseParens);
    // The handler fires only after the closing parenthesis has been checked.
    if(get_OnParseFuzzySet() != null)
      get_OnParseFuzzySet().Invoke(this, _parseFuzzySet_result);
    return _parseFuzzySet_result;
  } // end function ParseFuzzySet
  
  /// <summary>
  /// Interface-model twin of the term parser; Expression is not reset here, and the handler
  /// receives the variable along with the new set.
  /// </summary>
  protected internal virtual IFuzzySet ParseFuzzySet(IFuzzyVariable Variable)
  {
    IFuzzySet _parseFuzzySet_result1 = null;
    IFuzzyStreamToken Token;
    string Name = null;
    string Comment = null;
    Token = ParseHeader(ref Name, ref Comment, true, "term", "ParseFuzzySet", SFzyExpectedFuzzySet);

    Stream.PutBackToken(Token);
    _parseFuzzySet_result1 = ParseFuzzyValues(Variable);
    _parseFuzzySet_result1.Name = Name;
    _parseFuzzySet_result1.Comment = Comment;
    Token = Stream.NextToken();
    if(((Common.IBaseStreamToken)Token).DataType != TokenRightParen)
      ParseError("ParseFuzzySet", SFzyMissingCloseParens);
    if(get_OnParseFuzzySetIntf() != null)
      get_OnParseFuzzySetIntf().Invoke(Variable, _parseFuzzySet_result1);
    return _parseFuzzySet_result1;
  } // end function ParseFuzzySet
  
  /// <summary>
  /// Reads "(deffuzzy Name ["comment"] clause...)" where each clause is "(range min max)", "(units
  /// u)" or "(values term...)". Token holds the "(" of the current clause and Key its keyword;
  /// every clause must end with ")", after which the loop reads either the next clause's "(" or the
  /// ")" that ends the definition.
  /// </summary>
  protected internal virtual TFuzzyVariable ParseFuzzyVariable()
  {
    TFuzzyVariable _parseFuzzyVariable_result = null;
    IFuzzyStreamToken Token;
    TFuzzySet FuzzySet = default(TFuzzySet);
    IFuzzyStreamToken Key = default(IFuzzyStreamToken);
    string Name = null;
    string Comment = null;
    Token = ParseHeader(ref Name, ref Comment, true, "deffuzzy", "ParseFuzzyVariable", SFzyExpectedFuzzyDefinition);
    // The variable is added to a TFuzzyLogic collection, so any other kind of FuzzyLogic is
    // refused before anything is created.
    if(!(FuzzyLogic is TFuzzyLogic))
      throw new EFzyParseException(Borland.Delphi.Units.System.LoadResString(typeof(Units.FuzzyConsts), SFuzzyLogicNotTFuzzyLogic));
    ((TFuzzyLogic)FuzzyLogic).Items.BeginUpdate();
    _parseFuzzyVariable_result = (((TFuzzyLogic)FuzzyLogic)).Items.Add() as TFuzzyVariable;
    try
    {
      // With AutoTerms the new variable is detached from its collection and its existing terms are
      // cleared; the finally block attaches it to FuzzyLogic's Items again.
      if(this.FuzzyLogic.AutoTerms)
      {
        _parseFuzzyVariable_result.Collection = null;
        _parseFuzzyVariable_result.Items.Clear();
      }
      _parseFuzzyVariable_result.Name = Name;
      _parseFuzzyVariable_result.Comment = Comment;
      for(; ((Common.IBaseStreamToken)Token).DataType != TokenRightParen; Token = this.Stream.NextToken())
      {
        Key = this.Stream.NextToken();
        if(((Common.IBaseStreamToken)Token).DataType != TokenLeftParen)
          ParseError("ParseFuzzyVariable", SFzyMissingOpenParens);
        if(((Common.IBaseStreamToken)Key).DataType != TokenKeyword)
          ParseError("ParseFuzzyVariable", SFzyExpectedKeyword, new object[] { "range, units, or values" });
        // For "(range 0 100)" Token becomes 0 and Key 100, giving Minimum 0 and Maximum 100; the
        // next token must be the clause's ")".
        if(StrEquals(((Common.IBaseStreamToken)Key).Text, "range"))
         {
          Token = Stream.NextToken();
          switch(((Common.IBaseStreamToken)Token).DataType)
          {
            case TokenInteger:
            case TokenFloat:
              break;
            default:
              ParseError("ParseFuzzyVariable", SFzyExpectedNumber);
              break;
          }
          Key = Stream.NextToken();
          switch(((Common.IBaseStreamToken)Key).DataType)
          {
            case TokenInteger:
            case TokenFloat:
              break;
            default:
              ParseError("ParseFuzzyVariable", SFzyExpectedNumber);
              break;
          }
          _parseFuzzyVariable_result.Minimum = ((Common.IBaseStreamToken)Token).Number;
          _parseFuzzyVariable_result.Maximum = ((Common.IBaseStreamToken)Key).Number;
          Token = Stream.NextToken();
        }
        else if(StrEquals(((Common.IBaseStreamToken)Key).Text, "units"))
         {
          Token = Stream.NextToken();
          // Any single token is accepted as the units, taken through its ToString.
          _parseFuzzyVariable_result.Units = (Token).ToString();
          Token = Stream.NextToken();
        }
        else if(StrEquals(((Common.IBaseStreamToken)Key).Text, "values"))
         {
          // Terms are read until the ")" of the values clause. Setting Defined on each marks it as
          // a named term, which the postfix evaluator copies instead of hedging in place.
          Token = Stream.NextToken();
          while(((Common.IBaseStreamToken)Token).DataType != TokenRightParen)
          {
            Stream.PutBackToken(Token);
            FuzzySet = ParseFuzzySet(_parseFuzzyVariable_result);
            FuzzySet.Defined = true;
            Token = Stream.NextToken();
          } // end while
        }
        else
          ParseError("ParseFuzzyVariable", SFzyExpectedKeyword, new object[] { "range, units, or values" });
        // For "values" the token checked here is the ")" that stopped the term loop, so no further
        // read is needed.
        if(((Common.IBaseStreamToken)Token).DataType != TokenRightParen)
          ParseError("ParseFuzzyVariable", SFzyMissingCloseParens);
      } // end for
    } // end try
    finally
    {
      // Runs even after a parse error, so BeginUpdate is always paired with EndUpdate and an
      // AutoTerms variable is always attached again.
      if(this.FuzzyLogic.AutoTerms)
        _parseFuzzyVariable_result.Collection = ((TFuzzyLogic)FuzzyLogic).Items;
      
      ((TFuzzyLogic)FuzzyLogic).Items.EndUpdate();
    }
    if(get_OnParseFuzzyVariable() != null)
      get_OnParseFuzzyVariable().Invoke(this, _parseFuzzyVariable_result);
    return _parseFuzzyVariable_result;
  } // end function ParseFuzzyVariable
  
  /// <summary>
  /// Interface-model twin of the deffuzzy parser. The variable is built with
  /// ItemClass.CreateInstance and given this parser, and it is put into FuzzyLogic's Items under
  /// its name only after the closing parenthesis of the whole definition has been reached.
  /// </summary>
  protected internal virtual IFuzzyVariable ParseFuzzyVariableIntf()
  {
    IFuzzyVariable _parseFuzzyVariableIntf_result = null;
    IFuzzyStreamToken Token1;
    IFuzzyStreamToken Key = default(IFuzzyStreamToken);
    IFuzzySet FuzzySet = default(IFuzzySet);
    string Name = null;
    string Comment = null;
    Token1 = ParseHeader(ref Name, ref Comment, true, "deffuzzy", "ParseFuzzyVariable", SFzyExpectedFuzzyDefinition);
    if(!(FuzzyLogic is TIFuzzyLogic))
      throw new EFzyParseException(Borland.Delphi.Units.System.LoadResString(typeof(Units.FuzzyConsts), SFuzzyLogicNotTIFuzzyLogic));
    // The created instance is cast to TIFuzzyVariable; the properties set below come from that
    // type.
    _parseFuzzyVariableIntf_result = ((TIFuzzyLogic)FuzzyLogic).ItemClass.CreateInstance(Name) as TIFuzzyVariable;
    _parseFuzzyVariableIntf_result.Comment = Comment;
    _parseFuzzyVariableIntf_result.Parser = this;
    for(; ((Common.IBaseStreamToken)Token1).DataType != TokenRightParen; Token1 = this.Stream.NextToken())
    {
      Key = this.Stream.NextToken();
      if(((Common.IBaseStreamToken)Token1).DataType != TokenLeftParen)
        ParseError("ParseFuzzyVariable", SFzyMissingOpenParens);
      if(((Common.IBaseStreamToken)Key).DataType != TokenKeyword)
        ParseError("ParseFuzzyVariable", SFzyExpectedKeyword, new object[] { "range, units, or values" });
      if(StrEquals(((Common.IBaseStreamToken)Key).Text, "range"))
       {
        Token1 = Stream.NextToken();
        switch(((Common.IBaseStreamToken)Token1).DataType)
        {
          case TokenInteger:
          case TokenFloat:
            break;
          default:
            ParseError("ParseFuzzyVariable", SFzyExpectedNumber);
            break;
        }
        Key = Stream.NextToken();
        switch(((Common.IBaseStreamToken)Key).DataType)
        {
          case TokenInteger:
          case TokenFloat:
            break;
          default:
            ParseError("ParseFuzzyVariable", SFzyExpectedNumber);
            break;
        }
        _parseFuzzyVariableIntf_result.Minimum = ((Common.IBaseStreamToken)Token1).Number;
        _parseFuzzyVariableIntf_result.Maximum = ((Common.IBaseStreamToken)Key).Number;
        Token1 = Stream.NextToken();
      }
      else if(StrEquals(((Common.IBaseStreamToken)Key).Text, "units"))
       {
        Token1 = Stream.NextToken();
        _parseFuzzyVariableIntf_result.Units = Token1.ToString();
        Token1 = Stream.NextToken();
      }
      else if(StrEquals(((Common.IBaseStreamToken)Key).Text, "values"))
       {
        Token1 = Stream.NextToken();
        while(((Common.IBaseStreamToken)Token1).DataType != TokenRightParen)
        {
          Stream.PutBackToken(Token1);
          // Sets of the interface variable are added by name, so each parsed term is created under
          // a unique name and renamed by ParseFuzzySet.
          FuzzySet = ParseFuzzySet(_parseFuzzyVariableIntf_result);
          FuzzySet.Defined = true;
          Token1 = Stream.NextToken();
        } // end while
      }
      else
        ParseError("ParseFuzzyVariable", SFzyExpectedKeyword, new object[] { "range, units, or values" });
      if(((Common.IBaseStreamToken)Token1).DataType != TokenRightParen)
        ParseError("ParseFuzzyVariable", SFzyMissingCloseParens);
    } // end for
    ((TIFuzzyLogic)FuzzyLogic).Items.Put(Name, _parseFuzzyVariableIntf_result);
    if(get_OnParseFuzzyVariableIntf() != null)
      get_OnParseFuzzyVariableIntf().Invoke(_parseFuzzyVariableIntf_result);
    return _parseFuzzyVariableIntf_result;
  } // end function ParseFuzzyVariable
  
  /// <summary>
  /// Reads "(name args...)" and builds the set with CalcFuzzyFunction into a new unnamed item of
  /// Variable.Items. For "(tri 15 20 25)" the name is "tri" and the arguments are [15, 20, 25];
  /// ParseTokenList stops at ")" without consuming it, so the explicit read afterwards consumes it.
  /// </summary>
  protected internal virtual TFuzzySet ParseFuzzyFunction(TFuzzyVariable Variable)
  {
    TFuzzySet _def_CalcFuzzyFunction_result;
    IFuzzyStreamToken Token;
    Token = Stream.NextToken();
    if(((Common.IBaseStreamToken)Token).DataType != TokenLeftParen)
      ParseError("ParseFuzzyFunction", SFzyMissingOpenParens);
    Token = Stream.NextToken();
    if(((Common.IBaseStreamToken)Token).DataType != TokenKeyword)
      ParseError("ParseFuzzyFunction", SFzyMissingName);
    string sFuncName = (Token as Common.IBaseStreamToken).Text;
    IFuzzyStreamTokenList _def_ExprList = ParseTokenList();
    _def_CalcFuzzyFunction_result = CalcFuzzyFunction(Variable.Items.Add() as TFuzzySet, sFuncName, _def_ExprList);
    Stream.NextToken(); // parse close paren
    return _def_CalcFuzzyFunction_result;
  } // end function ParseFuzzyFunction
  
  /// <summary>
  /// Interface-model twin; the target set is added under a unique name because the interface
  /// variable requires one.
  /// </summary>
  protected internal virtual IFuzzySet ParseFuzzyFunction(IFuzzyVariable Variable)
  {
    IFuzzySet _def_CalcFuzzyFunction_result1;
    IFuzzyStreamToken Token1;
    Token1 = Stream.NextToken();
    if(((Common.IBaseStreamToken)Token1).DataType != TokenLeftParen)
      ParseError("ParseFuzzyFunction", SFzyMissingOpenParens);
    Token1 = Stream.NextToken();
    if(((Common.IBaseStreamToken)Token1).DataType != TokenKeyword)
      ParseError("ParseFuzzyFunction", SFzyMissingName);
    string sFuncName = (Token1 as Common.IBaseStreamToken).Text;
    IFuzzyStreamTokenList _def_ExprList = ParseTokenList();
    _def_CalcFuzzyFunction_result1 = CalcFuzzyFunction(Variable.Add(GetUniqueName()) as IFuzzySet, sFuncName, _def_ExprList);
    Stream.NextToken(); // parse close paren
    return _def_CalcFuzzyFunction_result1;
  } // end function ParseFuzzyFunction
  
  /// <summary>
  /// Chooses among the three forms a term's values can take by looking ahead: "((x y) ...)" is a
  /// point list, "(name ...)" a function, and anything else a sequence of atoms read as an
  /// expression up to the term's ")". For "(term hot very warm)" the atoms "very" and "warm" form
  /// the expression and the ")" stays for ParseFuzzySet.
  /// </summary>
  protected internal virtual TFuzzySet ParseFuzzyValues(TFuzzyVariable Variable)
  {
    TFuzzySet _parseFuzzyValues_result;
    IFuzzyStreamToken Token;
    Token = Stream.NextToken();
    if(((Common.IBaseStreamToken)Token).DataType == TokenLeftParen) // parse (
     {
      IFuzzyStreamToken ParseAhead;
      ParseAhead = Stream.NextToken();// parse ahead
      // Both tokens are put back with Token last, so the chosen parser reads the "(" again first,
      // followed by the look-ahead token.
      Stream.PutBackToken(ParseAhead);
      Stream.PutBackToken(Token);
      if(((Common.IBaseStreamToken)ParseAhead).DataType == TokenLeftParen) // is it (x y)
      {
        _parseFuzzyValues_result = ParseFuzzyValuePairs(Variable);
      }
      else
      {
        _parseFuzzyValues_result = ParseFuzzyFunction(Variable);
      }
    }
    else // parse the atom(s)
    {
      Stream.PutBackToken(Token);
      IFuzzyStreamTokenList _ExprList = ParseTokenList();
      _parseFuzzyValues_result = EvalFuzzyExpression(Variable, _ExprList);
    }
    return _parseFuzzyValues_result;
  } // end function ParseFuzzyValues

  /// <summary>
  /// Interface-model twin of the value-form dispatcher, with the same look-ahead and put-back
  /// order.
  /// </summary>
  protected internal virtual IFuzzySet ParseFuzzyValues(IFuzzyVariable Variable)
  {
    IFuzzySet _parseFuzzyValues_result1;
    IFuzzyStreamToken Token1;
    Token1 = Stream.NextToken();
    if(((Common.IBaseStreamToken)Token1).DataType == TokenLeftParen)
     {
      IFuzzyStreamToken ParseAhead1;
      ParseAhead1 = Stream.NextToken();
      Stream.PutBackToken(ParseAhead1);
      Stream.PutBackToken(Token1);
      if(((Common.IBaseStreamToken)ParseAhead1).DataType == TokenLeftParen)
      {
        _parseFuzzyValues_result1 = ParseFuzzyValuePairs(Variable);
      }
      else
      {
        _parseFuzzyValues_result1 = ParseFuzzyFunction(Variable);
      }
    }
    else
    {
      Stream.PutBackToken(Token1);
      IFuzzyStreamTokenList _ExprList1 = ParseTokenList();
      _parseFuzzyValues_result1 = EvalFuzzyExpression(Variable, _ExprList1);
    }
    return _parseFuzzyValues_result1;
  } // end function ParseFuzzyValues
  
  /// <summary>
  /// Reads "((x y) (x y) ...)" into a new item of Variable.Items. For "((0 0) (20 1) (40 0))" three
  /// points are added. Each pair must hold two numbers; the ")" after a pair is consumed without
  /// being checked, and the list ends at the first token that is not "(", which must be ")".
  /// </summary>
  protected internal virtual TFuzzySet ParseFuzzyValuePairs(TFuzzyVariable Variable)
  {
    TFuzzySet _parseFuzzyValuePairs_result;
    TFuzzySet FuzzySet = Variable.Items.Add() as TFuzzySet;
    try
    {
      IFuzzyStreamToken Token;
      Token = Stream.NextToken();
      if(((Common.IBaseStreamToken)Token).DataType != TokenLeftParen)
      {
        ParseError("ParseFuzzyValuePairs", SFzyMissingOpenParens);
      }
      Token = Stream.NextToken();
      while(((Common.IBaseStreamToken)Token).DataType == TokenLeftParen)
      {
        Token = Stream.NextToken();
        switch(((Common.IBaseStreamToken)Token).DataType)
        {
          case TokenInteger:
          case TokenFloat:
            break;
          default:
            ParseError("ParseFuzzyValuePairs", SFzyExpectedNumber);
            break;
        }
        IFuzzyStreamToken Value = Stream.NextToken();
        switch(((Common.IBaseStreamToken)Value).DataType)
        {
          case TokenInteger:
          case TokenFloat:
            break;
          default:
            ParseError("ParseFuzzyValuePairs", SFzyExpectedNumber);
            break;
        }
        FuzzySet.Values.Add(((Common.IBaseStreamToken)Token).Number, ((Common.IBaseStreamToken)Value).Number);
        Stream.NextToken(); // get the )
        Token = Stream.NextToken();
      } // end while
      if(((Common.IBaseStreamToken)Token).DataType != TokenRightParen)
        ParseError("ParseFuzzyValuePairs", SFzyMissingCloseParens);
    } // end try
    catch(System.Exception)
    {
      FuzzySet.Free();
      FuzzySet = null;
      throw;
    } // end try
    _parseFuzzyValuePairs_result = FuzzySet;
    return _parseFuzzyValuePairs_result;
  } // end function ParseFuzzyValuePairs
  
  /// <summary>
  /// Interface-model twin of the point-list parser; the set is added under a unique name and has no
  /// cleanup on failure.
  /// </summary>
  protected internal virtual IFuzzySet ParseFuzzyValuePairs(IFuzzyVariable Variable)
  {
    IFuzzySet _parseFuzzyValuePairs_result1;
    IFuzzyStreamToken Token2;
    IFuzzySet FuzzySet1 = Variable.Add(GetUniqueName()) as IFuzzySet;
    Token2 = Stream.NextToken();
    if(((Common.IBaseStreamToken)Token2).DataType != TokenLeftParen)
    {
      ParseError("ParseFuzzyValuePairs", SFzyMissingOpenParens);
    }
    Token2 = Stream.NextToken();
    while(((Common.IBaseStreamToken)Token2).DataType == TokenLeftParen)
    {
      Token2 = Stream.NextToken();
      switch(((Common.IBaseStreamToken)Token2).DataType)
      {
        case TokenInteger:
        case TokenFloat:
          break;
        default:
          ParseError("ParseFuzzyValuePairs", SFzyExpectedNumber);
          break;
      }
      IFuzzyStreamToken Value1 = Stream.NextToken();
      switch(((Common.IBaseStreamToken)Value1).DataType)
      {
        case TokenInteger:
        case TokenFloat:
          break;
        default:
          ParseError("ParseFuzzyValuePairs", SFzyExpectedNumber);
          break;
      }
      FuzzySet1.Add(((Common.IBaseStreamToken)Token2).Number, ((Common.IBaseStreamToken)Value1).Number);
      Stream.NextToken(); // get the )
      Token2 = Stream.NextToken();
    } // end while
    if(((Common.IBaseStreamToken)Token2).DataType != TokenRightParen)
      ParseError("ParseFuzzyValuePairs", SFzyMissingCloseParens);
    _parseFuzzyValuePairs_result1 = FuzzySet1;
    return _parseFuzzyValuePairs_result1;
  } // end function ParseFuzzyValuePairs

  /// <summary>
  /// Reads "(" HeaderName Name and, when IsCommentable, an optional text token as the comment. It
  /// returns the first token after the header, already read from the stream, which callers put back
  /// or test. When IsCommentable is false the returned token is the name token itself and Comment
  /// is left as passed in.
  /// </summary>
  protected internal virtual IFuzzyStreamToken ParseHeader(ref string Name, ref string Comment, bool IsCommentable, string HeaderName, string FunctionName, string ErrorMsg)
  {
    IFuzzyStreamToken _parseHeader_result;
    IFuzzyStreamToken Token1;
    IFuzzyStreamToken Token2 = default(IFuzzyStreamToken);
    IFuzzyStreamToken Token;
    Token1 = Stream.NextToken();
    Token2 = Stream.NextToken();
    // The opening parenthesis and the exact header keyword, compared case-sensitively, are checked
    // together under the caller's error message.
    if(((Common.IBaseStreamToken)Token1).DataType != TokenLeftParen || ((Common.IBaseStreamToken)Token2).DataType != TokenKeyword || !StrEquals(((Common.IBaseStreamToken)Token2).Text, HeaderName))
      ParseError(FunctionName, ErrorMsg);
    Token = Stream.NextToken();
    if(((Common.IBaseStreamToken)Token).DataType != TokenKeyword)
      ParseError(FunctionName, SFzyMissingName);
    Name = ((Common.IBaseStreamToken)Token).Text;
    if(IsCommentable)
     {
      Token = Stream.NextToken();
      if(((Common.IBaseStreamToken)Token).DataType == TokenText)
       {
        Comment = ((Common.IBaseStreamToken)Token).Text;
        Token = Stream.NextToken();
      }
      else
        Comment = "";
    } // end if IsCommentable
    _parseHeader_result = Token;
    return _parseHeader_result;
  } // end function ParseHeader
  
  /// <summary>
  /// Collects tokens until ")" or an empty token at the end of input, and puts that terminator back
  /// for the caller. A "(" token gets the group that follows it as its List, and the group's ")" is
  /// consumed. "a and (b or c))" gives [a, and, "(" holding [b, or, c]], with the last ")" put
  /// back.
  /// </summary>
  protected internal IFuzzyStreamTokenList ParseTokenList()
  {
    IFuzzyStreamTokenList _def_TokenList_result;
    IFuzzyStreamToken Token;
    _def_TokenList_result = new TFuzzyStreamTokenList();
    Token = Stream.NextToken();
    while(((Common.IBaseStreamToken)Token).DataType != TokenRightParen && ((Common.IBaseStreamToken)Token).DataType != TokenEmpty)
     {
      if(((Common.IBaseStreamToken)Token).DataType == TokenLeftParen) // check for sub exprs.
      {
        Token.List = ParseTokenList();
        Stream.NextToken(); // get the )
      }
      _def_TokenList_result.Add(Token);
      Token = Stream.NextToken();
    } // end while
    Stream.PutBackToken(Token);
    return _def_TokenList_result;
  } // end function ParseTokenList
  
  /// <summary>
  /// Backed by FStream, the stream every parse method reads from; string entry points replace it
  /// for the length of one call and then restore it.
  /// </summary>
  protected internal TFuzzyLogicTokenStream Stream
  {
    get
    {
      TFuzzyLogicTokenStream Result;
      Result = FStream;
      return Result;
    } // end Get
    set
    {
      FStream = value;
    } // end Set
  } // end property Stream

  /// <summary>
  /// While a stream is in place the text being parsed comes from it; otherwise the base class
  /// answers.
  /// </summary>
  protected internal override string GetParsedText()
  {
    string _getParsedText_result;
    if(Stream == null)
      _getParsedText_result = base.GetParsedText();
    else
      _getParsedText_result = Stream.ToString();
    return _getParsedText_result;
  } // end function GetParsedText
  
  /// <summary>
  /// Reports the line of the token currently being read, falling back to the base class when there
  /// is no stream or no current token yet.
  /// </summary>
  protected internal override int GetLineNumber()
  {
    int _getLineNumber_result;
    if(Stream == null || Stream.CurrentToken == null)
      _getLineNumber_result = base.GetLineNumber();
    else
      _getLineNumber_result = ((Common.IBaseStreamToken)Stream.CurrentToken).LineNumber;
    return _getLineNumber_result;
  } // end function GetLineNumber
  
  /// <summary>
  /// Disposed_ makes a second call do nothing; the current FStream is freed before the base class
  /// is disposed.
  /// </summary>
  public virtual void Dispose()
  {
    
    if(!(Disposed_))
     {
      (FStream as TStream).Free();
      base.Dispose();
      Disposed_ = true;
    }
  } // end procedure Dispose

  /// <summary>
  /// Evaluates the expression text, hands the resulting set back through FuzzySet, and reduces it
  /// to one number: the mean of maxima when FuzzyLogic uses dmMeanOfMaxima, otherwise the centre of
  /// gravity, which is also used when FuzzyLogic is null.
  /// </summary>
  [return: TFzyFloat]
  public override double EvalFuzzyExpression(IFuzzyVariable Variable, string Expression, ref IFuzzySet FuzzySet)
  {
    
    FuzzySet = EvalFuzzyExpression(Variable, Expression);
    double Result = (FuzzyLogic != null) && (FuzzyLogic.DefuzzificationMethod == TDefuzzificationMethod.dmMeanOfMaxima) 
      ? FuzzySet.MeanOfMaxima()
      : FuzzySet.CenterOfGravity();

    return Result;
  } // end function EvalFuzzyExpression
  
  /// <summary>
  /// Tokenises Expression on a temporary stream and evaluates the token list; the previous stream
  /// is restored even if evaluation fails.
  /// </summary>
  public override IFuzzySet EvalFuzzyExpression(IFuzzyVariable Variable, string Expression)
  {
    IFuzzySet _def_Exp_result;
    TFuzzyLogicTokenStream Saved = Stream;
    Stream = CreateStream(new Common.TRSStringStream(Expression));
    try
    {
      IFuzzyStreamTokenList ExpList;
      ExpList = ParseTokenList();
      _def_Exp_result = EvalFuzzyExpression(Variable, ExpList);
    } // end try
    finally
    {
      (Stream as TStream).Free();
      Stream = Saved;
    } // end try
    return _def_Exp_result;
  } // end function EvalFuzzyExpression

  /// <summary>
  /// Class-model twin of the defuzzifying evaluator, with the same choice between mean of maxima
  /// and centre of gravity.
  /// </summary>
  [return: TFzyFloat]
  public override double EvalFuzzyExpression(TFuzzyVariable Variable, string Expression, ref TFuzzySet FuzzySet)
  {
    
    FuzzySet = EvalFuzzyExpression(Variable, Expression);
    double Result = (FuzzyLogic != null) && (FuzzyLogic.DefuzzificationMethod == TDefuzzificationMethod.dmMeanOfMaxima)
      ? FuzzySet.MeanOfMaxima()
      : FuzzySet.CenterOfGravity();

    return Result;
  } // end function EvalFuzzyExpression
  
  /// <summary>
  /// Class-model twin of the string evaluator.
  /// </summary>
  public override TFuzzySet EvalFuzzyExpression(TFuzzyVariable Variable, string Expression)
  {
    TFuzzySet _def_Exp_result1;
    TFuzzyLogicTokenStream Saved = Stream;
    Stream = CreateStream(new Common.TRSStringStream(Expression));
    try
    {
      IFuzzyStreamTokenList ExpList;
      ExpList = ParseTokenList();
      _def_Exp_result1 = EvalFuzzyExpression(Variable, ExpList);
    } // end try
    finally
    {
      (Stream as TStream).Free();
      Stream = Saved;
    } // end try
    return _def_Exp_result1;
  } // end function EvalFuzzyExpression

  /// <summary>
  /// The value is returned from inside try, so the temporary stream is freed and the previous one
  /// restored after the term has been parsed and before the caller receives it.
  /// </summary>
  public override TFuzzySet ParseFuzzySet(TFuzzyVariable Variable, string AString)
  {
    TFuzzyLogicTokenStream Saved = Stream;
    Stream = CreateStream(new Common.TRSStringStream(AString));
    try

    {  
      return  ParseFuzzySet(Variable);
    } // end try
    finally
    {
      (Stream as TStream).Free();
      Stream = Saved;
    } // end try
  } // end function ParseFuzzySet
  
  public override IFuzzySet ParseFuzzySet(IFuzzyVariable Variable, string AString)
  {
    TFuzzyLogicTokenStream Saved = Stream;
    Stream = CreateStream(new Common.TRSStringStream(AString));
    try
    {
      return ParseFuzzySet(Variable);
    } // end try
    finally
    {
      (Stream as TStream).Free();
      Stream = Saved;
    } // end try
  } // end function ParseFuzzySet
  
  /// <summary>
  /// FuzzyLogic must be set before anything is read; the variable is parsed from a temporary stream
  /// that is freed afterwards.
  /// </summary>
  public override IFuzzyVariable ParseFuzzyVariableIntf(string AString)
  {
    IFuzzyVariable _def_Variable_result;
    if(FuzzyLogic == null)
      throw new EFzyParseException(Borland.Delphi.Units.System.LoadResString(typeof(Units.FuzzyConsts), SFuzzyLogicNotSet));
    TFuzzyLogicTokenStream Saved = Stream;
    Stream = CreateStream(new Common.TRSStringStream(AString));
    try
    {
      _def_Variable_result = ParseFuzzyVariableIntf();
    } // end try
    finally
    {
      (Stream as TStream).Free();
      Stream = Saved;
    } // end try
    return _def_Variable_result;
  } // end function ParseFuzzyVariable

  /// <summary>
  /// Class-model twin of the single-variable entry point.
  /// </summary>
  public override TFuzzyVariable ParseFuzzyVariable(string AString)
  {
    TFuzzyVariable _def_Variable_result1;
    if(FuzzyLogic == null)
      throw new EFzyParseException(Borland.Delphi.Units.System.LoadResString(typeof(Units.FuzzyConsts), SFuzzyLogicNotSet));
    TFuzzyLogicTokenStream Saved = Stream;
    Stream = CreateStream(new Common.TRSStringStream(AString));
    try
    {
      _def_Variable_result1 = ParseFuzzyVariable();
    } // end try
    finally
    {
      (Stream as TStream).Free();
      Stream = Saved;
    } // end try
    return _def_Variable_result1;
  } // end function ParseFuzzyVariable

  /// <summary>
  /// Without AsDefinition returns just the set's name, or "" for the shared empty set. With
  /// AsDefinition writes "(term Name "comment" shape)", where the shape depends on SetType and
  /// numbers are formatted with four decimals.
  /// </summary>
  public override string PrettyPrint(TFuzzySet FuzzySet, bool AsDefinition = false)
  {
    double MeanOfMaxima;
    string FuzzyName = StrEquals(FuzzySet.Name, SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SEmptyFuzzy)  
      ? "" 
      : FuzzySet.Name;
    if(AsDefinition)
     {
      if(!StrEquals(FuzzyName, ""))
        FuzzyName = "(term " + FuzzyName + " ";
      if(!StrEquals(FuzzySet.Comment, ""))
        FuzzyName = FuzzyName + "\"" + FuzzySet.Comment + "\"" + " ";
      switch(FuzzySet.SetType)
      {
        case TFuzzySetType.fstUserDefined:
          // A user-defined set is written from its Expression text when it has one, otherwise as
          // its point list, e.g. "((0.0000 0.0000) (20.0000 1.0000) )".
          if(!StrEquals(FuzzySet.Expression, ""))
            FuzzyName = FuzzyName + FuzzySet.Expression;
          else
           {
            FuzzyName = FuzzyName + "(";
            {
              int this_idx = 0;
              for (int this_stop = ((TCollection)FuzzySet.Values).Count - 1; this_idx <= this_stop; this_idx++)
                FuzzyName = FuzzyName + "(" + Borland.Vcl.Units.SysUtils.Format("%.4f %.4f", new object[] { FuzzySet.Values[this_idx].X, FuzzySet.Values[this_idx].Y }) + ") ";
            }
            FuzzyName = FuzzyName + ")";
          }
          break;
        case TFuzzySetType.fstTriangle:
          // A triangle is written from the X of its first three points.
          FuzzyName = FuzzyName + "(tri " + Borland.Vcl.Units.SysUtils.Format("%.4f %.4f %.4f", new object[] { FuzzySet.Values[0].X, FuzzySet.Values[1].X, FuzzySet.Values[2].X }) + ")";
          break;
        case TFuzzySetType.fstDeclineCurve:
          // Decline and growth curves are written from the first and last X only.
          FuzzyName = FuzzyName + "(z " + Borland.Vcl.Units.SysUtils.Format("%.4f %.4f", new object[] { FuzzySet.Values[0].X, FuzzySet.Values[((TCollection)FuzzySet.Values).Count - 1].X }) + ")";
          break;
        case TFuzzySetType.fstPICurve:
          MeanOfMaxima = FuzzySet.MeanOfMaxima();
          // A symmetric pi curve is written as centre and half-width, otherwise as left end,
          // centre and right end. With X from 10 to 30 and mean of maxima 20, 20 - 10 equals 30 -
          // 20, giving "(pi 20.0000 10.0000)".
          if(SolriRio.AI.FuzzyLogic.Units.FuzzyLogic.FloatEquals(MeanOfMaxima - FuzzySet.Values[0].X, FuzzySet.Values[((TCollection)FuzzySet.Values).Count - 1].X - MeanOfMaxima))
            FuzzyName = FuzzyName + "(pi " + Borland.Vcl.Units.SysUtils.Format("%.4f %.4f", new object[] { MeanOfMaxima, MeanOfMaxima - FuzzySet.Values[0].X }) + ")";
          else
            FuzzyName = FuzzyName + "(pi " + Borland.Vcl.Units.SysUtils.Format("%.4f %.4f %.4f", new object[] { FuzzySet.Values[0].X, MeanOfMaxima, FuzzySet.Values[((TCollection)FuzzySet.Values).Count - 1].X }) + ")";
          break;
        case TFuzzySetType.fstBetaCurve:
        {
          // Centre and width are written first, width being the centre minus the first X; the
          // closing parenthesis is added only after the optional inflection and weight below.
          MeanOfMaxima = FuzzySet.MeanOfMaxima();
          FuzzyName = FuzzyName + "(beta " + Borland.Vcl.Units.SysUtils.Format("%.4f %.4f", new object[] { MeanOfMaxima, MeanOfMaxima - FuzzySet.Values[0].X }); 
          // Solves the beta membership formula back for its exponent: with Ratio = (x0 - centre)
          // / inflection and y0 the membership at the first X, (1/y0 - 1) / Ratio² recovers the
          // weight. For example, y0 = 0.5 and Ratio = 1 give 1, the default weight.
          double Ratio = (FuzzySet.Values[0].X - MeanOfMaxima)/FuzzySet.InflectionPoint;
          double Weight = (1/FuzzySet.Values[0].Y - 1)/(Ratio*Ratio);
          // The inflection point and weight are written unless both are their defaults: half the
          // distance from the first X to the centre, and 1. With first X = 2 and centre = 6 the
          // default inflection is 2, and a set with inflection 2 and weight 1 prints as
          // "(beta 6.0000 4.0000)".
          if(!SolriRio.AI.FuzzyLogic.Units.FuzzyLogic.FloatEquals(FuzzySet.InflectionPoint, (MeanOfMaxima - FuzzySet.Values[0].X)/2) || !SolriRio.AI.FuzzyLogic.Units.FuzzyLogic.FloatEquals(Weight, 1))
           {
            FuzzyName = FuzzyName + " " + Borland.Vcl.Units.SysUtils.Format("%.4f", new object[] { FuzzySet.InflectionPoint });
            if(!SolriRio.AI.FuzzyLogic.Units.FuzzyLogic.FloatEquals(Weight, 1))
              FuzzyName = FuzzyName + " " + Borland.Vcl.Units.SysUtils.Format("%.4f", new object[] { Weight });
          }
          FuzzyName = FuzzyName + ")";
          break;
        }
        case TFuzzySetType.fstGrowthCurve:
          FuzzyName = FuzzyName + "(s " + Borland.Vcl.Units.SysUtils.Format("%.4f %.4f", new object[] { FuzzySet.Values[0].X, FuzzySet.Values[((TCollection)FuzzySet.Values).Count - 1].X }) + ")";
          break;
      } // end case
      FuzzyName = FuzzyName + ")";
    }
    return FuzzyName;
  } // end function PrettyPrint
  
  /// <summary>
  /// Writes a variable as a multi-line deffuzzy form with comment, range, units and values. Units
  /// containing a space are quoted; Pos is 1-based and returns 0 when no space is found. Only
  /// Defined terms are written, ordered by their index in the variable.
  /// </summary>
  public override string PrettyPrint(TFuzzyVariable FuzzyVariable)
  {
    string FuzzyName = "(deffuzzy " + FuzzyVariable.Name + " ";
    TStringList SetValues;
    if(!StrEquals(FuzzyVariable.Comment, ""))
      FuzzyName = FuzzyName + RSConstants.NewLineString + RSConstants.IndentString + "\"" + FuzzyVariable.Comment + "\"";
    FuzzyName += RSConstants.NewLineString;
    FuzzyName = FuzzyName + RSConstants.IndentString + "(range " + Borland.Vcl.Units.SysUtils.Format("%.4f %.4f", new object[] { FuzzyVariable.Minimum, FuzzyVariable.Maximum }) + ")" + RSConstants.NewLineString;
    if(!StrEquals(FuzzyVariable.Units, ""))
     {
      if(Borland.Delphi.Units.System.Pos(" ", FuzzyVariable.Units) == 0)
        FuzzyName = FuzzyName + RSConstants.IndentString + "(units " + FuzzyVariable.Units + ")" + RSConstants.NewLineString;
      else
        FuzzyName = FuzzyName + RSConstants.IndentString + "(units " + "\"" + FuzzyVariable.Units + "\"" + ")" + RSConstants.NewLineString;
    }
    FuzzyName = FuzzyName + RSConstants.IndentString + "(values " + RSConstants.NewLineString;
    SetValues = new TStringList();
    try
    {
      // Each line is keyed by the term's index zero-padded to nine digits, so sorted string order
      // equals numeric order: index 12 gives "000000012 (term warm ...)".
      SetValues.Sorted = true;
      {
        int this_idx = 0;
        for (int this_stop = ((TCollection)FuzzyVariable.Items).Count - 1; this_idx <= this_stop; this_idx++)
        {
          if(((TFuzzySet)(FuzzyVariable.Items[this_idx])).Defined)
            SetValues.Add(Borland.Vcl.Units.SysUtils.Format("%9.9d %s", new object[] { ((TFuzzySet)(FuzzyVariable.Items[this_idx])).Index, PrettyPrint(FuzzyVariable.Items[this_idx], true) }));
        }
      }
      {
        int this_idx = 0;
        // Pos is 1-based and Substring 0-based, so Substring(Pos(" ")) starts just after the
        // space: the key fills characters 0 to 8, the space is at 9, Pos returns 10, and only the
        // definition is kept.
        for (int this_stop = SetValues.Count - 1; this_idx <= this_stop; this_idx++)
          FuzzyName = FuzzyName + RSConstants.IndentString + RSConstants.IndentString + SetValues[this_idx].Substring(Borland.Delphi.Units.System.Pos(" ", SetValues[this_idx])) + RSConstants.NewLineString;
      }
      FuzzyName = FuzzyName + RSConstants.IndentString + ")" + RSConstants.NewLineString;
    } // end try
    finally
    {
      (SetValues as TStrings).Free();
    } // end try
    FuzzyName += ")";
    return FuzzyName;
  } // end function PrettyPrint

  /// <summary>
  /// Interface-model twin of the set printer; FuzzySet[i] gives the X of point i and get_YValues(i)
  /// its Y.
  /// </summary>
  public override string PrettyPrint(IFuzzySet FuzzySet, bool AsDefinition = false)
  {
    double MeanOfMaxima;
    string FuzzyName = StrEquals(FuzzySet.Name, SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SEmptyFuzzy)  
      ? "" 
      : FuzzySet.Name;
    if(AsDefinition)
     {
      if(!StrEquals(FuzzyName, ""))
        FuzzyName = "(term " + FuzzyName + " ";
      if(!StrEquals(FuzzySet.Comment, ""))
        FuzzyName = FuzzyName + "\"" + FuzzySet.Comment + "\"" + " ";
      switch(FuzzySet.SetType)
      {
        case TFuzzySetType.fstUserDefined:
          if(!StrEquals(FuzzySet.Expression, ""))
            FuzzyName = FuzzyName + FuzzySet.Expression;
          else
           {
            FuzzyName = FuzzyName + "(";
            {
              int this_idx = 0;
              for (int this_stop = FuzzySet.Count - 1; this_idx <= this_stop; this_idx++)
                FuzzyName = FuzzyName + "(" + Borland.Vcl.Units.SysUtils.Format("%.4f %.4f", new object[] { FuzzySet[this_idx], FuzzySet.get_YValues(this_idx) }) + ") ";
            }
            FuzzyName = FuzzyName + ")";
          }
          break;
        case TFuzzySetType.fstTriangle:
          FuzzyName = FuzzyName + "(tri " + Borland.Vcl.Units.SysUtils.Format("%.4f %.4f %.4f", new object[] { FuzzySet[0], FuzzySet[1], FuzzySet[2] }) + ")";
          break;
        case TFuzzySetType.fstDeclineCurve:
          FuzzyName = FuzzyName + "(z " + Borland.Vcl.Units.SysUtils.Format("%.4f %.4f", new object[] { FuzzySet[0], FuzzySet[FuzzySet.Count - 1] }) + ")";
          break;
        case TFuzzySetType.fstPICurve:
          MeanOfMaxima = FuzzySet.MeanOfMaxima();
          if(SolriRio.AI.FuzzyLogic.Units.FuzzyLogic.FloatEquals(MeanOfMaxima - FuzzySet[0], FuzzySet[FuzzySet.Count - 1] - MeanOfMaxima))
            FuzzyName = FuzzyName + "(pi " + Borland.Vcl.Units.SysUtils.Format("%.4f %.4f", new object[] { MeanOfMaxima, MeanOfMaxima - FuzzySet[0] }) + ")";
          else
            FuzzyName = FuzzyName + "(pi " + Borland.Vcl.Units.SysUtils.Format("%.4f %.4f %.4f", new object[] { FuzzySet[0], MeanOfMaxima, FuzzySet[FuzzySet.Count - 1] }) + ")";
          break;
        case TFuzzySetType.fstBetaCurve:
        {
          MeanOfMaxima = FuzzySet.MeanOfMaxima();
          FuzzyName = FuzzyName + "(beta " + Borland.Vcl.Units.SysUtils.Format("%.4f %.4f", new object[] { MeanOfMaxima, MeanOfMaxima - FuzzySet[0] }); 
          // Solves the beta membership formula back for its exponent: with Ratio = (x0 - centre)
          // / inflection and y0 the membership at the first X, (1/y0 - 1) / Ratio² recovers the
          // weight. For example, y0 = 0.5 and Ratio = 1 give 1, the default weight.
          double Ratio = (FuzzySet[0] - MeanOfMaxima)/FuzzySet.InflectionPoint;
          double Weight = (1/FuzzySet.get_YValues(0) - 1)/(Ratio*Ratio);
          // The inflection point and weight are written unless both are their defaults: half the
          // distance from the first X to the centre, and 1. With first X = 2 and centre = 6 the
          // default inflection is 2, and a set with inflection 2 and weight 1 prints as
          // "(beta 6.0000 4.0000)".
          if(!SolriRio.AI.FuzzyLogic.Units.FuzzyLogic.FloatEquals(FuzzySet.InflectionPoint, (MeanOfMaxima - FuzzySet[0])/2) || !SolriRio.AI.FuzzyLogic.Units.FuzzyLogic.FloatEquals(Weight, 1))
           {
            FuzzyName = FuzzyName + " " + Borland.Vcl.Units.SysUtils.Format("%.4f", new object[] { FuzzySet.InflectionPoint });
            if(!SolriRio.AI.FuzzyLogic.Units.FuzzyLogic.FloatEquals(Weight, 1))
              FuzzyName = FuzzyName + " " + Borland.Vcl.Units.SysUtils.Format("%.4f", new object[] { Weight });
          }
          FuzzyName = FuzzyName + ")";
          break;
        }
        case TFuzzySetType.fstGrowthCurve:
          FuzzyName = FuzzyName + "(s " + Borland.Vcl.Units.SysUtils.Format("%.4f %.4f", new object[] { FuzzySet[0], FuzzySet[FuzzySet.Count - 1] }) + ")";
          break;
      } // end case
      FuzzyName = FuzzyName + ")";
    }
    return FuzzyName;
  } // end function PrettyPrint

  /// <summary>
  /// Interface-model twin of the variable printer; sets are reached through FuzzyVariable[i] and
  /// sorted by their Index in the same way.
  /// </summary>
  public override string PrettyPrint(IFuzzyVariable FuzzyVariable)
  {
    string FuzzyName = "(deffuzzy " + FuzzyVariable.Name + " ";
    TStringList SetValues;
    if(!StrEquals(FuzzyVariable.Comment, ""))
      FuzzyName = FuzzyName + RSConstants.NewLineString + RSConstants.IndentString + "\"" + FuzzyVariable.Comment + "\"";
    FuzzyName += RSConstants.NewLineString;
    FuzzyName = FuzzyName + RSConstants.IndentString + "(range " + Borland.Vcl.Units.SysUtils.Format("%.4f %.4f", new object[] { FuzzyVariable.Minimum, FuzzyVariable.Maximum }) + ")" + RSConstants.NewLineString;
    if(!StrEquals(FuzzyVariable.Units, ""))
     {
      if(Borland.Delphi.Units.System.Pos(" ", FuzzyVariable.Units) == 0)
        FuzzyName = FuzzyName + RSConstants.IndentString + "(units " + FuzzyVariable.Units + ")" + RSConstants.NewLineString;
      else
        FuzzyName = FuzzyName + RSConstants.IndentString + "(units " + "\"" + FuzzyVariable.Units + "\"" + ")" + RSConstants.NewLineString;
    }
    FuzzyName = FuzzyName + RSConstants.IndentString + "(values " + RSConstants.NewLineString;
    SetValues = new TStringList();
    try
    {
      SetValues.Sorted = true;
      {
        int this_idx = 0;
        for (int this_stop = FuzzyVariable.Count - 1; this_idx <= this_stop; this_idx++)
        {
          if(FuzzyVariable[this_idx].Defined)
            SetValues.Add(Borland.Vcl.Units.SysUtils.Format("%9.9d %s", new object[] { FuzzyVariable[this_idx].Index, PrettyPrint(FuzzyVariable[this_idx], true) }));
        }
      }
      {
        int this_idx = 0;
        for (int this_stop = SetValues.Count - 1; this_idx <= this_stop; this_idx++)
          FuzzyName = FuzzyName + RSConstants.IndentString + RSConstants.IndentString + SetValues[this_idx].Substring(Borland.Delphi.Units.System.Pos(" ", SetValues[this_idx])) + RSConstants.NewLineString;
      }
      FuzzyName = FuzzyName + RSConstants.IndentString + ")" + RSConstants.NewLineString;
    } // end try
    finally
    {
      (SetValues as TStrings).Free();
    } // end try
    FuzzyName += ")";
    return FuzzyName;
  } // end function PrettyPrint
  
  /// <summary>
  /// Forwards to the base class's FuzzyLogic; the parse entry points require it to be set and the
  /// variable parsers check its concrete type.
  /// </summary>
  [Browsable(true)]
  public TCustomFuzzyLogic FuzzyLogic
  {
    get
    {
      TCustomFuzzyLogic _def_FuzzyLogic_result;
      _def_FuzzyLogic_result = base.FuzzyLogic;
      return _def_FuzzyLogic_result;
    } // end Get
    [param: In]
    set
    {
      base.FuzzyLogic = value;
    } // end Set
  } // end property FuzzyLogic

  /// <summary>
  /// The accessor methods and event blocks below forward to the base class.
  /// MethodImplOptions.Synchronized makes each instance accessor hold the lock on this parser
  /// object while it runs.
  /// </summary>
  [MethodImpl(MethodImplOptions.Synchronized)]
  public TCalcFuzzyFunctionEvent get_OnCalcFuzzyFunction()
  {
    TCalcFuzzyFunctionEvent _result = base.get_OnCalcFuzzyFunction();
    return _result;
  }

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void set_OnCalcFuzzyFunction(TCalcFuzzyFunctionEvent Value)
  {
    base.set_OnCalcFuzzyFunction(Value);
  }

  public event TCalcFuzzyFunctionEvent OnCalcFuzzyFunction
  {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add
    {
      base.OnCalcFuzzyFunction += value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove
    {
      base.OnCalcFuzzyFunction -= value;
    }
  } // end event OnCalcFuzzyFunction
  
  /// <summary>
  /// Read by the list evaluator for the class model just before it returns its result.
  /// </summary>
  [MethodImpl(MethodImplOptions.Synchronized)]
  public TFuzzyExpressionEvent get_OnEvalExpression()
  {
    TFuzzyExpressionEvent _result = base.get_OnEvalExpression();
    return _result;
  }

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void set_OnEvalExpression(TFuzzyExpressionEvent Value)
  {
    base.set_OnEvalExpression(Value);
  }

  public event TFuzzyExpressionEvent OnEvalExpression
  {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add
    {
      base.OnEvalExpression += value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove
    {
      base.OnEvalExpression -= value;
    }
  } // end event OnEvalExpression
  
  /// <summary>
  /// Read by the interface-model list evaluator in the same position.
  /// </summary>
  [MethodImpl(MethodImplOptions.Synchronized)]
  public TIFuzzyExpressionEvent get_OnEvalExpressionIntf()
  {
    TIFuzzyExpressionEvent _result = base.get_OnEvalExpressionIntf();
    return _result;
  }

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void set_OnEvalExpressionIntf(TIFuzzyExpressionEvent Value)
  {
    base.set_OnEvalExpressionIntf(Value);
  }

  public event TIFuzzyExpressionEvent OnEvalExpressionIntf
  {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add
    {
      base.OnEvalExpressionIntf += value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove
    {
      base.OnEvalExpressionIntf -= value;
    }
  } // end event OnEvalExpressionIntf
  
  /// <summary>
  /// Read by the class-model term parser after a term's closing parenthesis has been checked.
  /// </summary>
  [MethodImpl(MethodImplOptions.Synchronized)]
  public TFuzzySetEvent get_OnParseFuzzySet()
  {
    TFuzzySetEvent _result = base.get_OnParseFuzzySet();
    return _result;
  }

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void set_OnParseFuzzySet(TFuzzySetEvent Value)
  {
    base.set_OnParseFuzzySet(Value);
  }

  public event TFuzzySetEvent OnParseFuzzySet
  {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add
    {
      base.OnParseFuzzySet += value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove
    {
      base.OnParseFuzzySet -= value;
    }
  } // end event OnParseFuzzySet
  
  /// <summary>
  /// Read by the interface-model term parser after a term's closing parenthesis has been checked.
  /// </summary>
  [MethodImpl(MethodImplOptions.Synchronized)]
  public TIFuzzySetEvent get_OnParseFuzzySetIntf()
  {
    TIFuzzySetEvent _result = base.get_OnParseFuzzySetIntf();
    return _result;
  }

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void set_OnParseFuzzySetIntf(TIFuzzySetEvent Value)
  {
    base.set_OnParseFuzzySetIntf(Value);
  }

  public event TIFuzzySetEvent OnParseFuzzySetIntf
  {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add
    {
      base.OnParseFuzzySetIntf += value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove
    {
      base.OnParseFuzzySetIntf -= value;
    }
  } // end event OnParseFuzzySetIntf
  
  /// <summary>
  /// Read after an interface-model variable has been put into FuzzyLogic's Items.
  /// </summary>
  [MethodImpl(MethodImplOptions.Synchronized)]
  public TIFuzzyVariableEvent get_OnParseFuzzyVariableIntf()
  {
    TIFuzzyVariableEvent _result = base.get_OnParseFuzzyVariableIntf();
    return _result;
  }

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void set_OnParseFuzzyVariableIntf(TIFuzzyVariableEvent Value)
  {
    base.set_OnParseFuzzyVariableIntf(Value);
  }

  public event TIFuzzyVariableEvent OnParseFuzzyVariableIntf
  {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add
    {
      base.OnParseFuzzyVariableIntf += value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove
    {
      base.OnParseFuzzyVariableIntf -= value;
    }
  } // end event OnParseFuzzyVariableIntf
  
  /// <summary>
  /// Read after a class-model variable has been parsed and its collection update ended.
  /// </summary>
  [MethodImpl(MethodImplOptions.Synchronized)]
  public TFuzzyVariableEvent get_OnParseFuzzyVariable()
  {
    TFuzzyVariableEvent _result = base.get_OnParseFuzzyVariable();
    return _result;
  }

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void set_OnParseFuzzyVariable(TFuzzyVariableEvent Value)
  {
    base.set_OnParseFuzzyVariable(Value);
  }

  public event TFuzzyVariableEvent OnParseFuzzyVariable
  {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add
    {
      base.OnParseFuzzyVariable += value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove
    {
      base.OnParseFuzzyVariable -= value;
    }
  } // end event OnParseFuzzyVariable

  /// <summary>
  /// Forces the type initializer of the Units.RSFuzzyLogicParser class, whose members this file
  /// imports with using static, to run before this class is used.
  /// </summary>
  static TRSFuzzyLogicParser()
  {
    RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.FuzzyLogic.Units.RSFuzzyLogicParser).TypeHandle);
  } // end class constructor
  /// <summary>
  /// Passes the owner through to the base constructor; the parser keeps no state of its own beyond
  /// the stream set up per call.
  /// </summary>
  public TRSFuzzyLogicParser(System.ComponentModel.Component AOwner) : base(AOwner)
  {
    
  } // end constructor Create
  public TRSFuzzyLogicParser() : base()
  {
    
  } // end constructor Create
} // end class TRSFuzzyLogicParser
} // end namespace SolriRio.AI.FuzzyLogic
