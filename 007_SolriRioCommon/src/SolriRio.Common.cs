/*
 * Provides three tree kinds built on TGCustomTree and TGCustomTreeNode: a binary tree whose nodes
 * hold Left and Right links, a height-balanced binary tree ordered by an integer Priority, and a
 * general tree whose nodes keep their children in a TList. Each tree's constructor passes a node
 * metaclass instance to SetNodeType. Each metaclass creates its single instance in its static
 * constructor, then runs the static constructor of the class it describes. In the balanced tree,
 * Add walks down by priority, links the new node and calls Rebalance. Delete checks the node with
 * FindNode, then removes it through DeleteNode, DeleteMin, ShrinkLeft and ShrinkRight.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SolriRio.Common;

namespace SolriRio.Common
{
	[TUnitNameAttribute("SolriRio.Common.GTree")]
	public partial class TGBinaryTreeNode : TGCustomTreeNode
	{
		[System.ComponentModel.BrowsableAttribute(false)]
		public object Item
		{
			get
			{
				return base.Item;
			}
			set
			{
				base.Item = value;
			}
		}
		/// <summary>
		/// Reads FLeft directly. The setter goes through SetLeft, so assigning the node that is
		/// already there does not call Change.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public TGBinaryTreeNode Left
		{
			get
			{
				TGBinaryTreeNode result = FLeft;
				return result;
			}
			set
			{
				SetLeft(value);
			}
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public TGBinaryTreeNode Right
		{
			get
			{
				TGBinaryTreeNode result = FRight;
				return result;
			}
			set
			{
				SetRight(value);
			}
		}
		public TGBinaryTreeNode(TGCustomTree AOwner) : base(AOwner)
		{
			
		}
		
		[TIdentifierAttribute("CreateObject")]
		public TGBinaryTreeNode(TGCustomTree AOwner, object AItem, [In][DefaultParameterValueAttribute(0)] dz AMarker) : base(AOwner, AItem, AMarker)
		{
		}
		
		/// <summary>
		/// This is a hard cast, so an owner that is not a TGBinaryTree raises InvalidCastException
		/// instead of giving null.
		/// </summary>
		internal TGBinaryTree GetBinaryOwner()
		{
			TGBinaryTree result = (TGBinaryTree)(object) base.Owner;
			return result;
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public TGBinaryTree Owner
		{
			get
			{
				TGBinaryTree result = GetBinaryOwner();
				return result;
			}
		}
		/// <summary>
		/// This is also a hard cast: a parent of another node type raises InvalidCastException.
		/// </summary>
		internal TGBinaryTreeNode GetBinaryParent()
		{
			TGBinaryTreeNode result = (TGBinaryTreeNode)(object) GetParent();
			return result;
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public TGBinaryTreeNode Parent
		{
			get
			{
				TGBinaryTreeNode result = GetBinaryParent();
				return result;
			}
		}
		/// <summary>
		/// Only relinks: the previous left child is not freed here, unlike in AddLeftChild and
		/// DeleteChild. Change runs only when Value differs from the current Left.
		/// </summary>
		internal void SetLeft(TGBinaryTreeNode Value)
		{
			if (!Equals(Value, Left))
			{
				FLeft = Value;
				Change();
			}
		}
		internal void SetRight(TGBinaryTreeNode Value)
		{
			if (!Equals(Value, Right))
			{
				FRight = Value;
				Change();
			}
		}
		/// <summary>
		/// Runs the GTree unit's class constructor before this type is used.
		/// </summary>
		static TGBinaryTreeNode()
		{
			RuntimeHelpers.RunClassConstructor((typeof(SolriRio.Common.Units.GTree)).TypeHandle);
		}
		
		/// <summary>
		/// Metaclass for TGBinaryTreeNode. Its two overrides build a node with the matching
		/// constructor. BinaryNodeClass holds the instance that TGBinaryTree's constructor passes
		/// to SetNodeType and that HBNodeMeta uses as its FClassParent.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class BinaryNodeMeta : TGCustomTreeNode.bd
		{
			internal static BinaryNodeMeta BinaryNodeClass = null;
			
			public override object __n44d8890f883820620ec58307(TGCustomTree AOwner)
			{
				object result = new TGBinaryTreeNode(AOwner);
				return result;
			}
			
			public override object __nd56c6168f39f1440cdb45a91(TGCustomTree AOwner, object AItem, [In][DefaultParameterValueAttribute(0)] dz AMarker)
			{
				object result = new TGBinaryTreeNode(AOwner, AItem, AMarker);
				return result;
			}
			
			public BinaryNodeMeta() : base()
			{
				FInstanceTypeHandle = typeof(TGBinaryTreeNode).TypeHandle;
				FClassParent = TGCustomTreeNode.bd.gu;
			}
			
			/// <summary>
			/// The instance is stored first, and the node type's static constructor runs
			/// afterwards.
			/// </summary>
			static BinaryNodeMeta()
			{
				BinaryNodeClass = new TGBinaryTreeNode.BinaryNodeMeta();
				RuntimeHelpers.RunClassConstructor((typeof(TGBinaryTreeNode)).TypeHandle);
			}
		}
		
		/// <summary>
		/// Indexes only the children that are present, not fixed slots. With both links set, 0 is
		/// Left and 1 is Right. With only Right set, 0 is Right and 1 throws TreeInvalidIndex. With
		/// no children, every index throws.
		/// </summary>
		protected internal override TGCustomTreeNode GetChild(int Index)
		{
			TGCustomTreeNode result;
			if (Left != null && Index == 0)
			{
				result = this.Left;
			}
			else if (Right != null && Index == 0)
			{
				result = this.Right;
			}
			else if (Left != null && Right != null && Index == 1)
			{
				result = this.Right;
			}
			else
			{
				throw new ETreeException((Borland.Delphi.Units.System.LoadResString((typeof(SolriRio.Common.Units.GTree)), "SolriRio.Common.GTree:TreeInvalidIndex")));
			}
			return result;
		}
		/// <summary>
		/// Picks the side to replace by matching the node currently at Index against Left, then
		/// Right. The new node is stored with a hard cast to TGBinaryTreeNode.
		/// </summary>
		protected internal override void SetChild(int Index, TGCustomTreeNode ANode)
		{
			if (!Equals(this[Index], ANode))
			{
				if (Equals(Left, this[Index]))
				{
					FLeft = (TGBinaryTreeNode)(object) ANode;
				}
				else if (Equals(Right, this[Index]))
				{
					FRight = (TGBinaryTreeNode)(object) ANode;
				}
				Change();
			}
		}
		/// <summary>
		/// Counts the non-null links, so the result is 0, 1 or 2. This agrees with GetChild's
		/// compacted indexing.
		/// </summary>
		protected internal override int GetChildCount()
		{
			int result;
			if (Left != null)
			{
				if (Right == null)
				{
					result = 1;
				}
				else
				{
					result = 2;
				}
			}
			else if (Right != null)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return result;
		}
		/// <summary>
		/// Any existing left subtree is freed before a fresh node from the owner's NewNode takes
		/// its place, so the old children are lost.
		/// </summary>
		public TGBinaryTreeNode AddLeftChild()
		{
			if (Left != null)
			{
				Left.Free ();
			}
			FLeft = (TGBinaryTreeNode)(object) base.Owner.NewNode();
			TGBinaryTreeNode result = Left;
			Change();
			return result;
		}
		/// <summary>
		/// Same as AddLeftChild, applied to the right side.
		/// </summary>
		public TGBinaryTreeNode AddRightChild()
		{
			if (Right != null)
			{
				Right.Free ();
			}
			FRight = (TGBinaryTreeNode)(object) base.Owner.NewNode();
			TGBinaryTreeNode result = Right;
			Change();
			return result;
		}
		/// <summary>
		/// Fills Left first, then Right. A third call raises TreeNodeCapacityError and leaves both
		/// links as they were.
		/// </summary>
		public override TGCustomTreeNode AddChild(TGCustomTreeNode ANode)
		{
			TGCustomTreeNode result = ANode;
			if (Left == null)
			{
				FLeft = (TGBinaryTreeNode)(object) ANode;
			}
			else if (Right == null)
			{
				FRight = (TGBinaryTreeNode)(object) ANode;
			}
			else
			{
				throw new ETreeException((Borland.Delphi.Units.System.LoadResString((typeof(SolriRio.Common.Units.GTree)), "SolriRio.Common.GTree:TreeNodeCapacityError")));
			}
			Change();
			return result;
		}
		/// <summary>
		/// Frees the matching child and clears its link. A node that is neither Left nor Right
		/// raises TreeNodeUnknownError, and Change is not called.
		/// </summary>
		public override void DeleteChild(TGCustomTreeNode Node)
		{
			if (Equals(Left, Node))
			{
				Left.Free ();
				FLeft = (TGBinaryTreeNode) null;
			}
			else if (Equals(Right, Node))
			{
				Right.Free ();
				FRight = (TGBinaryTreeNode) null;
			}
			else
			{
				throw new ETreeException((Borland.Delphi.Units.System.LoadResString((typeof(SolriRio.Common.Units.GTree)), "SolriRio.Common.GTree:TreeNodeUnknownError")));
			}
			Change();
		}
		/// <summary>
		/// Index 0 moves an existing Left into Right before creating the new Left. For example,
		/// Left=A and Right=null become Left=new and Right=A, while having both links set raises
		/// TreeNodeCapacityError. Index 1 needs Right to be empty. Any other index raises
		/// TreeInvalidIndex.
		/// </summary>
		public override TGCustomTreeNode InsertChild(int Index)
		{
			TGCustomTreeNode result;
			if (Index == 0)
			{
				if (Left != null)
				{
					if (Right != null)
					{
						throw new ETreeException((Borland.Delphi.Units.System.LoadResString((typeof(SolriRio.Common.Units.GTree)), "SolriRio.Common.GTree:TreeNodeCapacityError")));
					}
					FRight = this.Left;
				}
				FLeft = (TGBinaryTreeNode)(object) base.Owner.NewNode();
				result = Left;
			}
			else if (Index == 1)
			{
				if (Right != null)
				{
					throw new ETreeException((Borland.Delphi.Units.System.LoadResString((typeof(SolriRio.Common.Units.GTree)), "SolriRio.Common.GTree:TreeNodeCapacityError")));
				}
				FRight = (TGBinaryTreeNode)(object) base.Owner.NewNode();
				result = Right;
			}
			else
			{
				throw new ETreeException((Borland.Delphi.Units.System.LoadResString((typeof(SolriRio.Common.Units.GTree)), "SolriRio.Common.GTree:TreeInvalidIndex")));
			}
			return result;
		}
	}
	
	/// <summary>
	/// Binary tree. Its constructor registers BinaryNodeClass as the node type, and Infix gives
	/// in-order traversal.
	/// </summary>
	[TUnitNameAttribute("SolriRio.Common.GTree")]
	public class TGBinaryTree : TGCustomTree
	{
		[System.ComponentModel.BrowsableAttribute(false)]
		public TGBinaryTreeNode Root
		{
			get
			{
				TGBinaryTreeNode result = GetRoot();
				return result;
			}
			set
			{
				SetRoot(value);
			}
		}
		public TGBinaryTree()
		{
			SetNodeType(TGBinaryTreeNode.BinaryNodeMeta.BinaryNodeClass);
		}
		internal TGBinaryTreeNode GetRoot()
		{
			// Uses as, so a root that is not a TGBinaryTreeNode reads as null.
			TGBinaryTreeNode result = base.Root as TGBinaryTreeNode;
			return result;
		}
		internal void SetRoot(TGBinaryTreeNode Value)
		{
			base.Root = Value;
		}
		static TGBinaryTree()
		{
			RuntimeHelpers.RunClassConstructor((typeof(SolriRio.Common.Units.GTree)).TypeHandle);
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class BinaryTreeMeta : TGCustomTree.be
		{
			internal static BinaryTreeMeta BinaryTreeClass = null;
			
			public override object __n44d8890f883820620ec58307()
			{
				object result = new TGBinaryTree();
				return result;
			}
			
			public BinaryTreeMeta() : base()
			{
				FInstanceTypeHandle = typeof(TGBinaryTree).TypeHandle;
				FClassParent = TGCustomTree.be.gv;
			}
			
			static BinaryTreeMeta()
			{
				BinaryTreeClass = new TGBinaryTree.BinaryTreeMeta();
				RuntimeHelpers.RunClassConstructor((typeof(TGBinaryTree)).TypeHandle);
			}
		}
		
		/// <summary>
		/// In-order walk: the whole left subtree, then CurrentNode, then the right subtree, with
		/// ATag passed unchanged to every Iterator call. A null CurrentNode ends a branch.
		/// </summary>
		protected internal override void Infix([In] TGCustomTreeNode CurrentNode, [In] TTreeIterator Iterator, [In] int ATag)
		{
			if (CurrentNode != null)
			{
				TGBinaryTreeNode __node = CurrentNode as TGBinaryTreeNode;
				Infix(__node.Left, Iterator, ATag);
				Iterator(CurrentNode, ATag);
				Infix(__node.Right, Iterator, ATag);
			}
		}
	}
	
	[TUnitNameAttribute("SolriRio.Common.GTree")]
	public partial class TGHeightBalancedTreeNode : TGBinaryTreeNode
	{
		/// <summary>
		/// The setter stores the value as is, with no rebalancing. Rebalance marks a node MaxValue
		/// when the left side is taller and MinValue when the right side is taller.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public TBalanceFactor BalanceFactor
		{
			get
			{
				TBalanceFactor result = FBalanceFactor;
				return result;
			}
			set
			{
				FBalanceFactor = value;
			}
		}
		/// <summary>
		/// This is the ordering key of the balanced tree. It is set only through the priority
		/// constructor, AssignFields, or Add writing FPriority directly.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public int Priority
		{
			get
			{
				int result = FPriority;
				return result;
			}
		}
		/// <summary>
		/// The casts use as, so a child that is not a height-balanced node reads as null. The
		/// setter goes through base.Left, so it calls Change when the link changes.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public TGHeightBalancedTreeNode Left
		{
			get
			{
				TGHeightBalancedTreeNode result = GetHBLeft();
				return result;
			}
			set
			{
				SetHBLeft(value);
			}
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public TGHeightBalancedTreeNode Right
		{
			get
			{
				TGHeightBalancedTreeNode result = GetHBRight();
				return result;
			}
			set
			{
				SetHBRight(value);
			}
		}
		/// <summary>
		/// Builds a node with its priority already set and balance factor left at its default.
		/// </summary>
		public TGHeightBalancedTreeNode(TGCustomTree AOwner, int Priority) : base(AOwner)
		{
			FPriority = Priority;
		}
		
		public TGHeightBalancedTreeNode(TGCustomTree AOwner) : base(AOwner)
		{
			
		}
		
		[TIdentifierAttribute("CreateObject")]
		public TGHeightBalancedTreeNode(TGCustomTree AOwner, object AItem, [In][DefaultParameterValueAttribute(0)] dz AMarker) : base(AOwner, AItem, AMarker)
		{
		}
		
		internal TGHeightBalancedTreeNode GetHBLeft()
		{
			TGHeightBalancedTreeNode result = base.Left as TGHeightBalancedTreeNode;
			return result;
		}
		internal TGHeightBalancedTree GetHBOwner()
		{
			TGHeightBalancedTree result = (TGHeightBalancedTree)(object) base.Owner;
			return result;
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public TGHeightBalancedTree Owner
		{
			get
			{
				TGHeightBalancedTree result = GetHBOwner();
				return result;
			}
		}
		internal TGHeightBalancedTreeNode GetHBRight()
		{
			TGHeightBalancedTreeNode result = base.Right as TGHeightBalancedTreeNode;
			return result;
		}
		internal void SetHBLeft(TGHeightBalancedTreeNode Value)
		{
			base.Left = Value;
		}
		internal void SetHBRight(TGHeightBalancedTreeNode Value)
		{
			base.Right = Value;
		}
		internal TGHeightBalancedTreeNode GetHBParent()
		{
			TGHeightBalancedTreeNode result = base.Parent as TGHeightBalancedTreeNode;
			return result;
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public TGHeightBalancedTreeNode Parent
		{
			get
			{
				TGHeightBalancedTreeNode result = GetHBParent();
				return result;
			}
		}
		static TGHeightBalancedTreeNode()
		{
			RuntimeHelpers.RunClassConstructor((typeof(SolriRio.Common.Units.GTree)).TypeHandle);
		}
		
		/// <summary>
		/// Metaclass for TGHeightBalancedTreeNode. It adds an overload that takes the priority, and
		/// it names BinaryNodeClass as FClassParent.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class HBNodeMeta : TGBinaryTreeNode.BinaryNodeMeta
		{
			internal static HBNodeMeta HBNodeClass = null;
			
			public override object __n44d8890f883820620ec58307(TGCustomTree AOwner, int Priority)
			{
				object result = new TGHeightBalancedTreeNode(AOwner, Priority);
				return result;
			}
			
			public override object __n44d8890f883820620ec58307(TGCustomTree AOwner)
			{
				object result = new TGHeightBalancedTreeNode(AOwner);
				return result;
			}
			
			public override object __nd56c6168f39f1440cdb45a91(TGCustomTree AOwner, object AItem, [In][DefaultParameterValueAttribute(0)] dz AMarker)
			{
				object result = new TGHeightBalancedTreeNode(AOwner, AItem, AMarker);
				return result;
			}
			
			public HBNodeMeta() : base()
			{
				FInstanceTypeHandle = typeof(TGHeightBalancedTreeNode).TypeHandle;
				FClassParent = TGBinaryTreeNode.BinaryNodeMeta.BinaryNodeClass;
			}
			
			static HBNodeMeta()
			{
				HBNodeClass = new TGHeightBalancedTreeNode.HBNodeMeta();
				RuntimeHelpers.RunClassConstructor((typeof(TGHeightBalancedTreeNode)).TypeHandle);
			}
		}
		
		/// <summary>
		/// Copies Priority and BalanceFactor only when Source is a height-balanced node, then lets
		/// the base copy the rest.
		/// </summary>
		public override void AssignFields(TGCustomTreeNode Source)
		{
			if (Source is TGHeightBalancedTreeNode)
			{
				FPriority = (Source as TGHeightBalancedTreeNode).Priority;
				FBalanceFactor = (Source as TGHeightBalancedTreeNode).BalanceFactor;
			}
			base.AssignFields(Source);
		}
	}
	
	[TUnitNameAttribute("SolriRio.Common.GTree")]
	public partial class TGHeightBalancedTree : TGBinaryTree
	{
		/// <summary>
		/// Replaces the node type set by TGBinaryTree's constructor, which ran first, with
		/// HBNodeClass.
		/// </summary>
		public TGHeightBalancedTree()
		{
			SetNodeType(TGHeightBalancedTreeNode.HBNodeMeta.HBNodeClass);
		}
		/// <summary>
		/// Builds the node with new instead of through the registered node class. Add uses it only
		/// for the first node of an empty tree.
		/// </summary>
		public virtual TGHeightBalancedTreeNode NewNode(int Priority)
		{
			TGHeightBalancedTreeNode result = new TGHeightBalancedTreeNode(this, Priority);
			return result;
		}
		public TGHeightBalancedTreeNode Add(object Item, int Priority)
		{
			TGHeightBalancedTreeNode result = Add(Item, Priority, Root);
			return result;
		}
		/// <summary>
		/// ANode picks where the walk starts. A null ANode falls back to Root.
		/// </summary>
		public virtual TGHeightBalancedTreeNode Add(object Item, int Priority, TGHeightBalancedTreeNode ANode)
		{
			TGHeightBalancedTreeNode Node = null;
			// The try/finally makes sure EndUpdate runs on the early returns and when
			// EStringListError is thrown.
			BeginUpdate();
			try
			{
				if (ANode == null)
				{
					ANode = Root;
				}
				// The empty-tree test looks at Root, not ANode, so the first node becomes Root
				// whatever was passed.
				if (Root == null)
				{
					TGHeightBalancedTreeNode result2 = (TGHeightBalancedTreeNode) NewNode(Priority);
					Root = result2;
					result2.Item = Item;
					return result2;
				}
				// RecNode records the deepest node on the path whose factor is non-zero, and
				// RecPrev records that node's parent. Only RecNode can go out of balance after the
				// insert. It starts as the start node with no parent, for the case where no
				// non-zero node is met.
				TGHeightBalancedTreeNode CurNode = ANode;
				TGHeightBalancedTreeNode RecNode = ANode;
				TGHeightBalancedTreeNode RecPrev = null;
				TGHeightBalancedTreeNode Prev = null;
				if (CurNode != null)
				{
					while (true)
					{
						if (CurNode.BalanceFactor != ((TBalanceFactor)0))
						{
							RecNode = CurNode;
							RecPrev = Prev;
						}
						Prev = CurNode;
						if (Priority < CurNode.Priority)
						{
							CurNode = CurNode.Left;
						}
						else if (Priority > CurNode.Priority)
						{
							CurNode = CurNode.Right;
						}
						else if (Duplicates == TDuplicates.dupAccept)
						{
							// With dupAccept an equal priority continues the walk to the right,
							// where the new node is placed.
							CurNode = CurNode.Right;
						}
						else
						{
							// Otherwise an equal priority stops the walk.
							Node = CurNode;
							break;
						}
						// Falling off the tree ends the walk with Prev as the leaf to attach to
						// and CurNode null.
						if (CurNode == null)
						{
							break;
						}
					}
				}
				// Node is set here only when an equal priority stopped the walk. That happens only
				// for dupIgnore and dupError, and both leave the method.
				if (Node != null)
				{
					if (Duplicates == TDuplicates.dupIgnore)
					{
						return Node;
					}
					if (Duplicates == TDuplicates.dupError)
					{
						throw new EStringListError("Duplicate priorities in tree");
					}
				}
				if (Node == null)
				{
					// Built through the registered node class, then given its priority directly,
					// because that NewNode takes no priority.
					Node = (TGHeightBalancedTreeNode) NewNode();
					Node.Item = Item;
					Node.FPriority = Priority;
				}
				// An equal priority attaches on the right, which matches the dupAccept walk.
				if (Priority < Prev.Priority)
				{
					Prev.Left = Node;
				}
				else
				{
					Prev.Right = Node;
				}
				// Rebalance fixes the factors from RecNode down and rotates if needed. Its return
				// value is not used: Add returns the new node.
				Rebalance(Node, CurNode, RecNode, RecPrev, Priority);
			}
			finally
			{
				EndUpdate();
			}
			return Node;
		}
		public void Delete(object Item, int Priority, TGHeightBalancedTreeNode ANode)
		{
			TGHeightBalancedTreeNode AParent = default(TGHeightBalancedTreeNode);
			if (Equals(ANode, Item) && ANode.Priority == Priority)
			{
				ANode = FindNode(ref AParent, Priority, Item);
			}
			if (ANode != null)
			{
				TGHeightBalancedTreeNode Ptr = Root;
				while (Ptr != null && !Equals(Ptr, ANode))
				{
					Ptr = ANode.Priority < Ptr.Priority ? Ptr.Left : Ptr.Right;
				}
			}
			// FindNode checks only the first node met with this priority. If that node holds a
			// different item, nothing is removed.
			ANode = FindNode(ref AParent, Priority, Item);
			if (ANode != null)
			{
				// The node is removed below Root, rebalancing on the way back up, and the root
				// is written directly, as Rebalance does.
				bool Shrunk = false;
				FRoot = DeleteNode(Root, Item, Priority, ref Shrunk);
			}
		}
		public virtual void Delete(object Item, int Priority)
		{
			Delete(Item, Priority, Root);
		}
		
		/// <summary>
		/// Removes the node holding Item with Priority from the subtree at ANode and returns the
		/// subtree's new top. Shrunk is set when the subtree lost a level.
		/// </summary>
		private TGHeightBalancedTreeNode DeleteNode(TGHeightBalancedTreeNode ANode, object Item, int Priority, ref bool Shrunk)
		{
			// Reset on each call, so a parent reads only its own child's result.
			Shrunk = false;
			if (ANode == null)
			{
				return null;
			}
			if (Priority < ANode.Priority)
			{
				ANode.Left = DeleteNode(ANode.Left, Item, Priority, ref Shrunk);
				return Shrunk ? ShrinkLeft(ANode, ref Shrunk) : ANode;
			}
			if (Priority > ANode.Priority)
			{
				ANode.Right = DeleteNode(ANode.Right, Item, Priority, ref Shrunk);
				return Shrunk ? ShrinkRight(ANode, ref Shrunk) : ANode;
			}
			// A matching priority with another item leaves this subtree unchanged and reports no
			// shrink.
			if (!Equals(Item, ANode.Item))
			{
				return ANode;
			}
			TGHeightBalancedTreeNode Top = null;
			// With at most one child, that child (or null) moves up in place of ANode, and the
			// subtree is one level shorter.
			if (ANode.Left == null || ANode.Right == null)
			{
				Top = ANode.Left != null ? ANode.Left : ANode.Right;
				Shrunk = true;
			}
			else
			{
				// With two children, the leftmost node of the right subtree (the smallest greater
				// priority) is unlinked and takes ANode's place.
				TGHeightBalancedTreeNode NewRight = DeleteMin(ANode.Right, ref Shrunk, ref Top);
				Top.Left = ANode.Left;
				Top.Right = NewRight;
				// Top takes ANode's factor because the heights are unchanged until the right
				// side's possible shrink, which ShrinkRight then applies.
				Top.BalanceFactor = ANode.BalanceFactor;
				if (Shrunk)
				{
					Top = ShrinkRight(Top, ref Shrunk);
				}
			}
			// The links are cleared before Free, so the freed node no longer reaches the children
			// that now hang under Top.
			ANode.Left = null;
			ANode.Right = null;
			ANode.Free ();
			return Top;
		}
		
		/// <summary>
		/// Unlinks the leftmost node of the subtree at ANode into Min and returns the new top.
		/// </summary>
		private TGHeightBalancedTreeNode DeleteMin(TGHeightBalancedTreeNode ANode, ref bool Shrunk, ref TGHeightBalancedTreeNode Min)
		{
			// The precondition is a non-null ANode. DeleteNode calls this only with a non-null
			// right child. The leftmost node's right child moves up in its place.
			if (ANode.Left == null)
			{
				Min = ANode;
				Shrunk = true;
				return ANode.Right;
			}
			ANode.Left = DeleteMin(ANode.Left, ref Shrunk, ref Min);
			return Shrunk ? ShrinkLeft(ANode, ref Shrunk) : ANode;
		}
		
		/// <summary>
		/// Rebalances ANode after its left subtree lost a level. Shrunk stays set when ANode's
		/// subtree lost a level too. Returns the subtree's new top.
		/// </summary>
		private TGHeightBalancedTreeNode ShrinkLeft(TGHeightBalancedTreeNode ANode, ref bool Shrunk)
		{
			// The left side was taller, so the node is now level and the subtree is one shorter,
			// and Shrunk stays set. A level node becomes right-taller at unchanged height.
			if (ANode.BalanceFactor == TBalanceFactor.MaxValue)
			{
				ANode.BalanceFactor = ((TBalanceFactor)0);
				return ANode;
			}
			if (ANode.BalanceFactor == ((TBalanceFactor)0))
			{
				ANode.BalanceFactor = TBalanceFactor.MinValue;
				Shrunk = false;
				return ANode;
			}
			// The right side is now two levels taller. If R is level or right-taller, one left
			// rotation lifts R. If R was level, the height stays and the shrink stops there,
			// otherwise both nodes end level.
			TGHeightBalancedTreeNode R = ANode.Right;
			if (R.BalanceFactor != TBalanceFactor.MaxValue)
			{
				ANode.Right = R.Left;
				R.Left = ANode;
				if (R.BalanceFactor == ((TBalanceFactor)0))
				{
					ANode.BalanceFactor = TBalanceFactor.MinValue;
					R.BalanceFactor = TBalanceFactor.MaxValue;
					Shrunk = false;
				}
				else
				{
					ANode.BalanceFactor = ((TBalanceFactor)0);
					R.BalanceFactor = ((TBalanceFactor)0);
				}
				return R;
			}
			// R is left-taller, so a double rotation lifts R's left child G above both. The
			// subtree loses a level, so Shrunk stays set.
			TGHeightBalancedTreeNode G = R.Left;
			R.Left = G.Right;
			ANode.Right = G.Left;
			G.Left = ANode;
			G.Right = R;
			// The factors follow G's old factor. If G was right-taller, G's left part was shorter,
			// so ANode ends left-taller and R level. If G was left-taller, R ends right-taller. If
			// G was level, both end level.
			ANode.BalanceFactor = G.BalanceFactor == TBalanceFactor.MinValue ? TBalanceFactor.MaxValue : ((TBalanceFactor)0);
			R.BalanceFactor = G.BalanceFactor == TBalanceFactor.MaxValue ? TBalanceFactor.MinValue : ((TBalanceFactor)0);
			G.BalanceFactor = ((TBalanceFactor)0);
			return G;
		}
		
		/// <summary>
		/// Mirror of ShrinkLeft, for a right subtree that lost a level.
		/// </summary>
		private TGHeightBalancedTreeNode ShrinkRight(TGHeightBalancedTreeNode ANode, ref bool Shrunk)
		{
			if (ANode.BalanceFactor == TBalanceFactor.MinValue)
			{
				ANode.BalanceFactor = ((TBalanceFactor)0);
				return ANode;
			}
			if (ANode.BalanceFactor == ((TBalanceFactor)0))
			{
				ANode.BalanceFactor = TBalanceFactor.MaxValue;
				Shrunk = false;
				return ANode;
			}
			TGHeightBalancedTreeNode L = ANode.Left;
			if (L.BalanceFactor != TBalanceFactor.MinValue)
			{
				ANode.Left = L.Right;
				L.Right = ANode;
				if (L.BalanceFactor == ((TBalanceFactor)0))
				{
					ANode.BalanceFactor = TBalanceFactor.MaxValue;
					L.BalanceFactor = TBalanceFactor.MinValue;
					Shrunk = false;
				}
				else
				{
					ANode.BalanceFactor = ((TBalanceFactor)0);
					L.BalanceFactor = ((TBalanceFactor)0);
				}
				return L;
			}
			TGHeightBalancedTreeNode G = L.Right;
			L.Right = G.Left;
			ANode.Left = G.Right;
			G.Left = L;
			G.Right = ANode;
			ANode.BalanceFactor = G.BalanceFactor == TBalanceFactor.MaxValue ? TBalanceFactor.MinValue : ((TBalanceFactor)0);
			L.BalanceFactor = G.BalanceFactor == TBalanceFactor.MinValue ? TBalanceFactor.MaxValue : ((TBalanceFactor)0);
			G.BalanceFactor = ((TBalanceFactor)0);
			return G;
		}
		
		/// <summary>
		/// Descends from Root by priority until it finds an equal priority or runs off the tree.
		/// AParent is the last node left before stopping, even when nothing is found. For example,
		/// with Root 5 and Left 3, searching for 3 sets AParent to the node with 5.
		/// </summary>
		public TGHeightBalancedTreeNode FindNode(ref TGHeightBalancedTreeNode AParent, [In] int Priority, [In] object Item)
		{
			AParent = null;
			TGHeightBalancedTreeNode Result = Root;
			if (Result != null)
			{
				while (Priority != Result.Priority)
				{
					AParent = Result;
					if (Priority < Result.Priority)
					{
						Result = Result.Left;
					}
					else if (Priority > Result.Priority)
					{
						Result = Result.Right;
					}
					if (Result == null)
					{
						break;
					}
				}
			}
			// A priority match still gives null unless the item is equal by object.Equals.
			if (Result != null && !Equals(Item, Result.Item))
			{
				Result = null;
			}
			return Result;
		}
		/// <summary>
		/// Read only by Add when priorities are equal. Changing it does not touch existing nodes.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public TDuplicates Duplicates
		{
			get
			{
				TDuplicates result = FDuplicates;
				return result;
			}
			set
			{
				FDuplicates = value;
			}
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public TGHeightBalancedTreeNode Root
		{
			get
			{
				TGHeightBalancedTreeNode result = GetRoot();
				return result;
			}
			set
			{
				SetRoot(value);
			}
		}
		/// <summary>
		/// Hard cast, unlike TGBinaryTree's GetRoot, which uses as. A root of another node type
		/// raises InvalidCastException.
		/// </summary>
		internal TGHeightBalancedTreeNode GetRoot()
		{
			TGHeightBalancedTreeNode result = (TGHeightBalancedTreeNode)(object) base.Root;
			return result;
		}
		internal void SetRoot(TGHeightBalancedTreeNode Value)
		{
			base.Root = Value;
		}
		static TGHeightBalancedTree()
		{
			RuntimeHelpers.RunClassConstructor((typeof(SolriRio.Common.Units.GTree)).TypeHandle);
		}
		
		/// <summary>
		/// Metaclass for TGHeightBalancedTree, with BinaryTreeClass as its FClassParent.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class HBTreeMeta : TGBinaryTree.BinaryTreeMeta
		{
			internal static HBTreeMeta HBTreeClass = null;
			
			public override object __n44d8890f883820620ec58307()
			{
				object result = new TGHeightBalancedTree();
				return result;
			}
			
			public HBTreeMeta() : base()
			{
				FInstanceTypeHandle = typeof(TGHeightBalancedTree).TypeHandle;
				FClassParent = TGBinaryTree.BinaryTreeMeta.BinaryTreeClass;
			}
			
			static HBTreeMeta()
			{
				HBTreeClass = new TGHeightBalancedTree.HBTreeMeta();
				RuntimeHelpers.RunClassConstructor((typeof(TGHeightBalancedTree)).TypeHandle);
			}
		}
		
		/// <summary>
		/// Example: add 3, then 2, then 1. Adding 2 sets 3's factor to MaxValue. Adding 1 has
		/// RecentNode=3, Increment=1 and NewRecentChild=2. The loop marks 2 as MaxValue, and 3's
		/// factor plus 1 is not zero, so a single right rotation makes 2 the root with both nodes
		/// level.
		/// </summary>
		protected internal virtual TGHeightBalancedTreeNode Rebalance(TGHeightBalancedTreeNode ANewNode, TGHeightBalancedTreeNode CurrentNode, TGHeightBalancedTreeNode RecentNode, TGHeightBalancedTreeNode ParentNode, int Priority)
		{
			TGHeightBalancedTreeNode Result = ANewNode;
			int Increment;
			// Increment is the change the insert makes to RecentNode's factor: -1 when the new
			// node went right, +1 when it went left. Priorities equal to RecentNode's count as
			// right here, as Add places equal priorities to the right.
			if (Priority >= RecentNode.Priority)
			{
				CurrentNode = RecentNode.Right;
				Increment = -1;
			}
			else
			{
				CurrentNode = RecentNode.Left;
				Increment = 1;
			}
			// Keeps RecentNode's child on the insert side. After a double rotation it is replaced
			// by the lifted node, so it always ends as the subtree's top.
			TGHeightBalancedTreeNode NewRecentChild = CurrentNode;
			// Every node strictly between RecentNode and the new node was level, or it would have
			// become RecentNode. Each one now leans toward the side the new node went.
			while (!Equals(CurrentNode, Result))
			{
				if (Priority >= CurrentNode.Priority)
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
			// If RecentNode was level, it now leans by Increment. If it leaned the other way, it
			// becomes level. If it already leaned the same way, it would be two levels off, so a
			// rotation follows.
			if (RecentNode.BalanceFactor == ((TBalanceFactor)0))
			{
				RecentNode.BalanceFactor = (TBalanceFactor) Increment;
			}
			else if ((sbyte) RecentNode.BalanceFactor + Increment == 0)
			{
				RecentNode.BalanceFactor = ((TBalanceFactor)0);
			}
			else
			{
				TGHeightBalancedTreeNode NewRootNode;
				if (Increment == 1)
				{
					// Left-left case: one right rotation lifts the left child, and both nodes end
					// level.
					if (NewRecentChild.BalanceFactor == TBalanceFactor.MaxValue)
					{
						RecentNode.Left = NewRecentChild.Right;
						NewRecentChild.Right = RecentNode;
						RecentNode.BalanceFactor = ((TBalanceFactor)0);
						NewRecentChild.BalanceFactor = ((TBalanceFactor)0);
					}
					else
					{
						// Left-right case: the left child's right child is lifted above both. The
						// new factors depend on which side of the lifted node received the insert.
						NewRootNode = NewRecentChild.Right;
						NewRecentChild.Right = NewRootNode.Left;
						RecentNode.Left = NewRootNode.Right;
						NewRootNode.Left = NewRecentChild;
						NewRootNode.Right = RecentNode;
						switch (NewRootNode.BalanceFactor)
						{
							case TBalanceFactor.MinValue:
								RecentNode.BalanceFactor = ((TBalanceFactor)0);
								NewRecentChild.BalanceFactor = TBalanceFactor.MaxValue;
								break;
							case (TBalanceFactor)0:
								RecentNode.BalanceFactor = ((TBalanceFactor)0);
								NewRecentChild.BalanceFactor = ((TBalanceFactor)0);
								break;
							case TBalanceFactor.MaxValue:
								RecentNode.BalanceFactor = TBalanceFactor.MinValue;
								NewRecentChild.BalanceFactor = ((TBalanceFactor)0);
								break;
						}
						NewRootNode.BalanceFactor = ((TBalanceFactor)0);
						NewRecentChild = NewRootNode;
					}
				}
				else if (Increment == -1)
				{
					// Mirror of the left cases, for an insert that went into RecentNode's right
					// subtree.
					if (NewRecentChild.BalanceFactor == TBalanceFactor.MinValue)
					{
						RecentNode.Right = NewRecentChild.Left;
						NewRecentChild.Left = RecentNode;
						RecentNode.BalanceFactor = ((TBalanceFactor)0);
						NewRecentChild.BalanceFactor = ((TBalanceFactor)0);
					}
					else
					{
						NewRootNode = NewRecentChild.Left;
						NewRecentChild.Left = NewRootNode.Right;
						RecentNode.Right = NewRootNode.Left;
						NewRootNode.Right = NewRecentChild;
						NewRootNode.Left = RecentNode;
						switch (NewRootNode.BalanceFactor)
						{
							case TBalanceFactor.MinValue:
								RecentNode.BalanceFactor = TBalanceFactor.MaxValue;
								NewRecentChild.BalanceFactor = ((TBalanceFactor)0);
								break;
							case (TBalanceFactor)0:
								RecentNode.BalanceFactor = ((TBalanceFactor)0);
								NewRecentChild.BalanceFactor = ((TBalanceFactor)0);
								break;
							case TBalanceFactor.MaxValue:
								RecentNode.BalanceFactor = ((TBalanceFactor)0);
								NewRecentChild.BalanceFactor = TBalanceFactor.MinValue;
								break;
						}
						NewRootNode.BalanceFactor = ((TBalanceFactor)0);
						NewRecentChild = NewRootNode;
					}
				}
				// The rotated subtree is hung back where RecentNode was. With no parent it becomes
				// the root, written to FRoot directly.
				if (ParentNode == null)
				{
					FRoot = NewRecentChild;
				}
				else if (Equals(ParentNode.Left, RecentNode))
				{
					ParentNode.Left = NewRecentChild;
				}
				else if (Equals(ParentNode.Right, RecentNode))
				{
					ParentNode.Right = NewRecentChild;
				}
			}
			// With no rotation, this is RecentNode's child on the insert side. After a rotation,
			// it is the new top of the rotated subtree.
			Result = NewRecentChild;
			return Result;
		}
	}
	
	[TUnitNameAttribute("SolriRio.Common.GTree")]
	public partial class TGTreeNode : TGCustomTreeNode
	{
		/// <summary>
		/// Both constructors allocate the child list. Clear checks it for null, because
		/// Dispose sets it to null after clearing.
		/// </summary>
		public TGTreeNode(TGCustomTree AOwner) : base(AOwner)
		{
			FChildren = new TList();
		}
		
		[TIdentifierAttribute("CreateObject")]
		public TGTreeNode(TGCustomTree AOwner, object AItem, [In][DefaultParameterValueAttribute(0)] dz AMarker) : base(AOwner, AItem, AMarker)
		{
			FChildren = new TList();
		}
		
		/// <summary>
		/// Disposed_ makes repeated calls do nothing. The children are cleared before the list is
		/// freed and set to null.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				Clear();
				FChildren.Free ();
				FChildren = null;
				base.Dispose();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Hard cast: an owner that is not a TGTree raises InvalidCastException.
		/// </summary>
		internal TGTree GetTreeOwner()
		{
			TGTree result = (TGTree)(object) base.Owner;
			return result;
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public TGTree Owner
		{
			get
			{
				TGTree result = GetTreeOwner();
				return result;
			}
		}
		internal TGTreeNode GetTreeParent()
		{
			TGTreeNode result = (TGTreeNode)(object) GetParent();
			return result;
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public TGTreeNode Parent
		{
			get
			{
				TGTreeNode result = GetTreeParent();
				return result;
			}
		}
		internal TGTreeNode GetTreeChild(int Index)
		{
			// Uses as, so a stored entry that is not a TGTreeNode reads as null.
			TGTreeNode result = FChildren.get_Items(Index) as TGTreeNode;
			return result;
		}
		internal void SetTreeChild(int Index, TGTreeNode ANode)
		{
			SetChild(Index, ANode);
		}
		/// <summary>
		/// Exposed to other .NET languages under the indexer name Child.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Child")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public TGTreeNode this[int Index]
		{
			get
			{
				TGTreeNode result = GetTreeChild(Index);
				return result;
			}
			set
			{
				SetTreeChild(Index, value);
			}
		}
		static TGTreeNode()
		{
			RuntimeHelpers.RunClassConstructor((typeof(SolriRio.Common.Units.GTree)).TypeHandle);
		}
		
		/// <summary>
		/// Metaclass for TGTreeNode. TGTree's constructor passes TreeNodeClass to SetNodeType.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class TreeNodeMeta : TGCustomTreeNode.bd
		{
			internal static TreeNodeMeta TreeNodeClass = null;
			
			public override object __n44d8890f883820620ec58307(TGCustomTree AOwner)
			{
				object result = new TGTreeNode(AOwner);
				return result;
			}
			
			public override object __nd56c6168f39f1440cdb45a91(TGCustomTree AOwner, object AItem, [In][DefaultParameterValueAttribute(0)] dz AMarker)
			{
				object result = new TGTreeNode(AOwner, AItem, AMarker);
				return result;
			}
			
			public TreeNodeMeta() : base()
			{
				FInstanceTypeHandle = typeof(TGTreeNode).TypeHandle;
				FClassParent = TGCustomTreeNode.bd.gu;
			}
			
			static TreeNodeMeta()
			{
				TreeNodeClass = new TGTreeNode.TreeNodeMeta();
				RuntimeHelpers.RunClassConstructor((typeof(TGTreeNode)).TypeHandle);
			}
		}
		
		/// <summary>
		/// Returns the list entry at Index as is. The list does the range check.
		/// </summary>
		protected internal override TGCustomTreeNode GetChild(int Index)
		{
			TGCustomTreeNode result = FChildren.get_Items(Index) as TGCustomTreeNode;
			return result;
		}
		/// <summary>
		/// Replaces the entry in place and calls Change only when the node differs. The old child
		/// is not freed.
		/// </summary>
		protected internal override void SetChild(int Index, TGCustomTreeNode ANode)
		{
			if (!Equals(this[Index], ANode))
			{
				FChildren.set_Items(Index, ANode);
				Change();
			}
		}
		protected internal override int GetChildCount()
		{
			int result = FChildren.Count;
			return result;
		}
		/// <summary>
		/// Appends ANode and returns it read back through the indexer. That read uses as, so a node
		/// that is not a TGTreeNode is stored but returned as null.
		/// </summary>
		public override TGCustomTreeNode AddChild(TGCustomTreeNode ANode)
		{
			TGCustomTreeNode result = this[FChildren.Add(ANode)];
			Change();
			return result;
		}
		public override void Clear()
		{
			if (FChildren != null)
			{
				base.Clear();
			}
		}
		/// <summary>
		/// An unknown node raises TreeNodeUnknownError. Otherwise the node is freed, then its slot
		/// is removed, so the later children move down one index.
		/// </summary>
		public override void DeleteChild(TGCustomTreeNode Node)
		{
			int APos = FChildren.IndexOf(Node);
			if (APos == -1)
			{
				throw new ETreeException((Borland.Delphi.Units.System.LoadResString((typeof(SolriRio.Common.Units.GTree)), "SolriRio.Common.GTree:TreeNodeUnknownError")));
			}
			Node.Free ();
			FChildren.Delete(APos);
			Change();
		}
		/// <summary>
		/// The new node comes from the owner's NewNode and goes in at Index, pushing later children
		/// up one position.
		/// </summary>
		public override TGCustomTreeNode InsertChild(int Index)
		{
			TGCustomTreeNode result = base.Owner.NewNode();
			FChildren.Insert(Index, result);
			return result;
		}
	}
	
	/// <summary>
	/// General tree whose constructor registers TreeNodeClass as the node type.
	/// </summary>
	[TUnitNameAttribute("SolriRio.Common.GTree")]
	public class TGTree : TGCustomTree
	{
		[System.ComponentModel.BrowsableAttribute(false)]
		public TGTreeNode Root
		{
			get
			{
				TGTreeNode result = GetRoot();
				return result;
			}
			set
			{
				SetRoot(value);
			}
		}
		public TGTree()
		{
			SetNodeType(TGTreeNode.TreeNodeMeta.TreeNodeClass);
		}
		internal TGTreeNode GetRoot()
		{
			// Uses as, so a root that is not a TGTreeNode reads as null.
			TGTreeNode result = base.Root as TGTreeNode;
			return result;
		}
		internal void SetRoot(TGTreeNode Value)
		{
			base.Root = Value;
		}
		static TGTree()
		{
			RuntimeHelpers.RunClassConstructor((typeof(SolriRio.Common.Units.GTree)).TypeHandle);
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TreeMeta : TGCustomTree.be
		{
			internal static TreeMeta TreeClass = null;
			
			public override object __n44d8890f883820620ec58307()
			{
				object result = new TGTree();
				return result;
			}
			
			public TreeMeta() : base()
			{
				FInstanceTypeHandle = typeof(TGTree).TypeHandle;
				FClassParent = TGCustomTree.be.gv;
			}
			
			static TreeMeta()
			{
				TreeClass = new TGTree.TreeMeta();
				RuntimeHelpers.RunClassConstructor((typeof(TGTree)).TypeHandle);
			}
		}
	}
}
