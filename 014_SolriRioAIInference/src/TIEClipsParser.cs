using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.AI.FuzzyLogic;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
	/// <summary>
	/// The engine's default parser: reads the rule language from a TIEClipsStream (deftemplate,
	/// defrule, deffacts, deffunction, defglobal, deftype, facts, values and function calls) into
	/// the engine's own objects, and prints them back through the IEClipsParser printer, whose
	/// output it reads.
	/// </summary>
	[TUnitName("SolriRio.AI.Inference.IEClipsParser")]
	public class TIEClipsParser : TIEParser
	{
		// Token kinds of TIEClipsStream: the TIEType of a value, or the delimiter's character.
		const int tkEOF = 0, tkAtom = 1, tkString = 2, tkVariable = 4, tkMultiVariable = 16;
		const int tkAnd = 38, tkOpen = 40, tkClose = 41, tkEquals = 61, tkOr = 124, tkNot = 126;

		internal IStreamToken FToken;

		public TIEClipsParser(Component Owner, TStream Stream) : base(Owner, Stream) { }

		/// <summary>
		/// The class reference the engine keeps as its ParserType; NewParser creates the parser
		/// through it.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class Meta : TIEParser.MetaClass
		{
			public static readonly Meta Instance = new Meta();
			public Meta() { FInstanceTypeHandle = typeof(TIEClipsParser).TypeHandle; }
			public override object __n44d8890f883820620ec58307(Component Owner, TStream Stream) { return new TIEClipsParser(Owner, Stream); }
		}

		#region Tokens and errors
		protected internal TInferenceEngine Engine { get { return (TInferenceEngine)Owner; } }

		protected internal IStreamToken Next()
		{
			FToken = ((TIETokenizerStream)Stream).NextToken();
			return FToken;
		}

		protected internal void Back(IStreamToken Token) { ((TIETokenizerStream)Stream).PutBackToken(Token); }

		protected internal IStreamToken Peek()
		{
			IStreamToken Token = Next();
			Back(Token);
			return Token;
		}

		protected internal bool IsWord(IStreamToken Token, string Word) { return Token.DataType == tkAtom && Token.Text == Word; }

		/// <summary>
		/// Raises EIEParseException with the line of the last token read, the method that failed
		/// and the message (a resource key, formatted with Args).
		/// </summary>
		protected internal void ParseError(string FunctionName, string Msg, params object[] Args)
		{
			int Line = FToken != null ? FToken.LineNumber : 0;
			string Text = SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), Msg), Args);
			EIEParseException E = new EIEParseException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), IEConsts.SParseError), new object[] { Line, FunctionName, Text }));
			E.LineNumber = Line;
			throw E;
		}

		protected internal void Expect(int DataType, string FunctionName, string Msg)
		{
			if (Next().DataType != DataType)
				ParseError(FunctionName, Msg);
		}

		/// <summary>Reads "(Keyword Name", the start of every construct, and returns Name.</summary>
		protected internal string ParseHeader(string Keyword, string FunctionName, string Msg)
		{
			Expect(tkOpen, FunctionName, IEConsts.SMissingOpenParens);
			if (!IsWord(Next(), Keyword))
				ParseError(FunctionName, Msg);
			if (Next().DataType != tkAtom)
				ParseError(FunctionName, IEConsts.SMissingName);
			return FToken.Text;
		}

		protected internal string ParseComment()
		{
			if (Peek().DataType != tkString)
				return "";
			return Next().Text;
		}

		/// <summary>The text of a function-name resource, as the function packages register it.</summary>
		protected internal static string ResourceName(string Key) { return Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), Key); }

		protected internal void DoParse(TParsedType ParsedType, object AObject, object AInterface)
		{
			if (FOnParse != null)
				FOnParse(this, ParsedType, AObject, AInterface);
		}
		#endregion

		#region Constructs
		/// <summary>
		/// Reads constructs until the end of the stream and adds each to the engine. With Execute,
		/// top-level function calls run in the global context. With ehRaiseAllAtEnd a faulty
		/// construct is skipped and the errors (at most MaxErrors) are raised together at the end.
		/// </summary>
		public override void Parse(bool Execute)
		{
			TStringList Errors = new TStringList();
			int FirstLine = 0;
			while (Peek().DataType != tkEOF)
			{
				try
				{
					IStreamToken Open = Next();
					if (Open.DataType != tkOpen)
						ParseError("Parse", IEConsts.SMissingOpenParens);
					IStreamToken Head = Next();
					Back(Head);
					Back(Open);
					switch (Head.DataType == tkAtom ? Head.Text : "")
					{
						case "deftemplate":
							IFactTemplate Template = ParseFactTemplate();
							Engine.FactTemplates.Add(Template);
							DoParse(TParsedType.ptFactTemplate, null, Template);
							break;
						case "defrule":
							TRule Rule = ParseRule();
							Engine.Rules.Add(Rule);
							DoParse(TParsedType.ptRule, Rule, null);
							break;
						case "deffacts":
							TFactSet FactSet = ParseFactSet();
							Engine.FactSets.Add(FactSet);
							DoParse(TParsedType.ptFactSet, FactSet, null);
							break;
						case "deffunction":
							IUserFunction Function = ParseFunction();
							Engine.UserFunctions.Add(Function);
							DoParse(TParsedType.ptFunction, null, Function);
							break;
						case "defglobal":
							ParseGlobalVariables();
							DoParse(TParsedType.ptGlobals, Engine.GlobalVariables, null);
							break;
						case "deftype":
							IIEDefinedType DefinedType = ParseDefinedType();
							Engine.DefinedTypes.Add(DefinedType);
							DoParse(TParsedType.ptDefType, null, DefinedType);
							break;
						default:
							IFunCall FunCall = ParseFunCall();
							if (Execute)
								FunCall.Execute(Engine.GlobalContext);
							DoParse(TParsedType.ptFunCall, null, FunCall);
							break;
					}
				}
				catch (EIEException E) when (ErrorHandling == TErrorHandling.ehRaiseAllAtEnd)
				{
					if (Errors.Count == 0)
						FirstLine = FToken.LineNumber;
					Errors.Add(E.Message);
					((TIETokenizerStream)Stream).MoveToNextConstruct();
					if (Errors.Count >= MaxErrors)
						break;
				}
			}
			if (Errors.Count > 0)
			{
				EIEParseException E = new EIEParseException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), IEConsts.SMultipleParseError), new object[] { Errors.Count, Errors.Text }));
				E.LineNumber = FirstLine;
				throw E;
			}
			DoParse(TParsedType.ptEOF, null, null);
		}

		/// <summary>Reads facts until the end of the stream and asserts them.</summary>
		public override void LoadFacts()
		{
			while (Peek().DataType != tkEOF)
				Engine.Assert(ParseFact(), false);
		}

		/// <summary>
		/// (deftemplate name ["comment"] [extends parent] [is-a type] (slot ...) (multislot ...)).
		/// </summary>
		public override IFactTemplate ParseFactTemplate()
		{
			string Name = ParseHeader("deftemplate", "ParseFactTemplate", IEConsts.SExpectedDefTemplate);
			string Comment = ParseComment();
			IFactTemplate Parent = null;
			if (IsWord(Peek(), "extends"))
			{
				Next();
				Parent = Engine.FindFactTemplate(Next().Text);
				if (Parent == null)
					ParseError("ParseFactTemplate", IEConsts.SMissingParentTemplateName);
			}
			TFactTemplate Result = new TFactTemplate(Engine, Name, Comment, Parent);
			if (IsWord(Peek(), "is-a"))
			{
				Next();
				Result.AddMultiSlot(IEConsts.SDefaultSlotName, IEValue.FCNilList);
				Result[IEConsts.SDefaultSlotName].ExtendedTypeInfo = FindDefinedType(Next().Text, "ParseFactTemplate");
			}
			while (Peek().DataType == tkOpen)
				ParseFactTemplateSlot(Result);
			Expect(tkClose, "ParseFactTemplate", IEConsts.SMissingCloseParens);
			if (FOnParseFactTemplate != null)
				FOnParseFactTemplate(this, Result);
			return Result;
		}

		public override IFactSlot ParseFactTemplateSlot()
		{
			return ParseFactTemplateSlot(new TFactTemplate(Owner));
		}

		/// <summary>
		/// (slot|multislot name [(type ...)] [(default ...)|(default-dynamic ...)] facets...), added
		/// to Template. A slot with facets gets an implicit defined type.
		/// </summary>
		protected internal IFactSlot ParseFactTemplateSlot(TFactTemplate Template)
		{
			Expect(tkOpen, "ParseFactTemplateSlot", IEConsts.SMissingOpenParens);
			bool Multi = IsWord(Next(), "multislot");
			if (!Multi && !IsWord(FToken, "slot"))
				ParseError("ParseFactTemplateSlot", IEConsts.SExpectedKeyword, "slot, multislot");
			if (Next().DataType != tkAtom)
				ParseError("ParseFactTemplateSlot", IEConsts.SBadSlotName);
			IFactSlot Slot = new TFactSlot(Template);
			Slot.SlotType = Multi ? IEConsts.IEMultiSlotTypes | IEConsts.IESlotTypes : IEConsts.IESlotTypes;
			Slot.SlotDefault = Multi ? IEValue.FCNilList : IEValue.FCNil;
			Slot.Name = FToken.Text;
			TIEDefinedType Implicit = null;
			bool HasDefault = false;
			while (Peek().DataType == tkOpen)
			{
				IStreamToken Open = Next();
				string Facet = Next().Text;
				if (Facet == "type")
				{
					TIEDefinedType Named = null;
					TIETypes Types = ParseTypes(ref Named);
					if (Named != null)
					{
						Slot.ExtendedTypeInfo = Named;
						Types = Named.BaseTypes;
					}
					Slot.SlotType = BaseTypes(Types) | (Multi ? IEConsts.IEMultiSlotTypes : 0);
				}
				else if (Facet == "default" || Facet == "default-dynamic")
				{
					Slot.SlotDefault = Multi ? new TIEValue(ParseList()) : ParseArgument();
					Slot.DefaultDynamic = Facet == "default-dynamic";
					HasDefault = true;
					Expect(tkClose, "ParseFactTemplateSlot", IEConsts.SMissingCloseParens);
				}
				else
				{
					if (Implicit == null)
					{
						Implicit = new TIEDefinedType(Engine);
						Implicit.Implicit = true;
						Implicit.BaseTypes = BaseTypes(Slot.SlotType & ~IEConsts.IEMultiSlotTypes);
					}
					Back(FToken);
					Back(Open);
					ParseFacet(Implicit);
				}
			}
			Expect(tkClose, "ParseFactTemplateSlot", IEConsts.SMissingCloseParens);
			if (Implicit != null)
			{
				Implicit.BaseTypes = BaseTypes(Slot.SlotType & ~IEConsts.IEMultiSlotTypes);
				Slot.ExtendedTypeInfo = Implicit;
			}
			// Without a default the slot takes the first value its type allows.
			if (!HasDefault)
				Slot.SlotDefault = Slot.CreateValidDefault(Multi);
			return Slot;
		}

		/// <summary>
		/// The words of a (type ...) clause, up to its closing bracket: type keywords give the
		/// types returned; the name of a defined type comes back in DefinedType.
		/// </summary>
		protected internal TIETypes ParseTypes(ref TIEDefinedType DefinedType)
		{
			TIETypes Result = 0;
			while (Next().DataType != tkClose)
			{
				string Word = FToken.DataType == tkVariable ? "?" + FToken.Text : FToken.Text;
				IIEDefinedType Found = null;
				if (Engine.DefinedTypes.ContainsKey(Word, ref Found))
					DefinedType = (TIEDefinedType)Found;
				else if (Word == IEConsts.STypeSymbolKeyword)
					Result |= TIETypes.dtAtom;
				else if (Word == IEConsts.STypeLexemeKeyword)
					Result |= TIETypes.dtAtom | TIETypes.dtString;
				else if (Word == IEConsts.STypeNumberKeyword)
					Result |= TIETypes.dtInteger | TIETypes.dtFloat;
				else if (Word == IEConsts.STypeVariableKeyword)
					Result |= IEConsts.IESlotTypes;
				else
				{
					TIEType Type = TIEType.dtNone;
					foreach (TIEType T in Enum.GetValues(typeof(TIEType)))
						if (string.Compare(T.ToString().Substring(2), Word, StringComparison.OrdinalIgnoreCase) == 0)
							Type = T;
					if (Type == TIEType.dtNone)
						ParseError("ParseTypes", IEConsts.SUnknownTypeName, Word);
					Result |= (TIETypes)(1u << (int)Type);
				}
			}
			return Result;
		}

		/// <summary>
		/// One facet of a defined type: (range lo hi), (cardinality lo hi), (units u),
		/// (allowed-... values) or the fuzzy (values (term ...) ...); ?VARIABLE leaves a bound open.
		/// </summary>
		protected internal void ParseFacet(IIEDefinedType DefinedType)
		{
			Expect(tkOpen, "ParseFacet", IEConsts.SMissingOpenParens);
			string Facet = Next().Text;
			if (Facet == "range")
			{
				DefinedType.MinRange = Next().DataType == tkVariable ? int.MinValue : FToken.Number;
				DefinedType.MaxRange = Next().DataType == tkVariable ? int.MaxValue : FToken.Number;
				DefinedType.RangeLimited = true;
			}
			else if (Facet == "cardinality")
			{
				DefinedType.MinCardinality = Next().DataType == tkVariable ? 0 : (int)FToken.Number;
				DefinedType.MaxCardinality = Next().DataType == tkVariable ? int.MaxValue : (int)FToken.Number;
				DefinedType.CardinalityLimited = true;
			}
			else if (Facet == "units")
				DefinedType.Units = Next().Text;
			else if (Facet == "values")
			{
				while (Peek().DataType == tkOpen)
					ParseFuzzySet(DefinedType.FuzzyType);
			}
			else
			{
				TValueConstraints Constraints = 0;
				switch (Facet)
				{
					case "allowed-values": Constraints = TValueConstraints.vcAtom | TValueConstraints.vcString | TValueConstraints.vcInteger | TValueConstraints.vcFloat; break;
					case "allowed-symbols": Constraints = TValueConstraints.vcAtom; break;
					case "allowed-strings": Constraints = TValueConstraints.vcString; break;
					case "allowed-lexemes": Constraints = TValueConstraints.vcAtom | TValueConstraints.vcString; break;
					case "allowed-integers": Constraints = TValueConstraints.vcInteger; break;
					case "allowed-floats": Constraints = TValueConstraints.vcFloat; break;
					case "allowed-numbers": Constraints = TValueConstraints.vcInteger | TValueConstraints.vcFloat; break;
					default: ParseError("ParseFacet", IEConsts.SNoSuchConstraint, Facet); break;
				}
				DefinedType.Constraints = DefinedType.Constraints | Constraints;
				while (Peek().DataType != tkClose && FToken.DataType != tkEOF)
					DefinedType.AddConstraint(ParseArgument());
			}
			Expect(tkClose, "ParseFacet", IEConsts.SMissingCloseParens);
		}

		/// <summary>A fuzzy type is fuzzy only; the others also take variables and calls.</summary>
		protected internal static TIETypes BaseTypes(TIETypes Types)
		{
			return (Types & TIETypes.dtFuzzy) != 0 ? TIETypes.dtFuzzy : Types | IEConsts.IEAlwaysValidTypes;
		}

		protected internal IIEDefinedType FindDefinedType(string Name, string FunctionName)
		{
			IIEDefinedType Result = null;
			if (!Engine.DefinedTypes.ContainsKey(Name, ref Result))
				ParseError(FunctionName, IEConsts.SUnknownTypeName, Name);
			return Result;
		}

		/// <summary>
		/// (deftype name ["comment"] extends (type [ancestor] TYPES...) facets...). The type starts
		/// as a copy of its ancestor, whose facets the printer leaves out.
		/// </summary>
		public override IIEDefinedType ParseDefinedType()
		{
			string Name = ParseHeader("deftype", "ParseDefinedType", IEConsts.SExpectedDefType);
			TIEDefinedType Result = new TIEDefinedType(Engine);
			string Comment = ParseComment();
			if (!IsWord(Next(), "extends"))
				ParseError("ParseDefinedType", IEConsts.SExpectedExtends);
			Expect(tkOpen, "ParseDefinedType", IEConsts.SMissingOpenParens);
			if (!IsWord(Next(), "type"))
				ParseError("ParseDefinedType", IEConsts.SExpectedKeyword, "type");
			TIEDefinedType Ancestor = null;
			TIETypes Types = ParseTypes(ref Ancestor);
			if (Ancestor != null)
			{
				Result.Assign((object)Ancestor);
				Result.Ancestor = Ancestor;
				Types |= Ancestor.BaseTypes;
			}
			Result.Name = Name;
			Result.Comment = Comment;
			Result.BaseTypes = BaseTypes(Types);
			while (Peek().DataType == tkOpen)
				ParseFacet(Result);
			Expect(tkClose, "ParseDefinedType", IEConsts.SMissingCloseParens);
			if (FOnParseDefinedType != null)
				FOnParseDefinedType(this, Result);
			return Result;
		}

		/// <summary>
		/// (defrule name ["comment"] [(declare (salience n) (enabled b) (oneshot b))] pattern...
		/// => action...). The rule is not added to the engine.
		/// </summary>
		public override TRule ParseRule()
		{
			string Name = ParseHeader("defrule", "ParseRule", IEConsts.SExpectedDefRule);
			TRule Result = new TRule(Engine);
			try
			{
				Result.RuleName = Name;
				Result.Comment = ParseComment();
				IStreamToken Open = Next();
				if (Open.DataType == tkOpen && IsWord(Peek(), "declare"))
				{
					Next();
					while (Next().DataType == tkOpen)
					{
						string Property = Next().Text;
						IIEValue Value = ParseArgument();
						if (Property == "salience")
							Result.SetSalience(Value);
						else if (Property == "enabled")
							Result.Enabled = !Value.Equals(IEValue.FCFalse);
						else if (Property == "oneshot")
							Result.OneShot = Value.Equals(IEValue.FCTrue);
						else
							ParseError("ParseRule", IEConsts.SExpectedRuleProperty);
						Expect(tkClose, "ParseRule", IEConsts.SMissingCloseParens);
					}
				}
				else
					Back(Open);
				TStrings Variables = new TStringList();
				ParseRulePatterns(Result, Variables);
				// A rule without patterns fires once after a reset, on the initial fact.
				if (Result.Patterns.Count == 0)
					Result.Patterns.Add(Engine.InitialFactPattern.Clone(Engine));
				if (Next().DataType != tkEquals || !IsWord(Next(), ">"))
					ParseError("ParseRule", IEConsts.SExpectedEqGT);
				ParseRuleActions(Result, Variables);
				Expect(tkClose, "ParseRule", IEConsts.SMissingCloseParens);
			}
			catch (Exception)
			{
				Result.Free();
				throw;
			}
			if (FOnParseRule != null)
				FOnParseRule(this, Result);
			return Result;
		}

		/// <summary>
		/// Patterns up to "=>": [?f &lt;-] (template (slot constraint...)...), ordered
		/// (name constraint...), (not ...), (exists ...), (unique ...), (explicit ...) and
		/// (test (call)). Variables gets the rule's bound variables.
		/// </summary>
		public override void ParseRulePatterns(TRule Rule, TStrings Variables)
		{
			while (Peek().DataType == tkOpen || FToken.DataType == tkVariable)
			{
				string BoundName = "";
				if (FToken.DataType == tkVariable)
				{
					BoundName = Next().Text;
					if (!IsWord(Next(), "<-"))
						ParseError("ParseRulePatterns", IEConsts.SExpectedAssignment);
				}
				TIEPattern Pattern = ParsePattern(Rule, 0);
				if (BoundName != "")
					Pattern.BoundName = BoundName;
				Rule.Patterns.Add(Pattern);
				if (FOnParsePattern != null)
					FOnParsePattern(this, Pattern);
			}
			for (int I = 0; I < Rule.BindingCount; I++)
				Variables.Add(Rule[I].Name);
		}

		protected internal TIEPattern ParsePattern(TRule Rule, int NegatedCount)
		{
			Expect(tkOpen, "ParsePattern", IEConsts.SMissingOpenParens);
			if (Next().DataType != tkAtom)
				ParseError("ParsePattern", IEConsts.SMissingTemplateName);
			string Name = FToken.Text;
			TIEPattern Result;
			if (Name == "not" || Name == "exists")
				Result = ParsePattern(Rule, NegatedCount + (Name == "not" ? 1 : 2));
			else if (Name == "unique" || Name == "explicit")
			{
				Result = ParsePattern(Rule, NegatedCount);
				if (Name == "unique")
					Result.Unique = true;
				else
					Result.Explicit = true;
			}
			else if (Name == IEConsts.STestCE)
			{
				Result = new TIEPattern(Rule, Name, OrderedTemplate(Name), NegatedCount);
				Result.AddTest(IEConsts.SDefaultSlotName, new TIEValue(ParseFunCall()), IEConsts.NoSubIndex, false, true);
			}
			else
			{
				IFactTemplate Template = OrderedTemplate(Name);
				Result = new TIEPattern(Rule, Name, Template, NegatedCount);
				if (Template.Ordered)
					ParseSlotTests(Result, Template[IEConsts.SDefaultSlotName]);
				else
					while (Peek().DataType == tkOpen)
					{
						Next();
						IFactSlot Slot = null;
						if (!Template.ContainsSlot(Next().Text, ref Slot))
							ParseError("ParsePattern", IEConsts.SInvalidSlotName, FToken.Text);
						ParseSlotTests(Result, Slot);
						Expect(tkClose, "ParsePattern", IEConsts.SMissingCloseParens);
					}
			}
			Expect(tkClose, "ParsePattern", IEConsts.SMissingCloseParens);
			return Result;
		}

		/// <summary>
		/// The template of that name; an unknown one is created (unless ExplicitCreateTemplates)
		/// as an ordered template.
		/// </summary>
		protected internal IFactTemplate OrderedTemplate(string Name)
		{
			IFactTemplate Result = Engine.FindFactTemplate(Name);
			if (Result == null)
			{
				if (ExplicitCreateTemplates && Name != IEConsts.STestCE)
					ParseError("ParseFact", IEConsts.SUnknownFactTemplate, Name);
				Result = Engine.CreateFactTemplate(Name);
			}
			return Result;
		}

		/// <summary>
		/// The fields of one slot up to its closing bracket. Each field is terms joined by &amp;
		/// (and) or | (or): a constant, variable or wildcard, ~term (not), :(call) (a predicate) or
		/// =(call) (the slot equals the call's value). In a multislot each field tests its own
		/// position and, without a multifield variable, the slot's length; a lone multifield
		/// variable takes the whole slot. In a fuzzy slot a term name stands for its fuzzy set.
		/// </summary>
		protected internal void ParseSlotTests(TIEPattern Pattern, IFactSlot Slot)
		{
			string SlotName = Slot.Name;
			bool Multi = (Slot.SlotType & TIETypes.dtMultiSlot) != 0;
			int Field = 0;
			bool HasMultiVariable = false;
			while (Peek().DataType != tkClose && FToken.DataType != tkEOF)
			{
				int SubIndex = Multi ? Field : IEConsts.NoSubIndex;
				bool Conjunction = true;
				IIEValue Variable = null;
				do
				{
					bool Negated = Next().DataType == tkNot;
					if (Negated)
						Next();
					IIEValue Value;
					if (IsWord(FToken, ":"))
						Value = new TIEValue(ParseFunCall());
					else if (FToken.DataType == tkEquals)
					{
						if (Variable == null)
						{
							Variable = new TIEValue(Engine.GenerateSymbol(IEConsts.SBlankPrefix), TIEType.dtVariable);
							Pattern.AddTest(SlotName, Variable, SubIndex, false, true);
						}
						IFunCall Eq = new TFunctionCall(Engine, ResourceName(StandardPackage.EqFunctionName));
						Eq.AddArgument(Variable);
						Eq.AddArgument(new TIEValue(ParseFunCall()));
						Value = new TIEValue(Eq);
					}
					else
					{
						Value = FuzzyValue(Slot.ExtendedTypeInfo, TokenValue(FToken, "ParseSlotTests"));
						if (Value.DType == TIEType.dtVariable && Variable == null)
							Variable = Value;
						HasMultiVariable |= Value.DType == TIEType.dtMultiVariable;
					}
					if (Variable == null && Peek().DataType == tkOr)
					{
						Variable = new TIEValue(Engine.GenerateSymbol(IEConsts.SBlankPrefix), TIEType.dtVariable);
						Pattern.AddTest(SlotName, Variable, SubIndex, false, true);
					}
					Pattern.AddTest(SlotName, Value, SubIndex, Negated, Conjunction);
					Conjunction = Next().DataType != tkOr;
				} while (FToken.DataType == tkAnd || FToken.DataType == tkOr);
				Back(FToken);
				Field++;
			}
			int Index = Pattern.IndexOfSlotName(SlotName);
			if (Multi && Field == 1 && HasMultiVariable && Pattern.get_SlotTestCount(Index) == 1)
				Pattern.get_SlotTest(Index, 0).MultiSlotSubIndex = IEConsts.NoSubIndex;
			else if (Multi && !HasMultiVariable)
				Pattern.set_SlotLength(Index, Field);
		}

		/// <summary>Function calls up to the closing bracket of the rule.</summary>
		public override void ParseRuleActions(TRule Rule, TStrings Variables)
		{
			while (Peek().DataType == tkOpen)
				Rule.Actions.Add(ParseFunCall());
		}

		/// <summary>(deffacts name ["comment"] fact...), tied to the engine but not added to its FactSets.</summary>
		public override TFactSet ParseFactSet()
		{
			string Name = ParseHeader("deffacts", "ParseFactSet", IEConsts.SExpectedDeffacts);
			TFactSet Result = new TFactSet(null);
			Result.FactSetName = Name;
			Result.Comment = ParseComment();
			while (Peek().DataType == tkOpen)
				Result.AddFact(ParseFact());
			Expect(tkClose, "ParseFactSet", IEConsts.SMissingCloseParens);
			Result.SetEngineNoParse(Engine);
			if (FOnParseFactSet != null)
				FOnParseFactSet(this, Result);
			return Result;
		}

		/// <summary>(template (slot value...)...) or the ordered (name value...).</summary>
		public override IFact ParseFact()
		{
			Expect(tkOpen, "ParseFact", IEConsts.SMissingOpenParens);
			if (Next().DataType != tkAtom)
				ParseError("ParseFact", IEConsts.SMissingTemplateName);
			IFactTemplate Template = OrderedTemplate(FToken.Text);
			IFact Result = new TFact(Template);
			Template.FillFactWithDefaults(Result);
			if (Template.Ordered)
				Result[IEConsts.SDefaultSlotName] = new TIEValue(ParseList());
			else
				while (Peek().DataType == tkOpen)
					ParseFactSlot(Result);
			Expect(tkClose, "ParseFact", IEConsts.SMissingCloseParens);
			if (FOnParseFact != null)
				FOnParseFact(this, Result);
			return Result;
		}

		/// <summary>One (slot value...) of a fact, set in Fact; returns the slot's name.</summary>
		public override string ParseFactSlot(IFact Fact)
		{
			Expect(tkOpen, "ParseFactSlot", IEConsts.SMissingOpenParens);
			IFactSlot Slot = null;
			if (!Fact.Template.ContainsSlot(Next().Text, ref Slot))
				ParseError("ParseFactSlot", IEConsts.SInvalidSlotName, FToken.Text);
			Fact[Slot.Name] = ParseValue(Slot);
			Expect(tkClose, "ParseFactSlot", IEConsts.SMissingCloseParens);
			return Slot.Name;
		}

		/// <summary>(deffunction name (?arg... [$?rest]) ["comment"] expression...).</summary>
		public override IUserFunction ParseFunction()
		{
			TInterpretedFunction Result = new TInterpretedFunction(ParseHeader("deffunction", "ParseFunction", IEConsts.SExpectedDefFunction));
			Expect(tkOpen, "ParseFunction", IEConsts.SMissingOpenParens);
			while (Next().DataType == tkVariable || FToken.DataType == tkMultiVariable)
				Result.AddArgument(FToken.Text, FToken.DataType == tkVariable ? TIEType.dtVariable : TIEType.dtMultiVariable);
			if (FToken.DataType != tkClose)
				ParseError("ParseFunction", IEConsts.SMissingCloseParens);
			Result.Comment = ParseComment();
			while (Peek().DataType != tkClose && FToken.DataType != tkEOF)
				Result.AddStatement(ParseArgument());
			Expect(tkClose, "ParseFunction", IEConsts.SMissingCloseParens);
			Result.Order = Engine.UserFunctions.NumInterpreted;
			if (FOnParseFunction != null)
				FOnParseFunction(this, Result);
			return Result;
		}

		/// <summary>(defglobal ?*name* = value...), each set in the engine's GlobalVariables.</summary>
		public override bool ParseGlobalVariables()
		{
			Expect(tkOpen, "ParseGlobalVariables", IEConsts.SMissingOpenParens);
			if (!IsWord(Next(), "defglobal"))
				ParseError("ParseGlobalVariables", IEConsts.SExpectedDefGlobal);
			while (Peek().DataType == tkVariable)
			{
				string Name = "";
				IIEValue Value = ParseVariable(ref Name);
				IIEValue Old = null;
				Engine.GlobalVariables.ContainsKey(Name, ref Old);
				try
				{
					Engine.GlobalVariables[Name] = Value;
				}
				catch
				{
					// A value the engine cannot evaluate is refused: the global stays as it was.
					if (Old == null) Engine.GlobalVariables.Remove(Name); else Engine.GlobalVariables[Name] = Old;
					throw;
				}
			}
			Expect(tkClose, "ParseGlobalVariables", IEConsts.SMissingCloseParens);
			return true;
		}

		/// <summary>?name = value.</summary>
		public override IIEValue ParseVariable(ref string Name)
		{
			if (Next().DataType != tkVariable)
				ParseError("ParseVariable", IEConsts.SBadVariableName);
			Name = FToken.Text;
			Expect(tkEquals, "ParseVariable", IEConsts.SExpectedAssignment);
			IIEValue Result = ParseArgument();
			if (FOnParseVariable != null)
				FOnParseVariable(this, Name, Result);
			return Result;
		}
		#endregion

		#region Values
		/// <summary>
		/// (name argument...). The facts of assert and fuzzy-assert are read as facts, and the
		/// (slot value...) arguments of modify and duplicate as lists.
		/// </summary>
		public override IFunCall ParseFunCall()
		{
			Expect(tkOpen, "ParseFunCall", IEConsts.SMissingOpenParens);
			Next();
			if (FToken.DataType != tkAtom && FToken.DataType != tkEquals)
				ParseError("ParseFunCall", IEConsts.SMissingName);
			string Name = FToken.Text;
			IFunCall Result = new TFunctionCall(Engine, Name);
			bool Facts = Name == ResourceName(StandardPackage.AssertFunctionName) || Name == ResourceName(FuzzyLogicPackage.FuzzyAssertFunctionName) || Name == ResourceName(FuzzyLogicPackage.FuzzyAssertUnconditionalFunctionName);
			bool Lists = Name == ResourceName(StandardPackage.ModifyFunctionName) || Name == ResourceName(StandardPackage.DuplicateFunctionName);
			while (Peek().DataType != tkClose && FToken.DataType != tkEOF)
			{
				if (Facts && FToken.DataType == tkOpen)
					Result.AddArgument(ParseFact());
				else if (Lists && Result.ArgumentCount > 0)
				{
					Expect(tkOpen, "ParseFunCall", IEConsts.SMissingOpenParens);
					Result.AddArgument(ParseList());
					Expect(tkClose, "ParseFunCall", IEConsts.SMissingCloseParens);
				}
				else
					Result.AddArgument(ParseArgument());
			}
			Expect(tkClose, "ParseFunCall", IEConsts.SMissingCloseParens);
			if (FOnParseFunCall != null)
				FOnParseFunCall(this, Result);
			return Result;
		}

		public override IIEValue ParseNExecuteFunCall()
		{
			return ParseFunCall().Execute(Engine.GlobalContext);
		}

		/// <summary>One value: a constant, a variable, a function call or ((x y)...) singletons.</summary>
		protected internal IIEValue ParseArgument()
		{
			IStreamToken Open = Next();
			if (Open.DataType != tkOpen)
				return TokenValue(Open, "ParseValue");
			bool IsSingletons = Peek().DataType == tkOpen;
			Back(Open);
			if (IsSingletons)
				return new TIEValue(ParseSingletons());
			return new TIEValue(ParseFunCall());
		}

		protected internal IIEValue TokenValue(IStreamToken Token, string FunctionName)
		{
			switch (Token.DataType)
			{
				case tkEOF:
				case tkOpen:
				case tkClose:
					ParseError(FunctionName, IEConsts.SExpectedValue);
					return null;
				case tkAnd:
				case tkEquals:
				case tkOr:
				case tkNot:
					return new TIEValue(Token.Text, TIEType.dtAtom);
				default:
					return Token.Value();
			}
		}

		/// <summary>The values up to a closing bracket or the end of the text.</summary>
		public override IValueVector ParseList()
		{
			IValueVector Result = new TValueVector();
			while (Peek().DataType != tkClose && FToken.DataType != tkEOF)
				Result.Add(ParseArgument());
			return Result;
		}

		/// <summary>The value of the text: one value, or a list when there are several.</summary>
		public override IIEValue ParseValue()
		{
			IValueVector List = ParseList();
			if (List.ValueCount == 1)
				return List[0];
			return new TIEValue(List);
		}

		public override IIEValue ParseValue(IFactSlot FactSlot)
		{
			return ParseValue(FactSlot.SlotType, FactSlot.ExtendedTypeInfo);
		}

		/// <summary>
		/// A value for a slot of those types: a list for a multislot. With TypeCheck, a value of
		/// another type, or one the defined type does not allow, is an error.
		/// </summary>
		public override IIEValue ParseValue(TIETypes SlotTypes, IIEDefinedType OptionalTypeInfo = null)
		{
			IIEValue Result;
			if (OptionalTypeInfo != null && OptionalTypeInfo.FuzzyType != null)
				Result = FuzzyValue(OptionalTypeInfo, ParseValue());
			else
				Result = (SlotTypes & TIETypes.dtMultiSlot) != 0 ? new TIEValue(ParseList()) : ParseArgument();
			if (TypeCheck && (((uint)(SlotTypes | IEConsts.IEAlwaysValidTypes) & (1u << (int)Result.DType)) == 0 || OptionalTypeInfo != null && !OptionalTypeInfo.IsValid(Result)))
				ParseError("ParseValue", IEConsts.SInvalidSlotValue, Result.ToString);
			return Result;
		}

		/// <summary>
		/// For a fuzzy type, a term name or an expression over the terms becomes the fuzzy set it
		/// names; variables and calls stay as they are.
		/// </summary>
		protected internal IIEValue FuzzyValue(IIEDefinedType DefinedType, IIEValue Value)
		{
			if (DefinedType == null || DefinedType.FuzzyType == null || Value.DType == TIEType.dtVariable || Value.DType == TIEType.dtMultiVariable)
				return Value;
			return Engine.EvalFuzzyExpression(DefinedType.FuzzyType, Value, null);
		}

		/// <summary>((x y) (x y) ...): the points of a fuzzy set.</summary>
		public override ISingletonsVector ParseSingletons()
		{
			ISingletonsVector Result = new TSingletonsVector(Engine);
			Expect(tkOpen, "ParseSingletons", IEConsts.SMissingOpenParens);
			while (Next().DataType == tkOpen)
			{
				IIEValue X = ParseArgument();
				Result.Add(X, ParseArgument());
				Expect(tkClose, "ParseSingletons", IEConsts.SMissingCloseParens);
			}
			if (FToken.DataType != tkClose)
				ParseError("ParseSingletons", IEConsts.SMissingCloseParens);
			if (FOnParseSingletons != null)
				FOnParseSingletons(this, Result);
			return Result;
		}

		/// <summary>
		/// (term name value...) of a fuzzy variable: a shape call such as (tri 1 2 3), points
		/// ((x y)...) or an expression over the variable's terms.
		/// </summary>
		public override IFuzzySet ParseFuzzySet(IFuzzyVariable Variable)
		{
			string Name = ParseHeader("term", "ParseFuzzySet", IEConsts.SExpectedFuzzySet);
			IFuzzySet Result = (IFuzzySet)Engine.EvalFuzzyExpression(Variable, ParseValue(), Engine.GlobalContext).AsFuzzy.Clone();
			Expect(tkClose, "ParseFuzzySet", IEConsts.SMissingCloseParens);
			Result.Name = Name;
			Result.Defined = true;
			Variable.Add(Result);
			if (FOnParseFuzzySet != null)
				FOnParseFuzzySet(this, Result);
			return Result;
		}

		/// <summary>(range min max) (units u) (values (term ...)...), as the printer writes a fuzzy type.</summary>
		public override IFuzzyVariable ParseFuzzyVariable()
		{
			TIEDefinedType DefinedType = new TIEDefinedType(Engine);
			DefinedType.BaseTypes = TIETypes.dtFuzzy;
			while (Peek().DataType == tkOpen)
				ParseFacet(DefinedType);
			if (FOnParseFuzzyVariable != null)
				FOnParseFuzzyVariable(this, DefinedType.FuzzyType);
			return DefinedType.FuzzyType;
		}
		#endregion

		#region Printing (the IEClipsParser printer)
		public override string PrettyPrint(TFactSet FactSet) => IEClipsParser.PrettyPrint(FactSet);
		public override string PrettyPrint(IFact Fact) => IEClipsParser.PrettyPrint(Fact);
		public override string PrettyPrint(IFact Fact, string SlotName) => IEClipsParser.PrettyPrint(Fact, SlotName);
		public override string PrettyPrint(IFact Fact, string SlotName, IIEValue Value) => IEClipsParser.PrettyPrint(Fact, SlotName, Value);
		public override string PrettyPrint(IFact Fact, string SlotName, string Value) => IEClipsParser.PrettyPrint(Fact, SlotName, Value);
		public override string PrettyPrint(IFactSlot FactSlot) => IEClipsParser.PrettyPrint(FactSlot);
		public override string PrettyPrint(IFactTemplate FactTemplate) => IEClipsParser.PrettyPrint(FactTemplate);
		public override string PrettyPrint(IFunCall FunCall) => IEClipsParser.PrettyPrint(FunCall, FunCall.Name == ResourceName(StandardPackage.ModifyFunctionName) || FunCall.Name == ResourceName(StandardPackage.DuplicateFunctionName));
		public override string PrettyPrint(IFuzzySet FuzzySet, bool AsDefinition = false) => IEClipsParser.PrettyPrint(FuzzySet, AsDefinition);
		public override string PrettyPrint(IFuzzyVariable FuzzyVariable) => IEClipsParser.PrettyPrint(FuzzyVariable);
		public override string PrettyPrint(TIEPattern Pattern) => IEClipsParser.PrettyPrint(Pattern);
		public override string PrettyPrint(TRule Rule) => IEClipsParser.PrettyPrint(Rule);
		public override string PrettyPrint(TRule Rule, TRuleConstruct Constructs) => IEClipsParser.PrettyPrint(Rule, Constructs);
		public override string PrettyPrint(ISingletonsVector Singletons) => IEClipsParser.PrettyPrint(Singletons);
		public override string PrettyPrint(IUserFunction UserFunction) => IEClipsParser.PrettyPrint(UserFunction, GetSyntaxStatement(UserFunction));
		public override string PrettyPrint(IInterpretedFunction UserFunction) => IEClipsParser.PrettyPrint(UserFunction);
		public override string PrettyPrint(string Name, IIEValue Value) => IEClipsParser.PrettyPrint(Name, Value);
		public override string PrettyPrint(IIEDefinedType DefinedType) => IEClipsParser.PrettyPrint(DefinedType);
		public override string PrettyPrint(TValueHashTable GlobalVariables) => IEClipsParser.PrettyPrint(GlobalVariables);
		#endregion
	}
}
