/*
 * A string-keyed hash table of IIEValue values, with typed Get, Put, Remove and indexer access
 * over the common string hash table. Assign rebuilds this table from another TValueHashTable,
 * copying its sizing settings and a clone of each value. ToString renders every entry as a key =
 * value line.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
namespace SolriRio.AI.Inference
{
  public class TValueHashTable: SolriRio.Common.TIStringHashTable
  {
    internal IIEValue GetItem(string Key)
    {
      return (IIEValue) base.get_Item(Key);
    }
    internal void SetItem(string Key, IIEValue Value)
    {
      base.set_Item(Key, Value);
    }
    public override void Assign(System.MarshalByRefObject Source)
    {
      if (Source is TValueHashTable)
      {
        // BeginUpdate and EndUpdate bracket the whole rebuild, and finally makes sure EndUpdate
        // runs even if cloning or Put throws.
        BeginUpdate();
        try
        {
          Clear();
          LoadFactor = (Source as TValueHashTable).LoadFactor;
          // The sizing and hashing settings are taken from the source before any entry is added.
          Capacity = (Source as TValueHashTable).Capacity;
          HashType = (Source as TValueHashTable).HashType;
          SolriRio.Common.IStringIterator Iterator;
          // Each step advances the iterator, then stores under the current key the result of Clone
          // rather than the source's own value object.
          for (Iterator = (Source as TValueHashTable).Indices(); Iterator.HasMoreElements(); Put(Iterator.CurrentElement(), (IIEValue) (Source as TValueHashTable)[Iterator.CurrentElement()].Clone()))
            Iterator.NextElement();
        }
        finally
        {
          EndUpdate();
        }
      }
      // The base Assign still runs for every source, including ones that are not a
      // TValueHashTable.
      base.Assign(Source);
    }
    /// <summary>
    /// Value is set in both outcomes: to the stored value when Key exists, and to null when it does
    /// not.
    /// </summary>
    public bool ContainsKey(string Key, ref IIEValue Value)
    {
      bool Found;
      object Data = default;
      Found = base.ContainsKey(Key, ref Data);
      if (Found)
        Value = (IIEValue) Data;
      else
        Value = null;
      return Found;
    }
    public IIEValue Get(string Key)
    {
      return (IIEValue) base.Get(Key);
    }
    public IIEValue Put(string Key, IIEValue Value)
    {
      return (IIEValue) base.Put(Key, Value);
    }
    public IIEValue Remove(string Key)
    {
      return (IIEValue) base.Remove(Key);
    }
    public override string ToString()
    {
      string Key;
      string Text = "";
      // Each pass takes the next key, then appends its line. Keys x and y give one line each, for
      // example x = 1 and y = 2, each ending in a newline, and an empty table gives an empty
      // string.
      for (SolriRio.Common.IStringIterator Iterator = Indices(); Iterator.HasMoreElements(); Text = Text + Key + " = " + this[Key].ToString + SolriRio.Common.Units.RSConstants.NewLineString)
        Key = Iterator.NextElement();
      return Text;
    }
    [BrowsableAttribute(false)]
    public IIEValue this[string Key]
    {
      get
      {
        return GetItem(Key);
      }
      [param: In]set
      {
        SetItem(Key, value);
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
    public TValueHashTable([In] [DefaultParameterValue(101u)] uint NewCapacity, [In] [DefaultParameterValue(0.75f)] float NewLoadFactor, [In] [DefaultParameterValue(47u)] uint MaximumCapacity): base(NewCapacity, NewLoadFactor, MaximumCapacity)
    {
    }
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class MetaClass : SolriRio.Common.TGStringHashtable.MetaClass
    {
      public static TValueHashTable.MetaClass Instance = new TValueHashTable.MetaClass();
      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TValueHashTable).TypeHandle;
        FClassParent = SolriRio.Common.TGStringHashtable.MetaClass.Instance;
      }
    }
  }
}
