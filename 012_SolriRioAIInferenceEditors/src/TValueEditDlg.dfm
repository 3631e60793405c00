object ValueEditDlg: TValueEditDlg
  ClientWidth = 300
  ClientHeight = 240
  Caption = 'Global Variables'
  object HeaderControl1: THeaderControl
    Sections = <
      item
        Text = 'Name'
        Width = 150
      end
      item
        Text = 'Value'
        Width = 150
      end>
    OnSectionResize = HeaderControl1SectionResize
  end
  object sgValues: TStringGrid
    Left = 0
    Top = 17
    Width = 300
    Height = 183
    DefaultColWidth = 149
    ColCount = 2
    FixedCols = 0
    RowCount = 1
    FixedRows = 0
    OnKeyDown = sgValuesKeyDown
    OnSelectCell = sgValuesSelectCell
  end
  object bbOk: TBitBtn
    Left = 136
    Top = 207
    Width = 75
    Height = 25
    Caption = 'OK'
    ModalResult = 1
  end
  object bbCancel: TBitBtn
    Left = 217
    Top = 207
    Width = 75
    Height = 25
    Caption = 'Cancel'
    ModalResult = 2
  end
end
