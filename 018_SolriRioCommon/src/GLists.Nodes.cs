/*
 * Defines linked-list node classes. The base node holds an object item and a link to the next
 * node. A double-linked variant adds a back link, a string node adds a string payload, and two
 * variants carry an integer priority. Each node class has a nested metaclass whose static
 * constructor creates one shared ClassInstance and then forces the node class's static constructor
 * to run. Derived metaclasses set FClassParent to their parent metaclass's ClassInstance, so the
 * metaclass chain follows the class inheritance. Persistence and object-level operations are
 * forwarded to TPersistentHelper and TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace SolriRio.Common
{

	/// TSQNode 
	/// <summary>
	/// A single-linked node.
	/// <para>Inherits from: <see cref="MarshalByRefObject"/></para>
	/// </summary>
	[TUnitName("SolriRio.Common.GLists")]
	public partial class TSQNode : MarshalByRefObject, __n55dcf512b8b3d981086a5e3e
	{
		// TSQNode
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTSQNode : __na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Shared metaclass instance, assigned in the static constructor below, so reading it
			/// first triggers that constructor.
			/// </summary>
			internal static MetaTSQNode ClassInstance;

			// Methods
			public MetaTSQNode()
			{
				// Records which type this metaclass describes; derived metaclass constructors
				// overwrite it with their own type after this runs.
				this.FInstanceTypeHandle = typeof(TSQNode).TypeHandle;
			}

			/// <summary>
			/// Creates a node through the parameterless constructor. Derived metaclasses hide this
			/// with new, so which version runs depends on the compile-time type used for the call.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				return new TSQNode();
			}

			static MetaTSQNode()
			{
				MetaTSQNode.ClassInstance = new TSQNode.MetaTSQNode();
				// Runs TSQNode's static constructor, which in turn runs the GLists unit's static
				// constructor, so unit setup is done before the metaclass is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSQNode).TypeHandle);
			}
		}

		// Methods
		public virtual void Assign(MarshalByRefObject Source)
		{
			// Only the Item reference is taken from another node; the object is shared, not
			// cloned, and Next is left unchanged, so assigning never links this node into the
			// source's list. Any other source type is handed to TPersistentHelper.Assign.
			if (Source is TSQNode) this.FItem = (Source as TSQNode).Item;
			else TPersistentHelper.Assign(this, Source);
		}
		[Browsable(true)]
		public object Item
		{
			get {return this.FItem;}
			set {this.FItem = value;}
		}

		[Browsable(true)]
		public TSQNode Next
		{
			get {return this.FNext;}
			set {this.FNext = value;}
		}

		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		/// <summary>
		/// Explicit interface members forward to the virtual methods, so overrides in subclasses
		/// are also reached when a node is called through __n55dcf512b8b3d981086a5e3e.
		/// </summary>
		void __n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}

		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}

		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}
		System.MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return this.GetOwner();
		}

		public TSQNode()
		{
			// Every derived constructor reaches this through base(), so each node is set up by
			// TPersistentHelper.Create.
			TPersistentHelper.Create(this);
		}
		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// These static methods take the metaclass as Self, acting as class-level operations; each
		/// one forwards unchanged to TObjectHelper.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(MetaTSQNode Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaTSQNode Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaTSQNode Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaTSQNode Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTSQNode Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTSQNode Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(MetaTSQNode Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TSQNode()
		{
			// Forces the GLists unit's static constructor to run before the node type is first
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
		}
	}

	/// TSQDoubleNode 
	/// <summary>
	/// A double-linked node class.
	/// <para>Inherits from: <see cref="TSQNode"/></para>
	/// </summary>
	[TUnitName("SolriRio.Common.GLists")]
	public partial class TSQDoubleNode : TSQNode
	{
		internal TSQDoubleNode GetNext()
		{
			// The as cast returns null when the stored link is a plain TSQNode, even though the
			// base Next is non-null.
			return base.Next as TSQDoubleNode;
		}
		internal void SetNext(TSQDoubleNode Value)
		{
			base.Next = Value;
		}
		/// <summary>
		/// Hides the base Next with a typed view. Both read and write the same underlying link, so
		/// code holding a TSQNode reference sees the same neighbour.
		/// </summary>
		[Browsable(true)]
		public new TSQDoubleNode Next
		{
			get {return this.GetNext();}
			set {this.SetNext(value);}
		}

		[Browsable(true)]
		public TSQDoubleNode Previous
		{
			get {return this.FPrevious;}
			set {this.FPrevious = value;}
		}

		static TSQDoubleNode()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
		}

		public TSQDoubleNode() : 
			base()
		{
		}

		// TSQDoubleNode
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTSQDoubleNode : TSQNode.MetaTSQNode
		{
			internal static new MetaTSQDoubleNode ClassInstance;

			// Methods
			public MetaTSQDoubleNode()
			{
				this.FInstanceTypeHandle = typeof(TSQDoubleNode).TypeHandle;
				// Reading the base metaclass instance here ensures MetaTSQNode's static
				// constructor has run, so the parent link is set.
				this.FClassParent = TSQNode.MetaTSQNode.ClassInstance;
			}

			public new virtual object __n44d8890f883820620ec58307()
			{
				return new TSQDoubleNode();
			}

			static MetaTSQDoubleNode()
			{
				MetaTSQDoubleNode.ClassInstance = new TSQDoubleNode.MetaTSQDoubleNode();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSQDoubleNode).TypeHandle);
			}
		}
	}

	/// TSQStringNode 
	/// <summary>
	/// A single linked string node class with a field for data.
	/// <para>Inherits from: <see cref="TSQNode"/></para>
	/// </summary>
	[TUnitName("SolriRio.Common.GLists")]
	public partial class TSQStringNode : TSQNode
	{
		// TSQStringNode
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTSQStringNode : TSQNode.MetaTSQNode
		{
			internal static new MetaTSQStringNode ClassInstance;

			// Methods
			public MetaTSQStringNode()
			{
				this.FInstanceTypeHandle = typeof(TSQStringNode).TypeHandle;
				this.FClassParent = TSQNode.MetaTSQNode.ClassInstance;
			}

			public new virtual object __n44d8890f883820620ec58307()
			{
				return new TSQStringNode();
			}

			static MetaTSQStringNode()
			{
				MetaTSQStringNode.ClassInstance = new TSQStringNode.MetaTSQStringNode();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSQStringNode).TypeHandle);
			}
		}

		// Methods
		public override void Assign(MarshalByRefObject Source)
		{
			// The string value is copied only from another TSQStringNode. base.Assign then copies
			// Item, because a TSQStringNode is also a TSQNode. Any other source goes to
			// TPersistentHelper.
			if (Source is TSQStringNode) this.FValue = (Source as TSQStringNode).Value;
			base.Assign(Source);
		}
		[Browsable(true)]
		public string Value
		{
			get {return this.FValue;}
			set {this.FValue = value;}
		}

		static TSQStringNode()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
		}

		public TSQStringNode() : 
			base()
		{
		}
	}

	/// TSQPriorityNode 
	/// <summary>
	/// A single-linked node with an integer-value field named <i>Priority</i>.
	/// <para>Inherits from: <see cref="TSQNode"/></para>
	/// </summary>
	[TUnitName("SolriRio.Common.GLists")]
	public partial class TSQPriorityNode : TSQNode
	{
		// TSQPriorityNode
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTSQPriorityNode : TSQNode.MetaTSQNode
		{
			internal static new MetaTSQPriorityNode ClassInstance;

			// Methods
			public MetaTSQPriorityNode()
			{
				this.FInstanceTypeHandle = typeof(TSQPriorityNode).TypeHandle;
				this.FClassParent = TSQNode.MetaTSQNode.ClassInstance;
			}

			/// <summary>
			/// Takes a priority, so this overloads rather than hides the inherited factory method.
			/// Calling the parameterless one through this metaclass still returns a plain TSQNode.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(int APriority)
			{
				return new TSQPriorityNode(APriority);
			}

			static MetaTSQPriorityNode()
			{
				MetaTSQPriorityNode.ClassInstance = new TSQPriorityNode.MetaTSQPriorityNode();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSQPriorityNode).TypeHandle);
			}
		}

		// Methods
		protected internal void SetPriority(int Value)
		{
			// Only code in the assembly or in subclasses can change the priority; the public
			// Priority property has no setter.
			this.FPriority = Value;
		}
		[Browsable(false)]
		public int Priority
		{
			get {return this.FPriority;}
		}

		static TSQPriorityNode()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
		}

		/// <summary>
		/// There is no parameterless constructor, so every priority node gets its priority when it
		/// is created. Assign is not overridden, so assigning from another node leaves the priority
		/// unchanged.
		/// </summary>
		public TSQPriorityNode(int APriority) : 
			base()
		{
			this.FPriority = APriority;
		}
	}

	/// TSQPriorityStringNode 
	/// <summary>
	/// A single linked string node class where each node has a priority.
	/// <para>Inherits from: <see cref="TSQStringNode"/></para>
	/// </summary>
	[TUnitName("SolriRio.Common.GLists")]
	public partial class TSQPriorityStringNode : TSQStringNode
	{
		// TSQPriorityStringNode
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTSQPriorityStringNode : TSQStringNode.MetaTSQStringNode
		{
			internal static new MetaTSQPriorityStringNode ClassInstance;

			// Methods
			public MetaTSQPriorityStringNode()
			{
				this.FInstanceTypeHandle = typeof(TSQPriorityStringNode).TypeHandle;
				// The parent metaclass is the string-node one, which matches this class deriving
				// from TSQStringNode.
				this.FClassParent = TSQStringNode.MetaTSQStringNode.ClassInstance;
			}

			/// <summary>
			/// As with the priority-node metaclass, this adds an overload, and the inherited
			/// parameterless factory still creates a plain TSQStringNode.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(int APriority)
			{
				return new TSQPriorityStringNode(APriority);
			}

			static MetaTSQPriorityStringNode()
			{
				MetaTSQPriorityStringNode.ClassInstance = new TSQPriorityStringNode.MetaTSQPriorityStringNode();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSQPriorityStringNode).TypeHandle);
			}
		}

		// Methods
		protected internal void SetPriority(int Value)
		{
			this.FPriority = Value;
		}
		[Browsable(false)]
		public int Priority
		{
			get {return this.FPriority;}
		}

		static TSQPriorityStringNode()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
		}

		/// <summary>
		/// This priority field is separate from TSQPriorityNode's field. The two priority classes
		/// share no base below TSQNode, so one cannot be cast to the other.
		/// </summary>
		public TSQPriorityStringNode(int APriority) : 
			base()
		{
			this.FPriority = APriority;
		}
	}

}
