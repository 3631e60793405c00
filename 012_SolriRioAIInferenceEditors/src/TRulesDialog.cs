/*
 * Wraps a modal rules editor as a non-visual component. Callers set Engine, optionally Rule and
 * Caption, and the three option flags, then call Execute. Execute checks its preconditions and
 * builds a TRulesEditDlg owned by the application. It copies the engine and options into that
 * dialog, shows it modally and writes the edited types, fact templates and rules back only when
 * the result equals ModalResultOk. The Engine and Rule setters register for free notification, so
 * Notification clears either reference when that component is removed. Most other members pass
 * standard component, persistence and object behaviour to TComponentHelper, TPersistentHelper and
 * TObjectHelper.
 */
namespace SolriRio.AI.Inference.Editors
{

    #region Borland Delphi Implementation

    using System;
    using System.IO;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Delphi.Units;
    using SolriRio.AI.Inference.Units;

    [TUnitName("SolriRio.AI.Inference.Editors.IEDialogs")]
    public partial class TRulesDialog : Component,
    __n540d45434920155a96117943,
    __n55dcf512b8b3d981086a5e3e
    {
        /// <summary>
        /// Class-reference object for TRulesDialog, with one shared Instance created by its static
        /// constructor.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MetaClass:__na21253d601aa31a4612b438b
        {
            public static MetaClass Instance;
            /// <summary>
            /// Records TRulesDialog's type handle, so this metaclass identifies that exact type.
            /// </summary>
            public MetaClass() {this.FInstanceTypeHandle=typeof(TRulesDialog).TypeHandle;}
            /// <summary>
            /// Creates Instance first, then forces TRulesDialog's static constructor to run, which
            /// in turn initializes the IEDialogs unit before the type is used.
            /// </summary>
            static MetaClass() {Instance = new TRulesDialog.MetaClass(); RuntimeHelpers.RunClassConstructor(typeof(TRulesDialog).TypeHandle);}

            /// <summary>
            /// Returns a new TRulesDialog owned by AOwner, so code holding only the metaclass can
            /// create instances.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(Component AOwner) {return (new TRulesDialog(AOwner));}

            /// <summary>
            /// Registry updates are handled entirely by TComponentHelper with this metaclass.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID) {TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);}
        }

        /// <summary>
        /// The ShowModal result that counts as confirmation; any other result leaves the engine and
        /// rule unchanged.
        /// </summary>
        private const int ModalResultOk = 1;

        /// <summary>
        /// Written only through SetEngine, so the stored reference and its free-notification
        /// registration stay paired.
        /// </summary>
        internal TInferenceEngine FEngine;
        internal TRule FRule;
        internal string FCaption;
        /// <summary>
        /// This and the two editor flags below all start true in the constructor.
        /// </summary>
        internal bool FMultiEdit;
        internal bool FEnableFactTemplateEditor;
        internal bool FEnableTypeEditor;

        /// <summary>
        /// Swaps the engine reference while moving the free-notification registration from the old
        /// engine to the new one.
        /// </summary>
        internal void SetEngine([In] TInferenceEngine Value) {
            // Re-assigning the same engine does nothing, so registration is neither duplicated nor
            // dropped.
            if(object.Equals(Engine, Value)==false) {
                // Unregisters from the old engine first; otherwise it would still notify this
                // dialog after being replaced.
                if(this.Engine!=null) Engine.RemoveFreeNotification(this);
                FEngine=Value;
                if(Engine!=null) Engine.FreeNotification(this);
            }
        }

        /// <summary>
        /// Same pattern as SetEngine, for the single rule edited when MultiEdit is false.
        /// </summary>
        internal void SetRule([In] TRule Value) {
            if(object.Equals(this.FRule, Value)==false) {
                if(FRule!=null) FRule.RemoveFreeNotification(this);
                FRule=Value;
                if(FRule!=null) FRule.FreeNotification(this);
            }
        }

        /// <summary>
        /// Runs the standard handling first; then, on opRemove, clears whichever reference matches
        /// through its property setter, which also unregisters. Engine is tested first, so a
        /// component equal to both clears only Engine.
        /// </summary>
        protected internal virtual void Notification(Component AComponent, TOperation Operation) {
            TComponentHelper.Notification(this, AComponent, Operation);
            if(Operation==TOperation.opRemove) {
                if(object.Equals(AComponent, this.Engine)) this.Engine=null;
                else if(object.Equals(AComponent, Rule)) Rule=null;
            }
        }

        /// <summary>
        /// Explicit interface member that forwards to the virtual method, so overrides also apply
        /// to calls made through the interface.
        /// </summary>
        void __n540d45434920155a96117943.Notification(Component AComponent, TOperation Operation) { this.Notification(AComponent, Operation); }

        public TRulesDialog(Component AOwner) :
        base() {
            // Attaches the component to AOwner through the helper before the flags are set.
            TComponentHelper.Create(this, AOwner);
            // With all three flags true, a default dialog edits the whole rule set plus types and
            // fact templates.
            FMultiEdit=true;
            FEnableFactTemplateEditor=true;
            FEnableTypeEditor=true;
        }

        /// <summary>
        /// Returns true only if the user confirmed the editor; false means nothing was written
        /// back. Throws EIEException when Engine is null, or when MultiEdit is false and Rule is
        /// null.
        /// </summary>
        public bool Execute() {
            if(Engine==null) throw new EIEException(global::Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SUnknownEngine"));
            // Rule is required only in single-rule mode, because only that branch reads or assigns
            // it.
            if(MultiEdit==false&&Rule==null) throw new EIEException(global::Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SMissingRule"));
            // The editor is owned by the application but freed explicitly in the outer finally,
            // whether the user confirms, cancels or an exception occurs.
            TRulesEditDlg RulesEditDlg=new TRulesEditDlg(global::Borland.Vcl.Units.Forms.Application);
            bool result=false;
            try {
                RulesEditDlg.Caption=Caption;
                // The editor's Rete is disabled during the engine assignment and re-enabled in the
                // finally even if that assignment throws. The finally refers to whatever IE holds
                // after the assignment.
                RulesEditDlg.IE.Rete.Enabled=false;
                try {
                    RulesEditDlg.IE=Engine;
                }
                finally {
                    RulesEditDlg.IE.Rete.Enabled=true;
                }
                RulesEditDlg.MultiEdit=MultiEdit;
                RulesEditDlg.EnableFactTemplateEditor=EnableFactTemplateEditor;
                RulesEditDlg.EnableTypeEditor=EnableTypeEditor;
                // CurrentRule is set only in single-rule mode, where Rule has already been checked
                // for null.
                if(MultiEdit==false) RulesEditDlg.CurrentRule=Rule;
                // The comparison result is stored in result and also chooses whether anything is
                // written back.
                if((result=RulesEditDlg.ShowModal()==ModalResultOk)) {
                    // In multi-edit mode the engine's rules are emptied before the types and
                    // templates are replaced, and the edited rules are assigned only afterwards.
                    // Example: MultiEdit false, EnableTypeEditor true, EnableFactTemplateEditor
                    // false, OK pressed. DefinedTypes is replaced, templates and the rule list
                    // stay untouched, and Rule receives the edited rule through Assign.
                    if(MultiEdit) Engine.Rules.Clear();
                    if(EnableTypeEditor) Engine.DefinedTypes=RulesEditDlg.IE.DefinedTypes;
                    if(EnableFactTemplateEditor) Engine.FactTemplates=RulesEditDlg.FactTemplates;
                    if(MultiEdit) Engine.Rules=RulesEditDlg.Rules;
                    else Rule.Assign(RulesEditDlg.CurrentRule);
                }
            }
            finally {
                // Runs on every path, so the editor is released even when ShowModal or the
                // write-back throws.
                RulesEditDlg.Free();
            }
            return result;
        }

        /// <summary>
        /// Plain stored text, copied to the editor window at the start of each Execute.
        /// </summary>
        [Borland.Vcl.TCaption, BrowsableAttribute(true)]
        public string Caption {
            [return: global::Borland.Vcl.TCaption]get {
                string caption=this.FCaption;return caption;
            }
            [param: global::Borland.Vcl.TCaption]set {this.FCaption=value;}
        }

        [DefaultValue((short)(-1))]
        [BrowsableAttribute(true)]
        public bool EnableFactTemplateEditor {
            get {
                bool enabled=this.FEnableFactTemplateEditor;return enabled;
            }
            set {this.FEnableFactTemplateEditor=value;}
        }

        [DefaultValue((short)(-1))]
        [BrowsableAttribute(true)]
        public bool EnableTypeEditor {
            get {
                bool enabled=this.FEnableTypeEditor;return enabled;
            }
            set {this.FEnableTypeEditor=value;}
        }

        [BrowsableAttribute(true)]
        public TInferenceEngine Engine {
            get {
                TInferenceEngine engine=this.FEngine;return engine;
            }
            // Routed through SetEngine so free-notification registration follows the value.
            [param: In]set {SetEngine(value);}
        }

        [BrowsableAttribute(true)]
        public TRule Rule {
            get {
                TRule rule=this.FRule;return rule;
            }
            // Routed through SetRule. Ignored by Execute while MultiEdit is true.
            [param: In]set {SetRule(value);}
        }

        [DefaultValue((short)(-1))]
        [BrowsableAttribute(true)]
        public bool MultiEdit {
            get {
                bool multiEdit=this.FMultiEdit;return multiEdit;
            }
            set {this.FMultiEdit=value;}
        }

        /// <summary>
        /// Name handling, including the get_ and set_ accessors below, is entirely delegated to
        /// TComponentHelper.
        /// </summary>
        [return: TComponentName]protected internal string GetName() { return TComponentHelper.GetName(this); }

        [SpecialName][return: TComponentName]public string get_Name() { return this.GetName(); }


        protected internal virtual void SetName([In, TComponentName] string NewName) { TComponentHelper.SetName(this, NewName); }

        void __n540d45434920155a96117943.SetName(string NewName) { this.SetName(NewName); }

        [SpecialName]public void set_Name([In, TComponentName] string NewName) { this.SetName(NewName); }


        /// <summary>
        /// Whether Name is written when streaming is decided by the helper, not by this class.
        /// </summary>
        public bool stored_Name() { return TComponentHelper.stored_Name(this); }

        [return: global::Borland.Vcl.Variant]protected internal object GetTag() { return TComponentHelper.GetTag(this); }

        /// <summary>
        /// Tag has no field here; both accessors go through the helper.
        /// </summary>
        [global::Borland.Vcl.Variant, BrowsableAttribute(true)]
        public object Tag {
            [return: global::Borland.Vcl.Variant]get { return this.GetTag(); }
            [param: global::Borland.Vcl.Variant]set { this.SetTag(value); }
        }

        protected internal void SetTag([global::Borland.Vcl.Variant] object Value) { TComponentHelper.SetTag(this, Value); }

        protected internal void ChangeName([In, TComponentName] string NewName) { TComponentHelper.ChangeName(this, NewName); }

        protected internal virtual void DefineProperties(TFiler Filer) { TComponentHelper.DefineProperties(this, Filer); }

        void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer) { this.DefineProperties(Filer); }

        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root) { TComponentHelper.GetChildren(this, Proc, Root); }

        void __n540d45434920155a96117943.GetChildren(TGetChildProc Proc, Component Root) { this.GetChildren(Proc, Root); }

        protected internal virtual Component GetChildOwner() { return TComponentHelper.GetChildOwner(this); }

        Component __n540d45434920155a96117943.GetChildOwner() { return this.GetChildOwner(); }

        protected internal virtual Component GetChildParent() { return TComponentHelper.GetChildParent(this); }

        Component __n540d45434920155a96117943.GetChildParent() { return this.GetChildParent(); }

        protected internal virtual MarshalByRefObject GetOwner() { return TComponentHelper.GetOwner(this); }

        MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner() { return this.GetOwner(); }


        protected internal TComponentSite GetSiteObject() { return TComponentHelper.GetSiteObject(this); }

        protected internal void HandleDisposed(object Sender, EventArgs Args) { TComponentHelper.HandleDisposed(this, Sender, Args); }

        protected internal virtual void Loaded() { TComponentHelper.Loaded(this); }

        void __n540d45434920155a96117943.Loaded() { this.Loaded(); }

        protected internal virtual void PaletteCreated() { TComponentHelper.PaletteCreated(this); }

        void __n540d45434920155a96117943.PaletteCreated() { this.PaletteCreated(); }

        protected internal virtual void ReadState(TReader Reader) { TComponentHelper.ReadState(this, Reader); }

        void __n540d45434920155a96117943.ReadState(TReader Reader) { this.ReadState(Reader); }

        protected internal void SetAncestor(bool Value) { TComponentHelper.SetAncestor(this, Value); }

        /// <summary>
        /// SetChildren defaults to true when the caller omits it.
        /// </summary>
        protected internal void SetDesigning(bool Value, [DefaultParameterValue((bool)(true))]bool SetChildren) { TComponentHelper.SetDesigning(this, Value, SetChildren); }

        protected internal void SetInline(bool Value) { TComponentHelper.SetInline(this, Value); }

        protected internal void SetDesignInstance(bool Value) { TComponentHelper.SetDesignInstance(this, Value); }

        protected internal virtual void SetChildOrder(Component Child, int Order) { TComponentHelper.SetChildOrder(this, Child, Order); }

        void __n540d45434920155a96117943.SetChildOrder(Component Child, int Order) { this.SetChildOrder(Child, Order); }

        protected internal virtual void Updating() { TComponentHelper.Updating(this); }

        void __n540d45434920155a96117943.Updating() { this.Updating(); }

        protected internal virtual void Updated() { TComponentHelper.Updated(this); }

        void __n540d45434920155a96117943.Updated() { this.Updated(); }

        protected internal virtual void ValidateRename(Component AComponent, [In]string CurName, [In]string NewName) { TComponentHelper.ValidateRename(this, AComponent, CurName, NewName); }

        void __n540d45434920155a96117943.ValidateRename(Component AComponent, string CurName, string NewName) { this.ValidateRename(AComponent, CurName, NewName); }

        protected internal virtual void ValidateContainer(Component AComponent) { TComponentHelper.ValidateContainer(this, AComponent); }

        void __n540d45434920155a96117943.ValidateContainer(Component AComponent) { this.ValidateContainer(AComponent); }

        protected internal virtual void ValidateInsert(Component AComponent) { TComponentHelper.ValidateInsert(this, AComponent); }

        void __n540d45434920155a96117943.ValidateInsert(Component AComponent) { this.ValidateInsert(AComponent); }

        protected internal virtual void WriteState(TWriter Writer) { TComponentHelper.WriteState(this, Writer); }

        void __n540d45434920155a96117943.WriteState(TWriter Writer) { this.WriteState(Writer); }

        public void DestroyComponents() { TComponentHelper.DestroyComponents(this); }

        public void Destroying() { TComponentHelper.Destroying(this); }

        public virtual bool ExecuteAction(TBasicAction Action) { return TComponentHelper.ExecuteAction(this, Action); }

        public Component FindComponent([In]string AName) { return TComponentHelper.FindComponent(this, AName); }

        /// <summary>
        /// Lets another component ask to be told when this one is destroyed, the same mechanism
        /// SetEngine and SetRule use on the engine and rule.
        /// </summary>
        public void FreeNotification(Component AComponent) { TComponentHelper.FreeNotification(this, AComponent); }

        public void RemoveFreeNotification(Component AComponent) { TComponentHelper.RemoveFreeNotification(this, AComponent); }

        public TComponentEnumerator GetEnumerator() { return TComponentHelper.GetEnumerator(this); }

        public virtual Component GetParentComponent() { return TComponentHelper.GetParentComponent(this); }

        public virtual string GetNamePath() { return TComponentHelper.GetNamePath(this); }

        public virtual bool HasParent() { return TComponentHelper.HasParent(this); }

        public void InsertComponent(Component AComponent) { TComponentHelper.InsertComponent(this, AComponent); }

        public void RemoveComponent(Component AComponent) { TComponentHelper.RemoveComponent(this, AComponent); }

        public virtual void SetParentComponent(Component Value) { TComponentHelper.SetParentComponent(this, Value); }

        public void SetSubComponent(bool IsSubComponent) { TComponentHelper.SetSubComponent(this, IsSubComponent); }

        public virtual bool UpdateAction(TBasicAction Action) { return TComponentHelper.UpdateAction(this, Action); }


        public bool IsImplementorOf([In, IInterface]object I) { return TComponentHelper.IsImplementorOf(this, I); }

        public bool ReferenceInterface([In, IInterface]object I, TOperation Operation) { return TComponentHelper.ReferenceInterface(this, I, Operation); }

        public static void ChangeComponentName(Component Instance, [In]string NewName) { TComponentHelper.ChangeComponentName(Instance, NewName); }

        public static void SetComponentParent(Component Instance, Component Parent) { TComponentHelper.SetComponentParent(Instance, Parent); }
        /// <summary>
        /// Persistence copying in both directions goes through TPersistentHelper; this class adds
        /// no field copying of its own.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }

        void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest) { this.AssignTo(Dest); }


        public virtual void Assign(MarshalByRefObject Source) { TPersistentHelper.Assign(this, Source); }

        public virtual IDesignerNotify GetRootDesigner() { return TPersistentHelper.GetRootDesigner(this); }

        /// <summary>
        /// Releases this component through the object helper.
        /// </summary>
        public void Free() { TObjectHelper.Free(this); }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

        /// <summary>
        /// Class-level methods take the MetaClass as Self in place of an instance.
        /// </summary>
        [TMethodAttribute(4)]public static string ClassName(MetaClass Self) { return TObjectHelper.ClassName(Self); }

        [TMethodAttribute(4)]public static bool ClassNameIs(MetaClass Self, [In]string Name) { return TObjectHelper.ClassNameIs(Self, Name); }

        [TMethodAttribute(4)][return: TAliasType(typeof(__na21253d601aa31a4612b438b))]public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) { return TObjectHelper.ClassParent(Self); }

        [TMethodAttribute(4)]public static Type ClassInfo(MetaClass Self) { return TObjectHelper.ClassInfo(Self); }

        [TMethodAttribute(4)]public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }

        [TMethodAttribute(4)]public static global::System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In]string AName) { return TObjectHelper.MethodAddress(Self, AName); }

        [TMethodAttribute(4)]public static string MethodName(MetaClass Self, global::System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

        public object FieldAddress([In]string AName) { return TObjectHelper.FieldAddress(this, AName); }

        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
        /// <summary>
        /// Ensures the IEDialogs unit is initialized before TRulesDialog is first used.
        /// </summary>
        static TRulesDialog() { RuntimeHelpers.RunClassConstructor(typeof(Units.IEDialogs).TypeHandle); }
    }
}
#endregion
