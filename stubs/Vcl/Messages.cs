// Stand-in for Borland's unit Messages (records in Borland.Vcl, constants in Borland.Vcl.Units.Messages):
// the window and control messages the headless controls dispatch to their [MessageMethod] handlers.
// Written from the callers in this project; not Borland's code.
namespace Borland.Vcl
{
    public struct TMessage
    {
        public int Msg, WParam, LParam, Result;
        public TMessage(int Msg, int WParam, int LParam) { this.Msg = Msg; this.WParam = WParam; this.LParam = LParam; Result = 0; }
    }
    public struct TWMSize
    {
        public int Msg, SizeType;
        public short Width, Height;
        public int Result;
        public static implicit operator TWMSize(TMessage m) => new TWMSize { Msg = m.Msg, SizeType = m.WParam, Width = (short)(m.LParam & 0xFFFF), Height = (short)(m.LParam >> 16), Result = m.Result };
        public static implicit operator TMessage(TWMSize m) => new TMessage(m.Msg, m.SizeType, (m.Height << 16) | (m.Width & 0xFFFF)) { Result = m.Result };
    }
}

namespace Borland.Vcl.Units
{
    public class Messages
    {
        public const int WM_SIZE = 5, WM_KEYDOWN = 0x100, WM_KEYUP = 0x101,
            WM_CHAR = 0x102, WM_MOUSEMOVE = 0x200, WM_LBUTTONDOWN = 0x201, WM_LBUTTONUP = 0x202, WM_LBUTTONDBLCLK = 0x203,
            WM_RBUTTONDOWN = 0x204, WM_RBUTTONUP = 0x205, WM_MBUTTONDOWN = 0x207, WM_MBUTTONUP = 0x208, WM_PASTE = 0x302,
            WM_USER = 0x400, LB_ADDSTRING = 0x180, LB_INSERTSTRING = 0x181, LB_DELETESTRING = 0x182, LB_RESETCONTENT = 0x184, LB_GETHORIZONTALEXTENT = 0x193,
            LB_SETHORIZONTALEXTENT = 0x194;
        public const int CM_BASE = 0xB000, CM_ENABLEDCHANGED = CM_BASE + 3, CM_COLORCHANGED = CM_BASE + 4, CM_FONTCHANGED = CM_BASE + 5,
            CM_VISIBLECHANGED = CM_BASE + 9, CM_TEXTCHANGED = CM_BASE + 18;
    }
}
