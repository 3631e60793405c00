object FactsEditDlg: TFactsEditDlg
  ClientWidth = 680
  ClientHeight = 440
  Caption = 'Facts'
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  OnShow = FormShow
  object sbToolbar: TPanel
    Height = 30
    Align = alTop
    object sbNew: TSpeedButton
      Left = 4
      Top = 4
      Width = 62
      Height = 22
      Action = actNew
    end
    object sbClear: TSpeedButton
      Left = 66
      Top = 4
      Width = 74
      Height = 22
      Action = actClear
    end
    object sbOpenFile: TSpeedButton
      Left = 146
      Top = 4
      Width = 53
      Height = 22
      Action = actOpenFile
    end
    object sbSaveFile: TSpeedButton
      Left = 199
      Top = 4
      Width = 42
      Height = 22
      Action = actSaveFile
    end
    object sbSaveAsFile: TSpeedButton
      Left = 241
      Top = 4
      Width = 67
      Height = 22
      Action = actSaveAsFile
    end
    object sbPrint: TSpeedButton
      Left = 314
      Top = 4
      Width = 48
      Height = 22
      Action = actPrint
    end
    object sbPrintSetup: TSpeedButton
      Left = 362
      Top = 4
      Width = 94
      Height = 22
      Action = actPrinterSetup
    end
    object sbTypeEditor: TSpeedButton
      Left = 462
      Top = 4
      Width = 78
      Height = 22
      Action = actEditTypes
    end
    object sbFactTemplateEditor: TSpeedButton
      Left = 540
      Top = 4
      Width = 127
      Height = 22
      Action = actEditFactTemplates
    end
  end
  object Panel1: TPanel
    Width = 250
    Align = alLeft
    object rgSortBy: TRadioGroup
      Align = alTop
      Height = 84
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
    Left = 250
    Top = 30
    Width = 430
    Height = 350
    object Label1: TLabel
      Left = 8
      Top = 12
      Width = 84
      Height = 13
      Caption = 'Fact template:'
    end
    object cbFactTemplates: TComboBox
      Left = 96
      Top = 8
      Width = 326
      Height = 21
      Style = csDropDownList
      OnChange = cbFactTemplatesChange
    end
    object pcFactEditor: TPageControl
      Left = 8
      Top = 37
      Width = 414
      Height = 272
      ActivePage = tsSlot
      Enabled = False
      OnChanging = pcFactEditorChanging
      object tsSlot: TTabSheet
        Caption = 'Slots'
        object sgSlots: TStringGrid
          Align = alClient
          DefaultColWidth = 150
          ColCount = 2
          RowCount = 4
          FixedRows = 2
        end
      end
      object tsFreeform: TTabSheet
        Caption = 'Free form'
        object mmFactEditor: TMemo
          Align = alClient
        end
      end
    end
    object bbAdd: TBitBtn
      Left = 8
      Top = 317
      Width = 75
      Height = 25
      Action = actAddFact
    end
    object bbReplace: TBitBtn
      Left = 89
      Top = 317
      Width = 75
      Height = 25
      Action = actReplaceFact
    end
    object bbDelete: TBitBtn
      Left = 170
      Top = 317
      Width = 75
      Height = 25
      Action = actDeleteFact
    end
  end
  object StatusBar1: TStatusBar
    Panels = <
      item
      end>
  end
  object bbOk: TBitBtn
    Left = 516
    Top = 388
    Width = 75
    Height = 25
    Caption = 'OK'
    ModalResult = 1
  end
  object bbCancel: TBitBtn
    Left = 597
    Top = 388
    Width = 75
    Height = 25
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
