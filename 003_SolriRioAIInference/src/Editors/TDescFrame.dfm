object DescFrame: TDescFrame
  Width = 544
  Height = 365
  object gbIntro: TGroupBox
    Align = alClient
    object mmDesc: TMemo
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
