/*
 * Defines the collection items a wizard uses to edit an inference-engine knowledge base: captioned
 * description entries, a shared base for named structure items, and the domain that owns them. A
 * domain owns collections of types, fact templates, facts, rules and descriptions, and it moves
 * their content to and from a TInferenceEngine through AssignTo and Assign. File and stream
 * loading and saving go through a temporary engine. Property setters report edits with Changed,
 * and a domain holds back its own change notifications while its update counter is above zero.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using SolriRio.Common;
using SolriRio.Common.Units;
using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference.Wizards
{
    /// <summary>
    /// A captioned block of description text held in a TIEESDescriptions collection; it starts
    /// read-only, and any edit to its caption, text or read-only flag raises Changed(false).
    /// </summary>
    public class TIEESDescriptionItem : TCollectionItem
    {
        internal bool FReadOnly;
        internal string FCaption;
        internal TStrings FDescription;
        internal TIEESDescriptions GetCollection() { return base.Collection as TIEESDescriptions; }
        /// <summary>
        /// Null and empty are treated as equal, so setting "" over a null caption does not raise
        /// Changed.
        /// </summary>
        internal void SetCaption([In] string Value) { if ((Value ?? "") != (Caption ?? "")) { FCaption = Value; Changed(false); }; }
        /// <summary>
        /// Copies the lines into the item's own list rather than keeping the caller's object, so
        /// the item always owns the list it frees in Destroy.
        /// </summary>
        internal void SetDescription([In] TStrings Value) { FDescription.Assign(Value); }
        internal void SetReadOnly([In] bool Value) { if (Value != ReadOnly) { FReadOnly = Value; Changed(false); }; }
        protected internal virtual void ChangeStrings(object Sender) { Changed(false); }
        /// <summary>
        /// Falls back to the base display name when the caption is null or empty.
        /// </summary>
        protected internal override string GetDisplayName() { string result; result = Caption; if (string.IsNullOrEmpty(result)) result = base.GetDisplayName(); return result; }
        protected internal void SetCollection([In] TIEESDescriptions Value) { base.Collection = Value; }
        public override void Assign(System.MarshalByRefObject Source)
        {
            // Copies the caption and flag straight into the fields, so neither step calls Changed;
            // the text is copied through the Description setter.
            if (Source is TIEESDescriptionItem) { FCaption = (Source as TIEESDescriptionItem).Caption; FReadOnly = (Source as TIEESDescriptionItem).ReadOnly; Description = (Source as TIEESDescriptionItem).Description; }
            else base.Assign(Source);
        }

        /// <summary>
        /// The string list's OnChange is wired to ChangeStrings, so edits made to the lines also
        /// raise Changed(false).
        /// </summary>
        public TIEESDescriptionItem(TCollection Collection) : base(Collection) { FReadOnly = true; FDescription = new TStringList(); (FDescription as TStringList).OnChange = new TNotifyEvent(ChangeStrings); }
        public override void Destroy()
        {
            // The Disposed_ guard makes a second call do nothing; the owned list is freed before
            // the base destroy.
            if (!Disposed_) { Description.Free(); base.Destroy(); Disposed_ = true; }
        }
        [Browsable(false)]
        public TIEESDescriptions Collection
        {
            get { return GetCollection(); }
            set { SetCollection(value); }
        }

        [Browsable(true)]
        public string Caption
        { // TIEESDescriptionItem
            get { return FCaption; }
            set { SetCaption(value); }
        }

        [Browsable(true)]
        public TStrings Description
        { // TIEESDescriptionItem
            get { return FDescription; }
            set { SetDescription(value); }
        }

        [DefaultValue((short)(-1)), Browsable(true)]
        public bool ReadOnly
        { // TIEESDescriptionItem
            get { return FReadOnly; }
            set { SetReadOnly(value); }
        }

    }

    /// <summary>
    /// Base item for named, enable-able domain entries, whose names are checked for forbidden
    /// characters and whose edits go through the overridable Change.
    /// </summary>
    public class TIEESStructureItem : TGCollectionItem
    {
        /// <summary>The class reference of TIEESStructureItem.</summary>
        public class TIEESStructureItemMeta : TGCollectionItem.MetaClass
        {
            public static TIEESStructureItemMeta Instance = new TIEESStructureItemMeta();
            public TIEESStructureItemMeta() { FInstanceTypeHandle = typeof(TIEESStructureItem).TypeHandle; FClassParent = TGCollectionItem.MetaClass.Instance; }
            public override object __n44d8890f883820620ec58307(TCollection Collection) => new TIEESStructureItem(Collection);
        }
        internal string FName;
        internal TStrings FDescription;
        internal bool FEnabled;
        internal TStrings FComment;
        internal object FTag;
        internal TIEESStructureItems GetCollection() { return base.Collection as TIEESStructureItems; }
        internal void SetDescription([In] TStrings Value) { FDescription.Assign(Value); }
        /// <summary>
        /// Names are compared with null and empty treated as equal; a new name that gets a positive
        /// result from the character check against space, quotes, #, brackets, ?, :, $, &amp;, ;
        /// and angle brackets throws EIEException with the formatted SInvalidName message and
        /// leaves FName unchanged. For example "Temp Sensor" is rejected because of its space,
        /// while "TempSensor" is stored and Change runs.
        /// </summary>
        internal void SetName([In] string Value) { if ((Value ?? "") != (FName ?? "")) { if (IEHelperFunctions.ContainsCharacters(Value, " '\"#()[]?:$&;<>") > 0) throw ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), IEConsts.SInvalidName), new object[] { Value }); FName = Value; Change(); }; }
        internal void SetEnabled([In] bool Value) { if (Value != Enabled) { FEnabled = Value; Change(); }; }
        /// <summary>
        /// Returns null when there is no collection or the collection's owner is not a TIEESDomain;
        /// otherwise it hands back that domain's engine.
        /// </summary>
        internal TInferenceEngine GetEngine() { if (Collection == null || (Collection.Owner() as TIEESDomain) == null) return null; else return (Collection.Owner() as TIEESDomain).Engine; }
        internal void SetComment([In] TStrings Value) { FComment.Assign(Value); }
        /// <summary>
        /// The single point where this item's edits are reported; the string lists, setters and
        /// UpdateSlot all route through it, so a subclass can override it to add its own reaction.
        /// </summary>
        protected internal virtual void Change() { Changed(false); }
        protected internal virtual void ChangeStrings(object Sender) { Change(); }
        /// <summary>
        /// Uses Name as the display name and falls back to the base name when Name is empty.
        /// </summary>
        protected internal override string GetDisplayName() { string result; result = Name; if (string.IsNullOrEmpty(result)) result = base.GetDisplayName(); return result; }
        protected internal void SetCollection([In] TIEESStructureItems Value) { base.Collection = Value; }
        protected internal virtual void UpdateSlot(TIEESTemplateSlotItem Item) { Change(); }
        public override void Assign(System.MarshalByRefObject Source)
        {
            // Copies the name, comment and description only; Enabled and Tag stay as they were,
            // and the name is written to the field, skipping the character check and Change.
            if (Source is TIEESStructureItem) { FName = (Source as TIEESStructureItem).Name; FComment.Assign((Source as TIEESStructureItem).Comment); FDescription.Assign((Source as TIEESStructureItem).Description); }
            else base.Assign(Source);
        }

        /// <summary>
        /// New items start enabled, and both owned string lists report their edits through
        /// ChangeStrings.
        /// </summary>
        public TIEESStructureItem(TCollection Collection) : base(Collection) { FEnabled = true; FDescription = new TStringList(); (FDescription as TStringList).OnChange = new TNotifyEvent(ChangeStrings); FComment = new TStringList(); (FComment as TStringList).OnChange = new TNotifyEvent(ChangeStrings); }
        public override void Destroy()
        {
            if (!Disposed_) { Comment.Free(); Description.Free(); base.Destroy(); Disposed_ = true; }
        }

        public virtual void Disable() { Enabled = false; }
        public virtual void Enable() { Enabled = true; }
        /// <summary>
        /// The base item always reports itself as valid; the domain's AssignTo checks this before
        /// building engine objects.
        /// </summary>
        public virtual bool IsValid() { return true; }
        /// <summary>
        /// Returns the base display name, not the Name-based override.
        /// </summary>
        public override string ToString() { return base.GetDisplayName(); }
        [Browsable(false)]
        public TIEESStructureItems Collection
        {
            get { return GetCollection(); }
            set { SetCollection(value); }
        }

        [Browsable(false)]
        public TInferenceEngine Engine
        { // TIEESStructureItem
            get { return GetEngine(); }
        }

        [Browsable(true)]
        public TStrings Comment
        { // TIEESStructureItem
            get { return FComment; }
            set { SetComment(value); }
        }

        [DefaultValue((short)(-1)), Browsable(true)]
        public bool Enabled
        { // TIEESStructureItem
            get { return FEnabled; }
            set { SetEnabled(value); }
        }

        [Browsable(true)]
        public string Name
        { // TIEESStructureItem
            get { return FName; }
            set { SetName(value); }
        }

        [Browsable(true)]
        public TStrings Description
        { // TIEESStructureItem
            get { return FDescription; }
            set { SetDescription(value); }
        }

        [Variant, Browsable(true)]
        public object Tag
        { // TIEESStructureItem
            // Holds any value for the caller's use; setting it does not call Change.
            [return: Variant] get { return FTag; }
            [param: Variant] set { FTag = value; }
        }
    }

    public partial class TIEESDomain : TCollectionItem
    {
        /// <summary>
        /// Holds the domain's name, problem types and owned item collections. While the update
        /// counter is above zero, the domain's own change notifications are suppressed.
        /// </summary>
        internal string FSubDomain;
        internal string FName;
        internal TIEESProblemTypes FProblemTypes;
        internal TStrings FSubDomainDescription;
        internal int FUpdateCount;
        internal TIEESTypes FDefTypes;
        internal TIEESDescriptions FDescriptions;
        internal TIEESFactTemplates FFactTemplates;
        internal TIEESFacts FFacts;
        internal TIEESRules FRules;
        internal TIEESDomains GetCollection() { return base.Collection as TIEESDomains; }
        internal void SetDescriptions([In] TIEESDescriptions Value) { Descriptions.Assign(Value); }
        internal void SetName([In] string Value) { if ((Value ?? "") != (Name ?? "")) { FName = Value; Change(false); }; }
        internal void SetProblemTypes([In] TIEESProblemTypes Value) { if (Value != ProblemTypes) { FProblemTypes = Value; Change(false); }; }
        internal void SetSubDomain([In] string Value) { if ((Value ?? "") != (SubDomain ?? "")) { FSubDomain = Value; Change(false); }; }
        internal void SetSubDomainDescription([In] TStrings Value) { FSubDomainDescription.Assign(Value); }
        internal void SetDefTypes([In] TIEESTypes Value) { DefTypes.Assign(Value); }
        internal void SetFactTemplates([In] TIEESFactTemplates Value) { FactTemplates.Assign(Value); }
        internal void SetRules([In] TIEESRules Value) { Rules.Assign(Value); }
        internal void SetFacts([In] TIEESFacts Value) { Facts.Assign(Value); }
        internal TInferenceEngine GetEngine() { if (Collection == null || Collection.Wizard == null) return null; else return Collection.Wizard.Engine; }
        /// <summary>
        /// Maps 0 to the wizard's type instructions, 1 to fact, 2 to fact-template and 3 to rule
        /// instructions; any other index, or a domain with no collection or wizard, yields null.
        /// </summary>
        internal TIEESDescriptions GetInstructions([In] int Index)
        {
            if (Collection == null || Collection.Wizard == null) return null; else
            switch (Index) {case 0 : { return Collection.Wizard.InstructionsTypes; } case 1 : { return Collection.Wizard.InstructionsFacts; } case 2 : { return Collection.Wizard.InstructionsFT; } case 3 : { return Collection.Wizard.InstructionsRules; }
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the engine from this domain: it clears and resets the engine, then adds types,
        /// fact templates, rules and facts in that order. Only items that are enabled and report
        /// IsValid are used, and null results from the type, template and fact builders are
        /// skipped. An exception in any single item is swallowed, so that item is left out and the
        /// loop continues.
        /// </summary>
        protected internal override void AssignTo(System.MarshalByRefObject Dest)
        {
            if (Dest is TInferenceEngine)
            {
                TInferenceEngine engine = Dest as TInferenceEngine;
                engine.Clear(); engine.Reset();
                for (int i = 0; i < DefTypes.Count; i++) { try { if (DefTypes[i].Enabled && DefTypes[i].IsValid()) { IIEDefinedType D = DefTypes[i].GetType(); if (D != null) engine.DefinedTypes.Add(D); }; } catch (Exception) { } };
                for (int i = 0; i < FactTemplates.Count; i++) { try { if (FactTemplates[i].Enabled && FactTemplates[i].IsValid()) { IFactTemplate T = FactTemplates[i].GetFactTemplate(); if (T != null) engine.FactTemplates.Add(T); }; } catch (Exception) { } };
                // Each rule is built from a fresh TRule tied to the engine, and the result is
                // added without a null check.
                for (int i = 0; i < Rules.Count; i++) { try { if (Rules[i].Enabled && Rules[i].IsValid()) { TRule r = Rules[i].GetRule(new TRule(engine)); engine.Rules.Add(r); }; } catch (Exception) { } };
                for (int i = 0; i < Facts.Count; i++) { try { if (Facts[i].Enabled && Facts[i].IsValid()) { IFact facta = Facts[i].GetFact(); if (facta != null) engine.Facts.Add(facta); }; } catch (Exception) { } };
            }
            else base.AssignTo(Dest);
        }

        protected internal virtual void ChangeStrings(Object Sender) { Change(false); }
        /// <summary>
        /// Forwards to Changed only while the update counter is zero or below, so changes inside a
        /// BeginUpdate/EndUpdate pair are held back.
        /// </summary>
        protected internal virtual void Change(bool Value) { if (UpdateCount <= 0) base.Changed(Value); }
        protected internal override string GetDisplayName() { string result; result = Name; if (string.IsNullOrEmpty(result)) result = base.GetDisplayName(); return result; }
        /// <summary>
        /// Tells the owning wizard that this domain became the selected one; nothing happens
        /// without a collection and wizard.
        /// </summary>
        protected internal virtual void IndexChange() { if (Collection != null && Collection.Wizard != null) Collection.Wizard.DomainSelectionChange(this); }
        protected internal void SetCollection([In] TIEESDomains Value) { base.Collection = Value; }
        protected internal virtual void UpdateFact(TIEESFactItem Item) { Change(false); }
        protected internal virtual void UpdateFactTemplate(TIEESFactTemplateItem Item) { Change(false); }
        /// <summary>
        /// Asks every fact and every rule to refresh its slots after a fact template changes; it
        /// raises no change notification of its own.
        /// </summary>
        protected internal virtual void UpdateFactTemplateDependencies(TIEESFactTemplateItem Item)
        {
            for (int i = 0; i < Facts.Count; i++) Facts[i].UpdateSlots(); for (int i = 0; i < Rules.Count; i++) Rules[i].UpdateSlots();
        }

        protected internal virtual void UpdateRule(TIEESRuleItem Item) { Change(false); }
        protected internal virtual void UpdateType(TIEESTypeItem Item) { Change(false); }
        protected internal int UpdateCount
        { // TIEESDomain
            get { return FUpdateCount; }
        }

        public override void Assign(System.MarshalByRefObject Source)
        {
            // Copies every field and collection from another domain inside an update bracket, so
            // the Change(false) calls made by the copies are held back and EndUpdate sends one
            // when the counter returns to zero.
            if (Source is TIEESDomain) { BeginUpdate(); try {FSubDomain = (Source as TIEESDomain).SubDomain; FName = (Source as TIEESDomain).Name; FProblemTypes = (Source as TIEESDomain).ProblemTypes; FSubDomainDescription.Assign((Source as TIEESDomain).SubDomainDescription); Descriptions.Assign((Source as TIEESDomain).Descriptions); DefTypes.Assign((Source as TIEESDomain).DefTypes); Facts.Assign((Source as TIEESDomain).Facts); FactTemplates.Assign((Source as TIEESDomain).FactTemplates); Rules.Assign((Source as TIEESDomain).Rules);} finally {EndUpdate();}; }
            else if (Source is TInferenceEngine)
            {
                // Importing from an engine empties the four item collections, then adds one item
                // for each engine entry and fills it through that item's Assign; types and
                // templates come before facts and rules.
                TInferenceEngine engine = Source as TInferenceEngine;
                BeginUpdate();
                try
                {
                    DefTypes.Clear(); Facts.Clear(); FactTemplates.Clear(); Rules.Clear();
                    for (int i = 0; i < engine.DefinedTypes.Count; i++) DefTypes.Add().Assign(engine.DefinedTypes[i]);
                    for (int i = 0; i < engine.FactTemplates.Count; i++) FactTemplates.Add().Assign(engine.FactTemplates[i]);
                    for (int i = 0; i < engine.Facts.Count; i++) Facts.Add().Assign(engine.Facts[i]);
                    for (int i = 0; i < engine.Rules.Count; i++) Rules.Add().Assign(engine.Rules[i]);
                }
                finally {EndUpdate();};
            }
            else base.Assign(Source);
        }

        /// <summary>
        /// New domains get the name "Domain Name" and the monitoring, control and assessment
        /// problem types, and each owned collection is created with this domain as owner. The
        /// description list reports edits through ChangeStrings.
        /// </summary>
        public TIEESDomain(TCollection Collection) : base(Collection) { FName = "Domain Name"; FProblemTypes = TIEESProblemTypes.ptMonitoring | TIEESProblemTypes.ptControl | TIEESProblemTypes.ptAssessment; FDefTypes = new TIEESTypes(this, typeof(TIEESTypeItem)); FFacts = new TIEESFacts(this, typeof(TIEESFactItem)); FFactTemplates = new TIEESFactTemplates(this, typeof(TIEESFactTemplateItem)); FRules = new TIEESRules(this, typeof(TIEESRuleItem)); FSubDomainDescription = new TStringList(); (FSubDomainDescription as TStringList).OnChange = new TNotifyEvent(ChangeStrings); FDescriptions = new TIEESDescriptions(this, typeof(TIEESDescriptionItem)); }

        public override void Destroy()
        {
            // Frees every owned collection and list once; the Disposed_ guard makes later calls do
            // nothing.
            if (!Disposed_) { DefTypes.Free(); Rules.Free(); Facts.Free(); FactTemplates.Free(); Descriptions.Free(); SubDomainDescription.Free(); base.Destroy(); Disposed_ = true; }
        }

        /// <summary>
        /// Calls nest: after two BeginUpdate calls the counter is 2, the first EndUpdate leaves it
        /// at 1 with no notification, and the second brings it to 0 and raises Change(false).
        /// </summary>
        public virtual void BeginUpdate() { FUpdateCount = FUpdateCount + 1; }
        public virtual void EndUpdate()
        {
            FUpdateCount = FUpdateCount - 1; if (UpdateCount == 0) Change(false);
        }

        public void LoadFromFile(string FileName)
        {
            TFileStream F; F = new TFileStream(FileName, 0);
            try {LoadFromStream(F);} finally {F.Free();};
        }

        /// <summary>
        /// Reads the stream twice: first its text goes into a newly added description item, then
        /// the position is reset to 0 so the temporary engine can parse the same bytes, and the
        /// engine's content is copied in through Assign. The stream must therefore allow setting
        /// Position. The engine is freed even when loading fails.
        /// </summary>
        public virtual void LoadFromStream(TStream Stream)
        {
            TInferenceEngine engine; engine = new TInferenceEngine(null);
            try {Descriptions.Add().Description.LoadFromStream(Stream); Stream.Position = 0; engine.LoadFromStream(Stream); Assign(engine);} finally {engine.Free();};
        }

        public void SaveToFile(string FileName)
        {
            TFileStream F; F = new TFileStream(FileName, 0xFFFF);
            try {SaveToStream(F);} finally {F.Free();};
        }

        /// <summary>
        /// Saving goes through a temporary engine filled by AssignTo, so disabled or invalid items
        /// are not written.
        /// </summary>
        public virtual void SaveToStream(TStream Stream) { TInferenceEngine engine; engine = new TInferenceEngine(null); try {engine.Assign(this); engine.SaveToStream(Stream);} finally {engine.Free();}; }
        /// <summary>
        /// Lists types, a blank line, fact templates, a blank line, then rules and facts with no
        /// gap between them; an item whose ToString throws is left out.
        /// </summary>
        public override string ToString()
        {
            string S = "";
            for (int i = 0; i < DefTypes.Count; i++) { try {S = S + DefTypes[i].ToString() + RSConstants.NewLineString;} catch (Exception) { } };
            S = S + RSConstants.NewLineString;
            for (int i = 0; i < FactTemplates.Count; i++) { try {S = S + FactTemplates[i].ToString() + RSConstants.NewLineString;} catch (Exception) { } };
            S = S + RSConstants.NewLineString;
            for (int i = 0; i < Rules.Count; i++) { try {S = S + Rules[i].ToString() + RSConstants.NewLineString;} catch (Exception) { } };
            for (int i = 0; i < Facts.Count; i++) { try {S = S + Facts[i].ToString() + RSConstants.NewLineString;} catch (Exception) { } };
            return S;
        }

        [Browsable(false)]
        public TIEESDomains Collection
        {
            get { return GetCollection(); }
            set { SetCollection(value); }
        }

        [Browsable(false)]
        public TInferenceEngine Engine
        { // TIEESDomain
            get { return GetEngine(); }
        }

        [Browsable(false)]
        public TIEESDescriptions InstructionsTypes
        { // TIEESDomain
            // The four instruction properties read from the owning wizard through GetInstructions
            // and are null when the domain has no wizard.
            get { return GetInstructions(0); }
        }

        [Browsable(false)]
        public TIEESDescriptions InstructionsFacts
        { // TIEESDomain
            get { return GetInstructions(1); }
        }

        [Browsable(false)]
        public TIEESDescriptions InstructionsFT
        { // TIEESDomain
            get { return GetInstructions(2); }
        }

        [Browsable(false)]
        public TIEESDescriptions InstructionsRules
        { // TIEESDomain
            get { return GetInstructions(3); }
        }

        [Browsable(true)]
        public string Name
        { // TIEESDomain
            get { return FName; }
            set { SetName(value); }
        }

        [Browsable(true)]
        public TIEESDescriptions Descriptions
        { // TIEESDomain
            get { return FDescriptions; }
            set { SetDescriptions(value); }
        }

        [Browsable(true)]
        public string SubDomain
        { // TIEESDomain
            get { return FSubDomain; }
            set { SetSubDomain(value); }
        }

        [Browsable(true)]
        public TStrings SubDomainDescription
        { // TIEESDomain
            get { return FSubDomainDescription; }
            set { SetSubDomainDescription(value); }
        }

        [DefaultValue((short)7), Browsable(true)]
        public TIEESProblemTypes ProblemTypes
        { // TIEESDomain
            get { return FProblemTypes; }
            set { SetProblemTypes(value); }
        }

        [Browsable(true)]
        public TIEESTypes DefTypes
        { // TIEESDomain
            get { return FDefTypes; }
            // Like the other collection setters, this copies the given content into the domain's
            // own collection instead of replacing it.
            set { SetDefTypes(value); }
        }

        [Browsable(true)]
        public TIEESFactTemplates FactTemplates
        { // TIEESDomain
            get { return FFactTemplates; }
            set { SetFactTemplates(value); }
        }

        [Browsable(true)]
        public TIEESFacts Facts
        { // TIEESDomain
            get { return FFacts; }
            set { SetFacts(value); }
        }

        [Browsable(true)]
        public TIEESRules Rules
        { // TIEESDomain
            get { return FRules; }
            set { SetRules(value); }
        }
    }
}
