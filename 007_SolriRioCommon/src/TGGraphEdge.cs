/*
 * Represents a link between two graph nodes that registers itself with both endpoints when built
 * and unregisters from both when disposed. The constructor rejects a missing endpoint, stores both
 * nodes, then tells the source node about the outgoing edge and the target node about the incoming
 * edge. Dispose makes the matching removal calls, and a flag makes a repeat call do nothing.
 * FastClear detaches the edge by editing the other node's Edges list and clearing its own links,
 * without the removal calls. The persistence and class-information members forward to helper
 * routines.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
	
	[TUnitNameAttribute("SolriRio.Common.GGraph")]
	public partial class TGGraphEdge : MarshalByRefObject, IDisposable, __n55dcf512b8b3d981086a5e3e
	{		protected internal virtual void Change()
		{
			// The source is notified first. In a self-loop both ends are the same node, and the
			// equality check keeps that node from being notified twice.
			FromNode.Change();
			if (!object.Equals((object) FromNode, (object) ToNode))
				ToNode.Change();
		}

		protected internal virtual void ReadData(TReader Reader)
		{
		}
		
		protected internal virtual void WriteData(TWriter Writer)
		{
		}

		/// <summary>
		/// Called with the node being cleared. In an undirected graph the edge is removed from the
		/// far node's Edges list, unless that node is the cleared one or the edge is a self-loop.
		/// Node is dereferenced for its Graph only when ToNode is set. The source link is dropped
		/// only if the cleared node is the source; the target link is always dropped.
		/// </summary>
		protected internal virtual void FastClear([In] TGGraphNode Node)
		{
			if (ToNode != null && !Node.Graph.Directed && !object.Equals((object) ToNode, (object) Node) && !object.Equals((object) ToNode, (object) FromNode))
				ToNode.Edges.Remove((object) this);
			if (object.Equals((object) FromNode, (object) Node))
				FFromNode = null;
			FToNode = null;
		}

		/// <summary>
		/// A null endpoint raises EGraphException before any field is set, so no node is ever told
		/// about a half-built edge.
		/// </summary>
		public TGGraphEdge(TGGraphNode NodeFrom, TGGraphNode NodeTo) : base()
		{
			TPersistentHelper.Create(this);
			if (NodeFrom == null || NodeTo == null)
				throw new EGraphException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GGraph), "SolriRio.Common.GGraph:SInvalidEdge"));
			FFromNode = NodeFrom;
			FToNode = NodeTo;
			// Each endpoint receives the opposite node and this edge: the source as an outgoing
			// link, the target as an incoming one.
			FromNode.AddingEdgeTo(ToNode, this);
			ToNode.AddingEdgeFrom(FromNode, this);
		}

		/// <summary>
		/// Both endpoints are checked for null because FastClear can leave them unset; after
		/// FastClear ToNode is always null, so RemovingEdgeTo may receive a null target.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (FromNode != null)
					FromNode.RemovingEdgeTo(ToNode, this);
				if (ToNode != null)
					ToNode.RemovingEdgeFrom(FromNode, this);
				Disposed_ = true;
			}
		}
		
		[BrowsableAttribute(true)]
		public TGGraphNode FromNode
		{
			get => FFromNode;
		}
		
		[BrowsableAttribute(true)]
		public TGGraphNode ToNode
		{
			get => FToNode;
		}

		/// <summary>
		/// The persistence and designer hooks forward to TPersistentHelper. The explicit interface
		/// members route to these virtual methods, so subclass overrides still take effect through
		/// the interface.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		
		void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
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
		
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}
		
		MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return this.GetOwner();
		}

		public virtual void Assign(MarshalByRefObject Source) => TPersistentHelper.Assign(this, Source);

		public virtual string GetNamePath() => TPersistentHelper.GetNamePath(this);

		public virtual IDesignerNotify GetRootDesigner() => TPersistentHelper.GetRootDesigner(this);

		/// <summary>
		/// Object-level services such as Free, ClassType, FieldAddress and Dispatch forward to
		/// TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// The class-level queries take the MetaClass instance as Self and cast it to the base
		/// class-reference type before forwarding.
		/// </summary>
		[TMethodAttribute(4u)]
		public static string ClassName(MetaClass Self) => TObjectHelper.ClassName((__na21253d601aa31a4612b438b) Self);

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name) => TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b) Self, Name);

		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) => TObjectHelper.ClassParent((__na21253d601aa31a4612b438b) Self);

		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(MetaClass Self) => TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b) Self);

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b) Self, AClass);

		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName) => TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b) Self, AName);

		[TMethodAttribute(4u)]
		public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName((__na21253d601aa31a4612b438b) Self, ACode);

		public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);

		public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);

		/// <summary>
		/// Forces the GGraph unit's static initializer to run before any edge type member is used.
		/// </summary>
		static TGGraphEdge()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GGraph).TypeHandle);
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaClass : __na21253d601aa31a4612b438b
		{
			
			/// <summary>
			/// Ties this class reference to TGGraphEdge as the type it produces.
			/// </summary>
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TGGraphEdge).TypeHandle;
			}
			
			/// <summary>
			/// Builds the shared Instance, then makes sure TGGraphEdge's own static constructor has
			/// run.
			/// </summary>
			static MetaClass()
			{
				Instance = new MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGGraphEdge).TypeHandle);
			}

			/// <summary>
			/// Factory reached through the class reference. It applies the same null check and
			/// endpoint registration as the constructor.
			/// </summary>
			public virtual object Create(TGGraphNode NodeFrom, TGGraphNode NodeTo) => new TGGraphEdge(NodeFrom, NodeTo);
		}
	}
}
