/*
 * Implements one pattern test of a Rete network. CallNode takes the newest fact of an incoming
 * token, applies the test chosen by PatternMatchTest using Value and Arguments, and on success
 * hands the token to the child nodes. Equality tests go through an overload of CallChildren that
 * also handles negation and fuzzy values, and it lowers the token's strength when a fuzzy match is
 * weaker. The Equals overloads compare a node's test kind, value and arguments with given ones.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
namespace SolriRio.AI.Inference
{
  public class TPatternMatchNode: TReteNode
  {
    /// <summary>
    /// The constant the fact is compared with, or a function call whose result decides the test;
    /// for the class-type test, the template name.
    /// </summary>
    internal IIEValue FValue;
    /// <summary>
    /// Operands by test: equality tests take a slot name and a list index (-1 for the whole slot),
    /// the length test takes a slot name and a required length, and slot-to-slot tests take two
    /// slot names and two indexes.
    /// </summary>
    internal object[] FArguments;
    internal TPatternMatchTest FPatternMatchTest;
    /// <summary>
    /// Matched is Value2.Equals(Value1), flipped when Negated, and it is returned whether or not
    /// the token was passed on.
    /// </summary>
    protected internal virtual bool CallChildren(IReteToken Token, IIEValue Value1, IIEValue Value2, bool Negated)
    {
      bool Matched = Value2.Equals(Value1);
      if (Negated)
        Matched = !Matched;
      if (Matched)
      {
        if (Value2.DType == TIEType.dtFuzzy || Value1.DType == TIEType.dtFuzzy)
        {
          float Strength;
          if (Value2.DType == TIEType.dtFuzzy)
            Strength = Value2.AsFuzzy.FuzzyEquals(Value1.AsFuzzy);
          else
            Strength = Value1.AsFuzzy.FuzzyEquals(Value2.AsFuzzy);
          // A weaker fuzzy match lowers the token. With token strength 0.9 and match strength 0.6,
          // a copy with strength 0.6 goes on if the network minimum is 0.6 or less; otherwise
          // nothing is passed, yet the test still reports a match. A match strength of 0.9 or more
          // passes the original token.
          if (Strength < Token.Strength)
          {
            if (Strength >= Rete.MinActivationStrength)
            {
              IReteToken FuzzyToken = new TIEToken(Token);
              FuzzyToken.Strength = Strength;
              this.CallChildren(FuzzyToken);
            }
          }
          else
            this.CallChildren(Token);
        }
        else
          this.CallChildren(Token);
      }
      return Matched;
    }
    /// <summary>
    /// Runs this node's test on the token's newest fact and passes a matching token on. A clear
    /// token carries no fact and always reaches the children.
    /// </summary>
    public override bool CallNode([In] IReteToken Token, TCallType CallType)
    {
      if (Token.Tag == TTokenAction.taClear)
      {
        this.CallChildren(Token);
        return true;
      }
      IFact Fact = Token.Fact;
      bool Negated = false;
      IIEValue SlotValue;
      switch (PatternMatchTest)
      {
        case TPatternMatchTest.pmtTestClassType:
          // The pattern's name must be the fact's template name.
          if (string.CompareOrdinal(Fact.Template.TemplateName, Value.AsString) != 0)
            return false;
          this.CallChildren(Token);
          return true;
        case TPatternMatchTest.pmtTestMultiSlotMultiField:
          if (Fact[(string)Arguments[0]].DType != TIEType.dtList)
            return false;
          this.CallChildren(Token);
          return true;
        case TPatternMatchTest.pmtTestMultiSlotLength:
          // Passes only when the slot holds a list with exactly the required count, for example 3
          // values when Arguments[1] is 3.
          SlotValue = Fact[(string)Arguments[0]];
          if (SlotValue.DType != TIEType.dtList || SlotValue.AsList.ValueCount != (int)Arguments[1])
            return false;
          this.CallChildren(Token);
          return true;
        // Not-equal tests reuse the equality code with Negated set, so a value of red against a
        // slot holding blue passes.
        case TPatternMatchTest.pmtTestNotEqual:
        case TPatternMatchTest.pmtTestMultiSlotNotEqual:
          Negated = true;
          goto case TPatternMatchTest.pmtTestEqual;
        case TPatternMatchTest.pmtTestEqual:
        case TPatternMatchTest.pmtTestMultiSlotEqual:
          SlotValue = Fact[(string)Arguments[0]];
          // -1 compares the whole slot; any other number picks that element of the slot's list.
          if ((int)Arguments[1] != -1)
            SlotValue = SlotValue.AsList[(int)Arguments[1]];
          IIEValue Expected = Value;
          if (Value.DType == TIEType.dtFunCall)
          {
            // A :(call) constraint is a predicate, bound to this fact's slots on a copy: it passes
            // when its result is not FALSE (negated: when it is FALSE).
            Context.Token = Token;
            // The call is cloned before Evaluate, so binding and execution work on a copy rather
            // than on the node's own Value.
            Expected = Evaluate((IFunCall)((SolriRio.Common.ICloneable)Value.AsFunCall).Clone(), Token, Fact).Execute(Context);
            return CallChildren(Token, Expected, Units.IEValue.FCFalse, !Negated);
          }
          return CallChildren(Token, Expected, SlotValue, Negated);
        case TPatternMatchTest.pmtTestSlotValueNotEqual:
          Negated = true;
          goto case TPatternMatchTest.pmtTestSlotValueEqual;
        case TPatternMatchTest.pmtTestSlotValueEqual:
          // Two slots of the same fact hold the same variable.
          IIEValue Left = Fact[(string)Arguments[0]];
          IIEValue Right = Fact[(string)Arguments[1]];
          // As in the equality tests, an index of -1 keeps the whole slot.
          if ((int)Arguments[2] != -1)
            Left = Left.AsList[(int)Arguments[2]];
          if ((int)Arguments[3] != -1)
            Right = Right.AsList[(int)Arguments[3]];
          return CallChildren(Token, Left, Right, Negated);
        default:
          // pmtFailTest (the root of a test CE) and pmtUnknown match no fact.
          return false;
      }
    }
    protected internal virtual void SetPatternMatchTest(TPatternMatchTest Value)
    {
      if (Value != FPatternMatchTest)
        FPatternMatchTest = Value;
    }
    /// <summary>
    /// The Arguments array is shared with the source node, not duplicated, so later changes to its
    /// elements show in both nodes.
    /// </summary>
    public override void Assign(System.MarshalByRefObject Source)
    {
      if (Source is TPatternMatchNode)
      {
        FValue = (Source as TPatternMatchNode).Value;
        FArguments = (Source as TPatternMatchNode).Arguments;
        FPatternMatchTest = (Source as TPatternMatchNode).PatternMatchTest;
      }
      base.Assign(Source);
    }
    /// <summary>
    /// Compares test kind and arguments only. A null argument array and an empty one count as
    /// equal, and each pair of arguments must satisfy VarSameValueRS.
    /// </summary>
    public bool Equals(TPatternMatchTest TestType, object[] Args)
    {
      bool Matched = true;
      if (this.PatternMatchTest != TestType)
        Matched = false;
      else if ((this.Arguments !=  null? this.Arguments.Length:0) != (Args !=  null? Args.Length:0))
        Matched = false;
      if (Matched)
      {
        for (int I = 0; I <= ((Args !=  null? Args.Length:0) - 1); ++I)
        {
          if (!Units.ReteNetwork.VarSameValueRS(Args[I], this.Arguments[I]))
          {
            Matched = false;
            break;
          }
        }
      }
      return Matched;
    }
    /// <summary>
    /// A null Val matches only a node without a Value. Otherwise both values must exist and the
    /// argument counts must agree before the values are compared, and a fuzzy value on either side
    /// must match with strength 1 or more.
    /// </summary>
    public virtual bool Equals(TPatternMatchTest TestType, IIEValue Val, object[] Args)
    {
      bool Matched;
      if (this.PatternMatchTest != TestType)
        Matched = false;
      else if (Val ==  null)
        Matched = (this.Value ==  null) && (this.Arguments !=  null? this.Arguments.Length:0) == (Args ==  null? 0:Args.Length);
      else if ((this.Value !=  null) && (this.Arguments !=  null? this.Arguments.Length:0) == (Args ==  null? 0:Args.Length))
      {
        if (Val.DType != TIEType.dtFuzzy)
          if (this.Value.DType != TIEType.dtFuzzy)
            Matched = Val.Equals(this.Value);
          else
            Matched = this.Value.AsFuzzy.FuzzyEquals(Val) >= 1;
        else
          Matched = Val.AsFuzzy.FuzzyEquals(this.Value) >= 1;
      }
      else
        Matched = false;
      if (Matched)
      {
        for (int I = 0; I <= ((Args !=  null? Args.Length:0) - 1); ++I)
        {
          if (!Units.ReteNetwork.VarSameValueRS(Args[I], this.Arguments[I]))
          {
            Matched = false;
            break;
          }
        }
      }
      return Matched;
    }
    /// <summary>
    /// After the base text it adds the test name and, when there are arguments, a comma-separated
    /// list, for example Test: pmtTestEqual Args: (color, -1).
    /// </summary>
    public override string ToString()
    {
      string Text = base.ToString();
      if (Value !=  null)
      {
        Text = Text + " Value: " + Value.ToString;
      }
      Text = Text + " Test: " + Borland.Vcl.Units.TypInfo.GetEnumName(typeof(TPatternMatchTest), (int) FPatternMatchTest);
      if ((this.Arguments !=  null? this.Arguments.Length:0) > 0)
      {
        Text = Text + " Args: (";
        for (int I = 0; I <= ((this.Arguments !=  null? this.Arguments.Length:0) - 1); ++I)
        {
          if (I == ((this.Arguments !=  null? this.Arguments.Length:0) - 1))
          Text = Text + System.Convert.ToString(this.Arguments[I]);
          else
          Text = Text + System.Convert.ToString(this.Arguments[I]) + ", ";
        }
        Text = Text + ")";
      }
      return Text;
    }
    [BrowsableAttribute(false)]
    public object[] Arguments
    {
      get
      {
        return FArguments;
      }
      set
      {
        FArguments = value;
      }
    }
    [BrowsableAttribute(true)]
    public TPatternMatchTest PatternMatchTest
    {
      get
      {
        return FPatternMatchTest;
      }
      [param: In]set
      {
        this.SetPatternMatchTest(value);
      }
    }
    [BrowsableAttribute(true)]
    public IIEValue Value
    {
      get
      {
        return FValue;
      }
      set
      {
        FValue = value;
      }
    }
    public TPatternMatchNode(SolriRio.Common.TGCustomGraph Graph): base(Graph)
    {
    }

    /// <summary>
    /// Class-reference object that records TPatternMatchNode's type and its parent meta class; its
    /// override builds a new node on the given graph.
    /// </summary>
    [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
    public class MetaClass : TReteNode.MetaClass
    {
      public static MetaClass Instance = new TPatternMatchNode.MetaClass();
      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TPatternMatchNode).TypeHandle;
        FClassParent = TReteNode.MetaClass.Instance;
      }
      public override object __n44d8890f883820620ec58307(SolriRio.Common.TGCustomGraph Graph) => new TPatternMatchNode(Graph);
    }
  }
}
