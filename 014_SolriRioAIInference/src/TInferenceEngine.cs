/*
 * Builds and holds an inference engine component: collections for fact templates, defined types,
 * facts, fact sets, rules, the agenda and user functions, plus parser, fuzzy and statistics
 * settings. When a template or defined type is replaced under a new name, its dependents are
 * deleted; under the same name, dependent facts and rules are saved as text, removed and re-parsed
 * against the new definition through UpdateDependencies. SearchSalience gives the agenda insertion
 * index for a salience under the current strategy. Assign copies another engine in dependency
 * order with type checks off, and Dispose unhooks every event before freeing the collections.
 * FUpdatingHT is shared state that several of these paths switch while they change the rule or
 * template tables.
 */
namespace SolriRio.AI.Inference
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Borland.Delphi;

	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.InferenceEngine")]
	public partial class TInferenceEngine : System.ComponentModel.Component, SolriRio.AI.Inference.IReasoner, SolriRio.AI.FuzzyLogic.IFuzzyParser, SolriRio.AI.Inference.ISingletonsParser
	{
		// Backing fields of the engine's properties and state, used by all its partial files.
		internal bool Disposed_;
		internal TIEAgenda FAgenda;
		internal Borland.Vcl.TCriticalSection FCriticalSection;
		internal TActivation FCurrentAgendaItem;
		internal TIEDefinedTypes FDefinedTypes;
		internal TDuplicateConstructs FDuplicateConstructs;
		internal TSalience FEvalSalience;
		internal bool FFactDuplication;
		internal int FFactIdCounter;
		internal TFacts FFacts;
		internal TFactSets FFactSets;
		/// <summary>
		/// Facts queued for assertion and retraction; RemoveDependencies and ReplaceTemplate drop
		/// entries whose template matches, and the parameterless RemoveDependencies empties both
		/// lists.
		/// </summary>
		internal Borland.Vcl.TInterfaceList FFactsPendingAssertions;
		internal Borland.Vcl.TInterfaceList FFactsPendingRetractions;
		internal TFactTemplates FFactTemplates;
		internal bool FFuzzyAutoTerms;
		internal SolriRio.AI.FuzzyLogic.TFuzzyCorrelationMethod FFuzzyCorrelationMethod;
		internal float FFuzzyEqualsThreshold;
		internal SolriRio.AI.FuzzyLogic.TFuzzyInferenceMethod FFuzzyInferenceMethod;
		internal TIEContext FGlobalContext;
		internal TGlobalVariables FGlobalVariables;
		internal bool FHalt;
		internal TIEPattern FInitialFactPattern;
		internal TIETokenizerStream FInputStream;
		internal TIOStreams FIOStreams;
		internal float FMinActivationStrength;
		internal bool FModifyingFact;
		internal IFact FNullFact;
		internal Borland.Vcl.TStream FOutputStream;
		internal TFunctionPackages FPackages;
		internal TIEParser FParser;
		internal TErrorHandling FParserErrorHandling;
		internal int FParserMaxErrors;
		/// <summary>
		/// Class references used by NewParser and NewTokenizer to build the parser and the
		/// tokenizer stream; the constructor sets them to the CLIPS parser and the CLIPS stream.
		/// </summary>
		internal TIEParser.MetaClass FParserType;
		internal bool FResetGlobals;
		internal TReteNetwork FRete;
		internal int FRuleIdCounter;
		internal TRules FRules;
		internal int FStatMaxActivations;
		internal int FStatMaxFacts;
		internal float FStatMeanActivations;
		internal float FStatMeanFacts;
		internal int FStatNumRulesFired;
		internal double FStatRunTime;
		internal TEngineVariables FStorage;
		internal TSearchStrategy FStrategy;
		internal int FSymbolIndex;
		internal SolriRio.Common.TGTextStream.MetaClass FTokenizerType;
		internal TTypeChecks FTypeChecks;
		/// <summary>
		/// Forced false while removal loops walk the rule table, and set true while
		/// ChangeFactTemplateName re-keys a template; it is read through UpdatingHT and written
		/// through SetUpdatingHT.
		/// </summary>
		internal bool FUpdatingHT;
		internal TUserFunctions FUserFunctions;
		internal float FVersion;
		internal TConstructWatches FWatch;
		internal TAgendaEvent FOnAddActivation;
		internal Borland.Vcl.TNotifyEvent FOnAddDefaultPackages;
		internal TIEDefinedTypeEvent FOnAddDefinedType;
		internal TRuleEvent FOnAddRule;
		internal TUserFunctionEvent FOnAddUserFunction;
		internal TFactEvent FOnAssertion;
		internal Borland.Vcl.TNotifyEvent FOnClear;
		internal Borland.Vcl.TNotifyEvent FOnClearDefinedTypes;
		internal Borland.Vcl.TNotifyEvent FOnClearFacts;
		internal Borland.Vcl.TNotifyEvent FOnClearFactTemplates;
		internal Borland.Vcl.TNotifyEvent FOnClearRules;
		internal TInferenceEvent FOnEndInference;
		internal TFuzzyCorrelationEvent FOnFuzzyCorrelation;
		internal TFactCombineEvent FOnFuzzyInference;
		internal TFactTemplateEvent FOnNewFactTemplate;
		internal TPrintOutEvent FOnPrintOut;
		internal TReadLineEvent FOnReadLine;
		internal TReadTokenEvent FOnReadToken;
		internal TAgendaEvent FOnRemoveActivation;
		internal TIEDefinedTypeEvent FOnRemoveDefinedType;
		internal TFactTemplateEvent FOnRemoveFactTemplate;
		internal TRuleEvent FOnRemoveRule;
		internal TUserFunctionEvent FOnRemoveUserFunction;
		internal Borland.Vcl.TNotifyEvent FOnReset;
		internal TFactEvent FOnRetraction;
		internal TRuleEvent FOnRuleFired;
		internal Borland.Vcl.TNotifyEvent FOnStartInference;

		// The reasoner's function table by name, and the component's notification, on the engine's own methods.
		IUserFunction IReasoner.this[[TIEName] string Index] { get => GetUserFunction(Index); set => SetUserFunction(Index, value); }
		void Borland.Vcl.__n540d45434920155a96117943.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation) => Notification(AComponent, Operation);

		/// <summary>
		/// The engine's class reference (FindComponentType looks an owner's engine up with it).
		/// </summary>
		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Shared instance of the class reference.
			/// </summary>
			public static MetaClass Instance = new MetaClass();
			public MetaClass() { FInstanceTypeHandle = typeof(TInferenceEngine).TypeHandle; }
			/// <summary>
			/// Creates a new engine owned by AOwner, so code holding only this class reference can
			/// build engines.
			/// </summary>
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) => new TInferenceEngine(AOwner);
		}

		/// <summary>
		/// Combines the fuzzy slots of two facts of the same fuzzy template, slot by slot, using
		/// the operation that matches FuzzyInferenceMethod; Union picks FuzzyUnion, otherwise
		/// FuzzyIntersection.
		/// </summary>
		protected internal virtual void FuzzyOperation([System.Runtime.InteropServices.In] SolriRio.AI.Inference.IFact Fact1, [System.Runtime.InteropServices.In] SolriRio.AI.Inference.IFact Fact2, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool Union)
		{
			SolriRio.AI.FuzzyLogic.TFuzzyOperation CompOper = default(SolriRio.AI.FuzzyLogic.TFuzzyOperation);
			string key = null;
			SolriRio.Common.IStringIterator it = default(SolriRio.Common.IStringIterator);

			// Templates are compared by reference, so two distinct template objects with the same
			// name still fail here.
			if (Fact1.Template != Fact2.Template)
			{
				throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SInvalidFuzzyUnionTemplate), new System.Object[]{Fact1.Template.TemplateName, Fact2.Template.TemplateName});
			}

			// Throws when the template is not fuzzy.
			if (((Convert.ToBoolean((Fact1.Template.Fuzzy) ? 0 : 1))))
			{
				throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotFuzzyFact));
			}

			// Maps the inference method to a fuzzy operation: min-max to Zadeh, product to
			// product, additive to sum, mean to mean, bounded sum to bounded sum.
			switch ((FuzzyInferenceMethod))
			{
				case SolriRio.AI.FuzzyLogic.TFuzzyInferenceMethod.fimMinMax:

				CompOper = SolriRio.AI.FuzzyLogic.TFuzzyOperation.foZadeh;

				break;
				case SolriRio.AI.FuzzyLogic.TFuzzyInferenceMethod.fimProduct:

				CompOper = SolriRio.AI.FuzzyLogic.TFuzzyOperation.foProduct;

				break;
				case SolriRio.AI.FuzzyLogic.TFuzzyInferenceMethod.fimAdditive:

				CompOper = SolriRio.AI.FuzzyLogic.TFuzzyOperation.foSum;

				break;
				case SolriRio.AI.FuzzyLogic.TFuzzyInferenceMethod.fimMean:

				CompOper = SolriRio.AI.FuzzyLogic.TFuzzyOperation.foMean;

				break;
				case SolriRio.AI.FuzzyLogic.TFuzzyInferenceMethod.fimBoundedSum:

				CompOper = SolriRio.AI.FuzzyLogic.TFuzzyOperation.foBoundedSum;

				break;
				default:

				// Any other method value falls back to the Zadeh operation, the same as min-max.
				CompOper = SolriRio.AI.FuzzyLogic.TFuzzyOperation.foZadeh;

				break;
			}

			// Iterates Fact1's slot names only; since both facts share one template, the same keys
			// are read from Fact2.
			it = Fact1.SlotNames;
			while (it.HasMoreElements())
			{
				key = it.NextElement();
				// Slots whose template slot is not fuzzy are left alone.
				if (Fact1.Template[key].Fuzzy)
				{
					if (Union)
					{
						FuzzyUnion(Fact1[key], Fact2[key], CompOper);
					}
					else
					{
						FuzzyIntersection(Fact1[key], Fact2[key], CompOper);
					}
				}
			}
		}

		/// <summary>
		/// True when any argument of the call depends on the template; it stops at the first match
		/// and gives false for a call with no arguments.
		/// </summary>
		protected internal bool IsDependent([System.Runtime.InteropServices.In] SolriRio.AI.Inference.IFunCall FunCall, [System.Runtime.InteropServices.In] SolriRio.AI.Inference.IFactTemplate Template)
		{
			int i = 0;
			bool result = false;

			for (int stop = checked(FunCall.ArgumentCount - 1); i <= stop; i += 1)
			{
				if (IsDependent(FunCall[i], Template))
				{
					result = true;
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Walks a value recursively: function calls through their arguments, lists through their
		/// elements, facts by template identity; any other value type gives false.
		/// </summary>
		protected internal bool IsDependent([System.Runtime.InteropServices.In] SolriRio.AI.Inference.IIEValue Value, [System.Runtime.InteropServices.In] SolriRio.AI.Inference.IFactTemplate Template)
		{
			int i = 0;
			bool result = false;

			switch ((Value.DType))
			{
				case SolriRio.AI.Inference.TIEType.dtFunCall:

				result = IsDependent(Value.AsFunCall, Template);

				break;
				case SolriRio.AI.Inference.TIEType.dtFact:

				// A null fact counts as independent; otherwise the fact's template must be the
				// very same object.
				result = Convert.ToBoolean(Convert.ToInt32(((Value.AsFact != null) && (Value.AsFact.Template == Template))));

				break;
				case SolriRio.AI.Inference.TIEType.dtList:

				for (int stop = checked(Value.AsList.ValueCount - 1); i <= stop; i += 1)
				{
					if (IsDependent(Value.AsList[i], Template))
					{
						result = true;
						break;
					}
				}

				break;
			}

			return result;
		}

		/// <summary>
		/// A rule depends on the template if any pattern matches it directly by reference, or,
		/// failing that, if any action refers to it through the value overloads.
		/// </summary>
		protected internal bool IsDependent([System.Runtime.InteropServices.In] SolriRio.AI.Inference.TRule Rule, [System.Runtime.InteropServices.In] SolriRio.AI.Inference.IFactTemplate Template)
		{
			bool result = false;
			int i = 0;

			for (int stop = checked(Rule.Patterns.Count - 1); i <= stop; i += 1)
			{
				if (Rule.Patterns[i].FactTemplate == Template)
				{
					result = true;
					break;
				}
			}

			// Actions are only scanned when no pattern matched.
			if (!result)
			{
				i = 0;
				for (int stop = checked(((SolriRio.Common.TIFixedList) Rule.Actions).Count - 1); i <= stop; i += 1)
				{
					if (IsDependent(Rule.Actions[i], Template))
					{
						result = true;
						break;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Builds a parser from ParserType for this engine and Stream, then copies the engine's
		/// error handling and maximum error count onto it.
		/// </summary>
		protected internal virtual SolriRio.AI.Inference.TIEParser NewParser([System.Runtime.InteropServices.In] Borland.Vcl.TStream Stream)
		{
			SolriRio.AI.Inference.TIEParser result = ((ParserType.__n44d8890f883820620ec58307(this, Stream) as SolriRio.AI.Inference.TIEParser));
			result.ErrorHandling = ParserErrorHandling;
			result.MaxErrors = ParserMaxErrors;

			return result;
		}

		/// <summary>
		/// Builds a tokenizer stream from TokenizerType over Stream; a CLIPS stream also gets this
		/// engine as its owner.
		/// </summary>
		protected internal virtual Borland.Vcl.TStream NewTokenizer([System.Runtime.InteropServices.In] Borland.Vcl.TStream Stream)
		{
			Borland.Vcl.TStream result = ((TokenizerType.__n44d8890f883820620ec58307(Stream) as SolriRio.Common.TGTextStream));
			if (result is SolriRio.AI.Inference.TIEClipsStream)
			{
				(((result as SolriRio.AI.Inference.TIEClipsStream))).Owner = this;
			}

			return result;
		}

		/// <summary>
		/// Runs the base component notification, then on removal takes a freed rule out of Rules by
		/// name or a freed fact set out of FactSets.
		/// </summary>
		protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			Borland.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
			if (Operation == Borland.Vcl.TOperation.opRemove)
			{
				// Each collection is checked for null first, so a notification that arrives when
				// it is not set does nothing.
				if ((Rules != null) && (AComponent is SolriRio.AI.Inference.TRule))
				{
					Rules.Remove(((AComponent as SolriRio.AI.Inference.TRule)).RuleName, (AComponent as SolriRio.AI.Inference.TRule));
				}
				else if ((FactSets != null) && (AComponent is SolriRio.AI.Inference.TFactSet))
				{
					FactSets.Remove((AComponent as SolriRio.AI.Inference.TFactSet));
				}
			}
		}

		/// <summary>
		/// Deletes every fact template that reports the defined type through ContainsType, by
		/// template name.
		/// </summary>
		protected internal virtual void RemoveDependencies([System.Runtime.InteropServices.In] SolriRio.AI.Inference.IIEDefinedType DefinedType)
		{
			// Walks backwards so deleting an entry does not shift the indices still to be visited.
			for (int i = checked(FactTemplates.Count - 1); i >= 0; i -= 1)
			{
				if (FactTemplates[i].ContainsType(DefinedType) != null)
				{
					FactTemplates.Remove(FactTemplates[i].TemplateName);
				}
			}
		}

		/// <summary>
		/// Deletes everything tied to a template: pending assertions and retractions, asserted
		/// facts, fact set entries and rules with a pattern on it.
		/// </summary>
		protected internal virtual void RemoveDependencies([System.Runtime.InteropServices.In] SolriRio.AI.Inference.IFactTemplate Template)
		{
			// Each list is walked from the end so Delete does not skip the entry that slides into
			// the freed index.
			for (int i = checked(FactsPendingAssertions.Count - 1); i >= 0; i -= 1)
			{
				if (this[i].Template == Template)
				{
					FactsPendingAssertions.Delete(i);
				}
			}


			for (int i = checked(FactsPendingRetractions.Count - 1); i >= 0; i -= 1)
			{
				if (get_FactPendingRetraction(i).Template == Template)
				{
					FactsPendingRetractions.Delete(i);
				}
			}


			for (int i = checked(Facts.Count - 1); i >= 0; i -= 1)
			{
				if (Facts[i].Template == Template)
				{
					Facts.Delete(i);
				}
			}


			// Fact set entries are set to null rather than deleted, so each set keeps its size and
			// indices.
			for (int stop = checked(FactSets.Count - 1), i = 0; i <= stop; i += 1)
			{
				for (int j = 0, stop2 = checked(FactSets[i].Facts.Count - 1); j <= stop2; j += 1)
				{
					if (FactSets[i][j] != null && FactSets[i][j].Template == Template)
					{
						FactSets[i][j] = null;
					}
				}
			}

			// Rules are tested only through their patterns here; actions that mention the template
			// do not cause removal.
			Rules.Reset();

			bool oHT = FUpdatingHT;
			FUpdatingHT = false;
			Borland.Vcl.TStringList FilterRules = new Borland.Vcl.TStringList();

			try
			{
				while (!Rules.EOT)
				{
					string rn = Rules.Next();

					// Matching rule names are collected during the walk and removed after it, so
					// the table is not changed while Reset/Next is iterating it. FUpdatingHT is
					// forced false for the whole loop and restored in the finally block, even if a
					// removal throws.
					for (int stop = checked(Rules.get_Item(rn).Patterns.Count - 1), i = 0; i <= stop; i += 1)
					{
						if (Rules.get_Item(rn).Patterns[i].FactTemplate == Template)
						{
							FilterRules.Add(rn);
							break;
						}
					}
				}

				for (int stop = checked(FilterRules.Count - 1), i = 0; i <= stop; i += 1)
				{
					Rules.Remove(FilterRules.get_Strings(i));
				}
			}
			finally
			{
				FUpdatingHT = oHT;
				FilterRules.Free();
			}
		}

		/// <summary>
		/// Empties the pending lists, the Rete network, the facts and the rules, skipping any that
		/// are null.
		/// </summary>
		protected internal virtual void RemoveDependencies()
		{
			if (FFactsPendingAssertions != null)
			{
				FFactsPendingAssertions.Clear();
			}

			if (FFactsPendingRetractions != null)
			{
				FFactsPendingRetractions.Clear();
			}

			if (Rete != null)
			{
				Rete.Clear();
			}

			if (Facts != null)
			{
				Facts.Clear();
			}

			if (Rules != null)
			{
				Rules.Clear();
			}
		}

		/// <summary>
		/// If the name changes, all dependents of the old template are deleted; if it is the same,
		/// dependent facts and rules are collected as text and re-parsed once the old ones are
		/// gone.
		/// </summary>
		protected internal virtual void ReplaceTemplate([System.Runtime.InteropServices.In] SolriRio.AI.Inference.IFactTemplate OldTemplate, [System.Runtime.InteropServices.In] SolriRio.AI.Inference.IFactTemplate NewTemplate)
		{
			if (string.CompareOrdinal(OldTemplate.TemplateName, NewTemplate.TemplateName) != 0)
			{
				RemoveDependencies(OldTemplate);
			}
			else
			{
				// Each entry holds a construct's text; facts also carry the old fact object, which
				// UpdateDependencies uses to tell facts from rules.
				SolriRio.Common.TIStringList FilterFacts = new SolriRio.Common.TIStringList();

				try
				{
					for (int i = checked(FactsPendingAssertions.Count - 1); i >= 0; i -= 1)
					{
						if (this[i].Template == OldTemplate)
						{
							FactsPendingAssertions.Delete(i);
						}
					}


					for (int i = checked(FactsPendingRetractions.Count - 1); i >= 0; i -= 1)
					{
						if (get_FactPendingRetraction(i).Template == OldTemplate)
						{
							FactsPendingRetractions.Delete(i);
						}
					}


					// Facts are collected from the end of the list, so they are re-parsed in
					// reverse order of their position in Facts; rules come after all facts.
					for (int i = checked(Facts.Count - 1); i >= 0; i -= 1)
					{
						if (Facts[i].Template == OldTemplate)
						{
							// Add returns the new index, and the indexer stores the old fact as
							// that entry's object.
							FilterFacts[FilterFacts.Add(Facts[i].ToString())] = Facts[i];
							Facts.Delete(i);
						}
					}


					for (int stop = checked(FactSets.Count - 1), i = 0; i <= stop; i += 1)
					{
						for (int j = 0, stop2 = checked(FactSets[i].Facts.Count - 1); j <= stop2; j += 1)
						{
							if (FactSets[i][j] != null && FactSets[i][j].Template == OldTemplate)
							{
								FactSets[i][j] = null;
							}
						}
					}

					bool oHT = FUpdatingHT;
					FUpdatingHT = false;
					try
					{
						// Unlike RemoveDependencies, this uses IsDependent, so a rule that only
						// mentions the template in an action is also rebuilt.
						if (Rules.Count > 0)
						{
							Rules.Reset();

							Borland.Vcl.TStringList FilterRules = new Borland.Vcl.TStringList();
							try
							{
								while (!Rules.EOT)
								{
									string rn = Rules.Next();
									if (IsDependent(Rules.get_Item(rn), OldTemplate))
									{
										// Rule text is added without an object, which
										// UpdateDependencies treats as a construct to Parse.
										FilterFacts.Add(Rules.get_Item(rn).ToString());
										FilterRules.Add(rn);
									}
								}


								for (int stop = checked(FilterRules.Count - 1), i = 0; i <= stop; i += 1)
								{
									Rules.Remove(FilterRules.get_Strings(i));
								}
							}
							finally
							{
								FilterRules.Free();
							}
						}
					}
					finally
					{
						FUpdatingHT = oHT;
					}

					// Runs after every dependent has been removed from the engine, so the
					// re-parsed text is built against the replacement template.
					UpdateDependencies(FilterFacts);
				}
				finally
				{
					FilterFacts.Free();
				}
			}
		}

		/// <summary>
		/// A renamed type deletes the templates that use it; a type kept under the same name is
		/// swapped into clones of those templates, which then replace the originals by name.
		/// </summary>
		protected internal virtual void ReplaceDefinedType([System.Runtime.InteropServices.In] SolriRio.AI.Inference.IIEDefinedType OldType, [System.Runtime.InteropServices.In] SolriRio.AI.Inference.IIEDefinedType NewType)
		{
			if (string.CompareOrdinal(OldType.Name, NewType.Name) != 0)
			{
				RemoveDependencies(OldType);
			}
			else
			{
				SolriRio.AI.Inference.TFactTemplates templates = null;
				try
				{
					// Clones are gathered in a separate list and only written back after the loop,
					// so FactTemplates is not changed while it is being indexed.
					for (int i = checked(FactTemplates.Count - 1); i >= 0; i -= 1)
					{
						if (FactTemplates[i].ContainsType(OldType) != null)
						{
							SolriRio.AI.Inference.IFactTemplate newTemp = (((SolriRio.AI.Inference.IFactTemplate) FactTemplates[i].Clone(this)));

							SolriRio.Common.IInterfaceIterator it1 = newTemp.Slots;

							while (it1.HasMoreElements())
							{
								SolriRio.AI.Inference.IFactSlot fs = (SolriRio.AI.Inference.IFactSlot) it1.NextElement();

								// Only slots whose extended type is the old type object are
								// changed.
								if (fs.ExtendedTypeInfo == OldType)
								{
									fs.ExtendedTypeInfo = NewType;

									// Shifts the IEReparseTypes mask right by the default value's
									// DType and tests the lowest bit, so only types whose bit is
									// set have their default re-parsed with the new type.
									if (Convert.ToBoolean((((uint)SolriRio.AI.Inference.Units.IEConsts.IEReparseTypes >> (( int) (fs.SlotDefault.DType))) & 1)))
									{
										fs.SlotDefault = ParseValue(fs.SlotDefault.ToString, fs);
									}
								}
							}
							if (templates == null)
							{
								templates = new SolriRio.AI.Inference.TFactTemplates(null);
							}

							templates.Add(newTemp);
						}
					}

					// Each clone replaces the template with the same name through set_Item.
					if (templates != null)
					{
						for (int stop = checked(templates.Count - 1), i = 0; i <= stop; i += 1)
						{
							SolriRio.AI.Inference.IFactTemplate newTemp = templates[i];
							FactTemplates.set_Item(newTemp.TemplateName, newTemp);
						}
					}
				}
				finally
				{
					if (templates != null)
					{
						templates.Free();
					}
				}
			}
		}

		/// <summary>
		/// Binds a global variable; a function call value is first executed in a context pushed
		/// from the global context, and its result is bound instead of the call.
		/// </summary>
		protected internal void ResetGlobalVariable([System.Runtime.InteropServices.In] string VarName, SolriRio.AI.Inference.IIEValue Value)
		{
			SolriRio.AI.Inference.TIEContext resetContext = null;

			if (Value.DType == SolriRio.AI.Inference.TIEType.dtFunCall)
			{
				resetContext = GlobalContext.Push();
				try
				{
					// Pop runs only when Execute returns normally; Free runs either way.
					Value = Value.AsFunCall.Execute(resetContext);
					resetContext.Pop();
				}
				finally
				{
					resetContext.Free();
				}
			}

			GlobalContext.AddGlobalBinding(VarName, Value);
		}

		/// <summary>
		/// Returns the agenda index where an activation with this salience goes, or -1 to append at
		/// the end; an empty agenda or a strategy other than depth-first or breadth-first also
		/// gives -1.
		/// </summary>
		protected internal virtual int SearchSalience(int ASalience)
		{
			int iMid = 0 , L = 0, U = 0;

			int result = -1;

			if (Agenda.Count != 0)
			{
				switch ((Strategy))
				{
					case SolriRio.AI.Inference.TSearchStrategy.ssDepthFirst:

					if (ASalience >= Agenda[0].Rule.Salience)
					{
						result = 0;
					}
					else if (ASalience < Agenda[checked(Agenda.Count - 1)].Rule.Salience)
					{
						result = -1;
					}
					else
					{
						int mid = 0;
						int val = 0;

						L = 0;
						U = checked(Agenda.Count - 1);

						// Depth-first search: the agenda is in descending salience order. A new
						// activation goes before all existing ones with equal salience. For
						// example, saliences [10,5,5,0] with 5 give index 1, and 20 gives 0. A
						// result of -1 means "after everything".
						for (iMid = checked(L + U) >> 1; L <= U; iMid = checked(L + U) >> 1)
						{
							mid = Agenda[iMid].Rule.Salience;

							val = ASalience;
							if (val >= mid)
								U = checked(iMid - 1);
							else
								L = checked(iMid + 1);
						}
						// The loop ends with U one below the insertion point, so U + 1 is the
						// first index whose salience is not above ASalience.
						result = checked(U + 1);
					}
					break;
					case SolriRio.AI.Inference.TSearchStrategy.ssBreadthFirst:
					// Breadth-first search: an activation whose salience is equal to or below the
					// last entry returns -1, meaning it goes at the end, behind existing peers. A
					// salience strictly above the first entry returns 0. In between, the same
					// descending binary search gives the first index whose salience is below
					// ASalience, behind all its peers.
					if (ASalience <= Agenda[checked(Agenda.Count - 1)].Rule.Salience)
					{
						result = -1;
					}
					else if (ASalience > Agenda[0].Rule.Salience)
					{
						result = 0;
					}
					else
					{
						int mid = 0;
						int val = 0;

						L = 0;
						U = checked(Agenda.Count - 1);

						// For example, saliences [10,5,5,0] with 5: the search sets L to 2 then 3,
						// then U to 2, and the result 3 places it after both fives.
						for (iMid = checked(L + U) / 2; L <= U; iMid = checked(L + U) / 2)
						{
							mid = Agenda[iMid].Rule.Salience;

							val = ASalience;
							if (val > mid)
								U = checked(iMid - 1);
							else
								L = checked(iMid + 1);
						}
						result = checked(U + 1);
					}
					break;
				}
			}
			return result;
		}

		protected internal virtual void SetActivation(int Index, [System.Runtime.InteropServices.In] SolriRio.AI.Inference.TActivation Value)
		{
			Agenda[Index] = Value;
		}

		/// <summary>
		/// Changing the strategy rebuilds the agenda: it is copied to a temporary agenda, the new
		/// strategy is stored, and the copy is written back through the Agenda property so that
		/// assignment runs under the new strategy.
		/// </summary>
		protected internal virtual void SetStrategy([System.Runtime.InteropServices.In] SolriRio.AI.Inference.TSearchStrategy Value)
		{
			if (Value != Strategy)
			{
				SolriRio.AI.Inference.TIEAgenda SaveAgenda = null;
				bool savedFD = false;

				// FreeData is switched off on the live agenda for the swap and restored in the
				// finally block, even if the copy fails.
				savedFD = Agenda.FreeData;
				SaveAgenda = new SolriRio.AI.Inference.TIEAgenda(null);
				try
				{
					Agenda.FreeData = false;
					SaveAgenda.Assign(Agenda);
					FStrategy = Value;
					Agenda = SaveAgenda;
				}
				finally
				{
					Agenda.FreeData = savedFD;
					if (SaveAgenda != null)
					{
						SaveAgenda.Free();
					}
				}
			}
		}

		protected internal void SetUpdatingHT([System.Runtime.InteropServices.In] bool Value)
		{
			FUpdatingHT = Value;
		}

		/// <summary>
		/// Re-parses saved construct texts; entries carrying a fact are re-parsed as facts and
		/// handed to UpdateDependentFact, all others go to Parse.
		/// </summary>
		protected internal virtual void UpdateDependencies([System.Runtime.InteropServices.In] SolriRio.Common.TIStringList Dependencies)
		{
			TErrorHandling oldEH = Parser.ErrorHandling;
			// Immediate raising makes a bad construct throw at once, so the catch below skips just
			// that entry; the old setting is restored in the finally block.
			Parser.ErrorHandling = TErrorHandling.ehRaiseImmediate;

			try
			{
				for (int stop = checked(Dependencies.Count - 1), i = 0; i <= stop; i += 1)
				{
					try
					{
						if (Dependencies[i] != null)
						{
							if ((Dependencies[i] as SolriRio.AI.Inference.IFact) != null)
							{
								SolriRio.AI.Inference.IFact newFact = ParseFact(Dependencies.get_Strings(i));
								SolriRio.AI.Inference.IFact oldFact = ((Dependencies[i] as SolriRio.AI.Inference.IFact));
								UpdateDependentFact(oldFact, newFact);
							}
							else
							{
								Parse(Dependencies.get_Strings(i), true);
							}
						}
						else
						{
							Parse(Dependencies.get_Strings(i), true);
						}
					}
					catch (System.Exception)
					{
						// a dependency that no longer parses is dropped
					}
				}
			}
			finally
			{
				Parser.ErrorHandling = oldEH;
			}
		}

		/// <summary>
		/// Asserts the re-parsed fact with false as the second argument; it is virtual so a
		/// subclass can act on the old and new fact together.
		/// </summary>
		protected internal virtual void UpdateDependentFact([System.Runtime.InteropServices.In] SolriRio.AI.Inference.IFact OldFact, [System.Runtime.InteropServices.In] SolriRio.AI.Inference.IFact NewFact)
		{
			Assert(NewFact, false);
		}

		/// <summary>
		/// Read-only view of FUpdatingHT; writes go through SetUpdatingHT.
		/// </summary>
		protected internal bool UpdatingHT
		{
			get {
				return FUpdatingHT;
			}
		}

		protected internal bool ModifyingFact
		{
			get {
				return FModifyingFact;
			}
			set {
				FModifyingFact = value;
			}
		}

		protected internal Borland.Vcl.TInterfaceList FactsPendingAssertions
		{
			get {
				return FFactsPendingAssertions;
			}
		}

		protected internal Borland.Vcl.TInterfaceList FactsPendingRetractions
		{
			get {
				return FFactsPendingRetractions;
			}
		}

		/// <summary>
		/// Indexer named FactPendingAssertion, reading the queued assertions by position;
		/// get_FactPendingRetraction is the matching accessor for retractions.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("FactPendingAssertion")]
		protected internal SolriRio.AI.Inference.IFact this[int Index]
		{
			get {
				return GetFactPendingAssertions(Index);
			}
		}

		protected internal SolriRio.AI.Inference.IFact get_FactPendingRetraction(int Index)
		{
			return GetFactPendingRetractions(Index);
		}

		/// <summary>
		/// Copies another engine after clearing this one; any other source goes to the standard
		/// persistent Assign.
		/// </summary>
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			if (Source is SolriRio.AI.Inference.TInferenceEngine)
			{
				Clear();
				ParserType = (((Source as SolriRio.AI.Inference.TInferenceEngine))).ParserType;
				TokenizerType = (((Source as SolriRio.AI.Inference.TInferenceEngine))).TokenizerType;
				Parser.Assign((((Source as SolriRio.AI.Inference.TInferenceEngine))).Parser);

				// Type checks are off while the parts are copied, since they arrive in stages, and
				// the source's setting is restored in the finally block even when a copy fails.
				TypeChecks = (SolriRio.AI.Inference.TTypeChecks)0;

				try
				{
					FEvalSalience = (((Source as SolriRio.AI.Inference.TInferenceEngine))).FEvalSalience;

					FStrategy = (((Source as SolriRio.AI.Inference.TInferenceEngine))).FStrategy;
					FactDuplication = (((Source as SolriRio.AI.Inference.TInferenceEngine))).FactDuplication;

					DuplicateConstructs = (((Source as SolriRio.AI.Inference.TInferenceEngine))).DuplicateConstructs;
					ParserMaxErrors = (((Source as SolriRio.AI.Inference.TInferenceEngine))).ParserMaxErrors;
					ParserErrorHandling = (((Source as SolriRio.AI.Inference.TInferenceEngine))).ParserErrorHandling;
					FWatch = (((Source as SolriRio.AI.Inference.TInferenceEngine))).FWatch;
					FInitialFactPattern.Assign((((Source as SolriRio.AI.Inference.TInferenceEngine))).InitialFactPattern);
					FNullFact = (((Source as SolriRio.AI.Inference.TInferenceEngine))).NullFact;
					FResetGlobals = (((Source as SolriRio.AI.Inference.TInferenceEngine))).ResetGlobals;

					// The template count taken before copying user functions lets the next line
					// see whether that copy added templates.
					int prevTemplatesCount = FactTemplates.Count;

					// True when copying user functions reports failure or changes the template
					// count; interpreted functions are then copied again after templates and
					// defined types exist.
					bool noInterpretedFunctions = !FUserFunctions.Assign((((Source as SolriRio.AI.Inference.TInferenceEngine))).UserFunctions, true) || (prevTemplatesCount != FactTemplates.Count);

					FFuzzyAutoTerms = (((Source as SolriRio.AI.Inference.TInferenceEngine))).FuzzyAutoTerms;

					FFuzzyEqualsThreshold = (((Source as SolriRio.AI.Inference.TInferenceEngine))).FuzzyEqualsThreshold;
					FFuzzyCorrelationMethod = (((Source as SolriRio.AI.Inference.TInferenceEngine))).FuzzyCorrelationMethod;
					FFuzzyInferenceMethod = (((Source as SolriRio.AI.Inference.TInferenceEngine))).FuzzyInferenceMethod;
					MinActivationStrength = (((Source as SolriRio.AI.Inference.TInferenceEngine))).MinActivationStrength;

					FDefinedTypes.Assign((((Source as SolriRio.AI.Inference.TInferenceEngine))).DefinedTypes);
					FFactTemplates.Assign((((Source as SolriRio.AI.Inference.TInferenceEngine))).FFactTemplates);
					// Only interpreted functions from the source are collected and assigned, with
					// false as the second argument.
					if (noInterpretedFunctions)
					{
						SolriRio.Common.TIList interpretedFunctions = new SolriRio.Common.TIList();
						try
						{
							SolriRio.Common.IInterfaceIterator it = ((Source as SolriRio.AI.Inference.TInferenceEngine))
								.UserFunctions.Elements();
							while (it.HasMoreElements())
							{
								SolriRio.AI.Inference.IInterpretedFunction iFun = (it.NextElement() as SolriRio.AI.Inference.IInterpretedFunction);
								if (iFun != null)
								{
									interpretedFunctions.Add(iFun);
								}
							}
							UserFunctions.AssignInterpretedFunctions(interpretedFunctions, false);
						}
						finally
						{
							interpretedFunctions.Free();
						}
					}


					// Globals, fact sets, facts and rules are copied last, after the types and
					// templates they may refer to.
					FGlobalVariables.Assign((((Source as SolriRio.AI.Inference.TInferenceEngine))).GlobalVariables);

					FFactSets.Assign((((Source as SolriRio.AI.Inference.TInferenceEngine))).FactSets);
					FFacts.Assign((((Source as SolriRio.AI.Inference.TInferenceEngine))).FFacts);

					FRules.Assign((((Source as SolriRio.AI.Inference.TInferenceEngine))).FRules);
				}
				finally
				{
					TypeChecks = (((Source as SolriRio.AI.Inference.TInferenceEngine))).TypeChecks;
				}
			}
			else
			{
				Borland.Vcl.TPersistentHelper.Assign(this, Source);
			}
		}

		/// <summary>
		/// Sets parser defaults, creates every collection, builds the initial fact pattern and the
		/// null fact from their own templates, and selects nine function packages and static type
		/// checks.
		/// </summary>
		public TInferenceEngine(System.ComponentModel.Component AOwner)
		{
			Borland.Vcl.TComponentHelper.Create(this, AOwner);

			// A parser built by NewParser stops after 10 errors unless ParserMaxErrors is changed.
			FParserMaxErrors = 10;
			ParserType = (SolriRio.AI.Inference.TIEClipsParser.Meta.Instance);
			TokenizerType = (SolriRio.AI.Inference.TIEClipsStream.Meta.Instance);

			FVersion = 2.1f;
			FIOStreams = (TIOStreams) CreateIEObject(SolriRio.AI.Inference.TIEObjectType.otIOStreams);
			FFuzzyEqualsThreshold = 0.01f;
			FResetGlobals = true;
			FGlobalVariables = (SolriRio.AI.Inference.TGlobalVariables) CreateIEObject(SolriRio.AI.Inference.TIEObjectType.otGlobalVariables);
			FFuzzyAutoTerms = true;
			FDefinedTypes = ((TIEDefinedTypes) CreateIEObject(TIEObjectType.otDefinedTypes));
			FAgenda = ((TIEAgenda) CreateIEObject(TIEObjectType.otAgenda));
			FFactTemplates = ((TFactTemplates) CreateIEObject(TIEObjectType.otFactTemplates));
			FFacts = ((TFacts) CreateIEObject(TIEObjectType.otFacts));
			FFactsPendingAssertions = new Borland.Vcl.TInterfaceList();
			FFactsPendingRetractions = new Borland.Vcl.TInterfaceList();
			// The initial fact pattern has no owner, is named by SInitialFactPattern and uses a
			// template of the same name.
			FInitialFactPattern = new SolriRio.AI.Inference.TIEPattern(null,
				SolriRio.AI.Inference.Units.IEConsts.SInitialFactPattern,
				CreateFactTemplate(SolriRio.AI.Inference.Units.IEConsts.SInitialFactPattern), 0);
			FNullFact = new SolriRio.AI.Inference.TFact(CreateFactTemplate(SolriRio.AI.Inference.Units.IEConsts.SNullFact));
			FFactSets = (SolriRio.AI.Inference.TFactSets) CreateIEObject(SolriRio.AI.Inference.TIEObjectType.otFactSets);
			FRete = ((TReteNetwork) CreateIEObject(TIEObjectType.otReteNetwork));
			FRules = ((TRules) CreateIEObject(TIEObjectType.otRules));
			FStorage = (TEngineVariables) CreateIEObject(TIEObjectType.otEngineVariables);
			FUserFunctions = (SolriRio.AI.Inference.TUserFunctions) CreateIEObject(SolriRio.AI.Inference.TIEObjectType.otUserFunctions);
			FGlobalContext = new SolriRio.AI.Inference.TIEContext(null, this);
			FPackages = (SolriRio.AI.Inference.TFunctionPackages.pStandard |
				TFunctionPackages.pPredicate | TFunctionPackages.pMath |
				TFunctionPackages.pMiscellaneous | TFunctionPackages.pString |
				TFunctionPackages.pObject | TFunctionPackages.pTrigonometry |
				TFunctionPackages.pBusiness | TFunctionPackages.pFuzzyLogic);
			FTypeChecks = (TTypeChecks.tcStatic);

			// Packages load only after the global context and user functions exist; the initial
			// fact is asserted last, once facts and the Rete network are ready.
			AddDefaultPackages();
			Assert(SolriRio.AI.Inference.Units.IEConsts.SInitialFact);
		}

		/// <summary>
		/// Runs once, guarded by Disposed_: event handlers are detached, the engine is cleared,
		/// then streams and collections are freed and their fields set to null.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// Handlers are removed before Clear and the frees, so none set through these
				// setters is called during teardown.
				set_OnAddDefaultPackages(null);
				set_OnAddActivation(null);
				set_OnAddDefinedType(null);
				set_OnAddRule(null);
				set_OnAddUserFunction(null);
				set_OnAssertion(null);
				set_OnClear(null);
				set_OnClearDefinedTypes(null);
				set_OnClearFactTemplates(null);
				set_OnClearRules(null);
				set_OnClearFacts(null);
				set_OnEndInference(null);
				set_OnFuzzyCorrelation(null);
				set_OnFuzzyInference(null);
				set_OnStartInference(null);
				set_OnNewFactTemplate(null);
				set_OnParse(null);
				set_OnParseDefinedType(null);
				set_OnParseFact(null);
				set_OnParseFactSet(null);
				set_OnParseFactTemplate(null);
				set_OnParseFunction(null);
				set_OnParseFunCall(null);
				set_OnParseFuzzySet(null);
				set_OnParseFuzzyVariable(null);
				set_OnParseSingletons(null);
				set_OnParseVariable(null);
				set_OnParsePattern(null);
				set_OnParseRule(null);
				set_OnPrintOut(null);
				set_OnReadLine(null);
				set_OnReadToken(null);
				set_OnRemoveActivation(null);
				set_OnRemoveDefinedType(null);
				set_OnRemoveRule(null);
				set_OnRemoveFactTemplate(null);
				set_OnRemoveUserFunction(null);
				set_OnRetraction(null);
				set_OnRuleFired(null);
				set_OnReset(null);

				Clear();
				FInputStream?.Free();
				FOutputStream?.Free();
				FRules.Free();
				FRules = null;

				FGlobalVariables.Free();
				FGlobalVariables = null;
				FFactTemplates.Free();
				FFactTemplates = null;
				FDefinedTypes.Free();
				FDefinedTypes = null;
				FUserFunctions.Free();
				FUserFunctions = null;
				FInitialFactPattern.Free();
				FInitialFactPattern = null;


				// The null fact is only dereferenced, not freed.
				FNullFact = null;
				FAgenda.Free();
				FAgenda = null;
				FFactSets.Free();
				FFactSets = null;
				FFacts.Free();
				FFacts = null;
				FFactsPendingAssertions.Free();
				FFactsPendingAssertions = null;
				FFactsPendingRetractions.Free();
				FFactsPendingRetractions = null;
				FRete.Free();
				FRete = null;
				FGlobalContext.Free();
				FGlobalContext = null;
				FStorage.Free();
				FStorage = null;
				// The parser's stream is freed before the parser itself.
				FParser.Stream?.Free();
				FParser.Stream = null;
				FParser.Free();
				FParser = null;
				FIOStreams.Free();
				FIOStreams = null;
				FCriticalSection?.Free();
				FCriticalSection = null;
				base.Dispose();

				// Set after the base dispose, so a second call does nothing.
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Re-keys a template from OldName to NewName; an empty or unknown OldName leaves
		/// everything unchanged.
		/// </summary>
		public virtual void ChangeFactTemplateName([System.Runtime.InteropServices.In] string OldName, [System.Runtime.InteropServices.In] string NewName)
		{
			if ((!string.IsNullOrEmpty(OldName)) && (FactTemplates.ContainsKey(OldName)))
			{
				// FUpdatingHT is true while the entry is removed and put back, and the finally
				// block sets it to false even if either step throws.
				FUpdatingHT = true;

				try
				{
					SolriRio.AI.Inference.IFactTemplate template = FactTemplates.Remove(OldName);
					FactTemplates.Put(NewName, template);
				}
				finally
				{
					FUpdatingHT = false;
				}
			}
		}
	}

}
