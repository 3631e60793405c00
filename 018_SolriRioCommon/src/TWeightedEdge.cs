using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using SolriRio.Common.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
namespace SolriRio.Common {

    /// <summary>
    /// TWeightedEdge is the derived class that is created by TWeightedNode when an edge is added to the network.
    /// 
    /// </summary>
    [TUnitName("SolriRio.Common.GGraph")]
    public partial class TWeightedEdge : TGGraphEdge {
        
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
        public TWeightedEdge(TGGraphNode NodeFrom, TGGraphNode NodeTo) 
            : base(NodeFrom, NodeTo) {
        }
        #endregion

        #region Methods
		
        /// <summary>
        /// Change is only raised when the new weight differs from the current one.
        /// </summary>
        internal void SetWeight([SolriRio.Common.TGraphWeight] int Value) {
            if (Value != Weight)
            {
                FWeight = Value;
                Change();
            }
        }

        /// <summary>
        /// (Internal) read this edge from a data file
        /// 
        /// </summary>
        /// <param name="Reader:">TReader
        /// 
        /// </param>
        protected internal override void ReadData(Borland.Vcl.TReader Reader) {
            // The weight follows the base edge data in the stream, matching the order WriteData
            // uses.
            base.ReadData(Reader);
            Weight = Reader.ReadInteger();
        }
        
        /// <summary>
        /// (Internal) write this edge to a data file
        /// 
        /// </summary>
        /// <param name="Writer:">TWriter
        /// 
        /// </param>
        protected internal override void WriteData(Borland.Vcl.TWriter Writer) {
            base.WriteData(Writer);
            // Any subclass that adds fields must write them after this weight so ReadData can read
            // them back in step.
            Writer.WriteInteger(Weight);
        }

        /// <summary>
        /// Assign the properties of one edge to those of another
        /// 
        /// </summary>
        /// <param name="Source:">MarshalByRefObject Specifies the source edge
        /// 
        /// </param>
        public override void Assign(MarshalByRefObject Source) {
            // When the source is a weighted edge only its weight is copied and the base Assign is
            // skipped; any other source goes to the base Assign alone.
            if (Source  is TWeightedEdge)
              FWeight = (Source as TWeightedEdge).Weight;
            else
              base.Assign(Source);

        }
        #endregion

        #region Public properties
        /// <summary>
        /// Our key value for this edge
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
                // Routed through SetWeight so an unchanged value raises no Change.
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
		public partial class cj : SolriRio.Common.TGGraphEdge.ce {
			static cj()
			{
				ip = new cj();
                RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.TWeightedEdge).TypeHandle);
			}
			public cj()
			{
				FInstanceTypeHandle = typeof(SolriRio.Common.TWeightedEdge).TypeHandle;
				FClassParent = SolriRio.Common.TGGraphEdge.ce.ik;
			}
			public override object __n44d8890f883820620ec58307(
			    SolriRio.Common.TGGraphNode NodeFrom, 
			    SolriRio.Common.TGGraphNode NodeTo
			) {
				return new SolriRio.Common.TWeightedEdge(NodeFrom, NodeTo);
			}
          
		}
        #endregion 
    }
}
