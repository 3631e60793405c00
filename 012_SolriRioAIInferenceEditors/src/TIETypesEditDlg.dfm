object IETypesEditDlg: TIETypesEditDlg
  Caption = 'Defined Types'
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  OnShow = FormShow
  object sbToolbar: TPanel
    Align = alTop
    object sbNew: TSpeedButton
      Action = actNew
    end
    object sbClear: TSpeedButton
      Action = actClear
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
  end
  object tvTypes: TTreeView
    Align = alLeft
    PopupMenu = PopupMenu1
    OnChange = tvTypesChange
    OnKeyDown = tvTypesKeyDown
  end
  object Panel1: TPanel
    Align = alLeft
    object sbAdd: TSpeedButton
      Action = actAddType
    end
    object sbReplace: TSpeedButton
      Action = actReplaceType
    end
    object sbDelete: TSpeedButton
      Action = actDeleteType
    end
  end
  object IETypeEditorFrame1: TIETypeEditorFrame
    Align = alClient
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
