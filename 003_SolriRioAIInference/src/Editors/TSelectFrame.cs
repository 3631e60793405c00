namespace SolriRio.AI.Inference.Editors {
  
  
  /// <summary>
  /// TSelectFrame  
  /// </summary>
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Editors.WizSelectFrame")]
  public class TSelectFrame : global::Borland.Vcl.TFrame {
    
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
    /// Splitter2  
    /// </summary>
    public global::Borland.Vcl.TSplitter Splitter2;
    
    /// <summary>
    /// lblSelectDirections  
    /// </summary>
    public global::Borland.Vcl.TLabel lblSelectDirections;
    
    /// <summary>
    /// Panel2  
    /// </summary>
    public global::Borland.Vcl.TPanel Panel2;
    
    /// <summary>
    /// clbSelections  
    /// </summary>
    public global::Borland.Vcl.TCheckListBox clbSelections;
    
    /// <summary>
    /// Panel3  
    /// </summary>
    public global::Borland.Vcl.TPanel Panel3;
    
    /// <summary>
    /// mmSelectDesc  
    /// </summary>
    public global::Borland.Vcl.TMemo mmSelectDesc;
    
    /// <summary>
    /// Panel4  
    /// </summary>
    public global::Borland.Vcl.TPanel Panel4;
    
    /// <summary>
    /// btnSkip  
    /// </summary>
    public global::Borland.Vcl.TButton btnSkip;
    
    /// <summary>
    /// Runs the WizSelectFrame unit's class constructor before first use.
    /// </summary>
    static TSelectFrame() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Editors.Units.WizSelectFrame).TypeHandle);
    }
    
    /// <summary>
    /// This frame declares no handlers of its own. Its controls are only exposed as public fields
    /// for the code that hosts it.
    /// </summary>
    public TSelectFrame(global::System.ComponentModel.Component AOwner) : 
        base(AOwner) {
    }
  }
}
