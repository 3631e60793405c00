object YesNoFrame: TYesNoFrame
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
