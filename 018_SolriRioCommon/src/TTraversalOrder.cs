using Borland.Delphi;

namespace SolriRio.Common
{
	/// TTraversalOrder 
	/// <summary>
	/// Defines a value used when traversing the binary search tree.
	/// </summary>
	[TUnitName("SolriRio.Common.GTree")]
	public enum TTraversalOrder : byte
	{
		/// <summary>
		/// Traverse using pre-order traversal.
		/// </summary>
		toPreOrder,

		/// <summary>
		/// Traverse using in-order traversal.
		/// </summary>
		toInOrder,

		/// <summary>
		/// Traverse using post-order traversal.
		/// </summary>
		toPostOrder
	}

}
