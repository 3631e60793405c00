/*
 * Design-time editors for the inference engine's collection properties and components, each
 * opening a modal dialog owned by the application and freeing it in a finally block.
 * TIEClassProperty is the shared base: it exposes the edited object and shows its class name in
 * parentheses as the inspector text. Each property editor reads the edited collection, hands its
 * owning engine, fact set or package to a dialog, and calls Modified only when the dialog's
 * Execute returns true. TRuleEditor and TInferenceEngineEditor add context-menu verbs on
 * components and report changes through the designer instead. TEngineProperty fills an
 * engine-picking dropdown from the designer's component names.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using SolriRio.AI.Inference.Editors;
using SolriRio.AI.Inference.Wizards;

namespace SolriRio.AI.Inference.Design
{
[TUnitNameAttribute("SolriRio.AI.Inference.Design.IEPropertyEditors")]
	public class TIEClassProperty : TClassProperty
	{
		public object GetObjectValue()
		{
			object result = default(object);
			result = GetObjValue();
			return result;
		}
		public void SetObjectValue(object AValue)
		{
			SetObjValue(AValue);
		}
		/// <summary>
		/// The inspector text is the value's runtime class name in parentheses; for a TRules value
		/// it reads "(TRules)".
		/// </summary>
		public override string GetValue()
		{
			string result = default(string);
			result =  ((string)("(") + ( ((string)(Borland.Delphi.TObjectHelper.ClassName(GetObjectValue()))) + ((string)(")"))));
			return result;
		}
public TIEClassProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
{
}
	}

[TUnitNameAttribute("SolriRio.AI.Inference.Design.IEPropertyEditors")]
	public class TDefinedTypesProperty : TIEClassProperty
	{
		/// <summary>The class reference of TDefinedTypesProperty.</summary>
		public class MetaTDefinedTypesProperty : Borland.Delphi.TMetaClass
		{
			public static MetaTDefinedTypesProperty Instance = new MetaTDefinedTypesProperty();
			public MetaTDefinedTypesProperty() : base(typeof(TDefinedTypesProperty)) { }
		}
		/// <summary>
		/// The edited value must be a TIEDefinedTypes, since its Engine is read straight off the as
		/// cast. That engine is both the dialog's target and the source of its caption: an engine
		/// named IE1 gives "IE1.DefinedTypes - Types Editor".
		/// </summary>
		public override void Edit()
		{
			var Dlg = new TDefinedTypesDialog(Borland.Vcl.Units.Forms.Application);
			try
			{
				Dlg.Engine = (GetObjectValue() as TIEDefinedTypes).Engine;
				Dlg.Caption = (TComponentHelper.GetName(Dlg.Engine)) + (".DefinedTypes - Types Editor");
				if (Dlg.Execute())
				{
					// Only a confirmed dialog marks the form as changed; a cancel leaves the
					// designer's modified state alone.
					Modified();
				}
			}
			finally
			{
				// Runs whether setup or Execute returns normally or throws.
				Dlg.Free();
			}
		}
		public override TPropertyAttributes GetAttributes()
		{
			TPropertyAttributes result = default(TPropertyAttributes);
			// paSubProperties lets the inspector expand the object's own properties, paDialog
			// shows the ellipsis button that calls Edit, and paMultiSelect keeps the editor
			// available when several components are selected.
			result = ((TPropertyAttributes)((int)TPropertyAttributes.paSubProperties | (int)TPropertyAttributes.paDialog | (int)TPropertyAttributes.paMultiSelect));
			return result;
		}
public TDefinedTypesProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
{
}
	}

[TUnitNameAttribute("SolriRio.AI.Inference.Design.IEPropertyEditors")]
	public class TFactsProperty : TIEClassProperty
	{
		/// <summary>The class reference of TFactsProperty.</summary>
		public class MetaTFactsProperty : Borland.Delphi.TMetaClass
		{
			public static MetaTFactsProperty Instance = new MetaTFactsProperty();
			public MetaTFactsProperty() : base(typeof(TFactsProperty)) { }
		}
		/// <summary>
		/// The Facts value can belong to either of two owners. A TFacts value is edited through its
		/// engine and a TFactSetFacts value through its fact set. A value of any other type opens
		/// no dialog.
		/// </summary>
		public override void Edit()
		{
			object TheProperty = default(object);
			TheProperty = GetObjectValue();
			if (TheProperty is TFacts)
			{
				var Dlg = new TFactsDialog(Borland.Vcl.Units.Forms.Application);
				try
				{
					Dlg.Engine = (TheProperty as TFacts).Engine;
					Dlg.Caption = (TComponentHelper.GetName(Dlg.Engine)) + (".Facts - Fact Editor");
					if (Dlg.Execute())
					{
						Modified();
					}
				}
				finally
				{
					Dlg.Free();
				}
			}
			else if (TheProperty is TFactSetFacts)
			{
				var Dlg = new TFactSetDialog(Borland.Vcl.Units.Forms.Application);
				try
				{
					Dlg.FactSet = (TheProperty as TFactSetFacts).FactSet;
					Dlg.Caption = (TComponentHelper.GetName(Dlg.FactSet)) + (".Facts - Fact Editor");
					if (Dlg.Execute())
					{
						Modified();
					}
				}
				finally
				{
					Dlg.Free();
				}
			}
		}
		public override TPropertyAttributes GetAttributes()
		{
			TPropertyAttributes result = default(TPropertyAttributes);
			// Without paSubProperties, the facts cannot be expanded in the inspector, unlike the
			// other collection editors here.
			result = ((TPropertyAttributes)((int)TPropertyAttributes.paDialog | (int)TPropertyAttributes.paMultiSelect));
			return result;
		}
public TFactsProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
{
}
	}

[TUnitNameAttribute("SolriRio.AI.Inference.Design.IEPropertyEditors")]
	public class TFactTemplatesProperty : TIEClassProperty
	{
		/// <summary>The class reference of TFactTemplatesProperty.</summary>
		public class MetaTFactTemplatesProperty : Borland.Delphi.TMetaClass
		{
			public static MetaTFactTemplatesProperty Instance = new MetaTFactTemplatesProperty();
			public MetaTFactTemplatesProperty() : base(typeof(TFactTemplatesProperty)) { }
		}
		public override void Edit()
		{
			var Dlg = new TFactTemplatesDialog(Borland.Vcl.Units.Forms.Application);
			try
			{
				Dlg.Engine = (GetObjectValue() as TFactTemplates).Engine;
				Dlg.Caption = (TComponentHelper.GetName(Dlg.Engine)) + (".FactTemplates - Fact Template Editor");
				if (Dlg.Execute())
				{
					Modified();
				}
			}
			finally
			{
				Dlg.Free();
			}
		}
		public override TPropertyAttributes GetAttributes()
		{
			TPropertyAttributes result = default(TPropertyAttributes);
			result = ((TPropertyAttributes)((int)TPropertyAttributes.paSubProperties | (int)TPropertyAttributes.paDialog | (int)TPropertyAttributes.paMultiSelect));
			return result;
		}
public TFactTemplatesProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
{
}
	}

[TUnitNameAttribute("SolriRio.AI.Inference.Design.IEPropertyEditors")]
	public class TRulesProperty : TIEClassProperty
	{
		/// <summary>The class reference of TRulesProperty.</summary>
		public class MetaTRulesProperty : Borland.Delphi.TMetaClass
		{
			public static MetaTRulesProperty Instance = new MetaTRulesProperty();
			public MetaTRulesProperty() : base(typeof(TRulesProperty)) { }
		}
		public override void Edit()
		{
			var Dlg = new TRulesDialog(Borland.Vcl.Units.Forms.Application);
			try
			{
				// Only Engine is set here. TRuleEditor opens the same dialog but also sets Rule
				// and turns MultiEdit off.
				Dlg.Engine = (GetObjectValue() as TRules).Engine;
				Dlg.Caption = (TComponentHelper.GetName(Dlg.Engine)) + (".Rules - Rule Editor");
				if (Dlg.Execute())
				{
					Modified();
				}
			}
			finally
			{
				Dlg.Free();
			}
		}
		public override TPropertyAttributes GetAttributes()
		{
			TPropertyAttributes result = default(TPropertyAttributes);
			result = ((TPropertyAttributes)((int)TPropertyAttributes.paSubProperties | (int)TPropertyAttributes.paDialog | (int)TPropertyAttributes.paMultiSelect));
			return result;
		}
public TRulesProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
{
}
	}

[TUnitNameAttribute("SolriRio.AI.Inference.Design.IEPropertyEditors")]
	public class TRuleEditor : TComponentEditor
	{
		/// <summary>The class reference of TRuleEditor.</summary>
		public class MetaTRuleEditor : Borland.Delphi.TMetaClass
		{
			public static MetaTRuleEditor Instance = new MetaTRuleEditor();
			public MetaTRuleEditor() : base(typeof(TRuleEditor)) { }
		}
		/// <summary>
		/// Index is not checked: GetVerbCount reports one verb, so every call means Edit Rule.
		/// Component must be a TRule, and its Engine goes through an as cast, so an engine of
		/// another type leaves Dlg.Engine null.
		/// </summary>
		public override void ExecuteVerb(int Index)
		{
			var Dlg = new TRulesDialog(Borland.Vcl.Units.Forms.Application);
			try
			{
				Dlg.Rule = (TRule)(Component);
				Dlg.Engine = Dlg.Rule.Engine as TInferenceEngine;
				Dlg.MultiEdit = false;
				// The caption follows the rule name: a rule named R1 gives "R1 - Rule Editor".
				Dlg.Caption = (Dlg.Rule.RuleName) + (" - Rule Editor");
				if (Dlg.Execute())
				{
					// A component editor reports the change through its designer rather than
					// through a property Modified call.
					GetDesigner().Modified();
				}
			}
			finally
			{
				Dlg.Free();
			}
		}
		public override string GetVerb(int Index)
		{
			string result = default(string);
			// The & marks the menu accelerator letter; the same text is returned for any index.
			result = "&Edit Rule...";
			return result;
		}
		public override int GetVerbCount()
		{
			int result = default(int);
			result = 1;
			return result;
		}
public TRuleEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
{
}
	}

[TUnitNameAttribute("SolriRio.AI.Inference.Design.IEPropertyEditors")]
	public class TFunctionsProperty : TIEClassProperty
	{
		/// <summary>The class reference of TFunctionsProperty.</summary>
		public class MetaTFunctionsProperty : Borland.Delphi.TMetaClass
		{
			public static MetaTFunctionsProperty Instance = new MetaTFunctionsProperty();
			public MetaTFunctionsProperty() : base(typeof(TFunctionsProperty)) { }
		}
		public override void Edit()
		{
			var Dlg = new TFunctionsDialog(Borland.Vcl.Units.Forms.Application);
			try
			{
				// The value must be a TUserFunctionList. Its Package is fetched twice: once cast
				// to TCustomReasonerOwner to name the caption, and once for the dialog.
				Dlg.Caption = "Functions Editor - " + (TComponentHelper.GetName((TCustomReasonerOwner)(GetObjectValue() as TUserFunctionList).Package));
				Dlg.Package = (GetObjectValue() as TUserFunctionList).Package;
				if (Dlg.Execute())
				{
					Modified();
				}
			}
			finally
			{
				Dlg.Free();
			}
		}
		public override TPropertyAttributes GetAttributes()
		{
			TPropertyAttributes result = default(TPropertyAttributes);
			// Only paDialog is set, so there are no expandable sub-properties and no editing while
			// several components are selected.
			result = ((TPropertyAttributes)((int)TPropertyAttributes.paDialog));
			return result;
		}
public TFunctionsProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
{
}
	}

[TUnitNameAttribute("SolriRio.AI.Inference.Design.IEPropertyEditors")]
	public class TEngineProperty : TComponentProperty
	{
		/// <summary>The class reference of TEngineProperty.</summary>
		public class MetaTEngineProperty : Borland.Delphi.TMetaClass
		{
			public static MetaTEngineProperty Instance = new MetaTEngineProperty();
			public MetaTEngineProperty() : base(typeof(TEngineProperty)) { }
		}
		public override void GetValues(TGetStrProc Proc)
		{
			// Asks the designer to pass Proc the names of components matching the TInferenceEngine
			// type data; these names fill the inspector's dropdown.
			Designer.GetComponentNames(Borland.Vcl.Units.TypInfo.GetTypeData(typeof(TInferenceEngine)), Proc);
		}
public TEngineProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
{
}
	}

[TUnitNameAttribute("SolriRio.AI.Inference.Design.IEPropertyEditors")]
	public class TInferenceEngineEditor : TComponentEditor
	{
		/// <summary>The class reference of TInferenceEngineEditor.</summary>
		public class MetaTInferenceEngineEditor : Borland.Delphi.TMetaClass
		{
			public static MetaTInferenceEngineEditor Instance = new MetaTInferenceEngineEditor();
			public MetaTInferenceEngineEditor() : base(typeof(TInferenceEngineEditor)) { }
		}
		public override void ExecuteVerb(int Index)
		{
			// Verb 0 starts the wizard. Any other index opens the console dialog, which in
			// practice is 1 given GetVerbCount.
			if (Index == 0)
			{
				var Dlg = new TExpertSystemWizDlg(Borland.Vcl.Units.Forms.Application);
				try
				{
					// The wizard works on its own engine copy, so the component stays untouched
					// unless the user confirms with OK.
					Dlg.InferenceEngine1.Assign((TInferenceEngine)(Component));
					// A new domain is added, selected through ItemIndex, and loaded from the
					// component, so the wizard opens on the current design.
					TIEESDomain Dom = Dlg.Wiz.Domains.Add();
					Dlg.Wiz.ItemIndex = Dom.Index;
					Dom.Name = "Design-Time Expert System";
					Dom.Assign((TInferenceEngine)(Component));
					// The description is three comment-style banner lines and a blank line,
					// followed by the engine's ExpertSystem text.
					Dom.Descriptions.Add().Description.Text =
						"; *****************************************" + SolriRio.Common.Units.RSConstants.NewLineString +
						"; Expert System Currently in the Delphi IDE" + SolriRio.Common.Units.RSConstants.NewLineString +
						"; *****************************************" + SolriRio.Common.Units.RSConstants.NewLineString + SolriRio.Common.Units.RSConstants.NewLineString +
						((TInferenceEngine)(Component)).ExpertSystem;
					if (Dlg.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
					{
						// The copy empties its target first, so it is tried on a scratch engine
						// before the component: a copy that fails leaves the component as it was.
						var Check = new TInferenceEngine(null);
						try { Check.Assign(Dlg.InferenceEngine1); } finally { Check.Free(); }
						((TInferenceEngine)(Component)).Assign(Dlg.InferenceEngine1);
						GetDesigner().Modified();
					}
				}
				finally
				{
					Dlg.Free();
				}
			}
			else
			{
				var Dlg = new TConsoleDialog(Borland.Vcl.Units.Forms.Application);
				try
				{
					Dlg.Engine = (TInferenceEngine)(Component);
					Dlg.Caption = "Edit Expert System...";
					Dlg.Dialog = true;
					if (Dlg.Execute())
					{
						GetDesigner().Modified();
					}
				}
				finally
				{
					Dlg.Free();
				}
			}
		}
		public override string GetVerb(int Index)
		{
			string result = default(string);
			// These texts line up with the ExecuteVerb branches: 0 is the wizard, and every other
			// index is the console editor.
			if (Index == 0)
			{
				result = "&Start Expert System Wizard...";
			}
			else
			{
				result = "&Edit Expert System...";
			}
			return result;
		}
		public override int GetVerbCount()
		{
			int result = default(int);
			// Two verbs, matching the two branches in ExecuteVerb and GetVerb.
			result = 2;
			return result;
		}
public TInferenceEngineEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
{
}
	}

}
