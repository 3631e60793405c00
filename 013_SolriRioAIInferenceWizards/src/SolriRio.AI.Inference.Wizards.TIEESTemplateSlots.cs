/*
 * Typed collection of TIEESTemplateSlotItem entries owned by a TIEESStructureItem. It gives typed
 * access, lookup by slot Name, an all-slots validity check, and copying into a TStrings with one
 * line per slot. Each change reported through Update is passed to the owning structure's
 * UpdateSlot.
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
public class TIEESTemplateSlots
  : TOwnedCollection
{
  internal TIEESTemplateSlotItem GetItem(int Index)
  {
    return get_Items(Index) as TIEESTemplateSlotItem;
  }

  internal void SetItem(int Index, [In] TIEESTemplateSlotItem Value)
  {
    set_Items(Index, Value);
  }

  /// <summary>
  /// A non-structure owner gives null, and Update then skips the notification.
  /// </summary>
  internal TIEESStructureItem GetStructure()
  {
    return GetOwner() as TIEESStructureItem;
  }

  /// <summary>
  /// UpdateSlot is called after the inherited update. Its argument is null when Item is null or not
  /// a template slot.
  /// </summary>
  protected internal override void Update(TCollectionItem Item)
  {
    base.Update(Item);

    if (this.Structure != null)
      this.Structure.UpdateSlot(Item as TIEESTemplateSlotItem);
  }

  /// <summary>
  /// For a TStrings target, its previous contents are discarded and each slot adds its DisplayName
  /// with the slot attached as the line's object. EndUpdate sits in finally so the target leaves
  /// update mode even on an exception. Other targets use the inherited AssignTo.
  /// </summary>
  protected internal override void AssignTo(MarshalByRefObject Dest)
  {
    if (Dest is TStrings)
    {
      (Dest as TStrings).BeginUpdate();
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

  /// <summary>
  /// Behaves exactly like the inherited Assign.
  /// </summary>
  public override void Assign(MarshalByRefObject Source)
  {
    base.Assign(Source);
  }

  public TIEESTemplateSlotItem Add()
  {
    return base.Add() as TIEESTemplateSlotItem;
  }

  public TIEESTemplateSlotItem Insert(int Index)
  {
    return base.Insert(Index) as TIEESTemplateSlotItem;
  }

  /// <summary>
  /// Matches on the slot's own Name, unlike TIEESFactSlots, which looks through Slot. The
  /// comparison is culture-sensitive and case-sensitive. The first match wins, and -1 means no
  /// match.
  /// </summary>
  public int IndexOf(string Name)
  {
    for (int __index = 0, __last = this.Count - 1; __index <= __last; __index++)
    {
      if (System.String.Compare(this[__index].Name, Name,  System.StringComparison.CurrentCulture) == 0)
      {
        return __index;
      }
    }
    return -1;
  }

  /// <summary>
  /// Stops at the first invalid slot. Returns true for an empty collection.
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
  public TIEESTemplateSlotItem this[int Index]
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
  public TIEESStructureItem Structure
  {
    get
    {
      return GetStructure();
    }
  }

  static TIEESTemplateSlots()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (SolriRio.AI.Inference.Wizards.Units.IEExpertSystemWizard).TypeHandle);
  }

  public TIEESTemplateSlots(MarshalByRefObject AOwner, [TAliasType(typeof (TCollectionItem.__n60825413b35711fca7359582))] TCollectionItem.__n60825413b35711fca7359582 ItemClass) : base(AOwner, ItemClass)
  {
  }
}
}
