/*
 * Declares the user32 ShowScrollBar function, which shows or hides a window's scroll bar, and a
 * static constructor that initializes two dependent units before calling the empty InitializeUnit
 * hook.
 */
namespace Borland.Vcl.Units {
    internal sealed class Windows {
        /// <summary>
        /// SetLastError lets callers read the Win32 error code after a failing call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ShowScrollBar", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
        internal static extern Borland.Delphi.LongBool ShowScrollBar([Borland.Vcl.HWND()] uint hWnd, int wBar, Borland.Delphi.LongBool bShow);
        static Windows() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            InitializeUnit();
        }
        internal static void InitializeUnit() {
        }
    }
}
