/*
 * Provides a design-time component, TFunctionsDialog, that edits the Functions of an attached
 * TUserPackage in a modal TFunctionsEditDlg form and copies the edited result back when the form
 * returns 1. Most of its members pass this to TComponentHelper, TPersistentHelper or
 * TObjectHelper. Each explicit interface implementation calls the matching protected virtual
 * method, so an override in a subclass is also reached through the interface. The attached package
 * is held through free notifications: SetPackage registers and unregisters them, and Notification
 * clears the field when the package is removed. Each class also declares a nested MetaClass with a
 * static MetaInstance and factory methods; the partial form, frame and drag-object classes declare
 * only that MetaClass here.
 */
namespace SolriRio.AI.Inference.Editors
{
	using SolriRio.AI.Inference.Editors.Units;
	using Borland.Vcl;
	using Borland.Delphi;
	using SolriRio.AI.Inference.Units;
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.IO;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[TUnitName("SolriRio.AI.Inference.Editors.IEDialogs")]
	public partial class TFunctionsDialog : Component, Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
	{
		/// <summary>
		/// The package whose Functions Execute edits. SetPackage writes it and registers this
		/// component for free notification on it. Notification sets it to null directly, so it
		/// never points at a removed package.
		/// </summary>
		internal TUserPackage FPackage;
		/// <summary>
		/// Text copied to the editor form's Caption on each Execute. The setter stores it as given,
		/// with no check.
		/// </summary>
		internal string FCaption;

		#region Methods
		/// <summary>
		/// All construction work goes to TComponentHelper.Create, which receives this instance and
		/// the owner.
		/// </summary>
		public TFunctionsDialog(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
		}

		/// <summary>
		/// Leaves FPackage and FCaption null. MetaClass's parameterless factory uses this
		/// constructor.
		/// </summary>
		public TFunctionsDialog()
		{
		}

		/// <summary>
		/// Static, so it can rename any Component, not just this one. The call goes straight to
		/// TComponentHelper.
		/// </summary>
		public static void ChangeComponentName(Component Instance, [In] string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}

		/// <summary>
		/// Also static and instance-independent. Both arguments go unchanged to
		/// TComponentHelper.SetComponentParent.
		/// </summary>
		public static void SetComponentParent(Component Instance, Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}

		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}

		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}

		/// <summary>
		/// Returns the helper's result unchanged. It is virtual, so a subclass can handle the
		/// action before or instead of the helper.
		/// </summary>
		public virtual Boolean ExecuteAction(TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction(this, Action);
		}

		public Component FindComponent([In] string AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}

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

		public virtual String GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}

		public virtual Boolean HasParent()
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

		public void SetSubComponent(Boolean IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}

		public virtual Boolean UpdateAction(TBasicAction Action)
		{
			return TComponentHelper.UpdateAction(this, Action);
		}

		/// <summary>
		/// The interface argument goes to TComponentHelper together with this instance, and the
		/// helper's answer is returned.
		/// </summary>
		public Boolean IsImplementorOf([In][Borland.Delphi.IInterface] object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}

		/// <summary>
		/// Operation is forwarded with the interface, so the helper decides from it what to do with
		/// the reference.
		/// </summary>
		public Boolean ReferenceInterface([In][Borland.Delphi.IInterface] object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}

		/// <summary>
		/// The protected virtual method does the work. The explicit interface implementation below
		/// calls this method and does not call the helper itself.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}

		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}

		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		/// <summary>
		/// The helper runs first, then the package check. The field is cleared directly rather than
		/// through SetPackage, so no RemoveFreeNotification is sent to a package that is already
		/// being removed. After that, Execute raises until a new package is assigned.
		/// </summary>
		protected internal virtual void Notification(Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
			// The test goes through the Package property, which returns FPackage. Object.Equals is
			// true for the same reference, and removal of any other component leaves the field
			// alone.
			if (Object.Equals(AComponent, Package) && (Operation == TOperation.opRemove))
			{
				this.FPackage = null;
			}
		}

		/// <summary>
		/// Routes through the virtual method so that the package-clearing logic above, and any
		/// override, also runs when the notification comes through the interface.
		/// </summary>
		void Borland.Vcl.__n540d45434920155a96117943.Notification(Component AComponent, TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}

		[return: TComponentName()]
		protected internal String GetName()
		{
			return TComponentHelper.GetName(this);
		}

		/// <summary>
		/// Virtual, so an override can act on a rename. Both the Name setter and the interface
		/// implementation below reach it.
		/// </summary>
		protected internal virtual void SetName([In][TComponentName()] string NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}

		void Borland.Vcl.__n540d45434920155a96117943.SetName(string NewName)
		{
			this.SetName(NewName);
		}

		[return: Borland.Vcl.Variant()]
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag(this);
		}

		protected internal void SetTag([Borland.Vcl.Variant()] object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}

		protected internal void ChangeName([In][TComponentName()] string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}

		/// <summary>
		/// Virtual, so a subclass can define extra stored properties before or after the helper's
		/// own.
		/// </summary>
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}

		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}

		/// <summary>
		/// Virtual hook for listing child components. The interface implementation below calls it.
		/// </summary>
		protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}

		void Borland.Vcl.__n540d45434920155a96117943.GetChildren(TGetChildProc Proc, Component Root)
		{
			this.GetChildren(Proc, Root);
		}

		/// <summary>
		/// Returns true only when the user confirms the form and the package has taken the edited
		/// functions. Otherwise it returns false and the package is left unchanged.
		/// </summary>
		public Boolean Execute()
		{
			// The check runs before any form is created, so a missing package raises EIEException,
			// loaded from the SUnknownEngine resource string, without allocating a dialog.
			if (Package == null)
			{
				throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SUnknownEngine"));
			}
			// The form is owned by the global Application, not by this component. The finally
			// block below frees it explicitly.
			TFunctionsEditDlg FunctionsEditDlg = new TFunctionsEditDlg(Borland.Vcl.Units.Forms.Application);
			try
			{
				FunctionsEditDlg.Caption = Caption;
				// Both branches of the conditional yield Package.Functions, so the form receives
				// exactly the package's current value, null included.
				FunctionsEditDlg.Functions = object.ReferenceEquals((Package.Functions),null) ? null : Package.Functions;
				// Only a modal result of exactly 1 counts as success. Any other value, such as 2,
				// gives false and skips the write-back.
				bool Result = (bool)((FunctionsEditDlg.ShowModal()) == 1);
				if (Result)
				{
					// Runs only on success. It copies the form's Functions back into the package
					// while the form still exists, before the finally block frees it.
					Package.Functions = object.ReferenceEquals((FunctionsEditDlg.Functions),null) ? null : FunctionsEditDlg.Functions;
				}
				return Result;
			}
			finally
			{
				// Runs whether ShowModal returns normally or throws, so the form is released on
				// every exit once it has been constructed.
				FunctionsEditDlg.Free();
			}
		}

		protected internal virtual Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}

		Component Borland.Vcl.__n540d45434920155a96117943.GetChildOwner()
		{
			return this.GetChildOwner();
		}

		protected internal virtual Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}

		Component Borland.Vcl.__n540d45434920155a96117943.GetChildParent()
		{
			return this.GetChildParent();
		}

		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}

		MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return this.GetOwner();
		}

		protected internal TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject(this);
		}

		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}

		void Borland.Vcl.__n540d45434920155a96117943.Loaded()
		{
			this.Loaded();
		}

		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}

		void Borland.Vcl.__n540d45434920155a96117943.PaletteCreated()
		{
			this.PaletteCreated();
		}

		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}

		void Borland.Vcl.__n540d45434920155a96117943.ReadState(TReader Reader)
		{
			this.ReadState(Reader);
		}

		protected internal void SetAncestor(Boolean Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}

		protected internal void SetDesigning(Boolean Value, [DefaultParameterValue(true)] Boolean SetChildren)
		{
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}

		protected internal void SetInline(Boolean Value)
		{
			TComponentHelper.SetInline(this, Value);
		}

		protected internal void SetDesignInstance(Boolean Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
		}

		protected internal virtual void SetChildOrder(Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}

		void Borland.Vcl.__n540d45434920155a96117943.SetChildOrder(Component Child, int Order)
		{
			this.SetChildOrder(Child, Order);
		}

		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}

		void Borland.Vcl.__n540d45434920155a96117943.Updating()
		{
			this.Updating();
		}

		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}

		void Borland.Vcl.__n540d45434920155a96117943.Updated()
		{
			this.Updated();
		}

		protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}

		void Borland.Vcl.__n540d45434920155a96117943.ValidateRename(Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}

		protected internal virtual void ValidateContainer(Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}

		void Borland.Vcl.__n540d45434920155a96117943.ValidateContainer(Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}

		protected internal virtual void ValidateInsert(Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}

		void Borland.Vcl.__n540d45434920155a96117943.ValidateInsert(Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}

		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}

		void Borland.Vcl.__n540d45434920155a96117943.WriteState(TWriter Writer)
		{
			this.WriteState(Writer);
		}

		/// <summary>
		/// The field name is resolved by TObjectHelper against this instance, and its result is
		/// returned unchanged.
		/// </summary>
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		/// Release is left to TObjectHelper. Execute uses the same Free method on the editor form.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		protected internal void HandleDisposed(Object Sender, EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// Class-level members take the class reference MetaClass as Self rather than an instance.
		/// </summary>
		[TMethod(4)]
		public static String ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		/// <summary>
		/// Like ClassName, it works on the MetaClass reference rather than an instance. The name
		/// check is left to TObjectHelper.
		/// </summary>
		[TMethod(4)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4)]
		public static Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		/// <summary>
		/// AClass is passed unchanged with the MetaClass reference, so the ancestry test is done by
		/// TObjectHelper.
		/// </summary>
		[TMethod(4)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		/// <summary>
		/// Looks a member up by name on the class reference. MethodName below does the reverse
		/// lookup, from member to name.
		/// </summary>
		[TMethod(4)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4)]
		public static String MethodName(MetaClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		/// <summary>
		/// Message is passed by reference, so the helper can change it and the caller sees the
		/// change.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion Methods
		#region Properties

		/// <summary>
		/// The getter returns FPackage as stored. The setter always goes through SetPackage, so the
		/// free-notification registration follows the field.
		/// </summary>
		[BrowsableAttribute(true)]
		public TUserPackage Package
		{
			get
			{
				return object.ReferenceEquals(FPackage, null) ? null : FPackage;
			}
			[param: In]
			set{SetPackage(value);}
		}
		
		/// <summary>
		/// Does nothing when the value is unchanged, which avoids registering twice on the same
		/// package. Example: moving from package A to B calls A.RemoveFreeNotification(this),
		/// stores B, then calls B.FreeNotification(this). Setting null only unregisters from the
		/// old package.
		/// </summary>
		internal void SetPackage([In] TUserPackage Value)
		{
			if (!object.Equals(FPackage,Value))
			{
				if (!object.ReferenceEquals(FPackage, null))
				{
					FPackage.RemoveFreeNotification(this);
				}
				FPackage = object.ReferenceEquals(Value, null) ? null : Value;
				if (!object.ReferenceEquals(FPackage, null))
				{
					FPackage.FreeNotification(this);
				}
			}
		}

		/// <summary>
		/// Reads and writes FCaption directly, with no side effect. The value only reaches a form
		/// during Execute.
		/// </summary>
		[TCaption()]
		[BrowsableAttribute(true)]
		public string Caption
		{
			[return:TCaption()]
			get
			{
				return (string)(FCaption);
			}
			[param:TCaption()]
			set{FCaption = value;}
		}

		/// <summary>
		/// Goes through GetName and SetName, so an override of SetName takes effect when the
		/// property is assigned.
		/// </summary>
		[BrowsableAttribute(true)]
		[TComponentName()]
		public string Name
		{
			[return:TComponentName()]
			get{return GetName();}
			[param: In, TComponentName()]
			set{SetName(value);}
		}

		/// <summary>
		/// Whether Name is stored is decided entirely by TComponentHelper.stored_Name.
		/// </summary>
		public Boolean stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}

		/// <summary>
		/// Reads and writes go through GetTag and SetTag, so the helper holds the value rather than
		/// a field of this class.
		/// </summary>
		[BrowsableAttribute(true)]
		[Borland.Vcl.Variant()]
		public object Tag
		{
			[return: Borland.Vcl.Variant()]
			get{return GetTag();}
			[param: Borland.Vcl.Variant()]
			set{SetTag(value);}
		}
		#endregion Properties
		#region ClassFields

		/// <summary>
		/// Runs the class constructor of the IEDialogs unit type before TFunctionsDialog is first
		/// used.
		/// </summary>
		static TFunctionsDialog()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.IEDialogs).TypeHandle);
		}
		#endregion ClassFields

		/// <summary>
		/// Class-reference object for TFunctionsDialog. The factory methods create instances from
		/// it, and the static members above take it as Self.
		/// </summary>
		[CLSCompliant(false),
		 ComVisible(false)]
		public class MetaClass : __na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Created once in the static constructor below and shared by all callers.
			/// </summary>
			public static MetaClass MetaInstance;

			#region Methods
			/// <summary>
			/// Creates MetaInstance first, then runs the TFunctionsDialog class constructor. That
			/// constructor does not touch MetaClass, so the order causes no recursion.
			/// </summary>
			static MetaClass()
			{
				MetaInstance = new SolriRio.AI.Inference.Editors.TFunctionsDialog.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TFunctionsDialog).TypeHandle);
			}

			/// <summary>
			/// Sets only FInstanceTypeHandle. Unlike the form MetaClasses below, it leaves
			/// FClassParent as the base class sets it.
			/// </summary>
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TFunctionsDialog).TypeHandle;
			}

			/// <summary>
			/// Factory that calls the owner constructor. This is the path that runs
			/// TComponentHelper.Create.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(Component AOwner)
			{
				object Result = new TFunctionsDialog(AOwner);
				return Result;
			}

			/// <summary>
			/// Factory that calls the parameterless constructor, so the new component has no owner.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				object Result = new TFunctionsDialog();
				return Result;
			}

			/// <summary>
			/// The registration arguments go unchanged to TComponentHelper with this class
			/// reference.
			/// </summary>
			protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
			#endregion Methods
		}
	}

	[TUnitName("SolriRio.AI.Inference.Editors.FactEditorForm")]
	public partial class TFactsEditDlg : TForm
	{
		[CLSCompliant(false),
		 ComVisible(false)]
		public class MetaClass : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			internal static MetaClass MetaInstance;

			#region Methods
			static MetaClass()
			{
				MetaInstance = new SolriRio.AI.Inference.Editors.TFactsEditDlg.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TFactsEditDlg).TypeHandle);
			}

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TFactsEditDlg).TypeHandle;
				// Points the parent class reference at the base type's
				// __nb235c1e93c71e7796b98d39c, so class-reference ancestry goes through TForm.
				FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}

			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				object Result = new TFactsEditDlg(AOwner);
				return Result;
			}
			
			/// <summary>
			/// Forwards Dummy and CreateMode to the three-argument form constructor. Unset
			/// arguments take the declared defaults, 0 and the default CreateMode value.
			/// </summary>
			public override object __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In]
			[DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102))] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 CreateMode)
			{
				object Result = new TFactsEditDlg(AOwner, Dummy, CreateMode);
				return Result;
			}
			#endregion Methods
		}
	}

	[TUnitName("SolriRio.AI.Inference.Editors.TypeEditorForm")]
	public partial class TIETypesEditDlg : TForm
	{
		[CLSCompliant(false),
		 ComVisible(false)]
		public class MetaClass : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			internal static MetaClass MetaInstance;

			#region Methods
			static MetaClass()
			{
				MetaInstance = new SolriRio.AI.Inference.Editors.TIETypesEditDlg.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIETypesEditDlg).TypeHandle);
			}

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TIETypesEditDlg).TypeHandle;
				FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}

			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				object Result = new TIETypesEditDlg(AOwner);
				return Result;
			}
			
			public override object __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In]
			[DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102))] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 CreateMode)
			{
				object Result = new TIETypesEditDlg(AOwner, Dummy, CreateMode);
				return Result;
			}
			#endregion Methods
		}
	}

	[TUnitName("SolriRio.AI.Inference.Editors.TypeEditorFrame")]
	public partial class TIETypeEditorFrame : TFrame
	{
		[CLSCompliant(false),
		 ComVisible(false)]
		public class MetaClass : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6
		{
			internal static MetaClass MetaInstance;

			#region Methods
			static MetaClass()
			{
				MetaInstance = new SolriRio.AI.Inference.Editors.TIETypeEditorFrame.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIETypeEditorFrame).TypeHandle);
			}

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TIETypeEditorFrame).TypeHandle;
				FClassParent = Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}

			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				object Result = new TIETypeEditorFrame(AOwner);
				return Result;
			}
			#endregion Methods
		}
	}

	[TUnitName("SolriRio.AI.Inference.Editors.FactTemplateEditorForm")]
	public partial class TFactTemplatesEditDlg : TForm
	{
		[CLSCompliant(false),
		 ComVisible(false)]
		public class MetaClass : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			internal static MetaClass MetaInstance;

			#region Methods
			static MetaClass()
			{
				MetaInstance = new SolriRio.AI.Inference.Editors.TFactTemplatesEditDlg.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TFactTemplatesEditDlg).TypeHandle);
			}

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TFactTemplatesEditDlg).TypeHandle;
				FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}

			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				object Result = new TFactTemplatesEditDlg(AOwner);
				return Result;
			}
			
			public override object __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In]
			[DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102))] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 CreateMode)
			{
				object Result = new TFactTemplatesEditDlg(AOwner, Dummy, CreateMode);
				return Result;
			}
			#endregion Methods
		}
	}

	[TUnitName("SolriRio.AI.Inference.Editors.RuleEditorForm")]
	public partial class TIEDragObject : TDragObject
	{
		[CLSCompliant(false),
		 ComVisible(false)]
		public class MetaClass : Borland.Vcl.TDragObject.__n63d46eb2952722c2460b1848
		{
			internal static MetaClass MetaInstance;

			#region Methods
			static MetaClass()
			{
				MetaInstance = new SolriRio.AI.Inference.Editors.TIEDragObject.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIEDragObject).TypeHandle);
			}

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TIEDragObject).TypeHandle;
				FClassParent = Borland.Vcl.TDragObject.__n63d46eb2952722c2460b1848.__nb235c1e93c71e7796b98d39c;
			}

			/// <summary>
			/// Passes AObject straight to the TIEDragObject constructor.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(object AObject)
			{
				object Result = new TIEDragObject(AObject);
				return Result;
			}
			
			public virtual object __n44d8890f883820620ec58307()
			{
				object Result = new TIEDragObject();
				return Result;
			}
			#endregion Methods
		}
	}

	[TUnitName("SolriRio.AI.Inference.Editors.RuleEditorForm")]
	public partial class TRulesEditDlg : TForm
	{
		[CLSCompliant(false),
		 ComVisible(false)]
		public class MetaClass : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			internal static MetaClass MetaInstance;

			#region Methods
			static MetaClass()
			{
				MetaInstance = new SolriRio.AI.Inference.Editors.TRulesEditDlg.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TRulesEditDlg).TypeHandle);
			}

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TRulesEditDlg).TypeHandle;
				FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}

			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				object Result = new TRulesEditDlg(AOwner);
				return Result;
			}
			
			public override object __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In]
			[DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102))] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 CreateMode)
			{
				object Result = new TRulesEditDlg(AOwner, Dummy, CreateMode);
				return Result;
			}
			#endregion Methods
		}
	}

	[TUnitName("SolriRio.AI.Inference.Editors.FunctionsEditorForm")]
	public partial class TFunctionsEditDlg : TForm
	{
		[CLSCompliant(false),
		 ComVisible(false)]
		public class MetaClass : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			internal static MetaClass MetaInstance;

			#region Methods
			static MetaClass()
			{
				MetaInstance = new SolriRio.AI.Inference.Editors.TFunctionsEditDlg.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TFunctionsEditDlg).TypeHandle);
			}

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TFunctionsEditDlg).TypeHandle;
				FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}

			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				object Result = new TFunctionsEditDlg(AOwner);
				return Result;
			}
			
			public override object __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In]
			[DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102))] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 CreateMode)
			{
				// Three-argument factory for the functions editor, forwarding Dummy and CreateMode
				// like the other form factories.
				object Result = new TFunctionsEditDlg(AOwner, Dummy, CreateMode);
				return Result;
			}
			#endregion Methods
		}
	}
}
