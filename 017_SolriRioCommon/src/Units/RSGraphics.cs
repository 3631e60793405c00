/*
 * Turns control points into a dense polyline by sampling a cubic curve over each run of four
 * consecutive points. Each segment is sampled with t stepping from 0 to 1 by PointStep divided by
 * that segment's chord length, so output density follows distance. Open input pads its ends by
 * repeating the endpoints. Closed input adds a wrap-around segment before and after the middle
 * run.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common.Units
{
	public sealed partial class RSGraphics
	{
		/// <summary>
		/// Returns an empty array for null or fewer than two points. The caller's array is left
		/// unchanged, since only the local Vc is replaced by the padded copy. PointStep must be
		/// positive, or t never passes 1.
		/// </summary>
		public static TPoint[] BezierPolygonPoints(TPoint[] Vc, bool Smooth = false, bool Closed = false, int PointStep = 1)
		{
		    int L;
		    int count;
		    count = 0;
		    if (Vc != null)           
			    count = Vc.Length;
		    L = count;
		    int offset;
		    int result;
		    int last;
		    double startDistance;
		    double startValue;
		    double segmentValue;
		    double step;
		    double segmentDistance;
		    double endDistance;
		    double endValue;
		    double endStep;
		    double t;
		    double xt, yt;
		    TPoint pt0;
		    TPoint[] Points = new TPoint[0];

		    if (L >= 2)
		    {
			    if (!Closed)
			    {
				    // Repeating the endpoints lets the first and last real points serve as the
				    // middle pair of a four-point window. For example, A,B,C becomes A,A,B,C,C,
				    // and L goes from 3 to 5.
				    Array.Resize(ref Points, Vc.Length + 2);
		
				    Points[0] = Vc[0];
				    Array.Copy(Vc, 0, Points, 1, Vc.Length);
				    Points[Points.Length - 1] = Points[Points.Length - 2];
				    Vc = Points;
				    Points = new TPoint[0];
				    L = L + 2;
			    }
			    // Smooth selects weight indices 0 to 3; otherwise indices 10 to 13 are used.
			    if (Smooth)
				    offset = 0;
			    else
				    offset = 10;
			    if (Closed)
			    {
				      // The lead-in segment runs from Vc[0] to Vc[1], with the last point as its
				      // predecessor. With only two points, 2 % L wraps to Vc[0].
				      if (Vc[1].X - Vc[0].X == 0 &&  (Vc[1].Y - Vc[0].Y) == 0)
                         startDistance = 1.0;
				      else
				          startDistance = Math.Sqrt(checked((double) ((Vc[1].X - Vc[0].X) * (Vc[1].X - Vc[0].X)) + ((Vc[1].Y - Vc[0].Y) * (Vc[1].Y - Vc[0].Y))));
				    step = PointStep/startDistance;

				    t = 0.0;
				    do
				    {
					    result = 0;
					    do
					    {
						    startValue = BezierCoefficient(t, (byte)offset)*Vc[L - 1].X +
						          BezierCoefficient(t, (byte)(offset + 1))*Vc[0].X +
						          BezierCoefficient(t, (byte)(offset + 2))*Vc[1].X +
						          BezierCoefficient(t, (byte)(offset + 3))*Vc[2 % L].X;
						    xt = startValue;

						    startValue = BezierCoefficient(t, (byte)offset)*Vc[L - 1].Y +
						          BezierCoefficient(t, (byte) (offset + 1))*Vc[0].Y +
						          BezierCoefficient(t, (byte) (offset + 2))*Vc[1].Y +
						          BezierCoefficient(t, (byte) (offset + 3))*Vc[2 % L].Y;
						    result = result + 1;
                            yt = startValue;
					    } while (result != 4);
					    pt0 = new TPoint((int) Math.Round(xt), (int) Math.Round(yt));
					    Array.Resize(ref Points, checked(Points.Length + 1));
					    Points[Points.Length - 1] = pt0;
					    t = t + step;
				    } while (t <= 1.0);
			    }
			    int i = 1;
				// The window i-1..i+2 must stay in range, so i runs from 1 through L-3. Closed
				// input of two or three points skips this run.
				if (i <= checked(L - 3))
				{
                    last = checked(L - 3) + 1;
					do
					{
                        // The integer products are checked, so huge coordinates throw
                        // OverflowException. A zero-length segment uses distance 1.
                        segmentDistance = Math.Sqrt(checked((double)((Vc[i + 1].X - Vc[i].X) * (Vc[i + 1].X - Vc[i].X)) + ((Vc[i + 1].Y - Vc[i].Y) * (Vc[i + 1].Y - Vc[i].Y)))); 
						if (segmentDistance == 0.0)
							segmentDistance = 1.0;
						// Example: a chord of 10 with PointStep 1 gives a step of 0.1, which
						// yields about eleven samples. As a result, adjacent segments both emit
						// points near their shared joint.
						step = PointStep/segmentDistance;
						t = 0.0;
						do
						{

							segmentValue = BezierCoefficient(t, (byte)offset) * Vc[i - 1].X +
							      BezierCoefficient(t, (byte) (offset + 1))*Vc[i].X +
							      BezierCoefficient(t, (byte) (offset + 2))*Vc[i + 1].X +
							      BezierCoefficient(t, (byte) (offset + 3))*Vc[i + 2].X;
							xt = segmentValue;

							segmentValue = BezierCoefficient(t, (byte)offset) * Vc[i - 1].Y +
							      BezierCoefficient(t, (byte) (offset + 1))*Vc[i].Y +
							      BezierCoefficient(t, (byte) (offset + 2))*Vc[i + 1].Y +
                                  BezierCoefficient(t, (byte)(offset + 3)) * Vc[i + 2].Y;
							yt = segmentValue;

                            // Math.Round defaults to banker's rounding, so a coordinate of exactly
                            // .5 goes to the even integer.
                            pt0 = new TPoint((int)Math.Round(xt), (int)Math.Round(yt));
							Array.Resize(ref Points, checked(Points.Length + 1));
							Points[Points.Length - 1] = pt0;
							t = t + step;
						} while (t <= 1.0);
						i = i + 1;
					} while (i != last);
				}
				if (Closed)
				{
					// The closing segment runs from the last point back to Vc[0], so the outline
					// meets the lead-in segment.
					endDistance = Math.Sqrt(checked((double) ((Vc[L - 1].X - Vc[L - 2].X)*(Vc[L - 1].X - Vc[L - 2].X)) +
                                                   ((Vc[L - 1].Y - Vc[L - 2].Y)*(Vc[L - 1].Y - Vc[L - 2].Y))));
					if (endDistance == 0.0)
				        endDistance = 1.0;
   				    endStep = PointStep/endDistance;
		
					t = 0.0;
					do
					{
						result = 0;
						do
						{

							endValue = BezierCoefficient(t, (byte)offset) * Vc[L - 2].X +
							      BezierCoefficient(t, (byte) (offset + 1))*Vc[L - 1].X +
                                  BezierCoefficient(t, (byte)(offset + 2)) * Vc[0].X +
							      BezierCoefficient(t, (byte) (offset + 3))*Vc[1].X;
							xt = endValue;

							endValue = BezierCoefficient(t, (byte)offset) * Vc[L - 2].Y +
							      BezierCoefficient(t, (byte) (offset + 1))*Vc[L - 1].Y +
							      BezierCoefficient(t, (byte) (offset + 2))*Vc[0].Y +
							      BezierCoefficient(t, (byte) (offset + 3))*Vc[1].Y;
							result = result + 1;
							yt = endValue;
						} while (result != 4);
						pt0 = new TPoint((int) Math.Round(xt), (int) Math.Round(yt));
						Array.Resize(ref Points, checked(Points.Length + 1));
						Points[Points.Length - 1] = pt0;
						t = t + endStep;
					} 
					while (t <= 1.0);
				}
            }
		    
		    // Closed output is lead-in samples, then middle samples, then closing samples.
		    return Points;
		}
	}
}
