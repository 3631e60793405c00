/*
 * Holds the wizard's editable facts and pattern slots as text and turns them into engine values. A
 * fact item keeps a template reference and its own slot collection. Changing the template moves
 * the free-notification link and reshapes the slots through UpdateSlots. GetFact builds a TFact on
 * the template and fills it through AssignTo, which parses each slot's text with the engine.
 * Template and slot names are streamed as nested lists and matched by name against the owning
 * collection's domain on load. Pattern slot items rebuild their values from a run of slot tests
 * and print themselves in parenthesised pattern syntax, and a design-time editor loads a domain
 * from a file.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference.Wizards {
    [TUnitName("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")]
    public class TIEESFactItem : TIEESStructureItem {
        /// <summary>
        /// Only SetTemplate writes this field, so every change also moves the free-notification
        /// registration and runs UpdateSlots.
        /// </summary>
        internal TIEESFactTemplateItem FTemplate;
        /// <summary>
        /// Created in the constructor and freed in Destroy; SetSlots copies into it instead of
        /// replacing it, so the item keeps its own collection.
        /// </summary>
        internal TIEESFactSlots FSlots;
        internal TIEESFacts GetCollection() {
            return base.Collection as TIEESFacts;
        }
        /// <summary>
        /// Does nothing when the value is unchanged. The old template is unregistered before the
        /// swap so it no longer calls Notification on this item. UpdateSlots runs after FTemplate
        /// changes so the slots follow the new template, and only then is the new template
        /// registered.
        /// </summary>
        internal void SetTemplate([In] TIEESFactTemplateItem Value) {
            if(! object.Equals(Value, Template)) {
                if(! ((object)Template == null)) {
                    Template.RemoveFreeNotification(this);
                }
                FTemplate = Value;
                UpdateSlots();
                if(! ((object)Template == null)) {
                    Template.FreeNotification(this);
                }
                Changed(false);
            }
        }
        /// <summary>
        /// Copies the contents through Assign, which is how Assign(MarshalByRefObject) copies
        /// another item's slots into this item's own collection.
        /// </summary>
        internal void SetSlots([In] TIEESFactSlots Value) {
            FSlots.Assign((MarshalByRefObject)Value);
        }
        protected internal override void AssignTo(MarshalByRefObject Dest) {
            if(Dest is TFact) {
                int i;
                // Without a template, each slot still linked to a template slot is parsed by
                // GetValueFromString, as a list when that slot is a multislot.
                if((object)Template == null) {
                    for(i = 0; i <= Slots.Count-1; i++) {
                        if(! ((object)Slots[i].Slot == null)) {
                            ((Dest as TFact))[Slots[i].Slot.Name] = Units.IEExpertSystemWizard.GetValueFromString(Slots[i].Values.Text, Slots[i].Slot.MultiSlot, Engine);
                        }
                    }
                }else {
                    // An ordered template with no ordered type takes the whole text of the first
                    // slot as one list for the default slot, and empty text gives the nil list.
                    // UpdateSlots keeps at least one slot for ordered templates, so Slots[0]
                    // exists.
                    if(Template.Ordered && ((object)Template.OrderedType == null)) {
                        if(string.IsNullOrEmpty(Slots[0].Values.Text)) {
                            ((Dest as TFact))[IEConsts.SDefaultSlotName] = IEValue.FCNilList;
                        }else {
                            ((Dest as TFact))[IEConsts.SDefaultSlotName] = Units.IEExpertSystemWizard.GetValueFromString(Slots[0].Values.Text, true, Engine);
                        }
                    }else{
                        for(i = 0; i <= Slots.Count-1; i++) {
                            if(! ((object)Slots[i].Slot == null)) {
                                // A fuzzy-typed slot needs an engine to evaluate its text against
                                // the fact template's fuzzy type in the global context. Blank text
                                // writes nothing, so the slot keeps its default.
                                if((object)Engine != null && (Slots[i].Slot.DefinedType && Slots[i].Slot.SlotType.Fuzzy)) {
                                    if(! string.IsNullOrEmpty(SysUtils.Trim(Slots[i].Values.Text))) {
                                        ((Dest as TFact))[Slots[i].Slot.Name] = Engine.EvalFuzzyExpression((((Dest as TFact)).Template[Slots[i].Slot.Name]).ExtendedTypeInfo.FuzzyType, Slots[i].Values.Text, Engine.GlobalContext);
                                    }
                                }else{
                                    IIEValue value = Units.IEExpertSystemWizard.GetValueFromString(Slots[i].Values.Text, Slots[i].Slot.MultiSlot, Engine);
                                    // A null parse result means there was no value, so it becomes
                                    // the nil list for a multislot and nil otherwise. A non-null
                                    // atom with empty text is not written, which leaves the fact's
                                    // default in place.
                                    if((object)value == null) {
                                        if(Slots[i].Slot.MultiSlot) {
                                            ((Dest as TFact))[Slots[i].Slot.Name] = IEValue.FCNilList;
                                        }else {
                                            ((Dest as TFact))[Slots[i].Slot.Name] = IEValue.FCNil;
                                        }
                                    }else if((value.DType != TIEType.dtAtom) || ! string.IsNullOrEmpty(value.AsAtom)) {
                                        ((Dest as TFact))[Slots[i].Slot.Name] = value;
                                    }
                                }
                            }else if(Template.Ordered && (((object)Engine != null) && Template.OrderedType.Fuzzy)) {
                                // Only slots with no template slot reach this branch; under an
                                // ordered fuzzy type their non-blank text is evaluated as a fuzzy
                                // expression for the default slot.
                                if(! string.IsNullOrEmpty(SysUtils.Trim(Slots[i].Values.Text))) {
                                    ((Dest as TFact))[IEConsts.SDefaultSlotName] = Engine.EvalFuzzyExpression(((Dest as TFact)).Template[IEConsts.SDefaultSlotName].ExtendedTypeInfo.FuzzyType, Slots[i].Values.Text, Engine.GlobalContext);
                                }
                            }else{
                                // Text from a slot with no template slot is parsed as a list for
                                // the default slot, and empty text gives the nil list. Each such
                                // slot overwrites the default slot, so the last one wins.
                                IIEValue value = Units.IEExpertSystemWizard.GetValueFromString(Slots[i].Values.Text, true, Engine);
                                if((object)value == null) {
                                    ((Dest as TFact))[IEConsts.SDefaultSlotName] = IEValue.FCNilList;
                                }else {
                                    ((Dest as TFact))[IEConsts.SDefaultSlotName] = value;
                                }
                            }
                        }
                    }
                }
            }else {
                // Destinations other than TFact are handled by the base class.
                base.AssignTo(Dest);
            }
        }
        /// <summary>
        /// Gives "&lt;template name&gt; fact", so template "person" yields "person fact". It falls
        /// back to the base display name only when there is no template.
        /// </summary>
        protected internal override string GetDisplayName() {
            string result;
            if((object)Template != null) {
                result = $"{Template.Name} fact";
            }else {
                result = "";
            }
            if(string.IsNullOrEmpty(result)) {
                result = base.GetDisplayName();
            }
            return result;
        }
        /// <summary>
        /// When the template is being freed, the reference is dropped through the setter, which
        /// also prunes slots that were linked to it.
        /// </summary>
        protected override void Notification(TGCollectionItem Item) {
            base.Notification(Item);
            if(object.Equals(Item, Template)) {
                Template = null;
            }
        }
        protected internal void SetCollection([In] TIEESFacts Value) {
            base.Collection = Value;
        }
        /// <summary>
        /// TemplateName is written only when a template is set, and StoreTemplateNameProperty
        /// depends on that because it reads Template.Name.
        /// </summary>
        protected internal override void DefineProperties(TFiler Filer) {
            base.DefineProperties(Filer);
            Filer.DefineProperty("TemplateName", LoadTemplateNameProperty, StoreTemplateNameProperty, (object)Template != null);
        }
        /// <summary>
        /// Reads the layout [template name, [slot names]]. The template is looked up by name in the
        /// domain's fact templates, and an unknown name leaves the current template as it is.
        /// Assigning the template runs UpdateSlots before the names are read. Each name is then
        /// matched to the slot at the same position.
        /// </summary>
        protected internal void LoadTemplateNameProperty(TReader Reader) {
            Reader.ReadListBegin();
            string s = Reader.ReadString();
            if(((Collection != null) && (Collection.Domain != null))) {
                int i = Collection.Domain.FactTemplates.IndexOf(s);
                if(i > -1) {
                    Template = Collection.Domain.FactTemplates[i];
                }
                Reader.ReadListBegin();
                while(!(Reader.EndOfList())) {
                    for(int j = 0; j <= Slots.Count-1; j++) {
                        s = Reader.ReadString();
                        // Empty names are written for slots with no template slot, so they are
                        // skipped here; a non-empty name is looked up by index in the template,
                        // and a name the template no longer has leaves the slot as it is.
                        if((! string.IsNullOrEmpty(s) && ((object)Template != null))) {
                            int k = Template.Slots.IndexOf(s);
                            if(k > -1) {
                                Slots[j].Slot = Template.Slots[k];
                            }
                        }
                        if(Reader.EndOfList()) {
                            break;
                        }
                    } 
                } 
                // The inner ReadListEnd closes the slot-name list and the outer one closes the
                // list opened by the first ReadListBegin; without a collection or domain the
                // slot-name list is read and skipped below.
                Reader.ReadListEnd();
                Reader.ReadListEnd();
            }else {
                // With no collection or domain, nothing can be resolved. The slot names are still
                // read and discarded so the reader ends after this property.
                Reader.ReadListBegin();
                while(!(Reader.EndOfList())) {
                    Reader.ReadString();
                }
                Reader.ReadListEnd();
                Reader.ReadListEnd();
            }
        }
        /// <summary>
        /// Writes [Template.Name, [slot names]], using an empty string for a slot with no template
        /// slot so the positions line up with LoadTemplateNameProperty. The finally blocks close
        /// both lists even if a write throws.
        /// </summary>
        protected internal void StoreTemplateNameProperty(TWriter Writer) {
            Writer.WriteListBegin();
try {
            Writer.WriteString(Template.Name);
            Writer.WriteListBegin();
try {
            for(int i = 0; i <= Slots.Count-1; i++) {
                if((object)Slots[i].Slot == null) {
                    Writer.WriteString("");
                }else {
                    Writer.WriteString(Slots[i].Slot.Name);
                }
            }
}finally {
            Writer.WriteListEnd();
}
}finally {
            Writer.WriteListEnd();
}
        }
        /// <summary>
        /// The template is copied first because its setter runs UpdateSlots. The slots copied
        /// afterwards then replace the reshaped ones.
        /// </summary>
        public override void Assign(MarshalByRefObject Source) {
            if(Source is TIEESFactItem) {
                Template = ((Source as TIEESFactItem)).Template;
                Slots = ((Source as TIEESFactItem)).Slots;
            }
            base.Assign(Source);
        }
        /// <summary>
        /// Rebuilds the item from an engine fact: slots and template are cleared, then the template
        /// is found by the fact's template name. Without a domain or a matching template, the item
        /// ends with no template and no slots.
        /// </summary>
        public void Assign(IFact Source) {
            Slots.Clear();
            Template = null;
            if(((Collection != null) && Collection.Domain != null)) {
                int i = Collection.Domain.FactTemplates.IndexOf(Source.Template.TemplateName);
                if(i > -1) {
                    Template = Collection.Domain.FactTemplates[i];
                    if(Template.Ordered) {
                        // Setting an ordered template leaves one slot through UpdateSlots, so the
                        // first slot receives the whole default-slot value as text.
                        Slots[0].Values.Text = Source[IEConsts.SDefaultSlotName].ToString;
                    }else{
                        IStringIterator iter = Source.SlotNames;
                        while(iter.HasMoreElements()) {
                            // Fact slots missing from the template are skipped. A known slot fills
                            // the existing slot of that name, or a new slot is added and linked to
                            // the template slot.
                            i = Template.Slots.IndexOf(iter.NextElement());
                            if(i > -1) {
                                int j = Slots.IndexOf(iter.CurrentElement());
                                if(j > -1) {
                                    Slots[j].Values.Text = Source[iter.CurrentElement()].ToString;
                                }else {
                                    TIEESFactSlotItem item = Slots.Add();
                                    item.Slot = Template.Slots[i];
                                    item.Values.Text = Source[iter.CurrentElement()].ToString;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// DisplayName is read while no template is set, so FName gets the base display name.
        /// </summary>
        public TIEESFactItem(TCollection Collection) : base(Collection) {
            FName = DisplayName;
            FSlots = new TIEESFactSlots(this, TIEESFactSlotItem.TIEESFactSlotItemMeta.Instance);
        }
        /// <summary>
        /// The Disposed_ flag makes repeated calls harmless. Clearing Template through its setter
        /// unregisters the free notification before the slots are freed.
        /// </summary>
        public override void Destroy() {
            if(! Disposed_) {
                Template = null;
                Slots.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Disabling the item also disables its template.
        /// </summary>
        public override void Disable() {
            base.Disable();
            if(! ((object)Template == null)) {
                Template.Disable();
            }
        }
        /// <summary>
        /// Enabling the item also enables its template.
        /// </summary>
        public override void Enable() {
            base.Enable();
            if(! ((object)Template == null)) {
                Template.Enable();
            }
        }
        /// <summary>
        /// Returns null without a template. Otherwise it creates a TFact on the template's engine
        /// fact template and fills it through AssignTo.
        /// </summary>
        public virtual IFact GetFact() {
            IFact result;
            if((object)Template == null) {
                result = null;
            }else {
                TFact Dest = new TFact(Template.GetFactTemplate());
                result = Dest;
                AssignTo(Dest);
            }
            return result;
        }
        /// <summary>
        /// Valid only when the base check passes, a template is set and that template is itself
        /// valid.
        /// </summary>
        public override bool IsValid() {
            bool result;
            if((!(base.IsValid()) || ((object)Template == null)) || !Template.IsValid()) {
                result = false;
            }else {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Parsing slot text needs the engine, so without one, or without a template, the base text
        /// is returned instead of the fact's text.
        /// </summary>
        public override string ToString() {
            if((object)Engine == null) {
                return base.ToString();
            }else {
                IFact fact = GetFact();
                if((object)fact == null) {
                    return base.ToString();
                }else {
                    return fact.ToString();
                }
            }
        }
        /// <summary>
        /// Works in three passes. First, each slot refreshes its link to the template. Then slots
        /// left unlinked are deleted, scanning from the end so unvisited indexes stay valid and
        /// keeping slot 0 under an ordered template. Last, an ordered template is given one slot if
        /// none is left, or each missing template slot is added by name. Example: template slots
        /// a,b with slots a,x(unlinked) ends as a,b.
        /// </summary>
        public virtual void UpdateSlots() {
            int i;
            for(i = 0; i <= Slots.Count-1; i++) {
                Slots[i].UpdateSlot();
            }
            for(i = Slots.Count-1; i >= 0; i--) {
                if((object)Slots[i].Slot == null) {
                    if(((object)Template == null) || !Template.Ordered || (i > 0)) {
                        Slots.Delete(i);
                    }
                }
            }
            if(! ((object)Template == null)) {
                if(Template.Ordered) {
                    if(Slots.Count == 0) {
                        Slots.Add();
                    }
                }else{
                    for(i = 0; i <= Template.Slots.Count-1; i++) {
                        int j = Slots.IndexOf(Template.Slots[i].Name);
                        if(j == -1) {
                            Slots.Add().Slot = Template.Slots[i];
                        }
                    }
                }
            }
        }
        [Browsable(false)]
        public TIEESFacts Collection {
            get {
                return ((TIEESFacts)(GetCollection()));
            }
            set {
                SetCollection(value);
            }
        }
        public TIEESFactTemplateItem Template {
            get {
                return FTemplate;
            }
            set {
                SetTemplate(value);
            }
        }
        /// <summary>
        /// Template is not streamed directly; DefineProperties saves it as TemplateName together
        /// with the slot names.
        /// </summary>
        public bool stored_Template() {
            return false;
        }
        [Browsable(true)]
        public TIEESFactSlots Slots {
            get {
                return FSlots;
            }
            set {
                SetSlots(value);
            }
        }
    }
}

namespace SolriRio.AI.Inference.Wizards {
    /// <summary>
    /// Holds one slot of a rule pattern. Equals records whether the tests are equality tests,
    /// MatchAll chooses between &amp; and | joins, and VarName is an optional binding variable.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")]
    public class TIEESPatternSlotItem : TIEESFactSlotItem {
        internal bool FEquals;
        internal bool FMatchAll;
        internal string FVarName;
        internal void SetEquals([In] bool Value) {
            if(Value != Equals) {
                FEquals = Value;
                Changed(false);
            }
        }
        internal void SetMatchAll([In] bool Value) {
            if(Value != MatchAll) {
                FMatchAll = Value;
                Changed(false);
            }
        }
        internal void SetVarName([In] string Value) {
            // Null and empty names count as equal, so switching between them raises no change.
            if((Value ?? "") != (VarName ?? "")) {
                FVarName = Value;
                Changed(false);
            }
        }
        /// <summary>
        /// Reads IEVariableTypes as a bit set indexed by the type's ordinal. Ordinals outside 0..31
        /// return false, because a C# int shift by 32 wraps to 1 &lt;&lt; 0.
        /// </summary>
        private static bool IsVariableType(TIEType type) {
            int bit = (int)type;
            return bit >= 0 && bit < 32 && (((int)IEConsts.IEVariableTypes) & (1 << bit)) != 0;
        }
        /// <summary>
        /// Writes the fields directly, so no Changed call is raised for each field, then lets the
        /// base class copy the rest.
        /// </summary>
        public override void Assign(MarshalByRefObject Source) {
            if(Source is TIEESPatternSlotItem) {
                FVarName = ((Source as TIEESPatternSlotItem)).VarName;
                FEquals = ((Source as TIEESPatternSlotItem)).Equals;
                FMatchAll = ((Source as TIEESPatternSlotItem)).MatchAll;
            }
            base.Assign(Source);
        }
        /// <summary>
        /// Consumes tests from Index onward for as long as they share the first test's conjunction
        /// and test type. At the first mismatch, Index is set to that position and the method
        /// returns so the caller can start the next item there. Example: tests [= a &amp;, = b
        /// &amp;, &lt;&gt; c &amp;] from 0 take a and b, and Index becomes 2. Reaching the end sets
        /// Index to Tests.Count.
        /// </summary>
        public void AssignTests(TSlotTests Tests, ref int Index) {
            Values.Clear();
            TIEPatternMatchTest lastTest = null;
            TIEPatternMatchTest test;
            int SubIndex = IEConsts.NoSubIndex;
            for(int i = Index; i <= Tests.Count-1; i++) {
                test = Tests.get_Items(i) as TIEPatternMatchTest;
                if((object)lastTest == null) {
                    lastTest = test;
                    // Equals and MatchAll are taken from the first test of the group through their
                    // setters, so changes are reported.
                    Equals = (((TIESlotTest)(lastTest)).SlotTestType == TSlotTestType.sttEquals);
                    MatchAll = lastTest.Conjunction;
                }else if(((lastTest.Conjunction != test.Conjunction) || (((TIESlotTest)(lastTest)).SlotTestType != ((TIESlotTest)(test)).SlotTestType))) {
                    Index = i;
                    return;
                }
                // A positional test whose value is a variable sets the variable name instead of
                // adding a value; a later variable in the same group replaces the earlier one.
                // A value test at the next place of a multislot is a later field of the value before
                // it, so (items pen ink) reads back as one line "pen ink", as the wizard writes it.
                if((((TIESlotTest)(test)).SlotTestType == TSlotTestType.sttEquals) && IsVariableType(test.SlotValue.DType)) {
                    FVarName = test.SlotValue.AsAtom;
                }else if(Values.Count > 0 && test.MultiSlotSubIndex > 0 && test.MultiSlotSubIndex == SubIndex + 1) {
                    Values.set_Strings(Values.Count-1, Values.get_Strings(Values.Count-1) + " " + test.SlotValue.ToString);
                }else{
                    Values.Add(test.SlotValue.ToString);
                }
                SubIndex = test.MultiSlotSubIndex;
            }
            Index = Tests.Count;
        }
        /// <summary>
        /// Both flags start true, which matches the DefaultValue attributes, so the default state
        /// is not stored.
        /// </summary>
        public TIEESPatternSlotItem(TCollection Collection) : base(Collection) {
            FEquals = true;
            FMatchAll = true;
        }
        /// <summary>
        /// Inside a rule pattern item, validity becomes whether the whole pattern can be built, and
        /// the base result is discarded.
        /// </summary>
        public override bool IsValid() {
            bool result = base.IsValid();
            if(((Collection != null) && (Collection.Owner() is TIEESRulePatternItem))) {
                TIEPattern pattern = (Collection.Owner() as TIEESRulePatternItem).GetPattern();
                result = pattern != null;
                pattern.Free();
            }
            return result;
        }
        /// <summary>
        /// Example: slot color, VarName ?c, values red and blue with MatchAll gives "(color
        /// ?c&amp;red&amp;blue)". With MatchAll off the joins become "|". A value starting with "("
        /// gets a ":" prefix. The Equals flag is not printed, and an item with no slot gives "".
        /// </summary>
        public override string ToString() {
            string result = "";
            if((object)Slot != null) {
                result += $"({Slot.Name}";
                if(! string.IsNullOrEmpty(VarName)) {
                    result += $" {VarName}";
                    if(Values.Count > 0) {
                        result += "&";
                    }
                }
                for(int i = 0; i <= Values.Count-1; i++) {
                    if(((Values.get_Strings(i))?.Length ?? 0) > 0 && Values.get_Strings(i)[0] == '(') {
                        result += ":";
                    }
                    result += Values.get_Strings(i);
                    if(i < (Values.Count-1)) {
                        if(MatchAll) {
                            result += "&";
                        }else {
                            result += "|";
                        }
                    }
                }
                result += ")";
            }
            return result;
        }
        [DefaultValue(((short)(-1)))]
        [Browsable(true)]
        public bool Equals {
            get {
                return FEquals;
            }
            set {
                SetEquals(value);
            }
        }
        [Browsable(true)]
        public string VarName {
            get {
                return FVarName;
            }
            set {
                SetVarName(value);
            }
        }
        [Browsable(true)]
        [DefaultValue(((short)(-1)))]
        public bool MatchAll {
            get {
                return FMatchAll;
            }
            set {
                SetMatchAll(value);
            }
        }
    }
    /// <summary>
    /// Adds a single context verb to the wizard component that loads a domain from a file picked in
    /// a dialog.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.Wizards.IEWizPropertyEditors")]
    public class TIEWizardEditor : Borland.Vcl.Design.TComponentEditor {
        /// <summary>The class reference of TIEWizardEditor.</summary>
        public class TIEWizardEditorMeta : Borland.Delphi.TMetaClass
        {
            public static TIEWizardEditorMeta Instance = new TIEWizardEditorMeta();
            public TIEWizardEditorMeta() { FInstanceTypeHandle = typeof(TIEWizardEditor).TypeHandle; }
        }
        /// <summary>
        /// Index is ignored because GetVerbCount reports one verb. The dialog is freed in finally.
        /// </summary>
        public override void ExecuteVerb(int Index) {
            TOpenDialog OpenDialog = new TOpenDialog(null);
try {
            OpenDialog.Filter = "Inference Engine File|*.ie|Text File|*.txt|Any File|*.*";
            // Cancelling the dialog adds no domain. Otherwise a new domain is loaded from the file
            // and the designer is marked modified.
            if(OpenDialog.Execute()) {
                ((TIEExpertSystemWizard)(Component)).Domains.Add().LoadFromFile(OpenDialog.FileName);
                GetDesigner().Modified();
            }
}finally {
            OpenDialog.Free();
}
        }
        public override string GetVerb(int Index) {
            return "&Load Domain From Expert System...";
        }
        public override int GetVerbCount() {
            return 1;
        }
        public TIEWizardEditor(Component AComponent, Borland.Vcl.Design.IDesigner ADesigner) : base(AComponent, ADesigner) {
        }
    }
}
