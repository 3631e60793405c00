/*
 * Implements a general tree container whose nodes are made through a node metaclass, plus binary
 * and height-balanced specializations. TGCustomTree keeps one root and counts, copies and searches
 * nodes by recursive pre-, in- or post-order traversal that calls a TTreeIterator delegate on each
 * node. Searches stop early by raising EAbort and catching it, with the hit carried in the shared
 * MatchObject field. Changes are bracketed by BeginUpdate and EndUpdate, which share one counter
 * so OnChanging and OnChange fire once per outermost bracket. TGBinaryTreeNode maps generic child
 * indexes onto Left and Right slots, and TGHeightBalancedTreeNode adds a priority and a balance
 * factor.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
    [TUnitName("SolriRio.Common.GTree")]

    public partial class TGCustomTree : MarshalByRefObject, IDisposable, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
    {
        internal void AddItem(TGCustomTreeNode ANode, int ATag)
        {
            if ((object)ATag is TGCustomLinkedList) ((object)ATag as TGCustomLinkedList).Add(ANode. Item); else
            if ((object)ATag is TList            ) ((object)ATag as TList            ).Add(ANode. Item);
        }

        internal void MatchChild(TGCustomTreeNode ANode, int ATag)
        {
            if (ANode.IndexOf((object)ATag as TGCustomTreeNode) > -1) { MatchObject = ANode; Borland.Vcl.Units.SysUtils.Abort(); }
        }

        internal void MatchItem(TGCustomTreeNode ANode, int ATag)
        {
            if (Equals(ANode.Item, ATag)) { MatchObject = ANode; Borland.Vcl.Units.SysUtils.Abort(); }
        }

        /// <summary>
        /// Replacing the root frees the old root before the new one is stored, all inside one
        /// update bracket, so listeners see a single OnChanging and OnChange pair. Setting the same
        /// root again does nothing and frees nothing; setting null empties the tree, which is how
        /// Clear works.
        /// </summary>
        internal void SetRoot(TGCustomTreeNode Value)
        {
            if (!Equals(Value, FRoot))
            {
                BeginUpdate();
                try
                {
                    if (Root != null) Root.Free(); FRoot = Value;
                }
                finally { EndUpdate(); }
            }
        }

        /// <summary>
        /// Counts this node plus every descendant by recursion over the generic child indexer. The
        /// addition is checked, so a count past int.MaxValue throws OverflowException instead of
        /// wrapping.
        /// </summary>
        private int CountNodes(TGCustomTreeNode ANode)
        {
            int Result = 1;
            for (int x = 0; x <= ANode.ChildCount - 1; x++)
                Result = checked(Result + CountNodes(ANode[x]));
            return Result;
        }

        internal int GetCount()
        {
            // Count is the root plus all of its descendants, and an empty tree counts 0. For
            // example, a root with two leaf children gives 3.
            if (Root == null) return 0; else return CountNodes(Root);
        }

        /// <summary>
        /// A linked list or TList destination is cleared first and then gets every item in
        /// pre-order, so a root R with children A and B yields R, A, B. Any other destination goes
        /// to the persistent helper.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            if ((object)Dest is TGCustomLinkedList)
            {
                var x1 = (object)Dest as TGCustomLinkedList; x1.Clear();
                Traverse(Root, new TTreeIterator((ANode, ATag) => x1.Add(ANode.Item)), TTraversalOrder.toPreOrder, 0);
            }
            else
            if ((object)Dest is TList)
            {
                var x2 = (object)Dest as TList; x2.Clear();
                Traverse(Root, new TTreeIterator((ANode, ATag) => x2.Add(ANode.Item)), TTraversalOrder.toPreOrder, 0);
            }
            else TPersistentHelper.AssignTo(this, Dest);
        }

        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest) => AssignTo(Dest);

        /// <summary>
        /// Rejects a node owned by another tree, then searches from Root for the node whose
        /// children include Node. Root is nobody's child, so for the root node FindNode gives null.
        /// </summary>
        protected internal virtual TGCustomTreeNode GetParentNode(TGCustomTreeNode Node)
        {
            if (!Equals(Node.Owner, this)) throw new ETreeException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeMismatchedOwner"));
            return FindNode(Root, Node, TTraversalOrder.toPreOrder);
        }

        protected internal TGCustomTreeNode.dc NodeType { get => FNodeType; }

        /// <summary>
        /// The node metaclass may only change while the tree is empty, since existing nodes were
        /// built from the old type.
        /// </summary>
        protected internal void SetNodeType(TGCustomTreeNode.dc ANodeType)
        {
            if (Root != null) throw new ETreeException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeNodeTypeChange")); FNodeType = ANodeType;
        }

        protected internal int UpdateCount { get => FUpdateCount; }

        /// <summary>
        /// Change and Changing stay silent while an update bracket is open, and they pass the tree
        /// itself, not Sender, to the handler.
        /// </summary>
        protected internal virtual void Change(object Sender)
        {
            if ((UpdateCount <= 0) && (FOnChange != null)) FOnChange(this);
        }

        protected internal virtual void Changing(object Sender)
        {
            if ((UpdateCount <= 0) && (FOnChanging != null)) FOnChanging(this);
        }

        /// <summary>
        /// The generic in-order visit walks the first child's subtree, then the node, then the
        /// remaining children in index order. For children A, B and C the order is A's subtree, the
        /// node, B's subtree, C's subtree.
        /// </summary>
        protected internal virtual void Infix(
            [In] TGCustomTreeNode CurrentNode,
            [In] TTreeIterator Iterator,
            [In] int ATag
        ) {
            if (CurrentNode != null) 
            {
                if (CurrentNode.ChildCount > 0) Infix(CurrentNode[0], Iterator, ATag);
                Iterator(CurrentNode, ATag);
                for (int x = 1; x <= CurrentNode.ChildCount - 1; x++)
                    Infix(CurrentNode[x], Iterator, ATag);
            }
        }

        /// <summary>
        /// Visits the node before its children, children in index order.
        /// </summary>
        protected internal void Prefix(
            [In] TGCustomTreeNode CurrentNode, 
            [In] TTreeIterator Iterator, 
            [In] int ATag
        ) {
            if (CurrentNode != null) 
            {
                Iterator(CurrentNode, ATag);
                for (int x = 0; x <= CurrentNode.ChildCount - 1; x++)
                    Prefix(CurrentNode[x], Iterator, ATag);
            }
        }

        /// <summary>
        /// Visits all children in index order before the node itself, so a parent is reached only
        /// after its whole subtree.
        /// </summary>
        protected internal void Postfix(
            [In] TGCustomTreeNode CurrentNode, 
            [In] TTreeIterator Iterator, 
            [In] int ATag
        ) {
            if (CurrentNode != null) 
            {
                for (int x = 0; x <= CurrentNode.ChildCount - 1; x++)
                    Postfix(CurrentNode[x], Iterator, ATag);
                Iterator(CurrentNode,  ATag);
            }
        }

        /// <summary>
        /// Copying from another tree builds a fresh root through NewNode, which frees the current
        /// root through the Root setter, and then lets that root copy the source root. The nested
        /// bracket inside SetRoot does not fire events because this outer bracket keeps the counter
        /// above zero.
        /// </summary>
        public virtual void Assign(MarshalByRefObject Source)
        {
            if ((object)Source is TGCustomTree)
            {
                BeginUpdate();
                try
                {
                    Root = NewNode(); Root.Assign(((object)Source as TGCustomTree).Root);
                }
                finally { EndUpdate(); }
            }
            else TPersistentHelper.Assign(this, Source);
        }

        public TGCustomTree() => TPersistentHelper.Create(this);

        /// <summary>
        /// The Disposed_ flag makes repeated Dispose calls clear the tree only once.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_) { Clear(); Disposed_ = true; }
        }

        /// <summary>
        /// Only the outermost call raises OnChanging. For example, BeginUpdate, BeginUpdate,
        /// EndUpdate, EndUpdate raises one OnChanging at the start and one OnChange at the end.
        /// </summary>
        public virtual void BeginUpdate()
        {
            if (UpdateCount == 0) Changing(this); FUpdateCount = checked(FUpdateCount + 1);
        }

        /// <summary>
        /// The counter never drops below zero, so an unmatched EndUpdate still raises OnChange
        /// because the count is then zero.
        /// </summary>
        public virtual void EndUpdate()
        {
            if (UpdateCount > 0) FUpdateCount = checked(FUpdateCount - 1);
            if (UpdateCount == 0) Change(this);
        }

        /// <summary>
        /// Clearing goes through the Root setter, so the old root is freed within one update
        /// bracket.
        /// </summary>
        public virtual void Clear()
        {
            BeginUpdate();
            try { Root = null; } finally { EndUpdate(); }
        }

        /// <summary>
        /// The node is removed through its parent's DeleteChild, after GetParentNode checks that
        /// this tree owns it.
        /// </summary>
        public virtual void Delete(TGCustomTreeNode Node) => GetParentNode(Node).DeleteChild(Node);

        /// <summary>
        /// Returns the first node in the chosen order whose Item equals the given item by object
        /// Equals, or null when the traversal finishes without a hit.
        /// </summary>
        public TGCustomTreeNode FindItemNode(
            [In] TGCustomTreeNode CurrentNode, 
            [In] object Item, 
            [In] TTraversalOrder TraversalOrder)
        {
            TGCustomTreeNode Result;
            try
            {
                // Abort raises EAbort to leave the recursive traversal at once. The match has to
                // be stored in MatchObject before that, because the catch block reads it from
                // there.
                Traverse(CurrentNode, new TTreeIterator((ANode, ATag) => { if (Equals(ANode.Item, Item)) { MatchObject = ANode; Borland.Vcl.Units.SysUtils.Abort(); } }), TraversalOrder, 0);
                Result = null;
            }
            catch (EAbort) { Result = MatchObject as TGCustomTreeNode; }
            return Result;
        }

        /// <summary>
        /// This finds the parent of Node, not Node itself: the first visited node that holds Node
        /// among its children, or null when none does.
        /// </summary>
        public TGCustomTreeNode FindNode(
            [In] TGCustomTreeNode CurrentNode, 
            [In] TGCustomTreeNode Node, 
            [In] TTraversalOrder TraversalOrder)
        {
            TGCustomTreeNode Result;
            try
            {
                Traverse(CurrentNode, new TTreeIterator((ANode, ATag) => { if (ANode.IndexOf(Node) > -1) { MatchObject = ANode; Borland.Vcl.Units.SysUtils.Abort(); } }), TraversalOrder, 0);
                Result = null;
            }
            catch (EAbort) { Result = MatchObject as TGCustomTreeNode; }
            return Result;
        }

        public bool IsLeaf(TGCustomTreeNode Node) => Node.ChildCount == 0;

        public bool IsRoot(TGCustomTreeNode Node) => Equals(Node, Root);

        /// <summary>
        /// Node creation goes through the NodeType metaclass, so subclasses choose the node class
        /// by calling SetNodeType, as TGBinaryTree does in its constructor.
        /// </summary>
        public virtual TGCustomTreeNode NewNode() => NodeType.Create(this) as TGCustomTreeNode;

        /// <summary>
        /// Dispatches on the traversal order. A value other than the three named orders visits
        /// nothing.
        /// </summary>
        public virtual void Traverse(
            [In] TGCustomTreeNode CurrentNode, 
            [In] TTreeIterator Iterator, 
            [In] TTraversalOrder TraversalOrder,
            [In] int ATag
        ) {
            switch (TraversalOrder)
            {
                case TTraversalOrder.toPreOrder : Prefix(CurrentNode, Iterator, ATag); break;
                case TTraversalOrder.toInOrder  : Infix (CurrentNode, Iterator, ATag); break;
                case TTraversalOrder.toPostOrder: Postfix(CurrentNode, Iterator, ATag); break;
            }
        }

        [Browsable(false)]
        public int Count { get => GetCount(); }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChange() => FOnChange;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChange(TNotifyEvent Value) => FOnChange = Value;

        /// <summary>
        /// The event keeps a single handler: adding replaces any earlier one instead of combining
        /// them.
        /// </summary>
        public event TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnChange(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { if (Equals(FOnChange, value)) set_OnChange(null); }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChanging() => FOnChanging;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChanging(TNotifyEvent Value) => FOnChanging = Value;

        public event TNotifyEvent OnChanging
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnChanging(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { if (Equals(FOnChanging, value)) set_OnChanging(null); }
        }

        [Browsable(true)]
        public TGCustomTreeNode Root { get => FRoot; set => SetRoot(value); }

        protected internal virtual void DefineProperties(TFiler Filer) => TPersistentHelper.DefineProperties(this, Filer);

        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer) => DefineProperties(Filer);

        protected internal virtual MarshalByRefObject GetOwner() => TPersistentHelper.GetOwner(this);

        MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner() => GetOwner();

        public virtual string GetNamePath() => TPersistentHelper.GetNamePath(this);

        public virtual IDesignerNotify GetRootDesigner() => TPersistentHelper.GetRootDesigner(this);

        public void Free() => TObjectHelper.Free(this);

        /// <summary>
        /// Class reference for the tree type. Instance is a shared singleton, and Create makes a
        /// new empty tree.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public static MetaClass Instance = new MetaClass();

            public MetaClass() => FInstanceTypeHandle = typeof(TGCustomTree).TypeHandle;

            public virtual object Create() => new TGCustomTree();
        }
    }

    [TUnitName("SolriRio.Common.GTree")]

    public partial class TGBinaryTreeNode : TGCustomTreeNode
    {
        internal TGBinaryTree GetBinaryOwner() => base.Owner as TGBinaryTree;

        internal TGBinaryTreeNode GetBinaryParent() => GetParent() as TGBinaryTreeNode;

        internal void SetLeft(TGBinaryTreeNode Value)
        {
            if (!Equals(Value, Left)) { FLeft = Value; Change(); }
        }

        internal void SetRight(TGBinaryTreeNode Value)
        {
            if (!Equals(Value, Right)) { FRight = Value; Change(); }
        }

        /// <summary>
        /// Index 0 is the first present slot, Left if set, otherwise Right, and index 1 exists only
        /// when both are set. For example, with only Right set, index 0 gives Right and index 1
        /// throws.
        /// </summary>
        protected internal override TGCustomTreeNode GetChild(int Index)
        {
            if ((Left != null) && (Index == 0)) return Left; else 
            if ((Right != null) && (Index == 0)) return Right; else 
            if ((Left != null) && (Right != null) && (Index == 1)) return Right; else 
                throw new ETreeException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeInvalidIndex"));
        }

        /// <summary>
        /// Index must name an existing child, since this[Index] throws otherwise. The slot holding
        /// that child is overwritten, so with only Right set, SetChild(0, X) replaces Right. The
        /// displaced node is not freed here.
        /// </summary>
        protected internal override void SetChild(int Index, TGCustomTreeNode ANode)
        {
            if (!Equals(this[Index], ANode))
            {
                if (Equals(Left, this[Index])) 
                    FLeft = ANode as TGBinaryTreeNode; else
                if (Equals(Right, this[Index])) 
                    FRight = ANode as TGBinaryTreeNode;
                Change();
            }
        }

        protected internal override int GetChildCount()
        {
            if (Left != null) 
                if (Right != null) return 2; else return 1; else
            if (Right != null) return 1; else return 0;
        }

        /// <summary>
        /// Any existing left node is freed and replaced by a new node from the owner's NewNode, so
        /// its class follows the tree's NodeType. AddRightChild does the same for the right slot.
        /// </summary>
        public TGBinaryTreeNode AddLeftChild()
        {
            if (Left != null) Left.Free(); FLeft = Owner.NewNode() as TGBinaryTreeNode;
            TGBinaryTreeNode Result = Left; Change();
            return Result;
        }

        public TGBinaryTreeNode AddRightChild()
        {
            if (Right != null) Right.Free(); FRight = Owner.NewNode() as TGBinaryTreeNode;
            TGBinaryTreeNode Result = Right; Change();
            return Result;
        }

        /// <summary>
        /// Fills Left first, then Right, and throws once both are taken. The given node is returned
        /// unchanged.
        /// </summary>
        public override TGCustomTreeNode AddChild(TGCustomTreeNode ANode)
        {
            TGCustomTreeNode Result = ANode;
            if (Left == null) FLeft = ANode as TGBinaryTreeNode; else
                if (Right == null) FRight = ANode as TGBinaryTreeNode; else
                    throw new ETreeException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeNodeCapacityError"));
            Change();
            return Result;
        }

        /// <summary>
        /// Only a direct child can be deleted: it is freed and its slot cleared, and any other node
        /// throws.
        /// </summary>
        public override void DeleteChild(TGCustomTreeNode Node)
        {
            if (Equals(Left, Node)) 
            {
                Left.Free(); FLeft = null;
            } else 
            if (Equals(Right, Node)) 
            {
                Right.Free(); FRight = null;
            } else throw new ETreeException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeNodeUnknownError"));
            Change();
        }

        /// <summary>
        /// Index 0 puts a new node on the left. An existing left node moves to the right slot,
        /// which must be empty; for example, Left A and no Right gives Left new and Right A. Index
        /// 1 needs an empty right slot, and any other index throws.
        /// </summary>
        public override TGCustomTreeNode InsertChild(int Index)
        {
            if (Index == 0) 
            { 
                if (Left != null) 
                { 
                    if (Right != null) throw new ETreeException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeNodeCapacityError")); 
                    FRight = Left; 
                }
                FLeft = Owner.NewNode() as TGBinaryTreeNode; return Left; 
            } else 
            if (Index == 1) 
            { 
                if (Right != null) throw new ETreeException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeNodeCapacityError")); 
                FRight = Owner.NewNode() as TGBinaryTreeNode; return Right; 
            } else throw new ETreeException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeInvalidIndex"));
        }

        [Browsable(false)]
        public object Item { get => base.Item; set => base.Item = value; }

        [Browsable(true)]
        public TGBinaryTreeNode Left { get => FLeft; set => SetLeft(value); }

        [Browsable(true)]
        public TGBinaryTreeNode Right { get => FRight; set => SetRight(value); }

        /// <summary>
        /// Narrows the base owner with an as-cast, giving null when the owner is not a
        /// TGBinaryTree.
        /// </summary>
        [Browsable(true)]
        public TGBinaryTree Owner { get => GetBinaryOwner(); }

        [Browsable(true)]
        public TGBinaryTreeNode Parent { get => GetBinaryParent(); }

        public TGBinaryTreeNode(TGCustomTree AOwner) : base(AOwner) {}

        [TIdentifier("CreateObject")]
        public TGBinaryTreeNode(TGCustomTree AOwner, object AItem, [In] TGCustomTreeNode.eo AMode = default(TGCustomTreeNode.eo)) : base(AOwner, AItem, AMode) {}

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaClass : TGCustomTreeNode.dc
        {
            public static MetaClass Instance = new MetaClass();

            /// <summary>
            /// Ties the metaclass to TGBinaryTreeNode, so Create below, which NewNode reaches
            /// through NodeType, yields binary nodes.
            /// </summary>
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TGBinaryTreeNode).TypeHandle;
                FClassParent = TGCustomTreeNode.dc.jj;
            }

            public override object Create(TGCustomTree AOwner) => new TGBinaryTreeNode(AOwner);

            public virtual object CreateObject(TGCustomTree AOwner, object AItem, [In] TGCustomTreeNode.eo AMode = default(TGCustomTreeNode.eo)) => new TGBinaryTreeNode(AOwner, AItem, AMode);
        }
    }

    [TUnitName("SolriRio.Common.GTree")]

    public class TGBinaryTree : TGCustomTree
    {
        internal TGBinaryTreeNode GetRoot() => base.Root as TGBinaryTreeNode;

        internal void SetRoot(TGBinaryTreeNode Value) => base.Root = Value;

        /// <summary>
        /// Binary in-order visits Left, then the node, then Right. Unlike the generic version, a
        /// lone right child is visited after the node, not before it.
        /// </summary>
        protected internal override void Infix(
            [In] TGCustomTreeNode CurrentNode, 
            [In] TTreeIterator Iterator,
            [In] int ATag
        ) {
            if (CurrentNode != null)
            {
                TGBinaryTreeNode TheNode = CurrentNode as TGBinaryTreeNode;
                Infix(TheNode.Left, Iterator, ATag);
                Iterator(CurrentNode, ATag);
                Infix(TheNode.Right, Iterator, ATag);
            }
        }

        /// <summary>
        /// The node type is set here while Root is still null, which SetNodeType requires.
        /// </summary>
        public TGBinaryTree() : base() => SetNodeType(TGBinaryTreeNode.MetaClass.Instance);

        /// <summary>
        /// Hides the base Root with a binary-typed view. Reading gives null if the stored root is
        /// not a TGBinaryTreeNode.
        /// </summary>
        [Browsable(false)]
        public TGBinaryTreeNode Root { get => GetRoot(); set => SetRoot(value); }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class MetaClass : TGCustomTree.MetaClass
        {
            public static new MetaClass Instance = new MetaClass();

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TGBinaryTree).TypeHandle;
                FClassParent = TGCustomTree.MetaClass.Instance;
            }

            public override object Create() => new TGBinaryTree();
        }
    }

    [TUnitName("SolriRio.Common.GTree")]

    public partial class TGHeightBalancedTreeNode : TGBinaryTreeNode
    {
        internal TGHeightBalancedTreeNode GetHBLeft() => base.Left as TGHeightBalancedTreeNode;

        internal TGHeightBalancedTree GetHBOwner() => base.Owner as TGHeightBalancedTree;

        internal TGHeightBalancedTreeNode GetHBRight() => base.Right as TGHeightBalancedTreeNode;

        internal void SetHBLeft(TGHeightBalancedTreeNode Value) => base.Left = Value;

        internal void SetHBRight(TGHeightBalancedTreeNode Value) => base.Right = Value;

        internal TGHeightBalancedTreeNode GetHBParent() => base.Parent as TGHeightBalancedTreeNode;

        /// <summary>
        /// Priority and balance factor are copied only from another height-balanced node. The base
        /// fields are copied in every case.
        /// </summary>
        public override void AssignFields(TGCustomTreeNode Source)
        {
            if (Source is TGHeightBalancedTreeNode)
            {
                FPriority      = (Source as TGHeightBalancedTreeNode).Priority     ;
                FBalanceFactor = (Source as TGHeightBalancedTreeNode).BalanceFactor;
            }
            base.AssignFields(Source);
        }

        /// <summary>
        /// This is the only constructor that sets Priority, which has no setter.
        /// </summary>
        public TGHeightBalancedTreeNode(TGCustomTree AOwner, int Priority) : base(AOwner) => FPriority = Priority;

        [Browsable(true)]
        public TBalanceFactor BalanceFactor { get => FBalanceFactor; set => FBalanceFactor = value; }

        [Browsable(true)]
        public int Priority { get => FPriority; }

        [Browsable(true)]
        public TGHeightBalancedTreeNode Left { get => GetHBLeft(); set => SetHBLeft(value); }

        [Browsable(true)]
        public TGHeightBalancedTreeNode Right { get => GetHBRight(); set => SetHBRight(value); }

        [Browsable(true)]
        public TGHeightBalancedTree Owner { get => GetHBOwner(); }

        [Browsable(true)]
        public TGHeightBalancedTreeNode Parent { get => GetHBParent(); }

        public TGHeightBalancedTreeNode(TGCustomTree AOwner) : base(AOwner) {}

        [TIdentifier("CreateObject")]
        public TGHeightBalancedTreeNode(TGCustomTree AOwner, object AItem, [In] TGCustomTreeNode.eo AMode = default(TGCustomTreeNode.eo)) : base(AOwner, AItem, AMode) {}

        [ComVisible(false)]
        [CLSCompliant(false)]
        public new class MetaClass : TGBinaryTreeNode.MetaClass
        {
            public static new MetaClass Instance = new MetaClass();

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TGHeightBalancedTreeNode).TypeHandle;
                FClassParent = TGBinaryTreeNode.MetaClass.Instance;
            }

            /// <summary>
            /// This overload is not an override of Create(AOwner), so nodes made through NewNode
            /// use the one-argument Create and get no priority from here.
            /// </summary>
            public virtual object Create(TGCustomTree AOwner, int Priority) => new TGHeightBalancedTreeNode(AOwner, Priority);

            public override object Create(TGCustomTree AOwner) => new TGHeightBalancedTreeNode(AOwner);

            public new virtual object CreateObject(TGCustomTree AOwner, object AItem, [In] TGCustomTreeNode.eo AMode = default(TGCustomTreeNode.eo)) => new TGHeightBalancedTreeNode(AOwner, AItem, AMode);
        }
    }
}
