/*
 * Supplies numeric helpers and step functions for walking the point lists of two fuzzy sets side
 * by side. Each walk keeps a current point, a last point and an index. NextPoint advances one
 * walk; AddAndIncrement first adds the current point to a result set when the slope comparison
 * selects it. Add1AndIncrement2 does that for the first walk and then advances the second. Past
 * the end of a list, the current point's X is set to XMax, so a walk can reach that bound.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using SolriRio.Common.Units;
using Borland.Delphi;
using System.Runtime.InteropServices;

namespace SolriRio.AI.FuzzyLogic.Units
{
	using FzyFloat = System.Double;

    public sealed class FuzzyLogic
    {
        /// <summary>
        /// Equality within an inclusive tolerance of 0.0001: 1.0 and 1.00005 compare equal, but 1.0
        /// and 1.0002 do not.
        /// </summary>
        public static bool FloatEquals([In] FzyFloat v1, [In] FzyFloat v2)
        {
            bool TempResult = v1 >= v2 - 0.0001 && v1 <= v2 + 0.0001;
            return TempResult;
        }

        /// <summary>
        /// Both comparisons are false for NaN, so NaN also yields 0.
        /// </summary>
        public static int Sign([In] FzyFloat v1)
        {
            int TempResult;
            if (v1 > 0)
            {
                TempResult = 1;
            }
            else if (v1 < 0)
            {
                TempResult = -1;
            }
            else
            {
                TempResult = 0;
            }
            return TempResult;
        }

        public static void NextPoint([In] TFuzzySetValue Current, 
                                         [In] TFuzzySetValue Last, 
                                         ref int Index, 
                                         TFuzzySetValues Values, 
                                         [In] FzyFloat XMax)
        {
            // Last is updated from Current before the index moves, so afterwards it holds the
            // point just left.
            Last.Assign(Current);
            Index = Index + 1;
            // Once Index passes the last entry, only Current.X is moved to XMax and the other
            // fields keep the final point's values.
            if (Index >= Values.Count)
            {
                Current.X = XMax;
            }
            else
            {
                Current.Assign(Values[Index]);
            }
        }

        public static void AddAndIncrement([In] TFuzzySet Result, 
                                               [In] TFuzzySetValue Current, 
                                               [In] TFuzzySetValue Last, 
                                               [In] TFuzzySetValue LastOther, 
                                               ref int Index, 
                                               FzyFloat Slope1, 
                                               FzyFloat Slope2, 
                                               TFuzzySetValues Values, 
                                               [In] FzyFloat XMax, 
                                               bool GreaterEqual)
        {
            // With GreaterEqual true the point is kept when Slope1 >= Slope2; with false it is
            // kept only when Slope1 < Slope2. Equal slopes of 0.5 therefore keep the point only in
            // the GreaterEqual case. A kept point becomes a new entry from Result.Values.Add(),
            // assigned from Current.
            if (GreaterEqual && Slope1 >= Slope2 || !GreaterEqual && Slope1 < Slope2)
            {
                Result.Values.Add().Assign(Current);
            }
            NextPoint(Current, Last, ref Index, Values, XMax);
            // Uses exact equality rather than FloatEquals. LastOther then takes Last, which after
            // NextPoint holds the point just passed.
            if (Slope1 == Slope2)
            {
                LastOther.Assign(Last);
            }
        }

        public static void Add1AndIncrement2([In] TFuzzySet Result, 
                                                 [In] 
                                                 TFuzzySetValue Current1, 
                                                 [In] 
                                                 TFuzzySetValue Current2, 
                                                 [In] 
                                                 TFuzzySetValue Last1, 
                                                 [In] 
                                                 TFuzzySetValue Last2, 
                                                 ref 
                                                 int Index1, 
                                                 ref 
                                                 int Index2, 
                                                 FzyFloat 
                                                 Slope1, 
                                                 FzyFloat 
                                                 Slope2, 
                                                 TFuzzySetValues 
                                                 Values1, 
                                                 TFuzzySetValues 
                                                 Values2, 
                                                 [In] 
                                                 FzyFloat 
                                                 XMax, 
                                                 bool 
                                                 GreaterEqual)
        {
            // Only the first walk can add a point; Last2 is passed in as its other walk's last
            // point before NextPoint advances the second walk.
            AddAndIncrement(Result, Current1, Last1, Last2, ref Index1, Slope1, 
                                Slope2, Values1, XMax, GreaterEqual);
            NextPoint(Current2, Last2, ref Index2, Values2, XMax);
        }
    }
}
