/*
 * Runs a VCL console form around an inference engine. Text typed in mmInput goes through
 * btnSubmitClick to the engine's Parse. Engine events (print-out, read requests, agenda, facts,
 * fact templates, rules) come back through the InferenceEngine1* handlers, which keep the output
 * memo and four list boxes in step and then forward each event to EventsIE's matching handler when
 * one is set. The constructor chooses the mode: in local mode the form works on a fresh engine
 * filled by Assign from the caller's engine, otherwise it works on the caller's engine itself,
 * using SwapEvents with a private FEventsIE and replaying the engine's contents into the lists.
 * Menu and toolbar actions run only when ValidActions made them visible or AllowCheats is set, and
 * ValidViews picks which views show, with SetLayout sizing them and SetViewEvents refilling them.
 * FormCreate runs inside the base constructor, before the constructor body, so the body must move
 * the handlers and dialogs that FormCreate wired.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Runtime.InteropServices;
using SolriRio.AI.Inference.Units;
using SolriRio.Common.Units;
using SolriRio.Common;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.VCL.Controls;

namespace SolriRio.AI.Inference.Editors
{
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Editors.ConsoleEditorForm")]
	public partial class TIEConsoleDlg : Borland.Vcl.TForm
	{
		/// <summary>
		/// Bit mask with one bit per view, from vvAgenda up to vvRules. If the four
		/// views have ordinals 0..3, this is (1 &lt;&lt; 4) - 1 = 15. It is used to test whether
		/// every view is enabled.
		/// </summary>
		private const int AllViews = (1 << ((int)TValidView.vvRules + 1)) - 1;
		public Borland.Vcl.TOpenDialog OpenDialog;
		public Borland.Vcl.TSaveDialog SaveDialog;
		public Borland.Vcl.TToolBar ToolBar1;
		public Borland.Vcl.TToolButton tbFileNew;
		public Borland.Vcl.TToolButton tbFileOpen;
		public Borland.Vcl.TToolButton tbFileSave;
		public Borland.Vcl.TToolButton ToolButton3;
		public Borland.Vcl.TToolButton tbCut;
		public Borland.Vcl.TToolButton tbCopy;
		public Borland.Vcl.TToolButton tbPaste;
		public Borland.Vcl.TActionList ActionList1;
		public Borland.Vcl.TAction FileNew1;
		public Borland.Vcl.TAction FileOpen1;
		public Borland.Vcl.TAction FileSave1;
		public Borland.Vcl.TAction FileSaveAs1;
		public Borland.Vcl.TAction FileExit1;
		public Borland.Vcl.TEditCut EditCut1;
		public Borland.Vcl.TEditCopy EditCopy1;
		public Borland.Vcl.TEditPaste EditPaste1;
		public Borland.Vcl.TAction HelpAbout1;
		public Borland.Vcl.TStatusBar StatusBar;
		public Borland.Vcl.TImageList ImageList1;
		public Borland.Vcl.TMainMenu MainMenu1;
		public Borland.Vcl.TMenuItem File1;
		public Borland.Vcl.TMenuItem FileNewItem;
		public Borland.Vcl.TMenuItem FileOpenItem;
		public Borland.Vcl.TMenuItem FileSaveItem;
		public Borland.Vcl.TMenuItem FileSaveAsItem;
		public Borland.Vcl.TMenuItem N1;
		public Borland.Vcl.TMenuItem FileExitItem;
		public Borland.Vcl.TMenuItem Edit1;
		public Borland.Vcl.TMenuItem CutItem;
		public Borland.Vcl.TMenuItem CopyItem;
		public Borland.Vcl.TMenuItem PasteItem;
		public Borland.Vcl.TPanel Panel1;
		public Borland.Vcl.TPanel pnlViews;
		public Borland.Vcl.TSplitter Splitter1;
		public Borland.Vcl.TGroupBox gbFactBase;
		public Borland.Vcl.TSplitter Splitter2;
		public Borland.Vcl.TGroupBox gbFactTemplates;
		public Borland.Vcl.TSplitter Splitter3;
		public Borland.Vcl.TGroupBox gbAgenda;
		public Borland.Vcl.TSplitter Splitter4;
		public Borland.Vcl.TGroupBox gbRules;
		public Borland.Vcl.TToolButton ToolButton7;
		public Borland.Vcl.TToolButton tbEditFacts;
		public Borland.Vcl.TToolButton tbEditFactTemplates;
		public Borland.Vcl.TToolButton tbEditRules;
		public Borland.Vcl.TToolButton ToolButton12;
		public Borland.Vcl.TToolButton tbRun;
		public Borland.Vcl.TToolButton tbRunOneStep;
		/// <summary>
		/// Enabled only while the engine's agenda has items; the add, remove and clear handlers
		/// keep that in step.
		/// </summary>
		public Borland.Vcl.TAction IERun;
		public Borland.Vcl.TAction IEStep;
		public Borland.Vcl.TPanel Panel3;
		public Borland.Vcl.TPanel Panel4;
		public Borland.Vcl.TSplitter Splitter5;
		public Borland.Vcl.TMemo mmOutput;
		public Borland.Vcl.TMemo mmInput;
		public Borland.Vcl.TButton btnSubmit;
		public Borland.Vcl.TMenuItem N2;
		public Borland.Vcl.TMenuItem Facts1;
		public Borland.Vcl.TMenuItem FactTemplates1;
		public Borland.Vcl.TMenuItem Rules1;
		public Borland.Vcl.TAction EditFacts;
		public Borland.Vcl.TAction EditFactTemplates;
		public Borland.Vcl.TAction EditRules;
		public Borland.Vcl.TToolButton tbReset;
		public Borland.Vcl.TMenuItem Engine1;
		public Borland.Vcl.TMenuItem Reset1;
		public Borland.Vcl.TMenuItem N3;
		public Borland.Vcl.TMenuItem Run1;
		public Borland.Vcl.TMenuItem RunOneStep1;
		public Borland.Vcl.TAction IEReset;
		public Borland.Vcl.TAction Help;
		/// <summary>
		/// One list box per view: lbAgenda shows the agenda, lbFacts the facts, lbFactTemplates the
		/// templates and lbRules the rules, each kept in step by the matching engine handlers.
		/// </summary>
		public TGListBox lbAgenda;
		public TGListBox lbFacts;
		public TGListBox lbFactTemplates;
		public TGListBox lbRules;
		public Borland.Vcl.TPanel Panel2;
		public Borland.Vcl.TBitBtn bbHelp;
		public Borland.Vcl.TBitBtn bbOk;
		public Borland.Vcl.TBitBtn bbCancel;
		public Borland.Vcl.TFindDialog FindDialog1;
		public Borland.Vcl.TAction EditFind1;
		public Borland.Vcl.TAction EditFindAgain1;
		public Borland.Vcl.TMenuItem N4;
		public Borland.Vcl.TMenuItem FindAgain1;
		public Borland.Vcl.TMenuItem Find1;
		public Borland.Vcl.TAction EditClearWindow1;
		public Borland.Vcl.TMenuItem ClearOutputWindow1;
		public Borland.Vcl.TToolButton ToolButton1;
		public Borland.Vcl.TAction EditTypes;
		public Borland.Vcl.TMenuItem Types1;
		public Borland.Vcl.TAction FileView1;
		public Borland.Vcl.TMenuItem N5;
		public Borland.Vcl.TMenuItem ViewExpertSystem1;
		/// <summary>
		/// Last printed line, trimmed at the right; ReadLine and ReadToken show it as the prompt of
		/// their input box, so text printed just before a read appears as the question.
		/// </summary>
		internal string FLastPrintOut;
		/// <summary>
		/// Bit set of TValidAction values, written through SetValidActions, which turns each bit
		/// into the Visible flag of one action.
		/// </summary>
		internal TValidActions FValidActions;
		/// <summary>
		/// Bit set of TValidView values; SetValidViews, SetLayout, GetTheOnlyView and SetViewEvents
		/// all read it.
		/// </summary>
		internal TValidViews FValidViews;
		internal bool FAllowCheats;
		internal bool FEchoInput;
		/// <summary>
		/// True when the form works on its own copy of the caller's engine, false when it works on
		/// the caller's engine itself; set by the constructor and read in FormClose.
		/// </summary>
		internal bool FLocal;
		internal bool FDialog;
		/// <summary>
		/// Text put, followed by a space, before the first echoed input line in mmOutput.
		/// </summary>
		internal string FInputCursor;
		/// <summary>
		/// Created only in non-local mode; every engine handler forwards its event to this engine's
		/// matching handler when that handler is set.
		/// </summary>
		internal TInferenceEngine FEventsIE;
		/// <summary>
		/// The engine the form drives and listens to; the InferenceEngine1 property returns it.
		/// </summary>
		internal TInferenceEngine FInferenceEngine1;
		/// <summary>
		/// Next id given to a new fact template; it is stored in the template's Tag and as the list
		/// row's object so RemoveFactTemplate can find the row. Reset to 0 when templates are
		/// cleared.
		/// </summary>
		internal int FTemplateId;
		internal TDefinedTypesDialog FTypesDialog1;
		internal TFactsDialog FFactsDialog1;
		internal TFactTemplatesDialog FFactTemplatesDialog1;
		internal TRulesDialog FRulesDialog1;
		/// <summary>
		/// Each guarded action handler uses this test: it runs only if the action is visible under
		/// ValidActions or AllowCheats is set, so a hidden action does nothing however it is
		/// invoked. Sender must be the TAction itself or the cast throws.
		/// </summary>
		public void FileNew1Execute(System.Object Sender)
		{
			if (((Borland.Vcl.TAction)Sender).Visible || AllowCheats)
			{
				mmOutput.Lines.Clear();
				// Empties the engine as well as the output memo.
				InferenceEngine1.Clear();
			}
		}
		public void FileOpen1Execute(System.Object Sender)
		{
			if (((Borland.Vcl.TAction)Sender).Visible || AllowCheats)
			{
				if (OpenDialog.Execute())
				{
					// The engine is cleared before loading so nothing from earlier stays alongside
					// the file's content.
					InferenceEngine1.Clear();
					InferenceEngine1.LoadFromFile(OpenDialog.FileName);
					// The opened name becomes the default for the next save; FileSave1Execute does
					// the reverse.
					SaveDialog.FileName = OpenDialog.FileName;
				}
			}
		}
		public void FileSave1Execute(System.Object Sender)
		{
			if (((Borland.Vcl.TAction)Sender).Visible || AllowCheats)
			{
				if (SaveDialog.Execute())
				{
					InferenceEngine1.SaveToFile(SaveDialog.FileName);
					OpenDialog.FileName = SaveDialog.FileName;
				}
			}
		}
		public void FileExit1Execute(System.Object Sender)
		{
			Close();
		}
		public void InferenceEngine1PrintOut(System.Object Sender, string OutID, string Text)
		{
			// The trimmed text is what is shown and kept for prompts; the forwarded handler still
			// gets the untrimmed Text.
			FLastPrintOut = SysUtils.TrimRight(Text);
			mmOutput.Lines.Add(FLastPrintOut);
			if (EventsIE != null && EventsIE.get_OnPrintOut() != null)
				EventsIE.get_OnPrintOut()(Sender, OutID, Text);
		}
		public void InferenceEngine1ReadLine(System.Object Sender, string InID, ref string Text)
		{
			// InputQuery returns false when the user cancels; SysUtils.Abort then raises the
			// silent EAbort exception, which unwinds out of the engine's read instead of handing
			// it a line.
			if (!Dialogs.InputQuery("Enter line:", FLastPrintOut, ref Text))
			{
				SysUtils.Abort();
			}
			// The entered line is echoed so the output memo keeps a full transcript of the
			// exchange.
			mmOutput.Lines.Add(Text);
			if (EventsIE != null && EventsIE.get_OnReadLine() != null)
				EventsIE.get_OnReadLine()(Sender, InID, ref Text);
		}
		public void InferenceEngine1ReadToken(System.Object Sender, string InID, ref IStreamToken Token)
		{
			// Starts null so the input box opens empty.
			string AString = null;
			if (!Dialogs.InputQuery("Enter token:", FLastPrintOut, ref AString))
			{
				SysUtils.Abort();
			}
			mmOutput.Lines.Add(AString);
			Token = new TIEStreamToken();
			// The typed text is parsed into a value by the engine and wrapped in a new
			// TIEStreamToken, which replaces whatever Token held.
			Token.SetValue(InferenceEngine1.ParseValue(AString));
			if (EventsIE != null && EventsIE.get_OnReadToken() != null)
				EventsIE.get_OnReadToken()(Sender, InID, ref Token);
		}
		public void InferenceEngine1AddActivation(System.Object Sender, [In] int Index, [In] TActivation Activation)
		{
			// The row is inserted at the engine's index so the list keeps the agenda's order;
			// nothing is inserted while lbAgenda's own Visible is off.
			if (((TListBox)lbAgenda).Visible)
				lbAgenda.Items.Insert(Index, Activation.ToString());
			// Any added activation makes Run and Step available.
			IERun.Enabled = true;
			IEStep.Enabled = true;
			if (EventsIE != null && EventsIE.get_OnAddActivation() != null)
				EventsIE.get_OnAddActivation()(Sender, Index, Activation);
		}
		public void InferenceEngine1RemoveActivation(System.Object Sender, [In] int Index, [In] TActivation Activation)
		{
			if (((TListBox)lbAgenda).Visible)
				lbAgenda.Items.Delete(Index);
			// Run and Step stay enabled only while the agenda still has items; Sender must be the
			// engine for this cast.
			IERun.Enabled = 0 < ((TStrings)((TInferenceEngine)Sender).Agenda).Count;
			IEStep.Enabled = IERun.Enabled;
			if (EventsIE != null && EventsIE.get_OnRemoveActivation() != null)
				EventsIE.get_OnRemoveActivation()(Sender, Index, Activation);
		}
		public void InferenceEngine1AddRule(System.Object Sender, TRule Rule)
		{
			if (!System.String.IsNullOrEmpty(Rule.Comment))
				lbRules.Items.AddObject(Rule.RuleName + " \"" + Rule.Comment + "\"", Rule);
			else
				lbRules.Items.AddObject(Rule.RuleName, Rule);
			if (EventsIE != null && EventsIE.get_OnAddRule() != null)
				EventsIE.get_OnAddRule()(Sender, Rule);
		}
		public void InferenceEngine1RemoveRule(System.Object Sender, TRule Rule)
		{
			// Finds the row through the rule object stored in AddRule, not by text, so rules with
			// the same display text stay apart.
			lbRules.Items.Delete(lbRules.Items.IndexOfObject(Rule));
			if (EventsIE != null && EventsIE.get_OnRemoveRule() != null)
				EventsIE.get_OnRemoveRule()(Sender, Rule);
		}
		public void InferenceEngine1NewFactTemplate(System.Object Sender, [In] IFactTemplate Template)
		{
			((SolriRio.Common.ICloneable)Template).Tag = TemplateId;
			// Newlines are removed so a multi-line template fits on one row, and the id stored as
			// the row's object matches the Tag set just before; the counter then moves on, e.g.
			// the third template after a clear gets id 2.
			lbFactTemplates.Items.AddObject(SysUtils.StringReplace(Template.ToString(), RSConstants.NewLineString, "", (Borland.Vcl.TReplaceFlags)(1 << (int)Borland.Vcl.TReplaceFlag.rfReplaceAll)), TemplateId);
			FTemplateId++;
			if (EventsIE != null && EventsIE.get_OnNewFactTemplate() != null)
				EventsIE.get_OnNewFactTemplate()(Sender, Template);
		}
		public void InferenceEngine1RemoveFactTemplate(System.Object Sender, [In] IFactTemplate Template)
		{
			// The row is looked up through the id kept in the template's Tag; a template with no
			// matching row is skipped.
			int I = lbFactTemplates.Items.IndexOfObject(((SolriRio.Common.ICloneable)Template).Tag);
			if (I > -1)
				lbFactTemplates.Items.Delete(I);
			if (EventsIE != null && EventsIE.get_OnRemoveFactTemplate() != null)
				EventsIE.get_OnRemoveFactTemplate()(Sender, Template);
		}
		public void InferenceEngine1Assertion(System.Object Sender, [In] IFact Fact)
		{
			// Each row stores Fact.ID as its object, which Retraction uses to find the row again.
			lbFacts.Items.AddObject(Fact.ToIDString, Fact.ID);
			if (EventsIE != null && EventsIE.get_OnAssertion() != null)
				EventsIE.get_OnAssertion()(Sender, Fact);
		}
		public void InferenceEngine1Retraction(System.Object Sender, [In] IFact Fact)
		{
			// Row found through the Fact.ID stored by Assertion.
			lbFacts.Items.Delete(lbFacts.Items.IndexOfObject(Fact.ID));
			if (EventsIE != null && EventsIE.get_OnRetraction() != null)
				EventsIE.get_OnRetraction()(Sender, Fact);
		}
		public void InferenceEngine1ClearFacts(System.Object Sender)
		{
			lbFacts.Items.Clear();
			if (EventsIE != null && EventsIE.get_OnClearFacts() != null)
				EventsIE.get_OnClearFacts()(Sender);
		}
		public void InferenceEngine1ClearFactTemplates(System.Object Sender)
		{
			lbFactTemplates.Items.Clear();
			// Ids restart from 0 because no template rows remain to match old ids.
			FTemplateId = 0;
			if (EventsIE != null && EventsIE.get_OnClearFactTemplates() != null)
				EventsIE.get_OnClearFactTemplates()(Sender);
		}
		public void InferenceEngine1ClearRules(System.Object Sender)
		{
			lbRules.Items.Clear();
			if (EventsIE != null && EventsIE.get_OnClearRules() != null)
				EventsIE.get_OnClearRules()(Sender);
		}
		public void IEStepExecute(System.Object Sender)
		{
			if (((Borland.Vcl.TAction)Sender).Visible || AllowCheats)
			{
				// Passes 1 to Run, while IERunExecute calls Run with no argument.
				InferenceEngine1.Run(1);
			}
		}
		public void IERunExecute(System.Object Sender)
		{
			if (((Borland.Vcl.TAction)Sender).Visible || AllowCheats)
			{
				InferenceEngine1.Run();
			}
		}
		public void InferenceEngine1Clear(System.Object Sender)
		{
			// Only the agenda list and the Run and Step actions are reset here; the facts,
			// templates and rules lists are emptied by their own clear handlers.
			lbAgenda.Items.Clear();
			IERun.Enabled = false;
			IEStep.Enabled = false;
			if (EventsIE != null && EventsIE.get_OnClear() != null)
				EventsIE.get_OnClear()(Sender);
		}
		public void FormDestroy(System.Object Sender)
		{
			// Detaches every engine event, including ones this form never set, so the engine,
			// which in non-local mode is the caller's and outlives the form, does not call
			// handlers of a destroyed form.
			TInferenceEngine Engine = InferenceEngine1;
			Engine.set_OnAddDefaultPackages(null);
			Engine.set_OnAddActivation(null);
			Engine.set_OnAddRule(null);
			Engine.set_OnAddUserFunction(null);
			Engine.set_OnAssertion(null);
			Engine.set_OnClear(null);
			Engine.set_OnClearFactTemplates(null);
			Engine.set_OnClearRules(null);
			Engine.set_OnClearFacts(null);
			Engine.set_OnEndInference(null);
			Engine.set_OnStartInference(null);
			Engine.set_OnNewFactTemplate(null);
			Engine.set_OnParse(null);
			Engine.set_OnParseFact(null);
			Engine.set_OnParseFactSet(null);
			Engine.set_OnParseFactTemplate(null);
			Engine.set_OnParseFunction(null);
			Engine.set_OnParseFunCall(null);
			Engine.set_OnParseFuzzySet(null);
			Engine.set_OnParseFuzzyVariable(null);
			Engine.set_OnParseSingletons(null);
			Engine.set_OnParseVariable(null);
			Engine.set_OnParsePattern(null);
			Engine.set_OnParseRule(null);
			Engine.set_OnPrintOut(null);
			Engine.set_OnReadLine(null);
			Engine.set_OnReadToken(null);
			Engine.set_OnRemoveActivation(null);
			Engine.set_OnRemoveRule(null);
			Engine.set_OnRemoveFactTemplate(null);
			Engine.set_OnRemoveUserFunction(null);
			Engine.set_OnRetraction(null);
			Engine.set_OnRuleFired(null);
			Engine.set_OnReset(null);
		}
		public void btnSubmitClick(System.Object Sender)
		{
			// With echo on, each input line goes to the output first, the first one led by
			// InputCursor and a space: lines (reset) and (run) become "> (reset)" then "(run)".
			if (EchoInput)
			{
				int I = 0;
				int stop = mmInput.Lines.Count - 1;
				if (I <= stop)
				{
					do
					{
						if (I == 0)
							mmOutput.Lines.Add(InputCursor + " " + mmInput.Lines.get_Strings(I));
						else
							mmOutput.Lines.Add(mmInput.Lines.get_Strings(I));
						I++;
					}
					while (I <= stop);
				}
			}
			// The whole input is parsed at once; selecting all of it afterwards lets the next
			// keystroke replace it, while the same text can still be submitted again unchanged.
			InferenceEngine1.Parse(mmInput.Lines.Text, true);
			mmInput.SelectAll();
		}
		public void EditFactsExecute(System.Object Sender)
		{
			if (((Borland.Vcl.TAction)Sender).Visible || AllowCheats)
			{
				FactsDialog1.Execute();
			}
		}
		public void EditFactTemplatesExecute(System.Object Sender)
		{
			if (((Borland.Vcl.TAction)Sender).Visible || AllowCheats)
			{
				FactTemplatesDialog1.Execute();
			}
		}
		public void EditRulesExecute(System.Object Sender)
		{
			if (((Borland.Vcl.TAction)Sender).Visible || AllowCheats)
			{
				RulesDialog1.Execute();
			}
		}
		public void IEResetExecute(System.Object Sender)
		{
			if (((Borland.Vcl.TAction)Sender).Visible || AllowCheats)
			{
				InferenceEngine1.Reset();
			}
		}
		public void FormCreate(System.Object Sender)
		{
			// Defaults are written to fields, not through the setters, so SetValidActions and
			// SetValidViews do not run here; FViewHeights gets the heights the boxes have at this
			// point.
			FLocal = true;
			EchoInput = true;
			InputCursor = ">";
			// Enables every action bit up to vaFileView.
			FValidActions = (TValidActions)((1 << ((int)TValidAction.vaFileView + 1)) - 1);
			FValidViews = (TValidViews)AllViews;
			Array.Copy(GetViewHeights(), FViewHeights, 4);
			AllowCheats = true;
			// Creates the form's own engine, owned by the form, only when none exists yet.
			if (FInferenceEngine1 == null)
				FInferenceEngine1 = new TInferenceEngine(this);
			// Hooks the handlers that keep the memo and lists in step; FormDestroy removes them
			// again.
			InferenceEngine1.set_OnAddActivation(InferenceEngine1AddActivation);
			InferenceEngine1.set_OnAddRule(InferenceEngine1AddRule);
			InferenceEngine1.set_OnAssertion(InferenceEngine1Assertion);
			InferenceEngine1.set_OnClear(InferenceEngine1Clear);
			InferenceEngine1.set_OnClearFacts(InferenceEngine1ClearFacts);
			InferenceEngine1.set_OnClearFactTemplates(InferenceEngine1ClearFactTemplates);
			InferenceEngine1.set_OnClearRules(InferenceEngine1ClearRules);
			InferenceEngine1.set_OnNewFactTemplate(InferenceEngine1NewFactTemplate);
			InferenceEngine1.set_OnPrintOut(InferenceEngine1PrintOut);
			InferenceEngine1.set_OnReadLine(InferenceEngine1ReadLine);
			InferenceEngine1.set_OnReadToken(InferenceEngine1ReadToken);
			InferenceEngine1.set_OnRemoveActivation(InferenceEngine1RemoveActivation);
			InferenceEngine1.set_OnRemoveFactTemplate(InferenceEngine1RemoveFactTemplate);
			InferenceEngine1.set_OnRemoveRule(InferenceEngine1RemoveRule);
			InferenceEngine1.set_OnRetraction(InferenceEngine1Retraction);
			// The four editor dialogs are owned by the form and all edit the same engine as the
			// console.
			FTypesDialog1 = new TDefinedTypesDialog(this);
			TypesDialog1.Caption = "Edit Defined Types...";
			FFactsDialog1 = new TFactsDialog(this);
			FactsDialog1.Caption = "Edit Facts...";
			FFactTemplatesDialog1 = new TFactTemplatesDialog(this);
			FactTemplatesDialog1.Caption = "Edit Fact Templates...";
			FRulesDialog1 = new TRulesDialog(this);
			RulesDialog1.Caption = "Edit Rules...";
			FactsDialog1.Engine = InferenceEngine1;
			FactTemplatesDialog1.Engine = InferenceEngine1;
			RulesDialog1.Engine = InferenceEngine1;
			TypesDialog1.Engine = InferenceEngine1;
		}
		public void HelpExecute(System.Object Sender)
		{
		}
		public void FormClose(System.Object Sender, ref Borland.Vcl.TCloseAction Action)
		{
			// Only in non-local mode: calls SwapEvents on FEventsIE and the caller's engine, the
			// same pair the constructor's last SwapEvents call used, so the exchange made there is
			// undone while the form closes.
			if (!Local)
				IEHelperFunctions.SwapEvents(FEventsIE, InferenceEngine1);
		}
		public void FindDialog1Find(System.Object Sender)
		{
			FindText();
		}
		public void EditFind1Execute(System.Object Sender)
		{
			FindDialog1.Execute();
			// Find again is only offered after the find dialog has been opened once.
			EditFindAgain1.Enabled = true;
		}
		public void EditFindAgain1Execute(System.Object Sender)
		{
			FindText();
		}
		public void EditClearWindow1Execute(System.Object Sender)
		{
			mmOutput.Lines.Clear();
		}
		public void EditTypesExecute(System.Object Sender)
		{
			if (((Borland.Vcl.TAction)Sender).Visible || AllowCheats)
			{
				TypesDialog1.Execute();
			}
		}
		public void FileView1Execute(System.Object Sender)
		{
			// Appends the engine's ExpertSystem text to the output memo.
			mmOutput.Lines.Append(InferenceEngine1.ExpertSystem);
		}
		internal void SetViewEvents()
		{
			int I;
			// The agenda list is rebuilt whenever its view is on, by replaying each agenda item
			// through InferenceEngine1AddActivation with the engine as sender; each replayed item
			// is also forwarded to EventsIE's handler when one is set.
			if (0 != ((int)ValidViews & (1 << (int)TValidView.vvAgenda)))
			{
				// BeginUpdate stops the list repainting for each item, and EndUpdate in finally
				// runs even if a replay throws.
				lbAgenda.Items.BeginUpdate();
				try
				{
					lbAgenda.Items.Clear();
					I = 0;
					int stop = InferenceEngine1.Agenda.Count - 1;
					if (I <= stop)
					{
						do
						{
							InferenceEngine1AddActivation(InferenceEngine1, I, InferenceEngine1.get_AgendaItem(I));
							I++;
						}
						while (I <= stop);
					}
				}
				finally
				{
					lbAgenda.Items.EndUpdate();
				}
			}
			// The fact list is only rebuilt when its view is on and no assertion handler is
			// attached yet; attaching Assertion and Retraction, then replaying every fact, makes
			// the list match the engine.
			if (0 != ((int)ValidViews & (1 << (int)TValidView.vvFacts)) && InferenceEngine1.get_OnAssertion() == null)
			{
				lbFacts.Items.BeginUpdate();
				try
				{
					lbFacts.Items.Clear();
					InferenceEngine1.set_OnAssertion(InferenceEngine1Assertion);
					InferenceEngine1.set_OnRetraction(InferenceEngine1Retraction);
					I = 0;
					int stop = InferenceEngine1.Facts.Count - 1;
					if (I <= stop)
					{
						do
						{
							InferenceEngine1Assertion(InferenceEngine1, InferenceEngine1.Facts[I]);
							I++;
						}
						while (I <= stop);
					}
				}
				finally
				{
					lbFacts.Items.EndUpdate();
				}
			}
			else
			{
				InferenceEngine1.set_OnAssertion(null);
				InferenceEngine1.set_OnRetraction(null);
			}
			// Fact templates replay through NewFactTemplate, which gives each template a new id;
			// FTemplateId is not reset here, so ids keep counting from where they were.
			if (0 != ((int)ValidViews & (1 << (int)TValidView.vvFactTemplates)) && InferenceEngine1.get_OnNewFactTemplate() == null)
			{
				lbFactTemplates.Items.BeginUpdate();
				try
				{
					lbFactTemplates.Items.Clear();
					InferenceEngine1.set_OnNewFactTemplate(InferenceEngine1NewFactTemplate);
					InferenceEngine1.set_OnRemoveFactTemplate(InferenceEngine1RemoveFactTemplate);
					I = 0;
					int stop = InferenceEngine1.FactTemplates.Count - 1;
					if (I <= stop)
					{
						do
						{
							InferenceEngine1NewFactTemplate(InferenceEngine1, InferenceEngine1.FactTemplates[I]);
							I++;
						}
						while (I <= stop);
					}
				}
				finally
				{
					lbFactTemplates.Items.EndUpdate();
				}
			}
			else
			{
				InferenceEngine1.set_OnNewFactTemplate(null);
				InferenceEngine1.set_OnRemoveFactTemplate(null);
			}
			// Rules follow the same pattern as facts, keyed on whether an add-rule handler is
			// attached.
			if (0 != ((int)ValidViews & (1 << (int)TValidView.vvRules)) && InferenceEngine1.get_OnAddRule() == null)
			{
				lbRules.Items.BeginUpdate();
				try
				{
					lbRules.Items.Clear();
					InferenceEngine1.set_OnAddRule(InferenceEngine1AddRule);
					InferenceEngine1.set_OnRemoveRule(InferenceEngine1RemoveRule);
					I = 0;
					int stop = InferenceEngine1.Rules.Count - 1;
					if (I <= stop)
					{
						do
						{
							InferenceEngine1AddRule(InferenceEngine1, InferenceEngine1.Rules[I]);
							I++;
						}
						while (I <= stop);
					}
				}
				finally
				{
					lbRules.Items.EndUpdate();
				}
			}
			else
			{
				InferenceEngine1.set_OnAddRule(null);
				InferenceEngine1.set_OnRemoveRule(null);
			}
		}
		internal void SetValidActions([In] TValidActions Value)
		{
			// Acts only when the value differs; each action's Visible then comes from its bit, and
			// that Visible is what the Execute handlers test. E.g. a set holding only vaIERun
			// leaves IERun visible and hides the other eleven actions listed.
			if (ValidActions != Value)
			{
				FValidActions = Value;
				FileNew1.Visible = 0 != ((int)ValidActions & (1 << (int)TValidAction.vaFileNew));
				FileOpen1.Visible = 0 != ((int)ValidActions & (1 << (int)TValidAction.vaFileOpen));
				FileSave1.Visible = 0 != ((int)ValidActions & (1 << (int)TValidAction.vaFileSave));
				FileSaveAs1.Visible = 0 != ((int)ValidActions & (1 << (int)TValidAction.vaFileSaveAs));
				FileView1.Visible = 0 != ((int)ValidActions & (1 << (int)TValidAction.vaFileView));
				EditTypes.Visible = 0 != ((int)ValidActions & (1 << (int)TValidAction.vaEditTypes));
				EditFacts.Visible = 0 != ((int)ValidActions & (1 << (int)TValidAction.vaEditFacts));
				EditFactTemplates.Visible = 0 != ((int)ValidActions & (1 << (int)TValidAction.vaEditFactTemplates));
				EditRules.Visible = 0 != ((int)ValidActions & (1 << (int)TValidAction.vaEditRules));
				IERun.Visible = 0 != ((int)ValidActions & (1 << (int)TValidAction.vaIERun));
				IEStep.Visible = 0 != ((int)ValidActions & (1 << (int)TValidAction.vaIERunOneStep));
				IEReset.Visible = 0 != ((int)ValidActions & (1 << (int)TValidAction.vaIEReset));
				// Menu headers are refreshed after their items, since IsSubmenuVisible is given
				// the menu whose items just changed.
				File1.Visible = IEHelperFunctions.IsSubmenuVisible(File1);
				Engine1.Visible = IEHelperFunctions.IsSubmenuVisible(Engine1);
			}
		}
		internal void SetValidViews([In] TValidViews Value)
		{
			if (ValidViews != Value)
			{
				// When showing, the panel appears before its splitter; when hiding, the splitter
				// goes first, so the splitter is never visible without the panel. A zero set hides
				// both.
				if (!pnlViews.Visible)
				{
					pnlViews.Visible = Value != 0;
					Splitter1.Visible = Value != 0;
				}
				else
				{
					Splitter1.Visible = Value != 0;
					pnlViews.Visible = Value != 0;
				}
				// Heights are saved only while the old set has all four views, e.g. old set 15: 15
				// & ~15 is 0. In a reduced layout one box fills the remaining space, so its height
				// is not a chosen one.
				if ((AllViews & ~(int)ValidViews) == 0)
				{
					Array.Copy(GetViewHeights(), FViewHeights, 4);
				}
				// The new set is stored before SetLayout and SetViewEvents, both of which read
				// ValidViews.
				FValidViews = Value;
				SetLayout(this);
				SetViewEvents();
			}
		}
		internal int[] GetViewHeights()
		{
			// The order agenda, facts, templates, rules matches the indexes RestoreViewHeights
			// reads.
			return new int[] {gbAgenda.Height, gbFactBase.Height, gbFactTemplates.Height, gbRules.Height};
		}
		internal void RestoreViewHeights([In] int[] ViewHeights)
		{
			// Every box and splitter is bottom-aligned first so none is alClient or alTop while
			// heights are set; an alClient control's height follows its parent, so setting it
			// there would not hold.
			gbRules.Align = Borland.Vcl.TAlign.alBottom;
			Splitter4.Align = Borland.Vcl.TAlign.alBottom;
			gbFactTemplates.Align = Borland.Vcl.TAlign.alBottom;
			Splitter3.Align = Borland.Vcl.TAlign.alBottom;
			gbFactBase.Align = Borland.Vcl.TAlign.alBottom;
			Splitter2.Align = Borland.Vcl.TAlign.alBottom;
			gbAgenda.Align = Borland.Vcl.TAlign.alBottom;
			gbAgenda.Height = ViewHeights[0];
			gbFactBase.Height = ViewHeights[1];
			gbFactTemplates.Height = ViewHeights[2];
			gbRules.Height = ViewHeights[3];
			// Re-stacks agenda, facts and templates top-down with splitters between, and rules
			// takes the rest, so the height given to gbRules is replaced by whatever space
			// remains.
			gbAgenda.Align = Borland.Vcl.TAlign.alTop;
			Splitter2.Align = Borland.Vcl.TAlign.alTop;
			gbFactBase.Align = Borland.Vcl.TAlign.alTop;
			Splitter3.Align = Borland.Vcl.TAlign.alTop;
			gbFactTemplates.Align = Borland.Vcl.TAlign.alTop;
			Splitter4.Align = Borland.Vcl.TAlign.alTop;
			gbRules.Align = Borland.Vcl.TAlign.alClient;
		}
		internal void SetDialog([In] bool Value)
		{
			if (Value != Dialog)
			{
				// Dialog mode shows OK, Cancel and the Exit action; the File menu header is
				// rechecked since Exit is one of its items.
				FDialog = Value;
				bbOk.Visible = FDialog;
				bbCancel.Visible = FDialog;
				FileExit1.Visible = FDialog;
				File1.Visible = IEHelperFunctions.IsSubmenuVisible(File1);
			}
		}
		protected internal void FindText()
		{
			var Memo = mmOutput;
			int StartPos;
			// Positions here are 1-based. With a selection, searching starts just after it:
			// SelStart 4 and SelLength 3 give StartPos 8, the 1-based index of the first
			// unselected character.
			if (Memo.SelLength != 0)
				StartPos = Memo.SelStart + Memo.SelLength + 1;
			else
				StartPos = 1;
			int Pos, Offset;
			var s = Memo.Text ?? "";
			Offset = s.Length - StartPos + 1;
			// Rest is the text from StartPos on; past the end it is empty.
			string Rest = (Offset > 0) ? s.Substring(StartPos - 1, Offset) : "";
			string Target = FindDialog1.FindText ?? "";
			// Pos is the 1-based match index within Rest, or 0 for no match; an empty search
			// string always counts as not found. Without match case both sides are lowercased.
			if (0 != ((int)FindDialog1.Options & (1 << (int)Borland.Vcl.TFindOption.frMatchCase)))
				Pos = Target.Length == 0 ? 0 : Rest.IndexOf(Target, System.StringComparison.Ordinal) + 1;
			else
				Pos = Target.Length == 0 ? 0 : SysUtils.LowerCase(Rest).IndexOf(SysUtils.LowerCase(Target), System.StringComparison.Ordinal) + 1;
			if (Pos != 0)
			{
				Memo.SetFocus();
				// Converts back to the 0-based SelStart: in "abcXabcX", searching "abc" after
				// selecting the first "abc" gives StartPos 4, Rest "XabcX", Pos 2, SelStart 4 + 2
				// - 2 = 4.
				Memo.SelStart = StartPos + Pos - 2;
				Memo.SelLength = FindDialog1.FindText?.Length ?? 0;
			}
			else
				Dialogs.MessageDlg("Search string '" + FindDialog1.FindText + "' not found", Borland.Vcl.TMsgDlgType.mtInformation, (Borland.Vcl.TMsgDlgButtons)(1 << (int)Borland.Vcl.TMsgDlgBtn.mbOK), 0);
		}
		protected internal bool Local
		{
			get
			{
				bool Result = this.FLocal;
				return Result;
			}
		}
		protected internal TInferenceEngine EventsIE
		{
			get
			{
				TInferenceEngine Result = this.FEventsIE;
				return Result;
			}
		}
		protected internal int TemplateId
		{
			get
			{
				int Result = this.FTemplateId;
				return Result;
			}
		}
		public TIEConsoleDlg(System.ComponentModel.Component AOwner, TInferenceEngine InferenceEngine, bool Local) : base(AOwner)
		{
			FViewHeights = new int[4];
			// Always creates a fresh engine of the same runtime type as the one passed in, with a
			// null owner. In local mode that copy is the one the console works on, so the caller's
			// engine is not changed.
			// FormCreate ran inside base(): it wired this form's handlers and the four dialogs to
			// an engine of its own. They move to the fresh engine here.
			TInferenceEngine FormEngine = FInferenceEngine1;
			FInferenceEngine1 = System.Activator.CreateInstance(InferenceEngine.GetType(), new object[] { null }) as TInferenceEngine;
			IEHelperFunctions.SwapEvents(FInferenceEngine1, FormEngine);
			FactsDialog1.Engine = InferenceEngine1;
			FactTemplatesDialog1.Engine = InferenceEngine1;
			RulesDialog1.Engine = InferenceEngine1;
			TypesDialog1.Engine = InferenceEngine1;
			// Local is stored only after the engine replacement; until here it holds the true set
			// by FormCreate.
			FLocal = Local;
			if (Local)
				InferenceEngine1.Assign(InferenceEngine);
			else
			{
				// A second engine, owned by the form, is swapped with the fresh engine that now
				// holds this form's handlers; then the caller's engine becomes InferenceEngine1.
				FEventsIE = new TInferenceEngine(this);
				IEHelperFunctions.SwapEvents(FEventsIE, InferenceEngine1);
				FInferenceEngine1 = InferenceEngine;
				// These dialogs already exist because FormCreate has run by this point. They must
				// be re-pointed to the caller's engine.
				FactsDialog1.Engine = InferenceEngine1;
				FactTemplatesDialog1.Engine = InferenceEngine1;
				RulesDialog1.Engine = InferenceEngine1;
				TypesDialog1.Engine = InferenceEngine1;
				// This call involves the caller's engine and FEventsIE; FormClose calls SwapEvents
				// on the same pair when the form closes.
				IEHelperFunctions.SwapEvents(InferenceEngine1, FEventsIE);
				// The lists are filled by replaying the caller's current agenda, facts, templates
				// and rules through this form's handlers, the same way SetViewEvents does.
				lbAgenda.Items.BeginUpdate();
				int I;
				try
				{
					lbAgenda.Items.Clear();
					I = 0;
					int stop = InferenceEngine1.Agenda.Count - 1;
					if (I <= stop)
					{
						do
						{
							InferenceEngine1AddActivation(InferenceEngine1, I, InferenceEngine1.get_AgendaItem(I));
							I++;
						}
						while (I <= stop);
					}
				}
				finally
				{
					lbAgenda.Items.EndUpdate();
				}
				lbFacts.Items.BeginUpdate();
				try
				{
					lbFacts.Items.Clear();
					I = 0;
					int stop = InferenceEngine1.Facts.Count - 1;
					if (I <= stop)
					{
						do
						{
							InferenceEngine1Assertion(InferenceEngine1, InferenceEngine1.Facts[I]);
							I++;
						}
						while (I <= stop);
					}
				}
				finally
				{
					lbFacts.Items.EndUpdate();
				}
				lbFactTemplates.Items.BeginUpdate();
				try
				{
					lbFactTemplates.Items.Clear();
					I = 0;
					int stop = InferenceEngine1.FactTemplates.Count - 1;
					if (I <= stop)
					{
						do
						{
							InferenceEngine1NewFactTemplate(InferenceEngine1, InferenceEngine1.FactTemplates[I]);
							I++;
						}
						while (I <= stop);
					}
				}
				finally
				{
					lbFactTemplates.Items.EndUpdate();
				}
				lbRules.Items.BeginUpdate();
				try
				{
					lbRules.Items.Clear();
					I = 0;
					int stop = InferenceEngine1.Rules.Count - 1;
					if (I <= stop)
					{
						do
						{
							InferenceEngine1AddRule(InferenceEngine1, InferenceEngine1.Rules[I]);
							I++;
						}
						while (I <= stop);
					}
				}
				finally
				{
					lbRules.Items.EndUpdate();
				}
			}
		}
		/// <summary>
		/// Setting it runs SetDialog, which acts only on a change.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool Dialog
		{
			get
			{
				bool Result = FDialog;
				return Result;
			}
			
			set
			{
				SetDialog(value);
			}
		}
		/// <summary>
		/// When true, every guarded action handler runs even if its action is hidden; FormCreate
		/// sets it to true.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool AllowCheats
		{
			get
			{
				bool Result = FAllowCheats;
				return Result;
			}
			
			set
			{
				FAllowCheats = value;
			}
		}
		/// <summary>
		/// Read by btnSubmitClick; FormCreate turns it on.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool EchoInput
		{
			get
			{
				bool Result = FEchoInput;
				return Result;
			}
			
			set
			{
				FEchoInput = value;
			}
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public string InputCursor
		{
			get
			{
				string Result = FInputCursor;
				return Result;
			}
			
			set
			{
				FInputCursor = value;
			}
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public TValidActions ValidActions
		{
			get
			{
				TValidActions Result = FValidActions;
				return Result;
			}
			
			set
			{
				SetValidActions(value);
			}
		}
		/// <summary>
		/// Setting it runs SetValidViews, which re-lays out and refills the views when the set
		/// changes.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public TValidViews ValidViews
		{
			get
			{
				TValidViews Result = FValidViews;
				return Result;
			}
			
			set
			{
				SetValidViews(value);
			}
		}
		/// <summary>
		/// Read-only; the constructor may point it at the caller's engine.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public TInferenceEngine InferenceEngine1
		{
			get
			{
				TInferenceEngine Result = this.FInferenceEngine1;
				return Result;
			}
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public TFactsDialog FactsDialog1
		{
			get
			{
				TFactsDialog Result = this.FFactsDialog1;
				return Result;
			}
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public TFactTemplatesDialog FactTemplatesDialog1
		{
			get
			{
				TFactTemplatesDialog Result = this.FFactTemplatesDialog1;
				return Result;
			}
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public TRulesDialog RulesDialog1
		{
			get
			{
				TRulesDialog Result = this.FRulesDialog1;
				return Result;
			}
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public TDefinedTypesDialog TypesDialog1
		{
			get
			{
				TDefinedTypesDialog Result = this.FTypesDialog1;
				return Result;
			}
		}
		/// <summary>
		/// C# runs this initializer before the base constructor, so the array already exists when
		/// FormCreate copies heights into it during base().
		/// </summary>
		internal int[] FViewHeights = new int[4];
		
		/// <summary>
		/// Builds the form without a caller's engine: it keeps the engine FormCreate created, in
		/// local mode and with no EventsIE.
		/// </summary>
		public TIEConsoleDlg(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		/// <summary>
		/// Returns the group box when exactly one view is on, and null when none or several are;
		/// e.g. with agenda and rules on, agenda is picked first, then rules finds a result already
		/// set and clears it.
		/// </summary>
		private static Borland.Vcl.TGroupBox GetTheOnlyView([In] TIEConsoleDlg Self)
		{
			Borland.Vcl.TGroupBox Result = null;
			if (0 != ((int)Self.ValidViews & (1 << (int)TValidView.vvAgenda)))
				Result = Self.gbAgenda;
			if (0 != ((int)Self.ValidViews & (1 << (int)TValidView.vvFacts)))
			{
				if (Result != null)
					return null;
				else
					Result = Self.gbFactBase;
			}
			if (0 != ((int)Self.ValidViews & (1 << (int)TValidView.vvFactTemplates)))
			{
				if (Result != null)
					return null;
				else
					Result = Self.gbFactTemplates;
			}
			if (0 != ((int)Self.ValidViews & (1 << (int)TValidView.vvRules)))
			{
				if (Result != null)
					Result = null;
				else
					Result = Self.gbRules;
			}
			return Result;
		}
		
		/// <summary>
		/// Returns the enabled view with the highest ordinal. If none is enabled it returns
		/// vvAgenda, but SetLayout then hides every box anyway.
		/// </summary>
		private static TValidView FindAnyView([In] TIEConsoleDlg Self)
		{
			for (int View = (int)TValidView.vvRules; View >= (int)TValidView.vvAgenda; View--)
			{
				if (0 != ((int)Self.ValidViews & (1 << View)))
					return (TValidView)View;
			}
			return TValidView.vvAgenda;
		}
		
		private static void SetLayout([In] TIEConsoleDlg Self)
		{
			// Three layouts: one view fills the panel; all four get their saved heights; otherwise
			// the saved heights are restored and the highest enabled view is made alClient to take
			// the space left by hidden ones. With facts and fact templates on, vvFactTemplates is
			// found and gbFactTemplates fills.
			var View = GetTheOnlyView(Self);
			if (View != null)
				View.Align = Borland.Vcl.TAlign.alClient;
			else if ((AllViews & ~(int)Self.ValidViews) == 0)
			{
				Self.RestoreViewHeights(Self.FViewHeights);
			}
			else
			{
				Self.RestoreViewHeights(Self.FViewHeights);
				switch (FindAnyView(Self))
				{
					case TValidView.vvAgenda:
						{
							Self.gbAgenda.Align = Borland.Vcl.TAlign.alClient;
						}
						break;
					case TValidView.vvFacts:
						{
							Self.gbFactBase.Align = Borland.Vcl.TAlign.alClient;
						}
						break;
					case TValidView.vvFactTemplates:
						{
							Self.gbFactTemplates.Align = Borland.Vcl.TAlign.alClient;
						}
						break;
					case TValidView.vvRules:
						{
							Self.gbRules.Align = Borland.Vcl.TAlign.alClient;
						}
						break;
				}
			}
			// Visibility is set after alignment, so a hidden box keeps its alignment but takes no
			// space.
			Self.gbRules.Visible = 0 != ((int)Self.ValidViews & (1 << (int)TValidView.vvRules));
			Self.gbFactTemplates.Visible = 0 != ((int)Self.ValidViews & (1 << (int)TValidView.vvFactTemplates));
			Self.gbFactBase.Visible = 0 != ((int)Self.ValidViews & (1 << (int)TValidView.vvFacts));
			Self.gbAgenda.Visible = 0 != ((int)Self.ValidViews & (1 << (int)TValidView.vvAgenda));
		}
	}
}
