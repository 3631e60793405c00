/*
 * Represents a weighted graph node. It creates TWeightedEdge edges, holds a ShortestPath string
 * list that it frees on Dispose, and serializes its weight after the base node data. ClosestNode
 * chooses the neighbor reached by the lightest incident edge whose Visited flag matches the
 * request.
 */
using System;
using Borland.Vcl;

namespace SolriRio.Common
{
  [Borland.Delphi.TUnitName("SolriRio.Common.GGraph")]
  public partial class TWeightedNode : TGGraphNode
  {
    /// <summary>
    /// Equal values are ignored, so no Change is raised.
    /// </summary>
    internal void SetWeight([TGraphWeight] int Value)
    {
      if (Value != Weight)
      {
        FWeight = Value;
        Change();
      }
    }
    protected internal override TGGraphEdge NewEdge(TGGraphNode NodeFrom, TGGraphNode NodeTo)
    {
      return new TWeightedEdge(NodeFrom, NodeTo);
    }


    protected internal override void WriteData(TWriter Writer)
    {
      base.WriteData(Writer);
      Writer.WriteInteger((long)Weight);
    }
    protected internal override void ReadData(TReader Reader)
    {
      base.ReadData(Reader);
      // Goes through the property, so a differing loaded weight raises Change.
      Weight = Reader.ReadInteger();
    }

    public override void Assign(MarshalByRefObject Source)
    {
      // Sets the field directly, so no Change is raised. Unlike TWeightedEdge, this node then also
      // calls base.Assign for every source.
      if (Source is TWeightedNode)
        FWeight = (Source as TWeightedNode).Weight;
      base.Assign(Source);
    }
    
    public override void Dispose()
    {
      if (!Disposed_)
      {
        // The node frees whatever list ShortestPath currently holds, so any list given to the
        // setter becomes the node's to free.
        FShortestPath.Free();
        base.Dispose();
        Disposed_ = true;
      }
    }
    // Returns the node nearest to the current node
    public virtual TGGraphNode ClosestNode(bool Visited)
    {
      const int Infinity = Int32.MaxValue;

      TGGraphNode Result = null;
      int MinWeight = Infinity;
      for (int I = 0; I <= EdgeCount - 1; I++)
      {
        if (((TWeightedEdge)this[I]).Weight < MinWeight)
        {
          if ((this[I].ToNode.Visited == Visited) && !Object.Equals(this[I].ToNode, this))
          {
            Result = this[I].ToNode;
            MinWeight = (this[I] as TWeightedEdge).Weight;
          }
          else if ((this[I].FromNode.Visited == Visited) && !Object.Equals(this[I].FromNode, this))
          {
            Result = this[I].FromNode;
            MinWeight = (this[I] as TWeightedEdge).Weight;
          }
        }
      }
      return Result;
    }

    [System.ComponentModel.Browsable(true)]
    public TStrings ShortestPath
    {
      get { return FShortestPath; }
      // The previous list is replaced without being freed.
      set { FShortestPath = value;  }
    }
    [System.ComponentModel.Browsable(true)]
    [TGraphWeight]
    public int Weight
    {
      [return: TGraphWeight]
      get { return FWeight;  }
      [param: TGraphWeight]
      set { SetWeight(value); }
    }

    static TWeightedNode()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GGraph).TypeHandle);
    }

    public TWeightedNode(TGCustomGraph Graph)
      : base(Graph)
    {
    }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TWeightedNodeMeta : TGGraphNode.bz
        {
            public TWeightedNodeMeta()
            {
                this.FInstanceTypeHandle = typeof(TWeightedNode).TypeHandle;
                this.FClassParent = TGGraphNode.bz.hp;
            }

            static TWeightedNodeMeta()
            {
                // Stores the single meta instance in hr; TAOEEventMeta uses it as its parent.
                TWeightedNode.TWeightedNodeMeta.hr = new TWeightedNode.TWeightedNodeMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWeightedNode).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(TGCustomGraph Graph)
            {
                return new TWeightedNode(Graph);
            }
        }
    }
}
