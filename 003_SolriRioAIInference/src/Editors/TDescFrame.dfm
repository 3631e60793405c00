object DescFrame: TDescFrame
  object gbIntro: TGroupBox
    Align = alClient
    object mmDesc: TMemo
      Align = alClient
      ReadOnly = True
    end
    object btnSkip: TButton
      Align = alBottom
      Caption = '&Skip'
    end
  end
end
