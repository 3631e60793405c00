object SummaryFrame: TSummaryFrame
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
      object mmDesc: TMemo
        Align = alClient
      end
    end
  end
end
