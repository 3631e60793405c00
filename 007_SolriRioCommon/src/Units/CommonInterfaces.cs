using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolriRio.Common.Units {

/// <remarks>
/// Description:  Common interfaces.  Containing ICloneable assign etc.
/// </remarks>
public sealed class CommonInterfaces { // interface
  // end implementation
}

}

namespace SolriRio.Common {

// ICloneable.cs 
[GuidAttribute("2D42CCDB-D296-11D3-B9BB-00C04F8EDA5F")]
public interface ICloneable {
  /// <summary>
  /// Assign the values of the passed types.
  /// </summary>
  void Assign([In, IInterface] object AValue);
  /// <summary>
  /// Assign the passed type
  /// </summary>
  void Assign(System.MarshalByRefObject Source);
  /// <summary>
  /// Assign this instance to the passed type
  /// </summary>
  void AssignTo(System.MarshalByRefObject Dest);
  /// <summary>
  /// Return a new instance whose states are identical to that of the instance.
  /// </summary>
  [return: IInterface] object Clone();
  /// <summary>
  /// Return True if the value passed is the same as this instance.
  /// </summary>
  bool Equals([In, IInterface] object AValue);
  /// <summary>
  /// Tag is typed as a Variant, so it can hold values of any kind.
  /// </summary>
  [return: Variant] object GetTag();
  [BrowsableAttribute(false)][Variant]
  object Tag {
  [return: Variant]
    get;
  [param: In]
  [param: Variant]
  set;
  }
  void SetTag([In, Variant] object Value);
}

// IIntegerLocation.cs 
[GuidAttribute("A5F2D8D8-915C-4DCE-99C1-B0547D004D76")]
public interface IIntegerLocation {
  /// <summary>
  /// Integer counterpart of ILocation, with no cloning.
  /// </summary>
  int GetX();
  [BrowsableAttribute(false)]
  int X {
    get;
    set;
  }
  int GetY();
  [BrowsableAttribute(false)]
  int Y {
    get;
    set;
  }
  int GetZ();
  [BrowsableAttribute(false)]
  int Z {
    get;
    set;
  }
  void SetX(int Value);
  void SetY(int Value);
  void SetZ(int Value);
  /// <summary>
  /// Sets all three coordinates in one call.
  /// </summary>
  void SetXYZ(int X, int Y, int Z);
}

// IInterfaceIterator.cs 
[GuidAttribute("E1A337B7-D59B-11D3-B9BF-00C04F8EDA5F")]
public interface IInterfaceIterator {
  /// <summary>
  /// Return the element that the Iterator is currently on.
  /// </summary>
  [return: IInterface] object CurrentElement();
  /// <summary>
  /// Get Count
  /// </summary>
  [BrowsableAttribute(false)]
  int Count { get; }
  /// <summary>
  /// Return true if it has more elements (.NextElement returns a valid object)
  /// </summary>
  bool HasMoreElements();
  /// <summary>
  /// Return the Next element in the objects.
  /// </summary>
  [return: IInterface] object NextElement();
  /// <summary>
  /// Reset the Iterator on the first element
  /// </summary>
  void Reset();
}

// IIterator.cs 
[GuidAttribute("F83E4161-A296-11D3-B992-00C04F8EDA5F")]
public interface IIterator {
  /// <summary>
  /// Return the element that the Iterator is currently on.
  /// </summary>
  object CurrentElement();
  /// <summary>
  /// Get Count
  /// </summary>
  [BrowsableAttribute(false)]
  int Count { get; }
  /// <summary>
  /// Return true if it has more elements (.NextElement returns a valid object)
  /// </summary>
  bool HasMoreElements();
  /// <summary>
  /// Return the Next element in the objects.
  /// </summary>
  object NextElement();
  /// <summary>
  /// Reset the Iterator on the first element
  /// </summary>
  void Reset();
}

// ILocation.cs 
[GuidAttribute("5F9BAB2B-8390-4309-8BE9-8EDF14FED450")]
public interface ILocation : ICloneable {
  /// <summary>
  /// Float coordinates that can also be cloned and assigned through ICloneable.
  /// </summary>
  float GetX();
  [BrowsableAttribute(false)]
  float X {
    get;
    set;
  }
  float GetY();
  [BrowsableAttribute(false)]
  float Y {
    get;
    set;
  }
  float GetZ();
  [BrowsableAttribute(false)]
  float Z {
    get;
    set;
  }
  void SetX(float Value);
  void SetY(float Value);
  void SetZ(float Value);
  void SetXYZ(float X, float Y, float Z);
}

// IObjectIterator.cs 
[GuidAttribute("E1A337B8-D59B-11D3-B9BF-00C04F8EDA5F")]
public interface IObjectIterator {
  /// <summary>
  /// Return the element that the Iterator is currently on.
  /// </summary>
  object CurrentElement();
  /// <summary>
  /// Get Count
  /// </summary>
  [BrowsableAttribute(false)]
  int Count { get; }
  /// <summary>
  /// Return true if it has more elements (.NextElement returns a valid object)
  /// </summary>
  bool HasMoreElements();
  /// <summary>
  /// Return the Next element in the objects.
  /// </summary>
  object NextElement();
  /// <summary>
  /// Reset the Iterator on the first element
  /// </summary>
  void Reset();
}

// IStreamToken.cs 
[GuidAttribute("CCE9541F-DBBC-42B9-B420-C6F5AAFA67D1")]
public interface IBaseStreamToken : ICloneable {
  /// <summary>
  /// A token that can be cloned and carries its type, source line, number, text and leading
  /// whitespace.
  /// </summary>
  int GetDataType();
  [BrowsableAttribute(false)]
  int DataType {
    get;
    [param: In]
    set;
  }
  /// <summary>
  /// Return the line number for this token.
  /// </summary>
  int GetLineNumber();
  [BrowsableAttribute(false)]
  int LineNumber {
    get;
    [param: In]
    set;
  }
  /// <summary>
  /// Get the number stored in this token.
  /// </summary>
  double GetNumber();
  [BrowsableAttribute(false)]
  double Number {
    get;
    [param: In]
    set;
  }
  string GetText();
  [BrowsableAttribute(false)]
  string Text {
    get;
    [param: In]
    set;
  }
  void SetDataType([In] int Value);
  void SetLineNumber([In] int Value);
  void SetNumber([In] double Value);
  void SetText([In] string Value);
  string GetWhitespace();
  [BrowsableAttribute(false)]
  string Whitespace {
    get;
    [param: In]
    set;
  }
  void SetWhitespace([In] string Value);
  /// <summary>
  /// Declared new so the token's text form is part of the interface and not only the one inherited
  /// from object.
  /// </summary>
  new string ToString();
  [BrowsableAttribute(false)]
  string AsString { get; }
}

[GuidAttribute("B6310763-2490-4DF2-B478-8CCE8BEB8E86")]
public interface IBaseStreamTokenList : ICloneable {
  /// <summary>
  /// A cloneable, indexable list of stream tokens.
  /// </summary>
  int GetValueCount();
  [BrowsableAttribute(false)]
  int ValueCount { get; }
  IBaseStreamToken Get(int Index);
  [IndexerName("Value")]
  [BrowsableAttribute(false)]
  IBaseStreamToken this[int Index] {
    get;
    [param: In]
    set;
  }
  void Put(int Index, [In] IBaseStreamToken Value);
  bool Equals([In] IBaseStreamTokenList AList);
  /// <summary>
  /// Declared new so list comparison is part of the interface contract.
  /// </summary>
  new bool Equals(object AList);
  int Add([In] IBaseStreamToken Item);
  void Clear();
  IBaseStreamToken First();
  int IndexOf([In] IBaseStreamToken Item);
  void Insert(int Index, [In] IBaseStreamToken Item);
  IBaseStreamToken Last();
  void Delete(int Index);
  void Append([In] IBaseStreamTokenList List);
  int Remove([In] IBaseStreamToken Item);
  new string ToString();
  [BrowsableAttribute(false)]
  string AsString { get; }
}

// IStreamable.cs 
[GuidAttribute("B139B46D-3C87-11D4-BA0E-00C04F8EDA5F")]
public interface IStreamable {
  string GetClassName();
  /// <summary>
  /// Load the implementors attributes from the stream.
  /// </summary>
  void LoadFromStream(Borland.Vcl.TStream Stream);
  /// <summary>
  /// Save the implementors attributes to the stream.
  /// </summary>
  void SaveToStream(Borland.Vcl.TStream Stream);
}

[GuidAttribute("B139B46E-3C87-11D4-BA0E-00C04F8EDA5F")]
public interface IDTStreamable {
  /// <summary>
  /// Streaming through TReader and TWriter, as against the raw streams of IStreamable.
  /// </summary>
  string GetClassName();
  void ReadData(Borland.Vcl.TReader Reader);
  void WriteData(Borland.Vcl.TWriter Writer);
}

// IStringIterator.cs 
[GuidAttribute("F83E4162-A296-11D3-B992-00C04F8EDA5F")]
public interface IStringIterator {
  /// <summary>
  /// Return the element that the Iterator is currently on.
  /// </summary>
  string CurrentElement();
  /// <summary>
  /// Get Count
  /// </summary>
  [BrowsableAttribute(false)]
  int Count { get; }
  /// <summary>
  /// Return true if it has more elements (.NextElement returns a valid object)
  /// </summary>
  bool HasMoreElements();
  /// <summary>
  /// Return the Next element in the objects.
  /// </summary>
  string NextElement();
  /// <summary>
  /// Reset the Iterator on the first element
  /// </summary>
  void Reset();
}

// IStringsOwner.cs 
public interface IStringsOwner {
  /// <summary>
  /// Callbacks a strings list sends to its owner before and after changes, and for each replace,
  /// delete or clear.
  /// </summary>
  void StringsChanged(object Sender);
  void StringsChanging(object Sender);
  /// <summary>
  /// Put a new string at the index (i.e. replace the old one)
  /// </summary>
  void Put(object Sender, [In] int Index, string s);
  /// <summary>
  /// Put a new object at the index (i.e. replace the old one)
  /// </summary>
  void PutObject(object Sender, [In] int Index, [In] object AObject);
  void DeleteObject(object Sender, [In] int Index);
  void ClearStrings(object Sender);
}

}
