/*
 * Keeps a package's user functions as a typed list of IUserFunction. Add skips functions already
 * present, and each list notification goes to the owning package, when there is one, before the
 * base handling runs. ToString and AsString list the function names, one per line.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
namespace SolriRio.AI.Inference
{
  public partial class TUserFunctionList: SolriRio.Common.TIList
  {
      internal TUserPackage FPackage;
    internal IUserFunction GetItem(int Index)
    {
      return (IUserFunction) base[Index];
    }
    internal void SetItem(int Index, IUserFunction Value)
    {
      base[Index] = Value;
    }
    protected override void Notify(object Item, Borland.Vcl.TListNotification Action)
    {
      if (Package != null)
        Package.FunctionNotification((IUserFunction) Item, Action);
      base.Notify(Item, Action);
    }
    /// <summary>
    /// Storage array for the base list. The public package constructor creates a new 100-slot array
    /// and passes that same array both to the base and to this field.
    /// </summary>
    internal object[] FHeap = new object[100];
    public TUserFunctionList(TUserPackage Package): this(Package, new object[100])
    {
    }
    private TUserFunctionList(TUserPackage Package, object[] Heap): base(Heap, 100)
    {
      FHeap = Heap;
      FPackage = Package;
    }
    public int Add(IUserFunction AFunction)
    {
      int Index;
      // A function already in the list is not added again; its existing index is returned, so
      // adding f twice gives the same index both times.
      Index = IndexOf(AFunction);
      if (Index == -1)
        Index = base.Add(AFunction);
      return Index;
    }
    public int Remove(IUserFunction AFunction)
    {
      return base.Remove(AFunction);
    }
    public int IndexOf(IUserFunction AFunction)
    {
      return base.IndexOf(AFunction);
    }
    public void Insert(int Index, IUserFunction AFunction)
    {
      base.Insert(Index, AFunction);
    }
    public override string ToString()
    {
      int I;
      string Text = "";
      // An empty list gives an empty string; functions named a and b give a and b, each followed
      // by a newline.
      for (I = 0; I <= ((int) Count - 1); ++I)
        Text = Text + this[I].FunctionName + SolriRio.Common.Units.RSConstants.NewLineString;
      return Text;
    }
    [IndexerNameAttribute("Items")]
    [BrowsableAttribute(false)]
    public IUserFunction this[int Index]
    {
      get
      {
        return GetItem(Index);
      }
      [param: In]set
      {
        SetItem(Index, value);
      }
    }
    [BrowsableAttribute(false)]
    public string AsString
    {
      get
      {
        return ToString();
      }
    }
    [BrowsableAttribute(false)]
    public TUserPackage Package
    {
      get
      {
        return FPackage;
      }
    }
    public TUserFunctionList(): base()
    {
    }
    public TUserFunctionList(object[] Heap, int Size): base(Heap, Size)
    {
    }
  }
}
