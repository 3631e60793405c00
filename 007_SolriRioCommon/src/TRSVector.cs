/*
 * Keeps a mutable float vector whose operations change it in place: arithmetic, cross product,
 * normalizing, rescaling and rotating a chosen axis pair. Each operation writes the fields FX, FY
 * and FZ and then calls Change, so the single OnChange handler is told. Many operations have three
 * overloads, taking a TRSVector, any ILocation, or loose X, Y and Z. Results are checked for
 * finiteness, and a non-finite one raises OverflowException. Angles are read with atan2 over an
 * axis pair and written by rotating that pair at its own length. Equality allows 0.0001 per
 * coordinate, and EqualsStar compares directions only.
 */
namespace SolriRio.Common
{
    /// <summary>
    /// A 3D vector with mathematical operations.
    /// </summary>
    [Borland.Delphi.TUnitName("SolriRio.Common.RSVector")]
    public class TRSVector : TRSVectorPersistent, ILocation, IVector, System.ICloneable
    {
        /// <summary>
        /// Raised when the vector changes.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public event Borland.Vcl.TNotifyEvent OnChange
        {
            // Adding a handler replaces whatever handler was stored before, so the event holds at
            // most one subscriber at a time. The accessor is marked Synchronized, so on this
            // instance method it locks the vector itself while it runs.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add => set_OnChange(value);
            // Removal clears the stored handler only when the given delegate is the one currently
            // stored. Removing any other delegate is ignored and leaves the current handler in
            // place.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnChange() == value)
                    set_OnChange(null);
            }
        }

        /// <summary>
        /// The event's add and remove accessors read and write the handler through this
        /// synchronized pair rather than through the field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnChange() => FOnChange;

        /// <summary>
        /// Overwrites the handler outright. Passing null detaches it, after which Change does
        /// nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChange(Borland.Vcl.TNotifyEvent Value) => FOnChange = Value;

        /// <summary>
        /// Returns the angle for the specified axis pair, measured in degrees.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.Runtime.CompilerServices.IndexerName("Angle")]
        public float this[SolriRio.Common.T2DAxis Axis]
        {
            // Reads the angle in degrees through GetAngle. Writing goes to SetAngle, which rotates
            // the chosen coordinate pair to that angle while keeping the pair's length, so
            // Angle[XYAxis] = 90 on (3, 4, 0) gives roughly (0, 5, 0).
            get => GetAngle(Axis);
            [param: System.Runtime.InteropServices.In]
            set => SetAngle(Axis, value);
        }

        /// <summary>
        /// Returns angle for specified axis pair, measured in radians.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public float get_AngleInRad(SolriRio.Common.T2DAxis Axis) => GetAngleInRad(Axis);

        /// <summary>
        /// Maintains angle for specified axis pair based on specified radian value.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public void set_AngleInRad(SolriRio.Common.T2DAxis Axis, [System.Runtime.InteropServices.In] float Value) => SetAngleInRad(Axis, Value);

        /// <exception cref="System.OverflowException"/>
        protected internal float GetAngleDeg(float A, float B)
        {
            // Returns the angle in degrees of the point (A, B), with A as the horizontal and B as
            // the vertical component, in the range -180 to 180. When A is exactly zero the sign of
            // B picks the result: -90 for negative, 90 for positive and 0 when both are zero, so
            // the origin reads as angle 0. Otherwise atan2(B, A) is converted to degrees, e.g. A =
            // 1, B = 1 gives 45 and A = -1, B = 0 gives 180. A non-finite result raises
            // OverflowException.
            float AResult = default;
            if (A == 0)
                if (B < 0)
                    return -90f;
                else
                    if (B > 0)
                    return 90f;
                else
                    return 0f;
            else
                return float.IsFinite(AResult = (float)Borland.Vcl.Units.Math.RadToDeg(Borland.Vcl.Units.Math.ArcTan2(B, A))) ? AResult : throw new System.OverflowException();
        }

        /// <summary>
        /// Calls the underlying OnChange event when a change has occured.
        /// </summary>
        protected internal virtual void Change()
        {
            // Fires the single stored handler with this vector as sender, and does nothing when no
            // handler is attached. The mutating methods call it after writing the fields, and it
            // is virtual so a subclass can react to every change.
            if (FOnChange is not null)
                FOnChange(this);
        }

        /// <summary>
        /// Returns a copy of this vector.
        /// </summary>
        [return: Borland.Delphi.IInterface]
        public object Clone() => new TRSVector(this);

        /// <summary>
        /// Sets no coordinates itself.
        /// </summary>
        public TRSVector() : base()
        {
        }

        /// <summary>
        /// Stores the three coordinates straight into the fields, so no Change is raised while the
        /// object is being built.
        /// </summary>
        public TRSVector([System.Runtime.InteropServices.In] float X, [System.Runtime.InteropServices.In] float Y, [System.Runtime.InteropServices.In] float Z) : base()
        {
            FX = X;
            FY = Y;
            FZ = Z;
        }

        /// <summary>
        /// Copy constructor used by Clone and EqualsStar. It reads only X, Y and Z from the source
        /// and passes nothing of it to the base constructor, so the copy does not get the source's
        /// handler or Tag from here.
        /// </summary>
        public TRSVector([System.Runtime.InteropServices.In] TRSVector Vector) : base()
        {
            FX = Vector.X;
            FY = Vector.Y;
            FZ = Vector.Z;
        }

        /// <summary>
        /// Builds a vector from any ILocation by reading its X, Y and Z once each. Like the other
        /// constructors, it raises no Change.
        /// </summary>
        public TRSVector([System.Runtime.InteropServices.In] ILocation Vector) : base()
        {
            FX = Vector.X;
            FY = Vector.Y;
            FZ = Vector.Z;
        }

        /// <summary>
        /// Passes straight to the base class. TRSVector adds no handling of its own when it is the
        /// source of an assignment.
        /// </summary>
        protected internal override void AssignTo(System.MarshalByRefObject Dest) => base.AssignTo(Dest);

        public override void Assign(System.MarshalByRefObject Source)
        {
            // When Source is another TRSVector, its three coordinates are copied and Change fires
            // once, after all three are written. Any other source type falls through to the base
            // Assign.
            if (Source is TRSVector)
            {
                FX = (Source as TRSVector).X;
                FY = (Source as TRSVector).Y;
                FZ = (Source as TRSVector).Z;
                Change();
            }
            else
                base.Assign(Source);
        }

        public void Assign([System.Runtime.InteropServices.In][Borland.Delphi.IInterface] object AValue)
        {
            object D = AValue;
            // Accepts any object that supports ILocation and copies its coordinates through
            // SetXYZ, which raises one Change. An object that does not support ILocation leaves
            // the vector unchanged and raises nothing.
            if (Borland.Vcl.Units.SysUtils.Supports(D, typeof(SolriRio.Common.ILocation).TypeHandle, out object I))
                SetXYZ((I as ILocation).X, (I as ILocation).Y, (I as ILocation).Z);
        }

        /// <summary>
        /// Returns the untyped Tag value. None of the vector arithmetic reads or changes it.
        /// </summary>
        [return: Borland.Vcl.Variant]
        public object GetTag() => FTag;

        /// <summary>
        /// Replaces the Tag value without calling Change, so tag edits are invisible to OnChange
        /// listeners.
        /// </summary>
        public void SetTag([System.Runtime.InteropServices.In][Borland.Vcl.Variant] object Value) => FTag = Value;

        public bool Equals([System.Runtime.InteropServices.In][Borland.Delphi.IInterface] object AValue)
        {
            object X = AValue;
            // Returns false for any object that does not support ILocation. Otherwise the result
            // is the per-coordinate tolerance test of Equals(ILocation).
            bool AResult = Borland.Vcl.Units.SysUtils.Supports(X, typeof(SolriRio.Common.ILocation).TypeHandle, out object T);
            if (AResult)
                AResult = Equals(T as ILocation);
            return AResult;
        }

        /// <summary>
        /// Plain field readers for the three coordinates, with no checks or notifications.
        /// </summary>
        public float GetX() => FX;

        public float GetY() => FY;

        public float GetZ() => FZ;

        /// <summary>
        /// Magnitude is the length of the vector.
        /// </summary>
        /// <exception cref="System.OverflowException"/>
        public float GetMagnitude() => Length();

        public float GetAngle(SolriRio.Common.T2DAxis Axis)
        {
            // Maps each axis pair to GetAngleDeg, with the first named axis as the horizontal
            // component and the second as the vertical. XYAxis measures from X toward Y, and
            // YXAxis measures from Y toward X. For (1, 2, 0), XY gives about 63.4 and YX about
            // 26.6, and the two always add up to 90 in the first quadrant.
            switch (Axis)
            {
                case SolriRio.Common.T2DAxis.XYAxis:
                    return GetAngleDeg(X, Y);
                case SolriRio.Common.T2DAxis.XZAxis:
                    return GetAngleDeg(X, Z);
                case SolriRio.Common.T2DAxis.YXAxis:
                    return GetAngleDeg(Y, X);
                case SolriRio.Common.T2DAxis.YZAxis:
                    return GetAngleDeg(Y, Z);
                case SolriRio.Common.T2DAxis.ZXAxis:
                    return GetAngleDeg(Z, X);
                case SolriRio.Common.T2DAxis.ZYAxis:
                    return GetAngleDeg(Z, Y);
            }
            // Any axis value outside the six pairs reads as angle 0.
            return 0f;
        }

        /// <exception cref="System.OverflowException"/>
        public float GetAngleInRad(SolriRio.Common.T2DAxis Axis)
        {
            // Calls atan2 directly with the second named axis as the vertical component, giving
            // -pi to pi. Unlike GetAngleDeg there is no separate branch for a zero first
            // coordinate, so that case comes from ArcTan2 itself. For (0, 2, 0) on XYAxis the
            // result is about 1.5708, the radian form of the 90 that GetAngle returns.
            float AResult = default, BResult = default, CResult = default, DResult = default, EResult = default, FResult = default;
            switch (Axis)
            {
                case SolriRio.Common.T2DAxis.XYAxis:
                    return float.IsFinite(AResult = (float)Borland.Vcl.Units.Math.ArcTan2(Y, X)) ? AResult : throw new System.OverflowException();
                case SolriRio.Common.T2DAxis.XZAxis:
                    return float.IsFinite(BResult = (float)Borland.Vcl.Units.Math.ArcTan2(Z, X)) ? BResult : throw new System.OverflowException();
                case SolriRio.Common.T2DAxis.YXAxis:
                    return float.IsFinite(CResult = (float)Borland.Vcl.Units.Math.ArcTan2(X, Y)) ? CResult : throw new System.OverflowException();
                case SolriRio.Common.T2DAxis.YZAxis:
                    return float.IsFinite(DResult = (float)Borland.Vcl.Units.Math.ArcTan2(Z, Y)) ? DResult : throw new System.OverflowException();
                case SolriRio.Common.T2DAxis.ZXAxis:
                    return float.IsFinite(EResult = (float)Borland.Vcl.Units.Math.ArcTan2(X, Z)) ? EResult : throw new System.OverflowException();
                case SolriRio.Common.T2DAxis.ZYAxis:
                    return float.IsFinite(FResult = (float)Borland.Vcl.Units.Math.ArcTan2(Y, Z)) ? FResult : throw new System.OverflowException();
            }
            // Unlisted axis values read as 0 radians.
            return 0f;
        }

        /// <summary>
        /// IVector's method and property reader both forward to the public GetAngleInRad, so
        /// interface callers get the same result and the same exceptions.
        /// </summary>
        float SolriRio.Common.IVector.GetAngleInRad(SolriRio.Common.T2DAxis Axis)
        {
            return GetAngleInRad(Axis);
        }

        float SolriRio.Common.IVector.get_AngleInRad(SolriRio.Common.T2DAxis Axis)
        {
            return GetAngleInRad(Axis);
        }

        /// <summary>
        /// Writes the field and notifies. The X setter routes here, and because the method is
        /// virtual, a subclass override also changes what assigning X does.
        /// </summary>
        public virtual void SetX(float Value)
        {
            FX = Value;
            Change();
        }

        /// <summary>
        /// Same write-then-notify pattern for Y, reached from the Y setter.
        /// </summary>
        public virtual void SetY(float Value)
        {
            FY = Value;
            Change();
        }

        /// <summary>
        /// Same write-then-notify pattern for Z, reached from the Z setter.
        /// </summary>
        public virtual void SetZ(float Value)
        {
            FZ = Value;
            Change();
        }

        /// <exception cref="System.OverflowException"/>
        public void SetMagnitude([System.Runtime.InteropServices.In] float Velocity)
        {
            // Scales all three coordinates by Velocity divided by the current length, so the
            // direction is kept and the length becomes Velocity. For example, (3, 4, 0) with
            // Velocity 10 gives factor 2 and (6, 8, 0). A negative Velocity also reverses the
            // direction, giving (-6, -8, 0) for -10.
            double ADouble = Magnitude;
            double RatioDouble = default;
            // A zero-length vector uses Velocity itself as the factor. Because all its coordinates
            // are zero, the products stay zero, so a zero vector cannot be given a length this way
            // and remains (0, 0, 0).
            if (ADouble != 0)
                ADouble = double.IsFinite(RatioDouble = Velocity / ADouble) ? RatioDouble : throw new System.OverflowException();
            else
                ADouble = Velocity;
            double BDouble = default;
            float AResult = default;
            // Each product is formed in double, checked, narrowed to float and checked again. The
            // narrowing can fail even when the double product is finite, for a result beyond about
            // 3.4e38. Change fires once, after all three coordinates are written.
            FX = float.IsFinite(AResult = (float)(double.IsFinite(BDouble = X * ADouble) ? BDouble : throw new System.OverflowException())) ? AResult : throw new System.OverflowException();
            double CDouble = default;
            float BResult = default;
            FY = float.IsFinite(BResult = (float)(double.IsFinite(CDouble = Y * ADouble) ? CDouble : throw new System.OverflowException())) ? BResult : throw new System.OverflowException();
            double DDouble = default;
            float CResult = default;
            FZ = float.IsFinite(CResult = (float)(double.IsFinite(DDouble = Z * ADouble) ? DDouble : throw new System.OverflowException())) ? CResult : throw new System.OverflowException();
            Change();
        }

        /// <summary>
        /// Returns the length of a coordinate pair, or 1 when both are zero.
        /// </summary>
        private static double PairLength(float A, float B)
        {
            // Computes the pair's length in double so the squares cannot overflow float range. The
            // zero case returns 1, so SetAngle on a pair at the origin still places it on the unit
            // circle instead of leaving it at zero.
            double ALength = System.Math.Sqrt((double)A * A + (double)B * B);
            return ALength != 0 ? ALength : 1.0;
        }

        /// <exception cref="System.OverflowException"/>
        public void SetAngle(SolriRio.Common.T2DAxis Axis, [System.Runtime.InteropServices.In] float Value)
        {
            float AResult = default, BResult = default, CResult = default, DResult = default, EResult = default, FResult = default, GResult = default, HResult = default, IResult = default, JResult = default, KResult = default, LResult = default;
            double R = default;
            // Nothing is written and no Change fires when Value already equals the current degree
            // angle by exact float comparison. Any other value, even one that differs only by
            // rounding, rewrites the pair.
            if (Value != this[Axis])
            {
                // Each case keeps the length R of the named pair, sets the first named coordinate
                // to R times the cosine and the second to R times the sine, and leaves the third
                // coordinate untouched. For (3, 4, 7) on XYAxis with Value 0, R is 5 and the
                // result is (5, 0, 7). For (0, 0, 2) with Value 90, the zero pair gets R = 1 and
                // becomes about (0, 1, 2).
                switch (Axis)
                {
                    case SolriRio.Common.T2DAxis.XYAxis:
                        // R is taken from both coordinates before either is overwritten, because
                        // the second assignment must use the original length, not one altered by
                        // the first.
                        R = PairLength(FX, FY);
                        FX = float.IsFinite(AResult = (float)(R * Borland.Delphi.Units.System.Cos(Borland.Vcl.Units.Math.DegToRad(Value)))) ? AResult : throw new System.OverflowException();
                        FY = float.IsFinite(BResult = (float)(R * Borland.Delphi.Units.System.Sin(Borland.Vcl.Units.Math.DegToRad(Value)))) ? BResult : throw new System.OverflowException();
                        break;
                    case SolriRio.Common.T2DAxis.XZAxis:
                        R = PairLength(FX, FZ);
                        FX = float.IsFinite(CResult = (float)(R * Borland.Delphi.Units.System.Cos(Borland.Vcl.Units.Math.DegToRad(Value)))) ? CResult : throw new System.OverflowException();
                        FZ = float.IsFinite(DResult = (float)(R * Borland.Delphi.Units.System.Sin(Borland.Vcl.Units.Math.DegToRad(Value)))) ? DResult : throw new System.OverflowException();
                        break;
                    // Swapped pairs such as YXAxis measure from the first named axis, so Y
                    // receives the cosine and X the sine. A Value of 90 here moves the whole pair
                    // length into X.
                    case SolriRio.Common.T2DAxis.YXAxis:
                        R = PairLength(FY, FX);
                        FY = float.IsFinite(EResult = (float)(R * Borland.Delphi.Units.System.Cos(Borland.Vcl.Units.Math.DegToRad(Value)))) ? EResult : throw new System.OverflowException();
                        FX = float.IsFinite(FResult = (float)(R * Borland.Delphi.Units.System.Sin(Borland.Vcl.Units.Math.DegToRad(Value)))) ? FResult : throw new System.OverflowException();
                        break;
                    case SolriRio.Common.T2DAxis.YZAxis:
                        R = PairLength(FY, FZ);
                        FY = float.IsFinite(GResult = (float)(R * Borland.Delphi.Units.System.Cos(Borland.Vcl.Units.Math.DegToRad(Value)))) ? GResult : throw new System.OverflowException();
                        FZ = float.IsFinite(HResult = (float)(R * Borland.Delphi.Units.System.Sin(Borland.Vcl.Units.Math.DegToRad(Value)))) ? HResult : throw new System.OverflowException();
                        break;
                    case SolriRio.Common.T2DAxis.ZXAxis:
                        R = PairLength(FZ, FX);
                        FZ = float.IsFinite(IResult = (float)(R * Borland.Delphi.Units.System.Cos(Borland.Vcl.Units.Math.DegToRad(Value)))) ? IResult : throw new System.OverflowException();
                        FX = float.IsFinite(JResult = (float)(R * Borland.Delphi.Units.System.Sin(Borland.Vcl.Units.Math.DegToRad(Value)))) ? JResult : throw new System.OverflowException();
                        break;
                    case SolriRio.Common.T2DAxis.ZYAxis:
                        R = PairLength(FZ, FY);
                        FZ = float.IsFinite(KResult = (float)(R * Borland.Delphi.Units.System.Cos(Borland.Vcl.Units.Math.DegToRad(Value)))) ? KResult : throw new System.OverflowException();
                        FY = float.IsFinite(LResult = (float)(R * Borland.Delphi.Units.System.Sin(Borland.Vcl.Units.Math.DegToRad(Value)))) ? LResult : throw new System.OverflowException();
                        break;
                }
                // Change fires once for the whole rotation. It also fires when Axis is none of the
                // six pairs and Value is non-zero, even though nothing was rewritten in that case.
                Change();
            }
        }

        /// <exception cref="System.OverflowException"/>
        public void SetAngleInRad(SolriRio.Common.T2DAxis Axis, [System.Runtime.InteropServices.In] float Value)
        {
            float AResult = default, BResult = default, CResult = default, DResult = default, EResult = default, FResult = default, GResult = default, HResult = default, IResult = default, JResult = default, KResult = default, LResult = default;
            double R = default;
            // Performs the same rotation as SetAngle, but Value is already in radians and goes to
            // Cos and Sin directly. The early exit compares against the radian reading, so for (1,
            // 0, 0) on XYAxis a Value of 0 does nothing, while 1.5708 gives about (0, 1, 0).
            if (Value != get_AngleInRad(Axis))
            {
                switch (Axis)
                {
                    case SolriRio.Common.T2DAxis.XYAxis:
                        // As in SetAngle, PairLength treats a pair of zero length as length 1.
                        R = PairLength(FX, FY);
                        FX = float.IsFinite(AResult = (float)(R * Borland.Delphi.Units.System.Cos(Value))) ? AResult : throw new System.OverflowException();
                        FY = float.IsFinite(BResult = (float)(R * Borland.Delphi.Units.System.Sin(Value))) ? BResult : throw new System.OverflowException();
                        break;
                    case SolriRio.Common.T2DAxis.XZAxis:
                        R = PairLength(FX, FZ);
                        FX = float.IsFinite(CResult = (float)(R * Borland.Delphi.Units.System.Cos(Value))) ? CResult : throw new System.OverflowException();
                        FZ = float.IsFinite(DResult = (float)(R * Borland.Delphi.Units.System.Sin(Value))) ? DResult : throw new System.OverflowException();
                        break;
                    case SolriRio.Common.T2DAxis.YXAxis:
                        R = PairLength(FY, FX);
                        FY = float.IsFinite(EResult = (float)(R * Borland.Delphi.Units.System.Cos(Value))) ? EResult : throw new System.OverflowException();
                        FX = float.IsFinite(FResult = (float)(R * Borland.Delphi.Units.System.Sin(Value))) ? FResult : throw new System.OverflowException();
                        break;
                    case SolriRio.Common.T2DAxis.YZAxis:
                        R = PairLength(FY, FZ);
                        FY = float.IsFinite(GResult = (float)(R * Borland.Delphi.Units.System.Cos(Value))) ? GResult : throw new System.OverflowException();
                        FZ = float.IsFinite(HResult = (float)(R * Borland.Delphi.Units.System.Sin(Value))) ? HResult : throw new System.OverflowException();
                        break;
                    case SolriRio.Common.T2DAxis.ZXAxis:
                        R = PairLength(FZ, FX);
                        FZ = float.IsFinite(IResult = (float)(R * Borland.Delphi.Units.System.Cos(Value))) ? IResult : throw new System.OverflowException();
                        FX = float.IsFinite(JResult = (float)(R * Borland.Delphi.Units.System.Sin(Value))) ? JResult : throw new System.OverflowException();
                        break;
                    case SolriRio.Common.T2DAxis.ZYAxis:
                        R = PairLength(FZ, FY);
                        FZ = float.IsFinite(KResult = (float)(R * Borland.Delphi.Units.System.Cos(Value))) ? KResult : throw new System.OverflowException();
                        FY = float.IsFinite(LResult = (float)(R * Borland.Delphi.Units.System.Sin(Value))) ? LResult : throw new System.OverflowException();
                        break;
                }
                // One notification per call, after both coordinates of the pair are written.
                Change();
            }
        }

        /// <summary>
        /// IVector's method and property writer both go to the public SetAngleInRad, including its
        /// exact-equality early exit.
        /// </summary>
        void SolriRio.Common.IVector.SetAngleInRad(SolriRio.Common.T2DAxis Axis, float Value)
        {
            SetAngleInRad(Axis, Value);
        }

        void SolriRio.Common.IVector.set_AngleInRad(SolriRio.Common.T2DAxis Axis, float Value)
        {
            SetAngleInRad(Axis, Value);
        }

        /// <exception cref="System.OverflowException"/>
        public SolriRio.Common.TRSVector Add([System.Runtime.InteropServices.In] SolriRio.Common.TRSVector Vector)
        {
            // Adds Vector's coordinates to this one in place and returns this same instance, so
            // calls can be chained. Vector itself is only read. For example, (1, 2, 3) plus (4, 5,
            // 6) gives (5, 7, 9).
            TRSVector AThis = this;
            float ASingle = default, BResult = default;
            // Each sum is checked for finiteness. If a later coordinate overflows, the earlier
            // ones keep their new values and Change is not reached.
            FX = float.IsFinite(BResult = (float)(float.IsFinite(ASingle = FX + Vector.X) ? ASingle : throw new System.OverflowException())) ? BResult : throw new System.OverflowException();
            float BSingle = default, CResult = default;
            FY = float.IsFinite(CResult = (float)(float.IsFinite(BSingle = FY + Vector.Y) ? BSingle : throw new System.OverflowException())) ? CResult : throw new System.OverflowException();
            float CSingle = default, DResult = default;
            FZ = float.IsFinite(DResult = (float)(float.IsFinite(CSingle = FZ + Vector.Z) ? CSingle : throw new System.OverflowException())) ? DResult : throw new System.OverflowException();
            Change();
            return AThis;
        }

        /// <exception cref="System.OverflowException"/>
        public SolriRio.Common.IVector Add([System.Runtime.InteropServices.In] SolriRio.Common.ILocation Vector)
        {
            // Performs the same in-place sum for any ILocation and returns the result through the
            // IVector interface.
            IVector AThis = this;
            float ASingle = default, BResult = default;
            FX = float.IsFinite(BResult = (float)(float.IsFinite(ASingle = FX + Vector.X) ? ASingle : throw new System.OverflowException())) ? BResult : throw new System.OverflowException();
            float BSingle = default, CResult = default;
            FY = float.IsFinite(CResult = (float)(float.IsFinite(BSingle = FY + Vector.Y) ? BSingle : throw new System.OverflowException())) ? CResult : throw new System.OverflowException();
            float CSingle = default, DResult = default;
            FZ = float.IsFinite(DResult = (float)(float.IsFinite(CSingle = FZ + Vector.Z) ? CSingle : throw new System.OverflowException())) ? DResult : throw new System.OverflowException();
            Change();
            return AThis;
        }

        /// <exception cref="System.OverflowException"/>
        public void Add([System.Runtime.InteropServices.In] float Value)
        {
            // Adds the same scalar to every coordinate, shifting the point rather than scaling it:
            // (1, 2, 3) with Value 2 becomes (3, 4, 5).
            float ASingle = default, BResult = default;
            FX = float.IsFinite(BResult = (float)(float.IsFinite(ASingle = FX + Value) ? ASingle : throw new System.OverflowException())) ? BResult : throw new System.OverflowException();
            float BSingle = default, CResult = default;
            FY = float.IsFinite(CResult = (float)(float.IsFinite(BSingle = FY + Value) ? BSingle : throw new System.OverflowException())) ? CResult : throw new System.OverflowException();
            float CSingle = default, DResult = default;
            FZ = float.IsFinite(DResult = (float)(float.IsFinite(CSingle = FZ + Value) ? CSingle : throw new System.OverflowException())) ? DResult : throw new System.OverflowException();
            Change();
        }

        /// <exception cref="System.OverflowException"/>
        public SolriRio.Common.TRSVector Apply(SolriRio.Common.TVectorOperation Operation, [System.Runtime.InteropServices.In] SolriRio.Common.TRSVector Vector)
        {
            // Dispatches to the in-place operation of the same name and returns this. voNormalize
            // ignores Vector and normalizes this vector instead. An operation value not listed
            // changes nothing and raises no Change.
            switch (Operation)
            {
                case SolriRio.Common.TVectorOperation.voAdd:
                    Add(Vector);
                    break;
                case SolriRio.Common.TVectorOperation.voCrossProduct:
                    CrossProduct(Vector);
                    break;
                case SolriRio.Common.TVectorOperation.voDivide:
                    Divide(Vector);
                    break;
                case SolriRio.Common.TVectorOperation.voMultiply:
                    Multiply(Vector);
                    break;
                case SolriRio.Common.TVectorOperation.voSubtract:
                    Subtract(Vector);
                    break;
                case SolriRio.Common.TVectorOperation.voNormalize:
                    Normalize();
                    break;
            }
            return this;
        }

        /// <exception cref="System.OverflowException"/>
        public SolriRio.Common.IVector Apply(SolriRio.Common.TVectorOperation Operation, [System.Runtime.InteropServices.In] SolriRio.Common.ILocation Vector)
        {
            // Same dispatch for an ILocation operand: each case calls the ILocation overload, and
            // the result comes back as IVector.
            switch (Operation)
            {
                case SolriRio.Common.TVectorOperation.voAdd:
                    Add(Vector);
                    break;
                case SolriRio.Common.TVectorOperation.voCrossProduct:
                    CrossProduct(Vector);
                    break;
                case SolriRio.Common.TVectorOperation.voDivide:
                    Divide(Vector);
                    break;
                case SolriRio.Common.TVectorOperation.voMultiply:
                    Multiply(Vector);
                    break;
                case SolriRio.Common.TVectorOperation.voSubtract:
                    Subtract(Vector);
                    break;
                case SolriRio.Common.TVectorOperation.voNormalize:
                    Normalize();
                    break;
            }
            return this;
        }

        /// <summary>
        /// Zeroes all three coordinates with a single Change. Tag and the handler are left as they
        /// were.
        /// </summary>
        public virtual void Clear()
        {
            FX = 0f;
            FY = 0f;
            FZ = 0f;
            Change();
        }

        /// <exception cref="System.OverflowException"/>
        public SolriRio.Common.TRSVector CrossProduct([System.Runtime.InteropServices.In] SolriRio.Common.TRSVector Vector)
        {
            // Replaces this with this × Vector. All three components are computed into locals
            // before SetXYZ writes them, because each formula reads two of the original
            // coordinates, and writing X first would corrupt the Y and Z results. For (1, 0, 0) ×
            // (0, 1, 0) the result is (0, 0, 1); with the operands reversed it is (0, 0, -1).
            TRSVector AThis = this;
            float AX = default, BResult = default;
            float AResult = float.IsFinite(BResult = (float)(float.IsFinite(AX = Y * Vector.Z - Z * Vector.Y) ? AX : throw new System.OverflowException())) ? BResult : throw new System.OverflowException();
            float AY = default, DResult = default;
            float BResult1 = float.IsFinite(DResult = (float)(float.IsFinite(AY = Z * Vector.X - X * Vector.Z) ? AY : throw new System.OverflowException())) ? DResult : throw new System.OverflowException();
            float AZ = default, FResult = default;
            float CResult = float.IsFinite(FResult = (float)(float.IsFinite(AZ = X * Vector.Y - Y * Vector.X) ? AZ : throw new System.OverflowException())) ? FResult : throw new System.OverflowException();
            // SetXYZ raises one Change for all three components.
            SetXYZ(AResult, BResult1, CResult);
            return AThis;
        }

        /// <exception cref="System.OverflowException"/>
        public SolriRio.Common.IVector CrossProduct([System.Runtime.InteropServices.In] SolriRio.Common.ILocation Vector)
        {
            // ILocation form of the same product. It also computes into locals first and returns
            // this as IVector.
            IVector AThis = this;
            float AX = default, BResult = default;
            float AResult = float.IsFinite(BResult = (float)(float.IsFinite(AX = Y * Vector.Z - Z * Vector.Y) ? AX : throw new System.OverflowException())) ? BResult : throw new System.OverflowException();
            float AY = default, DResult = default;
            float BResult1 = float.IsFinite(DResult = (float)(float.IsFinite(AY = Z * Vector.X - X * Vector.Z) ? AY : throw new System.OverflowException())) ? DResult : throw new System.OverflowException();
            float AZ = default, FResult = default;
            float CResult = float.IsFinite(FResult = (float)(float.IsFinite(AZ = X * Vector.Y - Y * Vector.X) ? AZ : throw new System.OverflowException())) ? FResult : throw new System.OverflowException();
            SetXYZ(AResult, BResult1, CResult);
            return AThis;
        }

        /// <exception cref="System.OverflowException"/>
        public void CrossProduct([System.Runtime.InteropServices.In] float X, [System.Runtime.InteropServices.In] float Y, [System.Runtime.InteropServices.In] float Z)
        {
            // Here the parameters X, Y and Z hide the properties, so this vector's own coordinates
            // are read from the fields FX, FY and FZ, and the other operand is (X, Y, Z).
            float XX = default, XResult = default;
            float AResult = float.IsFinite(XResult = (float)(float.IsFinite(XX = FY * Z - FZ * Y) ? XX : throw new System.OverflowException())) ? XResult : throw new System.OverflowException();
            float YY = default, YResult = default;
            float BResult = float.IsFinite(YResult = (float)(float.IsFinite(YY = FZ * X - FX * Z) ? YY : throw new System.OverflowException())) ? YResult : throw new System.OverflowException();
            float ZY = default, ZResult = default;
            float CResult = float.IsFinite(ZResult = (float)(float.IsFinite(ZY = FX * Y - FY * X) ? ZY : throw new System.OverflowException())) ? ZResult : throw new System.OverflowException();
            SetXYZ(AResult, BResult, CResult);
        }

        /// <exception cref="System.OverflowException"/>
        public SolriRio.Common.TRSVector Divide([System.Runtime.InteropServices.In] SolriRio.Common.TRSVector Vector)
        {
            TRSVector AThis = this;
            float ASingle = default, BResult = default;
            // Divides each coordinate by the matching coordinate of Vector. A zero divisor leaves
            // that coordinate as it was instead of dividing, so (6, 8, 5) divided by (2, 0, 5)
            // gives (3, 8, 1).
            if (Vector.X != 0f)
                FX = float.IsFinite(BResult = (float)(float.IsFinite(ASingle = X / Vector.X) ? ASingle : throw new System.OverflowException())) ? BResult : throw new System.OverflowException();
            float BSingle = default, CResult = default;
            if (Vector.Y != 0f)
                FY = float.IsFinite(CResult = (float)(float.IsFinite(BSingle = Y / Vector.Y) ? BSingle : throw new System.OverflowException())) ? CResult : throw new System.OverflowException();
            float CSingle = default, DResult = default;
            if (Vector.Z != 0f)
                FZ = float.IsFinite(DResult = (float)(float.IsFinite(CSingle = Z / Vector.Z) ? CSingle : throw new System.OverflowException())) ? DResult : throw new System.OverflowException();
            // Change fires even when every divisor was zero and nothing changed.
            Change();
            return AThis;
        }

        /// <exception cref="System.OverflowException"/>
        public SolriRio.Common.IVector Divide([System.Runtime.InteropServices.In] SolriRio.Common.ILocation Vector)
        {
            // Same per-coordinate rule for an ILocation divisor, including skipping zero divisors.
            IVector AThis = this;
            float ASingle = default, BResult = default;
            if (Vector.X != 0f)
                FX = float.IsFinite(BResult = (float)(float.IsFinite(ASingle = X / Vector.X) ? ASingle : throw new System.OverflowException())) ? BResult : throw new System.OverflowException();
            float BSingle = default, CResult = default;
            if (Vector.Y != 0f)
                FY = float.IsFinite(CResult = (float)(float.IsFinite(BSingle = Y / Vector.Y) ? BSingle : throw new System.OverflowException())) ? CResult : throw new System.OverflowException();
            float CSingle = default, DResult = default;
            if (Vector.Z != 0f)
                FZ = float.IsFinite(DResult = (float)(float.IsFinite(CSingle = Z / Vector.Z) ? CSingle : throw new System.OverflowException())) ? DResult : throw new System.OverflowException();
            Change();
            return AThis;
        }

        /// <exception cref="System.OverflowException"/>
        public void Divide([System.Runtime.InteropServices.In] float Value)
        {
            float ASingle = default, BResult = default, DSingle = default, CResult = default, FSingle = default, EResult = default;
            // A zero Value is skipped as a whole: no coordinate changes and no Change fires.
            // Otherwise (2, 4, 6) divided by 2 becomes (1, 2, 3). A divisor small enough to push a
            // result past float range raises OverflowException.
            if (Value != 0)
            {
                FX = float.IsFinite(BResult = (float)(float.IsFinite(ASingle = X / Value) ? ASingle : throw new System.OverflowException())) ? BResult : throw new System.OverflowException();
                FY = float.IsFinite(CResult = (float)(float.IsFinite(DSingle = Y / Value) ? DSingle : throw new System.OverflowException())) ? CResult : throw new System.OverflowException();
                FZ = float.IsFinite(EResult = (float)(float.IsFinite(FSingle = Z / Value) ? FSingle : throw new System.OverflowException())) ? EResult : throw new System.OverflowException();
                Change();
            }
        }

        /// <exception cref="System.OverflowException"/>
        public float DotProduct([System.Runtime.InteropServices.In] SolriRio.Common.TRSVector Vector)
        {
            // Returns the sum of coordinate products, e.g. (1, 2, 3) · (4, 5, 6) = 4 + 10 + 18 =
            // 32. For non-zero vectors, zero means they are perpendicular. Only the total is
            // checked for finiteness, and neither vector is modified.
            float ASingle = default, AResult = default;
            return float.IsFinite(AResult = (float)(float.IsFinite(ASingle = X * Vector.X + Y * Vector.Y + Z * Vector.Z) ? ASingle : throw new System.OverflowException())) ? AResult : throw new System.OverflowException();
        }

        /// <exception cref="System.OverflowException"/>
        public float DotProduct([System.Runtime.InteropServices.In] SolriRio.Common.ILocation Vector)
        {
            // Same sum of products, read from any ILocation.
            float ASingle = default, AResult = default;
            return float.IsFinite(AResult = (float)(float.IsFinite(ASingle = X * Vector.X + Y * Vector.Y + Z * Vector.Z) ? ASingle : throw new System.OverflowException())) ? AResult : throw new System.OverflowException();
        }

        /// <exception cref="System.OverflowException"/>
        public float DotProduct([System.Runtime.InteropServices.In] float X, [System.Runtime.InteropServices.In] float Y, [System.Runtime.InteropServices.In] float Z)
        {
            // The parameters hide the properties, so this vector's side of each product comes from
            // the fields.
            float ASingle = default, AResult = default;
            return float.IsFinite(AResult = (float)(float.IsFinite(ASingle = FX * X + FY * Y + FZ * Z) ? ASingle : throw new System.OverflowException())) ? AResult : throw new System.OverflowException();
        }

        /// <exception cref="System.OverflowException"/>
        public float DistanceTo([System.Runtime.InteropServices.In] SolriRio.Common.TRSVector Vector)
        {
            // Returns the Euclidean distance between the two points, built from the three
            // coordinate differences: (0, 0, 0) to (3, 4, 0) gives 5. Only the summed squares and
            // the square root are checked, so an overflow in a single difference or square shows
            // up as a non-finite sum and raises OverflowException there.
            float ASingle = X - Vector.X;
            float BSingle = ASingle * ASingle;
            float CSingle = Y - Vector.Y;
            float DSingle = BSingle + CSingle * CSingle;
            float ESingle = Z - Vector.Z;
            float FSingle = default, AResult = default;
            return float.IsFinite(AResult = (float)Borland.Delphi.Units.System.Sqrt(float.IsFinite(FSingle = DSingle + ESingle * ESingle) ? FSingle : throw new System.OverflowException())) ? AResult : throw new System.OverflowException();
        }

        /// <exception cref="System.OverflowException"/>
        public float DistanceTo([System.Runtime.InteropServices.In] SolriRio.Common.ILocation Vector)
        {
            // Same distance to any ILocation.
            float ASingle = X - Vector.X;
            float BSingle = ASingle * ASingle;
            float CSingle = Y - Vector.Y;
            float DSingle = BSingle + CSingle * CSingle;
            float ESingle = Z - Vector.Z;
            float FSingle = default, AResult = default;
            return float.IsFinite(AResult = (float)Borland.Delphi.Units.System.Sqrt(float.IsFinite(FSingle = DSingle + ESingle * ESingle) ? FSingle : throw new System.OverflowException())) ? AResult : throw new System.OverflowException();
        }

        /// <exception cref="System.OverflowException"/>
        public float DistanceTo([System.Runtime.InteropServices.In] float X, [System.Runtime.InteropServices.In] float Y, [System.Runtime.InteropServices.In] float Z)
        {
            // The parameters hide the properties, so this vector's coordinates come from FX, FY
            // and FZ.
            float XX = FX - X;
            float YX = XX * XX;
            float XY = FY - Y;
            float YY = YX + XY * XY;
            float XZ = FZ - Z;
            float ZY = default, AResult = default;
            return float.IsFinite(AResult = (float)Borland.Delphi.Units.System.Sqrt(float.IsFinite(ZY = YY + XZ * XZ) ? ZY : throw new System.OverflowException())) ? AResult : throw new System.OverflowException();
        }

        /// <exception cref="System.OverflowException"/>
        public double DistanceSqrTo([System.Runtime.InteropServices.In] SolriRio.Common.TRSVector Vector)
        {
            // Returns the squared distance without the square root, widened from float to double
            // on return: (0, 0, 0) to (3, 4, 0) gives 25. Ordering points by this value gives the
            // same order as DistanceTo while skipping the root.
            float ASingle = X - Vector.X;
            float BSingle = ASingle * ASingle;
            float CSingle = Y - Vector.Y;
            float DSingle = BSingle + CSingle * CSingle;
            float ESingle = Z - Vector.Z;
            float FSingle = default;
            return float.IsFinite(FSingle = DSingle + ESingle * ESingle) ? FSingle : throw new System.OverflowException();
        }

        /// <exception cref="System.OverflowException"/>
        public double DistanceSqrTo([System.Runtime.InteropServices.In] SolriRio.Common.ILocation Vector)
        {
            // Same squared distance to any ILocation.
            float ASingle = X - Vector.X;
            float BSingle = ASingle * ASingle;
            float CSingle = Y - Vector.Y;
            float DSingle = BSingle + CSingle * CSingle;
            float ESingle = Z - Vector.Z;
            float FSingle = default;
            return float.IsFinite(FSingle = DSingle + ESingle * ESingle) ? FSingle : throw new System.OverflowException();
        }

        /// <exception cref="System.OverflowException"/>
        public double DistanceSqrTo([System.Runtime.InteropServices.In] float X, [System.Runtime.InteropServices.In] float Y, [System.Runtime.InteropServices.In] float Z)
        {
            // The parameters hide the properties, so this vector's side is read from the fields.
            float XX = FX - X;
            float YX = XX * XX;
            float XY = FY - Y;
            float YY = YX + XY * XY;
            float XZ = FZ - Z;
            float ZY = default;
            return float.IsFinite(ZY = YY + XZ * XZ) ? ZY : throw new System.OverflowException();
        }

        /// <exception cref="System.OverflowException"/>
        public bool Equals([System.Runtime.InteropServices.In] SolriRio.Common.TRSVector Vector)
        {
            double ADouble = default, BDouble = default, CDouble = default, DDouble = default, EDouble = default, GDouble = default;
            // Each coordinate of this must lie within 0.0001 of the matching coordinate of Vector,
            // with both bounds inclusive and compared in double. So (1.00005, 2, 3) equals (1, 2,
            // 3), while (1.0002, 2, 3) does not. The tolerance is absolute, so A may equal B and B
            // equal C while A does not equal C.
            return FX >= (double.IsFinite(ADouble = Vector.X - 0.0001) ? ADouble : throw new System.OverflowException()) && FX <= (double.IsFinite(BDouble = Vector.X + 0.0001) ? BDouble : throw new System.OverflowException()) && FY >= (double.IsFinite(CDouble = Vector.Y - 0.0001) ? CDouble : throw new System.OverflowException()) && FY <= (double.IsFinite(DDouble = Vector.Y + 0.0001) ? DDouble : throw new System.OverflowException()) && FZ >= (double.IsFinite(EDouble = Vector.Z - 0.0001) ? EDouble : throw new System.OverflowException()) && FZ <= (double.IsFinite(GDouble = Vector.Z + 0.0001) ? GDouble : throw new System.OverflowException()) ? 1 != 0 : 0 != 0;
        }

        /// <exception cref="System.OverflowException"/>
        public bool Equals([System.Runtime.InteropServices.In] SolriRio.Common.ILocation Vector)
        {
            double ADouble = default, BDouble = default, CDouble = default, DDouble = default, EDouble = default, GDouble = default;
            // Same 0.0001 tolerance test against any ILocation.
            return FX >= (double.IsFinite(ADouble = Vector.X - 0.0001) ? ADouble : throw new System.OverflowException()) && FX <= (double.IsFinite(BDouble = Vector.X + 0.0001) ? BDouble : throw new System.OverflowException()) && FY >= (double.IsFinite(CDouble = Vector.Y - 0.0001) ? CDouble : throw new System.OverflowException()) && FY <= (double.IsFinite(DDouble = Vector.Y + 0.0001) ? DDouble : throw new System.OverflowException()) && FZ >= (double.IsFinite(EDouble = Vector.Z - 0.0001) ? EDouble : throw new System.OverflowException()) && FZ <= (double.IsFinite(GDouble = Vector.Z + 0.0001) ? GDouble : throw new System.OverflowException()) ? 1 != 0 : 0 != 0;
        }

        /// <exception cref="System.OverflowException"/>
        public bool Equals([System.Runtime.InteropServices.In] float X, [System.Runtime.InteropServices.In] float Y, [System.Runtime.InteropServices.In] float Z)
        {
            double ADouble = default, BDouble = default, CDouble = default, DDouble = default, EDouble = default, GDouble = default;
            // Same tolerance test against loose coordinates. The parameters hide the properties,
            // so this side is read from the fields.
            return FX >= (double.IsFinite(ADouble = X - 0.0001) ? ADouble : throw new System.OverflowException()) && FX <= (double.IsFinite(BDouble = X + 0.0001) ? BDouble : throw new System.OverflowException()) && FY >= (double.IsFinite(CDouble = Y - 0.0001) ? CDouble : throw new System.OverflowException()) && FY <= (double.IsFinite(DDouble = Y + 0.0001) ? DDouble : throw new System.OverflowException()) && FZ >= (double.IsFinite(EDouble = Z - 0.0001) ? EDouble : throw new System.OverflowException()) && FZ <= (double.IsFinite(GDouble = Z + 0.0001) ? GDouble : throw new System.OverflowException()) ? 1 != 0 : 0 != 0;
        }

        /// <summary>
        /// Normalizes a copy of both Vector and this.
        /// </summary>
        public bool EqualsStar([System.Runtime.InteropServices.In] SolriRio.Common.TRSVector Vector)
        {
            // Compares directions only. Both vectors are copied, each copy is normalized to unit
            // length, and the copies are compared with the 0.0001 tolerance, leaving this and
            // Vector untouched. So (2, 0, 0) and (5, 0, 0) are equal, while (1, 0, 0) and (-1, 0,
            // 0) are not. A zero vector, which Normalize leaves at zero, matches only another zero
            // vector.
            TRSVector ACopy = new TRSVector(Vector);
            TRSVector BCopy = new TRSVector(this);
            try
            {
                ACopy.Normalize();
                BCopy.Normalize();
                return ACopy.Equals(BCopy);
            }
            finally
            {
                // Both copies are freed in the finally block, so they are released even if
                // Normalize or Equals raises OverflowException.
                ACopy.Free();
                BCopy.Free();
            }
        }

        /// <summary>
        /// Normalizes a copy of both Vector and this.
        /// </summary>
        public bool EqualsStar([System.Runtime.InteropServices.In] SolriRio.Common.ILocation Vector)
        {
            // The ILocation form works through the copies' IVector interface and casts the second
            // copy to ILocation, so the tolerance overload is the one chosen.
            IVector ACopy = new TRSVector(Vector);
            IVector BCopy = new TRSVector(this);
            ACopy.Normalize();
            BCopy.Normalize();
            return ACopy.Equals((ILocation)BCopy);
        }

        /// <summary>
        /// Normalizes a copy of both x, y, z and this.
        /// </summary>
        public bool EqualsStar([System.Runtime.InteropServices.In] float X, [System.Runtime.InteropServices.In] float Y, [System.Runtime.InteropServices.In] float Z)
        {
            // Builds the first copy from the loose coordinates. The parameters hide the
            // properties, but they are only passed to the constructor here.
            TRSVector ACopy = new TRSVector(X, Y, Z);
            TRSVector BCopy = new TRSVector(this);
            try
            {
                ACopy.Normalize();
                BCopy.Normalize();
                return ACopy.Equals(BCopy);
            }
            finally
            {
                ACopy.Free();
                BCopy.Free();
            }
        }

        /// <exception cref="System.OverflowException"/>
        public float Length()
        {
            float ASingle = default, AResult = default;
            // Returns the square root of the sum of squares, computed in float: (3, 4, 12) gives
            // 13. The sum is checked before the root, so a coordinate of about 2e19 or more, whose
            // square passes float's maximum of roughly 3.4e38, raises OverflowException even
            // though the length itself would fit.
            return float.IsFinite(AResult = (float)Borland.Delphi.Units.System.Sqrt(float.IsFinite(ASingle = X * X + Y * Y + Z * Z) ? ASingle : throw new System.OverflowException())) ? AResult : throw new System.OverflowException();
        }

        /// <exception cref="System.OverflowException"/>
        public SolriRio.Common.TRSVector Multiply([System.Runtime.InteropServices.In] SolriRio.Common.TRSVector Vector)
        {
            // Multiplies matching coordinates, which is neither a dot nor a cross product. For
            // example, (1, 2, 3) times (4, 5, 6) becomes (4, 10, 18), written in place with one
            // Change, and this is returned.
            TRSVector AThis = this;
            float ASingle = default, BResult = default;
            FX = float.IsFinite(BResult = (float)(float.IsFinite(ASingle = X * Vector.X) ? ASingle : throw new System.OverflowException())) ? BResult : throw new System.OverflowException();
            float BSingle = default, CResult = default;
            FY = float.IsFinite(CResult = (float)(float.IsFinite(BSingle = Y * Vector.Y) ? BSingle : throw new System.OverflowException())) ? CResult : throw new System.OverflowException();
            float CSingle = default, DResult = default;
            FZ = float.IsFinite(DResult = (float)(float.IsFinite(CSingle = Z * Vector.Z) ? CSingle : throw new System.OverflowException())) ? DResult : throw new System.OverflowException();
            Change();
            return AThis;
        }

        /// <exception cref="System.OverflowException"/>
        public SolriRio.Common.IVector Multiply([System.Runtime.InteropServices.In] SolriRio.Common.ILocation Vector)
        {
            // Same per-coordinate product with any ILocation, returned as IVector.
            IVector AThis = this;
            float ASingle = default, BResult = default;
            FX = float.IsFinite(BResult = (float)(float.IsFinite(ASingle = X * Vector.X) ? ASingle : throw new System.OverflowException())) ? BResult : throw new System.OverflowException();
            float BSingle = default, CResult = default;
            FY = float.IsFinite(CResult = (float)(float.IsFinite(BSingle = Y * Vector.Y) ? BSingle : throw new System.OverflowException())) ? CResult : throw new System.OverflowException();
            float CSingle = default, DResult = default;
            FZ = float.IsFinite(DResult = (float)(float.IsFinite(CSingle = Z * Vector.Z) ? CSingle : throw new System.OverflowException())) ? DResult : throw new System.OverflowException();
            Change();
            return AThis;
        }

        /// <exception cref="System.OverflowException"/>
        public void Multiply([System.Runtime.InteropServices.In] float Value)
        {
            // Scales every coordinate by Value. A Value of 0 gives the zero vector, and -1
            // reverses the direction.
            float ASingle = default, BResult = default;
            FX = float.IsFinite(BResult = (float)(float.IsFinite(ASingle = X * Value) ? ASingle : throw new System.OverflowException())) ? BResult : throw new System.OverflowException();
            float BSingle = default, CResult = default;
            FY = float.IsFinite(CResult = (float)(float.IsFinite(BSingle = Y * Value) ? BSingle : throw new System.OverflowException())) ? CResult : throw new System.OverflowException();
            float CSingle = default, DResult = default;
            FZ = float.IsFinite(DResult = (float)(float.IsFinite(CSingle = Z * Value) ? CSingle : throw new System.OverflowException())) ? DResult : throw new System.OverflowException();
            Change();
        }

        /// <exception cref="System.OverflowException"/>
        public void Normalize()
        {
            // Divides each coordinate by the current length, so the vector has length 1 while
            // keeping its direction: (3, 4, 0) becomes (0.6, 0.8, 0). A zero-length vector gets
            // factor 0 and stays (0, 0, 0). Change fires in both cases.
            double ADouble = Length();
            double BDouble = default;
            if (ADouble > 0)
                ADouble = double.IsFinite(BDouble = 1.0 / ADouble) ? BDouble : throw new System.OverflowException();
            else
                ADouble = 0.0;
            double CDouble = default;
            float AResult = default;
            // The factor is kept in double, and each product is narrowed back to float. The length
            // was read once above, so writing X first does not alter the factor used for Y and Z.
            FX = float.IsFinite(AResult = (float)(double.IsFinite(CDouble = X * ADouble) ? CDouble : throw new System.OverflowException())) ? AResult : throw new System.OverflowException();
            double DDouble = default;
            float BResult = default;
            FY = float.IsFinite(BResult = (float)(double.IsFinite(DDouble = Y * ADouble) ? DDouble : throw new System.OverflowException())) ? BResult : throw new System.OverflowException();
            double EDouble = default;
            float CResult = default;
            FZ = float.IsFinite(CResult = (float)(double.IsFinite(EDouble = Z * ADouble) ? EDouble : throw new System.OverflowException())) ? CResult : throw new System.OverflowException();
            Change();
        }

        /// <summary>
        /// Writes all three fields before a single Change, so listeners never see a half-updated
        /// vector. Three separate X, Y and Z assignments would fire three times. CrossProduct and
        /// Assign(object) rely on this.
        /// </summary>
        public void SetXYZ(float X, float Y, float Z)
        {
            FX = X;
            FY = Y;
            FZ = Z;
            Change();
        }

        /// <exception cref="System.OverflowException"/>
        public SolriRio.Common.TRSVector Subtract([System.Runtime.InteropServices.In] SolriRio.Common.TRSVector Vector)
        {
            // Subtracts Vector's coordinates in place and returns this: (5, 7, 9) minus (4, 5, 6)
            // gives (1, 2, 3). a.Subtract(a) yields the zero vector, because each coordinate reads
            // its own original value before it is written.
            TRSVector AThis = this;
            float ASingle = default, BResult = default;
            FX = float.IsFinite(BResult = (float)(float.IsFinite(ASingle = FX - Vector.X) ? ASingle : throw new System.OverflowException())) ? BResult : throw new System.OverflowException();
            float BSingle = default, CResult = default;
            FY = float.IsFinite(CResult = (float)(float.IsFinite(BSingle = FY - Vector.Y) ? BSingle : throw new System.OverflowException())) ? CResult : throw new System.OverflowException();
            float CSingle = default, DResult = default;
            FZ = float.IsFinite(DResult = (float)(float.IsFinite(CSingle = FZ - Vector.Z) ? CSingle : throw new System.OverflowException())) ? DResult : throw new System.OverflowException();
            Change();
            return AThis;
        }

        /// <exception cref="System.OverflowException"/>
        public SolriRio.Common.IVector Subtract([System.Runtime.InteropServices.In] SolriRio.Common.ILocation Vector)
        {
            // Same in-place difference with any ILocation, returned as IVector.
            IVector AThis = this;
            float ASingle = default, BResult = default;
            FX = float.IsFinite(BResult = (float)(float.IsFinite(ASingle = FX - Vector.X) ? ASingle : throw new System.OverflowException())) ? BResult : throw new System.OverflowException();
            float BSingle = default, CResult = default;
            FY = float.IsFinite(CResult = (float)(float.IsFinite(BSingle = FY - Vector.Y) ? BSingle : throw new System.OverflowException())) ? CResult : throw new System.OverflowException();
            float CSingle = default, DResult = default;
            FZ = float.IsFinite(DResult = (float)(float.IsFinite(CSingle = FZ - Vector.Z) ? CSingle : throw new System.OverflowException())) ? DResult : throw new System.OverflowException();
            Change();
            return AThis;
        }

        /// <exception cref="System.OverflowException"/>
        public void Subtract([System.Runtime.InteropServices.In] float Value)
        {
            // Subtracts the same scalar from every coordinate: (3, 4, 5) with Value 2 becomes (1,
            // 2, 3).
            float ASingle = default, BResult = default;
            FX = float.IsFinite(BResult = (float)(float.IsFinite(ASingle = FX - Value) ? ASingle : throw new System.OverflowException())) ? BResult : throw new System.OverflowException();
            float BSingle = default, CResult = default;
            FY = float.IsFinite(CResult = (float)(float.IsFinite(BSingle = FY - Value) ? BSingle : throw new System.OverflowException())) ? CResult : throw new System.OverflowException();
            float CSingle = default, DResult = default;
            FZ = float.IsFinite(DResult = (float)(float.IsFinite(CSingle = FZ - Value) ? CSingle : throw new System.OverflowException())) ? DResult : throw new System.OverflowException();
            Change();
        }

        /// <summary>
        /// Formats the coordinates with the Delphi-style %f specifier, which uses two decimal
        /// places by default, joined by a comma and a space, e.g. "1.00, 2.50, -3.00".
        /// </summary>
        public string ToCommaString() => Borland.Vcl.Units.SysUtils.Format("%f, %f, %f", new object[] { X, Y, Z });

        /// <summary>
        /// Reading returns the field directly. Writing goes through the virtual SetX and so fires
        /// Change.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public float X
        {
            get => FX;
            set => SetX(value);
        }

        /// <summary>
        /// Reading returns the field. Writing goes through SetY and fires Change.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public float Y
        {
            get => FY;
            set => SetY(value);
        }

        /// <summary>
        /// Reading returns the field. Writing goes through SetZ and fires Change.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public float Z
        {
            get => FZ;
            set => SetZ(value);
        }

        /// <summary>
        /// Magnitude is the length of the vector.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public float Magnitude
        {
            // Reading computes Length each time, so it can raise OverflowException for huge
            // coordinates. Writing rescales through SetMagnitude and cannot lengthen a zero
            // vector.
            get => GetMagnitude();
            [param: System.Runtime.InteropServices.In]
            set => SetMagnitude(value);
        }

        /// <summary>
        /// Uses the same storage as GetTag and SetTag. Assigning it raises no Change, and the
        /// constructors do not carry it over from a source vector.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [Borland.Vcl.Variant]
        public object Tag
        {
            [return: Borland.Vcl.Variant]
            get => FTag;
            [param: Borland.Vcl.Variant]
            set => FTag = value;
        }
    }
}
