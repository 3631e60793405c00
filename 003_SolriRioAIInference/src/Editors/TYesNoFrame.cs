/*
 * Yes/no question panel. The Answer property maps a boolean to and from a two-option radio group,
 * where index 0 is yes and index 1 is no. A guidance memo sits beside the group.
 */
namespace SolriRio.AI.Inference.Editors {
  
  
  /// <summary>
  /// TYesNoFrame  
  /// </summary>
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Editors.WizYesNoFrame")]
  public class TYesNoFrame : global::Borland.Vcl.TFrame {
    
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
    /// rgChoices  
    /// </summary>
    public global::Borland.Vcl.TRadioGroup rgChoices;
    
    /// <summary>
    /// GetAnswer  
    /// </summary>
    internal bool GetAnswer() {
      bool result;
      // Only index 0 counts as yes. Index 1, an index of -1 for no selection, and any other value
      // all read as false.
      int L = this.rgChoices.ItemIndex;
      switch (L) {
          case 0:
              result = true;
              break;
          default:
              result = false;
              break;
      }
      return result;
    }
    
    /// <summary>
    /// SetAnswer  
    /// </summary>
    internal void SetAnswer(bool Value) {
      // true selects index 0 and false selects index 1, so writing Answer and reading it back
      // gives the same value.
      if (Value) {
        this.rgChoices.ItemIndex = 0;
      }
      else {
        this.rgChoices.ItemIndex = 1;
      }
    }
    
    /// <summary>
    /// Answer  
    /// </summary>
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool Answer {
      // The getter reads the radio group live, so a choice the user clicks is reported without any
      // event handler.
      get {
        bool result = this.GetAnswer();
        return result;
      }
      set {
        this.SetAnswer(value);
      }
    }
    
    static TYesNoFrame() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Editors.Units.WizYesNoFrame).TypeHandle);
    }
    
    public TYesNoFrame(global::System.ComponentModel.Component AOwner) : 
        base(AOwner) {
    }
  }
}
