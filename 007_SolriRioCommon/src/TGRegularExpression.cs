/*
 * Compiles a pattern string into an array of states and searches text with it. Setting Expression
 * or CaseSensitive re-parses when the setter's comparison finds a change. Parsing builds States
 * through AddState, and OptimizeStates reroutes links past epsilon states that have a single exit.
 * Match parses on demand while States is empty, then tries MatchSubString at each 1-based start
 * position, or only at position 1 when the pattern is anchored. The character-set routines share
 * Index, a 1-based cursor into the pattern.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
	
	[TUnitNameAttribute("SolriRio.Common.GRegularExpression")]
	public partial class TGRegularExpression : MarshalByRefObject, __n55dcf512b8b3d981086a5e3e
	{		internal void SetExpression([In] AnsiString Value)
		{
			if (Borland.Delphi.Units.System.__n25771004376e0fdcc7e13a4e(Value.Data, FExpression.Data) != 0)
			{
				// The field is stored before the parse, as ParseExpression(Text) also does, so
				// parsing works on the new text.
				FExpression = Value;
				ParseExpression();
			}
		}
		
		/// <summary>
		/// The parse runs only when the flag really changes; assigning the current value does
		/// nothing.
		/// </summary>
		internal void SetCaseSensitive([In] bool Value)
		{
			if (Value != FCaseSensitive)
			{
				FCaseSensitive = Value;
				ParseExpression();
			}
		}
		
		/// <summary>
		/// Appends one state and returns its index, which equals the old length, so the first state
		/// on an empty array gets 0. Growing by one per call keeps earlier indices stable, so links
		/// already stored stay valid. With FinalState set, NextState1 is forced to N + 1, the index
		/// the next added state will receive, and the NextState1 argument is ignored. Character is
		/// stored only for reChar. CharSet is stored only for match types from reCharSet up to, but
		/// excluding, reClass.
		/// </summary>
		protected internal int AddState(TRegExMatchType MatchType, AnsiChar Character, byte[] CharSet, int NextState1, int NextState2, [DefaultParameterValue(false)]bool FinalState)
		{
			int N = 0;
			N = checked(((States != null) ? States.Length : 0));
			Array.Resize(ref FStates, checked(N + 1));
			if (FinalState)
			{
				States[N].NextState1 = checked(N + 1);
			}
			else
			{
				States[N].NextState1 = NextState1;
			}
			States[N].NextState2 = NextState2;
			States[N].MatchType = MatchType;
			if (MatchType == TRegExMatchType.reChar)
			{
				States[N].Character = Character;
			}
			else
			{
				if (MatchType >= TRegExMatchType.reCharSet && MatchType < TRegExMatchType.reClass)
				{
					// Copies a fixed 32-byte set into the new state.
					Borland.Delphi.Units.System.__ndb8827b9a3a58a4c9f8879b9(ref States[N].CharSet, CharSet, 0x21 - 0x1);
				}
			}
			return N;
		}

		/// <summary>
		/// Each pass stops one short of the last state, so the final state is never rewritten or
		/// marked.
		/// </summary>
		protected internal virtual void OptimizeStates()
		{
			int i = 0;
			TRegExState state = default;
			int Temp0 = 0;
			Temp0 = checked(((States != null) ? States.Length : 0) - 2);
			for (i = checked((int)0); i <= Temp0; i += checked((int)1))
			{
				// Follows NextState1 through epsilon states whose NextState2 is -1 until it
				// reaches a state that matches or branches, then points there directly. Example:
				// if state 0 leads to 1, an epsilon whose exit is 3, state 0 ends up leading
				// straight to 3.
				state = States[States[i].NextState1];
				while (state.MatchType == TRegExMatchType.reEpsilon && state.NextState2 == -1)
				{
					States[i].NextState1 = state.NextState1;
					state = States[States[i].NextState1];
				}
				// The second exit is shortened the same way, but only when the state actually
				// branches.
				if (States[i].NextState2 != -1)
				{
					state = States[States[i].NextState2];
					while (state.MatchType == TRegExMatchType.reEpsilon && state.NextState2 == -1)
					{
						States[i].NextState2 = state.NextState1;
						state = States[States[i].NextState2];
					}
				}
			}
			int Temp1 = 0;
			Temp0 = checked(((States != null) ? States.Length : 0) - 2);
			for (i = checked((int)Temp1); i <= Temp0; i += checked((int)1))
			{
				// A single-exit epsilon state has no work left to do and is marked reUnused.
				if (States[i].MatchType == TRegExMatchType.reEpsilon && States[i].NextState2 == -1)
				{
					States[i].MatchType = TRegExMatchType.reUnused;
				}
			}
		}

		/// <summary>
		/// Parses a rewritten pattern. Every ^ becomes a line feed and every $ a carriage return,
		/// then any [ followed by a line feed is turned back into [^ so that a negated set
		/// survives. Example: ^a[^b]$ is parsed as LF a [^b] CR.
		/// </summary>
		protected internal int ParseAnchorExpression()
		{
			int result = 0;
			AnsiString SaveExpression = Expression;
			try
			{
				FExpression.Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(Borland.Vcl.Units.SysUtils.StringReplace(Borland.Delphi.Units.System.__n295aa26e710f203661a48328(FExpression.Data), "^", "\n", (TReplaceFlags)(1 << (int)TReplaceFlag.rfReplaceAll)));
				FExpression.Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(Borland.Vcl.Units.SysUtils.StringReplace(Borland.Delphi.Units.System.__n295aa26e710f203661a48328(FExpression.Data), "$", "\r", (TReplaceFlags)(1 << (int)TReplaceFlag.rfReplaceAll)));
				FExpression.Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(Borland.Vcl.Units.SysUtils.StringReplace(Borland.Delphi.Units.System.__n295aa26e710f203661a48328(FExpression.Data), "[\n", "[^", (TReplaceFlags)(1 << (int)TReplaceFlag.rfReplaceAll)));
				result = ParseExpr();
			}
			finally
			{
				// Restores the caller's pattern whether ParseExpr returns or throws, so Expression
				// never shows the substitute characters.
				FExpression = SaveExpression;
			}
			return result;
		}
		
		/// <summary>
		/// Reads one set character at the 1-based Index (Index 1 reads Data[0]) and moves past it.
		/// Past the end, it raises SUnexpectedEnd. An unescaped - or ] raises SUnexpectedMetaChar.
		/// </summary>
		protected internal AnsiChar ParseCSChar()
		{
			AnsiChar result;
			if (Index > (Expression.Data?.Length ?? 0))
			{
				throw new ERXException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GRegularExpression), "SolriRio.Common.GRegularExpression:SUnexpectedEnd"));
			}
			AnsiChar MyChar = (AnsiChar)(Expression.Data[checked(Index - 0x1)]);
			if (MyChar == (AnsiChar)(byte)'-' || MyChar == (AnsiChar)(byte)']')
			{
				throw new ERXException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GRegularExpression), "SolriRio.Common.GRegularExpression:SUnexpectedMetaChar"));
			}
			// A backslash is stepped over and the character after it is returned, so \] yields ]
			// without the metacharacter check.
			if (Expression.Data[checked(Index - 0x1)] == '\\')
			{
				FIndex = checked(Index + 0x1);
			}
			result = (AnsiChar)(Expression.Data[checked(Index - 0x1)]);
			FIndex = checked(Index + 0x1);
			return result;
		}
		
		/// <summary>
		/// Reads the first range, then handles one more range per loop until the character at Index
		/// is ]. Index is left on the closing bracket.
		/// </summary>
		protected internal byte[] ParseCharSet()
		{
			byte[] result = default;
			Borland.Delphi.Units.System.__ndb8827b9a3a58a4c9f8879b9(ref result, this.ParseCharSetRange(), 0x21 - 0x1);
			while (Expression.Data[checked(Index - 0x1)] != ']')
			{
				Borland.Delphi.Units.System.__nbe32fdd6695499eda9bd64ae(ref result, this.ParseCharSetRange(), 0x21 - 0x1);
			}
			return result;
		}
		
		protected internal bool AnchorEnd
		{
			get => FAnchorEnd;
			set => FAnchorEnd = value;
		}
		
		protected internal bool AnchorStart
		{
			get => FAnchorStart;
			set => FAnchorStart = value;
		}
		
		protected internal int Index
		{
			get => FIndex;
			set => FIndex = value;
		}
		
		protected internal int StartState
		{
			get => FStartState;
			set => FStartState = value;
		}
		
		protected internal TRegExState[] States
		{
			get => FStates;
			set => FStates = value;
		}

		/// <summary>
		/// For another TGRegularExpression, the states and all settings are taken field by field,
		/// including the Index cursor, which bypasses the setters and so starts no parse. Any other
		/// source goes to the generic persistence helper.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source)
		{
			if (Source is TGRegularExpression)
			{
				TGRegularExpression Other = Source as TGRegularExpression;
				FStates = (TRegExState[]) Borland.Delphi.Units.System.__n3a8482493ccbe8810db9bb43(Other.FStates, typeof(TRegExState).TypeHandle, 1, Other.FStates?.Length ?? 0);
				FExpression = Other.FExpression;
				FIndex = Other.FIndex;
				FAnchorEnd = Other.FAnchorEnd;
				FAnchorStart = Other.FAnchorStart;
				FCaseSensitive = Other.FCaseSensitive;
				FStartState = Other.FStartState;
			}
			else
			{
				TPersistentHelper.Assign(this, Source);
			}
		}
		
		public TGRegularExpression([In] AnsiString Expression) : base()
		{
			TPersistentHelper.Create(this);
			// Case sensitivity is set on the field before Expression, so the first parse, reached
			// through the setter, already uses it.
			FCaseSensitive = true;
			this.Expression = Expression;
		}

		/// <summary>
		/// Writes the field directly and always parses, skipping the setter's change check.
		/// </summary>
		public void ParseExpression([In] AnsiString Text)
		{
			FExpression = Text;
			ParseExpression();
		}

		/// <summary>
		/// Overload that discards the match length.
		/// </summary>
		public int Match([In] AnsiString Text)
		{
			int dummy = default;
			return this.Match(Text, ref dummy);
		}

		public virtual int Match([In] AnsiString Text, ref int Len)
		{
			return this.Match(Text, 0x1, ref Len);
		}

		/// <summary>
		/// Returns the 1-based start of the first match, or 0. The result is 0 when nothing
		/// matches, when the pattern or text is empty, or when an anchored pattern is searched from
		/// a StartPos other than 1. Len is whatever MatchSubString reports. Example: unanchored,
		/// text abc, StartPos 2: positions 2 and then 3 are tried, and a hit at 3 returns 3.
		/// </summary>
		public virtual int Match([In] AnsiString Text, int StartPos, ref int Len)
		{
			int result = 0;
			int I = 0;
			int Temp0 = 0;
			// States are built on first use, while the array is still empty.
			if ((States != null ? States.Length : 0) == 0)
				ParseExpression();
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n295aa26e710f203661a48328(Expression.Data), "") != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n295aa26e710f203661a48328(Text.Data), "") != 0)
			{
				if (FAnchorStart)
				{
					if (StartPos == 0x1 && this.MatchSubString(Text, StartPos, ref Len))
					{
						result = 0x1;
					}
				}
				else
				{
					Temp0 = checked((Text.Data?.Length ?? 0));
					for (I = checked(StartPos); I <= Temp0; I += checked((int)1))
					{
						if (this.MatchSubString(Text, I, ref Len))
						{
							result = I;
							break;
						}
					}
				}
			}
			return result;
		}

		[DefaultValueAttribute((short)(-1))]
		[BrowsableAttribute(true)]
		public bool CaseSensitive
		{
			get => FCaseSensitive;
			[param: In] set => SetCaseSensitive(value);
		}
		
		[BrowsableAttribute(true)]
		public AnsiString Expression
		{
			get => FExpression;
			[param: In] set => SetExpression(value);
		}

		/// <summary>
		/// These persistence hooks forward to TPersistentHelper. The explicit interface members
		/// call the virtual ones, so overrides apply.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		
		void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		
		void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}
		
		MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return this.GetOwner();
		}

		public virtual string GetNamePath() => TPersistentHelper.GetNamePath(this);

		public virtual IDesignerNotify GetRootDesigner() => TPersistentHelper.GetRootDesigner(this);

		/// <summary>
		/// Object-level services forward to TObjectHelper. The static queries cast the MetaClass
		/// Self to the base class-reference type.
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

		[TMethodAttribute(4u)]
		public static string ClassName(MetaClass Self) => TObjectHelper.ClassName((__na21253d601aa31a4612b438b) Self);

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name) => TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b) Self, Name);

		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) => TObjectHelper.ClassParent((__na21253d601aa31a4612b438b) Self);

		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(MetaClass Self) => TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b) Self);

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b) Self, AClass);

		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName) => TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b) Self, AName);

		[TMethodAttribute(4u)]
		public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName((__na21253d601aa31a4612b438b) Self, ACode);

		public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);

		public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);

		/// <summary>
		/// Makes sure the GRegularExpression unit's static initializer has run before this type is
		/// used.
		/// </summary>
		static TGRegularExpression()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GRegularExpression).TypeHandle);
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaClass : __na21253d601aa31a4612b438b
		{
			
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TGRegularExpression).TypeHandle;
			}
			
			/// <summary>
			/// Builds the shared Instance, then runs TGRegularExpression's static constructor.
			/// </summary>
			static MetaClass()
			{
				Instance = new MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGRegularExpression).TypeHandle);
			}

			/// <summary>
			/// Factory through the class reference. Like the constructor, it parses the given
			/// pattern.
			/// </summary>
			public virtual object Create([In] AnsiString Expression) => new TGRegularExpression(Expression);
		}
	}
}
