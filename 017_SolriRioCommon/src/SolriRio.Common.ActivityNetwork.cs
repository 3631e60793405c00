/*
 * Computes critical-path timing for an activity-on-edge network whose nodes are TAOEEvent events
 * and whose edges are TAOETask activities. GetEarliestCompletionTime resets event times, orders
 * the events topologically, and does a backward pass that fills each event's latest time and each
 * task's start window. It then trims the ordered list to the span from the start event to the
 * finish event. GetCriticalActivities and GetCriticalGraph run that pass first and then collect
 * the tasks whose Criticality is zero. ModifySuccessor raises a successor's earliest time whenever
 * a heavier path reaches it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common.Units;

namespace SolriRio.Common
{
  [Borland.Delphi.TUnitNameAttribute("SolriRio.Common.ActivityNetwork")]
  public class TActivityNetwork : TGGraph
  {
    internal TAOEEvent GetNode(int Index)
    { return (TAOEEvent)(((Borland.Vcl.TList)Nodes)[Index]); }
    
    
    /// <summary>
    /// Longest-path relaxation: if N1 is at 3 and the task weighs 4, an N2 at 5 becomes 7, while an
    /// N2 already at 9 stays. The update only happens when both nodes are events and the edge is a
    /// task.
    /// </summary>
    protected internal override void ModifySuccessor(TGGraphNode N1, TGGraphNode N2, TGGraphEdge AnEdge)
    {
      base.ModifySuccessor((TGGraphNode)(N1), (TGGraphNode)(N2), (TGGraphEdge)(AnEdge));
      if ((((N1 is TAOEEvent)) && ((N2 is TAOEEvent))) && ((AnEdge is TAOETask)))
      {
        if (((N2 as TAOEEvent).EarliestEventTime < checked(((N1 as TAOEEvent).EarliestEventTime) + (((AnEdge as TAOETask).Weight)))))
          (N2 as TAOEEvent).EarliestEventTime = checked(((N1 as TAOEEvent).EarliestEventTime) + (((AnEdge as TAOETask).Weight)));
      }
    }
    
    
    /// <summary>
    /// NodeClass is set here, before any node is made.
    /// </summary>
    public TActivityNetwork(System.ComponentModel.Component AOwner)
        : base(AOwner)
    { NodeClass = TAOEEvent.cr.iy; }
    
    
    public TActivityNetwork GetCriticalGraph(TAOEEvent StartEvent, TAOEEvent FinishEvent, 
      TActivityNetwork CGraph)
    {
      TActivityNetwork result;
      int J;
      int LastEdge;
      TAOETask Activity;
      Borland.Vcl.TStrings Path;
      int PathTime = 0;
      
      // A supplied CGraph is reused and cleared, so its old contents are lost; otherwise a new
      // network with this one's owner is built.
      result = CGraph;
      if (result == null)
        result = new TActivityNetwork(Borland.Vcl.TComponentHelper.get_Owner(this));
      result.BeginUpdate();
      try
      {
        // The call is made only to refresh event and task times so that Criticality is current;
        // the returned list is not needed and is freed.
        Path = GetEarliestCompletionTime(StartEvent, FinishEvent, null, ref PathTime);
        Path.Free();
        result.Clear();
        result.Directed = true;
        result.CreateNode(StartEvent.Caption).Assign(StartEvent);
        result.CreateNode(FinishEvent.Caption).Assign(FinishEvent);
        IIterator EnumeratorNode = GetNodes();
        while (EnumeratorNode.HasMoreElements())
        {
          TAOEEvent AnEvent = EnumeratorNode.NextElement() as TAOEEvent;
          LastEdge = checked(AnEvent.EdgeCount - 1);
          for (J = 0; J <= LastEdge; J++)
          {
            Activity = AnEvent[J] as TAOETask;
            if ((Activity.Criticality == 0))
            {
              // Nodes are matched by Caption, so events that share a caption collapse into one
              // node of the critical graph.
              TGGraphNode NodeU = result.FindNode(Activity.FromNode.Caption);
              if (NodeU == null)
              {
                result.CreateNode(Activity.FromNode.Caption).Assign(Activity.FromNode);
                NodeU = result.FindNode(Activity.FromNode.Caption);
              }
              TGGraphNode NodeV = result.FindNode(Activity.ToNode.Caption);
              if (NodeV == null)
              {
                result.CreateNode(Activity.ToNode.Caption).Assign(Activity.ToNode);
                NodeV = result.FindNode(Activity.ToNode.Caption);
              }
              NodeU.AddEdge(NodeV).Assign(AnEvent[J]);
            }
          }
        }
      }
      finally
      {
        result.EndUpdate();
      }
      return result;
    }
    
    
    public Borland.Vcl.TStrings GetCriticalActivities(TAOEEvent StartEvent, 
      TAOEEvent FinishEvent, Borland.Vcl.TStrings Path, ref int PathTime)
    {
      Borland.Vcl.TStrings result;
      int J;
      int LastEdge;
      TAOETask Activity;
      
      // The returned list is emptied and then reused for the critical task names, but PathTime
      // keeps the value set by this call.
      result = GetEarliestCompletionTime(StartEvent, FinishEvent, Path, ref PathTime);
      result.Clear();
      IIterator EnumeratorNode = GetNodes();
      while (EnumeratorNode.HasMoreElements())
      {
        TAOEEvent AnEvent = EnumeratorNode.NextElement() as TAOEEvent;
        LastEdge = checked(AnEvent.EdgeCount - 1);
        for (J = 0; J <= LastEdge; J++)
        {
          Activity = AnEvent[J] as TAOETask;
          if ((Activity.Criticality == 0))
            result.AddObject(Activity.Name, (System.Object)(AnEvent[J]));
        }
      }
      return result;
    }
    
    
    public Borland.Vcl.TStrings GetEarliestCompletionTime(TAOEEvent StartEvent, 
      TAOEEvent FinishEvent, Borland.Vcl.TStrings Path, ref int PathTime)
    {
      Borland.Vcl.TStrings result;
      int I;
      int J;
      int MinValue;
      int LastEdge;
      TAOETask BackTask;
      int NodeIndex;
      TAOEEvent AnEvent;
      
      this.BeginUpdateNodes();
      try
      {
        IIterator EnumeratorNode = GetNodes();
        while (EnumeratorNode.HasMoreElements())
        {
          AnEvent = ((TAOEEvent)(EnumeratorNode.NextElement()));
          // Earliest times must start at zero before the forward pass, because relaxation only
          // ever raises them.
          AnEvent.EarliestEventTime = 0;
        }
        result = this.TopologicalOrder(Path);
        // The backward pass relies on a topological order, so it is not attempted on a cyclic
        // graph.
        if (!(Acyclic))
        {
          throw new EGraphException(Borland.Delphi.Units.System.LoadResString(
            typeof(SolriRio.Common.Units.GGraph), "SolriRio.Common.GGraph:SNotAcyclicGraph"));
        }
        // Events are walked in reverse topological order, so every successor's LatestEventTime is
        // already set when it is read.
        for (I = checked(result.Count - 1); I >= 0; I--)
        {
          AnEvent = result.get_Objects(I) as TAOEEvent;
          // Only the last event in the order takes its own earliest time as its latest time; every
          // other event starts from int.MaxValue and takes the minimum over its out-edges. For
          // example, a successor at 10 with weight 4 gives 6.
          if ((I == checked(result.Count - 1)))
            MinValue = AnEvent.EarliestEventTime;
          else
            MinValue = int.MaxValue;
          LastEdge = checked(AnEvent.EdgeCount - 1);
          for (J = 0; J <= LastEdge; J++)
          {
            if (checked((AnEvent[J].ToNode as TAOEEvent).LatestEventTime - 
              (AnEvent[J] as TWeightedEdge).Weight) < MinValue)
            {
              MinValue = checked((AnEvent[J].ToNode as TAOEEvent).LatestEventTime - 
                (AnEvent[J] as TWeightedEdge).Weight);
            }
          }
          AnEvent.LatestEventTime = MinValue;
        }
        IIterator EnumeratorTask = GetNodes();
        while (EnumeratorTask.HasMoreElements())
        {
          TAOEEvent TaskEvent = EnumeratorTask.NextElement() as TAOEEvent;
          LastEdge = checked(TaskEvent.EdgeCount - 1);
          for (J = 0; J <= LastEdge; J++)
          {
            BackTask = (TAOETask)(TaskEvent[J]);
            // A task may start as soon as its source event occurs, and no later than the target's
            // latest time minus its weight.
            BackTask.EarliestStartTime = TaskEvent.EarliestEventTime;
            BackTask.LatestStartTime = checked((TaskEvent[J].ToNode as TAOEEvent).
              LatestEventTime - (BackTask.Weight));
          }
        }
      }
      finally
      {
        this.EndUpdateNodes();
      }
      if (StartEvent != null)
      {
        // Entries before StartEvent are dropped; if StartEvent is absent, the list empties and
        // PathTime becomes int.MaxValue.
        while ((result.Count > 0) && !(object.Equals((System.Object)(result.get_Objects(0)), 
          (System.Object)(StartEvent))))
        {
          result.Delete(0);
        }
      }
      if (FinishEvent != null)
      {
        NodeIndex = result.IndexOfObject(FinishEvent);
        LastEdge = checked(FinishEvent.EdgeCount - 1);
        for (I = 0; I <= LastEdge; I++)
        {
          // Each successor of FinishEvent, and their successors in turn, is removed from the part
          // of the list after FinishEvent.
          FindPath(result, NodeIndex, (TAOEEvent)(FinishEvent[I].ToNode), result);
        }
        NodeIndex = result.IndexOfObject(FinishEvent);
        // Anything still after FinishEvent is then cut off; when FinishEvent is absent, NodeIndex
        // is -1 and nothing is cut.
        while ((NodeIndex >= 0) && (result.Count > checked(NodeIndex + 1)))
          result.Delete(checked(result.Count - 1));
      }
      // PathTime is the difference in earliest time between the last and first events that remain.
      if ((result.Count > 0))
        PathTime = checked((result.get_Objects(result.Count - 1) as TAOEEvent).EarliestEventTime - 
          (result.get_Objects(0) as TAOEEvent).EarliestEventTime);
      else
        PathTime = int.MaxValue;
      return result;
    }
    
    /// <summary>
    /// The cast throws if a stored node is not a TAOEEvent.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("Node")]
    [System.ComponentModel.Browsable(false)]
    public TAOEEvent this[int Index]
    { get { return GetNode(Index); } }
    
    
    static TActivityNetwork()
    { RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.ActivityNetwork).TypeHandle); }
    
    
    /// <summary>
    /// Looks for Node after ParentIndex and deletes its first match. On a match, its successors are
    /// searched from the index just before the deleted entry; otherwise they are searched from the
    /// same start. The bound comes from Result, while the search and deletion act on Path, and both
    /// are the same list in the only caller.
    /// </summary>
    private static void FindPath(Borland.Vcl.TStrings Result, int ParentIndex, TAOEEvent Node, 
      Borland.Vcl.TStrings Path)
    {
      int I;
      int LastIndex;
      
      LastIndex = checked(Result.Count - 1);
      for (I = checked(ParentIndex + 1); I <= LastIndex; I++)
      {
        if (object.Equals((System.Object)(Path.get_Objects(I)), (System.Object)(Node)))
        {
          ParentIndex = checked(I - 1);
          Path.Delete(I);
          break;
        }
      }
      LastIndex = checked(Node.EdgeCount - 1);
      for (I = 0; I <= LastIndex; I++)
      {
        FindPath(Result, ParentIndex, (TAOEEvent)(Node[I].ToNode), Path);
      }
    }
    
    
    /// <summary>
    /// Holds the type handle and parent for TActivityNetwork, and creates instances from an owner.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CLSCompliantAttribute(false)]
    public class ct : TGGraph.cq
    {
      public ct()
      {
        FInstanceTypeHandle = typeof(SolriRio.Common.TActivityNetwork).TypeHandle;
        FClassParent = TGGraph.cq.ix;
      }
      
      static ct()
      {
        // The single instance is stored in ja before TActivityNetwork's own static constructor is
        // forced to run.
        ja = new TActivityNetwork.ct();
        RuntimeHelpers.RunClassConstructor(typeof(TActivityNetwork).TypeHandle);
      }
      
      
      public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component
         AOwner)
      { return new TActivityNetwork(AOwner); }
    }
  }
}
