/*
 * Typed collection of TIEESRuleItem entries built on TIEESStructureItems and owned by a
 * TIEESDomain. Typed access, Add and Insert cast the base results to TIEESRuleItem. Each change
 * reported through Update is passed to the domain's UpdateRule when the owner is a domain.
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
public class TIEESRules
  : TIEESStructureItems
{
  /// <summary>
  /// Reads through the base TIEESStructureItems indexer. An item that is not a rule comes back as
  /// null.
  /// </summary>
  internal TIEESRuleItem GetItem(int Index)
  {
    return base[Index] as TIEESRuleItem;
  }

  internal void SetItem(int Index, [In] TIEESRuleItem Value)
  {
    base[Index] = Value;
  }

  /// <summary>
  /// The as cast gives null for a non-domain owner instead of throwing.
  /// </summary>
  internal TIEESDomain GetDomain()
  {
    return GetOwner() as TIEESDomain;
  }

  /// <summary>
  /// The base update runs first. UpdateRule gets null when Item is null or is not a rule item.
  /// </summary>
  protected internal override void Update(TCollectionItem Item)
  {
    base.Update(Item);

    if (this.Domain != null)
      this.Domain.UpdateRule(Item as TIEESRuleItem);
  }

  public TIEESRuleItem Add()
  {
    return base.Add() as TIEESRuleItem;
  }

  public TIEESRuleItem Insert(int Index)
  {
    return base.Insert(Index) as TIEESRuleItem;
  }

  [System.ComponentModel.Browsable(false)]
  [System.Runtime.CompilerServices.IndexerName("Items")]
  public TIEESRuleItem this[int Index]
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

  static TIEESRules()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (SolriRio.AI.Inference.Wizards.Units.IEExpertSystemWizard).TypeHandle);
  }

  public TIEESRules(MarshalByRefObject AOwner, [TAliasType(typeof (TCollectionItem.__n60825413b35711fca7359582))] TCollectionItem.__n60825413b35711fca7359582 ItemClass) : base(AOwner, ItemClass)
  {
  }
}
}
