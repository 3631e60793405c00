/*
 * Gives TRSVectorPersistent the persistence and class-reference behavior of a persistent object by
 * delegating. The persistence and assignment calls go to TPersistentHelper, and the object and
 * class queries go to TObjectHelper. Each explicit interface method forwards to a protected
 * virtual method, so subclasses change behavior by overriding the virtual one. The static class
 * methods take the meta instance as Self because the class reference is a separate object, not the
 * type.
 */
namespace SolriRio.Common
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using SolriRio.Common.Units;
	public partial class TRSVectorPersistent : global::System.MarshalByRefObject,
		global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e
	{
		[ComVisible(false)]
        [CLSCompliant(false)]
		public partial class MetaTRSVectorPersistent : global::Borland.Delphi.__na21253d601aa31a4612b438b
		{
			
			/// <summary>
			/// Records the type handle so the meta object can stand for TRSVectorPersistent.
			/// </summary>
			public MetaTRSVectorPersistent()
			{
				FInstanceTypeHandle = typeof(TRSVectorPersistent).TypeHandle;
			}
			
			/// <summary>
			/// Creates the one meta instance and then runs TRSVectorPersistent's static
			/// constructor.
			/// </summary>
			static MetaTRSVectorPersistent()
			{
				jv = new MetaTRSVectorPersistent();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSVectorPersistent).TypeHandle);
			}
			
			public virtual System.Object CreateInstance()
			{
				return new TRSVectorPersistent();
			}
		}
		
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		
		/// <summary>
		/// Interface entry point; it goes through the virtual method so overrides also apply to
		/// calls made through the interface.
		/// </summary>
		void global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		
		void global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}
		
		protected internal virtual global::System.MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}
		
		System.MarshalByRefObject global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return GetOwner();
		}
		
		/// <summary>
		/// The helper performs the persistent-object setup for this instance.
		/// </summary>
		public TRSVectorPersistent()
		{
			TPersistentHelper.Create(this);
		}
		
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		
		public virtual System.String GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}
		
		public virtual global::Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		
		/// <summary>
		/// Frees the object through TObjectHelper rather than through its own Dispose.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: global::Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethodAttribute(4u)]
		public static System.String ClassName(MetaTRSVectorPersistent Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static System.Boolean ClassNameIs(MetaTRSVectorPersistent Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4u)]
		[return: global::Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaTRSVectorPersistent Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		public static global::System.Type ClassInfo(MetaTRSVectorPersistent Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static System.Boolean InheritsFrom(MetaTRSVectorPersistent Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethodAttribute(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(MetaTRSVectorPersistent Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4u)]
		public static System.String MethodName(MetaTRSVectorPersistent Self, global::System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public global::System.Object FieldAddress([In] System.String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
	}
}
