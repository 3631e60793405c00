object ChoiceFrame: TChoiceFrame
  Width = 544
  Height = 365
  object gbChoices: TGroupBox
    Align = alClient
    object rgChoices: TRadioGroup
      Width = 200
      Align = alLeft
    end
    object mmChoiceDesc: TMemo
      Align = alClient
      ReadOnly = True
    end
  end
end
