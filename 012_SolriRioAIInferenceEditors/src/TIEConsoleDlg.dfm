object IEConsoleDlg: TIEConsoleDlg
  ClientWidth = 960
  ClientHeight = 600
  Caption = 'Console'
  OnClose = FormClose
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object ToolBar1: TToolBar
    ButtonWidth = 96
    ShowCaptions = True
    object tbFileNew: TToolButton
      Action = FileNew1
    end
    object tbFileOpen: TToolButton
      Action = FileOpen1
    end
    object tbFileSave: TToolButton
      Action = FileSave1
    end
    object tbEditFacts: TToolButton
      Action = EditFacts
    end
    object tbEditFactTemplates: TToolButton
      Action = EditFactTemplates
    end
    object tbEditRules: TToolButton
      Action = EditRules
    end
    object ToolButton1: TToolButton
      Action = EditTypes
    end
    object tbReset: TToolButton
      Action = IEReset
    end
    object tbRun: TToolButton
      Action = IERun
    end
    object tbRunOneStep: TToolButton
      Action = IEStep
    end
  end
  object pnlViews: TPanel
    Width = 300
    Align = alRight
    object gbAgenda: TGroupBox
      Caption = 'Agenda'
      Align = alTop
      Height = 136
      object lbAgenda: TGListBox
        Align = alClient
      end
    end
    object Splitter2: TSplitter
      Height = 3
      Align = alTop
    end
    object gbFactBase: TGroupBox
      Caption = 'Facts'
      Align = alTop
      Height = 136
      object lbFacts: TGListBox
        Align = alClient
      end
    end
    object Splitter3: TSplitter
      Height = 3
      Align = alTop
    end
    object gbFactTemplates: TGroupBox
      Caption = 'Fact Templates'
      Align = alTop
      Height = 136
      object lbFactTemplates: TGListBox
        Align = alClient
      end
    end
    object Splitter4: TSplitter
      Height = 3
      Align = alTop
    end
    object gbRules: TGroupBox
      Caption = 'Rules'
      Align = alClient
      Height = 100
      object lbRules: TGListBox
        Align = alClient
      end
    end
  end
  object Splitter1: TSplitter
    Align = alRight
  end
  object mmOutput: TMemo
    Left = 0
    Top = 29
    Width = 657
    Height = 482
  end
  object mmInput: TMemo
    Left = 0
    Top = 517
    Width = 568
    Height = 81
  end
  object btnSubmit: TButton
    Left = 574
    Top = 517
    Width = 75
    Height = 25
    Caption = 'Submit'
    OnClick = btnSubmitClick
  end
  object bbOk: TBitBtn
    Left = 574
    Top = 545
    Width = 75
    Height = 25
    Caption = 'OK'
    ModalResult = 1
    Visible = False
  end
  object bbCancel: TBitBtn
    Left = 574
    Top = 573
    Width = 75
    Height = 25
    Caption = 'Cancel'
    ModalResult = 2
    Visible = False
  end
  object ActionList1: TActionList
    object FileNew1: TAction
      Caption = '&New'
      OnExecute = FileNew1Execute
    end
    object FileOpen1: TAction
      Caption = '&Open...'
      OnExecute = FileOpen1Execute
    end
    object FileSave1: TAction
      Caption = '&Save'
      OnExecute = FileSave1Execute
    end
    object FileSaveAs1: TAction
      Caption = 'Save &As...'
      OnExecute = FileSave1Execute
    end
    object FileView1: TAction
      Caption = '&View Expert System'
      OnExecute = FileView1Execute
    end
    object FileExit1: TAction
      Caption = 'E&xit'
      Visible = False
      OnExecute = FileExit1Execute
    end
    object EditFind1: TAction
      Caption = '&Find...'
      OnExecute = EditFind1Execute
    end
    object EditFindAgain1: TAction
      Caption = 'Find &Again'
      Enabled = False
      OnExecute = EditFindAgain1Execute
    end
    object EditClearWindow1: TAction
      Caption = '&Clear Output Window'
      OnExecute = EditClearWindow1Execute
    end
    object EditTypes: TAction
      Caption = '&Types...'
      OnExecute = EditTypesExecute
    end
    object EditFacts: TAction
      Caption = '&Facts...'
      OnExecute = EditFactsExecute
    end
    object EditFactTemplates: TAction
      Caption = 'Fact T&emplates...'
      OnExecute = EditFactTemplatesExecute
    end
    object EditRules: TAction
      Caption = '&Rules...'
      OnExecute = EditRulesExecute
    end
    object IEReset: TAction
      Caption = 'R&eset'
      OnExecute = IEResetExecute
    end
    object IERun: TAction
      Caption = '&Run'
      Enabled = False
      OnExecute = IERunExecute
    end
    object IEStep: TAction
      Caption = 'Run &One Step'
      Enabled = False
      OnExecute = IEStepExecute
    end
  end
  object MainMenu1: TMainMenu
    object File1: TMenuItem
      Caption = '&File'
      object FileNewItem: TMenuItem
        Action = FileNew1
      end
      object FileOpenItem: TMenuItem
        Action = FileOpen1
      end
      object FileSaveItem: TMenuItem
        Action = FileSave1
      end
      object FileSaveAsItem: TMenuItem
        Action = FileSaveAs1
      end
      object ViewExpertSystem1: TMenuItem
        Action = FileView1
      end
      object FileExitItem: TMenuItem
        Action = FileExit1
      end
    end
    object Edit1: TMenuItem
      Caption = '&Edit'
      object Find1: TMenuItem
        Action = EditFind1
      end
      object FindAgain1: TMenuItem
        Action = EditFindAgain1
      end
      object ClearOutputWindow1: TMenuItem
        Action = EditClearWindow1
      end
      object Types1: TMenuItem
        Action = EditTypes
      end
      object Facts1: TMenuItem
        Action = EditFacts
      end
      object FactTemplates1: TMenuItem
        Action = EditFactTemplates
      end
      object Rules1: TMenuItem
        Action = EditRules
      end
    end
    object Engine1: TMenuItem
      Caption = 'E&ngine'
      object Reset1: TMenuItem
        Action = IEReset
      end
      object Run1: TMenuItem
        Action = IERun
      end
      object RunOneStep1: TMenuItem
        Action = IEStep
      end
    end
  end
  object OpenDialog: TOpenDialog
  end
  object SaveDialog: TSaveDialog
  end
  object FindDialog1: TFindDialog
    OnFind = FindDialog1Find
  end
end
