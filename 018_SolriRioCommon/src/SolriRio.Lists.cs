/*
 * Provides linked-list containers built on the GLists string queue and queue types: a stack that
 * adds new nodes at the head, and two priority queues that keep their nodes sorted by ascending
 * Priority as they are inserted. In each priority queue, PushP and PushItemP take a fresh node
 * from NewNode and set its priority before passing it to AddNode. Insert picks the position by
 * walking the list from Head with Reset, Next and EndOfList. ChangePriority inserts a
 * re-prioritised copy and then deletes the original. AddLinkedList and Assign bracket their bulk
 * copies in BeginUpdate/EndUpdate, with EndUpdate in a finally block. Each class's static
 * constructor runs the Units.GLists class constructor first, and each nested Meta class records
 * the list's type handle and can create a new instance.
 */
namespace SolriRio.Common
{
    using Borland.Delphi;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("SolriRio.Common.GLists")]
    public class TGStringStack : TGStringQueue
    {
        /// <summary>
        /// Runs the Units.GLists class constructor so that unit-level setup is done before this
        /// type is used.
        /// </summary>
        static TGStringStack() => RuntimeHelpers.RunClassConstructor(typeof(Units.GLists).TypeHandle);

        /// <summary>
        /// Passing the current Head as the node to insert before puts every added node in front, so
        /// the newest item comes out first.
        /// </summary>
        public override TSQNode AddNode(TSQNode ANode) => Insert(ANode, Head);

        /// <summary>
        /// Copies each node of Stack, keeping its order, as one block in front of the existing
        /// nodes. For example, with this list [X] and Stack [A,B], the result is [A',B',X] and
        /// FCount rises by 2. Change is called once, at the end.
        /// </summary>
        public virtual void AddStack(TGCustomLinkedList Stack)
        {
            TSQNode left = Stack.Head;
            TSQNode oldHead = Head;

            // prior holds the last copy made, so the next copy is chained after it; the first copy
            // becomes the new Head.
            TSQNode prior = null;
            TSQNode node1 = null;
            if (left != null)
            {
                do
                {
                    node1 = NewNode();
                    node1.Assign(left);

                    if (prior == null)
                        Head = node1;
                    else
                        prior.Next = node1;
                    // Each copy points at the old head for now, so whichever copy ends up last
                    // already joins the block to the original nodes.
                    node1.Next = oldHead;

                    prior = node1;
                    FCount = checked(FCount + 1);
                    left = left.Next;
                }
                while (left != null);
            }
            // Tail moves only when the list started empty; otherwise the original tail stays last.
            if (oldHead == null)
                Tail = node1;
            Change();
        }

        /// <summary>
        /// Another TGStringStack is copied by clearing this list and adding its nodes in their
        /// stack order; any other source goes to the inherited Assign.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if ((object)Source is TGStringStack)
            {
                BeginUpdate();
                try
                {
                    Clear();
                    AddStack((object)Source as TGCustomLinkedList);
                }
                finally
                {
                    EndUpdate();
                }
            }
            else
                base.Assign(Source);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTGStringStack : ar
        {
            public MetaTGStringStack()
            {
                FInstanceTypeHandle = typeof(TGStringStack).TypeHandle;
                FClassParent = gy;
            }

            static MetaTGStringStack()
            {
                gz = new MetaTGStringStack();
                RuntimeHelpers.RunClassConstructor(typeof(TGStringStack).TypeHandle);
            }

            /// <summary>
            /// Returns a new, empty TGStringStack on every call.
            /// </summary>
            public override object __n44d8890f883820620ec58307() => new TGStringStack();
        }
    }

    [TUnitName("SolriRio.Common.GLists")]
    public class TGPriorityStringQueue : TGStringQueue
    {
        static TGPriorityStringQueue() => RuntimeHelpers.RunClassConstructor(typeof(Units.GLists).TypeHandle);

        /// <summary>
        /// The cast expects every node in the list to be a TSQPriorityStringNode, which NewNode
        /// ensures for the nodes this class creates.
        /// </summary>
        internal TSQPriorityStringNode GetNext() => (TSQPriorityStringNode)base.Next;

        internal int GetPriority(int Index) => this[Index].Priority;

        internal TSQPriorityStringNode GetPriorityNode(int Index) => (TSQPriorityStringNode)base[Index];

        internal void SetPriorityNode(int Index, TSQPriorityStringNode Value) => base[Index] = Value;

        [IndexerName("Node")]
        protected internal TSQPriorityStringNode this[int Index]
        {
            get => GetPriorityNode(Index);
            set => SetPriorityNode(Index, value);
        }

        /// <summary>
        /// Each source node is copied into a new node. Its priority is copied only when the source
        /// is a priority node; otherwise the copy keeps the 0 set by NewNode.
        /// </summary>
        public override void AddLinkedList(TGCustomLinkedList LinkedList)
        {
            BeginUpdate();
            try
            {
                // The source nodes are taken first, as AddNode puts the copies among them when the
                // source is this queue.
                var nodes = new System.Collections.Generic.List<TSQNode>();
                for (TSQNode n = LinkedList.Head; n != null; n = n.Next) nodes.Add(n);
                TSQNode node1 = LinkedList.Head;
                int index = 0;
                if (node1 != null)
                {
                    do
                    {
                        var node2 = NewNode();
                        node2.Assign(node1);

                        if ((object)node1 is TSQPriorityStringNode)
                            ((object)node2 as TSQPriorityStringNode).SetPriority(((object)node1 as TSQPriorityStringNode).Priority);

                        AddNode(node2);

                        // The walk follows the snapshot by position and stops once index reaches
                        // nodes.Count, so copies linked into the list are never visited.
                        node1 = ++index < nodes.Count ? nodes[index] : null;
                    }
                    while (node1 != null);
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Works on a copy: the copy gets NewPriority and is inserted, then ANode is deleted.
        /// Callers must keep the returned node from then on, since ANode is no longer in the list.
        /// </summary>
        public virtual TSQPriorityStringNode ChangePriority(TSQPriorityStringNode
                                                            ANode, int NewPriority)
        {
            TSQPriorityStringNode priorityStringNode1 = (TSQPriorityStringNode)NewNode();
            priorityStringNode1.Assign(ANode);
            priorityStringNode1.SetPriority(NewPriority);
            Insert(priorityStringNode1, null);
            Delete(ANode);
            return priorityStringNode1;
        }

        /// <summary>
        /// The position comes from ANode's Priority. A new node goes in front only when the head's
        /// priority is strictly greater, and goes after the tail when the tail's priority is less
        /// than or equal. In the middle, the scan stops at the first node with a greater priority.
        /// So ties go after existing equal priorities: inserting 3 into [1,3,3,5] gives
        /// [1,3,3,3new,5].
        /// </summary>
        public override TSQNode Insert(TSQNode ANode, TSQNode BeforeNode)
        {
            TSQPriorityStringNode priorityStringNode1;

            int Priority = ((TSQPriorityStringNode)ANode).Priority;
            // Rewinds the cursor that Next and EndOfList use in the middle-case scan.
            Reset();
            if (Head == null)
            {
                Head = ANode;
                Tail = ANode;
            }
            else if (((object)Head as TSQPriorityStringNode).Priority > Priority)
            {
                ANode.Next = Head;
                Head = ANode;
            }
            else if (((object)Tail as TSQPriorityStringNode).Priority <= Priority)
            {
                Tail.Next = ANode;
                Tail = ANode;
            }
            else
            {
                TSQPriorityStringNode priorityStringNode2 = null;
                priorityStringNode1 = null;
                while (!EndOfList)
                {
                    priorityStringNode2 = priorityStringNode1;
                    priorityStringNode1 = Next;
                    if (priorityStringNode1.Priority > Priority)
                        break;
                }

                ANode.Next = priorityStringNode1;
                if (priorityStringNode2 != null)
                {
                    priorityStringNode2.Next = ANode;
                }
            }
            // The count and the change notice are updated in every branch, after the node is
            // linked in.
            FCount = checked(FCount + 1);
            Change();

            TSQNode node1 = ANode;
            return node1;
        }

        /// <summary>
        /// Gives a node with priority 0. The casts in AddLinkedList, ChangePriority and PushP
        /// depend on this type.
        /// </summary>
        public override TSQNode NewNode() => new TSQPriorityStringNode(0);

        /// <summary>
        /// The priority is set before AddNode because placement reads it.
        /// </summary>
        public virtual TSQPriorityStringNode PushP(object Value, int APriority)
        {
            TSQPriorityStringNode priorityStringNode = NewNode() as TSQPriorityStringNode;
            priorityStringNode.Item = Value;
            priorityStringNode.SetPriority(APriority);
            AddNode(priorityStringNode);
            return priorityStringNode;
        }

        /// <summary>
        /// Returns the node so that the caller can pass it to ChangePriority later.
        /// </summary>
        public virtual TSQPriorityStringNode PushItemP([In] string Value,
                                                       object AnObject,
                                                       int APriority)
        {
            TSQPriorityStringNode priorityStringNode = NewNode() as TSQPriorityStringNode;
            // The node's Item is set from AnObject, and its Value from the string argument.
            priorityStringNode.Item = AnObject;
            priorityStringNode.Value = Value;
            priorityStringNode.SetPriority(APriority);
            AddNode(priorityStringNode);
            return priorityStringNode;
        }

        [SpecialName]
        public int get_Priority(int Index) => GetPriority(Index);

        [Browsable(false)]
        public TSQPriorityStringNode Next => GetNext();

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTGPriorityStringQueue : ar
        {
            public MetaTGPriorityStringQueue()
            {
                FInstanceTypeHandle = typeof(TGPriorityStringQueue).TypeHandle;
                FClassParent = gy;
            }

            static MetaTGPriorityStringQueue()
            {
                ha = new MetaTGPriorityStringQueue();
                RuntimeHelpers.RunClassConstructor(typeof(TGPriorityStringQueue).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
                => new TGPriorityStringQueue();
        }
    }

    [TUnitName("SolriRio.Common.GLists")]
    public class TGPriorityQueue : TGQueue
    {
        static TGPriorityQueue() => RuntimeHelpers.RunClassConstructor(typeof(Units.GLists).TypeHandle);

        internal TSQPriorityNode GetNext() => (TSQPriorityNode)base.Next;

        internal int GetPriority(int Index) => this[Index].Priority;

        /// <summary>
        /// Goes through the base accessors get_Node/set_Node and casts the result to the priority
        /// node type.
        /// </summary>
        internal TSQPriorityNode GetPriorityNode(int Index)
            => (TSQPriorityNode)base.get_Node(Index);

        internal void SetPriorityNode(int Index, TSQPriorityNode Value)
            => base.set_Node(Index, Value);

        [IndexerName("Node")]
        protected internal TSQPriorityNode this[int Index]
        {
            get => GetPriorityNode(Index);
            set => SetPriorityNode(Index, value);
        }

        /// <summary>
        /// Follows the same copy rules as the string priority queue: the priority is copied only
        /// from TSQPriorityNode sources, and the walk uses the snapshot.
        /// </summary>
        public override void AddLinkedList(TGCustomLinkedList LinkedList)
        {
            BeginUpdate();
            try
            {
                // The source nodes are taken first, as AddNode puts the copies among them when the
                // source is this queue.
                var nodes = new System.Collections.Generic.List<TSQNode>();
                for (TSQNode n = LinkedList.Head; n != null; n = n.Next) nodes.Add(n);
                TSQNode node1 = LinkedList.Head;
                int index = 0;
                if (node1 != null)
                {
                    do
                    {
                        var node2 = NewNode();
                        node2.Assign(node1);

                        if ((object)node1 is TSQPriorityNode)
                            ((object)node2 as TSQPriorityNode).SetPriority(((object)node1 as TSQPriorityNode).Priority);

                        AddNode(node2);
                        node1 = ++index < nodes.Count ? nodes[index] : null;
                    }
                    while (node1 != null);
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Inserts a copy that carries NewPriority, then deletes ANode. Only the returned node
        /// stays in the list.
        /// </summary>
        public virtual TSQPriorityNode ChangePriority(TSQPriorityNode ANode,
                                                      int NewPriority)
        {
            TSQPriorityNode priorityNode1 = (TSQPriorityNode)NewNode();
            priorityNode1.Assign(ANode);
            priorityNode1.SetPriority(NewPriority);
            Insert((TSQNode)priorityNode1, (TSQNode)null);
            Delete((TSQNode)ANode);
            return priorityNode1;
        }

        /// <summary>
        /// Finds the node by position, then changes its priority as the node overload does.
        /// </summary>
        public TSQPriorityNode ChangePriority(int Index, int NewPriority)
            => ChangePriority(this[Index], NewPriority);

        /// <summary>
        /// Uses &gt;= at the head and in the middle scan, so a new node goes before existing equal
        /// priorities. Inserting 3 into [1,3,5] gives [1,3new,3,5]. The tail check comes before the
        /// scan, though, so inserting 3 into [1,3] appends it: [1,3,3new].
        /// </summary>
        public override TSQNode Insert(TSQNode ANode, TSQNode BeforeNode)
        {
            int Priority = ((TSQPriorityNode)ANode).Priority;
            Reset();
            TSQNode node3;
            if (Head == null)
            {
                Head = ANode;
                Tail = ANode;
            }
            else if (((object)Head as TSQPriorityNode).Priority >= Priority)
            {
                ANode.Next = Head;
                Head = ANode;
            }
            else if (((object)Tail as TSQPriorityNode).Priority <= Priority)
            {
                Tail.Next = ANode;
                Tail = ANode;
            }
            else
            {
                TSQPriorityNode priorityNode1 = null;
                TSQPriorityNode priorityNode2 = null;
                while (!EndOfList)
                {
                    priorityNode1 = priorityNode2;
                    priorityNode2 = Next;
                    if (priorityNode2.Priority >= Priority)
                        break;
                }
                // The new node is linked in front of the first node whose priority is at least
                // Priority, and after the node visited just before it.
                ANode.Next = priorityNode2;
                if (priorityNode1 != null)
                {
                    priorityNode1.Next = ANode;
                }
            }
            node3 = ANode;
            FCount = checked(FCount + 1);
            Change();
            return node3;
        }

        /// <summary>
        /// Gives a TSQPriorityNode with priority 0; the casts in this class depend on it.
        /// </summary>
        public override TSQNode NewNode() => new TSQPriorityNode(0);

        /// <summary>
        /// The priority is set before AddNode, because placement in the sorted list depends on it.
        /// </summary>
        public virtual TSQPriorityNode PushP(object Value, int APriority)
        {
            TSQPriorityNode priorityNode = NewNode() as TSQPriorityNode;
            priorityNode.Item = Value;
            priorityNode.SetPriority(APriority);
            AddNode(priorityNode);
            return priorityNode;
        }

        [SpecialName]
        public int get_Priority(int Index)
            => GetPriority(Index);

        [Browsable(false)]
        public TSQPriorityNode Next => GetNext();

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTGPriorityQueue : ap
        {
            public MetaTGPriorityQueue()
            {
                FInstanceTypeHandle = typeof(TGPriorityQueue).TypeHandle;
                FClassParent = gw;
            }

            static MetaTGPriorityQueue()
            {
                hb = new MetaTGPriorityQueue();
                RuntimeHelpers.RunClassConstructor(typeof(TGPriorityQueue).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
                => new TGPriorityQueue();
        }
    }
}
