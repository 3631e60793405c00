/*
 * Splits a character stream into fuzzy-logic tokens and hands them out one S-expression at a time.
 * BuildNextToken reads characters, gathering skipped whitespace and ';' comments into FWhiteSpace.
 * FinishToken then turns the text into a token whose DataType is 0 for end of input, 1 for a word,
 * 2 for a quoted string, 3 or 4 for numbers, 5 for a '?' item, or the character code of a
 * punctuation mark. PrepareSExp reads a whole balanced group into FStack, NextToken pops from it
 * while tracking ParenthesisLevel and echoing each token into FToString, and PutBackToken reverses
 * one NextToken. ToString and AsString return that echo.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
namespace SolriRio.AI.FuzzyLogic
{
    [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.FuzzyLogic.RSFuzzyLogicParser")]
	public class TFuzzyLogicTokenStream  : SolriRio.Common.TGTextStream
	{
		/// <summary>
		/// Tokens of the current item waiting to be returned, with the next one in reading order on
		/// top.
		/// </summary>
		internal SolriRio.Common.TIStack FStack;
		/// <summary>
		/// Current line, starting at 1; raised by GetChar on each line feed, by GetLine, and by
		/// SkipInLineSpaces when it consumes a line break.
		/// </summary>
		internal int FLineNumber;
		/// <summary>
		/// Text of the token being built; reset at the start of each BuildNextToken.
		/// </summary>
		internal string FText;
		internal object FOwner;
		/// <summary>
		/// Echo of tokens consumed through NextToken, each followed by a space; PutBackToken moves
		/// its position back.
		/// </summary>
		internal TStringStream FToString;
		internal IFuzzyStreamToken FCurrentToken;
		/// <summary>
		/// Net count of '(' minus ')' returned by NextToken, undone by PutBackToken.
		/// </summary>
		internal int FParenthesisLevel;
		/// <summary>
		/// Scratch stack that PrepareSExp fills in reading order before reversing it into FStack.
		/// </summary>
		internal SolriRio.Common.TIStack FTempStack;
		/// <summary>
		/// Whitespace and comment text gathered since the last finished token; FinishToken copies
		/// it onto the token and clears it.
		/// </summary>
		internal string FWhiteSpace;
		internal Borland.Delphi.AnsiChar FCommentChar;
		internal Borland.Delphi.AnsiChar FQuoteChar;
		internal Borland.Delphi.AnsiChar FEscapeChar;
		/// <summary>
		/// Reads the first token on demand, so CurrentToken yields a token on first access instead
		/// of null.
		/// </summary>
		internal IFuzzyStreamToken GetCurrentToken()
		{
			if (FCurrentToken == null)
			{
				NextToken();
			}
			IFuzzyStreamToken result = FCurrentToken;
			return result;
		}
		protected internal virtual IFuzzyStreamToken BuildNextToken()
		{
            Borland.Delphi.AnsiChar cChar;
			bool HasError;
			IFuzzyStreamToken result = null;
			FText = "";
			// SkipInLineSpaces returns true after consuming a line break, so this loop keeps
			// skipping across blank lines and stops at the first visible character or the end of
			// input.
			do
			{
			} while (SkipInLineSpaces() && !IsEof());
			if (IsEof())
			{
				// Text is empty here, so FinishToken yields the EOF token with DataType 0.
				result = FinishToken(-1, Text);
			}
			else
			{
				cChar = GetChar();
				switch ((int) cChar)
				{
					// The comment marker and the rest of its line go into FWhiteSpace, and the
					// recursive call returns the token after it. These cases match literal
					// characters, so changing CommentChar or QuoteChar does not change what starts
					// a comment or a string here.
					case ';' : 
						 
						FWhiteSpace += Borland.Delphi.Units.System.__n01099a39ceadec72a6323f3a(cChar);
						GetLine();
						result = BuildNextToken();
						break;
					case '\x0022' : 
						 
						// The opening quote is already consumed; ReadString returns the contents
						// without the closing quote.
						FText = ReadString(FText);
						result = FinishToken(34, Text);
						break;
					case '\x0026' : 
					case '[' : 
					case ']' : 
					case '(' : 
					case ')' : 
					case '=' : 
					case '|' : 
					case '~' : 
						 
						// Each of these characters forms a one-character token whose DataType is
						// its character code, e.g. '(' gives 40.
						FText += Borland.Delphi.Units.System.__n01099a39ceadec72a6323f3a(cChar);
						result = FinishToken((int) cChar, Text);
						break;
					default:
						 
						// Any other character starts a word that grows until one of the breaks
						// below ends it.
						FText += Borland.Delphi.Units.System.__n01099a39ceadec72a6323f3a(cChar);
						HasError = false;
						do
						{
							cChar = GetChar();
							// A control or space character ends the word; it is consumed, not put
							// back, and kept in FWhiteSpace.
							if ((uint) cChar <= ' ')
							{
								if ((int) cChar == '\x000A')
								{
									// GetChar already counted this line feed; lowering the count
									// first stamps the token with the line it ended on, and the
									// increment below restores it.
									FLineNumber--;
								}
								FWhiteSpace += Borland.Delphi.Units.System.__n01099a39ceadec72a6323f3a(cChar);
								result = FinishToken(0, Text);
								if ((int) cChar != '\x000A')
								{
									break;
								}
								FLineNumber++;
								break;
							}
							else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n01099a39ceadec72a6323f3a(cChar), "") == 0)
							{
								result = FinishToken(-1, Text);
								break;
							}
							else if ((int) cChar == '\x0022' || (int) cChar == '&' || (int) cChar == '(' || (int) cChar == ')' || (int) cChar == ';' || (int) cChar == '<' || (int) cChar == '[' || (int) cChar == ']' || (int) cChar == '|' || (int) cChar == '~')
							{
								// The delimiter is put back so the next BuildNextToken reads it as
								// its own token, comment or string.
								PutBack(cChar);
								result = FinishToken(0, Text);
								break;
							}
							else if (cChar == EscapeChar)
							{
								cChar = GetChar();
								if (IsEof())
								{
									result = FinishToken(-1, Text);
									break;
								}
								FText += Borland.Delphi.Units.System.__n01099a39ceadec72a6323f3a(cChar);
							}
							else
							{
								FText += Borland.Delphi.Units.System.__n01099a39ceadec72a6323f3a(cChar);
							}
						} while (!HasError);
						 
						break;
				}
			}
			return result;
		}
		/// <summary>
		/// Builds a token stamped with the current line; AChar picks the kind: -1 end of input, 0 a
		/// word or number to classify, 13, 34 a quoted string, or a punctuation code.
		/// </summary>
		protected internal virtual IFuzzyStreamToken FinishToken(int AChar, [In] string AString)
		{
			TFuzzyStreamToken result = new TFuzzyStreamToken();
			int ALen, I;
			double F;
			int ErrorCode = 0;
			result.LineNumber = LineNumber;
			ALen = (AString ?? "").Length;
			switch (AChar)
			{
				case -1:
					// End of input with pending text still classifies that text, so a last word
					// with no trailing break is kept.
					if (ALen == 0)
					{
						result.DataType = 0;
						result.Text = "EOF";
					}
					else
					{
						return FinishToken(0, AString);
					}
					break;
				case 0:
					// Case 0 reads AString[0], so it needs non-empty text; every caller reaches it
					// with at least one character appended.
					if (AString[0] == '?')
					{
						// The token text is what follows the '?', a 1-based Copy from position 2,
						// so ?x gives x.
						result.DataType = 5;
						if (ALen > 1)
						{
							result.Text = Borland.Delphi.Units.System.Copy(AString, 2, ALen);
						}
						result.WhiteSpace = WhiteSpace;
						return result;
					}
					// A lone sign or point is a word, not a number.
					if (ALen == 1 && (AString[0] == '+' || AString[0] == '-' || AString[0] == '.'))
					{
						result.DataType = 1;
						result.Text = AString;
						result.WhiteSpace = WhiteSpace;
						return result;
					}
					// Text not starting with a digit, '+', '-' or '.' is a word (the range
					// '-'..'.' covers just those two); x1 is a word while -5 goes on to the number
					// checks.
					if ((AString[0] < '\x0030' || AString[0] > '\x0039') && AString[0] != '\x002B' && (AString[0] < '-' || AString[0] > '.'))
					{
						result.DataType = 1;
						result.Text = AString;
					}
					else
					{
						// The int-returning conversion reports failure through a nonzero
						// ErrorCode; success gives DataType 3, otherwise the double-returning
						// conversion is tried for DataType 4, and if both fail the text stays a
						// word.
						I = Borland.Delphi.Units.System.__ndd13dd50ccc03bb80af9f485(AString, ref ErrorCode);
						if (ErrorCode != 0)
						{
							F = Borland.Delphi.Units.System.__nc2c159e84b433db553fafc5e(AString, ref ErrorCode);
							if (ErrorCode != 0)
							{
								result.DataType = 1;
								result.Text = AString;
							}
							else
							{
								result.Number = F;
								result.DataType = 4;
							}
						}
						else
						{
							result.Number = I;
							result.DataType = 3;
						}
					}
					break;
				case 13:
					// Yields a word token whose text is CRLF.
					result.DataType = 1;
					result.Text = "CRLF";
					break;
				case 34:
					result.DataType = 2;
					result.Text = AString;
					break;
				case 38:
				case 61:
				case 91:
				case 93:
				case 124:
				case 126:
				case 40:
				case 41:
					// Punctuation tokens reuse their character code as DataType, which is why
					// PrepareSExp and NextToken test 40 and 41.
					result.DataType = AChar;
					result.Text = AString;
					break;
				default:
					// Any other code raises EFzyParseException with the code in the message.
					throw SolriRio.Common.ERSException.CreateFmt(EFzyParseException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GStreams), "SolriRio.Common.GStreams:SInvalidBaseTokenHint"), new object[]{Borland.Vcl.Units.SysUtils.IntToStr(AChar)});
			}
			// Clearing after attaching gives each token only the whitespace gathered since the
			// previous token.
			result.WhiteSpace = WhiteSpace;
			FWhiteSpace = "";
			return result;
		}
		/// <summary>
		/// Reads one item into Stack: a lone token, a whole group whose nesting returns to zero, or
		/// everything up to end of input. Reversing TempStack makes Stack pop in reading order: for
		/// (a b) TempStack holds ( a b ) bottom to top and Stack ends with ( on top. Returns true
		/// in every case.
		/// </summary>
		protected internal bool PrepareSExp()
		{
			bool result;
			int DataType;
			int PLevel = 0;
			FToString.Position = 0;
			do
			{
				IFuzzyStreamToken fsToken = BuildNextToken();
				TempStack.Push(fsToken);
				DataType = fsToken.DataType;
				// The EOF token is kept and stops the read even inside an unclosed group.
				if (DataType == 0)
				{
					break;
				}
				switch (DataType)
				{
					case 40:
						PLevel++;
						break;
					case 41:
						PLevel--;
						break;
				}
			} while (PLevel != 0);
			while (!TempStack.Empty)
			{
				Stack.Push(TempStack.Pop());
			}
			result = true;
			return result;
		}
		/// <summary>
		/// Called after the opening quote; collects characters up to QuoteChar, taking the
		/// character after EscapeChar literally, and raises EFzyParseException if input ends before
		/// the closing quote.
		/// </summary>
		protected internal string ReadString([In] string AString)
		{
			Borland.Delphi.AnsiChar cChar;
			string Text;
			Text = AString;
			do
			{
				cChar = GetChar();
				if ((int) cChar == '\x000A' || (int) cChar == '\x000D')
				{
					// GetChar has already counted a line feed.
					Text += Borland.Delphi.Units.System.__n01099a39ceadec72a6323f3a(cChar);
				}
				else if (cChar == EscapeChar)
				{
					if (IsEof())
					{
						Text = "";
						break;
					}
					Text += Borland.Delphi.Units.System.__n01099a39ceadec72a6323f3a(GetChar());
				}
				else if (cChar == QuoteChar)
				{
					return Text;
				}
				else
				{
					Text += Borland.Delphi.Units.System.__n01099a39ceadec72a6323f3a(cChar);
				}
			} while (!IsEof());
			// Reaching here means input ran out without a closing quote.
			if (IsEof())
			{
				throw new EFzyParseException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GStreams), "SolriRio.Common.GStreams:SUnbalancedString"));
			}
			return Text;
		}
		protected internal void SetLineNumber([In] int Value)
		{
			FLineNumber = Value;
		}
		protected internal SolriRio.Common.TIStack Stack
		{
			get
			{
				SolriRio.Common.TIStack result = FStack;
				return result;
			}
		}
		protected internal string WhiteSpace
		{
			get
			{
				string result = FWhiteSpace;
				return result;
			}
			set
			{
				FWhiteSpace = value;
			}
		}
		protected internal SolriRio.Common.TIStack TempStack
		{
			get
			{
				SolriRio.Common.TIStack result = FTempStack;
				return result;
			}
		}
		protected internal string Text
		{
			get
			{
				string result = FText;
				return result;
			}
			set
			{
				FText = value;
			}
		}
		protected internal int ParenthesisLevel
		{
			get
			{
				int result = FParenthesisLevel;
				return result;
			}
			set
			{
				FParenthesisLevel = value;
			}
		}
		/// <summary>
		/// Forces RSFuzzyLogicParser's class constructor to run before this class is used.
		/// </summary>
		static TFuzzyLogicTokenStream()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.FuzzyLogic.Units.RSFuzzyLogicParser).TypeHandle);
		}
		public TFuzzyLogicTokenStream(TStream Stream):base(Stream)
		{
			FStack = new SolriRio.Common.TIStack();
			FTempStack = new SolriRio.Common.TIStack();
			FLineNumber = 1;
			FToString = new SolriRio.Common.TRSStringStream("");
			FCommentChar = (Borland.Delphi.AnsiChar) ';';
			FEscapeChar = (Borland.Delphi.AnsiChar) '\\';
			FQuoteChar = (Borland.Delphi.AnsiChar) '\x0022';
		}
		public TFuzzyLogicTokenStream([In] string Filename, ushort Mode):base(Filename, Mode)
		{
			FStack = new SolriRio.Common.TIStack();
			FTempStack = new SolriRio.Common.TIStack();
			FLineNumber = 1;
			FToString = new SolriRio.Common.TRSStringStream("");
			FCommentChar = (Borland.Delphi.AnsiChar) ';';
			FEscapeChar = (Borland.Delphi.AnsiChar) '\\';
			FQuoteChar = (Borland.Delphi.AnsiChar) '\x0022';
		}
		/// <summary>
		/// Disposed_ ensures repeated calls free the stacks and echo stream only once.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FStack.Free();
				FStack = null;
				FTempStack.Free();
				FTempStack = null;
				((TStream) FToString).Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Drops queued tokens and rewinds the echo so new writes start at its beginning.
		/// </summary>
		public virtual void Clear()
		{
			Stack.Clear();
			FToString.Position = 0;
		}
		/// <summary>
		/// GetLine also adds the skipped text to FWhiteSpace and counts the line.
		/// </summary>
		public virtual void DiscardUntilEOL()
		{
			GetLine();
		}
		/// <summary>
		/// Each line feed read here advances LineNumber; a CR alone does not.
		/// </summary>
		public override Borland.Delphi.AnsiChar GetChar()
		{
			Borland.Delphi.AnsiChar result;
			result = base.GetChar();
			if ((int) result == '\x000A')
			{
				FLineNumber++;
			}
			return result;
		}
		public override string GetLine()
		{
			string result;
			result = base.GetLine();
			// The skipped line is kept as whitespace so the next token carries it.
			FWhiteSpace = FWhiteSpace + result + SolriRio.Common.Units.RSConstants.NewLineString;
			FLineNumber++;
			return result;
		}
		[Browsable(false)]
		public IFuzzyStreamToken CurrentToken
		{
			get
			{
				IFuzzyStreamToken result = GetCurrentToken();
				return result;
			}
		}
		/// <summary>
		/// Consumes tokens until the parentheses opened so far are closed or the EOF token appears;
		/// at level 0 it reads nothing.
		/// </summary>
		public virtual void MoveToNextConstruct()
		{
			while (!(ParenthesisLevel == 0 || NextToken().DataType == 0))
			{
			}
		}
		public virtual IFuzzyStreamToken NextToken()
		{
			IFuzzyStreamToken result = default(IFuzzyStreamToken);
			int DataType;
			// Refills Stack with the next item when empty, so tokens come out in reading order
			// across items.
			if (Stack.Count == 0)
			{
				PrepareSExp();
			}
			result = (IFuzzyStreamToken) Stack.Pop();
			// A token on a later line than the previous one starts a new line in the echo.
			if (FCurrentToken != null && FCurrentToken.LineNumber < result.LineNumber)
			{
				FToString.WriteString(SolriRio.Common.Units.RSConstants.NewLineString);
			}
			FCurrentToken = result;
			FToString.WriteString(result + " ");
			DataType = result.DataType;
			switch (DataType)
			{
				case 40:
					FParenthesisLevel++;
					break;
				case 41:
					FParenthesisLevel--;
					break;
			}
			return result;
		}
		/// <summary>
		/// Undoes one NextToken: pushes the token back, makes it current, reverses its parenthesis
		/// count and moves the echo position back over its text. With echo "( a " at position 4 and
		/// token a, the first 4 - 1 - 1 = 2 characters "( " are trimmed to "(", a space is added,
		/// and position 2 makes the next write overwrite "a ".
		/// </summary>
		public virtual void PutBackToken(IFuzzyStreamToken Token)
		{
			string S;
			int I;
			long Pos;
			Stack.Push(Token);
			FCurrentToken = Token;
			S = ToString();
			I = 1;
			Pos = FToString.Position;
			S = Borland.Vcl.Units.SysUtils.TrimRight(Borland.Delphi.Units.System.Copy(S, I, (int) (Pos - (Token.ToString()).Length - 1))) + " ";
			FToString.Position = (S).Length;
			switch (Token.DataType)
			{
				case 40:
					FParenthesisLevel--;
					break;
				case 41:
					FParenthesisLevel++;
					break;
			}
		}
		/// <summary>
		/// Reads with Read rather than GetChar, so line feeds are not counted there; the method
		/// counts one line itself when it consumes a break, CR LF counting once, and returns true
		/// only then. A visible character is put back.
		/// </summary>
		public override bool SkipInLineSpaces()
		{
			bool result = false;
			Borland.Delphi.AnsiChar c = default(Borland.Delphi.AnsiChar);
			while (Read(ref c, 1) == 1)
			{
				if ((uint) c > ' ')
				{
					PutBack(c);
					break;
				}
				else if ((int) c == '\x000D')
				{
					result = true;
					FWhiteSpace += Borland.Delphi.Units.System.__n01099a39ceadec72a6323f3a(c);
					// A CR followed by another character: that character is put back and the CR
					// alone ends the line.
					if (Read(ref c, 1) == 1 && (int) c != '\x000A')
					{
						PutBack(c);
						break;
					}
					FWhiteSpace += Borland.Delphi.Units.System.__n01099a39ceadec72a6323f3a(c);
					break;
				}
				else if ((int) c == '\x000A')
				{
					FWhiteSpace += Borland.Delphi.Units.System.__n01099a39ceadec72a6323f3a(c);
					result = true;
					break;
				}
				else
				{
					FWhiteSpace += Borland.Delphi.Units.System.__n01099a39ceadec72a6323f3a(c);
				}
			}
			if (result)
			{
				FLineNumber++;
			}
			return result;
		}
		/// <summary>
		/// Peeks at the name of the upcoming group without consuming input: reads a token, looks at
		/// the one after it, then puts the first back. For (and x y) it returns and; if the first
		/// token is not '(' it returns the empty string, and a following token of any kind not
		/// tested below leaves the result null.
		/// </summary>
		public virtual string Head()
		{
			string result = default(string);
			IFuzzyStreamToken T;
			IFuzzyStreamToken H;
			T = NextToken();
			if (T.DataType != 40 || Stack.Empty)
			{
				PutBackToken(T);
				result = "";
			}
			else
			{
				H = ((IFuzzyStreamToken) Stack.Peek());
				PutBackToken(T);
				if (H.DataType == 1)
				{
					result = (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(H.Text, "") != 0) ? H.Text : H.ToString();
				}
				else if (H.DataType == 45)
				{
					result = "-";
				}
				else if (H.DataType == 61)
				{
					result = "=";
				}
			}
			return result;
		}
		/// <summary>
		/// Returns the echo of consumed tokens built by NextToken, not the source text.
		/// </summary>
		public override string ToString()
		{
			string result;
			result = FToString.DataString;
			return result;
		}
		[Browsable(false)]
		public int LineNumber
		{
			get
			{
				int result = FLineNumber;
				return result;
			}
		}
		[Browsable(false)]
		public object Owner
		{
			get
			{
				object result = FOwner;
				return result;
			}
			set
			{
				FOwner = value;
			}
		}
		[Browsable(false)]
		public string AsString
		{
			get
			{
				string result = ToString();
				return result;
			}
		}
		[Browsable(false)]
		public Borland.Delphi.AnsiChar CommentChar
		{
			get
			{
				Borland.Delphi.AnsiChar result = FCommentChar;
				return result;
			}
			set
			{
				FCommentChar = value;
			}
		}
		[Browsable(false)]
		public Borland.Delphi.AnsiChar EscapeChar
		{
			get
			{
				Borland.Delphi.AnsiChar result = FEscapeChar;
				return result;
			}
			set
			{
				FEscapeChar = value;
			}
		}
		[Browsable(false)]
		public Borland.Delphi.AnsiChar QuoteChar
		{
			get
			{
				Borland.Delphi.AnsiChar result = FQuoteChar;
				return result;
			}
			set
			{
				FQuoteChar = value;
			}
		}
	}
}
