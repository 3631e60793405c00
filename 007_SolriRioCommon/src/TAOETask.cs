/*
 * Represents a task, or activity, on an edge between two events. It extends a weighted edge with
 * an earliest and a latest start time and a cached display name. Criticality is the gap between
 * those two start times. TActivityNetwork.GetEarliestCompletionTime fills in both start times;
 * tasks with zero criticality are then collected as critical.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;

namespace SolriRio.Common
{
  [TUnitName("SolriRio.Common.ActivityNetwork")]
  public partial class TAOETask : TWeightedEdge
  {
    /// <summary>
    /// Slack of the task: latest start minus earliest start. For example, an earliest start of 3
    /// and a latest start of 5 give 2. A result of 0 marks the task as critical. The value is only
    /// meaningful after GetEarliestCompletionTime has set both times.
    /// </summary>
    internal int GetCriticality()
    {
      return LatestStartTime - EarliestStartTime;
    }
    /// <summary>
    /// Builds the name lazily from the endpoint captions, for example "A --&gt; B", and caches it
    /// in FName. Later caption changes are therefore not reflected. Setting Name to null or empty
    /// makes the next read rebuild it.
    /// </summary>
    internal string GetName()
    {
      if (string.IsNullOrEmpty(FName))
        FName = FromNode.Caption + " --> " + ToNode.Caption;
      return FName;
    }
    protected internal override void WriteData(TWriter Writer)
    {
      base.WriteData(Writer);

      // The name is written first, then the earliest start and the latest start; ReadData must
      // consume them in this order.
      Writer.WriteString(FName);
      Writer.WriteInteger(FEarliestStartTime);
      Writer.WriteInteger(FLatestStartTime);
    }
    protected internal override void ReadData(TReader Reader)
    {
      base.ReadData(Reader);
      FName = Reader.ReadString();
      FEarliestStartTime = Reader.ReadInteger();
      FLatestStartTime = Reader.ReadInteger();
    }
    [System.ComponentModel.Browsable(false)]
    public int Criticality
    {
      get { return GetCriticality(); }
    }
    [System.ComponentModel.Browsable(true)]
    public int EarliestStartTime
    {
      get { return FEarliestStartTime; }
      set { FEarliestStartTime = value; }
    }
    [System.ComponentModel.Browsable(true)]
    public int LatestStartTime
    {
      get { return FLatestStartTime; }
      set { FLatestStartTime = value; }
    }
    [System.ComponentModel.Browsable(true)]
    public string Name
    {
      get { return GetName(); }
      set { FName = value; }
    }

    static TAOETask()
    {
      // Forces the ActivityNetwork unit's class constructor to run first.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.ActivityNetwork).TypeHandle);
    }

    public TAOETask(TGGraphNode NodeFrom, TGGraphNode NodeTo)
      : base(NodeFrom, NodeTo)
    {
    }
 
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TAOETaskMeta : TWeightedEdge.TWeightedEdgeMeta
        {
            public TAOETaskMeta()
            {
                this.FInstanceTypeHandle = typeof(TAOETask).TypeHandle;
                this.FClassParent = TWeightedEdge.TWeightedEdgeMeta.hs;
            }

            static TAOETaskMeta()
            {
                // Stores the single meta instance for this edge type in hw.
                TAOETask.TAOETaskMeta.hw = new TAOETask.TAOETaskMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAOETask).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(TGGraphNode NodeFrom, TGGraphNode NodeTo)
            {
                return new TAOETask(NodeFrom, NodeTo);
            }
        }
    }
}
