/*
 * Walks a TFactValues table bucket by bucket, from the highest index down, and follows each
 * bucket's chain. The same walk gives values through the object-returning methods and keys through
 * the string-iterator interface. Reset sets FIndex to the table capacity and FCount to the table
 * count. NextEntry or HasMoreElements then moves FIndex down to the next non-empty bucket. FEntry
 * holds the entry to hand out next, and FOldEntry the one handed out last, which the Current
 * methods read.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using SolriRio.Common;
using SolriRio.Common.Units;

namespace SolriRio.AI.Inference
{
    public partial class TFactValueHashtableEnumerator : global::SolriRio.Common.IInterfaceIterator, global::SolriRio.Common.IStringIterator
    {
        /// <summary>
        /// Metaclass object for this type; the static class-info methods below take it as their
        /// Self argument.
        /// </summary>
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class TMetaClass : global::Borland.Delphi.TClass
        {
            public TMetaClass() { FInstanceTypeHandle = typeof(TFactValueHashtableEnumerator).TypeHandle; }
        }
        /// <summary>
        /// Next bucket index to scan, counting down; buckets at this index or above have already
        /// been read.
        /// </summary>
        internal int FIndex;
        internal global::SolriRio.AI.Inference.TFactValues FTable;
        internal global::SolriRio.AI.Inference.TFactValueHashtableEntry FEntry;
        /// <summary>
        /// Entries not yet handed out. Reset sets it to the table count, and each successful
        /// NextEntry lowers it by one.
        /// </summary>
        internal int FCount;
        internal global::SolriRio.AI.Inference.TFactValueHashtableEntry FOldEntry;

        /// <summary>
        /// Returns the pending entry, or loads the head of the next non-empty bucket first, then
        /// moves FEntry along the chain. With capacity 3, bucket 2 holding A then B, and bucket 0
        /// holding C, the calls return A, B, C, then null.
        /// </summary>
        protected internal global::SolriRio.AI.Inference.TFactValueHashtableEntry NextEntry()
        {
            global::SolriRio.AI.Inference.TFactValueHashtableEntry local_result;
            global::SolriRio.AI.Inference.TFactValueHashtableEntry local_betterResult;
            global::SolriRio.Common.TGHashtableEntry[] local_table;

            if (FEntry == null)
            {
                local_table = FTable.Table;
                while (FIndex > 0 && FEntry == null)
                    FEntry = local_table[--FIndex] as global::SolriRio.AI.Inference.TFactValueHashtableEntry;
            }

            local_result = FEntry;
            if (FEntry != null)
            {
                FEntry = (global::SolriRio.AI.Inference.TFactValueHashtableEntry)(local_result.Next);
                --FCount;
            }

            local_betterResult = local_result;
            // Set even when the result is null, so CurrentElement and CurrentKey throw once the
            // walk has run out.
            FOldEntry = local_betterResult;
            return local_betterResult;
        }

        protected internal global::SolriRio.AI.Inference.TFactValueHashtableEntry OldEntry
        {
            get { return FOldEntry; }
        }

        /// <summary>
        /// Remaining count, not the table size.
        /// </summary>
        public int GetCount()
        {
            return FCount;
        }

        /// <summary>
        /// Looks ahead without using up an element. It loads the next bucket head into FEntry, and
        /// the following NextEntry returns that entry. FCount is left as it is.
        /// </summary>
        public bool HasMoreElements()
        {
            if (FEntry != null)
                return true;

            global::SolriRio.Common.TGHashtableEntry[] local_table = FTable.Table;
            while (FIndex > 0)
            {
                FEntry = local_table[--FIndex] as global::SolriRio.AI.Inference.TFactValueHashtableEntry;
                if (FEntry != null)
                    return true;
            }

            return false;
        }

        bool SolriRio.Common.IStringIterator.HasMoreElements()
        {
            return HasMoreElements();
        }

        bool SolriRio.Common.IInterfaceIterator.HasMoreElements()
        {
            return HasMoreElements();
        }

        [return: Borland.Delphi.IInterface()]
        public object NextElement()
        {
            global::SolriRio.AI.Inference.TFactValueHashtableEntry local_e = NextEntry();
            if (local_e == null)
                throw new global::SolriRio.Common.EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), global::SolriRio.Common.Units.GHashTable.SNoElement));

            return local_e.Item;
        }

        [return: Borland.Delphi.IInterface()]
        public object CurrentElement()
        {
            if (OldEntry == null)
                throw new global::SolriRio.Common.EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), global::SolriRio.Common.Units.GHashTable.SNoElement));

            return OldEntry.Item;
        }

        public string CurrentKey()
        {
            if (OldEntry == null)
                throw new global::SolriRio.Common.EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), global::SolriRio.Common.Units.GHashTable.SNoElement));

            return ((SolriRio.Common.TGHashtableEntry)OldEntry).Key as string;
        }

        /// <summary>
        /// Through the string iterator, element calls give keys instead of values.
        /// </summary>
        string SolriRio.Common.IStringIterator.CurrentElement()
        {
            return CurrentKey();
        }

        public string NextKey()
        {
            global::SolriRio.AI.Inference.TFactValueHashtableEntry local_e = NextEntry();
            if (local_e == null)
                throw new global::SolriRio.Common.EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), global::SolriRio.Common.Units.GHashTable.SNoElement));

            return ((SolriRio.Common.TGHashtableEntry)local_e).Key as string;
        }

        string SolriRio.Common.IStringIterator.NextElement()
        {
            return NextKey();
        }

        /// <summary>
        /// Starts a fresh walk. FIndex starts at the capacity because each bucket read lowers it
        /// before indexing, so the first bucket read is Capacity - 1.
        /// </summary>
        public void Reset()
        {
            FEntry = null;
            FOldEntry = null;
            FIndex = (int)(FTable.Capacity);
            FCount = FTable.Count;
        }

        void SolriRio.Common.IStringIterator.Reset()
        {
            Reset();
        }

        void SolriRio.Common.IInterfaceIterator.Reset()
        {
            Reset();
        }

        /// <summary>
        /// Keeps a reference to the table rather than a copy. The walk reads the live bucket array
        /// and chains.
        /// </summary>
        public TFactValueHashtableEnumerator([System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.TFactValues ATable)
        {
            FTable = ATable;
            Reset();
        }

        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get { return GetCount(); }
        }

        /// <summary>
        /// The class-info methods below all pass this object, or the metaclass cast to TClass, to
        /// TObjectHelper.
        /// </summary>
        public void Free()
        {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.TClass))]
        public global::Borland.Delphi.TClass ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethod(4u)]
        public static System.String ClassName(global::SolriRio.AI.Inference.TFactValueHashtableEnumerator.TMetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName((global::Borland.Delphi.TClass)Self);
        }

        [Borland.Delphi.TMethod(4u)]
        public static bool ClassNameIs(global::SolriRio.AI.Inference.TFactValueHashtableEnumerator.TMetaClass Self, [System.Runtime.InteropServices.In] System.String Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs((global::Borland.Delphi.TClass)Self, Name);
        }

        [Borland.Delphi.TMethod(4u)]
        [return: Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.TClass))]
        public static global::Borland.Delphi.TClass ClassParent(global::SolriRio.AI.Inference.TFactValueHashtableEnumerator.TMetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent((global::Borland.Delphi.TClass)Self);
        }

        [Borland.Delphi.TMethod(4u)]
        public static global::System.Type ClassInfo(global::SolriRio.AI.Inference.TFactValueHashtableEnumerator.TMetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo((global::Borland.Delphi.TClass)Self);
        }

        [Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(global::SolriRio.AI.Inference.TFactValueHashtableEnumerator.TMetaClass Self, global::Borland.Delphi.TClass AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom((global::Borland.Delphi.TClass)Self, AClass);
        }

        [Borland.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(global::SolriRio.AI.Inference.TFactValueHashtableEnumerator.TMetaClass Self, [System.Runtime.InteropServices.In] System.String AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress((global::Borland.Delphi.TClass)Self, AName);
        }

        [Borland.Delphi.TMethod(4u)]
        public static System.String MethodName(global::SolriRio.AI.Inference.TFactValueHashtableEnumerator.TMetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName((global::Borland.Delphi.TClass)Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TFactValueHashtableEnumerator()
        {
            // Forces the IEFacts unit's type initializer to run before this class is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEFacts).TypeHandle);
        }
    }
}
