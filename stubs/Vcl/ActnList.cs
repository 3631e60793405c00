// Stand-in for Borland's units ActnList and StdActns (Borland.Vcl): actions in action lists, and the
// standard edit actions working on the focused edit. Written from the callers in this project; not Borland's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Borland.Vcl
{
    /// <summary>An action that belongs to an action list.</summary>
    public class TContainedAction : TBasicAction
    {
        TActionList FActionList;
        public TContainedAction(Component AOwner) : base(AOwner) { }
        public TActionList ActionList
        {
            get => FActionList;
            set { if (FActionList == value) return; FActionList?.FActions.Remove(this); FActionList = value; value?.FActions.Add(this); }
        }
        public override bool HasParent() => FActionList != null;
        public override Component GetParentComponent() => FActionList;
        public override void SetParentComponent(Component Value) { if (Value is TActionList l) ActionList = l; }
        public override void Destroy() { ActionList = null; base.Destroy(); }
    }

    /// <summary>An action with the look of what runs it: Caption, Enabled, Checked, Visible...</summary>
    public class TCustomAction : TContainedAction
    {
        public TCustomAction(Component AOwner) : base(AOwner) { }
        /// <summary>The controls linked to the action (their Action).</summary>
        internal readonly List<TControl> FClients = new List<TControl>();
        public string Caption { get; set; } = "";
        bool FChecked;
        /// <summary>Passed on to the check boxes linked to the action, which show it without a click.</summary>
        public bool Checked { get => FChecked; set { FChecked = value; foreach (var c in FClients) (c as TCustomCheckBox)?.ShowChecked(value); } }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public int HelpContext { get; set; }
        public bool AutoCheck { get; set; }
        /// <summary>Runs OnExecute unless disabled (AutoCheck toggles Checked first).</summary>
        public override bool Execute()
        {
            Update();
            if (!Enabled) return false;
            if (AutoCheck) Checked = !Checked;
            return base.Execute();
        }
    }
    public class TAction : TCustomAction { public TAction(Component AOwner) : base(AOwner) { } }

    public class TActionList : TComponentBase
    {
        internal readonly List<TContainedAction> FActions = new List<TContainedAction>();
        public TActionList(Component AOwner) : base(AOwner) { }
        public TNotifyEvent OnChange { get; set; }
        protected internal override void GetChildren(TGetChildProc Proc, Component Root) { foreach (var a in FActions.ToArray()) if (a.Owner == Root) Proc(a); }
    }

    /// <summary>An edit action: works on the focused edit of the active form.</summary>
    public class TEditAction : TAction
    {
        public TEditAction(Component AOwner) : base(AOwner) { }
        public TCustomEdit Control { get; set; }
        protected TCustomEdit Target => Control ?? (Units.Forms.Screen.ActiveControl as TCustomEdit);
        internal static string Clipboard = "";
        public override bool Execute()
        {
            if (OnExecute != null) return base.Execute();
            if (Target == null) return false;
            Act(Target);
            return true;
        }
        protected virtual void Act(TCustomEdit Edit) { }
    }
    public class TEditCut : TEditAction { public TEditCut(Component AOwner) : base(AOwner) { } protected override void Act(TCustomEdit E) { Clipboard = E.SelText; E.SelText = ""; } }
    public class TEditCopy : TEditAction { public TEditCopy(Component AOwner) : base(AOwner) { } protected override void Act(TCustomEdit E) => Clipboard = E.SelText; }
    public class TEditPaste : TEditAction { public TEditPaste(Component AOwner) : base(AOwner) { } protected override void Act(TCustomEdit E) => E.Perform(Units.Messages.WM_PASTE, 0, 0); }
}
