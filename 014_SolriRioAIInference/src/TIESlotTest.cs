/*
 * Abstract base for tests applied to one slot of a pattern. It stores only the kind of test and
 * leaves the actual check to PerformTest in subclasses. Assign, Clone and Equals define how tests
 * are copied and compared, and subclasses extend Assign and Equals by calling these base versions.
 * The remaining members forward persistence and class-reference operations to the Borland helper
 * classes. Explicit interface members route to the virtual methods so that subclass overrides are
 * honoured.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl;
using SolriRio.AI.Inference.Units;
using SolriRio.Common.Units;

namespace SolriRio.AI.Inference
{
    /// <summary>
    /// A TIESlotTest represents the test of a slot in a pattern.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IESlotTest")]
    public abstract partial class TIESlotTest : MarshalByRefObject, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
    {
        /// <summary>
        /// The only state held at this level; Assign copies it and Equals compares it.
        /// </summary>
        internal TSlotTestType FSlotTestType;
        /// <summary>
        /// Copies only SlotTestType from another slot test. A source that is not a slot test is
        /// handled by the persistence helper's default Assign.
        /// </summary>
        public virtual void Assign(MarshalByRefObject Source)
        {
            if (Source is TIESlotTest)
                FSlotTestType = ((TIESlotTest)Source).SlotTestType;
            else
                Borland.Vcl.TPersistentHelper.Assign(this, Source);
        }

        public TIESlotTest()
        {
            Borland.Vcl.TPersistentHelper.Create(this);
        }

        /// <summary>
        /// Tests the slot against the bindings of AContext; each kind of test says how.
        /// </summary>
        public abstract bool PerformTest(TIEContext AContext);

        /// <summary>
        /// Passes the runtime class of this instance, not TIESlotTest, to the clone helper, and
        /// casts the result back to the base type.
        /// </summary>
        public virtual TIESlotTest Clone()
        {
            return (TIESlotTest)HelperFunctions.ClonePersistentClass(this, this.ClassType());
        }

        /// <summary>
        /// Tests of different classes never compare equal, even when they share a test type. ATest
        /// must not be null, because its class is read first.
        /// </summary>
        public virtual bool Equals(TIESlotTest ATest)
        {
            bool result = object.Equals(ATest.ClassType(), this.ClassType());
            if (result)
                result = SlotTestType == ATest.SlotTestType;
            return result;
        }

        /// <summary>
        /// sttEquals prints "=" and every other test type prints "&lt;&gt;", so two different
        /// non-equal test types print the same.
        /// </summary>
        public override string ToString()
        {
            if (SlotTestType == TSlotTestType.sttEquals)
                return "=";
            else
                return "<>";
        }

        [Browsable(false)]
        public string AsString
        {
            get { return ToString(); }
        }

        [Browsable(true)]
        public TSlotTestType SlotTestType
        {
            get { return FSlotTestType; }
            // Writes the field directly and notifies no owner, unlike the value setters of the
            // pattern match subclass.
            set { FSlotTestType = value; }
        }

        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
        }

        /// <summary>
        /// Explicit interface member that forwards to the virtual AssignTo, so subclass overrides
        /// are reached through the interface.
        /// </summary>
        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
        {
            Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
        }

        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return Borland.Vcl.TPersistentHelper.GetOwner(this);
        }

        MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
        {
            return this.GetOwner();
        }

        public virtual string GetNamePath()
        {
            return Borland.Vcl.TPersistentHelper.GetNamePath(this);
        }

        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
        }

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TIESlotTest.TIESlotTestClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TIESlotTest.TIESlotTestClass Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TIESlotTest.TIESlotTestClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static Type ClassInfo(TIESlotTest.TIESlotTestClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TIESlotTest.TIESlotTestClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TIESlotTest.TIESlotTestClass Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TIESlotTest.TIESlotTestClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the IESlotTest unit's static initialisation before this type is used.
        /// </summary>
        static TIESlotTest()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IESlotTest).TypeHandle);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class TIESlotTestClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public static TIESlotTestClass Instance;

            /// <summary>
            /// Points the class reference at TIESlotTest; subclass class references overwrite this
            /// handle with their own type after this constructor runs.
            /// </summary>
            public TIESlotTestClass()
            {
                FInstanceTypeHandle = typeof(TIESlotTest).TypeHandle;
            }

            /// <summary>
            /// Creates the shared Instance first and then runs TIESlotTest's static constructor.
            /// </summary>
            static TIESlotTestClass()
            {
                Instance = new TIESlotTestClass();
                RuntimeHelpers.RunClassConstructor(typeof(TIESlotTest).TypeHandle);
            }

            public virtual object CreateInstance()
            {
                return Activator.CreateInstance(typeof(TIESlotTest));
            }
        }

    }  /* TIESlotTest */
}  /* SolriRio.AI.Inference */
