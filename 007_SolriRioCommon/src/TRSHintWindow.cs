/*
 * A hint window that hides itself after a timed interval. ActivateHint enables an owned timer
 * before showing the hint, and when the timer fires, TimeOut turns it off and hides the window.
 * Interval reads and writes the timer's interval, with range checks between its unsigned value and
 * int. Paint draws the caption word-wrapped with a small inset.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common {
[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.RSHintWindow")]
public partial class TRSHintWindow : Borland.Vcl.THintWindow {
  protected bool Disposed_;
  internal int GetInterval() {
    // The timer stores an unsigned value; anything above int.MaxValue turns negative in the cast
    // and is rejected with ERangeError.
    uint Result = Timer.Interval;
    if ((int) Result < 0)
      throw new ERangeError("Range check error");
    return (int) Result;
  }

  internal void SetInterval([In]int Value) {
    TTimer T = Timer;
    // Negative intervals are rejected rather than wrapped to large unsigned values.
    if (Value < 0)
      throw new ERangeError("Range check error");
    T.Interval = (uint) Value;
  }

  [MessageMethod(45074)]
  public virtual void CMTextChanged(ref TMessage Message) {
    base.CMTextChanged(ref Message);
  }

  protected internal override void Paint() {
    Borland.Vcl.TRect R = ClientRect;
    // The text is inset 2 pixels from the left and top edges only.
    R.Left += 2;
    R.Top += 2;
    this.Canvas.Font = Font;
    int Flags = 0x0810 | DrawTextBiDiModeFlagsReadingOnly(); // DT_WORDBREAK or DT_NOPREFIX
    if (Flags < 0)
      throw new ERangeError("Range check error");
    // A length of -1 lets DrawText measure the caption itself.
    Borland.Vcl.Units.Windows.DrawText(this.Canvas.Handle, this.Caption, -1, ref R, (uint) Flags);
  }

  protected internal virtual void TimeOut(System.Object Sender) {
    // The timer is turned off before hiding, so it fires once per activation.
    this.Timer.Enabled = false;
    this.HideHint();
  }

  protected internal void SetActivating([In]bool Value) => FActivating = Value;

  protected internal bool Activating => FActivating;

  internal Borland.Vcl.TTimer FTimer;
  internal bool FActivating;

  public TRSHintWindow(System.ComponentModel.Component AOwner) : base(AOwner) {
    this.Color = Borland.Vcl.Units.Forms.Application.HintColor;
    // The timer is owned by the window and stays off until ActivateHint runs.
    this.FTimer = new Borland.Vcl.TTimer(this);
    this.FTimer.Enabled = false;
    this.FTimer.OnTimer = TimeOut;
  }

  public override void Destroy() {
    if (!this.Disposed_) {
      // Disposed_ stops a second Destroy from freeing the timer again.
      this.FTimer.Free();
      base.Destroy();
      this.Disposed_ = true;
    }
  }

  public override void ActivateHint(Borland.Vcl.TRect Rect, [In]string AHint) {
    // Activating blocks a nested call while the base ActivateHint runs; the finally clears it even
    // if showing the hint fails.
    if (!this.Activating) {
      this.FActivating = true;
      try {
        this.Timer.Enabled = true;
        base.ActivateHint(Rect, AHint);
      }
      finally {
        FActivating = false;
      }
    }
  }

  public void ActivateHint(Borland.Vcl.TPoint Point, [In]string AHint) {
    // Sizes the hint with the screen width as its widest allowed width, then moves the rectangle
    // so its origin lands on Point.
    Borland.Vcl.TRect R = this.CalcHintRect(Borland.Vcl.Units.Forms.Screen.Width, AHint, null);
    Borland.Vcl.Units.Windows.OffsetRect(ref R, Point.X, Point.Y);
    this.ActivateHint(R, AHint);
  }

  public virtual void HideHint() {
    // Acts only when a window handle exists and is visible; 0 is SW_HIDE.
    if (this.HandleAllocated() && (Borland.Vcl.Units.Windows.IsWindowVisible(this.Handle) != ((Borland.Delphi.LongBool)0)))
      Borland.Vcl.Units.Windows.ShowWindow(this.Handle, 0);
  }

  /// <summary>
  /// Properties
  /// </summary>
  [DefaultValue(1000)]
  [BrowsableAttribute(true)]
  public int Interval { get => GetInterval(); [param: In]set => SetInterval(value); }

  [BrowsableAttribute(false)]
  public Borland.Vcl.TTimer Timer => FTimer;

  /// <summary>
  /// Accessor pairs that re-expose the inherited BiDiMode, Caption, Color and Font, with their
  /// stored tests.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName()]
  public Borland.Vcl.TBiDiMode get_BiDiMode() => base.BiDiMode;
  [System.Runtime.CompilerServices.SpecialName()]
  public void set_BiDiMode(TBiDiMode Value) => base.BiDiMode = Value;
  public bool stored_BiDiMode() => base.stored_BiDiMode();
  [System.Runtime.CompilerServices.SpecialName()]
  [return: TCaption]
  public string get_Caption() => base.Caption;
  [System.Runtime.CompilerServices.SpecialName()]
  public void set_Caption([In][TCaption]string Value) => base.Caption = Value;
  public bool stored_Caption() => base.stored_Caption();
  [System.Runtime.CompilerServices.SpecialName()]
  public Borland.Vcl.TColor get_Color() => base.Color;
  [System.Runtime.CompilerServices.SpecialName()]
  public void set_Color(TColor Value) => base.Color = Value;
  public bool stored_Color() => base.stored_Color();
  [System.Runtime.CompilerServices.SpecialName()]
  public TFont get_Font() => base.Font;
  [System.Runtime.CompilerServices.SpecialName()]
  public void set_Font(TFont Value) => base.Font = Value;
  public bool stored_Font() => base.stored_Font();

  static TRSHintWindow() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSHintWindow).TypeHandle);
}
}
