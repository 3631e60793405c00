object CheckFrame: TCheckFrame
  object gbSelections: TGroupBox
    Align = alClient
    object mmSelectText: TMemo
      Align = alTop
      ReadOnly = True
    end
    object Splitter1: TSplitter
      Align = alTop
    end
    object Panel1: TPanel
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
end
