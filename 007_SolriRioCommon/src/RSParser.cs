/*
 * Splits a string into tokens separated by any character in Delimiters, moving a 1-based Position
 * forward with Next and backward with Previous. Each successful step sets Token to the token found
 * and RestOfText to the text after it. SkipDelimiters and SkipText both walk the text through
 * SkipCharacters; they differ only in the SkipTest predicate they install in the shared field
 * first. TokenCount runs the same forward walk from the start and caches the result until Text or
 * Delimiters changes. TGParser publishes the protected properties.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common {

[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GParser")]
public partial class TGCustomParser : System.Object {
  internal void SetDelimiters (string Value) {
    if (System.String.CompareOrdinal(Value ?? "", this.FDelimiters ?? "") != 0) {
      // An empty or null delimiter set becomes a single space, so this setter never stores an
      // empty set.
      if (System.String.CompareOrdinal(Value ?? "", "") == 0)
        Value = " ";
      this.FDelimiters = Value;
      // changed

      this.FChanged = true;
    }
  }

  internal void SetPosition (int Value) {
    // Position is clamped to the range 0 through Length+1: 0 is where Previous stops, and Length+1
    // lies past the last character. Example: for "abc", 9 becomes 4 and -2 becomes 0.
    if (Value != this.FPosition) {
      if (Value < 0)
        Value = 0;
      else if (Value > (this.Text?.Length ?? 0) + 1)
        Value = (this.Text?.Length ?? 0) + 1;
      this.FPosition = Value;
    }
  }

  internal void SetText (string Value) {
    // FChanged is raised only when the text really differs, but position, rest and token are reset
    // on every assignment, including one with the same text.
    if (System.String.CompareOrdinal(this.FText ?? "", Value ?? "") != 0) {
      this.FText = Value;
      // changed

      this.FChanged = true;
    }
    // Writes the field directly, bypassing the clamp in SetPosition.
    this.FPosition = 1;
    this.FRestOfText = Value;
    this.FToken = "";
  }

  internal int GetTokenCount () {
    int Result;
    int Position;
    // The cached count is reused until Text or Delimiters changes. Constructing with an empty or
    // null string leaves FChanged false and the count at its default of 0, which is the right
    // count.
    if (!this.FChanged)
      Result = this.FTokenCount;
    else {
      Result = 0;
      // The walk moves Position, so the position is saved and restored afterwards; Token and
      // RestOfText keep the values set for the last token counted.
      Position = this.Position;
      this.Position = 1;
      try {
        while (this.Next()) {
          checked {
            Result ++;
          }
        }
      }
      finally {
        this.FPosition = Position;
      }
      this.FTokenCount = Result;
      this.FChanged = false;
    }
    return Result;
  }

  /// <summary>
  /// Copies a 1-based substring. An Index below 1 is raised to 1, Count is cut to what remains, and
  /// an Index past the end or a non-positive Count gives an empty string. Example: ("abc", 2, 10)
  /// gives "bc" and ("abc", 4, 1) gives "". A null S has length 0, so the method returns before
  /// Substring is reached.
  /// </summary>
  internal static string CopyString(string S, int Index, int Count) {
    int Length = S?.Length ?? 0;
    if (Index < 1)
      Index = 1;
    if ((Index > Length) || (Count <= 0))
      return "";
    if (Count > Length - Index + 1)
      Count = Length - Index + 1;
    return S.Substring(Index - 1, Count);
  }

  internal string FDelimiters;
  internal int FPosition;
  internal string FRestOfText;
  internal string FText;
  internal string FToken;
  internal int FTokenCount;
  protected internal bool FChanged;
  /// <summary>
  /// Predicate that SkipCharacters stops on; SkipDelimiters or SkipText sets it just before each
  /// walk.
  /// </summary>
  protected internal TSkipTest SkipTest;

  protected internal string Delimiters { get => FDelimiters; set => SetDelimiters(value); }

  protected internal int Position { get => FPosition; set => SetPosition(value); }

  protected internal string RestOfText => FRestOfText;

  protected internal string Token => FToken;

  public TGCustomParser([In]string AString) {
    // The default delimiters are space, carriage return and line feed.
    this.FDelimiters = " \r\n";
    this.Text = AString;
  }

  public virtual bool First() {
    this.Position = 1;
    return this.Next();
  }

  /// <summary>
  /// Position is 1-based; a token may start on the last character. Example: for "a b", the first
  /// call gives "a" and Position 2, the next gives "b" and Position 4, then it returns false; set
  /// to Position 3, the next call gives "b".
  /// </summary>
  public virtual bool Next() {
    int Step;
    bool Result = false;
    // A Position past the end means no tokens are left.
    if (this.Position <= (this.Text?.Length ?? 0)) {
      // Skips leading delimiters. If only delimiters remain, the second check fails and Token
      // keeps its earlier value.
      this.Position += this.SkipDelimiters(1);
      if (this.Position <= (this.Text?.Length ?? 0)) {
        Step = this.SkipText(1);
        this.FToken = CopyString(this.Text, this.Position, Step);
        this.Position += Step;
        // A count of Length is only an upper bound; CopyString cuts it to the characters that
        // follow the token.
        this.FRestOfText = CopyString(this.Text, this.Position, this.Text?.Length ?? 0);
        Result = true;
      }
    }
    return Result;
  }

  public virtual bool Previous() {
    int Step;
    bool Result = false;
    // A Position past the end is pulled back to the last character, so the backward walk starts
    // inside the text.
    if (this.Position > (this.Text?.Length ?? 0))
      this.Position = this.Text?.Length ?? 0;
    if (this.Position > 0) {
      Step = this.SkipDelimiters(-1);
      this.Position -= Step;
      if (this.Position > 0) {
        Step = this.SkipText(-1);
        // After the delimiter walk, Position sits on the token's last character, so the token
        // starts Step-1 before it. Example: for "a b" from Position 4, Position is clamped to 3
        // and the call gives Token "b", RestOfText "" and Position 2; the next call gives "a", "
        // b" and 0.
        this.FToken = CopyString(this.Text, this.Position - Step + 1, Step);
        this.FRestOfText = CopyString(this.Text, this.Position + 1, this.Text?.Length ?? 0);
        this.Position -= Step;
        Result = true;
      }
    }
    return Result;
  }

  public virtual bool Last() {
    this.Position = this.Text?.Length ?? 0;
    return this.Previous();
  }

  /// <summary>
  /// Pos returns the 1-based place of the character within Delimiters, or 0 when it is absent.
  /// </summary>
  protected internal bool IsADelimiter(char Character) => Borland.Delphi.Units.System.Pos(new System.String(Character, 1), this.Delimiters) > 0;

  protected internal bool IsAToken(char Character) => Borland.Delphi.Units.System.Pos(new System.String(Character, 1), this.Delimiters) == 0;

  protected internal void SetRestOfText(string Value) => this.FRestOfText = Value;

  protected internal void SetToken(string Value) => this.FToken = Value;

  protected internal virtual int SkipCharacters(int Step) {
    int I;
    int Result = 0;
    if (Step != 0) {
      I = this.Position;
      // Text is indexed from 0, hence I-1. The walk stops at either end of the text or at the
      // first character the predicate accepts, and it returns the number of characters passed
      // times the step size.
      while ((I >= 1) && (I <= (this.Text?.Length ?? 0)) && !this.SkipTest((this.Text[I - 1]))) {
        checked {
          I += Step;
          Result += Math.Abs(Step);
        }
      }
    }
    return Result;
  }

  protected internal int SkipDelimiters(int Step) {
    // Skipping delimiters means walking until a token character is met, so the stop test is
    // IsAToken; SkipText uses the opposite test.
    this.SkipTest = this.IsAToken;
    return this.SkipCharacters(Step);
  }

  protected internal virtual int SkipText(int Step) {
    this.SkipTest = this.IsADelimiter;
    return this.SkipCharacters(Step);
  }

  [BrowsableAttribute(false)]
  public int TokenCount => GetTokenCount();

  [BrowsableAttribute(true)]
  public string Text { get => FText; set => SetText(value); }

  public void Free() => Borland.Delphi.TObjectHelper.Free(this);

  [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
  public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => Borland.Delphi.TObjectHelper.ClassType(this);

  [TMethod(4)]
  public static string ClassName(TGCustomParser.MetaClass Self) => Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.__na21253d601aa31a4612b438b)Self);

  [TMethod(4)]
  public static bool ClassNameIs(TGCustomParser.MetaClass Self, [In] string Name) => Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.__na21253d601aa31a4612b438b)Self, Name);

  [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
  [TMethod(4)]
  public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TGCustomParser.MetaClass Self) => Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.__na21253d601aa31a4612b438b)Self);

  [TMethod(4)]
  public static System.Type ClassInfo(TGCustomParser.MetaClass Self) => Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.__na21253d601aa31a4612b438b)Self);

  [TMethod(4)]
  public static bool InheritsFrom(TGCustomParser.MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.__na21253d601aa31a4612b438b)Self, AClass);

  [TMethod(4)]
  public static System.Reflection.MemberInfo MethodAddress(TGCustomParser.MetaClass Self, [In] string AName) => Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.__na21253d601aa31a4612b438b)Self, AName);

  [TMethod(4)]
  public static string MethodName(TGCustomParser.MetaClass Self, System.Reflection.MemberInfo ACode) => Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.__na21253d601aa31a4612b438b)Self, ACode);

  public object FieldAddress([In] string AName) => Borland.Delphi.TObjectHelper.FieldAddress(this, AName);

  public void Dispatch(ref object Message) => Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);

  static TGCustomParser() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GParser).TypeHandle);
}
[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GParser")]
public partial class TGParser : TGCustomParser {
  // Parsing strings using common delimiters


  [BrowsableAttribute(true)]
  public string Delimiters { get => base.Delimiters; set => base.Delimiters = value; }

  [BrowsableAttribute(true)]
  public int Position { get => base.Position; set => base.Position = value; }

  [BrowsableAttribute(true)]
  public string RestOfText => base.RestOfText;

  [BrowsableAttribute(true)]
  public string Token => base.Token;

  public TGParser([In]string AString) : base(AString) {
  }

  static TGParser() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GParser).TypeHandle);
}
}
