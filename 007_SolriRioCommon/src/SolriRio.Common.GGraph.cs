/*
 * Implements an abstract graph component: subclasses supply node storage (count, iteration, lookup
 * by caption, extraction, clearing), and this class adds update batching, change events, streaming
 * of nodes and edges, copying, directedness switching, depth-first traversal, Dijkstra-style
 * shortest paths and a Kahn-style topological order. Each node's WorkTag integer is reused as
 * scratch space, holding the node's position while streaming or copying and its remaining
 * in-degree while ordering, so those passes must not run interleaved. BeginUpdate and EndUpdate
 * hold back OnChange and OnNodeChange until the outermost EndUpdate, which fires a single Change.
 * Acyclicity is computed lazily: Change and NodeChange set NeedAcyclicCheck, and reading Acyclic
 * reruns TopologicalOrder only while that flag is set. The remaining members hand component and
 * object behaviour to helper classes.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SolriRio.Common.Units;
using Borland.Vcl;

namespace SolriRio.Common {
  [Borland.Delphi.TUnitName("SolriRio.Common.GGraph")]
  public abstract partial class TGCustomGraph : Component,
      Borland.Vcl.__nee4b568280f14116b953c323, Borland.Vcl.__n529e580687b6b2426e710764
  {
      /// <summary>
      /// True only while EnumerateShortestPaths runs. It makes InitializeNodes and ShortestPath
      /// keep a path list on each weighted node.
      /// </summary>
      internal bool FEnumeratingPaths;
      /// <summary>
      /// Class that NewNode calls to make nodes; the constructor sets it to
      /// TGGraphNode.TGGraphNodeClass.Instance.
      /// </summary>
      internal TGGraphNode.TGGraphNodeClass FNodeClass;
      /// <summary>
      /// While true, AddNode does not raise OnAddNode.
      /// </summary>
      internal bool FUpdatingNode;
      /// <summary>
      /// Result of the last TopologicalOrder run: true only when a directed ordering emitted every
      /// node.
      /// </summary>
      internal bool FAcyclic;
      /// <summary>
      /// When false, SetDirected has mirrored each edge into both endpoints' edge lists, so
      /// streaming and copying keep only the entry held by the edge's FromNode.
      /// </summary>
      internal bool FDirected;
      /// <summary>
      /// Set by Change, NodeChange and the constructor, and cleared by TopologicalOrder; IsAcyclic
      /// reads it to decide whether FAcyclic is stale.
      /// </summary>
      internal bool FNeedAcyclicCheck;
      /// <summary>
      /// Next value NewNodeId hands out, starting at 0.
      /// </summary>
      internal int FNodeID;
      internal TNodeNotifyEvent FOnAddNode;
      internal TNotifyEvent FOnChange;
      internal TNodeCaptionEvent FOnNodeCaptionChange;
      internal TNodeNotifyEvent FOnNodeChange;
      internal TNodeNotifyEvent FOnRemoveNode;
      /// <summary>
      /// Nesting depth of BeginUpdate calls; events are held back while it is above zero.
      /// </summary>
      internal int FUpdateCount;
      /// <summary>
      /// Nesting depth of BeginUpdateNodes. AddNode replays this many BeginUpdate calls on a new
      /// node so it matches the nodes already present.
      /// </summary>
      internal int FUpdateNodesCount;
      /// <summary>
      /// Storage hooks for subclasses. The code here calls GetNodes again for every pass rather
      /// than reusing one iterator.
      /// </summary>
      protected internal abstract int GetNodeCount();
      public abstract IIterator GetNodes();
      public abstract TGGraphNode FindNode(string Caption);
      public abstract TGGraphNode Extract(TGGraphNode Node);
      public abstract void Clear();
      /// <summary>
      /// Forces the GGraph unit's class constructor to run before the graph type is used.
      /// </summary>
      static TGCustomGraph()
      {
          RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GGraph).TypeHandle);
      }

      /// <summary>
      /// TopologicalOrder(null) builds a throwaway list, which is freed at once; the call is only
      /// wanted for its side effect of recomputing FAcyclic and clearing NeedAcyclicCheck, so it
      /// runs only while the cached value is stale.
      /// </summary>
      internal bool IsAcyclic()
      {
        bool result;
        if (NeedAcyclicCheck) TopologicalOrder(null).Free();
        result = this.FAcyclic;
        return result;
      }

      /// <summary>
      /// The acyclic cache is marked stale even inside an update block, but OnChange fires only
      /// when no BeginUpdate is open; EndUpdate calls back here when the count reaches zero.
      /// </summary>
      protected internal virtual void Change()
      {
        this.NeedAcyclicCheck = true;
        if (this.UpdateCount <= 0 && this.FOnChange != null) this.FOnChange(this);
      }

      /// <summary>
      /// After streaming finishes, one Change lets listeners see the loaded graph.
      /// </summary>
      protected internal virtual void Loaded()
      {
        TComponentHelper.Loaded(this);
        this.Change();
      }

      /// <summary>
      /// The explicit interface members here and below forward to the virtual methods, so subclass
      /// overrides are reached through the interfaces too.
      /// </summary>
      void Borland.Vcl.__nee4b568280f14116b953c323.Loaded()
      {
          Loaded();
      }

      /// <summary>
      /// The result is cast with 'as', so if NodeClass produces something that is not a TGGraphNode
      /// this returns null and callers such as CreateNode fail on first use.
      /// </summary>
      protected internal virtual TGGraphNode NewNode()
      {
        TGGraphNode result;
        result = NodeClass.__n44d8890f883820620ec58307(this) as TGGraphNode;
        return result;
      }

      /// <summary>
      /// Same batching rule as Change: the cache is marked stale at once and OnNodeChange waits
      /// until no update is open.
      /// </summary>
      protected internal virtual void NodeChange(TGGraphNode ANode)
      {
        this.NeedAcyclicCheck = true;
        if (this.UpdateCount <= 0 && this.FOnNodeChange != null)
          this.FOnNodeChange(this, ANode);
      }

      /// <summary>
      /// Adds a "NodeNEdges" pseudo-property read by LoadNodesProperty and written by
      /// StoreNodesProperty; the last argument is true only when there are nodes, so an empty graph
      /// writes nothing.
      /// </summary>
      protected internal virtual void DefineProperties(TFiler Filer)
      {
        TComponentHelper.DefineProperties(this, Filer);
        Filer.DefineProperty("NodeNEdges", new TReaderProc(LoadNodesProperty),
                new TWriterProc(StoreNodesProperty), this.NodeCount > 0);
      }

      void Borland.Vcl.__n529e580687b6b2426e710764.DefineProperties(TFiler Filer)
      {
          DefineProperties(Filer);
      }

      /// <summary>
      /// Reads two lists: first (node class name, node data) per node, then (edge class name, from
      /// index, to index, edge data) per edge. The indices are positions in the first list; with
      /// nodes A, B, C read in that order, an edge record carrying 2 and 0 runs from C to A.
      /// </summary>
      protected internal void LoadNodesProperty(TReader Reader)
      {
        // Clears first so loading replaces the graph instead of adding to it.
        this.Clear();
        // NewNodes only maps stream positions to the new nodes; freeing the list in the finally
        // block leaves the nodes in the graph.
        TList NewNodes = new TList();
        try
        {
          Reader.ReadListBegin();
          while (!Reader.EndOfList())
          {
            // The class must be registered under the streamed name for FindClass to find it; it is
            // then called through __n44d8890f883820620ec58307 with this graph.
            var Node = (Borland.Vcl.Units.Classes.FindClass(
                    Reader.ReadString()) as TGGraphNode.TGGraphNodeClass).__n44d8890f883820620ec58307(this) as TGGraphNode;
            NewNodes.Add(Node);
            // Node data is read after the node is added to NewNodes, matching the order
            // StoreNodesProperty wrote it.
            Node.ReadData(Reader);
          }
          Reader.ReadListEnd();

          Reader.ReadListBegin();
          while (!Reader.EndOfList())
          {
            TGGraphEdge Edge;
            int I;
            string CN = Reader.ReadString();
            I = Reader.ReadInteger();
            int J = Reader.ReadInteger();
            // Both endpoint indices must already be in NewNodes, which holds because every node
            // list comes before the edge list.
            Edge = (Borland.Vcl.Units.Classes.FindClass(CN) as TGGraphEdge.TGGraphEdgeClass).
                    __n44d8890f883820620ec58307(NewNodes[I] as TGGraphNode,
                    NewNodes[J] as TGGraphNode) as TGGraphEdge;
            // Edge data follows its three header values, in the order StoreNodesProperty writes
            // them.
            Edge.ReadData(Reader);
          }
          Reader.ReadListEnd();
        }
        finally
        {
          NewNodes.Free();
        }
      }

      /// <summary>
      /// Writes the format LoadNodesProperty reads. Both passes depend on WorkTag holding each
      /// node's position, so WorkTag on every node is overwritten.
      /// </summary>
      protected internal void StoreNodesProperty(TWriter Writer)
      {
        Writer.WriteListBegin();
        TGGraphNode Node;
        int I, J, K;
        try
        {
          I = 0;
          var Nodes = GetNodes();
          while (Nodes.HasMoreElements())
          {
            Node = Nodes.NextElement() as TGGraphNode;
            Writer.WriteString(TGGraphNode.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(Node) as TGGraphNode.TGGraphNodeClass));
            Node.WriteData(Writer);
            // Tags follow iteration order: the first node gets 0, the second 1, and so on. These
            // are the indices the edge list writes.
            Node.WorkTag = I;
            checked
            {
                I = I + 1;
            }
          }
        }
        finally
        {
          // The finally block closes the list even when writing fails, so the writer's list
          // nesting stays balanced.
          Writer.WriteListEnd();
        }

        // Second list: the edges, each written after both of its endpoints' WorkTags are set.
        Writer.WriteListBegin();
        try
        {
          var Nodes = GetNodes();
          while (Nodes.HasMoreElements())
          {
            Node = Nodes.NextElement() as TGGraphNode;
            // In directed mode each node's list holds only edges it starts (SetDirected strips the
            // other entries), so writing every entry writes each edge once.
            if (Directed)
                checked
                {
                    for (I = 0, J = Node.EdgeCount - 1; I <= J; I++)
                    {
                        Writer.WriteString(TGGraphEdge.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(Node[I]) as TGGraphEdge.TGGraphEdgeClass));
                        Writer.WriteInteger(Node[I].FromNode.WorkTag);
                        Writer.WriteInteger(Node[I].ToNode.WorkTag);
                        Node[I].WriteData(Writer);
                    }
                }
            else
                checked
                {
                    // In undirected mode an edge sits in both endpoints' lists, so only the
                    // FromNode's entry is written; otherwise each edge would be stored twice.
                    for (I = 0, K = Node.EdgeCount - 1; I <= K; I++)
                        if (Equals(Node[I].FromNode, Node))
                        {
                            Writer.WriteString(TGGraphEdge.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(Node[I]) as TGGraphEdge.TGGraphEdgeClass));
                            Writer.WriteInteger(Node[I].FromNode.WorkTag);
                            Writer.WriteInteger(Node[I].ToNode.WorkTag);
                            Node[I].WriteData(Writer);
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
      /// Does nothing if the value is unchanged. FDirected is set before the pass, so the test on
      /// Directed below picks the branch for the new mode. Node updates are batched around the
      /// pass.
      /// </summary>
      protected internal virtual void SetDirected(bool Value)
      {
          if (Directed != Value)
          {
            FDirected = Value;
            BeginUpdateNodes();
            checked
            {
                try
                {
                    TGGraphNode Node;

                    // Switching to undirected: for each edge a node starts, the endpoints'
                    // AddingEdgeTo and AddingEdgeFrom hooks are called with that edge. J is fixed
                    // before the loop, so entries appended meanwhile are not revisited.
                    if (!Directed)
                    {
                        var Nodes = GetNodes();

                        while (Nodes.HasMoreElements())
                        {
                            Node = Nodes.NextElement() as TGGraphNode;
                            for (int I = 0, J = Node.EdgeCount - 1; I <= J; I++)
                                if (Equals(Node[I].FromNode, Node))
                                {
                                    // The edge is handed to the ToNode's AddingEdgeTo with the
                                    // FromNode as partner.
                                    Node[I].ToNode.AddingEdgeTo(Node, Node[I]);
                                    Node.AddingEdgeFrom(Node[I].ToNode, Node[I]);
                                }
                        }
                    }
                    else
                    {
                        // Switching to directed: entries a node holds for edges it does not start
                        // are handed to the RemovingEdge hooks.
                        var Nodes = GetNodes();

                        while (Nodes.HasMoreElements())
                        {
                            Node = Nodes.NextElement() as TGGraphNode;
                            // Runs from the last index down, so if those hooks shrink the list,
                            // the lower indices still to visit keep their places.
                            for (int I = Node.EdgeCount - 1; I >= 0; I--)
                                if (!Equals(Node[I].FromNode, Node))
                                {
                                    Node[I].FromNode.RemovingEdgeFrom(Node, Node[I]);
                                    Node.RemovingEdgeTo(Node[I].FromNode, Node[I]);
                                }
                        }
                    }
                }
                finally
                {
                    // Balances BeginUpdateNodes even if a hook throws.
                    EndUpdateNodes();
                }
            }
        }
      }

      /// <summary>
      /// NewCaption is passed by ref, so an OnNodeCaptionChange handler can replace the caption
      /// before it is applied.
      /// </summary>
      protected internal virtual void TextChange(TGGraphNode ANode,
              ref string NewCaption)
      {
        if (FOnNodeCaptionChange != null)
          FOnNodeCaptionChange(this,ANode,ref NewCaption);
      }

      /// <summary>
      /// Decrements the successor's remaining in-degree for TopologicalOrder. An override that
      /// drops the decrement keeps nodes from reaching zero, and the order stops early. For
      /// example, a node with two predecessors goes 2, 1, 0 and is queued after the second one is
      /// emitted.
      /// </summary>
      protected internal virtual void ModifySuccessor(TGGraphNode N1,
              TGGraphNode N2, TGGraphEdge AnEdge)
      {
          checked
          {
              N2.WorkTag = N2.WorkTag - 1;
          }
      }

      /// <summary>
      /// Returns the current value and then advances it: the first call gives 0, the next 1. At
      /// int.MaxValue the checked increment throws OverflowException.
      /// </summary>
      protected internal int NewNodeId()
      {
        int result;
          checked
          {
              result = this.FNodeID;
              this.FNodeID = this.FNodeID + 1;
          }
        return result;
      }

      /// <summary>
      /// Setting goes through SetDirected, so edge lists are rebuilt only on a real change.
      /// </summary>
      protected internal bool Directed
      {
          get
          {
              bool result;
              result = this.FDirected;
              return result;
          }
          
          set
          {
              this.SetDirected(value);
          }
      }

      protected internal bool EnumeratingPaths
      {
          get
          {
              bool result;
              result = this.FEnumeratingPaths;
              return result;
          }
          
          set
          {
            this.FEnumeratingPaths = value;
          }
      }

      /// <summary>
      /// Set by the constructor, Change and NodeChange, and read by IsAcyclic and Assign.
      /// </summary>
      protected internal bool NeedAcyclicCheck
      {
          get
          {
              bool result;
              result = this.FNeedAcyclicCheck;
              return result;
          }
        
          set
          {
              this.FNeedAcyclicCheck = value;
          }
      }

      /// <summary>
      /// Read-only view of the next id NewNodeId will return.
      /// </summary>
      protected internal int NodeID
      {
        get
        {
            int result;
            result = FNodeID;
            return result;
        }
      }

      protected internal TGGraphNode.TGGraphNodeClass NodeClass
      {
          get
          {
              TGGraphNode.TGGraphNodeClass result;
              result = this.FNodeClass;
              return result;
          }
          
          set
          {
              this.FNodeClass = value;
          }
      }

      protected internal int UpdateCount
      {
        get
        {
            int result;
            result = this.FUpdateCount;
            return result;
        }
      }

      protected internal int UpdateNodesCount
      {
        get
        {
            int result;
            result = this.FUpdateNodesCount;
            return result;
        }
      }

      /// <summary>
      /// Toggled by callers to stop AddNode from raising OnAddNode.
      /// </summary>
      protected internal bool UpdatingNode
      {
          get
          {
              bool result;
              result = this.FUpdatingNode;
              return result;
          }
          
          set
          {
            this.FUpdatingNode = value;
          }
      }

      /// <summary>
      /// Copies another graph within one update block, so a single Change fires at the end. Nodes
      /// are cloned by their runtime class. Edges are recreated between the copies found by each
      /// source endpoint's WorkTag, its position in the source, so shared captions do not matter.
      /// </summary>
      public virtual void Assign(MarshalByRefObject Source)
      {
        if (Source is TGCustomGraph)
        {
          TList NewNodes = new TList();
          BeginUpdate();
          try
          {
            // Reading the source's Acyclic may run TopologicalOrder on it and rewrite its
            // WorkTags. That happens before the loop below sets those tags, so this line must stay
            // first.
            this.FAcyclic = (Source as TGCustomGraph).Acyclic;
            // Clear runs inside the update block, so it does not trigger its own Change
            // notification.
            this.Clear();
            // Set directly rather than through SetDirected, so no edge-mirroring pass runs over
            // the empty graph.
            this.FDirected = (Source as TGCustomGraph).Directed;
            TGGraphEdge E;
            TGGraphNode Node, SrcNode;
            int I, J;
            int K = 0;
            checked
            {
                var SourceNodes = (Source as TGCustomGraph).GetNodes();
                while (SourceNodes.HasMoreElements())
                {
                    SrcNode = SourceNodes.NextElement() as TGGraphNode;
                    Node = (SrcNode.ClassType() as TGGraphNode.TGGraphNodeClass).__n44d8890f883820620ec58307(this) as TGGraphNode;
                    Node.Assign(SrcNode);
                    NewNodes.Add(Node);
                    // Overwrites the source nodes' WorkTags. The source graph is left changed in
                    // that field.
                    SrcNode.WorkTag = K;
                    K = K + 1;
                }

                var EdgeNodes = (Source as TGCustomGraph).GetNodes();
                while (EdgeNodes.HasMoreElements())
                {
                    Node = EdgeNodes.NextElement() as TGGraphNode;
                    for (I = 0, J = Node.EdgeCount - 1; I <= J; I++)
                    {
                        E = Node[I];
                        // Copies only edges a node starts, so an undirected edge listed at both
                        // endpoints is copied once.
                        if (Equals(E.FromNode, Node))
                        {
                            TGGraphEdge NewEdge = (NewNodes[Node.WorkTag] as TGGraphNode).AddEdge(NewNodes[E.ToNode.WorkTag] as TGGraphNode);
                            NewEdge.Assign(E);
                        }
                    }
                }

                // If this was the outermost update, EndUpdate in the finally block reaches Change,
                // which sets the flag back to true.
                FNeedAcyclicCheck = (Source as TGCustomGraph).NeedAcyclicCheck;
            }
          }
          finally
          {
              NewNodes.Free();
              EndUpdate();
          }
        }
        else
            TPersistentHelper.Assign(this, Source);
      }

      /// <summary>
      /// For example, inside two nested BeginUpdateNodes calls a new node gets two BeginUpdate
      /// calls, so the two later EndUpdateNodes leave it balanced with the others.
      /// </summary>
      public virtual void AddNode(TGGraphNode ANode)
      {
          checked
          {
              for (int I = 0, J = this.FUpdateNodesCount - 1; I <= J; I++)
                  ANode.BeginUpdate();
          }
        if (!UpdatingNode && get_OnAddNode() != null) get_OnAddNode()(this, ANode);
      }

      public virtual TGGraphNode CreateNode([In] string NodeName)
      {
        TGGraphNode result;
        // NewNode returns null if NodeClass does not produce a TGGraphNode, and the caption
        // assignment then throws.
        result = NewNode();
        try
        {
          result.Caption = NodeName;
        }
        catch
        {
          // A refused caption takes the node, already joined by NewNode, out again: freeing it
          // detaches it from the graph.
          result.Free();
          throw;
        }
        return result;
      }

      /// <summary>
      /// Defaults: plain TGGraphNode nodes, and acyclicity unknown until first asked.
      /// </summary>
      public TGCustomGraph(Component AOwner)
      {
          TComponentHelper.Create(this, AOwner);
          this.FNodeClass = TGGraphNode.TGGraphNodeClass.Instance;
          this.NeedAcyclicCheck = true;
      }

      /// <summary>
      /// Checked: overflow throws rather than wrapping.
      /// </summary>
      public virtual void BeginUpdate()
      {
          checked
          {
              FUpdateCount = FUpdateCount + 1;
          }
      }

      /// <summary>
      /// Only nodes present now get BeginUpdate; nodes added before the matching EndUpdateNodes are
      /// caught up by AddNode.
      /// </summary>
      public virtual void BeginUpdateNodes()
      {
          checked
          {
              FUpdateNodesCount = FUpdateNodesCount + 1;
              var Nodes = GetNodes();

              while (Nodes.HasMoreElements())
              {
                  (Nodes.NextElement() as TGGraphNode).BeginUpdate();
              }
          }
      }

      /// <summary>
      /// Among nodes other than ANode whose Visited equals the argument, returns the one with the
      /// lowest Weight. It returns ANode when none qualify. The strict comparison keeps the first
      /// of equal weights: with unvisited B=5, C=3, D=3 in that order, C wins. Casting a
      /// non-weighted node throws InvalidCastException.
      /// </summary>
      public virtual TWeightedNode ClosestNode(TGGraphNode ANode, bool Visited)
      {
          TGGraphNode Node;
          var Result = (TWeightedNode) ANode;
          var Nodes = GetNodes();

          while (Nodes.HasMoreElements())
          {
              Node = Nodes.NextElement() as TGGraphNode;
              if (!Equals(Node, ANode))
                  if (Node.Visited == Visited)
                      if (Equals(Result, ANode) || ((TWeightedNode) Node).Weight < Result.Weight) Result = Node as TWeightedNode;
          }

          return Result;
      }

      /// <summary>
      /// For each entry, follows the endpoint that is not ANode: ToNode normally, FromNode for a
      /// mirrored entry where ANode is the target. A self-loop leads back to ANode, which is
      /// already Visited, so recursion stops. Visited flags must be reset beforehand, as
      /// TraverseFrom does. Recursion depth grows with the length of the longest chain followed.
      /// </summary>
      public virtual void DepthFirstSearch(TGGraphNode ANode)
      {
          ANode.Visited = true;

          checked
          {
              for (int I = 0, J = ANode.EdgeCount - 1; I <= J; I++)
                  if (!Equals(ANode[I].ToNode, ANode))
                  {
                      if (!ANode[I].ToNode.Visited) DepthFirstSearch(ANode[I].ToNode);
                  }
                  else
                  {
                      if (!ANode[I].FromNode.Visited) DepthFirstSearch(ANode[I].FromNode);
                  }
          }
      }

      /// <summary>
      /// The count never goes below zero, and Change fires whenever it is zero after the call,
      /// including an unmatched call. Begin, Begin, End, End fires Change once, on the second End.
      /// </summary>
      public virtual void EndUpdate()
      {
          checked
          {
              if (FUpdateCount > 0) FUpdateCount = FUpdateCount - 1;
              if (FUpdateCount == 0) Change();
          }
      }

      /// <summary>
      /// The counter is clamped at zero, but EndUpdate is still sent to every current node on each
      /// call.
      /// </summary>
      public virtual void EndUpdateNodes()
      {
          if (FUpdateNodesCount > 0)
              FUpdateNodesCount = checked(FUpdateNodesCount - 1);
          var Nodes = GetNodes();

          while (Nodes.HasMoreElements())
          {
              (Nodes.NextElement() as TGGraphNode).EndUpdate();
          }
      }

      /// <summary>
      /// The finally block clears the flag even if ShortestPath throws, so later InitializeNodes
      /// calls do not rebuild path lists.
      /// </summary>
      public void EnumerateShortestPaths(TGGraphNode StartNode)
      {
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
      /// int.MaxValue marks a node as unreached. Path lists are created once per node and then
      /// reused, and each is reset to start with StartNode.
      /// </summary>
      public virtual void InitializeNodes(TGGraphNode StartNode, bool Value)
      {
          TGGraphNode Node;
          TWeightedNode WNode;
          var Nodes = GetNodes();

          while (Nodes.HasMoreElements())
          {
              Node = Nodes.NextElement() as TGGraphNode;
              Node.Visited = Value;
              if (Node is TWeightedNode)
              {
                  WNode = Node as TWeightedNode;
                  WNode.Weight = int.MaxValue;
                  if (EnumeratingPaths)
                  {
                      if (WNode.ShortestPath == null) WNode.ShortestPath = new TStringList();
                      else WNode.ShortestPath.Clear();
                      WNode.ShortestPath.AddObject(StartNode.Caption, StartNode);
                  }
              }
          }
      }

      public virtual void RemovePredecessors([In] TGGraphNode ANode)
      {
          ANode.RemovePredecessors();
      }

      public virtual bool RemoveNode([In] TGGraphNode Node)
      {
          bool Result = false;
          if (get_OnRemoveNode() != null) get_OnRemoveNode()(this, Node);

          return Result;
      }

      public bool RemoveNode([In] string Caption)
      {
          bool Result = RemoveNode(FindNode(Caption));

          return Result;
      }

      public TGGraphNode Extract([In] string Caption)
      {
          TGGraphNode Result = Extract(FindNode(Caption));
          return Result;
      }

      /// <summary>
      /// Dijkstra-style: weights start at int.MaxValue, then the lightest unvisited node is settled
      /// repeatedly and its neighbours relaxed. Node and edge weights come from TWeightedNode and
      /// TWeightedEdge, and the whole run sits in one update block.
      /// </summary>
      public virtual void ShortestPath(TGGraphNode StartNode)
      {
          BeginUpdate();
          checked
          {
              try
              {
                  TGGraphNode Closest;
                  try
                  {
                      InitializeNodes(StartNode, false);
                      // Seeds each direct neighbour with its edge weight, keeping the smallest
                      // across parallel edges. In undirected mode, an entry where StartNode is the
                      // ToNode seeds the FromNode instead.
                      for (int I = 0, J = StartNode.EdgeCount - 1; I <= J; I++)
                          if (Directed || !Equals(StartNode[I].ToNode, StartNode))
                          {
                              if (((TWeightedNode) StartNode[I].ToNode).Weight > ((TWeightedEdge) StartNode[I]).Weight)
                                  (StartNode[I].ToNode as TWeightedNode).Weight = (StartNode[I] as TWeightedEdge).Weight;
                          }
                          else
                          {
                              if (!Equals(StartNode[I].FromNode, StartNode) &&
                                  ((TWeightedNode) StartNode[I].FromNode).Weight > ((TWeightedEdge) StartNode[I]).Weight)
                                  (StartNode[I].FromNode as TWeightedNode).Weight = (StartNode[I] as TWeightedEdge).Weight;
                          }

                      // Set after seeding, so a directed self-loop that seeded StartNode is
                      // overwritten with 0.
                      StartNode.Visited = true;
                      (StartNode as TWeightedNode).Weight = 0;
                      // With fewer than two nodes there is nothing to settle; the return still
                      // passes through the finally block's EndUpdate.
                      if (NodeCount < 2)
                          return;
                      // Runs NodeCount-2 times, and the settle after the try adds one more, so
                      // every node but StartNode is settled once. With 4 nodes: two loop passes
                      // plus the final step gives 3.
                      for (int LN = 0, K = NodeCount - 3; LN <= K; LN++)
                      {
                          // An unreached node can still be chosen with weight int.MaxValue; the
                          // guard below skips relaxing from it, which would overflow in the
                          // checked sum.
                          Closest = ClosestNode(StartNode, false);
                          Closest.Visited = true;
                          // The settled node's caption is appended before its list is copied to
                          // neighbours, so each copied path ends at Closest.
                          if (EnumeratingPaths) (Closest as TWeightedNode).ShortestPath.AddObject(Closest.Caption, Closest);
                          for (int I = 0, J = Closest.EdgeCount - 1; I <= J; I++)
                          {
                              // This branch relaxes the ToNode. The else branch covers entries
                              // where Closest is the target or the ToNode is already visited, and
                              // tries the FromNode.
                              if (!Closest[I].ToNode.Visited && !Equals(Closest[I].ToNode, Closest))
                              {
                                  if ((Closest as TWeightedNode).Weight < int.MaxValue)
                                  {
                                      // Example: Closest at 4 with an edge of 3 to a neighbour at
                                      // 9 gives 7, which replaces 9 and copies Closest's path.
                                      int C = (Closest as TWeightedNode).Weight + ((TWeightedEdge) Closest[I]).Weight;
                                      if (C < ((Closest[I].ToNode as TWeightedNode).Weight))
                                      {
                                          (Closest[I].ToNode as TWeightedNode).Weight = C;
                                          if (EnumeratingPaths) (Closest[I].ToNode as TWeightedNode).ShortestPath.Assign((Closest as TWeightedNode).ShortestPath);
                                      }
                                  }
                              }
                              else
                              {
                                  if (!Closest[I].FromNode.Visited && !Equals(Closest[I].FromNode, Closest) &&
                                      (Closest as TWeightedNode).Weight < int.MaxValue)
                                  {
                                      int C = (Closest as TWeightedNode).Weight + ((TWeightedEdge) Closest[I]).Weight;
                                      if (C < ((Closest[I].FromNode as TWeightedNode).Weight))
                                      {
                                          (Closest[I].FromNode as TWeightedNode).Weight = C;
                                          if (EnumeratingPaths) (Closest[I].FromNode as TWeightedNode).ShortestPath.Assign((Closest as TWeightedNode).ShortestPath);
                                      }
                                  }
                              }
                          }
                      }
                  }
                  catch (InvalidCastException E)
                  {
                      throw new EGraphException(Borland.Delphi.Units.System.LoadResString(
                              typeof(SolriRio.Common.Units.GGraph),
                              "SolriRio.Common.GGraph:SNotWeightedGraph"));
                  }

                  // Final settle, completing the NodeCount-1 count.
                  Closest = ClosestNode(StartNode, false);
                  Closest.Visited = true;
                  if (EnumeratingPaths) (Closest as TWeightedNode).ShortestPath.AddObject(Closest.Caption, Closest);
              }
              finally
              {
                  EndUpdate();
              }
          }
      }

      /// <summary>
      /// Kahn-style: nodes with no incoming edges are queued, emitted, and their successors
      /// decremented through ModifySuccessor. When OrderedNodes is null a new list is returned and
      /// the caller owns it. Undirected graphs get an empty list and FAcyclic stays false.
      /// </summary>
      public virtual TStrings TopologicalOrder(TStrings OrderedNodes)
      {
          FAcyclic = false;
          NeedAcyclicCheck = false;
          TGGraphNode Node, Node2;
          int I, J;
          TStrings StringList = OrderedNodes ??
                                new TStringList();
          // Unsorted, so AddObject keeps emission order.
          if (StringList is TStringList) (StringList as TStringList).Sorted = false;
          if (StringList.Count > 0) StringList.Clear();
          checked
          {
              if (Directed)
              {
                  TGGraphNode N;
                  TQStack Stack = new TQStack();
                  try
                  {
                      var Nodes = GetNodes();

                      while (Nodes.HasMoreElements())
                      {
                          N = Nodes.NextElement() as TGGraphNode;
                          // WorkTag becomes the remaining in-degree; ModifySuccessor lowers it as
                          // predecessors are emitted.
                          N.WorkTag = N.InDegree;
                          if (N.WorkTag == 0) ((TQQueue) Stack).Push(N);
                      }

                      // This iteration only counts: each pass emits one node, so at most NodeCount
                      // are emitted. If the stack empties first, a cycle remains. With A→B, B→C,
                      // C→B, only A starts at zero; after A, B has 1 left, the stack is empty and
                      // [A] is returned with FAcyclic false.
                      var Remaining = GetNodes();

                      while (Remaining.HasMoreElements())
                      {
                          Remaining.NextElement();
                          if (Stack.Empty)
                              return StringList;

                          Node = Stack.Pop() as TGGraphNode;
                          StringList.AddObject(Node.Caption, Node);
                          for (I = 0, J = Node.EdgeCount - 1; I <= J; I++)
                          {
                              Node2 = Node[I].ToNode;
                              ModifySuccessor(Node, Node2, Node[I]);
                              if (Node2.WorkTag == 0) Stack.Add(Node2);
                          }
                      }

                      // Reached only when every node was emitted.
                      FAcyclic = true;
                  }
                  finally
                  {
                      // Freed on the early return as well.
                      Stack.Free();
                  }
              }

              return StringList;
          }
      }

      /// <summary>
      /// Afterwards, Visited is true exactly for nodes reachable from StartNode. InitializeNodes
      /// also resets the weights of weighted nodes.
      /// </summary>
      public void TraverseFrom(TGGraphNode StartNode)
      {
          InitializeNodes(StartNode, false);
          DepthFirstSearch(StartNode);
      }

      /// <summary>
      /// Reading may run TopologicalOrder, which rewrites WorkTag on every node.
      /// </summary>
      [Browsable(false)]
      public bool Acyclic
      {
          get
          {
              bool result;
              result = IsAcyclic();
              return result;
          }
      }

      [Browsable(false)]
      public int NodeCount
      {
          get
          {
              int result;
              result = GetNodeCount();
              return result;
          }
      }

      /// <summary>
      /// Events hold one handler each, and access is synchronized on the instance.
      /// </summary>
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TNodeNotifyEvent get_OnAddNode()
      {
          TNodeNotifyEvent result;
          result = FOnAddNode;
          return result;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnAddNode(TNodeNotifyEvent Value)
      {
          FOnAddNode = Value;
      }

      /// <summary>
      /// Adding replaces any existing handler; removing clears it only if the same delegate is
      /// passed.
      /// </summary>
      [Browsable(false)]
      public event TNodeNotifyEvent OnAddNode
      {
          [MethodImpl(MethodImplOptions.Synchronized)]
          add
          {
              set_OnAddNode(value);
          }
          [MethodImpl(MethodImplOptions.Synchronized)]
          remove
          {
              if ((object) get_OnAddNode() == (object) value) set_OnAddNode(null);
          }
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      public TNodeNotifyEvent get_OnRemoveNode()
      {
          TNodeNotifyEvent result;
          result = FOnRemoveNode;
          return result;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnRemoveNode(TNodeNotifyEvent Value)
      {
          FOnRemoveNode = Value;
      }

      [Browsable(false)]
      public event TNodeNotifyEvent OnRemoveNode
      {
          [MethodImpl(MethodImplOptions.Synchronized)]
          add
          {
              set_OnRemoveNode(value);
          }
          [MethodImpl(MethodImplOptions.Synchronized)]
          remove
          {
              if ((object) get_OnRemoveNode() == (object) value) set_OnRemoveNode(null);
          }
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      public TNotifyEvent get_OnChange()
      {
          TNotifyEvent result;
          result = FOnChange;
          return result;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnChange(TNotifyEvent Value)
      {
          FOnChange = Value;
      }

      [Browsable(false)]
      public event TNotifyEvent OnChange
      {
          [MethodImpl(MethodImplOptions.Synchronized)]
          add
          {
              set_OnChange(value);
          }
          [MethodImpl(MethodImplOptions.Synchronized)]
          remove
          {
              if ((object) get_OnChange() == (object) value) set_OnChange(null);
          }
      }

      /// <summary>
      /// Raised by TextChange with the proposed caption passed by ref.
      /// </summary>
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TNodeCaptionEvent get_OnNodeCaptionChange()
      {
          TNodeCaptionEvent result;
          result = FOnNodeCaptionChange;
          return result;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnNodeCaptionChange(TNodeCaptionEvent Value)
      {
          FOnNodeCaptionChange = Value;
      }

      [Browsable(false)]
      public event TNodeCaptionEvent OnNodeCaptionChange
      {
          [MethodImpl(MethodImplOptions.Synchronized)]
          add
          {
              set_OnNodeCaptionChange(value);
          }
          [MethodImpl(MethodImplOptions.Synchronized)]
          remove
          {
              if ((object) get_OnNodeCaptionChange() == (object) value) set_OnNodeCaptionChange(null);
          }
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      public TNodeNotifyEvent get_OnNodeChange()
      {
          TNodeNotifyEvent result;
          result = FOnNodeChange;
          return result;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnNodeChange(TNodeNotifyEvent Value)
      {
          FOnNodeChange = Value;
      }

      [Browsable(false)]
      public event TNodeNotifyEvent OnNodeChange
      {
          [MethodImpl(MethodImplOptions.Synchronized)]
          add
          {
              set_OnNodeChange(value);
          }
          [MethodImpl(MethodImplOptions.Synchronized)]
          remove
          {
              if ((object) get_OnNodeChange() == (object) value) set_OnNodeChange(null);
          }
      }

      /// <summary>
      /// From here on, members forward to the component, persistent and object helpers with this
      /// instance as the target.
      /// </summary>
      [return: TComponentName]
      protected internal string GetName()
      {
          string result;
          result = TComponentHelper.GetName(this);
          return result;
      }

      [return: TComponentName]
      [SpecialName]
      public string get_Name()
      {
          string result;
          result = GetName();
          return result;
      }

      protected internal virtual void SetName([In] [TComponentName] string NewName)
      {
          TComponentHelper.SetName(this, NewName);
      }

      void Borland.Vcl.__nee4b568280f14116b953c323.SetName(string NewName)
      {
          SetName(NewName);
      }

      [SpecialName]
      public void set_Name([In] [TComponentName] string NewName)
      {
          SetName(NewName);
      }

      public bool stored_Name()
      {
          bool result;
          result = TComponentHelper.stored_Name(this);
          return result;
      }

      [return: Variant]
      protected internal object GetTag()
      {
          object result;
          result = TComponentHelper.GetTag(this);
          return result;
      }

      /// <summary>
      /// Visible in the designer; stored and read through the component helper.
      /// </summary>
      [Variant]
      [Browsable(true)]
      public object Tag
      {
          [return: Variant]
          get
          {
              object result;
              result = GetTag();
              return result;
          }

          [param: Variant]
          set
          {
              SetTag(value);
          }
      }

      protected internal void SetTag([Variant] object Value)
      {
          TComponentHelper.SetTag(this, Value);
      }

      protected internal void ChangeName([In] [TComponentName] string NewName)
      {
          TComponentHelper.ChangeName(this, NewName);
      }

      protected internal virtual void GetChildren(TGetChildProc Proc,
          Component Root)
      {
          TComponentHelper.GetChildren(this, Proc, Root);
      }

        void Borland.Vcl.__nee4b568280f14116b953c323.GetChildren(TGetChildProc Proc, Component Root)
        {
            this.GetChildren(Proc, Root);
        }

      protected internal virtual Component GetChildOwner()
      {
          Component result;
          result = TComponentHelper.GetChildOwner(this);
          return result;
      }

        Component Borland.Vcl.__nee4b568280f14116b953c323.GetChildOwner()
        {
            Component result;
            result = GetChildOwner();
            return result;
        }

        protected internal virtual Component GetChildParent()
      {
          Component result;
          result = TComponentHelper.GetChildParent(this);
          return result;
      }

        Component Borland.Vcl.__nee4b568280f14116b953c323.GetChildParent()
        {
            Component result;
            result = GetChildParent();
            return result;
        }

        protected internal virtual MarshalByRefObject GetOwner()
      {
          MarshalByRefObject result;
          result = TComponentHelper.GetOwner(this);
          return result;
      }

        MarshalByRefObject Borland.Vcl.__n529e580687b6b2426e710764.GetOwner()
        {
            MarshalByRefObject result;
            result = this.GetOwner();
            return result;
        }

        protected internal TComponentSite GetSiteObject()
      {
          TComponentSite result;
          result = TComponentHelper.GetSiteObject(this);
          return result;
      }

      protected internal void HandleDisposed(object Sender, EventArgs Args)
      {
        TComponentHelper.HandleDisposed(this, Sender,
        Args);
      }

      protected internal virtual void Notification(Component AComponent,
          TOperation Operation)
      {
          TComponentHelper.Notification(this, AComponent, Operation);
      }

        void Borland.Vcl.__nee4b568280f14116b953c323.Notification(Component AComponent, TOperation Operation)
        {
            this.Notification(AComponent, Operation);
        }

        protected internal virtual void PaletteCreated()
      {
          TComponentHelper.PaletteCreated(this);
      }

        void Borland.Vcl.__nee4b568280f14116b953c323.PaletteCreated()
        {
            this.PaletteCreated();
        }

        protected internal virtual void ReadState(TReader Reader)
      {
          TComponentHelper.ReadState(this, Reader);
      }

        void Borland.Vcl.__nee4b568280f14116b953c323.ReadState(TReader Reader)
        {
            this.ReadState(Reader);
        }

        protected internal void SetAncestor(bool Value)
      {
        TComponentHelper.SetAncestor(this, Value);
      }

      /// <summary>
      /// SetChildren defaults to true when omitted.
      /// </summary>
      protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
      {
        TComponentHelper.SetDesigning(this, Value,
        SetChildren);
      }

      protected internal void SetInline(bool Value)
      {
        TComponentHelper.SetInline(this, Value);
      }

      protected internal void SetDesignInstance(bool Value)
      {
        TComponentHelper.SetDesignInstance(this,
        Value);
      }

      protected internal virtual void SetChildOrder(Component Child, int Order)
      {
          TComponentHelper.SetChildOrder(this, Child, Order);
      }

        void Borland.Vcl.__nee4b568280f14116b953c323.SetChildOrder(Component Child, int Order)
        {
            this.SetChildOrder(Child, Order);
        }

        protected internal virtual void Updating()
      {
          TComponentHelper.Updating(this);
      }

        void Borland.Vcl.__nee4b568280f14116b953c323.Updating()
        {
            this.Updating();
        }

        protected internal virtual void Updated()
      {
          TComponentHelper.Updated(this);
      }

        void Borland.Vcl.__nee4b568280f14116b953c323.Updated()
        {
            this.Updated();
        }

        protected internal virtual void ValidateRename(Component AComponent,
                [In] string CurName, [In] string NewName)
      {
          TComponentHelper.ValidateRename(this, AComponent,
                  CurName, NewName);
      }

        void Borland.Vcl.__nee4b568280f14116b953c323.ValidateRename(Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        protected internal virtual void ValidateContainer(Component AComponent)
      {
          TComponentHelper.ValidateContainer(this, AComponent);
      }

        void Borland.Vcl.__nee4b568280f14116b953c323.ValidateContainer(Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }

        protected internal virtual void ValidateInsert(Component AComponent)
      {
          TComponentHelper.ValidateInsert(this, AComponent);
      }

        void Borland.Vcl.__nee4b568280f14116b953c323.ValidateInsert(Component AComponent)
        {
            this.ValidateInsert(AComponent);
        }

        protected internal virtual void WriteState(TWriter Writer)
      {
          TComponentHelper.WriteState(this, Writer);
      }

        void Borland.Vcl.__nee4b568280f14116b953c323.WriteState(TWriter Writer)
        {
            this.WriteState(Writer);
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

      public Component FindComponent([In] string AName)
      {
        return TComponentHelper.FindComponent(this, AName);
      }

      public void FreeNotification(Component AComponent)
      {
          TComponentHelper.FreeNotification(this, AComponent);
      }

      public void RemoveFreeNotification(Component AComponent)
      {
          TComponentHelper.RemoveFreeNotification(this,
                  AComponent);
      }

      /// <summary>
      /// A public GetEnumerator lets C# foreach iterate this graph through TComponentEnumerator.
      /// </summary>
      public TComponentEnumerator GetEnumerator()
      {
        return TComponentHelper.GetEnumerator(this);
      }

      public virtual Component GetParentComponent()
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

      public void InsertComponent(Component AComponent)
      {
          TComponentHelper.InsertComponent(this, AComponent);
      }

      public void RemoveComponent(Component AComponent)
      {
          TComponentHelper.RemoveComponent(this, AComponent);
      }

      public virtual void SetParentComponent(Component Value)
      {
          TComponentHelper.SetParentComponent(this, Value);
      }

      public void SetSubComponent(bool IsSubComponent)
      {
        TComponentHelper.SetSubComponent(this, IsSubComponent);
      }

      public virtual bool UpdateAction(TBasicAction Action)
      {
          return TComponentHelper.UpdateAction(this,
                  Action);
      }

      public bool IsImplementorOf([In] [Borland.Delphi.IInterface] object I)
      {
          return TComponentHelper.IsImplementorOf(this, I);
      }

      public bool ReferenceInterface([In] [Borland.Delphi.IInterface] object I,
          TOperation Operation)
      {
          return TComponentHelper.ReferenceInterface(this, I,
                  Operation);
      }

      public static void ChangeComponentName(Component Instance,
          [In] string NewName)
      {
        TComponentHelper.ChangeComponentName(Instance, NewName);
      }

      public static void SetComponentParent(Component Instance,
          Component Parent)
      {
          TComponentHelper.SetComponentParent(Instance, Parent);
      }

      protected internal virtual void AssignTo(MarshalByRefObject Dest)
      {
          TPersistentHelper.AssignTo(this, Dest);
      }

        void Borland.Vcl.__n529e580687b6b2426e710764.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        public virtual IDesignerNotify GetRootDesigner()
      {
          return TPersistentHelper.GetRootDesigner(this);
      }

      /// <summary>
      /// Frees through the object helper rather than a destructor.
      /// </summary>
      public void Free()
      {
        Borland.Delphi.TObjectHelper.Free(this);
      }

      [return: Borland.Delphi.TAliasType(
          typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
      public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
      {
          return Borland.Delphi.TObjectHelper.ClassType(this);
      }

      /// <summary>
      /// Class-level queries take the metaclass as Self instead of an instance.
      /// </summary>
      [Borland.Delphi.TMethod(4u)]
      public static string ClassName(MetaTGCustomGraph Self)
      {
        return Borland.Delphi.TObjectHelper.ClassName(Self);
      }

      [Borland.Delphi.TMethod(4u)]
      public static bool ClassNameIs(MetaTGCustomGraph Self, [In] string Name)
      {
        return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
      }

      [Borland.Delphi.TMethod(4u)]
      [return: Borland.Delphi.TAliasType(
          typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
      public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaTGCustomGraph Self)
      {
        return Borland.Delphi.TObjectHelper.ClassParent(Self);
      }

      [Borland.Delphi.TMethod(4u)]
      public static Type ClassInfo(MetaTGCustomGraph Self)
      {
        return Borland.Delphi.TObjectHelper.ClassInfo(Self);
      }

      [Borland.Delphi.TMethod(4u)]
      public static bool InheritsFrom(MetaTGCustomGraph Self,
          Borland.Delphi.__na21253d601aa31a4612b438b AClass)
      {
        return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
      }

      [Borland.Delphi.TMethod(4u)]
      public static MemberInfo MethodAddress(MetaTGCustomGraph Self,
          [In] string AName)
      {
        return Borland.Delphi.TObjectHelper.MethodAddress(Self,
        AName);
      }

      [Borland.Delphi.TMethod(4u)]
      public static string MethodName(MetaTGCustomGraph Self, MemberInfo ACode)
      {
        return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
      }

      public object FieldAddress([In] string AName)
      {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
      }

      /// <summary>
      /// The message is passed by ref, so the helper can replace it.
      /// </summary>
      public void Dispatch(ref object Message)
      {
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
      }
    }
}
