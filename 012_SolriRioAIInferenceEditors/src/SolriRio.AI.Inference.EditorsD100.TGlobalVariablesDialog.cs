/*
 * A non-visual component that opens a modal editor on an inference engine's global variables and,
 * once the user confirms, copies the edited values back into the engine. The engine reference is
 * kept in step with free notifications, so freeing the engine clears it, and Execute refuses to
 * run without one. The nested MetaClass acts as the class reference and creates instances. Nearly
 * all other members forward to TComponentHelper, TPersistentHelper or TObjectHelper, and the
 * explicit interface members route to the virtual methods so that overrides are honored.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.AI.Inference.Editors.Units;
using SolriRio.AI.Inference.Units;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolriRio.AI.Inference.Editors
{
	[TUnitName("SolriRio.AI.Inference.Editors.IEDialogs")]
	public partial class TGlobalVariablesDialog : Component, __n540d45434920155a96117943, __n55dcf512b8b3d981086a5e3e
	{
		/// <summary>
		/// Backing field for Engine; assign it through SetEngine so that free-notification
		/// registration stays paired with the stored reference.
		/// </summary>
		internal TInferenceEngine FEngine;
		/// <summary>
		/// Text given to the editor dialog's Caption in Execute; it is stored without checks, so
		/// null or empty passes straight through.
		/// </summary>
		internal string FCaption;
		/// <summary>
		/// When true, Execute copies the variables but skips re-assigning the engine's
		/// ExpertSystem.
		/// </summary>
		internal bool FUpdateVariablesOnly;

		/// <summary>
		/// Class-reference object for this component; Instance holds its single shared instance.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class MetaClass : __na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Created once by the static constructor below and shared by every caller.
			/// </summary>
			public static MetaClass Instance;

			protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}

			/// <summary>
			/// Factory used through the class reference: builds a dialog owned by AOwner and
			/// returns it typed as object.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(Component AOwner)
			{
				object TGlobalVariablesDialog = new TGlobalVariablesDialog(AOwner);
				return TGlobalVariablesDialog;
			}

			/// <summary>
			/// Unlike the owner overload, this uses the parameterless constructor, which does not
			/// call TComponentHelper.Create.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				object TGlobalVariablesDialog = new TGlobalVariablesDialog();
				return TGlobalVariablesDialog;
			}

			public MetaClass()
			{
				// Records which component type this class reference stands for.
				FInstanceTypeHandle = typeof(TGlobalVariablesDialog).TypeHandle;
			}

			static MetaClass()
			{
				Instance = new MetaClass();
				// Forces this component's static constructor to run, which in turn runs the
				// IEDialogs static constructor.
				RuntimeHelpers.RunClassConstructor(typeof(TGlobalVariablesDialog).TypeHandle);
			}
		}

		/// <summary>
		/// Equal values return early, so setting the same engine twice neither unregisters nor
		/// registers a notification again.
		/// </summary>
		internal void SetEngine([In] TInferenceEngine Value)
		{
			if (!object.Equals(Engine, Value))
			{
				if (Engine != null)
				{
					// Unhooks from the previous engine so that engine no longer notifies this
					// component when it is freed.
					Engine.RemoveFreeNotification(this);
				}
				FEngine = Value;
				if (Engine != null)
				{
					// Registers for free notification, so Notification receives opRemove when the
					// new engine is destroyed.
					Engine.FreeNotification(this);
				}
			}
		}

		protected internal virtual void Notification(Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
			// Base handling runs first; then a removed engine is dropped. The assignment goes
			// through SetEngine, which also calls RemoveFreeNotification on the departing engine,
			// and a later Execute raises instead of using it.
			if (object.Equals(AComponent, Engine) && Operation == TOperation.opRemove)
			{
				Engine = null;
			}
		}

		/// <summary>
		/// Explicit interface implementation that forwards to the virtual method, so a subclass
		/// override is called whichever way the method is reached.
		/// </summary>
		void __n540d45434920155a96117943.Notification(Component AComponent, TOperation Operation)
		{
			Notification(AComponent, Operation);
		}

		/// <summary>
		/// Returns true only when the modal result equals 1. Any other result leaves the engine
		/// untouched and returns false.
		/// </summary>
		public bool Execute()
		{
			if (Engine == null)
			{
				// With no engine there is nothing to edit, so it raises EIEException with the
				// resource string for an unknown engine.
				throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SUnknownEngine"));
			}
			// The dialog is owned by the application object; the finally block below frees it
			// whether the method returns or throws.
			TValueEditDlg TValueEditDlg = new TValueEditDlg(Forms.Application);
			bool result;
			try
			{
				TValueEditDlg.Caption = Caption;
				TValueEditDlg.Values = Engine.GlobalVariables;
				TValueEditDlg.EnforceVarNames = true;
				result = TValueEditDlg.ShowModal() == 1;
				if (result)
				{
					Engine.GlobalVariables.Assign((MarshalByRefObject)TValueEditDlg.Values);
					if (!UpdateVariablesOnly)
					{
						// Assigning ExpertSystem to itself runs its setter again with the current
						// value after the variables change.
						Engine.ExpertSystem = Engine.ExpertSystem;
					}
				}
				// The return sits inside try, so the finally block still frees the dialog before
				// control leaves.
				return result;
			}
			finally
			{
				// Also runs when ShowModal or Assign throws, so the dialog is released and the
				// exception propagates.
				TValueEditDlg.Free();
			}
		}

		/// <summary>
		/// Plain field-backed property; the value is read only when Execute runs.
		/// </summary>
		[Browsable(true)]
		[TCaption]
		public string Caption
		{
			[return: TCaption]
			get
			{
				string fCaption = FCaption;
				return fCaption;
			}
			[param: TCaption]
			set
			{
				FCaption = value;
			}
		}

		/// <summary>
		/// Setter goes through SetEngine, so assigning the property keeps the free-notification
		/// bookkeeping correct.
		/// </summary>
		[Browsable(true)]
		public TInferenceEngine Engine
		{
			get
			{
				TInferenceEngine fEngine = FEngine;
				return fEngine;
			}
			[param: In]
			set
			{
				SetEngine(value);
			}
		}

		/// <summary>
		/// Read by Execute only after a confirmed edit; it has no effect when the dialog is
		/// cancelled.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool UpdateVariablesOnly
		{
			get
			{
				bool fUpdateVariablesOnly = FUpdateVariablesOnly;
				return fUpdateVariablesOnly;
			}
			set
			{
				FUpdateVariablesOnly = value;
			}
		}

		[return: TComponentName]
		protected internal string GetName()
		{
			return TComponentHelper.GetName(this);
		}

		/// <summary>
		/// Name is exposed as a special-name accessor pair; get_Name and set_Name go through
		/// GetName and SetName, and the helper keeps the name.
		/// </summary>
		[return: TComponentName]
		[SpecialName]
		public string get_Name()
		{
			string name = GetName();
			return name;
		}

		protected internal virtual void SetName([In] [TComponentName] string NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}

		void __n540d45434920155a96117943.SetName(string NewName)
		{
			SetName(NewName);
		}

		[SpecialName]
		public void set_Name([In] [TComponentName] string NewName)
		{
			SetName(NewName);
		}

		/// <summary>
		/// Tells the streaming system whether Name should be written; the decision is made by
		/// TComponentHelper.
		/// </summary>
		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}

		[return: Variant]
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag(this);
		}

		/// <summary>
		/// Tag is a variant-typed value that TComponentHelper stores for this component.
		/// </summary>
		[Browsable(true)]
		[Variant]
		public object Tag
		{
			[return: Variant]
			get
			{
				object tag = GetTag();
				return tag;
			}
			[param: Variant]
			set
			{
				SetTag(value);
			}
		}

		protected internal void SetTag([Variant] object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}

		protected internal void ChangeName([In] [TComponentName] string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}

		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}

		/// <summary>
		/// Explicit interface member that forwards to the virtual method, following the same
		/// pattern as Notification.
		/// </summary>
		void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}

		protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}

		void __n540d45434920155a96117943.GetChildren(TGetChildProc Proc, Component Root)
		{
			GetChildren(Proc, Root);
		}

		protected internal virtual Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}

		Component __n540d45434920155a96117943.GetChildOwner()
		{
			return GetChildOwner();
		}

		protected internal virtual Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}

		Component __n540d45434920155a96117943.GetChildParent()
		{
			return GetChildParent();
		}

		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}

		MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return GetOwner();
		}

		protected internal TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject(this);
		}

		protected internal void HandleDisposed(object Sender, EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}

		/// <summary>
		/// Called after streaming has finished loading this component; the helper performs the
		/// post-load steps.
		/// </summary>
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}

		void __n540d45434920155a96117943.Loaded()
		{
			Loaded();
		}

		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}

		void __n540d45434920155a96117943.PaletteCreated()
		{
			PaletteCreated();
		}

		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}

		void __n540d45434920155a96117943.ReadState(TReader Reader)
		{
			ReadState(Reader);
		}

		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}

		/// <summary>
		/// SetChildren defaults to true, so callers that omit it also propagate the designing flag
		/// to children.
		/// </summary>
		protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
		{
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}

		protected internal void SetInline(bool Value)
		{
			TComponentHelper.SetInline(this, Value);
		}

		protected internal void SetDesignInstance(bool Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
		}

		protected internal virtual void SetChildOrder(Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}

		void __n540d45434920155a96117943.SetChildOrder(Component Child, int Order)
		{
			SetChildOrder(Child, Order);
		}

		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}

		void __n540d45434920155a96117943.Updating()
		{
			Updating();
		}

		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}

		void __n540d45434920155a96117943.Updated()
		{
			Updated();
		}

		protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}

		void __n540d45434920155a96117943.ValidateRename(Component AComponent, string CurName, string NewName)
		{
			ValidateRename(AComponent, CurName, NewName);
		}

		protected internal virtual void ValidateContainer(Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}

		void __n540d45434920155a96117943.ValidateContainer(Component AComponent)
		{
			ValidateContainer(AComponent);
		}

		protected internal virtual void ValidateInsert(Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}

		void __n540d45434920155a96117943.ValidateInsert(Component AComponent)
		{
			ValidateInsert(AComponent);
		}

		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}

		void __n540d45434920155a96117943.WriteState(TWriter Writer)
		{
			WriteState(Writer);
		}

		/// <summary>
		/// Registers this component with AOwner through the helper, so the owner can find and free
		/// it along with its other components.
		/// </summary>
		public TGlobalVariablesDialog(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
		}

		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}

		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}

		public virtual bool ExecuteAction(TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction(this, Action);
		}

		public Component FindComponent([In] string AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}

		/// <summary>
		/// Public registration that SetEngine calls on the engine side; it is paired with
		/// RemoveFreeNotification below.
		/// </summary>
		public void FreeNotification(Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}

		public void RemoveFreeNotification(Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}

		public TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator(this);
		}

		public virtual Component GetParentComponent()
		{
			return TComponentHelper.GetParentComponent(this);
		}

		public virtual string GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}

		public virtual bool HasParent()
		{
			return TComponentHelper.HasParent(this);
		}

		public void InsertComponent(Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}

		public void RemoveComponent(Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}

		public virtual void SetParentComponent(Component Value)
		{
			TComponentHelper.SetParentComponent(this, Value);
		}

		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}

		public virtual bool UpdateAction(TBasicAction Action)
		{
			return TComponentHelper.UpdateAction(this, Action);
		}

		public bool IsImplementorOf([In] [IInterface] object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}

		public bool ReferenceInterface([In] [IInterface] object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}

		/// <summary>
		/// Static helpers that act on any component passed in, not on this instance.
		/// </summary>
		public static void ChangeComponentName(Component Instance, [In] string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}

		public static void SetComponentParent(Component Instance, Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}

		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}

		/// <summary>
		/// Copying between persistent objects is left entirely to TPersistentHelper.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}

		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		/// <summary>
		/// The same Free routine that Execute calls on the editor dialog, applied here to this
		/// component.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// Class methods take the MetaClass reference as Self in place of an instance, so they can
		/// run without creating a dialog.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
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

		/// <summary>
		/// Runs the IEDialogs static constructor first, so that type's static initialization is
		/// done before this class is used.
		/// </summary>
		static TGlobalVariablesDialog()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IEDialogs).TypeHandle);
		}

		/// <summary>
		/// Does no helper setup, so an instance built this way has not gone through
		/// TComponentHelper.Create and has no owner.
		/// </summary>
		public TGlobalVariablesDialog()
		{
		}
	}
}
