/*
 * Wraps a modal facts editor as a non-visual component. It holds an inference engine reference, a
 * caption and two editor switches, and Execute copies them into a TFactsEditDlg, shows it, and
 * writes the edited types, templates and facts back into the engine only when the dialog returns
 * 1. The engine reference is kept consistent through free notifications: SetEngine moves the
 * registration from the old engine to the new one, and Notification clears the reference when that
 * engine is removed. Engine must be set before Execute or it throws. The other members forward
 * component, persistence and class-reference behaviour to the helper routines.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace SolriRio.AI.Inference.Editors
{
	using SolriRio.AI.Inference;

	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Editors.IEDialogs")]
	public partial class TFactsDialog : System.ComponentModel.Component {
		/// <summary>
		/// Backing store for Engine; write it through SetEngine so the free-notification
		/// registration stays in step with the reference.
		/// </summary>
		internal SolriRio.AI.Inference.TInferenceEngine FEngine;
		internal string FCaption;
		/// <summary>
		/// These two switches start true in the constructor. Execute passes them to the dialog and
		/// also checks them after a successful edit.
		/// </summary>
		internal bool FEnableFactTemplateEditor;
		internal bool FEnableTypeEditor;
		/// <summary>
		/// Does nothing when the same engine is assigned again, so a repeated assignment never
		/// unregisters and re-registers the notification.
		/// </summary>
		internal void SetEngine(SolriRio.AI.Inference.TInferenceEngine Value) { 
			if (!Object.Equals(Engine, Value)) {
				// Unregisters from the engine being replaced so that freeing it later no longer
				// calls back into this dialog.
				if(Object.Equals(Engine,null) == false) {
					Engine.RemoveFreeNotification(this);
				}
				FEngine = (SolriRio.AI.Inference.TInferenceEngine)Value;
				// Registers with the new engine so that Notification is told when it is freed; a
				// null value registers nothing.
				if(Object.Equals(Engine,null) == false) {
					Engine.FreeNotification(this);
				}
			}
		}
		/// <summary>
		/// Runs the standard component handling first, then drops the engine reference when that
		/// engine is being removed, so Engine never points at a freed engine.
		/// </summary>
		protected internal virtual void Notification(Component AComponent, Borland.Vcl.TOperation Operation) {
			Borland.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
			if((Object.Equals(AComponent,Engine)) && Operation == Borland.Vcl.TOperation.opRemove) {
				// Goes through SetEngine, which also calls RemoveFreeNotification on the engine
				// that is going away.
				Engine = null;
			}
		}
		public TFactsDialog(System.ComponentModel.Component AOwner): base() {
			Borland.Vcl.TComponentHelper.Create(this, AOwner);
			// Caption is left null here, so the dialog gets a null caption until one is set.
			FEnableFactTemplateEditor = true;
			FEnableTypeEditor = true;
		}
		/// <summary>
		/// Returns true only when the modal result is 1, and only then changes the engine; any
		/// other result leaves the engine as it was. The edit dialog is always freed, even when
		/// showing it or writing back throws.
		/// </summary>
		public bool Execute() { 
			TFactsEditDlg LDlg = null;
			
			if(Object.Equals(Engine,null)) {
				throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SUnknownEngine"));
			}
			// The dialog is owned by the application object, not by this component; the finally
			// below frees it explicitly.
			LDlg = new TFactsEditDlg(Borland.Vcl.Units.Forms.Application);
			try {
				LDlg.Caption = Caption;
				// The dialog's Rete is switched off while the engine is assigned into the dialog.
				// The finally turns it back on on whatever LDlg.IE refers to afterwards, even if
				// the assignment throws.
				LDlg.IE.Rete.Enabled = false;
				try {
					LDlg.IE = Engine;
				} finally {
					LDlg.IE.Rete.Enabled = true;
				}
				LDlg.EnableFactTemplateEditor = EnableFactTemplateEditor;
				LDlg.EnableTypeEditor = EnableTypeEditor;
				// Example: a modal result of 1 gives true and the write-back below runs; a result
				// of 2 gives false and skips straight to the return.
				bool RESULT = LDlg.ShowModal() == 1;
				if(RESULT) {
					// The engine's facts are cleared before its types and templates are replaced,
					// and the edited facts are assigned only after both.
					Engine.Facts.Clear();
					// With an editor switched off, the engine keeps its existing types or
					// templates, and the edited facts are still written.
					if(EnableTypeEditor) {
						// The types are read from the dialog's IE, while the templates and facts
						// below come from the dialog's own properties.
						Engine.DefinedTypes = LDlg.IE.DefinedTypes;
					}
					if(EnableFactTemplateEditor) {
						Engine.FactTemplates = LDlg.FactTemplates;
					}
					Engine.Facts = LDlg.Facts;
				}
				return RESULT;
			} finally { 
				LDlg.Free();
			}
		}
		/// <summary>
		/// Plain get and set on FCaption; Execute copies the value into the dialog caption.
		/// </summary>
		[Borland.Vcl.TCaptionAttribute()][System.ComponentModel.BrowsableAttribute(true)]public string Caption {
			
			[return: Borland.Vcl.TCaptionAttribute()]get {
				return FCaption;
			}
			
			[param: Borland.Vcl.TCaptionAttribute()]
			set {
				FCaption = (string)value;
			}
		}
		[System.ComponentModel.DefaultValueAttribute((short)(-1))][System.ComponentModel.BrowsableAttribute(true)]public bool EnableFactTemplateEditor {
			
			get {
				return FEnableFactTemplateEditor;
			}
			
			set {
				FEnableFactTemplateEditor = value;
			}
		}
		[System.ComponentModel.DefaultValueAttribute((short)(-1))][System.ComponentModel.BrowsableAttribute(true)]public bool EnableTypeEditor {
			
			get {
				return FEnableTypeEditor;
			}
			
			set {
				FEnableTypeEditor = value;
			}
		}
		[System.ComponentModel.BrowsableAttribute(true)]public SolriRio.AI.Inference.TInferenceEngine Engine {
			
			get {
				return FEngine;
			}
			
			// Routes every assignment, including the null set in Notification, through SetEngine.
			set {
				SetEngine((SolriRio.AI.Inference.TInferenceEngine)value);
			}
		}
		/// <summary>
		/// This and the members below forward naming, tag, streaming, ownership and action handling
		/// to TComponentHelper, passing this instance as the first argument.
		/// </summary>
		[return: Borland.Vcl.TComponentName()]protected internal string GetName() { 
			string RESULT = default(string);
			
			
				RESULT = Borland.Vcl.TComponentHelper.GetName(this);
			
				return RESULT;
			
		}
		[return: Borland.Vcl.TComponentName()]public string get_Name() {
			return GetName();
		}
		protected internal virtual void SetName([Borland.Vcl.TComponentName()] string NewName) {
			Borland.Vcl.TComponentHelper.SetName(this, NewName);
		}
		public void set_Name([Borland.Vcl.TComponentName()] string NewName) {
			SetName(NewName);
		}
		public bool stored_Name() { 
			bool RESULT = false;
			
			
				RESULT = Borland.Vcl.TComponentHelper.stored_Name(this);
			
				return RESULT;
			
		}
		[return: Borland.Vcl.VariantAttribute()]protected internal object GetTag() { 
			object RESULT = default(object);
			
			
				RESULT = Borland.Vcl.TComponentHelper.GetTag(this);
			
				return RESULT;
			
		}
		[Borland.Vcl.VariantAttribute()][System.ComponentModel.BrowsableAttribute(true)]public object Tag {
			
			[return: Borland.Vcl.VariantAttribute()]get {
				return GetTag();
			}
			
			[param: Borland.Vcl.VariantAttribute()]
			set {
				SetTag((object)value);
			}
		}
		protected internal void SetTag([Borland.Vcl.VariantAttribute()] object Value) {
			Borland.Vcl.TComponentHelper.SetTag(this, Value);
		}
		protected internal void ChangeName([Borland.Vcl.TComponentName()] string NewName) {
			Borland.Vcl.TComponentHelper.ChangeName(this, NewName);
		}
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer) {
			Borland.Vcl.TComponentHelper.DefineProperties(this, Filer);
		}
		protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, Component Root) {
			Borland.Vcl.TComponentHelper.GetChildren(this, Proc, Root);
		}
		protected internal virtual Component GetChildOwner() { 
			Component RESULT = null;
			
			
				RESULT = Borland.Vcl.TComponentHelper.GetChildOwner(this);
			
				return RESULT;
			
		}
		protected internal virtual Component GetChildParent() { 
			Component RESULT = null;
			
			
				RESULT = Borland.Vcl.TComponentHelper.GetChildParent(this);
			
				return RESULT;
			
		}
		protected internal virtual System.MarshalByRefObject GetOwner() { 
			System.MarshalByRefObject RESULT = null;
			
			
				RESULT = Borland.Vcl.TComponentHelper.GetOwner(this);
			
				return RESULT;
			
		}
		protected internal Borland.Vcl.TComponentSite GetSiteObject() { 
			Borland.Vcl.TComponentSite RESULT = null;
			
			
				RESULT = Borland.Vcl.TComponentHelper.GetSiteObject(this);
			
				return RESULT;
			
		}
		protected internal void HandleDisposed(object Sender, EventArgs Args) {
			Borland.Vcl.TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		protected internal virtual void Loaded() {
			Borland.Vcl.TComponentHelper.Loaded(this);
		}
		protected internal virtual void PaletteCreated() {
			Borland.Vcl.TComponentHelper.PaletteCreated(this);
		}
		protected internal virtual void ReadState(Borland.Vcl.TReader Reader) {
			Borland.Vcl.TComponentHelper.ReadState(this, Reader);
		}
		protected internal void SetAncestor(bool Value) {
			Borland.Vcl.TComponentHelper.SetAncestor(this, Value);
		}
		protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool SetChildren) {
			Borland.Vcl.TComponentHelper.SetDesigning(this, Value, SetChildren);
		}
		protected internal void SetInline(bool Value) {
			Borland.Vcl.TComponentHelper.SetInline(this, Value);
		}
		protected internal void SetDesignInstance(bool Value) {
			Borland.Vcl.TComponentHelper.SetDesignInstance(this, Value);
		}
		protected internal virtual void SetChildOrder(Component Child, int Order) {
			Borland.Vcl.TComponentHelper.SetChildOrder(this, Child, Order);
		}
		protected internal virtual void Updating() {
			Borland.Vcl.TComponentHelper.Updating(this);
		}
		protected internal virtual void Updated() {
			Borland.Vcl.TComponentHelper.Updated(this);
		}
		protected internal virtual void ValidateRename(Component AComponent, string CurName, string NewName) {
			Borland.Vcl.TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		protected internal virtual void ValidateContainer(Component AComponent) {
			Borland.Vcl.TComponentHelper.ValidateContainer(this, AComponent);
		}
		protected internal virtual void ValidateInsert(Component AComponent) {
			Borland.Vcl.TComponentHelper.ValidateInsert(this, AComponent);
		}
		protected internal virtual void WriteState(Borland.Vcl.TWriter Writer) {
			Borland.Vcl.TComponentHelper.WriteState(this, Writer);
		}
		public void DestroyComponents() {
			Borland.Vcl.TComponentHelper.DestroyComponents(this);
		}
		public void Destroying() {
			Borland.Vcl.TComponentHelper.Destroying(this);
		}
		public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action) { 
			bool RESULT = false;
			
			
				RESULT = Borland.Vcl.TComponentHelper.ExecuteAction(this, Action);
			
				return RESULT;
			
		}
		public Component FindComponent(string AName) { 
			Component RESULT = null;
			
			
				RESULT = Borland.Vcl.TComponentHelper.FindComponent(this, AName);
			
				return RESULT;
			
		}
		/// <summary>
		/// Registers AComponent with this dialog's notification list; SetEngine uses the engine's
		/// own method of the same name, not this one.
		/// </summary>
		public void FreeNotification(Component AComponent) {
			Borland.Vcl.TComponentHelper.FreeNotification(this, AComponent);
		}
		public void RemoveFreeNotification(Component AComponent) {
			Borland.Vcl.TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		public Borland.Vcl.TComponentEnumerator GetEnumerator() { 
			Borland.Vcl.TComponentEnumerator RESULT = null;
			
			
				RESULT = Borland.Vcl.TComponentHelper.GetEnumerator(this);
			
				return RESULT;
			
		}
		public virtual Component GetParentComponent() { 
			Component RESULT = null;
			
			
				RESULT = Borland.Vcl.TComponentHelper.GetParentComponent(this);
			
				return RESULT;
			
		}
		public virtual string GetNamePath() { 
			string RESULT = default(string);
			
			
				RESULT = Borland.Vcl.TComponentHelper.GetNamePath(this);
			
				return RESULT;
			
		}
		public virtual bool HasParent() { 
			bool RESULT = false;
			
			
				RESULT = Borland.Vcl.TComponentHelper.HasParent(this);
			
				return RESULT;
			
		}
		public void InsertComponent(Component AComponent) {
			Borland.Vcl.TComponentHelper.InsertComponent(this, AComponent);
		}
		public void RemoveComponent(Component AComponent) {
			Borland.Vcl.TComponentHelper.RemoveComponent(this, AComponent);
		}
		public virtual void SetParentComponent(Component Value) {
			Borland.Vcl.TComponentHelper.SetParentComponent(this, Value);
		}
		public void SetSubComponent(bool IsSubComponent) {
			Borland.Vcl.TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action) { 
			bool RESULT = false;
			
			
				RESULT = Borland.Vcl.TComponentHelper.UpdateAction(this, Action);
			
				return RESULT;
			
		}
		public bool IsImplementorOf([Borland.Delphi.IInterface] object I) { 
			bool RESULT = false;
			
			
				RESULT = Borland.Vcl.TComponentHelper.IsImplementorOf(this, I);
			
				return RESULT;
			
		}
		public bool ReferenceInterface([Borland.Delphi.IInterface] object I, Borland.Vcl.TOperation Operation) { 
			bool RESULT = false;
			
			
				RESULT = Borland.Vcl.TComponentHelper.ReferenceInterface(this, I, Operation);
			
				return RESULT;
			
		}
		public static void ChangeComponentName(Component Instance, string NewName) {
			Borland.Vcl.TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		public static void SetComponentParent(Component Instance, Component Parent) {
			Borland.Vcl.TComponentHelper.SetComponentParent(Instance, Parent);
		}
		/// <summary>
		/// Assign and AssignTo hand the copy logic to TPersistentHelper, so this class adds no
		/// property copying of its own.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
			Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
		}
		public virtual void Assign(System.MarshalByRefObject Source) {
			Borland.Vcl.TPersistentHelper.Assign(this, Source);
		}
		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() { 
			Borland.Vcl.IDesignerNotify RESULT = null;
			
			
				RESULT = Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
			
				return RESULT;
			
		}
		/// <summary>
		/// Execute uses Free on the edit dialog; on this component it forwards to TObjectHelper.
		/// </summary>
		public void Free() {  
			Borland.Delphi.TObjectHelper.Free(this);
			
		}
		public Borland.Delphi.TClass ClassType() { 
			Borland.Delphi.TClass RESULT = null;
			
			
				RESULT = Borland.Delphi.TObjectHelper.ClassType(this);
			
				return RESULT;
			
		}
		/// <summary>
		/// The static class methods take the class reference Self instead of an instance and
		/// forward it to TObjectHelper.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TFactsDialogClass Self) { 
			string RESULT = default(string);
			
			
				RESULT = Borland.Delphi.TObjectHelper.ClassName(Self);
			
				return RESULT;
			
		}
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TFactsDialogClass Self, string Name) { 
			bool RESULT = false;
			
			
				RESULT = Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
			
				return RESULT;
			
		}
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Borland.Delphi.TClass ClassParent(TFactsDialogClass Self) { 
			Borland.Delphi.TClass RESULT = null;
			
			
				RESULT = Borland.Delphi.TObjectHelper.ClassParent(Self);
			
				return RESULT;
			
		}
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(TFactsDialogClass Self) { 
			Type RESULT = null;
			
			
				RESULT = Borland.Delphi.TObjectHelper.ClassInfo(Self);
			
				return RESULT;
			
		}
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TFactsDialogClass Self, Borland.Delphi.TClass AClass) { 
			bool RESULT = false;
			
			
				RESULT = Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
			
				return RESULT;
			
		}
		[Borland.Delphi.TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TFactsDialogClass Self, string AName) { 
			MemberInfo RESULT = default(MemberInfo);
			
			
				RESULT = Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
			
				return RESULT;
			
		}
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TFactsDialogClass Self, MemberInfo ACode) { 
			string RESULT = default(string);
			
			
				RESULT = Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
			
				return RESULT;
			
		}
		/// <summary>
		/// FieldAddress and Dispatch act on this instance through TObjectHelper; Dispatch passes
		/// Message by reference, so the helper can replace it.
		/// </summary>
		public object FieldAddress(string AName) { 
			object RESULT = null;
			
			
				RESULT = Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
			
				return RESULT;
			
		}
		public void Dispatch(ref object Message) {  
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
			
		}
		/// <summary>
		/// Forces the IEDialogs unit's static setup to run before this class is first used.
		/// </summary>
		static TFactsDialog() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.IEDialogs).TypeHandle);
		}
		[System.CLSCompliantAttribute(false)][System.Runtime.InteropServices.ComVisible(false)]
		public partial class TFactsDialogClass : Borland.Delphi.TClass {
			/// <summary>
			/// Set once by the static constructor below and shared by every caller that needs the
			/// class reference.
			/// </summary>
			public static TFactsDialogClass Instance;
			/// <summary>
			/// Records TFactsDialog's type handle so that this class reference stands for
			/// TFactsDialog.
			/// </summary>
			public TFactsDialogClass() {
				FInstanceTypeHandle = typeof(TFactsDialog).TypeHandle;
			}
			/// <summary>
			/// Creates the single shared class reference in Instance and makes sure TFactsDialog's own
			/// static setup has run.
			/// </summary>
			static TFactsDialogClass() {
				Instance = new TFactsDialogClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFactsDialog).TypeHandle);
			}
			/// <summary>
			/// Creates the component with the given owner and returns it as an object, so callers
			/// cast it back to TFactsDialog.
			/// </summary>
			public virtual object NewInstance(System.ComponentModel.Component AOwner) { 
				object RESULT = new TFactsDialog(AOwner);
				return RESULT;
			}
			/// <summary>
			/// Forwards registry updates to TComponentHelper, passing the class reference rather
			/// than an instance.
			/// </summary>
			protected internal virtual void UpdateRegistry(bool Register, string ClassID, string ProgID) {
				Borland.Vcl.TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		}
	}
}
