object ChoiceFrame: TChoiceFrame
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
      object Panel5: TPanel
        Align = alLeft
        object lblChoices: TLabel
          Align = alTop
        end
        object rgChoices: TRadioGroup
          Align = alClient
        end
      end
      object Splitter4: TSplitter
        Align = alLeft
      end
      object Panel6: TPanel
        Align = alClient
        object mmChoiceDesc: TMemo
          Align = alClient
          ReadOnly = True
        end
      end
    end
  end
end
