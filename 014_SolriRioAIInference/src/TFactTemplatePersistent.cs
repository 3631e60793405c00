/*
 * Defines a persistent object that hands every persistence and class-information operation to
 * static helper methods, passing itself, or its metaclass for class-level methods, as the first
 * argument. Its explicit interface members call the virtual protected methods, so an override in a
 * subclass is what runs when callers go through the interface. The nested MetaClass keeps one
 * shared Instance, records which type it describes and builds new objects with the parameterless
 * constructor. The static constructors ensure the IEFacts unit's class constructor has run before
 * either type is used.
 */
using System;
namespace SolriRio.AI.Inference
{
	[global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IEFacts")]
	public partial class TFactTemplatePersistent : global::System.MarshalByRefObject, global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e
	{
		protected internal virtual void AssignTo(global::System.MarshalByRefObject Dest)
		{
			global::Borland.Vcl.TPersistentHelper.AssignTo(this, (global::System.MarshalByRefObject)Dest);
		}
		/// <summary>
		/// Explicit interface member: it calls the virtual AssignTo instead of the helper, so a
		/// subclass override is honoured when the object is used through the interface.
		/// </summary>
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		protected internal virtual void DefineProperties(global::Borland.Vcl.TFiler Filer)
		{
			global::Borland.Vcl.TPersistentHelper.DefineProperties(this, (global::Borland.Vcl.TFiler)Filer);
		}
		/// <summary>
		/// Same routing as AssignTo: interface callers reach the virtual DefineProperties, so an
		/// override that registers extra streamed properties takes effect.
		/// </summary>
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		protected internal virtual global::System.MarshalByRefObject GetOwner()
		{
			return global::Borland.Vcl.TPersistentHelper.GetOwner(this);
		}
		/// <summary>
		/// Interface callers reach the virtual GetOwner, so an override that reports a different
		/// owner changes what they see.
		/// </summary>
		global::System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return this.GetOwner();
		}
		/// <summary>
		/// The helper's Create sets up the persistent state for this instance before any other
		/// member is used.
		/// </summary>
		public TFactTemplatePersistent()
		{
			global::Borland.Vcl.TPersistentHelper.Create(this);
		}
		public virtual void Assign(global::System.MarshalByRefObject Source)
		{
			global::Borland.Vcl.TPersistentHelper.Assign(this, (global::System.MarshalByRefObject)Source);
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
		[return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.TClass))]
		public global::Borland.Delphi.TClass ClassType()
		{
			return global::Borland.Delphi.TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// Class-level methods take the MetaClass as Self in place of an instance, so they work
		/// with no object created; each one delegates to TObjectHelper.
		/// </summary>
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(global::SolriRio.AI.Inference.TFactTemplatePersistent.MetaClass Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(global::SolriRio.AI.Inference.TFactTemplatePersistent.MetaClass Self, [global::System.Runtime.InteropServices.InAttribute()] string Name)
		{
			return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[global::Borland.Delphi.TMethodAttribute(4u)]
		[return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.TClass))]
		public static global::Borland.Delphi.TClass ClassParent(global::SolriRio.AI.Inference.TFactTemplatePersistent.MetaClass Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static global::System.Type ClassInfo(global::SolriRio.AI.Inference.TFactTemplatePersistent.MetaClass Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(global::SolriRio.AI.Inference.TFactTemplatePersistent.MetaClass Self, global::Borland.Delphi.TClass AClass)
		{
			return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, (global::Borland.Delphi.TClass)AClass);
		}
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(global::SolriRio.AI.Inference.TFactTemplatePersistent.MetaClass Self, [global::System.Runtime.InteropServices.InAttribute()] string AName)
		{
			return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, (string)AName);
		}
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(global::SolriRio.AI.Inference.TFactTemplatePersistent.MetaClass Self, global::System.Reflection.MemberInfo ACode)
		{
			return global::Borland.Delphi.TObjectHelper.MethodName(Self, (global::System.Reflection.MemberInfo)ACode);
		}
		public object FieldAddress([global::System.Runtime.InteropServices.InAttribute()] string AName)
		{
			return global::Borland.Delphi.TObjectHelper.FieldAddress(this, (string)AName);
		}
		public void Dispatch(ref object Message)
		{
			global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Runs the IEFacts unit's class constructor first, so unit-level state is ready before
		/// this type's members run.
		/// </summary>
		static TFactTemplatePersistent()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEFacts).TypeHandle);
		}
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[global::System.CLSCompliantAttribute(false)]
		public partial class MetaClass : global::Borland.Delphi.TClass
		{
			/// <summary>
			/// The one shared metaclass object, assigned in the static constructor below.
			/// </summary>
			public static SolriRio.AI.Inference.TFactTemplatePersistent.MetaClass Instance;
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TFactTemplatePersistent).TypeHandle;
			}
			static MetaClass()
			{
				Instance = new global::SolriRio.AI.Inference.TFactTemplatePersistent.MetaClass();
				// Instance is assigned before the outer type's class constructor is run, so code
				// reached from there already finds Instance set.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFactTemplatePersistent).TypeHandle);
			}
			/// <summary>
			/// Builds through the parameterless constructor, so the new object goes through the
			/// helper Create like any other.
			/// </summary>
			public virtual object CreateInstance()
			{
				return new global::SolriRio.AI.Inference.TFactTemplatePersistent();
			}
		}
	}
}
