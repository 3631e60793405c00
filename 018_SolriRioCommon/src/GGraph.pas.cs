/*
 * A graph node keeps its own list of edges and a separate in-degree counter, and reports each
 * change to its owning graph and to one OnChange handler. The AddingEdge and RemovingEdge methods
 * keep that list and counter in step; in an undirected graph they also mirror each edge at the
 * other endpoint, so both nodes list it. BeginUpdate and EndUpdate nest a counter that holds back
 * change notices until the outermost EndUpdate. Setting Graph first clears the node and detaches
 * it from the old graph, then adds it to the new one.
 */
namespace SolriRio.Common
{
  using System;
  using System.ComponentModel;
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Borland.Delphi;
  using Borland.Vcl;
  [TUnitName("SolriRio.Common.GGraph")]
  public partial class TGGraphNode : MarshalByRefObject, IDisposable, __n55dcf512b8b3d981086a5e3e
  {
    /// <summary>
    /// Raises the in-degree. In an undirected graph, when ANode is the edge's FromNode and the edge
    /// is not a self-loop, this node also lists the edge and raises ANode's in-degree. For edge
    /// A-B, B.AddingEdgeFrom(A, e) leaves B.InDegree 1, e in B's list and A.InDegree 1. The nested
    /// call does not recurse again, because there the caller is the edge's ToNode.
    /// </summary>
    protected internal virtual void AddingEdgeFrom(TGGraphNode ANode, TGGraphEdge AnEdge)
    {
      ++FInDegree;
      TGGraphNode _WithValue_ = this;
      if (!Graph.Directed && object.Equals(ANode, AnEdge.FromNode) && !object.Equals(
        AnEdge.FromNode, AnEdge.ToNode))
      {
        _WithValue_.AddingEdgeTo(ANode, AnEdge);
        ANode.AddingEdgeFrom(_WithValue_, AnEdge);
      }
    }

    protected internal virtual void AddingEdgeTo(TGGraphNode ANode, TGGraphEdge AnEdge)
    {
      TGGraphNode _WithValue_ = this;
      // Adds the edge only if it is not already listed, so a repeated call keeps one entry and
      // fires no second Change.
      if (!(_WithValue_.FEdges.IndexOf(AnEdge) >= 0))
      {
        _WithValue_.FEdges.Add(AnEdge);
        _WithValue_.Change();
      }
    }

    protected internal virtual void Change()
    {
      TGGraphNode _WithValue_ = this;
      // Notices are held back while an update is open; EndUpdate calls this again once the count
      // falls to zero.
      if (_WithValue_.UpdateCount <= 0)
      {
        if (_WithValue_.Graph != null) _WithValue_.Graph.NodeChange(_WithValue_);
        if (_WithValue_.FOnChange != null) _WithValue_.FOnChange(_WithValue_.Graph, _WithValue_);
      }
    }

    /// <summary>
    /// Counts every listed edge, the same as EdgeCount, so in an undirected graph mirrored edges
    /// count too.
    /// </summary>
    internal int GetOutDegree()
    {
      int Result = 0;
      Result = FEdges.Count;
      return Result;
    }

    internal TGGraphEdge GetEdge(int Index)
    {
      TGGraphEdge Result = null;
      Result = FEdges.get_Items(Index) as TGGraphEdge;
      return Result;
    }

    internal int GetEdgeCount()
    {
      int Result = 0;
      Result = FEdges.Count;
      return Result;
    }

    /// <summary>
    /// Visited shares storage with WorkTag: a WorkTag of 5 reads as visited, and setting Visited
    /// false resets WorkTag to 0.
    /// </summary>
    internal bool GetVisited()
    {
      bool Result = false;
      Result = FWorkTag != 0;
      return Result;
    }

    internal void SetCaption(string Value)
    {
      // Acts only when the comparison returns nonzero. The graph may rewrite the new caption
      // through TextChange before it is stored, and no Change notice follows.
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, Caption) != 0)
      {
        TextChange(ref Value);
        FCaption = Value;
      }
    }

    /// <summary>
    /// Clear runs while the old graph is still attached, so it can reach predecessors there. FGraph
    /// is nulled before Extract, so the EndUpdate in the finally block skips NodeChange and fires
    /// OnChange with a null graph.
    /// </summary>
    internal void SetGraph(TGCustomGraph Value)
    {
      if (!object.Equals(Graph, Value))
      {
        if (Graph != null)
        {
          BeginUpdate();
          try
          {
            Clear();
            TGCustomGraph Graph_ = Graph;
            FGraph = null;
            Graph_.Extract(this);
          }
          finally { EndUpdate(); }
        }
        FGraph = Value;
        if (Graph != null) Graph.AddNode(this);
      }
    }

    internal void SetVisited([In] bool Value)
    {
      if (Value) FWorkTag = 1; else FWorkTag = 0;
    }

    /// <summary>
    /// Drops every edge without update batching or notices. Edges that start here are detached and
    /// freed; other edges are only detached through their own FastClear. Deleting index 0 each pass
    /// shrinks the list until the loop ends. The graph reference is then nulled without Extract.
    /// </summary>
    protected internal virtual void FastClear()
    {
      while (Edges.Count > 0)
      {
        TGGraphEdge temp = FEdges.get_Items(0) as TGGraphEdge;
        if (object.Equals(temp.FromNode, this))
        {
          temp.FastClear(this);
          temp.Free();
        }
        else temp.FastClear(this);
        FEdges.Delete(0);
      }
      FGraph = null;
    }

    /// <summary>
    /// Only the caption is streamed; ReadData stores it through the Caption setter, so TextChange
    /// applies on load.
    /// </summary>
    protected internal virtual void WriteData(TWriter Writer)
    {
      Writer.WriteString(Caption);
    }

    protected internal virtual void ReadData(TReader Reader)
    {
      Caption = Reader.ReadString();
    }

    /// <summary>
    /// Mirror of AddingEdgeFrom: lowers the in-degree and, in an undirected graph, undoes the
    /// mirrored entry and ANode's count.
    /// </summary>
    protected internal virtual void RemovingEdgeFrom(TGGraphNode ANode, TGGraphEdge
      AnEdge)
    {
      --FInDegree;
      TGGraphNode _WithValue_ = this;
      if (!Graph.Directed && object.Equals(ANode, AnEdge.FromNode) && !object.Equals(
        AnEdge.FromNode, AnEdge.ToNode))
      {
        _WithValue_.RemovingEdgeTo(ANode, AnEdge);
        ANode.RemovingEdgeFrom(_WithValue_, AnEdge);
      }
    }

    protected internal virtual void RemovingEdgeTo(TGGraphNode ANode, TGGraphEdge AnEdge)
    {
      TGGraphNode _WithValue_ = this;
      _WithValue_.FEdges.Delete(_WithValue_.FEdges.IndexOf(AnEdge));
      _WithValue_.Change();
    }

    /// <summary>
    /// Walks backward so that removing entry i does not shift entries not yet checked. It stops
    /// once ANode's in-degree reaches zero, since no further edge can point to it.
    /// </summary>
    protected internal virtual void RemovePredecessors([In] TGGraphNode ANode)
    {
      for (int i = Edges.Count - 1; i >= 0; --i)
        if (object.Equals((FEdges.get_Items(i) as TGGraphEdge).ToNode, ANode))
        {
          RemoveEdge(i);
          if (ANode.InDegree == 0) break;
        }
    }

    /// <summary>
    /// Overridable factory that AddEdge uses to build each edge.
    /// </summary>
    protected internal virtual TGGraphEdge NewEdge(TGGraphNode NodeFrom, TGGraphNode NodeTo)
    {
      TGGraphEdge Result = null;
      Result = new TGGraphEdge(NodeFrom, NodeTo);
      return Result;
    }

    protected internal virtual void TextChange(ref string NewCaption)
    {
      if (Graph != null) Graph.TextChange(this, ref NewCaption);
    }

    protected internal TList Edges {
    get { return FEdges; } }

    protected internal int UpdateCount {
    get { return FUpdateCount; } }

    public virtual void Assign(MarshalByRefObject Source)
    {
      if (Source is TGGraphNode)
      {
        TGGraphNode _WithValue_ = (TGGraphNode)Source;
        Caption = _WithValue_.Caption;
        Change();
      }
      else TPersistentHelper.Assign(this, Source);
    }

    /// <summary>
    /// Graph must be non-null, because NewNodeId is called on it. The default caption is the
    /// runtime class name plus that id, e.g. "TGGraphNode7" for id 7. Assigning the property goes
    /// through SetGraph, which adds the node to the graph.
    /// </summary>
    public TGGraphNode(TGCustomGraph Graph) : base()
    {
      TPersistentHelper.Create(this);
      FEdges = new TList();
      FCaption = string.Concat(TGGraphNode.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(this) as cf),
        Borland.Vcl.Units.SysUtils.IntToStr(Graph.NewNodeId()));
      this.Graph = Graph;
    }

    /// <summary>
    /// Clearing the handler first keeps the detach in SetGraph from firing OnChange. The edge list
    /// is freed even if detaching throws, and the Disposed_ flag makes repeat calls do nothing.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        FOnChange = null;
        try { Graph = null; }
        finally { FEdges.Free(); }
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Refuses to build an edge for a node with no graph; the exception message carries the
    /// caption.
    /// </summary>
    public virtual TGGraphEdge AddEdge(TGGraphNode ANode)
    {
      TGGraphEdge Result = null;
      if (Graph == null) throw EGraphException.CreateFmt(EGraphException.cl.ir,
        Borland.Delphi.Units.System.LoadResString(typeof(Units.GGraph),
        "SolriRio.Common.GGraph:SUnconnectedNode"), new object[] { Caption });
      Result = NewEdge(this, ANode);
      return Result;
    }

    public virtual void BeginUpdate()
    {
      ++FUpdateCount;
    }

    /// <summary>
    /// Batched so that the whole clear sends one Change. The loop ends only because freeing each
    /// edge takes it out of this list. In a directed graph, incoming edges live in other nodes'
    /// lists, so the graph is asked to remove them as well.
    /// </summary>
    public virtual void Clear()
    {
      if (Edges != null)
      {
        BeginUpdate();
        try
        {
          while (Edges.Count > 0) TObjectHelper.Free(FEdges.get_Items(0));
          if (Graph != null && Graph.Directed && InDegree > 0) Graph.RemovePredecessors(this);
        }
        finally { EndUpdate(); }
      }
    }

    /// <summary>
    /// The count never goes below zero, so an unmatched EndUpdate still fires Change.
    /// </summary>
    public virtual void EndUpdate()
    {
      if (UpdateCount > 0) --FUpdateCount;
      if (UpdateCount == 0) Change();
    }

    /// <summary>
    /// Returns the first edge whose ToNode is ANode, or in an undirected graph whose FromNode is
    /// ANode; returns -1 when none matches.
    /// </summary>
    public int IndexOfEdgeTo(TGGraphNode ANode)
    {
      int Result = 0;
      int N = 0;
      int TempInt = 0;
      Result = -1;
      N = 0;
      for (TempInt = EdgeCount - 1; N <= TempInt; N++)
        if (object.Equals(this[N].ToNode, ANode) || !Graph.Directed && object.Equals(
          this[N].FromNode, ANode))
        {
          Result = N;
          break;
        }
      return Result;
    }

    public int IndexOfEdge(TGGraphEdge AnEdge)
    {
      return FEdges.IndexOf(AnEdge);
    }

    /// <summary>
    /// Removal means freeing the edge object.
    /// </summary>
    public virtual void RemoveEdge(int Index)
    {
      TObjectHelper.Free(FEdges.get_Items(Index));
    }

    public void RemoveEdge(TGGraphEdge AnEdge)
    {
      RemoveEdge(FEdges.IndexOf(AnEdge));
    }

    /// <summary>
    /// In an undirected graph every edge is held by both ends, so clearing this node's list covers
    /// all of them. In a directed graph every node is scanned for edges into this one, but only
    /// while InDegree is above zero.
    /// </summary>
    public virtual void RemovePredecessors()
    {
      TGGraphNode Node = null;
      if (!Graph.Directed) Clear();
      else if (InDegree > 0)
      {
        IIterator it = Graph.GetNodes();
        while (it.HasMoreElements())
        {
          Node = it.NextElement() as TGGraphNode;
          Node.RemovePredecessors(this);
        }
      }
    }

    [IndexerName("Edge")]
    [Browsable(false)]
    public TGGraphEdge this[int Index] {
    get { return GetEdge(Index); } }

    [Browsable(false)]
    public int EdgeCount {
    get { return GetEdgeCount(); } }

    [Browsable(false)]
    public int InDegree {
    get { return FInDegree; } }

    [Browsable(false)]
    public int OutDegree {
    get { return GetOutDegree(); } }

    [Browsable(true)]
    public string Caption {
    get { return FCaption; }
    set { SetCaption(value); } }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNodeNotifyEvent get_OnChange()
    { return FOnChange; }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnChange(TNodeNotifyEvent Value)
    { FOnChange = Value; }

    /// <summary>
    /// Holds a single handler: add replaces any earlier one, and remove clears the field only when
    /// it matches the current handler.
    /// </summary>
    public event TNodeNotifyEvent OnChange { [MethodImpl(MethodImplOptions.Synchronized)]
    add { set_OnChange(value); }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove { if (FOnChange == value) set_OnChange(null); } }

    [Browsable(true)]
    public bool Visited {
    get { return GetVisited(); }
    [param: In]
    set { SetVisited(value); } }

    [Browsable(true)]
    public int WorkTag {
    get { return FWorkTag; }
    set { FWorkTag = value; } }

    [Browsable(true)]
    public TGCustomGraph Graph {
    get { return FGraph; }
    set { SetGraph(value); } }

    protected internal virtual void AssignTo(MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }

    void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
    { this.AssignTo(Dest); }
    protected internal virtual void DefineProperties(TFiler Filer)
    {
      TPersistentHelper.DefineProperties(this, Filer);
    }

    void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
    { this.DefineProperties(Filer); }
    protected internal virtual MarshalByRefObject GetOwner()
    {
      return TPersistentHelper.GetOwner(this);
    }

    MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
    { return this.GetOwner(); }
    public virtual string GetNamePath()
    {
      return TPersistentHelper.GetNamePath(this);
    }

    public virtual IDesignerNotify GetRootDesigner()
    {
      return TPersistentHelper.GetRootDesigner(this);
    }

    public void Free()
    { TObjectHelper.Free(this); return; }

    [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    { return TObjectHelper.ClassType(this); }

    [TMethodAttribute(4u)]
    public static string ClassName(cf Self)
    { return TObjectHelper.ClassName(Self); }

    [TMethodAttribute(4u)]
    public static bool ClassNameIs(cf Self, [In] string Name)
    { return TObjectHelper.ClassNameIs(Self, Name); }

    [TMethodAttribute(4u)]
    [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(cf Self)
    { return TObjectHelper.ClassParent(Self); }

    [TMethodAttribute(4u)]
    public static Type ClassInfo(cf Self)
    { return TObjectHelper.ClassInfo(Self); }

    [TMethodAttribute(4u)]
    public static bool InheritsFrom(cf Self, __na21253d601aa31a4612b438b AClass)
    { return TObjectHelper.InheritsFrom(Self, AClass); }

    [TMethodAttribute(4u)]
    public static MemberInfo MethodAddress(cf Self, [In] string AName)
    { return TObjectHelper.MethodAddress(Self, AName); }

    [TMethodAttribute(4u)]
    public static string MethodName(cf Self, MemberInfo ACode)
    { return TObjectHelper.MethodName(Self, ACode); }

    public object FieldAddress([In] string AName)
    { return TObjectHelper.FieldAddress(this, AName); }

    public void Dispatch(ref object Message)
    { TObjectHelper.Dispatch(this, ref Message); return; }

    /// <summary>
    /// Forces the class constructor of Units.GGraph to run before this type is used.
    /// </summary>
    static TGGraphNode()
    {
        RuntimeHelpers.RunClassConstructor(typeof(Units.GGraph).TypeHandle);
    }

    [ComVisible(false)]
    [CLSCompliant(false)]
    public class cf : __na21253d601aa31a4612b438b
    {
      public virtual object __n44d8890f883820620ec58307(TGCustomGraph Graph)
      { return new TGGraphNode(Graph); }
      public cf()
      { FInstanceTypeHandle = typeof(TGGraphNode).TypeHandle; }
      static cf()
      {
        il = new cf();
        RuntimeHelpers.RunClassConstructor(typeof(TGGraphNode).TypeHandle);
      }
    }
  }
}
