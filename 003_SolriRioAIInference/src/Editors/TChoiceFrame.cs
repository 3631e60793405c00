namespace SolriRio.AI.Inference.Editors {
  
  
  /// <summary>
  /// TChoiceFrame  
  /// </summary>
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Editors.WizChoiceFrame")]
  public class TChoiceFrame : global::Borland.Vcl.TFrame {
    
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
    /// Splitter4  
    /// </summary>
    public global::Borland.Vcl.TSplitter Splitter4;
    
    /// <summary>
    /// lblChoices  
    /// </summary>
    public global::Borland.Vcl.TLabel lblChoices;
    
    /// <summary>
    /// Panel5  
    /// </summary>
    public global::Borland.Vcl.TPanel Panel5;
    
    /// <summary>
    /// rgChoices  
    /// </summary>
    public global::Borland.Vcl.TRadioGroup rgChoices;
    
    /// <summary>
    /// Panel6  
    /// </summary>
    public global::Borland.Vcl.TPanel Panel6;
    
    /// <summary>
    /// mmChoiceDesc  
    /// </summary>
    public global::Borland.Vcl.TMemo mmChoiceDesc;
    
    /// <summary>
    /// Runs the WizChoiceFrame unit's class constructor before the frame is first touched.
    /// </summary>
    static TChoiceFrame() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Editors.Units.WizChoiceFrame).TypeHandle);
    }
    
    /// <summary>
    /// The owner goes to the base frame, and the frame adds no logic of its own.
    /// </summary>
    public TChoiceFrame(global::System.ComponentModel.Component AOwner) : 
        base(AOwner) {
    }
  }
}
