// Stand-in for Borland's unit Forms (Borland.Vcl; Application and Screen in Borland.Vcl.Units.Forms):
// forms and frames that load their view from their class's .dfm (see Dfm.cs), ShowModal through the
// host's modal hook, the application and the screen; headless, no window opens.
// Written from the callers in this project; not Borland's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi;

namespace Borland.Vcl
{
    public enum TCloseAction { caNone, caHide, caFree, caMinimize }
    public enum TFormStyle { fsNormal, fsMDIChild, fsMDIForm, fsStayOnTop }
    public enum TPosition { poDesigned, poDefault, poDefaultPosOnly, poDefaultSizeOnly, poScreenCenter, poDesktopCenter, poMainFormCenter, poOwnerFormCenter }
    public enum TWindowState { wsNormal, wsMinimized, wsMaximized }
    public enum TFormBorderStyle { bsNone, bsSingle, bsSizeable, bsDialog, bsToolWindow, bsSizeToolWin }
    [Flags] public enum TBorderIcons { biSystemMenu = 1, biMinimize = 2, biMaximize = 4, biHelp = 8 }
    public delegate void TCloseEvent(object Sender, ref TCloseAction Action);
    public delegate void TCloseQueryEvent(object Sender, ref bool CanClose);
    public delegate void TShortCutEvent(ref TMessage Msg, ref bool Handled);

    /// <summary>A control that scrolls its children.</summary>
    public class TScrollingWinControl : TWinControl
    {
        public TScrollingWinControl(Component AOwner) : base(AOwner) { }
        public bool AutoScroll { get; set; }
        public void ScrollInView(TControl AControl) { }
    }

    /// <summary>A form: its components come from its .dfm; ShowModal hands it to the host's modal hook.</summary>
    public class TCustomForm : TScrollingWinControl
    {
        /// <summary>How CreateNew makes the form (TCreateMode).</summary>
        public enum __n42ae3995bb5a27f8201ec102 { fmSingle, fmStandAlone }
        TWinControl FActiveControl;
        int FModalResult;
        internal bool FModal;

        /// <summary>Create: the form, then its view from the .dfm of its class, then OnCreate.</summary>
        public TCustomForm(Component AOwner) : this(AOwner, 0, __n42ae3995bb5a27f8201ec102.fmSingle)
        {
            Dfm.Load(this);
            DoCreate();
        }
        /// <summary>CreateNew: the form alone, without its .dfm.</summary>
        public TCustomForm(Component AOwner, int Dummy, __n42ae3995bb5a27f8201ec102 CreateMode = __n42ae3995bb5a27f8201ec102.fmSingle) : base(AOwner)
        {
            Visible = false;
            Width = 320; Height = 240;
            Units.Forms.Screen.AddForm(this);
        }

        public TNotifyEvent OnCreate { get; set; }
        public TNotifyEvent OnDestroy { get; set; }
        public TNotifyEvent OnShow { get; set; }
        public TNotifyEvent OnHide { get; set; }
        public TNotifyEvent OnActivate { get; set; }
        public TNotifyEvent OnDeactivate { get; set; }
        public TNotifyEvent OnPaint { get; set; }
        public TCloseEvent OnClose { get; set; }
        public TCloseQueryEvent OnCloseQuery { get; set; }
        public TShortCutEvent OnShortCut { get; set; }
        public TFormBorderStyle BorderStyle { get; set; } = TFormBorderStyle.bsSizeable;
        public TBorderIcons BorderIcons { get; set; } = TBorderIcons.biSystemMenu | TBorderIcons.biMinimize | TBorderIcons.biMaximize;
        public TFormStyle FormStyle { get; set; }
        public TPosition Position { get; set; }
        public TWindowState WindowState { get; set; }
        public bool KeyPreview { get; set; }
        public TMainMenu Menu { get; set; }
        public int PixelsPerInch { get; set; } = 96;
        public bool Scaled { get; set; }
        public bool OldCreateOrder { get; set; }
        public int TextHeight { get; set; }
        public string HelpFile { get; set; } = "";
        public TIcon Icon { get; set; }
        public bool Active => Units.Forms.Screen.ActiveForm == this;
        public TCanvas Canvas { get; } = new TControlCanvas();

        /// <summary>The focused control; setting it moves the focus (OnExit of the old, OnEnter of the new).</summary>
        public TWinControl ActiveControl
        {
            get => FActiveControl;
            set
            {
                if (FActiveControl == value) return;
                var old = FActiveControl;
                FActiveControl = value;
                old?.Exit();
                value?.Enter();
            }
        }
        public bool SetFocusedControl(TWinControl Control) { ActiveControl = Control; return true; }
        public void FocusControl(TWinControl Control) => ActiveControl = Control;
        public void SelectNext(TWinControl CurControl, bool GoForward, bool CheckTabStop)
        {
            var all = new List<TWinControl>();
            void Walk(TWinControl w) { foreach (var c in w.Controls) if (c is TWinControl x) { if (x.Visible && x.Enabled && (!CheckTabStop || x.TabStop)) all.Add(x); Walk(x); } }
            Walk(this);
            if (all.Count == 0) return;
            int i = all.IndexOf(CurControl);
            ActiveControl = all[(i + (GoForward ? 1 : all.Count - 1) + (i < 0 && !GoForward ? 1 : 0)) % all.Count];
        }

        /// <summary>Setting a result other than mrNone ends ShowModal.</summary>
        public int ModalResult { get => FModalResult; set => FModalResult = value; }
        protected internal virtual void DoCreate() => OnCreate?.Invoke(this);
        protected internal virtual void DoShow() => OnShow?.Invoke(this);
        protected internal virtual void DoHide() => OnHide?.Invoke(this);
        protected internal virtual void DoClose(ref TCloseAction Action) => OnClose?.Invoke(this, ref Action);
        protected internal virtual void DoDestroy() => OnDestroy?.Invoke(this);
        protected internal virtual void Activate() => OnActivate?.Invoke(this);
        protected internal virtual void Deactivate() => OnDeactivate?.Invoke(this);
        protected internal override void SetVisible(bool Value)
        {
            if (Visible == Value) { base.SetVisible(Value); return; }
            base.SetVisible(Value);
            if (Value) { DoShow(); Units.Forms.Screen.ActiveForm = this; Activate(); }
            else { DoHide(); if (Units.Forms.Screen.ActiveForm == this) Units.Forms.Screen.ActiveForm = null; }
        }
        public virtual bool CloseQuery() { bool can = true; OnCloseQuery?.Invoke(this, ref can); return can; }
        /// <summary>Close: asks OnCloseQuery; a modal form ends with mrCancel, another lets OnClose choose (hide or free).</summary>
        public void Close()
        {
            if (!CloseQuery()) return;
            if (FModal) { if (FModalResult == 0) FModalResult = Units.Controls.mrCancel; return; }
            var action = TCloseAction.caHide;
            DoClose(ref action);
            if (action == TCloseAction.caFree) Release();
            else if (action != TCloseAction.caNone) Visible = false;
        }
        public void Release() => Free();
        /// <summary>
        /// ShowModal: shows the form (OnShow) and hands it to Application.ModalHook, where the host plays
        /// the user until ModalResult is set (OnCloseQuery may refuse it); then OnClose, the form hides, and
        /// ModalResult comes back. Without a hook, or when the hook sets no result, the user cancelled.
        /// </summary>
        public virtual int ShowModal()
        {
            FModalResult = 0;
            FModal = true;
            try
            {
                Visible = true;
                var hook = Units.Forms.Application.ModalHook;
                // a result OnCloseQuery refuses keeps the form open: the user gets one more turn
                for (int turn = 0; turn < 2 && hook != null; turn++)
                {
                    hook(this);
                    if (FModalResult == 0 || CloseQuery()) break;
                    FModalResult = 0;
                }
                if (FModalResult == 0) FModalResult = Units.Controls.mrCancel;
                var action = TCloseAction.caHide;
                DoClose(ref action);
            }
            finally
            {
                FModal = false;
                Visible = false;
            }
            return FModalResult;
        }
        public override void Destroy() { DoDestroy(); Units.Forms.Screen.RemoveForm(this); base.Destroy(); }
        internal override void PaintWindow(TBitmap bmp)
        {
            base.PaintWindow(bmp);
            ((TControlCanvas)Canvas).Target = bmp;
            try { Canvas.Font = Font; OnPaint?.Invoke(this); } finally { ((TControlCanvas)Canvas).Target = null; }
        }
    }

    public class TForm : TCustomForm
    {
        public class __n5b1e0a34e8ae09a62a0eb5a3 : __na21253d601aa31a4612b438b
        {
            public static readonly __n5b1e0a34e8ae09a62a0eb5a3 __nb235c1e93c71e7796b98d39c = new __n5b1e0a34e8ae09a62a0eb5a3();
            public __n5b1e0a34e8ae09a62a0eb5a3() { FInstanceTypeHandle = typeof(TForm).TypeHandle; }
            /// <summary>The virtual CreateNew.</summary>
            public virtual object __n031d950c2947446590b0e203(Component AOwner, int Dummy = 0, __n42ae3995bb5a27f8201ec102 CreateMode = 0) =>
                Activator.CreateInstance(InstanceType(), new object[] { AOwner, Dummy, CreateMode });
        }
        public TForm(Component AOwner) : base(AOwner) { }
        public TForm(Component AOwner, int Dummy, __n42ae3995bb5a27f8201ec102 CreateMode = __n42ae3995bb5a27f8201ec102.fmSingle) : base(AOwner, Dummy, CreateMode) { }
    }

    /// <summary>A frame: a reusable view with its own .dfm, placed on forms.</summary>
    public class TCustomFrame : TScrollingWinControl
    {
        public TCustomFrame(Component AOwner) : base(AOwner)
        {
            Width = 320; Height = 240;
            Dfm.Load(this);
        }
    }
    public class TFrame : TCustomFrame
    {
        public class __nfdc455896f880c51fe8dffc6 : __na21253d601aa31a4612b438b
        {
            public static readonly __nfdc455896f880c51fe8dffc6 __nb235c1e93c71e7796b98d39c = new __nfdc455896f880c51fe8dffc6();
            public __nfdc455896f880c51fe8dffc6() { FInstanceTypeHandle = typeof(TFrame).TypeHandle; }
            public override object __n44d8890f883820620ec58307(Component AOwner) => Activator.CreateInstance(InstanceType(), new object[] { AOwner });
        }
        public TFrame(Component AOwner) : base(AOwner) { }
    }

    /// <summary>The application: hints, the main form, and the host's modal hook.</summary>
    public class TApplication : TComponentBase
    {
        string FHint = "";
        public TApplication(Component AOwner) : base(AOwner) { }
        /// <summary>Where the host plays the user for a modal form (set controls, click buttons, set ModalResult).</summary>
        public Action<TCustomForm> ModalHook;
        /// <summary>Where the host answers a common dialog (fills in FileName...); true is OK, false Cancel.</summary>
        public Func<TCommonDialog, bool> DialogHook;
        public TNotifyEvent OnHint { get; set; }
        public TNotifyEvent OnIdle { get; set; }
        public string Hint { get => FHint; set { FHint = value ?? ""; OnHint?.Invoke(this); } }
        public TColor HintColor { get; set; } = TColor.clInfoBk;
        public int HintPause { get; set; } = 500;
        public bool ShowHint { get; set; } = true;
        public string Title { get; set; } = "";
        public string ExeName => System.Reflection.Assembly.GetEntryAssembly()?.Location ?? "";
        public TForm MainForm { get; set; }
        public bool Terminated { get; private set; }
        /// <summary>Headless message loop: runs the timers that are due.</summary>
        public void ProcessMessages() => TTimer.RunDue();
        public void HandleMessage() => TTimer.RunDue();
        public void Terminate() => Terminated = true;
        public void CancelHint() { }
        public void HideHint() { }
        public void ActivateHint(TPoint CursorPos) { }
        public void Initialize() { }
        public void Run() { }
        public void CreateForm(TClass InstanceClass, ref object Reference)
        {
            Reference = InstanceClass.__n44d8890f883820620ec58307(this);
            if (MainForm == null && Reference is TForm f) MainForm = f;
        }
        /// <summary>Headless: the message is written to the console; the answer is the first button's.</summary>
        public int MessageBox(string Text, string Caption, int Flags = 0) { Console.WriteLine(Caption + ": " + Text); return 1; }
    }

    /// <summary>The screen: its size, the cursor, the forms.</summary>
    public class TScreen : TComponentBase
    {
        readonly List<TCustomForm> FForms = new List<TCustomForm>();
        public TScreen(Component AOwner) : base(AOwner) { }
        public TCursor Cursor { get; set; }
        public int Width { get; set; } = 1024;
        public int Height { get; set; } = 768;
        public int PixelsPerInch { get; set; } = 96;
        public TCustomForm ActiveForm { get; set; }
        public TWinControl ActiveControl => ActiveForm?.ActiveControl;
        public int FormCount => FForms.Count;
        public TCustomForm get_Forms(int Index) => FForms[Index];
        public TStrings Fonts { get; } = new TStringList();
        internal void AddForm(TCustomForm f) => FForms.Add(f);
        internal void RemoveForm(TCustomForm f) { FForms.Remove(f); if (ActiveForm == f) ActiveForm = null; }
    }
}

namespace Borland.Vcl.Units
{
    public class Forms
    {
        public static readonly TApplication Application = new TApplication(null);
        public static readonly TScreen Screen = new TScreen(null);
    }
}
