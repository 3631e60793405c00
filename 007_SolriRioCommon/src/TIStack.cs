/*
 * Turns the queue into a last-in, first-out stack by overriding only Pop and Peek to use the final
 * index. Push is inherited and appends at the end, so pushes and pops both happen at the tail. For
 * example, Push A and then Push B makes Pop return B, then A.
 */
namespace SolriRio.Common {
  using Borland.Delphi; using Borland.Vcl; using SolriRio.Common.Units;
  using System; using System.Runtime.CompilerServices; using System.Runtime.InteropServices;
  using O = System.Object; using DelphiSystem = Borland.Delphi.Units.System;
  [TUnitName("SolriRio.Common.InterfaceCollections")]
  public partial class TIStack : TIQueue {
    static TIStack() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InterfaceCollections).TypeHandle);
    }
    [CLSCompliant(false), ComVisible(false)]
    public partial class MetaTIStack : TIQueue.MetaTIQueue {
      public MetaTIStack() : base() {
        FInstanceTypeHandle = typeof(TIStack).TypeHandle;
        // Makes the queue's meta instance this class's parent, which keeps the class chain stack →
        // queue → list.
        FClassParent = TIQueue.MetaTIQueue.Instance;
      }
      static MetaTIStack() {
        MetaTIStack.Instance = new TIStack.MetaTIStack();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIStack).TypeHandle);
      }
      public override object CreateInstance() {
        O result = new TIStack();
        return result;
      }
    }
    [return: IInterface]
    public override O Pop() {
      O result = null;
      if (unchecked(Count == 0)) {
        throw new EListError(DelphiSystem.GetResString(typeof(InterfaceCollections), "SolriRio.Common.InterfaceCollections:SListEmpty"));
      }
      result = base[checked(Count - 1)];
      base.Delete(checked(Count - 1));
      return result;
    }
    [return: IInterface]
    public override O Peek() {
      O result = null;
      if (unchecked(Count == 0)) {
        throw new EListError(DelphiSystem.GetResString(typeof(InterfaceCollections), "SolriRio.Common.InterfaceCollections:SListEmpty"));
      }
      result = base[checked(Count - 1)];
      return result;
    }
  }
}
