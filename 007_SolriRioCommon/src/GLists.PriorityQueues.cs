/*
 * Provides two queues kept in ascending priority order, one of string nodes and one of plain
 * priority nodes, plus descriptor classes for them and for TGQueue and TGStringQueue. Each queue
 * makes its own node type in NewNode, so the Push methods, AddLinkedList and ChangePriority all
 * handle priority nodes, while the typed indexer and Next cast the base results to that type.
 * Insert walks from the head and places a new node after every node of equal or lower priority, so
 * equal priorities keep arrival order. ChangePriority never edits a node in place: it inserts a
 * copy with the new priority, then deletes the old node.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Types;
using SolriRio.Common.Units;
using SolriRio.Common;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public partial class TGPriorityStringQueue : SolriRio.Common.TGStringQueue
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : TGStringQueue.MetaClass
        {
            /// <summary>
            /// Hides the inherited TGStringQueue.MetaClass.Instance, so each class in the chain
            /// keeps its own descriptor.
            /// </summary>
            public static MetaClass Instance;
            public MetaClass()
            {
                // The TGStringQueue.MetaClass constructor runs first and stores its own type's
                // handle and parent; this line and the next replace them with
                // TGPriorityStringQueue's values.
                FInstanceTypeHandle = typeof(TGPriorityStringQueue).TypeHandle;
                // Reading TGStringQueue.MetaClass.Instance makes its field initializer run first
                // if it has not, so the parent link is that built descriptor.
                FClassParent = TGStringQueue.MetaClass.Instance;
            }
            /// <summary>
            /// Creates the single descriptor instance in Instance, then forces the queue's own static
            /// constructor so the type is ready before anything uses the descriptor.
            /// </summary>
            static MetaClass()
            {
                Instance = new TGPriorityStringQueue.MetaClass();
                // RunClassConstructor has no further effect once the queue's static constructor
                // has run, so repeated descriptor setup cannot run it twice.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGPriorityStringQueue).TypeHandle);
            }
            /// <summary>
            /// Overrides the TGStringQueue factory, so the same call made through a reference typed
            /// as the parent descriptor, but holding this one, builds a TGPriorityStringQueue.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TGPriorityStringQueue();
            }
        }

        /// <summary>
        /// Forces the GLists unit's class constructor before this queue type is used; the MetaClass
        /// static constructor triggers this one in turn.
        /// </summary>
        static TGPriorityStringQueue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
        }

        public TGPriorityStringQueue()
        {
        }

        /// <summary>
        /// Casts the inherited Next to the priority string node; a null passes through, and any
        /// other node type throws InvalidCastException.
        /// </summary>
        internal new SolriRio.Common.TSQPriorityStringNode GetNext()
        {
            SolriRio.Common.TSQPriorityStringNode result = default(SolriRio.Common.TSQPriorityStringNode);
            result = (SolriRio.Common.TSQPriorityStringNode)base.Next;
            return result;
        }
        /// <summary>
        /// Reads through the typed indexer, so an index holding a node of another type throws on
        /// the cast in GetPriorityNode.
        /// </summary>
        internal int GetPriority(int Index)
        {
            int result = 0;
            result = this[Index].Priority;
            return result;
        }
        internal SolriRio.Common.TSQPriorityStringNode GetPriorityNode(int Index)
        {
            SolriRio.Common.TSQPriorityStringNode result = default(SolriRio.Common.TSQPriorityStringNode);
            result = (SolriRio.Common.TSQPriorityStringNode)base[Index];
            return result;
        }
        /// <summary>
        /// The parameter type limits this setter to priority string nodes; the value is handed to
        /// the base indexer.
        /// </summary>
        internal new void SetPriorityNode(int Index, SolriRio.Common.TSQPriorityStringNode Value)
        {
            base[Index] = Value;
        }
        /// <summary>
        /// Hides the inherited indexer with one typed to TSQPriorityStringNode; IndexerName keeps
        /// its metadata name as Node.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Node")]
        protected internal new SolriRio.Common.TSQPriorityStringNode this[int Index]
        {
            get
            {
                return GetPriorityNode(Index);
            }
            set
            {
                SetPriorityNode(Index, value);
            }
        }
        /// <summary>
        /// Copies every node of LinkedList into this queue inside one BeginUpdate and EndUpdate
        /// pair. The finally block still calls EndUpdate if a copy throws, or if a null LinkedList
        /// throws on LinkedList.Head.
        /// </summary>
        public override void AddLinkedList(SolriRio.Common.TGCustomLinkedList LinkedList)
        {
            this.BeginUpdate();
            try
            {
                SolriRio.Common.TSQNode node = default(SolriRio.Common.TSQNode);
                SolriRio.Common.TSQNode newNode = default(SolriRio.Common.TSQNode);
                // The source nodes are taken first, as AddNode puts the copies among them when the
                // source is this queue.
                var nodes = new System.Collections.Generic.List<SolriRio.Common.TSQNode>();
                for (node = LinkedList.Head; node != null; node = node.Next) nodes.Add(node);
                node = LinkedList.Head;
                int index = 0;
                // An empty source never enters the loop, so only BeginUpdate and EndUpdate run.
                if (node != null)
                {
                    do
                    {
                        newNode = this.NewNode();
                        newNode.Assign(node);
                        // Only a priority string source has a Priority to copy; any other source
                        // node keeps whatever priority the new node had after NewNode and Assign.
                        if (node is SolriRio.Common.TSQPriorityStringNode)
                        {
                            ((newNode as SolriRio.Common.TSQPriorityStringNode) as SolriRio.Common.TSQPriorityStringNode).SetPriority((node as SolriRio.Common.TSQPriorityStringNode as SolriRio.Common.TSQPriorityStringNode).Priority);
                        }
                        this.AddNode(newNode);
                        // Steps through the snapshot. With 3 source nodes, index becomes 1, 2,
                        // then 3; at 3 the test 3 < 3 fails, node is null, and the loop ends after
                        // three copies.
                        node = ++index < nodes.Count ? nodes[index] : null;
                    }
                    while (node != null);
                }
            }
            finally
            {
                this.EndUpdate();
            }
        }
        /// <summary>
        /// Returns a node other than ANode. A copy carrying NewPriority is inserted at its sorted
        /// place and ANode is then passed to Delete, so callers must keep the returned node.
        /// </summary>
        public virtual SolriRio.Common.TSQPriorityStringNode ChangePriority(SolriRio.Common.TSQPriorityStringNode ANode, int NewPriority)
        {
            SolriRio.Common.TSQPriorityStringNode result = default(SolriRio.Common.TSQPriorityStringNode);
            SolriRio.Common.TSQPriorityStringNode NewNode = default(SolriRio.Common.TSQPriorityStringNode);
            NewNode = (SolriRio.Common.TSQPriorityStringNode)this.NewNode();
            ((SolriRio.Common.TSQStringNode)NewNode).Assign((System.MarshalByRefObject)ANode);
            NewNode.SetPriority(NewPriority);
            // BeforeNode is null here because this class's Insert never reads it and places the
            // node by priority alone.
            this.Insert(NewNode, null);
            // On a tie the copy lands after ANode, so ChangePriority with the same priority moves
            // the node behind its equals. For example, 1,3(A),3,5 with NewPriority 3 ends as
            // 1,3,3(copy),5.
            this.Delete(ANode);
            result = NewNode;
            return result;
        }
        /// <summary>
        /// Places ANode in ascending priority order and returns it; BeforeNode is ignored. ANode
        /// must be a TSQPriorityStringNode, otherwise the as cast yields null and reading Priority
        /// throws NullReferenceException.
        /// </summary>
        public override SolriRio.Common.TSQNode Insert(SolriRio.Common.TSQNode ANode, SolriRio.Common.TSQNode BeforeNode)
        {
            SolriRio.Common.TSQNode result = default(SolriRio.Common.TSQNode);
            SolriRio.Common.TSQPriorityStringNode N = default(SolriRio.Common.TSQPriorityStringNode);
            SolriRio.Common.TSQPriorityStringNode P = default(SolriRio.Common.TSQPriorityStringNode);
            int Pt = 0;
            Pt = (ANode as SolriRio.Common.TSQPriorityStringNode).Priority;
            // Reset comes before the walk so that Next starts from the beginning of the queue.
            this.Reset();
            P = null;
            N = null;
            // Stops at the first node whose priority is strictly greater than Pt, so ANode follows
            // every equal priority. For example, 2,4,4,7 with Pt 4 stops at N=7, with P as the
            // second 4.
            while (!this.EndOfList)
            {
                N = this.Next;
                if (N.Priority > Pt)
                {
                    break;
                }
                P = N;
                // Clearing N after each passed node leaves N null when the walk ends without a
                // break, so ANode gets no successor and becomes Tail. For example, inserting 9
                // into 2,4,7 ends with P=7 and N=null.
                N = null;
            }
            ANode.Next = N;
            // P is still null when the first node already has a higher priority or the queue is
            // empty; ANode then becomes Head, and in the empty case also Tail through the N check.
            if (P != null)
            {
                P.Next = ANode;
            }
            else
                this.Head = ANode;
            if (N == null)
                this.Tail = ANode;
            // The count is kept by hand because the links above are set directly; Change is called
            // only once the node is fully linked and counted.
            this.FCount++;
            this.Change();
            result = ANode;
            return result;
        }
        /// <summary>
        /// Every node this queue makes is a TSQPriorityStringNode built with argument 0, which lets
        /// PushP, PushItemP and ChangePriority cast the result.
        /// </summary>
        public override SolriRio.Common.TSQNode NewNode()
        {
            SolriRio.Common.TSQNode result = default(SolriRio.Common.TSQNode);
            result = new SolriRio.Common.TSQPriorityStringNode(0);
            return result;
        }
        /// <summary>
        /// Stores Value as the node's Item, sets APriority before AddNode, and returns the node so
        /// it can later be passed to ChangePriority.
        /// </summary>
        public virtual SolriRio.Common.TSQPriorityStringNode PushP(System.Object Value, int APriority)
        {
            SolriRio.Common.TSQPriorityStringNode result = default(SolriRio.Common.TSQPriorityStringNode);
            SolriRio.Common.TSQPriorityStringNode Node = default(SolriRio.Common.TSQPriorityStringNode);
            Node = this.NewNode() as SolriRio.Common.TSQPriorityStringNode;
            Node.Item = Value;
            Node.SetPriority(APriority);
            this.AddNode(Node);
            result = Node;
            return result;
        }
        /// <summary>
        /// Same as PushP, but it also stores the string Value on the node alongside AnObject as
        /// Item.
        /// </summary>
        public virtual SolriRio.Common.TSQPriorityStringNode PushItemP([In]string Value, System.Object AnObject, int APriority)
        {
            SolriRio.Common.TSQPriorityStringNode result = default(SolriRio.Common.TSQPriorityStringNode);
            SolriRio.Common.TSQPriorityStringNode Node = default(SolriRio.Common.TSQPriorityStringNode);
            Node = this.NewNode() as SolriRio.Common.TSQPriorityStringNode;
            Node.Item = AnObject;
            Node.Value = Value;
            Node.SetPriority(APriority);
            this.AddNode(Node);
            result = Node;
            return result;
        }
        /// <summary>
        /// Public form of GetPriority, with the same cast rule for the node at Index.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public int get_Priority(int Index)
        {
            int result = 0;
            result = this.GetPriority(Index);
            return result;
        }
        /// <summary>
        /// Hides the inherited Next with GetNext's typed result; BrowsableAttribute(false) keeps it
        /// out of design-time property lists.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public new SolriRio.Common.TSQPriorityStringNode Next
        {
            get
            {
                SolriRio.Common.TSQPriorityStringNode result = default(SolriRio.Common.TSQPriorityStringNode);
                result = this.GetNext();
                return result;
            }
        }
    } // end of TGPriorityStringQueue

    public partial class TGQueue
    {
        [CLSCompliant(false), ComVisible(false)]
        public partial class MetaClass : TGCustomLinkedList.MetaTGCustomLinkedList
        {
            /// <summary>
            /// Built by a field initializer at or before the first read; the TGStringQueue and
            /// TGPriorityQueue descriptor constructors read it as their parent.
            /// </summary>
            internal static MetaClass Instance = new MetaClass();
            /// <summary>
            /// Derived descriptor constructors run this body first and then overwrite both fields
            /// with their own type's values.
            /// </summary>
            public MetaClass() { FInstanceTypeHandle = typeof(TGQueue).TypeHandle; FClassParent = TGCustomLinkedList.MetaTGCustomLinkedList.Instance; }
            public override object __n44d8890f883820620ec58307() { return new TGQueue(); }
        }
    }

    public partial class TGStringQueue
    {
        [CLSCompliant(false), ComVisible(false)]
        public partial class MetaClass : TGQueue.MetaClass
        {
            /// <summary>
            /// TGPriorityStringQueue's descriptor constructor reads this as its parent.
            /// </summary>
            internal static MetaClass Instance = new MetaClass();
            public MetaClass() { FInstanceTypeHandle = typeof(TGStringQueue).TypeHandle; FClassParent = TGQueue.MetaClass.Instance; }
            public override object __n44d8890f883820620ec58307() { return new TGStringQueue(); }
        }
    }

    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public partial class TGPriorityQueue : SolriRio.Common.TGQueue
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : TGQueue.MetaClass
        {
            /// <summary>
            /// Hides TGQueue.MetaClass.Instance; TGPriorityQueue's own descriptor is kept here,
            /// filled by the static constructor.
            /// </summary>
            public static MetaClass Instance;
            public MetaClass()
            {
                // The TGQueue.MetaClass constructor has already stored TGQueue's handle and
                // parent; this line and the next replace them.
                FInstanceTypeHandle = typeof(TGPriorityQueue).TypeHandle;
                FClassParent = TGQueue.MetaClass.Instance;
            }
            /// <summary>
            /// Creates the single descriptor in Instance, then forces the queue's static constructor to
            /// run.
            /// </summary>
            static MetaClass()
            {
                Instance = new TGPriorityQueue.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGPriorityQueue).TypeHandle);
            }
            /// <summary>
            /// Overrides TGQueue's factory, so the same call made through this descriptor builds a
            /// TGPriorityQueue.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TGPriorityQueue();
            }
        }

        /// <summary>
        /// Forces the GLists unit's class constructor before this queue is used, matching the
        /// string queue.
        /// </summary>
        static TGPriorityQueue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
        }

        public TGPriorityQueue()
        {
        }

        /// <summary>
        /// Casts the inherited Next to TSQPriorityNode; a null passes through, and any other node
        /// type throws InvalidCastException.
        /// </summary>
        internal new SolriRio.Common.TSQPriorityNode GetNext()
        {
            SolriRio.Common.TSQPriorityNode result = default(SolriRio.Common.TSQPriorityNode);
            result = (SolriRio.Common.TSQPriorityNode)base.Next;
            return result;
        }
        internal int GetPriority(int Index)
        {
            int result = 0;
            result = this[Index].Priority;
            return result;
        }
        /// <summary>
        /// Calls the base get_Node accessor directly and then casts, so an index holding another
        /// node type throws InvalidCastException.
        /// </summary>
        internal SolriRio.Common.TSQPriorityNode GetPriorityNode(int Index)
        {
            SolriRio.Common.TSQPriorityNode result = default(SolriRio.Common.TSQPriorityNode);
            result = (SolriRio.Common.TSQPriorityNode)base.get_Node(Index);
            return result;
        }
        internal new void SetPriorityNode(int Index, SolriRio.Common.TSQPriorityNode Value)
        {
            base.set_Node(Index, Value);
        }
        [System.Runtime.CompilerServices.IndexerName("Node")]
        protected internal new SolriRio.Common.TSQPriorityNode this[int Index]
        {
            get
            {
                return GetPriorityNode(Index);
            }
            set
            {
                SetPriorityNode(Index, value);
            }
        }
        /// <summary>
        /// Copies LinkedList into this queue inside one BeginUpdate and EndUpdate pair; the finally
        /// block still ends the update if a copy, or a null LinkedList, throws.
        /// </summary>
        public override void AddLinkedList(SolriRio.Common.TGCustomLinkedList LinkedList)
        {
            this.BeginUpdate();
            try
            {
                SolriRio.Common.TSQNode node = default(SolriRio.Common.TSQNode);
                SolriRio.Common.TSQNode newNode = default(SolriRio.Common.TSQNode);
                // The source nodes are taken first, as AddNode puts the copies among them when the
                // source is this queue.
                var nodes = new System.Collections.Generic.List<SolriRio.Common.TSQNode>();
                for (node = LinkedList.Head; node != null; node = node.Next) nodes.Add(node);
                node = LinkedList.Head;
                int index = 0;
                if (node != null)
                {
                    do
                    {
                        newNode = this.NewNode();
                        newNode.Assign(node);
                        // Source priority nodes keep their priority in the copy; other node types
                        // are copied through Assign alone.
                        if (node is SolriRio.Common.TSQPriorityNode)
                        {
                            ((newNode as SolriRio.Common.TSQPriorityNode) as SolriRio.Common.TSQPriorityNode).SetPriority((node as SolriRio.Common.TSQPriorityNode as SolriRio.Common.TSQPriorityNode).Priority);
                        }
                        this.AddNode(newNode);
                        // After the last snapshot entry, index equals nodes.Count and node becomes
                        // null, which ends the loop.
                        node = ++index < nodes.Count ? nodes[index] : null;
                    }
                    while (node != null);
                }
            }
            finally
            {
                this.EndUpdate();
            }
        }
        /// <summary>
        /// Links a copy carrying NewPriority first and passes ANode to Delete afterwards, so keep
        /// the returned node rather than ANode.
        /// </summary>
        public virtual SolriRio.Common.TSQPriorityNode ChangePriority(SolriRio.Common.TSQPriorityNode ANode, int NewPriority)
        {
            SolriRio.Common.TSQPriorityNode result = default(SolriRio.Common.TSQPriorityNode);
            SolriRio.Common.TSQPriorityNode NewNode = default(SolriRio.Common.TSQPriorityNode);
            NewNode = (SolriRio.Common.TSQPriorityNode)this.NewNode();
            NewNode.Assign(ANode);
            NewNode.SetPriority(NewPriority);
            // On a tie the copy goes after ANode. For example, 1,3(A),5 with NewPriority 3 becomes
            // 1,3(A),3(copy),5 before ANode is deleted.
            this.Insert(NewNode, null);
            this.Delete(ANode);
            result = NewNode;
            return result;
        }
        /// <summary>
        /// Looks the node up by Index and changes its priority; afterwards the same Index may hold
        /// a different node, because the copy moves to its sorted place.
        /// </summary>
        public SolriRio.Common.TSQPriorityNode ChangePriority(int Index, int NewPriority)
        {
            SolriRio.Common.TSQPriorityNode result = default(SolriRio.Common.TSQPriorityNode);
            result = this.ChangePriority(this[Index], NewPriority);
            return result;
        }
        /// <summary>
        /// Places ANode by priority and returns it; BeforeNode is never read. ANode must be a
        /// TSQPriorityNode, otherwise the as cast leaves null and reading Priority throws.
        /// </summary>
        public override SolriRio.Common.TSQNode Insert(SolriRio.Common.TSQNode ANode, SolriRio.Common.TSQNode BeforeNode)
        {
            SolriRio.Common.TSQNode result = default(SolriRio.Common.TSQNode);
            SolriRio.Common.TSQPriorityNode N = default(SolriRio.Common.TSQPriorityNode);
            SolriRio.Common.TSQPriorityNode P = default(SolriRio.Common.TSQPriorityNode);
            int Pt = 0;
            Pt = (ANode as SolriRio.Common.TSQPriorityNode).Priority;
            this.Reset();
            // An empty queue takes ANode as both Head and Tail.
            if (this.Head == null)
            {
                this.Head = ANode;
                this.Tail = ANode;
            }
            else if ((this.Head as SolriRio.Common.TSQPriorityNode).Priority > Pt)
            {
                // Only a priority strictly below the head's goes in front; a tie with the head
                // falls through, so the new node lands after existing equals.
                ANode.Next = this.Head;
                this.Head = ANode;
            }
            else if ((this.Tail as SolriRio.Common.TSQPriorityNode).Priority <= Pt)
            {
                // A priority at or above the tail's is appended without walking; for example, a
                // tail of 5 and Pt 5 adds the node after it.
                this.Tail.Next = ANode;
                this.Tail = ANode;
            }
            else
            {
                // In this branch Head.Priority <= Pt < Tail.Priority, so with the queue in order
                // the walk breaks at a node no later than Tail; N is never null and Tail needs no
                // change.
                P = null;
                N = null;
                // P trails N by one node, so when the loop stops P is the node just before the
                // first node whose priority is > Pt. Example: priorities 1,3,5 and insert 3 gives
                // N=5, P=3, so the list becomes 1,3,3(new),5.
                while (!this.EndOfList)
                {
                    P = N;
                    N = this.Next;
                    if (N.Priority > Pt)
                    {
                        break;
                    }
                }
                ANode.Next = N;
                if (P != null)
                {
                    P.Next = ANode;
                }
            }
            result = ANode;
            // Every branch above links the node directly, so the count and the Change call are
            // handled here once.
            this.FCount++;
            this.Change();
            return result;
        }
        /// <summary>
        /// Each node this queue makes is a TSQPriorityNode built with argument 0; ChangePriority
        /// and PushP cast NewNode's result to that type.
        /// </summary>
        public override SolriRio.Common.TSQNode NewNode()
        {
            SolriRio.Common.TSQNode result = default(SolriRio.Common.TSQNode);
            result = new SolriRio.Common.TSQPriorityNode(0);
            return result;
        }
        /// <summary>
        /// Stores Value as Item, sets APriority before AddNode, and returns the node for later
        /// ChangePriority calls.
        /// </summary>
        public virtual SolriRio.Common.TSQPriorityNode PushP(System.Object Value, int APriority)
        {
            SolriRio.Common.TSQPriorityNode result = default(SolriRio.Common.TSQPriorityNode);
            SolriRio.Common.TSQPriorityNode Node = default(SolriRio.Common.TSQPriorityNode);
            Node = this.NewNode() as SolriRio.Common.TSQPriorityNode;
            Node.Item = Value;
            Node.SetPriority(APriority);
            this.AddNode(Node);
            result = Node;
            return result;
        }
        /// <summary>
        /// Public form of GetPriority; the node at Index must be a TSQPriorityNode or the cast
        /// throws.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public int get_Priority(int Index)
        {
            int result = 0;
            result = this.GetPriority(Index);
            return result;
        }
        /// <summary>
        /// Hides the inherited Next with the TSQPriorityNode from GetNext and keeps it out of
        /// design-time property lists.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public new SolriRio.Common.TSQPriorityNode Next
        {
            get
            {
                SolriRio.Common.TSQPriorityNode result = default(SolriRio.Common.TSQPriorityNode);
                result = this.GetNext();
                return result;
            }
        }
    } // end of TGPriorityQueue
} // end of namespace SolriRio.Common
