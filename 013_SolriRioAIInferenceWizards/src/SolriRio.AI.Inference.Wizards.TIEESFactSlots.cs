/*
 * Typed collection of TIEESFactSlotItem entries. Its owner can be a rule pattern item or a fact
 * item, and the slots reach their template through that owner. Besides typed access, it can fill a
 * TStrings with one line per slot, look up a slot by its Slot name, and report whether every slot
 * is valid. TIEESPatternSlots derives from it and reuses this lookup, listing and validation.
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
public class TIEESFactSlots
  : TOwnedCollection
{
  internal TIEESFactSlotItem GetItem(int Index)
  {
    return get_Items(Index) as TIEESFactSlotItem;
  }

  internal void SetItem(int Index, [In] TIEESFactSlotItem Value)
  {
    set_Items(Index, Value);
  }

  /// <summary>
  /// Only two owner types are recognised, and each supplies its own Template. Any other owner, or
  /// no owner, gives null.
  /// </summary>
  protected internal virtual TIEESFactTemplateItem GetTemplate()
  {
    if (GetOwner() is TIEESRulePatternItem)
      return (GetOwner() as TIEESRulePatternItem).Template;
    else if (GetOwner() is TIEESFactItem)
      return (GetOwner() as TIEESFactItem).Template;
    else
      return null;
  }

  /// <summary>
  /// For a TStrings target, the target's contents are replaced by one line per slot: the
  /// DisplayName as text and the slot itself as the attached object. With three slots, the list
  /// ends with exactly three lines. Any other target falls back to the inherited AssignTo.
  /// </summary>
  protected internal override void AssignTo(MarshalByRefObject Dest)
  {
    if (Dest is TStrings)
    {
      (Dest as TStrings).BeginUpdate();
      // EndUpdate sits in finally so the target's update count is restored even if adding a line
      // throws.
      try
      {
        (Dest as TStrings).Clear();

        for (int __index = 0, __last = this.Count - 1; __index <= __last; __index++)
          (Dest as TStrings).AddObject(this[__index].DisplayName, this[__index]);
      }
      finally
      {
        (Dest as TStrings).EndUpdate();
      }
    }
    else
      base.AssignTo(Dest);
  }

  public TIEESFactSlotItem Add()
  {
    return base.Add() as TIEESFactSlotItem;
  }

  public TIEESFactSlotItem Insert(int Index)
  {
    return base.Insert(Index) as TIEESFactSlotItem;
  }

  /// <summary>
  /// Linear scan returning the first matching index, so with duplicate names the lowest index wins.
  /// It returns -1 when nothing matches or the collection is empty.
  /// </summary>
  public int IndexOf(string Name)
  {
    for (int __index = 0, __last = this.Count - 1; __index <= __last; __index++)
    {
      // Slots whose Slot is null are skipped. The comparison is culture-sensitive and
      // case-sensitive, and a null Name matches a Slot whose Name is also null.
      if ((this[__index].Slot != null) && (System.String.Compare(this[__index].Slot.Name, Name,  System.StringComparison.CurrentCulture) == 0))
      {
        return __index;
      }
    }
    return -1;
  }

  /// <summary>
  /// Stops at the first invalid slot. An empty collection counts as valid.
  /// </summary>
  public virtual bool IsValid()
  {
    for (int __index = 0, __last = this.Count - 1; __index <= __last; __index++)
    {
      if (! this[__index].IsValid())
      {
        return false;
      }
    }

    return true;
  }

  [System.ComponentModel.Browsable(false)]
  [System.Runtime.CompilerServices.IndexerName("Items")]
  public TIEESFactSlotItem this[int Index]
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
  public TIEESFactTemplateItem Template
  {
    get
    {
      return GetTemplate();
    }
  }

  static TIEESFactSlots()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (SolriRio.AI.Inference.Wizards.Units.IEExpertSystemWizard).TypeHandle);
  }

  public TIEESFactSlots(MarshalByRefObject AOwner, [TAliasType(typeof (TCollectionItem.__n60825413b35711fca7359582))] TCollectionItem.__n60825413b35711fca7359582 ItemClass) : base(AOwner, ItemClass)
  {
  }
}
}
