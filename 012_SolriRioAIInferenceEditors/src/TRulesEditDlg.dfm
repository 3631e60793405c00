object RulesEditDlg: TRulesEditDlg
  Caption = 'Rules'
  OnClose = FormClose
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  OnShow = FormShow
  object sbToolbar: TPanel
    Align = alTop
    object sbNewRule: TSpeedButton
      Action = actNewRule
    end
    object sbClearRules: TSpeedButton
      Action = actClearRules
    end
    object sbOpenFile: TSpeedButton
      Action = actOpenFile
    end
    object sbSaveFile: TSpeedButton
      Action = actSaveFile
    end
    object sbSaveAsFile: TSpeedButton
      Action = actSaveAsFile
    end
    object sbPrint: TSpeedButton
      Action = actPrint
    end
    object sbPrintSetup: TSpeedButton
      Action = actPrinterSetup
    end
    object sbTypeEditor: TSpeedButton
      Action = actEditTypes
    end
    object sbFactTemplateEditor: TSpeedButton
      Action = actEditFactTemplates
    end
  end
  object gbRules: TGroupBox
    Caption = 'Rules'
    Align = alLeft
    object tvRules: TTreeView
      Align = alClient
      PopupMenu = PopupMenu1
      OnChange = tvRulesChange
      OnKeyDown = tvRulesKeyDown
      OnStartDrag = tvRulesStartDrag
    end
  end
  object pnlTransfer: TPanel
    Align = alLeft
    object sbAdd: TSpeedButton
      Action = actAddRule
    end
    object sbReplace: TSpeedButton
      Action = actReplaceRule
    end
    object sbDelete: TSpeedButton
      Action = actDeleteRule
    end
  end
  object pcDisplay: TPageControl
    ActivePage = tsFactTemplates
    Align = alRight
    OnChange = pcDisplayChange
    object tsFactTemplates: TTabSheet
      Caption = 'Fact Templates'
      object tvFactTemplates: TTreeView
        Align = alClient
        OnStartDrag = tvFactTemplatesStartDrag
      end
    end
    object tsFunctions: TTabSheet
      Caption = 'Functions'
      object eSearch: TEdit
        Align = alTop
        OnChange = eSearchChange
        OnKeyDown = eSearchKeyDown
      end
      object lbFunctions: TListBox
        Align = alClient
        Sorted = True
        OnClick = lbFunctionsClick
        OnDblClick = lbFunctionsDblClick
        OnStartDrag = lbFunctionsStartDrag
      end
      object mmFunctionDesc: TMemo
        Align = alBottom
      end
    end
  end
  object pnlRuleEditor: TPanel
    Align = alClient
    Visible = False
    object eName: TGEdit
    end
    object eComment: TGEdit
    end
    object meSalience: TMaskEdit
      Text = '0'
    end
    object cbOneShot: TCheckBox
      Caption = 'One shot'
    end
    object cbVariableAssign: TCheckBox
      Caption = 'Assign variables'
    end
    object btnClear: TButton
      Caption = 'Clear'
      OnClick = btnClearClick
    end
    object eEdit: TEdit
      Enabled = False
      Visible = False
      OnChange = eEditChange
      OnDragDrop = eEditDragDrop
      OnDragOver = lbIFDragOver
      OnKeyDown = eEditKeyDown
    end
    object pcRuleEditor: TPageControl
      ActivePage = tsEditor
      Align = alClient
      OnChange = pcRuleEditorChange
      object tsEditor: TTabSheet
        Caption = 'Editor'
        object lbIF: TGListBox
          OnClick = lbIFClick
          OnDragDrop = lbIFDragDrop
          OnDragOver = lbIFDragOver
          OnEnter = lbIFEnter
          OnKeyDown = lbIFKeyDown
        end
        object lbTHEN: TGListBox
          OnClick = lbIFClick
          OnDragDrop = lbIFDragDrop
          OnDragOver = lbTHENDragOver
          OnEnter = lbIFEnter
          OnKeyDown = lbIFKeyDown
        end
      end
      object tsFreeForm: TTabSheet
        Caption = 'Free Form'
        object mmIF: TMemo
          OnDragDrop = lbIFDragDrop
          OnDragOver = lbIFDragOver
        end
        object mmThen: TMemo
          OnDragDrop = lbIFDragDrop
          OnDragOver = lbTHENDragOver
        end
      end
    end
  end
  object StatusBar1: TStatusBar
    Panels = <
      item
      end>
  end
  object bbOk: TBitBtn
    Caption = 'OK'
    ModalResult = 1
  end
  object bbCancel: TBitBtn
    Caption = 'Cancel'
    ModalResult = 2
  end
  object bbHelp: TBitBtn
    Caption = 'Help'
  end
  object ActionList1: TActionList
    object actNewRule: TAction
      Caption = 'New rule'
      OnExecute = actNewRuleExecute
    end
    object actClearRules: TAction
      Caption = 'Clear rules'
      Enabled = False
      OnExecute = actClearRulesExecute
    end
    object actAddRule: TAction
      Caption = 'Add'
      Enabled = False
      OnExecute = actAddRuleExecute
    end
    object actReplaceRule: TAction
      Caption = 'Replace'
      Enabled = False
      OnExecute = actReplaceRuleExecute
    end
    object actDeleteRule: TAction
      Caption = 'Delete'
      Enabled = False
      OnExecute = actDeleteRuleExecute
    end
    object actExpandAll: TAction
      Caption = 'Expand all'
      OnExecute = actExpandAllExecute
    end
    object actCollapseAll: TAction
      Caption = 'Collapse all'
      OnExecute = actCollapseAllExecute
    end
    object actOpenFile: TAction
      Caption = 'Open...'
      OnExecute = actOpenFileExecute
    end
    object actSaveFile: TAction
      Caption = 'Save'
      OnExecute = actSaveFileExecute
    end
    object actSaveAsFile: TAction
      Caption = 'Save as...'
      OnExecute = actSaveAsFileExecute
    end
    object actPrint: TAction
      Caption = 'Print...'
      OnExecute = actPrintExecute
    end
    object actPrinterSetup: TAction
      Caption = 'Printer setup...'
      OnExecute = actPrinterSetupExecute
    end
    object actEditTypes: TAction
      Caption = 'Edit types...'
      OnExecute = actEditTypesExecute
    end
    object actEditFactTemplates: TAction
      Caption = 'Edit fact templates...'
      OnExecute = actEditFactTemplatesExecute
    end
  end
  object PopupMenu1: TPopupMenu
    OnPopup = PopupMenu1Popup
    object ExpandAll1: TMenuItem
      Action = actExpandAll
    end
    object CollapseAll1: TMenuItem
      Action = actCollapseAll
    end
    object Delete1: TMenuItem
      Action = actDeleteRule
    end
  end
  object OpenDialog1: TOpenDialog
  end
  object SaveDialog1: TSaveDialog
  end
  object PrintDialog1: TPrintDialog
  end
  object PrinterSetupDialog1: TPrinterSetupDialog
  end
end
