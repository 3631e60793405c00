/*
 * Maps string keys to objects on top of TGCustomHashtable, supplying string entries and a hash
 * that starts from String.GetHashCode and is reduced by the scheme FHashType selects. Lookups,
 * inserts and removals forward to the base GetValue, PutValue, RemoveValue and HasKey. Assign and
 * AssignTo copy between the table and a TStrings list, one key/object pair per line. Indices and
 * Elements hand out enumerators over keys and over values, and most remaining members re-declare
 * base properties and events.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio.Common
{
  using DelphiSystem = Borland.Delphi.Units.System;
  
  [Borland.Delphi.TUnitName("SolriRio.Common.GHashTable")]
  public class TGStringHashtable : TGCustomHashtable
  {
    /// <summary>
    /// The newer build's constructor; the maximum capacity (47 by default) is not used by the table.
    /// </summary>
    public TGStringHashtable([In][DefaultParameterValue(101u)]uint NewCapacity, [In][DefaultParameterValue(0.75f)]float NewLoadFactor, [In][DefaultParameterValue(47u)]uint MaximumCapacity) : this(NewCapacity, NewLoadFactor)
    {
    }
    public TGStringHashtable([Optional, DefaultParameterValue(101u)] UInt32 NewCapacity, [Optional, DefaultParameterValue(0.75f)] Single NewLoadFactor) : base(NewCapacity, NewLoadFactor)
    {
    }
    
    /// <summary>
    /// Class reference whose Create builds a TGStringHashtable with the given capacity and load
    /// factor, using the same defaults as the two-argument constructor.
    /// </summary>
    [System.CLSCompliantAttribute(false)]
    [ComVisible(false)]
    public class MetaClass : TGCustomHashtable.MetaClass
    {
      public static MetaClass Instance;
      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TGStringHashtable).TypeHandle;
        FClassParent = TGCustomHashtable.MetaClass.Instance;
      }
      
      static MetaClass() 
      {
        Instance = new TGStringHashtable.MetaClass();
        // Runs TGStringHashtable's static constructor, which in turn initializes the GHashTable
        // unit type.
        RuntimeHelpers.RunClassConstructor(typeof(TGStringHashtable).TypeHandle);
      }
      
      public override Object Create([Optional, DefaultParameterValue(101u)] UInt32 NewCapacity, [Optional, DefaultParameterValue(0.75f)] Single NewLoadFactor)
      {
        return new TGStringHashtable(NewCapacity, NewLoadFactor);
      }
    }
    
    internal Object GetItem(String Key)
    {
      
      return GetValue(Key);
    }
    
    internal void SetItem(String Key, Object Value)
    {
      PutValue(Key, Value);
    }
    
    protected internal override void AssignTo(MarshalByRefObject Dest)
    {
      String Key;
      TGHashtableEnumerator Enumerator;
      Object Value;
      
      // Any destination that is not a TStrings falls through to the base AssignTo.
      if (Dest is TStrings)
      {
        Key = null;
        Value = null;
        // Built with true, as in Indices, so NextElement yields keys; each key is then looked up
        // to get its value.
        Enumerator = new TGHashtableEnumerator(this, true);
        try
        {
          (Dest as TStrings).BeginUpdate();
          try
          {
            (Dest as TStrings).Clear();
            
            while (Enumerator.HasMoreElements())
            {
              Key = Enumerator.NextElement() as String;
              Value = this.get_Item(Key);
              (Dest as TStrings).AddObject(Key, Value);
            }
          }
          finally
          {
            (Dest as TStrings).EndUpdate();
          }
        }
        finally
        {
          // The enumerator is freed in an outer finally, which also covers failures in the list
          // update.
          Enumerator.Free();
        }
      }
      else
        base.AssignTo(Dest);
    }
    
    protected internal new String GetKeyByIndex(Int32 Index)
    {
      return base.GetKeyByIndex(Index) as String;
    }
    
    protected internal override TGHashtableEntry NewHashtableEntry()
    {
      // Supplies TGStringHashtableEntry as the entry type for this table.
      return new TGStringHashtableEntry();
    }
    
    protected internal override UInt32 HashCode(Object Key, Int32 MaxItems)
    {
      UInt32 _Result = default(UInt32);
      
      // The signed hash is cast to UInt32 and back to Int32 for the helper; in the default
      // unchecked context the bits are kept, so -1 becomes 4294967295 and then -1 again.
      _Result = (UInt32) ((Key as String).GetHashCode());
      // Each case passes the hash and MaxItems to its helper; any FHashType outside the four
      // listed raises EGHashtableError with SOutOfRange.
      switch (FHashType)
      {
        case TGHashType.htDivision: 
          _Result = DivisionHash((Int32) _Result, MaxItems);
          break;
        
        case TGHashType.htTruncation: 
          _Result = TruncationHash((Int32) _Result, MaxItems);
          break;
        
        case TGHashType.htMidSquare: 
          _Result = MidSquareHash((Int32) _Result, MaxItems);
          break;
        
        case TGHashType.htFolding: 
          _Result = FoldingHash((Int32) _Result, MaxItems);
          break;
        
        default: 
          throw new EGHashtableError(DelphiSystem.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SOutOfRange"));
      }
      return _Result;
    }
    
    [Browsable(false)]
    public new Int32 Collisions
    {
      get 
      {
        
        return base.Collisions;
      }
    }
    
    [Browsable(false)]
    public new Int32 Count
    {
      get 
      {
        
        return base.Count;
      }
    }
    
    [Browsable(false)]
    public new Boolean Empty
    {
      get 
      {
        
        return base.Empty;
      }
    }
    
    [Browsable(false)]
    public new Int32 Threshold
    {
      get 
      {
        
        return base.Threshold;
      }
    }
    
    public Boolean ContainsKey(String Key)
    {
      Boolean _Result = default(Boolean);
      
      if (DelphiSystem.__n5c13c701d68c16d38d30a747(Key, "") == 0)
        return false;
      else
        _Result = HasKey(Key);
      return _Result;
    }
    
    public Boolean ContainsKey(String Key, ref Object FoundItem)
    {
      Boolean _Result = default(Boolean);
      TGHashtableEntry FoundEntry = default(TGHashtableEntry);
      
      if (DelphiSystem.__n5c13c701d68c16d38d30a747(Key, "") == 0)
        _Result = false;
      else
        _Result = HasKey(Key, ref FoundEntry);
      // FoundItem is written on both paths, so a value the caller passed in never survives.
      if (_Result)
        FoundItem = FoundEntry.Item;
      else
        FoundItem = null;
      return _Result;
    }
    
    /// <summary>
    /// Indices passes true and returns a string iterator over keys; Elements passes false and
    /// returns an iterator over the stored values, which TGLabelGraph.GetNodes relies on.
    /// </summary>
    public IStringIterator Indices()
    {
      return new TGStringHashTableEnumerator(this, true);
    }
    
    public IIterator Elements()
    {
      return new TGStringHashTableEnumerator(this, false);
    }
    
    public virtual Object Get(String Key)
    {
      return GetValue(Key);
    }
    
    public String Next()
    {
      String _Result = default(String);
      
      // Switches the shared Enumerator to keys before advancing, so the result is a key even if
      // the enumerator was last used for values.
      Enumerator.Keys = true;
      _Result = NextElement() as String;
      return _Result;
    }
    
    public virtual Object Put(String Key, Object Value)
    {
      return PutValue(Key, Value);
    }
    
    public virtual Object Remove(String Key)
    {
      Object _Result = default(Object);
      
      _Result = RemoveValue(Key);
      return _Result;
    }
    
    public override void Assign(MarshalByRefObject Source)
    {
      TStrings SourceStr;
      Int32 I;
      
      // The table is cleared first, and then each line's string and object are put in list order,
      // all inside BeginUpdate and EndUpdate.
      if (Source is TStrings)
      {
        this.BeginUpdate();
        try
        {
          this.Clear();
          SourceStr = Source as TStrings;
          for (I = 0; I < SourceStr.Count; I++)
            Put(SourceStr.get_Strings(I), SourceStr.get_Objects(I));
        }
        finally
        {
          this.EndUpdate();
        }
      }
      else
        base.Assign(Source);
    }
    
    static TGStringHashtable() 
    {
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GHashTable).TypeHandle);
    }
    
    [IndexerName("ItemByIndex")]
    [Browsable(false)]
    public Object this[Int32 Index]
    {
      get 
      {
        
        return GetItemByIndex(Index);
      }
    }
    
    [SpecialName]
    public String get_KeyByIndex(Int32 Index)
    {
      
      return GetKeyByIndex(Index);
    }
    
    [SpecialName]
    public Object get_Item(String Key)
    {
      
      return GetItem(Key);
    }
    
    [SpecialName]
    public void set_Item(String Key, Object Value)
    {
      SetItem(Key, Value);
    }
    
    [Browsable(true)]
    [DefaultValue(101)]
    public new UInt32 Capacity
    {
      get 
      {
        
        return base.Capacity;
      }
      set 
      {
        base.Capacity = value;
      }
    }
    
    [DefaultValue((short) 1)]
    [Browsable(true)]
    public new TGHashType HashType
    {
      set 
      {
        base.HashType = value;
      }
      
      get 
      {
        return base.HashType;
      }
    }
    
    [Browsable(true)]
    public new Single LoadFactor
    {
      get 
      {
        
        return base.LoadFactor;
      }
      set 
      {
        base.LoadFactor = value;
      }
    }
    
    /// <summary>
    /// These accessors lock on the table instance and forward to the base OnChange.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TNotifyEvent get_OnChange()
    {
      return base.get_OnChange();
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnChange(TNotifyEvent Value)
    {
      base.set_OnChange(Value);
    }
    
    public new event TNotifyEvent OnChange
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add 
      {
        base.OnChange += value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove 
      {
        base.OnChange -= value;
      }
    }
  }
}
