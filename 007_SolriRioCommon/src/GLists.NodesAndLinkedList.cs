namespace SolriRio.Common
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using SolriRio.Common.Units;

	// =================================================================================================================
	/// TSQDoubleNode.
	/// Format of the node in [Next <-> data <-> Previous].
	[Borland.Delphi.TUnitName ("SolriRio.Common.GLists")]
	public partial class TSQDoubleNode : TSQNode
	{

		/// <summary>
		/// If the stored Next is a plain TSQNode rather than a TSQDoubleNode, "as" yields null here
		/// instead of throwing.
		/// </summary>
		internal TSQDoubleNode GetNext ()
		{
			return base.Next as TSQDoubleNode ;
		}



		internal void SetNext ( TSQDoubleNode Value )
		{
			// Only the forward link is set. Previous on the other node is not updated, so callers
			// must keep both directions consistent.
			base.Next = Value;
		}
		
		
		/// Next of the node.
		[Browsable(true)]
		public new TSQDoubleNode Next
		{
			get { return GetNext(); }
			set { SetNext(value); }
		}
		
		
		/// Previous of the node.
		[Browsable(true)]
		public TSQDoubleNode Previous
		{
			get { return FPrevious; }
			// Assigns the back link alone. Nothing here checks that Value.Next points back to this
			// node.
			set { FPrevious = (value); }
		}



		public TSQDoubleNode(): base()
		{
		}



		static TSQDoubleNode()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
		}
	}

	// =================================================================================================================
	/// TSQStringNode
	/// Object derived from TSQNode that has a String for data.
	/// (Is just to adapt the linked list to a node that handles strings)
	[Borland.Delphi.TUnitName ("SolriRio.Common.GLists")]
	public partial class TSQStringNode : TSQNode
	{
		public override void Assign ( System.MarshalByRefObject Source )
		{
			// The string is copied only from another TSQStringNode. Then the base Assign runs for
			// every source, including this case.
			if ( ( ((System.Object) Source) is TSQStringNode ) )
				FValue = ((TSQStringNode) ((System.Object) Source)).Value;
			base.Assign ( Source );
		}



		/// The String value of the element.
		[Browsable(true)]
		public System.String Value
		{
			get { return FValue; }
			set { FValue = (value); }
		}



		static TSQStringNode()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
		}



		public TSQStringNode()
		{
		}
	}
	
	// =================================================================================================================
	/// TSQPriorityNode.
	/// Node that has a property like priority. The property Priority
	/// is readonly until the node is added to a TSQLinkedList.
	/// When added the priority is checked and when a user tries to change
	/// the list the correct order of the priority is mantained.
	/// The higher priority indicates topmost.
	[Borland.Delphi.TUnitName ("SolriRio.Common.GLists")]
	public partial class TSQPriorityNode : TSQNode
	{
		/// <summary>
		/// The only writer of Priority after construction, limited to this assembly and subclasses,
		/// since the public property is read-only.
		/// </summary>
		protected internal void SetPriority (System.Int32  Value)
		{
			FPriority = Value;
		}
		
		
		/// Constructor. Priority could be changed after added to a list.
		public TSQPriorityNode(
			System.Int32  APriority
			)
		{
			FPriority = APriority;
		}
		
		
		/// The priority value. This property is ReadOnly when the node
		/// is not added in a TSQPriorityLinkedList
		[Browsable(false)]
		public System.Int32 Priority { get { return FPriority; } }

		
		static TSQPriorityNode()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
		}
	}

	// =================================================================================================================
	/// TSQPriorityStringNode.
	/// Node that has the properties of TSQStringNode and of TSQPriorityNode.
	/// It has a String and the value of priority.
	[Borland.Delphi.TUnitName ("SolriRio.Common.GLists")]
	public partial class TSQPriorityStringNode : TSQStringNode
	{
		/// <summary>
		/// Kept separate from TSQPriorityNode's version because this class derives from
		/// TSQStringNode and cannot inherit it.
		/// </summary>
		protected internal void SetPriority (System.Int32  Value)
		{
			FPriority = Value;
		}
		
		
		/// Constructor. Priority could be changed after added to a list.
		public TSQPriorityStringNode(
			System.Int32  APriority
			)
		{
			FPriority = APriority;
		}
		
		
		/// The priority value.
		[Browsable(false)]
		public System.Int32 Priority { get { return FPriority; } }


		
		static TSQPriorityStringNode()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
		}
	}

	// =================================================================================================================
	/// TSQLinkedList
	/// Singly linked list (no double).
	[Borland.Delphi.TUnitName ("SolriRio.Common.GLists")]
	public class TGLinkedList : TGCustomLinkedList
	{
		/// Gets the value of an element by his index.
		[Browsable(false)]
		public new System.Object this[
			System.Int32  Index
			]
		{
			get
			{
				return base[Index];
			}
		}
		
		// ===========================================================================================================

		/// Gets the node of the linked list that has index Index.
		[SpecialName]
		public TSQNode get_Node (System.Int32  Index)
		{
			return base.get_Node(Index);
		}


		/// Sets the node nodo of the linked list that has index Index. 
		[SpecialName]
		public void set_Node(System.Int32  Index, TSQNode Value)
		{
			base.set_Node(Index, Value);
		}

		// ===========================================================================================================

		/// With this property you can put a node directly without use Insert method. Is ReadWrite. 
		[Browsable(true)]
		public new TSQNode Head
		{
			get { return base.Head; }
			// Assigning Head or Tail replaces that end directly, bypassing the insert logic.
			set { base.Head = (value); }
		}



		/// Tail of the linked list. Is ReadWrite.
		[Browsable(true)]
		public new TSQNode Tail
		{
			get { return base.Tail; }
			set { base.Tail = (value); }
		}



		/// Specifies the event handler for OnChange.
		public new event Borland.Vcl.TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { base.OnChange += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { base.OnChange -= value; }
		}



		[MethodImpl(MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TNotifyEvent get_OnChange ()
		{
			return base.get_OnChange ();
		}



		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnChange(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnChange (Value);
		}

		
		// ---------------------------------------------------------------------------------------------
		static TGLinkedList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
		}
		// ---------------------------------------------------------------------------------------------
		public TGLinkedList(): base()
		{
		}
	}
}
