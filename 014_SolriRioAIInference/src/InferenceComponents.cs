/*
 * Holds the inference engine's typed collections. It has a name alias, a fuzzy variable bound to
 * the engine's fuzzy set class, typed lists of reasoners, rule actions and rule patterns that
 * report every change to their owner, and TFacts, the engine's fact list. The typed lists cast
 * items coming out of an untyped base list and forward each Notify to an owner (a TIEUserFunction
 * or a TRule), so that owner must be set before items change. TFacts keeps an optional hash cache
 * in step with its contents. While it is not Updating and has an Engine, its Add, Delete and
 * Insert go through the engine's Assert and RetractFact instead of changing the list directly. Its
 * lookups by ID use binary search once five or more facts are held, so those facts must stay in
 * ascending ID order.
 */
namespace SolriRio.AI.Inference
{
    using System;
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    using SolriRio.AI.FuzzyLogic;
    using SolriRio.Common;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Component name type registered under the TComponentName alias, with string as its
    /// implementation type.
    /// </summary>
    [TAlias(typeof(TComponentName))]
    public class TIEName : TComponentName
    { public TIEName()
        {
            
        }

        public TIEName(bool Value1, bool Value2)
        {
        }

        /// <summary>
        /// Hides the inherited static GetImplType and reports string as the type that implements
        /// the name.
        /// </summary>
        new public static Type GetImplType()
        {
            return typeof(string);
        }
    }

    [TUnitName("SolriRio.AI.Inference.IEFuzzyLogic")]
    public class TIEFuzzyVariable : TIFuzzyVariable
    {
        /// <summary>
        /// Forces the IEFuzzyLogic unit's type initializer to run before this class is first used,
        /// so that unit's setup is already in place.
        /// </summary>
        static TIEFuzzyVariable()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IEFuzzyLogic).TypeHandle);
        }

        public TIEFuzzyVariable([In] string Name) :
            base(Name)
        {
            // Points FuzzySetClass at the TIEFuzzySet class reference, cast to the base metaclass
            // type the field holds.
            FuzzySetClass = (SolriRio.AI.FuzzyLogic.TIFuzzySet.MetaClass)TIEFuzzySet.MetaClass.Instance;
        }

        /// <summary>
        /// The class reference of the engine's fuzzy variables: Clone creates a TIEFuzzyVariable through it.
        /// </summary>
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class MetaClass : TIFuzzyVariable.TIFuzzyVariableClass
        {
            /// <summary>
            /// Single shared class reference; Clone and other callers use this one object rather
            /// than making new ones.
            /// </summary>
            public static readonly MetaClass Instance = new MetaClass();
            public MetaClass()
            {
                // Records which runtime type this metaclass stands for and links its parent to
                // TIFuzzyVariable's class reference, forming the class chain.
                FInstanceTypeHandle = typeof(TIEFuzzyVariable).TypeHandle;
                FClassParent = TIFuzzyVariable.TIFuzzyVariableClass.Instance;
            }
            /// <summary>
            /// Builds a TIEFuzzyVariable from a name, so a caller that holds only the class
            /// reference still gets the engine's variable type.
            /// </summary>
            public override object CreateInstance([In] string Name)
            {
                return new TIEFuzzyVariable(Name);
            }
        }
    }

    [TUnitName("SolriRio.AI.Inference.IEPackages")]
    public partial class TBaseReasonerList : TIList
    {
        /// <summary>
        /// The user function that receives ReasonerNotification for every change. Only the owner
        /// constructor sets it, and it must be non-null before items change, because Notify calls
        /// it unconditionally.
        /// </summary>
        internal TIEUserFunction FOwner;
        public TBaseReasonerList()
            : base()
        {
        }

        public TBaseReasonerList(object[] Heap, int Size)
            : base(Heap, Size)
        {
        }

        static TBaseReasonerList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IEPackages).TypeHandle);
        }


        // Чтобы можно было обращаться без приведения типов:
        //    TBaseReasonerList ReasonerList;
        //    IReasoner Reasoner = ReasonerList[Index];
        // Вместо
        //    IReasoner Reasoner = (IReasoner)ReasonerList[Index];
        [System.ComponentModel.Browsable(false), System.Runtime.CompilerServices.IndexerName("Items")]
        public IReasoner this[int Index]
        {
            get
            {
                return GetItem(Index);
            }
            [param: In]
            set
            {
                SetItem(Index, value);
            }
        }

        internal IReasoner GetItem(int Index)
        {
            return (IReasoner)(base[Index]);
        }

        internal void SetItem(int Index, [In]IReasoner Value)
        {
            base[Index] = Value;
        }

        /// <summary>
        /// Lets the base list handle the change first and then passes the item, cast to IReasoner,
        /// and the action on to the owner.
        /// </summary>
        protected override void Notify([In, IInterface] object Item, TListNotification Action)
        {
            base.Notify(Item, Action);
            Owner.ReasonerNotification((IReasoner)Item, Action);
        }

        protected internal TIEUserFunction Owner
        {
            get
            {
                return FOwner;
            }
        }

        /// <summary>
        /// The constructor to use in practice, because the other constructors leave Owner unset.
        /// </summary>
        public TBaseReasonerList(TIEUserFunction AOwner)
        {
            FOwner = AOwner;
        }

        /// <summary>
        /// Ignores duplicates and returns the existing position. For example, with [A, B], Add(B)
        /// returns 1 and Count stays 2. Insert and the indexer setter do no such check.
        /// </summary>
        public int Add([In]IReasoner Reasoner)
        {
            int result = IndexOf(Reasoner);
            if (result == -1)
                result = base.Add(Reasoner);
            return result;
        }

        public int Remove([In]IReasoner Reasoner)
        {
            return base.Remove(Reasoner);
        }

        public int IndexOf([In]IReasoner Reasoner)
        {
            return base.IndexOf(Reasoner);
        }

        public void Insert(int Index, [In]IReasoner Reasoner)
        {
            base.Insert(Index, Reasoner);
        }
    }

    [TUnitName("SolriRio.AI.Inference.IERule")]
    public partial class TRuleActionList : TIList
    {
        /// <summary>
        /// The rule that receives ActionNotification for every change. It is set only by the rule
        /// constructor and must be non-null before items change.
        /// </summary>
        internal TRule FRule;
        public TRuleActionList()
            : base()
        {
        }

        public TRuleActionList(object[] Heap, int Size)
            : base(Heap, Size)
        {
        }

        static TRuleActionList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IERule).TypeHandle);
        }

        // Чтобы можно было обращаться без приведения типов:
        //    TRuleActionList ActionList;
        //    IFunCall Action = ActionList[Index];
        // Вместо
        //    IFunCall Action = (IFunCall)ActionList[Index];
        [System.ComponentModel.Browsable(false), System.Runtime.CompilerServices.IndexerName("Items")]
        public IFunCall this[int Index]
        {
            get
            {
                return GetItem(Index);
            }
            [param: In]
            set
            {
                SetItem(Index, value);
            }
        }

        internal IFunCall GetItem(int Index)
        {
            return (IFunCall)(base[Index]);
        }

        internal void SetItem(int Index, [In]IFunCall Value)
        {
            base[Index] = Value;
        }

        /// <summary>
        /// Calls the base list first, then tells the rule about the item, cast to IFunCall, and the
        /// action.
        /// </summary>
        protected override void Notify([In, IInterface] object Item, TListNotification Action)
        {
            base.Notify(Item, Action);
            Rule.ActionNotification((IFunCall)Item, Action);
        }

        protected internal TRule Rule
        {
            get
            {
                return FRule;
            }
        }

        public TRuleActionList(TRule Rule)
        {
            FRule = Rule;
        }

        /// <summary>
        /// Unlike the reasoner list's Add, this one accepts the same action more than once.
        /// </summary>
        public int Add([In]IFunCall Action)
        {
            return base.Add(Action);
        }

        public int Remove([In]IFunCall Action)
        {
            return base.Remove(Action);
        }

        public int IndexOf([In]IFunCall Action)
        {
            return base.IndexOf(Action);
        }

        public void Insert(int Index, [In]IFunCall Action)
        {
            base.Insert(Index, Action);
        }
    }

    [TUnitName("SolriRio.AI.Inference.IERule")]
    public partial class TRulePatternList : TObjectList
    {
        /// <summary>
        /// The rule that receives PatternNotification for every change. It is set only by the rule
        /// constructor and must be non-null before items change.
        /// </summary>
        internal TRule FRule;
        public TRulePatternList()
            : base()
        {
        }

        public TRulePatternList(bool AOwnsObjects) :
            base(AOwnsObjects)
        {
        }

        static TRulePatternList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IERule).TypeHandle);
        }

        // Чтобы можно было обращаться без приведения типов:
        //    TRulePatternList PatternList;
        //    TIEPattern Pattern = PatternList[Index];
        // Вместо
        //    TIEPattern Pattern = (TIEPattern)PatternList[Index];
        [System.ComponentModel.Browsable(false), System.Runtime.CompilerServices.IndexerName("Items")]
        public TIEPattern this[int Index]
        {
            get
            {
                return (TIEPattern)(GetItem(Index));
            }
            [param: In]
            set
            {
                SetItem(Index, value);
            }
        }

        internal TIEPattern GetItem(int Index)
        {
            // Uses a safe cast, so an item that is not a TIEPattern reads as null rather than
            // throwing.
            return (base[Index] as TIEPattern);
        }

        internal void SetItem(int Index, [In]TIEPattern Value)
        {
            base[Index] = Value;
        }

        /// <summary>
        /// Tells the rule before the base TObjectList runs, so the rule sees the pattern before the
        /// list handles it. When the list owns its objects, removal may free the pattern.
        /// </summary>
        protected internal override void Notify(object Instance, TListNotification Action)
        {
            Rule.PatternNotification((Instance as TIEPattern), Action);
            base.Notify(Instance, Action);
        }

        protected internal TRule Rule
        {
            get
            {
                return FRule;
            }
        }

        public TRulePatternList(TRule Rule)
        {
            FRule = Rule;
        }

        public int Add(TIEPattern Pattern)
        {
            return base.Add(Pattern);
        }

        public int Remove(TIEPattern Pattern)
        {
            return base.Remove(Pattern);
        }

        public int IndexOf(TIEPattern Pattern)
        {
            return base.IndexOf(Pattern);
        }

        /// <summary>
        /// Linear scan that compares FactTemplate by reference identity and returns the first
        /// match, or -1. For example, if patterns 0 and 2 both use template T, the result is 0.
        /// </summary>
        public int IndexOf([In]IFactTemplate Template)
        {
            for (int I = 0;
               I <= (Count - 1); I ++)
            {
                if ((object)this[I].FactTemplate == (object)Template)
                    return I;
            }
            return -1;
        }

        public void Insert(int Index, TIEPattern Pattern)
        {
            base.Insert(Index, Pattern);
        }
    }

    [TUnitName("SolriRio.AI.Inference.InferenceEngine")]
    public partial class TFacts : TIList
    {
        /// <summary>
        /// Guards Dispose so that a second call does nothing.
        /// </summary>
        internal bool Disposed_;
        internal TInferenceEngine FEngine;
        /// <summary>
        /// When true, Add, Delete and Insert change only this list and its caches and do not call
        /// the engine.
        /// </summary>
        internal bool FUpdating;

        /// <summary>
        /// When true, Add tries to keep each incoming fact's own ID, and finding a fact by value
        /// always scans the whole list.
        /// </summary>
        internal bool FPreserveIDs;

        /// <summary>
        /// Highest fact ID seen by Add while going through the engine. Clear resets it to 0.
        /// </summary>
        internal int FMaxID;

        internal bool FCacheHashCodes;

        #region Private Fields

        /// <summary>
        /// Hash table from a fact's HashCode to a non-fuzzy fact. It exists only while
        /// CacheHashCodes is on.
        /// </summary>
        internal TGHashIntTable FCache;

        /// <summary>
        /// Fuzzy facts, which are kept apart from Cache and always searched one by one.
        /// </summary>
        internal TIList FFuzzyCache;

        #endregion Private Fields

        #region Internal Methods

        internal IFact Get(int Index)
        {
            return (IFact)(base.Get(Index));
        }

        internal void Put(int Index, [In]IFact Value)
        {
            base.Put(Index, Value);
        }

        /// <summary>
        /// Finds a fact by its ID through FindFact and returns null when no held fact has that ID.
        /// </summary>
        internal IFact GetFactByID(int Index)
        {
            int I = FindFact(Index);
            if (I == -1)
                return null;
            else
                return this[I];
        }

        /// <summary>
        /// Turning caching off frees both caches, and turning it on builds them from the current
        /// contents. This depends on Cache being non-null exactly while caching was on.
        /// </summary>
        internal void SetCacheHashCodes([In]bool Value)
        {
            if (Value != CacheHashCodes)
            {
                FCacheHashCodes = Value;
                if (Cache != null)
                {
                    FFuzzyCache.Free(); FFuzzyCache = null;
                    Cache.Free(); FCache = null;
                }
                else
                    CreateCache();
            }
        }

        #endregion Internal Methods

        #region Protected Methods

        /// <summary>
        /// Writes one line per fact into a TStrings target. BeginUpdate and EndUpdate make the
        /// target refresh once, and the finally block ends the update even if a fact's ToString
        /// throws.
        /// </summary>
        protected override void AssignTo(MarshalByRefObject Dest)
        {
            if (Dest is TStrings)
            {
                (Dest as TStrings).BeginUpdate();
                try
                {
                    (Dest as TStrings).Clear();
                    for (int I = 0;
                       I <= (Count - 1); I ++)
                        (Dest as TStrings).Add(this[I].ToString());
                }
                finally
                {
                    (Dest as TStrings).EndUpdate();
                }
            }
            else
                base.AssignTo(Dest);
        }

        /// <summary>
        /// The table's starting size is the larger of Capacity and 101: a Capacity of 16 gives 101,
        /// and a Capacity of 500 gives 500. Fuzzy facts go to FuzzyCache and all others are keyed
        /// by HashCode.
        /// </summary>
        protected internal void CreateCache()
        {
            double[] Sizes = {Capacity, 101};
            long CacheSize = System.Convert.ToInt64(Borland.Vcl.Units.Math.MaxValue(Sizes));
            // TGHashIntTable takes an unsigned 32-bit size, so a larger value raises
            // OverflowException before the table is built.
            if ((ulong)(CacheSize) > uint.MaxValue)
                throw new OverflowException();
            FCache = new TGHashIntTable((uint)CacheSize, 0.75f, 47);
            FFuzzyCache = new TIList();
            for (int I = 0;
               I <= (Count - 1); I ++)
                if (this[I].Template.Fuzzy)
                    FuzzyCache.Add(this[I]);
                else
                    Cache.Put(this[I].HashCode, this[I]);
        }

        /// <summary>
        /// Below five facts this is a linear scan. Otherwise it is a binary search that needs the
        /// list in ascending ID order. With IDs [2, 4, 7, 9, 12] and ID 9: Mid 2 holds 7, so Lo
        /// becomes 3; Mid 3 holds 9, so the result is 3.
        /// </summary>
        protected internal int FindFact(int ID)
        {
            if (Count < 5)
            {
                for (int I = 0;
                   I <= (Count - 1); I ++)
                    if (this[I].ID == ID)
                        return I;

                return -1;
            }
            int Lo = 0;
            int Hi = Count - 1;
            while (Lo <= Hi)
            {
                // The unsigned shift halves Lo + Hi correctly even if the sum passes int.MaxValue.
                int Mid = (int)((uint)(Lo + Hi) >> 1);
                IFact EachFact;
                EachFact = this[Mid];
                // When the ID is not greater, the following >= test holds only on equality, so
                // that branch is the match.
                if (ID > EachFact.ID)
                    Lo = Mid + 1;
                else if (ID >= EachFact.ID)
                    return Mid;
                else
                    Hi = Mid - 1;
            }
            return -1;
        }

        /// <summary>
        /// Joins each fact's ToIDString with NewLineString and leaves no trailing separator. An
        /// empty list gives an empty string.
        /// </summary>
        protected internal string GetToIDString()
        {
            string result = "";
            for (int I = 0;
               I <= (Count - 1); I ++)
            {
                if (I != (Count - 1))
                    result = result + this[I].ToIDString + SolriRio.Common.Units.GStreams.NewLineString;
                else
                    result = result + this[I].ToIDString;
            }
            return result;
        }

        protected internal TGHashIntTable Cache
        {
            get
            {
                return FCache;
            }
        }

        protected internal TIList FuzzyCache
        {
            get
            {
                return FFuzzyCache;
            }
        }

        protected internal bool Updating
        {
            get
            {
                return FUpdating;
            }
            set
            {
                FUpdating = value;
            }
        }

        #endregion Protected Methods

        #region Public Methods

        [System.ComponentModel.Browsable(false)]
        public TInferenceEngine Engine
        {
            get
            {
                return FEngine;
            }
        }

        /// <summary>
        /// Clears first, which also retracts the engine's facts, then adds a new TFact copy of each
        /// source fact. A fact from another engine is re-bound to this engine's template of the
        /// same name, and an exception is raised when that template differs from the source's.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TFacts)
            {
                Clear();
                TFacts SourceFacts = Source as TFacts;
                for (int I = 0;
                   I <= (SourceFacts.Count - 1); I ++)
                {
                    if (!object.Equals(SourceFacts[I].Template.Owner, Engine))
                    {
                        IFactTemplate Template = Engine.FindFactTemplate(SourceFacts[I].Template.TemplateName);
                        if ((Template != null) && !Template.Equals(SourceFacts[I].Template))
                            throw ERSException.CreateFmt(
                                (ERSException.MetaClass)EIEException.MetaClass.Instance,
                                Borland.Delphi.Units.System.LoadResString(typeof(Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SFactTemplatesDifferent"),
                                new object[] {Template.ToString(), SourceFacts[I].Template.ToString()});
                        Add(new TFact(Template, SourceFacts[I]));
                    }
                    else
                        Add(new TFact(SourceFacts[I].Template, SourceFacts[I]));
                }
            }
            else
                base.Assign(Source);
        }

        [System.ComponentModel.Browsable(false), System.Runtime.CompilerServices.IndexerName("Items")]
        public IFact this[int Index]
        {
            get
            {
                return Get(Index);
            }
            [param: In]
            set
            {
                Put(Index, value);
            }
        }

        /// <summary>
        /// Marked SpecialName so that it is exposed as the getter of an indexed FactById property.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public IFact get_FactById(int Index)
        {
            return GetFactByID(Index);
        }

        [System.ComponentModel.Browsable(false)]
        public string AsString
        {
            get
            {
                return ToString();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string ToIDString
        {
            get
            {
                return GetToIDString();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int MaxID
        {
            get
            {
                return FMaxID;
            }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)-1)]
        public bool CacheHashCodes
        {
            get
            {
                return FCacheHashCodes;
            }
            [param: In]
            set
            {
                SetCacheHashCodes(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        public bool PreserveIDs
        {
            get
            {
                return FPreserveIDs;
            }
            set
            {
                FPreserveIDs = value;
            }
        }

        static TFacts()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.InferenceEngine).TypeHandle);
        }

        public TFacts()
            : base()
        {

        }

        public TFacts(object[] Heap, int Size)
            : base(Heap, Size)
        {
        }

        /// <summary>
        /// Assigning through the CacheHashCodes setter builds both caches, since caching starts off
        /// and Cache starts null.
        /// </summary>
        public TFacts(TInferenceEngine AEngine)
            : base()
        {
            FEngine = AEngine;
            CacheHashCodes = true;
        }

        /// <summary>
        /// Turns caching off, which frees both caches, and sets FUpdating so that list operations
        /// during base disposal stay local instead of reaching the engine.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            { CacheHashCodes = false; FUpdating = true; base.Dispose(); Disposed_ = true; }
        }

        /// <summary>
        /// Returns the new position, or -1 when the engine refuses the fact. Without an engine, or
        /// while Updating, the fact is appended directly and cached.
        /// </summary>
        public int Add([In]IFact Item)
        {
            int result;
            if ((!Updating) && (Engine != null))
            {
                int Tmp, NewId;
                IFact AFact = Item;
                // When the fact already carries an ID that no held fact uses, the engine's counter
                // is set to that ID so that Assert gives the fact that ID.
                if (PreserveIDs && ((AFact.ID != -1) && (FindFact(AFact.ID) == -1)))
                {
                    Tmp = Engine.FactIdCounter;
                    Engine.FFactIdCounter = AFact.ID;
                    try
                    {
                        NewId = Engine.Assert(AFact, false);
                        if (AFact.ID > MaxID)
                            FMaxID = AFact.ID;
                    }
                    finally
                    {
                        // Restores the counter to the larger of its old value and MaxID + 1. For
                        // example, with a counter of 10 and a fact with ID 25, MaxID becomes 25
                        // and the counter becomes 26. With a fact with ID 3 and MaxID 3, the
                        // counter stays 10.
                        if (Tmp > (MaxID + 1))
                            Engine.FFactIdCounter = Tmp;
                        else
                            Engine.FFactIdCounter = MaxID + 1;
                    }
                }
                else
                {
                    NewId = Engine.Assert(AFact, false);
                    if (AFact.ID > MaxID)
                        FMaxID = AFact.ID;
                }
                // Engine.Assert puts the fact into this list itself, last; a refused fact
                // (-1 from Assert) was not added.
                result = (NewId == -1) ? -1 : Count - 1;
            }
            else
            {
                result = base.Add(Item);
                if (CacheHashCodes)
                    if (Item.Template.Fuzzy)
                        FuzzyCache.Add(Item);
                    else
                        Cache.Put(Item.HashCode, Item);
            }
            return result;
        }

        /// <summary>
        /// Caches are emptied before the list and MaxID is reset to 0. The engine is always told to
        /// RetractFacts when one is attached, even while Updating.
        /// </summary>
        public override void Clear()
        {
            if (CacheHashCodes)
            {
                FuzzyCache.Clear(); Cache.Clear();
            }
            base.Clear();
            FMaxID = 0;
            if (Engine != null)
                Engine.RetractFacts();
        }

        /// <summary>
        /// Through the engine, this hands the position to RetractFact. Locally, it removes the
        /// cache entry before removing the fact from the list.
        /// </summary>
        public void Delete(int Index)
        {
            if ((!Updating) && (Engine != null))
                Engine.RetractFact(Index);
            else
            {
                if (CacheHashCodes)
                    if (this[Index].Template.Fuzzy)
                        FuzzyCache.Remove(this[Index]);
                    else
                    {
                        // The code stays cached while another held fact has it.
                        int H = this[Index].HashCode;
                        // Removing by key drops the code for every fact that shares it. For
                        // example, if facts 0 and 3 share H, deleting 0 removes H, and the loop
                        // puts fact 3 back under H.
                        Cache.Remove(H);
                        for (int I = 0; I <= (Count - 1); I ++)
                            if ((I != Index) && (this[I].HashCode == H))
                                Cache.Put(H, this[I]);
                    }
                base.Delete(Index);
            }
        }

        /// <summary>
        /// Finds a fact by value. With PreserveIDs set, or without caching, this is a full scan
        /// using Equals. Fuzzy facts are scanned in FuzzyCache. Other facts are looked for only
        /// when a held fact has their HashCode, and are then compared with Equals in a full scan.
        /// </summary>
        public int FindFact([In]IFact AFact)
        {
            // Receives the value ContainsKey finds; only the bool result is used.
            object DummyResult = null;
            if ((PreserveIDs) || (!CacheHashCodes))
            {
                for (int I = 0;
                   I <= (Count - 1); I ++)
                    if (this[I].Equals(AFact))
                        return I;
            }
            else if (AFact.Template.IsFuzzy())
            {
                for (int I = 0;
                   I <= (FuzzyCache.Count - 1); I ++)
                    if (AFact.Equals(FuzzyCache[I]))
                        return IndexOf((IFact)FuzzyCache[I]);
            }
            else if (Cache.ContainsKey(AFact.HashCode, ref DummyResult))
            {
                for (int I = 0;
                   I <= (Count - 1); I ++)
                    if (this[I].Equals(AFact))
                        return I;
            }
            return -1;
        }

        /// <summary>
        /// Through the engine, Assert first appends the fact at the end. Then, with Updating set,
        /// that copy is deleted locally and the fact is re-inserted at Index. For example, with
        /// three facts, Insert(0, F) asserts F to position 3, deletes position 3 and places F at 0.
        /// </summary>
        public void Insert(int Index, IFact Item)
        {
            if ((!Updating) && (Engine != null))
            {
                Engine.Assert(Item, false);
                int I = IndexOf(Item);
                FUpdating = true;
                try
                {
                    Delete(I);
                    base.Insert(Index, Item);
                    if (CacheHashCodes)
                        if (Item.Template.Fuzzy)
                            FuzzyCache.Add(Item);
                        else
                            Cache.Put(Item.HashCode, Item);
                }
                finally
                {
                    // Cleared in finally, so a failure during the move does not leave the list cut
                    // off from the engine.
                    FUpdating = false;
                }
            }
            else
            {
                base.Insert(Index, Item);
                if (CacheHashCodes)
                    if (Item.Template.Fuzzy)
                        FuzzyCache.Add(Item);
                    else
                        Cache.Put(Item.HashCode, Item);
            }
        }

        /// <summary>
        /// Below five facts, or for a fact without an ID (-1), this is a reference search.
        /// Otherwise it is a binary search by ID, which returns the position of the held fact with
        /// the same ID, not necessarily the same object.
        /// </summary>
        public int IndexOf([In]IFact Item)
        {
            if ((Count < 5) || (Item.ID == -1))
                return base.IndexOf(Item);
            int Lo = 0;
            int Hi = Count - 1;
            int Id = Item.ID;
            while (Lo <= Hi)
            {
                int Mid = (int)((uint)(Lo + Hi) >> 1);
                IFact EachFact;
                EachFact = this[Mid];
                if (Id > EachFact.ID)
                    Lo = Mid + 1;
                else if (Id >= EachFact.ID)
                    return Mid;
                else
                    Hi = Mid - 1;
            }
            return -1;
        }

        /// <summary>
        /// Joins each fact's ToString with NewLineString and leaves no trailing separator. AsString
        /// returns this text, and an empty list gives an empty string.
        /// </summary>
        public override string ToString()
        {
            string result = "";
            for (int I = 0;
               I <= (Count - 1); I ++)
            {
                if (I != (Count - 1))
                    result = result + this[I].ToString() + SolriRio.Common.Units.GStreams.NewLineString;
                else
                    result = result + this[I].ToString();
            }
            return result;
        }
        #endregion Public Methods
    }
}
