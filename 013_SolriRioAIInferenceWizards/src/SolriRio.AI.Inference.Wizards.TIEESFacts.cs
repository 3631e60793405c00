/*
 * Typed collection of TIEESFactItem entries built on TIEESStructureItems and owned by a
 * TIEESDomain. Typed access, Add and Insert cast the base results to TIEESFactItem. Each change
 * reported through Update is passed to the owning domain's UpdateFact, but only when the owner is
 * a domain.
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
public class TIEESFacts
  : TIEESStructureItems
{
  /// <summary>
  /// Reads through the base TIEESStructureItems indexer. The result is null if the stored item is
  /// not a TIEESFactItem.
  /// </summary>
  internal TIEESFactItem GetItem(int Index)
  {
    return base[Index] as TIEESFactItem;
  }

  internal void SetItem(int Index, [In] TIEESFactItem Value)
  {
    base[Index] = Value;
  }

  /// <summary>
  /// The as cast gives null for an owner that is not a TIEESDomain, so Domain and Update never fail
  /// on a foreign owner.
  /// </summary>
  internal TIEESDomain GetDomain()
  {
    return GetOwner() as TIEESDomain;
  }

  /// <summary>
  /// UpdateFact receives null when Item is null or is not a fact item.
  /// </summary>
  protected internal override void Update(TCollectionItem Item)
  {
    base.Update(Item);

    if (this.Domain != null)
      this.Domain.UpdateFact(Item as TIEESFactItem);
  }

  public TIEESFactItem Add()
  {
    return base.Add() as TIEESFactItem;
  }

  public TIEESFactItem Insert(int Index)
  {
    return base.Insert(Index) as TIEESFactItem;
  }

  [System.ComponentModel.Browsable(false)]
  [System.Runtime.CompilerServices.IndexerName("Items")]
  public TIEESFactItem this[int Index]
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

  [System.ComponentModel.Browsable(false)]
  public TIEESDomain Domain
  {
    get
    {
      return GetDomain();
    }
  }

  static TIEESFacts()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (SolriRio.AI.Inference.Wizards.Units.IEExpertSystemWizard).TypeHandle);
  }

  public TIEESFacts(MarshalByRefObject AOwner, [TAliasType(typeof (TCollectionItem.__n60825413b35711fca7359582))] TCollectionItem.__n60825413b35711fca7359582 ItemClass) : base(AOwner, ItemClass)
  {
  }
}
}
