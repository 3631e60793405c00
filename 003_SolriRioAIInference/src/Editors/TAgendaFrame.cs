/*
 * Agenda panel for the wizard: a radio group lists the wizard's steps and a memo explains the step
 * that is selected. Clicks on the group go through the ItemIndex property. Its setter moves the
 * radio selection, clears the memo and writes the fixed text for steps 0 to 5. Its getter reads
 * the selection straight back from the radio group, so the memo text and the group selection are
 * always set together.
 */
namespace SolriRio.AI.Inference.Editors {
  
  /// <summary>
  /// TAgendaFrame  
  /// </summary>
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Editors.WizAgendaFrame")]
  public class TAgendaFrame : global::Borland.Vcl.TFrame {
    
    /// <summary>
    /// rgAgenda  
    /// </summary>
    public global::Borland.Vcl.TRadioGroup rgAgenda;
    
    /// <summary>
    /// mmAgendaDesc  
    /// </summary>
    public global::Borland.Vcl.TMemo mmAgendaDesc;
    
    /// <summary>
    /// rgAgendaClick  
    /// </summary>
    public void rgAgendaClick(object Sender) {
      // Clicks go through the property rather than only the radio group, so the memo text is
      // refreshed on every click.
      this.ItemIndex = ((global::Borland.Vcl.TRadioGroup)(Sender)).ItemIndex;
    }
    
    /// <summary>
    /// FItemIndex  
    /// </summary>
    internal int FItemIndex;

    /// <summary>
    /// GetItemIndex  
    /// </summary>
    internal int GetItemIndex() {
      int result;
      // The getter reads the live radio group and not FItemIndex, so a selection made directly on
      // rgAgenda is also reported.
      result = this.rgAgenda.ItemIndex;
      return result;
    }
    
    /// <summary>
    /// SetItemIndex  
    /// </summary>
    internal void SetItemIndex(int Value) {
      // The radio group is set before the memo is cleared, because the switch below reads the
      // index back from the group.
      this.FItemIndex = Value;
      this.rgAgenda.ItemIndex = Value;
      this.mmAgendaDesc.Lines.Clear();
      // The switch reads back through the getter, so it uses whatever index the group reports
      // after the assignment. For example, setting 3 shows the rules text. If the group reports an
      // index outside 0 to 5, no case matches and the memo stays empty.
      int L = this.ItemIndex;
      switch (L) {
          case 0:
              this.mmAgendaDesc.Lines.Text = "The first step for our wizard is to choose a problem domain."
                              + "  Selecting a domain will help us to give you more intelligent advice and " +
                              "examples.";
              break;
          case 1:
              this.mmAgendaDesc.Lines.Text = "Next, we need to define the types for the expert system.  The types"
                              + " define simple (Integer, String) as well as fuzzy types for the problem d" +
                              "omain.";
              break;
          case 2:
              this.mmAgendaDesc.Lines.Text = "The next step is to define the fact templates for the expert system"
                              + ".  These are the \"classes\" (as opposed to facts, which are similar to the " +
                              "instantiated objects)  of the domain.";
              break;
          case 3:
              this.mmAgendaDesc.Lines.Text = "Finally, we get to the logic of your expert system: the rules.  Th"
                              + "e rules define the intelligence in your expert system.  They modify fact" +
                              "s about your problem as well as infer new facts.";
              break;
          case 4:
              this.mmAgendaDesc.Lines.Text = "In the next step, we define some initial facts for your expert sys"
                              + "tem.  These could be control facts (e.g., phase), \"data\" facts (e.g., current " +
                              "interest rate or weapon characteristics), or the \"important\" facts we are r" +
                              "easoning about (e.g., customers or units).";
              break;
          case 5:
              this.mmAgendaDesc.Lines.Text = "Finally, we review your choices, correct any errors, and then gene" +
                              "rate your expert system.";
              break;
      }
    }
    
    /// <summary>
    /// ItemIndex  
    /// </summary>
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public int ItemIndex {
      get {
        int result = this.GetItemIndex();
        return result;
      }
      set {
        this.SetItemIndex(value);
      }
    }
    
    /// <summary>
    /// Forces the static constructor of the unit type named in the attribute to run before this
    /// frame's type is first used.
    /// </summary>
    static TAgendaFrame() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Editors.Units.WizAgendaFrame).TypeHandle);
    }
    
    /// <summary>
    /// The owner is passed unchanged to TFrame, which takes care of ownership and the creation of
    /// child controls.
    /// </summary>
    public TAgendaFrame(global::System.ComponentModel.Component AOwner) : 
        base(AOwner) {
    }
  }
}
