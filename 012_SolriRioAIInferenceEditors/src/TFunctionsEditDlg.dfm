object FunctionsEditDlg: TFunctionsEditDlg
  ClientWidth = 380
  ClientHeight = 250
  Caption = 'Functions'
  OnCreate = FormCreate
  object SrcLabel: TLabel
    Left = 8
    Top = 8
    Width = 160
    Height = 13
    Caption = 'Available functions:'
  end
  object SrcList: TListBox
    Left = 8
    Top = 24
    Width = 160
    Height = 184
    MultiSelect = True
  end
  object DstLabel: TLabel
    Left = 212
    Top = 8
    Width = 160
    Height = 13
    Caption = 'Included functions:'
  end
  object DstList: TListBox
    Left = 212
    Top = 24
    Width = 160
    Height = 184
    MultiSelect = True
  end
  object IncludeBtn: TSpeedButton
    Left = 176
    Top = 40
    Width = 28
    Height = 24
    Caption = '>'
    OnClick = IncludeBtnClick
  end
  object IncAllBtn: TSpeedButton
    Left = 176
    Top = 72
    Width = 28
    Height = 24
    Caption = '>>'
    OnClick = IncAllBtnClick
  end
  object ExcludeBtn: TSpeedButton
    Left = 176
    Top = 104
    Width = 28
    Height = 24
    Caption = '<'
    Enabled = False
    OnClick = ExcludeBtnClick
  end
  object ExAllBtn: TSpeedButton
    Left = 176
    Top = 136
    Width = 28
    Height = 24
    Caption = '<<'
    Enabled = False
    OnClick = ExcAllBtnClick
  end
  object OKBtn: TButton
    Left = 216
    Top = 217
    Width = 75
    Height = 25
    Caption = 'OK'
    ModalResult = 1
  end
  object CancelBtn: TButton
    Left = 297
    Top = 217
    Width = 75
    Height = 25
    Caption = 'Cancel'
    ModalResult = 2
  end
  object UserPackage1: TUserPackage
  end
end
