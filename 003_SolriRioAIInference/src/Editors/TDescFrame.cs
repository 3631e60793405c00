/*
 * Intro panel: a group box holds a description memo and a skip button. The class only declares
 * these controls and passes its owner to TFrame.
 */
namespace SolriRio.AI.Inference.Editors {
  
  
  /// <summary>
  /// TDescFrame  
  /// </summary>
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Editors.WizDescFrame")]
  public class TDescFrame : global::Borland.Vcl.TFrame {
    
    /// <summary>
    /// gbIntro  
    /// </summary>
    public global::Borland.Vcl.TGroupBox gbIntro;
    
    /// <summary>
    /// mmDesc  
    /// </summary>
    public global::Borland.Vcl.TMemo mmDesc;
    
    /// <summary>
    /// btnSkip  
    /// </summary>
    public global::Borland.Vcl.TButton btnSkip;
    
    /// <summary>
    /// Makes sure the unit type's static constructor has run before this frame's type is first
    /// used.
    /// </summary>
    static TDescFrame() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Editors.Units.WizDescFrame).TypeHandle);
    }
    
    public TDescFrame(global::System.ComponentModel.Component AOwner) : 
        base(AOwner) {
    }
  }
}
