/*
 * Builds a state machine from a pattern held as ANSI bytes, then uses it to find matches in text
 * and to generate sample strings the pattern accepts. The states sit in one growable array. Each
 * state has a match type, an optional character or 32-byte bit set, and up to two successor
 * indices, where -1 means none. Assigning a different Expression or CaseSensitive value reparses
 * at once, and Match also parses on demand when no states exist before trying start positions
 * according to the anchor flags. Examples walks the states depth-first from StartState, adding one
 * character per consuming state and recording a string at each terminal state. Static helpers
 * handle bit sets, byte strings and array resizing, and the persistence members forward to shared
 * helpers.
 */
namespace SolriRio.Common
{
    using System;
    using System.Text;

    using Borland.Delphi;
    using Borland.Vcl;
    using SolriRio.Common.Units;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Reflection;

    [TUnitName("SolriRio.Common.GRegularExpression")]
    public partial class TGRegularExpression : MarshalByRefObject, IPersistent
    {
        /// <summary>
        /// Number of bytes in a character set: 32 bytes hold 256 bits, one for each byte value from
        /// 0 to 255. InSet, CopySet and OrSet all size their work by it.
        /// </summary>
        private const int SetSize = 32;

        /// <summary>
        /// Carries the example being built, the path of states on the current branch and the
        /// examples gathered so far, so the helpers can take it as a single ref parameter.
        /// </summary>
        private struct TExampleFrame
        {
            public AnsiString TheExample;
            public int[] PrevStates;
            public AnsiString[] ExampleStrs;
        }

        internal void SetExpression([In] AnsiString Value)
        {
            // Compares byte content with SameAnsi, so null and empty data count as equal and
            // assigning identical text does not trigger a reparse.
            if (SameAnsi(Value.Data, Expression.Data))
            {
                return;
            }
            // The field is set before parsing because ParseExpression works from the current
            // Expression.
            this.FExpression = Value;
            ParseExpression();
        }

        internal void SetCaseSensitive([In] bool Value)
        {
            if (Value == CaseSensitive)
            {
                return;
            }
            this.FCaseSensitive = Value;
            // States are rebuilt only when the flag actually changes, so repeated assignments of
            // the same value cost nothing.
            ParseExpression();
        }

        internal void SetMaxExamples([In] int Value)
        {
            // Clamps to at least one, so 0 or -5 both become 1. There is no upper bound.
            if (Value < 1)
            {
                FMaxExamples = 1;
            }
            else
            {
                FMaxExamples = Value;
            }
        }

        /// <summary>
        /// Appends one state and returns its index; the array grows by exactly one per call through
        /// ResizeArray. With FinalState set, NextState1 points at the index the next added state
        /// will take, and the NextState1 argument is ignored. For example, with four states present
        /// the new index is 4 and NextState1 becomes 5.
        /// </summary>
        protected internal int AddState(TRegExMatchType MatchType, AnsiChar Character, byte[] CharSet, int NextState1, int NextState2, [DefaultParameterValue(false)] bool FinalState)
        {
            // The current count is the index the new state will occupy.
            int result = (States == null) ? 0 : States.Length;
            FStates = (TRegExState[])ResizeArray(FStates, typeof(TRegExState), result + 1);
            if (FinalState)
            {
                States[result].NextState1 = result + 1;
            }
            else
            {
                States[result].NextState1 = NextState1;
            }
            States[result].NextState2 = NextState2;
            States[result].MatchType = MatchType;
            if (MatchType == TRegExMatchType.reChar)
            {
                States[result].Character = Character;
            }
            else if (MatchType == TRegExMatchType.reCharSet || MatchType == TRegExMatchType.reNotCharSet)
            {
                // CopySet pads or truncates the given set to 32 bytes, so a null CharSet yields an
                // empty set. Character and CharSet are stored only for the match types that read
                // them.
                CopySet(ref States[result].CharSet, CharSet);
            }
            return result;
        }

        /// <summary>
        /// Recursive generator. Each call pushes State onto a fresh copy of the path, adds at most
        /// one character, and returns the example list, grown or not, for the caller to pass on. On
        /// a terminal state a new string is recorded and the branch ends. Otherwise NextState1 is
        /// explored and then NextState2, each with the list returned so far. Once MaxExamples
        /// strings exist, every further call returns at once.
        /// </summary>
        protected internal virtual AnsiString[] Examples(AnsiString TheExample, int State, int[] PrevStates, AnsiString[] ExampleStrs)
        {
            TExampleFrame Frame = new TExampleFrame();
            Frame.ExampleStrs = ExampleStrs;
            Frame.PrevStates = PrevStates;
            Frame.TheExample = TheExample;
            int StateCount = (Frame.PrevStates == null) ? 0 : Frame.PrevStates.Length;
            // ResizeArray builds a new array, so the caller's path is unchanged after this call
            // returns, and sibling branches never see each other's states.
            Frame.PrevStates = (int[])ResizeArray(Frame.PrevStates, typeof(int), StateCount + 1);
            Frame.PrevStates[StateCount] = State;
            AnsiString[] result = Frame.ExampleStrs;
            // The limit is checked before the state is processed, so the list never grows past
            // MaxExamples.
            if (((result == null) ? 0 : result.Length) >= MaxExamples)
            {
                return result;
            }
            switch (States[State].MatchType)
            {
                case TRegExMatchType.reAnyChar:
                    // The byte cast keeps only the low 8 bits of the random value. For example,
                    // 300 becomes 44, so any byte value can appear.
                    Frame.TheExample.Data = AddChar(Frame.TheExample.Data, (AnsiChar)(int)(byte)Borland.Delphi.Units.System.Random(65535));
                    break;
                case TRegExMatchType.reChar:
                    Frame.TheExample.Data = AddChar(Frame.TheExample.Data, States[State].Character);
                    break;
                case TRegExMatchType.reCharSet:
                    // FirstCharInSet gives the lowest member of the set, or code 63 when the set
                    // is empty.
                    Frame.TheExample.Data = AddChar(Frame.TheExample.Data, FirstCharInSet(States[State].CharSet));
                    break;
                case TRegExMatchType.reNotCharSet:
                    // FirstCharNotInSet favours codes from 33 upward and falls back to code 63
                    // when every value is in the set.
                    Frame.TheExample.Data = AddChar(Frame.TheExample.Data, FirstCharNotInSet(States[State].CharSet));
                    break;
                case TRegExMatchType.reTerminal:
                    // Equal strings reached along different paths are recorded once. A terminal
                    // state ends the branch without following its successors.
                    if (!ExampleExists(ref Frame))
                    {
                        int ExampleCount = (result == null) ? 0 : result.Length;
                        result = (AnsiString[])ResizeArray(result, typeof(AnsiString), ExampleCount + 1);
                        result[ExampleCount] = Frame.TheExample;
                    }
                    return result;
                case TRegExMatchType.reNone:
                    break;
            }
            // A successor already on the current path is skipped, which stops cycles from
            // recursing forever. For example, with path [0,1,2] and state 2 looping back to 1,
            // that branch is not taken, so each loop is passed through at most once per example.
            if (States[State].NextState1 != -1 && IndexOfPrevState(ref Frame, States[State].NextState1) == -1)
            {
                result = Examples(Frame.TheExample, States[State].NextState1, Frame.PrevStates, result);
            }
            if (States[State].NextState2 != -1 && IndexOfPrevState(ref Frame, States[State].NextState2) == -1)
            {
                result = Examples(Frame.TheExample, States[State].NextState2, Frame.PrevStates, result);
            }
            return result;
        }

        /// <summary>
        /// Two passes over every state except the last. The first pass redirects each successor
        /// link past chains of pass-through states, meaning reNone states with no second branch.
        /// For example, 0 -&gt; 1 (reNone) -&gt; 2 (reChar) leaves state 0 pointing straight at 2.
        /// The second pass marks such pass-through states reUnused. Every state visited needs a
        /// valid NextState1 index.
        /// </summary>
        protected internal virtual void OptimizeStates()
        {
            int Last = ((States == null) ? 0 : States.Length) - 2;
            for (int I = 0; I <= Last; I++)
            {
                // NextState2 is followed only when present, while NextState1 is always
                // dereferenced.
                TRegExState Next = States[States[I].NextState1];
                while (Next.MatchType == TRegExMatchType.reNone && Next.NextState2 == -1)
                {
                    States[I].NextState1 = Next.NextState1;
                    Next = States[States[I].NextState1];
                }
                if (States[I].NextState2 != -1)
                {
                    Next = States[States[I].NextState2];
                    while (Next.MatchType == TRegExMatchType.reNone && Next.NextState2 == -1)
                    {
                        States[I].NextState2 = Next.NextState1;
                        Next = States[States[I].NextState2];
                    }
                }
            }
            Last = ((States == null) ? 0 : States.Length) - 2;
            for (int I = 0; I <= Last; I++)
            {
                // The array is not compacted, so all indices stay valid and bypassed states are
                // only relabelled.
                if (States[I].MatchType == TRegExMatchType.reNone && States[I].NextState2 == -1)
                {
                    States[I].MatchType = TRegExMatchType.reUnused;
                }
            }
        }

        /// <summary>
        /// Index is 1-based into Expression.Data and must point inside the text on entry. A leading
        /// '^' sets AnchorStart and is consumed. ParseExpr then runs on a rewritten copy in which
        /// bare anchors have become newline and carriage-return characters. The original text is
        /// restored afterwards, even if ParseExpr throws. A '$' left at Index then sets AnchorEnd
        /// and is consumed.
        /// </summary>
        protected internal int ParseAnchorExpression()
        {
            AnchorStart = Expression.Data[Index - 1] == '^';
            if (AnchorStart)
            {
                FIndex++;
            }
            AnsiString TmpExpr = Expression;
            int result;
            try
            {
                // The order matters: all '^' and '$' are replaced first, then escaped ones and the
                // '[^' negation are restored. For example, a\^b$ becomes a,\,^,b,CR. Each
                // replacement keeps the same length, so positions found in the rewritten text
                // still fit the restored original.
                FExpression.Data = ToAnsi(Borland.Vcl.Units.SysUtils.StringReplace(ToStr(FExpression.Data), "^", "\n", TReplaceFlags.rfReplaceAll));
                FExpression.Data = ToAnsi(Borland.Vcl.Units.SysUtils.StringReplace(ToStr(FExpression.Data), "$", "\r", TReplaceFlags.rfReplaceAll));
                FExpression.Data = ToAnsi(Borland.Vcl.Units.SysUtils.StringReplace(ToStr(FExpression.Data), "\\\r", "\\$", TReplaceFlags.rfReplaceAll));
                FExpression.Data = ToAnsi(Borland.Vcl.Units.SysUtils.StringReplace(ToStr(FExpression.Data), "\\\n", "\\^", TReplaceFlags.rfReplaceAll));
                FExpression.Data = ToAnsi(Borland.Vcl.Units.SysUtils.StringReplace(ToStr(FExpression.Data), "[\n", "[^", TReplaceFlags.rfReplaceAll));
                result = ParseExpr();
            }
            finally
            {
                FExpression = TmpExpr;
            }
            // The bounds check lets an expression that ends exactly at Index finish without an end
            // anchor.
            AnchorEnd = Index <= Expression.Data.Length && Expression.Data[Index - 1] == '$';
            if (AnchorEnd)
            {
                FIndex++;
            }
            return result;
        }

        /// <summary>
        /// Reads one literal character inside a bracket set and advances Index past it. Unescaped
        /// '-' and ']' raise an error because they delimit ranges and the set. A backslash makes
        /// the next character literal; for example, \] returns ']' and moves Index by 2.
        /// </summary>
        protected internal AnsiChar ParseCSChar()
        {
            if (Index > ((Expression.Data == null) ? 0 : Expression.Data.Length))
            {
                throw new ERXException(Borland.Delphi.Units.System.LoadResString(typeof(GRegularExpression), GRegularExpression.SUnexpectedEnd));
            }
            byte Current = Expression.Data[Index - 1];
            if (Current == '-' || Current == ']')
            {
                throw new ERXException(Borland.Delphi.Units.System.LoadResString(typeof(GRegularExpression), GRegularExpression.SUnexpectedMetaChar));
            }
            if (Expression.Data[Index - 1] == '\\')
            {
                FIndex++;
            }
            AnsiChar result = (AnsiChar)Expression.Data[Index - 1];
            FIndex++;
            return result;
        }

        /// <summary>
        /// Starts from a 32-byte copy of the first range and ORs in further ranges until the
        /// closing ']' is at Index. The bracket itself is left unconsumed.
        /// </summary>
        protected internal byte[] ParseCharSet()
        {
            byte[] result = null;
            CopySet(ref result, ParseCharSetRange());
            while (Expression.Data[Index - 1] != ']')
            {
                OrSet(ref result, ParseCharSetRange());
            }
            return result;
        }

        protected internal bool AnchorEnd
        {
            get
            {
                return FAnchorEnd;
            }
            set
            {
                FAnchorEnd = value;
            }
        } // property AnchorEnd

        protected internal bool AnchorStart
        {
            get
            {
                return FAnchorStart;
            }
            set
            {
                FAnchorStart = value;
            }
        } // property AnchorStart

        /// <summary>
        /// 1-based position in Expression.Data, as the Data[Index - 1] reads show. The parsing
        /// methods advance it through FIndex.
        /// </summary>
        protected internal int Index
        {
            get
            {
                return FIndex;
            }
            set
            {
                FIndex = value;
            }
        } // property Index

        /// <summary>
        /// State from which Examples begins its walk.
        /// </summary>
        protected internal int StartState
        {
            get
            {
                return FStartState;
            }
            set
            {
                FStartState = value;
            }
        } // property StartState

        /// <summary>
        /// The setter replaces the array reference as is, without copying.
        /// </summary>
        protected internal TRegExState[] States
        {
            get
            {
                return FStates;
            }
            set
            {
                FStates = value;
            }
        } // property States

        /// <summary>
        /// For another TGRegularExpression, the states array is copied into a new array of the same
        /// length, and the expression, index, anchors, case flag and start state are taken over
        /// without reparsing. MaxExamples is not copied. Any other source is handled by
        /// TPersistentHelper.Assign.
        /// </summary>
        public virtual void Assign(MarshalByRefObject Source)
        {
            if (Source is TGRegularExpression)
            {
                TRegExState[] SourceStates = (Source as TGRegularExpression).States;
                FStates = (TRegExState[])ResizeArray(SourceStates, typeof(TRegExState), (SourceStates == null) ? 0 : SourceStates.Length);
                FExpression = (Source as TGRegularExpression).Expression;
                FIndex = (Source as TGRegularExpression).Index;
                FAnchorEnd = (Source as TGRegularExpression).AnchorEnd;
                FAnchorStart = (Source as TGRegularExpression).AnchorStart;
                FCaseSensitive = (Source as TGRegularExpression).CaseSensitive;
                FStartState = (Source as TGRegularExpression).StartState;
            }
            else
            {
                TPersistentHelper.Assign(this, Source);
            }
        }

        /// <summary>
        /// Defaults are set before Expression because assigning it can parse. An empty expression
        /// matches the initial null data in SameAnsi, so no parse runs for it.
        /// </summary>
        public TGRegularExpression([In] AnsiString Expression)
        {
            TPersistentHelper.Create(this);
            FCaseSensitive = true;
            FMaxExamples = 10;
            this.Expression = Expression;
        }

        /// <summary>
        /// Writes the field directly, bypassing the equality check, so parsing always happens even
        /// for unchanged text.
        /// </summary>
        public void ParseExpression([In] AnsiString Text)
        {
            FExpression = Text;
            ParseExpression();
        }

        /// <summary>
        /// Match returns a 1-based position or 0, so any nonzero result means the whole-text match
        /// at position 1 succeeded.
        /// </summary>
        public bool ExactMatch([In] AnsiString Text)
        {
            int Len = 0;
            int num = Match(Text, 1, ref Len, true);
            return num != 0;
        }

        public int Match([In] AnsiString Text, [DefaultParameterValue(false)] bool MatchAllChars)
        {
            int Len = 0;
            return Match(Text, ref Len, MatchAllChars);
        }

        public virtual int Match([In] AnsiString Text, ref int Len, [DefaultParameterValue(false)] bool MatchAllChars)
        {
            return Match(Text, 1, ref Len, MatchAllChars);
        }

        /// <summary>
        /// Returns the 1-based start of the first match, or 0, and Len receives the length reported
        /// by MatchSubString. An empty Expression always yields 0. With AnchorStart, only position
        /// 1 is tried, and only when StartPos is 1, so StartPos 3 returns 0. With MatchAllChars,
        /// only StartPos is tried. Otherwise every position from StartPos up to the text length is
        /// tried, so empty text returns 0.
        /// </summary>
        public virtual int Match([In] AnsiString Text, int StartPos, ref int Len, [DefaultParameterValue(false)] bool MatchAllChars)
        {
            int result = 0;
            if (((States == null) ? 0 : States.Length) == 0)
            {
                ParseExpression();
            }
            if (ToStr(Expression.Data) != "")
            {
                if (AnchorStart)
                {
                    if (StartPos == 1 && MatchSubString(Text, 1, ref Len, MatchAllChars))
                    {
                        result = 1;
                    }
                }
                else if (MatchAllChars)
                {
                    if (MatchSubString(Text, StartPos, ref Len, MatchAllChars))
                    {
                        result = StartPos;
                    }
                }
                else
                {
                    int TextLength = (Text.Data == null) ? 0 : Text.Data.Length;
                    for (int Position = StartPos; Position <= TextLength; Position++)
                    {
                        if (MatchSubString(Text, Position, ref Len, false))
                        {
                            return Position;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Starts from an empty example and an empty path. If no terminal state is reached, the
        /// result is null rather than an empty array.
        /// </summary>
        public AnsiString[] Examples()
        {
            AnsiString[] result = null;
            int[] PrevStates = new int[0];
            result = Examples(default(AnsiString), StartState, PrevStates, result);
            return result;
        }

        /// <summary>
        /// Hidden from property browsers; writes go through the clamp in SetMaxExamples.
        /// </summary>
        [BrowsableAttribute(false)]
        public int MaxExamples
        {
            get
            {
                return FMaxExamples;
            }
            set
            {
                SetMaxExamples(value);
            }
        } // property MaxExamples

        [DefaultValueAttribute((short)(-1)), BrowsableAttribute(true)]
        public bool CaseSensitive
        {
            get
            {
                return FCaseSensitive;
            }
            set
            {
                SetCaseSensitive(value);
            }
        } // property CaseSensitive

        /// <summary>
        /// Writes go through SetExpression, so assigning the same bytes leaves the states as they
        /// are.
        /// </summary>
        [BrowsableAttribute(true)]
        public AnsiString Expression
        {
            get
            {
                return FExpression;
            }
            set
            {
                SetExpression(value);
            }
        } // property Expression

        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        /// <summary>
        /// The interface members route to the protected virtual methods, so overrides in derived
        /// classes also apply when called through IPersistent.
        /// </summary>
        void IPersistent.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }

        void IPersistent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }

        MarshalByRefObject IPersistent.GetOwner()
        {
            return this.GetOwner();
        }

        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// Object lifetime and class queries below delegate to TObjectHelper; the static ones take
        /// the metaclass as Self.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(MetaTGRegularExpression Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(MetaTGRegularExpression Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaTGRegularExpression Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(MetaTGRegularExpression Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(MetaTGRegularExpression Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(MetaTGRegularExpression Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(MetaTGRegularExpression Self, MemberInfo ACode)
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
        /// Runs the type initializer of GRegularExpression first, so its members used here, such as
        /// the resource identifiers in ParseCSChar, are ready.
        /// </summary>
        static TGRegularExpression()
        {
            RuntimeHelpers.RunClassConstructor(typeof(GRegularExpression).TypeHandle);
        }

        private static AnsiChar FirstCharInSet(byte[] CharSet)
        {
            for (int Ch = 0; Ch <= 255; Ch++)
            {
                if (InSet(CharSet, Ch))
                {
                    return (AnsiChar)Ch;
                }
            }
            return (AnsiChar)63;
        }

        /// <summary>
        /// Codes 33 to 255 are tried before 0 to 32, so generated examples favour characters above
        /// the space character.
        /// </summary>
        private static AnsiChar FirstCharNotInSet(byte[] CharSet)
        {
            for (int Ch = 33; Ch <= 255; Ch++)
            {
                if (!InSet(CharSet, Ch))
                {
                    return (AnsiChar)Ch;
                }
            }
            for (int Ch = 0; Ch < 33; Ch++)
            {
                if (!InSet(CharSet, Ch))
                {
                    return (AnsiChar)Ch;
                }
            }
            return (AnsiChar)63;
        }

        /// <summary>
        /// Linear search of the current path; returns -1 when the state is not on it.
        /// </summary>
        private static int IndexOfPrevState([In] ref TExampleFrame Frame, int State)
        {
            int Count = (Frame.PrevStates == null) ? 0 : Frame.PrevStates.Length;
            for (int I = 0; I < Count; I++)
            {
                if (Frame.PrevStates[I] == State)
                {
                    return I;
                }
            }
            return -1;
        }

        private static bool ExampleExists([In] ref TExampleFrame Frame)
        {
            int Count = (Frame.ExampleStrs == null) ? 0 : Frame.ExampleStrs.Length;
            for (int I = 0; I < Count; I++)
            {
                if (SameAnsi(Frame.ExampleStrs[I].Data, Frame.TheExample.Data))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Always returns a new array of the requested length, with a negative length giving an
        /// empty one. Up to the shorter length is copied over and the rest keeps default values.
        /// For example, a source of 3 resized to 5 copies 3 elements and leaves 2 default.
        /// </summary>
        private static System.Array ResizeArray(System.Array Source, Type ElementType, int Length)
        {
            System.Array result = System.Array.CreateInstance(ElementType, (Length < 0) ? 0 : Length);
            if (Source != null)
            {
                int Count = System.Math.Min(Source.Length, result.Length);
                if (Count > 0)
                {
                    System.Array.Copy(Source, result, Count);
                }
            }
            return result;
        }

        /// <summary>
        /// Bit Ch&amp;7 of byte Ch&gt;&gt;3. For example, 65 is bit 1 of byte 8. A null or
        /// too-short set reports false.
        /// </summary>
        private static bool InSet(byte[] CharSet, int Ch)
        {
            int ByteIndex = Ch >> 3;
            if (CharSet == null || ByteIndex >= CharSet.Length)
            {
                return false;
            }
            return (CharSet[ByteIndex] & (1 << (Ch & 7))) != 0;
        }

        /// <summary>
        /// Reuses Dest when it already has 32 bytes, otherwise allocates. Copies up to 32 bytes of
        /// Source and zero-fills the rest.
        /// </summary>
        private static void CopySet(ref byte[] Dest, byte[] Source)
        {
            if (Dest == null || Dest.Length < SetSize)
            {
                Dest = new byte[SetSize];
            }
            for (int I = 0; I < SetSize; I++)
            {
                Dest[I] = (Source != null && I < Source.Length) ? Source[I] : (byte)0;
            }
        }

        /// <summary>
        /// Widens Dest to 32 bytes while keeping its contents. A null Source leaves Dest unchanged,
        /// and the OR covers at most 32 bytes.
        /// </summary>
        private static void OrSet(ref byte[] Dest, byte[] Source)
        {
            if (Dest == null || Dest.Length < SetSize)
            {
                byte[] Copy = new byte[SetSize];
                if (Dest != null)
                {
                    System.Array.Copy(Dest, Copy, Dest.Length);
                }
                Dest = Copy;
            }
            if (Source == null)
            {
                return;
            }
            for (int I = 0; I < SetSize && I < Source.Length; I++)
            {
                Dest[I] |= Source[I];
            }
        }

        /// <summary>
        /// Returns a new array one byte longer and leaves the input untouched, so an example that
        /// still holds the old array keeps its content.
        /// </summary>
        private static byte[] AddChar(byte[] Data, AnsiChar Character)
        {
            int Length = (Data == null) ? 0 : Data.Length;
            byte[] result = new byte[Length + 1];
            if (Length > 0)
            {
                System.Array.Copy(Data, result, Length);
            }
            result[Length] = (byte)(int)Character;
            return result;
        }

        /// <summary>
        /// Null and empty data count as equal, since both have length 0.
        /// </summary>
        private static bool SameAnsi(byte[] Left, byte[] Right)
        {
            int LeftLength = (Left == null) ? 0 : Left.Length;
            int RightLength = (Right == null) ? 0 : Right.Length;
            if (LeftLength != RightLength)
            {
                return false;
            }
            for (int I = 0; I < LeftLength; I++)
            {
                if (Left[I] != Right[I])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Decodes with the process default encoding; null data gives an empty string.
        /// </summary>
        private static string ToStr(byte[] Data)
        {
            if (Data == null)
            {
                return string.Empty;
            }
            return Encoding.Default.GetString(Data);
        }

        /// <summary>
        /// Empty text becomes null data, which SameAnsi and ToStr treat as empty.
        /// </summary>
        private static byte[] ToAnsi(string Text)
        {
            if (Text == null || Text.Length == 0)
            {
                return null;
            }
            return Encoding.Default.GetBytes(Text);
        }

        [CLSCompliant(false), ComVisible(false)]
        public class MetaTGRegularExpression : TClass
        {
            public static MetaTGRegularExpression Instance;

            public MetaTGRegularExpression()
            {
                // Records which type this metaclass describes, in the inherited
                // FInstanceTypeHandle field.
                FInstanceTypeHandle = typeof(TGRegularExpression).TypeHandle;
            }

            static MetaTGRegularExpression()
            {
                Instance = new MetaTGRegularExpression();
                RuntimeHelpers.RunClassConstructor(typeof(TGRegularExpression).TypeHandle);
            }

            public virtual object Create([In] AnsiString Expression)
            {
                return new TGRegularExpression(Expression);
            }
        }
    }
}
