/*
 * Wraps a modal fact-template editor form as a non-visual component that is bound to an inference
 * engine. A caller assigns Engine, and optionally Caption and EnableTypeEditor, then calls
 * Execute. Execute copies the engine's defined types, user functions and fact templates into a new
 * edit form and shows it modally. If the user accepts, it writes the edited fact templates back to
 * the engine, and also the types when type editing is enabled. Free notifications keep the engine
 * reference consistent: SetEngine registers with the assigned engine, and Notification clears the
 * reference when that engine is removed.
 */
namespace SolriRio.AI.Inference.Editors
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using SolriRio.AI.Inference;
    using SolriRio.AI.Inference.Units;


    /// <summary>
    ///   Inference engine edit facts templates dialog.
    /// </summary>
    [TUnitNameAttribute("SolriRio.AI.Inference.Editors.IEDialogs")]
    public partial class TFactTemplatesDialog : System.ComponentModel.Component, Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
    {
        /// <summary>
        /// Execute compares the ShowModal return value against this constant. Any other return,
        /// such as a cancel, leaves the engine untouched.
        /// </summary>
        private const int ModalResultOk = 1;

        /// <summary>
        /// Backing field for Engine. Change it only through the Engine property or SetEngine, so
        /// that free-notification registration follows the reference and no dangling engine is
        /// kept.
        /// </summary>
        internal TInferenceEngine FEngine;
        /// <summary>
        /// Backing field for Caption. Each Execute hands it to the form unchanged, so a null or
        /// empty caption is simply passed along.
        /// </summary>
        internal string FCaption;
        /// <summary>
        /// Backing field for EnableTypeEditor. The constructor sets it to true.
        /// </summary>
        internal bool FEnableTypeEditor;

        /// <summary>
        /// Swaps the bound engine and moves the free-notification link from the old engine to the
        /// new one, so only the current engine can report its removal to this dialog.
        /// </summary>
        internal void SetEngine([In] TInferenceEngine Value)
        {
            // Reassigning the same engine does nothing, which avoids removing and re-adding the
            // same notification.
            if (!object.Equals(Engine, Value))
            {
                // A null old engine, as on first assignment or after removal, has no notification
                // to unregister.
                if (Engine != null)
                {
                    Engine.RemoveFreeNotification(this);
                }
                // The field is set between the two steps so that the Engine getter below reads the
                // new value and registers with it.
                FEngine = Value;
                // Null is accepted and leaves the dialog unbound. Execute then throws until an
                // engine is assigned again.
                if (Engine != null)
                {
                    Engine.FreeNotification(this);
                }
            }

        }

        /// <summary>
        /// Handles insert and remove notifications. The helper performs the base component handling
        /// first, then the engine reference is dropped only when the component being removed is the
        /// bound engine.
        /// </summary>
        protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
            if (object.Equals(AComponent, Engine) && Operation == TOperation.opRemove)
            {
                // Clearing goes through the property and so through SetEngine, which unregisters
                // from the departing engine before the field becomes null.
                Engine = null;
            }
        }

        /// <summary>
        /// Explicit interface member that forwards to the protected virtual method, so overrides of
        /// Notification are reached by callers holding the interface. The other explicit members in
        /// this class follow the same pattern.
        /// </summary>
        void Borland.Vcl.__n540d45434920155a96117943.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            this.Notification(AComponent, Operation);
        }

        public TFactTemplatesDialog(System.ComponentModel.Component AOwner)
            : base()
        {
            // Registers this component with AOwner through the helper. EnableTypeEditor then
            // defaults to true, so the type edit button is on unless a caller turns it off.
            TComponentHelper.Create(this, AOwner);
            EnableTypeEditor = true;
        }

        /// <summary>
        /// Returns true only when the form closes with the accepted result, in which case the
        /// engine has been updated. It returns false on cancel and throws when no engine is bound.
        /// </summary>
        public bool Execute()
        {
            if (Engine == null)
            {
                // The error message is loaded from the string resources rather than written
                // inline.
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SUnknownEngine"));
            }

            // The form is created with Application as owner but is freed explicitly below, so it
            // does not live until the application ends.
            TFactTemplatesEditDlg TheForm = new TFactTemplatesEditDlg(Borland.Vcl.Units.Forms.Application);
            bool Result;
            try
            {
                TheForm.Caption = Caption;
                TheForm.EnableTypeEditor = EnableTypeEditor;
                // The form receives the engine's current collections. User functions are supplied
                // to the form only as input; this method never writes them back.
                TheForm.DefinedTypes = Engine.DefinedTypes;
                TheForm.UserFunctions = Engine.UserFunctions;
                TheForm.FactTemplates = Engine.FactTemplates;
                // For example, a ShowModal return of 1 yields true, while a cancel return yields
                // false and skips every write-back.
                Result = (TheForm.ShowModal() == ModalResultOk);
                if (Result)
                {
                    // With type editing disabled, the engine keeps its own defined types even if
                    // the form holds different ones.
                    if (EnableTypeEditor)
                    {
                        Engine.DefinedTypes = TheForm.DefinedTypes;
                    }
                    // Fact templates are written back on every accepted edit, regardless of the
                    // type editor setting.
                    Engine.FactTemplates = TheForm.FactTemplates;
                }
            }
            finally
            {
                // Runs on both normal return and exception, so a failure while assigning values or
                // showing the form still frees it. The exception then propagates and no result is
                // returned.
                TheForm.Free();
            }
            return Result;
        }

        /// <summary>
        ///   Caption for the dialog.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [TCaption]
        public string Caption
        {
            [return: TCaption]
            get
            {
                // Getter and setter pass the caption through with no validation or change
                // notification.
                string Result = FCaption;
                return Result;
            }
            [param: TCaption]
            set
            {
                FCaption = value;
            }

        }

        /// <summary>
        ///   Enables or disables type edit button.
        /// </summary>
        [DefaultValue((short)(-1))]
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool EnableTypeEditor
        {
            get
            {
                // Read by Execute both before showing the form and again after acceptance to
                // decide whether types are written back.
                bool Result = FEnableTypeEditor;
                return Result;
            }
            set
            {
                FEnableTypeEditor = value;
            }

        }

        /// <summary>
        ///   Reference to an Inference Engine
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public TInferenceEngine Engine
        {
            get
            {
                // Plain field read. A removed engine shows up here as null because Notification
                // clears it.
                TInferenceEngine Result = FEngine;
                return Result;
            }
            [param: In]
            set
            {
                // Routing the setter through SetEngine keeps free-notification registration in
                // step with the reference.
                SetEngine(value);
            }

        }

        [return: TComponentName]
        protected internal string GetName()
        {
            // Name lookup is delegated to the helper. get_Name and set_Name expose the name
            // through special-name accessor methods.
            return TComponentHelper.GetName(this);
        }

        [System.Runtime.CompilerServices.SpecialName]
        [return: TComponentName]
        public string get_Name()
        {
            string Result = GetName();
            return Result;
        }

        /// <summary>
        /// Virtual, so subclasses can intercept renaming. set_Name and the explicit interface
        /// member both end up here.
        /// </summary>
        protected internal virtual void SetName([In] [TComponentName] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        void Borland.Vcl.__n540d45434920155a96117943.SetName(string NewName)
        {
            this.SetName(NewName);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_Name([In] [TComponentName] string NewName)
        {
            SetName(NewName);
        }

        public bool stored_Name()
        {
            // Returns the helper's answer for whether the Name value is stored.
            return TComponentHelper.stored_Name(this);
        }

        [return: Borland.Vcl.Variant]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }

        /// <summary>
        /// Holds an arbitrary object through the helper. Nothing in this class reads it.
        /// </summary>
        [Borland.Vcl.Variant]
        [System.ComponentModel.BrowsableAttribute(true)]
        public object Tag
        {
            [return: Borland.Vcl.Variant]
            get
            {
                object Result = GetTag();
                return Result;
            }
            [param: Borland.Vcl.Variant]
            set
            {
                SetTag(value);
            }
        }

        protected internal void SetTag([Borland.Vcl.Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        protected internal void ChangeName([In] [TComponentName] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        /// <summary>
        /// Property definition for streaming is left entirely to the helper. This class adds no
        /// custom stored data.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }

        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        /// <summary>
        /// Child enumeration and ownership queries below are all delegated to the helper unchanged.
        /// </summary>
        protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }

        void Borland.Vcl.__n540d45434920155a96117943.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            this.GetChildren(Proc, Root);
        }

        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }

        System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildOwner()
        {
            return this.GetChildOwner();
        }

        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }

        System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildParent()
        {
            return this.GetChildParent();
        }

        /// <summary>
        /// Returns the owner as the helper reports it. The explicit interface member forwards to
        /// this virtual method.
        /// </summary>
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }

        System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
        {
            return this.GetOwner();
        }

        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }

        protected internal void HandleDisposed(object Sender, System.EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        /// <summary>
        /// The load hook adds nothing beyond the helper's handling, so the engine reference is
        /// restored only by normal property assignment.
        /// </summary>
        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }

        void Borland.Vcl.__n540d45434920155a96117943.Loaded()
        {
            this.Loaded();
        }

        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }

        void Borland.Vcl.__n540d45434920155a96117943.PaletteCreated()
        {
            this.PaletteCreated();
        }

        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }

        void Borland.Vcl.__n540d45434920155a96117943.ReadState(TReader Reader)
        {
            this.ReadState(Reader);
        }

        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }

        /// <summary>
        /// SetChildren defaults to true for callers that honour the default parameter value, which
        /// passes the designing flag on to children.
        /// </summary>
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
        {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }

        protected internal void SetInline(bool Value)
        {
            TComponentHelper.SetInline(this, Value);
        }

        protected internal void SetDesignInstance(bool Value)
        {
            TComponentHelper.SetDesignInstance(this, Value);
        }

        protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }

        void Borland.Vcl.__n540d45434920155a96117943.SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            this.SetChildOrder(Child, Order);
        }

        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }

        void Borland.Vcl.__n540d45434920155a96117943.Updating()
        {
            this.Updating();
        }

        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }

        void Borland.Vcl.__n540d45434920155a96117943.Updated()
        {
            this.Updated();
        }

        /// <summary>
        /// Rename and insert validation are delegated to the helper, so this class imposes no extra
        /// naming or container rules.
        /// </summary>
        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        void Borland.Vcl.__n540d45434920155a96117943.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        void Borland.Vcl.__n540d45434920155a96117943.ValidateContainer(System.ComponentModel.Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }

        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        void Borland.Vcl.__n540d45434920155a96117943.ValidateInsert(System.ComponentModel.Component AComponent)
        {
            this.ValidateInsert(AComponent);
        }

        /// <summary>
        /// Writing state is left to the helper. Which properties get written depends on the helper
        /// and the property attributes.
        /// </summary>
        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }

        void Borland.Vcl.__n540d45434920155a96117943.WriteState(TWriter Writer)
        {
            this.WriteState(Writer);
        }

        /// <summary>
        /// The public component operations from here on are one-line forwards to the helper, with
        /// this instance passed as the subject.
        /// </summary>
        public void DestroyComponents()
        {
            TComponentHelper.DestroyComponents(this);
        }

        public void Destroying()
        {
            TComponentHelper.Destroying(this);
        }

        public virtual bool ExecuteAction(TBasicAction Action)
        {
            return TComponentHelper.ExecuteAction(this, Action);
        }

        public System.ComponentModel.Component FindComponent([In] string AName)
        {
            return TComponentHelper.FindComponent(this, AName);
        }

        /// <summary>
        /// Lets other components register to be told when this dialog is removed. This is separate
        /// from the registration SetEngine makes on the engine.
        /// </summary>
        public void FreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }

        public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        /// <summary>
        /// The enumerator comes from the helper and walks the components this instance owns.
        /// </summary>
        public TComponentEnumerator GetEnumerator()
        {
            return TComponentHelper.GetEnumerator(this);
        }

        public virtual System.ComponentModel.Component GetParentComponent()
        {
            return TComponentHelper.GetParentComponent(this);
        }

        public virtual string GetNamePath()
        {
            return TComponentHelper.GetNamePath(this);
        }

        public virtual bool HasParent()
        {
            return TComponentHelper.HasParent(this);
        }

        public void InsertComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.InsertComponent(this, AComponent);
        }

        public void RemoveComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }

        public virtual void SetParentComponent(System.ComponentModel.Component Value)
        {
            TComponentHelper.SetParentComponent(this, Value);
        }

        public void SetSubComponent(bool IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }

        public virtual bool UpdateAction(TBasicAction Action)
        {
            return TComponentHelper.UpdateAction(this, Action);
        }

        /// <summary>
        /// Interface reference checks are delegated to the helper with this instance as subject.
        /// </summary>
        public bool IsImplementorOf([In] [Borland.Delphi.IInterface] object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        public bool ReferenceInterface([In] [Borland.Delphi.IInterface] object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        /// <summary>
        /// Copying between persistent objects is delegated to the persistent helper. There is no
        /// dialog-specific assignment of Engine, Caption or EnableTypeEditor here.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        public virtual void Assign(System.MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// Releases this component through the object helper.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Class-level queries take the metaclass as an explicit Self argument instead of an
        /// instance, and forward it to the object helper.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string ClassName(TFactTemplatesDialog.MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(TFactTemplatesDialog.MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TFactTemplatesDialog.MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(TFactTemplatesDialog.MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(TFactTemplatesDialog.MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TFactTemplatesDialog.MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(TFactTemplatesDialog.MetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Field lookup by name is delegated to the object helper with this instance.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            // Message dispatch is passed by reference so the helper can update the message object.
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TFactTemplatesDialog()
        {
            // Ensures the class constructor of the IEDialogs unit type has run before this class
            // is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.IEDialogs).TypeHandle);
        }

        /// <summary>
        ///   Metaclass of the dialog component.
        /// </summary>
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            /// <summary>
            /// Single shared metaclass object, created by the static constructor below.
            /// </summary>
            public static MetaClass Instance;

            public MetaClass()
            {
                // Records the dialog's type handle so that this metaclass describes
                // TFactTemplatesDialog.
                FInstanceTypeHandle = typeof(TFactTemplatesDialog).TypeHandle;
            }

            static MetaClass()
            {
                Instance = new TFactTemplatesDialog.MetaClass();
                // Also runs the dialog's class constructor, which in turn runs the IEDialogs unit
                // type's class constructor.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFactTemplatesDialog).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                // Constructs a dialog with the given owner and returns it typed as object, so
                // creation goes through the constructor above and EnableTypeEditor starts as true.
                object result = new TFactTemplatesDialog(AOwner);
                return result;
            }

            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
            {
                // Forwards the register flag and the two identifiers to the component helper
                // unchanged.
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }
    }
}
