/*
 * Holds a fact set's facts as a typed list of IFact and keeps a reference to the owning TFactSet,
 * set in the constructor.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
namespace SolriRio.AI.Inference
{
  public partial class TFactSetFacts: SolriRio.Common.TIStringList
  {
      internal TFactSet FFactSet;
    internal new IFact GetData(int Index)
    {
      return (IFact) base.GetData(Index);
    }
    internal void PutData(int Index, IFact Value)
    {
      base.PutData(Index, Value);
    }
    protected internal override void AssignTo(System.MarshalByRefObject Dest)
    {
      // A TIList target is cleared and then given each fact through its own Add, in this list's
      // order. The base AssignTo still runs afterwards for every kind of target.
      if (Dest is SolriRio.Common.TIList)
      {
        (Dest as SolriRio.Common.TIList).Clear();
        for (int I = 0; I <= Count - 1; ++I)
          (Dest as SolriRio.Common.TIList).Add(this[I]);
      }
      base.AssignTo(Dest);
    }
    public TFactSetFacts(TFactSet AOwner)
    {
      FFactSet = AOwner;
    }
    [BrowsableAttribute(false)]
    public TFactSet FactSet
    {
      get
      {
        return FFactSet;
      }
    }
    [IndexerNameAttribute("Data")]
    [BrowsableAttribute(false)]
    public IFact this[int Index]
    {
      get
      {
        return GetData(Index);
      }
      [param: In]set
      {
        PutData(Index, value);
      }
    }
  }
}
