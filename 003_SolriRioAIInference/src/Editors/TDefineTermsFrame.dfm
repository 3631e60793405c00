object DefineTermsFrame: TDefineTermsFrame
  object gbSelections: TGroupBox
    Align = alClient
    object eAllowed: TGEdit
      OnChange = eAllowedChange
    end
    object Panel2: TPanel
      Align = alRight
      object btnAddAllowedValue: TButton
        Action = actAdd
      end
      object btnDeleteAllowedValue: TButton
        Action = actDelete
      end
      object btnClearAllowedValues: TButton
        Action = actClear
      end
      object BitBtn1: TBitBtn
        Action = actMoveUp
      end
      object BitBtn2: TBitBtn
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
