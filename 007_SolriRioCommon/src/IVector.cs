/*
 * Declares the contract for a vector that also satisfies ILocation and ICloneable. It covers angle
 * access per T2DAxis plane (plain and in radians), magnitude, element-wise and scalar arithmetic,
 * dot and cross products, distances and comparisons. Most operations come in pairs: one takes
 * another ILocation, the other takes a scalar or explicit X, Y and Z components. Apply chooses an
 * operation through TVectorOperation.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel ;

namespace SolriRio.Common
{
  [Guid("980EFE02-AC52-4B90-B698-504F58C1F02C")]
  public interface IVector : ILocation, ICloneable{
      float GetAngle(T2DAxis Axis);

    /// <summary>
    /// IndexerName makes this indexer appear to other languages as a property named Angle, indexed
    /// by a T2DAxis.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("Angle")]
    [BrowsableAttribute(false)]
    float this[T2DAxis Axis]{
            get;
            [param: In]
            set;
        }

    float GetAngleInRad(T2DAxis Axis);

    float get_AngleInRad(T2DAxis Axis);

    void SetAngle(T2DAxis Axis, [In] float Value);

    void SetAngleInRad(T2DAxis Axis, [In] float Value);

    void set_AngleInRad(T2DAxis Axis, [In] float Value);

    /// <summary>
    /// Overloads that take a vector return an IVector, while their scalar counterparts return
    /// nothing.
    /// </summary>
    IVector Add([In] ILocation Vector);

    void Add([In] float Value);

    IVector Apply(TVectorOperation Operation, [In] ILocation Vector);

    void Clear();

    IVector CrossProduct([In] ILocation Vector);

    void CrossProduct([In] float X, [In] float Y, [In] float Z);

    IVector Divide([In] ILocation Vector);

    void Divide([In] float Value);

    float DotProduct([In] ILocation Vector);

    float DotProduct([In] float X, [In] float Y, [In] float Z);

    float DistanceTo([In] ILocation Vector);

    float DistanceTo([In] float X, [In] float Y, [In] float Z);

    /// <summary>
    /// Unlike DistanceTo, which returns a float, the squared distance is typed double.
    /// </summary>
    double DistanceSqrTo([In] ILocation Vector);

    double DistanceSqrTo([In] float X, [In] float Y, [In] float Z);

    bool Equals([In] ILocation Vector);

    bool Equals([In] float X, [In] float Y, [In] float Z);

    bool EqualsStar([In] ILocation Vector);

    bool EqualsStar([In] float X, [In] float Y, [In] float Z);

    float GetMagnitude();

    [BrowsableAttribute(false)]
    float Magnitude{
            get;
            [param: In]
            set;
        }

    float Length();

    IVector Multiply([In] ILocation Vector);

    void Multiply([In] float Value);

    void Normalize();

    void SetMagnitude([In] float Velocity);

    IVector Subtract([In] ILocation Vector);

    void Subtract([In] float Value);

    string ToCommaString();
  }
}
