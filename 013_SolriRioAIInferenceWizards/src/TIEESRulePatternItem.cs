/*
 * Describes one pattern of a rule in the wizard. It is either a test pattern, holding
 * function-call text in Test, or a template pattern with a bound variable, a fact template and
 * slot items. GetPattern turns the item into an engine TIEPattern: it picks the fact template,
 * encodes Negated and Exists as a control count, then lets AssignTo add the name, binding and slot
 * tests. Assign reads a TIEPattern back, resolving its template by name in the rule's domain. The
 * template reference is guarded by free notifications, and changing the template makes each slot
 * item update its slot.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.AI.Inference.Units;
using SolriRio.AI.Inference.Wizards.Units;

namespace SolriRio.AI.Inference.Wizards
{
    public partial class TIEESRulePatternItem : TGCollectionItem
    {
        /// <summary>The class reference of TIEESRulePatternItem.</summary>
        public class TIEESRulePatternItemMeta : TGCollectionItem.MetaClass
        {
            public static TIEESRulePatternItemMeta Instance = new TIEESRulePatternItemMeta();
            public TIEESRulePatternItemMeta() { FInstanceTypeHandle = typeof(TIEESRulePatternItem).TypeHandle; FClassParent = TGCollectionItem.MetaClass.Instance; }
            /// <summary>
            /// Builds a TIEESRulePatternItem in the given collection, so the class reference can
            /// construct items of this type.
            /// </summary>
            public override object __n44d8890f883820620ec58307(TCollection Collection) => new TIEESRulePatternItem(Collection);
        }
            internal bool FExists;
            internal bool FNegated;
            internal string FVarName;
            internal TIEESFactTemplateItem FTemplate;
            /// <summary>
            /// Function-call text of a test pattern; its OnChange, set in the constructor, raises
            /// Changed(false).
            /// </summary>
            internal TStrings FTest;
            internal bool FTestPattern;
            /// <summary>
            /// Slot items owned by this item: created in the constructor, freed in Destroy, and
            /// copied by Assign in SetSlots.
            /// </summary>
            internal TIEESPatternSlots FSlots;

        internal TIEESRulePatterns GetCollection()
        {
            return base.Collection as TIEESRulePatterns;
        }

        internal void SetExists(bool Value)
        {
            if (Value != Exists)
            {
                FExists = Value;
                Changed(false);
            }
        }

        internal void SetNegated(bool Value)
        {
            if (Value != Negated)
            {
                FNegated = Value;
                Changed(false);
            }
        }

        internal void SetTemplate( TIEESFactTemplateItem Value)
        {

                // UpdateSlots runs once FTemplate already holds the new template. Only then is the
                // new template asked for a free notification.
                if (!Equals(Value, Template))
                {
                    if (Template != null) Template.RemoveFreeNotification(this);
                    FTemplate = Value;
                    UpdateSlots();
                    if (Template != null) Template.FreeNotification(this);
                    Changed(false);
                }
        }

        internal void SetVarName(string Value)
        {
            // Null and empty count as the same name, so switching between them raises no change.
            if ((Value ?? "") != (VarName ?? ""))
            {
                // A name holding any of the listed characters raises EIEException with
                // SInvalidName, and the field keeps its old value.
                if (IEHelperFunctions.ContainsCharacters(Value, " '\"#()[]:$&;<>") > 0)
                    throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), IEConsts.SInvalidName), new object[]{Value}));
				FVarName = Value;
				Changed(false);
            }
        }

        internal void SetSlots(TIEESPatternSlots Value)
        {
            FSlots.Assign(Value);
        }

        internal void SetTest( TStrings Value)
        {
                FTest.Assign(Value);
        }

        internal void SetTestPattern(bool Value)
        {
            if (Value != TestPattern)
            {
                FTestPattern = Value;
                Changed(false);
            }
        }

        protected internal override void AssignTo(MarshalByRefObject Dest)
        {
            if (Dest is TIEPattern)
			{
			    int i, AnItemIndex;
			    TInferenceEngine eng;
			    // The engine comes from the owning rule first, else from an engine owning Dest's
			    // fact template; otherwise it is null.
			    if (Collection != null && Collection.Rule != null && Collection.Rule.Engine != null) eng = Collection.Rule.Engine;
			    else if (((TIEPattern)Dest).FactTemplate != null && ((TIEPattern)Dest).FactTemplate.Owner is TInferenceEngine)
			        eng = (TInferenceEngine)((TIEPattern)Dest).FactTemplate.Owner;
			    else eng = null;
				if (TestPattern)
				{
					((TIEPattern)Dest).Name = "test";
					// Without an engine the text cannot be parsed, and no test is added. The test
					// is negated when Dest's NegatedCount is odd: a count of 1 or 3 negates it, 0
					// or 2 does not.
					if (eng != null)
					{
						TIEValue aVal = new TIEValue();
						aVal.AsFunCall = eng.ParseFunCall(Test.Text);
						((TIEPattern)Dest).AddTest(IEConsts.SDefaultSlotName, (IIEValue)aVal,
								IEConsts.NoSubIndex, (((TIEPattern)Dest).NegatedCount % 2 == 1), true);
					}
				}
				else
				{
					((TIEPattern)Dest).Name = Template.Name;
					((TIEPattern)Dest).BoundName = VarName;
					for (i = 0; i <= Slots.Count - 1; i++)
					{
						if (Slots[i].Slot != null)
						{
							// Tests on a multislot start at field 0; a single slot uses
							// NoSubIndex, so AnItemIndex + k does not address a field there.
							if (Slots[i].Slot.MultiSlot) AnItemIndex = 0;
							else AnItemIndex = IEConsts.NoSubIndex;
							int Fields = string.IsNullOrEmpty(Slots[i].VarName) ? 0 : 1;
						    // The bound variable is added first, so the first value joins it with
						    // '&'.
						    if (!string.IsNullOrEmpty(Slots[i].VarName)) ((TIEPattern)Dest).AddTest(Slots[i].Slot.Name, 
								(IIEValue)new TIEValue(Slots[i].VarName,TIEType.dtVariable),
								AnItemIndex, false,true);
						    // The last argument joins a value to the one before it: the first value
						    // with '&' (to the variable), each later one with '&' under MatchAll and
						    // with '|' without it, as the wizard's own text shows. On a multislot a
						    // value of several fields tests each at its own place, and the slot's
						    // length is its number of fields, as its text reads: (items pen ink) is
						    // pen at 0 and ink at 1 of a slot of 2.
						    for (int _inner_n = 0; _inner_n <= Slots[i].Values.Count - 1; _inner_n++)
							{
								// A single slot with a defined type converts the text through its
								// slot type. Any other slot parses it with GetValueFromString,
								// treating it as a list when the slot is a multislot.
								IIEValue V = Slots[i].Slot.DefinedType && Slots[i].Slot.SlotType != null && !Slots[i].Slot.MultiSlot ? Slots[i].Slot.SlotType.GetValue(Slots[i].Values.get_Strings(_inner_n)) : IEExpertSystemWizard.GetValueFromString(Slots[i].Values.get_Strings(_inner_n), Slots[i].Slot.MultiSlot, eng);
								int Count = V.DType == TIEType.dtList ? V.AsList.ValueCount : 1;
								for (int k = 0; k < Count; k++)
									((TIEPattern)Dest).AddTest(Slots[i].Slot.Name, V.DType == TIEType.dtList ? V.AsList[k] : V,
										AnItemIndex + k, !Slots[i].Equals, k > 0 || _inner_n == 0 || Slots[i].MatchAll);
								// A variable alone counts as one field. Variable ?x with the value
								// "pen ink" gives max(1, 2) = 2.
								Fields = System.Math.Max(Fields, Count);
							}
							// Only multislots get a length, and only when a variable or a value
							// was added.
							if (AnItemIndex == 0 && Fields > 0) ((TIEPattern)Dest).set_SlotLength(((TIEPattern)Dest).IndexOfSlotName(Slots[i].Slot.Name), Fields);
						}
						else if (Template.Ordered)
						{
							// An ordered template's slot item without a slot writes to the default
							// slot from field 0. Its values are always parsed as list text.
							AnItemIndex = 0;
							int Fields = string.IsNullOrEmpty(Slots[i].VarName) ? 0 : 1;
                            if (!string.IsNullOrEmpty(Slots[i].VarName)) 
                                ((TIEPattern)Dest).AddTest(IEConsts.SDefaultSlotName, 
								(IIEValue)new TIEValue(Slots[i].VarName, TIEType.dtVariable),
								AnItemIndex, false, true);
						    // Fields and length as for a multislot above.
						    for (int _inner_n = 0; _inner_n <= Slots[i].Values.Count - 1; _inner_n++)
							{
								IIEValue V = IEExpertSystemWizard.GetValueFromString(Slots[i].Values.get_Strings(_inner_n), true, eng);
								int Count = V.DType == TIEType.dtList ? V.AsList.ValueCount : 1;
								for (int k = 0; k < Count; k++)
									((TIEPattern)Dest).AddTest(IEConsts.SDefaultSlotName, V.DType == TIEType.dtList ? V.AsList[k] : V,
										AnItemIndex + k, !Slots[i].Equals, k > 0 || _inner_n == 0 || Slots[i].MatchAll);
								Fields = System.Math.Max(Fields, Count);
							}
							if (Fields > 0) ((TIEPattern)Dest).set_SlotLength(((TIEPattern)Dest).IndexOfSlotName(IEConsts.SDefaultSlotName), Fields);
						}
					}
				}
			}
			else base.AssignTo(Dest);
        }
		
		protected internal virtual void ChangeStrings(System.Object Sender) { Changed(false); }
		
        protected internal override string GetDisplayName()
        {
            string Result;
            if (Template != null) Result = Template.Name + " Pattern";
            else Result = VarName + " Pattern";
			if (string.IsNullOrEmpty(Result)) Result = base.GetDisplayName();
			return Result;
        }

        protected override void Notification(TGCollectionItem Item)
        {
            base.Notification(Item);
            // Clearing through the setter also updates the slot items and raises Changed.
            if (Equals(Template, Item)) Template = null;
        }

        protected internal void SetCollection( TIEESRulePatterns Value)
        {
            base.Collection = (TCollection)Value;
        }

        protected internal override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            // TemplateName is written only while a template is set, since StoreTemplateProperty
            // reads Template.Name.
            Filer.DefineProperty(@"TemplateName", new Borland.Vcl.TReaderProc(LoadTemplateProperty), new Borland.Vcl.TWriterProc(StoreTemplateProperty), Template != null);
        }

        protected internal void LoadTemplateProperty(TReader Reader)
        {
            // The stream holds a list: the template name, then a nested list of slot names. The
            // template is found by name in the rule's domain.
            int i, AnItemIndex;
            string sTemp;
            Reader.ReadListBegin();
            sTemp = Reader.ReadString();
            if (Collection != null && Collection.Rule != null && Collection.Rule.Domain != null)
			{
				AnItemIndex=Collection.Rule.Domain.FactTemplates.IndexOf(sTemp);
				if (AnItemIndex > -1) Template = Collection.Rule.Domain.FactTemplates[AnItemIndex];
				Reader.ReadListBegin();
				while (!Reader.EndOfList())
				{
					// Names pair by position with slot items already in Slots; an empty name or an
					// unknown one leaves that item's slot as it was.
					for (AnItemIndex = 0; AnItemIndex <= Slots.Count - 1; AnItemIndex++)
					{
						sTemp = Reader.ReadString();
                        if (!string.IsNullOrEmpty(sTemp) && Template != null)
						{
							i = Template.Slots.IndexOf(sTemp);
							if (i > -1) Slots[AnItemIndex].Slot = Template.Slots[i];
						}
						if (Reader.EndOfList()) break;
					}
				}
				// Both list ends are consumed here; without a domain the nested list is read and
				// skipped below.
				Reader.ReadListEnd();
				Reader.ReadListEnd();
			}
			else
			{
				// Without a domain the template name has already been read; the slot names are
				// read and dropped so the reader ends past this property.
				Reader.ReadListBegin();
				while (!Reader.EndOfList()) Reader.ReadString();
				Reader.ReadListEnd();
				Reader.ReadListEnd();
			}
        }

        protected internal void StoreTemplateProperty(TWriter Writer)
        {
            // Each finally writes its list end even if a write throws, so the nesting stays
            // balanced.
            Writer.WriteListBegin();
            try
            {
                Writer.WriteString(Template.Name);
                Writer.WriteListBegin();
                try
                {
                    for (int _n = 0; _n <= Slots.Count - 1; _n++)
                    {
                        // An empty string stands for a slot item with no slot, so positions stay
                        // aligned with Slots when read back.
                        if (Slots[_n].Slot == null) Writer.WriteString("");
                        else Writer.WriteString(Slots[_n].Slot.Name);
                    }
                }
                finally
                {
                    Writer.WriteListEnd();
                }
            }
            finally
            {
                Writer.WriteListEnd();
            }
        }

        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TIEESRulePatternItem)
            {
				// Flags and the name go straight to the fields, so no name check runs and Changed
				// is not raised per field. The template goes through its setter to move the free
				// notification, and Test and Slots are copied by Assign.
				FTestPattern = ((TIEESRulePatternItem)Source).TestPattern;
				FExists = ((TIEESRulePatternItem)Source).Exists;
				FNegated = ((TIEESRulePatternItem)Source).Negated;
				FVarName = ((TIEESRulePatternItem)Source).VarName;
				Template = ((TIEESRulePatternItem)Source).Template;
				FTest.Assign(((TIEESRulePatternItem)Source).Test);
				Slots = ((TIEESRulePatternItem)Source).Slots;
            }
            else if (Source is TIEPattern)
			{
				FVarName = ((TIEPattern)Source).BoundName;
				Template = null;
				// The source counts as a test pattern when its fact template is named STestCE.
				FTestPattern = (((TIEPattern)Source).FactTemplate != null && ((TIEPattern)Source).FactTemplate.TemplateName == IEConsts.STestCE);
				FNegated = ((TIEPattern)Source).Negated;
				// Exists is taken only from a NegatedCount of exactly 2.
				FExists = (((TIEPattern)Source).NegatedCount == 2);
				int i, aSlotIndex;
				if (((TIEPattern)Source).FactTemplate != null && Collection != null && Collection.Rule != null && Collection.Rule.Domain != null)
				{
					aSlotIndex = Collection.Rule.Domain.FactTemplates.IndexOf(((TIEPattern)Source).FactTemplate.TemplateName);
					if (aSlotIndex > -1) Template = Collection.Rule.Domain.FactTemplates[aSlotIndex];
				}
				for (aSlotIndex = 0; aSlotIndex <= ((TIEPattern)Source).SlotCount - 1; aSlotIndex++)
				{
					// i moves on only through AssignTests' ref parameter. Each pass adds one slot
					// item and hands it the slot's tests from i on.
					for (i = 0; i < ((TIEPattern)Source).get_SlotTestCount(aSlotIndex); )
					{
						TIEESPatternSlotItem aSlot = Slots.Add();
						if (Template != null)
						{
							// The indexer gives the pattern's slot name at this position, which is
							// matched against the template's slots.
							int TheSlotIndex = Template.Slots.IndexOf(((TIEPattern)Source)[aSlotIndex]);
							if (TheSlotIndex > -1) aSlot.Slot = Template.Slots[TheSlotIndex];
						}
						aSlot.AssignTests(((TIEPattern)Source).get_SlotTests(aSlotIndex), ref i);
					}
				}
            }	
			else base.Assign(Source);
        }

        public TIEESRulePatternItem(TCollection Collection) : base(Collection)
        {
            FSlots = new TIEESPatternSlots(this, typeof(TIEESPatternSlotItem));
            FTest = new TStringList();
            ((TStringList)FTest).OnChange = new Borland.Vcl.TNotifyEvent(ChangeStrings);
        }

        public override void Destroy()
        {
            if (!Disposed_)
            {
                Template = null;
                Slots.Free();
                FTest.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        public virtual void Disable()
        {
            // Disable and Enable only forward to the template, and do nothing while there is none.
            if (Template != null) Template.Disable();
        }

        public virtual void Enable()
        {
            if (Template != null) Template.Enable();
        }

        public TIEPattern GetPattern()
        {
            TIEPattern Result;
            int nControls = 0;
            IFactTemplate aTemplate;
			// Without a template, a collection or a rule, the result is null unless this is a test
			// pattern.
			if (Template == null || Collection == null || Collection.Rule == null)
				if (!TestPattern) return null;
			// A test pattern uses the engine's STestCE template, or a standalone TFactTemplate of
			// that name when there is no engine. A template pattern uses its template's fact
			// template.
			if (TestPattern && Collection != null && Collection.Rule != null && Collection.Rule.Engine != null)
				aTemplate = Collection.Rule.Engine.CreateFactTemplate(IEConsts.STestCE);
			else if (Template != null) aTemplate = Template.GetFactTemplate();
			else if (TestPattern) aTemplate = new TFactTemplate(null, IEConsts.STestCE);
			else throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(IEExpertSystemWizard), IEExpertSystemWizard.SInvalidPatternOptions));
			// Negated adds 1 and Exists adds 2, so both give a control count of 3. AssignTo reads
			// an odd count as a negated test.
			if (Negated) nControls = 1; else nControls = 0;
			if (Exists) nControls += 2;
			Result = new TIEPattern(null,aTemplate.TemplateName, aTemplate, nControls);
			AssignTo(Result);
           return Result;
            }

        public virtual bool IsValid()
        {
            bool Result;
            // A test pattern is always valid. Any other pattern needs a template that is valid and
            // enabled, plus valid slots.
            if (!TestPattern && (TestPattern || Template == null || !Template.IsValid() || !Template.Enabled || !Slots.IsValid()))
                Result = false; else Result = true;
            return Result;
        }

        public override string ToString()
        {
            string Result;
            TIEPattern Pattern = GetPattern();
            try
            {
                // When no pattern can be built, the bound variable name is shown.
                if (Pattern == null) Result = VarName; else Result = Pattern.ToString();
				return Result;
            }
            finally
            {
                Pattern.Free();
            }
        }

        public virtual void UpdateSlots()
        {
            // Each slot item updates its own slot; this is run after the template changes.
            for (int _n = 0; _n <= Slots.Count - 1; _n++)
            {
                    Slots[_n].UpdateSlot();
            }
        }

        [BrowsableAttribute(false)]
        public TIEESRulePatterns Collection
        {
            get
            {
                return GetCollection();
            }
            set
            {
                SetCollection(value);
            }
        }

        [BrowsableAttribute(true)]
        public string VarName
        {
            get
            {
                return FVarName;
            }
            set
            {
                SetVarName(value);
            }
        }

        public TIEESFactTemplateItem Template
        {
            get
            {
                return FTemplate;
            }
            set
            {
                SetTemplate(value);
            }
        }

        /// <summary>
        /// Reports false for Template; the template is persisted by name through TemplateName in
        /// DefineProperties instead.
        /// </summary>
        public bool stored_Template()
        {
            return false;
        }

        [BrowsableAttribute(true)]
        public TStrings Test
        {
            get
            {
                return FTest;
            }
            set
            {
                SetTest(value);
            }
        }

        [BrowsableAttribute(true),System.ComponentModel.DefaultValueAttribute((short)0)]
        public bool TestPattern
        {
            get
            {
                return FTestPattern;
            }
            set
            {
                SetTestPattern(value);
            }
        }

        [System.ComponentModel.DefaultValueAttribute((short)0),BrowsableAttribute(true)]
        public bool Exists
        {
            get
            {
                return FExists;
            }
            set
            {
                SetExists(value);
            }
        }

        [System.ComponentModel.DefaultValueAttribute((short)0),BrowsableAttribute(true)]
        public bool Negated
        {
            get
            {
                return FNegated;
            }
            set
            {
                SetNegated(value);
            }
        }

        [BrowsableAttribute(true)]
        public TIEESPatternSlots Slots
        {
            get
            {
                return FSlots;
            }
            set
            {
                SetSlots(value);
            }
        }


         /* unit initialization */
    	static TIEESRulePatternItem()
    	{
    		// Forces IEExpertSystemWizard's static initialization to run before this type is first
    		// used.
    		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IEExpertSystemWizard).TypeHandle);
    	}
    }
}
