/*
 * Implements a singly linked list of TSQNode cells, each holding one object in Item and a link in
 * Next, with head and tail pointers and a running count. One cursor, LastAccessedIndex paired with
 * LastAccessedNode, does two jobs. GetNode uses it to avoid walking from the head on forward index
 * lookups, and Reset, Next and EndOfList use it for manual iteration. Insert, Delete, SetNode and
 * Clear each end in Change, which drops the cached index to -1 and raises OnChange unless
 * BeginUpdate calls are still outstanding. Each class carries a nested metaclass singleton whose
 * Create builds a fresh instance and whose static methods answer class-level queries through
 * TObjectHelper.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common.Units;

namespace SolriRio.Common
{
    [TUnitName("SolriRio.Common.GLists")]
    public partial class TSQNode : System.MarshalByRefObject, IPersistent
    {
        /// <summary>
        /// The node's payload; the list only compares it, with object.Equals, in FindItem and
        /// IndexOfItem.
        /// </summary>
        internal object FItem;
        /// <summary>
        /// The following cell, or null for the last one.
        /// </summary>
        internal TSQNode FNext;
        static TSQNode()
        {
            // Runs the GLists unit's class constructor so the unit's initialisation has happened
            // before any node is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
        }

        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class MetaTSQNode : TClass
        {
            /// <summary>
            /// Singleton metaclass object, set by the static constructor; ClassName and the other
            /// static members below take it as Self.
            /// </summary>
            public static new MetaTSQNode Instance;
            public MetaTSQNode()
            {
                // Ties this metaclass to TSQNode so the TClass base answers for that type.
                FInstanceTypeHandle = typeof(TSQNode).TypeHandle;
            }

            static MetaTSQNode()
            {
                Instance = new TSQNode.MetaTSQNode();
                // Also runs TSQNode's static constructor, which in turn runs the unit's.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSQNode).TypeHandle);
            }

            /// <summary>
            /// Builds a new node through the metaclass, the class-reference way of creating
            /// instances.
            /// </summary>
            public virtual object Create()
            { return new TSQNode(); }
        }

        /// <summary>
        /// Copies only Item from another node and leaves Next alone, so a copy is not linked into
        /// the source's list; AddLinkedList depends on this. Any other source goes to the generic
        /// persistent assignment.
        /// </summary>
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            if (Source is TSQNode)
                Item = ((TSQNode)Source).Item;
            else
                TPersistentHelper.Assign(this, Source);
        }

        [System.ComponentModel.Browsable(true)]
        public object Item
        {
            get
            {
                return FItem;
            }
            set
            {
                FItem = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public TSQNode Next
        {
            get
            {
                return FNext;
            }
            set
            {
                FNext = value;
            }
        }

        /// <summary>
        /// The explicit IPersistent members forward to these virtual ones so subclasses can
        /// override them.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        { TPersistentHelper.AssignTo(this, Dest); }

        void IPersistent.AssignTo(System.MarshalByRefObject Dest)
        { this.AssignTo(Dest); }

        protected internal virtual void DefineProperties(TFiler Filer)
        { TPersistentHelper.DefineProperties(this, Filer); }

        void IPersistent.DefineProperties(TFiler Filer)
        { this.DefineProperties(Filer); }

        protected internal virtual System.MarshalByRefObject GetOwner()
        { return TPersistentHelper.GetOwner(this); }

        System.MarshalByRefObject IPersistent.GetOwner()
        { return this.GetOwner(); }

        public TSQNode() :
            base()
        {
            // Runs the shared persistent-object setup before the node is used.
            TPersistentHelper.Create(this);
        }

        public virtual string GetNamePath()
        { return TPersistentHelper.GetNamePath(this); }

        public virtual IDesignerNotify GetRootDesigner()
        { return TPersistentHelper.GetRootDesigner(this); }

        /// <summary>
        /// Releases the node through the shared object helper; the list calls this on every node it
        /// removes.
        /// </summary>
        public void Free()
        { TObjectHelper.Free(this); }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        { return TObjectHelper.ClassType(this); }

        /// <summary>
        /// Delphi-style class methods: each takes the metaclass instance as Self and forwards to
        /// TObjectHelper.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(TSQNode.MetaTSQNode Self)
        { return TObjectHelper.ClassName((TClass)Self); }

        [TMethod(4u)]
        public static bool ClassNameIs(TSQNode.MetaTSQNode Self, string Name)
        { return TObjectHelper.ClassNameIs((TClass)Self, Name); }

        [TMethod(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TSQNode.MetaTSQNode Self)
        { return TObjectHelper.ClassParent((TClass)Self); }

        [TMethod(4u)]
        public static System.Type ClassInfo(TSQNode.MetaTSQNode Self)
        { return TObjectHelper.ClassInfo((TClass)Self); }

        [TMethod(4u)]
        public static bool InheritsFrom(TSQNode.MetaTSQNode Self, TClass AClass)
        { return TObjectHelper.InheritsFrom((TClass)Self, AClass); }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TSQNode.MetaTSQNode Self, string AName)
        { return TObjectHelper.MethodAddress((TClass)Self, AName); }

        [TMethod(4u)]
        public static string MethodName(TSQNode.MetaTSQNode Self, System.Reflection.MemberInfo ACode)
        { return TObjectHelper.MethodName((TClass)Self, ACode); }

        public object FieldAddress(string AName)
        { return TObjectHelper.FieldAddress(this, AName); }

        public void Dispatch(ref object Message)
        { TObjectHelper.Dispatch(this, ref Message); }
    }

    [TUnitName("SolriRio.Common.GLists")]
    public partial class TGCustomLinkedList : System.MarshalByRefObject, System.IDisposable, IPersistent
    {
        /// <summary>
        /// Lets foreach walk the list through TGCustomLinkedListEnumerator.
        /// </summary>
        public TGCustomLinkedListEnumerator GetEnumerator()
        {
            return new TGCustomLinkedListEnumerator(this);
        }
        /// <summary>
        /// Set once Dispose has run, so a second Dispose does nothing.
        /// </summary>
        protected bool Disposed_;
        /// <summary>
        /// Node count, kept in step by Insert, Delete and Clear rather than recounted; SetNode
        /// replaces a node and leaves it unchanged.
        /// </summary>
        internal int FCount;
        internal TSQNode FHead;
        /// <summary>
        /// Index of LastAccessedNode, or -1 when no index is cached; Change sets it to -1 and Reset
        /// sets it to 0.
        /// </summary>
        internal int FLastAccessedIndex;
        /// <summary>
        /// Cursor node: the node at LastAccessedIndex for GetNode, and the next node to hand out
        /// for GetNext; null means iteration has passed the end.
        /// </summary>
        internal TSQNode FLastAccessedNode;
        /// <summary>
        /// A single handler rather than a multicast list; see the OnChange event.
        /// </summary>
        internal TNotifyEvent FOnChange;
        internal TSQNode FTail;
        /// <summary>
        /// Nesting depth of BeginUpdate calls; OnChange is held back while it is above zero.
        /// </summary>
        internal int FUpdateCount;
        static TGCustomLinkedList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
        }

        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class MetaTGCustomLinkedList : TClass
        {
            public static new MetaTGCustomLinkedList Instance;
            public MetaTGCustomLinkedList()
            {
                FInstanceTypeHandle = typeof(TGCustomLinkedList).TypeHandle;
            }

            static MetaTGCustomLinkedList()
            {
                Instance = new TGCustomLinkedList.MetaTGCustomLinkedList();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGCustomLinkedList).TypeHandle);
            }

            public virtual object Create()
            { return new TGCustomLinkedList(); }
        }

        internal bool IsEmpty()
        {
            return Count == 0;
        }

        internal object GetItem(int Index)
        {
            return GetNode(Index).Item;
        }

        /// <summary>
        /// The cursor becomes null when GetNext moves past the tail. A new list also reports true
        /// until Reset, because the cursor starts null.
        /// </summary>
        internal bool GetEndOfList()
        {
            return LastAccessedNode == null;
        }

        /// <summary>
        /// Returns the cursor node, then moves the cursor one step on and raises the index with it.
        /// Example: after Reset, the first call returns the head and leaves the index at 1. Throws
        /// SEndOfList once the cursor is null.
        /// </summary>
        internal TSQNode GetNext()
        {
            if (LastAccessedNode == null)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), "SolriRio.Common.GLists:SEndOfList"));
            TSQNode current = LastAccessedNode;
            ++FLastAccessedIndex;
            LastAccessedNode = LastAccessedNode.Next;
            return current;
        }

        internal void SetItem(int Index, object Value)
        {
            GetNode(Index).Item = Value;
        }

        /// <summary>
        /// The cached index is dropped even while updates are pending, so the next GetNode walks
        /// from the head.
        /// </summary>
        protected internal virtual void Change()
        {
            FLastAccessedIndex = -1;
            if (FUpdateCount <= 0 && FOnChange != null)
                FOnChange(this);
        }

        /// <summary>
        /// Finds the node at Index by walking links. The walk starts from the cached cursor when
        /// the cached index is at or before Index, otherwise from the head. Example: with the cache
        /// at 3, Index 5 walks two steps from the cached node, and Index 2 walks two steps from the
        /// head. The node found becomes the new cache. Throws SInvalidIndex outside 0..Count-1.
        /// </summary>
        protected internal virtual TSQNode GetNode(int Index)
        {
            if (Index < 0 || Index >= Count)
            {
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), "SolriRio.Common.GLists:SInvalidIndex"));
            }

            TSQNode node;
            if (LastAccessedIndex > -1 && LastAccessedIndex <= Index)
            {
                node = LastAccessedNode;
                int target = Index;
                // Index now holds the number of steps still to walk, while target keeps the
                // absolute position for the cache.
                Index -= LastAccessedIndex;
                LastAccessedIndex = target;
            }
            else
            {
                node = Head;
                LastAccessedIndex = Index;
            }
            while (Index > 0)
            {
                node = node.Next;
                --Index;
            }
            LastAccessedNode = node;
            return node;
        }

        /// <summary>
        /// Replaces the node at Index with Value. Value takes over the old node's Next, its slot
        /// after the predecessor, and the tail role if the old node was last. The old node is
        /// freed, and its Item is not carried over to Value.
        /// </summary>
        protected internal virtual void SetNode(int Index, TSQNode Value)
        {
            TSQNode oldNode = GetNode(Index);
            // Putting the same node back is a no-op; going on would free the node that was just
            // linked in.
            if (!object.Equals(Value, oldNode))
            {
                Value.Next = oldNode.Next;
                // Find walks again from the head and returns null when the old node is the head.
                TSQNode previous = Find(oldNode);
                if (previous == null)
                    Head = Value;
                else
                    previous.Next = Value;
                if (object.Equals(Tail, oldNode))
                    Tail = Value;
                oldNode.Free();
                Change();
            }
        }

        protected internal TSQNode Tail
        {
            get
            {
                return FTail;
            }
            set
            {
                FTail = value;
            }
        }

        protected internal TSQNode Head
        {
            get
            {
                return FHead;
            }
            set
            {
                FHead = value;
            }
        }

        protected internal object this[int Index]
        {
            get
            {
                return GetItem(Index);
            }
            set
            {
                SetItem(Index, value);
            }
        }

        protected internal int LastAccessedIndex
        {
            get
            {
                return FLastAccessedIndex;
            }
            set
            {
                FLastAccessedIndex = value;
            }
        }

        protected internal TSQNode LastAccessedNode
        {
            get
            {
                return FLastAccessedNode;
            }
            set
            {
                FLastAccessedNode = value;
            }
        }

        protected internal TSQNode get_Node(int Index)
        {
            return GetNode(Index);
        }

        protected internal void set_Node(int Index, TSQNode Value)
        {
            SetNode(Index, Value);
        }

        protected internal int UpdateCount
        {
            get
            {
                return FUpdateCount;
            }
            set
            {
                FUpdateCount = value;
            }
        }

        /// <summary>
        /// Appends a copy of each node of LinkedList. NewNode creates each cell so subclasses get
        /// their own node type, and Assign copies only Item. The walk stops at the source's end or
        /// after its Count nodes, whichever comes first. Inside the update bracket the per-node
        /// Change calls stay silent, and OnChange fires once at the end.
        /// </summary>
        public virtual void AddLinkedList(TGCustomLinkedList LinkedList)
        {
            BeginUpdate();
            try
            {
                TSQNode source = LinkedList.Head;
                int remaining = LinkedList.Count;
                if (source != null)
                do
                {
                    TSQNode copy = NewNode();
                    copy.Assign(source);
                    AddNode(copy);
                    source = source.Next;
                    // checked makes an overflow throw instead of wrapping; the counter only bounds
                    // the walk length.
                    remaining = checked(remaining - 1);
                } while (source != null && remaining > 0);
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Replaces the contents: a linked-list source is copied node by node, a TList source item
        /// by item. Within the update bracket, Clear and each Add stay silent and EndUpdate fires
        /// one change. Other sources go to the generic persistent assignment.
        /// </summary>
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            if (Source is TGCustomLinkedList)
            {
                BeginUpdate();
                try
                {
                    Clear();
                    AddLinkedList((TGCustomLinkedList)Source);
                }
                finally
                {
                    EndUpdate();
                }
            }
            else if (Source is TList)
            {
                BeginUpdate();
                try
                {
                    Clear();
                    int last = ((TList)Source).Count - 1;
                    for (int index = 0; index <= last; ++index)
                    {
                        Add(((TList)Source)[index]);
                    }
                }
                finally
                {
                    EndUpdate();
                }
            }
            else
                TPersistentHelper.Assign(this, Source);
        }

        /// <summary>
        /// Calls nest, and each needs a matching EndUpdate before OnChange fires again.
        /// </summary>
        public virtual void BeginUpdate()
        {
            ++FUpdateCount;
        }

        /// <summary>
        /// Unlinks and frees nodes from the head, lowering FCount for each so Count ends at zero.
        /// Free is called on the nodes only, not on their Item values. Change is raised even when
        /// the list was already empty.
        /// </summary>
        public virtual void Clear()
        {
            TSQNode node = Head;
            if (node != null)
            do
            {
                Head = node.Next;
                --FCount;
                node.Free();
                node = Head;
            } while (node != null);
            Head = null;
            Tail = null;
            LastAccessedIndex = -1;
            Change();
        }

        /// <summary>
        /// The count never drops below zero. Change fires whenever it is zero afterwards, which
        /// includes an EndUpdate with no matching BeginUpdate.
        /// </summary>
        public virtual void EndUpdate()
        {
            if (FUpdateCount > 0)
                --FUpdateCount;
            if (FUpdateCount == 0)
                Change();
        }

        public TGCustomLinkedList() :
            base()
        {
            TPersistentHelper.Create(this);
            FLastAccessedIndex = -1;
        }

        /// <summary>
        /// Detaching the handler first means the Clear during disposal raises no OnChange.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FOnChange = null;
                Clear();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Appends AnObject in a node from NewNode and returns that node, which can later be passed
        /// to Delete or used as BeforeNode for Insert.
        /// </summary>
        public TSQNode Add(object AnObject)
        {
            TSQNode node = NewNode();
            node.Item = AnObject;
            AddNode(node);
            return node;
        }

        /// <summary>
        /// A null BeforeNode makes Insert append at the tail.
        /// </summary>
        public virtual TSQNode AddNode(TSQNode ANode)
        {
            return Insert(ANode, null);
        }

        /// <summary>
        /// Unlinks ANode and frees it. Find runs first, so a null node, an empty list or a node
        /// from another list throws before anything changes. A deleted tail is replaced by its
        /// predecessor, or by null when the list becomes empty. Afterwards the cursor is reset to
        /// the head.
        /// </summary>
        public virtual void Delete(TSQNode ANode)
        {
            if (ANode == null)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), "SolriRio.Common.GLists:SInvalidIndex"));
            TSQNode previous = Find(ANode);
            if (object.Equals(ANode, LastAccessedNode))
                LastAccessedNode = ANode.Next;
            if (previous == null)
            {
                Head = ANode.Next;
                if (object.Equals(Tail, ANode))
                    Tail = null;
            }
            else
            {
                previous.Next = ANode.Next;
                if (object.Equals(Tail, ANode))
                    Tail = previous;
            }
            ANode.Free();
            --FCount;
            Reset();
            Change();
        }

        /// <summary>
        /// Returns the node before ANode, or null when ANode is the head, so callers can relink
        /// around it. It walks from the head, comparing with object.Equals. Throws SListEmpty on an
        /// empty list, SInvalidIndex for null and SUnknownNode when ANode is not in the list.
        /// </summary>
        public virtual TSQNode Find(TSQNode ANode)
        {
            if (Count == 0)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
            if (ANode == null)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), "SolriRio.Common.GLists:SInvalidIndex"));
            TSQNode node = Head;
            TSQNode previous = null;
            while (node != null && !object.Equals(node, ANode))
            {
                previous = node;
                node = node.Next;
            }
            if (node == null)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), "SolriRio.Common.GLists:SUnknownNode"));
            return previous;
        }

        /// <summary>
        /// Linear search for the first node whose Item equals AnObject under object.Equals. Returns
        /// null when no node matches, including on an empty list, and leaves the cursor alone.
        /// </summary>
        public TSQNode FindItem(object AnObject)
        {
            TSQNode node = Head;
            while (node != null && !object.Equals(node.Item, AnObject))
            {
                node = node.Next;
            }
            return node;
        }

        /// <summary>
        /// Searches with the cursor, so afterwards the cursor has moved and any iteration in
        /// progress has been restarted.
        /// </summary>
        public int IndexOfItem(object AnObject)
        {
            int result = -1;
            Reset();
            while (!EndOfList)
            {
                if (object.Equals(Next.Item, AnObject))
                {
                    // Next has already moved the index past the matching node. Example: a match on
                    // the third item leaves the index at 3, giving 2.
                    result = LastAccessedIndex - 1;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// With a null BeforeNode, ANode is appended and becomes the tail. Otherwise it is linked
        /// in just before BeforeNode, which must be in the list or Find throws. Either way ANode
        /// becomes the cursor node, Count grows by one and Change fires.
        /// </summary>
        public virtual TSQNode Insert(TSQNode ANode, TSQNode BeforeNode)
        {
            TSQNode result = ANode;
            if (BeforeNode == null)
            {
                if (Tail == null)
                    Head = ANode;
                else
                    Tail.Next = ANode;
                Tail = ANode;
                // The appended node sits at the old Count, e.g. index 4 in a list that held 4
                // nodes.
                LastAccessedIndex = Count;
            }
            else
            {
                TSQNode previous = Find(BeforeNode);
                // BeforeNode moves one place back, so a cursor resting on it keeps a correct
                // index.
                if (object.Equals(BeforeNode, LastAccessedNode))
                    ++FLastAccessedIndex;
                if (previous == null)
                    Head = ANode;
                else
                    previous.Next = ANode;
                ANode.Next = BeforeNode;
            }
            LastAccessedNode = result;
            ++FCount;
            Change();
            return result;
        }

        /// <summary>
        /// Virtual factory used by Add and AddLinkedList; an override can keep a different node
        /// class in the list.
        /// </summary>
        public virtual TSQNode NewNode()
        {
            return new TSQNode();
        }

        /// <summary>
        /// Starts a manual iteration: the next read of Next returns the head, and on an empty list
        /// EndOfList is already true.
        /// </summary>
        public void Reset()
        {
            FLastAccessedIndex = 0;
            FLastAccessedNode = Head;
        }

        [System.ComponentModel.Browsable(false)]
        public bool EndOfList
        {
            get
            {
                return GetEndOfList();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TSQNode Next
        {
            get
            {
                return GetNext();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get
            {
                return FCount;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool Empty
        {
            get
            {
                return IsEmpty();
            }
        }

        /// <summary>
        /// Synchronized locks on the instance, so reads and writes of the handler do not
        /// interleave.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChange()
        {
            return FOnChange;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChange(TNotifyEvent Value)
        {
            FOnChange = Value;
        }

        /// <summary>
        /// Adding a handler replaces any current one instead of joining it, and removing clears
        /// only when the given handler is the current one.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnChange(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnChange() == value)
                    set_OnChange(null);
            }
        }

        /// <summary>
        /// Same forwarding as in TSQNode: the explicit IPersistent members call these virtual ones.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        { TPersistentHelper.AssignTo(this, Dest); }

        void IPersistent.AssignTo(System.MarshalByRefObject Dest)
        { this.AssignTo(Dest); }

        protected internal virtual void DefineProperties(TFiler Filer)
        { TPersistentHelper.DefineProperties(this, Filer); }

        void IPersistent.DefineProperties(TFiler Filer)
        { this.DefineProperties(Filer); }

        protected internal virtual System.MarshalByRefObject GetOwner()
        { return TPersistentHelper.GetOwner(this); }

        System.MarshalByRefObject IPersistent.GetOwner()
        { return this.GetOwner(); }

        public virtual string GetNamePath()
        { return TPersistentHelper.GetNamePath(this); }

        public virtual IDesignerNotify GetRootDesigner()
        { return TPersistentHelper.GetRootDesigner(this); }

        public void Free()
        { TObjectHelper.Free(this); }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        { return TObjectHelper.ClassType(this); }

        [TMethod(4u)]
        public static string ClassName(TGCustomLinkedList.MetaTGCustomLinkedList Self)
        { return TObjectHelper.ClassName((TClass)Self); }

        [TMethod(4u)]
        public static bool ClassNameIs(TGCustomLinkedList.MetaTGCustomLinkedList Self, string Name)
        { return TObjectHelper.ClassNameIs((TClass)Self, Name); }

        [TMethod(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TGCustomLinkedList.MetaTGCustomLinkedList Self)
        { return TObjectHelper.ClassParent((TClass)Self); }

        [TMethod(4u)]
        public static System.Type ClassInfo(TGCustomLinkedList.MetaTGCustomLinkedList Self)
        { return TObjectHelper.ClassInfo((TClass)Self); }

        [TMethod(4u)]
        public static bool InheritsFrom(TGCustomLinkedList.MetaTGCustomLinkedList Self, TClass AClass)
        { return TObjectHelper.InheritsFrom((TClass)Self, AClass); }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TGCustomLinkedList.MetaTGCustomLinkedList Self, string AName)
        { return TObjectHelper.MethodAddress((TClass)Self, AName); }

        [TMethod(4u)]
        public static string MethodName(TGCustomLinkedList.MetaTGCustomLinkedList Self, System.Reflection.MemberInfo ACode)
        { return TObjectHelper.MethodName((TClass)Self, ACode); }

        public object FieldAddress(string AName)
        { return TObjectHelper.FieldAddress(this, AName); }

        public void Dispatch(ref object Message)
        { TObjectHelper.Dispatch(this, ref Message); }
    }
}
