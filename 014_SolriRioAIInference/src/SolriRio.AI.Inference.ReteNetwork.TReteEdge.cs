using System;
using System.ComponentModel;
using SolriRio.Common;
using Borland.Delphi;
using Borland.Vcl;


namespace SolriRio.AI.Inference
{
	/// <summary>
	/// Edge class for editing purposes assigned to our network graph.
	/// </summary>
    [TUnitNameAttribute("SolriRio.AI.Inference.ReteNetwork")]
	public class TReteEdge : TGGraphEdge
	{
		/// <summary>
		/// Records how the target node is invoked from the source node. It is backed directly by
		/// CallType and the storage methods.
		/// </summary>
		internal TCallType FCallType;
        
        /// <summary>
        /// Constructor invokes base constructor.
        /// </summary>
        /// <param name="NodeFrom">Source node.</param>
        /// <param name="NodeTo">Target node.</param>
        public TReteEdge(TGGraphNode NodeFrom, TGGraphNode NodeTo) :
            base(NodeFrom, NodeTo)
		{
		}

		#region Storage Functions

		/// <summary>
		/// Restores CallType from file.
		/// </summary>
		/// <param name="Reader"></param>
		protected override void ReadData(TReader Reader)
		{
			FCallType = (TCallType)(Reader.ReadInteger());
		}

		/// <summary>
		/// Stores CallType to file.
		/// </summary>
		/// <param name="Writer"></param>
		protected override void WriteData(TWriter Writer)
		{
			// The call type is narrowed to a byte and written as a single integer. ReadData reads
			// back that one integer, so both methods must keep the same layout or stored networks
			// will not load.
			Writer.WriteInteger((byte)FCallType);
		}

        /// <summary>
        /// Gets or sets the <see cref="CallType"/> of the edge for the Object Inspector.
		/// </summary>
		[BrowsableAttribute(true)]
        public TCallType CallType
		{
			get {return FCallType;}
			set {FCallType=value;}
		}
        
		#endregion
    }
}
