/*
 * Builds list types on TGCustomLinkedList. TGLinkedList re-exposes members of its base.
 * TGDoublyLinkedList keeps a Previous link on every node beside the forward links, by overriding
 * node lookup, replacement, insertion, deletion and creation. TGQueue adds FIFO Push, Pop and Top
 * on top of AddNode and Delete, and TGStack turns them LIFO by redirecting AddNode to the front.
 * TGStringQueue stores a string and an Item object per node and converts to and from TStrings and
 * filer streams. These types share Count, Head, Tail, the LastAccessedIndex/LastAccessedNode
 * cursor and the BeginUpdate/EndUpdate/Change notification calls.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.Common
{
    /// <summary>
    /// Re-declares base members with new and forwards each one unchanged, adding Browsable
    /// attributes and synchronized accessors.
    /// </summary>
    public class TGLinkedList : TGCustomLinkedList
    {
        #region this[]
        [Browsable(false),
         IndexerName("Item")]
        public object this[int Index]
        {
            get
            {
                return base[Index];
            }
        }
        #endregion

        #region Node[]
        public new TSQNode get_Node(int Index)
        {
            return base.get_Node(Index);
        }
        public new void set_Node(int Index, TSQNode Value)
        {
            base.set_Node(Index, Value);
        }
        #endregion

        #region Head
        [Browsable(true)]
        public new TSQNode Head
        {
            get
            {
                return base.Head;
            }
            set
            {
                base.Head = value;
            }
        }
        #endregion

        #region Tail
        [Browsable(true)]
        public new TSQNode Tail
        {
            get
            {
                return base.Tail;
            }
            set
            {
                base.Tail = value;
            }
        }
        #endregion

        #region OnChange
        /// <summary>
        /// Synchronized locks the instance, so a read and a concurrent set_OnChange on the same
        /// list do not interleave.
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

        /// <summary>
        /// Only one handler is held. Adding replaces any earlier handler, and removing clears it
        /// whatever handler is passed.
        /// </summary>
        public new event TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_OnChange(null);
            }
        }
        #endregion
    }

    /// <summary>
    /// Expects every node to be a TSQDoubleNode, which NewNode produces. SetNode and Insert cast
    /// their arguments, so passing any other node type throws InvalidCastException.
    /// </summary>
    public class TGDoublyLinkedList : TGLinkedList
    {
        #region GetHead
        /// <summary>
        /// Uses as, so this gives null when the list is empty or the head is not a double node.
        /// </summary>
        internal TSQDoubleNode GetHead()
        {
            return base.Head as TSQDoubleNode;
        }
        #endregion

        #region GetTail
        internal TSQDoubleNode GetTail()
        {
            return base.Tail as TSQDoubleNode;
        }
        #endregion

        #region SetHead
        internal void SetHead(TSQDoubleNode Value)
        {
            base.Head = Value;
        }
        #endregion

        #region SetTail
        internal void SetTail(TSQDoubleNode Value)
        {
            base.Tail = Value;
        }
        #endregion

        #region GetNode
        protected internal override TSQNode GetNode(int Index)
        {
            // Valid indexes run from 0 to Count-1. An empty list rejects every index.
            if (Index < 0 || Index >= Count)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SInvalidIndex"));
            TSQDoubleNode Result;
            // Walks from whichever end is closer. Example: Count 10, Index 7 gives 7 < 2 false, so
            // it takes two Previous steps from Tail.
            if (Index < checked(Count - Index - 1))
                return base.GetNode(Index);
            else
            {
                // A backward walk overwrites the cursor, so the next forward GetNode starts from
                // here.
                LastAccessedIndex = Index;
                int I = checked(Count - Index - 1);
                // Tail here is this class's TSQDoubleNode-typed property, so Result needs no cast.
                Result = Tail;
                if (I > 0)
                    do
                    {
                        Result = Result.Previous;
                        I = checked(I - 1);
                    } while (I > 0);
            }
            // Only the backward branch reaches this line, so LastAccessedNode and
            // LastAccessedIndex are updated together and describe the same node.
            LastAccessedNode = Result;
            return Result;
        }
        #endregion

        #region SetNode
        protected internal override void SetNode(int Index, TSQNode Value)
        {
            TSQDoubleNode N;
            // A node that is not a double node makes this cast throw before the list is touched.
            TSQDoubleNode NewValue = (TSQDoubleNode)Value;
            N = GetNode(Index) as TSQDoubleNode;
            // Storing the node that is already at Index changes nothing and raises no Change.
            if (!object.Equals(N, NewValue))
            {
                // The replacement copies both links from N before the neighbours are redirected to
                // it.
                NewValue.Next = N.Next;
                NewValue.Previous = N.Previous;
                // A null Previous means N was the head, so Head must move to the replacement.
                // Otherwise the predecessor's forward link is redirected.
                if (N.Previous == null)
                    Head = NewValue;
                else
                    N.Previous.Next = NewValue;
                if (N.Next == null)
                    Tail = NewValue;
                else
                    (N.Next as TSQDoubleNode).Previous = NewValue;
                // N is freed only after every link to it has been moved, so callers must not keep
                // using the old node.
                N.Free();
                Change();
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Predecessor and successor are captured before base.Delete frees ANode. The successor's
        /// Previous link is then repaired inside one update, so only one notification results.
        /// </summary>
        public override void Delete(TSQNode ANode)
        {
            TSQDoubleNode Temp;
            TSQDoubleNode N;
            Temp = Find(ANode) as TSQDoubleNode;
            N = ANode.Next as TSQDoubleNode;
            BeginUpdate();
            try
            {
                base.Delete(ANode);
                // N is null when ANode was the tail, and then there is no Previous link to repair.
                if (N != null)
                {
                    N.Previous = Temp;
                }
            }
            finally
            {
                EndUpdate();
            }
        }
        #endregion

        #region Insert
        public override TSQNode Insert(TSQNode ANode, TSQNode BeforeNode)
        {
            // Cast before BeginUpdate, so a wrong node type throws without opening an update.
            TSQDoubleNode DNode = (TSQDoubleNode)ANode;
            BeginUpdate();
            TSQNode Result;
            try
            {
                // When appending, Previous must be the old Tail, read before base.Insert moves
                // Tail to DNode.
                if (BeforeNode == null)
                    DNode.Previous = Tail;
                // base.Insert sets the forward links and Count. The Previous links on either side
                // are then set here.
                Result = base.Insert(ANode, BeforeNode);
                if (BeforeNode != null)
                {
                    // Before inserting in the middle, DNode takes BeforeNode's old predecessor,
                    // and BeforeNode then points back to DNode.
                    DNode.Previous = (BeforeNode as TSQDoubleNode).Previous;
                    (BeforeNode as TSQDoubleNode).Previous = DNode;
                }
            }
            finally
            {
                // The finally closes the update even when the insert throws, so nesting from
                // BeginUpdate stays balanced.
                EndUpdate();
            }
            return Result;
        }
        #endregion

        #region NewNode
        /// <summary>
        /// The base uses this factory for new nodes, which is what makes the double-node casts in
        /// this class hold.
        /// </summary>
        public override TSQNode NewNode()
        {
            return new TSQDoubleNode();
        }
        #endregion

        #region Tail
        /// <summary>
        /// Hides TGLinkedList.Tail with the double-node type. Assigning a plain TSQNode to this
        /// property does not compile.
        /// </summary>
        [Browsable(true)]
        public new TSQDoubleNode Tail
        {
            get
            {
                return GetTail();
            }
            set
            {
                SetTail(value);
            }
        }
        #endregion

        #region Head
        [Browsable(true)]
        public new TSQDoubleNode Head
        {
            get
            {
                return GetHead();
            }
            set
            {
                SetHead(value);
            }
        }
        #endregion
    }

    /// <summary>
    /// FIFO: Push appends at Tail and Pop removes Head. Top and Pop on an empty queue raise
    /// SListEmpty.
    /// </summary>
    public class TGQueue : TGCustomLinkedList
    {
        #region GetTop
        /// <summary>
        /// Read through Top, so Pop on an empty queue throws here before anything is deleted.
        /// </summary>
        internal object GetTop()
        {
            if (Count == 0)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
            return Head.Item;
        }
        #endregion

        #region Pop
        /// <summary>
        /// Works on Head whatever order AddNode uses, so a subclass that changes AddNode changes
        /// which item Pop returns.
        /// </summary>
        public virtual object Pop()
        {
            // Item is read before Delete frees the head node.
            object Result = Top;
            Delete(Head);
            return Result;
        }
        #endregion

        #region Push
        public virtual TSQNode Push(object Value)
        {
            // Both NewNode and AddNode are virtual, so the node type and its position come from
            // the subclass. TGStack, for example, puts it at the front.
            TSQNode Result = AddNode(NewNode());
            Result.Item = Value;
            return Result;
        }
        #endregion

        #region Top
        [Browsable(false)]
        public object Top
        {
            get
            {
                return GetTop();
            }
        }
        #endregion

        #region OnChange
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
                set_OnChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_OnChange(null);
            }
        }
        #endregion
    }

    public class TGStack : TGQueue
    {
        #region AddNode
        /// <summary>
        /// Overriding AddNode to insert before Head turns Push into LIFO, so Top and Pop see the
        /// newest item. An empty stack has a null Head, which appends.
        /// </summary>
        public override TSQNode AddNode(TSQNode ANode)
        {
            return Insert(ANode, Head);
        }
        #endregion

        #region AddStack
        /// <summary>
        /// Copies the source's nodes in their order in front of the existing ones, so the source's
        /// top stays on top. Nodes are linked directly without Insert, so the cursor is left
        /// unchanged and one Change is raised at the end.
        /// </summary>
        public virtual void AddStack(TGCustomLinkedList Stack)
        {
            // Temp walks the source. L is the last node copied, StackHead is this stack's original
            // first node, and N is the newest copy.
            TSQNode Temp;
            TSQNode N;
            TSQNode L;
            TSQNode StackHead;
            Temp = Stack.Head;
            StackHead = Head;
            L = null;
            N = null;
            if (Temp != null)
                do
                {
                    N = NewNode();
                    // Assign copies the source node's content into the fresh node. The links are
                    // then set by hand below.
                    N.Assign(Temp);
                    if (L == null)
                        Head = N;
                    else
                        L.Next = N;
                    // Every copy points at the old head, and the next pass overwrites L.Next. Only
                    // the last copy keeps this link. Example: this stack A,B with source X,Y ends
                    // as X,Y,A,B.
                    N.Next = StackHead;
                    L = N;
                    // FCount is raised by hand because the nodes bypass the base add methods.
                    FCount = checked(FCount + 1);
                    Temp = Temp.Next;
                } while (Temp != null);
            // Tail is set only when this stack was empty. Otherwise the old tail stays last.
            if (StackHead == null)
                Tail = N;
            // Raised even when the source was empty.
            Change();
        }
        #endregion

        #region Assign
        /// <summary>
        /// Another stack is copied through Clear and AddStack inside one update. Any other source
        /// is handled by the inherited Assign.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TGStack)
            {
                BeginUpdate();
                try
                {
                    Clear();
                    AddStack(Source as TGCustomLinkedList);
                }
                finally
                {
                    EndUpdate();
                }
            }
            else
                base.Assign(Source);
        }
        #endregion
    }

    /// <summary>
    /// Queue of string nodes, each also carrying an object in Item. Comparisons in FindString and
    /// IndexOfString ignore case through CompareText.
    /// </summary>
    public class TGStringQueue : TGQueue
    {
        #region GetNext
        internal new TSQStringNode GetNext()
        {
            // The cast throws if the cursor's next node is not a string node.
            return (TSQStringNode)base.GetNext();
        }
        #endregion

        #region GetTopString
        internal string GetTopString()
        {
            if (Count == 0)
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
            // Reads Value from Head without removing it. The Item object is ignored here.
            return (Head as TSQStringNode).Value;
        }
        #endregion

        #region GetStringNode
        internal TSQStringNode GetStringNode(int Index)
        {
            // Looks the node up through GetNode, so indexes run from 0 to Count-1 and a non-string
            // node makes the cast throw.
            return (TSQStringNode)GetNode(Index);
        }
        #endregion

        #region GetStrings
        internal string GetStrings(int Index)
        {
            // this[] here is the protected Node indexer, which returns TSQStringNode, not the Item
            // object.
            return this[Index].Value;
        }
        #endregion

        #region ReadData
        /// <summary>
        /// Streams the strings in order into a cleared queue. Item objects are not stored or
        /// restored.
        /// </summary>
        internal void ReadData(TReader Reader)
        {
            // The list markers bracket the strings, matching what WriteData writes.
            Reader.ReadListBegin();
            BeginUpdate();
            try
            {
                Clear();
                while (!Reader.EndOfList())
                    (Insert(NewNode(), null) as TSQStringNode).Value = Reader.ReadString();
            }
            finally
            {
                EndUpdate();
            }
            Reader.ReadListEnd();
        }
        #endregion

        #region SetStringNode
        internal void SetStringNode(int Index, TSQStringNode Value)
        {
            SetNode(Index, Value);
        }
        #endregion

        #region SetStrings
        internal void SetStrings(int Index, string Value)
        {
            this[Index].Value = Value;
        }
        #endregion

        #region WriteData
        internal void WriteData(TWriter Writer)
        {
            Writer.WriteListBegin();
            // Writes from index 0 to Count-1, head first, so ReadData rebuilds the same order.
            for (int i = 0; i < Count; i++)
                Writer.WriteString(get_Strings(i));
            Writer.WriteListEnd();
        }
        #endregion

        #region AssignTo
        /// <summary>
        /// Copies each string with its Item object into TStrings, replacing the target's contents.
        /// </summary>
        protected internal override void AssignTo(MarshalByRefObject Dest)
        {
            // Any other destination type falls back to the inherited AssignTo.
            if (Dest is TStrings)
            {
                TSQNode Temp;
                TStrings DestStrings = Dest as TStrings;
                DestStrings.Clear();
                Temp = Head;
                if (Temp != null)
                    do
                    {
                        // The node's Item object goes into TStrings' object slot beside the
                        // string.
                        DestStrings.AddObject((Temp as TSQStringNode).Value, Temp.Item);
                        Temp = Temp.Next;
                    } while (Temp != null);
            }
            else
                base.AssignTo(Dest);
        }
        #endregion

        #region DefineProperties
        protected internal override void DefineProperties(TFiler Filer)
        {
            // The strings are always written under the Strings property, because the HasData
            // argument is true.
            Filer.DefineProperty("Strings", new TReaderProc(ReadData), new TWriterProc(WriteData), true);
        }
        #endregion

        #region this[]
        /// <summary>
        /// Protected. It reads and writes whole TSQStringNode nodes under the name Node, and a set
        /// replaces the node through SetNode.
        /// </summary>
        [IndexerName("Node")]
        protected internal new TSQStringNode this[int Index]
        {
            get
            {
                return GetStringNode(Index);
            }
            set
            {
                SetStringNode(Index, value);
            }
        }
        #endregion

        #region Assign
        /// <summary>
        /// Rebuilds from TStrings through PushItem, which follows AddNode, so a stack-like subclass
        /// would reverse the order.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            // Clear and every push run inside one update, so a failure part-way still reaches
            // EndUpdate.
            if (Source is TStrings)
            {
                BeginUpdate();
                try
                {
                    Clear();
                    TStrings SourceStrings = Source as TStrings;
                    for (int i = 0; i < SourceStrings.Count; i++)
                        PushItem(SourceStrings.get_Strings(i), SourceStrings.get_Objects(i));
                }
                finally
                {
                    EndUpdate();
                }
            }
            else
                base.Assign(Source);
        }
        #endregion

        #region FindString
        /// <summary>
        /// Scans from Head and returns the first case-insensitive match, or null when none matches
        /// or the queue is empty.
        /// </summary>
        public TSQStringNode FindString(string Value)
        {
            TSQStringNode Result = Head as TSQStringNode;
            while (Result != null && SysUtils.CompareText(Result.Value, Value) != 0)
                Result = Result.Next as TSQStringNode;
            return Result;
        }
        #endregion

        #region IndexOfString
        /// <summary>
        /// Returns -1 when nothing matches, including an empty queue.
        /// </summary>
        public int IndexOfString(string Value)
        {
            int Result = -1;
            // Reset moves the list's shared cursor, so a caller iterating with Next loses its
            // position.
            Reset();
            while (!EndOfList)
                if (SysUtils.CompareText(Next.Value, Value) == 0)
                {
                    // LastAccessedIndex is read after Next has advanced, and one is subtracted to
                    // give the matched node's position.
                    Result = checked(LastAccessedIndex - 1);
                    break;
                }
            return Result;
        }
        #endregion

        #region Insert
        public override TSQNode Insert(TSQNode ANode, TSQNode BeforeNode)
        {
            // Rejects non-string nodes with InvalidCastException before the base insert runs.
            return base.Insert((TSQStringNode)ANode, BeforeNode);
        }
        #endregion

        #region Equals
        /// <summary>
        /// True only when counts match and every string compares equal at the same index. Item
        /// objects are not compared.
        /// </summary>
        public bool Equals(TGStringQueue StringQueue)
        {
            // Stays false on a count mismatch or at the first differing position. Example: a,b
            // against a,c returns false at index 1.
            bool Result = false;
            if (Count == StringQueue.Count)
            {
                for (int i = 0; i < Count; i++)
                    if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(get_Strings(i), StringQueue.get_Strings(i)) != 0)
                        return Result;
                Result = true;
            }
            return Result;
        }
        #endregion

        #region PushString
        public TSQStringNode PushString(string Value)
        {
            // The cast holds because NewNode below creates a TSQStringNode.
            TSQStringNode Result = NewNode() as TSQStringNode;
            Result.Value = Value;
            // Value is set before AddNode, so the node enters the list already carrying its
            // string. Item stays at its default.
            AddNode(Result);
            return Result;
        }
        #endregion

        #region PushItem
        public TSQStringNode PushItem(string Value, object AnObject)
        {
            TSQStringNode Result = NewNode() as TSQStringNode;
            // Item and Value are both set before AddNode, so the node is complete when it enters
            // the list.
            Result.Item = AnObject;
            Result.Value = Value;
            AddNode(Result);
            return Result;
        }
        #endregion

        #region PopString
        /// <summary>
        /// The popped Item object is discarded and only the string is returned.
        /// </summary>
        public virtual string PopString()
        {
            object AnObject = null;
            return PopItem(ref AnObject);
        }
        #endregion

        #region PopItem
        /// <summary>
        /// Returns the head's string, and Pop returns its Item through AnObject. Both raise
        /// SListEmpty on an empty queue.
        /// </summary>
        public string PopItem(ref object AnObject)
        {
            // TopString is read before Pop deletes the head node, which is the node both values
            // come from.
            string Result = TopString;
            AnObject = Pop();
            return Result;
        }
        #endregion

        #region NewNode
        /// <summary>
        /// Every node made through NewNode is a TSQStringNode, which the casts in this class rely
        /// on.
        /// </summary>
        public override TSQNode NewNode()
        {
            return new TSQStringNode();
        }
        #endregion

        #region Next
        [Browsable(false)]
        public new TSQStringNode Next
        {
            get
            {
                // Advances the list's cursor, and IndexOfString reads LastAccessedIndex from that
                // cursor.
                return GetNext();
            }
        }
        #endregion

        #region TopString
        [Browsable(false)]
        public string TopString
        {
            get
            {
                return GetTopString();
            }
        }
        #endregion

        #region Strings[]
        /// <summary>
        /// Index runs from 0 at Head to Count-1. Out-of-range indexes throw from GetNode.
        /// </summary>
        public string get_Strings(int Index)
        {
            return GetStrings(Index);
        }
        public void set_Strings(int Index, string Value)
        {
            // Changes only the node's string. The node and its Item stay in place.
            SetStrings(Index, Value);
        }
        #endregion
    }
}
