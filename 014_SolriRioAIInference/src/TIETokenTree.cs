/*
 * Stores Rete tokens in a fixed number of hash buckets so they can be found again by a key taken
 * from each token. Add and Remove derive the key the same way: from the token's sort code, or from
 * a fact or fact element picked by TokenIndex, FactIndex and SubIndex. Both reach the bucket
 * through the indexer, which reduces the key modulo Hash. Buckets start out null and Add creates
 * them on demand. Count, Empty and the LowIndex/HighIndex range of used buckets are kept alongside
 * the buckets.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common.Units;

namespace SolriRio.AI.Inference
{
    public partial class TIETokenTree : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Maps any int onto a bucket index in 0..Hash-1, so Hash must be nonzero. For Hash 10, 23
        /// gives 3, and -23 gives -3 and then 3. With AllowNilBucket false an empty slot gets a new
        /// list; otherwise a null slot returns null.
        /// </summary>
        internal TInterfaceList GetTokens(int Index)
        {
            Index %= Hash;
            if (Index < 0)
                Index = 0 - Index;

            if (!AllowNilBucket && (Buckets[Index] == null))
                Buckets[Index] = new TInterfaceList();

            return Buckets[Index] as TInterfaceList;
        }

        protected internal virtual string GetToFactsString()
        {
            string Result = "";
            // Concatenates the facts string of every token and ends each non-empty bucket with a
            // newline. Null and empty buckets add nothing.
            for (int Bucket = 0; Bucket <= Buckets.Count - 1; Bucket++)
            {
                if (Buckets[Bucket] != null)
                {
                    TInterfaceList BucketList = (TInterfaceList)Buckets[Bucket];
                    for (int Item = 0; Item <= BucketList.Count - 1; Item++)
                        Result += ((IReteToken)BucketList[Item]).ToFactsString;
                    if (BucketList.Count > 0)
                        Result += RSConstants.NewLineString;
                }
            }

            return Result;
        }

        protected internal TObjectList Buckets => FBuckets;

        protected internal int TokenIndex => FTokenIndex;

        protected internal string FactIndex => FFactIndex;

        protected internal int SubIndex => FSubIndex;

        protected internal bool UseHashCode
        {
            get => FUseHashCode;
            set => FUseHashCode = value;
        }

        public TIETokenTree(int AHash, int ATokenIndex, int ASubIndex, string AFactIndex, bool UseHash)
            : base()
        {
            // The bucket list is sized to Hash up front with every slot null, so GetTokens can
            // index any reduced key.
            FBuckets = new TObjectList();
            FAllowNilBucket = true;
            FHash = AHash;
            FBuckets.Count = AHash;
            FTokenIndex = ATokenIndex;
            FFactIndex = AFactIndex;
            FSubIndex = ASubIndex;
            FUseHashCode = UseHash;
            // HighIndex starts below any valid bucket and LowIndex above, so the first Add sets
            // both to its bucket.
            FHighIndex = -1;
            FLowIndex = Hash + 1;
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FBuckets.Free();
                FBuckets = null;
                Disposed_ = true;
            }
        }

        public virtual void Clear()
        {
            // Buckets are emptied but kept allocated, so later Adds reuse them, and both bounds
            // return to their unset values.
            if (!Empty)
            {
                for (int ListIndex = 0; ListIndex <= Buckets.Count - 1; ListIndex++)
                    if (Buckets[ListIndex] != null)
                        this[ListIndex].Clear();

                FEmpty = true;
                FCount = 0;
                FHighIndex = -1;
                FLowIndex = Hash + 1;
            }
        }

        public virtual bool Add([In] IReteToken Token)
        {
            int HashCode;

            // Key selection here must match Remove's exactly, or Remove would look for a token in
            // a different bucket than the one it was stored in.
            if (UseHashCode)
                HashCode = Token.SortCode;
            else if (string.IsNullOrEmpty(FactIndex))
                HashCode = Token[TokenIndex].ID;
            else if (SubIndex == -1)
                // Fact is an atom
                HashCode = Token[TokenIndex][FactIndex].HashCode;
            else
                HashCode = Token[TokenIndex][FactIndex].AsList[SubIndex].HashCode;

            if (HashCode < 0)
                HashCode = 0 - HashCode;

            TInterfaceList TokenList;
            // AllowNilBucket is switched off only for this lookup, so a missing bucket gets
            // created, and it is then restored.
            if (AllowNilBucket)
            {
                AllowNilBucket = false;
                TokenList = this[HashCode];
                AllowNilBucket = true;
            }
            else
                TokenList = this[HashCode];

            // The key is reduced again because the stored key stays unreduced. For example, Hash
            // 10 and key 37 put the token in bucket 7, and on the first Add both LowIndex and
            // HighIndex become 7.
            HashCode %= Hash;
            if (HashCode < 0)
                HashCode = 0 - HashCode;
            if (HashCode < LowIndex)
                FLowIndex = HashCode;
            if (HashCode > HighIndex)
                FHighIndex = HashCode;

            // A token that Equals one already in its bucket is rejected: Add returns false and
            // Count is unchanged.
            for (int ListIndex = 0; ListIndex <= TokenList.Count - 1; ListIndex++)
                if (((IReteToken)TokenList[ListIndex]).Equals(Token))
                    return false;

            TokenList.Add(Token);
            FCount++;
            FEmpty = false;

            return true;
        }

        public virtual bool Remove([In] IReteToken Token)
        {
            int HashCode;

            if (UseHashCode)
                HashCode = Token.SortCode;
            else if (string.IsNullOrEmpty(FactIndex))
                HashCode = Token[TokenIndex].ID;
            else if (SubIndex == -1)
                // Fact is an atom
                HashCode = Token[TokenIndex][FactIndex].HashCode;
            else
                HashCode = Token[TokenIndex][FactIndex].AsList[SubIndex].HashCode;

            if (HashCode < 0)
                HashCode = 0 - HashCode;

            // Unlike Add, this lookup keeps AllowNilBucket as set, so a missing bucket yields null
            // and Remove returns false. LowIndex and HighIndex are not narrowed on removal.
            TInterfaceList TokenList = this[HashCode];
            bool Result = false;
            if (TokenList != null)
                for (int ListIndex = 0; ListIndex <= TokenList.Count - 1; ListIndex++)
                    if (((IReteToken)TokenList[ListIndex]).Equals(Token))
                    {
                        TokenList.Delete(ListIndex);
                        FCount--;
                        Result = true;
                        break;
                    }

            return Result;
        }

        public override string ToString()
        {
            string Result = "";

            // Unlike ToFactsString, this adds a newline for every non-null bucket, empty ones
            // included.
            for (int Bucket = 0; Bucket <= Buckets.Count - 1; Bucket++)
                if (Buckets[Bucket] != null)
                {
                    TInterfaceList BucketList = Buckets[Bucket] as TInterfaceList;
                    for (int Item = 0; Item <= BucketList.Count - 1; Item++)
                        Result += ((IReteToken)BucketList[Item]).ToString();
                    Result += RSConstants.NewLineString;
                }

            return Result;
        }

        #region Properties

        [Browsable(false)]
        public int Count => FCount;

        [Browsable(false)]
        public int Hash => FHash;

        [Browsable(false)]
        public bool Empty => FEmpty;

        [Browsable(false)]
        public int HighIndex => FHighIndex;

        [Browsable(false)]
        public int LowIndex => FLowIndex;

        [Browsable(false)]
        [IndexerName("Tokens")]
        public TInterfaceList this[int Index] => GetTokens(Index);

        [Browsable(false)]
        public string AsString => ToString();

        [Browsable(false)]
        public string ToFactsString => GetToFactsString();

        [Browsable(true)]
        [DefaultValue((short)-1)]
        public bool AllowNilBucket
        {
            get => FAllowNilBucket;
            set => FAllowNilBucket = value;
        }

        #endregion Properties
    }
}
