/*
 * Keeps IVector items in an interface list and adds copying and comparison across lists. Assign
 * and Equals lock this list and then the other one, releasing both in a finally block. The typed
 * members cast the base list's items to IVector, and the explicit IVectorList members route to the
 * protected accessors.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common {

[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.RSVector")]
public partial class TRSVectorList : Borland.Vcl.TInterfaceList, IVectorList {
  protected internal IVector Get(int Index) => (IVector) base.Get(Index);

  protected internal void Put(int Index, [In]IVector Item) => base.Put(Index, Item);

  public void Assign([In]IVectorList List) {
    this.Lock();
    try {
      List.Lock();
      // Clears this list before copying and adds a clone of each item, so the two lists do not
      // share vectors.
      this.Clear();
      int Range_ = checked(List.Count - 1);
      for (int I = 0; I <= Range_; ++I) {
        this.Add((IVector) List[I].Clone());
      }
    }
    finally {
      List.Unlock();
      this.Unlock();
    }
  }

  public IVectorList Clone() {
    IVectorList Result = new TRSVectorList();
    // Clone returns a fresh list filled through Assign, so it holds copies of the vectors.
    Result.Assign(this);
    return Result;
  }

  // Vector protocol

  public bool Equals([In]IVectorList List) {
    bool Result;
    int I;
    this.Lock();
    try {
      List.Lock();
      Result = this.Count == List.Count;
      // Returning here still runs the finally, so both locks are released.
      if (!Result)
        return Result;
      int Range_ = checked(List.Count - 1);
      for (I = 0; I <= Range_; ++I) {
        // Items are compared in order, each vector's Equals taking the other list's item as
        // ILocation; the first mismatch ends the loop with false.
        Result = this[I].Equals((ILocation) List[I]);
        if (!Result)
          break;
      }
    }
    finally {
      List.Unlock();
      this.Unlock();
    }
    return Result;
  }

  public IVector First() => (IVector) base.First();

  public int IndexOf([In]IVector Item) => base.IndexOf(Item);

  /// <summary>
  /// Appends a new TRSVector and returns its index.
  /// </summary>
  public int Add() => this.Add(new TRSVector());

  public int Add([In]IVector Item) => base.Add(Item);

  public void Insert(int Index, [In]IVector Item) => base.Insert(Index, Item);

  public IVector Last() => (IVector) base.Last();

  public int Remove([In]IVector Item) => base.Remove(Item);

  protected internal int GetCapacity() => base.GetCapacity();

  protected internal int GetCount() => base.GetCount();

  protected internal void SetCapacity(int NewCapacity) => base.SetCapacity(NewCapacity);

  protected internal void SetCount(int NewCount) => base.SetCount(NewCount);
  IVector IVectorList.Get(int Index) => Get(Index);
  void IVectorList.Put(int Index, IVector Item) => Put(Index, Item);
  int IVectorList.GetCapacity() => GetCapacity();
  int IVectorList.GetCount() => GetCount();
  void IVectorList.SetCapacity(int NewCapacity) => SetCapacity(NewCapacity);
  void IVectorList.SetCount(int NewCount) => SetCount(NewCount);

  public void Clear() => base.Clear();

  public void Delete(int Index) => base.Delete(Index);

  public void Exchange(int Index1, int Index2) => base.Exchange(Index1, Index2);

  public void Lock() => base.Lock();

  public void Unlock() => base.Unlock();

  /// <summary>
  /// The indexer is exposed under the name Items.
  /// </summary>
  [System.Runtime.CompilerServices.IndexerName("Items")]
  [BrowsableAttribute(false)]
  public IVector this[int Index] { get => Get(Index); [param: In]set => Put(Index, value);}

  public TRSVectorList() {
  }

  static TRSVectorList() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSVector).TypeHandle);
}
}
