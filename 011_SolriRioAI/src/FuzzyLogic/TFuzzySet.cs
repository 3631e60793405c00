/*
 * A fuzzy set is kept as a piecewise-linear membership function: an ordered list of (X, Y) points
 * in Values, owned by this item, which lives in a TFuzzySets collection whose Variable supplies
 * the X range, the threshold and the engine settings. Shape builders fill Values with triangles,
 * S-curves, PI and beta curves. Hedges and correlation reshape the points in place, rename the set
 * and return this. Union, Intersection, AlphaCutoff and Cutoff instead build a new set of the same
 * runtime type. Union and Intersection merge both point lists in X order and feed each breakpoint
 * and crossing to a per-point delegate. Defuzzification reduces the shape to one X and records a
 * compatibility index.
 */
using System;
using System.ComponentModel;

namespace SolriRio.AI.FuzzyLogic
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SolriRio.AI.FuzzyLogic.Units;
    using SolriRio.Common;
    using System.Runtime.InteropServices;
    using Math = System.Math;
    public class TFuzzySet : TGCollectionItem
	{
		/// <summary>
		/// The class reference of fuzzy sets, with which a TFuzzySets creates its items.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class MetaClass : TCollectionItem.__n60825413b35711fca7359582
		{
			/// <summary>
			/// Shared class reference; it carries no state besides the type handle set in its
			/// constructor.
			/// </summary>
			public static readonly MetaClass Instance = new MetaClass();
			/// <summary>
			/// Points the inherited FInstanceTypeHandle at TFuzzySet's runtime type, so items
			/// created through this class reference are TFuzzySet instances.
			/// </summary>
			public MetaClass() { FInstanceTypeHandle = typeof(TFuzzySet).TypeHandle; }
		}

		/// <summary>
		/// Tag of the shape the points came from; each builder sets it, and any edit of single
		/// points resets it to fstUserDefined.
		/// </summary>
		internal TFuzzySetType FSetType = 0;
		internal string FName;
		/// <summary>
		/// Created in the constructor through CreateValues and freed in Destroy; setters copy into
		/// this list rather than replacing it.
		/// </summary>
		internal TFuzzySetValues FValues;
		/// <summary>
		/// Stored by the curve builders; the shapes they generate do not read it.
		/// </summary>
		internal double FInflectionPoint = 0.0D;
		/// <summary>
		/// Written by MeanOfMaxima and CenterOfGravity and read through CompatibilityIndex and
		/// IsUndecidable; it stays 0 until one of them runs.
		/// </summary>
		internal double FCompatibilityIndex = 0.0D;
		internal string FComment;
		/// <summary>
		/// Set to true by the constructor when the owning engine component is in design state.
		/// </summary>
		internal bool FDefined = false;
		internal object FTag;
		/// <summary>
		/// Textual form of how the set was built; hedges and operators extend it, and point edits
		/// clear it.
		/// </summary>
		internal string FExpression;
		[TFzyFloat]
		protected internal double FMax = 0.0D;
        /// <summary>
        /// Yields null when the item is not in a collection; many callers test Variable for null
        /// and fall back to fixed defaults.
        /// </summary>
        internal TFuzzyVariable GetVariable()
        {
            TFuzzyVariable result;
            if (Collection != null)
            {
                result = (Collection as TFuzzySets).Variable;
            }
            else
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Copies the points into the existing owned list, so references to Values held elsewhere
        /// stay valid.
        /// </summary>
        internal void SetValues([In] TFuzzySetValues Value)
        {
            FValues.Assign(Value);
        }

        internal TFuzzySets GetCollection()
        {
            TFuzzySets result = base.Collection as TFuzzySets;
            return result;
        }

        internal void SetCollection([In] TFuzzySets Value)
        {
            // Hands the new owner to the inherited collection property, which moves the item
            // between collections.
            base.Collection = Value;
        }

        /// <summary>
        /// Every operator of this shape appends one point at X1 carrying the combined Y of the two
        /// sets and returns false, so the walk in Operator never stops early; X2 is not used. Here
        /// Y1 0.2 and Y2 0.8 give 0.8.
        /// </summary>
        protected internal bool FuzzyOperatorMax([In] TFuzzySetValues FuzzySet, [In, TFzyFloat] double X1, [In, TFzyFloat] double Y1, [In, TFzyFloat] double X2, [In, TFzyFloat] double Y2)
        {
            bool result = false;
            TFuzzySetValue Val = FuzzySet.Add();
            Val.X = X1;
            Val.Y = Borland.Vcl.Units.Math.MaxValue(new double[] { Y1, Y2 });
            return result;
        }

        protected internal bool FuzzyOperatorMin([In] TFuzzySetValues FuzzySet, [In, TFzyFloat] double X1, [In, TFzyFloat] double Y1, [In, TFzyFloat] double X2, [In, TFzyFloat] double Y2)
        {
            bool result = false;
            TFuzzySetValue Val = FuzzySet.Add();
            Val.X = X1;
            Val.Y = Borland.Vcl.Units.Math.MinValue(new double[] { Y1, Y2 });
            return result;
        }

        protected internal bool FuzzyOperatorMean([In] TFuzzySetValues FuzzySet, [In, TFzyFloat] double X1, [In, TFzyFloat] double Y1, [In, TFzyFloat] double X2, [In, TFzyFloat] double Y2)
        {
            bool result = false;
            TFuzzySetValue Val = FuzzySet.Add();
            Val.X = X1;
            // Arithmetic mean: 0.2 and 0.8 give 0.5.
            Val.Y = checked(((Y1 + Y2) / 2d));
            return result;
        }

        protected internal bool FuzzyOperatorUnionMean([In] TFuzzySetValues FuzzySet, [In, TFzyFloat] double X1, [In, TFzyFloat] double Y1, [In, TFzyFloat] double X2, [In, TFzyFloat] double Y2)
        {
            bool result = false;
            TFuzzySetValue Val = FuzzySet.Add();
            Val.X = X1;
            // Weighted toward the larger value: 0.2 and 0.8 give (2·0.2 + 4·0.8)/6 = 3.6/6 = 0.6.
            Val.Y = checked(((2d * Borland.Vcl.Units.Math.MinValue(new double[] { Y1, Y2 }) + 4d * Borland.Vcl.Units.Math.MaxValue(new double[] { Y1, Y2 })) / 6d));
            return result;
        }

        /// <summary>
        /// Appends nothing; it keeps the largest min(Y1, Y2) seen in FMax and returns false so that
        /// every point is visited.
        /// </summary>
        protected internal bool FuzzyOperatorMaxOfMin([In, TFzyFloat] double X1, [In, TFzyFloat] double Y1, [In, TFzyFloat] double X2, [In, TFzyFloat] double Y2)
        {
            bool result;
            double Temp;
            Temp = Borland.Vcl.Units.Math.MinValue(new double[] { Y1, Y2 });
            if (FMax < Temp)
            {
                FMax = Temp;
            }

            result = false;
            return result;
        }

        protected internal bool FuzzyOperatorMinThreshold([In, TFzyFloat] double X1, [In, TFzyFloat] double Y1, [In, TFzyFloat] double X2, [In, TFzyFloat] double Y2)
        {
            bool result;
            // Returning true ends Iterate at once, so a single point whose lower membership
            // reaches the owning variable's Threshold is enough.
            result = Borland.Vcl.Units.Math.MinValue(new double[] { Y1, Y2 }) >= Variable.Threshold;
            return result;
        }

        protected internal bool FuzzyOperatorMeanSqr([In] TFuzzySetValues FuzzySet, [In, TFzyFloat] double X1, [In, TFzyFloat] double Y1, [In, TFzyFloat] double X2, [In, TFzyFloat] double Y2)
        {
            bool result = false;
            TFuzzySetValue Val = FuzzySet.Add();
            Val.X = X1;
            // Square of the mean: 0.2 and 0.8 give 0.5² = 0.25.
            Val.Y = checked((((Y1 + Y2) / 2d) * ((Y1 + Y2) / 2d)));
            return result;
        }

        protected internal bool FuzzyOperatorMeanSqrt([In] TFuzzySetValues FuzzySet, [In, TFzyFloat] double X1, [In, TFzyFloat] double Y1, [In, TFzyFloat] double X2, [In, TFzyFloat] double Y2)
        {
            bool result = false;
            TFuzzySetValue Val = FuzzySet.Add();
            Val.X = X1;
            // Square root of the mean: 0.2 and 0.8 give √0.5 ≈ 0.707.
            Val.Y = Math.Sqrt(checked(((Y1 + Y2) / 2d)));
            return result;
        }

        protected internal bool FuzzyOperatorIntersectionProduct([In] TFuzzySetValues FuzzySet, [In, TFzyFloat] double X1, [In, TFzyFloat] double Y1, [In, TFzyFloat] double X2, [In, TFzyFloat] double Y2)
        {
            bool result = false;
            TFuzzySetValue Val = FuzzySet.Add();
            Val.X = X1;
            // Algebraic product: 0.2 and 0.8 give 0.16.
            Val.Y = checked((Y1 * Y2));
            return result;
        }

        protected internal bool FuzzyOperatorUnionProduct([In] TFuzzySetValues FuzzySet, [In, TFzyFloat] double X1, [In, TFzyFloat] double Y1, [In, TFzyFloat] double X2, [In, TFzyFloat] double Y2)
        {
            bool result = false;
            TFuzzySetValue Val = FuzzySet.Add();
            Val.X = X1;
            // Probabilistic sum: 0.2 and 0.8 give 1.0 − 0.16 = 0.84.
            Val.Y = checked((Y1 + Y2 - Y1 * Y2));
            return result;
        }

        protected internal bool FuzzyOperatorIntersectionBoundedSum([In] TFuzzySetValues FuzzySet, [In, TFzyFloat] double X1, [In, TFzyFloat] double Y1, [In, TFzyFloat] double X2, [In, TFzyFloat] double Y2)
        {
            bool result = false;
            TFuzzySetValue Val = FuzzySet.Add();
            Val.X = X1;
            // Bounded difference, clamped at 0: 0.2 and 0.8 give max(0, 0.0) = 0, while 0.7 and
            // 0.6 give 0.3.
            Val.Y = Borland.Vcl.Units.Math.MaxValue(new double[] { 0.0D, checked((Y1 + Y2 - 1.0D)) });
            return result;
        }

        protected internal bool FuzzyOperatorUnionBoundedSum([In] TFuzzySetValues FuzzySet, [In, TFzyFloat] double X1, [In, TFzyFloat] double Y1, [In, TFzyFloat] double X2, [In, TFzyFloat] double Y2)
        {
            bool result = false;
            TFuzzySetValue Val = FuzzySet.Add();
            Val.X = X1;
            // Sum clamped at 1: 0.7 and 0.6 give min(1, 1.3) = 1.
            Val.Y = Borland.Vcl.Units.Math.MinValue(new double[] { 1.0D, checked((Y1 + Y2)) });
            return result;
        }

        protected internal bool FuzzyOperatorUnionSum([In] TFuzzySetValues FuzzySet, [In, TFzyFloat] double X1, [In, TFzyFloat] double Y1, [In, TFzyFloat] double X2, [In, TFzyFloat] double Y2)
        {
            bool result = false;
            TFuzzySetValue Val = FuzzySet.Add();
            Val.X = X1;
            // Unclamped sum, so the result can exceed 1: 0.7 and 0.6 give 1.3.
            Val.Y = checked((Y1 + Y2));
            return result;
        }

        [return: TFzyFloat]
        protected internal double GetSlope(TFuzzySetValue LastVal, TFuzzySetValue CurVal)
		{
			double result;
			// A vertical step has no finite slope, so only the sign of the Y change is returned.
			if (FuzzyLogic.FloatEquals(CurVal.X, LastVal.X))
			{
				result = FuzzyLogic.Sign(checked((CurVal.Y - LastVal.Y)));
			}
			else
			{
				// Rise over run: (0,0) to (2,1) gives 0.5.
				result = checked((CurVal.Y - LastVal.Y) / (CurVal.X - LastVal.X));
			}

			return result;
		}

		/// <summary>
		/// The returned point has no owning collection and belongs to the caller, which must Free
		/// it, as Iterate and Operator do; null means the segments do not meet.
		/// </summary>
		protected internal TFuzzySetValue LineSegmentIntersects(TFuzzySetValue Last1, TFuzzySetValue Current1, TFuzzySetValue Last2, TFuzzySetValue Current2)
		{
			TFuzzySetValue result;
			double LocalResultX = default(double);
			double LocalResultY = default(double);
			// The same point objects are passed on by value, so their X and Y are read once here.
			if (LineSegmentIntersects(Last1.X, Last1.Y, Current1.X, Current1.Y, Last2.X, Last2.Y, Current2.X, Current2.Y, ref LocalResultX, ref LocalResultY))
			{
				result = new TFuzzySetValue(null);
				result.SetValue(LocalResultX, LocalResultY);
			}
			else
			{
				result = null;
			}

			return result;
		}

		/// <summary>
		/// Solves Last1 + R·d1 = Last2 + S·d2 with 2D cross products, where d1 and d2 are the
		/// segment deltas, and accepts R and S in [0,1]. Example: (0,0)–(2,2) against (0,2)–(2,0)
		/// gives Denominator −8, NumeratorR −4, R 0.5, NumeratorS −4, which is in bounds, so the
		/// result is (1,1). ResultX and ResultY are written only when true is returned.
		/// </summary>
		protected internal bool LineSegmentIntersects([TFzyFloat] double Last1X, [TFzyFloat] double Last1Y, [TFzyFloat] double Current1X, [TFzyFloat] double Current1Y, [TFzyFloat] double Last2X, [TFzyFloat] double Last2Y, [TFzyFloat] double Current2X, [TFzyFloat] double Current2Y, [TFzyFloat] ref double ResultX, [TFzyFloat] ref double ResultY)
		{
    		bool result = false;
            double NumeratorR, NumeratorS, Denominator, R;
			double Current1XRange, Current2XRange, Current1YRange, Current2YRange, Last1XRange, Last1YRange;
            Current1YRange = checked((Current1Y - Last1Y));
			Current1XRange = checked((Current1X - Last1X));
			Current2XRange = checked((Current2X - Last2X));
			Current2YRange = checked((Current2Y - Last2Y));
			Last1YRange = checked((Last1Y - Last2Y));
			Last1XRange = checked((Last1X - Last2X));
            // A segment shorter than 0.0001 in both X and Y is a single point; it goes on only
            // when that point lies on the other segment's line, checked through InterpolateY.
            if ((!(Math.Abs(Current1YRange) < 0.0001) || !(Math.Abs(Current1XRange) < 0.0001) || FuzzyLogic.FloatEquals(this.InterpolateY(Last2X, Last2Y, Current2X, Current2Y, Current1X), Current1Y)) && (!(Math.Abs(Current2YRange) < 0.0001) || !(Math.Abs(Current2XRange) < 0.0001) || FuzzyLogic.FloatEquals(this.InterpolateY(Last1X, Last1Y, Current1X, Current1Y, Current2X), Current2Y)))
            {
                Denominator = checked((Current1XRange * Current2YRange - Current1YRange * Current2XRange));
                NumeratorR = checked((Last1YRange * Current2XRange - Last1XRange * Current2YRange));
                // Parallel or nearly parallel segments: only an exactly zero NumeratorR, which
                // means collinear, counts as a hit, and the Current endpoint with the smaller X is
                // reported.
                if (Math.Abs(Denominator) < 0.0001)
                {
                    if (NumeratorR == 0d)
                    {
                        result = true;
						if (Current1X < Current2X)
                        {
                            ResultX = Current1X;
	                    	ResultY = Current1Y;
                        }
                        else
                        {
				            ResultX = Current2X;
                            ResultY = Current2Y;
                        }
                    }

                }
                else
                {
                    R = checked(NumeratorR / Denominator);
                    // R outside [0,1] means the crossing lies beyond segment 1, so nothing is
                    // reported.
                    if (!(R < 0.0) && !(R > 1.0))
				    {
                    	// Now check to ensure S is within bounds (0,1)
                        NumeratorS = checked((Last1YRange * Current1XRange - Last1XRange * Current1YRange));
                        bool OutOfBounds = false;
                        // Tests 0 ≤ S ≤ 1 without dividing: a sign differing from Denominator
                        // means S < 0, and a magnitude past Denominator with the same sign means S
                        // > 1.
                        if (NumeratorS != 0d)
                        {
                            bool Positive = NumeratorS > 0d;
                            OutOfBounds = Positive != Denominator > 0d || Positive && NumeratorS > Denominator || !Positive && NumeratorS < Denominator;
                        }

                        if (!OutOfBounds)
                        {
                            result = true;
                            // Vertical or horizontal segments take the coordinate straight from
                            // the segment, so R·range rounding cannot shift it off an exact value.
                            if (Current1XRange == 0d)
                            {
                                ResultX = Last1X;
                            }
                            else if (Current2XRange == 0d)
						    {
							    ResultX = Last2X;
						    }
                            else
                            {
                        	    ResultX = checked((Last1X + R * Current1XRange));
                            }

                            if (Current2Y == Last2Y)
                            {
                                ResultY = Last2Y;
						    }
                            else if (Current1Y == Last1Y)
                            {
							    ResultY = Last1Y;
						    }
                            else
                            {
						        ResultY = checked((Last1Y + R * Current1YRange));
                            }
                        }
                    }

                }

            }

			return result;
		}

		protected internal override string GetDisplayName()
		{
			// An unnamed set falls back to the inherited display name.
			string result = Name;
			if (string.IsNullOrEmpty(result))
			{
				result = base.GetDisplayName();
			}

			return result;
		}

		/// <summary>
		/// Gives "((x y) (x y) )" with each pair formatted by FuzzyFormatStr and a trailing space
		/// per pair; an empty set gives "()".
		/// </summary>
		protected internal virtual string GetValuesToString()
		{
			string result = "(";
			var LastIndex = checked(Values.Count - 1);
			if (0 <= LastIndex)
			{
                for (int i = 0; i <= LastIndex; ++i)
				{
					result += "(" + SysUtils.Format($"{FuzzyConsts.FuzzyFormatStr} {FuzzyConsts.FuzzyFormatStr}", new object[] { Values[i].X, Values[i].Y }) + ") ";
				}
			}

			result += ")";
			return result;
		}

		/// <summary>
		/// Walks from Index in direction Dir (+1 or −1) while the X stays within 0.0001 of
		/// Values[Index].X and returns the index of the highest Y, keeping the first on ties. This
		/// picks the top of a vertical step: for (1,0),(1,1),(2,0.5), GetMaxYValueOfX(0, 1) returns
		/// 1.
		/// </summary>
		protected internal int GetMaxYValueOfX(int Index, int Dir)
		{
			int i = Index;
			double Value = Values[Index].Y;
			checked
			{
				for (int index = Index + Dir; index >= 0 && index <= Values.Count - 1; index += Dir)
				{
					if (Values[index].X < Values[Index].X - 0.0001 || Values[index].X > Values[Index].X + 0.0001)
					{
						break;
					}

					if (Values[index].Y > Value)
					{
						Value = Values[index].Y;
						i = index;
					}
				}
            }

			return i;
		}

		/// <summary>
		/// Mirror of GetMaxYValueOfX that returns the lowest Y among the neighbours sharing
		/// Values[Index].X.
		/// </summary>
		protected internal int GetMinYValueOfX(int Index, int Dir)
		{
			int i = Index;
			double Value = Values[Index].Y;
			checked
			{
				for (int index = Index + Dir; index >= 0 && index <= Values.Count - 1; index += Dir)
				{
					if (Values[index].X < Values[Index].X - 0.0001 || Values[index].X > Values[Index].X + 0.0001)
					{
						break;
					}

					if (Values[index].Y < Value)
					{
						Value = Values[index].Y;
						i = index;
					}
				}
            }

			return i;
		}

		[return: TFzyFloat]
		protected internal virtual double GetXRange(int Index)
		{
			double result;
			switch (Index)
			{
				case 0:
					if (Variable != null)
					{
						result = Variable.Maximum;
					}
					else
					{
						result = int.MaxValue;
					}

					break;
				case 1:
					if (Variable != null)
					{
						result = Variable.Minimum;
					}
					else
					{
						result = -int.MaxValue;
					}

					break;
				default:
					// Any other index raises EFzyException with the index in the message.
					throw ERSException.CreateFmt(EFzyException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(FuzzyConsts), FuzzyConsts.SInvalidXRangeIndex), new object[]{Index});
			}

			return result;
		}

		/// <summary>
		/// Widens the set, as used by the "about"-type hedges. Each new sample takes the largest
		/// Y_i / (1 + (|dx|·XScale)^Exponent) over the original points with Y &gt; 0. With Exponent
		/// 2 and XScale 0.5, a sample 2 units away from a point with Y 1 gets 1/(1+1) = 0.5. The
		/// result is normalised so that its peak is 1.
		/// </summary>
		protected internal void FuzzyApproximation([In] int NewCount, [In, TFzyFloat] double Exponent)
		{
			Values.BeginUpdate();
			try
			{
				Values.Expand(NewCount);
				// XScale is the span of the points as a fraction of the variable's range; a set
				// whose points all share one X uses 0.2 so that distances still grow.
				double XScale = checked(Values[Values.Count - 1].X - Values[0].X);
				if (XScale == 0.0)
				{
					XScale = 0.2D;
				}
				else
				{
					XScale = checked(XScale / (XMaximum - XMinimum));
				}

				TFuzzySetValues NewValues = new TFuzzySetValues(null);
				try
				{
					// The new list spans the variable's whole X range, so the widened shape can
					// reach past the original points.
					NewValues.Add().X = XMinimum;
					NewValues.Add().X = XMaximum;
					NewValues.Expand(50);
					var LastIndex1 = checked(Values.Count - 1);
                    double Distance;
					double X;
					double Membership;
					if (0 <= LastIndex1)
					{
						for (int index1 = 0; index1 <= LastIndex1; ++index1)
						{
							if (Values[index1].Y > 0.0)
							{
								X = Values[index1].X;
								var LastIndex2 = checked(NewValues.Count - 1);
                                if (0 <= LastIndex2)
								{
                                    for (int index2 = 0; index2 <= LastIndex2; ++index2)
                                    {
                                        checked
                                        {
                                            Distance = Math.Abs(NewValues[index2].X - X) * XScale;
                                        }

                                        Membership = checked(1.0D / (1.0D + Borland.Vcl.Units.Math.Power(Distance, Exponent)) * Values[index1].Y);
                                        NewValues[index2].Y = Borland.Vcl.Units.Math.MaxValue(new double[] { NewValues[index2].Y, Membership });
                                    }
								}
							}
						}
					}

					// Assign copies NewValues into the owned list before NewValues is freed in the
					// finally block.
					Values.Assign(NewValues);
					Normalize();
				}
				finally
				{
					NewValues.Free();
				}
			}
			finally
			{
				Values.EndUpdate();
			}
		}

		/// <summary>
		/// Contrast enhancement about 0.5: Y below 0.5 becomes min(1, E·Y^E), otherwise max(0, 1 −
		/// E·(1−Y)^E). With E 2: 0.25 becomes 0.125, 0.75 becomes 0.875, and 0.5 stays 0.5.
		/// </summary>
		protected internal void FuzzyContrast([In] int NewCount, [In, TFzyFloat] double Exponent)
		{
			Values.BeginUpdate();
			try
			{
				Values.Expand(NewCount);
				var LastIndex = checked(Values.Count - 1);
				if (0 <= LastIndex)
				{
                    for (int i = 0; i <= LastIndex; ++i)
						{
							// With an exponent below 1, points at Y 0 are left alone instead of
							// being fed to Power.
							if (Exponent >= 1.0 || Values[i].Y > 0.0)
							{
								double NewValue;
								if (Values[i].Y < 0.5D)
								{
    							    NewValue = checked(Exponent *  Borland.Vcl.Units.Math.Power(Values[i].Y, Exponent));
									if (NewValue > 1.0D)
									{
										NewValue = 1.0D;
									}
								}
								else
								{
								    NewValue = checked(1.0 - Exponent * Borland.Vcl.Units.Math.Power(1.0 - Values[i].Y, Exponent));
									if (NewValue < 0.0D)
									{
										NewValue = 0.0D;
									}
								}

								Values[i].Y = NewValue;
							}
						}
				}
			}
			finally
			{
				Values.EndUpdate();
			}
		}

		/// <summary>
		/// Raises every Y strictly between 0 and 1 to Exponent through the base hedge, which also
		/// renames the set and rewrites its Expression.
		/// </summary>
		protected internal void Intensify([In] int NewCount, [In, TFzyFloat] double Exponent)
		{
			Values.BeginUpdate();
			try
			{
				Values.Expand(NewCount);
				Hedge(TBaseFuzzyHedge.bfhPower, Exponent, true);
			}
			finally
			{
				Values.EndUpdate();
			}
		}

		protected internal virtual void SetSetType([In] TFuzzySetType Value)
		{
			// Choosing the current type again does nothing: no rebuild and no change notification.
			if (Value != SetType)
			{
                double MidPoint, Width;
                TFuzzySetValues Save;
                int NumVals;
                FSetType = Value;
				switch (SetType)
				{
					case TFuzzySetType.fstUserDefined:
						break;
					case TFuzzySetType.fstTriangle:
					case TFuzzySetType.fstDeclineCurve:
					case TFuzzySetType.fstPICurve:
					case TFuzzySetType.fstBetaCurve:
					case TFuzzySetType.fstGrowthCurve:
                        // Worked for an X range 0..90. Decline and growth curves run from MidPoint
                        // 30 to Width 60. The other shapes use Width 45, the middle of the range,
                        // and MidPoint 30, a distance: a triangle 15, 45, 75, a PI curve over
                        // 15..75, or a beta curve centred on 45.
                        if (SetType == TFuzzySetType.fstDeclineCurve || SetType == TFuzzySetType.fstGrowthCurve)
                        {
                            MidPoint = checked((FuzzyConsts.ONE_THIRD * (XMaximum - XMinimum) + XMinimum));
                            Width = checked((FuzzyConsts.TWO_THIRDS * (XMaximum - XMinimum) + XMinimum));
                        }
                        else
                        {
                            Width = checked((XMaximum - XMinimum) / 2d + XMinimum);
                            MidPoint = checked((FuzzyConsts.ONE_THIRD * (XMaximum - XMinimum)));
                        }

                        if (Variable != null && Variable.Fuzzy != null)
						{
							// Point count comes from the engine's NumFunctionValues, or 7 without
							// an engine.
							NumVals = Variable.Fuzzy.NumFunctionValues;
						}
						else
						{
							NumVals = 7;
						}

						// Save is the owned list itself and not a copy, so clearing it discards
						// the current points before the builder appends new ones.
						Save = Values;
						Save.BeginUpdate();
						try
						{
							Save.Clear();
							switch (SetType)
							{
								case TFuzzySetType.fstUserDefined:
									break;
								case TFuzzySetType.fstTriangle:
									CreateTriangleFunctionValues(checked((Width - MidPoint)), Width, checked((Width + MidPoint)));
									break;
								case TFuzzySetType.fstDeclineCurve:
									CreateCurveValues(NumVals, MidPoint, Width, checked((MidPoint + (Width - MidPoint) / 2.0)), false);
									break;
								case TFuzzySetType.fstPICurve:
									// Positional arguments: MidPoint is passed as Range and Width,
									// the middle of the X range, as Center.
									CreatePIFunctionValues(NumVals, MidPoint, Width);
									break;
								case TFuzzySetType.fstBetaCurve:
									// The beta inflection point is half of what is left of the
									// lower half-range: (45 − 0 − 30)/2 = 7.5 for the 0..90
									// example.
									CreateBetaCurveFunctionValues(NumVals, MidPoint, Width, checked((Width - XMinimum - MidPoint) / 2.0));
									break;
								case TFuzzySetType.fstGrowthCurve:
									CreateCurveValues(NumVals, MidPoint, Width, checked((MidPoint + (Width - MidPoint) / 2.0)), true);
									break;
							}	
						}
						finally
						{
							Save.EndUpdate();
						}
						
                       break;
						default:
							break;
				}

				// Switching to fstUserDefined keeps the existing points but still notifies.
				Changed(false);
			}
		}

		protected internal virtual void UpdateFuzzySetValue([In] TFuzzySetValue Item)
		{
			// Any edit of one point invalidates the generated shape, so the type falls back to
			// user defined and the expression no longer describes the set.
			Changed(false);
			FSetType = TFuzzySetType.fstUserDefined;
			if (!string.IsNullOrEmpty(Expression))
			{
				FExpression = "";
			}
		}

		protected internal virtual void UpdateFuzzySetValues()
		{
			// Same reset as for a single point, applied when the list as a whole changes.
			Changed(false);
			FSetType = TFuzzySetType.fstUserDefined;
			if (!string.IsNullOrEmpty(Expression))
			{
				FExpression = "";
			}
		}

		/// <summary>
		/// Called from the constructor, before any derived constructor body has run, so an override
		/// must not depend on state those bodies set up.
		/// </summary>
		protected internal virtual TFuzzySetValues CreateValues()
		{
			TFuzzySetValues result = new TFuzzySetValues(this);
			return result;
		}

		protected internal void SetComment([In] string Value)
		{
			// Ordinal comparison with null treated as empty, so changing between null and "" sends
			// no notification.
			if (string.CompareOrdinal(Value ?? "", Comment ?? "") != 0)
			{
				FComment = Value;
				Changed(false);
			}
		}

		/// <summary>
		/// Copies name, points, type, inflection point and expression; Comment, Tag and Defined are
		/// kept. The name goes straight to FName, skipping the keyword check in SetName, and
		/// Changed fires once at the end.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TFuzzySet)
			{
				FName = ((TFuzzySet)Source).Name;
				// Goes through SetValues, so the points are copied and the two sets do not share a
				// list.
				this.Values = ((TFuzzySet)Source).Values;
				this.FSetType = ((TFuzzySet)Source).SetType;
				this.FInflectionPoint = ((TFuzzySet)Source).InflectionPoint;
				this.FExpression = ((TFuzzySet)Source).Expression;
				Changed(false);
			}
			else
			{
				base.Assign(Source);
			}
		}

		public TFuzzySet(TCollection Collection) : base(Collection)
		{
			// Variable can be read here only because the base constructor has already attached the
			// item to Collection.
			this.FValues = this.CreateValues();
			if (Variable != null && Variable.Fuzzy != null && (TComponentHelper.get_ComponentState(Variable.Fuzzy) & TComponentState.csDesigning) != 0)
			{
				this.Defined = true;
			}
		}

		public override void Destroy()
		{
			// Disposed_ makes repeated Destroy calls no-ops, so the owned point list is freed
			// once.
			if (!Disposed_)
			{
				FValues.Free();
				base.Destroy();
                Disposed_ = true;
            }
			
		}

		public virtual void SetName([In] string Value)
		{
			bool Result = default(bool);
			TFuzzyOperation Operation = default(TFuzzyOperation);
			// Ordinal comparison with null treated as empty; an unchanged name skips validation
			// and notification.
			if (string.CompareOrdinal(Value ?? "", Name ?? "") != 0)
			{
				// A name that parses as a fuzzy keyword, hedge operator or hedge would be
				// ambiguous in expressions, so it raises EFzyException; Result and Operation only
				// receive out values.
				if (FuzzyConsts.IsFuzzyKeyword(Value, ref Result, ref Operation) || FuzzyConsts.IsFuzzyHedgeOperator(Value) || FuzzyConsts.IsFuzzyHedge(Value))
				{
					throw ERSException.CreateFmt(EFzyException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(FuzzyConsts), FuzzyConsts.SInvalidFuzzySetName), new object[]{Value});
				}

				FName = Value;
				Changed(false);
			}
		}

		public virtual TFuzzySet Clone()
		{
			// Creates the same runtime type, passing Variable.Items as its collection, and copies
			// the state through Assign; the set must have an owning variable.
			TFuzzySet result = Activator.CreateInstance(GetType(), new object[] { Variable.Items }) as TFuzzySet;
			result.Assign(this);
			return result;
		}

		/// <summary>
		/// A crisp value is a triangle collapsed onto one X: points (V,0), (V,1), (V,0), typed as a
		/// triangle.
		/// </summary>
		public void CreateCrispValue([In, TFzyFloat] double Value)
		{
			Values.BeginUpdate();
			try
			{
				Values.Clear();
				CreateTriangleFunctionValues(Value, Value, Value);
			}
			finally
			{
				Values.EndUpdate();
			}

			// The expression is replaced by the value formatted through FormatFloat, so the set
			// reads as a number.
			FExpression = SysUtils.FormatFloat("%.4f", Value);
		}

		/// <summary>
		/// Appends to Values without clearing, so callers clear first. Right is raised to Left and
		/// Middle is clamped into [Left, Right]: (5, 2, 3) becomes three points at X 5.
		/// </summary>
		public void CreateTriangleFunctionValues([TFzyFloat] double Left, [TFzyFloat] double Middle, [TFzyFloat] double Right)
		{
			TFuzzySetValues Values = this.Values;
			Values.BeginUpdate();
			try
			{
				if (Right < Left)
				{
					Right = Left;
				}

				if (Middle < Left)
				{
					Middle = Left;
				}
				else
				{
					if (Middle > Right)
					{
						Middle = Right;
					}
				}

				TFuzzySetValue Item = Values.Add();
				Item.X = Left;
				Item.Y = 0.0D;
				Item = Values.Add();
				Item.X = Middle;
				Item.Y = 1.0D;
				Item = Values.Add();
				Item.X = Right;
				Item.Y = 0.0D;
			}
			finally
			{
				Values.EndUpdate();
			}

			FSetType = TFuzzySetType.fstTriangle;
		}

		/// <summary>
		/// Appends Num points (at least 3) evenly spaced from Left to Right on a quadratic S-curve
		/// without clearing. Num 5 over 0..4 gives Y 0, 0.125, 0.5, 0.875, 1, reversed to 1, 0.875,
		/// 0.5, 0.125, 0 when Growth is false. Left equal to Right gives Num points at one X.
		/// </summary>
		public void CreateCurveValues(int Num, [TFzyFloat] double Left, [TFzyFloat] double Right, [TFzyFloat] double InflectionPoint, bool Growth)
		{
			double X;
			TFuzzySetValue Item;
			TFuzzySetValues LocalValues;
			double Width;
			double Interval;
			if (Left > Right)
			{
				// Left above Right raises EFzyException with both values.
				throw ERSException.CreateFmt(EFzyException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(FuzzyConsts), FuzzyConsts.SInvalidRangeArguments), new object[]{Left, Right});
			}

		    if (Num < 3)
			{
				Num = 3;
			}

			LocalValues = this.Values;
			LocalValues.BeginUpdate();
			try
			{
			    X = Left;
				Width = checked(Right - Left);
				Interval = checked(Width / (Num - 1));
				do
				{
					Item = LocalValues.Add();
					Item.X = X;
					if (X <= Left)
					{
						Item.Y = 0.0D;
					}
					else if (X <= checked((Left + Right) / 2d))
					{
						// First half rises as 2·t² with t the fraction across the width, reaching
						// 0.5 at the midpoint.
						Item.Y = checked(2.0D * ((X - Left) / Width * ((X - Left) / Width)));
					}
					else if (X <= Right)
					{
						// Second half is the mirror, 1 − 2·t² with t measured back from Right, so
						// it reaches 1 at Right.
						Item.Y = checked(1.0D - 2.0D * ((X - Right) / Width * ((X - Right) / Width)));
					}
					else
					{
						Item.Y = 1.0D;
					}

					if (!Growth)
					{
						// A decline curve is the growth curve reflected in Y.
						Item.Y = checked(1.0D - Item.Y);
					}

					X = checked(X + Interval);
					Num = checked(Num - 1);
				}
				while (Num != 0);
			}
			finally
			{
				LocalValues.EndUpdate();
			}

			// Only recorded; the shape above does not depend on it.
			this.FInflectionPoint = InflectionPoint;
			if (Growth)
			{
				FSetType = TFuzzySetType.fstGrowthCurve;
			}
			else
			{
				FSetType = TFuzzySetType.fstDeclineCurve;
			}
		}

		/// <summary>
		/// Builds a PI curve from a rising S-curve on Left..Center and a falling one on
		/// Center..Right. Both halves add a point at Center, so one copy is deleted to bring the
		/// count to Num. When Num is even, the curve keeps its centre and has Num + 1 points.
		/// </summary>
		public void CreatePIFunctionValues(int Num, [TFzyFloat] double Left, [TFzyFloat] double Right, [TFzyFloat] double Center)
		{
			TFuzzySetValues LocalValues;
			// Left above Right raises EFzyException with both values.
			if (Left > Right)
			{
				throw ERSException.CreateFmt(EFzyException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(FuzzyConsts), FuzzyConsts.SInvalidRangeArguments), new object[]{Left, Right});
			}

			// Center is clamped into [Left, Right] so that both halves have non-negative widths.
			if (Center < Left)
			{
				Center = Left;
			}
			else
			{
				if (Center > Right)
				{
					Center = Right;
				}
			}

			LocalValues = this.Values;
			LocalValues.BeginUpdate();
			try
			{
				// Each half has Num/2 + 1 points. Num 7 gives 4 + 4 = 8, and deleting index 3, the
				// rising half's copy of Center, leaves 7. The second call leaves FInflectionPoint
				// at Right + (Right − Center)/2, and the type is then overwritten with fstPICurve.
				CreateCurveValues(checked(Num / 2 + 1), Left, Center, checked((Center - Left) / 2.0 + Left), true);
				CreateCurveValues(checked(Num / 2 + 1), Center, Right, checked(Right + (Right - Center) / 2.0), false);
				if (Num < LocalValues.Count)
				{
					LocalValues.Delete(Num / 2);
				}
			}
			finally
			{
				LocalValues.EndUpdate();
			}

			FSetType = TFuzzySetType.fstPICurve;
		}

		public void CreatePIFunctionValues(int Num, [TFzyFloat] double Range, [TFzyFloat] double Center)
		{
			// Symmetric about Center: Range 30 and Center 45 give a PI curve over 15..75.
			this.CreatePIFunctionValues(Num, checked(Center - Range), checked(Center + Range), Center);
		}

		/// <summary>
		/// Each point gets Y 1/(1+Weight*((X-Center)/InflectionPoint)^2), sampled at Num points (at
		/// least 3) across Center±Range. When Num is even, the curve keeps its centre and has
		/// Num + 1 points.
		/// </summary>
		public void CreateBetaCurveFunctionValues(int Num, [TFzyFloat] double Range, [TFzyFloat] double Center, [TFzyFloat] double InflectionPoint)
		{
			this.CreateBetaCurveFunctionValues(Num, Range, Center, InflectionPoint, 1.0D);
		}

		/// <summary>
		/// Num is forced odd and at least 3 so that a sample falls exactly on Center with Y 1. Num
		/// 5, Range 2, Center 0, InflectionPoint 1 and Weight 1 append X −2..2 with Y 0.2, 0.5, 1,
		/// 0.5, 0.2. Points are appended without clearing.
		/// </summary>
		public void CreateBetaCurveFunctionValues(int Num, [TFzyFloat] double Range, [TFzyFloat] double Center, [TFzyFloat] double InflectionPoint, [TFzyFloat] double Weight)
		{
			double X;
			if (Num < 3)
			{
				Num = 3;
			}
			else if (Num % 2 == 0)
			{
				Num = checked(Num + 1);
			}
            double Interval;
            TFuzzySetValue Item;
			TFuzzySetValues LocalValues = Values;
            LocalValues.BeginUpdate();
			try
			{
				X = checked(Center - Range);
				Interval = checked(2.0D * Range / (Num - 1));
				do
				{
					Item = LocalValues.Add();
					Item.X = X;
                    Item.Y = checked(1.0D / (1.0D + Weight * ((X - Center) / InflectionPoint * ((X - Center) / InflectionPoint))));
					X = checked(X + Interval);
					Num = checked(Num - 1);
				}
				while (Num != 0);
			}
			finally
			{
				LocalValues.EndUpdate();
			}

			FInflectionPoint = InflectionPoint;
			FSetType = TFuzzySetType.fstBetaCurve;
		}

		/// <summary>
		/// Height of the intersection of the two shapes, the largest min(Y1, Y2) over every merged
		/// point and crossing. Two triangles crossing at Y 0.5 give 0.5, and disjoint supports give
		/// 0.
		/// </summary>
		[return: TFzyFloat]
		public double GetCorrelationStrength([In] TFuzzySet Match)
		{
			double result;
			FMax = 0.0D;
			Iterate(Match, FuzzyOperatorMaxOfMin);
			result = FMax;
			return result;
		}

		/// <summary>
		/// Uses the engine's correlation method, or clipping (minimum) when the set has no engine.
		/// </summary>
		public TFuzzySet Correlate([TFzyFloat] double CorrelationStrength)
		{
			TFuzzySet result;
			if (Variable == null || Variable.Fuzzy == null)
			{
				result = Correlate(CorrelationStrength, TFuzzyCorrelationMethod.fcmMinimum);
			}
			else
			{
				result = Correlate(CorrelationStrength, Variable.Fuzzy.CorrelationMethod);
			}

			return result;
		}

		/// <summary>
		/// Works in place and returns this. Minimum clips the shape at the strength, so with 0.6 a
		/// peak of 1 becomes 0.6. Any other method scales Y by the strength, so a point at 0.5
		/// becomes 0.3.
		/// </summary>
		public TFuzzySet Correlate([TFzyFloat] double CorrelationStrength, TFuzzyCorrelationMethod CorrelationMethod)
		{
			TFuzzySet result;
			if (CorrelationMethod == TFuzzyCorrelationMethod.fcmMinimum)
			{
				result = Hedge(TBaseFuzzyHedge.bfhCutGreater, CorrelationStrength, true);
			}
			else
			{
				result = Hedge(TBaseFuzzyHedge.bfhMultiply, CorrelationStrength, true);
			}

			return result;
		}

		/// <summary>
		/// Uses the engine's inference method, or min-max when the set has no engine.
		/// </summary>
		public TFuzzySet Infer([In] TFuzzySet NewEvidence, [DefaultParameterValue(false)] bool Unconditional)
		{
			TFuzzySet result;
			if (Variable == null || Variable.Fuzzy == null)
			{
				result = Infer(NewEvidence, TFuzzyInferenceMethod.fimMinMax, Unconditional);
			}
			else
			{
				result = Infer(NewEvidence, Variable.Fuzzy.InferenceMethod, Unconditional);
			}

			return result;
		}

		/// <summary>
		/// Maps the inference method to an operation and returns a new set: union for conditional
		/// rules and intersection when Unconditional is true. Methods outside the list fall back to
		/// Zadeh.
		/// </summary>
		public TFuzzySet Infer([In] TFuzzySet NewEvidence, TFuzzyInferenceMethod InferenceMethod, [DefaultParameterValue(false)] bool Unconditional)
		{
			TFuzzyOperation Operation;
			switch (InferenceMethod)
			{
				case TFuzzyInferenceMethod.fimMinMax:
					Operation = TFuzzyOperation.foZadeh;
					break;
				case TFuzzyInferenceMethod.fimAdditive:
					Operation = TFuzzyOperation.foSum;
					break;
				case TFuzzyInferenceMethod.fimMean:
					Operation = TFuzzyOperation.foMean;
					break;
				case TFuzzyInferenceMethod.fimProduct:
					Operation = TFuzzyOperation.foProduct;
					break;
				case TFuzzyInferenceMethod.fimBoundedSum:
					Operation = TFuzzyOperation.foBoundedSum;
					break;
				default:
					Operation = TFuzzyOperation.foZadeh;
					break;
			}

			TFuzzySet result;
			if (!Unconditional)
			{
				result = Union(NewEvidence, Operation);
			}
			else
			{
				result = Intersection(NewEvidence, Operation);
			}

			return result;
		}

		/// <summary>
		/// Center of gravity is the default, also used when there is no engine; either path updates
		/// CompatibilityIndex.
		/// </summary>
		[return: TFzyFloat]
		public double Defuzzify()
		{
			double result;
			if (Variable == null || Variable.Fuzzy == null || Variable.Fuzzy.DefuzzificationMethod == TDefuzzificationMethod.dmCenterOfGravity)
			{
				result = CenterOfGravity();
			}
			else
			{
				result = MeanOfMaxima();
			}

			return result;
		}

		/// <summary>
		/// Outside the points, the first or last Y is held flat. At an exact breakpoint X, the
		/// highest Y of any vertical step there is used. Between breakpoints, Y is linearly
		/// interpolated. For (0,0),(2,1),(4,0): 1 gives 0.5, 3 gives 0.5, and −1 gives 0. The X
		/// tests here use exact equality.
		/// </summary>
		[return: TFzyFloat]
		public double DegreeOfMembership([In, TFzyFloat] double Value)
		{
			double result;
			if (Values.Count == 0)
			{
				result = 0.0D;
			}
			else if (Value < Values[0].X)
			{
				result = Values[0].Y;
			}
			else if (Value == Values[0].X)
			{
				result = Values[GetMaxYValueOfX(0, 1)].Y;
			}
			else if (Value > Values[checked(Values.Count - 1)].X)
			{
				result = Values[checked(Values.Count - 1)].Y;
			}
			else if (Value == Values[checked(Values.Count - 1)].X)
			{
				result = Values[GetMaxYValueOfX(checked(Values.Count - 1), -1)].Y;
			}
			else
			{
				result = 0.0D;
				var LastIndex = checked(Values.Count - 1);
				if (1 <= LastIndex)
				{
                    // Stops at the first point at or past Value, so the points must ascend in X.
                    for (int i = 1; i <= LastIndex; ++i)
						{
							if (Value == Values[i].X)
							{
								result = Values[GetMaxYValueOfX(i, 1)].Y;
								break;
							}

							if (Value < Values[i].X)
							{
								result = this.InterpolateY(Values[i - 1].X, Values[i - 1].Y, Values[i].X, Values[i].Y, Value);
								break;
							}
						}
					}
                }
            

			return result;
		}

		/// <summary>
		/// An overload taking a set rather than an object override. True as soon as any merged
		/// point has both memberships at or above the variable's threshold; two empty sets also
		/// give true.
		/// </summary>
		public virtual bool Equals([In] TFuzzySet FuzzySet)
		{
			bool result = Iterate(FuzzySet, FuzzyOperatorMinThreshold);
			return result;
		}

		/// <summary>
		/// Graded equality, the height of the intersection as computed by GetCorrelationStrength.
		/// </summary>
		[return: TFzyFloat]
		public virtual double FuzzyEquals([In] TFuzzySet FuzzySet)
		{
			double result = GetCorrelationStrength(FuzzySet);
			return result;
		}

		/// <summary>
		/// Reshapes this set in place for a linguistic hedge, then sets its name and expression and
		/// returns this.
		/// </summary>
		public virtual TFuzzySet Hedge(TFuzzyHedge HedgeType)
		{
			TFuzzySet result;
			double Value;
			int Index;
			// Computed before the switch, because Intensify, Slightly and the other hedge helpers
			// call the base Hedge, which renames the set along the way.
			string LocalExpression = FuzzyConsts.CreateFuzzyName(HedgeType, Name);
			switch (HedgeType)
			{
				case TFuzzyHedge.fhNot:
					Values.BeginUpdate();
					try
					{
						var LastIndex = checked(Values.Count - 1);
						if (0 <= LastIndex)
						{
                        for (int j = 0; j <= LastIndex; ++j)
							{
								// Complement: 0.3 becomes 0.7.
								Values[j].Y = checked(1.0D - Values[j].Y);
							}
						}
					}
					finally
					{
						Values.EndUpdate();
					}
					
                    break;
				case TFuzzyHedge.fhSomewhat:
				case TFuzzyHedge.fhMoreOrLess:
				case TFuzzyHedge.fhGreatly:
				case TFuzzyHedge.fhPlus:
				case TFuzzyHedge.fhVery:
				case TFuzzyHedge.fhExtremely:
					// The exponent comes from HedgeModifiers indexed by the hedge's ordinal, with
					// the points first expanded to 7.
					Intensify(7, FuzzyConsts.HedgeModifiers[(int)HedgeType]);
					break;
				case TFuzzyHedge.fhAbove:
					Values.BeginUpdate();
					try
					{
						// Finds the peak by scanning forward, moving past ties because of >= but
						// stopping at the first Y of exactly 1; -1 remains for an empty list.
						Value = 0.0D;
						Index = -1;
						var LastIndex1 = checked(Values.Count - 1);
						if (0 <= LastIndex1)
						{
                        for (int j = 0; j <= LastIndex1; ++j)
							{
								if (Values[j].Y >= Value)
								{
									Index = j;
									Value = Values[j].Y;
									if (Value == 1.0)
									{
										break;
									}
								}
							}
						}

						var LastIndex2 = checked(Values.Count - 1);
						if (0 <= LastIndex2)
						{
                        // Zeroes everything up to and including the peak and complements the rest:
                        // Y 0, 0.5, 1, 0.5, 0 becomes 0, 0, 0, 0.5, 1.
                        for (int j = 0; j <= LastIndex2; ++j)
							{
								if (j <= Index)
								{
									Values[j].Y = 0.0D;
								}
								else
								{
								    Values[j].Y = checked(1.0D - Values[j].Y);
								}
							}
						}
					}
					finally
					{
						Values.EndUpdate();
					}
					
                    break;
				case TFuzzyHedge.fhBelow:
					Values.BeginUpdate();
					try
					{
						// Mirror of "above": the peak is found scanning from the right, and the
						// same example becomes 1, 0.5, 0, 0, 0.
						Value = 0.0D;
						Index = -1;
                        for (int j = checked(Values.Count - 1); j >= 0; j--)
						{
							if (Values[j].Y >= Value)
							{
								Index = j;
								Value = Values[j].Y;
								if (Value == 1.0)
								{
									break;
								}
							}
						}
    
						for (int j = checked(Values.Count - 1); j >= 0; j--)
						{
							if (j >= Index)
							{
								Values[j].Y = 0.0D;
							}
							else
							{
							    Values[j].Y = checked(1.0D - Values[j].Y);
							}
						}
					}
					finally
					{
						Values.EndUpdate();
					}
					
                    break;
				case TFuzzyHedge.fhSlightly:
					Slightly(this);
					break;
				case TFuzzyHedge.fhNormalize:
					Normalize();
					break;
				case TFuzzyHedge.fhAbout:
				case TFuzzyHedge.fhVicinity:
				case TFuzzyHedge.fhClose:
				case TFuzzyHedge.fhNear:
				case TFuzzyHedge.fhNeighboring:
					FuzzyApproximation(7, FuzzyConsts.HedgeModifiers[(int)HedgeType]);
					break;
				case TFuzzyHedge.fhPositively:
				case TFuzzyHedge.fhAbsolutely:
				case TFuzzyHedge.fhDefinitely:
				case TFuzzyHedge.fhGenerally:
					FuzzyContrast(7, FuzzyConsts.HedgeModifiers[(int)HedgeType]);
					break;
			}

			result = this;
			// Assigning Name goes through SetName, so the generated name must pass the keyword
			// check.
			result.Name = LocalExpression;
			if (!string.IsNullOrEmpty(Expression))
			{
				// An existing expression is wrapped in the hedge; otherwise the expression becomes
				// the set's name, formatted.
				result.Expression = FuzzyConsts.FormatFuzzyExpression(Expression);
				result.Expression = FuzzyConsts.CreateFuzzyName(HedgeType, result.Expression);
			}
			else
			{
				result.Expression = FuzzyConsts.FormatFuzzyExpression(Name);
			}

			return result;
		}

		/// <summary>
		/// Reshapes Y, or X when ModifyY is false, in place and returns this. No step clamps Y to
		/// [0,1], so adding 0.3 to 0.9 leaves 1.2.
		/// </summary>
		public TFuzzySet Hedge(TBaseFuzzyHedge ModifyType, [TFzyFloat] double Value, [DefaultParameterValue(true)] bool ModifyY)
		{
			TFuzzySet result;
			Values.BeginUpdate();
			try
			{
				switch (ModifyType)
				{
					case TBaseFuzzyHedge.bfhAdd:
					case TBaseFuzzyHedge.bfhSubtract:
						if (ModifyType == TBaseFuzzyHedge.bfhSubtract)
						{
							// Subtract reuses the add loop with the value negated, so Value
							// appears negated in the generated name as well.
							Value = checked(-Value);
						}

						if (ModifyY)
						{
							var LastIndex = checked(Values.Count - 1);
							if (0 <= LastIndex)
							{
	                        for (int j = 0; j <= LastIndex; ++j)
									{
									    Values[j].Y = checked(Values[j].Y + Value);
									}
								}
						}
						else
						{
							var LastIndex = checked(Values.Count - 1);
							if (0 <= LastIndex)
							{
	                        for (int j = 0; j <= LastIndex; ++j)
									{
						        	    Values[j].X = checked(Values[j].X + Value);
									}
							}
						}	
                        
                        break;
					case TBaseFuzzyHedge.bfhMultiply:
					case TBaseFuzzyHedge.bfhDivide:
						if (ModifyType == TBaseFuzzyHedge.bfhDivide)
						{
							// Divide reuses the multiply loop with the reciprocal: dividing by 4
							// multiplies by 0.25.
							Value = checked(1.0 / Value);
						}

						if (ModifyY)
						{
							var LastIndex = checked(Values.Count - 1);
							if (0 <= LastIndex)
							{
	                        for (int j = 0; j <= LastIndex; ++j)
									{
									    Values[j].Y = checked(Values[j].Y * Value);
									}
								}
						}
						else
						{
							var LastIndex = checked(Values.Count - 1);
							if (0 <= LastIndex)
							{
	                        for (int j = 0; j <= LastIndex; ++j)
									{
						        	    Values[j].X = checked(Values[j].X * Value);
									}
							}
						}	 
                        
                        break;
					case TBaseFuzzyHedge.bfhPower:
						if (ModifyY)
						{
							var LastIndex = checked(Values.Count - 1);
							if (0 <= LastIndex)
							{
    	                        for (int j = 0; j <= LastIndex; ++j)
									{
										// Only values strictly between 0 and 1 are raised, so 0
										// and 1 stay fixed; 0.5 squared becomes 0.25.
										if (Values[j].Y > 0.0 && Values[j].Y < 1.0)
									    {
									    	Values[j].Y = Borland.Vcl.Units.Math.Power(Values[j].Y, Value);
                                        }
									}
								}
						}
						else
						{
							var LastIndex = checked(Values.Count - 1);
							if (0 <= LastIndex)
							{
	                        for (int j = 0; j <= LastIndex; ++j)
									{
										// X is only raised where it is positive.
										if (Values[j].X > 0.0)
									    {
									    	Values[j].X = Borland.Vcl.Units.Math.Power(Values[j].X, Value);
                                        }
									}
							}
						}
						
                        break;
					case TBaseFuzzyHedge.bfhCutLess:
						if (ModifyY)
						{
							var LastIndex = checked(Values.Count - 1);
							if (0 <= LastIndex)
							{
	                        for (int j = 0; j <= LastIndex; ++j)
									{
		                                // A floor: values below Value are lifted to it, so with
		                                // 0.2 a point at 0.1 becomes 0.2.
		                                if (Values[j].Y < Value)
		                                {
	    									Values[j].Y = Value;
                                        }
		                            }
							}
						}
						else
						{
							var LastIndex = checked(Values.Count - 1);
							if (0 <= LastIndex)
							{
	                        for (int j = 0; j <= LastIndex; ++j)
									{
	                                	if (Values[j].X < Value)
	                                	{
    										Values[j].X = Value;
                                        }
	                                }
							}
						}
						
                        break;
					case TBaseFuzzyHedge.bfgCutLessEq:
						if (ModifyY)
						{
							var LastIndex = checked(Values.Count - 1);
							if (0 <= LastIndex)
							{
	                        for (int j = 0; j <= LastIndex; ++j)
									{
		                                // The equal case also matches, but it assigns the same
		                                // value, so the outcome matches the strict floor.
		                                if (Values[j].Y <= Value)
		                                {
    										Values[j].Y = Value;
                                        }
		                            }
							}
						}
						else
						{
							var LastIndex = checked(Values.Count - 1);
							if (0 <= LastIndex)
							{
	                        for (int j = 0; j <= LastIndex; ++j)
									{
	                                	if (Values[j].X <= Value)
	                                	{
    										Values[j].X = Value;
                                        }
	                                }
							}
						}
						
                        break;
					case TBaseFuzzyHedge.bfhCutGreater:
						if (ModifyY)
						{
							var LastIndex = checked(Values.Count - 1);
							if (0 <= LastIndex)
							{
	                        for (int j = 0; j <= LastIndex; ++j)
									{
		                                // A ceiling: values above Value are lowered to it, which
		                                // is how minimum correlation clips a shape.
		                                if (Values[j].Y > Value)
		                                {
    										Values[j].Y = Value;
                                        }
		                            }
							}
						}
						else
						{
							var LastIndex = checked(Values.Count - 1);
							if (0 <= LastIndex)
							{
	                        for (int j = 0; j <= LastIndex; ++j)
									{
	                                	if (Values[j].X > Value)
	                                	{
    										Values[j].X = Value;
                                        }
	                                }
							}
						}
						
                        break;
					case TBaseFuzzyHedge.bfhCutGreaterEq:
						if (ModifyY)
						{
							var LastIndex = checked(Values.Count - 1);
							if (0 <= LastIndex)
							{
	                        for (int j = 0; j <= LastIndex; ++j)
									{
		                                // The equal case also matches, but it assigns the same
		                                // value, so the outcome matches the strict ceiling.
		                                if (Values[j].Y >= Value)
		                                {
    										Values[j].Y = Value;
                                        }
		                            }
							}
						}
						else
						{
							var LastIndex = checked(Values.Count - 1);
							if (0 <= LastIndex)
							{
	                        for (int j = 0; j <= LastIndex; ++j)
									{
	                                	if (Values[j].X >= Value)
	                                	{
    										Values[j].X = Value;
                                        }
	                                }
							}
						}
						
                        break;
				}
			}
			finally
			{
				Values.EndUpdate();
			}

			result = this;
			if (ModifyY)
			{
				// The name records the hedge and its value, with an "X" suffix on the hedge name
				// when X was modified.
				result.Name = FuzzyConsts.CreateFuzzyName(result.Name, FuzzyConsts.BaseHedgeNames[(int)ModifyType], Value);
			}
			else
			{
				result.Name = FuzzyConsts.CreateFuzzyName(result.Name, FuzzyConsts.BaseHedgeNames[(int)ModifyType] + "X", Value);
			}

			result.Expression = FuzzyConsts.CreateFuzzyName(ModifyType, ModifyY, result.Expression);
			return result;
		}

		/// <summary>
		/// Averages the X of every point whose Y is within 0.0001 of the running maximum; a clearly
		/// higher point restarts the count. (0,1),(2,1),(4,0.5) gives (0+2)/2 = 1, and
		/// CompatibilityIndex becomes 1. An empty set gives 0.
		/// </summary>
		[return: TFzyFloat]
		public double MeanOfMaxima()
		{
			double result;
			int Count;
			double MaxYValue;
			if (Values.Count == 0)
			{
				result = 0.0D;
				FCompatibilityIndex = 0.0D;
			}
			else
			{
				result = Values[0].X;
				MaxYValue = Values[0].Y;
				Count = 1;
				checked
				{
					var LastIndex = Values.Count - 1;
					if (1 <= LastIndex)
					{
                        for (int i = 1; i <= LastIndex; ++i)
						{
							// A point within tolerance above the maximum joins the group but does
							// not raise MaxYValue.
							if (Values[i].Y > MaxYValue - 0.0001 && Values[i].Y < MaxYValue + 0.0001)
							{
								Count++;
								result += Values[i].X;
							}
							else if (Values[i].Y > MaxYValue)
							{
								result = Values[i].X;
								MaxYValue = Values[i].Y;
								Count = 1;
							}
						}
					}

					FCompatibilityIndex = MaxYValue;
					result /= Count;
				}
			}

			return result;
		}

		/// <summary>
		/// Area-weighted centroid of the polygon under the points, including flat strips out to the
		/// variable's bounds at the end heights, as DegreeOfMembership holds them. Triangle
		/// (0,0),(2,1),(4,0) on 0..4: two triangles of area 1 with centroids 1.333 and 2.667 give
		/// 2, and CompatibilityIndex becomes DegreeOfMembership(2) = 1.
		/// </summary>
		[return: TFzyFloat]
		public double CenterOfGravity()
		{
			double result;
			FCompatibilityIndex = 0.0D;
			if (Values.Count == 0)
			{
				result = 0.0D;
			}
            else if (Values.Count <= 1 || FuzzyLogic.FloatEquals(Values[0].X, Values[checked(Values.Count - 1)].X))
			{
				// One point, or all points at one X, has no width, so the middle of the variable's
				// range is returned.
				result = checked(0.5 * (XMaximum - XMinimum) + XMinimum);
			}
			else
			{
				double Temp = 0.0D;
                double LocalArea = 0.0D;
				double LocalArea_Accumulator = 0.0D;
				double LocalCOG_Accumulator = 0.0D;
                double XMin = XMinimum;
                double XMax = XMaximum;
                checked
				{
					// When the first point sits above 0 and away from XMinimum, the rectangle
					// between them at that height is added.
					if (Values[0].Y > 0.0 && !FuzzyLogic.FloatEquals(Values[0].X, XMin))
					{
						Temp = 0.5 * (Values[0].X + XMin);
						LocalArea = (Values[0].X - XMin) * Values[0].Y;
						LocalCOG_Accumulator = Temp * LocalArea;
						LocalArea_Accumulator = LocalArea;
					}
					else
					{
						LocalCOG_Accumulator = 0.0;
						LocalArea_Accumulator = 0.0;
					}

					var LastIndex = Values.Count - 1;
					if (1 <= LastIndex)
					{
                    for (int i = 1; i <= LastIndex; ++i)
							{
								CalculateSegmentArea(ref Temp, ref LocalArea, Values[i - 1], Values[i]);
								LocalCOG_Accumulator += Temp * LocalArea;
								LocalArea_Accumulator += LocalArea;
							}
					}
					if (Values[Values.Count - 1].Y > 0.0 && !FuzzyLogic.FloatEquals(Values[Values.Count - 1].X, XMin))
					{
						// Rectangle from the last point out to XMaximum at the last point's
						// height.
						Temp = 0.5 * (Values[checked(Values.Count - 1)].X + XMax);
						LocalArea = (XMax - Values[Values.Count - 1].X) * Values[Values.Count - 1].Y;
						LocalCOG_Accumulator += Temp * LocalArea;
						LocalArea_Accumulator += LocalArea;
					}

					if (LocalArea_Accumulator == 0.0)
					{
						// Zero total area, for example when every Y is 0, gives 0 instead of a
						// division by zero, and CompatibilityIndex is then taken at X 0.
						result = 0.0D;
					}
					else
					{
						result = LocalCOG_Accumulator / LocalArea_Accumulator;
					}

					FCompatibilityIndex = DegreeOfMembership(result);
				}
		}

			return result;
		}

		public bool IsUndecidable()
		{
			// Exact comparison with 0; before any defuzzification the index is still 0, so this is
			// true.
			bool result = CompatibilityIndex == 0.0D;
			return result;
		}

		[return: TFzyFloat]
		public double InterpolateX([TFzyFloat] double X1, [TFzyFloat] double Y1, [TFzyFloat] double X2, [TFzyFloat] double Y2, [TFzyFloat] double YValue)
		{
			double result;
			if (Y2 == Y1)
			{
				// A flat segment has no unique X for the level, so its right end is returned.
				result = X2;
			}
			else
			{
				// Linear inverse: (0,0)–(4,1) reaches Y 0.25 at X 1.
				result = checked((YValue - Y1) / (Y2 - Y1) * (X2 - X1) + X1);
			}

			return result;
		}

		[return: TFzyFloat]
		public double InterpolateY([TFzyFloat] double X1, [TFzyFloat] double Y1, [TFzyFloat] double X2, [TFzyFloat] double Y2, [TFzyFloat] double XValue)
		{
			double result;
			if (X2 == X1)
			{
				// A vertical segment has no unique Y, so its upper-index end is returned.
				result = Y2;
			}
			else
			{
				// Linear interpolation: (2,1)–(4,0) at X 3 gives 0.5.
				result = checked((XValue - X1) / (X2 - X1) * (Y2 - Y1) + Y1);
			}

			return result;
		}

		public bool Intersects([In] TFuzzySet FuzzySet)
		{
		    // An empty set intersects nothing.
		    bool result = (Values.Count != 0 && FuzzySet.Values.Count != 0);
		    if (result)
		    {
                int Position1 = Values.SkipY(0, Values[0].Y, 1);
                int Position2 = FuzzySet.Values.SkipY(0, FuzzySet.Values[0].Y, 1);
                // Rejected when SkipY reports -1 for this set, its first Y is near 0, and the
                // other set fails the same test.
                result = !(Position1 == -1 && Values[0].Y < 0.0001 && (Position2 != -1 || !(FuzzySet.Values[0].Y < 0.0001)));
		        if (result)
                {
                    bool StartsBelow0_1 = Values[0].Y < 0.0001;
		            bool StartsBelow0_2 = FuzzySet.Values[0].Y < 0.0001;
		            bool EndsBelow0_1 = Values[checked(Values.Count - 1)].Y < 0.0001;
		            bool EndsBelow0_2 = FuzzySet.Values[checked(FuzzySet.Values.Count - 1)].Y < 0.0001;
                    checked
                    {
                        // Rejected when one set ends at near-zero height before the other starts
                        // at near-zero height, with a 0.0001 margin.
                        result = !(Values[Values.Count - 1].X < FuzzySet.Values[0].X - 0.0001 && EndsBelow0_1 && StartsBelow0_2 || FuzzySet.Values[FuzzySet.Values.Count - 1].X < Values[0].X - 0.0001 && EndsBelow0_2 && StartsBelow0_1);
                        if (result)
                        {
                            // Touching ends count when the X values match within 0.0001 and either
                            // set has height above 0.0001 there. Failing that, a strict overlap of
                            // the X ranges counts. (0,0),(2,1),(4,0) against (4,0),(6,1),(8,0)
                            // meet only at zero height at X 4, so the result is false.
                            result = Values[Values.Count - 1].X >= FuzzySet.Values[0].X - 0.0001 && Values[Values.Count - 1].X <= FuzzySet.Values[0].X + 0.0001 && (Values[GetMaxYValueOfX(Values.Count - 1, -1)].Y > 0.0001 || FuzzySet.Values[FuzzySet.GetMaxYValueOfX(0, 1)].Y > 0.0001);
                            if (!result)
                            {
                                result = FuzzySet.Values[FuzzySet.Values.Count - 1].X >= Values[0].X - 0.0001 && FuzzySet.Values[FuzzySet.Values.Count - 1].X <= Values[0].X + 0.0001 && (FuzzySet.Values[FuzzySet.GetMaxYValueOfX(FuzzySet.Values.Count - 1, -1)].Y > 0.0001 || Values[GetMaxYValueOfX(0, 1)].Y > 0.0001);
                            }

                            if (!result)
                            {
                                result = Values[Values.Count - 1].X > FuzzySet.Values[0].X + 0.0001 && Values[0].X < FuzzySet.Values[FuzzySet.Values.Count - 1].X - 0.0001;
                            }
                        }
                    }
                }
		    }

            return result;
		}

		public TFuzzySet Intersection([In] TFuzzySet FuzzySet)
		{
			// Zadeh intersection, pointwise minimum, returned as a new set.
			TFuzzySet result = Operator(FuzzySet, FuzzyConsts.FuzzyIntersectionKeywords[0], FuzzyOperatorMin);
			return result;
		}

		public virtual TFuzzySet Intersection([In] TFuzzySet FuzzySet, TFuzzyOperation IntersectionType)
		{
			TFuzzySet result;
			// Operations without a case here raise EFzyException naming the enum value.
			switch (IntersectionType)
			{
				case TFuzzyOperation.foZadeh:
					result = Operator(FuzzySet, FuzzyConsts.FuzzyIntersectionKeywords[(int)IntersectionType], FuzzyOperatorMin);
					break;
				case TFuzzyOperation.foMean:
					result = Operator(FuzzySet, FuzzyConsts.FuzzyIntersectionKeywords[(int)IntersectionType], FuzzyOperatorMean);
					break;
				case TFuzzyOperation.foMeanSqr:
					result = Operator(FuzzySet, FuzzyConsts.FuzzyIntersectionKeywords[(int)IntersectionType], FuzzyOperatorMeanSqr);
					break;
				case TFuzzyOperation.foMeanSqrt:
					result = Operator(FuzzySet, FuzzyConsts.FuzzyIntersectionKeywords[(int)IntersectionType], FuzzyOperatorMeanSqrt);
					break;
				case TFuzzyOperation.foProduct:
					result = Operator(FuzzySet, FuzzyConsts.FuzzyIntersectionKeywords[(int)IntersectionType], FuzzyOperatorIntersectionProduct);
					break;
				case TFuzzyOperation.foBoundedSum:
					result = Operator(FuzzySet, FuzzyConsts.FuzzyIntersectionKeywords[(int)IntersectionType], FuzzyOperatorIntersectionBoundedSum);
					break;
				default:
					throw ERSException.CreateFmt(EFzyException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(FuzzyConsts), FuzzyConsts.SInvalidFuzzyOperation), new object[]{TypInfo.GetEnumName(typeof(TFuzzyOperation), (int)IntersectionType)});
			}

			return result;
		}

		public TFuzzySet Union([In] TFuzzySet FuzzySet)
		{
			// Zadeh union, pointwise maximum, returned as a new set.
			TFuzzySet result = Operator(FuzzySet, FuzzyConsts.FuzzyUnionKeywords[0], FuzzyOperatorMax);
			return result;
		}

		public virtual TFuzzySet Union([In] TFuzzySet FuzzySet, TFuzzyOperation UnionType)
		{
			TFuzzySet result;
			// Operations without a case here raise EFzyException naming the enum value.
			switch (UnionType)
			{
				case TFuzzyOperation.foZadeh:
					result = Operator(FuzzySet, FuzzyConsts.FuzzyUnionKeywords[(int)UnionType], FuzzyOperatorMax);
					break;
				case TFuzzyOperation.foMean:
					result = Operator(FuzzySet, FuzzyConsts.FuzzyUnionKeywords[(int)UnionType], FuzzyOperatorUnionMean);
					break;
				case TFuzzyOperation.foMeanSqr:
					result = Operator(FuzzySet, FuzzyConsts.FuzzyUnionKeywords[(int)UnionType], FuzzyOperatorMeanSqr);
					break;
				case TFuzzyOperation.foMeanSqrt:
					result = Operator(FuzzySet, FuzzyConsts.FuzzyUnionKeywords[(int)UnionType], FuzzyOperatorMeanSqrt);
					break;
				case TFuzzyOperation.foProduct:
					result = Operator(FuzzySet, FuzzyConsts.FuzzyUnionKeywords[(int)UnionType], FuzzyOperatorUnionProduct);
					break;
				case TFuzzyOperation.foBoundedSum:
					result = Operator(FuzzySet, FuzzyConsts.FuzzyUnionKeywords[(int)UnionType], FuzzyOperatorUnionBoundedSum);
					break;
				case TFuzzyOperation.foSum:
					result = Operator(FuzzySet, FuzzyConsts.FuzzyUnionKeywords[(int)UnionType], FuzzyOperatorUnionSum);
					break;
				default:
					throw ERSException.CreateFmt(EFzyException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(FuzzyConsts), FuzzyConsts.SInvalidFuzzyOperation), new object[]{TypInfo.GetEnumName(typeof(TFuzzyOperation), (int)UnionType)});
			}

			return result;
		}

		public TFuzzySet Normalize()
		{
			double Max;
			TFuzzySet result = this;
			checked
			{
				// Scales every Y by 1/max so that the peak becomes 1: with max 0.5, 0.25 becomes
				// 0.5. An all-zero set is left untouched, and this set is returned.
				Max = Values.GetMaxValue();
				if (Max != 0.0)
				{
					Values.BeginUpdate();
					try
					{
						Max = 1.0 / Max;
						var LastIndex = Values.Count - 1;
						if (0 <= LastIndex)
						{

                            for (int i = 0; i <= LastIndex; ++i)
							{
								Values[i].Y = Values[i].Y * Max;
							}
						}
					}
					finally
					{
						Values.EndUpdate();
					}
				}
            }
			

			return result;
		}

		/// <summary>
		/// Walks both sets with the same merge as Operator but feeds a comparison delegate,
		/// returning true at the first call that returns true and false if none does. When one set
		/// is empty, the other's points are fed paired with themselves. Two empty sets return true
		/// without a call.
		/// </summary>
		public bool Iterate([In] TFuzzySet FuzzySet, TFuzzyComparison FuzzyOperator)
		{
			TFuzzySetValue Current1, Current2, Last1, Last2;
			checked
			{
				bool result = true;
				TFuzzySetValue LocalValue;
				double X;
				if (Values.Count == 0 || FuzzySet.Values.Count == 0)
				{
					if (Values.Count > 0)
					{
						var LastIndex = Values.Count - 1;
						if (0 <= LastIndex)
						{
                        for (int i = 0; i <= LastIndex; ++i)
							{
								var Item = Values[i];
								if (FuzzyOperator(Item.X, Item.Y, Item.X, Item.Y))
								{
									return result;
								}
							}
						}
					}
					else
					{
						if (FuzzySet.Values.Count <= 0)
						{
							return result;
						}

						var LastIndex = FuzzySet.Values.Count - 1;
						if (0 <= LastIndex)
						{
	                    for (int i = 0; i <= LastIndex; ++i)
							{
								var Item = FuzzySet.Values[i];
								if (FuzzyOperator(Item.X, Item.Y, Item.X, Item.Y))
								{
									return result;
								}
							}
						}
					}

					result = false;
				}
				else
				{
				    var Index2 = 0;
					var Index1 = 0;
					var Position1 = Values.SkipY(0, Values[0].Y, 1);
					var Position2 = FuzzySet.Values.SkipY(0, FuzzySet.Values[0].Y, 1);
					Last1 = Values[0];
					Last2 = FuzzySet.Values[0];
					Current1 = null;
					Current2 = null;
					// Runs until both lists are consumed; once one runs out, its Current keeps its
					// final point, so crossings against the tail are still tested.
					while (Index1 < Values.Count || Index2 < FuzzySet.Values.Count)
					{
						if (Index1 < Values.Count)
						{
							Current1 = Values[Index1];
						}

						if (Index2 < FuzzySet.Values.Count)
						{
							Current2 = FuzzySet.Values[Index2];
						}

						// When Position1 is -1 and the other set's segment Last2→Current2 crosses
						// Current1's Y level strictly, the crossing X on that segment is fed with
						// that Y on both sides. The next branch mirrors this through Position2.
						if (Position1 == -1 && (Last2.Y < Current1.Y && Current2.Y > Current1.Y || Last2.Y > Current1.Y && Current2.Y < Current1.Y))
						{
							X = this.InterpolateX(Last2.X, Last2.Y, Current2.X, Current2.Y, Current1.Y);
							if (FuzzyOperator(X, Current1.Y, X, Current1.Y))
							{
								return result;
							}
						}
						else if (Position2 == -1 && (Last1.Y < Current2.Y && Current1.Y > Current2.Y || Last1.Y > Current2.Y && Current1.Y < Current2.Y))
						{
							X = this.InterpolateX(Last1.X, Last1.Y, Current1.X, Current1.Y, Current2.Y);
							if (FuzzyOperator(X, Current2.Y, X, Current2.Y))
							{
								return result;
							}
						}
						else
						{
							// Otherwise a true crossing of the two current segments, if any, is
							// fed; the temporary point is freed on every path.
							LocalValue = this.LineSegmentIntersects(Last1, Current1, Last2, Current2);
							if (LocalValue != null)
							{
								if (FuzzyOperator(LocalValue.X, LocalValue.Y, LocalValue.X, LocalValue.Y))
								{
									LocalValue.Free();
									return result;
								}

								LocalValue.Free();
							}
						}

						if (Index1 < Values.Count && Index2 < FuzzySet.Values.Count)
						{
							// Matching X values within tolerance are compared directly and both
							// lists advance. Otherwise the smaller X goes first, compared with the
							// other set's interpolated membership there. With breakpoints at X 0,
							// 2, 4 and 1, 4, the order is 0, 1, 2, then 4 for both.
							if (FuzzyLogic.FloatEquals(Values[Index1].X, FuzzySet.Values[Index2].X))
							{
								if (FuzzyOperator(Values[Index1].X, Values[Index1].Y, FuzzySet.Values[Index2].X, FuzzySet.Values[Index2].Y))
								{
									return result;
								}

								Index1++;
								Index2++;
								Last1 = Current1;
								Last2 = Current2;
							}
							else if (Values[Index1].X < FuzzySet.Values[Index2].X)
							{
								if (FuzzyOperator(Values[Index1].X, Values[Index1].Y, Values[Index1].X, FuzzySet.DegreeOfMembership(Values[Index1].X)))
								{
									return result;
								}

								Index1++;
								Last1 = Current1;
							}
							else
							{
							    if (FuzzyOperator(FuzzySet.Values[Index2].X, DegreeOfMembership(FuzzySet.Values[Index2].X), FuzzySet.Values[Index2].X, FuzzySet.Values[Index2].Y))
							    {
							    	return result;
							    }

							    Index2++;
							    Last2 = Current2;
							}
						}
						else if (Index1 < Values.Count)
						{
						    if (FuzzyOperator(Values[Index1].X, Values[Index1].Y, Values[Index1].X, FuzzySet.DegreeOfMembership(Values[Index1].X)))
						    {
						    	return result;
						    }

						    Index1++;
						    Last1 = Current1;
						}
						else
						{
						    if (FuzzyOperator(FuzzySet.Values[Index2].X, DegreeOfMembership(FuzzySet.Values[Index2].X), FuzzySet.Values[Index2].X, FuzzySet.Values[Index2].Y))
						    {
						    	return result;
						    }

						    Index2++;
						    Last2 = Current2;
						}
					}

					result = false;
				}

				return result;
			}
		}

		/// <summary>
		/// Builds a new set of the same runtime type, constructed with this set's Collection.
		/// FuzzyOperator appends a point for every merged breakpoint and crossing, using the walk
		/// described for Iterate. The points are then thinned, and the expression reads "left
		/// keyword right".
		/// </summary>
		public TFuzzySet Operator([In] TFuzzySet FuzzySet, [In] string OperatorKeyword, TFuzzyOperator FuzzyOperator)
		{
			TFuzzySetValue Current1, Current2, Last1, Last2;
			checked
			{
				int i;
				TFuzzySetValue LocalValue;
				double X;
				TFuzzySet result = Activator.CreateInstance(GetType(), new object[] { Collection }) as TFuzzySet;
				result.Name = FuzzyConsts.CreateFuzzyName(Name, FuzzySet.Name, OperatorKeyword);
				result.Values.BeginUpdate();
				try
				{
					if (Values.Count == 0 || FuzzySet.Values.Count == 0)
					{
						// With one side empty, each point is combined with itself: union max keeps
						// Y, union sum doubles it, and product squares it. Two empty sets give an
						// empty result.
						if (Values.Count > 0)
						{
							var LastIndex = Values.Count - 1;
							if (0 <= LastIndex)
							{
                            for (int i1 = 0; i1 <= LastIndex; ++i1)
								{
									var Item = Values[i1];
									if (FuzzyOperator(result.Values, Item.X, Item.Y, Item.X, Item.Y))
									{
										return result;
									}
								}
							}
						}
						else
						{
							var LastIndex = FuzzySet.Values.Count - 1;
							if (0 <= LastIndex)
							{
                            for (int i1 = 0; i1 <= LastIndex; ++i1)
								{
									var Item = FuzzySet.Values[i1];
									if (FuzzyOperator(result.Values, Item.X, Item.Y, Item.X, Item.Y))
									{
										return result;
									}
								}
							}
						}

						return result;
					}

				    var Index1 = 0;
					var Index2 = 0;
					var Position1 = Values.SkipY(0, Values[0].Y, 1);
					var Position2 = FuzzySet.Values.SkipY(0, FuzzySet.Values[0].Y, 1);
					Last1 = Values[0];
					Last2 = FuzzySet.Values[0];
					Current1 = null;
					Current2 = null;
					while (Index1 < Values.Count || Index2 < FuzzySet.Values.Count)
					{
						if (Index1 < Values.Count)
						{
							Current1 = Values[Index1];
						}

						if (Index2 < FuzzySet.Values.Count)
						{
							Current2 = FuzzySet.Values[Index2];
						}

						if (Position1 == -1 && (Last2.Y < Current1.Y && Current2.Y > Current1.Y || Last2.Y > Current1.Y && Current2.Y < Current1.Y))
						{
							X = this.InterpolateX(Last2.X, Last2.Y, Current2.X, Current2.Y, Current1.Y);
							if (FuzzyOperator(result.Values, X, Current1.Y, X, Current1.Y))
							{
								return result;
							}
						}
						else if (Position2 == -1 && (Last1.Y < Current2.Y && Current1.Y > Current2.Y || Last1.Y > Current2.Y && Current1.Y < Current2.Y))
						{
							X = this.InterpolateX(Last1.X, Last1.Y, Current1.X, Current1.Y, Current2.Y);
							if (FuzzyOperator(result.Values, X, Current2.Y, X, Current2.Y))
							{
								return result;
							}
						}
						else
						{
							LocalValue = this.LineSegmentIntersects(Last1, Current1, Last2, Current2);
							if (LocalValue != null)
							{
								if (FuzzyOperator(result.Values, LocalValue.X, LocalValue.Y, LocalValue.X, LocalValue.Y))
								{
									LocalValue.Free();
									return result;
								}

								LocalValue.Free();
							}
						}

						if (Index1 < Values.Count && Index2 < FuzzySet.Values.Count)
						{
							if (FuzzyLogic.FloatEquals(Values[Index1].X, FuzzySet.Values[Index2].X))
							{
								if (FuzzyOperator(result.Values, Values[Index1].X, Values[Index1].Y, FuzzySet.Values[Index2].X, FuzzySet.Values[Index2].Y))
								{
									return result;
								}

								Index1++;
								Index2++;
								Last1 = Current1;
								Last2 = Current2;
							}
							else if (Values[Index1].X < FuzzySet.Values[Index2].X)
							{
								if (FuzzyOperator(result.Values, Values[Index1].X, Values[Index1].Y, Values[Index1].X, FuzzySet.DegreeOfMembership(Values[Index1].X)))
								{
									return result;
								}

								Index1++;
								Last1 = Current1;
							}
							else
							{
							    if (FuzzyOperator(result.Values, FuzzySet.Values[Index2].X, DegreeOfMembership(FuzzySet.Values[Index2].X), FuzzySet.Values[Index2].X, FuzzySet.Values[Index2].Y))
							    {
							    	return result;
							    }

								Index2++;
								Last2 = Current2;
							}
						}
						else if (Index1 < Values.Count)
						{
						    if (FuzzyOperator(result.Values, Values[Index1].X, Values[Index1].Y, Values[Index1].X, FuzzySet.DegreeOfMembership(Values[Index1].X)))
						    {
						    	return result;
						    }

							Index1++;
							Last1 = Current1;
						}
						else
						{
						    if (FuzzyOperator(result.Values, FuzzySet.Values[Index2].X, DegreeOfMembership(FuzzySet.Values[Index2].X), FuzzySet.Values[Index2].X, FuzzySet.Values[Index2].Y))
						    {
						    	return result;
						    }

							Index2++;
							Last2 = Current2;
						}
					}

					// Removes points by Y alone. A leading run of equal Y shrinks to its last
					// point, and inside the list a run keeps only its first and last points. Y
					// 0.5, 0.5, 0.5, 1, 1, 1, 1, 0 becomes 0.5, 1, 1, 0.
					i = 1;
					int Skip = 1;
					while (i < result.Values.Count)
					{
						if (FuzzyLogic.FloatEquals(result.Values[i - 1].Y, result.Values[i].Y))
						{
							Skip++;
							if (Skip > 1)
							{
								result.Values.Delete(i - 1);
							}
							else
							{
								i++;
							}
						}
						else
						{
							i++;
							Skip = 0;
						}
					}

					// A final point at the same height as the one before adds nothing, since the
					// end value is held flat anyway.
					if (result.Values.Count > 1 && checked(FuzzyLogic.FloatEquals(result.Values[result.Values.Count - 2].Y, result.Values[result.Values.Count - 1].Y)))
					{
						result.Values.Delete(checked(result.Values.Count - 1));
					}
				}
				finally
				{
					result.Values.EndUpdate();
					// Sits in finally, so the expression is also built when the walk returns
					// early.
					if (!string.IsNullOrEmpty(Expression))
					{
						result.Expression = FuzzyConsts.FormatFuzzyExpression(Expression);
					}
					else
					{
						result.Expression = FuzzyConsts.FormatFuzzyExpression(Name);
					}

					if (!string.IsNullOrEmpty(FuzzySet.Expression))
					{
						result.Expression = result.Expression + " " + OperatorKeyword + " " + FuzzyConsts.FormatFuzzyExpression(FuzzySet.Expression);
					}
					else
					{
						result.Expression = result.Expression + " " + OperatorKeyword + " " + FuzzyConsts.FormatFuzzyExpression(FuzzySet.Name);
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Returns a new set, named like this one, keeping only the part above CutOff (CutOff
		/// clamped to [0,1]). Each crossing becomes a vertical edge between 0 and CutOff. Triangle
		/// (0,0),(2,1),(4,0) cut weakly at 0.5 gives a point at Y 0, then (1,0), (1,0.5), (2,1),
		/// (3,0.5), (3,0).
		/// </summary>
		public TFuzzySet AlphaCutoff([TFzyFloat] double CutOff, bool StrongCutoff)
		{
			checked
			{
				TFuzzySet result = Activator.CreateInstance(GetType(), new object[] { Collection }) as TFuzzySet;
				result.Name = Name;
				result.Values.BeginUpdate();
				try
				{
					if (CutOff < 0.0)
					{
						CutOff = 0.0D;
					}
					else if (CutOff > 1.0)
					{
						CutOff = 1.0D;
					}

					// Trivial cuts: a strong cut at 0 keeps everything, and a strong cut at 1
					// leaves a single point at Y 0.
					if (CutOff == 0.0 & StrongCutoff)
					{
						result.Values.Assign(Values);
						return result;
					}

					if (CutOff == 1.0 & StrongCutoff)
					{
						result.Values.Add().Y = 0.0D;
						return result;
					}

					// A set with no points has nothing to cut, so the result stays empty.
					if (Values.Count == 0)
					{
						return result;
					}

					// A first point not above the cut is replaced by a point at Y 0 so that the
					// result still starts on the floor.
					if (Values[0].Y > CutOff || Values[0].Y == CutOff & StrongCutoff)
					{
						result.Values.Add().Assign(Values[0]);
					}
					else
					{
						result.Values.Add().Y = 0.0D;
					}

					var LastIndex = Values.Count - 1;
					if (1 <= LastIndex)
					{
                    double CutIntercept;
                    for (int i1 = 1; i1 <= LastIndex; ++i1)
					{
					    if (StrongCutoff && (Values[i1 - 1].Y <= CutOff && Values[i1].Y > CutOff || Values[i1 - 1].Y > CutOff && Values[i1].Y <= CutOff) || !StrongCutoff && (Values[i1 - 1].Y < CutOff && Values[i1].Y >= CutOff || Values[i1 - 1].Y >= CutOff && Values[i1].Y < CutOff))
					    {
					        CutIntercept = this.InterpolateX(Values[i1 - 1].X, Values[i1 - 1].Y, Values[i1].X, Values[i1].Y, CutOff);
					        // Rising crossings add the floor point before the cut point and
					        // falling ones add them in reverse, so the edge stays ordered along
					        // the outline.
					        if (Values[i1 - 1].Y < CutOff || StrongCutoff && Values[i1 - 1].Y == CutOff)
					        {
					            result.Values.Add().SetValue(CutIntercept, 0.0D);
					            result.Values.Add().SetValue(CutIntercept, CutOff);
					        }
					        else
					        {
					            result.Values.Add().SetValue(CutIntercept, CutOff);
					            result.Values.Add().SetValue(CutIntercept, 0.0D);
					        }
					    }

					    // Points strictly above the cut are kept unchanged; a point exactly on it
					    // is kept only by a weak cut.
					    if (Values[i1].Y > CutOff || Values[i1].Y == CutOff && !StrongCutoff)
					    {
					        result.Values.Add().Assign(Values[i1]);
					    }
					}
					}
				}
				finally
				{
					result.Values.EndUpdate();
				}

				return result;
			}
		}

		/// <summary>
		/// Returns a new set keeping the part at or above CutOff when CutValuesBelow is true, or at
		/// or below it otherwise. Crossings add a point at the cut level with no drop to 0. The
		/// triangle (0,0),(2,1),(4,0) with 0.5, keeping the upper part, gives
		/// (1,0.5),(2,1),(3,0.5).
		/// </summary>
		public TFuzzySet Cutoff([TFzyFloat] double CutOff, bool CutValuesBelow)
		{
			checked
			{
				TFuzzySet result = Activator.CreateInstance(GetType(), new object[] { Collection }) as TFuzzySet;
				if (CutValuesBelow)
				{
					result.Name = FuzzyConsts.CreateFuzzyName(Name, FuzzyConsts.FuzzyUnionKeywords[0], CutOff);
				}
				else
				{
					result.Name = FuzzyConsts.CreateFuzzyName(Name, FuzzyConsts.FuzzyIntersectionKeywords[0], CutOff);
				}

				result.Values.BeginUpdate();
				try
				{
					if (CutOff < 0.0)
					{
						CutOff = 0.0D;
					}
					else if (CutOff > 1.0)
					{
						CutOff = 1.0D;
					}

					// Cuts that remove nothing copy the points; cuts that remove everything leave
					// one point at the cut level.
					if (CutValuesBelow && CutOff == 0.0 || !CutValuesBelow && CutOff == 1.0)
					{
						result.Values.Assign(Values);
						return result;
					}

					if (CutValuesBelow && CutOff == 1.0 || !CutValuesBelow && CutOff == 0.0)
					{
						result.Values.Add().Y = CutOff;
						return result;
					}

					if (CutValuesBelow && Values[0].Y >= CutOff || !CutValuesBelow && Values[0].Y <= CutOff)
					{
						result.Values.Add().Assign(Values[0]);
					}

					var LastIndex = Values.Count - 1;
					if (1 <= LastIndex)
					{
                    double CutIntercept;
                    for (int i1 = 1; i1 <= LastIndex; ++i1)
					{
					    if (Values[i1 - 1].Y < CutOff && Values[i1].Y > CutOff || Values[i1 - 1].Y > CutOff && Values[i1].Y < CutOff)
					    {
					        CutIntercept = this.InterpolateX(Values[i1 - 1].X, Values[i1 - 1].Y, Values[i1].X, Values[i1].Y, CutOff);
					        result.Values.Add().SetValue(CutIntercept, CutOff);
					    }

					    if (CutValuesBelow && Values[i1].Y >= CutOff || !CutValuesBelow && Values[i1].Y <= CutOff)
					    {
					        result.Values.Add().Assign(Values[i1]);
					    }
					}
					}
				}
				finally
				{
					result.Values.EndUpdate();
					// The expression is only written when this set already has one.
					if (!string.IsNullOrEmpty(Expression))
					{
						if (CutValuesBelow)
						{
							result.Expression = Expression + " " + FuzzyConsts.FuzzyUnionKeywords[0] + " " + SysUtils.Format(FuzzyConsts.FuzzyFormatStr, new object[] { CutOff });
						}
						else
						{
							result.Expression = Expression + " " + FuzzyConsts.FuzzyIntersectionKeywords[0] + " " + SysUtils.Format(FuzzyConsts.FuzzyFormatStr, new object[] { CutOff });
						}
					}
				}

				return result;
			}
		}

		public override string ToString()
		{
			string result;
			// With an engine parser the printed form comes from PrettyPrint; otherwise it is
			// "(Name (x y) ... )" using the same pair format as ValuesToString.
			if (Variable != null && Variable.Fuzzy != null && Variable.Fuzzy.Parser != null)
			{
				result = Variable.Fuzzy.Parser.PrettyPrint(this, false);
			}
			else
			{
				result = "(" + Name + " ";
				var LastIndex = checked(Values.Count - 1);
				if (0 <= LastIndex)
				{
                for (int i = 0; i <= LastIndex; ++i)
					{
						result += "(" + SysUtils.Format($"{FuzzyConsts.FuzzyFormatStr} {FuzzyConsts.FuzzyFormatStr}", new object[] { Values[i].X, Values[i].Y }) + ") ";
					}
				}

				result += ")";
			}

			return result;
		}

		[Browsable(false)]
		public string AsString
		{
			get
			{
				var result = ToString();
				return result;
			}
		}

		[Browsable(false)]
		public string ValuesToString
		{
			get
			{
				var result = GetValuesToString();
				return result;
			}
		}

		/// <summary>
		/// Holds the value from the most recent MeanOfMaxima or CenterOfGravity call; reading it
		/// runs neither.
		/// </summary>
		[TFzyFloat]
		[Browsable(false)]
		public double CompatibilityIndex
		{
			[return: TFzyFloat]
			get
			{
				double result;
				result = FCompatibilityIndex;
				return result;
			}
		}

		[Browsable(false)]
		public TFuzzySets Collection
		{
			get
			{
				TFuzzySets result;
				result = GetCollection();
				return result;
			}
			// Assigning moves the item into the given collection through the inherited property.
			[param: In]
			set
			{
				SetCollection(value);
			}
		}

		[TFzyFloat]
		[Browsable(false)]
		public double InflectionPoint
		{
			[return: TFzyFloat]
			get
			{
				double result;
				result = FInflectionPoint;
				return result;
			}
			[param: TFzyFloat]
			set
			{
				this.FInflectionPoint = value;
			}
		}

		[Browsable(false)]
		public TFuzzyVariable Variable
		{
			get
			{
				TFuzzyVariable result;
				result = GetVariable();
				return result;
			}
		}

		[Browsable(false)]
		public string Expression
		{
			get
			{
				string result;
				result = FExpression;
				return result;
			}
			set
			{
				this.FExpression = value;
			}
		}

		[TFzyFloat]
		[Browsable(false)]
		public double XMaximum
		{
			[return: TFzyFloat]
			get
			{
				// Upper end of the owning variable's range, or int.MaxValue for a set without a
				// variable.
				double result;
				result = GetXRange(0);
				return result;
			}
		}

		[TFzyFloat]
		[Browsable(false)]
		public double XMinimum
		{
			[return: TFzyFloat]
			get
			{
				// Lower end of the owning variable's range, or -int.MaxValue for a set without a
				// variable.
				double result;
				result = GetXRange(1);
				return result;
			}
		}

		[TFzyFloat]
		[Browsable(false)]
		public double DefuzzifyValue
		{
			[return: TFzyFloat]
			get
			{
				// Reading defuzzifies and overwrites CompatibilityIndex; writing replaces the
				// shape with a crisp spike, so a write followed by a read returns the written
				// value only if defuzzification lands on it.
				double result;
				result = Defuzzify();
				return result;
			}
			[param: In, TFzyFloat]
			set
			{
				CreateCrispValue(value);
			}
		}

		[Browsable(true)]
		public bool Defined
		{
			get
			{
				bool result;
				result = FDefined;
				return result;
			}
			set
			{
				this.FDefined = value;
			}
		}

		[Browsable(true)]
		public TFuzzySetValues Values
		{
			get
			{
				TFuzzySetValues result;
				result = FValues;
				return result;
			}
			// Assigning copies the points into the owned list rather than sharing the given list.
			[param: In]
			set
			{
				SetValues(value);
			}
		}

		[Browsable(true)]
		public string Name
		{
			get
			{
				string result;
				result = FName;
				return result;
			}
			// Assigning validates the name against the fuzzy keywords and raises EFzyException on
			// a clash.
			[param: In]
			set
			{
				SetName(value);
			}
		}

		[Browsable(true)]
		public string Comment
		{
			get
			{
				string result;
				result = FComment;
				return result;
			}
			[param: In]
			set
			{
				SetComment(value);
			}
		}

		[Browsable(true)]
		public TFuzzySetType SetType
		{
			get
			{
				TFuzzySetType result;
				result = FSetType;
				return result;
			}
			// Assigning a new type clears the points and rebuilds the standard shape over the
			// variable's range.
			[param: In]
			set
			{
				SetSetType(value);
			}
		}

		[Borland.Vcl.Variant]
		[Browsable(true)]
		public object Tag
		{
			[return: Borland.Vcl.Variant]
			get
			{
				object result;
				result = FTag;
				return result;
			}
			[param: Borland.Vcl.Variant]
			set
			{
				this.FTag = value;
			}
		}

		/// <summary>
		/// "Slightly" is built as normalize-then-positively of (plus A) intersected with not (very
		/// A), using two temporary copies in the same collection. Only the resulting points are
		/// copied back, and the collection is held in an update for the whole sequence.
		/// </summary>
		private static void Slightly([In] TFuzzySet Self)
		{
			if (Self.Collection != null)
			{
				Self.Collection.BeginUpdate();
			}

			TFuzzySet Temp1 = new TFuzzySet(Self.Collection);
			TFuzzySet Temp2 = new TFuzzySet(Self.Collection);
			TFuzzySet IntersectionOfSets = null;
			try
			{
				Temp1.Values.BeginUpdate();
				Temp2.Values.BeginUpdate();
				Temp1.Assign(Self);
				Temp1.Hedge(TFuzzyHedge.fhVery);
				Temp1.Hedge(TFuzzyHedge.fhNot);
				Temp2.Assign(Self);
				Temp2.Hedge(TFuzzyHedge.fhPlus);
				// Intersection creates a new set; it and the temporaries are freed in the finally
				// block.
				IntersectionOfSets = Temp2.Intersection(Temp1);
				IntersectionOfSets.Hedge(TFuzzyHedge.fhNormalize);
				IntersectionOfSets.Hedge(TFuzzyHedge.fhPositively);
				Self.Values.Assign(IntersectionOfSets.Values);
			}
			finally
			{
				IntersectionOfSets.Free();
				Temp1.Free();
				Temp2.Free();
				if (Self.Collection != null)
				{
					Self.Collection.EndUpdate();
				}
			}
		}

		/// <summary>
		/// Area and centroid X of the strip under one segment; CenterOfGravity weights each
		/// centroid by its area. Left (0,1) and Right (3,2) form a trapezoid of area 4.5 with
		/// centroid X 3·(1+4)/(3·3) ≈ 1.667.
		/// </summary>
		private static void CalculateSegmentArea(ref double LocalCOG, ref double LocalArea, [In] TFuzzySetValue Left, [In] TFuzzySetValue Right)
		{
			double Width = checked(Right.X - Left.X);
			double dYRange = checked(Right.Y - Left.Y);
			// A vertical segment, or one lying on Y 0, encloses no area.
			if (FuzzyLogic.FloatEquals(Left.X, Right.X) || FuzzyLogic.FloatEquals(Left.Y, 0.0D) && FuzzyLogic.FloatEquals(Right.Y, 0.0D))
			{
				LocalCOG = 0.0D;
				LocalArea = 0.0D;
			}
			else if (FuzzyLogic.FloatEquals(Left.Y, Right.Y))
			{
				LocalCOG = checked(0.5 * (Left.X + Right.X));
				LocalArea = checked(Width * Left.Y);
			}
			else if (FuzzyLogic.FloatEquals(Left.Y, 0.0D) || FuzzyLogic.FloatEquals(Right.Y, 0.0D))
			{
				LocalArea = checked(0.5 * Width * (Math.Abs(dYRange)));
				if (FuzzyLogic.FloatEquals(Left.Y, 0.0D))
				{
					// A triangle's centroid is a third of the way from its tall side: two thirds
					// across when rising from 0, one third when falling to 0.
					LocalCOG = checked(FuzzyConsts.TWO_THIRDS * Width + Left.X);
				}
				else
				{
					LocalCOG = checked(FuzzyConsts.ONE_THIRD * Width + Left.X);
				}
			}
			else
			{
				// General trapezoid, with centroid X = Width·(Left.Y + 2·Right.Y)/(3·(Left.Y +
				// Right.Y)) from the left end.
				LocalCOG = checked(FuzzyConsts.TWO_THIRDS * Width * (Right.Y + 0.5 * Left.Y) / (Left.Y + Right.Y) + Left.X);
				LocalArea = checked(0.5 * Width * (Left.Y + Right.Y));
			}
		}
	}

}
