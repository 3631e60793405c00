/*
 * Adapts a component to the engine's user-function mechanism and publishes that component for
 * design time. TIEInnerFunction holds a TCustomUserFunction and passes each engine call to that
 * component's Call. TUserFunction makes the inherited Engine property and OnCall event public. The
 * partial TCustomUserFunction implements two interfaces explicitly, sending Notification to its
 * own method and the other members to TComponentHelper or TPersistentHelper.
 */
namespace SolriRio.AI.Inference
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Vcl;

    /// <summary>
    /// The user function a TCustomUserFunction registers with its engine: its name, comment and
    /// argument counts are the component's, and a call goes to the component's Call.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IEPackages")]
    public class TIEInnerFunction : TIEUserFunction
    {
        /// <summary>
        /// Set once by the constructor; Call dereferences it with no null check, so a function
        /// built with a null owner fails when it is first called.
        /// </summary>
        internal TCustomUserFunction FOwner;

        public TIEInnerFunction(TCustomUserFunction AOwner)
            : base()
        {
            FOwner = AOwner;
        }

        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            // Result is passed by reference, so whatever the owner's Call assigns becomes this
            // function's result, and an unassigned Result comes back unchanged.
            FOwner.Call(FunCall, Context, ref Result);
        }
    }

    /// <summary>
    /// The user function component: a TCustomUserFunction with its engine and OnCall published.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IEPackages")]
    public class TUserFunction : TCustomUserFunction
    {
        public TUserFunction(Component AOwner)
            : base(AOwner)
        {
        }

        public TUserFunction(Component AOwner, [TIEName()] string AName)
            : base(AOwner, AName)
        {
        }

        /// <summary>The component's class reference (the design-time palette registers it).</summary>
        [CLSCompliant(false), ComVisible(false)]
        public class MetaTUserFunction : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            /// <summary>
            /// One shared instance, created when the class is first used.
            /// </summary>
            public static MetaTUserFunction Instance = new MetaTUserFunction();
            /// <summary>
            /// Stores TUserFunction's type handle, so this class reference stands for TUserFunction
            /// itself and not for its base class.
            /// </summary>
            public MetaTUserFunction() { FInstanceTypeHandle = typeof(TUserFunction).TypeHandle; }
            /// <summary>
            /// Returns a new TUserFunction with the given owner, by way of the one-argument
            /// constructor.
            /// </summary>
            public override object __n44d8890f883820620ec58307(Component AOwner) => new TUserFunction(AOwner);
        }

        /// <summary>
        /// Only adds Browsable so the property shows in the designer; get and set go straight to
        /// the inherited property.
        /// </summary>
        [Browsable(true)]
        public new TInferenceEngine Engine
        {
            get { return base.Engine; }
            set { base.Engine = value; }
        }

        public new event TCallEvent OnCall
        {
            // The event keeps a single handler: adding a second one replaces the first instead of
            // combining the two.
            add { set_OnCall(value); }
            // The casts to object make this a reference comparison, so only the exact handler now
            // stored clears the event; any other value leaves it as it is.
            remove { if ((object)get_OnCall() == (object)value) set_OnCall(null); }
        }
    }

    // The component and persistent virtuals of TCustomUserFunction, reached through the VCL interfaces.
    public partial class TCustomUserFunction
    {
        /// <summary>
        /// Notification goes to the class's own method, while the rest of these members go to the
        /// shared helpers.
        /// </summary>
        void __n540d45434920155a96117943.Notification(Component AComponent, TOperation Operation) => Notification(AComponent, Operation);
        void __n540d45434920155a96117943.GetChildren(TGetChildProc Proc, Component Root) => TComponentHelper.GetChildren(this, Proc, Root);
        Component __n540d45434920155a96117943.GetChildOwner() => TComponentHelper.GetChildOwner(this);
        Component __n540d45434920155a96117943.GetChildParent() => TComponentHelper.GetChildParent(this);
        void __n540d45434920155a96117943.Loaded() => TComponentHelper.Loaded(this);
        void __n540d45434920155a96117943.PaletteCreated() => TComponentHelper.PaletteCreated(this);
        void __n540d45434920155a96117943.ReadState(TReader Reader) => TComponentHelper.ReadState(this, Reader);
        void __n540d45434920155a96117943.SetChildOrder(Component Child, int Order) => TComponentHelper.SetChildOrder(this, Child, Order);
        void __n540d45434920155a96117943.SetName(string NewName) => TComponentHelper.SetName(this, NewName);
        void __n540d45434920155a96117943.Updating() => TComponentHelper.Updating(this);
        void __n540d45434920155a96117943.Updated() => TComponentHelper.Updated(this);
        void __n540d45434920155a96117943.ValidateRename(Component AComponent, string CurName, string NewName) => TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        void __n540d45434920155a96117943.ValidateContainer(Component AComponent) => TComponentHelper.ValidateContainer(this, AComponent);
        void __n540d45434920155a96117943.ValidateInsert(Component AComponent) => TComponentHelper.ValidateInsert(this, AComponent);
        void __n540d45434920155a96117943.WriteState(TWriter Writer) => TComponentHelper.WriteState(this, Writer);
        /// <summary>
        /// AssignTo goes to TPersistentHelper; DefineProperties and GetOwner go to
        /// TComponentHelper.
        /// </summary>
        void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest) => TPersistentHelper.AssignTo(this, Dest);
        void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer) => TComponentHelper.DefineProperties(this, Filer);
        MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner() => TComponentHelper.GetOwner(this);
    }
}
