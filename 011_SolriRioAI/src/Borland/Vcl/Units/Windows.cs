/*
 * Forces the Delphi System unit and then Types to initialize through their class constructors,
 * then calls Assign, whose body is empty, so the first touch of this class only runs those
 * initializers.
 */
#region Using Directives

using Borland.Delphi;
#endregion

#pragma warning disable 1591

namespace Borland.Vcl.Units
{
	internal sealed class Windows
	{
		#region Static Constructor

		static Windows()
		{
			// Ensure classes are initialized in correct order.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Types).TypeHandle);
			Assign();
		}
		#endregion

		internal static void Assign()
		{
		}
	}
}
