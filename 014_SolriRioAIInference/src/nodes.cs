/*
 * Rete network nodes: TReteNode is the abstract base, and TPatternMatchTerminalNode is a terminal
 * that turns tokens into rule activations. A TReteNode holds a context and a rule use count, keeps
 * the network's Roots list matching its in-degree, passes each token to its children, and binds
 * function-call arguments from a token and the fact being matched. The terminal node keeps its own
 * list of activations. Add and update tokens create activations, which are reported to the network
 * through Rete.Activate. Clear and remove tokens withdraw them through Rete.Deactivate. A fired
 * activation leaves the list through RuleFired instead.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;

namespace SolriRio.AI.Inference {

public partial class TPatternMatchTerminalNode : TReteNode {
    internal bool Disposed_;
    internal TRule FRule;
  internal Boolean FInitialized;
  /// <summary>
  /// The list is created in the constructor and freed in Dispose; entries are TActivation objects
  /// in the order they were added.
  /// </summary>
  internal TList FActivations;

  internal TActivation GetActivation(Int32 Index) {
    return FActivations.get_Items(Index) as TActivation;
  }
  internal Int32 GetActivationCount() {
    return FActivations.Count;
  }
  /// <summary>
  /// The activation is deleted from the list before the network is told, so during Rete.Deactivate
  /// the list no longer holds it.
  /// </summary>
  internal protected virtual void Deactivate([In()]Int32 Index) {
    TActivation Activation;
    Activation = FActivations.get_Items(Index) as TActivation;
    FActivations.Delete(Index);
    Rete.Deactivate(Activation);
  }
  protected override void FastClear() {
    base.FastClear();
    FActivations.Clear();
  }
  /// <summary>
  /// Only true is stored, so the setter cannot reset Initialized; Assign writes the field directly
  /// and can copy false.
  /// </summary>
  internal protected virtual void SetInitialized([In()]Boolean Value) {
    if (Value == true) FInitialized = true;
  }
  protected internal TList Activations {
    get { return FActivations; }
  }
  /// <summary>
  /// Rule is copied as a reference and the activation list is not copied.
  /// </summary>
  public override void Assign(MarshalByRefObject Source) {
    //do the derived class first
    if (Source is TPatternMatchTerminalNode) {
      FInitialized = (Source as TPatternMatchTerminalNode).Initialized;
      FRule = (Source as TPatternMatchTerminalNode).Rule;
    }
    base.Assign(Source);
  }
  public TPatternMatchTerminalNode(TGCustomGraph Graph)
    : base(Graph) {
    FActivations = new TList();
  }

  [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
  public class MetaClass : TReteNode.MetaClass
  {
    public static MetaClass Instance = new TPatternMatchTerminalNode.MetaClass();
    public MetaClass()
    {
      FInstanceTypeHandle = typeof(TPatternMatchTerminalNode).TypeHandle;
      FClassParent = TReteNode.MetaClass.Instance;
    }
    public override object __n44d8890f883820620ec58307(TGCustomGraph Graph) => new TPatternMatchTerminalNode(Graph);
  }
  public override void Dispose() {
    if (!Disposed_) {
      // StandDown deactivates every remaining activation through the network before the list is
      // freed.
      if (FActivations != null) StandDown();
      FActivations.Free();
      FActivations = null;
      base.Dispose();
      Disposed_ = true;
    }
  }
  /// <summary>
  /// CallType is not used here, tags not listed are ignored, and true is returned for every token.
  /// </summary>
  public override Boolean CallNode([In()]IReteToken Token, TCallType CallType) {
    switch (Token.Tag) {
      case TTokenAction.taClear:
        StandDown();
        break;
      case TTokenAction.taAdd:
      case TTokenAction.taUpdate:
        AddActivation(Token);
        break;
      case TTokenAction.taRemove:
        StandDown(Token);
        break;
    }
    return true;
  }
  public virtual TActivation AddActivation([In()]IReteToken Token) {
    TActivation RC;
    // For example, an add token for a OneShot rule that has already fired, or for a disabled rule,
    // yields null and no activation; an update token yields one only while Initialized is false.
    if (Token.Tag == TTokenAction.taAdd && Rule != null
        && ((Rule.OneShot && Rule.HasFired) || (Rule.Enabled == false)))
      RC = null;
    else if ((Token.Tag == TTokenAction.taUpdate) && Initialized)
      RC = null;
    else {
      // Add returns the new index, and the indexer reads the activation back at that index so it
      // can be handed to Rete.Activate.
      RC = this[FActivations.Add(new TActivation(Rule, Token, this, Token.Strength))];
      Rete.Activate(RC);
    }
    return RC;
  }
  /// <summary>
  /// An activation not in this node's list is ignored.
  /// </summary>
  public void Deactivate(TActivation Activation) {
    Int32 Index;
    Index = FActivations.IndexOf(Activation);
    if (Index > -1) Deactivate(Index);
  }
  /// <summary>
  /// Unlike Deactivate, this drops the activation without calling Rete.Deactivate and reports it as
  /// fired instead.
  /// </summary>
  public virtual void RuleFired(TActivation Activation) {
    FActivations.Remove(Activation);
    Rete.RuleFired(Activation);
  }
  public Int32 IndexOf(TActivation Activation) {
    return FActivations.IndexOf(Activation);
  }
  public virtual void StandDown() {
    Int32 I;
    // The loop runs backwards because Deactivate(I) deletes entry I; a forward loop would skip the
    // entry that shifts into I.
    for (I = Activations.Count - 1; I >= 0; --I) {
      Deactivate(I);
    }
  }
  public virtual void StandDown([In()]IReteToken Token) {
    Int32 I;
    // Only the first activation whose token equals the given one is withdrawn; the break also
    // stops the loop from reading indexes shifted by the deletion.
    for (I = 0; I <= ActivationCount - 1; ++I) {
      if (Token.Equals(this[I].Token)) {
        Deactivate(this[I]);
        break;
      }
    }
  }
  public override String ToString() {
    return "" + base.ToString() + " Rule: " + Rule.RuleName;
  }
  //-- properties ------------------------------
  [Browsable(false)]
  public Int32 ActivationCount {
    get { return GetActivationCount(); }
  }
  [IndexerName("Activation")]
  [Browsable(false)]
  public TActivation this[Int32 Index] {
    get { return GetActivation(Index); }
  }
  [Browsable(true)]
  public TRule Rule {
    get { return FRule; }
    set { FRule = value; }
  }
  [Browsable(true)]
  public Boolean Initialized {
    get { return FInitialized; }
    set { SetInitialized(value); }
  }
}

public abstract partial class TReteNode : TGLinkedGraphNode {
    internal bool Disposed_;
    internal TIEContext FContext;
  internal Int32 FRuleUseCount;
  public abstract Boolean CallNode([In()]IReteToken Token, TCallType CallType);
  internal TReteNetwork GetRete() {
    return Graph as TReteNetwork;
  }
  internal void SetRete([In()]TReteNetwork Value) {
    Graph = Value;
  }
  /// <summary>
  /// Negative values clamp to 0, so setting -3 stores 0.
  /// </summary>
  internal void SetRuleUseCount([In()]Int32 Value) {
    if (Value != FRuleUseCount)
      if (Value < 0)
        FRuleUseCount = 0;
      else
        FRuleUseCount = Value;
  }
  internal TReteEdge GetEdge(Int32 Index) {
    return base[Index] as TReteEdge;
  }
  protected override void AddingEdgeFrom(TGGraphNode ANode, TGGraphEdge AnEdge) {
    // A node with no incoming edges is a root. The test runs before the base call, while InDegree
    // is still the old count, so the node leaves Roots when its first incoming edge arrives.
    if ((InDegree == 0) && (Rete != null)) Rete.Roots.Remove(this);
    base.AddingEdgeFrom(ANode, AnEdge);
  }
  protected override void RemovingEdgeFrom(TGGraphNode ANode, TGGraphEdge AnEdge) {
    // The base call runs first, so InDegree already counts the removal; dropping to zero puts the
    // node back in Roots.
    base.RemovingEdgeFrom(ANode, AnEdge);
    //update the root count if necessary
    if ((InDegree == 0) && (Rete != null)) Rete.Roots.Add(this);
  }
  /// <summary>
  /// The same token goes to the target of each outgoing edge, in edge order, with that edge's own
  /// call type.
  /// </summary>
  internal protected void CallChildren([In()]IReteToken Token) {
    Int32 I;
    for (I = 0; I <= Edges.Count - 1; ++I) {
      TReteEdge ReteEdge = this[I];
      (ReteEdge.ToNode as TReteNode).CallNode(Token, ReteEdge.CallType);
    }
  }
  /// <summary>
  /// Arguments holding a TBindingInfo are replaced in place with bound values, and the same FunCall
  /// is returned.
  /// </summary>
  internal protected virtual IFunCall Evaluate([In()]IFunCall FunCall, [In()]IReteToken Token, [In()]IFact Fact) {
    if (FunCall.ArgumentCount != 0) {
      Int32 I;
      TBindingInfo BindingInfo;
      for (I = 0; I <= FunCall.ArgumentCount - 1; ++I) {
        IIEValue IEValue = default(IIEValue);
        switch (FunCall[I].DType) {
          case TIEType.dtFunCall:
            // Nested calls are bound on a copy, which replaces them in FunCall (itself a copy) and is
            // returned; the rule's own nested calls stay unbound.
            FunCall[I].AsFunCall = Evaluate((IFunCall)FunCall[I].AsFunCall.Clone(), Token, Fact);
            break;
          case TIEType.dtObject:
            if (FunCall[I].AsObject is TBindingInfo) {
              BindingInfo = FunCall[I].AsObject as TBindingInfo;
              // FactIndex equal to Token.Count means the fact being matched now, which is not yet
              // in the token; with two facts in the token, FactIndex 2 reads from Fact.
              if (BindingInfo.FactIndex == Token.Count)
                IEValue = Fact[BindingInfo.SlotIndex];
              else
                IEValue = Token[BindingInfo.FactIndex][BindingInfo.SlotIndex];
              // SubIndex -1 binds the whole slot value; any other value selects that element of
              // the slot's list.
              if (BindingInfo.SubIndex == -1)
                FunCall[I] = IEValue;
              else FunCall[I] = IEValue.AsList[BindingInfo.SubIndex];
            }
            break;
        }
      }
    }
    return FunCall;
  }
  /// <summary>
  /// Creating TReteEdge here is what lets GetEdge and the indexer cast edges to TReteEdge.
  /// </summary>
  protected override  TGGraphEdge NewEdge(TGGraphNode NodeFrom, TGGraphNode NodeTo) {
    return new TReteEdge(NodeFrom, NodeTo);
  }
  public override void Assign(MarshalByRefObject Source) {
    // The field is set directly, bypassing the clamp in SetRuleUseCount.
    if (Source is TReteNode) FRuleUseCount = (Source as TReteNode).RuleUseCount;
    base.Assign(Source);
  }
  public TReteNode(TGCustomGraph Graph)
    : base(Graph) {
    FRuleUseCount = 1;
    // Each node pushes its own context on the engine's global context (in a network used alone,
    // a context of its own); Destroy frees it.
    FContext = (Graph as TReteNetwork).Engine is TInferenceEngine Engine ? Engine.GlobalContext.Push() : new TIEContext(null, null);
  }

  [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
  public class MetaClass : TGLinkedGraphNode.TGLinkedGraphNodeMeta
  {
    public static MetaClass Instance = new TReteNode.MetaClass();
    public MetaClass()
    {
      FInstanceTypeHandle = typeof(TReteNode).TypeHandle;
      FClassParent = TGLinkedGraphNode.TGLinkedGraphNodeMeta.Instance;
    }
  }
  public override void Dispose() {
    if (!Disposed_) {
      // The context is freed before base.Dispose runs, and the Disposed_ flag makes a second call
      // do nothing.
      FContext.Free();
      FContext = null;
      base.Dispose();
      Disposed_ = true;
    }
  }
  public override String ToString() {
    return "" + Caption + " In/Out#: " + SysUtils.IntToStr(InDegree) + "/" + SysUtils.IntToStr(OutDegree) + " RuleUse: " + SysUtils.IntToStr(RuleUseCount);
  }
  //-- properties ------------------------------
  [IndexerName("Edge")]
  [Browsable(false)]
  public TReteEdge this[Int32 Index] {
    get { return GetEdge(Index); }
  }
  [Browsable(false)]
  public String AsString {
    get { return ToString(); }
  }
  [Browsable(true)]
  public TReteNetwork Rete {
    // This is null when the node's graph is not a TReteNetwork.
    get { return GetRete(); }
    set { SetRete(value); }
  }
  [DefaultValue(1)]
  [Browsable(true)]
  public Int32 RuleUseCount {
    get { return FRuleUseCount; }
    set { SetRuleUseCount(value); }
  }
  [Browsable(true)]
  public TIEContext Context {
    get { return FContext; }
  }
}

}
