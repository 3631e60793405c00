/*
 * Defines a rule component for an inference engine: patterns on the left side, actions on the
 * right, the variable bindings that link them, and a salience value. PatternNotification sends
 * each added pattern to AddPattern. AddPattern may insert an initial-fact pattern, records a
 * binding for each new bound name or variable, and renames blank variables inside negated
 * patterns, also in nested function-call arguments. At fire time Prepare copies values from a
 * match token into a pushed context through those bindings, and Fire runs the actions in order
 * until one sets a return. Edits are batched by BeginUpdate/EndUpdate, and Change forwards to the
 * engine's RuleChange and OnChange only when the update count is zero.
 */
using System;
using System.ComponentModel;

namespace SolriRio.AI.Inference {
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IERule")]
	public partial class TRule : Component, Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e, IDisposable {
		/// <summary>
		/// Guards Dispose so the owned lists are freed only once.
		/// </summary>
		internal bool Disposed_;
		/// <summary>
		/// Owned by this rule: created in the constructor and freed in Dispose. SetActions copies
		/// into it and never swaps the instance.
		/// </summary>
		internal TRuleActionList FActions;
		/// <summary>
		/// TBinding entries. Positions in this list are what IndexOfBinding returns and what the
		/// indexer reads.
		/// </summary>
		internal Borland.Vcl.TObjectList FBindings;
		internal string FComment;
		/// <summary>
		/// Only stored and returned by the Compilation property.
		/// </summary>
		internal string FCompilation;
		internal bool FEnabled;
		/// <summary>
		/// Typed as Component. Engine-dependent code tests for TInferenceEngine and otherwise skips
		/// its work or raises EIEException.
		/// </summary>
		internal System.ComponentModel.Component FEngine;
		/// <summary>
		/// Set by Fire before the actions run and cleared only by Reset.
		/// </summary>
		internal bool FHasFired;
		/// <summary>
		/// Taken from the engine's NewRuleId in the constructor and again in SetEngine. It forms
		/// the default rule name.
		/// </summary>
		internal int FID;
		/// <summary>
		/// Holds a single handler; the OnChange add accessor replaces any earlier one.
		/// </summary>
		internal Borland.Vcl.TNotifyEvent FOnChange;
		internal bool FOneShot;
		/// <summary>
		/// Called by Fire after Prepare and before any action, with the pushed context.
		/// </summary>
		internal TRuleFireEvent FOnFire;
		internal TRulePatternList FPatterns;
		internal string FRuleName;
		/// <summary>
		/// Cached integer result of the last salience evaluation; FSalienceValue holds the
		/// expression it comes from.
		/// </summary>
		internal int FSalience;
		internal IIEValue FSalienceValue;
		/// <summary>
		/// Raw rule text read from a stream by LoadTextProperty and parsed in Loaded.
		/// </summary>
		internal string FText;
		/// <summary>
		/// Nesting depth of BeginUpdate calls. While it is above zero, Change does nothing.
		/// </summary>
		internal int FUpdateCount;
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b {
			/// <summary>
			/// Single shared metaclass instance, created by the static constructor below.
			/// </summary>
			public static SolriRio.AI.Inference.TRule.MetaClass Instance;
			public MetaClass() {
				FInstanceTypeHandle = typeof(TRule).TypeHandle;
			}
			/// <summary>
			/// Creating Instance also forces the TRule class constructor to run, which in turn runs
			/// the IERule unit's class constructor.
			/// </summary>
			static MetaClass() {
				Instance = new SolriRio.AI.Inference.TRule.MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRule).TypeHandle);
			}
			/// <summary>
			/// Factory used through the metaclass: builds a TRule owned by AOwner.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(Component AOwner) {
				return new TRule(AOwner);
			}
			protected internal virtual void UpdateRegistry(bool Register, [System.Runtime.InteropServices.In] string ClassID, [System.Runtime.InteropServices.In] string ProgID) {
				Borland.Vcl.TComponentHelper.UpdateRegistry((Borland.Delphi.__na21253d601aa31a4612b438b)this, Register, ClassID, ProgID);
			}
		}

		// Bit of csDesigning in the component state set
		private const int DesigningState = 16;

		/// <summary>
		/// Wraps a string in an AnsiString through __nb13b4484d67b9c3774c37499, so AnsiPos can test
		/// whether a pattern name begins with SBackChainPrefix.
		/// </summary>
		private static Borland.Delphi.AnsiString ToAnsiString(string S) {
			Borland.Delphi.AnsiString result = default(Borland.Delphi.AnsiString);
			result.Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(S);
			return result;
		}
		
		/// <summary>
		/// Casts the entry at Index. No range check is made here.
		/// </summary>
		internal TBinding GetBinding(int Index) {
			return (TBinding)Bindings[Index];
		}
		/// <summary>
		/// Linear scan that returns the first binding whose name compares as 0 with Index, or null
		/// when none does.
		/// </summary>
		internal TBinding GetBindingByName(string Index) {
			TBinding result = null;
			for (int i = 0; i < Bindings.Count; i++) {
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((TBinding)Bindings[i]).Name, Index) == 0) {
					result = (TBinding)Bindings[i];
					break;
				}
			}
			return result;
		}
		internal int GetBindingCount() {
			return Bindings.Count;
		}
		/// <summary>
		/// Renames variable arguments of a function call using Subs, a name=value list filled by
		/// AddPattern. The argument keeps its kind, variable or multi-variable. Nested function
		/// calls are handled by recursion, so renames reach every depth.
		/// </summary>
		internal void SubstFunCall([System.Runtime.InteropServices.In] IFunCall FunCall, Borland.Vcl.TStrings Subs) {
			string Sub;
			IIEValue Arg;
			int LastArgument = FunCall.ArgumentCount - 1;
			for (int i = 0; i <= LastArgument; i++) {
				Arg = FunCall[i];
				TIEType ArgType = Arg.DType;
				if (ArgType == TIEType.dtVariable || ArgType == TIEType.dtMultiVariable) {
					Sub = Subs.get_Values(Arg.AsString);
					// Values for a name absent from Subs comes back as "", and such arguments are
					// left unchanged.
					if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Sub, "") != 0) {
						if (Arg.DType == TIEType.dtVariable) {
							Arg.AsVariable = Sub;
						} else {
							Arg.AsMultiVariable = Sub;
						}
					}
				} else if (Arg.DType == TIEType.dtFunCall) {
					SubstFunCall(Arg.AsFunCall, Subs);
				}
			}
		}
		/// <summary>
		/// Copies the source's actions into the owned list, so the caller keeps ownership of Value.
		/// </summary>
		internal void SetActions([System.Runtime.InteropServices.In] TRuleActionList Value) {
			Actions.Assign(Value);
		}
		/// <summary>
		/// Rebuilds the pattern list from Value inside one update batch, so only the final
		/// EndUpdate reports a change. Bindings are cleared first because they refer to pattern
		/// positions. Assigning the list to itself does nothing.
		/// </summary>
		internal void SetPatterns([System.Runtime.InteropServices.In] TRulePatternList Value) {
			if (!object.Equals(Value, Patterns)) {
				BeginUpdate();
				try {
					Bindings.Clear();
					Patterns.Clear();
					TIEPattern LPattern = null;
					try {
						int LastPattern = Value.Count - 1;
						for (int i = 0; i <= LastPattern; i++) {
							// Skips the pattern right after one named with SBackChainPrefix,
							// because AddPattern appends its own companion pattern after each
							// prefixed one. The i > 0 test keeps index 0 from reading Value[-1].
							if (!(i > 0 && Borland.Vcl.Units.SysUtils.AnsiPos(ToAnsiString(SolriRio.AI.Inference.Units.IEConsts.SBackChainPrefix), ToAnsiString(Value[(i - 1)].Name)) == 1)) {
								LPattern = Value[i].Clone(Engine);
								Patterns.Add(LPattern);
								// Once the list holds the clone, LPattern is cleared, so the catch
								// block frees only a clone that never reached the list.
								LPattern = null;
							}
						}
					} catch (Exception E) {
						// Sets ExceptObject to the unwrapped exception before the rethrow.
						Borland.Delphi.Units.System.ExceptObject = E is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
						if (LPattern != null) {
							LPattern.Free();
						}
						throw;
					}
				} finally {
					EndUpdate();
				}
			}
		}
		/// <summary>
		/// Updates both the cached integer and the salience expression. Change runs only when the
		/// value really differs.
		/// </summary>
		internal void SetSalienceInteger([System.Runtime.InteropServices.In] int Value) {
			if (Value != Salience) {
				FSalience = Value;
				FSalienceValue.AsInteger = Value;
				Change(null);
			}
		}
		/// <summary>
		/// Wires a newly added pattern into the rule; the engine must be a TInferenceEngine. The
		/// pattern is already in Patterns when this runs, so Count == 1 means it is the first
		/// pattern. Steps run in order: maybe insert the initial-fact pattern, bind the pattern's
		/// name, bind new variables while renaming blank ones in negated patterns, apply those
		/// renames inside function calls, call FixTests, then append the companion pattern for a
		/// back-chaining name.
		/// </summary>
		protected internal virtual void AddPattern(TIEPattern Pattern) {
			if (!(this.Engine is TInferenceEngine)) {
				throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SUnknownEngine"));
			}
			Pattern.SetOwner(this);
			int LastSlot;
			int LastTest;
			TIEPatternMatchTest Test;
			int SlotCount;
			int TestCount;
			int Index;
			string Value;
			Borland.Vcl.TStrings Subs;
			IIEValue Arg;
			TIEPattern Pat;
			string BoundName;
			BoundName = Pattern.BoundName;
			// The first pattern gets a clone of the engine's initial-fact pattern in front of it
			// when it has negations, is the test CE, or its template is backward-chaining.
			if (Patterns.Count == 1) {
				if (Pattern.NegatedCount > 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Pattern.Name, SolriRio.AI.Inference.Units.IEConsts.STestCE) == 0 || Pattern.FactTemplate.BackwardChaining) {
					Patterns.Insert(0, ((TInferenceEngine)Engine).InitialFactPattern.Clone(Engine));
				}
			}
			// Taken after any insertion. A first pattern that got an initial-fact pattern in front
			// of it ends up at index 1.
			int PatternIndex = Patterns.IndexOf(Pattern);
			// A back-chain-prefixed pattern with no bound name gets a generated symbol built from
			// SFactPrefix. This gives it the pattern binding created below.
			if (Borland.Vcl.Units.SysUtils.AnsiPos(ToAnsiString(SolriRio.AI.Inference.Units.IEConsts.SBackChainPrefix), ToAnsiString(Pattern.Name)) == 1 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(BoundName, "") == 0) {
				BoundName = ((TInferenceEngine)Engine).GenerateSymbol(SolriRio.AI.Inference.Units.IEConsts.SFactPrefix);
			}
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(BoundName, "") != 0) {
				// The SPatternBinding slot marker later makes Prepare bind the fact's ID, not a
				// slot value.
				AddBinding(BoundName, PatternIndex, SolriRio.AI.Inference.Units.IEConsts.SPatternBinding, SolriRio.AI.Inference.Units.IEConsts.NoSubIndex);
				Pattern.BoundName = BoundName;
			}
			// Collects old=new pairs for renamed blank variables. The second pass uses them and
			// they are freed in the finally block.
			Subs = new Borland.Vcl.TStringList();
			try {
				LastSlot = Pattern.SlotCount - 1;
				for (SlotCount = 0; SlotCount <= LastSlot; SlotCount++) {
					LastTest = Pattern.get_SlotTestCount(SlotCount) - 1;
					for (TestCount = 0; TestCount <= LastTest; TestCount++) {
						Test = Pattern.get_SlotTest(SlotCount, TestCount);
						TIEType ValueType = Test.SlotValue.DType;
						if (ValueType == TIEType.dtVariable || ValueType == TIEType.dtMultiVariable) {
							// Only a variable seen for the first time gets a binding. Names
							// already bound by an earlier pattern or slot are left as they are.
							Index = IndexOfBinding(Test.SlotValue.AsString);
							if (Index == -1) {
								// A variable starting with SBlankPrefix in a negated pattern is
								// renamed with the pattern count. For a name N with Patterns.Count
								// 2 it becomes "_2_N", so blanks in different negated patterns
								// don't share a binding.
								if (Pattern.Negated && Borland.Delphi.Units.System.Pos(SolriRio.AI.Inference.Units.IEConsts.SBlankPrefix, Test.SlotValue.AsString) == 1) {
									Value = "_" + Borland.Vcl.Units.SysUtils.IntToStr(Patterns.Count) + "_" + Test.SlotValue.AsString;
									Subs.Add(Test.SlotValue.AsString + "=" + Value);
									if (Test.SlotValue.DType == TIEType.dtVariable) {
										Test.SlotValue.AsVariable = Value;
									} else {
										Test.SlotValue.AsMultiVariable = Value;
									}
								} else if (Test.SlotTestType == TSlotTestType.sttNotEquals) {
									throw Common.ERSException.CreateFmt((Common.ERSException.MetaClass)EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SNegatedVariable"), new object[]{Test.SlotValue.AsString});
								}
								// Records the pattern position, the slot name and the multislot
								// sub-index that Prepare later uses to pull the value from a
								// token.
								AddBinding(Test.SlotValue.AsString, PatternIndex, Pattern[SlotCount], Test.MultiSlotSubIndex);
							}
						}
					}
				}
				// This second pass runs after all renames from the first pass are known, so every
				// function-call argument in the pattern sees them.
				LastSlot = Pattern.SlotCount - 1;
				for (SlotCount = 0; SlotCount <= LastSlot; SlotCount++) {
					LastTest = Pattern.get_SlotTestCount(SlotCount) - 1;
					for (TestCount = 0; TestCount <= LastTest; TestCount++) {
						Arg = Pattern.get_SlotTest(SlotCount, TestCount).SlotValue;
						if (Arg.DType == TIEType.dtFunCall) {
							SubstFunCall(Arg.AsFunCall, Subs);
						}
					}
				}
			} finally {
				Subs.Free();
			}
			Pattern.FixTests();
			// For a back-chain-prefixed name, a companion pattern is appended. Its name is the
			// part after the prefix (with prefix length p, from character p+1, up to 255
			// characters) and it has no bound name.
			if (Borland.Vcl.Units.SysUtils.AnsiPos(ToAnsiString(SolriRio.AI.Inference.Units.IEConsts.SBackChainPrefix), ToAnsiString(Pattern.Name)) == 1) {
				Pat = new TIEPattern(this, Pattern, Borland.Delphi.Units.System.Copy(Pattern.Name, SolriRio.AI.Inference.Units.IEConsts.SBackChainPrefix.Length + 1, 255), 1);
				Pat.BoundName = "";
				Patterns.Add(Pat);
			}
		}
		/// <summary>
		/// Any change to the action list counts as a rule change.
		/// </summary>
		protected internal virtual void ActionNotification([System.Runtime.InteropServices.In] IFunCall FunCall, Borland.Vcl.TListNotification Action) {
			Change(null);
		}
		protected internal virtual void BindingNotification(TBinding Item, TTableNotification Action) {
		}
		/// <summary>
		/// An added pattern goes through AddPattern before the change is reported. Other list
		/// operations only report the change.
		/// </summary>
		protected internal virtual void PatternNotification(TIEPattern Pattern, Borland.Vcl.TListNotification Action) {
			if (Action == Borland.Vcl.TListNotification.lnAdded) {
				AddPattern(Pattern);
			}
			Change(null);
		}
		/// <summary>
		/// When the engine component is removed, Engine is set to null through SetEngine, so the
		/// rule no longer points to it.
		/// </summary>
		protected internal virtual void Notification(Component AComponent, Borland.Vcl.TOperation Operation) {
			Borland.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
			if (Operation == Borland.Vcl.TOperation.opRemove && object.Equals(AComponent, Engine)) {
				Engine = null;
			}
		}
		/// <summary>
		/// Explicit interface members forward to the protected virtual methods, so overrides in
		/// subclasses also take effect through the interface.
		/// </summary>
		void Borland.Vcl.__n540d45434920155a96117943.Notification(Component AComponent, Borland.Vcl.TOperation Operation) {
			this.Notification(AComponent, Operation);
		}
		/// <summary>
		/// "Text" is written only when there are patterns or actions and an engine to print them.
		/// </summary>
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer) {
			Borland.Vcl.TComponentHelper.DefineProperties(this, Filer);
			bool HasText = (Patterns.Count > 0 || Actions.Count > 0) && Engine != null;
			Filer.DefineProperty("Text", new Borland.Vcl.TReaderProc(LoadTextProperty), new Borland.Vcl.TWriterProc(StoreTextProperty), HasText);
		}
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer) {
			this.DefineProperties(Filer);
		}
		/// <summary>
		/// Only stores the text. Parsing waits for Loaded, when the rest of the component's state
		/// has been read.
		/// </summary>
		protected internal void LoadTextProperty(Borland.Vcl.TReader Reader) {
			FText = Reader.ReadString();
		}
		/// <summary>
		/// Stores the pretty-printed rule from ToString, which Loaded can parse back.
		/// </summary>
		protected internal void StoreTextProperty(Borland.Vcl.TWriter Writer) {
			Writer.WriteString(ToString());
		}
		/// <summary>
		/// Parses the stored text with the engine into a temporary rule, copies it in with Assign,
		/// and frees the temporary rule even if Assign throws.
		/// </summary>
		protected internal virtual void Loaded() {
			Borland.Vcl.TComponentHelper.Loaded(this);
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FText, "") != 0 && Engine is TInferenceEngine) {
				TRule Rl = (this.Engine as TInferenceEngine).ParseRule(FText);
				try {
					Assign(Rl);
				} finally {
					Rl.Free();
				}
			}
		}
		void Borland.Vcl.__n540d45434920155a96117943.Loaded() {
			this.Loaded();
		}
		/// <summary>
		/// Rejects any name containing one of the listed characters. pos is used as a 1-based index
		/// into that set to name the offending character. For "my rule" the space is reported.
		/// Setting the same name does nothing.
		/// </summary>
		protected internal virtual void SetRuleName([System.Runtime.InteropServices.In] [TIEName] string Value) {
			int pos;
			string oldname;
			TRule Rl = default(TRule);
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, FRuleName) != 0) {
				pos = SolriRio.AI.Inference.Units.IEHelperFunctions.ContainsCharacters(Value, " '\"#()[]?:$&;<>");
				if (pos > 0) {
					throw Common.ERSException.CreateFmt((Common.ERSException.MetaClass)EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SUnexpectedCharacters"), new object[]{Value, " '\"#()[]?:$&;<>"[pos - 1]});
				}
				// The old name is kept so the engine's table can be re-keyed. RenameRule is called
				// only when that key maps to this very rule.
				oldname = RuleName;
				FRuleName = Value;
				if (Engine is TInferenceEngine && (this.Engine as TInferenceEngine).Rules.ContainsKey(oldname, ref Rl) && object.Equals(Rl, this)) {
					(this.Engine as TInferenceEngine).RenameRule(oldname, RuleName);
				}
			}
		}
		/// <summary>
		/// At design time only the reference changes. At run time the rule is removed by name from
		/// the old engine's Rules, gets a new ID from the new engine and is added to its Rules, so
		/// moving a rule changes its ID. Free notification is moved from the old engine to the new
		/// one.
		/// </summary>
		protected internal virtual void SetEngine([System.Runtime.InteropServices.In] Component Value) {
			if (!object.Equals(Engine, Value)) {
				if (Engine != null) {
					Borland.Vcl.TComponentHelper.RemoveFreeNotification(Engine, this);
				}
				if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & DesigningState) != 0) {
					FEngine = Value;
				} else {
					if (Engine is TInferenceEngine) {
						(this.Engine as TInferenceEngine).Rules.Remove(RuleName);
					}
					FEngine = Value;
					if (Engine != null) {
						Borland.Vcl.TComponentHelper.FreeNotification(FEngine, this);
						if (Engine is TInferenceEngine) {
							FID = (this.Engine as TInferenceEngine).NewRuleId();
							(this.Engine as TInferenceEngine).Rules.Add(this);
						}
					}
				}
				if (Engine != null) {
					Borland.Vcl.TComponentHelper.FreeNotification(Engine, this);
				}
			}
		}
		protected internal Borland.Vcl.TObjectList Bindings {
			get {
				return FBindings;
			}
		}
		protected internal IIEValue SalienceValue {
			get {
				return FSalienceValue;
			}
		}
		/// <summary>
		/// For a source rule with a different engine, the source is printed and re-parsed with this
		/// rule's engine, so the copied patterns belong to it. This rule's engine must be a
		/// TInferenceEngine. For the same engine, fields are copied directly. Everything runs in
		/// one update batch. Sources that aren't TRule go to TPersistentHelper.Assign.
		/// </summary>
		public virtual void Assign(System.MarshalByRefObject Source) {
			if (Source is TRule) {
				BeginUpdate();
				try {
					if (!object.Equals(Engine, (Source as TRule).Engine)) {
						if (!(this.Engine is TInferenceEngine)) {
							throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SUnknownEngine"));
						}
						TRule Rl = (this.Engine as TInferenceEngine).ParseRule((Source as TRule).ToString());
						try {
							Assign(Rl);
						} finally {
							Rl.Free();
						}
					} else {
						// RuleName goes through its setter, so name checks and the engine rename
						// apply. Patterns and Actions setters rebuild and copy the lists.
						RuleName = (Source as TRule).RuleName;
						FEnabled = (Source as TRule).Enabled;
						FComment = (Source as TRule).Comment;
						FOneShot = (Source as TRule).OneShot;
						Patterns = (Source as TRule).Patterns;
						Actions = (Source as TRule).Actions;
						// Stores the source's salience value object itself, not a copy, and
						// evaluates it again.
						SetSalience((Source as TRule).SalienceValue);
					}
				} finally {
					EndUpdate();
				}
			} else {
				Borland.Vcl.TPersistentHelper.Assign(this, Source);
			}
		}
		/// <summary>
		/// The engine is the owner when the owner is a TInferenceEngine. At design time it is
		/// searched for among the owner's components. The default name comes from the ID: ID 7
		/// gives "Rule_7", and with no engine the ID stays 0, giving "Rule_0". The constructor does
		/// not add the rule to the engine's Rules; SetEngine does.
		/// </summary>
		public TRule(Component AOwner) {
			Borland.Vcl.TComponentHelper.Create(this, AOwner);
			FComment = "";
			FBindings = new Borland.Vcl.TObjectList();
			FPatterns = new TRulePatternList(this);
			FActions = new TRuleActionList(this);
			FSalienceValue = new TIEValue(0, TIEType.dtInteger);
			FEnabled = true;
			if (AOwner is TInferenceEngine) {
				FEngine = AOwner;
			} else if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & DesigningState) != 0) {
				FEngine = SolriRio.AI.Inference.Units.IEHelperFunctions.FindComponentType(AOwner, TInferenceEngine.MetaClass.Instance);
			}
			if (Engine != null) {
				FID = (this.Engine as TInferenceEngine).NewRuleId();
			}
			FRuleName = "Rule_" + Borland.Vcl.Units.SysUtils.IntToStr(ID);
		}
		/// <summary>
		/// Drops the engine and handler references, then frees the three owned lists. After this
		/// the list properties return null.
		/// </summary>
		public virtual void Dispose() {
			if (!Disposed_) {
				FEngine = null;
				FOnChange = null;
				FActions.Free();
				FActions = null;
				FBindings.Free();
				FBindings = null;
				FPatterns.Free();
				FPatterns = null;
				base.Dispose();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Builds the candidate binding first. If an existing binding is Equal to it, the candidate
		/// is freed and the existing one is returned, so each distinct binding is stored once.
		/// </summary>
		public virtual TBinding AddBinding([TIEName] string AName, int AFactIndex, string ASlotIndex, int ASubIndex) {
			TBinding AItem = new TBinding(AName, AFactIndex, ASlotIndex, ASubIndex);
			for (int J = 0; J < Bindings.Count; J++) {
				if (this[J].Equals(AItem)) {
					AItem.Free();
					return this[J];
				}
			}
			Bindings.Add(AItem);
			return AItem;
		}
		/// <summary>
		/// Suppressed while any BeginUpdate is open. Otherwise the engine's RuleChange runs first
		/// and then OnChange.
		/// </summary>
		public virtual void Change(object Sender) {
			if (FUpdateCount <= 0) {
				if (Engine is TInferenceEngine) {
					(this.Engine as TInferenceEngine).RuleChange(this);
				}
				if (FOnChange != null) {
					FOnChange(this);
				}
			}
		}
		public virtual void BeginUpdate() {
			FUpdateCount = (FUpdateCount + 1);
		}
		/// <summary>
		/// The count never drops below zero, and Change fires whenever it is zero after the call.
		/// Begin, Begin, End, End gives one Change; an EndUpdate with no BeginUpdate still fires
		/// one.
		/// </summary>
		public virtual void EndUpdate() {
			if (FUpdateCount > 0) {
				FUpdateCount = (FUpdateCount - 1);
			}
			if (FUpdateCount == 0) {
				Change(null);
			}
		}
		/// <summary>
		/// Resolves the salience expression in a context pushed from the engine's global context
		/// and caches the integer in FSalience. The context is popped and freed even on error.
		/// Without an engine the cached value is returned as is.
		/// </summary>
		public virtual int EvaluateSalience() {
			TIEContext Context;
			int result = Salience;
			if (Engine is TInferenceEngine) {
				Context = (this.Engine as TInferenceEngine).GlobalContext.Push();
				try {
					FSalience = SalienceValue.Resolve(Context).AsInteger;
				} finally {
					Context.Pop();
					Context.Free();
				}
				result = Salience;
			}
			return result;
		}
		/// <summary>
		/// Fills Context from a match token. Bindings whose slot marks them local are skipped, as
		/// are token positions holding the engine's NullFact. A pattern binding yields the fact ID,
		/// SubIndex -1 yields the whole slot, and any other SubIndex picks that element of the
		/// slot's list. The rule name is then bound as an atom under SRuleBinding.
		/// </summary>
		public virtual void Prepare([System.Runtime.InteropServices.In] IReteToken Token, TIEContext Context) {
			IFact Fact;
			int LastBinding = BindingCount - 1;
			for (int Idx = 0; Idx <= LastBinding; Idx++) {
				TBinding Bind = this[Idx];
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Bind.SlotIndex, SolriRio.AI.Inference.Units.IEConsts.SLocalBinding) != 0) {
					Fact = Token[Bind.FactIndex];
					if (!Fact.Equals(((TInferenceEngine)Engine).NullFact)) {
						if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Bind.SlotIndex, SolriRio.AI.Inference.Units.IEConsts.SPatternBinding) == 0) {
							Bind.Value = new TIEValue(Fact.ID, TIEType.dtFactId);
						} else if (Bind.SubIndex == -1) {
							Bind.Value = Fact[Bind.SlotIndex];
						} else {
							Bind.Value = Fact[Bind.SlotIndex].AsList[Bind.SubIndex];
						}
						Context.AddLocalBinding(Bind.Name, Bind.Value);
					}
				}
			}
			Context.AddLocalBinding(SolriRio.AI.Inference.Units.IEConsts.SRuleBinding, new TIEValue(RuleName, TIEType.dtAtom));
		}
		/// <summary>
		/// Runs the rule for one token in a fresh child context. Prepare must come first so actions
		/// can read the bindings. An OnFire handler that sets a return skips every action, and the
		/// loop stops at the first action that sets one. The finally block clears any pending
		/// return so it doesn't reach the outer context, then pops and frees the context.
		/// </summary>
		public virtual void Fire([System.Runtime.InteropServices.In] IReteToken Token) {
			if (!(this.Engine is TInferenceEngine)) {
				throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SUnknownEngine"));
			}
			TIEContext Context = (this.Engine as TInferenceEngine).GlobalContext.Push();
			try {
				Context.ClearReturnValue();
				Prepare(Token, Context);
				FHasFired = true;
				if (FOnFire != null) {
					FOnFire(this, Context);
				}
				if (!Context.Returning) {
					int LastAction = Actions.Count - 1;
					for (int I = 0; I <= LastAction; I++) {
						Actions[I].Execute(Context);
						if (Context.Returning) {
							break;
						}
					}
				}
			} finally {
				if (Context.Returning) {
					Context.ClearReturnValue();
				}
				Context.Pop();
				Context.Free();
			}
		}
		/// <summary>
		/// Clears only the fired flag; bindings and salience stay as they are.
		/// </summary>
		public virtual void Reset() {
			FHasFired = false;
		}
		/// <summary>
		/// Replaces the salience expression and evaluates it at once, so Salience matches the new
		/// expression when an engine is present. No Change is raised here.
		/// </summary>
		public virtual void SetSalience([System.Runtime.InteropServices.In] IIEValue Value) {
			FSalienceValue = Value;
			EvaluateSalience();
		}
		/// <summary>
		/// Uses the engine's printer when there is a TInferenceEngine, otherwise the parser unit's
		/// PrettyPrint.
		/// </summary>
		public override string ToString() {
			if (Engine is TInferenceEngine) {
				return (this.Engine as TInferenceEngine).PrettyPrint(this);
			} else {
				return SolriRio.AI.Inference.Units.IEClipsParser.PrettyPrint(this);
			}
		}
		/// <summary>
		/// Returns the first position whose name compares as 0, or -1. AddPattern treats -1 as "not
		/// yet bound".
		/// </summary>
		public int IndexOfBinding([System.Runtime.InteropServices.In] string Name) {
			for (int I = 0; I < FBindings.Count; I++) {
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((TBinding)FBindings[I]).Name, Name) == 0) {
					return I;
				}
			}
			return -1;
		}
		[System.ComponentModel.Browsable(false)]
		public int BindingCount {
			get {
				return GetBindingCount();
			}
		}
		[System.Runtime.CompilerServices.IndexerName("Binding")]
		[System.ComponentModel.Browsable(false)]
		public TBinding this[int Index] {
			get {
				return GetBinding(Index);
			}
		}
		/// <summary>
		/// Returns null when no binding has that name.
		/// </summary>
		public TBinding get_BindingByName(string Index) {
			return GetBindingByName(Index);
		}
		[System.ComponentModel.Browsable(false)]
		public int ID {
			get {
				return FID;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public string AsString {
			get {
				return ToString();
			}
		}
		/// <summary>
		/// Setting Actions copies entries into the owned list and does not replace it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TRuleActionList Actions {
			get {
				return FActions;
			}
			[param: System.Runtime.InteropServices.In]
			set {
				SetActions(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public string Compilation {
			get {
				return FCompilation;
			}
			set {
				FCompilation = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TRulePatternList Patterns {
			get {
				return FPatterns;
			}
			[param: System.Runtime.InteropServices.In]
			set {
				SetPatterns(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool HasFired {
			get {
				return FHasFired;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public string Comment {
			get {
				return FComment;
			}
			set {
				FComment = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public bool Enabled {
			get {
				return FEnabled;
			}
			set {
				FEnabled = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public Component Engine {
			get {
				return FEngine;
			}
			[param: System.Runtime.InteropServices.In]
			set {
				SetEngine(value);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnChange() {
			return FOnChange;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(Borland.Vcl.TNotifyEvent Value) {
			FOnChange = Value;
		}
		/// <summary>
		/// Single-handler event: add overwrites any earlier handler, and remove clears it only when
		/// the same delegate is passed. The accessors lock on this instance.
		/// </summary>
		public event Borland.Vcl.TNotifyEvent OnChange {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnChange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				if (get_OnChange() == value) {
					set_OnChange(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRuleFireEvent get_OnFire() {
			return FOnFire;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnFire(TRuleFireEvent Value) {
			FOnFire = Value;
		}
		/// <summary>
		/// Same single-handler rule as OnChange, for the handler Fire calls.
		/// </summary>
		public event TRuleFireEvent OnFire {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnFire(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				if (get_OnFire() == value) {
					set_OnFire(null);
				}
			}
		}
		[System.ComponentModel.Browsable(true)]
		public bool OneShot {
			get {
				return FOneShot;
			}
			set {
				FOneShot = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		[TIEName]
		public string RuleName {
			[return: TIEName]
			get {
				return FRuleName;
			}
			[param: System.Runtime.InteropServices.In]
			[param: TIEName]
			set {
				SetRuleName(value);
			}
		}
		[System.ComponentModel.Browsable(true)]
		public int Salience {
			get {
				return FSalience;
			}
			[param: System.Runtime.InteropServices.In]
			set {
				SetSalienceInteger(value);
			}
		}
		[return: Borland.Vcl.TComponentName]
		protected internal string GetName() {
			return Borland.Vcl.TComponentHelper.GetName(this);
		}
		[return: Borland.Vcl.TComponentName]
		public string get_Name() {
			return GetName();
		}
		protected internal virtual void SetName([System.Runtime.InteropServices.In] [Borland.Vcl.TComponentName] string NewName) {
			Borland.Vcl.TComponentHelper.SetName(this, NewName);
		}
		void Borland.Vcl.__n540d45434920155a96117943.SetName(string NewName) {
			this.SetName(NewName);
		}
		public void set_Name([System.Runtime.InteropServices.In] [Borland.Vcl.TComponentName] string NewName) {
			SetName(NewName);
		}
		public bool stored_Name() {
			return Borland.Vcl.TComponentHelper.stored_Name(this);
		}
		[return: Borland.Vcl.Variant]
		protected internal object GetTag() {
			return Borland.Vcl.TComponentHelper.GetTag(this);
		}
		[System.ComponentModel.Browsable(true)]
		[Borland.Vcl.Variant]
		public object Tag {
			[return: Borland.Vcl.Variant]
			get {
				return GetTag();
			}
			[param: Borland.Vcl.Variant]
			set {
				SetTag(value);
			}
		}
		protected internal void SetTag([Borland.Vcl.Variant] object Value) {
			Borland.Vcl.TComponentHelper.SetTag(this, Value);
		}
		protected internal void ChangeName([System.Runtime.InteropServices.In] [Borland.Vcl.TComponentName] string NewName) {
			Borland.Vcl.TComponentHelper.ChangeName(this, NewName);
		}
		protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, Component Root) {
			Borland.Vcl.TComponentHelper.GetChildren(this, Proc, Root);
		}
		void Borland.Vcl.__n540d45434920155a96117943.GetChildren(Borland.Vcl.TGetChildProc Proc, Component Root) {
			this.GetChildren(Proc, Root);
		}
		protected internal virtual Component GetChildOwner() {
			return Borland.Vcl.TComponentHelper.GetChildOwner(this);
		}
		Component Borland.Vcl.__n540d45434920155a96117943.GetChildOwner() {
			return this.GetChildOwner();
		}
		protected internal virtual Component GetChildParent() {
			return Borland.Vcl.TComponentHelper.GetChildParent(this);
		}
		Component Borland.Vcl.__n540d45434920155a96117943.GetChildParent() {
			return this.GetChildParent();
		}
		protected internal virtual System.MarshalByRefObject GetOwner() {
			return Borland.Vcl.TComponentHelper.GetOwner(this);
		}
		System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner() {
			return this.GetOwner();
		}
		protected internal Borland.Vcl.TComponentSite GetSiteObject() {
			return Borland.Vcl.TComponentHelper.GetSiteObject(this);
		}
		protected internal void HandleDisposed(object Sender, System.EventArgs Args) {
			Borland.Vcl.TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		protected internal virtual void PaletteCreated() {
			Borland.Vcl.TComponentHelper.PaletteCreated(this);
		}
		void Borland.Vcl.__n540d45434920155a96117943.PaletteCreated() {
			this.PaletteCreated();
		}
		protected internal virtual void ReadState(Borland.Vcl.TReader Reader) {
			Borland.Vcl.TComponentHelper.ReadState(this, Reader);
		}
		void Borland.Vcl.__n540d45434920155a96117943.ReadState(Borland.Vcl.TReader Reader) {
			this.ReadState(Reader);
		}
		protected internal void SetAncestor(bool Value) {
			Borland.Vcl.TComponentHelper.SetAncestor(this, Value);
		}
		protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool SetChildren) {
			Borland.Vcl.TComponentHelper.SetDesigning(this, Value, SetChildren);
		}
		protected internal void SetInline(bool Value) {
			Borland.Vcl.TComponentHelper.SetInline(this, Value);
		}
		protected internal void SetDesignInstance(bool Value) {
			Borland.Vcl.TComponentHelper.SetDesignInstance(this, Value);
		}
		protected internal virtual void SetChildOrder(Component Child, int Order) {
			Borland.Vcl.TComponentHelper.SetChildOrder(this, Child, Order);
		}
		void Borland.Vcl.__n540d45434920155a96117943.SetChildOrder(Component Child, int Order) {
			this.SetChildOrder(Child, Order);
		}
		protected internal virtual void Updating() {
			Borland.Vcl.TComponentHelper.Updating(this);
		}
		void Borland.Vcl.__n540d45434920155a96117943.Updating() {
			this.Updating();
		}
		protected internal virtual void Updated() {
			Borland.Vcl.TComponentHelper.Updated(this);
		}
		void Borland.Vcl.__n540d45434920155a96117943.Updated() {
			this.Updated();
		}
		protected internal virtual void ValidateRename(Component AComponent, [System.Runtime.InteropServices.In] string CurName, [System.Runtime.InteropServices.In] string NewName) {
			Borland.Vcl.TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		void Borland.Vcl.__n540d45434920155a96117943.ValidateRename(Component AComponent, string CurName, string NewName) {
			this.ValidateRename(AComponent, CurName, NewName);
		}
		protected internal virtual void ValidateContainer(Component AComponent) {
			Borland.Vcl.TComponentHelper.ValidateContainer(this, AComponent);
		}
		void Borland.Vcl.__n540d45434920155a96117943.ValidateContainer(Component AComponent) {
			this.ValidateContainer(AComponent);
		}
		protected internal virtual void ValidateInsert(Component AComponent) {
			Borland.Vcl.TComponentHelper.ValidateInsert(this, AComponent);
		}
		void Borland.Vcl.__n540d45434920155a96117943.ValidateInsert(Component AComponent) {
			this.ValidateInsert(AComponent);
		}
		protected internal virtual void WriteState(Borland.Vcl.TWriter Writer) {
			Borland.Vcl.TComponentHelper.WriteState(this, Writer);
		}
		void Borland.Vcl.__n540d45434920155a96117943.WriteState(Borland.Vcl.TWriter Writer) {
			this.WriteState(Writer);
		}
		public void DestroyComponents() {
			Borland.Vcl.TComponentHelper.DestroyComponents(this);
		}
		public void Destroying() {
			Borland.Vcl.TComponentHelper.Destroying(this);
		}
		public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action) {
			return Borland.Vcl.TComponentHelper.ExecuteAction(this, Action);
		}
		public Component FindComponent([System.Runtime.InteropServices.In] string AName) {
			return Borland.Vcl.TComponentHelper.FindComponent(this, AName);
		}
		public void FreeNotification(Component AComponent) {
			Borland.Vcl.TComponentHelper.FreeNotification(this, AComponent);
		}
		public void RemoveFreeNotification(Component AComponent) {
			Borland.Vcl.TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		public Borland.Vcl.TComponentEnumerator GetEnumerator() {
			return Borland.Vcl.TComponentHelper.GetEnumerator(this);
		}
		public virtual Component GetParentComponent() {
			return Borland.Vcl.TComponentHelper.GetParentComponent(this);
		}
		public virtual string GetNamePath() {
			return Borland.Vcl.TComponentHelper.GetNamePath(this);
		}
		public virtual bool HasParent() {
			return Borland.Vcl.TComponentHelper.HasParent(this);
		}
		public void InsertComponent(Component AComponent) {
			Borland.Vcl.TComponentHelper.InsertComponent(this, AComponent);
		}
		public void RemoveComponent(Component AComponent) {
			Borland.Vcl.TComponentHelper.RemoveComponent(this, AComponent);
		}
		public virtual void SetParentComponent(Component Value) {
			Borland.Vcl.TComponentHelper.SetParentComponent(this, Value);
		}
		public void SetSubComponent(bool IsSubComponent) {
			Borland.Vcl.TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action) {
			return Borland.Vcl.TComponentHelper.UpdateAction(this, Action);
		}
		public bool IsImplementorOf([System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] object I) {
			return Borland.Vcl.TComponentHelper.IsImplementorOf(this, I);
		}
		public bool ReferenceInterface([System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] object I, Borland.Vcl.TOperation Operation) {
			return Borland.Vcl.TComponentHelper.ReferenceInterface(this, I, Operation);
		}
		public static void ChangeComponentName(Component Instance, [System.Runtime.InteropServices.In] string NewName) {
			Borland.Vcl.TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		public static void SetComponentParent(Component Instance, Component Parent) {
			Borland.Vcl.TComponentHelper.SetComponentParent(Instance, Parent);
		}
		/// <summary>
		/// AssignTo forwards to TPersistentHelper, as Assign does for sources that aren't TRule.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
			Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
		}
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest) {
			this.AssignTo(Dest);
		}
		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() {
			return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
		}
		/// <summary>
		/// Frees through TObjectHelper, which AddBinding and Loaded also use on temporary objects.
		/// </summary>
		public void Free() {
			Borland.Delphi.TObjectHelper.Free(this);
		}
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		[Borland.Delphi.TMethod(4u)]
		public static string ClassName(TRule.MetaClass Self) {
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(TRule.MetaClass Self, [System.Runtime.InteropServices.In] string Name) {
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TRule.MetaClass Self) {
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[Borland.Delphi.TMethod(4u)]
		public static System.Type ClassInfo(TRule.MetaClass Self) {
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[Borland.Delphi.TMethod(4u)]
		public static bool InheritsFrom(TRule.MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[Borland.Delphi.TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TRule.MetaClass Self, [System.Runtime.InteropServices.In] string AName) {
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[Borland.Delphi.TMethod(4u)]
		public static string MethodName(TRule.MetaClass Self, System.Reflection.MemberInfo ACode) {
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message) {
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Runs the IERule unit's class constructor before TRule is first used.
		/// </summary>
		static TRule() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IERule).TypeHandle);
		}
	}
}
