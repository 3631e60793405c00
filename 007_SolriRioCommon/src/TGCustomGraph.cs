/*
 * Implements a graph component whose nodes and edges are added, streamed, copied and analysed
 * through TGGraphNode and TGGraphEdge objects. Every change marks a cached acyclic result as
 * stale, and Acyclic recomputes it through the topological sort only when it is next read. Change
 * notifications are held back while BeginUpdate calls are open. Nodes and edges are streamed as a
 * single "NodeNEdges" property, and Dijkstra shortest paths can be run over weighted nodes and
 * edges, optionally recording each path. The WorkTag field on each node is shared scratch space:
 * streaming, Assign and the topological sort each overwrite it. The component, persistence and
 * class-level plumbing is forwarded to the VCL helper classes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common {


  [TUnitName("SolriRio.Common.GGraph")]
  public abstract partial class TGCustomGraph : System.ComponentModel.Component, IComponentImplementation, IPersistentImplementation
  {
    /// <summary>
    /// Returns the cached FAcyclic value and refreshes it only when NeedAcyclicCheck is set. The
    /// refresh runs TopologicalOrder on a throwaway list, which sets FAcyclic as a side effect, and
    /// the list is freed at once.
    /// </summary>
    internal bool IsAcyclic()
    {
      if (NeedAcyclicCheck)
        TopologicalOrder(null).Free();
      return FAcyclic;
    }

    /// <summary>
    /// Every graph-level change makes the cached acyclic result stale. OnChange fires only when no
    /// BeginUpdate is open; otherwise the final EndUpdate calls Change again.
    /// </summary>
    protected internal virtual void Change()
    {
      NeedAcyclicCheck = true;
      if (UpdateCount <= 0 && FOnChange != null)
        FOnChange(this);
    }
    /// <summary>
    /// Calls Change after the streamed nodes and edges are loaded, so the acyclic cache is
    /// invalidated and OnChange can fire once loading is complete.
    /// </summary>
    protected internal virtual void Loaded()
    {
      TComponentHelper.Loaded(this);
      Change();
    }
    /// <summary>
    /// Explicit interface members like this one forward to the virtual methods, so a subclass
    /// override also runs when the helper calls through the interface.
    /// </summary>
    void IComponentImplementation.Loaded()
    {
      Loaded();
    }

    /// <summary>
    /// Builds a node from whatever metaclass NodeClass holds, which lets descendants swap the node
    /// type without overriding this method.
    /// </summary>
    protected internal virtual TGGraphNode NewNode()
    {
      return NodeClass.Create(this) as TGGraphNode;
    }

    /// <summary>
    /// Per-node counterpart of Change: it also invalidates the acyclic cache and is held back while
    /// an update is open.
    /// </summary>
    protected internal virtual void NodeChange(TGGraphNode ANode)
    {
      NeedAcyclicCheck = true;
      if (UpdateCount <= 0 && FOnNodeChange != null)
        FOnNodeChange(this, ANode);
    }

    protected internal virtual void DefineProperties(TFiler Filer)
    {
      TComponentHelper.DefineProperties(this, Filer);
      // The last argument is the HasData flag, so an empty graph writes no "NodeNEdges" data at
      // all.
      Filer.DefineProperty("NodeNEdges", LoadNodesProperty, StoreNodesProperty, NodeCount > 0);
    }
    void IPersistentImplementation.DefineProperties(TFiler Filer)
    {
      DefineProperties(Filer);
    }

    /// <summary>
    /// Reads the two lists that StoreNodesProperty writes. The first holds a class name and node
    /// data for each node. The second holds a class name, source index, target index and edge data
    /// for each edge.
    /// </summary>
    protected internal void LoadNodesProperty(TReader Reader)
    {
      // Existing nodes are discarded, so loading replaces the graph rather than merging into it.
      Clear();
      // Maps each node's position in the stream to the new node object, so edge records can refer
      // to nodes by index.
      TList Nodes = new TList();
      try
      {
        Reader.ReadListBegin();
        while (!Reader.EndOfList())
        {
          // The class name is resolved with FindClass, so every node class that appears in the
          // stream has to be registered before loading.
          TGGraphNode NewNode = (((object)Borland.Vcl.Units.Classes.FindClass(Reader.ReadString())) as TGGraphNode.MetaTGGraphNode).Create(this) as TGGraphNode;
          Nodes.Add(NewNode);
          NewNode.ReadData(Reader);
        }
        Reader.ReadListEnd();
        Reader.ReadListBegin();
        while (!Reader.EndOfList())
        {
          // C# evaluates arguments from left to right, so the first ReadInteger gives the source
          // node and the second the target, matching the write order.
          TGGraphEdge NewEdge = (((object)Borland.Vcl.Units.Classes.FindClass(Reader.ReadString())) as TGGraphEdge.MetaTGGraphEdge).Create((Nodes.get_Items(Reader.ReadInteger()) as TGGraphNode), (Nodes.get_Items(Reader.ReadInteger()) as TGGraphNode)) as TGGraphEdge;
          NewEdge.ReadData(Reader);
        }
        Reader.ReadListEnd();
      }
      finally
      {
        // Frees only the index list; the nodes themselves were created with this graph as owner.
        Nodes.Free();
      }
    }

    protected internal void StoreNodesProperty(TWriter Writer)
    {
      Writer.WriteListBegin();
      int i;
      TGGraphNode lNode;
      // Id counts nodes in GetNodes order. The edge pass below, and LoadNodesProperty, both depend
      // on that same order.
      int Id = 0;
      try
      {
        IIterator it = GetNodes();
        {
          while (it.HasMoreElements())
          {
            lNode = it.NextElement() as TGGraphNode;
            Writer.WriteString(TGGraphNode.ClassName(((object)TObjectHelper.ClassType(lNode)) as TGGraphNode.MetaTGGraphNode));
            lNode.WriteData(Writer);
            // Stores each node's stream index in WorkTag so the edge pass can write endpoints as
            // integers. For example, the third node visited gets WorkTag 2.
            lNode.WorkTag = Id;
            Id = checked(Id + 1);
          }
        }
      }
      finally
      {
        Writer.WriteListEnd();
      }
      // The second list holds one record per edge: class name, source WorkTag, target WorkTag,
      // then the edge's own data.
      Writer.WriteListBegin();
      try
      {
        IIterator it = GetNodes();
        {
          while (it.HasMoreElements())
          {
            lNode = it.NextElement() as TGGraphNode;
            // In a directed graph a node's list holds only the edges leaving it, so writing every
            // entry writes each edge exactly once.
            if (Directed)
            {
              for (i = 0; i <= checked(lNode.EdgeCount - 1); i++)
              {
                Writer.WriteString(TGGraphEdge.ClassName(((object)TObjectHelper.ClassType(lNode[i])) as TGGraphEdge.MetaTGGraphEdge));
                Writer.WriteInteger(lNode[i].FromNode.WorkTag);
                Writer.WriteInteger(lNode[i].ToNode.WorkTag);
                lNode[i].WriteData(Writer);
              }
            }
            else
            {
              // In an undirected graph each edge appears in the lists of both endpoints. Writing
              // it only from its FromNode side keeps it from being stored twice.
              for (i = 0; i <= checked(lNode.EdgeCount - 1); i++)
              {
                if (lNode[i].FromNode.Equals(lNode))
                {
                  Writer.WriteString(TGGraphEdge.ClassName(((object)TObjectHelper.ClassType(lNode[i])) as TGGraphEdge.MetaTGGraphEdge));
                  Writer.WriteInteger(lNode[i].FromNode.WorkTag);
                  Writer.WriteInteger(lNode[i].ToNode.WorkTag);
                  lNode[i].WriteData(Writer);
                }
              }
            }
          }
        }
      }
      finally
      {
        Writer.WriteListEnd();
      }
    }

    /// <summary>
    /// FDirected is set before the edge lists are rebuilt. The branch below therefore tests the new
    /// value: false means switch to undirected, true means switch to directed. The node updates
    /// stay nested until the rebuild is finished.
    /// </summary>
    protected internal virtual void SetDirected(bool Value)
    {
      // Renders Directed graph undirected by duplicating edges 
      // if Value = False; or renders Undirected graph directed,
      // if Value = True.
      if (Directed != Value)
      {
        FDirected = Value;
        BeginUpdateNodes();
        try
        {
          TGGraphNode lNode;
          if (!Directed)
          {
            IIterator it = GetNodes();
            {
              while (it.HasMoreElements())
              {
                lNode = it.NextElement() as TGGraphNode;
                // Count is taken before the loop, so only the edges present at the start are
                // examined, even as edges are registered at both ends.
                int Count = lNode.EdgeCount;
                for (int i = 0; i <= checked(Count - 1); i++)
                {
                  if (lNode[i].FromNode.Equals(lNode))
                  {
                    // Each edge leaving lNode is also registered at its target node, so both
                    // endpoints list it afterwards.
                    lNode[i].ToNode.AddingEdgeTo(lNode, lNode[i]);
                    lNode.AddingEdgeFrom(lNode[i].ToNode, lNode[i]);
                  }
                }
              }
            }
          }
          else
          {
            IIterator it = GetNodes();
            {
              while (it.HasMoreElements())
              {
                lNode = it.NextElement() as TGGraphNode;
                // Indices are walked downward, so removing entry i does not shift the entries
                // still to be checked.
                for (int i = checked(lNode.EdgeCount - 1); i >= 0; i--)
                {
                  if (!lNode[i].FromNode.Equals(lNode))
                  {
                    //'lNode' is the ToNode, so we remove the edge
                    lNode[i].FromNode.RemovingEdgeFrom(lNode, lNode[i]);
                    lNode.RemovingEdgeTo(lNode[i].FromNode, lNode[i]);
                  }
                }
              }
            }
          }
        }
        finally
        {
          EndUpdateNodes();
        }
      }
    }

    /// <summary>
    /// The handler receives the proposed caption by reference and may replace it before it is
    /// applied.
    /// </summary>
    protected internal virtual void TextChange(TGGraphNode ANode, ref string NewCaption)
    {
      if (FOnNodeCaptionChange != null)
        FOnNodeCaptionChange(this, ANode, ref NewCaption);
    }

    /// <summary>
    /// Used by TopologicalOrder: WorkTag holds how many predecessors of N2 are still unprocessed,
    /// so each processed edge lowers it by one. Descendants can override this to change how
    /// successors are counted.
    /// </summary>
    protected internal virtual void ModifySuccessor(TGGraphNode N1, TGGraphNode N2, TGGraphEdge AnEdge)
    {
      N2.WorkTag = checked(N2.WorkTag - 1);
    }

    /// <summary>
    /// Post-increment: if the counter is 5, this returns 5 and leaves the counter at 6.
    /// </summary>
    protected internal int NewNodeId()
    {
      int Result;
      Result = FNodeID;
      FNodeID = checked(FNodeID + 1);
      return Result;
    }

    /// <summary>
    /// Reading the property is cheap, but assigning a different value rewrites the edge lists of
    /// every node through SetDirected.
    /// </summary>
    protected internal bool Directed
    {
      set
      {
        SetDirected(value);
      }
      get
      {
        return FDirected;
      }
    }
    /// <summary>
    /// Set only while EnumerateShortestPaths runs. It makes InitializeNodes and ShortestPath record
    /// a path list on each weighted node.
    /// </summary>
    protected internal bool EnumeratingPaths
    {
      set
      {
        FEnumeratingPaths = value;
      }
      get
      {
        return FEnumeratingPaths;
      }
    }
    /// <summary>
    /// Set by every change and cleared when TopologicalOrder starts, so IsAcyclic recomputes only
    /// after a modification.
    /// </summary>
    protected internal bool NeedAcyclicCheck
    {
      set
      {
        FNeedAcyclicCheck = value;
      }
      get
      {
        return FNeedAcyclicCheck;
      }
    }
    protected internal int NodeID
    {
      get
      {
        return FNodeID;
      }
    }
    /// <summary>
    /// Metaclass used by NewNode; the constructor sets it to plain TGGraphNode.
    /// </summary>
    protected internal TGGraphNode.MetaTGGraphNode NodeClass
    {
      set
      {
        FNodeClass = value;
      }
      get
      {
        return FNodeClass;
      }
    }

    /// <summary>
    /// Nesting depth of BeginUpdate; while it is above zero, Change does not fire OnChange.
    /// </summary>
    protected internal int UpdateCount
    {
      get
      {
        return FUpdateCount;
      }
    }

    /// <summary>
    /// Nesting depth of BeginUpdateNodes. AddNode replays this many BeginUpdate calls on a new
    /// node.
    /// </summary>
    protected internal int UpdateNodesCount
    {
      get
      {
        return FUpdateNodesCount;
      }
    }
    /// <summary>
    /// While true, AddNode does not raise OnAddNode.
    /// </summary>
    protected internal bool UpdatingNode
    {
      set
      {
        FUpdatingNode = value;
      }
      get
      {
        return FUpdatingNode;
      }
    }

    /// <summary>
    /// Copies nodes by class and then copies edges. Edge endpoints are found again by each source
    /// node's position, so two source nodes with the same caption stay two target nodes.
    /// </summary>
    public virtual void Assign(MarshalByRefObject Source)
    {
      TGGraphNode lNode;
      TGGraphEdge lEdge;
      if (Source is TGCustomGraph)
      {
        // NewNodes lists the copies in source order, so a source node's WorkTag indexes its copy.
        TList NewNodes = new TList();
        BeginUpdate();
        try
        {
          // The source's cached acyclic result and its stale flag are copied as well, so the copy
          // does not have to recompute them.
          FAcyclic = (Source as TGCustomGraph).Acyclic;
          Clear();
          FDirected = (Source as TGCustomGraph).Directed;
          int i = 0;
          IIterator it = (Source as TGCustomGraph).GetNodes();
          {
            while (it.HasMoreElements())
            {
              TGGraphNode SourceNode = it.NextElement() as TGGraphNode;
              lNode = ((object)SourceNode.ClassType() as TGGraphNode.MetaTGGraphNode).Create(this) as TGGraphNode;
              lNode.Assign(SourceNode);
              NewNodes.Add(lNode);
              // This writes into the source graph's nodes: their WorkTag values are overwritten by
              // the copy.
              SourceNode.WorkTag = i;
              i = checked(i + 1);
            }
          }
          it = (Source as TGCustomGraph).GetNodes();
          {
            while (it.HasMoreElements())
            {
              lNode = it.NextElement() as TGGraphNode;
              for (i = 0; i <= checked(lNode.EdgeCount - 1); i++)
              {
                lEdge = lNode[i];
                // Copying only from the FromNode side creates each undirected edge once. In a
                // directed graph the listed edges already all start at lNode.
                if (lEdge.FromNode.Equals(lNode))
                {
                  TGGraphEdge NewEdge = (NewNodes[lNode.WorkTag] as TGGraphNode).AddEdge(NewNodes[lEdge.ToNode.WorkTag] as TGGraphNode);
                  NewEdge.Assign(lEdge);
                }
              }
            }
          }
          // Restored last, so the copy ends up with the source's flag whatever the edge additions
          // above did to it.
          FNeedAcyclicCheck = (Source as TGCustomGraph).NeedAcyclicCheck;
        }
        finally
        {
          NewNodes.Free();
          EndUpdate();
        }
      }
      else
      {
        TPersistentHelper.Assign(this, Source);
      }
    }

    public virtual void AddNode(TGGraphNode ANode)
    {
      // A node added while BeginUpdateNodes calls are open gets the same nesting depth as the
      // others. For example, with a depth of 2 it receives two BeginUpdate calls, so the matching
      // EndUpdateNodes calls leave it balanced.
      for (int i = 0; i <= checked(FUpdateNodesCount - 1); i++)
      {
        ANode.BeginUpdate();
      }
      if (!(UpdatingNode) && get_OnAddNode() != null)
        get_OnAddNode()(this, ANode);
    }

    /// <summary>
    /// The caption is applied after the node is created through NodeClass.
    /// </summary>
    public virtual TGGraphNode CreateNode([In] string NodeName)
    {
      TGGraphNode Result = NewNode();
      Result.Caption = NodeName;
      return Result;
    }

    /// <summary>
    /// NeedAcyclicCheck starts true, so the first read of Acyclic runs the sort.
    /// </summary>
    public TGCustomGraph(System.ComponentModel.Component AOwner)
    {
      TComponentHelper.Create(this, AOwner);
      FNodeClass = TGGraphNode.MetaTGGraphNode.Instance;
      NeedAcyclicCheck = true;
    }

    /// <summary>
    /// Each call must be paired with EndUpdate; OnChange is held back until the count returns to
    /// zero.
    /// </summary>
    public virtual void BeginUpdate()
    {
      FUpdateCount = checked(FUpdateCount + 1);
    }

    /// <summary>
    /// Raises the graph-level node counter and opens one update on each existing node.
    /// </summary>
    public virtual void BeginUpdateNodes()
    {
      FUpdateNodesCount = checked(FUpdateNodesCount + 1);
      IIterator it = GetNodes();
      {
        while (it.HasMoreElements())
          (it.NextElement() as TGGraphNode).BeginUpdate();
      }
    }

    /// <summary>
    /// Returns the node, other than ANode, with the smallest Weight among those whose Visited
    /// equals the argument. On a tie the first one in GetNodes order wins, because the test is a
    /// strict less-than. If there is no candidate, ANode itself is returned. For example, with
    /// weights 5, 3 and 3, the first node of weight 3 is chosen. The direct casts fail with
    /// InvalidCastException when the nodes are not weighted.
    /// </summary>
    public virtual TWeightedNode ClosestNode(TGGraphNode ANode, bool Visited)
    {
      TWeightedNode Result = (TWeightedNode)((object)ANode);
      TGGraphNode lNode;
      IIterator it = GetNodes();
      {
        while (it.HasMoreElements())
        {
          lNode = it.NextElement() as TGGraphNode;
          if (!(lNode.Equals(ANode)) && lNode.Visited == Visited)
            if (Result.Equals(ANode) || ((TWeightedNode)((object)lNode)).Weight < Result.Weight)
              Result = (lNode as TWeightedNode);
        }
      }
      return Result;
    }

    /// <summary>
    /// Recursive depth-first marking. For each listed edge it follows whichever endpoint is not
    /// ANode. In an undirected graph this walks edges in both directions; in a directed graph it
    /// follows outgoing edges only.
    /// </summary>
    public virtual void DepthFirstSearch(TGGraphNode ANode)
    {
      ANode.Visited = true;
      for (int i = 0; i <= checked(ANode.EdgeCount - 1); i++)
      {
        if (!(ANode[i].ToNode.Equals(ANode)))
        {
          if (!(ANode[i].ToNode.Visited))
            DepthFirstSearch(ANode[i].ToNode);
        }
        else if (!(ANode[i].FromNode.Visited))
          DepthFirstSearch(ANode[i].FromNode);
      }
    }

    /// <summary>
    /// The count never drops below zero. Reaching zero, or calling this when the count is already
    /// zero, calls Change, so OnChange fires.
    /// </summary>
    public virtual void EndUpdate()
    {
      if (UpdateCount > 0)
        FUpdateCount = checked(FUpdateCount - 1);
      if (UpdateCount == 0)
        Change();
    }

    /// <summary>
    /// Closes one node-level update on the graph and on every current node, mirroring
    /// BeginUpdateNodes.
    /// </summary>
    public virtual void EndUpdateNodes()
    {
      if (FUpdateNodesCount > 0)
        FUpdateNodesCount = checked(FUpdateNodesCount - 1);
      IIterator it = GetNodes();
      {
        while (it.HasMoreElements())
          (it.NextElement() as TGGraphNode).EndUpdate();
      }
    }

    /// <summary>
    /// The flag is cleared in finally, so a failed run does not leave path recording switched on
    /// for later calls.
    /// </summary>
    public void EnumerateShortestPaths(TGGraphNode StartNode)
    {
      // Flag EnumeratingPaths is set so Shortest Path method would know about it
      EnumeratingPaths = true;
      try
      {
        ShortestPath(StartNode);
      }
      finally
      {
        EnumeratingPaths = false;
      }
    }

    /// <summary>
    /// Resets every node's Visited flag to Value and every weighted node's Weight to
    /// Int32.MaxValue, which stands for unreached. When paths are being enumerated, each weighted
    /// node's path list is created or emptied, then seeded with StartNode.
    /// </summary>
    public virtual void InitializeNodes(TGGraphNode StartNode, bool Value)
    {
      TGGraphNode lNode;
      TWeightedNode lWNode;
      IIterator it = GetNodes();
      {
        while (it.HasMoreElements())
        {
          lNode = it.NextElement() as TGGraphNode;
          lNode.Visited = Value;
          if ((lNode) is TWeightedNode)
          {
            lWNode = (lNode as TWeightedNode);
            lWNode.Weight = Int32.MaxValue;
            if (EnumeratingPaths)
            {
              if (lWNode.ShortestPath == null)
                lWNode.ShortestPath = new TStringList();
              else
                lWNode.ShortestPath.Clear();
              lWNode.ShortestPath.AddObject(StartNode.Caption, StartNode);
            }
          }
        }
      }
    }

    public virtual void RemovePredecessors([In] TGGraphNode ANode)
    {
      ANode.RemovePredecessors();
    }

    /// <summary>
    /// Raises OnRemoveNode for the node; the overloads below first look the node up by caption with
    /// FindNode.
    /// </summary>
    public virtual bool RemoveNode([In] TGGraphNode Node)
    {
      bool Result = false;
      if (get_OnRemoveNode() != null)
        get_OnRemoveNode()(this, Node);
      return Result;
    }
    public bool RemoveNode([In] string Caption)
    {
      return RemoveNode(FindNode(Caption));
    }
    public TGGraphNode Extract([In] string Caption)
    {
      return Extract(FindNode(Caption));
    }

    /// <summary>
    /// Dijkstra's algorithm over TWeightedNode.Weight and TWeightedEdge.Weight. Each edge's
    /// neighbour is whichever endpoint is not the current node, so undirected edges are followed
    /// both ways. Afterwards each reachable node's Weight holds its distance from StartNode, and
    /// unreached nodes keep Int32.MaxValue.
    /// </summary>
    public virtual void ShortestPath(TGGraphNode StartNode)
    {
      // Dijkstra Algorithm
      BeginUpdate();
      try
      {

        TGGraphNode lNode;
        try
        {
          InitializeNodes(StartNode, false);
          // First process start node's neighbors.
          for (int i = 0; i <= checked(StartNode.EdgeCount - 1); i++)
          {
            // Seeds each direct neighbour's distance with the weight of the cheapest edge to it.
            // In an undirected graph, when ToNode is the start node, the neighbour is FromNode
            // instead; a self-loop is skipped in that case.
            if (Directed || !(StartNode[i].ToNode.Equals(StartNode)))
            {
              if (((TWeightedNode)((object)StartNode[i].ToNode)).Weight > ((TWeightedEdge)((object)StartNode[i])).Weight)
                ((StartNode[i].ToNode as TWeightedNode)).Weight = ((StartNode[i] as TWeightedEdge)).Weight;
            }
            else if (!(StartNode[i].FromNode.Equals(StartNode)) && ((TWeightedNode)((object)StartNode[i].FromNode)).Weight > ((TWeightedEdge)((object)StartNode[i])).Weight)
              ((StartNode[i].FromNode as TWeightedNode)).Weight = ((StartNode[i] as TWeightedEdge)).Weight;
          }
          // Weight 0 is set after seeding, so a directed self-loop on the start node cannot leave
          // a nonzero start distance.
          StartNode.Visited = true;
          ((StartNode as TWeightedNode)).Weight = 0;
          // With fewer than two nodes there is nothing to settle; the finally block still closes
          // the update.
          if (NodeCount < 2) return;
          // Runs NodeCount-2 times. Together with the step after the catch, this settles
          // NodeCount-1 nodes other than the start. For example, with 4 nodes, j takes the values
          // 0 and 1, and the last node is settled after the loop.
          for (int j = 0; j <= checked(NodeCount - 3); j++)
          {
            // The closest unvisited node is settled. Even an unreachable node, still at
            // Int32.MaxValue, can be picked here; the Weight check below keeps it from relaxing
            // its neighbours.
            lNode = ClosestNode(StartNode, false);
            lNode.Visited = true;
            // The settled node appends itself to the path copied from its predecessor. For edges
            // A-B and B-C, B holds [A,B], and C copies it and becomes [A,B,C].
            if (EnumeratingPaths)
              (lNode as TWeightedNode).ShortestPath.AddObject(lNode.Caption, lNode);
            for (int i = 0; i <= checked(lNode.EdgeCount - 1); i++)
            {
              if (!(lNode[i].ToNode.Visited) && !(lNode[i].ToNode.Equals(lNode)))
              {
                // Adding an edge weight to Int32.MaxValue inside checked arithmetic would throw
                // OverflowException, so unreached nodes are skipped.
                if ((lNode as TWeightedNode).Weight < Int32.MaxValue)
                {
                  int Distance = checked((lNode as TWeightedNode).Weight + ((TWeightedEdge)((object)lNode[i])).Weight);
                  if (Distance < ((lNode[i].ToNode as TWeightedNode)).Weight)
                  {
                    ((lNode[i].ToNode as TWeightedNode)).Weight = Distance;
                    // The improved neighbour takes a copy of the predecessor's finished path,
                    // replacing any path recorded earlier through a longer route.
                    if (EnumeratingPaths)
                      ((lNode[i].ToNode as TWeightedNode)).ShortestPath.Assign((lNode as TWeightedNode).ShortestPath);
                  }
                }
              }
              else if (!(lNode[i].FromNode.Visited) && !(lNode[i].FromNode.Equals(lNode)) && (lNode as TWeightedNode).Weight < Int32.MaxValue)
              {
                int Distance = checked((lNode as TWeightedNode).Weight + ((TWeightedEdge)((object)lNode[i])).Weight);
                if (Distance < ((lNode[i].FromNode as TWeightedNode)).Weight)
                {
                  ((lNode[i].FromNode as TWeightedNode)).Weight = Distance;
                  if (EnumeratingPaths)
                    ((lNode[i].FromNode as TWeightedNode)).ShortestPath.Assign((lNode as TWeightedNode).ShortestPath);
                }
              }
            }
          }
        }
        catch (System.InvalidCastException EAny)
        {
          // A failing direct cast to a weighted node or edge type is rethrown as EGraphException
          // with a message loaded from resources.
          throw new EGraphException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GGraph), "SolriRio.Common.GGraph:SNotWeightedGraph"));
        }
        // Settles the last remaining node. This step sits outside the cast handler, so a cast
        // failure here is not converted.
        lNode = ClosestNode(StartNode, false);
        lNode.Visited = true;
        if (EnumeratingPaths)
          (lNode as TWeightedNode).ShortestPath.AddObject(lNode.Caption, lNode);
      }
      finally
      {
        EndUpdate();
      }
    }

    /// <summary>
    /// Kahn-style topological sort. Each node's WorkTag starts at its in-degree, and nodes with
    /// none waiting are queued. Each node taken out is appended, and its successors' counts are
    /// lowered through ModifySuccessor. The caller's list is cleared and reused; when null is
    /// passed, a new list is created and the caller must free it.
    /// </summary>
    public virtual TStrings TopologicalOrder(TStrings OrderedNodes)
    {
      FAcyclic = false;
      // The stale flag is cleared immediately, and FAcyclic stays false unless the sort finishes.
      // An undirected graph therefore returns an empty list and reports itself as not acyclic.
      NeedAcyclicCheck = false;
      TGGraphNode lNode;
      TGGraphNode lSucc;
      int i;
      TStrings lNodeStrings = OrderedNodes;
      if (lNodeStrings == null)
        lNodeStrings = new TStringList();
      // Sorting is switched off so the captions keep the order in which they are added.
      if (lNodeStrings is TStringList)
        (lNodeStrings as TStringList).Sorted = false;
      if (lNodeStrings.Count > 0)
        lNodeStrings.Clear();
      if (Directed)
      {
        TGGraphNode Node;
        TQStack Stack = new TQStack();
        try
        {
          IIterator it = GetNodes();
          {
            while (it.HasMoreElements())
            {
              Node = it.NextElement() as TGGraphNode;
              Node.WorkTag = Node.InDegree;
              if (Node.WorkTag == 0)
                Stack.Push(Node);
            }
          }

          // The iterator serves only as a counter that gives one pass per node; the element it
          // returns is ignored.
          it = GetNodes();
          {
              while (it.HasMoreElements())
              {
                it.NextElement();
                // Running out of ready nodes early means some nodes never reached a zero count, so
                // there is a cycle and the partial list is returned. For example, with A->B, B->C
                // and C->B, only A is ready; after A is taken, B's count drops from 2 to 1, and on
                // the next pass the stack is empty, so the result is [A].
                if (Stack.Empty)
                  return lNodeStrings;
                lNode = Stack.Pop() as TGGraphNode;
                lNodeStrings.AddObject(lNode.Caption, lNode);
                for (i = 0; i <= checked(lNode.EdgeCount - 1); i++)
                {
                  lSucc = lNode[i].ToNode;
                  ModifySuccessor(lNode, lSucc, lNode[i]);
                  if (lSucc.WorkTag == 0)
                    Stack.Add(lSucc);
                }
              }
          }

          // Reached only when every node was output.
          FAcyclic = true;
        }
        finally
        {
          Stack.Free();
        }
      }
      return lNodeStrings;
    }

    /// <summary>
    /// After this call, Visited is true exactly on the nodes DepthFirstSearch can reach from
    /// StartNode.
    /// </summary>
    public void TraverseFrom(TGGraphNode StartNode)
    {
      InitializeNodes(StartNode, false);
      DepthFirstSearch(StartNode);
    }

    /// <summary>
    /// Reading this property can run a full topological sort if the graph has changed since the
    /// last check.
    /// </summary>
    [Browsable(false)]
    public bool Acyclic { get { return IsAcyclic(); } }

    [Browsable(false)]
    public int NodeCount { get { return GetNodeCount(); } }

    /// <summary>
    /// Each event holds a single handler: add replaces any previous handler, and remove clears it
    /// only when the same delegate is passed. The accessors are synchronized on the instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNodeNotifyEvent get_OnAddNode() { return FOnAddNode; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnAddNode(TNodeNotifyEvent Value) { FOnAddNode = Value; }
    [Browsable(false)]
    public event TNodeNotifyEvent OnAddNode
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add { set_OnAddNode(value); }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove { if (get_OnAddNode() == value) set_OnAddNode(null); }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNodeNotifyEvent get_OnRemoveNode() { return FOnRemoveNode; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnRemoveNode(TNodeNotifyEvent Value) { FOnRemoveNode = Value; }
    [Browsable(false)]
    public event TNodeNotifyEvent OnRemoveNode
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add { set_OnRemoveNode(value); }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove { if (get_OnRemoveNode() == value) set_OnRemoveNode(null); }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnChange() { return FOnChange; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnChange(TNotifyEvent Value) { FOnChange = Value; }
    [Browsable(false)]
    public event TNotifyEvent OnChange
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add { set_OnChange(value); }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove { if (get_OnChange() == value) set_OnChange(null); }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNodeCaptionEvent get_OnNodeCaptionChange() { return FOnNodeCaptionChange; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnNodeCaptionChange(TNodeCaptionEvent Value) { FOnNodeCaptionChange = Value; }
    [Browsable(false)]
    public event TNodeCaptionEvent OnNodeCaptionChange
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add { set_OnNodeCaptionChange(value); }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove { if (get_OnNodeCaptionChange() == value) set_OnNodeCaptionChange(null); }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNodeNotifyEvent get_OnNodeChange() { return FOnNodeChange; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnNodeChange(TNodeNotifyEvent Value) { FOnNodeChange = Value; }
    [Browsable(false)]
    public event TNodeNotifyEvent OnNodeChange
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add { set_OnNodeChange(value); }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove { if (get_OnNodeChange() == value) set_OnNodeChange(null); }
    }
    /// <summary>
    /// The component and persistence members from here on forward to TComponentHelper,
    /// TPersistentHelper or TObjectHelper, with this graph passed as the instance.
    /// </summary>
    [return: TComponentName]
    protected internal string GetName()
    {
      return TComponentHelper.GetName(this);
    }
    [return: TComponentName]
    public string get_Name() { return GetName(); }

    protected internal virtual void SetName([In] [TComponentName] string NewName)
    {
      TComponentHelper.SetName(this, NewName);
    }
    void IComponentImplementation.SetName(string NewName)
    {
      SetName(NewName);
    }
    public void set_Name([In] [TComponentName] string NewName) { SetName(NewName); }

    public bool stored_Name()
    {
      return TComponentHelper.stored_Name(this);
    }

    [return: Variant]
    protected internal object GetTag()
    {
      return TComponentHelper.GetTag(this);
    }
    [Browsable(true)]
    [Variant]
    public object Tag
    {
      [return: Variant]
      get
      { return GetTag(); }
      [param: Variant]
      set
      { SetTag(value); }
    }
    protected internal void SetTag([Variant] object Value)
    {
      TComponentHelper.SetTag(this, Value);
    }
    protected internal void ChangeName([In] [TComponentName] string NewName)
    {
      TComponentHelper.ChangeName(this, NewName);
    }
    protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
    {
      TComponentHelper.GetChildren(this, Proc, Root);
    }
    void IComponentImplementation.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
    {
      GetChildren(Proc, Root);
    }
    protected internal virtual System.ComponentModel.Component GetChildOwner()
    {
      return TComponentHelper.GetChildOwner(this);
    }
    System.ComponentModel.Component IComponentImplementation.GetChildOwner()
    {
      return GetChildOwner();
    }
    protected internal virtual System.ComponentModel.Component GetChildParent()
    {
      return TComponentHelper.GetChildParent(this);
    }
    System.ComponentModel.Component IComponentImplementation.GetChildParent()
    {
      return GetChildParent();
    }
    protected internal virtual MarshalByRefObject GetOwner()
    {
      return TComponentHelper.GetOwner(this);
    }
    MarshalByRefObject IPersistentImplementation.GetOwner()
    {
      return GetOwner();
    }
    protected internal TComponentSite GetSiteObject()
    {
      return TComponentHelper.GetSiteObject(this);
    }

    protected internal void HandleDisposed(object Sender, EventArgs Args)
    {
      TComponentHelper.HandleDisposed(this, Sender, Args);
    }

    protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
    {
      TComponentHelper.Notification(this, AComponent, Operation);
    }
    void IComponentImplementation.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
    {
      Notification(AComponent, Operation);
    }

    protected internal virtual void PaletteCreated()
    {
      TComponentHelper.PaletteCreated(this);
    }
    void IComponentImplementation.PaletteCreated()
    {
      PaletteCreated();
    }
    protected internal virtual void ReadState(TReader Reader)
    {
      TComponentHelper.ReadState(this, Reader);
    }
    void IComponentImplementation.ReadState(TReader Reader)
    {
      ReadState(Reader);
    }
    protected internal void SetAncestor(bool Value)
    {
      TComponentHelper.SetAncestor(this, Value);
    }
    protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
    {
      TComponentHelper.SetDesigning(this, Value, SetChildren);
    }
    protected internal void SetInline(bool Value)
    {
      TComponentHelper.SetInline(this, Value);
    }
    protected internal void SetDesignInstance(bool Value)
    {
      TComponentHelper.SetDesignInstance(this, Value);
    }
    protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
    {
      TComponentHelper.SetChildOrder(this, Child, Order);
    }
    void IComponentImplementation.SetChildOrder(System.ComponentModel.Component Child, int Order)
    {
      SetChildOrder(Child, Order);
    }
    protected internal virtual void Updating()
    {
      TComponentHelper.Updating(this);
    }
    void IComponentImplementation.Updating()
    {
      Updating();
    }
    protected internal virtual void Updated()
    {
      TComponentHelper.Updated(this);
    }
    void IComponentImplementation.Updated()
    {
      Updated();
    }
    protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName)
    {
      TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
    }
    void IComponentImplementation.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
    {
      ValidateRename(AComponent, CurName, NewName);
    }
    protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
    {
      TComponentHelper.ValidateContainer(this, AComponent);
    }
    void IComponentImplementation.ValidateContainer(System.ComponentModel.Component AComponent)
    {
      ValidateContainer(AComponent);
    }
    protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
    {
      TComponentHelper.ValidateInsert(this, AComponent);
    }
    void IComponentImplementation.ValidateInsert(System.ComponentModel.Component AComponent)
    {
      ValidateInsert(AComponent);
    }
    protected internal virtual void WriteState(TWriter Writer)
    {
      TComponentHelper.WriteState(this, Writer);
    }
    void IComponentImplementation.WriteState(TWriter Writer)
    {
      WriteState(Writer);
    }

    public void DestroyComponents()
    {
      TComponentHelper.DestroyComponents(this);
    }

    public void Destroying()
    {
      TComponentHelper.Destroying(this);
    }

    public virtual bool ExecuteAction(TBasicAction Action)
    {
      return TComponentHelper.ExecuteAction(this, Action);
    }

    public System.ComponentModel.Component FindComponent([In] string AName)
    {
      return TComponentHelper.FindComponent(this, AName);
    }

    public void FreeNotification(System.ComponentModel.Component AComponent)
    {
      TComponentHelper.FreeNotification(this, AComponent);
    }

    public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
    {
      TComponentHelper.RemoveFreeNotification(this, AComponent);
    }

    public TComponentEnumerator GetEnumerator()
    {
      return TComponentHelper.GetEnumerator(this);
    }

    public virtual System.ComponentModel.Component GetParentComponent()
    {
      return TComponentHelper.GetParentComponent(this);
    }

    public virtual string GetNamePath()
    {
      return TComponentHelper.GetNamePath(this);
    }

    public virtual bool HasParent()
    {
      return TComponentHelper.HasParent(this);
    }

    public void InsertComponent(System.ComponentModel.Component AComponent)
    {
      TComponentHelper.InsertComponent(this, AComponent);
    }

    public void RemoveComponent(System.ComponentModel.Component AComponent)
    {
      TComponentHelper.RemoveComponent(this, AComponent);
    }

    public virtual void SetParentComponent(System.ComponentModel.Component Value)
    {
      TComponentHelper.SetParentComponent(this, Value);
    }

    public void SetSubComponent(bool IsSubComponent)
    {
      TComponentHelper.SetSubComponent(this, IsSubComponent);
    }

    public virtual bool UpdateAction(TBasicAction Action)
    {
      return TComponentHelper.UpdateAction(this, Action);
    }

    public bool IsImplementorOf([In] [IInterface] object I)
    {
      return TComponentHelper.IsImplementorOf(this, I);
    }

    public bool ReferenceInterface([In] [IInterface] object I, TOperation Operation)
    {
      return TComponentHelper.ReferenceInterface(this, I, Operation);
    }

    public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] string NewName)
    {
      TComponentHelper.ChangeComponentName(Instance, NewName);
    }

    public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
    {
      TComponentHelper.SetComponentParent(Instance, Parent);
    }

    protected internal virtual void AssignTo(MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }
    void IPersistentImplementation.AssignTo(MarshalByRefObject Dest)
    {
      AssignTo(Dest);
    }

    public virtual IDesignerNotify GetRootDesigner()
    {
      return TPersistentHelper.GetRootDesigner(this);
    }
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    [return: TAliasType(typeof(TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class MetaTGCustomGraph : TClass
    {
      /// <summary>
      /// The metaclass is tied to the graph type through its type handle.
      /// </summary>
      public MetaTGCustomGraph()
      {
        FInstanceTypeHandle = typeof(TGCustomGraph).TypeHandle;
      }

      /// <summary>
      /// Creates the shared Instance once, when the class is first initialized.
      /// </summary>
      static MetaTGCustomGraph()
      {
        Instance = new TGCustomGraph.MetaTGCustomGraph();
      }

      /// <summary>
      /// Passes the owner to the one-argument constructor through Activator.
      /// </summary>
      public virtual object Create(System.ComponentModel.Component AOwner)
      {
        return Activator.CreateInstance(typeof(TGCustomGraph), AOwner);
      }
      protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
      {
        TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
      }
    }
    /// <summary>
    /// These static class methods take the metaclass as Self and forward to TObjectHelper.
    /// </summary>
    [TMethod(4)]
    public static string ClassName(MetaTGCustomGraph Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(4)]
    public static bool ClassNameIs(MetaTGCustomGraph Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(4)]
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(MetaTGCustomGraph Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4)]
    public static Type ClassInfo(MetaTGCustomGraph Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4)]
    public static bool InheritsFrom(MetaTGCustomGraph Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4)]
    public static System.Reflection.MemberInfo MethodAddress(MetaTGCustomGraph Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(4)]
    public static string MethodName(MetaTGCustomGraph Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
  }

}
