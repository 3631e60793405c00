/*
 * Gives TBaseStreamTokenPersistent the persistence and class-information behaviour of the Borland
 * VCL runtime, mostly by handing each call to TPersistentHelper or TObjectHelper with this object
 * or its class object as the subject. The nested TBaseStreamTokenPersistentClass acts as the class
 * object: it records the outer type's handle and can build new instances. Explicit interface
 * members forward to protected virtual methods, so overrides in descendants are reached through
 * either path. Static constructors tie loading of this type to the GStreams unit's initialization.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
  [TUnitName("SolriRio.Common.GStreams")]
  public partial class TBaseStreamTokenPersistent : MarshalByRefObject, __n55dcf512b8b3d981086a5e3e
  {
    [ComVisible(false)]
    [CLSCompliant(false)]
    public partial class TBaseStreamTokenPersistentClass : __na21253d601aa31a4612b438b
    {
      /// <summary>
      /// Storing the outer type's handle makes this class object describe
      /// TBaseStreamTokenPersistent rather than some descendant, which the helper calls taking Self
      /// depend on.
      /// </summary>
      public TBaseStreamTokenPersistentClass()
      {
        this.FInstanceTypeHandle = typeof(TBaseStreamTokenPersistent).TypeHandle;
      }

      static TBaseStreamTokenPersistentClass()
      {
        // The class object instance is created before the outer type's static constructor is
        // forced to run, so the instance exists by the time that constructor starts GStreams unit
        // initialization.
        TBaseStreamTokenPersistent.TBaseStreamTokenPersistentClass.StreamTokenPersistentClassInstance = new TBaseStreamTokenPersistent.TBaseStreamTokenPersistentClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBaseStreamTokenPersistent).TypeHandle);
      }

      /// <summary>
      /// Builds a fresh instance through the parameterless constructor, so creation by class object
      /// goes through the same TPersistentHelper.Create step as direct construction.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307()
      {
        return new TBaseStreamTokenPersistent();
      }
    }

    protected internal virtual void AssignTo(MarshalByRefObject Dest)
    {
      Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
    }

    /// <summary>
    /// Routing the interface call through the virtual AssignTo lets a descendant override take
    /// effect even when the caller holds only the interface.
    /// </summary>
    void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
    {
      this.AssignTo(Dest);
    }

    protected internal virtual void DefineProperties(TFiler Filer)
    {
      Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
    }

    void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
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

    public TBaseStreamTokenPersistent()
      : base()
    {
      // Runs after the MarshalByRefObject base constructor has finished, so the helper sees a
      // fully built object.
      Borland.Vcl.TPersistentHelper.Create(this);
    }

    public virtual void Assign(MarshalByRefObject Source)
    {
      Borland.Vcl.TPersistentHelper.Assign(this, Source);
    }

    public virtual string GetNamePath()
    {
      return Borland.Vcl.TPersistentHelper.GetNamePath(this);
    }

    public virtual IDesignerNotify GetRootDesigner()
    {
      return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// Class-level queries are static and take the class object as Self, so they can be called
    /// without an instance.
    /// </summary>
    [TMethod(4u)]
    public static string ClassName(TBaseStreamTokenPersistentClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(4u)]
    public static bool ClassNameIs(TBaseStreamTokenPersistentClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(4u)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TBaseStreamTokenPersistentClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4u)]
    public static System.Type ClassInfo(TBaseStreamTokenPersistentClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4u)]
    public static bool InheritsFrom(TBaseStreamTokenPersistentClass Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4u)]
    public static MemberInfo MethodAddress(TBaseStreamTokenPersistentClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(4u)]
    public static string MethodName(TBaseStreamTokenPersistentClass Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TBaseStreamTokenPersistent()
    {
      // Running the GStreams unit's class constructor here makes its initialization happen before
      // any use of this type.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GStreams).TypeHandle);
    }
  }
}
