/*
 * Defines a fact template for the inference engine. A template is a named set of slots held in a
 * string-keyed hash table, and a sorted list of the same names is kept beside it for iteration and
 * hashing. AddSlot and AddMultiSlot build TFactSlot objects bound to this template. NewSlotName is
 * the method here that stores a slot under its name, and the NewSlot* methods react to slot
 * changes by marking the cached hash code and fuzzy flag stale. Copies are made through Assign,
 * Clone and the template-taking constructors. Text output goes through the owning TInferenceEngine
 * when there is one, and through IEClipsParser otherwise.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
    [TUnitName("SolriRio.AI.Inference.IEFacts")]
    public class TFactTemplate : TFactTemplatePersistent, IFactTemplate, SolriRio.Common.ICloneable, IDisposable
    {
        /// <summary>
        /// Routes the interface AssignTo to the protected override, which only defers to the base
        /// class.
        /// </summary>
        void SolriRio.Common.ICloneable.AssignTo(MarshalByRefObject Dest) => AssignTo(Dest);
        /// <summary>
        /// Set once Dispose has freed the slot table and name list, so a second Dispose does
        /// nothing.
        /// </summary>
        internal bool Disposed_;
        internal bool FBackwardChaining;
        internal string FComment;
        /// <summary>
        /// Slot names kept sorted, since every constructor sets Sorted. Their Text is therefore the
        /// same whatever order the slots were added in, and GetHashCode relies on this.
        /// </summary>
        internal TStringList FFactSlotNames;
        /// <summary>
        /// Slot objects keyed by slot name; lookups, counts and equality all read this table.
        /// </summary>
        internal TIStringHashTable FFactSlots;
        /// <summary>
        /// Cached hash of the template name plus the sorted slot names, valid only while
        /// FNeedHashCode is false.
        /// </summary>
        internal int FHashCode;
        internal bool FIsFuzzy;
        /// <summary>
        /// Set by slot renames, removals, clears and the constructors so that GetHashCode rebuilds
        /// FHashCode.
        /// </summary>
        internal bool FNeedHashCode;
        /// <summary>
        /// While set, IsFuzzy rescans the slots instead of trusting FIsFuzzy.
        /// </summary>
        internal bool FNeedIsFuzzy;
        /// <summary>
        /// True only when the template has exactly one slot and that slot is named
        /// IEConsts.SDefaultSlotName. The test is a count below 2 plus that name being present, so
        /// an empty template is not ordered.
        /// </summary>
        internal bool FOrdered;
        internal System.ComponentModel.Component FOwner;
        /// <summary>
        /// Parent template; the copy paths keep it only under owner checks (see Assign and the
        /// constructors).
        /// </summary>
        internal IFactTemplate FParent;
        internal object FTag;
        internal string FTemplateName;
        static TFactTemplate()
        {
            // Runs the IEFacts static constructor first, so that unit's static state exists before
            // any TFactTemplate is used.
            RuntimeHelpers.RunClassConstructor(typeof(IEFacts).TypeHandle);
        }

        public TFactTemplate()
            : base()
        {
            
        }

        #region Delphi Class Reference
        protected internal override void AssignTo(System.MarshalByRefObject Dest)
        {
            base.AssignTo(Dest);
        }

        /// <summary>
        /// Class-reference object: a singleton that records TFactTemplate's type handle and its
        /// parent class, and creates instances through Create overloads that mirror the
        /// constructors.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTFactTemplate : TFactTemplatePersistent.MetaClass
        {
            public static TFactTemplate.MetaTFactTemplate Instance;
            public MetaTFactTemplate()
                : base()
            {
                FInstanceTypeHandle = typeof(TFactTemplate).TypeHandle;
                this.FClassParent = TFactTemplatePersistent.MetaClass.Instance;
            }

            static MetaTFactTemplate()
            {
                // Builds the singleton, then forces TFactTemplate's own static constructor and
                // with it the IEFacts initialisation.
                Instance = new TFactTemplate.MetaTFactTemplate();
                RuntimeHelpers.RunClassConstructor(typeof(TFactTemplate).TypeHandle);
            }

            public virtual Object Create(System.ComponentModel.Component AOwner)
            {
                return new TFactTemplate(AOwner);
            }

            public virtual Object Create(System.ComponentModel.Component AOwner, [TIEName] string AName)
            {
                return new TFactTemplate(AOwner, AName);
            }

            /// <summary>
            /// Overload resolution picks the constructor taking a TFactTemplate; that constructor
            /// and the IFactTemplate one both copy through Assign(object).
            /// </summary>
            public virtual Object Create(System.ComponentModel.Component AOwner, [In, TIEName] string AName, [In] string AComment, TFactTemplate ATemplate)
            {
                return new TFactTemplate(AOwner, AName, AComment, ATemplate);
            }

            public virtual Object Create(System.ComponentModel.Component AOwner, [In, TIEName] string AName, [In] string AComment, [In] IFactTemplate ATemplate)
            {
                return new TFactTemplate(AOwner, AName, AComment, ATemplate);
            }

            public virtual Object Create()
            {
                return new TFactTemplate();
            }
        }
        #endregion

        #region Delphi Class 'TFactTemplate'
        // Methods
        internal void SetFactSlots([In] TIStringHashTable Value)
        {
            // Clears first, then walks Value with Reset, EOT and Next: Next yields each key and
            // get_Item yields its slot. AddSlot(IFactSlot) assigns each slot into a new TFactSlot
            // bound to this template rather than adding Value's objects.
            ClearSlots();
            Value.Reset();
            while (Value.EOT == false)
            {
                this.AddSlot(((IFactSlot)(Value.get_Item(Value.Next()))));
            }
        }

        /// <summary>
        /// Keeps FactSlots and FactSlotNames in step when a slot takes a name. Any old name is
        /// removed from both, then the new name is added to both with Sender as the value. For
        /// example, renaming slot 'a' to 'b' deletes 'a' from the sorted list and the table, then
        /// inserts 'b'. The hash is invalidated because it is built from the names. Ordered is
        /// recomputed because a rename can create or break the single default-named slot.
        /// </summary>
        protected internal virtual void NewSlotName([In] IFactSlot Sender, [TIEName] ref string NewName)
        {
            if (!string.IsNullOrEmpty(Sender.Name))
            {
                int Idx = FactSlotNames.IndexOf(Sender.Name);
                if (Idx > -1)
                    FactSlotNames.Delete(Idx);
                FactSlots.Remove(Sender.Name);
            }

            FactSlotNames.Add(NewName);
            FactSlots.Put(NewName, Sender);
            FNeedHashCode = true;
            FOrdered = (FactSlots.Count < 2 && FactSlots.ContainsKey(IEConsts.SDefaultSlotName)) ? (1 != 0) : (0 != 0);
        }

        protected internal virtual void NewSlotDefault([In] IFactSlot Sender, ref IIEValue NewDefault)
        {
            // Function-call defaults are replaced by their Clone result; other defaults are stored
            // as given.
            if (NewDefault != null && NewDefault.DType == SolriRio.AI.Inference.TIEType.dtFunCall)
                NewDefault = (IIEValue)(NewDefault.Clone());
        }

        protected internal virtual void NewSlotType([In] IFactSlot Sender, ref SolriRio.AI.Inference.TIETypes NewType)
        {
            // A type change can alter whether a slot is fuzzy, so the template-level flag must be
            // rescanned.
            FNeedIsFuzzy = true;
        }

        protected internal virtual string SlotToString([In] IFactSlot FactSlot)
        {
            string slotToString_result = null;

            // Uses the owning engine's printer when a TInferenceEngine owns the template,
            // otherwise the parser's static printer.
            if (Owner is TInferenceEngine)
                slotToString_result = ((TInferenceEngine)(Owner)).PrettyPrint(FactSlot);
            else
                slotToString_result = IEClipsParser.PrettyPrint(FactSlot);
            return slotToString_result;
        }

        // Properties
        protected internal TIStringHashTable FactSlots { get { return FFactSlots; } [param: In] set { SetFactSlots(value); } }

        protected internal TStringList FactSlotNames { get { return FFactSlotNames; } }

        protected internal bool NeedHashCode { get { return FNeedHashCode; } set { FNeedHashCode = value; } }

        protected internal bool NeedIsFuzzy { get { return FNeedIsFuzzy; } set { FNeedIsFuzzy = value; } }

        #region Delphi Class 'TFactTemplate'

        // Methods

        public override void Assign(MarshalByRefObject Source)
        {
            // Copies from another TFactTemplate; any other source goes to the base class. The name
            // goes through the TemplateName setter, so it is checked for forbidden characters and
            // an owning engine is told of the rename. The comment and the backward-chaining flag
            // are written directly.
            if (Source is TFactTemplate)
            {
                FBackwardChaining = ((TFactTemplate)(Source)).BackwardChaining;
                FComment = ((TFactTemplate)(Source)).Comment;
                this.TemplateName = ((TFactTemplate)(Source)).TemplateName;

                // A source parent owned by a different component than this template is dropped.
                // Otherwise the parent, or null, is copied.
                if (((TFactTemplate)(Source)).Parent != null && object.Equals(((TFactTemplate)(Source)).Parent.Owner, Owner) == false)
                    FParent = null;
                else
                    FParent = ((TFactTemplate)(Source)).Parent;

                // Assigning the property runs SetFactSlots, which clears this template's slots and
                // adds assigned copies of the source's slots.
                FactSlots = ((TFactTemplate)(Source)).FactSlots;
                // Ordered is taken from the source after the slots are in, overriding the value
                // that AddSlot computed.
                FOrdered = ((TFactTemplate)(Source)).Ordered;
            }
            else
                base.Assign(Source);
        }

        public void Assign([In, IInterface] object AValue)
        {
            // The cast throws InvalidCastException if AValue is not an IFactTemplate. Unlike the
            // other Assign, this one writes the name straight to the field, so there is no
            // character check and no engine rename.
            IFactTemplate Tpl = (IFactTemplate)(AValue);

            FBackwardChaining = Tpl.BackwardChaining;
            FComment = Tpl.Comment;
            FTemplateName = Tpl.TemplateName;

            // Here the parent is compared with the source's own owner, not with this template's
            // owner. It is dropped only when it belongs to a different component than the source
            // does.
            if (Tpl.Parent != null && object.Equals(Tpl.Parent.Owner, Tpl.Owner) == false)
                FParent = null;
            else
                FParent = Tpl.Parent;
            
            // Slots are rebuilt by printing each source slot and parsing it back through the
            // owning engine; without an engine owner each source slot is copied as it is.
            this.AssignSlots((IFactTemplate)AValue);

            // The source's fuzzy flag and hash code are adopted and both need-flags are cleared.
            // Neither value is recomputed until a later change sets those flags again.
            FIsFuzzy = Tpl.Fuzzy;
            FNeedHashCode = false;
            FHashCode = Tpl.HashCode;
            FNeedIsFuzzy = false;
            FOrdered = Tpl.Ordered;
        }

        public void AssignSlots([In] IFactTemplate Source)
        {
            this.ClearSlots();
            // Source slots are read through its Slots iterator; for a TFactTemplate that is the
            // hash table's element iterator.
            IInterfaceIterator It = Source.Slots;
            while (It.HasMoreElements())
            {
                IFactSlot Slt = (IFactSlot)(It.NextElement());
                // Round-tripping through text gives a new slot object bound to this engine rather
                // than sharing the source slot; AddSlot copies it either way.
                IFactSlot NewSlt = Owner is TInferenceEngine ? ((TInferenceEngine)(Owner)).ParseFactTemplateSlot(Slt.ToString()) : Slt;

                AddSlot(NewSlt);
            }
        }

        [return: IInterface]
        public object Clone()
        {
            // With an engine owner the copy starts as '<name> Copy', and Assign then sets
            // TemplateName back through the setter. For a template named Person, the engine
            // therefore receives a rename from 'Person Copy' to 'Person'. Without an engine, the
            // copy starts unnamed and takes its name in Assign.
            object r;
            if (Owner is TInferenceEngine)
                r = new TFactTemplate(Owner, TemplateName + " Copy");
            else
                r = new TFactTemplate(Owner);
            ((TFactTemplate)(r)).Assign((MarshalByRefObject)this);
            return r;
        }

        [return: IInterface]
        public object Clone(object AOwner)
        {
            // The parent survives Assign only if it has the same owner as the new template, or if
            // it is null.
            object r = new TFactTemplate((Component)(AOwner));
            ((TFactTemplate)(r)).Assign((MarshalByRefObject)this);
            return r;
        }

        public TFactTemplate(Component AOwner)
            : base()
        {
            // Each constructor sets up the same empty state: the owner, an empty slot table, a
            // sorted empty name list and both caches marked stale.
            FOwner = AOwner;
            FFactSlots = new TIStringHashTable(11u, 0.75f, 47u);
            FNeedIsFuzzy = true;
            FNeedHashCode = true;
            FFactSlotNames = new TStringList();
            FFactSlotNames.Sorted = true;
        }

        public TFactTemplate(Component AOwner, [TIEName] string AName)
            : base()
        {
            FOwner = AOwner;
            FFactSlots = new TIStringHashTable(11u, 0.75f, 47u);
            FNeedIsFuzzy = true;
            FNeedHashCode = true;
            FFactSlotNames = new TStringList();
            FFactSlotNames.Sorted = true;
            // Stored directly, bypassing SetTemplateName's character check and engine
            // notification.
            FTemplateName = AName;
        }

        public TFactTemplate(Component AOwner, [In, TIEName] string AName, [In] string AComment, TFactTemplate ATemplate)
            : base()
        {
            FOwner = AOwner;
            FFactSlots = new TIStringHashTable(11u, 0.75f, 47u);
            FNeedIsFuzzy = true;
            FNeedHashCode = true;
            FFactSlotNames = new TStringList();
            FFactSlotNames.Sorted = true;

            // Slots and settings are copied first, then name and comment are overwritten with the
            // arguments; the hash code copied from the source is recomputed for the new name.
            if (ATemplate != null)
                this.Assign((object)(ATemplate));
            FTemplateName = AName;
            FNeedHashCode = true;
            FComment = AComment;
            // ATemplate becomes the parent only when it shares the owner. Otherwise the parent
            // left by Assign(object) stays.
            if (ATemplate != null && object.Equals(ATemplate.Owner, AOwner))
                FParent = ATemplate;
        }

        public TFactTemplate(Component AOwner, [In, TIEName] string AName, [In] string AComment, [In] IFactTemplate ATemplate)
            : base()
        {
            FOwner = AOwner;
            FFactSlots = new TIStringHashTable(11u, 0.75f, 47u);
            FNeedIsFuzzy = true;
            FNeedHashCode = true;
            FFactSlotNames = new TStringList();
            FFactSlotNames.Sorted = true;

            if (ATemplate != null)
                this.Assign((object)ATemplate);
            FTemplateName = AName;
            FNeedHashCode = true;
            FComment = AComment;
            // ATemplate becomes the parent only when it shares the owner. Otherwise the parent
            // left by Assign(object) stays.
            if (ATemplate != null && object.Equals(ATemplate.Owner, AOwner))
                FParent = ATemplate;
        }

        public virtual void Dispose()
        {
            // Frees and nulls both collections, so any later slot operation meets null. The guard
            // makes repeated calls do nothing.
            if (Disposed_ == false)
            {
                FFactSlots.Free();
                FFactSlots = null;
                FFactSlotNames.Free();
                FFactSlotNames = null;
                Disposed_ = true;
            }
        }

        public virtual bool Equals(MarshalByRefObject Source)
        {
            MarshalByRefObject Source_ = Source;

            object Tmp;
            // Supports yields the IFactTemplate view of Source. A source without it compares
            // unequal; otherwise the object overload decides.
            bool supportsResult = Borland.Vcl.Units.SysUtils.Supports(Source_, typeof(IFactTemplate).TypeHandle, out Tmp);
            IFactTemplate Tpl = Tmp as IFactTemplate;
            return supportsResult ? Equals((object)Tpl) : false;
        }

        public override System.Boolean Equals([In, IInterface] object Value)
        {
            // Identity returns true before any interface check.
            bool r = Value == (object)this;
            if (!r)
            {
                object Tmp = Value;

                object Found;
                bool supportsResult = Borland.Vcl.Units.SysUtils.Supports(Tmp, typeof(IFactTemplate).TypeHandle, out Found);
                IFactTemplate TheTpl = Found as IFactTemplate;
                r = supportsResult;
                if (r)
                {
                    // Equal templates need matching ordered flag, name (null names treated as empty)
                    // and slot count, and every slot of this template present and equal in the other.
                    r = FOrdered == TheTpl.Ordered && (FTemplateName ?? "") == (TheTpl.TemplateName ?? "") && FFactSlots.Count == TheTpl.SlotCount;
                    if (r)
                    {
                        FFactSlots.Reset();
                        while (FFactSlots.EOT == false)
                        {
                            // Only this template's slots are walked; the other template having extra
                            // slots was ruled out by the slot count.
                            string Key = FFactSlots.Next();
                            // Slots are compared with their own Equals, and the first missing or
                            // differing slot ends the walk.
                            if (TheTpl.ContainsSlot(Key) == false || this[Key].Equals((object)TheTpl[Key]) == false)
                            {
                                r = false;
                                break;
                            }
                        }
                    }
                }
            }
            return r;
        }

        public virtual void SetTag([In, Variant] object Value)
        {
            // Tag holds arbitrary per-template data; nothing in this class reads it.
            FTag = Value;
        }

        [return: Variant]
        public object GetTag()
        {
            return FTag;
        }

        public virtual void AddMultiSlot([In] string SlotName, [In] IIEValue DefaultValue)
        {
            // The checks run in order: a null default, then a default that is not a list (the
            // message includes its AsString), then a name that is empty after trimming. Each
            // failure raises EIEException.
            if (DefaultValue == null)
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SBadSlotType));

            if (DefaultValue.DType != SolriRio.AI.Inference.TIEType.dtList)
                throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidDefaultMultislotValue), new object[] { DefaultValue.AsString });

            if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(SlotName)))
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SBadSlotName));

            IFactSlot TheSlot;
            object tmp = null;
            // An existing slot whose default is a non-list value cannot become a multislot. A slot
            // with no default, or with a list default, takes the new list.
            if (FactSlots.ContainsKey(SlotName, ref tmp))
            {
                TheSlot = (IFactSlot)(tmp);
                if (TheSlot.SlotDefault != null && TheSlot.SlotDefault.DType != SolriRio.AI.Inference.TIEType.dtList)
                    throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidExistingSlotChange));

                TheSlot.SlotDefault = DefaultValue;
            }
            else
            {
                // A new slot gets both the multislot and single-slot types. Nothing here stores it
                // in FactSlots; within this class only NewSlotName does that, keyed by the slot's
                // name.
                TheSlot = new TFactSlot(this);
                TheSlot.SlotType = IEConsts.IEMultiSlotTypes | IEConsts.IESlotTypes;
                TheSlot.SlotDefault = DefaultValue;
                TheSlot.Name = SlotName;
            }

            // Example: a template holding only the default-named slot is ordered. Adding any other
            // named slot makes the count 2 and clears the flag.
            FOrdered = (FactSlots.Count < 2 && FactSlots.ContainsKey(IEConsts.SDefaultSlotName)) ? (1 != 0) : (0 != 0);
        }

        public virtual void AddSlot([In] string SlotName, [In] IIEValue DefaultValue)
        {
            // Single-value counterpart of AddMultiSlot: list defaults are refused, and an existing
            // slot with a list default cannot be given a single value. Blank names are not
            // rejected here.
            if (DefaultValue == null)
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SBadSlotType));

            if (DefaultValue.DType == SolriRio.AI.Inference.TIEType.dtList)
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidSlotDefault));

            IFactSlot TheSlot;
            object tmp = null;
            if (FactSlots.ContainsKey(SlotName, ref tmp))
            {
                TheSlot = (IFactSlot)(tmp);
                if (TheSlot.SlotDefault != null && TheSlot.SlotDefault.DType == SolriRio.AI.Inference.TIEType.dtList)
                    throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidExistingMultiSlotChange));

                TheSlot.SlotDefault = DefaultValue;
            }
            else
            {
                TheSlot = new TFactSlot(this);
                TheSlot.SlotType = IEConsts.IESlotTypes;
                TheSlot.SlotDefault = DefaultValue;
                TheSlot.Name = SlotName;
            }

            FOrdered = (FactSlots.Count < 2 && FactSlots.ContainsKey(IEConsts.SDefaultSlotName)) ? (1 != 0) : (0 != 0);
        }

        public virtual void AddSlot([In] IFactSlot FactSlot)
        {
            // Builds a new TFactSlot bound to this template and assigns FactSlot's data into it,
            // rather than adding FactSlot itself.
            new TFactSlot(this).Assign((object)FactSlot);

            FOrdered = (FactSlots.Count < 2 && FactSlots.ContainsKey(IEConsts.SDefaultSlotName)) ? (1 != 0) : (0 != 0);
        }

        public bool IsBackwardChaining()
        {
            return FBackwardChaining;
        }

        public bool IsOrdered()
        {
            return FOrdered;
        }

        public string GetComment()
        {
            return FComment;
        }

        public override System.Int32 GetHashCode()
        {
            int r;

            // Lazily hashes the template name concatenated with the sorted names' Text. Example:
            // template 'person' with slots added as 'b' then 'a' hashes the same as when they are
            // added 'a' then 'b', because the list is sorted. The result is reused until
            // NeedHashCode is set again.
            if (NeedHashCode)
            {
                string S = TemplateName + FactSlotNames.Text;
                FHashCode = S.GetHashCode();
                FNeedHashCode = false;
            }
            r = FHashCode;
            return r;
        }

        public bool IsFuzzy()
        {
            // Scans the slots by position, stops at the first fuzzy slot, and yields false for an
            // empty template. NeedIsFuzzy is not cleared here, so the scan repeats until something
            // such as Assign(object) clears it.
            if (NeedIsFuzzy)
            {
                FIsFuzzy = false;
                for (int I = 0; I <= FactSlots.Count - 1; I++)
                {
                    if (((IFactSlot)FactSlots[I]).Fuzzy)
                    {
                        FIsFuzzy = true;
                        break;
                    }
                }
            }
            return FIsFuzzy;

        }

        protected internal override MarshalByRefObject GetOwner()
        {
            return FOwner;
        }

        /// <summary>
        /// Explicit interface members expose the same owner field.
        /// </summary>
        MarshalByRefObject IFactTemplate.GetOwner() => GetOwner();
        MarshalByRefObject IFactTemplate.Owner => FOwner;

        public IFactTemplate GetParent()
        {
            return FParent;
        }

        public int GetSlotCount()
        {
            return FactSlots.Count;
        }

        public IFactSlot GetSlot(string Index)
        {
            object tmp = null;
            // Unlike ContainsSlot, a missing name raises EIEException naming the slot.
            if (FactSlots.ContainsKey(Index, ref tmp) == false)
                throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidSlotName), new object[] { Index });
            return (IFactSlot)(tmp);
        }

        public IStringIterator GetSlotNames()
        {
            return new TStringsIterator(FactSlotNames);
        }

        public IInterfaceIterator GetSlots()
        {
            return FactSlots.Elements();
        }

        public override string ToString()
        {
            string r;
            if (Owner is TInferenceEngine)
                r = ((TInferenceEngine)(Owner)).PrettyPrint((IFactTemplate)this);
            else
                r = IEClipsParser.PrettyPrint((IFactTemplate)this);
            return r;
        }

        public virtual void SetBackwardChaining([In] bool Value)
        {
            if (BackwardChaining != Value)
                FBackwardChaining = Value;
        }

        public virtual void SetParent([In] IFactTemplate Value)
        {
            FParent = Value;
        }

        public virtual void SetSlot(string Index, [In] IFactSlot Value)
        {
            // Value must already carry the name it is stored under, with null and empty treated
            // alike. It is written to the hash table only; FactSlotNames and the cached flags are
            // not touched.
            if ((Value.Name ?? "") != (Index ?? ""))
                throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNoIndexNameMatch), new object[] { Index, Value.Name });
            FactSlots.set_Item(Index, Value);
        }

        public virtual void SetComment([In] string Value)
        {
            FComment = Value;
        }

        [return: TIEName]
        public string GetTemplateName()
        {
            return FTemplateName;
        }

        public virtual void SetTemplateName([In, TIEName] string NewName)
        {
            // Does nothing when the name is unchanged, with null and empty treated alike.
            if ((TemplateName ?? "") != (NewName ?? ""))
            {
                int ChStr = IEHelperFunctions.ContainsCharacters(NewName, " '\"#()[]?:$&;<>");
                // The result is used as a 1-based position in the forbidden set, with 0 meaning
                // none, so the message names the offending character.
                if (ChStr > 0)
                    throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SUnexpectedCharacters), new object[] { NewName, " '\"#()[]?:$&;<>"[ChStr - 1] });

                // The engine is told the old and new names before the field changes. If that call
                // throws, the name stays as it was.
                if (Owner is TInferenceEngine)
                    ((TInferenceEngine)(Owner)).ChangeFactTemplateName(TemplateName, NewName);

                FTemplateName = NewName;
            }
        }

        public bool ContainsSlot([In] string SlotName)
        {
            return FactSlots.ContainsKey(SlotName);
        }

        public bool ContainsSlot([In] string SlotName, ref IFactSlot Slot)
        {
            bool r;
            object tmp = null;
            r = FactSlots.ContainsKey(SlotName, ref tmp);
            // Slot is always assigned, and it is null when the name is absent.
            if (r)
                Slot = (IFactSlot)(tmp);
            else
                Slot = null;
            return r;
        }

        public IFactSlot ContainsType([In] IIEDefinedType DefType)
        {
            IFactSlot r = null;

            for (int I = 0; I <= FactSlots.Count - 1; I++)
            {
                // Matches ExtendedTypeInfo by reference while walking the slots by position, and
                // returns the first match or null.
                if ((object)((IFactSlot)FactSlots[I]).ExtendedTypeInfo == (object)DefType)
                {
                    r = (IFactSlot)FactSlots[I];
                    break;
                }
            }
            return r;
        }

        public virtual void RemoveSlot([In] string SlotName)
        {
            int Idx;
            IFactSlot Slt = null;

            // Removes the name from both the table and the sorted list and marks both caches
            // stale. Ordered is not recomputed here, and an unknown name raises EIEException.
            if (ContainsSlot(SlotName, ref Slt))
            {
                FactSlots.Remove(SlotName);
                Idx = FactSlotNames.IndexOf(SlotName);
                if (Idx > -1)
                    FactSlotNames.Delete(Idx);
                FNeedIsFuzzy = true;
                FNeedHashCode = true;
            }
            else
                throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidSlotName), new object[] { SlotName });
        }

        public virtual void ClearSlots()
        {
            // Empties both collections and marks the caches stale; Ordered is left unchanged.
            FactSlots.Clear();
            FactSlotNames.Clear();
            FNeedIsFuzzy = true;
            FNeedHashCode = true;
        }

        public virtual TFact NewFact()
        {
            // The fact is created against this template before filling, because
            // FillFactWithDefaults rejects a fact whose template is not this object.
            TFact r = new TFact((IFactTemplate)this);
            this.FillFactWithDefaults(r);
            return r;
        }

        public virtual void FillFactWithDefaults([In] IFact Fact)
        {
            // Requires the fact's template to be this very object, not merely an equal one.
            if (Fact.Template == null)
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNoTemplate));

            if ((object)Fact.Template != (object)this)
                throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SFactTemplatesDifferent), new object[] { Fact.Template.TemplateName, TemplateName });

            // Walks SlotNames, so only names present in the sorted list are filled. Each default
            // goes through Clone before it is stored.
            IStringIterator It = SlotNames;
            while (It.HasMoreElements())
            {
                string SlotName = It.NextElement();
                IFactSlot Slt = this[SlotName];
                // Dynamic defaults are also resolved in the engine's GlobalContext, but only when
                // an engine owns the template. Otherwise they are stored unresolved.
                if (Slt.DefaultDynamic && Owner is TInferenceEngine)
                {
                    Fact[SlotName] = ((IIEValue)(Slt.SlotDefault.Clone())).Resolve(((TInferenceEngine)(Owner)).GlobalContext);
                }
                else
                    Fact[SlotName] = (IIEValue)(Slt.SlotDefault.Clone());
            }
        }

        // Properties
        [BrowsableAttribute(false)]
        public int HashCode { get { return GetHashCode(); } }

        /// <summary>
        /// Read-only: the flag is derived from the slots or copied by Assign, never set by callers.
        /// </summary>
        [BrowsableAttribute(false)]
        public bool Ordered { get { return FOrdered; } }

        [BrowsableAttribute(false)]
        public int SlotCount { get { return GetSlotCount(); } }

        [IndexerName("Slot")]
        [BrowsableAttribute(false)]
        public IFactSlot this[string Index] { get { return GetSlot(Index); } [param: In] set { SetSlot(Index, value); } }

        [BrowsableAttribute(false)]
        public IInterfaceIterator Slots { get { return GetSlots(); } }

        [BrowsableAttribute(false)]
        public IStringIterator SlotNames { get { return GetSlotNames(); } }

        /// <summary>
        /// Writes go through SetTemplateName, with its character check and engine notification.
        /// </summary>
        [BrowsableAttribute(false)]
        [TIEName]
        public string TemplateName { [return: TIEName] get { return FTemplateName; } [param: In, TIEName] set { SetTemplateName(value); } }

        [BrowsableAttribute(false)]
        public string AsString { get { return ToString(); } }

        [BrowsableAttribute(false)]
        public Component Owner { get { return FOwner; } }

        [BrowsableAttribute(false)]
        public bool Fuzzy { get { return IsFuzzy(); } }

        [BrowsableAttribute(true)]
        public bool BackwardChaining { get { return FBackwardChaining; } [param: In] set { SetBackwardChaining(value); } }

        [BrowsableAttribute(true)]
        public string Comment { get { return FComment; } set { FComment = value; } }

        /// <summary>
        /// The setter stores any value without the owner checks that the copy paths apply.
        /// </summary>
        [BrowsableAttribute(true)]
        public IFactTemplate Parent { get { return FParent; } [param: In] set { SetParent(value); } }

        [BrowsableAttribute(true)]
        [Variant]
        public Object Tag { [return: Variant] get { return GetTag(); } [param: In, Variant] set { SetTag(value); } }

        #endregion
        #endregion
    }
}
