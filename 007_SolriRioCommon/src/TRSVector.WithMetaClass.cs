/*
 * A mutable three-component float vector keeps its coordinates in the fields FX, FY and FZ and
 * exposes them through the ILocation, IVector and ICloneable interfaces as well as public members.
 * Arithmetic methods change the receiver in place and, where they return a value, return the
 * receiver itself for chaining. Outside the constructors, methods that write coordinates finish by
 * calling Change, which passes the vector to the single OnChange handler. Most operations come in
 * three overloads, for a TRSVector, an ILocation and three floats, and each overload uses the same
 * formula. Plane angles are read and written per T2DAxis pair, in degrees through the Angle
 * indexer and in radians through AngleInRad.
 */
using Borland.Delphi;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Math = Borland.Vcl.Units.Math;

namespace SolriRio.Common {

	 /// <summary>
	 /// Instances are reference objects shared by whoever holds them, so in-place arithmetic on one
	 /// reference is seen through all of them; callers who need the old value must Clone first.
	 /// </summary>
	 [Borland.Delphi.TUnitNameAttribute("SolriRio.Common.RSVector")]
	 public class TRSVector : TRSVectorPersistent, ILocation, IVector, ICloneable {
		  // internal method
		  internal float GetMagnitude() {
				float Result = default(float);
				// Magnitude is the Euclidean length, so a vector (3, 4, 0) reports 5.
				Result = Length();
				return Result;
		  }
		  /// <summary>
		  /// The explicit IVector, ILocation and ICloneable members here and below only forward to
		  /// the internal or protected methods, so behaviour lives in those methods.
		  /// </summary>
		  float IVector.GetMagnitude() {
				float Result;
				Result = GetMagnitude();
				return Result;
		  }
		  // internal method
		  internal void SetMagnitude([In]float Velocity) {
				// Scales all three components by the ratio of new to old magnitude: for (3, 4, 0)
				// and Velocity 10 the ratio is 10 / 5 = 2, giving (6, 8, 0). The direction is
				// kept, and a negative Velocity reverses it.
				double ldd = 0.0d;
				ldd = Magnitude;
				// A zero vector has no direction to scale along, so the factor falls back to
				// Velocity itself; multiplying three zeros by it leaves the vector at zero.
				if (ldd != 0.0d)
					 ldd = Velocity / ldd;
				else
					 ldd = Velocity;
				FX = (float)((double)X * ldd);
				FY = (float)(Y * ldd);
				FZ = (float)(Z * ldd);
				Change();
		  }
		  void IVector.SetMagnitude(float Velocity) {
				SetMagnitude(Velocity);
		  }
		  // internal method
		  internal float GetAngle(T2DAxis Axis) {
				float Result = default(float);
				// The axis pair names which component is horizontal (first) and which is vertical
				// (second). XYAxis measures the angle of (X, Y), while YXAxis swaps them, so (1,
				// 0, 0) gives 0 degrees on XYAxis and 90 on YXAxis.
				switch (Axis) {
					 case T2DAxis.XYAxis: Result = GetAngleDeg(X, Y); break;
					 case T2DAxis.XZAxis: Result = GetAngleDeg(X, Z); break;
					 case T2DAxis.YXAxis: Result = GetAngleDeg(Y, X); break;
					 case T2DAxis.YZAxis: Result = GetAngleDeg(Y, Z); break;
					 case T2DAxis.ZXAxis: Result = GetAngleDeg(Z, X); break;
					 case T2DAxis.ZYAxis: Result = GetAngleDeg(Z, Y); break;
					 default:
						  // Any axis value outside the six named pairs reads as 0.
						  Result = 0.0F;
						  break;
				}
				return Result;
		  }
		  float IVector.GetAngle(T2DAxis Axis) {
				float Result;
				Result = GetAngle(Axis);
				return Result;
		  }
		  // internal method
		  internal float GetAngleInRad(T2DAxis Axis) {
				float Result = default(float);
				switch (Axis) {
					 // Uses the same plane convention as GetAngle but calls ArcTan2 directly, so
					 // the result is in radians, between -π and π, and there is no special case
					 // for a zero first component.
					 case T2DAxis.XYAxis: Result = (float)Math.ArcTan2(Y, X); break;
					 case T2DAxis.XZAxis: Result = (float)Math.ArcTan2(Z, X); break;
					 case T2DAxis.YXAxis: Result = (float)Math.ArcTan2(X, Y); break;
					 case T2DAxis.YZAxis: Result = (float)Math.ArcTan2(Z, Y); break;
					 case T2DAxis.ZXAxis: Result = (float)Math.ArcTan2(X, Z); break;
					 case T2DAxis.ZYAxis: Result = (float)Math.ArcTan2(Y, Z); break;
					 default:
						  Result = 0.0F;
						  break;
				}
				return Result;
		  }
		  float IVector.GetAngleInRad(T2DAxis Axis) {
				float Result;
				Result = GetAngleInRad(Axis);
				return Result;
		  }
		  // internal method
		  internal void SetAngle(T2DAxis Axis, [In]float Value) {
				double R;
				// Setting the angle that is already reported is skipped, so no OnChange fires for
				// a no-op. The comparison is exact float equality against the degree getter.
				if (Value != this[Axis]) {
					 switch (Axis) {
						  case T2DAxis.XYAxis:
								// The length within the chosen plane is kept and only its
								// direction is rewritten; the third component is untouched.
								// Example: (3, 4, 7) with XYAxis and 0 degrees gives R = 5 and the
								// result (5, 0, 7).
								R = Math.Hypot(FX, FY);
								FX = (float)(R * System.Math.Cos(Math.DegToRad(Value)));
								FY = (float)(R * System.Math.Sin(Math.DegToRad(Value)));
								break;
						  case T2DAxis.XZAxis:
								R = Math.Hypot(FX, FZ);
								FX = (float)(R * System.Math.Cos(Math.DegToRad(Value)));
								FZ = (float)(R * System.Math.Sin(Math.DegToRad(Value)));
								break;
						  // For the swapped pairs the first-named component receives the cosine,
						  // which matches GetAngle measuring from that component.
						  case T2DAxis.YXAxis:
								R = Math.Hypot(FY, FX);
								FY = (float)(R * System.Math.Cos(Math.DegToRad(Value)));
								FX = (float)(R * System.Math.Sin(Math.DegToRad(Value)));
								break;
						  case T2DAxis.YZAxis:
								R = Math.Hypot(FY, FZ);
								FY = (float)(R * System.Math.Cos(Math.DegToRad(Value)));
								FZ = (float)(R * System.Math.Sin(Math.DegToRad(Value)));
								break;
						  case T2DAxis.ZXAxis:
								R = Math.Hypot(FZ, FX);
								FZ = (float)(R * System.Math.Cos(Math.DegToRad(Value)));
								FX = (float)(R * System.Math.Sin(Math.DegToRad(Value)));
								break;
						  case T2DAxis.ZYAxis:
								R = Math.Hypot(FZ, FY);
								FZ = (float)(R * System.Math.Cos(Math.DegToRad(Value)));
								FY = (float)(R * System.Math.Sin(Math.DegToRad(Value)));
								break;
					 }
					 // Reached only when the value differed. An axis outside the six pairs moves
					 // nothing here but still raises Change.
					 Change();
				}
		  }
		  void IVector.SetAngle(T2DAxis Axis, float Value) {
				SetAngle(Axis, Value);
		  }
		  // internal method
		  internal void SetAngleInRad(T2DAxis Axis, [In]float Value) {
				double R;
				// Mirrors SetAngle but takes radians, so Cos and Sin receive Value directly; the
				// no-op check uses the radian getter.
				if (Value != get_AngleInRad(Axis)) {
					 switch (Axis) {
						  case T2DAxis.XYAxis:
								R = Math.Hypot(FX, FY);
								FX = (float)(R * System.Math.Cos(Value));
								FY = (float)(R * System.Math.Sin(Value));
								break;
						  case T2DAxis.XZAxis:
								R = Math.Hypot(FX, FZ);
								FX = (float)(R * System.Math.Cos(Value));
								FZ = (float)(R * System.Math.Sin(Value));
								break;
						  case T2DAxis.YXAxis:
								R = Math.Hypot(FY, FX);
								FY = (float)(R * System.Math.Cos(Value));
								FX = (float)(R * System.Math.Sin(Value));
								break;
						  case T2DAxis.YZAxis:
								R = Math.Hypot(FY, FZ);
								FY = (float)(R * System.Math.Cos(Value));
								FZ = (float)(R * System.Math.Sin(Value));
								break;
						  case T2DAxis.ZXAxis:
								R = Math.Hypot(FZ, FX);
								FZ = (float)(R * System.Math.Cos(Value));
								FX = (float)(R * System.Math.Sin(Value));
								break;
						  case T2DAxis.ZYAxis:
								R = Math.Hypot(FZ, FY);
								FZ = (float)(R * System.Math.Cos(Value));
								FY = (float)(R * System.Math.Sin(Value));
								break;
					 }
					 Change();
				}
		  }
		  void IVector.SetAngleInRad(T2DAxis Axis, float Value) {
				SetAngleInRad(Axis, Value);
		  }
		  // protected or internal method
		  protected internal float GetAngleDeg(float A, float B) {
				float Result = default(float);
				// A is the horizontal and B the vertical component. A zero horizontal component is
				// settled without ArcTan2: positive B gives 90, negative B gives -90 and the
				// origin gives 0. Otherwise ArcTan2(B, A) is converted to degrees, so A = -1, B =
				// 0 gives 180.
				if (A == 0.0f) {
					 if (B < 0.0f)
						  Result = -90.0F;
					 else if (B > 0.0f)
						  Result = 90.0F;
					 else
						  Result = 0.0F;
				} else
					 Result = (float)Math.RadToDeg(Math.ArcTan2(B, A));
				return Result;
		  }
		  // protected or internal method
		  protected internal float GetX() {
				// The coordinate getters return the stored field and have no side effects.
				float Result;
				Result = FX;
				return Result;
		  }
		  float ILocation.GetX() {
				float Result;
				Result = GetX();
				return Result;
		  }
		  // protected or internal method
		  protected internal float GetY() {
				float Result;
				Result = FY;
				return Result;
		  }
		  float ILocation.GetY() {
				float Result;
				Result = GetY();
				return Result;
		  }
		  // protected or internal method
		  protected internal float GetZ() {
				float Result;
				Result = FZ;
				return Result;
		  }
		  float ILocation.GetZ() {
				float Result;
				Result = GetZ();
				return Result;
		  }
		  // protected or internal method
		  [return: Borland.Vcl.Variant]
		  protected internal object GetTag() {
				// Tag is an untyped value carried with the vector. It plays no part in arithmetic,
				// equality or Clone.
				object Result;
				Result = FTag;
				return Result;
		  }
		  object ICloneable.GetTag() {
				object Result;
				Result = GetTag();
				return Result;
		  }
		  // protected or internal method
		  protected internal void SetTag([In][Borland.Vcl.Variant]object Value) {
				// Writing Tag does not raise OnChange, unlike writing a coordinate.
				FTag = Value;
		  }
		  void ICloneable.SetTag(object Value) {
				SetTag(Value);
		  }
		  // protected or internal method
		  protected internal virtual void SetX(float Value) {
				// Each call raises OnChange, even when Value equals the current X. Methods in this
				// class that write several components assign the fields directly and do not route
				// through SetX.
				FX = Value;
				Change();
		  }
		  void ILocation.SetX(float Value) {
				SetX(Value);
		  }
		  // protected or internal method
		  protected internal virtual void SetY(float Value) {
				FY = Value;
				Change();
		  }
		  void ILocation.SetY(float Value) {
				SetY(Value);
		  }
		  // protected or internal method
		  protected internal virtual void SetZ(float Value) {
				FZ = Value;
				Change();
		  }
		  void ILocation.SetZ(float Value) {
				SetZ(Value);
		  }
		  // protected or internal method
		  protected internal virtual void Change() {
				// This is the single notification point: it passes this vector as sender to the
				// OnChange handler, if one is set. Batch writers such as SetXYZ assign all three
				// fields first and then call Change once, so a handler never sees a half-updated
				// vector.
				if ((object)FOnChange != null)
					 FOnChange(this);
		  }
		  // constructor
		  public TRSVector()
		       :
		       base() {
		  }
		  // constructor
		  public TRSVector([In]float X, [In]float Y, [In]float Z)
		       :
		       base() {
				// Constructors write the fields directly, so no OnChange is raised.
				FX = X;
				FY = Y;
				FZ = Z;
		  }
		  // constructor
		  public TRSVector([In]TRSVector Vector)
		       :
		       base() {
				// Only the three coordinates are copied; the source's Tag and OnChange handler are
				// not carried over.
				FX = Vector.X;
				FY = Vector.Y;
				FZ = Vector.Z;
		  }
		  // constructor
		  public TRSVector([In]ILocation Vector)
		       :
		       base() {
				FX = Vector.X;
				FY = Vector.Y;
				FZ = Vector.Z;
		  }
		  /// <summary>
		  /// If the source is another TRSVector, its coordinates are copied and OnChange is raised
		  /// once; any other source type is passed to the inherited Assign.
		  /// </summary>
		  public override void Assign(System.MarshalByRefObject Source) {
				if (Source is TRSVector) {
					 FX = ((TRSVector)Source).X;
					 FY = ((TRSVector)Source).Y;
					 FZ = ((TRSVector)Source).Z;
					 Change();
				} else
					 base.Assign(Source);
		  }
		  public void Assign([In][Borland.Delphi.IInterface] object AValue) {
				object tmpvar_ = AValue;
				// Anything that is not an ILocation is ignored silently, which leaves the vector
				// and its listeners untouched.
				if (tmpvar_ is ILocation) {
					 SetXYZ(((ILocation)tmpvar_).X, ((ILocation)tmpvar_).Y, ((ILocation)tmpvar_).Z);
				}
		  }
		  [return: Borland.Delphi.IInterface]
		  public object Clone() {
				object Result;
				// Returns an independent copy built by the coordinate-copying constructor, so
				// later in-place arithmetic on either vector does not affect the other.
				Result = new TRSVector(this);
				return Result;
		  }
		  public bool Equals([In][Borland.Delphi.IInterface] object AValue) {
				bool Result = false;
				object tmpvar_ = AValue;
				// An argument that is not an ILocation compares unequal; an ILocation uses the
				// tolerant per-component comparison below.
				if (tmpvar_ is ILocation)
					 Result = Equals((ILocation)tmpvar_);
				return Result;
		  }
		  public TRSVector Add([In]TRSVector Vector) {
				TRSVector Result = default(TRSVector);
				// Result is this vector, so Add changes the receiver and returns it for chaining:
				// a.Add(b).Add(c) accumulates into a.
				Result = this;
				FX = (float)(FX + Vector.X);
				FY = (float)(FY + Vector.Y);
				FZ = (float)(FZ + Vector.Z);
				Change();
				return Result;
		  }
		  public IVector Add([In]ILocation Vector) {
				IVector Result = default(IVector);
				Result = this;
				FX = (float)(FX + Vector.X);
				FY = (float)(FY + Vector.Y);
				FZ = (float)(FZ + Vector.Z);
				Change();
				return Result;
		  }
		  /// <summary>
		  /// Adds the same scalar to every component, so (1, 2, 3) plus 1 gives (2, 3, 4).
		  /// </summary>
		  public void Add([In]float Value) {
				FX = (float)(FX + Value);
				FY = (float)(FY + Value);
				FZ = (float)(FZ + Value);
				Change();
		  }
		  public TRSVector Apply(TVectorOperation Operation, [In]TRSVector Vector) {
				// Dispatches to the matching in-place method. voNormalize ignores Vector, and an
				// operation outside the listed cases leaves the vector unchanged and raises no
				// event.
				switch (Operation) {
					 case TVectorOperation.voAdd: Add(Vector); break;
					 case TVectorOperation.voCrossProduct: CrossProduct(Vector); break;
					 case TVectorOperation.voDivide: Divide(Vector); break;
					 case TVectorOperation.voMultiply: Multiply(Vector); break;
					 case TVectorOperation.voSubtract: Subtract(Vector); break;
					 case TVectorOperation.voNormalize: Normalize(); break;
				}
				TRSVector Result = default(TRSVector);
				Result = this;
				return Result;
		  }
		  public IVector Apply(TVectorOperation Operation, [In]ILocation Vector) {
				switch (Operation) {
					 case TVectorOperation.voAdd: Add(Vector); break;
					 case TVectorOperation.voCrossProduct: CrossProduct(Vector); break;
					 case TVectorOperation.voDivide: Divide(Vector); break;
					 case TVectorOperation.voMultiply: Multiply(Vector); break;
					 case TVectorOperation.voSubtract: Subtract(Vector); break;
					 case TVectorOperation.voNormalize: Normalize(); break;
				}
				IVector Result = default(IVector);
				Result = this;
				return Result;
		  }
		  // procedure
		  public virtual void Clear() {
				// Resets the vector to the origin and raises OnChange once.
				FX = 0.0f;
				FY = 0.0f;
				FZ = 0.0f;
				Change();
		  }
		  public TRSVector CrossProduct([In]TRSVector Vector) {
				TRSVector Result = default(TRSVector);
				float xa = 0f;
				float ya = 0f;
				float za = 0f;
				Result = this;
				// All three results are computed into locals before SetXYZ because each formula
				// reads the original components; writing FX early would corrupt ya and za. The
				// receiver is the left operand: (1, 0, 0) × (0, 1, 0) gives (0, 0, 1).
				xa = (float)(Y * Vector.Z - Z * Vector.Y);
				ya = (float)(Z * Vector.X - X * Vector.Z);
				za = (float)(X * Vector.Y - Y * Vector.X);
				SetXYZ(xa, ya, za);
				return Result;
		  }
		  public IVector CrossProduct([In]ILocation Vector) {
				IVector Result = default(IVector);
				float xa = 0f;
				float ya = 0f;
				float za = 0f;
				Result = this;
				xa = (float)(Y * Vector.Z - Z * Vector.Y);
				ya = (float)(Z * Vector.X - X * Vector.Z);
				za = (float)(X * Vector.Y - Y * Vector.X);
				SetXYZ(xa, ya, za);
				return Result;
		  }
		  public void CrossProduct([In]float X, [In]float Y, [In]float Z) {
				float xa = 0f;
				float ya = 0f;
				float za = 0f;
				// Here the parameters hide the X, Y and Z properties, so the receiver's components
				// are read from FX, FY and FZ. The formula is still receiver × (X, Y, Z).
				xa = (float)((double)FY * Z - (double)FZ * Y);
				ya = (float)(FZ * X - FX * Z);
				za = (float)((double)FX * Y - (double)FY * X);
				SetXYZ(xa, ya, za);
		  }
		  public TRSVector Divide([In]TRSVector Vector) {
				TRSVector Result = default(TRSVector);
				Result = this;
				// Divides component by component, but a zero divisor component leaves that
				// component unchanged instead of producing infinity: (6, 8, 9) divided by (2, 0,
				// 3) gives (3, 8, 3). OnChange fires even when every divisor is zero.
				if (Vector.X != 0.0f)
					 FX = (float)((double)X / Vector.X);
				if (Vector.Y != 0.0f)
					 FY = (float)(Y / Vector.Y);
				if (Vector.Z != 0.0f)
					 FZ = (float)(Z / Vector.Z);
				Change();
				return Result;
		  }
		  public IVector Divide([In]ILocation Vector) {
				IVector Result = default(IVector);
				Result = this;
				if (Vector.X != 0.0f)
					 FX = (float)((double)X / Vector.X);
				if (Vector.Y != 0.0f)
					 FY = (float)(Y / Vector.Y);
				if (Vector.Z != 0.0f)
					 FZ = (float)(Z / Vector.Z);
				Change();
				return Result;
		  }
		  public void Divide([In]float Value) {
				// A zero scalar makes the whole call a no-op, with no OnChange.
				if (Value != 0.0f) {
					 FX = (float)((double)X / Value);
					 FY = (float)(Y / Value);
					 FZ = (float)(Z / Value);
					 Change();
				}
		  }
		  public float DotProduct([In]TRSVector Vector) {
				float Result = default(float);
				// Sums the component products, partly in double, before narrowing the result to
				// float. The receiver is not changed.
				Result = (float)((double)X * Vector.X + (double)Y * Vector.Y + Z * Vector.Z);
				return Result;
		  }
		  public float DotProduct([In]ILocation Vector) {
				float Result = default(float);
				Result = (float)((double)X * Vector.X + (double)Y * Vector.Y + Z * Vector.Z);
				return Result;
		  }
		  /// <summary>
		  /// The parameters hide the properties, so the receiver is read through FX, FY and FZ.
		  /// </summary>
		  public float DotProduct([In]float X, [In]float Y, [In]float Z) {
				float Result = default(float);
				Result = (float)((double)FX * X + (double)FY * Y + (double)FZ * Z);
				return Result;
		  }
		  public float DistanceTo([In]TRSVector Vector) {
				float Result = default(float);
				float lf = 0f;
				// Euclidean distance: the squared differences are summed in float and then
				// square-rooted, so (0, 0, 0) to (3, 4, 0) gives 5.
				lf = X - Vector.X;
				lf = lf * lf;
				lf += (Y - Vector.Y) * (Y - Vector.Y);
				lf += (Z - Vector.Z) * (Z - Vector.Z);
				Result = (float)System.Math.Sqrt(lf);
				return Result;
		  }
		  public float DistanceTo([In]ILocation Vector) {
				float Result = default(float);
				float lf = 0f;
				lf = X - Vector.X;
				lf = lf * lf;
				lf += (Y - Vector.Y) * (Y - Vector.Y);
				lf += (Z - Vector.Z) * (Z - Vector.Z);
				Result = (float)System.Math.Sqrt(lf);
				return Result;
		  }
		  public float DistanceTo([In]float X, [In]float Y, [In]float Z) {
				float Result = default(float);
				float lf = 0f;
				lf = (float)((double)FX - X);
				lf = lf * lf;
				lf += (FY - Y) * (FY - Y);
				lf += (FZ - Z) * (FZ - Z);
				Result = (float)System.Math.Sqrt(lf);
				return Result;
		  }
		  /// <summary>
		  /// Computes the same sum as DistanceTo without the square root, which lets distances be
		  /// compared without Sqrt. The sum is built in float and only widened to double on return,
		  /// so it carries float precision.
		  /// </summary>
		  public double DistanceSqrTo([In]TRSVector Vector) {
				double Result = default(double);
				float lf = 0f;
				lf = X - Vector.X;
				lf = lf * lf;
				lf += (Y - Vector.Y) * (Y - Vector.Y);
				lf += (Z - Vector.Z) * (Z - Vector.Z);
				Result = lf;
				return Result;
		  }
		  public double DistanceSqrTo([In]ILocation Vector) {
				double Result = default(double);
				float lf = 0f;
				lf = X - Vector.X;
				lf = lf * lf;
				lf += (Y - Vector.Y) * (Y - Vector.Y);
				lf += (Z - Vector.Z) * (Z - Vector.Z);
				Result = lf;
				return Result;
		  }
		  public double DistanceSqrTo([In]float X, [In]float Y, [In]float Z) {
				double Result = default(double);
				float lf = 0f;
				lf = (float)((double)FX - X);
				lf = lf * lf;
				lf += (FY - Y) * (FY - Y);
				lf += (FZ - Z) * (FZ - Z);
				Result = lf;
				return Result;
		  }
		  public bool Equals([In]TRSVector Vector) {
				bool Result = default(bool);
				// Each component must lie within 0.0001 of the other's, with inclusive bounds: (1,
				// 2, 3) equals (1.00005, 2, 3) but not (1.0002, 2, 3). The tolerance is absolute,
				// so it does not grow with the size of the values, and the relation is not
				// transitive.
				Result = (FX >= (double)Vector.X - 0.0001) && (FX <= (double)Vector.X + 0.0001) && (FY >= (double)Vector.Y - 0.0001) && (FY <= (double)Vector.Y + 0.0001) && (FZ >= (double)Vector.Z - 0.0001) && (FZ <= (double)Vector.Z + 0.0001);
				return Result;
		  }
		  public bool Equals([In]ILocation Vector) {
				bool Result = default(bool);
				Result = (FX >= (double)Vector.X - 0.0001) && (FX <= (double)Vector.X + 0.0001) && (FY >= (double)Vector.Y - 0.0001) && (FY <= (double)Vector.Y + 0.0001) && (FZ >= (double)Vector.Z - 0.0001) && (FZ <= (double)Vector.Z + 0.0001);
				return Result;
		  }
		  public bool Equals([In]float X, [In]float Y, [In]float Z) {
				bool Result = default(bool);
				Result = (FX >= (double)X - 0.0001) && (FX <= (double)X + 0.0001) && (FY >= (double)Y - 0.0001) && (FY <= (double)Y + 0.0001) && (FZ >= (double)Z - 0.0001) && (FZ <= (double)Z + 0.0001);
				return Result;
		  }
		  public bool EqualsStar([In]TRSVector Vector) {
				// Compares directions only, by running the tolerant Equals on normalized copies of
				// both vectors: (2, 0, 0) matches (5, 0, 0), while (1, 0, 0) does not match (-1,
				// 0, 0). The receiver is left unchanged, and a zero vector, which normalizes to
				// zero, matches only another zero vector.
				TRSVector lVector1 = new TRSVector(Vector);
				TRSVector lVector2 = new TRSVector(this);
				try {
					 lVector1.Normalize();
					 lVector2.Normalize();
					 return lVector1.Equals(lVector2);
				} finally {
					 // The temporary copies are freed in finally, so they are released even if
					 // normalizing or comparing throws.
					 lVector1.Free();
					 lVector2.Free();
				}
		  }
		  public bool EqualsStar([In]ILocation Vector) {
				bool Result = default(bool);
				IVector lVector1 = default(IVector);
				IVector lVector2 = default(IVector);
				// Performs the same direction comparison as the TRSVector overload, working
				// through IVector references.
				lVector1 = new TRSVector(Vector);
				lVector2 = new TRSVector(this);
				lVector1.Normalize();
				lVector2.Normalize();
				Result = lVector1.Equals((ILocation)lVector2);
				return Result;
		  }
		  public bool EqualsStar([In]float X, [In]float Y, [In]float Z) {
				TRSVector lVector1 = new TRSVector(X, Y, Z);
				TRSVector lVector2 = new TRSVector(this);
				try {
					 lVector1.Normalize();
					 lVector2.Normalize();
					 return lVector1.Equals(lVector2);
				} finally {
					 lVector1.Free();
					 lVector2.Free();
				}
		  }
		  public float Length() {
				float Result = default(float);
				// Takes the square root of the sum of squared components, so (2, 3, 6) gives 7.
				Result = (float)System.Math.Sqrt((double)X * X + (double)Y * Y + Z * Z);
				return Result;
		  }
		  public TRSVector Multiply([In]TRSVector Vector) {
				TRSVector Result = default(TRSVector);
				Result = this;
				// Multiplies component by component, which is neither a dot nor a cross product:
				// (1, 2, 3) times (4, 5, 6) gives (4, 10, 18).
				FX = (float)((double)X * Vector.X);
				FY = (float)(Y * Vector.Y);
				FZ = (float)(Z * Vector.Z);
				Change();
				return Result;
		  }
		  public IVector Multiply([In]ILocation Vector) {
				IVector Result = default(IVector);
				Result = this;
				FX = (float)((double)X * Vector.X);
				FY = (float)(Y * Vector.Y);
				FZ = (float)(Z * Vector.Z);
				Change();
				return Result;
		  }
		  public void Multiply([In]float Value) {
				FX = (float)((double)X * Value);
				FY = (float)(Y * Value);
				FZ = (float)(Z * Value);
				Change();
		  }
		  // procedure
		  public void Normalize() {
				// Scales the vector to unit length by multiplying by 1 / length, so (0, 3, 4)
				// becomes (0, 0.6, 0.8). A zero vector uses factor 0 and stays zero instead of
				// dividing by zero; OnChange fires in both cases.
				double ld = 0.0;
				ld = Length();
				if (ld > 0.0f)
					 ld = 1.0D / ld;
				else
					 ld = 0.0;
				FX = (float)((double)X * ld);
				FY = (float)(Y * ld);
				FZ = (float)(Z * ld);
				Change();
		  }
		  /// <summary>
		  /// Writes all three fields before a single Change, which is why CrossProduct and the
		  /// ILocation Assign route their results through it.
		  /// </summary>
		  public void SetXYZ(float X, float Y, float Z) {
				FX = X;
				FY = Y;
				FZ = Z;
				Change();
		  }
		  public TRSVector Subtract([In]TRSVector Vector) {
				TRSVector Result = default(TRSVector);
				Result = this;
				// Mirrors Add: the receiver becomes itself minus Vector and is returned.
				FX = (float)(FX - Vector.X);
				FY = (float)(FY - Vector.Y);
				FZ = (float)(FZ - Vector.Z);
				Change();
				return Result;
		  }
		  public IVector Subtract([In]ILocation Vector) {
				IVector Result = default(IVector);
				Result = this;
				FX = (float)(FX - Vector.X);
				FY = (float)(FY - Vector.Y);
				FZ = (float)(FZ - Vector.Z);
				Change();
				return Result;
		  }
		  public void Subtract([In]float Value) {
				FX = (float)(FX - Value);
				FY = (float)(FY - Value);
				FZ = (float)(FZ - Value);
				Change();
		  }
		  public string ToCommaString() {
				string Result = default(string);
				// Produces the three components separated by a comma and a space, each formatted
				// with the %f fixed-point specifier of SysUtils.Format.
				Result = Borland.Vcl.Units.SysUtils.Format("%f, %f, %f", new object[] { X, Y, Z });
				return Result;
		  }
		  // public property
		  [System.Runtime.CompilerServices.IndexerName("Angle")]
		  [BrowsableAttribute(false)]
		  public float this[T2DAxis Axis] {
				// Angle[Axis] reads in degrees through GetAngle; writes go through SetAngle, which
				// keeps the in-plane length.
				get {
					 float Result = default(float);
					 Result = GetAngle(Axis);
					 return Result;
				}
				[param: In]set {
					 SetAngle(Axis, value);
				}
		  }
		  // getter
		  [System.Runtime.CompilerServices.SpecialName]
		  public float get_AngleInRad(T2DAxis Axis) {
				float Result = default(float);
				Result = GetAngleInRad(Axis);
				return Result;
		  }
		  // setter
		  [System.Runtime.CompilerServices.SpecialName]
		  public void set_AngleInRad(T2DAxis Axis, [In]float Value) {
				SetAngleInRad(Axis, Value);
		  }
		  // getter
		  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		  public Borland.Vcl.TNotifyEvent get_OnChange() {
				// The OnChange accessors are Synchronized, so they lock on this instance; Change
				// itself reads FOnChange without that lock.
				Borland.Vcl.TNotifyEvent Result = default(Borland.Vcl.TNotifyEvent);
				Result = FOnChange;
				return Result;
		  }
		  // setter
		  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		  public void set_OnChange(Borland.Vcl.TNotifyEvent Value) {
				FOnChange = Value;
		  }
		  [BrowsableAttribute(false)]
		  public event Borland.Vcl.TNotifyEvent OnChange {
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add {
						// The event holds a single handler: adding one replaces any previous
						// handler instead of combining delegates.
						set_OnChange(value);
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove {
					 // Clears the slot only when the given handler is the one currently stored;
					 // removing any other handler does nothing.
					 if ((object)get_OnChange() == (object)value)
						  set_OnChange(null);
				}
		  }
		  // public property
		  [BrowsableAttribute(true)]
		  public float Magnitude {
				// Reading returns Length(); writing rescales the vector along its current
				// direction through SetMagnitude.
				get {
					 float Result = default(float);
					 Result = GetMagnitude();
					 return Result;
				}
				[param: In]set {
					 SetMagnitude(value);
				}
		  }
		  // public property
		  [BrowsableAttribute(true)]
		  public float X {
				// Reads return the field directly; writes go through the virtual SetX and so raise
				// OnChange. Y and Z follow the same pattern.
				get {
					 float Result = default(float);
					 Result = FX;
					 return Result;
				}
				set {
					 SetX(value);
				}
		  }
		  // public property
		  [BrowsableAttribute(true)]
		  public float Y {
				get {
					 float Result = default(float);
					 Result = FY;
					 return Result;
				}
				set {
					 SetY(value);
				}
		  }
		  // public property
		  [BrowsableAttribute(true)]
		  public float Z {
				get {
					 float Result = default(float);
					 Result = FZ;
					 return Result;
				}
				set {
					 SetZ(value);
				}
		  }
		  // public property
		  [BrowsableAttribute(true)]
		  [Borland.Vcl.Variant]
		  public object Tag {
				[return: Borland.Vcl.Variant]
				get {
					 object Result;
					 // Reads and writes FTag directly, like GetTag and SetTag, and raises no
					 // OnChange.
					 Result = FTag;
					 return Result;
				}
				[param: Borland.Vcl.Variant]set {
					 FTag = value;
				}
		  }
		  // unit initilization
		  static TRSVector() {
				// Forces the class constructor of SolriRio.Common.Units.RSVector to run, so its
				// static initialization has completed before any TRSVector member runs.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSVector).TypeHandle);
		  }
		  protected internal override void AssignTo(System.MarshalByRefObject Dest) {
				// Adds nothing to the inherited behaviour; all of the handling is in the base
				// class.
				base.AssignTo(Dest);
		  }
		  [ComVisible(false)]
		  [System.CLSCompliant(false)]
		  public class aw : TRSVectorPersistent.av {
				public aw() {
					 // The constructor stores TRSVector's type handle in FInstanceTypeHandle and
					 // takes FClassParent from TRSVectorPersistent.av.gm.
					 FInstanceTypeHandle = typeof(TRSVector).TypeHandle;
					 FClassParent = TRSVectorPersistent.av.gm;
				}
				static aw() {
					 // Creates one aw instance into gn, then makes sure TRSVector's own class
					 // constructor has run.
					 gn = new TRSVector.aw();
					 System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSVector).TypeHandle);
				}
				/// <summary>
				/// Each overload returns a new TRSVector built by the constructor with the same
				/// parameters. The parameterless overload overrides the base member, and the others
				/// are new virtual overloads.
				/// </summary>
				public override object __n44d8890f883820620ec58307() {
					 object Result = default(object);
					 Result = new TRSVector();
					 return Result;
				}
				public virtual object __n44d8890f883820620ec58307([In]float X, [In]float Y, [In]float Z) {
					 object Result = default(object);
					 Result = new TRSVector(X, Y, Z);
					 return Result;
				}
				public virtual object __n44d8890f883820620ec58307([In]TRSVector Vector) {
					 object Result = default(object);
					 Result = new TRSVector(Vector);
					 return Result;
				}
				public virtual object __n44d8890f883820620ec58307([In]ILocation Vector) {
					 object Result = default(object);
					 Result = new TRSVector(Vector);
					 return Result;
				}
		  }
	 }
}
