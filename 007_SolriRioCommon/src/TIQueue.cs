/*
 * Builds a first-in, first-out queue on TIList: Push appends at the end, while Pop and Peek work
 * on index 0. Pop and Peek raise an EListError from the InterfaceCollections empty-list resource
 * string instead of letting an index error escape. Both are virtual so that a descendant can serve
 * items from the other end.
 */
namespace SolriRio.Common {
  using Borland.Delphi; using Borland.Vcl; using SolriRio.Common.Units;
  using System; using System.ComponentModel; using System.Runtime.CompilerServices; using System.Runtime.InteropServices;
  using O = System.Object; using DelphiSystem = Borland.Delphi.Units.System;
  [TUnitName("SolriRio.Common.InterfaceCollections")]
  public partial class TIQueue : TIList {
    internal bool IsEmpty() {
      bool result = false;
      result = (bool)(Count == 0);
      return result;
    }
    static TIQueue() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InterfaceCollections).TypeHandle);
    }
    [CLSCompliant(false), ComVisible(false)]
    public partial class MetaTIQueue : TIList.MetaTIList {
      public MetaTIQueue() : base() {
        FInstanceTypeHandle = typeof(TIQueue).TypeHandle;
        // Links this meta object to TIList's meta instance, so class-parent queries climb from
        // queue to list.
        FClassParent = TIList.MetaTIList.Instance;
      }
      static MetaTIQueue() {
        MetaTIQueue.Instance = new TIQueue.MetaTIQueue();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIQueue).TypeHandle);
      }
      /// <summary>
      /// Lets code holding only the meta object build a new, empty queue.
      /// </summary>
      public override object CreateInstance() {
        O result = new TIQueue();
        return result;
      }
    }
    [return: IInterface]
    public virtual O Pop() {
      O result = null;
      if (unchecked(Count == 0)) {
        throw new EListError(DelphiSystem.GetResString(typeof(InterfaceCollections), "SolriRio.Common.InterfaceCollections:SListEmpty"));
      }
      result = this[0];
      Delete(0);
      return result;
    }
    /// <summary>
    /// Returns the index at which the value was appended, which is the count before the push.
    /// </summary>
    public virtual int Push([In, IInterface] O Value) {
      int result = 0;
      result = Add(Value);
      return result;
    }
    [return: IInterface]
    public virtual O Peek() {
      O result = null;
      if (unchecked(Count == 0)) {
        throw new EListError(DelphiSystem.GetResString(typeof(InterfaceCollections), "SolriRio.Common.InterfaceCollections:SListEmpty"));
      }
      result = this[0];
      return result;
    }
    [Browsable(false)]
    public bool Empty {
      get {
        bool result = false;
        result = IsEmpty();
        return result;
      }
    }
  }
}
