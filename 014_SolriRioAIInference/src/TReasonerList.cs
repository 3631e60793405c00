/*
 * A reasoner list that reports each list notification to its owner through ReasonerNotification,
 * casting the item to IReasoner.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
namespace SolriRio.AI.Inference
{
  public partial class TReasonerList: TBaseReasonerList
  {
      internal TCustomReasonerOwner FOwner;
    protected override void Notify(object Item, Borland.Vcl.TListNotification Action)
    {
      Owner.ReasonerNotification((IReasoner) Item, Action);
    }
    protected internal TCustomReasonerOwner Owner
    {
      get
      {
        return FOwner;
      }
    }
    /// <summary>
    /// The base list is built with null, and only the owner is kept here.
    /// </summary>
    public TReasonerList(TCustomReasonerOwner AOwner): base(null)
    {
      FOwner = AOwner;
    }
  }
}
