object SelectFrame: TSelectFrame
  object gbSelections: TGroupBox
    Align = alClient
    object clbSelections: TCheckListBox
      Align = alLeft
      Style = lbOwnerDrawFixed
    end
    object mmSelectDesc: TMemo
      Align = alClient
      ReadOnly = True
    end
    object btnSkip: TButton
      Align = alBottom
      Caption = '&Skip'
    end
  end
end
