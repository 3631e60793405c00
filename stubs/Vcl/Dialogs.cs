// Stand-in for Borland's unit Dialogs (Borland.Vcl; routines in Borland.Vcl.Units.Dialogs): the message
// and input dialogs are forms shown modally, so the host's modal hook plays the user there; the common
// dialogs are headless: Execute asks the host's dialog hook, which sets the file name (or cancels).
// Written from the callers in this project; not Borland's code.
using System;
using System.ComponentModel;
using Borland.Delphi;

namespace Borland.Vcl
{
    public enum TMsgDlgType { mtWarning, mtError, mtInformation, mtConfirmation, mtCustom }
    public enum TMsgDlgBtn { mbYes, mbNo, mbOK, mbCancel, mbAbort, mbRetry, mbIgnore, mbAll, mbNoToAll, mbYesToAll, mbHelp }
    [Flags] public enum TMsgDlgButtons : ushort { mbYes = 1, mbNo = 2, mbOK = 4, mbCancel = 8, mbAbort = 16, mbRetry = 32, mbIgnore = 64, mbAll = 128, mbNoToAll = 256, mbYesToAll = 512, mbHelp = 1024 }
    public enum TFindOption { frDown, frFindNext, frHideMatchCase, frHideWholeWord, frHideUpDown, frMatchCase }

    /// <summary>A common dialog: headless, Execute asks Application.DialogHook (the host answers and fills it in); without a hook the user cancels.</summary>
    public class TCommonDialog : TComponentBase
    {
        public TCommonDialog(Component AOwner) : base(AOwner) { }
        public virtual bool Execute() => Units.Forms.Application.DialogHook?.Invoke(this) ?? false;
    }
    public class TOpenDialog : TCommonDialog
    {
        public TOpenDialog(Component AOwner) : base(AOwner) { }
        public string FileName { get; set; } = "";
        public string Filter { get; set; } = "";
        public string DefaultExt { get; set; } = "";
    }
    public class TSaveDialog : TOpenDialog { public TSaveDialog(Component AOwner) : base(AOwner) { } }
    /// <summary>The find dialog: when the host answers yes, OnFind runs with FindText and Options.</summary>
    public class TFindDialog : TCommonDialog
    {
        public TFindDialog(Component AOwner) : base(AOwner) { }
        public string FindText { get; set; } = "";
        public int Options { get; set; } = 1 << (int)TFindOption.frDown;
        public TNotifyEvent OnFind { get; set; }
        public override bool Execute() { bool r = base.Execute(); if (r) OnFind?.Invoke(this); return r; }
    }
    public class TPrintDialog : TCommonDialog
    {
        public TPrintDialog(Component AOwner) : base(AOwner) { }
        public int Copies { get; set; } = 1;
    }
    public class TPrinterSetupDialog : TCommonDialog { public TPrinterSetupDialog(Component AOwner) : base(AOwner) { } }
}

namespace Borland.Vcl.Units
{
    public class Dialogs
    {
        static readonly int[] results = { Controls.mrYes, Controls.mrNo, Controls.mrOk, Controls.mrCancel, Controls.mrAbort, Controls.mrRetry, Controls.mrIgnore, Controls.mrAll, Controls.mrNoToAll, Controls.mrYesToAll, 0 };
        static readonly string[] captions = { "&Yes", "&No", "OK", "Cancel", "&Abort", "&Retry", "&Ignore", "&All", "N&o to All", "Yes to &All", "&Help" };

        /// <summary>The message dialog: a form named MessageDlg with a label Message and one button per TMsgDlgBtn (named as the enum, e.g. "mbOK").</summary>
        public static TForm CreateMessageDialog(string Msg, TMsgDlgType DlgType, TMsgDlgButtons Buttons)
        {
            var f = new TForm(null, 0) { Name = "MessageDlg", Caption = DlgType.ToString().Substring(2) };
            new TLabel(f) { Name = "Message", Parent = f, Caption = Msg, Left = 8, Top = 8 };
            int x = 8;
            for (int i = 0; i <= (int)TMsgDlgBtn.mbHelp; i++)
                if (((int)Buttons & (1 << i)) != 0)
                {
                    new TButton(f) { Name = ((TMsgDlgBtn)i).ToString(), Parent = f, Caption = captions[i], ModalResult = results[i], Left = x, Top = 40 };
                    x += 80;
                }
            return f;
        }
        public static int MessageDlg(string Msg, TMsgDlgType DlgType, TMsgDlgButtons Buttons, int HelpCtx)
        {
            var f = CreateMessageDialog(Msg, DlgType, Buttons);
            try { return f.ShowModal(); } finally { f.Free(); }
        }
        public static void ShowMessage(string Msg) => MessageDlg(Msg, TMsgDlgType.mtCustom, TMsgDlgButtons.mbOK, 0);
        /// <summary>The input dialog: a form named InputQuery with a label Prompt, an edit Value and OK/Cancel buttons.</summary>
        public static bool InputQuery(string ACaption, string APrompt, ref string Value)
        {
            var f = new TForm(null, 0) { Name = "InputQuery", Caption = ACaption };
            try
            {
                new TLabel(f) { Name = "Prompt", Parent = f, Caption = APrompt, Left = 8, Top = 8 };
                var e = new TEdit(f) { Name = "Value", Parent = f, Text = Value, Left = 8, Top = 24 };
                new TButton(f) { Name = "OK", Parent = f, Caption = "OK", ModalResult = Controls.mrOk, Default = true, Left = 8, Top = 56 };
                new TButton(f) { Name = "Cancel", Parent = f, Caption = "Cancel", ModalResult = Controls.mrCancel, Cancel = true, Left = 88, Top = 56 };
                f.ActiveControl = e;
                if (f.ShowModal() != Controls.mrOk) return false;
                Value = e.Text;
                return true;
            }
            finally { f.Free(); }
        }
        public static string InputBox(string ACaption, string APrompt, string ADefault) { string v = ADefault; return InputQuery(ACaption, APrompt, ref v) ? v : ADefault; }
    }
}
