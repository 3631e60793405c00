/*
 * Implements the join and test stages of a Rete-style matching network, plus a pattern-owned list
 * of slot tests and a type alias. A TTestNode holds a list of slot tests and passes a token on to
 * its children only when every test succeeds. A TJoinNode keeps a left memory of partial-match
 * tokens and a right memory of single-fact tokens. A token arriving on one side is stored, then
 * tested against every stored token on the other side, and each passing combination goes on to the
 * children. Negated joins instead count blocking facts per left token, and an unmatched join can
 * ask the engine to derive a goal fact by backward chaining.
 */
namespace SolriRio.AI.Inference {
    using System;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SolriRio.Common;


    [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.ReteNetwork")]
    public partial class TJoinNode : SolriRio.AI.Inference.TTestNode {
        /// <summary>
        /// Guards Dispose so the memories and base resources are released only once.
        /// </summary>
        internal bool Disposed_;
        /// <summary>
        /// Left memory holds copies of incoming partial-match tokens, grouped into hashed buckets;
        /// it is created lazily by ClearMemory.
        /// </summary>
        internal TIETokenTree FLeftMemory;
        /// <summary>
        /// Optional backward-chaining pattern, set only through SetPattern, which rejects patterns
        /// whose template does not allow backward chaining.
        /// </summary>
        internal TIEPattern FPattern;
        /// <summary>
        /// Right memory holds copies of single-fact tokens arriving from the right input.
        /// </summary>
        internal TIETokenTree FRightMemory;
        internal TRule FRule;
        internal bool FNegatedPattern;
        /// <summary>
        /// Number of join tokens sent to children during the current CallNode call; CallNode resets
        /// it, and AskForBackChain acts only while it is still zero.
        /// </summary>
        internal int FMatches;
        /// <summary>
        /// When set, a non-removal left token stops after its first successful join.
        /// </summary>
        internal bool FUnique;
        /// <summary>
        /// Hash key handed to both memory trees when they are built.
        /// </summary>
        internal int FHashKey;
        /// <summary>
        /// True once PrepareShortCut finds an equality join test; the VaryLeft/VaryRight paths then
        /// look up a single hash bucket instead of scanning every bucket.
        /// </summary>
        internal bool FShortCut;
        /// <summary>
        /// Position inside a left token of the fact used for the shortcut hash; -1 until
        /// PrepareShortCut sets it.
        /// </summary>
        internal int FTokenIndex;
        /// <summary>
        /// Sub-indices are -1 for a plain slot and an element position for a multi-slot value.
        /// </summary>
        internal int FRightSubIndex;
        internal int FLeftSubIndex;
        /// <summary>
        /// Slot names whose values are hashed to pick a bucket on the left and right sides.
        /// </summary>
        internal string FLeftFactIndex;
        internal string FRightFactIndex;
        /// <summary>
        /// Visits every bucket of a memory tree from LowIndex to HighIndex and passes each non-null
        /// bucket to the list overload, which does the matching. It returns false in every case, so
        /// the callers get no early-stop signal from this path.
        /// </summary>
        internal bool DoRunTestsVaryLeft([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IReteToken Token, SolriRio.AI.Inference.TIETokenTree Tree) {
            int first;
            int index;
            int last;
            last = Tree.HighIndex;
            first = Tree.LowIndex;
            index = first;
            if (last >= index) {
                // Bumps the bound so the loop can stop on index != last and still include
                // HighIndex. The same pattern appears in every loop below.
                ++last;
                do {
                    if (Tree[index] != null)
                        this.DoRunTestsVaryLeft(Token, Tree[index]);
                    ++index;
                } while (index != last);
            }
            return false;
        }

        /// <summary>
        /// Scans the buckets of the right memory for a left token. For a positive join it stops at
        /// the first bucket whose list overload returns true, which happens only for Unique nodes.
        /// For a negated join every bucket is visited so that NegatedCount counts every blocking
        /// fact, and the result is false.
        /// </summary>
        internal bool DoRunTestsVaryRight([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IReteToken Token, SolriRio.AI.Inference.TIETokenTree Tree) {
            bool result = false;
            int index;
            int last;
            if (!this.NegatedPattern) {
                last = Tree.HighIndex;
                index = Tree.LowIndex;
                if (last >= index) {
                    ++last;
                    do {
                        if ((Tree[index] != null) && this.DoRunTestsVaryRight(Token, Tree[index])) {
                            result = true;
                            break;
                        }
                        ++index;
                    } while (index != last);
                }
            }
            else {
                last = Tree.HighIndex;
                index = Tree.LowIndex;
                if (last >= index) {
                    ++last;
                    do {
                        if (Tree[index] != null)
                            this.DoRunTestsVaryRight(Token, Tree[index]);
                        ++index;
                    } while (index != last);
                }
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Joins one incoming right token against each left token in a bucket. Context.Fact stays
        /// fixed at the right fact while Context.Token changes for each left token, and the node's
        /// tests then run. For a positive join each passing pair becomes a new token that keeps the
        /// incoming tag.
        /// </summary>
        internal bool DoRunTestsVaryLeft([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IReteToken Token, Borland.Vcl.TInterfaceList List) {
            bool result = false;
            int index;
            int first;
            SolriRio.AI.Inference.IReteToken leftToken;
            int last;
            if (List != null) {
                // The join tests read the right-hand side through Context.Fact, so it must be set
                // before the loop.
                this.Context.Fact = Token.Fact;
                first = 0;
                last = (List.Count - 1);
                index = first;
                if (last >= index) {
                    ++last;
                    do {
                        leftToken = ((SolriRio.AI.Inference.IReteToken)(List.get_Items(index)));
                        this.Context.Token = leftToken;
                        // A node with no tests joins every pair.
                        if ((this.Tests.Count == 0) || this.RunTests(this.Tests.Count)) {
                            SolriRio.AI.Inference.TIEToken tok;
                            if (this.NegatedPattern) {
                                // A matching fact added to a negated pattern blocks the left
                                // token. A taRemove token for that left token with the engine's
                                // NullFact is sent downstream, and the left token's block count is
                                // raised.
                                if ((Token.Tag == SolriRio.AI.Inference.TTokenAction.taAdd) || (Token.Tag == SolriRio.AI.Inference.TTokenAction.taUpdate)) {
                                    tok = new SolriRio.AI.Inference.TIEToken(leftToken, ((SolriRio.AI.Inference.TInferenceEngine)(this.Context.Engine)).NullFact);
                                    // Caps the new token's strength at the incoming token's. For
                                    // example, if the constructed token has 0.9 and the incoming
                                    // token has 0.6, the result carries 0.6.
                                    if (Token.Strength < tok.Strength)
                                        tok.Strength = Token.Strength;
                                    tok.Tag = SolriRio.AI.Inference.TTokenAction.taRemove;
                                    this.CallChildren(tok);
                                    ++leftToken.NegatedCount;
                                }
                                else {
                                    // When a blocking fact goes away, the count drops. Only when
                                    // no blocking facts remain (count reaches 0) is the left token
                                    // released again, through a token built with the NullFact.
                                    --leftToken.NegatedCount;
                                    if (leftToken.NegatedCount == 0) {
                                        tok = new SolriRio.AI.Inference.TIEToken(leftToken, ((SolriRio.AI.Inference.TInferenceEngine)(this.Context.Engine)).NullFact);
                                        if (Token.Strength < tok.Strength)
                                            tok.Strength = Token.Strength;
                                        this.CallChildren(tok);
                                    }
                                }
                            }
                            else {
                                tok = new SolriRio.AI.Inference.TIEToken(leftToken, Token.Fact);
                                if (Token.Strength < tok.Strength)
                                    tok.Strength = Token.Strength;
                                tok.Tag = Token.Tag;
                                this.CallChildren(tok);
                            }
                        }
                        ++index;
                    } while (index != last);
                }
            }
            return result;
        }

        /// <summary>
        /// Joins one incoming left token against each right token in a bucket. Context.Token stays
        /// fixed while Context.Fact changes for each right fact. A negated join only counts matches
        /// on the incoming token. A positive join sends each combined token to the children and
        /// counts non-removal matches in FMatches.
        /// </summary>
        internal bool DoRunTestsVaryRight([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IReteToken Token, Borland.Vcl.TInterfaceList List) {
            bool result = false;
            int index;
            int first;
            SolriRio.AI.Inference.IReteToken rightToken;
            int last;
            if (List != null) {
                this.Context.Token = Token;
                first = 0;
                last = (List.Count - 1);
                index = first;
                if (last >= index) {
                    ++last;
                    do {
                        rightToken = ((SolriRio.AI.Inference.IReteToken)(List.get_Items(index)));
                        this.Context.Fact = rightToken.Fact;
                        if ((this.Tests.Count == 0) || this.RunTests(this.Tests.Count))
                            if (this.NegatedPattern)
                                ++Token.NegatedCount;
                            else {
                                SolriRio.AI.Inference.TIEToken tok = new SolriRio.AI.Inference.TIEToken(Token, rightToken.Fact);
                                if (Token.Strength < tok.Strength)
                                    tok.Strength = Token.Strength;
                                // Removals are not counted, so a removal never prevents
                                // AskForBackChain for a later add.
                                if (Token.Tag != SolriRio.AI.Inference.TTokenAction.taRemove)
                                    ++this.FMatches;
                                this.CallChildren(tok);
                                // A Unique node stops after the first match of an add or update
                                // and returns true, which also ends the bucket scan in the tree
                                // overload. Clear and remove tokens keep scanning so that every
                                // previous combination is retracted.
                                if (this.Unique)
                                    switch (Token.Tag) {
                                        case SolriRio.AI.Inference.TTokenAction.taClear:
                                        case SolriRio.AI.Inference.TTokenAction.taRemove: {
                                            break;
                                        }
                                        default: {
                                            return true;
                                        }
                                    }
                            }
                        ++index;
                    } while (index != last);
                }
            }
            return result;
        }

        /// <summary>
        /// Assigning the current pattern again does nothing. Null is accepted and turns backward
        /// chaining off. A non-null pattern throws EIEException unless it has a fact template
        /// marked BackwardChaining.
        /// </summary>
        internal void SetPattern([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.TIEPattern Value) {
            if (!(object.Equals(Value, this.Pattern))) {
                if (((Value != null) && ((Value.FactTemplate == null) || !Value.FactTemplate.BackwardChaining)))
                    throw new SolriRio.AI.Inference.EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SInvalidBackchainPattern"));
                this.FPattern = Value;
            }
        }

        /// <summary>
        /// Builds a goal fact for the pattern and hands it to the engine as a pending fact. This
        /// happens only when a pattern is set and the current left token produced no join matches.
        /// Each slot is filled from the pattern's tests. A variable test takes its value from the
        /// token fact named by the rule's binding. A literal test takes the test's own value. Slots
        /// with no usable value stay nil.
        /// </summary>
        protected internal void AskForBackChain([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IReteToken Token) {
            if (((this.Pattern != null) && (this.Matches == 0))) {
                SolriRio.AI.Inference.TIEPatternMatchTest pm;
                int slotIndex;
                int testIndex;
                int valueIndex;
                SolriRio.AI.Inference.TTemplateSlotType st;
                SolriRio.AI.Inference.IFact fact;
                SolriRio.AI.Inference.IIEValue value;
                SolriRio.AI.Inference.TBinding binding;
                SolriRio.AI.Inference.IValueVector vv;
                SolriRio.AI.Inference.IValueVector values;
                SolriRio.AI.Inference.TIEType dataType;
                int lastSlot;
                int lastTest;
                int lastValue;
                // Patterns whose name already starts with the back-chain prefix (position 1) are
                // skipped, so a goal pattern never produces a goal for itself.
                if (Borland.Vcl.Units.SysUtils.AnsiPos(SolriRio.AI.Inference.Units.IEConsts.SBackChainPrefix, this.Pattern.Name) != 1) {
                    // The goal fact's template name is the prefix followed by the pattern name;
                    // the engine's CreateFactTemplate supplies it.
                    fact = new SolriRio.AI.Inference.TFact(((SolriRio.AI.Inference.TInferenceEngine)(this.Rete.Engine)).CreateFactTemplate(SolriRio.AI.Inference.Units.IEConsts.SBackChainPrefix + this.Pattern.Name));
                    slotIndex = 0;
                    lastSlot = (this.Pattern.SlotCount - 1);
                    if (lastSlot >= slotIndex) {
                        ++lastSlot;
                        do {
                            // The slot is treated as multi-valued when the template's slot type
                            // has the dtMultiSlot bit set. Its default value is then the nil list,
                            // and a single slot defaults to nil.
                            if (((this.Pattern.FactTemplate[this.Pattern[slotIndex]].SlotType & SolriRio.AI.Inference.TIETypes.dtMultiSlot)
                                        != 0)) {
                                st = SolriRio.AI.Inference.TTemplateSlotType.tstMultiSlot;
                            }
                            else {
                                st = SolriRio.AI.Inference.TTemplateSlotType.tstSlot;
                            }
                            if ((st == SolriRio.AI.Inference.TTemplateSlotType.tstMultiSlot)) {
                                value = SolriRio.AI.Inference.Units.IEValue.FCNilList;
                            }
                            else {
                                value = SolriRio.AI.Inference.Units.IEValue.FCNil;
                            }
                            testIndex = 0;
                            lastTest = (this.Pattern.get_SlotTestCount(slotIndex) - 1);
                            if (lastTest >= testIndex) {
                                ++lastTest;
                                do {
                                    pm = this.Pattern.get_SlotTest(slotIndex, testIndex);
                                    // Not-equals tests say nothing about the required value, so
                                    // they are skipped.
                                    if ((pm.SlotTestType != SolriRio.AI.Inference.TSlotTestType.sttNotEquals)) {
                                        dataType = pm.SlotValue.DType;
                                        if (((dataType == SolriRio.AI.Inference.TIEType.dtVariable)
                                                    || (dataType == SolriRio.AI.Inference.TIEType.dtMultiVariable))) {
                                            binding = this.Rule.get_BindingByName(pm.SlotValue.AsString);
                                            // A binding that points past the facts the token holds
                                            // leaves the default value in place.
                                            if ((binding.FactIndex < Token.Count))
                                                value = Token[binding.FactIndex][binding.SlotIndex];
                                        }
                                        else {
                                            value = pm.SlotValue;
                                        }
                                        // A single slot keeps the value of the first test that is
                                        // not a not-equals test.
                                        if ((st == SolriRio.AI.Inference.TTemplateSlotType.tstSlot))
                                            break;
                                        if ((st == SolriRio.AI.Inference.TTemplateSlotType.tstMultiSlot)) {
                                            if ((fact[this.Pattern[slotIndex]].AsList.ValueCount == 0)) {
                                                vv = new TValueVector();
                                                fact[this.Pattern[slotIndex]].AsList = vv;
                                            }
                                            else {
                                                vv = fact[this.Pattern[slotIndex]].AsList;
                                            }
                                            // A value whose sub-index lies beyond the vector's
                                            // current length is appended at the end. For example,
                                            // with 1 stored value and sub-index 3, the value lands
                                            // at position 1. A sub-index inside the vector
                                            // overwrites that element.
                                            if ((vv.ValueCount < (pm.MultiSlotSubIndex + 1)))
                                                vv.Add(value);
                                            else
                                                vv[pm.MultiSlotSubIndex] = value;
                                        }
                                    }
                                    ++testIndex;
                                } while (testIndex != lastTest);
                            }
                            if ((st == SolriRio.AI.Inference.TTemplateSlotType.tstSlot)) {
                                fact[this.Pattern[slotIndex]] = value;
                            }
                            else {
                                // Any gaps left in the multi-slot vector are replaced with nil so
                                // that no element stays null.
                                values = fact[this.Pattern[slotIndex]].AsList;
                                valueIndex = 0;
                                lastValue = (values.ValueCount - 1);
                                if (lastValue >= valueIndex) {
                                    ++lastValue;
                                    do {
                                        if (values[valueIndex] == null)
                                            values[valueIndex] = SolriRio.AI.Inference.Units.IEValue.FCNil;
                                        ++valueIndex;
                                    } while (valueIndex != lastValue);
                                }
                            }
                            ++slotIndex;
                        } while (slotIndex != lastSlot);
                    }
                    ((SolriRio.AI.Inference.TInferenceEngine)(this.Rete.Engine)).AddPendingFact(fact, (this.Matches == 0));
                }
            }
        }

        /// <summary>
        /// Creates the memory trees on first use, or empties them if they already exist. The left
        /// tree is keyed by token position, left sub-index and left slot name, and its last
        /// argument is true only when no left slot name has been set. The right tree always uses
        /// token position 0 and false.
        /// </summary>
        protected internal virtual void ClearMemory() {
            if ((this.LeftMemory == null))
                this.FLeftMemory = new SolriRio.AI.Inference.TIETokenTree(this.HashKey, this.TokenIndex, this.LeftSubIndex, this.LeftFactIndex, string.IsNullOrEmpty(this.LeftFactIndex));
            else
                this.FLeftMemory.Clear();
            if ((this.FRightMemory == null))
                this.FRightMemory = new SolriRio.AI.Inference.TIETokenTree(this.HashKey, 0, this.RightSubIndex, this.RightFactIndex, false);
            else
                this.FRightMemory.Clear();
        }

        /// <summary>
        /// Runs the first ACount tests against the current Context and stops at the first failure.
        /// If ACount is zero or negative, no test runs and the result is true. Callers must set
        /// Context.Token and Context.Fact first.
        /// </summary>
        protected internal virtual bool RunTests(int ACount) {
            bool result = true;
            int last;
            int first;
            int index;
            first = 0;
            last = (ACount - 1);
            index = first;
            if (last >= index) {
                ++last;
                do {
                    result = (this.Tests.get_Items(index) as SolriRio.AI.Inference.TIESlotTest).PerformTest(this.Context);
                    if (!result) {
                        return result;
                    }
                    ++index;
                } while (index != last);
            }
            return result;
        }

        /// <summary>
        /// Entry point for a right token. It does nothing if the left memory is missing or empty,
        /// and its result is always false through the list overload. In shortcut mode only one
        /// bucket is scanned: the one whose key is the hash of the right fact's shortcut slot
        /// value, which is the RightSubIndex element for a multi-slot.
        /// </summary>
        protected internal bool RunTestsVaryLeft([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IReteToken Token, SolriRio.AI.Inference.TIETokenTree Tree) {
            bool result = false;
            if ((((Tree != null) && !Tree.Empty))) {
                if (this.ShortCut) {
                    Borland.Vcl.TInterfaceList list;
                    SolriRio.AI.Inference.IIEValue ii;
                    if ((this.RightSubIndex == -1)) {
                        // A right token carries one fact, so the hashed value always comes from
                        // position 0.
                        ii = Token[0][this.RightFactIndex];
                    }
                    else {
                        ii = Token[0][this.RightFactIndex].AsList[this.RightSubIndex];
                    }
                    list = Tree[ii.HashCode];
                    if ((list != null))
                        result = this.DoRunTestsVaryLeft(Token, list);
                }
                else
                    result = this.DoRunTestsVaryLeft(Token, Tree);
            }
            return result;
        }

        /// <summary>
        /// Entry point for a left token. It scans the right memory, then settles the negation
        /// state. The scan is skipped only when the memory is empty, the join is negated and the
        /// token is a removal.
        /// </summary>
        protected internal bool RunTestsVaryRight([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IReteToken Token, SolriRio.AI.Inference.TIETokenTree Tree) {
            bool result = false;
            if ((Tree != null)) {
                if ((!Tree.Empty || (!this.NegatedPattern || (Token.Tag != SolriRio.AI.Inference.TTokenAction.taRemove)))) {
                    if (this.ShortCut) {
                        Borland.Vcl.TInterfaceList list;
                        SolriRio.AI.Inference.IIEValue ii;
                        if ((this.LeftSubIndex == -1)) {
                            // The hashed value comes from the token fact at TokenIndex, so the
                            // same equality test selects matching buckets on both sides.
                            ii = Token[this.TokenIndex][this.LeftFactIndex];
                        }
                        else {
                            ii = Token[this.TokenIndex][this.LeftFactIndex].AsList[this.LeftSubIndex];
                        }
                        list = Tree[ii.HashCode];
                        if ((list != null))
                            result = this.DoRunTestsVaryRight(Token, list);
                    }
                    else
                        result = this.DoRunTestsVaryRight(Token, Tree);
                }
                // A negated join with no blocking facts passes the left token on, paired with the
                // NullFact, and counts it as a match. Otherwise the count on the incoming token is
                // reset to zero. This also happens for a positive join, where the count is never
                // raised.
                if ((this.NegatedPattern && (Token.NegatedCount == 0))) {
                    SolriRio.AI.Inference.IReteToken tok = new SolriRio.AI.Inference.TIEToken(Token, ((SolriRio.AI.Inference.TInferenceEngine)(this.Context.Engine)).NullFact);
                    ++this.FMatches;
                    this.CallChildren(tok);
                }
                else
                    Token.NegatedCount = 0;
            }
            return result;
        }

        protected internal int HashKey {
            get {
                return this.FHashKey;
            }
            set {
                this.FHashKey = value;
            }
        }

        protected internal int TokenIndex {
            get {
                return this.FTokenIndex;
            }
        }

        protected internal string LeftFactIndex {
            get {
                return this.FLeftFactIndex;
            }
        }

        protected internal int LeftSubIndex {
            get {
                return this.FLeftSubIndex;
            }
        }

        protected internal string RightFactIndex {
            get {
                return this.FRightFactIndex;
            }
        }

        protected internal int RightSubIndex {
            get {
                return this.FRightSubIndex;
            }
        }

        protected internal bool ShortCut {
            get {
                return this.FShortCut;
            }
        }

        protected internal int Matches {
            get {
                return this.FMatches;
            }
            set {
                this.FMatches = value;
            }
        }

        protected internal SolriRio.AI.Inference.TIETokenTree LeftMemory {
            get {
                return this.FLeftMemory;
            }
        }

        protected internal SolriRio.AI.Inference.TIETokenTree RightMemory {
            get {
                return this.FRightMemory;
            }
        }

        protected internal SolriRio.AI.Inference.TIEPattern Pattern {
            get {
                return this.FPattern;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set {
                this.SetPattern(value);
            }
        }

        /// <summary>
        /// Copies the negation flag from another join node before the base class copies its tests
        /// and other state.
        /// </summary>
        public override void Assign(System.MarshalByRefObject Source) {
            if ((Source is SolriRio.AI.Inference.TJoinNode)) {
                this.FNegatedPattern = (((SolriRio.AI.Inference.TJoinNode)(Source))).NegatedPattern;
            }
            base.Assign(Source);
        }

        /// <summary>
        /// Token position and both sub-indices start at -1 and stay there until PrepareShortCut
        /// sets them; -1 sub-indices mean plain slots.
        /// </summary>
        public TJoinNode(SolriRio.Common.TGCustomGraph Graph) : 
                base(Graph) {
            this.FTokenIndex = -1;
            this.FRightSubIndex = -1;
            this.FLeftSubIndex = -1;
        }

        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class MetaClass : TTestNode.MetaClass
        {
          public static MetaClass Instance = new TJoinNode.MetaClass();
          public MetaClass()
          {
            FInstanceTypeHandle = typeof(TJoinNode).TypeHandle;
            FClassParent = TTestNode.MetaClass.Instance;
          }
          /// <summary>
          /// Factory override that builds a TJoinNode for the given graph.
          /// </summary>
          public override object __n44d8890f883820620ec58307(TGCustomGraph Graph) => new TJoinNode(Graph);
        }

        /// <summary>
        /// Frees both memory trees before the base class releases the test list, and marks the node
        /// as disposed so a second call does nothing.
        /// </summary>
        public override void Dispose() {
            if (!this.Disposed_) {
                if ((this.LeftMemory != null))
                    this.FLeftMemory.Free();
                this.FLeftMemory = null;
                if ((this.FRightMemory != null))
                    this.FRightMemory.Free();
                this.FRightMemory = null;
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Adds a single-slot join test that compares a slot of the token fact at TokenIndex with a
        /// slot of the right fact. It returns the test's position in Tests.
        /// </summary>
        public virtual int AddTest(SolriRio.AI.Inference.TSlotTestType TestType, int TokenIndex, [System.Runtime.InteropServices.InAttribute()] string LeftIndex, 
                [System.Runtime.InteropServices.InAttribute()] string RightIndex) {
            return this.Tests.Add(new SolriRio.AI.Inference.TIEJoinTest(TestType, LeftIndex, RightIndex, TokenIndex));
        }

        /// <summary>
        /// If both sub-indices are -1, this falls back to the single-slot overload. Otherwise it
        /// adds a multi-slot join test that compares list elements.
        /// </summary>
        public virtual int AddTest(SolriRio.AI.Inference.TSlotTestType TestType, int TokenIndex, [System.Runtime.InteropServices.InAttribute()] string LeftIndex, 
                int LeftSubIndex, [System.Runtime.InteropServices.InAttribute()] string RightIndex, int RightSubIndex) {
            int result = 0;
            if (((LeftSubIndex == -1) && (RightSubIndex == -1)))
                return this.AddTest(TestType, TokenIndex, LeftIndex, RightIndex);
            else
                result = this.Tests.Add(new SolriRio.AI.Inference.TIEJoinTest(TestType, LeftIndex, LeftSubIndex, RightIndex, RightSubIndex, TokenIndex));
            return result;
        }

        /// <summary>
        /// A negated join node never compares equal to another node. Otherwise the base comparison
        /// of class and tests decides.
        /// </summary>
        public override bool Equals(System.MarshalByRefObject Source) {
            bool result;
            if (this.NegatedPattern) {
                result = false;
                return result;
            }
            result = base.Equals(Source);
            return result;
        }

        /// <summary>
        /// Routes a token by its tag and its side. A clear empties both memories and passes the
        /// clear token on, returning false. Adds, updates and removes are first applied to the
        /// matching memory. Only when that memory actually changes is the token joined against the
        /// opposite memory. Other tags are ignored, and an unknown call type raises EIEException
        /// with the call type's name.
        /// </summary>
        public override bool CallNode([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IReteToken Token, SolriRio.AI.Inference.TCallType CallType) {
            // Matches counts only the joins made by this call, which AskForBackChain relies on
            // right after the left join.
            this.FMatches = 0;
            if ((Token.Tag == SolriRio.AI.Inference.TTokenAction.taClear)) {
                this.ClearMemory();
                this.CallChildren(Token);
                return false;
            }
            if ((this.LeftMemory == null))
                this.ClearMemory();
            {
                SolriRio.AI.Inference.TTokenAction action;
                action = Token.Tag;
                switch (CallType) {
                    case SolriRio.AI.Inference.TCallType.ctLeft: {
                        if (((action == SolriRio.AI.Inference.TTokenAction.taAdd)
                                    || (action == SolriRio.AI.Inference.TTokenAction.taUpdate))) {
                            // A left token that is already stored is not joined again. A new one
                            // is joined first, so Matches is known before backward chaining is
                            // considered.
                            if (this.LeftMemory.Add(new SolriRio.AI.Inference.TIEToken(Token))) {
                                this.RunTestsVaryRight(Token, this.RightMemory);
                                this.AskForBackChain(Token);
                            }
                        }
                        else
                            if ((action == SolriRio.AI.Inference.TTokenAction.taRemove)) {
                                // A removal propagates only if the token was actually in memory.
                                if (this.LeftMemory.Remove(Token))
                                    this.RunTestsVaryRight(Token, this.RightMemory);
                            }
                        break;
                    }
                    case SolriRio.AI.Inference.TCallType.ctRight: {
                        if (((action == SolriRio.AI.Inference.TTokenAction.taAdd)
                                    || (action == SolriRio.AI.Inference.TTokenAction.taUpdate))) {
                            if (this.RightMemory.Add(new SolriRio.AI.Inference.TIEToken(Token)))
                                this.RunTestsVaryLeft(Token, this.LeftMemory);
                        }
                        else
                            if ((action == SolriRio.AI.Inference.TTokenAction.taRemove)) {
                                if (this.RightMemory.Remove(Token))
                                    this.RunTestsVaryLeft(Token, this.LeftMemory);
                            }
                        break;
                    }
                    default: {
                        throw new SolriRio.AI.Inference.EIEException(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SInvalidCallType"), new object[] {
                                    Borland.Vcl.Units.TypInfo.GetEnumName(typeof(SolriRio.AI.Inference.TCallType), ((int)(CallType)))}));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Picks the first equality join test as the hash shortcut. A single-slot test is
        /// preferred; a multi-slot test is used only if none exists. The chosen test is moved to
        /// position 0 of Tests, and its indices are copied into the fields that key the memory
        /// trees. Both memories are then rebuilt, so any stored tokens are discarded.
        /// </summary>
        public virtual void PrepareShortCut() {
            SolriRio.AI.Inference.TIEJoinTest jt;
            int index;
            int first;
            int last;
            SolriRio.AI.Inference.TIEJoinTest mt;
            if ((this.Tests.Count > 0)) {
                first = 0;
                last = (this.Tests.Count - 1);
                index = first;
                if ((last >= index)) {
                    ++last;
                    do {
                        // Non-join tests, such as pattern-match tests, are skipped because the
                        // cast yields null.
                        jt = this[index] as SolriRio.AI.Inference.TIEJoinTest;
                        if ((jt != null)) {
                            if (((jt.JoinTestType == SolriRio.AI.Inference.TTemplateSlotType.tstSlot) && (jt.SlotTestType == SolriRio.AI.Inference.TSlotTestType.
                                                sttEquals))) {
                                this.FRightFactIndex = jt.RightIndex;
                                this.FTokenIndex = jt.TokenIndex;
                                this.FLeftFactIndex = jt.LeftIndex;
                                this.FShortCut = true;
                                if ((index > 0))
                                    this.Tests.Exchange(0, index);
                                break;
                            }
                        }
                        ++index;
                    } while (index != last);
                }
                if (!this.ShortCut) {
                    first = 0;
                    last = (this.Tests.Count - 1);
                    index = first;
                    if ((last >= index)) {
                        ++last;
                        do {
                            mt = this[index] as SolriRio.AI.Inference.TIEJoinTest;
                            if ((mt != null)) {
                                if (((mt.JoinTestType == SolriRio.AI.Inference.TTemplateSlotType.tstMultiSlot) && (mt.SlotTestType == SolriRio.AI.Inference.TSlotTestType.
                                                    sttEquals))) {
                                    this.FRightFactIndex = mt.RightIndex;
                                    this.FRightSubIndex = mt.RightSubIndex;
                                    this.FTokenIndex = mt.TokenIndex;
                                    this.FLeftFactIndex = mt.LeftIndex;
                                    this.FLeftSubIndex = mt.LeftSubIndex;
                                    this.FShortCut = true;
                                    if ((index > 0))
                                        this.Tests.Exchange(0, index);
                                    break;
                                }
                            }
                            ++index;
                        } while (index != last);
                    }
                }
            }
            // The memories are always rebuilt, so they use trees built with the new index
            // settings.
            if ((this.LeftMemory != null))
                this.FLeftMemory.Free();
            this.FLeftMemory = null;
            if ((this.FRightMemory != null))
                this.FRightMemory.Free();
            this.FRightMemory = null;
            this.ClearMemory();
        }

        /// <summary>
        /// Adds a negation marker and the facts held in each existing memory to the base
        /// description.
        /// </summary>
        public override string ToString() {
            string result;
            result = base.ToString();
            if (this.NegatedPattern)
                result = result + " *NEGATED*";
            if ((this.LeftMemory != null))
                result = result + " Left Memory: " + this.LeftMemory.ToFactsString;
            if ((this.RightMemory != null))
                result = result + " Right Memory: " + this.RightMemory.ToFactsString;
            return result;
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public bool NegatedPattern {
            get {
                return this.FNegatedPattern;
            }
            set {
                this.FNegatedPattern = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public SolriRio.AI.Inference.TRule Rule {
            get {
                return this.FRule;
            }
            set {
                this.FRule = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public bool Unique {
            get {
                return this.FUnique;
            }
            set {
                this.FUnique = value;
            }
        }

        /// <summary>
        /// Runs the ReteNetwork unit's class constructor before this type is used.
        /// </summary>
        static TJoinNode() {
            RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.ReteNetwork).TypeHandle);
        }

        /// <summary>
        /// Counts the outgoing edges whose target is a pattern-match terminal node with a one-shot
        /// rule that has already fired. Edges to other node types and terminals without a rule are
        /// ignored.
        /// </summary>
        private static int CountFiredOneShotRules([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.TJoinNode Self) {
            SolriRio.AI.Inference.TReteEdge edge;
            int last;
            SolriRio.AI.Inference.TRule rule;
            int index;
            int count = 0;
            int first = 0;
            last = (Self.Edges.Count - 1);
            index = first;
            if ((last >= index)) {
                ++last;
                do {
                    edge = ((SolriRio.AI.Inference.TReteEdge)(Self.Edges[index]));
                    if ((edge.ToNode is SolriRio.AI.Inference.TPatternMatchTerminalNode)) {
                        rule = (((SolriRio.AI.Inference.TPatternMatchTerminalNode)(edge.ToNode))).Rule;
                        if (((rule != null) && rule.OneShot))
                            if (rule.HasFired)
                                count = (count + 1);
                    }
                    ++index;
                } while (index != last);
            }
            return count;
        }
    }

    /// <summary>
    /// Base node that filters tokens through a list of slot tests. Each test's PerformTest receives
    /// the shared Context, which holds the current token.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.ReteNetwork")]
    public class TTestNode : SolriRio.AI.Inference.TReteNode {
        internal bool Disposed_;
        internal Borland.Vcl.TObjectList FTests;
        /// <summary>
        /// The as cast yields null when the stored object is not a TIESlotTest.
        /// </summary>
        internal SolriRio.AI.Inference.TIESlotTest GetTest(int Index) {
            return (this.FTests.get_Items(Index) as SolriRio.AI.Inference.TIESlotTest);
        }

        internal int GetTestCount() {
            return this.FTests.Count;
        }

        /// <summary>
        /// Sets Context.Token, then runs every test and stops at the first failure. Context.Token
        /// is cleared only when all tests pass, so a failed run leaves the token in the context.
        /// With no tests the result is true.
        /// </summary>
        protected internal bool RunTests([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IReteToken Token) {
            bool result = true;
            int last;
            int first;
            int index;
            this.Context.Token = Token;
            first = 0;
            last = (this.TestCount - 1);
            index = first;
            if (last >= index) {
                ++last;
                do {
                    result = this[index].PerformTest(this.Context);
                    if (!result) {
                        return result;
                    }
                    ++index;
                } while (index != last);
            }
            this.Context.Token = null;
            return result;
        }

        protected internal Borland.Vcl.TObjectList Tests {
            get {
                return this.FTests;
            }
        }

        /// <summary>
        /// Replaces this node's tests with clones of the source's, so the two nodes do not share
        /// test objects. The base class then copies the rest.
        /// </summary>
        public override void Assign(System.MarshalByRefObject Source) {
            Borland.Vcl.TObjectList sourceTests;
            int first;
            int last;
            int index;
            if ((Source is SolriRio.AI.Inference.TTestNode)) {
                this.FTests.Clear();
                sourceTests = (((SolriRio.AI.Inference.TTestNode)(Source))).Tests;
                first = 0;
                last = (sourceTests.Count - 1);
                index = first;
                if (last >= index) {
                    ++last;
                    do {
                        this.FTests.Add((sourceTests.get_Items(index) as SolriRio.AI.Inference.TIESlotTest).Clone());
                        ++index;
                    } while (index != last);
                }
            }
            base.Assign(Source);
        }

        public TTestNode(SolriRio.Common.TGCustomGraph Graph) : 
                base(Graph) {
            this.FTests = new Borland.Vcl.TObjectList();
        }

        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class MetaClass : TReteNode.MetaClass
        {
          public static MetaClass Instance = new TTestNode.MetaClass();
          public MetaClass()
          {
            FInstanceTypeHandle = typeof(TTestNode).TypeHandle;
            FClassParent = TReteNode.MetaClass.Instance;
          }
          /// <summary>
          /// Factory override that builds a TTestNode for the given graph.
          /// </summary>
          public override object __n44d8890f883820620ec58307(TGCustomGraph Graph) => new TTestNode(Graph);
        }

        /// <summary>
        /// Frees the test list once, then lets the base class release the rest. Disposed_ makes
        /// repeated calls harmless.
        /// </summary>
        public override void Dispose() {
            if (!this.Disposed_) {
                this.FTests.Free();
                this.FTests = null;
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Convenience overload that passes NoSubIndex as the sub-index.
        /// </summary>
        public int AddTest(SolriRio.AI.Inference.TSlotTestType TestType, [System.Runtime.InteropServices.InAttribute()] string SlotIndex, 
                [System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IIEValue Value) {
            return this.AddTest(TestType, SlotIndex, SolriRio.AI.Inference.Units.IEConsts.NoSubIndex, Value);
        }

        public virtual int AddTest(SolriRio.AI.Inference.TSlotTestType TestType, [System.Runtime.InteropServices.InAttribute()] string SlotIndex, 
                int SubIndex, [System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IIEValue Value) {
            // The pattern-match test is created without an owning pattern.
            return this.FTests.Add(new SolriRio.AI.Inference.TIEPatternMatchTest(((SolriRio.AI.Inference.TIEPattern)(null)), TestType, SubIndex, Value));
        }

        public virtual void ClearTests() {
            this.FTests.Clear();
        }

        public virtual void DeleteTest(int Index) {
            this.FTests.Delete(Index);
        }

        /// <summary>
        /// Two nodes are equal when they are the same object, or when they have the same class, the
        /// same test count, and every test here equals some test in the other node, in any order.
        /// For example, tests [a,b] and [b,a] are equal. Any pattern-match test makes the result
        /// false.
        /// </summary>
        public virtual bool Equals(System.MarshalByRefObject Source) {
            bool result;
            int first;
            int last;
            int index;
            int otherFirst;
            int otherLast;
            int otherIndex;
            if (object.Equals(Source, this)) {
                result = true;
                return result;
            }
            // Both checks must pass before the cast to TTestNode, because the class comparison
            // ensures Source really is a TTestNode.
            if ((!object.Equals(Borland.Delphi.TObjectHelper.ClassType(Source), this.ClassType()) 
                        || (this.TestCount != (((SolriRio.AI.Inference.TTestNode)(Source))).TestCount))) {
                result = false;
                return result;
            }
            result = true;
            first = 0;
            last = (this.TestCount - 1);
            index = first;
            if (last >= index) {
                ++last;
                do {
                    if ((this[index] is SolriRio.AI.Inference.TIEPatternMatchTest)) {
                        result = false;
                        return result;
                    }
                    otherFirst = 0;
                    otherLast = ((SolriRio.AI.Inference.TTestNode)(Source)).TestCount - 1;
                    otherIndex = otherFirst;
                    if (otherLast >= otherIndex) {
                        ++otherLast;
                        do {
                            result = this[index].Equals(((SolriRio.AI.Inference.TTestNode)(Source))[otherIndex]);
                            if (result) {
                                break;
                            }
                            ++otherIndex;
                        } while (otherIndex != otherLast);
                    }
                    if (!result) {
                        return result;
                    }
                    ++index;
                } while (index != last);
            }
            return result;
        }

        /// <summary>
        /// A clear token always passes. Any other token is passed to the children only if every
        /// test succeeds. The return value reports whether it was passed on.
        /// </summary>
        public override bool CallNode([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IReteToken Token, SolriRio.AI.Inference.TCallType CallType) {
            bool result = (Token.Tag == SolriRio.AI.Inference.TTokenAction.taClear);
            if (!result)
                result = this.RunTests(Token);
            if (result)
                this.CallChildren(Token);
            return result;
        }

        public override string ToString() {
            string result;
            int first;
            int last;
            int index;
            // Appends the test count and each test's text in brackets.
            result = base.ToString() + " NumTests: " + Borland.Vcl.Units.SysUtils.IntToStr(this.Tests.Count);
            first = 0;
            last = (this.TestCount - 1);
            index = first;
            if (last >= index) {
                ++last;
                do {
                    result = result + " (" + this[index] + ")";
                    ++index;
                } while (index != last);
            }
            return result;
        }

        [System.Runtime.CompilerServices.IndexerName("Test")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public SolriRio.AI.Inference.TIESlotTest this[int Index] {
            get {
                return this.GetTest(Index);
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public int TestCount {
            get {
                return this.GetTestCount();
            }
        }

        static TTestNode() {
            RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.ReteNetwork).TypeHandle);
        }
    }

    [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IEFacts")]
    public partial class TSlotTests : Borland.Vcl.TObjectList {
        internal TIEPattern FPattern;
        internal SolriRio.AI.Inference.TIEPatternMatchTest GetItem(int Index) {
            return ((SolriRio.AI.Inference.TIEPatternMatchTest)(base.get_Items(Index)));
        }

        internal void SetItem(int Index, [System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.TIEPatternMatchTest Value) {
            base.set_Items(Index, Value);
        }

        /// <summary>
        /// The list does not own its items, so this handles cleanup. Every add, extract or delete
        /// is reported to the owning pattern, and a deleted test is also freed. Pattern must
        /// therefore be set before any item changes, which the constructor ensures.
        /// </summary>
        protected internal override void Notify(object Instance, Borland.Vcl.TListNotification Action) {
            base.Notify(Instance, Action);
            this.Pattern.TestNotification(Instance as SolriRio.AI.Inference.TIEPatternMatchTest, Action);
            if ((Action == Borland.Vcl.TListNotification.lnDeleted)) (Instance as SolriRio.AI.Inference.TIEPatternMatchTest).Free();
        }

        /// <summary>
        /// Ownership is turned off so that the base list does not free a test that Notify also
        /// frees on deletion.
        /// </summary>
        public TSlotTests(SolriRio.AI.Inference.TIEPattern AOwner) {
            base.OwnsObjects = false;
            this.FPattern = AOwner;
        }

        public int Add(SolriRio.AI.Inference.TIEPatternMatchTest AObject) {
            return base.Add(((object)(AObject)));
        }

        public int Remove(SolriRio.AI.Inference.TIEPatternMatchTest AObject) {
            return base.Remove(((object)(AObject)));
        }

        public int IndexOf(SolriRio.AI.Inference.TIEPatternMatchTest AObject) {
            return base.IndexOf(((object)(AObject)));
        }

        public void Insert(int Index, SolriRio.AI.Inference.TIEPatternMatchTest AObject) {
            base.Insert(Index, ((object)(AObject)));
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public SolriRio.AI.Inference.TIEPatternMatchTest this[int Index] {
            get {
                return this.GetItem(Index);
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set {
                this.SetItem(Index, value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public SolriRio.AI.Inference.TIEPattern Pattern {
            get {
                return this.FPattern;
            }
        }

        static TSlotTests() {
            RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEFacts).TypeHandle);
        }
    }

    /// <summary>
    /// Type modifier that stands for TTemplateSlotType; GetImplType returns that enum type.
    /// </summary>
    [Borland.Delphi.TAliasAttribute(typeof(SolriRio.AI.Inference.TTemplateSlotType))]
    public class TJoinTestType : Borland.Delphi.TUniqueTypeModifier {
        public static System.Type GetImplType() {
            return typeof(global::SolriRio.AI.Inference.TTemplateSlotType);
        }

        public TJoinTestType() {
        }
    }
}
