/*
 * Keeps graph nodes in a string hashtable keyed by caption, so each caption maps to at most one
 * node and lookups go straight through the table. AddNode, TextChange, RemoveNode and Extract keep
 * that table and each node's Graph link in step, and call Change after a successful edit. A
 * caption already held by another node raises EListError. Clear frees every node, and Dispose
 * calls Clear before freeing the table, so the table is empty when it goes. The remaining members
 * re-declare base properties and events and forward to TGCustomGraph.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio.Common
{
  using DelphiSystem = Borland.Delphi.Units.System;
  
  /// <summary>
  /// Graph whose nodes are found by caption; FNodes is the single store of membership, and
  /// GetNodeCount, GetNodes, FindNode and the enumerator all read it.
  /// </summary>
  [Borland.Delphi.TUnitName("SolriRio.Common.GGraph")]
  public class TGLabelGraph : TGCustomGraph, IDisposable
  {
    /// <summary>
    /// Get an enumerator for the nodes
    /// 
    /// </summary>
    /// <returns>TGLabelGraphNodesEnumerator</returns>
    public TGLabelGraphNodesEnumerator GetEnumerator() {
      TGLabelGraphNodesEnumerator Result;

      // A new enumerator over FNodes is built on each call.
      Result = new TGLabelGraphNodesEnumerator(FNodes, true);
      return Result;
    }
    /// <summary>
    /// Set once Dispose has run, so later calls return without touching the freed table.
    /// </summary>
    protected bool Disposed_;
    internal TGStringHashtable FNodes;
    public TGLabelGraph(Component AOwner) : base(AOwner) 
    {
      // The table starts at capacity 101 with load factor 0.75, the same values TGStringHashtable
      // takes as defaults.
      FNodes = new TGStringHashtable(101u, 0.75f);
    }
    
    internal TGGraphNode GetNode(String Index)
    {
      // The 'as' cast yields null for a stored value that is not a TGGraphNode.
      return FNodes.get_Item(Index) as TGGraphNode;
    }
    
    public virtual new void Dispose()
    {
      if (!Disposed_)
      {
        // Clear must run before FNodes.Free because it walks FNodes to free each node.
        this.Clear();
        FNodes.Free();
        base.Dispose();
        Disposed_ = true;
      }
    }
      
    [System.CLSCompliantAttribute(false)]
    [ComVisible(false)]
    public class MetaClass : TGCustomGraph.MetaTGCustomGraph
    {
      /// <summary>
      /// Single shared instance, created by the static constructor below.
      /// </summary>
      public static MetaClass Instance;
      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TGLabelGraph).TypeHandle;
        FClassParent = TGCustomGraph.MetaTGCustomGraph.Instance;
      }
      
      static MetaClass() 
      {
        Instance = new TGLabelGraph.MetaClass();
        // Forces TGLabelGraph's own static constructor, and with it the GGraph unit type, to run
        // when this class reference is first set up.
        RuntimeHelpers.RunClassConstructor(typeof(TGLabelGraph).TypeHandle);
      }
      
      public override Object __n44d8890f883820620ec58307(Component AOwner)
      {
        // Builds a graph for the given owner through the regular constructor.
        return new TGLabelGraph(AOwner);
      }
    }
    
    protected internal override int GetNodeCount()
    {
      
      return FNodes.Count;
    }
    
    /// <summary>
    /// The old entry is removed only when it maps to this very node, so renaming a node never drops
    /// a different node that shares the old caption. A new caption that another node already holds
    /// raises EListError, as AddNode does, and the node keeps its old caption.
    /// </summary>
    protected internal override void TextChange(TGGraphNode ANode, ref String NewCaption)
    {
      
      // Renaming a node to its current caption passes this check because the entry maps to ANode;
      // the old entry is then removed and put back, leaving the table as it was.
      if (Nodes.ContainsKey(NewCaption) && !Object.Equals(Nodes.get_Item(NewCaption), ANode))
        throw new EListError(DelphiSystem.LoadResString(typeof(SolriRio.Common.Units.GGraph), "SolriRio.Common.GGraph:SDuplicateNodes"));
      if (Nodes.ContainsKey(ANode.Caption))
        if (Object.Equals(Nodes.get_Item(ANode.Caption), ANode))
          Nodes.Remove(ANode.Caption);
      // The table is updated before base.TextChange runs, so a lookup by the new caption already
      // finds the node during that call.
      Nodes.Put(NewCaption, ANode);
      base.TextChange(ANode, ref NewCaption);
    }
    
    protected internal TGStringHashtable Nodes
    {
      get
      {
        
        return FNodes;
      }
    }
    
    public override void AddNode(TGGraphNode ANode)
    {
      
      // FUpdatingNode makes any nested AddNode call made while it is set, such as one made while
      // ANode.Graph is assigned, do nothing; the finally clears it even when EListError is thrown.
      if (!UpdatingNode)
      {
        FUpdatingNode = true;
        try
        {
          // Adding node A when caption "x" already maps to A returns quietly, with no Change and
          // no base.AddNode; if "x" maps to node B, it throws and the table is left untouched.
          if (FNodes.ContainsKey(ANode.Caption))
          {
            if (!Object.Equals(this[ANode.Caption], ANode))
              throw new EListError(DelphiSystem.LoadResString(typeof(SolriRio.Common.Units.GGraph), "SolriRio.Common.GGraph:SDuplicateNodes"));
            else
              DelphiSystem.ExceptObject = null;
              
            return;
          }
          FNodes.Put(ANode.Caption, ANode);
          // Graph is set only after the entry is stored, so the node can already be found by
          // caption when the link is made.
          ANode.Graph = this;
          Change();
        }
        finally
        {
          FUpdatingNode = false;
        }
        // base.AddNode runs after the flag is cleared, and only for a node that was newly stored.
        base.AddNode(ANode);
      }
    }
    
    public override void Clear()
    {
      TGGraphNode N;
      IIterator i;
      
      // BeginUpdate and EndUpdate bracket the whole wipe, and FUpdatingNode stays set throughout
      // so AddNode ignores any node that arrives meanwhile.
      this.BeginUpdate();
      FUpdatingNode = true;
      try
      {
        i = GetNodes();
        while (i.HasMoreElements())
        {
          N = i.NextElement() as TGGraphNode;
          // Each node is cleared and freed while it is still listed; the table is emptied only
          // after the loop, so the iterator still has entries to walk.
          N.FastClear();
          N.Free();
        }
        FNodes.Clear();
        // FNodeID is reset to 0 along with the table.
        FNodeID = 0;
      }
      finally
      {
        FUpdatingNode = false;
        this.EndUpdate();
      }
    }
    
    static TGLabelGraph() 
    {
      // Ensures the GGraph unit type, which the SDuplicateNodes resource lookup names, is
      // initialized before this class is used.
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GGraph).TypeHandle);
    }
    
    public override TGGraphNode FindNode(String Caption)
    {
      // ContainsKey is checked first, so an absent caption returns null without calling get_Item.
      if (Nodes.ContainsKey(Caption))
        return Nodes.get_Item(Caption) as TGGraphNode;
      else
        return null;
    }
    
    public override IIterator GetNodes()
    {
      
      return FNodes.Elements();
    }
    
    public override Boolean RemoveNode(TGGraphNode Node)
    {
      TGGraphNode N;
      Boolean _Result = default(Boolean);
      
      // The base runs first, and then the node is dropped from FNodes by its caption.
      base.RemoveNode(Node);
      N = Node != null && FNodes.ContainsKey(Node.Caption) ? FNodes.Remove(Node.Caption) as TGGraphNode : null;
      // True only if an entry existed under Node.Caption; a null Node returns false after
      // base.RemoveNode has already been called.
      _Result = N != null;
      if (_Result)
      {
        // Unlike Extract, this path frees the node, so the caller must not use it afterwards.
        N.Graph = null;
        N.Free();
        Change();
      }
      return _Result;
    }
    
    public override TGGraphNode Extract(TGGraphNode Node)
    {
      
      // Goes by caption, so a node is found only while its caption is the key it was stored under.
      return Node != null ? Extract(Node.Caption) : null;
    }
    
    public TGGraphNode Extract(String Caption)
    {
      TGGraphNode N;
      
      // Detaching N (Graph = null) calls back here after its caption is gone; that call finds nothing.
      N = FNodes.ContainsKey(Caption) ? FNodes.Remove(Caption) as TGGraphNode : null;
      if (N != null)
      {
        N.Graph = null;
        Change();
      }
      return N;
    }
    
    [Browsable(false)]
    public new Boolean Acyclic
    {
      get 
      {
        
        return base.Acyclic;
      }
    }
    
    [Browsable(false)]
    [IndexerName("Node")]
    public TGGraphNode this[String Index]
    {
      get 
      {
        
        return GetNode(Index);
      }
    }
    
    [Browsable(true)]
    public new Boolean Directed
    {
      set 
      {
        base.Directed = value;
      }
      
      get 
      {
        return base.Directed;
      }
    }
    
    [Browsable(true)]
    public new Int32 NodeCount
    {
      get 
      {
        
        return base.NodeCount;
      }
    }
    
    /// <summary>
    /// Each accessor and event pair below is marked Synchronized, which locks on the graph
    /// instance, and forwards to the base member of the same name with no extra logic.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TNodeNotifyEvent get_OnAddNode()
    {
      return base.get_OnAddNode();
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnAddNode(TNodeNotifyEvent Value)
    {
      base.set_OnAddNode(Value);
    }
    
    public new event TNodeNotifyEvent OnAddNode
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add 
      {
        base.OnAddNode += value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove 
      {
        base.OnAddNode -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TNodeNotifyEvent get_OnRemoveNode()
    {
      return base.get_OnRemoveNode();
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnRemoveNode(TNodeNotifyEvent Value)
    {
      base.set_OnRemoveNode(Value);
    }
    
    public new event TNodeNotifyEvent OnRemoveNode
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add 
      {
        base.OnRemoveNode += value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove 
      {
        base.OnRemoveNode -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TNotifyEvent get_OnChange()
    {
      return base.get_OnChange();
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnChange(TNotifyEvent Value)
    {
      base.set_OnChange(Value);
    }
    
    public new event TNotifyEvent OnChange
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add 
      {
        base.OnChange += value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove 
      {
        base.OnChange -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TNodeCaptionEvent get_OnNodeCaptionChange()
    {
      return base.get_OnNodeCaptionChange();
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnNodeCaptionChange(TNodeCaptionEvent Value)
    {
      base.set_OnNodeCaptionChange(Value);
    }
    
    public new event TNodeCaptionEvent OnNodeCaptionChange
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add 
      {
        base.OnNodeCaptionChange += value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove 
      {
        base.OnNodeCaptionChange -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TNodeNotifyEvent get_OnNodeChange()
    {
      return base.get_OnNodeChange();
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnNodeChange(TNodeNotifyEvent Value)
    {
      base.set_OnNodeChange(Value);
    }
    
    public new event TNodeNotifyEvent OnNodeChange
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add 
      {
        base.OnNodeChange += value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove 
      {
        base.OnNodeChange -= value;
      }
    }
  }
}
