object AgendaFrame: TAgendaFrame
  Width = 544
  Height = 365
  object rgAgenda: TRadioGroup
    Width = 170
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
