/*
 * Keeps a graph's nodes in a string hashtable keyed by caption, so each caption maps to at most
 * one node and caption lookups are direct. AddNode and TextChange both raise EListError for a
 * caption already held by a different node, and TextChange moves a node to a new key when its
 * caption changes. RemoveNode and Clear free the nodes they take out, while Extract only detaches
 * them from the graph. The event members forward to the base graph under an instance lock, and the
 * nested co class lets the VCL class factory build a TGLabelGraph from an owner component.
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
    /// Graph whose nodes are stored and looked up by their captions.
    /// 
    /// </summary>
    [TUnitName("SolriRio.Common.GGraph")]
    public partial class TGLabelGraph : TGCustomGraph, System.IDisposable {
        #region Indexed properties support
        /// <summary>
        /// Indexes the table directly with no ContainsKey check, unlike FindNode. An entry that is
        /// not a TGGraphNode comes back as null through as.
        /// </summary>
        internal TGGraphNode GetNode(string Index) {
            return FNodes[Index] as TGGraphNode;
        }
        #endregion

        protected internal override int GetNodeCount() {
            return FNodes.Count;
        }

        /// <summary>
        /// Keeps the table matched to a caption change. If a different node already sits under
        /// NewCaption, EListError is raised and the table is left unchanged. Otherwise, the entry
        /// under the node's current caption is dropped only if it points at this node, and then the
        /// node is put under NewCaption. Example: with A→n1 and B→n2, renaming n1 to B throws, and
        /// renaming n1 to C leaves C→n1 and B→n2.
        /// </summary>
        protected internal override void TextChange(TGGraphNode ANode, ref System.String NewCaption) {
            if (Nodes.ContainsKey(NewCaption) && !Object.Equals(Nodes[NewCaption], ANode))
              throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GGraph), "SolriRio.Common.GGraph:SDuplicateNodes"));
            // Remove must come before Put for the case where NewCaption equals the current
            // caption: the entry is deleted and then added back. Put followed by Remove would drop
            // the node from the table.
            if (Nodes.ContainsKey(ANode.Caption) && Object.Equals(Nodes[ANode.Caption], ANode))
              Nodes.Remove(ANode.Caption);
            Nodes.Put(NewCaption, ANode);
            // The base TextChange runs last, and only after the key checks have passed.
            base.TextChange(ANode, ref NewCaption);
        }
        
        protected internal TGStringHashtable Nodes {
            get {
                return FNodes;
            }
        }

        #region Events

        /// <summary>
        /// This accessor and every event member below only forward to the base graph. Synchronized
        /// locks each call on this graph instance.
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
        /// Add a node to a graph
        /// 
        /// </summary>
        /// <param name="ANode:">TGGraphNode node added
        /// 
        /// </param>
        public override void AddNode(TGGraphNode ANode) {
            // Same re-entry guard as in TGGraph.AddNode: while FUpdatingNode is set, nested
            // AddNode calls are ignored.
            if (!UpdatingNode) {
                FUpdatingNode = true;
                try {
                    // A caption held by another node raises EListError. Adding the same node twice
                    // returns early; the finally still clears the flag, but neither Change nor
                    // base.AddNode runs.
                    if (FNodes.ContainsKey(ANode.Caption)) {
                        if (!System.Object.Equals(this[ANode.Caption], ANode)) {
                            throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GGraph), "SolriRio.Common.GGraph:SDuplicateNodes"));
                          } else
                            return ;
                      }
                    // The node is keyed by the value of ANode.Caption at this moment.
                    FNodes.Put(ANode.Caption, ANode);
                    ANode.Graph = this;
                    Change();
                } finally {
                    FUpdatingNode = false;
                }
                // Reached only when the node was newly put into the table and no step threw.
                base.AddNode(ANode);
            }
        }

        /// <summary>
        /// Clear a vector of all nodes and edges
        /// 
        /// </summary>
        public override void Clear() {
            TGGraphNode Temp;

            // Nodes are freed during the iteration, but the table is emptied only by FNodes.Clear
            // after the loop, so the iterator walks a table that stays unchanged.
            BeginUpdate();
            FUpdatingNode = true;
            try {
                IIterator EnumeratorTemp = GetNodes();
                while (EnumeratorTemp.HasMoreElements()) {
                    Temp = EnumeratorTemp.NextElement() as TGGraphNode;
                    Temp.FastClear();
                    Temp.Free();
                }
                // The table is cleared once, after every node has been freed, and FNodeID then
                // restarts at 0.
                FNodes.Clear();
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
        public TGLabelGraph(System.ComponentModel.Component AOwner) 
            : base(AOwner) {
            FNodes = new TGStringHashtable(101, (float)0.75);
        }
        #endregion

        /// <summary>
        /// Dispose of a graph
        /// 
        /// </summary>
        public virtual void Dispose() {
            // Disposed_ stops a second Dispose from doing anything. Clear frees the nodes while
            // the table still exists, and only after that is the table freed.
            if (!Disposed_) {
                Clear();
                FNodes.Free();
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
            // ContainsKey is checked first, so a missing caption returns null.
            if (Nodes.ContainsKey(Caption)) {
                    return Nodes[Caption] as TGGraphNode;
              } else
                return null;
        }
        
        /// <summary>
        /// Return an iterator over the nodes in the graph
        /// 
        /// </summary>
        /// <returns>IIterator</returns>
        public override IIterator GetNodes() {
            return FNodes.Elements();
        }

        /// <summary>
        /// Remove a node from the graph
        ///  
        /// </summary>
        /// <returns>Boolean True if removed, false if the node could not be found in the list</returns>
        public override bool RemoveNode([System.Runtime.InteropServices.In] TGGraphNode Node) {
          bool Result;
          TGGraphNode ANode;

            // The base RemoveNode runs first, even when no entry exists for the caption. The entry
            // is found by Node.Caption; a node found there is detached, freed and reported through
            // Change. A missing caption returns false without calling Change.
            base.RemoveNode(Node);
            ANode = FNodes.Remove(Node.Caption) as TGGraphNode;
            Result = ANode != null;
            if (Result) {
                ANode.Graph = null;
                ANode.Free();
                Change();
            }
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
            // Looks up by the node's caption, so it returns whatever node is stored under that
            // caption, or null.
            return Extract(Node.Caption);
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

            // Unlike RemoveNode, this does not free the node: the node leaves the table, loses its
            // Graph link, Change fires and the node stays alive for the caller. An unknown caption
            // returns null and changes nothing.
            Result  = (FNodes.Remove(Caption) as TGGraphNode);
            if (Result != null) {
                Result.Graph = null;
                Change();
            }
            return Result;
        }


        #region Properties
		/// <summary>
		/// Acyclic, the Node indexer, Directed and NodeCount are redeclared with new to set their
		/// Browsable attribute. They read through to the base or to GetNode.
		/// </summary>
		[Browsable(false)]
        public new bool Acyclic {
            get {
                return base.Acyclic;
            }
        }

        /// <summary>
        /// Indexer by caption, published under the name Node.
        /// </summary>
        [IndexerName("Node")]
        [Browsable(false)]
		public new TGGraphNode this[string Index] {
			get { 
				return GetNode(Index);
            }
        }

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
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
		public partial class co : TGCustomGraph.cg {
			/// <summary>
			/// Stores the singleton co instance in iv and forces TGLabelGraph's class constructor
			/// to run.
			/// </summary>
			static co()
			{
				iv = new co();
                RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.TGLabelGraph).TypeHandle);
			}
			public co()
			{
				FInstanceTypeHandle = typeof(SolriRio.Common.TGLabelGraph).TypeHandle;
				FClassParent = SolriRio.Common.TGCustomGraph.cg.im;
			}
			/// <summary>
			/// Factory hook that builds a TGLabelGraph with the given owner.
			/// </summary>
			public override object __n44d8890f883820620ec58307(
			    System.ComponentModel.Component AOwner
			) {
				return new SolriRio.Common.TGLabelGraph(AOwner);
			}
        }
        #endregion

    }
}
