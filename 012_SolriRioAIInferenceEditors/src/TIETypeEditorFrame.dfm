object IETypeEditorFrame: TIETypeEditorFrame
  object cbTypeName: TComboBox
    Visible = False
    OnChange = cbTypeNameChange
  end
  object eTypeName: TEdit
    OnChange = cbTypeNameChange
  end
  object pcTypeInfo: TRSPageControl
    ActivePage = tsBasicInfo
    Align = alClient
    object tsBasicInfo: TTabSheet
      Caption = 'Basic'
      object pnlTypes: TPanel
        Align = alLeft
        object cbFuzzy: TCheckBox
          Action = actFuzzy
        end
        object pnlBaseTypes: TPanel
          Align = alClient
          object sbSelectAll: TSpeedButton
            Action = actSelectAllTypes
          end
          object sbSelectNone: TSpeedButton
            Action = actSelectNoTypes
          end
          object clbSlotTypes: TCheckListBox
            Align = alClient
            OnClickCheck = clbSlotTypesClickCheck
          end
        end
      end
      object cbAncestorType: TComboBox
        OnChange = cbAncestorTypeChange
      end
      object eUnits: TEdit
        OnChange = eUnitsChange
      end
      object mmComment: TMemo
        OnChange = eUnitsChange
      end
    end
    object tsCardinality: TTabSheet
      Caption = 'Cardinality'
      object cbLimitCardinality: TCheckBox
        Action = actCardinalityLimited
      end
      object eMinCardinality: TEdit
        OnChange = eUnitsChange
        OnExit = eMinCardinalityExit
      end
      object eMaxCardinality: TEdit
        OnChange = eUnitsChange
        OnExit = eMinCardinalityExit
      end
    end
    object tsRange: TTabSheet
      Caption = 'Range'
      object cbLimitRange: TCheckBox
        Action = actRangeLimited
      end
      object eMinRange: TEdit
        OnChange = eUnitsChange
        OnExit = eMinCardinalityExit
      end
      object eMaxRange: TEdit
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
              OnChange = eAllowedChange
              OnKeyDown = eAllowedKeyDown
            end
            object btnAddAllowedValue: TButton
              Action = actAddAllowedValue
            end
            object btnDeleteAllowedValue: TButton
              Action = actDeleteAllowedValue
            end
            object btnClearAllowedValues: TButton
              Action = actClearAllowedValues
            end
            object lbAllowed: TListBox
              Align = alClient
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
        Align = alLeft
        object lbFuzzyTerms: TListBox
          Align = alClient
          OnClick = lbFuzzyTermsClick
          OnKeyDown = lbFuzzyTermsKeyDown
        end
        object eFuzzyTerm: TGEdit
          OnChange = eFuzzyTermChange
          OnExit = eFuzzyTermExit
          OnKeyDown = eFuzzyTermKeyDown
        end
        object btnAddFuzzy: TButton
          Action = actNewFuzzy
        end
        object cbShowAllFuzzy: TCheckBox
          Action = actShowAllFuzzy
        end
      end
      object eFuzzyExpression: TEdit
        Align = alTop
        OnChange = eFuzzyExpressionChange
        OnExit = eFuzzyExpressionExit
      end
      object pnlFuzzyButtons: TPanel
        Align = alTop
        object sbDraw: TSpeedButton
          Action = actFuzzyDraw
        end
        object sbTriangle: TSpeedButton
          Action = actFuzzyTriangle
        end
        object sbZ: TSpeedButton
          Action = actFuzzyDecline
        end
        object sbPI: TSpeedButton
          Action = actFuzzyPI
        end
        object sbBeta: TSpeedButton
          Action = actFuzzyBeta
        end
        object sbS: TSpeedButton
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
