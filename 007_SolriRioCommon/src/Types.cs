/*
 * Declares the shared enumerations, flag sets, subranges and callback delegate types used across
 * this library. Several enums come in pairs: an ordinal element type and a Flags set type linked
 * by TSetElementTypeAttribute. In the pairs declared here, each set member's value is 1 shifted
 * left by the element's ordinal. Subrange types name only their bounds, and TUnitName tags some
 * types with a unit name.
 */
using System;
using Borland.Delphi;

namespace SolriRio.Common
{
  /// <summary>
  /// Names one ordered pair of the three axes, six in all; IVector's angle accessors take it to
  /// choose the plane.
  /// </summary>
  public enum T2DAxis : byte
  {
    XYAxis = 0,
    XZAxis = 1,
    YXAxis = 2,
    YZAxis = 3,
    ZXAxis = 4,
    ZYAxis = 5,
  }

  public enum TArrowOption : byte
  {
    aoArrowAtStart = 0,
    aoArrowAtEnd = 1,
    aoFillHead = 2,
    aoClosedHead = 3,
    aoDrawCaption = 4,
  }

  /// <summary>
  /// Set counterpart of TArrowOption: aoClosedHead is ordinal 3 there and 1 &lt;&lt; 3 = 8 here, so
  /// aoArrowAtStart | aoArrowAtEnd is 3.
  /// </summary>
  [Serializable]
  [Flags]
  [Borland.Delphi.TSetElementTypeAttribute(typeof(TArrowOption))]
  public enum TArrowOptions : byte
  {
    aoArrowAtStart = 1,
    aoArrowAtEnd = 2,
    aoFillHead = 4,
    aoClosedHead = 8,
    aoDrawCaption = 16,
  }

  /// <summary>
  /// Subrange from -1 to 1 stored in an sbyte; only the bounds are named, so 0 is reached by a cast
  /// such as (TBalanceFactor)0.
  /// </summary>
  [Borland.Delphi.TSubrangeAttribute]
  [Borland.Delphi.TInt32SubrangeAttribute(-1, 1, typeof(sbyte))]
  public enum TBalanceFactor : sbyte
  {
    MinValue = -1,
    MaxValue = 1,
  }

  public enum TBufferState : byte
  {
    bsUnknown = 0,
    bsRead = 1,
    bsWrite = 2,
  }

  public delegate int TCompareFunc(object Object1, object Object2);

  public delegate int TCompareTextProc(string S1, string S2);

  /// <summary>
  /// Subrange of 0 to 359 stored in a ushort, because 359 exceeds a byte's range.
  /// </summary>
  [Borland.Delphi.TUInt32SubrangeAttribute(0u, 359u, typeof(ushort))]
  [Borland.Delphi.TSubrangeAttribute]
  public enum TDegree : ushort
  {
    MinValue = 0,
    MaxValue = 359,
  }

  public enum TDeltaAttribute : byte
  {
    daBold = 0,
    daColor = 1,
    daFace = 2,
    daItalic = 3,
    daSize = 4,
    daStrikeOut = 5,
    daUnderline = 6,
  }

  [Serializable]
  [Borland.Delphi.TSetElementTypeAttribute(typeof(TDeltaAttribute))]
  [Flags]
  public enum TDeltaAttributes : byte
  {
    daBold = 1,
    daColor = 2,
    daFace = 4,
    daItalic = 8,
    daSize = 16,
    daStrikeOut = 32,
    daUnderline = 64,
  }

  public delegate bool TFirstLastFunc(object O);

  public delegate void TFontEvent(object Sender, ref Borland.Vcl.TFont Font);

  /// <summary>
  /// The Method and Proc delegates share identical signatures but are distinct types, so one cannot
  /// be assigned to the other without wrapping it in a new delegate.
  /// </summary>
  public delegate bool TForEachFilterMethod(object Sender, int Index, string AString, object AObject, int ATag);

  public delegate bool TForEachFilterProc(object Sender, int Index, string AString, object AObject, int ATag);

  public delegate void TForEachObjectMethod(object Sender, int Index, string AString, object AObject, int ATag);

  public delegate void TForEachObjectProc(object Sender, int Index, string AString, object AObject, int ATag);

  public delegate void TForEachProc(object O);

  public enum TGHashType : byte
  {
    htTruncation = 0,
    htDivision = 1,
    htMidSquare = 2,
    htFolding = 3,
  }

  public enum TGradientDirection : byte
  {
    gdDownRight = 0,
    gdDown = 1,
    gdDownLeft = 2,
    gdRight = 3,
    gdLeft = 4,
    gdUpRight = 5,
    gdUp = 6,
    gdUpLeft = 7,
  }

  public enum TGradientOrientation : byte
  {
    diHorizontal = 0,
    diVertical = 1,
  }

  public enum THeapOrder : byte
  {
    hpIncreasing = 0,
    hpDecreasing = 1,
  }

  public delegate int TICompareFunc(object Item1, object Item2);

  public delegate void TINotifyEvent(object Sender);

  public delegate void TListElementChangeEvent(object Sender, int Index);

  public delegate int TListSortCompare2(object Item1, object Item2);

  /// <summary>
  /// Nine flags need the value 256, which does not fit in a byte, hence the ushort base type.
  /// </summary>
  [Serializable]
  [Borland.Delphi.TSetElementTypeAttribute(typeof(Borland.Vcl.TPixelFormat))]
  [Flags]
  public enum TPixelFormats : ushort
  {
    pfDevice = 1,
    pf1bit = 2,
    pf4bit = 4,
    pf8bit = 8,
    pf15bit = 16,
    pf16bit = 32,
    pf24bit = 64,
    pf32bit = 128,
    pfCustom = 256,
  }

  public delegate bool TPostFixBoolQueryFunction(object Value);

  public delegate bool TPostFixBoolQueryMethod(object Value);

  public delegate int TPostFixIntQueryFunction(object Value);

  public delegate int TPostFixIntQueryMethod(object Value);

  public enum TPriorityOrder : byte
  {
    poDecreasing = 0,
    poIncreasing = 1,
  }

  public enum TProgressDirection : byte
  {
    pdForward = 0,
    pdBackward = 1,
  }

  public enum TProgressDisplayType : byte
  {
    dtAllProgress = 0,
    dtCurrentProgress = 1,
  }

  public enum TProgressOrientation : byte
  {
    poHorizontal = 0,
    poVertical = 1,
  }

  public enum TRSShapeStyle : byte
  {
    ssRectangle = 0,
    ssEllipse = 1,
    ssImage = 2,
    ssDiamond = 3,
    ssLeftTriangle = 4,
    ssRightTriangle = 5,
    ssUpTriangle = 6,
    ssDownTriangle = 7,
    ssRoundRect = 8,
    ssSquare = 9,
    ssCircle = 10,
    ssRoundSquare = 11,
    /// <summary>
    /// The following members take implicit values continuing from 11, so ss3DRectangle is 12 and
    /// ss3DRoundSquare is 23.
    /// </summary>
    ss3DRectangle,
    ss3DEllipse,
    ss3DImage,
    ss3DDiamond,
    ss3DLeftTriangle,
    ss3DRightTriangle,
    ss3DUpTriangle,
    ss3DDownTriangle,
    ss3DRoundRect,
    ss3DSquare,
    ss3DCircle,
    ss3DRoundSquare
  }

  /// <summary>
  /// Set counterpart of TRSShapeStyle: its 24 flags reach 1 &lt;&lt; 23 = 8388608, beyond 16 bits,
  /// so the base type is uint.
  /// </summary>
  [Serializable]
  [TUnitName("SolriRio.Common.RSGraphics")]
  [TSetElementType(typeof(TRSShapeStyle))]
  [Flags]
  public enum TRSShapeStyles : uint
  {
    ssRectangle = 1,
    ssEllipse = 2,
    ssImage = 4,
    ssDiamond = 8,
    ssLeftTriangle = 16,
    ssRightTriangle = 32,
    ssUpTriangle = 64,
    ssDownTriangle = 128,
    ssRoundRect = 256,
    ssSquare = 512,
    ssCircle = 1024,
    ssRoundSquare = 2048,
    ss3DRectangle = 4096,
    ss3DEllipse = 8192,
    ss3DImage = 16384,
    ss3DDiamond = 32768,
    ss3DLeftTriangle = 65536,
    ss3DRightTriangle = 131072,
    ss3DUpTriangle = 262144,
    ss3DDownTriangle = 524288,
    ss3DRoundRect = 1048576,
    ss3DSquare = 2097152,
    ss3DCircle = 4194304,
    ss3DRoundSquare = 8388608

  }

  [TUnitName("SolriRio.Common.HelperFunctions")]
  public delegate Boolean TCompareStringsFunction(String ASubText, String AText);

  [TUnitName("SolriRio.Common.HelperFunctions")]
  public enum TCompareStringsOption : byte
  {
    csoStartsWith,
    csoEndsWith,
    csoContains,
    csoEquals
  }

  /// <summary>
  /// Defines a value used when sorting values.
  /// </summary>
  [TUnitName("SolriRio.Common.Structures")]
  public enum TSortOrder : byte
  {
    /// <summary>
    /// Ascending order.
    /// </summary>
    soAscending,

    /// <summary>
    /// Descending order.
    /// </summary>
    soDescending
  }

  /// <summary>
  /// Values 0 to 7 follow declaration order, with the names running clockwise from cpTop.
  /// </summary>
  [TUnitName("SolriRio.Common.RSGraphics")]
  public enum TConnectionPoint : byte
  {
    cpTop,
    cpTopRight,
    cpRight,
    cpBottomRight,
    cpBottom,
    cpBottomLeft,
    cpLeft,
    cpTopLeft
  }

  public enum TRegExMatchType : byte
  {
    reNone = 0,
    reAnyChar = 1,
    reChar = 2,
    reCharSet = 3,
    reNotCharSet = 4,
    reTerminal = 5,
    reUnused = 6,
  }

  public enum TShape : byte
  {
    sRect = 0,
    sCircle = 1,
    sIsoscelesTriangle = 2,
    sRightTriangle = 3,
  }

  public enum TShapeOrientation : byte
  {
    soUp = 0,
    soDown = 1,
    soLeft = 2,
    soRight = 3,
  }

  public delegate bool TSkipTest(char Character);

  public enum TStreamTokenType : byte
  {
    sttNone = 0,
    sttAtom = 1,
    sttString = 2,
    sttInteger = 3,
    sttFloat = 4,
    sttVariable = 5,
  }

  /// <summary>
  /// sttNone has value 1 here, so a set that contains sttNone differs from the empty set, whose
  /// value is 0.
  /// </summary>
  [Serializable]
  [Flags]
  [Borland.Delphi.TSetElementTypeAttribute(typeof(TStreamTokenType))]
  public enum TStreamTokenTypes : byte
  {
    sttNone = 1,
    sttAtom = 2,
    sttString = 4,
    sttInteger = 8,
    sttFloat = 16,
    sttVariable = 32,
  }

  public enum TStringOpsType : byte
  {
    soCaseSensitive = 0,
    soCaseInsensitive = 1,
    soCaseSensitiveLocale = 2,
    soCaseInsensitiveLocale = 3,
  }

  public delegate int TStringsSortCompare(Borland.Vcl.TStrings List, int Index1, int Index2);

  public enum TTraversalOrder : byte
  {
    toPreOrder = 0,
    toInOrder = 1,
    toPostOrder = 2,
  }

  /// <summary>
  /// Type of the operation argument that IVector.Apply takes.
  /// </summary>
  public enum TVectorOperation : byte
  {
    voAdd = 0,
    voCrossProduct = 1,
    voDivide = 2,
    voMultiply = 3,
    voSubtract = 4,
    voNormalize = 5,
  }
}
