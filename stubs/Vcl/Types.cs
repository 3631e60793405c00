// Stand-in for Borland's unit Types (TRect, TPoint, TSize in Borland.Vcl; the routines in
// Borland.Vcl.Units.Types). Written from the callers in this project; not Borland's code.
namespace Borland.Vcl
{
    public struct TPoint
    {
        public int X, Y;
        public TPoint(int X, int Y) { this.X = X; this.Y = Y; }
        public override string ToString() => "(" + X + "," + Y + ")";
    }

    public struct TSize
    {
        public int cx, cy;
        public TSize(int cx, int cy) { this.cx = cx; this.cy = cy; }
        public static TSize Create(int cx, int cy) => new TSize(cx, cy);
        public int Width { get => cx; set => cx = value; }
        public int Height { get => cy; set => cy = value; }
    }

    public struct TRect
    {
        public int Left, Top, Right, Bottom;
        public TRect(int Left, int Top, int Right, int Bottom) { this.Left = Left; this.Top = Top; this.Right = Right; this.Bottom = Bottom; }
        public TPoint TopLeft { get => new TPoint(Left, Top); set { Left = value.X; Top = value.Y; } }
        public TPoint BottomRight { get => new TPoint(Right, Bottom); set { Right = value.X; Bottom = value.Y; } }
        public override string ToString() => "(" + Left + "," + Top + "," + Right + "," + Bottom + ")";
    }
}

namespace Borland.Vcl.Types
{
    /// <summary>The namespace the parts name in `using` lines; what they use of the unit is in Borland.Vcl.</summary>
    internal static class Unit { }
}

namespace Borland.Vcl.Units
{
    public class Types
    {
        public static TPoint Point(int AX, int AY) => new TPoint(AX, AY);
        public static TRect Rect(int ALeft, int ATop, int ARight, int ABottom) => new TRect(ALeft, ATop, ARight, ABottom);
        public static TRect Rect(TPoint ATopLeft, TPoint ABottomRight) => new TRect(ATopLeft.X, ATopLeft.Y, ABottomRight.X, ABottomRight.Y);
        public static TPoint CenterPoint(TRect Rect) => new TPoint((Rect.Left + Rect.Right) / 2, (Rect.Top + Rect.Bottom) / 2);
        public static bool OffsetRect(ref TRect Rect, int DX, int DY) { Rect.Left += DX; Rect.Right += DX; Rect.Top += DY; Rect.Bottom += DY; return true; }
        public static bool InflateRect(ref TRect Rect, int DX, int DY) { Rect.Left -= DX; Rect.Right += DX; Rect.Top -= DY; Rect.Bottom += DY; return true; }
        public static bool PtInRect(TRect Rect, TPoint P) => P.X >= Rect.Left && P.X < Rect.Right && P.Y >= Rect.Top && P.Y < Rect.Bottom;
        public static bool EqualRect(TRect R1, TRect R2) => R1.Left == R2.Left && R1.Top == R2.Top && R1.Right == R2.Right && R1.Bottom == R2.Bottom;
        public static bool PointsEqual(TPoint P1, TPoint P2) => P1.X == P2.X && P1.Y == P2.Y;
        public static bool IsRectEmpty(TRect Rect) => Rect.Right <= Rect.Left || Rect.Bottom <= Rect.Top;
        /// <summary>The overlap of R1 and R2 (empty, all zero, when they do not meet).</summary>
        public static bool IntersectRect(out TRect Rect, TRect R1, TRect R2)
        {
            Rect = new TRect(System.Math.Max(R1.Left, R2.Left), System.Math.Max(R1.Top, R2.Top), System.Math.Min(R1.Right, R2.Right), System.Math.Min(R1.Bottom, R2.Bottom));
            if (IsRectEmpty(Rect)) { Rect = new TRect(); return false; }
            return true;
        }
    }
}
