/*
 * Builds list containers on TGCustomLinkedList: node types that carry a back link, a string, or a
 * fixed priority, and lists that use them. TGDoublyLinkedList keeps Previous links in step with
 * the forward links on insert, delete and replace, and reaches indexes in the back half by walking
 * from the tail. TGQueue adds Push, Pop and Top over the head. TGStack makes AddNode insert before
 * the head, so Pop returns the newest entry. TGStringQueue and TGStringStack do the same with
 * string nodes, and add case-insensitive search, TStrings export and streaming of the strings as a
 * list.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Delphi;


namespace SolriRio.Common
{


	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GLists")]
	public partial class TSQDoubleNode : SolriRio.Common.TSQNode
	{
		/// <summary>
		/// Back link to the preceding node. It is maintained by TGDoublyLinkedList's Insert, Delete
		/// and SetNode.
		/// </summary>
		internal TSQDoubleNode FPrevious;
		
		/// <summary>
		/// Uses an as-cast, so a successor that is a plain TSQNode reads as null instead of
		/// throwing.
		/// </summary>
		internal SolriRio.Common.TSQDoubleNode GetNext()
		{
			SolriRio.Common.TSQDoubleNode Result = base.Next as SolriRio.Common.TSQDoubleNode;
			return Result;
		} //GetNext

		internal void SetNext(SolriRio.Common.TSQDoubleNode Value)
		{
			base.Next = Value;
		} //SetNext

		
		/// <summary>
		/// Hides the base Next with a typed version; code that holds the node as a TSQNode still
		/// sees the base property.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public new SolriRio.Common.TSQDoubleNode Next
		{
			get
			{
				SolriRio.Common.TSQDoubleNode Result = GetNext();
				return Result;
			}
			set
			{
				SetNext(value);
			}
		} //Next <Name="SolriRio.Common.TSQDoubleNode.Next"></Name>


		[System.ComponentModel.BrowsableAttribute(true)]
		public SolriRio.Common.TSQDoubleNode Previous
		{
			get
			{
				SolriRio.Common.TSQDoubleNode Result = FPrevious;
				return Result;
			
			}
			set
			{
				FPrevious = value;
			}
		} //Previous <Name="SolriRio.Common.TSQDoubleNode.Previous"></Name>


		public TSQDoubleNode()
		{
		} //Create <Name="SolriRio.Common.TSQDoubleNode.Create"></Name>
		
	} //TSQDoubleNode


	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GLists")]
	public partial class TSQStringNode : SolriRio.Common.TSQNode
	{
		internal string FValue;
		/// <summary>
		/// Copies the string only when Source is also a string node, then hands Source to the base
		/// Assign. Assigning from a plain TSQNode leaves FValue unchanged.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is SolriRio.Common.TSQStringNode)
			{
				FValue = (Source as SolriRio.Common.TSQStringNode).Value;
			}
			base.Assign(Source);
		} //Assign <Name="SolriRio.Common.TSQStringNode.Assign"></Name>
		#region Properties
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public System.String Value
		{
			get
			{
				String Result = FValue;
				return Result;
			
			}
			set
			{
				FValue = value;
			}
		} //Value <Name="SolriRio.Common.TSQStringNode.Value"></Name>
		#endregion Properties


		public TSQStringNode()
		{
		} //Create <Name="SolriRio.Common.TSQStringNode.Create"></Name>
		
	} //TSQStringNode


	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GLists")]
	public partial class TSQPriorityNode : SolriRio.Common.TSQNode
	{
		/// <summary>
		/// Set at construction. SetPriority is the only other writer and is not public, so outside
		/// code sees Priority as read-only.
		/// </summary>
		internal int FPriority;
		
		protected internal void SetPriority(int Value)
		{
			FPriority = Value;
		} //SetPriority

		public TSQPriorityNode(int APriority)
		{
			FPriority = APriority;
		} //Create <Name="SolriRio.Common.TSQPriorityNode.Create"></Name>

		
		[System.ComponentModel.BrowsableAttribute(false)]
		public int Priority
		{
			get
			{
				int Result = FPriority;
				return Result;
			}
		} //Priority <Name="SolriRio.Common.TSQPriorityNode.Priority"></Name>
		
	} //TSQPriorityNode


	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GLists")]
	public partial class TSQPriorityStringNode : SolriRio.Common.TSQStringNode
	{
		/// <summary>
		/// Same scheme as TSQPriorityNode, but on a string node, so the value and the priority
		/// travel together.
		/// </summary>
		internal int FPriority;
		
		protected internal void SetPriority(int Value)
		{
			FPriority = Value;
		} //SetPriority

		public TSQPriorityStringNode(int APriority)
		{
			FPriority = APriority;
		} //Create <Name="SolriRio.Common.TSQPriorityStringNode.Create"></Name>

		
		[System.ComponentModel.BrowsableAttribute(false)]
		public int Priority
		{
			get
			{
				int Result = FPriority;
				return Result;
			}
		} //Priority <Name="SolriRio.Common.TSQPriorityStringNode.Priority"></Name>
		
	} //TSQPriorityStringNode


	/// <summary>
	/// Adds no behaviour: its members hide their base counterparts and forward to them, re-exposing
	/// the indexer, the Node accessors, Head, Tail and OnChange on this class.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GLists")]
	public class TGLinkedList : SolriRio.Common.TGCustomLinkedList
	{
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public Object this[int Index]
		{
			get
			{
				Object Result = base[Index];
				return Result;
			}
		} //this[] <Name="SolriRio.Common.TGLinkedList.[]"></Name>
		
		
		[System.Runtime.CompilerServices.SpecialName]
		public new SolriRio.Common.TSQNode get_Node(int Index)
		{
			SolriRio.Common.TSQNode Result = base.get_Node(Index);
			return Result;
		} //get_Node
		
		
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Node(int Index, SolriRio.Common.TSQNode Value)
		{
			base.set_Node(Index, Value);
		} //set_Node
		
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public new SolriRio.Common.TSQNode Head
		{
			get
			{
				SolriRio.Common.TSQNode Result = base.Head;
				return Result;
			}
			set
			{
				base.Head = value;
			}
		} //Head <Name="SolriRio.Common.TGLinkedList.Head"></Name>


		[System.ComponentModel.BrowsableAttribute(true)]
		public new SolriRio.Common.TSQNode Tail
		{
			get
			{
				SolriRio.Common.TSQNode Result = base.Tail;
				return Result;
			}
			set
			{
				base.Tail = value;
			}
		} //Tail <Name="SolriRio.Common.TGLinkedList.Tail"></Name>


		
		/// <summary>
		/// Synchronized locks on this instance, so this accessor, set_OnChange and the event
		/// add/remove serialise against each other for the same list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TNotifyEvent get_OnChange()
		{
			Borland.Vcl.TNotifyEvent Result = base.get_OnChange();
			return Result;
		} //get_OnChange
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnChange(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnChange(Value);
		} //set_OnChange
		public new event Borland.Vcl.TNotifyEvent OnChange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnChange += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnChange -= value;
			}
		}


		public TGLinkedList()
		{
		} //Create <Name="SolriRio.Common.TGLinkedList.Create"></Name>
		
	} //TGLinkedList


	/// <summary>
	/// Requires every node to be a TSQDoubleNode. NewNode creates such nodes, and SetNode and
	/// Insert cast the incoming node, throwing InvalidCastException for any other type.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GLists")]
	public class TGDoublyLinkedList : SolriRio.Common.TGLinkedList
	{
		
		/// <summary>
		/// The as-casts mean a head or tail that is not a TSQDoubleNode reads as null.
		/// </summary>
		internal SolriRio.Common.TSQDoubleNode GetHead()
		{
			SolriRio.Common.TSQDoubleNode Result = base.Head as SolriRio.Common.TSQDoubleNode;
			return Result;
		} //GetHead

		internal SolriRio.Common.TSQDoubleNode GetTail()
		{
			SolriRio.Common.TSQDoubleNode Result = base.Tail as SolriRio.Common.TSQDoubleNode;
			return Result;
		} //GetTail

		internal void SetHead(SolriRio.Common.TSQDoubleNode Value)
		{
			base.Head = Value;
		} //SetHead

		internal void SetTail(SolriRio.Common.TSQDoubleNode Value)
		{
			base.Tail = Value;
		} //SetTail

		/// <summary>
		/// Range-checks first, so an empty list or an out-of-range index raises EListError. The
		/// test Index &lt; Count - Index - 1 compares the step counts from each end. Front-half
		/// indexes go to the base lookup; the rest are reached by stepping Previous from Tail. With
		/// Count 5, index 1 gives 1 &lt; 3 and goes forward. Index 2 gives 2 &lt; 2, which is
		/// false, so it walks back two steps from the tail.
		/// </summary>
		protected internal override SolriRio.Common.TSQNode GetNode(int Index)
		{
			if (Index < 0 || Index >= Count)
			{
				throw new Borland.Vcl.EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), SolriRio.Common.Units.GLists.SInvalidIndex));
			}
			SolriRio.Common.TSQNode Result;
			if (Index < Count - Index - 1)
			{
				Result = base.GetNode(Index);
			}
			else
			{
				// Records this index and node as the last accessed position, the same state that
				// IndexOfString reads after iterating.
				LastAccessedIndex = Index;
				int ToCount = Count - Index - 1;
				SolriRio.Common.TSQDoubleNode Node = Tail;
				// ToCount is zero for the last index, and without this guard the do-while would
				// still step once.
				if (ToCount > 0)
				{
					do
					{
						Node = Node.Previous;
						ToCount--;
					}
					while (ToCount > 0);
				}
				LastAccessedNode = Node;
				Result = Node;
			}
			return Result;
		} //GetNode

		/// <summary>
		/// Replaces the node at Index with Value. Both links are copied from the old node before
		/// the neighbours are repointed, and the old node is freed only after its Previous and Next
		/// have been read. Passing the node already at Index does nothing and raises no change.
		/// </summary>
		protected internal override void SetNode(int Index, SolriRio.Common.TSQNode Value)
		{
			SolriRio.Common.TSQDoubleNode LeftNode;
			SolriRio.Common.TSQDoubleNode RightNode = (SolriRio.Common.TSQDoubleNode)Value;
			LeftNode = GetNode(Index) as SolriRio.Common.TSQDoubleNode;
			if (!object.Equals(LeftNode, RightNode))
			{
				RightNode.Next = LeftNode.Next;
				RightNode.Previous = LeftNode.Previous;
				// The Head and Tail checks are independent, so in a one-element list both end up
				// pointing at the new node.
				if (Index == 0)
				{
					Head = RightNode;
				} else {
					LeftNode.Previous.Next = RightNode;
				}
				if (Index == Count - 1)
				{
					Tail = RightNode;
				} else {
					LeftNode.Next.Previous = RightNode;
				}
				LastAccessedNode = RightNode;
				LeftNode.Free();
				Change();
			}
		} //SetNode

		/// <summary>
		/// Both neighbours are captured before base.Delete unlinks ANode. Afterwards the
		/// successor's back link is set to the node that Find returned. When ANode has no
		/// successor, nothing is repaired here. The finally block runs EndUpdate even if the base
		/// delete throws.
		/// </summary>
		public override void Delete(SolriRio.Common.TSQNode ANode)
		{
			SolriRio.Common.TSQDoubleNode NodeBefore = Find(ANode) as SolriRio.Common.TSQDoubleNode;
			SolriRio.Common.TSQDoubleNode NodeAfter = ANode.Next as SolriRio.Common.TSQDoubleNode;
			BeginUpdate();
			try
			{
				base.Delete(ANode);
				if (NodeAfter != null)
				{
					NodeAfter.Previous = NodeBefore;
				}
			}
			finally
			{
				EndUpdate();
			}
		} //Delete <Name="SolriRio.Common.TGDoublyLinkedList.Delete"></Name>


		/// <summary>
		/// A null BeforeNode appends after Tail, so Previous is taken from Tail before base.Insert
		/// links the node. Otherwise the new node inherits BeforeNode's old Previous and then
		/// becomes it. This order matters because the second assignment overwrites the value the
		/// first one reads. Inserting X before B in A-B gives X.Previous = A and B.Previous = X.
		/// </summary>
		public override SolriRio.Common.TSQNode Insert(SolriRio.Common.TSQNode ANode, SolriRio.Common.TSQNode BeforeNode)
		{
			SolriRio.Common.TSQDoubleNode NewNode = (SolriRio.Common.TSQDoubleNode)ANode;
			BeginUpdate();
			SolriRio.Common.TSQNode Result;
			try
			{
				if (BeforeNode == null)
				{
					NewNode.Previous = Tail;
				}
				Result = base.Insert(ANode, BeforeNode);
				if (BeforeNode != null)
				{
					NewNode.Previous = (BeforeNode as SolriRio.Common.TSQDoubleNode).Previous;
					(BeforeNode as SolriRio.Common.TSQDoubleNode).Previous = NewNode;
				}
			}
			finally
			{
				EndUpdate();
			}
			return Result;
		} //Insert

		/// <summary>
		/// Overrides the node factory so that nodes the list creates are TSQDoubleNode instances,
		/// as GetNode's backward walk and SetNode require.
		/// </summary>
		public override SolriRio.Common.TSQNode NewNode()
		{
			SolriRio.Common.TSQNode Result = new SolriRio.Common.TSQDoubleNode();
			return Result;
		} //NewNode <Name="SolriRio.Common.TGDoublyLinkedList.NewNode"></Name>
		#region Properties
		
		/// <summary>
		/// Typed as-cast view of the base Tail, hiding the TSQNode-typed property from
		/// TGLinkedList.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public new SolriRio.Common.TSQDoubleNode Tail
		{
			get
			{
				SolriRio.Common.TSQDoubleNode Result = GetTail();
				return Result;
			}
			set
			{
				SetTail(value);
			}
		} //Tail <Name="SolriRio.Common.TGDoublyLinkedList.Tail"></Name>


		[System.ComponentModel.BrowsableAttribute(true)]
		public new SolriRio.Common.TSQDoubleNode Head
		{
			get
			{
				SolriRio.Common.TSQDoubleNode Result = GetHead();
				return Result;
			}
			set
			{
				SetHead(value);
			}
		} //Head <Name="SolriRio.Common.TGDoublyLinkedList.Head"></Name>
		#endregion Properties


		public TGDoublyLinkedList()
		{
		} //Create <Name="SolriRio.Common.TGDoublyLinkedList.Create"></Name>
		
	} //TGDoublyLinkedList


	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GLists")]
	public partial class TGQueue : SolriRio.Common.TGCustomLinkedList
	{
		
		/// <summary>
		/// Raises EListError on an empty queue instead of returning null, so Top and Pop never read
		/// a missing head.
		/// </summary>
		internal Object GetTop()
		{
			if (Count == 0)
			{
				throw new Borland.Vcl.EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), SolriRio.Common.Units.GLists.SListEmpty));
			}
			Object Result = Head.Item;
			return Result;
		} //GetTop
		
		
		/// <summary>
		/// Top is read first, so an empty queue throws before Delete is called. The head is the
		/// element removed: its item is returned and its node deleted.
		/// </summary>
		public virtual Object Pop()
		{
			Object Result = Top;
			Delete(Head);
			return Result;
		} //Pop


		/// <summary>
		/// Item is filled after AddNode has linked the node. Where AddNode puts the node decides
		/// the order in which Pop returns items; TGStack overrides it to insert before the head.
		/// </summary>
		public virtual SolriRio.Common.TSQNode Push(Object Value)
		{
			SolriRio.Common.TSQNode Result = AddNode(NewNode());
			Result.Item = Value;
			return Result;
		} //Push
		#region Properties
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public Object Top
		{
			get
			{
				Object Result = GetTop();
				return Result;
			}
		} //Top <Name="SolriRio.Common.TGQueue.Top"></Name>
		
		
		/// <summary>
		/// Same forwarding as in TGLinkedList. TGQueue derives from TGCustomLinkedList directly, so
		/// it carries its own copies.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TNotifyEvent get_OnChange()
		{
			Borland.Vcl.TNotifyEvent Result = base.get_OnChange();
			return Result;
		} //get_OnChange
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnChange(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnChange(Value);
		} //set_OnChange
		public new event Borland.Vcl.TNotifyEvent OnChange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnChange += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnChange -= value;
			}
		}
		#endregion Properties


		public TGQueue()
		{
		} //Create <Name="SolriRio.Common.TGQueue.Create"></Name>
		
	} //TGQueue


	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GLists")]
	public class TGStack : SolriRio.Common.TGQueue
	{
		
		/// <summary>
		/// Inserting before Head makes the newest node the head, which Top and Pop read, giving
		/// last-in-first-out order. On an empty stack Head is null, so this becomes an Insert with
		/// a null BeforeNode.
		/// </summary>
		public override SolriRio.Common.TSQNode AddNode(SolriRio.Common.TSQNode ANode)
		{
			SolriRio.Common.TSQNode Result = Insert(ANode, Head);
			return Result;
		} //AddNode <Name="SolriRio.Common.TGStack.AddNode"></Name>


		/// <summary>
		/// Copies every node of Stack, in order, in front of the current contents, linking the
		/// copies directly instead of going through Insert. Each copy first points at the old head,
		/// and the next copy overwrites that link, so only the last copy keeps it: adding A-B to
		/// X-Y gives A-B-X-Y. FCount is bumped per node because Insert is bypassed. Change fires
		/// once at the end, even when Stack is empty.
		/// </summary>
		public virtual void AddStack(SolriRio.Common.TGCustomLinkedList Stack)
		{
			SolriRio.Common.TSQNode Node;
			SolriRio.Common.TSQNode StackNode = Stack.Head;
			SolriRio.Common.TSQNode PrevNode;
			SolriRio.Common.TSQNode ThisHead = Head;
			PrevNode = null;
			Node = null;
			if (StackNode != null)
			{
				do
				{
					Node = NewNode();
					Node.Assign(StackNode);
					if (PrevNode == null)
					{
						Head = Node;
					} else {
						PrevNode.Next = Node;
					}
					Node.Next = ThisHead;
					PrevNode = Node;
					FCount++;
					StackNode = StackNode.Next;
				}
				while (StackNode != null);
			}
			// Node holds the last copy here, so a previously empty list gets its tail. If Stack
			// was also empty, Node is null.
			if (ThisHead == null)
			{
				Tail = Node;
			}
			Change();
		} //AddStack
		
		
		/// <summary>
		/// Only another TGStack is copied here: Clear followed by AddStack, inside one update
		/// block, rebuilds this stack in the source's head-to-tail order. Other sources go to the
		/// base Assign.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is SolriRio.Common.TGStack)
			{
				BeginUpdate();
				try
				{
					Clear();
					AddStack((Source as SolriRio.Common.TGCustomLinkedList));
				}
				finally
				{
					EndUpdate();
				}
			} else {
				base.Assign(Source);
			}
		} //Assign <Name="SolriRio.Common.TGStack.Assign"></Name>


		public TGStack()
		{
		} //Create <Name="SolriRio.Common.TGStack.Create"></Name>
		
	} //TGStack


	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GLists")]
	public partial class TGStringQueue : SolriRio.Common.TGQueue
	{
		
		/// <summary>
		/// Hard cast: a non-string node from the base cursor throws InvalidCastException, unlike
		/// the as-cast in TSQDoubleNode.GetNext.
		/// </summary>
		internal SolriRio.Common.TSQStringNode GetNext()
		{
			SolriRio.Common.TSQStringNode Result = (SolriRio.Common.TSQStringNode)base.Next;
			return Result;
		} //GetNext

		/// <summary>
		/// Same empty check as GetTop. The head must be a TSQStringNode; otherwise the as-cast
		/// yields null and reading Value throws.
		/// </summary>
		internal System.String GetTopString()
		{
			if (Count == 0)
			{
				throw new Borland.Vcl.EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), SolriRio.Common.Units.GLists.SListEmpty));
			}
			String Result = (Head as SolriRio.Common.TSQStringNode).Value;
			return Result;
		} //GetTopString

		internal SolriRio.Common.TSQStringNode GetStringNode(int Index)
		{
			SolriRio.Common.TSQStringNode Result = (SolriRio.Common.TSQStringNode)GetNode(Index);
			return Result;
		} //GetStringNode

		/// <summary>
		/// Goes through the protected indexer, which calls GetNode, so each read raises EListError
		/// for an index outside 0 to Count - 1.
		/// </summary>
		internal System.String GetStrings(int Index)
		{
			String Result = this[Index].Value;
			return Result;
		} //GetStrings

		/// <summary>
		/// Rebuilds the list from data written by WriteData: it clears the list, then inserts one
		/// node per string with a null BeforeNode. Insert is used instead of AddNode, so
		/// TGStringStack's head-insert override does not apply while loading. Only Value is read;
		/// Item is not streamed.
		/// </summary>
		internal void ReadData(Borland.Vcl.TReader Reader)
		{
			Reader.ReadListBegin();
			BeginUpdate();
			try
			{
				Clear();
				while (!Reader.EndOfList())
				{
					(Insert(NewNode(), null) as SolriRio.Common.TSQStringNode).Value = Reader.ReadString();
				}
			}
			finally
			{
				EndUpdate();
			}
			Reader.ReadListEnd();
		} //ReadData

		internal void SetStringNode(int Index, SolriRio.Common.TSQStringNode Value)
		{
			SetNode(Index, Value);
		} //SetStringNode

		internal void SetStrings(int Index, string Value)
		{
			this[Index].Value = Value;
		} //SetStrings

		/// <summary>
		/// Writes each Value from index 0 to Count - 1 between list markers. N is raised to Count
		/// so the do-while stops after the last index. With Count 0, N starts at -1 and the loop is
		/// skipped, writing an empty list.
		/// </summary>
		internal void WriteData(Borland.Vcl.TWriter Writer)
		{
			Writer.WriteListBegin();
			int I = 0;
			int N = Count - 1;
			int St3 = I;
			if (N >= St3)
			{
				N++;
				do
				{
					Writer.WriteString(get_Strings(St3));
					St3++;
				}
				while (St3 != N);
			}
			Writer.WriteListEnd();
		} //WriteData

		/// <summary>
		/// Copying into a TStrings clears it and adds each node from head to tail, with Value as
		/// the string and Item as its object. Other destinations fall back to the base AssignTo.
		/// </summary>
		protected internal override void AssignTo(System.MarshalByRefObject Dest)
		{
			if (Dest is Borland.Vcl.TStrings)
			{
				SolriRio.Common.TSQNode CurNode;
				Borland.Vcl.TStrings DestStrings = (Dest as Borland.Vcl.TStrings);
				DestStrings.Clear();
				CurNode = Head;
				if (CurNode != null)
				{
					do
					{
						DestStrings.AddObject((CurNode as SolriRio.Common.TSQStringNode).Value, CurNode.Item);
						CurNode = CurNode.Next;
					}
					while (CurNode != null);
				}
			}
			else {
				base.AssignTo(Dest);
			}
		} //AssignTo <Name="SolriRio.Common.TGStringQueue.AssignTo"></Name>


		/// <summary>
		/// Registers a custom streamed property named Strings backed by ReadData and WriteData. The
		/// final true tells the filer there is data to write.
		/// </summary>
		protected internal override void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			Filer.DefineProperty("Strings", new Borland.Vcl.TReaderProc(ReadData), new Borland.Vcl.TWriterProc(WriteData), true);
		} //DefineProperties

		/// <summary>
		/// IndexerName makes this compile as the Node indexer. It gives typed access over GetNode
		/// and SetNode, and reads are range-checked through GetNode.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Node")]
		protected internal SolriRio.Common.TSQStringNode this[int Index]
		{
			get
			{
				SolriRio.Common.TSQStringNode Result = GetStringNode(Index);
				return Result;
			}
			set
			{
				SetStringNode(Index, value);
			}
		} //this[] <Name="SolriRio.Common.TGStringQueue.[]"></Name>

		/// <summary>
		/// Linear scan from the head. CompareText makes the match case-insensitive, the first match
		/// wins, and null means none. Unlike IndexOfString, it does not move the list cursor.
		/// </summary>
		public SolriRio.Common.TSQStringNode FindString([In]string Value)
		{
			SolriRio.Common.TSQNode Node = Head;
			for (; Node != null && Borland.Vcl.Units.SysUtils.CompareText((Node as SolriRio.Common.TSQStringNode).Value, Value) != 0; Node = Node.Next)
			{
			}
			return Node as SolriRio.Common.TSQStringNode;
		} //FindString

		/// <summary>
		/// Walks with the shared Reset/Next cursor, so it moves the list's iteration position. The
		/// match index is LastAccessedIndex minus one: if LastAccessedIndex reads 3 right after
		/// Next returns the match, the result is 2. Returns -1 when no string matches
		/// case-insensitively.
		/// </summary>
		public int IndexOfString([In]string Value)
		{
			int Result = -1;
			Reset();
			while (!EndOfList)
			{
				if (Borland.Vcl.Units.SysUtils.CompareText(Next.Value, Value) == 0)
				{
					Result = LastAccessedIndex - 1;
					break;
				}
			}
			return Result;
		} //IndexOfString

		/// <summary>
		/// The cast makes inserting anything but a TSQStringNode throw InvalidCastException before
		/// the base links it.
		/// </summary>
		public override SolriRio.Common.TSQNode Insert(SolriRio.Common.TSQNode ANode, SolriRio.Common.TSQNode BeforeNode)
		{
			SolriRio.Common.TSQNode Result = base.Insert((SolriRio.Common.TSQStringNode)ANode, BeforeNode);
			return Result;
		} //Insert

		/// <summary>
		/// Compares the counts, then each string by index with an ordinal, case-sensitive
		/// comparison, unlike FindString. Items are not compared. Two empty queues are equal, and a
		/// null argument throws NullReferenceException.
		/// </summary>
		public bool Equals(SolriRio.Common.TGStringQueue StringQueue)
		{
			bool Result = false;
			if (StringQueue.Count == Count)
			{
				Result = true;
				for (int I = 0; I < Count; I++)
				{
					if (string.CompareOrdinal(get_Strings(I), StringQueue.get_Strings(I)) != 0)
					{
						Result = false;
						break;
					}
				}
			}
			return Result;
		} //Equals

		/// <summary>
		/// Value is set before AddNode links the node. On a TGStringStack the node goes to the
		/// head.
		/// </summary>
		public SolriRio.Common.TSQStringNode PushString([In]string Value)
		{
			SolriRio.Common.TSQStringNode Result = (NewNode() as SolriRio.Common.TSQStringNode);
			Result.Value = Value;
			AddNode(Result);
			return Result;
		} //PushString <Name="SolriRio.Common.TGStringQueue.PushString"></Name>


		public SolriRio.Common.TSQStringNode PushItem([In]string Value, Object AnObject)
		{
			SolriRio.Common.TSQStringNode Result = (NewNode() as SolriRio.Common.TSQStringNode);
			Result.Item = AnObject;
			Result.Value = Value;
			AddNode(Result);
			return Result;
		} //PushItem <Name="SolriRio.Common.TGStringQueue.PushItem"></Name>


		/// <summary>
		/// Pops through PopItem and discards the popped Item.
		/// </summary>
		public virtual string PopString()
		{
			string Result;
			Object RefLocal0 = default(Object);
			Result = PopItem(ref RefLocal0);
			return Result;
		} //PopString <Name="SolriRio.Common.TGStringQueue.PopString"></Name>


		/// <summary>
		/// TopString is read first, so an empty queue throws before anything is removed. Pop then
		/// returns the head's Item and deletes the head, so the string and the object come from the
		/// same node.
		/// </summary>
		public string PopItem(ref Object AnObject)
		{
			string Result = TopString;
			AnObject = Pop();
			return Result;
		} //PopItem <Name="SolriRio.Common.TGStringQueue.PopItem"></Name>


		/// <summary>
		/// Nodes this queue creates for pushes, loads and stack copies are TSQStringNode instances,
		/// which the hard casts in GetNext, GetStringNode and Insert depend on.
		/// </summary>
		public override SolriRio.Common.TSQNode NewNode()
		{
			SolriRio.Common.TSQNode Result = new SolriRio.Common.TSQStringNode();
			return Result;
		} //NewNode <Name="SolriRio.Common.TGStringQueue.NewNode"></Name>
		#region Properties
		
		/// <summary>
		/// Read-only typed view of the base cursor's Next, which IndexOfString steps through.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public new SolriRio.Common.TSQStringNode Next
		{
			get
			{
				SolriRio.Common.TSQStringNode Result = GetNext();
				return Result;
			}
		} //Next <Name="SolriRio.Common.TGStringQueue.Next"></Name>


		[System.ComponentModel.BrowsableAttribute(false)]
		public string TopString
		{
			get
			{
				String Result = GetTopString();
				return Result;
			}
		} //TopString <Name="SolriRio.Common.TGStringQueue.TopString"></Name>


		/// <summary>
		/// Accessor pair standing in for an indexed Strings property; WriteData and Equals call it
		/// directly.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public System.String get_Strings(int Index)
		{
			String Result = GetStrings(Index);
			return Result;
		} //get_Strings
		
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Strings(int Index, System.String Value)
		{
			SetStrings(Index, Value);
		} //set_Strings
		#endregion Properties


		public TGStringQueue()
		{
		} //Create <Name="SolriRio.Common.TGStringQueue.Create"></Name>
		
	} //TGStringQueue


	/// <summary>
	/// String counterpart of TGStack: same head insertion, AddStack and Assign, over the
	/// TSQStringNode nodes from the inherited NewNode.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GLists")]
	public class TGStringStack : SolriRio.Common.TGStringQueue
	{
		
		public override SolriRio.Common.TSQNode AddNode(SolriRio.Common.TSQNode ANode)
		{
			SolriRio.Common.TSQNode Result = Insert(ANode, Head);
			return Result;
		} //AddNode <Name="SolriRio.Common.TGStringStack.AddNode"></Name>


		/// <summary>
		/// Same splice as TGStack.AddStack. Here Node.Assign copies Value when the source node is a
		/// TSQStringNode.
		/// </summary>
		public virtual void AddStack(SolriRio.Common.TGCustomLinkedList Stack)
		{
			SolriRio.Common.TSQNode Node;
			SolriRio.Common.TSQNode StackNode = Stack.Head;
			SolriRio.Common.TSQNode PrevNode;
			SolriRio.Common.TSQNode ThisHead = Head;
			PrevNode = null;
			Node = null;
			if (StackNode != null)
			{
				do
				{
					Node = NewNode();
					Node.Assign(StackNode);
					if (PrevNode == null)
					{
						Head = Node;
					} else {
						PrevNode.Next = Node;
					}
					Node.Next = ThisHead;
					PrevNode = Node;
					FCount++;
					StackNode = StackNode.Next;
				}
				while (StackNode != null);
			}
			if (ThisHead == null)
			{
				Tail = Node;
			}
			Change();
		} //AddStack
		
		
		/// <summary>
		/// Only a TGStringStack source is rebuilt through Clear and AddStack. A TGStringQueue or
		/// TGStack source goes to the base Assign.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is SolriRio.Common.TGStringStack)
			{
				BeginUpdate();
				try
				{
					Clear();
					AddStack((Source as SolriRio.Common.TGCustomLinkedList));
				}
				finally
				{
					EndUpdate();
				}
			} else {
				base.Assign(Source);
			}
		} //Assign <Name="SolriRio.Common.TGStringStack.Assign"></Name>


		public TGStringStack()
		{
		} //Create <Name="SolriRio.Common.TGStringStack.Create"></Name>
		
	} //TGStringStack
	
} //SolriRio.Common
