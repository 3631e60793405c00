/*
 * Edits the rules of an inference engine. The form owns its own engine, FIE, created in
 * FormCreate; the IE setter copies another engine into it. Rules are listed in tvRules, and the
 * engine's add and remove callbacks, wired on first show, keep that tree in step. A private
 * working copy, CurrentRule, is shown as trimmed IF and THEN lines, either in list boxes with an
 * inline editor (eEdit) or in free-form memos. UpdateCurrentRule parses those lines back into a
 * rule, and the add, replace and delete actions push that rule into IE.Rules. Drags from the
 * template tree, the function list and the rule tree are turned into insertable text by
 * GetDragDropString.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Units;
using SolriRio.AI.Inference.Editors.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
using Forms = Borland.Vcl.Units.Forms;
using SysUtils = Borland.Vcl.Units.SysUtils;
using VclControls = Borland.Vcl.Units.Controls;

namespace SolriRio.AI.Inference.Editors
{
	public partial class TRulesEditDlg : Borland.Vcl.TForm
	{
		public Borland.Vcl.TSaveDialog SaveDialog1;
		public Borland.Vcl.TOpenDialog OpenDialog1;
		public Borland.Vcl.TStatusBar StatusBar1;
		public Borland.Vcl.TActionList ActionList1;
		public Borland.Vcl.TPanel Panel1;
		public Borland.Vcl.TGroupBox gbRules;
		public Borland.Vcl.TTreeView tvRules;
		public Borland.Vcl.TSplitter Splitter3;
		public Borland.Vcl.TAction actNewRule;
		public Borland.Vcl.TAction actReplaceRule;
		public Borland.Vcl.TAction actDeleteRule;
		public Borland.Vcl.TAction actAddRule;
		public Borland.Vcl.TPopupMenu PopupMenu1;
		public Borland.Vcl.TMenuItem ExpandAll1;
		public Borland.Vcl.TMenuItem CollapseAll1;
		public Borland.Vcl.TAction actExpandAll;
		public Borland.Vcl.TAction actCollapseAll;
		public Borland.Vcl.TPageControl pcDisplay;
		public Borland.Vcl.TTabSheet tsFactTemplates;
		public Borland.Vcl.TTreeView tvFactTemplates;
		public Borland.Vcl.TTabSheet tsFunctions;
		public Borland.Vcl.TListBox lbFunctions;
		public Borland.Vcl.TPanel Panel3;
		public Borland.Vcl.TEdit eSearch;
		public Borland.Vcl.TAction actClearRules;
		public Borland.Vcl.TSplitter Splitter1;
		public Borland.Vcl.TPanel Panel4;
		public Borland.Vcl.TPanel pnlRuleEditor;
		public Borland.Vcl.TLabel lblName;
		public Borland.Vcl.TLabel lblComment;
		public Borland.Vcl.TLabel lblSalience;
		public Borland.Vcl.TCheckBox cbVariableAssign;
		public Borland.Vcl.TPageControl pcRuleEditor;
		public Borland.Vcl.TTabSheet tsEditor;
		public Borland.Vcl.TSplitter Splitter2;
		public Borland.Vcl.TGroupBox gbIF;
		public Borland.Vcl.TGroupBox gbTHEN;
		public Borland.Vcl.TTabSheet tsFreeForm;
		public Borland.Vcl.TSplitter Splitter4;
		public Borland.Vcl.TGroupBox GroupBox1;
		public Borland.Vcl.TMemo mmThen;
		public Borland.Vcl.TGroupBox GroupBox2;
		public Borland.Vcl.TMemo mmIF;
		public Borland.Vcl.TEdit eEdit;
		public SolriRio.VCL.Controls.TGEdit eName;
		public SolriRio.VCL.Controls.TGEdit eComment;
		public Borland.Vcl.TButton btnClear;
		public Borland.Vcl.TBevel Bevel1;
		public Borland.Vcl.TBitBtn bbOk;
		public Borland.Vcl.TBitBtn bbCancel;
		public Borland.Vcl.TBitBtn bbHelp;
		public Borland.Vcl.TPanel pnlTransfer;
		public Borland.Vcl.TSpeedButton sbAdd;
		public Borland.Vcl.TSpeedButton sbReplace;
		public Borland.Vcl.TSpeedButton sbDelete;
		public Borland.Vcl.TMemo mmFunctionDesc;
		public Borland.Vcl.TSplitter Splitter5;
		public Borland.Vcl.TMaskEdit meSalience;
		public SolriRio.VCL.Controls.TGListBox lbIF;
		public SolriRio.VCL.Controls.TGListBox lbTHEN;
		public Borland.Vcl.TMenuItem N1;
		public Borland.Vcl.TMenuItem Delete1;
		public Borland.Vcl.TCheckBox cbOneShot;
		public Borland.Vcl.TPanel sbToolbar;
		public Borland.Vcl.TImageList ImageList1;
		public Borland.Vcl.TAction actOpenFile;
		public Borland.Vcl.TAction actSaveFile;
		public Borland.Vcl.TAction actSaveAsFile;
		public Borland.Vcl.TPrintDialog PrintDialog1;
		public Borland.Vcl.TPrinterSetupDialog PrinterSetupDialog1;
		public Borland.Vcl.TAction actPrinterSetup;
		public Borland.Vcl.TAction actPrint;
		public Borland.Vcl.TSpeedButton sbNewRule;
		public Borland.Vcl.TSpeedButton sbClearRules;
		public Borland.Vcl.TSpeedButton sbOpenFile;
		public Borland.Vcl.TSpeedButton sbSaveFile;
		public Borland.Vcl.TSpeedButton sbSaveAsFile;
		public Borland.Vcl.TSpeedButton sbPrint;
		public Borland.Vcl.TSpeedButton sbPrintSetup;
		public Borland.Vcl.TSpeedButton sbTypeEditor;
		public Borland.Vcl.TSpeedButton sbFactTemplateEditor;
		public Borland.Vcl.TAction actEditFactTemplates;
		public Borland.Vcl.TAction actEditTypes;

		#region fields

		/// <summary>
		/// Set by lbIFClick when the selected line is blank. eEditChange then appends another empty
		/// item before writing, so the list keeps an empty last line to type into.
		/// </summary>
		internal bool FNewLineEdit;

		/// <summary>
		/// The application-wide OnHint handler that was in place before FormCreate took it over.
		/// FormDestroy puts it back.
		/// </summary>
		internal TNotifyEvent FOldOnHint;

		/// <summary>
		/// The engine owned by this form. SetIE copies into it rather than replacing it, so the
		/// dialogs and callbacks attached to this instance stay valid.
		/// </summary>
		internal TInferenceEngine FIE;

		/// <summary>
		/// Private copy of the rule being edited. SetCurrentRule frees the old copy and makes a new
		/// one, so callers keep ownership of any rule they pass in.
		/// </summary>
		internal TRule FCurrentRule;

		/// <summary>
		/// Which list box, lbIF or lbTHEN, the inline editor eEdit reads from and writes to. Null
		/// hides and disables eEdit.
		/// </summary>
		internal TListBox FEditListBox;

		/// <summary>
		/// Variable names already bound in the current rule. UpdateRuleEditor refills it, and each
		/// generated variable is added to it so later drags get different names.
		/// </summary>
		internal TStringList FRuleVariables;

		/// <summary>
		/// True shows the rule tree, toolbar and transfer buttons for editing many rules. False
		/// edits a single rule, which FormClose parses back when the form closes with OK.
		/// </summary>
		internal bool FMultiEdit;

		/// <summary>
		/// Used by actPrintExecute as the left offset and as the top and bottom limit on each page.
		/// SetPrintMargin keeps it at zero or above.
		/// </summary>
		internal int FPrintMargin;

		/// <summary>
		/// Flag set that decides which toolbar actions are visible and where SetOptions places
		/// their buttons.
		/// </summary>
		internal TIEDialogOptions FOptions;

		internal bool FEnableFactTemplateEditor;

		internal bool FEnableTypeEditor;

		internal TDefinedTypesDialog FTypesDialog;

		internal TFactTemplatesDialog FFactTemplatesDialog;


		#endregion
		#region internal methods

		/// <summary>
		/// Functions, templates and rules all live in the engine. These accessors forward to it, so
		/// the form keeps no second copy.
		/// </summary>
		internal TUserFunctions GetUserFunctions()
		{
			TUserFunctions result;

			result = IE.UserFunctions;
			return result;
		} // GetUserFunctions

		internal void SetUserFunctions(TUserFunctions Value)
		{
			IE.UserFunctions = Value;
		} // SetUserFunctions

		/// <summary>
		/// Shows or hides the rule tree, toolbar and transfer panel together, and picks help
		/// context 12 for multi-rule or 14 for single-rule editing. When multi-edit is switched on
		/// while the shared FirstShow flag is still set, it selects the first rule node and clears
		/// the flag, which FormShow also checks.
		/// </summary>
		internal void SetMultiEdit(bool Value)
		{
			if (Value != MultiEdit) 
			{
				FMultiEdit = Value;
				gbRules.Visible = MultiEdit;
				sbToolbar.Visible = MultiEdit;
				pnlTransfer.Visible = MultiEdit;
				if (MultiEdit) 
				{
					bbHelp.HelpContext = 12;
				}
				else
				{
					bbHelp.HelpContext = 14;
				}
				if (MultiEdit && RuleEditorForm.FirstShow) 
				{
					tvRules.Selected = tvRules.Items.GetFirstNode();
					RuleEditorForm.FirstShow =  false;
				}
			}
		} // SetMultiEdit

		internal void OnHint(object Sender)
		{
			// Shows the long part of the current application hint in the first status bar panel.
			StatusBar1.Panels[0].Text = VclControls.GetLongHint(Forms.Application.Hint);
		} // OnHint

		internal TFactTemplates GetFactTemplates()
		{
			TFactTemplates result;

			result = IE.FactTemplates;
			return result;
		} // GetFactTemplates

		internal void SetFactTemplates(TFactTemplates Value)
		{
			// Replaces the engine's templates, then rebuilds the template tree from the engine's
			// copy.
			IE.FactTemplates = Value;
			tvFactTemplates.Assign(IE.FactTemplates);
		} // SetFactTemplates

		internal TRules GetRules()
		{
			TRules result;

			result = IE.Rules;
			return result;
		} // GetRules

		internal void SetRules(TRules Value)
		{
			IE.Rules = Value;
		} // SetRules

		internal void SetCurrentRule(TRule Value)
		{
			// The equality check stops the current copy from being freed and then copied from
			// itself when it is passed back in. Because a new TRule is always made with Assign,
			// callers such as actNewRuleExecute can free their own rule straight after setting
			// this property.
			if (!object.Equals(CurrentRule, Value)) 
			{
				if (CurrentRule != null) 
				{
					CurrentRule.Free();
					FCurrentRule = null;
				}
				if (Value != null) 
				{
					FCurrentRule = new TRule(IE);
					CurrentRule.Assign(Value);
				}
				else
				{
					FCurrentRule = null;
				}
				this.UpdateRuleEditor();
			}
		} // SetCurrentRule

		/// <summary>
		/// Copies CurrentRule into the editor controls. With no rule it hides the editor panel and
		/// disables Add and Replace. Replace is enabled only when a tree node is selected.
		/// </summary>
		internal void UpdateRuleEditor()
		{
			if (CurrentRule == null) 
			{
				actAddRule.Enabled =  false;
				actReplaceRule.Enabled =  false;
				pnlRuleEditor.Visible =  false;
			}
			else
			{
				eEdit.Visible =  false;
				RuleVariables.Clear();
				actAddRule.Enabled =  true;
				actReplaceRule.Enabled = (tvRules.Selected != null);
				pnlRuleEditor.Visible =  true;
				eName.Text = CurrentRule.RuleName;
				eComment.Text = CurrentRule.Comment;
				meSalience.Text = CurrentRule.Salience.ToString();
				cbOneShot.Checked = CurrentRule.OneShot;
				lbIF.Items.BeginUpdate();
				try
				{
					// PrettyPrint returns multi-line text. Setting Items.Text splits it into one
					// item per line, and the loop trims indentation so each item is a single
					// editable clause.
					lbIF.Items.Text = IE.PrettyPrint(CurrentRule, TRuleConstruct.rcPattern);
					for (int Count = 0; Count <= lbIF.Items.Count-1; Count++)
					{
						lbIF.Items[Count ] = SysUtils.Trim(lbIF.Items[Count ]);
					}
					// The memo takes the lines before the empty item is added, so the free-form
					// view has no trailing blank. The list box keeps an empty last item as the
					// slot for a new line.
					mmIF.Lines = lbIF.Items;
					lbIF.Items.Add("");
				}
				finally
				{
					lbIF.Items.EndUpdate();
				}
				lbTHEN.Items.BeginUpdate();
				try
				{
					lbTHEN.Items.Text = IE.PrettyPrint(CurrentRule, TRuleConstruct.rcAction);
					for (int Count = 0; Count <= lbTHEN.Items.Count-1; Count++)
					{
						lbTHEN.Items[Count ] = SysUtils.Trim(lbTHEN.Items[Count ]);
					}
					mmThen.Lines = lbTHEN.Items;
					lbTHEN.Items.Add("");
				}
				finally
				{
					lbTHEN.Items.EndUpdate();
				}
				// Rebuilt from the rule's bindings, so variable generation avoids every name the
				// rule already uses.
				RuleVariables.Clear();
				for (int Count = 0; Count <= CurrentRule.BindingCount-1; Count++)
				{
					RuleVariables.Add(CurrentRule[Count].Name);
				}
			}
		} // UpdateRuleEditor

		/// <summary>
		/// Goes through the EditListBox property, so eEdit is only usable while it has a list to
		/// write into.
		/// </summary>
		internal void SetEditListBox(TListBox Value)
		{
			FEditListBox = Value;
			eEdit.Enabled = (EditListBox != null);
			eEdit.Visible = (EditListBox != null);
		} // SetEditListBox

		/// <summary>
		/// Engine callback for a newly added rule. It adds a top-level node captioned with the rule
		/// name, followed by the comment in quotes when there is one, and selects that node. For
		/// example, name R and comment x give the caption R  "x" with two spaces.
		/// actOpenFileExecute detaches tvRules.OnChange during a load, so these selections do not
		/// reload the editor each time.
		/// </summary>
		internal void OnAddRule(object Sender, TRule Rule)
		{
			TStrings SL = new TStringList();
			try
			{
				SL.Text = Rule.ToString();
				tvRules.Selected = tvRules.Items.AddObject(null, "", Rule);
				if (string.IsNullOrEmpty(Rule.Comment)) 
				{
					tvRules.Selected.Text = Rule.RuleName;
				}
				else
				{
					tvRules.Selected.Text = Rule.RuleName +"  "+ '"' + Rule.Comment + '"';
				}
				// The loop starts at 1 and skips the first line of the rule text, as the tree built
				// from the rules does. The rest of the lines become child nodes under the rule's top
				// node, and every node's Data points to the same rule.
				for (int Count = 1; Count <= SL.Count-1; Count++)
				{
					tvRules.Items.AddChildObject(tvRules.Selected, SysUtils.Trim(SL[Count ]), Rule);
				}
			}
			finally
			{
				SL.Free();
			}
		} // OnAddRule

		/// <summary>
		/// Engine callback for a removed rule. It deletes the rule's top node, found through
		/// FindRule. Clear stays enabled only while rules remain. If tvRules is null, the callback
		/// does nothing.
		/// </summary>
		internal void OnRemoveRule(object Sender, TRule Rule)
		{
			if (tvRules != null) 
			{
				TTreeNode Node;
				{
					TTreeView Tree = tvRules;
					Node = FindRule(Rule);
					if (Node != null) 
					{
						Tree.Items.Delete(Node);
					}
				}
				actClearRules.Enabled = (IE.Rules.Count > 0);
			}
		} // OnRemoveRule

		/// <summary>
		/// Keeps the function list in step with the engine, by name.
		/// </summary>
		internal void OnAddUserFunction(object Sender, IUserFunction UserFunction)
		{
			lbFunctions.Items.Add(UserFunction.FunctionName);
		} // OnAddUserFunction

		internal void OnRemoveUserFunction(object Sender, IUserFunction UserFunction)
		{
			int Index;
			// Removing a name that is not in the list is ignored.
			Index = lbFunctions.Items.IndexOf(UserFunction.FunctionName);
			if (Index > -1) 
			{
				lbFunctions.Items.Delete(Index);
			}
		} // OnRemoveUserFunction

		internal void OnNewFactTemplate(object Sender, IFactTemplate Template)
		{
			// Any new template rebuilds the whole template tree from the engine.
			tvFactTemplates.Items.Assign(IE.FactTemplates);
		} // OnNewFactTemplate

		/// <summary>
		/// Walks every node in GetNext order, parents before their children, and returns the first
		/// node whose Data is the given rule. OnAddRule adds the top node before its children, so
		/// the match is the rule's top node. Returns null if the rule is absent.
		/// </summary>
		internal TTreeNode FindRule(TRule Rule)
		{
			TTreeNode result;

			result = null;
			if (tvRules != null) 
			{
				TTreeView Tree = tvRules;
				result = Tree.Items.GetFirstNode();
				while (result != null && !object.Equals(result.Data, Rule))
				{
					result = result.GetNext();
				}
			}
			return result;
		} // FindRule

		/// <summary>
		/// Turns a drag source into the text to insert. If it returns an empty string, the drop
		/// handlers insert nothing. A slot or template dropped on the THEN side (lbTHEN, mmThen, or
		/// eEdit while it edits lbTHEN) becomes a variable reference. On the IF side it becomes the
		/// text of a new pattern. A rule gives its full text, a function gives its call form, and a
		/// tree view or list box gives its selected text.
		/// </summary>
		internal string GetDragDropString(object Sender, object Source)
		{
			string result;
			string Name;
			IIEValue Value;

			result = "";
			Name = "";
			Value = null;
			if (Source is TIEDragObject) 
			{
				TIEDragObject DragObject = (TIEDragObject) Source;
				switch (DragObject.DragType)
				{
					case TIEDragType.idtSlot:
					case TIEDragType.idtTemplate:
						// THEN side: the parser generates a variable against RuleVariables, and
						// its text is returned.
						if (Sender == lbTHEN || Sender == mmThen || EditListBox == lbTHEN) 
						{
							if (DragObject.DragType == TIEDragType.idtTemplate) 
							{
								Value = IE.Parser.GenerateVariable(RuleVariables, DragObject.AsTemplate, "", false);
							}
							else
							{
								Value = IE.Parser.GenerateVariable(RuleVariables, IE.FactTemplates.get_Item(DragObject.AsFactSlot.GetTemplateName()), DragObject.AsFactSlot.Name, false);
							}
							result = Value.ToString();
						}
						else
						{
							// Temporary pattern, built only to render its text and freed in the
							// finally block.
							TIEPattern Pattern;
							if (DragObject.DragType == TIEDragType.idtTemplate) 
							{
								Pattern = new TIEPattern(null, DragObject.AsTemplate.TemplateName, IE.FactTemplates.get_Item(DragObject.AsTemplate.TemplateName), 0);
							}
							else
							{
								Pattern = new TIEPattern(null, DragObject.AsFactSlot.GetTemplateName(), IE.FactTemplates.get_Item(DragObject.AsFactSlot.GetTemplateName()), 0);
							}
							try
							{
								if (DragObject.DragType == TIEDragType.idtTemplate) 
								{
									// With variable assignment checked, the pattern gets a bound
									// name, and each slot gets a new variable test. Every
									// generated name is added to RuleVariables so none repeats.
									// Without it, every slot except the default slot is tested
									// against FCNil.
									if (cbVariableAssign.Checked) 
									{
										Value = IE.Parser.GenerateVariable(RuleVariables, DragObject.AsTemplate, "", true);
										RuleVariables.Add(Value.AsString );
										Pattern.BoundName = Value.AsString;
									}
									IStringIterator tempIterator = DragObject.AsTemplate.SlotNames;
									while (tempIterator.HasMoreElements())
									{
										Name = tempIterator.NextElement();
										if (cbVariableAssign.Checked) 
										{
											Value = IE.Parser.GenerateVariable(RuleVariables, DragObject.AsTemplate, Pattern.BoundName, Name, true);
											RuleVariables.Add(Value.AsString );
											Pattern.AddTest(Name, Value, 0, false, true);
										}
										else if (Name != IEConsts.SDefaultSlotName) 
										{
											Pattern.AddTest(Name, IEValue.FCNil, 0, false, true);
										}
									}
								}
								else
								{
									// Slot drag: a pattern over the slot's template with a test on
									// that one slot only.
									if (cbVariableAssign.Checked) 
									{
										Value = IE.Parser.GenerateVariable(RuleVariables, IE.FactTemplates.get_Item(DragObject.AsFactSlot.GetTemplateName()), DragObject.AsFactSlot.GetTemplateName(), DragObject.AsFactSlot.Name, true);
										RuleVariables.Add(Value.AsString );
										Pattern.BoundName = Value.AsString;
									}
									if (cbVariableAssign.Checked) 
									{
										Pattern.AddTest(DragObject.AsFactSlot.Name, Value, 0, false, true);
									}
									else if (Name != IEConsts.SDefaultSlotName) 
									{
										Pattern.AddTest(DragObject.AsFactSlot.Name, IEValue.FCNil, 0, false, true);
									}
								}
								result = Pattern.ToString();
							}
							finally
							{
								Pattern.Free();
							}
						}
						break;
		
					case TIEDragType.idtRule:
						result = DragObject.AsRule.ToString();
						break;
		
					case TIEDragType.idtFunction:
						// For example, a function named max gives "(max)".
						result = "(" + DragObject.AsFunction.FunctionName + ")";
						break;
				}
			}
			else if (Source is TTreeView) 
			{
				// Plain tree view and list box sources give their selected item's text unchanged.
				result = ((TTreeView) Source).Selected.Text;
			}
			else if (Source is TListBox) 
			{
				result = ((TListBox) Source).Items[((TListBox) Source).ItemIndex];
			}
			return result;
		} // GetDragDropString

		/// <summary>
		/// Adds the smallest integer suffix, starting at 1, that is not yet in RuleVariables, and
		/// records the result. For example, "x" with x1 and x2 taken gives x3. The result always
		/// has a suffix, even when the bare name is free.
		/// </summary>
		internal string GenerateUniqueBinding(string AName)
		{
			string result;
			int i;

			result = AName;
			i = 1;
			while (RuleVariables.IndexOf(result + i) > -1)
			{
				++i;
			}
			result = result + i;
			RuleVariables.Add(result);
			return result;
		} // GenerateUniqueBinding

		internal IIEValue GenerateUniqueVariable(string AName)
		{
			IIEValue result;

			// Wraps the unique name as a variable-typed value.
			result = new TIEValue(GenerateUniqueBinding(AName), TIEType.dtVariable);
			return result;
		} // GenerateUniqueVariable

		/// <summary>
		/// Same numbering, based on the template name alone or on the template name followed by the
		/// slot name. For example, template person and slot age give personage1 when that name is
		/// free.
		/// </summary>
		internal string GenerateUniqueVariable(TIEDragObject DragObject)
		{
			string result;
			int i;

			result = "";
			switch (DragObject.DragType)
			{
				case TIEDragType.idtSlot:
					result = DragObject.AsFactSlot.GetTemplateName() + DragObject.AsFactSlot.Name;
					break;
		
				case TIEDragType.idtTemplate:
					result = DragObject.AsTemplate.TemplateName;
					break;
			}
			i = 1;
			while (RuleVariables.IndexOf(result + i) > -1)
			{
				++i;
			}
			result = result + i;
			RuleVariables.Add(result);
			return result;
		} // GenerateUniqueVariable

		/// <summary>
		/// Builds a new rule from the editor controls and copies it into CurrentRule, which
		/// re-renders the editor. If parsing raises, the finally block still frees the temporary
		/// rule and CurrentRule is left unchanged.
		/// </summary>
		internal void UpdateCurrentRule()
		{
			TRule TempRule;
			TStrings CompiledPatterns = null;
			TempRule = new TRule(IE);
			try
			{
				TempRule.RuleName = eName.Text;
				TempRule.Comment = eComment.Text;
				// Salience text is trimmed and converted. StrToInt raises on non-numeric text, and
				// zero leaves the new rule's default salience alone. For example, " 5 " gives 5.
				if (SysUtils.StrToInt(SysUtils.Trim(meSalience.Text)) != 0) 
				{
					TempRule.Salience = SysUtils.StrToInt(SysUtils.Trim(meSalience.Text));
				}
				TempRule.OneShot = cbOneShot.Checked;
				// Tab 0 is the line editor, whose list boxes hold the text. Tab 1 is the free-form
				// memos. Patterns are parsed first because the action parser takes the
				// CompiledPatterns they produce.
				switch (pcRuleEditor.ActivePage.TabIndex)
				{
					case 0:
						IE.ParseRulePatterns(TempRule, ref CompiledPatterns, lbIF.Items.Text);
						IE.ParseRuleActions(TempRule, CompiledPatterns, lbTHEN.Items.Text);
						break;
		
					case 1:
						IE.ParseRulePatterns(TempRule, ref CompiledPatterns, mmIF.Lines.Text);
						IE.ParseRuleActions(TempRule, CompiledPatterns, mmThen.Lines.Text);
						break;
		
				}
				CurrentRule = TempRule;
			}
			finally
			{
				if (CompiledPatterns != null) CompiledPatterns.Free();
				TempRule.Free();
			}
		} // UpdateCurrentRule

		/// <summary>
		/// Copies the caller's engine into the form's own engine and forces static type checks.
		/// Later edits change only the form's engine.
		/// </summary>
		internal void SetIE(TInferenceEngine Value)
		{
			FIE.Assign(Value);
			FIE.TypeChecks = TTypeChecks.tcStatic;
		} // SetIE

		/// <summary>
		/// Shows the actions whose flags are set, hides the toolbar when no flag is set, and lays
		/// out the file and print buttons left to right. With L = sbNewRule.Left, W = its width and
		/// every flag set, the buttons go to: Open at L+2W+6, Save at L+3W+6, Save As at L+4W+6,
		/// Print at L+5W+12 (a second 6-pixel gap is added because Left has moved past L), and
		/// Print Setup at L+6W+12.
		/// </summary>
		internal void SetOptions(TIEDialogOptions Value)
		{
			if (Value != Options) 
			{
				FOptions = Value;
				sbToolbar.Visible = !(Options == 0);
				actNewRule.Visible = ((int) (Options) & (int) (TIEDialogOptions.doNew)) != 0;
				actClearRules.Visible = ((int) (Options) & (int) (TIEDialogOptions.doNew)) != 0;
				actOpenFile.Visible = ((int) (Options) & (int) (TIEDialogOptions.doOpen)) != 0;
				actSaveFile.Visible = ((int) (Options) & (int) (TIEDialogOptions.doSave)) != 0;
				actSaveAsFile.Visible = ((int) (Options) & (int) (TIEDialogOptions.doSaveAs)) != 0;
				actPrint.Visible = ((int) (Options) & (int) (TIEDialogOptions.doPrint)) != 0;
				actPrinterSetup.Visible = ((int) (Options) & (int) (TIEDialogOptions.doPrintSetup)) != 0;
				int Left;
				Left = sbNewRule.Left;
				if (((int) (Options) & (int) (TIEDialogOptions.doNew)) != 0) 
				{
					Left = sbNewRule.Left + 2 * sbNewRule.Width + 6;
				}
				sbOpenFile.Left = Left;
				if (((int) (Options) & (int) (TIEDialogOptions.doOpen)) != 0) 
				{
					Left = Left + sbNewRule.Width;
				}
				sbSaveFile.Left = Left;
				if (((int) (Options) & (int) (TIEDialogOptions.doSave)) != 0) 
				{
					Left = Left + sbNewRule.Width;
				}
				sbSaveAsFile.Left = Left;
				if (((int) (Options) & (int) (TIEDialogOptions.doSaveAs)) != 0) 
				{
					Left = Left + sbNewRule.Width;
				}
				if (Left > sbNewRule.Left) 
				{
					Left = Left + 6;
				}
				sbPrint.Left = Left;
				if (((int) (Options) & (int) (TIEDialogOptions.doPrint)) != 0) 
				{
					Left = Left + sbNewRule.Width;
				}
				sbPrintSetup.Left = Left;
			}
		} // SetOptions

		/// <summary>
		/// A negative value is stored as 0, so -5 gives 0.
		/// </summary>
		internal void SetPrintMargin(int Value)
		{
			if (Value != PrintMargin) 
			{
				if (Value < 0) 
				{
					FPrintMargin = 0;
				}
				else
				{
					FPrintMargin = Value;
				}
			}
		} // SetPrintMargin
		#endregion
		#region EditListBox

		internal TListBox EditListBox
		{
			get
			{
				TListBox result;

				result = FEditListBox;
				return result;
			}
			set
			{
				SetEditListBox(value);
			}
		} // EditListBox

		#endregion
		#region OldOnHint

		/// <summary>
		/// These accessors lock on the form instance. The event's add replaces the stored handler
		/// rather than combining with it, and remove clears it only when the same handler is
		/// passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal TNotifyEvent get_OldOnHint()
		{
			TNotifyEvent result;

			result = FOldOnHint;
			return result;
		} // get_OldOnHint

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal void set_OldOnHint(TNotifyEvent Value)
		{
			FOldOnHint = Value;
		} // set_OldOnHint

		[Browsable(false)]
		internal event TNotifyEvent OldOnHint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OldOnHint(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (object.ReferenceEquals(get_OldOnHint(), value))
				{
					set_OldOnHint(null);
				}
			}
		} // OldOnHint

		#endregion
		#region RuleVariables

		/// <summary>
		/// Read-only. The list is created in FormCreate and freed in FormDestroy.
		/// </summary>
		internal TStringList RuleVariables
		{
			get
			{
				TStringList result;

				result = FRuleVariables;
				return result;
			}
		} // RuleVariables

		#endregion
		#region EnableFactTemplateEditor

		/// <summary>
		/// Enables and shows, or disables and hides, the template editor action together.
		/// </summary>
		internal void SetEnableFactTemplateEditor(bool Value)
		{
			if (Value != FEnableFactTemplateEditor) 
			{
				FEnableFactTemplateEditor = Value;
				actEditFactTemplates.Enabled = Value;
				actEditFactTemplates.Visible = Value;
			}
		} // EnableFactTemplateEditor

		#endregion
		#region EnableTypeEditor

		/// <summary>
		/// Same pairing for the defined-types editor action.
		/// </summary>
		internal void SetEnableTypeEditor(bool Value)
		{
			if (Value != EnableTypeEditor) 
			{
				FEnableTypeEditor = Value;
				actEditTypes.Enabled = Value;
				actEditTypes.Visible = Value;
			}
		} // EnableTypeEditor

		#endregion
		#region FactTemplatesDialog

		internal TFactTemplatesDialog FactTemplatesDialog
		{
			get
			{
				TFactTemplatesDialog result;

				result = FFactTemplatesDialog;
				return result;
			}
		} // FactTemplatesDialog

		#endregion
		#region TypesDialog

		internal TDefinedTypesDialog TypesDialog
		{
			get
			{
				TDefinedTypesDialog result;

				result = FTypesDialog;
				return result;
			}
		} // TypesDialog

		#endregion
		#region NewLineEdit

		internal bool NewLineEdit
		{
			get
			{
				bool result;

				result = FNewLineEdit;
				return result;
			}
		} // NewLineEdit

		#endregion
		#region own event handlers

		/// <summary>
		/// The engine is created first because the dialogs and properties set below read IE. Both
		/// dialogs share that engine, so their edits go straight into it. FOptions is assigned
		/// directly, bypassing SetOptions, so the designed toolbar layout stays. FirstShow is set
		/// so FormShow runs its one-time setup.
		/// </summary>
		public void FormCreate(object Sender) {
			FIE = new TInferenceEngine(this );
			tvRules.OnCompare = tvRulesComparedotNET;
			set_OldOnHint(Forms.Application.OnHint);
			Forms.Application.OnHint = OnHint;
			FMultiEdit = true;
			FEnableFactTemplateEditor = true;
			FEnableTypeEditor = true;
			FTypesDialog = new TDefinedTypesDialog(this);
			TypesDialog.Engine = IE;
			TypesDialog.Caption = "Edit Defined Types";
			FFactTemplatesDialog = new TFactTemplatesDialog(this);
			FFactTemplatesDialog.Engine = IE;
			FFactTemplatesDialog.Caption = "Edit Fact Templates";
			FRuleVariables = new TStringList();
			RuleEditorForm.FirstShow = true;
			sbDelete.Caption = "";
			FOptions = TIEDialogOptions.doNew | TIEDialogOptions.doOpen | TIEDialogOptions.doSave | TIEDialogOptions.doSaveAs | TIEDialogOptions.doPrint | TIEDialogOptions.doPrintSetup;
			FPrintMargin = IEConsts.DefaultPrintMargin;
		} // FormCreate

		/// <summary>
		/// Loads a blank rule into the editor. The temporary rule can be freed because CurrentRule
		/// keeps its own copy. Focus then moves to the name field.
		/// </summary>
		public void actNewRuleExecute(object Sender) {
			TRule Rule;
			Rule = new TRule(IE);
			try
			{
				CurrentRule = Rule;
			}
			finally
			{
				Rule.Free();
			}
			ActiveControl = eName;
		} // actNewRuleExecute

		public void lbIFDragOver(object Sender, object Source, int X, int Y, TDragState State, ref bool Accept)
		{
			// Accepts any drag object, reordering within the same control, the rule tree, and any
			// list box or memo.
			Accept = VclControls.IsDragObject(Source) || Source == Sender || Source == tvRules || Source is TListBox || Source is TMemo;
		} // lbIFDragOver

		/// <summary>
		/// Shared drop handler for the IF and THEN lists and memos. In a list box the drop point
		/// chooses the insert index. A point below the last item can give Items.Count, and clamping
		/// it to Count-1 inserts before the trailing empty line. Memos use index 0 for the list box
		/// insert.
		/// </summary>
		public void lbIFDragDrop(object Sender, object Source, int X, int Y)
		{
			int Index;
			if (Sender is TListBox) 
			{
				Index = ((TListBox) Sender).ItemAtPos(Borland.Vcl.Units.Types.Point(X, Y), false);
				if (Index >= ((TListBox) Sender).Items.Count) 
				{
					Index = ((TListBox) Sender).Items.Count - 1;
				}
			}
			else
			{
				Index = 0;
			}
			TListBox LB;
			TMemo MM;
			// Drops on the IF controls update lbIF and mmIF. All other drops update the THEN pair.
			if (Sender == lbIF || Sender == mmIF) 
			{
				LB = lbIF;
				MM = mmIF;
			}
			else
			{
				LB = lbTHEN;
				MM = mmThen;
			}
			// Text from elsewhere goes into both the memo, at its selection, and the list box, so
			// the two views match. A list box source loses its selected item, which makes the drop
			// a move. A drop onto the same list box reorders the selected item.
			if (Sender != Source) 
			{
				string S;
				S = GetDragDropString(Sender, Source);
				if (string.IsNullOrEmpty(S)) 
				{
					return;
				}
				MM.SelText = S;
				LB.Items.Insert(Index, S);
				if (Source is TListBox ) 
				{
					(Source as TListBox).Items.Delete((Source as TListBox).ItemIndex);
				}
			}
			else if (Sender is TListBox) 
			{
				((TListBox) Sender).Items.Move(((TListBox) Sender).ItemIndex, Index);
			}
			ActiveControl = (TWinControl) Sender;
		} // lbIFDragDrop

		/// <summary>
		/// Each node's Data is read as a template name. A top-level node, or any node of an ordered
		/// template, drags the whole template. Otherwise the node is walked up to level 1, and its
		/// text is dragged as a slot if the template has a slot of that name, or as the template if
		/// not.
		/// </summary>
		public void tvFactTemplatesStartDrag(object Sender, ref TDragObject DragObject)
		{
			TTreeNode Node;
			TTreeView tvFactTemplates = ((TTreeView) Sender);
			Node = tvFactTemplates.Selected;
			if (Node != null) 
			{
				if (FactTemplates.get_Item(Node.Data as string).Ordered || Node.Level == 0) 
				{
					DragObject = TIEDragObject.FromInterface(FactTemplates.get_Item(Node.Data as string));
				}
				else
				{
					while (Node.Level != 1)
					{
						Node = Node.Parent;
					}
					if (!FactTemplates.get_Item(Node.Data as string).ContainsSlot(Node.Text)) 
					{
						DragObject = TIEDragObject.FromInterface(FactTemplates.get_Item(Node.Data as string));
					}
					else
					{
						DragObject = TIEDragObject.FromInterface(FactTemplates.get_Item(Node.Data as string)[Node.Text]);
					}
				}
			}
		} // tvFactTemplatesStartDrag

		/// <summary>
		/// Accepts slot drags, and drag objects whose type falls from idtFunction up to, but not
		/// including, idtDefType in the enum's order. It also accepts tree views, itself, list
		/// boxes and memos. Everything else is refused.
		/// </summary>
		public void lbTHENDragOver(object Sender, object Source, int X, int Y, TDragState State, ref bool Accept)
		{
			if (VclControls.IsDragObject(Source)) 
			{
				TIEDragType DragType;
				DragType = ((TIEDragObject) Source).DragType;
				if (DragType == TIEDragType.idtSlot || DragType >= TIEDragType.idtFunction && DragType < TIEDragType.idtDefType) 
				{
					Accept = true;
					return;
				}
			}
			if (Source is TTreeView || Source == Sender || Source is TListBox || Source is TMemo) 
			{
				Accept = true;
			}
			else
			{
				Accept =  false;
			}
		} // lbTHENDragOver

		/// <summary>
		/// Shared by lbIF and lbTHEN, and also called from lbIFEnter and lbIFKeyDown. With a line
		/// selected, it points eEdit at that list and loads the line. A blank line marks the edit
		/// as a new line.
		/// </summary>
		public void lbIFClick(object Sender)
		{
			TListBox lb = ((TListBox) Sender);
			if (lb.ItemIndex == -1) 
			{
				eEdit.Visible =  false;
			}
			else
			{
				EditListBox = ((TListBox) Sender);
				eEdit.Text = lb.Items[lb.ItemIndex ];
				FNewLineEdit = string.IsNullOrEmpty(SysUtils.Trim(eEdit.Text));
			}
		} // lbIFClick

		/// <summary>
		/// Writes each change into the selected item as it is typed. Edit.Enabled is true only
		/// while an EditListBox is set.
		/// </summary>
		public void eEditChange(object Sender)
		{
			TEdit Edit = ((TEdit) Sender);
			if (Edit.Enabled) 
			{
				ActiveControl = Edit;
				if (NewLineEdit) 
				{
					// Editing the empty last line first appends another empty line, so one empty
					// line always remains at the end.
					EditListBox.Items.Add("");
				}
				EditListBox.Items[EditListBox.ItemIndex ] = Edit.Text;
				FNewLineEdit =  false;
			}
		} // eEditChange

		/// <summary>
		/// Up, Down and Enter move the list selection and call the list's OnClick, which reloads
		/// eEdit with the new line. Tab moves focus from the IF list to the THEN list, and from the
		/// THEN list to the OK button.
		/// </summary>
		public void eEditKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			switch (Key)
			{
				case 38: // VK_UP
					if (EditListBox.ItemIndex > 0) 
					{
						EditListBox.ItemIndex = EditListBox.ItemIndex - 1;
						EditListBox.OnClick.Invoke(EditListBox);
					}
					break;

				case 13: // VK_RETURN
				case 40: // VK_DOWN
					if (EditListBox.ItemIndex < EditListBox.Items.Count - 1) 
					{
						EditListBox.ItemIndex = EditListBox.ItemIndex + 1;
						EditListBox.OnClick.Invoke(EditListBox);
					}
					break;

				case 9: // VK_TAB
					if (EditListBox == lbIF) 
					{
						ActiveControl = lbTHEN;
					}
					else
					{
						ActiveControl = bbOk;
					}
					break;
			}
		} // eEditKeyDown

		/// <summary>
		/// Restores the saved hint handler. Setting CurrentRule to null frees the working copy
		/// through SetCurrentRule.
		/// </summary>
		public void FormDestroy(object Sender)
		{
			Forms.Application.OnHint = get_OldOnHint();
			CurrentRule = null;
			RuleVariables.Free();
		} // FormDestroy

		/// <summary>
		/// After a save or load, both dialogs get the same file name, so the next open or save
		/// defaults to it.
		/// </summary>
		public void bbSaveClick(object Sender)
		{
			if (SaveDialog1.Execute())
			{
				IE.SaveRules(SaveDialog1.FileName);
				OpenDialog1.FileName = SaveDialog1.FileName;
			}
		} // bbSaveClick

		public void bbLoadClick(object Sender)
		{
			if (OpenDialog1.Execute())
			{
				IE.LoadRules(OpenDialog1.FileName);
				SaveDialog1.FileName = OpenDialog1.FileName;
			}
		} // bbLoadClick

		/// <summary>
		/// Remembers the edit line position, then parses the editor into CurrentRule. A rule name
		/// that already exists raises EIEException and leaves IE.Rules unchanged. A separate copy
		/// is added, so the working copy stays with the form. The engine's callback creates the
		/// tree node, which is then selected and reloaded as CurrentRule. Reloading re-renders the
		/// lists, so the saved line index is restored afterwards.
		/// </summary>
		public void actAddRuleExecute(object Sender)
		{
			TRule Rule;
			int HoldIndex;
			if (EditListBox != null) 
			{
				HoldIndex = EditListBox.ItemIndex;
			}
			else
			{
				HoldIndex = -1;
			}
			UpdateCurrentRule();
			if (IE.Rules.ContainsKey(CurrentRule.RuleName)) 
			{
				throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SDuplicateRuleNames), new object[]{ CurrentRule.RuleName });
			}
			Rule = new TRule(IE);
			Rule.Assign(CurrentRule);
			IE.Rules.Add(Rule);
			tvRules.Selected = FindRule(Rule);
			CurrentRule = tvRules.Selected.Data as TRule;
			if (EditListBox != null) 
			{
				EditListBox.ItemIndex = HoldIndex;
			}
		} // actAddRuleExecute

		/// <summary>
		/// Parses the editor and keeps the rule's text, then deletes the selected rule and parses
		/// the text into a new rule. Deleting before actAddRuleExecute runs lets the edited rule
		/// keep the old name without failing the duplicate-name check.
		/// </summary>
		public void actReplaceRuleExecute(object Sender)
		{
			TRule Rule;
			string RuleText;
			if (tvRules.Selected != null) 
			{
				UpdateCurrentRule();
				RuleText = CurrentRule.ToString();
				actDeleteRuleExecute(Sender);
				Rule = IE.ParseRule(RuleText);
				try
				{
					CurrentRule = Rule;
				}
				finally
				{
					Rule.Free();
				}
				actAddRuleExecute(Sender);
			}
		} // actReplaceRuleExecute

		public void actDeleteRuleExecute(object Sender)
		{
			if (tvRules.Selected != null) 
			{
				// Every node of a rule, children included, has that rule as its Data, so deleting
				// works whichever line is selected. The engine's OnRemoveRule callback removes the
				// node.
				IE.Rules.Remove((tvRules.Selected.Data as TRule).RuleName);
			}
		} // actDeleteRuleExecute

		public void lbIFEnter(object Sender)
		{
			// Entering a list loads its selected line into the inline editor.
			lbIFClick(Sender);
		} // lbIFEnter

		/// <summary>
		/// Backspace and Delete remove the selected line unless it is the empty last line, then
		/// refresh the inline editor. Any other key selects the first line if none is selected and
		/// moves focus to eEdit.
		/// </summary>
		public void lbIFKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			switch (Key)
			{
				case 8: // VK_BACK
				case 46: // VK_DELETE
					TListBox LB;
					LB = ((TListBox) Sender);
					if (LB.ItemIndex != LB.Items.Count - 1 || !string.IsNullOrEmpty(SysUtils.Trim(LB.Items[LB.ItemIndex ]))) 
					{
						LB.Items.Delete(LB.ItemIndex);
						LB.OnClick.Invoke(Sender);
					}
					break;
		
				default:
					if (((TListBox) Sender).ItemIndex == -1) 
					{
						((TListBox) Sender).ItemIndex = 0;
					}
					lbIFClick(Sender);
					ActiveControl = eEdit;
					break;
			}
		} // lbIFKeyDown

		/// <summary>
		/// Resets the editor to a blank rule, the same way actNewRuleExecute does, but leaves focus
		/// where it is.
		/// </summary>
		public void btnClearClick(object Sender)
		{
			TRule Rule;
			Rule = new TRule(IE);
			try
			{
				CurrentRule = Rule;
			}
			finally
			{
				Rule.Free();
			}
		} // btnClearClick

		/// <summary>
		/// The popup's component is cast to a tree view, so this popup is expected only on tree
		/// views.
		/// </summary>
		public void actExpandAllExecute(object Sender) 
		{
			((TTreeView) PopupMenu1.PopupComponent).FullExpand();
		} // actExpandAllExecute

		public void actCollapseAllExecute(object Sender) 
		{
			((TTreeView) PopupMenu1.PopupComponent).FullCollapse();
		} // actCollapseAllExecute

		/// <summary>
		/// Only a rule's top node, or its first child, starts a drag. The node's Data is the rule
		/// being dragged.
		/// </summary>
		public void tvRulesStartDrag(object Sender, ref TDragObject DragObject)
		{
			TTreeView tvRules = ((TTreeView) Sender);
			if (tvRules.Selected != null) 
			{
				if (tvRules.Selected.Level == 0 || object.Equals(tvRules.Selected.Parent.getFirstChild(), tvRules.Selected)) 
				{
					DragObject = new TIEDragObject(tvRules.Selected.Data);
				}
			}
		} // tvRulesStartDrag

		/// <summary>
		/// Raises if the engine has no function with the selected name.
		/// </summary>
		public void lbFunctionsStartDrag(object Sender, ref TDragObject DragObject)
		{
			TListBox lbFunctions = ((TListBox) Sender);
			if (lbFunctions.ItemIndex != -1) 
			{
				if (IE.UserFunctions[lbFunctions.Items[lbFunctions.ItemIndex]] == null) 
				{
					throw new System.Exception("Trouble finding " + lbFunctions.Items[lbFunctions.ItemIndex]);
				}
				DragObject = TIEDragObject.FromInterface(IE.UserFunctions[lbFunctions.Items[lbFunctions.ItemIndex]]);
			}
		} // lbFunctionsStartDrag

		/// <summary>
		/// Copies the lines from the tab being left into the tab being shown, so both views hold
		/// the same clauses. The inline editor is hidden on every switch.
		/// </summary>
		public void pcRuleEditorChange(object Sender)
		{
			eEdit.Visible = false;
			TPageControl pcRuleEditor = ((TPageControl) Sender);
			switch (pcRuleEditor.ActivePage.TabIndex)
			{
				case 0:
					lbIF.Items = mmIF.Lines;
					lbTHEN.Items = mmThen.Lines;
					ActiveControl = lbIF;
					break;
		
				case 1:
					mmIF.Lines = lbIF.Items;
					mmThen.Lines = lbTHEN.Items;
					ActiveControl = mmIF;
					break;
			}
		} // pcRuleEditorChange

		/// <summary>
		/// Inserts the dragged text at the caret, then places the caret one character before its
		/// end. For example, dropping function max gives "(max)", 5 characters. From caret 3 the
		/// caret ends at 3+5-1 = 7, just inside the closing parenthesis, ready for arguments.
		/// </summary>
		public void eEditDragDrop(object Sender, object Source, int X, int Y)
		{
			TEdit eEdit = ((TEdit) Sender);
			if (Sender != Source) 
			{
				int SelStart;
				string S;
				S = GetDragDropString(Sender, Source);
				if (!string.IsNullOrEmpty(S)) 
				{
					SelStart = eEdit.SelStart + S.Length;
					eEdit.SelText = S;
					eEdit.SelStart = SelStart - 1;
				}
			}
		} // eEditDragDrop

		/// <summary>
		/// Incremental search. It selects the first function name that does not sort ordinally
		/// before the typed text, or the last name if every one does, and shows that function's
		/// comment and syntax. For example, with abs, max and min, typing "m" stops at max.
		/// </summary>
		public void eSearchChange(object Sender)
		{
			TListBox Functions = lbFunctions;
			if (Functions.Items.Count != 0) 
			{
				int Index;
				Index = 0;
				while (Index < Functions.Items.Count && string.CompareOrdinal((Sender as TEdit).Text, Functions.Items[Index ]) > 0)
				{
					++Index;
				}
				if (Index >= Functions.Items.Count)
				{
					Index = Functions.Items.Count - 1;
				}
				Functions.ItemIndex = Index;
				mmFunctionDesc.Lines.Text = IE.UserFunctions[Functions.Items[Functions.ItemIndex]].Comment + RSConstants.NewLineString + IE.Parser.GetSyntaxStatement(IE.UserFunctions[Functions.Items[Functions.ItemIndex]]);
			}
		} // eSearchChange

		/// <summary>
		/// Moves focus to the main control of the tab just shown.
		/// </summary>
		public void pcDisplayChange(object Sender)
		{
			TPageControl pcDisplay = ((TPageControl) Sender);
			switch (pcDisplay.ActivePage.TabIndex)
			{
				case 0:
					ActiveControl = tvFactTemplates;
					break;
		
				case 1:
					ActiveControl = eSearch;
					break;
			}
		} // pcDisplayChange

		/// <summary>
		/// Enter completes the search box with the selected function name and puts the caret at its
		/// end. It then inserts the function into the inline editor through the double-click
		/// handler. Key = 0 swallows the keystroke.
		/// </summary>
		public void eSearchKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			if (Key == 13) 
			{
				((TEdit) Sender).Text = lbFunctions.Items[lbFunctions.ItemIndex];
				TEdit eSearch = Sender as TEdit;
				string Value = lbFunctions.Items[lbFunctions.ItemIndex];
				eSearch.SelStart = Value == null ? 0 : Value.Length;
				lbFunctionsDblClick(lbFunctions);
				Key = 0;
			}
		} // eSearchKeyDown

		/// <summary>
		/// Works only while a function is selected and the inline editor is visible. The temporary
		/// drag object is freed once it has been inserted.
		/// </summary>
		public void lbFunctionsDblClick(object Sender)
		{
			TListBox lbFunctions = ((TListBox) Sender);
			if (lbFunctions.ItemIndex != -1 && eEdit.Visible) 
			{
				TIEDragObject tempObject = TIEDragObject.FromInterface(IE.UserFunctions[lbFunctions.Items[lbFunctions.ItemIndex]]);
				try
				{
					eEditDragDrop(eEdit, tempObject, 0, 0);
				}
				finally
				{
					tempObject.Free();
				}
			}
		} // lbFunctionsDblClick

		/// <summary>
		/// Updates the action states. Only a top-level node loads its rule into the editor, so
		/// selecting a clause line keeps the current rule. Replace is rechecked because loading can
		/// change CurrentRule.
		/// </summary>
		public void tvRulesChange(object Sender, TTreeNode Node)
		{
			TTreeView tvRules = ((TTreeView) Sender);
			actClearRules.Enabled = (IE.Rules.Count > 0);
			actDeleteRule.Enabled = (tvRules.Selected != null);
			actReplaceRule.Enabled = (tvRules.Selected != null && CurrentRule != null);
			if (tvRules.Selected != null && tvRules.Selected.Level <= 0) 
			{
				CurrentRule = tvRules.Selected.Data as TRule;
				actReplaceRule.Enabled = (tvRules.Selected != null && CurrentRule != null);
			}
		} // tvRulesChange

		/// <summary>
		/// One-time setup, guarded by the shared FirstShow flag. The rule tree is filled with
		/// sorting off, and switching to text sorting then orders it once through
		/// tvRulesComparedotNET. The engine callbacks are wired after the trees and the function
		/// list are filled, and from then on they keep those views in step.
		/// </summary>
		public void FormShow(object Sender)
		{
			actClearRules.Enabled = (IE.Rules.Count > 0);
			if (RuleEditorForm.FirstShow) 
			{
				if (MultiEdit) 
				{
					tvRules.SortType = TSortType.stNone;
					tvRules.Items.Assign(IE.Rules);
					tvRules.SortType = TSortType.stText;
				}
				FIE.set_OnAddRule(OnAddRule);
				FIE.set_OnRemoveRule(OnRemoveRule);
				FIE.set_OnNewFactTemplate(OnNewFactTemplate);
				FIE.set_OnAddUserFunction(OnAddUserFunction);
				FIE.set_OnRemoveUserFunction(OnRemoveUserFunction);
				tvFactTemplates.Items.Assign(IE.FactTemplates);
				lbFunctions.Items.Assign(IE.UserFunctions);
				if (MultiEdit) 
				{
					tvRules.Selected = tvRules.Items.GetFirstNode();
				}
				RuleEditorForm.FirstShow =  false;
			}
		} // FormShow

		public void actClearRulesExecute(object Sender)
		{
			// Drops the tree selection, then empties the engine's rule set.
			tvRules.Selected = null;
			IE.Rules.Clear();
		} // actClearRulesExecute

		/// <summary>
		/// In single-rule mode, closing with OK parses the editor into CurrentRule so the caller
		/// can read the result.
		/// </summary>
		public void FormClose(object Sender, ref TCloseAction Action)
		{
			if (!MultiEdit && ModalResult == VclControls.mrOk) 
			{
				UpdateCurrentRule();
			}
		} // FormClose

		/// <summary>
		/// Backspace and Delete in the rule tree run the delete action.
		/// </summary>
		public void tvRulesKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			switch (Key)
			{
				case 8: // VK_BACK
				case 46: // VK_DELETE
					actDeleteRule.Execute();
					break;
			}
		} // tvRulesKeyDown

		public void lbFunctionsClick(object Sender)
		{
			TListBox lbFunctions = ((TListBox) Sender);
			if (lbFunctions.ItemIndex > -1) 
			{
				mmFunctionDesc.Lines.Text = IE.UserFunctions[lbFunctions.Items[lbFunctions.ItemIndex]].Comment + RSConstants.NewLineString + IE.Parser.GetSyntaxStatement(IE.UserFunctions[lbFunctions.Items[lbFunctions.ItemIndex]]);
			}
		} // lbFunctionsClick

		/// <summary>
		/// Loads inside a tree batch update with OnChange detached. The finally block restores the
		/// handler even if the load raises, then selects the first node, which loads it into the
		/// editor.
		/// </summary>
		public void actOpenFileExecute(object Sender)
		{
			if (OpenDialog1.Execute())
			{
				tvRules.Items.BeginUpdate();
				TTVChangedEvent OldOnChange = tvRules.OnChange;
				tvRules.OnChange = null;
				try
				{
					IE.LoadRules(OpenDialog1.FileName);
				}
				finally
				{
					tvRules.OnChange = OldOnChange;
					tvRules.Items.EndUpdate();
					tvRules.Selected = tvRules.Items.GetFirstNode();
				}
				SaveDialog1.FileName = OpenDialog1.FileName;
			}
		} // actOpenFileExecute

		/// <summary>
		/// With no file name yet, this falls through to Save As. Save As runs this action again
		/// only after its dialog sets a name, so the loop ends. Cancelling saves nothing.
		/// </summary>
		public void actSaveFileExecute(object Sender)
		{
			if (string.IsNullOrEmpty(SaveDialog1.FileName)) 
			{
				actSaveAsFile.Execute();
			}
			else
			{
				IE.SaveRules(SaveDialog1.FileName);
				OpenDialog1.FileName = SaveDialog1.FileName;
			}
		} // actSaveFileExecute

		public void actSaveAsFileExecute(object Sender)
		{
			if (SaveDialog1.Execute())
			{
				actSaveFile.Execute();
			}
		} // actSaveAsFileExecute

		public void actPrinterSetupExecute(object Sender)
		{
			PrinterSetupDialog1.Execute();
		} // actPrinterSetupExecute

		/// <summary>
		/// Prints the engine's rule text line by line. Each line is measured on its text plus "A",
		/// so an empty line is measured as one letter tall. When Y would pass PageHeight minus the
		/// margin, a new page starts at the margin. For example, with margin 50 and page height
		/// 1000, a line reaching Y 960 moves to Y 50 on the next page. EndDoc runs even if printing
		/// raises.
		/// </summary>
		public void actPrintExecute(object Sender)
		{
			if (PrintDialog1.Execute())
			{
				TPrinter Printer = Borland.Vcl.Units.Printers.Printer();
				int Y;
				TStrings SL = new TStringList();
				try
				{
					SL.Text = IE.Rules.ToString();
					Printer.Title = "Rules";
					Printer.Copies = PrintDialog1.Copies;
					Printer.BeginDoc();
					int RuleLeft = PrintMargin;
					Y = PrintMargin;
					for (int Count = 0; Count <= SL.Count-1; Count++)
					{
						Y = Y + Printer.Canvas.TextHeight(SL[Count ] + "A");
						if (Y > Printer.PageHeight - PrintMargin) 
						{
							Printer.NewPage();
							Y = PrintMargin;
						}
						Printer.Canvas.TextOut(RuleLeft, Y, SL[Count]);
					}
				}
				finally
				{
					Printer.EndDoc();
					SL.Free();
				}
			}
		} // actPrintExecute

		public void actEditFactTemplatesExecute(object Sender)
		{
			// Passes the type-editor setting on to the templates dialog. Accepting that dialog
			// rebuilds the template tree.
			FactTemplatesDialog.EnableTypeEditor = EnableTypeEditor;
			if (FactTemplatesDialog.Execute())
			{
				tvFactTemplates.Items.Assign(IE.FactTemplates);
			}
		} // actEditFactTemplatesExecute

		public void actEditTypesExecute(object Sender)
		{
			TypesDialog.Execute();
		} // actEditTypesExecute

		public void PopupMenu1Popup(object Sender)
		{
			// The delete entry shows only when the popup opens over the rule tree.
			actDeleteRule.Visible = object.Equals(PopupMenu1.PopupComponent, tvRules);
		} // PopupMenu1Popup

		#endregion
		#region Actions

		/// <summary>
		/// Any pair involving a child node compares equal, so only rule nodes are ordered, by
		/// caption ignoring case. FormCreate wires only the .NET variant below, which has the same
		/// logic.
		/// </summary>
		protected internal void tvRulesCompareWin32(object Sender, TTreeNode Node1, TTreeNode Node2, int Data, ref int Compare)
		{
			if (Node1.Level > 0 || Node2.Level > 0) 
			{
				Compare = 0;
			}
			else
			{
				Compare = SysUtils.CompareText(Node1.Text, Node2.Text);
			}
		} // tvRulesCompareWin32

		protected internal void tvRulesComparedotNET(object Sender, TTreeNode Node1, TTreeNode Node2, object Data, ref int Compare)
		{
			if (Node1.Level > 0 || Node2.Level > 0) 
			{
				Compare = 0;
			}
			else
			{
				Compare = SysUtils.CompareText(Node1.Text, Node2.Text);
			}
		} // tvRulesComparedotNET

		/// <summary>
		/// Reading returns the form's own engine. Setting copies into it through SetIE.
		/// </summary>
		[Browsable(false)]
		public TInferenceEngine IE
		{
			get
			{
				TInferenceEngine result;

				result = FIE;
				return result;
			}
			set
			{
				SetIE(value);
			}
		} // IE

		/// <summary>
		/// Setting goes through SetCurrentRule, which stores a copy and refreshes the editor.
		/// </summary>
		[Browsable(false)]
		public TRule CurrentRule
		{
			get
			{
				TRule result;

				result = FCurrentRule;
				return result;
			}
			set
			{
				SetCurrentRule(value);
			}
		} // CurrentRule

		[Browsable(false)]
		public TUserFunctions UserFunctions
		{
			get
			{
				TUserFunctions result;

				result = GetUserFunctions();
				return result;
			}
			set
			{
				SetUserFunctions(value);
			}
		} // UserFunctions

		[Browsable(false)]
		public TFactTemplates FactTemplates
		{
			get
			{
				TFactTemplates result;

				result = GetFactTemplates();
				return result;
			}
			set
			{
				SetFactTemplates(value);
			}
		} // FactTemplates

		[Browsable(false)]
		public TRules Rules
		{
			get
			{
				TRules result;

				result = GetRules();
				return result;
			}
			set
			{
				SetRules(value);
			}
		} // Rules

		[Browsable(false)]
		public bool EnableFactTemplateEditor
		{
			get
			{
				bool result;

				result = FEnableFactTemplateEditor;
				return result;
			}
			set
			{
				SetEnableFactTemplateEditor(value);
			}
		} // EnableFactTemplateEditor

		[Browsable(false)]
		public bool EnableTypeEditor
		{
			get
			{
				bool result;

				result = FEnableTypeEditor;
				return result;
			}
			set
			{
				SetEnableTypeEditor(value);
			}
		} // EnableTypeEditor

		[Browsable(false)]
		public bool MultiEdit
		{
			get
			{
				bool result;

				result = FMultiEdit;
				return result;
			}
			set
			{
				SetMultiEdit(value);
			}
		} // MultiEdit

		[Browsable(false)]
		public TIEDialogOptions Options
		{
			get
			{
				TIEDialogOptions result;

				result = FOptions;
				return result;
			}
			set
			{
				SetOptions(value);
			}
		} // Options

		[Browsable(false)]
		public int PrintMargin
		{
			get
			{
				int result;

				result = FPrintMargin;
				return result;
			}
			set
			{
				SetPrintMargin(value);
			}
		} // PrintMargin
		#endregion
		#region constructors

		/// <summary>
		/// Runs RuleEditorForm's static initializer first. That class holds the FirstShow flag used
		/// by FormCreate, FormShow and SetMultiEdit.
		/// </summary>
		static TRulesEditDlg()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RuleEditorForm).TypeHandle);
		} // Create

		public TRulesEditDlg(System.ComponentModel.Component AOwner): base(AOwner)
		{
		} // Create

		[Borland.Delphi.TIdentifier("CreateNew")]
		public TRulesEditDlg(System.ComponentModel.Component AOwner, int Dummy, TCustomForm.__n42ae3995bb5a27f8201ec102 CreateMode): base(AOwner, Dummy, CreateMode)
		{
		} // CreateNew

		#endregion
	} // TRulesEditDlg
} // SolriRio.AI.Inference.Editors
