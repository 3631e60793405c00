/*
 * Represents a connection between two graph nodes that registers itself with both ends when built
 * and unregisters once when disposed. The constructor rejects a null end, stores both ends, then
 * notifies the from-node and the to-node in that order. Dispose undoes those two registrations,
 * guarded by Disposed_. Change notifies both ends, and FastClear lets a node detach the edge
 * without the removal calls. The remaining members pass persistence and class-information requests
 * on to TPersistentHelper and TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
    public partial class TGGraphEdge : MarshalByRefObject, IDisposable, IPersistent
    {
    /// <summary>
    /// Set by the first Dispose so that later calls skip unregistering.
    /// </summary>
    protected bool Disposed_;
    /// <summary>
    /// The ends can be cleared by FastClear, which is why Dispose checks each one for null before
    /// using it.
    /// </summary>
    internal TGGraphNode FFromNode;
    internal TGGraphNode FToNode;

    public TGGraphEdge(TGGraphNode NodeFrom, TGGraphNode NodeTo) : base ()
    { 
      TPersistentHelper.Create(this);
      // The check comes before any field is set or node is notified, so a rejected edge leaves no
      // registration on either node.
      if ((NodeFrom == null) || (NodeTo == null))
      {
        throw new EGraphException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GGraph), SolriRio.Common.Units.GGraph.SInvalidEdge));
      }
      FFromNode = NodeFrom;
      FToNode = NodeTo;
      // The from-node records the edge as outgoing and the to-node records it as incoming. Dispose
      // removes it from the same two sides.
      FromNode.AddingEdgeTo(ToNode,this);
      ToNode.AddingEdgeFrom(FromNode,this);
    }
    

    public virtual void Dispose()
    {
      if (! Disposed_)
      {
        // After FastClear, FToNode is always null and FFromNode may be null too, so only the ends
        // still set are told. The other-end argument passed to them may then be null.
        if (FromNode != null)
        {
          FromNode.RemovingEdgeTo(ToNode,this);
        }
        if (ToNode != null)
        {
          ToNode.RemovingEdgeFrom(FromNode,this);
        }
        Disposed_ = true;
      }
    }
    

    protected internal virtual void Change()
    {
      // For a self-loop both ends are equal, so the single node is notified only once.
      FromNode.Change();
      if (! Equals(FromNode,ToNode))
        ToNode.Change();
    }
    

    /// <summary>
    /// Reads nothing: the edge streams no data of its own.
    /// </summary>
    protected internal virtual void ReadData(TReader Reader)
    {
    }
    

    protected internal virtual void WriteData(TWriter Writer)
    {
    }
    

    protected internal virtual void AssignTo(MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }


    void IPersistent.AssignTo(MarshalByRefObject Dest)
    {
      this.AssignTo(Dest);
    }
    

    protected internal virtual void DefineProperties(TFiler Filer)
    {
      TPersistentHelper.DefineProperties(this, Filer);
    }


    void IPersistent.DefineProperties(TFiler Filer)
    {
      this.DefineProperties(Filer);
    }
    

    protected internal virtual MarshalByRefObject GetOwner()
    {
    MarshalByRefObject Result;
    Result = TPersistentHelper.GetOwner(this);
    return Result;
    }


    MarshalByRefObject IPersistent.GetOwner()
    {
      return this.GetOwner();
    }
    

    /// <summary>
    /// Detaches this edge while Node is being cleared. In an undirected graph the edge is also
    /// removed from the other end's Edges list, unless that end is Node itself or the edge is a
    /// self-loop. FFromNode is cleared only when Node is the from end, but FToNode is always
    /// cleared. Example: for an undirected edge A–B, FastClear(A) removes the edge from B.Edges and
    /// leaves both ends null.
    /// </summary>
    protected internal virtual void FastClear(TGGraphNode Node)
    {
    if ((ToNode != null) && (! Node.Graph.Directed) && (! Equals(ToNode,Node)) && (! Equals(ToNode,FromNode)))
      ToNode.Edges.Remove(this);
    if (Equals(FromNode,Node))
      FFromNode = null;
    FToNode = null;
    }
    

    [Browsable(true)]
    public TGGraphNode FromNode
    {
      get { return FFromNode; }
    }
    

    [Browsable(true)]
    public TGGraphNode ToNode
    {
      get { return FToNode; }
    }
    

    public virtual void Assign(MarshalByRefObject Source)
    {
      TPersistentHelper.Assign(this, Source);
    }
    

    public void Free()
    {
      TObjectHelper.Free(this);
    }
    

    public TClass ClassType()
    {
    return TObjectHelper.ClassType(this);
    }
    

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this,ref Message);
    }
    

    public virtual string GetNamePath()
    {
    string Result;
    Result = TPersistentHelper.GetNamePath(this);
    return Result;
    }
    

    public virtual IDesignerNotify GetRootDesigner()
    {
    IDesignerNotify Result;
    Result = TPersistentHelper.GetRootDesigner(this);
    return Result;
    }

    public static string ClassName(TGGraphEdge.TGGraphEdgeClass Self)
    {
    string Result;
    Result = TObjectHelper.ClassName(Self);
    return Result;
    } 
    

    public static bool ClassNameIs(TGGraphEdge.TGGraphEdgeClass Self, string Name)
    {
    bool Result;
    Result = TObjectHelper.ClassNameIs(Self,Name);
    return Result;
    } 
    

    public static TClass ClassParent(TGGraphEdge.TGGraphEdgeClass Self)
    {
    TClass Result;
    Result = TObjectHelper.ClassParent(Self);
    return Result;
    } 
    

    public static System.Type ClassInfo(TGGraphEdge.TGGraphEdgeClass Self)
    {
    System.Type Result;
    Result = TObjectHelper.ClassInfo(Self);
    return Result;
    } 
    

    public static bool InheritsFrom(TGGraphEdge.TGGraphEdgeClass Self, TClass AClass)
    {
    bool Result;
    Result = TObjectHelper.InheritsFrom(Self,AClass);
    return Result;
    } 
    

    public static System.Reflection.MemberInfo MethodAddress(TGGraphEdge.TGGraphEdgeClass Self, string AName)
    {
    System.Reflection.MemberInfo Result;
    Result = TObjectHelper.MethodAddress(Self,AName);
    return Result;
    } 
    

    public static string MethodName(TGGraphEdge.TGGraphEdgeClass Self, System.Reflection.MemberInfo ACode)
    {
    string Result;
    Result = TObjectHelper.MethodName(Self,ACode);
    return Result;
    } 
    

    public object FieldAddress(string AName)
    {
    object Result;
    Result = TObjectHelper.FieldAddress(this,AName);
    return Result;
    }
    

    /// <summary>
    /// Class-reference type for TGGraphEdge, holding one shared Instance tied to TGGraphEdge's type
    /// handle.
    /// </summary>
    [ComVisible(false), CLSCompliant(false)]
    public class TGGraphEdgeClass : Borland.Delphi.__na21253d601aa31a4612b438b
    {

      internal static TGGraphEdge.TGGraphEdgeClass Instance;

      public TGGraphEdgeClass() : base()
      {
	    FInstanceTypeHandle = typeof(TGGraphEdge).TypeHandle;
      }


      static TGGraphEdgeClass()
      {
        Instance = new TGGraphEdge.TGGraphEdgeClass();
        // The edge type's static constructor is forced to run as soon as this class is
        // initialized.
        RuntimeHelpers.RunClassConstructor(typeof(TGGraphEdge).TypeHandle);
      }
     

      /// <summary>
      /// Builds the edge through the regular constructor, so the same null check and node
      /// registration apply.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307(TGGraphNode NodeFrom, TGGraphNode NodeTo)
      {
      object Result;
        Result = new TGGraphEdge(NodeFrom,NodeTo);
        return Result;
      }
    }

    static TGGraphEdge()
    {
      // Makes the GGraph unit's static setup run before this type is used.
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GGraph).TypeHandle);
    }

    }
}
