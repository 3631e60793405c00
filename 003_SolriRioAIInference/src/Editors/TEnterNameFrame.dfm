object EnterNameFrame: TEnterNameFrame
  object gbEnterName: TGroupBox
    Align = alClient
    object mmChoicesText: TMemo
      Align = alTop
      ReadOnly = True
    end
    object Label1: TLabel
      Caption = '&Name'
      FocusControl = geName
    end
    object geName: TGEdit
    end
    object Label2: TLabel
      Caption = '&Comment'
      FocusControl = mmComment
    end
    object mmComment: TMemo
    end
  end
end
