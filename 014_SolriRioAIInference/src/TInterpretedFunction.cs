/*
 * Defines a user function whose body is interpreted at run time: a list of formal arguments
 * (atoms, variables, or one trailing multi-variable) and a list of statement values that are
 * resolved in order. Callers build it with AddArgument and AddStatement, then invoke it through
 * Call or Execute. Each call pushes a new context, binds the actual arguments into it, resolves
 * the statements, and pops and frees the context. A nested metaclass gives a shared Instance that
 * can create new instances with or without a name.
 */
namespace SolriRio.AI.Inference {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using SolriRio.Common;
    
    
    /// <summary>
    /// Represents a dynamically interpreted inference function
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IEPackages")]
    public class TInterpretedFunction : TIEUserFunction, IInterpretedFunction, IUserFunction {
        internal bool Disposed_;
        internal TValueVector FArguments;
        internal int FOrder;
        internal TValueVector FStatements;
        
        /// <summary>
        /// Returns its value through Result: the last statement's value, or the value of an
        /// explicit return, resolved once more before the call's context is popped.
        /// </summary>
        protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result) {
            int N;
            int I;
            int K;
            int J;
            IValueVector LVValueVector;
            IIEValue LVIEValue;
            // A trailing multi-variable may receive nothing, so it is not counted toward the
            // minimum. For arguments (a, b, *rest), ValueCount is 3 and the maximum is
            // int.MaxValue, so a call needs at least 2 actual arguments. There is no upper-bound
            // check here.
            if ((FunCall.ArgumentCount < this.Arguments.ValueCount - (this.GetMaxArgumentCount() == int.MaxValue ? 1 : 0))) {
                throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:STooFewArgs"), new object[] {
                            this.FunctionName});
            }
            // Arguments are bound in a fresh context so that they stay local to this call; the
            // finally block undoes this push even when a statement throws.
            Context = Context.Push();
            try {
                N = (this.Arguments.ValueCount - 1);
                I = 0;
                if ((N >= I)) {
                    do {
                        switch (this.get_Argument(I).DType)  {
                            case TIEType.dtAtom:
                                // An atom parameter matches by name rather than taking a value, so
                                // its name is set to nil in the local context.
                                Context[this.Arguments[I].AsString] = SolriRio.AI.Inference.Units.IEValue.FCNil;
                                break;
                            case TIEType.dtVariable:
                                // The actual argument is resolved against the pushed context
                                // before it is bound, so the local binding holds a resolved value.
                                Context.AddLocalBinding(this.Arguments[I].AsString, FunCall[I].Resolve(Context));
                                break;
                            case TIEType.dtMultiVariable:
                                LVValueVector = new TValueVector();
                                // Collects every actual argument from this position to the last
                                // one. For arguments (a, *rest) called with 4 values, rest
                                // receives actual arguments 1 to 3. If no actual arguments remain,
                                // the loop is skipped and rest is bound to an empty vector.
                                J = I;
                                K = (FunCall.ArgumentCount - 1);
                                if ((K >= J)) {
                                    do {
                                        LVValueVector.Add(FunCall[J].Resolve(Context));
                                        J = (J + 1);
                                    }
                                    while ((J <= K));
                                }
                                LVIEValue = new TIEValue(LVValueVector);
                                Context.AddLocalBinding(this.Arguments[I].AsString, LVIEValue);
                                break;
                        }
                        I = (I + 1);
                    }
                    while ((I <= N));
                }
                N = (this.Statements.ValueCount - 1);
                I = 0;
                if ((N >= I)) {
                    do {
                        // Each statement overwrites Result, so with no explicit return the
                        // function yields the value of its last statement. With no statements,
                        // Result keeps whatever the caller passed in.
                        Result = this.Statements[I].Resolve(Context);
                        // A statement that signals a return stops the remaining statements. The
                        // flag is cleared so that the return does not leak into the caller's
                        // evaluation.
                        if (Context.Returning) {
                            Result = Context.ReturnValue;
                            Context.ClearReturnValue();
                            break;
                        }
                        I = (I + 1);
                    }
                    while ((I <= N));
                }
                if ((Result != null)) {
                    // The result may still refer to local bindings, so it must be resolved here,
                    // before Pop discards them.
                    Result = Result.Resolve(Context);
                }
            }
            finally {
                Context.Pop();
                Context.Free();
            }
        }
        
        public override void Dispose() {
            // The flag makes repeated Dispose calls harmless. It is set only after the base class
            // has been disposed.
            if ((this.Disposed_ == false)) {
                this.FStatements.Free();
                this.FArguments.Free();
                base.Dispose();
                this.Disposed_ = true;
            }
        }
        
        public override int GetMaxArgumentCount() {
            // A trailing multi-variable makes the function variadic, reported as int.MaxValue.
            // Otherwise the maximum equals the number of declared arguments, and 0 when there are
            // none.
            if ((this.Arguments.ValueCount > 0)) {
                if ((this.get_Argument((this.Arguments.ValueCount - 1)).DType == TIEType.dtMultiVariable)) {
                    return int.MaxValue;
                }
                return this.Arguments.ValueCount;
            }
            return 0;
        }
        
        public override int GetMinArgumentCount() {
            // This counts every declared argument, a trailing multi-variable included. Call uses
            // its own lower count when the last argument is a multi-variable.
            return this.Arguments.ValueCount;
        }
        
        public virtual void AddArgument(string Name, TIEType AType) {
            IIEValue LVIEValue;
            if (((AType == TIEType.dtAtom) 
                        || ((AType == TIEType.dtVariable) 
                        || (AType == TIEType.dtMultiVariable)))) {
                // Add returns the index of the new empty value, which is then typed in place
                // according to AType.
                LVIEValue = this.Arguments[this.Arguments.Add(new TIEValue())];
                if ((AType == TIEType.dtAtom)) {
                    LVIEValue.AsAtom = Name;
                }
                else {
                    if ((AType == TIEType.dtVariable)) {
                        LVIEValue.AsVariable = Name;
                    }
                    else {
                        LVIEValue.AsMultiVariable = Name;
                    }
                }
            }
            else {
                // Only the three argument kinds are accepted; the message names the rejected type
                // and lists the allowed ones.
                throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SInvalidArgType"), new object[] {
                            Borland.Vcl.Units.TypInfo.GetEnumName(typeof(TIEType), ((int)(AType))),
                            SolriRio.AI.Inference.Units.IEHelperFunctions.SetToString((TIETypes.dtAtom | TIETypes.dtVariable | TIETypes.dtMultiVariable), ", ", false)});
            }
        }
        
        public virtual void AddStatement(IFunCall FunCall) {
            // The call is wrapped in a new value, reached through the Statement indexer at the
            // index Add returned.
            this[this.FStatements.Add(new TIEValue())].AsFunCall = FunCall;
        }
        
        public virtual void AddStatement(IIEValue Value) {
            // The value is stored as given, with no wrapping or type check; Call resolves it like
            // any other statement.
            this.FStatements.Add(Value);
        }
        
        public IIEValue GetArgument(int Index) {
            return this.Arguments[Index];
        }
        
        IIEValue IInterpretedFunction.get_Argument(int Index) {
            return this.GetArgument(Index);
        }
        
        IIEValue IInterpretedFunction.GetArgument(int Index) {
            return this.GetArgument(Index);
        }
        
        public int GetArgumentCount() {
            return this.FArguments.ValueCount;
        }
        
        public IIEValue GetStatement(int Index) {
            return this.FStatements[Index];
        }
        
        public int GetStatementCount() {
            return this.FStatements.ValueCount;
        }
        
        /// <summary>
        /// Both vectors exist only after this runs; Call, the accessors and Dispose all read them.
        /// </summary>
        public override void InitMetaData() {
            base.InitMetaData();
            this.FStatements = new TValueVector();
            this.FArguments = new TValueVector();
        }
        
        /// <summary>
        /// Starts from a null result, so a function with no statements returns null.
        /// </summary>
        public virtual IIEValue Execute(IFunCall FunCall, TIEContext AContext) {
            IIEValue LVResult = null;
            Call(FunCall, AContext, ref LVResult);
            return LVResult;
        }
        
        public int GetOrder() {
            return this.FOrder;
        }
        
        /// <summary>
        /// Only stored here; nothing in this class reads the order.
        /// </summary>
        public void SetOrder(int Value) {
            this.FOrder = Value;
        }
        
        protected internal TValueVector Statements {
            get {
                return this.FStatements;
            }
        }
        
        protected internal TValueVector Arguments {
            get {
                return this.FArguments;
            }
        }
        
        [BrowsableAttribute(false)]
        public int Order {
            get {
                return this.GetOrder();
            }
            set {
                this.SetOrder(value);
            }
        }
        
        [IndexerName("Statement")]
        [BrowsableAttribute(false)]
        public IIEValue this[int Index] {
            get {
                return this.GetStatement(Index);
            }
        }
        
        [BrowsableAttribute(false)]
        public int StatementCount {
            get {
                return this.GetStatementCount();
            }
        }
        
        public IIEValue get_Argument(int Index) {
            return this.GetArgument(Index);
        }
        
        [BrowsableAttribute(false)]
        public int ArgumentCount {
            get {
                return this.GetArgumentCount();
            }
        }
        
        static TInterpretedFunction() {
            // Makes sure the IEPackages class constructor has run before this type is first used.
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEPackages).TypeHandle);
        }
        
        public TInterpretedFunction() {
        }
        
        public TInterpretedFunction([TIEName()] string AName) : base(AName) {
        }
        
        public int AddReasoner(IReasoner AReasoner) {
            return base.AddReasoner(AReasoner);
        }
        
        public void ClearReasoners() {
            base.ClearReasoners();
        }
        
        public void DeleteReasoner(int Index) {
            base.DeleteReasoner(Index);
        }
        
        /// <summary>
        /// Delegates to a base overload that takes the reasoner itself rather than an index.
        /// </summary>
        void IUserFunction.DeleteReasoner(IReasoner AReasoner) {
            this.DeleteReasoner(AReasoner);
        }
        
        public int IndexOfReasoner(IReasoner AReasoner) {
            return base.IndexOfReasoner(AReasoner);
        }
        
        public IReasoner GetReasoner(int Index) {
            return base.GetReasoner(Index);
        }
        
        public int GetReasonerCount() {
            return base.GetReasonerCount();
        }
        
        public string GetArgumentString() {
            return base.GetArgumentString();
        }
        
        public string GetComment() {
            return base.GetComment();
        }
        
        [return: TIEName()]
        public string GetFunctionName() {
            return base.GetFunctionName();
        }
        
        public string ToString(IReasoner Reasoner) {
            return base.ToString(Reasoner);
        }
        
        void IUserFunction.Call(IFunCall FunCall, object Context, ref IIEValue Result) {
            // The context arrives untyped through the interface; anything other than a TIEContext
            // fails the cast with InvalidCastException.
            this.Call(FunCall, ((TIEContext)(Context)), ref Result);
        }
        
        public override void SetArgumentString(string Value) {
            base.SetArgumentString(Value);
        }
        
        public void SetComment(string Value) {
            base.SetComment(Value);
        }
        
        protected internal override void SetFunctionName([TIEName()] string Value) {
            base.SetFunctionName(Value);
        }
        
        public override void SetMaxArgumentCount(int Value) {
            base.SetMaxArgumentCount(Value);
        }
        
        public override void SetMinArgumentCount(int Value) {
            base.SetMinArgumentCount(Value);
        }
        
        [CLSCompliantAttribute(false)]
        [ComVisibleAttribute(false)]
        public class TInterpretedFunctionMeta : TIEUserFunction.MetaClass {
            /// <summary>
            /// Set once by the static constructor and shared as the metaclass for every instance of
            /// this function type.
            /// </summary>
            public static TInterpretedFunctionMeta Instance;
            public TInterpretedFunctionMeta() {
                this.FInstanceTypeHandle = typeof(TInterpretedFunction).TypeHandle;
                // Links this metaclass to the parent metaclass of TIEUserFunction.
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            
            static TInterpretedFunctionMeta() {
                Instance = new TInterpretedFunctionMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TInterpretedFunction).TypeHandle);
            }
            
            public override object __n44d8890f883820620ec58307() {
                // Creates an unnamed instance through the parameterless constructor.
                return new TInterpretedFunction();
            }
            
            public virtual object __n44d8890f883820620ec58307([TIEName()] string AName) {
                // Creates an instance that carries the given function name.
                return new TInterpretedFunction(AName);
            }
        }
    }
}
