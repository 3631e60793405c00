/*
 * Declares the shared interface contracts for the common layer: stream tokens and token lists, a
 * clone/assign/tag base, streaming hooks, owner callbacks for hash tables and string lists,
 * several iterator shapes, integer and floating-point locations, and a vector with a list of
 * vectors. Most interfaces expose each value twice, as a property and as an explicit Get/Set
 * method pair, so an implementer must supply both and keep them in step, since nothing here links
 * them. Inside this namespace the name ICloneable resolves to the interface declared below, not
 * System.ICloneable. IVector builds on ILocation, and IVectorList holds IVector items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;


namespace SolriRio.Common
{

    //
    // IBaseStreamToken is a base interface for all Tokenized Streams.
    // Tokens always have a DataType, LineNumber, Number, and Text field of data.
    //

    [Guid("CCE9541F-DBBC-42B9-B420-C6F5AAFA67D1")]
    [TUnitName("SolriRio.Common.CommonInterfaces")]
    public interface IBaseStreamToken : ICloneable
    {
        /// <summary>
        /// DataType is a plain Int32, so the meaning of each code is set by whatever code fills it
        /// in, not by this interface.
        /// </summary>
        Int32 GetDataType();
        [Browsable(false)]
        Int32 DataType
        {
            get;
            [param: In]
            set;
        }

        Int32 GetLineNumber();
        [Browsable(false)]
        Int32 LineNumber
        {
            get;
            [param: In]
            set;
        }

        Double GetNumber();
        [Browsable(false)]
        Double Number
        {
            get;
            [param: In]
            set;
        }

        String GetText();
        [Browsable(false)]
        String Text
        {
            get;
            [param: In]
            set;
        }

        void SetDataType([In] Int32 Value);

        void SetLineNumber([In] Int32 Value);

        void SetNumber([In] Double Value);

        void SetText([In] String Value);

        /// <summary>
        /// Whitespace is a fifth field beyond the four named in the comment above, with the same
        /// property plus Get/Set pattern.
        /// </summary>
        String GetWhitespace();
        [Browsable(false)]
        String Whitespace
        {
            get;
            [param: In]
            set;
        }

        void SetWhitespace([In] String Value);

        /// <summary>
        /// ToString is redeclared with new, and AsString is a separate read-only property; the
        /// interface does not require the two to return the same text.
        /// </summary>
        new String ToString();

        [Browsable(false)]
        String AsString
        {
            get;
        }
    }

    [Guid("B6310763-2490-4DF2-B478-8CCE8BEB8E86")]
    [TUnitName("SolriRio.Common.CommonInterfaces")]
    public interface IBaseStreamTokenList : ICloneable
    {
        /// <summary>
        /// ValueCount has no setter, so size changes go through Add, Insert, Append, Delete, Remove
        /// or Clear, unlike IVectorList, whose Count can be assigned.
        /// </summary>
        Int32 GetValueCount();
        [Browsable(false)]
        Int32 ValueCount
        {
            get;
        }

        IBaseStreamToken Get(Int32 Index);
        /// <summary>
        /// IndexerName("Value") gives the indexer the member name Value for other .NET languages;
        /// Get and Put are the method forms of the same access.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Value")]
        [Browsable(false)]
        IBaseStreamToken this[Int32 Index]
        {
            get;
            [param: In]
            set;
        }

        void Put(Int32 Index, [In] IBaseStreamToken Value);

        /// <summary>
        /// Equals is overloaded for IBaseStreamTokenList and Object, and the ICloneable base adds
        /// its own Equals, so an implementer faces several Equals signatures that should agree.
        /// </summary>
        bool Equals([In] IBaseStreamTokenList AList);
        bool Equals(Object AList);
        Int32 Add([In] IBaseStreamToken Item);
        void Clear();
        IBaseStreamToken First();
        Int32 IndexOf([In] IBaseStreamToken Item);
        void Insert(Int32 Index, [In] IBaseStreamToken Item);
        IBaseStreamToken Last();
        void Delete(Int32 Index);
        void Append([In] IBaseStreamTokenList List);
        Int32 Remove([In] IBaseStreamToken Item);
        new String ToString();
        [Browsable(false)]
        String AsString
        {
            get;
        }
    }

    //
    // First let's look at the enumerated types
    //
    [TUnitName("SolriRio.Common.CommonInterfaces")]
    public enum T2DAxis : byte
    {
        /// <summary>
        /// The six members are every ordered pair of two distinct axes from X, Y and Z, with byte
        /// ordinals 0 (XYAxis) through 5 (ZYAxis); IVector's Angle and AngleInRad members take this
        /// value as their key.
        /// </summary>
        XYAxis,
        XZAxis,
        YXAxis,
        YZAxis,
        ZXAxis,
        ZYAxis
    }

    /// <summary>
    /// This ICloneable shadows System.ICloneable within SolriRio.Common, so IBaseStreamToken,
    /// IBaseStreamTokenList, ILocation and through it IVector take on these Assign, Clone, Equals
    /// and Tag members.
    /// </summary>
    [Guid("2D42CCDB-D296-11D3-B9BB-00C04F8EDA5F")]
    [TUnitName("SolriRio.Common.CommonInterfaces")]
    public interface ICloneable
    {
        /// <summary>
        /// Assign has two overloads, one for any Object marked [IInterface] and one for a
        /// MarshalByRefObject; AssignTo runs the other way, with Dest as the target.
        /// </summary>
        void Assign([In][IInterface] Object AValue);

        void Assign(MarshalByRefObject Source);

        void AssignTo(MarshalByRefObject Dest);

        [return: IInterface]
        Object Clone();

        bool Equals([In][IInterface] Object AValue);

        /// <summary>
        /// Tag is typed Object and marked Variant, so any value can be stored in it; GetTag and
        /// SetTag are its method forms.
        /// </summary>
        [return: Variant]
        Object GetTag();

        [Variant]
        [Browsable(false)]
        Object Tag
        {
            [return: Variant]
            get;

            [param: In]
            [param: Variant]
            set;
        }

        void SetTag([In][Variant] Object Value);
    }

    [Guid("B139B46E-3C87-11D4-BA0E-00C04F8EDA5F")]
    [TUnitName("SolriRio.Common.CommonInterfaces")]
    public interface IDTStreamable
    {
        /// <summary>
        /// IDTStreamable and IStreamable share GetClassName but differ in the channel: this one
        /// works through a TReader/TWriter pair, the other through a TStream.
        /// </summary>
        String GetClassName();

        void ReadData(TReader Reader);

        void WriteData(TWriter Writer);
    }

    [Guid("89ABE037-360D-11D3-A5FD-00C04F8EDA5F")]
    [TUnitName("SolriRio.Common.GHashTable")]
    public interface IHashTableOwner
    {
        /// <summary>
        /// Each callback passes the sending hash table first as Sender; PutValue and RemoveValue
        /// also carry the key, while HashTableChange and ClearHashTable carry only the sender.
        /// </summary>
        void HashTableChange(Object Sender);

        void PutValue(Object Sender, [In] Object Key, [In] Object Value);

        void RemoveValue(Object Sender, [In] Object Key);

        void ClearHashTable(Object Sender);
    }

    [Guid("A5F2D8D8-915C-4DCE-99C1-B0547D004D76")]
    [TUnitName("SolriRio.Common.CommonInterfaces")]
    public interface IIntegerLocation
    {
        /// <summary>
        /// IIntegerLocation mirrors ILocation with Int32 coordinates but does not derive from
        /// ICloneable.
        /// </summary>
        Int32 GetX();
        [Browsable(false)]
        Int32 X
        {
            get;
            set;
        }

        Int32 GetY();
        [Browsable(false)]
        Int32 Y
        {
            get;
            set;
        }

        Int32 GetZ();
        [Browsable(false)]
        Int32 Z
        {
            get;
            set;
        }

        void SetX(Int32 Value);

        void SetY(Int32 Value);

        void SetZ(Int32 Value);

        void SetXYZ(Int32 X, Int32 Y, Int32 Z);
    }

    [Guid("E1A337B7-D59B-11D3-B9BF-00C04F8EDA5F")]
    [TUnitName("SolriRio.Common.CommonInterfaces")]
    public interface IInterfaceIterator
    {
        /// <summary>
        /// IInterfaceIterator, IIterator, IObjectIterator and IStringIterator share one shape
        /// (CurrentElement, Count, HasMoreElements, NextElement, Reset) and differ only in element
        /// type; none states whether NextElement returns the element before or after advancing.
        /// </summary>
        [return: IInterface]
        Object CurrentElement();

        [Browsable(false)]
        Int32 Count
        {
            get;
        }

        Boolean HasMoreElements();

        [return: IInterface]
        Object NextElement();

        void Reset();
    }

    [Guid("F83E4161-A296-11D3-B992-00C04F8EDA5F")]
    [TUnitName("SolriRio.Common.CommonInterfaces")]
    public interface IIterator
    {
        Object CurrentElement();

        [Browsable(false)]
        int Count
        {
            get;
        }

        Boolean HasMoreElements();

        Object NextElement();

        void Reset();
    }

    [Guid("5F9BAB2B-8390-4309-8BE9-8EDF14FED450")]
    [TUnitName("SolriRio.Common.CommonInterfaces")]
    public interface ILocation : ICloneable
    {
        /// <summary>
        /// ILocation holds Single coordinates and, unlike IIntegerLocation, derives from
        /// ICloneable, so locations can be cloned, assigned and tagged.
        /// </summary>
        Single GetX();
        [Browsable(false)]
        Single X
        {
            get;
            set;
        }

        Single GetY();
        [Browsable(false)]
        Single Y
        {
            get;
            set;
        }

        Single GetZ();
        [Browsable(false)]
        Single Z
        {
            get;
            set;
        }

        void SetX(Single Value);

        void SetY(Single Value);

        void SetZ(Single Value);

        void SetXYZ(Single X, Single Y, Single Z);
    }

    //
    // IObjectIterator encapsulates the description of an object collection iterator
    //
    [Guid("E1A337B8-D59B-11D3-B9BF-00C04F8EDA5F")]
    [TUnitName("SolriRio.Common.CommonInterfaces")]
    public interface IObjectIterator
    {
        Object CurrentElement();

        [Browsable(false)]
        Int32 Count
        {
            get;
        }

        Boolean HasMoreElements();

        Object NextElement();

        void Reset();
    }

    [Guid("B139B46D-3C87-11D4-BA0E-00C04F8EDA5F")]
    [TUnitName("SolriRio.Common.CommonInterfaces")]
    public interface IStreamable
    {
        String GetClassName();

        void LoadFromStream(TStream Stream);

        void SaveToStream(TStream Stream);
    }

    [Guid("F83E4162-A296-11D3-B992-00C04F8EDA5F")]
    [TUnitName("SolriRio.Common.CommonInterfaces")]
    public interface IStringIterator
    {
        String CurrentElement();

        [Browsable(false)]
        Int32 Count
        {
            get;
        }

        Boolean HasMoreElements();

        String NextElement();

        void Reset();
    }

    [TUnitName("SolriRio.Common.CommonInterfaces")]
    public interface IStringsOwner
    {
        /// <summary>
        /// IStringsOwner has no Guid attribute, unlike the other interfaces here; its callbacks
        /// pass the sending list first, and Put, PutObject and DeleteObject name the Int32 index
        /// they affect.
        /// </summary>
        void StringsChanged(Object Sender);

        void StringsChanging(Object Sender);

        void Put(Object Sender, [In] Int32 Index, String s);

        void PutObject(Object Sender, [In] Int32 Index, [In] Object AObject);

        void DeleteObject(Object Sender, [In] Int32 Index);

        void ClearStrings(Object Sender);
    }

    /*  TVector  */
    [Guid("980EFE02-AC52-4B90-B698-504F58C1F02C")]
    [TUnitName("SolriRio.Common.CommonInterfaces")]
    public interface IVector : ILocation
    {
        /// <summary>
        /// Angle is an indexer keyed by T2DAxis and named Angle through IndexerName; GetAngle and
        /// SetAngle are its method forms.
        /// </summary>
        Single GetAngle(T2DAxis Axis);
        [System.Runtime.CompilerServices.IndexerName("Angle")]
        [Browsable(false)]
        Single this[T2DAxis Axis]
        {
            get;

            [param: In]
            set;
        }

        /// <summary>
        /// C# cannot declare a named indexed property, so get_AngleInRad and set_AngleInRad are
        /// declared in accessor naming form and marked SpecialName, beside the plain GetAngleInRad
        /// and SetAngleInRad.
        /// </summary>
        Single GetAngleInRad(T2DAxis Axis);
        [System.Runtime.CompilerServices.SpecialName]
        float get_AngleInRad(T2DAxis Axis);

        void SetAngle(T2DAxis Axis, [In] Single Value);

        void SetAngleInRad(T2DAxis Axis, [In] Single Value);
        [System.Runtime.CompilerServices.SpecialName]
        void set_AngleInRad(T2DAxis Axis, [In] Single Value);

        /// <summary>
        /// Most operations come in pairs: one takes an ILocation and returns an IVector, the other
        /// takes a scalar or X, Y, Z and returns void; whether the IVector result is a new object
        /// or this one is left to the implementation.
        /// </summary>
        IVector Add([In] ILocation Vector);

        void Add([In] Single Value);

        IVector Apply(TVectorOperation Operation, [In] ILocation Vector);

        void Clear();

        IVector CrossProduct([In] ILocation Vector);

        void CrossProduct([In] Single X, [In] Single Y, [In] Single Z);

        IVector Divide([In] ILocation Vector);

        void Divide([In] Single Value);

        Single DotProduct([In] ILocation Vector);

        Single DotProduct([In] Single X, [In] Single Y, [In] Single Z);

        Single DistanceTo([In] ILocation Vector);

        Single DistanceTo([In] Single X, [In] Single Y, [In] Single Z);

        /// <summary>
        /// DistanceSqrTo returns Double while DistanceTo returns Single, so the squared distance
        /// has the wider result type.
        /// </summary>
        Double DistanceSqrTo([In] ILocation Vector);

        Double DistanceSqrTo([In] Single X, [In] Single Y, [In] Single Z);

        Boolean Equals([In] ILocation Vector);

        Boolean Equals([In] Single X, [In] Single Y, [In] Single Z);

        Boolean EqualsStar([In] ILocation Vector);

        Boolean EqualsStar([In] Single X, [In] Single Y, [In] Single Z);

        Single GetMagnitude();
        [Browsable(false)]
        Single Magnitude
        {
            get;

            [param: In]
            set;
        }

        Single Length();

        IVector Multiply([In] ILocation Vector);

        void Multiply([In] Single Value);

        void Normalize();

        void SetMagnitude([In] Single Velocity);

        IVector Subtract([In] ILocation Vector);

        void Subtract([In] Single Value);

        String ToCommaString();
    }

    [Guid("271EB3E0-BFE2-4B3E-BED4-D564E65A3F40")]
    [TUnitName("SolriRio.Common.CommonInterfaces")]
    public interface IVectorList
    {
        /// <summary>
        /// IVectorList does not derive from ICloneable and declares its own Assign, Clone and
        /// Equals typed to IVectorList.
        /// </summary>
        void Assign([In] IVectorList List);

        IVectorList Clone();

        Boolean Equals([In] IVectorList List);

        IVector Get(Int32 Index);
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [Browsable(false)]
        IVector this[Int32 Index]
        {
            get;

            [param: In]
            set;
        }

        Int32 GetCapacity();
        [Browsable(false)]
        Int32 Capacity
        {
            get;

            set;
        }

        /// <summary>
        /// Count has a setter and SetCount, so the list can be resized directly, and Capacity can
        /// be set apart from Count; Add with no argument returns an Int32 without an item being
        /// supplied.
        /// </summary>
        Int32 GetCount();
        [Browsable(false)]
        Int32 Count
        {
            get;

            set;
        }

        void Put(Int32 Index, [In] IVector Item);

        void SetCapacity(Int32 NewCapacity);

        void SetCount(Int32 NewCount);

        void Clear();

        void Delete(Int32 Index);

        void Exchange(Int32 Index1, Int32 Index2);

        IVector First();

        Int32 IndexOf([In] IVector Item);

        Int32 Add();

        Int32 Add([In] IVector Item);

        void Insert(Int32 Index, [In] IVector Item);

        IVector Last();

        Int32 Remove([In] IVector Item);

        void Lock();

        void Unlock();
    }
}
