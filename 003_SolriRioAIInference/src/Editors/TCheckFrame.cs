/*
 * Check-list panel for selections: a memo holds the prompt text and a check list box holds the
 * choices. One handler serves both the select-all and select-none buttons and sets every item's
 * check state in one pass.
 */
namespace SolriRio.AI.Inference.Editors {
  
  
  /// <summary>
  /// TCheckFrame  
  /// </summary>
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Editors.WizCheckFrame")]
  public class TCheckFrame : global::Borland.Vcl.TFrame {
    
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
    /// clbSelections  
    /// </summary>
    public global::Borland.Vcl.TCheckListBox clbSelections;
    
    /// <summary>
    /// bbSelectNone  
    /// </summary>
    public global::Borland.Vcl.TBitBtn bbSelectNone;
    
    /// <summary>
    /// bbSelectAll  
    /// </summary>
    public global::Borland.Vcl.TBitBtn bbSelectAll;
    
    /// <summary>
    /// bbSelectAllClick  
    /// </summary>
    public void bbSelectAllClick(object Sender) {
      int I;
      // The sender chooses the state: only bbSelectAll gives true, and any other sender, such as
      // bbSelectNone, unchecks every item.
      bool FlagChecked = object.Equals(Sender, this.bbSelectAll);
      {
        // The loop bound is inclusive, Count - 1. For an empty list it is -1, so the loop body
        // never runs.
        int TempLength0 = (this.clbSelections.Items.Count - 1);
        for (I = 0; (I <= TempLength0); I++) {
          this.clbSelections.set_Checked(I, FlagChecked);
        }
      }
    }
    
    static TCheckFrame() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Editors.Units.WizCheckFrame).TypeHandle);
    }
    
    public TCheckFrame(global::System.ComponentModel.Component AOwner) : 
        base(AOwner) {
    }
  }
}
