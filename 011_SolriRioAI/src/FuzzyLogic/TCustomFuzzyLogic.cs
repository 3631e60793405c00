/*
 * Base component for a fuzzy logic engine: it keeps rule text in an owned string list, hands that
 * text to an attached parser, and stores settings such as the threshold, the number of function
 * values and the inference, correlation and defuzzification choices. Setting Strings copies the
 * lines and calls Parse, which sends the whole text to Parser unless the component is loading.
 * Reading Strings first runs UpdateStrings when NeedsUpdate is set. The parser link is kept
 * consistent through free notifications, so Notification clears the reference when that parser
 * component is removed. The remaining members pass component, persistence and class-reference work
 * to the Borland helper classes, with explicit interface methods routing to the virtual ones so
 * overrides are honored.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.AI.FuzzyLogic.Units;
using TComponent = System.ComponentModel.Component;
using TPersistent = System.MarshalByRefObject;
using TClass = Borland.Delphi.__na21253d601aa31a4612b438b;
using IVclComponent = Borland.Vcl.__n540d45434920155a96117943;
using IVclPersistent = Borland.Vcl.__n55dcf512b8b3d981086a5e3e;

namespace SolriRio.AI.FuzzyLogic
{
	[TUnitName("SolriRio.AI.FuzzyLogic.FuzzyLogic")]
	public partial class TCustomFuzzyLogic : TComponent, IDisposable, IVclComponent, IVclPersistent
	{
		// Bit of the component state that is set while the component is being loaded
		private const int csLoading = 1;
		internal bool FAutoTerms;
		internal TFuzzyCorrelationMethod FCorrelationMethod;
		internal TDefuzzificationMethod FDefuzzificationMethod;
		internal TFuzzyInferenceMethod FInferenceMethod;
		/// <summary>
		/// Marks the rule text as stale; GetStrings checks it before returning the list, and both
		/// UpdateStrings and a successful Parse clear it.
		/// </summary>
		internal bool FNeedsUpdate;
		/// <summary>
		/// Kept at 2 or more by SetNumFunctionValues; the constructor starts it at 7.
		/// </summary>
		internal int FNumFunctionValues;
		internal TNotifyEvent FOnChange;
		/// <summary>
		/// Changed only through SetParser, so the free-notification registration always follows
		/// whichever parser is current.
		/// </summary>
		internal TCustomFuzzyLogicParser FParser;
		/// <summary>
		/// Owned list created in the constructor and freed in Dispose; setters copy lines into it
		/// with Assign rather than replacing the reference.
		/// </summary>
		internal TStrings FStrings;
		/// <summary>
		/// Held within 0.0 to 1.0 by SetThreshold; starts at 0.01.
		/// </summary>
		internal double FThreshold;
		internal TStrings FVariables;
		/// <summary>
		/// Set as the last step of Dispose so a second Dispose call does nothing.
		/// </summary>
		internal bool Disposed_;

		#region Property Setters

		/// <summary>
		/// Clamps only from below: 1, 0 or -5 become 2, while 9 stays 9. There is no upper limit
		/// and no change hook is called.
		/// </summary>
		internal void SetNumFunctionValues ([In] int Value)
		{
			if (Value < 2)
				FNumFunctionValues = 2;
			else
				FNumFunctionValues = Value;
		}

		/// <summary>
		/// Moves the free-notification registration from the old parser to the new one, so
		/// Notification can drop the reference when that parser is freed. Assigning the parser
		/// already held does nothing; assigning null only unregisters from the old one.
		/// </summary>
		internal void SetParser ([In] TCustomFuzzyLogicParser Value)
		{
			if (!object.Equals (Value, Parser))
			{
				if (Parser != null)
					Parser.RemoveFreeNotification (this);

				FParser = Value;

				if (Parser != null)
					Parser.FreeNotification (this);
			}
		}

		/// <summary>
		/// Copies the lines before parsing, so if no parser is assigned outside loading,
		/// EFzyException is thrown with the new text already stored.
		/// </summary>
		internal void SetStrings ([In] TStrings Value)
		{
			FStrings.Assign(Value);
			Parse ();
		}

		/// <summary>
		/// A pending update runs before the list is returned. The same owned list instance is
		/// returned each time, so edits made through it change this component's text directly.
		/// </summary>
		internal TStrings GetStrings ()
		{
			if (NeedsUpdate)
				UpdateStrings ();
			
			TStrings Result = FStrings;
			return Result;
		}

		/// <summary>
		/// Copies lines into the owned list; unlike SetStrings, no parse follows.
		/// </summary>
		internal void SetVariables ([In] TStrings Value)
		{
			FVariables.Assign (Value);
		}

		/// <summary>
		/// Calls ThresholdChanged whenever the incoming value differs from the stored one, even if
		/// clamping stores the same number: with Threshold at 1.0, setting 1.5 stores 1.0 again and
		/// still fires the hook. Setting -0.2 stores 0.0; setting 0.3 stores 0.3.
		/// </summary>
		internal void SetThreshold ([In, TFzyFloat] double Value)
		{
			if (Value != Threshold)
			{
				if (Value < 0.0f)
					FThreshold = 0.0;
				else
					if (Value > 1.0f)
					FThreshold = 1.0;
				else
					FThreshold = Value;

				ThresholdChanged ();
			}
		}

		#endregion

		#region virtual methods (protected)

		/// <summary>
		/// Runs the standard component handling first, then clears the parser link when the removed
		/// component is the current parser. Clearing goes through SetParser, which also unregisters
		/// this component from that parser.
		/// </summary>
		protected internal virtual void Notification (TComponent AComponent, TOperation Operation)
		{
			TComponentHelper.Notification (this, AComponent, Operation);

			if (Operation == TOperation.opRemove && object.Equals (AComponent, Parser))
				Parser = null;
		}

		// interfaced method
		void IVclComponent.Notification (TComponent AComponent, TOperation Operation)
		{
			// Forwarding to the virtual method means overrides in descendants receive calls made
			// through the interface; the other explicit interface members below follow the same
			// pattern.
			Notification (AComponent, Operation);
		}

		/// <summary>
		/// Empty hook called by SetThreshold after the new threshold is stored; descendants can
		/// override it.
		/// </summary>
		protected internal virtual void ThresholdChanged ()
		{
		}

		/// <summary>
		/// The base version rebuilds no text. It clears NeedsUpdate before the parser check, so if
		/// the check throws, the next read of Strings does not call UpdateStrings again.
		/// </summary>
		protected internal virtual void UpdateStrings ()
		{
			NeedsUpdate = false;
			
			// Masking ComponentState with csLoading skips the missing-parser error while the
			// component is being loaded.
			if (((int)TComponentHelper.get_ComponentState (this) & csLoading) == 0 && Parser == null)
                throw new EFzyException(Borland.Delphi.Units.System.LoadResString(typeof(FuzzyConsts), "SolriRio.AI.FuzzyLogic.FuzzyConsts:SParserUnassigned"));
		}

		#endregion

		#region Protected Properties

		protected internal bool NeedsUpdate
		{
			get
			{
				bool Result = FNeedsUpdate;
				return Result;
			}
			set
			{
				FNeedsUpdate = value;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// The enum settings keep their zero defaults. Both string lists belong to this component
		/// and are freed in Dispose.
		/// </summary>
		public TCustomFuzzyLogic (TComponent AOwner)
		{
			TComponentHelper.Create (this, AOwner);
			FNumFunctionValues = 7;
			FStrings = new TStringList();
			FVariables = new TStringList();
			((TStringList) Variables).CaseSensitive = false;
			FAutoTerms = true;
			FThreshold = 0.01;
		}

		/// <summary>
		/// Forces the static constructor of the FuzzyLogic unit class to run before this type is
		/// first used.
		/// </summary>
		static TCustomFuzzyLogic ()
		{
			RuntimeHelpers.RunClassConstructor (typeof(SolriRio.AI.FuzzyLogic.Units.FuzzyLogic).TypeHandle);
		}

		#endregion

		#region Destructor

		/// <summary>
		/// Setting Parser to null first unregisters the free notification while the lists still
		/// exist. The owned lists are then freed and the base component disposed.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				Parser = null;
				FStrings.Free();
				FVariables.Free();
				base.Dispose();
				// *** Always leave the following instruction at the end of the destructor!
				Disposed_ = true;
			}
		}

		#endregion
		#region public methods

		/// <summary>
		/// Does nothing while loading, leaving NeedsUpdate as it was. Otherwise a missing parser
		/// throws EFzyException. Reading Strings goes through GetStrings, so a pending update runs
		/// before the joined text is taken. NeedsUpdate is cleared only after the parser returns
		/// without throwing.
		/// </summary>
		public virtual void Parse()
		{
			if (((int)TComponentHelper.get_ComponentState (this) & csLoading) == 0)
			{
				if (Parser == null)
                    throw new EFzyException(Borland.Delphi.Units.System.LoadResString(typeof(FuzzyConsts), "SolriRio.AI.FuzzyLogic.FuzzyConsts:SParserUnassigned"));

				Parser.Parse(Strings.Text);
				NeedsUpdate = false;
			}
		}

		#endregion

		#region published properties

		/// <summary>
		/// Stored flag, on by default; this class only stores it.
		/// </summary>
		[Browsable(false)]
		public bool AutoTerms
		{
			get
			{
				bool Result = FAutoTerms;
				return Result;
			}
			set
			{
				FAutoTerms = value;
			}
		}

		/// <summary>
		/// This selection and the defuzzification and inference methods below are stored only;
		/// nothing in this class reads them.
		/// </summary>
		[Browsable(false)]
		public TFuzzyCorrelationMethod CorrelationMethod
		{
			get
			{
				TFuzzyCorrelationMethod Result = FCorrelationMethod;
				return Result;
			}
			set
			{
				FCorrelationMethod = value;
			}
		}

		[Browsable(false)]
		public TDefuzzificationMethod DefuzzificationMethod
		{
			get
			{
				TDefuzzificationMethod Result = FDefuzzificationMethod;
				return Result;
			}
			set
			{
				FDefuzzificationMethod = value;
			}
		}

		/// <summary>
		/// The setter goes through SetThreshold, so clamping and the ThresholdChanged hook apply to
		/// every assignment.
		/// </summary>
		[Browsable(false)]
		[TFzyFloat]
		public double Threshold
		{
			[return: TFzyFloat]
			get
			{
				double Result = FThreshold;
				return Result;
			}
			[param: In, TFzyFloat]
			set
			{
				SetThreshold(value);
			}
		}

		[Browsable(false)]
		public TFuzzyInferenceMethod InferenceMethod
		{
			get
			{
				TFuzzyInferenceMethod Result = FInferenceMethod;
				return Result;
			}
			set
			{
				FInferenceMethod = value;
			}
		}

		/// <summary>
		/// Assigning goes through SetNumFunctionValues, so any value below 2 is stored as 2.
		/// </summary>
		[Browsable(false)]
		public int NumFunctionValues
		{
			get
			{
				int Result = FNumFunctionValues;
				return Result;
			}
			[param: In]
			set
			{
				SetNumFunctionValues(value);
			}
		}

		/// <summary>
		/// Synchronized instance methods lock on the component, so reading and writing the handler
		/// are serialized with the event accessors.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			TNotifyEvent Result = FOnChange;
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			FOnChange = Value;
		}

		/// <summary>
		/// Holds a single handler: add replaces whatever was stored, and remove clears the field
		/// only when it is passed the handler currently stored, otherwise leaving it unchanged.
		/// </summary>
		[Browsable(false)]
		public event TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnChange() == (object)value)
				{
					set_OnChange (null);
				}
			}
		}

		/// <summary>
		/// Assignments run through SetParser to keep free notifications paired with the current
		/// parser.
		/// </summary>
		[Browsable(false)]
		public TCustomFuzzyLogicParser Parser
		{
			get
			{
				TCustomFuzzyLogicParser Result = FParser;
				return Result;
			}
			[param: In]
			set
			{
				SetParser(value);
			}
		}

		/// <summary>
		/// The getter returns the owned list itself; the setter copies lines into it.
		/// </summary>
		[Browsable(false)]
		public TStrings Variables
		{
			get
			{
				TStrings Result = FVariables;
				return Result;
			}
			[param: In]
			set
			{
				SetVariables(value);
			}
		}

		/// <summary>
		/// Reading may run UpdateStrings first; writing copies the lines and parses at once.
		/// </summary>
		[Browsable(false)]
		public TStrings Strings
		{
			get
			{
				TStrings Result = GetStrings();
				return Result;
			}
			[param: In]
			set
			{
				SetStrings(value);
			}
		}

		#endregion

		#region inherited methods

		[return: TComponentName]
		protected internal string GetName()
		{
			// From here on each member passes the call to TComponentHelper, TPersistentHelper or
			// TObjectHelper with this instance or class reference, giving the class standard
			// naming, streaming, ownership, action and designer behavior.
			return TComponentHelper.GetName(this);
		}

		[return: TComponentName]
		[SpecialName]
		public string get_Name()
		{
			string Result = GetName();
			return Result;
		}

		protected internal virtual void SetName ([In, TComponentName] string NewName)
		{
			TComponentHelper.SetName (this, NewName);
		}

		// interfaced method
		void IVclComponent.SetName (string NewName)
		{
			SetName (NewName);
		}

		[SpecialName]
		public void set_Name ([In, TComponentName] string NewName)
		{
			SetName(NewName);
		}

		/// <summary>
		/// Reports whether the helper considers the Name property worth storing when the component
		/// is written.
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

		[Browsable(true)]
		[Variant]
		public object Tag
		{
			[return: Variant]
			get
			{
				object Result = GetTag();
				return Result;
			}
			[param: Variant]
			set
			{
				SetTag (value);
			}
		}

		protected internal void SetTag ([Variant] object Value)
		{
			TComponentHelper.SetTag (this, Value);
		}

		protected internal void ChangeName ([In, TComponentName] string NewName)
		{
			TComponentHelper.ChangeName (this, NewName);
		}

		protected internal virtual void DefineProperties (TFiler Filer)
		{
			TComponentHelper.DefineProperties (this, Filer);
		}

		// interfaced method
		void IVclPersistent.DefineProperties (TFiler Filer)
		{
			DefineProperties (Filer);
		}

		protected internal virtual void GetChildren (TGetChildProc Proc, TComponent Root)
		{
			TComponentHelper.GetChildren (this, Proc, Root);
		}

		// interfaced method
		void IVclComponent.GetChildren (TGetChildProc Proc, TComponent Root)
		{
			GetChildren (Proc, Root);
		}

		protected internal virtual TComponent GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}

		// interfaced method
		TComponent IVclComponent.GetChildOwner ()
		{
			return GetChildOwner ();
		}

		protected internal virtual TComponent GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}

		// interfaced method
		TComponent IVclComponent.GetChildParent ()
		{
			return GetChildParent ();
		}

		protected internal virtual TPersistent GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}

		// interfaced method
		TPersistent IVclPersistent.GetOwner ()
		{
			return GetOwner ();
		}

		protected internal TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject (this);
		}

		protected internal void HandleDisposed (Object Sender, EventArgs Args)
		{
			TComponentHelper.HandleDisposed (this, Sender, Args);
		}

		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}

		// interfaced method
		void IVclComponent.Loaded()
		{
			Loaded();
		}

		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated (this);
		}

		// interfaced method
		void IVclComponent.PaletteCreated ()
		{
			PaletteCreated ();
		}

		protected internal virtual void ReadState (TReader Reader)
		{
			TComponentHelper.ReadState (this, Reader);
		}

		// interfaced method
		void IVclComponent.ReadState (TReader Reader)
		{
			ReadState (Reader);
		}

		protected internal void SetAncestor (bool Value)
		{
			TComponentHelper.SetAncestor (this, Value);
		}

		protected internal void SetDesigning (bool Value, [DefaultParameterValue (true)] bool SetChildren /* = true */)
		{
			TComponentHelper.SetDesigning (this, Value, SetChildren);
		}

		protected internal void SetInline (bool Value)
		{
			TComponentHelper.SetInline (this, Value);
		}

		protected internal void SetDesignInstance (bool Value)
		{
			TComponentHelper.SetDesignInstance (this, Value);
		}

		protected internal virtual void SetChildOrder (TComponent Child, int Order)
		{
			TComponentHelper.SetChildOrder (this, Child, Order);
		}

		// interfaced method
		void IVclComponent.SetChildOrder (TComponent Child, int Order)
		{
			SetChildOrder (Child, Order);
		}

		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}

		// interfaced method
		void IVclComponent.Updating()
		{
			Updating();
		}

		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}

		// interfaced method
		void IVclComponent.Updated()
		{
			Updated();
		}

		protected internal virtual void ValidateRename (TComponent AComponent, [In] string CurName, [In] string NewName)
		{
			TComponentHelper.ValidateRename (this, AComponent, CurName, NewName);
		}

		// interfaced method
		void IVclComponent.ValidateRename(TComponent AComponent, string CurName, string NewName)
		{
			ValidateRename (AComponent, CurName, NewName);
		}

		protected internal virtual void ValidateContainer (TComponent AComponent)
		{
			TComponentHelper.ValidateContainer (this, AComponent);
		}

		// interfaced method
		void IVclComponent.ValidateContainer (TComponent AComponent)
		{
			ValidateContainer (AComponent);
		}

		protected internal virtual void ValidateInsert (TComponent AComponent)
		{
			TComponentHelper.ValidateInsert (this, AComponent);
		}

		// interfaced method
		void IVclComponent.ValidateInsert (TComponent AComponent)
		{
			ValidateInsert (AComponent);
		}

		protected internal virtual void WriteState (TWriter Writer)
		{
			TComponentHelper.WriteState (this, Writer);
		}

		// interfaced method
		void IVclComponent.WriteState (TWriter Writer)
		{
			WriteState (Writer);
		}

		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents (this);
		}

		public void Destroying()
		{
			TComponentHelper.Destroying (this);
		}

		public virtual bool ExecuteAction (TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction (this, Action);
		}

		public TComponent FindComponent ([In]String AName)
		{
			return TComponentHelper.FindComponent (this, AName);
		}

		/// <summary>
		/// SetParser calls this method on the parser, passing this component, so the parser
		/// notifies this component when it is freed.
		/// </summary>
		public void FreeNotification (TComponent AComponent)
		{
			TComponentHelper.FreeNotification (this, AComponent);
		}

		public void RemoveFreeNotification (TComponent AComponent)
		{
			TComponentHelper.RemoveFreeNotification (this, AComponent);
		}

		public TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator (this);
		}

		public virtual TComponent GetParentComponent()
		{
			return TComponentHelper.GetParentComponent (this);
		}

		public virtual string GetNamePath()
		{
			return TComponentHelper.GetNamePath (this);
		}

		public virtual bool HasParent()
		{
			return TComponentHelper.HasParent (this);
		}

		public void InsertComponent (TComponent AComponent)
		{
			TComponentHelper.InsertComponent (this, AComponent);
		}

		public void RemoveComponent (TComponent AComponent)
		{
			TComponentHelper.RemoveComponent (this, AComponent);
		}

		public virtual void SetParentComponent (TComponent Value)
		{
			TComponentHelper.SetParentComponent (this, Value);
		}

		public void SetSubComponent (bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent (this, IsSubComponent);
		}

		public virtual bool UpdateAction (TBasicAction Action)
		{
			return TComponentHelper.UpdateAction (this, Action);
		}

		public bool IsImplementorOf ([In][IInterface] object I)
		{
			return TComponentHelper.IsImplementorOf (this, I);
		}

		public bool ReferenceInterface ([In][IInterface] object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface (this, I, Operation);
		}

		/// <summary>
		/// Static forms take the target component as a parameter instead of using this instance.
		/// </summary>
		public static void ChangeComponentName (TComponent Instance, [In] string NewName)
		{
			TComponentHelper.ChangeComponentName (Instance, NewName);
		}

		public static void SetComponentParent (TComponent Instance, TComponent Parent)
		{
			TComponentHelper.SetComponentParent (Instance, Parent);
		}

		protected internal virtual void AssignTo (TPersistent Dest)
		{
			TPersistentHelper.AssignTo (this, Dest);
		}

		// interfaced method
		void IVclPersistent.AssignTo (TPersistent Dest)
		{
			AssignTo (Dest);
		}

		public virtual void Assign (TPersistent Source)
		{
			TPersistentHelper.Assign (this, Source);
		}

		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		#endregion
		#region inherited methods

		// From TObject class 

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType (typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// These class-level members receive a TCustomFuzzyLogicClass reference as Self rather than
		/// an instance.
		/// </summary>
		[TMethod (4u)]
		public static string ClassName(TCustomFuzzyLogicClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod (4u)]
		public static bool ClassNameIs(TCustomFuzzyLogicClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod (4u)]
		[return: TAliasType (typeof(TClass))]
		public static TClass ClassParent(TCustomFuzzyLogicClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod (4u)]
		public static Type ClassInfo(TCustomFuzzyLogicClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod (4u)]
		public static bool InheritsFrom(TCustomFuzzyLogicClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod (4u)]
		public static MemberInfo MethodAddress (TCustomFuzzyLogicClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress (Self, AName);
		}

		[TMethod (4u)]
		public static string MethodName( TCustomFuzzyLogicClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName (Self, ACode);
		}

		public Object FieldAddress([In] String AName)
		{
			return TObjectHelper.FieldAddress (this, AName);
		}

		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion

		/// <summary>
		/// Class reference for TCustomFuzzyLogic: its instance type handle is set to
		/// TCustomFuzzyLogic, and a single shared Instance is built by the static constructor.
		/// </summary>
		[CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TCustomFuzzyLogicClass : TClass
		{
			public static TCustomFuzzyLogicClass Instance;
			public TCustomFuzzyLogicClass ()
			{
				FInstanceTypeHandle = typeof(TCustomFuzzyLogic).TypeHandle;
			}

			static TCustomFuzzyLogicClass()
			{
				// Instance is assigned before the owning class's static constructor is forced, so
				// it exists by the time that constructor runs.
				Instance = new TCustomFuzzyLogic.TCustomFuzzyLogicClass ();

				// Force the static ctor of the owning class to run.
				RuntimeHelpers.RunClassConstructor (typeof(TCustomFuzzyLogic).TypeHandle);
			}

			/// <summary>
			/// Builds a new TCustomFuzzyLogic with the given owner and returns it typed as object.
			/// </summary>
			public virtual Object __n44d8890f883820620ec58307 (TComponent AOwner)
			{
				object Result = new TCustomFuzzyLogic(AOwner);
				return Result;
			}

			/// <summary>
			/// Passes the registration flag and the two identifiers to TComponentHelper together
			/// with this class reference.
			/// </summary>
			protected internal virtual void UpdateRegistry (bool Register, [In] string ClassID, [In] string ProgID)
			{
				TComponentHelper.UpdateRegistry (this, Register, ClassID, ProgID);
			}
		}
	}
}
