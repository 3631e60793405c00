/*
 * Keeps a combo box and a two-option radio group consistent. Picking the second radio option
 * clears the combo selection. Picking a combo entry selects the first radio option, and clearing
 * the combo selects the second. The two handlers form a pair, and each one only writes to the
 * other control.
 */
namespace SolriRio.AI.Inference.Editors {
  
  
  /// <summary>
  /// TComboChoiceFrame  
  /// </summary>
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Editors.WizComboChoiceFrame")]
  public class TComboChoiceFrame : global::Borland.Vcl.TFrame {
    
    /// <summary>
    /// gbChoices  
    /// </summary>
    public global::Borland.Vcl.TGroupBox gbChoices;
    
    /// <summary>
    /// Splitter3  
    /// </summary>
    public global::Borland.Vcl.TSplitter Splitter3;
    
    /// <summary>
    /// mmChoicesText  
    /// </summary>
    public global::Borland.Vcl.TMemo mmChoicesText;
    
    /// <summary>
    /// Panel4  
    /// </summary>
    public global::Borland.Vcl.TPanel Panel4;
    
    /// <summary>
    /// mmChoiceDesc  
    /// </summary>
    public global::Borland.Vcl.TMemo mmChoiceDesc;
    
    /// <summary>
    /// rgChoices  
    /// </summary>
    public global::Borland.Vcl.TRadioGroup rgChoices;
    
    /// <summary>
    /// cbChoices  
    /// </summary>
    public global::Borland.Vcl.TComboBox cbChoices;
    
    /// <summary>
    /// rgChoicesClick  
    /// </summary>
    public void rgChoicesClick(object Sender) {
      // Radio index 1 means no combo entry, so the combo selection is cleared. Index 0 leaves the
      // combo as it is.
      if ((((global::Borland.Vcl.TRadioGroup)(Sender)).ItemIndex == 1)) {
        this.cbChoices.ItemIndex = -1;
      }
    }
    
    /// <summary>
    /// cbChoicesChange  
    /// </summary>
    public void cbChoicesChange(object Sender) {
      // An ItemIndex of -1 means nothing is chosen in the combo, so the radio group moves to index
      // 1. Any real entry, for example index 2, moves it to index 0.
      if ((((global::Borland.Vcl.TComboBox)(Sender)).ItemIndex == -1)) {
        this.rgChoices.ItemIndex = 1;
      }
      else {
        this.rgChoices.ItemIndex = 0;
      }
    }
    
    static TComboChoiceFrame() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Editors.Units.WizComboChoiceFrame).TypeHandle);
    }
    
    public TComboChoiceFrame(global::System.ComponentModel.Component AOwner) : 
        base(AOwner) {
    }
  }
}
