object FactsEditDlg: TFactsEditDlg
  Caption = 'Facts'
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
    object sbTypeEditor: TSpeedButton
      Action = actEditTypes
    end
    object sbFactTemplateEditor: TSpeedButton
      Action = actEditFactTemplates
    end
  end
  object Panel1: TPanel
    Align = alLeft
    object rgSortBy: TRadioGroup
      Caption = 'Sort by'
      Items.Strings = (
        'Assert order'
        'Fact ID'
        'Value')
      ItemIndex = 0
      OnClick = rgSortByClick
    end
    object lbFacts: TGListBox
      Align = alClient
      OnClick = lbFactsClick
      OnKeyDown = lbFactsKeyDown
    end
  end
  object Panel3: TPanel
    Align = alClient
    object cbFactTemplates: TComboBox
      Style = csDropDownList
      OnChange = cbFactTemplatesChange
    end
    object pcFactEditor: TPageControl
      ActivePage = tsSlot
      Enabled = False
      OnChanging = pcFactEditorChanging
      object tsSlot: TTabSheet
        Caption = 'Slots'
        object sgSlots: TStringGrid
          ColCount = 2
          RowCount = 4
          FixedRows = 2
        end
      end
      object tsFreeform: TTabSheet
        Caption = 'Free form'
        object mmFactEditor: TMemo
        end
      end
    end
    object bbAdd: TBitBtn
      Action = actAddFact
    end
    object bbReplace: TBitBtn
      Action = actReplaceFact
    end
    object bbDelete: TBitBtn
      Action = actDeleteFact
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
  object ActionList1: TActionList
    object actAddFact: TAction
      Caption = 'Add'
      Enabled = False
      OnExecute = actAddFactExecute
    end
    object actReplaceFact: TAction
      Caption = 'Replace'
      Enabled = False
      OnExecute = actReplaceFactExecute
    end
    object actDeleteFact: TAction
      Caption = 'Delete'
      Enabled = False
      OnExecute = actDeleteFactExecute
    end
  end
  object ActionList2: TActionList
    object actNew: TAction
      Caption = 'New fact'
      OnExecute = actNewTempFactExecute
    end
    object actClear: TAction
      Caption = 'Clear facts'
      Enabled = False
      OnExecute = actClearFactsExecute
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
    object actEditFactTemplates: TAction
      Caption = 'Edit fact templates...'
      OnExecute = actEditFactTemplatesExecute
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
