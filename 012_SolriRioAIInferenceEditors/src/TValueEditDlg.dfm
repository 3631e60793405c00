object ValueEditDlg: TValueEditDlg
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
    ColCount = 2
    FixedCols = 0
    RowCount = 1
    FixedRows = 0
    OnKeyDown = sgValuesKeyDown
    OnSelectCell = sgValuesSelectCell
  end
  object bbOk: TBitBtn
    Caption = 'OK'
    ModalResult = 1
  end
  object bbCancel: TBitBtn
    Caption = 'Cancel'
    ModalResult = 2
  end
end
