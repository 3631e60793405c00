/*
 * Wraps the winmm timeGetTime call, and on first use of the class runs the static constructors of
 * the System, Windows and Types units before its own unit initialization.
 */
namespace Borland.Vcl.Units {
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;

	internal sealed class MMSystem {
		[DllImport("winmm.dll", EntryPoint="timeGetTime", CharSet=CharSet.Ansi, SetLastError=true, ExactSpelling=false)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal extern static uint timeGetTime();
        
		/// <summary>
		/// The dependencies are initialized first, in this order, so that they are ready before
		/// RunUnitInitialization, which here does nothing.
		/// </summary>
		static MMSystem() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			RunUnitInitialization();
		}
		internal static void RunUnitInitialization() {}
	}

} // end namespace Borland.Vcl.Units
