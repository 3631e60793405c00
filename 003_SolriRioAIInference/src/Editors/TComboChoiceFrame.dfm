object ComboChoiceFrame: TComboChoiceFrame
  Width = 544
  Height = 365
  object gbChoices: TGroupBox
    Align = alClient
    object rgChoices: TRadioGroup
      Height = 60
      Align = alTop
      Items.Strings = (
        'Choose one'
        'None')
      OnClick = rgChoicesClick
    end
    object cbChoices: TComboBox
      Height = 21
      Align = alTop
      Style = csDropDownList
      OnChange = cbChoicesChange
    end
    object mmChoiceDesc: TMemo
      Align = alClient
      ReadOnly = True
    end
  end
end
