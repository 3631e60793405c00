/*
 * An activation agenda tied to an inference engine, which places each new activation at the
 * position the engine finds for its rule's salience.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
namespace SolriRio.AI.Inference
{
  public partial class TIEAgenda: TActivationAgenda
  {
      internal TInferenceEngine FEngine;
    protected internal override int FindInsertion(TActivation Activation)
    {
      // An empty agenda or a missing engine makes Add append.
      if (base.Count == 0 || Engine ==  null)
        return -1;
      else
        return Engine.SearchSalience(Activation.Rule.Salience);
    }
    public TIEAgenda(TInferenceEngine Engine)
    {
      FEngine = Engine;
    }
    [BrowsableAttribute(false)]
    public TInferenceEngine Engine
    {
      get
      {
        return FEngine;
      }
    }
  }
}
