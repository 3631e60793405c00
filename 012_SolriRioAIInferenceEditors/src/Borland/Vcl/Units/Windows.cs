/*
 * Static constructor makes the System and Types class constructors run first, then calls the empty
 * Initialization hook.
 */
using System.Runtime.CompilerServices;

namespace Borland.Vcl.Units
{
	internal sealed class Windows
	{
		#region Constructors

		static Windows()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			Initialization();
		}
		
		internal static void Initialization()
		{
		}
		
		#endregion
	}
}
