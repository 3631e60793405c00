object IETypesEditDlg: TIETypesEditDlg
  ClientWidth = 718
  ClientHeight = 390
  Caption = 'Defined Types'
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  OnShow = FormShow
  object sbToolbar: TPanel
    Height = 30
    Align = alTop
    object sbNew: TSpeedButton
      Left = 4
      Top = 4
      Width = 66
      Height = 22
      Action = actNew
    end
    object sbClear: TSpeedButton
      Left = 70
      Top = 4
      Width = 78
      Height = 22
      Action = actClear
    end
    object sbOpenFile: TSpeedButton
      Left = 154
      Top = 4
      Width = 53
      Height = 22
      Action = actOpenFile
    end
    object sbSaveFile: TSpeedButton
      Left = 207
      Top = 4
      Width = 42
      Height = 22
      Action = actSaveFile
    end
    object sbSaveAsFile: TSpeedButton
      Left = 249
      Top = 4
      Width = 67
      Height = 22
      Action = actSaveAsFile
    end
    object sbPrint: TSpeedButton
      Left = 322
      Top = 4
      Width = 48
      Height = 22
      Action = actPrint
    end
    object sbPrintSetup: TSpeedButton
      Left = 370
      Top = 4
      Width = 94
      Height = 22
      Action = actPrinterSetup
    end
  end
  object tvTypes: TTreeView
    Width = 180
    Align = alLeft
    PopupMenu = PopupMenu1
    OnChange = tvTypesChange
    OnKeyDown = tvTypesKeyDown
  end
  object Panel1: TPanel
    Width = 90
    Align = alLeft
    object sbAdd: TSpeedButton
      Left = 8
      Top = 8
      Width = 74
      Height = 22
      Action = actAddType
    end
    object sbReplace: TSpeedButton
      Left = 8
      Top = 34
      Width = 74
      Height = 22
      Action = actReplaceType
    end
    object sbDelete: TSpeedButton
      Left = 8
      Top = 60
      Width = 74
      Height = 22
      Action = actDeleteType
    end
  end
  object IETypeEditorFrame1: TIETypeEditorFrame
    Left = 270
    Top = 30
    Width = 440
    Height = 300
  end
  object StatusBar1: TStatusBar
    Panels = <
      item
      end>
  end
  object bbOk: TBitBtn
    Left = 554
    Top = 338
    Width = 75
    Height = 25
    Caption = 'OK'
    ModalResult = 1
  end
  object bbCancel: TBitBtn
    Left = 635
    Top = 338
    Width = 75
    Height = 25
    Caption = 'Cancel'
    ModalResult = 2
  end
  object ActionList1: TActionList
    object actAddType: TAction
      Caption = 'Add'
      OnExecute = actAddTypeExecute
    end
    object actReplaceType: TAction
      Caption = 'Replace'
      Enabled = False
      OnExecute = actReplaceTypeExecute
    end
    object actDeleteType: TAction
      Caption = 'Delete'
      Enabled = False
      OnExecute = actDeleteTypeExecute
    end
    object actExpandAll: TAction
      Caption = 'Expand all'
      OnExecute = actExpandAllExecute
    end
    object actCollapseAll: TAction
      Caption = 'Collapse all'
      OnExecute = actCollapseAllExecute
    end
  end
  object ActionList2: TActionList
    object actNew: TAction
      Caption = 'New type'
      OnExecute = actNewDefinedTypeExecute
    end
    object actClear: TAction
      Caption = 'Clear types'
      OnExecute = actClearTypesExecute
    end
    object actOpenFile: TAction
      Caption = 'Open...'
      OnExecute = actLoadTypesExecute
    end
    object actSaveFile: TAction
      Caption = 'Save'
      OnExecute = actSaveTypesExecute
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
  end
  object PopupMenu1: TPopupMenu
    object ExpandAll1: TMenuItem
      Action = actExpandAll
    end
    object CollapseAll1: TMenuItem
      Action = actCollapseAll
    end
    object Delete1: TMenuItem
      Action = actDeleteType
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
