/*
 * Tests one pattern slot against a value. On top of the base test type it keeps the value, a
 * sub-index into multi-slot values and a conjunction flag. The setters for those three report
 * edits to the owning pattern, and the constructors set the owner before the value so that the
 * very first value assignment already reaches it. PerformTest resolves the value in a context and
 * compares it with the false constant. ConvertToFunCall expresses the same test as a function
 * call, and the nested class reference offers a CreateInstance overload for each constructor.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Delphi.Units;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
    /// <summary>
    /// A PatternMatchTest is a ESlotTest that applies to a pattern matching slot.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IEFacts")]
    public partial class TIEPatternMatchTest : TIESlotTest
    {
        /// <summary>
        /// True in every constructor that takes an owner. Changes to it are reported through
        /// TestConjunctionChange, not TestChange.
        /// </summary>
        internal bool FConjunction;
        internal int FMultiSlotSubIndex;
        internal TIEPattern FPattern;
        internal IIEValue FSlotValue;
        /// <summary>
        /// Stores a clone of Value, so later changes to the caller's object do not reach this test;
        /// Value must not be null because Clone is called on it. The owner is notified even when
        /// the new value equals the old one.
        /// </summary>
        internal void SetSlotValue([In] IIEValue Value)
        {
            FSlotValue = (IIEValue)Value.Clone();
            if (Pattern != null)
                Pattern.TestChange(this);
        }

        /// <summary>
        /// Notifies the owner only when the flag actually changes.
        /// </summary>
        internal void SetConjunction([In] bool Value)
        {
            if (FConjunction != Value)
            {
                FConjunction = Value;
                if (Pattern != null)
                    Pattern.TestConjunctionChange(this);
            }
        }

        internal void SetMultiSlotSubIndex([In] int Value)
        {
            if (FMultiSlotSubIndex != Value)
            {
                FMultiSlotSubIndex = Value;
                if (Pattern != null)
                    Pattern.TestChange(this);
            }
        }

        /// <summary>
        /// SlotValue goes through its setter, so it is cloned again and the owner is notified.
        /// Sub-index and conjunction are written straight to their fields without any notification,
        /// and base.Assign then copies SlotTestType. For a source of any other type only
        /// base.Assign runs.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TIEPatternMatchTest)
            {
                SlotValue = (IIEValue)((TIEPatternMatchTest)Source).SlotValue.Clone();
                FMultiSlotSubIndex = ((TIEPatternMatchTest)Source).MultiSlotSubIndex;
                FConjunction = ((TIEPatternMatchTest)Source).Conjunction;
            }
            base.Assign(Source);
        }

        static TIEPatternMatchTest()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEFacts).TypeHandle);
        }

        /// <summary>
        /// Constructs a TPatternMatchTest with Conjunction = true and MultiSlotSubIndex = NoSubIndex.
        /// </summary>
        public TIEPatternMatchTest(TIEPattern AOwner)
            : base()
        {
            FPattern = AOwner;
            FConjunction = true;
            FMultiSlotSubIndex = IEConsts.NoSubIndex;
        }

        /// <summary>
        /// Leaves the owner and slot value null, Conjunction false and the sub-index 0.
        /// </summary>
        public TIEPatternMatchTest()
            : base()
        {
        }

        /// <summary>
        /// Constructs a TPatternMatchTest with Conjunction = true.
        /// </summary>
        public TIEPatternMatchTest(TIEPattern AOwner, TSlotTestType SlotTestType, int SubIndex, [In] IIEValue Value)
            : base()
        {
            // The owner is set before SlotValue so that the setter's TestChange call reaches it.
            FPattern = AOwner;
            FConjunction = true;
            this.SlotTestType = SlotTestType;
            FMultiSlotSubIndex = SubIndex;
            SlotValue = Value;
        }

        /// <summary>
        /// Constructs a TPatternMatchTest with Conjunction = true and MultiSlotSubIndex = NoSubIndex.
        /// </summary>
        public TIEPatternMatchTest(TIEPattern AOwner, TSlotTestType SlotTestType, [In] IIEValue Value)
            : base()
        {
            FPattern = AOwner;
            FConjunction = true;
            FMultiSlotSubIndex = IEConsts.NoSubIndex;
            this.SlotTestType = SlotTestType;
            SlotValue = Value;
        }

        /// <summary>
        /// The defaults are written first. Assign then copies Test's value, sub-index, conjunction
        /// and test type, and finally Value replaces the copied slot value; the owner is notified
        /// on both value assignments.
        /// </summary>
        public TIEPatternMatchTest(TIEPattern AOwner, TIEPatternMatchTest Test, [In] IIEValue Value)
            : base()
        {
            FPattern = AOwner;
            FConjunction = true;
            FMultiSlotSubIndex = IEConsts.NoSubIndex;
            this.Assign(Test);
            SlotValue = Value;
        }

        /// <summary>
        /// The base check confirms that both tests have the same class and test type, and only then
        /// is ATest cast. After that the slot value, the sub-index and the conjunction flag must
        /// all match.
        /// </summary>
        public override bool Equals(TIESlotTest ATest)
        {
            bool result = base.Equals(ATest);
            if (result)
                result = (FSlotValue.Equals(((TIEPatternMatchTest)ATest).SlotValue) && FMultiSlotSubIndex == ((TIEPatternMatchTest)ATest).MultiSlotSubIndex && Conjunction == ((TIEPatternMatchTest)ATest).Conjunction);
            return result;
        }

        /// <summary>
        /// IsEquals true matches only an sttEquals test, while false matches any other test type.
        /// For example, IsEquals false against an sttEquals test returns false without comparing
        /// the rest.
        /// </summary>
        public bool Equals(bool IsEquals, bool IsConjunction, int SubIndex, [In] IIEValue Value)
        {
            return !((IsEquals && SlotTestType != TSlotTestType.sttEquals || !IsEquals && SlotTestType == TSlotTestType.sttEquals) || IsConjunction != Conjunction || SubIndex != MultiSlotSubIndex || !Value.Equals(SlotValue));
        }

        /// <summary>
        /// Same comparison as the four-argument overload, except that Conjunction is ignored.
        /// </summary>
        public bool Equals(bool IsEquals, int SubIndex, [In] IIEValue Value)
        {
            return !((IsEquals && SlotTestType != TSlotTestType.sttEquals || !IsEquals && SlotTestType == TSlotTestType.sttEquals) || SubIndex != MultiSlotSubIndex || !Value.Equals(SlotValue));
        }

        /// <summary>
        /// When the slot value is itself a function call, a not-equals test wraps it in a
        /// one-argument call to the function named by the NotFunctionName resource, and any other
        /// test returns the value's own call, leaving Value unused. Otherwise the result is a call
        /// to the Neq or Eq function with the slot value and Value as its two arguments, in that
        /// order.
        /// </summary>
        public IFunCall ConvertToFunCall([In] IReasoner Reasoner, [In] IIEValue Value)
        {
            IFunCall result;
            TIEType EType = SlotValue.DType;
            if (EType == TIEType.dtFunCall)
                if (SlotTestType == TSlotTestType.sttNotEquals)
                {
                    result = new TFunctionCall(Reasoner, Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:NotFunctionName"));
                    result.AddArgument(SlotValue);
                }
                else
                    result = (IFunCall)SlotValue.AsFunCall;
            else
            {
                if (SlotTestType == TSlotTestType.sttNotEquals)
                    result = new TFunctionCall(Reasoner, Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:NeqFunctionName"));
                else
                    result = new TFunctionCall(Reasoner, Borland.Delphi.Units.System.LoadResString(typeof(StandardPackage), "SolriRio.AI.Inference.StandardPackage:EqFunctionName"));
                result.AddArgument(SlotValue);
                result.AddArgument(Value);
            }
            return result;
        }

        /// <summary>
        /// The result depends on whether the resolved value equals the false constant. An sttEquals
        /// test passes when it does not, and every other test type passes when it does. A value
        /// that resolves to false therefore fails an equals test and passes a not-equals test.
        /// </summary>
        public override bool PerformTest(TIEContext AContext)
        {
            bool result = SlotValue.Resolve(AContext).Equals(IEValue.FCFalse);
            if (SlotTestType == TSlotTestType.sttEquals)
                result = !result;
            return result;
        }

        /// <summary>
        /// Extends the base symbol, giving for example "= SubIdx: 2", and appends " Slot: " and the
        /// value only when a slot value is set.
        /// </summary>
        public override string ToString()
        {
            string result = base.ToString() + " SubIdx: " + Borland.Vcl.Units.SysUtils.IntToStr(MultiSlotSubIndex);
            if (SlotValue != null)
                result = result + " Slot: " + SlotValue.ToString;
            return result;
        }

        [Browsable(false)]
        public TIEPattern Pattern
        {
            get { return FPattern; }
        }

        [Browsable(true)]
        [DefaultValue((short)-1)]
        public bool Conjunction
        {
            get { return FConjunction; }
            [param: In]
            set { SetConjunction(value); }
        }

        [Browsable(true)]
        public int MultiSlotSubIndex
        {
            get { return FMultiSlotSubIndex; }
            [param: In]
            set { SetMultiSlotSubIndex(value); }
        }

        [Browsable(true)]
        public IIEValue SlotValue
        {
            get { return FSlotValue; }
            [param: In]
            set { SetSlotValue(value); }
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class TIEPatternMatchTestClass : TIESlotTest.TIESlotTestClass
        {
            public static new TIEPatternMatchTestClass Instance;

            /// <summary>
            /// Links to the base class reference, so the parent chain runs from this type up to
            /// TIESlotTest.
            /// </summary>
            public TIEPatternMatchTestClass()
            {
                FInstanceTypeHandle = typeof(TIEPatternMatchTest).TypeHandle;
                FClassParent = TIESlotTest.TIESlotTestClass.Instance;
            }

            static TIEPatternMatchTestClass()
            {
                Instance = new TIEPatternMatchTestClass();
                RuntimeHelpers.RunClassConstructor(typeof(TIEPatternMatchTest).TypeHandle);
            }

            public virtual object CreateInstance(TIEPattern AOwner)
            {
                return new TIEPatternMatchTest(AOwner);
            }

            public virtual object CreateInstance(TIEPattern AOwner, TSlotTestType SlotTestType, int SubIndex, [In] IIEValue Value)
            {
                return new TIEPatternMatchTest(AOwner, SlotTestType, SubIndex, Value);
            }

            public virtual object CreateInstance(TIEPattern AOwner, TSlotTestType SlotTestType, [In] IIEValue Value)
            {
                return new TIEPatternMatchTest(AOwner, SlotTestType, Value);
            }

            public virtual object CreateInstance(TIEPattern AOwner, TIEPatternMatchTest Test, [In] IIEValue Value)
            {
                return new TIEPatternMatchTest(AOwner, Test, Value);
            }

            /// <summary>
            /// Overrides the base factory so that the parameterless form creates this concrete
            /// type.
            /// </summary>
            public override object CreateInstance()
            {
                return new TIEPatternMatchTest();
            }
        }

    }  /* TIEPatternMatchTest */
}  /* SolriRio.AI.Inference */
