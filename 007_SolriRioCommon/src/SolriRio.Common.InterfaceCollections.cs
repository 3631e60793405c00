/*
 * Enumerates the entries of an interface-keyed hashtable and of a string-keyed hashtable by
 * walking the table's bucket array from the top index down to zero and following each bucket's
 * chain through Next. Both enumerators share one cursor scheme: FIndex is the next bucket to
 * probe, FEntry is the entry waiting to be returned, FOldEntry is the last one returned and FCount
 * counts down the entries still to come. HasMoreElements or NextEntry first moves FIndex to a
 * filled bucket. NextEntry then hands out FEntry and steps along its chain. The Current and Next
 * methods read the key or the item from the entry returned. A string-hashtable entry type that
 * drops its item on Dispose and a plain three-field record type complete the set.
 */
using Borland.Delphi;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi.Units;
using SolriRio.Common.Units;

namespace SolriRio.Common {
    [TUnitNameAttribute("SolriRio.Common.InterfaceCollections")]
    public partial class TIHashtableEnumerator : IInterfaceIterator, IIterator {
        [return: IInterface]
        public System.Object GetCurrent()
        {
            // Goes through the public CurrentElement, so Current yields the item of the entry last
            // returned, not its key, and throws EGHashtableError before the first successful
            // MoveNext.
            return CurrentElement();
        }
        /// <summary>
        /// HasMoreElements only positions the cursor; the following NextElement consumes the entry,
        /// which both sets FOldEntry for Current and lowers FCount. On false nothing is consumed
        /// and FOldEntry keeps the last entry.
        /// </summary>
        public bool MoveNext()
        {
            bool _result = HasMoreElements();
            if (_result) NextElement();
            return _result;
        }
        [System.ComponentModel.Browsable(false), IInterface]
        public Object Current
        {
            [return: IInterface]
            get { return GetCurrent(); }
        }
        /// <summary>
        /// The table being walked; the enumerator reads its Table, Capacity and Count and never
        /// writes to it.
        /// </summary>
        internal TIHashTable FTable;
        /// <summary>
        /// Nested metaclass that records this enumerator's type handle; the static class-level
        /// methods below take it as Self.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TIHashtableEnumerator).TypeHandle; } }
        /// <summary>
        /// Next bucket index to probe. It counts down from Capacity, so probing is always done on
        /// FIndex after it has been lowered by one, and 0 means every bucket has been visited.
        /// </summary>
        internal int FIndex;
        /// <summary>
        /// Entry to return next, or null when the current chain is used up and the next bucket must
        /// be searched.
        /// </summary>
        internal TIHashtableEntry FEntry;
        /// <summary>
        /// Entries not yet returned: set to the table's Count on Reset and lowered once for each
        /// entry handed out.
        /// </summary>
        internal int FCount;
        /// <summary>
        /// Entry handed out by the most recent NextEntry call; null after Reset or once NextEntry
        /// has found nothing.
        /// </summary>
        internal TIHashtableEntry FOldEntry;
        /// <summary>
        /// Returns the pending entry, or null when no buckets remain, and records the result in
        /// FOldEntry either way, so a failed call also clears what CurrentElement and CurrentKey
        /// can read.
        /// </summary>
        protected internal TIHashtableEntry NextEntry() {
            TIHashtableEntry entry, result;
            TGHashtableEntry[] table;
            if (this.FEntry == null) {
                table = this.FTable.Table;
                // The body lowers FIndex before the step loads table[FIndex], so with FIndex at 4
                // the probes go to 3, 2, 1, 0. The as cast turns a bucket head of any other entry
                // type into null, which is then skipped like an empty bucket.
                for (; this.FIndex > 0 && this.FEntry == null; this.FEntry = table[this.FIndex] as TIHashtableEntry) {
                    this.FIndex = checked((int) (this.FIndex - 1));
                };
            };
            entry = this.FEntry;
            if (this.FEntry != null) {
                // A hard cast, unlike the as cast used on bucket heads. FCount only drops when an
                // entry is actually returned.
                this.FEntry =  (TIHashtableEntry)  entry.Next;
                this.FCount = checked((int) (this.FCount - 1));
            };
            result = entry;
            this.FOldEntry = result;
            return result;
        }
        protected internal int GetCount() {
            return (int) this.FCount;
        }
        protected internal TIHashtableEntry OldEntry {
            get {
                return this.FOldEntry;
            }
        }
        [BrowsableAttribute(false)]
        public int Count {
            get {
                return (int) this.GetCount();
            }
        }
        /// <summary>
        /// Example with Capacity 4, bucket 2 holding A then B, and bucket 0 holding C: the probes
        /// find null at 3 and A at 2. After A and B are consumed, the probes find null at 1 and C
        /// at 0. After C is consumed, FIndex is 0 and the result is false. Repeated calls without
        /// consuming do not skip entries, because a non-null FEntry returns true at once.
        /// </summary>
        public bool HasMoreElements() {
            if (this.FEntry != null) {
                return true;
            };
            TGHashtableEntry[] table = this.FTable.Table;
            while (this.FIndex > 0) {
                FIndex = checked((int) (this.FIndex - 1));
                FEntry = table[this.FIndex] as TIHashtableEntry;
                if (this.FEntry != null) {
                    return true;
                };
            };
            return false;
        }
        bool IIterator.HasMoreElements() {
            return this.HasMoreElements();
        }
        bool IInterfaceIterator.HasMoreElements() {
            return this.HasMoreElements();
        }
        /// <summary>
        /// Calling it without HasMoreElements is fine, because NextEntry does its own bucket
        /// search. Past the end it throws EGHashtableError, with the message loaded from the
        /// GHashTable resource, instead of returning null.
        /// </summary>
        [return: Borland.Delphi.IInterface]
        public object NextElement() {
            TIHashtableEntry Result = NextEntry();
            if (Result == null) {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), @"SolriRio.Common.GHashTable:SNoElement"));
            };
            return Result.Item;
        }
        [return: Borland.Delphi.IInterface]
        public object CurrentElement() {
            if (this.OldEntry == null) {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), @"SolriRio.Common.GHashTable:SNoElement"));
            };
            return this.OldEntry.Item;
        }
        public object CurrentKey() {
            if (this.OldEntry == null) {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), @"SolriRio.Common.GHashTable:SNoElement"));
            };
            return this.OldEntry.Key;
        }
        /// <summary>
        /// Through IIterator the element is the key, while the public CurrentElement and
        /// IInterfaceIterator give the item.
        /// </summary>
        object IIterator.CurrentElement() {
            return this.CurrentKey();
        }
        public object NextKey() {
            TIHashtableEntry Result = NextEntry();
            if (Result == null) {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), @"SolriRio.Common.GHashTable:SNoElement"));
            };
            return Result.Key;
        }
        /// <summary>
        /// Like CurrentElement above, the IIterator view steps through keys rather than items.
        /// </summary>
        object IIterator.NextElement() {
            return this.NextKey();
        }
        /// <summary>
        /// Must run before enumeration starts, which the constructor does. Calling it again
        /// restarts from the top bucket and re-reads Capacity and Count, so a walk begun after the
        /// table changed matches its new size.
        /// </summary>
        public void Reset() {
            this.FEntry = null;
            this.FOldEntry = null;
            this.FIndex =  (int)  this.FTable.Capacity;
            this.FCount = (int) this.FTable.Count;
        }
        void IIterator.Reset() {
            this.Reset();
        }
        void IInterfaceIterator.Reset() {
            this.Reset();
        }
        /// <summary>
        /// Reset reads FTable, so the table has to be assigned first.
        /// </summary>
        public TIHashtableEnumerator([In] TIHashTable ATable) {
            this.FTable =  (TIHashTable) ATable;
            this.Reset();
        }
        public void Free() {
            TObjectHelper.Free(this);
        }
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        /// <summary>
        /// Class-level helpers that forward the metaclass to TObjectHelper and do not use any
        /// enumerator state.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string ClassName(MetaClass Self) {
            return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4u)]
        public static Type ClassInfo(MetaClass Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Runs the InterfaceCollections unit's class constructor before this type is first used,
        /// so the unit's own setup is done by then.
        /// </summary>
        static TIHashtableEnumerator() {
            RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.InterfaceCollections).TypeHandle);
        }
    }

    /// <summary>
    /// String-keyed hashtable entry holding an interface reference as its item.
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.InterfaceCollections")]
    public class TIStringHashtableEntry : TGStringHashtableEntry, IDisposable {
        /// <summary>
        /// Set on the first Dispose so that later calls do nothing.
        /// </summary>
        protected internal bool Disposed_;
        /// <summary>
        /// Only releases the item reference. The key and the chain link stay set, so the entry may
        /// still sit in a bucket.
        /// </summary>
        public virtual void Dispose() {
            if (!this.Disposed_) {
                this.FItem = (object) null;
                this.Disposed_ = true;
            };
        }
        /// <summary>
        /// Reads and writes FItem directly with no Disposed_ check, so after Dispose it reads null
        /// until a new item is assigned.
        /// </summary>
        [BrowsableAttribute(true)]
        [Borland.Delphi.IInterface]
        public object Item {
            [return: Borland.Delphi.IInterface]
            get {
                return this.FItem;
            }
            [param: Borland.Delphi.IInterface]
            set {
                this.FItem = value;
            }
        }
        static TIStringHashtableEntry() {
            RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.InterfaceCollections).TypeHandle);
        }
    }

    [TUnitNameAttribute("SolriRio.Common.InterfaceCollections")]
    public partial class TIStringHashtableEnumerator : IInterfaceIterator, IStringIterator {
        /// <summary>
        /// Same cursor fields and countdown as the interface enumerator, here typed for
        /// string-hashtable entries.
        /// </summary>
        internal TIStringHashTable FTable;
        [CLSCompliant(false), ComVisible(false)]
        public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TIStringHashtableEnumerator).TypeHandle; } }
        internal int FIndex;
        internal TIStringHashtableEntry FEntry;
        internal int FCount;
        internal TIStringHashtableEntry FOldEntry;
        /// <summary>
        /// Same bucket search and chain step as the interface version. A bucket head that is not a
        /// TIStringHashtableEntry is treated as empty.
        /// </summary>
        protected internal TIStringHashtableEntry NextEntry() {
            TIStringHashtableEntry entry, result;
            TGHashtableEntry[] table;
            if (this.FEntry == null) {
                table = this.FTable.Table;
                for (; this.FIndex > 0 && this.FEntry == null; this.FEntry = table[this.FIndex] as TIStringHashtableEntry) {
                    this.FIndex = checked((int) (this.FIndex - 1));
                };
            };
            entry = this.FEntry;
            if (this.FEntry != null) {
                this.FEntry =  (TIStringHashtableEntry)  entry.Next;
                this.FCount = checked((int) (this.FCount - 1));
            };
            result = entry;
            this.FOldEntry = result;
            return result;
        }
        protected internal int GetCount() {
            return (int) this.FCount;
        }
        protected internal TIStringHashtableEntry OldEntry {
            get {
                return this.FOldEntry;
            }
        }
        [BrowsableAttribute(false)]
        public int Count {
            get {
                return (int) this.GetCount();
            }
        }
        /// <summary>
        /// Lowers FIndex until a bucket holds an entry and leaves that entry in FEntry. It returns
        /// true without moving the cursor when an entry is already pending.
        /// </summary>
        public bool HasMoreElements() {
            if (this.FEntry != null) {
                return true;
            };
            TGHashtableEntry[] table = this.FTable.Table;
            while (this.FIndex > 0) {
                FIndex = checked((int) (this.FIndex - 1));
                FEntry = table[this.FIndex] as TIStringHashtableEntry;
                if (this.FEntry != null) {
                    return true;
                };
            };
            return false;
        }
        bool IStringIterator.HasMoreElements() {
            return this.HasMoreElements();
        }
        bool IInterfaceIterator.HasMoreElements() {
            return this.HasMoreElements();
        }
        [return: Borland.Delphi.IInterface]
        public object NextElement() {
            TIStringHashtableEntry Result = NextEntry();
            if (Result == null) {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), @"SolriRio.Common.GHashTable:SNoElement"));
            };
            return Result.Item;
        }
        [return: Borland.Delphi.IInterface]
        public object CurrentElement() {
            if (this.OldEntry == null) {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), @"SolriRio.Common.GHashTable:SNoElement"));
            };
            return this.OldEntry.Item;
        }
        /// <summary>
        /// The as cast returns null for a key that is not a string, instead of throwing.
        /// </summary>
        public string CurrentKey() {
            if (this.OldEntry == null) {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), @"SolriRio.Common.GHashTable:SNoElement"));
            };
            return this.OldEntry.Key as string;
        }
        /// <summary>
        /// The IStringIterator view yields keys, while the IInterfaceIterator view and the public
        /// CurrentElement yield items.
        /// </summary>
        string IStringIterator.CurrentElement() {
            return this.CurrentKey();
        }
        public string NextKey() {
            TIStringHashtableEntry Result = NextEntry();
            if (Result == null) {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), @"SolriRio.Common.GHashTable:SNoElement"));
            };
            return Result.Key as string;
        }
        string IStringIterator.NextElement() {
            return this.NextKey();
        }
        /// <summary>
        /// Rewinds FIndex to Capacity so the first probe lands on the last bucket, Capacity minus
        /// 1, and refreshes FCount from the table's Count.
        /// </summary>
        public void Reset() {
            this.FEntry = null;
            this.FOldEntry = null;
            this.FIndex =  (int)  this.FTable.Capacity;
            this.FCount = (int) this.FTable.Count;
        }
        void IStringIterator.Reset() {
            this.Reset();
        }
        void IInterfaceIterator.Reset() {
            this.Reset();
        }
        public TIStringHashtableEnumerator([In] TIStringHashTable ATable) {
            this.FTable =  (TIStringHashTable) ATable;
            this.Reset();
        }
        public void Free() {
            TObjectHelper.Free(this);
        }
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        [TMethodAttribute(4u)]
        public static string ClassName(MetaClass Self) {
            return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4u)]
        public static Type ClassInfo(MetaClass Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static TIStringHashtableEnumerator() {
            RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.InterfaceCollections).TypeHandle);
        }
    }

    /// <summary>
    /// Auto layout lets the runtime order the three fields as it likes, so the struct has no fixed
    /// memory layout for interop.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    public struct TIStringItem {
        public string FString;
        public object FObject;
        public object FData;
        /// <summary>
        /// Makes the InterfaceCollections unit's class constructor run before this struct's statics
        /// are first touched.
        /// </summary>
        static TIStringItem() {
            RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.InterfaceCollections).TypeHandle);
        }
    }
}
