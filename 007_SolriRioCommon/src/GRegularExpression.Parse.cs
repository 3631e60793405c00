/*
 * Compiles a regular expression by recursive descent into a flat array of states, then matches
 * text by following every possible path at once. ParseExpression resets the parser, takes the
 * start state from ParseAnchorExpression and adds the terminal state last. ParseExpr, ParseTerm,
 * ParseFactor and ParseAtom each add an entry state first, parse their parts and then link entry
 * and exits by array index, since each part leaves through the state added right after it.
 * MatchSubString starts from StartState, widens each set of live states with AddClosure and steps
 * the consuming states one byte at a time.
 */
using System;
using Borland.Delphi;
using SolriRio.Common.Units;

namespace SolriRio.Common
{
    /// <summary>
    /// The parser and matcher of TGRegularExpression: the expression is compiled into a chain of
    /// TRegExState (reNone states join and split, the others consume one character, the last one
    /// is reTerminal), which MatchSubString runs over the text. Every part of the chain leaves
    /// through the state added right after it, as AddState's FinalState does.
    /// </summary>
    public partial class TGRegularExpression
    {
        internal AnsiString FExpression;
        internal bool FCaseSensitive;
        /// <summary>
        /// 1-based read position: ParseExpression starts it at 1 and CurrentChar reads Data[Index -
        /// 1].
        /// </summary>
        internal int FIndex;
        internal bool FAnchorStart;
        internal bool FAnchorEnd;
        internal int FStartState;
        internal TRegExState[] FStates;
        internal int FMaxExamples;

        protected internal void ParseExpression()
        {
            // Clearing the states makes the first state added index 0; an empty expression returns
            // with FStates null.
            FStates = null;
            FIndex = 1;
            FAnchorStart = false;
            FAnchorEnd = false;
            if (ExprLength() == 0)
                return;
            StartState = ParseAnchorExpression();
            if (Index <= ExprLength())
                throw new ERXException(Borland.Delphi.Units.System.LoadResString(typeof(GRegularExpression), GRegularExpression.SUnexpectedMetaChar));
            // Added after everything else, so the top-level chain, which leaves through the next
            // state added, ends here; MatchSubString takes the last array entry as the accepting
            // state.
            AddState(TRegExMatchType.reTerminal, (AnsiChar)0, null, UnusedState(), UnusedState(), false);
            OptimizeStates();
        }

        /// <summary>
        /// Expr = Term ('|' Expr). Returns the entry state; the first state it adds is the entry.
        /// </summary>
        protected internal int ParseExpr()
        {
            // Added before the term so its index is fixed and returned; it is linked once the
            // shape is known.
            int Entry = AddState(TRegExMatchType.reNone, (AnsiChar)0, null, UnusedState(), UnusedState(), false);
            int First = ParseTerm();
            if (AtEnd() || CurrentChar() != (byte)'|')
            {
                States[Entry].NextState1 = First;
                return Entry;
            }
            // Alternation traced for "a|b" from index 0: Entry 0, factor 1, 'a' 2, Join 3 (where
            // the first term exits), second expression 4 to 6, Last 7, Split 8 with branches 1 and
            // 4; Join and Last both lead to 9, and Entry leads to Split.
            int Join = AddState(TRegExMatchType.reNone, (AnsiChar)0, null, UnusedState(), UnusedState(), false);
            FIndex++;
            int Second = ParseExpr();
            int Last = AddState(TRegExMatchType.reNone, (AnsiChar)0, null, UnusedState(), UnusedState(), false);
            // Last + 2 skips the Split added next and is the exit of the whole alternation.
            States[Last].NextState1 = Last + 2;
            int Split = AddState(TRegExMatchType.reNone, (AnsiChar)0, null, First, Second, false);
            States[Join].NextState1 = Split + 1;
            States[Entry].NextState1 = Split;
            return Entry;
        }

        /// <summary>
        /// Term = Factor*, up to '|', ')' or the end. An empty term leaves through the next state.
        /// </summary>
        private int ParseTerm()
        {
            // The next index to be added is the term's first state; an empty term adds nothing, so
            // that index is just the next state, through which it passes straight on.
            int Result = States == null ? 0 : States.Length;
            while (!AtEnd() && CurrentChar() != (byte)'|' && CurrentChar() != (byte)')')
                ParseFactor();
            return Result;
        }

        /// <summary>
        /// Factor = Atom ['*' | '+' | '?']. Its first state leads to the entry.
        /// </summary>
        private void ParseFactor()
        {
            int Entry = AddState(TRegExMatchType.reNone, (AnsiChar)0, null, UnusedState(), UnusedState(), false);
            int Atom = ParseAtom();
            States[Entry].NextState1 = Atom;
            if (AtEnd())
                return;
            byte Ch = CurrentChar();
            int Split = -1;
            // States.Length is read before AddState adds the Split, so the Split gets that index
            // and States.Length + 1 is the state after it. For "a*" at index 1: Entry 1, 'a' 2
            // exiting into Split 3, which leads back to 2 or on to 4. For '+' the same Split is
            // added but Entry keeps pointing at the atom, so at least one pass is made.
            if (Ch == (byte)'*')
                Split = AddState(TRegExMatchType.reNone, (AnsiChar)0, null, Atom, States.Length + 1, false);
            else if (Ch == (byte)'+')
                AddState(TRegExMatchType.reNone, (AnsiChar)0, null, Atom, States.Length + 1, false);
            else if (Ch == (byte)'?')
            {
                // For '?', the atom exits into Join, which jumps over the Split to Join + 2; the
                // Split chooses the atom or that same exit.
                int Join = AddState(TRegExMatchType.reNone, (AnsiChar)0, null, UnusedState(), UnusedState(), false);
                States[Join].NextState1 = Join + 2;
                Split = AddState(TRegExMatchType.reNone, (AnsiChar)0, null, Atom, Join + 2, false);
            }
            else
                return;
            // The new state array is only there after AddState, so the entry is linked last.
            if (Split >= 0)
                States[Entry].NextState1 = Split;
            FIndex++;
        }

        /// <summary>
        /// Atom = '(' Expr ')' | '[' ['^'] CharSet ']' | '.' | ['\'] character.
        /// </summary>
        private int ParseAtom()
        {
            byte Ch = CurrentChar();
            int Result;
            if (Ch == (byte)'(')
            {
                FIndex++;
                Result = ParseExpr();
                if (AtEnd() || CurrentChar() != (byte)')')
                    throw new ERXException(Borland.Delphi.Units.System.LoadResString(typeof(GRegularExpression), GRegularExpression.SMissingCloseParen));
                FIndex++;
            }
            else if (Ch == (byte)'[')
            {
                FIndex++;
                TRegExMatchType MatchType = TRegExMatchType.reCharSet;
                if (!AtEnd() && CurrentChar() == (byte)'^')
                {
                    MatchType = TRegExMatchType.reNotCharSet;
                    FIndex++;
                }
                byte[] CharSet = ParseCharSet();
                FIndex++;
                Result = AddState(MatchType, (AnsiChar)0, CharSet, UnusedState(), UnusedState(), true);
            }
            else if (Ch == (byte)'.')
            {
                FIndex++;
                Result = AddState(TRegExMatchType.reAnyChar, (AnsiChar)0, null, UnusedState(), UnusedState(), true);
            }
            else if (Array.IndexOf(GRegularExpression.MetaCharacters, Ch) >= 0)
                throw new ERXException(Borland.Delphi.Units.System.LoadResString(typeof(GRegularExpression), GRegularExpression.SUnexpectedMetaChar));
            else
            {
                // A backslash takes the next character literally, even a metacharacter; a
                // backslash at the end raises SUnexpectedEnd.
                if (Ch == (byte)'\\')
                {
                    FIndex++;
                    if (AtEnd())
                        throw new ERXException(Borland.Delphi.Units.System.LoadResString(typeof(GRegularExpression), GRegularExpression.SUnexpectedEnd));
                    Ch = CurrentChar();
                }
                FIndex++;
                // Without case sensitivity a character whose upper and lower forms differ becomes
                // a set holding both, so 'a' matches 'a' and 'A'; digits and punctuation stay
                // single characters.
                if (!CaseSensitive && char.ToUpper((char)Ch) != char.ToLower((char)Ch))
                    Result = AddState(TRegExMatchType.reCharSet, (AnsiChar)0, RangeSet(Ch, Ch), UnusedState(), UnusedState(), true);
                else
                    Result = AddState(TRegExMatchType.reChar, (AnsiChar)Ch, null, UnusedState(), UnusedState(), true);
            }
            return Result;
        }

        /// <summary>
        /// One character or a range "a-z" of a set, as a 32-byte set; an unclosed set ends in
        /// SMissingCloseBracket.
        /// </summary>
        protected internal byte[] ParseCharSetRange()
        {
            if (AtEnd())
                throw new ERXException(Borland.Delphi.Units.System.LoadResString(typeof(GRegularExpression), GRegularExpression.SMissingCloseBracket));
            byte Low = (byte)(int)ParseCSChar();
            byte High = Low;
            if (!AtEnd() && CurrentChar() == (byte)'-')
            {
                FIndex++;
                High = (byte)(int)ParseCSChar();
            }
            if (AtEnd())
                throw new ERXException(Borland.Delphi.Units.System.LoadResString(typeof(GRegularExpression), GRegularExpression.SMissingCloseBracket));
            return RangeSet(Low, High);
        }

        /// <summary>
        /// Sets bit Ch &amp; 7 of byte Ch &gt;&gt; 3 for each character: 'A' (65) sets bit 1 of
        /// byte 8. Low above High gives an empty set. Without case sensitivity both case forms
        /// below 256 are added too, so 'a'-'c' also holds 'A'-'C'.
        /// </summary>
        private byte[] RangeSet(byte Low, byte High)
        {
            byte[] Result = new byte[SetSize];
            for (int Ch = Low; Ch <= High; Ch++)
            {
                Result[Ch >> 3] |= (byte)(1 << (Ch & 7));
                if (!CaseSensitive)
                {
                    foreach (char Other in new char[] { char.ToUpper((char)Ch), char.ToLower((char)Ch) })
                        if (Other < 256)
                            Result[Other >> 3] |= (byte)(1 << (Other & 7));
                }
            }
            return Result;
        }

        /// <summary>
        /// Runs the states over Text from StartPos, following every open path at once. Len is the
        /// longest match; with MatchAllChars or AnchorEnd the match has to reach the end of Text.
        /// </summary>
        protected internal bool MatchSubString(AnsiString Text, int StartPos, ref int Len, bool MatchAllChars)
        {
            // Positions are 1-based: the byte consumed at Pos is Data[Pos - 1], and Pos =
            // TextLength + 1 means the whole text is consumed.
            byte[] Data = Text.Data;
            int TextLength = Data == null ? 0 : Data.Length;
            bool MustReachEnd = MatchAllChars || AnchorEnd;
            bool[] Current = new bool[States.Length];
            int Found = -1;
            AddClosure(Current, StartState);
            for (int Pos = StartPos; ; Pos++)
            {
                // Found is overwritten on each later hit, so the longest match wins. Tracing "ab*"
                // on "abbc" from 1: hits at Pos 2, 3 and 4 give 1, 2 and 3; 'c' steps no state, so
                // Len is 3. When the end must be reached, only Pos = TextLength + 1 counts.
                if (Current[States.Length - 1] && (!MustReachEnd || Pos > TextLength))
                    Found = Pos - StartPos;
                if (Pos > TextLength)
                    break;
                bool[] Next = new bool[States.Length];
                bool Any = false;
                for (int I = 0; I < States.Length; I++)
                {
                    if (Current[I] && StepMatches(States[I], Data[Pos - 1]))
                    {
                        AddClosure(Next, States[I].NextState1);
                        Any = true;
                    }
                }
                if (!Any)
                    break;
                Current = Next;
            }
            // Len is written only on success; a zero-length match still succeeds.
            if (Found < 0)
                return false;
            Len = Found;
            return true;
        }

        /// <summary>
        /// Marks State and, for reNone and reUnused states, everything reachable without consuming;
        /// the already-set check stops recursion on the loops that '*' and '+' create, and negative
        /// indexes are ignored.
        /// </summary>
        private void AddClosure(bool[] Set, int State)
        {
            if (State < 0 || Set[State])
                return;
            Set[State] = true;
            if (States[State].MatchType == TRegExMatchType.reNone || States[State].MatchType == TRegExMatchType.reUnused)
            {
                AddClosure(Set, States[State].NextState1);
                AddClosure(Set, States[State].NextState2);
            }
        }

        private static bool StepMatches(TRegExState State, byte Ch)
        {
            switch (State.MatchType)
            {
                case TRegExMatchType.reAnyChar:
                    return true;
                case TRegExMatchType.reChar:
                    return (byte)(int)State.Character == Ch;
                case TRegExMatchType.reCharSet:
                    return InSet(State.CharSet, Ch);
                case TRegExMatchType.reNotCharSet:
                    return !InSet(State.CharSet, Ch);
            }
            return false;
        }

        private int ExprLength()
        {
            return Expression.Data == null ? 0 : Expression.Data.Length;
        }

        private bool AtEnd()
        {
            // A '$' at the very end was read as '\r' by ParseAnchorExpression: it ends the expression.
            return Index > ExprLength() || (Index == ExprLength() && CurrentChar() == 13);
        }

        private byte CurrentChar()
        {
            return Expression.Data[Index - 1];
        }

        private static int UnusedState()
        {
            return GRegularExpression.UnusedState;
        }
    }
}
