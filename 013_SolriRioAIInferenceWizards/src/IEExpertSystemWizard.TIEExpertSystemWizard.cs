using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using SolriRio.AI.Inference.Wizards.Units;
using SolriRio.Common;
using System.Runtime.CompilerServices;
using SolriRio.AI.Inference;

namespace SolriRio.AI.Inference.Wizards {
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")]
	public class TIEExpertSystemWizard : Component {
		/// <summary>The class reference of TIEExpertSystemWizard.</summary>
		public class TIEExpertSystemWizardMeta : Borland.Delphi.TClass
		{
			public static TIEExpertSystemWizardMeta Instance = new TIEExpertSystemWizardMeta();
			public TIEExpertSystemWizardMeta() { FInstanceTypeHandle = typeof(TIEExpertSystemWizard).TypeHandle; }
		}
		#region Private/Protected methods
		internal void SetEngine(TInferenceEngine Value) {
			if ( !Object.Equals(Value, FEngine) ) {
				// The free notification is dropped from the old engine before the field is
				// replaced and requested from the new one after, so Notification only ever matches
				// the engine currently held.
				if ( Engine != null )
					Engine.RemoveFreeNotification(this);
				FEngine = Value;
				if ( Engine != null )
					Engine.FreeNotification(this);
				Change();
			}
		}
		internal void SetItemIndex(int Value) {
			// Equality is tested against the raw value before clamping, so an out-of-range value
			// that clamps to the current index still raises Change.
			if ( Value != FItemIndex ) {
				// Clamps rather than rejects: anything below -1 becomes -1 (no selection), and
				// anything past the end becomes Count - 1, e.g. 7 with 3 domains gives 2. With no
				// domains that is -1.
				if ( Value < -1 ) 
					FItemIndex = -1;
					else
						if ( Value >= FDomains.Count ) 
							FItemIndex = FDomains.Count - 1;
							else FItemIndex = Value;
				Change();
			}
		}
		/// <summary>
		/// Copies the contents into the list this component owns instead of taking the passed
		/// instance, so the field never changes identity and its change handler stays attached.
		/// </summary>
		internal void SetDomains(TIEESDomains Value) {
			FDomains.Assign(Value);
		}
		internal void SetDescriptions(TIEESDescriptions Value) {
			FDescriptions.Assign(Value);
		}
		internal void SetInstructionsDomain(TIEESDescriptions Value) {
			FInstructionsDomain.Assign(Value);
		}
		internal void SetInstructionsFacts(TIEESDescriptions Value) {
			FInstructionsFacts.Assign(Value);
		}
		internal void SetInstructionsFT(TIEESDescriptions Value) {
			FInstructionsFT.Assign(Value);
		}
		internal void SetInstructionsRules(TIEESDescriptions Value) {
			FInstructionsRules.Assign(Value);
		}
		internal void SetInstructionsTypes(TIEESDescriptions Value) {
			FInstructionsTypes.Assign(Value);
		}
		protected internal virtual void ChangeHandler(object Sender) {
			Change();
		}
		/// <summary>
		/// Suppressed while UpdateCount is positive; EndUpdate sends the deferred notification.
		/// </summary>
		protected internal virtual void Change() {
			if ( UpdateCount <= 0 )
				if ( FOnChange != null )
					FOnChange(this);
		}
		#endregion Private/Protected methods
		protected internal int UpdateCount {
			get {
				return FUpdateCount;
			}
		}
		/// <summary>
		/// A null domain means the change is not tied to one domain and is reported as a general
		/// Change; otherwise only OnDomainChange fires, and neither fires during an update batch.
		/// </summary>
		protected internal virtual void DomainChange(TIEESDomain Domain) {
			if ( UpdateCount <= 0 )
				if ( Domain == null )
					Change();
				else 
					if ( FOnDomainChange != null )
							FOnDomainChange(this, Domain);
		}
		/// <summary>
		/// Unlike DomainChange, selection changes are raised even while an update batch is open.
		/// </summary>
		protected internal virtual void DomainSelectionChange(TIEESDomain Domain) {
			if ( FOnDomainSelectionChange != null )
				FOnDomainSelectionChange(this, Domain);
		}
		protected internal virtual void Notification(Component AComponent, TOperation Operation) {
			TComponentHelper.Notification(this, AComponent, Operation);
			// When the linked engine is destroyed the property is cleared through SetEngine, which
			// also raises Change; without this the field would keep a reference to a freed
			// component.
			if ( ( Operation == TOperation.opRemove ) && Object.Equals(AComponent, Engine) )
				Engine = null;
		}
		public TIEExpertSystemWizard(Component AOwner) {
			TComponentHelper.Create(this, AOwner);
			FItemIndex = -1;
			// Each description list gets ChangeHandler so edits to its items surface as this
			// component's Change; the domain list is given no handler here.
			FDescriptions = new TIEESDescriptions(this, typeof(TIEESDescriptionItem));
			FDescriptions.set_OnChange(new TNotifyEvent(ChangeHandler));
			FInstructionsDomain = new TIEESDescriptions(this, typeof(TIEESDescriptionItem));
			FInstructionsDomain.set_OnChange(new TNotifyEvent(ChangeHandler));
			FInstructionsTypes = new TIEESDescriptions(this, typeof(TIEESDescriptionItem));
			FInstructionsTypes.set_OnChange(new TNotifyEvent(ChangeHandler));
			FInstructionsFacts = new TIEESDescriptions(this, typeof(TIEESDescriptionItem));
			FInstructionsFacts.set_OnChange(new TNotifyEvent(ChangeHandler));
			FInstructionsFT = new TIEESDescriptions(this, typeof(TIEESDescriptionItem));
			FInstructionsFT.set_OnChange(new TNotifyEvent(ChangeHandler));
			FInstructionsRules = new TIEESDescriptions(this, typeof(TIEESDescriptionItem));
			FInstructionsRules.set_OnChange(new TNotifyEvent(ChangeHandler));
			FDomains = new TIEESDomains(this, typeof(TIEESDomain));
		}
		#region Public virtual methods
		/// <summary>
		/// Handlers are cleared first so that clearing Engine and freeing the lists raises no
		/// events on subscribers; the flag makes repeated calls do nothing.
		/// </summary>
		public virtual void Dispose() {
			if ( !Disposed_ ) {
				FOnDomainChange = null;
				FOnDomainSelectionChange = null;
				FOnChange = null;
				Engine = null;
				FDescriptions.Free();
				FInstructionsDomain.Free();
				FInstructionsTypes.Free();
				FInstructionsFacts.Free();
				FInstructionsFT.Free();
				FInstructionsRules.Free();
				FDomains.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		public virtual void BeginUpdate() {
			FUpdateCount++;
		}
		/// <summary>
		/// Decrements unconditionally, so an unmatched call drives the counter below zero; Change
		/// and DomainChange stay silent while it is above zero, and only the transition to exactly
		/// zero fires one Change for the whole batch.
		/// </summary>
		public virtual void EndUpdate() {
			FUpdateCount--;
			if ( UpdateCount == 0 )
				Change();
		}
		#endregion Public virtual methods
		#region Published Properties
		[BrowsableAttribute(true)] public TIEESDescriptions Descriptions { get { return FDescriptions; } set { SetDescriptions(value); } }
		[BrowsableAttribute(true)] public TIEESDomains Domains { get { return FDomains; } set { SetDomains(value); } }
		[DefaultValue(-1), BrowsableAttribute(true)] public int ItemIndex { get { return FItemIndex; } set { SetItemIndex(value); } }
		[BrowsableAttribute(true)] public TIEESDescriptions InstructionsDomain { get { return FInstructionsDomain; } set { SetInstructionsDomain(value); } }
		[BrowsableAttribute(true)] public TIEESDescriptions InstructionsTypes { get { return FInstructionsTypes; } set { SetInstructionsTypes(value); } }
		[BrowsableAttribute(true)] public TIEESDescriptions InstructionsFacts { get { return FInstructionsFacts; } set { SetInstructionsFacts(value); } }
		[BrowsableAttribute(true)] public TIEESDescriptions InstructionsFT { get { return FInstructionsFT; } set { SetInstructionsFT(value); } }
		[BrowsableAttribute(true)] public TIEESDescriptions InstructionsRules { get { return FInstructionsRules; } set { SetInstructionsRules(value); } }
		[BrowsableAttribute(true)] public TInferenceEngine Engine { get { return FEngine; } set { SetEngine(value); } }
		#endregion Published Properties
		#region Published Events
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDomainEvent get_OnDomainChange() { return FOnDomainChange; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDomainChange(TDomainEvent Value) { FOnDomainChange = Value; }
		/// <summary>
		/// This event holds a single handler: add replaces any previous one, and remove clears it
		/// only when the same delegate instance is passed.
		/// </summary>
		public event TDomainEvent OnDomainChange { [MethodImpl(MethodImplOptions.Synchronized)] add { set_OnDomainChange(value); } [MethodImpl(MethodImplOptions.Synchronized)] remove { if (Object.ReferenceEquals(get_OnDomainChange(), value)) set_OnDomainChange(null); } }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDomainEvent get_OnDomainSelectionChange() { return FOnDomainSelectionChange; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDomainSelectionChange(TDomainEvent Value) { FOnDomainSelectionChange = Value; }
		public event TDomainEvent OnDomainSelectionChange { [MethodImpl(MethodImplOptions.Synchronized)] add { set_OnDomainSelectionChange(value); } [MethodImpl(MethodImplOptions.Synchronized)] remove { if (Object.ReferenceEquals(get_OnDomainSelectionChange(), value)) set_OnDomainSelectionChange(null); } }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange() { return FOnChange; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value) { FOnChange = Value; }
		public event TNotifyEvent OnChange { [MethodImpl(MethodImplOptions.Synchronized)] add { set_OnChange(value); } [MethodImpl(MethodImplOptions.Synchronized)] remove { if (Object.ReferenceEquals(get_OnChange(), value)) set_OnChange(null); } }
		#endregion Published Events
		public TIEESDescriptions FDescriptions;
		public TIEESDescriptions FInstructionsDomain;
		public TIEESDescriptions FInstructionsTypes;
		public TIEESDescriptions FInstructionsFacts;
		public TIEESDescriptions FInstructionsFT;
		public TIEESDescriptions FInstructionsRules;
		public TIEESDomains FDomains;
		public TInferenceEngine FEngine;
		public int FItemIndex;
		public int FUpdateCount;
		public TDomainEvent FOnDomainChange;
		public TDomainEvent FOnDomainSelectionChange;
		public TNotifyEvent FOnChange;
		private bool Disposed_;
	}
	// Constructor-only copies of the item classes, left out of the build: the full copies built are
	// TIEESDescriptionItem, TIEESStructureItem, TIEESDomain (IEESCollectionItem.cs) and TIEESTypeItem,
	// TIEESFactTemplateItem (InferenceOptimizedD100.cs).
#if IEWIZ_UNIT_COPIES
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")] 
	public class TIEESDescriptionItem : TCollectionItem {
		public TIEESDescriptionItem(TCollection Collection) : base(Collection) {
		}
	}
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")] 
	public class TIEESStructureItem : TGCollectionItem {
		public TIEESStructureItem(TCollection Collection) : base(Collection) {
		}
	}
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")] 
	public class TIEESDomain : TCollectionItem {
		public TIEESDomain(TCollection Collection) : base(Collection) {
		}
	}
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")] 
	public class TIEESTypeItem : TIEESStructureItem {
		public TIEESTypeItem(TCollection Collection) : base(Collection) {
		}
	}
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")] 
	public class TIEESFactTemplateItem : TIEESStructureItem {
		public TIEESFactTemplateItem(TCollection Collection) : base(Collection) {
		}
	}

#endif
}
