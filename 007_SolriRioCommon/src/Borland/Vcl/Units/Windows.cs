/*
 * Declares P/Invoke entry points into gdi32 and user32 for creating fonts, reading text metrics,
 * drawing text, moving or growing rectangles, and querying or changing window visibility. It also
 * provides helpers that pack three colour bytes into one 32-bit value and unpack them again.
 * Native handles are passed as uint and marked with the handle-type attributes. The static
 * constructor forces the System and Types unit constructors to run before the empty Initialize.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using System.Windows.Forms;
using Borland.Delphi.Units;
using Borland.Vcl;
namespace Borland.Vcl.Units
{
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal sealed class Windows
	{
		#region extern static methods
		/// <summary>
		/// CharSet.Auto with ExactSpelling false lets the runtime bind to the ANSI or wide export
		/// of the function, matching how the string fields in tagLOGFONT are marshalled.
		/// </summary>
		[DllImport("gdi32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = false, EntryPoint = "CreateFontIndirect")]
		[return: Borland.Vcl.HFONT]
		internal extern static uint CreateFontIndirect([In] ref tagLOGFONT p1);

		[DllImport("gdi32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = false, EntryPoint = "GetTextMetrics")]
		internal extern static Borland.Delphi.LongBool GetTextMetrics([Borland.Vcl.HDC] uint DC, [Out] out tagTEXTMETRIC TM);

		/// <summary>
		/// lpRect is passed by ref so that any change the native call makes to the rectangle is
		/// copied back to the caller's TRect.
		/// </summary>
		[DllImport("user32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = false, EntryPoint = "DrawText")]
		internal extern static int DrawText([Borland.Vcl.HDC] uint hDC, string lpString, int nCount, ref TRect lpRect, uint uFormat);

		[DllImport("user32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "InflateRect")]
		internal extern static Borland.Delphi.LongBool InflateRect(ref TRect lprc, int dx, int dy);

		[DllImport("user32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "IsWindowVisible")]
		internal extern static Borland.Delphi.LongBool IsWindowVisible([Borland.Vcl.HWND] uint hWnd);

		[DllImport("user32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "OffsetRect")]
		internal extern static Borland.Delphi.LongBool OffsetRect(ref TRect lprc, int dx, int dy);

		[DllImport("user32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "ShowWindow")]
		internal extern static Borland.Delphi.LongBool ShowWindow([Borland.Vcl.HWND] uint hWnd, int nCmdShow);

		#endregion
		/// <summary>
		/// Red goes in the low byte, green in bits 8 to 15 and blue in bits 16 to 23, with the top
		/// byte left zero; for example RGB(0x12, 0x34, 0x56) gives 0x00563412.
		/// </summary>
		internal static uint RGB(byte r, byte g, byte b)
		{
			return ((uint)(byte)(r)) | (uint)(((byte)(g)) << 8) | (uint)(((byte)(b)) << 16);
		}

		/// <summary>
		/// Each getter shifts its channel down to the low byte and truncates by casting to byte, so
		/// the unused top byte never affects the result.
		/// </summary>
		internal static byte GetRValue(uint rgb)
		{
			return ((byte)(rgb));
		}

		internal static byte GetGValue(uint rgb)
		{
			return ((byte)(rgb >> 8));
		}

		internal static byte GetBValue(uint rgb)
		{
			return ((byte)(rgb >> 16));
		}

		/// <summary>
		/// The dependent unit constructors run first so their static state exists before
		/// Initialize.
		/// </summary>
		static Windows()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			Initialize();
		}

		internal static void Initialize()
		{
		}

		/// <summary>
		/// Holds one private field for each struct alias name, each typed with the struct it names.
		/// </summary>
		private sealed class _Private_
		{
			private Borland.Delphi.LongBool BOOL;
			private TRect TRect;
			private tagRGBQUAD TRGBQuad;
			private tagRGBQUAD RGBQUAD;
			private tagTEXTMETRIC TTextMetric;
			private tagTEXTMETRIC TEXTMETRIC;
			private tagPALETTEENTRY TPaletteEntry;
			private tagPALETTEENTRY PALETTEENTRY;
			private tagLOGFONT TLogFont;
			private tagLOGFONT LOGFONT;
			private _GRADIENT_TRIANGLE TGradientTriangle;
			private _GRADIENT_TRIANGLE GRADIENT_TRIANGLE;
		}
	}
}
