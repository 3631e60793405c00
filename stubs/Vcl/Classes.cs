// Stand-in for Borland's unit Classes, part 2 (namespace Borland.Vcl): TList, TInterfaceList,
// TStrings/TStringList, TCollection/TCollectionItem/TOwnedCollection, TBits, TBasicAction, and the
// unit's routines (class registration). Written from the callers in this project; not Borland's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using Borland.Delphi;

namespace Borland.Vcl
{
    public enum TListNotification { lnAdded, lnExtracted, lnDeleted }
    public enum TListAssignOp { laCopy, laAnd, laOr, laXor, laSrcUnique, laDestUnique }
    public enum TDuplicates { dupIgnore, dupAccept, dupError }
    public enum TCollectionNotification { cnAdded, cnExtracting, cnDeleting }
    public delegate int TStringListSortCompare(TStringList List, int Index1, int Index2);

    public class EListError : Exception
    {
        public EListError(string Msg) : base(Msg) { }
        public static Exception CreateFmt(TMetaClass Self, string Msg, params object[] Args) => ExceptionHelper.CreateFmt(Self, Msg, Args);
        /// <summary>CreateFmt called without a class reference: an EListError.</summary>
        public enum TCreateFmtMarker { Value }
        public static Exception CreateFmt(TCreateFmtMarker Self, string Msg, params object[] Args) => new EListError(Units.SysUtils.Format(Msg, Args));
        /// <summary>The class reference under another name.</summary>
        public class MetaEListError : __nca9622a05f91a14096c68638 { public static readonly MetaEListError Instance = new MetaEListError(); }
        public class __nca9622a05f91a14096c68638 : __na21253d601aa31a4612b438b
        {
            public static readonly __nca9622a05f91a14096c68638 __nb235c1e93c71e7796b98d39c = new __nca9622a05f91a14096c68638();
            public __nca9622a05f91a14096c68638() { FInstanceTypeHandle = typeof(EListError).TypeHandle; }
        }
    }
    public class EStringListError : EListError { public EStringListError(string Msg) : base(Msg) { } }

    /// <summary>A list of objects.</summary>
    public class TList : MarshalByRefObject, IEnumerable
    {
        public class __n0e4d4525bb9617f3d90c531d : __na21253d601aa31a4612b438b
        {
            public static readonly __n0e4d4525bb9617f3d90c531d __nb235c1e93c71e7796b98d39c = new __n0e4d4525bb9617f3d90c531d();
            public __n0e4d4525bb9617f3d90c531d() { FInstanceTypeHandle = typeof(TList).TypeHandle; }
        }
        internal readonly List<object> FList = new List<object>();

        protected static void Error(string Msg, int Data) => throw new EListError(Units.SysUtils.Format(Msg, new object[] { Data }));
        void Check(int Index) { if (Index < 0 || Index >= FList.Count) Error(Units.RTLConsts.SListIndexError, Index); }
        protected internal virtual void Notify(object Item, TListNotification Action) { }

        public int Count
        {
            get => FList.Count;
            set
            {
                if (value < 0) Error(Units.RTLConsts.SListCountError, value);
                while (FList.Count < value) FList.Add(null);
                while (FList.Count > value) Delete(FList.Count - 1);
            }
        }
        public object this[int Index] { get => get_Items(Index); set => set_Items(Index, value); }
        public object get_Items(int Index) { Check(Index); return FList[Index]; }
        public void set_Items(int Index, object Item)
        {
            Check(Index);
            var old = FList[Index];
            if (old == Item) return;
            FList[Index] = Item;
            if (old != null) Notify(old, TListNotification.lnDeleted);
            if (Item != null) Notify(Item, TListNotification.lnAdded);
        }

        public int Add(object Item)
        {
            FList.Add(Item);
            if (Item != null) Notify(Item, TListNotification.lnAdded);
            return FList.Count - 1;
        }
        public void Insert(int Index, object Item)
        {
            if (Index < 0 || Index > FList.Count) Error(Units.RTLConsts.SListIndexError, Index);
            FList.Insert(Index, Item);
            if (Item != null) Notify(Item, TListNotification.lnAdded);
        }
        public void Delete(int Index)
        {
            Check(Index);
            var item = FList[Index];
            FList.RemoveAt(Index);
            if (item != null) Notify(item, TListNotification.lnDeleted);
        }
        public int Remove(object Item)
        {
            int i = IndexOf(Item);
            if (i >= 0) Delete(i);
            return i;
        }
        public object Extract(object Item)
        {
            int i = IndexOf(Item);
            if (i < 0) return null;
            FList.RemoveAt(i);
            Notify(Item, TListNotification.lnExtracted);
            return Item;
        }
        /// <summary>
        /// List&lt;object&gt;.IndexOf matches by the items' own Equals, so two boxed values that
        /// compare equal count as the same item. The VCL's TList compares references. Remove,
        /// Extract and the set operations of Assign match items the same way here.
        /// </summary>
        public int IndexOf(object Item) => FList.IndexOf(Item);
        public virtual void Clear() { while (FList.Count > 0) Delete(FList.Count - 1); FList.Capacity = 0; }
        public void Exchange(int Index1, int Index2)
        {
            Check(Index1); Check(Index2);
            var t = FList[Index1]; FList[Index1] = FList[Index2]; FList[Index2] = t;
        }
        public void Move(int CurIndex, int NewIndex)
        {
            if (CurIndex == NewIndex) return;
            Check(CurIndex); Check(NewIndex);
            var t = FList[CurIndex]; FList.RemoveAt(CurIndex); FList.Insert(NewIndex, t);
        }
        public object First() => get_Items(0);
        public object Last() => get_Items(FList.Count - 1);
        /// <summary>Assign: copy ListA (laCopy), or combine this list with ListA (or ListA with ListB) as sets.</summary>
        public void Assign(TList ListA, TListAssignOp AOperator = TListAssignOp.laCopy, TList ListB = null)
        {
            var src = ListA;
            if (ListB != null) { Assign(ListA); src = ListB; }
            var a = new List<object>(FList); var b = src.FList;
            switch (AOperator)
            {
                case TListAssignOp.laCopy: a = new List<object>(b); break;
                case TListAssignOp.laAnd: a.RemoveAll(x => !b.Contains(x)); break;
                case TListAssignOp.laOr: foreach (var x in b) if (!a.Contains(x)) a.Add(x); break;
                case TListAssignOp.laXor: var both = a.FindAll(b.Contains); a.RemoveAll(both.Contains); foreach (var x in b) if (!both.Contains(x)) a.Add(x); break;
                case TListAssignOp.laSrcUnique: a = b.FindAll(x => !FList.Contains(x)); break;
                case TListAssignOp.laDestUnique: a.RemoveAll(b.Contains); break;
            }
            Clear();
            foreach (var o in a) Add(o);
        }
        public TListEnumerator GetEnumerator() => new TListEnumerator(this);
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void Free() => TObjectHelper.Free(this);
    }

    /// <summary>A list that frees its objects when they leave it (OwnsObjects).</summary>
    public class TObjectList : TList
    {
        public bool OwnsObjects;
        public TObjectList() : this(true) { }
        public TObjectList(bool AOwnsObjects) { OwnsObjects = AOwnsObjects; }
        protected internal override void Notify(object Item, TListNotification Action)
        {
            if (OwnsObjects && Action == TListNotification.lnDeleted) TObjectHelper.Free(Item);
            base.Notify(Item, Action);
        }
    }

    /// <summary>A list of components that drops a component when it is freed.</summary>
    public class TComponentList : TObjectList
    {
        public class __n29c3beeed211405bee0c2ca0 : __na21253d601aa31a4612b438b
        {
            public static readonly __n29c3beeed211405bee0c2ca0 __nb235c1e93c71e7796b98d39c = new __n29c3beeed211405bee0c2ca0();
            public __n29c3beeed211405bee0c2ca0() { FInstanceTypeHandle = typeof(TComponentList).TypeHandle; }
        }
        public TComponentList() { }
        public TComponentList(bool AOwnsObjects) : base(AOwnsObjects) { }
        protected internal override void Notify(object Item, TListNotification Action)
        {
            if (Item is Component c)
            {
                if (Action == TListNotification.lnAdded) c.Disposed += Gone;
                else c.Disposed -= Gone;
            }
            base.Notify(Item, Action);
        }
        void Gone(object Sender, EventArgs e) { if (IndexOf(Sender) >= 0) Extract(Sender); }
    }

    public interface IInterfaceList
    {
        int Add(object Item);
        int GetCount();
        object Get(int Index);
        int IndexOf(object Item);
    }

    /// <summary>A list of interfaces.</summary>
    public class TInterfaceList : MarshalByRefObject, IInterfaceList, IEnumerable
    {
        public class __nd01518d1759c8f70be0f9878 : __na21253d601aa31a4612b438b
        {
            public static readonly __nd01518d1759c8f70be0f9878 __nb235c1e93c71e7796b98d39c = new __nd01518d1759c8f70be0f9878();
            public __nd01518d1759c8f70be0f9878() { FInstanceTypeHandle = typeof(TInterfaceList).TypeHandle; }
        }
        readonly List<object> FList = new List<object>();
        void Check(int Index) { if (Index < 0 || Index >= FList.Count) throw new EListError(Units.SysUtils.Format(Units.RTLConsts.SListIndexError, new object[] { Index })); }
        public int Count { get => FList.Count; set { while (FList.Count < value) FList.Add(null); if (FList.Count > value) FList.RemoveRange(value, FList.Count - value); } }
        public int GetCount() => FList.Count;
        public object Get(int Index) => get_Items(Index);
        /// <summary>
        /// A capacity below Count is silently ignored here, unlike the VCL, which raises EListError
        /// for it.
        /// </summary>
        public int Capacity { get => FList.Capacity; set { if (value >= FList.Count) FList.Capacity = value; } }
        public object this[int Index] { get => get_Items(Index); set => set_Items(Index, value); }
        public object get_Items(int Index) { Check(Index); return FList[Index]; }
        public void set_Items(int Index, object Item) { Check(Index); FList[Index] = Item; }
        public int Add(object Item) { FList.Add(Item); return FList.Count - 1; }
        /// <summary>
        /// There is no range check here, so a bad Index throws .NET's ArgumentOutOfRangeException
        /// rather than the EListError the VCL raises.
        /// </summary>
        public void Insert(int Index, object Item) { FList.Insert(Index, Item); }
        public void Delete(int Index) { Check(Index); FList.RemoveAt(Index); }
        public int Remove(object Item) { int i = FList.IndexOf(Item); if (i >= 0) FList.RemoveAt(i); return i; }
        public int IndexOf(object Item) => FList.IndexOf(Item);
        public void Clear() => FList.Clear();
        public void Exchange(int Index1, int Index2) { Check(Index1); Check(Index2); var t = FList[Index1]; FList[Index1] = FList[Index2]; FList[Index2] = t; }
        public object First() => get_Items(0);
        public object Last() => get_Items(FList.Count - 1);
        public void Put(int Index, object Item) => set_Items(Index, Item);
        public int GetCapacity() => FList.Capacity;
        public void SetCapacity(int NewCapacity) => Capacity = NewCapacity;
        public void SetCount(int NewCount) => Count = NewCount;
        /// <summary>
        /// Lock and Unlock do nothing, unlike the VCL's TInterfaceList, which keeps its items in a
        /// thread list and locks it. The other methods of this list take no lock either.
        /// </summary>
        public void Lock() { }
        public void Unlock() { }
        public IEnumerator GetEnumerator() => FList.GetEnumerator();
        public void Free() => TObjectHelper.Free(this);
    }

    /// <summary>A list of strings, each with an object beside it; descendants store them.</summary>
    public abstract class TStrings : TPersistentObject, IEnumerable
    {
        public class __ndff25befea2e956425b51f52 : __na21253d601aa31a4612b438b
        {
            public static readonly __ndff25befea2e956425b51f52 __nb235c1e93c71e7796b98d39c = new __ndff25befea2e956425b51f52();
            public __ndff25befea2e956425b51f52() { FInstanceTypeHandle = typeof(TStrings).TypeHandle; }
        }
        int FUpdateCount;
        public string Delimiter = ",";
        public char QuoteChar = '"';
        public string NameValueSeparator = "=";

        protected internal abstract string Get(int Index);
        protected internal abstract int GetCount();
        protected internal virtual object GetObject(int Index) => null;
        protected internal virtual void Put(int Index, string S) { var o = GetObject(Index); Delete(Index); InsertObject(Index, S, o); }
        protected internal virtual void PutObject(int Index, object AObject) { }
        protected internal virtual int GetCapacity() => GetCount();
        protected internal virtual void SetCapacity(int NewCapacity) { }
        protected internal virtual void SetUpdateState(bool Updating) { }
        /// <summary>
        /// This compares ignoring case under the invariant culture, while the VCL's AnsiCompareText
        /// follows the user's locale. So matches and sort order of non-ASCII text can differ from
        /// the VCL.
        /// </summary>
        protected internal virtual int CompareStrings(string S1, string S2) => string.Compare(S1, S2, CultureInfo.InvariantCulture, CompareOptions.IgnoreCase);
        protected internal virtual string GetTextStr()
        {
            var sb = new StringBuilder();
            for (int i = 0; i < GetCount(); i++) sb.Append(Get(i)).Append(Environment.NewLine);
            return sb.ToString();
        }
        protected internal virtual void SetTextStr(string Value)
        {
            BeginUpdate();
            try
            {
                Clear();
                if (!string.IsNullOrEmpty(Value))
                {
                    var lines = Value.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
                    int n = lines.Length;
                    if (lines[n - 1] == "") n--;
                    for (int i = 0; i < n; i++) Add(lines[i]);
                }
            }
            finally { EndUpdate(); }
        }
        protected internal int UpdateCount => FUpdateCount;
        protected internal virtual void Error(string Msg, int Data) => throw new EStringListError(Units.SysUtils.Format(Msg, new object[] { Data }));

        public abstract void Clear();
        public abstract void Delete(int Index);
        public abstract void Insert(int Index, string S);
        public virtual int Add(string S) { int r = GetCount(); Insert(r, S); return r; }
        public virtual int AddObject(string S, object AObject) { int r = Add(S); PutObject(r, AObject); return r; }
        public void Append(string S) => Add(S);
        public virtual void AddStrings(TStrings Strings)
        {
            BeginUpdate();
            try { for (int i = 0; i < Strings.GetCount(); i++) AddObject(Strings.Get(i), Strings.GetObject(i)); }
            finally { EndUpdate(); }
        }
        public void InsertObject(int Index, string S, object AObject) { Insert(Index, S); PutObject(Index, AObject); }
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TStrings s)
            {
                BeginUpdate();
                try { Clear(); Delimiter = s.Delimiter; QuoteChar = s.QuoteChar; NameValueSeparator = s.NameValueSeparator; AddStrings(s); }
                finally { EndUpdate(); }
            }
            else base.Assign(Source);
        }
        public void BeginUpdate() { if (FUpdateCount++ == 0) SetUpdateState(true); }
        public void EndUpdate() { if (--FUpdateCount == 0) SetUpdateState(false); }
        public virtual void Exchange(int Index1, int Index2)
        {
            BeginUpdate();
            try
            {
                string s = Get(Index1); object o = GetObject(Index1);
                Put(Index1, Get(Index2)); PutObject(Index1, GetObject(Index2));
                Put(Index2, s); PutObject(Index2, o);
            }
            finally { EndUpdate(); }
        }
        public virtual void Move(int CurIndex, int NewIndex)
        {
            if (CurIndex == NewIndex) return;
            BeginUpdate();
            try { string s = Get(CurIndex); object o = GetObject(CurIndex); Delete(CurIndex); InsertObject(NewIndex, s, o); }
            finally { EndUpdate(); }
        }
        public virtual int IndexOf(string S)
        {
            for (int i = 0; i < GetCount(); i++) if (CompareStrings(Get(i), S) == 0) return i;
            return -1;
        }
        public virtual int IndexOfName(string Name)
        {
            for (int i = 0; i < GetCount(); i++)
            {
                string s = Get(i); int p = s.IndexOf(NameValueSeparator, StringComparison.Ordinal);
                if (p >= 0 && CompareStrings(s.Substring(0, p), Name) == 0) return i;
            }
            return -1;
        }
        public virtual int IndexOfObject(object AObject)
        {
            // object.Equals calls the items' own Equals, so a boxed number matches any other boxed
            // number of the same value. The VCL compares object references.
            for (int i = 0; i < GetCount(); i++) if (Equals(GetObject(i), AObject)) return i;
            return -1;
        }
        public bool Equals(TStrings Strings)
        {
            if (Strings.GetCount() != GetCount()) return false;
            for (int i = 0; i < GetCount(); i++) if (Get(i) != Strings.Get(i)) return false;
            return true;
        }

        public int Count => GetCount();
        public int Capacity { get => GetCapacity(); set => SetCapacity(value); }
        public string this[int Index] { get => Get(Index); set => Put(Index, value); }
        public string get_Strings(int Index) => Get(Index);
        public void set_Strings(int Index, string S) => Put(Index, S);
        public object get_Objects(int Index) => GetObject(Index);
        public void set_Objects(int Index, object AObject) => PutObject(Index, AObject);
        public string get_Names(int Index)
        {
            string s = Get(Index); int p = s.IndexOf(NameValueSeparator, StringComparison.Ordinal);
            return p >= 0 ? s.Substring(0, p) : "";
        }
        public string get_Values(string Name)
        {
            int i = IndexOfName(Name);
            return i < 0 ? "" : Get(i).Substring(Name.Length + NameValueSeparator.Length);
        }
        public string Text { get => GetTextStr(); set => SetTextStr(value); }

        /// <summary>The strings joined by Delimiter; those with a space, delimiter or quote are quoted.</summary>
        public string DelimitedText
        {
            get
            {
                var sb = new StringBuilder();
                for (int i = 0; i < GetCount(); i++)
                {
                    string s = Get(i);
                    if (i > 0) sb.Append(Delimiter);
                    bool quote = s.Length == 0 && GetCount() == 1;
                    foreach (char c in s) if (c <= ' ' || c == QuoteChar || Delimiter.IndexOf(c) >= 0) quote = true;
                    sb.Append(quote ? QuoteChar + s.Replace(QuoteChar.ToString(), new string(QuoteChar, 2)) + QuoteChar : s);
                }
                return sb.ToString();
            }
            set
            {
                BeginUpdate();
                try
                {
                    Clear();
                    int i = 0, n = value?.Length ?? 0;
                    char d = Delimiter.Length > 0 ? Delimiter[0] : ',';
                    while (i < n && value[i] > '\0' && value[i] <= ' ') i++;
                    while (i < n)
                    {
                        var sb = new StringBuilder();
                        if (value[i] == QuoteChar)
                        {
                            i++;
                            while (i < n)
                            {
                                if (value[i] == QuoteChar) { if (i + 1 < n && value[i + 1] == QuoteChar) { sb.Append(QuoteChar); i += 2; continue; } i++; break; }
                                sb.Append(value[i++]);
                            }
                        }
                        while (i < n && value[i] > ' ' && value[i] != d) sb.Append(value[i++]);
                        Add(sb.ToString());
                        while (i < n && value[i] > '\0' && value[i] <= ' ') i++;
                        if (i < n && value[i] == d)
                        {
                            i++;
                            if (i == n) Add("");
                            while (i < n && value[i] > '\0' && value[i] <= ' ') i++;
                        }
                    }
                }
                finally { EndUpdate(); }
            }
        }
        public string CommaText
        {
            get { var d = Delimiter; var q = QuoteChar; Delimiter = ","; QuoteChar = '"'; try { return DelimitedText; } finally { Delimiter = d; QuoteChar = q; } }
            set { var d = Delimiter; var q = QuoteChar; Delimiter = ","; QuoteChar = '"'; try { DelimitedText = value; } finally { Delimiter = d; QuoteChar = q; } }
        }

        public virtual void LoadFromFile(string FileName) { Text = System.IO.File.ReadAllText(FileName, Encoding.Default); }
        public virtual void SaveToFile(string FileName) { System.IO.File.WriteAllText(FileName, Text, Encoding.Default); }
        public virtual void LoadFromStream(TStream Stream)
        {
            var buf = new byte[Stream.Size - Stream.Position];
            Stream.ReadBuffer(ref buf, buf.Length);
            Text = Encoding.Default.GetString(buf);
        }
        public virtual void SaveToStream(TStream Stream) { var b = Encoding.Default.GetBytes(Text); Stream.WriteBuffer(b, b.Length); }
        public IEnumerator GetEnumerator() { for (int i = 0; i < GetCount(); i++) yield return Get(i); }
    }

    /// <summary>TStrings kept in memory: optional sorting, duplicates rule, OnChange/OnChanging.</summary>
    public class TStringList : TStrings
    {
        public class __nc06299aa81f37dc9f40982cd : __ndff25befea2e956425b51f52
        {
            public new static readonly __nc06299aa81f37dc9f40982cd __nb235c1e93c71e7796b98d39c = new __nc06299aa81f37dc9f40982cd();
            public __nc06299aa81f37dc9f40982cd() { FInstanceTypeHandle = typeof(TStringList).TypeHandle; }
        }
        struct Item { public string S; public object O; }
        readonly List<Item> FList = new List<Item>();
        int FCapacity;
        bool FSorted, FCaseSensitive;
        public TDuplicates Duplicates = TDuplicates.dupIgnore;
        public TNotifyEvent OnChange { get; set; }
        public TNotifyEvent OnChanging { get; set; }

        public TStringList() { }
        protected internal virtual void Changed() { if (UpdateCount == 0) OnChange?.Invoke(this); }
        protected internal virtual void Changing() { if (UpdateCount == 0) OnChanging?.Invoke(this); }
        protected internal override void SetUpdateState(bool Updating) { if (Updating) Changing(); else Changed(); }
        /// <summary>
        /// This uses the invariant culture as well, while the VCL's AnsiCompareStr and
        /// AnsiCompareText follow the user's locale.
        /// </summary>
        protected internal override int CompareStrings(string S1, string S2) =>
            FCaseSensitive ? string.Compare(S1, S2, CultureInfo.InvariantCulture, CompareOptions.None)
                           : string.Compare(S1, S2, CultureInfo.InvariantCulture, CompareOptions.IgnoreCase);
        void Check(int Index) { if (Index < 0 || Index >= FList.Count) throw new EStringListError(Units.SysUtils.Format(Units.RTLConsts.SListIndexError, new object[] { Index })); }

        protected internal override string Get(int Index) { Check(Index); return FList[Index].S; }
        protected internal override int GetCount() => FList.Count;
        protected internal override object GetObject(int Index) { Check(Index); return FList[Index].O; }
        protected internal override void Put(int Index, string S)
        {
            if (FSorted) throw new EStringListError(Units.RTLConsts.SSortedListError);
            Check(Index); Changing(); FList[Index] = new Item { S = S, O = FList[Index].O }; Changed();
        }
        protected internal override void PutObject(int Index, object AObject) { Check(Index); Changing(); FList[Index] = new Item { S = FList[Index].S, O = AObject }; Changed(); }
        protected internal override int GetCapacity() => FCapacity;
        protected internal override void SetCapacity(int NewCapacity)
        {
            if (NewCapacity < FList.Count) throw new EStringListError(Units.SysUtils.Format(Units.RTLConsts.SListCapacityError, new object[] { NewCapacity }));
            FCapacity = NewCapacity;
        }
        /// <summary>A full list grows through SetCapacity (which a descendant may cap): it doubles.</summary>
        void Grow() => SetCapacity(FCapacity == 0 ? 4 : FCapacity * 2);
        protected internal virtual void InsertItem(int Index, string S, object AObject)
        {
            Changing();
            // The VCL grows a string list by 4, 16 or a quarter of its capacity, depending on its
            // size. Here Grow doubles it, so Capacity reads differently after the same sequence of
            // adds.
            if (FList.Count == FCapacity) Grow();
            FList.Insert(Index, new Item { S = S, O = AObject });
            Changed();
        }

        public override int Add(string S) => AddObject(S, null);
        public override int AddObject(string S, object AObject)
        {
            int i = 0;
            if (!FSorted) i = FList.Count;
            else if (Find(S, ref i))
                switch (Duplicates)
                {
                    case TDuplicates.dupIgnore: return i;
                    case TDuplicates.dupError: throw new EStringListError(Units.RTLConsts.SDuplicateString);
                }
            InsertItem(i, S, AObject);
            return i;
        }
        public override void Clear() { if (FList.Count == 0) return; Changing(); FList.Clear(); SetCapacity(0); Changed(); }
        public override void Delete(int Index) { Check(Index); Changing(); FList.RemoveAt(Index); Changed(); }
        public override void Insert(int Index, string S)
        {
            if (FSorted) throw new EStringListError(Units.RTLConsts.SSortedListError);
            if (Index < 0 || Index > FList.Count) throw new EStringListError(Units.SysUtils.Format(Units.RTLConsts.SListIndexError, new object[] { Index }));
            InsertItem(Index, S, null);
        }
        public override void Exchange(int Index1, int Index2)
        {
            Check(Index1); Check(Index2); Changing();
            var t = FList[Index1]; FList[Index1] = FList[Index2]; FList[Index2] = t;
            Changed();
        }
        /// <summary>Binary search of a sorted list: true when found; Index is where S is or belongs.</summary>
        public virtual bool Find(string S, ref int Index)
        {
            int lo = 0, hi = FList.Count;
            while (lo < hi)
            {
                int mid = lo + (hi - lo) / 2;
                if (CompareStrings(FList[mid].S, S) < 0) lo = mid + 1; else hi = mid;
            }
            Index = lo;
            return lo < FList.Count && CompareStrings(FList[lo].S, S) == 0;
        }
        public override int IndexOf(string S)
        {
            if (!FSorted) return base.IndexOf(S);
            int i = 0;
            return Find(S, ref i) ? i : -1;
        }
        public virtual void CustomSort(TStringListSortCompare Compare)
        {
            if (FList.Count < 2) return;
            Changing();
            // Orders the positions by Compare (which reads the list as it stands), then moves the items.
            var order = new List<int>();
            for (int i = 0; i < FList.Count; i++) order.Add(i);
            order.Sort((a, b) => a == b ? 0 : Compare(this, a, b));
            var items = order.ConvertAll(i => FList[i]);
            FList.Clear(); FList.AddRange(items);
            Changed();
        }
        public virtual void Sort() => CustomSort((L, a, b) => L.CompareStrings(L.FList[a].S, L.FList[b].S));
        public bool Sorted { get => FSorted; set { if (FSorted != value) { if (value) Sort(); FSorted = value; } } }
        public bool CaseSensitive { get => FCaseSensitive; set { if (FCaseSensitive != value) { FCaseSensitive = value; if (FSorted) Sort(); } } }
    }

    /// <summary>An item of a TCollection.</summary>
    public class TCollectionItem : TPersistentObject, IDisposable
    {
        /// <summary>The class reference of collection items (TCollectionItemClass).</summary>
        public class __n60825413b35711fca7359582 : __na21253d601aa31a4612b438b
        {
            public static readonly __n60825413b35711fca7359582 __nb235c1e93c71e7796b98d39c = new __n60825413b35711fca7359582();
            public __n60825413b35711fca7359582() { FInstanceTypeHandle = typeof(TCollectionItem).TypeHandle; }
            public __n60825413b35711fca7359582(Type t) : base(t) { }
            public virtual object __n44d8890f883820620ec58307(TCollection Collection)
            {
                try { return Activator.CreateInstance(InstanceType(), new object[] { Collection }); }
                catch (System.Reflection.TargetInvocationException e) { throw Virtuals.Rethrow(e.InnerException); }
            }
            public static implicit operator __n60825413b35711fca7359582(Type t) =>
                TClass.Of(t) as __n60825413b35711fca7359582 ?? new __n60825413b35711fca7359582(t);
        }

        internal TCollection FCollection;
        int FID;
        protected internal bool Disposed_;
        public TCollectionItem(TCollection Collection) { this.Collection = Collection; }
        public TCollection Collection
        {
            get => FCollection;
            set
            {
                if (FCollection == value) return;
                FCollection?.RemoveItem(this);
                value?.InsertItem(this);
            }
        }
        internal void SetID(int id) { FID = id; }
        public int ID => FID;
        public int Index
        {
            get => FCollection == null ? -1 : FCollection.FItems.IndexOf(this);
            set
            {
                int cur = Index;
                if (cur >= 0 && cur != value) { FCollection.FItems.RemoveAt(cur); FCollection.FItems.Insert(value, this); Changed(true); }
            }
        }
        protected internal virtual void Changed(bool AllItems) { if (FCollection != null && FCollection.UpdateCount == 0) FCollection.CallUpdate(AllItems ? null : this); }
        protected internal virtual string GetDisplayName() => TObjectHelper.ClassName(this);
        protected internal virtual void SetDisplayName(string Value) => Changed(false);
        public string DisplayName { get => GetDisplayName(); set => SetDisplayName(value); }
        protected internal override MarshalByRefObject GetOwner() => FCollection;
        public override string GetNamePath() =>
            FCollection != null ? FCollection.GetNamePath() + "[" + Index + "]" : TObjectHelper.ClassName(this);
        /// <summary>The destructor's work: the item leaves its collection.</summary>
        public virtual void Destroy() { Collection = null; }
        public virtual void Dispose() => Destroy();
    }

    /// <summary>A list of TCollectionItems of one item class.</summary>
    public class TCollection : TPersistentObject, IEnumerable, IDisposable
    {
        internal readonly List<TCollectionItem> FItems = new List<TCollectionItem>();
        readonly TCollectionItem.__n60825413b35711fca7359582 FItemClass;
        int FUpdateCount, FNextID;
        public TCollection(TCollectionItem.__n60825413b35711fca7359582 ItemClass) { FItemClass = ItemClass; }
        public TCollectionItem.__n60825413b35711fca7359582 ItemClass => FItemClass;
        protected internal int UpdateCount => FUpdateCount;

        /// <summary>
        /// Any item is accepted. The VCL raises when Item is not of the collection's ItemClass, and
        /// this stub does no such check.
        /// </summary>
        internal void InsertItem(TCollectionItem Item)
        {
            FItems.Add(Item);
            Item.FCollection = this;
            Item.SetID(FNextID++);
            Notify(Item, TCollectionNotification.cnAdded);
            Changed();
        }
        internal void RemoveItem(TCollectionItem Item)
        {
            Notify(Item, TCollectionNotification.cnExtracting);
            FItems.Remove(Item);
            Item.FCollection = null;
            Changed();
        }
        internal void CallUpdate(TCollectionItem Item) => Update(Item);
        protected internal virtual void Notify(TCollectionItem Item, TCollectionNotification Action) { }
        protected internal virtual void Update(TCollectionItem Item) { }
        protected internal virtual void SetUpdateState(bool Updating) { if (!Updating) Changed(); }
        protected internal void Changed() { if (FUpdateCount == 0) Update(null); }

        public TCollectionItem Add() => (TCollectionItem)FItemClass.__n44d8890f883820620ec58307(this);
        public TCollectionItem Insert(int Index) { var i = Add(); i.Index = Index; return i; }
        public void Delete(int Index)
        {
            var item = get_Items(Index);
            Notify(item, TCollectionNotification.cnDeleting);
            TObjectHelper.Free(item);
            if (item.FCollection == this) RemoveItem(item);
        }
        public virtual void Clear()
        {
            if (FItems.Count == 0) return;
            BeginUpdate();
            try { while (FItems.Count > 0) Delete(FItems.Count - 1); }
            finally { EndUpdate(); }
        }
        public virtual void BeginUpdate() { if (FUpdateCount++ == 0) SetUpdateState(true); }
        public virtual void EndUpdate() { if (--FUpdateCount == 0) SetUpdateState(false); }
        public TCollectionItem FindItemID(int ID) { foreach (var i in FItems) if (i.ID == ID) return i; return null; }
        public int Count => FItems.Count;
        public TCollectionItem this[int Index] { get => get_Items(Index); set => set_Items(Index, value); }
        public TCollectionItem get_Items(int Index)
        {
            if (Index < 0 || Index >= FItems.Count) throw new EListError(Units.SysUtils.Format(Units.RTLConsts.SListIndexError, new object[] { Index }));
            return FItems[Index];
        }
        public void set_Items(int Index, TCollectionItem Value) => get_Items(Index).Assign(Value);
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TCollection c)
            {
                BeginUpdate();
                try { Clear(); foreach (var i in c.FItems) Add().Assign(i); }
                finally { EndUpdate(); }
            }
            else base.Assign(Source);
        }
        public MarshalByRefObject Owner() => GetOwner();
        /// <summary>
        /// The VCL gives the owner's name path, a dot, and the name of the owner's property that
        /// holds the collection. This stub gives only the owner's component name, or the owner's
        /// class name, with no property part.
        /// </summary>
        public override string GetNamePath()
        {
            var o = GetOwner();
            return o == null ? TObjectHelper.ClassName(this) : (o is Component c ? TComponentHelper.GetName(c) : TObjectHelper.ClassName(o));
        }
        public TCollectionEnumerator GetEnumerator() => new TCollectionEnumerator(this);
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        /// <summary>The destructor's work: the items are freed.</summary>
        public virtual void Destroy() => Clear();
        public virtual void Dispose() => Destroy();
    }

    /// <summary>Walks a collection's items.</summary>
    public class TCollectionEnumerator : IEnumerator
    {
        readonly TCollection FCollection; int FIndex = -1;
        public TCollectionEnumerator(TCollection ACollection) { FCollection = ACollection; }
        public virtual object GetCurrent() => FCollection.get_Items(FIndex);
        public virtual bool MoveNext() => ++FIndex < FCollection.Count;
        public object Current => GetCurrent();
        public void Reset() { FIndex = -1; }
    }

    /// <summary>Walks a list's items.</summary>
    public class TListEnumerator : IEnumerator
    {
        readonly TList FList; int FIndex = -1;
        public TListEnumerator(TList AList) { FList = AList; }
        public virtual object GetCurrent() => FList.get_Items(FIndex);
        public virtual bool MoveNext() => ++FIndex < FList.Count;
        public object Current => GetCurrent();
        public void Reset() { FIndex = -1; }
    }

    /// <summary>A collection that reports its owner.</summary>
    public class TOwnedCollection : TCollection
    {
        public class __n8a68af197ef94bce945cea73 : __na21253d601aa31a4612b438b
        {
            public static readonly __n8a68af197ef94bce945cea73 __nb235c1e93c71e7796b98d39c = new __n8a68af197ef94bce945cea73();
            public __n8a68af197ef94bce945cea73() { FInstanceTypeHandle = typeof(TOwnedCollection).TypeHandle; }
            public virtual object __n44d8890f883820620ec58307(MarshalByRefObject AOwner, TCollectionItem.__n60825413b35711fca7359582 ItemClass) =>
                Activator.CreateInstance(InstanceType(), new object[] { AOwner, ItemClass });
        }
        readonly MarshalByRefObject FOwner;
        public TOwnedCollection(MarshalByRefObject AOwner, TCollectionItem.__n60825413b35711fca7359582 ItemClass) : base(ItemClass) { FOwner = AOwner; }
        protected internal override MarshalByRefObject GetOwner() => FOwner;
    }

    /// <summary>An array of bits that grows as it is written.</summary>
    public class TBits : MarshalByRefObject
    {
        public class __n0cfe58c8a56b3e25b4682129 : __na21253d601aa31a4612b438b
        {
            public static readonly __n0cfe58c8a56b3e25b4682129 __nb235c1e93c71e7796b98d39c = new __n0cfe58c8a56b3e25b4682129();
            public __n0cfe58c8a56b3e25b4682129() { FInstanceTypeHandle = typeof(TBits).TypeHandle; }
        }
        readonly List<bool> FBits = new List<bool>();
        public int Size
        {
            get => FBits.Count;
            set { while (FBits.Count < value) FBits.Add(false); if (FBits.Count > value) FBits.RemoveRange(value, FBits.Count - value); }
        }
        /// <summary>
        /// An index at or past Size reads as false here, unlike the VCL, which raises EBitsError
        /// for any index outside the bits.
        /// </summary>
        public bool get_Bits(int Index) { if (Index < 0) throw new EBitsError(Units.RTLConsts.SBitsIndexError); return Index < FBits.Count && FBits[Index]; }
        public void set_Bits(int Index, bool Value) { if (Index < 0) throw new EBitsError(Units.RTLConsts.SBitsIndexError); if (Index >= Size) Size = Index + 1; FBits[Index] = Value; }
    }
    public class EBitsError : Exception { public EBitsError(string Msg) : base(Msg) { } }

    /// <summary>An action: something a control or menu item can run (OnExecute) and enable.</summary>
    public class TBasicAction : TComponentBase
    {
        public TNotifyEvent OnExecute;
        public TNotifyEvent OnUpdate;
        public TBasicAction(Component AOwner) : base(AOwner) { }
        public virtual bool Execute() { if (OnExecute == null) return false; OnExecute(this); return true; }
        public virtual bool Update() { if (OnUpdate == null) return false; OnUpdate(this); return true; }
    }
}

namespace Borland.Vcl.Units
{
    /// <summary>The unit Classes' routines: class registration for streaming and the IDE palette.</summary>
    public class Classes
    {
        static readonly Dictionary<string, TClass> classes = new Dictionary<string, TClass>(StringComparer.OrdinalIgnoreCase);
        /// <summary>What RegisterComponents recorded: the palette page of each class, in order.</summary>
        public static readonly List<KeyValuePair<string, TClass>> Palette = new List<KeyValuePair<string, TClass>>();

        /// <summary>
        /// A later class with the same name replaces the earlier one without error, unlike the VCL,
        /// which raises when a different class is already registered under that name. The key is
        /// the .NET type name, looked up ignoring case.
        /// </summary>
        public static void RegisterClass(TMetaClass AClass) { lock (classes) classes[AClass.InstanceType().Name] = TClass.From(AClass); }
        public static void RegisterClass(System.Type AClass) => RegisterClass(TClass.Of(AClass));
        public static void RegisterClasses(TMetaClass[] AClasses) { foreach (var c in AClasses) RegisterClass(c); }
        public static TClass GetClass(string AClassName) { lock (classes) return classes.TryGetValue(AClassName ?? "", out var c) ? c : null; }
        public static TClass FindClass(string ClassName) =>
            GetClass(ClassName) ?? throw new EClassNotFound(SysUtils.Format(RTLConsts.SClassNotFound, new object[] { ClassName }));
        /// <summary>
        /// The VCL hands RegisterComponents to a procedure the IDE installs and raises when none is
        /// set. This stub always records each class with its page in Palette and registers it
        /// through RegisterClass.
        /// </summary>
        public static void RegisterComponents(string Page, TMetaClass[] ComponentClasses)
        {
            foreach (var c in ComponentClasses) { RegisterClass(c); lock (Palette) Palette.Add(new KeyValuePair<string, TClass>(Page, TClass.From(c))); }
        }

    }
}
