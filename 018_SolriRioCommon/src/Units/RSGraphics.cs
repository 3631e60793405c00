/*
 * Provides colour and curve helpers for drawing. It clamps doubles into the 0..255 byte range, and
 * converts between TColor and TRGB using the Windows byte layout, where red is the low byte, then
 * green, then blue. It draws a polyline through the points that BezierPolygonPoints returns, and
 * evaluates the cubic B-spline and Catmull-Rom weights used to blend four control points. The
 * static constructor runs the class constructors of the units this code relies on and then calls
 * InitializeUnit.
 */
namespace SolriRio.Common.Units
{
    using System;

    public sealed partial class RSGraphics
    {
        static RSGraphics()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RSGraphics).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RSConstants).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelperFunctions).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StrUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ImgList).TypeHandle);
            InitializeUnit();
        }
        
        /// <summary>
        /// Entries at the same index here and in GradDirYDeltas form one (dx, dy) step. The eight
        /// pairs cover every neighbouring direction except (0,0); for example, index 3 is (1,0).
        /// </summary>
        public static readonly int[] GradDirXDeltas = new int[] {
                1,
                0,
                -1,
                1,
                -1,
                1,
                0,
                -1};
        
        public static readonly int[] GradDirYDeltas = new int[] {
                1,
                1,
                1,
                0,
                0,
                -1,
                -1,
                -1};
        
        /// <summary>
        /// Union of the 3D shape flags, so a style can be tested for being 3D by ANDing it with
        /// this set.
        /// </summary>
        public static readonly TRSShapeStyles ShapeStyles3D = TRSShapeStyles.ss3DRectangle | TRSShapeStyles.ss3DEllipse | TRSShapeStyles.ss3DDiamond | TRSShapeStyles.ss3DLeftTriangle | TRSShapeStyles.ss3DRightTriangle | TRSShapeStyles.ss3DUpTriangle | TRSShapeStyles.ss3DDownTriangle | TRSShapeStyles.ss3DRoundRect | TRSShapeStyles.ss3DSquare | TRSShapeStyles.ss3DCircle | TRSShapeStyles.ss3DRoundSquare;
        
        public static byte DoubleToByte(double D)
        {
            int I;
            // Math.Round rounds halves to even, so 2.5 gives 2. The checked cast throws
            // OverflowException for NaN, infinity or values outside Int64.
            global::System.Int64 Rounded = checked((global::System.Int64)(global::System.Math.Round(D)));
            // Adding 2^31 and comparing as unsigned accepts only Int32 values. For example,
            // 2147483648 becomes 2^32, which exceeds 4294967295 and throws, while -2147483648
            // becomes 0 and passes.
            if (((global::System.UInt64)(Rounded + (global::System.Int64)(2147483648L))) > (global::System.UInt64)4294967295UL)
                throw ((global::System.Exception)(global::Borland.Delphi.Units.System.__na1153d6ed83f190856326b55()));
            I = ((int)(Rounded));
            // Clamps in-range values rather than rejecting them, so 300.4 gives 255 and -7 gives
            // 0.
            if (I > 255)
                I = 255;
            if (I < 0)
                I = 0;
            if (((global::System.UInt32)(I)) > (global::System.UInt32)255)
                throw ((global::System.Exception)(global::Borland.Delphi.Units.System.__na1153d6ed83f190856326b55()));
            return ((byte)(I));
        }
        
        public static TRGB ColorToRGB(global::Borland.Vcl.TColor AColor)
        {
            TRGB Result = default(TRGB);
            // Each Get*Value call takes one byte of the 32-bit value, starting with red in the
            // lowest byte.
            Result.R = global::Borland.Vcl.Units.Windows.GetRValue(((global::System.UInt32)(AColor)));
            Result.G = global::Borland.Vcl.Units.Windows.GetGValue(((global::System.UInt32)(AColor)));
            Result.B = global::Borland.Vcl.Units.Windows.GetBValue(((global::System.UInt32)(AColor)));
            return Result;
        }
        
        public static global::Borland.Vcl.TColor RGBToColor(TRGB ARGB)
        {
            global::System.UInt32 ColorValue;
            // RGB packs R + G*256 + B*65536, so (255,128,0) gives 33023.
            ColorValue = global::Borland.Vcl.Units.Windows.RGB(ARGB.R, ARGB.G, ARGB.B);
            if (((global::System.Int32)(ColorValue)) < 0)
                throw ((global::System.Exception)(global::Borland.Delphi.Units.System.__na1153d6ed83f190856326b55()));
            return ((global::Borland.Vcl.TColor)(((global::System.Int32)(ColorValue))));
        }
        
        public static void DrawBezierPolygon([global::System.Runtime.InteropServices.InAttribute()] global::Borland.Vcl.TCanvas Canvas, global::Borland.Vcl.TPoint[] Vc, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool Smooth, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool Closed, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] int PointStep)
        {
            // Whatever points BezierPolygonPoints builds from Vc and the Smooth, Closed and
            // PointStep options are drawn as an open polyline. Smooth and Closed default to false
            // and PointStep to 1.
            Canvas.Polyline(BezierPolygonPoints(Vc, Smooth, Closed, PointStep));
        }
        
        /// <summary>
        /// Every basis result passes through here, so a NaN or infinite value surfaces as an
        /// OverflowException instead of reaching drawing code.
        /// </summary>
        private static double CheckFinite(double Value)
        {
            if (double.IsNaN(Value) || double.IsInfinity(Value))
                throw new global::System.OverflowException();
            return Value;
        }
        
        /// <summary>
        /// For j 0..3, returns the uniform cubic B-spline weight of the j-th of four control points
        /// at parameter x. For j 10..13, it returns the matching Catmull-Rom weight. Within each
        /// group the four weights sum to 1. Any other j returns 0.
        /// </summary>
        internal static double CubicBSplineBasis(double x, Byte j)
        {
            double Result = 0;
            switch (j) {
                case (byte)(0):
                    {
                        x = CheckFinite(1.0 - x);
                        // This is (1-x)^3/6. At x=0 the B-spline weights are 1/6, 2/3, 1/6 and 0,
                        // so the curve does not pass through a control point.
                        Result = CheckFinite(x*x*x/6);
                        break;
                    }
                case (byte)(1):
                    {
                        Result = CheckFinite(x*x*(x/2-1)+0.66666666666666663);
                        break;
                    }
                case (byte)(2):
                    {
                        Result = CheckFinite(((x*(1+x*(1-x)))/2)+0.16666666666666666);
                        break;
                    }
                case (byte)(3):
                    {
                        Result = CheckFinite(x*x*x/6);
                        break;
                    }
                case (byte)(10):
                    {
                        // At x=0 the Catmull-Rom weights are 0, 1, 0 and 0, so the curve passes
                        // exactly through the second control point. At x=1 it passes through the
                        // third.
                        Result = CheckFinite(-(1-x)*(1-x)*x/2);
                        break;
                    }
                case (byte)(11):
                    {
                        Result = CheckFinite(1+x*x*(-5+3*x)/2);
                        break;
                    }
                case (byte)(12):
                    {
                        Result = CheckFinite((x*(1+x*(4-3*x)))/2);
                        break;
                    }
                case (byte)(13):
                    {
                        Result = CheckFinite(-((1-x)*x*x/2));
                        break;
                    }
                default: 
                    {
                        break;
                    }
            }
            return Result;
        }
    }
}
