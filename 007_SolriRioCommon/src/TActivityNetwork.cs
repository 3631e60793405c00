/*
 * Computes critical-path data over a directed, acyclic graph whose nodes are TAOEEvent events and
 * whose edges are TAOETask activities. ModifySuccessor raises a successor's earliest event time
 * from its predecessor's time plus the task weight. GetEarliestCompletionTime resets the earliest
 * times, takes a topological order and runs a backward pass for latest event times. It then sets
 * each task's start times, trims the order to the requested start and finish events, and reports
 * the elapsed time between them. GetCriticalActivities and GetCriticalGraph both call it first,
 * then collect the tasks whose criticality is zero.
 */
using System;
using System.Linq;
using Borland.Vcl;
using Borland.Delphi;

namespace SolriRio.Common
{
  [TUnitName("SolriRio.Common.ActivityNetwork")]
  public class TActivityNetwork : TGGraph
  {
    /// <summary>
    /// The hard cast requires every node to be a TAOEEvent. NodeClass, set in the constructor,
    /// ensures this for nodes the graph creates itself.
    /// </summary>
    internal TAOEEvent GetNode(int Index)
    {
      return (TAOEEvent)Nodes[Index];
    }

    /// <summary>
    /// Forward relaxation step. If N1 has earliest time 4 and the task weighs 3, an N2 holding 5 is
    /// raised to 7, while an N2 holding 9 is left alone. The step runs only when all three objects
    /// are activity-network types.
    /// </summary>
    protected internal override void ModifySuccessor(TGGraphNode N1, TGGraphNode N2, TGGraphEdge AnEdge)
    {
      base.ModifySuccessor(N1, N2, AnEdge);
      if (N1 is TAOEEvent && N2 is TAOEEvent && AnEdge is TAOETask)
        if ((N2 as TAOEEvent).EarliestEventTime < (N1 as TAOEEvent).EarliestEventTime + (AnEdge as TAOETask).Weight)
          (N2 as TAOEEvent).EarliestEventTime = (N1 as TAOEEvent).EarliestEventTime + (AnEdge as TAOETask).Weight;
    }

    public TActivityNetwork(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
      // Makes the graph create TAOEEvent nodes instead of the base node class.
      NodeClass = TAOEEvent.TAOEEventMeta.hv;
    }

    /// <summary>
    /// Fills CGraph, or a new network with the same owner when CGraph is null, with the
    /// zero-criticality tasks and their endpoint events. Start and finish events are always copied,
    /// even if no critical task touches them. Any existing content of CGraph is cleared.
    /// </summary>
    public TActivityNetwork GetCriticalGraph(TAOEEvent StartEvent, TAOEEvent FinishEvent, TActivityNetwork CGraph)
    {
      int PathTime = 0;
      TAOETask Edge;

      TActivityNetwork Result = CGraph;
      if (Result == null)
        Result = new TActivityNetwork(TComponentHelper.get_Owner(this));

      Result.BeginUpdate();
      try
      {
        // Only the side effect of setting the task start times is needed here, so the returned
        // order list is freed at once and PathTime is ignored.
        GetEarliestCompletionTime(StartEvent, FinishEvent, null, ref PathTime).Free(); // Critical activities are determined by the EarliestStartTime and LatestStartTime properties of activity
        Result.Clear();
        Result.Directed = true;
        Result.CreateNode(StartEvent.Caption).Assign(StartEvent);
        Result.CreateNode(FinishEvent.Caption).Assign(FinishEvent);
        IIterator _e = GetNodes();
        while (_e.HasMoreElements())
        {
          TAOEEvent Node = _e.NextElement() as TAOEEvent;
          for(int I = 0; I <= Node.EdgeCount - 1; I++)
          {
            Edge = Node[I] as TAOETask;
            if (Edge.Criticality == 0)
            {
              // Events are matched by caption, so two source events with the same caption end up
              // as one node in the result.
              TGGraphNode LookupNode = Result.FindNode(Edge.FromNode.Caption);
              if (LookupNode == null)
              {
                Result.CreateNode(Edge.FromNode.Caption).Assign(Edge.FromNode);
                LookupNode = Result.FindNode(Edge.FromNode.Caption);
              }
              TGGraphNode LookupNode2 = Result.FindNode(Edge.ToNode.Caption);
              if (LookupNode2 == null)
              {
                Result.CreateNode(Edge.ToNode.Caption).Assign(Edge.ToNode);
                LookupNode2 = Result.FindNode(Edge.ToNode.Caption);
              }
              // The new edge is created by the result graph's TAOEEvent node, and Assign copies
              // the source task's data onto it.
              LookupNode.AddEdge(LookupNode2).Assign(Node[I]);
            }
          }
        }
      }
      finally
      {
        Result.EndUpdate();
      }
      return Result;
    }

    /// <summary>
    /// Runs GetEarliestCompletionTime, then clears the list it returned and refills it with the
    /// name and object of every zero-criticality task in the whole graph. Tasks outside the
    /// start–finish path are included. The ordering written into Path is lost, but PathTime keeps
    /// its computed value.
    /// </summary>
    public TStrings GetCriticalActivities(TAOEEvent StartEvent, TAOEEvent FinishEvent, TStrings Path, ref int PathTime)
    {
      TAOETask Edge;
      TAOEEvent Node;


      TStrings Result = GetEarliestCompletionTime(StartEvent, FinishEvent, Path, ref PathTime);

      Result.Clear();
      IIterator _e = GetNodes();
      while (_e.HasMoreElements())
      {
        Node = _e.NextElement() as TAOEEvent;
        for(int J = 0; J <= Node.EdgeCount - 1; J++)
        {
          Edge = Node[J] as TAOETask;
          if (Edge.Criticality == 0)
            Result.AddObject(Edge.Name, Node[J]);
        }
      }
      return Result;                            
    }

    /// <summary>
    /// Requires an acyclic graph, otherwise it raises EGraphException; node updates are still ended
    /// by the finally block. It returns the topological order from TopologicalOrder(Path), trimmed
    /// so that it runs from StartEvent to FinishEvent, and stores their earliest-time difference in
    /// PathTime.
    /// </summary>
    public TStrings GetEarliestCompletionTime(TAOEEvent StartEvent, TAOEEvent FinishEvent, TStrings Path, ref int PathTime)
    {
      BeginUpdateNodes();
      TStrings Result;

      try
      {
        // Reset the earliest event time of all events
        IIterator _e = GetNodes();
        while (_e.HasMoreElements())
        {
          TAOEEvent Node = (TAOEEvent)_e.NextElement();
          // Starts every earliest time at zero so that ModifySuccessor relaxations rebuild them
          // from scratch.
          Node.EarliestEventTime = 0;
        }
        // Calculate the topological order of all events
        Result = TopologicalOrder(Path);

        if (!Acyclic)
        {
          throw new EGraphException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GGraph), "SolriRio.Common.GGraph:SNotAcyclicGraph"));
        }
        // Propagate the LatestEventTime attribute of the events
        for (int I = Result.Count - 1; I >= 0; I--) // Working backwards through the topological order of the events
        {
          TAOEEvent Node = Result.get_Objects(I) as TAOEEvent;
          int MinTime;
          // For the last event
          if (I == Result.Count - 1)
            MinTime = Node.EarliestEventTime;
          else
            MinTime = int.MaxValue; // Maximum integer

          // Find the minimum time required to complete paths leading from the current event
          int TempVar = Node.EdgeCount - 1;
          for (int J = 0; J <= TempVar; J++)
          {
            if (((Node[J].ToNode as TAOEEvent).LatestEventTime - (Node[J] as TWeightedEdge).Weight) < MinTime)
              MinTime = (Node[J].ToNode as TAOEEvent).LatestEventTime - (Node[J] as TWeightedEdge).Weight;
          }
          Node.LatestEventTime = MinTime;
        }
        // Propagate the EarliestStartTime and LatestStartTime attribute of the activities
        IIterator _e2 = GetNodes();
        while (_e2.HasMoreElements())
        {
          TAOEEvent Node = _e2.NextElement() as TAOEEvent;
          TAOETask Edge;

          int TempVar2 = Node.EdgeCount - 1;
          for (int I = 0; I <= TempVar2; I++)
          {
            Edge = (TAOETask)Node[I];
            Edge.EarliestStartTime = Node.EarliestEventTime;
            Edge.LatestStartTime = (Node[I].ToNode as TAOEEvent).LatestEventTime - Edge.Weight;
          }
        }
      }
      finally
      {
        EndUpdateNodes();
      }

      // Truncate the head of the path
      if (StartEvent != null)
      {
        // Drops every entry before StartEvent. If StartEvent is absent, the list empties and
        // PathTime becomes int.MaxValue.
        while ((Result.Count > 0) && !Object.Equals(Result.get_Objects(0), StartEvent))
        {
          Result.Delete(0);
        }
      }
      // Truncate the tail of the path
      if (FinishEvent != null)
      {
        // Index is −1 if FinishEvent is absent. In that case pruning scans from the start of the
        // list and the tail deletion below is skipped.
        int Index = Result.IndexOfObject(FinishEvent);
        for (int I = 0; I <= FinishEvent.EdgeCount - 1; I++)
          PruneSuccessors(Index, (TAOEEvent)FinishEvent[I].ToNode, Result);
        if (Index >= 0)
          while (Result.Count > Index + 1)
            Result.Delete(Index + 1);
      }
      // Calculate the path time
      if (Result.Count > 0)
        PathTime = (Result.get_Objects(Result.Count - 1) as TAOEEvent).EarliestEventTime - (Result.get_Objects(0) as TAOEEvent).EarliestEventTime;
      else
        PathTime = int.MaxValue; // Maximum integer

      return Result;
    }

    /// <summary>
    /// Re-exposes the node indexer with the TAOEEvent type.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("Node")]
    [System.ComponentModel.Browsable(false)]
    public new TAOEEvent this[int Index]
    {
      get { return GetNode(Index); }
    }

    static TActivityNetwork()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.ActivityNetwork).TypeHandle);
    }

    /// <summary>
    /// Removes the first occurrence of Node after ParentIndex, then moves ParentIndex to just
    /// before the removed slot so that Node's successors are searched from there. It then recurses
    /// into each successor. A cycle would make the recursion endless, so the graph must be acyclic.
    /// </summary>
    private static void PruneSuccessors(int ParentIndex, [System.Runtime.InteropServices.In] TAOEEvent Node, [System.Runtime.InteropServices.In] TStrings Path)
    {
      int Last = Path.Count - 1;
      for (int I = ParentIndex + 1; I <= Last; I++)
      {
        if (Object.Equals(Path.get_Objects(I), Node))
        {
          ParentIndex = I - 1;
          Path.Delete(I);
          break;
        }
      }
      for (int I = 0; I <= Node.EdgeCount - 1; I++)
        PruneSuccessors(ParentIndex, (TAOEEvent)Node[I].ToNode, Path);
    }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TActivityNetworkMeta : TGGraph.TGGraphMeta
        {
            public TActivityNetworkMeta()
            {
                this.FInstanceTypeHandle = typeof(TActivityNetwork).TypeHandle;
                this.FClassParent = TGGraph.TGGraphMeta.hy;
            }

            static TActivityNetworkMeta()
            {
                // Stores the single meta instance for the network in hx.
                TActivityNetwork.TActivityNetworkMeta.hx = new TActivityNetwork.TActivityNetworkMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TActivityNetwork).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TActivityNetwork(AOwner);
            }
        }
    }
}
