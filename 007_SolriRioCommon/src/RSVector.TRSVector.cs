/*
 * Holds a mutable three-component float vector that also serves as a location, used directly and
 * through the ILocation, IVector and ICloneable interfaces. Arithmetic methods change the instance
 * in place. They pass each result through Finite, so infinity or NaN raises OverflowException, and
 * then call Change, which invokes the single OnChange handler if one is set. Angle accessors treat
 * two chosen components as a plane vector in polar form, magnitude accessors treat the whole
 * vector as a length, and both rewrite the components to match. Typed and interface overloads
 * repeat the same math and return the same instance, so calls can be chained.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common.Units;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using Math = Borland.Vcl.Units.Math;

namespace SolriRio.Common
{

	[TUnitName("SolriRio.Common.RSVector")]
	public class TRSVector : TRSVectorPersistent, ILocation, IVector, ICloneable
	{
		/// <summary>
		/// The single change handler. Change calls it after a mutation, and a new subscription
		/// replaces any earlier one instead of adding to it.
		/// </summary>
		internal TNotifyEvent FOnChange;
		/// <summary>
		/// Free-form value kept for callers; reading or writing it never calls Change.
		/// </summary>
		internal object FTag;
		internal float FX;
		internal float FY;
		internal float FZ;
		/// <summary>
		/// Guards derived results: infinity or NaN raises OverflowException. Callers assign field
		/// by field, so an exception partway through leaves the earlier components already updated
		/// and Change not called.
		/// </summary>
		private static float Finite(float Value)
		{
			if (float.IsInfinity(Value) || float.IsNaN(Value))
				throw new OverflowException();
			return Value;
		}

		/// <summary>
		/// Double overload, used where the math runs in double, such as the scale factors and the
		/// tolerance bounds in Equals.
		/// </summary>
		private static double Finite(double Value)
		{
			if (double.IsInfinity(Value) || double.IsNaN(Value))
				throw new OverflowException();
			return Value;
		}

        internal float GetMagnitude() => Length();
        float IVector.GetMagnitude() => GetMagnitude();

        /// <summary>
        /// Scales all three components by Velocity divided by the current length, keeping the
        /// direction. Example: (3,4,0) has magnitude 5, so setting 10 gives factor 2 and (6,8,0). A
        /// zero vector takes Velocity itself as the factor, but multiplying zeros still yields
        /// zeros, so it stays zero while Change still fires.
        /// </summary>
        internal void SetMagnitude([In] float Velocity)
		{
			double vi0 = Magnitude;
			double vi1;
			if (vi0 != 0f)
				vi1 = Finite(Velocity / vi0);
			else
				vi1 = Velocity;
			FX = Finite((float) (X * vi1));
			FY = Finite((float) (Y * vi1));
			FZ = Finite((float) (Z * vi1));
			Change();
		}
		void IVector.SetMagnitude(float Velocity) => SetMagnitude(Velocity);

        /// <summary>
        /// Returns the plane angle in degrees, measured from the first-named axis toward the
        /// second, through GetAngleDeg. An axis value outside the six listed ones yields 0.
        /// </summary>
        internal float GetAngle(T2DAxis Axis)
		{
			switch (Axis)
			{
				case T2DAxis.XYAxis:
					return GetAngleDeg(X, Y);
				case T2DAxis.XZAxis:
					return GetAngleDeg(X, Z);
				case T2DAxis.YXAxis:
					return GetAngleDeg(Y, X);
				case T2DAxis.YZAxis:
					return GetAngleDeg(Y, Z);
				case T2DAxis.ZXAxis:
					return GetAngleDeg(Z, X);
				case T2DAxis.ZYAxis:
					return GetAngleDeg(Z, Y);
				default:
					return 0f;
			}
		}
		float IVector.GetAngle(T2DAxis Axis) => GetAngle(Axis);

        /// <summary>
        /// Radian counterpart of GetAngle using ArcTan2(second, first), so XYAxis measures from X
        /// toward Y. An unlisted axis yields 0.
        /// </summary>
        internal float GetAngleInRad(T2DAxis Axis)
		{
			switch (Axis)
			{
				case T2DAxis.XYAxis:
					return Finite((float) Math.ArcTan2(Y, X));
				case T2DAxis.XZAxis:
					return Finite((float) Math.ArcTan2(Z, X));
				case T2DAxis.YXAxis:
					return Finite((float) Math.ArcTan2(X, Y));
				case T2DAxis.YZAxis:
					return Finite((float) Math.ArcTan2(Z, Y));
				case T2DAxis.ZXAxis:
					return Finite((float) Math.ArcTan2(X, Z));
				case T2DAxis.ZYAxis:
					return Finite((float) Math.ArcTan2(Y, Z));
				default:
					return 0f;
			}
		}
		float IVector.GetAngleInRad(T2DAxis Axis) => GetAngleInRad(Axis);

        /// <summary>
        /// Rotates the two plane components to Value degrees while keeping their plane length R;
        /// the third component is untouched. The first-named axis gets the cosine term and the
        /// second the sine term. Example: (3,4,z) with XYAxis and 90 gives R = 5, so X becomes
        /// about 0 and Y becomes 5.
        /// </summary>
        internal void SetAngle(T2DAxis Axis, [In] float Value)
		{
			// When the current angle already equals Value, nothing is written and Change is not
			// called.
			if (Value != this[Axis])
			{
				double R;
				switch (Axis)
				{
					case T2DAxis.XYAxis:
						R = Math.Hypot(X, Y);
						// The plane components turn to the angle and keep their length R.
						FX = Finite((float) (R * Borland.Delphi.Units.System.Cos(Math.DegToRad(Value))));
						FY = Finite((float) (R * Borland.Delphi.Units.System.Sin(Math.DegToRad(Value))));
						break;
					case T2DAxis.XZAxis:
						R = Math.Hypot(X, Z);
						FX = Finite((float) (R * Borland.Delphi.Units.System.Cos(Math.DegToRad(Value))));
						FZ = Finite((float) (R * Borland.Delphi.Units.System.Sin(Math.DegToRad(Value))));
						break;
					case T2DAxis.YXAxis:
						R = Math.Hypot(X, Y);
						FY = Finite((float) (R * Borland.Delphi.Units.System.Cos(Math.DegToRad(Value))));
						FX = Finite((float) (R * Borland.Delphi.Units.System.Sin(Math.DegToRad(Value))));
						break;
					case T2DAxis.YZAxis:
						R = Math.Hypot(Y, Z);
						FY = Finite((float) (R * Borland.Delphi.Units.System.Cos(Math.DegToRad(Value))));
						FZ = Finite((float) (R * Borland.Delphi.Units.System.Sin(Math.DegToRad(Value))));
						break;
					case T2DAxis.ZXAxis:
						R = Math.Hypot(X, Z);
						FZ = Finite((float) (R * Borland.Delphi.Units.System.Cos(Math.DegToRad(Value))));
						FX = Finite((float) (R * Borland.Delphi.Units.System.Sin(Math.DegToRad(Value))));
						break;
					case T2DAxis.ZYAxis:
						R = Math.Hypot(Y, Z);
						FZ = Finite((float) (R * Borland.Delphi.Units.System.Cos(Math.DegToRad(Value))));
						FY = Finite((float) (R * Borland.Delphi.Units.System.Sin(Math.DegToRad(Value))));
						break;
				}
				Change();
			}
		}
		void IVector.SetAngle(T2DAxis Axis, float Value) => SetAngle(Axis, Value);

        /// <summary>
        /// Radian version of SetAngle; Value goes straight to Cos and Sin with no conversion.
        /// </summary>
        internal void SetAngleInRad(T2DAxis Axis, [In] float Value)
		{
			// Same early exit as SetAngle, compared against the current radian angle.
			if (Value != get_AngleInRad(Axis))
			{
				double R;
				switch (Axis)
				{
					case T2DAxis.XYAxis:
						R = Math.Hypot(X, Y);
						FX = Finite((float) (R * Borland.Delphi.Units.System.Cos(Value)));
						FY = Finite((float) (R * Borland.Delphi.Units.System.Sin(Value)));
						break;
					case T2DAxis.XZAxis:
						R = Math.Hypot(X, Z);
						FX = Finite((float) (R * Borland.Delphi.Units.System.Cos(Value)));
						FZ = Finite((float) (R * Borland.Delphi.Units.System.Sin(Value)));
						break;
					case T2DAxis.YXAxis:
						R = Math.Hypot(X, Y);
						FY = Finite((float) (R * Borland.Delphi.Units.System.Cos(Value)));
						FX = Finite((float) (R * Borland.Delphi.Units.System.Sin(Value)));
						break;
					case T2DAxis.YZAxis:
						R = Math.Hypot(Y, Z);
						FY = Finite((float) (R * Borland.Delphi.Units.System.Cos(Value)));
						FZ = Finite((float) (R * Borland.Delphi.Units.System.Sin(Value)));
						break;
					case T2DAxis.ZXAxis:
						R = Math.Hypot(X, Z);
						FZ = Finite((float) (R * Borland.Delphi.Units.System.Cos(Value)));
						FX = Finite((float) (R * Borland.Delphi.Units.System.Sin(Value)));
						break;
					case T2DAxis.ZYAxis:
						R = Math.Hypot(Y, Z);
						FZ = Finite((float) (R * Borland.Delphi.Units.System.Cos(Value)));
						FY = Finite((float) (R * Borland.Delphi.Units.System.Sin(Value)));
						break;
				}
				Change();
			}
		}
		void IVector.SetAngleInRad(T2DAxis Axis, float Value) => SetAngleInRad(Axis, Value);

        /// <summary>
        /// Turns the point (A,B) into an angle in degrees through ArcTan2(B, A). A zero A is
        /// handled separately: the result is 90 or -90 by the sign of B, and 0 when B is also zero.
        /// For example, (0,-2) gives -90.
        /// </summary>
        protected internal float GetAngleDeg(float A, float B)
		{
			if (A == 0f)
			{
				if (B < 0f)
					return -90f;
				else if (B > 0f)
					return 90f;
				else
					return 0f;
			}
			else
			{
				return Finite((float) Math.RadToDeg(Math.ArcTan2(B, A)));
			}
		}

        protected internal float GetX() => FX;
		float ILocation.GetX() => GetX();

        protected internal float GetY() => FY;
		float ILocation.GetY() => GetY();

        protected internal float GetZ() => FZ;
		float ILocation.GetZ() => GetZ();

        [return: Variant]
        protected internal object GetTag() => FTag;
		object ICloneable.GetTag() => GetTag();

        protected internal void SetTag([In, Variant] object Value) => FTag = Value;
		void ICloneable.SetTag(object Value) => SetTag(Value);

        /// <summary>
        /// Direct setters store the value as given, with no Finite check, and then notify.
        /// </summary>
        protected internal virtual void SetX(float Value)
		{
			FX = Value;
			Change();
		}
		void ILocation.SetX(float Value) => SetX(Value);

        protected internal virtual void SetY(float Value)
		{
			FY = Value;
			Change();
		}
		void ILocation.SetY(float Value) => SetY(Value);

        protected internal virtual void SetZ(float Value)
		{
			FZ = Value;
			Change();
		}

		void ILocation.SetZ(float Value) => SetZ(Value);

        /// <summary>
        /// Single notification point for every mutating method; subclasses can override it to react
        /// to changes.
        /// </summary>
        protected internal virtual void Change()
		{
			if (FOnChange != null)
				FOnChange.Invoke(this);
		}

		/// <summary>
		/// Constructors set fields directly without Change, since no handler can be attached yet.
		/// </summary>
		public TRSVector() 
		{
		}
		
		public TRSVector([In] float X, [In] float Y, [In] float Z) 
		{
			FX = X;
			FY = Y;
			FZ = Z;
		}
		
		/// <summary>
		/// Copies only the components; the handler and Tag are not carried over.
		/// </summary>
		public TRSVector([In] TRSVector Vector)
		{
			FX = Vector.X;
			FY = Vector.Y;
			FZ = Vector.Z;
		}
		
		public TRSVector([In] ILocation Vector) 
		{
			FX = Vector.X;
			FY = Vector.Y;
			FZ = Vector.Z;
		}

		/// <summary>
		/// Copies components from another TRSVector and notifies. Any other source falls back to
		/// the base class Assign.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TRSVector)
			{
				FX = ((TRSVector) Source).X;
				FY = ((TRSVector) Source).Y;
				FZ = ((TRSVector) Source).Z;
				Change();
			}
			else
				base.Assign(Source);
		}

		/// <summary>
		/// Accepts any object that SysUtils.Supports reports as ILocation and copies its components
		/// through SetXYZ. Anything else leaves the vector unchanged, with no error.
		/// </summary>
		public void Assign([In, IInterface] object AValue)
		{
			object o = AValue;
			object tmp;
			bool b = SysUtils.Supports(o, typeof (ILocation).TypeHandle, out tmp);
			ILocation a = tmp as ILocation;
			if (b)
				SetXYZ(a.X, a.Y, a.Z);
		}

		[return: IInterface]
		public object Clone() => new TRSVector(this);

		/// <summary>
		/// Returns false for objects that do not support ILocation; otherwise it defers to the
		/// tolerance comparison of Equals(ILocation).
		/// </summary>
		public bool Equals([In, IInterface] object AValue)
		{
			bool b;
			object o = AValue;
			object s;
			if (SysUtils.Supports(o, typeof (ILocation).TypeHandle, out s))
				b = Equals(s as ILocation);
			else
				b = false;
			return b;
		}

        /// <summary>
        /// Adds component-wise in place and returns this same instance, not a new vector.
        /// </summary>
        public TRSVector Add([In] TRSVector Vector)
		{
			TRSVector r = this;
			FX = Finite(FX + Vector.X);
			FY = Finite(FY + Vector.Y);
			FZ = Finite(FZ + Vector.Z);
			Change();
			return r;
		}

		public IVector Add([In] ILocation Vector)
		{
			IVector v = this;
			FX = Finite(FX + Vector.X);
			FY = Finite(FY + Vector.Y);
			FZ = Finite(FZ + Vector.Z);
			Change();
			return v;
		}

		/// <summary>
		/// Adds the same scalar to each of the three components.
		/// </summary>
		public void Add([In] float Value)
		{
			FX = Finite(FX + Value);
			FY = Finite(FY + Value);
			FZ = Finite(FZ + Value);
			Change();
		}

		/// <summary>
		/// Dispatches to the in-place operation named by Operation and returns this. voNormalize
		/// ignores Vector, and an unlisted operation leaves the vector unchanged.
		/// </summary>
		public TRSVector Apply(TVectorOperation Operation, [In] TRSVector Vector)
		{
			switch (Operation)
			{
				case TVectorOperation.voAdd:
					Add(Vector);
					break;
				case TVectorOperation.voCrossProduct:
					CrossProduct(Vector);
					break;
				case TVectorOperation.voDivide:
					Divide(Vector);
					break;
				case TVectorOperation.voMultiply:
					Multiply(Vector);
					break;
				case TVectorOperation.voSubtract:
					Subtract(Vector);
					break;
				case TVectorOperation.voNormalize:
					Normalize();
					break;
			}
			return this;
		}

		public IVector Apply(TVectorOperation Operation, [In] ILocation Vector)
		{
			switch (Operation)
			{
				case TVectorOperation.voAdd:
					Add(Vector);
					break;
				case TVectorOperation.voCrossProduct:
					CrossProduct(Vector);
					break;
				case TVectorOperation.voDivide:
					Divide(Vector);
					break;
				case TVectorOperation.voMultiply:
					Multiply(Vector);
					break;
				case TVectorOperation.voSubtract:
					Subtract(Vector);
					break;
				case TVectorOperation.voNormalize:
					Normalize();
					break;
			}
			return this;
		}

		public virtual void Clear()
		{
			FX = 0f;
			FY = 0f;
			FZ = 0f;
			Change();
		}

		/// <summary>
		/// Replaces this vector with this × Vector; for example, (1,0,0) × (0,1,0) gives (0,0,1).
		/// All three results go into locals before SetXYZ because each formula still needs the old
		/// components.
		/// </summary>
		public TRSVector CrossProduct([In] TRSVector Vector)
		{
			float x, y, z;
			TRSVector r = this;
			x = Finite(Y * Vector.Z - Z * Vector.Y);
			y = Finite(Z * Vector.X - X * Vector.Z);
			z = Finite(X * Vector.Y - Y * Vector.X);
			SetXYZ(x, y, z);
			return r;
		}

		public IVector CrossProduct([In] ILocation Vector)
		{
			float x, y, z;
			IVector r = this;
			x = Finite(Y * Vector.Z - Z * Vector.Y);
			y = Finite(Z * Vector.X - X * Vector.Z);
			z = Finite(X * Vector.Y - Y * Vector.X);
			SetXYZ(x, y, z);
			return r;
		}

		/// <summary>
		/// The parameters hide the X, Y, Z properties, so the current components are read from FX,
		/// FY, FZ instead.
		/// </summary>
		public void CrossProduct([In] float X, [In] float Y, [In] float Z)
		{
			float r = Finite(FY * Z - FZ * Y);
			float f1 = Finite(FZ * X - FX * Z);
			float f2 = Finite(FX * Y - FY * X);
			SetXYZ(r, f1, f2);
		}

		/// <summary>
		/// Divides component-wise and skips any component whose divisor is zero, so that component
		/// keeps its value. Example: (6,8,5) / (2,0,5) gives (3,8,1). Change fires even when every
		/// divisor is zero.
		/// </summary>
		public TRSVector Divide([In] TRSVector Vector)
		{
			TRSVector r = this;
			if (Vector.X != 0f)
				FX = Finite(X / Vector.X);
			if (Vector.Y != 0f)
				FY = Finite(Y / Vector.Y);
			if (Vector.Z != 0f)
				FZ = Finite(Z / Vector.Z);
			Change();
			return r;
		}

		public IVector Divide([In] ILocation Vector)
		{
			IVector v = this;
			if (Vector.X != 0f)
				FX = Finite(X / Vector.X);
			if (Vector.Y != 0f)
				FY = Finite(Y / Vector.Y);
			if (Vector.Z != 0f)
				FZ = Finite(Z / Vector.Z);
			Change();
			return v;
		}

		/// <summary>
		/// A zero divisor makes this a no-op without a Change call.
		/// </summary>
		public void Divide([In] float Value)
		{
			if (Value != 0f)
			{
				FX = Finite(X / Value);
				FY = Finite(Y / Value);
				FZ = Finite(Z / Value);
				Change();
			}
		}

		/// <summary>
		/// The summed dot product is checked for overflow after it is computed.
		/// </summary>
		public float DotProduct([In] TRSVector Vector)
		{
			return Finite(X * Vector.X + Y * Vector.Y + Z * Vector.Z);
		}

		public float DotProduct([In] ILocation Vector)
		{
			return Finite(X * Vector.X + Y * Vector.Y + Z * Vector.Z);
		}

		public float DotProduct([In] float X, [In] float Y, [In] float Z)
		{
			return Finite(FX * X + FY * Y + FZ * Z);
		}

		/// <summary>
		/// The squared sum is checked before Sqrt, so huge coordinate gaps raise OverflowException
		/// rather than returning infinity.
		/// </summary>
		public float DistanceTo([In] TRSVector Vector)
		{
			return Finite((float) Borland.Delphi.Units.System.Sqrt(Finite((X - Vector.X) * (X - Vector.X) + (Y - Vector.Y) * (Y - Vector.Y) + (Z - Vector.Z) * (Z - Vector.Z))));
		}

		public float DistanceTo([In] ILocation Vector)
		{
			return Finite((float) Borland.Delphi.Units.System.Sqrt(Finite((X - Vector.X) * (X - Vector.X) + (Y - Vector.Y) * (Y - Vector.Y) + (Z - Vector.Z) * (Z - Vector.Z))));
		}

		public float DistanceTo([In] float X, [In] float Y, [In] float Z)
		{
			return Finite((float) Borland.Delphi.Units.System.Sqrt(Finite((FX - X) * (FX - X) + (FY - Y) * (FY - Y) + (FZ - Z) * (FZ - Z))));
		}

		/// <summary>
		/// Squared distance without Sqrt. The sum is computed and checked in float, then widened to
		/// double, so it has float precision.
		/// </summary>
		public double DistanceSqrTo([In] TRSVector Vector)
		{
			return Finite((X - Vector.X) * (X - Vector.X) + (Y - Vector.Y) * (Y - Vector.Y) + (Z - Vector.Z) * (Z - Vector.Z));
		}

		public double DistanceSqrTo([In] ILocation Vector)
		{
			return Finite((X - Vector.X) * (X - Vector.X) + (Y - Vector.Y) * (Y - Vector.Y) + (Z - Vector.Z) * (Z - Vector.Z));
		}

		public double DistanceSqrTo([In] float X, [In] float Y, [In] float Z)
		{
			return Finite((FX - X) * (FX - X) + (FY - Y) * (FY - Y) + (FZ - Z) * (FZ - Z));
		}

		/// <summary>
		/// Compares each component within an absolute tolerance of 0.0001 either way, so (1,2,3)
		/// equals (1.00005,2,3). The tolerance is the same for large and small values.
		/// </summary>
		public bool Equals([In] TRSVector Vector)
		{
			return FX >= Finite(Vector.X - 0.0001) && FX <= Finite(Vector.X + 0.0001)
				&& FY >= Finite(Vector.Y - 0.0001) && FY <= Finite(Vector.Y + 0.0001)
				&& FZ >= Finite(Vector.Z - 0.0001) && FZ <= Finite(Vector.Z + 0.0001);
		}

		public bool Equals([In] ILocation Vector)
		{
			return FX >= Finite(Vector.X - 0.0001) && FX <= Finite(Vector.X + 0.0001)
				&& FY >= Finite(Vector.Y - 0.0001) && FY <= Finite(Vector.Y + 0.0001)
				&& FZ >= Finite(Vector.Z - 0.0001) && FZ <= Finite(Vector.Z + 0.0001);
		}

		public bool Equals([In] float X, [In] float Y, [In] float Z)
		{
			return FX >= Finite(X - 0.0001) && FX <= Finite(X + 0.0001)
				&& FY >= Finite(Y - 0.0001) && FY <= Finite(Y + 0.0001)
				&& FZ >= Finite(Z - 0.0001) && FZ <= Finite(Z + 0.0001);
		}

		/// <summary>
		/// Compares direction only: normalized copies of both vectors go through Equals, so (2,0,0)
		/// and (5,0,0) match. A zero vector stays zero when normalized, so it matches only another
		/// zero vector. Working on copies leaves this vector and its handler untouched.
		/// </summary>
		public bool EqualsStar([In] TRSVector Vector)
		{
			TRSVector v1 = new TRSVector(Vector);
			TRSVector v2 = new TRSVector(this);
			try
			{
				v1.Normalize();
				v2.Normalize();
				return v1.Equals(v2);
			}
			finally
			{
				// Releases the temporary copies even when Normalize throws.
				v1.Free();
				v2.Free();
			}
		}

		public bool EqualsStar([In] ILocation Vector)
		{
			IVector v1 = new TRSVector(Vector);
			IVector v2 = new TRSVector(this);
			v1.Normalize();
			v2.Normalize();
			return v1.Equals((ILocation) v2);
		}

		public bool EqualsStar([In] float X, [In] float Y, [In] float Z)
		{
			TRSVector v1 = new TRSVector(X, Y, Z);
			TRSVector v2 = new TRSVector(this);
			try
			{
				v1.Normalize();
				v2.Normalize();
				return v1.Equals(v2);
			}
			finally
			{
				v1.Free();
				v2.Free();
			}
		}

		/// <summary>
		/// The squared sum is checked before Sqrt, so components near 1e20 overflow the float
		/// square and raise OverflowException.
		/// </summary>
		public float Length()
		{
			float r;
			var v1 = Borland.Delphi.Units.System.Sqrt(Finite(X * X + Y * Y + Z * Z));
			r = Finite((float) v1);
			return r;
		}

		/// <summary>
		/// Component-wise product in place, not a dot or cross product.
		/// </summary>
		public TRSVector Multiply([In] TRSVector Vector)
		{
			TRSVector r = this;
			FX = Finite(X * Vector.X);
			FY = Finite(Y * Vector.Y);
			FZ = Finite(Z * Vector.Z);
			Change();
			return r;
		}

		public IVector Multiply([In] ILocation Vector)
		{
			IVector v = this;
			FX = Finite(X * Vector.X);
			FY = Finite(Y * Vector.Y);
			FZ = Finite(Z * Vector.Z);
			Change();
			return v;
		}

		public void Multiply([In] float Value)
		{
			FX = Finite(X * Value);
			FY = Finite(Y * Value);
			FZ = Finite(Z * Value);
			Change();
		}

		/// <summary>
		/// Scales to unit length by multiplying by 1/length; for example, (3,4,0) becomes
		/// (0.6,0.8,0). A zero vector uses factor 0 and stays zero instead of dividing by zero.
		/// </summary>
		public void Normalize()
		{
			double v2;
			double v = Length();
			if (v > 0.0f)
				v2 = Finite(1.0 / v);
			else
				v2 = 0.0;
			FX = Finite((float) (X * v2));
			FY = Finite((float) (Y * v2));
			FZ = Finite((float) (Z * v2));
			Change();
		}

		/// <summary>
		/// Sets all three components and calls Change once, so a handler sees one update rather
		/// than three.
		/// </summary>
		public void SetXYZ(float X, float Y, float Z)
		{
			FX = X;
			FY = Y;
			FZ = Z;
			Change();
		}

		/// <summary>
		/// Subtracts component-wise in place and returns this instance.
		/// </summary>
		public TRSVector Subtract([In] TRSVector Vector)
		{
			TRSVector r = this;
			FX = Finite(FX - Vector.X);
			FY = Finite(FY - Vector.Y);
			FZ = Finite(FZ - Vector.Z);
			Change();
			return r;
		}

		public IVector Subtract([In] ILocation Vector)
		{
			IVector v = this;
			FX = Finite(FX - Vector.X);
			FY = Finite(FY - Vector.Y);
			FZ = Finite(FZ - Vector.Z);
			Change();
			return v;
		}

		public void Subtract([In] float Value)
		{
			FX = Finite(FX - Value);
			FY = Finite(FY - Value);
			FZ = Finite(FZ - Value);
			Change();
		}

		/// <summary>
		/// Formats the components as comma-separated fixed-point text through SysUtils.Format.
		/// </summary>
		public string ToCommaString() => SysUtils.Format("%f, %f, %f", new object[] {X, Y, Z});

        /// <summary>
        /// Indexer exposed under the name Angle. Reading returns GetAngle in degrees, and writing
        /// rotates the plane through SetAngle.
        /// </summary>
        [IndexerName("Angle"), Browsable(false)]
		public float this[T2DAxis Axis]
		{
			get => GetAngle(Axis);
			[param: In] set => SetAngle(Axis, value);
		}

		/// <summary>
		/// Explicit radian accessor that SetAngleInRad calls for its early-exit check.
		/// </summary>
		[SpecialName]
		public float get_AngleInRad(T2DAxis Axis) => GetAngleInRad(Axis);

		[SpecialName]
		public void set_AngleInRad(T2DAxis Axis, [In] float Value) => SetAngleInRad(Axis, Value);

		/// <summary>
		/// Wraps the single FOnChange field. Adding replaces the current handler, and removing
		/// clears it only when the given handler is the one stored.
		/// </summary>
		[Browsable(false)]
		public event TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add => set_OnChange(value);
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnChange() == value)
					set_OnChange(null);
			}
		}

		/// <summary>
		/// Synchronized accessors lock on the instance, the same lock used by the event add and
		/// remove.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange() => FOnChange;

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value) => FOnChange = Value;

		/// <summary>
		/// Reads through Length and writes through SetMagnitude, which rescales all components.
		/// </summary>
		[Browsable(true)]
		public float Magnitude
		{
			get => GetMagnitude();
			[param: In] set => SetMagnitude(value);
		}

		/// <summary>
		/// Setters go through the virtual SetX, SetY and SetZ, so overrides and the change
		/// notification apply.
		/// </summary>
		[Browsable(true)]
		public float X
		{
			get => FX;
			set => SetX(value);
		}

		[Browsable(true)]
		public float Y
		{
			get => FY;
			set => SetY(value);
		}

		[Browsable(true)]
		public float Z
		{
			get => FZ;
			set => SetZ(value);
		}

		/// <summary>
		/// Reads and writes FTag directly; setting it does not notify.
		/// </summary>
		[Variant, Browsable(true)]
		public object Tag
		{
			[return: Variant]
			get => FTag;
			[param: Variant] set => FTag = value;
		}

        void ICloneable.AssignTo(MarshalByRefObject Dest) { AssignTo(Dest); }
        /// <summary>
        /// Only defers to the base class; the explicit ICloneable member routes here.
        /// </summary>
        protected internal override void AssignTo(MarshalByRefObject Dest)
		{
			base.AssignTo(Dest);
		}
	}
}
