object CheckFrame: TCheckFrame
  Width = 544
  Height = 365
  object gbSelections: TGroupBox
    Align = alClient
    object clbSelections: TCheckListBox
      Width = 300
      Align = alLeft
    end
    object bbSelectAll: TBitBtn
      Left = 310
      Top = 20
      Width = 100
      Height = 25
      Caption = 'Select &All'
      OnClick = bbSelectAllClick
    end
    object bbSelectNone: TBitBtn
      Left = 310
      Top = 51
      Width = 100
      Height = 25
      Caption = 'Select &None'
      OnClick = bbSelectAllClick
    end
  end
end
