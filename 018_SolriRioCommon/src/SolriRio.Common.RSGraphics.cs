/*
 * TRSCustomRect stores one rectangle in FBoundsRect and exposes it as four edges plus a derived
 * Height and Width, all routed through GetSize and SetSize by an index from 0 to 5. Each method
 * that can alter the rectangle ends by calling Change, which invokes the single OnChange handler
 * if one is set. SetSize, MoveTo and Translate skip Change when nothing moves. Persistence members
 * forward to TPersistentHelper and class-level queries go to TObjectHelper. The explicit interface
 * members are routed to protected virtual methods, so a descendant's overrides are reached through
 * the interface too.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Runtime.InteropServices;
    [TUnitName("SolriRio.Common.RSGraphics")]
    public partial class TRSCustomRect : System.MarshalByRefObject, Borland.Vcl.__n55dcf512b8b3d981086a5e3e {
        /// <summary>
        /// Runs the class constructor of Units.RSGraphics before this class is first used; the
        /// descendants in this unit do the same.
        /// </summary>
        static TRSCustomRect() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSGraphics).TypeHandle);
        }
        
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TRect BoundsRect {
            get {
                return this.FBoundsRect;
            }
            // Writes go through SetBoundsRect, which raises Change even when the new rectangle
            // equals the old one.
            set {
                this.SetBoundsRect(value);
            }
        }
        
        /// <summary>
        /// Synchronized locks the instance, so reads and writes of FOnChange from different threads
        /// do not overlap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnChange() {
            return FOnChange;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChange(Borland.Vcl.TNotifyEvent Value) {
            FOnChange = Value;
        }
        
        /// <summary>
        /// The event holds one handler only. Add replaces whatever was stored, and remove clears it
        /// only when given the stored handler, so adding a second handler replaces the first.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event Borland.Vcl.TNotifyEvent OnChange {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                set_OnChange(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                if ((FOnChange == value)) {
                    set_OnChange(null);
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int Left {
            get {
                return this.GetSize(0);
            }
            set {
                this.SetSize(0, value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int Top {
            get {
                return this.GetSize(1);
            }
            set {
                this.SetSize(1, value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int Right {
            get {
                return this.GetSize(2);
            }
            set {
                this.SetSize(2, value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int Bottom {
            get {
                return this.GetSize(3);
            }
            set {
                this.SetSize(3, value);
            }
        }
        
        /// <summary>
        /// Height and Width are not stored; they are derived from the edges through GetSize and
        /// SetSize.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int Height {
            get {
                return this.GetSize(4);
            }
            set {
                this.SetSize(4, value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int Width {
            get {
                return this.GetSize(5);
            }
            set {
                this.SetSize(5, value);
            }
        }
        
        /// <summary>
        /// Called after each effective change; with no handler set it does nothing.
        /// </summary>
        protected internal virtual void Change() {
            if ((FOnChange != null)) {
                FOnChange(this);
            }
        }
        
        /// <summary>
        /// Indices 0 to 3 read the edges. Index 4 gives Bottom-Top, and any other index, including
        /// 5, gives Right-Left. For example, the rectangle (10,20,30,50) has Height 30 and Width
        /// 20. Checked arithmetic raises OverflowException if a difference leaves the int range.
        /// </summary>
        protected internal virtual int GetSize([In] int Index) {
            switch (Index) {
            case 0:
                return this.BoundsRect.Left;
            case 1:
                return this.BoundsRect.Top;
            case 2:
                return this.BoundsRect.Right;
            case 3:
                return this.BoundsRect.Bottom;
            case 4:
                return checked(this.BoundsRect.Bottom - this.BoundsRect.Top);
            default:
                return checked(this.BoundsRect.Right - this.BoundsRect.Left);
            }
        }
        
        protected internal virtual void SetSize([In] int Index, [In] int Value) {
            // Comparing with the current value first means that writing an unchanged edge or size
            // raises no Change.
            if ((Value != this.GetSize(Index))) {
                switch (Index) {
                case 0:
                    this.FBoundsRect.Left = Value;
                    break;
                case 1:
                    this.FBoundsRect.Top = Value;
                    break;
                case 2:
                    this.FBoundsRect.Right = Value;
                    break;
                case 3:
                    this.FBoundsRect.Bottom = Value;
                    break;
                // A new Height moves Bottom and keeps Top, and a new Width moves Right and keeps
                // Left. Setting Left or Top directly keeps the opposite edge instead, so the size
                // changes.
                case 4:
                    this.FBoundsRect.Bottom = checked(this.BoundsRect.Top + Value);
                    break;
                default:
                    this.FBoundsRect.Right = checked(this.BoundsRect.Left + Value);
                    break;
                }
                this.Change();
            }
        }
        
        protected internal virtual void SetBoundsRect([In] Borland.Vcl.TRect Value) {
            this.FBoundsRect = Value;
            this.Change();
        }
        
        /// <summary>
        /// Another TRSCustomRect has its rectangle copied and Change raised; any other source goes
        /// to TPersistentHelper.Assign.
        /// </summary>
        public virtual void Assign(System.MarshalByRefObject Source) {
            if ((Source is TRSCustomRect)) {
                this.FBoundsRect = (Source as TRSCustomRect).BoundsRect;
                this.Change();
            }
            else {
                Borland.Vcl.TPersistentHelper.Assign(this, Source);
            }
        }
        
        /// <summary>
        /// Moves the top-left corner to (X, Y) and keeps the width and height; returns without
        /// calling Change if the corner is already there.
        /// </summary>
        public virtual void MoveTo(int X, int Y) {
            if (((X == this.BoundsRect.Left) && (Y == this.BoundsRect.Top))) {
                return;
            }
            // Right and Bottom are computed before Left and Top are overwritten, because they need
            // the old values. For example, (10,20,30,50) moved to (0,0) gets Right 0+30-10=20 and
            // Bottom 0+50-20=30.
            this.FBoundsRect.Right = checked(X + this.FBoundsRect.Right - this.FBoundsRect.Left);
            this.FBoundsRect.Left = X;
            this.FBoundsRect.Bottom = checked(Y + this.FBoundsRect.Bottom - this.FBoundsRect.Top);
            this.FBoundsRect.Top = Y;
            this.Change();
        }
        
        /// <summary>
        /// Shifts both edges of an axis by its delta, so the size is kept. An axis with a zero
        /// delta is left alone, and Change runs only if something moved.
        /// </summary>
        public virtual void Translate(int DX, int DY) {
            if ((DX != 0)) {
                this.FBoundsRect.Left = checked(this.FBoundsRect.Left + DX);
                this.FBoundsRect.Right = checked(this.FBoundsRect.Right + DX);
            }
            if ((DY != 0)) {
                this.FBoundsRect.Top = checked(this.FBoundsRect.Top + DY);
                this.FBoundsRect.Bottom = checked(this.FBoundsRect.Bottom + DY);
            }
            if (((DX != 0) || (DY != 0))) {
                this.Change();
            }
        }
        
        /// <summary>
        /// The result of HelperFunctions.ScaleRect replaces the rectangle, and Change is raised
        /// without comparing it to the old one.
        /// </summary>
        public virtual void Scale(int DX, int DY) {
            this.FBoundsRect = SolriRio.Common.Units.HelperFunctions.ScaleRect(this.BoundsRect, DX, DY);
            this.Change();
        }
        
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
            Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
        }
        /// <summary>
        /// Explicit interface member that forwards to the virtual AssignTo, so a descendant's
        /// override also serves callers that use the interface; DefineProperties and GetOwner below
        /// follow the same pattern.
        /// </summary>
        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest) {
            this.AssignTo(Dest);
        }
        
        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer) {
            Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
        }
        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer) {
            this.DefineProperties(Filer);
        }
        
        protected internal virtual System.MarshalByRefObject GetOwner() {
            return Borland.Vcl.TPersistentHelper.GetOwner(this);
        }
        System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner() {
            return this.GetOwner();
        }
        
        /// <summary>
        /// Hands the new instance to TPersistentHelper.Create as part of construction.
        /// </summary>
        public TRSCustomRect() {
            Borland.Vcl.TPersistentHelper.Create(this);
        }
        
        public virtual string GetNamePath() {
            return Borland.Vcl.TPersistentHelper.GetNamePath(this);
        }
        
        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() {
            return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
        }
        
        public void Free() {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// These class-level methods take the MetaClass as Self and forward to TObjectHelper, so
        /// they need no instance.
        /// </summary>
        [Borland.Delphi.TMethod(4u)]
        public static string ClassName(TRSCustomRect.MetaClass Self) {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static bool ClassNameIs(TRSCustomRect.MetaClass Self, [In] string Name) {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Borland.Delphi.TMethod(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TRSCustomRect.MetaClass Self) {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static System.Type ClassInfo(TRSCustomRect.MetaClass Self) {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(TRSCustomRect.MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TRSCustomRect.MetaClass Self, [In] string AName) {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static string MethodName(TRSCustomRect.MetaClass Self, System.Reflection.MemberInfo ACode) {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName) {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// Unlike the descendant MetaClasses, this one sets no FClassParent.
            /// </summary>
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(TRSCustomRect).TypeHandle;
            }
            static MetaClass() {
                kp = new TRSCustomRect.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSCustomRect).TypeHandle);
            }
            
            /// <summary>
            /// Declared virtual, which lets the TObjectSize and TRSObjectRect MetaClasses override
            /// it to build their own types.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new TRSCustomRect();
            }
        }
    }
}
