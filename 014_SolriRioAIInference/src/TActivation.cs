/*
 * Represents one pending chance to fire a rule against a token matched by a terminal node of the
 * Rete network. It holds the rule, the token, the node and a strength that the Strength setter
 * keeps between 0 and 1. Fire passes the token to the rule and then reports back to the node.
 * Dispose tells the node to deactivate this activation, once, and drops the token. The remaining
 * members forward persistence and class-reference operations to the Borland helper classes, and
 * the nested TActivationClass is the class reference that can create instances.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
    /// <summary>
    /// An Activation is an opportunity to fire a certain rule.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.ReteNetwork")]
    public partial class TActivation : MarshalByRefObject, IDisposable, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
    {
        /// <summary>
        /// Set by the first Dispose call, so later calls do not deactivate the node again.
        /// </summary>
        internal bool Disposed_;
        internal TPatternMatchTerminalNode FNode;
        internal TRule FRule;
        /// <summary>
        /// Kept within 0..1 only when written through the Strength property; the constructor and
        /// Assign store it as given.
        /// </summary>
        internal float FStrength;
        internal IReteToken FToken;
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
        }

        /// <summary>
        /// Explicit interface member that forwards to the virtual AssignTo, so callers going
        /// through the interface reach any override.
        /// </summary>
        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        /// <summary>
        /// Clamps Value into 0..1 before storing it: 1.7 becomes 1.0, -0.2 becomes 0.0 and 0.35
        /// stays 0.35. An unchanged value skips the work.
        /// </summary>
        internal void SetStrength([In] float Value)
        {
            if (FStrength != Value)
            {
                if (Value < 0.0f)
                    FStrength = 0.0f;
                else if (Value > 1.0f)
                    FStrength = 1.0f;
                else
                    FStrength = Value;
            }
        }

        /// <summary>
        /// Copies the rule, token, node and strength references straight from another activation,
        /// so both activations then share the same rule, token and node objects. Any other kind of
        /// source goes to the persistence helper's default Assign.
        /// </summary>
        public virtual void Assign(MarshalByRefObject Source)
        {
            if (Source is TActivation)
            {
                FRule = ((TActivation)Source).Rule;
                FToken = ((TActivation)Source).Token;
                FNode = ((TActivation)Source).Node;
                FStrength = ((TActivation)Source).Strength;
            }
            else
                Borland.Vcl.TPersistentHelper.Assign(this, Source);
        }

        /// <summary>
        /// The copy shares Rule, Token and Node with this activation but starts at strength 1.0,
        /// whatever this activation's Strength is.
        /// </summary>
        public virtual TActivation Clone()
        {
            return new TActivation(Rule, Token, Node, 1.0f);
        }

        /// <summary>
        /// Strength is stored as passed, without the 0..1 clamp applied by the Strength setter.
        /// </summary>
        public TActivation(TRule Rule, [In] IReteToken Token, TPatternMatchTerminalNode Node, [DefaultParameterValue(1.0f)] float Strength)
        {
            Borland.Vcl.TPersistentHelper.Create(this);
            FRule = Rule;
            FToken = Token;
            FNode = Node;
            FStrength = Strength;
        }

        /// <summary>
        /// Runs only once. The node is asked to deactivate this activation while the token is still
        /// set, and only then is the token cleared; the rule and node stay referenced.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FNode.Deactivate(this);
                FToken = null;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Hands the token to the rule first and only afterwards tells the node that this
        /// activation fired. Returns true in every case.
        /// </summary>
        public virtual bool Fire()
        {
            Rule.Fire(Token);
            Node.RuleFired(this);
            return true;
        }

        /// <summary>
        /// Formats the salience, the rule name, the token's facts and the strength to four
        /// decimals. For example, salience 10, rule R and strength 0.5 give "10 R : &lt;facts&gt;
        /// (0.5000)".
        /// </summary>
        public override string ToString()
        {
            return Borland.Vcl.Units.SysUtils.IntToStr(Rule.Salience) + " " + Rule.RuleName + " : " + Token.ToFactsString + " (" + Borland.Vcl.Units.SysUtils.Format("%.4f", new object[] { Strength }) + ")";
        }

        [Browsable(false)]
        public string AsString
        {
            get { return ToString(); }
        }

        [Browsable(true)]
        public TPatternMatchTerminalNode Node
        {
            get { return FNode; }
        }

        [Browsable(true)]
        public TRule Rule
        {
            get { return FRule; }
        }

        [Browsable(true)]
        public float Strength
        {
            get { return FStrength; }
            [param: In]
            set { SetStrength(value); }
        }

        [Browsable(true)]
        public IReteToken Token
        {
            get { return FToken; }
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
        public static string ClassName(TActivation.TActivationClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TActivation.TActivationClass Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TActivation.TActivationClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static Type ClassInfo(TActivation.TActivationClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TActivation.TActivationClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TActivation.TActivationClass Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TActivation.TActivationClass Self, System.Reflection.MemberInfo ACode)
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
        /// Forces the ReteNetwork unit's static initialisation before TActivation is first used.
        /// </summary>
        static TActivation()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.ReteNetwork).TypeHandle);
        }

        /// <summary>
        /// Class-reference object for TActivation; its static Instance is a ready value for the
        /// Self parameter of the static Class* methods.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TActivationClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public static TActivationClass Instance;

            public TActivationClass()
            {
                FInstanceTypeHandle = typeof(TActivation).TypeHandle;
            }

            /// <summary>
            /// Creates the shared Instance first and then runs TActivation's static constructor.
            /// </summary>
            static TActivationClass()
            {
                Instance = new TActivationClass();
                RuntimeHelpers.RunClassConstructor(typeof(TActivation).TypeHandle);
            }

            /// <summary>
            /// Builds a TActivation through the regular constructor, so Strength is not clamped
            /// here either.
            /// </summary>
            public virtual object CreateInstance(TRule Rule, [In] IReteToken Token, TPatternMatchTerminalNode Node, [DefaultParameterValue(1.0f)] float Strength)
            {
                return new TActivation(Rule, Token, Node, Strength);
            }
        }

    }  /* TActivation */
}  /* SolriRio.AI.Inference */
