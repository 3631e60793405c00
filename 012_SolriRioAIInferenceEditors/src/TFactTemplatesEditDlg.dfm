object FactTemplatesEditDlg: TFactTemplatesEditDlg
  Caption = 'Fact Templates'
  OnCloseQuery = FormCloseQuery
  OnCreate = FormCreate
  OnDestroy = FormDestroy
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
    object sbTypeEditor: TSpeedButton
      Action = actEditTypes
    end
  end
  object gbTemplates: TGroupBox
    Caption = 'Fact Templates'
    Align = alLeft
    object tvFactTemplates: TTreeView
      Align = alClient
      PopupMenu = PopupMenu1
      OnClick = tvFactTemplatesClick
      OnCustomDrawItem = tvFactTemplatesCustomDrawItem
      OnKeyDown = tvFactTemplatesKeyDown
      OnMouseMove = tvFactTemplatesMouseMove
    end
    object bbNewSlot: TBitBtn
      Action = actNewSlot
    end
    object bbDelete: TBitBtn
      Action = actDelete
    end
  end
  object gbProperties: TGroupBox
    Caption = 'Properties'
    Align = alClient
    object eName: TGEdit
      OnChange = eNameChange
    end
    object eComment: TMemo
      OnChange = eCommentChange
    end
    object pnlSlot: TPanel
      Visible = False
      object eSlotName: TGEdit
        OnChange = eSlotNameChange
      end
      object eSlotDefault: TEdit
        OnChange = eSlotNameChange
      end
      object cbDefaultDynamic: TCheckBox
        Action = actDefaultDynamic
      end
      object CheckBox1: TCheckBox
        Action = actMultiSlot
      end
      object IETypeEditorFrame1: TIETypeEditorFrame
        Align = alClient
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
    Caption = 'OK'
    ModalResult = 1
  end
  object bbCancel: TBitBtn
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
