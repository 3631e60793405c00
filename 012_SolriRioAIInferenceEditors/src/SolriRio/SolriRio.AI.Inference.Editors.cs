/*
 * Backs a dialog where the user picks functions by moving their names between a source list box
 * and a destination list box. Setting Functions fills the source list from a fresh package of the
 * given package's type. It then selects the names already in the given list and moves them across.
 * Reading Functions rebuilds the shared FFunctions list from the destination names, looked up in
 * UserPackage1. Every move handler ends in SetItem, which restores a selection while the form is
 * visible and then calls SetButtons. FormCreate must run before Functions is read, since
 * GetFunctions clears and refills FFunctions in place.
 */
#pragma warning disable 1591

namespace SolriRio {
    namespace AI {
        namespace Inference {
            namespace Editors
            {
                using System;
                using System.ComponentModel;
                using System.Runtime.InteropServices;
                using Borland.Delphi;
                using Borland.Vcl;
                using SolriRio.AI.Inference;
                
                
                /// <summary>
                /// Represents the VCL: SolriRio.AI.Inference.Editors.FunctionsEditorForm.TFunctionsEditDlg</summary>
                [TUnitName("SolriRio.AI.Inference.Editors.FunctionsEditorForm")]
                public partial class TFunctionsEditDlg : TForm {
                    
                    #region Published Fields
                    
                    public TButton OKBtn;
                    public TButton CancelBtn;
                    public TButton HelpBtn;
                    public TListBox SrcList;
                    public TListBox DstList;
                    public TLabel SrcLabel;
                    public TLabel DstLabel;
                    public TSpeedButton IncludeBtn;
                    public TSpeedButton IncAllBtn;
                    public TSpeedButton ExcludeBtn;
                    public TSpeedButton ExAllBtn;
                    public TUserPackage UserPackage1;
                    
                    #endregion Published Fields
                    
                    /// <summary>
                    /// Created in FormCreate; every read of Functions returns this same instance
                    /// after clearing it, so a caller holding an earlier result sees its contents
                    /// change.
                    /// </summary>
                    internal TUserFunctionList FFunctions;
                    
                    #region Event Handler Methods
                    
                    /// <summary>
                    /// Corresopnds to the VCL's 'IncludeBtnClick' event.</summary>
                    /// <param name="Sender"></param>
                    public void IncludeBtnClick(object Sender) {
                        // The first selected index is saved before the move so the item that
                        // slides into that position gets selected; e.g. selecting items 2 and 4 of
                        // six leaves index 2 on the old item 3. With nothing selected this is -1,
                        // which SetItem turns into 0.
                        int SaveSource = GetFirstSelection(SrcList);
                        MoveSelected(SrcList, DstList.Items);
                        SetItem(SrcList, SaveSource);
                    }
                    
                    /// <summary>
                    /// Corresopnds to the VCL's 'ExcludeBtnClick' event.</summary>
                    /// <param name="Sender"></param>
                    public void ExcludeBtnClick(object Sender) {
                        // Mirror of IncludeBtnClick, moving the selected destination items back to
                        // the source list.
                        int SaveDest = GetFirstSelection(DstList);
                        MoveSelected(DstList, SrcList.Items);
                        SetItem(DstList, SaveDest);
                    }
                    
                    /// <summary>
                    /// Corresopnds to the VCL's 'IncAllBtnClick' event.</summary>
                    /// <param name="Sender"></param>
                    public void IncAllBtnClick(object Sender) {
                        int I;
                        // Items are appended in their current order along with their attached
                        // objects; the source is cleared only after the loop so the indices stay
                        // valid while copying.
                        for (I = 0; I <= SrcList.Items.Count - 1; I++) {
                            DstList.Items.AddObject(SrcList.Items[I], SrcList.Items.get_Objects(I));
                        }
                        SrcList.Items.Clear();
                        // Called mainly so SetButtons disables the include arrows now that the
                        // source list is empty.
                        SetItem(SrcList, 0);
                    }
                    
                    /// <summary>
                    /// Corresopnds to the VCL's 'ExcAllBtnClick' event.</summary>
                    /// <param name="Sender"></param>
                    public void ExcAllBtnClick(object Sender) {
                        int I;
                        for (I = 0; I <= DstList.Items.Count - 1; I++) {
                            SrcList.Items.AddObject(DstList.Items[I], DstList.Items.get_Objects(I));
                        }
                        DstList.Items.Clear();
                        // Called mainly so SetButtons disables the exclude arrows now that the
                        // destination list is empty.
                        SetItem(DstList, 0);
                    }
                    
                    /// <summary>
                    /// Corresopnds to the VCL's 'FormCreate' event.</summary>
                    /// <param name="Sender"></param>
                    public void FormCreate(object Sender) {
                        // The list is created once here and reused by every call to GetFunctions.
                        FFunctions = new TUserFunctionList(null);
                    }
                    #endregion Event Handler Methods
                    
                    #region Protected Methods
                    
                    /// <summary>
                    /// Represents the VCL's GetFunctions procedure.</summary>
                    internal TUserFunctionList GetFunctions() {
                        TUserFunctionList result = FFunctions;
                        // Clearing first makes the result reflect only the current destination
                        // list.
                        result.Clear();
                        for (int J = 0; J <= DstList.Items.Count - 1; J++) {
                            // Each destination name is looked up in UserPackage1, and a result of
                            // -1 is skipped. The function added is UserPackage1's own, in
                            // destination order.
                            int I = UserPackage1.IndexOf(DstList.Items[J]);
                            if (I > -1)
                                result.Add(UserPackage1.Functions[I]);
                        }
                        return result;
                    }
                    
                    /// <summary>
                    /// Represents the VCL's SetFunctions procedure.</summary>
                    internal void SetFunctions(TUserFunctionList Value) {
                        // A new package of the same runtime type as Value's package is built with
                        // this form as its argument. The text of its Functions fills the source
                        // list, one item per line of Items.Text.
                        TUserPackage tmp = Activator.CreateInstance(Value.Package.GetType(), new object[] { this }) as TUserPackage;
                        try {
                            SrcList.Items.Text = tmp.Functions.ToString();
                            DstList.Items.Clear();
                            // UserPackage1 takes tmp's Functions before tmp is freed in the
                            // finally block; GetFunctions later resolves destination names against
                            // UserPackage1.
                            UserPackage1.Functions = tmp.Functions;
                        }
                        finally {tmp.Free();}
                        // Names from Value are matched by FunctionName against the source list;
                        // matches are selected and names not found are ignored.
                        for (int J = 0; J <= Value.Count - 1; J++) {
                            int I = SrcList.Items.IndexOf(Value[J].FunctionName);
                            if (I > -1)
                                SrcList.set_Selected(I, true);
                        }
                        // Reusing the include handler moves the preselected names into the
                        // destination list and updates the buttons.
                        IncludeBtnClick(this);
                    }
                    
                    /// <summary>
                    /// Represents the VCL's MoveSelected procedure.</summary>
                    public void MoveSelected(TCustomListBox List, TStrings Items) {
                        int I;
                        // Walking backwards keeps the indices of items not yet visited valid while
                        // Delete removes entries. As a result, the selected items are appended to
                        // Items in reverse of their listed order.
                        for (I = List.Items.Count - 1; I >= 0; I--) {
                            if (List.get_Selected(I)) {
                                Items.AddObject(List.Items[I], List.Items.get_Objects(I));
                                List.Items.Delete(I);
                            }
                        }
                    }
                    
                    /// <summary>
                    /// Represents the VCL's SetItem procedure.</summary>
                    public void SetItem(TListBox List, int Index) {
                        int MaxIndex;
                        // Focus and selection change only while the form is visible; SetButtons
                        // runs either way.
                        if (this.Visible) {
                            List.SetFocus();
                            MaxIndex = List.Items.Count - 1;
                            // -1 from GetFirstSelection, meaning nothing was selected, becomes 0.
                            // An index past the end is clamped: e.g. 5 after the list shrank to 3
                            // items becomes 2.
                            if (Index == -1)
                                Index = 0  ;
                            else 
                                if (Index > MaxIndex)
                                    Index = MaxIndex;
                            List.set_Selected(Index, true);
                        }
                        SetButtons();
                    }
                    
                    /// <summary>
                    /// Represents the VCL's GetFirstSelection function.</summary>
                    public int GetFirstSelection(TCustomListBox List) {
                        // Returns the lowest selected index, or -1 when nothing is selected or the
                        // list is empty.
                        int I;
                        for (I = 0; I <= List.Items.Count - 1; I++) {
                            if (List.get_Selected(I))
                                return I;
                        }
                        return -1;
                    }
                    
                    /// <summary>
                    /// Represents the VCL's SetButtons procedure.</summary>
                    public void SetButtons() {
                        // Each pair of arrows is enabled exactly when the list it moves from is
                        // non-empty; the current selection isn't considered.
                        bool HasDestItems = DstList.Items.Count != 0;
                        bool HasSourceItems = SrcList.Items.Count != 0;
                        IncludeBtn.Enabled = HasSourceItems;
                        IncAllBtn.Enabled = HasSourceItems;
                        ExcludeBtn.Enabled = HasDestItems;
                        ExAllBtn.Enabled = HasDestItems;
                    }
                    #endregion Protected Methods
                    
                    #region Public Properties
                    
                    /// <summary>
                    /// Represents the VCL's TUserFunctionList property.</summary>
                    /// <seealso cref="SolriRio.AI.Inference.TUserFunctionList" />
                    [Browsable(false)]
                    public TUserFunctionList Functions {
                        get {
                            TUserFunctionList result;
                            // Each read rebuilds and returns the shared FFunctions instance rather
                            // than a new list.
                            result = GetFunctions();
                            return result;
                        }
                        set { 
                            // Assigning reloads both list boxes and replaces UserPackage1's
                            // functions.
                            SetFunctions(value);
                        }
                    }
                    #endregion Public Properties
                    
                    #region Constructor
                    
                    public TFunctionsEditDlg(Component AOwner) : 
                            base(AOwner) {
                    }
                    
                    /// <summary>
                    /// Maps to the VCL CreateNew constructor; Dummy and Style are passed unchanged
                    /// to the base form.
                    /// </summary>
                    [TIdentifier("CreateNew")]
                    public TFunctionsEditDlg(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(TCustomForm.__n42ae3995bb5a27f8201ec102.fmSingle)] [In()] TCustomForm.__n42ae3995bb5a27f8201ec102 Style) : 
                            base(AOwner, Dummy, Style) {
                    }
                    #endregion Constructor
                }
            }
        }
    }
}
#pragma warning restore 1591
