/*
 * Draws one filled rectangle, circle, isosceles triangle or right triangle on a VCL canvas inside
 * a given rectangle. Optionally it draws a two-tone bevel first. The orientation picks which way a
 * triangle points and which of the two bevel colors goes on which side. When a circle or triangle
 * is bevelled, the rectangle shrinks by BevelSize before the main shape is drawn. The rectangle
 * the shape finally used is returned to the caller.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.Common.Units
{
	public sealed partial class RSGraphics
	{
		/// <summary>
		/// Returns the rectangle the main shape was drawn in. If Shape matches no case, nothing is
		/// drawn and CanvasRect comes back unchanged.
		/// </summary>
		public static TRect DrawShape([In] TCanvas Canvas, [In] TRect CanvasRect, [In] SolriRio.Common.TShape Shape, [In] SolriRio.Common.TShapeOrientation ShapeOrientation, [In] bool Bevel, [In] int BevelSize)
		{
			// The first and second chord colors paint the two halves of a bevelled circle. The
			// top-left and bottom-right colors go to Frame3DExt for a bevelled rectangle.
			TColor firstChordColor;
			TColor topLeftColor;
			TColor secondChordColor;
			TColor bottomRightColor;
			TColor oldBrushColor;
			TPenStyle oldPenStyle;
			// Each orientation assigns the two fixed colors 8421504 and 12632256 to the four bevel
			// roles. For example, soDown uses 8421504 on the top-left and 12632256 on the
			// bottom-right, the reverse of the default case.
			switch (ShapeOrientation)
			{
			case SolriRio.Common.TShapeOrientation.soDown:
				firstChordColor = (TColor)8421504;
				topLeftColor = (TColor)8421504;
				secondChordColor = (TColor)12632256;
				bottomRightColor = (TColor)12632256;
				break;
			case SolriRio.Common.TShapeOrientation.soLeft:
				firstChordColor = (TColor)12632256;
				topLeftColor = (TColor)8421504;
				secondChordColor = (TColor)8421504;
				bottomRightColor = (TColor)12632256;
				break;
			case SolriRio.Common.TShapeOrientation.soRight:
				firstChordColor = (TColor)8421504;
				topLeftColor = (TColor)12632256;
				secondChordColor = (TColor)12632256;
				bottomRightColor = (TColor)8421504;
				break;
			// Any orientation other than soDown, soLeft and soRight lands here, including values
			// outside the enum.
			default:
				firstChordColor = (TColor)12632256;
				topLeftColor = (TColor)12632256;
				secondChordColor = (TColor)8421504;
				bottomRightColor = (TColor)8421504;
				break;
			}
			// result starts as the caller's rectangle and is only changed by the bevel steps
			// below.
			TRect result = CanvasRect;
			switch (Shape)
			{
			case SolriRio.Common.TShape.sRect:
				if (Bevel)
				{
					// result is passed by ref, so FillRect uses whatever rectangle Frame3DExt
					// leaves in it.
					Frame3DExt(Canvas, ref result, topLeftColor, bottomRightColor, BevelSize, false, 0, 0);
				}
				Canvas.FillRect(result);
				break;
			// The bevel is two chords over the full rectangle, and the ellipse is then drawn
			// inside the shrunken rectangle on top of them.
			case SolriRio.Common.TShape.sCircle:
				if (Bevel)
				{
					oldBrushColor = Canvas.Brush.Color;
					oldPenStyle = Canvas.Pen.Style;
					// The pen is cleared so the bevel pieces have no outline. Pen and brush are
					// restored afterwards so the main shape uses the caller's settings.
					Canvas.Pen.Style = TPenStyle.psClear;
					Canvas.Brush.Color = firstChordColor;
					// Under GDI's default counterclockwise arc direction, this chord runs from the
					// top-right toward the bottom-left and covers the upper-left half of the
					// ellipse.
					Canvas.Chord(result.Left, result.Top, result.Right, result.Bottom, result.Right, result.Top, result.Left, result.Bottom);
					Canvas.Brush.Color = secondChordColor;
					// Swapping the radial points fills the opposite, lower-right half, so the two
					// chords together cover the whole ellipse.
					Canvas.Chord(result.Left, result.Top, result.Right, result.Bottom, result.Left, result.Bottom, result.Right, result.Top);
					// A negative inflate moves each side inward. For example, (0,0,20,20) with
					// BevelSize 3 becomes (3,3,17,17). A negative BevelSize would enlarge the
					// rectangle instead, and checked makes negating int.MinValue throw.
					Windows.InflateRect(ref result, checked(0 - BevelSize), checked(0 - BevelSize));
					Canvas.Pen.Style = oldPenStyle;
					Canvas.Brush.Color = oldBrushColor;
				}
				// The ellipse is filled with the restored caller brush.
				Canvas.Ellipse(result);
				break;
			case SolriRio.Common.TShape.sIsoscelesTriangle:
			{
				TPoint[] points;
				// Holds three facet triangles that all meet at the rectangle's centre (midX,
				// midY), not at the triangle's centroid.
				TPoint[][] bevelPoints = new TPoint[3][];
				if (Bevel)
				{
					oldBrushColor = Canvas.Brush.Color;
					oldPenStyle = Canvas.Pen.Style;
					Canvas.Pen.Style = TPenStyle.psClear;
					switch (ShapeOrientation)
					{
					case SolriRio.Common.TShapeOrientation.soDown:
						bevelPoints[0] = new TPoint[3];
						// Midpoints use integer division. For example, Left 10 and Right 31 give
						// 10 + 21/2 = 20.
						bevelPoints[0][0].X = checked(result.Left + (result.Right - result.Left) / 2);
						bevelPoints[0][0].Y = result.Bottom;
						bevelPoints[0][1].X = result.Left;
						bevelPoints[0][1].Y = result.Top;
						bevelPoints[0][2].X = bevelPoints[0][0].X;
						bevelPoints[0][2].Y = checked(result.Top + (result.Bottom - result.Top) / 2);
						bevelPoints[1] = new TPoint[3];
						bevelPoints[1][0].X = result.Left;
						bevelPoints[1][0].Y = result.Top;
						bevelPoints[1][1].X = result.Right;
						bevelPoints[1][1].Y = result.Top;
						bevelPoints[1][2].X = bevelPoints[0][2].X;
						bevelPoints[1][2].Y = bevelPoints[0][2].Y;
						bevelPoints[2] = new TPoint[3];
						bevelPoints[2][0].X = result.Right;
						bevelPoints[2][0].Y = result.Top;
						bevelPoints[2][1].X = bevelPoints[0][0].X;
						bevelPoints[2][1].Y = result.Bottom;
						bevelPoints[2][2].X = bevelPoints[0][2].X;
						bevelPoints[2][2].Y = bevelPoints[0][2].Y;
						// These facets use the fixed colors, not the orientation-derived ones. For
						// soDown, the left and top facets are 12632256 and the right facet is
						// 8421504.
						Canvas.Brush.Color = (TColor)12632256;
						Canvas.Polygon(bevelPoints[0]);
						Canvas.Brush.Color = (TColor)12632256;
						Canvas.Polygon(bevelPoints[1]);
						Canvas.Brush.Color = (TColor)8421504;
						Canvas.Polygon(bevelPoints[2]);
						break;
					// For a left-pointing apex, the facets are upper 12632256, right edge 8421504
					// and lower 8421504.
					case SolriRio.Common.TShapeOrientation.soLeft:
						bevelPoints[0] = new TPoint[3];
						bevelPoints[0][0].X = result.Left;
						bevelPoints[0][0].Y = checked(result.Top + (result.Bottom - result.Top) / 2);
						bevelPoints[0][1].X = result.Right;
						bevelPoints[0][1].Y = result.Top;
						bevelPoints[0][2].X = checked(result.Left + (result.Right - result.Left) / 2);
						bevelPoints[0][2].Y = bevelPoints[0][0].Y;
						bevelPoints[1] = new TPoint[3];
						bevelPoints[1][0].X = result.Right;
						bevelPoints[1][0].Y = result.Top;
						bevelPoints[1][1].X = result.Right;
						bevelPoints[1][1].Y = result.Bottom;
						bevelPoints[1][2].X = bevelPoints[0][2].X;
						bevelPoints[1][2].Y = bevelPoints[0][2].Y;
						bevelPoints[2] = new TPoint[3];
						bevelPoints[2][0].X = result.Right;
						bevelPoints[2][0].Y = result.Bottom;
						bevelPoints[2][1].X = result.Left;
						bevelPoints[2][1].Y = bevelPoints[0][0].Y;
						bevelPoints[2][2].X = bevelPoints[0][2].X;
						bevelPoints[2][2].Y = bevelPoints[0][2].Y;
						Canvas.Brush.Color = (TColor)12632256;
						Canvas.Polygon(bevelPoints[0]);
						Canvas.Brush.Color = (TColor)8421504;
						Canvas.Polygon(bevelPoints[1]);
						Canvas.Brush.Color = (TColor)8421504;
						Canvas.Polygon(bevelPoints[2]);
						break;
					// For a right-pointing apex, the facets are upper 12632256, left edge 12632256
					// and lower 8421504.
					case SolriRio.Common.TShapeOrientation.soRight:
						bevelPoints[0] = new TPoint[3];
						bevelPoints[0][0].X = result.Right;
						bevelPoints[0][0].Y = checked(result.Top + (result.Bottom - result.Top) / 2);
						bevelPoints[0][1].X = result.Left;
						bevelPoints[0][1].Y = result.Top;
						bevelPoints[0][2].X = checked(result.Left + (result.Right - result.Left) / 2);
						bevelPoints[0][2].Y = bevelPoints[0][0].Y;
						bevelPoints[1] = new TPoint[3];
						bevelPoints[1][0].X = result.Left;
						bevelPoints[1][0].Y = result.Bottom;
						bevelPoints[1][1].X = result.Left;
						bevelPoints[1][1].Y = result.Top;
						bevelPoints[1][2].X = bevelPoints[0][2].X;
						bevelPoints[1][2].Y = bevelPoints[0][2].Y;
						bevelPoints[2] = new TPoint[3];
						bevelPoints[2][0].X = result.Left;
						bevelPoints[2][0].Y = result.Bottom;
						bevelPoints[2][1].X = result.Right;
						bevelPoints[2][1].Y = bevelPoints[0][0].Y;
						bevelPoints[2][2].X = bevelPoints[0][2].X;
						bevelPoints[2][2].Y = bevelPoints[0][2].Y;
						Canvas.Brush.Color = (TColor)12632256;
						Canvas.Polygon(bevelPoints[0]);
						Canvas.Brush.Color = (TColor)12632256;
						Canvas.Polygon(bevelPoints[1]);
						Canvas.Brush.Color = (TColor)8421504;
						Canvas.Polygon(bevelPoints[2]);
						break;
					// In the default case the apex is at the top middle, with the left facet
					// 12632256 and the right and bottom facets 8421504.
					default:
						bevelPoints[0] = new TPoint[3];
						bevelPoints[0][0].X = checked(result.Left + (result.Right - result.Left) / 2);
						bevelPoints[0][0].Y = result.Top;
						bevelPoints[0][1].X = result.Left;
						bevelPoints[0][1].Y = result.Bottom;
						bevelPoints[0][2].X = bevelPoints[0][0].X;
						bevelPoints[0][2].Y = checked(result.Top + (result.Bottom - result.Top) / 2);
						bevelPoints[1] = new TPoint[3];
						bevelPoints[1][0].X = result.Right;
						bevelPoints[1][0].Y = result.Bottom;
						bevelPoints[1][1].X = bevelPoints[0][0].X;
						bevelPoints[1][1].Y = result.Top;
						bevelPoints[1][2].X = bevelPoints[0][2].X;
						bevelPoints[1][2].Y = bevelPoints[0][2].Y;
						bevelPoints[2] = new TPoint[3];
						bevelPoints[2][0].X = result.Left;
						bevelPoints[2][0].Y = result.Bottom;
						bevelPoints[2][1].X = result.Right;
						bevelPoints[2][1].Y = result.Bottom;
						bevelPoints[2][2].X = bevelPoints[0][2].X;
						bevelPoints[2][2].Y = bevelPoints[0][2].Y;
						Canvas.Brush.Color = (TColor)12632256;
						Canvas.Polygon(bevelPoints[0]);
						Canvas.Brush.Color = (TColor)8421504;
						Canvas.Polygon(bevelPoints[1]);
						Canvas.Brush.Color = (TColor)8421504;
						Canvas.Polygon(bevelPoints[2]);
						break;
					}
					// The facets were drawn over the full rectangle. The shrink leaves a border of
					// them visible around the main triangle.
					Windows.InflateRect(ref result, checked(0 - BevelSize), checked(0 - BevelSize));
					Canvas.Pen.Style = oldPenStyle;
					Canvas.Brush.Color = oldBrushColor;
				}
				// The vertices come from result, which is already shrunk when Bevel is set.
				points = new TPoint[3];
				switch (ShapeOrientation)
				{
				case SolriRio.Common.TShapeOrientation.soDown:
					// soDown puts the apex at the bottom middle and the base along the top edge.
					// The default case mirrors this with the apex on top.
					points[0].X = checked(result.Left + (result.Right - result.Left) / 2);
					points[0].Y = result.Bottom;
					points[1].X = result.Left;
					points[1].Y = result.Top;
					points[2].X = result.Right;
					points[2].Y = result.Top;
					break;
				case SolriRio.Common.TShapeOrientation.soLeft:
					points[0].X = result.Left;
					points[0].Y = checked(result.Top + (result.Bottom - result.Top) / 2);
					points[1].X = result.Right;
					points[1].Y = result.Top;
					points[2].X = result.Right;
					points[2].Y = result.Bottom;
					break;
				case SolriRio.Common.TShapeOrientation.soRight:
					points[0].X = result.Right;
					points[0].Y = checked(result.Top + (result.Bottom - result.Top) / 2);
					points[1].X = result.Left;
					points[1].Y = result.Top;
					points[2].X = result.Left;
					points[2].Y = result.Bottom;
					break;
				default:
					points[0].X = checked(result.Left + (result.Right - result.Left) / 2);
					points[0].Y = result.Top;
					points[1].X = result.Left;
					points[1].Y = result.Bottom;
					points[2].X = result.Right;
					points[2].Y = result.Bottom;
					break;
				}
				// The outline uses the restored caller pen and the fill uses the restored caller
				// brush.
				Canvas.Polygon(points);
				break;
			}
			case SolriRio.Common.TShape.sRightTriangle:
			{
				TPoint[] points;
				if (Bevel)
				{
					oldBrushColor = Canvas.Brush.Color;
					oldPenStyle = Canvas.Pen.Style;
					Canvas.Pen.Style = TPenStyle.psClear;
					Canvas.Brush.Color = firstChordColor;
					Canvas.Brush.Color = secondChordColor;
					// Only the shrink by BevelSize affects the triangle drawn below. The pen style
					// and brush color are restored to the caller's values.
					Windows.InflateRect(ref result, checked(0 - BevelSize), checked(0 - BevelSize));
					Canvas.Pen.Style = oldPenStyle;
					Canvas.Brush.Color = oldBrushColor;
				}
				points = new TPoint[3];
				// Each case picks the corner that holds the right angle: top-left for soDown,
				// top-right for soLeft, bottom-left for soRight and bottom-right by default.
				switch (ShapeOrientation)
				{
				case SolriRio.Common.TShapeOrientation.soDown:
					points[0].X = result.Left;
					points[0].Y = result.Bottom;
					points[1].X = result.Left;
					points[1].Y = result.Top;
					points[2].X = result.Right;
					points[2].Y = result.Top;
					break;
				case SolriRio.Common.TShapeOrientation.soLeft:
					points[0].X = result.Left;
					points[0].Y = result.Top;
					points[1].X = result.Right;
					points[1].Y = result.Top;
					points[2].X = result.Right;
					points[2].Y = result.Bottom;
					break;
				case SolriRio.Common.TShapeOrientation.soRight:
					points[0].X = result.Right;
					points[0].Y = result.Bottom;
					points[1].X = result.Left;
					points[1].Y = result.Top;
					points[2].X = result.Left;
					points[2].Y = result.Bottom;
					break;
				default:
					points[0].X = result.Right;
					points[0].Y = result.Top;
					points[1].X = result.Left;
					points[1].Y = result.Bottom;
					points[2].X = result.Right;
					points[2].Y = result.Bottom;
					break;
				}
				Canvas.Polygon(points);
				break;
			}
			}
			// Callers can use this rectangle to place content inside the drawn shape.
			return result;
		}
	}
}
