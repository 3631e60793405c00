/*
 * Implements a concrete graph that keeps its nodes in an owned TObjectList. The FUpdatingNode flag
 * stops AddNode and Clear from re-entering node-list changes while they run. Nodes can be found by
 * caption, removed (which detaches their edges through the base class) or extracted without being
 * destroyed. Dispose clears the nodes before freeing the list. The event properties forward to the
 * base graph through synchronized accessors.
 */
using System;
using System.Collections.Generic;
using Borland.Vcl;
using Borland.Delphi;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolriRio.Common
{
    [TUnitName("SolriRio.Common.GGraph")]
    public partial class TGGraph : TGCustomGraph, IDisposable
    {
        /// <summary>
        /// The as cast yields null for an entry that is not a TGGraphNode; an index out of range is
        /// left to the list to report.
        /// </summary>
        internal TGGraphNode GetNode(int Index)
        {
            return Nodes[Index] as TGGraphNode;
        }

        protected internal override int GetNodeCount()
        {
            return Nodes.Count;
        }

        protected internal TObjectList Nodes
        {
            get
            {
                return this.FNodes;
            }
        }

        /// <summary>
        /// While FUpdatingNode is set, a nested AddNode call does nothing, so a node is stored only
        /// once. The flag is cleared before base.AddNode runs, so the base logic executes outside
        /// the guard.
        /// </summary>
        public override void AddNode(TGGraphNode ANode)
        {
            if (!UpdatingNode)
            {
                FUpdatingNode = true;
                try
                {
                    Nodes.Add(ANode);
                    // The node is put in the list before its Graph is set, so it is already a
                    // member when that assignment takes effect.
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
        /// Each node gets FastClear before it leaves the list. FNodeID returns to 0 so that
        /// numbering starts over. BeginUpdate is paired with EndUpdate in the finally block, so
        /// updates still end if a node throws.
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

        // Constructors
        public TGGraph(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            // The graph owns this list and frees it in Dispose.
            FNodes = new TObjectList();
        }

        /// <summary>
        /// The Disposed_ flag makes repeated calls harmless. Clear must run before FNodes.Free,
        /// because it still reads the list.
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
        /// Function to find a node in the graph by its caption.
        /// </summary>
        public override TGGraphNode FindNode([In] string Caption)
        {
            TGGraphNode Result = null;
            for (int Index = 0; Index <= Nodes.Count - 1; Index++)
            {
                // Null captions are compared as empty strings, so a null and an empty caption
                // match. The comparison is ordinal, and the first match in list order wins.
                if (string.CompareOrdinal(this[Index].Caption ?? "", Caption ?? "") == 0)
                {
                    Result = this[Index];
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        ///  Iterator support functions
        /// </summary>
        public override IIterator GetNodes()
        {
            // The iterator walks the live node list rather than a copy.
            return new TListIterator(Nodes);
        }


        /// <summary>
        /// Returns true only if the node was in the list, and raises Change only in that case. Edge
        /// detachment in the base class runs either way.
        /// </summary>
        public override bool RemoveNode([In] TGGraphNode Node)
        {
            // Remove the node from all other adjcency lists
            base.RemoveNode(Node);
            // Remove the node from the nodes list
            bool Result = (this.Nodes.Remove(Node) > -1);
            if (Result)
                Change();
            return Result;
        }

        public override TGGraphNode Extract([In] TGGraphNode Node)
        {
            TGGraphNode Result = Node;
            // TObjectList.Extract takes the node out without freeing it, so the caller now owns
            // the node.
            FNodes.Extract(Result);
            // Change is raised for any non-null node, even one that was not in the list.
            if (Result != null)
            {
                Result.Graph = null;
                Change();
            }
            return Result;
        }
        public TGGraphNode Extract([In] string Caption)
        {
            // Returns null, and extracts nothing, when no node has the caption.
            TGGraphNode Result = FindNode(Caption);
            if (Result != null)
                Extract(Result);
            return Result;
        }

        [System.ComponentModel.Browsable(false)]
        public new bool Acyclic
        {
            // Read-only and hidden from the designer; the value comes from the base graph.
            get { return base.Acyclic; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.Runtime.CompilerServices.IndexerName("Node")]
        public TGGraphNode this[int Index]
        {
            get { return GetNode(Index); }
        }
        [System.ComponentModel.Browsable(true)]
        public new bool Directed
        {
            get { return base.Directed; }
            set { base.Directed = value; }
        }
        [System.ComponentModel.Browsable(true)]
        public new int NodeCount
        {
            get { return base.NodeCount; }
        }

        /// <summary>
        /// Each accessor is marked Synchronized, so it runs under a lock on this graph instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TNodeNotifyEvent get_OnAddNode()
        {
            return base.get_OnAddNode();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnAddNode(TNodeNotifyEvent Value)
        {
            base.set_OnAddNode(Value);
        }
        /// <summary>
        /// Handlers are stored on the base graph; these wrappers only lock and forward.
        /// </summary>
        public new event TNodeNotifyEvent OnAddNode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAddNode += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAddNode -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TNodeNotifyEvent get_OnRemoveNode()
        {
            return base.get_OnRemoveNode();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnRemoveNode(TNodeNotifyEvent Value)
        {
            base.set_OnRemoveNode(Value);
        }
        public new event TNodeNotifyEvent OnRemoveNode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnRemoveNode += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnRemoveNode -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnChange()
        {
            return base.get_OnChange();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnChange(TNotifyEvent Value)
        {
            base.set_OnChange(Value);
        }
        public new event TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnChange += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnChange -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TNodeCaptionEvent get_OnNodeCaptionChange()
        {
            return base.get_OnNodeCaptionChange();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnNodeCaptionChange(TNodeCaptionEvent Value)
        {
            base.set_OnNodeCaptionChange(Value);
        }
        public new event TNodeCaptionEvent OnNodeCaptionChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnNodeCaptionChange += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnNodeCaptionChange -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TNodeNotifyEvent get_OnNodeChange()
        {
            return base.get_OnNodeChange();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnNodeChange(TNodeNotifyEvent Value)
        {
            base.set_OnNodeChange(Value);
        }
        public new event TNodeNotifyEvent OnNodeChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnNodeChange += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnNodeChange -= value;
            }
        }

        static TGGraph()
        {
            // Forces the GGraph unit's class constructor to run before this type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GGraph).TypeHandle);
        }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TGGraphMeta : TGCustomGraph.ca
        {
            public TGGraphMeta()
            {
                this.FInstanceTypeHandle = typeof(TGGraph).TypeHandle;
                this.FClassParent = TGCustomGraph.ca.hq;
            }

            static TGGraphMeta()
            {
                // Stores the single meta instance for the graph in hy.
                TGGraph.TGGraphMeta.hy = new TGGraph.TGGraphMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGGraph).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TGGraph(AOwner);
            }
        }
    }
}
