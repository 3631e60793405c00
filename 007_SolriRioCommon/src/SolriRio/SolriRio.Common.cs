/*
 * Gives a .NET class the persistence and class-reference behaviour of a Delphi-style object by
 * forwarding each instance and class method of the outer class to TPersistentHelper or
 * TObjectHelper. The explicit interface members call the protected virtual methods, so overrides
 * in subclasses take effect even through the interface. The static constructor forces the RSVector
 * unit's class constructor to run first. The nested MetaClass keeps one shared instance that
 * stands for this type, is passed as Self to the static class methods and can create new objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio
{
	namespace Common
	{
		[global::Borland.Delphi.TUnitNameAttribute("SolriRio.Common.RSVector")]
		public class TRSVectorPersistent : global::System.MarshalByRefObject, global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e
		{
			/// <summary>
			/// Default copying into Dest is left to the helper; subclasses override this to handle
			/// destinations they know.
			/// </summary>
			protected internal virtual void AssignTo(global::System.MarshalByRefObject Dest)
			{
				global::Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
			}
			/// <summary>
			/// Routes the interface call through the virtual method, so an override is reached
			/// instead of the helper directly.
			/// </summary>
			void global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(global::System.MarshalByRefObject Dest)
			{
				this.AssignTo(Dest);
			}
			/// <summary>
			/// Subclasses override this to add their own filer properties; the default defers to
			/// the helper.
			/// </summary>
			protected internal virtual void DefineProperties(global::Borland.Vcl.TFiler Filer)
			{
				global::Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
			}
			void global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(global::Borland.Vcl.TFiler Filer)
			{
				this.DefineProperties(Filer);
			}
			/// <summary>
			/// Owner lookup is virtual so that a subclass can report an owner.
			/// </summary>
			protected internal virtual global::System.MarshalByRefObject GetOwner()
			{
				return global::Borland.Vcl.TPersistentHelper.GetOwner(this);
			}
			 global::System.MarshalByRefObject global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
			{
				return this.GetOwner();
			}
			/// <summary>
			/// The helper's Create runs on every new instance before any other member is used.
			/// </summary>
			public TRSVectorPersistent()
			{
				global::Borland.Vcl.TPersistentHelper.Create(this);
			}
			/// <summary>
			/// Forces the RSVector unit's class constructor to run before this class is first used.
			/// </summary>
			static TRSVectorPersistent()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.RSVector).TypeHandle);
			}
			public virtual void Assign(global::System.MarshalByRefObject Source)
			{
				global::Borland.Vcl.TPersistentHelper.Assign(this, Source);
			}
			public virtual string GetNamePath()
			{
				return global::Borland.Vcl.TPersistentHelper.GetNamePath(this);
			}
			public virtual global::Borland.Vcl.IDesignerNotify GetRootDesigner()
			{
				return global::Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
			}
			public void Free()
			{
				global::Borland.Delphi.TObjectHelper.Free(this);
			}
			[return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
			public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
			{
				return global::Borland.Delphi.TObjectHelper.ClassType(this);
			}
			/// <summary>
			/// Class methods take the metaclass as Self rather than an instance, for example
			/// MetaClass.Instance for this type.
			/// </summary>
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static string ClassName(SolriRio.Common.TRSVectorPersistent.MetaClass Self)
			{
				return global::Borland.Delphi.TObjectHelper.ClassName(Self);
			}
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static bool ClassNameIs(SolriRio.Common.TRSVectorPersistent.MetaClass Self, [global::System.Runtime.InteropServices.InAttribute()]string Name)
			{
				return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
			}
			[global::Borland.Delphi.TMethodAttribute(4u)]
			[return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
			public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(SolriRio.Common.TRSVectorPersistent.MetaClass Self)
			{
				return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
			}
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static global::System.Type ClassInfo(SolriRio.Common.TRSVectorPersistent.MetaClass Self)
			{
				return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
			}
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static bool InheritsFrom(SolriRio.Common.TRSVectorPersistent.MetaClass Self, global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
			{
				return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
			}
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static global::System.Reflection.MemberInfo MethodAddress(SolriRio.Common.TRSVectorPersistent.MetaClass Self, [global::System.Runtime.InteropServices.InAttribute()]string AName)
			{
				return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
			}
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static string MethodName(SolriRio.Common.TRSVectorPersistent.MetaClass Self, global::System.Reflection.MemberInfo ACode)
			{
				return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
			}
			/// <summary>
			/// The field is looked up by the name passed in and returned as an object.
			/// </summary>
			public object FieldAddress([global::System.Runtime.InteropServices.InAttribute()]string AName)
			{
				return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
			}
			/// <summary>
			/// Message is passed by reference, so the helper's dispatch can change what the caller
			/// holds afterwards.
			/// </summary>
			public void Dispatch(ref object Message)
			{
				global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
			}
			[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
			[global::System.CLSCompliantAttribute(false)]
			public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
			{
				/// <summary>
				/// Shared metaclass for this type; it is assigned in the static constructor below.
				/// </summary>
				public static MetaClass Instance;
				public MetaClass()
				{
					// Records which type this metaclass describes, using a field declared in the
					// base metaclass.
					FInstanceTypeHandle = typeof(SolriRio.Common.TRSVectorPersistent).TypeHandle;
				}
				static MetaClass()
				{
					// Instance is assigned before the outer class's static constructor is forced,
					// so it is already set when that constructor runs.
					global::SolriRio.Common.TRSVectorPersistent.MetaClass.Instance = new global::SolriRio.Common.TRSVectorPersistent.MetaClass();
					global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.TRSVectorPersistent).TypeHandle);
				}
				/// <summary>
				/// Virtual, so a derived metaclass can override it to build a different object;
				/// this one calls the public constructor.
				/// </summary>
				public virtual object CreateInstance()
				{
					return new global::SolriRio.Common.TRSVectorPersistent();
				}
			}
		}
	}
}
