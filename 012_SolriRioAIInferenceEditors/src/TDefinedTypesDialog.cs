/*
 * Wraps an inference engine's defined-types editor in a non-visual component. A caller sets Engine
 * and optionally Caption, then calls Execute, which opens a modal TIETypesEditDlg seeded with the
 * engine's DefinedTypes and writes the edited types back only when the dialog returns 1. Engine is
 * held through free notifications, so if the engine is destroyed first, Notification clears the
 * reference and a later Execute raises EIEException instead. Most other members forward to
 * TComponentHelper, TPersistentHelper or TObjectHelper, passing this instance, and the nested
 * MetaClass creates instances by type.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.AI.Inference.Units;
using SolriRio.AI.Inference.Editors.Units;
namespace SolriRio.AI.Inference.Editors
{
	[TUnitName("SolriRio.AI.Inference.Editors.IEDialogs")]
	public partial class TDefinedTypesDialog : System.ComponentModel.Component, __n540d45434920155a96117943, __n55dcf512b8b3d981086a5e3e
	{
		/// <summary>
		/// Backing field for Engine. Assign it only through SetEngine so that free-notification
		/// registration stays matched to the engine actually held.
		/// </summary>
		internal TInferenceEngine FEngine;
		/// <summary>
		/// Read by Execute on every call and copied unchanged onto the dialog's Caption; nothing
		/// here validates it.
		/// </summary>
		internal string FCaption;

		/// <summary>
		/// Swaps the engine reference while keeping free notifications balanced: the old engine is
		/// unregistered before the field changes and the new one is registered after. Either side
		/// may be null, so clearing Engine only unregisters and first assignment only registers.
		/// </summary>
		internal void SetEngine([In] TInferenceEngine Value)
		{
			// Reassigning the current engine exits here, which avoids a redundant remove-then-add
			// of the same notification link.
			if (!object.Equals(Engine, Value))
			{
				if (Engine != null)
				{
					// Without this, destroying a previously assigned engine would still call
					// Notification on this component even though it no longer holds that engine.
					Engine.RemoveFreeNotification(this);
				}
				FEngine = Value;
				if (Engine != null)
				{
					// Registers so that destroying the engine calls Notification with opRemove,
					// which clears the reference.
					Engine.FreeNotification(this);
				}
			}
		}
		
		/// <summary>
		/// Receives removal notices from registered components. The base VCL handling runs first,
		/// then a removal of the held engine clears Engine so Execute never touches a destroyed
		/// engine.
		/// </summary>
		protected internal virtual void Notification(Component AComponent, TOperation Operation)
		{
			Borland.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
			if (object.Equals(AComponent, Engine) && (Operation == TOperation.opRemove))
			{
				// Goes through the Engine setter and so through SetEngine, which also unregisters
				// from the engine being removed, leaving FEngine null.
				Engine = null;
			}
		}
		
		/// <summary>
		/// Explicit interface entry points like this one forward to the protected virtual method,
		/// so a subclass override is reached whether the call comes through the interface or the
		/// class.
		/// </summary>
		void Borland.Vcl.__n540d45434920155a96117943.Notification(Component AComponent, TOperation Operation)
		{
			Notification(AComponent, Operation);
		}
		
		/// <summary>
		/// Returns true only when the user confirms the dialog; on any other modal result the
		/// engine's types are left as they were. Requires Engine to be set.
		/// </summary>
		public bool Execute()
		{
			bool Result;
			if (Engine == null)
			{
				// Fails before any dialog is created, using the SUnknownEngine resource string
				// from IEConsts.
				throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SUnknownEngine"));
			}
			// The dialog is owned by the global Application object but is freed explicitly below
			// rather than left to its owner.
			TIETypesEditDlg dlg = new TIETypesEditDlg(Borland.Vcl.Units.Forms.Application);
			try
			{
				dlg.Caption = Caption;
				// Seeds the editor with the engine's current types; editing happens on the
				// dialog's own IE object until the result is known.
				dlg.IE.DefinedTypes = Engine.DefinedTypes;
				// ShowModal blocks until the dialog closes; only a modal result of 1 counts as
				// acceptance, so closing the window any other way returns false.
				Result = dlg.ShowModal() == 1;
				if (Result)
				{
					// Сохранить введенные типы
					Engine.DefinedTypes = dlg.IE.DefinedTypes;
				}
			}
			finally
			{
				// Runs even if ShowModal or the copy back throws, so the dialog never outlives
				// this call.
				dlg.Free();
			}
			return Result;
		}
		
		[BrowsableAttribute(true)]
		[TCaption()]
		public string Caption
		{
			[return: TCaption()]
			get
			{
				string Result = FCaption;
				return Result;
			}
			[param: TCaption()]
			set
			{
				FCaption = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public TInferenceEngine Engine
		{
			get
			{
				TInferenceEngine Result = FEngine;
				return Result;
			}
			[param: In()]
			set
			{
				// Routed through SetEngine so that setting the property from code or from the
				// designer keeps notification registration consistent.
				SetEngine(value);
			}
		}
		
		[return: TComponentName()]
		protected internal string GetName()
		{
			return Borland.Vcl.TComponentHelper.GetName(this);
		}
		
		[return: TComponentName()]
		public string get_Name()
		{
			// Name is exposed as get_Name and set_Name methods rather than a property; both ends
			// delegate to TComponentHelper.
			string Result = GetName();
			return Result;
		}
		
		protected internal virtual void SetName([In()] [TComponentName()] string NewName)
		{
			Borland.Vcl.TComponentHelper.SetName(this, NewName);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.SetName(string NewName)
		{
			SetName(NewName);
		}
		
		/// <summary>
		/// Goes through the virtual SetName, so an override of SetName also applies to renames made
		/// through this public method.
		/// </summary>
		public void set_Name([In()] [TComponentName()] string NewName)
		{
			SetName(NewName);
		}
		
		public bool stored_Name()
		{
			return Borland.Vcl.TComponentHelper.stored_Name(this);
		}
		
		[return: Borland.Vcl.Variant()]
		protected internal object GetTag()
		{
			return Borland.Vcl.TComponentHelper.GetTag(this);
		}
		
		[BrowsableAttribute(true)]
		[Borland.Vcl.Variant()]
		public object Tag
		{
			[return: Borland.Vcl.Variant()]
			get
			{
				// Tag is stored by TComponentHelper, not by a field in this class; the getter and
				// setter only forward.
				object Result = GetTag();
				return Result;
			}
			[param: Borland.Vcl.Variant()]
			set
			{
				SetTag(value);
			}
		}
		
		protected internal void SetTag([Borland.Vcl.Variant()] object Value)
		{
			Borland.Vcl.TComponentHelper.SetTag(this, Value);
		}
		
		protected internal void ChangeName([In()] [TComponentName()] string NewName)
		{
			Borland.Vcl.TComponentHelper.ChangeName(this, NewName);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			Borland.Vcl.TComponentHelper.DefineProperties(this, Filer);
		}
		
		/// <summary>
		/// Forwards to the virtual DefineProperties so that subclasses can add streamed properties
		/// through the same path.
		/// </summary>
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}
		
		protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
		{
			Borland.Vcl.TComponentHelper.GetChildren(this, Proc, Root);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.GetChildren(TGetChildProc Proc, Component Root)
		{
			GetChildren(Proc, Root);
		}
		
		protected internal virtual Component GetChildOwner()
		{
			return Borland.Vcl.TComponentHelper.GetChildOwner(this);
		}
		
		Component Borland.Vcl.__n540d45434920155a96117943.GetChildOwner()
		{
			return GetChildOwner();
		}
		
		protected internal virtual Component GetChildParent()
		{
			return Borland.Vcl.TComponentHelper.GetChildParent(this);
		}
		
		Component Borland.Vcl.__n540d45434920155a96117943.GetChildParent()
		{
			return GetChildParent();
		}
		
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return Borland.Vcl.TComponentHelper.GetOwner(this);
		}
		
		/// <summary>
		/// Forwards the interface call to the overridable GetOwner.
		/// </summary>
		MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return GetOwner();
		}
		
		protected internal TComponentSite GetSiteObject()
		{
			return Borland.Vcl.TComponentHelper.GetSiteObject(this);
		}
		
		protected internal void HandleDisposed(System.Object Sender, EventArgs Args)
		{
			Borland.Vcl.TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		
		/// <summary>
		/// Forwards to TComponentHelper; override this to act once streaming has finished loading
		/// the component.
		/// </summary>
		protected internal virtual void Loaded()
		{
			Borland.Vcl.TComponentHelper.Loaded(this);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.Loaded()
		{
			Loaded();
		}
		
		protected internal virtual void PaletteCreated()
		{
			Borland.Vcl.TComponentHelper.PaletteCreated(this);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.PaletteCreated()
		{
			PaletteCreated();
		}
		
		protected internal virtual void ReadState(TReader Reader)
		{
			Borland.Vcl.TComponentHelper.ReadState(this, Reader);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.ReadState(TReader Reader)
		{
			ReadState(Reader);
		}
		
		protected internal void SetAncestor(bool Value)
		{
			Borland.Vcl.TComponentHelper.SetAncestor(this, Value);
		}
		
		protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool SetChildren)
		{
			Borland.Vcl.TComponentHelper.SetDesigning(this, Value, SetChildren);
		}
		
		protected internal void SetInline(bool Value)
		{
			Borland.Vcl.TComponentHelper.SetInline(this, Value);
		}
		
		protected internal void SetDesignInstance(bool Value)
		{
			Borland.Vcl.TComponentHelper.SetDesignInstance(this, Value);
		}
		
		protected internal virtual void SetChildOrder(Component Child, int Order)
		{
			Borland.Vcl.TComponentHelper.SetChildOrder(this, Child, Order);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.SetChildOrder(Component Child, int Order)
		{
			SetChildOrder(Child, Order);
		}
		
		protected internal virtual void Updating()
		{
			Borland.Vcl.TComponentHelper.Updating(this);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.Updating()
		{
			Updating();
		}
		
		protected internal virtual void Updated()
		{
			Borland.Vcl.TComponentHelper.Updated(this);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.Updated()
		{
			Updated();
		}
		
		protected internal virtual void ValidateRename(Component AComponent, [In()] string CurName, [In()] string NewName)
		{
			Borland.Vcl.TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.ValidateRename(Component AComponent, string CurName, string NewName)
		{
			ValidateRename(AComponent, CurName, NewName);
		}
		
		protected internal virtual void ValidateContainer(Component AComponent)
		{
			Borland.Vcl.TComponentHelper.ValidateContainer(this, AComponent);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.ValidateContainer(Component AComponent)
		{
			ValidateContainer(AComponent);
		}
		
		protected internal virtual void ValidateInsert(Component AComponent)
		{
			Borland.Vcl.TComponentHelper.ValidateInsert(this, AComponent);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.ValidateInsert(Component AComponent)
		{
			ValidateInsert(AComponent);
		}
		
		protected internal virtual void WriteState(TWriter Writer)
		{
			Borland.Vcl.TComponentHelper.WriteState(this, Writer);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.WriteState(TWriter Writer)
		{
			WriteState(Writer);
		}
		
		/// <summary>
		/// Owner-based constructor: TComponentHelper.Create attaches this component to AOwner, and
		/// MetaClass.CreateInstance(Component) uses it.
		/// </summary>
		public TDefinedTypesDialog(Component AOwner)
		{
			Borland.Vcl.TComponentHelper.Create(this, AOwner);
		}
		
		public void DestroyComponents()
		{
			Borland.Vcl.TComponentHelper.DestroyComponents(this);
		}
		
		public void Destroying()
		{
			Borland.Vcl.TComponentHelper.Destroying(this);
		}
		
		public virtual bool ExecuteAction(TBasicAction Action)
		{
			return Borland.Vcl.TComponentHelper.ExecuteAction(this, Action);
		}
		
		public Component FindComponent([In()] string AName)
		{
			return Borland.Vcl.TComponentHelper.FindComponent(this, AName);
		}
		
		/// <summary>
		/// Registers AComponent for removal notices about this component; SetEngine uses the same
		/// pattern on the engine.
		/// </summary>
		public void FreeNotification(Component AComponent)
		{
			Borland.Vcl.TComponentHelper.FreeNotification(this, AComponent);
		}
		
		public void RemoveFreeNotification(Component AComponent)
		{
			Borland.Vcl.TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		
		public TComponentEnumerator GetEnumerator()
		{
			return Borland.Vcl.TComponentHelper.GetEnumerator(this);
		}
		
		public virtual Component GetParentComponent()
		{
			return Borland.Vcl.TComponentHelper.GetParentComponent(this);
		}
		
		public virtual string GetNamePath()
		{
			return Borland.Vcl.TComponentHelper.GetNamePath(this);
		}
		
		public virtual bool HasParent()
		{
			return Borland.Vcl.TComponentHelper.HasParent(this);
		}
		
		public void InsertComponent(Component AComponent)
		{
			Borland.Vcl.TComponentHelper.InsertComponent(this, AComponent);
		}
		
		public void RemoveComponent(Component AComponent)
		{
			Borland.Vcl.TComponentHelper.RemoveComponent(this, AComponent);
		}
		
		public virtual void SetParentComponent(Component Value)
		{
			Borland.Vcl.TComponentHelper.SetParentComponent(this, Value);
		}
		
		public void SetSubComponent(bool IsSubComponent)
		{
			Borland.Vcl.TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		
		public virtual bool UpdateAction(TBasicAction Action)
		{
			return Borland.Vcl.TComponentHelper.UpdateAction(this, Action);
		}
		
		public bool IsImplementorOf([In()] [IInterface()] object I)
		{
			return Borland.Vcl.TComponentHelper.IsImplementorOf(this, I);
		}
		
		public bool ReferenceInterface([In()] [IInterface()] object I, TOperation Operation)
		{
			return Borland.Vcl.TComponentHelper.ReferenceInterface(this, I, Operation);
		}
		
		public static void ChangeComponentName(Component Instance, [In()] string NewName)
		{
			Borland.Vcl.TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		
		public static void SetComponentParent(Component Instance, Component Parent)
		{
			Borland.Vcl.TComponentHelper.SetComponentParent(Instance, Parent);
		}
		
		/// <summary>
		/// Persistence assignment both ways delegates to TPersistentHelper.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
		}
		
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}
		
		public virtual void Assign(MarshalByRefObject Source)
		{
			Borland.Vcl.TPersistentHelper.Assign(this, Source);
		}
		
		public virtual IDesignerNotify GetRootDesigner()
		{
			return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
		}
		
		/// <summary>
		/// Parameterless constructor that skips TComponentHelper.Create, so no owner is attached;
		/// MetaClass.CreateInstance() uses it.
		/// </summary>
		public TDefinedTypesDialog()
		{
		}

		/// <summary>
		/// Class-reference object for TDefinedTypesDialog: it records this type's handle and can
		/// construct instances with or without an owner.
		/// </summary>
		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public class MetaClass : __na21253d601aa31a4612b438b
		{
			public static MetaClass Instance;
			public MetaClass() : base()
			{
				// Ties every MetaClass instance to TDefinedTypesDialog's runtime type.
				FInstanceTypeHandle = typeof(TDefinedTypesDialog).TypeHandle;
			}

			static MetaClass()
			{
				// A single instance is stored in Instance when the nested type is first initialized.
				Instance = new TDefinedTypesDialog.MetaClass();
				// Forces TDefinedTypesDialog's static constructor to run, which in turn
				// initializes the IEDialogs unit before the metaclass is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDefinedTypesDialog).TypeHandle); // Инициализация класса
			}
			
			protected internal virtual void UpdateRegistry(bool Register, [In()] string ClassID, [In()] string ProgID)
			{
				Borland.Vcl.TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
			
			/// <summary>
			/// Creates an owned instance through the owner-based constructor; the result is
			/// returned as object and must be cast by the caller.
			/// </summary>
			public virtual object CreateInstance(Component AOwner)
			{
				object Result;
				Result = new TDefinedTypesDialog(AOwner);
				return Result;
			}
			
			/// <summary>
			/// Creates an instance through the parameterless constructor, so it has no owner.
			/// </summary>
			public virtual object CreateInstance()
			{
				object Result;
				Result = new TDefinedTypesDialog();
				return Result;
			}
		}

		static TDefinedTypesDialog()
		{
			// Runs the IEDialogs unit's class constructor the first time this class is touched, so
			// that unit is initialized before any instance exists.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.IEDialogs).TypeHandle); // Инициализация uses модуля
		}

		/// <summary>
		/// Class-level queries like this one are static and take the metaclass as Self, delegating
		/// to TObjectHelper rather than reading instance state.
		/// </summary>
		[Borland.Delphi.TMethod(4)]
		public static string ClassName(TDefinedTypesDialog.MetaClass Self)
		{
			string Result;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			__na21253d601aa31a4612b438b Result;
			// Returns the class reference of this instance as TObjectHelper reports it.
			Result = TObjectHelper.ClassType(this);
			return Result;
		}
		
		public object FieldAddress([In()] string AName)
		{
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}
		
		[Borland.Delphi.TMethod(4)]
		public static bool ClassNameIs(TDefinedTypesDialog.MetaClass Self, [In()] string Name)
		{
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}
		
		[Borland.Delphi.TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TDefinedTypesDialog.MetaClass Self)
		{
			__na21253d601aa31a4612b438b Result;
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}
		
		[Borland.Delphi.TMethod(4)]
		public static Type ClassInfo(TDefinedTypesDialog.MetaClass Self)
		{
			Type Result;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}
		
		[Borland.Delphi.TMethod(4)]
		public static bool InheritsFrom(TDefinedTypesDialog.MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}
		
		/// <summary>
		/// Used by Execute to release the dialog; here it releases this component through
		/// TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[Borland.Delphi.TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(TDefinedTypesDialog.MetaClass Self, [In()] string AName)
		{
			System.Reflection.MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}
		
		[Borland.Delphi.TMethod(4)]
		public static string MethodName(TDefinedTypesDialog.MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			string Result;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}
		
		/// <summary>
		/// Message dispatch is handed to TObjectHelper together with this instance; Message is
		/// passed by reference so the handler can change it.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
