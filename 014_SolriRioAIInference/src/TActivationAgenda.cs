/*
 * Keeps an ordered list of rule activations. Each entry is a string made from the activation's
 * text, with the activation stored as that entry's object. Add asks the overridable FindInsertion
 * where to put a new activation, PutData rejects any object that is not a TActivation, and Extract
 * removes an entry and returns its activation.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
namespace SolriRio.AI.Inference
{
  public class TActivationAgenda: SolriRio.Common.TGStringList
  {
    internal TActivation GetActivations(int Index)
    {
      return base[Index] as TActivation;
    }
    internal void SetActivations(int Index, TActivation Value)
    {
      base[Index] = Value;
    }
    /// <summary>
    /// Default placement: -1 makes Add append, and a subclass may return an index to insert at
    /// instead.
    /// </summary>
    protected internal virtual int FindInsertion(TActivation Activation)
    {
      return -1;
    }
    protected override void PutData(int Index, object AObject)
    {
      if (!(AObject is TActivation))
        throw new EIEException(Borland.Delphi.Units.System.TranslateResString(typeof(Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SInvalidAgendaItem"));
      base.PutData(Index, AObject);
    }
    public TActivationAgenda()
    {
      FreeData = true;
    }
    public int Add(TActivation Activation)
    {
      int Position = FindInsertion(Activation);
      if (Position == -1)
        Position = base.Add(Activation.ToString());
      else
        Insert(Position, Activation.ToString());
      // The string entry is created first, then the activation is stored as its object at the same
      // index.
      base[Position] = Activation;
      return Position;
    }
    public TActivation Extract(int Index)
    {
      // FreeData is switched off only while Delete runs and is restored in finally even if Delete
      // throws, so the list's setting is unchanged afterwards.
      bool OldFreeData = FreeData;
      FreeData = false;
      TActivation Activation;
      try
      {
        Activation = this[Index];
        Delete(Index);
      }
      finally
      {
        FreeData = OldFreeData;
      }
      return Activation;
    }
    [IndexerNameAttribute("Activations")]
    [BrowsableAttribute(false)]
    public TActivation this[int Index]
    {
      get
      {
        return GetActivations(Index);
      }
      [param: In]set
      {
        SetActivations(Index, value);
      }
    }
  }
}
