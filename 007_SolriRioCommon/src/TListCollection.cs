/*
 * Extends the list with ownership of its items and with search helpers. Dispose frees every item
 * the list holds. ForEach and the four search methods pass items to a caller's delegate; each
 * search returns the first match in its direction, or null when nothing matches.
 */
using System;
using System.Runtime;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common {
[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.ListColl")]
public partial class TListCollection : Borland.Vcl.TList, System.IDisposable {
  // List Collection - Supporting memory management on TList components

  public virtual void Dispose() {
    if (!this.Disposed_) {
      object AnObject;
      // Takes item 0, removes it from the list and then frees it, repeating until the list is
      // empty; Disposed_ makes a second call do nothing.
      for (; base.Count > 0; this.Remove(AnObject), Borland.Delphi.TObjectHelper.Free(AnObject))
        AnObject = base.get_Items(0);
      this.Disposed_ = true;
    }
  }

  public void ForEach(TForEachProc Proc) {
    // Count is read once, before the loop starts.
    int Range_ = checked(base.Count - 1);
    for (int I = 0; I <= Range_; ++I) {
      Proc(base.get_Items(I));
    }
  }

  public object FirstThat(TFirstLastFunc TestFunc) {
    int I, J0;
    object Result = null;
    J0 = checked(base.Count - 1);
    for (I = 0; I <= J0; ++I) {
      if (TestFunc(base.get_Items(I))) {
        Result = base.get_Items(I);
        break;
      }
    }
    return Result;
  }

  protected internal bool Disposed_;

  public object NextThat(object AnObject, TFirstLastFunc TestFunc) {
    int I, J0, P;
    object Result = null;
    // The search starts just after the first place AnObject is found; an object that is not in the
    // list gives null.
    P = base.IndexOf(AnObject);
    if (P > -1) {
      J0 = checked(base.Count - 1);
      for (I = (checked(P + 1)); I <= J0; ++I) {
        if (TestFunc(base.get_Items(I))) {
          Result = base.get_Items(I);
          break;
        }
      }
    }
    return Result;
  }

  public object PrevThat(object AnObject, TFirstLastFunc TestFunc) {
    int I, P;
    object Result = null;
    P = base.IndexOf(AnObject);
    if (P > -1) {
      // Walks back from the item before AnObject to index 0; when AnObject is at index 0, no item
      // is tested.
      I = checked(P - 1);
      if (I >= 0) do {
        if (TestFunc(base.get_Items(I))) {
          Result = base.get_Items(I);
          break;
        }
        I --;
      } while (I != -1);
    }
    return Result;
  }

  public object LastThat(TFirstLastFunc TestFunc) {
    int I;
    object Result = null;
    I = checked(base.Count - 1);
    if (I >= 0) do {
      if (TestFunc(base.get_Items(I))) {
        Result = base.get_Items(I);
        break;
      }
      I --;
    } while (I != -1);
    return Result;
  }

  static TListCollection() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.ListColl).TypeHandle);
}
}
