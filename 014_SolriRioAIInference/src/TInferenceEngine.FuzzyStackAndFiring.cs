/*
 * Evaluates postfix fuzzy-set expressions on a stack, and fires agenda activations for the
 * inference engine. EvalFuzzyStack walks an expression from left to right. It pushes each
 * evaluated fuzzy operand, and each hedge, hedge operator or keyword pops its operands and pushes
 * the result. FireActivation passes one agenda entry to FireAgendaItem, which logs it, fires it,
 * gathers statistics and frees it. ReevaluateSalience recomputes the salience of every rule, then
 * AssignTempAgenda copies the agenda into a second agenda object and makes that object the
 * engine's agenda.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi.Units;
using System.Runtime.InteropServices;
using SolriRio.Common;
using Borland.Vcl;
using SolriRio.AI.FuzzyLogic;
using SolriRio.AI.FuzzyLogic.Units;
using SolriRio.Common.Units;
using Borland.Vcl.Units;
using Borland.Delphi;
using SolriRio.AI.Inference.Units;


namespace SolriRio.AI.Inference
{
    #pragma warning disable 1591
    
    public partial class TInferenceEngine : Component, IReasoner, SolriRio.AI.FuzzyLogic.IFuzzyParser, ISingletonsParser
    {
        /// <summary>
        /// The expression is read as postfix. For "A B and", A and B are evaluated and pushed, then
        /// the keyword pops B as operand and A as target, and pushes A's set combined with B's. The
        /// value on top of the stack at the end is the result.
        /// </summary>
        private static IIEValue EvalFuzzyStack([In] ref VariableHolder frame, [In] TInferenceEngine Self, [In] IValueVector NewExpr, TIStack Stack)
        {
            IIEValue item;
            IIEValue operand;
            IIEValue target;
            TFuzzyHedge hedge = default(TFuzzyHedge);
            TBaseFuzzyHedge hedgeOperator = default(TBaseFuzzyHedge);
            bool hedgeFlag = default(bool), isUnion = default(bool);
            TFuzzyOperation operation = default(TFuzzyOperation);
            for (int index = 0; index < NewExpr.ValueCount; index++)
            {
                item = NewExpr[index];
                if (TInferenceEngine.IsFuzzyOperand(item))
                {
                    item = Self.EvalFuzzyExpression(frame.Variable, item, frame.Context);
                    // If any operand does not evaluate to a fuzzy value, stack evaluation stops
                    // and the whole expression is returned, unevaluated, wrapped as a value.
                    if (item.DType != TIEType.dtFuzzy)
                        return new TIEValue(NewExpr);
                    Stack.Add(item);
                }
                else
                {
                    bool isHedge = FuzzyConsts.IsFuzzyHedge(item.AsAtom, ref hedge);
                    // Every non-operand needs at least one value already pushed, so an operator at
                    // the very start of the expression raises SMissingFuzzyOperand, naming its
                    // atom.
                    if (Stack.Empty)
                        throw ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SMissingFuzzyOperand"), new object[] { item.AsAtom });
                    if (isHedge)
                    {
                        operand = (IIEValue)Stack.Pop();
                        // A defined set is cloned before Hedge changes it, so the hedge lands on a
                        // copy and not on the set the popped value held.
                        if (operand.AsFuzzy.Defined)
                            operand.AsFuzzy = (IFuzzySet)((SolriRio.Common.ICloneable)operand.AsFuzzy).Clone();
                        operand.AsFuzzy.Hedge(hedge);
                        Stack.Add(operand);
                    }
                    else if (FuzzyConsts.IsFuzzyHedgeOperator(item.AsAtom, ref hedgeOperator, ref hedgeFlag))
                    {
                        operand = (IIEValue)Stack.Pop();
                        // The binary forms need a second value. For "B op" with only B pushed, the
                        // error is raised here, after B has already been popped.
                        if (Stack.Empty)
                            throw ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SMissingFuzzyOperand"), new object[] { item.AsAtom });
                        target = (IIEValue)Stack.Pop();
                        if (target.AsFuzzy.Defined)
                            target.AsFuzzy = (IFuzzySet)((SolriRio.Common.ICloneable)target.AsFuzzy).Clone();
                        // The operand contributes only one number, its mean of maxima. Only the
                        // target's set is hedged.
                        target.AsFuzzy.Hedge(hedgeOperator, operand.AsFuzzy.MeanOfMaxima(), hedgeFlag);
                        Stack.Add(target);
                    }
                    else
                    {
                        // Any other atom is treated as a union or intersection keyword: isUnion
                        // chooses Union or Intersection, and operation is passed to that method.
                        FuzzyConsts.IsFuzzyKeyword(item.AsAtom, ref isUnion, ref operation);
                        operand = (IIEValue)Stack.Pop();
                        if (Stack.Empty)
                            throw ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SMissingFuzzyOperand"), new object[] { item.AsAtom });
                        target = (IIEValue)Stack.Pop();
                        target.AsFuzzy = (!isUnion) ? target.AsFuzzy.Intersection(operand.AsFuzzy, operation) : target.AsFuzzy.Union(operand.AsFuzzy, operation);
                        Stack.Add(target);
                    }
                }
            }
            return (IIEValue)Stack.Pop();
        }
        /// <summary>
        /// Fires the activation at Index of the agenda and removes it.
        /// </summary>
        protected internal virtual void FireActivation(int Index)
        {
            StringHolder Frame = default(StringHolder);
            FireAgendaItem(ref Frame, this, Index);
        }

        /// <summary>
        /// Evaluates the salience of every activation's rule again and rebuilds the agenda in that
        /// order, through TempAgenda (made on first use; the caller frees it).
        /// </summary>
        protected internal virtual TIEAgenda ReevaluateSalience(TIEAgenda TempAgenda)
        {
            StringHolder Frame = default(StringHolder);
            for (int I = 0; I <= Agenda.Count - 1; I++)
                get_AgendaItem(I).Rule.EvaluateSalience();
            return AssignTempAgenda(this, ref Frame, TempAgenda);
        }

        private static void FireAgendaItem([In] ref StringHolder frame, [In] TInferenceEngine Self, int Index)
        {
            // FCurrentAgendaItem holds the activation being fired for the length of this call. The
            // finally block frees it and clears the field even if Fire throws.
            Self.FCurrentAgendaItem = Self.get_AgendaItem(Index);
            try
            {
                // The trace line is built only when rule watching is on and a print handler is
                // set.
                if ((Self.Watch & TConstructWatches.cwRule) != 0 && Self.FOnPrintOut != null)
                {
                    // The number printed is this firing's own, so the first rule is logged as
                    // FIRE 1.
                    frame.AString = "FIRE " + SysUtils.IntToStr(Self.FStatNumRulesFired + 1) + " " + Self.FCurrentAgendaItem.Rule.RuleName;
                    frame.AString += " " + Self.FCurrentAgendaItem.Token.ToFactsString;
                    Self.PrintOut("", frame.AString + GStreams.NewLineString);
                }
                Self.FCurrentAgendaItem.Fire();
                if ((Self.Watch & TConstructWatches.cwStatistics) != 0)
                {
                    // The "mean" fields accumulate sums of the counts taken after each firing,
                    // next to running maxima. For example, fact counts of 4 and then 6 leave
                    // FStatMeanFacts at 10 and FStatMaxFacts at 6.
                    Self.FStatMeanFacts = (float)(Self.FStatMeanFacts + (double)Self.Facts.Count);
                    if (Self.Facts.Count > Self.FStatMaxFacts)
                        Self.FStatMaxFacts = Self.Facts.Count;
                    Self.FStatMeanActivations = (float)(Self.FStatMeanActivations + (double)Self.Agenda.Count);
                    if (Self.Agenda.Count > Self.FStatMaxActivations)
                        Self.FStatMaxActivations = Self.Agenda.Count;
                }
            }
            finally
            {
                Self.FCurrentAgendaItem.Free();
                Self.FCurrentAgendaItem = (TActivation)null;
            }
            // The counter goes up only after a firing that did not throw. Checked arithmetic makes
            // an overflow raise OverflowException.
            Self.FStatNumRulesFired = checked(Self.FStatNumRulesFired + 1);
        }
        private static TIEAgenda AssignTempAgenda([In] TInferenceEngine Self, [In] ref StringHolder frame, [In] TIEAgenda TempAgenda)
        {
            TIEAgenda agenda = TempAgenda;
            // The frame keeps the current FreeData setting so that the finally block can restore
            // it.
            frame.Hold = Self.Agenda.FreeData;
            try
            {
                // The previous agenda is left with FreeData false. The restore in finally applies
                // to whichever agenda Self.Agenda refers to by then, which is the original one if
                // Assign throws.
                Self.Agenda.FreeData = false;
                if (agenda == null)
                    agenda = new TIEAgenda((TInferenceEngine)null);
                agenda.Assign((MarshalByRefObject)Self.Agenda);
                Self.Agenda = agenda;
            }
            finally
            {
                Self.Agenda.FreeData = frame.Hold;
            }
            return agenda;
        }
    }
}
