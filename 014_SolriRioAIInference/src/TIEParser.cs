/*
 * Declares the abstract parser through which the inference engine reads its rule language.
 * Subclasses implement reading each construct from Stream and the matching PrettyPrint renderings
 * back to text. This base keeps the settings shared by parsers, one handler per parse event, and a
 * helper that names generated rule variables. The constructor sets TypeCheck on and MaxErrors to
 * 10, and Assign copies the settings between parsers. The remaining members forward persistence
 * and class-information calls to Borland.Vcl.TPersistentHelper and Borland.Delphi.TObjectHelper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
#region Conditional Defines
using System.ComponentModel;
#endregion
using SolriRio.AI.FuzzyLogic;
using SolriRio.AI.FuzzyLogic.Units;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
	#region TIEParser
	[Borland.Delphi.TUnitName("SolriRio.AI.Inference.IEParser")]
	public abstract partial class TIEParser : MarshalByRefObject, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
	{
		/// <summary>
		/// Set only by the constructor and exposed read-only through Owner; Assign does not copy
		/// it.
		/// </summary>
		internal Component FOwner;
		/// <summary>
		/// Changed through the Stream setter, which goes via SetStream, or written directly by
		/// Assign.
		/// </summary>
		internal Borland.Vcl.TStream FStream;
		internal bool FExplicitCreateTemplates;
		internal bool FTypeCheck;
		/// <summary>
		/// ErrorHandling and ExplicitCreateTemplates keep their types' default values until set;
		/// MaxErrors starts at 10 and TypeCheck at true.
		/// </summary>
		internal TErrorHandling FErrorHandling;
		internal int FMaxErrors;
		/// <summary>
		/// Each event keeps exactly one delegate in its field, so the event accessors below replace
		/// the stored handler rather than combining handlers.
		/// </summary>
		internal TParseEvent FOnParse;
		internal TParseDefinedTypeEvent FOnParseDefinedType;
		internal TParseFactEvent FOnParseFact;
		internal TParseFactSetEvent FOnParseFactSet;
		internal TParseFactTemplateEvent FOnParseFactTemplate;
		internal TParseFunctionEvent FOnParseFunction;
		internal TParseFunCallEvent FOnParseFunCall;
		internal TParseFuzzySetEvent FOnParseFuzzySet;
		internal TParseFuzzyVariableEvent FOnParseFuzzyVariable;
		internal TParseSingletonsEvent FOnParseSingletons;
		internal TParseVariableEvent FOnParseVariable;
		internal TParsePatternEvent FOnParsePattern;
		internal TParseRuleEvent FOnParseRule;

		// What the engine reads through its parser (TInferenceEngine.InferenceEngine.cs): every
		// construct of the rule language, read from Stream.
		public abstract void Parse(bool Execute);
		public abstract void LoadFacts();
		public abstract IIEDefinedType ParseDefinedType();
		public abstract IFact ParseFact();
		public abstract string ParseFactSlot(IFact Fact);
		public abstract TFactSet ParseFactSet();
		public abstract IFactTemplate ParseFactTemplate();
		public abstract IFactSlot ParseFactTemplateSlot();
		public abstract IFunCall ParseFunCall();
		/// <summary>
		/// Unlike ParseFunCall, which returns the parsed call as an IFunCall, this returns an
		/// IIEValue.
		/// </summary>
		public abstract IIEValue ParseNExecuteFunCall();
		public abstract IUserFunction ParseFunction();
		public abstract IFuzzySet ParseFuzzySet(IFuzzyVariable Variable);
		public abstract IFuzzyVariable ParseFuzzyVariable();
		public abstract bool ParseGlobalVariables();
		/// <summary>
		/// Name is a ref parameter, so an implementation can pass the variable's name back to the
		/// caller alongside the returned value.
		/// </summary>
		public abstract IIEValue ParseVariable(ref string Name);
		public abstract IValueVector ParseList();
		public abstract TRule ParseRule();
		/// <summary>
		/// Both this method and ParseRuleActions take the rule's variable list as TStrings, the
		/// same kind of list GenerateVariable searches for names already in use.
		/// </summary>
		public abstract void ParseRulePatterns(TRule Rule, Borland.Vcl.TStrings Variables);
		public abstract void ParseRuleActions(TRule Rule, Borland.Vcl.TStrings Variables);
		public abstract ISingletonsVector ParseSingletons();
		public abstract IIEValue ParseValue();
		public abstract IIEValue ParseValue(IFactSlot FactSlot);
		/// <summary>
		/// OptionalTypeInfo defaults to null, so callers that only have the allowed TIETypes can
		/// omit it.
		/// </summary>
		public abstract IIEValue ParseValue(TIETypes SlotTypes, IIEDefinedType OptionalTypeInfo = null);
		/// <summary>
		/// The PrettyPrint overloads work in the reverse direction to the Parse methods, each
		/// rendering one kind of construct as text.
		/// </summary>
		public abstract string PrettyPrint(TFactSet FactSet);
		public abstract string PrettyPrint(IFact Fact);
		public abstract string PrettyPrint(IFact Fact, string SlotName);
		public abstract string PrettyPrint(IFact Fact, string SlotName, IIEValue Value);
		public abstract string PrettyPrint(IFact Fact, string SlotName, string Value);
		public abstract string PrettyPrint(IFactSlot FactSlot);
		public abstract string PrettyPrint(IFactTemplate FactTemplate);
		public abstract string PrettyPrint(IFunCall FunCall);
		/// <summary>
		/// AsDefinition defaults to false when callers leave it out.
		/// </summary>
		public abstract string PrettyPrint(IFuzzySet FuzzySet, bool AsDefinition = false);
		public abstract string PrettyPrint(IFuzzyVariable FuzzyVariable);
		public abstract string PrettyPrint(TIEPattern Pattern);
		public abstract string PrettyPrint(TRule Rule);
		public abstract string PrettyPrint(TRule Rule, TRuleConstruct Constructs);
		public abstract string PrettyPrint(ISingletonsVector Singletons);
		public abstract string PrettyPrint(IUserFunction UserFunction);
		public abstract string PrettyPrint(IInterpretedFunction UserFunction);
		public abstract string PrettyPrint(string Name, IIEValue Value);
		public abstract string PrettyPrint(IIEDefinedType DefinedType);
		public abstract string PrettyPrint(TValueHashTable GlobalVariables);

		/// <summary>
		/// The call syntax of a function, its name and argument string in brackets, as the rule
		/// editor shows it under the function's comment: "(assert <fact>*)".
		/// </summary>
		public virtual string GetSyntaxStatement(IUserFunction UserFunction)
		{
			// FunctionName and ArgumentString are concatenated with no separator before being
			// formatted into IEConsts.CLIPSSyntaxFormat. The result therefore has a space between
			// them only if ArgumentString begins with one.
			return Borland.Vcl.Units.SysUtils.Format(IEConsts.CLIPSSyntaxFormat, new object[] { UserFunction.FunctionName + UserFunction.ArgumentString });
		}

		public IIEValue GenerateVariable(Borland.Vcl.TStrings RuleVariables, IFactTemplate Template, string SlotName, bool Pattern)
		{
			// Passes an empty BoundName, so the generated name is never given a bound-name prefix.
			return GenerateVariable(RuleVariables, Template, "", SlotName, Pattern);
		}

		/// <summary>
		/// A variable named after the slot (the template for "" or the ordered slot), prefixed with
		/// the pattern's bound name when there is one. A variable made for a new pattern gets a
		/// number appended until its name is not yet in RuleVariables; one made for the actions
		/// refers to the variable of that name.
		/// </summary>
		public virtual IIEValue GenerateVariable(Borland.Vcl.TStrings RuleVariables, IFactTemplate Template, string BoundName, string SlotName, bool Pattern)
		{
			// Example: with template "person", SlotName "" or the default slot name gives
			// "person", while SlotName "age" gives "age".
			string Name = string.IsNullOrEmpty(SlotName) || SlotName == IEConsts.SDefaultSlotName ? Template.TemplateName : SlotName;
			if (!string.IsNullOrEmpty(BoundName))
				Name = BoundName + "-" + Name;
			string Result = Name;
			// The loop runs only when Pattern is true. With "p-age" and "p-age1" already in
			// RuleVariables, it tries "p-age1" and then stops at "p-age2"; each try appends the
			// counter to the base Name, not to the previous result. With Pattern false, the name
			// is returned even if it is already listed. The result is never added to RuleVariables
			// here, so two calls made before the caller adds one can return the same name.
			for (int I = 1; Pattern && RuleVariables.IndexOf(Result) > -1; I++)
				Result = Name + Borland.Vcl.Units.SysUtils.IntToStr(I);
			return new TIEValue(Result, TIEType.dtVariable);
		}

		/// <summary>
		/// Synchronized locks on this instance, so the getter, the setter and the event accessors
		/// serialize against each other. The monitor is reentrant, so add and remove can call them
		/// while already holding it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TParseEvent get_OnParse() { return FOnParse; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnParse(TParseEvent Value) { FOnParse = Value; }
		/// <summary>
		/// Adding a handler overwrites whatever handler was stored. Removing clears the field only
		/// when the given delegate is the stored one; otherwise it does nothing.
		/// </summary>
		[Browsable(false)]
		public event TParseEvent OnParse
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnParse(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				// Casting both sides to object makes == a reference comparison. A separately
				// created delegate for the same method therefore does not match, and the stored
				// handler stays.
				if ((object)get_OnParse() == (object)value) set_OnParse(null);
			}
		}
	//------------------------------------------------------------
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TParseDefinedTypeEvent get_OnParseDefinedType() { return FOnParseDefinedType; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnParseDefinedType(TParseDefinedTypeEvent Value) { FOnParseDefinedType = Value; }
		/// <summary>
		/// This event and each one below follow the same single-handler add and remove rules as
		/// OnParse.
		/// </summary>
		[Browsable(false)]
		public event TParseDefinedTypeEvent OnParseDefinedType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnParseDefinedType(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnParseDefinedType() == (object)value) set_OnParseDefinedType(null);
			}
		}
	//------------------------------------------------------------
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TParseFactEvent get_OnParseFact() { return FOnParseFact; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnParseFact(TParseFactEvent Value) { FOnParseFact = Value; }
		[Browsable(false)]
		public event TParseFactEvent OnParseFact
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnParseFact(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnParseFact() == (object)value) set_OnParseFact(null);
			}
		}
	//------------------------------------------------------------
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TParseFactSetEvent get_OnParseFactSet() { return FOnParseFactSet; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnParseFactSet(TParseFactSetEvent Value) { FOnParseFactSet = Value; }
		[Browsable(false)]
		public event TParseFactSetEvent OnParseFactSet
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnParseFactSet(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnParseFactSet() == (object)value) set_OnParseFactSet(null);
			}
		}
	//------------------------------------------------------------

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TParseFactTemplateEvent get_OnParseFactTemplate() { return FOnParseFactTemplate; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnParseFactTemplate(TParseFactTemplateEvent Value) { FOnParseFactTemplate = Value; }
		[Browsable(false)]
		public event TParseFactTemplateEvent OnParseFactTemplate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnParseFactTemplate(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnParseFactTemplate() == (object)value) set_OnParseFactTemplate(null);
			}
		}
	//------------------------------------------------------------
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TParseFunctionEvent get_OnParseFunction() { return FOnParseFunction; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnParseFunction(TParseFunctionEvent Value) { FOnParseFunction = Value; }
		[Browsable(false)]
		public event TParseFunctionEvent OnParseFunction
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnParseFunction(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnParseFunction() == (object)value) set_OnParseFunction(null);
			}
		}
	//------------------------------------------------------------

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TParseFunCallEvent get_OnParseFunCall() { return FOnParseFunCall; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnParseFunCall(TParseFunCallEvent Value) { FOnParseFunCall = Value; }
		/// <summary>
		/// Like the others, adding an OnParseFunCall handler silently drops any handler already
		/// set, so two listeners cannot both receive it.
		/// </summary>
		[Browsable(false)]
		public event TParseFunCallEvent OnParseFunCall
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnParseFunCall(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnParseFunCall() == (object)value) set_OnParseFunCall(null);
			}
		}
	//------------------------------------------------------------
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TParseFuzzySetEvent get_OnParseFuzzySet() { return FOnParseFuzzySet; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnParseFuzzySet(TParseFuzzySetEvent Value) { FOnParseFuzzySet = Value; }
		[Browsable(false)]
		public event TParseFuzzySetEvent OnParseFuzzySet
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnParseFuzzySet(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnParseFuzzySet() == (object)value) set_OnParseFuzzySet(null);
			}
		}
	//------------------------------------------------------------
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TParseFuzzyVariableEvent get_OnParseFuzzyVariable() { return FOnParseFuzzyVariable; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnParseFuzzyVariable(TParseFuzzyVariableEvent Value) { FOnParseFuzzyVariable = Value; }
		[Browsable(false)]
		public event TParseFuzzyVariableEvent OnParseFuzzyVariable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnParseFuzzyVariable(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnParseFuzzyVariable() == (object)value) set_OnParseFuzzyVariable(null);
			}
		}
	//------------------------------------------------------------
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TParseSingletonsEvent get_OnParseSingletons() { return FOnParseSingletons; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnParseSingletons(TParseSingletonsEvent Value) { FOnParseSingletons = Value; }
		[Browsable(false)]
		public event TParseSingletonsEvent OnParseSingletons
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnParseSingletons(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnParseSingletons() == (object)value) set_OnParseSingletons(null);
			}
		}
	//------------------------------------------------------------
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TParseVariableEvent get_OnParseVariable() { return FOnParseVariable; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnParseVariable(TParseVariableEvent Value) { FOnParseVariable = Value; }
		[Browsable(false)]
		public event TParseVariableEvent OnParseVariable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnParseVariable(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnParseVariable() == (object)value) set_OnParseVariable(null);
			}
		}
	//------------------------------------------------------------

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TParsePatternEvent get_OnParsePattern() { return FOnParsePattern; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnParsePattern(TParsePatternEvent Value) { FOnParsePattern = Value; }
		[Browsable(false)]
		public event TParsePatternEvent OnParsePattern
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnParsePattern(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnParsePattern() == (object)value) set_OnParsePattern(null);
			}
		}
	//------------------------------------------------------------
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TParseRuleEvent get_OnParseRule() { return FOnParseRule; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnParseRule(TParseRuleEvent Value) { FOnParseRule = Value; }
		/// <summary>
		/// The last of the events, with the same replace-on-add and identity-checked remove.
		/// </summary>
		[Browsable(false)]
		public event TParseRuleEvent OnParseRule
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnParseRule(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnParseRule() == (object)value) set_OnParseRule(null);
			}
		}

	//------------------------------------------------------------
	// Property accessor and modifer methods

		protected internal virtual void SetStream([System.Runtime.InteropServices.In] Borland.Vcl.TStream Value)
		{
			// object.Equals handles nulls and then defers to the stream's own Equals. Assigning
			// the current stream again, or null when none is set, leaves the field untouched.
			if (!object.Equals(Value, Stream))
				FStream = Value;
		}
	//------------------------------------------------------------
		
	//------------------------------------------------------------
	// Other protected & private fields and methods

		public virtual void Assign(System.MarshalByRefObject Source)
		{
			// From another TIEParser, only the stream and the settings are copied; Owner and all
			// event handlers stay as they were.
			if (Source is TIEParser)
			{
				// The field is written directly, bypassing SetStream, so an override of SetStream
				// is not called during Assign.
				FStream = ((TIEParser)Source).Stream;
				FExplicitCreateTemplates = ((TIEParser)Source).ExplicitCreateTemplates;
				FTypeCheck = ((TIEParser)Source).TypeCheck;
				FErrorHandling = ((TIEParser)Source).ErrorHandling;
				FMaxErrors = ((TIEParser)Source).MaxErrors;
			}
			else
			{
				// Any other source, null included since null is not a TIEParser, goes to
				// TPersistentHelper.Assign.
				Borland.Vcl.TPersistentHelper.Assign(this, Source);
			}
		}

		public TIEParser(Component Owner, Borland.Vcl.TStream Stream)
		{
			// The helper is set up for this object before any field is assigned.
			Borland.Vcl.TPersistentHelper.Create(this);
			this.FOwner = Owner;
			this.FStream = Stream;
			// Only these two settings get non-default starting values; a fresh parser type-checks
			// and allows MaxErrors of 10.
			this.FTypeCheck = true;
			this.FMaxErrors = 10;
		}
	//------------------------------------------------------------

	//------------------------------------------------------------
	// Compiler generated information & static code

		[Browsable(false)]
		public TErrorHandling ErrorHandling { get { return FErrorHandling; } set { FErrorHandling = value; } }
		[Browsable(false)]
		public bool ExplicitCreateTemplates { get { return FExplicitCreateTemplates; } set { FExplicitCreateTemplates = value; } }
		[Browsable(false)]
		public int MaxErrors { get { return FMaxErrors; } set { FMaxErrors = value; } }

		[Browsable(false)]
		public Component Owner { get { return FOwner; } }
		[Browsable(false)]
		public Borland.Vcl.TStream Stream { get { return FStream; } set { SetStream(value); } }
		[Browsable(false)]
		public bool TypeCheck { get { return FTypeCheck; } set { FTypeCheck = value; } }
		/// <summary>
		/// The explicit implementations of Borland.Vcl.__n55dcf512b8b3d981086a5e3e forward to these
		/// protected virtual methods, so an override in a subclass is reached through that
		/// interface too. By default each is handled by TPersistentHelper.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest) => Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest) => this.AssignTo(Dest);
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer) => Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer) => this.DefineProperties(Filer);
		protected internal virtual System.MarshalByRefObject GetOwner() => Borland.Vcl.TPersistentHelper.GetOwner(this);
		System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner() => this.GetOwner();
		public virtual string GetNamePath() => Borland.Vcl.TPersistentHelper.GetNamePath(this);
		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() => Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
		/// <summary>
		/// Free and ClassType are forwarded to TObjectHelper with this instance.
		/// </summary>
		public void Free() => Borland.Delphi.TObjectHelper.Free(this);
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => Borland.Delphi.TObjectHelper.ClassType(this);
		/// <summary>
		/// These class-level queries take a MetaClass as Self instead of an object and forward it
		/// to TObjectHelper, so they can be called without a parser instance.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		public static string ClassName(TIEParser.MetaClass Self) => Borland.Delphi.TObjectHelper.ClassName(Self);
		[Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(TIEParser.MetaClass Self, [System.Runtime.InteropServices.In] string Name) => Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TIEParser.MetaClass Self) => Borland.Delphi.TObjectHelper.ClassParent(Self);
		[Borland.Delphi.TMethod(4u)]
		public static System.Type ClassInfo(TIEParser.MetaClass Self) => Borland.Delphi.TObjectHelper.ClassInfo(Self);
		[Borland.Delphi.TMethod(4u)]
		public static bool InheritsFrom(TIEParser.MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		[Borland.Delphi.TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TIEParser.MetaClass Self, [System.Runtime.InteropServices.In] string AName) => Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		[Borland.Delphi.TMethod(4u)]
		public static string MethodName(TIEParser.MetaClass Self, System.Reflection.MemberInfo ACode) => Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		/// <summary>
		/// FieldAddress and Dispatch act on this instance and are likewise forwarded to
		/// TObjectHelper.
		/// </summary>
		public object FieldAddress([System.Runtime.InteropServices.In] string AName) => Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		public void Dispatch(ref object Message) => Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Records TIEParser's type handle in the inherited FInstanceTypeHandle.
			/// </summary>
			public MetaClass() : base() => FInstanceTypeHandle = typeof(TIEParser).TypeHandle;
			public static TIEParser.MetaClass Instance;
			/// <summary>
			/// The shared Instance is created first, then TIEParser's class constructor is forced
			/// to run, which in turn runs the IEParser unit's class constructor.
			/// </summary>
			static MetaClass() { Instance = new TIEParser.MetaClass(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TIEParser)).TypeHandle); }
			public virtual object __n44d8890f883820620ec58307(Component Owner, Borland.Vcl.TStream Stream) {
				{
					return System.Activator.CreateInstance(typeof(TIEParser), Owner, Stream);
				}
			}
		}
		/// <summary>
		/// Ensures the IEParser unit's class constructor has run before TIEParser's static members
		/// are used.
		/// </summary>
		static TIEParser() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(SolriRio.AI.Inference.Units.IEParser)).TypeHandle); }
	}
	#endregion
}
