/*
 * Keeps a font whose attributes are split in two: those flagged in Deltas belong to this font, and
 * the rest are copied from an original font that the OnGetOriginalFont handler supplies on
 * request. Outside an update, a change to the font asks the handler for the original and passes it
 * to UpdateDeltas(Font). UpdateNonDelta pulls the unflagged attributes back from that original.
 * The Updating flag stops these updates from re-entering each other through Changed. TRSDeltaFont
 * re-exposes the same members unchanged.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common {
[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.RSDeltaFont")]
public partial class TRSCustomDeltaFont : Borland.Vcl.TFont {
  /// <summary>
  /// Bit set of TDeltaAttributes flags. A set flag (daBold, daItalic, daStrikeOut, daUnderline,
  /// daColor, daFace or daSize) keeps that attribute out of the copy made by UpdateNonDelta.
  /// </summary>
  internal TDeltaAttributes FDeltas;
  internal TFontEvent FOnGetOriginalFont;
  internal bool FUpdating;

  internal void SetDeltas([In]TDeltaAttributes Value) => FDeltas = Value;

  /// <summary>
  /// Deltas is written out for streaming only when at least one flag is set; an empty set counts as
  /// the default.
  /// </summary>
  internal bool IsDeltasStored() => !(this.get_Deltas() == 0);

  /// <summary>
  /// While Updating is true the deltas are not recomputed, so the property writes made inside
  /// UpdateNonDelta do not call back into UpdateDeltas; base.Changed still runs in both cases.
  /// </summary>
  protected internal override void Changed() {
    if (!this.Updating)
      this.UpdateDeltas();
    base.Changed();
  }

  protected internal void UpdateDeltas() {
    if (this.get_OnGetOriginalFont() != null) {
      Borland.Vcl.TFont Font = null;
      // The handler gets a null font by reference and is expected to set it; if it leaves it null,
      // nothing is updated.
      this.get_OnGetOriginalFont()(this, ref Font);
      if (Font != null)
        this.UpdateDeltas(Font);
    }
  }

  protected internal void UpdateNonDelta() {
    if (this.get_OnGetOriginalFont() != null) {
      Borland.Vcl.TFont Font = null;
      this.get_OnGetOriginalFont()(this, ref Font);
      if (Font != null)
        this.UpdateNonDelta(Font);
    }
  }

  protected internal bool Updating {
    get => FUpdating;
    set => FUpdating = value;
  }

  public virtual void UpdateNonDelta(Borland.Vcl.TFont Font) {
    // Set display properties of TFont to the original values of Font for

//    attributes that aren't included in Deltas


    if (!this.Updating) {
      // Set before the property writes below, which can raise Changed; the outer check turns a
      // nested call into a no-op, and the finally resets the flag even when a write throws.
      this.FUpdating = true;
      try {
        // Style is built in a local copy so all four style bits go in with one assignment.
        // Example: Deltas = [daBold], Font.Style = [fsItalic] and own Style = [fsBold] give
        // [fsBold, fsItalic].
        var AStyle = Style; //* Make copy of property */
        if ((this.get_Deltas() & TDeltaAttributes.daBold) == 0) {
          if ((Font.Style & TFontStyles.fsBold) != 0)
            AStyle |= TFontStyles.fsBold;
          else 
            AStyle &= ~TFontStyles.fsBold;
        }
        if ((this.get_Deltas() & TDeltaAttributes.daItalic) == 0) {
          if ((Font.Style & TFontStyles.fsItalic) != 0)
            AStyle |= TFontStyles.fsItalic;
          else 
            AStyle &= ~TFontStyles.fsItalic;
        }
        if ((this.get_Deltas() & TDeltaAttributes.daStrikeOut) == 0) {
          if ((Font.Style & TFontStyles.fsStrikeOut) != 0)
            AStyle |= TFontStyles.fsStrikeOut;
          else 
            AStyle &= ~TFontStyles.fsStrikeOut;
        }
        if ((this.get_Deltas() & TDeltaAttributes.daUnderline) == 0) {
          if ((Font.Style & TFontStyles.fsUnderline) != 0)
            AStyle |= TFontStyles.fsUnderline;
          else 
            AStyle &= ~TFontStyles.fsUnderline;
        }
        Style = AStyle; //* Assign copy to property */
        // Color, face name and size follow the same rule: each is copied from Font unless its flag
        // is in Deltas.
        if ((this.get_Deltas() & TDeltaAttributes.daColor) == 0)
          Color = Font.Color;
        if ((this.get_Deltas() & TDeltaAttributes.daFace) == 0)
          Name = Font.Name;
        if ((this.get_Deltas() & TDeltaAttributes.daSize) == 0)
          Size = Font.Size;
      }
      finally {
        FUpdating = false;
      }
    }
  }

  [MethodImpl(MethodImplOptions.Synchronized)]
  public TFontEvent get_OnGetOriginalFont() => FOnGetOriginalFont;
  [MethodImpl(MethodImplOptions.Synchronized)]
  public void set_OnGetOriginalFont(TFontEvent Value) => FOnGetOriginalFont = Value;
  /// <summary>
  /// Holds one handler only: adding replaces any earlier handler, and removing clears it only when
  /// the given handler is the one held.
  /// </summary>
  [BrowsableAttribute(false)]
  public event TFontEvent OnGetOriginalFont { [MethodImpl(MethodImplOptions.Synchronized)] add { this.set_OnGetOriginalFont(value); } [MethodImpl(MethodImplOptions.Synchronized)] remove { if (this.get_OnGetOriginalFont() == value) this.set_OnGetOriginalFont(null); } }
  [System.Runtime.CompilerServices.SpecialName()]
  public TDeltaAttributes get_Deltas() => FDeltas;
  [System.Runtime.CompilerServices.SpecialName()]
  public void set_Deltas([In]TDeltaAttributes Value) => SetDeltas(Value);
  public bool stored_Deltas() => IsDeltasStored();

  /// <summary>
  /// Runs the static constructor of SolriRio.Common.Units.RSDeltaFont before this class is first
  /// used.
  /// </summary>
  static TRSCustomDeltaFont() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSDeltaFont).TypeHandle);
}
[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.RSDeltaFont")]
public partial class TRSDeltaFont : TRSCustomDeltaFont {
  /// <summary>
  /// Pass-throughs that publish the inherited event and Deltas accessors unchanged.
  /// </summary>
  [MethodImpl(MethodImplOptions.Synchronized)]
  public TFontEvent get_OnGetOriginalFont() => base.get_OnGetOriginalFont();
  [MethodImpl(MethodImplOptions.Synchronized)]
  public void set_OnGetOriginalFont(TFontEvent Value) => base.set_OnGetOriginalFont(Value);
  public event TFontEvent OnGetOriginalFont { [MethodImpl(MethodImplOptions.Synchronized)] add { base.OnGetOriginalFont += value; } [MethodImpl(MethodImplOptions.Synchronized)] remove { base.OnGetOriginalFont -= value; } }
  [System.Runtime.CompilerServices.SpecialName()]
  public TDeltaAttributes get_Deltas() => base.get_Deltas();
  [System.Runtime.CompilerServices.SpecialName()]
  public void set_Deltas([In]TDeltaAttributes Value) => base.set_Deltas(Value);
  public bool stored_Deltas() => base.stored_Deltas();

  static TRSDeltaFont() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSDeltaFont).TypeHandle);
}
}
