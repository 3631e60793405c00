/*
 * Typed collection of TIEESDomain items owned by a TIEExpertSystemWizard. Item access, Add and
 * Insert go through the untyped TOwnedCollection members and cast results down to TIEESDomain.
 * Each change the base collection reports through Update is passed on to the owning wizard's
 * DomainChange.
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
public class TIEESDomains
  : TOwnedCollection
{
  internal TIEESDomain GetItem(int Index)
  {
    return get_Items(Index) as TIEESDomain;
  }

  internal void SetItem(int Index, [In] TIEESDomain Value)
  {
    set_Items(Index, Value);
  }

  /// <summary>
  /// This is a direct cast, so an owner of another type raises InvalidCastException. A null owner
  /// yields null, which Update checks before calling the wizard.
  /// </summary>
  internal TIEExpertSystemWizard GetWizard()
  {
    return (TIEExpertSystemWizard)GetOwner();
  }

  /// <summary>
  /// The inherited update runs first and the wizard is told afterwards. Item as TIEESDomain is null
  /// when Item is null or of another type, and DomainChange then receives null.
  /// </summary>
  protected internal override void Update(TCollectionItem Item)
  {
    base.Update(Item);

    if (this.Wizard != null)
      this.Wizard.DomainChange(Item as TIEESDomain);
  }

  /// <summary>
  /// Returns null rather than throwing if the item class given to the constructor does not produce
  /// TIEESDomain objects.
  /// </summary>
  public TIEESDomain Add()
  {
    return base.Add() as TIEESDomain;
  }

  public TIEESDomain Insert(int Index)
  {
    return base.Insert(Index) as TIEESDomain;
  }

  [System.ComponentModel.Browsable(false)]
  [System.Runtime.CompilerServices.IndexerName("Items")]
  public TIEESDomain this[int Index]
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
  public TIEExpertSystemWizard Wizard
  {
    get
    {
      return GetWizard();
    }
  }

  /// <summary>
  /// Runs the static constructor of the IEExpertSystemWizard unit class before this type is first
  /// used.
  /// </summary>
  static TIEESDomains()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (SolriRio.AI.Inference.Wizards.Units.IEExpertSystemWizard).TypeHandle);
  }

  public TIEESDomains(MarshalByRefObject AOwner, [TAliasType(typeof (TCollectionItem.__n60825413b35711fca7359582))] TCollectionItem.__n60825413b35711fca7359582 ItemClass) : base(AOwner, ItemClass)
  {
  }
}
}
