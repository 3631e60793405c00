/*
 * Keeps an ordered list of object references in an ArrayList and tracks its own count and capacity
 * beside it, so that writes can range-check indices and report non-null items entering or leaving
 * through the overridable Notify hook. Add, Insert, Put, Delete and SetCount check their arguments
 * first, raising EListError through the nested meta class's Error, and then change FList and
 * FCount together. Capacity grows in steps chosen by Grow and may never fall below the count,
 * which is why Clear zeroes the count before the capacity. The remaining members hand persistence
 * and class queries to TPersistentHelper and TObjectHelper.
 */
namespace SolriRio.Common {
  using Borland.Delphi; using Borland.Vcl; using Borland.Vcl.Units; using SolriRio.Common.Units;
  using System; using System.Collections; using System.ComponentModel; using System.Reflection; using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices; using O = System.Object; using _TClass = Borland.Delphi.__na21253d601aa31a4612b438b; using DelphiSystem = Borland.Delphi.Units.System;
  [TUnitName("SolriRio.Common.InterfaceCollections")]
  public partial class TGInterfaceList : MarshalByRefObject, IDisposable, TPersistent {
    public TGInterfaceListEnumerator GetEnumerator() => new TGInterfaceListEnumerator(this);
    /// <summary>
    /// Set by the first Dispose so that later calls skip Clear.
    /// </summary>
    protected bool Disposed_;
    /// <summary>
    /// Tracked apart from FList; SetCapacity keeps it equal to the capacity last given to FList,
    /// and Grow works from it.
    /// </summary>
    internal int FCapacity;
    /// <summary>
    /// Mirrors the number of entries in FList; every method that adds or removes entries updates it
    /// by hand.
    /// </summary>
    internal int FCount;
    internal ArrayList FList;
    [CLSCompliant(false), ComVisible(false)]
    public partial class MetaTGInterfaceList : _TClass {
      /// <summary>
      /// Single shared meta object, built by the static constructor below; the list methods reach
      /// it through GetMetaFromObject when they need to raise an error.
      /// </summary>
      public static new MetaTGInterfaceList Instance;
      public MetaTGInterfaceList() : base() {
        FInstanceTypeHandle = typeof(TGInterfaceList).TypeHandle;
      }
      static MetaTGInterfaceList() {
        MetaTGInterfaceList.Instance = new TGInterfaceList.MetaTGInterfaceList();
        // Runs the list's own class constructor, which in turn runs the InterfaceCollections one,
        // so that unit setup is done before the meta object is used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGInterfaceList).TypeHandle);
      }
      public virtual object CreateInstance() {
        O result = new TGInterfaceList();
        return result;
      }
      /// <summary>
      /// Never returns: it formats Msg with Data as the only argument and throws the resulting
      /// EListError, so the range checks that call it skip the rest of their method.
      /// </summary>
      public virtual void Error([In] string Msg, int Data) {
        EListError.MetaEListError errorClass = EListError.MetaEListError.Instance;
        string message = Msg;
        O[] args = new O[] {(O)Data};
        throw EListError.CreateFmt(errorClass, message, args);
      }
    }
    [return: IInterface]
    protected internal O Get(int Index) {
      // Valid indices run from 0 to FCount - 1; an empty list rejects every index.
      if (unchecked((Index < 0) || (Index >= FCount))) (DelphiSystem.GetMetaFromObject(this) as MetaTGInterfaceList).Error(DelphiSystem.GetResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
      O result = (O)List[Index];
      return result;
    }
    protected internal virtual void Grow() {
      int delta;
      // Example: a capacity of 0 grows 0 → 4 → 8 → 12, since 8 is not above 8; then 12 → 28 → 44 →
      // 60 → 76, since 60 is not above 64; then 76 grows by 76 / 4 to 95.
      if (unchecked(FCapacity > 64)) delta = unchecked(FCapacity / 4); else if (unchecked(FCapacity > 8)) delta = 16; else delta = 4;
      SetCapacity(checked(FCapacity + delta));
    }
    /// <summary>
    /// Replaces one slot. Unlike Insert, Put cannot append, so the index must already exist.
    /// </summary>
    protected internal void Put(int Index, [In, IInterface] O Item) {
      if (unchecked((Index < 0) || (Index >= FCount))) (DelphiSystem.GetMetaFromObject(this) as MetaTGInterfaceList).Error(DelphiSystem.GetResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
      O Temp = (O)List[Index];
      List[Index] = (O)Item;
      // The old item is reported as deleted before the new one is reported as added; a null on
      // either side sends no notice.
      if (Temp != null) Notify(Temp, TListNotification.lnDeleted);
      if (Item != null) Notify(Item, TListNotification.lnAdded);
    }
    /// <summary>
    /// An empty hook. Descendants override it to react to items entering or leaving the list, and
    /// it is never called with null.
    /// </summary>
    protected internal virtual void Notify([In, IInterface] O Ptr, TListNotification Action) {
    }
    protected internal void SetCapacity(int NewCapacity) {
      // The capacity must stay between the current count and 134217727, so shrinking below the
      // number of held items fails.
      if (unchecked((NewCapacity < FCount) || (NewCapacity > 134217727))) (DelphiSystem.GetMetaFromObject(this) as MetaTGInterfaceList).Error(DelphiSystem.GetResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListCapacityError"), NewCapacity);
      if (unchecked(NewCapacity != FCapacity)) {
        FList.Capacity = NewCapacity;
        FCapacity = NewCapacity;
      }
    }
    /// <summary>
    /// Growing pads the end with null entries and sends no notices; shrinking removes entries from
    /// the end one at a time through Delete, which reports each non-null item.
    /// </summary>
    protected internal void SetCount(int NewCount) {
      if (unchecked((NewCount < 0) || (NewCount > 134217727))) (DelphiSystem.GetMetaFromObject(this) as MetaTGInterfaceList).Error(DelphiSystem.GetResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListCountError"), NewCount);
      if (unchecked(NewCount > FCapacity)) SetCapacity(NewCount);
      if (unchecked(NewCount > FCount)) {
        // Count still returns the old FCount at this point, so the array holds exactly the missing
        // number of nulls, for example 3 when growing from 2 to 5.
        O[] newItems = new O[checked(NewCount - Count)];
        FList.AddRange(newItems);
      } else {
        for (int i = checked(FCount - 1); i >= NewCount; --i) Delete(i);
      }
      // In the shrinking case Delete has already brought FCount down to NewCount, so this
      // assignment only matters when the list grows.
      FCount = NewCount;
    }
    public TGInterfaceList() {
      TPersistentHelper.Create(this);
      FList = new ArrayList();
    }
    public virtual void Dispose() {
      if (!Disposed_) {
        {
          // Empties the list, so every non-null item is reported through Notify as deleted.
          Clear();
          Disposed_ = true;
        }
      }
    }
    /// <summary>
    /// Returns the index the item lands at, which is the count before the append.
    /// </summary>
    public int Add([In, IInterface] O Item) {
      int Result = FCount;
      // Grows only when FCount has reached FCapacity, so the tracked capacity stays at least the
      // count.
      if (unchecked(Result == FCapacity)) Grow();
      List.Add((O)Item);
      FCount = checked(FCount + 1);
      if (Item != null) Notify(Item, TListNotification.lnAdded);
      return Result;
    }
    public virtual void Clear() {
      // The count must reach zero first, because SetCapacity rejects any value below FCount.
      SetCount(0);
      SetCapacity(0);
    }
    public void Delete(int Index) {
      if (unchecked((Index < 0) || (Index >= FCount))) (DelphiSystem.GetMetaFromObject(this) as MetaTGInterfaceList).Error(DelphiSystem.GetResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
      O Temp = (O)List[Index];
      FList.RemoveAt(Index);
      FCount = checked(FCount - 1);
      // The removed item is read before RemoveAt and reported only after FList and FCount agree
      // again.
      if (Temp != null) Notify(Temp, TListNotification.lnDeleted);
    }
    /// <summary>
    /// Swaps two slots directly in FList without calling Notify, because no item enters or leaves
    /// the list.
    /// </summary>
    public void Exchange(int Index1, int Index2) {
      if (unchecked((Index1 < 0) || (Index1 >= FCount))) (DelphiSystem.GetMetaFromObject(this) as MetaTGInterfaceList).Error(DelphiSystem.GetResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index1);
      if (unchecked((Index2 < 0) || (Index2 >= FCount))) (DelphiSystem.GetMetaFromObject(this) as MetaTGInterfaceList).Error(DelphiSystem.GetResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index2);
      O Temp = FList[Index1] as O;
      FList[Index1] = FList[Index2] as O;
      FList[Index2] = (O)Temp;
    }
    /// <summary>
    /// Only grows when the list is full; it returns the same list so callers can chain calls.
    /// </summary>
    public TGInterfaceList Expand() {
      TGInterfaceList result = null;
      if (unchecked(FCount == FCapacity)) Grow();
      result = this;
      return result;
    }
    [return: IInterface]
    public O First() {
      O result = null;
      result = (O)Get(0);
      return result;
    }
    public int IndexOf([In, IInterface] O Item) {
      int result = 0;
      // Linear scan using object.Equals that stops at the first match, so duplicates yield the
      // lowest index; passing null finds the first null slot.
      result = 0;
      while (unchecked((result < FCount) && (!object.Equals(FList[result], Item)))) ++result;
      if (unchecked(result == FCount)) result = -1;
      return result;
    }
    public void Insert(int Index, [In, IInterface] O Item) {
      // Unlike the other range checks this one allows Index == FCount, which appends.
      if (unchecked((Index < 0) || (Index > FCount))) (DelphiSystem.GetMetaFromObject(this) as MetaTGInterfaceList).Error(DelphiSystem.GetResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), Index);
      if (unchecked(FCount == FCapacity)) Grow();
      FList.Insert(Index, Item);
      FCount = checked(FCount + 1);
      if (Item != null) Notify(Item, TListNotification.lnAdded);
    }
    [return: IInterface]
    public O Last() {
      O result = null;
      // On an empty list this asks Get for index -1, which raises the index error.
      result = (O)Get(checked(FCount - 1));
      return result;
    }
    /// <summary>
    /// CurIndex is checked by the Get call below, and NewIndex is checked here. The item is moved
    /// without any Notify calls.
    /// </summary>
    public void Move(int CurIndex, int NewIndex) {
      if (unchecked(CurIndex != NewIndex)) {
        if (unchecked((NewIndex < 0) || (NewIndex >= FCount))) (DelphiSystem.GetMetaFromObject(this) as MetaTGInterfaceList).Error(DelphiSystem.GetResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), NewIndex);
        O Item = (O)Get(CurIndex);
        // Clearing the slot first means Delete finds null and sends no deleted notice for an item
        // that is staying in the list.
        List[CurIndex] = (O)null;
        Delete(CurIndex);
        // Inserting null likewise sends no added notice. Example: [A,B,C] with Move(0,2) goes
        // [null,B,C] → [B,C] → [B,C,null] → [B,C,A].
        Insert(NewIndex, null);
        List[NewIndex] = (O)Item;
      }
    }
    /// <summary>
    /// Removes only the first match and returns its former index, or -1 when the item is not found.
    /// </summary>
    public int Remove([In, IInterface] O Item) {
      int result = 0;
      result = IndexOf(Item);
      if (unchecked(result >= 0)) Delete(result);
      return result;
    }
    public void Pack() {
      {
        var i = FCount;
        // Walks from the end so that each Delete only shifts slots that have already been checked.
        for (; unchecked(i-- > 0);) if (this[i] == null) Delete(i);
      }
    }
    public void Sort(TListSortCompare2 Compare) {
      // An empty list is skipped, so QuickSort is never called with an upper bound of -1.
      if (unchecked((FList != null) && (Count > 0))) {
        InterfaceCollections.QuickSort(FList, 0, checked(Count - 1), Compare);
      }
    }
    [Browsable(false)]
    public int Capacity {
      get {
        int result = 0;
        result = FCapacity;
        return result;
      }
      set {
        SetCapacity(value);
      }
    }
    [Browsable(false)]
    public int Count {
      get {
        int result = 0;
        result = FCount;
        return result;
      }
      set {
        SetCount(value);
      }
    }
    [Browsable(false), IndexerName("Items")]
    public O this[int Index] {
      [return: IInterface] get {
        O result = null;
        result = (O)Get(Index);
        return result;
      }
      [param: In, IInterface] set {
        Put(Index, value);
      }
    }
    [Browsable(false)]
    public ArrayList List {
      get {
        ArrayList result = null;
        result = FList;
        return result;
      }
    }
    public virtual void Assign(MarshalByRefObject Source) {
      if (Source is TGInterfaceList) {
        // Copying from another list empties this one first and then adds each source item in
        // order, so Notify reports every deletion and every non-null addition.
        Clear();
        for (
        int i = 0, stop = checked(((TGInterfaceList)Source).Count - 1); i <= stop; ++i) Add((O)((TGInterfaceList)Source)[i]);
      } else TPersistentHelper.Assign(this, Source);
    }
    protected internal virtual void AssignTo(MarshalByRefObject Dest) {
      TPersistentHelper.AssignTo(this, Dest);
    }
    void TPersistent.AssignTo(MarshalByRefObject Dest) {
      AssignTo(Dest);
    }
    protected internal virtual void DefineProperties(TFiler Filer) {
      TPersistentHelper.DefineProperties(this, Filer);
    }
    void TPersistent.DefineProperties(TFiler Filer) {
      DefineProperties(Filer);
    }
    protected internal virtual MarshalByRefObject GetOwner() {
      MarshalByRefObject result = null;
      result = TPersistentHelper.GetOwner(this);
      return result;
    }
    MarshalByRefObject TPersistent.GetOwner() {
      MarshalByRefObject result = null;
      result = GetOwner();
      return result;
    }
    public virtual string GetNamePath() {
      string result = null;
      result = TPersistentHelper.GetNamePath(this);
      return result;
    }
    public virtual IDesignerNotify GetRootDesigner() {
      IDesignerNotify result = null;
      result = TPersistentHelper.GetRootDesigner(this);
      return result;
    }
    public void Free() {
      TObjectHelper.Free(this);
    }
    [return: TAliasTypeAttribute(typeof(_TClass))]
    public _TClass ClassType() {
      _TClass result = default(_TClass);
      result = TObjectHelper.ClassType(this);
      return result;
    }
    [TMethod(4u)]
    public static string ClassName(MetaTGInterfaceList Self) {
      string result = null;
      result = TObjectHelper.ClassName(Self);
      return result;
    }
    [TMethod(4u)]
    public static bool ClassNameIs(MetaTGInterfaceList Self, [In] string Name) {
      bool result = false;
      result = TObjectHelper.ClassNameIs(Self, Name);
      return result;
    }
    [TMethod(4u)]
    [return: TAliasTypeAttribute(typeof(_TClass))]
    public static _TClass ClassParent(MetaTGInterfaceList Self) {
      _TClass result = default(_TClass);
      result = TObjectHelper.ClassParent(Self);
      return result;
    }
    [TMethod(4u)]
    public static Type ClassInfo(MetaTGInterfaceList Self) {
      Type result = null;
      result = TObjectHelper.ClassInfo(Self);
      return result;
    }
    [TMethod(4u)]
    public static bool InheritsFrom(MetaTGInterfaceList Self, _TClass AClass) {
      bool result = false;
      result = TObjectHelper.InheritsFrom(Self, AClass);
      return result;
    }
    [TMethod(4u)]
    public static MemberInfo MethodAddress(MetaTGInterfaceList Self, [In] string AName) {
      MemberInfo result = null;
      result = TObjectHelper.MethodAddress(Self, AName);
      return result;
    }
    [TMethod(4u)]
    public static string MethodName(MetaTGInterfaceList Self, MemberInfo ACode) {
      string result = null;
      result = TObjectHelper.MethodName(Self, ACode);
      return result;
    }
    public object FieldAddress([In] string AName) {
      object result = null;
      result = TObjectHelper.FieldAddress(this, AName);
      return result;
    }
    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// Makes sure the InterfaceCollections class constructor has run before any list is used.
    /// </summary>
    static TGInterfaceList() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InterfaceCollections).TypeHandle);
    }
  }
}
