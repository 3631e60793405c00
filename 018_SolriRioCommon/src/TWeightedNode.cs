using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using SolriRio.Common.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace SolriRio.Common {

    /// <summary>
    /// Graph node that carries a weight.
    /// </summary>
    [TUnitName("SolriRio.Common.GGraph")]
    public partial class TWeightedNode : TGGraphNode {
        
        #region Construction
        /// <summary>
        /// Create a graph node
        /// 
        /// </summary>
        /// <param name="Graph:">TGCustomGraph Specifies the graph to which to add this node
        /// 
        /// </param>
        public TWeightedNode(TGCustomGraph Graph) 
            : base(Graph) {
        }
        #endregion

        #region Methods
		
        /// <summary>
        /// Changing the weight only calls Change when the value really differs, so setting the same
        /// weight twice raises no change notification.
        /// </summary>
        internal void SetWeight([SolriRio.Common.TGraphWeight] int Value) {
            if (Value != Weight)
            {
                FWeight = Value;
                Change();
            }
        }

        /// <summary>
        /// Used internally to create a new edge between two nodes
        /// 
        /// </summary>
        /// <param name="NodeFrom:">TGGraphNode Specifies the node that is the from node for the edge
        /// 
        /// </param>
        /// <param name="NodeTo:">TGGraphNode Specifies the node that is the to node for the edge
        /// 
        /// </param>
        /// <returns>TGGraphEdge
        /// </returns>
        protected internal override TGGraphEdge NewEdge(TGGraphNode NodeFrom, TGGraphNode NodeTo) {
          // Overriding this is what makes every edge added from a weighted node a TWeightedEdge,
          // which ClosestNode relies on when it casts each edge.
          return new TWeightedEdge(NodeFrom, NodeTo);
        }
        
        /// <summary>
        /// Used internally to write a node in our format
        /// 
        /// </summary>
        /// <param name="Writer:">TWriter Specifies the writer for the node
        /// 
        /// </param>
        protected internal override void WriteData(Borland.Vcl.TWriter Writer) {
            // The weight is written after the base node data, and ReadData must read it back in
            // this same order or the stream falls out of step.
            base.WriteData(Writer);
            Writer.WriteInteger(Weight);
        }
        
      /// <summary>
      /// Used internally to read a node in our format
      /// 
      /// </summary>
      /// <param name="Reader:">TReader Specifies the reader for the node
      /// 
      /// </param>
      protected internal override void ReadData(Borland.Vcl.TReader Reader) {
            base.ReadData(Reader);
            // Reading goes through the Weight property, so a loaded weight that differs from the
            // current one raises Change.
            Weight = Reader.ReadInteger();
        }

        /// <summary>
        /// Used internally to assign the properties of one node to this node
        /// 
        /// </summary>
        /// <param name="Source:">MarshalByRefObject Specifies the node from which to copy the properties
        /// 
        /// </param>
        public override void Assign(MarshalByRefObject Source) {
            // The weight is copied straight into the field, so Assign raises no Change for it; the
            // base properties are then copied for any source type.
            if (Source  is TWeightedNode)
              FWeight = (Source as TWeightedNode).Weight;
            base.Assign(Source);
        }
        
        /// <summary>
        /// Dispose of an TWeightedNode
        /// 
        /// </summary>
        public override void Dispose() {
            if (!Disposed_) {
                // The shortest path list is freed before the base node is disposed and the guard
                // makes a second Dispose call do nothing.
                FShortestPath.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Find the closest node
        /// 
        /// </summary>
        /// <param name="Visited:">Boolean visited state
        /// 
        /// </param>
        public virtual TGGraphNode ClosestNode(bool Visited) {
          // Returns the neighbour across the lightest edge whose far node has the given Visited
          // state, skipping this node itself, or null when no edge qualifies.
          int TEMP;
          int Index;
          TGGraphNode Result;
          int Min;

            Result = null;
            // Min starts at Int32.MaxValue so the first matching edge always wins; an edge whose
            // weight equals Int32.MaxValue can never be chosen.
            Min = System.Int32.MaxValue;

            // With no edges TEMP is -1, the loop body never runs and null is returned.
            TEMP = EdgeCount - 1;
            Index = 0;
            if (TEMP >= Index) {
                int ___counter = TEMP + 1;
                do { // ___for
                  // Only a strictly smaller weight replaces the current pick, so among equal
                  // weights the first edge in order is kept.
                  if (((TWeightedEdge)(this[Index])).Weight < Min)
                  if (this[Index].ToNode.Visited == Visited && !Object.Equals(this[Index].ToNode, this)) {
                        Result = this[Index].ToNode;
                        Min = (this[Index] as TWeightedEdge).Weight;
                  } else if (this[Index].FromNode.Visited == Visited && !Object.Equals(this[Index].FromNode, this)) {
                        Result = this[Index].FromNode;
                        Min = (this[Index] as TWeightedEdge).Weight;
                  }
                    Index = Index + 1;
                }   while (Index != ___counter); } // end for
            return Result;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// We provided a specialized node list for the shortest path use for the algorithm test but not for general use
        /// These methods provide the ability to access that specialized node list
        /// 
        /// </summary>
        [Browsable(true)]
        public TStrings ShortestPath {
            get {
                return FShortestPath;
            }
            // The setter stores the given list without freeing the old one, and Dispose frees
            // whatever list is held at that time.
            set {
                FShortestPath = value;
            }
        }

        /// <summary>
        /// Our key value for this node
        /// 
        /// </summary>
        [Browsable(true)]
        [TGraphWeight]
        public int Weight {
          [return:SolriRio.Common.TGraphWeight]	
            get {
                return FWeight;
            }
          	[param:SolriRio.Common.TGraphWeight]
            set {
                SetWeight(value);
            }
        }

        #endregion

        #region VCL Support

        /// <summary>
        /// Support for the Delphi VCL class factory
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
		public partial class ci : SolriRio.Common.TGGraphNode.cf {
			static ci()
			{
				io = new ci();
                RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.TWeightedNode).TypeHandle);
			}
			public ci()
			{
				FInstanceTypeHandle = typeof(SolriRio.Common.TWeightedNode).TypeHandle;
				FClassParent = SolriRio.Common.TGGraphNode.cf.il;
			}
			public override object __n44d8890f883820620ec58307(
			    SolriRio.Common.TGCustomGraph Graph
			) {
				return new SolriRio.Common.TWeightedNode(Graph);
			}
          
        }
        #endregion
    }
}
