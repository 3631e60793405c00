object EnterNameFrame: TEnterNameFrame
  object gbEnterName: TGroupBox
    Align = alClient
    object geName: TGEdit
    end
    object mmComment: TMemo
    end
  end
end
