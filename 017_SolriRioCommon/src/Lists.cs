/*
 * Nodes for linked structures, each holding an object item and a link to the next node, with
 * subclasses adding a back link, a string value or an integer priority. Assign copies contents,
 * not links, so a copied node keeps its own Next. The priority classes take their priority in the
 * constructor, and afterwards only SetPriority, reachable from subclasses or this assembly,
 * changes it.
 */
namespace SolriRio.Common
{
  [Borland.Delphi.TUnitName("SolriRio.Common.GLists")]
  public class TSQNode : System.MarshalByRefObject
  {
    private object FItem;
    private TSQNode FNext;

    public virtual void Assign(System.MarshalByRefObject Source)
    {
      // A node source gives only its Item; any other source goes to the VCL persistent helper.
      if (Source is TSQNode)
        FItem = (Source as TSQNode).Item;
      else
        Borland.Vcl.TPersistentHelper.Assign((System.MarshalByRefObject)this, Source);
    }

    [System.ComponentModel.BrowsableAttribute(true)]
    public object Item
    {
      get
      {
        return FItem;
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
        return FNext;
      }
      set
      {
        FNext = value;
      }
    }
  }

  [Borland.Delphi.TUnitName("SolriRio.Common.GLists")]
  public class TSQDoubleNode : TSQNode
  {
    /// <summary>
    /// Setting Next does not update Previous, so callers must keep both directions in step.
    /// </summary>
    private TSQDoubleNode FPrevious;

    internal TSQDoubleNode GetNext()
    {
      // The cast returns null when the following node is a plain TSQNode, even though the base
      // link is set.
      return base.Next as TSQDoubleNode;
    }

    internal void SetNext(TSQDoubleNode Value)
    {
      base.Next = Value;
    }

    [System.ComponentModel.BrowsableAttribute(true)]
    public new TSQDoubleNode Next
    {
      get
      {
        return GetNext();
      }
      set
      {
        SetNext(value);
      }
    }

    [System.ComponentModel.BrowsableAttribute(true)]
    public TSQDoubleNode Previous
    {
      get
      {
        return FPrevious;
      }
      set
      {
        FPrevious = value;
      }
    }
  }

  [Borland.Delphi.TUnitName("SolriRio.Common.GLists")]
  public class TSQStringNode : TSQNode
  {
    private string FValue;

    public override void Assign(System.MarshalByRefObject Source)
    {
      if (Source is TSQStringNode)
        FValue = (Source as TSQStringNode).Value;
      // The base call then copies Item, so a string node source passes both Value and Item.
      base.Assign(Source);
    }

    [System.ComponentModel.BrowsableAttribute(true)]
    public string Value
    {
      get
      {
        return FValue;
      }
      set
      {
        FValue = value;
      }
    }
  }

  [Borland.Delphi.TUnitName("SolriRio.Common.GLists")]
  public class TSQPriorityNode : TSQNode
  {
    private int FPriority;

    protected internal void SetPriority(int Value)
    {
      FPriority = Value;
    }

    public TSQPriorityNode(int APriority)
    {
      FPriority = APriority;
    }

    [System.ComponentModel.BrowsableAttribute(false)]
    public int Priority
    {
      get
      {
        return FPriority;
      }
    }
  }

  [Borland.Delphi.TUnitName("SolriRio.Common.GLists")]
  public class TSQPriorityStringNode : TSQStringNode
  {
    private int FPriority;

    protected internal void SetPriority(int Value)
    {
      FPriority = Value;
    }

    public TSQPriorityStringNode(int APriority)
    {
      FPriority = APriority;
    }

    [System.ComponentModel.BrowsableAttribute(false)]
    public int Priority
    {
      get
      {
        return FPriority;
      }
    }
  }
}
