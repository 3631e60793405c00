/*
 * Narrows TIEESFactSlots to TIEESPatternSlotItem entries. IndexOf, IsValid, AssignTo and the
 * template lookup are all inherited unchanged. Its own Add, Insert and indexer hide the base
 * members, so they apply only when callers hold a TIEESPatternSlots reference.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Wizards;


     namespace SolriRio.AI.Inference.Wizards
{

[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")]
public class TIEESPatternSlots
  : TIEESFactSlots
{
  /// <summary>
  /// Goes through the TIEESFactSlots indexer, then narrows the result. A slot that is not a pattern
  /// slot comes back as null.
  /// </summary>
  internal TIEESPatternSlotItem GetItem(int Index)
  {
    return base[Index] as TIEESPatternSlotItem;
  }

  internal void SetItem(int Index, [In] TIEESPatternSlotItem Value)
  {
    base[Index] = Value;
  }

  /// <summary>
  /// Gives null if the item class passed at construction does not produce TIEESPatternSlotItem
  /// objects.
  /// </summary>
  public TIEESPatternSlotItem Add()
  {
    return base.Add() as TIEESPatternSlotItem;
  }

  public TIEESPatternSlotItem Insert(int Index)
  {
    return base.Insert(Index) as TIEESPatternSlotItem;
  }

  [System.ComponentModel.Browsable(false)]
  [System.Runtime.CompilerServices.IndexerName("Items")]
  public TIEESPatternSlotItem this[int Index]
  {
    get
    {
      return GetItem(Index);
    }
    [param: In]
    set
    {
      SetItem(Index, value);
    }
  }

  static TIEESPatternSlots()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (SolriRio.AI.Inference.Wizards.Units.IEExpertSystemWizard).TypeHandle);
  }

  public TIEESPatternSlots(MarshalByRefObject AOwner, [TAliasType(typeof (TCollectionItem.__n60825413b35711fca7359582))] TCollectionItem.__n60825413b35711fca7359582 ItemClass) : base(AOwner, ItemClass)
  {
  }
}
}
