/*
 * Moves a point along the straight line toward another point by a given distance, updating the
 * caller's point through ref and returning its earlier value.
 */
using System;
using Borland.Vcl;

namespace SolriRio.Common.Units
{
    sealed public partial class RSGraphics
    {
        /// <summary>
        /// Pt and LineEndPt must differ, because TempDist, their Euclidean distance, is the
        /// divisor. Example: Pt (0,0), LineEndPt (3,4), Dist 2 gives TempDist 5 and ratio 0.4; Y
        /// becomes Round(1.6) = 2 and X Round(1.2) = 1, so Pt ends at (1,2) and (0,0) is returned.
        /// A negative Dist moves away from LineEndPt, and a Dist above TempDist passes beyond it.
        /// </summary>
        public static TPoint OffsetPoint(ref TPoint Pt, TPoint LineEndPt, double Dist)
        {
            double TempDist;

            TPoint Result;

            Result = Pt;
            TempDist = Borland.Delphi.Units.System.Sqrt(((LineEndPt.Y - Pt.Y) * (LineEndPt.Y - Pt.Y)) +
                                                        ((LineEndPt.X - Pt.X) * (LineEndPt.X - Pt.X)));

            // Math.Round rounds halves to the nearest even value, so a step of 2.5 becomes 2; Y is
            // updated first, but the X step below still reads the unchanged Pt.X.
            Pt.Y = (int)(Pt.Y + Math.Round((LineEndPt.Y - Pt.Y) * (Dist / TempDist)));

            Pt.X = (int)(Pt.X + Math.Round((LineEndPt.X - Pt.X) * (Dist / TempDist)));

            return Result;
        }

        public static void mg()
        {
        }


        private class TypeHolders
        {
            TRSPoint TRSPoint;

            TRSRect TRSRect;
            TArrowOption TArrowOption;
            TArrowOptions TArrowOptions;
            TRSShapeStyle TRSShapeStyle;
            TRSShapeStyles TRSShapeStyles;
            TConnectionPoint TConnectionPoint;
            TGradientOrientation TGradientOrientation;
            TGradientDirection TGradientDirection;
            Int32[] TGradientDirDeltas;
            TProgressDirection TProgressDirection;
            TProgressDisplayType TProgressDisplayType;
            TProgressOrientation TProgressOrientation;
            TShape TShape;
            TShapeOrientation TShapeOrientation;
            TPoint[] TPoints;
            TRSPoint[] TRSPoints;
            TDegree TDegree;
            TRGB TRGB;
            TColor[] TColors;

            TPixelFormats TPixelFormats;

            tagRGBQUAD[] TRGBQuads;

            tagPALETTEENTRY[] TPaletteEntries;

            _TRIVERTEX _TRIVERTEX;


            _TRIVERTEX TTriVertex;


            _TRIVERTEX TRIVERTEX;
        }
    }
}
