// Stand-in for Borland's unit Menus (Borland.Vcl): menu items in a tree, main and popup menus;
// headless: a popup does not show, and the host runs an item by its Click.
// Written from the callers in this project; not Borland's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi;

namespace Borland.Vcl
{
    public class TMenuItem : TComponentBase
    {
        readonly List<TMenuItem> FItems = new List<TMenuItem>();
        TMenuItem FParent;
        public TMenuItem(Component AOwner) : base(AOwner) { }
        public string Caption { get; set; } = "";
        public bool Checked { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool Default { get; set; }
        public bool AutoCheck { get; set; }
        public TBasicAction Action { get; set; }
        public TNotifyEvent OnClick { get; set; }
        public int Count => FItems.Count;
        public TMenuItem get_Items(int Index) => FItems[Index];
        public void Add(TMenuItem Item) => Insert(FItems.Count, Item);
        public void Insert(int Index, TMenuItem Item) { Item.FParent?.Remove(Item); FItems.Insert(Index, Item); Item.FParent = this; }
        public void Remove(TMenuItem Item) { FItems.Remove(Item); Item.FParent = null; }
        /// <summary>A separator line: the caption "-".</summary>
        public bool IsLine() => Caption == "-";
        /// <summary>Runs the item: AutoCheck toggles it, then OnClick (or its action).</summary>
        public virtual void Click()
        {
            if (!Enabled) return;
            if (AutoCheck) Checked = !Checked;
            if (OnClick != null) OnClick(this); else Action?.Execute();
        }
        public override bool HasParent() => true;
        public override Component GetParentComponent() => FParent;
        public override void SetParentComponent(Component Value) { if (Value is TMenuItem m) m.Add(this); else if (Value is TMenu menu) menu.Items.Add(this); }
    }

    public class TMenu : TComponentBase
    {
        public TMenu(Component AOwner) : base(AOwner) { Items = new TMenuItem(null) { }; }
        public TMenuItem Items { get; }
    }
    public class TMainMenu : TMenu { public TMainMenu(Component AOwner) : base(AOwner) { } }
    public class TPopupMenu : TMenu
    {
        public TPopupMenu(Component AOwner) : base(AOwner) { }
        public TNotifyEvent OnPopup { get; set; }
        public Component PopupComponent { get; set; }
    }
}
