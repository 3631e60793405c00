object SelectFrame: TSelectFrame
  Width = 544
  Height = 365
  object gbSelections: TGroupBox
    Align = alClient
    object clbSelections: TCheckListBox
      Width = 220
      Align = alLeft
      Style = lbOwnerDrawFixed
    end
    object mmSelectDesc: TMemo
      Align = alClient
      ReadOnly = True
    end
    object btnSkip: TButton
      Height = 25
      Align = alBottom
      Caption = '&Skip'
    end
  end
end
