object ExpertSystemWizDlg: TExpertSystemWizDlg
  ClientWidth = 560
  ClientHeight = 420
  Caption = 'Expert System Wizard'
  Position = poScreenCenter
  OnCreate = FormCreate
  object pnlButtons: TPanel
    Height = 41
    Align = alBottom
    object btnLoad: TButton
      Left = 8
      Top = 8
      Width = 100
      Height = 25
      Caption = '&Load Domain...'
      OnClick = btnLoadClick
    end
    object btnBack: TButton
      Left = 240
      Top = 8
      Width = 75
      Height = 25
      Action = actBack
    end
    object btnNext: TButton
      Left = 315
      Top = 8
      Width = 75
      Height = 25
      Action = actNext
      Default = True
    end
    object bbCancel: TBitBtn
      Left = 396
      Top = 8
      Width = 75
      Height = 25
      Caption = 'Cancel'
      Cancel = True
      OnClick = bbCancelClick
    end
    object bbHelp: TBitBtn
      Left = 477
      Top = 8
      Width = 75
      Height = 25
      Action = actHelp
    end
  end
  object pcQuestions: TPageControl
    Align = alClient
    OnChange = pcQuestionsChange
    object tsWelcome: TTabSheet
      inline WelcomeDescFrame: TDescFrame
        Align = alClient
        inherited gbIntro: TGroupBox
          Caption = 'Welcome'
        end
        inherited btnSkip: TButton
          OnClick = WelcomeDescFramebtnSkipClick
        end
      end
    end
    object tsDomain: TTabSheet
      object pcDomain: TPageControl
        Align = alClient
        OnChange = pcDomainChange
        object tsDomainBookmark: TTabSheet
          inline DomainAgendaFrame: TAgendaFrame
            Align = alClient
          end
        end
        object tsDomainIntro: TTabSheet
          inline DomainInstructionFrame: TDescFrame
            Align = alClient
            inherited gbIntro: TGroupBox
              Caption = 'Problem Domain'
            end
            inherited btnSkip: TButton
              OnClick = WelcomeDescFramebtnSkipClick
            end
          end
        end
        object tsSelectDomain: TTabSheet
          inline DomainChoiceFrame: TChoiceFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Which problem domain is your expert system for?'
            end
            inherited rgChoices: TRadioGroup
              OnClick = DomainChoiceFramergChoicesClick
            end
          end
        end
        object tsSelectSubdomain: TTabSheet
          inline SubdomainChoiceFrame: TChoiceFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Which subdomain?'
            end
            inherited rgChoices: TRadioGroup
              OnClick = SubdomainChoiceFramergChoicesClick
            end
          end
        end
        object tsDomainDescriptions: TTabSheet
          inline DomainDescFrame: TDescFrame
            Align = alClient
            inherited gbIntro: TGroupBox
              Caption = 'Domain'
            end
            inherited btnSkip: TButton
              OnClick = WelcomeDescFramebtnSkipClick
            end
          end
        end
      end
    end
    object tsTypes: TTabSheet
      object pcTypes: TPageControl
        Align = alClient
        OnChange = pcTypesChange
        object tsTypesAgenda: TTabSheet
          inline TypesAgendaFrame: TAgendaFrame
            Align = alClient
          end
        end
        object tsTypesIntro: TTabSheet
          inline TypesInstructionFrame: TDescFrame
            Align = alClient
            inherited gbIntro: TGroupBox
              Caption = 'Types'
            end
            inherited btnSkip: TButton
              OnClick = WelcomeDescFramebtnSkipClick
            end
          end
        end
        object tsSelectTypes: TTabSheet
          inline TypeSelectFrame: TSelectFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'Select a type to edit, or create a new one'
            end
            inherited clbSelections: TCheckListBox
              OnClick = TypeSelectFrameclbSelectionsClick
              OnClickCheck = TypeSelectFrameclbSelectionsClickCheck
              OnDrawItem = TypeSelectFrameclbSelectionsDrawItem
            end
            inherited btnSkip: TButton
              OnClick = TypeSelectFramebtnSkipClick
            end
          end
        end
        object tsTypeName: TTabSheet
          inline TypeNameFrame: TEnterNameFrame
            Align = alClient
            inherited gbEnterName: TGroupBox
              Caption = 'What is the name of the type?'
            end
          end
        end
        object tsTypeUnits: TTabSheet
          inline TypeUnitsFrame: TEnterNameFrame
            Align = alClient
            inherited gbEnterName: TGroupBox
              Caption = 'In what units are its values given?'
            end
          end
        end
        object tsFuzzyType: TTabSheet
          inline TypeFuzzyYesNoFrame: TYesNoFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Is it a fuzzy type?'
            end
          end
        end
        object tsTypeTypes: TTabSheet
          inline TypeTypesCheckFrame: TCheckFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'Which kinds of values may it hold?'
            end
          end
        end
        object tsTypeRange: TTabSheet
          inline TypeRangeYesNoFrame: TYesNoFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Is its range limited?'
            end
            inherited rgChoices: TRadioGroup
              OnClick = TypeRangeYesNoFramergChoicesClick
            end
          end
          object gbTypeRange: TGroupBox
            Height = 52
            Caption = 'Range'
            Align = alBottom
            object lblTypeMinRange: TLabel
              Left = 10
              Top = 24
              Width = 60
              Height = 13
              Caption = 'Minimum'
            end
            object eTypeMinRange: TEdit
              Left = 74
              Top = 20
              Width = 160
              Height = 21
              Text = '0'
              OnExit = eTypeMinRangeExit
              OnKeyPress = eTypeMinRangeKeyPress
            end
            object lblTypeMaxRange: TLabel
              Left = 254
              Top = 24
              Width = 60
              Height = 13
              Caption = 'Maximum'
            end
            object eTypeMaxRange: TEdit
              Left = 318
              Top = 20
              Width = 160
              Height = 21
              Text = '0'
              OnExit = eTypeMinRangeExit
              OnKeyPress = eTypeMinRangeKeyPress
            end
          end
        end
        object tsTypeCardinality: TTabSheet
          inline TypeCardinalityYesNoFrame: TYesNoFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Is its number of values limited?'
            end
            inherited rgChoices: TRadioGroup
              OnClick = TypeCardinalityYesNoFramergChoicesClick
            end
          end
          object gbTypeCardinality: TGroupBox
            Height = 52
            Caption = 'Cardinality'
            Align = alBottom
            object lblTypeMinCardinality: TLabel
              Left = 10
              Top = 24
              Width = 60
              Height = 13
              Caption = 'Minimum'
            end
            object eTypeMinCardinality: TEdit
              Left = 74
              Top = 20
              Width = 160
              Height = 21
              Text = '0'
              OnExit = eTypeMinCardinalityExit
              OnKeyPress = eTypeMinCardinalityKeyPress
            end
            object lblTypeMaxCardinality: TLabel
              Left = 254
              Top = 24
              Width = 60
              Height = 13
              Caption = 'Maximum'
            end
            object eTypeMaxCardinality: TEdit
              Left = 318
              Top = 20
              Width = 160
              Height = 21
              Text = '0'
              OnExit = eTypeMinCardinalityExit
              OnKeyPress = eTypeMinCardinalityKeyPress
            end
          end
        end
        object tsTypeTerms: TTabSheet
          inline TypeDefineTermsFrame: TDefineTermsFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'What are the terms (fuzzy sets) of the type?'
            end
            inherited btnAddAllowedValue: TButton
              OnClick = TypeDefineTermsFramebtnAddAllowedValueClick
            end
          end
        end
        object tsTypeEnumerations: TTabSheet
          inline TypeDefineEnumerationFrame: TDefineTermsFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'Which values are allowed (none: any value)?'
            end
          end
        end
        object tsTypeSummary: TTabSheet
          inline TypeSummaryFrame: TSummaryFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'Type summary'
            end
          end
        end
      end
    end
    object tsFactTemplates: TTabSheet
      object pcFactTemplates: TPageControl
        Align = alClient
        OnChange = pcFactTemplatesChange
        object tsFactTemplatesAgenda: TTabSheet
          inline FactTemplatesAgendaFrame: TAgendaFrame
            Align = alClient
          end
        end
        object tsFactTemplatesIntro: TTabSheet
          inline FactTemplatesInstructionFrame: TDescFrame
            Align = alClient
            inherited gbIntro: TGroupBox
              Caption = 'Fact Templates'
            end
            inherited btnSkip: TButton
              OnClick = WelcomeDescFramebtnSkipClick
            end
          end
        end
        object tsSelectFT: TTabSheet
          inline FTSelectFrame: TSelectFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'Select a fact template to edit, or create a new one'
            end
            inherited clbSelections: TCheckListBox
              OnClick = TypeSelectFrameclbSelectionsClick
              OnClickCheck = TypeSelectFrameclbSelectionsClickCheck
              OnDrawItem = TypeSelectFrameclbSelectionsDrawItem
            end
            inherited btnSkip: TButton
              OnClick = FTSelectFramebtnSkipClick
            end
          end
        end
        object tsFTName: TTabSheet
          inline FTNameFrame: TEnterNameFrame
            Align = alClient
            inherited gbEnterName: TGroupBox
              Caption = 'What is the name of the fact template?'
            end
          end
        end
        object tsFTOrdered: TTabSheet
          inline FTOrderedYesNoFrame: TYesNoFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Is it an ordered fact template (one list of values, no named slots)?'
            end
          end
        end
        object tsFTOrderedType: TTabSheet
          inline FTOrderedTypeFrame: TComboChoiceFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Which type do its values have?'
            end
            inherited cbChoices: TComboBox
              OnChange = FTSlotDefinedTypeFramecbChoicesChange
            end
          end
        end
        object tsFTSlots: TTabSheet
          inline FTSlotsFrame: TDefineTermsFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'What are the names of its slots?'
            end
            inherited actAdd: TAction
              OnExecute = FTSlotsFrameactAddExecute
            end
            inherited actDelete: TAction
              OnExecute = FTSlotsFrameactDeleteExecute
            end
            inherited actClear: TAction
              OnExecute = FTSlotsFrameactClearExecute
            end
            inherited actMoveUp: TAction
              OnExecute = FTSlotsFrameactMoveUpExecute
            end
            inherited actMoveDown: TAction
              OnExecute = FTSlotsFrameactMoveDownExecute
            end
          end
          object btnSkipFTSlots: TButton
            Height = 25
            Caption = 'S&kip Slots'
            Align = alBottom
            OnClick = btnSkipFTSlotsClick
          end
        end
        object tsFTSlotMultislot: TTabSheet
          inline FTSlotMultislotYesNoFrame: TYesNoFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Does the slot hold several values (a multislot)?'
            end
          end
        end
        object tsFTSlotDefined: TTabSheet
          inline FTSlotDefinedYesNoFrame: TYesNoFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Are its values of a type defined above?'
            end
          end
        end
        object tsFTSlotDefinedType: TTabSheet
          inline FTSlotDefinedTypeFrame: TComboChoiceFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Which type?'
            end
            inherited cbChoices: TComboBox
              OnChange = FTSlotDefinedTypeFramecbChoicesChange
            end
          end
        end
        object tsFTSlotTypes: TTabSheet
          inline FTSlotTypesCheckFrame: TCheckFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'Which kinds of values may it hold?'
            end
          end
        end
        object tsFTSlotValue: TTabSheet
          inline FTSlotValueFrame: TEnterNameFrame
            Align = alClient
            inherited gbEnterName: TGroupBox
              Caption = 'What is its default value?'
            end
          end
          inline FTSlotDefaultDynamicYesNoFrame: TYesNoFrame
            Height = 80
            Align = alBottom
            inherited gbChoices: TGroupBox
              Caption = 'Is the default evaluated each time a fact is made (dynamic)?'
            end
          end
        end
        object tsFTSummary: TTabSheet
          inline FTSummaryFrame: TSummaryFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'Fact template summary'
            end
          end
        end
      end
    end
    object tsInitialFacts: TTabSheet
      object pcFacts: TPageControl
        Align = alClient
        OnChange = pcFactsChange
        object tsFactsAgenda: TTabSheet
          inline FactsAgendaFrame: TAgendaFrame
            Align = alClient
          end
        end
        object tsFactsIntro: TTabSheet
          inline FactsInstructionFrame: TDescFrame
            Align = alClient
            inherited gbIntro: TGroupBox
              Caption = 'Initial Facts'
            end
            inherited btnSkip: TButton
              OnClick = WelcomeDescFramebtnSkipClick
            end
          end
        end
        object tsSelectFacts: TTabSheet
          inline FactsSelectFrame: TSelectFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'Select a fact to edit, or create a new one'
            end
            inherited clbSelections: TCheckListBox
              OnClick = TypeSelectFrameclbSelectionsClick
              OnClickCheck = TypeSelectFrameclbSelectionsClickCheck
              OnDrawItem = TypeSelectFrameclbSelectionsDrawItem
            end
            inherited btnSkip: TButton
              OnClick = FactsSelectFramebtnSkipClick
            end
          end
        end
        object tsFactName: TTabSheet
          inline FactChoiceFrame: TComboChoiceFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Which fact template is the fact made from?'
            end
            inherited cbChoices: TComboBox
              OnChange = FTSlotDefinedTypeFramecbChoicesChange
            end
          end
        end
        object tsFactSlots: TTabSheet
          object sgSlots: TStringGrid
            DefaultColWidth = 200
            Align = alClient
            ColCount = 2
            RowCount = 2
            FixedCols = 0
            Options = [goFixedVertLine, goFixedHorzLine, goVertLine, goHorzLine, goEditing]
          end
        end
        object tsFactSummary: TTabSheet
          inline FactSummaryFrame: TSummaryFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'Fact summary'
            end
          end
        end
      end
    end
    object tsRules: TTabSheet
      object pcRules: TPageControl
        Align = alClient
        OnChange = pcRulesChange
        object tsRulesAgenda: TTabSheet
          inline RulesAgendaFrame: TAgendaFrame
            Align = alClient
          end
        end
        object tsRulesIntro: TTabSheet
          inline RulesInstructionFrame: TDescFrame
            Align = alClient
            inherited gbIntro: TGroupBox
              Caption = 'Rules'
            end
            inherited btnSkip: TButton
              OnClick = WelcomeDescFramebtnSkipClick
            end
          end
        end
        object tsSelectRules: TTabSheet
          inline RuleSelectFrame: TSelectFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'Select a rule to edit, or create a new one'
            end
            inherited clbSelections: TCheckListBox
              OnClick = TypeSelectFrameclbSelectionsClick
              OnClickCheck = TypeSelectFrameclbSelectionsClickCheck
              OnDrawItem = TypeSelectFrameclbSelectionsDrawItem
            end
            inherited btnSkip: TButton
              OnClick = RuleSelectFramebtnSkipClick
            end
          end
        end
        object tsRuleName: TTabSheet
          inline RuleNameFrame: TEnterNameFrame
            Align = alClient
            inherited gbEnterName: TGroupBox
              Caption = 'What is the name of the rule?'
            end
          end
        end
        object tsRuleEnabled: TTabSheet
          inline RuleEnabledYesNoFrame: TYesNoFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Is the rule enabled?'
            end
          end
        end
        object tsRuleOneShot: TTabSheet
          inline RuleOneShotYesNoFrame: TYesNoFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Does the rule fire only once (one-shot)?'
            end
          end
        end
        object tsRuleSalience: TTabSheet
          inline RuleSalienceFrame: TYesNoFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'How important is the rule (salience)?'
            end
            inherited rgChoices: TRadioGroup
              Items.Strings = (
                'Very low (-20)'
                'Low (-10)'
                'Normal (0)'
                'High (10)'
                'Very high (20)')
              OnClick = RuleSalienceFramergChoicesClick
            end
          end
          object eSalienceLevel: TEdit
            Height = 21
            Align = alBottom
            Text = '0'
            OnChange = eSalienceLevelChange
            OnKeyPress = eSalienceLevelKeyPress
          end
        end
        object tsRulePatterns: TTabSheet
          inline RulePatternsFrame: TDefineTermsFrame
            Left = 0
            Top = 0
            Width = 544
            Height = 332
            inherited gbSelections: TGroupBox
              Caption = 'What are the patterns (conditions) of the rule?'
            end
          end
          object bbNewPattern: TBitBtn
            Left = 0
            Top = 340
            Width = 100
            Height = 25
            Action = actNewPattern
          end
          object btnSkip: TButton
            Left = 106
            Top = 340
            Width = 100
            Height = 25
            Caption = 'S&kip Patterns'
            OnClick = btnSkipClick
          end
        end
        object tsRuleTestPattern: TTabSheet
          inline RuleTestPatternYesNoFrame: TYesNoFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Is the pattern a test (a function call)?'
            end
          end
        end
        object tsRuleTestPatternFunction: TTabSheet
          inline RuleTestPatternFrame: TSummaryFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'What is the test? e.g. (> ?x 10)'
            end
          end
        end
        object tsRPFactTemplate: TTabSheet
          inline RuleFactTemplateChoiceFrame: TComboChoiceFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Which fact template does the pattern match?'
            end
            inherited cbChoices: TComboBox
              OnChange = RuleFactTemplateChoiceFramecbChoicesChange
            end
          end
        end
        object tsRPVarName: TTabSheet
          inline RuleVarNameYesNoFrame: TYesNoFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Is the matched fact bound to a variable?'
            end
            inherited rgChoices: TRadioGroup
              OnClick = RuleVarNameYesNoFramergChoicesClick
            end
          end
          object gePatternBoundName: TGEdit
            Height = 21
            Align = alBottom
          end
        end
        object tsRPSlots: TTabSheet
          inline RulePatternSlotsFrame: TDefineTermsFrame
            Left = 0
            Top = 0
            Width = 544
            Height = 332
            inherited gbSelections: TGroupBox
              Caption = 'Which slots does the pattern test?'
            end
          end
          object bbNewSlot: TBitBtn
            Left = 0
            Top = 340
            Width = 100
            Height = 25
            Action = actNewPatternSlot
          end
          object btnSkipPatternSlots: TButton
            Left = 106
            Top = 340
            Width = 100
            Height = 25
            Caption = 'S&kip Slots'
            OnClick = btnSkipPatternSlotsClick
          end
        end
        object tsRulePatternSlot: TTabSheet
          inline RulePatternSlotChoiceFrame: TComboChoiceFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Which slot?'
            end
          end
        end
        object tsRPSlotVarName: TTabSheet
          inline RulePatternSlotVarNameYesNoFrame: TYesNoFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Is the slot value bound to a variable?'
            end
            inherited rgChoices: TRadioGroup
              OnClick = RulePatternSlotVarNameYesNoFramergChoicesClick
            end
          end
          object geSlotBoundName: TGEdit
            Height = 21
            Align = alBottom
          end
        end
        object tsRPSlotEquals: TTabSheet
          inline RulePatternSlotEqualsYesNoFrame: TYesNoFrame
            Align = alClient
            inherited gbChoices: TGroupBox
              Caption = 'Must the slot equal the values (No: must differ)?'
            end
          end
        end
        object tsRPSlotValues: TTabSheet
          inline RulePatternSlotValuesFrame: TDefineTermsFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'Which values are tested?'
            end
          end
          object rgRPSlotMatchAllAny: TRadioGroup
            Height = 60
            Align = alBottom
            Items.Strings = (
              'Match all values'
              'Match any value')
          end
        end
        object tsRuleActions: TTabSheet
          inline RuleActionsFrame: TSummaryFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'What are the actions of the rule? e.g. (printout t "hello" crlf)'
            end
          end
        end
        object tsRuleSummary: TTabSheet
          inline RuleSummaryFrame: TSummaryFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'Rule summary'
            end
          end
        end
      end
    end
    object tsFinal: TTabSheet
      object pcSummary: TPageControl
        Align = alClient
        OnChange = pcSummaryChange
        object tsSummaryAgenda: TTabSheet
          inline SummaryAgendaFrame: TAgendaFrame
            Align = alClient
          end
        end
        object tsValidate: TTabSheet
          object tvValidate: TTreeView
            Align = alClient
            PopupMenu = PopupMenu1
            OnClick = tvValidateClick
            OnCustomDrawItem = tvValidateCustomDrawItem
          end
          object Panel1: TPanel
            Width = 130
            Align = alRight
            object btnCorrect: TButton
              Left = 8
              Top = 8
              Width = 114
              Height = 25
              Action = actCorrect
            end
            object btnEnableAll: TButton
              Left = 8
              Top = 39
              Width = 114
              Height = 25
              Action = actEnableAll
            end
            object btnEnableDependencies: TButton
              Left = 8
              Top = 70
              Width = 114
              Height = 25
              Action = actEnableSelected
            end
          end
        end
        object tsSummary: TTabSheet
          inline IESummaryFrame: TSummaryFrame
            Align = alClient
            inherited gbSelections: TGroupBox
              Caption = 'Your expert system'
            end
          end
        end
      end
    end
  end
  object ActionList1: TActionList
    object actBack: TAction
      Caption = '< &Back'
      Enabled = False
      OnExecute = actBackExecute
    end
    object actNext: TAction
      Caption = '&Next >'
      OnExecute = actNextExecute
    end
    object actFinish: TAction
      Caption = '&Finish'
      OnExecute = actFinishExecute
    end
    object actHelp: TAction
      Caption = '&Help'
      OnExecute = actHelpExecute
    end
    object actNewPattern: TAction
      Caption = 'New &Pattern'
      OnExecute = actNewPatternExecute
    end
    object actNewPatternSlot: TAction
      Caption = 'New &Slot'
      OnExecute = actNewPatternSlotExecute
    end
    object actCorrect: TAction
      Caption = '&Correct'
      Enabled = False
      OnExecute = actCorrectExecute
    end
    object actEnableAll: TAction
      Caption = 'Enable &All'
      OnExecute = actEnableAllExecute
    end
    object actEnableSelected: TAction
      Caption = 'Enable &Selected'
      Enabled = False
      OnExecute = actEnableSelectedExecute
    end
  end
  object PopupMenu1: TPopupMenu
    object ExpandAll1: TMenuItem
      Caption = '&Expand All'
      OnClick = ExpandAll1Click
    end
    object CollapseAll1: TMenuItem
      Caption = '&Collapse All'
      OnClick = CollapseAll1Click
    end
  end
  object OpenDialog1: TOpenDialog
    DefaultExt = 'ie'
    Filter = 'Expert systems (*.ie)|*.ie|All files (*.*)|*.*'
  end
  object Wiz: TIEExpertSystemWizard
    Descriptions = <
      item
        Caption = 'Welcome to the Expert System Wizard'
        Description.Strings = (
          'This wizard builds an expert system step by step: you choose a'
          'problem domain, then define its types, its fact templates (the'
          'kinds of facts), its rules and its initial facts.  At the end the'
          'wizard checks your choices and generates the expert system.'
          ''
          'Press Next to begin.')
      end>
    Domains = <
      item
        Name = 'General'
        Descriptions = <
          item
            Caption = 'General expert system'
            Description.Strings = (
              'An expert system of your own, starting empty: you define its'
              'types, fact templates, rules and facts on the following pages.')
          end>
      end>
    InstructionsDomain = <
      item
        Caption = 'Problem Domain'
        Description.Strings = (
          'Choose the problem domain of the expert system.  A domain holds'
          'the types, fact templates, rules and facts you define for it.')
      end>
    InstructionsTypes = <
      item
        Caption = 'Types'
        Description.Strings = (
          'Types describe the values a slot may hold: their kinds (integer,'
          'float, symbol, string), a range, a cardinality and the allowed'
          'values, or the terms of a fuzzy type.')
      end>
    InstructionsFacts = <
      item
        Caption = 'Initial Facts'
        Description.Strings = (
          'Initial facts are asserted when the expert system is reset.  Pick'
          'a fact template for each fact and give its slots their values.')
      end>
    InstructionsFT = <
      item
        Caption = 'Fact Templates'
        Description.Strings = (
          'A fact template names a kind of fact and its slots.  An ordered'
          'template holds one list of values instead of named slots.')
      end>
    InstructionsRules = <
      item
        Caption = 'Rules'
        Description.Strings = (
          'A rule fires when facts match all of its patterns; its actions'
          'then assert, modify or retract facts, or print results.')
      end>
  end
  object TempWiz: TIEExpertSystemWizard
    Domains = <
      item
        Name = 'Scratch'
        FactTemplates = <
          item
          end>
        Facts = <
          item
          end>
        Rules = <
          item
          end>
      end>
  end
end
