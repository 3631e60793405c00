// Stand-in for Borland's unit StdCtrls (Borland.Vcl): headless standard controls. An edit keeps its
// text and selection and takes typed characters (WM_CHAR); a list box keeps its items the way the
// window would (LB_INSERTSTRING to its message handlers); buttons click; all paint plainly.
// Written from the callers in this project; not Borland's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi;
using Msg = Borland.Vcl.Units.Messages;

namespace Borland.Vcl
{
    public enum TEditCharCase { ecNormal, ecUpperCase, ecLowerCase }
    /// <summary>
    /// Only two styles here; VCL's TListBoxStyle also has lbOwnerDrawVariable, lbVirtual and
    /// lbVirtualOwnerDraw.
    /// </summary>
    public enum TListBoxStyle { lbStandard, lbOwnerDrawFixed }
    /// <summary>
    /// Only odSelected exists in this stub, so DrawItem never gets the other states that VCL's
    /// TOwnerDrawState set carries, such as odFocused or odDisabled.
    /// </summary>
    [Flags] public enum TOwnerDrawState { odSelected = 1 }
    /// <summary>
    /// There is no cbGrayed here, unlike VCL's TCheckBoxState, so a check box in this stub only
    /// toggles between two states and has no AllowGrayed cycle.
    /// </summary>
    public enum TCheckBoxState { cbUnchecked, cbChecked }
    /// <summary>
    /// VCL's TComboBoxStyle also has csOwnerDrawFixed and csOwnerDrawVariable; this stub has only
    /// the three plain styles.
    /// </summary>
    public enum TComboBoxStyle { csDropDown, csSimple, csDropDownList }
    /// <summary>
    /// VCL's TTextLayout also has tlBottom; here any layout other than tlCenter draws the caption
    /// at the top.
    /// </summary>
    public enum TTextLayout { tlTop, tlCenter }
    public delegate void TDrawItemEvent(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State);
    public struct TCreateParams { public string Caption; public int Style, ExStyle, X, Y, Width, Height; public uint WndParent; }

    /// <summary>Draws a control's caption in its client area (the headless face of a captioned control).</summary>
    static class Face
    {
        /// <summary>A caption as shown: "&" marks the accelerator and goes, "&&" shows one "&".</summary>
        public static string Shown(string s) => s.Replace("&&", "\u0001").Replace("&", "").Replace('\u0001', '&');
        public static void Caption(TCanvas c, TControl ctl, TRect r, TAlignment align, bool center)
        {
            string s = Shown(ctl.Caption);
            c.Brush.Style = TBrushStyle.bsClear;
            c.Font = ctl.Font;
            int w = c.TextWidth(s), h = c.TextHeight("Wg");
            int x = align == TAlignment.taCenter ? (r.Left + r.Right - w) / 2 : align == TAlignment.taRightJustify ? r.Right - w : r.Left;
            c.TextOut(x, center ? (r.Top + r.Bottom - h) / 2 : r.Top, s);
        }
        public static void Frame(TCanvas c, TRect r, TColor color)
        {
            c.Brush.Style = TBrushStyle.bsClear; c.Pen.Color = color; c.Pen.Style = TPenStyle.psSolid; c.Pen.Width = 1;
            c.Rectangle(r);
        }
    }

    public class TCustomLabel : TGraphicControl
    {
        public TCustomLabel(Component AOwner) : base(AOwner) { }
        public TAlignment Alignment { get; set; }
        public TTextLayout Layout { get; set; }
        /// <summary>Its caption on its colour.</summary>
        protected internal override void Paint()
        {
            // The label always fills its client rectangle with its colour before drawing the
            // caption; this stub has no Transparent property, whereas a VCL label with Transparent
            // set leaves its background unpainted.
            Canvas.Brush.Style = TBrushStyle.bsSolid; Canvas.FillRect(ClientRect);
            Face.Caption(Canvas, this, ClientRect, Alignment, Layout == TTextLayout.tlCenter);
        }
    }
    public class TLabel : TCustomLabel { public TLabel(Component AOwner) : base(AOwner) { } }

    /// <summary>An edit box: its text, selection, change event; typed characters go in at the caret.</summary>
    public class TCustomEdit : TWinControl
    {
        int FSelStart, FSelLength;
        public TCustomEdit(Component AOwner) : base(AOwner) { Color = TColor.clWindow; TabStop = true; }
        public TNotifyEvent OnChange { get; set; }
        public int MaxLength { get; set; }
        public bool ReadOnly { get; set; }
        public char PasswordChar { get; set; }
        public TEditCharCase CharCase { get; set; }
        public bool AutoSelect { get; set; } = true;
        public bool HideSelection { get; set; } = true;
        public bool OEMConvert { get; set; }
        public TBorderStyle BorderStyle { get; set; } = TBorderStyle.bsSingle;
        public bool Modified { get; set; }
        public int SelStart { get => Math.Min(FSelStart, Text.Length); set { FSelStart = Math.Max(0, Math.Min(value, Text.Length)); FSelLength = 0; } }
        public int SelLength { get => Math.Min(FSelLength, Text.Length - SelStart); set => FSelLength = Math.Max(0, value); }
        public string SelText
        {
            get => Text.Substring(SelStart, SelLength);
            set { int s = SelStart; Text = Text.Substring(0, s) + value + Text.Substring(s + SelLength); FSelStart = s + (value ?? "").Length; FSelLength = 0; Modified = true; }
        }
        public void SelectAll() { FSelStart = 0; FSelLength = Text.Length; }
        protected internal virtual void Change() => OnChange?.Invoke(this);
        public override void CMTextChanged(ref TMessage Message) { base.CMTextChanged(ref Message); Change(); }
        /// <summary>A typed character: backspace deletes before the caret, others replace the selection (upper/lower per CharCase).</summary>
        internal override void CharTyped(char c)
        {
            if (ReadOnly) return;
            if (c == (char)8)
            {
                if (SelLength == 0 && SelStart > 0) { int s = SelStart - 1; FSelStart = s; FSelLength = 1; }
                SelText = "";
                return;
            }
            if (c < ' ') return;
            if (CharCase == TEditCharCase.ecUpperCase) c = char.ToUpper(c); else if (CharCase == TEditCharCase.ecLowerCase) c = char.ToLower(c);
            if (MaxLength > 0 && Text.Length - SelLength >= MaxLength) return;
            SelText = c.ToString();
        }
        protected internal override void SetText(string Value)
        {
            base.SetText(Value);
            if (FSelStart > Text.Length) FSelStart = Text.Length;
        }
        /// <summary>WM_PASTE: the clipboard's text replaces the selection.</summary>
        internal override void DefaultMessage(ref TMessage m)
        {
            if (m.Msg == Msg.WM_PASTE) { if (!ReadOnly) SelText = TEditAction.Clipboard; }
            else base.DefaultMessage(ref m);
        }
        internal override void PaintWindow(TBitmap bmp)
        {
            base.PaintWindow(bmp);
            var c = bmp.Canvas;
            Face.Frame(c, new TRect(0, 0, Width, Height), TColor.clBtnShadow);
            c.Font = Font; c.Brush.Style = TBrushStyle.bsClear;
            PaintText(c);
        }
        /// <summary>The text on one line, centred vertically.</summary>
        internal virtual void PaintText(TCanvas c) => c.TextOut(3, (Height - c.TextHeight("Wg")) / 2, PasswordChar != '\0' ? new string(PasswordChar, Text.Length) : Text);
    }
    public class TEdit : TCustomEdit
    {
        public class __nf879fcaef5ed11a2535ec8ac : __na21253d601aa31a4612b438b
        {
            public static readonly __nf879fcaef5ed11a2535ec8ac __nb235c1e93c71e7796b98d39c = new __nf879fcaef5ed11a2535ec8ac();
            public __nf879fcaef5ed11a2535ec8ac() { FInstanceTypeHandle = typeof(TEdit).TypeHandle; }
            public override object __n44d8890f883820620ec58307(Component AOwner) => Activator.CreateInstance(InstanceType(), new object[] { AOwner });
        }
        public TEdit(Component AOwner) : base(AOwner) { Width = 121; Height = 21; }
    }

    /// <summary>A multi-line edit: its text is its Lines.</summary>
    public class TCustomMemo : TCustomEdit
    {
        readonly TMemoStrings FLines;
        class TMemoStrings : TStringList
        {
            readonly TCustomMemo memo;
            public TMemoStrings(TCustomMemo memo) { this.memo = memo; }
            protected internal override void Changed() { base.Changed(); if (UpdateCount == 0) memo.LinesChanged(); }
        }
        bool syncing;
        public TCustomMemo(Component AOwner) : base(AOwner) { FLines = new TMemoStrings(this); }
        void LinesChanged()
        {
            if (syncing) return;
            syncing = true;
            try { var t = FLines.Text; base.SetText(t.EndsWith(Environment.NewLine) ? t.Substring(0, t.Length - Environment.NewLine.Length) : t); }
            finally { syncing = false; }
        }
        protected internal override void SetText(string Value)
        {
            base.SetText(Value);
            if (syncing) return;
            syncing = true;
            try { FLines.Text = Value; } finally { syncing = false; }
        }
        public TStrings Lines { get => FLines; set => FLines.Assign(value); }
        public bool WantReturns { get; set; } = true;
        /// <summary>The lines from the top, wrapped at the memo's width (WordWrap, the default), as many as fit whole.</summary>
        internal override void PaintText(TCanvas c)
        {
            int lh = c.TextHeight("Wg");
            var r = new TRect(3, 2, Width - 3, 2 + (Height - 4) / lh * lh);
            // There is no WordWrap property in this stub, so the text always wraps at the memo's
            // width; in VCL, setting WordWrap to False keeps long lines unwrapped.
            Units.Windows.DrawText(c.Handle, Text, -1, ref r, Units.Windows.DT_NOPREFIX | Units.Windows.DT_WORDBREAK);
        }
        internal override void CharTyped(char c) { if (c == '\r' && WantReturns) SelText = Environment.NewLine; else base.CharTyped(c); }
    }
    public class TMemo : TCustomMemo { public TMemo(Component AOwner) : base(AOwner) { } }

    /// <summary>A list box: its items live "in the window" and change through its messages and virtuals.</summary>
    public class TCustomListBox : TWinControl
    {
        internal readonly List<string> FItems = new List<string>();
        internal readonly List<object> FData = new List<object>();
        internal readonly List<bool> FSelected = new List<bool>();
        readonly TListBoxStrings FStrings;
        readonly TControlCanvas FCanvas = new TControlCanvas();
        string FPending;
        int FHorizontalExtent;
        int FItemIndex = -1;
        bool FSorted;

        /// <summary>The Items of a list box: each change goes to the list box.</summary>
        class TListBoxStrings : TStrings
        {
            readonly TCustomListBox box;
            public TListBoxStrings(TCustomListBox box) { this.box = box; }
            protected internal override string Get(int Index) { box.Check(Index); return box.FItems[Index]; }
            protected internal override int GetCount() => box.FItems.Count;
            protected internal override object GetObject(int Index) { box.Check(Index); return box.FData[Index]; }
            protected internal override void PutObject(int Index, object AObject) => box.SetItemData(Index, AObject);
            protected internal override void Put(int Index, string S) { int i = box.ItemIndex; var o = GetObject(Index); box.DeleteString(Index); box.InsertString(Index, S); box.SetItemData(Index, o); box.ItemIndex = i; }
            public override int Add(string S) => box.InsertString(box.Sorted ? -1 : box.FItems.Count, S);
            public override void Insert(int Index, string S) => box.InsertString(Index, S);
            public override void Delete(int Index) => box.DeleteString(Index);
            public override void Clear() => box.ResetContent();
        }
        void Check(int Index) { if (Index < 0 || Index >= FItems.Count) throw new EStringListError(Units.SysUtils.Format(Units.RTLConsts.SListIndexError, new object[] { Index })); }

        public TCustomListBox(Component AOwner) : base(AOwner) { FStrings = new TListBoxStrings(this); Color = TColor.clWindow; TabStop = true; Width = 121; Height = 97; }
        public TStrings Items { get => FStrings; set => FStrings.Assign(value); }
        public TCanvas Canvas => FCanvas;
        public bool Sorted { get => FSorted; set { FSorted = value; if (value) { var s = new TStringList(); s.Assign(FStrings); s.Sorted = true; FStrings.Assign(s); } } }
        public bool MultiSelect { get; set; }
        public TListBoxStyle Style { get; set; }
        public int ItemHeight { get; set; } = 13;
        public int TopIndex { get; set; }
        public TDrawItemEvent OnDrawItem { get; set; }
        public int ItemIndex
        {
            get => FItemIndex < FItems.Count ? FItemIndex : -1;
            set { FItemIndex = value >= -1 && value < FItems.Count ? value : -1; for (int i = 0; i < FSelected.Count; i++) FSelected[i] = i == FItemIndex; }
        }
        public bool get_Selected(int Index) { Check(Index); return FSelected[Index]; }
        /// <summary>Selects item Index; -1 stands for every item (LB_SETSEL).</summary>
        public void set_Selected(int Index, bool Value)
        {
            if (Index == -1) { for (int i = 0; i < FSelected.Count; i++) FSelected[i] = Value; return; }
            Check(Index); FSelected[Index] = Value; if (Value && !MultiSelect) ItemIndex = Index;
        }
        public void Clear() => ResetContent();
        public int ItemAtPos(TPoint Pos, bool Existing) { int i = TopIndex + Pos.Y / Math.Max(1, ItemHeight); return i < FItems.Count ? i : Existing ? -1 : FItems.Count; }
        public TRect ItemRect(int Index) { int y = (Index - TopIndex) * ItemHeight; return new TRect(0, y, ClientWidth, y + ItemHeight); }

        /// <summary>Inserts S at Index (-1: where the sort order puts it, or at the end) through LB_INSERTSTRING.</summary>
        internal int InsertString(int Index, string S)
        {
            if (Index == -1 && !FSorted) Index = FItems.Count;
            FPending = S ?? "";
            int r = Perform(FSorted ? Msg.LB_ADDSTRING : Msg.LB_INSERTSTRING, Index, 0);
            FPending = null;
            return r;
        }
        internal override void DefaultMessage(ref TMessage m)
        {
            switch (m.Msg)
            {
                case Msg.LB_ADDSTRING:
                case Msg.LB_INSERTSTRING:
                    int i = m.WParam;
                    if (m.Msg == Msg.LB_ADDSTRING || i < 0)
                    {
                        i = FItems.Count;
                        if (FSorted) { i = 0; while (i < FItems.Count && Units.SysUtils.AnsiCompareText(FItems[i], FPending) <= 0) i++; }
                    }
                    if (i > FItems.Count) { m.Result = -1; break; }
                    FItems.Insert(i, FPending ?? ""); FData.Insert(i, null); FSelected.Insert(i, false);
                    if (FItemIndex >= i) FItemIndex++;
                    m.Result = i;
                    break;
                case Msg.LB_DELETESTRING:
                    Check(m.WParam);
                    FItems.RemoveAt(m.WParam); FData.RemoveAt(m.WParam); FSelected.RemoveAt(m.WParam);
                    if (FItemIndex == m.WParam) FItemIndex = -1; else if (FItemIndex > m.WParam) FItemIndex--;
                    m.Result = FItems.Count;
                    break;
                case Msg.LB_RESETCONTENT: FItems.Clear(); FData.Clear(); FSelected.Clear(); FItemIndex = -1; break;
                case Msg.LB_SETHORIZONTALEXTENT: FHorizontalExtent = m.WParam; break;
                case Msg.LB_GETHORIZONTALEXTENT: m.Result = FHorizontalExtent; break;
                default: base.DefaultMessage(ref m); break;
            }
        }
        protected internal virtual void DeleteString(int Index) => Perform(Msg.LB_DELETESTRING, Index, 0);
        protected internal virtual void ResetContent() => Perform(Msg.LB_RESETCONTENT, 0, 0);
        protected internal virtual void SetItemData(int Index, object AData) { Check(Index); FData[Index] = AData; }
        [MessageMethod(Msg.WM_SIZE)] public virtual void WMSize(ref TWMSize Message) { }
        internal override void BoundsResized() { base.BoundsResized(); Perform(Msg.WM_SIZE, 0, (Height << 16) | (Width & 0xFFFF)); }
        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            int i = ItemAtPos(new TPoint(X, Y), true);
            if (Button == TMouseButton.mbLeft && i >= 0) { ItemIndex = i; Click(); }
            base.MouseDown(Button, Shift, X, Y);
        }
        protected internal virtual void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
        {
            if (OnDrawItem != null) { OnDrawItem(this, Index, Rect, State); return; }
            FCanvas.FillRect(Rect);
            FCanvas.TextOut(Rect.Left + 2, Rect.Top, FItems[Index]);
        }
        internal override void PaintWindow(TBitmap bmp)
        {
            base.PaintWindow(bmp);
            FCanvas.PaintOn(bmp, this, () =>
            {
                for (int i = TopIndex; i < FItems.Count && (i - TopIndex) * ItemHeight < Height; i++)
                {
                    FCanvas.ItemColours(this, FSelected[i]);
                    DrawItem(i, ItemRect(i), FSelected[i] ? TOwnerDrawState.odSelected : 0);
                }
                Face.Frame(FCanvas, new TRect(0, 0, Width, Height), TColor.clBtnShadow);
            });
        }
    }
    public class TListBox : TCustomListBox
    {
        public class __nc9aa52b87b0ed6aa1569e71a : __na21253d601aa31a4612b438b
        {
            public static readonly __nc9aa52b87b0ed6aa1569e71a __nb235c1e93c71e7796b98d39c = new __nc9aa52b87b0ed6aa1569e71a();
            public __nc9aa52b87b0ed6aa1569e71a() { FInstanceTypeHandle = typeof(TListBox).TypeHandle; }
            public override object __n44d8890f883820620ec58307(Component AOwner) => Activator.CreateInstance(InstanceType(), new object[] { AOwner });
        }
        public TListBox(Component AOwner) : base(AOwner) { }
    }

    /// <summary>A push button: clicking sets the form's ModalResult to its own.</summary>
    public class TButtonControl : TWinControl
    {
        public TButtonControl(Component AOwner) : base(AOwner) { TabStop = true; }
    }
    public class TButton : TButtonControl
    {
        public TButton(Component AOwner) : base(AOwner) { Width = 75; Height = 25; }
        public int ModalResult { get; set; }
        public bool Default { get; set; }
        public bool Cancel { get; set; }
        protected internal override void Click()
        {
            var f = GetParentForm(this);
            if (f != null && ModalResult != 0) f.ModalResult = ModalResult;
            base.Click();
        }
        internal override void PaintWindow(TBitmap bmp)
        {
            base.PaintWindow(bmp);
            Face.Frame(bmp.Canvas, new TRect(0, 0, Width, Height), TColor.clBtnShadow);
            Face.Caption(bmp.Canvas, this, new TRect(0, 0, Width, Height), TAlignment.taCenter, true);
        }
    }

    /// <summary>A check box: Checked/State, toggled by a click.</summary>
    public class TCustomCheckBox : TButtonControl
    {
        TCheckBoxState FState;
        public TCustomCheckBox(Component AOwner) : base(AOwner) { Width = 97; Height = 17; }
        public TCheckBoxState State { get => FState; set { if (FState != value) { FState = value; base.Click(); } } }
        public bool Checked { get => FState == TCheckBoxState.cbChecked; set => State = value ? TCheckBoxState.cbChecked : TCheckBoxState.cbUnchecked; }
        protected internal override void Click() => Checked = !Checked;
        /// <summary>The linked action's Checked: shown without a click (which would run the action again).</summary>
        internal void ShowChecked(bool Value) => FState = Value ? TCheckBoxState.cbChecked : TCheckBoxState.cbUnchecked;
        internal override void PaintWindow(TBitmap bmp)
        {
            base.PaintWindow(bmp);
            var c = bmp.Canvas;
            int y = (Height - 13) / 2;
            c.Brush.Color = TColor.clWindow; c.Pen.Color = TColor.clBtnShadow; c.Rectangle(0, y, 13, y + 13);
            if (Checked) { c.Pen.Color = TColor.clWindowText; c.MoveTo(3, y + 6); c.LineTo(5, y + 9); c.LineTo(10, y + 3); }
            Face.Caption(c, this, new TRect(17, 0, Width, Height), TAlignment.taLeftJustify, true);
        }
    }
    public class TCheckBox : TCustomCheckBox { public TCheckBox(Component AOwner) : base(AOwner) { } }

    public class TRadioButton : TButtonControl
    {
        bool FChecked;
        public TRadioButton(Component AOwner) : base(AOwner) { }
        public bool Checked
        {
            get => FChecked;
            set
            {
                if (FChecked == value) return;
                FChecked = value;
                if (value && Parent != null) foreach (var c in Parent.Controls) if (c is TRadioButton r && r != this) r.Checked = false;
                if (value) base.Click();
            }
        }
        protected internal override void Click() => Checked = true;
    }

    /// <summary>A combo box: an edit with a list of Items.</summary>
    public class TCustomComboBox : TWinControl
    {
        readonly TStringList FItems = new TStringList();
        int FItemIndex = -1;
        public TCustomComboBox(Component AOwner) : base(AOwner) { Color = TColor.clWindow; TabStop = true; Width = 145; Height = 21; }
        public TNotifyEvent OnChange { get; set; }
        public TStrings Items { get => FItems; set => FItems.Assign(value); }
        public TComboBoxStyle Style { get; set; }
        public bool Sorted { get => FItems.Sorted; set => FItems.Sorted = value; }
        public int ItemIndex
        {
            get => FItemIndex < FItems.Count ? FItemIndex : -1;
            set { FItemIndex = value >= -1 && value < FItems.Count ? value : -1; base.SetText(FItemIndex >= 0 ? FItems[FItemIndex] : Style == TComboBoxStyle.csDropDownList ? "" : Text); }
        }
        protected internal override void SetText(string Value)
        {
            base.SetText(Value);
            FItemIndex = FItems.IndexOf(Value ?? "");
        }
        protected internal virtual void Change() => OnChange?.Invoke(this);
        internal override void CharTyped(char c)
        {
            if (Style == TComboBoxStyle.csDropDownList || c < ' ') return;
            // Typed characters always go on the end of the text, with no caret or selection,
            // whereas the edit part of a VCL combo box inserts at the caret and replaces any
            // selected text.
            SetText(Text + c); Change();
        }
        internal override void PaintWindow(TBitmap bmp)
        {
            base.PaintWindow(bmp);
            Face.Frame(bmp.Canvas, new TRect(0, 0, Width, Height), TColor.clBtnShadow);
            bmp.Canvas.Font = Font; bmp.Canvas.Brush.Style = TBrushStyle.bsClear;
            bmp.Canvas.TextOut(3, (Height - bmp.Canvas.TextHeight("Wg")) / 2, Text);
        }
    }
    public class TComboBox : TCustomComboBox { public TComboBox(Component AOwner) : base(AOwner) { } }

    /// <summary>A frame with a caption around other controls.</summary>
    public class TCustomGroupBox : TCustomControl
    {
        public TCustomGroupBox(Component AOwner) : base(AOwner) { Width = 185; Height = 105; }
        /// <summary>
        /// The insets are fixed here, 15 pixels at the top and 2 on the other sides; VCL's group
        /// box derives its top inset from the text height of its font.
        /// </summary>
        protected internal override void AdjustClientRect(ref TRect Rect) { Rect.Top += 15; Rect.Left += 2; Rect.Right -= 2; Rect.Bottom -= 2; }
        protected internal override void Paint()
        {
            Face.Frame(Canvas, new TRect(0, 7, Width, Height), TColor.clBtnShadow);
            Canvas.Brush.Color = Color; Canvas.Brush.Style = TBrushStyle.bsSolid;
            Canvas.Font = Font;
            if (Caption.Length > 0) Canvas.TextOut(8, 0, Caption);
        }
    }
    public class TGroupBox : TCustomGroupBox { public TGroupBox(Component AOwner) : base(AOwner) { } }

}
