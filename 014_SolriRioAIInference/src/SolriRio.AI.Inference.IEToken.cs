/*
 * Implements match tokens for IReteToken, and a hashed store that holds those tokens. A TIEToken
 * either starts a chain with one fact or extends a parent token by one fact. Its Count, SortCode
 * and Facts indexer are therefore built from, or found by walking, that parent chain. TIETokenTree
 * puts tokens into a fixed number of buckets keyed by each token's SortCode or by a value of one
 * of its facts, rejects equal duplicates and tracks the lowest and highest buckets used.
 * TIETokenPersistent and the metaclasses supply persistence, class-reference and factory plumbing,
 * passing the work to TPersistentHelper or TObjectHelper.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio.AI.Inference
{
	#region interface
	using SolriRio.Common.Units;
	using Borland.Vcl.Units;
	using SolriRio.AI.Inference.Units;
	#endregion
	#region implementation
    #region TIETokenPersistent
	#region Base class
	using PersistentBase = System.MarshalByRefObject;
	#endregion
	[Borland.Delphi.TUnitName("SolriRio.AI.Inference.IEToken")]
	public partial class TIETokenPersistent : PersistentBase, __n55dcf512b8b3d981086a5e3e
	{
		#region Persistent support
		/// <summary>
		/// Persistence hooks hand off to TPersistentHelper. Each explicit interface member below
		/// calls the virtual method, so a subclass override is also reached through the interface.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest) => TPersistentHelper.AssignTo(this, Dest);
		void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		protected internal virtual void DefineProperties(TFiler Filer) => TPersistentHelper.DefineProperties(this, Filer);
		void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		protected internal virtual MarshalByRefObject GetOwner() => TPersistentHelper.GetOwner(this);
		MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return this.GetOwner();
		}
		#endregion
		#region Constructor
		/// <summary>
		/// Runs the shared TPersistentHelper setup, and TIEToken constructors reach it through the
		/// implicit base constructor call.
		/// </summary>
		public TIETokenPersistent() => TPersistentHelper.Create(this);
		#endregion
		#region Methods
		/// <summary>
		/// Instance-level object services pass straight to TPersistentHelper or TObjectHelper;
		/// TIEToken overrides Assign to copy its own fields.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source) => TPersistentHelper.Assign(this, Source);
		public virtual string GetNamePath() => TPersistentHelper.GetNamePath(this);
		public virtual IDesignerNotify GetRootDesigner() => TPersistentHelper.GetRootDesigner(this);
		public void Free() => TObjectHelper.Free(this);
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
		/// <summary>
		/// Class-level queries take a metaclass instance as Self, so they work on a class reference
		/// without needing an object.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TIETokenPersistent.MetaClass Self) => TObjectHelper.ClassName(Self);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TIETokenPersistent.MetaClass Self, [System.Runtime.InteropServices.In] string Name) => TObjectHelper.ClassNameIs(Self, Name);
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TIETokenPersistent.MetaClass Self) => TObjectHelper.ClassParent(Self);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(TIETokenPersistent.MetaClass Self) => TObjectHelper.ClassInfo(Self);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TIETokenPersistent.MetaClass Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TIETokenPersistent.MetaClass Self, [System.Runtime.InteropServices.In] string AName) => TObjectHelper.MethodAddress(Self, AName);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TIETokenPersistent.MetaClass Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);
		public object FieldAddress([System.Runtime.InteropServices.In] string AName) => TObjectHelper.FieldAddress(this, AName);
		public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
		#endregion
		/// <summary>
		/// Forces the static constructor of Units.IEToken to run before this type is first used.
		/// </summary>
		static TIETokenPersistent()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEToken).TypeHandle);
		}
		#region Class references
		#region Metaclass
		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public partial class MetaClass : __na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Single shared metaclass for the type, created by the static constructor below.
			/// </summary>
			public static TIETokenPersistent.MetaClass Instance;
			#region Constructor
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TIETokenPersistent).TypeHandle;
			}
			#endregion
			static MetaClass()
			{
				Instance = new TIETokenPersistent.MetaClass();
				// Getting the metaclass also triggers the static setup of TIETokenPersistent
				// itself.
				RuntimeHelpers.RunClassConstructor(typeof(TIETokenPersistent).TypeHandle);
			}
			/// <summary>
			/// Factory that builds a fresh instance through the class reference; TIEToken's
			/// metaclass overrides it to return a TIEToken.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307() => new TIETokenPersistent();
		}
		#endregion
		#endregion
	}
	#endregion
	#region TIEToken
	[Borland.Delphi.TUnitName("SolriRio.AI.Inference.IEToken")]
    public partial class TIEToken : TIETokenPersistent, IReteToken
    {
        /// <summary>
        /// Number of links from the root to this token: a root has 1 and each child adds 1, which
        /// GetFacts relies on.
        /// </summary>
        internal int FCount;
        /// <summary>
        /// Fact this token adds to its parent's chain; stays null when built from a parent with a
        /// null fact.
        /// </summary>
        internal IFact FFact;
        /// <summary>
        /// Kept at zero or above by SetNegatedCount, and reset to 0 by the copy constructors.
        /// </summary>
        internal int FNegatedCount;
        internal IReteToken FParent;
        /// <summary>
        /// Key built from the chain's fact IDs: a root uses its fact ID, and a child shifts the
        /// parent's code left by 3 and adds its own fact ID.
        /// </summary>
        internal int FSortCode;
        /// <summary>
        /// Weight carried down the chain; starts at 1.0 and is clamped at 0.0 when set through
        /// SetStrength.
        /// </summary>
        internal float FStrength;
        internal TTokenAction FTag;
		#region Methods
		/// <summary>
		/// Copies every field, including NegatedCount and the Parent reference, so both tokens
		/// share one parent chain. Any other kind of source is passed to the base Assign.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TIEToken)
			{
				FCount = (Source as TIEToken).Count;
				FNegatedCount = (Source as TIEToken).NegatedCount;
				FFact = (Source as TIEToken).Fact;
				FParent = (Source as TIEToken).Parent;
				FSortCode = (Source as TIEToken).SortCode;
				FTag = (Source as TIEToken).Tag;
				FStrength = (Source as TIEToken).Strength;
			}
			else
				base.Assign(Source);
		}
		/// <summary>
		/// Same field copy done through the interface getters, so it accepts any IReteToken
		/// implementation.
		/// </summary>
		public void Assign([System.Runtime.InteropServices.In] IReteToken Source)
		{
			FCount = Source.Count;
			FNegatedCount = Source.NegatedCount;
			FFact = Source.Fact;
			FParent = Source.Parent;
			FSortCode = Source.SortCode;
			FTag = Source.Tag;
			FStrength = Source.Strength;
		}
		/// <summary>
		/// Tokens match when SortCode, their own fact's ID and Strength agree, after which the
		/// parents are compared recursively. If this token has no parent, or both tokens point to
		/// the same parent object, the result is true. Tag and NegatedCount are not compared.
		/// </summary>
		public virtual bool Equals([System.Runtime.InteropServices.In] TIEToken Source)
		{
			if (object.Equals(Source, this))
				return true;
			else if (SortCode != Source.SortCode)
				return false;
			else if (Fact.ID != Source.Fact.ID)
				return false;
			else if (Strength != Source.Strength)
				return false;
			else if ((Parent == null) || ((object)Parent == (object)Source.Parent))
				return true;
			else if (Source.Parent == null)
				return false;
			else
				return Parent.Equals(Source.Parent);
		}
		/// <summary>
		/// Interface overload with the same rules; TIETokenTree uses it when it looks for
		/// duplicates in a bucket.
		/// </summary>
		public bool Equals([System.Runtime.InteropServices.In] IReteToken Source)
		{
			if ((object)Source == (object)this)
				return true;
			else if (SortCode != Source.SortCode)
				return false;
			else if (Fact.ID != Source.Fact.ID)
				return false;
			else if (Strength != Source.Strength)
				return false;
			else if ((Parent == null) || ((object)Parent == (object)Source.Parent))
				return true;
			else if (Source.Parent == null)
				return false;
			else
				return Parent.Equals(Source.Parent);
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Copy constructor that takes every field from AToken but starts with NegatedCount at 0.
		/// </summary>
		public TIEToken(TIEToken AToken) : this()
		{
			Assign((MarshalByRefObject)AToken);
			FNegatedCount = 0;
		}
		/// <summary>
		/// Routes to the IReteToken overload, so the result extends AToken by AFact instead of
		/// duplicating it.
		/// </summary>
		public TIEToken(TIEToken AToken, [System.Runtime.InteropServices.In] IFact AFact) : this((IReteToken)AToken, AFact)
		{}
		public TIEToken([System.Runtime.InteropServices.In] IReteToken AToken) : this()
		{
			Assign(AToken);
			FNegatedCount = 0;
		}
		/// <summary>
		/// Builds a child token. For example, parent SortCode 5 and fact ID 7 give (5 &lt;&lt; 3) +
		/// 7 = 47, while a null fact gives 40 and no fact. Count is the parent's Count plus one,
		/// and Tag and Strength are inherited. Checked arithmetic raises OverflowException on int
		/// overflow.
		/// </summary>
		public TIEToken([System.Runtime.InteropServices.In] IReteToken AToken, [System.Runtime.InteropServices.In] IFact AFact) : this()
		{
			if (AFact != null)
			{
				FFact = AFact;
				FSortCode = checked(FSortCode = (AToken.SortCode << 3) + AFact.ID);
			}
			else
				FSortCode = AToken.SortCode << 3;
			FParent = AToken;
			FTag = AToken.Tag;
			FCount = checked(AToken.Count + 1);
			FStrength = AToken.Strength;
		}
		/// <summary>
		/// Root token for one fact, with Count 1, no parent and SortCode equal to the fact ID;
		/// AFact is dereferenced here.
		/// </summary>
		public TIEToken(TTokenAction ATag, [System.Runtime.InteropServices.In] IFact AFact) : this()
		{
			FCount = 1;
			FFact = AFact;
			FTag = ATag;
			FSortCode = AFact.ID;
		}
		/// <summary>
		/// Every other constructor runs this first, so Strength is 1.0 unless a later step
		/// overwrites it.
		/// </summary>
		public TIEToken()
		{
			FStrength = 1.0F;
		}
		#endregion
		#region IReteToken
		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public partial class MetaClass : TIETokenPersistent.MetaClass
		{
			public static TIEToken.MetaClass Instance;
			#region Constructor
			/// <summary>
			/// Sets FClassParent to the TIETokenPersistent metaclass, which links this class
			/// reference to its parent's.
			/// </summary>
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TIEToken).TypeHandle;
				FClassParent = TIETokenPersistent.MetaClass.Instance;
			}
			#endregion
			static MetaClass()
			{
				Instance = new TIEToken.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIEToken).TypeHandle);
			}
			/// <summary>
			/// Factory overloads match the constructors one for one, so a class reference can build
			/// any form of token.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(TIEToken AToken) => new TIEToken(AToken);
			public virtual object __n44d8890f883820620ec58307(TIEToken AToken, [System.Runtime.InteropServices.In] IFact AFact) => new TIEToken(AToken, AFact);
			public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] IReteToken AToken) => new TIEToken(AToken);
			public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] IReteToken AToken, [System.Runtime.InteropServices.In] IFact AFact) => new TIEToken(AToken, AFact);
			public virtual object __n44d8890f883820620ec58307(TTokenAction ATag, [System.Runtime.InteropServices.In] IFact AFact) => new TIEToken(ATag, AFact);
			public override object __n44d8890f883820620ec58307() => new TIEToken();
		}
		public float GetStrength() => FStrength;
		public int GetCount() => FCount;
		public IFact GetFact() => FFact;
		public int GetNegatedCount() => FNegatedCount;
		/// <summary>
		/// Ignores an unchanged value and clamps negatives to 0, so setting -2 stores 0.
		/// </summary>
		public virtual void SetNegatedCount(int Value)
		{
			if (FNegatedCount != Value)
			{
				if (Value < 0)
					Value = 0;
				FNegatedCount = Value;
			}
		}
		public IReteToken GetParent() => FParent;
		public int GetSortCode() => FSortCode;
		public TTokenAction GetTag() => FTag;
		/// <summary>
		/// Any tag other than taClear needs a fact. Setting one on a token with no fact throws
		/// EIEException with the SInvalidTokenAction resource text and leaves the tag unchanged.
		/// </summary>
		public virtual void SetTag(TTokenAction Value)
		{
			if (Value != Tag)
			{
				if ((Value != TTokenAction.taClear) && (Fact == null))
					throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SInvalidTokenAction"));
				FTag = Value;
			}
		}
		/// <summary>
		/// Starts with the tag name and both counters. It then adds one line per fact while walking
		/// from this token up to the root, so the newest fact comes first and links without a fact
		/// are skipped.
		/// </summary>
		public override string ToString()
		{
			IReteToken current;
			string tokenString = TypInfo.GetEnumName(typeof(TTokenAction), (sbyte)Tag) + " cnt=" + SysUtils.IntToStr(Count) + " negcnt=" + SysUtils.IntToStr(NegatedCount);
			for (current = this; current != null; current = current.Parent)
			{
				if (current.Fact != null)
					tokenString += RSConstants.NewLineString + current.Fact.ToString();
			}
			return tokenString;
		}
		/// <summary>
		/// Lists the chain's fact IDs from root to newest through the Facts indexer; for example,
		/// IDs 4, 9 and 2 give "f-4, f-9, f-2", with a comma after all but the last.
		/// </summary>
		public string GetToFactsString()
		{
			string facts = "";
			checked
			{
				for (int i = 0; i < Count; i++)
				{
					if (i < Count - 1)
						facts += "f-" + SysUtils.IntToStr(this[i].ID) + ", ";
					else
						facts += "f-" + SysUtils.IntToStr(this[i].ID);
				}
				return facts;
			}
		}
		/// <summary>
		/// Recurses to the parent until Count - Index drops below 2. With Count 3, index 2 returns
		/// this token's fact, while index 0 passes through the Count 2 and Count 1 tokens and
		/// returns the root's fact.
		/// </summary>
		public IFact GetFacts(int Index)
		{
			if (checked(Count - Index) < 2)
				return Fact;
			else
				return Parent.GetFacts(Index);
		}
		/// <summary>
		/// Skips an unchanged value and clamps negatives to 0.0, the same pattern SetNegatedCount
		/// uses.
		/// </summary>
		public void SetStrength([System.Runtime.InteropServices.In] float Value)
		{
			if (Value != Strength)
				if (Value < 0.0F)
					FStrength = 0.0F;
				else
					FStrength = Value;
		}
		#endregion
		#region Properties
		[System.ComponentModel.Browsable(false)]
		public int Count => FCount;
		[System.ComponentModel.Browsable(false)]
		public IFact Fact => FFact;
		/// <summary>
		/// Exposed as Facts: index 0 is the root fact and Count - 1 is this token's own fact, as
		/// worked out in GetFacts.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Facts")]
		[System.ComponentModel.Browsable(false)]
		public IFact this[int Index] => GetFacts(Index);
		[System.ComponentModel.Browsable(false)]
		public IReteToken Parent => FParent;
		[System.ComponentModel.Browsable(false)]
		public int SortCode => FSortCode;
		[System.ComponentModel.Browsable(false)]
		public string AsString => ToString();
		[System.ComponentModel.Browsable(false)]
		public string ToFactsString => GetToFactsString();
        [System.ComponentModel.Browsable(true)]
		public float Strength
		{
			get => FStrength;
			[param: System.Runtime.InteropServices.In]
			set => SetStrength(value);
		}
        [System.ComponentModel.Browsable(true)]
		public TTokenAction Tag
		{
			get => FTag;
			set => SetTag(value);
		}
        [System.ComponentModel.Browsable(true)]
		public int NegatedCount
		{
			get => FNegatedCount;
			set => SetNegatedCount(value);
		}
		#endregion
		static TIEToken()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEToken).TypeHandle);
		}
    }
	#endregion
	#region TIETokenTree
	[Borland.Delphi.TUnitName("SolriRio.AI.Inference.IEToken")]
    public partial class TIETokenTree : System.MarshalByRefObject, IDisposable, __n55dcf512b8b3d981086a5e3e
    {
        /// <summary>
        /// Set once by Dispose, so a second call does nothing.
        /// </summary>
        internal bool Disposed_;
        /// <summary>
        /// When true, GetTokens returns null for a bucket never used; when false, it creates the
        /// bucket list on demand.
        /// </summary>
        internal bool FAllowNilBucket;
        /// <summary>
        /// One entry per bucket; an entry stays null until something creates its list.
        /// </summary>
        internal TObjectList FBuckets;
        internal int FCount;
        /// <summary>
        /// Set false by Add and true by Clear; Clear checks it before doing any work.
        /// </summary>
        internal bool FEmpty;
        internal string FFactIndex;
        /// <summary>
        /// Number of buckets, fixed at construction; every bucket index is a key reduced modulo
        /// this value.
        /// </summary>
        internal int FHash;
        /// <summary>
        /// Highest bucket index used so far; it starts at -1, so the first Add always raises it.
        /// </summary>
        internal int FHighIndex;
        /// <summary>
        /// Lowest bucket index used so far; it starts at Hash + 1, so the first Add always lowers
        /// it.
        /// </summary>
        internal int FLowIndex;
        internal int FSubIndex;
        /// <summary>
        /// Position in a token's chain of the fact that supplies the key, read together with
        /// FFactIndex and FSubIndex.
        /// </summary>
        internal int FTokenIndex;
        /// <summary>
        /// When true, the key is the token's SortCode and the fact indexes are ignored.
        /// </summary>
        internal bool FUseHashCode;
		#region Properties
		[System.ComponentModel.Browsable(false)]
		public int Count => FCount;
		[System.ComponentModel.Browsable(false)]
		public int Hash => FHash;
		[System.ComponentModel.Browsable(false)]
		public bool Empty => FEmpty;
		#region Protected
		protected internal TObjectList Buckets => FBuckets;
		#endregion
		[System.ComponentModel.Browsable(false)]
		public int HighIndex => FHighIndex;
		[System.ComponentModel.Browsable(false)]
		public int LowIndex => FLowIndex;
		[System.Runtime.CompilerServices.IndexerName("Tokens")]
		[System.ComponentModel.Browsable(false)]
		public TInterfaceList this[int Index] => GetTokens(Index);
		[System.ComponentModel.Browsable(false)]
		public string AsString => ToString();
		[System.ComponentModel.Browsable(false)]
		public string ToFactsString => GetToFactsString();
		#region Protected
		protected internal int TokenIndex => FTokenIndex;
		#endregion
		#region Protected
		protected internal string FactIndex => FFactIndex;
		#endregion
		#region Protected
		protected internal int SubIndex => FSubIndex;
		#endregion
		#region Protected
		protected internal bool UseHashCode
		{
			get => FUseHashCode;
			set => FUseHashCode = value;
		}
		#endregion
		[System.ComponentModel.DefaultValue((short)-1)]
        [System.ComponentModel.Browsable(true)]
		public bool AllowNilBucket
		{
			get => FAllowNilBucket;
			set => FAllowNilBucket = value;
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Setting Buckets.Count to AHash fills the list with null entries, one per bucket, and the
		/// low/high sentinels are placed outside the valid range.
		/// </summary>
		public TIETokenTree(int AHash, int ATokenIndex, int ASubIndex, string AFactIndex, bool UseHash)
		{
			TPersistentHelper.Create(this);
			FBuckets = new TObjectList();
			FAllowNilBucket = true;
			FHash = AHash;
			checked
			{
				FBuckets.Count = AHash;
				FTokenIndex = ATokenIndex;
				FFactIndex = AFactIndex;
				FSubIndex = ASubIndex;
				FUseHashCode = UseHash;
				FHighIndex = -1;
				FLowIndex = Hash + 1;
			}
		}
		#endregion
		#region IDisposable
		/// <summary>
		/// Frees the bucket list once and drops the reference; after that Buckets is null, so the
		/// tree can no longer be used.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FBuckets.Free();
				FBuckets = null;
				Disposed_ = true;
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Empties each bucket list that exists but keeps the list objects, then resets Count and
		/// the low/high sentinels.
		/// </summary>
		public virtual void Clear()
		{
			if (!Empty)
			{
				checked
				{
					for (int i = 0; i < Buckets.Count; i++)
						if (Buckets[i] != null)
							this[i].Clear();
					FEmpty = true;
					FCount = 0;
					FHighIndex = -1;
					FLowIndex = Hash + 1;
				}
			}
		}
		#region Protected
		/// <summary>
		/// Maps any integer to a bucket; for example, with Hash 10, -13 % 10 is -3, which becomes
		/// 3. If AllowNilBucket is false a missing bucket is created first, otherwise the result
		/// may be null.
		/// </summary>
		internal TInterfaceList GetTokens(int Index)
		{
			checked
			{
				Index = Index % Hash;
				if (Index < 0)
					Index = 0 - Index;
				if (!AllowNilBucket && (Buckets[Index] == null))
					Buckets[Index] = new TInterfaceList();
				return Buckets[Index] as TInterfaceList;
			}
		}
		#endregion
		public virtual bool Add([System.Runtime.InteropServices.In] IReteToken Token)
		{
			int hashCode;
			TInterfaceList hashList;
			checked
			{
				// The key is SortCode when UseHashCode is set. Otherwise it comes from the fact at
				// TokenIndex: its ID when the comparison of FactIndex with "" returns 0, its value
				// under FactIndex when SubIndex is -1, or item SubIndex of that value's list.
				if (UseHashCode)
					hashCode = Token.SortCode;
				else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FactIndex, "") == 0)
					hashCode = Token[TokenIndex].ID;
				else if (SubIndex == -1)
					hashCode = Token[TokenIndex][FactIndex].HashCode;
				else
					hashCode = Token[TokenIndex][FactIndex].AsList[SubIndex].HashCode;
				// Under checked arithmetic, negating int.MinValue here raises OverflowException.
				if (hashCode < 0)
					hashCode = 0 - hashCode;
				// Briefly turning AllowNilBucket off makes the indexer create the bucket, so the
				// token always has a list to go into; the setting is restored right after.
				if (AllowNilBucket)
				{
					AllowNilBucket = false;
					hashList = this[hashCode];
					AllowNilBucket = true;
				}
				else
					hashList = this[hashCode];
				// Reduced the same way as in GetTokens, so LowIndex and HighIndex record the real
				// bucket; for example, Hash 16 and key 47 give bucket 15.
				hashCode %= Hash;
				if (hashCode < 0)
					hashCode = 0 - hashCode;
				if (hashCode < LowIndex)
					FLowIndex = hashCode;
				if (hashCode > HighIndex)
					FHighIndex = hashCode;
				// A token equal to one already in the bucket is rejected, and Add returns false
				// without changing Count.
				for (int i = 0; i < hashList.Count; i++)
					if (((IReteToken)hashList[i]).Equals(Token))
						return false;
				hashList.Add(Token);
				FCount = FCount + 1;
				FEmpty = false;
			}
			return true;
		}
		/// <summary>
		/// Uses the same key as Add but never creates buckets, so with AllowNilBucket true an
		/// unused bucket gives null and the result is false. Only the first equal token is deleted,
		/// and Empty, LowIndex and HighIndex are left as they were.
		/// </summary>
		public virtual bool Remove([System.Runtime.InteropServices.In] IReteToken Token)
		{
			TInterfaceList hl;
			int hashCode;
			checked
			{
				if (UseHashCode)
					hashCode = Token.SortCode;
				else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FactIndex, "") == 0)
					hashCode = Token[TokenIndex].ID;
				else if (SubIndex == -1)
					hashCode = Token[TokenIndex][FactIndex].HashCode;
				else
					hashCode = Token[TokenIndex][FactIndex].AsList[SubIndex].HashCode;
				if (hashCode < 0)
					hashCode = 0 - hashCode;
				hl = this[hashCode];
				bool Result = false;
				if (hl != null)
					for (int i = 0; i < hl.Count; i++)
						if (((IReteToken)hl[i]).Equals(Token))
						{
							hl.Delete(i);
							FCount = FCount - 1;
							Result = true;
							break;
						}
				return Result;
			}
		}
		/// <summary>
		/// Writes each non-null bucket's token strings followed by a line break, including buckets
		/// whose list exists but is empty.
		/// </summary>
		public override string ToString()
		{
			string result = "";
			checked
			{
				for (int i = 0; i < Buckets.Count; i++)
					if (Buckets[i] != null)
					{
						for (int j = 0; j < (Buckets[i] as TInterfaceList).Count; j++)
							result += ((IReteToken)(Buckets[i] as TInterfaceList)[j]).ToString();
						result += RSConstants.NewLineString;
					}
				return result;
			}
		}
		/// <summary>
		/// Like ToString but uses each token's fact-ID list, and only buckets that hold tokens add
		/// a line break.
		/// </summary>
		protected internal virtual string GetToFactsString()
		{
			string result = "";
			checked
			{
				for (int i = 0; i < Buckets.Count; i++)
					if (Buckets[i] != null)
					{
						for (int j = 0; j < (Buckets[i] as TInterfaceList).Count; j++)
							result += ((IReteToken)(Buckets[i] as TInterfaceList)[j]).ToFactsString;
						if ((Buckets[i] as TInterfaceList).Count > 0)
							result += RSConstants.NewLineString;
					}
				return result;
			}
		}
		#endregion
		#region Persistent support
		/// <summary>
		/// Same forwarding pattern as in TIETokenPersistent: each explicit interface member calls
		/// the virtual hook, which passes the work to TPersistentHelper.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest) => TPersistentHelper.AssignTo(this, Dest);
		void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		protected internal virtual void DefineProperties(TFiler Filer) => TPersistentHelper.DefineProperties(this, Filer);
		void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		protected internal virtual MarshalByRefObject GetOwner() => TPersistentHelper.GetOwner(this);
		MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return this.GetOwner();
		}
		#endregion
		#region Methods
		/// <summary>
		/// Object services passed straight to TPersistentHelper and TObjectHelper, as in
		/// TIETokenPersistent.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source) => TPersistentHelper.Assign(this, Source);
		public virtual string GetNamePath() => TPersistentHelper.GetNamePath(this);
		public virtual IDesignerNotify GetRootDesigner() => TPersistentHelper.GetRootDesigner(this);
		public void Free() => TObjectHelper.Free(this);
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TIETokenTree.MetaClass Self) => TObjectHelper.ClassName(Self);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TIETokenTree.MetaClass Self, [System.Runtime.InteropServices.In] string Name) => TObjectHelper.ClassNameIs(Self, Name);
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TIETokenTree.MetaClass Self) => TObjectHelper.ClassParent(Self);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(TIETokenTree.MetaClass Self) => TObjectHelper.ClassInfo(Self);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TIETokenTree.MetaClass Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TIETokenTree.MetaClass Self, [System.Runtime.InteropServices.In] string AName) => TObjectHelper.MethodAddress(Self, AName);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TIETokenTree.MetaClass Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);
		public object FieldAddress([System.Runtime.InteropServices.In] string AName) => TObjectHelper.FieldAddress(this, AName);
		public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
		#endregion
		#region Class references
		#region Metaclass
		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public partial class MetaClass : __na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Single shared metaclass for TIETokenTree, created in the static constructor below.
			/// </summary>
			public static TIETokenTree.MetaClass Instance;
			#region Constructor
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TIETokenTree).TypeHandle;
			}
			#endregion
			static MetaClass()
			{
				Instance = new TIETokenTree.MetaClass();
				// Getting the metaclass also triggers the static setup of TIETokenTree.
				RuntimeHelpers.RunClassConstructor(typeof(TIETokenTree).TypeHandle);
			}
			/// <summary>
			/// Factory passes its five arguments unchanged to the constructor.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(int AHash, int ATokenIndex, int ASubIndex, string AFactIndex, bool UseHash) => new TIETokenTree(AHash, ATokenIndex, ASubIndex, AFactIndex, UseHash);
		}
		#endregion
		#endregion
        /// <summary>
        /// Forces the static constructor of Units.IEToken to run before the tree type is used.
        /// </summary>
        static TIETokenTree()
        {
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEToken).TypeHandle);
        }
	}
	#endregion
	#endregion
}
