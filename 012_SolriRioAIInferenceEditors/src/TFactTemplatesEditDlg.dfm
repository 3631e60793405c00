object FactTemplatesEditDlg: TFactTemplatesEditDlg
  ClientWidth = 684
  ClientHeight = 557
  Caption = 'Fact Templates'
  OnCloseQuery = FormCloseQuery
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object sbToolbar: TPanel
    Height = 30
    Align = alTop
    object sbNew: TSpeedButton
      Left = 4
      Top = 4
      Width = 91
      Height = 22
      Action = actNew
    end
    object sbClear: TSpeedButton
      Left = 95
      Top = 4
      Width = 103
      Height = 22
      Action = actClear
    end
    object sbOpenFile: TSpeedButton
      Left = 204
      Top = 4
      Width = 53
      Height = 22
      Action = actOpenFile
    end
    object sbSaveFile: TSpeedButton
      Left = 257
      Top = 4
      Width = 42
      Height = 22
      Action = actSaveFile
    end
    object sbSaveAsFile: TSpeedButton
      Left = 299
      Top = 4
      Width = 67
      Height = 22
      Action = actSaveAsFile
    end
    object sbPrint: TSpeedButton
      Left = 372
      Top = 4
      Width = 48
      Height = 22
      Action = actPrint
    end
    object sbPrintSetup: TSpeedButton
      Left = 420
      Top = 4
      Width = 94
      Height = 22
      Action = actPrinterSetup
    end
    object sbTypeEditor: TSpeedButton
      Left = 520
      Top = 4
      Width = 78
      Height = 22
      Action = actEditTypes
    end
  end
  object gbTemplates: TGroupBox
    Width = 220
    Caption = 'Fact Templates'
    Align = alLeft
    object tvFactTemplates: TTreeView
      Left = 8
      Top = 20
      Width = 204
      Height = 447
      PopupMenu = PopupMenu1
      OnClick = tvFactTemplatesClick
      OnCustomDrawItem = tvFactTemplatesCustomDrawItem
      OnKeyDown = tvFactTemplatesKeyDown
      OnMouseMove = tvFactTemplatesMouseMove
    end
    object bbNewSlot: TBitBtn
      Left = 8
      Top = 475
      Width = 99
      Height = 25
      Action = actNewSlot
    end
    object bbDelete: TBitBtn
      Left = 113
      Top = 475
      Width = 99
      Height = 25
      Action = actDelete
    end
  end
  object gbProperties: TGroupBox
    Left = 220
    Top = 30
    Width = 464
    Height = 467
    Caption = 'Properties'
    object lblName: TLabel
      Left = 10
      Top = 24
      Width = 64
      Height = 13
      Caption = 'Name:'
    end
    object eName: TGEdit
      Left = 78
      Top = 20
      Width = 376
      Height = 21
      OnChange = eNameChange
    end
    object lblComment: TLabel
      Left = 10
      Top = 50
      Width = 64
      Height = 13
      Caption = 'Comment:'
    end
    object eComment: TMemo
      Left = 78
      Top = 47
      Width = 376
      Height = 50
      OnChange = eCommentChange
    end
    object pnlSlot: TPanel
      Left = 10
      Top = 103
      Width = 444
      Height = 358
      Visible = False
      object lblSlotName: TLabel
        Left = 6
        Top = 10
        Width = 70
        Height = 13
        Caption = 'Slot name:'
      end
      object eSlotName: TGEdit
        Left = 78
        Top = 6
        Width = 141
        Height = 21
        OnChange = eSlotNameChange
      end
      object lblSlotDefault: TLabel
        Left = 225
        Top = 10
        Width = 72
        Height = 13
        Caption = 'Slot default:'
      end
      object eSlotDefault: TEdit
        Left = 299
        Top = 6
        Width = 139
        Height = 21
        OnChange = eSlotNameChange
      end
      object cbDefaultDynamic: TCheckBox
        Left = 6
        Top = 33
        Width = 213
        Height = 17
        Action = actDefaultDynamic
      end
      object CheckBox1: TCheckBox
        Left = 225
        Top = 33
        Width = 213
        Height = 17
        Action = actMultiSlot
      end
      object IETypeEditorFrame1: TIETypeEditorFrame
        Left = 2
        Top = 56
        Width = 440
        Height = 300
      end
    end
  end
  object StatusBar1: TStatusBar
    Panels = <
      item
      end
      item
      end>
  end
  object bbOk: TBitBtn
    Left = 520
    Top = 505
    Width = 75
    Height = 25
    Caption = 'OK'
    ModalResult = 1
  end
  object bbCancel: TBitBtn
    Left = 601
    Top = 505
    Width = 75
    Height = 25
    Caption = 'Cancel'
    ModalResult = 2
  end
  object ActionList1: TActionList
    object actNewSlot: TAction
      Caption = 'New slot'
      OnExecute = actNewSlotExecute
    end
    object actDelete: TAction
      Caption = 'Delete'
      OnExecute = actDeleteExecute
    end
    object actMultiSlot: TAction
      Caption = 'Multislot'
      OnExecute = actMultiSlotExecute
    end
    object actDefaultDynamic: TAction
      Caption = 'Dynamic default'
      OnExecute = actDefaultDynamicExecute
    end
  end
  object ActionList2: TActionList
    object actNew: TAction
      Caption = 'New template'
      OnExecute = actNewExecute
    end
    object actClear: TAction
      Caption = 'Clear templates'
      OnExecute = actClearExecute
    end
    object actOpenFile: TAction
      Caption = 'Open...'
      OnExecute = bbLoadClick
    end
    object actSaveFile: TAction
      Caption = 'Save'
      OnExecute = bbSaveClick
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
  end
  object PopupMenu1: TPopupMenu
    object ExpandAll1: TMenuItem
      Caption = 'Expand all'
      OnClick = ExpandAll1Click
    end
    object CollapseAll1: TMenuItem
      Caption = 'Collapse all'
      OnClick = CollapseAll1Click
    end
    object Delete1: TMenuItem
      Action = actDelete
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
