/*
 * Implements enumeration and node types for a chained hash table. Each TGHashtableEntry holds a
 * hash, a key, an item and a Next link, and the table reached through FTable exposes a bucket
 * array, a Capacity and a Count. TGHashtableEnumerator walks the bucket array from the last slot
 * down to slot 0, following each bucket's Next chain, and returns keys or items depending on the
 * Keys flag. HasMoreElements and NextElement share the cursor fields, so HasMoreElements may move
 * to the next bucket as a side effect and NextElement then takes from there. String-keyed and
 * interface-item variants change how keys are stored and compared or add disposal, and errors are
 * raised as EGHashtableError carrying a resource string.
 */
namespace SolriRio.Common {
using System;

  // ハッシュテーブル反復子
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GHashTable")]
  public partial class TGHashtableEnumerator : IIterator {
    /// <summary>
    /// GetCurrent, MoveNext and Current adapt the cursor to the .NET enumerator pattern. Current
    /// returns whatever the last NextElement stored, which starts as null.
    /// </summary>
    public System.Object GetCurrent()
    {
      return CurrentElement();
    }

    /// <summary>
    /// MoveNext calls HasMoreElements first, which positions FEntry on a non-empty bucket, and only
    /// then calls NextElement. Because of this order, reaching the end returns false instead of
    /// raising EGHashtableError.
    /// </summary>
    public bool MoveNext()
    {
      bool _result = HasMoreElements();
      if (_result) NextElement();
      return _result;
    }

    [System.ComponentModel.Browsable(false)]
    public Object Current
    {
      get { return GetCurrent(); }
    }
    /// <summary>
    /// FTable is the table being walked. Its Table array is fetched again at the start of each scan
    /// rather than being held by the enumerator.
    /// </summary>
    internal TGCustomHashtable FTable;
    /// <summary>
    /// FKeys chooses what is returned: keys when true, items when false.
    /// </summary>
    internal bool FKeys;
    /// <summary>
    /// FIndex is the bucket slot most recently moved to. Scans decrement it before reading, so
    /// after Reset it equals Capacity and the first slot examined is Capacity-1, with slot 0
    /// examined last.
    /// </summary>
    internal int FIndex;
    /// <summary>
    /// FEntry is the next entry to return within the current chain. It is null when that chain is
    /// used up and the next scan must move to a lower slot.
    /// </summary>
    internal TGHashtableEntry FEntry;
    internal int FRefCount;
    /// <summary>
    /// FCurrentElement holds the last value NextElement returned, for CurrentElement and Current;
    /// Reset leaves it unchanged.
    /// </summary>
    internal object FCurrentElement;
    /// <summary>
    /// FCount is refilled from the table's Count on Reset and drops by one for each element
    /// returned, so Count reports how many elements remain.
    /// </summary>
    internal int FCount;
    internal bool GetKeys() { return FKeys; }
    internal void SetKeys(bool Value) { FKeys = Value; }
    protected internal int GetCount() { return FCount; }
    protected internal int RefCount { get { return FRefCount; } }
    [global::System.ComponentModel.Browsable(false)]
    public int Count { get { return GetCount(); } }
    [global::System.ComponentModel.Browsable(false)]
    public bool Keys { get { return GetKeys(); } set { SetKeys(value); } }
    /// <summary>
    /// Returns true at once while FEntry is non-null; otherwise it scans downward. For example,
    /// with Capacity 4 and buckets [null, A, null, B], Reset sets FIndex to 4 and the first call
    /// checks slot 3, finds B and returns true. After NextElement takes B, the next call checks
    /// slot 2, which is empty, then slot 1, where it finds A. After A is taken, the next call moves
    /// to slot 0, finds it empty and returns false with FIndex at 0.
    /// </summary>
    public bool HasMoreElements() { TGHashtableEntry[] table = default(TGHashtableEntry[]);
      {
        if (FEntry != null) {
          return true;
        } else {
          table = FTable.Table;
          while (FIndex > 0) {
            FIndex--;
            FEntry = table[FIndex];
            if (FEntry != null) {
              return true;
            }
          }
          return false;
        }
      }
    }
    /// <summary>
    /// Repeats the scan itself when FEntry is null, so it also works without a preceding
    /// HasMoreElements call. It takes FEntry's key or item, moves FEntry to that entry's Next so
    /// that chained entries come out before the scan leaves the slot, stores the value in
    /// FCurrentElement and decrements FCount.
    /// </summary>
    public object NextElement() { object result = default(object); TGHashtableEntry temp = default(TGHashtableEntry); TGHashtableEntry[] table = default(TGHashtableEntry[]);
      {
        if (FEntry == null) {
          table = FTable.Table;
          while (FIndex > 0 && FEntry == null) {
            FIndex--;
            FEntry = table[FIndex];
          }
        }
        if (FEntry != null) {
          temp = FEntry;
          FEntry = temp.Next;
          if (FKeys) {
            result = temp.Key;
          } else {
            result = temp.Item;
          }
          FCurrentElement = result;
          FCount--;
        } else {
          // When the walk is exhausted it throws EGHashtableError with the SNoElement resource
          // string, leaving FCurrentElement and FCount as they were.
          throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.Common.Units.GHashTable),"SolriRio.Common.GHashTable:SNoElement"));
        }
      }
      return result;
    }
    public object CurrentElement() { return FCurrentElement; }
    /// <summary>
    /// Clearing FEntry and setting FIndex to Capacity makes the next scan start from the top slot,
    /// and FCount is refilled from the table's current Count.
    /// </summary>
    public void Reset() {
      FEntry = null;
      FIndex = (int)(FTable.Capacity);
      FCount = FTable.Count;
    }
    /// <summary>
    /// The constructor calls Reset, so a new enumerator is positioned before the first element
    /// without a separate call.
    /// </summary>
    public TGHashtableEnumerator([global::System.Runtime.InteropServices.In] TGCustomHashtable ATable,[global::System.Runtime.InteropServices.In] bool Keys) {
      FTable = ATable;
      FKeys = Keys;
      Reset();
    }
    public void Free() { global::Borland.Delphi.TObjectHelper.Free(this); }
    [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType() { return global::Borland.Delphi.TObjectHelper.ClassType(this); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string ClassName(MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassName(Self); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(MetaClass Self,string Name) { return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self,Name); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassParent(Self); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static global::System.Type ClassInfo(MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassInfo(Self); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(MetaClass Self,global::Borland.Delphi.__na21253d601aa31a4612b438b AClass) { return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self,AClass); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static global::System.Reflection.MemberInfo MethodAddress(MetaClass Self,string AName) { return global::Borland.Delphi.TObjectHelper.MethodAddress(Self,AName); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string MethodName(MetaClass Self,global::System.Reflection.MemberInfo ACode) { return global::Borland.Delphi.TObjectHelper.MethodName(Self,ACode); }
    public object FieldAddress(string AName) { return global::Borland.Delphi.TObjectHelper.FieldAddress(this,AName); }
    public void Dispatch(ref object Message) { global::Borland.Delphi.TObjectHelper.Dispatch(this,ref Message); }
    /// <summary>
    /// Runs the GHashTable unit's type initializer before the class is first used. The types in
    /// this file follow the same pattern, except the interface entry, which runs the
    /// InterfaceCollections initializer instead.
    /// </summary>
    static TGHashtableEnumerator() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.GHashTable).TypeHandle); }
  }
  // ハッシュテーブルエントリ
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GHashTable")]
  public partial class TGHashtableEntry {
    /// <summary>
    /// FHash is set from outside through Hash; this class neither computes it nor checks it against
    /// the key.
    /// </summary>
    internal uint FHash;
    internal object FKey;
    internal object FItem;
    /// <summary>
    /// FNext links entries that share one bucket, and the enumerator follows it until it reaches
    /// null.
    /// </summary>
    internal TGHashtableEntry FNext;
    /// <summary>
    /// Key goes through the virtual GetKey and SetKey pair, so a subclass can keep the key in a
    /// field of its own type.
    /// </summary>
    protected internal virtual object GetKey() { return FKey; }
    protected internal virtual void SetKey([global::System.Runtime.InteropServices.In] object AKey) { FKey = AKey; }
    [global::System.ComponentModel.Browsable(false)]
    public uint Hash { get { return FHash; } set { FHash = value; } }
    [global::System.ComponentModel.Browsable(false)]
    public object Key { get { return GetKey(); } set { SetKey(value); } }
    [global::System.ComponentModel.Browsable(false)]
    public object Item { get { return FItem; } set { FItem = value; } }
    [global::System.ComponentModel.Browsable(false)]
    public TGHashtableEntry Next { get { return FNext; } set { FNext = value; } }
    /// <summary>
    /// Object.Equals matches two null keys and a key against itself; otherwise the stored key's own
    /// Equals decides, and a null on only one side does not match.
    /// </summary>
    public virtual bool KeyEquals([global::System.Runtime.InteropServices.In] object AKey) { bool result = default(bool);result = Object.Equals(FKey,AKey);return result; }
    public void Free() { global::Borland.Delphi.TObjectHelper.Free(this); }
    [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType() { return global::Borland.Delphi.TObjectHelper.ClassType(this); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string ClassName(MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassName(Self); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(MetaClass Self,string Name) { return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self,Name); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassParent(Self); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static global::System.Type ClassInfo(MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassInfo(Self); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(MetaClass Self,global::Borland.Delphi.__na21253d601aa31a4612b438b AClass) { return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self,AClass); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static global::System.Reflection.MemberInfo MethodAddress(MetaClass Self,string AName) { return global::Borland.Delphi.TObjectHelper.MethodAddress(Self,AName); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string MethodName(MetaClass Self,global::System.Reflection.MemberInfo ACode) { return global::Borland.Delphi.TObjectHelper.MethodName(Self,ACode); }
    public object FieldAddress(string AName) { return global::Borland.Delphi.TObjectHelper.FieldAddress(this,AName); }
    public void Dispatch(ref object Message) { global::Borland.Delphi.TObjectHelper.Dispatch(this,ref Message); }
    static TGHashtableEntry() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.GHashTable).TypeHandle); }
  }
  // ハッシュテーブル例外
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GHashTable")]
  public partial class EGHashtableError : Exception {
    /// <summary>
    /// These members are the same forwarding helpers as on the graph exception: factories pass
    /// Self, and the instance helpers pass this to the Borland helper classes.
    /// </summary>
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static Exception CreateFmt(MetaClass Self,string Msg,[global::System.Runtime.InteropServices.In] params object[] Args) { return global::Borland.Vcl.ExceptionHelper.CreateFmt(Self,Msg,Args); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static Exception CreateHelp(MetaClass Self,string Msg,int AHelpContext) { return global::Borland.Vcl.ExceptionHelper.CreateHelp(Self,Msg,AHelpContext); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static Exception CreateFmtHelp(MetaClass Self,string Msg,[global::System.Runtime.InteropServices.In] object[] Args,int AHelpContext) { return global::Borland.Vcl.ExceptionHelper.CreateFmtHelp(Self,Msg,Args,AHelpContext); }
    public void Free() { global::Borland.Delphi.TObjectHelper.Free(this); }
    [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType() { return global::Borland.Delphi.TObjectHelper.ClassType(this); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string ClassName(MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassName(Self); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(MetaClass Self,string Name) { return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self,Name); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassParent(Self); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static global::System.Type ClassInfo(MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassInfo(Self); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(MetaClass Self,global::Borland.Delphi.__na21253d601aa31a4612b438b AClass) { return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self,AClass); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static global::System.Reflection.MemberInfo MethodAddress(MetaClass Self,string AName) { return global::Borland.Delphi.TObjectHelper.MethodAddress(Self,AName); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string MethodName(MetaClass Self,global::System.Reflection.MemberInfo ACode) { return global::Borland.Delphi.TObjectHelper.MethodName(Self,ACode); }
    public object FieldAddress(string AName) { return global::Borland.Delphi.TObjectHelper.FieldAddress(this,AName); }
    public void Dispatch(ref object Message) { global::Borland.Delphi.TObjectHelper.Dispatch(this,ref Message); }
    static EGHashtableError() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.GHashTable).TypeHandle); }
    // 例外クラス
    public EGHashtableError() : base() {}
    public EGHashtableError(string message) : base(message) {}
    public EGHashtableError(string message,Exception innerException) : base(message,innerException) {}
  }
  // ハッシュテーブルエントリ (文字列)
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GHashTable")]
  public class TGStringHashtableEntry : TGHashtableEntry {
    /// <summary>
    /// This FKey is a separate string field that hides the base object FKey. The overrides below
    /// route Key to this field, so the base field is not written through Key.
    /// </summary>
    internal string FKey;
    protected internal override object GetKey() { return FKey; }
    /// <summary>
    /// A key that is not a string is stored as null because of the as cast rather than being
    /// rejected.
    /// </summary>
    protected internal override void SetKey([global::System.Runtime.InteropServices.In] object AKey) { FKey = AKey as string; }
    /// <summary>
    /// Matches when the comparison routine returns 0 for the stored string and AKey cast to string.
    /// An AKey that is not a string is compared as null.
    /// </summary>
    public override bool KeyEquals([global::System.Runtime.InteropServices.In] object AKey) { bool result = default(bool);result = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FKey,AKey as string) == 0;return result; }
    static TGStringHashtableEntry() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.GHashTable).TypeHandle); }
  }
  // 文字列ハッシュテーブル反復子
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GHashTable")]
  public class TGStringHashTableEnumerator : TGHashtableEnumerator,IStringIterator {
    /// <summary>
    /// These string-typed members hide the base ones rather than overriding them. Code that holds a
    /// TGHashtableEnumerator reference, or that uses MoveNext and Current, still reaches the
    /// object-returning versions.
    /// </summary>
    public string CurrentElement() { string result = default(string);result = base.CurrentElement() as string;return result; }
    /// <summary>
    /// When Keys is false, the typed NextElement raises EGHashtableError with SNotEnumeratingKeys
    /// before the cursor moves. When Keys is true, it returns the base result cast to string.
    /// </summary>
    public string NextElement() { string result = default(string);if (!Keys) throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.Common.Units.GHashTable),"SolriRio.Common.GHashTable:SNotEnumeratingKeys"));result = base.NextElement() as string;return result; }
    /// <summary>
    /// The two constructors accept either the string table or any TGCustomHashtable. Both hand the
    /// table and the flag to the base constructor, which calls Reset.
    /// </summary>
    public TGStringHashTableEnumerator([global::System.Runtime.InteropServices.In] TGStringHashtable ATable,[global::System.Runtime.InteropServices.In] bool Keys) : base(ATable,Keys) {}
    static TGStringHashTableEnumerator() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.GHashTable).TypeHandle); }
    public TGStringHashTableEnumerator([global::System.Runtime.InteropServices.In] TGCustomHashtable ATable,[global::System.Runtime.InteropServices.In] bool Keys) : base(ATable,Keys) {}
    /// <summary>
    /// GetCount, HasMoreElements and Reset only expose the base members again, with no added
    /// behaviour.
    /// </summary>
    protected internal int GetCount() { return base.GetCount(); }
    public bool HasMoreElements() { return base.HasMoreElements(); }
    public void Reset() { base.Reset(); }
  }
  // ハッシュテーブルエントリ (インタフェース)
  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Common.InterfaceCollections")]
  public class TIHashtableEntry : TGHashtableEntry,IDisposable {
    /// <summary>
    /// The Item property below reads and writes the base FItem, so code that goes through a
    /// TGHashtableEntry reference reaches the same item.
    /// </summary>
    protected internal bool Disposed_;
    /// <summary>
    /// Dispose drops the reference to the item on its first call and marks the entry disposed;
    /// later calls do nothing. The key and the Next link are left as they are.
    /// </summary>
    public virtual void Dispose() {
      if (!Disposed_) {
        FItem = null;
        Disposed_ = true;
      }
    }
    [global::System.ComponentModel.Browsable(true)]
    [global::Borland.Delphi.IInterface] public object Item { [return: global::Borland.Delphi.IInterface] get { return FItem; } [param: global::Borland.Delphi.IInterface] set { FItem = value; } }
    static TIHashtableEntry() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.InterfaceCollections).TypeHandle); }
  }
}
