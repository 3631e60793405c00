object SummaryFrame: TSummaryFrame
  object gbSelections: TGroupBox
    Align = alClient
    object mmDesc: TMemo
      Align = alClient
    end
  end
end
