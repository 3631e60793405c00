/*
 * Defines stream tokens, a typed list of them and the base of a tree node, all built on
 * Delphi-style persistence helpers. A token holds a data type code, line number, number, text,
 * whitespace and a tag, and renders itself by its type code. Token lists compare, copy and print
 * themselves item by item; copying a list clones each token, while appending shares the same token
 * objects. Tree nodes hold an item and leave parent lookup, new-node creation and change
 * notification to their owning tree, so copying, clearing and adding children all pass through
 * that owner. Each class's static constructor first forces its unit-level class constructor to
 * run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.Common
{
  /// <summary>
  /// Every member forwards to TPersistentHelper or TObjectHelper, passing this instance, or for the
  /// static members the class-reference object. The explicit interface members call the matching
  /// virtual methods, so overrides in subclasses also take effect when called through the
  /// interface.
  /// </summary>
  [TUnitName("SolriRio.Common.GStreams")]
  public class TBaseStreamTokenPersistent : System.MarshalByRefObject, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
  {
    #region Methods

    protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }

    void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
    {
      AssignTo(Dest);
    }

    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
    {
      TPersistentHelper.DefineProperties(this, Filer);
    }

    void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer)
    {
      DefineProperties(Filer);
    }

    protected internal virtual System.MarshalByRefObject GetOwner()
    {
      return TPersistentHelper.GetOwner(this);
    }

    System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
    {
      return GetOwner();
    }

    /// <summary>
    /// The helper's creation step runs here, so it finishes before any subclass constructor body
    /// runs.
    /// </summary>
    public TBaseStreamTokenPersistent() : base()
    {
      TPersistentHelper.Create(this);
    }

    public virtual void Assign(System.MarshalByRefObject Source)
    {
      TPersistentHelper.Assign(this, Source);
    }

    public virtual string GetNamePath()
    {
      return TPersistentHelper.GetNamePath(this);
    }

    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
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

    [ComVisible(false)]
    [CLSCompliant(false)]
    public partial class cy : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      /// <summary>
      /// Records TBaseStreamTokenPersistent's type handle as the instance type this class-reference
      /// object describes.
      /// </summary>
      public cy() : base()
      {
        FInstanceTypeHandle = typeof(TBaseStreamTokenPersistent).TypeHandle;
      }

      /// <summary>
      /// Stores a new instance in jf, then forces the class constructor of
      /// TBaseStreamTokenPersistent, which in turn runs the unit-level one.
      /// </summary>
      static cy()
      {
        jf = new TBaseStreamTokenPersistent.cy();
        RuntimeHelpers.RunClassConstructor(typeof(TBaseStreamTokenPersistent).TypeHandle);
      }

      /// <summary>
      /// Factory hook that returns a new TBaseStreamTokenPersistent.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307() => new TBaseStreamTokenPersistent();
    }

    /// <summary>
    /// These static class-level methods take the class-reference object instead of an instance and
    /// forward to TObjectHelper.
    /// </summary>
    [TMethod((uint)4)]
    public static string ClassName(cy Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod((uint)4)]
    public static bool ClassNameIs(cy Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod((uint)4)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(cy Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod((uint)4)]
    public static Type ClassInfo(cy Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod((uint)4)]
    public static bool InheritsFrom(cy Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod((uint)4)]
    public static System.Reflection.MemberInfo MethodAddress(cy Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod((uint)4)]
    public static string MethodName(cy Self, System.Reflection.MemberInfo ACode)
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
    #endregion Methods
    /// <summary>
    /// Forces the unit-level class constructor before this type is first used.
    /// </summary>
    static TBaseStreamTokenPersistent()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.GStreams).TypeHandle);
    }
  }

  [TUnitName("SolriRio.Common.GStreams")]
  public partial class TBaseStreamToken : TBaseStreamTokenPersistent, IBaseStreamToken, ICloneable
  {
    #region Methods

    /// <summary>
    /// Accepts any object that supports IBaseStreamToken and then delegates to the interface-based
    /// Equals below. Null or unsupported input gives false.
    /// </summary>
    public virtual bool Equals(System.MarshalByRefObject AValue)
    {
      object Found = null;
      // The null test short-circuits, so Supports is never called on null.
      bool Result = (AValue != null) && SysUtils.Supports(AValue, typeof(IBaseStreamToken).TypeHandle, out Found);
      return (Result) ? Equals(Found as IBaseStreamToken) : false;
    }

    /// <summary>
    /// Copies type, line number, number, text and tag from any IBaseStreamToken, but not
    /// whitespace. An argument that does not implement the interface fails at the cast.
    /// </summary>
    public void Assign([In][IInterface] object AValue)
    {
      IBaseStreamToken BaseToken = (IBaseStreamToken)AValue;
      this.FDataType = BaseToken.DataType;
      this.FLineNumber = BaseToken.LineNumber;
      this.FNumber = BaseToken.Number;
      this.FText = BaseToken.Text;
      this.FTag = BaseToken.Tag;
    }

    [return: IInterface]
    public object Clone()
    {
      // The result is null if the helper's copy is not a TBaseStreamToken.
      return Units.HelperFunctions.ClonePersistentClass(this, this.ClassType()) as TBaseStreamToken;
    }

    /// <summary>
    /// Two tokens are equal when their DataType, LineNumber and Number match. Text, Tag and
    /// whitespace are not compared, so tokens with different text but the same three values count
    /// as equal.
    /// </summary>
    public bool Equals([In][IInterface] object AValue)
    {
      object Found = null;
      bool Result = (AValue != null) && SysUtils.Supports(AValue, typeof(IBaseStreamToken).TypeHandle, out Found);
      IBaseStreamToken BaseToken = Found as IBaseStreamToken;
      // BaseToken is read only when Result is true, so a failed Supports check never dereferences
      // a null BaseToken.
      return (Result && (FDataType == BaseToken.DataType) && (FLineNumber == BaseToken.LineNumber) && (FNumber == BaseToken.Number));
    }

    [return: Variant]
    public object GetTag()
    {
      return this.FTag;
    }

    public void SetTag([In][Variant] object Value)
    {
      this.FTag = Value;
    }

    public int GetDataType()
    {
      return this.FDataType;
    }

    public int GetLineNumber()
    {
      return this.FLineNumber;
    }

    public double GetNumber()
    {
      return this.FNumber;
    }

    public string GetText()
    {
      return this.FText;
    }

    /// <summary>
    /// Renders the token by its DataType code; codes 2 to 5 have fixed formats, and any other code
    /// falls through to the text-based rule below.
    /// </summary>
    public override string ToString()
    {
      switch (this.DataType)
      {
        // Text wrapped in backslash-quote marks: Text abc gives \"abc"\ .
        case 2:
          return "\\\"" + Text + "\"" + "\\";
        // Number rounded to an integer string, so 2.6 gives "3".
        case 3:
          return SysUtils.IntToStr(Borland.Delphi.Units.System.Round(Number));
        // Number with four decimals, so 3.14159 gives "3.1416".
        case 4:
          return SysUtils.Format("%.4f", new object[]{Number});
        // Text prefixed with a question mark, so x gives "?x".
        case 5:
          return "?" + this.Text;
      }
      // Depending on a comparison of Text, returns Text itself or a value built from the DataType
      // code cast to a char.
      return ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.Text, "") != 0)) ? Text : Borland.Delphi.Units.System.__n52585a4b315c98648166f32b((char)this.DataType);
    }

    public string GetWhitespace()
    {
      return this.FWhitespace;
    }

    public void SetWhitespace([In] string Value)
    {
      this.FWhitespace = Value;
    }

    public void SetDataType([In] int Value)
    {
      this.FDataType = Value;
    }

    public void SetLineNumber([In] int Value)
    {
      this.FLineNumber = Value;
    }

    public void SetNumber([In] double Value)
    {
      this.FNumber = Value;
    }

    public void SetText([In] string Value)
    {
      this.FText = Value;
    }

    /// <summary>
    /// Copies the same five fields as the interface Assign when Source is a TBaseStreamToken. Any
    /// other source goes to the persistence helper's Assign.
    /// </summary>
    public override void Assign(System.MarshalByRefObject Source)
    {
      if (Source is TBaseStreamToken)
      {
        this.FDataType = ((TBaseStreamToken)Source).DataType;
        this.FLineNumber = ((TBaseStreamToken)Source).LineNumber;
        this.FNumber = ((TBaseStreamToken)Source).Number;
        this.FText = ((TBaseStreamToken)Source).Text;
        this.FTag = ((TBaseStreamToken)Source).Tag;
      }
      else
        base.Assign(Source);
    }

    protected internal override void AssignTo(System.MarshalByRefObject Dest)
    {
      base.AssignTo(Dest);
    }
    #endregion Methods

    [ComVisible(false)]
    [CLSCompliant(false)]
    public partial class cz : TBaseStreamTokenPersistent.cy
    {
      /// <summary>
      /// Links this class-reference object to TBaseStreamTokenPersistent's stored instance jf as
      /// its parent, so class-parent queries climb the hierarchy.
      /// </summary>
      public cz() : base()
      {
        FInstanceTypeHandle = typeof(TBaseStreamToken).TypeHandle;
        FClassParent = TBaseStreamTokenPersistent.cy.jf;
      }

      /// <summary>
      /// Creates the shared instance jg, then forces TBaseStreamToken's class constructor.
      /// </summary>
      static cz()
      {
        jg = new TBaseStreamToken.cz();
        RuntimeHelpers.RunClassConstructor(typeof(TBaseStreamToken).TypeHandle);
      }

      public new virtual object __n44d8890f883820620ec58307() => new TBaseStreamToken();
    }
    #region Properties

    /// <summary>
    /// Same string as ToString, exposed as a non-browsable property.
    /// </summary>
    [Browsable(false)]
    public string AsString
    {
      get
      {
        return ToString();
      }
    }

    [Browsable(true)]
    public int DataType
    {
      get
      {
        return this.FDataType;
      }

      set
      {
        this.FDataType = value;
      }
    }

    [Browsable(true)]
    public int LineNumber
    {
      get
      {
        return this.FLineNumber;
      }

      set
      {
        this.FLineNumber = value;
      }
    }

    [Browsable(true)]
    public string Text
    {
      get
      {
        return this.FText;
      }

      set
      {
        this.FText = value;
      }
    }

    [Browsable(true)]
    public double Number
    {
      get
      {
        return this.FNumber;
      }

      set
      {
        this.FNumber = value;
      }
    }

    [Browsable(true)]
    [Variant]
    public object Tag
    {
      [return: Variant]
      get
      {
        return this.FTag;
      }
      [param: Variant]
      set
      {
        this.FTag = value;
      }
    }

    /// <summary>
    /// Whitespace is neither copied by either Assign overload nor compared by Equals.
    /// </summary>
    [Browsable(true)]
    public string WhiteSpace
    {
      get
      {
        return this.FWhitespace;
      }

      set
      {
        this.FWhitespace = value;
      }
    }
    #endregion Properties
    /// <summary>
    /// Forces the unit-level class constructor before this type is first used.
    /// </summary>
    static TBaseStreamToken()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.GStreams).TypeHandle);
    }

    public TBaseStreamToken() : base()
    {
    }
  }

  [TUnitName("SolriRio.Common.GStreams")]
  public partial class TBaseStreamTokenList : TIList, IBaseStreamTokenList, ICloneable
  {
    #region Methods

    /// <summary>
    /// Backs ValueCount and always equals the inherited Count.
    /// </summary>
    protected internal int GetValueCount()
    {
      return this.Count;
    }

    /// <summary>
    /// Always throws. The message carries the class names of this list and of Source, so a list
    /// cannot be assigned through the generic persistence path.
    /// </summary>
    public virtual void Assign(System.MarshalByRefObject Source)
    {
      throw ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(System.Exception).TypeHandle), "Error assigning list", new object[]{TIFixedList.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(this) as TBaseStreamTokenList.da), TObjectHelper.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(Source))});
    }

    /// <summary>
    /// Deep copy. The list is cleared first, each source token is cloned rather than shared, and
    /// the tag is copied last.
    /// </summary>
    public void Assign([In][IInterface] object AValue)
    {
      int x;
      int ii;
      IBaseStreamTokenList List = (IBaseStreamTokenList)AValue;
      this.Clear();
      // x holds the last index, so an empty source list skips the loop and leaves this list empty.
      for (x = List.ValueCount - 1, ii = 0; ii <= x; ii++)
        Add((IBaseStreamToken)List[ii].Clone());
      this.FTag = List.Tag;
    }

    /// <summary>
    /// Shallow append: the same token objects end up in both lists, so changing one token is
    /// visible through both.
    /// </summary>
    public void Append([In] IBaseStreamTokenList List)
    {
      int x;
      int ii;
      for (x = List.ValueCount - 1, ii = 0; ii <= x; ii++)
        Add(List[ii]);
    }

    [return: IInterface]
    public object Clone()
    {
      // Builds the copy through the interface Assign, so tokens are cloned one by one, not shared.
      TBaseStreamTokenList Result = new TBaseStreamTokenList();
      Result.Assign((object)this);
      return Result;
    }

    /// <summary>
    /// Casts the stored item, so an entry that is not an IBaseStreamToken fails at the cast.
    /// </summary>
    public IBaseStreamToken Get(int Index)
    {
      return (IBaseStreamToken)base.Get(Index);
    }

    public void Put(int Index, [In] IBaseStreamToken Value)
    {
      base.Put(Index, Value);
    }

    /// <summary>
    /// Unwraps any object supporting IBaseStreamTokenList and compares with the list-based Equals.
    /// Null or unsupported input gives false.
    /// </summary>
    bool ICloneable.Equals([In][IInterface] object AValue)
    {
      object Found = null;
      bool Result = (AValue != null) && SysUtils.Supports(AValue, typeof(IBaseStreamTokenList).TypeHandle, out Found);
      IBaseStreamTokenList List = Found as IBaseStreamTokenList;
      return (Result) ? Equals(List) : false;
    }

    /// <summary>
    /// Lists are equal when their counts match and, index by index, both entries are null or both
    /// are present and equal as tokens. For example, [a, null] equals [b, null] when a equals b.
    /// </summary>
    public virtual bool Equals([In] IBaseStreamTokenList AList)
    {
      int x;
      int ii;
      bool Result = false;
      // Different counts return false at once without visiting any items.
      if (((ValueCount == AList.ValueCount)))
      {
        for (x = AList.ValueCount - 1, ii = 0; ii <= x; ii++)
        {
          if (AList[ii] != null)
          {
            // Compares this list's token to the other one through the interface's Equals, so the
            // token rules apply: type, line number and number only.
            if (((this[ii] == null)) || (!(((ICloneable)this[ii]).Equals(AList[ii]))))
              return Result;
          }
          else if (this[ii] != null)
            return Result;
        }
        Result = true;
      }
      return Result;
    }

    /// <summary>
    /// First tries object.Equals, which holds when AList is this same list. Otherwise only a
    /// TInterfaceList is compared item by item. Any other type gives false.
    /// </summary>
    public virtual bool Equals(object AList)
    {
      int x;
      int ii;
      bool Result = object.Equals(AList, this);
      if (!(Result))
      {
        if (AList is TInterfaceList)
        {
          TInterfaceList InterfaceList = (TInterfaceList)AList;
          Result = false;
          if (((ValueCount == InterfaceList.Count)))
          {
            for (x = ValueCount - 1, ii = 0; ii <= x; ii++)
            {
              if (InterfaceList.get_Items(ii) != null)
              {
                object Found = null;
                // The item counts as different if this entry is null, if the other item does not
                // support IBaseStreamToken, or if the tokens differ. Each of these returns false.
                if ((this[ii] == null) || !SysUtils.Supports(InterfaceList.get_Items(ii), typeof(IBaseStreamToken).TypeHandle, out Found) || (!(((ICloneable)this[ii]).Equals(Found as IBaseStreamToken))))
                {
                  return Result;
                }
              }
              else if (this[ii] != null)
              {
                return Result;
              }
            }
            Result = true;
          }
        }
        else
          Result = false;
      }

      return Result;
    }

    [return: Variant]
    public object GetTag()
    {
      return this.FTag;
    }

    public virtual void SetTag([In][Variant] object Value)
    {
      this.FTag = Value;
    }

    /// <summary>
    /// Joins each token's ToString with a trailing space after every token, so tokens a and b give
    /// "a b " and an empty list gives "". Every entry must be non-null.
    /// </summary>
    public override string ToString()
    {
      int x;
      int ii;
      string Result = "";
      for (x = this.Count - 1, ii = 0; ii <= x; ii++)
        Result = Result + this[ii].ToString() + " ";
      return Result;
    }

    [ComVisible(false)]
    [CLSCompliant(false)]
    public partial class da : TIList.MetaClass
    {
      /// <summary>
      /// Points this class-reference object at TBaseStreamTokenList and uses the TIList metaclass
      /// instance as its parent.
      /// </summary>
      public da() : base()
      {
        FInstanceTypeHandle = typeof(TBaseStreamTokenList).TypeHandle;
        FClassParent = TIList.MetaClass.Instance;
      }

      /// <summary>
      /// Creates the shared instance jh, then forces TBaseStreamTokenList's class constructor.
      /// </summary>
      static da()
      {
        jh = new TBaseStreamTokenList.da();
        RuntimeHelpers.RunClassConstructor(typeof(TBaseStreamTokenList).TypeHandle);
      }

      public new virtual object __n44d8890f883820620ec58307() => new TBaseStreamTokenList();
      public override object __n44d8890f883820620ec58307([In] object[] Heap, [In] int Size) => new TBaseStreamTokenList(Heap, Size);
    }

    public int Add([In] IBaseStreamToken Item)
    {
      return base.Add(Item);
    }

    public IBaseStreamToken First()
    {
      return (IBaseStreamToken)base.First();
    }

    public int IndexOf([In] IBaseStreamToken Item)
    {
      return base.IndexOf(Item);
    }

    public void Insert(int Index, [In] IBaseStreamToken Item)
    {
      base.Insert(Index, Item);
    }

    public IBaseStreamToken Last()
    {
      return (IBaseStreamToken)base.Last();
    }

    public int Remove([In] IBaseStreamToken Item)
    {
      return base.Remove(Item);
    }

    protected internal override void AssignTo(System.MarshalByRefObject Dest)
    {
      base.AssignTo(Dest);
    }

    public override void Clear()
    {
      base.Clear();
    }

    public void Delete(int Index)
    {
      base.Delete(Index);
    }
    #endregion Methods
    /// <summary>
    /// Forces the unit-level class constructor before this type is first used.
    /// </summary>
    static TBaseStreamTokenList()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.GStreams).TypeHandle);
    }

    public TBaseStreamTokenList() : base()
    {
    }

    #region Properties

    [Browsable(false)]
    public int ValueCount
    {
      get
      {
        return GetValueCount();
      }
    }

    [IndexerName("Value")]
    [Browsable(false)]
    public IBaseStreamToken this[int Index]
    {
      get
      {
        return Get(Index);
      }
      [param: In]
      set
      {
        Put(Index, value);
      }
    }

    [Browsable(false)]
    public string AsString
    {
      get
      {
        return ToString();
      }
    }

    /// <summary>
    /// The setter goes through the virtual SetTag, so subclass overrides see every write, while the
    /// getter reads the field directly.
    /// </summary>
    [Variant]
    [Browsable(true)]
    public object Tag
    {
      [return: Variant]
      get
      {
        return this.FTag;
      }
      [param: In]
      [param: Variant]
      set
      {
        SetTag(value);
      }
    }
    #endregion Properties
  }

  [TUnitName("SolriRio.Common.GTree")]
  public abstract partial class TGCustomTreeNode : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
  {
    #region Methods

    #region Declared Types

    [ComVisible(false)]
    [CLSCompliant(false)]
    public partial class dc : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      /// <summary>
      /// Records TGCustomTreeNode's type handle as the instance type this class-reference object
      /// describes.
      /// </summary>
      public dc() : base()
      {
        FInstanceTypeHandle = typeof(TGCustomTreeNode).TypeHandle;
      }

      static dc()
      {
        jj = new TGCustomTreeNode.dc();
        RuntimeHelpers.RunClassConstructor(typeof(TGCustomTreeNode).TypeHandle);
      }

      /// <summary>
      /// Both factory hooks return null here, so this class-reference object on its own produces no
      /// node.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307(TGCustomTree AOwner) => null;
      public virtual object __nd56c6168f39f1440cdb45a91(TGCustomTree AOwner, object AItem, [In][DefaultParameterValue(eo.nAssign)] eo NodeDefinition) => null;
    }
    #endregion Declared Types

    /// <summary>
    /// The node keeps no parent link of its own. Its parent is whatever the owning tree reports for
    /// it.
    /// </summary>
    protected internal virtual TGCustomTreeNode GetParent()
    {
      return Owner.GetParentNode(this);
    }

    /// <summary>
    /// Change notifications go to the owning tree, passing this node.
    /// </summary>
    protected internal virtual void Change()
    {
      Owner.Change(this);
    }

    /// <summary>
    /// Copying from another node replaces this node's whole subtree. Existing children are removed
    /// first, then the item is copied, then the source's children are rebuilt recursively.
    /// </summary>
    public virtual void Assign(System.MarshalByRefObject Source)
    {
      if (Source is TGCustomTreeNode)
      {
        Clear();
        AssignFields((TGCustomTreeNode)Source);
        AddChildren((TGCustomTreeNode)Source);
      }
      else
        TPersistentHelper.Assign(this, Source);
    }

    /// <summary>
    /// The item reference is copied, not the object it points to, so both nodes share the same
    /// item.
    /// </summary>
    public virtual void AssignFields(TGCustomTreeNode Source)
    {
      FItem = Source.Item;
    }

    /// <summary>
    /// Only the owner is set here. The item stays unset until assigned.
    /// </summary>
    public TGCustomTreeNode(TGCustomTree AOwner) : base()
    {
      TPersistentHelper.Create(this);
      FOwner = AOwner;
    }

    /// <summary>
    /// Stores both the owner and the item. NodeDefinition defaults to eo.nAssign.
    /// </summary>
    [TIdentifier("CreateObject")]
    public TGCustomTreeNode(TGCustomTree AOwner, object AItem, [In][DefaultParameterValue(eo.nAssign)] eo NodeDefinition) : base()
    {
      TPersistentHelper.Create(this);
      FOwner = AOwner;
      FItem = AItem;
    }

    /// <summary>
    /// The Disposed_ flag makes repeat calls harmless, so the children are cleared only once.
    /// </summary>
    public virtual void Dispose()
    {
      if (!(this.Disposed_))
      {
        Clear();
        this.Disposed_ = true;
      }
    }

    /// <summary>
    /// Each new child is created through NewChild and then assigned from the matching source child.
    /// Assign recurses through AddChildren, so whole grandchild subtrees are copied.
    /// </summary>
    public virtual void AddChildren(TGCustomTreeNode ANode)
    {
      int x;
      int ii;
      for (x = ANode.ChildCount - 1, ii = 0; ii <= x; ii++)
        NewChild().Assign(ANode[ii]);
    }

    public virtual void Clear()
    {
      // Deleting from the last index down keeps the children not yet visited at their positions.
      for (int ii = this.ChildCount - 1; ii >= 0; ii--)
        DeleteChild(this[ii]);
      // Runs even when there were no children, so each Clear sends one change notice.
      Change();
    }

    /// <summary>
    /// Linear search using object.Equals; returns -1 when Node is not a child.
    /// </summary>
    public virtual int IndexOf(TGCustomTreeNode Node)
    {
      int x;
      int ii;
      for (x = ChildCount - 1, ii = 0; ii <= x; ii++)
        if (object.Equals(this[ii], Node))
          return ii;
      return -1;
    }

    /// <summary>
    /// Adds this node as a child of Node, then puts Node in this node's old slot in the original
    /// parent. Node thus takes this node's position, with this node beneath it.
    /// </summary>
    public virtual TGCustomTreeNode InsertParent(TGCustomTreeNode Node)
    {
      TGCustomTreeNode OldParent = default(TGCustomTreeNode);
      // The result is what AddChild returns for this node.
      TGCustomTreeNode Result = Node.AddChild(this);
      OldParent = this.Parent;
      OldParent[OldParent.IndexOf(this)] = Node;
      return Result;
    }

    /// <summary>
    /// Asks the owning tree for a fresh node, adds it as a child and sends a change notice before
    /// returning it.
    /// </summary>
    public virtual TGCustomTreeNode NewChild()
    {
      TGCustomTreeNode Result = Owner.NewNode();
      try
      {
        AddChild(Result);
        Change();
      }
      catch (ETreeException E)
      {
        // On an ETreeException the new node is freed before rethrowing, so a failed add leaves no
        // stray node. Other exception types are not caught here.
        Borland.Delphi.Units.System.ExceptObject = E;
        Result.Free();
        throw;
      }
      return Result;
    }
    #endregion Methods
    protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }

    void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
    {
      AssignTo(Dest);
    }

    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
    {
      TPersistentHelper.DefineProperties(this, Filer);
    }

    void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer)
    {
      DefineProperties(Filer);
    }

    protected internal virtual System.MarshalByRefObject GetOwner()
    {
      return TPersistentHelper.GetOwner(this);
    }

    System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
    {
      return GetOwner();
    }

    public virtual string GetNamePath()
    {
      return TPersistentHelper.GetNamePath(this);
    }

    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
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

    [TMethod((uint)4)]
    public static string ClassName(dc Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod((uint)4)]
    public static bool ClassNameIs(dc Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod((uint)4)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(dc Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod((uint)4)]
    public static Type ClassInfo(dc Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod((uint)4)]
    public static bool InheritsFrom(dc Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod((uint)4)]
    public static System.Reflection.MemberInfo MethodAddress(dc Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod((uint)4)]
    public static string MethodName(dc Self, System.Reflection.MemberInfo ACode)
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
    /// <summary>
    /// Forces the GTree unit's class constructor before this type is first used.
    /// </summary>
    static TGCustomTreeNode()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.GTree).TypeHandle);
    }

    #region Properties

    /// <summary>
    /// This is the item copied by AssignFields and set by the item-taking constructor.
    /// </summary>
    protected internal object Item
    {
      get
      {
        return this.FItem;
      }

      set
      {
        this.FItem = value;
      }
    }

    /// <summary>
    /// The indexer goes through GetChild and SetChild. InsertParent writes through it to swap a
    /// child in place.
    /// </summary>
    [IndexerName("Child")]
    [Browsable(false)]
    public TGCustomTreeNode this[int Index]
    {
      get
      {
        return GetChild(Index);
      }
      set
      {
        SetChild(Index, value);
      }
    }

    [Browsable(true)]
    public int ChildCount
    {
      get
      {
        return GetChildCount();
      }
    }

    [Browsable(true)]
    public TGCustomTree Owner
    {
      get
      {
        return FOwner;
      }
    }

    /// <summary>
    /// Computed on every read by asking the owning tree, so it reflects the tree's current
    /// structure.
    /// </summary>
    [Browsable(true)]
    public TGCustomTreeNode Parent
    {
      get
      {
        return GetParent();
      }
    }
    #endregion Properties
  }
}
