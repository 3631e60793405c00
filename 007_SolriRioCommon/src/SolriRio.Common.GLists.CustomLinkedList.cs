/*
 * A singly linked list of TSQNode cells, each holding one object in Item and a link in Next, with
 * Head, Tail and a running count. Positional access goes through GetNode. GetNode seeks forward
 * from a cached cursor (LastAccessedIndex and LastAccessedNode) when the target lies at or past
 * it, and from Head otherwise. The same cursor drives Reset, Next and EndOfList iteration, so
 * indexed reads, IndexOfItem and iteration all move one shared position. Every structural change
 * ends in Change, which stops GetNode from reusing the cursor and raises OnChange unless
 * BeginUpdate calls are outstanding.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using SolriRio.Common.Units;

namespace SolriRio.Common
{
[TUnitNameAttribute("SolriRio.Common.GLists")]
public partial class TSQNode : System.MarshalByRefObject, Borland.Vcl.__n529e580687b6b2426e710764
{
    /// <summary>
    /// Copies only the Item reference from another node. Next is left alone, so the copy is not
    /// linked into the source's list. Other sources go to the TPersistentHelper assign.
    /// </summary>
    public virtual void Assign(System.MarshalByRefObject Source)
    {
        if (Source is TSQNode)
            FItem = ((TSQNode)(Source)).Item;
        else
            Borland.Vcl.TPersistentHelper.Assign(this, Source);
    }

    [System.ComponentModel.BrowsableAttribute(true)]
    public object Item
    {
        get
        {
            object result;
            result = FItem;
            return result;
        }
        set
        {
            FItem = value;
        }
    }

    [System.ComponentModel.BrowsableAttribute(true)]
    public TSQNode Next
    {
        get
        {
            TSQNode result;
            result = FNext;
            return result;
        }
        set
        {
            FNext = value;
        }
    }

    protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
    {
        Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
    }

    void Borland.Vcl.__n529e580687b6b2426e710764.AssignTo(System.MarshalByRefObject Dest)
    { this.AssignTo(Dest); }

    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
    {
        Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
    }

    void Borland.Vcl.__n529e580687b6b2426e710764.DefineProperties(Borland.Vcl.TFiler Filer)
    { this.DefineProperties(Filer); }

    protected internal virtual System.MarshalByRefObject GetOwner()
    {
        System.MarshalByRefObject result;
        result = (Borland.Vcl.TPersistentHelper.GetOwner(this));
        return result;
    }

    System.MarshalByRefObject Borland.Vcl.__n529e580687b6b2426e710764.GetOwner()
    { return this.GetOwner(); }

    public TSQNode()
    {
        Borland.Vcl.TPersistentHelper.Create(this);
    }

    public virtual string GetNamePath()
    {
        string result;
        result = (Borland.Vcl.TPersistentHelper.GetNamePath(this));
        return result;
    }

    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
    {
        Borland.Vcl.IDesignerNotify result;
        result = (Borland.Vcl.TPersistentHelper.GetRootDesigner(this));
        return result;
    }

    public void Free()
    {
        Borland.Delphi.TObjectHelper.Free(this);
    }

    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
    {
        return Borland.Delphi.TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// Class methods receive the metaclass as Self and forward to TObjectHelper.
    /// </summary>
    [Borland.Delphi.TMethodAttribute(4u)]
    public static string ClassName(MetaTSQNode Self)
    {
        return Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool ClassNameIs(MetaTSQNode Self, [System.Runtime.InteropServices.In] string Name)
    {
        return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [Borland.Delphi.TMethodAttribute(4u)]
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaTSQNode Self)
    {
        return Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Type ClassInfo(MetaTSQNode Self)
    {
        return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool InheritsFrom(MetaTSQNode Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
    {
        return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(MetaTSQNode Self, [System.Runtime.InteropServices.In] string AName)
    {
        return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [Borland.Delphi.TMethodAttribute(4u)]
    public static string MethodName(MetaTSQNode Self, System.Reflection.MemberInfo ACode)
    {
        return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([System.Runtime.InteropServices.In] string AName)
    {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Runs the GLists unit's class constructor before the node class is used.
    /// </summary>
    static TSQNode()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
    }

    [System.CLSCompliantAttribute(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class MetaTSQNode : Borland.Delphi.__na21253d601aa31a4612b438b
    {
        public MetaTSQNode()
        {
            FInstanceTypeHandle = typeof(TSQNode).TypeHandle;
        }

        static MetaTSQNode()
        {
            gi = new TSQNode.MetaTSQNode();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSQNode).TypeHandle);
        }

        public virtual object __n44d8890f883820620ec58307()
        {
            object result;
            result = new TSQNode();
            return result;
        }
    }
}

[TUnitNameAttribute("SolriRio.Common.GLists")]
public partial class TGCustomLinkedList : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.__n529e580687b6b2426e710764
{
    internal bool IsEmpty()
    {
        bool result;
        result = (Count == 0);
        return result;
    }

    /// <summary>
    /// Indexed reads and writes go through GetNode, so they share its range check and move its
    /// cursor.
    /// </summary>
    internal object GetItem(int Index)
    {
        object result;
        result = (GetNode(Index).Item);
        return result;
    }

    /// <summary>
    /// True when the cursor node is null, as after Next has stepped past the tail or after Reset on
    /// an empty list.
    /// </summary>
    internal bool GetEndOfList()
    {
        bool result;
        result = (LastAccessedNode == null);
        return result;
    }

    /// <summary>
    /// Returns the node under the cursor and advances it; LastAccessedIndex then counts the nodes
    /// returned since Reset. Raises the end-of-list error when the cursor is already past the tail.
    /// </summary>
    internal TSQNode GetNext()
    {
        TSQNode result;
        if (LastAccessedNode == null)
            throw new Borland.Vcl.EListError(Borland.Delphi.Units.System.LoadResString(typeof(GLists), "SolriRio.Common.GLists:SEndOfList"));
        result = LastAccessedNode;
        FLastAccessedIndex = checked(FLastAccessedIndex + 1);
        LastAccessedNode = LastAccessedNode.Next;
        return result;
    }

    internal void SetItem(int Index, object Value)
    {
        GetNode(Index).Item = Value;
    }

    /// <summary>
    /// Called after every structural change. Setting LastAccessedIndex to -1 stops GetNode from
    /// seeking from a cursor node that may have been freed or moved. The event fires only when no
    /// BeginUpdate is outstanding.
    /// </summary>
    protected internal virtual void Change()
    {
        FLastAccessedIndex = -1;
        if (FUpdateCount <= 0 && FOnChange != null)
            FOnChange(this);
    }

    /// <summary>
    /// Raises the invalid-index error for indexes outside 0..Count-1. When the cursor sits at or
    /// before the target, the walk starts from the cursor and covers only the difference; otherwise
    /// it starts from Head. Example: after reading index 3, reading index 5 takes two steps from
    /// the cached node, while reading index 2 restarts at Head and takes two steps. The node found
    /// and its index become the new cursor.
    /// </summary>
    protected internal virtual TSQNode GetNode(int Index)
    {
        TSQNode result;
        if (Index < 0 || Index >= Count)
            throw new Borland.Vcl.EListError(Borland.Delphi.Units.System.LoadResString(typeof(GLists), "SolriRio.Common.GLists:SInvalidIndex"));
        {
            TSQNode node;
            int targetIndex;
            if (LastAccessedIndex > -1 && LastAccessedIndex <= Index)
            {
                node = LastAccessedNode;
                targetIndex = Index;
                // Index becomes the number of steps still to take from the cursor node.
                Index = checked(Index - LastAccessedIndex);
                LastAccessedIndex = targetIndex;
            }
            else
            {
                node = Head;
                LastAccessedIndex = Index;
            }
            if (Index > 0)
            {
                do
                {
                    node = node.Next;
                    Index = checked(Index - 1);
                }
                while (Index > 0);
            }
            {
                LastAccessedNode = node;
            }
            result = (node);
            return result;
        }
    }

    /// <summary>
    /// Puts Value in the list in place of the node at Index. Value takes over the old node's Next,
    /// its predecessor's link (or Head) and Tail when needed, and the old node is freed. Count does
    /// not change, and passing the node already there does nothing.
    /// </summary>
    protected internal virtual void SetNode(int Index, TSQNode Value)
    {
        TSQNode oldNode, previous;
        oldNode = (GetNode(Index));
        if (Value != oldNode)
        {
            Value.Next = oldNode.Next;
            // Find walks from Head to the predecessor; null means the old node was Head.
            previous = (Find(oldNode));
            if (previous == null)
            {
                Head = Value;
            }
            else
                previous.Next = Value;
            if (Tail == oldNode)
                Tail = Value;
            oldNode.Free();
            // GetNode just made the freed node the cursor, and Change keeps later GetNode calls
            // from seeking from it.
            Change();
        }
    }

    protected internal TSQNode Tail
    {
        get
        {
            TSQNode result;
            result = FTail;
            return result;
        }
        set
        {
            FTail = value;
        }
    }

    protected internal TSQNode Head
    {
        get
        {
            TSQNode result;
            result = FHead;
            return result;
        }
        set
        {
            FHead = value;
        }
    }

    protected internal object this[int Index]
    {
        get
        {
            object result;
            result = (GetItem(Index));
            return result;
        }
        set
        {
            SetItem(Index, value);
        }
    }

    protected internal int LastAccessedIndex
    {
        get
        {
            int result;
            result = FLastAccessedIndex;
            return result;
        }
        set
        {
            FLastAccessedIndex = value;
        }
    }

    protected internal TSQNode LastAccessedNode
    {
        get
        {
            TSQNode result;
            result = FLastAccessedNode;
            return result;
        }
        set
        {
            FLastAccessedNode = value;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected internal TSQNode get_Node(int Index)
    {
        TSQNode result;
        result = (GetNode(Index));
        return result;
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected internal void set_Node(int Index, TSQNode Value)
    {
        SetNode(Index, Value);
    }

    protected internal int UpdateCount
    {
        get
        {
            int result;
            result = FUpdateCount;
            return result;
        }
        set
        {
            FUpdateCount = value;
        }
    }

    /// <summary>
    /// Appends a copy of each node of LinkedList. Each copy comes from NewNode, so subclasses
    /// choose the node type, and is filled by Assign, which copies only Item. The loop is bounded
    /// by the Count read before copying as well as by a null Next. Appending a list to itself
    /// therefore stops after the original nodes: a list of 3 gains exactly 3 copies instead of
    /// walking into the new ones without end. BeginUpdate and EndUpdate hold notification back
    /// until the whole batch is in.
    /// </summary>
    public virtual void AddLinkedList(TGCustomLinkedList LinkedList)
    {
        BeginUpdate();
        try
        {
            TSQNode node, copy;
            int remaining = LinkedList.Count;
            node = LinkedList.Head;
            if (node != null)
            {
                do
                {
                    copy = NewNode();
                    copy.Assign(node);
                    AddNode(copy);
                    node = node.Next;
                    remaining = checked(remaining - 1);
                }
                while (node != null && remaining > 0);
            }
        }
        finally
        {
            EndUpdate();
        }
    }

    /// <summary>
    /// Replaces the contents. Another linked list is copied node by node, a TList item by item
    /// through Add, and anything else is handed to the TPersistentHelper assign. Clear and the copy
    /// run inside one update, so OnChange fires at most once, at the end.
    /// </summary>
    public virtual void Assign(System.MarshalByRefObject Source)
    {
        if (Source is TGCustomLinkedList)
        {
            BeginUpdate();
            try
            {
                Clear();
                AddLinkedList(((TGCustomLinkedList)(Source)));
            }
            finally
            {
                EndUpdate();
            }
        }
        else
        {
            if (Source is TList)
            {
                BeginUpdate();
                try
                {
                    Clear();
                    {
                        int last = checked(((TList)(Source)).Count - 1);
                        for (int i = 0; i <= last; i++)
                            Add(((TList)(Source)).get_Items(i));
                    }
                }
                finally
                {
                    EndUpdate();
                }
            }
            else
                Borland.Vcl.TPersistentHelper.Assign(this, Source);
        }
    }

    /// <summary>
    /// Update calls nest: each BeginUpdate must be matched by an EndUpdate before OnChange fires
    /// again. Change still resets the seek cursor while updates are open.
    /// </summary>
    public virtual void BeginUpdate()
    {
        FUpdateCount = checked(FUpdateCount + 1);
    }

    /// <summary>
    /// Unlinks and frees nodes from Head one at a time, counting FCount down, then clears both ends
    /// and calls Change.
    /// </summary>
    public virtual void Clear()
    {
        TSQNode node;
        {
            node = Head;
            if (node != null)
            {
                do
                {
                    Head = node.Next;
                    FCount = checked(FCount - 1);
                    node.Free();
                    node = Head;
                }
                while (node != null);
            }
        }
        Head = null;
        Tail = null;
        Change();
    }

    /// <summary>
    /// Never lets the count go below zero. Calls Change whenever the count is zero afterwards, so
    /// an unmatched EndUpdate still raises a notification.
    /// </summary>
    public virtual void EndUpdate()
    {
        if (FUpdateCount > 0)
            FUpdateCount = checked(FUpdateCount - 1);
        if (FUpdateCount == 0)
            Change();
    }

    /// <summary>
    /// LastAccessedIndex starts at -1, so the first GetNode begins at Head.
    /// </summary>
    public TGCustomLinkedList()
    {
        Borland.Vcl.TPersistentHelper.Create(this);
        FLastAccessedIndex = -1;
    }

    /// <summary>
    /// OnChange is cleared before Clear, so disposing raises no notification; the flag makes later
    /// calls do nothing.
    /// </summary>
    public virtual void Dispose()
    {
        if (!Disposed_)
        {
            FOnChange = null;
            Clear();
            Disposed_ = true;
        }
    }

    /// <summary>
    /// Wraps AnObject in a node from NewNode, appends it at the tail and returns the node.
    /// </summary>
    public TSQNode Add(object AnObject)
    {
        TSQNode result;
        result = NewNode();
        result.Item = AnObject;
        AddNode(result);
        return result;
    }

    /// <summary>
    /// A null BeforeNode makes Insert append at the tail.
    /// </summary>
    public virtual TSQNode AddNode(TSQNode ANode)
    {
        TSQNode result;
        result = Insert(ANode, null);
        return result;
    }

    /// <summary>
    /// Unlinks ANode, frees it and lowers Count. Removing the tail moves Tail to the predecessor,
    /// or to null when ANode was the only node. Afterwards the iteration cursor is back at Head and
    /// the seek cache is off, so an iteration in progress starts over. A null node raises the
    /// invalid-index error; a node not in the list raises through Find.
    /// </summary>
    public virtual void Delete(TSQNode ANode)
    {
        TSQNode previous;
        if (ANode == null)
            throw new Borland.Vcl.EListError(Borland.Delphi.Units.System.LoadResString(typeof(GLists), "SolriRio.Common.GLists:SInvalidIndex"));
        previous = (Find(ANode));
        if (ANode == LastAccessedNode)
            LastAccessedNode = ANode.Next;
        if (previous == null)
        {
            Head = ANode.Next;
            if (Tail == ANode)
                Tail = null;
        }
        else
        {
            previous.Next = ANode.Next;
            if (Tail == ANode)
                Tail = previous;
        }
        ANode.Free();
        FCount = checked(FCount - 1);
        Reset();
        Change();
    }

    /// <summary>
    /// Returns the node before ANode by walking from Head, or null when ANode is Head. Raises the
    /// empty-list error on an empty list and the invalid-index error for null. Raises the
    /// unknown-node error when ANode is not linked into this list.
    /// </summary>
    public virtual TSQNode Find(TSQNode ANode)
    {
        TSQNode result;
        if (Count == 0)
            throw new Borland.Vcl.EListError(Borland.Delphi.Units.System.LoadResString(typeof(GLists), "SolriRio.Common.GLists:SListEmpty"));
        if (ANode == null)
            throw new Borland.Vcl.EListError(Borland.Delphi.Units.System.LoadResString(typeof(GLists), "SolriRio.Common.GLists:SInvalidIndex"));
        {
            TSQNode node;
            node = Head;
            result = null;
            for (; node != null && ANode != node; node = node.Next)
                result = node;
            if (node == null)
                throw new Borland.Vcl.EListError(Borland.Delphi.Units.System.LoadResString(typeof(GLists), "SolriRio.Common.GLists:SUnknownNode"));
        }
        return result;
    }

    /// <summary>
    /// Returns the first node whose Item equals AnObject by object.Equals, which also matches null
    /// to null, or null when none does. The cursor is not touched.
    /// </summary>
    public TSQNode FindItem(object AnObject)
    {
        TSQNode result;
        {
            TSQNode node;
            node = Head;
            for (; node != null && object.Equals(node.Item, AnObject) == false; node = node.Next)
                ;
            result = node;
        }
        return result;
    }

    /// <summary>
    /// Uses the Reset and Next iteration, so it moves the shared cursor and leaves it just past the
    /// match or at the end. Next has already advanced LastAccessedIndex, hence the minus one: a
    /// match at Head leaves it at 1 and returns 0. Returns -1 when no item matches.
    /// </summary>
    public int IndexOfItem(object AnObject)
    {
        int result;
        result = -1;
        Reset();
        while (!EndOfList)
        {
            if (object.Equals(Next.Item, AnObject))
            {
                result = checked(LastAccessedIndex - 1);
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Links ANode in before BeforeNode, or at the tail when BeforeNode is null, and returns ANode.
    /// A BeforeNode not in the list raises through Find before anything is linked.
    /// </summary>
    public virtual TSQNode Insert(TSQNode ANode, TSQNode BeforeNode)
    {
        TSQNode result;
        {
            TSQNode previous;
            result = ANode;
            if (BeforeNode == null)
            {
                // A null Tail means the list is empty, so the node also becomes Head.
                if (Tail == null)
                    Head = ANode;
                else
                    Tail.Next = ANode;
                Tail = ANode;
            }
            else
            {
                previous = (Find(BeforeNode));
                if (BeforeNode == LastAccessedNode)
                    FLastAccessedIndex = checked(FLastAccessedIndex + 1);
                if (previous == null)
                    Head = ANode;
                else
                    previous.Next = ANode;
                ANode.Next = BeforeNode;
            }
        }
        FCount = checked(FCount + 1);
        Change();
        return result;
    }

    /// <summary>
    /// Add and AddLinkedList get their nodes here, so an override decides the node class the list
    /// builds.
    /// </summary>
    public virtual TSQNode NewNode()
    {
        TSQNode result;
        result = new TSQNode();
        return result;
    }

    /// <summary>
    /// Puts the iteration cursor on Head at index 0; on an empty list EndOfList is then true at
    /// once.
    /// </summary>
    public void Reset()
    {
        FLastAccessedIndex = 0;
        FLastAccessedNode = Head;
    }

    [System.ComponentModel.BrowsableAttribute(false)]
    public bool EndOfList
    {
        get
        {
            bool result;
            result = GetEndOfList();
            return result;
        }
    }

    [System.ComponentModel.BrowsableAttribute(false)]
    public TSQNode Next
    {
        get
        {
            TSQNode result;
            result = GetNext();
            return result;
        }
    }

    [System.ComponentModel.BrowsableAttribute(false)]
    public int Count
    {
        get
        {
            int result;
            result = FCount;
            return result;
        }
    }

    [System.ComponentModel.BrowsableAttribute(false)]
    public bool Empty
    {
        get
        {
            bool result;
            result = IsEmpty();
            return result;
        }
    }

    /// <summary>
    /// The accessors are synchronized, locking on the list instance.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnChange()
    {
        Borland.Vcl.TNotifyEvent result;
        result = FOnChange;
        return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
    {
        FOnChange = Value;
    }

    /// <summary>
    /// Holds one handler. Adding replaces any handler already set, and removing clears it only when
    /// the given handler is the one stored.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    public event Borland.Vcl.TNotifyEvent OnChange
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            set_OnChange(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            if (get_OnChange() == value)
                set_OnChange(null);
        }
    }

    protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
    {
        Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
    }

    void Borland.Vcl.__n529e580687b6b2426e710764.AssignTo(System.MarshalByRefObject Dest)
    { this.AssignTo(Dest); }

    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
    {
        Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
    }

    void Borland.Vcl.__n529e580687b6b2426e710764.DefineProperties(Borland.Vcl.TFiler Filer)
    { this.DefineProperties(Filer); }

    protected internal virtual System.MarshalByRefObject GetOwner()
    {
        System.MarshalByRefObject result;
        result = (Borland.Vcl.TPersistentHelper.GetOwner(this));
        return result;
    }

    System.MarshalByRefObject Borland.Vcl.__n529e580687b6b2426e710764.GetOwner()
    { return this.GetOwner(); }

    public virtual string GetNamePath()
    {
        string result;
        result = (Borland.Vcl.TPersistentHelper.GetNamePath(this));
        return result;
    }

    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
    {
        Borland.Vcl.IDesignerNotify result;
        result = (Borland.Vcl.TPersistentHelper.GetRootDesigner(this));
        return result;
    }

    public void Free()
    {
        Borland.Delphi.TObjectHelper.Free(this);
    }

    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
    {
        return Borland.Delphi.TObjectHelper.ClassType(this);
    }

    [Borland.Delphi.TMethodAttribute(4u)]
    public static string ClassName(MetaTGCustomLinkedList Self)
    {
        return Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool ClassNameIs(MetaTGCustomLinkedList Self, [System.Runtime.InteropServices.In] string Name)
    {
        return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [Borland.Delphi.TMethodAttribute(4u)]
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaTGCustomLinkedList Self)
    {
        return Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Type ClassInfo(MetaTGCustomLinkedList Self)
    {
        return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool InheritsFrom(MetaTGCustomLinkedList Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
    {
        return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(MetaTGCustomLinkedList Self, [System.Runtime.InteropServices.In] string AName)
    {
        return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [Borland.Delphi.TMethodAttribute(4u)]
    public static string MethodName(MetaTGCustomLinkedList Self, System.Reflection.MemberInfo ACode)
    {
        return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([System.Runtime.InteropServices.In] string AName)
    {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Runs the GLists unit's class constructor before the list class is used.
    /// </summary>
    static TGCustomLinkedList()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
    }

    [System.CLSCompliantAttribute(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class MetaTGCustomLinkedList : Borland.Delphi.__na21253d601aa31a4612b438b
    {
        public MetaTGCustomLinkedList()
        {
            FInstanceTypeHandle = typeof(TGCustomLinkedList).TypeHandle;
        }

        static MetaTGCustomLinkedList()
        {
            gj = new TGCustomLinkedList.MetaTGCustomLinkedList();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGCustomLinkedList).TypeHandle);
        }

        public virtual object __n44d8890f883820620ec58307()
        {
            object result;
            result = new TGCustomLinkedList();
            return result;
        }
    }
}
}
