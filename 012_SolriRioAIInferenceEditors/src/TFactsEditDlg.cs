/*
 * Shows the facts held in the form's own inference engine in a list box and lets the user edit one
 * at a time in a slot grid or a free-form memo. FormCreate builds the engine and the two
 * sub-dialogs; the first FormShow attaches the engine's assertion, retraction, clear and template
 * events, and from then on those handlers keep the list box and template combo box in step with
 * the engine. CurrentFact is the shared editing buffer: clicking a list entry loads it from the
 * stored fact, UpdateMemo and UpdateCurrentFact move edits between grid, memo and buffer, and Add
 * or Replace asserts its text back into the engine. Loading a file detaches the handlers and
 * rebuilds the list once afterwards.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Units;
using SolriRio.AI.Inference.Editors.Units;
using SolriRio.Common;
using SolriRio.VCL.Controls;

namespace SolriRio.AI.Inference.Editors {
public partial class TFactsEditDlg  : TForm 
{
  #region Fields
  
  /// <summary>
  /// Engine created and owned by the form; the IE setter copies into it with Assign instead of
  /// replacing it, so the handlers attached in FormShow remain on this object.
  /// </summary>
  internal TInferenceEngine FIE;
  /// <summary>
  /// Editing buffer behind CurrentFact. UpdateMemo writes this field directly to skip the side
  /// effects of SetCurrentFact.
  /// </summary>
  internal IFact FCurrentFact;
  
  /// <summary>
  /// Set in FormCreate and cleared by the first FormShow, so the event wiring there runs once.
  /// </summary>
  internal bool FirstShow;
  internal bool FEnableFactTemplateEditor;
  internal bool FEnableTypeEditor;
  /// <summary>
  /// Offset used on both axes of the printer canvas; SetPrintMargin clamps negative values to 0.
  /// </summary>
  internal int FPrintMargin;
  /// <summary>
  /// Bit set of TIEDialogOptions flags that decides which toolbar buttons SetOptions shows and
  /// where it places them.
  /// </summary>
  internal TIEDialogOptions FOptions;
  internal TDefinedTypesDialog FTypesDialog;
  internal TFactTemplatesDialog FFactTemplatesDialog;

  #endregion

  public TFactsEditDlg(Component AOwner) : base(AOwner)
{
}

  [TIdentifier("CreateNew")]
  public TFactsEditDlg(Component AOwner, int Dummy, TCustomForm.__n42ae3995bb5a27f8201ec102 CreateMode) : base(AOwner, Dummy, CreateMode)
{
}

  #region EventHandlers
  public void FormCreate(Object Sender)
{
    // The previous application hint handler is kept so FormDestroy can put it back.
    FactEditorForm.OldOnHint = Forms.Application.OnHint;
    Forms.Application.OnHint = OnHint;
    FIE = new TInferenceEngine((Component)this);
    FIE.TypeChecks = TTypeChecks.tcStatic|TTypeChecks.tcDynamic;
    FIE.Facts.PreserveIDs = true;
    FTypesDialog = new TDefinedTypesDialog((Component)this);
    // TypesDialog reads FTypesDialog, so this must follow the assignment above.
    TypesDialog.Engine = IE;
    TypesDialog.Caption = "Edit Defined Types";
    FFactTemplatesDialog = new TFactTemplatesDialog(this);
    FFactTemplatesDialog.Engine = IE;
    FFactTemplatesDialog.Caption = "Edit Fact Templates";
    TStringGrid Grid = sgSlots;
    Grid.set_Cells(0, 0, "Slot");
    Grid.set_Cells(1, 0, "Value");
    // Written to the field, not through Options, so the toolbar layout code in SetOptions does not
    // run here.
    FOptions = TIEDialogOptions.doNew | TIEDialogOptions.doOpen | TIEDialogOptions.doSave | TIEDialogOptions.doSaveAs | TIEDialogOptions.doPrint | TIEDialogOptions.doPrintSetup;
    FEnableFactTemplateEditor = true;
    FEnableTypeEditor = true;
    FPrintMargin = IEConsts.DefaultPrintMargin;
    // New is only usable while a template is selected in the combo box.
    sbNew.Enabled = cbFactTemplates.ItemIndex>-1;
    FirstShow = true;
}
  
  public void cbFactTemplatesChange(Object Sender)
{
    sbNew.Enabled = ((TComboBox)Sender).ItemIndex>-1;
    if (CurrentFact!=null)
    {
      try
      {
        if (FactTemplates.ContainsKey(((TComboBox)Sender).Items.get_Strings((Sender as TComboBox).ItemIndex)))
        {
          CurrentFact.Template = FactTemplates.get_Item(((TComboBox)Sender).Items.get_Strings((Sender as TComboBox).ItemIndex));
        }
        else
        {
          CurrentFact.Template = null;
        }
        FillSlots(CurrentFact);
      }
      catch (EIEParseException)
      {
        // SilentException
      }
    }
}
  
  /// <summary>
  /// Restores the saved hint handler and detaches this form's engine callbacks.
  /// </summary>
  public void FormDestroy(Object Sender)
{
    Forms.Application.OnHint = FactEditorForm.OldOnHint;
    CurrentFact = null;
    IE.set_OnAssertion(null);
    IE.set_OnRetraction(null);
    IE.set_OnNewFactTemplate(null);
    IE.set_OnRemoveFactTemplate(null);
}
  
  /// <summary>
  /// Commits edits from the page being left; parse errors are ignored and AllowChange is untouched,
  /// so the page switch still happens.
  /// </summary>
  public void pcFactEditorChanging(Object Sender, ref bool AllowChange)
{
    try
    {
      UpdateCurrentFact();
    }
    catch (EIEParseException)
    {
      // Ignored
    }
}
  
  /// <summary>
  /// Commits the editor, then asserts the fact's text. The engine's assertion event runs
  /// OnAssertion, which adds and selects the list entry; the final click reloads CurrentFact from
  /// the stored fact.
  /// </summary>
  public void actAddFactExecute(Object Sender)
{
    UpdateCurrentFact();
    IE.Assert(CurrentFact.ToString());
    cbFactTemplates.ItemIndex = cbFactTemplates.Items.IndexOf(CurrentFact.Template.TemplateName);
    lbFactsClick(lbFacts);
}
  
  /// <summary>
  /// Starts an empty fact from the selected template. Assigning CurrentFact runs SetCurrentFact,
  /// which fills the grid and memo; focus then goes to the editor on the active page.
  /// </summary>
  public void actNewTempFactExecute(Object Sender)
{
    try
    {
      CurrentFact = new TFact(FactTemplates.get_Item(cbFactTemplates.Items.get_Strings(cbFactTemplates.ItemIndex)));
      if (pcFactEditor.ActivePage==tsSlot)
      {
        ActiveControl = sgSlots;
      }
      else
      {
        ActiveControl = mmFactEditor;
      }
    }
    catch (EIEParseException)
    {
      // SilentException
    }
}
  
  /// <summary>
  /// List entries carry fact IDs (see AddFact). The editor works on a new TFact built from the
  /// stored fact and its template, so edits reach the engine only through Add or Replace.
  /// </summary>
  public void lbFactsClick(Object Sender)
{
    TListBox LB = (TListBox)Sender;
    // Replace needs both a selection and a current fact; Delete needs only a selection.
    actReplaceFact.Enabled = LB.ItemIndex!= -1&&CurrentFact!=null;
    actDeleteFact.Enabled = LB.ItemIndex!= -1;
    if (LB.ItemIndex!= -1)
    {
      int LI = (int)LB.Items.get_Objects(LB.ItemIndex);
      if (IE.Facts.get_FactById(LI)!=null)
        CurrentFact = new TFact(IE.Facts.get_FactById(LI).Template, IE.Facts.get_FactById(LI));
    }
}
  
  public void actReplaceFactExecute(Object Sender)
{
    if (lbFacts.ItemIndex!= -1)
    {
      UpdateCurrentFact();
      // The edited fact is saved first because the delete below calls lbFactsClick, which replaces
      // CurrentFact with whatever entry then sits at the selected index.
      IFact LF = new TFact(null, CurrentFact);
      // Sender is passed on and cast to TAction there, so this handler must be run by an action.
      actDeleteFactExecute(Sender);
      CurrentFact = LF;
      actAddFactExecute(Sender);
    }
}
  
  public void actDeleteFactExecute(Object Sender)
{
    int LI;
    // Checking Enabled matters for the key handler path, which calls Execute.
    if (((TAction)Sender).Enabled&&lbFacts.ItemIndex!= -1)
    {
      LI = lbFacts.ItemIndex;
      IE.Retract(IE.Facts.get_FactById((int)lbFacts.Items.get_Objects(lbFacts.ItemIndex)));
      // OnRetraction has already removed the entry; reusing the old index selects the entry that
      // moved up, e.g. deleting index 2 of 5 selects the former index 3.
      lbFacts.ItemIndex = LI;
      lbFactsClick(lbFacts);
    }
}
  
  public void rgSortByClick(Object Sender)
{
    int I;
    Object LO;
    // The selected fact's ID is remembered so the same fact can be reselected after the rebuild.
    if (lbFacts.ItemIndex>-1)
      LO = lbFacts.Items.get_Objects(lbFacts.ItemIndex);
    else
      LO = null;
    lbFacts.Items.BeginUpdate();
    try
    {
      switch (rgSortBy.ItemIndex)
      {
        // Mode 0 keeps the engine's own fact order.
        case 0 :
          // Assert order
          lbFacts.Sorted = false;
          lbFacts.Clear();
          for (I = 0; I <= IE.Facts.Count - 1; I++)
          {
            AddFact(IE.Facts[I]);
          }
          break;
        // Mode 1 lists ToIDString texts and sorts them as strings once all are added.
        case 1 :
          // Fact ID
          lbFacts.Sorted = false;
          lbFacts.Clear();
          for (I = 0; I <= IE.Facts.Count - 1; I++)
          {
            AddFact(IE.Facts[I]);
          }
          lbFacts.Sorted = true;
          break;
        // Mode 2 lists fact text with an "(fN)" suffix, sorted as strings by that text.
        case 2 :
          // Value
          lbFacts.Sorted = false;
          lbFacts.Clear();
          for (I = 0; I <= IE.Facts.Count - 1; I++)
          {
            AddFact(IE.Facts[I]);
          }
          lbFacts.Sorted = true;
          break;
      }
    }
    finally
    {
      lbFacts.Items.EndUpdate();
    }
    actClear.Enabled = lbFacts.Items.Count>0;
    if (LO!=null)
    {
      lbFacts.ItemIndex = lbFacts.Items.IndexOfObject(LO);
      lbFactsClick(lbFacts);
    }
}
  
  /// <summary>
  /// With no file name yet this goes through Save As, which prompts and then runs actSaveFile; the
  /// name is copied to the open dialog so both dialogs share it.
  /// </summary>
  public void bbSaveClick(Object Sender)
{
    if (SaveDialog1.FileName=="")
    {
      actSaveAsFile.Execute();
    }
    else
    {
      IE.SaveFacts(SaveDialog1.FileName);
      OpenDialog1.FileName = SaveDialog1.FileName;
    }
}
  
  /// <summary>
  /// Handlers are detached so the list is not updated fact by fact during the load; the finally
  /// block reattaches them and rebuilds the list once, even if loading throws.
  /// </summary>
  public void bbLoadClick(Object Sender)
{
    if (OpenDialog1.Execute())
    {
      IE.set_OnAssertion(null);
      IE.set_OnRetraction(null);
      IE.set_OnClearFacts(null);
      try
      {
        IE.LoadFacts(OpenDialog1.FileName);
      }
      finally
      {
        IE.set_OnAssertion(OnAssertion);
        IE.set_OnRetraction(OnRetraction);
        IE.set_OnClearFacts(OnClearFacts);
        rgSortByClick(rgSortBy);
      }
      // Reached only when the load succeeded.
      SaveDialog1.FileName = OpenDialog1.FileName;
    }
}
  
  public void lbFactsKeyDown(Object Sender, ref ushort Key, TShiftState Shift)
{
    switch (Key)
    {
      // Windows virtual key codes for Backspace (8) and Delete (46); going through Execute keeps
      // the action's Enabled check.
      case 8  :
      case 46  :
        actDeleteFact.Execute();
        break;
    }
}
  
  /// <summary>
  /// Clears the engine's facts; the list box changes only through the engine's events.
  /// </summary>
  public void actClearFactsExecute(Object Sender)
{
    IE.Facts.Clear();
}
  
  public void FormShow(Object Sender)
{
    // Later shows keep the list and combo box as the handlers left them.
    if (FirstShow)
    {
      FirstShow = false;
      IE.set_OnAssertion(OnAssertion);
      IE.set_OnRetraction(OnRetraction);
      IE.set_OnClearFacts(OnClearFacts);
      IE.set_OnNewFactTemplate(OnNewFactTemplate);
      IE.set_OnRemoveFactTemplate(OnRemoveFactTemplate);
      cbFactTemplates.Items.Assign(IE.FactTemplates);
      rgSortByClick(rgSortBy);
    }
}
  
  public void actSaveAsFileExecute(Object Sender)
{
    // Saves only if the user confirms a file name.
    if (SaveDialog1.Execute())
    {
      actSaveFile.Execute();
    }
}
  
  public void actPrinterSetupExecute(Object Sender)
{
    PrinterSetupDialog1.Execute();
}
  
  public void actPrintExecute(Object Sender)
{
    if (PrintDialog1.Execute())
    {
      TPrinter P = Printers.Printer();
      int TopMargin;
      int I;
      TStrings L = new TStringList();
      try
      {
        L.Text = IE.Facts.ToString();
        P.Title = "Facts";
        P.Copies = PrintDialog1.Copies;
        P.BeginDoc();
        int LeftMargin = PrintMargin;
        TopMargin = PrintMargin;
        // The line's height is added before drawing, so text sits below the margin: with margin
        // 100 and height 20 the first line is drawn at y 120. Appending "A" gives empty lines a
        // height. A line that would pass PageHeight minus the margin starts a new page at the
        // margin.
        for (I = 0; I <= L.Count - 1; I++)
        {
          TopMargin += P.Canvas.TextHeight(L.get_Strings(I)+"A");
          if (TopMargin>P.PageHeight-PrintMargin)
          {
            P.NewPage();
            TopMargin = PrintMargin;
          }
          P.Canvas.TextOut(LeftMargin, TopMargin, L.get_Strings(I));
        }
      }
      finally
      {
        // Runs even if drawing throws, ending the print job and freeing the list.
        P.EndDoc();
        L.Free();
      }
    }
}
  
  public void actEditTypesExecute(Object Sender)
{
    TypesDialog.Execute();
}
  
  public void actEditFactTemplatesExecute(Object Sender)
{
    FactTemplatesDialog.EnableTypeEditor = EnableTypeEditor;
    FactTemplatesDialog.Execute();
}
  #endregion
  
  #region Private Methods
  
  /// <summary>
  /// The action is hidden and disabled together; nothing changes when the value is the same.
  /// </summary>
  internal void SetEnableFactTemplateEditor(bool Value)
{
    if (Value!=EnableFactTemplateEditor)
    {
      FEnableFactTemplateEditor = Value;
      actEditFactTemplates.Enabled = Value;
      actEditFactTemplates.Visible = Value;
    }
}
  
  internal void SetEnableTypeEditor(bool Value)
{
    if (Value!=EnableTypeEditor)
    {
      FEnableTypeEditor = Value;
      actEditTypes.Enabled = Value;
      actEditTypes.Visible = Value;
    }
}
  
  internal void OnHint(Object Sender)
{
    // Shows the long part of the application hint in the first status panel.
    StatusBar1.Panels.get_Items(0).Text = Borland.Vcl.Units.Controls.GetLongHint(Forms.Application.Hint);
}
  
  /// <summary>Fills the slots table corresponding to a given fact.</summary>
  internal void FillSlots(IFact Fact)
{
    // Row 0 is the header, row 1 the ID, slot rows start at FixedRows. A template with 3 slots
    // gives 5 rows; no template gives 4 rows, Template and the default slot. UpdateMemo reads
    // slots from row 2 on, so the two agree when the grid has two fixed rows.
    if (Fact!=null)
    {
      TStringGrid Grid = sgSlots;
      if (Fact.Template==null)
      {
        Grid.RowCount = 4;
      }
      else
      {
        Grid.RowCount = Fact.Template.SlotNames.Count+2;
      }
      Grid.set_Cells(0, 0, "Slot");
      Grid.set_Cells(1, 0, "Value");
      Grid.set_Cells(0, 1, "ID");
      Grid.set_Cells(1, 1, SysUtils.IntToStr(Fact.ID));
      int R = Grid.FixedRows;
      if (Fact.Template==null)
      {
        Grid.set_Cells(0, R, "Template");
        Grid.set_Cells(1, R, "");
        Grid.set_Cells(0, R+1, IEConsts.SDefaultSlotName);
        Grid.set_Cells(1, R+1, "");
      }
      else
      {
        IStringIterator SlotNames = Fact.Template.SlotNames;
        while (SlotNames.HasMoreElements())
        {
          SlotNames.NextElement();
          Grid.set_Cells(0, R, SlotNames.CurrentElement());
          Grid.set_Cells(1, R, Fact[SlotNames.CurrentElement()].ToString);
          R = R + 1;
        }
      }
      // The memo is rebuilt from the grid just filled, so both editors show the same fact.
      UpdateMemo();
    }
}
  
  internal TFactTemplates GetFactTemplates()
{
    TFactTemplates Result = IE.FactTemplates;
    return Result;
}
  
  internal void SetFactTemplates(TFactTemplates Value)
{
    IE.FactTemplates = Value;
    cbFactTemplates.Items.Add("<none>");
    cbFactTemplates.ItemIndex = cbFactTemplates.Items.IndexOf("<none>");
}
  
  internal TFacts GetFacts()
{
    TFacts Result = IE.Facts;
    return Result;
}
  
  internal void SetFacts(TFacts Value)
{
    IE.Facts = Value;
}
  
  /// <summary>
  /// The entry text depends on the sort mode; the object is the fact ID, which every handler uses
  /// to find the fact. The returned index is where the entry landed, which differs from the end
  /// when the list is sorted.
  /// </summary>
  internal int AddFact(IFact Fact)
{
    int Result;
    string LS;
    if (rgSortBy.ItemIndex!=1)
    {
      LS = Fact.ToString()+" (f"+SysUtils.IntToStr(Fact.ID)+")";
    }
    else
    {
      LS = Fact.ToIDString;
    }
    Result = lbFacts.Items.AddObject(LS, (Object)Fact.ID);
    return Result;
}
  #endregion
  
  #region Internal Methods
  
  /// <summary>
  /// Selects the new entry and loads it into the editor.
  /// </summary>
  internal void OnAssertion(Object Sender, IFact Fact)
{
    lbFacts.ItemIndex = AddFact(Fact);
    lbFactsClick(lbFacts);
    actClear.Enabled = lbFacts.Items.Count>0;
}
  
  internal void OnRetraction(Object Sender, IFact Fact)
{
    // Entries are found by the fact ID stored as the item object.
    lbFacts.Items.Delete(lbFacts.Items.IndexOfObject((Object)Fact.ID));
    actClear.Enabled = lbFacts.Items.Count>0;
}
  
  internal void OnClearFacts(Object Sender)
{
    lbFacts.Items.Clear();
    actClear.Enabled = lbFacts.Items.Count>0;
}
  
  internal void OnNewFactTemplate(Object Sender, IFactTemplate Template)
{
    cbFactTemplates.Items.Add(Template.TemplateName);
}
  
  internal void OnRemoveFactTemplate(Object Sender, IFactTemplate Template)
{
    int I;
    if ((cbFactTemplates)!=null)
    {
      I = cbFactTemplates.Items.IndexOf(Template.TemplateName);
      if (I>-1)
      {
        cbFactTemplates.Items.Delete(I);
      }
    }
}
  
  /// <summary>
  /// Does nothing when the same reference is assigned. Otherwise syncs the template combo box,
  /// enables Add, Replace and the editor only when there is a fact, and redraws the grid and memo.
  /// </summary>
  internal void SetCurrentFact(IFact Value)
{
    if (CurrentFact!=Value)
    {
      FCurrentFact = Value;
      if (CurrentFact!=null&&CurrentFact.Template!=null)
      {
        cbFactTemplates.ItemIndex = cbFactTemplates.Items.IndexOf(CurrentFact.Template.TemplateName);
      }
      sbNew.Enabled = cbFactTemplates.ItemIndex>-1;
      actAddFact.Enabled = CurrentFact!=null;
      actReplaceFact.Enabled = actAddFact.Enabled&&lbFacts.ItemIndex!= -1;
      pcFactEditor.Enabled = CurrentFact!=null;
      FillSlots(CurrentFact);
    }
}
  
  /// <summary>
  /// Commits in the direction of the active page: slot page pushes grid values through UpdateMemo;
  /// free-form page parses the memo into a new fact, whose setter redraws the grid. Parse errors
  /// reach the caller; the page and template handlers swallow them, Add does not.
  /// </summary>
  internal void UpdateCurrentFact()
{
    TPageControl PC = pcFactEditor;
    if (PC.ActivePage==tsSlot)
    {
      UpdateMemo();
    }
    else
    {
      CurrentFact = IE.GlobalContext.Resolve(IE.ParseFact(mmFactEditor.Text));
      cbFactTemplates.Items.IndexOf(CurrentFact.Template.TemplateName);
    }
}
  
  /// <summary>Build fact from slot values and update the memo.</summary>
  internal void UpdateMemo()
{
    int I;
    // No template: rows 2 and 3 hold a template name and default-slot value, e.g. person and Ann
    // give "(person Ann)". The parsed fact goes straight into FCurrentFact, because assigning
    // CurrentFact would run FillSlots and then this method again.
    if (CurrentFact.Template==null)
    {
      mmFactEditor.Text = "("+sgSlots.get_Cells(1, 2)+" "+sgSlots.get_Cells(1, 3)+")";
      IIEValue LIEV = IE.Parse(mmFactEditor.Text, TIEType.dtFact);
      FCurrentFact = IE.GlobalContext.Resolve(LIEV.AsFact);
      cbFactTemplates.Items.IndexOf(CurrentFact.Template.TemplateName);
    }
    else if (CurrentFact.Template.ContainsSlot(IEConsts.SDefaultSlotName))
    {
      mmFactEditor.Text = "("+CurrentFact.Template.TemplateName+" "+sgSlots.get_Cells(1, 2)+")";
      IIEValue LIEV = IE.Parse(mmFactEditor.Text, TIEType.dtFact);
      FCurrentFact = IE.GlobalContext.Resolve(LIEV.AsFact);
      cbFactTemplates.Items.IndexOf(CurrentFact.Template.TemplateName);
    }
    else
    {
      // Slot rows start at 2 in slot-name order; empty cells leave that slot unchanged, others are
      // parsed and resolved in the global context.
      I = 2;
      IStringIterator SlotNames = CurrentFact.Template.SlotNames;
      while (SlotNames.HasMoreElements())
      {
        SlotNames.NextElement();
        if (sgSlots.get_Cells(1, I)!="")
        {
          CurrentFact[SlotNames.CurrentElement()] = IE.ParseValue(sgSlots.get_Cells(1, I)).Resolve(IE.GlobalContext);
        }
        I = I + 1;
      }
      mmFactEditor.Text = CurrentFact.ToString();
    }
}
  
  internal bool GetFactDuplication()
{
    bool Result = IE.FactDuplication;
    return Result;
}
  
  internal void SetFactDuplication(bool Value)
{
    IE.FactDuplication = Value;
}
  
  internal void SetIE(TInferenceEngine Value)
{
    FIE.Assign(Value);
    // Set again after Assign so both checks are on whatever Value held.
    FIE.TypeChecks = TTypeChecks.tcStatic|TTypeChecks.tcDynamic;
}
  
  internal void SetOptions(TIEDialogOptions Value)
{
    if (Value!=Options)
    {
      FOptions = Value;
      // The whole toolbar is hidden when no option bit is set; Clear follows the doNew bit.
      sbToolbar.Visible =!(Options==0);
      actNew.Visible = (Options&TIEDialogOptions.doNew)!=0;
      actClear.Visible = (Options&TIEDialogOptions.doNew)!=0;
      actOpenFile.Visible = (Options&TIEDialogOptions.doOpen)!=0;
      actSaveFile.Visible = (Options&TIEDialogOptions.doSave)!=0;
      actSaveAsFile.Visible = (Options&TIEDialogOptions.doSaveAs)!=0;
      actPrint.Visible = (Options&TIEDialogOptions.doPrint)!=0;
      actPrinterSetup.Visible = (Options&TIEDialogOptions.doPrintSetup)!=0;
      // Buttons are placed left to right; a shown button advances by sbNew.Width, a hidden one
      // takes no space. With sbNew.Left 4, width 23 and all options: Open 56, Save 79, SaveAs 102,
      // Print 131 (6 gap added), PrintSetup 154.
      int Left = sbNew.Left;
      if ((Options&TIEDialogOptions.doNew)!=0)
      {
        Left = sbNew.Left+(2*sbNew.Width)+6;
      }
      sbOpenFile.Left = Left;
      if ((Options&TIEDialogOptions.doOpen)!=0)
      {
        Left += sbNew.Width;
      }
      sbSaveFile.Left = Left;
      if ((Options&TIEDialogOptions.doSave)!=0)
      {
        Left += sbNew.Width;
      }
      sbSaveAsFile.Left = Left;
      if ((Options&TIEDialogOptions.doSaveAs)!=0)
      {
        Left += sbNew.Width;
      }
      if (Left>sbNew.Left)
      {
        Left = Left+6;
      }
      sbPrint.Left = Left;
      if ((Options&TIEDialogOptions.doPrint)!=0)
      {
        Left += sbNew.Width;
      }
      sbPrintSetup.Left = Left;
    }
}
  
  internal void SetPrintMargin(int Value)
{
    if (Value!=PrintMargin)
    {
      if (Value<0)
      {
        FPrintMargin = 0;
      }
      else
      {
        FPrintMargin = Value;
      }
    }
}
  #endregion
  
  #region Public Properties
  
  internal TFactTemplatesDialog FactTemplatesDialog {
    get {
      return FFactTemplatesDialog;
    }
  }
  
  
  internal TDefinedTypesDialog TypesDialog {
    get {
      return FTypesDialog;
    }
  }
  
  
  [Browsable(false)]
  public IFact CurrentFact
{
    get {
      return FCurrentFact;
    } set {
      SetCurrentFact(value);
    }
  }
  
  
  [Browsable(false)]
  public bool EnableFactTemplateEditor
{
    get {
      return FEnableFactTemplateEditor;
    } set {
      SetEnableFactTemplateEditor(value);
    }
  }
  
  
  [Browsable(false)]
  public bool EnableTypeEditor
{
    get {
      return FEnableTypeEditor;
    } set {
      SetEnableTypeEditor(value);
    }
  }
  
  
  [Browsable(false)]
  public TInferenceEngine IE
{
    get {
      return FIE;
    } set {
      // Copies into the existing engine through SetIE instead of swapping the object.
      SetIE(value);
    }
  }
  
  
  [Browsable(false)]
  public bool FactDuplication
{
    get {
      return GetFactDuplication();
    } set {
      SetFactDuplication(value);
    }
  }
  
  
  [Browsable(false)]
  public TFactTemplates FactTemplates
{
    get {
      return GetFactTemplates();
    } set {
      SetFactTemplates(value);
    }
  }
  
  
  [Browsable(false)]
  public TFacts Facts
{
    get {
      return GetFacts();
    } set {
      SetFacts(value);
    }
  }
  
  
  [Browsable(false)]
  public TIEDialogOptions Options
{
    get {
      return FOptions;
    } set {
      SetOptions(value);
    }
  }
  
  
  [Browsable(false)]
  public int PrintMargin
{
    get {
      return FPrintMargin;
    } set {
      SetPrintMargin(value);
    }
  }
  #endregion
}

}
