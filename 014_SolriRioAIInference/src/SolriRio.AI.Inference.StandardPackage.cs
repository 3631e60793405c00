/*
 * Defines built-in engine functions, each a TIEUserFunction subclass the inference engine calls by
 * a name loaded from StandardPackage resources. Each class pairs a nested MetaClass, whose one
 * static Instance creates new objects of the class, with an InitMetaData override that sets the
 * callable name, a formatted help comment, an argument synopsis and, for some, argument count
 * limits. At run time each Call first runs base.Call, then resolves its arguments against the
 * TIEContext and acts on the TInferenceEngine reached through Context.Engine. The actions are
 * binding variables, clearing facts, storage or I/O streams, switching capture on or off, setting
 * up backward chaining, copying facts, and comparing values. Class constructors force
 * StandardPackage's static initialization to run before these classes are used.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.AI;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
    #region class TBindFunction 

    /// <summary>
    /// Engine function that evaluates an expression and binds the result to a variable in the
    /// calling context.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public class TBindFunction : TIEUserFunction
    {
        /// <summary>
        /// Class-level companion for TBindFunction. Its constructor records the instance type and
        /// links to the parent metaclass, and the two overloads below create new TBindFunction
        /// objects, with or without a name.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
           /// <summary>
           /// The one shared metaclass object, assigned once by the static constructor below.
           /// </summary>
           public static MetaClass Instance;
           public MetaClass()
            {
                // The type handle ties this metaclass to TBindFunction, and FClassParent chains it
                // to the base function's metaclass Instance.
                FInstanceTypeHandle = typeof(TBindFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                // Instance is created first. RunClassConstructor then runs TBindFunction's static
                // constructor if it has not already run, and that constructor in turn initializes
                // StandardPackage.
                Instance = new TBindFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TBindFunction).TypeHandle);
            }

            /// <summary>
            /// Parameterless overload: returns a new TBindFunction built with the parameterless
            /// constructor.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TBindFunction();
            }

            /// <summary>
            /// Named overload: returns a TBindFunction whose constructor passes AName on to the
            /// base class.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                return new TBindFunction(AName);
            }
        }

        /// <summary>
        /// The value bound is also the call's result. Example: arguments x and an expression that
        /// resolves to 5 leave Context["x"] holding 5, and the call returns 5.
        /// </summary>
        protected internal override void Call([In]IFunCall FunCall, TIEContext Context, 
			ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            // Only the second argument is resolved. The first is read with AsString as written, so
            // it names the variable and is not evaluated.
            Result = FunCall[1].Resolve(Context);
            // The store happens after resolution, so an expression that reads the same variable
            // sees its previous value.
            Context[FunCall[0].AsString] = Result;
        }

        /// <summary>
        /// FunctionName must be set before the array is built, because the formatted Comment embeds
        /// it as the second format argument.
        /// </summary>
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.BindFunctionName);
            var obj = new object[2];
            obj[0] = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.BindComment);
            obj[1] = FunctionName;
            Comment = SysUtils.Format(IEConsts.CommentFormat, obj);
            // The synopsis matches the limits below: with both minimum and maximum at 2, exactly
            // two arguments are declared.
            ArgumentString = " <variable> <expression>";
            SetMaxArgumentCount(2);
            SetMinArgumentCount(2);
        }

        /// <summary>
        /// Forces StandardPackage's static constructor to run before any TBindFunction is used,
        /// since InitMetaData loads resource strings through that type.
        /// </summary>
        static TBindFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.StandardPackage).TypeHandle);
        }

        public TBindFunction()
        {
        }

        /// <summary>
        /// Passes AName to the base constructor. The parameterless constructor relies entirely on
        /// the base class.
        /// </summary>
        public TBindFunction([TIEName] string AName) : base(AName)
        {
        }
    }

    #endregion

    #region class TClearFunction

    /// <summary>
    /// Engine function that clears the whole inference engine and returns true.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public class TClearFunction : TIEUserFunction
    {
        /// <summary>
        /// Same metaclass pattern as TBindFunction: one static Instance that creates TClearFunction
        /// objects.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
           public static MetaClass Instance;
           public MetaClass()
            {
                FInstanceTypeHandle = typeof(TClearFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            static MetaClass()
            {
                // Instance is assigned before TClearFunction's own static constructor is forced to
                // run.
                Instance = new TClearFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TClearFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TClearFunction();
            }

            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                return new TClearFunction(AName);
            }
        }

        /// <summary>
        /// The cast to TInferenceEngine throws InvalidCastException if the context's engine is some
        /// other type. After Clear returns, the result is always FCTrue.
        /// </summary>
        protected internal override void Call([In]IFunCall FunCall, TIEContext Context, 
			ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            ((TInferenceEngine) Context.Engine).Clear();
            Result = IEValue.FCTrue;
        }

        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.ClearFunctionName);
            var obj = new object[2];
            obj[0] = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.ClearComment);
            obj[1] = FunctionName;
            Comment = SysUtils.Format(IEConsts.CommentFormat, obj);
            // Only a maximum of zero is set, declaring a call that takes no arguments. No minimum
            // is set.
            SetMaxArgumentCount(0);
        }

        /// <summary>
        /// Makes sure StandardPackage is initialized before InitMetaData loads resource strings
        /// through it.
        /// </summary>
        static TClearFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.StandardPackage).TypeHandle);
        }

        public TClearFunction()
        {
        }

        public TClearFunction([TIEName] string AName) : base(AName)
        {
        }
    }

    #endregion

    #region class TClearStorageFunction

    /// <summary>
    /// Engine function that empties the engine's Storage collection while leaving the engine itself
    /// in place.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public class TClearStorageFunction : TIEUserFunction
    {
        /// <summary>
        /// Metaclass whose Instance creates TClearStorageFunction objects, named or unnamed.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
           public static MetaClass Instance;
           public MetaClass()
            {
                FInstanceTypeHandle = typeof(TClearStorageFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            static MetaClass()
            {
                // Instance first, then the outer class's static constructor, as in the other
                // functions here.
                Instance = new TClearStorageFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TClearStorageFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TClearStorageFunction();
            }

            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                return new TClearStorageFunction(AName);
            }
        }
		
        /// <summary>
        /// Runs base.Call, then calls Clear on the engine's Storage. The cast requires
        /// Context.Engine to be a TInferenceEngine.
        /// </summary>
        protected internal override void Call([In]IFunCall FunCall, TIEContext Context, 
			ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            ((TInferenceEngine) Context.Engine).Storage.Clear();
        }

        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.ClearStorageFunctionName);
            var obj = new object[2];
            obj[0] = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.ClearStorageComment);
            obj[1] = FunctionName;
            Comment = SysUtils.Format(IEConsts.CommentFormat, obj);
            // Zero maximum arguments: the function is declared to take no arguments.
            SetMaxArgumentCount(0);
        }

        /// <summary>
        /// Forces StandardPackage's static initialization ahead of any use of this class.
        /// </summary>
        static TClearStorageFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.StandardPackage).TypeHandle);
        }

        public TClearStorageFunction()
        {
        }

        public TClearStorageFunction([TIEName] string AName) : base(AName)
        {
        }
    }

    #endregion

    #region class TCloseFunction

    /// <summary>
    /// Engine function that removes named entries from the engine's IOStreams, or all of them when
    /// called with no arguments.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public class TCloseFunction : TIEUserFunction
    {
        /// <summary>
        /// Metaclass whose Instance creates TCloseFunction objects.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
           public static MetaClass Instance;
           public MetaClass()
            {
                FInstanceTypeHandle = typeof(TCloseFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            static MetaClass()
            {
                Instance = new TCloseFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TCloseFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TCloseFunction();
            }

            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                return new TCloseFunction(AName);
            }
        }

        /// <summary>
        /// Example: arguments resolving to "in" and "out" give ArgumentCount 2 and stop 1, so
        /// Remove is called for "in" and then for "out". With no arguments, IOStreams.Clear runs
        /// instead.
        /// </summary>
        protected internal override void Call([In]IFunCall FunCall, TIEContext Context, 
			ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            // The zero-argument case is checked first, so the loop below only runs with one or
            // more arguments.
            if (FunCall.ArgumentCount == 0) ((TInferenceEngine) Context.Engine).IOStreams.Clear();
            else
            {
                var engine_ = (TInferenceEngine) Context.Engine;
                // Each argument is resolved and converted with AsString before removal, so
                // expressions that produce a name work as well as literal names. checked makes the
                // ArgumentCount - 1 subtraction throw on overflow.
                for (int i = 0, stop = checked(FunCall.ArgumentCount - 1); i <= stop; i++) engine_.IOStreams.Remove(FunCall[i].Resolve(Context).AsString);
            }
            // The result is FCTrue on both branches.
            Result = IEValue.FCTrue;
        }

        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.CloseFunctionName);
            var obj = new object[2];
            obj[0] = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.CloseComment);
            obj[1] = FunctionName;
            Comment = SysUtils.Format(IEConsts.CommentFormat, obj);
            // The synopsis marks the names as optional and repeatable. No count limits are set,
            // which fits the zero-argument branch in Call.
            ArgumentString = " [<logical-name>+]";
        }

        static TCloseFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.StandardPackage).TypeHandle);
        }

        public TCloseFunction()
        {
        }

        public TCloseFunction([TIEName] string AName) : base(AName)
        {
        }
    }

    #endregion

    #region class TDoBackwardChainingFunction

    /// <summary>
    /// Engine function that turns on backward chaining for each named fact template and registers a
    /// matching goal-seeker template.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public class TDoBackwardChainingFunction : TIEUserFunction
    {
        /// <summary>
        /// Metaclass whose Instance creates TDoBackwardChainingFunction objects.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
           public static MetaClass Instance;
           public MetaClass()
            {
                FInstanceTypeHandle = typeof(TDoBackwardChainingFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            static MetaClass()
            {
                Instance = new TDoBackwardChainingFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TDoBackwardChainingFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TDoBackwardChainingFunction();
            }

            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                return new TDoBackwardChainingFunction(AName);
            }
        }

        /// <summary>
        /// Each argument is handled fully, through check, lookup, flagging and registration, before
        /// the next one is resolved.
        /// </summary>
        protected internal override void Call([In]IFunCall FunCall, TIEContext Context, 
			ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            for (int i = 0, stop = checked(FunCall.ArgumentCount - 1); i <= stop; i++)
            {
                string name_ = FunCall[i].Resolve(Context).AsString;
                // CompareStr is case-sensitive, so only exact matches of STestCE or "not" are
                // rejected. A rejection throws, but templates changed for earlier arguments stay
                // changed.
                if ((SysUtils.CompareStr(name_, IEConsts.STestCE) == 0) || (SysUtils.CompareStr(name_, "not") == 0))
                {
                    // The exception message is formatted from the SBackChainCE resource string
                    // with the rejected name.
                    throw ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), Units.IEConsts.SBackChainCE), new object[] { name_ });
                }

                IFactTemplate template_;
                TFactTemplate bcTemplate_;

                // An existing template is reused. If none is found, one is created, so the call
                // also accepts names that were never declared.
                template_ = ((TInferenceEngine) Context.Engine).FindFactTemplate(name_);
                if (template_ == null) template_ = (Context.Engine as TInferenceEngine).CreateFactTemplate(name_);

                // The flag is set on the found or new template itself, not on the goal-seeker
                // built below.
                template_.BackwardChaining = true;
                // The goal-seeker is named SBackChainPrefix followed by the original name, has a
                // fixed "Goal seeker for" comment, and receives template_ as its last constructor
                // argument.
                bcTemplate_ = (new TFactTemplate(Context.Engine as TInferenceEngine, 
					IEConsts.SBackChainPrefix + name_, "Goal seeker for " + name_, template_));
                // Parent is set to null after construction, so the goal-seeker ends up with no
                // parent whatever the constructor assigned.
                bcTemplate_.Parent = null;
                (Context.Engine as TInferenceEngine).FactTemplates.Add(bcTemplate_);
            }

            // With zero arguments the loop body never runs, and the call still returns true.
            Result = IEValue.FCTrue;
        }

        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.DoBackwardChainingFunctionName);
            var obj = new object[2];
            obj[0] = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.DoBackwardChainingComment);
            obj[1] = FunctionName;
            Comment = SysUtils.Format(IEConsts.CommentFormat, obj);
            // The trailing star marks zero or more template names. No count limits are set.
            ArgumentString = " <fact-template-name>*";
        }

        static TDoBackwardChainingFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.StandardPackage).TypeHandle);
        }

        public TDoBackwardChainingFunction()
        {
        }

        public TDoBackwardChainingFunction([TIEName] string AName) : base(AName)
        {
        }
    }

    #endregion

    #region class TDribbleOnFunction

    /// <summary>
    /// Engine function that starts capture into the file named by its single argument and reports
    /// whether that succeeded.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public class TDribbleOnFunction : TIEUserFunction
    {
        /// <summary>
        /// Metaclass whose Instance creates TDribbleOnFunction objects.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
           public static MetaClass Instance;
           public MetaClass()
            {
                FInstanceTypeHandle = typeof(TDribbleOnFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            static MetaClass()
            {
                Instance = new TDribbleOnFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TDribbleOnFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TDribbleOnFunction();
            }

            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                return new TDribbleOnFunction(AName);
            }
        }

        /// <summary>
        /// The Boolean returned by StartCapture is mapped directly onto FCTrue or FCFalse.
        /// </summary>
        protected internal override void Call([In]IFunCall FunCall, TIEContext Context, 
			ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            // The file name argument is resolved first, so an expression that yields a string is
            // accepted.
            if(((TInferenceEngine) Context.Engine).StartCapture(FunCall[0].Resolve(Context).AsString)) 
				Result = IEValue.FCTrue;
            else
                Result = IEValue.FCFalse;
        }

        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.DribbleOnFunctionName);
            var obj = new object[2];
            obj[0] = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.DribbleOnComment);
            obj[1] = FunctionName;
            Comment = SysUtils.Format(IEConsts.CommentFormat, obj);
            ArgumentString = " <filename>";
            // Maximum and minimum are both 1, declaring exactly one file name argument.
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);
        }

        static TDribbleOnFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.StandardPackage).TypeHandle);
        }

        public TDribbleOnFunction()
        {
        }

        public TDribbleOnFunction([TIEName] string AName) : base(AName)
        {
        }
    }

    #endregion

    #region class TDribbleOffFunction

    /// <summary>
    /// Engine function that stops capture and reports, as true or false, what StopCapture returned.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public class TDribbleOffFunction : TIEUserFunction
    {
        /// <summary>
        /// Metaclass whose Instance creates TDribbleOffFunction objects.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
           public static MetaClass Instance;
           public MetaClass()
            {
                FInstanceTypeHandle = typeof(TDribbleOffFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            static MetaClass()
            {
                Instance = new TDribbleOffFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TDribbleOffFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TDribbleOffFunction();
            }

            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                return new TDribbleOffFunction(AName);
            }
        }

        /// <summary>
        /// Takes no arguments. The result mirrors StopCapture's Boolean.
        /// </summary>
        protected internal override void Call([In]IFunCall FunCall, TIEContext Context, 
			ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            if (((TInferenceEngine) Context.Engine).StopCapture()) Result = IEValue.FCTrue;
            else
                Result = IEValue.FCFalse;
        }

        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.DribbleOffFunctionName);
            var obj = new object[2];
            obj[0] = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.DribbleOffComment);
            obj[1] = FunctionName;
            Comment = SysUtils.Format(IEConsts.CommentFormat, obj);
            // Zero maximum arguments. No minimum is set.
            SetMaxArgumentCount(0);
        }

        static TDribbleOffFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.StandardPackage).TypeHandle);
        }

        public TDribbleOffFunction()
        {
        }

        public TDribbleOffFunction([TIEName] string AName) : base(AName)
        {
        }
    }

    #endregion

    #region class TDuplicateFunction

    /// <summary>
    /// Engine function that copies an existing fact, overrides chosen slots, and asserts the copy
    /// as a new fact.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public class TDuplicateFunction : TIEUserFunction
    {
        /// <summary>
        /// Metaclass whose Instance creates TDuplicateFunction objects.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
           public static MetaClass Instance;
           public MetaClass()
            {
                FInstanceTypeHandle = typeof(TDuplicateFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            static MetaClass()
            {
                Instance = new TDuplicateFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TDuplicateFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TDuplicateFunction();
            }

            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                return new TDuplicateFunction(AName);
            }
        }

        /// <summary>
        /// The first argument gives the source fact's id. Each later argument is a list whose first
        /// element is a slot name and whose remaining elements give that slot's new value.
        /// </summary>
        protected internal override void Call([In]IFunCall FunCall, TIEContext Context, 
			ref IIEValue Result)
        {
            IValueVector element_;
            IFact fact_;
            TValueVector vVec_;
            base.Call(FunCall, Context, ref Result);

            // The lookup goes through Facts.get_FactById using the first argument resolved as a
            // fact id.
            fact_ = ((TInferenceEngine) Context.Engine).Facts.get_FactById(FunCall[0].Resolve(Context).AsFactId);
            if (fact_ == null)
            {
                // A missing fact throws with the SNoSuchFact message formatted with the id. The
                // first argument is resolved a second time to build that message.
                throw ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), Units.IEConsts.SNoSuchFact), new object[] { FunCall[0].Resolve(Context).AsFactId });
            }

            // Changes are made on a clone, so the stored source fact is left unchanged.
            fact_ = (IFact) fact_.Clone();
            // ID is reset to -1 on the copy before it is asserted.
            fact_.ID = -1;
            // Overrides start at index 1 because index 0 held the fact id.
            for (int i = 1, stop = checked(FunCall.ArgumentCount - 1); i <= stop; i++)
            {
                element_ = FunCall[i].Resolve(Context).AsList;
                // A multislot gets a freshly built vector unless exactly one list value was
                // supplied. Example: (tags a b c) on a multislot gives element_ with ValueCount 4
                // and a new list of a, b and c. A bare (tags) gives an empty list.
                if ((fact_.Template[element_[0].AsString].SlotType & TIETypes.dtMultiSlot) != 0
                    && (element_.ValueCount < 2 || element_[1].DType != TIEType.dtList))
                {
                    // Every value after the slot name is resolved individually and appended in
                    // order.
                    vVec_ = new TValueVector();
                    for (int j = 1, stop_ = checked(element_.ValueCount - 1); j <= stop_; j++) vVec_.Add(element_[j].Resolve(Context));
                    fact_[element_[0].AsString].AsList = vVec_;
                }
                else
                {
                    // Single slots, and multislots whose second element is already a list, take
                    // the resolved second element as the new value.
                    fact_[element_[0].AsString] = element_[1].Resolve(Context);
                }
            }

            // The copy is asserted with false as the second argument, and the returned id is
            // wrapped as a dtFactId value.
            Result = new TIEValue((Context.Engine as TInferenceEngine).Assert(fact_, false), TIEType.dtFactId);
        }

        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.DuplicateFunctionName);
            var obj = new object[2];
            obj[0] = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.DuplicateComment);
            obj[1] = FunctionName;
            Comment = SysUtils.Format(IEConsts.CommentFormat, obj);
            // At least two arguments are required: the fact index plus at least one slot override.
            // No maximum is set.
            ArgumentString = " <fact-index> (<slot-name> <expression>)*";
            SetMinArgumentCount(2);
        }

        static TDuplicateFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.StandardPackage).TypeHandle);
        }

        public TDuplicateFunction()
        {
        }

        public TDuplicateFunction([TIEName] string AName) : base(AName)
        {
        }
    }

    #endregion

    #region class TEqFunction

    /// <summary>
    /// Engine function that returns true when every argument equals the first one under
    /// IIEValue.Equals.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public class TEqFunction : TIEUserFunction
    {
        /// <summary>
        /// Metaclass whose Instance creates TEqFunction objects.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
           public static MetaClass Instance;
           public MetaClass()
            {
                FInstanceTypeHandle = typeof(TEqFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            static MetaClass()
            {
                Instance = new TEqFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TEqFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TEqFunction();
            }

            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                return new TEqFunction(AName);
            }
        }

        /// <summary>
        /// Example: arguments 1, 1 and 2. The first comparison matches, the second fails, and the
        /// call returns false.
        /// </summary>
        protected internal override void Call([In]IFunCall FunCall, TIEContext Context, 
			ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            // The first argument is resolved once and reused for every comparison.
            IIEValue tmpResult_ = FunCall[0].Resolve(Context);
            for (int i = 1, stop = checked(FunCall.ArgumentCount - 1); i <= stop; i++)
            {
                // The loop stops at the first mismatch, so arguments after it are never resolved
                // and their side effects do not happen.
                if (tmpResult_.Equals(FunCall[i].Resolve(Context))) continue;
                Result = IEValue.FCFalse;
                return;
            }

            // Reached only if nothing mismatched. With a single argument the loop does not run, so
            // the result is true.
            Result = IEValue.FCTrue;
        }

        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.EqFunctionName);
            var obj = new object[2];
            obj[0] = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.EqComment);
            obj[1] = FunctionName;
            Comment = SysUtils.Format(IEConsts.CommentFormat, obj);
            ArgumentString = " <expression> <expression>+";
            // The minimum is 1, although the synopsis shows at least two expressions. A single
            // argument yields true.
            SetMinArgumentCount(1);
        }

        static TEqFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.StandardPackage).TypeHandle);
        }

        public TEqFunction()
        {
        }

        public TEqFunction([TIEName] string AName) : base(AName)
        {
        }
    }

    #endregion

    #region class TEqStarFunction

    /// <summary>
    /// Engine function with the same structure as TEqFunction, but it compares with EqualsStar
    /// instead of Equals.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public class TEqStarFunction : TIEUserFunction
    {
        /// <summary>
        /// Metaclass whose Instance creates TEqStarFunction objects.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
           public static MetaClass Instance;
           public MetaClass()
            {
                FInstanceTypeHandle = typeof(TEqStarFunction).TypeHandle;
                FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            static MetaClass()
            {
                Instance = new TEqStarFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TEqStarFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TEqStarFunction();
            }

            public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
            {
                return new TEqStarFunction(AName);
            }
        }

        /// <summary>
        /// Returns false at the first argument that fails EqualsStar against the first argument,
        /// and true otherwise.
        /// </summary>
        protected internal override void Call([In]IFunCall FunCall, TIEContext Context, 
			ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            IIEValue tmpResult_ = FunCall[0].Resolve(Context);
            for (int i = 1, stop = checked(FunCall.ArgumentCount - 1); i <= stop; i++)
            {
                // The first argument is the receiver of every EqualsStar call, so any asymmetry in
                // that method always favours the first argument's side.
                if (tmpResult_.EqualsStar(FunCall[i].Resolve(Context))) continue;
                Result = IEValue.FCFalse;
                return;
            }

            Result = IEValue.FCTrue;
        }

        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.EqStarFunctionName);
            var obj = new object[2];
            obj[0] = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.EqStarComment);
            obj[1] = FunctionName;
            Comment = SysUtils.Format(IEConsts.CommentFormat, obj);
            ArgumentString = " <expression> <expression>+";
            // Same limits as TEqFunction: at least one argument, no maximum.
            SetMinArgumentCount(1);
        }

        static TEqStarFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.StandardPackage).TypeHandle);
        }

        public TEqStarFunction()
        {
        }

        public TEqStarFunction([TIEName] string AName) : base(AName)
        {
        }
    }

    #endregion
}
