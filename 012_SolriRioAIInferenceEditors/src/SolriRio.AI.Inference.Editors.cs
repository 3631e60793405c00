/*
 * Wraps a console dialog form for a TInferenceEngine as a component that holds the dialog's
 * settings and opens the form on demand. The Engine must be set before Execute. Execute builds a
 * fresh TIEConsoleDlg, copies every setting onto it, and shows it modally or modelessly. In modal
 * use, the dialog's engine copy is assigned back into Engine only when the user accepts. Free
 * notifications on both the engine and the modeless form clear the matching field when either
 * object is freed elsewhere, so no stale reference remains. The remaining members forward
 * component lifecycle, streaming, naming, persistence and class-information calls to
 * TComponentHelper, TPersistentHelper and TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using SolriRio.AI.Inference;

namespace SolriRio.AI.Inference.Editors
{
    [TUnitName("SolriRio.AI.Inference.Editors.IEDialogs")]
    public partial class TConsoleDialog : System.ComponentModel.Component, System.IDisposable, __n540d45434920155a96117943, __n55dcf512b8b3d981086a5e3e
    {
        /// <summary>
        /// Execute compares the ShowModal result against this value, so only a modal result of 1
        /// counts as the user accepting; any other result leaves Engine unchanged.
        /// </summary>
        private const int mrOk = 1;

        /// <summary>
        /// Written only through SetEngine, including the path Notification takes, so each
        /// registration for free notification on an engine is matched by a removal.
        /// </summary>
        internal TInferenceEngine FEngine;
        /// <summary>
        /// Holds the currently open form, or null when there is none. This component owns the form:
        /// Execute (modal case), Close, Dispose and SetEngine free it, and Notification clears the
        /// field when the form is freed by other means.
        /// </summary>
        internal TForm FConsoleDlg;
        /// <summary>
        /// These settings fields are only read when Execute creates a form and copies them onto it,
        /// so changing a property while a modeless form is open does not reach that form.
        /// </summary>
        internal bool FAllowCheats;
        internal string FCaption;
        internal bool FDialog;
        internal bool FEchoInput;
        internal string FInputCursor;
        internal TValidActions FValidActions;
        internal TValidViews FValidViews;
        /// <summary>
        /// Set once Dispose has run, so a second Dispose neither frees the form again nor calls
        /// base.Dispose twice.
        /// </summary>
        internal bool Disposed_;

        /// <summary>
        /// Does nothing when the new engine equals the current one. Otherwise it unhooks the old
        /// engine, stores the new one, discards any open form, and hooks the new engine so
        /// Notification hears when it is freed. For example, switching from engine A to engine B
        /// while a modeless form is shown frees that form.
        /// </summary>
        internal void SetEngine([In] TInferenceEngine Value)
        {
            if (!Object.Equals(this.Engine, Value))
            {
                // Unregistering must happen before FEngine is overwritten; afterwards the old
                // engine can no longer be reached here, and it would keep notifying this
                // component.
                if (this.Engine != null)
                    this.Engine.RemoveFreeNotification(this);
                this.FEngine = Value;
                // The open form was constructed around the previous engine in Execute, so it
                // cannot stay attached once the engine changes.
                if (this.ConsoleDlg != null)
                {
                    this.ConsoleDlg.Free();
                    this.FConsoleDlg = null;
                }
                if (this.Engine != null)
                    this.Engine.FreeNotification(this);
            }
        }

        /// <summary>
        /// Runs the standard component handling first, then on opRemove drops references to
        /// whichever object is going away. Any other operation only gets the standard handling.
        /// </summary>
        protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
            if (Operation == TOperation.opRemove)
            {
                // Clearing the engine goes through the Engine setter and thus SetEngine, which
                // also unregisters from the departing engine and frees any open form. A departing
                // form is already being freed, so only the field is cleared.
                if (Object.Equals(AComponent, this.Engine))
                    this.Engine = null;
                else if (Object.Equals(AComponent, this.ConsoleDlg))
                    this.FConsoleDlg = null;
            }
        }

        /// <summary>
        /// Routes the interface call to the protected virtual method so that overrides in
        /// subclasses still receive it; the other interface methods below follow the same pattern.
        /// </summary>
        void __n540d45434920155a96117943.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            this.Notification(AComponent, Operation);
        }

        /// <summary>
        /// The defaults set here agree with the DefaultValue attributes on ValidActions and
        /// ValidViews. InputCursor is left null and is passed to the form that way unless it is
        /// set.
        /// </summary>
        public TConsoleDialog(System.ComponentModel.Component AOwner)
        {
            TComponentHelper.Create(this, AOwner);
            this.FAllowCheats = true;
            this.FCaption = "Console Editor";
            this.FDialog = true;
            this.FEchoInput = true;
            this.FValidActions = (TValidActions)4095;
            this.FValidViews = (TValidViews)15;
        }

        /// <summary>
        /// The form is freed before the base disposal runs; the Disposed_ flag is only set after
        /// both steps complete.
        /// </summary>
        public new virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                if (this.FConsoleDlg != null)
                    this.FConsoleDlg.Free();
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Throws EIEException with the SUnknownEngine resource text when no engine is set.
        /// Otherwise it replaces any existing form with a new one owned by this component. Modal
        /// use returns whether the user accepted; modeless use returns true at once and leaves the
        /// form open until Close, the next Execute, an engine change or Dispose.
        /// </summary>
        public bool Execute()
        {
            if (this.Engine == null)
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SUnknownEngine"));
            // A form left open from an earlier modeless Execute is freed, so at most one form
            // exists at a time.
            if (this.ConsoleDlg != null)
                this.ConsoleDlg.Free();
            // The Dialog flag is passed to the constructor as well as assigned below, so the form
            // knows its mode while it is being built.
            this.FConsoleDlg = new TIEConsoleDlg(this, this.Engine, this.Dialog);
            bool Result;
            try
            {
                // The field is typed as TForm, so the dialog-specific properties need this cast to
                // TIEConsoleDlg.
                TIEConsoleDlg Dlg = this.ConsoleDlg as TIEConsoleDlg;
                Dlg.Dialog = this.Dialog;
                Dlg.Caption = this.Caption;
                Dlg.AllowCheats = this.AllowCheats;
                Dlg.EchoInput = this.EchoInput;
                Dlg.InputCursor = this.InputCursor;
                Dlg.ValidActions = this.ValidActions;
                Dlg.ValidViews = this.ValidViews;
                if (this.Dialog)
                {
                    // Example: if the user cancels, ShowModal returns something other than mrOk,
                    // Result is false, and the engine keeps its previous state.
                    Result = this.ConsoleDlg.ShowModal() == mrOk;
                    if (Result && this.Dialog)
                        this.Engine.Assign(Dlg.InferenceEngine1);
                }
                else
                {
                    // Registering here makes Notification clear FConsoleDlg if the user closes and
                    // frees the modeless form, so a later Close or Execute does not free it a
                    // second time.
                    this.ConsoleDlg.FreeNotification(this);
                    this.ConsoleDlg.Show();
                    Result = true;
                }
            }
            finally
            {
                // Only the modal form is freed here; this runs even when setting up the form
                // throws. The modeless form must outlive this call.
                if (this.Dialog)
                {
                    this.ConsoleDlg.Free();
                    this.FConsoleDlg = null;
                }
            }
            return Result;
        }

        /// <summary>
        /// Frees the form if one is open and always leaves the field null, so calling it with no
        /// form open only clears an already-null field.
        /// </summary>
        public virtual void Close()
        {
            if (this.FConsoleDlg != null)
                this.FConsoleDlg.Free();
            this.FConsoleDlg = null;
        }

        /// <summary>
        /// Read-only access to the open form, hidden from the property browser. It is null whenever
        /// no form is currently open.
        /// </summary>
        [Browsable(false)]
        public TForm ConsoleDlg
        {
            get
            {
                TForm Result;
                Result = this.FConsoleDlg;
                return Result;
            }
        }

        /// <summary>
        /// Copied onto the form's AllowCheats by Execute; the constructor sets it to true.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool AllowCheats
        {
            get
            {
                bool Result;
                Result = this.FAllowCheats;
                return Result;
            }
            set
            {
                this.FAllowCheats = value;
            }
        }

        /// <summary>
        /// Becomes the form's Caption when Execute runs; the constructor sets it to "Console
        /// Editor".
        /// </summary>
        [Browsable(true)]
        [TCaption]
        public System.String Caption
        {
            [return: TCaption]
            get
            {
                System.String Result;
                Result = this.FCaption;
                return Result;
            }
            [param: TCaption]
            set
            {
                this.FCaption = value;
            }
        }

        /// <summary>
        /// Chooses the Execute path: true gives a modal form with accept and assign, false gives a
        /// modeless form that stays open after Execute returns.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool Dialog
        {
            get
            {
                bool Result;
                Result = this.FDialog;
                return Result;
            }
            set
            {
                this.FDialog = value;
            }
        }

        /// <summary>
        /// Copied onto the form's EchoInput by Execute; the constructor sets it to true.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool EchoInput
        {
            get
            {
                bool Result;
                Result = this.FEchoInput;
                return Result;
            }
            set
            {
                this.FEchoInput = value;
            }
        }

        /// <summary>
        /// Assigning goes through SetEngine, so changing the engine also moves the
        /// free-notification registration and discards any open form.
        /// </summary>
        [Browsable(true)]
        public TInferenceEngine Engine
        {
            get
            {
                TInferenceEngine Result;
                Result = this.FEngine;
                return Result;
            }
            [param: In]
            set
            {
                this.SetEngine(value);
            }
        }

        [Browsable(true)]
        public System.String InputCursor
        {
            get
            {
                System.String Result;
                Result = this.FInputCursor;
                return Result;
            }
            set
            {
                this.FInputCursor = value;
            }
        }

        /// <summary>
        /// A set value copied unchanged to the form; the constructor default matches the
        /// DefaultValue attribute.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)4095)]
        public TValidActions ValidActions
        {
            get
            {
                TValidActions Result;
                Result = this.FValidActions;
                return Result;
            }
            set
            {
                this.FValidActions = value;
            }
        }

        /// <summary>
        /// Copied unchanged to the form like ValidActions; its constructor default also matches the
        /// attribute.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)15)]
        public TValidViews ValidViews
        {
            get
            {
                TValidViews Result;
                Result = this.FValidViews;
                return Result;
            }
            set
            {
                this.FValidViews = value;
            }
        }

        /// <summary>
        /// The name, tag, streaming, ownership and validation members from here on keep no state in
        /// this class; each passes this component to TComponentHelper.
        /// </summary>
        [return: TComponentName]
        protected internal System.String GetName()
        {
            return TComponentHelper.GetName(this);
        }

        /// <summary>
        /// Accessor pair for the component name; reading goes through GetName, and writing goes
        /// through the virtual SetName so that overrides of SetName apply.
        /// </summary>
        [SpecialName]
        [return: TComponentName]
        public System.String get_Name()
        {
            System.String Result;
            Result = GetName();
            return Result;
        }

        protected internal virtual void SetName([In] [TComponentName] System.String NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        void __n540d45434920155a96117943.SetName(System.String NewName)
        {
            this.SetName(NewName);
        }

        [SpecialName]
        public void set_Name([In] [TComponentName] System.String NewName)
        {
            SetName(NewName);
        }

        /// <summary>
        /// Reports whether the Name property should be written out during streaming, as decided by
        /// TComponentHelper.
        /// </summary>
        public System.Boolean stored_Name()
        {
            return TComponentHelper.stored_Name(this);
        }

        [return: Variant]
        protected internal System.Object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }

        /// <summary>
        /// Reading and writing Tag both go through GetTag and SetTag, which keep the value in
        /// TComponentHelper rather than in a field of this class.
        /// </summary>
        [Browsable(true)]
        [Variant]
        public System.Object Tag
        {
            [return: Variant]
            get
            {
                System.Object Result;
                Result = GetTag();
                return Result;
            }
            [param: Variant]
            set
            {
                SetTag(value);
            }
        }

        protected internal void SetTag([Variant] System.Object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        protected internal void ChangeName([In] [TComponentName] System.String NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        /// <summary>
        /// The streaming hooks DefineProperties, ReadState and WriteState are virtual, so a
        /// subclass can add persisted data while still receiving calls made through the interface.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }

        void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }

        void __n540d45434920155a96117943.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            this.GetChildren(Proc, Root);
        }

        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }

        System.ComponentModel.Component __n540d45434920155a96117943.GetChildOwner()
        {
            return this.GetChildOwner();
        }

        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }

        System.ComponentModel.Component __n540d45434920155a96117943.GetChildParent()
        {
            return this.GetChildParent();
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }

        MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
        {
            return this.GetOwner();
        }

        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }

        protected internal void HandleDisposed(System.Object Sender, System.EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }

        void __n540d45434920155a96117943.Loaded()
        {
            this.Loaded();
        }

        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }

        void __n540d45434920155a96117943.PaletteCreated()
        {
            this.PaletteCreated();
        }

        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }

        void __n540d45434920155a96117943.ReadState(TReader Reader)
        {
            this.ReadState(Reader);
        }

        protected internal void SetAncestor(System.Boolean Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }

        /// <summary>
        /// SetChildren defaults to true, so a single call changes the designing state of owned
        /// children as well.
        /// </summary>
        protected internal void SetDesigning(System.Boolean Value,
            [DefaultParameterValue(true)] System.Boolean SetChildren)
        {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }

        protected internal void SetInline(System.Boolean Value)
        {
            TComponentHelper.SetInline(this, Value);
        }

        protected internal void SetDesignInstance(System.Boolean Value)
        {
            TComponentHelper.SetDesignInstance(this, Value);
        }

        protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, System.Int32 Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }

        void __n540d45434920155a96117943.SetChildOrder(System.ComponentModel.Component Child, System.Int32 Order)
        {
            this.SetChildOrder(Child, Order);
        }

        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }

        void __n540d45434920155a96117943.Updating()
        {
            this.Updating();
        }

        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }

        void __n540d45434920155a96117943.Updated()
        {
            this.Updated();
        }

        /// <summary>
        /// The three Validate methods are virtual hooks a subclass can override to reject a rename,
        /// container or insert before TComponentHelper applies its own checks.
        /// </summary>
        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent,
            [In] System.String CurName, [In] System.String NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        void __n540d45434920155a96117943.ValidateRename(System.ComponentModel.Component AComponent,
            System.String CurName, System.String NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        void __n540d45434920155a96117943.ValidateContainer(System.ComponentModel.Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }

        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        void __n540d45434920155a96117943.ValidateInsert(System.ComponentModel.Component AComponent)
        {
            this.ValidateInsert(AComponent);
        }

        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }

        void __n540d45434920155a96117943.WriteState(TWriter Writer)
        {
            this.WriteState(Writer);
        }

        public void DestroyComponents()
        {
            TComponentHelper.DestroyComponents(this);
        }

        public void Destroying()
        {
            TComponentHelper.Destroying(this);
        }

        public virtual System.Boolean ExecuteAction(TBasicAction Action)
        {
            return TComponentHelper.ExecuteAction(this, Action);
        }

        public System.ComponentModel.Component FindComponent([In] System.String AName)
        {
            return TComponentHelper.FindComponent(this, AName);
        }

        /// <summary>
        /// Lets another component register to be told when this one is freed. Execute and SetEngine
        /// call the same method on the engine and on the form, not on this component.
        /// </summary>
        public void FreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }

        public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        public TComponentEnumerator GetEnumerator()
        {
            return TComponentHelper.GetEnumerator(this);
        }

        public virtual System.ComponentModel.Component GetParentComponent()
        {
            return TComponentHelper.GetParentComponent(this);
        }

        public virtual System.String GetNamePath()
        {
            return TComponentHelper.GetNamePath(this);
        }

        public virtual System.Boolean HasParent()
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

        public void SetSubComponent(System.Boolean IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }

        public virtual System.Boolean UpdateAction(TBasicAction Action)
        {
            return TComponentHelper.UpdateAction(this, Action);
        }

        public System.Boolean IsImplementorOf([In] [IInterface] System.Object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        public System.Boolean ReferenceInterface([In] [IInterface] System.Object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        /// <summary>
        /// These static helpers act on the given instance, not on this component, and simply pass
        /// the arguments through to TComponentHelper.
        /// </summary>
        public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] System.String NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        /// <summary>
        /// AssignTo and Assign hand copying to TPersistentHelper; this class adds no logic of its
        /// own for copying its settings.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// Execute, Close and SetEngine free the form through its own Free; this method frees this
        /// component.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// These class-level methods take a MetaClass as Self in place of an instance, so they can
        /// be called on the type before any object exists.
        /// </summary>
        [TMethod(4u)]
        public static System.String ClassName(TConsoleDialog.MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static System.Boolean ClassNameIs(TConsoleDialog.MetaClass Self, [In] System.String Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TConsoleDialog.MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static System.Type ClassInfo(TConsoleDialog.MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static System.Boolean InheritsFrom(TConsoleDialog.MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TConsoleDialog.MetaClass Self, [In] System.String AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static System.String MethodName(TConsoleDialog.MetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public System.Object FieldAddress([In] System.String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Running the IEDialogs unit class constructor first makes sure that unit has finished
        /// initialising before this type is used.
        /// </summary>
        static TConsoleDialog()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.IEDialogs).TypeHandle);
        }

        /// <summary>
        /// Describes TConsoleDialog at the class level. The single shared Instance lets code refer
        /// to the type and create components from it.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class MetaClass : __na21253d601aa31a4612b438b
        {
            public static MetaClass Instance;
            public MetaClass()
            {
                // Records TConsoleDialog's type handle so that class-level calls made through this
                // metaclass resolve to TConsoleDialog.
                this.FInstanceTypeHandle = typeof(TConsoleDialog).TypeHandle;
            }

            static MetaClass()
            {
                // Instance is created before TConsoleDialog's static constructor runs, so the
                // metaclass already exists when that initialisation happens.
                Instance = new TConsoleDialog.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TConsoleDialog).TypeHandle);
            }

            /// <summary>
            /// Factory method used through the metaclass: it builds a TConsoleDialog with the given
            /// owner, so the new component gets the constructor's defaults.
            /// </summary>
            public virtual System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                System.Object Result;
                Result = new TConsoleDialog(AOwner);
                return Result;
            }

            /// <summary>
            /// Passes the registration request, with its class ID and program ID, through to
            /// TComponentHelper.
            /// </summary>
            protected internal virtual void UpdateRegistry(System.Boolean Register, [In] System.String ClassID, [In] System.String ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }
    }
}
