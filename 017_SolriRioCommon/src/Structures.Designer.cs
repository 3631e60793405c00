using System.Runtime.CompilerServices;

namespace SolriRio.Common
{
  [Borland.Delphi.TUnitName("SolriRio.Common.Structures")]
  public enum TSortOrder : byte
  {
    soAscending = 0,
    soDescending = 1,
  }
  [Borland.Delphi.TUnitName("SolriRio.Common.Structures")]
  public enum TStringOpsType : byte
  {
    soCaseSensitive = 0,
    soCaseInsensitive = 1,
    soCaseSensitiveLocale = 2,
    soCaseInsensitiveLocale = 3,
  }
  [Borland.Delphi.TUnitName("SolriRio.Common.Structures")]
  public class TGCollection : Borland.Vcl.TOwnedCollection
  {
    #region Methods
    
    protected internal override void AssignTo(System.MarshalByRefObject Dest)
    {
      if (Dest is Borland.Vcl.TStrings)
      {
        (Dest as Borland.Vcl.TStrings).BeginUpdate();
        try
        {
          (Dest as Borland.Vcl.TStrings).Clear();
          for (int i = 0; i <= Count - 1; i++)
            (Dest as Borland.Vcl.TStrings).AddObject(get_Items(i).DisplayName,(System.MarshalByRefObject) get_Items(i));
        }
        finally
        {
          (Dest as Borland.Vcl.TStrings).EndUpdate();
        }
      }
      else
        base.AssignTo(Dest);
    }
    
    public int IndexOf(string DisplayName)
    {
      for (int i = 0; i <= Count - 1; i++)
        if (string.CompareOrdinal(get_Items(i).DisplayName,DisplayName) == 0)
          return i;
      return -1;
    }
    #endregion
    #region Constructors
    
    public TGCollection(System.MarshalByRefObject AOwner, Borland.Vcl.TCollectionItemClass ItemClass) : base(AOwner, ItemClass)
    {
    }
    #endregion
  }
  [Borland.Delphi.TUnitName("SolriRio.Common.Structures")]
  public class TSortedCollection : SolriRio.Common.TGCollection
  {
    #region Fields
    
    private bool FSorted;
    private SolriRio.Common.TSortOrder FSortOrder;
    private SolriRio.Common.TCollectionItemCompareEvent FOnCompare;
    protected bool FDoNotNotify;
    #endregion
    #region Methods
    
    internal void SetSortOrder([System.Runtime.InteropServices.InAttribute()] SolriRio.Common.TSortOrder Value)
    {
      if (Value != FSortOrder)
      {
        FSortOrder = Value;
        if (FSorted)
          Sort();
      }
    }
    
    internal void SetSorted([System.Runtime.InteropServices.InAttribute()] bool Value)
    {
      if (Value != FSorted)
      {
        FSorted = Value;
        if (FSorted)
          Sort();
      }
    }
    
    protected internal virtual int Compare(Borland.Vcl.TCollectionItem Item1, Borland.Vcl.TCollectionItem Item2)
    {
      return get_OnCompare()(this,Item1,Item2);
    }
    
    protected internal override void Notify(Borland.Vcl.TCollectionItem Item, Borland.Vcl.TCollectionNotification Action)
    {
      if (!FDoNotNotify)
      {
        if ((Action == Borland.Vcl.TCollectionNotification.cnAdded) && FSorted)
          SortItem(Item);
        base.Notify(Item, Action);
      }
    }
    
    protected internal void QuickSort(int L, int R, SolriRio.Common.TCollectionItemCompareEvent SCompare)
    {
      int left;
      int right;
      int Pivot;
      
      do
      {
        left = L;
        right = R;
        Pivot = (L + R) >> 1;
        do
        {
          while ((FSortOrder == SolriRio.Common.TSortOrder.soDescending ? SCompare(this, get_Items(Pivot), get_Items(left)) : SCompare(this, get_Items(left), get_Items(Pivot))) < 0)
            left ++;
          while ((FSortOrder == SolriRio.Common.TSortOrder.soDescending ? SCompare(this, get_Items(Pivot), get_Items(right)) : SCompare(this, get_Items(right), get_Items(Pivot))) > 0)
            right --;
          if (left <= right)
          {
            Exchange(this,left,right);
            if (Pivot == left)
              Pivot = right;
            else
              if (Pivot == right)
                Pivot = left;
            left ++;
            right --;
          }
        } while(!(left > right));
        if (L < right)
          QuickSort(L,right,SCompare);
        L = left;
      } while(!(left >= R));
    }
    
    protected internal virtual void SortItem(Borland.Vcl.TCollectionItem Item)
    {
      if (IsSortable())
      {
        if (Count > 1)
          if (!((Item.Index == 0) && ((FSortOrder == SolriRio.Common.TSortOrder.soAscending) && (Compare(Item,get_Items(1)) <= 0) || (FSortOrder == SolriRio.Common.TSortOrder.soDescending) && (Compare(Item,get_Items(1)) >= 0)) || (Item.Index == (Count - 1)) && ((FSortOrder == SolriRio.Common.TSortOrder.soAscending) && (Compare(Item,get_Items(Count - 2)) >= 0) || (FSortOrder == SolriRio.Common.TSortOrder.soDescending) && (Compare(Item,get_Items(Count - 2)) <= 0)) || (Item.Index > 0) && ((FSortOrder == SolriRio.Common.TSortOrder.soAscending) && (Compare(get_Items(Item.Index - 1),Item) <= 0) && (Compare(Item,get_Items(Item.Index + 1)) <= 0) || (FSortOrder == SolriRio.Common.TSortOrder.soDescending) && (Compare(get_Items(Item.Index - 1),Item) >= 0) && (Compare(Item,get_Items(Item.Index + 1)) >= 0))))
            if (Count == 2)
              Item.Index = (Item.Index + 1) % 2;
            else
              Item.Index = SortedInsert(this,Item);
        if (UpdateCount == 0)
          this.Update(Item);
      }
    }
    #endregion
    #region Properties
    
    protected internal bool DoNotNotify
    {
      get
      {
        return FDoNotNotify;
      }
      set
      {
        FDoNotNotify = value;
      }
    }
    #endregion
    #region Methods
    public virtual void Sort()
    {
      CustomSort(FOnCompare);
    }
    
    public virtual void CustomSort(SolriRio.Common.TCollectionItemCompareEvent SCompare)
    {
      if (Count > 1)
        if (SCompare != null)
        {
          this.BeginUpdate();
          try
          {
            QuickSort(0, Count - 1, SCompare);
            FSorted = true;
          }
          finally
          {
            this.EndUpdate();
          }
        }
    }
    
    public virtual bool IsSortable()
    {
      return FOnCompare != null;
    }
    #endregion
    #region Properties
    
    [MethodImplAttribute(MethodImplOptions.Synchronized)]
    public SolriRio.Common.TCollectionItemCompareEvent get_OnCompare()
    {
      return FOnCompare;
    }
    [MethodImplAttribute(MethodImplOptions.Synchronized)]
    public void set_OnCompare(SolriRio.Common.TCollectionItemCompareEvent Value)
    {
      FOnCompare = Value;
    }
    
    [System.ComponentModel.BrowsableAttribute(false)]
    public event SolriRio.Common.TCollectionItemCompareEvent OnCompare
    {
      [MethodImplAttribute(MethodImplOptions.Synchronized)]
      add
      {
        set_OnCompare(value);
      }
      
      
      [MethodImplAttribute(MethodImplOptions.Synchronized)]
      remove
      {
        if ((object)get_OnCompare() == (object)value)
          set_OnCompare(null);
      }
    }
    
    [System.ComponentModel.BrowsableAttribute(false)]
    public bool Sorted
    {
      get
      {
        return FSorted;
      }
      
      [param:System.Runtime.InteropServices.InAttribute()]
      set
      {
        SetSorted(value);
      }
    }
    
    [System.ComponentModel.BrowsableAttribute(false)]
    public SolriRio.Common.TSortOrder SortOrder
    {
      get
      {
        return FSortOrder;
      }
      
      [param:System.Runtime.InteropServices.InAttribute()]
      set
      {
        SetSortOrder(value);
      }
    }
    #endregion
    #region Constructors
    
    public TSortedCollection(System.MarshalByRefObject AOwner, Borland.Vcl.TCollectionItemClass ItemClass) : base(AOwner, ItemClass)
    {
    }
    #endregion
    #region Helpers
    
    private static void Exchange([System.Runtime.InteropServices.InAttribute()] TSortedCollection Self, int i1, int i2)
    {
      Borland.Vcl.TCollectionItem tempItem1 = Self.get_Items(i1);
      Borland.Vcl.TCollectionItem tempItem2 = Self.get_Items(i2);
      tempItem1.Index = i2;
      tempItem2.Index = i1;
    }
    
    private static int SortedInsert([System.Runtime.InteropServices.InAttribute()] TSortedCollection Self, Borland.Vcl.TCollectionItem Item)
    {
      int LoPos;
      int HiPos;
      int MidPos;
      int Result;
      
      Self.FDoNotNotify = true;
      Item.Collection = null;
      try
      {
        LoPos = 0;
        HiPos = Self.Count - 1;
        while (LoPos <= HiPos)
        {
          MidPos = (LoPos + HiPos) / 2;
          int l = Self.FSortOrder == SolriRio.Common.TSortOrder.soDescending ? Self.Compare(Self.get_Items(MidPos), Item) : Self.Compare(Item, Self.get_Items(MidPos));
          if (l == 0)
            return MidPos;
          if (l > 0)
            LoPos = MidPos + 1;
          else
            HiPos = MidPos - 1;
        }
        if (LoPos == Self.Count)
          Result = Self.Count;
        else
          Result = LoPos;
      }
      finally
      {
        Item.Collection = Self;
        Self.FDoNotNotify = false;
      }
      return Result;
    }
    #endregion
  }
}
