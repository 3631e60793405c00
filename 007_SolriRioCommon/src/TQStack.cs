/*
 * Turns the TQQueue base into a last-in, first-out stack by overriding Pop and Top to work on the
 * item at Count-1.
 */
namespace SolriRio.Common {
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GLists")]
  public partial class TQStack : TQQueue {
    public override object Pop() {
      object result = default(object);
      // Both Pop and Top raise EListError with the SListEmpty resource string on an empty list.
      // Pop reads the last item before deleting it, so the removed value is the one returned.
      if (Count == 0) throw new global::Borland.Vcl.EListError(Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.Common.Units.GLists),"SolriRio.Common.GLists:SListEmpty"));
      result = get_Items(Count-1);
      Delete(Count-1);
      return result;
    }
    public override object Top() {
      object result = default(object);
      if (Count == 0) throw new global::Borland.Vcl.EListError(Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.Common.Units.GLists),"SolriRio.Common.GLists:SListEmpty"));
      result = get_Items(Count-1);
      return result;
    }
    static TQStack() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.GLists).TypeHandle); }
  }
}
