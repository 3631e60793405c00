/*
 * Holds the shared enumerations, flag-set types and callback delegate signatures used across the
 * common graphics, data-structure, stream, font and string-list code. For TArrowOptions and
 * TDeltaAttributes, each flag equals 1 shifted left by the ordinal of the matching element enum
 * named in TSetElementType. Subrange enums record their legal range in attributes but name only
 * the end values. Delegates fix the signatures of comparison, iteration, filtering and query
 * callbacks.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;


namespace SolriRio.Common
{
    //
    // TArrowOption defines the options used when drawing an arrow
    //
    [TUnitName("SolriRio.Common.RSGraphics")]
    public enum TArrowOption : byte
    {
        /// <summary>
        /// The ordinal here matches a flag in TArrowOptions: aoFillHead has ordinal 2, so its flag
        /// is 1 &lt;&lt; 2 = 4.
        /// </summary>
        aoArrowAtStart,
        aoArrowAtEnd,
        aoFillHead,
        aoClosedHead,
        aoDrawCaption
    }

    [Serializable]
    [TUnitName("SolriRio.Common.RSGraphics")]
    [Flags]
    [TSetElementType(typeof(TArrowOption))]
    public enum TArrowOptions : byte
    {
        /// <summary>
        /// Values are powers of two so options combine with bitwise OR: arrows at both ends is
        /// aoArrowAtStart | aoArrowAtEnd = 3, and all five together is 31, which fits the byte
        /// base.
        /// </summary>
        aoArrowAtStart = 1,
        aoArrowAtEnd = 2,
        aoFillHead = 4,
        aoClosedHead = 8,
        aoDrawCaption = 16
    };

    //
    // TBalanceFactor describe the two unbalanced states of a node in an AVL-Tree
    //
    [TInt32Subrange(-1, 1, typeof(sbyte))]
    [TUnitName("SolriRio.Common.GTree")]
    [TSubrange()]
    public enum TBalanceFactor : sbyte
    {
        /// <summary>
        /// Only the ends -1 and 1 are named; the middle value 0 lies inside the declared subrange
        /// and is reached by casting, since a C# enum can hold any value of its sbyte base.
        /// </summary>
        MinValue = -1,
        MaxValue = 1
    }

    //
    // TBufferState describes the buffer state of a stream.
    //
    [TUnitName("SolriRio.Common.GStreams")]
    public enum TBufferState : byte
    {
        /// <summary>
        /// bsUnknown is ordinal 0, so a zeroed or default field of this type reads as bsUnknown.
        /// </summary>
        bsUnknown,
        bsRead,
        bsWrite
    };

    [TUnitName("SolriRio.Common.DataStructures")]
    public delegate Int32 TCompareFunc(Object Object1, Object Object2);

    [TUnitName("SolriRio.Common.Structures")]
    public delegate Int32 TCompareTextProc(String S1, String S2);

    /// <summary>
    /// The base is ushort because 359 exceeds the byte maximum of 255; values outside 0..359 can
    /// still be stored by casting, so range is kept by the code that assigns them.
    /// </summary>
    [TUInt32Subrange(0u, 359u, typeof(ushort))]
    [TUnitName("SolriRio.Common.RSGraphics")]
    [TSubrange()]
    public enum TDegree : ushort
    {
        MinValue = 0,
        MaxValue = 359
    }
    //
    // TDeltaAttribute defines the font attributes that are translated by 
    // TRSDeltaFont such as Bold, Color, etc.
    //

    [TUnitName("SolriRio.Common.RSDeltaFont")]
    public enum TDeltaAttribute : byte
    {
        /// <summary>
        /// Ordinals 0 to 6 match the flags in TDeltaAttributes: daSize is ordinal 4, so its flag is
        /// 16.
        /// </summary>
        daBold,
        daColor,
        daFace,
        daItalic,
        daSize,
        daStrikeOut,
        daUnderline
    }

    [Serializable]
    [Flags]
    [TSetElementType(typeof(TDeltaAttribute))]
    [TUnitName("SolriRio.Common.RSDeltaFont")]
    public enum TDeltaAttributes : byte
    {
        /// <summary>
        /// Seven flags top out at 64, so the full set, 127, still fits in a byte.
        /// </summary>
        daBold = 1,
        daColor = 2,
        daFace = 4,
        daItalic = 8,
        daSize = 16,
        daStrikeOut = 32,
        daUnderline = 64
    }

    [TUnitName("SolriRio.Common.ListColl")]
    public delegate Boolean TFirstLastFunc(Object O);

    /// <summary>
    /// Font is passed by ref, so a handler can replace the TFont reference the caller holds, not
    /// only change its properties.
    /// </summary>
    [TUnitName("SolriRio.Common.RSDeltaFont")]
    public delegate void TFontEvent(Object Sender, ref TFont Font);

    /// <summary>
    /// The filter delegates return Boolean and the object delegates return void; each Method/Proc
    /// pair has identical parameters, including the Int32 ATag.
    /// </summary>
    [TUnitName("SolriRio.Common.Structures")]
    public delegate Boolean TForEachFilterMethod(Object Sender, Int32 Index, String AString,
        Object AObject, Int32 ATag);

    [TUnitName("SolriRio.Common.Structures")]
    public delegate Boolean TForEachFilterProc(Object Sender, Int32 Index, String AString, Object AObject,
        Int32 ATag);

    [TUnitName("SolriRio.Common.Structures")]
    public delegate void TForEachObjectMethod(Object Sender, Int32 Index, String AString, Object AObject,
        Int32 ATag);

    [TUnitName("SolriRio.Common.Structures")]
    public delegate void TForEachObjectProc(Object Sender, Int32 Index, String AString, Object AObject,
        Int32 ATag);

    [TUnitName("SolriRio.Common.ListColl")]
    public delegate void TForEachProc(Object O);

    //
    // TGHashType defines the type of hash function used
    //

    [TUnitName("SolriRio.Common.GHashTable")]
    public enum TGHashType : byte
    {
        htTruncation,
        htDivision,
        htMidSquare,
        htFolding
    }

    [TUnitName("SolriRio.Common.RSGraphics")]
    public enum TGradientDirection : byte
    {
        gdDownRight,
        gdDown,
        gdDownLeft,
        gdRight,
        gdLeft,
        gdUpRight,
        gdUp,
        gdUpLeft
    }

    [TUnitName("SolriRio.Common.RSGraphics")]
    public enum TGradientOrientation : byte
    {
        diHorizontal,
        diVertical
    }

    [TUnitName("SolriRio.Common.DataStructures")]
    public enum THeapOrder : byte
    {
        hpIncreasing,
        hpDecreasing
    }

    [TUnitName("SolriRio.Common.DataStructures")]
    public delegate Int32 TICompareFunc([IInterface] Object Item1, [IInterface] Object Item2);

    [TUnitName("SolriRio.Common.CommonInterfaces")]
    public delegate void TINotifyEvent([IInterface] Object Sender);

    [TUnitName("SolriRio.Common.Structures")]
    public delegate void TListElementChangeEvent(Object Sender, Int32 Index);

    [TUnitName("SolriRio.Common.InterfaceCollections")]
    public delegate Int32 TListSortCompare2([IInterface] Object Item1, [IInterface] Object Item2);

    [Serializable]
    [TSetElementType(typeof(TPixelFormat))]
    [TUnitName("SolriRio.Common.RSGraphics")]
    [Flags]
    public enum TPixelFormats : ushort
    {
        /// <summary>
        /// Nine flags reach 256, beyond a byte, so this set uses a ushort base; pfCustom alone is
        /// 256 and the full set is 511.
        /// </summary>
        pfDevice = 1,
        pf1bit = 2,
        pf4bit = 4,
        pf8bit = 8,
        pf15bit = 16,
        pf16bit = 32,
        pf24bit = 64,
        pf32bit = 128,
        pfCustom = 256
    }

    /// <summary>
    /// Each Function/Method pair has the same signature over an [IInterface] Object, returning
    /// Boolean or Int32.
    /// </summary>
    [TUnitName("SolriRio.Common.HelperFunctions")]
    public delegate Boolean TPostFixBoolQueryFunction([IInterface] Object Value);

    [TUnitName("SolriRio.Common.HelperFunctions")]
    public delegate Boolean TPostFixBoolQueryMethod([IInterface] Object Value);

    [TUnitName("SolriRio.Common.HelperFunctions")]
    public delegate Int32 TPostFixIntQueryFunction([IInterface] Object Value);

    [TUnitName("SolriRio.Common.HelperFunctions")]
    public delegate Int32 TPostFixIntQueryMethod([IInterface] Object Value);

    //
    // TPriorityOrder defines the priority heaps ordering
    //
    [TUnitName("SolriRio.Common.GTree")]
    public enum TPriorityOrder : byte
    {
        /// <summary>
        /// TPriorityOrder puts poDecreasing at ordinal 0, while THeapOrder puts hpIncreasing at 0,
        /// so casting one to the other flips the order.
        /// </summary>
        poDecreasing,
        poIncreasing
    }

    [TUnitName("SolriRio.Common.RSGraphics")]
    public enum TProgressDirection : byte
    {
        pdForward,
        pdBackward
    }

    [TUnitName("SolriRio.Common.RSGraphics")]
    public enum TProgressDisplayType : byte
    {
        dtAllProgress,
        dtCurrentProgress
    }

    [TUnitName("SolriRio.Common.RSGraphics")]
    public enum TProgressOrientation : byte
    {
        poHorizontal,
        poVertical
    }

    [TUnitName("SolriRio.Common.RSGraphics")]
    public enum TRSShapeStyle : byte
    {
        /// <summary>
        /// ssRectangle is ordinal 0, the value a default field of this type holds.
        /// </summary>
        ssRectangle,
        ssEllipse,
        ssImage,
        ssDiamond,
        ssLeftTriangle,
        ssRightTriangle,
        ssUpTriangle,
        ssDownTriangle,
        ssRoundRect,
        ssSquare,
        ssCircle,
        ssRoundSquare,
    }
}
