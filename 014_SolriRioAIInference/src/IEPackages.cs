/*
 * Defines a component that owns a reasoner list, a package that fills its function list with
 * built-in functions, and three of those functions. Nearly every member of TCustomReasonerOwner
 * hands itself to the static TComponentHelper, TPersistentHelper or TObjectHelper and returns that
 * result, so component behavior lives in those helpers. The package's CreateFunctions appends one
 * new instance of each function class. The functions resolve their arguments against a TIEContext
 * and call the TInferenceEngine found on Context.Engine. Each class has a nested metaclass that
 * stores its type handle, links to a parent metaclass and builds new instances.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using SolriRio.AI.Inference.Units;
using IEPackages_Unit = SolriRio.AI.Inference.Units.IEPackages;

namespace SolriRio.AI.Inference
{
	public partial class TCustomReasonerOwner : Component, IDisposable, Borland.Vcl.__n540d45434920155a96117943 , Borland.Vcl.__n55dcf512b8b3d981086a5e3e
	{
		/// <summary>
		/// Guards Dispose so the reasoner list is cleared and freed only on the first call; it is
		/// set true only after base.Dispose returns.
		/// </summary>
		internal bool Disposed_;
		/// <summary>
		/// Created in the constructor with this component as its owner, and set to null by Dispose,
		/// so it must not be used after disposal.
		/// </summary>
		internal TReasonerList FReasoners;
		
		#region Property Accessors
		/// <summary>
		/// Passes Value to the existing list's Assign instead of replacing the field, so FReasoners
		/// keeps pointing at the list this component created.
		/// </summary>
		internal void SetReasoners(TReasonerList Value)
		{
			this.FReasoners.Assign((MarshalByRefObject) Value);
			return;
		}
		#endregion Property Accessors
		
		/// <summary>
		/// Reads return the owned list itself; writes go through SetReasoners and never swap the
		/// list object.
		/// </summary>
		protected internal TReasonerList Reasoners
		{
			get
			{
				return FReasoners;
			}
			set
			{
				SetReasoners(value);
			}
		}
		
		/// <summary>
		/// Empty virtual hook taking a reasoner and a list-notification action; a descendant
		/// overrides it to react to reasoner list changes.
		/// </summary>
		protected internal virtual void ReasonerNotification(IReasoner Item, Borland.Vcl.TListNotification Action)
		{
			
		}
		
		/// <summary>
		/// Metaclass for TCustomReasonerOwner: it records the instance type handle and creates
		/// owner-bound instances.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class TCustomReasonerOwnerClass : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Single shared metaclass object, built when the nested class is first initialized.
			/// </summary>
			public static TCustomReasonerOwnerClass Instance = new TCustomReasonerOwnerClass();

			public TCustomReasonerOwnerClass()
			{
				FInstanceTypeHandle = typeof(TCustomReasonerOwner).TypeHandle;
			}
			
			/// <summary>
			/// Factory override that builds a TCustomReasonerOwner bound to AOwner.
			/// </summary>
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return new TCustomReasonerOwner(AOwner);
			}
			
			/// <summary>
			/// Passes this metaclass, the Register flag, ClassID and ProgID to
			/// TComponentHelper.UpdateRegistry.
			/// </summary>
			protected internal virtual void UpdateRegistry(bool Register, string ClassID, string ProgID)
			{
				TComponentHelper.UpdateRegistry((Borland.Delphi.TClass) this, Register, ClassID, ProgID);
				return;
			}
			
		}
		
		/// <summary>
		/// Helper initialization with AOwner runs before the reasoner list is built, and the list
		/// receives this component as its owner.
		/// </summary>
		public TCustomReasonerOwner(Component AOwner)
		{
			TComponentHelper.Create((Component) this, AOwner);
			FReasoners = new TReasonerList(this);
		}
		
		/// <summary>
		/// Steps run in order: clear the list, free it, drop the reference, dispose the base, then
		/// set the flag, so a repeated call does nothing. Because the method is declared new, a
		/// call through a reference typed as the base class runs the base Dispose. IDisposable,
		/// listed again on this class, maps to this method.
		/// </summary>
		public new virtual void Dispose()
		{
			if (!Disposed_)
			{
				Reasoners.Clear();
				FReasoners.Free();
				FReasoners = null;
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Name is read through TComponentHelper; get_Name is the public accessor over it.
		/// </summary>
		protected internal string GetName()
		{
			return TComponentHelper.GetName((Component) this);
		}
		
		public string get_Name()
		{
			return GetName();
		}
		
		/// <summary>
		/// Virtual rename point: set_Name and the explicit interface member both route here, so an
		/// override covers each way of setting Name.
		/// </summary>
		protected internal virtual void SetName(string NewName)
		{
			TComponentHelper.SetName((Component) this, NewName);
			return;
		}
		
		/// <summary>
		/// Explicit interface members in this class forward to the protected virtual methods, so
		/// callers through the interface also reach overrides.
		/// </summary>
		void Borland.Vcl.__n540d45434920155a96117943.SetName(string NewName)
		{
			SetName(NewName);
		}
		
		public void set_Name(string NewName)
		{
			SetName(NewName);
		}
		
		/// <summary>
		/// Whether Name counts as stored is decided entirely by TComponentHelper.stored_Name.
		/// </summary>
		public bool stored_Name()
		{
			return TComponentHelper.stored_Name((Component) this);
		}
		
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag((Component) this);
		}
		
		/// <summary>
		/// Browsable property whose value is held and returned by TComponentHelper, not by a field
		/// of this class.
		/// </summary>
		[Browsable(true)]
		public object Tag
		{
			get
			{
				return GetTag();
			}
			set
			{
				SetTag(value);
			}
		}
		
		protected internal void SetTag(object Value)
		{
			TComponentHelper.SetTag((Component) this, Value);
			return;
		}
		
		/// <summary>
		/// Non-virtual and calls TComponentHelper.ChangeName directly, so it bypasses any override
		/// of SetName.
		/// </summary>
		protected internal void ChangeName(string NewName)
		{
			TComponentHelper.ChangeName((Component) this, NewName);
			return;
		}
		
		/// <summary>
		/// Filer handling is left to the helper; override to add custom streamed properties.
		/// </summary>
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties((Component) this, Filer);
			return;
		}
		
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}
		
		/// <summary>
		/// Child enumeration, child owner and child parent all come from TComponentHelper unless a
		/// descendant overrides them.
		/// </summary>
		protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
		{
			TComponentHelper.GetChildren((Component) this, Proc, Root);
			return;
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.GetChildren(TGetChildProc Proc, Component Root)
		{
			GetChildren(Proc, Root);
		}
		
		protected internal virtual Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner((Component) this);
		}
		
		Component Borland.Vcl.__n540d45434920155a96117943.GetChildOwner()
		{
			return GetChildOwner();
		}
		
		protected internal virtual Component GetChildParent()
		{
			return TComponentHelper.GetChildParent((Component) this);
		}
		
		Component Borland.Vcl.__n540d45434920155a96117943.GetChildParent()
		{
			return GetChildParent();
		}
		
		/// <summary>
		/// Owner lookup for the interface's GetOwner is answered by TComponentHelper.GetOwner.
		/// </summary>
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner((Component) this);
		}
		
		MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return GetOwner();
		}
		
		protected internal TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject((Component) this);
		}
		
		/// <summary>
		/// Has the (object, EventArgs) shape of an EventHandler delegate and passes Sender and Args
		/// to the helper.
		/// </summary>
		protected internal void HandleDisposed(object Sender, EventArgs Args)
		{
			TComponentHelper.HandleDisposed((Component) this, Sender, Args);
			return;
		}
		
		/// <summary>
		/// Virtual load step; the interface Loaded member forwards here.
		/// </summary>
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded((Component) this);
			return;
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.Loaded()
		{
			Loaded();
		}
		
		/// <summary>
		/// Notification about AComponent and Operation goes to the helper; descendants override to
		/// react to added or removed components.
		/// </summary>
		protected internal virtual void Notification(Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification((Component) this, AComponent, Operation);
			return;
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.Notification(Component AComponent, TOperation Operation)
		{
			Notification(AComponent, Operation);
		}
		
		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated((Component) this);
			return;
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.PaletteCreated()
		{
			PaletteCreated();
		}
		
		/// <summary>
		/// Reading and writing component state are both done by TComponentHelper through these
		/// virtual methods.
		/// </summary>
		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState((Component) this, Reader);
			return;
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.ReadState(TReader Reader)
		{
			ReadState(Reader);
		}
		
		/// <summary>
		/// These state setters are non-virtual and have no interface counterpart, so they cannot be
		/// intercepted by descendants.
		/// </summary>
		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor((Component) this, Value);
			return;
		}
		
		/// <summary>
		/// DefaultParameterValue records true as the default for SetChildren.
		/// </summary>
		protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
		{
			TComponentHelper.SetDesigning((Component) this, Value, SetChildren);
			return;
		}
		
		protected internal void SetInline(bool Value)
		{
			TComponentHelper.SetInline((Component) this, Value);
			return;
		}
		
		protected internal void SetDesignInstance(bool Value)
		{
			TComponentHelper.SetDesignInstance((Component) this, Value);
			return;
		}
		
		/// <summary>
		/// Child order and the Updating/Updated pair go to the helper; each has a matching
		/// interface forwarder.
		/// </summary>
		protected internal virtual void SetChildOrder(Component Child, int Order)
		{
			TComponentHelper.SetChildOrder((Component) this, Child, Order);
			return;
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.SetChildOrder(Component Child, int Order)
		{
			SetChildOrder(Child, Order);
		}
		
		protected internal virtual void Updating()
		{
			TComponentHelper.Updating((Component) this);
			return;
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.Updating()
		{
			Updating();
		}
		
		protected internal virtual void Updated()
		{
			TComponentHelper.Updated((Component) this);
			return;
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.Updated()
		{
			Updated();
		}
		
		/// <summary>
		/// Rename, container and insert validation are delegated; a descendant overrides these to
		/// add its own checks.
		/// </summary>
		protected internal virtual void ValidateRename(Component AComponent, string CurName, string NewName)
		{
			TComponentHelper.ValidateRename((Component) this, AComponent, CurName, NewName);
			return;
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.ValidateRename(Component AComponent, string CurName, string NewName)
		{
			ValidateRename(AComponent, CurName, NewName);
		}
		
		protected internal virtual void ValidateContainer(Component AComponent)
		{
			TComponentHelper.ValidateContainer((Component) this, AComponent);
			return;
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.ValidateContainer(Component AComponent)
		{
			ValidateContainer(AComponent);
		}
		
		protected internal virtual void ValidateInsert(Component AComponent)
		{
			TComponentHelper.ValidateInsert((Component) this, AComponent);
			return;
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.ValidateInsert(Component AComponent)
		{
			ValidateInsert(AComponent);
		}
		
		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState((Component) this, Writer);
			return;
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.WriteState(TWriter Writer)
		{
			WriteState(Writer);
		}
		
		/// <summary>
		/// The public component operations below each pass this component to the matching
		/// TComponentHelper method and return its result.
		/// </summary>
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents((Component) this);
			return;
		}
		
		public void Destroying()
		{
			TComponentHelper.Destroying((Component) this);
			return;
		}
		
		public virtual bool ExecuteAction(TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction((Component) this, Action);
		}
		
		public Component FindComponent(string AName)
		{
			return TComponentHelper.FindComponent((Component) this, AName);
		}
		
		public void FreeNotification(Component AComponent)
		{
			TComponentHelper.FreeNotification((Component) this, AComponent);
			return;
		}
		
		public void RemoveFreeNotification(Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification((Component) this, AComponent);
			return;
		}
		
		public TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator((Component) this);
		}
		
		public virtual Component GetParentComponent()
		{
			return TComponentHelper.GetParentComponent((Component) this);
		}
		
		public virtual string GetNamePath()
		{
			return TComponentHelper.GetNamePath((Component) this);
		}
		
		public virtual bool HasParent()
		{
			return TComponentHelper.HasParent((Component) this);
		}
		
		public void InsertComponent(Component AComponent)
		{
			TComponentHelper.InsertComponent((Component) this, AComponent);
			return;
		}
		
		public void RemoveComponent(Component AComponent)
		{
			TComponentHelper.RemoveComponent((Component) this, AComponent);
			return;
		}
		
		public virtual void SetParentComponent(Component Value)
		{
			TComponentHelper.SetParentComponent((Component) this, Value);
			return;
		}
		
		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent((Component) this, IsSubComponent);
			return;
		}
		
		public virtual bool UpdateAction(TBasicAction Action)
		{
			return TComponentHelper.UpdateAction((Component) this, Action);
		}
		
		public bool IsImplementorOf([IInterface] object I)
		{
			return TComponentHelper.IsImplementorOf((Component) this, I);
		}
		
		public bool ReferenceInterface([IInterface] object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface((Component) this, I, Operation);
		}
		
		/// <summary>
		/// Static and acts on the given Instance, not on this component.
		/// </summary>
		public static void ChangeComponentName(Component Instance, string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
			return;
		}
		
		public static void SetComponentParent(Component Instance, Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
			return;
		}
		
		/// <summary>
		/// Copying goes through TPersistentHelper; SetReasoners calls Assign on the reasoner list,
		/// not on this class.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo((MarshalByRefObject) this, Dest);
			return;
		}
		
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}
		
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign((MarshalByRefObject) this, Source);
			return;
		}
		
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner((MarshalByRefObject) this);
		}
		
		/// <summary>
		/// Releases through TObjectHelper.Free; Dispose releases the reasoner list with the list's
		/// own Free.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free((object) this);
			return;
		}
		
		public Borland.Delphi.TClass ClassType()
		{
			return TObjectHelper.ClassType((object) this);
		}
		
		/// <summary>
		/// Class-level queries take a metaclass as Self and cast it to TClass before calling
		/// TObjectHelper.
		/// </summary>
		public static string ClassName(TCustomReasonerOwnerClass Self)
		{
			return TObjectHelper.ClassName((Borland.Delphi.TClass) Self);
		}
		
		public static bool ClassNameIs(TCustomReasonerOwnerClass Self, string Name)
		{
			return TObjectHelper.ClassNameIs((Borland.Delphi.TClass) Self, Name);
		}
		
		public static Borland.Delphi.TClass ClassParent(TCustomReasonerOwnerClass Self)
		{
			return TObjectHelper.ClassParent((Borland.Delphi.TClass) Self);
		}
		
		public static Type ClassInfo(TCustomReasonerOwnerClass Self)
		{
			return TObjectHelper.ClassInfo((Borland.Delphi.TClass) Self);
		}
		
		public static bool InheritsFrom(TCustomReasonerOwnerClass Self, Borland.Delphi.TClass AClass)
		{
			return TObjectHelper.InheritsFrom((Borland.Delphi.TClass) Self, AClass);
		}
		
		public static System.Reflection.MemberInfo MethodAddress(TCustomReasonerOwnerClass Self, string AName)
		{
			return TObjectHelper.MethodAddress((Borland.Delphi.TClass) Self, AName);
		}
		
		public static string MethodName(TCustomReasonerOwnerClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName((Borland.Delphi.TClass) Self, ACode);
		}
		
		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress((object) this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch((object) this, ref Message);
			return;
		}
		
		/// <summary>
		/// Runs the IEPackages unit's class constructor before this type is first used, so that
		/// unit's static state is initialized first.
		/// </summary>
		static TCustomReasonerOwner() { RuntimeHelpers.RunClassConstructor(typeof(IEPackages_Unit).TypeHandle); }
	}

	/// <summary>
	/// Package whose function list is filled with the built-in functions listed in CreateFunctions.
	/// </summary>
	public class TStandardPackage : TUserPackage
	{
		/// <summary>
		/// Base functions are added first, then 71 more, each created with its parameterless
		/// constructor, in the listed order.
		/// </summary>
		protected internal override void CreateFunctions()
		{
			base.CreateFunctions();
			Functions.Add(new TAndFunction());
			Functions.Add(new TAssertFunction());
			Functions.Add(new TAssertStringFunction());
			Functions.Add(new TBatchFunction());
			Functions.Add(new TBindFunction());
			Functions.Add(new TClearFunction());
			Functions.Add(new TClearStorageFunction());
			Functions.Add(new TCloseFunction());
			Functions.Add(new TDoBackwardChainingFunction());
			Functions.Add(new TDribbleOnFunction());
			Functions.Add(new TDribbleOffFunction());
			Functions.Add(new TDuplicateFunction());
			Functions.Add(new TEqFunction());
			Functions.Add(new TEqStarFunction());
			Functions.Add(new TEqualsFunction());
			Functions.Add(new TExitFunction());
			Functions.Add(new TExtractGlobalFunction());
			Functions.Add(new TFetchFunction());
			Functions.Add(new TForEachFunction());
			Functions.Add(new TFormatFunction());
			Functions.Add(new TGenSymStarFunction());
			Functions.Add(new TGetFactDuplicationFunction());
			Functions.Add(new TGetSlotValueFunction());
			Functions.Add(new TGtFunction());
			Functions.Add(new TGtOrEqFunction());
			Functions.Add(new THaltFunction());
			Functions.Add(new TIfFunction());
			Functions.Add(new TLoadFunction());
			Functions.Add(new TLoadFactsFunction());
			Functions.Add(new TLtFunction());
			Functions.Add(new TLtOrEqFunction());
			Functions.Add(new TMemberFunction());
			Functions.Add(new TModifyFunction());
			Functions.Add(new TNeqFunction());
			Functions.Add(new TNotEqualsFunction());
			Functions.Add(new TNotFunction());
			Functions.Add(new TOpenFunction());
			Functions.Add(new TOrFunction());
			Functions.Add(new TPrintOutFunction());
			Functions.Add(new TReadFunction());
			Functions.Add(new TReadLineFunction());
			Functions.Add(new TRemoveFunction());
			Functions.Add(new TRenameFunction());
			Functions.Add(new TResetFunction());
			Functions.Add(new TRetractFunction());
			Functions.Add(new TRetractStringFunction());
			Functions.Add(new TReturnFunction());
			Functions.Add(new TRunFunction());
			Functions.Add(new TSaveFunction());
			Functions.Add(new TSaveFactsFunction());
			Functions.Add(new TSetFactDuplicationFunction());
			Functions.Add(new TStoreFunction());
			Functions.Add(new TTryFunction());
			Functions.Add(new TThrowFunction());
			Functions.Add(new TUnwatchFunction());
			Functions.Add(new TVersionFunction());
			Functions.Add(new TWatchFunction());
			Functions.Add(new TWhileFunction());
			Functions.Add(new TCreateMFFunction());
			Functions.Add(new TDeleteMFFunction());
			Functions.Add(new TExplodeMFFunction());
			Functions.Add(new TFirstMFFunction());
			Functions.Add(new TImplodeMFFunction());
			Functions.Add(new TInsertMFFunction());
			Functions.Add(new TLengthMFFunction());
			Functions.Add(new TMemberMFFunction());
			Functions.Add(new TNthMFFunction());
			Functions.Add(new TReplaceMFFunction());
			Functions.Add(new TRestMFFunction());
			Functions.Add(new TSubSeqMFFunction());
			Functions.Add(new TSubSetpMFFunction());
			return;
		}
		
		/// <summary>
		/// Forces the StandardPackage unit's class constructor to run before this type is used.
		/// </summary>
		static TStandardPackage() { RuntimeHelpers.RunClassConstructor(typeof(StandardPackage).TypeHandle); }
		
		public TStandardPackage(Component AOwner) : base(AOwner)
		{
		}
		/// <summary>
		/// Metaclass whose parent is TUserPackage's metaclass instance, linking it to the base
		/// class's metaclass.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class TStandardPackageClass : TUserPackage.MetaClass
		{
			public static TStandardPackageClass Instance = new TStandardPackageClass();
			public TStandardPackageClass()
			{
				FInstanceTypeHandle = typeof(TStandardPackage).TypeHandle;
				FClassParent = TUserPackage.MetaClass.Instance;
			}
			
			/// <summary>
			/// Builds a TStandardPackage bound to AOwner.
			/// </summary>
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return new TStandardPackage(AOwner);
			}
			
		}
		
	}

	/// <summary>
	/// Function that asserts each argument's fact into the engine.
	/// </summary>
	public class TAssertFunction : TIEUserFunction
	{
		/// <summary>
		/// Each argument is resolved, its fact is cloned, the clone is resolved in the context, and
		/// the clone is asserted. Only the last Assert's return value is kept. With no arguments
		/// ret stays -1 and the result is FCFalse. Returns of 4, 5, -1 give FCFalse, while 4, -1, 7
		/// give integer 7.
		/// </summary>
		protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			int ret = -1;
			for (int I = 0; I < FunCall.ArgumentCount; I++)
			{
				// Cloning means Context.Resolve works on a copy rather than on the fact held by
				// the argument.
				IFact F = (IFact) FunCall[I].Resolve(Context).AsFact.Clone();
				Context.Resolve(F);
				ret = ((TInferenceEngine) Context.Engine).Assert(F, false);
			}
			if (ret != -1)
			{
				Result = new TIEValue(ret, TIEType.dtInteger);
			}
			else
			{
				Result = IEValue.FCFalse;
			}
			return;
		}
		
		/// <summary>
		/// Name and comment text come from StandardPackage resources, and the comment is built from
		/// IEConsts.CommentFormat with the comment text and function name. No argument-count limits
		/// are set here.
		/// </summary>
		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.AssertFunctionName);
			Comment = SysUtils.Format((string) IEConsts.CommentFormat, (object[]) new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.AssertComment), (object) FunctionName});
			ArgumentString = (string) " <fact>*";
			return;
		}
		
		/// <summary>
		/// Ensures the StandardPackage unit is initialized before the resource identifiers are
		/// read.
		/// </summary>
		static TAssertFunction() { RuntimeHelpers.RunClassConstructor(typeof(StandardPackage).TypeHandle); }
		
		public TAssertFunction()
		{
		}
		
		public TAssertFunction([TIEName] string AName) : base(AName)
		{
		}
		/// <summary>
		/// Metaclass with two factories: the parameterless override and a separate virtual overload
		/// that passes a name.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class TAssertFunctionClass : TIEUserFunction.MetaClass
		{
			public static TAssertFunction.TAssertFunctionClass Instance = new TAssertFunction.TAssertFunctionClass();
			public TAssertFunctionClass()
			{
				FInstanceTypeHandle = typeof(TAssertFunction).TypeHandle;
				FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			
			public override object __n44d8890f883820620ec58307()
			{
				return new TAssertFunction();
			}
			
			public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
			{
				return new TAssertFunction(AName);
			}
			
		}
		
	}

	/// <summary>
	/// Function that asserts facts given as strings.
	/// </summary>
	public class TAssertStringFunction : TIEUserFunction
	{
		/// <summary>
		/// FunCall[0] is read without a count check, so the minimum of one argument set in
		/// InitMetaData is required. The remaining arguments are asserted in order, and only the
		/// last return value is kept.
		/// </summary>
		protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			int ret = ((TInferenceEngine) Context.Engine).Assert(FunCall[0].Resolve(Context).AsString);
			for (int I = 1; I < FunCall.ArgumentCount; I++)
			{
				ret = ((TInferenceEngine) Context.Engine).Assert(FunCall[I].Resolve(Context).AsString);
			}
			// Set to an integer whatever ret is, with no -1 check: if "a" returns 3 and "b"
			// returns -1, the result is integer -1.
			Result = new TIEValue(ret, TIEType.dtInteger);
			return;
		}
		
		/// <summary>
		/// Requires at least one string argument, with no maximum set.
		/// </summary>
		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.AssertStringFunctionName);
			Comment = SysUtils.Format((string) IEConsts.CommentFormat, (object[]) new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.AssertStringComment), (object) FunctionName});
			ArgumentString = (string) " <string-expression>*";
			SetMinArgumentCount((int) 1);
			return;
		}
		
		static TAssertStringFunction() { RuntimeHelpers.RunClassConstructor(typeof(StandardPackage).TypeHandle); }
		
		public TAssertStringFunction()
		{
		}
		
		public TAssertStringFunction([TIEName] string AName) : base(AName)
		{
		}
		/// <summary>
		/// Metaclass that builds unnamed or named TAssertStringFunction instances.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class TAssertStringFunctionClass : TIEUserFunction.MetaClass
		{
			public static TAssertStringFunction.TAssertStringFunctionClass Instance = new TAssertStringFunction.TAssertStringFunctionClass();
			public TAssertStringFunctionClass()
			{
				FInstanceTypeHandle = typeof(TAssertStringFunction).TypeHandle;
				FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			
			public override object __n44d8890f883820620ec58307()
			{
				return new TAssertStringFunction();
			}
			
			public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
			{
				return new TAssertStringFunction(AName);
			}
			
		}
		
	}

	/// <summary>
	/// Function that runs a batch file through the engine.
	/// </summary>
	public class TBatchFunction : TIEUserFunction
	{
		/// <summary>
		/// The first argument is resolved to a string and passed as the file name to the engine's
		/// Batch. Its boolean result is mapped to FCTrue or FCFalse.
		/// </summary>
		protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			if (((TInferenceEngine) Context.Engine).Batch(FunCall[0].Resolve(Context).AsString))
			{
				Result = IEValue.FCTrue;
			}
			else
			{
				Result = IEValue.FCFalse;
			}
			return;
		}
		
		/// <summary>
		/// Minimum and maximum are both 1, so exactly one file-name argument is accepted.
		/// </summary>
		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.BatchFunctionName);
			Comment = SysUtils.Format((string) IEConsts.CommentFormat, (object[]) new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), StandardPackage.BatchComment), (object) FunctionName});
			ArgumentString = (string) " <filename>";
			SetMaxArgumentCount((int) 1);
			SetMinArgumentCount((int) 1);
			return;
		}
		
		static TBatchFunction() { RuntimeHelpers.RunClassConstructor(typeof(StandardPackage).TypeHandle); }
		
		public TBatchFunction()
		{
		}
		
		public TBatchFunction([TIEName] string AName) : base(AName)
		{
		}
		/// <summary>
		/// Metaclass that builds unnamed or named TBatchFunction instances, with TIEUserFunction's
		/// metaclass as parent.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class TBatchFunctionClass : TIEUserFunction.MetaClass
		{
			public static TBatchFunction.TBatchFunctionClass Instance = new TBatchFunction.TBatchFunctionClass();
			public TBatchFunctionClass()
			{
				FInstanceTypeHandle = typeof(TBatchFunction).TypeHandle;
				FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			
			public override object __n44d8890f883820620ec58307()
			{
				return new TBatchFunction();
			}
			
			public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
			{
				return new TBatchFunction(AName);
			}
			
		}
		
	}
}
