object ChoiceFrame: TChoiceFrame
  object gbChoices: TGroupBox
    Align = alClient
    object rgChoices: TRadioGroup
      Align = alLeft
    end
    object mmChoiceDesc: TMemo
      Align = alClient
      ReadOnly = True
    end
  end
end
