/*
 * Compiles a pattern string into an array of states and searches text for it, using 1-based
 * positions throughout. Setting Expression or CaseSensitive reparses only when the value actually
 * changes, and Match parses on demand if no states exist yet. AddState builds the state list one
 * entry at a time, and OptimizeStates reroutes links past pass-through states. Character classes
 * are kept as 32-byte sets that AssignCharSet and AddCharSet combine. Parsing reads the expression
 * through the shared cursor FIndex, which ParseCSChar advances and ParseCharSet tests.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
    public partial class TGRegularExpression : MarshalByRefObject, IPersistent
    {

    internal void SetExpression(AnsiString Value)
    {
      // The comparison is on decoded text, so an AnsiString with null Data counts as equal to an
      // empty one. Setting an empty expression on a new object therefore does no parse, and Match
      // parses later.
      if (AnsiToStr(Value) != AnsiToStr(Expression))
      {
        FExpression = Value;
        ParseExpression();
      }
    }


    internal void SetCaseSensitive(bool Value)
    {
      if (Value != CaseSensitive)
      {
        FCaseSensitive = Value;
        ParseExpression();
      }
    }


    public TGRegularExpression(AnsiString Expression) : base()
    { 
      TPersistentHelper.Create(this);
      // This is set before Expression so that the first parse, done by the Expression setter, is
      // case-sensitive.
      FCaseSensitive = true;
      this.Expression = Expression;
    }
    

    /// <summary>
    /// Unlike the Expression setter, this always reparses, even when Text matches the current
    /// expression.
    /// </summary>
    public void ParseExpression(AnsiString Text)
    {
      FExpression = Text ;
      ParseExpression();
    }
    

    public int Match(AnsiString Text)
    {
    int Result;
    // The match length is computed but discarded here.
    int Unused = 0;
    Result = Match(Text, ref Unused);
    return Result;
    }
    

    public virtual int Match(AnsiString Text, ref int Len)
    {
    int Result;
    Result = Match(Text, 1, ref Len);
    return Result;
    }
    

    public virtual int Match(AnsiString Text, int StartPos, ref int Len)
    {
    int Result = 0;
    int Index;
    // With no states yet, for example when the constructor got an empty expression, parsing
    // happens here on first use.
    if ((States != null ? States.Length : 0) == 0)
      ParseExpression();
    // An empty expression or empty text always gives 0, which means no match, since positions
    // start at 1.
    if ((AnsiLength(Expression) != 0) && (AnsiLength(Text) != 0))
    {
      // An anchored pattern is tried only at position 1, and only when the search also starts
      // there. Any other StartPos returns 0.
      if (AnchorStart)
      {
        if ((StartPos == 1) && (MatchSubString(Text,1,ref Len)))
          Result = 1;
      }
      else
      {
        // Scans forward and returns the first position where MatchSubString succeeds, with Len
        // passed through to it. Example: if the pattern first fits at position 4 of "abcabc" and
        // StartPos is 3, the result is 4.
        for (Index = StartPos; Index <= AnsiLength(Text); Index++)
        {
          if (MatchSubString(Text,Index,ref Len))
          {
            Result = Index;
            break;
          }
        }
      }
    }
    return Result;
    }
    

    protected internal virtual void AssignTo(MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }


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
    MarshalByRefObject Result;
    Result = TPersistentHelper.GetOwner(this);
    return Result;
    }


    MarshalByRefObject IPersistent.GetOwner()
    {
      return this.GetOwner();
    }
    

    /// <summary>
    /// Appends a state by copying the array into one slot larger, and returns the new index. For
    /// example, the first call returns 0. With FinalState set, NextState1 points to the slot right
    /// after this one rather than the given value.
    /// </summary>
    protected internal int AddState(TRegExMatchType MatchType, AnsiChar Character, byte[] CharSet, int NextState1, int NextState2, [Optional, DefaultParameterValue(false)] bool FinalState)
    {
    int Result;
    int I;
    TRegExState[] NewStates;
    I = States != null?States.Length:0;
    NewStates = new TRegExState[I + 1];
    if (States != null)
      Array.Copy(States, NewStates, I);
    FStates = NewStates;
    if (FinalState)
      States[I].NextState1 = I + 1;
    else
      States[I].NextState1 = NextState1;
    States[I].NextState2 = NextState2;
    States[I].MatchType = MatchType;
    // The character set is stored only for match types from reCharSet to reNotCharSet, so this
    // depends on the order of the enum values.
    if (MatchType == TRegExMatchType.reChar)
      States[I].Character = Character;
    else if ((MatchType >= TRegExMatchType.reCharSet) && (MatchType <= TRegExMatchType.reNotCharSet))
      AssignCharSet(ref States[I].CharSet, CharSet);
    Result = I;
    return Result;
    }
    

    /// <summary>
    /// For every state except the last, the loop follows each link through reNone states that have
    /// no second branch (NextState2 == -1) and points the link past them. Example: if 0→1 and state
    /// 1 is such a pass-through to 3, state 0 ends up pointing to 3. Each while loop stops only
    /// when it reaches a state that is not a pass-through.
    /// </summary>
    protected internal virtual void OptimizeStates()
    {
    int I;
    TRegExState CurState;
    for (I = 0; I <= (States != null ? States.Length : 0) - 2; I++)
    {
      CurState = States[States[I].NextState1];
      while ((CurState.MatchType == TRegExMatchType.reNone) && (CurState.NextState2 == -1))
      {
        States[I].NextState1 = CurState.NextState1;
        CurState = States[States[I].NextState1];
      }
      if (States[I].NextState2 != -1)
      {
        CurState = States[States[I].NextState2];
        while ((CurState.MatchType == TRegExMatchType.reNone) && (CurState.NextState2 == -1))
        {
          States[I].NextState2 = CurState.NextState1;
          CurState = States[States[I].NextState2];
        }
      }
    }
    // Pass-through states that are left are marked reUnused.
    for (I = 0; I <= (States != null ? States.Length : 0) - 2; I++)
    {
      if (States[I].MatchType == TRegExMatchType.reNone)
      {
        if (States[I].NextState2 == -1)
          States[I].MatchType = TRegExMatchType.reUnused;
      }
    }
    }
    

    /// <summary>
    /// Before parsing, '^' becomes '\n' and '$' becomes '\r', but "[\n" is turned back into "[^" so
    /// that a negated class keeps its caret. The finally block puts back the original expression
    /// even if ParseExpr throws.
    /// </summary>
    protected internal int ParseAnchorExpression()
    {
    int Result;
    AnsiString Save;
    Save = Expression;
    try
    {
      FExpression.Data = Encoding.Default.GetBytes(AnsiToStr(FExpression).Replace("^" ,"\n").Replace("$" ,"\r").Replace("[\n" ,"[^"));
      Result = ParseExpr();
    }
    finally
    {
      FExpression = Save;
    }
    return Result;
    }
    

    protected internal AnsiChar ParseCSChar()
    {
    AnsiChar Result;
    // Index is 1-based, so the current byte is Data[Index - 1], and running past the end throws.
    if (Index > AnsiLength(Expression))
      throw new ERXException(SolriRio.Common.Units.GRegularExpression.SUnexpectedEnd);
    // An unescaped '-' or ']' is not allowed as a set character here.
    if ((Expression.Data[Index - 1] == (byte)'-') || (Expression.Data[Index - 1] == (byte)']'))
      throw new ERXException(SolriRio.Common.Units.GRegularExpression.SUnexpectedMetaChar);
    // A backslash is skipped and the following byte is returned as is, so the cursor moves forward
    // by two in total.
    if (Expression.Data[Index - 1] == (byte)'\\')
      FIndex = FIndex + 1;
    Result = (AnsiChar)Expression.Data[Index - 1];
    FIndex = FIndex + 1;
    return Result;
    }
    

    /// <summary>
    /// Unions ranges until the cursor reaches ']', which is left unconsumed for the caller.
    /// </summary>
    protected internal byte[] ParseCharSet()
    {
    byte[] Result = null;
    AssignCharSet(ref Result, ParseCharSetRange());
    while (Expression.Data[Index - 1] != (byte)']')
      AddCharSet(ref Result, ParseCharSetRange());
    return Result;
    }


    private static string AnsiToStr(AnsiString S)
    {
      byte[] Data = S.Data;
      if (Data == null)
        return "";
      return Encoding.Default.GetString(Data);
    }


    private static int AnsiLength(AnsiString S)
    {
      byte[] Data = S.Data;
      return Data != null ? Data.Length : 0;
    }


    /// <summary>
    /// Always allocates a fresh 32-byte (256-bit) set. A null source gives an empty set, and bytes
    /// past the 32nd are dropped.
    /// </summary>
    private static void AssignCharSet(ref byte[] Dest, byte[] Source)
    {
      Dest = new byte[32];
      if (Source != null)
        Array.Copy(Source, Dest, Math.Min(Source.Length, 32));
    }


    /// <summary>
    /// Adds by OR-ing byte by byte, making a union, and creates an empty set first if Dest is null.
    /// </summary>
    private static void AddCharSet(ref byte[] Dest, byte[] Source)
    {
      int I;
      if (Dest == null)
        Dest = new byte[32];
      if (Source != null)
      {
        for (I = 0; (I < 32) && (I < Source.Length); I++)
          Dest[I] = (byte)(Dest[I] | Source[I]);
      }
    }
    

    [Browsable(true), DefaultValue((short)(-1))]
    public bool CaseSensitive
    {
      get { return FCaseSensitive; }
      // The setter reparses only when the value changes.
      set { SetCaseSensitive(value); }
    }
    

    [Browsable(true)]
    public AnsiString Expression
    {
      get { return FExpression; }
      set { SetExpression(value); }
    }
    

    protected internal bool AnchorEnd
    {
      get { return FAnchorEnd; }
      set { FAnchorEnd = value; }
    }
    

    protected internal bool AnchorStart
    {
      get { return FAnchorStart; }
      set { FAnchorStart = value; }
    }
    

    protected internal int Index
    {
      get { return FIndex; }
      set { FIndex = value; }
    }
    

    protected internal int StartState
    {
      get { return FStartState; }
      set { FStartState = value; }
    }
    

    protected internal TRegExState[] States
    {
      get { return FStates; }
      set { FStates = value; }
    }
    

    public virtual void Assign(MarshalByRefObject Source)
    {
    // Copies all parse state from another expression directly, without reparsing, and gives this
    // object its own copy of the states array.
    if (Source is TGRegularExpression)
    {
      TRegExState[] SourceStates = ((TGRegularExpression) Source).States;
      States = SourceStates != null ? (TRegExState[])SourceStates.Clone() : null;
      FExpression = ((TGRegularExpression) Source).Expression;
      FIndex = ((TGRegularExpression) Source).Index;
      FAnchorEnd = ((TGRegularExpression) Source).AnchorEnd;
      FAnchorStart = ((TGRegularExpression) Source).AnchorStart;
      FCaseSensitive = ((TGRegularExpression) Source).CaseSensitive;
      FStartState = ((TGRegularExpression) Source).StartState;
    }
    else
    {
      // Sources of any other type go to the helper.
      TPersistentHelper.Assign(this, Source);
    }
    }
    

    public void Free()
    {
      TObjectHelper.Free(this);
    }
    

    public TClass ClassType()
    {
    return TObjectHelper.ClassType(this);
    }
    

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this,ref Message);
    }
    

    public virtual string GetNamePath()
    {
    string Result;
    Result = TPersistentHelper.GetNamePath(this);
    return Result;
    }
    

    public virtual IDesignerNotify GetRootDesigner()
    {
    IDesignerNotify Result;
    Result = TPersistentHelper.GetRootDesigner(this);
    return Result;
    }

    public static string ClassName(TGRegularExpression.__Class Self)
    {
    string Result;
    Result = TObjectHelper.ClassName(Self);
    return Result;
    } 
    

    public static bool ClassNameIs(TGRegularExpression.__Class Self, string Name)
    {
    bool Result;
    Result = TObjectHelper.ClassNameIs(Self,Name);
    return Result;
    } 
    

    public static TClass ClassParent(TGRegularExpression.__Class Self)
    {
    TClass Result;
    Result = TObjectHelper.ClassParent(Self);
    return Result;
    } 
    

    public static System.Type ClassInfo(TGRegularExpression.__Class Self)
    {
    System.Type Result;
    Result = TObjectHelper.ClassInfo(Self);
    return Result;
    } 
    

    public static bool InheritsFrom(TGRegularExpression.__Class Self, TClass AClass)
    {
    bool Result;
    Result = TObjectHelper.InheritsFrom(Self,AClass);
    return Result;
    } 
    

    public static System.Reflection.MemberInfo MethodAddress(TGRegularExpression.__Class Self, string AName)
    {
    System.Reflection.MemberInfo Result;
    Result = TObjectHelper.MethodAddress(Self,AName);
    return Result;
    } 
    

    public static string MethodName(TGRegularExpression.__Class Self, System.Reflection.MemberInfo ACode)
    {
    string Result;
    Result = TObjectHelper.MethodName(Self,ACode);
    return Result;
    } 
    

    public object FieldAddress(string AName)
    {
    object Result;
    Result = TObjectHelper.FieldAddress(this,AName);
    return Result;
    }
    


    [ComVisible(false), CLSCompliant(false)]
    public class __Class : TClass
    {

      /// <summary>
      /// Single shared instance, created by the static constructor below.
      /// </summary>
      internal static TGRegularExpression.__Class Instance;

      public __Class() : base()
      {
	    FInstanceTypeHandle = typeof(TGRegularExpression).TypeHandle;
      }


      static __Class()
      {
        Instance = new TGRegularExpression.__Class();
        RuntimeHelpers.RunClassConstructor(typeof(TGRegularExpression).TypeHandle);
      }
     

      /// <summary>
      /// Creates the expression through the regular constructor, so it parses the same way.
      /// </summary>
      public virtual object Create(AnsiString Expression)
      {
      object Result;
        Result = new TGRegularExpression(Expression);
        return Result;
      }
    }

    static TGRegularExpression()
    {
      // Makes the GRegularExpression unit's static setup run before this type is used.
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GRegularExpression).TypeHandle);
    }


    }
}
