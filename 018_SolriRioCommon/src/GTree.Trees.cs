/*
 * Holds two tree types. The first is a self-balancing binary search tree ordered by an integer
 * Priority. The second is a general tree whose nodes keep an ordered list of children. For the
 * balanced tree, Add walks down from the root and links a new leaf. It then hands the deepest
 * unbalanced ancestor on that path to Rebalance, which updates the balance factors and rotates
 * when needed. Delete rebuilds the whole tree through Add. Each nested Meta class records the type
 * handle and parent class reference for its outer type and returns new instances of it.
 */
namespace SolriRio.Common
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using SolriRio.Common.Units;
	public partial class TGHeightBalancedTree : TGBinaryTree
	{
		[ComVisible(false)]
        [CLSCompliant(false)]
		public partial class MetaTGHeightBalancedTree : TGBinaryTree.df
		{
			
			/// <summary>
			/// Records the type handle of TGHeightBalancedTree and takes its class parent from
			/// TGBinaryTree's meta class.
			/// </summary>
			public MetaTGHeightBalancedTree() 
				: base()
			{
				FInstanceTypeHandle = typeof(TGHeightBalancedTree).TypeHandle;
				FClassParent = TGBinaryTree.df.jm;
			}
			
			/// <summary>
			/// Builds one meta instance when the type is first used, then forces
			/// TGHeightBalancedTree's static constructor to run.
			/// </summary>
			static MetaTGHeightBalancedTree()
			{
				jo = new MetaTGHeightBalancedTree();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGHeightBalancedTree).TypeHandle);
			}
			
			/// <summary>
			/// Factory override that creates a new, empty TGHeightBalancedTree.
			/// </summary>
			public override System.Object __n44d8890f883820620ec58307()
			{
				return new TGHeightBalancedTree();
			}
		}
		
		/// <summary>
		/// Direct cast, so a root of any other node type throws InvalidCastException instead of
		/// returning null.
		/// </summary>
		internal TGHeightBalancedTreeNode GetRoot()
		{
			return (TGHeightBalancedTreeNode)base.Root;
		}
		
		internal void SetRoot(TGHeightBalancedTreeNode Value)
		{
			base.Root = Value;
		}
		
		/// <summary>
		/// RecentNode is the deepest node on the insert path whose balance factor was nonzero (or
		/// the start node if none), and ParentNode is its parent. Returns the subtree root that
		/// ends up in RecentNode's place. Example: inserting 30, 20, 10 leaves 30 at MaxValue and
		/// 20 at MaxValue, so a single rotation makes 20 the root over 10 and 30, with both factors
		/// reset to 0.
		/// </summary>
		protected internal virtual TGHeightBalancedTreeNode Rebalance(TGHeightBalancedTreeNode ANewNode, TGHeightBalancedTreeNode CurrentNode, TGHeightBalancedTreeNode RecentNode, TGHeightBalancedTreeNode ParentNode, System.Int32 Priority)
		{
			TGHeightBalancedTreeNode result = default(TGHeightBalancedTreeNode);
			TGHeightBalancedTreeNode TempNode1 = default(TGHeightBalancedTreeNode);
			TGHeightBalancedTreeNode TempNode2 = default(TGHeightBalancedTreeNode);
			int BalanceFlag = 0;
			result = ANewNode;
			// BalanceFlag records which side of RecentNode received the insert: 1 for left, -1 for
			// right. The same <= rule as in Add decides the side.
			if (Priority > RecentNode.Priority)
			{
				CurrentNode = RecentNode.Right;
				BalanceFlag = -1;
			}
			else
			{
				CurrentNode = RecentNode.Left;
				BalanceFlag = 1;
			}
			// Keeps RecentNode's child on the insert side; a rotation pivots on it.
			TempNode1 = CurrentNode;
			// Nodes strictly between RecentNode and the new node had factor 0, or RecentNode would
			// have been lower. Each is tilted toward the side the path takes: MaxValue for left,
			// MinValue for right.
			while (!(object.Equals((object)(CurrentNode), (object)(result))))
			{
				if (Priority > CurrentNode.Priority)
				{
					CurrentNode.BalanceFactor = TBalanceFactor.MinValue;
					CurrentNode = CurrentNode.Right;
				}
				else
				{
					CurrentNode.BalanceFactor = TBalanceFactor.MaxValue;
					CurrentNode = CurrentNode.Left;
				}
			}
			// A balanced RecentNode only tilts toward the insert side, and no rotation is needed.
			if ((sbyte)RecentNode.BalanceFactor == (sbyte)0)
			{
				switch (BalanceFlag)
				{
					case 1:
						RecentNode.BalanceFactor = TBalanceFactor.MaxValue;
						break;
					
					case -1:
						RecentNode.BalanceFactor = TBalanceFactor.MinValue;
						break;
				}
			}
			else if (checked((int)RecentNode.BalanceFactor + (int)BalanceFlag) == 0)
			{
				// The insert went to the side RecentNode did not lean toward, so it is now
				// balanced.
				RecentNode.BalanceFactor = 0;
			}
			else
			{
				// RecentNode already leaned toward the insert side, so the subtree is rotated.
				if (BalanceFlag == 1)
				{
					// The child leans the same way (left-left), so one right rotation lifts
					// TempNode1 above RecentNode.
					if (TempNode1.BalanceFactor == TBalanceFactor.MaxValue)
					{
						RecentNode.Left = TempNode1.Right;
						TempNode1.Right = RecentNode;
						RecentNode.BalanceFactor = 0;
						TempNode1.BalanceFactor = 0;
					}
					else
					{
						// The child leans the other way (left-right), so a double rotation lifts
						// the grandchild TempNode2 above both.
						TempNode2 = TempNode1.Right;
						TempNode1.Right = TempNode2.Left;
						RecentNode.Left = TempNode2.Right;
						TempNode2.Left = TempNode1;
						TempNode2.Right = RecentNode;
						// TempNode2's old factor shows which of its subtrees grew. That decides
						// which of its two new children is left uneven.
						switch (TempNode2.BalanceFactor)
						{
							case TBalanceFactor.MinValue:
								RecentNode.BalanceFactor = 0;
								TempNode1.BalanceFactor = TBalanceFactor.MaxValue;
							break;
							
							case 0:
								RecentNode.BalanceFactor = 0;
								TempNode1.BalanceFactor = 0;
							break;
							
							case TBalanceFactor.MaxValue:
								RecentNode.BalanceFactor = TBalanceFactor.MinValue;
								TempNode1.BalanceFactor = 0;
							break;
						}
						TempNode2.BalanceFactor = 0;
						// TempNode1 now holds the new subtree root, for the reattachment below and
						// for the result.
						TempNode1 = TempNode2;
					}
				}
				else if (BalanceFlag == -1)
				{
					if (TempNode1.BalanceFactor == TBalanceFactor.MinValue)
					{
						RecentNode.Right = TempNode1.Left;
						TempNode1.Left = RecentNode;
						RecentNode.BalanceFactor = 0;
						TempNode1.BalanceFactor = 0;
					}
					else
					{
						TempNode2 = TempNode1.Left;
						TempNode1.Left = TempNode2.Right;
						RecentNode.Right = TempNode2.Left;
						TempNode2.Right = TempNode1;
						TempNode2.Left = RecentNode;
						switch (TempNode2.BalanceFactor)
						{
							case TBalanceFactor.MinValue:
								RecentNode.BalanceFactor = TBalanceFactor.MaxValue;
								TempNode1.BalanceFactor = 0;
							break;
							
							case 0:
								RecentNode.BalanceFactor = 0;
								TempNode1.BalanceFactor = 0;
							break;
							
							case TBalanceFactor.MaxValue:
								RecentNode.BalanceFactor = 0;
								TempNode1.BalanceFactor = TBalanceFactor.MinValue;
							break;
						}
						TempNode2.BalanceFactor = 0;
						TempNode1 = TempNode2;
					}
				}
				// Hooks the rotated subtree back where RecentNode was: into FRoot when it had no
				// parent, else into the matching child slot.
				if (ParentNode == null)
				{
					FRoot = TempNode1;
				}
				else if (object.Equals((object)(ParentNode.Left), (object)(RecentNode)))
				{
					ParentNode.Left = TempNode1;
				}
				else if (object.Equals((object)(ParentNode.Right), (object)(RecentNode)))
				{
					ParentNode.Right = TempNode1;
				}
			}
			result = TempNode1;
			return result;
		}
		
		public TGHeightBalancedTree() : 
				base()
		{
			// Sets the node type that the base tree uses for this tree.
			SetNodeType(TGHeightBalancedTreeNode.dg.jn);
		}
		
		/// <summary>
		/// Creates a node already owned by this tree and carrying the given priority.
		/// </summary>
		public virtual TGHeightBalancedTreeNode NewNode(System.Int32 Priority)
		{
			return new TGHeightBalancedTreeNode(this, Priority);
		}
		
		/// <summary>
		/// Starts the search at Root; the overload also falls back to Root when given null.
		/// </summary>
		public TGHeightBalancedTreeNode Add(object Item, System.Int32 Priority)
		{
			return Add(Item, Priority, this.Root);
		}
		
		/// <summary>
		/// Returns the new node, or the existing node with that priority when Duplicates is
		/// dupIgnore.
		/// </summary>
		public virtual TGHeightBalancedTreeNode Add(object Item, System.Int32 Priority, TGHeightBalancedTreeNode ANode)
		{
			TGHeightBalancedTreeNode result = default(TGHeightBalancedTreeNode);
			TGHeightBalancedTreeNode Node1 = default(TGHeightBalancedTreeNode);
			TGHeightBalancedTreeNode NextNode = default(TGHeightBalancedTreeNode);
			TGHeightBalancedTreeNode ParentNode = default(TGHeightBalancedTreeNode);
			TGHeightBalancedTreeNode PrevNode = default(TGHeightBalancedTreeNode);
			TGHeightBalancedTreeNode RecentNode = default(TGHeightBalancedTreeNode);
			// The try/finally pairs EndUpdate with this call even on the early returns and the
			// dupError exception.
			BeginUpdate();
			try
			{
				if (ANode == null)
				{
					ANode = Root;
				}
				// An empty tree takes the new node as its root; nothing needs rebalancing.
				if (Root == null)
				{
					Node1 = NewNode(Priority);
					Root = Node1;
					Node1.Item = Item;
					return Node1;
				}
				else
				{
					Node1 = null;
					NextNode = ANode;
					PrevNode = null;
					// If no node on the path is unbalanced, Rebalance starts from ANode with no
					// parent.
					RecentNode = ANode;
					ParentNode = null;
					if (NextNode != null)
					{
						do
						{
							// Tracks the deepest node with a nonzero factor, plus its parent in
							// PrevNode, since only that subtree can need a rotation.
							if ((sbyte)NextNode.BalanceFactor != (sbyte)0)
							{
								RecentNode = NextNode;
								PrevNode = ParentNode;
							}
							ParentNode = NextNode;
							if (Priority < NextNode.Priority)
							{
								NextNode = NextNode.Left;
							}
							else if (Priority > NextNode.Priority)
							{
								NextNode = NextNode.Right;
							}
							else if (Duplicates == TDuplicates.dupAccept)
							{
								// Equal priorities under dupAccept keep descending left, matching
								// the <= test used when linking the leaf.
								NextNode = NextNode.Left;
							}
							else
							{
								// Any other duplicate mode stops at the node that already holds
								// this priority.
								Node1 = NextNode;
								break;
							}
						}
						while (!(NextNode == null));
					}
					// dupIgnore hands back the existing node untouched; dupError throws before
					// anything is linked.
					if (Node1 != null)
					{
						switch (Duplicates)
						{
							case TDuplicates.dupIgnore:
							return Node1;
							
							case TDuplicates.dupError:
							throw (new EStringListError("Duplicate priorities in tree"));
						}
					}
					if (Node1 == null)
					{
						Node1 = (TGHeightBalancedTreeNode)NewNode();
						Node1.Item = Item;
						Node1.FPriority = Priority;
					}
					// ParentNode is the last node visited; the same comparison as in the descent
					// picks its empty slot.
					if (Priority <= ParentNode.Priority)
					{
						ParentNode.Left = Node1;
					}
					else
					{
						ParentNode.Right = Node1;
					}
					// The return value is not needed here because Rebalance already writes the
					// subtree root into the parent or FRoot.
					Rebalance(Node1, NextNode, RecentNode, PrevNode, Priority);
				}
			}
			finally
			{
				EndUpdate();
			}
			result = Node1;
			return result;
		}
		
		public void Delete(object Item, System.Int32 Priority, TGHeightBalancedTreeNode ANode)
		{
			TGHeightBalancedTreeNode HNode = default(TGHeightBalancedTreeNode);
			TGHeightBalancedTreeNode ParentNode = default(TGHeightBalancedTreeNode);
			if (object.Equals((object)(ANode), (object)(Item)) && ANode.Priority == Priority)
			{
				ANode = FindNode(ref ParentNode, Priority, Item);
			}
			if (ANode != null)
			{
				HNode = Root;
				while (HNode != null && !object.Equals(HNode, ANode))
				{
					if (ANode.Priority > HNode.Priority)
					{
						HNode = HNode.Right;
					}
					else
					{
						HNode = HNode.Left;
					}
				}
			}
			// The node must match both priority and item; if there is no match, the tree is left
			// as it is.
			ANode = FindNode(ref ParentNode, Priority, Item);
			if (ANode != null)
			{
				// The tree is built again from its other nodes, parents before children, through
				// Add, which keeps it balanced.
				System.Collections.Generic.List<object> Items = new System.Collections.Generic.List<object>();
				System.Collections.Generic.List<System.Int32> Priorities = new System.Collections.Generic.List<System.Int32>();
				// Pre-order puts each parent before its children, so re-adding rebuilds a similar
				// shape. Example: deleting 10 from 20 with children 10 and 30 collects 20 then 30,
				// which re-add as root 20 with right child 30.
				Traverse(Root, new TTreeIterator((N, ATag) =>
				{
					if (!object.Equals(N, ANode))
					{
						Items.Add(N.Item);
						Priorities.Add(((TGHeightBalancedTreeNode)N).Priority);
					}
				}), TTraversalOrder.toPreOrder, 0);
				BeginUpdate();
				try
				{
					// Clearing Root makes the first re-added item the new root.
					Root = null;
					for (System.Int32 I = 0; I < Items.Count; I++)
					{
						Add(Items[I], Priorities[I]);
					}
				}
				finally
				{
					EndUpdate();
				}
			}
		}
		
		public virtual void Delete(object Item, System.Int32 Priority)
		{
			Delete(Item, Priority, Root);
		}
		
		/// <summary>
		/// Searches by priority alone and stops at the first node with that priority. It then
		/// returns the node only if its Item equals Item; otherwise it returns null. AParent ends
		/// as the parent of the node found, as the last node visited when nothing matches, or as
		/// null when the root matches or the tree is empty.
		/// </summary>
		public TGHeightBalancedTreeNode FindNode(
			ref TGHeightBalancedTreeNode AParent, 
			[In] System.Int32 Priority, 
			[In] object Item)
		{
			TGHeightBalancedTreeNode result = default(TGHeightBalancedTreeNode);
			AParent = null;
			result = Root;
			if (result != null)
			{
				do
				{
					if (Priority == result.Priority)
					{
						break;
					}
					AParent = result;
					if (Priority < result.Priority)
					{
						result = result.Left;
					}
					else if (Priority > result.Priority)
					{
						result = result.Right;
					}
				}
				while (!(result == null));
			}
			// A duplicate priority further down, under dupAccept, is never checked, so a match at
			// a different node still yields null.
			if (result != null && !(object.Equals((object)(Item), (object)(result.Item))))
			{
				result = null;
			}
			return result;
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public TGHeightBalancedTreeNode Root
		{
			get
			{
				return GetRoot();
			}
			set
			{
				SetRoot(value);
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public TDuplicates Duplicates
		{
			get
			{
				return FDuplicates;
			}
			set
			{
				FDuplicates = value;
			}
		}
		
	}
	
	public partial class TGTreeNode : TGCustomTreeNode
	{
		[ComVisible(false)]
        [CLSCompliant(false)]
		public partial class MetaTGTreeNode : TGCustomTreeNode.dc
		{
			
			/// <summary>
			/// Records TGTreeNode's type handle and takes the parent class reference from
			/// TGCustomTreeNode's meta class.
			/// </summary>
			public MetaTGTreeNode() 
				: base()
			{
				FInstanceTypeHandle = typeof(TGTreeNode).TypeHandle;
				FClassParent = TGCustomTreeNode.dc.jj;
			}
			
			/// <summary>
			/// Builds the one meta instance when the type is first used and runs TGTreeNode's
			/// static constructor.
			/// </summary>
			static MetaTGTreeNode()
			{
				jp = new MetaTGTreeNode();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGTreeNode).TypeHandle);
			}
			
			public override System.Object __n44d8890f883820620ec58307(TGCustomTree AOwner)
			{
				return new TGTreeNode(AOwner);
			}
			
			/// <summary>
			/// Factory used for creating a node with an owner, an item and an optional extra
			/// argument.
			/// </summary>
			public virtual System.Object CreateObject(TGCustomTree AOwner, object AItem, [In] TGCustomTreeNode.eo b = default(TGCustomTreeNode.eo))
			{
				return new TGTreeNode(AOwner, AItem, b);
			}
		}
		
		internal TGTree GetTreeOwner()
		{
			return (TGTree)base.Owner;
		}
		
		internal TGTreeNode GetTreeParent()
		{
			return (TGTreeNode)GetParent();
		}
		
		/// <summary>
		/// The as cast returns null for an entry that is not a TGTreeNode.
		/// </summary>
		internal TGTreeNode GetTreeChild(System.Int32 Index)
		{
			return FChildren[Index] as TGTreeNode;
		}
		
		internal void SetTreeChild(System.Int32 Index, TGTreeNode ANode)
		{
			SetChild(Index, ANode);
		}
		
		protected internal override TGCustomTreeNode GetChild(System.Int32 Index)
		{
			return FChildren[Index] as TGCustomTreeNode;
		}
		
		/// <summary>
		/// Assigning the node already in that slot does nothing, so Change runs only on a real
		/// replacement.
		/// </summary>
		protected internal override void SetChild(System.Int32 Index, TGCustomTreeNode ANode)
		{
			if (!(object.Equals((object)(this[Index]), (object)(ANode))))
			{
				FChildren[Index] = ANode;
				Change();
			}
		}
		
		protected internal override System.Int32 GetChildCount()
		{
			return FChildren.Count;
		}
		
		public TGTreeNode(TGCustomTree AOwner) : 
				base(AOwner)
		{
			// Every node starts with its own empty child list; the child methods rely on it being
			// non-null until Dispose.
			FChildren = new TList();
		}
		
		[global::Borland.Delphi.TIdentifierAttribute("CreateObject")]
		public TGTreeNode(TGCustomTree AOwner, object AItem, [In] TGCustomTreeNode.eo b = default(TGCustomTreeNode.eo)) : 
				base(AOwner, AItem, b)
		{
			FChildren = new TList();
		}
		
		/// <summary>
		/// Clears the children while the list still exists, then frees the list. Disposed_ makes a
		/// second call do nothing.
		/// </summary>
		public override void Dispose()
		{
			if (!(Disposed_))
			{
				Clear();
				FChildren.Free();
				FChildren = null;
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// TList.Add returns the new index, which the indexer uses to read the child back.
		/// </summary>
		public override TGCustomTreeNode AddChild(TGCustomTreeNode ANode)
		{
			TGCustomTreeNode result = default(TGCustomTreeNode);
			result = this[FChildren.Add(ANode)];
			Change();
			return result;
		}
		
		/// <summary>
		/// Once Dispose has dropped the list, Clear becomes a no-op.
		/// </summary>
		public override void Clear()
		{
			if (FChildren != null)
			{
				base.Clear();
			}
		}
		
		/// <summary>
		/// Frees the child node before removing its entry; a node not in this list raises
		/// ETreeException.
		/// </summary>
		public override void DeleteChild(TGCustomTreeNode Node)
		{
			System.Int32 Ind = default(System.Int32);
			Ind = FChildren.IndexOf(Node);
			if (Ind == -1)
			{
				throw (new ETreeException(global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeNodeUnknownError")));
			}
			Node.Free();
			FChildren.Delete(Ind);
			Change();
		}
		
		/// <summary>
		/// The new node comes from the owning tree's NewNode, so its type follows that tree's node
		/// type.
		/// </summary>
		public override TGCustomTreeNode InsertChild(System.Int32 Index)
		{
			TGCustomTreeNode result = default(TGCustomTreeNode);
			result = Owner.NewNode();
			FChildren.Insert(Index, result);
			return result;
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public TGTreeNode Parent
		{
			get
			{
				return GetTreeParent();
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public TGTree Owner
		{
			get
			{
				return GetTreeOwner();
			}
		}
		
		[System.Runtime.CompilerServices.IndexerName("Child")]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public new TGTreeNode this[System.Int32 Index]
		{
			get
			{
				return GetTreeChild(Index);
			}
			set
			{
				SetTreeChild(Index, value);
			}
		}
		
	}
	
	public partial class TGTree : TGCustomTree
	{
		[ComVisible(false)]
        [CLSCompliant(false)]
		public partial class MetaTGTree : TGCustomTree.dd
		{
			
			public MetaTGTree() 
				: base()
			{
				FInstanceTypeHandle = typeof(TGTree).TypeHandle;
				FClassParent = TGCustomTree.dd.jk;
			}
			
			static MetaTGTree()
			{
				jq = new MetaTGTree();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGTree).TypeHandle);
			}
			
			public override System.Object __n44d8890f883820620ec58307()
			{
				return new TGTree();
			}
		}
		
		/// <summary>
		/// The as cast returns null when the base root is not a TGTreeNode.
		/// </summary>
		internal TGTreeNode GetRoot()
		{
			return base.Root as TGTreeNode;
		}
		
		internal void SetRoot(TGTreeNode Value)
		{
			base.Root = Value;
		}
		
		/// <summary>
		/// Passes the MetaTGTreeNode instance built in that class's static constructor, so this
		/// tree works with TGTreeNode nodes.
		/// </summary>
		public TGTree() : 
				base()
		{
			SetNodeType(TGTreeNode.MetaTGTreeNode.jp);
		}
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public TGTreeNode Root
		{
			get
			{
				return GetRoot();
			}
			set
			{
				SetRoot(value);
			}
		}
	}
}
