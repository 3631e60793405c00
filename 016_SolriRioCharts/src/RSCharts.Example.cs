/*
 * Small value structs that bundle drawing data: AxisTickLayout gathers the positions, deltas and
 * line extents for one axis tick, and each holder struct wraps one array, rectangle or canvas, or
 * a rectangle with a canvas.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;
using SolriRio.Common;

namespace SolriRio.Charts
{
    [StructLayout(LayoutKind.Auto)]
    internal struct AxisTickLayout
    {
        public TRect MinorTickLine;
        public double MinorDelta;
        public float DeltaX;
        public float SecondDeltaX;
        public float SecondDeltaY;
        public float DeltaY;
        public TRSPoint MajPt;
        public TRect MajorTickLine;
        public TPoint LineLength;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ChartGroupHolder
    {
        public ChartGroupInfo[] GroupAry;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct RectHolder
    {
        public TRect ARect;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct CanvasHolder
    {
        public TCanvas Canvas;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct RectCanvasHolder
    {
        public TRect ARect;
        public TCanvas Canvas;
    }

    /// <summary>
    /// Holds the same two members as RectCanvasHolder; under LayoutKind.Auto, declaring them in the
    /// other order does not fix a different memory order.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct CanvasRectHolder
    {
        public TCanvas Canvas;
        public TRect ARect;
    }
}
