object YesNoFrame: TYesNoFrame
  Width = 544
  Height = 365
  object gbChoices: TGroupBox
    Align = alClient
    object rgChoices: TRadioGroup
      Align = alClient
      Items.Strings = (
        'Yes'
        'No')
    end
  end
end
