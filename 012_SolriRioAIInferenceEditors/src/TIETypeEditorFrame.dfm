object IETypeEditorFrame: TIETypeEditorFrame
  Width = 440
  Height = 300
  object lblTypeName: TLabel
    Left = 0
    Top = 4
    Width = 70
    Height = 13
    Caption = 'Type name:'
  end
  object cbTypeName: TComboBox
    Left = 74
    Top = 0
    Width = 366
    Height = 21
    Visible = False
    OnChange = cbTypeNameChange
  end
  object eTypeName: TEdit
    Left = 74
    Top = 0
    Width = 366
    Height = 21
    OnChange = cbTypeNameChange
  end
  object pcTypeInfo: TRSPageControl
    Left = 0
    Top = 27
    Width = 440
    Height = 273
    ActivePage = tsBasicInfo
    object tsBasicInfo: TTabSheet
      Caption = 'Basic'
      object pnlTypes: TPanel
        Width = 160
        Align = alLeft
        object cbFuzzy: TCheckBox
          Left = 8
          Top = 6
          Width = 140
          Height = 17
          Action = actFuzzy
        end
        object pnlBaseTypes: TPanel
          Left = 1
          Top = 28
          Width = 158
          Height = 216
          object sbSelectAll: TSpeedButton
            Left = 6
            Top = 6
            Width = 50
            Height = 22
            Action = actSelectAllTypes
          end
          object sbSelectNone: TSpeedButton
            Left = 60
            Top = 6
            Width = 50
            Height = 22
            Action = actSelectNoTypes
          end
          object clbSlotTypes: TCheckListBox
            Left = 6
            Top = 32
            Width = 146
            Height = 178
            OnClickCheck = clbSlotTypesClickCheck
          end
        end
      end
      object lblAncestorType: TLabel
        Left = 168
        Top = 12
        Width = 86
        Height = 13
        Caption = 'Ancestor type:'
      end
      object cbAncestorType: TComboBox
        Left = 258
        Top = 8
        Width = 166
        Height = 21
        OnChange = cbAncestorTypeChange
      end
      object lblUnits: TLabel
        Left = 168
        Top = 41
        Width = 86
        Height = 13
        Caption = 'Units:'
      end
      object eUnits: TEdit
        Left = 258
        Top = 37
        Width = 166
        Height = 21
        OnChange = eUnitsChange
      end
      object lblComment: TLabel
        Left = 168
        Top = 69
        Width = 86
        Height = 13
        Caption = 'Comment:'
      end
      object mmComment: TMemo
        Left = 258
        Top = 66
        Width = 166
        Height = 171
        OnChange = eUnitsChange
      end
    end
    object tsCardinality: TTabSheet
      Caption = 'Cardinality'
      object cbLimitCardinality: TCheckBox
        Left = 8
        Top = 8
        Width = 150
        Height = 17
        Action = actCardinalityLimited
      end
      object lblMinCardinality: TLabel
        Left = 8
        Top = 33
        Width = 160
        Height = 13
        Caption = 'Min cardinality:'
      end
      object eMinCardinality: TEdit
        Left = 8
        Top = 49
        Width = 160
        Height = 21
        OnChange = eUnitsChange
        OnExit = eMinCardinalityExit
      end
      object lblMaxCardinality: TLabel
        Left = 176
        Top = 33
        Width = 160
        Height = 13
        Caption = 'Max cardinality:'
      end
      object eMaxCardinality: TEdit
        Left = 176
        Top = 49
        Width = 160
        Height = 21
        OnChange = eUnitsChange
        OnExit = eMinCardinalityExit
      end
    end
    object tsRange: TTabSheet
      Caption = 'Range'
      object cbLimitRange: TCheckBox
        Left = 8
        Top = 8
        Width = 150
        Height = 17
        Action = actRangeLimited
      end
      object lblMinRange: TLabel
        Left = 8
        Top = 33
        Width = 160
        Height = 13
        Caption = 'Min range:'
      end
      object eMinRange: TEdit
        Left = 8
        Top = 49
        Width = 160
        Height = 21
        OnChange = eUnitsChange
        OnExit = eMinCardinalityExit
      end
      object lblMaxRange: TLabel
        Left = 176
        Top = 33
        Width = 160
        Height = 13
        Caption = 'Max range:'
      end
      object eMaxRange: TEdit
        Left = 176
        Top = 49
        Width = 160
        Height = 21
        OnChange = eUnitsChange
        OnExit = eMinCardinalityExit
      end
    end
    object tsAllowedValues: TTabSheet
      Caption = 'Allowed Values'
      object pcAllowedValues: TRSPageControl
        ActivePage = tsAnyAllowed
        Align = alClient
        OnChange = pcAllowedValuesChange
        object tsAnyAllowed: TTabSheet
          Caption = 'Any'
          object pnlAllowed: TPanel
            Align = alClient
            object eAllowed: TEdit
              Left = 8
              Top = 8
              Width = 150
              Height = 21
              OnChange = eAllowedChange
              OnKeyDown = eAllowedKeyDown
            end
            object btnAddAllowedValue: TButton
              Left = 166
              Top = 6
              Width = 75
              Height = 25
              Action = actAddAllowedValue
            end
            object btnDeleteAllowedValue: TButton
              Left = 247
              Top = 6
              Width = 75
              Height = 25
              Action = actDeleteAllowedValue
            end
            object btnClearAllowedValues: TButton
              Left = 328
              Top = 6
              Width = 75
              Height = 25
              Action = actClearAllowedValues
            end
            object lbAllowed: TListBox
              Left = 8
              Top = 37
              Width = 406
              Height = 172
              OnClick = lbAllowedClick
              OnKeyDown = lbAllowedKeyDown
            end
          end
        end
        object tsSymbolsAllowed: TTabSheet
          Caption = 'Symbols'
        end
        object tsStringsAllowed: TTabSheet
          Caption = 'Strings'
        end
        object tsIntegersAllowed: TTabSheet
          Caption = 'Integers'
        end
        object tsFloatsAllowed: TTabSheet
          Caption = 'Floats'
        end
      end
    end
    object tsFuzzy: TTabSheet
      Caption = 'Fuzzy'
      TabVisible = False
      object pnlFuzzyTerms: TPanel
        Width = 150
        Align = alLeft
        object lbFuzzyTerms: TListBox
          Left = 6
          Top = 81
          Width = 136
          Height = 105
          OnClick = lbFuzzyTermsClick
          OnKeyDown = lbFuzzyTermsKeyDown
        end
        object eFuzzyTerm: TGEdit
          Left = 6
          Top = 6
          Width = 136
          Height = 21
          OnChange = eFuzzyTermChange
          OnExit = eFuzzyTermExit
          OnKeyDown = eFuzzyTermKeyDown
        end
        object btnAddFuzzy: TButton
          Left = 6
          Top = 31
          Width = 75
          Height = 25
          Action = actNewFuzzy
        end
        object cbShowAllFuzzy: TCheckBox
          Left = 6
          Top = 60
          Width = 136
          Height = 17
          Action = actShowAllFuzzy
        end
      end
      object eFuzzyExpression: TEdit
        Height = 21
        Align = alTop
        OnChange = eFuzzyExpressionChange
        OnExit = eFuzzyExpressionExit
      end
      object pnlFuzzyButtons: TPanel
        Height = 30
        Align = alTop
        object sbDraw: TSpeedButton
          Left = 4
          Top = 4
          Width = 43
          Height = 22
          Action = actFuzzyDraw
        end
        object sbTriangle: TSpeedButton
          Left = 47
          Top = 4
          Width = 58
          Height = 22
          Action = actFuzzyTriangle
        end
        object sbZ: TSpeedButton
          Left = 105
          Top = 4
          Width = 57
          Height = 22
          Action = actFuzzyDecline
        end
        object sbPI: TSpeedButton
          Left = 162
          Top = 4
          Width = 59
          Height = 22
          Action = actFuzzyPI
        end
        object sbBeta: TSpeedButton
          Left = 221
          Top = 4
          Width = 75
          Height = 22
          Action = actFuzzyBeta
        end
        object sbS: TSpeedButton
          Left = 296
          Top = 4
          Width = 56
          Height = 22
          Action = actFuzzyGrowth
        end
      end
      object chFuzzy: TRSChartPanel
        Align = alClient
        OnClick = chFuzzyClick
        OnMouseMove = chFuzzyMouseMove
        object FuzzySeries1: TRSLineChart
        end
      end
    end
  end
  object ActionList1: TActionList
    object actSelectAllTypes: TAction
      Caption = 'All'
      OnExecute = actSelectAllTypesExecute
    end
    object actSelectNoTypes: TAction
      Caption = 'None'
      OnExecute = actSelectNoTypesExecute
    end
    object actFuzzy: TAction
      Caption = 'Fuzzy'
      OnExecute = actFuzzyExecute
    end
    object actCardinalityLimited: TAction
      Caption = 'Limit cardinality'
      OnExecute = actFuzzyExecute
    end
    object actRangeLimited: TAction
      Caption = 'Limit range'
      OnExecute = actFuzzyExecute
    end
    object actAddAllowedValue: TAction
      Caption = 'Add'
      OnExecute = actAddAllowedValueExecute
    end
    object actDeleteAllowedValue: TAction
      Caption = 'Delete'
      Enabled = False
      OnExecute = actDeleteAllowedValueExecute
    end
    object actClearAllowedValues: TAction
      Caption = 'Clear'
      OnExecute = actClearAllowedValuesExecute
    end
    object actNewFuzzy: TAction
      Caption = 'New term'
      OnExecute = actNewFuzzyExecute
    end
    object actShowAllFuzzy: TAction
      Caption = 'Show all'
      OnExecute = actShowAllFuzzyExecute
    end
    object actFuzzyDraw: TAction
      Caption = 'Draw'
      OnExecute = actFuzzyPIExecute
    end
    object actFuzzyTriangle: TAction
      Tag = 1
      Caption = 'Triangle'
      OnExecute = actFuzzyPIExecute
    end
    object actFuzzyDecline: TAction
      Tag = 2
      Caption = 'Z curve'
      OnExecute = actFuzzyPIExecute
    end
    object actFuzzyPI: TAction
      Tag = 3
      Caption = 'PI curve'
      OnExecute = actFuzzyPIExecute
    end
    object actFuzzyBeta: TAction
      Tag = 4
      Caption = 'Beta curve'
      OnExecute = actFuzzyPIExecute
    end
    object actFuzzyGrowth: TAction
      Tag = 5
      Caption = 'S curve'
      OnExecute = actFuzzyPIExecute
    end
  end
end
