// Stand-in for Borland's unit ComCtrls (Borland.Vcl): page control and tab sheets, tree view and its
// nodes, status bar, tool bar, header control; headless. Written from the callers in this project;
// not Borland's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi;

namespace Borland.Vcl
{
    public delegate void TTabChangingEvent(object Sender, ref bool AllowChange);
    public delegate void TTabGetImageEvent(object Sender, int TabIndex, ref int ImageIndex);

    /// <summary>A page of a TPageControl.</summary>
    public class TTabSheet : TWinControl
    {
        internal TPageControl FPageControl;
        bool FTabVisible = true;
        public TTabSheet(Component AOwner) : base(AOwner) { Align = TAlign.alClient; Visible = false; }
        public TPageControl PageControl
        {
            get => FPageControl;
            set { if (FPageControl == value) return; FPageControl?.RemovePage(this); value?.InsertPage(this); }
        }
        public int TabIndex { get { if (!FTabVisible || FPageControl == null) return -1; int n = 0; foreach (var p in FPageControl.FPages) { if (p == this) return n; if (p.TabVisible) n++; } return -1; } }
        public bool TabVisible { get => FTabVisible; set { FTabVisible = value; FPageControl?.Realign(); } }
        public int ImageIndex { get; set; } = -1;
        protected internal override void SetParent(TWinControl AParent)
        {
            base.SetParent(AParent);
            if (AParent is TPageControl pc && FPageControl != pc) pc.InsertPage(this);
        }
    }

    /// <summary>Pages on tabs: ActivePage is the one shown.</summary>
    public class TPageControl : TCustomControl
    {
        public class __ne75938d8f0337acbf550edc5 : __na21253d601aa31a4612b438b
        {
            public static readonly __ne75938d8f0337acbf550edc5 __nb235c1e93c71e7796b98d39c = new __ne75938d8f0337acbf550edc5();
            public __ne75938d8f0337acbf550edc5() { FInstanceTypeHandle = typeof(TPageControl).TypeHandle; }
            public override object __n44d8890f883820620ec58307(Component AOwner) => Activator.CreateInstance(InstanceType(), new object[] { AOwner });
        }
        internal readonly List<TTabSheet> FPages = new List<TTabSheet>();
        TTabSheet FActivePage;
        public TPageControl(Component AOwner) : base(AOwner) { Width = 289; Height = 193; TabStop = true; }
        public TNotifyEvent OnChange { get; set; }
        public TTabChangingEvent OnChanging { get; set; }
        public TTabGetImageEvent OnGetImageIndex { get; set; }
        public int PageCount => FPages.Count;
        public TTabSheet get_Pages(int Index) => FPages[Index];
        internal void InsertPage(TTabSheet Page)
        {
            FPages.Add(Page);
            Page.FPageControl = this;
            if (Page.Parent != this) Page.Parent = this;
            if (FActivePage == null) ActivePage = Page;
        }
        internal void RemovePage(TTabSheet Page)
        {
            int i = FPages.IndexOf(Page);
            FPages.Remove(Page);
            Page.FPageControl = null;
            if (FActivePage == Page) { FActivePage = null; ActivePage = FPages.Count == 0 ? null : FPages[Math.Min(i, FPages.Count - 1)]; }
        }
        public TTabSheet ActivePage
        {
            get => FActivePage;
            set
            {
                if (value == FActivePage || (value != null && value.FPageControl != this)) return;
                foreach (var p in FPages) p.Visible = p == value;
                FActivePage = value;
            }
        }
        public int ActivePageIndex { get => FActivePage == null ? -1 : FPages.IndexOf(FActivePage); set => ActivePage = value >= 0 && value < FPages.Count ? FPages[value] : null; }
        protected internal virtual void Change() => OnChange?.Invoke(this);
        /// <summary>The image of tab TabIndex: its page's ImageIndex, which OnGetImageIndex may change.</summary>
        protected internal virtual int GetImageIndex(int TabIndex)
        {
            int i = -1;
            foreach (var p in FPages) if (p.TabIndex == TabIndex) i = p.ImageIndex;
            if (OnGetImageIndex != null) OnGetImageIndex(this, TabIndex, ref i);
            return i;
        }
        /// <summary>The pages' area: inside the border, below the tab row (none when every tab is hidden).</summary>
        int TabRow => FPages.Exists(p => p.TabVisible) ? 21 : 0;
        protected internal override void AdjustClientRect(ref TRect Rect) { Rect.Top += TabRow + 3; Rect.Left += 4; Rect.Right -= 4; Rect.Bottom -= 4; }
        protected internal override void Paint()
        {
            int x = 2;
            Canvas.Font = Font;
            foreach (var p in FPages)
            {
                if (!p.TabVisible) continue;
                int w = Canvas.TextWidth(p.Caption) + 12;
                Canvas.Brush.Color = p == FActivePage ? TColor.clWindow : TColor.clBtnFace; Canvas.Pen.Color = TColor.clBtnShadow;
                Canvas.Rectangle(x, 2, x + w, 22);
                Canvas.Brush.Style = TBrushStyle.bsClear;
                Canvas.TextOut(x + 6, 5, p.Caption);
                x += w;
            }
            Canvas.Brush.Style = TBrushStyle.bsClear; Canvas.Rectangle(0, TabRow, Width, Height);
        }
    }

    enum TNodeAttachMode { naAdd, naAddChild }
    public enum TSortType { stNone, stData, stText, stBoth }
    public delegate void TTVChangedEvent(object Sender, TTreeNode Node);
    public delegate void TTVChangingEvent(object Sender, TTreeNode Node, ref bool AllowChange);
    public delegate void TTVCompareEvent(object Sender, TTreeNode Node1, TTreeNode Node2, object Data, ref int Compare);
    [Flags] public enum TCustomDrawState { cdsSelected = 1 }
    public delegate void TTVCustomDrawItemEvent(TCustomTreeView Sender, TTreeNode Node, TCustomDrawState State, ref bool DefaultDraw);

    /// <summary>A node of a tree view: text, data, children.</summary>
    public class TTreeNode : TPersistentObject
    {
        internal readonly TTreeNodes FOwner;
        internal TTreeNode FParent;
        internal readonly List<TTreeNode> FChildren = new List<TTreeNode>();
        string FText = "";
        public TTreeNode(TTreeNodes AOwner) { FOwner = AOwner; }
        public string Text { get => FText; set { FText = value ?? ""; } }
        public object Data { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int SelectedIndex { get; set; } = -1;
        public int StateIndex { get; set; } = -1;
        /// <summary>
        /// Here Expanded is a plain stored flag. In the VCL, setting it expands or collapses the
        /// node through the tree view, which runs the tree view's expanding and collapsing events.
        /// </summary>
        public bool Expanded { get; set; }
        public TTreeNodes Owner => FOwner;
        public TCustomTreeView TreeView => FOwner.FTreeView;
        public TTreeNode Parent => FParent;
        public int Count => FChildren.Count;
        [System.Runtime.CompilerServices.IndexerName("Children")] public TTreeNode this[int Index] => FChildren[Index];
        public int AbsoluteIndex => FOwner.IndexOf(this);
        public int Level { get { int l = 0; for (var p = FParent; p != null; p = p.FParent) l++; return l; } }
        List<TTreeNode> Siblings => FParent?.FChildren ?? FOwner.FRoots;
        public TTreeNode getFirstChild() => FChildren.Count > 0 ? FChildren[0] : null;
        public TTreeNode GetNextSibling() { var s = Siblings; int i = s.IndexOf(this); return i + 1 < s.Count ? s[i + 1] : null; }
        /// <summary>The next node in tree order (children first).</summary>
        public TTreeNode GetNext()
        {
            if (FChildren.Count > 0) return FChildren[0];
            for (var n = this; n != null; n = n.FParent) { var s = n.GetNextSibling(); if (s != null) return s; }
            return null;
        }
        public bool Selected { get => TreeView?.Selected == this; set { if (value && TreeView != null) TreeView.Selected = this; } }
        public void Expand(bool Recurse) { Expanded = true; if (Recurse) foreach (var c in FChildren) c.Expand(true); }
        /// <summary>The node's row in the tree view (its text only, or the whole row).</summary>
        public TRect DisplayRect(bool TextOnly)
        {
            var tv = TreeView;
            int row = tv?.RowOf(this) ?? -1;
            if (row < 0) return new TRect();
            int x = TextOnly ? 4 + Level * tv.Indent : 0;
            return new TRect(x, row * TCustomTreeView.RowHeight, TextOnly ? x + tv.Canvas.TextWidth(Text) + 2 : tv.Width, (row + 1) * TCustomTreeView.RowHeight);
        }
        /// <summary>
        /// In this stub the node is only taken out of its sibling list: the object stays usable,
        /// and its FParent still points at the old parent. The VCL's TTreeNode.Delete frees the
        /// node.
        /// </summary>
        public void Delete() => FOwner.Delete(this);
        public void DeleteChildren() { foreach (var c in FChildren.ToArray()) FOwner.Delete(c); }
        public bool HasAsParent(TTreeNode Value) { for (var p = FParent; p != null; p = p.FParent) if (p == Value) return true; return false; }
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TTreeNode n) { Text = n.Text; Data = n.Data; ImageIndex = n.ImageIndex; SelectedIndex = n.SelectedIndex; StateIndex = n.StateIndex; }
            else base.Assign(Source);
        }
    }

    /// <summary>The nodes of a tree view.</summary>
    public class TTreeNodes : TPersistentObject, IEnumerable
    {
        internal readonly TCustomTreeView FTreeView;
        internal readonly List<TTreeNode> FRoots = new List<TTreeNode>();
        int FUpdateCount;
        public TTreeNodes(TCustomTreeView AOwner) { FTreeView = AOwner; }
        public TCustomTreeView Owner => FTreeView;
        IEnumerable<TTreeNode> All()
        {
            foreach (var r in FRoots) { yield return r; foreach (var c in Below(r)) yield return c; }
        }
        static IEnumerable<TTreeNode> Below(TTreeNode n) { foreach (var c in n.FChildren) { yield return c; foreach (var d in Below(c)) yield return d; } }
        public int Count { get { int n = 0; foreach (var _ in All()) n++; return n; } }
        public TTreeNode get_Item(int Index) { int i = 0; foreach (var n in All()) if (i++ == Index) return n; throw new EListError(Units.SysUtils.Format(Units.RTLConsts.SListIndexError, new object[] { Index })); }
        [System.Runtime.CompilerServices.IndexerName("Nodes")] public TTreeNode this[int Index] => get_Item(Index);
        public int IndexOf(TTreeNode Node) { int i = 0; foreach (var n in All()) { if (n == Node) return i; i++; } return -1; }
        /// <summary>A new last node: a child of relative (naAddChild) or its sibling (naAdd); a root without relative.</summary>
        TTreeNode New(TTreeNode relative, string S, object Ptr, TNodeAttachMode mode)
        {
            var n = new TTreeNode(this) { Text = S, Data = Ptr };
            n.FParent = mode == TNodeAttachMode.naAddChild ? relative : relative?.FParent;
            (n.FParent?.FChildren ?? FRoots).Add(n);
            return n;
        }
        public TTreeNode Add(TTreeNode Sibling, string S) => New(Sibling, S, null, TNodeAttachMode.naAdd);
        public TTreeNode AddObject(TTreeNode Sibling, string S, object Ptr) => New(Sibling, S, Ptr, TNodeAttachMode.naAdd);
        public TTreeNode AddChild(TTreeNode Parent, string S) => New(Parent, S, null, TNodeAttachMode.naAddChild);
        public TTreeNode AddChildObject(TTreeNode Parent, string S, object Ptr) => New(Parent, S, Ptr, TNodeAttachMode.naAddChild);
        public void Delete(TTreeNode Node)
        {
            if (Node == null) return;
            foreach (var c in Node.FChildren.ToArray()) Delete(c);
            FTreeView?.Deleting(Node);
            (Node.FParent?.FChildren ?? FRoots).Remove(Node);
        }
        public void Clear() { foreach (var r in FRoots.ToArray()) Delete(r); }
        public TTreeNode GetFirstNode() => FRoots.Count > 0 ? FRoots[0] : null;
        /// <summary>
        /// This stub only counts BeginUpdate and EndUpdate calls and never reads the count. The VCL
        /// stops the tree view from repainting until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() => FUpdateCount++;
        public void EndUpdate() => FUpdateCount--;
        public override void Assign(MarshalByRefObject Source)
        {
            if (!(Source is TTreeNodes s)) { base.Assign(Source); return; }
            Clear();
            void Copy(TTreeNode from, TTreeNode to) { foreach (var c in from.FChildren) { var n = AddChild(to, c.Text); n.Assign(c); Copy(c, n); } }
            foreach (var r in s.FRoots) { var n = Add(null, r.Text); n.Assign(r); Copy(r, n); }
        }
        public IEnumerator GetEnumerator() => All().GetEnumerator();
    }

    /// <summary>A tree view: its Items, the Selected node, change events.</summary>
    public class TCustomTreeView : TWinControl
    {
        readonly TTreeNodes FItems;
        TTreeNode FSelected;
        public TCustomTreeView(Component AOwner) : base(AOwner) { FItems = new TTreeNodes(this); Color = TColor.clWindow; TabStop = true; Width = 121; Height = 97; }
        public TTreeNodes Items { get => FItems; set => FItems.Assign(value); }
        public TTVChangedEvent OnChange { get; set; }
        public TTVChangingEvent OnChanging { get; set; }
        public TTVChangedEvent OnDeletion { get; set; }
        public TTVCompareEvent OnCompare { get; set; }
        public TTVCustomDrawItemEvent OnCustomDrawItem { get; set; }
        readonly TControlCanvas FCanvas = new TControlCanvas();
        public TCanvas Canvas => FCanvas;
        public bool ReadOnly { get; set; }
        TSortType FSortType;
        /// <summary>Sorting by text (stText, stBoth) sorts the nodes there and then.</summary>
        public TSortType SortType { get => FSortType; set { FSortType = value; if (value == TSortType.stText || value == TSortType.stBoth) AlphaSort(); } }
        public int Indent { get; set; } = 19;
        public TTreeNode Selected
        {
            get => FSelected;
            set
            {
                if (FSelected == value) return;
                bool allow = true;
                OnChanging?.Invoke(this, value, ref allow);
                if (!allow) return;
                FSelected = value;
                OnChange?.Invoke(this, value);
            }
        }
        internal void Deleting(TTreeNode n) { if (FSelected == n || (FSelected != null && FSelected.HasAsParent(n))) FSelected = null; OnDeletion?.Invoke(this, n); }
        public void FullExpand() { foreach (TTreeNode n in FItems) n.Expanded = true; }
        public void FullCollapse() { foreach (TTreeNode n in FItems) n.Expanded = false; }
        /// <summary>Sorts every level by text (OnCompare where set).</summary>
        public bool AlphaSort(bool ARecurse = true)
        {
            Comparison<TTreeNode> cmp = (a, b) => { if (OnCompare == null) return Units.SysUtils.AnsiCompareText(a.Text, b.Text); int r = 0; OnCompare(this, a, b, 0, ref r); return r; };
            void Sort(List<TTreeNode> l) { var a = l.ToArray(); Array.Sort(a, cmp); l.Clear(); l.AddRange(a); if (ARecurse) foreach (var n in l) Sort(n.FChildren); }
            Sort(FItems.FRoots);
            return true;
        }
        internal const int RowHeight = 16;
        static bool Shown(TTreeNode n) { for (var p = n.Parent; p != null; p = p.Parent) if (!p.Expanded) return false; return true; }
        /// <summary>The row a node is shown on (its parents expanded), -1 when hidden.</summary>
        internal int RowOf(TTreeNode Node) { int i = 0; foreach (TTreeNode n in FItems) { if (!Shown(n)) continue; if (n == Node) return i; i++; } return -1; }
        internal override void PaintWindow(TBitmap bmp)
        {
            base.PaintWindow(bmp);
            FCanvas.PaintOn(bmp, this, () =>
            {
                int y = 0;
                foreach (TTreeNode n in FItems)
                {
                    if (!Shown(n)) continue;
                    FCanvas.ItemColours(this, n == FSelected);
                    bool draw = true;
                    OnCustomDrawItem?.Invoke(this, n, n == FSelected ? TCustomDrawState.cdsSelected : 0, ref draw);
                    if (draw) FCanvas.TextOut(4 + n.Level * Indent, y, n.Text);
                    y += RowHeight;
                }
            });
        }
    }
    public class TTreeView : TCustomTreeView { public TTreeView(Component AOwner) : base(AOwner) { } }

    /// <summary>A panel of a status bar.</summary>
    public class TStatusPanel : TCollectionItem
    {
        public TStatusPanel(TCollection Collection) : base(Collection) { }
        string FText = "";
        public string Text { get => FText; set { FText = value ?? ""; Changed(false); } }
        public int Width { get; set; } = 50;
    }
    /// <summary>The items of a control (status panels, header sections): typed, owned by the control.</summary>
    public class TControlItems<T> : TCollection where T : TCollectionItem
    {
        internal readonly TControl FControl;
        public TControlItems(TControl Control) : base(typeof(T)) { FControl = Control; }
        public new T this[int Index] => (T)get_Items(Index);
        public new T get_Items(int Index) => (T)base.get_Items(Index);
        protected internal override MarshalByRefObject GetOwner() => FControl;
    }
    public class TStatusPanels : TControlItems<TStatusPanel> { public TStatusPanels(TStatusBar StatusBar) : base(StatusBar) { } }
    public class TStatusBar : TWinControl
    {
        readonly TStatusPanels FPanels;
        public TStatusBar(Component AOwner) : base(AOwner) { FPanels = new TStatusPanels(this); Align = TAlign.alBottom; Height = 19; }
        public TStatusPanels Panels { get => FPanels; set => FPanels.Assign(value); }
        public bool SimplePanel { get; set; }
        public string SimpleText { get; set; } = "";
        internal override void PaintWindow(TBitmap bmp)
        {
            base.PaintWindow(bmp);
            var c = bmp.Canvas; c.Font = Font; c.Brush.Style = TBrushStyle.bsClear;
            if (SimplePanel) { c.TextOut(4, 3, SimpleText); return; }
            int x = 0;
            foreach (TStatusPanel p in FPanels) { c.TextOut(x + 4, 3, p.Text); x += p.Width; c.Pen.Color = TColor.clBtnShadow; c.MoveTo(x - 1, 1); c.LineTo(x - 1, Height - 1); }
        }
    }

    public class TToolBar : TWinControl
    {
        public TToolBar(Component AOwner) : base(AOwner) { Align = TAlign.alTop; Height = 29; }
        public int ButtonHeight { get; set; } = 22;
        public int ButtonWidth { get; set; } = 23;
        /// <summary>The buttons show their captions.</summary>
        public bool ShowCaptions { get; set; }
        protected internal override void AlignControls(TControl AControl, TRect Rect)
        {
            base.AlignControls(AControl, Rect);
            int x = 0;
            // Each visible button is placed left to right in a single row, sized to ButtonWidth by
            // ButtonHeight, with no wrapping onto further rows. The VCL tool bar wraps buttons
            // when Wrapable is set.
            foreach (var c in Controls) if (c is TToolButton b && b.Visible) { b.SetBounds(x, 0, ButtonWidth, ButtonHeight); x += b.Width; }
        }
    }
    public class TToolButton : TGraphicControl
    {
        public TToolButton(Component AOwner) : base(AOwner) { Width = 23; Height = 22; }
        protected internal override void Paint()
        {
            Canvas.Pen.Color = TColor.clBtnShadow; Canvas.Rectangle(0, 0, Width, Height);
            if (Parent is TToolBar t && t.ShowCaptions) Face.Caption(Canvas, this, ClientRect, TAlignment.taCenter, true);
        }
    }

    public delegate void TSectionNotifyEvent(THeaderControl HeaderControl, THeaderSection Section);
    public class THeaderSection : TCollectionItem
    {
        public THeaderSection(TCollection Collection) : base(Collection) { }
        public string Text { get; set; } = "";
        int FWidth = 50;
        public int Width { get => FWidth; set { FWidth = value; ((Collection as THeaderSections)?.FControl as THeaderControl)?.SectionResized(this); } }
        public int Left { get { int x = 0; for (int i = 0; i < Index; i++) x += ((THeaderSection)Collection.get_Items(i)).Width; return x; } }
        public int Right => Left + Width;
    }
    public class THeaderSections : TControlItems<THeaderSection> { public THeaderSections(THeaderControl HeaderControl) : base(HeaderControl) { } }
    /// <summary>Column headers; a section's new width runs OnSectionResize.</summary>
    public class THeaderControl : TWinControl
    {
        readonly THeaderSections FSections;
        public THeaderControl(Component AOwner) : base(AOwner) { FSections = new THeaderSections(this); Align = TAlign.alTop; Height = 17; }
        public THeaderSections Sections { get => FSections; set => FSections.Assign(value); }
        public TSectionNotifyEvent OnSectionResize { get; set; }
        internal void SectionResized(THeaderSection Section) { if ((ComponentState & TComponentState.csLoading) == 0) OnSectionResize?.Invoke(this, Section); }
        internal override void PaintWindow(TBitmap bmp)
        {
            base.PaintWindow(bmp);
            var c = bmp.Canvas; c.Font = Font; c.Brush.Style = TBrushStyle.bsClear; c.Pen.Color = TColor.clBtnShadow;
            foreach (THeaderSection s in FSections) { c.TextOut(s.Left + 4, 2, s.Text); c.MoveTo(s.Right - 1, 0); c.LineTo(s.Right - 1, Height); }
        }
    }
}
