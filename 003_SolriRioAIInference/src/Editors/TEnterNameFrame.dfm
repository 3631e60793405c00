object EnterNameFrame: TEnterNameFrame
  Width = 544
  Height = 365
  object gbEnterName: TGroupBox
    Align = alClient
    object geName: TGEdit
      Height = 21
      Align = alTop
    end
    object mmComment: TMemo
      Align = alClient
    end
  end
end
