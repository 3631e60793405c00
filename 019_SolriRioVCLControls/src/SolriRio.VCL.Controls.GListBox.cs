/*
 * A TListBox that can show a horizontal scroll bar sized to its widest item. An item's extent is
 * its Canvas text width plus 50. ItemsMaxWidth holds the largest extent and NumItemsMaxWidth
 * counts how many items have it. Both are kept current on insert and delete while
 * HorizontalScrollBar is on, and RecalculateItemsMaxWidth rebuilds them when the last widest item
 * goes or the option is turned on. Each change of ItemsMaxWidth is sent to the window and
 * re-decides whether the bar shows; resizing and window re-creation repeat that decision.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace SolriRio.VCL.Controls {
    [TUnitName("SolriRio.VCL.Controls.GListBox")]
    public partial class TGListBox : TListBox {
        internal bool FHorizontalScrollBar;
        internal int FNumItemsMaxWidth;
        internal int FItemsMaxWidth;

        /// <summary>
        /// The bar is shown or hidden using the width known so far. The counts are not kept while
        /// the option is off, so turning it on rebuilds them, which updates the bar again if the
        /// width changes.
        /// </summary>
        internal void SetHorizontalScrollBar([In] bool Value) {
            if (Value != this.HorizontalScrollBar) {
                this.FHorizontalScrollBar = (bool)Value;
                // -1 is passed as true only when the option is on and the widest item is wider
                // than the control.
                Windows.ShowScrollBar(this.Handle, (int)0, (LongBool)((FHorizontalScrollBar) && this.ItemsMaxWidth > this.Width ? -1 : 0));
                if (Value) {
                    this.RecalculateItemsMaxWidth();
                }
            }
        }
        
        /// <summary>
        /// An equal value does nothing. Otherwise the new width goes to the window through Perform
        /// and the bar's visibility is re-evaluated.
        /// </summary>
        internal void SetItemsMaxWidth([In] int Value) {
            if (Value != this.ItemsMaxWidth) {
                this.FItemsMaxWidth = (int)Value;
                Windows.ShowScrollBar(this.Handle, (int)0, (LongBool)((FHorizontalScrollBar) && this.ItemsMaxWidth > this.Width ? -1 : 0));
                this.Perform(0x194u, FItemsMaxWidth, (int)0);
            }
        }
        
	[MessageMethod((int)0x180)]
        public virtual void LBAddString(ref TMessage Message) {
            // A sorted list adds with LB_ADDSTRING; the new item is measured the same way.
            this.LBInsertString(ref Message);
        }
        
	[MessageMethod((int)0x181)]
        public virtual void LBInsertString(ref TMessage Message) {
            // The default handler inserts the string first and returns its index, so Items[Result]
            // is the new item when it is measured.
            object tempRef_Message = Message;
            this.DefaultHandler(ref tempRef_Message);
            Message = (TMessage)tempRef_Message;
            int extent;
            if (this.HorizontalScrollBar) {
                extent = (int)this.Canvas.TextWidth(this.Items[Message.Result]) + 50;
                // An equal width adds another widest item. A wider one resets the count to 1 and
                // raises the maximum through the setter. A narrower one changes nothing.
                if (extent == this.ItemsMaxWidth) {
                    this.FNumItemsMaxWidth++;
                } else if (extent > this.ItemsMaxWidth) {
                    this.FNumItemsMaxWidth = (int)1;
                    this.ItemsMaxWidth = (int)extent;
                }
            }
        }
        
/// <summary>
/// Visibility depends on Width, so it is re-evaluated after every resize.
/// </summary>
[MessageMethod((int)5)]
        public virtual void WMSize(ref TWMSize Message) {
            base.WMSize(ref Message);
            Windows.ShowScrollBar(this.Handle, (int)0, (LongBool)((FHorizontalScrollBar) && this.ItemsMaxWidth > this.Width ? -1 : 0));
        }
        
        /// <summary>
        /// Adds a style flag to the base create parameters before the window is made.
        /// </summary>
        protected internal override void CreateParams(ref TCreateParams Params) {
            base.CreateParams(ref Params);
            Params.Style |= 0x100000;
        }
        
        /// <summary>
        /// A new window does not carry the old extent, so it is sent again. Here the bar is shown
        /// by the option alone, without the width test.
        /// </summary>
        protected internal override void CreateWnd() {
            base.CreateWnd();
            this.Perform(0x194u, FItemsMaxWidth, (int)0);
            Windows.ShowScrollBar(this.Handle, (int)0, (LongBool)(FHorizontalScrollBar ? -1 : 0));
        }
        
        /// <summary>
        /// The item is measured before base.DeleteString removes it, and an out-of-range index
        /// measures as 0. Example: extents 120, 150 and 150 give maximum 150 with count 2. Deleting
        /// one 150 leaves count 1; deleting the other reaches 0, and RecalculateItemsMaxWidth then
        /// finds 120 with count 1.
        /// </summary>
        protected internal override void DeleteString(int Index) {
            int extent;
            if (this.HorizontalScrollBar) {
                if (Index < this.Items.Count && Index > -1) {
                    extent = (int)this.Canvas.TextWidth(this.Items[Index]) + 50;
                } else {
                    extent = (int)0;
                }
                base.DeleteString((int)Index);
                if (extent == this.ItemsMaxWidth) {
                    this.FNumItemsMaxWidth--;
                    if (this.NumItemsMaxWidth == 0) {
                        this.RecalculateItemsMaxWidth();
                    }
                }
            } else {
                base.DeleteString((int)Index);
            }
        }
        
        protected internal override void SetItemData(int Index, System.Object AData) {
            // Only the item's object changes: its text was measured when it was inserted.
            base.SetItemData((int)Index, AData);
        }
        
        /// <summary>
        /// Clearing all items resets the count, and through the setter sets the width to 0, which
        /// also updates the window.
        /// </summary>
        protected internal override void ResetContent() {
            base.ResetContent();
            this.FNumItemsMaxWidth = (int)0;
            this.ItemsMaxWidth = (int)0;
        }
        
        protected internal int NumItemsMaxWidth {
            get {
                int result = default(int);
                result = (int)this.FNumItemsMaxWidth;
                return result;
            }
        }
        
        protected internal int ItemsMaxWidth {
            get {
                int result = default(int);
                result = (int)this.FItemsMaxWidth;
                return result;
            }
            [param: In]
            set {
                this.SetItemsMaxWidth((int)value);
            }
        }
        
        /// <summary>
        /// Scans every item with the same measure and counting rule as insertion. FItemsMaxWidth is
        /// zeroed directly, so the final assignment goes through SetItemsMaxWidth as a change
        /// whenever the new maximum is above 0.
        /// </summary>
        public void RecalculateItemsMaxWidth() {
            int maxWidth = 0;
            this.FItemsMaxWidth = (int)0;
            this.FNumItemsMaxWidth = (int)0;
            int seq_i = 0;
            int limit = this.Items.Count - 1;
            int i = seq_i;
            int extent;
            if (limit >= i) {
                limit++;
                do {
                    extent = (int)this.Canvas.TextWidth(this.Items[i]) + 50;
                    if (extent == maxWidth) {
                        this.FNumItemsMaxWidth++;
                    } else if (extent > maxWidth) {
                        this.FNumItemsMaxWidth = (int)1;
                        maxWidth = extent;
                    }
                    i++;
                }
                while (i != limit);
            }
            this.ItemsMaxWidth = (int)maxWidth;
        }
        [DefaultValue((short)0)]
        [Browsable(true)]
        public bool HorizontalScrollBar {
            get {
                bool result = default(bool);
                result = (bool)this.FHorizontalScrollBar;
                return result;
            }
            [param: In]
            set {
                this.SetHorizontalScrollBar((bool)value);
            }
        }
    
		public TGListBox(Component AOwner) : base(AOwner) {
		}        
        static TGListBox() {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.VCL.Controls.Units.GListBox).TypeHandle);
        }
    }
}
