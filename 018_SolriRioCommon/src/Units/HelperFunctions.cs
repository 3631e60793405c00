/*
 * Static helpers for a VCL program: ASCII character tests and bitset membership, picking and
 * applying string comparisons, searching tree views, turning a name=value class list into a class
 * tree, converting between line indexes and character offsets, infix-to-postfix conversion,
 * rectangle geometry and writing strings to streams. The FindTreeNode overload that takes a parent
 * gets its comparison delegate from GetStrCompareFunction, and FindMatchStr and FindMatchText loop
 * over IsMatchStr and IsMatchText. CreateHierarchy packs its inputs into a context struct that the
 * recursive AddClassNode takes by ref, with FindTextInTreeView as its test for whether a node
 * already exists. PostFix drains its operator stack through FlushStack, which raises when open
 * parentheses remain. HaveNagged is static state that ShowNagScreen reads and sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using stype = Borland.Delphi.Units.System;


namespace SolriRio.Common.Units
{
    public sealed partial class HelperFunctions
    {
        /// <summary>
        /// This is a resource key, not the message text; FlushStack passes it to LoadResString to
        /// get the message for the exception raised when parentheses stay open.
        /// </summary>
        [TResourceKeyString]
        public const string SMissingCloseParen = "SolriRio.Common.HelperFunctions:SMissingCloseParen";

        /// <summary>
        /// Holds the three inputs of CreateHierarchy so the recursive AddClassNode can take them as
        /// one ref argument: Classes and DefaultClasses are name=value lists mapping a class name
        /// to its ancestor name, and tv is the tree being filled.
        /// </summary>
        internal struct ClassHierarchyContext
        {
            public TStrings DefaultClasses;
            public TTreeView tv;
            public TStrings Classes;
        }

        /// <summary>
        /// Runs LoadStrings once, before the class is first used; LoadStrings has an empty body.
        /// </summary>
        static HelperFunctions()
        {
            LoadStrings();
        }

        /// <summary>
        /// Only ASCII letters count, so accented and other Unicode letters return false, unlike
        /// char.IsLetter; IsLower, IsUpper and IsDigit use the same ASCII ranges.
        /// </summary>
        public static bool IsLetter(char ch)
        {
            return ((ch >= 'a') && (ch <= 'z')) || ((ch >= 'A') && (ch <= 'Z'));
        }

        public static bool IsLetterOrDigit(char ch)
        {
            return IsLetter(ch) || IsDigit(ch);
        }

        public static bool IsLower(char ch)
        {
            return (ch >= 'a') && (ch <= 'z');
        }

        public static bool IsUpper(char ch)
        {
            return (ch >= 'A') && (ch <= 'Z');
        }

        public static bool IsDigit(char ch)
        {
            return (ch >= '0') && (ch <= '9');
        }

        /// <summary>
        /// CharSet is a 256-bit set stored in bytes: the byte index is the code shifted right by 3
        /// and the bit is the code's low 3 bits. Example: 'A' is 65, so byte 8, bit 1. The array
        /// needs at least (code &gt;&gt; 3) + 1 bytes, or the index throws.
        /// </summary>
        public static bool CharInSet(AnsiChar C, [In] byte[] CharSet)
        {
            return (CharSet[(int)C >> 3] & (1 << ((int)C & 7))) != 0;
        }

        public static bool CharInSet(char C, [In] byte[] CharSet)
        {
            // A char at or above 256 can't be in a 256-bit set, so it returns false; the &&
            // short-circuits before the byte cast, which would otherwise wrap the code back into
            // range.
            return ((C < (char)256) && ((CharSet[(byte)C >> 3] & (1 << ((byte)C & 7))) != 0));
        }

        public static string RSUpperCase([In] string S)
        {
            return SysUtils.UpperCase(S);
        }

        public static string RSLowerCase([In] string S)
        {
            return SysUtils.LowerCase(S);
        }

        /// <summary>
        /// Tests one character at a time, so a string made only of signs, dots and exponent marks
        /// passes every check without forming a number.
        /// </summary>
        public static bool IsNumberChar(char ch)
        {
            return ((ch >= '0') && (ch <= '9')) || IsNumberSymbol(ch);
        }

        /// <summary>
        /// The characters a number holds besides its digits: signs, the decimal point and the
        /// exponent mark.
        /// </summary>
        public static bool IsNumberSymbol(char ch)
        {
            return (ch == '+') || (ch == '-') || (ch == '.') || (ch == 'e') || (ch == 'E');
        }

        /// <summary>
        /// Static flag that ShowNagScreen sets after it shows its message, so later calls skip the
        /// dialog.
        /// </summary>
        internal static bool HaveNagged = false;

        public static bool IsDelphiRunning()
        {
            return true;
        }

        public static void ShowNagScreen(string Nag)
        {
            // The dialog needs both HaveNagged false and IsDelphiRunning false.
            if (!HaveNagged && (! IsDelphiRunning()))
            {
                Dialogs.ShowMessage(Nag);
                HaveNagged = true;
            }
        }

        public static void LoadStrings()
        {
        }



        /// <summary>
        /// Walks Parent's owned components in index order and returns the first one whose runtime
        /// type is AClass's .NET type or derives from it, or null when none match or Parent owns
        /// none.
        /// </summary>
        public static Component FindComponentClass(Component Parent, TClass AClass)
        {
            int I;
            Component Result = null;
            for (I = 0; I <= (TComponentHelper.get_ComponentCount(Parent) - 1); I++)
                if (TObjectHelper.ClassInfo(AClass).IsInstanceOfType(TComponentHelper.get_Components(Parent, I)))
                {
                    Result = TComponentHelper.get_Components(Parent, I);
                    break;
                }
            return Result;
        }

        public static bool RSAnsiContainsStr([In] string ASubText, [In] string AText)
        {
            // AnsiPos gives a 1-based position and 0 when there is no match, so > 0 means AText
            // contains ASubText; the Text variant below uppercases both strings first to ignore
            // case.
            return SysUtils.AnsiPos(ASubText, AText) > 0;
        }

        public static bool RSAnsiContainsText([In] string ASubText, [In] string AText)
        {
            return SysUtils.AnsiPos(SysUtils.UpperCase(ASubText), SysUtils.UpperCase(AText)) > 0;
        }
        /// <summary>
        /// Returns a delegate called as (Text, candidate): starts-with, ends-with and contains test
        /// whether the candidate starts with, ends with or contains Text, with the Str variants
        /// when case matters and the Text variants otherwise. Any option the switch doesn't name,
        /// csoEquals included, falls through to the equality delegates.
        /// </summary>
        public static TCompareStringsFunction GetStrCompareFunction(bool CaseSensitive, TCompareStringsOption Option)
        {
            switch (Option)
            {
                case TCompareStringsOption.csoStartsWith:
                    if (CaseSensitive)
                        return new TCompareStringsFunction(StrUtils.AnsiStartsStr);
                    else
                        return new TCompareStringsFunction(StrUtils.AnsiStartsText);
                case TCompareStringsOption.csoEndsWith:
                    if (CaseSensitive)
                        return new TCompareStringsFunction(StrUtils.AnsiEndsStr);
                    else
                        return new TCompareStringsFunction(StrUtils.AnsiEndsText);
                case TCompareStringsOption.csoContains:
                    if (CaseSensitive)
                        return new TCompareStringsFunction(RSAnsiContainsStr);
                    else
                        return new TCompareStringsFunction(RSAnsiContainsText);
            }
            // csoEquals
            if (CaseSensitive)
                return new TCompareStringsFunction(SysUtils.AnsiSameStr);
            else
                return new TCompareStringsFunction(SysUtils.AnsiSameText);
        }

        /// <summary>
        /// FindTreeNode
        /// </summary>
        /// <param name="tv">TTreeView</param>
        /// <param name="Parent">Parent node to search under</param>
        /// <param name="Text">Text of node to find</param>
        /// <returns>TTreeNode</returns>
        public static TTreeNode FindTreeNode([In] TTreeView tv, TTreeNode Parent, [In] string Text, [DefaultParameterValue(false)] bool CaseSensitive, [DefaultParameterValue(TCompareStringsOption.csoEquals)] TCompareStringsOption Option)
        {
            // With no parent, the search widens to the whole tree through the overload without a
            // parent.
            if (Parent == null)
            {
                return FindTreeNode(tv, Text, CaseSensitive, Option);
            }
            else
            {
                // GetNext walks depth-first in display order, so all of Parent's descendants come
                // right after it with a Level above Parent's. The loop therefore finds matches at
                // any depth below Parent, not only direct children, and stops at the first node
                // that has left the subtree.
                var CompareProc = GetStrCompareFunction(CaseSensitive, Option);
                TTreeNode Result = Parent.getFirstChild();
                while ((Result != null) && (Result.Level > Parent.Level) && (!CompareProc(Text, Result.Text)))
                    Result = Result.GetNext();
                // If the loop stopped on leaving the subtree rather than on a match, that node
                // lies outside Parent and is dropped. Example: Parent at level 0 with children A
                // and B at level 1, then root C at level 0; with no match in A or B, the loop
                // stops at C (level 0 ≤ 0) and null is returned.
                if ((Result != null) && (Result.Level <= Parent.Level))
                    Result = null;
                return Result;
            }
        }

        /// <summary>
        /// FindTreeNode
        /// </summary>
        /// <param name="tv">TTreeView</param>
        /// <param name="Parent">Parent node to search under</param>
        /// <param name="Data">Data of node to find</param>
        /// <returns>TTreeNode</returns>
        public static TTreeNode FindTreeNode([In] TTreeView tv, TTreeNode Parent, Object Data)
        {
            if (Parent == null)
            {
                return FindTreeNode(tv, Data);
            }
            else
            {
                // Same walk as the text overload, but Object.Equals is true for two nulls, so a
                // null Data finds the first node in the subtree whose Data is null.
                TTreeNode Result = Parent.getFirstChild();
                while ((Result != null) && (Result.Level > Parent.Level) && (!Object.Equals(Result.Data, Data)))
                    Result = Result.GetNext();
                if ((Result != null) && (Result.Level <= Parent.Level))
                    Result = null;
                return Result;
            }
        }

        /// <summary>
        /// FindTreeNode
        /// </summary>
        /// <param name="tv">TTreeView</param>
        /// <param name="Text">Text of node to find</param>
        /// <returns>TTreeNode</returns>
        public static TTreeNode FindTreeNode([In] TTreeView tv, [In] string Text, [DefaultParameterValue(false)] bool CaseSensitive, [DefaultParameterValue(TCompareStringsOption.csoEquals)] TCompareStringsOption Option)
        {
            // Repeats GetStrCompareFunction's mapping; the default branch covers csoEquals and any
            // other value.
            TCompareStringsFunction CompareProc;
            switch (Option)
            {
                case TCompareStringsOption.csoStartsWith:
                    if (CaseSensitive)
                        CompareProc = new TCompareStringsFunction(StrUtils.AnsiStartsStr);
                    else
                        CompareProc = new TCompareStringsFunction(StrUtils.AnsiStartsText);
                    break;
                case TCompareStringsOption.csoEndsWith:
                    if (CaseSensitive)
                        CompareProc = new TCompareStringsFunction(StrUtils.AnsiEndsStr);
                    else
                        CompareProc = new TCompareStringsFunction(StrUtils.AnsiEndsText);
                    break;
                case TCompareStringsOption.csoContains:
                    if (CaseSensitive)
                        CompareProc = new TCompareStringsFunction(RSAnsiContainsStr);
                    else
                        CompareProc = new TCompareStringsFunction(RSAnsiContainsText);
                    break;
                default:
                    // csoEquals
                    if (CaseSensitive)
                        CompareProc = new TCompareStringsFunction(SysUtils.AnsiSameStr);
                    else
                        CompareProc = new TCompareStringsFunction(SysUtils.AnsiSameText);
                    break;
            }
            // Scans every node in GetNext order from the first root and returns the first match,
            // or null for an empty tree or no match.
            TTreeNode Result = tv.Items.GetFirstNode();
            while ((Result != null) && (!CompareProc(Text, Result.Text)))
                Result = Result.GetNext();
            return Result;
        }

        /// <summary>
        /// FindTreeNode
        /// </summary>
        /// <param name="tv">TTreeView</param>
        /// <param name="Data">Data of node to find</param>
        /// <returns>TTreeNode</returns>
        public static TTreeNode FindTreeNode([In] TTreeView tv, Object Data)
        {
            // Object.Equals(null, null) is true, so a null Data returns the first node that has no
            // Data.
            TTreeNode Result = tv.Items.GetFirstNode();
            while ((Result != null) && (!Object.Equals(Result.Data, Data)))
                Result = Result.GetNext();
            return Result;
        }

        /// <summary>
        /// Search for matches in any word (space separated)
        /// </summary>
        /// <param name="SearchPos"></param>
        /// <param name="Title"></param>
        /// <param name="Texts"></param>
        /// <param name="IgnoreWords"></param>
        /// <returns></returns>
        public static int FindMatchStr(TCompareStringsOption SearchPos, string Title, string[] Texts, [DefaultParameterValue(0)] int IgnoreWords)
        {
            Texts = (string[])Texts?.Clone();
            int I = 0;
            for (; I <= (Texts?.Length ?? 0) - 1; I++)
                if (IsMatchStr(SearchPos, Title, Texts[I], IgnoreWords))
                    break;
            if (I > (Texts?.Length ?? 0) - 1)
                I = -1;
            return I;
        }
        /// <summary>
        /// Tests whether Text is found in Title at the place SearchPos names, with case mattering.
        /// When IgnoreWords is positive, starts-with drops Title's first word and ends-with drops
        /// its last word before comparing; any positive value drops exactly one word, and the other
        /// options drop none.
        /// </summary>
        public static bool IsMatchStr(TCompareStringsOption SearchPos, string Title, string Text, int IgnoreWords)
        {
            if (IgnoreWords > 0)
            {
                int I;
                switch (SearchPos)
                {
                    case TCompareStringsOption.csoStartsWith:
                        // Pos is 1-based, so Substring(I) starts just after the space. Example:
                        // "The Cat" gives Pos 4 and then "Cat"; a Title with no space stays whole.
                        I = stype.Pos(" ", Title);
                        if (I > 0)
                            Title = Title.Substring(I);
                        break;
                    case TCompareStringsOption.csoEndsWith:
                        // Reversing lets the same first-space search cut the last word. Example:
                        // "Big Red Dog" reverses to "goD deR giB", Pos 4 leaves "deR giB", which
                        // reverses back to "Big Red".
                        Title = StrUtils.ReverseString(Title);
                        I = stype.Pos(" ", Title);
                        if (I > 0)
                            Title = Title.Substring(I);
                        Title = StrUtils.ReverseString(Title);
                        break;
                }
            }

            // A Text longer than Title can't start, end, sit inside or equal it, so the result is
            // false without calling the comparisons; null strings count as length 0. Text is the
            // fragment sought inside Title, which fixes the order of the arguments below.
            bool Result = (Text?.Length ?? 0) <= (Title?.Length ?? 0);
            if (Result)
            {
                switch (SearchPos)
                {
                    case TCompareStringsOption.csoStartsWith:
                        Result = StrUtils.AnsiStartsStr(Text, Title);
                        break;
                    case TCompareStringsOption.csoEndsWith:
                        Result = StrUtils.AnsiEndsStr(Text, Title);
                        break;
                    case TCompareStringsOption.csoContains:
                        Result = RSAnsiContainsStr(Text, Title);
                        break;
                    case TCompareStringsOption.csoEquals:
                        Result = SysUtils.AnsiSameStr(Title, Text);
                        break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Search for matches in any word (space separated) - case insensitive
        /// </summary>
        /// <param name="SearchPos"></param>
        /// <param name="Title"></param>
        /// <param name="Texts"></param>
        /// <param name="IgnoreWords"></param>
        /// <returns></returns>
        public static int FindMatchText(TCompareStringsOption SearchPos, string Title, string[] Texts, [DefaultParameterValue(0)] int IgnoreWords)
        {
            // Same search as FindMatchStr, but through IsMatchText, so case is ignored.
            Texts = (string[])Texts?.Clone();
            int I = 0;
            for (; I <= (Texts?.Length ?? 0) - 1; I++)
                if (IsMatchText(SearchPos, Title, Texts[I], IgnoreWords))
                    break;
            if (I > (Texts?.Length ?? 0) - 1)
                I = -1;
            return I;
        }
        /// <summary>
        /// Same word dropping and length pre-check as IsMatchStr, but each comparison ignores case.
        /// </summary>
        public static bool IsMatchText(TCompareStringsOption SearchPos, string Title, string Text, int IgnoreWords)
        {
            if (IgnoreWords > 0)
            {
                int I;
                switch (SearchPos)
                {
                    case TCompareStringsOption.csoStartsWith:
                        I = stype.Pos(" ", Title);
                        if (I > 0)
                            Title = Title.Substring(I);
                        break;
                    case TCompareStringsOption.csoEndsWith:
                        Title = StrUtils.ReverseString(Title);
                        I = stype.Pos(" ", Title);
                        if (I > 0)
                            Title = Title.Substring(I);
                        Title = StrUtils.ReverseString(Title);
                        break;
                }
            }

            bool Result = (Text?.Length ?? 0) <= (Title?.Length ?? 0);
            if (Result)
            {
                switch (SearchPos)
                {
                    case TCompareStringsOption.csoStartsWith:
                        Result = StrUtils.AnsiStartsText(Text, Title);
                        break;
                    case TCompareStringsOption.csoEndsWith:
                        Result = StrUtils.AnsiEndsText(Text, Title);
                        break;
                    case TCompareStringsOption.csoContains:
                        Result = RSAnsiContainsText(Text, Title);
                        break;
                    case TCompareStringsOption.csoEquals:
                        Result = SysUtils.AnsiSameText(Title, Text);
                        break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Uppercases the first letter of each run of ASCII letters and lowercases the rest; any
        /// non-letter, digits and apostrophes included, ends a word. Example: "hELLO o'neil 2nd"
        /// becomes "Hello O'Neil 2Nd".
        /// </summary>
        public static string TitleCase(string s)
        {
            bool InWord = false;
            string Result = s;
            for (int I = 1; I <= (s?.Length ?? 0); I++)
            {
                if (IsLetter(s[I-1]))
                {
                    if (InWord)
                        Result = Result.Substring(0, I - 1) + SysUtils.LowerCase(s[I-1].ToString())[1-1] + Result.Substring(I);
                    else
                    {
                        Result = Result.Substring(0, I - 1) + SysUtils.UpperCase(s[I-1].ToString())[1-1] + Result.Substring(I);
                        InWord = true;
                    }
                }
                else
                    InWord = false;
            }
            return Result;
        }

        /// <summary>
        /// Returns the word at zero-based index WordNum, where each delimiter character ends a
        /// word, so adjacent delimiters yield empty words and a leading delimiter makes word 0
        /// empty. Example: "ab cd" with WordNum 1: the space at I=3 makes WordCount 1, so WordBegin
        /// is 4; Len stays 5 and Count is min(5, 2), giving "cd". Returns "" when S has too few
        /// words.
        /// </summary>
        public static string ExtractWord(string S, [DefaultParameterValue(0)] int WordNum, [DefaultParameterValue(" ")] string Delimiters)
        {
            int I, Len;
            int WordBegin = 1, WordCount = 0;
            bool IsDelemiter = false;

            Len = S?.Length ?? 0;
            WordCount = 0;
            IsDelemiter = false;
            for (I = 1; I <= Len; I++)
            {
                // Pos of the one-character string in Delimiters is above 0 exactly when the
                // character is a delimiter.
                if (stype.Pos(S[I - 1].ToString(), Delimiters) > 0)
                {
                    IsDelemiter = true;
                    WordCount = WordCount + 1;
                    // An empty word between two delimiters starts right after the first.
                    if (WordCount == WordNum)
                        WordBegin = I + 1;
                    // The delimiter that closes the wanted word fixes its length. Example: "a  b"
                    // with WordNum 1: WordBegin becomes 3 at the first space, and the second space
                    // (I=3) gives Len 0, so the empty word "" is returned.
                    if (WordCount > WordNum)
                    {
                        Len = I - WordBegin;
                        break;
                    }
                }
                else
                {
                    if (IsDelemiter)
                    {
                        IsDelemiter = false;
                        if (WordCount == WordNum)
                            WordBegin = I;
                    }
                }
            }
            // If no later delimiter closed the word, Len is still S's full length, and Min caps it
            // at the characters left after WordBegin; WordCount >= WordNum rejects indexes past
            // the last word.
            int Count = System.Math.Min(Len, (S?.Length ?? 0) - WordBegin + 1);
            return Count > 0 && WordCount >= WordNum ? S.Substring(WordBegin - 1, Count) : "";
        }


        /// <summary>
        /// Copies by saving Source to a memory stream and loading Dest from it, so Dest's old
        /// content is replaced. The stream is freed in the finally block even if the load throws.
        /// </summary>
        public static void CopyFormattedStrings([In] TStrings Source, [In] TStrings Dest)
        {
            TMemoryStream MemStream = new TMemoryStream();
            try
            {
                Source.SaveToStream(MemStream);
                // SaveToStream leaves the position at the end; without this rewind LoadFromStream
                // would read nothing.
                MemStream.Position = 0;
                Dest.LoadFromStream(MemStream);
            }
            finally
            {
                MemStream.Free();
            }
        }

        /// <summary>
        /// Builds an instance of ClassType's .NET type through Activator with no constructor
        /// arguments; Activator throws if the type has no such constructor.
        /// </summary>
        public static Object CreateObjectClass(TClass ClassType)
        {
            return Activator.CreateInstance(TObjectHelper.ClassInfo(ClassType));
        }

        /// <summary>
        /// Creates a ClassType instance with a constructor suited to the kind of Source, then
        /// copies Source's state into it with Assign. A component gets the same owner as Source, a
        /// collection item gets one null constructor argument, and anything else uses
        /// CreateObjectClass. The copy holds only what ClassType's Assign copies.
        /// </summary>
        public static MarshalByRefObject ClonePersistentClass(MarshalByRefObject Source, TClass ClassType)
        {
            MarshalByRefObject Result;
            if (Source is Component)
                Result = (Component)Activator.CreateInstance(TObjectHelper.ClassInfo(ClassType), new object[] { TComponentHelper.get_Owner(Source as Component) });
            else if (Source is TCollectionItem)
                Result = Activator.CreateInstance(TObjectHelper.ClassInfo(ClassType), new object[] { null }) as TCollectionItem;
            else
                Result = (MarshalByRefObject)CreateObjectClass(ClassType);

            TPersistentHelper.Assign(Result, Source);

            return Result;
        }

        /// <summary>
        /// Linear scan in Items index order using SameText, which ignores case; returns the first
        /// node or null. AddClassNode uses this as its test for whether a name already has a node,
        /// so names differing only in case share one.
        /// </summary>
        public static TTreeNode FindTextInTreeView([In] TTreeView TreeView, [In] string Text)
        {
            int I;
            TTreeNode Result = null;
            for (I = 0; I <= TreeView.Items.Count - 1; I++)
                if (SysUtils.SameText(TreeView.Items[I].Text, Text))
                {
                    Result = TreeView.Items[I];
                    break;
                }
            return Result;
        }

        /// <summary>
        /// TStrings does not natively return the character position (ala SelStart), so this function does that
        /// </summary>
        /// <param name="Strings"></param>
        /// <param name="Index"></param>
        /// <returns></returns>
		public static int GetSelStart([In] TStrings Strings, [In] int Index)
        {
            int Result;
            if (Index >= Strings.Count)
            {
                string Text = Strings.Text;
                Result = Text?.Length ?? 0;
            }
            else
            {
                Result = 0;
                int I;
                for (I = 0; I <= Index - 1; I++)
                    Result = Result + (Strings.get_Strings(I)?.Length ?? 0) + 2; // + 2 for CR LF
            }
            return Result;
        }

        /// <summary>
        /// Like GetSelStart this one returns the Index of a SelStart
        /// </summary>
        /// <param name="Strings"></param>
        /// <param name="SelStart"></param>
        /// <returns></returns>
		public static int GetSelStartIndex([In] TStrings Strings, int SelStart)
        {
            int I;
            for (I = 0; I <= Strings.Count - 1; I++)
            {
                SelStart = SelStart - (Strings.get_Strings(I)?.Length ?? 0) - 2;
                if (SelStart < 0)
                    break;
            }
            if (I >= Strings.Count)
                I = Strings.Count - 1;
            return I;
        }

        /// <summary>
        /// Returns the node for AClass, adding it and any missing ancestors and reusing nodes that
        /// already exist. A class the registry knows follows its real parent chain recursively up
        /// to a class with no parent, which becomes a root. Any other name goes under
        /// AncestorClass, which is found in the tree or added recursively, using its own entry from
        /// Classes first, then DefaultClasses, and becoming a new root when neither has one.
        /// </summary>
        internal static TTreeNode AddClassNode([In] ref ClassHierarchyContext Context, [In] string AClass, string AncestorClass)
        {
            // A blank ancestor falls back to the DefaultClasses entry for AClass.
            if (string.IsNullOrEmpty(AncestorClass))
                AncestorClass = Context.DefaultClasses.get_Values(AClass);
            TTreeNode Result = FindTextInTreeView(Context.tv, AClass);
            if (Result == null)
            {
                // Classes here is the VCL registry, not Context.Classes; GetClass returns null for
                // a name never registered, which sends the name down the list-driven branch.
                var Cls = Classes.GetClass(AClass);
                if (Cls != null)
                {
                    if (TObjectHelper.ClassParent(Cls) == null)
                        Result = Context.tv.Items.Add(null, TObjectHelper.ClassName(Cls));
                    else
                    {
                        // The parent's Classes entry is passed as its ancestor, but the recursion
                        // uses it only if that parent turns out to be unregistered.
                        Result = AddClassNode(ref Context, TObjectHelper.ClassName(TObjectHelper.ClassParent(Cls)), Context.Classes.get_Values(TObjectHelper.ClassName(TObjectHelper.ClassParent(Cls))));
                        Result = Context.tv.Items.AddChild(Result, TObjectHelper.ClassName(Cls));
                    }
                }
                else
                {
                    Result = FindTextInTreeView(Context.tv, AncestorClass);
                    if (Result == null)
                    {
                        if (!string.IsNullOrEmpty(Context.Classes.get_Values(AncestorClass)))
                            Result = AddClassNode(ref Context, AncestorClass, Context.Classes.get_Values(AncestorClass));
                        else if (!string.IsNullOrEmpty(Context.DefaultClasses.get_Values(AncestorClass)))
                            Result = AddClassNode(ref Context, AncestorClass, Context.DefaultClasses.get_Values(AncestorClass));
                        else
                            Result = Context.tv.Items.Add(null, AncestorClass);
                        // The new AClass node goes under the ancestor node just found or created.
                        Result = Context.tv.Items.AddChild(Result, AClass);
                    }
                    else
                        Result = Context.tv.Items.AddChild(Result, AClass);
                }
            }
            return Result;
        }

        /// <summary>
        /// Clears tv and rebuilds it between BeginUpdate and EndUpdate, with EndUpdate in finally
        /// so the tree is released even if a step throws. It seeds a TObject root with an Exception
        /// child and an IInterface root with an IInterface child, adds each class=ancestor entry of
        /// Classes through AddClassNode, then sorts. Since AddClassNode reuses any node with
        /// matching text, entries naming these seeded classes attach to the first seeded node with
        /// that name.
        /// </summary>
        public static void CreateHierarchy(TStrings Classes, TTreeView tv, TStrings DefaultClasses)
        {
            ClassHierarchyContext Context;
            Context.DefaultClasses = DefaultClasses;
            Context.tv = tv;
            Context.Classes = Classes;

            Context.tv.Items.BeginUpdate();
            try
            {
                Context.tv.Items.Clear();
                int J;
                TTreeNode n = Context.tv.Items.Add(null, "TObject");
                Context.tv.Items.AddChild(n, "Exception");
                n = Context.tv.Items.Add(null, "IInterface");
                Context.tv.Items.AddChild(n, "IInterface");

                // For a name listed twice, Values returns the first entry's ancestor both times,
                // and the second pass finds the node already present.
                for (J = 0; J <= Context.Classes.Count-1; J++)
                    AddClassNode(ref Context, Context.Classes.get_Names(J), Context.Classes.get_Values(Context.Classes.get_Names(J)));
                Context.tv.AlphaSort(true);
            }
            finally
            {
                Context.tv.Items.EndUpdate();
            }
        }
        /// <summary>
        /// Adds to result with correct postfix pushing/poping from the stack
        /// </summary>
        /// <param name="Result"></param>
        /// <param name="Stack"></param>
        /// <param name="UnboundParens"></param>
        internal static void FlushStack([In] IInterfaceList Result, TIStack Stack, int UnboundParens)
        {
            if (UnboundParens > 0)
                throw new Exception(Borland.Delphi.Units.System.LoadResString(typeof(HelperFunctions), SMissingCloseParen));

            while (! Stack.Empty)
                Result.Add(Stack.Pop());
        }

        /// <summary>
        /// PostFix
        /// </summary>
        /// <param name="List"></param>
        /// <param name="IsOpenParen"></param>
        /// <param name="IsCloseParen"></param>
        /// <param name="IsOperand"></param>
        /// <param name="InStackPriority"></param>
        /// <param name="IncomingPriority"></param>
        /// <returns>List of sub-lists in postfix order</returns>
        public static IInterfaceList PostFix([In] IInterfaceList List, TPostFixBoolQueryMethod IsOpenParen, TPostFixBoolQueryMethod IsCloseParen, TPostFixBoolQueryMethod IsOperand,
                                TPostFixIntQueryMethod InStackPriority, TPostFixIntQueryMethod IncomingPriority)
        {
            // Converts infix to postfix with an operator stack: operands go straight to output,
            // and before an operator is pushed, stacked operators are popped while their
            // InStackPriority is at most its IncomingPriority, so smaller numbers bind tighter.
            // Example: with InStackPriority(*) 1 and IncomingPriority(+) 2, "a * b + c" pops *
            // when + arrives, giving a b * c +. An open paren stays stacked only if its in-stack
            // number exceeds every incoming operator's. Two operands in a row close one expression
            // and start another, so "a b" gives the sub-lists [a] and [b].
            TIStack Stack = new TIStack();
            try
            {
                IInterfaceList Results = new TInterfaceList();
                IInterfaceList SubResults;
                Results.Add(SubResults = new TInterfaceList());

                int UnboundParens = 0;
                bool HaveHadOperand = false;

                int I;
                Object E;
                for (I = 0; I <= List.GetCount()-1; I++)
                {
                    E = List.Get(I);
                    if (IsCloseParen(E))
                    {
                        // decrement number of open parens
                        UnboundParens = UnboundParens - 1;
                        // Empty stack into list until open paren is found
                        while ((! Stack.Empty) && (!IsOpenParen(Stack.Peek())))
                            SubResults.Add(Stack.Pop());
                        // Pop the open paren from the stack
                        if (!Stack.Empty)
                            Stack.Pop();
                        // A closed group counts as an operand, so an operand right after ")"
                        // starts a new sub-list.
                        HaveHadOperand = true;
                    }
                    else if (IsOperand(E))
                    {
                        if (HaveHadOperand)
                        {
                            // Flushing here also checks parentheses, so starting a new expression
                            // while a paren is still open raises.
                            FlushStack(SubResults, Stack, UnboundParens);
                            Results.Add(SubResults = new TInterfaceList());
                        }
                        SubResults.Add(E);
                        HaveHadOperand = true;
                    }
                    else
                    {
                        // An open paren is counted and then pushed like any operator, after the
                        // pop loop applies its IncomingPriority.
                        if (IsOpenParen(E))
                            UnboundParens = UnboundParens + 1;
                        // Empty stack into list until priority condition is met
                        while ((! Stack.Empty) && (InStackPriority(Stack.Peek()) <= IncomingPriority(E)))
                            SubResults.Add(Stack.Pop());
                        Stack.Push(E); // Push new element to the stack
                        HaveHadOperand = false;
                    }
                }
                // Empty whatever is left in the stack
                FlushStack(SubResults, Stack, UnboundParens);
                return Results;
            }
            finally
            {
                Stack.Free();
            }
        }
        public static bool ContainsRect([In] TRect SmallRect, [In] TRect BigRect)
        {
            // SmallRect lies inside BigRect exactly when their intersection equals SmallRect
            // itself.
            Types.IntersectRect(out TRect C, SmallRect, BigRect);
            return RectsEqual(C, SmallRect);
        }

        public static bool RectsEqual([In] TRect ARect1, [In] TRect ARect2)
        {
            return  (ARect1.Left == ARect2.Left)
                && (ARect1.Top == ARect2.Top)
                && (ARect1.Right == ARect2.Right)
                && (ARect1.Bottom == ARect2.Bottom);

        }

        /// <summary>
        /// Grows the rectangle by DX in width and DY in height, half on each side. Integer division
        /// truncates, so an odd amount loses one unit: DX 5 moves each side by 2 and widens by 4.
        /// Negative amounts shrink it.
        /// </summary>
        public static TRect ScaleRect(TRect ARect, int DX, int DY)
        {
            DX = DX / 2;
            DY = DY / 2;
            ARect.Left = ARect.Left - DX;
            ARect.Top = ARect.Top - DY;
            ARect.Right = ARect.Right + DX;
            ARect.Bottom = ARect.Bottom + DY;
            return ARect;

        }

        /// <summary>
        /// Writes S one char at a time and sums the counts each Stream.Write returns; a null or
        /// empty S writes nothing and returns 0. The bytes per character depend on the Write
        /// overload that takes a char.
        /// </summary>
        public static int WriteStringToStream([In] TStream Stream, [In] string S)
        {
            int I;
            int Result = 0;
            for (I = 1; I <= (S?.Length ?? 0); I++)
                Result = Result + Stream.Write(S[I-1]);
            return Result;
        }
    }
}
