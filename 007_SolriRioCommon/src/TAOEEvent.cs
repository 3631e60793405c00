/*
 * Represents an event in an activity-on-edge network: a weighted node that also holds an earliest
 * and a latest event time. Both times are written after the base node data and read back in the
 * same order. Edges created through this node's NewEdge are TAOETask objects, which lets
 * TActivityNetwork cast outgoing edges to tasks. The nested meta class registers the type and
 * builds new instances for a graph.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;

namespace SolriRio.Common
{
  [TUnitName("SolriRio.Common.ActivityNetwork")]
  public partial class TAOEEvent : TWeightedNode
  {
    /// <summary>
    /// Returns TAOETask instead of a plain weighted edge, so each edge made through this node
    /// carries start times and a criticality.
    /// </summary>
    protected internal override TGGraphEdge NewEdge(TGGraphNode NodeFrom, TGGraphNode NodeTo)
    {
      return new TAOETask(NodeFrom, NodeTo);
    }

    protected internal override void WriteData(TWriter Writer)
    {
      base.WriteData(Writer);
      // The order here (base data, earliest time, latest time) must match ReadData exactly, or a
      // stream will load the wrong values.
      Writer.WriteInteger(FEarliestEventTime);
      Writer.WriteInteger(FLatestEventTime);
    }
    protected internal override void ReadData(TReader Reader)
    {
      base.ReadData(Reader);
      // Reads in the same order that WriteData writes.
      FEarliestEventTime = Reader.ReadInteger();
      FLatestEventTime = Reader.ReadInteger();
    }
    [System.ComponentModel.Browsable(true)]
    public int EarliestEventTime
    {
      get { return FEarliestEventTime; }
      set { FEarliestEventTime = value; }
    }
    [System.ComponentModel.Browsable(true)]
    public int LatestEventTime
    {
      get { return FLatestEventTime; }
      set { FLatestEventTime = value; }
    }

    /// <summary>
    /// Forces the ActivityNetwork unit's class constructor to run before this type is used.
    /// </summary>
    static TAOEEvent()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.ActivityNetwork).TypeHandle);
    }

    public TAOEEvent(TGCustomGraph Graph)
      : base(Graph)
    {
    }
 
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TAOEEventMeta : TWeightedNode.TWeightedNodeMeta
        {
            public TAOEEventMeta()
            {
                this.FInstanceTypeHandle = typeof(TAOEEvent).TypeHandle;
                this.FClassParent = TWeightedNode.TWeightedNodeMeta.hr;
            }

            static TAOEEventMeta()
            {
                // Stores the single meta instance in hv; TActivityNetwork assigns this object to
                // NodeClass so that the graph creates TAOEEvent nodes.
                TAOEEvent.TAOEEventMeta.hv = new TAOEEvent.TAOEEventMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAOEEvent).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(TGCustomGraph Graph)
            {
                return new TAOEEvent(Graph);
            }
        }
    }

}
