namespace SolriRio.AI.Inference
{
using System;
using System.Globalization;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
using SolriRio.AI.Inference.Units;
[TUnitName("SolriRio.AI.Inference.IEClipsParser")]
public class TIEClipsStream : TIETokenizerStream {
   
   internal    TIStack FStack;

   internal    int             FLineNumber;

   internal    string          FText;

   internal    System.Object   FOwner;

   internal    TStringStream   FToString;

   internal    IStreamToken    FCurrentToken;

   internal    int             FParenthesisLevel;

   internal    TIStack         FTempStack;

   internal    string          FWhiteSpace;

   internal    IStreamToken GetCurrentToken ()
   {
      if ( ( FCurrentToken == null ) )
         NextToken();
      return FCurrentToken;
   }

   private static string AnsiCharToString (AnsiChar AChar)
   {
      return Encoding.Default.GetString(new byte[] { (byte)(int)AChar });
   }

   private static string Copy (string S, int Index, int Count)
   {
      if ( S == null )
         return "";
      if ( Index < 1 )
         Index = 1;
      if ( ( Index > S.Length ) || ( Count <= 0 ) )
         return "";
      if ( Count > S.Length - Index + 1 )
         Count = S.Length - Index + 1;
      return S.Substring(Index - 1, Count);
   }

   private static int ValInt (string S, ref int Code)
   {
      int   Value;
      if ( int.TryParse(S, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out Value) )
         Code = 0;
      else
         Code = 1;
      return Value;
   }

   private static double ValFloat (string S, ref int Code)
   {
      double   Value;
      if ( double.TryParse(S, NumberStyles.Float, CultureInfo.InvariantCulture, out Value) )
         Code = 0;
      else
         Code = 1;
      return Value;
   }

   /// <summary>
   /// Builds one token from the raw stream, with no use of the pushback stack. FText is reset here;
   /// FWhiteSpace keeps whatever was gathered since the last finished token, so that text becomes
   /// the new token's leading whitespace.
   /// </summary>
   protected internal virtual IStreamToken BuildNextToken ()
   {
      AnsiChar        AChar ;
      bool            EndToken;
      IStreamToken    Result = null;
      FText = "";
      // Skips blank characters one line at a time. SkipInLineSpaces returns true after each line
      // break, so the loop goes on until it stops on a non-blank character or the stream ends.
      do
      {
      } while (! ( ! SkipInLineSpaces() || IsEof() ));
      if ( IsEof() )
         Result = FinishToken(-1, Text);
       else
      {
         AChar = GetChar();
         switch ( (int)AChar )
         {
            case 34:
               FText = ReadString(FText);
               Result = FinishToken(34, Text);
               break;
            case 38:
            case 40:
            case 41:
            case 61:
            case 91:
            case 93:
            case 124:
            case 126:
               FText = FText+AnsiCharToString(AChar);
               Result = FinishToken((int)AChar, Text);
               break;
            // A semicolon starts a comment running to the end of the line. The semicolon and the
            // rest of the line are added to the whitespace, and the next real token is built by
            // recursion, so a run of comment lines recurses once per line.
            case 59:
               FWhiteSpace = FWhiteSpace+AnsiCharToString(AChar);
               GetLine();
               Result = BuildNextToken();
               break;
            default:
               FText = FText+AnsiCharToString(AChar);
               EndToken = false;
               do {
                  AChar = GetChar();
                  // Any control character or space ends the token. A line feed has already moved
                  // the line counter in GetChar, so it is stepped back here. That way the token
                  // keeps the line it started on, and the counter is then restored.
                  if ( (int)AChar <= 32 )
                  {
                     if ( (int)AChar == 10 )
                        FLineNumber = (FLineNumber-1);
                     FWhiteSpace = FWhiteSpace+AnsiCharToString(AChar);
                     Result = FinishToken(0, Text);
                     if ( (int)AChar == 10 )
                        FLineNumber = (FLineNumber+1);
                     break;
                  }
                  else
                     if ( AnsiCharToString(AChar) == "" )
                     {
                        Result = FinishToken(-1, Text);
                        break;
                     }
                     else
                        switch ( (int)AChar )
                        {
                           case 34:
                           case 38:
                           case 40:
                           case 41:
                           case 59:
                           case 60:
                           case 91:
                           case 93:
                           case 124:
                           case 126:
                              // These delimiters end the current token without being part of it.
                              // The character is pushed back so the next call reads it as its own
                              // token. The equals sign is not listed, so "a=b" stays one token.
                              this.PutBack(AChar);
                              Result = FinishToken(0, Text);
                              EndToken = true;
                              break;
                           // A backslash escapes the next character, so it is added even if it is
                           // a delimiter or a space. A backslash at the end of input ends the
                           // token.
                           case 92:
                              AChar = GetChar();
                              if ( IsEof() )
                              {
                                 Result = FinishToken(-1, Text);
                                 EndToken = true;
                              }
                              else
                                 FText = FText+AnsiCharToString(AChar);
                              break;
                           default:
                              FText = FText+AnsiCharToString(AChar);
                              break;
                        }
               } while ( ! ( EndToken ) );
               break;
         }
      }
      return Result;
   }

   /// <summary>
   /// AChar is the token class: -1 for end of input, 0 for a bare word that still needs to be
   /// sorted, 34 for a string, or the delimiter's own character code. Any other value raises a
   /// parse exception.
   /// </summary>
   protected internal virtual IStreamToken FinishToken (int AChar, [In] string AString)
   {
      int      ISigned = default(int);
      TIEStreamToken   AStreamToken;
      int              DWord;
      double           QWord;
      int              Len;
      char             FirstChar;
      IStreamToken   Result = null;
      AStreamToken = new TIEStreamToken();
      Result = AStreamToken;
      AStreamToken.LineNumber = LineNumber;
      if ( AString != null ) Len = AString.Length; else Len = 0;
      switch ( AChar )
      {
         // The end of input makes an "EOF" token, with data type 0, only when no text is pending.
         // Otherwise the text is finished as a word, and the end is reported on the next call.
         case -1:
            if ( Len == 0 )
            {
               AStreamToken.DataType = 0;
               AStreamToken.Text = "EOF";
            }
            else
               return FinishToken(0, AString);
            break;
         case 0:
            // Len is at least 1 here. The callers only pass class 0 after adding at least one
            // character.
            FirstChar = AString[0];
            // "?x" makes a single-field variable named "x". A lone "?" gets a generated name, so
            // each one is distinct.
            if ( FirstChar == '?' )
            {
               AStreamToken.DataType = 4;
               if ( Len > 1 )
                  AStreamToken.Text = Copy(AString, 2, Len);
               else
                  AStreamToken.Text = ((TInferenceEngine) Owner).GenerateSymbol(IEConsts.SBlankPrefix);
               AStreamToken.WhiteSpace = WhiteSpace;
               return Result;
            }
            // "$?x" makes a multifield variable. As above, a lone "$?" gets a generated name.
            if ( ( Len > 1 ) && ( FirstChar == '$' ) && ( AString[1] == '?' ) )
            {
               AStreamToken.DataType = 16;
               if ( Len > 2 )
                  AStreamToken.Text = Copy(AString, 3, Len);
               else
                  AStreamToken.Text = ((TInferenceEngine) Owner).GenerateSymbol(IEConsts.SBlankMulti);
               AStreamToken.WhiteSpace = WhiteSpace;
               return Result;
            }
            // A lone "+", "-" or "." is a symbol, not a number. The range '-' up to but not
            // including '/' covers '-' and '.'.
            if ( ( Len == 1 ) && ( ( FirstChar == '+' ) || ( FirstChar >= '-' && FirstChar < '/' ) ) )
            {
               AStreamToken.DataType = 1;
               AStreamToken.Text = AString;
               AStreamToken.WhiteSpace = WhiteSpace;
               return Result;
            }
            // Number check: an integer first, then a float with the invariant culture. So "12"
            // gives type 3, "1.5e3" gives type 6 with 1500, and "1-2" gives a symbol. An int
            // overflow such as "99999999999" falls back to a float.
            if ( ( FirstChar >= '0' && FirstChar <= '9' ) || ( FirstChar == '+' ) || ( FirstChar >= '-' && FirstChar < '/' ) )
            {
               DWord = ValInt(AString, ref ISigned);
               if ( ISigned != 0 )
               {
                  QWord = ValFloat(AString, ref ISigned);
                  if ( ISigned != 0 )
                  {
                     AStreamToken.DataType = 1;
                     AStreamToken.Text = AString;
                  }
                  else
                  {
                     AStreamToken.Number = QWord;
                     AStreamToken.DataType = 6;
                  }
               }
               else
               {
                  AStreamToken.Number = DWord;
                  AStreamToken.DataType = 3;
               }
            }
            else
            {
               AStreamToken.DataType = 1;
               AStreamToken.Text = AString;
            }
            break;
         case 13:
            AStreamToken.DataType = 1;
            AStreamToken.Text = "CRLF";
            break;
         case 34:
            AStreamToken.DataType = 2;
            AStreamToken.Text = AString;
            break;
         case 38:
         case 40:
         case 41:
         case 61:
         case 91:
         case 93:
         case 124:
         case 126:
            AStreamToken.DataType = AChar;
            AStreamToken.Text = AString;
            break;
         default:
            throw new EIEParseException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SInvalidTokenHint"), new object[]{SysUtils.IntToStr(AChar)}));
      }
      // The whitespace is given to the token and then cleared, so each gap goes to exactly one
      // token. The early returns for variables and single-character symbols skip the clearing.
      // Their gap is then also attached to the next token.
      AStreamToken.WhiteSpace = WhiteSpace;
      FWhiteSpace = "";
      return Result;
   }

   /// <summary>
   /// Reads tokens until the brackets balance back to zero, so a whole bracketed expression is
   /// buffered. A bare top-level word ends at once, because its level is already 0. Tokens pass
   /// through TempStack so they come out of Stack in source order. It stops early at end of input,
   /// and it always returns true.
   /// </summary>
   protected internal bool PrepareSExp ()
   {
      int   ParenthesisLevel;
      IStreamToken   AStreamToken ;
      int   LTokenType;
      bool   Result = false;
      ParenthesisLevel = 0;
      FToString.Position = 0;
      do {
         AStreamToken = BuildNextToken();
         TempStack.Push(AStreamToken);
         LTokenType = AStreamToken.DataType;
         if ( LTokenType == 0 )
            break;
         else
         {
            switch ( LTokenType )
            {
               case 41:
                  ParenthesisLevel = (ParenthesisLevel-1);
                  break;
               case 40:
                  ParenthesisLevel = (ParenthesisLevel+1);
                  break;
            }
         }
      } while (! ( ParenthesisLevel == 0 ));
      while ( ! ( TempStack.Empty ) )
         Stack.Push(TempStack.Pop());
      Result = true;
      return Result;
   }

   /// <summary>
   /// Reads up to the closing quote; the opening quote has already been consumed. Backslash escapes
   /// keep only the following character. Line breaks inside the string are kept and counted.
   /// </summary>
   protected internal string ReadString ([In] string AString)
   {
      AnsiChar   ANext;
      string      Result = AString;
      do {
         ANext = GetChar();
         switch ( (int)ANext )
         {
            case 34:
               return Result;
            // A line feed has already been counted in GetChar, as everywhere else.
            case 10:
            case 13:
               Result = Result+AnsiCharToString(ANext);
               break;
            case 92:
               if ( IsEof() )
                  Result = "";
               else
                  Result = Result+AnsiCharToString(GetChar());
               break;
            default:
               Result = Result+AnsiCharToString(ANext);
               break;
         }
      } while (! ( IsEof() ));
      // The loop only falls out when the stream ends before a closing quote. A quote that is the
      // last character returns from inside the loop instead.
      if ( IsEof() )
         throw new EIEParseException(Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SUnterminatedString"));
      return Result;
   }

   protected internal void SetLineNumber ([In] int Value)
   {
      FLineNumber = Value;
   }

   protected internal TIStack Stack
   {
      get
      {
         return FStack;
      }
   }

   protected internal string WhiteSpace
   {
      get
      {
         return FWhiteSpace;
      }
      set
      {
         FWhiteSpace = value;
      }
   }

   protected internal TIStack TempStack
   {
      get
      {
         return FTempStack;
      }
   }

   protected internal string Text
   {
      get
      {
         return FText;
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
         return FParenthesisLevel;
      }
      set
      {
         FParenthesisLevel = value;
      }
   }

   public       TIEClipsStream (TStream Stream) 
			: base((Stream)) {
      FStack = new TIStack();
      FTempStack = new TIStack();
      FLineNumber = 1;
      FToString = new TRSStringStream("");
   }

   public override void Destroy ()
   {
      if ( ! ( Disposed_ ) )
      {
         FStack.Free();
         FStack = null;
         FTempStack.Free();
         FTempStack = null;
         FToString.Free();
         base.Destroy();
         Disposed_ = true;
      }
   }

   public override void Clear ()
   {
      Stack.Clear();
      FToString.Position = 0;
   }

   public override void DiscardUntilEOL ()
   {
      GetLine();
   }

   public override AnsiChar GetChar ()
   {
      AnsiChar   Result = default(AnsiChar);
      Result = base.GetChar();
      if ( (int)Result == 10 )
         FLineNumber = (FLineNumber+1);
      return Result;
   }

   public override string GetLine ()
   {
      string   Result = default(string);
      Result = base.GetLine();
      // The skipped line and a newline join the whitespace, so comments survive in the token's
      // WhiteSpace.
      FWhiteSpace = FWhiteSpace+Result+GStreams.NewLineString;
      FLineNumber = (FLineNumber+1);
      return Result;
   }

   [System.ComponentModel.BrowsableAttribute (false)]
   public       IStreamToken CurrentToken
   {
      get
      {
         return GetCurrentToken();
      }
   }

   public override void MoveToNextConstruct ()
   {
      do {
      } while ( ( ParenthesisLevel != 0 ) && ( NextToken().DataType != 0 ) );
   }

   /// <summary>
   /// Serves tokens from the pushback stack, refilling it one expression at a time. Each token is
   /// also echoed to FToString, with a newline whenever its line is later than the previous
   /// token's. This builds the text that ToString returns.
   /// </summary>
   public override IStreamToken NextToken ()
   {
      int   LTokenType ;
      IStreamToken   Result = default(IStreamToken);
      if ( Stack.Count == 0 )
         PrepareSExp();
      Result = (IStreamToken)(Stack.Pop());
      if ( ( FCurrentToken != null ) && ( FCurrentToken.LineNumber < Result.LineNumber ) )
         FToString.WriteString(GStreams.NewLineString);
      FCurrentToken = Result;
      FToString.WriteString(Result.ToString()+" ");
      LTokenType = Result.DataType;
      switch ( LTokenType )
      {
         case 40:
            FParenthesisLevel = (FParenthesisLevel+1);
            break;
         case 41:
            FParenthesisLevel = (FParenthesisLevel-1);
            break;
      }
      return Result;
   }

   /// <summary>
   /// Pushes the token back and undoes what NextToken did. The echoed text is cut back to before
   /// the token, using the stream position minus the token length and its trailing space. The
   /// bracket level is reversed. This only works for the token most recently returned.
   /// </summary>
   public override void PutBackToken (IStreamToken Token)
   {
      string   AText;
      string   ATokenText;
      string   APrefix;
      int      ATokenLength;
      Stack.Push(Token);
      FCurrentToken = Token;
      AText = ToString();
      ATokenText = Token.ToString();
      if ( ATokenText != null ) ATokenLength = ATokenText.Length; else ATokenLength = 0;
      APrefix = Copy(AText, 1, (int)(FToString.Position-ATokenLength-1));
      APrefix = SysUtils.TrimRight(APrefix)+" ";
      FToString.Position = APrefix.Length;
      if ( Token.DataType == 41 )
         FParenthesisLevel = (FParenthesisLevel+1);
      else
         if ( Token.DataType == 40 )
            FParenthesisLevel = (FParenthesisLevel-1);
   }

   /// <summary>
   /// Consumes blanks up to and including one line break, treating CR, LF or CR LF as a single
   /// break. Returns true if a break was consumed, and the counter rises by one. A bare LF read by
   /// Read bypasses GetChar, so it is counted only here.
   /// </summary>
   public override bool SkipInLineSpaces ()
   {
      bool   Result = false;
      AnsiChar   c = default(AnsiChar);
      while ( Read(ref c, 1) == 1 )
      {
         if ( (int)c > 32 )
         {
            this.PutBack(c);
            break;
         }
         if ( (int)c == 13 )
         {
            Result = true;
            FWhiteSpace = FWhiteSpace+AnsiCharToString(c);
            if ( ( Read(ref c, 1) == 1 ) && ( (int)c != 10 ) )
            {
               this.PutBack(c);
               break;
            }
            FWhiteSpace = FWhiteSpace+AnsiCharToString(c);
            break;
         }
         if ( (int)c == 10 )
         {
            FWhiteSpace = FWhiteSpace+AnsiCharToString(c);
            Result = true;
            break;
         }
         else
            FWhiteSpace = FWhiteSpace+AnsiCharToString(c);
      }
      if ( Result )
         FLineNumber = (FLineNumber+1);
      return Result;
   }

   /// <summary>
   /// Returns the first word of the next bracketed expression without consuming it. This needs the
   /// opening bracket's follower to already be in Stack. Otherwise, or if the next token is not an
   /// opening bracket, it returns an empty string, and that token is put back.
   /// </summary>
   public override string Head ()
   {
      string   Result = default(string);
      IStreamToken AStreamToken ;
      IStreamToken ANextToken ;
      AStreamToken = NextToken();
      if ( ( AStreamToken.DataType != 40 ) || ( Stack.Empty ) )
      {
         PutBackToken(AStreamToken);
         Result = "";
      }
      else
      {
         ANextToken = (IStreamToken)(Stack.Peek());
         PutBackToken(AStreamToken);
         switch ( ANextToken.DataType )
         {
            case 1:
               if ( ! string.IsNullOrEmpty(ANextToken.Text) )
                  Result = ANextToken.Text;
               else
                  Result = ANextToken.ToString();
               break;
            case 45:
               Result = "-";
               break;
            case 61:
               Result = "=";
               break;
            case 4:
               Result = ANextToken.Text;
               break;
         }
      }
      return Result;
   }

   public override string ToString()
   {
         string ret;
      ret = FToString.DataString;
         return ret;
   }

   [System.ComponentModel.BrowsableAttribute (false)]
   public       int LineNumber
   {
      get
      {
         return FLineNumber;
      }
   }

   [System.ComponentModel.BrowsableAttribute (false)]
   public       System.Object Owner
   {
      get
      {
         return FOwner;
      }
      set
      {
         FOwner = value;
      }
   }

   [System.ComponentModel.BrowsableAttribute (false)]
   public       string AsString
   {
      get
      {
         return ToString();
      }
   }
   static TIEClipsStream() {
		RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEClipsParser).TypeHandle);
	}

   public       TIEClipsStream ([In] string Filename, ushort Mode) 
			: base((Filename), Mode)
		{
      FStack = new TIStack();
      FTempStack = new TIStack();
      FLineNumber = 1;
      FToString = new TRSStringStream("");
   }

   /// <summary>
   /// The class reference the engine keeps as its TokenizerType; NewTokenizer creates the
   /// tokenizer through it.
   /// </summary>
   [ComVisible(false), CLSCompliant(false)]
   public class Meta : TGTextStream.MetaClass
   {
      public static readonly Meta Instance = new Meta();
      public Meta() { FInstanceTypeHandle = typeof(TIEClipsStream).TypeHandle; }
      public override object __n44d8890f883820620ec58307(TStream Stream) { return new TIEClipsStream(Stream); }
      public override object __n44d8890f883820620ec58307([In] string Filename, ushort Mode) { return new TIEClipsStream(Filename, Mode); }
   }
}

   [StructLayout(LayoutKind.Auto)]
internal struct TTokenRange
{
   public ushort Start;
   public ushort Stop;
   static TTokenRange() {
		RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEClipsParser).TypeHandle);
	}
}
}

#if DUPLICATE_COPY // copy of Borland.Vcl.Units.Windows; the one built is the stand-in's (stubs/)
namespace Borland.Vcl.Units
{
    using System.Runtime.CompilerServices;

    internal sealed class Windows
    {
        static Windows()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            InitUnit();
        }

        internal static void InitUnit()
        {
        }
    }
}
#endif
