/*
 * Declares shared contracts for the common library: a COM-identified list of stream tokens, an
 * iterator over interface-typed elements, small byte-sized enums for connectors, arrows, buffers
 * and string matching, and comparison delegates. The token list exposes its indexed value and
 * count both as properties and as explicit Get, Put and GetValueCount methods, so callers can use
 * either form.
 */
using SolriRio.Common;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
    [Guid("B6310763-2490-4DF2-B478-8CCE8BEB8E86")]
    public interface IBaseStreamTokenList : ICloneable {
        int GetValueCount();
        [Browsable(false)]
        int ValueCount {get;}
        IBaseStreamToken Get(int Index);
        [Browsable(false)]
        [IndexerName("Value")]
        IBaseStreamToken this[int Index] {get; [param: In] set;}
        void Put(int Index, [In] IBaseStreamToken Value);
        bool Equals([In] IBaseStreamTokenList AList);
        /// <summary>
        /// An IBaseStreamTokenList argument binds to the typed Equals overload at compile time;
        /// only other static types reach this object overload.
        /// </summary>
        bool Equals(object AList);
        int Add([In] IBaseStreamToken Item);
        void Clear();
        IBaseStreamToken First();
        int IndexOf([In] IBaseStreamToken Item);
        void Insert(int Index, [In] IBaseStreamToken Item);
        IBaseStreamToken Last();
        void Delete(int Index);
        void Append([In] IBaseStreamTokenList List);
        int Remove([In] IBaseStreamToken Item);
        string ToString();
        [Browsable(false)]
        string AsString {get;}
    }

    /// <summary> A generic iterator interface</summary>
    [Guid("E1A337B7-D59B-11D3-B9BF-00C04F8EDA5F")]
    public interface IInterfaceIterator {
        /// <summary> The current element</summary>
        [return: IInterface]
        object CurrentElement();
        [Browsable(false)]
        int Count {get;}
        /// <summary> Next element exists</summary>
        bool HasMoreElements();
        /// <summary> Retrieves the next object</summary>
        [return: IInterface]
        object NextElement();
        /// <summary> Reset the iterator</summary>
        void Reset();
    }

    /// <summary>
    /// Only the bounds 0 and 359 are named, and enums are not range-checked, so any other ushort
    /// can still be cast in.
    /// </summary>
    public enum TDegree : ushort {
        MinValue = 0,
        MaxValue = 359
    };

    /// <summary>
    /// Eight points run clockwise from the top, so values 0 to 7 step round the shape in 45-degree
    /// order.
    /// </summary>
    public enum TConnectionPoint : byte {
        cpTop,
        cpTopRight,
        cpRight,
        cpBottomRight,
        cpBottom,
        cpBottomLeft,
        cpLeft,
        cpTopLeft
    };

    public enum TArrowOption : byte {
        aoArrowAtStart,
        aoArrowAtEnd,
        aoFillHead,
        aoClosedHead,
        aoDrawCaption
    };

    /// <summary>
    /// Each flag is 1 shifted by the matching TArrowOption ordinal; for example aoFillHead has
    /// ordinal 2 and so value 4, and aoArrowAtEnd|aoFillHead gives 6, which still fits in a byte.
    /// </summary>
    [Serializable]
    [Flags]
    public enum TArrowOptions : byte {
        aoArrowAtStart = 1,
        aoArrowAtEnd = 2,
        aoFillHead = 4,
        aoClosedHead = 8,
        aoDrawCaption = 16
    };

    public enum TBufferState : byte {
        bsUnknown,
        bsRead,
        bsWrite
    };

    public delegate int TCompareFunc(object Object1, object Object2);

    /// <summary>
    /// Only -1 and 1 are named, but 0, the default value, is still a valid member.
    /// </summary>
    public enum TBalanceFactor : sbyte {
        MinValue = -1,
        MaxValue = 1
    };

    public enum TCompareStringsOption : byte {
        csoStartsWith,
        csoEndsWith,
        csoContains,
        csoEquals
    };

    public delegate bool TCompareStringsFunction(string ASubText, string AText);
}
