/*
 * Converts numbers and colours and supplies spline weights for the shared graphics class.
 * DoubleToByte rounds and clamps a real to a byte, ColorToRGB and RGBToColor split and repack a
 * TColor, DrawBezierPolygon draws BezierPolygonPoints' result as a polyline, and BezierCoefficient
 * gives one control point's cubic weight.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.Common.Units
{
	public sealed partial class RSGraphics
	{
		/// <summary>
		/// Index i pairs GradDirXDeltas[i] with GradDirYDeltas[i], giving the eight neighbour
		/// offsets without (0,0), from (1,1) at index 0 to (-1,-1) at index 7.
		/// </summary>
		public static readonly int[] GradDirXDeltas = new int[]{1, 0, -1, 1, -1, 1, 0, -1}, GradDirYDeltas = new int[]{1, 1, 1, 0, 0, -1, -1, -1};
		public static readonly TRSShapeStyles ShapeStyles3D = TRSShapeStyles.ss3DRectangle | TRSShapeStyles.ss3DEllipse | TRSShapeStyles.ss3DDiamond | TRSShapeStyles.ss3DLeftTriangle | TRSShapeStyles.ss3DRightTriangle | TRSShapeStyles.ss3DUpTriangle | TRSShapeStyles.ss3DDownTriangle | TRSShapeStyles.ss3DRoundRect | TRSShapeStyles.ss3DSquare | TRSShapeStyles.ss3DCircle | TRSShapeStyles.ss3DRoundSquare;
		static RSGraphics()
		{
			mg();
		}
		public static byte DoubleToByte(double D)
		{
			// Math.Round rounds halves to even, so 2.5 gives 2; 300.4 then clamps to 255 and -2.6
			// to 0, but a value outside the int range throws instead of clamping.
			long l = (long)System.Math.Round(D);
			if (l >= int.MinValue && l <= int.MaxValue) { }
			else
			{
				throw new System.OverflowException();
			}
			int I = (int)l;
			if (I > 255) { I = 255; }
			if (I < 0) { I = 0; }
			if ((uint)I <= 255) { }
			else
			{
				throw new System.OverflowException();
			}
			return System.Convert.ToByte(I);
		}
		public static TRGB ColorToRGB(TColor AColor)
		{
			TRGB result;
			result.R = (byte)Windows.GetRValue((uint)(int)AColor);
			result.G = (byte)Windows.GetGValue((uint)(int)AColor);
			result.B = (byte)Windows.GetBValue((uint)(int)AColor);
			return result;
		}
		public static TColor RGBToColor(TRGB ARGB)
		{
			uint U = Windows.RGB(ARGB.R, ARGB.G, ARGB.B);
			if (U <= int.MaxValue) { }
			else
			{
				throw new System.OverflowException();
			}
			return (TColor)System.Convert.ToInt32(U);
		}
		public static void DrawBezierPolygon(TCanvas Canvas, TPoint[] Vc, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool Smooth, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool Closed, [System.Runtime.InteropServices.DefaultParameterValue(1)] int PointStep) => Canvas.Polyline(BezierPolygonPoints(Vc, Smooth, Closed, PointStep));
		/// <summary>
		/// Cases 0–3 are the uniform cubic B-spline weights and 10–13 the cardinal ones; any other
		/// j returns 0. At x = 0 the B-spline weights are 1/6, 2/3, 1/6, 0 and the cardinal weights
		/// 0, 1, 0, 0, so the cardinal curve passes through the second point.
		/// </summary>
		internal static double BezierCoefficient(double x, byte j)
		{
			double result = 0d;
			// here is the polynomial part:
			switch (j)
			{
			// B-spline
			case 0:
				x = 1.0 - x;
				result = x * x * x / 6.0;
				break;
			case 1:
				result = x * x * (x / 2.0 - 1.0) + 2.0 / 3.0;
				break;
			case 2:
				result = x * (1.0 + x * (1.0 - x)) / 2.0 + 1.0 / 6.0;
				break;
			case 3:
				result = x * x * x / 6.0;
				break;
			// cardinal spline
			case 10:
				result = -(1.0 - x) * (1.0 - x) * x / 2.0;
				break;
			case 11:
				result = 1.0 + x * x * (-5.0 + 3.0 * x) / 2.0;
				break;
			case 12:
				result = x * (1.0 + x * (4.0 - 3.0 * x)) / 2.0;
				break;
			case 13:
				result = -(1.0 - x) * x * x / 2.0;
				break;
			}
			return result;
		}
	}
}
