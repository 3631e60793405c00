/*
 * Typed collection of TIEESRulePatternItem entries owned by a TIEESRuleItem. It offers typed
 * access, lookup by VarName, an all-items validity check, and filling a TStrings with one line per
 * pattern. Each change reported through Update is passed to the owning rule's UpdatePattern when
 * the owner is a rule item.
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
public class TIEESRulePatterns
  : TOwnedCollection
{
  internal TIEESRulePatternItem GetItem(int Index)
  {
    return get_Items(Index) as TIEESRulePatternItem;
  }

  internal void SetItem(int Index, [In] TIEESRulePatternItem Value)
  {
    set_Items(Index, Value);
  }

  /// <summary>
  /// Gives null when the owner is not a TIEESRuleItem, which makes Update skip the notification.
  /// </summary>
  internal TIEESRuleItem GetRule()
  {
    return GetOwner() as TIEESRuleItem;
  }

  /// <summary>
  /// A TStrings target is cleared and then refilled with each pattern's DisplayName, with the
  /// pattern attached as the line's object. BeginUpdate and EndUpdate bracket the refill, and the
  /// finally block restores the update count even if an exception occurs. Any other target type is
  /// handled by the inherited AssignTo.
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
  /// The inherited update runs before the rule is notified. A null Item, or one that is not a
  /// pattern, reaches UpdatePattern as null.
  /// </summary>
  protected internal override void Update(TCollectionItem Item)
  {
    base.Update(Item);

    if (this.Rule != null)
      this.Rule.UpdatePattern(Item as TIEESRulePatternItem);
  }

  public TIEESRulePatternItem Add()
  {
    return base.Add() as TIEESRulePatternItem;
  }

  public TIEESRulePatternItem Insert(int Index)
  {
    return base.Insert(Index) as TIEESRulePatternItem;
  }

  /// <summary>
  /// Culture-sensitive, case-sensitive scan on VarName. It returns the first match, so the lowest
  /// index wins among duplicates, and returns -1 when nothing matches. Two null strings compare
  /// equal.
  /// </summary>
  public int IndexOf(string VarName)
  {
    for (int __index = 0, __last = this.Count - 1; __index <= __last; __index++)
    {
      if (System.String.Compare(this[__index].VarName, VarName,  System.StringComparison.CurrentCulture) == 0)
      {
        return __index;
      }
    }
    return -1;
  }

  /// <summary>
  /// Returns false at the first pattern whose own IsValid fails. An empty collection is valid.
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
  public TIEESRulePatternItem this[int Index]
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
  public TIEESRuleItem Rule
  {
    get
    {
      return GetRule();
    }
  }

  static TIEESRulePatterns()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (SolriRio.AI.Inference.Wizards.Units.IEExpertSystemWizard).TypeHandle);
  }

  public TIEESRulePatterns(MarshalByRefObject AOwner, [TAliasType(typeof (TCollectionItem.__n60825413b35711fca7359582))] TCollectionItem.__n60825413b35711fca7359582 ItemClass) : base(AOwner, ItemClass)
  {
  }
}
}
