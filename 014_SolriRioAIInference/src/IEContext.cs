/*
 * Manages the variable scopes of an inference engine. Each TIEContext is one scope that owns a
 * TBindings table mapping names to TBinding entries, and it may have a parent scope, so the scopes
 * form a chain. Lookups walk from the current scope up through its parents, and global operations
 * go straight to the root scope. Push creates a child scope that shares the same engine; Pop
 * copies the child's return flag and return value to the parent and hands back the parent. Resolve
 * rewrites a fact's slots using values resolved in the current scope. TBindings frees each binding
 * it removes, replaces or clears, and tells its owning context about each change.
 */
namespace SolriRio.AI.Inference
{
    using SolriRio.AI.FuzzyLogic;
    using SolriRio.AI.Inference.Units;
    using SolriRio.Common;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;

    /// <summary>
    /// One scope in the chain. A root scope has no parent; nested scopes are made by Push and left
    /// by Pop.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.IEContext")]
    public class TIEContext : MarshalByRefObject, IDisposable, __n55dcf512b8b3d981086a5e3e
    {
        /// <summary>
        /// Holds only this scope's own bindings. The constructor creates it and Dispose frees it.
        /// </summary>
        private TBindings FBindings;
        private TInferenceEngine FEngine;
        /// <summary>
        /// The enclosing scope, or null for the root. Lookup, token and fact inheritance, and Pop
        /// all follow this link.
        /// </summary>
        private TIEContext FParent;
        /// <summary>
        /// Set together with FReturnValue by SetReturnValue. It is reset by ClearReturnValue and
        /// copied to the parent by Pop.
        /// </summary>
        private bool FReturning;
        private IIEValue FReturnValue;
        /// <summary>
        /// When this is null, the Token getter falls through to the parent, so a child scope sees
        /// the enclosing match.
        /// </summary>
        private IReteToken FToken;
        private IFact FFact;
        private bool Disposed_;

        [Browsable(false)]
        public TBindings Bindings
        {
            get { return FBindings; }
        }

        /// <summary>
        /// Notify also calls this when the bindings table is cleared, so clearing a scope's
        /// variables also drops any pending return.
        /// </summary>
        public virtual void ClearReturnValue()
        {
            FReturning = false;
            FReturnValue = null;
        }

        public virtual void Clear()
        {
            // Empties only this scope; parent scopes are untouched. TBindings.Clear frees each
            // binding and then reports tnCleared, which resets the return state here.
            FBindings.Clear();
        }

        /// <summary>
        /// Searches the whole scope chain through FindBinding. A binding that exists but holds a
        /// null Value returns null and does not raise an error.
        /// </summary>
        internal IIEValue GetVariable([TIEName] string Index)
        {
            TBinding binding = FindBinding(Index);
            if (binding == null)
            {
                // The message comes from the SUnknownVariable resource string, formatted with the
                // variable name as its only argument.
                EIEException.MetaClass exceptionClass = EIEException.MetaClass.Instance;
                string format = Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SUnknownVariable");
                object[] args = new object[1];
                args[0] = Index;
                throw ERSException.CreateFmt((ERSException.MetaClass)exceptionClass, format, args);
            }
            return binding.Value;
        }

        [Browsable(false)]
        public System.ComponentModel.Component Engine
        {
            get { return FEngine; }
        }

        /// <summary>
        /// Resolves each element in this context and splices in place any element that resolves to
        /// a list, recursing so that no list remains nested. Example: (a ?x b), where ?x resolves
        /// to (c (d)), becomes (a c d b). An empty input skips the loop and returns an empty
        /// vector.
        /// </summary>
        public IValueVector ExpandList([In] IValueVector Original)
        {
            IValueVector result = new TValueVector();
            int last = checked(Original.ValueCount - 1);
            for (int index = 0; index <= last; index++)
            {
                result.Add(Original[index].Resolve(this));
                // Only the element just added is checked; earlier elements are already flat.
                if (result[checked(result.ValueCount - 1)].DType == TIEType.dtList)
                {
                    IIEValue list = result[checked(result.ValueCount - 1)];
                    // The list value is removed before its expanded contents are appended, so the
                    // contents take its place and the element order is kept.
                    result.Delete(checked(result.ValueCount - 1));
                    result.Append(ExpandList(list.AsList));
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike ExpandList, this does not resolve elements; it copies the values as they are and
        /// only removes the nesting, through FlattenInto.
        /// </summary>
        public IValueVector FlattenList([In] IValueVector Original)
        {
            IValueVector result = new TValueVector();
            FlattenInto(Original, result);
            return result;
        }

        /// <summary>
        /// Searches innermost scope first, so a name bound in a child hides the same name in any
        /// ancestor. Returns null when no scope in the chain has the key.
        /// </summary>
        public TBinding FindBinding([In] string Key)
        {
            TIEContext context;
            TBinding result = null;
            context = this;
            if (context != null)
            {
                object found = null;
                do
                {
                    // ContainsKey fills found with the stored object when it succeeds.
                    if ((context.Bindings.ContainsKey(Key, ref found)))
                    {
                        result = found as TBinding;
                        break;
                    }
                    context = context.Parent;
                }
                while (context != null);
            }
            return result;
        }

        /// <summary>
        /// Looks only in the root scope and ignores any bindings in between. It returns null when
        /// the root has no such key, because found stays null.
        /// </summary>
        public TBinding FindGlobalBinding([In] string Key)
        {
            TIEContext context = this;
            // Walks the parent links up to the root scope.
            for (; context.Parent != null; context = context.Parent) ;
            object found = null;
            context.Bindings.ContainsKey(Key, ref found);
            return found as TBinding;
        }

        /// <summary>
        /// TBindings calls this for every add, delete and clear. Only a clear has an effect here.
        /// </summary>
        protected internal virtual void Notify(TBinding Item, TTableNotification Action)
        {
            if (Action == TTableNotification.tnCleared) ClearReturnValue();
        }

        /// <summary>
        /// The child starts with no bindings, no return value, and null Token and Fact, so it
        /// inherits those two from this scope.
        /// </summary>
        public virtual TIEContext Push()
        {
            return new TIEContext(this, Engine);
        }

        /// <summary>
        /// The caller must continue with the returned context. At the root there is nothing to pop,
        /// so the same context comes back and no return state is copied. The child scope is not
        /// disposed here.
        /// </summary>
        public virtual TIEContext Pop()
        {
            if (Parent != null)
            {
                // Copying the return state up lets a return set inside a nested scope still be
                // seen after the scope is popped.
                Parent.FReturning = Returning;
                Parent.FReturnValue = FReturnValue;
                return Parent;
            }
            else return this;
        }

        [Browsable(true)]
        public IReteToken Token
        {
            // A nested scope (a deffunction's locals) sees the match of the scope it was pushed from.
            get { return FToken == null && FParent != null ? FParent.Token : FToken; }
            set { FToken = value; }
        }

        [Browsable(true)]
        public IFact Fact
        {
            // Works the same way as Token: a null local fact defers to the parent, and assigning
            // null brings back that inheritance.
            get { return FFact == null && FParent != null ? FParent.Fact : FFact; }
            set { FFact = value; }
        }

        /// <summary>
        /// Changes the given fact in place and returns the same instance. Each slot named by the
        /// template is resolved in this context, then adjusted according to whether the template is
        /// fuzzy, then written back.
        /// </summary>
        public IFact Resolve([In] IFact Fact)
        {
            bool isFuzzy;
            IIEValue value;
            IStringIterator slotNames;
            IFact result = Fact;
            isFuzzy = Fact.Template.IsFuzzy();
            slotNames = Fact.Template.SlotNames;
            while (slotNames.HasMoreElements())
            {
                // NextElement moves the iterator forward, and CurrentElement then reads the slot
                // name for this pass.
                slotNames.NextElement();
                value = Fact[slotNames.CurrentElement()].Resolve(this);
                if (isFuzzy)
                {
                    IIEValue single;
                    IFactSlot slot = (Fact.Template[slotNames.CurrentElement()]);
                    // Coercion applies only to a fuzzy-capable slot whose value is not already
                    // fuzzy and is not a one-element list holding a fuzzy value. For example, a
                    // plain number or a term goes to EvalFuzzyExpression, while a list holding one
                    // fuzzy value is left as it is.
                    if ((((slot.SlotType & TIETypes.dtFuzzy) != 0) && (value.DType != TIEType.dtFuzzy)) && ((value.DType != TIEType.dtList) || (value.AsList.ValueCount != 1) || (value.AsList[0].DType != TIEType.dtFuzzy)))
                    {
                        // Engine is exposed as a Component, so it is cast back to TInferenceEngine
                        // to reach the fuzzy evaluator. The slot's fuzzy type steers the
                        // evaluation.
                        value = ((TInferenceEngine)Engine).EvalFuzzyExpression(slot.ExtendedTypeInfo.FuzzyType, value, this);
                        // A slot that also accepts lists gets the single evaluated value wrapped
                        // in a one-element list.
                        if (((slot.SlotType & TIETypes.dtList) != 0) && (value.DType != TIEType.dtList))
                        {
                            single = value;
                            value = new TIEValue((IValueVector)new TValueVector());
                            value.AsList.Add(single);
                        }
                    }
                    else if (value.DType == TIEType.dtFuzzy) if (value.AsFuzzy.Variable == null) value.AsFuzzy.Variable = slot.ExtendedTypeInfo.FuzzyType;
                }
                else if (value.DType == TIEType.dtList) value.AsList = ExpandList(value.AsList);
                // List values are expanded only for non-fuzzy templates; on fuzzy templates list
                // values keep any nesting.
                Fact[slotNames.CurrentElement()] = value;
            }
            return result;
        }

        /// <summary>
        /// Returning stays true, even for a null value, until ClearReturnValue runs or the bindings
        /// are cleared.
        /// </summary>
        protected internal virtual void SetReturnValue([In] IIEValue Value)
        {
            FReturnValue = Value;
            FReturning = true;
        }

        [Browsable(true)]
        public IIEValue ReturnValue
        {
            get { return FReturnValue; }
            [param: In]
            set { SetReturnValue(value); }
        }

        /// <summary>
        /// Checks only this scope's table. If the name is missing here, it goes to AddBinding,
        /// which searches the whole chain. So assigning to a variable that only an ancestor defines
        /// updates the ancestor's binding rather than creating a local one that hides it.
        /// </summary>
        protected internal virtual void SetVariable([TIEName] string Index, [In] IIEValue Value)
        {
            object found = null;
            if (!(Bindings.ContainsKey(Index, ref found)))
            {
                AddBinding(Index, Value);
            }
            else (found as TBinding).Value = Value;
        }

        [Browsable(false)]
        public TIEContext Parent
        {
            get { return FParent; }
        }

        [Browsable(false)]
        public bool Returning
        {
            get { return FReturning; }
        }

        /// <summary>
        /// Updates the root's binding if one exists, otherwise creates it in the root scope. Scopes
        /// in between are never touched.
        /// </summary>
        public virtual TBinding AddGlobalBinding([In, TIEName] string AName, [In] IIEValue Value)
        {
            TIEContext context;
            TBinding binding = FindGlobalBinding(AName);
            if (binding == null)
            {
                binding = new TBinding(AName, Value);
                context = this;
                // Walks to the root scope, as FindGlobalBinding does.
                for (; context.Parent != null; context = context.Parent) ;
                context.Bindings.Put(AName, (TBinding)binding);
            }
            else binding.Value = Value;
            return binding;
        }

        /// <summary>
        /// Always creates a new binding in this scope. Put replaces any same-named binding here,
        /// and TBindings frees the replaced one. A parent's binding with that name is hidden, not
        /// changed.
        /// </summary>
        public virtual TBinding AddLocalBinding([In, TIEName] string AName, [In] IIEValue Value)
        {
            TBinding binding = new TBinding(AName, Value);
            FBindings.Put(AName, binding);
            return binding;
        }

        /// <summary>
        /// Creates a binding that records a fact position instead of holding a value. Any binding
        /// of that name found by FindBinding is freed first, and the new one is stored in this
        /// scope.
        /// </summary>
        public virtual TBinding AddBinding([In, TIEName] string AName, int AFactIndex, [In] string ASlotIndex, int ASubIndex)
        {
            TBinding binding = FindBinding(AName);
            if (binding != null) binding.Free();
            binding = new TBinding(AName, AFactIndex, ASlotIndex, ASubIndex);
            FBindings.Put(AName, binding);
            return binding;
        }

        /// <summary>
        /// Updates the value in whichever scope already holds the name, searching innermost first.
        /// If no scope holds it, a new binding is created in this scope.
        /// </summary>
        public virtual TBinding AddBinding([In, TIEName] string AName, [In] IIEValue Value)
        {
            TBinding binding = FindBinding(AName);
            if (binding == null)
            {
                binding = new TBinding(AName, Value);
                FBindings.Put(AName, binding);
            }
            else binding.Value = Value;
            return binding;
        }

        /// <summary>
        /// Reading an unknown name throws through GetVariable; writing follows the SetVariable
        /// rules.
        /// </summary>
        [IndexerName("Variable")]
        [Browsable(false)]
        public IIEValue this[[TIEName] string Index]
        {
            get { return GetVariable(Index); }
            [param: In]
            set { SetVariable(Index, value); }
        }

        /// <summary>
        /// From another TIEContext, only the return flag and the return value are copied; bindings,
        /// parent, engine, token and fact are not. The value is cloned so the two contexts do not
        /// share it, and a null value stays null.
        /// </summary>
        public virtual void Assign(MarshalByRefObject Source)
        {
            if (Source is TIEContext)
            {
                FReturning = ((TIEContext)Source).Returning;
                FReturnValue = (((TIEContext)Source).ReturnValue == null) ? null : (IIEValue)(((TIEContext)Source).ReturnValue.Clone());
            }
            else TPersistentHelper.Assign(this, Source);
        }

        /// <summary>
        /// Parent is null for a root scope. Engine must be a TInferenceEngine or null, otherwise
        /// the cast throws InvalidCastException.
        /// </summary>
        public TIEContext(TIEContext Parent, Component Engine)
            : base()
        {
            TPersistentHelper.Create(this);
            FEngine = (TInferenceEngine)Engine;
            // The table gets this context as its owner, so its change notifications reach Notify
            // here.
            FBindings = new TBindings(this);
            FParent = Parent;
        }

        /// <summary>
        /// Frees the bindings table only on the first call; later calls do nothing. Parent scopes
        /// are not affected.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                ((TGCustomHashtable)FBindings).Free();
                FBindings = null;
                Disposed_ = true;
            }
        }

        static TIEContext()
        {
            // Runs the IEContext type's class constructor before this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(IEContext).TypeHandle);
        }

        /// <summary>
        /// Appends non-list values in order and descends depth-first into lists. Example: ((a (b))
        /// c) gives a, b, c.
        /// </summary>
        private static void FlattenInto([In] IValueVector Original, [In] IValueVector NewVV)
        {
            int last = checked(Original.ValueCount - 1);
            for (int index = 0; index <= last; index++)
            {
                if (Original[index].DType != TIEType.dtList) NewVV.Add(Original[index]);
                else FlattenInto(Original[index].AsList, NewVV);
            }
        }

        #region delphi internals

        // delphi internals

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TIEContextMeta : __na21253d601aa31a4612b438b
        {
            /// <summary>
            /// The single metaclass object, created by the static constructor.
            /// </summary>
            public static TIEContextMeta Instance;
            /// <summary>
            /// Ties this metaclass to the TIEContext type handle.
            /// </summary>
            public TIEContextMeta() { FInstanceTypeHandle = typeof(TIEContext).TypeHandle; }

            static TIEContextMeta() { Instance = new TIEContextMeta(); RuntimeHelpers.RunClassConstructor(typeof(TIEContext).TypeHandle); }

            /// <summary>
            /// Creates a TIEContext with the same arguments as the public constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(TIEContext Parent, Component Engine)
            {
                return new TIEContext(Parent, Engine);
            }
        }

        /// <summary>
        /// The members from here down forward to TPersistentHelper or TObjectHelper, passing this
        /// object.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }
        /// <summary>
        /// An explicit interface member that forwards to the virtual method above, so overrides of
        /// that method are also used through the interface.
        /// </summary>
        void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest) { this.AssignTo(Dest); }


        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }
        void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer) { this.DefineProperties(Filer); }


        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }
        MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner() { return this.GetOwner(); }


        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }


        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }


        /// <summary>
        /// Frees the object through TObjectHelper.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }


        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// These static members take a metaclass instance as Self and cast it to the base metaclass
        /// type before forwarding.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(TIEContext.TIEContextMeta Self)
        { return TObjectHelper.ClassName((Borland.Delphi.__na21253d601aa31a4612b438b)Self); }

        [TMethod(4u)]
        public static bool ClassNameIs(TIEContext.TIEContextMeta Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs((Borland.Delphi.__na21253d601aa31a4612b438b)Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TIEContext.TIEContextMeta Self)
        {
            return TObjectHelper.ClassParent((Borland.Delphi.__na21253d601aa31a4612b438b)Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TIEContext.TIEContextMeta Self)
        {
            return TObjectHelper.ClassInfo((Borland.Delphi.__na21253d601aa31a4612b438b)Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TIEContext.TIEContextMeta Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom((Borland.Delphi.__na21253d601aa31a4612b438b)Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TIEContext.TIEContextMeta Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress((Borland.Delphi.__na21253d601aa31a4612b438b)Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TIEContext.TIEContextMeta Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName((Borland.Delphi.__na21253d601aa31a4612b438b)Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }


        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }



        #endregion delphi internals
    }

    /// <summary>
    /// A string-keyed hashtable of TBinding values that frees each binding when it leaves the table
    /// and reports adds, deletes and clears to the owning context.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.IEContext")]
    public class TBindings : TGStringHashtable
    {
        /// <summary>
        /// May be null; Notify and Clear check for that before calling into it.
        /// </summary>
        private TIEContext FOwner;

        [Browsable(false)]
        public TIEContext Owner
        {
            get { return FOwner; }
        }

        /// <summary>
        /// Typed access by name. Assigning null removes the key.
        /// </summary>
        [Browsable(false)]
        public new TBinding this[string Key]
        {
            get { return GetItem(Key); }
            [param: In]
            set { SetItem(Key, value); }
        }

        internal TBinding GetItem(string Key)
        {
            return base.get_Item(Key) as TBinding;
        }

        /// <summary>
        /// Does nothing when the value is the same per object.Equals. A null value removes the
        /// entry, and removal frees the binding.
        /// </summary>
        internal void SetItem(string Key, [In] TBinding Value)
        {
            if (!(object.Equals(Value, this[Key])))
                if (Value == null)
                    Remove(Key);
                else base.set_Item(Key, Value);
        }

        /// <summary>
        /// Typed access to an entry by its position in the table.
        /// </summary>
        [SpecialName]
        public new TBinding get_ItemByIndex(int Index)
        {
            return GetItemByIndex(Index);
        }

        internal TBinding GetItemByIndex(int Index)
        {
            return base[Index] as TBinding;
        }

        /// <summary>
        /// The owner is told before a deleted binding is freed, so it still sees a usable object.
        /// </summary>
        protected internal virtual void Notify(TBinding Item, TTableNotification Action)
        {
            if (Owner != null) Owner.Notify(Item, Action);
            if (Action == TTableNotification.tnDeleted) Item.Free();
        }

        /// <summary>
        /// Removing the old entry first sends a tnDeleted notice for it and frees it. Only then is
        /// the new value stored and tnAdded reported, with whatever the base call returned cast to
        /// TBinding.
        /// </summary>
        protected override object PutValue([In] object Key, [In] object Value)
        {
            Remove(Key as string);
            object result = base.PutValue(Key, Value);
            Notify(result as TBinding, TTableNotification.tnAdded);
            return result;
        }

        /// <summary>
        /// The context passed in becomes the owner that receives change notifications.
        /// </summary>
        public TBindings(TIEContext Context)
            : base(101u, 0.75f, 47u)
        {
            FOwner = Context;
        }

        /// <summary>
        /// Keys the binding by its own Name.
        /// </summary>
        public virtual void Add([In] TBinding Binding)
        {
            Put(Binding.Name, Binding);
        }

        /// <summary>
        /// Frees every binding, then clears the table in a finally block, so the table is emptied
        /// and the owner is told even if a Free throws. The owner receives tnCleared with a null
        /// item.
        /// </summary>
        public override void Clear()
        {
            try
            {
                IIterator iterator = base.Elements();
                while (iterator.HasMoreElements())
                    (iterator.NextElement() as TBinding).Free();
            }
            finally {
                base.Clear();
                if (Owner != null) Owner.Notify(null, TTableNotification.tnCleared);
            }
        }

        public TBinding Get([In] string Key)
        {
            return base.Get(Key) as TBinding;
        }

        /// <summary>
        /// Typed wrapper over the base Put.
        /// </summary>
        public TBinding Put([In] string Key, [In] TBinding Value)
        {
            return base.Put(Key, (object)Value) as TBinding;
        }

        static TBindings()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IEContext).TypeHandle);
        }

        /// <summary>
        /// Returns null in both cases: when the key was present, the binding has already been freed
        /// by Notify, so no reference to it is handed back.
        /// </summary>
        public TBinding Remove([In] string Key)
        {
            TBinding result = null;
            object found = null;
            if ((base.ContainsKey(Key, ref found)))
            {
                result = found as TBinding;
                base.Remove(Key);
                Notify(result, TTableNotification.tnDeleted);
                result = null;
            }
            return result;
        }



        [CLSCompliant(false)]
        [ComVisible(false)]
        public class TBindingsMeta : TGStringHashtable.MetaClass
        {
            /// <summary>
            /// The single metaclass object, created in the static constructor. Its parent is the
            /// hashtable metaclass.
            /// </summary>
            public static TBindingsMeta Instance;
            public TBindingsMeta()
            {
                FInstanceTypeHandle = typeof(TBindings).TypeHandle;
                FClassParent = TGStringHashtable.MetaClass.Instance;
            }

            static TBindingsMeta()
            {
                Instance = new TBindingsMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TBindings).TypeHandle);
            }

            /// <summary>
            /// Creates a table owned by the given context.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(TIEContext Context)
            {
                return new TBindings(Context);
            }
        }
    }

    /// <summary>
    /// Pairs a variable name and value with the fact position held by TBindingInfo.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.IEContext")]
    public class TBinding : TBindingInfo
    {
        private string FName;
        private IIEValue FValue;

        [TIEName, Browsable(true)]
        public string Name
        {
            [return: TIEName]
            get { return FName; }
        }

        [Browsable(true)]
        public IIEValue Value
        {
            get { return FValue; }
            set { FValue = value; }
        }

        /// <summary>
        /// Leaves both name and value null; only the position is set.
        /// </summary>
        public TBinding(int AFactIndex, [In] string ASlotIndex, int ASubIndex)
            : base(AFactIndex, ASlotIndex, ASubIndex)
        {
        }

        /// <summary>
        /// Copies the name and the value reference (the value is shared, not cloned), then the base
        /// copies the fact position.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TBinding)
            {
                FName = ((TBinding)Source).Name;
                FValue = ((TBinding)Source).Value;
            }
            base.Assign((MarshalByRefObject)Source);
        }

        /// <summary>
        /// Records a position for a named variable; Value starts as null.
        /// </summary>
        public TBinding([In, TIEName] string AName, int AFactIndex, [In] string ASlotIndex, int ASubIndex)
            : base(AFactIndex, ASlotIndex, ASubIndex)
        {
            this.FName = AName;
        }

        /// <summary>
        /// A value binding: the position fields hold the IEConsts markers for a local binding with
        /// no sub-index.
        /// </summary>
        public TBinding([In, TIEName] string AName, [In] IIEValue AValue)
            : base(IEConsts.LocalBindingIndex, IEConsts.SLocalBinding, IEConsts.NoSubIndex)
        {
            this.FName = AName;
            this.FValue = AValue;
        }

        /// <summary>
        /// True only when the positions match, the names compare equal by the helper (result 0),
        /// and the values are the same reference or Value.Equals reports them equal.
        /// </summary>
        public override bool Equals(MarshalByRefObject Source)
        {
            bool result = Source is TBinding;
            if (result) result = ((((base.Equals(Source)) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Name, ((TBinding)Source).Name) == 0)) && ((Value == ((TBinding)Source).Value) || ((Value != null) && (Value.Equals(((TBinding)Source).Value)))))) ? true : false;
            return result;
        }

        /// <summary>
        /// Example: name x, a null value, FactIndex 2, SlotIndex color and no sub-index give
        /// "name=x FactIdx=2 SlotIdx=color".
        /// </summary>
        public override string ToString()
        {
            string result = "name=" + Name;
            if (Value != null) result += " value=" + Value.ToString();
            result += " " + base.ToString();
            return result;
        }

        static TBinding()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IEContext).TypeHandle);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TBindingMeta : TBindingInfo.TBindingInfoMeta
        {
            public static TBindingMeta Instance;
            public TBindingMeta() { FInstanceTypeHandle = typeof(TBinding).TypeHandle; FClassParent = TBindingInfo.TBindingInfoMeta.Instance; }

            /// <summary>
            /// The single metaclass object, created in the static constructor. Its parent is the
            /// TBindingInfo metaclass.
            /// </summary>
            static TBindingMeta() { Instance = new TBindingMeta(); RuntimeHelpers.RunClassConstructor(typeof(TBinding).TypeHandle); }

            /// <summary>
            /// The three factory overloads match the three TBinding constructors.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([In, TIEName] string AName, int AFactIndex, [In] string ASlotIndex, int ASubIndex)
            {
                return new TBinding(AName, AFactIndex, ASlotIndex, ASubIndex);
            }

            public virtual object __n44d8890f883820620ec58307([In, TIEName] string AName, [In] IIEValue AValue)
            {
                return new TBinding(AName, AValue);
            }

            public virtual object __n44d8890f883820620ec58307(int AFactIndex, [In] string ASlotIndex, int ASubIndex)
            {
                return new TBinding(AFactIndex, ASlotIndex, ASubIndex);
            }
        }
    }

    /// <summary>
    /// Records where a binding comes from: a fact index, a slot name, and a sub-index within that
    /// slot.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.IEContext")]
    public class TBindingInfo : MarshalByRefObject, IDisposable, __n55dcf512b8b3d981086a5e3e
    {
        private int FFactIndex;
        private string FSlotIndex;
        private int FSubIndex;
        private bool Disposed_;

        [Browsable(true)]
        public int FactIndex
        {
            get { return FFactIndex; }
            set { FFactIndex = value; }
        }
        
        [Browsable(true)]
        public string SlotIndex
        {
            get { return FSlotIndex; }
            set { FSlotIndex = value; }
        }
        
        [Browsable(true)]
        public int SubIndex
        {
            get { return FSubIndex; }
            set { FSubIndex = value; }
        }
        
        /// <summary>
        /// From another TBindingInfo all three fields are copied; any other source goes to
        /// TPersistentHelper.Assign.
        /// </summary>
        public virtual void Assign(MarshalByRefObject Source)
        {
            if (Source is TBindingInfo)
            {
                FFactIndex = ((TBindingInfo)Source).FactIndex;
                FSlotIndex = ((TBindingInfo)Source).SlotIndex;
                FSubIndex = ((TBindingInfo)Source).SubIndex;
            }
            else TPersistentHelper.Assign(this, Source);
        }

        public TBindingInfo(int AFactIndex, [In] string ASlotIndex, int ASubIndex)
            : base()
        {
            TPersistentHelper.Create(this);
            FFactIndex = AFactIndex;
            FSlotIndex = ASlotIndex;
            FSubIndex = ASubIndex;
        }

        /// <summary>
        /// Only marks the object as disposed; nothing is released.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
                Disposed_ = true;
        }

        /// <summary>
        /// Compares all three position fields; the slot names are compared by the helper, and
        /// equality means a result of 0.
        /// </summary>
        public virtual bool Equals(MarshalByRefObject Source)
        {
            bool result = Source is TBindingInfo;
            if (result) result = ((((FactIndex == ((TBindingInfo)Source).FactIndex) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SlotIndex, ((TBindingInfo)Source).SlotIndex) == 0)) && (SubIndex == ((TBindingInfo)Source).SubIndex))) ? true : false;
            return result;
        }

        /// <summary>
        /// Example: FactIndex 3, SlotIndex size and SubIndex equal to NoSubIndex give "FactIdx=3
        /// SlotIdx=size"; any other sub-index adds " SubIdx=" and its number.
        /// </summary>
        public override string ToString()
        {
            string result = "FactIdx=" + Borland.Vcl.Units.SysUtils.IntToStr(FactIndex) + " SlotIdx=" + SlotIndex;
            if (SubIndex != IEConsts.NoSubIndex) result += " SubIdx=" + Borland.Vcl.Units.SysUtils.IntToStr(SubIndex);
            return result;
        }

        static TBindingInfo()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IEContext).TypeHandle);
        }

        #region delphi internals


        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TBindingInfoMeta : __na21253d601aa31a4612b438b
        {
            /// <summary>
            /// The single metaclass object, created in the static constructor.
            /// </summary>
            public static TBindingInfoMeta Instance;
            public TBindingInfoMeta() { FInstanceTypeHandle = typeof(TBindingInfo).TypeHandle; }

            static TBindingInfoMeta() { Instance = new TBindingInfoMeta(); RuntimeHelpers.RunClassConstructor(typeof(TBindingInfo).TypeHandle); }

            /// <summary>
            /// Creates a TBindingInfo with the same arguments as its constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(int AFactIndex, [In] string ASlotIndex, int ASubIndex)
            {
                return new TBindingInfo(AFactIndex, ASlotIndex, ASubIndex);
            }
        }


        /// <summary>
        /// As in TIEContext, these members forward to TPersistentHelper or TObjectHelper.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }
        /// <summary>
        /// An explicit interface member that forwards to the virtual method, so subclass overrides
        /// are used through the interface too.
        /// </summary>
        void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest) { this.AssignTo(Dest); }


        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }
        void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer) { this.DefineProperties(Filer); }


        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }
        MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner() { return this.GetOwner(); }


        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }


        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }


        /// <summary>
        /// Frees the object through TObjectHelper; this is also what TBindings calls on removed
        /// bindings.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }


        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// These static members cast the metaclass passed as Self to the base metaclass type and
        /// forward to TObjectHelper.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(TBindingInfo.TBindingInfoMeta Self)
        { return TObjectHelper.ClassName((Borland.Delphi.__na21253d601aa31a4612b438b)Self); }

        [TMethod(4u)]
        public static bool ClassNameIs(TBindingInfo.TBindingInfoMeta Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs((Borland.Delphi.__na21253d601aa31a4612b438b)Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TBindingInfo.TBindingInfoMeta Self)
        {
            return TObjectHelper.ClassParent((Borland.Delphi.__na21253d601aa31a4612b438b)Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TBindingInfo.TBindingInfoMeta Self)
        {
            return TObjectHelper.ClassInfo((Borland.Delphi.__na21253d601aa31a4612b438b)Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TBindingInfo.TBindingInfoMeta Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom((Borland.Delphi.__na21253d601aa31a4612b438b)Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TBindingInfo.TBindingInfoMeta Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress((Borland.Delphi.__na21253d601aa31a4612b438b)Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TBindingInfo.TBindingInfoMeta Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName((Borland.Delphi.__na21253d601aa31a4612b438b)Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }


        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }



        #endregion delphi internals
    }
}
