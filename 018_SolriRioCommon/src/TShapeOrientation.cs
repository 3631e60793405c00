using Borland.Delphi;

namespace SolriRio.Common
{
	/// TShapeOrientation 
	/// <summary>
	/// Defines a value used when drawing pointers or arrows.
	/// </summary>
	[TUnitName("SolriRio.Common.RSGraphics")]
	public enum TShapeOrientation : byte
	{
		/// <summary>
		/// Pointing up.
		/// </summary>
		soUp,

		/// <summary>
		/// Pointing down.
		/// </summary>
		soDown,

		/// <summary>
		/// Pointing left.
		/// </summary>
		soLeft,

		/// <summary>
		/// Pointing right.
		/// </summary>
		soRight
	}

}
