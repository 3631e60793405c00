/*
 * Frame for editing an ordered list of allowed values. Text typed into eAllowed is turned into a
 * value by GetTerm, and that value's text is added to lbAllowed. Entries can then be deleted,
 * cleared or moved up and down through actions. After each change, every handler recomputes the
 * Enabled state of the actions it can affect from lbAllowed's current ItemIndex and Count. GetTerm
 * hands the conversion to the OnGetTerm handler when one is assigned. Otherwise it classifies the
 * text itself as integer, floating-point, atom or string. OnGetTerm holds at most one handler.
 */
namespace SolriRio.AI.Inference.Editors {
  using SolriRio.AI.Inference;
  using SolriRio.VCL.Controls;
  using Borland.Delphi;
  
  
  /// <summary>
  /// TDefineTermsFrame  
  /// </summary>
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Editors.WizDefineTermsFrame")]
  public class TDefineTermsFrame : global::Borland.Vcl.TFrame {
    
    /// <summary>
    /// gbSelections  
    /// </summary>
    public global::Borland.Vcl.TGroupBox gbSelections;
    
    /// <summary>
    /// Splitter1  
    /// </summary>
    public global::Borland.Vcl.TSplitter Splitter1;
    
    /// <summary>
    /// mmSelectText  
    /// </summary>
    public global::Borland.Vcl.TMemo mmSelectText;
    
    /// <summary>
    /// Panel1  
    /// </summary>
    public global::Borland.Vcl.TPanel Panel1;
    
    /// <summary>
    /// pnlAllowed  
    /// </summary>
    public global::Borland.Vcl.TPanel pnlAllowed;
    
    /// <summary>
    /// Splitter2  
    /// </summary>
    public global::Borland.Vcl.TSplitter Splitter2;
    
    /// <summary>
    /// lbAllowed  
    /// </summary>
    public global::Borland.Vcl.TListBox lbAllowed;
    
    /// <summary>
    /// Panel2  
    /// </summary>
    public global::Borland.Vcl.TPanel Panel2;
    
    /// <summary>
    /// btnAddAllowedValue  
    /// </summary>
    public global::Borland.Vcl.TButton btnAddAllowedValue;
    
    /// <summary>
    /// btnDeleteAllowedValue  
    /// </summary>
    public global::Borland.Vcl.TButton btnDeleteAllowedValue;
    
    /// <summary>
    /// btnClearAllowedValues  
    /// </summary>
    public global::Borland.Vcl.TButton btnClearAllowedValues;
    
    /// <summary>
    /// ActionList1  
    /// </summary>
    public global::Borland.Vcl.TActionList ActionList1;
    
    /// <summary>
    /// actAdd  
    /// </summary>
    public global::Borland.Vcl.TAction actAdd;
    
    /// <summary>
    /// actDelete  
    /// </summary>
    public global::Borland.Vcl.TAction actDelete;
    
    /// <summary>
    /// actClear  
    /// </summary>
    public global::Borland.Vcl.TAction actClear;
    
    /// <summary>
    /// ImageList1  
    /// </summary>
    public global::Borland.Vcl.TImageList ImageList1;
    
    /// <summary>
    /// actMoveUp  
    /// </summary>
    public global::Borland.Vcl.TAction actMoveUp;
    
    /// <summary>
    /// actMoveDown  
    /// </summary>
    public global::Borland.Vcl.TAction actMoveDown;
    
    /// <summary>
    /// BitBtn1  
    /// </summary>
    public global::Borland.Vcl.TBitBtn BitBtn1;
    
    /// <summary>
    /// BitBtn2  
    /// </summary>
    public global::Borland.Vcl.TBitBtn BitBtn2;
    
    /// <summary>
    /// eAllowed  
    /// </summary>
    public TGEdit eAllowed;
    
    /// <summary>
    /// FOnGetTerm  
    /// </summary>
    internal TGetTermEvent FOnGetTerm;
    
    /// <summary>
    /// actAddExecute  
    /// </summary>
    public void actAddExecute(object Sender) {
      // The list stores only the value's text form. Items.Add returns the index of the new item,
      // and that index becomes the selection, so the new entry is highlighted.
      global::SolriRio.AI.Inference.IIEValue V = this.GetTerm(this.eAllowed.Text);
      this.lbAllowed.ItemIndex = this.lbAllowed.Items.Add(V.ToString);
      // These are the enable rules shared by the handlers. Delete needs a selection, clear needs
      // at least one item, up needs a selection below the first row, and down needs a selection
      // above the last row. Example: with 3 items and index 2 selected, delete, clear and up are
      // enabled, but down is not, because 2 < 2 is false.
      this.actDelete.Enabled = (!(this.lbAllowed.ItemIndex == -1));
      this.actClear.Enabled = (this.lbAllowed.Items.Count > 0);
      this.actMoveUp.Enabled = (this.lbAllowed.ItemIndex > 0);
      this.actMoveDown.Enabled = ((this.lbAllowed.ItemIndex != -1) 
                  && (this.lbAllowed.ItemIndex 
                  < (this.lbAllowed.Items.Count - 1)));
      // The edit's text is selected and the edit becomes the active control, so the next value can
      // be typed straight over the last one. The owner is cast to TCustomForm, so the frame must
      // be owned by a form.
      this.eAllowed.SelectAll();
      ((global::Borland.Vcl.TCustomForm)(global::Borland.Vcl.TComponentHelper.get_Owner(this))).ActiveControl = this.eAllowed;
    }
    
    /// <summary>
    /// actDeleteExecute  
    /// </summary>
    public void actDeleteExecute(object Sender) {
      // This expects a selection, which is the condition under which these handlers enable
      // actDelete. The flags are then recomputed from whatever selection the list box keeps after
      // the deletion.
      this.lbAllowed.Items.Delete(this.lbAllowed.ItemIndex);
      this.actDelete.Enabled = (!(this.lbAllowed.ItemIndex == -1));
      this.actClear.Enabled = (this.lbAllowed.Items.Count > 0);
      this.actMoveUp.Enabled = (this.lbAllowed.ItemIndex > 0);
      this.actMoveDown.Enabled = ((this.lbAllowed.ItemIndex != -1) 
                  && (this.lbAllowed.ItemIndex 
                  < (this.lbAllowed.Items.Count - 1)));
    }
    
    /// <summary>
    /// actClearExecute  
    /// </summary>
    public void actClearExecute(object Sender) {
      // Once every item is gone, Count is 0, so the clear check disables actClear itself.
      this.lbAllowed.Items.Clear();
      this.actDelete.Enabled = (!(this.lbAllowed.ItemIndex == -1));
      this.actClear.Enabled = (this.lbAllowed.Items.Count > 0);
      this.actMoveUp.Enabled = (this.lbAllowed.ItemIndex > 0);
      this.actMoveDown.Enabled = ((this.lbAllowed.ItemIndex != -1) 
                  && (this.lbAllowed.ItemIndex 
                  < (this.lbAllowed.Items.Count - 1)));
    }
    
    /// <summary>
    /// actMoveUpExecute  
    /// </summary>
    public void actMoveUpExecute(object Sender) {
      // This expects ItemIndex > 0, the condition under which these handlers enable actMoveUp. The
      // selected row is swapped with the row above, and the selection follows it. For example,
      // selection 2 swaps rows 2 and 1 and the selection becomes 1.
      this.lbAllowed.Items.Exchange(this.lbAllowed.ItemIndex, 
              (this.lbAllowed.ItemIndex - 1));
      this.lbAllowed.ItemIndex = (this.lbAllowed.ItemIndex - 1);
      // A move keeps the same items and keeps a selection, so only the up and down flags can
      // change. Delete and clear are left as they were.
      this.actMoveUp.Enabled = (this.lbAllowed.ItemIndex > 0);
      this.actMoveDown.Enabled = ((this.lbAllowed.ItemIndex != -1) 
                  && (this.lbAllowed.ItemIndex 
                  < (this.lbAllowed.Items.Count - 1)));
    }
    
    /// <summary>
    /// actMoveDownExecute  
    /// </summary>
    public void actMoveDownExecute(object Sender) {
      // This expects a selection above the last row. For example, with 3 items, selection 0 swaps
      // rows 0 and 1 and the selection becomes 1. Up is then enabled, and down stays enabled
      // because 1 < 2.
      this.lbAllowed.Items.Exchange(this.lbAllowed.ItemIndex, 
              (this.lbAllowed.ItemIndex + 1));
      this.lbAllowed.ItemIndex = (this.lbAllowed.ItemIndex + 1);
      this.actMoveUp.Enabled = (this.lbAllowed.ItemIndex > 0);
      this.actMoveDown.Enabled = ((this.lbAllowed.ItemIndex != -1) 
                  && (this.lbAllowed.ItemIndex 
                  < (this.lbAllowed.Items.Count - 1)));
    }
    
    /// <summary>
    /// lbAllowedClick  
    /// </summary>
    public void lbAllowedClick(object Sender) {
      // A click changes only the selection and not Count, so actClear is not touched.
      this.actDelete.Enabled = (!(this.lbAllowed.ItemIndex == -1));
      this.actMoveUp.Enabled = (this.lbAllowed.ItemIndex > 0);
      this.actMoveDown.Enabled = ((this.lbAllowed.ItemIndex != -1) 
                  && (this.lbAllowed.ItemIndex 
                  < (this.lbAllowed.Items.Count - 1)));
    }
    
    /// <summary>
    /// eAllowedChange  
    /// </summary>
    public void eAllowedChange(object Sender) {
      // actAdd is enabled only when the helper's comparison of the edit's Text with an empty
      // string gives a nonzero result.
      this.actAdd.Enabled = (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((global::Borland.Vcl.TEdit)(Sender)).Text, "") 
                  != 0);
    }
    
    /// <summary>
    /// GetTerm  
    /// </summary>
    internal global::SolriRio.AI.Inference.IIEValue GetTerm(string Text) {
      int I;
      double D;
      global::SolriRio.AI.Inference.IIEValue result = null;
      int Code = default(int);
      // An assigned handler replaces the built-in parsing completely. It receives the frame and
      // the text and sets result by reference.
      if ((this.FOnGetTerm != null)) {
        this.FOnGetTerm(this, Text, ref result);
      }
      else {
        // The built-in order is integer first: if this helper reports Code 0, the text becomes an
        // integer value. Otherwise a second helper is tried, and Code 0 from it gives a
        // floating-point value.
        I = global::Borland.Delphi.Units.System.__ndd13dd50ccc03bb80af9f485(Text, ref Code);
        if ((Code == 0)) {
          result = new global::SolriRio.AI.Inference.TIEValue(I, 
              global::SolriRio.AI.Inference.TIEType.dtInteger);
        }
        else {
          D = global::Borland.Delphi.Units.System.__nc2c159e84b433db553fafc5e(Text, ref Code);
          if ((Code == 0)) {
            result = new global::SolriRio.AI.Inference.TIEValue(D);
          }
          else if ((global::Borland.Delphi.Units.System.Pos(" ", Text) == 0)) {
            // Pos returns 0 when the text has no space. So a single word such as red becomes an
            // atom, while text with a space, such as dark red, becomes a string.
            result = new global::SolriRio.AI.Inference.TIEValue(Text, 
                global::SolriRio.AI.Inference.TIEType.dtAtom);
          }
          else {
            result = new global::SolriRio.AI.Inference.TIEValue(Text, 
                global::SolriRio.AI.Inference.TIEType.dtString);
          }
        }
      }
      // Without a handler, every branch creates a value, so a non-null result is returned.
      return result;
    }
    
    /// <summary>
    /// OnGetTerm  
    /// </summary>
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public event TGetTermEvent OnGetTerm {
      // Synchronized locks the instance for each accessor call. Adding a handler replaces any
      // existing one instead of combining with it.
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.set_OnGetTerm(value);
      }
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Removal clears the stored handler only when it is the same delegate that was passed in.
        // Any other delegate is ignored.
        if (object.ReferenceEquals(this.get_OnGetTerm(), value)) {
            this.set_OnGetTerm(null);
        }
      }
    }
    
    /// <summary>
    /// get_OnGetTerm  
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TGetTermEvent get_OnGetTerm() {
      TGetTermEvent result;
      TGetTermEvent t_func;
      t_func = this.FOnGetTerm;
      result = t_func;
      return result;
    }
    
    /// <summary>
    /// set_OnGetTerm  
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnGetTerm(TGetTermEvent Value) {
      this.FOnGetTerm = Value;
    }
    
    /// <summary>
    /// Runs the static constructor of the unit type named in the attribute before this frame's type
    /// is first used.
    /// </summary>
    static TDefineTermsFrame() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Editors.Units.WizDefineTermsFrame).TypeHandle);
    }
    
    /// <summary>
    /// The owner is passed through to TFrame unchanged.
    /// </summary>
    public TDefineTermsFrame(global::System.ComponentModel.Component AOwner) : 
        base(AOwner) {
    }
  }
}
