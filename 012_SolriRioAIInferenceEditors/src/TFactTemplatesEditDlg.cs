/*
 * Runs a dialog that edits an inference engine's fact templates in a tree view. Each template is a
 * root node, and its child nodes are slots (nodes with children) or its comment (a childless
 * node). FormCreate builds the engine, ties its defined-type events to the type editor frame,
 * fills the tree and syncs the panels. Selecting a node loads the template into eName and
 * eComment, or loads a clone of a slot into CurrentFactSlot. Slot edits pass through
 * AddTypeAndValue, which validates them, copies the clone back and rebuilds the slot node.
 * MyUpdating mutes change handlers while controls are filled from code.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using SolriRio.VCL.Controls;

namespace SolriRio.AI.Inference.Editors
{
	// Summary: Defines a property editor for fact templates.
	[TUnitName("SolriRio.AI.Inference.Editors.FactTemplateEditorForm")]
	public partial class TFactTemplatesEditDlg : TForm
	{
		public TPopupMenu PopupMenu1;
		public TMenuItem ExpandAll1;
		public TMenuItem CollapseAll1;
		public TMenuItem N1;
		public TMenuItem Rename1;
		public TMenuItem Delete1;
		public TMenuItem N2;
		public TMenuItem Cut1;
		public TMenuItem Copy1;
		public TStatusBar StatusBar1;
		public TOpenDialog OpenDialog1;
		public TSaveDialog SaveDialog1;
		public TActionList ActionList1;
		public TAction actNewSlot;
		public TAction actDelete;
		public TAction actMultiSlot;
		public TAction actSelectAllTypes;
		public TAction actSelectNoTypes;
		public TAction actDefaultDynamic;
		public TPanel Panel1;
		public TGroupBox gbTemplates;
		public TTreeView tvFactTemplates;
		public TBitBtn bbDelete;
		public TBitBtn bbNewSlot;
		public TSplitter Splitter1;
		public TPanel Panel2;
		public TGroupBox gbProperties;
		public TLabel lblName;
		public TLabel lblComment;
		public TGEdit eName;
		public TPanel pnlSlot;
		public TLabel lblSlotName;
		public TLabel lblSlotDefault;
		public TGEdit eSlotName;
		public TEdit eSlotDefault;
		public TCheckBox cbDefaultDynamic;
		public TBevel Bevel1;
		public TBitBtn bbOk;
		public TBitBtn bbCancel;
		public TBitBtn bbHelp;
		public TMemo eComment;
		public TPanel sbToolbar;
		public TSpeedButton sbNew;
		public TSpeedButton sbClear;
		public TSpeedButton sbOpenFile;
		public TSpeedButton sbSaveFile;
		public TSpeedButton sbSaveAsFile;
		public TSpeedButton sbPrint;
		public TSpeedButton sbPrintSetup;
		public TActionList ActionList2;
		public TAction actNew;
		public TAction actClear;
		public TAction actOpenFile;
		public TAction actSaveFile;
		public TAction actSaveAsFile;
		public TAction actPrinterSetup;
		public TAction actPrint;
		public TImageList ImageList1;
		public TPrintDialog PrintDialog1;
		public TPrinterSetupDialog PrinterSetupDialog1;
		public TIETypeEditorFrame IETypeEditorFrame1;
		public TSpeedButton sbTypeEditor;
		public TAction actEditTypes;
		public TCheckBox CheckBox1;
		
		/// <summary>
		/// Engine owned by this form. Every other member reaches it through IE, and the tree is
		/// built from its FactTemplates.
		/// </summary>
		internal TInferenceEngine FIE;
		/// <summary>
		/// Name of the slot in FactTemplate that the clone in FCurrentFactSlot writes back to. It
		/// is reset on selection and on new slots, and moves with each successful rename.
		/// </summary>
		internal string FOldSlotName;
		/// <summary>
		/// True while controls are filled from code, so eNameChange, eCommentChange and
		/// eSlotNameChange do nothing.
		/// </summary>
		internal bool FUpdating;
		internal IFactSlot FCurrentFactSlot;
		internal IFactTemplate FFactTemplate;
		internal int FPrintMargin;
		internal TIEDialogOptions FOptions;
		internal bool FEnableTypeEditor;
		internal TDefinedTypesDialog FTypesDialog;
		
		public void FormCreate(System.Object Sender)
		{
			// The previous hint handler is kept at unit level so FormDestroy can put it back. This
			// must run before the next line replaces it.
			SolriRio.AI.Inference.Editors.Units.FactTemplateEditorForm.OldOnHint = Borland.Vcl.Units.Forms.Application.OnHint;
			Borland.Vcl.Units.Forms.Application.OnHint = OnHint;
			FIE = new TInferenceEngine(this);
			// Static type checks are switched on for the engine built here.
			FIE.TypeChecks = TTypeChecks.tcStatic;
			
			FIE.set_OnAddDefinedType(InferenceEngine1AddDefinedType);
			FIE.set_OnClearDefinedTypes(InferenceEngine1ClearDefinedTypes);
			
			FIE.set_OnRemoveDefinedType(InferenceEngine1RemoveDefinedType);
			
			// The frame edits types against the same engine, so defined-type changes reach it
			// through the three handlers wired above.
			IETypeEditorFrame1.IE = IE;
			IETypeEditorFrame1.AllowTypeChange = true;
			IETypeEditorFrame1.set_OnChange(TypeOnChange);
			IETypeEditorFrame1.EnableNonImplicitEditing = false;
			
			FTypesDialog = new TDefinedTypesDialog(this);
			TypesDialog.Engine = this.IE;
			TypesDialog.Caption = "Edit Defined Types";
			
			// FOptions is assigned directly, so SetOptions' visibility and layout code does not
			// run here.
			FOptions = TIEDialogOptions.doNew | TIEDialogOptions.doOpen | TIEDialogOptions.doSave | TIEDialogOptions.doSaveAs | TIEDialogOptions.doPrint | TIEDialogOptions.doPrintSetup;
			FEnableTypeEditor = true;
			
			FPrintMargin = SolriRio.AI.Inference.Units.IEConsts.DefaultPrintMargin;
			
			// Fills the tree first, then runs the click handler once so the enabled states and
			// panels match the loaded templates.
			FillTreeView();
			tvFactTemplatesClick(tvFactTemplates);
		}
		
		public void ExpandAll1Click(System.Object Sender)
		{
			tvFactTemplates.FullExpand();
		}
		
		public void CollapseAll1Click(System.Object Sender)
		{
			tvFactTemplates.FullCollapse();
		}
		
		public void tvFactTemplatesMouseMove(System.Object Sender, TShiftState Shift, int X, int Y)
		{
			TTreeView TreeView1 = Sender as TTreeView;
			// In-place editing is allowed only on a selected node that has children. Childless
			// nodes, such as a template's comment node, stay read-only.
			TreeView1.ReadOnly = !((TreeView1.Selected ?? null) != null && TreeView1.Selected.Count != 0);
		}
		
		public void tvFactTemplatesClick(System.Object Sender)
		{
			MyUpdating = true;
			try
			{
				TTreeView TreeView1 = Sender as TTreeView;
				TTreeNode Node = null;
				if ((TreeView1.Selected ?? null) != null)
				{
					// Every node's Data holds its template's name, as stamped by
					// SetTemplateNameData, so any selected node resolves to its template.
					FactTemplate = IE.FactTemplates.get_Item(TreeView1.Selected.Data as string);
					if (TreeView1.Selected.Level != 0 && (TreeView1.Selected.Level != 1 || TreeView1.Selected.Count != 0))
					{
						if (TreeView1.Selected.Count == 0 && TreeView1.Selected.Level == 1)
						{
							Node = TreeView1.Selected.Parent;
						}
						else
						{
							Node = GetSlotTreeNode();
						}
						// If the current slot equals the template's slot under that node's text,
						// the handler returns without reloading the slot controls. The finally
						// block still clears MyUpdating.
						if ((CurrentFactSlot ?? null) != null && CurrentFactSlot.Equals(FactTemplate[Node.Text]))
						{
							return;
						}
					}
					else
					{
						// A template or comment node is selected, so no slot is being edited.
						FCurrentFactSlot = null;
					}
				}
				
				
				eName.Enabled = (TreeView1.Selected ?? null) != null;
				actNewSlot.Enabled = eName.Enabled;
				actDelete.Enabled = eName.Enabled;
				// Clear stays enabled while any template exists, even with nothing selected.
				actClear.Enabled = IE.FactTemplates.Count > 0;
				
				// The properties box is hidden only when no templates exist.
				gbProperties.Visible = IE.FactTemplates.Count > 0;
				
				eComment.Enabled = eName.Enabled;
				if (eName.Enabled)
				{
					eName.Text = FactTemplate.TemplateName;
					eComment.Text = FactTemplate.Comment;
					if (TreeView1.Selected.Level != 0 && (TreeView1.Selected.Level != 1 || TreeView1.Selected.Count != 0))
					{
						// The slot is edited on a clone. Changes reach the template only through
						// Assign in AddTypeAndValue, to the slot named OldSlotName (which follows its renames).
						FCurrentFactSlot = FactTemplate[Node.Text].Clone() as IFactSlot;
						pnlSlot.Visible = true;
						eSlotName.Text = CurrentFactSlot.Name;
						OldSlotName = CurrentFactSlot.Name;
						// SetSlotTypes reads the clone's default and type into the checkboxes and
						// the frame. This runs under MyUpdating, so setting them does not trigger
						// a write-back.
						eSlotDefault.Text = CurrentFactSlot.SlotDefault.ToString;
						SetSlotTypes(CurrentFactSlot.SlotDefault, CurrentFactSlot.SlotType);
						
						ActiveControl = eSlotName;
					}
					else
					{
						pnlSlot.Visible = false;
						ActiveControl = eName;
					}
				}
				else
				{
					pnlSlot.Visible = false;
				}
			}
			finally
			{
				MyUpdating = false;
			}
		}
		
		public void eNameChange(System.Object Sender)
		{
			if (!MyUpdating)
			{
				// Walks up to the root so that a rename typed while a slot or comment node is
				// selected still renames the template.
				TTreeNode Node = tvFactTemplates.Selected;
				while (Node.Parent != null)
				{
					Node = Node.Parent;
				}
				
				// The node text changes before validation. For an empty or duplicate name, the
				// tree shows the typed text while the template keeps its name and the status bar
				// shows the error.
				Node.Text = (Sender as TEdit).Text;
				if (Node.Text == "")
				{
					StatusBar1.Panels.get_Items(1).Text = "Please fill in a name";
				}
				else if ((IE.FindFactTemplate(Node.Text) ?? null) != null)
				{
					StatusBar1.Panels.get_Items(1).Text = "Duplicate name found";
				}
				else
				{
					// The template is found by the old name still in Data, then renamed.
					// SetTemplateNameData then re-stamps the new name on the root and on every
					// descendant.
					IE.FactTemplates.get_Item((Node.Data as string)).TemplateName = (Sender as TEdit).Text;
					SetTemplateNameData(Sender, Node);
					StatusBar1.Panels.get_Items(1).Text = "";
				}
			}
		}
		
		public void eCommentChange(System.Object Sender)
		{
			if (!MyUpdating)
			{
				TTreeNode Node = tvFactTemplates.Selected;
				while (Node.Parent != null)
				{
					Node = Node.Parent;
				}
				
				// Counts the leading children that have children (the slots) and stops at the
				// first childless one, the comment node. For children [slotA, slotB, comment], the
				// loop stops at index 2.
				int TemplateNumber = 0;
				int kIndex = 0;
				while (kIndex < Node.Count)
				{
					if (Node[kIndex].Count == 0)
					{
						break;
					}
					TemplateNumber = TemplateNumber + 1;
					kIndex = kIndex + 1;
				}
				
				Node[TemplateNumber].Text = (Sender as TCustomEdit).Text;
				(IE.FactTemplates.get_Item(Node[TemplateNumber].Data as string)).Comment = (Sender as TCustomEdit).Text;
				StatusBar1.Panels.get_Items(1).Text = "";
			}
		}
		
		public void eSlotNameChange(System.Object Sender)
		{
			if (!MyUpdating)
			{
				AddTypeAndValue();
			}
		}
		
		public void FormDestroy(System.Object Sender)
		{
			FFactTemplate = null;
			FCurrentFactSlot = null;
			// Restores the hint handler saved in FormCreate, so later hints no longer write to
			// this form's status bar.
			Borland.Vcl.Units.Forms.Application.OnHint = SolriRio.AI.Inference.Editors.Units.FactTemplateEditorForm.OldOnHint;
		}
		
		public void bbSaveClick(System.Object Sender)
		{
			// With no file chosen yet, saving falls through to Save As.
			if (SaveDialog1.FileName == "")
			{
				actSaveAsFile.Execute();
			}
			else
			{
				IE.SaveFactTemplates(SaveDialog1.FileName);
				// Copies the name to the open dialog so a later Open starts at the file just
				// saved.
				OpenDialog1.FileName = SaveDialog1.FileName;
			}
		}
		
		public void bbLoadClick(System.Object Sender)
		{
			if (OpenDialog1.Execute())
			{
				IE.LoadFactTemplates(OpenDialog1.FileName);
				FillTreeView();
				// Calls the tree's OnClick handler to resync the panels with the new templates. It
				// then copies the name to the save dialog so Save writes back to the loaded file.
				tvFactTemplates.OnClick(tvFactTemplates);
				SaveDialog1.FileName = OpenDialog1.FileName;
			}
		}
		
		public void FormCloseQuery(System.Object Sender, ref bool CanClose)
		{
			// CanCloseStatus at unit level vetoes one close when it holds mrCancel. It is then
			// reset to mrOk, so the next close attempt goes through.
			CanClose = !(SolriRio.AI.Inference.Editors.Units.FactTemplateEditorForm.CanCloseStatus == TModalResult.mrCancel);
			SolriRio.AI.Inference.Editors.Units.FactTemplateEditorForm.CanCloseStatus = TModalResult.mrOk;
		}
		
		public void actNewExecute(System.Object Sender)
		{
			// The name search starts at the current count and steps up past taken names. With
			// "FactTemplateName0" and "FactTemplateName2" present, it starts at 2, finds it taken,
			// and picks "FactTemplateName3".
			int Index = FactTemplates.Count;
			while (FactTemplates.ContainsKey("FactTemplateName" + Borland.Vcl.Units.SysUtils.IntToStr(Index)))
			{
				Index = Index + 1;
			}
			
			// Without this guard, setting eName.Text and eComment.Text would fire their change
			// handlers against the previously selected node and rename that template.
			MyUpdating = true;
			try
			{
				eName.Text = "FactTemplateName" + Borland.Vcl.Units.SysUtils.IntToStr(Index);
				eComment.Text = "Comment";
				FactTemplate = IE.CreateFactTemplate(eName.Text);
				FactTemplate.Comment = eComment.Text;
				// FillTreeViewNode adds the root node for the new template, and selecting it makes
				// later handlers read this template.
				FactTemplates.FillTreeViewNode(tvFactTemplates, null, FactTemplate).Selected = true;
				eName.Enabled = true;
				actNewSlot.Enabled = true;
				actDelete.Enabled = true;
				actClear.Enabled = true;
				eComment.Enabled = true;
				pnlSlot.Visible = false;
			}
			finally
			{
				MyUpdating = false;
			}
			gbProperties.Visible = true;
			ActiveControl = eName;
		}
		
		public void actNewSlotExecute(System.Object Sender)
		{
			MyUpdating = true;
			try
			{
				pnlSlot.Visible = true;
				FactTemplate = IE.FactTemplates.get_Item((tvFactTemplates.Selected.Data as string));
				// Picks the first free "SlotName" + number, starting at the slot count, just as
				// actNewExecute names templates.
				int SlotNumber = FactTemplate.SlotNames.Count;
				while (FactTemplate.ContainsSlot("SlotName" + Borland.Vcl.Units.SysUtils.IntToStr(SlotNumber)))
				{
					SlotNumber = SlotNumber + 1;
				}
				OldSlotName = "SlotName" + Borland.Vcl.Units.SysUtils.IntToStr(SlotNumber);
				// The new slot starts as a multislot with FCNilList as its default.
				FactTemplate.AddMultiSlot(OldSlotName, SolriRio.AI.Inference.Units.IEValue.FCNilList);
				
				TTreeNode TreeNode = tvFactTemplates.Selected;
				while (TreeNode.Parent != null)
				{
					TreeNode = TreeNode.Parent;
				}
				// The ordered slot an empty template is given (untyped __Data) gives way to the named slot.
				string D = SolriRio.AI.Inference.Units.IEConsts.SDefaultSlotName;
				// The default slot is removed only while it has no extended type info. Its tree
				// node is removed by matching text, scanning backwards so deletions do not shift
				// the indexes still to be checked.
				if (FactTemplate.ContainsSlot(D) && FactTemplate[D].ExtendedTypeInfo == null)
				{
					FactTemplate.RemoveSlot(D);
					for (int i = TreeNode.Count - 1; i >= 0; i--) if (TreeNode[i].Text == D) TreeNode[i].Delete();
				}
				
				// FillNodeSlot builds the node for the new slot and returns it, and that node
				// becomes the selection. Selection must be non-null on entry; the action is
				// enabled only when a node is selected.
				tvFactTemplates.Selected = FactTemplates.FillNodeSlot(tvFactTemplates, TreeNode, FactTemplate, OldSlotName, true);
				
				ActiveControl = eSlotName;
			}
			finally
			{
				MyUpdating = false;
			}
		}
		
		public void actDeleteExecute(System.Object Sender)
		{
			StatusBar1.Panels.get_Items(1).Text = "";
			if (tvFactTemplates.Selected.Level == 0)
			{
				FactTemplates.Remove(tvFactTemplates.Selected.Data as string);
				// The index is taken before the delete, so the previous item in whole-tree order
				// gets selected next, which may be a slot of the template above. Deleting the
				// first item gives -1, clamped to 0, which after the delete is the next template.
				int Index = tvFactTemplates.Selected.AbsoluteIndex - 1;
				if (Index < 0)
				{
					Index = 0;
				}
				tvFactTemplates.Selected.Delete();
				if (tvFactTemplates.Items.Count > 0)
				{
					tvFactTemplates.Items[Index].Selected = true;
				}
				// Resyncs the panels. When the tree is now empty, nothing is selected, the buttons
				// are disabled and the properties box is hidden.
				tvFactTemplatesClick(tvFactTemplates);
			}
			else if (tvFactTemplates.Selected.Level == 1 && tvFactTemplates.Selected.Count > 0 || tvFactTemplates.Selected.Level == 2)
			{
				if (tvFactTemplates.Selected.Level == 2)
				{
					// For a node below a slot, the slot node is used instead. A childless level-1
					// node (the comment) matches neither branch and is left in place.
					tvFactTemplates.Selected = tvFactTemplates.Selected.Parent;
				}
				
				// The slot is removed from the template named by the node's Data, by the slot name
				// shown in the node text.
				IE.FactTemplates.get_Item((tvFactTemplates.Selected.Data as string)).RemoveSlot(tvFactTemplates.Selected.Text);
				TTreeNode ParentNode = tvFactTemplates.Selected.Parent;
				tvFactTemplates.Selected.Delete();
				tvFactTemplates.Selected = ParentNode;
				tvFactTemplatesClick(tvFactTemplates);
			}
		}
		
		public void actClearExecute(System.Object Sender)
		{
			IE.FactTemplates.Clear();
			tvFactTemplates.Items.Clear();
			tvFactTemplatesClick(tvFactTemplates);
		}
		
		public void tvFactTemplatesCustomDrawItem(TCustomTreeView Sender, TTreeNode Node, TCustomDrawState State, ref bool DefaultDraw)
		{
			// A non-empty panel 1 means the last edit failed, so the selected item is drawn on a
			// red brush until the error text is cleared.
			if ((State & TCustomDrawState.cdsSelected) != 0 && StatusBar1.Panels.get_Items(1).Text != "")
			{
				Sender.Canvas.Brush.Color = TColor.clRed;
			}
		}
		
		public void tvFactTemplatesKeyDown(System.Object Sender, ref ushort Key, TShiftState Shift)
		{
			switch (Key)
			{
				case 8:
				case 46:
					// Either listed key code runs the same action as the delete button, so the
					// same level rules apply.
					actDelete.Execute();
					break;
				default:
					break;
			}
		}
		
		public void actMultiSlotExecute(System.Object Sender)
		{
			TAction ActionSender = Sender as TAction;
			ActionSender.Checked = !ActionSender.Checked;
			// Re-runs the slot write-back through eSlotName's change handler, so the toggled
			// multislot flag is applied at once, unless MyUpdating is set.
			eSlotName.OnChange(eSlotName);
		}
		
		public void actDefaultDynamicExecute(System.Object Sender)
		{
			actDefaultDynamic.Checked = !actDefaultDynamic.Checked;
			// A dynamic default cannot be a multislot here. AddTypeAndValue also skips list
			// wrapping while this action is checked.
			actMultiSlot.Enabled = !actDefaultDynamic.Checked;
		}
		
		public void actSaveAsFileExecute(System.Object Sender)
		{
			if (SaveDialog1.Execute())
			{
				// Runs only if a file was picked, with SaveDialog1.FileName now holding the chosen
				// name.
				actSaveFile.Execute();
			}
		}
		
		public void actPrinterSetupExecute(System.Object Sender)
		{
			PrinterSetupDialog1.Execute();
		}
		
		public void actPrintExecute(System.Object Sender)
		{
			if (PrintDialog1.Execute())
			{
				TPrinter TPrinter1 = Borland.Vcl.Units.Printers.Printer();
				TStrings Strings = new TStringList();
				try
				{
					Strings.Text = IE.FactTemplates.ToString();
					TPrinter1.Title = "Fact Templates";
					TPrinter1.Copies = PrintDialog1.Copies;
					TPrinter1.BeginDoc();
					int Left = PrintMargin;
					int Top = PrintMargin;
					int kEnd = Strings.Count - 1;
					int kIndex = 0;
					while (kIndex <= kEnd)
					{
						// Top moves down before each line is drawn, so the first line sits one
						// line height below the margin. "A" gives an empty line a height. With
						// margin 100, height 50 and page height 1000, lines go at 150 through 900.
						// The next would reach 950, which exceeds 900, so it starts a new page and
						// is drawn at 100.
						Top = Top + TPrinter1.Canvas.TextHeight(Strings.get_Strings(kIndex) + "A");
						if (Top > TPrinter1.PageHeight - PrintMargin)
						{
							TPrinter1.NewPage();
							Top = PrintMargin;
						}
						TPrinter1.Canvas.TextOut(Left, Top, Strings.get_Strings(kIndex));
						
						kIndex = kIndex + 1;
					}
				}
				finally
				{
					// EndDoc and Free run even if printing throws, so the print job and the list
					// are both closed.
					TPrinter1.EndDoc();
					Strings.Free();
				}
			}
		}
		
		public void actEditTypesExecute(System.Object Sender)
		{
			TypesDialog.Execute();
		}
		
		void InferenceEngine1AddDefinedType(System.Object Sender, [In] IIEDefinedType DefType)
		{
			// Each change to the engine's defined types reloads the type choices in the frame.
			IETypeEditorFrame1.FillType();
		}
		
		void InferenceEngine1ClearDefinedTypes(System.Object Sender)
		{
			IETypeEditorFrame1.FillType();
		}
		
		void InferenceEngine1RemoveDefinedType(System.Object Sender, [In] IIEDefinedType DefType)
		{
			IETypeEditorFrame1.FillType();
		}
		
		TUserFunctions GetUserFunctions()
		{
			TUserFunctions Result;
			Result = IE.UserFunctions;
			return Result;
		}
		
		void SetUserFunctions([In] TUserFunctions Value)
		{
			IE.UserFunctions = Value;
		}
		
		TInferenceEngine IE
		{
			get
			{
				TInferenceEngine Result;
				Result = FIE;
				return Result;
			}
		}
		bool MyUpdating
		{
			get
			{
				bool Result;
				Result = FUpdating;
				return Result;
			}
			set
			{
				FUpdating = value;
			}
		}
		string OldSlotName
		{
			get
			{
				string Result;
				Result = FOldSlotName;
				return Result;
			}
			set
			{
				FOldSlotName = value;
			}
		}
		
		void AddTypeAndValue()
		{
			// The edit targets the level-1 slot node, even when a detail node below it is
			// selected. Its text follows the typed name at once, before any validation.
			TTreeNode TreeNode = GetSlotTreeNode();
			TreeNode.Text = eSlotName.Text;
			TIETypes SlotType;
			// FillNodeSlot in the finally block rebuilds the node, so the expanded state is saved
			// here and restored afterwards.
			bool Exp = TreeNode.Expanded;
			try
			{
				try
				{
					// A default that is blank after trimming means "no default". Anything else is
					// parsed, and a parse error lands in the catch block below.
					IIEValue Value = Borland.Vcl.Units.SysUtils.Trim(eSlotDefault.Text) == "" ? null : IE.ParseValue(eSlotDefault.Text);
					// Check that value if fits to any specified type.
					if ((Value ?? null) != null)
					{
						if (!IETypeEditorFrame1.CType.IsValid(Value))
						{
							throw new EIEException(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SInvalidSlotDefault), new object[] { Value.ToString }));
						}
					}
					
					// The frame's type choices are written into the clone before SlotType is read,
					// so SlotType reflects what the frame shows.
					IETypeEditorFrame1.WriteFactSlot(CurrentFactSlot);
					SlotType = CurrentFactSlot.SlotType;
					// Check if it is a multislot.
					if (actMultiSlot.Checked && !actDefaultDynamic.Checked)
					{
						// Multislot adds the IEMultiSlotTypes bits. A list or function call is
						// kept as is, while a single value is wrapped: a default of 5 becomes a
						// one-item list holding a copy of 5.
						SlotType = CurrentFactSlot.SlotType | SolriRio.AI.Inference.Units.IEConsts.IEMultiSlotTypes;
						if ((Value ?? null) == null)
						{
							Value = CurrentFactSlot.CreateValidDefault(true);
						}
						else
						{
							switch (Value.DType)
							{
								case TIEType.dtFunCall:
								case TIEType.dtList:
									break;
								default:
									TValueVector Vector1 = new TValueVector();
									Vector1.Add(((IIEValue) Value.Clone()));
									Value.AsList = Vector1;
									break;
							}
						}
					}
					if ((Value ?? null) != null)
					{
						// Check the Default value for value fix.
						if (cbDefaultDynamic.Checked)
						{
							// A dynamic default must be a function call, and it is stored without
							// being run.
							if (Value.DType != TIEType.dtFunCall)
							{
								throw new EIEException(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "function call", Value.ToString, Borland.Vcl.Units.TypInfo.GetEnumName(typeof(TIEType), (int)Value.DType) }));
							}
						}
						else
						{
							if (Value.DType == TIEType.dtFunCall)
							{
								// A static default given as a function call is run now in the
								// engine's global context, and its result is what gets
								// type-checked and stored.
								Value = Value.AsFunCall.Execute(IE.GlobalContext);
							}
							// SlotType holds one bit per TIEType ordinal; a value whose type has
							// ordinal 3 needs bit 1<<3. A missing bit is still accepted when
							// SlotType has the 32768 bit and the value's type is in
							// IENumericTypes.
							if (((int)SlotType & (1 << (int)Value.DType)) == 0)
							{
								if (((int)SlotType & 32768) == 0 || ((int)SolriRio.AI.Inference.Units.IEConsts.IENumericTypes & (1 << (int)Value.DType)) == 0)
								{
									throw new EIEException(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { Borland.Vcl.Units.SysUtils.UpperCase(SolriRio.AI.Inference.Units.IEHelperFunctions.SetToString(SlotType, ", ", false)), Value.ToString, Borland.Vcl.Units.TypInfo.GetEnumName(typeof(TIEType), (int)Value.DType) }));
								}
							}
						}
					}
					else
					{
						// With no typed default, the slot builds one that fits its type (single,
						// not multislot).
						Value = CurrentFactSlot.CreateValidDefault(false);
					}
					
					// The status text is cleared only after every check has passed, which also
					// ends the red highlight in the tree.
					StatusBar1.Panels.get_Items(1).Text = "";
					
					if (eSlotName.Text == "")
					{
						// An empty name stops here, after validation and before write-back. The
						// finally block still rebuilds the node.
						return;
					}
					
					
					CurrentFactSlot.Name = eSlotName.Text;
					IETypeEditorFrame1.WriteFactSlot(CurrentFactSlot);
					CurrentFactSlot.SlotDefault = Value;
					CurrentFactSlot.SlotType = SlotType;
					
					if (FactTemplate.ContainsSlot(OldSlotName))
					{
						// Copies the clone onto the template's slot that still carries the old
						// name, then tracks the new name. If no slot has OldSlotName, the edit
						// stays on the clone only.
						FactTemplate[OldSlotName].Assign(CurrentFactSlot);
						OldSlotName = CurrentFactSlot.Name;
					}
				}
				catch (System.Exception E)
				{
					// Any failure (parse, type or run) is shown in panel 1, and the template keeps
					// its last valid slot.
					StatusBar1.Panels.get_Items(1).Text = E.Message;
				}
			}
			finally
			{
				// The node is rebuilt from the slot named by the clone's name and reselected.
				// After a failed rename, that is still the old name, so the tree reverts.
				tvFactTemplates.Selected = FactTemplates.FillNodeSlot(tvFactTemplates, TreeNode, FactTemplate, CurrentFactSlot.Name, false);
				if (Exp)
				{
					tvFactTemplates.Selected.Expand(true);
				}
			}
		}
		
		void FillTreeView()
		{
			tvFactTemplates.Assign(IE.FactTemplates);
		}
		TTreeNode GetSlotTreeNode()
		{
			TTreeNode Result;
			TTreeView TreeView1 = tvFactTemplates;
			// Detail nodes below a slot climb to their level-1 slot node, while levels 0 and 1
			// return the selection itself. A node must be selected.
			if (TreeView1.Selected.Level > 1)
			{
				Result = TreeView1.Selected;
				while (Result.Level > 1)
				{
					Result = Result.Parent;
				}
			}
			else
			{
				Result = TreeView1.Selected;
			}
			return Result;
		}
		
		TFactTemplates GetFactTemplates()
		{
			TFactTemplates Result;
			Result = IE.FactTemplates;
			return Result;
		}
		
		void SetFactTemplates([In] TFactTemplates Value)
		{
			// Replacing the collection refreshes the tree and runs the click handler, so the
			// panels never show a template from the old set.
			IE.FactTemplates = Value;
			FillTreeView();
			tvFactTemplates.OnClick(tvFactTemplates);
		}
		
		void SetSlotTypes([In] IIEValue Value, [In] TIETypes SlotTypes)
		{
			cbDefaultDynamic.Checked = Value.DType == TIEType.dtFunCall;
			actMultiSlot.Checked = (SlotTypes & SolriRio.AI.Inference.Units.IEConsts.IEMultiSlotTypes) != 0;
			// The frame reads its type settings from the clone, not from the template's own slot.
			IETypeEditorFrame1.ReadFactSlot(CurrentFactSlot);
		}
		
		void OnHint(System.Object Sender)
		{
			// Panel 0 takes the long part of the application hint, and panel 1 is kept for edit
			// errors.
			StatusBar1.Panels.get_Items(0).Text = Borland.Vcl.Units.Controls.GetLongHint(Borland.Vcl.Units.Forms.Application.Hint);
		}
		
		void TypeOnChange(System.Object Sender)
		{
			// Type edits in the frame go through the same validation and write-back as name and
			// default edits.
			AddTypeAndValue();
		}
		
		IFactSlot CurrentFactSlot
		{
			get
			{
				IFactSlot Result;
				Result = FCurrentFactSlot;
				return Result;
			}
		}
		IFactTemplate FactTemplate
		{
			get
			{
				IFactTemplate Result;
				Result = FFactTemplate;
				return Result;
			}
			set
			{
				FFactTemplate = value;
			}
		}
		
		TIEDefinedTypes GetDefinedTypes()
		{
			TIEDefinedTypes Result;
			Result = IE.DefinedTypes;
			return Result;
		}
		
		void SetDefinedTypes([In] TIEDefinedTypes Value)
		{
			IE.DefinedTypes = Value;
		}
		
		void SetOptions([In] TIEDialogOptions Value)
		{
			if (Value != Options)
			{
				FOptions = Value;
				// The toolbar hides when no option is set. Clear shares the doNew flag with New.
				sbToolbar.Visible = Options != 0;
				actNew.Visible = (Options & TIEDialogOptions.doNew) != 0;
				actClear.Visible = (Options & TIEDialogOptions.doNew) != 0;
				actOpenFile.Visible = (Options & TIEDialogOptions.doOpen) != 0;
				actSaveFile.Visible = (Options & TIEDialogOptions.doSave) != 0;
				actSaveAsFile.Visible = (Options & TIEDialogOptions.doSaveAs) != 0;
				actPrint.Visible = (Options & TIEDialogOptions.doPrint) != 0;
				actPrinterSetup.Visible = (Options & TIEDialogOptions.doPrintSetup) != 0;
				// Buttons are laid out left to right, and Position moves only past visible
				// buttons, so later buttons close the gaps. With sbNew.Left 2 and width 23, doNew
				// puts Open at 2+46+6=54, room for New, Clear and a gap. With doOpen, Save goes at
				// 77.
				int Position = sbNew.Left;
				if ((Options & TIEDialogOptions.doNew) != 0)
				{
					Position = sbNew.Left + 2 * sbNew.Width + 6;
				}
				sbOpenFile.Left = Position;
				if ((Options & TIEDialogOptions.doOpen) != 0)
				{
					Position = Position + sbNew.Width;
				}
				sbSaveFile.Left = Position;
				if ((Options & TIEDialogOptions.doSave) != 0)
				{
					Position = Position + sbNew.Width;
				}
				sbSaveAsFile.Left = Position;
				if ((Options & TIEDialogOptions.doSaveAs) != 0)
				{
					Position = Position + sbNew.Width;
				}
				// When any earlier group is shown, a 6-pixel gap goes before the print buttons.
				if (Position > sbNew.Left)
				{
					Position = Position + 6;
				}
				sbPrint.Left = Position;
				if ((Options & TIEDialogOptions.doPrint) != 0)
				{
					Position = Position + sbNew.Width;
				}
				sbPrintSetup.Left = Position;
			}
		}
		
		void SetPrintMargin([In] int Value)
		{
			if (Value != PrintMargin)
			{
				// Negative margins are clamped to 0, so -5 is stored as 0. Equal values are
				// ignored.
				if (Value < 0)
				{
					FPrintMargin = 0;
				}
				else
				{
					FPrintMargin = Value;
				}
			}
		}
		
		void SetEnableTypeEditor([In] bool Value)
		{
			if (Value != EnableTypeEditor)
			{
				FEnableTypeEditor = Value;
				// The type editor action is enabled and shown together, or disabled and hidden
				// together.
				actEditTypes.Enabled = Value;
				actEditTypes.Visible = Value;
			}
		}
		
		TDefinedTypesDialog TypesDialog
		{
			get
			{
				TDefinedTypesDialog Result;
				Result = FTypesDialog;
				return Result;
			}
		}
		
		[Browsable(false)]
		public TIEDefinedTypes DefinedTypes
		{
			get
			{
				TIEDefinedTypes Result;
				Result = GetDefinedTypes();
				return Result;
			}
			[param: In]
			set
			{
				SetDefinedTypes(value);
			}
		}
		
		[Browsable(false)]
		public bool EnableTypeEditor
		{
			get
			{
				bool Result;
				Result = FEnableTypeEditor;
				return Result;
			}
			[param: In]
			set
			{
				SetEnableTypeEditor(value);
			}
		}
		
		[Browsable(false)]
		public TFactTemplates FactTemplates
		{
			get
			{
				TFactTemplates Result;
				Result = GetFactTemplates();
				return Result;
			}
			[param: In]
			set
			{
				SetFactTemplates(value);
			}
		}
		
		[Browsable(false)]
		public TUserFunctions UserFunctions
		{
			get
			{
				TUserFunctions Result;
				Result = GetUserFunctions();
				return Result;
			}
			[param: In]
			set
			{
				SetUserFunctions(value);
			}
		}
		
		[Browsable(false)]
		public TIEDialogOptions Options
		{
			get
			{
				TIEDialogOptions Result;
				Result = FOptions;
				return Result;
			}
			[param: In]
			set
			{
				SetOptions(value);
			}
		}
		
		[Browsable(false)]
		public int PrintMargin
		{
			get
			{
				int Result;
				Result = FPrintMargin;
				return Result;
			}
			[param: In]
			set
			{
				SetPrintMargin(value);
			}
		}
		
		private void SetTemplateNameData(System.Object Sender, TTreeNode TreeNode)
		{
			// The template is looked up by the edit's text, so this must run after the rename. It
			// stamps the new name on this node and then recurses into every child.
			TreeNode.Data = IE.FactTemplates.get_Item((Sender as TEdit).Text).TemplateName;
			int kIndex = 0;
			while (kIndex < TreeNode.Count)
			{
				SetTemplateNameData(Sender, TreeNode[kIndex]);
				
				kIndex = kIndex + 1;
			}
		}
		
		public TFactTemplatesEditDlg(System.ComponentModel.Component AOwner) : base(AOwner)
		{ }
		
		
		/// <summary>
		/// Maps to the VCL CreateNew constructor and passes Dummy and CreateMode to the base form.
		/// </summary>
		[TIdentifier("CreateNew")]
		public TFactTemplatesEditDlg(System.ComponentModel.Component AOwner, int Dummy = 0, [In()] TCustomForm.__n42ae3995bb5a27f8201ec102 CreateMode = 0) : base(AOwner, Dummy, CreateMode)
		{ }
	}
}
