object DefineTermsFrame: TDefineTermsFrame
  Width = 544
  Height = 365
  object gbSelections: TGroupBox
    Align = alClient
    object eAllowed: TGEdit
      Height = 21
      Align = alTop
      OnChange = eAllowedChange
    end
    object Panel2: TPanel
      Width = 100
      Align = alRight
      object btnAddAllowedValue: TButton
        Left = 8
        Top = 8
        Width = 84
        Height = 25
        Action = actAdd
      end
      object btnDeleteAllowedValue: TButton
        Left = 8
        Top = 39
        Width = 84
        Height = 25
        Action = actDelete
      end
      object btnClearAllowedValues: TButton
        Left = 8
        Top = 70
        Width = 84
        Height = 25
        Action = actClear
      end
      object BitBtn1: TBitBtn
        Left = 8
        Top = 101
        Width = 84
        Height = 25
        Action = actMoveUp
      end
      object BitBtn2: TBitBtn
        Left = 8
        Top = 132
        Width = 84
        Height = 25
        Action = actMoveDown
      end
    end
    object lbAllowed: TListBox
      Align = alClient
      OnClick = lbAllowedClick
    end
  end
  object ActionList1: TActionList
    object actAdd: TAction
      Caption = '&Add'
      Enabled = False
      OnExecute = actAddExecute
    end
    object actDelete: TAction
      Caption = '&Delete'
      Enabled = False
      OnExecute = actDeleteExecute
    end
    object actClear: TAction
      Caption = '&Clear'
      Enabled = False
      OnExecute = actClearExecute
    end
    object actMoveUp: TAction
      Caption = 'Move &Up'
      Enabled = False
      OnExecute = actMoveUpExecute
    end
    object actMoveDown: TAction
      Caption = 'Move Do&wn'
      Enabled = False
      OnExecute = actMoveDownExecute
    end
  end
end
