/*
 * Keeps a graph's nodes in an ordered object list, so nodes are reached by position and a caption
 * lookup scans the list. AddNode, RemoveNode and Extract change the list and then call Change.
 * Clear and AddNode set FUpdatingNode while they work, so nested AddNode calls are ignored. Clear
 * empties the list one node at a time inside BeginUpdate/EndUpdate and resets FNodeID, and Dispose
 * runs Clear before it frees the list. The event members only forward to the base graph under an
 * instance lock, and the nested cq class lets the VCL class factory build a TGGraph from an owner
 * component.
 */
using System;
using System.ComponentModel;
using SolriRio.Common.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using System.Runtime.CompilerServices;
namespace SolriRio.Common {

    /// <summary>
    /// Graph whose nodes are kept in a list.
    /// 
    /// </summary>
    [TUnitName("SolriRio.Common.GGraph")]
    public partial class TGGraph : TGCustomGraph, System.IDisposable {
        #region Support indexed properties

		/// <summary>
		/// Uses as, so a list entry that is not a TGGraphNode comes back as null instead of
		/// throwing. The integer indexer reads through here.
		/// </summary>
		internal TGGraphNode GetNode(int Index) {
			return Nodes[Index] as TGGraphNode;
        }

		#endregion

        protected internal override int GetNodeCount() {
            return Nodes.Count;
        }

        /// <summary>
        /// Returns the list object held in FNodes. Code that changes this list directly skips
        /// Change and the FUpdatingNode guard.
        /// </summary>
        protected internal TObjectList Nodes {
            get {
                return FNodes;
            }
        }

        #region Events

        /// <summary>
        /// This accessor and every event member below only forward to the base graph. Synchronized
        /// makes each call lock on this graph instance, so handler changes on one graph from
        /// several threads run one at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNodeNotifyEvent get_OnAddNode() {
            return base.get_OnAddNode();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnAddNode(TNodeNotifyEvent Value) {
            base.set_OnAddNode(Value);
        }

        public new event TNodeNotifyEvent OnAddNode {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnAddNode += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnAddNode -= value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNodeNotifyEvent get_OnRemoveNode() {
            return base.get_OnRemoveNode();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnRemoveNode(TNodeNotifyEvent Value) {
            base.set_OnRemoveNode(Value);
        }

        public new event TNodeNotifyEvent OnRemoveNode {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnRemoveNode += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnRemoveNode -= value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnChange() {
            return base.get_OnChange();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnChange(Borland.Vcl.TNotifyEvent Value) {
            base.set_OnChange(Value);
        }

        public new event Borland.Vcl.TNotifyEvent OnChange {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnChange += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnChange -= value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNodeCaptionEvent get_OnNodeCaptionChange() {
            return base.get_OnNodeCaptionChange();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnNodeCaptionChange(TNodeCaptionEvent Value) {
            base.set_OnNodeCaptionChange(Value);
        }

        public new event TNodeCaptionEvent OnNodeCaptionChange {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnNodeCaptionChange += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnNodeCaptionChange -= value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNodeNotifyEvent get_OnNodeChange() {
            return base.get_OnNodeChange();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnNodeChange(TNodeNotifyEvent Value) {
            base.set_OnNodeChange(Value);
        }

        public new event TNodeNotifyEvent OnNodeChange {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.OnNodeChange += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.OnNodeChange -= value;
            }
        }
        #endregion

        /// <summary>
        /// Add a node to the graph.
        /// 
        /// </summary>
        /// <param name="ANode:">TGGraphNode Node added
        /// 
        /// </param>
        public override void AddNode(TGGraphNode ANode) {
            // FUpdatingNode guards against re-entry: any AddNode reached on this graph while the
            // flag is set does nothing. The node is therefore added to the list once, even if
            // setting Graph or calling Change leads back here.
            if (!UpdatingNode) {
                FUpdatingNode = true;
                try {
                    Nodes.Add(ANode);
                    ANode.Graph = this;
                    Change();
                } finally {
                    // The flag is reset in finally, so an exception from Add, the Graph setter or
                    // Change does not leave the graph ignoring every later AddNode.
                    FUpdatingNode = false;
                }
                // The base AddNode runs only after the flag is cleared and outside the try, so it
                // is skipped if any step above threw.
                base.AddNode(ANode);
            }
        }

        /// <summary>
        /// Clear a vector of all nodes and edges
        /// 
        /// </summary>
        public override void Clear() {
            // BeginUpdate/EndUpdate wrap the whole teardown, and FUpdatingNode blocks AddNode
            // while nodes are being removed.
            BeginUpdate();
            FUpdatingNode = true;
            try {
                // Each pass takes index 0 and deletes it, so no index needs adjusting as the list
                // shrinks. Each node is FastClear'ed before it leaves the list. An empty list
                // skips the loop.
                while (Nodes.Count > 0) {
                    (Nodes[0] as TGGraphNode).FastClear();
                    Nodes.Delete(0);
                }
                // The ID counter restarts only after every node is gone.
                FNodeID = 0;
            } finally {
                FUpdatingNode = false;
                EndUpdate();
            }
        }

        #region Construction
        /// <summary>
        /// Construct a graph
        /// 
        /// </summary>
        /// <param name="AOwner:">TComponent The owner component for this graph, default nil
        /// 
        /// </param>
        public TGGraph(System.ComponentModel.Component AOwner) 
            : base(AOwner) {
            FNodes = new TObjectList();
        }
        #endregion

        /// <summary>
        /// Dispose of a graph
        /// 
        /// </summary>
        public virtual void Dispose() {
            // Disposed_ turns repeat calls into no-ops. Clear must run before Nodes.Free because
            // Clear reads and deletes from the list.
            if (!Disposed_) {
                Clear();
                Nodes.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Find a node given it's caption
        /// 
        /// </summary>
        /// <returns>TGGraphNode</returns>
        public override TGGraphNode FindNode([System.Runtime.InteropServices.In] System.String Caption) {
          // Scans from index 0 with an ordinal comparison and returns the first node whose caption
          // matches exactly, or null. With captions A, B, B, a search for B stops at index 1. With
          // no nodes, TEMP is -1 and the loop is skipped.
          int TEMP;
          int Loop;
          TGGraphNode Result;

          Result = null;
          TEMP = Nodes.Count - 1;
            Loop = 0;
            if (TEMP >= Loop) {
                // ___counter is one past the last index, so the do-while visits indexes 0..Count-1
                // in the same way as a for loop.
                int ___counter = TEMP + 1;
                do { // ___for
                    if (System.String.CompareOrdinal(this[Loop].Caption, Caption) == 0) {
                        Result = this[Loop];
                        break;
                    }
                    Loop = Loop + 1;
                }   while (Loop != ___counter); } // end for
            return Result;
        }

        /// <summary>
        /// Return an iterator over the nodes in the graph
        /// 
        /// </summary>
        /// <returns>IIterator</returns>
        public override IIterator GetNodes() {
            return new TListIterator(Nodes);
        }
        
        /// <summary>
        /// Remove a node from the graph
        ///  
        /// </summary>
        /// <returns>Boolean True if removed, false if the node could not be found in the list</returns>
        public override bool RemoveNode([System.Runtime.InteropServices.In] TGGraphNode Node) {
            // The base RemoveNode runs first, even when Node is not in this list. The result
            // reflects only the list removal, where Remove returns -1 for a missing node; Change
            // fires only on success.
            base.RemoveNode(Node);            
            bool Result;
            Result = Nodes.Remove(Node) > -1;
            if (Result)
              Change();
            return Result;
        }

        /// <summary>
        /// Extract a node from the list without calling it's dispose    
        /// 
        /// </summary>
        /// <param name="Node:">TGGraphNode to extract
        /// 
        /// </param>
        public override TGGraphNode Extract([System.Runtime.InteropServices.In] TGGraphNode Node) {
          TGGraphNode Result;

            // Result is the argument itself. TObjectList.Extract takes the node out of the list
            // without freeing it; the node is then detached from the graph and Change fires. The
            // return value does not show whether the node was in the list.
            Result  = Node;
            FNodes.Extract(Result);
            if (Result != null) {
                Result.Graph = null;
                Change();
            }
            return Result;          
        }

        /// <summary>
        /// Extract a node from the list without calling it's dispose    
        /// 
        /// </summary>
        /// <param name="Caption:">String caption of the node to extract
        /// 
        /// </param>
        public TGGraphNode Extract([System.Runtime.InteropServices.In] string Caption) {
          TGGraphNode Result;
          // Finds the node by caption through the linear FindNode and then extracts it. Returns
          // null and changes nothing when no node has that caption.
          Result = FindNode(Caption);
          if (Result != null)
            Extract(Result);
          return Result;          
          
        }
        #region Properties

        /// <summary>
        /// Redeclared with new to carry Browsable(false); the value comes from the base graph.
        /// </summary>
        [Browsable(false)]
        public new bool Acyclic {
            get {
                return base.Acyclic;
            }
        }

        [IndexerName("Node")]
        [Browsable(false)]
		public new TGGraphNode this[int Index] {
			get { 
				return GetNode(Index);
            }
        }

        /// <summary>
        /// Directed and NodeCount are redeclared as Browsable(true) and pass straight through to
        /// the base.
        /// </summary>
        [Browsable(true)]
        public new bool Directed {
            get {
                return base.Directed;
            }
            set {
                base.Directed = value;
            }
        }

        [Browsable(true)]
        public new int NodeCount {
            get {
                return base.NodeCount;
            }
        }
        #endregion

        #region VCL Support

        /// <summary>
        /// Support for the Delphi VCL class factory
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
		public partial class cq : TGCustomGraph.cg {
			/// <summary>
			/// Stores the singleton cq instance in ix and forces TGGraph's own class constructor to
			/// run.
			/// </summary>
			static cq()
			{
				ix = new cq();
                RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.TGGraph).TypeHandle);
			}
			public cq()
			{
				FInstanceTypeHandle = typeof(SolriRio.Common.TGGraph).TypeHandle;
				FClassParent = SolriRio.Common.TGCustomGraph.cg.im;
			}
			/// <summary>
			/// Factory hook that builds a TGGraph with the given owner.
			/// </summary>
			public override object __n44d8890f883820620ec58307(
			    System.ComponentModel.Component AOwner
			) {
				return new SolriRio.Common.TGGraph(AOwner);
			}
        }
        #endregion
    }
}
