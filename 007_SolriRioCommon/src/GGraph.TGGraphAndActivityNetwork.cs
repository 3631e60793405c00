/*
 * Defines weighted graph nodes and edges, an activity-on-edge network built on them, and a graph
 * class that keeps its nodes in an owned object list. Nodes and edges save their weight after the
 * base data, and each subclass appends its own fields in a fixed order that ReadData must mirror.
 * TActivityNetwork.GetEarliestCompletionTime resets event times, orders the events topologically,
 * and works backwards for latest times. It then sets each task's start window, and
 * GetCriticalActivities and GetCriticalGraph build on it by picking the tasks whose slack is zero.
 * Every class has a nested class-reference type with a singleton Instance and a factory override,
 * and static constructors force the owning unit's initialization first.
 */
namespace SolriRio.Common
{
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;

    using SolriRio.Common;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
#region TWeightedNode
    [TUnitName("SolriRio.Common.GGraph")]
    public partial class TWeightedNode : TGGraphNode
    {
        /// <summary>
        /// Guards Dispose, so a second call returns without freeing the path list or calling
        /// base.Dispose again.
        /// </summary>
        protected bool Disposed_;
        /// <summary>
        /// The node owns this list: Dispose frees whatever list the field holds at that moment,
        /// including one assigned through ShortestPath.
        /// </summary>
        internal TStrings FShortestPath;
        internal int FWeight;
        /// <summary>
        /// Change fires only when the value actually differs, so setting the same weight twice
        /// raises no notification.
        /// </summary>
        internal void SetWeight([TGraphWeight] Int32 Value)
        {
            if (Value != Weight)
            {
                FWeight = Value;
                Change();
            }

        }

        /// <summary>
        /// Every edge this node creates is a TWeightedEdge, so the casts in ClosestNode hold for
        /// edges created here.
        /// </summary>
        protected internal override TGGraphEdge NewEdge(TGGraphNode NodeFrom, TGGraphNode NodeTo)
        {
            TGGraphEdge result = new TWeightedEdge(NodeFrom, NodeTo);
            return result;
        }

        /// <summary>
        /// The weight is written after the base data; ReadData reads in the same order, and
        /// subclasses append their own fields after it.
        /// </summary>
        protected internal override void WriteData(TWriter Writer)
        {
            base.WriteData(Writer);
            Writer.WriteInteger(Weight);
        }

        protected internal override void ReadData(TReader Reader)
        {
            base.ReadData(Reader);
            // Goes through the Weight setter, so loading a weight that differs from the current
            // one calls Change.
            Weight = Reader.ReadInteger();
        }

        /// <summary>
        /// The weight is copied straight into the field, bypassing SetWeight, so no Change fires
        /// for it; base.Assign then runs for every source.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TWeightedNode)
            {
                FWeight = (Source as TWeightedNode).Weight;
            }

            base.Assign(Source);
        }

        public override void Dispose()
        {
            if (!Disposed_)
            {
                // FShortestPath is null when no list was ever assigned, so the null-conditional
                // call skips it.
                FShortestPath?.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Scans the incident edges for the lightest one whose far end has the requested Visited
        /// flag and is not this node, testing ToNode first and FromNode only when ToNode fails.
        /// Ties keep the earlier edge because the test is strict, an edge of weight Int32.MaxValue
        /// is never picked, and null comes back when no edge qualifies. Example: with Visited false
        /// and unvisited neighbours over edges of weight 5 and 3, the neighbour across the weight-3
        /// edge is returned.
        /// </summary>
        public virtual TGGraphNode ClosestNode(Boolean Visited)
        {
            Int32 Ctr;
            Int32 MinWeight;
            Int32 kvar;

            TGGraphNode result = null;
            MinWeight = Int32.MaxValue;
            for (Ctr = 0, kvar = EdgeCount - 1; Ctr <= kvar; Ctr++)
            {
                // The hard cast throws InvalidCastException if an incident edge is not a
                // TWeightedEdge.
                if (((TWeightedEdge)this[Ctr]).Weight < MinWeight)
                {
                    // Equals(this) rules out the node itself, so the near end of an edge or a
                    // self-loop is never returned.
                    if (this[Ctr].ToNode.Visited == Visited && !this[Ctr].ToNode.Equals(this))
                    {
                        result = this[Ctr].ToNode;
                        MinWeight = (this[Ctr] as TWeightedEdge).Weight;
                    }
                    else if (this[Ctr].FromNode.Visited == Visited && !this[Ctr].FromNode.Equals(this))
                    {
                        result = this[Ctr].FromNode;
                        MinWeight = (this[Ctr] as TWeightedEdge).Weight;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Runs the GGraph unit's class constructor before this type is used, so whatever it sets
        /// up already exists.
        /// </summary>
        static TWeightedNode()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.GGraph).TypeHandle);
        }

        public TWeightedNode(TGCustomGraph Graph)
            : base(Graph)
        {
        }
#region TWeightedNodeClass
        /// <summary>
        /// Class reference for TWeightedNode: it records the instance type and the parent class
        /// reference, and builds nodes through its factory override.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class TWeightedNodeClass : TGGraphNode.TGGraphNodeClass
        {
            public static TWeightedNodeClass Instance;
            public TWeightedNodeClass()
            {
                FInstanceTypeHandle = typeof(TWeightedNode).TypeHandle;
                FClassParent = TGGraphNode.TGGraphNodeClass.Instance;
            }

            /// <summary>
            /// Instance is assigned before TWeightedNode's static constructor is forced to run.
            /// </summary>
            static TWeightedNodeClass()
            {
                Instance = new TWeightedNode.TWeightedNodeClass();
                RuntimeHelpers.RunClassConstructor(typeof(TWeightedNode).TypeHandle);
            }
            /// <summary>
            /// Factory override that returns a new TWeightedNode bound to Graph.
            /// </summary>
            public override object __n44d8890f883820620ec58307(TGCustomGraph Graph)
            {
                object result = new TWeightedNode(Graph);
                return result;
            }
        }
#endregion
#region BrowsableProperties [PropertyPromotion]
        /// <summary>
        /// Plain field access: assigning a new list does not free the previous one, while Dispose
        /// frees the current one.
        /// </summary>
        [Browsable(true)]
        public TStrings ShortestPath
        {
            get
            {
                TStrings result = FShortestPath;
                return result;
            }
            set
            {
                FShortestPath = value;
            }
        }
        /// <summary>
        /// The setter routes through SetWeight so that real changes notify; ReadData uses it too.
        /// </summary>
        [Browsable(true), TGraphWeight]
        public Int32 Weight
        {
            [return: TGraphWeight]
            get
            {
                Int32 result = FWeight;
                return result;
            }
            [param: TGraphWeight]
            set
            {
                SetWeight(value);
            }
        }
#endregion
#endregion
    }
#region TWeightedEdge
    [TUnitName("SolriRio.Common.GGraph")]
    public partial class TWeightedEdge : TGGraphEdge
    {
        /// <summary>
        /// Edge weight, read by ClosestNode as the edge's cost and by TActivityNetwork as a task's
        /// duration.
        /// </summary>
        internal int FWeight;
        /// <summary>
        /// Same rule as the node: Change fires only for a different value.
        /// </summary>
        internal void SetWeight([TGraphWeight] Int32 Value)
        {
            if (Value != Weight)
            {
                FWeight = Value;
                Change();
            }

        }

        /// <summary>
        /// Reads the weight after the base data, matching WriteData; because the setter is used, a
        /// differing weight fires Change.
        /// </summary>
        protected internal override void ReadData(TReader Reader)
        {
            base.ReadData(Reader);
            Weight = Reader.ReadInteger();
        }

        protected internal override void WriteData(TWriter Writer)
        {
            base.WriteData(Writer);
            Writer.WriteInteger(Weight);
        }

        /// <summary>
        /// A TWeightedEdge source contributes only its weight, written straight to the field
        /// without Change; base.Assign runs only for sources of other types.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TWeightedEdge)
            {
                FWeight = ((Source as TWeightedEdge).Weight);
            }
            else
            {
                base.Assign(Source);
            }
        }

        /// <summary>
        /// Forces the GGraph unit's class constructor before this type is used.
        /// </summary>
        static TWeightedEdge()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.GGraph).TypeHandle);
        }

        public TWeightedEdge(TGGraphNode NodeFrom, TGGraphNode NodeTo)
            : base(NodeFrom, NodeTo)
        {
        }

#region TWeightedEdgeClass
        /// <summary>
        /// Class reference for TWeightedEdge, with a singleton Instance and a factory that builds
        /// an edge between two nodes.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class TWeightedEdgeClass : TGGraphEdge.TGGraphEdgeClass
        {
            public static TWeightedEdgeClass Instance;
            public TWeightedEdgeClass()
            {
                FInstanceTypeHandle = typeof(TWeightedEdge).TypeHandle;
                FClassParent = TGGraphEdge.TGGraphEdgeClass.Instance;
            }

            static TWeightedEdgeClass()
            {
                Instance = new TWeightedEdge.TWeightedEdgeClass();
                RuntimeHelpers.RunClassConstructor(typeof(TWeightedEdge).TypeHandle);
            }
            /// <summary>
            /// Factory override that returns a new TWeightedEdge from NodeFrom to NodeTo.
            /// </summary>
            public override object __n44d8890f883820620ec58307(TGGraphNode NodeFrom, TGGraphNode NodeTo)
            {
                object result = new TWeightedEdge(NodeFrom, NodeTo);
                return result;
            }
        }
#endregion
#region BrowsableProperties [PropertyPromotion]
        [TGraphWeight]
        [Browsable(true)]
        public Int32 Weight
        {
            [return: TGraphWeight]
            get
            {
                Int32 result = FWeight;
                return result;
            }
            [param: TGraphWeight]
            set
            {
                SetWeight(value);
            }
        }
#endregion
#endregion
    }
#region TAOEEvent
    [TUnitName("SolriRio.Common.ActivityNetwork")]
    public partial class TAOEEvent : TWeightedNode
    {
        /// <summary>
        /// Earliest time the event can occur; GetEarliestCompletionTime resets it to 0 and
        /// ModifySuccessor raises it.
        /// </summary>
        internal int FEarliestEventTime;
        /// <summary>
        /// Latest time the event can occur without moving the finish; the backward pass in
        /// GetEarliestCompletionTime sets it.
        /// </summary>
        internal int FLatestEventTime;
        /// <summary>
        /// Edges created from an event are TAOETask, so the activity network's casts to TAOETask
        /// hold for them.
        /// </summary>
        protected internal override TGGraphEdge NewEdge(TGGraphNode NodeFrom, TGGraphNode NodeTo)
        {
            TGGraphEdge result = new TAOETask(NodeFrom, NodeTo);
            return result;
        }

        /// <summary>
        /// Writes the base data (including weight), then earliest and then latest event time;
        /// ReadData reads them back in this order, so the two methods must change together.
        /// </summary>
        protected internal override void WriteData(TWriter Writer)
        {
            base.WriteData(Writer);
            Writer.WriteInteger(FEarliestEventTime);
            Writer.WriteInteger(FLatestEventTime);
        }

        protected internal override void ReadData(TReader Reader)
        {
            base.ReadData(Reader);
            FEarliestEventTime = Reader.ReadInteger();
            FLatestEventTime = Reader.ReadInteger();
        }

        /// <summary>
        /// Forces the ActivityNetwork unit's class constructor before this type is used.
        /// </summary>
        static TAOEEvent()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.ActivityNetwork).TypeHandle);
        }

        public TAOEEvent(TGCustomGraph Graph)
            : base(Graph)
        {
        }

#region TAOEEventClass
        /// <summary>
        /// Class reference for TAOEEvent; its parent is the TWeightedNode class reference.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class TAOEEventClass : TWeightedNode.TWeightedNodeClass
        {
            public static TAOEEventClass Instance;
            public TAOEEventClass()
            {
                FInstanceTypeHandle = typeof(TAOEEvent).TypeHandle;
                FClassParent = TWeightedNode.TWeightedNodeClass.Instance;
            }

            static TAOEEventClass()
            {
                Instance = new TAOEEvent.TAOEEventClass();
                RuntimeHelpers.RunClassConstructor(typeof(TAOEEvent).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307(TGCustomGraph Graph)
            {
                object result = new TAOEEvent(Graph);
                return result;
            }
        }
#endregion
#region BrowsableProperties [PropertyPromotion]
        /// <summary>
        /// Plain setters: unlike Weight, changing an event time fires no Change.
        /// </summary>
        [Browsable(true)]
        public Int32 EarliestEventTime
        {
            get
            {
                Int32 result = FEarliestEventTime;
                return result;
            }
            set
            {
                FEarliestEventTime = value;
            }
        }
        [Browsable(true)]
        public Int32 LatestEventTime
        {
            get
            {
                Int32 result = FLatestEventTime;
                return result;
            }
            set
            {
                FLatestEventTime = value;
            }
        }
#endregion
#endregion
    }

    [TUnitName("SolriRio.Common.ActivityNetwork")]
    public partial class TAOETask : TWeightedEdge
    {
        /// <summary>
        /// Earliest start is the source event's earliest time; latest start is the target event's
        /// latest time minus the task weight. GetEarliestCompletionTime fills both.
        /// </summary>
        internal int FEarliestStartTime;
        internal int FLatestStartTime;
        /// <summary>
        /// Cached display name; null or empty means GetName derives one from the endpoint captions.
        /// </summary>
        internal string FName;
        /// <summary>
        /// Slack of the task: latest start minus earliest start. Zero marks a critical task, the
        /// ones GetCriticalActivities and GetCriticalGraph select. Example: earliest 4 and latest 6
        /// give 2. The checked block throws OverflowException if the difference leaves the Int32
        /// range.
        /// </summary>
        internal Int32 GetCriticality()
        {
            Int32 result = checked(LatestStartTime - EarliestStartTime);
            return result;
        }

        /// <summary>
        /// Builds the name once from the captions and stores it; for example, events captioned A
        /// and B give "A --&gt; B". Later caption changes do not alter a name that was already
        /// derived.
        /// </summary>
        internal String GetName()
        {
            if (FName == null || FName.Length == 0)
            {
                FName = FromNode.Caption + " --> " + ToNode.Caption;
            }
            String result = FName;
            return result;
        }

        /// <summary>
        /// Writes FName as stored rather than through GetName, so a name derived by an earlier Name
        /// read is saved while a name never derived is not.
        /// </summary>
        protected internal override void WriteData(TWriter Writer)
        {
            base.WriteData(Writer);
            Writer.WriteString(FName);
            Writer.WriteInteger(FEarliestStartTime);
            Writer.WriteInteger(FLatestStartTime);
        }

        /// <summary>
        /// Reads the fields in WriteData's order: name, earliest start, latest start.
        /// </summary>
        protected internal override void ReadData(TReader Reader)
        {
            base.ReadData(Reader);
            FName = Reader.ReadString();
            FEarliestStartTime = Reader.ReadInteger();
            FLatestStartTime = Reader.ReadInteger();
        }

        /// <summary>
        /// Forces the ActivityNetwork unit's class constructor before this type is used.
        /// </summary>
        static TAOETask()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.ActivityNetwork).TypeHandle);
        }

        public TAOETask(TGGraphNode NodeFrom, TGGraphNode NodeTo)
            : base(NodeFrom, NodeTo)
        {
        }

#region TAOETaskClass
        /// <summary>
        /// Class reference for TAOETask; its parent is the TWeightedEdge class reference.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class TAOETaskClass : TWeightedEdge.TWeightedEdgeClass
        {
            public static TAOETaskClass Instance;
            public TAOETaskClass()
            {
                FInstanceTypeHandle = typeof(TAOETask).TypeHandle;
                FClassParent = TWeightedEdge.TWeightedEdgeClass.Instance;
            }

            static TAOETaskClass()
            {
                Instance = new TAOETask.TAOETaskClass();
                RuntimeHelpers.RunClassConstructor(typeof(TAOETask).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307(TGGraphNode NodeFrom, TGGraphNode NodeTo)
            {
                object result = new TAOETask(NodeFrom, NodeTo);
                return result;
            }
        }
#endregion
#region BrowsableProperties [PropertyPromotion]
        /// <summary>
        /// Hidden from property browsing and recomputed on every read.
        /// </summary>
        [Browsable(false)]
        public Int32 Criticality
        {
            get
            {
                Int32 result = GetCriticality();
                return result;
            }
        }
        [Browsable(true)]
        public Int32 EarliestStartTime
        {
            get
            {
                Int32 result = FEarliestStartTime;
                return result;
            }
            set
            {
                FEarliestStartTime = value;
            }
        }
        [Browsable(true)]
        public Int32 LatestStartTime
        {
            get
            {
                Int32 result = FLatestStartTime;
                return result;
            }
            set
            {
                FLatestStartTime = value;
            }
        }
        /// <summary>
        /// Setting an empty string makes GetName derive the caption-based name again on the next
        /// read.
        /// </summary>
        [Browsable(true)]
        public String Name
        {
            get
            {
                String result = GetName();
                return result;
            }
            set
            {
                FName = value;
            }
        }
#endregion
    }

    [TUnitName("SolriRio.Common.ActivityNetwork")]
    public partial class TActivityNetwork : TGGraph
    {
        /// <summary>
        /// The hard cast throws InvalidCastException if the node at Index is not a TAOEEvent.
        /// </summary>
        internal TAOEEvent GetNode(Int32 Index)
        {
            TAOEEvent result = (TAOEEvent)Nodes[Index];
            return result;
        }

        /// <summary>
        /// After the base step, this raises N2's earliest event time to N1's earliest time plus the
        /// task weight whenever that sum is larger, which is the forward-pass rule of critical-path
        /// timing. Example: N1 earliest 3, weight 4 and N2 earliest 5 give N2 earliest 7; with N2
        /// at 9 it stays 9. Other node or edge types are left untouched.
        /// </summary>
        protected internal override void ModifySuccessor(TGGraphNode N1, TGGraphNode N2, TGGraphEdge AnEdge)
        {
            base.ModifySuccessor(N1, N2, AnEdge);
            if (N1 is TAOEEvent && N2 is TAOEEvent && AnEdge is TAOETask)
            {
                // The checked addition throws OverflowException if the sum exceeds the Int32
                // range.
                if ((N2 as TAOEEvent).EarliestEventTime <
                checked((N1 as TAOEEvent).EarliestEventTime + (AnEdge as TAOETask).Weight))
                {
                    (N2 as TAOEEvent).EarliestEventTime =
                    checked((N1 as TAOEEvent).EarliestEventTime +
                    (AnEdge as TAOETask).Weight);
                }
            }
        }

        public TActivityNetwork(Component AOwner)
            : base(AOwner)
        {
            // Sets the node class to TAOEEvent's class reference, whose NewEdge creates TAOETask
            // edges.
            NodeClass = TAOEEvent.TAOEEventClass.Instance;
        }

        /// <summary>
        /// Fills CGraph, or a new network with this graph's owner when CGraph is null, with a
        /// directed copy of the critical tasks. It recomputes all times, clears the target, and
        /// adds the start and finish events. It then adds one edge for each zero-slack task,
        /// matching and creating endpoint nodes by caption, and returns the target.
        /// </summary>
        public TActivityNetwork GetCriticalGraph(TAOEEvent StartEvent, TAOEEvent FinishEvent, TActivityNetwork CGraph)
        {
            TActivityNetwork Graph;
            TAOEEvent Node;
            TAOETask Task;
            Int32 Ctr, kvar;
            Int32 PathTime = 0;
            Graph = CGraph;
            if (Graph == null)
            {
                Graph = new TActivityNetwork(TComponentHelper.get_Owner(this));
            }
            // EndUpdate sits in finally, so the target's update bracket is closed even when the
            // time computation throws, as it does for a cyclic graph.
            Graph.BeginUpdate();
            try
            {
                // Only the side effects are wanted: the event and task times are updated, and the
                // returned list is freed at once.
                GetEarliestCompletionTime(StartEvent, FinishEvent, null, ref PathTime).Free();
                Graph.Clear();
                Graph.Directed = true;
                // Start and finish are copied in first, so they appear in the result even when no
                // critical task touches them.
                Graph.CreateNode(StartEvent.Caption).Assign(StartEvent);
                Graph.CreateNode(FinishEvent.Caption).Assign(FinishEvent);
                IIterator iColl = GetNodes();
                while (iColl.HasMoreElements())
                {
                    Node = (TAOEEvent)(iColl.NextElement());
                    for (Ctr = 0, kvar = Node.EdgeCount - 1; Ctr <= kvar; Ctr++)
                    {
                        Task = Node[Ctr] as TAOETask;
                        // Zero slack means that delaying this task delays the finish.
                        if (Task.Criticality == 0)
                        {
                            // Nodes are matched by caption, so events that share a caption
                            // collapse into one node of the result.
                            var From = Graph.FindNode(Task.FromNode.Caption);
                            if (From == null)
                            {
                                Graph.CreateNode(Task.FromNode.Caption).Assign(Task.FromNode);
                                From = Graph.FindNode(Task.FromNode.Caption);
                            }
                            var To = Graph.FindNode(Task.ToNode.Caption);
                            if (To == null)
                            {
                                Graph.CreateNode(Task.ToNode.Caption).Assign(Task.ToNode);
                                To = Graph.FindNode(Task.ToNode.Caption);
                            }
                            // The new edge between the matched nodes takes its data from the
                            // source task through Assign.
                            From.AddEdge(To).Assign(Node[Ctr]);
                        }
                    }
                }
            }
            finally
            {
                Graph.EndUpdate();
            }
            return Graph;
        }

        /// <summary>
        /// Recomputes the times through GetEarliestCompletionTime, which also sets PathTime. It
        /// then clears that same list and refills it with every zero-slack task in the whole
        /// network, not only those inside the start-to-finish range. Each entry is the task's Name
        /// with the task object attached.
        /// </summary>
        public TStrings GetCriticalActivities(TAOEEvent StartEvent, TAOEEvent FinishEvent, TStrings Path, ref Int32 PathTime)
        {
            TStrings result = GetEarliestCompletionTime(StartEvent, FinishEvent, Path, ref PathTime);
            // Only PathTime survives from the earlier call; the ordered event list is discarded
            // here.
            result.Clear();
            IIterator iColl = GetNodes();
            TAOEEvent src;
            TAOETask des;
            Int32 Ctr, kvar;
            while (iColl.HasMoreElements())
            {
                src = (TAOEEvent)(iColl.NextElement());
                for (Ctr = 0, kvar = src.EdgeCount - 1; Ctr <= kvar; Ctr++)
                {
                    des = src[Ctr] as TAOETask;
                    if (des.Criticality == 0)
                    {
                        // AddObject stores the task itself, so callers can reach its times through
                        // the list's objects.
                        result.AddObject(des.Name, src[Ctr]);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Runs critical-path timing: it resets every earliest event time to 0 and orders the
        /// events topologically into Path. A backward pass then sets the latest event times, and a
        /// final pass sets each task's earliest and latest start. Afterwards the order list is cut
        /// to run from StartEvent to FinishEvent, when they are given, and PathTime becomes the
        /// earliest-time difference between its last and first events. Node updates are bracketed
        /// by BeginUpdateNodes and EndUpdateNodes, with the end call in finally.
        /// </summary>
        public TStrings GetEarliestCompletionTime(TAOEEvent StartEvent, TAOEEvent FinishEvent, TStrings Path, ref Int32 PathTime)
        {
            BeginUpdateNodes();
            TAOETask Task;
            TAOEEvent Node;
            Int32 Ctr, ParentIndex;
            m result;
            result = default(m);
            Int32 kvar;
            try
            {
                IIterator iColl = GetNodes();
                while (iColl.HasMoreElements())
                {
                    var nd = (TAOEEvent)(iColl.NextElement());
                    // Reset to 0 so the max rule in ModifySuccessor builds earliest times from
                    // zero rather than from an earlier run.
                    nd.EarliestEventTime = 0;
                }
                // Each entry of the returned list carries its event as the entry's object; Acyclic
                // is checked right after ordering.
                result.Result = TopologicalOrder(Path);
                if (!Acyclic)
                {
                    // A cycle has no valid schedule, so the call fails before any latest time is
                    // computed; the finally block still ends the node update.
                    throw new EGraphException(Borland.Delphi.Units.System.LoadResString(typeof(Units.GGraph), "SolriRio.Common.GGraph:SNotAcyclicGraph"));
                }
                // Walks the order backwards so that every target event's latest time is set before
                // its source event reads it.
                for (ParentIndex = result.Result.Count - 1; ParentIndex >= 0; ParentIndex--)
                {
                    Int32 Time;
                    Node = result.Result.get_Objects(ParentIndex) as TAOEEvent;
                    // The last event in the order starts from its own earliest time, which fixes
                    // the finish. Every other event starts at Int32.MaxValue and keeps that value
                    // if it has no edges.
                    if (ParentIndex == result.Result.Count - 1)
                    {
                        Time = Node.EarliestEventTime;
                    }
                    else
                    {
                        Time = Int32.MaxValue;
                    }
                    // The latest time is the minimum, over the edges, of the target's latest time
                    // minus the edge weight. Example: edges to X (latest 10, weight 3) and Y
                    // (latest 8, weight 2) give min(7, 6) = 6.
                    for (Ctr = 0, kvar = Node.EdgeCount - 1; Ctr <= kvar; Ctr++)
                    {
                        if (checked((Node[Ctr].ToNode as TAOEEvent).LatestEventTime - (Node[Ctr] as TWeightedEdge).Weight) < Time)
                        {
                            Time = checked((Node[Ctr].ToNode as TAOEEvent).LatestEventTime - (Node[Ctr] as TWeightedEdge).Weight);
                        }
                    }

                    Node.LatestEventTime = Time;
                }
                iColl = GetNodes();
                
                // Second pass over all nodes: each task's earliest start is its source event's
                // earliest time, and its latest start is its target's latest time minus its
                // weight, so Criticality yields the task's slack.
                while (iColl.HasMoreElements())
                {
                    TAOEEvent nd = iColl.NextElement() as TAOEEvent;
                    for (Ctr = 0, kvar = nd.EdgeCount - 1; Ctr <= kvar; Ctr++)
                    {
                        // Hard cast: every edge must be a TAOETask here.
                        Task = ((TAOETask)(nd[Ctr]));
                        Task.EarliestStartTime = nd.EarliestEventTime;
                        Task.LatestStartTime = checked((nd[Ctr].ToNode as TAOEEvent).LatestEventTime - Task.Weight);
                    }
                }
            }
            finally
            {
                EndUpdateNodes();
            }
            // Drops leading events until StartEvent is first; if StartEvent is not in the list,
            // the list ends up empty.
            if (StartEvent != null)
            {
                while (result.Result.Count > 0 && !result.Result.get_Objects(0).Equals(StartEvent))
                {
                    result.Result.Delete(0);
                }
            }
            if (FinishEvent != null)
            {
                // Every node that comes after FinishEvent in the topological order is dropped, so
                // the list ends at FinishEvent.
                ParentIndex = result.Result.IndexOfObject(FinishEvent);
                // If FinishEvent is absent, IndexOfObject gives -1, so this loop deletes every
                // entry.
                while (result.Result.Count > ParentIndex + 1)
                {
                    result.Result.Delete(ParentIndex + 1);
                }
            }

            // PathTime is the last event's earliest time minus the first event's. Example: first
            // earliest 0 and last earliest 12 give 12; an empty list gives Int32.MaxValue.
            if (result.Result.Count > 0)
            {
                PathTime = checked((result.Result.get_Objects(result.Result.Count - 1) as TAOEEvent).EarliestEventTime - (result.Result.get_Objects(0) as TAOEEvent).EarliestEventTime);
            }
            else
            {
                PathTime = Int32.MaxValue;
            }
            return result.Result;
        }

        /// <summary>
        /// Holds the list that GetEarliestCompletionTime builds and returns.
        /// </summary>
        private struct m { public TStrings Result; }

        static TActivityNetwork()
        {
            // Forces the ActivityNetwork unit's class constructor before this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(Units.ActivityNetwork).TypeHandle);
        }
#region TActivityNetworkClass
        /// <summary>
        /// Class reference for TActivityNetwork; its factory builds a network for a given owner.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class TActivityNetworkClass : TGGraph.TGGraphClass
        {
            public static TActivityNetworkClass Instance;
            public TActivityNetworkClass()
            {
                FInstanceTypeHandle = typeof(TActivityNetwork).TypeHandle;
                FClassParent = TGGraph.TGGraphClass.Instance;
            }

            static TActivityNetworkClass()
            {
                Instance = new TActivityNetwork.TActivityNetworkClass();
                RuntimeHelpers.RunClassConstructor(typeof(TActivityNetwork).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                object result = new TActivityNetwork(AOwner);
                return result;
            }
        }
#endregion
#region BrowsableProperties [PropertyPromotion]
        /// <summary>
        /// Hides the base indexer with a TAOEEvent-typed one, under the same cast rule as GetNode.
        /// </summary>
        [IndexerName("Node")]
        [Browsable(false)]
        public new TAOEEvent this[Int32 Index]
        {
            get
            {
                TAOEEvent result = GetNode(Index);
                return result;
            }
        }
#endregion
    }

#region TGGraph
    [TUnitName("SolriRio.Common.GGraph")]
    public partial class TGGraph : TGCustomGraph, IDisposable
    {
        /// <summary>
        /// Get an enumerator for the nodes
        ///
        /// </summary>
        /// <returns>TGraphNodesEnumerator</returns>
        public TGGraphNodesEnumerator GetEnumerator() {
            return new TGGraphNodesEnumerator(FNodes);
        }
        /// <summary>
        /// Guards Dispose, so repeat calls do nothing.
        /// </summary>
        protected bool Disposed_;
        /// <summary>
        /// The graph owns this list: Clear empties it and Dispose frees it.
        /// </summary>
        internal TObjectList FNodes;
        protected internal TObjectList Nodes
        {
            get
            {
                TObjectList result = FNodes;
                return result;
            }
        }

        /// <summary>
        /// Uses as, so an entry that is not a TGGraphNode yields null instead of an exception.
        /// </summary>
        internal TGGraphNode GetNode(Int32 Index)
        {
            TGGraphNode result = Nodes[Index] as TGGraphNode;
            return result;
        }

        protected internal override Int32 GetNodeCount()
        {
            Int32 result = Nodes.Count;
            return result;
        }

        /// <summary>
        /// While the UpdatingNode flag is set, a nested AddNode does nothing. The flag is cleared
        /// in finally before base.AddNode runs, so the base step runs with no add marked in
        /// progress.
        /// </summary>
        public override void AddNode(TGGraphNode ANode)
        {
            if (!UpdatingNode)
            {
                FUpdatingNode = true;
                try
                {
                    this.Nodes.Add(ANode);
                    ANode.Graph = this;
                    Change();
                }
                finally
                {
                    FUpdatingNode = false;
                }
                base.AddNode(ANode);
            }
        }

        /// <summary>
        /// Removes nodes from the front, calling FastClear on each before deleting it, then resets
        /// FNodeID to 0. While the flag is set, AddNode calls are ignored; the flag and the update
        /// bracket are undone in finally.
        /// </summary>
        public override void Clear()
        {
            BeginUpdate();
            FUpdatingNode = true;
            try
            {
                while (Nodes.Count > 0)
                {
                    (Nodes[0] as TGGraphNode).FastClear();
                    Nodes.Delete(0);
                }
                FNodeID = 0;
            }
            finally
            {
                FUpdatingNode = false;
                EndUpdate();
            }
        }

        public TGGraph(Component AOwner)
            : base(AOwner)
        {
            // The node list exists from construction on; Dispose frees it.
            FNodes = new TObjectList();
        }

        /// <summary>
        /// Clear runs before the list is freed, so each node gets its FastClear first.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Clear();
                FNodes.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Linear search with an ordinal, case-sensitive comparison; it returns the first match, or
        /// null when no caption matches.
        /// </summary>
        public override TGGraphNode FindNode([In] String Caption)
        {
            TGGraphNode result = null;
            Int32 Ctr, kvar;
            for (Ctr = 0, kvar = Nodes.Count - 1; Ctr <= kvar; Ctr++)
            {
                if (String.CompareOrdinal((this[Ctr]).Caption, Caption) == 0)
                {
                    result = this[Ctr];
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a new iterator over the live node list on each call.
        /// </summary>
        public override IIterator GetNodes()
        {
            IIterator result = new TListIterator(Nodes);
            return result;
        }

        /// <summary>
        /// Runs the base removal first, then drops the node from the list. Remove returns -1 when
        /// the node is not listed, which gives false with no Change.
        /// </summary>
        public override Boolean RemoveNode([In] TGGraphNode Node)
        {
            base.RemoveNode(Node);
            Boolean result = Nodes.Remove(Node) > -1;
            if (result)
            {
                Change();
            }
            return result;
        }

        /// <summary>
        /// Takes the node out of the list without freeing it and detaches it from the graph. A
        /// non-null node is detached and Change fires even if it was not in the list.
        /// </summary>
        public override TGGraphNode Extract([In] TGGraphNode Node)
        {
            TGGraphNode result = Node;
            FNodes.Extract(result);
            if (result != null)
            {
                result.Graph = null;
                Change();
            }
            return result;
        }

        /// <summary>
        /// Looks the node up by caption first; when no node has that caption it returns null and
        /// changes nothing.
        /// </summary>
        public TGGraphNode Extract([In] String Caption)
        {
            TGGraphNode result = FindNode(Caption);
            if (result != null)
            {
                Extract(result);
            }
            return result;
        }

        static TGGraph()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.GGraph).TypeHandle);
        }
#region TGGraphClass
        [CLSCompliant(false), ComVisible(false)]
        public class TGGraphClass : TGCustomGraph.MetaTGCustomGraph
        {
            public static TGGraphClass Instance;
            public TGGraphClass()
            {
                FInstanceTypeHandle = typeof(TGGraph).TypeHandle;
                FClassParent = TGCustomGraph.MetaTGCustomGraph.Instance;
            }

            static TGGraphClass()
            {
                Instance = new TGGraph.TGGraphClass();
                RuntimeHelpers.RunClassConstructor(typeof(TGGraph).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                object result = new TGGraph(AOwner);
                return result;
            }
        }
#endregion
#region BrowsableProperties [PropertyPromotion]
        /// <summary>
        /// Read-only pass-through of the base flag, which GetEarliestCompletionTime checks after
        /// ordering.
        /// </summary>
        [Browsable(false)]
        public bool Acyclic
        {
            get
            {
                bool result = base.Acyclic;
                return result;
            }
        }
        [IndexerName("Node")]
        [Browsable(false)]
        public TGGraphNode this[Int32 Index]
        {
            get
            {
                TGGraphNode result = GetNode(Index);
                return result;
            }
        }
        [Browsable(true)]
        public Boolean Directed
        {
            get
            {
                Boolean result = base.Directed;
                return result;
            }
            set
            {
                base.Directed = value;
            }
        }
        [Browsable(true)]
        public Int32 NodeCount
        {
            get
            {
                Int32 result = base.NodeCount;
                return result;
            }
        }

        #region OnAddNode
        /// <summary>
        /// Synchronized takes a lock on this graph instance, so these accessors and the event add
        /// and remove below run one at a time per graph.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNodeNotifyEvent get_OnAddNode()
        {
            TNodeNotifyEvent result = base.get_OnAddNode();
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAddNode(TNodeNotifyEvent Value)
        {
            base.set_OnAddNode(Value);
        }
        public new event TNodeNotifyEvent OnAddNode
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnAddNode += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnAddNode -= value; }
        }
        #endregion
        #region OnRemoveNode
        /// <summary>
        /// Same per-instance lock as the OnAddNode accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNodeNotifyEvent get_OnRemoveNode()
        {
            TNodeNotifyEvent result = base.get_OnRemoveNode();
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnRemoveNode(TNodeNotifyEvent Value)
        {
            base.set_OnRemoveNode(Value);
        }
        public new event TNodeNotifyEvent OnRemoveNode
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnRemoveNode += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnRemoveNode -= value; }
        }
        #endregion
        #region OnChange Event
        /// <summary>
        /// Same per-instance lock as the OnAddNode accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChange()
        {
            TNotifyEvent result = base.get_OnChange();
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChange(TNotifyEvent Value)
        {
            base.set_OnChange(Value);
        }
        public new event TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnChange += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnChange -= value; }
        }
        #endregion
        #region OnNodeCaptionChange
        /// <summary>
        /// Same per-instance lock as the OnAddNode accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNodeCaptionEvent get_OnNodeCaptionChange()
        {
            TNodeCaptionEvent result = base.get_OnNodeCaptionChange();
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnNodeCaptionChange(TNodeCaptionEvent Value)
        {
            base.set_OnNodeCaptionChange(Value);
        }
        public new event TNodeCaptionEvent OnNodeCaptionChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnNodeCaptionChange += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnNodeCaptionChange -= value; }
        }
        #endregion
        #region OnNodeChange
        /// <summary>
        /// Same per-instance lock as the OnAddNode accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNodeNotifyEvent get_OnNodeChange()
        {
            TNodeNotifyEvent result = base.get_OnNodeChange();
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnNodeChange(TNodeNotifyEvent Value)
        {
            base.set_OnNodeChange(Value);
        }
        public new event TNodeNotifyEvent OnNodeChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnNodeChange += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnNodeChange -= value; }
        }
        #endregion
#endregion
    }
#endregion
}
