object CheckFrame: TCheckFrame
  object gbSelections: TGroupBox
    Align = alClient
    object clbSelections: TCheckListBox
      Align = alClient
    end
    object bbSelectAll: TBitBtn
      Caption = 'Select &All'
      OnClick = bbSelectAllClick
    end
    object bbSelectNone: TBitBtn
      Caption = 'Select &None'
      OnClick = bbSelectAllClick
    end
  end
end
