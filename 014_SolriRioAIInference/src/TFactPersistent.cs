/*
 * Provides a persistable base type for facts on top of MarshalByRefObject. It implements a VCL
 * persistence interface by delegating each member to TObjectHelper or TPersistentHelper.
 * Class-level queries are static methods that take the nested metaclass as Self. Explicit
 * interface members call protected virtual methods so overrides take effect. Static constructors
 * make sure the IEFacts unit is initialized before any instance exists.
 */
using System;
using System.IO;
using SolriRio.AI.FuzzyLogic;
using SolriRio.AI.Inference.Units;
using SolriRio.Common;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.AI.Inference
{
    [TUnitName("SolriRio.AI.Inference.IEFacts")]
    public partial class TFactPersistent : MarshalByRefObject, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
    {
        /// <summary>
        /// Object lifetime and type queries carry no logic here and are handled by TObjectHelper
        /// with this as the target.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        /// <summary>
        /// Class-level queries take the metaclass object, not an instance, so they can be used
        /// without creating a fact.
        /// </summary>
        public static string ClassName(FactPersistentMeta Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        public static bool ClassNameIs(FactPersistentMeta Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        public static __na21253d601aa31a4612b438b ClassParent(FactPersistentMeta Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        public static Type ClassInfo(FactPersistentMeta Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        public static bool InheritsFrom(FactPersistentMeta Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        public static MemberInfo MethodAddress(FactPersistentMeta Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        public static string MethodName(FactPersistentMeta Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch( ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// The explicit Borland.Vcl.__n55dcf512b8b3d981086a5e3e members forward to these protected virtual methods, so
        /// subclass overrides are reached through the interface too.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            // The base behaviour comes entirely from TPersistentHelper. Subclasses override this
            // method to copy their own state into Dest.
            TPersistentHelper.AssignTo(this, Dest);
        }
        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            // Subclasses override this to add streamed properties beyond the published ones,
            // through the given filer.
            TPersistentHelper.DefineProperties(this, Filer);
        }
        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }
        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }
        MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
        {
            return this.GetOwner();
        }
        public TFactPersistent()
        {
            // Runs the helper's construction step, so every fact begins in the state
            // TPersistentHelper sets up.
            TPersistentHelper.Create(this);
        }
        public virtual void Assign(MarshalByRefObject Source)
        {
            // Delegates copying from Source to the helper, which can fall back on Source's
            // AssignTo.
            TPersistentHelper.Assign(this, Source);
        }
        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }
        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }
        static TFactPersistent()
        {
            // Runs the IEFacts unit's static constructor so its initialization finishes before
            // this class is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEFacts).TypeHandle);
        }

        [CLSCompliant(false), ComVisible(false)]
        public partial class FactPersistentMeta : __na21253d601aa31a4612b438b
        {
            public static FactPersistentMeta Instance;
            public FactPersistentMeta()
            {
                // Binds the metaclass to TFactPersistent's runtime type so the helpers can report
                // its name and ancestry.
                FInstanceTypeHandle = typeof(TFactPersistent).TypeHandle;
            }
            static FactPersistentMeta()
            {
                Instance = new FactPersistentMeta();
                // Triggers TFactPersistent's static constructor, and so the IEFacts unit
                // initialization, as soon as the metaclass is created.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFactPersistent).TypeHandle);
            }
            public virtual object CreateInstance()
            {
                // Always builds a plain TFactPersistent through its parameterless constructor.
                return new TFactPersistent();
            }
        }
    }
}
