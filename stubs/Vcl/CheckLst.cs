// Stand-in for Borland's unit CheckLst (Borland.Vcl): a list box with a check box per item.
// Written from the callers in this project; not Borland's code.
using System.Collections.Generic;
using System.ComponentModel;

namespace Borland.Vcl
{
    public class TCheckListBox : TCustomListBox
    {
        readonly List<TCheckBoxState> FState = new List<TCheckBoxState>();
        public TCheckListBox(Component AOwner) : base(AOwner) { }
        public TNotifyEvent OnClickCheck { get; set; }
        void Sync() { while (FState.Count < Items.Count) FState.Add(TCheckBoxState.cbUnchecked); while (FState.Count > Items.Count) FState.RemoveAt(FState.Count - 1); }
        public TCheckBoxState get_State(int Index) { Sync(); return FState[Index]; }
        public void set_State(int Index, TCheckBoxState Value) { Sync(); FState[Index] = Value; }
        public bool get_Checked(int Index) => get_State(Index) == TCheckBoxState.cbChecked;
        public void set_Checked(int Index, bool Value) => set_State(Index, Value ? TCheckBoxState.cbChecked : TCheckBoxState.cbUnchecked);
        protected internal override void DeleteString(int Index) { Sync(); base.DeleteString(Index); if (Index < FState.Count) FState.RemoveAt(Index); }
        protected internal override void ResetContent() { base.ResetContent(); FState.Clear(); }
        internal override void DefaultMessage(ref TMessage m)
        {
            bool insert = m.Msg == Units.Messages.LB_INSERTSTRING || m.Msg == Units.Messages.LB_ADDSTRING;
            Sync();
            base.DefaultMessage(ref m);
            if (insert && m.Result >= 0 && m.Result <= FState.Count) FState.Insert(m.Result, TCheckBoxState.cbUnchecked);
        }
        /// <summary>The user ticks item Index: its check toggles, then OnClickCheck.</summary>
        protected internal virtual void ClickCheck() => OnClickCheck?.Invoke(this);
        internal void Toggle(int Index) { set_Checked(Index, !get_Checked(Index)); ClickCheck(); }
        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            int i = ItemAtPos(new TPoint(X, Y), true);
            if (Button == TMouseButton.mbLeft && i >= 0 && X < 16) Toggle(i);
            base.MouseDown(Button, Shift, X, Y);
        }
        protected internal override void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
        {
            Canvas.Pen.Color = TColor.clBtnShadow;
            Canvas.Rectangle(Rect.Left + 1, Rect.Top + 1, Rect.Left + 12, Rect.Top + 12);
            if (get_Checked(Index)) { Canvas.MoveTo(Rect.Left + 3, Rect.Top + 6); Canvas.LineTo(Rect.Left + 5, Rect.Top + 9); Canvas.LineTo(Rect.Left + 10, Rect.Top + 3); }
            Rect.Left += 16;
            // A selected item always gets the default drawing here, and only unselected items
            // reach OnDrawItem. The VCL's list box instead hands every item, selected or not, to
            // OnDrawItem when that event is set.
            if ((State & TOwnerDrawState.odSelected) != 0 || OnDrawItem == null) base.DrawItem(Index, Rect, State);
            else OnDrawItem(this, Index, Rect, State);
        }
    }
}
