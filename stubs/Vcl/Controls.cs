// Stand-in for Borland's unit Controls (Borland.Vcl; routines in Borland.Vcl.Units.Controls): headless
// controls. No window opens: a control keeps its properties, parent and children, events and focus,
// lays out aligned children, dispatches messages to its [MessageMethod] handlers (the host sends mouse
// and key messages with Perform), and paints through its Canvas onto a bitmap (PaintTo).
// Written from the callers in this project; not Borland's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi;
using Msg = Borland.Vcl.Units.Messages;
using SD = System.Drawing;

namespace Borland.Vcl
{
    public enum TAlign { alNone, alTop, alBottom, alLeft, alRight, alClient }
    public enum TAlignment { taLeftJustify, taRightJustify, taCenter }
    /// <summary>
    /// Only the left and top anchors exist here. VCL also has akRight and akBottom. The layout code
    /// in this stub reads Anchors nowhere, so anchors never move or stretch a control.
    /// </summary>
    [Flags] public enum TAnchors { akLeft = 1, akTop = 2 }
    public enum TMouseButton { mbLeft, mbRight, mbMiddle }
    [Flags] public enum TShiftState { ssShift = 1, ssAlt = 2, ssCtrl = 4, ssLeft = 8, ssRight = 16, ssMiddle = 32, ssDouble = 64 }
    public enum TCursor : short { crDefault = 0, crCross = -3, crDrag = -12, crHSplit = -14, crVSplit = -15, crHandPoint = -21 }
    /// <summary>
    /// TBiDiMode and the other empty enums (TBevelKind, TDragKind, TDragMode, TDragState,
    /// TScalingFlags) have no members in this stub, so only their zero value exists. VCL names the
    /// members of each.
    /// </summary>
    public enum TBiDiMode { }
    public enum TBevelCut { bvNone, bvLowered, bvRaised }
    [Flags] public enum TBevelEdges { beLeft = 1, beTop = 2, beRight = 4, beBottom = 8 }
    public enum TBevelKind { }
    public enum TBorderStyle { bsNone, bsSingle }
    public enum TDragKind { }
    public enum TDragMode { }
    public enum TDragState { }
    public enum TImeMode { imDisable, imClose, imOpen, imDontCare }
    [Flags] public enum TScalingFlags { }
    public enum TModalResult { mrNone, mrOk, mrCancel, mrAbort, mrRetry, mrIgnore, mrYes, mrNo, mrAll, mrNoToAll, mrYesToAll }

    /// <summary>An integer the compiler kept under its Delphi subrange name.</summary>
    public struct TBevelWidth { public int Value; public static implicit operator int(TBevelWidth v) => v.Value; public static implicit operator TBevelWidth(int v) => new TBevelWidth { Value = v }; }
    public struct TBorderWidth { public int Value; public static implicit operator int(TBorderWidth v) => v.Value; public static implicit operator TBorderWidth(int v) => new TBorderWidth { Value = v }; }
    public struct TTabOrder { public int Value; public static implicit operator int(TTabOrder v) => v.Value; public static implicit operator TTabOrder(int v) => new TTabOrder { Value = v }; }

    [AttributeUsage(AttributeTargets.All)] public class TCaptionAttribute : Attribute { }
    /// <summary>Marks a string that names a component (an attribute, and the base of the parts' own name kinds).</summary>
    [AttributeUsage(AttributeTargets.All)] public class TComponentName : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class TImeNameAttribute : Attribute { }

    public delegate void TMouseEvent(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y);
    public delegate void TMouseMoveEvent(object Sender, TShiftState Shift, int X, int Y);
    public delegate void TKeyEvent(object Sender, ref ushort Key, TShiftState Shift);
    public delegate void TKeyPressEvent(object Sender, ref char Key);
    public delegate void TMouseWheelEvent(object Sender, TShiftState Shift, int WheelDelta, TPoint MousePos, ref bool Handled);
    public delegate void TMouseWheelUpDownEvent(object Sender, TShiftState Shift, TPoint MousePos, ref bool Handled);
    public delegate void TCanResizeEvent(object Sender, ref int NewWidth, ref int NewHeight, ref bool Resize);
    public delegate void TConstrainedResizeEvent(object Sender, ref int MinWidth, ref int MinHeight, ref int MaxWidth, ref int MaxHeight);
    public delegate void TContextPopupEvent(object Sender, TPoint MousePos, ref bool Handled);
    public delegate void TDragDropEvent(object Sender, object Source, int X, int Y);
    public delegate void TDragOverEvent(object Sender, object Source, int X, int Y, TDragState State, ref bool Accept);
    public delegate void TEndDragEvent(object Sender, object Target, int X, int Y);
    public delegate void TStartDragEvent(object Sender, ref TDragObject DragObject);
    public delegate void TStartDockEvent(object Sender, ref TDragObject DragObject);
    public delegate void TDockDropEvent(object Sender, TDragObject Source, int X, int Y);
    public delegate void TDockOverEvent(object Sender, TDragObject Source, int X, int Y, TDragState State, ref bool Accept);
    public delegate void TUnDockEvent(object Sender, TControl Client, TWinControl NewTarget, ref bool Allow);
    public delegate void TGetSiteInfoEvent(object Sender, TControl DockClient, ref TRect InfluenceRect, TPoint MousePos, ref bool CanDock);

    public interface IDockManager { }

    /// <summary>What is being dragged.</summary>
    public class TDragObject : TPersistentObject
    {
        public class __n63d46eb2952722c2460b1848 : __na21253d601aa31a4612b438b
        {
            public static readonly __n63d46eb2952722c2460b1848 __nb235c1e93c71e7796b98d39c = new __n63d46eb2952722c2460b1848();
            public __n63d46eb2952722c2460b1848() { FInstanceTypeHandle = typeof(TDragObject).TypeHandle; }
        }
    }

    /// <summary>Minimum and maximum size of a control (0: none).</summary>
    public class TSizeConstraints : TPersistentObject { }

    /// <summary>The canvas of a control: draws on the bitmap the control is being painted into.</summary>
    public class TControlCanvas : TCanvas
    {
        internal TBitmap Target;
        protected internal override SD.Graphics GetGraphics() => Target == null ? null : Target.Canvas.GetGraphics();
        /// <summary>Runs paint with the canvas drawing on bmp, in the font of control c.</summary>
        internal void PaintOn(TBitmap bmp, TControl c, Action paint)
        {
            Target = bmp;
            try { Font = c.Font; paint(); }
            finally { Target = null; }
        }
        /// <summary>The colours of an item of list control c: highlighted when selected.</summary>
        internal void ItemColours(TControl c, bool selected)
        {
            Font = c.Font;
            Brush.Color = selected ? TColor.clHighlight : c.Color;
            Font.Color = selected ? TColor.clHighlightText : c.Font.Color;
        }
    }

    /// <summary>A control: bounds, parent, visibility, font and colour, mouse events, messages.</summary>
    public class TControl : TComponentBase
    {
        internal TWinControl FParent;
        int FLeft, FTop, FWidth, FHeight;
        bool FVisible = true, FEnabled = true;
        string FText = "";
        TAlign FAlign;
        TColor FColor = TColor.clBtnFace;
        readonly TFont FFont = new TFont();
        bool FParentFont = true, FParentColor;
        internal bool FSettingFont;

        public TControl(Component AOwner) : base(AOwner)
        {
            FFont.OnChange = FontChanged;
        }
        void FontChanged(object Sender) { if (!FSettingFont) FParentFont = false; Perform(Msg.CM_FONTCHANGED, 0, 0); }

        // ---- events ----
        public TNotifyEvent OnClick { get; set; }
        public TNotifyEvent OnDblClick { get; set; }
        public TNotifyEvent OnResize { get; set; }
        public TMouseEvent OnMouseDown { get; set; }
        public TMouseEvent OnMouseUp { get; set; }
        public TMouseMoveEvent OnMouseMove { get; set; }
        /// <summary>
        /// TControl in this stub raises none of the wheel, resize-constraint, context-popup, drag
        /// or dock events declared here; they are only stored. VCL fires them from its message
        /// handling.
        /// </summary>
        public TMouseWheelEvent OnMouseWheel { get; set; }
        public TMouseWheelUpDownEvent OnMouseWheelDown { get; set; }
        public TMouseWheelUpDownEvent OnMouseWheelUp { get; set; }
        public TCanResizeEvent OnCanResize { get; set; }
        public TConstrainedResizeEvent OnConstrainedResize { get; set; }
        public TContextPopupEvent OnContextPopup { get; set; }
        public TDragDropEvent OnDragDrop { get; set; }
        public TDragOverEvent OnDragOver { get; set; }
        public TEndDragEvent OnEndDock { get; set; }
        public TEndDragEvent OnEndDrag { get; set; }
        public TStartDockEvent OnStartDock { get; set; }
        public TStartDragEvent OnStartDrag { get; set; }

        // ---- properties ----
        public TWinControl Parent { get => FParent; set => SetParent(value); }
        protected internal virtual void SetParent(TWinControl AParent)
        {
            if (FParent == AParent) return;
            if (AParent == this) throw new EInvalidOperation("A control cannot have itself as its parent");
            FParent?.RemoveControl(this);
            AParent?.InsertControl(this);
        }
        public int Left { get => FLeft; set => SetBounds(value, FTop, FWidth, FHeight); }
        public int Top { get => FTop; set => SetBounds(FLeft, value, FWidth, FHeight); }
        public int Width { get => FWidth; set => SetBounds(FLeft, FTop, value, FHeight); }
        public int Height { get => FHeight; set => SetBounds(FLeft, FTop, FWidth, value); }
        public virtual void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
        {
            if (ALeft == FLeft && ATop == FTop && AWidth == FWidth && AHeight == FHeight) return;
            bool resized = AWidth != FWidth || AHeight != FHeight;
            FLeft = ALeft; FTop = ATop; FWidth = Math.Max(0, AWidth); FHeight = Math.Max(0, AHeight);
            if (resized) { BoundsResized(); Resize(); }
            if (FAlign != TAlign.alNone) FParent?.Realign();
        }
        internal virtual void BoundsResized() { }
        public TRect BoundsRect { get => new TRect(FLeft, FTop, FLeft + FWidth, FTop + FHeight); set => SetBounds(value.Left, value.Top, value.Right - value.Left, value.Bottom - value.Top); }
        public virtual TRect ClientRect => new TRect(0, 0, ClientWidth, ClientHeight);
        public virtual int ClientWidth { get => FWidth; set => Width = value; }
        public virtual int ClientHeight { get => FHeight; set => Height = value; }
        public TPoint ClientOrigin { get { var p = new TPoint(FLeft, FTop); if (FParent != null) { var o = FParent.ClientOrigin; p.X += o.X; p.Y += o.Y; } return p; } }
        public TPoint ScreenToClient(TPoint Point) { var o = ClientOrigin; return new TPoint(Point.X - o.X, Point.Y - o.Y); }
        public TAlign Align { get => FAlign; set { if (FAlign != value) { FAlign = value; FParent?.Realign(); } } }
        public TAnchors Anchors { get; set; } = TAnchors.akLeft | TAnchors.akTop;
        public bool stored_Anchors() => Anchors != (TAnchors.akLeft | TAnchors.akTop);
        /// <summary>
        /// Constraints starts null here, and SetBounds ignores it. VCL creates a TSizeConstraints
        /// with MinWidth, MinHeight, MaxWidth and MaxHeight and keeps the size within them.
        /// </summary>
        public TSizeConstraints Constraints { get; set; }
        public bool AutoSize { get; set; }
        public TBiDiMode BiDiMode { get; set; }
        public bool stored_BiDiMode() => !ParentBiDiMode;
        public bool ParentBiDiMode { get; set; } = true;
        public bool Visible { get => FVisible; set => SetVisible(value); }
        protected internal virtual void SetVisible(bool Value)
        {
            if (FVisible == Value) return;
            FVisible = Value;
            Perform(Msg.CM_VISIBLECHANGED, Value ? 1 : 0, 0);
            FParent?.Realign();
        }
        public bool stored_Visible() => true;
        public bool Showing => FVisible && (FParent == null ? this is TWinControl : FParent.Showing);
        public bool Enabled { get => FEnabled; set { if (FEnabled != value) { FEnabled = value; Perform(Msg.CM_ENABLEDCHANGED, 0, 0); } } }
        public bool stored_Enabled() => true;
        public TColor Color { get => FColor; set { if (FColor != value) { FColor = value; FParentColor = false; Perform(Msg.CM_COLORCHANGED, 0, 0); } } }
        public bool stored_Color() => !FParentColor;
        public bool ParentColor { get => FParentColor; set { FParentColor = value; if (value && FParent != null && FColor != FParent.Color) { FColor = FParent.Color; Perform(Msg.CM_COLORCHANGED, 0, 0); } } }
        public TFont Font { get => FFont; set => FFont.Assign(value); }
        public bool stored_Font() => !FParentFont;
        public bool ParentFont
        {
            get => FParentFont;
            set { FParentFont = value; if (value && FParent != null) { FSettingFont = true; try { FFont.Assign(FParent.Font); } finally { FSettingFont = false; } } }
        }
        public bool ShowHint { get; set; }
        public bool stored_ShowHint() => !ParentShowHint;
        public bool ParentShowHint { get; set; } = true;
        public TCursor Cursor { get; set; }
        public TCursor DragCursor { get; set; } = TCursor.crDrag;
        public TDragKind DragKind { get; set; }
        public TDragMode DragMode { get; set; }
        public TPopupMenu PopupMenu { get; set; }
        public TScalingFlags ScalingFlags { get; set; }
        public bool stored_OnClick() => OnClick != null;
        TBasicAction FAction;
        /// <summary>The action the control runs; it shows the action's caption (while loading, only where it has none of its own)
        /// and, linked to it, the action's Checked.</summary>
        public TBasicAction Action
        {
            get => FAction;
            set
            {
                (FAction as TCustomAction)?.FClients.Remove(this); FAction = value; (value as TCustomAction)?.FClients.Add(this);
                if (value is TCustomAction a && (GetText() == "" || (ComponentState & TComponentState.csLoading) == 0)) Caption = a.Caption;
            }
        }
        public int HelpContext { get; set; }

        // ---- text ----
        protected internal virtual string GetText() => FText;
        protected internal virtual void SetText(string Value)
        {
            if (GetText() == (Value ?? "")) return;
            FText = Value ?? "";
            Perform(Msg.CM_TEXTCHANGED, 0, 0);
        }
        public string Caption { get => GetText(); set => SetText(value); }
        public bool stored_Caption() => true;
        public string Text { get => GetText(); set => SetText(value); }

        // ---- messages ----
        /// <summary>Sends a message to the control's handlers; returns its Result.</summary>
        public int Perform(uint Msg, int WParam, int LParam) => Perform((int)Msg, WParam, LParam);
        /// <summary>
        /// This calls WndProc directly. VCL routes Perform through the WindowProc property, which
        /// this stub lacks, so a message cannot be intercepted by reassigning it.
        /// </summary>
        public int Perform(int Msg, int WParam, int LParam)
        {
            var m = new TMessage(Msg, WParam, LParam);
            WndProc(ref m);
            return m.Result;
        }
        protected internal virtual void WndProc(ref TMessage Message)
        {
            object m = Message;
            TObjectHelper.Dispatch(this, ref m);
            Message = (TMessage)m;
        }
        /// <summary>What no handler took: mouse and key messages become the control's mouse and key events.</summary>
        public virtual void DefaultHandler(ref object Message)
        {
            if (!(Message is TMessage m)) return;
            int x = (short)(m.LParam & 0xFFFF), y = (short)(m.LParam >> 16);
            var shift = KeysToShift(m.WParam);
            switch (m.Msg)
            {
                case Msg.WM_LBUTTONDOWN: MouseDown(TMouseButton.mbLeft, shift | TShiftState.ssLeft, x, y); break;
                case Msg.WM_RBUTTONDOWN: MouseDown(TMouseButton.mbRight, shift | TShiftState.ssRight, x, y); break;
                case Msg.WM_MBUTTONDOWN: MouseDown(TMouseButton.mbMiddle, shift | TShiftState.ssMiddle, x, y); break;
                // Every left-button release clicks here, wherever it lands and even with no press
                // before it. VCL clicks only after a press on the same control, when click events
                // are in its style and the release falls inside it.
                case Msg.WM_LBUTTONUP: MouseUp(TMouseButton.mbLeft, shift, x, y); Click(); break;
                case Msg.WM_RBUTTONUP: MouseUp(TMouseButton.mbRight, shift, x, y); break;
                case Msg.WM_MBUTTONUP: MouseUp(TMouseButton.mbMiddle, shift, x, y); break;
                // A double click here only calls DblClick. VCL also raises a mouse-down with
                // ssDouble for it.
                case Msg.WM_LBUTTONDBLCLK: DblClick(); break;
                case Msg.WM_MOUSEMOVE: MouseMove(shift, x, y); break;
                default: DefaultMessage(ref m); Message = m; break;
            }
        }
        internal virtual void DefaultMessage(ref TMessage m) { }
        /// <summary>
        /// ssAlt is never set here. VCL's KeysToShiftState adds it from the Alt key's state.
        /// </summary>
        static TShiftState KeysToShift(int keys) =>
            ((keys & 4) != 0 ? TShiftState.ssShift : 0) | ((keys & 8) != 0 ? TShiftState.ssCtrl : 0) | ((keys & 1) != 0 ? TShiftState.ssLeft : 0)
            | ((keys & 2) != 0 ? TShiftState.ssRight : 0) | ((keys & 0x10) != 0 ? TShiftState.ssMiddle : 0);

        [MessageMethod(Msg.CM_TEXTCHANGED)] public virtual void CMTextChanged(ref TMessage Message) { Invalidate(); }
        [MessageMethod(Msg.CM_FONTCHANGED)] public virtual void CMFontChanged(ref TMessage Message) { Invalidate(); }
        [MessageMethod(Msg.CM_COLORCHANGED)] public virtual void CMColorChanged(ref TMessage Message) { Invalidate(); }
        [MessageMethod(Msg.CM_VISIBLECHANGED)] public virtual void CMVisibleChanged(ref TMessage Message) { VisibleChanged(); }
        protected internal virtual void VisibleChanged() { }

        // ---- mouse and clicks ----
        protected internal virtual void Click() { if (Action != null && OnClick == null) Action.Execute(); else OnClick?.Invoke(this); }
        protected internal virtual void DblClick() => OnDblClick?.Invoke(this);
        protected internal virtual void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y) => OnMouseDown?.Invoke(this, Button, Shift, X, Y);
        protected internal virtual void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y) => OnMouseUp?.Invoke(this, Button, Shift, X, Y);
        protected internal virtual void MouseMove(TShiftState Shift, int X, int Y) => OnMouseMove?.Invoke(this, Shift, X, Y);
        protected internal virtual void Resize() => OnResize?.Invoke(this);

        // ---- painting ----
        public virtual void Invalidate() { }
        /// <summary>
        /// Invalidate and Update do nothing in this stub, so Repaint and Refresh draw nothing.
        /// Pixels appear only through PaintTo. VCL repaints the window.
        /// </summary>
        public virtual void Update() { }
        public virtual void Repaint() { Invalidate(); Update(); }
        public virtual void Refresh() => Repaint();
        public void Show() => Visible = true;
        /// <summary>
        /// This is always 0 in this stub. VCL gives DT_RTLREADING when the control reads right to
        /// left.
        /// </summary>
        public int DrawTextBiDiModeFlagsReadingOnly() => 0;
        /// <summary>Paints the control (and, for a windowed control, its children) at (X, Y) on Canvas.</summary>
        public virtual void PaintTo(TCanvas Canvas, int X, int Y)
        {
            if (FWidth <= 0 || FHeight <= 0) return;
            using (var bmp = new TBitmap(FWidth, FHeight))
            {
                PaintInto(bmp);
                Canvas.Draw(X, Y, bmp);
            }
        }
        internal virtual void PaintInto(TBitmap bmp) { }
        public override bool HasParent() => true;
        public override Component GetParentComponent() => FParent;
        public override void SetParentComponent(Component Value) { if (Value is TWinControl w) Parent = w; }
        public override void Destroy() { Parent = null; base.Destroy(); }
    }

    /// <summary>A windowed control: holds child controls, lays out the aligned ones, takes the focus and keys.</summary>
    public class TWinControl : TControl
    {
        readonly List<TControl> FControls = new List<TControl>();
        int FAlignLevel;
        public TWinControl(Component AOwner) : base(AOwner) { }

        public TNotifyEvent OnEnter { get; set; }
        public TNotifyEvent OnExit { get; set; }
        public TKeyEvent OnKeyDown { get; set; }
        public TKeyEvent OnKeyUp { get; set; }
        public TKeyPressEvent OnKeyPress { get; set; }
        public TDockDropEvent OnDockDrop { get; set; }
        public TDockOverEvent OnDockOver { get; set; }
        public TGetSiteInfoEvent OnGetSiteInfo { get; set; }
        public TUnDockEvent OnUnDock { get; set; }

        public int ControlCount => FControls.Count;
        public TControl get_Controls(int Index) => FControls[Index];
        public TControl[] Controls => FControls.ToArray();
        bool FHandleAllocated;
        /// <summary>The window's handle; the first read creates the window (CreateWnd, which asks CreateParams).</summary>
        public uint Handle { get { if (!FHandleAllocated) CreateHandle(); return GdiHandles.Of(this); } }
        public bool HandleAllocated() => FHandleAllocated;
        public void HandleNeeded() { if (!FHandleAllocated) CreateHandle(); }
        protected internal virtual void CreateParams(ref TCreateParams Params) { Params.Caption = Caption; Params.Width = Width; Params.Height = Height; }
        /// <summary>
        /// No window is made: the parameters CreateParams fills are dropped, and only the allocated
        /// flag is set. VCL creates the window from them.
        /// </summary>
        protected internal virtual void CreateWnd()
        {
            var p = new TCreateParams();
            CreateParams(ref p);
            FHandleAllocated = true;
        }
        protected internal virtual void CreateHandle() { if (!FHandleAllocated) CreateWnd(); }
        public TTabOrder TabOrder { get; set; } = -1;
        public bool TabStop { get; set; }
        public bool Ctl3D { get; set; } = true;
        public bool stored_Ctl3D() => !ParentCtl3D;
        public bool ParentCtl3D { get; set; } = true;
        public bool ParentBackground { get; set; }
        public bool stored_ParentBackground() => ParentBackground;
        public TBevelCut BevelInner { get; set; }
        public TBevelCut BevelOuter { get; set; } = TBevelCut.bvRaised;
        public TBevelEdges BevelEdges { get; set; } = TBevelEdges.beLeft | TBevelEdges.beTop | TBevelEdges.beRight | TBevelEdges.beBottom;
        public TBevelKind BevelKind { get; set; }
        public TBevelWidth BevelWidth { get; set; } = 1;
        public TBorderWidth BorderWidth { get; set; }
        public bool DockSite { get; set; }
        public bool UseDockManager { get; set; }
        public IDockManager DockManager { get; set; }
        public TImeMode ImeMode { get; set; } = TImeMode.imDontCare;
        public string ImeName { get; set; } = "";
        public bool DoubleBuffered { get; set; }
        readonly TBrush FBrush = new TBrush();
        /// <summary>The brush the window is filled with: its colour is the control's.</summary>
        public TBrush Brush { get { FBrush.Color = Color; return FBrush; } }

        /// <summary>A new font or colour goes on to the children that take their parent's.</summary>
        public override void CMFontChanged(ref TMessage Message)
        {
            base.CMFontChanged(ref Message);
            foreach (var c in FControls.ToArray())
                if (c.ParentFont) { c.FSettingFont = true; try { c.Font.Assign(Font); } finally { c.FSettingFont = false; } }
        }
        public override void CMColorChanged(ref TMessage Message)
        {
            base.CMColorChanged(ref Message);
            foreach (var c in FControls.ToArray()) if (c.ParentColor) c.ParentColor = true;
        }
        internal void InsertControl(TControl AControl)
        {
            FControls.Add(AControl);
            AControl.FParent = this;
            if (AControl.ParentFont) { AControl.FSettingFont = true; try { AControl.Font.Assign(Font); } finally { AControl.FSettingFont = false; } }
            if (AControl.ParentColor) AControl.ParentColor = true;
            Realign();
        }
        internal void RemoveControl(TControl AControl)
        {
            var f = GetParentForm(this);
            if (f != null && (f.ActiveControl == AControl || (AControl is TWinControl w && w.ContainsControl(f.ActiveControl)))) f.ActiveControl = null;
            FControls.Remove(AControl);
            AControl.FParent = null;
            Realign();
        }
        public bool ContainsControl(TControl Control)
        {
            for (var c = Control; c != null; c = c.Parent) if (c == this) return true;
            return false;
        }
        protected internal override void GetChildren(TGetChildProc Proc, Component Root) { foreach (var c in FControls.ToArray()) if (c.Owner == Root) Proc(c); }
        internal override void BoundsResized() => Realign();
        /// <summary>Lays out the aligned children; while its view loads that waits for Loaded (as the properties read may come in any order).</summary>
        public void Realign() { if (FAlignLevel == 0 && (ComponentState & TComponentState.csLoading) == 0) AlignControls(null, ClientRect); }
        protected internal override void Loaded() { base.Loaded(); Realign(); }
        protected internal virtual void AdjustClientRect(ref TRect Rect) { }
        /// <summary>Places the aligned children: top, bottom, left and right ones against the edges, in order, a client one in what is left.</summary>
        protected internal virtual void AlignControls(TControl AControl, TRect Rect)
        {
            FAlignLevel++;
            try
            {
                AdjustClientRect(ref Rect);
                // Children with the same alignment are stacked in the order they were inserted.
                // VCL orders them by their current position.
                foreach (var a in new[] { TAlign.alTop, TAlign.alBottom, TAlign.alLeft, TAlign.alRight, TAlign.alClient })
                    foreach (var c in FControls.ToArray())
                    {
                        if (c.Align != a || !c.Visible) continue;
                        int w = Math.Max(0, Rect.Right - Rect.Left), h = Math.Max(0, Rect.Bottom - Rect.Top);
                        switch (a)
                        {
                            case TAlign.alTop: c.SetBounds(Rect.Left, Rect.Top, w, c.Height); Rect.Top += c.Height; break;
                            case TAlign.alBottom: c.SetBounds(Rect.Left, Rect.Bottom - c.Height, w, c.Height); Rect.Bottom -= c.Height; break;
                            case TAlign.alLeft: c.SetBounds(Rect.Left, Rect.Top, c.Width, h); Rect.Left += c.Width; break;
                            case TAlign.alRight: c.SetBounds(Rect.Right - c.Width, Rect.Top, c.Width, h); Rect.Right -= c.Width; break;
                            case TAlign.alClient: c.SetBounds(Rect.Left, Rect.Top, w, h); break;
                        }
                    }
            }
            finally { FAlignLevel--; }
        }

        // ---- focus and keys ----
        public virtual void SetFocus()
        {
            var f = GetParentForm(this);
            if (f != null) f.ActiveControl = this;
        }
        internal void Enter() => DoEnter();
        internal void Exit() => DoExit();
        protected internal virtual void DoEnter() => OnEnter?.Invoke(this);
        protected internal virtual void DoExit() => OnExit?.Invoke(this);
        protected internal virtual void KeyDown(ref ushort Key, TShiftState Shift) => OnKeyDown?.Invoke(this, ref Key, Shift);
        protected internal virtual void KeyUp(ref ushort Key, TShiftState Shift) => OnKeyUp?.Invoke(this, ref Key, Shift);
        protected internal virtual void KeyPress(ref char Key) => OnKeyPress?.Invoke(this, ref Key);
        /// <summary>Keys the host sends: WM_KEYDOWN/WM_KEYUP (virtual key in WParam) and WM_CHAR (the character).</summary>
        internal override void DefaultMessage(ref TMessage m)
        {
            switch (m.Msg)
            {
                // Key events always get an empty shift state here. VCL reads the state of the
                // modifier keys.
                case Msg.WM_KEYDOWN: { ushort k = (ushort)m.WParam; KeyDown(ref k, 0); m.WParam = k; break; }
                case Msg.WM_KEYUP: { ushort k = (ushort)m.WParam; KeyUp(ref k, 0); m.WParam = k; break; }
                case Msg.WM_CHAR: { char c = (char)m.WParam; KeyPress(ref c); m.WParam = c; if (c != 0) CharTyped(c); break; }
                default: base.DefaultMessage(ref m); break;
            }
        }
        /// <summary>A character the keys left standing: editing controls take it into their text.</summary>
        internal virtual void CharTyped(char c) { }

        public static TCustomForm GetParentForm(TControl Control)
        {
            TControl c = Control;
            while (c != null && !(c is TCustomForm)) c = c.Parent;
            return c as TCustomForm;
        }

        internal override void PaintInto(TBitmap bmp)
        {
            PaintWindow(bmp);
            foreach (var c in FControls.ToArray())
                if (c.Visible) c.PaintTo(bmp.Canvas, c.Left, c.Top);
        }
        /// <summary>The control's own face: its colour, then what Paint draws.</summary>
        internal virtual void PaintWindow(TBitmap bmp)
        {
            bmp.Canvas.Brush.Color = Color;
            bmp.Canvas.FillRect(new TRect(0, 0, Width, Height));
        }
        public override void Destroy()
        {
            foreach (var c in FControls.ToArray()) if (c.Owner == null || c.Owner == this) c.Free(); else c.Parent = null;
            base.Destroy();
        }
    }

    /// <summary>A control without a window that paints itself (Paint) on its Canvas.</summary>
    public class TGraphicControl : TControl
    {
        readonly TControlCanvas FCanvas = new TControlCanvas();
        public TGraphicControl(Component AOwner) : base(AOwner) { }
        public TCanvas Canvas => FCanvas;
        protected internal virtual void Paint() { }
        internal override void PaintInto(TBitmap bmp) => FCanvas.PaintOn(bmp, this, () => { FCanvas.Brush.Color = Color; Paint(); });
    }

    /// <summary>A windowed control that paints itself (Paint) on its Canvas.</summary>
    public class TCustomControl : TWinControl
    {
        readonly TControlCanvas FCanvas = new TControlCanvas();
        public TCustomControl(Component AOwner) : base(AOwner) { }
        public TCanvas Canvas => FCanvas;
        protected internal virtual void Paint() { }
        internal override void PaintWindow(TBitmap bmp)
        {
            base.PaintWindow(bmp);
            FCanvas.PaintOn(bmp, this, () => { FCanvas.Brush.Color = Color; Paint(); });
        }
    }

    /// <summary>The small window that shows a hint.</summary>
    public class THintWindow : TCustomControl
    {
        public class __n217e352e9b8b2769e62aaf87 : __na21253d601aa31a4612b438b
        {
            public static readonly __n217e352e9b8b2769e62aaf87 __nb235c1e93c71e7796b98d39c = new __n217e352e9b8b2769e62aaf87();
            public __n217e352e9b8b2769e62aaf87() { FInstanceTypeHandle = typeof(THintWindow).TypeHandle; }
            public virtual object __n44d8890f883820620ec58307(Component AOwner) => Activator.CreateInstance(InstanceType(), new object[] { AOwner });
        }
        public THintWindow(Component AOwner) : base(AOwner) { Color = TColor.clInfoBk; Visible = false; }
        public virtual void ActivateHint(TRect Rect, string AHint)
        {
            HandleNeeded();
            Caption = AHint;
            BoundsRect = Rect;
            Visible = true;
        }
        /// <summary>The rectangle the hint text needs, wrapped at MaxWidth.</summary>
        public virtual TRect CalcHintRect(int MaxWidth, string AHint, object AData)
        {
            var r = new TRect(0, 0, MaxWidth, 0);
            using (var bmp = new TBitmap(1, 1))
            {
                bmp.Canvas.Font = Font;
                Units.Windows.DrawText(bmp.Canvas.Handle, AHint, -1, ref r, Units.Windows.DT_CALCRECT | Units.Windows.DT_WORDBREAK | Units.Windows.DT_NOPREFIX);
            }
            r.Right += 6; r.Bottom += 2;
            return r;
        }
    }

    /// <summary>The mouse: where it is.</summary>
    public class TMouse
    {
        /// <summary>
        /// CursorPos only keeps the value last set in this stub. VCL reads and moves the system
        /// cursor.
        /// </summary>
        public TPoint CursorPos { get; set; }
    }
}

namespace Borland.Vcl.Units
{
    public class Controls
    {
        public const int mrOk = 1, mrCancel = 2, mrAbort = 3, mrRetry = 4, mrIgnore = 5, mrYes = 6, mrNo = 7, mrAll = 8, mrNoToAll = 9, mrYesToAll = 10;
        public const TCursor crDefault = TCursor.crDefault, crHandPoint = TCursor.crHandPoint, crHSplit = TCursor.crHSplit, crVSplit = TCursor.crVSplit, crCross = TCursor.crCross;
        public static readonly TMouse Mouse = new TMouse();
        public static bool IsDragObject(object Sender) => Sender is TDragObject;
        /// <summary>The part of a hint after "|" (the whole hint when there is none).</summary>
        public static string GetLongHint(string Hint) { int i = (Hint ?? "").IndexOf('|'); return i < 0 ? Hint ?? "" : Hint.Substring(i + 1); }
    }
}
