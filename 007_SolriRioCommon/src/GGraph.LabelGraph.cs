/*
 * Keeps a graph whose nodes are looked up by caption. TGLabelGraph stores each node in a
 * TGStringHashtable keyed by its caption, so a caption maps to at most one node, and a clash with
 * a different node raises EListError. TGLinkedGraphNode also records its incoming edges when the
 * graph is directed. AddNode, RemoveNode and Extract call Change after editing the table, and
 * TextChange re-keys a node when its caption changes. The FUpdatingNode flag, set by both AddNode
 * and Clear, makes AddNode do nothing while either is running. RemoveNode and Clear free nodes,
 * while Extract hands the node back detached and not freed.
 */
using SolriRio.Common.Units;

#pragma warning disable 1591

namespace SolriRio.Common
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    using Borland.Delphi;
    using Borland.Vcl;

    [TUnitName("SolriRio.Common.GGraph")]
    public class TGLinkedGraphNode : TGGraphNode
    {
		/// <summary>
		/// Only a directed graph fills FInEdges; in an undirected graph the list stays empty, and
		/// RemovePredecessors falls back to the base class.
		/// </summary>
		protected internal override void AddingEdgeFrom(TGGraphNode ANode, TGGraphEdge AnEdge)
		{
			if (Graph.Directed)
				FInEdges.Add(AnEdge);
			base.AddingEdgeFrom(ANode, AnEdge);
		}
		/// <summary>
		/// Mirrors AddingEdgeFrom, so an edge leaves FInEdges when it is removed from this node.
		/// </summary>
		protected internal override void RemovingEdgeFrom(TGGraphNode ANode, TGGraphEdge AnEdge)
		{
			if (Graph.Directed)
                FInEdges.Remove(AnEdge);
			base.RemovingEdgeFrom(ANode, AnEdge);
		}
		protected internal TList InEdges
		{
			get
			{
				TList result = FInEdges;
				return result;
			}
		}

		public TGLinkedGraphNode(TGCustomGraph Graph) : base(Graph)
		{
            FInEdges = new TList();
		}

		/// <summary>
		/// Base disposal runs before FInEdges is freed, and Disposed_ makes a second call do
		/// nothing.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{

				base.Dispose();

                FInEdges.Free();

				Disposed_ = true;
			}
		}
		public override void RemovePredecessors()
		{
			// The directed loop walks InEdges from the end, so if RemoveEdge shrinks the list
			// through RemovingEdgeFrom, the indices not yet visited stay valid.
			if (!Graph.Directed)
				base.RemovePredecessors();
			else
			{
				// Im gerichteten Fall kann die Löschung der Vorfahren sehr einfach über die inzidenten Kanten bewerkstelligt werden
				for (int J = InEdges.Count-1; J >= 0; J--)
                    (InEdges[J] as TGGraphEdge).FromNode.RemoveEdge(InEdges[J] as TGGraphEdge);
			}
		}
    }
}

namespace SolriRio.Common
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    using Borland.Delphi;
    using Borland.Vcl;

    [TUnitName("SolriRio.Common.GGraph")]
    public class TGLabelGraph : TGCustomGraph, IDisposable
    {
		internal TGGraphNode GetNode(string Index)
		{
			TGGraphNode result = FNodes.get_Item(Index) as TGGraphNode;
			return result;
		}
		protected internal override int GetNodeCount()
		{
			int result = FNodes.Count;
			return result;
        }
        /// <summary>
        /// Re-keys a node whose caption changes from ANode.Caption to NewCaption. If NewCaption
        /// already belongs to another node, EListError is raised before anything changes. The old
        /// key is removed only when it maps to this very node, so an entry for another node is left
        /// alone. Example: renaming A from "x" to "y" while "y" is free removes "x" and stores "y"
        /// -&gt; A; renaming A to "y" while B holds "y" throws.
        /// </summary>
        protected internal override void TextChange(TGGraphNode ANode, ref string NewCaption)
		{
			if (Nodes.ContainsKey(NewCaption) &&
                    !Object.Equals(Nodes.get_Item(NewCaption), ANode))
				throw new EListError(global::Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GGraph), "SolriRio.Common.GGraph:SDuplicateNodes"/*SDuplicateNodes*/));
			if (Nodes.ContainsKey(ANode.Caption) && 
                    Object.Equals(Nodes.get_Item(ANode.Caption), ANode))
				Nodes.Remove(ANode.Caption);
			Nodes.Put(NewCaption, ANode);
            base.TextChange(ANode, ref NewCaption);
		}
		protected internal TGStringHashtable Nodes
		{
			get
			{
				TGStringHashtable result = FNodes;
				return result;
			}
		}

		/// <summary>
		/// A caption already mapped to this same node returns at once and skips base.AddNode, while
		/// a caption mapped to another node raises EListError. FUpdatingNode stays set until the
		/// table entry, Graph and Change are done, so any AddNode call reached in between is a
		/// no-op. base.AddNode runs after the flag is cleared.
		/// </summary>
		public override void AddNode(TGGraphNode ANode)
		{
			if (!UpdatingNode)
			{
				FUpdatingNode = true;
				try
				{
					if (FNodes.ContainsKey(ANode.Caption))
					{
						if (Object.Equals(this[ANode.Caption], ANode))
							return;
						else
							throw new EListError(global::Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GGraph), "SolriRio.Common.GGraph:SDuplicateNodes"/*SDuplicateNodes*/));
					}
					FNodes.Put(ANode.Caption, ANode);
					ANode.Graph = this;
					Change();
				}
				finally
				{
					FUpdatingNode = false;
				}
				base.AddNode(ANode);
			} // if (not UpdatingNode) then
		}
		/// <summary>
		/// Each node is emptied and freed during the loop, but the table itself is cleared in one
		/// step afterwards, and FNodeID restarts at zero. The flag and the BeginUpdate/EndUpdate
		/// pair are both undone in finally, even if freeing a node throws.
		/// </summary>
		public override void Clear()
		{
			BeginUpdate();
			FUpdatingNode = true;
			try
			{
				TGGraphNode N;
				var Iterator = GetNodes();
				while (Iterator.HasMoreElements())
				{
					N = Iterator.NextElement() as TGGraphNode;
					N.FastClear();
					N.Free();
				}
				FNodes.Clear();
				FNodeID = 0;
			}
			finally
			{
				FUpdatingNode = false;
				EndUpdate();
			}
		}

		/// <summary>
		/// Starts with a capacity of 101 and a load factor of 0.75, the same as the
		/// TGStringHashtable defaults.
		/// </summary>
		public TGLabelGraph(Component AOwner) : base(AOwner)
		{
            FNodes = new TGStringHashtable(101, 0.75f);
		}

		/// <summary>
		/// Clear must run before FNodes is freed because it iterates over that table and empties
		/// it; Disposed_ guards against a repeat call.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{

				Clear();
				FNodes.Free();

				base.Dispose();

				Disposed_ = true;
			}
		}
		/// <summary>
		/// Returns null for an unknown caption, and also for a null or empty one, since ContainsKey
		/// rejects those.
		/// </summary>
		public override TGGraphNode FindNode(string Caption)
		{
			TGGraphNode result;
			if (Nodes.ContainsKey(Caption))
                result = Nodes.get_Item(Caption) as TGGraphNode;
            else
				result = null;
			return result;
		}
		public override IIterator GetNodes()
		{
			IIterator result = FNodes.Elements();
			return result;
		}
		/// <summary>
		/// base.RemoveNode runs first, and then the caption key is dropped. The node is detached,
		/// freed and Change raised only when that key was present; otherwise the node stays alive
		/// and the result is false.
		/// </summary>
		public override bool RemoveNode(TGGraphNode Node)
		{
			base.RemoveNode(Node);
			TGGraphNode X = FNodes.Remove(Node.Caption) as TGGraphNode;
            bool result = X != null;
			if (result)
			{
				X.Graph = null;
				X.Free();
				Change();
			}
			return result;
		}
		public override TGGraphNode Extract(TGGraphNode Node)
		{
			TGGraphNode result;
			result = Extract(Node.Caption);
			return result;
		}
		/// <summary>
		/// Removes the node by caption without freeing it, clears its Graph and raises Change, so
		/// the caller then owns the node.
		/// </summary>
		public TGGraphNode Extract(string Caption)
		{
			TGGraphNode result;
			result = FNodes.Remove(Caption) as TGGraphNode;
			result.Graph = null;
			Change();
			return result;
		}
		[Browsable(false)]
		public bool Acyclic
		{
			get
			{
				bool result = base.Acyclic;
				return result;
			}
		}
		/// <summary>
		/// Read-only lookup by caption, exposed under the name Node.
		/// </summary>
		[Browsable(false)]
		[IndexerName("Node")]
		public TGGraphNode this[string Index]
		{
			get
			{
				TGGraphNode result = GetNode(Index);
				return result;
			}
		}
		[Browsable(true)]
		public bool Directed
		{
			get
			{
				bool result = base.Directed;
				return result;
			}
			set
			{
                base.Directed = value;
            }
		}
		[Browsable(true)]
		public int NodeCount
		{
			get
			{
				int result = base.NodeCount;
				return result;
			}
		}
		/// <summary>
		/// These accessors and events only forward to the base class; Synchronized makes each call
		/// lock on this instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNodeNotifyEvent get_OnAddNode()
		{
            TNodeNotifyEvent result = base.get_OnAddNode();
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAddNode(TNodeNotifyEvent Value)
		{
            base.set_OnAddNode(Value);
		}
		public event TNodeNotifyEvent OnAddNode
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { base.OnAddNode += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { base.OnAddNode -= value; }
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNodeNotifyEvent get_OnRemoveNode()
		{
			TNodeNotifyEvent result = base.get_OnRemoveNode();
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnRemoveNode(TNodeNotifyEvent Value)
		{
            base.set_OnRemoveNode(Value);
		}
		public event TNodeNotifyEvent OnRemoveNode
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { base.OnRemoveNode += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { base.OnRemoveNode -= value; }
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			TNotifyEvent result = base.get_OnChange();
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			base.set_OnChange(Value);
		}
		public event TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { base.OnChange += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { base.OnChange -= value; }
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNodeCaptionEvent get_OnNodeCaptionChange()
		{
            TNodeCaptionEvent result = base.get_OnNodeCaptionChange();
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnNodeCaptionChange(TNodeCaptionEvent Value)
		{
            base.set_OnNodeCaptionChange(Value);
		}
		public event TNodeCaptionEvent OnNodeCaptionChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { base.OnNodeCaptionChange += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { base.OnNodeCaptionChange -= value; }
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNodeNotifyEvent get_OnNodeChange()
		{
            TNodeNotifyEvent result = base.get_OnNodeChange();
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnNodeChange(TNodeNotifyEvent Value)
		{
			base.set_OnNodeChange(Value);
		}
		public event TNodeNotifyEvent OnNodeChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { base.OnNodeChange += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { base.OnNodeChange -= value; }
		}
    }
}
