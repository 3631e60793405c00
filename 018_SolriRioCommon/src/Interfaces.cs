using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
    /// <summary> Enumerates the axises for a two dimensional vector </summary>
    /// <seealso cref="IVector"/>
    public enum T2DAxis : byte { 
      /// <summary> The XY axis</summary>
      XYAxis, 
      /// <summary> The XZ axis</summary>
      XZAxis, 
      /// <summary> The YX axis</summary>
      YXAxis, 
      /// <summary> The YZ axis</summary>
      YZAxis, 
      /// <summary> The ZX axis</summary>
      ZXAxis, 
      /// <summary> The ZY axis</summary>
      ZYAxis 
    };
    /// <summary>
    /// Each coordinate can be reached as a property and as a Get/Set method pair, and
    /// implementations must keep the two views consistent. SetXYZ assigns all three coordinates in
    /// one call.
    /// </summary>
    [Guid("5F9BAB2B-8390-4309-8BE9-8EDF14FED450")]
    public interface ILocation : ICloneable {
        float GetX();
        [Browsable(false)]
        float X {get;set;}
        float GetY();
        [Browsable(false)]
        float Y {get;set;}
        float GetZ();
        [Browsable(false)]
        float Z {get;set;}
        void SetX(float Value);
        void SetY(float Value);
        void SetZ(float Value);
        void SetXYZ(float X, float Y, float Z);
    }  
    [Guid("CCE9541F-DBBC-42B9-B420-C6F5AAFA67D1")]
    public interface IBaseStreamToken : ICloneable {
        int GetDataType();
        [Browsable(false)]
        int DataType {get; [param: In] set;}
        int GetLineNumber();
        [Browsable(false)]
        int LineNumber {get; [param: In] set;}
        double GetNumber();
        [Browsable(false)]
        double Number {get; [param: In] set;}
        string GetText();
        [Browsable(false)]
        string Text {get; [param: In] set;}
        void SetDataType([In] int Value);
        void SetLineNumber([In] int Value);
        void SetNumber([In] double Value);
        /// <summary>
        /// The @ prefix still leaves the parameter named Value.
        /// </summary>
        void SetText([In] string @Value);
        string GetWhitespace();
        [Browsable(false)]
        string Whitespace {get; [param: In] set;}
        void SetWhitespace([In] string Value);
        string ToString();
        [Browsable(false)]
        string AsString {get;}
    }
    /// <summary> A generic iterator interface</summary>
    [Guid("F83E4161-A296-11D3-B992-00C04F8EDA5F")]
    public interface IIterator {
        /// <summary> The current element</summary>
        object CurrentElement();
        [Browsable(false)]
        int Count {get;}
        /// <summary> Next element exists</summary>
        bool HasMoreElements();
        /// <summary> Retrieves the next object</summary>
        object NextElement();
        /// <summary> Reset the iterator</summary>
        void Reset();
    }
    /// <summary>
    /// This has the same members as IIterator, but the two are distinct types, so one cannot be
    /// passed where the other is expected.
    /// </summary>
    [Guid("E1A337B8-D59B-11D3-B9BF-00C04F8EDA5F")]
    public interface IObjectIterator {
        object CurrentElement();
        [Browsable(false)]
        int Count {get;}
        bool HasMoreElements();
        object NextElement();
        void Reset();
    }
    /// <summary> An interface for iterating through a list of strings</summary>
    [Guid("F83E4162-A296-11D3-B992-00C04F8EDA5F")]
    public interface IStringIterator {
        /// <summary>
        /// This works like IIterator but is typed to string, so elements need no cast.
        /// </summary>
        string CurrentElement();
        [Browsable(false)]
        int Count {get;}
        bool HasMoreElements();
        string NextElement();
        void Reset();
    }
    /// <summary> Determines whether the class (that is a subclass of <c>TObject</c>) can be
    ///  cloned </summary>
    [Guid("2D42CCDB-D296-11D3-B9BB-00C04F8EDA5F")]
    public interface ICloneable {
        /// <summary>
        /// Inside SolriRio.Common, an unqualified ICloneable means this interface, not
        /// System.ICloneable. A MarshalByRefObject argument binds to the more specific Assign
        /// overload below rather than to this one.
        /// </summary>
        void Assign([In] [IInterface] object AValue);
        void Assign(MarshalByRefObject Source);
        void AssignTo(MarshalByRefObject Dest);
        [return: IInterface]
        object Clone();
        /// <summary>
        /// This has the same signature as Object.Equals, so a public Equals(object) override in an
        /// implementing class also implements this member.
        /// </summary>
        bool Equals([In] [IInterface] object AValue);
        [return: Variant]
        object GetTag();
        /// <summary>
        /// The same value can also be reached through GetTag and SetTag.
        /// </summary>
        [Browsable(false)]
        [Variant]
        object Tag {
            [return: Variant]
            get;
            [param: In]
            [param: Variant]
            set;
        }
        void SetTag([In] [Variant] object Value);
    }

    /// <summary> Interface that helps create a streamable class </summary>
    [Guid("B139B46D-3C87-11D4-BA0E-00C04F8EDA5F")]
    public interface IStreamable {
        /// <summary> returns the name of the class, as a string </summary>
        string GetClassName();
        /// <summary> fills this instance with the data contained in the stream </summary>
        void LoadFromStream(TStream Stream);
        /// <summary> saves this instance to the stream </summary>
        void SaveToStream(TStream Stream);
    }
    /// <summary> Interface that helps create a streamable class </summary>
    [Guid("B139B46E-3C87-11D4-BA0E-00C04F8EDA5F")]
    public interface IDTStreamable {
        /// <summary> returns the name of the class, as a string </summary>
        string GetClassName();
        /// <summary> fills this instance with the properties </summary>
        void ReadData(TReader Reader);
        /// <summary> saves this instance with the properties </summary>
        void WriteData(TWriter Writer);
    }
    /// <summary> A vector interface</summary>
    [Guid("980EFE02-AC52-4B90-B698-504F58C1F02C")]
    public interface IVector : ILocation, ICloneable {
        /// <summary> Retrieves the angle from the specified axis to this vector in degrees </summary>
        float GetAngle(T2DAxis Axis);
        /// <summary> The angle (in degrees) from the specified axis to this vector </summary>
        [Browsable(false)]
        [IndexerName("Angle")]
        float this[T2DAxis Axis] {
            // The indexer takes an axis; GetAngle and SetAngle are its method forms.
            get;
            [param: In]
            set;
        }
        /// <summary>
        /// The SpecialName methods make AngleInRad appear as an indexed property to languages that
        /// allow named indexed properties, which C# cannot declare. AngleInRad takes the same axis
        /// argument as Angle, but works in radians rather than degrees.
        /// </summary>
        float GetAngleInRad(T2DAxis Axis);
        [SpecialName]
        float get_AngleInRad(T2DAxis Axis);
        void SetAngle(T2DAxis Axis, [In] float Value);
        void SetAngleInRad(T2DAxis Axis, [In] float Value);
        [SpecialName]
        void set_AngleInRad(T2DAxis Axis, [In] float Value);
        /// <summary>
        /// Overloads taking a vector return an IVector, while the scalar overloads return nothing.
        /// </summary>
        IVector Add([In] ILocation Vector);
        void Add([In] float Value);
        IVector Apply(TVectorOperation Operation, [In] ILocation Vector);
        /// <summary> Clears the contents of this vector</summary>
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
        /// This returns double, unlike DistanceTo, which returns float.
        /// </summary>
        double DistanceSqrTo([In] ILocation Vector);
        double DistanceSqrTo([In] float X, [In] float Y, [In] float Z);
        bool Equals([In] ILocation Vector);
        bool Equals([In] float X, [In] float Y, [In] float Z);
        bool EqualsStar([In] ILocation Vector);
        bool EqualsStar([In] float X, [In] float Y, [In] float Z);
        float GetMagnitude();
        /// <summary> Retrieves the magnitude of the vector</summary>
        [Browsable(false)]
        float Magnitude {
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
    /// <summary> A list of vectors interface</summary>
    [Guid("271EB3E0-BFE2-4B3E-BED4-D564E65A3F40")]
    public interface IVectorList {
        /// <summary>
        /// This interface does not extend ICloneable, so its Assign and Clone are separate members
        /// that work only on IVectorList.
        /// </summary>
        void Assign([In] IVectorList List);
        /// <summary> Retrieves a deep clone of this list</summary>
        IVectorList Clone();
        bool Equals([In] IVectorList List);
        /// <summary> Retrieves the vector from the list</summary>
        IVector Get(int Index);
        /// <summary> Retrieves or sets the vector stored in the list</summary>
        [Browsable(false)]
        [IndexerName("Items")]
        IVector this[int Index] {
            get;
            [param: In]
            set;
        }
        /// <summary>
        /// Capacity and Count can both be set, either through the properties or through SetCapacity
        /// and SetCount.
        /// </summary>
        int GetCapacity();
        /// <summary> Determines the capacity of the list.</summary>
        [Browsable(false)]
        int Capacity {
            get;
            set;
        }
        int GetCount();
        /// <summary> Determines the number of vectors stored in the list</summary>
        [Browsable(false)]
        int Count {
            get;
            set;
        }
        void Put(int Index, [In] IVector Item);
        void SetCapacity(int NewCapacity);
        void SetCount(int NewCount);
        void Clear();
        void Delete(int Index);
        /// <summary> Exchanges the items at the specified positions</summary>
        void Exchange(int Index1, int Index2);
        /// <summary> Retrieves the first vector in the list</summary>
        IVector First();
        int IndexOf([In] IVector Item);
        /// <summary> Adds an empty vector to the end of the list</summary>
        int Add();
        /// <summary> copies the specified vector to the end of the list</summary>
        int Add([In] IVector Item);
        void Insert(int Index, [In] IVector Item);
        /// <summary> Retrieves the last vector in the list</summary>
        IVector Last();
        int Remove([In] IVector Item);
        void Lock();
        void Unlock();
    }
    /// <summary> Interface that allows sharing of data between the hash table and the
    ///  owner </summary>
    [Guid("89ABE037-360D-11D3-A5FD-00C04F8EDA5F")]
    public interface IHashTableOwner {
        /// <summary> Occurs when the hash table changes </summary>
        void HashTableChange(object Sender);
        /// <summary> Adds/modifies the specified key/value pair in the hash table </summary>
        void PutValue(object Sender, [In] object Key, [In] object Value);
        /// <summary> Removes a key/value pair from the hash table </summary>
        void RemoveValue(object Sender, [In] object Key);
        /// <summary> Removes all key/value pairs from the hash table </summary>
        void ClearHashTable(object Sender);
    }
    /// <summary>
    /// This integer counterpart of ILocation inherits neither ILocation nor ICloneable, so the two
    /// cannot stand in for each other.
    /// </summary>
    [Guid("A5F2D8D8-915C-4DCE-99C1-B0547D004D76")]
    public interface IIntegerLocation {
        int GetX();
        /// <summary> Retrieves or sets the X position</summary>
        [Browsable(false)]
        int X {
            get;
            set;
        }
        int GetY();
        /// <summary> Retrieves or sets the Y position</summary>
        [Browsable(false)]
        int Y {
            get;
            set;
        }
        int GetZ();
        /// <summary> Retrieves or sets the Z position</summary>
        [Browsable(false)]
        int Z {
            get;
            set;
        }
        void SetX(int Value);
        void SetY(int Value);
        void SetZ(int Value);
        void SetXYZ(int X, int Y, int Z);
    }

}
