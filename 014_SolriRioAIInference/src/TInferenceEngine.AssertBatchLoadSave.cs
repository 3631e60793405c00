/*
 * Implements the engine's fact assertion and retraction hooks, agenda bookkeeping, the
 * user-function registry, rule renaming, fuzzy combination of slot values, and stream and file I/O
 * for rules, templates, facts and defined types. Facts enter through Assert, which gives them an
 * ID, stores them in FFacts and pushes an add token into Rete. Matches are put on Agenda by
 * AddActivation and taken off by RuleFired through RemoveActivation. Each stream Load* method
 * swaps Parser.Stream for a new tokenizer, then frees it and restores the previous stream in a
 * finally block. Each file overload of Load*, Save* and Batch opens a TFileStream, delegates to
 * the stream overload and frees the file. Clear empties the engine, then recreates the
 * initial-fact pattern and null fact unless the component is being destroyed.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.AI.FuzzyLogic;
using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Units;
using SolriRio.Common;
using SolriRio.Common.Units;

namespace SolriRio.AI.Inference
{
    public partial class TInferenceEngine : System.ComponentModel.Component, IReasoner, IFuzzyParser, ISingletonsParser, IDisposable, Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
    {
		 
		/// <summary>
		/// Re-registers a rule with Rete only when the rule table holds this exact instance under
		/// its name. A different object with the same name, an unknown name or a nil Rete leaves
		/// the network untouched. Removing and then re-adding gives Rete the rule's current
		/// definition.
		/// </summary>
		public virtual void RuleChange(TRule Rule)
		{
			TRule _RuleInHT = default(TRule);
			bool _RuleContained;
			_RuleContained = Rules.ContainsKey(Rule.RuleName, ref _RuleInHT);
			if ((Rete != null) && _RuleContained && _RuleInHT == Rule)
			{
				Rete.RemoveRule(Rule);
				Rete.AddRule(Rule);
			}
		}
		public virtual TStream NewTokenizer(string FileName, ushort Mode)
		{
			// Because of the as cast, the result is null when the created stream is not a
			// TGTextStream. TIEClipsStream instances get this engine as their Owner.
			TStream Result = TokenizerType.__n44d8890f883820620ec58307(FileName, Mode) as TGTextStream;
			if (Result is TIEClipsStream)
			{
				((TIEClipsStream)Result).Owner = this;
			}
			return Result;
		}
		public void RetractFact(IFact AFact)
		{
			// Looks the fact up by position and delegates to the index overload. A fact not in
			// Facts gives -1 from IndexOf, and that value is passed on unchanged.
			RetractFact(Facts.IndexOf(AFact));
		}
		public virtual void AddActivation(TActivation Activation)
		{
			int IndexOfActivation;
			String FactIds = String.Empty;
			// An EAbort raised anywhere in this block is swallowed. Steps that finished before it,
			// such as the agenda insert, stay in effect.
			try
			{
				TSalience EvalSalience;
				EvalSalience = this.EvalSalience;
				// Salience is re-evaluated at activation time only when EvalSalience is below
				// sEveryTime.
				if (EvalSalience < TSalience.sEveryTime)
				{
					Activation.Rule.EvaluateSalience();
				}
				// Agenda.Add returns the position the activation took, and that position is handed
				// to the OnAddActivation handler.
				IndexOfActivation = Agenda.Add(Activation);
				// Tracing needs both the activation watch bit and a print-out handler. The line
				// reads "rule : facts".
				if ((Watch & TConstructWatches.cwActivation) != 0 && FOnPrintOut != null)
				{
					FactIds = Activation.Rule.RuleName + " : " + Activation.Token.ToFactsString;
					PrintOut("", "==> Activation: " + FactIds + GStreams.NewLineString);
				}
				if (FOnAddActivation != null)
				{
					FOnAddActivation(this, IndexOfActivation, Activation);
				}
			}
			catch (EAbort)
			{
			}
		}
		public void RemoveActivation(TActivation Activation)
		{
			int I;
			// An activation that is not on the agenda, where IndexOfData gives -1, is ignored.
			I = Agenda.IndexOfData(Activation);
			if (I > -1)
			{
				RemoveActivation(I);
			}
		}
		public virtual void RuleFired(TActivation Activation)
		{
			if (FOnRuleFired != null)
			{
				// The handler sees the rule before its activation is taken off the agenda.
				FOnRuleFired(this, Activation.Rule);
			}
			RemoveActivation(Activation);
		}
		public virtual bool AddUserFunction(IUserFunction UserFunction)
		{
			bool Result;
			FUserFunctions.Add(UserFunction);
			// Always reports true, whatever Add did with the function.
			Result = true;
			return Result;
		}
		public virtual void RemoveUserFunction(IUserFunction UserFunction)
		{
			// Removal goes by the function's FunctionName, not by instance.
			FUserFunctions.Remove(UserFunction.FunctionName);
		}
		public bool ContainsUserFunction(string Name)
		{
			bool Result;
			Result = FUserFunctions.ContainsKey(Name);
			return Result;
		}
		public bool ContainsUserFunction(string Name, ref IUserFunction UserFunction)
		{
			bool Result;
			Result = FUserFunctions.ContainsKey(Name, ref UserFunction);
			return Result;
		}
		public IUserFunction GetUserFunction(string Index)
		{
			IUserFunction Result;
			Result = FUserFunctions[Index];
			return Result;
		}
		public virtual void SetUserFunction(string Index, IUserFunction UserFunction)
		{
			FUserFunctions.Put(Index, UserFunction);
		}
		public IStringIterator GetUserFunctions()
		{
			IStringIterator Result;
			// Returns null instead of an iterator when there is no registry.
			if ((UserFunctions == null))
			{
				Result = null;
			}
			else
			{
				Result = UserFunctions.Indices();
			}
			return Result;
		}
		public virtual void RenameRule(string OldRuleName, string NewRuleName)
		{
			// Renaming to the same name (ordinal, case-sensitive) or from a name that is not
			// registered does nothing. Renaming onto a name already in use raises EIEException
			// naming the duplicate.
			if ((string.CompareOrdinal(OldRuleName, NewRuleName) != 0) && Rules.ContainsKey(OldRuleName))
			{
				if (Rules.ContainsKey(NewRuleName))
				{
					throw ERSException.CreateFmt((ERSException.MetaClass)EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SDuplicateRuleNames), new object[] { NewRuleName });
				}
				// FUpdatingHT stays true for the whole re-keying and is reset in finally even if
				// Put, Remove or the RuleName setter throws.
				FUpdatingHT = true;
				try
				{
					// The rule is stored under the new key before the old key is dropped, and only
					// then is its RuleName changed. This way the object stays in the table
					// throughout.
					Rules.Put(NewRuleName, Rules.get_Item(OldRuleName));
					Rules.Remove(OldRuleName);
					Rules.get_Item(NewRuleName).RuleName = NewRuleName;
				}
				finally
				{
					FUpdatingHT = false;
				}
			}
		}
		public virtual void AddPendingFact(IFact Fact, bool Assert)
		{
			// Facts are only queued here, into the assert list or the retract list. Assert calls
			// ProcessPendingFacts after pushing its token into Rete.
			if (Assert)
			{
				FFactsPendingAssertions.Add(Fact);
			}
			else
			{
				FFactsPendingRetractions.Add(Fact);
			}
		}
		public virtual int Assert(IFact Fact, bool Unconditional = false)
		{
			int Result = default(int);
			int I;
			IReteToken Token;
			// A fact without a template is rejected before any state changes.
			if (Fact.Template == null)
			{
				throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNoTemplate));
			}
			// A fuzzy fact is first correlated with the strength of the agenda item currently
			// firing, if any. A matching fact already in Facts is then combined with it by
			// FuzzyOperation and retracted. The third argument is true unless the call is
			// Unconditional.
			if (Fact.Template.Fuzzy)
			{
				if (this.CurrentAgendaItem != null)
				{
					FuzzyCorrelation(Fact, this.CurrentAgendaItem.Strength);
				}
				I = Facts.FindFact(Fact);
				if (I > -1)
				{
					FuzzyOperation(Fact, Facts[I], (Unconditional == false));
					RetractFact(I);
				}
			}
			else
			{
				// A crisp duplicate is refused with -1 unless FactDuplication is on. In that case
				// nothing is stored, traced or propagated.
				if (!FactDuplication && Facts.FindFact(Fact) > -1)
				{
					return -1;
				}
			}
			// The ID comes from NewFactId and is set on the fact before it enters FFacts.
			Result = NewFactId();
			Fact.ID = Result;
			// Updating is held true only around the Add and is reset in finally.
			FFacts.Updating = true;
			try
			{
				FFacts.Add(Fact);
			}
			finally
			{
				FFacts.Updating = false;
			}
			if ((Watch & TConstructWatches.cwFact) != 0 && FOnPrintOut != null)
			{
				PrintOut("", " ==> " + Fact.ToIDString + GStreams.NewLineString);
			}
			Token = new TIEToken(TTokenAction.taAdd, Fact);
			Rete.ProcessToken(Token);
			if (Result != -1)
			{
				ProcessPendingFacts();
			}
			// OnAssertion fires last, after Rete propagation and pending-fact processing.
			if (FOnAssertion != null)
			{
				FOnAssertion(this, Fact);
			}
			return Result;
		}
		public int Assert(IFact Fact, TFuzzyInferenceMethod FuzzyInference, bool Unconditional = false)
		{
			int Result = default(int);
			TFuzzyInferenceMethod OldFuzzyInferenceMethod;
			// When the requested method differs from the current one, FFuzzyInferenceMethod is
			// overridden for this single Assert. It is restored in finally, so an assert that
			// throws cannot leave the override in place.
			if (FuzzyInference == FuzzyInferenceMethod)
			{
				Result = Assert(Fact, Unconditional);
			}
			else
			{
				OldFuzzyInferenceMethod = FuzzyInferenceMethod;
				FFuzzyInferenceMethod = FuzzyInference;
				try
				{
					Result = Assert(Fact, Unconditional);
				}
				finally
				{
					FFuzzyInferenceMethod = OldFuzzyInferenceMethod;
				}
			}
			return Result;
		}
		public int Assert(TFact Fact)
		{
			int Result;
			Result = Assert((IFact)Fact, false);
			return Result;
		}
		public int Assert(String Fact)
		{
			int Result;
			// The text is parsed into a fact and passed through GlobalContext.Resolve, then
			// asserted like any other fact.
			Result = Assert(GlobalContext.Resolve(ParseFact(Fact)), false);
			return Result;
		}
		public bool Batch(string Filename)
		{
			bool Result = default(bool);
			TFileStream BatchStream;
			BatchStream = new TFileStream(Filename, (ushort)0);
			try
			{
				Result = Batch(BatchStream);
			}
			finally
			{
				BatchStream.Free();
			}
			return Result;
		}
		public virtual bool Batch(TStream Stream)
		{
			bool Result;
			TIETokenizerStream SaveInputStream;
			Result = false;
			// The current InputStream is saved and replaced by a tokenizer over Stream. The
			// finally block frees that tokenizer and restores the saved one, even when Parse
			// throws.
			SaveInputStream = InputStream;
			FInputStream = (TIETokenizerStream)NewTokenizer(Stream);
			try
			{
				while (!InputStream.IsEof())
				{
					// Lines are parsed one at a time, in order, until the tokenizer reports end of
					// input.
					Parse(InputStream.GetLine(), true);
				}
			}
			finally
			{
				FInputStream.Free();
				FInputStream = SaveInputStream;
			}
			// This line is reached only when no line threw, so a normal return always yields true.
			Result = true;
			return Result;
		}
		public bool StartCapture(string Filename)
		{
			bool Result;
			// Any exception from opening the file or starting the capture becomes a false result.
			try
			{
				TFileStream TempOutputStream;
				TempOutputStream = new TFileStream(Filename, (ushort)65535);
				Result = StartCapture(TempOutputStream);
			}
			catch (System.Exception)
			{
				Result = false;
			}
			return Result;
		}
		public virtual bool StartCapture(TStream Stream)
		{
			bool Result;
			// The engine keeps the stream until StopCapture, which frees it.
			FOutputStream = Stream;
			Result = true;
			return Result;
		}
		public bool StopCapture()
		{
			bool Result;
			// Frees the stream StartCapture stored and clears the field.
			FOutputStream.Free();
			FOutputStream = null;
			Result = true;
			return Result;
		}
		public virtual void BeginFactModify(IFact Fact)
		{
			// Must be paired with EndFactModify. The flag is set and the fact is retracted here.
			// EndFactModify re-asserts the fact and clears the flag in finally, even if Assert
			// throws.
			FModifyingFact = true;
			Retract(Fact);
		}
		public virtual int EndFactModify(IFact Fact)
		{
			int Result;
			try
			{
				// The modified fact goes through the full Assert path, so it receives a new ID
				// from NewFactId and a fresh Rete add token.
				Result = Assert(Fact, false);
			}
			finally
			{
				FModifyingFact = false;
			}
			return Result;
		}
		public virtual void Clear()
		{
			IInterfaceIterator I;
			int J;
			TIList Functions;
			FHalt = false;
			// Fact and rule counters restart at zero.
			FFactIdCounter = 0;
			FRuleIdCounter = 0;
			FAgenda.Clear();
			FRete.Clear();
			FRules.Clear();
			FFactTemplates.Clear();
			FGlobalVariables.Clear();
			FDefinedTypes.Clear();
			FNullFact = null;
			// The try/finally makes sure the initial-fact pattern and null fact are rebuilt even
			// when one of these clears throws.
			try
			{
				FFactSets.Clear();
				Facts.Clear();
				FFactsPendingAssertions.Clear();
				FFactsPendingRetractions.Clear();
				// Only interpreted functions are removed, and other user functions survive Clear.
				// They are first collected into a temporary list, so the registry is not changed
				// while its element iterator is running.
				if (UserFunctions.NumInterpreted > 0)
				{
					Functions = new TIList();
					try
					{
						I = FUserFunctions.Elements();
						while (I.HasMoreElements())
						{
							object Element = I.NextElement();
							if (Element is IInterpretedFunction)
							{
								Functions.Add(Element);
							}
						}
						for (J = 0; J <= Functions.Count - 1; J++)
						{
							FUserFunctions.Remove(((IUserFunction)(Functions[J])).FunctionName);
						}
					}
					finally
					{
						Functions.Free();
					}
				}
				// The old pattern is freed here, and the finally block builds a new one.
				InitialFactPattern.Free();
				FInitialFactPattern = null;
				FStorage.Clear();
				FIOStreams.Clear();
			}
			finally
			{
				// Recreation is skipped while the component is being destroyed. Otherwise
				// CreateFactTemplate registers the initial-fact and null-fact templates again,
				// because FactTemplates was just cleared.
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
				{
					FInitialFactPattern = new TIEPattern(null, SolriRio.AI.Inference.Units.IEConsts.SInitialFactPattern, CreateFactTemplate(SolriRio.AI.Inference.Units.IEConsts.SInitialFactPattern), 0);
					FNullFact = new TFact(CreateFactTemplate(SolriRio.AI.Inference.Units.IEConsts.SNullFact));
				}
			}
			// OnClear fires only after the finally block, so it does not run when a clear step
			// threw.
			if (FOnClear != null)
			{
				FOnClear(this);
			}
		}
		public virtual void FuzzyCorrelation(IFact Fact, Single Correlation)
		{
			TBaseFuzzyHedge BFH = default(TBaseFuzzyHedge);
			IIEValue Value;
			int J;
			String SlotName = String.Empty;
			IStringIterator SlotNames;
			bool Handled = false;
			// A correlation of exactly 1.0 leaves the fact untouched and skips the handler.
			// Otherwise the handler may set Handled to bypass the built-in hedging.
			if (Correlation != 1.0 && FOnFuzzyCorrelation != null)
			{
				FOnFuzzyCorrelation(this, Fact, Correlation, ref Handled);
			}
			if (!Handled && Correlation != 1.0)
			{
				// fcmProduct maps to the bfhMultiply hedge and fcmMinimum to bfhCutGreater. Any
				// other method also uses bfhMultiply.
				switch (FuzzyCorrelationMethod)
				{
					case TFuzzyCorrelationMethod.fcmProduct:
						BFH = TBaseFuzzyHedge.bfhMultiply;
						break;
					case TFuzzyCorrelationMethod.fcmMinimum:
						BFH = TBaseFuzzyHedge.bfhCutGreater;
						break;
					default:
						BFH = TBaseFuzzyHedge.bfhMultiply;
						break;
				}
				// A non-fuzzy template is an error, checked only after the 1.0 and Handled exits.
				if (!Fact.Template.Fuzzy)
				{
					throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotFuzzyFact));
				}
				SlotNames = Fact.SlotNames;
				while (SlotNames.HasMoreElements())
				{
					SlotName = SlotNames.NextElement();
					// Only slots declared fuzzy in the template are touched. A single fuzzy set,
					// or a list of sets, is hedged, and other value types are left as they are.
					if (Fact.Template[SlotName].Fuzzy)
					{
						Value = Fact[SlotName];
						if (TIEType.dtFuzzy == Value.DType)
						{
							// The hedge is applied to a clone of the set, and the result is stored
							// back in the slot.
							Value.AsFuzzy = ((IFuzzySet)((SolriRio.Common.ICloneable)Value.AsFuzzy).Clone()).Hedge(BFH, (double)Correlation, true);
						}
						else
						{
							if (TIEType.dtList == Value.DType)
							{
								// The list is cloned first, then each element's set is replaced by
								// a hedged clone.
								Value.AsList = ((IValueVector)(Value.AsList.Clone()));
								for (J = 0; J <= Value.AsList.ValueCount - 1; J++)
								{
									Value.AsList[J].AsFuzzy = ((IFuzzySet)((SolriRio.Common.ICloneable)Value.AsList[J].AsFuzzy).Clone()).Hedge(BFH, (double)Correlation, true);
								}
							}
						}
					}
				}
			}
		}
		public virtual void FuzzyInference(IFact Fact1, IFact Fact2)
		{
			bool Handled = false;
			if (FOnFuzzyInference != null)
			{
				FOnFuzzyInference(this, Fact1, Fact2, ref Handled);
			}
			// The OnFuzzyInference handler can take over by setting Handled. Otherwise
			// FuzzyOperation runs with its third argument true.
			if (!Handled)
			{
				FuzzyOperation(Fact1, Fact2, true);
			}
		}
		public virtual void FuzzyIntersection(IIEValue Value1, IIEValue Value2, TFuzzyOperation Operation = TFuzzyOperation.foZadeh)
		{
			int I;
			// Values of different types, or lists of different lengths, leave Value1 unchanged.
			// Lists are combined element by element after Value1's list is replaced by a clone.
			// Any other type is treated as one fuzzy set. Only Value1 is written.
			if (Value1.DType == Value2.DType)
			{
				if (TIEType.dtList == Value1.DType)
				{
					if (Value1.AsList.ValueCount == Value2.AsList.ValueCount)
					{
						Value1.AsList = ((IValueVector)(Value1.AsList.Clone()));
						for (I = 0; I <= Value1.AsList.ValueCount - 1; I++)
						{
							Value1.AsList[I].AsFuzzy = Value1.AsList[I].AsFuzzy.Intersection(Value2.AsList[I].AsFuzzy, Operation);
						}
					}
				}
				else
				{
					Value1.AsFuzzy = Value1.AsFuzzy.Intersection(Value2.AsFuzzy, Operation);
				}
			}
		}
		public virtual void FuzzyUnion(IIEValue Value1, IIEValue Value2, TFuzzyOperation Operation = TFuzzyOperation.foZadeh)
		{
			int I;
			// Follows the same type and length rules as FuzzyIntersection, applying Union per
			// element.
			if (Value1.DType == Value2.DType)
			{
				if (TIEType.dtList == Value1.DType)
				{
					if (Value1.AsList.ValueCount == Value2.AsList.ValueCount)
					{
						Value1.AsList = ((IValueVector)(Value1.AsList.Clone()));
						for (I = 0; I <= Value1.AsList.ValueCount - 1; I++)
						{
							Value1.AsList[I].AsFuzzy = Value1.AsList[I].AsFuzzy.Union(Value2.AsList[I].AsFuzzy, Operation);
						}
					}
				}
				else
				{
					Value1.AsFuzzy = Value1.AsFuzzy.Union(Value2.AsFuzzy, Operation);
				}
			}
		}
		public void LoadFromFile(string FileName)
		{
			TStream InputStream;
			InputStream = new TFileStream(FileName, (ushort)0);
			try
			{
				LoadFromStream(InputStream);
			}
			finally
			{
				InputStream.Free();
			}
		}
		public virtual void LoadFromStream(TStream Stream)
		{
			TStream SaveContextStream;
			// The parser's current stream is saved. The finally block frees the temporary
			// tokenizer and restores the saved stream, even if Parse throws.
			SaveContextStream = Parser.Stream;
			try
			{
				Parser.Stream = NewTokenizer(Stream);
				Parser.Parse(true);
			}
			finally
			{
				Parser.Stream.Free();
				Parser.Stream = SaveContextStream;
			}
		}
		public void SaveToFile(string FileName)
		{
			TStream OutputStream;
			OutputStream = new TFileStream(FileName, (ushort)65535);
			try
			{
				SaveToStream(OutputStream);
			}
			finally
			{
				OutputStream.Free();
			}
		}
		public virtual void SaveToStream(TStream Stream)
		{
			String ExpertSystem = String.Empty;
			// The whole engine is written as the single string returned by the ExpertSystem
			// property.
			ExpertSystem = this.ExpertSystem;
			HelperFunctions.WriteStringToStream(Stream, ExpertSystem);
		}
		public void LoadDefinedTypes(string FileName)
		{
			TStream InputStream;
			InputStream = new TFileStream(FileName, (ushort)0);
			try
			{
				LoadDefinedTypes(InputStream);
			}
			finally
			{
				InputStream.Free();
			}
		}
		public virtual void LoadDefinedTypes(TStream Stream)
		{
			TStream SaveContextStream;
			SaveContextStream = Parser.Stream;
			try
			{
				Parser.Stream = NewTokenizer(Stream);
				// Existing defined types are cleared only once the tokenizer is in place, just
				// before parsing.
				DefinedTypes.Clear();
				Parser.Parse(true);
			}
			finally
			{
				Parser.Stream.Free();
				Parser.Stream = SaveContextStream;
			}
		}
		public void SaveDefinedTypes(string FileName)
		{
			TStream OutputStream;
			OutputStream = new TFileStream(FileName, (ushort)65535);
			try
			{
				SaveDefinedTypes(OutputStream);
			}
			finally
			{
				OutputStream.Free();
			}
		}
		public virtual void SaveDefinedTypes(TStream Stream)
		{
			String Line = String.Empty;
			TIEDefinedTypes Iter = DefinedTypes;
			// The collection serves as its own iterator: after Reset, each Next name is looked up
			// until EOT. This writes one line per type.
			Iter.Reset();
			while (!Iter.EOT)
			{
				Line = DefinedTypes.get_Item(Iter.Next()).ToString() + GStreams.NewLineString;
				HelperFunctions.WriteStringToStream(Stream, Line);
			}
		}
		public void LoadFacts(string FileName)
		{
			TStream InputStream;
			InputStream = new TFileStream(FileName, (ushort)0);
			try
			{
				LoadFacts(InputStream);
			}
			finally
			{
				InputStream.Free();
			}
		}
		public virtual void LoadFacts(TStream Stream)
		{
			TStream SaveContextStream;
			SaveContextStream = Parser.Stream;
			try
			{
				Parser.Stream = NewTokenizer(Stream);
				// Uses Parser.LoadFacts rather than the general Parse, and existing facts are not
				// cleared first.
				Parser.LoadFacts();
			}
			finally
			{
				Parser.Stream.Free();
				Parser.Stream = SaveContextStream;
			}
		}
		public void SaveFacts(string FileName)
		{
			TStream OutputStream;
			OutputStream = new TFileStream(FileName, (ushort)65535);
			try
			{
				SaveFacts(OutputStream);
			}
			finally
			{
				OutputStream.Free();
			}
		}
		public virtual void SaveFacts(TStream Stream)
		{
			String Line = String.Empty;
			int I;
			for (I = 0; I <= Facts.Count - 1; I++)
			{
				// Writes one line per fact, in Facts order, from each fact's ToString.
				Line = Facts[I].ToString() + GStreams.NewLineString;
				HelperFunctions.WriteStringToStream(Stream, Line);
			}
		}
		public void SaveFacts(string FileName, string TemplateName)
		{
			TStream OutputStream;
			OutputStream = new TFileStream(FileName, (ushort)65535);
			try
			{
				SaveFacts(OutputStream, TemplateName);
			}
			finally
			{
				OutputStream.Free();
			}
		}
		public virtual void SaveFacts(TStream Stream, string TemplateName)
		{
			String Line = String.Empty;
			int I;
			for (I = 0; I <= Facts.Count - 1; I++)
			{
				// Template names match ordinally and case-sensitively. Facts of other templates
				// are skipped, so an unknown name writes nothing.
				if (string.CompareOrdinal(TemplateName, Facts[I].Template.TemplateName) == 0)
				{
					Line = Facts[I].ToString() + GStreams.NewLineString;
					HelperFunctions.WriteStringToStream(Stream, Line);
				}
			}
		}
		public void LoadFactTemplates(string FileName)
		{
			TStream InputStream;
			InputStream = new TFileStream(FileName, (ushort)0);
			try
			{
				LoadFactTemplates(InputStream);
			}
			finally
			{
				InputStream.Free();
			}
		}
		public virtual void LoadFactTemplates(TStream Stream)
		{
			TStream SaveContextStream;
			SaveContextStream = Parser.Stream;
			try
			{
				Parser.Stream = NewTokenizer(Stream);
				// Existing templates are cleared just before parsing.
				FactTemplates.Clear();
				Parser.Parse(true);
			}
			finally
			{
				Parser.Stream.Free();
				Parser.Stream = SaveContextStream;
			}
		}
		public void SaveFactTemplates(string FileName)
		{
			TStream OutputStream;
			OutputStream = new TFileStream(FileName, (ushort)65535);
			try
			{
				SaveFactTemplates(OutputStream);
			}
			finally
			{
				OutputStream.Free();
			}
		}
		public virtual void SaveFactTemplates(TStream Stream)
		{
			String Line = String.Empty;
			TFactTemplates Iter = FactTemplates;
			Iter.Reset();
			while (!Iter.EOT)
			{
				Line = FactTemplates.get_Item(Iter.Next()).ToString() + GStreams.NewLineString;
				HelperFunctions.WriteStringToStream(Stream, Line);
			}
		}
		public void LoadRules(string FileName)
		{
			TStream InputStream;
			InputStream = new TFileStream(FileName, (ushort)0);
			try
			{
				LoadRules(InputStream);
			}
			finally
			{
				InputStream.Free();
			}
		}
		public virtual void LoadRules(TStream Stream)
		{
			TStream SaveContextStream;
			SaveContextStream = Parser.Stream;
			try
			{
				Parser.Stream = NewTokenizer(Stream);
				// Existing rules are cleared just before parsing.
				Rules.Clear();
				Parser.Parse(true);
			}
			finally
			{
				Parser.Stream.Free();
				Parser.Stream = SaveContextStream;
			}
		}
		public void SaveRules(string FileName)
		{
			TStream OutputStream;
			OutputStream = new TFileStream(FileName, (ushort)65535);
			try
			{
				SaveRules(OutputStream);
			}
			finally
			{
				OutputStream.Free();
			}
		}
		public virtual void SaveRules(TStream Stream)
		{
			String Line = String.Empty;
			TRules Iter = Rules;
			Iter.Reset();
			while (!Iter.EOT)
			{
				Line = Rules.get_Item(Iter.Next()).ToString() + GStreams.NewLineString;
				HelperFunctions.WriteStringToStream(Stream, Line);
			}
		}
		public virtual IFactTemplate CreateFactTemplate(string AName)
		{
			IFactTemplate Result = default(IFactTemplate);
			// Returns the existing template when one has that name. Otherwise a new one is
			// registered with the comment "(Implied)".
			Result = FindFactTemplate(AName);
			if ((Result == null))
			{
				Result = new TFactTemplate(this, AName);
				Result.Comment = "(Implied)";
				FactTemplates.Add(Result);
			}
			return Result;
		}
		public IIEValue EvalFuzzyExpression(IFuzzyVariable Variable, IValueVector Expression, TIEContext Context = null)
		{
			IIEValue Result = default(IIEValue);
			VariableHolder Holder = default(VariableHolder);
			Holder.Context = Context;
			Holder.Variable = Variable;
			int I;
			TIStack Stack = default(TIStack);
			IValueVector mfResult;
			IIEValue VectorValue;
			// ParseFuzzyExpression yields a vector of operand lists. An empty first list returns
			// FCNilList without any evaluation.
			mfResult = ParseFuzzyExpression(ref Holder, Expression);
			if (mfResult[0].AsList.ValueCount == 0)
			{
				Result = SolriRio.AI.Inference.Units.IEValue.FCNilList;
			}
			else
			{
				Stack = new TIStack();
				try
				{
					// A single list evaluates to one value. Several lists evaluate in order into a
					// list value, all sharing one stack, and the first FCNil turns the whole
					// result into FCNil.
					if (mfResult.ValueCount == 1)
					{
						Result = EvalFuzzyStack(ref Holder, this, mfResult[0].AsList, Stack);
					}
					else
					{
						Result = new TIEValue((IValueVector)new TValueVector());
						for (I = 0; I <= mfResult.ValueCount - 1; I++)
						{
							VectorValue = EvalFuzzyStack(ref Holder, this, mfResult[I].AsList, Stack);
							if (VectorValue.Equals(SolriRio.AI.Inference.Units.IEValue.FCNil))
							{
								Result = SolriRio.AI.Inference.Units.IEValue.FCNil;
								break;
							}
							Result.AsList.Add(VectorValue);
						}
					}
				}
				finally
				{
					// The stack is freed in finally whether or not evaluation throws.
					Stack.Free();
				}
			}
			return Result;
		}
	}
}
