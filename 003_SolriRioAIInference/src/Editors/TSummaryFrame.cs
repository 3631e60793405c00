/*
 * Summary panel: a memo for guidance text and a second memo for a description, split by a splitter
 * inside a group box. The frame only declares its controls, and callers fill the memos directly.
 */
namespace SolriRio.AI.Inference.Editors {
  
  
  /// <summary>
  /// TSummaryFrame  
  /// </summary>
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Editors.WizSummaryFrame")]
  public class TSummaryFrame : global::Borland.Vcl.TFrame {
    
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
    /// mmDesc  
    /// </summary>
    public global::Borland.Vcl.TMemo mmDesc;
    
    /// <summary>
    /// Makes sure the static constructor of the unit type named in the attribute has run before
    /// this frame is first used.
    /// </summary>
    static TSummaryFrame() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Editors.Units.WizSummaryFrame).TypeHandle);
    }
    
    public TSummaryFrame(global::System.ComponentModel.Component AOwner) : 
        base(AOwner) {
    }
  }
}
