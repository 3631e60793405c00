/*
 * Moves a point in place a given distance along its line toward another point, and returns the
 * point's original position.
 */
using System;
using SolriRio.Common;
using Borland.Vcl;

namespace SolriRio.Common.Units
{
    public sealed partial class RSGraphics
    {
        public static TPoint OffsetPoint(ref TPoint Pt, TPoint LineEndPt, double Dist)
        {
            double LSqr;
            TPoint Result = Pt;
            LSqr = Math.Sqrt(checked((LineEndPt.Y - Pt.Y) * (LineEndPt.Y - Pt.Y) + (LineEndPt.X - Pt.X) * (LineEndPt.X - Pt.X)));
            // Example: Pt at (0,0), LineEndPt at (3,4) and Dist 10 give length 5, so Pt becomes
            // (6,8). If the points coincide, the ratio is not finite and the checked cast throws.
            Pt.Y = checked((int)(Pt.Y + (long)System.Math.Round((LineEndPt.Y - Pt.Y) * (Dist / LSqr))));
            Pt.X = checked((int)(Pt.X + (long)System.Math.Round((LineEndPt.X - Pt.X) * (Dist / LSqr))));
            return Result;
        }
    }
}
