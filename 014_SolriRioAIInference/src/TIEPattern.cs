/*
 * Represents one pattern of a rule: a fact template plus an ordered list of match tests for each
 * slot. FTests is a sorted string list keyed by slot name. Each entry's object is a TSlotTests
 * list, and its per-index value is a slot length, which starts at -1. Setters and the test
 * callbacks route through Change, which tells the owning TRule and the OnChange handler unless
 * BeginUpdate/EndUpdate nesting holds it back. The test callbacks also keep running counts of all
 * tests and of OR (non-conjunction) tests. FixTests uses those counts to rewrite OR groups into
 * equality tests against generated or/and function calls.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SolriRio.Common;
using SolriRio.AI.Inference.Units;
using Borland.Delphi;
using Borland.Vcl;
using TClass = Borland.Delphi.__na21253d601aa31a4612b438b;
using TPersistent = Borland.Vcl.__n55dcf512b8b3d981086a5e3e;

namespace SolriRio.AI.Inference 
{
	#region TIEPattern

	[Borland.Delphi.TUnitName("SolriRio.AI.Inference.IEFacts")]
	public partial class TIEPattern : MarshalByRefObject, IDisposable, TPersistent
	{
		/// <summary>
		/// Set by the first Dispose so later calls do nothing.
		/// </summary>
		internal bool Disposed_;
		internal string FBoundName;
		internal string FComment;
		internal bool FExplicit;
		internal IFactTemplate FFactTemplate;
		internal string FName;
		/// <summary>
		/// Only its parity matters for Negated; for example 2 is not negated and 3 is.
		/// </summary>
		internal int FNegatedCount;
		/// <summary>
		/// Count of tests whose Conjunction is false; FixTests does nothing while it is zero.
		/// </summary>
		internal int FNumORConstraints;
		internal int FNumSlotTests;
		internal TNotifyEvent FOnChange;
		internal System.ComponentModel.Component FOwner;
		/// <summary>
		/// Sorted slot-name list: the object at each index is that slot's TSlotTests, and the
		/// indexed value is the slot length.
		/// </summary>
		internal TGStringList FTests;
		internal bool FUnique;
		/// <summary>
		/// Nesting depth of BeginUpdate; Change stays silent while it is above zero.
		/// </summary>
		internal int FUpdateCount;
		/// <summary>
		/// Holds a single handler: adding one replaces whatever was stored before.
		/// </summary>
		public event TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnChange(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removal clears the handler only when it is the one stored; any other value is
				// ignored.
				if (get_OnChange() == value)
					set_OnChange(null);
			}
		}

		#region Accessors
		[Browsable(false)]
		public bool Negated
		{ 
			get { return IsNegated(); }
		}

		[Browsable(false)]
		public Component Owner
		{ 
			get { return FOwner; }
		}

		[Browsable(false)]
		public int SlotCount
		{ 
			get { return GetSlotCount(); }
		}

		/// <summary>
		/// Returns the slot name at a sorted position, so indexes follow alphabetical order, not
		/// template order.
		/// </summary>
		[IndexerName("SlotName")]
		[Browsable(false)]
		public string this[int Index] 
		{
			get { return GetSlotName(Index);	}
		}

		public int get_SlotLength(int Index)
		{ return GetSlotLength(Index); }

		public void set_SlotLength(int Index, [In] int Value)
		{ SetSlotLength(Index, Value); }

		public int get_SlotTestCount(int SlotIndex) 
		{ return GetSlotTestCount(SlotIndex); }

		public TSlotTests get_SlotTests(int ASlotIndex) 
		{ return GetSlotTests(ASlotIndex); }

		public TIEPatternMatchTest get_SlotTest(int ASlotIndex, int ATestIndex) 
		{ return GetSlotTest(ASlotIndex, ATestIndex); }

		public void set_SlotTest(int ASlotIndex, int ATestIndex, [In] TIEPatternMatchTest Value) 
		{ SetSlotTest(ASlotIndex, ATestIndex, Value); }

		[Browsable(false)]
		public int NumSlotTests
		{ 
			get { return FNumSlotTests; }
		}

		[Browsable(false)]
		public int NumORConstraints
		{ 
			get { return FNumORConstraints; }
		}

		[Browsable(false)]
		public string AsString
		{ 
			get { return ToString(); }
		}

		[Browsable(true)]
		public string Comment
		{ 
			get { return FComment; }
			set { FComment = value; }
		}

		[Browsable(true)]
		public IFactTemplate FactTemplate
		{ 
			get { return FFactTemplate; }
		}

		[Browsable(true)]
		public int NegatedCount
		{ 
			get { return FNegatedCount; }
			[param: In]
			set { SetNegatedCount(value); }
		}

		[Browsable(true)]
		[TIEName]
		public string BoundName
		{ 
			[return: TIEName]
			get { return FBoundName; }
			[param: In]
			[param: TIEName]
			set { SetBoundName(value); }
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange() { return FOnChange; }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value) { FOnChange = Value; }

		[TIEName]
		[Browsable(true)]
		public string Name
		{ 
			[return: TIEName]
			get { return FName; }
			[param: In]
			[param: TIEName]
			set { SetName(value); }
		}

		[Browsable(true)]
		public bool Unique
		{ 
			get { return FUnique; }
			[param: In]
			set { SetUnique(value); }
		}

		[Browsable(true)]
		public bool Explicit
		{ 
			get { return FExplicit; }
			[param: In]
			set { SetExplicit(value); }
		}
		#endregion

		#region ExtSys
		/// <summary>
		/// An odd count means negated; for example NegatedCount 3 gives 3 % 2 == 1, so true.
		/// </summary>
		internal bool IsNegated() { return NegatedCount%2 == 1; }

		/// <summary>
		/// Counts every slot name, including slots that have no tests yet.
		/// </summary>
		internal int GetSlotCount() { return FTests.Count; }

		internal TIEPatternMatchTest GetSlotTest(int ASlotIndex, int ATestIndex)
		{ return get_SlotTests(ASlotIndex)[ATestIndex]; }

		internal int GetSlotTestCount(int SlotIndex) 
		{ 
			// A slot whose entry has no TSlotTests object reports zero tests.
			if (get_SlotTests(SlotIndex) == null)
				return 0; 

			return get_SlotTests(SlotIndex).Count; 
		}

		/// <summary>
		/// The "as" cast yields null when the slot has no TSlotTests attached.
		/// </summary>
		internal TSlotTests GetSlotTests(int ASlotIndex)
		{ return FTests.get_Objects(ASlotIndex) as TSlotTests; }

		internal void SetSlotTest(int ASlotIndex, int ATestIndex, [In] TIEPatternMatchTest Value)
		{
			// Needs an existing tests list for the slot; the write happens only when Equals
			// reports a different test.
			if (GetSlotTest(ASlotIndex, ATestIndex).Equals(Value) == false)
				get_SlotTests(ASlotIndex)[ATestIndex] = Value;
		}

		internal string GetSlotName(int Index)
		{ return FTests.get_Strings(Index); }

		protected internal TStrings Tests
		{ 
			get { return FTests; }
			[param: In]
			set { SetTests(value); }
		}

		/// <summary>
		/// Rebuilds this pattern's slots from another list, copying each test so the copies belong
		/// to this pattern.
		/// </summary>
		internal void SetTests([In] TStrings Value)
		{
			// Brackets the rebuild so the many AddTest calls produce one Change at EndUpdate.
			BeginUpdate(); 
			try {
				Tests.Clear();

				bool ExtSys = Value is TGStringList;
				TSlotTests Slot;
				TIEPatternMatchTest Test;

				for (int i = 0; i <= Value.Count - 1; i++)
				{
					Slot = (TSlotTests) Value.get_Objects(i);
					// A slot with no tests list, or an empty one, is carried over by name only.
					if (Slot != null && Slot.Count > 0)
						for (int x = 0; x <= Slot.Count - 1; x++)
						{
							// AddTest throws when the slot is not in this pattern's template, so
							// the source must use the same template's slots.
							Test = CreatePatternMatchTest(Slot[x]);
							AddTest(Value.get_Strings(i), Test);
						}
					else
						Tests.Add(Value.get_Strings(i));

					// Lengths are copied only when the source is a TGStringList; a null length
					// becomes 0.
					if (ExtSys)
						if (((TGStringList) Value)[i] == null)
							set_SlotLength(i, 0);
						else
							set_SlotLength(i, (int) ((TGStringList) Value)[i]);
				}
			} finally { EndUpdate(); }
		}

		internal int GetSlotLength(int Index)
		{
			// A slot with no stored length reads as 0.
			if (((TGStringList) FTests)[Index] == null)
				return 0;

			return (int)((TGStringList) FTests)[Index];
		}
		#endregion

		protected internal virtual void Change()
		{
			// Nothing fires during an update block; the owning rule is told before the OnChange
			// handler.
			if (FUpdateCount <= 0) {
				if (Owner is TRule)
					((TRule)Owner).Change(this);

				if (FOnChange != null)
					FOnChange(this);
			}
		}

		protected internal virtual TIEPatternMatchTest CreatePatternMatchTest(TIEPattern AOwner, TSlotTestType SlotTestType, int SubIndex, [In] IIEValue Value)
		{ return new TIEPatternMatchTest(AOwner, SlotTestType, SubIndex, Value);	}

		/// <summary>
		/// Builds a new test owned by this pattern and copies Test's settings into it.
		/// </summary>
		protected internal virtual TIEPatternMatchTest CreatePatternMatchTest(TIEPatternMatchTest Test)
		{
			TIEPatternMatchTest Result = new TIEPatternMatchTest(this);

			Result.Assign(Test);
			return Result;
		}

		/// <summary>
		/// Adds a test under a slot name after checking that the template exists and contains that
		/// slot.
		/// </summary>
		protected internal virtual void AddTest([TIEName] string SlotName, TIEPatternMatchTest Test)
		{
			if (FactTemplate == null)
				throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNoTemplate));
            
			// An unknown slot name raises an error whose message carries the name.
			if (!FactTemplate.ContainsSlot(SlotName))
				throw ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidSlotName), new object[] { SlotName } );

            int Index = Tests.IndexOf(SlotName);

            // A missing slot is inserted at its sorted position with a fresh tests list and length
            // -1.
            if (Index == -1) {
                Index = Tests.AddObject(SlotName, new TSlotTests(this));
                set_SlotLength(Index, -1);
            }

            TSlotTests Slot = Tests.get_Objects(Index) as TSlotTests;

            // Covers slots that exist by name (for example, seeded from the template) but have no
            // tests list yet.
            if (Slot == null) {
                Tests.set_Objects(Index, new TSlotTests(this));
                Slot = Tests.get_Objects(Index) as TSlotTests;
            }

			// Reserves a new entry at the end of the slot's list, then stores the test in it.
			int NewIndex = Slot.Add(null);
            Slot[NewIndex] = Test;
		}

		/// <summary>
		/// Shared setup for the constructors that take a template. The list is sorted and set to
		/// free its objects.
		/// </summary>
		protected internal virtual void InitializeClass(Component AOwner, [In] string AName, [In] IFactTemplate AFactTemplate, int ANegatedCount)
		{
			FOwner = AOwner;
			FName = AName;
			FFactTemplate = AFactTemplate;
			FNegatedCount = ANegatedCount;

			FTests = new TGStringList();
			((TGStringList) FTests).Sorted = true;
			((TGStringList) FTests).FreeObjects = true;

			// Seeds the list with every template slot name, each with length -1. With no template
			// the list stays empty, and AddTest will throw.
			if (FactTemplate != null) {
                IStringIterator Iter = FFactTemplate.SlotNames;
                while (Iter.HasMoreElements())
                    set_SlotLength(FTests.Add(Iter.NextElement()), -1);
			}
		}

		protected internal virtual void SetBoundName([In] [TIEName] string Value)
		{
			// A negated pattern whose name equals STestCE cannot take a binding.
			if (Negated && Name == IEConsts.STestCE)
				throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidPatternBinding));
            
			if (Value != FBoundName) {
				FBoundName = Value;
				Change();
			}
		}

		protected internal virtual void SetExplicit([In] bool Value)
		{
			if (Value != FExplicit) {
				FExplicit = Value;
				Change();
			}
		}

		protected internal virtual void SetName([In] [TIEName] string Value)
		{
			// Unlike the other setters, renaming does not call Change.
			if (Value != FName)
                FName = Value;
		}

		protected internal virtual void SetNegatedCount([In] int Value)
		{
			if (Value != FNegatedCount) {
				FNegatedCount = Value;
				Change();
			}
		}

		protected internal virtual void SetUnique([In] bool Value)
		{
			if (Value != FUnique) {
				FUnique = Value;
				Change();
			}
		}

		protected internal virtual void SetSlotLength(int Index, [In] int Value)
		{
			// Writes the length only when it differs from the stored one.
			if (Value != get_SlotLength(Index))
				((TGStringList) FTests)[Index] = Value;
		}

		/// <summary>
		/// Keeps the counters in step with list events. For example, adding a test whose
		/// Conjunction is false raises NumSlotTests and NumORConstraints by one each.
		/// </summary>
		protected internal virtual void TestNotification(TIEPatternMatchTest Test, TListNotification Action)
		{
			if (Action == TListNotification.lnAdded) {
				FNumSlotTests++;
				if (!Test.Conjunction)
					FNumORConstraints++;
			} else if (Action == TListNotification.lnExtracted || Action == TListNotification.lnDeleted) {
				FNumSlotTests--;
				if (!Test.Conjunction)
					FNumORConstraints--;
			}

			// Change is raised for every action, including ones that leave the counters alone.
			Change();
		}

		protected internal virtual void TestChange([In] TIEPatternMatchTest Test)
		{ Change();	}

		protected internal virtual void TestConjunctionChange([In] TIEPatternMatchTest Test)
		{
			// Test.Conjunction already holds its new value, so true means one fewer OR test and
			// false means one more.
			if (Test.Conjunction)
				FNumORConstraints--;
			else
				FNumORConstraints++;

			Change();
		}

		/// <summary>
		/// Copies fields directly, bypassing the setters and their checks, then rebuilds the tests
		/// through the Tests setter. The whole copy sits in one update block, so it raises one
		/// Change.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source)
		{
			if (Source is TIEPattern) {
                BeginUpdate();
                try {
                    FComment = ((TIEPattern) Source).Comment;
                    FBoundName = ((TIEPattern) Source).BoundName;
                    FUnique = ((TIEPattern) Source).Unique;
                    FExplicit = ((TIEPattern) Source).Explicit;
                    FBoundName = ((TIEPattern) Source).BoundName;

                    FName = ((TIEPattern) Source).Name;
                    FFactTemplate = ((TIEPattern) Source).FactTemplate;
                    FNegatedCount = ((TIEPattern) Source).NegatedCount;

                    Tests = ((TIEPattern) Source).Tests;
                } finally { EndUpdate(); }

			} else
				TPersistentHelper.Assign(this, Source);
		}


		public TIEPattern(Component AOwner, [In] string AName, TFactTemplate AFactTemplate, int ANegatedCount)
		{
			TPersistentHelper.Create(this);
			InitializeClass(AOwner, AName, AFactTemplate, ANegatedCount);
		}

		public TIEPattern(Component AOwner, [In] string AName, [In] IFactTemplate AFactTemplate, int ANegatedCount)
		{
			TPersistentHelper.Create(this);
			InitializeClass(AOwner, AName, AFactTemplate, ANegatedCount);
		}

		/// <summary>
		/// Builds a pattern on another pattern's template, with its own name and negation. It
		/// copies only the tests, and none of the other properties.
		/// </summary>
		public TIEPattern(Component AOwner, TIEPattern Pattern, [In] string AName, int ANegatedCount)
		{
			TPersistentHelper.Create(this);
			InitializeClass(AOwner, AName, Pattern.FactTemplate, ANegatedCount);

			BeginUpdate();
			try {
				TIEPatternMatchTest Test;
				IIEValue Value;

                for (int i = 0; i <= Pattern.SlotCount - 1; i++)
                    for (int x = 0; x <= Pattern.get_SlotTestCount(i) - 1; x++) {
                        Test = Pattern.get_SlotTest(i, x);
                        
                        Value = new TIEValue();
                        // Picks variables and multi-variables whose text starts with SBlankPrefix.
                        // These get fresh symbols from the template owner's engine, so that owner
                        // must be a TInferenceEngine.
                        if ((Test.SlotValue.DType == TIEType.dtVariable || Test.SlotValue.DType == TIEType.dtMultiVariable) &&
                            Test.SlotValue.AsString.IndexOf(IEConsts.SBlankPrefix) == 0) {
                            if (Test.SlotValue.DType == TIEType.dtVariable)
                                Value.AsVariable = ((TInferenceEngine) FactTemplate.Owner).GenerateSymbol(IEConsts.SBlankPrefix);
                            else
                                Value.AsMultiVariable = ((TInferenceEngine) FactTemplate.Owner).GenerateSymbol(IEConsts.SBlankPrefix);
                        } else
                            Value.Assign(Test.SlotValue);

                        // Only equals and not-equals are kept: a source sttNotEquals test becomes
                        // a negated test, and every other type becomes sttEquals.
                        AddTest(Pattern[i], Value, Test.MultiSlotSubIndex, Test.SlotTestType ==	TSlotTestType.sttNotEquals, Test.Conjunction);
                    }
			} finally {	EndUpdate(); }
		}

		public virtual void Dispose()
		{
			// Runs once: it drops the owner, frees the slot list and clears the field.
			if (!Disposed_) {
                FOwner = null;
                FTests.Free();
                FTests = null;

				Disposed_ = true;
			}
		}

		public virtual void BeginUpdate()
		{ FUpdateCount++; }

		/// <summary>
		/// Each EndUpdate undoes one BeginUpdate. For example, after two BeginUpdate calls, the
		/// first EndUpdate goes 2 to 1 with no notice and the second goes 1 to 0 and calls Change.
		/// A call at 0 still calls Change.
		/// </summary>
		public virtual void EndUpdate()
		{
			if (FUpdateCount > 0)
				FUpdateCount--;

			if (FUpdateCount == 0)
				Change();
		}

		/// <summary>
		/// Builds the copy through the metaclass of the runtime class, so a subclass's own
		/// metaclass does the building. The copy has no owner.
		/// </summary>
		public virtual TIEPattern Clone(Component AEngine)
		{
			TIEPattern Result;

			// For a different engine, the template is found by name there or created and filled
			// from this one.
			if (Equals(AEngine, FactTemplate.Owner) == false && AEngine is TInferenceEngine) {
				IFactTemplate Template = ((TInferenceEngine) AEngine).FindFactTemplate(FactTemplate.TemplateName);

				if (Template == null) {
					Template = ((TInferenceEngine) AEngine).CreateFactTemplate(FactTemplate.TemplateName);
					Template.Assign(FactTemplate);
				}

				Result = (ClassType() as MetaClass).__n44d8890f883820620ec58307(null, Name, Template, NegatedCount) as TIEPattern;
				Result.Assign(this);

				// Assign copied the source's template, so this line puts back the target engine's
				// template.
				Result.FFactTemplate = Template;
			} else {
				Result = (ClassType() as MetaClass).__n44d8890f883820620ec58307(null, Name, FactTemplate, NegatedCount) as TIEPattern;
				Result.Assign(this);
			}

			return Result;
		}

		public virtual void AddTest([In] [TIEName] string SlotName, [In] IIEValue Value, [In] int SubIndex, [In] bool Negated, [In] bool Conjunction)
		{
            TIEPatternMatchTest Test;

            // Negated selects sttNotEquals; otherwise the test is sttEquals.
            if (Negated)
                Test = CreatePatternMatchTest(this, TSlotTestType.sttNotEquals, SubIndex, Value);
            else
                Test = CreatePatternMatchTest(this, TSlotTestType.sttEquals, SubIndex, Value);

            Test.Conjunction = Conjunction;

            AddTest(SlotName, Test);
		}

		/// <summary>
		/// Returns -1 when no slot has that name.
		/// </summary>
		public int IndexOfSlotName([In] string SlotName)
		{ return Tests.IndexOf(SlotName); }

		public virtual void SetOwner([In] Component Value)
		{
            // Change runs before the switch and again after it, so both the old and the new owner
            // are notified.
            if (!Equals(Value, Owner)) {
                if (Owner != null)
                    Change();
                FOwner = Value;
                if (Owner != null)
                    Change();
            }
		}

		/// <summary>
		/// Rewrites each slot's tests, grouping consecutive tests by MultiSlotSubIndex. A group
		/// with no OR test is cloned unchanged. A group with OR tests becomes two tests: one
		/// equating the slot position to a variable, and one equating it to an or call. Within the
		/// or call, a test plus the conjunction tests that follow it form one and argument.
		/// </summary>
		public virtual void FixTests()
		{
			if (NumORConstraints != 0) {
                TIEPatternMatchTest Test;
                IIEValue Value;
                string BindName;
                int ORCount;

                BeginUpdate();
                try {
                    for (int i = 0; i <= SlotCount - 1; i++)
                        if (get_SlotTests(i) != null) {
                            TSlotTests SlotTests = get_SlotTests(i);
                            if (SlotTests.Count != 0)
                            {
                                // Collects the rewritten tests; this local hides the Tests
                                // property inside the loop.
                                TObjectList Tests = new TObjectList();
								try {
									// Tracks the sub-index of the group being processed.
									int PrevIndex = SlotTests[0].MultiSlotSubIndex;
									int j = 0;
									while (j < SlotTests.Count) {

										bool ExistsOR = false;
										int z = j;
										// Scans the current group only, stopping at the first OR
										// test or where the sub-index changes.
										while (z <= SlotTests.Count - 1) {
											if (SlotTests[z].MultiSlotSubIndex != PrevIndex)
												break;

											Test = SlotTests[z];
											if (Test.Conjunction == false) {
												ExistsOR = true;
												break;
											}
											z++; 
										}

										// Clones the whole group and moves PrevIndex to the next
										// group's sub-index when it reaches it.
										if (ExistsOR == false)
											for (z = j; z <= SlotTests.Count - 1; z++)
												if (SlotTests[z].MultiSlotSubIndex != PrevIndex) {
													PrevIndex = SlotTests[z].MultiSlotSubIndex;
													break;
												} else {
													Tests.Add(SlotTests[z].Clone());
													j++;
												}
										else {
											// A leading variable test is reused as the binding and
											// is left out of the or call.
											if (SlotTests[j].SlotValue.DType == TIEType.dtVariable) {
												Value = SlotTests[j].SlotValue;
												j++;
											} else {
												// A generated binding needs the owning rule and its
												// engine.
												if (!(Owner is TRule))
													throw new EIEException("Rule missing for pattern");

												BindName = ((TInferenceEngine) ((TRule) Owner).Engine).GenerateSymbol(IEConsts.SBlankPrefix);
												Value = new TIEValue(BindName, TIEType.dtVariable);
                                            
                                                ((TRule) Owner).AddBinding(BindName, ((TRule) Owner).Patterns.IndexOf(this), this[i], PrevIndex);
											}
										
											Tests.Add(CreatePatternMatchTest(this, TSlotTestType.sttEquals, PrevIndex, Value));
       
											// OR
											IFunCall Call = new TFunctionCall((TInferenceEngine) ((TRule) Owner).Engine, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.OrFunctionName));
                                            // Splits the group at each OR test. For example, tests
                                            // A, B (conjunction), C (OR) give or(and(A,B), C). A
                                            // lone test is added directly, without an and call.
                                            do {
                                                ORCount = 1;
                                                for (z = j + 1; z <= SlotTests.Count - 1; z++)
                                                    if (SlotTests[z].Conjunction && SlotTests[z].MultiSlotSubIndex == PrevIndex)
                                                        ORCount++;
                                                    else
                                                        break;

                                                if (ORCount == 1)
                                                    Call.AddArgument(SlotTests[j].ConvertToFunCall((TInferenceEngine) ((TRule) Owner).Engine, Value));
                                                else {
                                                    IFunCall AndCall = new TFunctionCall((TInferenceEngine) ((TRule) Owner).Engine, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.AndFunctionName));
                                                    for (z = j; z <= j + ORCount - 1; z++)
                                                        AndCall.AddArgument(SlotTests[z].ConvertToFunCall((TInferenceEngine) ((TRule) Owner).Engine, Value));

                                                    Call.AddArgument(AndCall);
                                                }
                                                j += ORCount;
                                            } while (j != SlotTests.Count && SlotTests[j].MultiSlotSubIndex == PrevIndex);

											IIEValue CallValue = new TIEValue(Call);
											Tests.Add(CreatePatternMatchTest(this, TSlotTestType.sttEquals, PrevIndex, CallValue));

											// Moves on to the next group's sub-index once this
											// group is used up.
											if (j < SlotTests.Count && SlotTests[j].MultiSlotSubIndex != PrevIndex)
												PrevIndex = SlotTests[j].MultiSlotSubIndex; 
										}
									}

									// Replaces the slot's tests with the rewritten ones.
									SlotTests.Clear();
									for (int x = 0; x <= Tests.Count - 1; x++)
										SlotTests.Add(Tests.get_Items(x) as TIEPatternMatchTest);

									// Stops the temporary list from freeing the tests, since
									// SlotTests now holds them.
									Tests.OwnsObjects = false;
								} finally { Tests.Free();}
                            }
                        }
                } finally { EndUpdate(); }
            }
		}

		public override string ToString()
		{
			// Prefers the engine's printer when the template belongs to an engine; otherwise the
			// CLIPS-style printer is used.
			if (FactTemplate != null && FactTemplate.Owner is TInferenceEngine)
				return ((TInferenceEngine) FactTemplate.Owner).PrettyPrint(this);

			return IEClipsParser.PrettyPrint(this);
		}

		#region Implicit code
		#region TIEPattern

		/// <summary>
		/// The explicit interface members forward to the virtual methods, so subclasses can
		/// override them.
		/// </summary>
		void TPersistent.AssignTo(MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}

		void TPersistent.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}

		/// <summary>
		/// Skips InitializeClass, so FTests stays null until slots are set up some other way.
		/// </summary>
		public TIEPattern()
		{
			TPersistentHelper.Create(this);
		}

		MarshalByRefObject TPersistent.GetOwner()
		{
			return GetOwner();
		}

		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}

		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}

		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}

		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		#endregion

		#region TObject
		/// <summary>
		/// These TObject-style members delegate to TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4u)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(MetaClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}


		[TMethodAttribute(4u)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion
		#endregion

		#region ClassRef
		/// <summary>
		/// Class reference for TIEPattern. Its factory overloads mirror the constructors and are
		/// what Clone calls.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class MetaClass : TClass
		{
			public static TIEPattern.MetaClass Instance;
			public virtual object __n44d8890f883820620ec58307(Component AOwner, [In] string AName, TFactTemplate AFactTemplate, int ANegatedCount)
			{
				return new TIEPattern(AOwner, AName, AFactTemplate, ANegatedCount);
			}

			public virtual object __n44d8890f883820620ec58307(Component AOwner, [In] string AName, [In] IFactTemplate AFactTemplate, int ANegatedCount)
			{
				return new TIEPattern(AOwner, AName, AFactTemplate, ANegatedCount);
			}

			public virtual object __n44d8890f883820620ec58307(Component AOwner, TIEPattern Pattern, [In] string AName, int ANegatedCount)
			{
				return new TIEPattern(AOwner, Pattern, AName, ANegatedCount);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TIEPattern();
			}

			/// <summary>
			/// Creates the shared Instance and forces TIEPattern's static initialisation to run.
			/// </summary>
			static MetaClass()
			{
				Instance = new TIEPattern.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIEPattern).TypeHandle);
			}

			public MetaClass()
			{ FInstanceTypeHandle = typeof(TIEPattern).TypeHandle; }
		}
		#endregion

	}
	#endregion
}
