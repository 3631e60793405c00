/*
 * A list of interface references stored in a fixed-size array that never grows. The array is
 * either a built-in 25-slot array or a caller-supplied array with a given usable size. Add and
 * Insert write into FList up to FCapacity and throw once the list is full. Delete and Insert shift
 * items inside the same array so the items always sit at indexes 0 to FCount-1. Indexed access
 * goes through Get and Put, which check the index against FCount rather than the array length. The
 * persistence and class-info members forward to TPersistentHelper and TObjectHelper, and the
 * nested MetaClass creates instances through either constructor.
 */
using System;

namespace SolriRio.Common
{
  [Borland.Delphi.TUnitName("SolriRio.Common.InterfaceCollections")]
  public partial class TIFixedList : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
  {
    /// <summary>
    /// Each call returns a fresh enumerator over this list.
    /// </summary>
    public TIFixedListEnumerator GetEnumerator() => new TIFixedListEnumerator(this);
    /// <summary>
    /// Set once by Dispose, which does nothing else.
    /// </summary>
    protected bool Disposed_;
    /// <summary>
    /// Largest number of items the list may hold. It is fixed at construction and never raised, so
    /// Add, Insert and SetCount throw instead of growing.
    /// </summary>
    internal int FCapacity;
    /// <summary>
    /// Number of slots in use: items live in FList[0] to FList[FCount-1], and anything from FCount
    /// on is outside the list.
    /// </summary>
    internal int FCount;
    /// <summary>
    /// The array that is read and written: FSpace after the parameterless constructor, or the
    /// caller's Heap array otherwise.
    /// </summary>
    internal object[] FList;
    /// <summary>
    /// Built-in 25-slot storage. Every construction allocates it, but only the parameterless
    /// constructor points FList at it.
    /// </summary>
    internal object[] FSpace;
    [return: Borland.Delphi.IInterface]
    protected internal object Get([System.Runtime.InteropServices.In] int Index)
    {
      object tempResult;
      
      // Bounds are checked against FCount, not the array length, so a slot past the count is never
      // returned even if it still holds an old reference.
      if ((Index < 0) || (Index >= FCount))
      {
        throw Borland.Vcl.EListError.CreateFmt(Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c, 
          Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), new object[]{Index});
      }
      tempResult = FList[Index];
      return tempResult;
    }
    
    protected internal void Put([System.Runtime.InteropServices.In] int Index, [Borland.Delphi.IInterface] object Item)
    {
      object temp = null;
      
      if ((Index < 0) || (Index >= FCount))
      {
        throw Borland.Vcl.EListError.CreateFmt(Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c, 
          Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), new object[]{Index});
      }
      temp = FList[Index];
      // Replaces the item in place; the count and the other slots are unchanged.
      FList[Index] = Item;
    }
    
    protected internal void SetCount([System.Runtime.InteropServices.In] int NewCount)
    {
      int I = 0;
      
      int Stop = 0;
      
      // A negative count or one above this limit raises the list-index error with the requested
      // count.
      if ((NewCount < 0) || (NewCount > 134217727))
      {
        throw Borland.Vcl.EListError.CreateFmt(Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c, 
          Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), new object[]{NewCount});
      }
      // The list cannot grow, so any count above the fixed capacity raises the out-of-memory
      // message rather than reallocating.
      if (NewCount > FCapacity)
      {
        throw new Exception(
          Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.RSConstants), "SolriRio.Common.RSConstants:SDemoOutOfMemory"));
      }
      // Growing: the new slots are set to null so Get returns null for them. Example: FCount 3 and
      // NewCount 5 null FList[3] and FList[4].
      if (NewCount > FCount)
      {
        I = FCount;
        Stop = NewCount;
        if (I < Stop)
        {
          do
          {
            FList[I] = null;
            ++I;
          }
          while(I != Stop);
        }
      }
      else
      {
        // Shrinking: items are deleted from the top down, from FCount-1 to NewCount, so each
        // Delete removes the last item and nothing needs shifting. Example: FCount 5 and NewCount
        // 2 give I 4 and Stop 1 after the decrement, deleting indexes 4, 3 and 2.
        I = FCount - 1;
        Stop = NewCount;
        if (I >= Stop)
        {
          --Stop;
          do
          {
            Delete(I);
            --I;
          }
          while(I != Stop);
        }
      }
      // In the shrinking case each Delete has already lowered FCount to this value. In the growing
      // case this assignment is what extends the list.
      FCount = NewCount;
    }
    
    public virtual void Assign(System.MarshalByRefObject Source)
    {
      int I = 0;
      TIFixedList tempTIFixedList = null;
      // Another TIFixedList is copied item by item into this list's own storage; any other source
      // is handled by TPersistentHelper.
      if (Source is TIFixedList)
      {
        // Clear only resets the count, so the copied items overwrite this list's slots from index
        // 0.
        Clear();
        I = 0;
        tempTIFixedList = ((TIFixedList) Source);
        if (I <= tempTIFixedList.Count - 1)
        {
          do
          {
            // Add throws once this list's capacity is reached, keeping the items copied so far.
            // Example: a 30-item source copied into a 25-slot list stops with an exception after
            // 25 items.
            Add(tempTIFixedList[I]);
            ++I;
          }
          while(I != tempTIFixedList.Count);
        }
      }
      else
      {
        Borland.Vcl.TPersistentHelper.Assign(this, Source);
      }
    }
    
    /// <summary>
    /// Without a heap of its own the list keeps its items in FSpace.
    /// </summary>
    public TIFixedList() : this(null, 0)
    {
      // The chained constructor has already run, leaving FList null and FCapacity 0. These two
      // lines then switch the list onto the 25-slot FSpace.
      FList = FSpace;
      FCapacity = FSpace.Length;
    }

    /// <summary>
    /// Uses the caller's Heap as storage with Size as the capacity. Size must not exceed
    /// Heap.Length, because Add and Insert write up to index Size-1 of Heap.
    /// </summary>
    public TIFixedList([System.Runtime.InteropServices.In] object[] Heap, [System.Runtime.InteropServices.In] int Size) : base()
    {
      // FSpace is allocated here even when Heap is supplied, so that the parameterless constructor
      // can point FList at it afterward.
      FSpace = new object[25];
      Borland.Vcl.TPersistentHelper.Create(this);
      FCapacity = Size;
      FList = Heap;
    }
    
    /// <summary>
    /// Only marks the instance as disposed; the stored references stay in the array.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        Disposed_ = true;
      }
    }
    
    /// <summary>
    /// Only the count is reset. Old references remain in the array, but Get, IndexOf and Delete
    /// never look at or past FCount.
    /// </summary>
    public virtual void Clear()
    {
      FCount = 0;
    }
    
    public void Delete(int Index)
    {
      int I = 0;
      
      int Stop = 0;
      
      object PItem = null;
      // Reading through the indexer raises the list-index error for an out-of-range Index before
      // anything is changed.
      PItem = this[Index];
      if ((Index < 0) || (Index >= FCount))
      {
        throw Borland.Vcl.EListError.CreateFmt(Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c, 
          Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), new object[]{Index});
      }
      // The count is lowered first, so the loop below moves items Index+1 to the old FCount-1 down
      // by one. Example: four items, delete index 1: FCount becomes 3, then FList[1]=FList[2] and
      // FList[2]=FList[3].
      --FCount;
      if (Index < FCount)
      {
        I = Index;
        Stop = FCount - 1;
        if (I <= Stop)
        {
          ++Stop;
          do
          {
            FList[I] = FList[(I + 1)];
            ++I;
          }
          while(I != Stop);
        }
      }
      // Count is now the old last index, so this nulls the slot the shift left behind (FList[3] in
      // the example above).
      FList[Count] = null;
    }
    
    public void Exchange(int Index1, int Index2)
    {
      object TempItem = null;
      
      if ((Index1 < 0) || (Index1 >= FCount))
      {
        throw Borland.Vcl.EListError.CreateFmt(Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c, 
          Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), new object[]{Index1});
      }
      if ((Index2 < 0) || (Index2 >= FCount))
      {
        throw Borland.Vcl.EListError.CreateFmt(Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c, 
          Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), new object[]{Index2});
      }
      // Both indexes are checked before anything moves, so a failed check leaves the list
      // unchanged; equal indexes swap an item with itself.
      TempItem = FList[Index1];
      FList[Index1] = FList[Index2];
      FList[Index2] = TempItem;
    }
    
    [return: Borland.Delphi.IInterface]
    public object First()
    {
      object tempResult;
      // On an empty list Get throws the list-index error rather than returning null.
      tempResult = Get(0);
      return tempResult;
    }
    
    public int IndexOf([System.Runtime.InteropServices.In, Borland.Delphi.IInterface] object Item)
    {
      int tempResult;
      
      tempResult = 0;
      // Uses the object != operator, so matching is by reference identity, not Equals. The first
      // match wins; with no match the loop stops at FCount, which is turned into -1.
      while ((tempResult < FCount) && (FList[tempResult] != Item))
      {
        ++tempResult;
      }
      if (tempResult == FCount)
      {
        tempResult = -1;
      }
      return tempResult;
    }
    
    public int Add([System.Runtime.InteropServices.In, Borland.Delphi.IInterface] object Item)
    {
      int tempResult;

      // The new item goes at index FCount, which is also the returned position. A full list throws
      // before anything is written.
      tempResult = FCount;
      if (tempResult == FCapacity)
      {
        throw new Exception(
          Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.RSConstants), "SolriRio.Common.RSConstants:SDemoOutOfMemory"));
      }
      FList[tempResult] = Item;
      ++FCount;
      return tempResult;
    }
    
    public void Insert(int Index, [System.Runtime.InteropServices.In, Borland.Delphi.IInterface] object Item)
    {
      // Index may equal FCount, which appends; anything beyond that raises the list-index error.
      if ((Index < 0) || (Index > FCount))
      {
        throw Borland.Vcl.EListError.CreateFmt(Borland.Vcl.EListError.__nca9622a05f91a14096c68638.__nb235c1e93c71e7796b98d39c, 
          Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError"), new object[]{Index});
      }
      if (FCount == FCapacity)
      {
        throw new Exception(
          Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.RSConstants), "SolriRio.Common.RSConstants:SDemoOutOfMemory"));
      }
      if (Index < FCount)
      {
        // Array.Copy handles the overlapping ranges, moving the FCount-Index items from Index up
        // by one. Example: three items, insert at 1: items 1 and 2 move to 2 and 3, then slot 1
        // takes Item.
        System.Array.Copy(FList, Index, FList, Index + 1, FCount - Index);
      }
      FList[Index] = Item;
      ++FCount;
    }
    
    [return: Borland.Delphi.IInterface]
    public object Last()
    {
      object tempResult;
      
      // On an empty list FCount-1 is -1, which Get rejects with the list-index error.
      tempResult = Get(FCount - 1);
      return tempResult;
    }
    
    public int Remove([System.Runtime.InteropServices.In, Borland.Delphi.IInterface] object Item)
    {
      int tempResult = 0;
      
      // Returns the index the item had, or -1 when it was not present, in which case nothing
      // changes. Only the first reference-equal occurrence is removed.
      tempResult = IndexOf(Item);
      if (tempResult != -1)
      {
        Delete(tempResult);
      }
      return tempResult;
    }
    
    [System.ComponentModel.Browsable(false)]
    public int Capacity
    {
      get
      {
        return FCapacity;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public int Count
    {
      get
      {
        return FCount;
      }
      set
      {
        // Setting Count goes through SetCount, so it can pad with nulls or delete trailing items
        // but never go beyond Capacity.
        SetCount(value);
      }
    }
    
    [System.Runtime.CompilerServices.IndexerName("Items")]
    [System.ComponentModel.Browsable(false)]
    public object this[int Index]
    {
      [return: Borland.Delphi.IInterface]
      get
      {
        // Both accessors go through Get and Put, which check the index against FCount.
        return Get(Index);
      }
      [param: Borland.Delphi.IInterface]
      set
      {
        Put(Index, value);
      }
    }
    
    protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
    {
      Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
    }
    /// <summary>
    /// The explicit interface members forward to the protected virtual ones, so an override in a
    /// subclass also applies when the call comes through the interface.
    /// </summary>
    void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
    {
      this.AssignTo(Dest);
    }
    
    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
    {
      Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
    }
    void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer)
    {
      this.DefineProperties(Filer);
    }
    
    protected internal virtual System.MarshalByRefObject GetOwner()
    {
      return Borland.Vcl.TPersistentHelper.GetOwner(this);
    }
    System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
    {
      return this.GetOwner();
    }
    
    public virtual string GetNamePath()
    {
      string tempResult = null;
      
      tempResult = Borland.Vcl.TPersistentHelper.GetNamePath(this);
      return tempResult;
    }
    
    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
    {
      Borland.Vcl.IDesignerNotify tempResult = null;
      
      tempResult = Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
      return tempResult;
    }
    
    /// <summary>
    /// This and the remaining class-info members delegate directly to TObjectHelper, passing this
    /// instance or the given MetaClass.
    /// </summary>
    public void Free()
    {
      Borland.Delphi.TObjectHelper.Free(this);
    }
    
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
    {
      Borland.Delphi.__na21253d601aa31a4612b438b tempResult = null;
      tempResult = Borland.Delphi.TObjectHelper.ClassType(this);
      return tempResult;
    }
    
    [Borland.Delphi.TMethod(4u)]
    public static string ClassName(MetaClass Self)
    {
      string tempResult;
      tempResult = Borland.Delphi.TObjectHelper.ClassName(Self);
      return tempResult;
    }
    
    [Borland.Delphi.TMethod(4u)]
    public static System.Boolean ClassNameIs(MetaClass Self, [System.Runtime.InteropServices.In] string Name)
    {
      System.Boolean tempResult = false;
      tempResult = Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
      return tempResult;
    }
    
    [Borland.Delphi.TMethod(4u)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self)
    {
      Borland.Delphi.__na21253d601aa31a4612b438b tempResult = null;
      tempResult = Borland.Delphi.TObjectHelper.ClassParent(Self);
      return tempResult;
    }
    
    [Borland.Delphi.TMethod(4u)]
    public static System.Type ClassInfo(MetaClass Self)
    {
      System.Type tempResult;
      tempResult = Borland.Delphi.TObjectHelper.ClassInfo(Self);
      return tempResult;
    }
    
    [Borland.Delphi.TMethod(4u)]
    public static bool InheritsFrom(MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
    {
      bool tempResult = false;
      tempResult = Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
      return tempResult;
    }
    
    [Borland.Delphi.TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [System.Runtime.InteropServices.In] string AName)
    {
      System.Reflection.MemberInfo tempResult = null;
      tempResult = Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
      return tempResult;
    }
    
    [Borland.Delphi.TMethod(4u)]
    public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
    {
      string tempResult = null;
      tempResult = Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
      return tempResult;
    }
    
    public object FieldAddress([System.Runtime.InteropServices.In] string AName)
    {
      object tempResult = null;
      tempResult = Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
      return tempResult;
    }
    
    public void Dispatch(ref object Message)
    {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    static TIFixedList()
    {
      // Forces the InterfaceCollections class constructor to run before this type is first used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.InterfaceCollections).TypeHandle);
    }
    
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      /// <summary>
      /// Single shared class-info instance, created in the static constructor below.
      /// </summary>
      public static MetaClass _ClassTypeInfo;
      public MetaClass() : base()
      {
        // Ties this class-info object to TIFixedList as its instance type.
        FInstanceTypeHandle = typeof(TIFixedList).TypeHandle;
      }
      
      /// <summary>
      /// Creates a list on the built-in 25-slot storage.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307()
      {
        return new TIFixedList();
      }
      
      /// <summary>
      /// Creates a list on a caller-supplied array with the given capacity.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] object[] Heap, [System.Runtime.InteropServices.In] int Size)
      {
        return new TIFixedList(Heap, Size);
      }

      static MetaClass()
      {
        // The class-info instance is created before the TIFixedList class constructor is forced to
        // run.
        _ClassTypeInfo = new SolriRio.Common.TIFixedList.MetaClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIFixedList).TypeHandle);
      }
    }
  }
}
