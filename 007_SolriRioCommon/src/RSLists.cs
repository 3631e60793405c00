/*
 * Provides linked-list containers built on TGLinkedList and TGCustomLinkedList. They are a doubly
 * linked list that keeps Previous pointers in step with the base singly linked chain, a queue
 * whose Pop removes Head, stacks that add at Head, string queues that stream their strings through
 * the filer, and two priority queues whose Insert keeps nodes in ascending Priority order. The
 * string and priority classes derive from TGQueue, so Top, Pop and the Reset/EndOfList/Next cursor
 * behave alike across them. Each class nests a class-type object: its static constructor creates
 * one Instance and then runs the outer class's static constructor, and its factory override
 * returns a new instance. The list, string, bit and parser classes after TGPriorityQueue are given
 * that object too.
 */
using Borland.Delphi;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common.Units;

namespace SolriRio.Common {

    /// <summary>
    /// Class TGDoublyLinkedList
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public class TGDoublyLinkedList : TGLinkedList {

        #region Field accessor methods
        /// <summary>
        /// Head and Tail are stored by the base list as plain nodes; these getters view them as
        /// TSQDoubleNode, and the as-cast gives null rather than throwing when a stored node is of
        /// another type.
        /// </summary>
        internal TSQDoubleNode GetHead() => base.Head as TSQDoubleNode;
        internal TSQDoubleNode GetTail() => base.Tail as TSQDoubleNode;
        /// <summary>
        /// The setters write into the same base fields, so this class and the base always share one
        /// Head and one Tail.
        /// </summary>
        internal void SetHead(TSQDoubleNode Value) => base.Head = Value;
        internal void SetTail(TSQDoubleNode Value) => base.Tail = Value;
        #endregion

        #region Protected getter/setter overrides
        /// <summary>
        /// Returns the node at Index by walking from whichever end is nearer. An index before the
        /// midpoint uses the base forward walk; otherwise the walk starts at Tail and follows
        /// Previous. With Count 10, Index 4 satisfies 4 &lt; 5 and walks forward, while Index 7
        /// fails 7 &lt; 2 and takes 2 steps back from Tail.
        /// </summary>
        protected internal override TSQNode GetNode(int Index) {
            TSQNode result;
            // Any index below 0 or at or above Count raises EListError with the invalid-index
            // resource string; on an empty list every index does.
            if (Index < 0 || Index >= Count)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(GLists), "SolriRio.Common.GLists:SInvalidIndex"));

            if (Index < Count - Index - 1)
                result = base.GetNode(Index);
            else {
                // The backward branch records the index here and the node it reaches below as the
                // last accessed pair, so this state reflects the lookup whichever direction was
                // taken.
                LastAccessedIndex = Index;

                TSQDoubleNode node = Tail;
                // Runs Count - Index - 1 times; for Index = Count - 1 the body never runs and Tail
                // itself is returned.
                for (int i = Count - Index - 1, _end = 1; i >= _end; i += -1) 
                    node = node.Previous;

                LastAccessedNode = node;
                result = node;
            }
            return result;
        }

        /// <summary>
        /// Value takes over the old node's links, and the neighbours, Head and Tail are pointed at
        /// Value. The old node is freed.
        /// </summary>
        protected internal override void SetNode(int Index, TSQNode Value) {
            // GetNode checks Index first, so an out-of-range index raises before any link is
            // touched.
            TSQNode node = GetNode(Index);
            // Replacing a node with itself does nothing: no links change, nothing is freed and no
            // change is signalled.
            if (!Equals(node, Value)) {
                ((TSQDoubleNode)Value).Next = ((TSQDoubleNode)node).Next;
                ((TSQDoubleNode)Value).Previous = ((TSQDoubleNode)node).Previous;
                // A null Previous means the old node was first, so Head must move to Value; the
                // same holds for a null Next and Tail below.
                if (((TSQDoubleNode)Value).Previous != null)
                    ((TSQDoubleNode)Value).Previous.Next = Value;
                else
                    Head = (TSQDoubleNode)Value;
                if (Value.Next != null)
                    ((TSQDoubleNode)Value.Next).Previous = (TSQDoubleNode)Value;
                else
                    Tail = (TSQDoubleNode)Value;
                // If the last-accessed pointer held the old node, it moves to Value before the old
                // node is freed, so it is not left pointing at a freed node.
                if (Equals(LastAccessedNode, node))
                    LastAccessedNode = Value;
                node.Free();
                Change();
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Captures Find(ANode) and ANode.Next before the base deletion relinks the chain.
        /// Afterwards it repairs the back pointer the base does not maintain: the node that
        /// followed ANode gets the captured Find result as its Previous. When ANode was last, next
        /// is null and no back pointer changes.
        /// </summary>
        public override void Delete(TSQNode ANode) {
            TSQDoubleNode previous = (TSQDoubleNode)Find(ANode);
            TSQDoubleNode next = ANode.Next as TSQDoubleNode;

            // The base delete and the back-pointer repair share one BeginUpdate/EndUpdate bracket,
            // closed in finally even when the base call throws.
            BeginUpdate();
            try {
                base.Delete(ANode);
                if (next != null) 
                    next.Previous = previous;
            }
            finally {
                EndUpdate();
            }
        }

        /// <summary>
        /// Inserts through the base singly linked Insert and sets the Previous pointers around that
        /// call, so forward and backward links agree once it returns.
        /// </summary>
        public override TSQNode Insert(TSQNode ANode, TSQNode BeforeNode) {
            TSQNode result;
            TSQDoubleNode Node = (TSQDoubleNode)ANode;

            BeginUpdate();
            try {
                // Tail is read before base.Insert runs, so the new node's Previous is the last
                // node as it stood before the append.
                if (BeforeNode == null)
                /*
                  Since the new node will be inserted at the end of the list,
                  assign the tail of the list to the new node's Previous pointer
                */
                    Node.Previous = Tail;
                result = base.Insert(ANode, BeforeNode);
                if (BeforeNode != null) {
                    /*
                      We want to insert into the middle of the list, so assign
                      BeforeNode's Previous pointer to the new node's Previous
                      pointer and assign BeforeNode's Previous pointer to the new node
                    */
                    Node.Previous = ((TSQDoubleNode)BeforeNode).Previous;
                    ((TSQDoubleNode)BeforeNode).Previous = Node;
                }
            }
            finally {
                EndUpdate();
            }
            return result;
        }

        /// <summary>
        /// Every node this list creates is a TSQDoubleNode, which the casts in Insert, Delete and
        /// SetNode rely on.
        /// </summary>
        public override TSQNode NewNode() => new TSQDoubleNode();

        #region Public properties
        /// <summary>
        /// Tail and Head hide the base members with TSQDoubleNode-typed versions that read and
        /// write the same base fields through the accessors above.
        /// </summary>
        [BrowsableAttribute(true)]
        public TSQDoubleNode Tail { get => GetTail(); set => SetTail(value); }

        [BrowsableAttribute(true)]
        public TSQDoubleNode Head { get => GetHead(); set => SetHead(value); }
        #endregion

        #endregion

        /// <summary>
        /// Runs the GLists class constructor first, so its static initialisation has happened
        /// before this type is used.
        /// </summary>
        static TGDoublyLinkedList() => RuntimeHelpers.RunClassConstructor(typeof(GLists).TypeHandle);

        public TGDoublyLinkedList() {
        }

        #region Class type
        /// <summary>
        /// Class-type object for TGDoublyLinkedList: it records the instance type handle and the
        /// parent class reference, and its factory returns a new TGDoublyLinkedList.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class __TGDoublyLinkedList : TGLinkedList.dm {
            public static __TGDoublyLinkedList Instance;

            public __TGDoublyLinkedList() {
                FInstanceTypeHandle = typeof(TGDoublyLinkedList).TypeHandle;
                FClassParent = TGLinkedList.dm.jf;
            }

            /// <summary>
            /// Creates the single Instance, then forces the outer class's static constructor, so
            /// touching the class object also initialises TGDoublyLinkedList.
            /// </summary>
            static __TGDoublyLinkedList() {
                Instance = new __TGDoublyLinkedList();
                RuntimeHelpers.RunClassConstructor(typeof(TGDoublyLinkedList).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307() => new TGDoublyLinkedList();
        }
        #endregion
    }


    /// <summary>
    /// Class TGQueue
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public class TGQueue : TGCustomLinkedList {

        #region Field accessor methods
        /// <summary>
        /// Getter behind Top: an empty queue raises EListError with the list-empty resource string
        /// instead of reading a null Head; otherwise Head's Item is returned and the node stays in
        /// place.
        /// </summary>
        internal object GetTop() {
            if (Count == 0)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(GLists), "SolriRio.Common.GLists:SListEmpty"));

            return Head.Item;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Remove top of the queue and return it
        /// </summary>
        public virtual object Pop() {
            // Top is read before Delete, so an empty queue raises before anything is removed, and
            // the Item is captured while Head still holds it.
            object result = Top;
            Delete(Head);
            return result;
        }

        /// <summary>
        /// The node comes from the virtual NewNode, so each subclass gets its own node type. Where
        /// it lands depends on AddNode; TGStack overrides it to insert before Head. Item is set
        /// after linking.
        /// </summary>
        public virtual TSQNode Push(object Value) {
            TSQNode result = AddNode(NewNode());
            result.Item = Value;
            return result;
        }

        #region Public properties
        [BrowsableAttribute(false)]
        public object Top => GetTop();
        #endregion

        #region Public events
        /// <summary>
        /// The OnChange accessors forward to the base event; MethodImplOptions.Synchronized makes
        /// each call lock on this instance, so concurrent subscribe, unsubscribe and read calls are
        /// serialised.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChange() => base.get_OnChange();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChange(TNotifyEvent Value) => base.set_OnChange(Value);

        public event TNotifyEvent OnChange {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnChange += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnChange -= value; }
        }
        #endregion

        #endregion

        /// <summary>
        /// Runs the GLists class constructor before this type is used.
        /// </summary>
        static TGQueue() => RuntimeHelpers.RunClassConstructor(typeof(GLists).TypeHandle);

        public TGQueue() {
        }

        #region Class type
        /// <summary>
        /// Class-type object for TGQueue; it records the type handle and parent class reference and
        /// creates TGQueue instances.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class __TGQueue : TGCustomLinkedList.au {
            public static __TGQueue Instance;

            public __TGQueue() {
                FInstanceTypeHandle = typeof(TGQueue).TypeHandle;
                FClassParent = TGCustomLinkedList.au.gl;
            }

            static __TGQueue() {
                Instance = new __TGQueue();
                RuntimeHelpers.RunClassConstructor(typeof(TGQueue).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307() => new TGQueue();
        }
        #endregion
    }

    /// <summary>
    /// A TGQueue whose AddNode inserts before Head, so the newest node is on top and the inherited
    /// Pop, which removes Head, returns the last value pushed: push A, B, C and three pops give C,
    /// B, A.
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public class TGStack : TGQueue {

        /// <summary>
        /// Add ANode to the top of the stack
        /// </summary>
        public override TSQNode AddNode(TSQNode ANode) => Insert(ANode, Head);
        /// <summary>
        /// Copy all Items from Stack into this stack
        /// </summary>
        public virtual void AddStack(TGCustomLinkedList Stack) {
            // Clones each node of Stack, Head first, with NewNode and Assign, and chains the
            // copies in front of this stack's old Head, keeping their order. With this stack [X,
            // Y] and Stack [A, B] the result is [A', B', X, Y]. Links are set directly instead of
            // through Insert, so Count is kept by incrementing FCount per copy.
            TSQNode Node;
            TSQNode AStack = Stack.Head;
            TSQNode tmpHead;
            TSQNode tmpTail;
            TSQNode tmpNext;

            tmpTail = null;
            Node = null;
            // tmpNext holds the old Head. Each copy points at it, and the link is overwritten when
            // the next copy follows, so only the last copy keeps it.
            tmpNext = Head;
            if (AStack != null)
                do {
                    Node = NewNode();
                    Node.Assign(AStack);
                    tmpHead = Node;
                    // The first copy replaces Head; each later copy hangs on the previous copy's
                    // Next.
                    if (tmpTail == null) 
                        Head = tmpHead;
                    else 
                        tmpTail.Next = tmpHead;

                    Node.Next = tmpNext;
                    tmpTail = Node;
                    FCount = FCount + 1;
                    AStack = AStack.Next;
                } while (AStack != null);

            // Tail moves only when this stack was empty, to the last copy; when both stacks are
            // empty Tail is set to the null it already held.
            if (tmpNext == null)
                Tail = Node;

            // Change is signalled once after the whole copy, even when Stack had no nodes.
            Change();
        }

        /// <summary>
        /// Another TGStack replaces this stack's content by Clear then AddStack inside one update
        /// bracket, keeping the source order; any other source falls back to the inherited Assign.
        /// </summary>
        public override void Assign(MarshalByRefObject Source) {
            if (Source is TGStack) {
                BeginUpdate();
                try {
                    Clear();
                    AddStack(Source as TGCustomLinkedList);
                }
                finally {
                    EndUpdate();
                }
            }
            else base.Assign(Source);
        }

        /// <summary>
        /// Runs the GLists class constructor before this type is used.
        /// </summary>
        static TGStack() => RuntimeHelpers.RunClassConstructor(typeof(GLists).TypeHandle);

        public TGStack() {
        }

        #region Class type
        /// <summary>
        /// Class-type object for TGStack, whose parent reference is the TGQueue class object's
        /// Instance.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class __TGStack : TGQueue.__TGQueue {
            public static new __TGStack Instance;

            public __TGStack() {
                FInstanceTypeHandle = typeof(TGStack).TypeHandle;
                FClassParent = TGQueue.__TGQueue.Instance;
            }

            static __TGStack() {
                Instance = new __TGStack();
                RuntimeHelpers.RunClassConstructor(typeof(TGStack).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307() => new TGStack();
        }
        #endregion
    }

    /// <summary>
    /// Class TGStringQueue
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public class TGStringQueue : TGQueue {

        #region Field accessor methods
        /// <summary>
        /// Casts the base Next value to a string node; a node of another type raises
        /// InvalidCastException.
        /// </summary>
        internal TSQStringNode GetNext() => (TSQStringNode)base.Next;

        /// <summary>
        /// Getter behind TopString: like GetTop it raises EListError on an empty queue, but it
        /// returns Head's Value string instead of its Item.
        /// </summary>
        internal string GetTopString() {
            if (Count == 0)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(GLists), "SolriRio.Common.GLists:SListEmpty"));

            return (Head as TSQStringNode).Value;
        }

        /// <summary>
        /// Goes through the virtual GetNode, so Index is range-checked there.
        /// </summary>
        internal TSQStringNode GetStringNode(int Index) => (TSQStringNode)GetNode(Index);

        /// <summary>
        /// Each call looks the node up again through the indexer, so a loop over get_Strings
        /// repeats that lookup once per index.
        /// </summary>
        internal string GetStrings(int Index) => this[Index].Value;

        /// <summary>
        /// Filer read handler for the Strings property. It clears the queue and then, until the
        /// end-of-list marker, inserts one node per string before null, so the strings are added in
        /// stream order. Clear and the inserts share one update bracket, closed even if reading
        /// fails; ReadListEnd is reached only when reading succeeds.
        /// </summary>
        internal void ReadData(TReader Reader) {
            Reader.ReadListBegin();
            BeginUpdate();
            try {
                Clear();
                while (!Reader.EndOfList()) 
                    (Insert(NewNode(), null) as TSQStringNode).Value = Reader.ReadString();
            }
            finally {
                EndUpdate();
            }
            Reader.ReadListEnd();
        }

        internal void SetStringNode(int Index, TSQStringNode Value) => SetNode(Index, Value);

        /// <summary>
        /// Overwrites the Value of the node already at Index; the node itself and its Item stay.
        /// </summary>
        internal void SetStrings(int Index, string Value) => this[Index].Value = Value;

        /// <summary>
        /// Filer write handler: writes the string at each index from 0 to Count - 1 between list
        /// markers, the order ReadData reads back.
        /// </summary>
        internal void WriteData(TWriter Writer) {
            Writer.WriteListBegin();
            for (int i = 0, _end = Count; i < _end; ++i) 
                Writer.WriteString(get_Strings(i));

            Writer.WriteListEnd();
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Copying into a TStrings clears it and then adds one entry per node from Head to the end,
        /// with the node's Value as the text and its Item as the attached object; other
        /// destinations go to the inherited AssignTo.
        /// </summary>
        protected internal override void AssignTo(MarshalByRefObject Dest) {
            if (Dest is TStrings)
            {
                TSQNode node;

                TStrings Stringlist = Dest as TStrings;
                Stringlist.Clear();
                node = Head;

                if (node != null) do {
                        Stringlist.AddObject((node as TSQStringNode).Value, node.Item);
                        node = node.Next;
                    } while (node != null);
            }
            else base.AssignTo(Dest);
        }

        /// <summary>
        /// Registers Strings as a filer property handled by ReadData and WriteData; the final true
        /// is DefineProperty's has-data flag, so the strings are offered for writing every time.
        /// </summary>
        protected internal override void DefineProperties(TFiler Filer) => Filer.DefineProperty("Strings", ReadData, WriteData, true);
        #endregion

        #region Public methods
        /// <summary>
        /// Node-typed indexer published under the name Node; reads go through GetNode and writes
        /// through SetNode, so an invalid index raises EListError either way.
        /// </summary>
        [IndexerName("Node")]
        protected internal TSQStringNode this[int Index] { get=> GetStringNode(Index); set=> SetStringNode(Index, value); }

        /// <summary>
        /// Search for a string starting at the top of the queue
        /// </summary>
        public TSQStringNode FindString(string Value) {
            // Compares with SysUtils.CompareText, which ignores case, and returns the first
            // matching node, or null when nothing matches or the queue is empty.
            TSQStringNode node = Head as TSQStringNode;
            while (node != null && SysUtils.CompareText(node.Value, Value) != 0) 
                node = node.Next as TSQStringNode;

            return node;
        }

        /// <summary>
        /// starting at the top of the queue
        /// </summary>
        public int IndexOfString(string Value) {
            // Resets the cursor, steps with Next and, on the first case-insensitive match, returns
            // LastAccessedIndex as it stands after that step; with no match the result stays -1.
            // The cursor is left wherever the search stopped.
            int result = -1;
            Reset();
            while (!EndOfList) 
                if (SysUtils.CompareText(Next.Value, Value) == 0) {
                    result = LastAccessedIndex;
                    break;
                }

            return result;
        }

        /// <summary>
        /// Every inserted node must be a TSQStringNode; another node type raises
        /// InvalidCastException before the base Insert runs.
        /// </summary>
        public override TSQNode Insert(TSQNode ANode, TSQNode BeforeNode) => base.Insert((TSQStringNode)ANode, BeforeNode);

        /// <summary>
        /// Queues are equal when their counts match and the string at every index compares as zero;
        /// Item objects are not compared. Differing counts return false without reading any
        /// strings, and the loop stops at the first index whose comparison is non-zero.
        /// </summary>
        public bool Equals(TGStringQueue StringQueue) {
            bool result = false;
            if (Count == StringQueue.Count) {
                result = true;
                for (int i = 0, _end = Count; i < _end; ++i) 
                    if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(get_Strings(i), StringQueue.get_Strings(i)) != 0) {
                        result = false;
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// Create a new TSQStringNode instance with Value and insert it at the
        /// top of the stack.
        /// </summary>
        public TSQStringNode PushString(string Value) {
            // Value is set before AddNode, so the node is complete when it is linked.
            TSQStringNode result = NewNode() as TSQStringNode;
            result.Value = Value;
            AddNode(result);
            return result;
        }

        /// <summary>
        /// Like PushString, but AnObject is also attached as the node's Item before linking.
        /// </summary>
        public TSQStringNode PushItem(string Value, object AnObject) {
            TSQStringNode result = NewNode() as TSQStringNode;
            result.Item = AnObject;
            result.Value = Value;
            AddNode(result);
            return result;
        }

        /// <summary>
        /// Pops through PopItem with a throwaway object, so the removed node's Item is dropped and
        /// only its string is returned.
        /// </summary>
        public virtual string PopString() {
            object obj = null;
            return PopItem(ref obj);
        }

        /// <summary>
        /// TopString is read first, so an empty queue raises EListError before anything changes;
        /// Pop then removes Head and its Item is returned through AnObject.
        /// </summary>
        public string PopItem(ref object AnObject) {
            string result = TopString;
            AnObject = Pop();
            return result;
        }

        /// <summary>
        /// New nodes are TSQStringNode, matching the casts in Insert and the string accessors.
        /// </summary>
        public override TSQNode NewNode() => new TSQStringNode();

        #region Public properties
        [BrowsableAttribute(false)]
        public TSQStringNode Next => GetNext();

        [BrowsableAttribute(false)]
        public string TopString => GetTopString();

        /// <summary>
        /// get_Strings and set_Strings form the indexed Strings accessor pair that WriteData and
        /// Equals read through.
        /// </summary>
        [SpecialName]
        public string get_Strings(int Index) => GetStrings(Index);

        [SpecialName]
        public void set_Strings(int Index, string Value) => SetStrings(Index, Value);
        #endregion


        #endregion

        /// <summary>
        /// Runs the GLists class constructor before this type is used.
        /// </summary>
        static TGStringQueue() => RuntimeHelpers.RunClassConstructor(typeof(GLists).TypeHandle);

        public TGStringQueue() {
        }

        #region Class type
        /// <summary>
        /// Class-type object for TGStringQueue, whose parent reference is the TGQueue class
        /// object's Instance.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class __TGStringQueue : TGQueue.__TGQueue {
            public static new __TGStringQueue Instance;

            public __TGStringQueue() {
                FInstanceTypeHandle = typeof(TGStringQueue).TypeHandle;
                FClassParent = TGQueue.__TGQueue.Instance;
            }

            static __TGStringQueue() {
                Instance = new __TGStringQueue();
                RuntimeHelpers.RunClassConstructor(typeof(TGStringQueue).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307() => new TGStringQueue();
        }
        #endregion
    }


    /// <summary>
    /// Class TGStringStack
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public class TGStringStack : TGStringQueue {

        /// <summary>
        /// Add ANode to the top of the stack
        /// </summary>
        public override TSQNode AddNode(TSQNode ANode) => Insert(ANode, Head);
        /// <summary>
        /// Copy all Items from Stack into this Stack
        /// </summary>
        public virtual void AddStack(TGCustomLinkedList Stack) {
            // Same copy as TGStack.AddStack: the source nodes are cloned with NewNode and Assign
            // and chained, in their own order, in front of the old Head, so [X, Y] plus [A, B]
            // becomes [A', B', X, Y]. FCount grows by one per copy and Tail moves only if this
            // stack was empty.
            TSQNode Node;
            TSQNode AStack = Stack.Head;
            TSQNode tmpHead;
            TSQNode tmpTail;
            TSQNode tmpNext;

            tmpTail = null;
            Node = null;
            tmpNext = Head;
            if (AStack != null) do {
                    Node = NewNode();
                    Node.Assign(AStack);
                    tmpHead = Node;
                    if (tmpTail == null ) 
                        Head = tmpHead;
                    else 
                        tmpTail.Next = tmpHead;

                    Node.Next = tmpNext;
                    tmpTail = Node;
                    FCount = FCount + 1;
                    AStack = AStack.Next;
                } while (AStack != null);

            if (tmpNext == null) 
                Tail = Node;

            Change();
        }
        /// <summary>
        /// Only a TGStringStack source is copied through Clear plus AddStack; a plain TGStringQueue
        /// or any other source goes to the inherited Assign.
        /// </summary>
        public override void Assign(MarshalByRefObject Source) {
            if (Source is TGStringStack) {
                BeginUpdate();
                try {
                    Clear();
                    AddStack(Source as TGCustomLinkedList);
                }
                finally {
                    EndUpdate();
                }
            }
            else base.Assign(Source);
        }

        /// <summary>
        /// Runs the GLists class constructor before this type is used.
        /// </summary>
        static TGStringStack() => RuntimeHelpers.RunClassConstructor(typeof(GLists).TypeHandle);

        public TGStringStack() {
        }

        #region Class type
        /// <summary>
        /// Class-type object for TGStringStack, whose parent reference is the TGStringQueue class
        /// object's Instance.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class __TGStringStack : TGStringQueue.__TGStringQueue {
            public static new __TGStringStack Instance;

            public __TGStringStack() {
                FInstanceTypeHandle = typeof(TGStringStack).TypeHandle;
                FClassParent = TGStringQueue.__TGStringQueue.Instance;
            }

            static __TGStringStack() {
                Instance = new __TGStringStack();
                RuntimeHelpers.RunClassConstructor(typeof(TGStringStack).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307() => new TGStringStack();
        }
        #endregion
    }


    /// <summary>
    /// Class TGPriorityStringQueue
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public class TGPriorityStringQueue : TGStringQueue {

        #region Field accessor methods
        /// <summary>
        /// Casts the base Next value to the priority node type; another node type raises
        /// InvalidCastException.
        /// </summary>
        internal TSQPriorityStringNode GetNext() => (TSQPriorityStringNode)base.Next;

        /// <summary>
        /// Reads through the typed indexer, so Index is range-checked before Priority is read.
        /// </summary>
        internal int GetPriority(int Index) => this[Index].Priority;

        /// <summary>
        /// Takes the node from the string-queue indexer and casts it to the priority node type.
        /// </summary>
        internal TSQPriorityStringNode GetPriorityNode(int Index) => (TSQPriorityStringNode)base[Index];

        internal void SetPriorityNode(int Index, TSQPriorityStringNode Value) => base[Index] = Value;
        #endregion

        #region Protected indexer
        [IndexerName("Node")]
        protected internal TSQPriorityStringNode this[int Index] { get=> GetPriorityNode(Index); set=> SetPriorityNode(Index, value); }
        #endregion

        #region Public methods
        /// <summary>
        /// Clones each node of LinkedList from Head onward with NewNode and Assign, copying
        /// Priority only when the source node is a TSQPriorityStringNode; other nodes keep the
        /// priority 0 that NewNode gives. Every clone goes through AddNode, and all of it runs
        /// inside one update bracket.
        /// </summary>
        public override void AddLinkedList(TGCustomLinkedList LinkedList) {
            BeginUpdate();
            try {
                TSQNode node = LinkedList.Head;
                if (node != null) do {
                        TSQNode Cloned = NewNode();
                        Cloned.Assign(node);
                        if (node is TSQPriorityStringNode) 
                            (Cloned as TSQPriorityStringNode).SetPriority((node as TSQPriorityStringNode).Priority);
                        AddNode(Cloned);
                        node = node.Next;
                    } while (node != null);
            }
            finally {
                EndUpdate();
            }
        }

        /// <summary>
        /// Priority is changed by replacement: a copy of ANode carrying NewPriority is inserted at
        /// its sorted place and then ANode is deleted. Callers must continue with the returned
        /// node, because ANode is no longer in the queue.
        /// </summary>
        public virtual TSQPriorityStringNode ChangePriority(TSQPriorityStringNode ANode, int NewPriority) {
            TSQPriorityStringNode result = (TSQPriorityStringNode)NewNode();
            result.Assign(ANode);
            result.SetPriority(NewPriority);
            Insert(result, null);
            Delete(ANode);
            return result;
        }

        /// <summary>
        /// Keeps the queue in ascending Priority and ignores BeforeNode. The cursor walks from the
        /// start, remembering the last node whose Priority is not greater than the new one, and the
        /// new node is linked after it, so equal priorities stay in arrival order. Priorities [1,
        /// 3, 3, 5] plus a new 3 give node = second 3 and tmp = 5, so the result is [1, 3, 3, 3new,
        /// 5].
        /// </summary>
        public override TSQNode Insert(TSQNode ANode, TSQNode BeforeNode) {
            int APriority = ((TSQPriorityStringNode)ANode).Priority;
            Reset();
            TSQPriorityStringNode node = null;
            TSQPriorityStringNode tmp = null;
            while (!EndOfList) {
                tmp = Next;
                if (tmp.Priority > APriority) {
                    break;
                }
                node = tmp;
                // tmp is cleared after each node passed, so when the walk finds no greater
                // priority it ends null and the new node becomes Tail below.
                tmp = null;
            }
            ANode.Next = tmp;
            // With no smaller-or-equal node, because the queue is empty or every priority is
            // greater, the new node becomes Head.
            if (node != null) {
                node.Next = ANode;
            }
            else
                Head = ANode;
            if (tmp == null)
                Tail = ANode;
            // Count and the change notice are updated here directly, because the base Insert is
            // never called.
            FCount = FCount + 1;
            Change();
            TSQNode result = ANode;
            return result;
        }

        /// <summary>
        /// New nodes start at priority 0.
        /// </summary>
        public override TSQNode NewNode() => new TSQPriorityStringNode(0);

        /// <summary>
        /// Priority is set before AddNode, so it is already in place when the node is linked.
        /// </summary>
        public virtual TSQPriorityStringNode PushP(object Value, int APriority) {
            TSQPriorityStringNode result = NewNode() as TSQPriorityStringNode;
            result.Item = Value;
            result.SetPriority(APriority);
            AddNode(result);
            return result;
        }

        /// <summary>
        /// Sets the string, the attached object and the priority before linking the node through
        /// AddNode.
        /// </summary>
        public virtual TSQPriorityStringNode PushItemP(string Value, object AnObject, int APriority) {
            TSQPriorityStringNode result = NewNode() as TSQPriorityStringNode;
            result.Item = AnObject;
            result.Value = Value;
            result.SetPriority(APriority);
            AddNode(result);
            return result;
        }

        /// <summary>
        /// Public read of the priority at Index through the range-checked indexer.
        /// </summary>
        [SpecialName]
        public int get_Priority(int Index) => GetPriority(Index);
        #endregion

        #region Public properties
        [BrowsableAttribute(false)]
        public TSQPriorityStringNode Next => GetNext();
        #endregion

        /// <summary>
        /// Runs the GLists class constructor before this type is used.
        /// </summary>
        static TGPriorityStringQueue() => RuntimeHelpers.RunClassConstructor(typeof(GLists).TypeHandle);

        public TGPriorityStringQueue() {
        }

        #region Class type
        /// <summary>
        /// Class-type object for TGPriorityStringQueue, whose parent reference is the TGStringQueue
        /// class object's Instance.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class __TGPriorityStringQueue : TGStringQueue.__TGStringQueue {
            public static new __TGPriorityStringQueue Instance;

            public __TGPriorityStringQueue() {
                FInstanceTypeHandle = typeof(TGPriorityStringQueue).TypeHandle;
                FClassParent = TGStringQueue.__TGStringQueue.Instance;
            }

            static __TGPriorityStringQueue() {
                Instance = new __TGPriorityStringQueue();
                RuntimeHelpers.RunClassConstructor(typeof(TGPriorityStringQueue).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307() => new TGPriorityStringQueue();
        }
        #endregion
    }

    /// <summary>
    /// Class TGPriorityQueue
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public class TGPriorityQueue : TGQueue {

        #region Field accessor methods
        /// <summary>
        /// Casts the base Next value to TSQPriorityNode; another node type raises
        /// InvalidCastException.
        /// </summary>
        internal TSQPriorityNode GetNext() => (TSQPriorityNode)base.Next;

        /// <summary>
        /// Reads through the typed indexer, so Index is range-checked before Priority is read.
        /// </summary>
        internal int GetPriority(int Index) => this[Index].Priority;

        internal TSQPriorityNode GetPriorityNode(int Index) => (TSQPriorityNode)base.get_Node(Index);

        internal void SetPriorityNode(int Index, TSQPriorityNode Value) => base.set_Node(Index, Value);
        #endregion

        #region Protected indexer
        [IndexerName("Node")]
        protected internal TSQPriorityNode this[int Index] { get=> GetPriorityNode(Index); set=> SetPriorityNode(Index, value); }
        #endregion
        #region Public methods

        /// <summary>
        /// Clones each node of LinkedList with NewNode and Assign, copying Priority only from
        /// TSQPriorityNode sources; other clones keep priority 0. Each clone goes through AddNode
        /// inside one update bracket.
        /// </summary>
        public override void AddLinkedList(TGCustomLinkedList LinkedList) {
            BeginUpdate();
            try {
                TSQNode node = LinkedList.Head;
                if (node != null) do {
                        TSQNode Cloned = NewNode();
                        Cloned.Assign(node);
                        if (node is TSQPriorityNode) 
                            (Cloned as TSQPriorityNode).SetPriority((node as TSQPriorityNode).Priority);
                        AddNode(Cloned);
                        node = node.Next;
                    } while (node != null);
            }
            finally {
                EndUpdate();
            }
        }

        /// <summary>
        /// Replacement as in the string version: a copy carrying NewPriority is inserted in order,
        /// then ANode is deleted, so only the returned node remains valid.
        /// </summary>
        public virtual TSQPriorityNode ChangePriority(TSQPriorityNode ANode, int NewPriority) {
            TSQPriorityNode result = (TSQPriorityNode)NewNode();
            result.Assign(ANode);
            result.SetPriority(NewPriority);
            Insert(result, null);
            Delete(ANode);
            return result;
        }

        /// <summary>
        /// Looks the node up through the range-checked indexer, then replaces it as above.
        /// </summary>
        public TSQPriorityNode ChangePriority(int Index, int NewPriority) => ChangePriority(this[Index], NewPriority);

        /// <summary>
        /// Keeps ascending Priority order and ignores BeforeNode, with shortcuts for both ends.
        /// With equal priorities, a node equal to Head's goes in front of Head, one equal to Tail's
        /// goes after Tail, and in between it goes in front of the first node with equal or greater
        /// priority.
        /// </summary>
        public override TSQNode Insert(TSQNode ANode, TSQNode BeforeNode) {
            TSQNode result;
            TSQPriorityNode node;
            int APriority = ((TSQPriorityNode)ANode).Priority;
            Reset();
            // Empty queue: the node becomes both Head and Tail.
            if (Head == null) {
                Head = ANode;
                Tail = ANode;
            } else if ((Head as TSQPriorityNode).Priority >= APriority) {
                ANode.Next = Head;
                Head = ANode;
            } else if ((Tail as TSQPriorityNode).Priority <= APriority) {
                Tail.Next = ANode;
                Tail = ANode;
            } else {
                // Here Head's priority is lower and Tail's higher, so the walk always passes Head
                // and breaks before the end, with n one node behind. For [1, 3, 5] and a new 3: n
                // = 1, node = 3 breaks, giving [1, 3new, 3, 5].
                TSQPriorityNode n = null;
                node = null;
                while (!EndOfList) {
                    n = node;
                    node = Next;
                    if (node.Priority >= APriority) {
                        break;
                    }
                }
                ANode.Next = node;
                // n cannot be null at this point, because Head's priority is below the new one and
                // the walk moves past Head before it breaks.
                if (n != null) {
                    n.Next = ANode;
                }
            }

            result = ANode;
            // Count and the change notice are updated here directly, since the base Insert is not
            // called.
            FCount = FCount + 1;
            Change();
            return result;
        }

        /// <summary>
        /// New nodes start at priority 0.
        /// </summary>
        public override TSQNode NewNode() => new TSQPriorityNode(0);

        /// <summary>
        /// Priority is set before AddNode, so it is already in place when the node is linked.
        /// </summary>
        public virtual TSQPriorityNode PushP(object Value, int APriority) {
            TSQPriorityNode result = NewNode() as TSQPriorityNode;
            result.Item = Value;
            result.SetPriority(APriority);
            AddNode(result);
            return result;
        }

        [SpecialName]
        public int get_Priority(int Index) => GetPriority(Index);
        #endregion

        #region Public properties
        [BrowsableAttribute(false)]
        public TSQPriorityNode Next => GetNext();
        #endregion

        /// <summary>
        /// Runs the GLists class constructor before this type is used.
        /// </summary>
        static TGPriorityQueue() => RuntimeHelpers.RunClassConstructor(typeof(GLists).TypeHandle);

        public TGPriorityQueue() {
        }

        #region Class type
        /// <summary>
        /// Class-type object for TGPriorityQueue, whose parent reference is the TGQueue class
        /// object's Instance.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class __TGPriorityQueue : TGQueue.__TGQueue {
            public static new __TGPriorityQueue Instance;

            public __TGPriorityQueue() {
                FInstanceTypeHandle = typeof(TGPriorityQueue).TypeHandle;
                FClassParent = TGQueue.__TGQueue.Instance;
            }

            static __TGPriorityQueue() {
                Instance = new __TGPriorityQueue();
                RuntimeHelpers.RunClassConstructor(typeof(TGPriorityQueue).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307() => new TGPriorityQueue();
        }
        #endregion
    }

    /// <summary>
    /// Class TSFCList
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.Structures")]
    public class TSFCList : TStringList, IDisposable {

        #region Class type
        /// <summary>
        /// Class-type object for TSFCList, registering its type handle and a parent reference taken
        /// from the TStringList class object.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class __TSFCList : TStringList.__nc06299aa81f37dc9f40982cd {
            public static __TSFCList Instance;

            public __TSFCList() {
                FInstanceTypeHandle = typeof(TSFCList).TypeHandle;
                FClassParent = TStringList.__nc06299aa81f37dc9f40982cd.__nb235c1e93c71e7796b98d39c;
            }

            static __TSFCList() {
                Instance = new __TSFCList();
                RuntimeHelpers.RunClassConstructor(typeof(TSFCList).TypeHandle);
            }

            /// <summary>
            /// Creates a TSFCList with its parameterless constructor. This overrides the parent
            /// factory, so calls made through the parent class reference reach it.
            /// </summary>
            public override object __n44d8890f883820620ec58307() => new TSFCList();
        }
        #endregion

    }
    /// <summary>
    /// Class TSFCFreeList
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.Structures")]
    public class TSFCFreeList : TSFCList {
        #region Class type
        [CLSCompliant(false), ComVisible(false)]
        public class __TSFCFreeList : TSFCList.__TSFCList {
            public static new __TSFCFreeList Instance;

            public __TSFCFreeList() {
                FInstanceTypeHandle = typeof(TSFCFreeList).TypeHandle;
                // The parent reference is the TSFCList class object's Instance, so this object
                // sits one level below it.
                FClassParent = TSFCList.__TSFCList.Instance;
            }

            static __TSFCFreeList() {
                Instance = new __TSFCFreeList();
                RuntimeHelpers.RunClassConstructor(typeof(TSFCFreeList).TypeHandle);
            }

            /// <summary>
            /// Factory returns a new TSFCFreeList through its parameterless constructor.
            /// </summary>
            public override object __n44d8890f883820620ec58307() => new TSFCFreeList();
        }
        #endregion
    }

    /// <summary>
    /// Class TGStringList
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.Structures")]
    public class TGStringList : TStrings, IDisposable {
        #region Class type
        /// <summary>
        /// Class-type object for TGStringList, with a parent reference taken from the TStrings
        /// class object.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class __TGStringList : TStrings.__ndff25befea2e956425b51f52 {
            public static __TGStringList Instance;

            public __TGStringList() {
                FInstanceTypeHandle = typeof(TGStringList).TypeHandle;
                FClassParent = TStrings.__ndff25befea2e956425b51f52.__nb235c1e93c71e7796b98d39c;
            }

            static __TGStringList() {
                Instance = new __TGStringList();
                RuntimeHelpers.RunClassConstructor(typeof(TGStringList).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307() => new TGStringList();
        }
        #endregion

    }
    /// <summary>
    /// Class TGCollectionItem
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.Structures")]
    public partial class TGCollectionItem : TCollectionItem {

        #region Class type
        /// <summary>
        /// Class-type object for TGCollectionItem, with a parent reference taken from the
        /// TCollectionItem class object.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class __TGCollectionItem : TCollectionItem.__n60825413b35711fca7359582 {
            public static __TGCollectionItem Instance;

            public __TGCollectionItem() {
                FInstanceTypeHandle = typeof(TGCollectionItem).TypeHandle;
                FClassParent = TCollectionItem.__n60825413b35711fca7359582.__nb235c1e93c71e7796b98d39c;
            }

            static __TGCollectionItem() {
                Instance = new __TGCollectionItem();
                RuntimeHelpers.RunClassConstructor(typeof(TGCollectionItem).TypeHandle);
            }

            /// <summary>
            /// The factory takes the owning collection and passes it to the TGCollectionItem
            /// constructor.
            /// </summary>
            public override object __n44d8890f883820620ec58307(TCollection Collection) => new TGCollectionItem(Collection);
        }
        #endregion

    }

    /// <summary>
    /// Class TMaxCountStrings
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.Structures")]
    public class TMaxCountStrings : TStringList {

        #region Class type
        /// <summary>
        /// Class-type object for TMaxCountStrings, with a parent reference taken from the
        /// TStringList class object.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class __TMaxCountStrings : TStringList.__nc06299aa81f37dc9f40982cd {
            public static __TMaxCountStrings Instance;

            public __TMaxCountStrings() {
                FInstanceTypeHandle = typeof(TMaxCountStrings).TypeHandle;
                FClassParent = TStringList.__nc06299aa81f37dc9f40982cd.__nb235c1e93c71e7796b98d39c;
            }

            static __TMaxCountStrings() {
                Instance = new __TMaxCountStrings();
                RuntimeHelpers.RunClassConstructor(typeof(TMaxCountStrings).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307() => new TMaxCountStrings();
        }
        #endregion

    }

    /// <summary>
    /// RecentFiles
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.Structures")]
    public class TRecentFiles : TMaxCountStrings {

        #region Class type
        /// <summary>
        /// Class-type object for TRecentFiles, whose parent reference is the TMaxCountStrings class
        /// object's Instance.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class __TRecentFiles : TMaxCountStrings.__TMaxCountStrings {
            public static new __TRecentFiles Instance;

            public __TRecentFiles() {
                FInstanceTypeHandle = typeof(TRecentFiles).TypeHandle;
                FClassParent = TMaxCountStrings.__TMaxCountStrings.Instance;
            }

            static __TRecentFiles() {
                Instance = new __TRecentFiles();
                RuntimeHelpers.RunClassConstructor(typeof(TRecentFiles).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307() => new TRecentFiles();
        }
        #endregion

    }

    /// <summary>
    /// Class TRSEncodedBits
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.RSEncodedBits")]
    public class TRSEncodedBits : TBits {
        #region Class type
        /// <summary>
        /// Class-type object for TRSEncodedBits, with a parent reference taken from the TBits class
        /// object.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class __TRSEncodedBits : TBits.__n0cfe58c8a56b3e25b4682129 {
            public static __TRSEncodedBits Instance;

            public __TRSEncodedBits() {
                FInstanceTypeHandle = typeof(TRSEncodedBits).TypeHandle;
                FClassParent = TBits.__n0cfe58c8a56b3e25b4682129.__nb235c1e93c71e7796b98d39c;
            }

            static __TRSEncodedBits() {
                Instance = new __TRSEncodedBits();
                RuntimeHelpers.RunClassConstructor(typeof(TRSEncodedBits).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307() => new TRSEncodedBits();
        }
        #endregion

    }

    /// <summary>
    /// Class TQOrderedList
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public abstract class TQOrderedList : TList {
        #region Class type
        [ComVisible(false), CLSCompliant(false)]
        public class __TQOrderedList : TList.__n0e4d4525bb9617f3d90c531d {
            public static __TQOrderedList Instance;

            public __TQOrderedList() {
                FInstanceTypeHandle = typeof(TQOrderedList).TypeHandle;
                FClassParent = TList.__n0e4d4525bb9617f3d90c531d.__nb235c1e93c71e7796b98d39c;
            }

            static __TQOrderedList() {
                Instance = new __TQOrderedList();
                RuntimeHelpers.RunClassConstructor(typeof(TQOrderedList).TypeHandle);
            }

            /// <summary>
            /// TQOrderedList is abstract, so its factory raises MemberAccessException instead of
            /// returning an instance.
            /// </summary>
            public override object __n44d8890f883820620ec58307() => throw new MemberAccessException("Cannot create an instance of the abstract class TQOrderedList.");
        }
        #endregion

    }

    /// <summary>
    /// Class TGCustomParser
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GParser")]
    public partial class TGCustomParser {
        #region Class type
        [ComVisible(false), CLSCompliant(false)]
        public class __TGCustomParser : Borland.Delphi.__na21253d601aa31a4612b438b {
            public static __TGCustomParser Instance;

            /// <summary>
            /// Only the type handle is recorded here; no parent class reference is assigned.
            /// </summary>
            public __TGCustomParser() => FInstanceTypeHandle = typeof(TGCustomParser).TypeHandle;

            static __TGCustomParser() {
                Instance = new __TGCustomParser();
                RuntimeHelpers.RunClassConstructor(typeof(TGCustomParser).TypeHandle);
            }

            /// <summary>
            /// The factory is declared virtual rather than as an override and passes its string
            /// argument to the TGCustomParser constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string AString) => new TGCustomParser(AString);
        }
        #endregion

    }
}
