/*
 * Provides two design-time collection items for an expert-system wizard. The first edits one
 * fact-template slot: its name, allowed type set, default text, and an optional defined type. The
 * second edits one rule: its salience, flags, action text and patterns. Each setter fires a change
 * notice only when the value actually differs. AssignTo copies an item into an engine object
 * (TFactSlot or TRule), parsing default text or actions through the engine reached via the owning
 * collection. Assign copies settings back from engine objects or from a peer item. The slot item
 * follows its defined type through free notifications, so freeing that type clears the reference.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.AI.Inference.Units;
using SolriRio.AI.Inference.Wizards.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
using System;
using System.ComponentModel;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolriRio.AI.Inference.Wizards
{
	/// <summary>
	/// One slot of a fact template as edited in the wizard; its settings become a TFactSlot through
	/// AssignTo or GetFactSlot.
	/// </summary>
	[TUnitName("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")]
	public class TIEESTemplateSlotItem : TGCollectionItem
	{
		/// <summary>The class reference of TIEESTemplateSlotItem.</summary>
		public class TIEESTemplateSlotItemMeta : TGCollectionItem.MetaClass
		{
			public static TIEESTemplateSlotItemMeta Instance = new TIEESTemplateSlotItemMeta();
			public TIEESTemplateSlotItemMeta() { FInstanceTypeHandle = typeof(TIEESTemplateSlotItem).TypeHandle; FClassParent = TGCollectionItem.MetaClass.Instance; }
			/// <summary>
			/// Returns a new TIEESTemplateSlotItem owned by Collection.
			/// </summary>
			public override object __n44d8890f883820620ec58307(TCollection Collection) => new TIEESTemplateSlotItem(Collection);
		}
		internal string FValue;
		/// <summary>
		/// Defined type the slot may take its types from; this item registers for its free
		/// notification so Notification can drop the reference.
		/// </summary>
		internal TIEESTypeItem FSlotType;
		internal string FName;
		/// <summary>
		/// When true and FSlotType is set, AssignTo derives the slot types and default from
		/// FSlotType instead of FIETypes.
		/// </summary>
		internal bool FDefinedType;
		internal TIETypes FIETypes;
		internal bool FMultiSlot;
		internal bool FDefaultDynamic;

		internal TIEESTemplateSlots GetCollection()
		{
			return (base.Collection as TIEESTemplateSlots);
		}

		internal void SetName([In] string Value)
		{
			// An equal name returns early with no change notice; String.Compare here is
			// case-sensitive.
			if (String.Compare(Value, Name) != 0)
			{
				// Pos is 1-based, so any space anywhere rejects the name with EIEException and
				// FName keeps its old value; other whitespace is not checked.
				if (Borland.Delphi.Units.System.Pos(" ", Value) > 0)
					throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), IEConsts.SBadSlotName), new System.Object[] { Value }));

				FName = Value;
				Changed(false);
			}
		}

		internal void SetSlotType([In] TIEESTypeItem Value)
		{
			// The old type is unsubscribed before the switch and the new one subscribed after, so
			// only the current type can notify this item.
			if (!System.Object.Equals(Value, FSlotType))
			{
				if (SlotType != null)
					SlotType.RemoveFreeNotification(this);
				FSlotType = Value;
				if (SlotType != null)
					SlotType.FreeNotification(this);
				Changed(false);
			}
		}

		internal void SetValue([In] string Value)
		{
			if (String.Compare(FValue, Value) != 0)
			{
				FValue = Value;
				Changed(false);
			}
		}

		internal void SetDefinedType([In] bool Value)
		{
			if (Value != DefinedType)
			{
				FDefinedType = Value;
				Changed(false);
			}
		}

		internal void SetIETypes([In] TIETypes Value)
		{
			if (Value != IETypes)
			{
				FIETypes = Value;
				Changed(false);
			}
		}

		internal void SetMultiSlot([In] bool Value)
		{
			if (Value != MultiSlot)
			{
				FMultiSlot = Value;
				Changed(false);
			}
		}

		internal void SetDefaultDynamic([In] bool Value)
		{
			if (Value != DefaultDynamic)
			{
				FDefaultDynamic = Value;
				Changed(false);
			}
		}

		protected internal override void AssignTo(MarshalByRefObject Dest)
		{
			if (Dest is TFactSlot)
			{
				(Dest as TFactSlot).Name = Name;
				(Dest as TFactSlot).SlotType = IETypes;
				IIEValue V;

				// The types come from the defined type: if its base types include dtFuzzy the slot
				// gets dtFuzzy alone, otherwise its base types plus IEAlwaysValidTypes.
				if ((DefinedType) && (SlotType != null))
				{
					(Dest as TFactSlot).ExtendedTypeInfo = SlotType.GetType();
					// As the text reader does, the slot takes its types from the defined type (a
					// fuzzy one: fuzzy only), and without a default the first value it allows.
					if ((Dest as TFactSlot).ExtendedTypeInfo != null)
						(Dest as TFactSlot).SlotType = ((Dest as TFactSlot).ExtendedTypeInfo.BaseTypes & TIETypes.dtFuzzy) != 0 ? TIETypes.dtFuzzy : (Dest as TFactSlot).ExtendedTypeInfo.BaseTypes | IEConsts.IEAlwaysValidTypes;
					// Blank or whitespace-only default text yields CreateValidDefault(MultiSlot);
					// any other text is parsed by the defined type.
					V = SysUtils.Trim(Value) == "" ? (Dest as TFactSlot).CreateValidDefault(MultiSlot) : SlotType.GetValue(Value, (Dest as TFactSlot).ExtendedTypeInfo);
				}
				else
				if ((Collection == null) || (!(Collection.Structure is TIEESFactTemplateItem)) ||
				(((Collection.Structure as TIEESFactTemplateItem)).Engine == null))
					V = IEExpertSystemWizard.GetValueFromString(Value, MultiSlot, null);
				else
				{
					// With an engine reachable, a null parse result becomes FCNil and is then
					// resolved in the engine's global context.
					V = IEExpertSystemWizard.GetValueFromString(Value, MultiSlot, (Collection.Structure as TIEESFactTemplateItem).Engine);
					if (V == null)
						V = IEValue.FCNil;
					V = V.Resolve((Collection.Structure as TIEESFactTemplateItem).Engine.GlobalContext);
				}

				// Applied after the type choice above, so multi-slot bits are added to
				// defined-type slots as well.
				if (MultiSlot)
					(Dest as TFactSlot).SlotType = (Dest as TFactSlot).SlotType | IEConsts.IEMultiSlotTypes;

				(Dest as TFactSlot).SlotDefault = V.Resolve(null);
				(Dest as TFactSlot).DefaultDynamic = DefaultDynamic;
			}
			else
				base.AssignTo(Dest);
		}

		protected internal override string GetDisplayName()
		{
			string Result = Name;
			// An empty name falls back to the base display name.
			if (String.Compare(Result, "") == 0)
				Result = base.GetDisplayName();
			return Result;
		}

		protected override void Notification(TGCollectionItem Item)
		{
			base.Notification(Item);
			// Setting SlotType to null goes through SetSlotType, which removes the notification
			// and fires Changed.
			if (System.Object.Equals(Item, FSlotType))
				SlotType = null;
		}

		protected internal void SetCollection([In] TIEESTemplateSlots Value)
		{
			base.Collection = Value;
		}
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			// DefType is written only while a slot type is set, and stores that type by its name.
			Filer.DefineProperty("DefType", LoadDefTypeProperty, StoreDefTypeProperty, SlotType != null);
		}

		/// <summary>
		/// Always reads the string; the name is looked up in the owning domain's DefTypes, and an
		/// unknown name or a missing owner chain leaves SlotType unchanged.
		/// </summary>
		protected internal void LoadDefTypeProperty(TReader Reader)
		{
			int I;
			string S = Reader.ReadString();
			if ((Collection != null) && (Collection.Structure != null) && ((Collection.Structure as TIEESFactTemplateItem).Collection != null) &&
			((Collection.Structure as TIEESFactTemplateItem).Collection.Domain != null))
			{
				I = (Collection.Structure as TIEESFactTemplateItem).Collection.Domain.DefTypes.IndexOf(S);
				if (I > -1)
					SlotType = (Collection.Structure as TIEESFactTemplateItem).Collection.Domain.DefTypes[I];
			}
		}

		protected internal void StoreDefTypeProperty(TWriter Writer)
		{
			// Called only when SlotType is non-null, because DefineProperties passes that as the
			// store flag.
			Writer.WriteString(SlotType.Name);
		}
		/// <summary>
		/// Fields are copied directly with no change notices; the slot type goes through
		/// SetSlotType so free notifications move to the new type.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TIEESTemplateSlotItem)
			{
				FDefaultDynamic = (Source as TIEESTemplateSlotItem).DefaultDynamic;
				FValue = (Source as TIEESTemplateSlotItem).Value;
				FName = (Source as TIEESTemplateSlotItem).Name;
				FMultiSlot = (Source as TIEESTemplateSlotItem).MultiSlot;
				FDefinedType = (Source as TIEESTemplateSlotItem).DefinedType;
				FIETypes = (Source as TIEESTemplateSlotItem).IETypes;
				SetSlotType((Source as TIEESTemplateSlotItem).FSlotType);
			}
			else
				base.Assign(Source);
		}


		/// <summary>
		/// The multi-slot flag comes from the slot-type bits, and the value from the default's
		/// text. DefinedType becomes true only if the extended type's name is found in the owner
		/// domain's DefTypes.
		/// </summary>
		public void Assign(IFactSlot Source)
		{
			FName = Source.Name;
			FMultiSlot = (Source.SlotType & IEConsts.IEMultiSlotTypes) != 0;
			FIETypes = Source.SlotType;
			FDefaultDynamic = Source.DefaultDynamic;
			FValue = Source.SlotDefault.ToString;
			FDefinedType = false;
			SlotType = null;
			if ((Source.ExtendedTypeInfo != null) && (Collection != null) && ((Collection as TPersistent).GetOwner() as TIEESFactTemplateItem != null) &&
			(((Collection as TPersistent).GetOwner() as TIEESFactTemplateItem).Collection != null) && ((Collection as TPersistent).GetOwner() as TIEESFactTemplateItem).Collection.Domain != null)
			{
				int I = ((Collection as TPersistent).GetOwner() as TIEESFactTemplateItem).Collection.Domain.DefTypes.IndexOf(Source.ExtendedTypeInfo.Name);
				FDefinedType = I > -1;
				if (DefinedType)
					SlotType = ((Collection as TPersistent).GetOwner() as TIEESFactTemplateItem).Collection.Domain.DefTypes[I];
			}
		}

		/// <summary>
		/// Starts with IESlotTypes and an empty name and value; DefinedType, MultiSlot and
		/// DefaultDynamic start false.
		/// </summary>
		public TIEESTemplateSlotItem(TCollection Collection) : base(Collection)
		{
			FIETypes = IEConsts.IESlotTypes;
			FName = "";
			FValue = "";
		}

		/// <summary>
		/// SlotType is cleared first to drop the free notification; the Disposed_ guard makes
		/// repeated calls no-ops.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				SlotType = null;
				base.Destroy();
				Disposed_ = true;
			}
		}

		public virtual void Disable()
		{
			if (SlotType != null)
				SlotType.Disable();
		}

		public virtual void Enable()
		{
			if (SlotType != null)
				SlotType.Enable();
		}

		/// <summary>
		/// Returns null when no engine is reachable through the collection's structure; otherwise
		/// returns a new TFactSlot for FT filled by AssignTo.
		/// </summary>
		public IFactSlot GetFactSlot(TFactTemplate FT)
		{
			TFactSlot Result;
			if ((Collection == null) || (!(Collection.Structure is TIEESFactTemplateItem)) ||
			((Collection.Structure as TIEESFactTemplateItem).Engine == null))
				Result = null;
			else
			{
				Result = new TFactSlot(FT);
				AssignTo(Result);
			}

			return Result;
		}

		/// <summary>
		/// With DefinedType true, the slot is invalid if its type is missing, invalid or disabled.
		/// With it false, the slot is invalid only if IETypes is 0. In both cases an empty name is
		/// also invalid.
		/// </summary>
		public virtual bool IsValid()
		{
			int RC;
			if (((!DefinedType) || (SlotType == null) || (!SlotType.IsValid()) || (!SlotType.Enabled)) &&
			((DefinedType) || (IETypes == 0)))
				RC = 0;
			else
			if (String.Compare(Name, "") == 0)
				RC = 0;
			else
				RC = 1;

			return RC != 0;
		}


		[Browsable(false)]
		public TIEESTemplateSlots Collection
		{
			get
			{
				return GetCollection();
			}

			[param: In]
			set
			{
				SetCollection(value);
			}
		}


		[Browsable(true)]
		public string Name
		{
			get
			{
				return FName;
			}

			[param: In]
			set
			{
				SetName(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool MultiSlot
		{
			get
			{
				return FMultiSlot;
			}

			[param: In]
			set
			{
				SetMultiSlot(value);
			}
		}

		[Browsable(true)]
		public bool DefinedType
		{
			get
			{
				return FDefinedType;
			}

			[param: In]
			set
			{
				SetDefinedType(value);
			}
		}

		[Browsable(true)]
		[DefaultValue(15870)]
		public TIETypes IETypes
		{
			get
			{
				return FIETypes;
			}

			[param: In]
			set
			{
				SetIETypes(value);
			}
		}

		public TIEESTypeItem SlotType
		{
			get
			{
				return FSlotType;
			}

			[param: In]
			set
			{
				SetSlotType(value);
			}
		}

		/// <summary>
		/// Returns false; SlotType is persisted by name through the DefType property in
		/// DefineProperties.
		/// </summary>
		public bool stored_SlotType()
		{
			return false;
		}
		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool DefaultDynamic
		{
			get
			{
				return FDefaultDynamic;
			}

			[param: In]
			set
			{
				SetDefaultDynamic(value);
			}
		}

		[Browsable(true)]
		public string Value
		{
			get
			{
				return FValue;
			}

			[param: In]
			set
			{
				SetValue(value);
			}
		}
		/// <summary>
		/// Runs IEExpertSystemWizard's class constructor before this type is used.
		/// </summary>
		static TIEESTemplateSlotItem()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IEExpertSystemWizard).TypeHandle);
		}
	}

	/// <summary>
	/// One rule as edited in the wizard; AssignTo turns it into a TRule, parsing the action text
	/// against the variables its patterns bind.
	/// </summary>
	[TUnitName("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")]
	public class TIEESRuleItem : TIEESStructureItem
	{
		internal bool FOneShot;
		internal int FSalience;
		/// <summary>
		/// Owned list whose OnChange calls ChangeStrings; it is freed in Destroy.
		/// </summary>
		internal TStrings FActions;
		internal bool FRuleEnabled;
		/// <summary>
		/// Owned pattern collection created with this rule as owner.
		/// </summary>
		internal TIEESRulePatterns FPatterns;

		internal TIEESRules GetCollection()
		{
			return (base.Collection as TIEESRules);
		}

		internal void SetOneShot([In] bool Value)
		{
			if (Value != OneShot)
			{
				FOneShot = Value;
				Change();
			}
		}

		internal void SetSalience([In] int Value)
		{
			if (Value != Salience)
			{
				FSalience = Value;
				Change();
			}
		}

		/// <summary>
		/// Copies the content into the owned list rather than replacing it, so the OnChange wiring
		/// survives; SetPatterns works the same way.
		/// </summary>
		internal void SetActions([In] TStrings Value)
		{
			FActions.Assign(Value);
		}

		internal void SetPatterns([In] TIEESRulePatterns Value)
		{
			FPatterns.Assign(Value);
		}

		internal void SetRuleEnabled([In] bool Value)
		{
			if (Value != RuleEnabled)
			{
				FRuleEnabled = Value;
				Change();
			}
		}

		internal TIEESDomain GetDomain()
		{
			if (Collection == null)
				return null;
			else
				return Collection.Domain;
		}

		/// <summary>
		/// Without an engine only the header fields are copied. With one, local variables are
		/// gathered, pattern templates are registered, and the actions are parsed.
		/// </summary>
		protected internal override void AssignTo(MarshalByRefObject Dest)
		{
			if (Dest is TRule)
			{
				(Dest as TRule).RuleName = Name;
				(Dest as TRule).Comment = SysUtils.Trim(Comment.Text);
				(Dest as TRule).Enabled = RuleEnabled;
				(Dest as TRule).OneShot = OneShot;
				(Dest as TRule).Salience = Salience;
				if (Engine != null)
				{
					// Freed in the finally block even when building patterns or parsing actions
					// throws.
					TStrings LocalVars = new TStringList();
					try
					{
						int cnt = Patterns.Count - 1;
						for (int i = 0; i <= cnt; i++)
						{
							// Pattern and slot variables with empty names are skipped; each name
							// is bound as a TIEValue of type 4.
							if (String.Compare(Patterns[i].VarName, "") != 0)
								LocalVars.AddObject(Patterns[i].VarName, new TIEValue(Patterns[i].VarName, (TIEType)4));
							if (Patterns[i].Template != null)
							{
								int cnt1 = Patterns[i].Slots.Count - 1;
								for (int j = 0; j <= cnt1; j++)
								{
									if (String.Compare(Patterns[i].Slots[j].VarName, "") != 0)
										LocalVars.AddObject(Patterns[i].Slots[j].VarName, new TIEValue(Patterns[i].Slots[j].VarName, (TIEType)4));
								}
								// Each template-based pattern adds its fact template to the engine
								// before GetPattern is called for it.
								Engine.FactTemplates.Add(Patterns[i].Template.GetFactTemplate());
							}
							TIEPattern TmpPattern = Patterns[i].GetPattern();
							// Patterns whose GetPattern returns null are left out of the rule.
							if (TmpPattern != null)
								(Dest as TRule).Patterns.Add(TmpPattern);
						}
						// The rule-binding name is always added, even when no pattern binds any
						// variable.
						LocalVars.AddObject(IEConsts.SRuleBinding, new TIEValue(IEConsts.SRuleBinding, (TIEType)4));
						Engine.ParseRuleActions(Dest as TRule, LocalVars, Actions.Text);
					}
					finally
					{
						LocalVars.Free();
					}
				}
			}
			else
				base.AssignTo(Dest);
		}

		protected internal override void ChangeStrings(object Sender)
		{
			// Action text is checked by the engine before the base class handles the change; blank
			// text is skipped, and VerifyActions itself always returns true.
			if (Engine != null)
				VerifyActions();
			base.ChangeStrings(Sender);
		}

		protected internal virtual bool VerifyActions()
		{
			if ((Engine != null) && (String.Compare(SysUtils.Trim(Actions.Text), "") != 0))
				Engine.Parse(Actions.Text, false);
			return true;
		}

		protected internal void SetCollection([In] TIEESRules Value)
		{
			base.Collection = Value;
		}
		/// <summary>
		/// Any pattern change marks the whole rule as changed.
		/// </summary>
		protected internal virtual void UpdatePattern(TIEESRulePatternItem Item)
		{
			Change();
		}

		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TIEESRuleItem)
			{
				FOneShot = (Source as TIEESRuleItem).OneShot;
				FRuleEnabled = (Source as TIEESRuleItem).RuleEnabled;
				FSalience = (Source as TIEESRuleItem).Salience;
				FActions.Assign((Source as TIEESRuleItem).Actions);
				FPatterns.Assign((Source as TIEESRuleItem).Patterns);
			}
			else
			if (Source is TRule)
			{
				// Existing patterns are cleared first, so the item mirrors the TRule's patterns.
				Patterns.Clear();
				FName = (Source as TRule).RuleName;
				FOneShot = (Source as TRule).OneShot;
				FRuleEnabled = (Source as TRule).Enabled;
				FSalience = (Source as TRule).Salience;
				FComment.Text = (Source as TRule).Comment;
				Description = Comment;
				string Actns = "";
				int cnt = (Source as TRule).Actions.Count - 1;
				for (int i = 0; i <= cnt; i++)
					Actns = Actns + (Source as TRule).Actions[i] + RSConstants.NewLineString;
				int cnt1 = (Source as TRule).Patterns.Count - 1;
				for (int i = 0; i <= cnt1; i++)
					Patterns.Add().Assign((Source as TRule).Patterns[i]);
				try
				{
					// Setting the text fires OnChange and hence VerifyActions; any exception
					// raised here is discarded.
					Actions.Text = Actns;
				}
				catch
				{
				}

				// Returning here skips base.Assign for a TRule source.
				return;
			}
			base.Assign(Source);
		}

		/// <summary>
		/// Wires the actions list to ChangeStrings and starts the rule enabled.
		/// </summary>
		public TIEESRuleItem(TCollection Collection) : base(Collection)
		{
			FActions = new TStringList();
			(Actions as TStringList).OnChange = ChangeStrings;
			FPatterns = new TIEESRulePatterns(this, typeof(TIEESRulePatternItem));
			FRuleEnabled = true;
		}

		/// <summary>
		/// Frees the owned actions and patterns before the base destroy; Disposed_ guards repeat
		/// calls.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FActions.Free();
				FPatterns.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		public override string ToString()
		{
			// Without an engine the base text is returned. Otherwise a temporary TRule is filled
			// by AssignTo, rendered to text, and freed in finally.
			if (Engine == null)
				return base.ToString();
			else
			{
				TRule Rule = new TRule(Engine);
				try
				{
					AssignTo(Rule);
					return Rule.ToString();
				}
				finally
				{
					Rule.Free();
				}
			}
		}

		public override void Disable()
		{
			// The base is disabled first, then each pattern; Enable follows the same order.
			base.Disable();
			int cnt = Patterns.Count - 1;
			for (int i = 0; i <= cnt; i++)
				Patterns[i].Disable();
		}

		public override void Enable()
		{
			base.Enable();
			int cnt = Patterns.Count - 1;
			for (int i = 0; i <= cnt; i++)
				Patterns[i].Enable();
		}

		/// <summary>
		/// Fills the given rule in place and returns it; a null rule returns null with no work
		/// done.
		/// </summary>
		public TRule GetRule(TRule Rule)
		{
			TRule Result = Rule;
			if (Result != null)
				AssignTo(Rule);
			return Result;
		}

		public override bool IsValid()
		{
			int RC;
			// Valid only when the base check and the pattern collection's check both pass.
			if ((!base.IsValid()) || (!Patterns.IsValid()))
				RC = 0;
			else
				RC = 1;
			return RC != 0;
		}

		/// <summary>
		/// Forwards to each pattern in order.
		/// </summary>
		public virtual void UpdateSlots()
		{
			int cnt = Patterns.Count - 1;
			for (int i = 0; i <= cnt; i++)
				Patterns[i].UpdateSlots();
		}


		[Browsable(false)]
		public TIEESRules Collection
		{
			get
			{
				return GetCollection();
			}

			[param: In]
			set
			{
				SetCollection(value);
			}
		}

		[Browsable(false)]
		public TIEESDomain Domain
		{
			// Null while the item is in no collection.
			get
			{
				return GetDomain();
			}
		}

		[Browsable(true)]
		public TStrings Actions
		{
			get
			{
				return FActions;
			}

			[param: In]
			set
			{
				SetActions(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool OneShot
		{
			get
			{
				return FOneShot;
			}

			[param: In]
			set
			{
				SetOneShot(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool RuleEnabled
		{
			get
			{
				return FRuleEnabled;
			}

			[param: In]
			set
			{
				SetRuleEnabled(value);
			}
		}

		[Browsable(true)]
		public TIEESRulePatterns Patterns
		{
			get
			{
				return FPatterns;
			}

			[param: In]
			set
			{
				SetPatterns(value);
			}
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public int Salience
		{
			get
			{
				return FSalience;
			}

			[param: In]
			set
			{
				SetSalience(value);
			}
		}
		/// <summary>
		/// Runs IEExpertSystemWizard's class constructor before this type is used.
		/// </summary>
		static TIEESRuleItem()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IEExpertSystemWizard).TypeHandle);
		}
	}
}
