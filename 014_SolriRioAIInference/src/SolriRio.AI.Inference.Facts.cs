/*
 * Represents one fact of an inference engine: a template that defines its slots, a table of slot
 * values keyed by slot name, a numeric ID and a free tag. Reading a slot through the indexer
 * creates its value from a cloned slot default the first time that slot is touched. Writing a slot
 * binds the entry to its template slot and, when the owning engine has dynamic type checks on,
 * validates or converts the value. Assign shares the source's template when both facts belong to
 * the same engine; otherwise it finds or creates a template of the same name in this fact's engine
 * and reparses the source's printed text there. Changing the template drops, rebinds and fills in
 * values to match the new slots, and Factory builds instances for code that creates facts through
 * a metaclass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference {
    [TUnitName("SolriRio.AI.Inference.IEFacts")]
    public partial class TFact : TFactPersistent, IFact, SolriRio.Common.ICloneable, IDisposable {
        /// <summary>
        /// Routes the shared-interface AssignTo to the class's own protected AssignTo, which only
        /// defers to the base class.
        /// </summary>
        void SolriRio.Common.ICloneable.AssignTo(MarshalByRefObject Dest) => AssignTo(Dest);
        /// <summary>
        /// Set once Dispose has released FValues, so a second Dispose call does nothing.
        /// </summary>
        internal bool Disposed_;
        /// <summary>
        /// Fact number; the template constructors start it at -1, matching the ID property's
        /// default, and Assign overwrites it with the source's ID.
        /// </summary>
        internal int FID;
        /// <summary>
        /// Opaque tag that the class only stores, returns and copies in Assign.
        /// </summary>
        internal object FTag;
        /// <summary>
        /// Defines which slot names are valid; while it is null, GetValue, SetValue, ContainsKey
        /// and AssignValues throw SNoTemplate.
        /// </summary>
        internal IFactTemplate FTemplate;
        /// <summary>
        /// Slot values keyed by slot name; each entry also remembers the template slot it is bound
        /// to, which ContainsKey and SetValue compare by template name to detect stale bindings. It
        /// is null after Dispose.
        /// </summary>
        internal TFactValues FValues;
        /// <summary>
        /// Replaces all values with clones of those in Value, writing through the indexer so each
        /// clone passes SetValue's slot lookup and, with dynamic checks, its validation. An unknown
        /// slot name throws partway through, leaving only the values copied so far.
        /// </summary>
        internal void SetValues([In] TFactValues Value) {
            FValues.Clear();
            {
                Value.Reset();
                string Key;
                while (!Value.EOT) {
                    Key = Value.Next();
                    this[Key] = (IIEValue)Value.get_Item(Key).Clone();
                }
            }
        }

        /// <summary>
        /// The getter returns the live table, but the setter copies: it clones each value into this
        /// fact's own table instead of sharing the given one.
        /// </summary>
        protected internal TFactValues Values
        {
            get { return FValues; }
            [param: In] set { SetValues(value); }
        }

        /// <summary>
        /// Copies template, values, ID and tag from another TFact; any other source goes to the
        /// base class. When both facts have templates owned by different engines, the source's
        /// template is looked up by name in this fact's engine, or created there as a copy, and the
        /// source is reparsed from its printed text. Otherwise the source's template object is
        /// shared and its values are cloned.
        /// </summary>
        public override void Assign(MarshalByRefObject Source) {
            IFact Fact;
            IFactTemplate FactTemplate;
            if (Source is TFact) {
                if (Template != ((TFact)(Source)).Template && Template != null && ((TFact)(Source)).Template != null && !object.Equals(Template.Owner, ((TFact)(Source)).Template.Owner)) {
                    FactTemplate = ((TInferenceEngine)(Template.Owner)).FindFactTemplate(((TFact)(Source)).Template.TemplateName);
                    if (FactTemplate == null) {
                        FTemplate = ((TInferenceEngine)(Template.Owner)).CreateFactTemplate(((TFact)(Source)).Template.TemplateName);
                        FTemplate.Assign(((TFact)(Source)).Template);
                    }
                    else
                        FTemplate = FactTemplate;
                    // AssignValues below throws unless the parsed fact's template is the very
                    // object just stored in FTemplate.
                    Fact = ((TInferenceEngine)(Template.Owner)).ParseFact(((TFact)(Source)).ToString());
                    AssignValues(Fact);
                    // ID and tag come from the reparsed fact here, not directly from the source.
                    FID = Fact.ID;
                    FTag = Fact.Tag;
                }
                else {
                    FTemplate = ((TFact)(Source)).Template;
                    Values = ((TFact)(Source)).Values;
                    FID = ((TFact)(Source)).ID;
                    FTag = ((TFact)(Source)).Tag;
                }
            }
            else
                base.Assign(Source);
        }

        /// <summary>
        /// Interface form of Assign, reached by the constructor for a source typed as IFact; Source
        /// must implement IFact or the cast throws. Unlike the other Assign, ID and tag come from
        /// the source itself in both branches.
        /// </summary>
        public void Assign([In] [IInterface] object Source) {
            IFactTemplate FactTemplate;
            IFact Fact;
            IFact SourceFact;
            SourceFact = (IFact)(Source);
            if (FTemplate != SourceFact.Template && FTemplate != null && SourceFact.Template != null && !object.Equals(FTemplate.Owner, SourceFact.Template.Owner)) {
                FactTemplate = ((TInferenceEngine)(FTemplate.Owner)).FindFactTemplate(SourceFact.Template.TemplateName);
                if (FactTemplate == null) {
                    FTemplate = ((TInferenceEngine)(FTemplate.Owner)).CreateFactTemplate(SourceFact.Template.TemplateName);
                    FTemplate.Assign(SourceFact.Template);
                }
                else
                    FTemplate = FactTemplate;
                // Printing the source and parsing that text in this engine rebuilds every value
                // against the template found or created above.
                Fact = ((TInferenceEngine)(FTemplate.Owner)).ParseFact(SourceFact.ToString());
                AssignValues(Fact);
            }
            else {
                FTemplate = SourceFact.Template;
                AssignValues((IFact)Source);
            }
            FID = SourceFact.ID;
            FTag = SourceFact.Tag;
        }

        /// <summary>
        /// Requires both facts to have a template and the two templates to be the same object;
        /// otherwise it throws, naming both templates. Clones are put straight into the table, so
        /// no slot binding or type check happens here. Only the slots AFact currently holds are
        /// copied, not its template's full slot list.
        /// </summary>
        public virtual void AssignValues([In] IFact AFact) {
            IStringIterator Slots;
            if (Template == null || AFact.Template == null)
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNoTemplate));
            if (Template != AFact.Template)
                throw ERSException.CreateFmt((ERSException.MetaClass)EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SFactTemplatesDifferent), new object[] { Template.TemplateName, AFact.Template.TemplateName });
            FValues.Clear();
            Slots = AFact.SlotNames;
            while (Slots.HasMoreElements()) {
                Slots.NextElement();
                FValues.Put(Slots.CurrentElement(), (IIEValue)AFact[Slots.CurrentElement()].Clone());
            }
        }

        /// <summary>
        /// Accepts any object exposing IFact and compares through the interface overload; anything
        /// else is unequal.
        /// </summary>
        public virtual bool Equals(MarshalByRefObject Source) {
            IFact Fact;
            object Intf;
            if (SysUtils.Supports(Source, typeof(IFact).TypeHandle, out Intf)) {
                Fact = Intf as IFact;
                return Equals((object)Fact);
            }
            return false;
        }

        /// <summary>
        /// Equal when Source is this very instance, or when it exposes IFact, has the same or an
        /// equal template and matches on every non-fuzzy slot. Fuzzy slots are skipped entirely.
        /// Values are read through the indexers, so comparing can add slot defaults to either fact.
        /// </summary>
        public new bool Equals([In] [IInterface] object Source) {
            bool Result;
            IFact Fact;
            object Intf;
            IStringIterator Slots;
            Result = Source == (object)this;
            if (!Result) {
                Result = SysUtils.Supports(Source, typeof(IFact).TypeHandle, out Intf);
                Fact = Intf as IFact;
                if (Result) {
                    // Templates are compared as templates (name and slots), as the hash code takes
                    // them: a fact built on another copy of the same template is the same fact.
                    if (FTemplate != Fact.Template && (FTemplate == null || !FTemplate.Equals((object)Fact.Template)))
                        Result = false;
                    else if (FValues.Count != Values.Count)
                        Result = false;
                    else {
                        Result = true;
                        // Walks the template's slots, not the stored entries, so a slot not yet
                        // stored is compared as its default.
                        Slots = FTemplate.SlotNames;
                        while (Slots.HasMoreElements()) {
                            Slots.NextElement();
                            if (!Template[Slots.CurrentElement()].Fuzzy && !this[Slots.CurrentElement()].Equals(Fact[Slots.CurrentElement()])) {
                                Result = false;
                                break;
                            }
                        }
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// After this runs FValues is null, so any later value access on this fact dereferences a
        /// null table.
        /// </summary>
        public virtual void Dispose() {
            if (!Disposed_) {
                FValues.Free();
                FValues = null;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Builds an empty fact on the same template and copies into it. Because the templates
        /// match, the copy shares the template object and holds cloned values, the same ID and the
        /// same tag.
        /// </summary>
        public virtual TFact Clone() {
            TFact Result;
            IFact F = null;
            Result = new TFact(Template, F);
            Result.Assign(this);
            return Result;
        }

        /// <summary>
        /// Same copy as Clone, returned as an untyped object for the ICloneable interface.
        /// </summary>
        [return: IInterface]
        public object CloneIUnknown() {
            TFact TempResult;
            IFact F = null;
            TempResult = new TFact(Template, F);
            {
                object Result = TempResult;
                TempResult.Assign(this);
                return Result;
            }
        }

        object SolriRio.Common.ICloneable.Clone() { return this.CloneIUnknown(); }

        /// <summary>
        /// Returns the slot's value, or null when the template has no slot of that name, without
        /// throwing. A missing entry is created from a clone of the slot default. An entry whose
        /// bound slot is absent or belongs to a differently named template is rebound to this
        /// template's slot.
        /// </summary>
        public IIEValue ContainsKey([In] string Index) {
            TFactValueHashtableEntry FactHashEntry;
            IFactSlot Slot_ = null;
            if (Template == null)
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNoTemplate));
            FactHashEntry = Values.FindEntry(Index);
            if (FactHashEntry == null || FactHashEntry.Slot == null || string.CompareOrdinal(FactHashEntry.Slot.GetTemplateName(), Template.TemplateName) != 0) {
                if (!Template.ContainsSlot(Index, ref Slot_))
                    return null;
                if (FactHashEntry == null) {
                    FValues.Put(Index, (IIEValue)Slot_.SlotDefault.Clone());
                    FactHashEntry = Values.FindEntry(Index);
                }
                FactHashEntry.Slot = Slot_;
            }
            return FactHashEntry.Item;
        }

        /// <summary>
        /// Needs a template, since Template is dereferenced without a check. The result is the
        /// template's hash times 31 plus a hash of the joined slot text. For example, slots whose
        /// values print as 1 and x give the string "1 x ". Values are read through the indexer, so
        /// defaults get stored for unset slots.
        /// </summary>
        public override int GetHashCode() {
            string TotalIS;
            IStringIterator SS;
            TotalIS = "";
            SS = Template.SlotNames;
            while (SS.HasMoreElements())
            {
                // Slot values are joined in template slot order, each followed by a space, so the
                // same values in another order or split otherwise give a different hash.
                TotalIS = TotalIS + this[SS.NextElement()].ToString + " ";
            }
            return (int)Template.HashCode * 31 + (int)(IEHelperFunctions.CalculateHash(TotalIS, 1));
        }

        public int GetID() { return FID; }
        /// <summary>
        /// Names and values come from the stored table, so they cover only the slots stored so far.
        /// This can be fewer than the template defines until reads or SetTemplate fill in defaults.
        /// </summary>
        public IStringIterator GetSlotNames() { return Values.Indices(); }
        public IFactTemplate GetTemplate() { return FTemplate; }
        public IInterfaceIterator GetSlotValues() { return Values.Elements(); }

        /// <summary>
        /// When the template belongs to an engine, that engine's PrettyPrint decides the text, so
        /// the same fact can print differently in different engines.
        /// </summary>
        public override string ToString() {
            string Result;
            if (Template != null && Template.Owner is TInferenceEngine)
                Result = ((TInferenceEngine)(Template.Owner)).PrettyPrint(this);
            else
                Result = IEClipsParser.PrettyPrint(this);
            return Result;
        }

        /// <summary>
        /// Prefixes the printed fact with f- and its ID. Inside an engine the ID is zero-padded to
        /// the digit count of the engine's FactIdCounter. With a counter of 1234 the format is
        /// "%s%4.4d %s", so ID 7 prints as f-0007 followed by the fact text. Without an engine
        /// there is no padding.
        /// </summary>
        public string GetToIDString() {
            string Result;
            int L;
            string TempResult;
            object[] TempArg0;
            if (Template != null && Template.Owner is TInferenceEngine) {
                L = SysUtils.IntToStr(((TInferenceEngine)(Template.Owner)).FactIdCounter).Length;
                TempResult = SysUtils.IntToStr(L);
                TempResult = "%s%" + TempResult + "." + TempResult + "d %s";
                TempArg0 = new object[3];
                TempArg0[0] = "f-";
                TempArg0[1] = ID;
                TempArg0[2] = ToString();
                Result = SysUtils.Format(TempResult, TempArg0);
            }
            else
                Result = "f-" + SysUtils.IntToStr(ID) + " " + ToString();
            return Result;
        }

    /// <summary>
    /// Returns the stored value for a slot, creating it from a clone of the slot default on first
    /// access, and throws SInvalidSlotName when the template lacks the slot. Unlike ContainsKey, an
    /// existing entry is returned as is, even if it is bound to another template's slot.
    /// </summary>
    public IIEValue GetValue([TIEName] string Index) {
            TFactValueHashtableEntry FactHashEntry;
            IFactSlot Slot_ = null;
            if (Template == null)
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNoTemplate));
            FactHashEntry = Values.FindEntry(Index);
            if (FactHashEntry == null) {
                if (!Template.ContainsSlot(Index, ref Slot_))
                    throw ERSException.CreateFmt((ERSException.MetaClass)EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidSlotName), new object[] { Index });
                FValues.Put(Index, (IIEValue)Slot_.SlotDefault.Clone());
                FactHashEntry = Values.FindEntry(Index);
                FactHashEntry.Slot = Slot_;
            }
            return FactHashEntry.Item;
    }

        [return: Variant]
        public object GetTag() { return FTag; }

        public virtual void SetTag([In] [Variant] object Value) { FTag = Value; }

        /// <summary>
        /// Stores Value itself without cloning, so the caller's object becomes the fact's value.
        /// Dynamic checking applies only when the template's owner is an engine with tcDynamic set
        /// in TypeChecks. In that case, entries bound to no slot or to another template's slot are
        /// rebound before validation. Without it, an existing entry accepts any value and a new one
        /// needs only a valid slot name.
        /// </summary>
        public virtual void SetValue([TIEName] string Index, [In] IIEValue Value) {
            bool TypeCheckDynamic;
            TFactValueHashtableEntry FactHashEntry;
            IFactSlot Slot_ = null;
            if (Template == null)
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNoTemplate));
            TypeCheckDynamic = Template.Owner is TInferenceEngine && (((TInferenceEngine)(Template.Owner)).TypeChecks & TTypeChecks.tcDynamic) != 0;
            FactHashEntry = Values.FindEntry(Index);
            if (FactHashEntry == null || (TypeCheckDynamic && (FactHashEntry.Slot == null || string.CompareOrdinal(FactHashEntry.Slot.GetTemplateName(), Template.TemplateName) != 0))) {
                if (!Template.ContainsSlot(Index, ref Slot_))
                    throw ERSException.CreateFmt((ERSException.MetaClass)EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidSlotName), new object[] { Index });
                if (FactHashEntry == null) {
                    // A null value is stored as FCNil when the entry is first created, and the
                    // value set below is that FCNil too.
                    if (Value == null)
                        FValues.Put(Index, Value = IEValue.FCNil);
                    else
                        FValues.Put(Index, Value);
                    FactHashEntry = Values.FindEntry(Index);
                }
                FactHashEntry.Slot = Slot_;
            }
            // A value the slot rejects gets one chance at conversion. An integer going into a slot
            // that allows floats becomes a float. A value whose type lies between dtAtom and
            // dtString in TIEType order, going into a fuzzy slot, is looked up by name as a fuzzy
            // set of the slot's fuzzy type. Either conversion changes the passed value object
            // itself, and the result is not rechecked.
            if (TypeCheckDynamic && !FactHashEntry.Slot.IsValid(Value))
                if (Value.DType == TIEType.dtInteger && (FactHashEntry.Slot.SlotType & TIETypes.dtFloat) != 0)
                    Value.AsFloat = Value.AsInteger;
                else if (Value.DType >= TIEType.dtAtom && Value.DType <= TIEType.dtString && (FactHashEntry.Slot.SlotType & TIETypes.dtFuzzy) != 0)
                    Value.AsFuzzy = FactHashEntry.Slot.ExtendedTypeInfo.FuzzyType.get_FuzzySetByName(Value.AsString);
                else
                    throw new EIEException(FactHashEntry.Slot.GetInvalidValueString(Value));
            FactHashEntry.Item = Value;
        }

        public virtual void SetID([In] int Value) {
            FID = Value;
        }

        /// <summary>
        /// Setting null clears every value. Otherwise, values for old slots that the new template
        /// lacks are removed, shared slots are rebound, and each new slot still missing gets a
        /// clone of its default. For old slots a and b and new slots b and c: a is removed, b keeps
        /// its value, and c gets its default. With no previous template, existing values stay and
        /// only missing slots are filled.
        /// </summary>
        public virtual void SetTemplate([In] IFactTemplate Value) {
            TFactValueHashtableEntry FactHashEntry;
            IStringIterator SlotNames_;
            IFactSlot Slot_ = null;
            if (Value != FTemplate) {
                if (Value == null) {
                    Values.Clear();
                }
                else {
                    if (FTemplate != null) {
                        SlotNames_ = FTemplate.SlotNames;
                        while (SlotNames_.HasMoreElements()) {
                            SlotNames_.NextElement();
                            if (!Value.ContainsSlot(SlotNames_.CurrentElement(), ref Slot_)) {
                                if (Values.ContainsKey(SlotNames_.CurrentElement())) {
                                    Values.Remove(SlotNames_.CurrentElement());
                                }
                            }
                            else {
                                FactHashEntry = Values.FindEntry(SlotNames_.CurrentElement());
                                if (FactHashEntry != null) {
                                    FactHashEntry.Slot = Slot_;
                                }
                            }
                        }
                    }
                }
                FTemplate = Value;
                if (FTemplate != null) {
                    SlotNames_ = FTemplate.SlotNames;
                    while (SlotNames_.HasMoreElements()) {
                        SlotNames_.NextElement();
                        if (!Values.ContainsKey(SlotNames_.CurrentElement())) {
                            Values.Put(SlotNames_.CurrentElement(), (IIEValue)FTemplate[SlotNames_.CurrentElement()].SlotDefault.Clone());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recomputed on every read, so it follows the current values and template.
        /// </summary>
        [Browsable(false)]
        public int HashCode { get { return GetHashCode(); } }

        [Browsable(false)]
        public IFactTemplate Template { get { return FTemplate; } [param: In] set { SetTemplate(value); } }

        [Browsable(false)]
        public IInterfaceIterator SlotValues { get { return GetSlotValues(); } }

        /// <summary>
        /// Both directions go through GetValue and SetValue, so reading an unset slot stores its
        /// default.
        /// </summary>
        [IndexerName("Value")] [Browsable(false)]
        public IIEValue this[[TIEName] string Index] { get { return GetValue(Index); } [param: In] set { SetValue(Index, value); } }

        [Browsable(false)]
        public IStringIterator SlotNames { get { return GetSlotNames(); } }

        [Browsable(false)]
        public string AsString { get { return ToString(); } }

        [Browsable(false)]
        public string ToIDString { get { return GetToIDString(); } }

        [DefaultValue(-1)] [Browsable(true)]
        public int ID { get { return FID; } [param: In] set { SetID(value); } }

        [Variant] [Browsable(true)]
        public object Tag { [return: Variant] get { return FTag; } [param: In] [param: Variant] set { SetTag(value); } }

        /// <summary>
        /// Forces the unit's class constructor to run before TFact is first used.
        /// </summary>
        static TFact() { RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEFacts).TypeHandle); }
        /// <summary>
        /// Leaves FValues unset and FID at 0, unlike the template constructors;
        /// Factory.CreateInstance uses this form.
        /// </summary>
        public TFact() {
        }

        protected internal override void AssignTo(MarshalByRefObject Dest) { base.AssignTo(Dest); }
        public TFact(TFactTemplate FactTemplate, [In] IFact Fact) : this((IFactTemplate)FactTemplate, Fact) { }
        public TFact([In] IFactTemplate FactTemplate) : this(FactTemplate, null) { }
        /// <summary>
        /// Starts with an empty value table and ID -1. When Fact is given, the interface Assign
        /// copies its values, ID and tag, and may replace the template passed in with the source's
        /// template or a same-named one from this fact's engine.
        /// </summary>
        public TFact([In] IFactTemplate FactTemplate, [In] IFact Fact) {
            FValues = new TFactValues(11u, 0.75f, 47u);
            FTemplate = FactTemplate;
            FID = -1;
            if (Fact != null)
            {
                Assign(Fact);
            }
        }
        [ComVisible(false)] [CLSCompliant(false)]
        public partial class Factory : TFactPersistent.FactPersistentMeta {
            /// <summary>
            /// Single shared creator built by the static constructor; it records TFact's type
            /// handle with TFactPersistent's meta as parent, and each CreateFact forwards to the
            /// matching TFact constructor.
            /// </summary>
            public static Factory Instance;
            public Factory() {
                FInstanceTypeHandle = typeof(TFact).TypeHandle;
                FClassParent = TFactPersistent.FactPersistentMeta.Instance;
            }
            /// <summary>
            /// Builds Instance first and then forces TFact's own static setup to run.
            /// </summary>
            static Factory() {
                Instance = new Factory();
                RuntimeHelpers.RunClassConstructor(typeof(TFact).TypeHandle);
            }

            public virtual object CreateFact(TFactTemplate FactTemplate, [In] IFact Fact) {
                return new TFact(FactTemplate, Fact);
            }
            public virtual object CreateFact([In] IFactTemplate FactTemplate, [In] IFact Fact) {
                return new TFact(FactTemplate, Fact);
            }
            public virtual object CreateFact([In] IFactTemplate FactTemplate) {
                return new TFact(FactTemplate, null);
            }
            public virtual object CreateInstance() {
                return new TFact();
            }
        }
    }
}
