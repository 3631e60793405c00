using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using SolriRio.Common.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
namespace SolriRio.Common {

    /// <summary>
    /// Event in an AOE network
    /// 
    /// </summary>
    [TUnitName("SolriRio.Common.ActivityNetwork")]
    public partial class TAOEEvent : TWeightedNode {
        #region Construction
        public TAOEEvent(TGCustomGraph Graph) 
            : base(Graph) {
        }
        #endregion

        /// <summary>
        /// Create a new TAOETask when edges are added to an AOE network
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
            // Edges added from an event are tasks, so every edge of an AOE network carries start
            // times and a name.
            return new TAOETask(NodeFrom, NodeTo);
        }

        /// <summary>
        /// Used internally to write a node in our format
        /// 
        /// </summary>
        /// <param name="Writer:">TWriter Specifies the writer for the node
        /// 
        /// </param>
        protected internal override void WriteData(TWriter Writer) {
            base.WriteData(Writer);
            // The event times follow the weight written by the base class, and ReadData reads them
            // back in this order.
            Writer.WriteInteger(FEarliestEventTime);
            Writer.WriteInteger(FLatestEventTime);
        }

        /// <summary>
        /// Used internally to read a node in our format
        /// 
        /// </summary>
        /// <param name="Reader:">TReader Specifies the reader for the node
        /// 
        /// </param>
        protected internal override void ReadData(TReader Reader) {
            base.ReadData(Reader);
            // The times are read straight into the fields, so loading raises no change
            // notification for them.
            FEarliestEventTime = Reader.ReadInteger();
            FLatestEventTime = Reader.ReadInteger();
        }
        #region Public properties
        
        /// <summary>
        /// Specifies the earliest event time
        /// 
        /// </summary>
        [Browsable(true)]
        public int EarliestEventTime {
            get {
                return FEarliestEventTime;
            }
            set {
                // Setting either event time writes the field directly and raises no Change, unlike
                // Weight.
                FEarliestEventTime = value;
            }
        }

        /// <summary>
        /// Specifies the latest event time
        /// 
        /// </summary>
        [Browsable(true)]
        public int LatestEventTime {
            get {
                return FLatestEventTime;
            }
            set {
                FLatestEventTime = value;
            }
        }
        #endregion

        #region VCL Support

        /// <summary>
        /// Support for the Delphi VCL class factory
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
		public partial class cr : TWeightedNode.ci {
			static cr()
			{
				iy = new cr();
                RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.TAOEEvent).TypeHandle);
			}
			public cr()
			{
				FInstanceTypeHandle = typeof(SolriRio.Common.TAOEEvent).TypeHandle;
				FClassParent = SolriRio.Common.TWeightedNode.ci.io;
			}
			public override object __n44d8890f883820620ec58307(
			    SolriRio.Common.TGCustomGraph Graph
			) {
				return new SolriRio.Common.TAOEEvent(Graph);
			}
          
        }
        #endregion
    }
}
