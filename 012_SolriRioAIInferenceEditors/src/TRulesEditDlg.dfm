object RulesEditDlg: TRulesEditDlg
  ClientWidth = 900
  ClientHeight = 486
  Caption = 'Rules'
  OnClose = FormClose
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  OnShow = FormShow
  object sbToolbar: TPanel
    Height = 30
    Align = alTop
    object sbNewRule: TSpeedButton
      Left = 4
      Top = 4
      Width = 63
      Height = 22
      Action = actNewRule
    end
    object sbClearRules: TSpeedButton
      Left = 67
      Top = 4
      Width = 75
      Height = 22
      Action = actClearRules
    end
    object sbOpenFile: TSpeedButton
      Left = 148
      Top = 4
      Width = 53
      Height = 22
      Action = actOpenFile
    end
    object sbSaveFile: TSpeedButton
      Left = 201
      Top = 4
      Width = 42
      Height = 22
      Action = actSaveFile
    end
    object sbSaveAsFile: TSpeedButton
      Left = 243
      Top = 4
      Width = 67
      Height = 22
      Action = actSaveAsFile
    end
    object sbPrint: TSpeedButton
      Left = 316
      Top = 4
      Width = 48
      Height = 22
      Action = actPrint
    end
    object sbPrintSetup: TSpeedButton
      Left = 364
      Top = 4
      Width = 94
      Height = 22
      Action = actPrinterSetup
    end
    object sbTypeEditor: TSpeedButton
      Left = 464
      Top = 4
      Width = 78
      Height = 22
      Action = actEditTypes
    end
    object sbFactTemplateEditor: TSpeedButton
      Left = 542
      Top = 4
      Width = 127
      Height = 22
      Action = actEditFactTemplates
    end
  end
  object gbRules: TGroupBox
    Width = 180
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
    Width = 84
    Align = alLeft
    object sbAdd: TSpeedButton
      Left = 6
      Top = 8
      Width = 72
      Height = 22
      Action = actAddRule
    end
    object sbReplace: TSpeedButton
      Left = 6
      Top = 34
      Width = 72
      Height = 22
      Action = actReplaceRule
    end
    object sbDelete: TSpeedButton
      Left = 6
      Top = 60
      Width = 72
      Height = 22
      Action = actDeleteRule
    end
  end
  object pcDisplay: TPageControl
    Width = 200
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
        Height = 21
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
        Height = 80
        Align = alBottom
      end
    end
  end
  object pnlRuleEditor: TPanel
    Left = 264
    Top = 30
    Width = 436
    Height = 396
    Visible = False
    object lblName: TLabel
      Left = 8
      Top = 8
      Width = 140
      Height = 13
      Caption = 'Name:'
    end
    object eName: TGEdit
      Left = 8
      Top = 24
      Width = 140
      Height = 21
    end
    object lblComment: TLabel
      Left = 154
      Top = 8
      Width = 206
      Height = 13
      Caption = 'Comment:'
    end
    object eComment: TGEdit
      Left = 154
      Top = 24
      Width = 206
      Height = 21
    end
    object lblSalience: TLabel
      Left = 366
      Top = 8
      Width = 62
      Height = 13
      Caption = 'Salience:'
    end
    object meSalience: TMaskEdit
      Left = 366
      Top = 24
      Width = 62
      Height = 21
      Text = '0'
    end
    object cbOneShot: TCheckBox
      Left = 8
      Top = 51
      Width = 100
      Height = 17
      Caption = 'One shot'
    end
    object cbVariableAssign: TCheckBox
      Left = 114
      Top = 51
      Width = 130
      Height = 17
      Caption = 'Assign variables'
    end
    object btnClear: TButton
      Left = 353
      Top = 47
      Width = 75
      Height = 25
      Caption = 'Clear'
      OnClick = btnClearClick
    end
    object eEdit: TEdit
      Left = 8
      Top = 78
      Width = 420
      Height = 21
      Enabled = False
      Visible = False
      OnChange = eEditChange
      OnDragDrop = eEditDragDrop
      OnDragOver = lbIFDragOver
      OnKeyDown = eEditKeyDown
    end
    object pcRuleEditor: TPageControl
      Left = 8
      Top = 105
      Width = 420
      Height = 283
      ActivePage = tsEditor
      OnChange = pcRuleEditorChange
      object tsEditor: TTabSheet
        Caption = 'Editor'
        object gbIF: TGroupBox
          Left = 4
          Top = 4
          Width = 404
          Height = 121
          Caption = 'IF'
          object lbIF: TGListBox
            Align = alClient
            OnClick = lbIFClick
            OnDragDrop = lbIFDragDrop
            OnDragOver = lbIFDragOver
            OnEnter = lbIFEnter
            OnKeyDown = lbIFKeyDown
          end
        end
        object gbTHEN: TGroupBox
          Left = 4
          Top = 130
          Width = 404
          Height = 121
          Caption = 'THEN'
          object lbTHEN: TGListBox
            Align = alClient
            OnClick = lbIFClick
            OnDragDrop = lbIFDragDrop
            OnDragOver = lbTHENDragOver
            OnEnter = lbIFEnter
            OnKeyDown = lbIFKeyDown
          end
        end
      end
      object tsFreeForm: TTabSheet
        Caption = 'Free Form'
        object mmIF: TMemo
          Left = 4
          Top = 4
          Width = 404
          Height = 121
          OnDragDrop = lbIFDragDrop
          OnDragOver = lbIFDragOver
        end
        object mmThen: TMemo
          Left = 4
          Top = 130
          Width = 404
          Height = 121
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
    Left = 455
    Top = 434
    Width = 75
    Height = 25
    Caption = 'OK'
    ModalResult = 1
  end
  object bbCancel: TBitBtn
    Left = 536
    Top = 434
    Width = 75
    Height = 25
    Caption = 'Cancel'
    ModalResult = 2
  end
  object bbHelp: TBitBtn
    Left = 617
    Top = 434
    Width = 75
    Height = 25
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
