/*
 * Defines eight function classes that let inference-engine expressions work with list values:
 * inserting, counting, searching, indexing, replacing, dropping the first item, slicing, and
 * testing whether one list is contained in another. Each class overrides Call, which resolves its
 * arguments against the given TIEContext and assigns a new value to the ref Result after base.Call
 * has run. InitMetaData loads the function's display name and comment text from resources and sets
 * the argument description and argument-count limits. Positions are indices counted from zero, as
 * the loops that compare or return them show. Each class has a nested MetaClass subtype whose
 * static instance is built once per type and can create the function with or without a name.
 */
namespace SolriRio.AI.Inference
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SolriRio.AI.Inference.Units;
    using SolriRio.Common;
    using SolriRio.Common.Units;
    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public partial class TInsertMFFunction : TIEUserFunction
    {
        
        /// <summary>
        /// Resolves the list and the insert position, then puts clones of every argument after the
        /// second into a Clone() of the list. Result is assigned outright, so anything base.Call
        /// left in it is discarded.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            int i;
            int mindex;
            base.Call(FunCall, Context, ref Result);
            // Insertion happens on a copy of the list, not on the resolved argument itself.
            Result = new TIEValue((IValueVector)FunCall[0].Resolve(Context).AsList.Clone());
            // This is the index the first extra value takes; later values follow it, as the loop
            // below shows.
            mindex = FunCall[1].Resolve(Context).AsInteger;
            // Each value goes after the one before it, so the extra arguments keep their order.
            // For example, inserting a then b at 1 into (x y) gives (x a y), then (x a b y). With
            // only two arguments the loop does not run and the copy comes back unchanged.
            for (i = 2; i <= (FunCall.ArgumentCount - 1); i++)
            {
                // Each inserted item is a Clone() of the resolved argument, just as the list above
                // is a Clone() of the argument list.
                Result.AsList.Insert(mindex + i - 2, ((IIEValue)(FunCall[i].Resolve(Context).Clone())));
            }
        }
        
        /// <summary>
        /// Only a minimum count is set, so after the list and the position any number of values may
        /// follow, including none.
        /// </summary>
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:InsertMFFunctionName");
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:InsertMFComment"), FunctionName});
            ArgumentString = " <multifield-expression> <integer-expression> <expression>*";
            SetMinArgumentCount(2);
        }
        
        public TInsertMFFunction()
        {
        }
        
        public TInsertMFFunction([TIEName] string AName) : base(AName)
        {
        }
        
        [CLSCompliant(false), ComVisible(false)]
        public new partial class TInsertMFFunctionClassType : TIEUserFunction.MetaClass
        {
            /// <summary>
            /// Holds the single metaclass object for this function type; the static constructor
            /// fills it before first use.
            /// </summary>
            public static TInsertMFFunction.TInsertMFFunctionClassType m_ClassReference;
            /// <summary>
            /// Links the metaclass to the function type through its type handle and to
            /// TIEUserFunction's metaclass as its parent.
            /// </summary>
            public TInsertMFFunctionClassType()
            {
                this.FInstanceTypeHandle = typeof(TInsertMFFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            
            static TInsertMFFunctionClassType()
            {
                TInsertMFFunction.TInsertMFFunctionClassType.m_ClassReference = new TInsertMFFunction.TInsertMFFunctionClassType();
            }
            
            /// <summary>
            /// Builds an instance with the parameterless constructor, so no name is passed.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TInsertMFFunction();
            }
            
            /// <summary>
            /// Builds an instance through the constructor that takes a name.
            /// </summary>
            public virtual object Create([TIEName] string AName)
            {
                return new TInsertMFFunction(AName);
            }
        }
    }
    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public partial class TLengthMFFunction : TIEUserFunction
    {
        
        /// <summary>
        /// The result is the list's ValueCount wrapped as a dtInteger value, so an empty list gives
        /// 0; the items themselves are not resolved.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            Result = new TIEValue(FunCall[0].Resolve(Context).AsList.ValueCount, TIEType.dtInteger);
        }
        
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:LengthMFFunctionName");
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:LengthMFComment"), FunctionName});
            ArgumentString = " <multifield-expression> ";
            // Maximum and minimum are both 1, so the call takes exactly one argument.
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);
        }
        
        public TLengthMFFunction()
        {
        }
        
        public TLengthMFFunction([TIEName] string AName) : base(AName)
        {
        }
        
        [ComVisible(false), CLSCompliant(false)]
        public new partial class TLengthMFFunctionClassType : TIEUserFunction.MetaClass
        {
            /// <summary>
            /// Same role as the other metaclass references: the static constructor fills this
            /// single instance.
            /// </summary>
            public static TLengthMFFunction.TLengthMFFunctionClassType m_ClassReference;
            public TLengthMFFunctionClassType()
            {
                this.FInstanceTypeHandle = typeof(TLengthMFFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            
            static TLengthMFFunctionClassType()
            {
                TLengthMFFunction.TLengthMFFunctionClassType.m_ClassReference = new TLengthMFFunction.TLengthMFFunctionClassType();
            }
            
            public override object __n44d8890f883820620ec58307()
            {
                return new TLengthMFFunction();
            }
            
            public virtual object Create([TIEName] string AName)
            {
                return new TLengthMFFunction(AName);
            }
        }
    }
    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public partial class TMemberMFFunction : TIEUserFunction
    {
        
        /// <summary>
        /// Scans the list from the front and returns the index of the first item equal to the first
        /// argument as a dtInteger value, or FCFalse if none matches. A match at the first position
        /// yields integer 0, which is a different value from FCFalse.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            int i;
            IIEValue m_value;
            IValueVector m_mf;
            base.Call(FunCall, Context, ref Result);
            // The searched value is resolved once, while each list item is resolved again at every
            // comparison.
            m_value = FunCall[0].Resolve(Context);
            m_mf = FunCall[1].Resolve(Context).AsList;
            for (i = 0; i <= (m_mf.ValueCount - 1); i++)
            {
                // The comparison calls Equals on the searched value, passing the list item.
                // Because the loop returns at the first match, duplicates report the earliest
                // index: searching for a in (a b a) gives 0.
                if (m_value.Equals(m_mf[i].Resolve(Context)))
                {
                    Result = new TIEValue(i, TIEType.dtInteger);
                    return;
                }
            }
            // Reached when no item matched, including when the list is empty.
            Result = IEValue.FCFalse;
        }
        
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:MemberMFFunctionName");
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:MemberMFComment"), FunctionName});
            ArgumentString = " <expression> <multifield-expression>";
            SetMaxArgumentCount(2);
            // Exactly two arguments: the value to find comes first and the list comes second.
            SetMinArgumentCount(2);
        }
        
        public TMemberMFFunction()
        {
        }
        
        public TMemberMFFunction([TIEName] string AName) : base(AName)
        {
        }
        
        [CLSCompliant(false), ComVisible(false)]
        public new partial class TMemberMFFunctionClassType : TIEUserFunction.MetaClass
        {
            /// <summary>
            /// Single metaclass instance for this type, created in the static constructor below.
            /// </summary>
            public static TMemberMFFunction.TMemberMFFunctionClassType m_ClassReference;
            public TMemberMFFunctionClassType()
            {
                this.FInstanceTypeHandle = typeof(TMemberMFFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            
            static TMemberMFFunctionClassType()
            {
                TMemberMFFunction.TMemberMFFunctionClassType.m_ClassReference = new TMemberMFFunction.TMemberMFFunctionClassType();
            }
            
            public override object __n44d8890f883820620ec58307()
            {
                return new TMemberMFFunction();
            }
            
            public virtual object Create([TIEName] string AName)
            {
                return new TMemberMFFunction(AName);
            }
        }
    }
    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public partial class TNthMFFunction : TIEUserFunction
    {
        
        /// <summary>
        /// Takes the index first and the list second, the reverse of the insert function's order.
        /// The element taken from AsList is assigned to Result without Resolve or Clone, unlike the
        /// list-building functions here.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            int n;
            base.Call(FunCall, Context, ref Result);
            n = FunCall[0].Resolve(Context).AsInteger;
            Result = FunCall[1].Resolve(Context).AsList[n];
        }
        
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:NthMFFunctionName");
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:NthMFComment"), FunctionName});
            // The argument order given here matches the order Call reads the arguments in.
            ArgumentString = " <integer-expression> <multifield-expression>";
            SetMaxArgumentCount(2);
            SetMinArgumentCount(2);
        }
        
        public TNthMFFunction()
        {
        }
        
        public TNthMFFunction([TIEName] string AName) : base(AName)
        {
        }
        
        [CLSCompliant(false), ComVisible(false)]
        public new partial class TNthMFFunctionClassType : TIEUserFunction.MetaClass
        {
            /// <summary>
            /// Single metaclass instance for this type, created in the static constructor below.
            /// </summary>
            public static TNthMFFunction.TNthMFFunctionClassType m_ClassReference;
            public TNthMFFunctionClassType()
            {
                this.FInstanceTypeHandle = typeof(TNthMFFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            
            static TNthMFFunctionClassType()
            {
                TNthMFFunction.TNthMFFunctionClassType.m_ClassReference = new TNthMFFunction.TNthMFFunctionClassType();
            }
            
            public override object __n44d8890f883820620ec58307()
            {
                return new TNthMFFunction();
            }
            
            public virtual object Create([TIEName] string AName)
            {
                return new TNthMFFunction(AName);
            }
        }
    }
    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public partial class TReplaceMFFunction : TIEUserFunction
    {
        
        /// <summary>
        /// Builds a new empty list, copies in the items outside the inclusive range start..finish,
        /// then inserts clones of the fourth and later arguments at start. When start equals
        /// finish, exactly one item is replaced.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            IValueVector f1;
            int i;
            int start;
            int finish;
            base.Call(FunCall, Context, ref Result);
            Result = new TIEValue(new TValueVector());
            start = FunCall[1].Resolve(Context).AsInteger;
            finish = FunCall[2].Resolve(Context).AsInteger;
            // A reversed range raises EIEException with start and finish formatted into the
            // resource message. Equal values pass this check.
            if (start > finish)
            {
                throw ERSException.CreateFmt(EIEException.MetaClass.Instance, System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SInvalidMFParameters"), new object[] {start, finish});
            }
            // The list is resolved only after the range check, so a reversed range fails before
            // the first argument is resolved.
            f1 = FunCall[0].Resolve(Context).AsList;
            for (i = 0; i <= (f1.ValueCount - 1); i++)
            {
                // Keeps the item only when its index lies outside the range. For example, (a b c d
                // e) with start 1 and finish 3 keeps a and e.
                if ((i < start) || (i > finish))
                {
                    Result.AsList.Add(((IIEValue)(f1[i].Resolve(Context).Clone())));
                }
            }
            // Each replacement goes after the one before it, so the arguments keep their order.
            // For example, (a b c d) with start 1, finish 2 and arguments x y keeps (a d), then
            // becomes (a x d), then (a x y d).
            for (i = 3; i <= (FunCall.ArgumentCount - 1); i++)
            {
                Result.AsList.Insert(start + i - 3, ((IIEValue)(FunCall[i].Resolve(Context).Clone())));
            }
        }
        
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:ReplaceMFFunctionName");
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:ReplaceMFComment"), FunctionName});
            ArgumentString = " <multifield-expression> <start-integer-expression> <end-integer-expression> <expression>*";
            // No maximum is set. With exactly three arguments, nothing is inserted, so the call
            // removes the range: (a b c d) with 1 and 2 gives (a d).
            SetMinArgumentCount(3);
        }
        
        public TReplaceMFFunction()
        {
        }
        
        public TReplaceMFFunction([TIEName] string AName) : base(AName)
        {
        }
        
        [ComVisible(false), CLSCompliant(false)]
        public new partial class TReplaceMFFunctionClassType : TIEUserFunction.MetaClass
        {
            /// <summary>
            /// Single metaclass instance for this type, created in the static constructor below.
            /// </summary>
            public static TReplaceMFFunction.TReplaceMFFunctionClassType m_ClassReference;
            public TReplaceMFFunctionClassType()
            {
                this.FInstanceTypeHandle = typeof(TReplaceMFFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            
            static TReplaceMFFunctionClassType()
            {
                TReplaceMFFunction.TReplaceMFFunctionClassType.m_ClassReference = new TReplaceMFFunction.TReplaceMFFunctionClassType();
            }
            
            public override object __n44d8890f883820620ec58307()
            {
                return new TReplaceMFFunction();
            }
            
            public virtual object Create([TIEName] string AName)
            {
                return new TReplaceMFFunction(AName);
            }
        }
    }
    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public partial class TRestMFFunction : TIEUserFunction
    {
        
        /// <summary>
        /// Clones the argument list and deletes index 0 from the clone, so (a b c) gives (b c).
        /// Delete acts on the list returned by Clone(), not on the argument's own list.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            Result = new TIEValue((IValueVector)FunCall[0].Resolve(Context).AsList.Clone());
            Result.AsList.Delete(0);
        }
        
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:RestMFFunctionName");
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:RestMFComment"), FunctionName});
            ArgumentString = " <multifield-expression>";
            SetMaxArgumentCount(1);
            // Exactly one argument, the list.
            SetMinArgumentCount(1);
        }
        
        public TRestMFFunction()
        {
        }
        
        public TRestMFFunction([TIEName] string AName) : base(AName)
        {
        }
        
        [CLSCompliant(false), ComVisible(false)]
        public new partial class TRestMFFunctionClassType : TIEUserFunction.MetaClass
        {
            /// <summary>
            /// Single metaclass instance for this type, created in the static constructor below.
            /// </summary>
            public static TRestMFFunction.TRestMFFunctionClassType m_ClassReference;
            public TRestMFFunctionClassType()
            {
                this.FInstanceTypeHandle = typeof(TRestMFFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            
            static TRestMFFunctionClassType()
            {
                TRestMFFunction.TRestMFFunctionClassType.m_ClassReference = new TRestMFFunction.TRestMFFunctionClassType();
            }
            
            public override object __n44d8890f883820620ec58307()
            {
                return new TRestMFFunction();
            }
            
            public virtual object Create([TIEName] string AName)
            {
                return new TRestMFFunction(AName);
            }
        }
    }
    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public partial class TSubSeqMFFunction : TIEUserFunction
    {
        
        /// <summary>
        /// Returns a new list holding clones of the items from start to finish, both ends included.
        /// For example, (a b c d) with 1 and 2 gives (b c), and equal start and finish give a
        /// single item.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            IValueVector f1;
            int i;
            int start;
            int finish;
            base.Call(FunCall, Context, ref Result);
            Result = new TIEValue(new TValueVector());
            start = FunCall[1].Resolve(Context).AsInteger;
            finish = FunCall[2].Resolve(Context).AsInteger;
            // Same check and message as the replace function: a reversed range raises
            // EIEException, and equal values pass.
            if (start > finish)
            {
                throw ERSException.CreateFmt(EIEException.MetaClass.Instance, System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SInvalidMFParameters"), new object[] {start, finish});
            }
            f1 = FunCall[0].Resolve(Context).AsList;
            for (i = start; i <= finish; i++)
            {
                // Each copied item is resolved and then passed through Clone() before it is added,
                // so the new list is built item by item.
                Result.AsList.Add(((IIEValue)(f1[i].Resolve(Context).Clone())));
            }
        }
        
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:SubseqMFFunctionName");
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:SubseqMFComment"), FunctionName});
            ArgumentString = " <multifield-expression> <start-integer-expression> <end-integer-expression>";
            SetMaxArgumentCount(3);
            // Exactly three arguments: the list, the start index and the end index.
            SetMinArgumentCount(3);
        }
        
        public TSubSeqMFFunction()
        {
        }
        
        public TSubSeqMFFunction([TIEName] string AName) : base(AName)
        {
        }
        
        [ComVisible(false), CLSCompliant(false)]
        public new partial class TSubSeqMFFunctionClassType : TIEUserFunction.MetaClass
        {
            /// <summary>
            /// Single metaclass instance for this type, created in the static constructor below.
            /// </summary>
            public static TSubSeqMFFunction.TSubSeqMFFunctionClassType m_ClassReference;
            public TSubSeqMFFunctionClassType()
            {
                this.FInstanceTypeHandle = typeof(TSubSeqMFFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            
            static TSubSeqMFFunctionClassType()
            {
                TSubSeqMFFunction.TSubSeqMFFunctionClassType.m_ClassReference = new TSubSeqMFFunction.TSubSeqMFFunctionClassType();
            }
            
            public override object __n44d8890f883820620ec58307()
            {
                return new TSubSeqMFFunction();
            }
            
            public virtual object Create([TIEName] string AName)
            {
                return new TSubSeqMFFunction(AName);
            }
        }
    }
    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public partial class TSubSetpMFFunction : TIEUserFunction
    {
        
        /// <summary>
        /// Tests whether every item of the first argument appears somewhere in the second list,
        /// in any order. Returns FCTrue or FCFalse; it never returns a position.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            int startpos;
            int i;
            bool matched;
            base.Call(FunCall, Context, ref Result);
            IValueVector mvfield;
            // Result is reused as scratch space for the first argument here. It is overwritten
            // with FCTrue before the search starts.
            Result = FunCall[0].Resolve(Context);
            // A non-list first argument is wrapped in a new one-element vector, so a single value
            // is searched for the same way as a list of one.
            if (Result.DType != TIEType.dtList)
            {
                mvfield = new TValueVector();
                mvfield.Add(Result);
            }
            else
            {
                mvfield = Result.AsList;
            }
            Result = IEValue.FCTrue;
            IValueVector mf = FunCall[1].Resolve(Context).AsList;
            // Each item of the first argument starts a fresh scan of the second list, so the work
            // grows with the product of the two lengths. An empty first list skips the loop and
            // leaves FCTrue. Items are not counted, so (a a) tested against (a) is still true.
            for (i = 0; i <= (mvfield.ValueCount - 1); i++)
            {
                matched = false;
                for (startpos = 0; startpos <= (mf.ValueCount - 1); startpos++)
                {
                    // Here the list item's Equals is called with the searched item, the opposite
                    // direction from the member function's comparison. The break stops at the
                    // first equal item.
                    if (mf[startpos].Resolve(Context).Equals(mvfield[i].Resolve(Context)))
                    {
                        matched = true;
                        break;
                    }
                }
                if (!matched)
                {
                    // The first item not found ends the search.
                    Result = IEValue.FCFalse;
                    break;
                }
            }
        }
        
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:SubsetpMFFunctionName");
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:SubsetpMFComment"), FunctionName});
            // The first argument may be a single value or a list, because Call wraps a non-list
            // value; the second argument must be a list.
            ArgumentString = " <expression> <multifield-expression>";
            SetMaxArgumentCount(2);
            SetMinArgumentCount(2);
        }
        
        public TSubSetpMFFunction()
        {
        }
        
        public TSubSetpMFFunction([TIEName] string AName) : base(AName)
        {
        }
        
        [CLSCompliant(false), ComVisible(false)]
        public new partial class TSubSetpMFFunctionClassType : TIEUserFunction.MetaClass
        {
            /// <summary>
            /// Single metaclass instance for this type, created in the static constructor below.
            /// </summary>
            public static TSubSetpMFFunction.TSubSetpMFFunctionClassType m_ClassReference;
            public TSubSetpMFFunctionClassType()
            {
                this.FInstanceTypeHandle = typeof(TSubSetpMFFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }
            
            static TSubSetpMFFunctionClassType()
            {
                // The static constructor runs once per type, so m_ClassReference holds one
                // metaclass object shared by all callers.
                TSubSetpMFFunction.TSubSetpMFFunctionClassType.m_ClassReference = new TSubSetpMFFunction.TSubSetpMFFunctionClassType();
            }
            
            public override object __n44d8890f883820620ec58307()
            {
                return new TSubSetpMFFunction();
            }
            
            /// <summary>
            /// As in the other metaclasses, this creates a named instance of the subset-test
            /// function.
            /// </summary>
            public virtual object Create([TIEName] string AName)
            {
                return new TSubSetpMFFunction(AName);
            }
        }
    }
}
