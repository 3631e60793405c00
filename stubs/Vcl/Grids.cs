// Stand-in for Borland's unit Grids (Borland.Vcl): the string grid: cells, rows and columns, sizes,
// the current cell with OnSelectCell; painted plainly. Written from the callers in this project; not Borland's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Borland.Vcl
{
    public delegate void TSelectCellEvent(object Sender, int ACol, int ARow, ref bool CanSelect);
    public delegate void TDrawCellEvent(object Sender, int ACol, int ARow, TRect Rect, TGridDrawState State);
    [Flags] public enum TGridDrawState { gdSelected = 1, gdFocused = 2, gdFixed = 4 }
    [Flags] public enum TGridOptions { goFixedVertLine = 1, goFixedHorzLine = 2, goVertLine = 4, goHorzLine = 8, goRangeSelect = 16, goEditing = 1024 }

    public class TCustomGrid : TCustomControl
    {
        int FColCount = 5, FRowCount = 5, FCol = 1, FRow = 1;
        readonly List<int> FColWidths = new List<int>(), FRowHeights = new List<int>();
        public TCustomGrid(Component AOwner) : base(AOwner) { Color = TColor.clWindow; TabStop = true; Width = 320; Height = 120; }
        public TSelectCellEvent OnSelectCell { get; set; }
        public TDrawCellEvent OnDrawCell { get; set; }
        public int FixedCols { get; set; } = 1;
        public int FixedRows { get; set; } = 1;
        public TColor FixedColor { get; set; } = TColor.clBtnFace;
        public int DefaultColWidth { get; set; } = 64;
        public int DefaultRowHeight { get; set; } = 24;
        public int GridLineWidth { get; set; } = 1;
        public TGridOptions Options { get; set; } = TGridOptions.goFixedVertLine | TGridOptions.goFixedHorzLine | TGridOptions.goVertLine | TGridOptions.goHorzLine | TGridOptions.goRangeSelect;
        public virtual int ColCount { get => FColCount; set { FColCount = Math.Max(1, value); SizeChanged(); } }
        public virtual int RowCount { get => FRowCount; set { FRowCount = Math.Max(1, value); SizeChanged(); } }
        protected internal virtual void SizeChanged() { if (FCol >= FColCount) FCol = FColCount - 1; if (FRow >= FRowCount) FRow = FRowCount - 1; }
        public int get_ColWidths(int Index) => Index < FColWidths.Count && FColWidths[Index] >= 0 ? FColWidths[Index] : DefaultColWidth;
        public void set_ColWidths(int Index, int Value) { while (FColWidths.Count <= Index) FColWidths.Add(-1); FColWidths[Index] = Value; }
        public int get_RowHeights(int Index) => Index < FRowHeights.Count && FRowHeights[Index] >= 0 ? FRowHeights[Index] : DefaultRowHeight;
        protected internal virtual bool SelectCell(int ACol, int ARow) { bool can = true; OnSelectCell?.Invoke(this, ACol, ARow, ref can); return can; }
        /// <summary>Moves the current cell where OnSelectCell allows.</summary>
        public void FocusCell(int ACol, int ARow) { if (ACol >= 0 && ACol < FColCount && ARow >= 0 && ARow < FRowCount && SelectCell(ACol, ARow)) { FCol = ACol; FRow = ARow; } }
        /// <summary>
        /// A column or row outside the grid is silently ignored here, unlike the VCL, whose grid
        /// raises an index-out-of-range error (EInvalidGridOperation) for such a move.
        /// </summary>
        public int Col { get => FCol; set => FocusCell(value, FRow); }
        public int Row { get => FRow; set => FocusCell(FCol, value); }
        public TRect CellRect(int ACol, int ARow)
        {
            int x = 0, y = 0;
            for (int c = 0; c < ACol; c++) x += get_ColWidths(c) + GridLineWidth;
            for (int r = 0; r < ARow; r++) y += get_RowHeights(r) + GridLineWidth;
            return new TRect(x, y, x + get_ColWidths(ACol), y + get_RowHeights(ARow));
        }
        public void MouseToCell(int X, int Y, ref int ACol, ref int ARow)
        {
            ACol = ARow = -1;
            for (int c = 0, x = 0; c < FColCount; x += get_ColWidths(c) + GridLineWidth, c++) if (X >= x && X < x + get_ColWidths(c)) ACol = c;
            for (int r = 0, y = 0; r < FRowCount; y += get_RowHeights(r) + GridLineWidth, r++) if (Y >= y && Y < y + get_RowHeights(r)) ARow = r;
        }
        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            int c = 0, r = 0; MouseToCell(X, Y, ref c, ref r);
            if (c >= FixedCols && r >= FixedRows) FocusCell(c, r);
            base.MouseDown(Button, Shift, X, Y);
        }
        protected internal virtual void DrawCell(int ACol, int ARow, TRect ARect, TGridDrawState AState) => OnDrawCell?.Invoke(this, ACol, ARow, ARect, AState);
        protected internal override void Paint()
        {
            Canvas.Font = Font;
            for (int r = 0; r < FRowCount; r++)
                for (int c = 0; c < FColCount; c++)
                {
                    var rc = CellRect(c, r);
                    if (rc.Left > Width || rc.Top > Height) continue;
                    bool fix = c < FixedCols || r < FixedRows;
                    var st = (fix ? TGridDrawState.gdFixed : 0) | (c == FCol && r == FRow ? TGridDrawState.gdSelected | TGridDrawState.gdFocused : 0);
                    Canvas.Brush.Color = fix ? FixedColor : (st & TGridDrawState.gdSelected) != 0 ? TColor.clHighlight : Color;
                    Canvas.FillRect(rc);
                    DrawCell(c, r, rc, st);
                    // Lines are drawn for every cell whatever Options holds; the VCL draws them
                    // only where goFixedVertLine, goFixedHorzLine, goVertLine or goHorzLine ask
                    // for them.
                    Canvas.Pen.Color = TColor.clBtnShadow;
                    Canvas.MoveTo(rc.Right, rc.Top); Canvas.LineTo(rc.Right, rc.Bottom); Canvas.LineTo(rc.Left - 1, rc.Bottom);
                }
        }
    }
    public class TDrawGrid : TCustomGrid { public TDrawGrid(Component AOwner) : base(AOwner) { } }

    /// <summary>A grid of strings (and objects): Cells[ACol, ARow], Rows[i] and Cols[i] as string lists.</summary>
    public class TStringGrid : TDrawGrid
    {
        readonly Dictionary<long, string> FCells = new Dictionary<long, string>();
        readonly Dictionary<long, object> FObjects = new Dictionary<long, object>();
        public TStringGrid(Component AOwner) : base(AOwner) { }
        static long Key(int c, int r) => ((long)r << 32) | (uint)c;
        public string get_Cells(int ACol, int ARow) => FCells.TryGetValue(Key(ACol, ARow), out var s) ? s : "";
        public void set_Cells(int ACol, int ARow, string Value) { FCells[Key(ACol, ARow)] = Value ?? ""; Invalidate(); }
        public object get_Objects(int ACol, int ARow) => FObjects.TryGetValue(Key(ACol, ARow), out var o) ? o : null;
        public void set_Objects(int ACol, int ARow, object Value) => FObjects[Key(ACol, ARow)] = Value;
        /// <summary>A list over one row (or column) of cells: reading and writing go to the grid.</summary>
        class TLine : TStrings
        {
            readonly TStringGrid g; readonly int n; readonly bool row;
            public TLine(TStringGrid g, int n, bool row) { this.g = g; this.n = n; this.row = row; }
            int C(int i) => row ? i : n; int R(int i) => row ? n : i;
            protected internal override string Get(int Index) => g.get_Cells(C(Index), R(Index));
            protected internal override int GetCount() => row ? g.ColCount : g.RowCount;
            protected internal override object GetObject(int Index) => g.get_Objects(C(Index), R(Index));
            protected internal override void Put(int Index, string S) => g.set_Cells(C(Index), R(Index), S);
            protected internal override void PutObject(int Index, object AObject) => g.set_Objects(C(Index), R(Index), AObject);
            public override void Clear() { for (int i = 0; i < GetCount(); i++) { Put(i, ""); PutObject(i, null); } }
            public override void Delete(int Index) => Put(Index, "");
            public override void Insert(int Index, string S) { if (Index < GetCount()) Put(Index, S); }
            public override void Assign(System.MarshalByRefObject Source)
            {
                if (Source is TStrings s) { Clear(); for (int i = 0; i < Math.Min(s.Count, GetCount()); i++) { Put(i, s[i]); PutObject(i, s.get_Objects(i)); } }
                else base.Assign(Source);
            }
        }
        public TStrings get_Rows(int Index) => new TLine(this, Index, true);
        protected internal override void DrawCell(int ACol, int ARow, TRect ARect, TGridDrawState AState)
        {
            // With OnDrawCell assigned, this stub leaves the cell text unwritten; the VCL's
            // TStringGrid, while DefaultDrawing is on, writes the text and then still calls
            // OnDrawCell.
            if (OnDrawCell != null) { base.DrawCell(ACol, ARow, ARect, AState); return; }
            Canvas.Brush.Style = TBrushStyle.bsClear;
            Canvas.TextOut(ARect.Left + 2, ARect.Top + 2, get_Cells(ACol, ARow));
        }
    }
}
