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
    public enum TCloseAction { caNone, caHide, caFree }
    public enum TPosition { poDesigned, poDefault, poDefaultPosOnly, poDefaultSizeOnly, poScreenCenter }
    public delegate void TCloseEvent(object Sender, ref TCloseAction Action);
    public delegate void TCloseQueryEvent(object Sender, ref bool CanClose);

    /// <summary>A control that scrolls its children.</summary>
    public class TScrollingWinControl : TWinControl
    {
        public TScrollingWinControl(Component AOwner) : base(AOwner) { }
    }

    /// <summary>A form: its components come from its .dfm; ShowModal hands it to the host's modal hook.</summary>
    public class TCustomForm : TScrollingWinControl
    {
        /// <summary>How CreateNew makes the form (TCreateMode).</summary>
        public enum __n42ae3995bb5a27f8201ec102 { fmSingle }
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
        public TPosition Position { get; set; }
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
            ((TControlCanvas)Canvas).PaintOn(bmp, this, () => OnPaint?.Invoke(this));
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

    /// <summary>The application: hints, the timers, and the host's modal and dialog hooks.</summary>
    public class TApplication : TComponentBase
    {
        string FHint = "";
        public TApplication(Component AOwner) : base(AOwner) { }
        /// <summary>Where the host plays the user for a modal form (set controls, click buttons, set ModalResult).</summary>
        public Action<TCustomForm> ModalHook;
        /// <summary>Where the host answers a common dialog (fills in FileName...); true is OK, false Cancel.</summary>
        public Func<TCommonDialog, bool> DialogHook;
        public TNotifyEvent OnHint { get; set; }
        public string Hint { get => FHint; set { FHint = value ?? ""; OnHint?.Invoke(this); } }
        public TColor HintColor { get; set; } = TColor.clInfoBk;
        /// <summary>Headless message loop: runs the timers that are due.</summary>
        public void ProcessMessages() => TTimer.RunDue();
    }

    /// <summary>The screen: its width, the cursor, the active form.</summary>
    public class TScreen : TComponentBase
    {
        public TScreen(Component AOwner) : base(AOwner) { }
        public TCursor Cursor { get; set; }
        public int Width { get; set; } = 1024;
        public TCustomForm ActiveForm { get; set; }
        public TWinControl ActiveControl => ActiveForm?.ActiveControl;
        internal void RemoveForm(TCustomForm f) { if (ActiveForm == f) ActiveForm = null; }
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
