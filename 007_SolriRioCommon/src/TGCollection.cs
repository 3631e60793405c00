/*
 * Extends an owned collection with two things: copying into a string list, and lookup of an item
 * by display name. AssignTo fills a TStrings destination with one entry per item, pairing each
 * item's DisplayName with the item itself, and passes any other destination to the base class. The
 * static constructor forces the Structures unit's initialization first.
 */
using System ;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi ;
using Borland.Delphi.System;
using Borland.Vcl;
using SolriRio.Common;


namespace SolriRio.Common
{
  public partial class TGCollection:Borland.Vcl.TOwnedCollection
  {

    protected internal override void AssignTo(MarshalByRefObject Dest)
    {
      // BeginUpdate with try/finally batches the destination's updates and guarantees EndUpdate
      // runs even if adding an entry throws.
      if (Dest is Borland.Vcl.TStrings)
      {
        (Dest as Borland.Vcl.TStrings).BeginUpdate();
        try
        {
          (Dest as Borland.Vcl.TStrings).Clear();
          // With an empty collection the upper bound is -1, the loop never runs, and the
          // destination is left cleared.
          int tempLoopVar_I = 0;
          int tempLoopVar_ToI = checked(base.Count - 1);
          if (tempLoopVar_ToI >= tempLoopVar_I)
          {
            tempLoopVar_ToI++;
            do
            {
              (Dest as Borland.Vcl.TStrings).AddObject(base[tempLoopVar_I].DisplayName, base[tempLoopVar_I]);
              tempLoopVar_I++;
            }
            while (tempLoopVar_I != tempLoopVar_ToI);
          }
        }
        finally
        {
          (Dest as Borland.Vcl.TStrings).EndUpdate();
        }
      }
      else
      base.AssignTo(Dest);
    }
    /// <summary>
    /// Returns the index of the first item whose DisplayName matches under ordinal, case-sensitive
    /// comparison, or -1 when none does.
    /// </summary>
    public int IndexOf(string DisplayName)
    {
      for (int I = 0; I < base.Count; I++)
      {
        if (System.StringComparer.Ordinal.Compare(base[I].DisplayName, DisplayName) == 0)
        {
          return I;
        }
      }
      return -1;
    }
    static TGCollection()
    {
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.Structures).TypeHandle);

    }

    public TGCollection(MarshalByRefObject AOwner, Borland.Vcl.TCollectionItem.ClassRefType /* TClass of TCollectionItem */ ItemClass):base(AOwner, ItemClass)
    {
   }
   [CLSCompliantAttribute(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
   public partial class __Class : Borland.Vcl.TOwnedCollection.__Class {
      public __Class () {
         FInstanceTypeHandle = typeof(TGCollection).TypeHandle;
         FClassParent = Borland.Vcl.TOwnedCollection.__Class.__DelphiClass;
      }

      static __Class () {
         __DelphiClass = new TGCollection.__Class();
         RuntimeHelpers.RunClassConstructor(typeof(TGCollection).TypeHandle);
      }

      public virtual Object /* instancetype */ Create(MarshalByRefObject AOwner, [TAliasType(typeof(Borland.Vcl.TCollectionItem.ClassRefType))] Borland.Vcl.TCollectionItem.ClassRefType /* TClass of TCollectionItem */ ItemClass) {
         return new TGCollection(AOwner, ItemClass);
      }

   }

   }
}
