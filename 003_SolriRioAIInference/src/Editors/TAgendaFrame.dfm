object AgendaFrame: TAgendaFrame
  object rgAgenda: TRadioGroup
    Align = alLeft
    Caption = 'Agenda'
    Items.Strings = (
      'Problem Domain'
      'Types'
      'Fact Templates'
      'Rules'
      'Initial Facts'
      'Review and Generate')
    OnClick = rgAgendaClick
  end
  object mmAgendaDesc: TMemo
    Align = alClient
    ReadOnly = True
  end
end
