using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
  ///<summary>
  ///Binary tree class
  ///TGBinaryTree is a descendant of TGCustomTree that defines a simple binary tree. Each node of
  ///the tree has at most one left child, and one right child, with no priority assigned to
  ///child nodes. A recursive infix procedure, Infix, is used to access all nodes in the tree.
  ///Use the Root property to access the root node of the tree.
  ///</summary>
  [TUnitName("SolriRio.Common.GTree")]
  public partial class TGBinaryTree : TGCustomTree
  {
    [ComVisible(false)]
    [CLSCompliant(false)]
    public new partial class TGBinaryTreeClass : TGCustomTree.TGCustomTreeClass
    {
      public static TGBinaryTreeClass BinaryTreeClassInstance;
      /// <summary>
      /// Links this class reference to its instance type and to its parent class reference, so
      /// class-parent and inherits-from queries walk the same chain as the types.
      /// </summary>
      public TGBinaryTreeClass()
      {
        this.FInstanceTypeHandle = typeof(TGBinaryTree).TypeHandle;
        this.FClassParent = TGCustomTree.TGCustomTreeClass.Instance;
      }

      /// <summary>
      /// Sets the shared class instance first, then forces the instance type's static constructor,
      /// so the singleton already exists when that code runs.
      /// </summary>
      static TGBinaryTreeClass()
      {
        TGBinaryTree.TGBinaryTreeClass.BinaryTreeClassInstance = new TGBinaryTree.TGBinaryTreeClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGBinaryTree).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307()
      {
        return new TGBinaryTree();
      }
    }

    internal TGBinaryTreeNode GetRoot()
    {
      return base.Root as TGBinaryTreeNode;
    }

    internal void SetRoot(TGBinaryTreeNode Value)
    {
      base.Root = Value;
    }

    /// <summary>
    /// Visits nodes in order: the left subtree, then the node, then the right subtree. A null node
    /// ends that branch, so an empty tree invokes Iterator zero times. Nodes are cast to
    /// TGBinaryTreeNode, so a node of another type gives a null reference here.
    /// </summary>
    protected internal override void Infix([In] TGCustomTreeNode CurrentNode, [In] TTreeIterator Iterator, [In] object ATag)
    {
      if (CurrentNode != null)
      {
        TGBinaryTreeNode currentNode = CurrentNode as TGBinaryTreeNode;
        this.Infix(currentNode.Left, Iterator, ATag);
        Iterator.Invoke(CurrentNode, ATag);
        this.Infix(currentNode.Right, Iterator, ATag);
      }
    }

    public TGBinaryTree()
      : base()
    {
      // Fixes the node class the base tree creates, so nodes made through the base NewNode are
      // TGBinaryTreeNode.
      this.SetNodeType(TGBinaryTreeNode.TGBinaryTreeNodeClass.Instance);
    }

    [Browsable(false)]
    public TGBinaryTreeNode Root
    {
      get
      {
        return this.GetRoot();
      }

      set
      {
        this.SetRoot(value);
      }
    }

    /// <summary>
    /// Runs the GTree unit's class constructor before this type is first used.
    /// </summary>
    static TGBinaryTree()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GTree).TypeHandle);
    }
  }

  ///<summary>
  ///Height balanced binary tree node class
  ///TGHeightBalancedTreeNode is a descendant of TGBinaryTreeNode that defines a node in a height
  ///balanced binary tree. In addition to the properties of TGBinaryTreeNode, nodes in a height
  ///balanced tree keep track of the balance factor of the node, and the priority of the node as
  ///assigned by the user. The Priority property is read only.
  ///</summary>
  [TUnitName("SolriRio.Common.GTree")]
  public partial class TGHeightBalancedTreeNode : TGBinaryTreeNode
  {
    internal TBalanceFactor FBalanceFactor;
    internal int FPriority;
    [ComVisible(false)]
    [CLSCompliant(false)]
    public new partial class TGHeightBalancedTreeNodeClass : TGBinaryTreeNode.TGBinaryTreeNodeClass
    {
      public static TGHeightBalancedTreeNodeClass HeightBalancedTreeNodeClassInstance;
      public TGHeightBalancedTreeNodeClass()
      {
        this.FInstanceTypeHandle = typeof(TGHeightBalancedTreeNode).TypeHandle;
        this.FClassParent = TGBinaryTreeNode.TGBinaryTreeNodeClass.Instance;
      }

      static TGHeightBalancedTreeNodeClass()
      {
        TGHeightBalancedTreeNode.TGHeightBalancedTreeNodeClass.HeightBalancedTreeNodeClassInstance = new TGHeightBalancedTreeNode.TGHeightBalancedTreeNodeClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGHeightBalancedTreeNode).TypeHandle);
      }

      /// <summary>
      /// Class-level factory that also takes a priority. The single-argument overload gives a node
      /// with the default priority.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307(TGCustomTree AOwner, int Priority)
      {
        return new TGHeightBalancedTreeNode(AOwner, Priority);
      }

      public override object Create(TGCustomTree AOwner)
      {
        return new TGHeightBalancedTreeNode(AOwner);
      }

      public virtual object __nd56c6168f39f1440cdb45a91(TGCustomTree AOwner, object AItem, [In] [DefaultParameterValue(TGCustomTreeNode.TCreateFlag.idDestroyObject)] TGCustomTreeNode.TCreateFlag ADisposition)
      {
        return new TGHeightBalancedTreeNode(AOwner, AItem, ADisposition);
      }
    }

    internal TGHeightBalancedTreeNode GetHBLeft()
    {
      return base.Left as TGHeightBalancedTreeNode;
    }

    internal TGHeightBalancedTree GetHBOwner()
    {
      return (TGHeightBalancedTree)base.Owner;
    }

    internal TGHeightBalancedTreeNode GetHBRight()
    {
      return base.Right as TGHeightBalancedTreeNode;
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
      return base.Parent as TGHeightBalancedTreeNode;
    }

    /// <summary>
    /// Copies Priority and BalanceFactor only when Source is a height balanced node. Other fields
    /// are always left to the base class.
    /// </summary>
    public override void AssignFields(TGCustomTreeNode Source)
    {
      if (Source is TGHeightBalancedTreeNode)
      {
        this.FPriority = (Source as TGHeightBalancedTreeNode).Priority;
        this.FBalanceFactor = (Source as TGHeightBalancedTreeNode).BalanceFactor;
      }
      base.AssignFields(Source);
    }

    /// <summary>
    /// The only public way to set Priority, since the property has no setter.
    /// </summary>
    public TGHeightBalancedTreeNode(TGCustomTree AOwner, int Priority)
      : base(AOwner)
    {
      this.FPriority = Priority;
    }

    /// <summary>
    /// The tree uses MaxValue to mean the left subtree is one level taller, MinValue to mean the
    /// right is taller, and 0 to mean both are even. Only these three values are written by
    /// Rebalance and Add.
    /// </summary>
    [Browsable(true)]
    public TBalanceFactor BalanceFactor
    {
      get
      {
        return this.FBalanceFactor;
      }

      set
      {
        this.FBalanceFactor = value;
      }
    }

    [Browsable(true)]
    public int Priority
    {
      get
      {
        return this.FPriority;
      }
    }

    [Browsable(true)]
    public TGHeightBalancedTreeNode Left
    {
      get
      {
        return this.GetHBLeft();
      }

      set
      {
        this.SetHBLeft(value);
      }
    }

    [Browsable(true)]
    public TGHeightBalancedTreeNode Right
    {
      get
      {
        return this.GetHBRight();
      }

      set
      {
        this.SetHBRight(value);
      }
    }

    [Browsable(true)]
    public TGHeightBalancedTree Owner
    {
      get
      {
        return this.GetHBOwner();
      }
    }

    [Browsable(true)]
    public TGHeightBalancedTreeNode Parent
    {
      get
      {
        return this.GetHBParent();
      }
    }

    static TGHeightBalancedTreeNode()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GTree).TypeHandle);
    }

    public TGHeightBalancedTreeNode(TGCustomTree AOwner)
      : base(AOwner)
    {
    }

    [TIdentifier("CreateObject")]
    public TGHeightBalancedTreeNode(TGCustomTree AOwner, object AItem, [In] [DefaultParameterValue(TGCustomTreeNode.TCreateFlag.idDestroyObject)] TGCustomTreeNode.TCreateFlag ADisposition)
      : base(AOwner, AItem, ADisposition)
    {
    }
  }

  ///<summary>
  ///Height balanced binary tree class
  ///TGHeightBalancedTree is a descendant of TGBinaryTree that defines a height balanced binary tree.
  ///Nodes are placed within the tree by priority, lower priorities to the left, and the balance of
  ///the tree is maintained by right and left rotations.
  ///If a node with the same priority already exists when adding, Duplicates decides what happens:
  ///with dupIgnore the existing node is returned, with dupError an exception is raised.
  ///</summary>
  [TUnitName("SolriRio.Common.GTree")]
  public partial class TGHeightBalancedTree : TGBinaryTree
  {
    internal TDuplicates FDuplicates;
    [ComVisible(false)]
    [CLSCompliant(false)]
    public new partial class TGHeightBalancedTreeClass : TGBinaryTree.TGBinaryTreeClass
    {
      public static TGHeightBalancedTreeClass HeightBalancedTreeClassInstance;
      public TGHeightBalancedTreeClass()
      {
        this.FInstanceTypeHandle = typeof(TGHeightBalancedTree).TypeHandle;
        this.FClassParent = TGBinaryTree.TGBinaryTreeClass.BinaryTreeClassInstance;
      }

      static TGHeightBalancedTreeClass()
      {
        TGHeightBalancedTree.TGHeightBalancedTreeClass.HeightBalancedTreeClassInstance = new TGHeightBalancedTree.TGHeightBalancedTreeClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGHeightBalancedTree).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307()
      {
        return new TGHeightBalancedTree();
      }
    }

    internal TGHeightBalancedTreeNode GetRoot()
    {
      return (TGHeightBalancedTreeNode)base.Root;
    }

    internal void SetRoot(TGHeightBalancedTreeNode Value)
    {
      base.Root = Value;
    }

    /// <summary>
    /// Repairs balance after ANewNode has been linked under the search path. RecentNode is the
    /// deepest node on that path whose balance was not 0 (or the start node), and ParentNode is its
    /// parent, or null when it is the root.
    /// </summary>
    protected internal virtual TGHeightBalancedTreeNode Rebalance(TGHeightBalancedTreeNode ANewNode, TGHeightBalancedTreeNode CurrentNode, TGHeightBalancedTreeNode RecentNode, TGHeightBalancedTreeNode ParentNode, int Priority)
    {
      TGHeightBalancedTreeNode b = ANewNode;
      TGHeightBalancedTreeNode g;
      int r;
      // r records which side of RecentNode grew: -1 when the new node went right, 1 when it went
      // left. These are the same signs the balance factors use.
      if (Priority > RecentNode.Priority)
      {
        CurrentNode = RecentNode.Right;
        r = -1;
      }
      else
      {
        CurrentNode = RecentNode.Left;
        r = 1;
      }

      g = CurrentNode;
      // Every node strictly between RecentNode and the new node had balance 0, so each one now
      // leans toward the side the insert went down.
      while (!object.Equals(CurrentNode, b))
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

      // If RecentNode was even, it now leans by r. If it leaned the other way, the insert evened
      // it. Only when it already leaned the same way is a rotation needed.
      if ((sbyte)RecentNode.BalanceFactor == 0)
        RecentNode.BalanceFactor = (TBalanceFactor)(sbyte)r;
      else if (checked((sbyte)RecentNode.BalanceFactor + r) == 0)
        RecentNode.BalanceFactor = (TBalanceFactor)0;
      else
      {
        TGHeightBalancedTreeNode s;
        // Left side too tall. If g leans left, one right rotation lifts g above RecentNode and
        // both become even. Otherwise the taller grandchild s is lifted with a double rotation.
        if (r == 1)
          if (g.BalanceFactor == TBalanceFactor.MaxValue)
          {
            RecentNode.Left = g.Right;
            g.Right = RecentNode;
            RecentNode.BalanceFactor = (TBalanceFactor)0;
            g.BalanceFactor = (TBalanceFactor)0;
          }
          else
          {
            s = g.Right;
            g.Right = s.Left;
            RecentNode.Left = s.Right;
            s.Left = g;
            s.Right = RecentNode;
            TBalanceFactor x = s.BalanceFactor;
            // The balances after the double rotation depend on which way s leaned before it. If s
            // was even, both g and RecentNode become even.
            if (x != TBalanceFactor.MinValue)
            {
              if ((sbyte)x != 0)
              {
                if (x == TBalanceFactor.MaxValue)
                {
                  RecentNode.BalanceFactor = TBalanceFactor.MinValue;
                  g.BalanceFactor = (TBalanceFactor)0;
                }
              }
              else
              {
                RecentNode.BalanceFactor = (TBalanceFactor)0;
                g.BalanceFactor = (TBalanceFactor)0;
              }
            }
            else
            {
              RecentNode.BalanceFactor = (TBalanceFactor)0;
              g.BalanceFactor = TBalanceFactor.MaxValue;
            }
            s.BalanceFactor = (TBalanceFactor)0;
            g = s;
          }
        else if (r == -1)
          if (g.BalanceFactor == TBalanceFactor.MinValue)
          {
            RecentNode.Right = g.Left;
            g.Left = RecentNode;
            RecentNode.BalanceFactor = (TBalanceFactor)0;
            g.BalanceFactor = (TBalanceFactor)0;
          }
          else
          {
            s = g.Left;
            g.Left = s.Right;
            RecentNode.Right = s.Left;
            s.Right = g;
            s.Left = RecentNode;
            TBalanceFactor y = s.BalanceFactor;
            if (y != TBalanceFactor.MinValue)
            {
              if ((sbyte)y != 0)
              {
                if (y == TBalanceFactor.MaxValue)
                {
                  RecentNode.BalanceFactor = (TBalanceFactor)0;
                  g.BalanceFactor = TBalanceFactor.MinValue;
                }
              }
              else
              {
                RecentNode.BalanceFactor = (TBalanceFactor)0;
                g.BalanceFactor = (TBalanceFactor)0;
              }
            }
            else
            {
              RecentNode.BalanceFactor = TBalanceFactor.MaxValue;
              g.BalanceFactor = (TBalanceFactor)0;
            }
            s.BalanceFactor = (TBalanceFactor)0;
            g = s;
          }
        // Hangs the new subtree top g where RecentNode used to be. A null ParentNode means
        // RecentNode was the root.
        if (ParentNode == null)
          this.FRoot = g;
        else if (object.Equals(ParentNode.Left, RecentNode))
          ParentNode.Left = g;
        else if (object.Equals(ParentNode.Right, RecentNode))
          ParentNode.Right = g;
      }

      // Returns the node now at the top of the repaired subtree, or g unchanged when no rotation
      // took place.
      b = g;
      return b;
    }

    public TGHeightBalancedTree()
      : base()
    {
      // Makes nodes created through the base NewNode height balanced nodes.
      this.SetNodeType(TGHeightBalancedTreeNode.TGHeightBalancedTreeNodeClass.HeightBalancedTreeNodeClassInstance);
    }

    public virtual TGHeightBalancedTreeNode NewNode(int Priority)
    {
      return new TGHeightBalancedTreeNode(this, Priority);
    }

    ///<summary>
    ///Adds a node to the tree
    ///This method adds a node holding Item with the argument priority. The search for its place
    ///starts at ANode (or the root), and the tree is rebalanced afterwards.
    ///</summary>
    public TGHeightBalancedTreeNode Add(object Item, int Priority)
    {
      return this.Add(Item, Priority, this.Root);
    }

    /// <summary>
    /// BeginUpdate is paired with EndUpdate in finally, so updates end even on the early returns
    /// and on the duplicate exception.
    /// </summary>
    public virtual TGHeightBalancedTreeNode Add(object Item, int Priority, TGHeightBalancedTreeNode ANode)
    {
      this.BeginUpdate();
      TGHeightBalancedTreeNode result;
      try
      {
        if (ANode == null)
          ANode = this.Root;
        // An empty tree takes the new node as its root, with no search and no rebalance.
        if (this.Root == null)
        {
          result = this.NewNode(Priority);
          this.Root = result;
          result.Item = Item;
          return result;
        }

        result = null;
        TGHeightBalancedTreeNode n;
        TGHeightBalancedTreeNode n1;
        TGHeightBalancedTreeNode n2 = null;
        TGHeightBalancedTreeNode n3 = ANode;
        n1 = ANode;
        n = null;
        if (n3 != null)
          do
          {
            // Remembers the deepest node on the path with a nonzero balance (n1) and its parent
            // (n2). Rebalancing never needs to look above this node.
            if ((sbyte)n3.BalanceFactor != 0)
            {
              n1 = n3;
              n2 = n;
            }

            n = n3;
            // Lower priorities go left and higher go right. An equal priority goes left when
            // duplicates are accepted, else stops the search with the existing node in result.
            if (Priority < n3.Priority)
              n3 = n3.Left;
            else if (Priority > n3.Priority)
              n3 = n3.Right;
            else if (this.Duplicates == TDuplicates.dupAccept)
              n3 = n3.Left;
            else
            {
              result = n3;
              break;
            }
          }
          while (n3 != null);
        if (result != null)
        {
          // With dupIgnore the existing node is returned unchanged and Item is not stored.
          if (this.Duplicates == TDuplicates.dupIgnore)
            return result;

          if (this.Duplicates == TDuplicates.dupError)
            throw new EStringListError("Duplicate priorities in tree");
        }

        if (result == null)
        {
          result = (TGHeightBalancedTreeNode)this.NewNode();
          result.Item = Item;
          result.FPriority = Priority;
        }

        // n is the last node visited, so the new node becomes its left or right child by priority.
        if (Priority <= n.Priority)
          n.Left = result;
        else
          n.Right = result;
        this.Rebalance(result, n3, n1, n2, Priority);
      }
      finally
      {
        this.EndUpdate();
      }

      return result;
    }

    public void Delete(object Item, int Priority, TGHeightBalancedTreeNode ANode)
    {
      TGHeightBalancedTreeNode TempParent = default(TGHeightBalancedTreeNode);
      TGHeightBalancedTreeNode Found = this.FindNode(ref TempParent, Priority, Item);
      if (Found == null)
        return;
      // The tree is built again from its other nodes, parents before children, through Add,
      // which keeps it balanced.
      var Items = new System.Collections.Generic.List<object>();
      var Priorities = new System.Collections.Generic.List<int>();
      this.Traverse(this.Root, (N, Tag) =>
      {
        var H = (TGHeightBalancedTreeNode)N;
        if (H != Found)
        {
          Items.Add(H.Item);
          Priorities.Add(H.Priority);
        }
      }, TTraversalOrder.toPreOrder, null);
      this.BeginUpdate();
      try
      {
        this.Root = null;
        for (int I = 0; I < Items.Count; I++)
          this.Add(Items[I], Priorities[I]);
      }
      finally
      {
        this.EndUpdate();
      }
    }

    public virtual void Delete(object Item, int Priority)
    {
      this.Delete(Item, Priority, this.Root);
    }

    ///<summary>
    ///Finds the node that holds the argument priority in the tree
    ///This method searches the height balanced tree by checking the nodes priority against
    ///the parameter. The node with a matching priority is returned if it holds Item.
    ///</summary>
    public TGHeightBalancedTreeNode FindNode(ref TGHeightBalancedTreeNode AParent, [In] int Priority, [In] object Item)
    {
      AParent = null;
      TGHeightBalancedTreeNode n = this.Root;
      if (n != null)
        do
        {
          if (Priority == n.Priority)
          {
            break;
          }

          AParent = n;
          if (Priority < n.Priority)
            n = n.Left;
          else if (Priority > n.Priority)
            n = n.Right;
        }
        while (n != null);
      if (n != null && !object.Equals(Item, n.Item))
        n = null;
      return n;
    }

    [Browsable(true)]
    public TDuplicates Duplicates
    {
      get
      {
        return this.FDuplicates;
      }

      set
      {
        this.FDuplicates = value;
      }
    }

    [Browsable(true)]
    public TGHeightBalancedTreeNode Root
    {
      get
      {
        return this.GetRoot();
      }

      set
      {
        this.SetRoot(value);
      }
    }

    static TGHeightBalancedTree()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GTree).TypeHandle);
    }
  }

  ///<summary>
  ///Common tree node class
  ///TGTreeNode is a descendant of TGCustomTreeNode that provides storage for any number
  ///of child nodes. Use related procedures to add, insert, and delete child nodes, and
  ///clear all child nodes.
  ///In addition to the inherited methods, TGTreeNode also defines two methods, AddChild and
  ///InsertChild, which are used to insert new nodes into the child nodes array. The child nodes
  ///are numbered starting with zero and are reached through the Child array property.
  ///</summary>
  [TUnitName("SolriRio.Common.GTree")]
  public partial class TGTreeNode : TGCustomTreeNode
  {
    internal Borland.Vcl.TList FChildren;
    [ComVisible(false)]
    [CLSCompliant(false)]
    public new partial class TGTreeNodeClass : TGCustomTreeNode.TGCustomTreeNodeClass
    {
      public static TGTreeNodeClass TreeNodeClassInstance;
      public TGTreeNodeClass()
      {
        this.FInstanceTypeHandle = typeof(TGTreeNode).TypeHandle;
        this.FClassParent = TGCustomTreeNode.TGCustomTreeNodeClass.Instance;
      }

      static TGTreeNodeClass()
      {
        TGTreeNode.TGTreeNodeClass.TreeNodeClassInstance = new TGTreeNode.TGTreeNodeClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGTreeNode).TypeHandle);
      }

      public override object Create(TGCustomTree AOwner)
      {
        return new TGTreeNode(AOwner);
      }

      public virtual object __nd56c6168f39f1440cdb45a91(TGCustomTree AOwner, object AItem, [In] [DefaultParameterValue(TGCustomTreeNode.TCreateFlag.idDestroyObject)] TGCustomTreeNode.TCreateFlag ADisposition)
      {
        return new TGTreeNode(AOwner, AItem, ADisposition);
      }
    }

    internal TGTree GetTreeOwner()
    {
      return (TGTree)base.Owner;
    }

    internal TGTreeNode GetTreeParent()
    {
      return (TGTreeNode)this.GetParent();
    }

    internal TGTreeNode GetTreeChild(int Index)
    {
      return this.FChildren[Index] as TGTreeNode;
    }

    internal void SetTreeChild(int Index, TGTreeNode ANode)
    {
      this.SetChild(Index, ANode);
    }

    protected internal override TGCustomTreeNode GetChild(int Index)
    {
      return this.FChildren[Index] as TGCustomTreeNode;
    }

    /// <summary>
    /// Stores the node and calls Change only when the slot actually changes, so assigning the same
    /// node again sends no notification.
    /// </summary>
    protected internal override void SetChild(int Index, TGCustomTreeNode ANode)
    {
      if (!object.Equals(this[Index], ANode))
      {
        this.FChildren[Index] = ANode;
        this.Change();
      }
    }

    protected internal override int GetChildCount()
    {
      return this.FChildren.Count;
    }

    /// <summary>
    /// The child list exists from construction, so the child methods can use FChildren without a
    /// null check until Dispose.
    /// </summary>
    public TGTreeNode(TGCustomTree AOwner)
      : base(AOwner)
    {
      this.FChildren = new Borland.Vcl.TList();
    }

    /// <summary>
    /// Disposed_ makes a second call a no-op. Children are cleared while the list still exists, and
    /// the list is set to null so that Clear skips it from then on.
    /// </summary>
    public override void Dispose()
    {
      if (!this.Disposed_)
      {
        this.Clear();
        this.FChildren.Free();
        this.FChildren = null;
        base.Dispose();
        this.Disposed_ = true;
      }
    }

    ///<summary>
    ///Adds a node to the children array
    ///AddChild adds a node to the end of the FChildren array, and calls the change method.
    ///</summary>
    public override TGCustomTreeNode AddChild(TGCustomTreeNode ANode)
    {
      // TList.Add returns the new index, and the node is read back through the Child indexer. That
      // indexer yields null for a node that is not a TGTreeNode.
      TGCustomTreeNode result = this[this.FChildren.Add(ANode)];
      this.Change();
      return result;
    }

    public override void Clear()
    {
      // After Dispose, FChildren is null and Clear does nothing.
      if (this.FChildren != null)
        base.Clear();
    }

    ///<summary>
    ///Removes a child node from the array
    ///DeleteChild frees the argument node, removes it from the array of child nodes, and calls the
    ///change method to notify the tree that a node has been removed. An exception is raised
    ///if the node is not a child of this node.
    ///</summary>
    public override void DeleteChild(TGCustomTreeNode Node)
    {
      // Checks membership before freeing, so a node that is not a child is never freed or removed.
      // It raises ETreeException instead.
      int n = this.FChildren.IndexOf(Node);
      if (n == -1)
        throw new ETreeException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GTree), "SolriRio.Common.GTree:TreeNodeUnknownError"));
      Node.Free();
      this.FChildren.Delete(n);
      this.Change();
    }

    ///<summary>
    ///Inserts a node into the children array
    ///InsertChild will insert a new node into the child nodes array at the argument position. Unlike AddChild
    ///The change method is not automatically called when a node is inserted. The onus of notifying of node
    ///change with change node is left to the programmer.
    ///</summary>
    public override TGCustomTreeNode InsertChild(int Index)
    {
      // The new node comes from the owner's NewNode, so its type follows the tree's node type.
      // Change is not called here.
      TGCustomTreeNode result = this.Owner.NewNode();
      this.FChildren.Insert(Index, result);
      return result;
    }

    [IndexerName("Child")]
    [Browsable(false)]
    public TGTreeNode this[int Index]
    {
      get
      {
        return this.GetTreeChild(Index);
      }

      set
      {
        this.SetTreeChild(Index, value);
      }
    }

    [Browsable(true)]
    public TGTree Owner
    {
      get
      {
        return this.GetTreeOwner();
      }
    }

    [Browsable(true)]
    public TGTreeNode Parent
    {
      get
      {
        return this.GetTreeParent();
      }
    }

    static TGTreeNode()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GTree).TypeHandle);
    }

    [TIdentifier("CreateObject")]
    public TGTreeNode(TGCustomTree AOwner, object AItem, [In] [DefaultParameterValue(TGCustomTreeNode.TCreateFlag.idDestroyObject)] TGCustomTreeNode.TCreateFlag ADisposition)
      : base(AOwner, AItem, ADisposition)
    {
      this.FChildren = new Borland.Vcl.TList();
    }
  }

  ///<summary>
  ///Common tree class
  ///TGTree is a descendant of TGCustomTree whose nodes are TGTreeNode objects, each of which
  ///can hold any number of child nodes. Use the Root property to access the root node of the tree.
  ///</summary>
  [TUnitName("SolriRio.Common.GTree")]
  public partial class TGTree : TGCustomTree
  {
    [ComVisible(false)]
    [CLSCompliant(false)]
    public new partial class TGTreeClass : TGCustomTree.TGCustomTreeClass
    {
      public static TGTreeClass TreeClassInstance;
      public TGTreeClass()
      {
        this.FInstanceTypeHandle = typeof(TGTree).TypeHandle;
        this.FClassParent = TGCustomTree.TGCustomTreeClass.Instance;
      }

      static TGTreeClass()
      {
        TGTree.TGTreeClass.TreeClassInstance = new TGTree.TGTreeClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGTree).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307()
      {
        return new TGTree();
      }
    }

    internal TGTreeNode GetRoot()
    {
      return base.Root as TGTreeNode;
    }

    internal void SetRoot(TGTreeNode Value)
    {
      base.Root = Value;
    }

    public TGTree()
      : base()
    {
      // Nodes created through the base NewNode are TGTreeNode, each holding its own child list.
      this.SetNodeType(TGTreeNode.TGTreeNodeClass.TreeNodeClassInstance);
    }

    [Browsable(false)]
    public TGTreeNode Root
    {
      get
      {
        return this.GetRoot();
      }

      set
      {
        this.SetRoot(value);
      }
    }

    static TGTree()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GTree).TypeHandle);
    }
  }
}
