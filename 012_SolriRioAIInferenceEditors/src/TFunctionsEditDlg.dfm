object FunctionsEditDlg: TFunctionsEditDlg
  Caption = 'Functions'
  OnCreate = FormCreate
  object SrcList: TListBox
    MultiSelect = True
  end
  object DstList: TListBox
    MultiSelect = True
  end
  object IncludeBtn: TSpeedButton
    Caption = '>'
    OnClick = IncludeBtnClick
  end
  object IncAllBtn: TSpeedButton
    Caption = '>>'
    OnClick = IncAllBtnClick
  end
  object ExcludeBtn: TSpeedButton
    Caption = '<'
    Enabled = False
    OnClick = ExcludeBtnClick
  end
  object ExAllBtn: TSpeedButton
    Caption = '<<'
    Enabled = False
    OnClick = ExcAllBtnClick
  end
  object OKBtn: TButton
    Caption = 'OK'
    ModalResult = 1
  end
  object CancelBtn: TButton
    Caption = 'Cancel'
    ModalResult = 2
  end
  object UserPackage1: TUserPackage
  end
end
