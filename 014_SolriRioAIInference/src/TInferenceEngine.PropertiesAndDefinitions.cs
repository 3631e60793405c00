/*
 * Holds the property accessors, notification hooks, statistics, streaming and text round-trip
 * logic of the inference engine component. Setters for collections copy the incoming contents into
 * the engine's own instances, while scalar setters clamp or check the value and pass it on to the
 * parser, the fact list or the Rete network. Parse-event properties live on the current parser
 * object, not on the engine. BeginInference and EndInference bracket a run and share the
 * statistics fields, which hold raw timer values and running totals until EndInference turns them
 * into seconds and means. GetExpertSystem writes the whole knowledge base as rule-language text,
 * and SetExpertSystem clears the engine and parses such text back in.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
using SolriRio.AI.FuzzyLogic;

namespace   SolriRio.AI.Inference
{
[TUnitName("SolriRio.AI.Inference.InferenceEngine")]
public partial class TInferenceEngine : System.ComponentModel.Component, IReasoner, IFuzzyParser, ISingletonsParser, IDisposable, __n540d45434920155a96117943, __n55dcf512b8b3d981086a5e3e
{
  /// <summary>
  /// Rebuilds the agenda from Value by clearing the current one and passing a Clone of each entry
  /// to AddActivation, so the engine never holds Value's own activation objects. Both branches walk
  /// Value from index 0 to Count - 1 and differ only in how an entry is read.
  /// </summary>
  internal void  SetAgenda(  [In] TIEAgenda Value)
  {
    this.Agenda.Clear();
    if (this.Agenda != null)
    {
      for (var i = 0; i <= Value.Count - 1; i++)
      {
        this.AddActivation(((TActivation) Value[i]).Clone());
      }
    }
    else
    {
      for (var i = 0; i <= Value.Count - 1; i++) this.AddActivation(((TActivation) Value.get_Objects(i)).Clone());
    }
  }
  
  /// <summary>
  /// The `as` cast returns null, rather than throwing, when the agenda entry at Index is not a
  /// TActivation.
  /// </summary>
  internal TActivation  GetActivation(  Int32 Index)
  {
    return this.Agenda[Index] as TActivation;
  }
  
  /// <summary>
  /// Unlike GetActivation, the two pending-fact getters use a hard cast, so an entry that is not an
  /// IFact throws.
  /// </summary>
  internal IFact  GetFactPendingAssertions(  Int32 Index)
  {
    return (IFact) this.FFactsPendingAssertions[Index];
  }
  
  internal IFact  GetFactPendingRetractions(  Int32 Index)
  {
    return (IFact) this.FFactsPendingRetractions[Index];
  }
  
  /// <summary>
  /// These collection setters call Assign, which copies Value's contents into the engine's existing
  /// collection and keeps the engine's own instance.
  /// </summary>
  internal void  SetFactTemplates(  [In] TFactTemplates Value)
  {
    FFactTemplates.Assign(Value);
  }
  
  internal void  SetFacts(  [In] TFacts Value)
  {
    FFacts.Assign(Value);
  }
  
  internal void  SetRules(  [In] TRules Value)
  {
    FRules.Assign((MarshalByRefObject) Value);
  }
  
  internal Int32  GetAgendaCount()
  {
    return this.Agenda.Count;
  }
  
  internal void  SetUserFunctions(  [In] TUserFunctions Value)
  {
    this.FUserFunctions.Assign(Value, true);
  }
  
  internal void  SetIOStreams(  [In] TIOStreams Value)
  {
    this.FIOStreams.Assign(Value);
  }
  
  /// <summary>
  /// Replacing the package set first frees every owned component that is a TUserPackage, then
  /// rebuilds packages from the new flags. Nothing happens when the flags are unchanged.
  /// </summary>
  internal void  SetPackages(  [In] TFunctionPackages Value)
  {
    if (this.FPackages != Value)
    {
      // The loop runs from the last component down, because freeing an owned component removes it
      // from the owner's Components list and would shift later indices in a forward loop.
      for (var i = TComponentHelper.get_ComponentCount(this) - 1; i >= 0; i--)
      {
        if (TComponentHelper.get_Components(this, i) is TUserPackage) TObjectHelper.Free(TComponentHelper.get_Components(this, i));
      }
      FPackages = Value;
      this.AddDefaultPackages();
    }
  }
  
  /// <summary>
  /// The symbol index only grows. With a current index of 5, setting 3 or 5 gives 6, while setting
  /// 9 jumps straight to 9.
  /// </summary>
  internal void  SetSymbolIndex(  [In] Int32 Value)
  {
    if (Value <= this.SymbolIndex) FSymbolIndex++;
    else FSymbolIndex = Value;
  }
  
  /// <summary>
  /// The OnParse* getters and setters below forward to the current FParser. The engine keeps no
  /// copy of any handler, so each handler belongs to whichever parser object is current when it is
  /// set.
  /// </summary>
  internal TParseEvent  GetOnParse()
  {
    return this.FParser.get_OnParse();
  }
  
  internal TParseFactEvent  GetOnParseFact()
  {
    return this.FParser.get_OnParseFact();
  }
  
  internal TParseFactSetEvent  GetOnParseFactSet()
  {
    return this.FParser.get_OnParseFactSet();
  }
  
  internal TParseFactTemplateEvent  GetOnParseFactTemplate()
  {
    return this.FParser.get_OnParseFactTemplate();
  }
  
  internal TParseFunCallEvent  GetOnParseFunCall()
  {
    return this.FParser.get_OnParseFunCall();
  }
  
  internal TParseFunctionEvent  GetOnParseFunction()
  {
    return this.FParser.get_OnParseFunction();
  }
  
  internal TParseVariableEvent  GetOnParseVariable()
  {
    return this.FParser.get_OnParseVariable();
  }
  
  internal TParsePatternEvent  GetOnParsePattern()
  {
    return this.FParser.get_OnParsePattern();
  }
  
  internal TParseRuleEvent  GetOnParseRule()
  {
    return this.FParser.get_OnParseRule();
  }
  
  internal void  SetOnParse(  [In] TParseEvent Value)
  {
    this.FParser.set_OnParse(Value);
  }
  
  internal void  SetOnParseFact(  [In] TParseFactEvent Value)
  {
    this.FParser.set_OnParseFact(Value);
  }
  
  internal void  SetOnParseFactSet(  [In] TParseFactSetEvent Value)
  {
    this.FParser.set_OnParseFactSet(Value);
  }
  
  internal void  SetOnParseFactTemplate(  [In] TParseFactTemplateEvent Value)
  {
    this.FParser.set_OnParseFactTemplate(Value);
  }
  
  internal void  SetOnParseFunCall(  [In] TParseFunCallEvent Value)
  {
    this.FParser.set_OnParseFunCall(Value);
  }
  
  internal void  SetOnParseFunction(  [In] TParseFunctionEvent Value)
  {
    this.FParser.set_OnParseFunction(Value);
  }
  
  internal void  SetOnParseVariable(  [In] TParseVariableEvent Value)
  {
    this.FParser.set_OnParseVariable(Value);
  }
  
  internal void  SetOnParsePattern(  [In] TParsePatternEvent Value)
  {
    this.FParser.set_OnParsePattern(Value);
  }
  
  internal void  SetOnParseRule(  [In] TParseRuleEvent Value)
  {
    this.FParser.set_OnParseRule(Value);
  }
  
  internal void  SetGlobalVariables(  [In] TGlobalVariables Value)
  {
    FGlobalVariables.Assign(Value);
  }
  
  internal void  SetTypeChecks(  [In] TTypeChecks Value)
  {
    // Only the tcStatic flag reaches the parser: its TypeCheck is true exactly when tcStatic is
    // among the selected checks. Other flags are just stored.
    if (this.FTypeChecks != Value)
    {
      FTypeChecks = Value;
      this.FParser.TypeCheck = (this.TypeChecks & TTypeChecks.tcStatic) != 0;
    }
  }
  
  /// <summary>
  /// Parser settings are stored on the engine and mirrored onto the current parser only when the
  /// value actually changes.
  /// </summary>
  internal void  SetParserErrorHandling(  [In] TErrorHandling Value)
  {
    if (this.FParserErrorHandling != Value)
    {
      FParserErrorHandling = Value;
      this.FParser.ErrorHandling = this.FParserErrorHandling;
    }
  }
  
  internal void  SetParserMaxErrors(  [In] Int32 Value)
  {
    if (this.FParserMaxErrors != Value)
    {
      FParserMaxErrors = Value;
      this.FParser.MaxErrors = this.FParserMaxErrors;
    }
  }
  
  internal void  SetDefinedTypes(  [In] TIEDefinedTypes Value)
  {
    FDefinedTypes.Assign(Value);
  }
  
  internal TParseDefinedTypeEvent  GetOnParseDefinedType()
  {
    return this.FParser.get_OnParseDefinedType();
  }
  
  internal void  SetOnParseDefinedType(  [In] TParseDefinedTypeEvent Value)
  {
    this.FParser.set_OnParseDefinedType(Value);
  }
  
  internal TParseFuzzySetEvent  GetOnParseFuzzySet()
  {
    return this.FParser.get_OnParseFuzzySet();
  }
  
  internal TParseFuzzyVariableEvent  GetOnParseFuzzyVariable()
  {
    return this.FParser.get_OnParseFuzzyVariable();
  }
  
  internal void  SetOnParseFuzzySet(  [In] TParseFuzzySetEvent Value)
  {
    this.FParser.set_OnParseFuzzySet(Value);
  }
  
  internal void  SetOnParseFuzzyVariable(  [In] TParseFuzzyVariableEvent Value)
  {
    this.FParser.set_OnParseFuzzyVariable(Value);
  }
  
  /// <summary>
  /// Hash-code caching on the fact list is switched on exactly when duplicates are disallowed.
  /// Setting FactDuplication to false turns CacheHashCodes on, and setting it to true turns it off.
  /// </summary>
  internal void  SetFactDuplication(  [In] Boolean Value)
  {
    if (this.FactDuplication != Value)
    {
      FFactDuplication = Value;
      this.Facts.CacheHashCodes = !this.FactDuplication;
    }
  }
  
  internal TParseSingletonsEvent  GetOnParseSingletons()
  {
    return this.FParser.get_OnParseSingletons();
  }
  
  internal void  SetOnParseSingletons(  [In] TParseSingletonsEvent Value)
  {
    this.FParser.set_OnParseSingletons(Value);
  }
  
  /// <summary>
  /// The threshold is clamped to [0, 1], so -0.2 is stored as 0 and 1.5 as 1. The stored value is
  /// then pushed, widened to Double, into every defined type that has a FuzzyType. Types without
  /// one are skipped.
  /// </summary>
  internal void  SetFuzzyEqualsThreshold(  [In] Single Value)
  {
    var i = 0;
    if (Value != this.FuzzyEqualsThreshold)
    {
      if (Value < 0) FFuzzyEqualsThreshold = 0;
      else if (Value > 1) FFuzzyEqualsThreshold = 1;
      else FFuzzyEqualsThreshold = Value;
      
      for (i = 0; i <= this.DefinedTypes.Count - 1; i++)
      {
        if (this.DefinedTypes[i].FuzzyType != null) this.DefinedTypes[i].FuzzyType.Threshold = (Double) this.FuzzyEqualsThreshold;
      }
    }
  }
  
  /// <summary>
  /// Uses the same [0, 1] clamp as the fuzzy threshold. The clamped value is stored on the engine
  /// and copied into the Rete network, so both always hold the same strength.
  /// </summary>
  internal void  SetMinActivationStrength(  [In] Single Value)
  {
    if (Value != this.FMinActivationStrength)
    {
      if (Value < 0) FMinActivationStrength = 0;
      else if (Value > 1) FMinActivationStrength = 1;
      else FMinActivationStrength = Value;

      this.Rete.MinActivationStrength = FMinActivationStrength;
    }
  }
  
  /// <summary>
  /// Copies Value's settings into the existing parser through Assign. The parser object itself is
  /// kept.
  /// </summary>
  internal void  SetParser(  [In] TIEParser Value)
  {
    this.Parser.Assign(Value);
  }

  /// <summary>
  /// A null or unchanged tokenizer type is ignored. A new type drops the parser's current stream.
  /// </summary>
  internal void  SetTokenizerType(  [In] TGTextStream.MetaClass Value)
  {
    if (!Object.Equals(Value, this.TokenizerType) && Value != null)
    {
      FTokenizerType = Value;
      this.Parser.Stream = null;
    }
  }
  
  /// <summary>
  /// Changing the parser class frees the current parser and builds a new one through NewParser. A
  /// null or unchanged class is ignored.
  /// </summary>
  internal void  SetParserType(  [In] TIEParser.MetaClass Value)
  {
    if (!Object.Equals(Value, this.FParserType) && Value != null)
    {
      FParserType = Value;
      this.Parser?.Free();
      FParser = this.NewParser(null);
    }
  }
  
  /// <summary>
  /// These protected virtual hooks raise the matching engine event when a handler is assigned.
  /// Descendants can override them to react to the same moments.
  /// </summary>
  protected internal virtual void AddDefinedType(  [In] IIEDefinedType DefinedType)
  {
    if (this.FOnAddDefinedType != null) this.FOnAddDefinedType(this, DefinedType);
  }
  
  /// <summary>
  /// Each selected package flag constructs its package with the engine passed in, and the result is
  /// not kept here. The OnAddDefaultPackages handler runs after all built-in packages, so it can
  /// add its own packages on top of them.
  /// </summary>
  protected internal virtual void AddDefaultPackages()
  {
    if ((this.Packages & TFunctionPackages.pStandard) != 0) new TStandardPackage(this);
    if ((this.Packages & TFunctionPackages.pMiscellaneous) != 0) new TMiscPackage(this);
    if ((this.Packages & TFunctionPackages.pPredicate) != 0) new TPredicatePackage(this);
    if ((this.Packages & TFunctionPackages.pMath) != 0) new TMathPackage(this);
    if ((this.Packages & TFunctionPackages.pString) != 0) new TStringPackage(this);
    if ((this.Packages & TFunctionPackages.pObject) != 0) new TObjectPackage(this);
    if ((this.Packages & TFunctionPackages.pTrigonometry) != 0) new TTrigonometryPackage(this);
    if ((this.Packages & TFunctionPackages.pBusiness) != 0) new TBusinessPackage(this);
    if ((this.Packages & TFunctionPackages.pFuzzyLogic) != 0) new TFuzzyLogicPackage(this);
    if (this.FOnAddDefaultPackages != null) this.FOnAddDefaultPackages(this);
  }
  
  protected internal virtual void AddRule(  [In] TRule Rule)
  {
    if (this.FOnAddRule != null) this.FOnAddRule(this, Rule);
  }

  protected internal virtual void AddFunction(  [In] IUserFunction UserFunction)
  {
    if (this.FOnAddUserFunction != null) this.FOnAddUserFunction(this, UserFunction);
  }
  
  /// <summary>
  /// The start event fires before the counters reset. StatRunTime first holds the raw timeGetTime
  /// millisecond value, and EndInference later turns it into seconds. The maximum counters start at
  /// the current fact and agenda counts, and the means start at 0 as running totals.
  /// </summary>
  protected internal virtual void BeginInference()
  {
    if (this.FOnStartInference != null) this.FOnStartInference(this);
    FStatRunTime = MMSystem.timeGetTime();
    FStatNumRulesFired = 0;
    FStatMaxFacts = this.Facts.Count;
    FStatMeanFacts = 0;
    FStatMaxActivations = this.Agenda.Count;
    FStatMeanActivations = 0;
    FHalt = false;
  }
  
  protected internal virtual void ClearDefinedTypes()
  {
    if (this.FOnClearDefinedTypes != null) this.FOnClearDefinedTypes(this);
  }

  protected internal virtual void ClearFactTemplates()
  {
    if (this.FOnClearFactTemplates != null) this.FOnClearFactTemplates(this);
  }
  
  protected internal virtual void ClearRules()
  {
    if (this.FOnClearRules != null) this.FOnClearRules(this);
  }
  
  /// <summary>
  /// All statistics work is skipped unless cwStatistics is watched; in that case StatRunTime keeps
  /// the raw start timestamp. The end event fires in every case and passes the fire count.
  /// </summary>
  protected internal virtual void EndInference()
  {
    if ((this.Watch & TConstructWatches.cwStatistics) != 0)
    {
      // Elapsed milliseconds are divided by 1000. A start at 10000 and an end at 12500 gives 2.5
      // seconds.
      FStatRunTime = (MMSystem.timeGetTime() - this.StatRunTime) / 1000d;
        
      // Before this step, StatMeanFacts and StatMeanActivations hold totals, and dividing by the
      // fire count turns them into means. For example, 12 facts over 3 firings gives 4.0000. With
      // no rules fired, the totals are left as they are.
      if (this.StatNumRulesFired > 0)
      {
        FStatMeanFacts = (Single) ((Double) this.StatMeanFacts / this.StatNumRulesFired);
        FStatMeanActivations = (Single) ((Double) this.StatMeanActivations / this.StatNumRulesFired);
      }
      
      if (this.StatNumRulesFired > 0 && this.FOnPrintOut != null)
      {
        this.PrintOut("", string.Concat(this.StatNumRulesFired.ToString(), " rules fired.     Run time is ", SysUtils.Format("%.4f", new object[] { this.StatRunTime }), " seconds", GStreams.NewLineString));
        // A zero run time prints the raw fire count instead of dividing by zero. Otherwise 10
        // rules in 2.5 seconds prints 4.0000 rules per second.
        if (this.StatRunTime == 0) PrintOut("", string.Concat(this.StatNumRulesFired.ToString(), " rules per second", GStreams.NewLineString));
        else PrintOut("", string.Concat(SysUtils.Format("%.4f", new object[] { this.StatNumRulesFired / this.StatRunTime }), " rules per second", GStreams.NewLineString));
        PrintOut("", string.Concat(SysUtils.Format("%.4f", new object[] { this.StatMeanFacts }), " mean number of facts (", this.StatMaxFacts.ToString(), " maximum)", GStreams.NewLineString));
        PrintOut("", string.Concat(SysUtils.Format("%.4f", new object[] { this.StatMeanActivations }), " mean number of activations (", this.StatMaxActivations.ToString(), " maximum)", GStreams.NewLineString));
      }
    }
    
    if (this.FOnEndInference != null) this.FOnEndInference(this, this.FStatNumRulesFired);
  }
  
  protected internal virtual void AddFactTemplate(  [In] IFactTemplate Template)
  {
    if (this.FOnNewFactTemplate != null) this.FOnNewFactTemplate(this, Template);
  }
  
  protected internal virtual void RemoveActivation(  [In] Int32 Index)
  {
    if (this.FAgenda != null)
    {
      // The event and watch output run before removal, so get_AgendaItem(Index) still refers to
      // the activation being removed.
      if (this.FOnRemoveActivation != null) this.FOnRemoveActivation(this, Index, this.get_AgendaItem(Index));
      if ((this.Watch & TConstructWatches.cwActivation) != 0 && this.FOnPrintOut != null) this.PrintOut("", string.Concat("<== Activation: ", this.get_AgendaItem(Index).Rule.RuleName, " : ", this.get_AgendaItem(Index).Token.ToFactsString, GStreams.NewLineString));
      // The current agenda item is taken out with Extract, and any other activation goes through
      // Delete.
      if (Object.Equals(this.get_AgendaItem(Index), this.CurrentAgendaItem)) this.Agenda.Extract(Index);
      else this.Agenda.Delete(Index);
    }
  }
  
  protected internal virtual void RemoveDefinedType(  [In] IIEDefinedType DefinedType)
  {
    if (this.FOnRemoveDefinedType != null) this.FOnRemoveDefinedType(this, DefinedType);
  }
  
  protected internal virtual void RemoveFactTemplate(  [In] IFactTemplate Template)
  {
    if (this.FOnRemoveFactTemplate != null) this.FOnRemoveFactTemplate(this, Template);
  }
  
  protected internal virtual void RemoveFunction(  [In] IUserFunction UserFunction)
  {
    if (this.FOnRemoveUserFunction != null) this.FOnRemoveUserFunction(this, UserFunction);
  }
  
  /// <summary>
  /// The rule is detached from the Rete network before it may be freed. It is freed only when the
  /// engine owns it and it is not already being destroyed, which avoids freeing a rule that is in
  /// the middle of its own destruction.
  /// </summary>
  protected internal virtual void RemoveRule(  [In] TRule Rule)
  {
    if (this.FOnRemoveRule != null) this.FOnRemoveRule(this, Rule);
    this.Rete.RemoveRule(Rule);
    if ((TComponentHelper.get_ComponentState(Rule) & TComponentState.csDestroying) == 0 && Object.Equals(TComponentHelper.get_Owner(Rule), this)) Rule.Free();
  }
  
  /// <summary>
  /// The fact is read before deletion, so the retraction event, the removal token and the watch
  /// output all see it. The Rete network processes the removal before the fact leaves the list.
  /// </summary>
  protected internal virtual void RetractFact(  Int32 Index)
  {
    var Token = default(IReteToken);
    var Fact = this.Facts[Index];
    if (this.FOnRetraction != null) this.FOnRetraction(this, Fact);
    Token = new TIEToken(TTokenAction.taRemove, Fact);
    this.Rete.ProcessToken(Token);
    // Updating is raised only around the deletion and is restored in the finally block, so it is
    // reset even if Delete or PrintOut throws.
    this.FFacts.Updating = true;
    try
    {
      if ((this.Watch & TConstructWatches.cwFact) != 0 && this.FOnPrintOut != null) this.PrintOut("", string.Concat(" <== ", Fact.ToIDString, GStreams.NewLineString));
      this.FFacts.Delete(Index);
    }
    finally
    {
      this.FFacts.Updating = false;
    }
    // Pending assertions and retractions are handled only after this fact is fully gone from the
    // list.
    this.ProcessPendingFacts();
  }
  
  /// <summary>
  /// Sends the Rete network a TIEToken built with its parameterless constructor, then raises the
  /// clear-facts event. The fact list itself is not touched here.
  /// </summary>
  protected internal virtual void RetractFacts()
  {
    var Token = default(IReteToken);
    Token = new TIEToken();
    this.Rete.ProcessToken(Token);
    if (this.FOnClearFacts != null) this.FOnClearFacts(this);
  }
  
  /// <summary>
  /// Factory for the engine's collections and Rete network, each created with the engine passed in.
  /// An unlisted kind returns null. Because the method is virtual, descendants can supply their own
  /// classes.
  /// </summary>
  protected internal virtual object CreateIEObject(  TIEObjectType IEObject)
  {
    switch(IEObject)
    {
      case TIEObjectType.otAgenda:
        return new TIEAgenda(this);
      case TIEObjectType.otEngineVariables:
        return new TEngineVariables(this);
      case TIEObjectType.otFacts:
        return new TFacts(this);
      case TIEObjectType.otFactSets:
        return new TFactSets(this);
      case TIEObjectType.otFactTemplates:
        return new TFactTemplates(this);
      case TIEObjectType.otGlobalVariables:
        return new TGlobalVariables(this);
      case TIEObjectType.otDefinedTypes:
        return new TIEDefinedTypes(this);
      case TIEObjectType.otIOStreams:
        return new TIOStreams(this);
      case TIEObjectType.otRules:
        return new TRules(this);
      case TIEObjectType.otUserFunctions:
        return new TUserFunctions(this);
      case TIEObjectType.otReteNetwork:
        return new TReteNetwork(this);
      default:
        return null;
    }
  }
  
  /// <summary>
  /// Adds two streamed properties on top of the component's own. Each is written only when its
  /// collection is non-empty.
  /// </summary>
  protected internal virtual void DefineProperties(  TFiler Filer)
  {
    TComponentHelper.DefineProperties(this, Filer);
    Filer.DefineProperty("FactsList", this.LoadFactsProperty, this.StoreFactsProperty, (this.Facts.Count > 0));
    Filer.DefineProperty("FactSets", this.LoadFactSetsProperty, this.StoreFactSetsProperty, (this.FactSets.Count > 0));
  }
  
  void __n55dcf512b8b3d981086a5e3e.DefineProperties(  TFiler Filer)
  {
    DefineProperties(Filer);
  }
  
  /// <summary>
  /// Each streamed string goes through Assert, so loaded facts follow the normal assertion path.
  /// ReadListEnd sits in finally so the list is closed even when an assertion throws.
  /// </summary>
  protected internal void LoadFactsProperty(  TReader Reader)
  {
    Reader.ReadListBegin();
    try
    {
      while (!Reader.EndOfList()) this.Assert(Reader.ReadString());
    }
    finally
    {
      Reader.ReadListEnd();
    }
  }
  
  /// <summary>
  /// Each stored string is parsed back into a fact set and added, which mirrors
  /// StoreFactSetsProperty.
  /// </summary>
  protected internal void LoadFactSetsProperty(  TReader Reader)
  {
    Reader.ReadListBegin();
    try
    {
      while (!Reader.EndOfList()) this.FactSets.Add(this.ParseFactSet(Reader.ReadString()));
    }
    finally
    {
      Reader.ReadListEnd();
    }
  }
  
  /// <summary>
  /// Facts are written in list order using their ToString text, which LoadFactsProperty asserts
  /// again when loading.
  /// </summary>
  protected internal void StoreFactsProperty(  TWriter Writer)
  {
    Writer.WriteListBegin();
    try
    {
      for (var i = 0; i <= this.Facts.Count - 1; i++)
      {
        Writer.WriteString(this.Facts[i].ToString());
      }
    }
    finally
    {
      Writer.WriteListEnd();
    }
  }
  
  /// <summary>
  /// Only fact sets owned by the engine are written, and any others are skipped.
  /// </summary>
  protected internal void StoreFactSetsProperty(  TWriter Writer)
  {
    Writer.WriteListBegin();
    try
    {
      for (var i = 0; i <= this.FactSets.Count - 1; i++)
      {
        if (Object.Equals(TComponentHelper.get_Owner(this.FactSets[i]), this)) Writer.WriteString(this.FactSets[i].ToString());
      }
    }
    finally
    {
      Writer.WriteListEnd();
    }
  }
  
  /// <summary>
  /// Builds a comment header with the counts of each collection, followed by the fact-duplication
  /// command. Sections follow only for non-empty collections, in this order: global variables,
  /// defined types, fact templates, deffunctions, rules, fact sets, facts. SetExpertSystem parses
  /// this text in the same order.
  /// </summary>
  protected internal virtual string GetExpertSystem()
  {
    var result = "; *************************" + GStreams.NewLineString;
    result += string.Concat("; Inference Engine v", SysUtils.Format("%.4f", new object[] { this.Version }), " Output", GStreams.NewLineString);
    result += string.Concat("; Created: ", SysUtils.DateTimeToStr(SysUtils.Now()), GStreams.NewLineString);
    result += string.Concat("; Number of Global Variables: ", SysUtils.IntToStr(this.GlobalVariables.Count), GStreams.NewLineString);
    result += string.Concat("; Number of Defined Types:    ", SysUtils.IntToStr(this.DefinedTypes.Count), GStreams.NewLineString);
    result += string.Concat("; Number of Fact Templates:   ", SysUtils.IntToStr(this.FactTemplates.Count), GStreams.NewLineString);
    result += string.Concat("; Number of Rules:            ", SysUtils.IntToStr(this.Rules.Count), GStreams.NewLineString);
    result += string.Concat("; Number of Fact Sets:        ", SysUtils.IntToStr(this.FactSets.Count), GStreams.NewLineString);
    result += string.Concat("; Number of Facts:            ", SysUtils.IntToStr(this.Facts.Count), GStreams.NewLineString);
    // The rule language's flag is the negation of FactDuplication (as set-/get-fact-duplication read it).
    if (this.FactDuplication) result += string.Concat("(set-fact-duplication FALSE)", GStreams.NewLineString);
    else result += string.Concat("(set-fact-duplication TRUE)", GStreams.NewLineString);
    if (this.GlobalVariables.Count > 0)
    {
      result += string.Concat(GStreams.NewLineString, "; *************************", GStreams.NewLineString);
      result += string.Concat("; Global Variables ", GStreams.NewLineString, GStreams.NewLineString);
      result += this.PrettyPrintGlobalVariables();
    }
    if (this.DefinedTypes.Count > 0)
    {
      result += string.Concat(GStreams.NewLineString, "; *************************", GStreams.NewLineString);
      result += string.Concat("; Defined Types ", GStreams.NewLineString, GStreams.NewLineString);
      result += this.DefinedTypes.ToString();
    }
    if (this.FactTemplates.Count > 0)
    {
      result += string.Concat(GStreams.NewLineString, "; *************************", GStreams.NewLineString);
      result += string.Concat("; Fact Templates ", GStreams.NewLineString, GStreams.NewLineString);
      result += this.FactTemplates.ToString();
    }
    if (this.UserFunctions.Count > 0)
    {
      result += string.Concat(GStreams.NewLineString, "; *************************", GStreams.NewLineString);
      result += string.Concat("; Deffunctions ", GStreams.NewLineString);
      result += this.UserFunctions.ToString();
    }
    if (this.Rules.Count > 0)
    {
      result += string.Concat(GStreams.NewLineString, "; *************************", GStreams.NewLineString);
      result += string.Concat("; Rules ", GStreams.NewLineString, GStreams.NewLineString);
      result += this.Rules.ToString();
    }
    if (this.FactSets.Count > 0)
    {
      result += string.Concat(GStreams.NewLineString, "; *************************", GStreams.NewLineString);
      result += string.Concat("; Fact Sets ", GStreams.NewLineString, GStreams.NewLineString);
      result += this.FactSets.ToString();
    }
    // All facts are wrapped in one call whose name comes from the standard package's
    // assert-function resource string. Each fact sits on its own indented line, and a closing
    // parenthesis ends the call.
    if (this.Facts.Count > 0)
    {
      result += string.Concat(GStreams.NewLineString, "; *************************", GStreams.NewLineString);
      result += string.Concat("; Facts ", GStreams.NewLineString, GStreams.NewLineString);
      result += string.Concat("(", Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), SolriRio.AI.Inference.Units.StandardPackage.AssertFunctionName), GStreams.NewLineString);
      for (var i = 0; i <= this.Facts.Count - 1; i++)
      {
        result += string.Concat(GStreams.IndentString, this.Facts[i].ToString(), GStreams.NewLineString);
      }
      result += string.Concat(")", GStreams.NewLineString);
    }
    return result;
  }
  
  /// <summary>
  /// Replaces the whole knowledge base with the parsed text. A string stream wraps Value, and the
  /// parser temporarily reads through a tokenizer built on that stream.
  /// </summary>
  protected internal virtual void SetExpertSystem(  [In] String Value)
  {
    var Stream = new TRSStringStream(Value);
    try
    {
      var OldTokenizer = default(TStream);
      OldTokenizer = this.Parser.Stream;
      this.Parser.Stream = this.NewTokenizer(Stream);
      try
      {
        // The order is fixed: Clear removes the existing content so the text fully replaces it,
        // Parse(true) loads the new definitions, and Reset then runs on the fresh content.
        this.Clear();
        this.Parser.Parse(true);
        this.Reset();
      }
      finally
      {
        // The temporary tokenizer is freed and the previous stream restored even when parsing
        // throws. The string stream is freed last, after the tokenizer that reads from it.
        this.Parser.Stream.Free();
        this.Parser.Stream = OldTokenizer;
      }
    }
    finally
    {
      Stream.Free();
    }
  }
}
}
