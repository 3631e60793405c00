/*
 * Adds an integer weight to a graph edge. Setting the weight raises Change only when the value
 * actually differs. The weight is serialized after the base edge data and copied by Assign from
 * another weighted edge.
 */
using System;
using Borland.Vcl;

namespace SolriRio.Common
{
  [Borland.Delphi.TUnitName("SolriRio.Common.GGraph")]
  public partial class TWeightedEdge : TGGraphEdge
  {
    /// <summary>
    /// Equal values are ignored, so reassigning the same weight raises no Change.
    /// </summary>
    internal void SetWeight([TGraphWeight] int Value)
    {
      if (Value != Weight)
      {
        FWeight = Value;
        Change();
      }
    }

    protected internal override void ReadData(TReader Reader)
    {
      base.ReadData(Reader);
      // Goes through the property, so loading a different weight raises Change.
      Weight = Reader.ReadInteger();
    }
    protected internal override void WriteData(TWriter Writer)
    {
      base.WriteData(Writer);
      Writer.WriteInteger((long)Weight);
    }

    /// <summary>
    /// For a weighted source, only the weight is copied: base.Assign is not called and no Change is
    /// raised. Any other source goes to base.Assign.
    /// </summary>
    public override void Assign(MarshalByRefObject Source)
    {
      if (Source is TWeightedEdge)
        FWeight = (Source as TWeightedEdge).Weight;
      else
        base.Assign(Source);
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

    static TWeightedEdge()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GGraph).TypeHandle);
    }

    public TWeightedEdge(TGGraphNode NodeFrom, TGGraphNode NodeTo)
      : base(NodeFrom, NodeTo)
    {
    }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TWeightedEdgeMeta : TGGraphEdge.bx
        {
            public TWeightedEdgeMeta()
            {
                this.FInstanceTypeHandle = typeof(TWeightedEdge).TypeHandle;
                this.FClassParent = TGGraphEdge.bx.ho;
            }

            static TWeightedEdgeMeta()
            {
                // Stores the single meta instance for weighted edges in hs.
                TWeightedEdge.TWeightedEdgeMeta.hs = new TWeightedEdge.TWeightedEdgeMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWeightedEdge).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(TGGraphNode NodeFrom, TGGraphNode NodeTo)
            {
                return new TWeightedEdge(NodeFrom, NodeTo);
            }
        }
    }
}
