/*
 * Builds a general tree in which each node holds one object item and reaches its tree through
 * Owner, while the tree holds the root, creates nodes through a class reference, and walks nodes
 * in pre-, in- or post-order, calling a delegate on each. By default a node finds its parent by
 * asking the tree, which searches from Root for the node that lists it among its children, so each
 * Parent read costs a walk. Searches stop early: the delegate stores the hit in MatchObject and
 * calls Abort, and the caller catches the resulting EAbort to return it. Node changes are
 * forwarded to the tree, where BeginUpdate and EndUpdate count nesting so OnChanging fires on
 * entering the outermost update and OnChange on leaving it. Assign on either type makes a deep
 * copy by creating fresh nodes and copying items down the tree.
 */
namespace SolriRio.Common {
	using SolriRio.Common.Units;
	using Borland.Vcl;
	using Borland.Delphi;
	using System.Reflection;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using Borland.Vcl.Units;
	using Borland.Delphi.Units;
	using System;
	
	
	[TUnitNameAttribute("SolriRio.Common.GTree")]
	public  abstract partial class TGCustomTreeNode : MarshalByRefObject, IDisposable, __n529e580687b6b2426e710764 {
		
		/// <summary>
		/// The default parent comes from the owning tree's search from Root, so Root itself and any
		/// node not reachable from Root get null.
		/// </summary>
		protected internal virtual TGCustomTreeNode GetParent() {
			TGCustomTreeNode Result;
			Result = Owner.GetParentNode(this);
			return Result;
		}
		
		/// <summary>
		/// Forwards to the tree, which raises OnChange with the tree as sender unless an update is
		/// in progress.
		/// </summary>
		protected internal virtual void Change() {
			Owner.Change(this);
		}
		
		protected internal Object Item {
			get {
				Object Result;
				Result = FItem;
				return Result;
			}
			set {
				FItem = value;
			}
		}
		
		/// <summary>
		/// Deep copy: existing children are cleared first so the copy replaces rather than appends,
		/// the item is copied, then each source child gets a new child built by the tree and
		/// assigned recursively. Any other source type goes to the persistence helper.
		/// </summary>
		public virtual  void Assign(MarshalByRefObject Source) {
			if (Source is TGCustomTreeNode) {
				Clear();
				AssignFields(Source as TGCustomTreeNode);
				AddChildren(Source as TGCustomTreeNode);
			}
			else {
				TPersistentHelper.Assign(this, Source);
			}
		}
		
		/// <summary>
		/// Copies only the item reference; it is virtual so a subclass can copy its own fields, and
		/// Assign calls it between Clear and AddChildren.
		/// </summary>
		public virtual  void AssignFields(TGCustomTreeNode Source) {
			FItem = Source.Item;
		}
		
		public TGCustomTreeNode(TGCustomTree AOwner) {
			TPersistentHelper.Create(this);
			FOwner = AOwner;
		}
		
		/// <summary>
		/// Reached through the metaclass as CreateObject; it also stores the item, and the trailing
		/// dummy parameter is not used by the body.
		/// </summary>
		[TIdentifierAttribute("CreateObject")]
		public TGCustomTreeNode(TGCustomTree AOwner, Object AItem, [In] [DefaultParameterValue(default(dz))] dz dummy) {
			TPersistentHelper.Create(this);
			FOwner = AOwner;
			FItem = AItem;
		}
		
		/// <summary>
		/// Guarded by Disposed_, so a second Dispose does nothing; disposing removes all children
		/// through Clear.
		/// </summary>
		public virtual  void Dispose() {
			if (!Disposed_) {
				Clear();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Appends a copy of each of ANode's children after this node's existing ones, reading
		/// ANode.ChildCount once before the loop. With ANode holding 2 children and this node 1,
		/// this node ends with 3, the last two being copies.
		/// </summary>
		public virtual  void AddChildren(TGCustomTreeNode ANode) {
			int j;
			int r1;
			r1 = (ANode.ChildCount - 1);
			j = 0;
			if (j <= r1) {
				r1 = r1 + 1;
				do  {
					NewChild().Assign(ANode[j]);
					j = j + 1;
				} while (j != r1);
			}
		}
		
		/// <summary>
		/// Deletes from the last index down so the indexes still to be visited stay valid while
		/// children are removed; Change fires even when there were no children.
		/// </summary>
		public virtual  void Clear() {
			int j;
			j = (ChildCount - 1);
			if (j >= 0) {
				do  {
					DeleteChild(this[j]);
					j = j - 1;
				} while (j != -1);
			}
			Change();
		}
		
		/// <summary>
		/// Returns the first index whose child matches Node under Object.Equals, or -1 when none
		/// does; with children [a, b, a], IndexOf(a) is 0.
		/// </summary>
		public virtual  int IndexOf(TGCustomTreeNode Node) {
			int Result;
			int i;
			int r2;
			Result = (int)(-1);
			r2 = (ChildCount - 1);
			i = 0;
			if (i <= r2) {
				r2 = r2 + 1;
				do  {
					if (Object.Equals(this[i], Node)) {
						Result = i;
						break;
					}
					i = i + 1;
				} while (i != r2);
			}
			return Result;
		}
		
		/// <summary>
		/// Puts Node between this node and its parent: Node first takes this node as a child, then
		/// Node replaces this node in the parent's slot. With parent P holding [x, this, y], P ends
		/// with [x, Node, y] and Node holds this node. The parent is found by a search from Root,
		/// so this node must be reachable from Root.
		/// </summary>
		public virtual  TGCustomTreeNode InsertParent(TGCustomTreeNode Node) {
			TGCustomTreeNode Result = default(TGCustomTreeNode);
			TGCustomTreeNode p;
			TGCustomTreeNode hc;
			hc = Node.AddChild(this);
			p = Parent;
			p[p.IndexOf(this)] = Node;
			Result = hc;
			return Result;
		}
		
		/// <summary>
		/// The new node's class comes from the tree's NewNode. If attaching it raises
		/// ETreeException, the fresh node is freed before the rethrow, so no unattached node is
		/// left behind; Change fires only after a successful add.
		/// </summary>
		public virtual  TGCustomTreeNode NewChild() {
			TGCustomTreeNode Result = default(TGCustomTreeNode);
			TGCustomTreeNode i;
			i = Owner.NewNode();
			try {
				AddChild(i);
				Change();
			}
			catch (ETreeException E) {
				Borland.Delphi.Units.System.ExceptObject = E;
				i.Free();
				throw;
			}
			Result = i;
			return Result;
		}
		
		/// <summary>
		/// Children are read and written only through GetChild, SetChild and GetChildCount.
		/// </summary>
		[IndexerNameAttribute("Child")]
		[BrowsableAttribute(false)]
		public TGCustomTreeNode this[int Index] {
			get {
				TGCustomTreeNode Result;
				Result = GetChild(Index);
				return Result;
			}
			set {
				SetChild(Index, value);
			}
		}
		
		[BrowsableAttribute(true)]
		public int ChildCount {
			get {
				int Result;
				Result = GetChildCount();
				return Result;
			}
		}
		
		[BrowsableAttribute(true)]
		public TGCustomTree Owner {
			get {
				TGCustomTree Result;
				Result = FOwner;
				return Result;
			}
		}
		
		/// <summary>
		/// Each read runs a search from Root, taking time in proportion to the nodes visited before
		/// the parent is found.
		/// </summary>
		[BrowsableAttribute(true)]
		public TGCustomTreeNode Parent {
			get {
				TGCustomTreeNode Result;
				Result = GetParent();
				return Result;
			}
		}
		
		protected internal virtual void AssignTo(MarshalByRefObject Dest) {
			TPersistentHelper.AssignTo(this, Dest);
		}
		
		/// <summary>
		/// The explicit interface members forward to the virtual protected methods, so overrides
		/// also apply when called through the interface.
		/// </summary>
		void __n529e580687b6b2426e710764.AssignTo(MarshalByRefObject Dest) {
			this.AssignTo(Dest);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer) {
			TPersistentHelper.DefineProperties(this, Filer);
		}
		
		void __n529e580687b6b2426e710764.DefineProperties(TFiler Filer) {
			this.DefineProperties(Filer);
		}
		
		protected internal virtual MarshalByRefObject GetOwner() {
			MarshalByRefObject Result = default(MarshalByRefObject);
			Result = TPersistentHelper.GetOwner(this);
			return Result;
		}
		
		MarshalByRefObject __n529e580687b6b2426e710764.GetOwner() {
			MarshalByRefObject Result = default(MarshalByRefObject);
			Result = this.GetOwner();
			return Result;
		}
		
		public virtual  string GetNamePath() {
			string Result = default(string);
			Result = TPersistentHelper.GetNamePath(this);
			return Result;
		}
		
		public virtual  IDesignerNotify GetRootDesigner() {
			IDesignerNotify Result = default(IDesignerNotify);
			Result = TPersistentHelper.GetRootDesigner(this);
			return Result;
		}
		
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() {
			__na21253d601aa31a4612b438b Result = default(__na21253d601aa31a4612b438b);
			Result = TObjectHelper.ClassType(this);
			return Result;
		}
		
		/// <summary>
		/// These class-level helpers take the metaclass instance as Self and pass it to
		/// TObjectHelper.
		/// </summary>
		[TMethodAttribute(4u)]
		public static string ClassName(TGCustomTreeNodeClass Self) {
			string Result = default(string);
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(TGCustomTreeNodeClass Self, [In] string Name) {
			bool Result = default(bool);
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TGCustomTreeNodeClass Self) {
			__na21253d601aa31a4612b438b Result = default(__na21253d601aa31a4612b438b);
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}
		
		[TMethodAttribute(4u)]
		public static Type ClassInfo(TGCustomTreeNodeClass Self) {
			Type Result = default(Type);
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(TGCustomTreeNodeClass Self, __na21253d601aa31a4612b438b AClass) {
			bool Result = default(bool);
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}
		
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TGCustomTreeNodeClass Self, [In] string AName) {
			MemberInfo Result = default(MemberInfo);
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(TGCustomTreeNodeClass Self, MemberInfo ACode) {
			string Result = default(string);
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}
		
		public Object FieldAddress([In] string AName) {
			Object Result = default(Object);
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}
		
		public void Dispatch(ref Object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Makes GTree's static constructor run before the node type is first used.
		/// </summary>
		static TGCustomTreeNode() {
			RuntimeHelpers.RunClassConstructor(typeof(GTree).TypeHandle);
		}

		#region External class meta data

		/// <summary>
		/// Metaclass for the node type: it keeps the type handle and builds instances by
		/// reflection, and the tree's NewNode calls its Create with the tree as owner.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliantAttribute(false)]
		public class TGCustomTreeNodeClass : __na21253d601aa31a4612b438b {

			public TGCustomTreeNodeClass() {
				FInstanceTypeHandle = typeof(TGCustomTreeNode).TypeHandle;
			}
			
			static TGCustomTreeNodeClass() {
				gu = new TGCustomTreeNodeClass();
				RuntimeHelpers.RunClassConstructor(typeof(TGCustomTreeNode).TypeHandle);
			}
			
			/// <summary>
			/// Activator picks the constructor whose parameters match the argument array, here the
			/// one taking only the owner.
			/// </summary>
			public virtual Object Create(TGCustomTree AOwner) {
				Object Result = default(Object);
				Result = /* Constructor call */ Activator.CreateInstance(typeof(TGCustomTreeNode), new Object[] { AOwner });
				return Result;
			}
			
			public virtual Object CreateObject(TGCustomTree AOwner, Object AItem, [In] [DefaultParameterValue(default(dz))] dz dummy) {
				Object Result = default(Object);
				Result = /* Constructor call */ Activator.CreateInstance(typeof(TGCustomTreeNode), new Object[] { AOwner, AItem, dummy });
				return Result;
			}
		}

		#endregion
		}
	
	[TUnitNameAttribute("SolriRio.Common.GTree")]
	public  partial class TGCustomTree : MarshalByRefObject, IDisposable, __n529e580687b6b2426e710764 {
		
		internal void AddItem(TGCustomTreeNode ANode, int ATag) {
			if ((Object)ATag is TGCustomLinkedList) {
				((Object)ATag as TGCustomLinkedList).Add(ANode.Item);
			}
			else {
				if ((Object)ATag is TList) {
					((Object)ATag as TList).Add(ANode.Item);
				}
			}
		}
		
		/// <summary>
		/// Follows the same stop-on-match pattern as FindNode's delegate: store the node in
		/// MatchObject, then Abort raises EAbort to unwind the walk.
		/// </summary>
		internal void MatchChild(TGCustomTreeNode ANode, int ATag) {
			if ((ANode.IndexOf((Object)ATag as TGCustomTreeNode) > (int)(-1))) {
				MatchObject = ANode;
				SysUtils.Abort();
			}
		}
		
		internal void MatchItem(TGCustomTreeNode ANode, int ATag) {
			if (Object.Equals(ANode.Item, ATag)) {
				MatchObject = ANode;
				SysUtils.Abort();
			}
		}
		
		/// <summary>
		/// Does nothing when Value is already Root; otherwise it frees the old root and stores
		/// Value inside one update, so listeners see a single OnChanging and OnChange pair. A null
		/// Value empties the tree.
		/// </summary>
		internal void SetRoot(TGCustomTreeNode Value) {
			if (!Object.Equals(Value, Root)) {
				BeginUpdate();
				try {
					if (Root != null) {
						Root.Free();
					}
					FRoot = Value;
				}
				finally {
					EndUpdate();
				}
			}
		}
		
		/// <summary>
		/// Counts every node reachable from the root, so a root with 2 children, one of which has
		/// 3 children, gives 6.
		/// </summary>
		internal int GetCount() {
			int Result = default(int);
			int n = 0;
			if (Root == null) {
				Result = (int)(0);
			}
			else {
				Traverse(Root, new TTreeIterator(delegate(TGCustomTreeNode ANode, int ATag) { n = n + 1; }), TTraversalOrder.toPreOrder, 0);
				Result = n;
			}
			return Result;
		}
		
		/// <summary>
		/// Flattens the tree into a list in pre-order after clearing the list; root A with children
		/// B (holding C) and D gives the items of A, B, C, D. An empty tree leaves the list empty
		/// because Prefix ignores a null node.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest) {
			if (Dest is TGCustomLinkedList) {
				TGCustomLinkedList _tmp2;
				(_tmp2 = Dest as TGCustomLinkedList).Clear();
				Traverse(Root, new TTreeIterator(delegate(TGCustomTreeNode ANode, int ATag) { _tmp2.Add(ANode.Item); }), TTraversalOrder.toPreOrder, 0);
			}
			else {
				if (Dest is TList) {
					TList _tmp3;
					(_tmp3 = Dest as TList).Clear();
					Traverse(Root, new TTreeIterator(delegate(TGCustomTreeNode ANode, int ATag) { _tmp3.Add(ANode.Item); }), TTraversalOrder.toPreOrder, 0);
				}
				else {
					TPersistentHelper.AssignTo(this, Dest);
				}
			}
		}
		
		void __n529e580687b6b2426e710764.AssignTo(MarshalByRefObject Dest) {
			this.AssignTo(Dest);
		}
		
		/// <summary>
		/// Rejects nodes of another tree with ETreeException, then returns the node under Root
		/// whose children include Node; Root and unreachable nodes give null.
		/// </summary>
		protected internal virtual TGCustomTreeNode GetParentNode(TGCustomTreeNode Node) {
			TGCustomTreeNode Result = default(TGCustomTreeNode);
			if (!Object.Equals(Node.Owner, this)) {
				throw new ETreeException(Borland.Delphi.Units.System.LoadResString(typeof(GTree), "SolriRio.Common.GTree:TreeMismatchedOwner"));
			}
			Result = FindNode(Root, Node, TTraversalOrder.toPreOrder);
			return Result;
		}
		
		/// <summary>
		/// The node class may change only while the tree is empty, since existing nodes would keep
		/// the old class.
		/// </summary>
		protected internal void SetNodeType(TGCustomTreeNode.TGCustomTreeNodeClass ANodeType) {
			if (Root != null) {
				throw new ETreeException(Borland.Delphi.Units.System.LoadResString(typeof(GTree), "SolriRio.Common.GTree:TreeNodeTypeChange"));
			}
			FNodeType = ANodeType;
		}
		
		/// <summary>
		/// Sender is not passed on, so handlers always receive the tree, and nothing fires while
		/// UpdateCount is positive.
		/// </summary>
		protected internal virtual void Change(Object Sender) {
			if (UpdateCount <= (int)(0) && FOnChange != null) {
				FOnChange(this);
			}
		}
		
		protected internal virtual void Changing(Object Sender) {
			if (UpdateCount <= (int)(0) && FOnChanging != null) {
				FOnChanging(this);
			}
		}
		
		/// <summary>
		/// Visits the first child's subtree, then the node, then the remaining children's subtrees;
		/// for a node with children [a, b, c] the order is a's subtree, the node, b's subtree, c's
		/// subtree.
		/// </summary>
		protected internal virtual void Infix([In] TGCustomTreeNode CurrentNode, [In] TTreeIterator Iterator, [In] int ATag) {
			int j;
			int r3;
			if (CurrentNode != null) {
				if (CurrentNode.ChildCount > (int)(0)) {
					Infix(CurrentNode[0], Iterator, ATag);
				}
				Iterator(CurrentNode, ATag);
				r3 = (CurrentNode.ChildCount - 1);
				j = 1;
				if (j <= r3) {
					r3 = r3 + 1;
					do  {
						Infix(CurrentNode[j], Iterator, ATag);
						j = j + 1;
					} while (j != r3);
				}
			}
		}
		
		/// <summary>
		/// Visits the node before its children; ChildCount is read after the delegate runs, so
		/// children the delegate adds to the current node are visited too.
		/// </summary>
		protected internal void Prefix([In] TGCustomTreeNode CurrentNode, [In] TTreeIterator Iterator, [In] int ATag) {
			int j;
			int r4;
			if (CurrentNode != null) {
				Iterator(CurrentNode, ATag);
				r4 = (CurrentNode.ChildCount - 1);
				j = 0;
				if (j <= r4) {
					r4 = r4 + 1;
					do  {
						Prefix(CurrentNode[j], Iterator, ATag);
						j = j + 1;
					} while (j != r4);
				}
			}
		}
		
		/// <summary>
		/// Visits children before the node, so the starting node comes last; root A with children B
		/// and C gives B, C, A.
		/// </summary>
		protected internal void Postfix([In] TGCustomTreeNode CurrentNode, [In] TTreeIterator Iterator, [In] int ATag) {
			int j;
			int r5;
			if (CurrentNode != null) {
				r5 = (CurrentNode.ChildCount - 1);
				j = 0;
				if (j <= r5) {
					r5 = r5 + 1;
					do  {
						Postfix(CurrentNode[j], Iterator, ATag);
						j = j + 1;
					} while (j != r5);
				}
				Iterator(CurrentNode, ATag);
			}
		}
		
		protected internal TGCustomTreeNode.TGCustomTreeNodeClass NodeType {
			get {
				TGCustomTreeNode.TGCustomTreeNodeClass Result;
				Result = FNodeType;
				return Result;
			}
		}
		
		protected internal int UpdateCount {
			get {
				int Result;
				Result = FUpdateCount;
				return Result;
			}
		}
		
		/// <summary>
		/// Replaces Root with a fresh node, which frees the old root through SetRoot, then
		/// deep-copies the source root into it. The whole copy runs inside one update, so OnChange
		/// fires once.
		/// </summary>
		public virtual  void Assign(MarshalByRefObject Source) {
			if (Source is TGCustomTree) {
				BeginUpdate();
				try {
					Root = NewNode();
					Root.Assign((Source as TGCustomTree).Root);
				}
				finally {
					EndUpdate();
				}
			}
			else {
				TPersistentHelper.Assign(this, Source);
			}
		}
		
		public TGCustomTree() : 
				base() {
			TPersistentHelper.Create(this);
		}
		
		public virtual  void Dispose() {
			if (!Disposed_) {
				Clear();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Only the step from 0 to 1 fires OnChanging; nested calls just raise the count.
		/// </summary>
		public virtual  void BeginUpdate() {
			if (UpdateCount == (int)(0)) {
				Changing(this);
			}
			FUpdateCount = FUpdateCount + 1;
		}
		
		/// <summary>
		/// The count never drops below zero, and OnChange fires whenever it is zero after the call,
		/// including an EndUpdate with no matching BeginUpdate. Begin, Begin, End, End gives one
		/// OnChanging and one OnChange, the second End raising it.
		/// </summary>
		public virtual  void EndUpdate() {
			if (UpdateCount > (int)(0)) {
				FUpdateCount = FUpdateCount - 1;
			}
			if (UpdateCount == (int)(0)) {
				Change(this);
			}
		}
		
		/// <summary>
		/// Setting Root to null goes through SetRoot, which frees the old root; on an empty tree
		/// SetRoot does nothing, but EndUpdate still raises OnChange.
		/// </summary>
		public virtual  void Clear() {
			BeginUpdate();
			try {
				Root = null;
			}
			finally {
				EndUpdate();
			}
		}
		
		/// <summary>
		/// Finds the parent by a search from Root, then removes the node through it.
		/// </summary>
		public virtual  void Delete(TGCustomTreeNode Node) {
			GetParentNode(Node).DeleteChild(Node);
		}
		
		public TGCustomTreeNode FindItemNode([In] TGCustomTreeNode CurrentNode, [In] Object Item, [In] TTraversalOrder TraversalOrder) {
			TGCustomTreeNode Result = default(TGCustomTreeNode);
			try {
				// The iterator compares each node's item with Item directly, and a completed
				// traversal means no node matched, so the result is null.
				Traverse(CurrentNode, new TTreeIterator(delegate(TGCustomTreeNode ANode, int ATag) {
					if (Object.Equals(ANode.Item, Item)) {
						MatchObject = ANode;
						SysUtils.Abort();
					}
				}), TraversalOrder, 0);
				Result = null;
			}
			catch (EAbort E) {
				Borland.Delphi.Units.System.ExceptObject = E;
				Result = (TGCustomTreeNode)MatchObject;
				Borland.Delphi.Units.System.ExceptObject = null;
			}
			return Result;
		}
		
		/// <summary>
		/// Returns the parent of Node, not Node itself: the first node, in the given order starting
		/// at CurrentNode, whose children include Node.
		/// </summary>
		public TGCustomTreeNode FindNode([In] TGCustomTreeNode CurrentNode, [In] TGCustomTreeNode Node, [In] TTraversalOrder TraversalOrder) {
			TGCustomTreeNode Result = default(TGCustomTreeNode);
			try {
				// The iterator compares each node's children with Node directly; reaching the next
				// line means no node listed Node as a child.
				Traverse(CurrentNode, new TTreeIterator(delegate(TGCustomTreeNode ANode, int ATag) {
					if ((ANode.IndexOf(Node) > (int)(-1))) {
						MatchObject = ANode;
						SysUtils.Abort();
					}
				}), TraversalOrder, 0);
				Result = null;
			}
			catch (EAbort E) {
				Borland.Delphi.Units.System.ExceptObject = E;
				Result = (TGCustomTreeNode)MatchObject;
				Borland.Delphi.Units.System.ExceptObject = null;
			}
			return Result;
		}
		
		public  bool IsLeaf(TGCustomTreeNode Node) {
			bool Result = default(bool);
			Result = Node.ChildCount == (int)(0);
			return Result;
		}
		
		public  bool IsRoot(TGCustomTreeNode Node) {
			bool Result = default(bool);
			Result = Object.Equals(Node, Root);
			return Result;
		}
		
		/// <summary>
		/// The node class comes from NodeType, and the new node has this tree as owner but is not
		/// yet attached anywhere.
		/// </summary>
		public virtual  TGCustomTreeNode NewNode() {
			TGCustomTreeNode Result = default(TGCustomTreeNode);
			Result = NodeType.Create(this) as TGCustomTreeNode;
			return Result;
		}
		
		/// <summary>
		/// An order value other than the three listed visits nothing.
		/// </summary>
		public virtual  void Traverse([In] TGCustomTreeNode CurrentNode, [In] TTreeIterator Iterator, [In] TTraversalOrder TraversalOrder, [In] int ATag) {
			switch (TraversalOrder) {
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
		
		[BrowsableAttribute(false)]
		public int Count {
			get {
				int Result;
				Result = GetCount();
				return Result;
			}
		}
		
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange() {
			TNotifyEvent Result;
			Result = FOnChange;
			return Result;
		}
		
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value) {
			FOnChange = Value;
		}
		
		/// <summary>
		/// OnChange holds one handler: add replaces any stored handler rather than combining with
		/// it, and remove clears it only when the given delegate is the one stored.
		/// </summary>
		public event TNotifyEvent OnChange {
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add {
				set_OnChange(value);
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove {
				if ((Object)get_OnChange() == (Object)value) {
					set_OnChange(null);
				}
			}
		}
		
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChanging() {
			TNotifyEvent Result;
			Result = FOnChanging;
			return Result;
		}
		
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public void set_OnChanging(TNotifyEvent Value) {
			FOnChanging = Value;
		}
		
		/// <summary>
		/// Same single-handler rule as OnChange: a second add replaces the first handler.
		/// </summary>
		public event TNotifyEvent OnChanging {
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add {
				set_OnChanging(value);
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove {
				if ((Object)get_OnChanging() == (Object)value) {
					set_OnChanging(null);
				}
			}
		}
		
		[BrowsableAttribute(true)]
		public TGCustomTreeNode Root {
			get {
				TGCustomTreeNode Result;
				Result = FRoot;
				return Result;
			}
			set {
				SetRoot(value);
			}
		}
		
		protected internal virtual void DefineProperties(TFiler Filer) {
			TPersistentHelper.DefineProperties(this, Filer);
		}
		
		void __n529e580687b6b2426e710764.DefineProperties(TFiler Filer) {
			this.DefineProperties(Filer);
		}
		
		protected internal virtual MarshalByRefObject GetOwner() {
			MarshalByRefObject Result = default(MarshalByRefObject);
			Result = TPersistentHelper.GetOwner(this);
			return Result;
		}
		
		MarshalByRefObject __n529e580687b6b2426e710764.GetOwner() {
			MarshalByRefObject Result = default(MarshalByRefObject);
			Result = this.GetOwner();
			return Result;
		}
		
		public virtual  string GetNamePath() {
			string Result = default(string);
			Result = TPersistentHelper.GetNamePath(this);
			return Result;
		}
		
		public virtual  IDesignerNotify GetRootDesigner() {
			IDesignerNotify Result = default(IDesignerNotify);
			Result = TPersistentHelper.GetRootDesigner(this);
			return Result;
		}
		
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() {
			__na21253d601aa31a4612b438b Result = default(__na21253d601aa31a4612b438b);
			Result = TObjectHelper.ClassType(this);
			return Result;
		}
		
		[TMethodAttribute(4u)]
		public static string ClassName(TGCustomTreeClass Self) {
			string Result = default(string);
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(TGCustomTreeClass Self, [In] string Name) {
			bool Result = default(bool);
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TGCustomTreeClass Self) {
			__na21253d601aa31a4612b438b Result = default(__na21253d601aa31a4612b438b);
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}
		
		[TMethodAttribute(4u)]
		public static Type ClassInfo(TGCustomTreeClass Self) {
			Type Result = default(Type);
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(TGCustomTreeClass Self, __na21253d601aa31a4612b438b AClass) {
			bool Result = default(bool);
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}
		
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TGCustomTreeClass Self, [In] string AName) {
			MemberInfo Result = default(MemberInfo);
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(TGCustomTreeClass Self, MemberInfo ACode) {
			string Result = default(string);
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}
		
		public Object FieldAddress([In] string AName) {
			Object Result = default(Object);
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}
		
		public void Dispatch(ref Object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Makes GTree's static constructor run before the tree type is first used.
		/// </summary>
		static TGCustomTree() {
			RuntimeHelpers.RunClassConstructor(typeof(GTree).TypeHandle);
		}

		#region External class meta data

		/// <summary>
		/// Metaclass for the tree type; Create returns a new empty tree.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliantAttribute(false)]
		public class TGCustomTreeClass : __na21253d601aa31a4612b438b {

			public TGCustomTreeClass() {
				FInstanceTypeHandle = typeof(TGCustomTree).TypeHandle;
			}
			
			/// <summary>
			/// Stores one shared instance, then runs TGCustomTree's static constructor.
			/// </summary>
			static TGCustomTreeClass() {
				gv = new TGCustomTreeClass();
				RuntimeHelpers.RunClassConstructor(typeof(TGCustomTree).TypeHandle);
			}
			
			public virtual Object Create() {
				Object Result = default(Object);
				Result = /* Constructor call */ new TGCustomTree();
				return Result;
			}
		}

		#endregion
		}
}
