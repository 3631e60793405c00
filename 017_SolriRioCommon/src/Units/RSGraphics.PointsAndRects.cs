using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.Common.Units
{
	/// <summary>
	/// Das RSGraphics-Modul, es enthält Funktionen und Prozeduren zum vereinfachten arbeiten mit Vcl.Graphics.
	/// </summary>
	public sealed partial class RSGraphics
	{

		/// <summary>
		/// Prüft, ob der Wert endlich ist, und löst sonst eine OverflowException aus.
		/// </summary>
		/// <param name="Value">Der zu prüfende Wert.</param>
		/// <returns>Der unveränderte Wert.</returns>
		private static double CheckFinite(double Value)
		{
			// Floating-point division by zero yields NaN or infinity instead of throwing, so every
			// derived double passes through here to turn that into an OverflowException before it
			// reaches drawing or rounding.
			if (double.IsNaN(Value) || double.IsInfinity(Value))
			{
				throw new OverflowException();
			}
			return Value;
		}


		/// <summary>
		/// Prüft, ob der Wert endlich ist, und löst sonst eine OverflowException aus.
		/// </summary>
		/// <param name="Value">Der zu prüfende Wert.</param>
		/// <returns>Der unveränderte Wert.</returns>
		private static float CheckFinite(float Value)
		{
			// The float overload is needed because a double that is finite can still become
			// infinity when narrowed to float, so the check runs again after each narrowing.
			if (float.IsNaN(Value) || float.IsInfinity(Value))
			{
				throw new OverflowException();
			}
			return Value;
		}


		/// <summary>
		/// Zeichnet eine kreisförmige Fortschrittsanzeige.
		/// </summary>
		/// <param name="Canvas">Gibt die zu benutzende Zeichenfläche an.</param>
		/// <param name="CanvasRect">Das Rechteck (Innenmaße) der Zeichenfläche.</param>
		/// <param name="OuterPadding">Der Abstand vom Rectangle-Rand.</param>
		/// <param name="Progress">Der aktuelle Fortschritt.</param>
		/// <param name="Min">Das Minimum des Fortschritts.</param>
		/// <param name="Max">Das Maximum des Fortschritts.</param>
		/// <param name="Colors">Ein Array von Farben.</param>
		/// <param name="AdjustPenColor">Passt die Stiftfarbe zur Progressbarfarbe an.</param>
		/// <param name="SubDivisions">Gibt die Anzahl der Teilstriche für die gesamte ProgressBar an.</param>
		/// <param name="Spacing">Der Abstand zu der Teilstriche in Längeneinheiten (Winkel).</param>
		/// <param name="Direction">Der Drehsinn vom Kreis (Im Uhrzeitersinn/dem Uhrzeitersinn entgegengesetzt).</param>
		/// <param name="DisplayType">Gibt an, ob die aktuelle Stelle oder der gesamte bisherige Fortschritt angezeigt werden soll.</param>
		public static void ProgressPie(TCanvas Canvas, TRect CanvasRect, int OuterPadding, int Progress, int Min, int Max, TColor[] Colors, bool AdjustPenColor, int SubDivisions, int Spacing, TProgressDirection Direction, TProgressDisplayType DisplayType)
		{

			// Forward Deklarationen
			int ColorArrayLength;
			double Angle;
			int LowBound;
			int i, HalfWidth, HalfHeight, Left, Top, Right, Bottom;
			TColor PrimaryColor, PrimaryPen;

			// A null colour array counts as empty. In that case nothing is drawn and the canvas
			// colours stay untouched.
			ColorArrayLength = (Colors == null) ? 0 : Colors.Length;
			// Wenn die Farbenliste weniger als einen Wert enthält, wird der Code nicht ausgeführt.
			if (ColorArrayLength > 0)
			{
				// Alte Farbe holen
				PrimaryColor = Canvas.Brush.Color;
				PrimaryPen = Canvas.Pen.Color;

				// Breite und Höhe berechnen.
				HalfWidth               = checked(CanvasRect.Right - CanvasRect.Left);
				// Despite its name, this holds the full height of CanvasRect, and the same goes
				// for the full width above it.
				HalfHeight              = checked(CanvasRect.Bottom - CanvasRect.Top);


				// Der Winkel eines Segments
				Angle                   = CheckFinite((double)360 / SubDivisions);


				// Ermittelte Anzahl der Progreßsegmente
				if ((Min == Max) || (Progress == Max))
				{
					// Equal Min and Max would make the span per segment zero, so this branch skips
					// the division and fills every segment. Reaching Max also fills every segment,
					// whatever the truncation would give.
					LowBound            = SubDivisions;
				}
				else
				{
					// The segment count is Progress - Min divided by the value span of one segment,
					// truncated. For example, Min 0, Max 100, SubDivisions 10 gives a span of 10,
					// so Progress 37 gives 3.7 and draws 3 segments. If Max - Min overflows int,
					// the checked subtraction throws an OverflowException.
					LowBound            = checked((int)Borland.Delphi.Units.System.Trunc(checked(Progress - Min) / ((double)checked(Max - Min) / (double)SubDivisions)));
				}

				// Erten Kreis zeichnen (Grundfarbe)
				Canvas.Brush.Color = Colors[0];

				// Stift der Kreisfarbe anpassen (wenn gefordert).
				if (AdjustPenColor)
				{
					Canvas.Pen.Color = Colors[0];
				}

				// Fortschritt zeichnen
				for (i = 1; i <= LowBound; i++)
				{

					// Teilstück zeichnen wenn:
					// DisplayType = pdtNormal, 
					// oder das erste Teilstück
					if ((DisplayType == TProgressDisplayType.dtAllProgress) || (i == LowBound))
					{

						// Winkel berechnen.
						double LAngle = CheckFinite((double)checked(360 * i) / (double)SubDivisions);


						 // Winkelsinn berücksichtigen.
						 if (Direction == TProgressDirection.pdBackward)
						 {
							// This mirrors the angle for the backward direction. With 12
							// divisions, i = 1 gives 360 - 30 + 30 = 360, so the first segment
							// covers 330 to 360 degrees instead of 0 to 30.
							LAngle = CheckFinite((double)360 - LAngle + Angle);
						 }


						// Radiuswerte mit Hilfe von Sinus und Cosinus berechnen.
						// Start-Koordinaten ermitteln.
						Left    = checked((int)(Borland.Delphi.Units.System.Trunc(((HalfWidth - (OuterPadding * 2)) / 2d) + (Borland.Delphi.Units.System.Cos(Borland.Vcl.Units.Math.DegToRad(CheckFinite(LAngle - Angle + ((double)Spacing / 2d)))) * (HalfWidth - (OuterPadding * 2)) / 2d)) + OuterPadding + CanvasRect.Left));
						// The sine is subtracted because screen y grows downward, so positive
						// angles run counter-clockwise on screen. The start point lies Spacing / 2
						// degrees past the segment's lower angle.
						Top     = checked((int)(Borland.Delphi.Units.System.Trunc(((HalfHeight - (OuterPadding * 2)) / 2d) - (Borland.Delphi.Units.System.Sin(Borland.Vcl.Units.Math.DegToRad(CheckFinite(LAngle - Angle + ((double)Spacing / 2d)))) * (HalfHeight - (OuterPadding * 2)) / 2d)) + OuterPadding + CanvasRect.Top));


						// End-Koordinaten ermitteln.
						Right   = checked((int)(Borland.Delphi.Units.System.Trunc(((HalfWidth - (OuterPadding * 2)) / 2d) + (Borland.Delphi.Units.System.Cos(Borland.Vcl.Units.Math.DegToRad(CheckFinite(LAngle - ((double)Spacing / 2d)))) * (HalfWidth - (OuterPadding * 2)) / 2d)) + OuterPadding + CanvasRect.Left));
						// The end point lies Spacing / 2 degrees before the segment's upper angle,
						// so adjacent segments are separated by Spacing degrees in total. For
						// example, Angle 30 and Spacing 4 gives a drawn arc from 2 to 28 degrees
						// for i = 1.
						Bottom  = checked((int)(Borland.Delphi.Units.System.Trunc(((HalfHeight - (OuterPadding * 2)) / 2d) - (Borland.Delphi.Units.System.Sin(Borland.Vcl.Units.Math.DegToRad(CheckFinite(LAngle - ((double)Spacing / 2d)))) * (HalfHeight - (OuterPadding * 2)) / 2d)) + OuterPadding + CanvasRect.Top));


						// Kreissegment zeichnen.
						Canvas.Pie(CanvasRect.Left, CanvasRect.Top, CanvasRect.Right, CanvasRect.Bottom, Left, Top, Right, Bottom);
					}


					// Farbe des nächsten Kreissegments festlegen.
					Canvas.Brush.Color = IndexToColor(i, SubDivisions, Colors);


					// Stift der Kreisfarbe anpassen (wenn gefordert).
					if (AdjustPenColor)
					{
						Canvas.Pen.Color = Canvas.Brush.Color;
					}

				}

				// Alte Farben wiederherstellen.
				Canvas.Brush.Color = PrimaryColor;
				// The brush and pen saved on entry are restored here, so callers get the canvas
				// back with its colours unchanged.
				Canvas.Pen.Color = PrimaryPen;

			}

		}


		/// <summary>
		/// Zeichnet eine horizontale oder vertikale, rechteckige Fortschrittsanzeige.
		/// </summary>
		/// <param name="Canvas">Gibt die zu benutzende Zeichenfläche an.</param>
		/// <param name="CanvasRect">Das Rechteck (Innenmaße) der Zeichenfläche.</param>
		/// <param name="OuterPadding">Der Abstand vom Rectangle-Rand.</param>
		/// <param name="Progress">Der aktuelle Fortschritt.</param>
		/// <param name="Min">Das Minimum des Fortschritts.</param>
		/// <param name="Max">Das Maximum des Fortschritts.</param>
		/// <param name="Colors">Ein Array von Farben.</param>
		/// <param name="AdjustPenColor">Passt die Stiftfarbe zur Progressbarfarbe an.</param>
		/// <param name="SubDivisions">Gibt die Anzahl der Teilstriche für die gesamte ProgressBar an.</param>
		/// <param name="SubShape">Die Form des Teilstücks.</param>
		/// <param name="SubShapeOrientation">Die Orientierung eines schrägen Teilstücks</param>
		/// <param name="SubShapeBevel">Gibt an, ob die Teilstückkanten einen Fase erhalten.</param>
		/// <param name="SubShapeBevelSize">Die Größe der Fase.</param>
		/// <param name="Spacing">Der Abstand zwischen den Teilstücken in Pixeln.</param>
		/// <param name="Orientation">Die Ausrichtung der Fortschrittsanzeige.</param>
		/// <param name="Direction">Die Richtung des Balkens (Links in rechts; von oben nach unten).</param>
		/// <param name="DisplayType">Gibt an, ob die aktuelle Stelle oder der gesamte bisherige Fortschritt angezeigt werden soll.</param>
		public static void ProgressRect(TCanvas Canvas, TRect CanvasRect, int OuterPadding, int Progress, int Min, int Max, TColor[] Colors, bool AdjustPenColor, int SubDivisions, TShape SubShape, TShapeOrientation SubShapeOrientation, bool SubShapeBevel, int SubShapeBevelSize, int Spacing, TProgressOrientation Orientation, TProgressDirection Direction, TProgressDisplayType DisplayType)
		{

			// Forward Deklarationen
			int TheCount;
			int LowBound;
			int i, HalfWidth, HalfHeight;
			TColor PrimaryColor, PrimaryPen;
			float dBarCoordA, dBarCoordB;
			float Width, Height;
			float SpacingX, SpacingY;


			TheCount    = (Colors == null) ? 0 : Colors.Length;
			// Wenn die Farbenliste weniger als einen Wert enthält, wird der Code nicht ausgeführt.
			if (TheCount > 0)
			{
				// Alte Farbe holen
				PrimaryColor = Canvas.Brush.Color;
				PrimaryPen = Canvas.Pen.Color;

				// Breite und Höhe berechnen.
				HalfWidth   = checked(CanvasRect.Right - CanvasRect.Left);
				HalfHeight  = checked(CanvasRect.Bottom - CanvasRect.Top);

				dBarCoordA = (float)OuterPadding;
				dBarCoordB = dBarCoordA;

				// Abmessungen ermitteln.
				if (Orientation == TProgressOrientation.poHorizontal)
				{
					// This is the width of one bar: the inner width minus all gaps, divided by
					// SubDivisions. For example, width 200, padding 5, Spacing 2 and 10 divisions
					// give (200 - 10 - 20) / 10 = 17, and SpacingX then steps 19 per bar.
					Width = CheckFinite((float)CheckFinite((double)checked(HalfWidth - (OuterPadding * 2) - (Spacing * SubDivisions)) / (double)SubDivisions));
					Height = CheckFinite((float)CheckFinite(HalfHeight - (dBarCoordA * 2d)));
					SpacingX = CheckFinite((float)CheckFinite((double)Spacing + Width));
					if (Direction == TProgressDirection.pdBackward)
					{
						// In the backward direction the first bar starts at the right inner edge,
						// and the negated step moves each following bar to the left.
						dBarCoordA = CheckFinite((float)CheckFinite((double)HalfWidth - (double)dBarCoordA - Width));
						SpacingX = CheckFinite((float)CheckFinite(-(double)SpacingX));
					}
					SpacingY = 0;
				}
				else
				{
					Height = CheckFinite((float)CheckFinite((double)checked(HalfHeight - (OuterPadding * 2) - (Spacing * SubDivisions)) / (double)SubDivisions));
					Width = CheckFinite((float)CheckFinite(HalfWidth - (dBarCoordA * 2d)));
					SpacingY = CheckFinite((float)CheckFinite((double)Spacing + Height));
					if (Direction == TProgressDirection.pdBackward)
					{
						// In the vertical backward direction the first bar sits at the bottom
						// inner edge, and the negated step moves the bars upward.
						dBarCoordB = CheckFinite((float)CheckFinite((double)HalfHeight - (double)dBarCoordB - Height));
						SpacingY = CheckFinite((float)CheckFinite(-(double)SpacingY));
					}
					SpacingX = 0;
				}

				// Ermittelte Anzahl der Progreßsegmente
				if ((Min == Max) || (Progress == Max))
				{
					LowBound = SubDivisions;
				}
				else
				{
					LowBound = checked((int)Borland.Delphi.Units.System.Trunc(checked(Progress - Min) / ((double)checked(Max - Min) / (double)SubDivisions)));
				}

				// Erten Balken zeichnen (Gleich mit der Grundfarbe).
				Canvas.Brush.Color = Colors[0];
				if (AdjustPenColor)
				{
					Canvas.Pen.Color = Colors[0];
				}

				// Fortschritt zeichnen
				for (i = 1; i <= LowBound; i++)
				{

					// Teilstück zeichnen wenn:
					// * DisplayType = pdtNormal, 
					// * oder das erste Teilstück
					if ((DisplayType == TProgressDisplayType.dtAllProgress) || (i == LowBound))
					{

						// Die Teilstücke ein bisschen bewegen (wegen dem Rand).
						if ((Orientation == TProgressOrientation.poHorizontal) && (double)CheckFinite(dBarCoordA + Width) > checked(HalfWidth - OuterPadding))
						{
							DrawShape(Canvas, Borland.Vcl.Units.Types.Rect(checked((int)Borland.Delphi.Units.System.Trunc(Borland.Vcl.Units.Math.MinValue(new double[]{Borland.Delphi.Units.System.Int(checked(HalfWidth - OuterPadding)), (double)dBarCoordA}))), checked((int)Borland.Delphi.Units.System.Trunc(dBarCoordB)), checked(HalfWidth - OuterPadding), checked((int)Borland.Delphi.Units.System.Trunc(dBarCoordB + Height))), SubShape, SubShapeOrientation, SubShapeBevel, SubShapeBevelSize);
						}
						else if ((Orientation == TProgressOrientation.poVertical) && (double)CheckFinite(dBarCoordB + Height) > checked(HalfHeight - OuterPadding))
						{
							DrawShape(Canvas, Borland.Vcl.Units.Types.Rect(checked((int)Borland.Delphi.Units.System.Trunc(dBarCoordA)), checked((int)Borland.Delphi.Units.System.Trunc(Borland.Vcl.Units.Math.MinValue(new double[]{Borland.Delphi.Units.System.Int(checked(HalfHeight - OuterPadding)), (double)dBarCoordB}))), checked((int)Borland.Delphi.Units.System.Trunc(dBarCoordA + Width)), checked(HalfHeight - OuterPadding)), SubShape, SubShapeOrientation, SubShapeBevel, SubShapeBevelSize);
						}
						else
						{
							DrawShape(Canvas, Borland.Vcl.Units.Types.Rect(checked((int)Borland.Delphi.Units.System.Trunc(dBarCoordA)), checked((int)Borland.Delphi.Units.System.Trunc(dBarCoordB)), checked((int)Borland.Delphi.Units.System.Trunc(dBarCoordA + Width)), checked((int)Borland.Delphi.Units.System.Trunc(dBarCoordB + Height))), SubShape, SubShapeOrientation, SubShapeBevel, SubShapeBevelSize);
						}

					}


					// Koordinaten des nächsten Segments berechnen.
					dBarCoordA = CheckFinite(dBarCoordA + SpacingX);
					dBarCoordB = CheckFinite(dBarCoordB + SpacingY);


					// Farbe des nächsten Teilstücks festlegen.
					Canvas.Brush.Color = IndexToColor(i, SubDivisions, Colors);


					// Wenn gefordert die Malfarbe anpassen.
					if (AdjustPenColor)
					{
						Canvas.Pen.Color = Canvas.Brush.Color;
					}

				}

				// Alte Farbe wiederherstellen.
				Canvas.Brush.Color = PrimaryColor;
				Canvas.Pen.Color = PrimaryPen;

			}

		}


		/// <summary>
		/// Wandelt einen Punkttyp in einen Fließkommapunkttyp um.
		/// </summary>
		/// <param name="Pt">Stellt ihn Punkt dar.</param>
		public static TRSPoint PointToRSPoint(TPoint Pt)
		{
			TRSPoint result = default;
			result.X = Pt.X;
			result.Y = Pt.Y;
			return result;
		}


		/// <summary>
		/// Wandelt einen Fließkommapunkttyp in einen Punkttyp um.
		/// </summary>
		/// <param name="Pt">Stellt den Fließkommapunkt dar.</param>
		public static TPoint RSPointToPoint(TRSPoint Pt)
		{
			TPoint result = default;
			// Math.Round uses banker's rounding here, so 2.5 becomes 2 and 3.5 becomes 4. The
			// checked cast throws an OverflowException for NaN or values outside the int range.
			result.X = checked((int)System.Math.Round(Pt.X));
			result.Y = checked((int)System.Math.Round(Pt.Y));
			return result;
		}


		/// <summary>
		/// Erzeugt einen Fließkommapunktwert.
		/// </summary>
		/// <param name="X">Die Horizontale Koordinate.</param>
		/// <param name="Y">Die Vertikale Koordinate.</param>
		public static TRSPoint RSPoint(double X, double Y)
		{
			TRSPoint result = default;
			result.X = X;
			result.Y = Y;
			return result;
		}


		/// <summary>
		/// Gibt an, ob die beiden Punkte dieselben Koordinaten haben.
		/// </summary>
		/// <param name="Pt1">Der erste Punkt.</param>
		/// <param name="Pt2">Der zweite Punkt.</param>
		/// <returns>Gibt True bei Gleichheit der beiden Punkte zurück.</returns>
		public static bool PointsEqual(TRSPoint Pt1, TRSPoint Pt2)
		{
			// With an epsilon of 0, Delphi's SameValue picks a small default tolerance scaled to
			// the magnitudes, so nearly equal coordinates count as equal rather than only exact
			// matches.
			return ((!(Borland.Vcl.Units.Math.SameValue(Pt1.X, Pt2.X, 0d))) || (!(Borland.Vcl.Units.Math.SameValue(Pt1.Y, Pt2.Y, 0d)))) ? false : true;
		}


		/// <summary>
		/// Bestimmt ob die beiden Rechtecke dieselben Koordinaten haben.
		/// </summary>
		/// <param name="R1">Das erste Rechtck.</param>
		/// <param name="R2">Das zweite Rechtck.</param>
		/// <returns>Gibt True bei Gleichheit der beiden Rechtecke zurück.</returns>
		public static bool EqualsRect(TRSRect R1, TRSRect R2)
		{
			return ((!(Borland.Vcl.Units.Math.SameValue(R1.Left, R2.Left, 0d)) || (!(Borland.Vcl.Units.Math.SameValue(R1.Top, R2.Top, 0d))) || (!(Borland.Vcl.Units.Math.SameValue(R1.Right, R2.Right, 0d))) || (!(Borland.Vcl.Units.Math.SameValue(R1.Bottom, R2.Bottom, 0d))))) ? false : true;
		}


		/// <summary>
		/// Erzeugt ein Rechteck mit Fließpunktkoordinaten.
		/// </summary>
		/// <param name="ALeft">Die linke Seite.</param>
		/// <param name="ATop">True oberen Seite.</param>
		/// <param name="ARight">Die rechte Seite.</param>
		/// <param name="ABottom">Die untere Seite.</param>
		/// <returns>Das neu erzeugte Rechteck.</returns>
		public static TRSRect RSRect(double ALeft, double ATop, double ARight, double ABottom)
		{
			TRSRect result = default;
			result.Left = ALeft;
			result.Top = ATop;
			result.Right = ARight;
			result.Bottom = ABottom;
			return result;
		}


		/// <summary>
		/// Wandelt einen Rechtecktyp in einen Fließpunktrechtecktyp um.
		/// </summary>
		/// <param name="ARect">Das Rechteck das gewandelt werden soll.</param>
		/// <returns>Das konvertierte Rechteck.</returns>
		public static TRSRect RectToRSRect(TRect ARect)
		{
			TRSRect result = default;
			result.Left = ARect.Left;
			result.Top = ARect.Top;
			result.Right = ARect.Right;
			result.Bottom = ARect.Bottom;
			return result;
		}


		/// <summary>
		/// Wandelt einen Fließpunktrechtecktyp in einen Rechtecktyp um. Achtung: Der Ursprung des Rechtecks muss oben links sein.
		/// </summary>
		/// <param name="ARect">Das Rechteck das gewandelt werden soll.</param>
		/// <returns>Das konvertierte Rechteck.</returns>
		public static TRect RSRectToRect(TRSRect ARect)
		{
			TRect result = default;
			result.Left = checked((int)System.Math.Round(ARect.Left));
			result.Top = checked((int)System.Math.Round(ARect.Top));
			result.Right = checked((int)System.Math.Round(ARect.Right));
			result.Bottom = checked((int)System.Math.Round(ARect.Bottom));
			return result;
		}


		/// <summary>
		/// Ermittelt den Mittelpunkt des Rechtecks.
		/// </summary>
		/// <param name="ARect">Das Rechteck dessen Mitte ermittelt werden soll.</param>
		/// <returns>Der Mittelpunkt des Rechtecks.</returns>
		public static TRSPoint RSCenterPoint(TRSRect ARect)
		{
			TRSPoint result = default;
			// Half the extent is added to Left rather than averaging the two edges. With reversed
			// edges this still gives the midpoint, and CheckFinite rejects infinite coordinates.
			result.X = CheckFinite(((ARect.Right - ARect.Left) / (double)2) + ARect.Left);
			result.Y = CheckFinite(((ARect.Bottom - ARect.Top) / (double)2) + ARect.Top);
			return result;
		}


		/// <summary>
		/// Erstellt ein Rechteck dessen Mitte sich ungeachtet der Weiten und Höhen im angegebenen Ursprung befindet.
		/// </summary>
		/// <param name="Pt">Der Mittelpunkt des Rechtecks.</param>
		/// <param name="Width">Die Breite des Rechtecks.</param>
		/// <param name="Height">Die Höhe des Rechtecks.</param>
		/// <returns>Das neu erzeugte Rechteck.</returns>
		public static TRect CenterRect(TPoint Pt, int Width, int Height)
		{

			// Integer halving truncates, so for a width of 5 the rectangle spans only 4 around the
			// centre. Odd sizes lose one unit.
			Width = checked(Width / 2);
			Height = checked(Height / 2);
			return checked(Borland.Vcl.Units.Types.Rect(Pt.X - Width, Pt.Y - Height, Pt.X + Width, Pt.Y + Height));
		}


		/// <summary>
		/// Erstellt ein Rechteck dessen Mitte sich ungeachtet der Weiten und Höhen im angegebenen Koordinaten (X, Y) befindet.
		/// </summary>
		/// <param name="X">Die X-Koordinate des Mittelpunkts des Rechtecks.</param>
		/// <param name="Y">Die Y-Koordinate des Mittelpunkts des Rechtecks.</param>
		/// <param name="Width">Die Breite des Rechtecks.</param>
		/// <param name="Height">Die Höhe des Rechtecks.</param>
		/// <returns>Das neu erzeugte Rechteck.</returns>
		public static TRect CenterRect(int X, int Y, int Width, int Height)
		{
			Width = checked(Width / 2);
			Height = checked(Height / 2);
			return checked(Borland.Vcl.Units.Types.Rect(X - Width, Y - Height, X + Width, Y + Height));
		}


		/// <summary>
		/// Erstellt ein Rechteck dessen Mitte sich ungeachtet der Weiten und Höhen im angegebenen Ursprung befindet.
		/// </summary>
		/// <param name="Pt">Der Mittelpunkt des Rechtecks.</param>
		/// <param name="Width">Die Breite des Rechtecks.</param>
		/// <param name="Height">Die Höhe des Rechtecks.</param>
		/// <returns>Das neu erzeugte Rechteck.</returns>
		public static TRSRect CenterRect(TRSPoint Pt, double Width, double Height)
		{
			// The double halving keeps exact halves, so a width of 5 gives edges at X - 2.5 and X
			// + 2.5.
			Width = CheckFinite(Width / (double)2);
			Height = CheckFinite(Height / (double)2);
			return RSRect(CheckFinite(Pt.X - Width), CheckFinite(Pt.Y - Height), CheckFinite(Pt.X + Width), CheckFinite(Pt.Y + Height));
		}


		/// <summary>
		/// Erstellt ein Rechteck dessen Mitte sich ungeachtet der Weiten und Höhen im angegebenen Koordinaten (X, Y) befindet.
		/// </summary>
		/// <param name="X">Die X-Koordinate des Mittelpunkts des Rechtecks.</param>
		/// <param name="Y">Die Y-Koordinate des Mittelpunkts des Rechtecks.</param>
		/// <param name="Width">Die Breite des Rechtecks.</param>
		/// <param name="Height">Die Höhe des Rechtecks.</param>
		/// <returns>Das neu erzeugte Rechteck.</returns>
		public static TRSRect CenterRect(double X, double Y, double Width, double Height)
		{
			Width = CheckFinite(Width / (double)2);
			Height = CheckFinite(Height / (double)2);
			return RSRect(CheckFinite(X - Width), CheckFinite(Y - Height), CheckFinite(X + Width), CheckFinite(Y + Height));
		}



		/// <summary>
		/// Ermittelt den Überschneidungsbereich zweier Rechtecke.
		/// </summary>
		/// <param name="R1">Das erste Rechteck.</param>
		/// <param name="R2">Das zweite Rechteck.</param>
		/// <param name="R">Das Überschneidungsrechteck.</param>
		/// <returns>Gibt True wenn es eine Überschneidung gibt, false dan Leer.</returns>
		public static bool IntersectRect(TRSRect R1, TRSRect R2, ref TRSRect R)
		{
			if (R1.Left > R2.Left)
				R.Left = R1.Left;
			else
				R.Left = R2.Left;
			if (R1.Right < R2.Right)
				R.Right = R1.Right;
			else
				R.Right = R2.Right;
			if (R1.Top > R2.Top)
				R.Top = R1.Top;
			else
				R.Top = R2.Top;
			if (R1.Bottom < R2.Bottom)
				R.Bottom = R1.Bottom;
			else
				R.Bottom = R2.Bottom;
			// Touching edges, where Left equals Right, still count as an intersection. R is
			// overwritten even when the result is false.
			return ((R.Left > R.Right) || (R.Top > R.Bottom)) ? false : true;
		}


		/// <summary>
		/// Gibt an ob der angegebene Punkt in dem Rechteck liegt.
		/// </summary>
		/// <param name="Pt">Der zu untersuchende Punkt.</param>
		/// <param name="ARect">Das Rechteck.</param>
		/// <returns>Gibt True zurück wenn der Punkt im Rechteck liegt, ansonsten False.</returns>
		public static bool PtInRSRect(TPoint Pt, TRSRect ARect)
		{
			// The test is half-open: left and top are inclusive, right and bottom exclusive. A
			// rectangle with reversed edges contains no point.
			return (!(Pt.X >= ARect.Left) || !(Pt.X < ARect.Right) || !(Pt.Y >= ARect.Top) || !(Pt.Y < ARect.Bottom)) ? false : true;
		}


		/// <summary>
		/// Gibt an ob der angegebene Punkt in dem Rechteck liegt.
		/// </summary>
		/// <param name="Pt">Der zu untersuchende Punkt.</param>
		/// <param name="ARect">Das Rechteck.</param>
		/// <returns>Gibt True zurück wenn der Punkt im Rechteck liegt, ansonsten False.</returns>
		public static bool PtInRSRect(TRSPoint Pt, TRSRect ARect)
		{
			return (!(Pt.X >= ARect.Left) || !(Pt.X < ARect.Right) || !(Pt.Y >= ARect.Top) || !(Pt.Y < ARect.Bottom)) ? false : true;
		}


		/// <summary>
		/// Ermittelt einen durch <paramref name="ConnectionPoint"/> bestimmten Punkt auf dem Rechteck
		/// </summary>
		/// <param name="ARect">Das Rechteck.</param>
		/// <param name="ConnectionPoint">Der Punkt der ermittelt werden soll.</param>
		/// <returns>Der Punkt an der angegebenen Position.</returns>
		public static TPoint GetPointOnRect(TRect ARect, TConnectionPoint ConnectionPoint)
		{

			TPoint result = default;
			switch (ConnectionPoint)
			{
				case TConnectionPoint.cpTop:
					// The integer midpoint is truncated toward zero, so Left 0 and Right 5 give x
					// = 2.
					result = Borland.Vcl.Units.Types.Point(checked(ARect.Left + ((ARect.Right - ARect.Left) / 2)), ARect.Top);
					break;
				case TConnectionPoint.cpTopRight:
					result = Borland.Vcl.Units.Types.Point(ARect.Right, ARect.Top);
					break;
				case TConnectionPoint.cpRight:
					result = Borland.Vcl.Units.Types.Point(ARect.Right, checked(ARect.Top + ((ARect.Bottom - ARect.Top) / 2)));
					break;
				case TConnectionPoint.cpBottomRight:
					result = ARect.BottomRight;
					break;
				case TConnectionPoint.cpBottom:
					result = Borland.Vcl.Units.Types.Point(checked(ARect.Left + ((ARect.Right - ARect.Left) / 2)), ARect.Bottom);
					break;
				case TConnectionPoint.cpBottomLeft:
					result = Borland.Vcl.Units.Types.Point(ARect.Left, ARect.Bottom);
					break;
				case TConnectionPoint.cpLeft:
					result = Borland.Vcl.Units.Types.Point(ARect.Left, checked(ARect.Top + (checked(ARect.Bottom - ARect.Top) / 2)));
					break;
				case TConnectionPoint.cpTopLeft:
					result = ARect.TopLeft;
					break;
			}
			// A ConnectionPoint value outside the listed cases returns the default point at 0, 0.
			return result;
		}


		/// <summary>
		/// Ermittelt einen durch <paramref name="ConnectionPoint"/> bestimmten Fließkommapunkt auf dem Rechteck
		/// </summary>
		/// <param name="ARect">Das Rechteck.</param>
		/// <param name="ConnectionPoint">Der Punkt der ermittelt werden soll.</param>
		/// <returns>Der Punkt an der angegebenen Position.</returns>
		public static TRSPoint GetRSPointOnRSRect(TRSRect ARect, TConnectionPoint ConnectionPoint)
		{
			TRSPoint result = default;

			switch (ConnectionPoint)
			{
				case TConnectionPoint.cpTop:
					result = RSPoint(CheckFinite(ARect.Left + ((ARect.Right - ARect.Left) / (double)2)), ARect.Top);
					break;
				case TConnectionPoint.cpTopRight:
					result = RSPoint(ARect.Right, ARect.Top);
					break;
				case TConnectionPoint.cpRight:
					result = RSPoint(ARect.Right, CheckFinite(ARect.Top + ((ARect.Bottom - ARect.Top) / (double)2)));
					break;
				case TConnectionPoint.cpBottomRight:
					result = ARect.BottomRight;
					break;
				case TConnectionPoint.cpBottom:
					result = RSPoint(CheckFinite(ARect.Left + ((ARect.Right - ARect.Left) / (double)2)), ARect.Bottom);
					break;
				case TConnectionPoint.cpBottomLeft:
					result = RSPoint(ARect.Left, ARect.Bottom);
					break;
				case TConnectionPoint.cpLeft:
					result = RSPoint(ARect.Left, CheckFinite(ARect.Top + ((ARect.Bottom - ARect.Top) / (double)2)));
					break;
				case TConnectionPoint.cpTopLeft:
					result = ARect.TopLeft;
					break;
			}
			return result;
		}


		/// <summary>
		/// Ermittelt das Zentrum des Rechtecks.
		/// </summary>
		/// <param name="ARect">Das Rechteck.</param>
		/// <returns>Der Mittelpunkt.</returns>
		public static TRSPoint RSCenterPoint(TRect ARect)
		{
			TRSPoint result = default;
			result.X = CheckFinite(((double)checked(ARect.Right - ARect.Left) / (double)2) + ARect.Left);
			result.Y = CheckFinite(((double)checked(ARect.Bottom - ARect.Top) / (double)2) + ARect.Top);
			return result;
		}


		/// <summary>
		/// Korrigiert ein Rechteck so, dass Top &lt;= Bottom und Left &lt;= Right gilt.
		/// </summary>
		/// <param name="ARect">Das zu korrigierende Rechteck.</param>
		/// <returns>Das neu erzeugte Rechteck.</returns>
		public static TRect FixRect(TRect ARect)
		{
			TRect result;
			result = ARect;
			// Each axis is swapped on its own, so a rectangle reversed in only one direction keeps
			// the other axis as it was.
			if (ARect.Bottom < ARect.Top)
			{
				result.Top = ARect.Bottom;
				result.Bottom = ARect.Top;
			}
			if (ARect.Right < ARect.Left)
			{
				result.Left = ARect.Right;
				result.Right = ARect.Left;
			}
			return result;
		}


		/// <summary>
		/// Korrigiert ein Rechteck so, dass Top &lt;= Bottom und Left &lt;= Right gilt.
		/// </summary>
		/// <param name="ARect">Das zu korrigierende Rechteck.</param>
		/// <returns>Das neu erzeugte Rechteck.</returns>
		public static TRSRect FixRect(TRSRect ARect)
		{
			TRSRect result;
			result = ARect;
			if (ARect.Bottom < ARect.Top)
			{
				result.Top = ARect.Bottom;
				result.Bottom = ARect.Top;
			}
			if (ARect.Right < ARect.Left)
			{
				result.Left = ARect.Right;
				result.Right = ARect.Left;
			}
			return result;
		}


		/// <summary>
		/// Berechnet den Mittelpunkt eines Dreieckes.
		/// </summary>
		/// <param name="A">Der erste Punkt.</param>
		/// <param name="B">Der zweite Punkt.</param>
		/// <param name="C">Der dritte Punkt.</param>
		/// <returns>Der Mittelpunkt des Dreieckes.</returns>
		public static TPoint InCenterPoint(TPoint A, TPoint B, TPoint C)
		{
			int MinusX, DotX, MinusY, DotY;
			double b, g, a;
			MinusY  = checked(A.Y - B.Y);
			DotY    = MinusY * MinusY;

			MinusX  = checked(A.X - B.X);
			// b is the length of side AB, the side opposite C. In the same way, g below is |AC|,
			// opposite B, and a is |BC|, opposite A.
			b       = Borland.Delphi.Units.System.Sqrt(checked(DotY + unchecked(MinusX * MinusX)));

			MinusY  = checked(A.Y - C.Y);
			DotY    = MinusY * MinusY;

			MinusX  = checked(A.X - C.X);
			g       = Borland.Delphi.Units.System.Sqrt(checked(DotY + unchecked(MinusX * MinusX)));

			MinusY  = checked(B.Y - C.Y);
			DotY    = MinusY * MinusY;

			MinusX  = checked(B.X - C.X);
			a       = Borland.Delphi.Units.System.Sqrt(checked(DotY + unchecked(MinusX * MinusX)));

			// Mittelpunkt berechnen (mit den Seitenlängen gewichtet).
			int Y, X;
			// Each vertex is weighted by the length of its opposite side, which gives the
			// incentre. For (0,0), (4,0), (0,3) the lengths are a = 5, g = 3, b = 4, so X = 12 /
			// 12 = 1 and Y = 12 / 12 = 1. If all three points coincide the sum is zero, the result
			// is NaN, and the checked cast throws an OverflowException.
			X = checked((int)System.Math.Round(((a * A.X) + (g * B.X) + (b * C.X)) / (b + g + a)));

			Y = checked((int)System.Math.Round(((a * A.Y) + (g * B.Y) + (b * C.Y)) / (b + g + a)));
			return Borland.Vcl.Units.Types.Point(X, Y);
		}


		/// <summary>
		/// Verschiebt den Punkt um die angegebenen Punkte und gibt den alten Punkt zurück.
		/// </summary>
		/// <param name="Pt">Der Punkt der verschoben werden soll.</param>
		/// <param name="X">Verschiebung in X-Richtung.</param>
		/// <param name="Y">Verschiebung in Y-Richtung.</param>
		public static TPoint OffsetPoint(ref TPoint Pt, int X, int Y)
		{
			TPoint result;
			result = Pt;
			// Pt is moved in place, and the value it had before the move is returned.
			Pt.X = checked(Pt.X + X);
			Pt.Y = checked(Pt.Y + Y);
			return result;
		}
	}
}
