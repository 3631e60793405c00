/*
 * Represents one node of a graph, holding its caption, a list of its edges, an in-degree counter
 * and a free work tag. AddEdge builds an edge through the overridable NewEdge, and the
 * AddingEdge/RemovingEdge hooks keep the edge list and in-degree in step; in an undirected graph
 * these hooks mirror each edge onto the other endpoint. Change reports to the owning graph and to
 * the single OnChange handler, but only while no BeginUpdate is open, and the last EndUpdate sends
 * one report. Assigning Graph first detaches the node from its old graph and then registers it
 * with the new one.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
	#region Global Types 

	public delegate void TNodeNotifyEvent(System.MarshalByRefObject Sender, TGGraphNode Node);
	public delegate void TNodeCaptionEvent(System.MarshalByRefObject Sender, TGGraphNode Node, ref string NewCaption);

	#endregion

	#region Classes

#pragma warning disable 169

	[TUnitName("SolriRio.Common.GGraph")]
	public partial class TGGraphNode : MarshalByRefObject, IDisposable, Borland.Vcl.__n529e580687b6b2426e710764
	{
		/// <summary>
		/// The enumerator walks the edge list, so it sees outgoing edges plus, in undirected
		/// graphs, the edges mirrored from the other endpoint.
		/// </summary>
		public TGGraphEdgesEnumerator GetEnumerator()
		{
			return new TGGraphEdgesEnumerator(Edges);
		}
		protected bool Disposed_;
		internal string FCaption;
		internal TList FEdges;
		internal TGCustomGraph FGraph;
		internal int FInDegree;
		internal TNodeNotifyEvent FOnChange;
		internal int FUpdateCount;
		internal int FWorkTag;
		#region Class TGGraphNode
		internal int GetOutDegree()
		{
			int Result;
			Result = FEdges.Count;
			return Result;
		}

		internal TGGraphEdge GetEdge(int Index)
		{
			TGGraphEdge Result;
			Result = FEdges[Index] as TGGraphEdge;
			return Result;
		}

		internal int GetEdgeCount()
		{
			int Result;
			Result = FEdges.Count;
			return Result;
		}

		internal bool GetVisited()
		{
			bool Result;
			// Any nonzero WorkTag reads as visited.
			Result = FWorkTag != 0;
			return Result;
		}

		internal void SetCaption(string Value)
		{
			string VValue = Value;

			// Only a nonzero result from the comparison runs TextChange, which lets the graph
			// rewrite the new caption before it is stored; an unchanged caption skips the hook.
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(VValue, Caption) != 0)
			{
				TextChange(ref VValue);
				FCaption = VValue;
			}
		}

		internal void SetGraph(TGCustomGraph Value)
		{
			// On a real change, the node is cleared under BeginUpdate/EndUpdate so one Change
			// fires at the end. FGraph is already null by then, so only OnChange runs, with a null
			// sender.
			if (!Object.Equals(Graph, Value))
			{
				if (Graph != null)
				{
					BeginUpdate();
					try
					{
						Clear();
						TGCustomGraph VGraph = Graph;
						FGraph = null;
						VGraph.Extract(this);
					}
					finally
					{
						EndUpdate();
					}

				}
				FGraph = Value;
				// Registration with the new graph happens after FGraph is set, so the graph sees
				// the node already pointing at it.
				if (Graph != null) Graph.AddNode(this);
			}
		}

		internal void SetVisited([In] bool Value)
		{
			bool VValue = Value;

			// This overwrites WorkTag, so any other tag value is lost when Visited is set.
			FWorkTag = VValue ? 1 : 0;
		}

		protected internal virtual void AddingEdgeFrom(TGGraphNode ANode, TGGraphEdge AnEdge)
		{
			FInDegree = checked(FInDegree + 1);

			// For an undirected, non-loop edge A->B, B's hook also puts the edge in B's own list
			// and calls A.AddingEdgeFrom(B, edge). In that call A is not the edge's FromNode, so
			// the mirroring stops there. Both A and B end with their in-degree raised by one.
			if (!Graph.Directed && Object.Equals(ANode, AnEdge.FromNode) && !Object.Equals(AnEdge.FromNode, AnEdge.ToNode))
			{
				AddingEdgeTo(ANode, AnEdge);
				ANode.AddingEdgeFrom(this, AnEdge);
			}
		}

		protected internal virtual void AddingEdgeTo(TGGraphNode ANode, TGGraphEdge AnEdge)
		{
			// A duplicate edge is ignored and sends no Change.
			if (FEdges.IndexOf(AnEdge) == -1)
			{
				FEdges.Add(AnEdge);
				Change();
			}
		}

		protected internal virtual void Change()
		{
			if (UpdateCount <= 0)
			{
				if (Graph != null) Graph.NodeChange(this);
				if (FOnChange != null) FOnChange(Graph, this);
			}
		}

		protected internal virtual void FastClear()
		{
			// Each pass takes index 0 and deletes it. Edges that start here are freed, while edges
			// from other nodes are only detached. The graph is then dropped with no Change or
			// extraction.
			while (Edges.Count > 0)
			{
				TGGraphEdge VEdge;
				VEdge = FEdges[0] as TGGraphEdge;
				if (Object.Equals(VEdge.FromNode, this))
				{
					VEdge.FastClear(this);
					VEdge.Free();
				}
				else
				{
					VEdge.FastClear(this);
				}
				FEdges.Delete(0);
			}
			FGraph = null;
		}

		protected internal virtual void WriteData(TWriter Writer)
		{
			Writer.WriteString(Caption);
		}

		protected internal virtual void ReadData(TReader Reader)
		{
			// This goes through the Caption setter, so the graph's TextChange hook also applies to
			// loaded captions.
			Caption = Reader.ReadString();
		}

		protected internal virtual void RemovingEdgeFrom(TGGraphNode ANode, TGGraphEdge AnEdge)
		{
			FInDegree = checked(FInDegree - 1);

			// This mirrors AddingEdgeFrom, undoing both the in-degree and the list entry on the
			// other endpoint.
			if (!Graph.Directed && Object.Equals(ANode, AnEdge.FromNode) && !Object.Equals(AnEdge.FromNode, AnEdge.ToNode))
			{
				RemovingEdgeTo(ANode, AnEdge);
				ANode.RemovingEdgeFrom(this, AnEdge);
			}
		}

		protected internal virtual void RemovingEdgeTo(TGGraphNode ANode, TGGraphEdge AnEdge)
		{
			FEdges.Delete(FEdges.IndexOf(AnEdge));
			Change();
		}

		protected internal virtual void RemovePredecessors([In] TGGraphNode ANode)
		{
			// The loop runs backwards so that freeing an edge near the end leaves the lower
			// indices still to be checked valid. It stops once ANode has in-degree 0, because then
			// no remaining edge can point to it.
			for (int I = Edges.Count - 1; I >= 0; I--)
			{
				if (Object.Equals((FEdges[I] as TGGraphEdge).ToNode, ANode))
				{
					RemoveEdge(I);
					if (ANode.InDegree == 0) break;
				}
			}
		}

		protected internal virtual TGGraphEdge NewEdge(TGGraphNode NodeFrom, TGGraphNode NodeTo)
		{
			TGGraphEdge Result;
			// Override this to make AddEdge produce a subclass of edge.
			Result = new TGGraphEdge(NodeFrom, NodeTo);
			return Result;
		}

		protected internal virtual void TextChange(ref string NewCaption)
		{
			if (Graph != null) Graph.TextChange(this, ref NewCaption);
		}

		protected internal TList Edges
		{
			get
			{
				TList Result;
				Result = FEdges;
				return Result;
			}
		}

		protected internal int UpdateCount
		{
			get
			{
				int Result;
				Result = FUpdateCount;
				return Result;
			}
		}

		public virtual void Assign(MarshalByRefObject Source)
		{
			if (Source is TGGraphNode)
			{
				Caption = (Source as TGGraphNode).Caption;
				Change();
			}
			else TPersistentHelper.Assign(this, Source);
		}

		public TGGraphNode(TGCustomGraph Graph)
		{
			TPersistentHelper.Create(this);
			FEdges = new TList();
			// Graph must be non-null because NewNodeId is called on it. The default caption is the
			// class name plus that id, e.g. "TGGraphNode" and 3 give "TGGraphNode3". FGraph is
			// still null here, so the following assignment only registers the node.
			FCaption = ClassName(Borland.Delphi.Units.System.GetMetaFromObject(this) as TGGraphNode.TGGraphNodeClass) + Borland.Vcl.Units.SysUtils.IntToStr(Graph.NewNodeId());
			this.Graph = Graph;
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// The handler is dropped first, so the Change raised while detaching from the
				// graph reaches nobody.
				FOnChange = null;
				try
				{
					// This detaches through SetGraph. The edge list is freed even if detaching
					// throws.
					Graph = null;
				}
				finally
				{
					FEdges.Free();
				}
				Disposed_ = true;
			}
		}

		public virtual TGGraphEdge AddEdge(TGGraphNode ANode)
		{
			TGGraphEdge Result;
			// A node without a graph cannot have edges. The message is formatted with this node's
			// caption.
			if (Graph == null) throw EGraphException.CreateFmt(EGraphException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GGraph), "SolriRio.Common.GGraph:SUnconnectedNode"), new object[]{Caption});
			Result = NewEdge(this, ANode);
			return Result;
		}

		public virtual void BeginUpdate()
		{
			FUpdateCount = checked(FUpdateCount + 1);
		}

		public virtual void Clear()
		{
			if (Edges != null)
			{
				BeginUpdate();
				try
				{
					while (Edges.Count > 0) TObjectHelper.Free(FEdges[0]);
					// The loop ends only because freeing an edge takes it out of this list.
					// Incoming edges in a directed graph sit in other nodes' lists, so the graph
					// is asked to drop those too.
					if (Graph != null && Graph.Directed && InDegree > 0) Graph.RemovePredecessors(this);
				}
				finally
				{
					EndUpdate();
				}
			}
		}

		public virtual void EndUpdate()
		{
			// The count never goes below zero. An unmatched EndUpdate at zero still fires Change.
			if (UpdateCount > 0)
			{
				FUpdateCount = checked(FUpdateCount - 1);
			}
			if (UpdateCount == 0) Change();
		}

		public int IndexOfEdgeTo(TGGraphNode ANode)
		{
			int VIndex;
			int VLength;
			int Result = -1;
			VLength = EdgeCount - 1;
			VIndex = 0;
			if (VLength >= VIndex) do
			{
				// This returns the first match or -1. For example, node A holding [A->B, C->A]
				// gives 1 for C when the graph is undirected, and -1 when it is directed, since
				// only ToNode counts there.
				if (Object.Equals(this[VIndex].ToNode, ANode) || !Graph.Directed && Object.Equals(this[VIndex].FromNode, ANode))
				{
					Result = VIndex;
					break;
				}
				VIndex = VIndex + 1;
			}
			while (!(VIndex == (VLength + 1)));
			return Result;
		}

		public int IndexOfEdge(TGGraphEdge AnEdge)
		{
			int Result;
			Result = FEdges.IndexOf(AnEdge);
			return Result;
		}

		public virtual void RemoveEdge(int Index)
		{
			TObjectHelper.Free(this.FEdges[Index]);
		}

		public void RemoveEdge(TGGraphEdge AnEdge)
		{
			RemoveEdge(FEdges.IndexOf(AnEdge));
		}

		public virtual void RemovePredecessors()
		{
			// In an undirected graph every edge is also a predecessor edge, so everything is
			// cleared. In a directed graph each node in the graph drops its edges to this node,
			// but only when some exist.
			if (!Graph.Directed)
			{
				Clear();
			}
			else
			{
				if (InDegree > 0)
				{
					TGGraphNode VNode;
					IIterator VNodes;

					VNodes = Graph.GetNodes();
					while (VNodes.HasMoreElements())
					{
						VNode = VNodes.NextElement() as TGGraphNode;
						VNode.RemovePredecessors(this);
					}
				}
			}
		}

		[IndexerName("Edge"), Browsable(false)]
		public TGGraphEdge this[int Index]
		{
			get
			{
				TGGraphEdge Result;
				Result = GetEdge(Index);
				return Result;
			}
		}

		[Browsable(false)]
		public int EdgeCount
		{
			get
			{
				int Result;
				Result = GetEdgeCount();
				return Result;
			}
		}

		[Browsable(false)]
		public int InDegree
		{
			get
			{
				int Result;
				Result = FInDegree;
				return Result;
			}
		}

		[Browsable(false)]
		public int OutDegree
		{
			get
			{
				int Result;
				Result = GetOutDegree();
				return Result;
			}
		}

		[Browsable(true)]
		public string Caption
		{
			get
			{
				string Result;
				Result = FCaption;
				return Result;
			}
			set
			{
				SetCaption(value);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNodeNotifyEvent get_OnChange()
		{
			TNodeNotifyEvent Result;
			Result = FOnChange;
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNodeNotifyEvent Value)
		{
			FOnChange = Value;
		}

		/// <summary>
		/// Only one handler is kept. Add replaces any earlier one, and remove clears it only when
		/// the same delegate is passed.
		/// </summary>
		public event TNodeNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnChange(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (Object.ReferenceEquals(get_OnChange(), value)) set_OnChange(null); }
		}

		[Browsable(true)]
		public bool Visited
		{
			get
			{
				bool Result;
				Result = GetVisited();
				return Result;
			}
			[param: In]
			set
			{
				SetVisited(value);
			}
		}

		[Browsable(true)]
		public int WorkTag
		{
			get
			{
				int Result;
				Result = FWorkTag;
				return Result;
			}
			set
			{
				FWorkTag = value;
			}
		}

		[Browsable(true)]
		public TGCustomGraph Graph
		{
			get
			{
				TGCustomGraph Result;
				Result = FGraph;
				return Result;
			}
			set
			{
				SetGraph(value);
			}
		}

		#region XLinks

		/* TPersistent primitives */
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		void Borland.Vcl.__n529e580687b6b2426e710764.AssignTo(System.MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}

		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}

		void Borland.Vcl.__n529e580687b6b2426e710764.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}

		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}

		MarshalByRefObject Borland.Vcl.__n529e580687b6b2426e710764.GetOwner()
		{
			return GetOwner();
		}

		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}

		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		#endregion

		#region XLinks

		/* TObject primitives */
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TGGraphNodeClass : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public static TGGraphNodeClass Instance;

			public TGGraphNodeClass()
			{
				this.FInstanceTypeHandle = typeof(TGGraphNode).TypeHandle;
			}

			static TGGraphNodeClass()
			{
				Instance = new TGGraphNodeClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGGraphNode).TypeHandle);
			}

			/// <summary>
			/// Creates a plain TGGraphNode bound to the given graph, through the constructor above.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(TGCustomGraph Graph)
			{
				object Result;
				Result = new TGGraphNode(Graph);
				return Result;
			}
		}

		[TMethod(4)]
		public static string ClassName(TGGraphNode.TGGraphNodeClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4)]
		public static bool ClassNameIs(TGGraphNode.TGGraphNodeClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4)]
		[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TGGraphNode.TGGraphNodeClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4)]
		public static System.Type ClassInfo(TGGraphNode.TGGraphNodeClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4)]
		public static bool InheritsFrom(TGGraphNode.TGGraphNodeClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(TGGraphNode.TGGraphNodeClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4)]
		public static string MethodName(TGGraphNode.TGGraphNodeClass Self, System.Reflection.MemberInfo ACode)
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
		#endregion
		
	    static TGGraphNode()
	    {
	        // Makes sure the GGraph unit's static setup has run before any node is used.
	        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GGraph).TypeHandle);
	    }

		#endregion
	}

#pragma warning restore 169

	#endregion
}
