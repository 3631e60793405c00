object ComboChoiceFrame: TComboChoiceFrame
  object gbChoices: TGroupBox
    Align = alClient
    object rgChoices: TRadioGroup
      Align = alTop
      Items.Strings = (
        'Choose one'
        'None')
      OnClick = rgChoicesClick
    end
    object cbChoices: TComboBox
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
