/*
 * Builds a generic tree in which each node carries one object item. An abstract node base reaches
 * its children through index-based accessors, a tree container owns the root and raises change
 * notifications, and a binary node keeps left and right slots. A node stores no parent link: its
 * parent is found by searching from the tree's root for a node that lists it as a child. The tree
 * walks nodes in pre-, in- or post-order with a TTreeIterator callback and a tag object that
 * carries context such as a target list or a search key, and searches stop early by raising EAbort
 * and read the hit from MatchObject. Structural edits call Change, which reaches OnChange only
 * while no BeginUpdate/EndUpdate bracket is open, and the node metaclass must be set before any
 * node is created and cannot change once a root exists.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.Common
{
    /// <summary>
    /// Called once per visited node; ATag is the object given to Traverse, passed unchanged to
    /// every call of one walk.
    /// </summary>
    public delegate void TTreeIterator(TGCustomTreeNode ANode, object ATag);
    //****************************************************************
    // TGCustomTreeNode;
    //****************************************************************
    [Borland.Delphi.TUnitName("SolriRio.Common.GTree")]
    public abstract partial class TGCustomTreeNode : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.TPersistent
    {
        /// <summary>
        /// Set by Dispose after the first Clear, so a second Dispose does nothing.
        /// </summary>
        protected bool Disposed_;
        /// <summary>
        /// Payload object of the node; AssignFields copies this reference, so a copied node shares
        /// its item with the source.
        /// </summary>
        internal object FItem;
        /// <summary>
        /// The tree this node belongs to; parent lookup, Change and NewChild all go through it.
        /// </summary>
        internal TGCustomTree FOwner;
        public enum TCreateFlag : byte { False, idDestroyObject = False }
        /// <summary>
        /// Children are addressed by index 0 to ChildCount-1; each subclass decides how indices map
        /// onto its own storage.
        /// </summary>
        protected internal abstract TGCustomTreeNode GetChild(int Index);
        protected internal abstract void SetChild(int Index, TGCustomTreeNode ANode);
        protected internal abstract int GetChildCount();
        /// <summary>
        /// Implementations link an already created node as a child; NewChild and InsertParent rely
        /// on the returned node.
        /// </summary>
        public abstract TGCustomTreeNode AddChild(TGCustomTreeNode ANode);
        /// <summary>
        /// Clear calls this once for each child, from the last index down.
        /// </summary>
        public abstract void DeleteChild(TGCustomTreeNode Node);
        public abstract TGCustomTreeNode InsertChild(int Index);
        /// <summary>
        /// No parent link is stored: the owner searches from its root in preorder for a node that
        /// lists this one as a child, so each call walks the tree, and the root gets null.
        /// </summary>
        protected internal virtual TGCustomTreeNode GetParent()
        {
            return Owner.GetParentNode(this);
        }

        /// <summary>
        /// Forwards to the tree, which raises OnChange only outside an update bracket.
        /// </summary>
        protected internal virtual void Change()
        {
            Owner.Change(this);
        }
        protected internal object Item
        {
            get { return FItem; }
            set { FItem = value; }
        }
        // methods
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            // Rebuilds this node as a structural copy of Source: children are cleared, the item
            // reference is copied, then each source child is recreated through NewChild and
            // assigned recursively. Example: a source with children A and B, where A has child C,
            // yields two new children here, the first of which gets one child of its own.
            if (Source is TGCustomTreeNode)
            {
                Clear();
                AssignFields((Source as TGCustomTreeNode));
                AddChildren((Source as TGCustomTreeNode));
            }
            else Borland.Vcl.TPersistentHelper.Assign(this, Source);
        }
        /// <summary>
        /// Hook that Assign calls between clearing and rebuilding the children; only the item
        /// reference is copied here.
        /// </summary>
        public virtual void AssignFields(TGCustomTreeNode Source)
        { FItem = (Source.Item);  }
        public TGCustomTreeNode(TGCustomTree AOwner)
            : base()
        {
            TPersistentHelper.Create(this);
            // Storing the owner does not attach the node; the caller links it with AddChild, a
            // child setter or the tree's Root.
            FOwner = ((TGCustomTree)((object)AOwner));
        }
        /// <summary>
        /// Same as the plain constructor, but also stores the item.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateObject")]
        public TGCustomTreeNode(TGCustomTree AOwner, object AItem, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TCreateFlag.False)] TCreateFlag b)
            : base()
        {
            Borland.Vcl.TPersistentHelper.Create(this);
            FOwner = ((TGCustomTree)((object)AOwner));
            FItem = ((object)AItem);
        }
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // Clear deletes every child, so disposing a node releases its whole subtree
                // through DeleteChild.
                Clear();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// New children come from this node's owner through NewNode, so they take this tree's node
        /// type even when the source node belongs to another tree; they are added after any
        /// existing children.
        /// </summary>
        public virtual void AddChildren(TGCustomTreeNode ANode)
        {
            int I = 0;
            // The bound is read once, before the loop.
            int __stop = (ANode.ChildCount - 1);
            for (I = 0; I <= __stop; I++)
            {
                NewChild().Assign(ANode[I]);
            }

        }
        public virtual void Clear()
        {
            int I = 0;
            // Deleting from the highest index down keeps lower indices valid. Example with a
            // binary node holding both children: I=1 removes Right, then I=0 removes Left; going
            // upward would remove Left first and leave index 1 out of range.
            for (I = (ChildCount - 1); I >= 0; I--)
            {
                DeleteChild((TGCustomTreeNode)((object)this[I]));
            }

            // Raised even when there were no children to delete.
            Change();
        }
        /// <summary>
        /// Linear scan comparing with object.Equals; returns the first matching index, or -1 when
        /// Node is not a direct child.
        /// </summary>
        public virtual int IndexOf(TGCustomTreeNode Node)
        {
            int I = 0;
            int __stop = (ChildCount - 1);
            for (I = 0; I <= __stop; I++)
            {
                if (object.Equals((TGCustomTreeNode)((object)this[I]), (TGCustomTreeNode)((object)Node)))
                {
                    return I;
                }
            }

            return -1;
        }
        /// <summary>
        /// Puts Node between this node and its current parent: Node takes this node as a child,
        /// then Node takes this node's slot in the old parent. This node must have a parent, since
        /// Parent is null for the root and the slot lookup then has no node to work on.
        /// </summary>
        public virtual TGCustomTreeNode InsertParent(TGCustomTreeNode Node)
        {
            TGCustomTreeNode Result = Node.AddChild(this);
            // The parent is looked up only after Node has taken this node as a child, so Node must
            // not be reachable from Root ahead of the real parent in preorder, or the search would
            // return Node itself.
            TGCustomTreeNode ParentNode = this.Parent;
            ParentNode[ParentNode.IndexOf(this)] = Node;
            return Result;
        }
        public virtual TGCustomTreeNode NewChild()
        {
            // The owner's NodeType must be set, since NewNode creates the node through it.
            TGCustomTreeNode Result = ((TGCustomTreeNode)((object)Owner.NewNode()));
            // If AddChild rejects the node with an ETreeException, such as a binary node that is
            // already full, the new node is freed before the exception is rethrown; other
            // exception types propagate without that cleanup.
            try
            {
                AddChild((TGCustomTreeNode)((object)Result));
                Change();
            }
            catch (ETreeException E)
            {
                Borland.Delphi.Units.System.ExceptObject = E;
                Result.Free();
                throw;
            }
            return Result;
        }
        /// <summary>
        /// Index rules come from the subclass; the binary node throws ETreeException for an index
        /// that does not name a present child.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Child")]
        [System.ComponentModel.Browsable(false)]
        public TGCustomTreeNode this[int Index]
        {
            get
            {
                return this.GetChild(Index);
            }
            set
            {
                this.SetChild(Index, value);
            }
        }
        [System.ComponentModel.Browsable(true)]
        public int ChildCount
        {
            // Computed by the subclass on every read.
            get { return this.GetChildCount(); }
        }
        [System.ComponentModel.Browsable(true)]
        public TGCustomTree Owner
        {
            get { return this.FOwner; }
        }

        [System.ComponentModel.Browsable(true)]
        public TGCustomTreeNode Parent
        {
            // Each read runs the owner's search from Root, so code that reads it in a loop walks
            // the tree each time.
            get { return this.GetParent(); }
        }
        // references to base methods
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
        }
        /// <summary>
        /// Explicit TPersistent members route to the virtual methods, so subclasses can override
        /// persistence behaviour that otherwise falls back to TPersistentHelper.
        /// </summary>
        void Borland.Vcl.TPersistent.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }
        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
        {
            Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
        }
        void Borland.Vcl.TPersistent.DefineProperties(Borland.Vcl.TFiler Filer)
        {
            this.DefineProperties(Filer);
        }
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return Borland.Vcl.TPersistentHelper.GetOwner(this);
        }
        System.MarshalByRefObject Borland.Vcl.TPersistent.GetOwner()
        {
            return this.GetOwner();
        }
        public virtual string GetNamePath()
        {
            return Borland.Vcl.TPersistentHelper.GetNamePath(this);
        }
        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
        }
        // class references
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class TGCustomTreeNodeClass : Borland.Delphi.TClass 
        {
            /// <summary>
            /// Single metaclass instance, built by the static constructor, which also forces
            /// TGCustomTreeNode's own static initialisation.
            /// </summary>
            public static new TGCustomTreeNodeClass Instance;
            public TGCustomTreeNodeClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TGCustomTreeNode).TypeHandle;
            }
            static TGCustomTreeNodeClass()
            {
                Instance = new TGCustomTreeNodeClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGCustomTreeNode).TypeHandle);
            }
            /// <summary>
            /// NewNode calls this through the tree's NodeType; subclass metaclasses override it so
            /// that NewNode produces their node type.
            /// </summary>
            public virtual object Create(TGCustomTree AOwner)
            {
                return System.Activator.CreateInstance(typeof(TGCustomTreeNode), AOwner);
            }
            public virtual object Create(TGCustomTree AOwner, object AItem, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TCreateFlag.False)] TCreateFlag b)
            {
                return System.Activator.CreateInstance(typeof(TGCustomTreeNode), AOwner, AItem, b);
            }
        }
        /// <summary>
        /// Class-level queries take the metaclass explicitly as Self and forward to TObjectHelper.
        /// </summary>
        [Borland.Delphi.TMethod(4u)]
        public static string ClassName(TGCustomTreeNodeClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        [Borland.Delphi.TMethod(4u)]
        public static bool ClassNameIs(TGCustomTreeNodeClass Self, [System.Runtime.InteropServices.In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [Borland.Delphi.TMethod(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))]
        public static Borland.Delphi.TClass ClassParent(TGCustomTreeNodeClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        [Borland.Delphi.TMethod(4u)]
        public static System.Type ClassInfo(TGCustomTreeNodeClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(TGCustomTreeNodeClass Self, Borland.Delphi.TClass AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [Borland.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TGCustomTreeNodeClass Self, [System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [Borland.Delphi.TMethod(4u)]
        public static string MethodName(TGCustomTreeNodeClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// SetRoot, DeleteChild, AddLeftChild, AddRightChild and NewChild release nodes through
        /// this.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))]
        public Borland.Delphi.TClass ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        static TGCustomTreeNode()
        {
            // Runs the GTree unit's static initialisation before any node is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GTree).TypeHandle);
        }
    }

    //****************************************************************
    // TGCustomTree;
    //****************************************************************
    [Borland.Delphi.TUnitName("SolriRio.Common.GTree")]
    public partial class TGCustomTree : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.TPersistent
    {
        protected bool Disposed_;
        /// <summary>
        /// Metaclass that NewNode instantiates; SetNodeType only accepts a new value while there is
        /// no root.
        /// </summary>
        internal TGCustomTreeNode.TGCustomTreeNodeClass FNodeType;
        /// <summary>
        /// Each event holds one handler; adding another replaces it.
        /// </summary>
        internal TNotifyEvent FOnChange;
        internal TNotifyEvent FOnChanging;
        internal TGCustomTreeNode FRoot;
        /// <summary>
        /// Depth of nested BeginUpdate calls; Change and Changing stay silent while it is above
        /// zero.
        /// </summary>
        internal int FUpdateCount;
        /// <summary>
        /// Written by MatchChild or MatchItem just before they abort, and read by FindNode and
        /// FindItemNode in their EAbort handlers.
        /// </summary>
        internal object MatchObject;
        internal void AddItem(TGCustomTreeNode ANode, object ATag)
        {
            // Appends the node's item, not the node, to the list passed as the tag; any other tag
            // type adds nothing.
            if ((object)ATag is TGCustomLinkedList)
            {
                ((object)ATag as TGCustomLinkedList).Add((object)ANode.Item);
            }
            else if ((object)ATag is Borland.Vcl.TList)
            {
                ((object)ATag as Borland.Vcl.TList).Add((object)ANode.Item);
            }
        }
        internal void MatchChild(TGCustomTreeNode ANode, object ATag)
        {
            // A node matches when the tag is among its direct children, which makes the match the
            // tag's parent; Abort raises EAbort to end the traversal at the first hit.
            if (ANode.IndexOf((object)ATag as TGCustomTreeNode) > -1)
            {
                MatchObject = ANode;
                Borland.Vcl.Units.SysUtils.Abort();
            }
        }
        internal void MatchItem(TGCustomTreeNode ANode, object ATag)
        {
            // Matches on the item with object.Equals, so the first node reached in the chosen
            // order wins when several items are equal.
            if (object.Equals((object)ANode.Item, (object)(ATag)))
            {
                MatchObject = ANode;
                Borland.Vcl.Units.SysUtils.Abort();
            }
        }
        internal void SetRoot(TGCustomTreeNode Value)
        {
            // Assigning the current root does nothing. Otherwise the old root is freed inside an
            // update bracket, so listeners get one OnChanging and one OnChange and any Change
            // calls made during the free stay silent.
            if (!object.Equals((TGCustomTreeNode)((object)Value), (TGCustomTreeNode)((object)Root)))
            {
                BeginUpdate();
                try
                {
                    if (Root != null)
                        Root.Free();
                    FRoot = ((TGCustomTreeNode)((object)Value));
                }
                finally
                {
                    EndUpdate();
                }
            }
        }
        /// <summary>
        /// Every node of the tree is counted. An empty tree gives 0.
        /// </summary>
        internal int GetCount()
        {
            int Result = 0;
            // Preorder is used only because it reaches every node; an empty tree has a null Root,
            // which Prefix skips.
            Traverse(Root, (ANode, ATag) => Result++, TTraversalOrder.toPreOrder, null);
            return Result;
        }
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            // Flattens the tree into a list in preorder after clearing it, so Dest ends with one
            // item per node and the root's item first.
            if (Dest is TGCustomLinkedList)
            {
                (Dest as TGCustomLinkedList).Clear();
                // Traverse carries its context as its tag, so the destination list is passed
                // through that tag; AddItem checks the tag's runtime type and only appends for a
                // linked list or a TList, so any other tag adds nothing.
                Traverse(Root, new TTreeIterator(AddItem), TTraversalOrder.toPreOrder, Dest);
            }
            else if (Dest is Borland.Vcl.TList)
            {
                (Dest as Borland.Vcl.TList).Clear();
                Traverse(Root, new TTreeIterator(AddItem), TTraversalOrder.toPreOrder, Dest);
            }
            else Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
        }
        void Borland.Vcl.TPersistent.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }
        protected internal virtual TGCustomTreeNode GetParentNode(TGCustomTreeNode Node)
        {
            // A node from another tree is rejected with ETreeException before any search is done.
            if (!object.Equals((TGCustomTree)((object)(Node.Owner)), (TGCustomTree)((object)this)))
                throw new ETreeException(Borland.Delphi.Units.System.LoadResourceDynamically(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeMismatchedOwner"));
            // The root, or a node that no reachable node lists as a child, gives null.
            return FindNode(Root, (TGCustomTreeNode)((object)Node), TTraversalOrder.toPreOrder);
        }
        protected internal void SetNodeType(TGCustomTreeNode.TGCustomTreeNodeClass ANodeType)
        {
            // Changing the node type would mix node classes in one tree, so it throws once a root
            // exists; a Clear must come first.
            if (Root != null)
                throw new ETreeException(Borland.Delphi.Units.System.LoadResourceDynamically(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeNodeTypeChange"));
            FNodeType = ANodeType;
        }
        protected internal virtual void Change(object Sender)
        {
            // The tree itself, not Sender, is passed to the handler.
            if (UpdateCount <= 0)
                if (FOnChange != null)
                    FOnChange.Invoke(this);
        }
        protected internal virtual void Changing(object Sender)
        {
            if (UpdateCount <= 0)
                if (FOnChanging != null)
                    FOnChanging.Invoke(this);
        }
        /// <summary>
        /// Visits the first child, then the node, then the remaining children. For a binary node
        /// with both children this is left, node, right; with only a right child, index 0 is Right,
        /// so that subtree comes before the node.
        /// </summary>
        protected internal virtual void Infix([System.Runtime.InteropServices.In] TGCustomTreeNode CurrentNode, [System.Runtime.InteropServices.In] TTreeIterator Iterator, [System.Runtime.InteropServices.In] object ATag)
        {
            // Inorder travesal
            if (CurrentNode != null)
            {
                if (CurrentNode.ChildCount > 0)
                    Infix(CurrentNode[0], Iterator, ATag);
                Iterator.Invoke(CurrentNode, ATag);
                int I = 0;
                int __stop = (CurrentNode.ChildCount - 1);
                // Starts at 1 because child 0 was already visited before the node.
                for (I = 1; I <= __stop; I++)
                    Infix(CurrentNode[I], Iterator, ATag);
            }
        }
        /// <summary>
        /// Each node is visited before its children, which go in index order; GetCount, AssignTo
        /// and GetParentNode all walk this way.
        /// </summary>
        protected internal void Prefix([System.Runtime.InteropServices.In] TGCustomTreeNode CurrentNode, [System.Runtime.InteropServices.In] TTreeIterator Iterator, [System.Runtime.InteropServices.In] object ATag)
        {
            // Preoder traversal
            if (CurrentNode != null)
            {
                Iterator.Invoke(CurrentNode, ATag);
                int I = 0;
                int __stop = (CurrentNode.ChildCount - 1);
                for (I = 0; I <= __stop; I++)
                    Prefix(CurrentNode[I], Iterator, ATag);
            }
        }
        /// <summary>
        /// Children are visited before their node, so the root comes last.
        /// </summary>
        protected internal void Postfix([System.Runtime.InteropServices.In] TGCustomTreeNode CurrentNode, [System.Runtime.InteropServices.In] TTreeIterator Iterator, [System.Runtime.InteropServices.In] object ATag)
        {
            if (CurrentNode != null)
            {
                int I = 0;
                int __stop = (CurrentNode.ChildCount - 1);
                for (I = 0; I <= __stop; I++)
                    Postfix(CurrentNode[I], Iterator, ATag);
                Iterator.Invoke(CurrentNode, ATag);
            }
        }
        protected internal TGCustomTreeNode.TGCustomTreeNodeClass NodeType
        {
            get {return FNodeType;}
        }
        protected internal int UpdateCount
        {
            get {return FUpdateCount;}
        }
        // methods
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            // Inside one update bracket, a fresh root from this tree's NodeType replaces and frees
            // the current root, and is then filled from the source root recursively. NodeType must
            // be set, because the new root and every copied child are made by NewNode.
            if (Source is TGCustomTree)
            {
                BeginUpdate();
                try
                {
                    Root = NewNode();
                    Root.Assign((Source as TGCustomTree).Root);
                }
                finally
                {
                    EndUpdate();
                }
            }
            else Borland.Vcl.TPersistentHelper.Assign(this, Source);
        }
        /// <summary>
        /// NodeType is left unset here; SetNodeType has to run before NewNode, Assign or NewChild
        /// can create nodes.
        /// </summary>
        public TGCustomTree()
            : base()
        {
            TPersistentHelper.Create(this);
        }
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // Clear frees the whole tree through its root.
                Clear();
                Disposed_ = true;
            }
        }
        public virtual void BeginUpdate()
        {
            // Only the outermost call raises OnChanging. Example: Begin, Begin, End, End gives one
            // OnChanging at the first Begin and one OnChange at the last End, and node edits in
            // between raise nothing.
            if (UpdateCount == 0)
                Changing(this);
            FUpdateCount = (FUpdateCount + 1);
        }
        public virtual void EndUpdate()
        {
            // The count never drops below 0; an EndUpdate with no open bracket leaves it at 0 and
            // still raises OnChange.
            if (UpdateCount > 0)
                FUpdateCount = (FUpdateCount - 1);
            if (UpdateCount == 0)
                Change(this);
        }
        public virtual void Clear()
        {
            // Setting Root to null frees the old root through SetRoot, whose own bracket nests
            // inside this one, so the pair of events fires once. The events fire even when the
            // tree is already empty.
            BeginUpdate();
            try
            {
                Root = null         ;
            }
            finally
            {
                EndUpdate();
            }
        }
        public virtual void Delete(TGCustomTreeNode Node)
        {
            // Node must belong to this tree and must not be the root, since the root has no parent
            // to delete it from.
            GetParentNode(Node).DeleteChild(Node);
        }
        /// <summary>
        /// Returns the first node, in the given order, whose Item equals Item, searching only the
        /// subtree at CurrentNode, or null when nothing matches.
        /// </summary>
        public TGCustomTreeNode FindItemNode([System.Runtime.InteropServices.In] TGCustomTreeNode CurrentNode, [System.Runtime.InteropServices.In] object Item, [System.Runtime.InteropServices.In] TTraversalOrder TraversalOrder)
        {
            TGCustomTreeNode Result = null;
            try
            {
                // Item travels as the tag.
                Traverse(CurrentNode, new TTreeIterator(MatchItem), TraversalOrder, Item);
                // Reached only when the traversal ran to the end without a match aborting it.
                Result = null;
            }
            catch (Borland.Vcl.EAbort E)
            {
                // ExceptObject is set while the EAbort is handled and cleared afterwards, because
                // the abort only served to stop the walk.
                Borland.Delphi.Units.System.ExceptObject = E;
                Result = (TGCustomTreeNode)MatchObject;
                Borland.Delphi.Units.System.ExceptObject = null;
            }
            return Result;
        }
        // node -> does not have to be in the data structure
        public TGCustomTreeNode FindNode([System.Runtime.InteropServices.In] TGCustomTreeNode CurrentNode, [System.Runtime.InteropServices.In] TGCustomTreeNode Node, [System.Runtime.InteropServices.In] TTraversalOrder TraversalOrder)
        {
            // The result is the node that holds Node as a child, that is Node's parent, not Node
            // itself; GetParentNode relies on this.
            TGCustomTreeNode Result = null;
            try
            {
                // The node goes through the tag as well; if nothing in the subtree lists it as
                // a child, the traversal ends without aborting and the result is null.
                Traverse(CurrentNode, new TTreeIterator(MatchChild), TraversalOrder, Node);
                Result = null;
            }
            catch (Borland.Vcl.EAbort E)
            {
                Borland.Delphi.Units.System.ExceptObject = E;
                Result = (TGCustomTreeNode)MatchObject;
                Borland.Delphi.Units.System.ExceptObject = null;
            }
            return Result;
        }
        public bool IsLeaf(TGCustomTreeNode Node) 
        {
            bool Result = false;
            // A leaf is any node with no children; the root of a one-node tree is both leaf and
            // root.
            Result = ((Node.ChildCount) == 0);
            return Result;
        }
        public bool IsRoot(TGCustomTreeNode Node)
        {
            bool Result = false;
            // Compares with the current Root, so a node from another tree, or one not yet
            // attached, gives false.
            Result = object.Equals((TGCustomTreeNode)((object)Node), (TGCustomTreeNode)((object)Root));
            return Result;
        }
        public virtual TGCustomTreeNode NewNode()
        {
            TGCustomTreeNode Result = null;
            // The result is cast with as, so a metaclass that builds some other type yields null
            // here.
            Result = (TGCustomTreeNode)(NodeType.Create(this) as TGCustomTreeNode);
            return Result;
        }
        public virtual void Traverse([System.Runtime.InteropServices.In] TGCustomTreeNode CurrentNode, [System.Runtime.InteropServices.In] TTreeIterator Iterator, [System.Runtime.InteropServices.In] TTraversalOrder TraversalOrder, [System.Runtime.InteropServices.In] object ATag)
        {
            // A null CurrentNode visits nothing, and so does an order value outside the three
            // cases.
            switch (TraversalOrder)
            {
                case TTraversalOrder.toPreOrder:
                    Prefix(CurrentNode, Iterator, ATag);
                    break;
                case TTraversalOrder.toInOrder:
                    Infix(CurrentNode, Iterator, ATag);
                    break;
                case TTraversalOrder.toPostOrder:
                    Postfix(CurrentNode, Iterator, ATag);
                    break;
            }
        }
        // properties
        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            // Counts by walking the whole tree on every read.
            get { return this.GetCount(); }
        }
        /// <summary>
        /// Accessors lock on the tree instance, so a handler is read or replaced as a whole.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnChange()
        {
            TGCustomTree AObject = this;
            return AObject.FOnChange;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
        {
            TGCustomTree AObject = this;
            AObject.FOnChange = Value;
        }
        public event Borland.Vcl.TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {set_OnChange(value);}
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { if (get_OnChange() == value) set_OnChange(null); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnChanging()
        {
            TGCustomTree AObject = this;
            return AObject.FOnChanging;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChanging(Borland.Vcl.TNotifyEvent Value)
        {
            TGCustomTree AObject = this;
            AObject.FOnChanging = Value;
        }
        public event Borland.Vcl.TNotifyEvent OnChanging
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { set_OnChanging(value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { if (get_OnChanging() == value) set_OnChanging(null); }
        }
        [System.ComponentModel.Browsable(true)]
        public TGCustomTreeNode Root
        {
            get { return this.FRoot; }
            // Writes go through SetRoot, which frees the previous root.
            set { this.SetRoot(value); }
        }
        // references to base methods
        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
        {
            Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
        }
        void Borland.Vcl.TPersistent.DefineProperties(Borland.Vcl.TFiler Filer)
        {
            this.DefineProperties(Filer);
        }
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return Borland.Vcl.TPersistentHelper.GetOwner(this);
        }
        System.MarshalByRefObject Borland.Vcl.TPersistent.GetOwner()
        {
            return this.GetOwner();
        }
        public virtual string GetNamePath()
        {
            return Borland.Vcl.TPersistentHelper.GetNamePath(this);
        }
        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
        }
        // class references
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class TGCustomTreeClass : Borland.Delphi.TClass 
        {
            public static new TGCustomTreeClass Instance;
            public TGCustomTreeClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TGCustomTree).TypeHandle;
            }
            static TGCustomTreeClass()
            {
                Instance = new TGCustomTreeClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGCustomTree).TypeHandle);
            }

            public virtual object Create()
            {
                // Builds an empty tree with no node type set.
                return new TGCustomTree();
            }
        }
        [Borland.Delphi.TMethod(4u)]
        public static string ClassName(TGCustomTreeClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        [Borland.Delphi.TMethod(4u)]
        public static bool ClassNameIs(TGCustomTreeClass Self, [System.Runtime.InteropServices.In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [Borland.Delphi.TMethod(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))]
        public static Borland.Delphi.TClass ClassParent(TGCustomTreeClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        [Borland.Delphi.TMethod(4u)]
        public static System.Type ClassInfo(TGCustomTreeClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(TGCustomTreeClass Self, Borland.Delphi.TClass AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [Borland.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TGCustomTreeClass Self, [System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [Borland.Delphi.TMethod(4u)]
        public static string MethodName(TGCustomTreeClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))]
        public Borland.Delphi.TClass ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        static TGCustomTree()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GTree).TypeHandle);
        }
    }
    //****************************************************************
    // TGBinaryTreeNode;
    //****************************************************************
    [Borland.Delphi.TUnitName("SolriRio.Common.GTree")]
    public partial class TGBinaryTreeNode : TGCustomTreeNode
    {
        /// <summary>
        /// Slot order gives the child indices: Left is index 0 when present, and Right takes index
        /// 0 or 1 depending on whether Left is present.
        /// </summary>
        internal TGBinaryTreeNode FLeft;
        internal TGBinaryTreeNode FRight;
        // methods
        internal TGBinaryTree GetBinaryOwner()
        {
            TGBinaryTree Result = null;
            // The owner is cast to TGBinaryTree, so a node created for a tree of another class
            // fails this cast.
            Result = (TGBinaryTree)((object)(base.Owner));
            return Result;
        }

        internal TGBinaryTreeNode GetBinaryParent()
        {
            TGBinaryTreeNode Result = null;
            Result = (TGBinaryTreeNode)((object)GetParent());
            return Result;
        }

        internal void SetLeft(TGBinaryTreeNode Value)
        {
            // Unlike AddLeftChild, the previous left child is replaced without being freed; Change
            // is raised only when the reference actually differs.
            if (!object.Equals((TGBinaryTreeNode)((object)Value), (TGBinaryTreeNode)((object)Left)))
            {
                FLeft = ((TGBinaryTreeNode)((object)Value));
                Change();
            }
        }
        internal void SetRight(TGBinaryTreeNode Value)
        {
            // Replaces the right child without freeing the old one; Change is raised only when the
            // reference actually differs.
            if (!object.Equals((TGBinaryTreeNode)((object)Value), (TGBinaryTreeNode)((object)Right)))
            {
                FRight = ((TGBinaryTreeNode)((object)Value));
                Change();
            }
        }
        protected internal override TGCustomTreeNode GetChild(int Index)
        {
            TGCustomTreeNode Result = null;
            // Example: with only Right set, index 0 returns Right and index 1 throws; with both
            // set, 0 is Left and 1 is Right. Any index naming no present child throws
            // TreeInvalidIndex.
            if (Left != null && Index == 0)
            {
                Result = Left;
                return Result;
            }
            else if (Right != null && Index == 0)
            {
                Result = Right;
                return Result;
            }
            else if (Left != null && Right != null && Index == 1)
            {
                Result = Right;
                return Result;
            }
            else throw new ETreeException(Borland.Delphi.Units.System.LoadResourceDynamically(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeInvalidIndex"));
        }
        protected internal override void SetChild(int Index, TGCustomTreeNode ANode)
        {
            // Reading this[Index] first makes an invalid index throw before anything changes.
            if (!object.Equals((TGCustomTreeNode)((object)(this[Index])), (TGCustomTreeNode)((object)ANode)))
            {
                // The slot is found by identity with the current child, so assigning index 0 while
                // only Right exists replaces Right; assigning null empties that slot and lowers
                // ChildCount.
                if (object.Equals((TGBinaryTreeNode)((object)Left), (object)(this[Index])))
                    FLeft = ((TGBinaryTreeNode)((object)ANode));
                else if (object.Equals((TGBinaryTreeNode)((object)Right), (object)(this[Index])))
                    FRight = ((TGBinaryTreeNode)((object)ANode));
                Change();
            }
        }
        protected internal override int GetChildCount()
        {
            int Result = 0;
            // Counts the present slots, from 0 to 2.
            if (Left != null)
                if (Right != null)
                    Result = 2;
                else Result = 1;
            else if (Right != null)
                Result = 1;
            else Result = 0;
            return Result;
        }
        public TGBinaryTreeNode AddLeftChild()
        {
            TGBinaryTreeNode Result = null;
            // Any existing left subtree is freed and replaced by a fresh empty node from the
            // owner's NodeType.
            if (Left != null)
                Left.Free();
            FLeft = (TGBinaryTreeNode)((object)(Owner.NewNode()));
            Result = Left;
            Change();
            return Result;
        }
        public TGBinaryTreeNode AddRightChild()
        {
            TGBinaryTreeNode Result = null;
            // Any existing right subtree is freed and replaced by a fresh empty node from the
            // owner's NodeType.
            if (Right != null)
                Right.Free();
            FRight = (TGBinaryTreeNode)((object)(Owner.NewNode()));
            Result = Right;
            Change();
            return Result;
        }
        public override TGCustomTreeNode AddChild(TGCustomTreeNode ANode)
        {
            TGCustomTreeNode Result = ANode;
            // Fills Left first, then Right; a third child throws TreeNodeCapacityError. ANode must
            // be a TGBinaryTreeNode for the cast to succeed.
            if (Left == null)
                FLeft = (TGBinaryTreeNode)((object)ANode);
            else if (Right == null)
                FRight = (TGBinaryTreeNode)((object)ANode);
            else throw new ETreeException(Borland.Delphi.Units.System.LoadResourceDynamically(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeNodeCapacityError"));
            Change();
            return Result;
        }
        public override void DeleteChild(TGCustomTreeNode Node)
        {
            // The removed child is freed as well as unlinked; a node that is neither child throws
            // TreeNodeUnknownError, and then no Change is raised.
            if (object.Equals((TGBinaryTreeNode)((object)Left), (TGBinaryTreeNode)((object)Node)))
            {
                Left.Free();
                FLeft = null;
            }
            else if (object.Equals((TGBinaryTreeNode)((object)Right), (TGBinaryTreeNode)((object)Node)))
            {
                Right.Free();
                FRight = null;
            }
            else throw new ETreeException(Borland.Delphi.Units.System.LoadResourceDynamically(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeNodeUnknownError"));
            Change();
        }
        public override TGCustomTreeNode InsertChild(int Index)
        {
            TGCustomTreeNode Result = null;
            // Index 0 puts a new node in front: with Left set and Right empty, Left moves over to
            // Right first; with both set it throws. Index 1 fills Right only when Right is empty,
            // and any other index throws TreeInvalidIndex.
            if (Index == 0)
            {
                if (Left != null)
                {
                    if (Right != null)
                        throw new ETreeException(Borland.Delphi.Units.System.LoadResourceDynamically(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeNodeCapacityError"));
                    // Moving Left into Right keeps the existing child at index 1 after the new
                    // Left takes index 0.
                    FRight = (TGBinaryTreeNode)((object)Left);
                }
                FLeft = (TGBinaryTreeNode)((object)(Owner.NewNode()));
                Result = Left;
            }
            else if (Index == 1)
            {
                if (Right != null)
                    throw new ETreeException(Borland.Delphi.Units.System.LoadResourceDynamically(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeNodeCapacityError"));
                FRight = (TGBinaryTreeNode)((object)(Owner.NewNode()));
                Result = Right;
            }
            else throw new ETreeException(Borland.Delphi.Units.System.LoadResourceDynamically(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeInvalidIndex"));
            return Result;
        }
        [System.ComponentModel.Browsable(false)]
        public new object Item
        {
            get {return base.Item;}
            set { base.Item = value; }
        }
        [System.ComponentModel.Browsable(true)]
        public TGBinaryTreeNode Left
        {
            get { return this.FLeft; }
            set { this.SetLeft(value); }
        }
        [System.ComponentModel.Browsable(true)]
        public TGBinaryTreeNode Right
        {
            get { return this.FRight; }
            set { this.SetRight(value); }
        }
        [System.ComponentModel.Browsable(true)]
        public TGBinaryTree Owner
        {
            get { return this.GetBinaryOwner(); }
        }
        [System.ComponentModel.Browsable(true)]
        public new TGBinaryTreeNode Parent
        {
            // Typed view of the base parent search; it still walks from the root on each read.
            get { return this.GetBinaryParent(); }
        }
        // class references
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class TGBinaryTreeNodeClass : TGCustomTreeNode.TGCustomTreeNodeClass
        {
            public static new TGBinaryTreeNodeClass Instance;
            public TGBinaryTreeNodeClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TGBinaryTreeNode).TypeHandle;
                // Links this metaclass to the base node metaclass as its parent class.
                FClassParent = TGCustomTreeNode.TGCustomTreeNodeClass.Instance; 
            }
            static TGBinaryTreeNodeClass()
            {
                Instance = new TGBinaryTreeNodeClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGBinaryTreeNode).TypeHandle);
            }
            /// <summary>
            /// Lets NewNode create TGBinaryTreeNode instances when the tree's NodeType is this
            /// metaclass.
            /// </summary>
            public override object Create(TGCustomTree AOwner)
            {
                return new TGBinaryTreeNode(AOwner);
            }
            public virtual object Create(TGCustomTree AOwner, object AItem, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TCreateFlag.False)] TCreateFlag b)
            {
                return new TGBinaryTreeNode(AOwner, AItem, b);
            }
        }
        static TGBinaryTreeNode()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GTree).TypeHandle);
        }
        /// <summary>
        /// Only stores the owner; the node is attached later by its parent or as the tree's Root.
        /// </summary>
        public TGBinaryTreeNode(TGCustomTree AOwner)
            : base(AOwner)
        {
        }
        [Borland.Delphi.TIdentifier("CreateObject")]
        public TGBinaryTreeNode(TGCustomTree AOwner, object AItem, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TCreateFlag.False)] TCreateFlag b)
            : base(AOwner, AItem, b)
        {
        }
    }
}
