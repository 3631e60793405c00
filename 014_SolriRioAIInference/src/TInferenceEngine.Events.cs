/*
 * Exposes the engine's callbacks as events that each hold at most one handler rather than a
 * multicast list. For every event, a get_/set_ pair reads or replaces the stored delegate, and the
 * event's add and remove accessors go through that pair. Add overwrites whatever was stored.
 * Remove clears the slot only when the delegate passed in is the very instance stored. Most events
 * keep their delegate in an F-prefixed field, while the parse-related events go through
 * GetOnX/SetOnX methods. Each of these members is marked Synchronized, so every read and write of
 * a handler through them locks on the engine instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common;
using SolriRio.AI.FuzzyLogic;

namespace SolriRio.AI.Inference
{
    [TUnitNameAttribute("SolriRio.AI.Inference.InferenceEngine")]
    public partial class TInferenceEngine : System.ComponentModel.Component, IReasoner, SolriRio.AI.FuzzyLogic.IFuzzyParser, ISingletonsParser, IDisposable, Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
    {
        /// <summary>
        /// Returns the single handler stored for OnAddUserFunction, or null once it has been
        /// removed. Synchronized locks on this engine instance for the call, so this read cannot
        /// overlap a set_, add or remove of any event here running on another thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TUserFunctionEvent get_OnAddUserFunction()
        {
            return this.FOnAddUserFunction;
        }

        /// <summary>
        /// Replaces the stored handler outright, and passing null detaches it. Nothing is combined,
        /// so a handler set here discards the previous one, whether that came from this method or
        /// from the event's add accessor.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAddUserFunction(TUserFunctionEvent Value)
        {
            this.FOnAddUserFunction = Value;
        }

        /// <summary>
        /// The custom accessors make += behave as plain assignment. If handler A is added and then
        /// handler B, only B remains and A is never called. TUserFunctionEvent is also the type of
        /// OnRemoveUserFunction, but each event keeps its own slot, so a handler meant for both
        /// must be attached to each.
        /// </summary>
        public event TUserFunctionEvent OnAddUserFunction
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Calls set_OnAddUserFunction while this accessor already holds the instance lock.
                // Synchronized uses Monitor locking, which is reentrant, so the nested call does
                // not block the thread that owns the lock.
                this.set_OnAddUserFunction(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // The check and the clear run under one lock, so no other thread can swap the
                // handler between them through these accessors. Only the identical instance
                // matches. A separately created delegate for the same method fails ReferenceEquals
                // and leaves the handler attached, as does removing a handler that a later add has
                // already replaced.
                if (ReferenceEquals(this.get_OnAddUserFunction(), value))
                {
                    this.set_OnAddUserFunction(null);
                }
            }
        }

        /// <summary>
        /// OnAssertion follows the same single-slot pattern, backed by FOnAssertion. It shares
        /// TFactEvent with OnRetraction, but the two slots are independent, so clearing one leaves
        /// the other in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TFactEvent get_OnAssertion()
        {
            return this.FOnAssertion;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAssertion(TFactEvent Value)
        {
            // Assigning the same delegate twice leaves one reference stored, not two, so the
            // handler is not doubled.
            this.FOnAssertion = Value;
        }

        public event TFactEvent OnAssertion
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnAssertion(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removing a delegate that is not the stored one does nothing and reports nothing,
                // so a caller cannot tell from this accessor whether its handler was detached.
                if (ReferenceEquals(this.get_OnAssertion(), value))
                {
                    this.set_OnAssertion(null);
                }
            }
        }

        /// <summary>
        /// Five events here use Borland.Vcl.TNotifyEvent: OnClear, OnClearDefinedTypes,
        /// OnClearFacts, OnClearFactTemplates and OnClearRules. Each keeps a separate field, so
        /// assigning OnClear does not touch the four narrower clear slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnClear()
        {
            return this.FOnClear;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnClear(Borland.Vcl.TNotifyEvent Value)
        {
            this.FOnClear = Value;
        }

        public event Borland.Vcl.TNotifyEvent OnClear
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnClear(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnClear(), value))
                {
                    // Setting null here is the only way the remove accessor changes the slot, so
                    // after a matching removal get_OnClear returns null.
                    this.set_OnClear(null);
                }
            }
        }

        /// <summary>
        /// Backed by FOnClearDefinedTypes. get_ hands back the delegate reference itself, so a
        /// caller that invokes the result after the lock is released uses whatever was stored at
        /// the moment of reading.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnClearDefinedTypes()
        {
            return this.FOnClearDefinedTypes;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnClearDefinedTypes(Borland.Vcl.TNotifyEvent Value)
        {
            this.FOnClearDefinedTypes = Value;
        }

        public event Borland.Vcl.TNotifyEvent OnClearDefinedTypes
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnClearDefinedTypes(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnClearDefinedTypes(), value))
                {
                    this.set_OnClearDefinedTypes(null);
                }
            }
        }

        /// <summary>
        /// Backed by FOnClearFacts. A second add replaces the first handler instead of chaining it.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnClearFacts()
        {
            return this.FOnClearFacts;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnClearFacts(Borland.Vcl.TNotifyEvent Value)
        {
            this.FOnClearFacts = Value;
        }

        public event Borland.Vcl.TNotifyEvent OnClearFacts
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnClearFacts(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnClearFacts(), value))
                {
                    this.set_OnClearFacts(null);
                }
            }
        }

        /// <summary>
        /// Backed by FOnClearFactTemplates, with the same replace-on-add and identity-checked
        /// remove as the other clear events.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnClearFactTemplates()
        {
            return this.FOnClearFactTemplates;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnClearFactTemplates(Borland.Vcl.TNotifyEvent Value)
        {
            this.FOnClearFactTemplates = Value;
        }

        public event Borland.Vcl.TNotifyEvent OnClearFactTemplates
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnClearFactTemplates(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnClearFactTemplates(), value))
                {
                    this.set_OnClearFactTemplates(null);
                }
            }
        }

        /// <summary>
        /// Backed by FOnClearRules, the last of the five TNotifyEvent slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnClearRules()
        {
            return this.FOnClearRules;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnClearRules(Borland.Vcl.TNotifyEvent Value)
        {
            this.FOnClearRules = Value;
        }

        public event Borland.Vcl.TNotifyEvent OnClearRules
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnClearRules(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnClearRules(), value))
                {
                    this.set_OnClearRules(null);
                }
            }
        }

        /// <summary>
        /// OnEndInference stores a TInferenceEvent in FOnEndInference. It is the only event here of
        /// that delegate type.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TInferenceEvent get_OnEndInference()
        {
            return this.FOnEndInference;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEndInference(TInferenceEvent Value)
        {
            this.FOnEndInference = Value;
        }

        public event TInferenceEvent OnEndInference
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnEndInference(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnEndInference(), value))
                {
                    this.set_OnEndInference(null);
                }
            }
        }

        /// <summary>
        /// OnFuzzyCorrelation keeps a TFuzzyCorrelationEvent in FOnFuzzyCorrelation under the same
        /// single-handler rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TFuzzyCorrelationEvent get_OnFuzzyCorrelation()
        {
            return this.FOnFuzzyCorrelation;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnFuzzyCorrelation(TFuzzyCorrelationEvent Value)
        {
            this.FOnFuzzyCorrelation = Value;
        }

        public event TFuzzyCorrelationEvent OnFuzzyCorrelation
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnFuzzyCorrelation(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnFuzzyCorrelation(), value))
                {
                    this.set_OnFuzzyCorrelation(null);
                }
            }
        }

        /// <summary>
        /// The event named OnFuzzyInference is typed TFactCombineEvent and stored in
        /// FOnFuzzyInference. The delegate type, not the event name, fixes the signature a handler
        /// must match.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TFactCombineEvent get_OnFuzzyInference()
        {
            return this.FOnFuzzyInference;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnFuzzyInference(TFactCombineEvent Value)
        {
            this.FOnFuzzyInference = Value;
        }

        public event TFactCombineEvent OnFuzzyInference
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnFuzzyInference(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnFuzzyInference(), value))
                {
                    this.set_OnFuzzyInference(null);
                }
            }
        }

        /// <summary>
        /// OnNewFactTemplate shares TFactTemplateEvent with OnRemoveFactTemplate, but each is
        /// stored in its own field.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TFactTemplateEvent get_OnNewFactTemplate()
        {
            return this.FOnNewFactTemplate;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnNewFactTemplate(TFactTemplateEvent Value)
        {
            this.FOnNewFactTemplate = Value;
        }

        public event TFactTemplateEvent OnNewFactTemplate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnNewFactTemplate(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnNewFactTemplate(), value))
                {
                    this.set_OnNewFactTemplate(null);
                }
            }
        }

        /// <summary>
        /// From OnParse through OnParseRule, each slot is reached through a GetOnX/SetOnX method
        /// pair instead of an F-prefixed field, so where the delegate is kept is decided by those
        /// methods. The get_/set_ wrappers here only add the instance lock around them.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TParseEvent get_OnParse()
        {
            return this.GetOnParse();
        }

        /// <summary>
        /// [In] on Value only marks the parameter's marshaling direction. The delegate reference is
        /// passed to SetOnParse as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnParse([In] TParseEvent Value)
        {
            this.SetOnParse(Value);
        }

        public event TParseEvent OnParse
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Calls SetOnParse directly rather than set_OnParse. This accessor already holds
                // the instance lock through its own Synchronized attribute, so the outcome is the
                // same replace-on-add behaviour as the field-backed events.
                this.SetOnParse(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Identity is tested against what GetOnParse returns, so removal succeeds only if
                // that method returns the same instance SetOnParse was given.
                if (ReferenceEquals(this.GetOnParse(), value))
                {
                    this.SetOnParse(null);
                }
            }
        }

        /// <summary>
        /// Same method-routed pattern through GetOnParseDefinedType/SetOnParseDefinedType, holding
        /// one TParseDefinedTypeEvent.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TParseDefinedTypeEvent get_OnParseDefinedType()
        {
            return this.GetOnParseDefinedType();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnParseDefinedType([In] TParseDefinedTypeEvent Value)
        {
            this.SetOnParseDefinedType(Value);
        }

        public event TParseDefinedTypeEvent OnParseDefinedType
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SetOnParseDefinedType(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.GetOnParseDefinedType(), value))
                {
                    this.SetOnParseDefinedType(null);
                }
            }
        }

        /// <summary>
        /// Routed through GetOnParseFact/SetOnParseFact. Adding a handler replaces any earlier one.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TParseFactEvent get_OnParseFact()
        {
            return this.GetOnParseFact();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnParseFact([In] TParseFactEvent Value)
        {
            this.SetOnParseFact(Value);
        }

        public event TParseFactEvent OnParseFact
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SetOnParseFact(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.GetOnParseFact(), value))
                {
                    this.SetOnParseFact(null);
                }
            }
        }

        /// <summary>
        /// Routed through GetOnParseFactSet/SetOnParseFactSet under the instance lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TParseFactSetEvent get_OnParseFactSet()
        {
            return this.GetOnParseFactSet();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnParseFactSet([In] TParseFactSetEvent Value)
        {
            this.SetOnParseFactSet(Value);
        }

        public event TParseFactSetEvent OnParseFactSet
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SetOnParseFactSet(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.GetOnParseFactSet(), value))
                {
                    this.SetOnParseFactSet(null);
                }
            }
        }

        /// <summary>
        /// Routed through GetOnParseFactTemplate/SetOnParseFactTemplate. Its delegate type,
        /// TParseFactTemplateEvent, is distinct from TFactTemplateEvent used by OnNewFactTemplate.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TParseFactTemplateEvent get_OnParseFactTemplate()
        {
            return this.GetOnParseFactTemplate();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnParseFactTemplate([In] TParseFactTemplateEvent Value)
        {
            this.SetOnParseFactTemplate(Value);
        }

        public event TParseFactTemplateEvent OnParseFactTemplate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SetOnParseFactTemplate(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.GetOnParseFactTemplate(), value))
                {
                    this.SetOnParseFactTemplate(null);
                }
            }
        }

        /// <summary>
        /// Routed through GetOnParseFunction/SetOnParseFunction, holding one TParseFunctionEvent.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TParseFunctionEvent get_OnParseFunction()
        {
            return this.GetOnParseFunction();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnParseFunction([In] TParseFunctionEvent Value)
        {
            this.SetOnParseFunction(Value);
        }

        public event TParseFunctionEvent OnParseFunction
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SetOnParseFunction(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.GetOnParseFunction(), value))
                {
                    this.SetOnParseFunction(null);
                }
            }
        }

        /// <summary>
        /// Routed through GetOnParseFunCall/SetOnParseFunCall, separate from the OnParseFunction
        /// slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TParseFunCallEvent get_OnParseFunCall()
        {
            return this.GetOnParseFunCall();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnParseFunCall([In] TParseFunCallEvent Value)
        {
            this.SetOnParseFunCall(Value);
        }

        public event TParseFunCallEvent OnParseFunCall
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SetOnParseFunCall(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.GetOnParseFunCall(), value))
                {
                    this.SetOnParseFunCall(null);
                }
            }
        }

        /// <summary>
        /// Routed through GetOnParseFuzzySet/SetOnParseFuzzySet with the same identity-checked
        /// removal.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TParseFuzzySetEvent get_OnParseFuzzySet()
        {
            return this.GetOnParseFuzzySet();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnParseFuzzySet([In] TParseFuzzySetEvent Value)
        {
            this.SetOnParseFuzzySet(Value);
        }

        public event TParseFuzzySetEvent OnParseFuzzySet
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SetOnParseFuzzySet(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.GetOnParseFuzzySet(), value))
                {
                    this.SetOnParseFuzzySet(null);
                }
            }
        }

        /// <summary>
        /// Routed through GetOnParseFuzzyVariable/SetOnParseFuzzyVariable.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TParseFuzzyVariableEvent get_OnParseFuzzyVariable()
        {
            return this.GetOnParseFuzzyVariable();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnParseFuzzyVariable([In] TParseFuzzyVariableEvent Value)
        {
            this.SetOnParseFuzzyVariable(Value);
        }

        public event TParseFuzzyVariableEvent OnParseFuzzyVariable
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SetOnParseFuzzyVariable(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.GetOnParseFuzzyVariable(), value))
                {
                    this.SetOnParseFuzzyVariable(null);
                }
            }
        }

        /// <summary>
        /// Routed through GetOnParseSingletons/SetOnParseSingletons, holding one
        /// TParseSingletonsEvent.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TParseSingletonsEvent get_OnParseSingletons()
        {
            return this.GetOnParseSingletons();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnParseSingletons([In] TParseSingletonsEvent Value)
        {
            this.SetOnParseSingletons(Value);
        }

        public event TParseSingletonsEvent OnParseSingletons
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SetOnParseSingletons(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.GetOnParseSingletons(), value))
                {
                    this.SetOnParseSingletons(null);
                }
            }
        }

        /// <summary>
        /// Routed through GetOnParseVariable/SetOnParseVariable.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TParseVariableEvent get_OnParseVariable()
        {
            return this.GetOnParseVariable();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnParseVariable([In] TParseVariableEvent Value)
        {
            this.SetOnParseVariable(Value);
        }

        public event TParseVariableEvent OnParseVariable
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SetOnParseVariable(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.GetOnParseVariable(), value))
                {
                    this.SetOnParseVariable(null);
                }
            }
        }

        /// <summary>
        /// Routed through GetOnParsePattern/SetOnParsePattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TParsePatternEvent get_OnParsePattern()
        {
            return this.GetOnParsePattern();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnParsePattern([In] TParsePatternEvent Value)
        {
            this.SetOnParsePattern(Value);
        }

        public event TParsePatternEvent OnParsePattern
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SetOnParsePattern(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.GetOnParsePattern(), value))
                {
                    this.SetOnParsePattern(null);
                }
            }
        }

        /// <summary>
        /// Routed through GetOnParseRule/SetOnParseRule, the last of the method-backed events.
        /// Later events return to F-prefixed fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TParseRuleEvent get_OnParseRule()
        {
            return this.GetOnParseRule();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnParseRule([In] TParseRuleEvent Value)
        {
            this.SetOnParseRule(Value);
        }

        public event TParseRuleEvent OnParseRule
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SetOnParseRule(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.GetOnParseRule(), value))
                {
                    this.SetOnParseRule(null);
                }
            }
        }

        /// <summary>
        /// OnPrintOut is field-backed again, storing one TPrintOutEvent in FOnPrintOut.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TPrintOutEvent get_OnPrintOut()
        {
            return this.FOnPrintOut;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPrintOut(TPrintOutEvent Value)
        {
            this.FOnPrintOut = Value;
        }

        public event TPrintOutEvent OnPrintOut
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnPrintOut(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnPrintOut(), value))
                {
                    this.set_OnPrintOut(null);
                }
            }
        }

        /// <summary>
        /// OnReadLine stores one TReadLineEvent in FOnReadLine. Adding a second handler silently
        /// drops the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TReadLineEvent get_OnReadLine()
        {
            return this.FOnReadLine;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnReadLine(TReadLineEvent Value)
        {
            this.FOnReadLine = Value;
        }

        public event TReadLineEvent OnReadLine
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnReadLine(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnReadLine(), value))
                {
                    this.set_OnReadLine(null);
                }
            }
        }

        /// <summary>
        /// OnReadToken stores one TReadTokenEvent in FOnReadToken, independent of the OnReadLine
        /// slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TReadTokenEvent get_OnReadToken()
        {
            return this.FOnReadToken;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnReadToken(TReadTokenEvent Value)
        {
            this.FOnReadToken = Value;
        }

        public event TReadTokenEvent OnReadToken
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnReadToken(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnReadToken(), value))
                {
                    this.set_OnReadToken(null);
                }
            }
        }

        /// <summary>
        /// OnRemoveActivation is the only event here typed TAgendaEvent, kept in
        /// FOnRemoveActivation.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TAgendaEvent get_OnRemoveActivation()
        {
            return this.FOnRemoveActivation;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnRemoveActivation(TAgendaEvent Value)
        {
            this.FOnRemoveActivation = Value;
        }

        public event TAgendaEvent OnRemoveActivation
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnRemoveActivation(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnRemoveActivation(), value))
                {
                    this.set_OnRemoveActivation(null);
                }
            }
        }

        /// <summary>
        /// OnRemoveRule holds a TRuleEvent in FOnRemoveRule.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRuleEvent get_OnRemoveRule()
        {
            return this.FOnRemoveRule;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnRemoveRule(TRuleEvent Value)
        {
            this.FOnRemoveRule = Value;
        }

        public event TRuleEvent OnRemoveRule
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnRemoveRule(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnRemoveRule(), value))
                {
                    this.set_OnRemoveRule(null);
                }
            }
        }

        /// <summary>
        /// OnRemoveDefinedType holds a TIEDefinedTypeEvent in FOnRemoveDefinedType. This type
        /// differs from TParseDefinedTypeEvent used by OnParseDefinedType.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIEDefinedTypeEvent get_OnRemoveDefinedType()
        {
            return this.FOnRemoveDefinedType;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnRemoveDefinedType(TIEDefinedTypeEvent Value)
        {
            this.FOnRemoveDefinedType = Value;
        }

        public event TIEDefinedTypeEvent OnRemoveDefinedType
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnRemoveDefinedType(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnRemoveDefinedType(), value))
                {
                    this.set_OnRemoveDefinedType(null);
                }
            }
        }

        /// <summary>
        /// Counterpart slot to OnNewFactTemplate with the same TFactTemplateEvent type but its own
        /// field, FOnRemoveFactTemplate.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TFactTemplateEvent get_OnRemoveFactTemplate()
        {
            return this.FOnRemoveFactTemplate;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnRemoveFactTemplate(TFactTemplateEvent Value)
        {
            this.FOnRemoveFactTemplate = Value;
        }

        public event TFactTemplateEvent OnRemoveFactTemplate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnRemoveFactTemplate(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnRemoveFactTemplate(), value))
                {
                    this.set_OnRemoveFactTemplate(null);
                }
            }
        }

        /// <summary>
        /// Counterpart slot to OnAddUserFunction, stored separately in FOnRemoveUserFunction.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TUserFunctionEvent get_OnRemoveUserFunction()
        {
            return this.FOnRemoveUserFunction;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnRemoveUserFunction(TUserFunctionEvent Value)
        {
            this.FOnRemoveUserFunction = Value;
        }

        public event TUserFunctionEvent OnRemoveUserFunction
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnRemoveUserFunction(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(this.get_OnRemoveUserFunction(), value))
                {
                    this.set_OnRemoveUserFunction(null);
                }
            }
        }

        /// <summary>
        /// OnRetraction shares TFactEvent with OnAssertion and is stored in FOnRetraction. A
        /// handler attached to one is not attached to the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TFactEvent get_OnRetraction()
        {
            return this.FOnRetraction;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnRetraction(TFactEvent Value)
        {
            this.FOnRetraction = Value;
        }

        public event TFactEvent OnRetraction
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnRetraction(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // As with every event here, only the exact stored instance clears the slot. Any
                // other delegate leaves FOnRetraction unchanged.
                if (ReferenceEquals(this.get_OnRetraction(), value))
                {
                    this.set_OnRetraction(null);
                }
            }
        }
    }
}
