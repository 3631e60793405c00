using Borland.Delphi;

namespace SolriRio.Common
{
	/// TVectorOperation 
	/// <summary>
	/// Defines a value used when performing unary vector operations.
	/// </summary>
	[TUnitName("SolriRio.Common.CommonInterfaces")]
	public enum TVectorOperation : byte
	{
		/// <summary>
		/// Perform vector addition.
		/// </summary>
		voAdd,

		/// <summary>
		/// Perform a vector cross product.
		/// </summary>
		voCrossProduct,

		/// <summary>
		/// Perform vector division.
		/// </summary>
		voDivide,

		/// <summary>
		/// Perform vector multiplication.
		/// </summary>
		voMultiply,

		/// <summary>
		/// Perform vector subtraction.
		/// </summary>
		voSubtract,

		/// <summary>
		/// Normalize the vector.
		/// </summary>
		voNormalize
	}

}
