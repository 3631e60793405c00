using System;
using SolriRio.Common.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using System.Runtime.CompilerServices;
namespace SolriRio.Common {

    /// <summary>
    /// Graph node that also keeps the edges pointing to it.
    /// </summary>
    [TUnitName("SolriRio.Common.GGraph")]
    public partial class TGLinkedGraphNode : TGGraphNode {
                
        /// <summary>
        /// (Internal) called just before an edge is added to this node
        /// 
        /// </summary>
        /// <param name="ANode:">TGGraphNode specifies the node that is causing the edge to be created i.e. the from node
        /// 
        /// </param>
        /// <param name="AnEdge:">TGGraphEdge specifies the edge that we are adding the remove
        /// 
        /// </param>
        protected internal override void AddingEdgeFrom(TGGraphNode ANode, TGGraphEdge AnEdge) {
            // Incoming edges are tracked only in directed graphs; in an undirected graph the edge
            // list of the node already holds both ends.
            if (Graph.Directed) 
              FInEdges.Add(AnEdge);
            base.AddingEdgeFrom(ANode, AnEdge);
        }

        /// <summary>
        /// (Internal) called just before an edge is removed from this node
        /// 
        /// </summary>
        /// <param name="ANode:">TGGraphNode specifies the node that is causing the edge to be removed i.e. the from node
        /// 
        /// </param>
        /// <param name="AnEdge:">TGGraphEdge specifies the edge that we are removing
        /// 
        /// </param>
        protected internal override void RemovingEdgeFrom(TGGraphNode ANode, TGGraphEdge AnEdge) {
            // Removal mirrors AddingEdgeFrom, so InEdges stays in step only while Directed keeps
            // the same value between add and remove.
            if (Graph.Directed) 
              FInEdges.Remove(AnEdge);
            base.RemovingEdgeFrom(ANode, AnEdge);
        }
        #region Properties
        
        /// <summary>
        /// (Internal) Get the edges created from nodes that point to this node
        /// 
        /// </summary>
        /// <returns>TList
        /// </returns>
        protected internal TList InEdges {
            get {
                return FInEdges;
            }
        }
        #endregion

        /// <summary>
        /// Create a linked graph node
        /// 
        /// </summary>
        /// 
        /// <param name="Graph:">TGCustomGraph Specifies the graph to which to add this node
        /// </param>
        public TGLinkedGraphNode(TGCustomGraph Graph) 
            : base(Graph) {
            FInEdges = new TList();
        }
        
        /// <summary>
        /// Dispose of a TGraphNode
        /// 
        /// </summary>
        public override void Dispose() {
            if (!Disposed_) {
                // The base dispose runs before InEdges is freed, so code it triggers that still
                // reaches InEdges finds the list alive.
                base.Dispose();
                FInEdges.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Internal method.  Use RemoveNode in TGraph or TGraphLabel to remove a node from
        /// the graph
        /// 
        /// </summary>
        public override void RemovePredecessors() {
            int Loop;
            if (Graph.Directed) {
                // The loop runs from the last entry down because each RemoveEdge call removes that
                // edge from InEdges through RemovingEdgeFrom, which would shift later indexes in
                // an upward loop.
                Loop = InEdges.Count - 1;
                if (Loop >= 0)
                do {
                    (InEdges[Loop] as TGGraphEdge).FromNode.RemoveEdge(InEdges[Loop] as TGGraphEdge);
                    Loop--;
                }   while (Loop != -1);
            } else
              base.RemovePredecessors();
        }
		#region VCL Support

        /// <summary>
        /// Support for the Delphi VCL class factory
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
		public partial class cm : TGGraphNode.cf {
			static cm()
			{
				it = new cm();
                RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.TGLinkedGraphNode).TypeHandle);
			}
			public cm()
			{
				FInstanceTypeHandle = typeof(SolriRio.Common.TGLinkedGraphNode).TypeHandle;
				FClassParent = SolriRio.Common.TGGraphNode.cf.il;
			}
			public override object __n44d8890f883820620ec58307(
			    SolriRio.Common.TGCustomGraph Graph
			) {
				return new SolriRio.Common.TGLinkedGraphNode(Graph);
			}
          
        }
        #endregion
    }
}
