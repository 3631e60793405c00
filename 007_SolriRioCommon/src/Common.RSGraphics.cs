/*
 * Provides double-precision point and rectangle value types plus two packed records of plain
 * fields. TRSRect keeps its four edges as fields and derives width, height, size and centre from
 * them; computed edges and lengths pass through CheckFinite, which turns NaN or infinity into
 * OverflowException. Emptiness, containment and intersection tests treat the right and bottom
 * edges as exclusive, and the out overloads of GetIntersect and GetUnion rely on IsEmpty to decide
 * whether they succeed.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace SolriRio.Common
{
    /// <summary>
    /// Sequential with Pack = 1, the two doubles occupy 16 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TRSPoint
    {
        public double X;
        public double Y;
        public static TRSPoint Create([In] double AX, [In] double AY)
        {
            TRSPoint P = default(TRSPoint);
            P.X = AX;
            P.Y = AY;
            return P;
        }

        public static TRSPoint Empty()
        {
            return Create(0.0, 0.0);
        }

        public override string ToString()
        {
            string Result = "{X=" + X + ",Y=" + Y + "}";
            return Result;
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
        /// Empty means both coordinates exactly zero; a point at (0, 5) is not empty.
        /// </summary>
        public bool IsEmpty()
        {
            int tempVar = 0;
            if (X != 0.0F || Y != 0.0F)
                tempVar = 0;
            else
                tempVar = 1;
            bool Result =  tempVar != 0;
            return Result;
        }
        
        /// <summary>
        /// The pair (-1, -1) is the only point reported invalid.
        /// </summary>
        public bool IsInvalid()
        {
            int tempVar = 0;
            if (X != -1.0F || Y != -1.0F)
                tempVar = 0;
            else
                tempVar = 1;
            bool Result =  tempVar != 0;
            return Result;
        }
        
        /// <summary>
        /// Exact floating-point comparison, with no tolerance.
        /// </summary>
        public bool Equals([In] double AX, [In] double AY)
        {
            int tempVar = 0;
            if (X != AX || Y != AY)
                tempVar = 0;
            else
                tempVar = 1;
            bool Result =  tempVar != 0;
            return Result;
        }
        
        public bool Equals([In] TRSPoint Value)
        {
            int tempVar = 0;
            if (X != Value.X || Y != Value.Y)
                tempVar = 0;
            else
                tempVar = 1;
            bool Result =  tempVar != 0;
            return Result;
        }
    }
}


namespace SolriRio.Common
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TRSRect
    {
        public double Left;
        public double Top;
        public double Right;
        public double Bottom;

        private static double IfThen([In] bool ATest, [In] double ATrue, [In] double AFalse)
        {
            double Result = default(double);
            if (ATest) {
                Result = ATrue;
            } else {
                Result = AFalse;
            }
            return Result;
        }

        /// <summary>
        /// Turns NaN or infinity into OverflowException, so callers see an error instead of a
        /// non-finite edge.
        /// </summary>
        private static double CheckFinite(double Value)
        {
            if (double.IsNaN(Value) || double.IsInfinity(Value))
                throw new OverflowException();
            return Value;
        }

        public static TRSRect Create([In] double ALeft, [In] double ATop, [In] double ARight, [In] double ABottom)
        {
            TRSRect R = default(TRSRect);
            R.Left = ALeft;
            R.Top = ATop;
            R.Right = ARight;
            R.Bottom = ABottom;
            return R;
        }
        
        public static TRSRect Create([In] TPoint ATopLeft, [In] TPoint ABottomRight)
        {
            TRSRect Result =  Create(ATopLeft.X, ATopLeft.Y, ABottomRight.X, ABottomRight.Y);
            return Result;
        }
        
        public static TRSRect Create([In] TRSPoint ATopLeft, [In] TRSPoint ABottomRight)
        {
            TRSRect Result =  Create(ATopLeft.X, ATopLeft.Y, ABottomRight.X, ABottomRight.Y);
            return Result;
        }
        
        /// <summary>
        /// checked makes integer overflow in the sum throw OverflowException before the result is
        /// widened to double.
        /// </summary>
        public static TRSRect Create([In] TPoint ATopLeft, [In] TSize ASize)
        {
            TRSRect Result =  Create(ATopLeft.X, ATopLeft.Y, checked(ATopLeft.X + ASize.Width), checked(ATopLeft.Y + ASize.Height));
            return Result;
        }
        
        public static TRSRect Create([In] TRSPoint ATopLeft, [In] TSize ASize)
        {
            TRSRect Result =  Create(ATopLeft.X, ATopLeft.Y, CheckFinite(ATopLeft.X + ASize.Width), CheckFinite(ATopLeft.Y + ASize.Height));
            return Result;
        }
        
        /// <summary>
        /// Width and height become far edges: Bounds(10, 20, 30, 40) gives Right 40 and Bottom 60.
        /// </summary>
        public static TRSRect Bounds([In] double ALeft, [In] double ATop, [In] double AWidth, [In] double AHeight)
        {
            TRSRect Result =  Create(ALeft, ATop, CheckFinite(ALeft + AWidth), CheckFinite(ATop + AHeight));
            return Result;
        }

        public static TRSRect Empty()
        {
            return Create(0.0, 0.0, 0.0, 0.0);
        }

        /// <summary>
        /// Reports Left and Top as X and Y; GetWidth and GetHeight can throw here if the edges are
        /// too far apart to subtract.
        /// </summary>
        public override string ToString()
        {
            string Result = "{X=" + Left + ",Y=" + Top + ",Width=" + GetWidth() + ",Height=" + GetHeight() + "}";
            return Result;
        }
        
        /// <summary>
        /// Each pair is swapped independently: (10, 50, 0, 20) becomes Left 0, Top 20, Right 10,
        /// Bottom 50.
        /// </summary>
        public TRSRect FixRect()
        {
            TRSRect Result = Create(Left, Top, Right, Bottom);
            if (Bottom < Top) {
                Result.Top = Bottom;
                Result.Bottom = Top;
            }
            if (Right < Left) {
                Result.Left = Right;
                Result.Right = Left;
            }
            return Result;
        }
        public TRSPoint TopLeft {
            get {
                TRSPoint Result =  TRSPoint.Create(Left, Top);
                return Result;
            }
            [param: In]
            set {
                Left = value.X;
                Top = value.Y;
            }
        }
        
        public TRSPoint BottomRight {
            get {
                TRSPoint Result =  TRSPoint.Create(Right, Bottom);
                return Result;
            }
            [param: In]
            set {
                Right = value.X;
                Bottom = value.Y;
            }
        }
        
        /// <summary>
        /// Negative when the rect is inverted; CheckFinite throws if the difference overflows
        /// double.
        /// </summary>
        public double GetWidth()
        {
            double Result = CheckFinite(Right - Left);
            return Result;
        }
        
        public double GetHeight()
        {
            double Result = CheckFinite(Bottom - Top);
            return Result;
        }

        /// <summary>
        /// Math.Round uses banker's rounding by default, so widths 2.5 and 3.5 give 2 and 4; the
        /// checked casts throw OverflowException if a rounded value does not fit an int.
        /// </summary>
        public TSize GetSize()
        {
            long dummy = checked((long) System.Math.Round(GetWidth()));
            int tempVar = checked((int) dummy);
            long dummy1 = checked((long) System.Math.Round(GetHeight()));
            TSize Result =  TSize.Create(tempVar, checked((int) dummy1));
            return Result;
        }
        /// <summary>
        /// The centre is Left plus half the width, so (0, 0, 10, 4) gives (5, 2).
        /// </summary>
        public TRSPoint GetCenterPoint()
        {
            TRSPoint Result =  TRSPoint.Create(CheckFinite(GetWidth() / 2.0 + Left), CheckFinite(GetHeight() / 2.0 + Top));
            return Result;
        }

        /// <summary>
        /// Zero-width, zero-height and inverted rects all count as empty.
        /// </summary>
        public bool IsEmpty()
        {
            int tempVar = 0;
            if (!(Right <= Left) && !(Bottom <= Top))
                tempVar = 0;
            else
                tempVar = 1;
            bool Result =  tempVar != 0;
            return Result;
        }

        public bool Equals([In] TRSRect Value)
        {
            int tempVar = 0;
            if (Left != Value.Left || Top != Value.Top || Right != Value.Right || Bottom != Value.Bottom)
                tempVar = 0;
            else
                tempVar = 1;
            bool Result =  tempVar != 0;
            return Result;
        }
        
        public bool Equals([In] TSize Value)
        {
            bool Result = Value.Equals(GetSize());
            return Result;
        }
        
        /// <summary>
        /// Half-open test: for (0, 0, 10, 10), the point (0, 0) is inside and (10, 5) is not.
        /// </summary>
        public bool Contains([In] double X, [In] double Y)
        {
            int tempVar = 0;
            if (!(X >= Left) || !(Y >= Top) || !(X < Right) || !(Y < Bottom))
                tempVar = 0;
            else
                tempVar = 1;
            bool Result =  tempVar != 0;
            return Result;
        }
        
        public bool Contains([In] TPoint Value)
        {
            bool Result =  Contains(Value.X, Value.Y);
            return Result;
        }
        
        public bool Contains([In] TRSPoint Value)
        {
            bool Result =  Contains(Value.X, Value.Y);
            return Result;
        }
        
        /// <summary>
        /// Right and bottom must lie strictly inside, so a rect does not contain an identical rect
        /// or one sharing its right or bottom edge.
        /// </summary>
        public bool Contains([In] TRSRect Value)
        {
            int tempVar = 0;
            if (!(Value.Left >= Left) || !(Value.Top >= Top) || !(Value.Right < Right) || !(Value.Bottom < Bottom))
                tempVar = 0;
            else
                tempVar = 1;
            bool Result =  tempVar != 0;
            return Result;
        }
        
        /// <summary>
        /// Overlap must be strictly positive; (0, 0, 10, 10) and (10, 0, 20, 10) only touch and
        /// return false.
        /// </summary>
        public bool Intersects([In] TRSRect Other)
        {
            int tempVar = 0;
            if (!(Left < Other.Right) || !(Right > Other.Left) || !(Top < Other.Bottom) || !(Bottom > Other.Top))
                tempVar = 0;
            else
                tempVar = 1;
            bool Result =  tempVar != 0;
            return Result;
        }

        /// <summary>
        /// Takes the larger left and top and the smaller right and bottom without checking the
        /// result, so disjoint rects give an inverted rect: (0, 0, 10, 10) with (20, 20, 30, 30)
        /// gives (20, 20, 10, 10).
        /// </summary>
        public TRSRect GetIntersect([In] TRSRect Other)
        {
            TRSRect Result =  Create(IfThen((Other.Left > Left), Other.Left, Left), IfThen((Other.Top > Top), Other.Top, Top), IfThen((Other.Right < Right), Other.Right, Right), IfThen((Other.Bottom < Bottom), Other.Bottom, Bottom));
            return Result;
        }
        
        /// <summary>
        /// An empty or inverted overlap is replaced by Empty() (all zeros) and reported as false.
        /// </summary>
        public bool GetIntersect([In] TRSRect Other, out TRSRect AResult)
        {
            AResult = GetIntersect(Other);
            bool Result = !AResult.IsEmpty();
            if (!Result)
                AResult = Empty();
            return Result;
        }
        
        /// <summary>
        /// Only Other is tested for emptiness; otherwise this rect's edges are folded in, so an
        /// all-zero rect joined with (5, 5, 10, 10) gives (0, 0, 10, 10).
        /// </summary>
        public TRSRect GetUnion([In] TRSRect Other)
        {
            if (Other.IsEmpty())
                return this;
            else
                return Create(IfThen((Other.Left < Left), Other.Left, Left), IfThen((Other.Top < Top), Other.Top, Top), IfThen((Other.Right > Right), Other.Right, Right), IfThen((Other.Bottom > Bottom), Other.Bottom, Bottom));
        }
        
        /// <summary>
        /// Reports false with Empty() when the union is empty, which happens only when Other and
        /// this rect are both empty.
        /// </summary>
        public bool GetUnion([In] TRSRect Other, out TRSRect AResult)
        {
            AResult = GetUnion(Other);
            bool Result = !AResult.IsEmpty();
            if (!Result)
                AResult = Empty();
            return Result;
        }
        
        /// <summary>
        /// Shifts every edge by the same amount, keeping width and height.
        /// </summary>
        public TRSRect GetOffset([In] double X, [In] double Y)
        {
            TRSRect Result =  Create(CheckFinite(Left + X), CheckFinite(Top + Y), CheckFinite(Right + X), CheckFinite(Bottom + Y));
            return Result;
        }
        
        public TRSRect GetOffset([In] TRSPoint Value)
        {
            TRSRect Result =  GetOffset(Value.X, Value.Y);
            return Result;
        }
        
        /// <summary>
        /// Moves each side outward by the delta, so the size grows by twice it: (0, 0, 10, 10)
        /// inflated by 2, 3 gives (-2, -3, 12, 13); negative deltas shrink.
        /// </summary>
        public TRSRect GetInflate([In] double DeltaWidth, [In] double DeltaHeight)
        {
            TRSRect Result =  Create(CheckFinite(Left - DeltaWidth), CheckFinite(Top - DeltaHeight), CheckFinite(Right + DeltaWidth), CheckFinite(Bottom + DeltaHeight));
            return Result;
        }

        public TRSRect GetInflate([In] TRSPoint Delta)
        {
            TRSRect Result =  GetInflate(Delta.X, Delta.Y);
            return Result;
        }
    }
}


namespace SolriRio.Common
{
    /// <summary>
    /// Three packed bytes, 3 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TRGB
    {
        public byte R;
        public byte G;
        public byte B;
    }
}


namespace SolriRio.Common
{
    /// <summary>
    /// Packed layout of two ints then four ushorts, 16 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct _TRIVERTEX
    {
        public int x;
        public int y;
        public ushort Red;
        public ushort Green;
        public ushort Blue;
        public ushort Alpha;
    }
}
