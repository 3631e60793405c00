/*
 * Runs a dialog for editing the defined types of an inference engine that it creates and owns. The
 * tree view mirrors IE.DefinedTypes: the add, replace, delete and clear actions change the
 * engine's collection, and the engine's add, clear and remove events, wired in FormCreate, then
 * update the tree. IETypeEditorFrame1 holds a clone of the selected type as a working copy, so
 * edits touch the stored type only when Add or Replace stores a fresh clone. The form also loads,
 * saves and prints the types, and swaps the application's hint handler for its lifetime to show
 * hints in the status bar.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SolriRio.AI.Inference.Editors {
    [Borland.Delphi.TUnitName( "SolriRio.AI.Inference.Editors.TypeEditorForm" )]
    public partial class TIETypesEditDlg : Borland.Vcl.TForm 
    {
        public Borland.Vcl.TBitBtn bbOk;
        public Borland.Vcl.TBitBtn bbCancel;
        public Borland.Vcl.TBitBtn bbHelp;
        public Borland.Vcl.TBevel Bevel1;
        public Borland.Vcl.TStatusBar StatusBar1;
        public Borland.Vcl.TActionList ActionList1;
        public Borland.Vcl.TAction actAddType;
        public Borland.Vcl.TAction actReplaceType;
        public Borland.Vcl.TAction actDeleteType;
        public Borland.Vcl.TSaveDialog SaveDialog1;
        public Borland.Vcl.TOpenDialog OpenDialog1;
        public Borland.Vcl.TTreeView tvTypes;
        public Borland.Vcl.TPanel Panel1;
        public Borland.Vcl.TSpeedButton sbAdd;
        public Borland.Vcl.TSpeedButton sbReplace;
        public Borland.Vcl.TSpeedButton sbDelete;
        public Borland.Vcl.TSpeedButton sbNew;
        public Borland.Vcl.TImageList ImageList1;
        public Borland.Vcl.TPopupMenu PopupMenu1;
        public Borland.Vcl.TMenuItem ExpandAll1;
        public Borland.Vcl.TMenuItem CollapseAll1;
        public Borland.Vcl.TAction actExpandAll;
        public Borland.Vcl.TAction actCollapseAll;
        public Borland.Vcl.TMenuItem N1;
        public Borland.Vcl.TMenuItem Delete1;
        public TIETypeEditorFrame IETypeEditorFrame1;
        public Borland.Vcl.TPanel sbToolbar;
        public Borland.Vcl.TSpeedButton SpeedButton1;
        public Borland.Vcl.TSpeedButton sbClear;
        public Borland.Vcl.TSpeedButton sbOpenFile;
        public Borland.Vcl.TSpeedButton sbSaveFile;
        public Borland.Vcl.TSpeedButton sbSaveAsFile;
        public Borland.Vcl.TSpeedButton sbPrint;
        public Borland.Vcl.TSpeedButton sbPrintSetup;
        public Borland.Vcl.TActionList ActionList2;
        public Borland.Vcl.TAction actNew;
        public Borland.Vcl.TAction actClear;
        public Borland.Vcl.TAction actOpenFile;
        public Borland.Vcl.TAction actSaveFile;
        public Borland.Vcl.TAction actSaveAsFile;
        public Borland.Vcl.TAction actPrinterSetup;
        public Borland.Vcl.TAction actPrint;
        public Borland.Vcl.TImageList ImageList2;
        public Borland.Vcl.TPrintDialog PrintDialog1;
        public Borland.Vcl.TPrinterSetupDialog PrinterSetupDialog1;
        public Borland.Vcl.TPanel Panel2;
        public Borland.Vcl.TSplitter Splitter1;
        public Borland.Vcl.TPanel Panel3;
        /// <summary>
        /// Set in FormCreate so that FormShow fills the frame only on the first show.
        /// </summary>
        internal bool FirstShow;
        /// <summary>
        /// Created in FormCreate and never replaced; the IE setter copies into it instead.
        /// </summary>
        internal TInferenceEngine FIE;
        internal int FPrintMargin;
        internal TIEDialogOptions FOptions;
    
        public void FormCreate( object Sender )
        {
          // The previous handler is saved before it is replaced so FormDestroy can put it back.
          Editors.Units.TypeEditorForm.OldOnHint = Borland.Vcl.Units.Forms.Application.OnHint;
          Borland.Vcl.Units.Forms.Application.OnHint = OnHint;
    
          tvTypes.OnCompare = tvTypesComparedotNET;
    
          FIE = new TInferenceEngine( this );
          // Handlers are wired before the frame receives IE, so every later change to the engine's
          // types reaches the tree.
          FIE.set_OnAddDefinedType(InferenceEngine1AddDefinedType);
          FIE.set_OnClearDefinedTypes(InferenceEngine1ClearDefinedTypes);
          FIE.set_OnRemoveDefinedType(InferenceEngine1RemoveDefinedType);
    
          // Reads FIE through the IE getter, so this must follow the engine's creation.
          IETypeEditorFrame1.IE = IE;
          IETypeEditorFrame1.AllowTypeChange = false;
    
          FirstShow = true;
          sbDelete.Caption = "";
          // Written to the field directly, bypassing SetOptions, so the designed toolbar layout is
          // kept; a later Options assignment of this same value is ignored.
          FOptions = 
        TIEDialogOptions.doNew | TIEDialogOptions.doOpen |
        TIEDialogOptions.doSave | TIEDialogOptions.doSaveAs |
        TIEDialogOptions.doPrint | TIEDialogOptions.doPrintSetup;
        
          FPrintMargin = SolriRio.AI.Inference.Units.IEConsts.DefaultPrintMargin;
          ActiveControl = IETypeEditorFrame1.eTypeName;
        }
    
        public void FormDestroy( System.Object Sender )
        {
          Borland.Vcl.Units.Forms.Application.OnHint = Editors.Units.TypeEditorForm.OldOnHint;
        }
    
        /// <summary>
        /// Goes through the action's Execute, unlike tvTypesKeyDown, which calls the handler
        /// directly.
        /// </summary>
        public void lbFactsKeyDown( System.Object Sender, ref System.UInt16 Key, Borland.Vcl.TShiftState Shift )
        {
          switch( Key )
          {
            case Borland.Vcl.Units.Windows.VK_BACK:
            case Borland.Vcl.Units.Windows.VK_DELETE:
              actDeleteType.Execute();
              break;
          }
        }
        
        public void actClearTypesExecute( System.Object Sender )
        {
          // Deselects first, so the tree holds no selected node for a type about to be dropped.
          tvTypes.Selected = null;
          IE.DefinedTypes.Clear();
        }
    
        public void FormShow( System.Object Sender )
        {
          if( FirstShow ) 
          {
            FirstShow = false;
            IETypeEditorFrame1.FillType();
          }
        }
    
        public void tvTypesKeyDown( object Sender, ref System.UInt16 Key, Borland.Vcl.TShiftState Shift )
        {
          switch( Key )
          {
            case Borland.Vcl.Units.Windows.VK_BACK:
            case Borland.Vcl.Units.Windows.VK_DELETE:
              // Calling OnExecute directly runs the delete even when actDeleteType is disabled;
              // with no selection it does nothing.
              actDeleteType.OnExecute( actDeleteType );
              break;
          }
        }
    
        public void actDeleteTypeExecute( object Sender )
        {
          // Each node's Data holds its TIEDefinedType, and removal is by name; the tree node
          // itself is deleted in InferenceEngine1RemoveDefinedType.
          if( tvTypes.Selected != null ) IE.DefinedTypes.Remove( ((TIEDefinedType)tvTypes.Selected.Data).Name );
        }
    
        public void actAddTypeExecute( object Sender )
        {
          // Moving focus away and back lets the focused editor's exit handling run before CType is
          // read.
          ToggleFocus();
    
          // A duplicate name raises EIEException and nothing is added.
          if( IE.DefinedTypes.ContainsKey( IETypeEditorFrame1.CType.Name ) )
            throw new EIEException( Borland.Vcl.Units.SysUtils.Format(
              Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SDuplicateDefTypeNames),
              new object[] { IETypeEditorFrame1.CType.Name } ) );
    
          // A clone is stored, so later edits in the frame do not change the stored type.
          IE.DefinedTypes.Add( (IIEDefinedType)((SolriRio.Common.ICloneable)IETypeEditorFrame1.CType).Clone() );
    
          tvTypes.Selected = FindType( IETypeEditorFrame1.CType.Name );
          // After adding, the frame switches to a clone of the stored copy, and the new node is
          // selected.
          IETypeEditorFrame1.CType = (IIEDefinedType)( (TIEDefinedType)tvTypes.Selected.Data ).Clone();
        }
    
    
        public void actLoadTypesExecute( System.Object Sender )
        {
          if( OpenDialog1.Execute() ) 
          {
            // OnChange is detached so loading does not push each new node into the frame; the
            // finally block restores it and then selects the first node, which fires OnChange once
            // to show that type.
            tvTypes.Items.BeginUpdate();

            Borland.Vcl.TTVChangedEvent tVChangedEvent = tvTypes.OnChange;

            try
            {
              tvTypes.OnChange = null;
              IE.LoadDefinedTypes( OpenDialog1.FileName );
            }
            finally
            {
              tvTypes.OnChange = tVChangedEvent;
              tvTypes.Items.EndUpdate();
              tvTypes.Selected = tvTypes.Items.GetFirstNode();
            }
    
            // Reached only if loading did not throw, so a plain Save writes back to the loaded
            // file.
            SaveDialog1.FileName = OpenDialog1.FileName;
          }
        }
    
        public void actSaveTypesExecute( object Sender )
        {
          // With no file name, Save As runs the dialog and then calls actSaveFile again, which now
          // finds a name and writes.
          if (SaveDialog1.FileName == "")
            actSaveAsFile.Execute();
          else
          {
            IE.SaveDefinedTypes(SaveDialog1.FileName);
            OpenDialog1.FileName = SaveDialog1.FileName;
          }
        }
    
        public void tvTypesChange( object Sender, Borland.Vcl.TTreeNode Node )
        {
          Borland.Vcl.TTreeView tree = (Borland.Vcl.TTreeView)Sender;
    
          actClear.Enabled = IE.DefinedTypes.Count > 0;
          actDeleteType.Enabled = tree.Selected != null;
          actReplaceType.Enabled = tree.Selected != null;
    
          if( tree.Selected != null ) 
          {
            // The frame is reloaded only when the name differs, so reselecting a type of the same
            // name keeps unsaved edits.
            if (IETypeEditorFrame1.CType.Name != ((TIEDefinedType)tree.Selected.Data).Name)
              IETypeEditorFrame1.CType = (IIEDefinedType)((TIEDefinedType)tree.Selected.Data).Clone();
            actReplaceType.Enabled = tree.Selected != null;
          }
        }
    
        public void actNewDefinedTypeExecute( object Sender )
        {
          // A blank type bound to this engine; it reaches the tree only after Add.
          IETypeEditorFrame1.CType = new TIEDefinedType( IE );
    
          // Focus goes to whichever name control the frame currently shows.
          if( IETypeEditorFrame1.cbTypeName.Visible ) 
            ActiveControl = IETypeEditorFrame1.cbTypeName;
          else
            ActiveControl = IETypeEditorFrame1.eTypeName;
        }
    
        public void InferenceEngine1AddDefinedType( object Sender, [In] IIEDefinedType DefType )
        {
          IETypeEditorFrame1.FillType();
          ((SolriRio.Common.ICloneable)DefType).AssignTo(tvTypes.Items);
        }
    
        public void InferenceEngine1ClearDefinedTypes( object Sender )
        {
          IETypeEditorFrame1.FillType();
          tvTypes.Items.Clear();
        }
    
        public void InferenceEngine1RemoveDefinedType( object Sender, [In] IIEDefinedType DefType )
        {
          IETypeEditorFrame1.FillType();
    
          Borland.Vcl.TTreeNode tn;
          Borland.Vcl.TTreeView tree = tvTypes;
          // Looked up by name because the engine reports the removed type, not a node.
          tn = FindType( DefType.Name );
          if( tn != null ) 
            tree.Items.Delete( tn );
    
          actClear.Enabled = IE.DefinedTypes.Count > 0;
        }
    
        public void actReplaceTypeExecute( object Sender )
        {
          if( tvTypes.Selected != null ) 
          {
            ToggleFocus();
            // A name that another type holds is refused before the old type is removed, so a
            // refused rename leaves both types.
            IIEDefinedType Taken = null;
            // Taken is the type already under that name; if it is the selected type itself, as
            // when a type keeps its name, the check passes. Renaming A to B while B exists is
            // refused.
            if( IE.DefinedTypes.ContainsKey( IETypeEditorFrame1.CType.Name, ref Taken ) && Taken != tvTypes.Selected.Data )
              throw new EIEException( Borland.Vcl.Units.SysUtils.Format(
                Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SDuplicateDefTypeNames),
                new object[] { IETypeEditorFrame1.CType.Name } ) );
            // OnChange is held off during delete-then-add so the frame's unsaved edits are not
            // overwritten by the selection change the delete causes.
            Borland.Vcl.TTVChangedEvent tVChangedEvent = tvTypes.OnChange;

            try 
            {
              tvTypes.OnChange = null;
              // Both handlers are called directly, so each runs regardless of the actions' enabled
              // state; the delete must come first or the unchanged name would be refused as a
              // duplicate.
              actDeleteType.OnExecute( Sender );
              actAddType.OnExecute( Sender );
            }
            finally
            {
              tvTypes.OnChange = tVChangedEvent;
            }
          }
        }
    
        /// <summary>
        /// Acts on whichever tree view the popup menu was opened on.
        /// </summary>
        public void actExpandAllExecute( System.Object Sender )
        {
          ((Borland.Vcl.TTreeView)PopupMenu1.PopupComponent).FullExpand();  
        }
    
        public void actCollapseAllExecute( System.Object Sender )
        {
          ((Borland.Vcl.TTreeView)PopupMenu1.PopupComponent).FullCollapse();
        }
    
        /// <summary>
        /// Forwards the frame's fuzzy click to the frame's own action handler.
        /// </summary>
        public void IETypeEditorFrame1cbFuzzyClick( System.Object Sender )
        {
          IETypeEditorFrame1.actFuzzyExecute( Sender );
        }
    
        public void actSaveAsFileExecute( System.Object Sender )
        {
          if( SaveDialog1.Execute() ) actSaveFile.Execute();
        }
    
        public void actPrinterSetupExecute( System.Object Sender )
        {
          PrinterSetupDialog1.Execute();
        }
    
        public void actPrintExecute( System.Object Sender )
        {
          if( PrintDialog1.Execute() ) 
          {
            Borland.Vcl.TPrinter printer = Borland.Vcl.Units.Printers.Printer();
            int y;
            Borland.Vcl.TStrings lines = new Borland.Vcl.TStringList();
      
            try 
            {
              // The printout is the text of DefinedTypes.ToString(), split into lines.
              lines.Text = IE.DefinedTypes.ToString();
      
              printer.Title = "Defined Types";
              printer.Copies = PrintDialog1.Copies;
              printer.BeginDoc();
              int x = PrintMargin;
              y = PrintMargin;
              for( int Counter = 0; Counter < lines.Count ; ++Counter )
              {
                // The extra "A" gives empty lines a height. y advances before drawing: with margin
                // 100 and line height 20, the first line is drawn at 120 and the second at 140.
                y += printer.Canvas.TextHeight( lines[Counter]+"A" );
                // When the next line would pass the bottom margin, a new page starts and that line
                // is drawn at the margin itself.
                if( y > printer.PageHeight - PrintMargin ) 
                {
                  printer.NewPage();
                  y = PrintMargin;
                }
                printer.Canvas.TextOut( x, y, lines[Counter] );
              };
            }
            finally
            {
              // EndDoc and freeing the list run even if drawing throws.
              printer.EndDoc();
              lines.Free();
            }
          }
        }


        internal void OnHint( System.Object Sender )
        {
          // Only the long part of the application hint is shown, in the first status panel.
          StatusBar1.Panels[0].Text = Borland.Vcl.Units.Controls.GetLongHint( Borland.Vcl.Units.Forms.Application.Hint );
        }

        internal void SetIE( [In] TInferenceEngine Value )
        {
          // Copies the given engine's contents into the owned engine rather than replacing it, so
          // the event wiring from FormCreate stays in place.
          IE.Assign( Value );
        }

        /// <summary>
        /// Walks every node in order, children included, and returns the first whose text matches
        /// exactly, or null.
        /// </summary>
        internal Borland.Vcl.TTreeNode FindType( string AName )
        {
          Borland.Vcl.TTreeNode tn;
          Borland.Vcl.TTreeView tree = tvTypes;
          tn = tree.Items.GetFirstNode();
          while( tn != null && tn.Text != AName ) tn = tn.GetNext();
          return tn;
        }

        internal void ToggleFocus()
        {
          Borland.Vcl.TWinControl tWinControl = ActiveControl;
          try
          {
            // Clearing and restoring ActiveControl makes the control lose and regain focus; it is
            // restored only if still visible.
            ActiveControl = null;
          }
          finally
          {
            if( tWinControl.Visible ) ActiveControl = tWinControl;
          }
        }

        internal void SetOptions( [In] TIEDialogOptions Value )
        {
          if( Value != Options ) 
          {
            FOptions = Value;
            // The toolbar is hidden when no option is set.
            sbToolbar.Visible = Options != 0;
            actNew.Visible = (int)(Options & TIEDialogOptions.doNew) != 0;
            // Clear has no option bit of its own and follows doNew.
            actClear.Visible = (int)(Options & TIEDialogOptions.doNew) != 0;
            actOpenFile.Visible = (int)(Options & TIEDialogOptions.doOpen) != 0;
            actSaveFile.Visible = (int)(Options & TIEDialogOptions.doSave) != 0;
            actSaveAsFile.Visible = (int)(Options & TIEDialogOptions.doSaveAs) != 0;
            actPrint.Visible = (int)(Options & TIEDialogOptions.doPrint) != 0;
            actPrinterSetup.Visible = (int)(Options & TIEDialogOptions.doPrintSetup) != 0;
            // Buttons are laid out left to right from sbNew. With Left 0, Width 22 and all options
            // set: New and Clear take 2*22 plus a 6 gap, so Open is at 50, Save 72, Save As 94,
            // then a 6 gap puts Print at 122 and Print Setup at 144.
            int x = sbNew.Left;
            if( (int)(Options & TIEDialogOptions.doNew) != 0 ) x = sbNew.Left + 2*sbNew.Width + 6;
            sbOpenFile.Left = x;
            if( (int)(Options & TIEDialogOptions.doOpen) != 0 ) x += sbNew.Width;
            sbSaveFile.Left = x;
            if( (int)(Options & TIEDialogOptions.doSave) != 0 ) x += sbNew.Width;
            sbSaveAsFile.Left = x;
            if( (int)(Options & TIEDialogOptions.doSaveAs) != 0 ) x += sbNew.Width;
            // The gap before the print group is added only if some button was placed before it.
            if( x > sbNew.Left ) x += 6;
            sbPrint.Left = x;
            if( (int)(Options & TIEDialogOptions.doPrint) != 0 ) x += sbNew.Width;
            sbPrintSetup.Left = x;
          }
        }

        internal void SetPrintMargin( [In] int Value )
        {
          if( Value != PrintMargin ) 
          {
            // A negative margin is stored as 0; an unchanged value is ignored.
            if( Value < 0 ) FPrintMargin = 0; else FPrintMargin = Value;
          }
        }

      /// <summary>
      /// Sorts only top-level nodes, by case-insensitive text; any pair involving a child compares
      /// equal.
      /// </summary>
      protected internal void tvTypesCompareWin32(object Sender, Borland.Vcl.TTreeNode Node1,
        Borland.Vcl.TTreeNode Node2, int Data, ref int Compare)
      {
        if ((Node1.Level > 0) || (Node2.Level > 0)) Compare = 0;
        else Compare = Borland.Vcl.Units.SysUtils.CompareText(Node1.Text, Node2.Text);
      }

      /// <summary>
      /// Same rule as tvTypesCompareWin32, with an object Data parameter; this variant is the one
      /// assigned in FormCreate.
      /// </summary>
      protected internal void tvTypesComparedotNET(object Sender, Borland.Vcl.TTreeNode Node1,
        Borland.Vcl.TTreeNode Node2, object Data, ref int Compare)
      {
        if ((Node1.Level > 0) || (Node2.Level > 0)) Compare = 0;
        else Compare = Borland.Vcl.Units.SysUtils.CompareText(Node1.Text, Node2.Text);
      }


      static TIETypesEditDlg()
      {
        // Runs the TypeEditorForm unit class's static initializer before any dialog is used, since
        // FormCreate writes its OldOnHint.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.TypeEditorForm ).TypeHandle);
      }

      [System.ComponentModel.Browsable(false)]
      public TInferenceEngine IE
      {
        get
        {
          TInferenceEngine Result = FIE;
          return Result;
        }
        [param: In]
        set
        {
          // Assigning copies into the existing engine; see SetIE.
          SetIE(value);
        }
      }

      [System.ComponentModel.Browsable(false)]
      public TIEDialogOptions Options
      {
        get
        {
          TIEDialogOptions Result = FOptions;
          return Result;
        }
        [param: In]
        set
        {
          // Setting a new value re-lays out the toolbar through SetOptions.
          SetOptions(value);
        }
      }

      [System.ComponentModel.Browsable(false)]
      public int PrintMargin
      {
        get
        {
          int Result = FPrintMargin;
          return Result;
        }
        [param: In]
        set
        {
          // Negative values become 0.
          SetPrintMargin(value);
        }
      }

      public TIETypesEditDlg(System.ComponentModel.Component AOwner)
        : base(AOwner)
      {
      }

      /// <summary>
      /// The CreateNew constructor passes its arguments straight to the base form.
      /// </summary>
      [Borland.Delphi.TIdentifier("CreateNew")]
      public TIETypesEditDlg(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 CreateMode)
        : base(AOwner, Dummy, CreateMode)
      {
      }
          }


}
