// Stand-in for Borland's unit Windows (Borland.Vcl.Units.Windows): the Win32 calls the parts reach,
// done on the stand-in's objects (handles from GdiHandles name canvases, fonts and regions; windows
// are the headless controls). Written from the callers in this project; not Borland's code.
using System;
using System.Drawing;
using Borland.Delphi;

namespace Borland.Vcl
{
    public struct tagLOGFONT
    {
        public int lfHeight, lfWidth, lfEscapement, lfOrientation, lfWeight;
        public byte lfItalic, lfUnderline, lfStrikeOut, lfCharSet, lfOutPrecision, lfClipPrecision, lfQuality, lfPitchAndFamily;
        public string lfFaceName;
    }
    public struct tagTEXTMETRIC
    {
        public int tmHeight, tmAscent, tmDescent, tmAveCharWidth, tmWeight;
        public byte tmPitchAndFamily;
    }
}

namespace Borland.Vcl.Units
{
    public class Windows
    {
        public const ushort VK_BACK = 8, VK_TAB = 9, VK_RETURN = 13, VK_UP = 38, VK_DOWN = 40, VK_DELETE = 46;
        public const uint DT_CENTER = 1, DT_RIGHT = 2, DT_VCENTER = 4, DT_BOTTOM = 8, DT_WORDBREAK = 0x10,
            DT_SINGLELINE = 0x20, DT_NOCLIP = 0x100, DT_CALCRECT = 0x400, DT_NOPREFIX = 0x800;
        public const int SW_HIDE = 0;
        public const int WS_HSCROLL = 0x100000;
        public const byte TRUETYPE_FONTTYPE = 4;

        public static uint RGB(byte r, byte g, byte b) => (uint)(r | g << 8 | b << 16);
        public static byte GetRValue(uint rgb) => (byte)rgb;
        public static byte GetGValue(uint rgb) => (byte)(rgb >> 8);
        public static byte GetBValue(uint rgb) => (byte)(rgb >> 16);

        public static LongBool InflateRect(ref TRect lprc, int dx, int dy) => Types.InflateRect(ref lprc, dx, dy);
        public static LongBool OffsetRect(ref TRect lprc, int dx, int dy) => Types.OffsetRect(ref lprc, dx, dy);

        // ---- regions and clipping ----
        class Rgn { public TRect R; }
        public static uint CreateRectRgn(int p1, int p2, int p3, int p4) => GdiHandles.Of(new Rgn { R = new TRect(p1, p2, p3, p4) });
        /// <summary>Clips the canvas to the region; region 0 removes the clipping.</summary>
        public static int SelectClipRgn(uint DC, uint Region)
        {
            if (!(GdiHandles.Get(DC) is TCanvas c)) return 0;
            c.Clip = GdiHandles.Get(Region) is Rgn r ? new Region(new Rectangle(r.R.Left, r.R.Top, r.R.Right - r.R.Left, r.R.Bottom - r.R.Top)) : null;
            // Gives 1 on success, where Windows reports the kind of the resulting region, 2 for a
            // single rectangle.
            return 1;
        }
        public static LongBool DeleteObject(uint p1) { var o = GdiHandles.Get(p1); if (!(o is TCanvas) && !(o is TFont)) GdiHandles.Free(p1); return o != null; }

        // ---- device contexts: a DC is a canvas of its own ----
        public static uint GetDC(uint hWnd) => GdiHandles.Of(new TCanvas());
        /// <summary>Selects the font p2 into the canvas DC; returns the font it held.</summary>
        public static uint SelectObject(uint DC, uint p2)
        {
            // Only fonts can be selected; Windows's SelectObject also takes pens, brushes, bitmaps
            // and regions, which here give 0.
            if (!(GdiHandles.Get(DC) is TCanvas c) || !(GdiHandles.Get(p2) is TFont f)) return 0;
            uint old = c.Font.Handle;
            c.Font = f;
            return old;
        }
        /// <summary>
        /// The font selected into the canvas is freed with it, whereas Windows's ReleaseDC leaves
        /// selected objects alive.
        /// </summary>
        public static int ReleaseDC(uint hWnd, uint hDC) { if (GdiHandles.Get(hDC) is TCanvas c) GdiHandles.Free(c.Font.Handle); GdiHandles.Free(hDC); return 1; }

        // ---- text ----
        public static uint CreateFontIndirect(ref tagLOGFONT p1) => GdiHandles.Of(p1);
        /// <summary>The metrics of the font of DC (a canvas, or a font handle).</summary>
        public static LongBool GetTextMetrics(uint DC, out tagTEXTMETRIC TM)
        {
            TM = default;
            var o = GdiHandles.Get(DC);
            var font = o is TCanvas c ? c.Font : o as TFont;
            if (font == null) return false;
            using (var f = font.Make())
            {
                var fam = f.FontFamily;
                float scale = f.Size / fam.GetEmHeight(f.Style);
                TM.tmAscent = (int)global::System.Math.Round(fam.GetCellAscent(f.Style) * scale);
                TM.tmDescent = (int)global::System.Math.Round(fam.GetCellDescent(f.Style) * scale);
                TM.tmHeight = TM.tmAscent + TM.tmDescent;
                // Average width is the width of one "x" and weight only 400 or 700, where Windows
                // gives the font's real values.
                TM.tmAveCharWidth = new TCanvas { Font = font }.TextWidth("x");
                TM.tmWeight = (font.Style & TFontStyles.fsBold) != 0 ? 700 : 400;
                TM.tmPitchAndFamily = (byte)(TRUETYPE_FONTTYPE | (font.Pitch == TFontPitch.fpFixed ? 0 : 1));
            }
            return true;
        }
        /// <summary>Writes lpString in lpRect on the canvas DC, by uFormat's DT_ flags; DT_CALCRECT only measures.</summary>
        public static int DrawText(uint hDC, string lpString, int nCount, ref TRect lpRect, uint uFormat)
        {
            if (!(GdiHandles.Get(hDC) is TCanvas c)) return 0;
            string s = lpString ?? "";
            if (nCount >= 0 && nCount < s.Length) s = s.Substring(0, nCount);
            if ((uFormat & DT_NOPREFIX) == 0) s = Face.Shown(s);
            int width = lpRect.Right - lpRect.Left;
            var lines = new System.Collections.Generic.List<string>();
            foreach (var para in (uFormat & DT_SINGLELINE) != 0 ? new[] { s.Replace("\r", "").Replace('\n', ' ') } : s.Replace("\r\n", "\n").Split('\n'))
            {
                if ((uFormat & DT_WORDBREAK) == 0 || width <= 0) { lines.Add(para); continue; }
                string line = "";
                foreach (var word in para.Split(' '))
                {
                    string t = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && c.TextWidth(t) > width) { lines.Add(line); line = word; } else line = t;
                }
                lines.Add(line);
            }
            int lh = c.TextHeight("Wg"), h = lh * lines.Count, w = 0;
            foreach (var l in lines) w = global::System.Math.Max(w, c.TextWidth(l));
            if ((uFormat & DT_CALCRECT) != 0) { lpRect.Right = lpRect.Left + w; lpRect.Bottom = lpRect.Top + h; return h; }
            int y = lpRect.Top;
            if ((uFormat & DT_SINGLELINE) != 0)
            {
                if ((uFormat & DT_VCENTER) != 0) y = (lpRect.Top + lpRect.Bottom - h) / 2;
                else if ((uFormat & DT_BOTTOM) != 0) y = lpRect.Bottom - h;
            }
            var old = c.Clip;
            if ((uFormat & DT_NOCLIP) == 0) c.Clip = new Region(new Rectangle(lpRect.Left, lpRect.Top, global::System.Math.Max(0, width), global::System.Math.Max(0, lpRect.Bottom - lpRect.Top)));
            // Text is drawn with a clear background, whereas Windows's DrawText fills behind it
            // unless the background mode is transparent.
            var bs = c.Brush.Style; c.Brush.Style = TBrushStyle.bsClear;
            try
            {
                foreach (var l in lines)
                {
                    int lw = c.TextWidth(l);
                    int x = (uFormat & DT_CENTER) != 0 ? (lpRect.Left + lpRect.Right - lw) / 2 : (uFormat & DT_RIGHT) != 0 ? lpRect.Right - lw : lpRect.Left;
                    c.TextOut(x, y, l);
                    y += lh;
                }
            }
            finally { c.Brush.Style = bs; c.Clip = old; }
            return h;
        }

        // ---- windows (the headless controls) ----
        public static LongBool IsWindowVisible(uint hWnd) => GdiHandles.Get(hWnd) is TControl w && w.Showing;
        public static LongBool ShowWindow(uint hWnd, int nCmdShow)
        {
            if (!(GdiHandles.Get(hWnd) is TControl w)) return false;
            bool was = w.Visible;
            w.Visible = nCmdShow != SW_HIDE;
            return was;
        }
        /// <summary>
        /// wBar and bShow are ignored and nothing is shown or hidden; this only reports whether the
        /// handle names a control.
        /// </summary>
        public static LongBool ShowScrollBar(uint hWnd, int wBar, LongBool bShow) => GdiHandles.Get(hWnd) is TControl;
    }
}
