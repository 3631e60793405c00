object YesNoFrame: TYesNoFrame
  object gbChoices: TGroupBox
    Align = alClient
    object mmChoicesText: TMemo
      Align = alTop
      ReadOnly = True
    end
    object Splitter3: TSplitter
      Align = alTop
    end
    object Panel4: TPanel
      Align = alClient
      object rgChoices: TRadioGroup
        Align = alClient
        Items.Strings = (
          'Yes'
          'No')
      end
    end
  end
end
