/*
 * Models one node of a graph: it keeps a list of edges, an in-degree counter, a caption, a work
 * tag that doubles as a visited flag, and a reference to the graph that holds it. Assigning Graph
 * moves the node between graphs: it detaches from the old one by clearing edges and calling
 * Extract, then registers with the new one through AddNode. Edge bookkeeping goes through the
 * AddingEdge and RemovingEdge methods, which in undirected graphs mirror each edge onto both
 * endpoints. Change reports to the graph's NodeChange and then to the single OnChange handler, but
 * only while no BeginUpdate/EndUpdate bracket is open. The remaining members forward persistence
 * and class-reference queries to the Delphi helper classes.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using SolriRio.Common.Units;

namespace SolriRio.Common
{
  [TUnitName("SolriRio.Common.GGraph")]
  public partial class TGGraphNode : MarshalByRefObject, IDisposable, __n55dcf512b8b3d981086a5e3e
  {
    /// <summary>
    /// Holds at most one handler: add replaces whatever is stored, and remove clears it only when
    /// the given delegate is the one stored.
    /// </summary>
    public event TNodeNotifyEvent OnChange
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        this.set_OnChange(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        if ((object) this.get_OnChange() == (object) value)
          this.set_OnChange((TNodeNotifyEvent) null);
      }
    }
    
    /// <summary>
    /// Forces the GGraph unit's class constructor to run before this type is used.
    /// </summary>
    static TGGraphNode()
    {
      RuntimeHelpers.RunClassConstructor(typeof (SolriRio.Common.Units.GGraph).TypeHandle);
    }

    /// <summary>
    /// Counts every entry in FEdges, the same as GetEdgeCount; in an undirected graph the list also
    /// holds edges mirrored in from the other endpoint.
    /// </summary>
    internal int GetOutDegree()
    {
      return this.FEdges.Count;
    }

    internal TGGraphEdge GetEdge(int Index)
    {
      return this.FEdges[Index] as TGGraphEdge;
    }

    internal int GetEdgeCount()
    {
      return this.FEdges.Count;
    }

    /// <summary>
    /// Any nonzero WorkTag counts as visited, so WorkTag = 5 reads as Visited true, while setting
    /// Visited overwrites the tag with 0 or 1.
    /// </summary>
    internal bool GetVisited()
    {
      return this.FWorkTag != 0;
    }

    internal void SetCaption(string Value)
    {
      // The new value goes through TextChange only when this call returns nonzero, so the graph
      // can rewrite it by ref before it is stored; no Change notification follows.
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, this.FCaption) != 0)
      {
        this.TextChange(ref Value);
        this.FCaption = Value;
      }
    }

    internal void SetGraph(TGCustomGraph Value)
    {
      if (!object.Equals((object) this.Graph, (object) Value))
      {
        // Leaving the old graph clears every edge inside an update bracket, so the node reports a
        // single Change once the bracket closes.
        if (this.Graph != null)
        {
          this.BeginUpdate();
          try
          {
            this.Clear();
            TGCustomGraph tempValue0 = this.Graph;
            // FGraph is nulled before Extract, so any reentrant assignment of null during Extract
            // finds the values equal and returns at once.
            this.FGraph = (TGCustomGraph) null;
            tempValue0.Extract(this);
          }
          finally
          {
            // When this closes the bracket, FGraph is already null, so NodeChange is skipped and
            // OnChange gets a null sender.
            this.EndUpdate();
          }
        }
        this.FGraph = Value;
        if (this.Graph != null)
          this.Graph.AddNode(this);
      }
    }

    internal void SetVisited([In] bool Value)
    {
      this.FWorkTag = Value ? 1 : 0;
    }

    protected internal virtual void AddingEdgeFrom(TGGraphNode ANode, TGGraphEdge AnEdge)
    {
      // Every incoming edge adds one, and checked arithmetic throws on overflow. In an undirected
      // graph a non-loop edge from ANode is also listed here, and ANode counts it as incoming.
      // Tracing an edge A to B: B gets in-degree 1 and lists the edge, then A gets in-degree 1,
      // and the mirrored call stops because B is not the edge's FromNode.
      this.FInDegree = (int) checked(this.FInDegree + 1);
      if (!this.Graph.Directed && object.Equals((object) ANode, (object) AnEdge.FromNode) && !object.Equals((object) AnEdge.FromNode, (object) AnEdge.ToNode))
      {
        this.AddingEdgeTo(ANode, AnEdge);
        ANode.AddingEdgeFrom(this, AnEdge);
      }
    }

    protected internal virtual void AddingEdgeTo(TGGraphNode ANode, TGGraphEdge AnEdge)
    {
      // Duplicates are ignored, and Change fires only when the edge is actually added.
      if (this.FEdges.IndexOf((object) AnEdge) == -1)
      {
        this.FEdges.Add((object) AnEdge);
        this.Change();
      }
    }

    protected internal virtual void Change()
    {
      // Notification is suppressed while an update bracket is open; the graph hears first, then
      // the handler, with the graph as sender.
      if (this.UpdateCount <= 0)
      {
        if (this.Graph != null)
          this.Graph.NodeChange(this);
        if (this.FOnChange != null)
          this.FOnChange((object) this.Graph, this);
      }
    }

    /// <summary>
    /// Strips edges without in-degree bookkeeping or Change notifications. Edges that start here
    /// are freed after being detached; edges from other nodes are only detached. Index 0 is deleted
    /// here each round, and the graph reference is dropped without calling Extract.
    /// </summary>
    protected internal virtual void FastClear()
    {
      while (this.Edges.Count > 0)
      {
        TGGraphEdge vEdge = this.FEdges[(int) 0] as TGGraphEdge;
        if (object.Equals((object) vEdge.FromNode, (object) this))
        {
          vEdge.FastClear(this);
          vEdge.Free();
        }
        else
          vEdge.FastClear(this);
        this.FEdges.Delete((int) 0);
      }
      this.FGraph = (TGCustomGraph) null;
    }

    protected internal virtual void WriteData(TWriter Writer)
    {
      // Only the caption is streamed, so WriteData and ReadData must stay symmetric.
      Writer.WriteString(this.Caption);
    }

    protected internal virtual void ReadData(TReader Reader)
    {
      // Goes through the Caption setter, so the graph's TextChange can still adjust the loaded
      // text.
      this.Caption = Reader.ReadString();
    }

    protected internal virtual void RemovingEdgeFrom(TGGraphNode ANode, TGGraphEdge AnEdge)
    {
      // Undoes AddingEdgeFrom step for step, including the mirrored removal on both endpoints of
      // an undirected edge.
      this.FInDegree = (int) checked(this.FInDegree - 1);
      if (!this.Graph.Directed && object.Equals((object) ANode, (object) AnEdge.FromNode) && !object.Equals((object) AnEdge.FromNode, (object) AnEdge.ToNode))
      {
        this.RemovingEdgeTo(ANode, AnEdge);
        ANode.RemovingEdgeFrom(this, AnEdge);
      }
    }

    protected internal virtual void RemovingEdgeTo(TGGraphNode ANode, TGGraphEdge AnEdge)
    {
      this.FEdges.Delete(this.FEdges.IndexOf((object) AnEdge));
      this.Change();
    }

    protected internal virtual void RemovePredecessors([In] TGGraphNode ANode)
    {
      // Walks backward, so an edge that leaves FEdges during RemoveEdge shifts only entries
      // already checked; the walk stops early once ANode has no incoming edges left.
      int vIndex = (int) checked(this.Edges.Count - 1);
      if (vIndex >= 0)
      {
        do
        {
          if (object.Equals((object) (this.FEdges[vIndex] as TGGraphEdge).ToNode, (object) ANode))
          {
            this.RemoveEdge(vIndex);
            if (ANode.InDegree == 0)
              break;
          }
          vIndex--;
        }
        while (vIndex != -1);
      }
    }

    protected internal virtual TGGraphEdge NewEdge(TGGraphNode NodeFrom, TGGraphNode NodeTo)
    {
      // Factory hook used by AddEdge; overriding it changes the edge type that nodes create.
      return new TGGraphEdge(NodeFrom, NodeTo);
    }

    protected internal virtual void TextChange(ref string NewCaption)
    {
      if (this.Graph != null)
        this.Graph.TextChange(this, ref NewCaption);
    }

    protected internal TList Edges
    {
      get
      {
        return this.FEdges;
      }
    }

    protected internal int UpdateCount
    {
      get
      {
        return this.FUpdateCount;
      }
    }

    public virtual void Assign(MarshalByRefObject Source)
    {
      // The caption setter does not notify, so Change is called explicitly after copying.
      if (Source is TGGraphNode)
      {
        this.Caption = (Source as TGGraphNode).Caption;
        this.Change();
      }
      else
        TPersistentHelper.Assign((MarshalByRefObject) this, Source);
    }

    public TGGraphNode(TGCustomGraph Graph)
    {
      TPersistentHelper.Create((MarshalByRefObject) this);
      this.FEdges = new TList();
      // The default caption is the class name plus the graph's next node id, e.g. TGGraphNode3
      // when NewNodeId returns 3; Graph must be non-null here because NewNodeId is called on it.
      this.FCaption = TGGraphNode.ClassName(Borland.Delphi.Units.System.GetMetaFromObject((object) this) as TGGraphNode.MetaTGGraphNode) + Borland.Vcl.Units.SysUtils.IntToStr(Graph.NewNodeId());
      // The setter registers the node through AddNode.
      this.Graph = Graph;
    }

    public virtual void Dispose()
    {
      if (!this.Disposed_)
      {
        // The handler is cleared first, so detaching from the graph fires no user callback; the
        // edge list is freed even if detaching throws.
        this.FOnChange = (TNodeNotifyEvent) null;
        try
        {
          this.Graph = (TGCustomGraph) null;
        }
        finally
        {
          this.FEdges.Free();
        }
        this.Disposed_ = true;
      }
    }

    public virtual TGGraphEdge AddEdge(TGGraphNode ANode)
    {
      // Edges can only be created inside a graph; the error message includes this node's caption.
      if (this.Graph == null)
        throw EGraphException.CreateFmt(EGraphException.cd.ht, Borland.Delphi.Units.System.LoadResString(typeof (SolriRio.Common.Units.GGraph), "SolriRio.Common.GGraph:SUnconnectedNode"), new object[1] { (object) this.Caption });
      return this.NewEdge(this, ANode);
    }

    public virtual void BeginUpdate()
    {
      // Brackets nest; only the matching outermost EndUpdate fires Change.
      this.FUpdateCount = (int) checked(this.FUpdateCount + 1);
    }

    public virtual void Clear()
    {
      if (this.Edges != null)
      {
        this.BeginUpdate();
        try
        {
          // Freeing the edge must remove it from this list, otherwise this loop never ends.
          while (this.Edges.Count > 0)
            TObjectHelper.Free(this.FEdges[(int) 0]);
          // In a directed graph, incoming edges live in other nodes' lists, so the graph is asked
          // to remove them.
          if (this.Graph != null && this.Graph.Directed && this.InDegree > 0)
            this.Graph.RemovePredecessors(this);
        }
        finally
        {
          this.EndUpdate();
        }
      }
    }

    public virtual void EndUpdate()
    {
      // The count never drops below zero, so an unmatched EndUpdate still fires Change.
      if (this.UpdateCount > 0)
        this.FUpdateCount = (int) checked(this.FUpdateCount - 1);
      if (this.UpdateCount == 0)
        this.Change();
    }

    public int IndexOfEdgeTo(TGGraphNode ANode)
    {
      int vResult_ = -1;
      int vIndex = 0;
      int vTempValue0 = checked(this.EdgeCount - 1);
      int vTempValue1 = vIndex;

      // vTempValue0 becomes an exclusive upper bound; an empty list skips the loop and returns -1.
      if (vTempValue0 >= vTempValue1)
      {
        vTempValue0 = (int) checked(vTempValue0 + 1);
        do
        {
          // In an undirected graph a FromNode match also counts, e.g. a mirrored edge from Z found
          // at index 1 gives 1 for a lookup of Z.
          if (object.Equals((object) this[vIndex].ToNode, (object) ANode) || (!this.Graph.Directed && object.Equals((object) this[vIndex].FromNode, (object) ANode)))
          {
            vResult_ = vIndex;
            break;
          }
          vIndex++;
        }
        while (vIndex != vTempValue0);
      }
      return vResult_;
    }

    public int IndexOfEdge(TGGraphEdge AnEdge)
    {
      return this.FEdges.IndexOf((object) AnEdge);
    }

    public virtual void RemoveEdge(int Index)
    {
      // Frees the edge object; removal from the endpoint lists is left to the edge's own teardown.
      TObjectHelper.Free(this.FEdges[Index]);
    }

    public void RemoveEdge(TGGraphEdge AnEdge)
    {
      this.RemoveEdge(this.FEdges.IndexOf((object) AnEdge));
    }

    public virtual void RemovePredecessors()
    {
      // Without direction every edge is incident both ways, so dropping predecessors means
      // dropping all edges.
      if (!this.Graph.Directed)
      {
        this.Clear();
      }
      else
      {
        TGGraphNode vNode;
        if (this.InDegree <= 0)
          return;
        // Each node of the graph drops its own edges that point to this one.
        IIterator vTempValue0 = this.Graph.GetNodes();
        while (vTempValue0.HasMoreElements())
        {
          vNode = vTempValue0.NextElement() as TGGraphNode;
          vNode.RemovePredecessors(this);
        }
      }
    }

    [IndexerName("Edge")]
    [Browsable(false)]
    public TGGraphEdge this[int Index]
    {
      get
      {
        return this.GetEdge(Index);
      }
    }

    [Browsable(false)]
    public int EdgeCount
    {
      get
      {
        return this.GetEdgeCount();
      }
    }

    [Browsable(false)]
    public int InDegree
    {
      get
      {
        return this.FInDegree;
      }
    }

    [Browsable(false)]
    public int OutDegree
    {
      get
      {
        return this.GetOutDegree();
      }
    }

    [Browsable(true)]
    public string Caption
    {
      get
      {
        return this.FCaption;
      }
      set
      {
        this.SetCaption(value);
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNodeNotifyEvent get_OnChange()
    {
      return this.FOnChange;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnChange(TNodeNotifyEvent Value)
    {
      this.FOnChange = Value;
    }

    [Browsable(true)]
    public bool Visited
    {
      get
      {
        return this.GetVisited();
      }
      [param: In]
      set
      {
        this.SetVisited(value);
      }
    }

    [Browsable(true)]
    public int WorkTag
    {
      get
      {
        return this.FWorkTag;
      }
      set
      {
        this.FWorkTag = value;
      }
    }

    [Browsable(true)]
    public TGCustomGraph Graph
    {
      get
      {
        return this.FGraph;
      }
      set
      {
        this.SetGraph(value);
      }
    }

    protected internal virtual void AssignTo(MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo((MarshalByRefObject) this, Dest);
    }

    /// <summary>
    /// The explicit interface members route to the virtual methods, so overrides in subclasses are
    /// honoured.
    /// </summary>
    void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
    {
      this.AssignTo(Dest);
    }

    protected internal virtual void DefineProperties(TFiler Filer)
    {
      TPersistentHelper.DefineProperties((MarshalByRefObject) this, Filer);
    }

    void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
    {
      this.DefineProperties(Filer);
    }

    protected internal virtual MarshalByRefObject GetOwner()
    {
      return TPersistentHelper.GetOwner((MarshalByRefObject) this);
    }

    MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
    {
      return this.GetOwner();
    }

    public virtual string GetNamePath()
    {
      return TPersistentHelper.GetNamePath((MarshalByRefObject) this);
    }

    public virtual IDesignerNotify GetRootDesigner()
    {
      return TPersistentHelper.GetRootDesigner((MarshalByRefObject) this);
    }

    public void Free()
    {
      TObjectHelper.Free((object) this);
    }

    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType((object) this);
    }

    /// <summary>
    /// The class-reference helpers cast the metaclass and delegate to TObjectHelper.
    /// </summary>
    [TMethod(4u)]
    public static string ClassName(MetaTGGraphNode Self)
    {
      return TObjectHelper.ClassName((__na21253d601aa31a4612b438b) Self);
    }

    [TMethod(4u)]
    public static bool ClassNameIs(MetaTGGraphNode Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b) Self, Name);
    }

    [TMethod(4u)]
    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(MetaTGGraphNode Self)
    {
      return TObjectHelper.ClassParent((__na21253d601aa31a4612b438b) Self);
    }

    [TMethod(4u)]
    public static Type ClassInfo(MetaTGGraphNode Self)
    {
      return TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b) Self);
    }

    [TMethod(4u)]
    public static bool InheritsFrom(MetaTGGraphNode Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b) Self, AClass);
    }

    [TMethod(4u)]
    public static MemberInfo MethodAddress(MetaTGGraphNode Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b) Self, AName);
    }

    [TMethod(4u)]
    public static string MethodName(MetaTGGraphNode Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName((__na21253d601aa31a4612b438b) Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress((object) this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch((object) this, ref Message);
    }

    [ComVisible(false)]
    [CLSCompliant(false)]
    public class MetaTGGraphNode : __na21253d601aa31a4612b438b
    {
      /// <summary>
      /// Also forces TGGraphNode's class constructor to run.
      /// </summary>
      static MetaTGGraphNode()
      {
        MetaTGGraphNode.hp = new TGGraphNode.MetaTGGraphNode();
        RuntimeHelpers.RunClassConstructor(typeof (TGGraphNode).TypeHandle);
      }

      public MetaTGGraphNode()
      {
        this.FInstanceTypeHandle = typeof (TGGraphNode).TypeHandle;
      }

      /// <summary>
      /// Lets code that holds a class reference create a node that joins the given graph.
      /// </summary>
      public virtual object CreateInstance(TGCustomGraph Graph)
      {
        return new TGGraphNode(Graph);
      }
    }
  }
}
