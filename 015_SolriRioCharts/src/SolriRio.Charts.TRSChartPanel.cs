/*
 * Declares small internal structs that each bundle a canvas, a rectangle or a set of tick-drawing
 * values into one value type, so related values travel together. LayoutKind.Auto lets the runtime
 * choose the field order, so none of these structs can be marshaled to unmanaged code that expects
 * a fixed layout.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using SolriRio.Common;

namespace SolriRio.Charts
{
    
    [StructLayout(LayoutKind.Auto)]
    internal struct AxisTickLayout
    {
        public TRect MinorTickLine;
        public System.Double MinorDelta;
        public Single DeltaX;
        public Single DeltaXSquared;
        public Single DeltaYSquared;
        public Single DeltaY;
        public TRSPoint MajPt;
        public TRect MajorTickLine;
        public TPoint LineLength;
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
    
    [StructLayout(LayoutKind.Auto)]
    internal struct CanvasRectHolder
    {
        public TCanvas Canvas;
        public TRect ARect;
    }
}
