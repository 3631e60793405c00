// Stand-in for Borland's unit Classes, part 1 (namespace Borland.Vcl): TPersistent and TComponent as
// VCL.NET has them (System.MarshalByRefObject and System.ComponentModel.Component with class
// helpers), the interfaces their virtuals are reached through, ownership and free notification.
// Written from the callers in this project; not Borland's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
    public delegate void TNotifyEvent(object Sender);
    public delegate void TGetChildProc(Component Child);
    public delegate void TGetStrProc(string S);
    public enum TOperation { opInsert, opRemove }
    [Flags]
    public enum TComponentState
    {
        /// <summary>
        /// The kept flags sit on the same bits as in the VCL, but csReading, csWriting, csFixups
        /// and csFreeNotification, which the VCL's TComponentState has, are absent here.
        /// </summary>
        csLoading = 1, csDestroying = 8, csDesigning = 16, csAncestor = 32, csUpdating = 64, csInline = 512, csDesignInstance = 1024
    }

    // The persistent interface: the virtuals of TPersistent (AssignTo, DefineProperties, GetOwner). The
    // parts implement it under several names (each build of the compiler named it differently); the
    // helpers reach it under any of them (Virtuals.Call).
    public interface __n55dcf512b8b3d981086a5e3e { void AssignTo(MarshalByRefObject Dest); void DefineProperties(TFiler Filer); MarshalByRefObject GetOwner(); }
    public interface __n529e580687b6b2426e710764 { void AssignTo(MarshalByRefObject Dest); void DefineProperties(TFiler Filer); MarshalByRefObject GetOwner(); }
    public interface IPersistent { void AssignTo(MarshalByRefObject Dest); void DefineProperties(TFiler Filer); MarshalByRefObject GetOwner(); }
    public interface TPersistent { void AssignTo(MarshalByRefObject Dest); void DefineProperties(TFiler Filer); MarshalByRefObject GetOwner(); }
    public interface IProperties { void AssignTo(MarshalByRefObject Dest); void DefineProperties(TFiler Filer); MarshalByRefObject GetOwner(); }

    // The component interface: the virtuals of TComponent, under the names the parts use.
    public interface __n540d45434920155a96117943
    {
        void GetChildren(TGetChildProc Proc, Component Root); Component GetChildOwner(); Component GetChildParent();
        void Loaded(); void Notification(Component AComponent, TOperation Operation); void PaletteCreated();
        void ReadState(TReader Reader); void SetChildOrder(Component Child, int Order); void SetName(string NewName);
        void Updating(); void Updated(); void ValidateRename(Component AComponent, string CurName, string NewName);
        void ValidateContainer(Component AComponent); void ValidateInsert(Component AComponent); void WriteState(TWriter Writer);
    }
    public interface __nee4b568280f14116b953c323
    {
        void GetChildren(TGetChildProc Proc, Component Root); Component GetChildOwner(); Component GetChildParent();
        void Loaded(); void Notification(Component AComponent, TOperation Operation); void PaletteCreated();
        void ReadState(TReader Reader); void SetChildOrder(Component Child, int Order); void SetName(string NewName);
        void Updating(); void Updated(); void ValidateRename(Component AComponent, string CurName, string NewName);
        void ValidateContainer(Component AComponent); void ValidateInsert(Component AComponent); void WriteState(TWriter Writer);
    }

    /// <summary>The designer a component's root reports to (none while headless).</summary>
    public interface IDesignerNotify
    {
        void Modified();
        void Notification(MarshalByRefObject AnObject, TOperation Operation);
    }

    /// <summary>Calls a virtual of TPersistent or TComponent through whichever of the interfaces the object implements.</summary>
    static class Virtuals
    {
        static readonly Assembly self = typeof(Virtuals).Assembly;
        public static bool Call(object target, string name, object[] args, out object result)
        {
            result = null;
            if (target == null) return false;
            foreach (var i in target.GetType().GetInterfaces())
            {
                if (i.Assembly != self) continue;
                var m = i.GetMethod(name);
                if (m == null || m.GetParameters().Length != args.Length) continue;
                try { result = m.Invoke(target, args); }
                catch (TargetInvocationException e) { throw Rethrow(e.InnerException); }
                return true;
            }
            return false;
        }
        public static Exception Rethrow(Exception e)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e).Throw();
            return e;
        }
    }

    /// <summary>TPersistent's methods for any object (VCL.NET's TPersistentHelper).</summary>
    public static class TPersistentHelper
    {
        public static void Create(object Self) { }
        [ThreadStatic] static List<KeyValuePair<object, object>> assigning;
        /// <summary>
        /// Assign, both ways Delphi calls it: Self's own (virtual) Assign when its class has one, and, when that
        /// Assign is already running for this Source (its "inherited Assign"), Source's AssignTo, else an error.
        /// </summary>
        public static void Assign(object Self, object Source)
        {
            var pair = new KeyValuePair<object, object>(Self, Source);
            var running = assigning ?? (assigning = new List<KeyValuePair<object, object>>());
            if (!running.Exists(x => x.Key == Self && x.Value == Source))
            {
                var m = Self.GetType().GetMethod("Assign", BindingFlags.Instance | BindingFlags.Public, null, new[] { typeof(MarshalByRefObject) }, null)
                        ?? Self.GetType().GetMethod("Assign", BindingFlags.Instance | BindingFlags.Public, null, new[] { typeof(object) }, null);
                if (m != null)
                {
                    running.Add(pair);
                    try { m.Invoke(Self, new[] { Source }); }
                    catch (TargetInvocationException e) { throw Virtuals.Rethrow(e.InnerException); }
                    finally { running.RemoveAt(running.FindLastIndex(x => x.Key == Self && x.Value == Source)); }
                    return;
                }
            }
            if (Source is TPersistentObject p) p.AssignTo((MarshalByRefObject)Self);
            else if (Source != null && Virtuals.Call(Source, "AssignTo", new[] { Self }, out _)) { }
            else AssignError(Source, Self);
        }
        public static void AssignTo(object Self, object Dest) => AssignError(Self, Dest);
        static void AssignError(object Source, object Dest) =>
            throw new EConvertError(Units.SysUtils.Format(Units.RTLConsts.SAssignError,
                new object[] { Source == null ? "nil" : TObjectHelper.ClassName(Source), Dest == null ? "nil" : TObjectHelper.ClassName(Dest) }));
        public static void DefineProperties(object Self, TFiler Filer) { }
        public static MarshalByRefObject GetOwner(object Self) => null;
        public static IDesignerNotify GetRootDesigner(object Self)
        {
            object owner = null;
            if (Self is TPersistentObject p) owner = p.GetOwner();
            else Virtuals.Call(Self, "GetOwner", new object[0], out owner);
            return owner == null ? null : GetRootDesigner(owner);
        }
        public static string GetNamePath(object Self) => TObjectHelper.ClassName(Self);
        public static void Assign(MarshalByRefObject Self, MarshalByRefObject Source) => Assign((object)Self, Source);
    }

    /// <summary>
    /// A TPersistent of the stand-in: the virtuals the parts override, reachable through each name of
    /// the persistent interface.
    /// </summary>
    public class TPersistentObject : MarshalByRefObject, TPersistent
    {
        public virtual void Assign(MarshalByRefObject Source) => TPersistentHelper.Assign((object)this, Source);
        protected internal virtual void AssignTo(MarshalByRefObject Dest) => TPersistentHelper.AssignTo(this, Dest);
        protected internal virtual void DefineProperties(TFiler Filer) { }
        protected internal virtual MarshalByRefObject GetOwner() => null;
        public virtual string GetNamePath() => TPersistentHelper.GetNamePath(this);
        public void Free() => TObjectHelper.Free(this);
        void TPersistent.AssignTo(MarshalByRefObject Dest) => AssignTo(Dest);
        void TPersistent.DefineProperties(TFiler Filer) => DefineProperties(Filer);
        MarshalByRefObject TPersistent.GetOwner() => GetOwner();
    }

    /// <summary>Walks a component's owned components (for foreach).</summary>
    public class TComponentEnumerator : IEnumerator
    {
        readonly Component owner; int index = -1;
        public TComponentEnumerator(Component AComponent) { owner = AComponent; }
        public object Current => TComponentHelper.get_Components(owner, index);
        public bool MoveNext() => ++index < TComponentHelper.get_ComponentCount(owner);
        public void Reset() { index = -1; }
        public IEnumerator GetEnumerator() => this;
    }

    /// <summary>The site a component lives on in a container (none while headless).</summary>
    public class TComponentSite { }

    /// <summary>TComponent's methods for any System.ComponentModel.Component (VCL.NET's TComponentHelper).</summary>
    public static class TComponentHelper
    {
        internal class Data
        {
            public Component Owner;
            public List<Component> Components = new List<Component>();
            public List<Component> FreeNotifies;
            public string Name = "";
            public object Tag = 0;
            public TComponentState State;
            public bool Hooked;
        }
        static readonly ConditionalWeakTable<Component, Data> data = new ConditionalWeakTable<Component, Data>();
        internal static Data Of(Component c) => data.GetValue(c, k => new Data());

        static void Notify(Component target, Component AComponent, TOperation Operation)
        {
            if (!Virtuals.Call(target, "Notification", new object[] { AComponent, Operation }, out _))
                Notification(target, AComponent, Operation);
        }

        /// <summary>The constructor's work: join AOwner, free with it.</summary>
        public static void Create(Component Self, Component AOwner)
        {
            var d = Of(Self);
            if (!d.Hooked) { d.Hooked = true; Self.Disposed += (s, e) => HandleDisposed(Self, s, e); }
            if (AOwner != null) InsertComponent(AOwner, Self);
        }
        /// <summary>The class's virtual constructor, under AOwner.</summary>
        public static Component Create(TMetaClass AClass, Component AOwner) => (Component)AClass.__n44d8890f883820620ec58307(AOwner);

        public static Component get_Owner(Component Self) => Of(Self).Owner;
        public static MarshalByRefObject GetOwner(Component Self) => Of(Self).Owner;
        public static TComponentState get_ComponentState(Component Self) => Of(Self).State;
        public static int get_ComponentCount(Component Self) => Of(Self).Components.Count;
        public static Component get_Components(Component Self, int Index) => Of(Self).Components[Index];
        public static string GetName(Component Self) => Of(Self).Name;
        public static bool stored_Name(Component Self) => true;
        public static object GetTag(Component Self) => Of(Self).Tag;
        public static void SetTag(Component Self, object Value) { Of(Self).Tag = Value; }
        public static TComponentEnumerator GetEnumerator(Component Self) => new TComponentEnumerator(Self);

        public static void SetName(Component Self, string NewName)
        {
            var d = Of(Self);
            if (d.Name == NewName) return;
            // Unlike the VCL, no check is made that NewName is a valid identifier; Delphi's
            // SetName raises EComponentError for a non-empty name that is not one, before asking
            // for ValidateRename.
            if (d.Owner != null) CallValidateRename(d.Owner, Self, d.Name, NewName);
            else ValidateRename(Self, null, d.Name, NewName);
            ChangeName(Self, NewName);
        }
        static void CallValidateRename(Component owner, Component c, string cur, string n)
        {
            if (!Virtuals.Call(owner, "ValidateRename", new object[] { c, cur, n }, out _)) ValidateRename(owner, c, cur, n);
        }
        public static void ChangeName(Component Self, string NewName) { Of(Self).Name = NewName ?? ""; }
        public static void ChangeComponentName(Component Instance, string NewName) => ChangeName(Instance, NewName);
        public static void ValidateRename(Component Self, Component AComponent, string CurName, string NewName)
        {
            if (AComponent != null && !string.IsNullOrEmpty(NewName) && !string.Equals(CurName, NewName, StringComparison.OrdinalIgnoreCase))
            {
                var other = FindComponent(Self, NewName);
                if (other != null && other != AComponent)
                    throw new EComponentError(Units.SysUtils.Format(Units.RTLConsts.SDuplicateName, new object[] { NewName }));
            }
        }
        /// <summary>
        /// Empty in this stub, while the VCL's ValidateContainer calls
        /// AComponent.ValidateInsert(Self).
        /// </summary>
        public static void ValidateContainer(Component Self, Component AComponent) { }
        public static void ValidateInsert(Component Self, Component AComponent) { }

        /// <summary>
        /// Unlike the VCL's InsertComponent, this one neither calls ValidateContainer nor
        /// ValidateRename for the newcomer's name, so a duplicate name is not rejected here, and it
        /// does not pass csDesigning on to AComponent when Self is designing.
        /// </summary>
        public static void InsertComponent(Component Self, Component AComponent)
        {
            var cd = Of(AComponent);
            if (cd.Owner != null) RemoveComponent(cd.Owner, AComponent);
            Of(Self).Components.Add(AComponent);
            cd.Owner = Self;
            if (!cd.Hooked) { cd.Hooked = true; AComponent.Disposed += (s, e) => HandleDisposed(AComponent, s, e); }
            Notify(Self, AComponent, TOperation.opInsert);
        }
        public static void RemoveComponent(Component Self, Component AComponent)
        {
            Notify(Self, AComponent, TOperation.opRemove);
            Of(Self).Components.Remove(AComponent);
            Of(AComponent).Owner = null;
        }
        public static Component FindComponent(Component Self, string AName)
        {
            if (string.IsNullOrEmpty(AName)) return null;
            foreach (var c in Of(Self).Components)
                if (string.Equals(Of(c).Name, AName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        /// <summary>Delphi's default: forget a removed component, and tell the owned components.</summary>
        public static void Notification(Component Self, Component AComponent, TOperation Operation)
        {
            var d = Of(Self);
            if (Operation == TOperation.opRemove && AComponent != null) RemoveFreeNotification(Self, AComponent);
            foreach (var c in d.Components.ToArray()) Notify(c, AComponent, Operation);
        }
        /// <summary>AComponent is told (Notification opRemove) when Self is freed.</summary>
        public static void FreeNotification(Component Self, Component AComponent)
        {
            if (Self == null || AComponent == null) return;
            var d = Of(Self);
            if (d.FreeNotifies == null) d.FreeNotifies = new List<Component>();
            if (!d.FreeNotifies.Contains(AComponent)) d.FreeNotifies.Add(AComponent);
            var a = Of(AComponent);
            if (a.FreeNotifies == null) a.FreeNotifies = new List<Component>();
            if (!a.FreeNotifies.Contains(Self)) a.FreeNotifies.Add(Self);
        }
        public static void RemoveFreeNotification(Component Self, Component AComponent)
        {
            if (Self == null || AComponent == null) return;
            Of(Self).FreeNotifies?.Remove(AComponent);
            Of(AComponent).FreeNotifies?.Remove(Self);
        }
        public static void Destroying(Component Self)
        {
            var d = Of(Self);
            if ((d.State & TComponentState.csDestroying) != 0) return;
            d.State |= TComponentState.csDestroying;
            foreach (var c in d.Components.ToArray()) Destroying(c);
        }
        public static void DestroyComponents(Component Self)
        {
            var d = Of(Self);
            while (d.Components.Count > 0)
            {
                var c = d.Components[d.Components.Count - 1];
                RemoveComponent(Self, c);
                c.Dispose();
            }
        }
        /// <summary>Self was disposed: tell who asked, leave the owner, free what Self owns.</summary>
        public static void HandleDisposed(Component Self, object Sender, EventArgs Args)
        {
            var d = Of(Self);
            Destroying(Self);
            if (d.FreeNotifies != null)
                foreach (var c in d.FreeNotifies.ToArray())
                {
                    RemoveFreeNotification(Self, c);
                    Notify(c, Self, TOperation.opRemove);
                }
            // The order differs from the VCL's destructor, which frees the owned components first
            // and only then leaves its owner; here Self leaves its owner before its own components
            // are freed.
            if (d.Owner != null) RemoveComponent(d.Owner, Self);
            DestroyComponents(Self);
        }

        public static void Loaded(Component Self) { Of(Self).State &= ~TComponentState.csLoading; }
        public static void Updating(Component Self) { Of(Self).State |= TComponentState.csUpdating; }
        public static void Updated(Component Self) { Of(Self).State &= ~TComponentState.csUpdating; }
        public static void SetDesigning(Component Self, bool Value, bool SetChildren = true)
        {
            var d = Of(Self);
            if (Value) d.State |= TComponentState.csDesigning; else d.State &= ~TComponentState.csDesigning;
            if (SetChildren) foreach (var c in d.Components) SetDesigning(c, Value, true);
        }
        public static void SetAncestor(Component Self, bool Value) => SetFlag(Self, TComponentState.csAncestor, Value);
        public static void SetInline(Component Self, bool Value) => SetFlag(Self, TComponentState.csInline, Value);
        public static void SetDesignInstance(Component Self, bool Value) => SetFlag(Self, TComponentState.csDesignInstance, Value);
        static void SetFlag(Component Self, TComponentState f, bool on) { var d = Of(Self); if (on) d.State |= f; else d.State &= ~f; }
        /// <summary>
        /// Ignored here; in the VCL this adds or removes csSubComponent in the component's
        /// ComponentStyle.
        /// </summary>
        public static void SetSubComponent(Component Self, bool IsSubComponent) { }

        public static void GetChildren(Component Self, TGetChildProc Proc, Component Root) { }
        public static Component GetChildOwner(Component Self) => null;
        public static Component GetChildParent(Component Self) => Self;
        public static Component GetParentComponent(Component Self) => null;
        public static bool HasParent(Component Self) => false;
        public static void SetParentComponent(Component Self, Component Value) { }
        public static void SetComponentParent(Component Instance, Component Parent) { }
        public static void SetChildOrder(Component Self, Component Child, int Order) { }
        public static string GetNamePath(Component Self) => Of(Self).Name;
        /// <summary>
        /// Empty in this stub; the VCL's TComponent defines the design-time Left and Top properties
        /// here.
        /// </summary>
        public static void DefineProperties(Component Self, TFiler Filer) { }
        /// <summary>
        /// Empty, unlike the VCL, where ReadState calls Reader.ReadData(Self) and WriteState calls
        /// Writer.WriteData(Self), so nothing is streamed through these.
        /// </summary>
        public static void ReadState(Component Self, TReader Reader) { }
        public static void WriteState(Component Self, TWriter Writer) { }
        public static void PaletteCreated(Component Self) { }
        public static TComponentSite GetSiteObject(Component Self) => Self.Site as TComponentSite;
        public static void UpdateRegistry(object Self, bool Register, string ClassID, string ProgID) { }
        /// <summary>
        /// Always false here; the VCL's version runs the action's ExecuteTarget (or UpdateTarget)
        /// on Self and returns true when the action handles Self as its target.
        /// </summary>
        public static bool ExecuteAction(Component Self, TBasicAction Action) => false;
        public static bool UpdateAction(Component Self, TBasicAction Action) => false;
        public static bool IsImplementorOf(Component Self, object I) => I != null && (I == (object)Self);
        public static bool ReferenceInterface(Component Self, object I, TOperation Operation)
        {
            if (I is Component c) { if (Operation == TOperation.opInsert) FreeNotification(c, Self); else RemoveFreeNotification(c, Self); return true; }
            return false;
        }
    }
}

namespace Borland.Vcl
{
    /// <summary>
    /// TComponent as the stand-in's own components (controls, actions, dialogs, data sets...) have it: a
    /// System.ComponentModel.Component whose TComponent virtuals the parts override.
    /// </summary>
    public class TComponentBase : Component, __n540d45434920155a96117943, __n55dcf512b8b3d981086a5e3e, IDisposable
    {
        public TComponentBase(Component AOwner) { TComponentHelper.Create(this, AOwner); }

        public string Name { get => TComponentHelper.GetName(this); set => SetName(value); }
        public object Tag { get => TComponentHelper.GetTag(this); set => TComponentHelper.SetTag(this, value); }
        public Component Owner => TComponentHelper.get_Owner(this);
        public TComponentState ComponentState => TComponentHelper.get_ComponentState(this);
        public void FreeNotification(Component AComponent) => TComponentHelper.FreeNotification(this, AComponent);
        public void RemoveFreeNotification(Component AComponent) => TComponentHelper.RemoveFreeNotification(this, AComponent);
        public TComponentEnumerator GetEnumerator() => new TComponentEnumerator(this);
        public void Free() => TObjectHelper.Free(this);

        protected internal virtual void SetName(string NewName) => TComponentHelper.SetName(this, NewName);
        protected internal virtual void Notification(Component AComponent, TOperation Operation) => TComponentHelper.Notification(this, AComponent, Operation);
        protected internal virtual void Loaded() => TComponentHelper.Loaded(this);
        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root) { }
        protected internal virtual Component GetChildOwner() => null;
        protected internal virtual Component GetChildParent() => TComponentHelper.GetChildParent(this);
        /// <summary>
        /// Empty like the helpers, where the VCL reads and writes the component's data through the
        /// reader and writer.
        /// </summary>
        protected internal virtual void ReadState(TReader Reader) { }
        protected internal virtual void WriteState(TWriter Writer) { }
        protected internal virtual void SetChildOrder(Component Child, int Order) { }
        protected internal virtual void Updating() => TComponentHelper.Updating(this);
        protected internal virtual void Updated() => TComponentHelper.Updated(this);
        protected internal virtual void ValidateRename(Component AComponent, string CurName, string NewName) => TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        /// <summary>
        /// Empty, whereas the VCL calls AComponent.ValidateInsert(Self) from ValidateContainer.
        /// </summary>
        protected internal virtual void ValidateContainer(Component AComponent) { }
        protected internal virtual void ValidateInsert(Component AComponent) { }
        protected internal virtual void PaletteCreated() { }
        /// <summary>
        /// Empty, where the VCL's TComponent defines its design-time Left and Top properties.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler Filer) { }
        protected internal virtual void AssignTo(MarshalByRefObject Dest) => TPersistentHelper.AssignTo(this, Dest);
        protected internal virtual MarshalByRefObject GetOwner() => TComponentHelper.GetOwner(this);
        public virtual void Assign(MarshalByRefObject Source) => TPersistentHelper.Assign((object)this, Source);
        public virtual string GetNamePath() => TComponentHelper.GetNamePath(this);
        public virtual bool HasParent() => false;
        public virtual Component GetParentComponent() => null;
        public virtual void SetParentComponent(Component Value) { }
        /// <summary>
        /// Always false, while the VCL's versions run or update the action on Self when it handles
        /// Self as its target.
        /// </summary>
        public virtual bool ExecuteAction(TBasicAction Action) => false;
        public virtual bool UpdateAction(TBasicAction Action) => false;
        /// <summary>The destructor's work; Dispose runs it once.</summary>
        public virtual void Destroy() { if (!destroyed) { destroyed = true; base.Dispose(); } }
        bool destroyed;
        public new virtual void Dispose() => Destroy();

        void __n540d45434920155a96117943.GetChildren(TGetChildProc Proc, Component Root) => GetChildren(Proc, Root);
        Component __n540d45434920155a96117943.GetChildOwner() => GetChildOwner();
        Component __n540d45434920155a96117943.GetChildParent() => GetChildParent();
        void __n540d45434920155a96117943.Loaded() => Loaded();
        void __n540d45434920155a96117943.Notification(Component AComponent, TOperation Operation) => Notification(AComponent, Operation);
        void __n540d45434920155a96117943.PaletteCreated() => PaletteCreated();
        void __n540d45434920155a96117943.ReadState(TReader Reader) => ReadState(Reader);
        void __n540d45434920155a96117943.SetChildOrder(Component Child, int Order) => SetChildOrder(Child, Order);
        void __n540d45434920155a96117943.SetName(string NewName) => SetName(NewName);
        void __n540d45434920155a96117943.Updating() => Updating();
        void __n540d45434920155a96117943.Updated() => Updated();
        void __n540d45434920155a96117943.ValidateRename(Component AComponent, string CurName, string NewName) => ValidateRename(AComponent, CurName, NewName);
        void __n540d45434920155a96117943.ValidateContainer(Component AComponent) => ValidateContainer(AComponent);
        void __n540d45434920155a96117943.ValidateInsert(Component AComponent) => ValidateInsert(AComponent);
        void __n540d45434920155a96117943.WriteState(TWriter Writer) => WriteState(Writer);
        void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest) => AssignTo(Dest);
        void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer) => DefineProperties(Filer);
        MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner() => GetOwner();
    }
}
