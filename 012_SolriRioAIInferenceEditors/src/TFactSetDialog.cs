/*
 * Wraps a modal fact-editing dialog as a component. A TFactSet is attached through FactSet, and
 * Execute loads its facts into a TFactsEditDlg and shows it; on acceptance it writes types,
 * templates and re-parsed facts back to the fact set and its engine. Free notification keeps
 * FactSet from pointing at a freed fact set: setting the property unregisters from the old set and
 * registers with the new one, and Notification clears the reference when that set is removed.
 * Caption and the two Enable flags are read on each Execute call. The remaining members forward to
 * TComponentHelper, TPersistentHelper or TObjectHelper, and explicit interface members route to
 * the virtual methods. MetaClass creates instances from an owner.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio;
using SolriRio.AI;
using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Editors.Units;
using SolriRio.AI.Inference.Units;
using SolriRio.Common;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolriRio.AI.Inference.Editors
{
    [TUnitNameAttribute("SolriRio.AI.Inference.Editors.IEDialogs")]
    public partial class TFactSetDialog : Component, __n540d45434920155a96117943, __n55dcf512b8b3d981086a5e3e
    {
        /// <summary>
        /// Written only through SetFactSet, so each change of reference is paired with removing and
        /// adding a free notification.
        /// </summary>
        internal TFactSet FFactSet;
        /// <summary>
        /// Null until Caption is assigned; Execute copies it to the dialog unchecked.
        /// </summary>
        internal string FCaption;
        /// <summary>
        /// The constructor sets this to true. Execute passes it to the dialog and, on acceptance,
        /// uses it to decide whether the engine's FactTemplates are replaced.
        /// </summary>
        internal bool FEnableFactTemplateEditor;
        /// <summary>
        /// The constructor sets this to true. Execute passes it to the dialog and, on acceptance,
        /// uses it to decide whether the engine's DefinedTypes are replaced.
        /// </summary>
        internal bool FEnableTypeEditor;

        internal void SetFactSet([In] TFactSet Value)
        {
            // Assigning the set already held does nothing, so the notification is not registered
            // twice.
            if (!object.Equals(this.FFactSet, Value))
            {
                if (this.FFactSet != null)
                {
                    // Unregisters from the old set first, so its later removal no longer calls
                    // back into this dialog.
                    this.FFactSet.RemoveFreeNotification(this);
                }
                this.FFactSet = Value;
                if (this.FFactSet != null)
                {
                    // Registers with the new set so its removal reaches Notification below; a null
                    // Value leaves nothing registered.
                    this.FFactSet.FreeNotification(this);
                }
            }
        }

        protected internal virtual void Notification(Component AComponent, TOperation Operation)
        {
            // The base handling runs before the dialog's own reference is checked.
            TComponentHelper.Notification(this, AComponent, Operation);
            if ((Operation == TOperation.opRemove) && object.Equals(AComponent, this.FactSet))
            {
                // Goes through the property, so SetFactSet also calls RemoveFreeNotification on
                // the set being removed before the field becomes null.
                this.FactSet = null;
            }
        }

        void __n540d45434920155a96117943.Notification(Component AComponent, TOperation Operation)
        {
            // Interface calls land on the virtual method, so a subclass override also handles
            // notifications that arrive through the interface.
            this.Notification(AComponent, Operation);
        }

        public TFactSetDialog(Component AOwner)
        {
            // The base component setup runs before the flags are set, and both editors start
            // enabled.
            TComponentHelper.Create(this, AOwner);
            this.FEnableFactTemplateEditor = true;
            this.FEnableTypeEditor = true;
        }

        public bool Execute()
        {
            int num2;
            int num4;
            bool flag;
            // Both checks run before the dialog is created, so a failed check creates nothing that
            // needs freeing.
            if (this.FactSet == null)
            {
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SMissingFactSet"));
            }
            // The is test is false for a null engine as well, so a fact set without an engine also
            // raises the SUnknownEngine error.
            if (!(this.FactSet.Engine is TInferenceEngine))
            {
                throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SUnknownEngine"));
            }
            // Freed explicitly in the outer finally whatever the outcome, even though
            // Forms.Application is passed as its owner.
            TFactsEditDlg editDlg = new TFactsEditDlg(Forms.Application);
            try
            {
                editDlg.Caption = this.Caption;
                // Rete is switched off on the engine the dialog holds before the swap below. The
                // finally block re-enables Rete on whatever editDlg.IE refers to at that point.
                editDlg.IE.Rete.Enabled = false;
                try
                {
                    // The cast cannot yield null here, because the engine passed the is check
                    // above.
                    editDlg.IE = this.FactSet.Engine as TInferenceEngine;
                    // The engine's fact list is emptied before the fact set's facts are added to
                    // the dialog's Facts.
                    editDlg.IE.Facts.Clear();
                    num2 = 0;
                    // The bound is the last index, incremented once before the loop so the
                    // do-while stops at Count. With 3 facts it becomes 3 and indices 0, 1 and 2
                    // are copied; with 0 facts it is -1, fails the test and nothing is copied.
                    num4 = this.FactSet.Facts.Count - 1;
                    if (num4 >= num2)
                    {
                        num4++;
                        do
                        {
                            editDlg.Facts.Add(this.FactSet[num2]);
                            num2++;
                        }
                        while (num2 != num4);
                    }
                }
                finally
                {
                    // Runs even if loading the facts throws, so Rete is switched back on before
                    // the exception leaves Execute.
                    editDlg.IE.Rete.Enabled = true;
                }
                // The flags are passed after loading and before showing, so changing them while
                // the dialog is open has no effect on it.
                editDlg.EnableFactTemplateEditor = this.EnableFactTemplateEditor;
                editDlg.EnableTypeEditor = this.EnableTypeEditor;
                // Only a modal result of 1 counts as acceptance. Any other result skips all
                // write-back and returns false, leaving the fact set and engine as the loading
                // step left them.
                flag = editDlg.ShowModal() == 1;
                if (flag)
                {
                    // Replaces the engine's DefinedTypes with the dialog engine's DefinedTypes
                    // only when the type editor was enabled.
                    if (this.EnableTypeEditor)
                    {
                        (this.FactSet.Engine as TInferenceEngine).DefinedTypes = editDlg.IE.DefinedTypes;
                    }
                    // Templates are copied from the dialog's FactTemplates and not from its
                    // engine.
                    if (this.EnableFactTemplateEditor)
                    {
                        (this.FactSet.Engine as TInferenceEngine).FactTemplates = editDlg.FactTemplates;
                    }
                    // The set is emptied before refilling. If ParseFact throws partway, the set
                    // keeps only the facts added so far, and the exception leaves after the dialog
                    // is freed.
                    this.FactSet.Facts.Clear();
                    TFacts facts = editDlg.Facts;
                    num2 = 0;
                    // The loop bounds work as in the copy loop above.
                    num4 = facts.Count - 1;
                    if (num4 >= num2)
                    {
                        num4++;
                        do
                        {
                            // Each edited fact is turned into text and parsed by the fact set's
                            // engine, so the set receives ParseFact's results rather than the
                            // dialog's own fact objects.
                            this.FactSet.AddFact((this.FactSet.Engine as TInferenceEngine).ParseFact(facts[num2].ToString()));
                            num2++;
                        }
                        while (num2 != num4);
                    }
                }
                // Reports acceptance; the finally below still frees the dialog first.
                return flag;
            }
            finally
            {
                // Runs on normal return and on every exception raised after the dialog was
                // created.
                editDlg.Free();
            }
        }

        /// <summary>
        /// Stored as given with no notification; only the next Execute picks up a new value.
        /// </summary>
        [TCaption, BrowsableAttribute(true)]
        public string Caption
        {
            [return: TCaption]
            get
            {
                string result = this.FCaption;
                return result;
            }
            [param: TCaption]
            set
            {
                this.FCaption = value;
            }
        }

        [BrowsableAttribute(true), DefaultValueAttribute((short)-1)]
        public bool EnableFactTemplateEditor
        {
            get
            {
                bool result = this.FEnableFactTemplateEditor;
                return result;
            }
            set
            {
                this.FEnableFactTemplateEditor = value;
            }
        }

        [DefaultValueAttribute((short)-1), BrowsableAttribute(true)]
        public bool EnableTypeEditor
        {
            get
            {
                bool result = this.FEnableTypeEditor;
                return result;
            }
            set
            {
                this.FEnableTypeEditor = value;
            }
        }

        /// <summary>
        /// The setter goes through SetFactSet, so assigning null or another set updates the
        /// notification links.
        /// </summary>
        [BrowsableAttribute(true)]
        public TFactSet FactSet
        {
            get
            {
                TFactSet result = this.FFactSet;
                return result;
            }
            [param: In]
            set
            {
                this.SetFactSet(value);
            }
        }

        /// <summary>
        /// Name is not held in a field of this class; reads and writes go through TComponentHelper.
        /// </summary>
        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        /// <summary>
        /// Public accessor-style pair for Name that routes to the protected GetName and virtual
        /// SetName.
        /// </summary>
        [return: TComponentName]
        public string get_Name()
        {
            string _result_1 = this.GetName();
            return _result_1;
        }

        protected internal virtual void SetName([In, TComponentName] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        /// <summary>
        /// Routes interface renames to the virtual SetName so subclass overrides apply.
        /// </summary>
        void __n540d45434920155a96117943.SetName(string NewName)
        {
            this.SetName(NewName);
        }

        public void set_Name([In, TComponentName] string NewName)
        {
            this.SetName(NewName);
        }

        /// <summary>
        /// The answer comes entirely from TComponentHelper.
        /// </summary>
        public bool stored_Name()
        {
            return TComponentHelper.stored_Name(this);
        }

        /// <summary>
        /// Tag has no backing field here; TComponentHelper keeps and returns the value.
        /// </summary>
        [return: Variant]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }

        [Variant, BrowsableAttribute(true)]
        public object Tag
        {
            [return: Variant]
            get
            {
                object _result_1 = this.GetTag();
                return _result_1;
            }
            [param: Variant]
            set
            {
                this.SetTag(value);
            }
        }

        protected internal void SetTag([Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        protected internal void ChangeName([In, TComponentName] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        /// <summary>
        /// Overridable hook; the interface member below forwards to it so streaming reaches any
        /// override.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }

        void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }

        void __n540d45434920155a96117943.GetChildren(TGetChildProc Proc, Component Root)
        {
            this.GetChildren(Proc, Root);
        }

        /// <summary>
        /// The child owner and child parent methods return whatever TComponentHelper reports for
        /// this component.
        /// </summary>
        protected internal virtual Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }

        Component __n540d45434920155a96117943.GetChildOwner()
        {
            return this.GetChildOwner();
        }

        protected internal virtual Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }

        Component __n540d45434920155a96117943.GetChildParent()
        {
            return this.GetChildParent();
        }

        /// <summary>
        /// Returns a MarshalByRefObject rather than a Component, matching the interface member that
        /// forwards to it.
        /// </summary>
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

        /// <summary>
        /// Has the shape of an EventHandler, so it can be attached to a Disposed event.
        /// </summary>
        protected internal void HandleDisposed(object Sender, EventArgs Args)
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

        /// <summary>
        /// Reading and writing state both forward to overridable methods, and the interface members
        /// route to them.
        /// </summary>
        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }

        void __n540d45434920155a96117943.ReadState(TReader Reader)
        {
            this.ReadState(Reader);
        }

        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }

        /// <summary>
        /// SetChildren carries a default of true for callers that honour DefaultParameterValue.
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

        protected internal virtual void SetChildOrder(Component Child, int Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }

        void __n540d45434920155a96117943.SetChildOrder(Component Child, int Order)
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
        /// The validation hooks forward to TComponentHelper, and any exception it raises passes
        /// through unchanged.
        /// </summary>
        protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        void __n540d45434920155a96117943.ValidateRename(Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        protected internal virtual void ValidateContainer(Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        void __n540d45434920155a96117943.ValidateContainer(Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }

        protected internal virtual void ValidateInsert(Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        void __n540d45434920155a96117943.ValidateInsert(Component AComponent)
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

        /// <summary>
        /// Forwards ownership cleanup to TComponentHelper.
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
            bool _result_1 = TComponentHelper.ExecuteAction(this, Action);
            return _result_1;
        }

        public Component FindComponent([In] string AName)
        {
            Component _result_1 = TComponentHelper.FindComponent(this, AName);
            return _result_1;
        }

        /// <summary>
        /// The reverse of the calls SetFactSet makes: here other components register for this
        /// dialog's removal.
        /// </summary>
        public void FreeNotification(Component AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }

        public void RemoveFreeNotification(Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        public TComponentEnumerator GetEnumerator()
        {
            TComponentEnumerator _result_1 = TComponentHelper.GetEnumerator(this);
            return _result_1;
        }

        public virtual Component GetParentComponent()
        {
            Component _result_1 = TComponentHelper.GetParentComponent(this);
            return _result_1;
        }

        public virtual string GetNamePath()
        {
            string _result_1 = TComponentHelper.GetNamePath(this);
            return _result_1;
        }

        public virtual bool HasParent()
        {
            bool _result_1 = TComponentHelper.HasParent(this);
            return _result_1;
        }

        public void InsertComponent(Component AComponent)
        {
            TComponentHelper.InsertComponent(this, AComponent);
        }

        public void RemoveComponent(Component AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }

        public virtual void SetParentComponent(Component Value)
        {
            TComponentHelper.SetParentComponent(this, Value);
        }

        public void SetSubComponent(bool IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }

        public virtual bool UpdateAction(TBasicAction Action)
        {
            bool _result_1 = TComponentHelper.UpdateAction(this, Action);
            return _result_1;
        }

        public bool IsImplementorOf([In, IInterface] object I)
        {
            bool _result_1 = TComponentHelper.IsImplementorOf(this, I);
            return _result_1;
        }

        public bool ReferenceInterface([In, IInterface] object I, TOperation Operation)
        {
            bool _result_1 = TComponentHelper.ReferenceInterface(this, I, Operation);
            return _result_1;
        }

        /// <summary>
        /// Static and applied to the Instance argument, so it can rename any component, not only
        /// this one.
        /// </summary>
        public static void ChangeComponentName(Component Instance, [In] string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        public static void SetComponentParent(Component Instance, Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        /// <summary>
        /// Virtual, so a subclass can take over copying to Dest; the interface member routes here.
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
            IDesignerNotify _result_1 = TPersistentHelper.GetRootDesigner(this);
            return _result_1;
        }

        /// <summary>
        /// The same freeing call Execute uses on its dialog, applied to this component.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        /// <summary>
        /// The returned class reference is of type __na21253d601aa31a4612b438b, the base that
        /// MetaClass derives from.
        /// </summary>
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            __na21253d601aa31a4612b438b _result_1 = TObjectHelper.ClassType(this);
            return _result_1;
        }

        /// <summary>
        /// The class-level queries are static and take a MetaClass as Self instead of an instance.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string ClassName(MetaClass Self)
        {
            string _result_1 = TObjectHelper.ClassName(Self);
            return _result_1;
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            bool _result_1 = TObjectHelper.ClassNameIs(Self, Name);
            return _result_1;
        }

        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            __na21253d601aa31a4612b438b _result_1 = TObjectHelper.ClassParent(Self);
            return _result_1;
        }

        [TMethodAttribute(4u)]
        public static Type ClassInfo(MetaClass Self)
        {
            Type _result_1 = TObjectHelper.ClassInfo(Self);
            return _result_1;
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            // Answers using the class reference passed as AClass.
            bool _result_1 = TObjectHelper.InheritsFrom(Self, AClass);
            return _result_1;
        }

        [TMethodAttribute(4u)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            MemberInfo _result_1 = TObjectHelper.MethodAddress(Self, AName);
            return _result_1;
        }

        [TMethodAttribute(4u)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
        {
            string _result_1 = TObjectHelper.MethodName(Self, ACode);
            return _result_1;
        }

        /// <summary>
        /// Looks a field up by name through TObjectHelper.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            object _result_1 = TObjectHelper.FieldAddress(this, AName);
            return _result_1;
        }

        /// <summary>
        /// Message is passed by reference, so the helper can change it for the caller.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        [ComVisibleAttribute(false), CLSCompliantAttribute(false)]
        public partial class MetaClass : __na21253d601aa31a4612b438b
        {
            public static MetaClass Instance;
            /// <summary>
            /// Each MetaClass instance records TFactSetDialog as the type it creates.
            /// </summary>
            public MetaClass()
            {
                this.FInstanceTypeHandle = typeof(TFactSetDialog).TypeHandle;
            }

            /// <summary>
            /// The shared Instance is built here, and the dialog class constructor is then
            /// forced to run before anything is created through MetaClass.
            /// </summary>
            static MetaClass()
            {
                Instance = new MetaClass();
                Type _t0 = typeof(TFactSetDialog); RuntimeHelpers.RunClassConstructor(_t0.TypeHandle);
            }

            /// <summary>
            /// Creating through MetaClass goes through this virtual method, so it always calls the public
            /// TFactSetDialog constructor with the given owner.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(Component AOwner)
            {
                object _result_1 = new TFactSetDialog(AOwner);
                return _result_1;
            }

            /// <summary>
            /// Passes the metaclass itself, not a dialog instance, to TComponentHelper.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }

        /// <summary>
        /// Forces the IEDialogs class constructor to run before this type is used. Because
        /// MetaClass's static constructor runs this one, creating through MetaClass runs all three
        /// in turn.
        /// </summary>
        static TFactSetDialog()
        {
            Type _t0 = typeof(IEDialogs); RuntimeHelpers.RunClassConstructor(_t0.TypeHandle);
        }
    }
}
