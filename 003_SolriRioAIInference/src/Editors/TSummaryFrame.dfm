object SummaryFrame: TSummaryFrame
  Width = 544
  Height = 365
  object gbSelections: TGroupBox
    Align = alClient
    object mmDesc: TMemo
      Align = alClient
    end
  end
end
