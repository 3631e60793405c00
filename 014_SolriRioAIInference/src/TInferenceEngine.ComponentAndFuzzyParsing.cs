/*
 * Holds the engine's published settings, its three single-handler events, the component plumbing
 * it hands to the Borland.Vcl and Borland.Delphi helpers, and a converter that turns an infix
 * fuzzy expression into postfix segments. Most settings read and write a backing field directly,
 * while several setters go through Set* methods, and the event accessors are synchronized on the
 * instance. Each protected internal virtual component method passes this to a TComponentHelper or
 * TPersistentHelper call, and an explicit interface member calls that virtual method, so an
 * override is reached by either route. ParseFuzzyExpression walks the tokens once. It asks
 * IsFuzzyOperand whether a token is a value, and compares StackPrecedence of the stacked operator
 * with InputPrecedence of the incoming one to decide what to pop. FlushOperatorStack drains the
 * stack whenever a segment ends and rejects an unclosed "[".
 */
using System;
using System.Collections.Generic;

namespace SolriRio.AI.Inference
{
    using Borland.Delphi;
    using Borland.Vcl;
    using SolriRio.AI.FuzzyLogic;
    using SolriRio.AI.FuzzyLogic.Units;
    using SolriRio.AI.Inference.Units;
    using SolriRio.Common;
    
    [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.InferenceEngine")]
    public partial class TInferenceEngine : System.ComponentModel.Component, IReasoner, IFuzzyParser, ISingletonsParser, System.IDisposable, Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
    {
        /// <summary>
        /// The accessor pair is synchronized on the instance, so a read through the event's
        /// add/remove path and a direct get_/set_ call never run at the same time on one engine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TRuleEvent get_OnRuleFired()
        {
            return this.FOnRuleFired;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnRuleFired(TRuleEvent Value)
        {
            this.FOnRuleFired = Value;
        }
        
        /// <summary>
        /// Only one handler is held at a time. add replaces whatever is stored instead of combining
        /// delegates, and remove clears the slot only when the given delegate is the same reference
        /// as the stored one. Example: add A, then add B, leaves only B; removing A afterwards
        /// changes nothing, and removing B leaves null.
        /// </summary>
        public event TRuleEvent OnRuleFired
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { set_OnRuleFired(value); }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { if((object)this.get_OnRuleFired() == (object)value) set_OnRuleFired(null); }
        }
        
        
        /// <summary>
        /// These accessors are synchronized on the instance like the rule-fired pair, and they back
        /// an event with the same single-slot behaviour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnReset()
        {
            return this.FOnReset;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnReset(Borland.Vcl.TNotifyEvent Value)
        {
            this.FOnReset = Value;
        }
        
        /// <summary>
        /// add overwrites any earlier handler, and remove nulls the slot only for the exact stored
        /// delegate, as with OnRuleFired.
        /// </summary>
        public event Borland.Vcl.TNotifyEvent OnReset
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { set_OnReset(value); }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { if((object)this.get_OnReset() == (object)value) set_OnReset(null); }
        }
        
        
        /// <summary>
        /// These accessors are synchronized like the other event accessors and read or write the
        /// single stored handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnStartInference()
        {
            return this.FOnStartInference;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnStartInference(Borland.Vcl.TNotifyEvent Value)
        {
            this.FOnStartInference = Value;
        }
        
        /// <summary>
        /// This event is single-slot like the other two: a second add discards the first handler.
        /// </summary>
        public event Borland.Vcl.TNotifyEvent OnStartInference
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { set_OnStartInference(value); }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { if((object)this.get_OnStartInference() == (object)value) set_OnStartInference(null); }
        }
        
        
        /// <summary>
        /// DefaultValueAttribute only tells the designer and serializer which value counts as
        /// default. It does not initialise the field, so the field's starting value comes from
        /// wherever FDuplicateConstructs is set.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        public SolriRio.AI.Inference.TDuplicateConstructs DuplicateConstructs
        {
            get
            {
                return this.FDuplicateConstructs;
            }
            set
            {
                this.FDuplicateConstructs = value;
            }
        }
        
        /// <summary>
        /// Unlike the plain-field properties, the setter goes through SetPackages, so any work tied
        /// to changing the packages belongs in that method and not in this accessor.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(((short)(511)))]
        public SolriRio.AI.Inference.TFunctionPackages Packages
        {
            get
            {
                return this.FPackages;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetPackages(value);
            }
        }
        
        /// <summary>
        /// The setter goes through SetFactDuplication instead of writing the field directly.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        public bool FactDuplication
        {
            get
            {
                return this.FFactDuplication;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetFactDuplication(value);
            }
        }
        
        /// <summary>
        /// This is a plain field property: assigning it runs no other code.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
        public bool FuzzyAutoTerms
        {
            get
            {
                return this.FFuzzyAutoTerms;
            }
            set
            {
                this.FFuzzyAutoTerms = value;
            }
        }
        
        /// <summary>
        /// The getter and setter only read and write FFuzzyCorrelationMethod.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        [System.ComponentModel.BrowsableAttribute(true)]
        public SolriRio.AI.FuzzyLogic.TFuzzyCorrelationMethod FuzzyCorrelationMethod
        {
            get
            {
                return this.FFuzzyCorrelationMethod;
            }
            set
            {
                this.FFuzzyCorrelationMethod = value;
            }
        }
        
        /// <summary>
        /// The getter and setter only read and write FFuzzyInferenceMethod.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        [System.ComponentModel.BrowsableAttribute(true)]
        public SolriRio.AI.FuzzyLogic.TFuzzyInferenceMethod FuzzyInferenceMethod
        {
            get
            {
                return this.FFuzzyInferenceMethod;
            }
            set
            {
                this.FFuzzyInferenceMethod = value;
            }
        }
        
        /// <summary>
        /// There is no DefaultValueAttribute here. Writes go through SetFuzzyEqualsThreshold.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public float FuzzyEqualsThreshold
        {
            get
            {
                return this.FFuzzyEqualsThreshold;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetFuzzyEqualsThreshold(value);
            }
        }
        
        /// <summary>
        /// Writes go through SetMinActivationStrength, not straight to the field.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public float MinActivationStrength
        {
            get
            {
                return this.FMinActivationStrength;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetMinActivationStrength(value);
            }
        }
        
        /// <summary>
        /// Assigning a new value is handed to SetDefinedTypes; the getter returns the held
        /// FDefinedTypes reference.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public SolriRio.AI.Inference.TIEDefinedTypes DefinedTypes
        {
            get
            {
                return this.FDefinedTypes;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetDefinedTypes(value);
            }
        }
        
        /// <summary>
        /// Assigning is handed to SetFactTemplates; reading returns the held FFactTemplates
        /// reference.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public SolriRio.AI.Inference.TFactTemplates FactTemplates
        {
            get
            {
                return this.FFactTemplates;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetFactTemplates(value);
            }
        }
        
        /// <summary>
        /// Unlike its neighbours, this property carries no BrowsableAttribute. It is paired with
        /// stored_Facts below.
        /// </summary>
        public SolriRio.AI.Inference.TFacts Facts
        {
        get
        {
            return this.FFacts;
        }
        
        set
        {
            this.SetFacts(value);
        }
        }
        
        /// <summary>
        /// Returns false for every instance, whatever Facts holds, so anything that asks this
        /// method whether to store Facts is always told no.
        /// </summary>
        public bool stored_Facts()
        {
            return false;
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public SolriRio.AI.Inference.TGlobalVariables GlobalVariables
        {
            get
            {
                return this.FGlobalVariables;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetGlobalVariables(value);
            }
        }
        
        /// <summary>
        /// Writes go through SetParserErrorHandling.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        public SolriRio.AI.Inference.TErrorHandling ParserErrorHandling
        {
            get
            {
                return this.FParserErrorHandling;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetParserErrorHandling(value);
            }
        }
        
        /// <summary>
        /// The designer default is 10. Writes pass through SetParserMaxErrors.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(((int)(10)))]
        public int ParserMaxErrors
        {
            get
            {
                return this.FParserMaxErrors;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetParserMaxErrors(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public SolriRio.AI.Inference.TRules Rules
        {
            get
            {
                return this.FRules;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetRules(value);
            }
        }
        
        /// <summary>
        /// This is a plain field property with a designer default of -1 as a short; assigning it
        /// runs no other code.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
        public bool ResetGlobals
        {
            get
            {
                return this.FResetGlobals;
            }
            set
            {
                this.FResetGlobals = value;
            }
        }
        
        /// <summary>
        /// Writes go through SetStrategy.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        public SolriRio.AI.Inference.TSearchStrategy Strategy
        {
            get
            {
                return this.FStrategy;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetStrategy(value);
            }
        }
        
        /// <summary>
        /// The designer default is 1. Writes pass through SetSymbolIndex.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(((int)(1)))]
        public int SymbolIndex
        {
            get
            {
                return this.FSymbolIndex;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetSymbolIndex(value);
            }
        }
        
        /// <summary>
        /// Writes go through SetTypeChecks.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(1)))]
        [System.ComponentModel.BrowsableAttribute(true)]
        public SolriRio.AI.Inference.TTypeChecks TypeChecks
        {
            get
            {
                return this.FTypeChecks;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetTypeChecks(value);
            }
        }
        
        /// <summary>
        /// Unlike most settings here, the setter stores the value straight into FWatch with no Set*
        /// method.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public SolriRio.AI.Inference.TConstructWatches Watch
        {
            get
            {
                return this.FWatch;
            }
            set
            {
                this.FWatch = value;
            }
        }
        
        /// <summary>
        /// The name is kept by TComponentHelper, not by a field of this class. get_Name and
        /// set_Name are the special-name accessor pair that lead here and to SetName.
        /// </summary>
        [return: Borland.Vcl.TComponentName()]
        protected internal string GetName()
        {
            return Borland.Vcl.TComponentHelper.GetName(this);
        }
        
        [return: Borland.Vcl.TComponentName()]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public string get_Name()
        {
            return this.GetName();
        }
        
        /// <summary>
        /// Virtual so a subclass can intercept renaming. set_Name and the explicit interface member
        /// below both call this method, so an override covers every rename path shown here.
        /// </summary>
        protected internal virtual void SetName([System.Runtime.InteropServices.InAttribute()] [Borland.Vcl.TComponentName()] string NewName)
        {
            Borland.Vcl.TComponentHelper.SetName(this, NewName);
        }
        
        /// <summary>
        /// Explicit interface members like this one have no logic of their own; they forward to the
        /// protected virtual method so interface callers reach any override.
        /// </summary>
        void Borland.Vcl.__n540d45434920155a96117943.SetName(string NewName)
        {
            this.SetName(NewName);
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public void set_Name([System.Runtime.InteropServices.InAttribute()] [Borland.Vcl.TComponentName()] string NewName)
        {
            this.SetName(NewName);
        }
        
        /// <summary>
        /// Whether the name is stored is decided by TComponentHelper.
        /// </summary>
        public bool stored_Name()
        {
            return Borland.Vcl.TComponentHelper.stored_Name(this);
        }
        
        /// <summary>
        /// Tag lives in TComponentHelper. The Tag property reads through GetTag and writes through
        /// SetTag.
        /// </summary>
        [return: Borland.Vcl.Variant()]
        protected internal object GetTag()
        {
            return Borland.Vcl.TComponentHelper.GetTag(this);
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        [Borland.Vcl.Variant()]
        public object Tag
        {
            [return: Borland.Vcl.Variant()]
            get
            {
                return this.GetTag();
            }
            [param: Borland.Vcl.Variant()]
            set
            {
                this.SetTag(value);
            }
        }
        
        /// <summary>
        /// Tag values are typed object, so any reference or boxed value can be stored.
        /// </summary>
        protected internal void SetTag([Borland.Vcl.Variant()] object Value)
        {
            Borland.Vcl.TComponentHelper.SetTag(this, Value);
        }
        
        /// <summary>
        /// Non-virtual, unlike SetName, so a subclass cannot intercept this path; it goes straight
        /// to the helper.
        /// </summary>
        protected internal void ChangeName([System.Runtime.InteropServices.InAttribute()] [Borland.Vcl.TComponentName()] string NewName)
        {
            Borland.Vcl.TComponentHelper.ChangeName(this, NewName);
        }
        
        /// <summary>
        /// Virtual with an explicit interface member forwarding to it, following the same pattern
        /// as SetName.
        /// </summary>
        protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            Borland.Vcl.TComponentHelper.GetChildren(this, Proc, Root);
        }
        
        void Borland.Vcl.__n540d45434920155a96117943.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            this.GetChildren(Proc, Root);
        }
        
        /// <summary>
        /// Forwards to TComponentHelper and can be overridden; the interface member below reaches
        /// the override.
        /// </summary>
        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
            return Borland.Vcl.TComponentHelper.GetChildOwner(this);
        }
        
        System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildOwner()
        {
            return this.GetChildOwner();
        }
        
        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
            return Borland.Vcl.TComponentHelper.GetChildParent(this);
        }
        
        System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildParent()
        {
            return this.GetChildParent();
        }
        
        /// <summary>
        /// This is the one virtual member reached through the second interface rather than the
        /// first, alongside AssignTo.
        /// </summary>
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return Borland.Vcl.TComponentHelper.GetOwner(this);
        }
        
        System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
        {
            return this.GetOwner();
        }
        
        /// <summary>
        /// Non-virtual with no interface counterpart, so only code that sees this class can call
        /// it.
        /// </summary>
        protected internal Borland.Vcl.TComponentSite GetSiteObject()
        {
            return Borland.Vcl.TComponentHelper.GetSiteObject(this);
        }
        
        /// <summary>
        /// The (object, EventArgs) signature matches System.EventHandler, so it can be attached to
        /// a Disposed-style event; the handling itself is in TComponentHelper.
        /// </summary>
        protected internal void HandleDisposed(object Sender, System.EventArgs Args)
        {
            Borland.Vcl.TComponentHelper.HandleDisposed(this, Sender, Args);
        }
        
        /// <summary>
        /// Virtual hook forwarded to TComponentHelper. A subclass that overrides it can call
        /// base.Loaded() to keep the helper's handling.
        /// </summary>
        protected internal virtual void Loaded()
        {
            Borland.Vcl.TComponentHelper.Loaded(this);
        }
        
        void Borland.Vcl.__n540d45434920155a96117943.Loaded()
        {
            this.Loaded();
        }
        
        protected internal virtual void PaletteCreated()
        {
            Borland.Vcl.TComponentHelper.PaletteCreated(this);
        }
        
        void Borland.Vcl.__n540d45434920155a96117943.PaletteCreated()
        {
            this.PaletteCreated();
        }
        
        /// <summary>
        /// Reading component state is handed to the helper with the given reader; an override here
        /// also changes the interface path below.
        /// </summary>
        protected internal virtual void ReadState(Borland.Vcl.TReader Reader)
        {
            Borland.Vcl.TComponentHelper.ReadState(this, Reader);
        }
        
        void Borland.Vcl.__n540d45434920155a96117943.ReadState(Borland.Vcl.TReader Reader)
        {
            this.ReadState(Reader);
        }
        
        protected internal void SetAncestor(bool Value)
        {
            Borland.Vcl.TComponentHelper.SetAncestor(this, Value);
        }
        
        /// <summary>
        /// SetChildren carries a default of true in metadata. Both flags go unchanged to
        /// TComponentHelper.SetDesigning.
        /// </summary>
        protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool SetChildren)
        {
            Borland.Vcl.TComponentHelper.SetDesigning(this, Value, SetChildren);
        }
        
        protected internal void SetInline(bool Value)
        {
            Borland.Vcl.TComponentHelper.SetInline(this, Value);
        }
        
        protected internal void SetDesignInstance(bool Value)
        {
            Borland.Vcl.TComponentHelper.SetDesignInstance(this, Value);
        }
        
        /// <summary>
        /// Child order is kept by the helper; the interface member below reaches any override.
        /// </summary>
        protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            Borland.Vcl.TComponentHelper.SetChildOrder(this, Child, Order);
        }
        
        void Borland.Vcl.__n540d45434920155a96117943.SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            this.SetChildOrder(Child, Order);
        }
        
        /// <summary>
        /// Updating and Updated are separate virtual hooks, each with its own interface forwarder.
        /// </summary>
        protected internal virtual void Updating()
        {
            Borland.Vcl.TComponentHelper.Updating(this);
        }
        
        void Borland.Vcl.__n540d45434920155a96117943.Updating()
        {
            this.Updating();
        }
        
        protected internal virtual void Updated()
        {
            Borland.Vcl.TComponentHelper.Updated(this);
        }
        
        void Borland.Vcl.__n540d45434920155a96117943.Updated()
        {
            this.Updated();
        }
        
        /// <summary>
        /// The component, current name and new name go to the helper unchanged; overriding this
        /// changes the interface path too.
        /// </summary>
        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.InAttribute()] string CurName, [System.Runtime.InteropServices.InAttribute()] string NewName)
        {
            Borland.Vcl.TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }
        
        void Borland.Vcl.__n540d45434920155a96117943.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }
        
        /// <summary>
        /// Validation of the container is done by TComponentHelper; this method and its forwarder
        /// add nothing.
        /// </summary>
        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.ValidateContainer(this, AComponent);
        }
        
        void Borland.Vcl.__n540d45434920155a96117943.ValidateContainer(System.ComponentModel.Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }
        
        /// <summary>
        /// Insert validation is the helper's; a subclass can override this to add checks before or
        /// after the base call.
        /// </summary>
        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.ValidateInsert(this, AComponent);
        }
        
        void Borland.Vcl.__n540d45434920155a96117943.ValidateInsert(System.ComponentModel.Component AComponent)
        {
            this.ValidateInsert(AComponent);
        }
        
        /// <summary>
        /// Writes state through the helper with the given writer; it is the counterpart of
        /// ReadState.
        /// </summary>
        protected internal virtual void WriteState(Borland.Vcl.TWriter Writer)
        {
            Borland.Vcl.TComponentHelper.WriteState(this, Writer);
        }
        
        void Borland.Vcl.__n540d45434920155a96117943.WriteState(Borland.Vcl.TWriter Writer)
        {
            this.WriteState(Writer);
        }
        
        /// <summary>
        /// Forwards to TComponentHelper.DestroyComponents with this instance.
        /// </summary>
        public void DestroyComponents()
        {
            Borland.Vcl.TComponentHelper.DestroyComponents(this);
        }
        
        /// <summary>
        /// Forwards to TComponentHelper.Destroying with this instance.
        /// </summary>
        public void Destroying()
        {
            Borland.Vcl.TComponentHelper.Destroying(this);
        }
        
        /// <summary>
        /// Public virtual, but unlike the protected hooks it has no explicit interface forwarder;
        /// the result is the helper's answer.
        /// </summary>
        public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action)
        {
            return Borland.Vcl.TComponentHelper.ExecuteAction(this, Action);
        }
        
        /// <summary>
        /// The lookup by name is done by the helper over the components this instance owns there.
        /// </summary>
        public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return Borland.Vcl.TComponentHelper.FindComponent(this, AName);
        }
        
        public void FreeNotification(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.FreeNotification(this, AComponent);
        }
        
        public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.RemoveFreeNotification(this, AComponent);
        }
        
        /// <summary>
        /// Returns the helper's enumerator for this component, so the owned-component walk is
        /// defined in TComponentHelper.
        /// </summary>
        public Borland.Vcl.TComponentEnumerator GetEnumerator()
        {
            return Borland.Vcl.TComponentHelper.GetEnumerator(this);
        }
        
        /// <summary>
        /// This public virtual member and the ones that follow have no explicit interface
        /// forwarders; each returns or performs what the helper does for this.
        /// </summary>
        public virtual System.ComponentModel.Component GetParentComponent()
        {
            return Borland.Vcl.TComponentHelper.GetParentComponent(this);
        }
        
        public virtual string GetNamePath()
        {
            return Borland.Vcl.TComponentHelper.GetNamePath(this);
        }
        
        public virtual bool HasParent()
        {
            return Borland.Vcl.TComponentHelper.HasParent(this);
        }
        
        public void InsertComponent(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.InsertComponent(this, AComponent);
        }
        
        public void RemoveComponent(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.RemoveComponent(this, AComponent);
        }
        
        public virtual void SetParentComponent(System.ComponentModel.Component Value)
        {
            Borland.Vcl.TComponentHelper.SetParentComponent(this, Value);
        }
        
        public void SetSubComponent(bool IsSubComponent)
        {
            Borland.Vcl.TComponentHelper.SetSubComponent(this, IsSubComponent);
        }
        
        public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action)
        {
            return Borland.Vcl.TComponentHelper.UpdateAction(this, Action);
        }
        
        /// <summary>
        /// The interface reference is passed as object and checked by TComponentHelper against this
        /// instance.
        /// </summary>
        public bool IsImplementorOf([System.Runtime.InteropServices.InAttribute()] [Borland.Delphi.IInterface] object I)
        {
            return Borland.Vcl.TComponentHelper.IsImplementorOf(this, I);
        }
        
        /// <summary>
        /// Operation is passed through to the helper along with the interface reference; the bool
        /// result is the helper's.
        /// </summary>
        public bool ReferenceInterface([System.Runtime.InteropServices.InAttribute()] [Borland.Delphi.IInterface] object I, Borland.Vcl.TOperation Operation)
        {
            return Borland.Vcl.TComponentHelper.ReferenceInterface(this, I, Operation);
        }
        
        /// <summary>
        /// Static, so it renames the given Instance, which need not be this engine.
        /// </summary>
        public static void ChangeComponentName(System.ComponentModel.Component Instance, [System.Runtime.InteropServices.InAttribute()] string NewName)
        {
            Borland.Vcl.TComponentHelper.ChangeComponentName(Instance, NewName);
        }
        
        /// <summary>
        /// Static like ChangeComponentName: the parent link is set on Instance, not on this.
        /// </summary>
        public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
        {
            Borland.Vcl.TComponentHelper.SetComponentParent(Instance, Parent);
        }
        
        /// <summary>
        /// Assignment to another object goes through TPersistentHelper, not TComponentHelper. The
        /// second interface's AssignTo forwards here.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
        }
        
        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }
        
        /// <summary>
        /// Returns whatever designer TPersistentHelper finds for this instance.
        /// </summary>
        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
        }
        
        /// <summary>
        /// Forwards to TObjectHelper.Free with this instance.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// These class-level members are static and take the class reference explicitly as Self
        /// instead of using this, so they can be asked about a class without an instance.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static string ClassName(Borland.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static bool ClassNameIs(Borland.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Borland.Delphi.TMethodAttribute(((uint)(4)))]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(Borland.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static System.Type ClassInfo(Borland.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static bool InheritsFrom(Borland.Delphi.__na21253d601aa31a4612b438b Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static System.Reflection.MemberInfo MethodAddress(Borland.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static string MethodName(Borland.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        /// <summary>
        /// The field lookup by name is done by TObjectHelper on this instance.
        /// </summary>
        public System.Object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// Message is passed by ref, so the helper can replace the caller's reference as well as
        /// act on it.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        /// <summary>
        /// Decides whether a token is a value rather than an operator. Values of kinds variable,
        /// function call, list, fuzzy, singletons or fact count as operands whatever their text.
        /// Any other kind is judged by AsAtom: a fuzzy keyword, a hedge operator, "[" or "]" is not
        /// an operand, and then neither is a hedge. Example: an atom that no FuzzyConsts test
        /// accepts is an operand; an atom that IsFuzzyHedge accepts is not.
        /// </summary>
        private static bool IsFuzzyOperand([System.Runtime.InteropServices.InAttribute()] IIEValue Value)
        {
            bool keywordFlag = false;
            SolriRio.AI.FuzzyLogic.TFuzzyOperation operation = default(SolriRio.AI.FuzzyLogic.TFuzzyOperation);
            bool result;
            TIEType valueType = Value.DType;
            if((valueType == TIEType.dtVariable) || (valueType == TIEType.dtFunCall) || (valueType == TIEType.dtList) || (valueType == TIEType.dtFuzzy) || (valueType == TIEType.dtSingletons) || (valueType == TIEType.dtFact))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            if(!result)
            {
                // keywordFlag and operation are filled by IsFuzzyKeyword but never read; only its
                // bool result matters here.
                if(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyKeyword(Value.AsAtom, ref keywordFlag, ref operation) || SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyHedgeOperator(Value.AsAtom) || (System.String.CompareOrdinal(Value.AsAtom, "[") == 0) || (System.String.CompareOrdinal(Value.AsAtom, "]") == 0))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                // The hedge test runs only after the first test passed, so it can only turn an
                // operand into a non-operand.
                if(result)
                {
                    result = !SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyHedge(Value.AsAtom);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Rank of an operator that is already on the stack. While parsing, the stack top is popped
        /// when this rank is less than or equal to the incoming token's InputPrecedence. "[" ranks
        /// 4, above anything InputPrecedence can return (at most 3), so no operator pops it; it
        /// leaves the stack only when a "]" is processed.
        /// </summary>
        private static int StackPrecedence([System.Runtime.InteropServices.InAttribute()] IIEValue Value)
        {
            bool keywordFlag = false;
            SolriRio.AI.FuzzyLogic.TFuzzyOperation operation = default(SolriRio.AI.FuzzyLogic.TFuzzyOperation);
            if(System.String.CompareOrdinal(Value.AsAtom, "[") == 0)
            {
                return 4;
            }
            else
            {
                // Keywords and hedge operators rank 3. An incoming keyword (input rank 3)
                // therefore pops stacked keywords, hedges and others, so keywords of one level
                // group left to right.
                if(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyKeyword(Value.AsAtom, ref keywordFlag, ref operation) || SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyHedgeOperator(Value.AsAtom))
                {
                    return 3;
                }
                else
                {
                    // A stacked hedge ranks 2 while an incoming hedge ranks 1, so a hedge never
                    // pops another hedge. Example: H1 H2 X yields X H2 H1, so H2 is applied to X
                    // before H1.
                    if(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyHedge(Value.AsAtom))
                    {
                        return 2;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
        }
        
        /// <summary>
        /// Rank of the incoming token, compared against StackPrecedence of the stack top. "[" gets
        /// 0 and pops nothing, since every stacked rank is at least 1. A hedge gets 1, which pops
        /// only stacked rank-1 tokens, so pending hedges stay put. Everything else uses its stack
        /// rank.
        /// </summary>
        private static int InputPrecedence([System.Runtime.InteropServices.InAttribute()] IIEValue Value)
        {
            if(System.String.CompareOrdinal(Value.AsAtom, "[") == 0)
            {
                return 0;
            }
            else
            {
                if(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.IsFuzzyHedge(Value.AsAtom))
                {
                    return 1;
                }
                else
                {
                    return StackPrecedence(Value);
                }
            }
        }
        
        /// <summary>
        /// Converts one infix token vector into postfix. The result is a vector of TIEValue
        /// entries, each wrapping one postfix segment. A new segment begins whenever an operand
        /// directly follows an operand or a closing "]". Frame supplies an optional context used to
        /// resolve each token before it is classified. Example with operands A, B, keyword K and
        /// hedge H: A K H B gives one segment A B H K.
        /// </summary>
        private static IValueVector ParseFuzzyExpression([System.Runtime.InteropServices.InAttribute()] ref VariableHolder Frame, [System.Runtime.InteropServices.InAttribute()] IValueVector Expression)
        {
            SolriRio.Common.TIStack stack;
            int unboundParens;
            bool lastWasOperand;
            int index;
            IIEValue token;
            TIEType sourceType;
            // The first segment is added before the loop, so an empty Expression returns one empty
            // segment and never an empty result.
            IValueVector result = new TValueVector();
            IValueVector current = new TValueVector();
            result.Add(new TIEValue(current));
            stack = new SolriRio.Common.TIStack();
            try
            {
                // unboundParens counts "[" minus "]" seen so far; lastWasOperand says whether the
                // previous token produced a value, which is how adjacent operands are spotted.
                unboundParens = 0;
                lastWasOperand = false;
                for(index = 0; index < Expression.ValueCount; index++)
                {
                    // Without a context the raw token is used, so a variable token stays a
                    // variable and goes to the operand branch unresolved.
                    if(Frame.Context != null)
                    {
                        token = Expression[index].Resolve(Frame.Context);
                    }
                    else
                    {
                        token = Expression[index];
                    }
                    // Only atoms and strings can be operators or brackets; every other resolved
                    // kind is judged by the branch below.
                    if((token.DType == TIEType.dtAtom) || (token.DType == TIEType.dtString))
                    {
                        // "]" pops operators into the current segment down to the matching "[",
                        // then drops the "[" itself. A finished bracket group counts as a value,
                        // so an operand right after it starts a new segment.
                        if(System.String.CompareOrdinal(token.AsAtom, "]") == 0)
                        {
                            unboundParens--;
                            while(!stack.Empty && (System.String.CompareOrdinal(((IIEValue)stack.Peek()).AsAtom, "[") != 0))
                            {
                                current.Add((IIEValue)stack.Pop());
                            }
                            if(!stack.Empty)
                            {
                                stack.Pop();
                            }
                            lastWasOperand = true;
                        }
                        else
                        {
                            if(IsFuzzyOperand(token))
                            {
                                // Two operands in a row end the current segment: pending operators
                                // are flushed into it and a fresh segment starts. Example: A K B C
                                // gives segments A B K and C. Inside an open "[" this flush raises
                                // the missing-bracket error, because unboundParens is still above
                                // zero.
                                if(lastWasOperand)
                                {
                                    FlushOperatorStack(current, stack, unboundParens);
                                    current = new TValueVector();
                                    result.Add(new TIEValue(current));
                                }
                                current.Add(token);
                                lastWasOperand = true;
                            }
                            else
                            {
                                if(System.String.CompareOrdinal(token.AsAtom, "[") == 0)
                                {
                                    unboundParens++;
                                }
                                // Shunting-yard step: stacked operators ranked at or below the
                                // incoming token move to the output first, then the token is
                                // pushed. For "[" nothing moves, because its input rank is 0.
                                while(!stack.Empty && (StackPrecedence((IIEValue)stack.Peek()) <= InputPrecedence(token)))
                                {
                                    current.Add((IIEValue)stack.Pop());
                                }
                                stack.Push(token);
                                lastWasOperand = false;
                            }
                        }
                    }
                    else
                    {
                        // Numbers and resolved values are operands. The adjacent-operand rule
                        // applies to them just as to operand atoms.
                        if((token.DType == TIEType.dtInteger) || (token.DType == TIEType.dtFloat) || (token.DType == TIEType.dtVariable) || (token.DType == TIEType.dtFunCall) || (token.DType == TIEType.dtFuzzy) || (token.DType == TIEType.dtSingletons) || (token.DType == TIEType.dtFact))
                        {
                            if(lastWasOperand)
                            {
                                FlushOperatorStack(current, stack, unboundParens);
                                current = new TValueVector();
                                result.Add(new TIEValue(current));
                            }
                            // The kind is taken from the unresolved token, not the resolved one.
                            // This is how a fuzzy value that came from a variable is told apart
                            // from a fuzzy literal.
                            sourceType = Expression[index].DType;
                            // The < 32 guard keeps the shift meaningful, since C# masks a uint
                            // shift count to five bits (1u << 32 equals 1u). When a variable
                            // resolved to a fuzzy set, the token and its set are replaced by what
                            // Clone returns, so the output does not hold the same objects as the
                            // binding.
                            if(((int)sourceType < 32) && (((uint)SolriRio.AI.Inference.Units.IEConsts.IEVariableTypes & (1u << (int)sourceType)) != 0) && (token.DType == TIEType.dtFuzzy))
                            {
                                token = (IIEValue)token.Clone();
                                token.AsFuzzy = (SolriRio.AI.FuzzyLogic.IFuzzySet)((SolriRio.Common.ICloneable)token.AsFuzzy).Clone();
                            }
                            current.Add(token);
                            lastWasOperand = true;
                        }
                        else
                        {
                            // Any other resolved kind, such as a list, which is not in the list
                            // above, stops parsing with an EIEException built from
                            // SInvalidFuzzyToken and the token.
                            throw SolriRio.Common.ERSException.CreateFmt((SolriRio.Common.ERSException.MetaClass)EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SInvalidFuzzyToken), new Object[] {token.ToString});
                        }
                    }
                }
                // The final flush moves leftover operators into the last segment. It also raises
                // the missing-bracket error if any "[" is still open at the end.
                FlushOperatorStack(current, stack, unboundParens);
            }
            finally
            {
                // The stack is freed even when a bracket or token error is thrown, so no path
                // leaves it behind.
                stack.Free();
            }
            return result;
        }
        
        /// <summary>
        /// Appends every stacked operator to Result, popping from the top, so the most recently
        /// pushed operator comes out first. The open-bracket check runs before any pop, so on error
        /// Result and Stack are left as they were.
        /// </summary>
        private static void FlushOperatorStack([System.Runtime.InteropServices.InAttribute()] IValueVector Result, SolriRio.Common.TIStack Stack, int UnboundParens)
        {
            if(UnboundParens > 0)
            {
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SMissingFuzzyCloseBracket));
            }
            while(!Stack.Empty)
            {
                Result.Add(((IIEValue)(Stack.Pop() as IIEValue)));
            }
        }
    }
}
