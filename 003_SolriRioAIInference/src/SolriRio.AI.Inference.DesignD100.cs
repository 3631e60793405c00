/*
 * Drives a multi-page dialog that walks the user through building an expert-system domain:
 * choosing a domain and subdomain, then defining types, fact templates, rules and initial facts,
 * validating them and showing the generated text. Every tab sheet is hidden, so navigation runs
 * only through the Section and SectionIndex properties. Next and Previous pick the following
 * section, SetSection or SetSectionIndex store it and call Change, and Change switches the page
 * controls and fires their OnChange handlers to fill each page. Edits are staged in scratch items
 * (Fact, Rule, Template, Pattern, PatternSlot) filled by the Fill methods, and the summary
 * sections copy them into the domain that Wiz.ItemIndex selects.
 */
namespace SolriRio.AI.Inference
{
  namespace Design
  {
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SolriRio.AI.FuzzyLogic;
    using SolriRio.AI.FuzzyLogic.Units;
    using SolriRio.AI.Inference.Design.Units;
    using SolriRio.AI.Inference.Editors;
    using SolriRio.AI.Inference.Units;
    using SolriRio.AI.Inference.Wizards;
    using SolriRio.AI.Inference.Wizards.Units;
    using SolriRio.Common.Units;
    
    //----------------------------------------------------------------------------------------------------------------------
    [global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Design.IEExpertSystemWizardForm")]
    public class  TExpertSystemWizDlg : TForm
    {
      public TPanel pnlQuestions;
      public TPanel pnlButtons;
      public TPageControl pcQuestions;
      public TButton btnNext;
      public TButton btnBack;
      public TBitBtn bbCancel;
      public TBitBtn bbHelp;
      public TActionList ActionList1;
      public TImageList ImageList1;
      public TAction actBack;
      public TAction actNext;
      public TAction actFinish;
      public TAction actHelp;
      public TTabSheet tsWelcome;
      public TTabSheet tsDomain;
      public TTabSheet tsTypes;
      public TTabSheet tsRules;
      public TTabSheet tsInitialFacts;
      public TTabSheet tsFinal;
      public TAction actSkip;
      /// <summary>
      /// Holds the domains being built; its ItemIndex selects the domain that every list, summary
      /// and validation step reads and writes.
      /// </summary>
      public TIEExpertSystemWizard Wiz;
      public TDescFrame WelcomeDescFrame;
      public TTabSheet tsFactTemplates;
      public TChoiceFrame DomainChoiceFrame;
      public TPageControl pcDomain;
      public TTabSheet tsSelectDomain;
      public TTabSheet tsSelectSubdomain;
      public TChoiceFrame SubdomainChoiceFrame;
      public TTabSheet tsDomainDescriptions;
      public TDescFrame DomainDescFrame;
      public TPageControl pcTypes;
      public TTabSheet tsSelectTypes;
      public TTabSheet tsDomainIntro;
      public TTabSheet tsDomainBookmark;
      public TAgendaFrame DomainAgendaFrame;
      public TDescFrame DomainInstructionFrame;
      public TTabSheet tsTypesAgenda;
      public TAgendaFrame TypesAgendaFrame;
      public TPageControl pcFactTemplates;
      public TTabSheet tsFactTemplatesAgenda;
      public TAgendaFrame FactTemplatesAgendaFrame;
      public TTabSheet tsFactTemplatesIntro;
      public TDescFrame FactTemplatesInstructionFrame;
      public TPageControl pcRules;
      public TTabSheet tsRulesAgenda;
      public TAgendaFrame RulesAgendaFrame;
      public TTabSheet tsRulesIntro;
      public TDescFrame RulesInstructionFrame;
      public TPageControl pcFacts;
      public TTabSheet tsFactsAgenda;
      public TAgendaFrame FactsAgendaFrame;
      public TTabSheet tsFactsIntro;
      public TDescFrame FactsInstructionFrame;
      public TPageControl pcSummary;
      public TTabSheet tsSummaryAgenda;
      public TAgendaFrame SummaryAgendaFrame;
      public TTabSheet tsTypesIntro;
      public TDescFrame TypesInstructionFrame;
      public TSelectFrame TypeSelectFrame;
      public TTabSheet tsFuzzyType;
      public TTabSheet tsTypeName;
      public TEnterNameFrame TypeNameFrame;
      public TTabSheet tsTypeUnits;
      public TEnterNameFrame TypeUnitsFrame;
      public TYesNoFrame TypeFuzzyYesNoFrame;
      public TTabSheet tsTypeRange;
      public TYesNoFrame TypeRangeYesNoFrame;
      public TGroupBox gbTypeRange;
      public TEdit eTypeMinRange;
      public TLabel lblTypeMinRange;
      public TLabel lblTypeMaxRange;
      public TEdit eTypeMaxRange;
      public TTabSheet tsTypeCardinality;
      public TYesNoFrame TypeCardinalityYesNoFrame;
      public TGroupBox gbTypeCardinality;
      public TLabel lblTypeMinCardinality;
      public TLabel lblTypeMaxCardinality;
      public TEdit eTypeMinCardinality;
      public TEdit eTypeMaxCardinality;
      public TTabSheet tsTypeTypes;
      public TCheckFrame TypeTypesCheckFrame;
      public TTabSheet tsTypeTerms;
      public TDefineTermsFrame TypeDefineTermsFrame;
      public TTabSheet tsTypeEnumerations;
      public TDefineTermsFrame TypeDefineEnumerationFrame;
      public TTabSheet tsTypeSummary;
      public TSummaryFrame TypeSummaryFrame;
      public TTabSheet tsSelectFT;
      public TSelectFrame FTSelectFrame;
      public TTabSheet tsFTName;
      public TEnterNameFrame FTNameFrame;
      public TTabSheet tsFTOrdered;
      public TYesNoFrame FTOrderedYesNoFrame;
      public TTabSheet tsFTOrderedType;
      public TComboChoiceFrame FTOrderedTypeFrame;
      public TTabSheet tsFTSlots;
      public TDefineTermsFrame FTSlotsFrame;
      public TTabSheet tsFTSlotMultislot;
      public TYesNoFrame FTSlotMultislotYesNoFrame;
      public TTabSheet tsFTSlotDefined;
      public TYesNoFrame FTSlotDefinedYesNoFrame;
      public TTabSheet tsFTSlotDefinedType;
      public TComboChoiceFrame FTSlotDefinedTypeFrame;
      public TTabSheet tsFTSlotTypes;
      public TCheckFrame FTSlotTypesCheckFrame;
      public TTabSheet tsFTSlotValue;
      public TEnterNameFrame FTSlotValueFrame;
      public TYesNoFrame FTSlotDefaultDynamicYesNoFrame;
      public TTabSheet tsFTSummary;
      public TSummaryFrame FTSummaryFrame;
      public TLabel lblSlotName1;
      public TLabel lblSlotName2;
      public TLabel lblSlotName3;
      public TLabel lblSlotName4;
      public TLabel lblSlotName5;
      public TPopupMenu PopupMenu1;
      public TTabSheet tsSelectRules;
      public TSelectFrame RuleSelectFrame;
      public TTabSheet tsRuleName;
      public TEnterNameFrame RuleNameFrame;
      public TTabSheet tsRuleEnabled;
      public TYesNoFrame RuleEnabledYesNoFrame;
      public TTabSheet tsRuleSalience;
      public TYesNoFrame RuleSalienceFrame;
      public TEdit eSalienceLevel;
      public TTabSheet tsRuleOneShot;
      public TYesNoFrame RuleOneShotYesNoFrame;
      public TTabSheet tsRulePatterns;
      public TDefineTermsFrame RulePatternsFrame;
      public TButton btnSkip;
      public TBitBtn bbNewPattern;
      public TTabSheet tsRPFactTemplate;
      public TComboChoiceFrame RuleFactTemplateChoiceFrame;
      public TTabSheet tsRPVarName;
      public TYesNoFrame RuleVarNameYesNoFrame;
      public SolriRio.VCL.Controls.TGEdit gePatternBoundName;
      public TTabSheet tsRPSlots;
      public TDefineTermsFrame RulePatternSlotsFrame;
      public TButton btnSkipPatternSlots;
      public TBitBtn bbNewSlot;
      public TTabSheet tsRulePatternSlot;
      public TComboChoiceFrame RulePatternSlotChoiceFrame;
      public TTabSheet tsRPSlotEquals;
      public TYesNoFrame RulePatternSlotEqualsYesNoFrame;
      public TTabSheet tsRPSlotVarName;
      public TYesNoFrame RulePatternSlotVarNameYesNoFrame;
      public SolriRio.VCL.Controls.TGEdit geSlotBoundName;
      public TTabSheet tsRPSlotValues;
      public TDefineTermsFrame RulePatternSlotValuesFrame;
      public TRadioGroup rgRPSlotMatchAllAny;
      public TTabSheet tsRuleActions;
      public TSummaryFrame RuleActionsFrame;
      public TTabSheet tsRuleSummary;
      public TSummaryFrame RuleSummaryFrame;
      public TAction actNewPattern;
      public TAction actNewPatternSlot;
      public TTabSheet tsRuleTestPattern;
      public TYesNoFrame RuleTestPatternYesNoFrame;
      public TTabSheet tsRuleTestPatternFunction;
      public TSummaryFrame RuleTestPatternFrame;
      /// <summary>
      /// Supplies the scratch items: FormCreate points FFact, FRule and FTemplate at the first
      /// fact, rule and fact template of its first domain, so that domain must hold one of each.
      /// </summary>
      public TIEExpertSystemWizard TempWiz;
      public TTabSheet tsSummary;
      public TSummaryFrame IESummaryFrame;
      public TTabSheet tsSelectFacts;
      public TSelectFrame FactsSelectFrame;
      public TTabSheet tsFactName;
      public TComboChoiceFrame FactChoiceFrame;
      public TTabSheet tsFactSlots;
      public TSummaryFrame FactSlotsFrame;
      public TStringGrid sgSlots;
      public TTabSheet tsFactSummary;
      public TSummaryFrame FactSummaryFrame;
      public TButton btnSkipFTSlots;
      public TTabSheet tsValidate;
      public TMemo mmSelectText;
      public TTabSheet tsWizOptions;
      public TSplitter Splitter1;
      public TTreeView tvValidate;
      public TPanel Panel1;
      public TButton btnCorrect;
      public TAction actCorrect;
      public TGroupBox GroupBox1;
      public TButton btnEnableAll;
      public TButton btnEnableDependencies;
      public TAction actEnableAll;
      public TAction actEnableSelected;
      public TMenuItem ExpandAll1;
      public TMenuItem CollapseAll1;
      public TButton btnLoad;
      public TOpenDialog OpenDialog1;
      public TGroupBox GroupBox2;
      public TRadioGroup rgOptions;
      /// <summary>
      /// Pattern slot under edit; set directly by FillRulePatternSlotQuestions and
      /// actNewPatternSlotExecute, and written by the pattern-slot steps of Next.
      /// </summary>
      internal TIEESPatternSlotItem FPatternSlot;
      /// <summary>
      /// Pattern under edit, a live item of Rule.Patterns held by reference; set by
      /// FillRulePatternQuestions and actNewPatternExecute.
      /// </summary>
      internal TIEESRulePatternItem FPattern;
      /// <summary>
      /// Scratch fact template from TempWiz; SetTemplate assigns into it, and the slot handlers
      /// edit its Slots by list-box index.
      /// </summary>
      internal TIEESFactTemplateItem FTemplate;
      /// <summary>
      /// Scratch fact from TempWiz; SetFact assigns into it, the fact-slot step stores values in
      /// it, and the fact summary assigns it into the domain fact.
      /// </summary>
      internal TIEESFactItem FFact;
      /// <summary>
      /// Scratch rule from TempWiz; SetRule assigns into it, and the rule summary assigns it into
      /// the selected or newly added domain rule.
      /// </summary>
      internal TIEESRuleItem FRule;
      
      public TExpertSystemWizDlg(Component AOwner) : base(AOwner)
      {
      }
      
      public void FormCreate(object Sender)
      {
        // The engine is owned by the form and shared by both wizards; FillIEText renders through
        // it, and GetSlotTerm and the test-pattern step parse with it.
        FInferenceEngine1 = new TInferenceEngine(this) ;
        FInferenceEngine1.TypeChecks = (TTypeChecks)3 ;
        Wiz.Engine = InferenceEngine1 ;
        TempWiz.Engine = InferenceEngine1 ;
        // These index 0 on TempWiz's first domain, so an empty Domains, Facts, Rules or
        // FactTemplates collection there fails at startup.
        FFact = TempWiz.Domains [ 0 ].Facts [ 0 ] ;
        FRule = TempWiz.Domains [ 0 ].Rules [ 0 ] ;
        FTemplate = TempWiz.Domains [ 0 ].FactTemplates [ 0 ] ;
        sgSlots.set_Cells ( 0 , 0 , ( "Slot" ) ) ;
        sgSlots.set_Cells ( 1 , 0 , ( "Value" ) ) ;
        // Each agenda frame gets the same six targets and starts on the row for its own group, 0
        // for the domain group up to 5 for the finish group.
        SetupAgendaFrame ( DomainAgendaFrame , 0 ) ;
        SetupAgendaFrame ( TypesAgendaFrame , 1 ) ;
        SetupAgendaFrame ( FactTemplatesAgendaFrame , 2 ) ;
        SetupAgendaFrame ( RulesAgendaFrame , 3 ) ;
        SetupAgendaFrame ( FactsAgendaFrame , 4 ) ;
        SetupAgendaFrame ( SummaryAgendaFrame , 5 ) ;
        // Each list or combo's Tag carries its description memo, which lets the shared click and
        // change handlers find where to write without knowing which frame fired.
        TypeSelectFrame.clbSelections.Tag = ( object ) TypeSelectFrame.mmSelectDesc ;
        FTSelectFrame.clbSelections.Tag = ( object ) FTSelectFrame.mmSelectDesc ;
        FTOrderedTypeFrame.cbChoices.Tag = ( object ) FTOrderedTypeFrame.mmChoiceDesc ;
        FTSlotDefinedTypeFrame.cbChoices.Tag = ( object ) FTSlotDefinedTypeFrame.mmChoiceDesc ;
        RuleSelectFrame.clbSelections.Tag = ( object ) RuleSelectFrame.mmSelectDesc ;
        RuleFactTemplateChoiceFrame.cbChoices.Tag = ( object ) RuleFactTemplateChoiceFrame.mmChoiceDesc ;
        RulePatternSlotChoiceFrame.cbChoices.Tag = ( object ) RulePatternSlotChoiceFrame.mmChoiceDesc ;
        // Values typed for a pattern slot are turned into terms by GetSlotTerm, which reads
        // PatternSlot, so that slot must be set before the values page is used.
        RulePatternSlotValuesFrame.set_OnGetTerm ( new TGetTermEvent ( GetSlotTerm ) ) ;
        FactsSelectFrame.clbSelections.Tag = ( object ) FactsSelectFrame.mmSelectDesc ;
        FactChoiceFrame.cbChoices.Tag = ( object ) FactChoiceFrame.mmChoiceDesc ;
        Wiz.ItemIndex = 0 ;
        // With every tab hidden, only Change moves between pages.
        HideTabSheets ( this ) ;
        pcQuestions.ActivePageIndex = 0 ;
        // OnChange is raised by hand after the page switch in code so the welcome text is loaded;
        // Change follows every page switch with the same call.
        pcQuestions.OnChange?.Invoke ( pcQuestions ) ;
      }
      
      public void pcQuestionsChange(object Sender)
      {
        TPageControl Pages;
        Pages = Sender as TPageControl;
        // The help action takes the help context of whichever top-level page is active; only the
        // welcome page, index 0, is filled here, with SectionIndex choosing which description to
        // show.
        actHelp.HelpContext = Pages.ActivePage.HelpContext;
        switch ( Pages.ActivePageIndex )
        {
          case 0 :
            SetDescFrame ( WelcomeDescFrame , Wiz.Descriptions , SectionIndex ) ;
            break ;
        }
      }
      
      public void actNextExecute(object Sender)
      {
        Next ( ) ;
      }
      
      public void actBackExecute(object Sender)
      {
        Previous ( ) ;
      }
      
      public void actFinishExecute(object Sender)
      {
        // Setting ModalResult ends the modal dialog with mrOk; btnNext carries this action only on
        // the final summary section, as SetSection arranges.
        ModalResult = (int)Borland.Vcl.TModalResult.mrOk ;
      }
      
      public void actHelpExecute(object Sender)
      {
      }
      
      public void DomainChoiceFramergChoicesClick(object Sender)
      {
        TRadioGroup Group;
        Group = Sender as TRadioGroup;
        // Items carry TIEESDomain objects from BuildDomainList; choosing one makes it the current
        // domain by its index in Wiz.Domains and shows its first description, or clears the memo
        // when it has none.
        if ( Group.ItemIndex != -1 )
        {
          Wiz.ItemIndex = ( Group.Items.get_Objects ( Group.ItemIndex ) as TIEESDomain ).Index ;
          if ( ( Group.Items.get_Objects ( Group.ItemIndex ) as TIEESDomain ).Descriptions.Count > 0 )
          {
            DomainChoiceFrame.mmChoiceDesc.Lines = ( Group.Items.get_Objects ( Group.ItemIndex ) as TIEESDomain ).Descriptions [ 0 ].Description ;
          }
          else
          {
            DomainChoiceFrame.mmChoiceDesc.Lines.Clear ( ) ;
          }
        }
      }
      
      public void SubdomainChoiceFramergChoicesClick(object Sender)
      {
        TRadioGroup Group;
        Group = Sender as TRadioGroup;
        if ( Group.ItemIndex != -1 )
        {
          // Subdomain rows map to distinct domains that share one name, so picking a row retargets
          // Wiz.ItemIndex to that specific domain.
          Wiz.ItemIndex = ( Group.Items.get_Objects ( Group.ItemIndex ) as TIEESDomain ).Index ;
          SubdomainChoiceFrame.mmChoiceDesc.Lines = ( Group.Items.get_Objects ( Group.ItemIndex ) as TIEESDomain ).SubDomainDescription ;
        }
      }
      
      public void pcDomainChange(object Sender)
      {
        // Page 0 is the agenda and needs no filling; pages 1 to 4 are the instructions, the domain
        // list, the subdomain list and the chosen domain's descriptions.
        switch ( pcDomain.ActivePageIndex )
        {
          case 1 :
            SetDescFrame ( DomainInstructionFrame , Wiz.InstructionsDomain , SectionIndex ) ;
            break ;
          case 2 :
            BuildDomainList ( ) ;
            if ( Wiz.ItemIndex == -1 )
            {
              DomainChoiceFrame.rgChoices.ItemIndex = 0 ;
            }
            else
            {
              // Selection goes by object first; BuildDomainList drops repeated names, so a current
              // domain whose name repeats another's finds no row by object.
              DomainChoiceFrame.rgChoices.ItemIndex = DomainChoiceFrame.rgChoices.Items.IndexOfObject ( Wiz.Domains [ Wiz.ItemIndex ] ) ;
            }
            // Falls back to the name, which lands on the row kept for that name; e.g. two domains
            // named Medical give one row holding the first one added.
            if ( DomainChoiceFrame.rgChoices.ItemIndex == -1 )
            {
              DomainChoiceFrame.rgChoices.ItemIndex = DomainChoiceFrame.rgChoices.Items.IndexOf ( Wiz.Domains [ Wiz.ItemIndex ].Name ) ;
            }
            break ;
          case 3 :
            // The rebuild depends on DomainChoiceFrame.rgChoices still holding a selection, since
            // BuildSubdomainList filters by the selected domain's name.
            BuildSubdomainList ( ) ;
            if ( Wiz.ItemIndex == -1 )
            {
              SubdomainChoiceFrame.rgChoices.ItemIndex = 0 ;
            }
            else
            {
              SubdomainChoiceFrame.rgChoices.ItemIndex = SubdomainChoiceFrame.rgChoices.Items.IndexOfObject ( Wiz.Domains [ Wiz.ItemIndex ] ) ;
            }
            break ;
          case 4 :
            // Shows the description chosen by SectionIndex; Next steps SectionIndex through them
            // before leaving this section.
            SetDescFrame ( DomainDescFrame , Wiz.Domains [ Wiz.ItemIndex ].Descriptions , SectionIndex ) ;
            break ;
        }
      }
      
      public void pcTypesChange(object Sender)
      {
        // Pages 1 and 2 are the type instructions and the type list; the list is rebuilt on each
        // visit so it reflects types saved by the summary step.
        switch ( ( Sender as TPageControl ).ActivePageIndex )
        {
          case 1 :
            SetDescFrame ( TypesInstructionFrame , Wiz.InstructionsTypes , SectionIndex ) ;
            break ;
          case 2 :
            BuildList ( TypeSelectFrame.clbSelections , Wiz.Domains [ Wiz.ItemIndex ].DefTypes , "Create New Type..." ) ;
            break ;
        }
      }
      
      public void TypeSelectFrameclbSelectionsDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State)
      {
        TCheckListBox   lbControl;
        TOwnerDrawState lState;
        TColor          OldColor;
        int             Offset;
        lState = State;
        lbControl = Control as TCheckListBox ;
        // The old brush colour is put back at the end so later drawing on the shared canvas is
        // unaffected.
        OldColor = lbControl.Canvas.Brush.Color;
        // Rows with no object are the trailing Create New row from BuildList and get the normal
        // colours; rows whose item fails IsValid get purple when selected and red otherwise, so
        // invalid definitions stand out.
        if ( lbControl.Items.get_Objects ( Index ) != null )
        {
          if ( ( lbControl.Items.get_Objects ( Index ) as TIEESStructureItem ).IsValid ( ) )
          {
            if ( (int)( lState & TOwnerDrawState.odSelected ) != 0 )
            {
              lbControl.Canvas.Brush.Color = unchecked ( (TColor)( -16777203 ) ) ;
            }
            else
            {
              lbControl.Canvas.Brush.Color = unchecked ( (TColor)( -16777211 ) ) ;
            }
          }
          else
          {
            if ( (int)( lState & TOwnerDrawState.odSelected ) != 0 )
            {
              lbControl.Canvas.Brush.Color = TColor.clPurple ;
            }
            else
            {
              lbControl.Canvas.Brush.Color = TColor.clRed ;
            }
          }
        }
        else
        {
          if ( (int)( lState & TOwnerDrawState.odSelected ) != 0 )
          {
            lbControl.Canvas.Brush.Color = unchecked ( (TColor)( -16777203 ) ) ;
          }
          else
          {
            lbControl.Canvas.Brush.Color = unchecked ( (TColor)( -16777211 ) ) ;
          }
        }
        lbControl.Canvas.FillRect ( Rect ) ;
        // Text is drawn 2 pixels in from the left edge of the filled rectangle.
        Offset = 2;
        lbControl.Canvas.TextOut ( Rect.Left + Offset , Rect.Top , lbControl.Items.get_Strings ( Index ) ) ;
        lbControl.Canvas.Brush.Color = OldColor;
      }
      
      public void TypeSelectFrameclbSelectionsClick(object Sender)
      {
        TCheckListBox LCheckListBox;
        LCheckListBox = Sender as TCheckListBox ;
        // Shared by every select list through the Tag set in FormCreate. The memo gets the item's
        // description (or its comment when that yields no lines), a blank separator line, then the
        // item's ToString text split into lines.
        if ( LCheckListBox.ItemIndex != -1 )
        {
          (LCheckListBox.Tag as TMemo).Lines.Clear ( ) ;
          if ( LCheckListBox.Items.get_Objects ( LCheckListBox.ItemIndex ) != null )
          {
            if ( ( LCheckListBox.Items.get_Objects ( LCheckListBox.ItemIndex ) as TIEESStructureItem ).Description.Count > 0 )
            {
              (LCheckListBox.Tag as TMemo).Lines = ( LCheckListBox.Items.get_Objects ( LCheckListBox.ItemIndex ) as TIEESStructureItem ).Description ;
              if ( (LCheckListBox.Tag as TMemo).Lines.Count == 0 )
              {
                (LCheckListBox.Tag as TMemo).Lines = ( LCheckListBox.Items.get_Objects ( LCheckListBox.ItemIndex ) as TIEESStructureItem ).Comment ;
              }
            }
            if ( (LCheckListBox.Tag as TMemo).Lines.Count > 0 )
            {
              (LCheckListBox.Tag as TMemo).Lines.Add ( "" ) ;
            }
            // Any exception while rendering the item's text is swallowed, leaving the memo with
            // whatever was added before it.
            try 
            {
              int    FP;
              string ST;
              ST = ( LCheckListBox.Items.get_Objects ( LCheckListBox.ItemIndex ) as TIEESStructureItem ).ToString ( );
              // FP is a 1-based position, 0 when no separator remains; e.g. for a, separator, b
              // with the separator at index 1, FP is 2, a is added and scanning resumes at index
              // 3.
              FP = ST.IndexOf ( RSConstants.NewLineString , StringComparison.Ordinal ) + 1 ;
              if ( FP > 0 )
              {
                do 
                {
                  (LCheckListBox.Tag as TMemo).Lines.Add ( ST.Substring ( 0 , FP - 1 ) ) ;
                  // Substring(FP + 1) resumes two characters past the end of the prefix just
                  // added.
                  ST = ST.Substring ( FP + 1 ) ;
                  FP = ST.IndexOf ( RSConstants.NewLineString , StringComparison.Ordinal ) + 1 ;
                }
                while ( ! ( FP == 0 ) ) ;
              }
              (LCheckListBox.Tag as TMemo).Lines.Add ( ST ) ;
            }
            catch ( Exception )
            {
            }
          }
          (LCheckListBox.Tag as TMemo).Lines.Insert ( 0 , "" ) ;
          (LCheckListBox.Tag as TMemo).Lines.Delete ( 0 ) ;
        }
      }
      
      public void TypeRangeYesNoFramergChoicesClick(object Sender)
      {
        // Yes is row 0 in these yes/no groups, so the range edits and labels are enabled only when
        // the range is limited; FillTypeQuestions and the fuzzy step invoke this handler to resync
        // after setting the answer.
        lblTypeMinRange.Enabled = ( Sender as TRadioGroup ).ItemIndex == 0;
        eTypeMinRange.Enabled = ( Sender as TRadioGroup ).ItemIndex == 0;
        lblTypeMaxRange.Enabled = ( Sender as TRadioGroup ).ItemIndex == 0;
        eTypeMaxRange.Enabled = ( Sender as TRadioGroup ).ItemIndex == 0;
      }
      
      public void TypeCardinalityYesNoFramergChoicesClick(object Sender)
      {
        // Same as the range handler, for the cardinality limit edits.
        lblTypeMinCardinality.Enabled = ( Sender as TRadioGroup ).ItemIndex == 0;
        eTypeMinCardinality.Enabled = ( Sender as TRadioGroup ).ItemIndex == 0;
        lblTypeMaxCardinality.Enabled = ( Sender as TRadioGroup ).ItemIndex == 0;
        eTypeMaxCardinality.Enabled = ( Sender as TRadioGroup ).ItemIndex == 0;
      }
      
      public void eTypeMinRangeKeyPress(object Sender, ref char Key)
      {
        double A;
        // Accepts backspace, Enter, plus, minus, full stop and digits; the span from minus up to
        // slash holds exactly minus and full stop. Anything else is discarded by setting Key to
        // #0.
        switch ( Key )
        {
          case '\b' :
          case '\r' :
          case '+' :
            break;
          default:
            if ( Key < '-' || Key >= '/' && ( Key < '0' || Key > '9' ) )
            {
              Key = (char)0;
              return ;
            }
            break;
        }
        // With text present, a printable key is kept only if appending it still parses as an
        // invariant-culture float; e.g. 1.5 followed by another full stop gives 1.5. and is
        // rejected. The trial string always appends at the end, whatever the caret position, and
        // an empty box accepts any allowed first key, such as a lone minus.
        if ( ! string.IsNullOrEmpty ( ( Sender as TEdit ).Text ) )
        {
          if ( Key == '+' || Key >= '-' && ( Key < '/' || Key >= '0' && Key <= '9' ) )
          {
            if ( ! double.TryParse ( ( Sender as TEdit ).Text + Key , NumberStyles.Float , CultureInfo.InvariantCulture , out A ) )
            {
              Key = (char)0;
            }
          }
        }
      }
      
      public void eTypeMinRangeExit(object Sender)
      {
        double Min;
        double Max;
        // Shared by both range edits: when either loses focus, a minimum above the maximum is
        // resolved by copying the edit just left onto the other, e.g. leaving min at 5 with max 2
        // sets max to 5. Text StrToFloat cannot convert raises here.
        Min = SysUtils.StrToFloat ( eTypeMinRange.Text ) ;
        Max = SysUtils.StrToFloat ( eTypeMaxRange.Text ) ;
        if ( Min > Max )
        {
          if ( object.Equals ( Sender , eTypeMinRange ) )
          {
            eTypeMaxRange.Text = eTypeMinRange.Text;
          }
          else
          {
            eTypeMinRange.Text = eTypeMaxRange.Text;
          }
        }
      }
      
      public void eTypeMinCardinalityKeyPress(object Sender, ref char Key)
      {
        int A;
        // Only backspace, Enter, plus and digits pass, so no minus sign can be typed into a
        // cardinality.
        switch ( Key )
        {
          case '\b' :
          case '\r' :
          case '+' :
            break;
          default:
            if ( Key < '0' || Key > '9' )
            {
              Key = (char)0;
              return ;
            }
            break;
        }
        // The trial parse rejects a digit that would overflow Int32, e.g. 214748364 followed by 8
        // gives 2147483648, above int.MaxValue.
        if ( ! string.IsNullOrEmpty ( ( Sender as TEdit ).Text ) )
        {
          if ( Key == '+' || Key >= '0' && Key <= '9' )
          {
            if ( ! int.TryParse ( ( Sender as TEdit ).Text + Key , NumberStyles.Integer , CultureInfo.InvariantCulture , out A ) )
            {
              Key = (char)0;
            }
          }
        }
      }
      
      public void eTypeMinCardinalityExit(object Sender)
      {
        int Min;
        int Max;
        // Mirrors eTypeMinRangeExit for the integer cardinality bounds; unconvertible text raises
        // from StrToInt.
        Min = SysUtils.StrToInt ( eTypeMinCardinality.Text ) ;
        Max = SysUtils.StrToInt ( eTypeMaxCardinality.Text ) ;
        if ( Min > Max )
        {
          if ( object.Equals ( Sender , eTypeMinCardinality ) )
          {
            eTypeMaxCardinality.Text = eTypeMinCardinality.Text;
          }
          else
          {
            eTypeMinCardinality.Text = eTypeMaxCardinality.Text;
          }
        }
      }
      
      public void pcFactTemplatesChange(object Sender)
      {
        int      I;
        TListBox LBox;
        switch ( ( Sender as TPageControl ).ActivePageIndex )
        {
          case 1 :
            SetDescFrame ( FactTemplatesInstructionFrame , Wiz.InstructionsFT , SectionIndex ) ;
            break ;
          case 2 :
            BuildList ( FTSelectFrame.clbSelections , Wiz.Domains [ Wiz.ItemIndex ].FactTemplates , "Create New Fact Template..." ) ;
            break ;
          // Pages 7 to 11 ask about the slot selected in FTSlotsFrame; every label on the active
          // page is recaptioned with its name, e.g. a slot named age gives the caption age slot.
          // With no slot selected the captions stay as they were.
          case 7 :
          case 8 :
          case 9 :
          case 10 :
          case 11 :
            LBox = FTSlotsFrame.lbAllowed;
            if ( LBox.ItemIndex > -1 )
            {
              for ( I = 0 ; I <= ( Sender as TPageControl ).ActivePage.ControlCount - 1 ; I++ )
              {
                if ( ( Sender as TPageControl ).ActivePage.get_Controls ( I ) is TLabel )
                {
                  ( ( ( Sender as TPageControl ).ActivePage.get_Controls ( I ) ) as TLabel ).Caption = LBox.Items.get_Strings ( LBox.ItemIndex ) + " slot";
                }
              }
            }
            break ;
        }
      }
      
      public void FTSlotDefinedTypeFramecbChoicesChange(object Sender)
      {
        TComboBox LBox;
        LBox = Sender as TComboBox ;
        // Shared by combo frames whose Tag holds a memo: no selection clears the memo, otherwise
        // the chosen item's description is shown, or its comment when the description yields no
        // lines.
        if ( LBox.ItemIndex == -1 )
        {
          (LBox.Tag as TMemo).Lines.Clear ( ) ;
        }
        else
        {
          (LBox.Tag as TMemo).Lines = ( LBox.Items.get_Objects ( LBox.ItemIndex ) as TIEESStructureItem ).Description;
          if ( (LBox.Tag as TMemo).Lines.Count == 0 )
          {
            (LBox.Tag as TMemo).Lines = ( LBox.Items.get_Objects ( LBox.ItemIndex ) as TIEESStructureItem ).Comment;
          }
        }
      }
      
      public void FTSlotsFrameactAddExecute(object Sender)
      {
        // The frame adds and selects the new row first, so ItemIndex points at it; a new slot is
        // then appended to Template.Slots, stored as that row's object and named from the row
        // text. The naming line relies on the new slot's position in Template.Slots matching the
        // row index.
        FTSlotsFrame.actAddExecute(Sender);
        FTSlotsFrame.lbAllowed.Items.set_Objects ( FTSlotsFrame.lbAllowed.ItemIndex , Template.Slots.Add ( ) ) ;
        Template.Slots [ FTSlotsFrame.lbAllowed.ItemIndex ].Name = FTSlotsFrame.lbAllowed.Items.get_Strings ( FTSlotsFrame.lbAllowed.ItemIndex ) ;
      }
      
      public void FTSlotsFrameactClearExecute(object Sender)
      {
        // Clears the rows through the frame and then every slot of the scratch template, so both
        // end up empty together.
        FTSlotsFrame.actClearExecute(Sender);
        Template.Slots.Clear ( ) ;
      }
      
      public void FTSlotsFrameactDeleteExecute(object Sender)
      {
        // The slot is deleted before the frame removes the row, while ItemIndex still names the
        // row being removed.
        Template.Slots.Delete ( FTSlotsFrame.lbAllowed.ItemIndex ) ;
        FTSlotsFrame.actDeleteExecute(Sender);
      }
      
      public void FTSlotsFrameactMoveUpExecute(object Sender)
      {
        // The slot's Index is shifted first, using the row index before the frame moves the row,
        // so both lists move the same entry.
        Template.Slots [ FTSlotsFrame.lbAllowed.ItemIndex ].Index = Template.Slots [ FTSlotsFrame.lbAllowed.ItemIndex ].Index - 1;
        FTSlotsFrame.actMoveUpExecute(Sender);
      }
      
      public void FTSlotsFrameactMoveDownExecute(object Sender)
      {
        // Same as moving up, one position down.
        Template.Slots [ FTSlotsFrame.lbAllowed.ItemIndex ].Index = Template.Slots [ FTSlotsFrame.lbAllowed.ItemIndex ].Index + 1;
        FTSlotsFrame.actMoveDownExecute(Sender);
      }
      
      public void pcRulesChange(object Sender)
      {
        switch ( ( Sender as TPageControl ).ActivePageIndex )
        {
          case 1 :
            SetDescFrame ( RulesInstructionFrame , Wiz.InstructionsRules , SectionIndex ) ;
            break ;
          case 2 :
            // Page 2 rebuilds the rule list with a trailing Create New Rule row so it matches
            // rules saved by the summary step.
            BuildList ( RuleSelectFrame.clbSelections , Wiz.Domains [ Wiz.ItemIndex ].Rules , "Create New Rule..." ) ;
            break ;
        }
      }
      
      public void RuleSalienceFramergChoicesClick(object Sender)
      {
        // Rows 0 to 4 map to saliences -20, -10, 0, 10 and 20; eSalienceLevelChange maps those
        // exact texts back, so the radio group and the edit stay in step.
        switch ( ( Sender as TRadioGroup ).ItemIndex )
        {
          case 0 :
            eSalienceLevel.Text = "-20";
            break ;
          case 1 :
            eSalienceLevel.Text = "-10";
            break ;
          case 2 :
            eSalienceLevel.Text = "0";
            break ;
          case 3 :
            eSalienceLevel.Text = "10";
            break ;
          case 4 :
            eSalienceLevel.Text = "20";
            break ;
        }
      }
      
      public void eSalienceLevelChange(object Sender)
      {
        TEdit LEdit;
        LEdit = Sender as TEdit ;
        if ( LEdit.Text == "-20" )
        {
          RuleSalienceFrame.rgChoices.ItemIndex = 0;
        }
        else
        {
          if ( LEdit.Text == "-10" )
          {
            RuleSalienceFrame.rgChoices.ItemIndex = 1;
          }
          else
          {
            if ( LEdit.Text == "0" )
            {
              RuleSalienceFrame.rgChoices.ItemIndex = 2;
            }
            else
            {
              if ( LEdit.Text == "10" )
              {
                RuleSalienceFrame.rgChoices.ItemIndex = 3;
              }
              else
              {
                if ( LEdit.Text == "20" )
                {
                  RuleSalienceFrame.rgChoices.ItemIndex = 4;
                }
                else
                {
                  // Any other text, such as 15 or -05, leaves no radio row selected.
                  RuleSalienceFrame.rgChoices.ItemIndex = -1;
                }
              }
            }
          }
        }
      }
      
      public void actSkipExecute(object Sender)
      {
      }
      
      public void RuleFactTemplateChoiceFramecbChoicesChange(object Sender)
      {
        TComboBox Box;
        Box = Sender as TComboBox ;
        if ( Box.ItemIndex > -1 )
        {
          // Besides showing the template's comment, the pattern's bound name is suggested as ?
          // plus the template name, e.g. template person gives ?person; the user may still edit or
          // disable it.
          RuleFactTemplateChoiceFrame.mmChoiceDesc.Lines = ( Box.Items.get_Objects ( Box.ItemIndex ) as TIEESFactTemplateItem ).Comment;
          gePatternBoundName.Text = "?" + Box.Items.get_Strings ( Box.ItemIndex ) ;
        }
      }
      
      public void RuleVarNameYesNoFramergChoicesClick(object Sender)
      {
        // Row 0 (yes) enables the bound-name edit; its text stays when disabled, and the
        // bound-name step ignores it when the answer is no.
        gePatternBoundName.Enabled = ( Sender as TRadioGroup ).ItemIndex == 0;
      }
      
      public void RulePatternSlotVarNameYesNoFramergChoicesClick(object Sender)
      {
        geSlotBoundName.Enabled = ( Sender as TRadioGroup ).ItemIndex == 0;
      }
      
      public void eSalienceLevelKeyPress(object Sender, ref char Key)
      {
        int A;
        // Unlike the cardinality filter, minus is accepted so saliences can be negative.
        switch ( Key )
        {
          case '\b' :
          case '\r' :
          case '+' :
          case '-' :
            break;
          default:
            if ( Key < '0' || Key > '9' )
            {
              Key = (char)0;
              return ;
            }
            break;
        }
        if ( ! string.IsNullOrEmpty ( ( Sender as TEdit ).Text ) )
        {
          // Only backspace and Enter reach the default branch as non-digits; they return before
          // the trial parse, since appending them would never parse and the key would be
          // swallowed.
          switch ( Key )
          {
            case '+' :
            case '-' :
              break;
            default:
              if ( Key < '0' || Key > '9' )
              {
                return ;
              }
              break;
          }
          // E.g. -2 followed by 5 tries -25 and is kept; 5 followed by minus tries 5- and is
          // dropped.
          if ( ! int.TryParse ( ( Sender as TEdit ).Text + Key , NumberStyles.Integer , CultureInfo.InvariantCulture , out A ) )
          {
            Key = (char)0;
          }
        }
      }
      
      public void actNewPatternExecute(object Sender)
      {
        // A new pattern is appended to the scratch rule and becomes the current Pattern; the list
        // is reloaded, the new row selected and its click handler fired, then the pattern pages
        // are filled from it.
        FPattern = Rule.Patterns.Add ( ) ;
        RulePatternsFrame.lbAllowed.Items.Assign ( Rule.Patterns ) ;
        RulePatternsFrame.lbAllowed.ItemIndex = RulePatternsFrame.lbAllowed.Items.IndexOfObject ( Pattern ) ;
        RulePatternsFrame.lbAllowed.OnClick?.Invoke ( RulePatternsFrame.lbAllowed ) ;
        FillRulePatternQuestions ( Pattern ) ;
        // Moves one section on, the same single step Next takes after filling a selected pattern
        // from the list.
        Section = Section + 1;
      }
      
      public void actNewPatternSlotExecute(object Sender)
      {
        // Appends a slot to the current Pattern, makes it PatternSlot, reloads and selects it in
        // the slot list and fills the slot pages; like Next on the slot list, it then moves one
        // section on.
        FPatternSlot = Pattern.Slots.Add ( ) ;
        RulePatternSlotsFrame.lbAllowed.Items.Assign ( Pattern.Slots ) ;
        RulePatternSlotsFrame.lbAllowed.ItemIndex = RulePatternSlotsFrame.lbAllowed.Items.IndexOfObject ( PatternSlot ) ;
        FillRulePatternSlotQuestions ( PatternSlot ) ;
        Section = Section + 1;
      }
      
      public void pcFactsChange(object Sender)
      {
        switch ( ( Sender as TPageControl ).ActivePageIndex )
        {
          case 1 :
            SetDescFrame ( FactsInstructionFrame , Wiz.InstructionsFacts , SectionIndex ) ;
            break ;
          case 2 :
            // Page 2 rebuilds the fact list, keeping the previous selection index where possible.
            BuildList ( FactsSelectFrame.clbSelections , Wiz.Domains [ Wiz.ItemIndex ].Facts , "Create New Fact..." ) ;
            break ;
        }
      }
      
      public void TypeDefineTermsFramebtnAddAllowedValueClick(object Sender)
      {
        bool             IsFOperator = false;
        TFuzzyOperation FOp = default ( TFuzzyOperation );
        string          S;
        S = TypeDefineTermsFrame.eAllowed.Text;
        // Term names that the fuzzy parser treats as keywords, hedges or hedge operators are
        // refused by raising an EIEException with the name formatted into the message, before the
        // frame's own add action runs; the operator outputs of the keyword check are not used.
        if ( ( FuzzyConsts.IsFuzzyKeyword ( S , ref IsFOperator , ref FOp ) ) || ( FuzzyConsts.IsFuzzyHedgeOperator ( S ) ) || ( FuzzyConsts.IsFuzzyHedge ( S ) ) )
        {
          throw new EIEException ( SysUtils.Format ( Borland.Delphi.Units.System.LoadResString(typeof(FuzzyConsts), FuzzyConsts.SInvalidFuzzySetName) , new object[] { S } ) ) ;
        }
        TypeDefineTermsFrame.actAddExecute(Sender);
      }
      
      public void actCorrectExecute(object Sender)
      {
        // Runs only with a node selected, as tvValidateClick enables this action just for an
        // invalid item. The section is set first so the switch rebuilds the matching list through
        // its page handler; the item is selected afterwards, so the rebuild's restored index does
        // not overwrite it.
        if ( tvValidate.Selected.Data is TIEESTypeItem )
        {
          Section = TWizSection.wsTypes;
          TypeSelectFrame.clbSelections.ItemIndex = TypeSelectFrame.clbSelections.Items.IndexOfObject ( tvValidate.Selected.Data ) ;
        }
        else
        {
          if ( tvValidate.Selected.Data is TIEESFactTemplateItem )
          {
            Section = TWizSection.wsFactTemplates;
            FTSelectFrame.clbSelections.ItemIndex = FTSelectFrame.clbSelections.Items.IndexOfObject ( tvValidate.Selected.Data ) ;
          }
          else
          {
            if ( tvValidate.Selected.Data is TIEESRuleItem )
            {
              Section = TWizSection.wsRules;
              RuleSelectFrame.clbSelections.ItemIndex = RuleSelectFrame.clbSelections.Items.IndexOfObject ( tvValidate.Selected.Data ) ;
            }
            else
            {
              if ( tvValidate.Selected.Data is TIEESFactItem )
              {
                Section = TWizSection.wsFacts;
                FactsSelectFrame.clbSelections.ItemIndex = FactsSelectFrame.clbSelections.Items.IndexOfObject ( tvValidate.Selected.Data ) ;
              }
            }
          }
        }
      }
      
      public void tvValidateClick(object Sender)
      {
        // Correct is enabled only for a node whose item fails IsValid; header nodes carry no Data
        // and disable both actions, while Enable Selected needs only an item node, valid or not.
        if ( ( ( Sender as TTreeView ).Selected == null ) || ( ( Sender as TTreeView ).Selected.Data == null ) || ( ( ( Sender as TTreeView ).Selected.Data as TIEESStructureItem ).IsValid ( ) ) )
        {
          actCorrect.Enabled = false;
        }
        else
        {
          actCorrect.Enabled = true;
        }
        actEnableSelected.Enabled = ( ( Sender as TTreeView ).Selected != null ) && ( ( Sender as TTreeView ).Selected.Data != null );
      }
      
      public void pcSummaryChange(object Sender)
      {
      }
      
      public void actEnableAllExecute(object Sender)
      {
        TTreeNode Node;
        // GetNext walks every node of the tree in order; header nodes are passed over by the null
        // Data check and each listed item is enabled, then Refresh redraws so the custom-draw
        // colours update.
        Node = tvValidate.Items.GetFirstNode ( ) ;
        if ( Node != null )
        {
          do 
          {
            if ( Node.Data != null )
            {
              ( Node.Data as TIEESStructureItem ).Enable ( ) ;
            }
            Node = Node.GetNext ( ) ;
          }
          while ( ! ( Node == null ) ) ;
        }
        tvValidate.Refresh ( ) ;
      }
      
      public void actEnableSelectedExecute(object Sender)
      {
        ( tvValidate.Selected.Data as TIEESStructureItem ).Enable ( ) ;
        tvValidate.Refresh ( ) ;
      }
      
      public void tvValidateCustomDrawItem(TCustomTreeView Sender, TTreeNode Node, TCustomDrawState State, ref bool DefaultDraw)
      {
        TCanvas XCanvas;
        TRect   Rect;
        DefaultDraw = true;
        XCanvas = Sender.Canvas;
        DefaultDraw = true;
        // Invalid items get their row rectangle filled with a fixed colour; DefaultDraw stays true
        // so the tree still draws the node text, and nodes without Data draw normally.
        if ( ( Node.Data != null ) && ( ! ( Node.Data as TIEESStructureItem ).IsValid ( ) ) )
        {
          XCanvas.Brush.Color = unchecked ( (TColor)( 0x0000FF ) ) ;
          Rect = Node.DisplayRect ( false ) ;
          XCanvas.FillRect ( Rect ) ;
        }
      }
      
      public void ExpandAll1Click(object Sender)
      {
        tvValidate.FullExpand ( ) ;
      }
      
      public void CollapseAll1Click(object Sender)
      {
        tvValidate.FullCollapse ( ) ;
      }
      
      public void TypeSelectFrameclbSelectionsClickCheck(object Sender)
      {
        TCheckListBox   CheckListBox;
        CheckListBox = Sender as TCheckListBox ;
        if ( CheckListBox.ItemIndex != -1 )
        {
          // Mirrors the check box into the item's Enabled flag, which decides whether
          // FillIETreeView lists it; the Create New row has no object and only repaints.
          if ( CheckListBox.Items.get_Objects ( CheckListBox.ItemIndex ) != null )
          {
            ( CheckListBox.Items.get_Objects ( CheckListBox.ItemIndex ) as TIEESStructureItem ).Enabled = CheckListBox.get_Checked ( CheckListBox.ItemIndex ) ;
          }
          CheckListBox.Refresh ( ) ;
        }
      }
      
      public void bbCancelClick(object Sender)
      {
        // Closes without setting mrOk.
        Close ( ) ;
      }
      
      public void btnLoadClick(object Sender)
      {
        TIEESDomain newDom;
        if ( OpenDialog1.Execute ( ) )
        {
          // A loaded domain is appended to Wiz and made current, named after the file name without
          // its folder, then filled from the file; Change re-renders the current section against
          // it.
          newDom = Wiz.Domains.Add ( ) ;
          Wiz.ItemIndex = newDom.Index ;
          newDom.Name = SysUtils.ExtractFileName ( OpenDialog1.FileName ) ;
          newDom.LoadFromFile ( OpenDialog1.FileName ) ;
          Change ( ) ;
        }
      }
      
      public void WelcomeDescFramebtnSkipClick(object Sender)
      {
        // Skips the remaining welcome descriptions; SetSection restarts SectionIndex at 0 for the
        // next section.
        Section = Section + 1;
      }
      
      public void TypeSelectFramebtnSkipClick(object Sender)
      {
        // Skip buttons jump straight past their loop: from the type list to the fact-template
        // agenda.
        Section = TWizSection.wsFTAgenda;
      }
      
      public void FTSelectFramebtnSkipClick(object Sender)
      {
        // From the fact-template list straight to the rule agenda.
        Section = TWizSection.wsRuleAgenda;
      }
      
      public void btnSkipFTSlotsClick(object Sender)
      {
        // Leaves the slot loop without storing the current slot's answers and goes to the
        // fact-template summary.
        Section = TWizSection.wsFTSummary;
      }
      
      public void btnSkipPatternSlotsClick(object Sender)
      {
        // Leaves the pattern's slots and returns to the pattern list.
        Section = TWizSection.wsRulePatterns;
      }
      
      public void btnSkipClick(object Sender)
      {
        // Skips the remaining patterns and goes to the rule's actions.
        Section = TWizSection.wsRuleActions;
      }
      
      public void RuleSelectFramebtnSkipClick(object Sender)
      {
        // From the rule list straight to the facts agenda.
        Section = TWizSection.wsFactAgenda;
      }
      
      public void FactsSelectFramebtnSkipClick(object Sender)
      {
        // From the fact list straight to the finish agenda.
        Section = TWizSection.wsFinishAgenda;
      }

      internal void BuildDomainList()
      {
        int I;
        TStringList TempList;
        TempList = new TStringList ( ) ;
        try
        {
          // Builds a sorted, name-unique list, each row carrying its TIEESDomain; with dupIgnore a
          // later domain reusing a name is dropped and the first stays. The temporary list is
          // freed in finally after being assigned to the radio group.
          TempList.Sorted = true;
          TempList.Duplicates = Borland.Vcl.TDuplicates.dupIgnore;
          for ( I = 0 ; I <= Wiz.Domains.Count - 1 ; I++ )
          {
            TempList.AddObject ( Wiz.Domains [ I ].Name , Wiz.Domains [ I ] ) ;
          }
          DomainChoiceFrame.rgChoices.Items = TempList;
        }
        finally
        {
          TempList.Free ( ) ;
        }
      }
      
      internal void BuildSubdomainList()
      {
        int I;
        TStringList TempList;
        TempList = new TStringList ( ) ;
        try
        {
          TempList.Sorted = true;
          TempList.Duplicates = Borland.Vcl.TDuplicates.dupIgnore;
          for ( I = 0 ; I <= Wiz.Domains.Count - 1 ; I++ )
          {
            // Lists the subdomains of each domain whose name matches the domain selected in
            // DomainChoiceFrame, which must have a selection; e.g. two domains named Medical with
            // subdomains Adult and Child give two rows, while repeated subdomain texts collapse to
            // one.
            if ( Wiz.Domains [ I ].Name == ( DomainChoiceFrame.rgChoices.Items.get_Objects ( DomainChoiceFrame.rgChoices.ItemIndex) as TIEESDomain ).Name )
            {
              TempList.AddObject ( Wiz.Domains [ I ].SubDomain , Wiz.Domains [ I ] ) ;
            }
          }
          SubdomainChoiceFrame.rgChoices.Items = TempList;
        }
        finally
        {
          TempList.Free ( ) ;
        }
      }
      
      internal void BuildList(TCheckListBox CheckListBox, TIEESStructureItems Structures, string CreateString)
      {
        int Item;
        int I;
        // The previous row index is remembered so the user's place survives the rebuild.
        Item = CheckListBox.ItemIndex;
        // Sorting is on while the items load so they appear alphabetically, then off so the Create
        // New row is appended last rather than sorted in; that row has no object and starts
        // checked.
        CheckListBox.Sorted = true;
        CheckListBox.Items.Assign ( Structures ) ;
        for ( I = 0 ; I <= CheckListBox.Items.Count - 1 ; I++ )
        {
          // Each row's check box mirrors its item's Enabled flag.
          CheckListBox.set_Checked ( I , ( CheckListBox.Items.get_Objects ( I ) as TIEESStructureItem ).Enabled ) ;
        }
        CheckListBox.Sorted = false;
        CheckListBox.set_Checked ( CheckListBox.Items.Add ( CreateString ) , true ) ;
        if ( CheckListBox.Items.Count > 0 )
        {
          // Restores the old index, or 0 when there was none; e.g. an old index of -1 selects the
          // first row. Firing OnClick then refreshes the description memo for that row.
          CheckListBox.ItemIndex = System.Math.Max ( Item , 0 );
        }
        CheckListBox.OnClick?.Invoke ( CheckListBox ) ;
      }
      
      internal void Change()
      {
        TCursor OldCursor;
        // The screen cursor is swapped for the duration and restored in finally even if filling a
        // page raises.
        OldCursor = Forms.Screen.Cursor;
        Forms.Screen.Cursor = unchecked ( (TCursor)( -11 ) ) ;
        try 
        {
          TIEESTypeItem          Td;
          TIEESRuleItem          Rd;
          TIEESFactTemplateItem  FTd;
          TIEESFactItem          FD;
          TComboBox              CBox;
          // Each group of sections shares one outer page and an inner page control whose page
          // index is the section's ordinal minus a fixed offset (1, 6, 18, 31, 50, 56), so the
          // TWizSection members of a group must stay contiguous and in the same order as that
          // control's pages.
          switch ( Section )
          {
            case TWizSection.wsIntro :
              pcQuestions.ActivePage = tsWelcome;
              pcQuestions.OnChange?.Invoke ( pcQuestions ) ;
              SetDescFrame ( WelcomeDescFrame , Wiz.Descriptions , SectionIndex ) ;
              break ;
            case TWizSection.wsDomainAgenda :
            case TWizSection.wsDomainIntro :
            case TWizSection.wsSelectDomain :
            case TWizSection.wsSelectSubDomain :
            case TWizSection.wsDomainDesc :
              // Reset for every domain section, while the other groups reset their agenda row only
              // on their agenda section.
              DomainAgendaFrame.ItemIndex = 0 ;
              pcQuestions.ActivePage = tsDomain;
              pcQuestions.OnChange?.Invoke ( pcQuestions ) ;
              pcDomain.ActivePageIndex = (int)Section - 1;
              pcDomain.OnChange?.Invoke ( pcDomain ) ;
              break ;
            case TWizSection.wsTypeAgenda :
            case TWizSection.wsTypeIntro :
            case TWizSection.wsTypes :
            case TWizSection.wsTypeName :
            case TWizSection.wsTypeUnits :
            case TWizSection.wsTypeFuzzy :
            case TWizSection.wsTypeTypes :
            case TWizSection.wsTypeRange :
            case TWizSection.wsTypeCardinality :
            case TWizSection.wsTypeTerms :
            case TWizSection.wsTypeEnumeration :
              if ( Section == TWizSection.wsTypeAgenda )
              {
                TypesAgendaFrame.ItemIndex = 1 ;
              }
              pcQuestions.ActivePage = tsTypes;
              pcQuestions.OnChange?.Invoke ( pcQuestions ) ;
              pcTypes.ActivePageIndex = (int)Section - 6;
              pcTypes.OnChange?.Invoke ( pcTypes ) ;
              break ;
            case TWizSection.wsTypeSummary :
              // Commits the type pages: the selected type is updated in place, or a new type is
              // added to the current domain when the Create New row, which has no object, is
              // selected.
              Td = TypeSelectFrame.clbSelections.Items.get_Objects ( TypeSelectFrame.clbSelections.ItemIndex ) as TIEESTypeItem ;
              if ( Td == null )
              {
                Td = Wiz.Domains [ Wiz.ItemIndex ].DefTypes.Add ( ) ;
              }
              Td.Name = TypeNameFrame.geName.Text;
              Td.Comment = TypeNameFrame.mmComment.Lines;
              Td.Fuzzy = TypeFuzzyYesNoFrame.Answer;
              Td.CardinalityLimited = TypeCardinalityYesNoFrame.Answer;
              Td.MinCardinality = SysUtils.StrToInt ( eTypeMinCardinality.Text );
              Td.MaxCardinality = SysUtils.StrToInt ( eTypeMaxCardinality.Text );
              Td.RangeLimited = TypeRangeYesNoFrame.Answer;
              Td.MinRange = SysUtils.StrToFloat ( eTypeMinRange.Text );
              Td.MaxRange = SysUtils.StrToFloat ( eTypeMaxRange.Text );
              // Fuzzy types take their terms from the terms frame; others take the enumeration
              // frame's list.
              if ( Td.Fuzzy )
              {
                Td.Terms = TypeDefineTermsFrame.lbAllowed.Items;
              }
              else
              {
                Td.Terms = TypeDefineEnumerationFrame.lbAllowed.Items;
              }
              Td.Units = TypeUnitsFrame.geName.Text;
              Td.IETypes = GetIETypes ( TypeTypesCheckFrame.clbSelections ) ;
              BuildList ( TypeSelectFrame.clbSelections , Wiz.Domains [ Wiz.ItemIndex ].DefTypes , "Create New Type..." ) ;
              TypeSummaryFrame.mmDesc.Text = Td.ToString ( ) ;
              // After the rebuild the selection moves down one row, so returning to the type list
              // offers the following entry.
              TypeSelectFrame.clbSelections.ItemIndex = TypeSelectFrame.clbSelections.ItemIndex + 1;
              pcQuestions.ActivePage = tsTypes;
              pcQuestions.OnChange?.Invoke ( pcQuestions ) ;
              pcTypes.ActivePageIndex = (int)Section - 6;
              pcTypes.OnChange?.Invoke ( pcTypes ) ;
              break ;
            case TWizSection.wsFTAgenda :
            case TWizSection.wsFTIntro :
            case TWizSection.wsFactTemplates :
            case TWizSection.wsFTName :
            case TWizSection.wsFTOrdered :
            case TWizSection.wsFTOrderedType :
            case TWizSection.wsFTSlots :
            case TWizSection.wsFTSMultislot :
            case TWizSection.wsFTSDefined :
            case TWizSection.wsFTSDefinedType :
            case TWizSection.wsFTSlotTypes :
            case TWizSection.wsFTSValue :
              if ( Section == TWizSection.wsFTAgenda )
              {
                FactTemplatesAgendaFrame.ItemIndex = 2 ;
              }
              pcQuestions.ActivePage = tsFactTemplates;
              pcQuestions.OnChange?.Invoke ( pcQuestions ) ;
              pcFactTemplates.ActivePageIndex = (int)Section - 18;
              pcFactTemplates.OnChange?.Invoke ( pcFactTemplates ) ;
              break ;
            case TWizSection.wsFTSummary :
              // Commits the fact template: the scratch Template collects the name, comment and
              // ordered answers (its slots were already edited during the slot pages) and is then
              // assigned into the selected domain template or a newly added one.
              FTd = FTSelectFrame.clbSelections.Items.get_Objects ( FTSelectFrame.clbSelections.ItemIndex ) as TIEESFactTemplateItem ;
              if ( FTd == null )
              {
                FTd = Wiz.Domains [ Wiz.ItemIndex ].FactTemplates.Add ( ) ;
              }
              Template.Name = FTNameFrame.geName.Text;
              Template.Comment = FTNameFrame.mmComment.Lines;
              Template.Ordered = FTOrderedYesNoFrame.Answer;
              CBox = FTOrderedTypeFrame.cbChoices;
              if ( CBox.ItemIndex > -1 )
              {
                Template.OrderedType = CBox.Items.get_Objects ( CBox.ItemIndex ) as TIEESTypeItem ;
              }
              else
              {
                Template.OrderedType = null;
              }
              FTd.Assign ( Template ) ;
              BuildList ( FTSelectFrame.clbSelections , Wiz.Domains [ Wiz.ItemIndex ].FactTemplates , "Create New Fact Template..." ) ;
              FTSummaryFrame.mmDesc.Text = FTd.ToString ( ) ;
              FTSelectFrame.clbSelections.ItemIndex = FTSelectFrame.clbSelections.ItemIndex + 1;
              pcQuestions.ActivePage = tsFactTemplates;
              pcQuestions.OnChange?.Invoke ( pcQuestions ) ;
              pcFactTemplates.ActivePageIndex = (int)Section - 18;
              pcFactTemplates.OnChange?.Invoke ( pcFactTemplates ) ;
              break ;
            case TWizSection.wsRuleAgenda :
            case TWizSection.wsRuleIntro :
            case TWizSection.wsRules :
            case TWizSection.wsRuleName :
            case TWizSection.wsRuleEnabled :
            case TWizSection.wsRuleOneShot :
            case TWizSection.wsRuleSalience :
            case TWizSection.wsRulePatterns :
            case TWizSection.wsRuleIsTestPattern :
            case TWizSection.wsRuleTestPattern :
            case TWizSection.wsRulePatternFactTemplate :
            case TWizSection.wsRulePatternBoundName :
            case TWizSection.wsRulePatternSlots :
            case TWizSection.wsRulePatternFactSlot :
            case TWizSection.wsRulePatternSlotBoundName :
            case TWizSection.wsRulePatternEquals :
            case TWizSection.wsRulePatternValues :
            case TWizSection.wsRuleActions :
              if ( Section == TWizSection.wsRuleAgenda )
              {
                RulesAgendaFrame.ItemIndex = 3 ;
              }
              pcQuestions.ActivePage = tsRules;
              pcQuestions.OnChange?.Invoke ( pcQuestions ) ;
              pcRules.ActivePageIndex = (int)Section - 31;
              pcRules.OnChange?.Invoke ( pcRules ) ;
              break ;
            case TWizSection.wsRuleSummary :
              // Rules commit the same way through the scratch Rule, except that the actions are
              // written to the domain rule after the assignment.
              Rd = RuleSelectFrame.clbSelections.Items.get_Objects ( RuleSelectFrame.clbSelections.ItemIndex ) as TIEESRuleItem ;
              if ( Rd == null )
              {
                Rd = Wiz.Domains [ Wiz.ItemIndex ].Rules.Add ( ) ;
              }
              Rule.Name = RuleNameFrame.geName.Text;
              Rule.Comment = RuleNameFrame.mmComment.Lines;
              Rule.RuleEnabled = RuleEnabledYesNoFrame.Answer;
              Rule.OneShot = RuleOneShotYesNoFrame.Answer;
              Rule.Salience = SysUtils.StrToInt ( eSalienceLevel.Text );
              Rd.Assign ( Rule ) ;
              Rd.Actions = RuleActionsFrame.mmDesc.Lines;
              BuildList ( RuleSelectFrame.clbSelections , Wiz.Domains [ Wiz.ItemIndex ].Rules , "Create New Rule..." ) ;
              RuleSelectFrame.clbSelections.ItemIndex = RuleSelectFrame.clbSelections.ItemIndex + 1;
              RuleSummaryFrame.mmDesc.Text = Rd.ToString ( ) ;
              pcQuestions.ActivePage = tsRules;
              pcQuestions.OnChange?.Invoke ( pcQuestions ) ;
              pcRules.ActivePageIndex = (int)Section - 31;
              pcRules.OnChange?.Invoke ( pcRules ) ;
              break ;
            case TWizSection.wsFactAgenda :
            case TWizSection.wsFactIntro :
            case TWizSection.wsFacts :
            case TWizSection.wsFactName :
            case TWizSection.wsFactSlots :
              if ( Section == TWizSection.wsFactAgenda )
              {
                FactsAgendaFrame.ItemIndex = 4 ;
              }
              pcQuestions.ActivePage = tsInitialFacts;
              pcQuestions.OnChange?.Invoke ( pcQuestions ) ;
              pcFacts.ActivePageIndex = (int)Section - 50;
              pcFacts.OnChange?.Invoke ( pcFacts ) ;
              break ;
            case TWizSection.wsFactSummary :
              // The scratch Fact, whose slot values were stored by the fact-slots step, is
              // assigned into the selected or a newly added domain fact.
              FD = FactsSelectFrame.clbSelections.Items.get_Objects ( FactsSelectFrame.clbSelections.ItemIndex ) as TIEESFactItem ;
              if ( FD == null )
              {
                FD = Wiz.Domains [ Wiz.ItemIndex ].Facts.Add ( ) ;
              }
              FD.Assign ( Fact ) ;
              BuildList ( FactsSelectFrame.clbSelections , Wiz.Domains [ Wiz.ItemIndex ].Facts , "Create New Fact..." ) ;
              FactsSelectFrame.clbSelections.ItemIndex = FactsSelectFrame.clbSelections.ItemIndex + 1;
              FactSummaryFrame.mmDesc.Text = FD.ToString ( ) ;
              pcQuestions.ActivePage = tsInitialFacts;
              pcQuestions.OnChange?.Invoke ( pcQuestions ) ;
              pcFacts.ActivePageIndex = (int)Section - 50;
              pcFacts.OnChange?.Invoke ( pcFacts ) ;
              break ;
            case TWizSection.wsFinishAgenda :
            case TWizSection.wsFinishValidate :
            case TWizSection.wsFinishSummary :
              // The agenda resets its row, validation rebuilds the tree of enabled items, and the
              // summary regenerates the expert-system text from the current domain.
              switch ( Section )
              {
                case TWizSection.wsFinishAgenda :
                  SummaryAgendaFrame.ItemIndex = 5 ;
                  break ;
                case TWizSection.wsFinishValidate :
                  FillIETreeView ( ) ;
                  break ;
                case TWizSection.wsFinishSummary :
                  FillIEText ( ) ;
                  break ;
              }
              pcQuestions.ActivePage = tsFinal;
              pcQuestions.OnChange?.Invoke ( pcQuestions ) ;
              pcSummary.ActivePageIndex = (int)Section - 56;
              pcSummary.OnChange?.Invoke ( pcSummary ) ;
              break ;
          }
        }
        finally
        {
          Forms.Screen.Cursor = OldCursor;
        }
      }
      
      internal void FillTypeQuestions(TIEESTypeItem DefType)
      {
        TCheckListBox LBox;
        bool      GotDefType;
        // A null type stands for the Create New row: a default item is made only to fill the pages
        // and is freed in finally, so no control may keep a reference into it.
        GotDefType = DefType == null;
        if ( GotDefType )
        {
          DefType = new TIEESTypeItem ( null ) ;
        }
        try 
        {
          TypeNameFrame.geName.Text = DefType.DisplayName;
          TypeNameFrame.mmComment.Lines = DefType.Comment;
          TypeUnitsFrame.geName.Text = DefType.Units;
          TypeFuzzyYesNoFrame.Answer = DefType.Fuzzy;
          TypeTypesCheckFrame.clbSelections.Clear ( ) ;
          foreach ( TIEType I in Enum.GetValues ( typeof ( TIEType ) ) )
          {
            // Only types in the IESlotTypes bit set are offered, each row checked when
            // DefType.IETypes has its bit; the ordinal check keeps the shift below 32, since C#
            // masks an int shift count to five bits and 1 << 32 would equal 1.
            if ( ( ( (int)I < 32 ? (int)IEConsts.IESlotTypes & 1 << (int)I : 0 ) != 0 ) )
            {
              LBox = TypeTypesCheckFrame.clbSelections;
              LBox.set_Checked ( LBox.Items.AddObject ( IEHelperFunctions.GetIETypeName ( I ) , I ) , ( (int)I < 32 ? (int)DefType.IETypes & 1 << (int)I : 0 ) != 0 ) ;
            }
          }
          // Fuzzy types always count as range-limited, so the yes/no radio is hidden and its click
          // fired to enable the range edits.
          TypeRangeYesNoFrame.Answer = DefType.RangeLimited || DefType.Fuzzy;
          TypeRangeYesNoFrame.rgChoices.Visible = ! ( DefType.Fuzzy );
          TypeRangeYesNoFrame.rgChoices.OnClick?.Invoke ( TypeRangeYesNoFrame.rgChoices ) ;
          // Ranges show four decimals, e.g. 2.5 becomes 2.5000.
          eTypeMinRange.Text = SysUtils.Format ( "%.4f" , new object[] { DefType.MinRange } ) ;
          eTypeMaxRange.Text = SysUtils.Format ( "%.4f" , new object[] { DefType.MaxRange } ) ;
          TypeCardinalityYesNoFrame.Answer = DefType.CardinalityLimited;
          eTypeMinCardinality.Text = SysUtils.IntToStr ( DefType.MinCardinality ) ;
          eTypeMaxCardinality.Text = SysUtils.IntToStr ( DefType.MaxCardinality ) ;
          // The terms and enumeration frames both get the same term list; which one is saved
          // depends on the fuzzy answer at the summary.
          TypeDefineTermsFrame.lbAllowed.Items = DefType.Terms;
          if ( TypeDefineTermsFrame.lbAllowed.ItemIndex > 0 )
          {
            TypeDefineTermsFrame.lbAllowed.ItemIndex = 0;
            TypeDefineTermsFrame.lbAllowed.OnClick?.Invoke ( TypeDefineTermsFrame.lbAllowed ) ;
          }
          TypeDefineEnumerationFrame.lbAllowed.Items = DefType.Terms;
          if ( TypeDefineEnumerationFrame.lbAllowed.ItemIndex > 0 )
          {
            TypeDefineEnumerationFrame.lbAllowed.ItemIndex = 0;
            TypeDefineEnumerationFrame.lbAllowed.OnClick?.Invoke ( TypeDefineEnumerationFrame.lbAllowed ) ;
          }
        }
        finally
        {
          if ( GotDefType )
          {
            DefType.Free ( ) ;
          }
        }
      }
      
      internal void FillFTQuestions(TIEESFactTemplateItem FT)
      {
        bool GotFT;
        GotFT = FT == null;
        if ( GotFT )
        {
          FT = new TIEESFactTemplateItem ( null ) ;
        }
        try 
        {
          // Assigning Template runs SetTemplate, which Assigns FT into the scratch template, so
          // freeing a temporary FT in finally leaves the scratch template filled.
          Template = FT;
          FTNameFrame.geName.Text = FT.DisplayName;
          FTNameFrame.mmComment.Lines = FT.Comment;
          FTOrderedYesNoFrame.Answer = FT.Ordered;
          // The ordered-type combo lists the current domain's defined types; with no ordered type
          // the frame's radio row 1 is selected instead of a combo entry.
          FTOrderedTypeFrame.cbChoices.Items.Assign ( Wiz.Domains [ Wiz.ItemIndex ].DefTypes ) ;
          if ( FT.OrderedType != null )
          {
            FTOrderedTypeFrame.cbChoices.ItemIndex = FTOrderedTypeFrame.cbChoices.Items.IndexOfObject ( FT.OrderedType ) ;
          }
          else
          {
            FTOrderedTypeFrame.rgChoices.ItemIndex = 1;
          }
          // Slot rows are loaded from FT and, when there are any, the first is selected and its
          // click fired so the slot pages open on it.
          FTSlotsFrame.lbAllowed.Items.Assign ( FT.Slots ) ;
          if ( FT.Slots.Count > 0 )
          {
            FTSlotsFrame.lbAllowed.ItemIndex = 0;
            FTSlotsFrame.lbAllowed.OnClick?.Invoke ( FTSlotsFrame.lbAllowed ) ;
          }
        }
        finally
        {
          if ( GotFT )
          {
            FT.Free ( ) ;
          }
        }
      }
      
      internal void FillFTSlotQuestions(TIEESTemplateSlotItem Slot)
      {
        TCheckListBox LBox;
        // Loads one template slot into the per-slot pages; Next's slot-value step reads the
        // answers back into Template.Slots at the same list index. The data-type check list is
        // built as in FillTypeQuestions.
        FTSlotMultislotYesNoFrame.Answer = Slot.MultiSlot;
        FTSlotDefinedYesNoFrame.Answer = Slot.DefinedType;
        FTSlotDefinedTypeFrame.cbChoices.Items.Assign ( Wiz.Domains [ Wiz.ItemIndex ].DefTypes ) ;
        if ( Slot.SlotType != null )
        {
          FTSlotDefinedTypeFrame.cbChoices.ItemIndex = FTSlotDefinedTypeFrame.cbChoices.Items.IndexOfObject ( Slot.SlotType ) ;
          FTSlotDefinedTypeFrame.cbChoices.OnChange?.Invoke ( FTSlotDefinedTypeFrame.cbChoices ) ;
        }
        FTSlotTypesCheckFrame.clbSelections.Clear ( ) ;
        foreach ( TIEType I in Enum.GetValues ( typeof ( TIEType ) ) )
        {
          if ( ( ( (int)I < 32 ? (int)IEConsts.IESlotTypes & 1 << (int)I : 0 ) != 0 ) )
          {
            LBox = FTSlotTypesCheckFrame.clbSelections;
            LBox.set_Checked ( LBox.Items.AddObject ( IEHelperFunctions.GetIETypeName ( I ) , I ) , ( (int)I < 32 ? (int)Slot.IETypes & 1 << (int)I : 0 ) != 0 ) ;
          }
        }
        FTSlotValueFrame.geName.Text = Slot.Value;
        FTSlotDefaultDynamicYesNoFrame.Answer = Slot.DefaultDynamic;
      }
      
      internal void FillRuleQuestions(TIEESRuleItem Rule)
      {
        bool IsNew;
        // A null rule stands for Create New; the temporary default rule is assigned into the
        // scratch Rule by SetRule and then freed.
        IsNew = Rule == null;
        if ( IsNew )
        {
          Rule = new TIEESRuleItem ( null ) ;
        }
        try 
        {
          SetRule ( Rule ) ;
          RuleNameFrame.geName.Text = Rule.DisplayName;
          RuleNameFrame.mmComment.Lines = Rule.Comment;
          RuleEnabledYesNoFrame.Answer = Rule.RuleEnabled;
          RuleOneShotYesNoFrame.Answer = Rule.OneShot;
          eSalienceLevel.Text = SysUtils.IntToStr ( Rule.Salience ) ;
          // The pattern list is loaded, and when the rule has patterns its first row is selected
          // and its click fired.
          RulePatternsFrame.lbAllowed.Items.Assign ( Rule.Patterns ) ;
          if ( Rule.Patterns.Count > 0 )
          {
            RulePatternsFrame.lbAllowed.ItemIndex = 0;
            RulePatternsFrame.lbAllowed.OnClick?.Invoke ( RulePatternsFrame.lbAllowed ) ;
          }
          RuleActionsFrame.mmDesc.Lines = Rule.Actions;
        }
        finally
        {
          if ( IsNew )
          {
            Rule.Free ( ) ;
          }
        }
      }
      
      internal void FillRulePatternQuestions(TIEESRulePatternItem Pattern)
      {
        TListBox LBox;
        TComboBox Box;
        // The pattern is taken by reference, so the pattern steps edit it in place inside its
        // rule's Patterns.
        FPattern = Pattern;
        RuleTestPatternYesNoFrame.Answer = Pattern.TestPattern;
        RuleTestPatternFrame.mmDesc.Lines = Pattern.Test;
        Box = RuleFactTemplateChoiceFrame.cbChoices;
        Box.Items.Assign ( Wiz.Domains [ Wiz.ItemIndex ].FactTemplates ) ;
        if ( Pattern.Template != null )
        {
          Box.ItemIndex = Box.Items.IndexOfObject ( Pattern.Template ) ;
        }
        // The bound-name question is answered yes exactly when the pattern already has a variable
        // name.
        RuleVarNameYesNoFrame.Answer = ! string.IsNullOrEmpty(Pattern.VarName);
        gePatternBoundName.Text = Pattern.VarName;
        LBox = RulePatternSlotsFrame.lbAllowed;
        LBox.Items.Assign ( Pattern.Slots ) ;
        if ( LBox.Items.Count > 0 )
        {
          LBox.ItemIndex = 0;
        }
      }
      
      internal void FillRulePatternSlotQuestions(TIEESPatternSlotItem Slot)
      {
        TComboBox Box;
        FPatternSlot = Slot;
        Box = RulePatternSlotChoiceFrame.cbChoices;
        // Ordered templates offer only their ordered type, or nothing when none is set; other
        // templates offer their slots. Pattern.Template must be non-null here.
        if ( Pattern.Template.Ordered )
        {
          Box.Items.Clear ( ) ;
          if ( Pattern.Template.OrderedType != null )
          {
            Box.Items.AddObject ( Pattern.Template.OrderedType.Name , Pattern.Template.OrderedType ) ;
          }
        }
        else
        {
          Box.Items.Assign ( Pattern.Template.Slots ) ;
        }
        if ( Slot.Slot != null )
        {
          Box.ItemIndex = Box.Items.IndexOfObject ( Slot.Slot ) ;
        }
        RulePatternSlotVarNameYesNoFrame.Answer = ! string.IsNullOrEmpty(Slot.VarName);
        geSlotBoundName.Text = Slot.VarName;
        RulePatternSlotEqualsYesNoFrame.Answer = Slot.Equals;
        RulePatternSlotValuesFrame.lbAllowed.Items = Slot.Values;
        // Row 0 stands for MatchAll and row 1 for its opposite; the values step reads it back the
        // same way.
        if ( Slot.MatchAll )
        {
          rgRPSlotMatchAllAny.ItemIndex = 0;
        }
        else
        {
          rgRPSlotMatchAllAny.ItemIndex = 1;
        }
      }
      
      internal void FillFactQuestions(TIEESFactItem Fact)
      {
        TComboBox Box;
        bool GotFact;
        // As for types and rules, a null fact gets a temporary default that SetFact assigns into
        // the scratch Fact before it is freed.
        GotFact = Fact == null;
        if ( GotFact )
        {
          Fact = new TIEESFactItem ( null ) ;
        }
        try 
        {
          SetFact ( Fact ) ;
          Box = FactChoiceFrame.cbChoices;
          Box.Items.Assign ( Wiz.Domains [ Wiz.ItemIndex ].FactTemplates ) ;
          if ( Fact.Template != null )
          {
            Box.ItemIndex = Box.Items.IndexOfObject ( Fact.Template ) ;
          }
        }
        finally
        {
          if ( GotFact )
          {
            Fact.Free ( ) ;
          }
        }
      }
      
      internal void FillFactSlots(TIEESFactItem Fact)
      {
        int    Row;
        int    I;
        TStringGrid Grid;
        if ( Fact != null )
        {
          Grid = sgSlots;
          if ( Fact.Template == null )
          {
            // Without a template the grid has a header plus two rows, Template and the default
            // slot name; with one it has a row per fact slot, e.g. three slots give RowCount 4.
            Grid.RowCount = 3;
          }
          else
          {
            Grid.RowCount = Fact.Slots.Count + 1;
          }
          Grid.set_Cells ( 0 , 0 , ( "Slot" ) ) ;
          Grid.set_Cells ( 1 , 0 , ( "Value" ) ) ;
          Row = Grid.FixedRows;
          if ( Fact.Template == null )
          {
            Grid.set_Cells ( 0 , Row , ( "Template" ) ) ;
            Grid.set_Cells ( 1 , Row , ( "" ) ) ;
            Grid.set_Cells ( 0 , Row + 1 , ( IEConsts.SDefaultSlotName ) ) ;
            Grid.set_Cells ( 1 , Row + 1 , ( "" ) ) ;
          }
          else
          {
            for ( I = 0 ; I <= Fact.Slots.Count - 1 ; Row += 1 , I += 1 )
            {
              // Slots not tied to a template slot are labelled with the default slot name; values
              // show as their text with trailing line breaks trimmed.
              if ( Fact.Slots [ I ].Slot == null )
              {
                Grid.set_Cells ( 0 , Row , ( IEConsts.SDefaultSlotName ) ) ;
              }
              else
              {
                Grid.set_Cells ( 0 , Row , ( Fact.Slots [ I ].Slot.Name ) ) ;
              }
              Grid.set_Cells ( 1 , Row , ( SysUtils.TrimRight ( Fact.Slots [ I ].Values.Text ) ) ) ;
            }
          }
          Grid.Row = 1;
        }
      }
      
      internal void FillIETreeView()
      {
        int I;
        TTreeNode Node;
        TTreeView TempTreeView;
        TempTreeView = tvValidate;
        // Rebuilds the validation tree under four header nodes with no Data; only enabled items
        // are added, each carrying its item as Data for the custom drawing and the Correct and
        // Enable actions. BeginUpdate and EndUpdate batch the changes.
        TempTreeView.Items.BeginUpdate ( ) ;
        try 
        {
          TempTreeView.Items.Clear ( ) ;
          Node = TempTreeView.Items.AddChild ( null , ( "Defined Types" ) ) ;
          for ( I = 0 ; I <= Wiz.Domains [ Wiz.ItemIndex ].DefTypes.Count - 1 ; I++ )
          {
            if ( Wiz.Domains [ Wiz.ItemIndex ].DefTypes [ I ].Enabled )
            {
              TempTreeView.Items.AddChildObject ( Node , Wiz.Domains [ Wiz.ItemIndex ].DefTypes [ I ].ToString ( ) , Wiz.Domains [ Wiz.ItemIndex ].DefTypes [ I ] ) ;
            }
          }
          Node = TempTreeView.Items.AddChild ( null , ( "Fact Templates" ) ) ;
          for ( I = 0 ; I <= Wiz.Domains [ Wiz.ItemIndex ].FactTemplates.Count - 1 ; I++ )
          {
            if ( Wiz.Domains [ Wiz.ItemIndex ].FactTemplates [ I ].Enabled )
            {
              TempTreeView.Items.AddChildObject ( Node , Wiz.Domains [ Wiz.ItemIndex ].FactTemplates [ I ].ToString ( ) , Wiz.Domains [ Wiz.ItemIndex ].FactTemplates [ I ] ) ;
            }
          }
          Node = TempTreeView.Items.AddChild ( null , ( "Rules" ) ) ;
          for ( I = 0 ; I <= Wiz.Domains [ Wiz.ItemIndex ].Rules.Count - 1 ; I++ )
          {
            if ( Wiz.Domains [ Wiz.ItemIndex ].Rules [ I ].Enabled )
            {
              TempTreeView.Items.AddChildObject ( Node , Wiz.Domains [ Wiz.ItemIndex ].Rules [ I ].ToString ( ) , Wiz.Domains [ Wiz.ItemIndex ].Rules [ I ] ) ;
            }
          }
          Node = TempTreeView.Items.AddChild ( null , ( "Initial Facts" ) ) ;
          for ( I = 0 ; I <= Wiz.Domains [ Wiz.ItemIndex ].Facts.Count - 1 ; I++ )
          {
            if ( Wiz.Domains [ Wiz.ItemIndex ].Facts [ I ].Enabled )
            {
              TempTreeView.Items.AddChildObject ( Node , Wiz.Domains [ Wiz.ItemIndex ].Facts [ I ].ToString ( ) , Wiz.Domains [ Wiz.ItemIndex ].Facts [ I ] ) ;
            }
          }
        }
        finally
        {
          TempTreeView.Items.EndUpdate ( ) ;
        }
      }
      
      internal void FillIEText()
      {
        // Loads the whole current domain into the engine and shows the engine's generated
        // ExpertSystem text.
        InferenceEngine1.Assign ( Wiz.Domains [ Wiz.ItemIndex ] ) ;
        IESummaryFrame.mmDesc.Text = InferenceEngine1.ExpertSystem;
      }
      
      internal TIETypes GetIETypes(TCheckListBox CheckListBox)
      {
        TIETypes Result;
        int      I;
        TIEType  ET;
        Result = default ( TIETypes );
        // Builds a bit set from the checked rows, whose objects hold TIEType values; e.g. checked
        // rows holding ordinals 1 and 3 give 2 | 8 = 10. Ordinals of 32 or more are left out, and
        // nothing checked gives the default value, which the slot-types step rejects.
        for ( I = 0 ; I <= CheckListBox.Items.Count - 1 ; I++ )
        {
          if ( CheckListBox.get_Checked ( I ) )
          {
            ET = (TIEType)CheckListBox.Items.get_Objects ( I );
            if ( (int)ET < 32 )
            {
              Result |= (TIETypes)( 1 << (int)ET );
            }
          }
        }
        return Result;
      }
      
      internal void GetSlotTerm(object Sender, string Text, ref IIEValue Term)
      {
        TIEESFactSlotItem Slot;
        Slot = PatternSlot;
        // Converts typed text into a term for the current PatternSlot, treating it as multi-valued
        // when the template of the collection holding the slot is ordered or the referenced
        // template slot is a multislot; PatternSlot and its Slot must both be set.
        Term = IEExpertSystemWizard.GetValueFromString ( Text , Slot.Collection.Template.Ordered || Slot.Slot.MultiSlot , InferenceEngine1 ) ;
      }
      
      internal void SetDescFrame(TDescFrame Frame, TIEESDescriptions Descriptions, int ItemIndex)
      {
        // Index -1 leaves the frame untouched. Skip is visible only when descriptions remain after
        // this one, e.g. with 3 descriptions indexes 0 and 1 show it and 2 hides it; with none,
        // Skip hides and the memo and caption keep their old content.
        if ( ItemIndex != -1 )
        {
          Frame.btnSkip.Visible = ItemIndex < Descriptions.Count - 1;
          if ( Descriptions.Count != 0 )
          {
            Frame.mmDesc.Lines = Descriptions [ ItemIndex ].Description;
            Frame.mmDesc.ReadOnly = Descriptions [ ItemIndex ].ReadOnly;
            Frame.gbIntro.Caption = Descriptions [ ItemIndex ].Caption;
          }
        }
      }
      
      internal void SetSection([In]TWizSection Value)
      {
        // Assigning the current section again does nothing, so Change is not re-run. A new section
        // restarts SectionIndex at 0, enables Back past the intro, and gives btnNext the Finish
        // action only on the final summary.
        if ( Value != Section )
        {
          FSection = Value;
          FSectionIndex = 0;
          actBack.Enabled = Section > TWizSection.wsIntro;
          if ( Section == TWizSection.wsFinishSummary )
          {
            btnNext.Action = actFinish;
          }
          else
          {
            btnNext.Action = actNext;
          }
          Change ( ) ;
        }
      }
      
      internal void SetSectionIndex([In]int Value)
      {
        // Used by the intro and description sections to page through their descriptions; each
        // change re-renders the same section.
        if ( Value != SectionIndex )
        {
          FSectionIndex = Value;
          Change ( ) ;
        }
      }
      
      internal void Next()
      {
        TListBox      ListBox;
        TCheckListBox LBNew;
        TListBox      LBox;
        IFunCall       TempF;
        // Reads the answers on the current section, stores what that section commits and picks the
        // next section; branches skip pages that do not apply, and a failed check raises
        // EIEException before Section is changed.
        switch ( Section   )
        {
          case TWizSection.wsIntro :
            // Intro-style sections first page through their descriptions with SectionIndex, then
            // move on.
            if ( SectionIndex < Wiz.Descriptions.Count - 1 )
            {
              SectionIndex += 1;
            }
            else
            {
              Section = Section + 1;
            }
            break ;
          case TWizSection.wsDomainAgenda :
            // Agenda sections jump to the TWizSection stored as the object of the chosen agenda
            // row by SetupAgendaFrame.
            Section = (TWizSection)( DomainAgendaFrame.rgAgenda.Items.get_Objects ( DomainAgendaFrame.ItemIndex ) );
            break ;
          case TWizSection.wsTypeAgenda :
            Section = (TWizSection)( TypesAgendaFrame.rgAgenda.Items.get_Objects ( TypesAgendaFrame.ItemIndex ) );
            break ;
          case TWizSection.wsFTAgenda :
            Section = (TWizSection)( FactTemplatesAgendaFrame.rgAgenda.Items.get_Objects ( FactTemplatesAgendaFrame.ItemIndex ) );
            break ;
          case TWizSection.wsRuleAgenda :
            Section = (TWizSection)( RulesAgendaFrame.rgAgenda.Items.get_Objects ( RulesAgendaFrame.ItemIndex ) );
            break ;
          case TWizSection.wsFactAgenda :
            Section = (TWizSection)( FactsAgendaFrame.rgAgenda.Items.get_Objects ( FactsAgendaFrame.ItemIndex ) );
            break ;
          case TWizSection.wsFinishAgenda :
            Section = (TWizSection)( SummaryAgendaFrame.rgAgenda.Items.get_Objects ( SummaryAgendaFrame.ItemIndex ) );
            break ;
          case TWizSection.wsDomainIntro :
            if ( SectionIndex < Wiz.InstructionsDomain.Count - 1 )
            {
              SectionIndex += 1;
            }
            else
            {
              Section = Section + 1;
            }
            break ;
          case TWizSection.wsSelectDomain :
            // A domain without a subdomain skips the subdomain page, which Previous mirrors from
            // the description page.
            if ( string.IsNullOrEmpty ( Wiz.Domains [ Wiz.ItemIndex ].SubDomain ) )
            {
              Section = Section + 1 + 1;
            }
            else
            {
              Section = Section + 1;
            }
            break ;
          case TWizSection.wsSelectSubDomain :
            Section = Section + 1;
            break ;
          case TWizSection.wsDomainDesc :
            if ( SectionIndex < Wiz.Domains [ Wiz.ItemIndex ].Descriptions.Count - 1 )
            {
              SectionIndex += 1;
            }
            else
            {
              Section = Section + 1;
            }
            break ;
          case TWizSection.wsTypeIntro :
            if ( SectionIndex < Wiz.InstructionsTypes.Count - 1 )
            {
              SectionIndex += 1;
            }
            else
            {
              Section = Section + 1;
            }
            break ;
          case TWizSection.wsTypes :
            LBNew = TypeSelectFrame.clbSelections;
            FillTypeQuestions ( LBNew.Items.get_Objects ( LBNew.ItemIndex ) as TIEESTypeItem ) ;
            // The Create New row carries no type: leaving it unchecked and pressing Next ends the
            // type loop at the fact-template agenda. Otherwise the pages are filled, from the
            // selected type or from defaults, and the loop continues.
            if ( ! ( LBNew.Items.get_Objects ( LBNew.ItemIndex ) is TIEESTypeItem ) && ! ( LBNew.get_Checked ( LBNew.ItemIndex ) ) )
            {
              Section = TWizSection.wsFTAgenda;
            }
            else
            {
              Section = Section + 1;
            }
            break ;
          case TWizSection.wsTypeName :
          case TWizSection.wsTypeUnits :
            Section = Section + 1;
            break ;
          case TWizSection.wsTypeFuzzy :
            // Fuzzy types skip the data-type page and go to the range, which is forced on with its
            // question hidden; others choose data types next.
            TypeRangeYesNoFrame.Answer = TypeFuzzyYesNoFrame.Answer;
            TypeRangeYesNoFrame.rgChoices.Visible = ! ( TypeFuzzyYesNoFrame.Answer );
            TypeRangeYesNoFrame.rgChoices.OnClick?.Invoke ( TypeRangeYesNoFrame.rgChoices ) ;
            if ( TypeFuzzyYesNoFrame.Answer )
            {
              Section = TWizSection.wsTypeRange;
            }
            else
            {
              Section = TWizSection.wsTypeTypes;
            }
            break ;
          case TWizSection.wsTypeTerms :
            Section = TWizSection.wsTypeSummary;
            break ;
          case TWizSection.wsTypeTypes :
            // The range page applies only when integer or float is checked. Otherwise FSection is
            // set directly, without SetSection or Change, and Next recurses as if leaving the
            // range page, so the range is skipped without being shown.
            if ( ( (int)( GetIETypes ( TypeTypesCheckFrame.clbSelections ) ) & ( 1 << (int)TIEType.dtInteger | 1 << (int)TIEType.dtFloat ) ) != 0 )
            {
              Section = TWizSection.wsTypeRange;
            }
            else
            {
              FSection = TWizSection.wsTypeRange;
              Next ( ) ;
            }
            break ;
          case TWizSection.wsTypeEnumeration :
            Section = Section + 1;
            break ;
          case TWizSection.wsTypeRange :
            // From the range, fuzzy types go on to term definition and others to cardinality.
            if ( TypeFuzzyYesNoFrame.Answer )
            {
              Section = TWizSection.wsTypeTerms;
            }
            else
            {
              Section = Section + 1;
            }
            break ;
          case TWizSection.wsTypeCardinality :
            // Cardinality leads to the enumeration page, which then steps one section on; Previous
            // walks the same route back from the summary.
            Section = TWizSection.wsTypeEnumeration;
            break ;
          case TWizSection.wsTypeSummary :
            // After a summary the loop returns to its list page, where Change has already moved
            // the selection one row down.
            Section = TWizSection.wsTypes;
            break ;
          case TWizSection.wsFTIntro :
            if ( SectionIndex < Wiz.InstructionsFT.Count - 1 )
            {
              SectionIndex += 1;
            }
            else
            {
              Section = Section + 1;
            }
            break ;
          case TWizSection.wsFactTemplates :
            LBNew = FTSelectFrame.clbSelections;
            FillFTQuestions ( LBNew.Items.get_Objects ( LBNew.ItemIndex ) as TIEESFactTemplateItem ) ;
            // Same exit rule as the type list, with any structure item counting as an existing
            // entry.
            if ( ! ( LBNew.Items.get_Objects ( LBNew.ItemIndex ) is TIEESStructureItem ) && ! ( LBNew.get_Checked ( LBNew.ItemIndex ) ) )
            {
              Section = TWizSection.wsRuleAgenda;
            }
            else
            {
              Section = Section + 1;
            }
            break ;
          case TWizSection.wsFTName :
            Section = Section + 1;
            break ;
          case TWizSection.wsFTOrdered :
            // Ordered templates need only their ordered type; others go on to slot definition.
            if ( FTOrderedYesNoFrame.Answer )
            {
              Section = TWizSection.wsFTOrderedType;
            }
            else
            {
              Section = TWizSection.wsFTSlots;
            }
            break ;
          case TWizSection.wsFTOrderedType :
            Section = TWizSection.wsFTSummary;
            break ;
          case TWizSection.wsFTSlots :
            ListBox = FTSlotsFrame.lbAllowed;
            // A slot row must be selected; its answers are loaded before the per-slot pages are
            // shown.
            if ( ListBox.ItemIndex > -1 )
            {
              FillFTSlotQuestions ( ListBox.Items.get_Objects ( ListBox.ItemIndex ) as TIEESTemplateSlotItem ) ;
            }
            else
            {
              throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(IEExpertSystemWizardForm), IEExpertSystemWizardForm.SPleaseDefineSlots));
            }
            Section = Section + 1;
            break ;
          case TWizSection.wsFTSMultislot :
            Section = Section + 1;
            break ;
          case TWizSection.wsFTSDefined :
            // A slot with a defined type picks it from a combo; otherwise at least one data type
            // must be checked.
            if ( FTSlotDefinedYesNoFrame.Answer )
            {
              Section = TWizSection.wsFTSDefinedType;
            }
            else
            {
              Section = TWizSection.wsFTSlotTypes;
            }
            break ;
          case TWizSection.wsFTSDefinedType :
            Section = TWizSection.wsFTSValue;
            break ;
          case TWizSection.wsFTSlotTypes :
            if ( GetIETypes ( FTSlotTypesCheckFrame.clbSelections ) == default ( TIETypes ) )
            {
              throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(IEExpertSystemWizardForm), IEExpertSystemWizardForm.SPleaseDefineTypes));
            }
            Section = TWizSection.wsFTSValue;
            break ;
          case TWizSection.wsFTSValue :
            ListBox = FTSlotsFrame.lbAllowed;
            TComboBox CBox;
            if ( ListBox.ItemIndex > -1 )
            {
              // Writes the slot answers into Template.Slots at the list index, then moves to the
              // next row. After the last row the index becomes -1 and the next section follows;
              // otherwise the loop returns to the slots page, whose Next loads the newly selected
              // slot. E.g. with 3 slots, finishing row 2 ends the loop.
              Template.Slots [ ListBox.ItemIndex ].MultiSlot = FTSlotMultislotYesNoFrame.Answer;
              Template.Slots [ ListBox.ItemIndex ].DefinedType = FTSlotDefinedYesNoFrame.Answer;
              CBox = FTSlotDefinedTypeFrame.cbChoices;
              if ( CBox.ItemIndex > -1 )
              {
                Template.Slots [ FTSlotsFrame.lbAllowed.ItemIndex ].SlotType = CBox.Items.get_Objects ( CBox.ItemIndex ) as TIEESTypeItem ;
              }
              else
              {
                Template.Slots [ FTSlotsFrame.lbAllowed.ItemIndex ].SlotType = null;
              }
              Template.Slots [ ListBox.ItemIndex ].IETypes = GetIETypes ( FTSlotTypesCheckFrame.clbSelections ) ;
              Template.Slots [ ListBox.ItemIndex ].Value = FTSlotValueFrame.geName.Text;
              Template.Slots [ ListBox.ItemIndex ].DefaultDynamic = FTSlotDefaultDynamicYesNoFrame.Answer;
            }
            if ( ListBox.ItemIndex < ListBox.Items.Count - 1 )
            {
              ListBox.ItemIndex = ListBox.ItemIndex + 1;
            }
            else
            {
              ListBox.ItemIndex = -1;
            }
            if ( ListBox.ItemIndex == -1 )
            {
              Section = Section + 1;
            }
            else
            {
              Section = TWizSection.wsFTSlots;
            }
            break ;
          case TWizSection.wsFTSummary :
            Section = TWizSection.wsFactTemplates;
            break ;
          case TWizSection.wsRuleIntro :
            if ( SectionIndex < Wiz.InstructionsRules.Count - 1 )
            {
              SectionIndex += 1;
            }
            else
            {
              Section = Section + 1;
            }
            break ;
          case TWizSection.wsRules :
            LBNew = RuleSelectFrame.clbSelections;
            FillRuleQuestions ( LBNew.Items.get_Objects ( LBNew.ItemIndex ) as TIEESRuleItem ) ;
            if ( ! ( LBNew.Items.get_Objects ( LBNew.ItemIndex ) is TIEESRuleItem ) && ! ( LBNew.get_Checked ( LBNew.ItemIndex ) ) )
            {
              Section = TWizSection.wsFactAgenda;
            }
            else
            {
              Section = Section + 1;
            }
            break ;
          case TWizSection.wsRuleName :
          case TWizSection.wsRuleEnabled :
          case TWizSection.wsRuleOneShot :
          case TWizSection.wsRuleSalience :
            Section = Section + 1;
            break ;
          case TWizSection.wsRulePatterns :
            LBox = RulePatternsFrame.lbAllowed;
            // With no patterns, or none selected, the rule goes straight to its actions.
            if ( LBox.Items.Count == 0 )
            {
              Section = TWizSection.wsRuleActions;
            }
            else
            {
              if ( LBox.ItemIndex == -1 )
              {
                Section = TWizSection.wsRuleActions;
              }
              else
              {
                FillRulePatternQuestions ( LBox.Items.get_Objects ( LBox.ItemIndex ) as TIEESRulePatternItem ) ;
                Section = Section + 1;
              }
            }
            break ;
          case TWizSection.wsRuleIsTestPattern :
            // Test patterns are entered as a function-call text; other patterns skip to choosing a
            // fact template.
            Pattern.TestPattern = RuleTestPatternYesNoFrame.Answer;
            if ( Pattern.TestPattern )
            {
              Section = Section + 1;
            }
            else
            {
              Section = TWizSection.wsRulePatternFactTemplate;
            }
            break ;
          case TWizSection.wsRuleTestPattern :
            // The test text must parse as a call to a function registered in the engine's
            // UserFunctions, otherwise an EIEException names the function.
            TempF = InferenceEngine1.ParseFunCall ( RuleTestPatternFrame.mmDesc.Lines.Text ) ;
            if ( ! ( InferenceEngine1.UserFunctions.ContainsKey ( TempF.Name ) ) )
            {
              throw new EIEException ( SysUtils.Format ( Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), IEConsts.SNoSuchFunction) , new object[] { TempF.Name } ) ) ;
            }
            Pattern.Test = RuleTestPatternFrame.mmDesc.Lines;
            // The pattern list is reloaded and the current pattern reselected so its row reflects
            // the new test.
            RulePatternsFrame.lbAllowed.Items.Assign ( Rule.Patterns ) ;
            RulePatternsFrame.lbAllowed.ItemIndex = RulePatternsFrame.lbAllowed.Items.IndexOfObject ( Pattern ) ;
            RulePatternsFrame.lbAllowed.OnClick?.Invoke ( RulePatternsFrame.lbAllowed ) ;
            Section = TWizSection.wsRulePatterns;
            break ;
          case TWizSection.wsRulePatternFactTemplate :
            if ( RuleFactTemplateChoiceFrame.cbChoices.ItemIndex == -1 )
            {
              throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(IEExpertSystemWizardForm), IEExpertSystemWizardForm.SPleaseSelectFactTemplate));
            }
            Section = Section + 1;
            break ;
          case TWizSection.wsRulePatternBoundName :
            TComboBox Box;
            Box = RuleFactTemplateChoiceFrame.cbChoices;
            // Stores the chosen template and, when a bound name is wanted, its trimmed text, which
            // must not be blank.
            if ( Box.ItemIndex > -1 )
            {
              Pattern.Template = Box.Items.get_Objects ( Box.ItemIndex ) as TIEESFactTemplateItem ;
            }
            else
            {
              Pattern.Template = null;
            }
            if ( RuleVarNameYesNoFrame.Answer )
            {
              if ( SysUtils.Trim ( gePatternBoundName.Text ) == "" )
              {
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(IEExpertSystemWizardForm), IEExpertSystemWizardForm.SPleaseDefineVarName));
              }
              Pattern.VarName = SysUtils.Trim ( gePatternBoundName.Text ) ;
            }
            else
            {
              Pattern.VarName = "";
            }
            // Ordered templates use a single slot: the pattern's first slot, or a new one, is
            // loaded and the flow jumps past the slot list and slot choice to the slot's bound
            // name.
            if ( Pattern.Template.Ordered )
            {
              if ( Pattern.Slots.Count > 0 )
              {
                FillRulePatternSlotQuestions ( Pattern.Slots [ 0 ] ) ;
              }
              else
              {
                FillRulePatternSlotQuestions ( Pattern.Slots.Add ( ) ) ;
              }
              Section = TWizSection.wsRulePatternSlotBoundName;
            }
            else
            {
              Section = Section + 1;
            }
            break ;
          case TWizSection.wsRulePatternSlots :
            LBox = RulePatternSlotsFrame.lbAllowed;
            // With no slots the pattern is done, and the pattern list is shown again with it
            // reselected.
            if ( LBox.Items.Count == 0 )
            {
              RulePatternsFrame.lbAllowed.Items.Assign ( Rule.Patterns ) ;
              RulePatternsFrame.lbAllowed.ItemIndex = RulePatternsFrame.lbAllowed.Items.IndexOfObject ( Pattern ) ;
              RulePatternsFrame.lbAllowed.OnClick?.Invoke ( RulePatternsFrame.lbAllowed ) ;
              Section = TWizSection.wsRulePatterns;
            }
            else
            {
              FillRulePatternSlotQuestions ( LBox.Items.get_Objects ( LBox.ItemIndex ) as TIEESPatternSlotItem ) ;
              Section = Section + 1;
            }
            break ;
          case TWizSection.wsRulePatternFactSlot :
            Box = RulePatternSlotChoiceFrame.cbChoices;
            if ( Box.ItemIndex > -1 )
            {
              PatternSlot.Slot = Box.Items.get_Objects ( Box.ItemIndex ) as TIEESTemplateSlotItem ;
            }
            else
            {
              PatternSlot.Slot = null;
            }
            Section = Section + 1;
            break ;
          case TWizSection.wsRulePatternSlotBoundName :
            if ( RulePatternSlotVarNameYesNoFrame.Answer )
            {
              if ( SysUtils.Trim ( geSlotBoundName.Text ) == "" )
              {
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(IEExpertSystemWizardForm), IEExpertSystemWizardForm.SPleaseDefineVarName));
              }
              PatternSlot.VarName = SysUtils.Trim ( geSlotBoundName.Text ) ;
            }
            else
            {
              PatternSlot.VarName = "";
            }
            Section = Section + 1;
            break ;
          case TWizSection.wsRulePatternEquals :
            PatternSlot.Equals = RulePatternSlotEqualsYesNoFrame.Answer;
            Section = Section + 1;
            break ;
          case TWizSection.wsRulePatternValues :
            LBox = RulePatternSlotsFrame.lbAllowed;
            // Saves the match mode and values, then advances the slot list. Once past the last
            // slot the flow returns to the pattern list; otherwise the slot list is reloaded with
            // PatternSlot selected and the slot list page shown again.
            if ( PatternSlot != null )
            {
              PatternSlot.MatchAll = rgRPSlotMatchAllAny.ItemIndex == 0;
              PatternSlot.Values = RulePatternSlotValuesFrame.lbAllowed.Items;
            }
            if ( LBox.ItemIndex < LBox.Items.Count - 1 )
            {
              LBox.ItemIndex = LBox.ItemIndex + 1;
            }
            else
            {
              LBox.ItemIndex = -1;
            }
            if ( LBox.ItemIndex == -1 )
            {
              RulePatternsFrame.lbAllowed.Items.Assign ( Rule.Patterns ) ;
              RulePatternsFrame.lbAllowed.ItemIndex = RulePatternsFrame.lbAllowed.Items.IndexOfObject ( Pattern ) ;
              RulePatternsFrame.lbAllowed.OnClick?.Invoke ( RulePatternsFrame.lbAllowed ) ;
              Section = TWizSection.wsRulePatterns;
            }
            else
            {
              RulePatternSlotsFrame.lbAllowed.Items.Assign ( Pattern.Slots ) ;
              RulePatternSlotsFrame.lbAllowed.ItemIndex = RulePatternSlotsFrame.lbAllowed.Items.IndexOfObject ( PatternSlot ) ;
              Section = TWizSection.wsRulePatternSlots;
            }
            break ;
          case TWizSection.wsRuleActions :
            Section = Section + 1;
            break ;
          case TWizSection.wsRuleSummary :
            Section = TWizSection.wsRules;
            break ;
          case TWizSection.wsFactIntro :
            if ( SectionIndex < Wiz.InstructionsFacts.Count - 1 )
            {
              SectionIndex += 1;
            }
            else
            {
              Section = Section + 1;
            }
            break ;
          case TWizSection.wsFacts :
            LBNew = FactsSelectFrame.clbSelections;
            FillFactQuestions ( LBNew.Items.get_Objects ( LBNew.ItemIndex ) as TIEESFactItem ) ;
            // Same exit rule for facts: an unchecked Create New row ends the loop at the finish
            // agenda.
            if ( ! ( LBNew.Items.get_Objects ( LBNew.ItemIndex ) is TIEESFactItem ) && ! ( LBNew.get_Checked ( LBNew.ItemIndex ) ) )
            {
              Section = TWizSection.wsFinishAgenda;
            }
            else
            {
              Section = Section + 1;
            }
            break ;
          case TWizSection.wsFactName :
            // A fact needs a template; choosing it rebuilds the slot grid for that template.
            if ( FactChoiceFrame.cbChoices.ItemIndex == -1 )
            {
              throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(IEExpertSystemWizardForm), IEExpertSystemWizardForm.SPleaseSelectFactTemplate));
            }
            Fact.Template = FactChoiceFrame.cbChoices.Items.get_Objects ( FactChoiceFrame.cbChoices.ItemIndex ) as TIEESFactTemplateItem ;
            FillFactSlots ( Fact ) ;
            Section = Section + 1;
            break ;
          case TWizSection.wsFactSlots :
            // A grid whose first data row carries the default slot name holds one value for
            // Slots[0]; otherwise each row's name is looked up in Fact.Slots and its value text
            // stored, e.g. a row age with 42 sets the values of the slot named age.
            if ( sgSlots.get_Rows ( 1 ).get_Strings ( 0 ) == IEConsts.SDefaultSlotName )
            {
              Fact.Slots [ 0 ].Values.Text = sgSlots.get_Rows ( 1 ).get_Strings ( 1 ) ;
            }
            else
            {
              int FTRow;
              for ( FTRow = 1 ; FTRow <= sgSlots.RowCount - 1 ; FTRow += 1 )
              {
                Fact.Slots [ Fact.Slots.IndexOf ( sgSlots.get_Rows ( FTRow ).get_Strings ( 0 ) ) ].Values.Text = sgSlots.get_Rows ( FTRow ).get_Strings ( 1 ) ;
              }
            }
            // The summary memo shows the fact built from the stored values.
            FactSummaryFrame.mmDesc.Lines.Text = Fact.GetFact ( ).ToString ( ) ;
            Section = Section + 1;
            break ;
          case TWizSection.wsFactSummary :
            Section = TWizSection.wsFacts;
            break ;
          case TWizSection.wsFinishValidate :
            Section = Section + 1;
            break ;
        }
      }
      
      internal void Previous()
      {
        // Undoes Next's branches: agenda sections return to the previous group's list page,
        // skipped pages are skipped again from the same answers, and any other section steps back
        // one.
        switch ( Section   )
        {
          case TWizSection.wsFTAgenda :
            Section = TWizSection.wsTypes;
            break ;
          case TWizSection.wsRuleAgenda :
            Section = TWizSection.wsFactTemplates;
            break ;
          case TWizSection.wsFactAgenda :
            Section = TWizSection.wsRules;
            break ;
          case TWizSection.wsFinishAgenda :
            Section = TWizSection.wsFacts;
            break ;
          case TWizSection.wsTypeRange :
            // Mirrors the fuzzy shortcut; for other types one step back is the data-type page.
            if ( TypeFuzzyYesNoFrame.Answer )
            {
              Section = TWizSection.wsTypeFuzzy;
            }
            else
            {
              Section = Section - 1;
            }
            break ;
          case TWizSection.wsTypeTerms :
            Section = TWizSection.wsTypeRange;
            break ;
          case TWizSection.wsTypeEnumeration :
            Section = TWizSection.wsTypeCardinality;
            break ;
          case TWizSection.wsTypeSummary :
            if ( TypeFuzzyYesNoFrame.Answer )
            {
              Section = TWizSection.wsTypeTerms;
            }
            else
            {
              Section = TWizSection.wsTypeEnumeration;
            }
            break ;
          case TWizSection.wsFTSlots :
            Section = TWizSection.wsFTOrdered;
            break ;
          case TWizSection.wsFTSlotTypes :
            Section = TWizSection.wsFTSDefined;
            break ;
          case TWizSection.wsFTSValue :
            if ( FTSlotDefinedYesNoFrame.Answer )
            {
              Section = TWizSection.wsFTSDefinedType;
            }
            else
            {
              Section = Section - 1;
            }
            break ;
          case TWizSection.wsFTSummary :
            if ( FTOrderedYesNoFrame.Answer )
            {
              Section = TWizSection.wsFTOrderedType;
            }
            else
            {
              Section = TWizSection.wsFTSlots;
            }
            break ;
          case TWizSection.wsRulePatternFactTemplate :
            Section = TWizSection.wsRuleIsTestPattern;
            break ;
          case TWizSection.wsRuleActions :
            Section = TWizSection.wsRulePatterns;
            break ;
          case TWizSection.wsDomainDesc :
            // Without a subdomain, going back from the description page skips the subdomain page,
            // mirroring Next.
            if ( string.IsNullOrEmpty ( Wiz.Domains [ Wiz.ItemIndex ].SubDomain ) )
            {
              Section = Section - 1 - 1;
            }
            else
            {
              Section = Section - 1;
            }
            break ;
          default:
            Section = Section - 1;
            break ;
        }
      }
      
      internal void SetFact([In]TIEESFactItem Value)
      {
        // Assigns Value into the scratch fact unless Value is the scratch object itself; the
        // scratch object is never replaced.
        if ( ! ( Equals ( Value , Fact ) ) )
        {
          FFact.Assign ( Value ) ;
        }
      }
      
      internal void SetRule([In]TIEESRuleItem Value)
      {
        // Same for the scratch rule.
        if ( ! ( Equals ( Value , Rule ) ) )
        {
          FRule.Assign ( Value ) ;
        }
      }
      
      internal void SetTemplate([In]TIEESFactTemplateItem Value)
      {
        // Unlike SetFact and SetRule, this assigns even when Value is the scratch template itself.
        FTemplate.Assign ( Value ) ;
      }
      
      private static void SetupAgendaFrame(TAgendaFrame AgendaFrame, int Index)
      {
        // Every agenda radio gets the same six targets in rows 0 to 5, the start of each group and
        // the finish validation, so it needs at least six rows; Index selects the row for the
        // group whose agenda this is.
        AgendaFrame.rgAgenda.Items.set_Objects ( 0 , ( object ) TWizSection.wsDomainIntro ) ;
        AgendaFrame.rgAgenda.Items.set_Objects ( 1 , ( object ) TWizSection.wsTypeIntro ) ;
        AgendaFrame.rgAgenda.Items.set_Objects ( 2 , ( object ) TWizSection.wsFTIntro ) ;
        AgendaFrame.rgAgenda.Items.set_Objects ( 3 , ( object ) TWizSection.wsRuleIntro ) ;
        AgendaFrame.rgAgenda.Items.set_Objects ( 4 , ( object ) TWizSection.wsFactIntro ) ;
        AgendaFrame.rgAgenda.Items.set_Objects ( 5 , ( object ) TWizSection.wsFinishValidate ) ;
        AgendaFrame.ItemIndex = Index ;
      }
      
      private static void HideTabSheets([In]TExpertSystemWizDlg Self)
      {
        int I;
        // Hides the tab of every tab sheet the form owns, so pages cannot be switched by clicking
        // and all navigation goes through Next, Previous, the skip buttons and Change.
        for ( I = 0 ; I <= TComponentHelper.get_ComponentCount ( Self ) - 1 ; I++ )
        {
          if ( TComponentHelper.get_Components ( Self , I ) is TTabSheet )
          {
            ( TComponentHelper.get_Components ( Self , I ) as TTabSheet ).TabVisible = false ;
          }
        }
      }

      #region Property Accessors

      #region Fact
      /// <summary>
      /// Fact, Rule and Template read the scratch items; setting them assigns into the existing
      /// object through SetFact, SetRule and SetTemplate rather than replacing the field.
      /// </summary>
      internal TIEESFactItem Fact
        { get { TIEESFactItem result = FFact;
                    
                    return result;
                  }
          set { SetFact(value); }
      }
      #endregion
      
      #region Rule
      internal TIEESRuleItem Rule
        { get { TIEESRuleItem result = FRule;
                    
                    return result;
                  }
          set { SetRule(value); }
      }
      #endregion
      
      #region Template
      internal TIEESFactTemplateItem Template
        { get { TIEESFactTemplateItem result = FTemplate;
                    
                    return result;
                  }
          set { SetTemplate(value); }
      }
      #endregion

      #region Pattern
      /// <summary>
      /// Read-only; the field is set by the Fill and new-pattern methods.
      /// </summary>
      internal TIEESRulePatternItem Pattern
        { get { TIEESRulePatternItem result = FPattern;
                
                return result;
              }
      }
      #endregion
      
      #region PatternSlot
      internal TIEESPatternSlotItem PatternSlot
        { get { TIEESPatternSlotItem result = FPatternSlot;
                
                return result;
              }
      }
      #endregion
      #endregion
      
      #region Inference Engine1
      /// <summary>
      /// Created in FormCreate and shared with both wizards.
      /// </summary>
      internal TInferenceEngine FInferenceEngine1;
      [Browsable(false)]
      public TInferenceEngine InferenceEngine1
        { get { TInferenceEngine result = FInferenceEngine1;
                
                return result;
              }
      }
      #endregion
      
      #region Section
      /// <summary>
      /// Current wizard step; setting it through the property runs SetSection and re-renders, while
      /// writing FSection directly, as Next does once, changes it silently.
      /// </summary>
      internal TWizSection FSection;
      [Browsable(false)]
      public TWizSection Section
        { get { TWizSection result = FSection;
                
                return result;
              }
          set { SetSection(value); }
      }
      #endregion
      
      #region SectionIndex
      /// <summary>
      /// Position within the current section's description list; reset to 0 whenever Section
      /// changes.
      /// </summary>
      internal int FSectionIndex;
      [Browsable(false)]
      public int SectionIndex
        { get { int result = FSectionIndex;
                
                return result;
              }
          set { SetSectionIndex(value); }
      }
      #endregion
    }
  }
}
