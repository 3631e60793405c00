using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using SolriRio.Common.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
namespace SolriRio.Common {

    /// <summary>
    /// Task (edge) in an AOE network.
    /// </summary>
    [TUnitName("SolriRio.Common.ActivityNetwork")]
    public partial class TAOETask : TWeightedEdge {
        #region Construction
        /// <summary>
        /// Called internally to create an edge between two nodes.  Use NewEdge in TWeightedNode and then AddEdge
        /// to create an edge between two nodes.  
        /// 
        /// </summary>
        /// <param name="NodeFrom:">TGGraphNode specifies the from node in the edge
        /// 
        /// </param>
        /// <param name="NodeTo:">TGGraphNode specifies the sink or to node in the edge
        /// 
        /// </param>
        public TAOETask(TGGraphNode NodeFrom, TGGraphNode NodeTo) 
            : base(NodeFrom, NodeTo) {
        }
        #endregion

        #region Internal methods
        
        internal int GetCriticality() {
            // Criticality is the slack between the latest and earliest start, so a task starting
            // no later than 5 and no earlier than 3 has 2, and zero marks a critical task; checked
            // arithmetic throws on overflow instead of wrapping.
            return checked(LatestStartTime - EarliestStartTime);
        }

        internal string GetName() {
            // An empty name is replaced by the captions of the two ends, so a task from "A" to "B"
            // is named "A --> B", and the generated name is kept in the field.
            if (System.String.CompareOrdinal(FName, "") == 0)
              FName  = FromNode.Caption + " --> " + ToNode.Caption;
            return FName;
        }
        #endregion

        /// <summary>
        /// Write this edge to the file
        /// 
        /// </summary>
        /// <param name="Writer:">TWriter output stream
        /// 
        /// </param>
        protected internal override void WriteData(TWriter Writer) {
            base.WriteData(Writer);
            // The name, then the earliest and latest start times, follow the weight, and ReadData
            // must keep this order.
            Writer.WriteString(FName);
            Writer.WriteInteger(FEarliestStartTime);
            Writer.WriteInteger(FLatestStartTime);
        }

        /// <summary>
        /// Read an edge iinformation from the file
        /// 
        /// </summary>
        /// <param name="Reader:">TReader Input stream
        /// 
        /// </param>
        protected internal override void ReadData(TReader Reader) {
            base.ReadData(Reader);
            // The stored name is read back as written; an empty one is rebuilt from the node
            // captions on the next Name read.
            FName = Reader.ReadString();
            FEarliestStartTime = Reader.ReadInteger();
            FLatestStartTime = Reader.ReadInteger();
        }

        #region Public properties
        
        /// <summary>
        /// Get the criticality
        /// 
        /// </summary>
        [Browsable(false)]
        public int Criticality {
            get {
                return GetCriticality();
            }
        }

        /// <summary>
        /// Specifies the earliest start time of a task
        /// 
        /// </summary>
        [Browsable(true)]
        public int EarliestStartTime {
            get {
                return FEarliestStartTime;
            }
            set {
                // The start times are plain fields and setting them raises no Change.
                FEarliestStartTime = value;
            }
        }

        /// <summary>
        /// Specifies the latest start time of a task
        /// 
        /// </summary>
        [Browsable(true)]
        public int LatestStartTime {
            get {
                return FLatestStartTime;
            }
            set {
                FLatestStartTime = value;
            }
        }

        /// <summary>
        /// You can provide a task name to make the reporting easier
        /// 
        /// </summary>
        [Browsable(true)]
        public string Name {
            get {
                return GetName();
            }
            set {
                // Setting an empty name makes the next read generate one from the node captions
                // again.
                FName = value;
            }
        }
        #endregion

        #region VCL Support

        /// <summary>
        /// Support for the Delphi VCL class factory
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
		public partial class cs : TWeightedEdge.cj {
			static cs()
			{
				iz = new cs();
                RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.TAOETask).TypeHandle);
			}
			public cs()
			{
				FInstanceTypeHandle = typeof(SolriRio.Common.TAOETask).TypeHandle;
				FClassParent = SolriRio.Common.TWeightedEdge.cj.ip;
			}
			public override object __n44d8890f883820620ec58307(
			    SolriRio.Common.TGGraphNode NodeFrom, 
			    SolriRio.Common.TGGraphNode NodeTo
			) {
				return new SolriRio.Common.TAOETask(NodeFrom, NodeTo);
			}
          
		}
        #endregion
    }
}
