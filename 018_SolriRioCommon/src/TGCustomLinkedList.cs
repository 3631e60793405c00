/*
 * Keeps a singly linked chain of nodes from Head to Tail with a stored count and a cursor
 * (LastAccessedNode plus LastAccessedIndex). Indexed lookups and the Reset, EndOfList and Next
 * walk use that cursor to continue forward instead of restarting at Head. Insert, Delete, SetNode
 * and Clear relink nodes, adjust FCount and then call Change, which drops the cached index and
 * raises OnChange unless BeginUpdate calls are still open. In this class Add, AddNode and
 * AddLinkedList all reach Insert, and Find supplies the predecessor needed to unlink or relink a
 * node.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.Common
{
    public partial class TGCustomLinkedList : MarshalByRefObject, IDisposable, __n55dcf512b8b3d981086a5e3e
    {
        #region IsEmpty
        internal bool IsEmpty()
        {
            return Count == 0;
        }
        #endregion

        #region GetItem
        internal object GetItem(int Index)
        {
            return GetNode(Index).Item;
        }
        #endregion

        #region GetEndOfList
        internal bool GetEndOfList()
        {
            // The cursor is null before the first Reset, after Next has passed the Tail, and after
            // Reset on an empty list, so all three read as end of list.
            return LastAccessedNode == null;
        }
        #endregion

        #region GetNext
        internal TSQNode GetNext()
        {
            // Walking past the end throws here rather than returning null, so callers must test
            // EndOfList before each Next.
            if (LastAccessedNode == null)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SEndOfList"));
            TSQNode Result = LastAccessedNode;
            // The index moves one ahead of the returned node: after Reset and one Next, the cursor
            // index is 1 while the returned node sits at position 0.
            FLastAccessedIndex = checked(FLastAccessedIndex + 1);
            LastAccessedNode = LastAccessedNode.Next;
            return Result;
        }
        #endregion

        #region SetItem
        internal void SetItem(int Index, object Value)
        {
            GetNode(Index).Item = Value;
        }
        #endregion

        #region Change
        protected internal virtual void Change()
        {
            // Every change marks the cached index as unknown, even inside BeginUpdate, so the next
            // GetNode starts its walk from Head.
            FLastAccessedIndex = -1;
            // OnChange fires only when no BeginUpdate is outstanding; changes made while the count
            // is above zero are reported once by EndUpdate.
            if (FUpdateCount <= 0 && !(FOnChange == null))
                FOnChange(this);
        }
        #endregion

        #region GetNode
        protected internal virtual TSQNode GetNode(int Index)
        {
            if (Index < 0 || Index >= Count)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SInvalidIndex"));
            TSQNode Result;
            // If the cursor is valid and not past the target, the walk starts at the cursor. For
            // example, with a cached index of 3 and a request for 5, it starts at node 3 and steps
            // 2 times. Otherwise it starts at Head and steps Index times.
            if (LastAccessedIndex > -1 && LastAccessedIndex <= Index)
            {
                Result = LastAccessedNode;
                int RequestedIndex = Index;
                Index = checked(Index - LastAccessedIndex);
                // The cursor index is updated before the walk, and the cursor node is updated
                // after it, so both end on the requested node.
                LastAccessedIndex = RequestedIndex;
            }
            else
            {
                Result = Head;
                LastAccessedIndex = Index;
            }
            if (Index > 0)
                do
                {
                    Result = Result.Next;
                    Index = checked(Index - 1);
                } while (Index > 0);
            LastAccessedNode = Result;
            return Result;
        }
        #endregion

        #region SetNode
        protected internal virtual void SetNode(int Index, TSQNode Value)
        {
            TSQNode N;
            TSQNode P;
            N = GetNode(Index);
            // Passing the node already at Index does nothing: no relink, no free and no Change.
            if (!object.Equals(Value, N))
            {
                // Value takes over the old node's successor and its predecessor link (or Head), so
                // Count stays the same. The old node is freed, so callers must not keep using it.
                Value.Next = N.Next;
                // Find is called while N is still linked. It returns null when N is Head, and in
                // that case Value becomes the new Head.
                P = Find(N);
                if (P == null)
                    FHead = Value;
                else
                    P.Next = Value;
                if (object.Equals(Tail, N))
                    Tail = Value;
                N.Free();
                Change();
            }
        }
        #endregion

        #region Tail
        protected internal TSQNode Tail
        {
            get
            {
                return FTail;
            }
            set
            {
                FTail = value;
            }
        }
        #endregion

        #region Head
        protected internal TSQNode Head
        {
            get
            {
                return FHead;
            }
            set
            {
                FHead = value;
            }
        }
        #endregion

        #region this[]
        [IndexerName("Item")]
        protected internal object this[int Index]
        {
            get
            {
                return GetItem(Index);
            }
            set
            {
                SetItem(Index, value);
            }
        }
        #endregion

        #region LastAccessedIndex
        protected internal int LastAccessedIndex
        {
            get
            {
                return FLastAccessedIndex;
            }
            set
            {
                FLastAccessedIndex = value;
            }
        }
        #endregion

        #region LastAccessedNode
        protected internal TSQNode LastAccessedNode
        {
            get
            {
                return FLastAccessedNode;
            }
            set
            {
                FLastAccessedNode = value;
            }
        }
        #endregion

        #region Node[]
        protected internal TSQNode get_Node(int Index)
        {
            return GetNode(Index);
        }

        protected internal void set_Node(int Index, TSQNode Value)
        {
            SetNode(Index, Value);
        }
        #endregion

        #region UpdateCount
        protected internal int UpdateCount
        {
            get
            {
                return FUpdateCount;
            }
            set
            {
                FUpdateCount = value;
            }
        }
        #endregion

        #region AddLinkedList
        public virtual void AddLinkedList(TGCustomLinkedList LinkedList)
        {
            TSQNode Temp;
            BeginUpdate();
            try
            {
                Temp = LinkedList.Head;
                // Remaining caps the copy at the source's Count, even if the source chain has more
                // linked nodes.
                int Remaining = LinkedList.Count;
                if (Temp != null)
                    do
                    {
                        // Each source node is copied through NewNode and Assign rather than being
                        // relinked, so the source list keeps its own nodes.
                        TSQNode Node = NewNode();
                        Node.Assign(Temp);
                        AddNode(Node);
                        Temp = Temp.Next;
                        Remaining = checked(Remaining - 1);
                    } while (Temp != null && Remaining > 0);
            }
            finally
            {
                EndUpdate();
            }
        }
        #endregion

        #region Assign
        public virtual void Assign(MarshalByRefObject Source)
        {
            // Assigning from a linked list or a TList replaces the current contents. Any other
            // source is passed to TPersistentHelper.
            if (Source is TGCustomLinkedList)
            {
                // The outer BeginUpdate covers both Clear and the copy, so OnChange fires once at
                // the end instead of once per node.
                BeginUpdate();
                try
                {
                    Clear();
                    AddLinkedList(Source as TGCustomLinkedList);
                }
                finally
                {
                    EndUpdate();
                }
            }
            else
                if (Source is TList)
            {
                BeginUpdate();
                try
                {
                    Clear();
                    TList SourceList = Source as TList;
                    // TList entries are added as item values through Add, each in a new node made
                    // by NewNode.
                    for (int i = 0; i < SourceList.Count; i++)
                        Add(SourceList.get_Items(i));
                }
                finally
                {
                    EndUpdate();
                }
            }
            else
                TPersistentHelper.Assign(this, Source);
        }
        #endregion

        #region BeginUpdate
        public virtual void BeginUpdate()
        {
            // BeginUpdate calls nest. Each one needs a matching EndUpdate before OnChange fires
            // again.
            FUpdateCount = checked(FUpdateCount + 1);
        }
        #endregion

        #region Clear
        public virtual void Clear()
        {
            TSQNode Node;
            Node = Head;
            if (Node != null)
                do
                {
                    // Head is advanced before the node is freed, so the chain is never left
                    // pointing at a freed node.
                    Head = Node.Next;
                    FCount = checked(FCount - 1);
                    Node.Free();
                    Node = Head;
                } while (Node != null);
            Head = null;
            Tail = null;
            LastAccessedIndex = -1;
            Change();
        }
        #endregion

        #region EndUpdate
        public virtual void EndUpdate()
        {
            // The counter never goes below zero. An extra EndUpdate at zero still calls Change and
            // so raises OnChange.
            if (FUpdateCount > 0)
                FUpdateCount = checked(FUpdateCount - 1);
            if (FUpdateCount == 0)
                Change();
        }
        #endregion

        #region Create
        public TGCustomLinkedList()
        {
            TPersistentHelper.Create(this);
            // An index of -1 means no cached position, so the first GetNode walks from Head.
            FLastAccessedIndex = -1;
        }
        #endregion

        #region Dispose
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // The handler is cleared before Clear so that disposing raises no OnChange. The
                // Disposed_ flag makes later calls do nothing.
                FOnChange = null;
                Clear();
                Disposed_ = true;
            }
        }
        #endregion

        #region Add
        public TSQNode Add(object AnObject)
        {
            TSQNode Result = NewNode();
            Result.Item = AnObject;
            AddNode(Result);
            return Result;
        }
        #endregion

        #region AddNode
        public virtual TSQNode AddNode(TSQNode ANode)
        {
            // A null BeforeNode makes Insert append at the Tail.
            return Insert(ANode, null);
        }
        #endregion

        #region Delete
        public virtual void Delete(TSQNode ANode)
        {
            if (ANode == null)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SInvalidIndex"));
            // Find throws if ANode is not in this list, so nothing is unlinked for a foreign node.
            // It returns ANode's predecessor, or null when ANode is Head.
            TSQNode Temp = Find(ANode);
            // If the cursor was on the deleted node, it moves to the successor before the node is
            // freed.
            if (object.Equals(ANode, LastAccessedNode))
                LastAccessedNode = ANode.Next;
            if (Temp == null)
            {
                FHead = ANode.Next;
                // Deleting the only node empties both ends: Head becomes ANode.Next, which is
                // null, and Tail is cleared here.
                if (object.Equals(Tail, ANode))
                    FTail = null;
            }
            else
            {
                Temp.Next = ANode.Next;
                if (object.Equals(Tail, ANode))
                    FTail = Temp;
            }
            ANode.Free();
            FCount = checked(FCount - 1);
            // Reset puts the cursor back at Head with index 0, and Change then sets the index to
            // -1, so a Next walk in progress restarts.
            Reset();
            Change();
        }
        #endregion

        #region Find
        public virtual TSQNode Find(TSQNode ANode)
        {
            TSQNode Result = null;
            // Find throws on an empty list, a null node or a node that is not present. A null
            // result means ANode is Head, not that it was missing.
            if (Count == 0)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
            if (ANode == null)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SInvalidIndex"));
            Result = Head;
            TSQNode Temp = null;
            // Temp trails one node behind Result, so when the loop stops on ANode, Temp holds its
            // predecessor.
            while (Result != null && !object.Equals(Result, ANode))
            {
                Temp = Result;
                Result = Result.Next;
            }
            if (Result == null)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SUnknownNode"));
            return Temp;
        }
        #endregion

        #region FindItem
        public TSQNode FindItem(object AnObject)
        {
            TSQNode Result = Head;
            // The search compares item values with object.Equals and returns the first matching
            // node, or null.
            while (Result != null && !object.Equals(Result.Item, AnObject))
                Result = Result.Next;
            return Result;
        }
        #endregion

        #region IndexOfItem
        public int IndexOfItem(object AnObject)
        {
            int Result = -1;
            // The search uses the shared cursor, so it resets any Next walk the caller had in
            // progress.
            Reset();
            while (!EndOfList)
                if (object.Equals(Next.Item, AnObject))
                {
                    // Next has already moved the index one past the matching node. For example, a
                    // match on the third node leaves the index at 3, so 2 is returned.
                    Result = checked(LastAccessedIndex - 1);
                    break;
                }
            return Result;
        }
        #endregion

        #region Insert
        public virtual TSQNode Insert(TSQNode ANode, TSQNode BeforeNode)
        {
            TSQNode Result = ANode;
            if (BeforeNode == null)
            {
                if (Tail == null)
                    Head = ANode;
                else
                    Tail.Next = ANode;
                Tail = ANode;
                // Before FCount is incremented, Count equals the new Tail's position. Change then
                // sets this index back to -1.
                LastAccessedIndex = Count;
            }
            else
            {
                TSQNode Temp = Find(BeforeNode);
                // When the cursor sits on BeforeNode, its position shifts by one because the new
                // node goes in front of it.
                if (object.Equals(BeforeNode, LastAccessedNode))
                    FLastAccessedIndex = checked(FLastAccessedIndex + 1);
                if (Temp == null)
                    Head = ANode;
                else
                    Temp.Next = ANode;
                // BeforeNode must already be in the list, because Find throws otherwise. The new
                // node is linked between BeforeNode's predecessor and BeforeNode.
                ANode.Next = BeforeNode;
            }
            LastAccessedNode = Result;
            FCount = checked(FCount + 1);
            Change();
            return Result;
        }
        #endregion

        #region NewNode
        public virtual TSQNode NewNode()
        {
            return new TSQNode();
        }
        #endregion

        #region Reset
        public void Reset()
        {
            // Reset prepares a forward walk with EndOfList and Next. On an empty list, Head is
            // null, so EndOfList is immediately true.
            FLastAccessedIndex = 0;
            FLastAccessedNode = Head;
        }
        #endregion

        #region EndOfList
        [Browsable(false)]
        public bool EndOfList
        {
            get
            {
                return GetEndOfList();
            }
        }
        #endregion

        #region Next
        [Browsable(false)]
        public TSQNode Next
        {
            get
            {
                return GetNext();
            }
        }
        #endregion

        #region Count
        [Browsable(false)]
        public int Count
        {
            get
            {
                return FCount;
            }
        }
        #endregion

        #region Empty
        [Browsable(false)]
        public bool Empty
        {
            get
            {
                return IsEmpty();
            }
        }
        #endregion

        #region OnChange
        /// <summary>
        /// The accessors are marked synchronized, so reads and writes of the handler lock on this
        /// instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChange()
        {
            return FOnChange;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChange(TNotifyEvent Value)
        {
            FOnChange = Value;
        }

        [Browsable(false)]
        public event TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Only one handler is kept: adding a handler replaces the previous one.
                set_OnChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removing any handler clears the single stored handler, whichever delegate is
                // passed.
                set_OnChange(null);
            }
        }
        #endregion

        #region AssignTo
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            // The persistence members below forward to TPersistentHelper. The explicit interface
            // versions call the virtual members, so overrides are used in both paths.
            TPersistentHelper.AssignTo(this, Dest);
        }
        void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }
        #endregion

        #region DefineProperties
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }
        void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }
        #endregion

        #region GetOwner
        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }
        MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
        {
            return this.GetOwner();
        }
        #endregion

        #region GetNamePath
        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }
        #endregion

        #region GetRootDesigner
        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }
        #endregion
    }
}
