/*
 * Panel for entering a name and a comment. It has a TGEdit for the name, a memo for the comment,
 * two labels, and a second memo for guidance text. It holds no logic, and the controls are public
 * fields that callers read and write directly.
 */
namespace SolriRio.AI.Inference.Editors {
  using SolriRio.VCL.Controls;
  
  
  /// <summary>
  /// TEnterNameFrame  
  /// </summary>
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Editors.WizNameFrame")]
  public class TEnterNameFrame : global::Borland.Vcl.TFrame {
    
    /// <summary>
    /// gbEnterName  
    /// </summary>
    public global::Borland.Vcl.TGroupBox gbEnterName;
    
    /// <summary>
    /// Label1  
    /// </summary>
    public global::Borland.Vcl.TLabel Label1;
    
    /// <summary>
    /// geName  
    /// </summary>
    public TGEdit geName;
    
    /// <summary>
    /// Label2  
    /// </summary>
    public global::Borland.Vcl.TLabel Label2;
    
    /// <summary>
    /// mmComment  
    /// </summary>
    public global::Borland.Vcl.TMemo mmComment;
    
    /// <summary>
    /// mmChoicesText  
    /// </summary>
    public global::Borland.Vcl.TMemo mmChoicesText;
    
    /// <summary>
    /// Runs the static constructor of the unit type named in the attribute before this frame's type
    /// is first used.
    /// </summary>
    static TEnterNameFrame() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Editors.Units.WizNameFrame).TypeHandle);
    }
    
    /// <summary>
    /// The owner goes straight to TFrame.
    /// </summary>
    public TEnterNameFrame(global::System.ComponentModel.Component AOwner) : 
        base(AOwner) {
    }
  }
}
