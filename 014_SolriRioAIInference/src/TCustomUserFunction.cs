namespace SolriRio.AI.Inference
{
    [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IEPackages")]
    public partial class TCustomUserFunction : System.ComponentModel.Component, System.IDisposable, Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
    {
        internal bool Disposed_;
        internal TInferenceEngine FEngine;
        internal TIEInnerFunction FInnerFunction;
        internal TCallEvent FOnCall;
        private const int ComponentStateDestroying = 16;

        internal void SetEngine([System.Runtime.InteropServices.In()] TInferenceEngine Value)
        {
            // Re-assigning the same engine is a no-op, so the function is never added twice to one
            // engine nor its free notification registered twice.
            if (!object.Equals(Value, Engine))
            {
                // Order matters: the old engine is fully detached (notification, then function)
                // before FEngine changes, and the new one is attached only after, so each engine
                // sees exactly one add and one remove.
                if (Engine != null)
                    Engine.RemoveFreeNotification(this);

                // A function with an empty name is never registered, so it is not removed either;
                // keep both name checks identical or an engine can be asked to remove a function
                // it never received.
                if (!System.String.IsNullOrEmpty(FunctionName) && Engine != null)
                    Engine.RemoveUserFunction(InnerFunction);

                this.FEngine = Value;

                if (!System.String.IsNullOrEmpty(FunctionName) && Engine != null)
                    Engine.AddUserFunction(InnerFunction);

                if (Engine != null)
                    Engine.FreeNotification(this);
            }
        }

        internal string GetComment()
        {
            return InnerFunction.Comment;
        }

        [return: TIEName()]
        internal string GetFunctionName()
        {
            return InnerFunction.FunctionName;
        }

        /// <summary>
        /// Get the maximal number of arguments the function has.
        /// </summary>
        internal int GetMaxArgumentCount()
        {
            return InnerFunction.MaxArgumentCount;
        }

        /// <summary>
        /// Get the minimum number of arguments the function has.
        /// </summary>
        internal int GetMinArgumentCount()
        {
            return InnerFunction.MinArgumentCount;
        }

        internal void SetComment([System.Runtime.InteropServices.In()] string Value)
        {
            InnerFunction.Comment = Value;
        }

        internal void SetFunctionName([System.Runtime.InteropServices.In()] [TIEName()] string NewName)
        {
            if (!System.String.IsNullOrEmpty(FunctionName) && Engine != null)
                Engine.RemoveUserFunction(InnerFunction);
            InnerFunction.FunctionName = NewName;
            if (!System.String.IsNullOrEmpty(FunctionName) && Engine != null)
                Engine.AddUserFunction(InnerFunction);
        }

        /// <summary>
        /// Set the maximum number of arguments this function can have.
        /// </summary>
        internal void SetMaxArgumentCount([System.Runtime.InteropServices.In()] int Value)
        {
            InnerFunction.MaxArgumentCount = Value;
            // Rebuilds the argument list from the current bounds, keeping what ArgumentString
            // already holds; the count is stored first so the rebuild sees the new maximum.
            ArgumentString = SolriRio.AI.Inference.Units.IEHelperFunctions.CreateArgumentExpressions(ArgumentString, MinArgumentCount, MaxArgumentCount, 10);
        }

        /// <summary>
        /// Set the minimum number of arguments this function can have.
        /// </summary>
        internal void SetMinArgumentCount([System.Runtime.InteropServices.In()] int Value)
        {
            InnerFunction.MinArgumentCount = Value;
            // Same rebuild as for the maximum; setting Min above Max is not checked here, so
            // callers must keep Min <= Max themselves.
            ArgumentString = SolriRio.AI.Inference.Units.IEHelperFunctions.CreateArgumentExpressions(ArgumentString, MinArgumentCount, MaxArgumentCount, 10);
        }

        /// <summary>
        /// Get the internal argument string. This is in the format "(arg1,arg2,...,argn)" where 
        /// arg1 => argn are the user-defined argument names. The number of such args indicates the 
        /// number of arguments the user function has. 
        /// </summary>
        internal string GetArgumentString()
        {
            return InnerFunction.ArgumentString;
        }

        /// <summary>
        /// Set the internal argument string. This must be in the format "(arg1,arg2,...,argn)" where 
        /// arg1 => argn are the user-defined argument names. The number of such args indicates the 
        /// number of arguments the user function has.
        /// </summary>
        internal void SetArgumentString([System.Runtime.InteropServices.In()] string Value)
        {
            InnerFunction.ArgumentString = Value;
        }

        /// <summary>
        /// This method allows the engine to call the user function. The current call context is 
        /// passed in Context, the arguments to the function call are passed in FunCall. The result 
        /// of the function call is returned in Result. Override this method if you want to add 
        /// specialized handling of function calls.
        /// </summary>
        protected internal virtual void Call([System.Runtime.InteropServices.In()] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            // Result defaults to nil, so with no handler assigned the call yields FCNil.
            Result = SolriRio.AI.Inference.Units.IEValue.FCNil;
            // The bit with value 16 is tested in the VCL component state; while it is set the
            // handler is skipped and Result stays FCNil, so an engine calling in during teardown
            // gets nil instead of reaching a half-destroyed handler.
            if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & ComponentStateDestroying) == 0)
            {
                if (FOnCall != null)
                    FOnCall(this, FunCall, Context, ref Result);
            }
        }

        protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
        {
            Borland.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
            // When the engine is freed it sends opRemove; clearing Engine here drops the reference
            // so later calls never touch a destroyed engine.
            if (Operation == Borland.Vcl.TOperation.opRemove && object.Equals(AComponent, Engine))
                Engine = null;
        }

        protected internal TInferenceEngine Engine
        {
            get
            {
                return FEngine;
            }

            [param: System.Runtime.InteropServices.In()]
            set
            {
                SetEngine(value);
            }
        }

        /// <summary>
        /// Accessors are synchronized so reading and replacing the handler from different threads
        /// cannot interleave.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TCallEvent get_OnCall()
        {
            return FOnCall;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_OnCall(TCallEvent Value)
        {
            FOnCall = Value;
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        protected internal event TCallEvent OnCall
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnCall(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Only one handler is kept: add replaces any previous handler, and remove clears
                // it only when it is the handler currently set, so removing a different delegate
                // does nothing.
                if ((object)get_OnCall() == (object)value)
                    set_OnCall(null);
            }
        }

        /// <summary>
        /// Copy the settings from another user function into this one. 
        /// </summary>
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            // Only name, comment and argument bounds are copied; the engine and the OnCall handler
            // stay with this instance. Max is copied before Min, so each assignment rebuilds
            // ArgumentString.
            if (Source is TCustomUserFunction)
            {
                Comment = (((System.Object)Source) as TCustomUserFunction).Comment;
                FunctionName = (((System.Object)Source) as TCustomUserFunction).FunctionName;
                MaxArgumentCount = (((System.Object)Source) as TCustomUserFunction).MaxArgumentCount;
                MinArgumentCount = (((System.Object)Source) as TCustomUserFunction).MinArgumentCount;
            }
            else
                Borland.Vcl.TPersistentHelper.Assign(this, Source);
        }

        public TCustomUserFunction(System.ComponentModel.Component AOwner)
        {
            Borland.Vcl.TComponentHelper.Create(this, AOwner);
            FInnerFunction = new TIEInnerFunction(this);
            // The inner function starts with the component's Name so it is never unnamed before
            // FunctionName is set.
            FInnerFunction.FunctionName = Borland.Vcl.TComponentHelper.GetName(this);
        }

        /// <param name="AName">
        /// Name of Function, e.g. DUALSA or MYSUM.
        /// </param>
        public TCustomUserFunction(System.ComponentModel.Component AOwner, [TIEName()] string AName)
        {
            Borland.Vcl.TComponentHelper.Create(this, AOwner);
            FInnerFunction = new TIEInnerFunction(this);
            FInnerFunction.FunctionName = Borland.Vcl.TComponentHelper.GetName(this);
            // Goes through the property so the given name replaces the default taken from Name.
            FunctionName = AName;
        }

        /// <summary>
        /// Detaches the function from its engine before disposing.
        /// </summary>
        public virtual void Dispose()
        {
            // Guard makes repeated Dispose calls harmless.
            if (!Disposed_)
            {
                // Detaching first removes the function and free notification from the engine while
                // this object is still intact.
                Engine = null;
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Get at the inner IUserFunction. 
        /// Do not use unless you really have to. 
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public IUserFunction InnerFunction
        {
            get
            {
                return FInnerFunction;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string ArgumentString
        {
            get
            {
                return GetArgumentString();
            }

            [param: System.Runtime.InteropServices.In()]
            set
            {
                SetArgumentString(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string Comment
        {
            get
            {
                return GetComment();
            }

            [param: System.Runtime.InteropServices.In()]
            set
            {
                SetComment(value);
            }
        }

        /// <summary>
        /// The name of the function, e.g. "MYSUM". 
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        [TIEName()]
        public string FunctionName
        {
            [return: TIEName()]
            get
            {
                return GetFunctionName();
            }

            [param: System.Runtime.InteropServices.In()]
            [param: TIEName()]
            set
            {
                SetFunctionName(value);
            }
        }

        /// <summary>
        /// The maximum number of arguments the function has. This MUST be larger or equal to 
        /// MinArgumentCount. 
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public int MaxArgumentCount
        {
            get
            {
                return GetMaxArgumentCount();
            }

            [param: System.Runtime.InteropServices.In()]
            set
            {
                SetMaxArgumentCount(value);
            }
        }

        /// <summary>
        /// The minimum number of arguments the function has. This MUST be smaller or equal to 
        /// MaxArgumentCount. 
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public int MinArgumentCount
        {
            get
            {
                return GetMinArgumentCount();
            }

            [param: System.Runtime.InteropServices.In()]
            set
            {
                SetMinArgumentCount(value);
            }
        }
    }
}
