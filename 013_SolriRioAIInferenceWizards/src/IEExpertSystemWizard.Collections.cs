/*
 * Holds the typed collections that the expert-system wizard keeps its descriptions, defined types
 * and fact templates in. It also holds helpers that turn text typed by a user into
 * inference-engine values. Each collection wraps TOwnedCollection with a typed Add, Insert and
 * indexer that cast the base result with `as`, so an item of another class comes back as null
 * rather than throwing. TIEESDescriptions passes each item update to one OnChange handler.
 * TIEESTypes and TIEESFactTemplates pass each update to the TIEESDomain that owns them.
 * GetValueFromString trims the text, then either lets the engine parse it or splits it with
 * TokenizeString and classifies each token with GetElementaryValueFromString.
 */
namespace SolriRio.AI.Inference.Wizards
{
    using Borland.Delphi;
    using Borland.Vcl;
    using SolriRio.AI.Inference;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Carries the optional engine through the parsing helpers; GetValueFromString builds it and
    /// passes it by ref.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct _TIEESDomain 
    {
        public TInferenceEngine Engine;
    }

    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")]
    public delegate void TDomainEvent(Object Sender, TIEESDomain Domain);

    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")]
    public enum TESWizardSection : byte
    {
        eswsDescription = 0,
        eswsDomainInstructions = 1,
        eswsDomain = 2
    }

    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")]
    public enum TIEESDomainSection : byte
    {
        dsDescription = 0,
        dsSubDomain = 1,
        dsDefTypeInstructions = 2,
        dsDefType = 3,
        dsFTInstructions = 4,
        dsFactTemplates = 5,
        dsFactInstructions = 6,
        dsFacts = 7,
        dsRuleInstructions = 8,
        dsRules = 9
    }

    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")]
    public enum TIEESProblemType : byte
    {
        ptMonitoring = 0,
        ptControl = 1,
        ptAssessment = 2
    }

    /// <summary>
    /// Set form of TIEESProblemType: each flag is 1 shifted left by that member's ordinal, so
    /// ptControl (ordinal 1) is 2 and a set of ptMonitoring and ptAssessment is 5.
    /// </summary>
    [Serializable, Borland.Delphi.TUnitName("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard"), Borland.Delphi.TSetElementType(typeof(TIEESProblemType)), Flags]
    public enum TIEESProblemTypes : byte
    {
        ptMonitoring = 1,
        ptControl = 2,
        ptAssessment = 4
    }

    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")]
    public partial class TIEESDescriptions : TOwnedCollection
    {
        /// <summary>
        /// One handler slot, not a multicast list: adding a handler to OnChange overwrites it.
        /// </summary>
        internal TNotifyEvent FOnChange;
        /// <summary>
        /// Set once Destroy has run, so a second Destroy call does nothing.
        /// </summary>
        private bool Disposed_;
        static TIEESDescriptions()
        {
            // Runs the unit class's static constructor, and with it the static constructors of the
            // units that class lists, before this collection is used.
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Wizards.Units.IEExpertSystemWizard).TypeHandle);
        }

        public TIEESDescriptions(MarshalByRefObject AOwner, Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582 ItemClass) : base(AOwner, ItemClass)
        {
        }

		internal TIEESDescriptionItem GetItem(Int32 Index)
		{
			return base.get_Items(Index) as TIEESDescriptionItem;
		}

		internal void SetItem(Int32 Index, [In] TIEESDescriptionItem Value)
		{
			base.set_Items(Index, Value);
		}

		/// <summary>
		/// The base update runs first, then the handler, if any, gets the updated item as its
		/// sender.
		/// </summary>
		protected internal override void Update(Borland.Vcl.TCollectionItem Item)
		{
			base.Update(Item);
			if (FOnChange != null)
			{
				FOnChange(Item);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal TNotifyEvent get_OnChange()
		{
			return FOnChange;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal void set_OnChange(TNotifyEvent Value)
		{
			FOnChange = Value;
		}

		/// <summary>
		/// Add replaces any stored handler, so only the last subscriber is called; remove clears
		/// the slot only when given the handler that is stored now.
		/// </summary>
		[Browsable(false)]
		protected internal event TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnChange(value);
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnChange() == value)
				{
					set_OnChange(null);
				}
			}
		}

		/// <summary>
		/// Clears the handler before the base teardown; Disposed_ is set only after base.Destroy
		/// returns.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FOnChange = null;
				base.Destroy();
				Disposed_ = true;
			}
		}

		public TIEESDescriptionItem Add()
		{
			// Returns null when the base collection creates an item that is not a
			// TIEESDescriptionItem, which depends on the item class given to the constructor.
			return base.Add() as TIEESDescriptionItem;
		}

		public TIEESDescriptionItem Insert(Int32 Index)
		{
			return base.Insert(Index) as TIEESDescriptionItem;
		}

		[IndexerName("Items"), Browsable(false)]
		public TIEESDescriptionItem this[Int32 Index]
		{
			get
			{
				return GetItem(Index);
			}
			[param: In]
			set
			{
				SetItem(Index, value);
			}
		}

		[CLSCompliant(false), ComVisible(false)]
		public partial class TIEESDescriptionsMeta : Borland.Vcl.TOwnedCollection.__n8a68af197ef94bce945cea73
		{
			public static TIEESDescriptionsMeta Instance;
			static TIEESDescriptionsMeta()
			{
				// Instance is created first; then this line forces the collection's own static
				// constructor.
				Instance = new TIEESDescriptions.TIEESDescriptionsMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIEESDescriptions).TypeHandle);
			}

			public TIEESDescriptionsMeta()
			{
				FInstanceTypeHandle = typeof(TIEESDescriptions).TypeHandle;
				// Links this class record to the base TOwnedCollection record.
				FClassParent = Borland.Vcl.TOwnedCollection.__n8a68af197ef94bce945cea73.__nb235c1e93c71e7796b98d39c;
			}

			/// <summary>
			/// Builds a TIEESDescriptions from an owner and an item class; the Meta classes below
			/// follow the same pattern.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(System.MarshalByRefObject AOwner, Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582 ItemClass)
			{
				return new TIEESDescriptions(AOwner, ItemClass);
			}

		}

	}

    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")]
    public partial class TIEESStructureItems : TOwnedCollection
    {
        static TIEESStructureItems()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Wizards.Units.IEExpertSystemWizard).TypeHandle);
        }

        public TIEESStructureItems(MarshalByRefObject AOwner, Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582 ItemClass) : base(AOwner, ItemClass)
        {
        }

		internal TIEESStructureItem GetItem(Int32 Index)
		{
			return base.get_Items(Index) as TIEESStructureItem;
		}

		internal void SetItem(Int32 Index, [In] TIEESStructureItem Value)
		{
			base.set_Items(Index, Value);
		}

		/// <summary>
		/// For a TStrings target, replaces its lines with one line per item: the item's ToString
		/// text, with the item as the attached object. Other targets go to the base AssignTo.
		/// </summary>
		protected internal override void AssignTo(MarshalByRefObject Dest)
		{
			if (Dest is TStrings)
			{
				(Dest as TStrings).BeginUpdate();
				// EndUpdate sits in finally, so the list's update count is restored even if Clear
				// or AddObject throws.
				try
				{
					(Dest as TStrings).Clear();
					Int32 i;
					for (i = 0; i < Count; ++i)
					{
						(Dest as TStrings).AddObject(this[i].ToString(), this[i]);
					}
				}
				finally
				{
					(Dest as TStrings).EndUpdate();
				}
			}
			else
			{
				base.AssignTo(Dest);
			}
		}

		public TIEESStructureItem Add()
		{
			return base.Add() as TIEESStructureItem;
		}

		/// <summary>
		/// Linear scan with the C# string `==`, which is ordinal and case-sensitive. On duplicate
		/// names it returns the first index; on no match or an empty collection it returns -1.
		/// </summary>
		public Int32 IndexOf(String Name)
		{
			Int32 i;
			for (i = 0; i < Count; ++i)
			{
				if (this[i].Name == Name)
				{
					return i;
				}
			}
			return -1;
		}

		public TIEESStructureItem Insert(Int32 Index)
		{
			return base.Insert(Index) as TIEESStructureItem;
		}

		[IndexerName("Items"), Browsable(false)]
		public TIEESStructureItem this[Int32 Index]
		{
			get
			{
				return GetItem(Index);
			}
			[param: In]
			set
			{
				SetItem(Index, value);
			}
		}

        [ComVisible(false), CLSCompliant(false)]
        public partial class TIEESStructureItemsMeta : Borland.Vcl.TOwnedCollection.__n8a68af197ef94bce945cea73
		{
			public static TIEESStructureItemsMeta Instance;
			static TIEESStructureItemsMeta()
			{
				Instance = new TIEESStructureItems.TIEESStructureItemsMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIEESStructureItems).TypeHandle);
			}

			public TIEESStructureItemsMeta()
			{
				FInstanceTypeHandle = typeof(TIEESStructureItems).TypeHandle;
				FClassParent = Borland.Vcl.TOwnedCollection.__n8a68af197ef94bce945cea73.__nb235c1e93c71e7796b98d39c;
			}

			public virtual object __n44d8890f883820620ec58307(System.MarshalByRefObject AOwner, Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582 ItemClass)
			{
				return new TIEESStructureItems(AOwner, ItemClass);
			}

		}

	}

    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")]
    public partial class TIEESTypes : TIEESStructureItems
    {
        static TIEESTypes()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Wizards.Units.IEExpertSystemWizard).TypeHandle);
        }

        public TIEESTypes(MarshalByRefObject AOwner, Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582 ItemClass) : base(AOwner, ItemClass)
        {
        }

		/// <summary>
		/// Goes through the TIEESStructureItems indexer, so the item is cast twice: to
		/// TIEESStructureItem there and to TIEESTypeItem here. A mismatch gives null.
		/// </summary>
		internal TIEESTypeItem GetItem(Int32 Index)
		{
			return base[Index] as TIEESTypeItem;
		}

		internal void SetItem(Int32 Index, [In] TIEESTypeItem Value)
		{
			base[Index] = Value;
		}

		/// <summary>
		/// Null when the owner is not a TIEESDomain; it is looked up again on every read of Domain.
		/// </summary>
		internal TIEESDomain GetDomain()
		{
			return GetOwner() as TIEESDomain;
		}

		/// <summary>
		/// After the base update, gives the item to the owning domain's UpdateType; the `as` cast
		/// gives UpdateType null for any item that is not a TIEESTypeItem.
		/// </summary>
		protected internal override void Update(Borland.Vcl.TCollectionItem Item)
		{
			base.Update(Item);
			if (Domain != null)
			{
				Domain.UpdateType(Item as TIEESTypeItem);
			}
		}

		public TIEESTypeItem Add()
		{
			return base.Add() as TIEESTypeItem;
		}

		public TIEESTypeItem Insert(Int32 Index)
		{
			return base.Insert(Index) as TIEESTypeItem;
		}

		[IndexerName("Items"), Browsable(false)]
		public TIEESTypeItem this[Int32 Index]
		{
			get
			{
				return GetItem(Index);
			}
			[param: In]
			set
			{
				SetItem(Index, value);
			}
		}

		[Browsable(false)]
		public TIEESDomain Domain
		{
			get
			{
				return GetDomain();
			}
		}

        [ComVisible(false), CLSCompliant(false)]
        public partial class TIEESTypesMeta : TIEESStructureItems.TIEESStructureItemsMeta
		{
			/// <summary>
			/// `new` hides the inherited Instance, so TIEESTypesMeta.Instance and
			/// TIEESStructureItemsMeta.Instance are separate objects.
			/// </summary>
			public static new TIEESTypesMeta Instance;
			static TIEESTypesMeta()
			{
				Instance = new TIEESTypes.TIEESTypesMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIEESTypes).TypeHandle);
			}

			public TIEESTypesMeta()
			{
				FInstanceTypeHandle = typeof(TIEESTypes).TypeHandle;
				// Reading the parent's Instance runs that Meta's static constructor first, so the
				// parent record exists before it is linked.
				FClassParent = TIEESStructureItems.TIEESStructureItemsMeta.Instance;
			}

			public virtual object __n44d8890f883820620ec58307(System.MarshalByRefObject AOwner, Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582 ItemClass)
			{
				return new TIEESTypes(AOwner, ItemClass);
			}

		}

	}

    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")]
    public partial class TIEESFactTemplates : TIEESStructureItems
    {
        static TIEESFactTemplates()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Wizards.Units.IEExpertSystemWizard).TypeHandle);
        }

        public TIEESFactTemplates(MarshalByRefObject AOwner, Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582 ItemClass) : base(AOwner, ItemClass)
        {
        }

		internal TIEESFactTemplateItem GetItem(Int32 Index)
		{
			return base[Index] as TIEESFactTemplateItem;
		}

		internal void SetItem(Int32 Index, [In] TIEESFactTemplateItem Value)
		{
			base[Index] = Value;
		}

		internal TIEESDomain GetDomain()
		{
			return GetOwner() as TIEESDomain;
		}

		/// <summary>
		/// Same pattern as TIEESTypes.Update, but it calls the domain's UpdateFactTemplate.
		/// </summary>
		protected internal override void Update(Borland.Vcl.TCollectionItem Item)
		{
			base.Update(Item);
			if (Domain != null)
			{
				Domain.UpdateFactTemplate(Item as TIEESFactTemplateItem);
			}
		}

		public TIEESFactTemplateItem Add()
		{
			return base.Add() as TIEESFactTemplateItem;
		}

		public TIEESFactTemplateItem Insert(Int32 Index)
		{
			return base.Insert(Index) as TIEESFactTemplateItem;
		}

		[IndexerName("Items"), Browsable(false)]
		public TIEESFactTemplateItem this[Int32 Index]
		{
			get
			{
				return GetItem(Index);
			}
			[param: In]
			set
			{
				SetItem(Index, value);
			}
		}

		[Browsable(false)]
		public TIEESDomain Domain
		{
			get
			{
				return GetDomain();
			}
		}

        [CLSCompliant(false), ComVisible(false)]
        public partial class TIEESFactTemplatesMeta : TIEESStructureItems.TIEESStructureItemsMeta
		{
			public static new TIEESFactTemplatesMeta Instance;
			static TIEESFactTemplatesMeta()
			{
				Instance = new TIEESFactTemplates.TIEESFactTemplatesMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIEESFactTemplates).TypeHandle);
			}

			public TIEESFactTemplatesMeta()
			{
				FInstanceTypeHandle = typeof(TIEESFactTemplates).TypeHandle;
				FClassParent = TIEESStructureItems.TIEESStructureItemsMeta.Instance;
			}

			public virtual object __n44d8890f883820620ec58307(System.MarshalByRefObject AOwner, Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582 ItemClass)
			{
				return new TIEESFactTemplates(AOwner, ItemClass);
			}

		}

	}

}

namespace SolriRio.AI.Inference.Wizards.Units
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SolriRio.AI.FuzzyLogic.Units;
    using SolriRio.AI.Inference;
    using SolriRio.AI.Inference.Units;
    using SolriRio.AI.Inference.Wizards;
    using SolriRio.Common;
    using SolriRio.Common.Units;
    using System;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    public sealed class IEExpertSystemWizard
    {
		[Borland.Delphi.TResourceKeyString]
		public const String SInvalidNameValuePair = "SolriRio.AI.Inference.Wizards.IEExpertSystemWizard:SInvalidNameValuePair";

		[Borland.Delphi.TResourceKeyString]
		public const String SInvalidPatternOptions = "SolriRio.AI.Inference.Wizards.IEExpertSystemWizard:SInvalidPatternOptions";

		/// <summary>
		/// Three paths. With AllowMultiSlot and an engine, the engine parses the whole text.
		/// Without AllowMultiSlot, the whole text becomes one elementary value. With AllowMultiSlot
		/// but no engine, the text is split into tokens. Example without an engine: "  red green "
		/// trims to "red green" (length 9). The first token "red" ends at j=4; since 4 &lt; 9 a
		/// list starts. The next call skips the space and reads "green", returning 10, which ends
		/// the loop: the list is [red, green].
		/// </summary>
		public static IIEValue GetValueFromString(String Text, [DefaultParameterValue(false)] Boolean AllowMultiSlot, [DefaultParameterValue(null)] TInferenceEngine Engine)
		{
            _TIEESDomain i  = new _TIEESDomain();
            i.Engine = Engine;
			Text = SysUtils.Trim(Text);
			IIEValue Result;
			if (AllowMultiSlot && i.Engine != null)
			{
				// Any exception from ParseValue falls back to parsing the whole text as one
				// elementary value.
				try
				{
					Result = i.Engine.ParseValue(Text);
				}
				catch (Exception)
				{
					Result = GetElementaryValueFromString(ref i, Text);
				}
			}
			else
			{
				if (!AllowMultiSlot)
				{
					Result = GetElementaryValueFromString(ref i, Text);
				}
				else
				{
					String Token;
					// Positions are 1-based; j is the position just past the first token.
					Int32 j = TokenizeString(Text, 1, out Token);
					// The first token used the whole text, as with "42" (j=3, length 2), so a
					// single value is returned rather than a one-element list.
					if (j >= Text.Length)
					{
						Result = GetElementaryValueFromString(ref i, Token);
					}
					else
					{
						// Two or more tokens: each one is classified separately and added in
						// order.
						Result = new TIEValue();
						Result.AsList = new TValueVector();
						Result.AsList.Add(GetElementaryValueFromString(ref i, Token));
						do
						{
							j = TokenizeString(Text, j, out Token);
							Result.AsList.Add(GetElementaryValueFromString(ref i, Token));
						}
						while (j < Text.Length);
					}
				}
			}
			return Result;
		}

		/// <summary>
		/// The order of tests decides the type. "42" is an integer. "4.5", "1e3" and integers too
		/// large for Int32 become doubles. Text starting with "(" is parsed by the engine only when
		/// an engine is present. Otherwise, text without a space and not quoted becomes an atom.
		/// Everything else becomes a string, with one surrounding pair of quotes removed.
		/// </summary>
		internal static IIEValue GetElementaryValueFromString([In] ref _TIEESDomain i, String Text)
		{
			Int32 k;
			if (Int32.TryParse(Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out k))
			{
				return new TIEValue(k, TIEType.dtInteger);
			}
			Double D;
			if (Double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out D))
			{
				return new TIEValue(D);
			}
			if (Text.Length > 1 && Text[0] == '(' && i.Engine != null)
			{
				return i.Engine.ParseValue(Text);
			}
			// Pos is 1-based and returns 0 when no space occurs, so only single-word text can
			// become an atom.
			if (Borland.Delphi.Units.System.Pos(" ", Text) == 0)
			{
				// A lone `"` (length 1) does not count as quoted and becomes an atom.
				Boolean Quoted = Text.Length > 1 && Text[0] == '"' && Text[Text.Length - 1] == '"';
				if (!Quoted)
				{
					return new TIEValue(Text, TIEType.dtAtom);
				}
			}
			// Reached by text with a space or by quoted text; "(a b)" with no engine ends here as
			// the string "(a b)".
			if (Text.Length > 1 && Text[0] == '"' && Text[Text.Length - 1] == '"')
			{
				Text = Text.Substring(1, Text.Length - 2);
			}
			return new TIEValue(Text, TIEType.dtString);
		}

		/// <summary>
		/// Starting at 1-based position i, skips spaces and reads one token: up to the next space,
		/// or, when it starts with a quote, up to and including the closing quote. Returns the
		/// 1-based position just after the token. Example: for `"big dog" x` from 1, the scan stops
		/// at the closing quote (j=9), which is then included (j=10), giving the token `"big dog"`
		/// and a return value of 10. An unterminated quote takes the rest of the text.
		/// </summary>
		internal static Int32 TokenizeString(String Text, Int32 i, out String Token)
		{
			while (i <= Text.Length && Text[i - 1] == ' ')
			{
				i++;
			}
			Boolean Quoted;
			if (Text.Length >= i && Text[i - 1] == '"')
			{
				Quoted = true;
			}
			else
			{
				Quoted = false;
			}
			Int32 j;
			if (Quoted)
			{
				j = i + 1;
			}
			else
			{
				j = i;
			}
			// For a quoted token the scan starts one past the opening quote, so that quote does
			// not end the scan.
			while (j <= Text.Length && (Quoted && Text[j - 1] != '"' || !Quoted && Text[j - 1] != ' '))
			{
				j++;
			}
			if (Quoted && j <= Text.Length)
			{
				j++;
			}
			// i - 1 turns the 1-based start into a 0-based index; j - i is the token length,
			// including both quotes when quoted.
			Token = Text.Substring(i - 1, j - i);
			return j;
		}

        /// <summary>
        /// Forces the static constructors of the listed units in this order, then calls
        /// Initialization.
        /// </summary>
        static IEExpertSystemWizard()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEConsts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RSConstants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Structures).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InferenceEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEFacts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IERule).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEDefinedType).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEValue).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FuzzyInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEHelperFunctions).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IESlotTest).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEParser).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GHashTable).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InterfaceCollections).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CommonInterfaces).TypeHandle);
            Initialization();
        }

		public static void Initialization()
		{
		}

    }

}
