/*
 * Keeps a list of incoming edges for each node, but only when the graph is directed.
 * AddingEdgeFrom and RemovingEdgeFrom keep that list in step with edges that other nodes add or
 * remove toward this one. RemovePredecessors uses the list to remove incoming edges directly.
 * Undirected graphs fall back to the base behavior.
 */
using System;
using System.Collections.Generic;
using Borland.Vcl;
using Borland.Delphi;

namespace SolriRio.Common
{
  [TUnitName("SolriRio.Common.GGraph")]
  public partial class TGLinkedGraphNode : TGGraphNode
  {
    /// <summary>
    /// Set once Dispose has run, so a second Dispose does nothing.
    /// </summary>
    protected bool Disposed_;
    internal TList FInEdges;
    protected internal override void AddingEdgeFrom(TGGraphNode ANode, TGGraphEdge AnEdge)
    {
      // Incoming edges are recorded only for directed graphs; undirected ones rely on the base
      // class.
      if (Graph.Directed)
        FInEdges.Add(AnEdge);
      base.AddingEdgeFrom(ANode, AnEdge);
    }

    protected internal override void RemovingEdgeFrom(TGGraphNode ANode, TGGraphEdge AnEdge)
    {
      if (Graph.Directed)
        FInEdges.Remove(AnEdge);
      base.RemovingEdgeFrom(ANode, AnEdge);
    }

    protected internal TList InEdges
    {
      get
      {
        return this.FInEdges;
      }
    }
    public TGLinkedGraphNode(TGCustomGraph Graph)
      : base(Graph)
    {
      FInEdges = new TList();
    }
    /// <summary>
    /// Calls base.Dispose before FInEdges is freed.
    /// </summary>
    public override void Dispose()
    {
      if (!Disposed_)
      {
        base.Dispose();
        FInEdges.Free();
        Disposed_ = true;
      }
    }

    public override void RemovePredecessors()
    {
      if (!Graph.Directed)
        base.RemovePredecessors();
      else
        for (int I = InEdges.Count - 1; I >= 0; I--)
          (InEdges[I] as TGGraphEdge).FromNode.RemoveEdge(InEdges[I] as TGGraphEdge);
    }

    static TGLinkedGraphNode()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GGraph).TypeHandle);
    }

    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class TGLinkedGraphNodeMeta : TGGraphNode.TGGraphNodeClass
    {
      public static TGLinkedGraphNodeMeta Instance;
      public TGLinkedGraphNodeMeta()
      {
        this.FInstanceTypeHandle = typeof(TGLinkedGraphNode).TypeHandle;
        this.FClassParent = TGGraphNode.TGGraphNodeClass.Instance;
      }

      static TGLinkedGraphNodeMeta()
      {
        // Stores the single meta instance in Instance.
        TGLinkedGraphNode.TGLinkedGraphNodeMeta.Instance = new TGLinkedGraphNode.TGLinkedGraphNodeMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGLinkedGraphNode).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307(TGCustomGraph Graph)
      {
        return new TGLinkedGraphNode(Graph);
      }
    }
  }
}
