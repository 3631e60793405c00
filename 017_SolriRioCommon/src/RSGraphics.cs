/*
 * Defines double-precision point and rectangle value types for layout maths. TRSRect stores its
 * four edges and derives width, height, size and centre from them. Its arithmetic goes through
 * CheckFloat, so a NaN or infinite result raises OverflowException instead of being stored. Most
 * rectangle operations return a new value. Only the TopLeft and BottomRight setters change the
 * rectangle in place.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
    /// <summary>
    /// Sequential layout with Pack = 1 places X then Y as two 8-byte doubles, 16 bytes in all, with
    /// no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TRSPoint
    {
        public double X;
        public double Y;
        public static TRSPoint Create(double AX, double AY)
        {
            TRSPoint Result = default;
            Result.X = AX;
            Result.Y = AY;
            return Result;
        }

        /// <summary>
        /// The origin, which IsEmpty reports as empty.
        /// </summary>
        public static TRSPoint Empty()
        {
            return Create(0, 0);
        }

        public override string ToString()
        {
            return "{X=" + X.ToString() + ",Y=" + Y.ToString() + "}";
        }

        public double Left()
        {
            return X;
        }

        public double Top()
        {
            return Y;
        }

        /// <summary>
        /// True only when both coordinates compare equal to zero. Since -0.0 == 0, a point at
        /// (-0.0, 0) is also empty.
        /// </summary>
        public bool IsEmpty()
        {
            int LFlag;
            if (X != 0 || Y != 0)
            {
                LFlag = 0;
            }
            else
            {
                LFlag = 1;
            }
            return LFlag != 0;
        }

        /// <summary>
        /// True only when both coordinates are exactly -1. A point with just one -1 coordinate is
        /// neither invalid nor, unless the other is zero, empty.
        /// </summary>
        public bool IsInvalid()
        {
            int LFlag;
            if (X != -1 || Y != -1)
            {
                LFlag = 0;
            }
            else
            {
                LFlag = 1;
            }
            return LFlag != 0;
        }

        /// <summary>
        /// Exact floating-point comparison with no tolerance. A NaN coordinate makes the != test
        /// true, so such a point never equals anything, itself included.
        /// </summary>
        public bool Equals(double AX, double AY)
        {
            int LFlag;
            if (X != AX || Y != AY)
            {
                LFlag = 0;
            }
            else
            {
                LFlag = 1;
            }
            return LFlag != 0;
        }

        public bool Equals(TRSPoint Value)
        {
            int LFlag;
            if (X != Value.X || Y != Value.Y)
            {
                LFlag = 0;
            }
            else
            {
                LFlag = 1;
            }
            return LFlag != 0;
        }
    }

    /// <summary>
    /// Four doubles laid out in order Left, Top, Right, Bottom, 32 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TRSRect
    {
        public double Left;
        public double Top;
        public double Right;
        public double Bottom;
        /// <summary>
        /// Both candidate values are evaluated as arguments before the test picks one; it only
        /// selects and never computes.
        /// </summary>
        static double IfThen(bool ATest, double ATrue, double AFalse)
        {
            if (ATest)
            {
                return ATrue;
            }
            else
            {
                return AFalse;
            }
        }

        /// <summary>
        /// Turns a NaN or infinite arithmetic result into OverflowException. For example,
        /// Bounds(double.MaxValue, 0, double.MaxValue, 1) throws instead of returning an infinite
        /// Right.
        /// </summary>
        private static double CheckFloat(double Value)
        {
            if (double.IsNaN(Value) || double.IsInfinity(Value))
            {
                throw new System.OverflowException();
            }
            return Value;
        }

        /// <summary>
        /// Stores the edges as given with no reordering; FixRect normalises an inverted rectangle.
        /// </summary>
        public static TRSRect Create(double ALeft, double ATop, double ARight, double ABottom)
        {
            TRSRect Result = default;
            Result.Left = ALeft;
            Result.Top = ATop;
            Result.Right = ARight;
            Result.Bottom = ABottom;
            return Result;
        }

        public static TRSRect Create(TPoint ATopLeft, TPoint ABottomRight)
        {
            return Create(((double)(ATopLeft.X)), ((double)(ATopLeft.Y)), ((double)(ABottomRight.X)), ((double)(ABottomRight.Y)));
        }

        public static TRSRect Create(TRSPoint ATopLeft, TRSPoint ABottomRight)
        {
            return Create(ATopLeft.X, ATopLeft.Y, ABottomRight.X, ABottomRight.Y);
        }

        /// <summary>
        /// The int sums are inside checked, so ATopLeft.X = int.MaxValue with Width 1 throws
        /// OverflowException before any conversion to double.
        /// </summary>
        public static TRSRect Create(TPoint ATopLeft, TSize ASize)
        {
            return checked(Create((double)(ATopLeft.X), (double)(ATopLeft.Y), (double)(ATopLeft.X + ASize.Width), (double)(ATopLeft.Y + ASize.Height)));
        }

        public static TRSRect Create(TRSPoint ATopLeft, TSize ASize)
        {
            return Create(ATopLeft.X, ATopLeft.Y, CheckFloat(ATopLeft.X + ASize.Width), CheckFloat(ATopLeft.Y + ASize.Height));
        }

        /// <summary>
        /// Takes a width and height rather than a far corner: Bounds(10, 20, 30, 40) gives Right 40
        /// and Bottom 60.
        /// </summary>
        public static TRSRect Bounds(double ALeft, double ATop, double AWidth, double AHeight)
        {
            return Create(ALeft, ATop, CheckFloat(ALeft + AWidth), CheckFloat(ATop + AHeight));
        }

        public static TRSRect Empty()
        {
            return Create(0, 0, 0, 0);
        }

        public override string ToString()
        {
            // Reports width and height rather than Right and Bottom. It can throw through GetWidth
            // or GetHeight if the difference overflows.
            return "{X=" + Left.ToString() + ",Y=" + Top.ToString() + ",Width=" + GetWidth().ToString() + ",Height=" + GetHeight().ToString() + "}";
        }

        /// <summary>
        /// Swaps each axis on its own, so (Left 10, Top 50, Right 0, Bottom 20) becomes (0, 20, 10,
        /// 50).
        /// </summary>
        public TRSRect FixRect()
        {
            TRSRect Result = default;
            Result = Create(Left, Top, Right, Bottom);
            if (Bottom < Top)
            {
                Result.Top = Bottom;
                Result.Bottom = Top;
            }
            if (Right < Left)
            {
                Result.Left = Right;
                Result.Right = Left;
            }
            return Result;
        }

        /// <summary>
        /// Setting this corner moves only Left and Top; Right and Bottom stay, so the size changes.
        /// </summary>
        public TRSPoint TopLeft
        {
            get
            {
                return TRSPoint.Create(Left, Top);
            }

            [param: In]
            set
            {
                Left = value.X;
                Top = value.Y;
            }
        }

        /// <summary>
        /// Setting this corner moves only Right and Bottom, keeping TopLeft fixed.
        /// </summary>
        public TRSPoint BottomRight
        {
            get
            {
                return TRSPoint.Create(Right, Bottom);
            }

            [param: In]
            set
            {
                Right = value.X;
                Bottom = value.Y;
            }
        }

        /// <summary>
        /// Negative when Right &lt; Left. It throws if the difference is not finite, such as Right
        /// = MaxValue and Left = -MaxValue.
        /// </summary>
        public double GetWidth()
        {
            return CheckFloat(Right - Left);
        }

        public double GetHeight()
        {
            return CheckFloat(Bottom - Top);
        }

        /// <summary>
        /// Math.Round uses round-half-to-even by default, so a width of 2.5 gives 2 and 3.5 gives
        /// 4. The checked casts throw OverflowException when the rounded value falls outside int
        /// range.
        /// </summary>
        public TSize GetSize()
        {
            int LWidth;
            LWidth = checked((int)(long)Math.Round(GetWidth()));
            return TSize.Create(LWidth, checked((int)(long)Math.Round(GetHeight())));
        }

        /// <summary>
        /// Half the extent added to the near edge: (0, 0, 10, 4) gives (5, 2).
        /// </summary>
        public TRSPoint GetCenterPoint()
        {
            return TRSPoint.Create(CheckFloat((GetWidth() / 2) + Left), CheckFloat((GetHeight() / 2) + Top));
        }

        /// <summary>
        /// Any rectangle with zero or negative width or height is empty, inverted ones included.
        /// </summary>
        public bool IsEmpty()
        {
            int LFlag;
            if (!(Right <= Left) && !(Bottom <= Top))
            {
                LFlag = 0;
            }
            else
            {
                LFlag = 1;
            }
            return LFlag != 0;
        }

        public bool Equals(TRSRect Value)
        {
            int LFlag;
            if (Left != Value.Left || Top != Value.Top || Right != Value.Right || Bottom != Value.Bottom)
            {
                LFlag = 0;
            }
            else
            {
                LFlag = 1;
            }
            return LFlag != 0;
        }

        /// <summary>
        /// Compares only the rounded size, ignoring position, so (0, 0, 3, 3) equals a 3×3 TSize
        /// wherever it sits.
        /// </summary>
        public bool Equals(TSize Value)
        {
            return Value.Equals(GetSize());
        }

        /// <summary>
        /// Half-open test: the left and top edges are inside, the right and bottom edges are
        /// outside. In (0, 0, 10, 10), (0, 0) is contained and (10, 5) is not.
        /// </summary>
        public bool Contains(double X, double Y)
        {
            int LFlag;
            if (!(X >= Left) || !(Y >= Top) || !(X < Right) || !(Y < Bottom))
            {
                LFlag = 0;
            }
            else
            {
                LFlag = 1;
            }
            return LFlag != 0;
        }

        public bool Contains(TPoint Value)
        {
            return Contains(((double)(Value.X)), ((double)(Value.Y)));
        }

        public bool Contains(TRSPoint Value)
        {
            return Contains(Value.X, Value.Y);
        }

        public bool Contains(TRSRect Value)
        {
            int LFlag;
            if (!(Value.Left >= Left) || !(Value.Top >= Top) || !(Value.Right < Right) || !(Value.Bottom < Bottom))
            {
                LFlag = 0;
            }
            else
            {
                LFlag = 1;
            }
            return LFlag != 0;
        }

        /// <summary>
        /// Strict comparisons, so rectangles that only share an edge, such as (0, 0, 10, 10) and
        /// (10, 0, 20, 10), do not intersect.
        /// </summary>
        public bool Intersects(TRSRect Other)
        {
            int LFlag;
            if (!(Left < Other.Right) || !(Right > Other.Left) || !(Top < Other.Bottom) || !(Bottom > Other.Top))
            {
                LFlag = 0;
            }
            else
            {
                LFlag = 1;
            }
            return LFlag != 0;
        }

        /// <summary>
        /// Takes the larger near edges and the smaller far edges with no overlap check. (0, 0, 10,
        /// 10) with (5, 5, 20, 20) gives (5, 5, 10, 10), while disjoint rectangles give an inverted
        /// result such as (20, 0, 10, 10).
        /// </summary>
        public TRSRect GetIntersect(TRSRect Other)
        {
            return Create(IfThen((Other.Left > Left), Other.Left, Left), IfThen((Other.Top > Top), Other.Top, Top), IfThen((Other.Right < Right), Other.Right, Right), IfThen((Other.Bottom < Bottom), Other.Bottom, Bottom));
        }

        /// <summary>
        /// Uses IsEmpty to detect a disjoint or touching pair, then replaces the inverted result
        /// with Empty and returns false.
        /// </summary>
        public bool GetIntersect(TRSRect Other, out TRSRect AResult)
        {
            AResult = GetIntersect(Other);
            bool LResult;
            LResult = !(AResult.IsEmpty());
            if (!LResult)
            {
                AResult = Empty();
            }
            return LResult;
        }

        /// <summary>
        /// Bounding box of both rectangles. An empty Other is ignored so it cannot pull the box
        /// toward its coordinates.
        /// </summary>
        public TRSRect GetUnion(TRSRect Other)
        {
            if (Other.IsEmpty())
            {
                return this;
            }
            else
            {
                return Create(IfThen((Other.Left < Left), Other.Left, Left), IfThen((Other.Top < Top), Other.Top, Top), IfThen((Other.Right > Right), Other.Right, Right), IfThen((Other.Bottom > Bottom), Other.Bottom, Bottom));
            }
        }

        /// <summary>
        /// Returns false, with Empty in AResult, only when the computed bounding box has no
        /// positive area.
        /// </summary>
        public bool GetUnion(TRSRect Other, out TRSRect AResult)
        {
            AResult = GetUnion(Other);
            bool LResult;
            LResult = !(AResult.IsEmpty());
            if (!LResult)
            {
                AResult = Empty();
            }
            return LResult;
        }

        /// <summary>
        /// Shifts all four edges by the same amount, so width and height are unchanged.
        /// </summary>
        public TRSRect GetOffset(double X, double Y)
        {
            return Create(CheckFloat(Left + X), CheckFloat(Top + Y), CheckFloat(Right + X), CheckFloat(Bottom + Y));
        }

        public TRSRect GetOffset(TRSPoint Value)
        {
            return GetOffset(Value.X, Value.Y);
        }

        /// <summary>
        /// Each side moves outward by its delta, so the width grows by twice DeltaWidth; negative
        /// deltas shrink. (0, 0, 10, 10) inflated by (2, 1) gives (-2, -1, 12, 11).
        /// </summary>
        public TRSRect GetInflate(double DeltaWidth, double DeltaHeight)
        {
            return Create(CheckFloat(Left - DeltaWidth), CheckFloat(Top - DeltaHeight), CheckFloat(Right + DeltaWidth), CheckFloat(Bottom + DeltaHeight));
        }

        public TRSRect GetInflate(TRSPoint Delta)
        {
            return GetInflate(Delta.X, Delta.Y);
        }
    }
}
