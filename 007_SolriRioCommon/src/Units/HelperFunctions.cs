namespace SolriRio.Common.Units;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.InteropServices;

/// <remarks>
/// Delphi helper function unit
/// </remarks>
public sealed class HelperFunctions { // interface
  [TResourceKeyStringAttribute]
  public const string SMissingCloseParen = "SolriRio.Common.HelperFunctions:SMissingCloseParen";
  // implementation

  public static void CopyFormattedStrings([In] TStrings Source, [In] TStrings Dest) {
    // The stream round trip carries the full text through, so Dest ends with Source's lines and
    // loses whatever it held before.
    TMemoryStream TempStream;
    TempStream = new TMemoryStream();
    try {
      Source.SaveToStream(TempStream);
      // The stream must be rewound after saving, or LoadFromStream would start at the end and read
      // nothing.
      TempStream.Position = 0;
      Dest.LoadFromStream(TempStream);
    }
    finally {
      // Freed in finally so the stream is released even when saving or loading throws.
      TempStream.Free();
    }
  }
  
  /// <remarks>
  /// Call CreateObjectClass to create an instance of a TObject descendant class.
  /// </remarks>
  public static object CreateObjectClass(TClass ClassType) {
     // The instance is built from the class's runtime type info by its parameterless constructor,
     // so ClassType needs one.
     return System.Activator.CreateInstance(TObjectHelper.ClassInfo(ClassType));
  }
  
  /// <summary>
  /// Return a new instance of TPersistent descendant class ClassType who's values are
  /// identical to the attributes and properties of the instance parameter Source.
  /// </summary>
  public static System.MarshalByRefObject ClonePersistentClass(System.MarshalByRefObject Source, TClass ClassType) {
    System.MarshalByRefObject Result;
    Result = (System.MarshalByRefObject) CreateObjectClass(ClassType);
    // Assign copies Source's state onto the new instance; ClassType must accept Source in Assign.
    TPersistentHelper.Assign(Result, Source);
    return Result;
  }
  
  /// <summary>
  /// Locate the first node Text that matches the passed Text in TreeView and return the node.
  /// </summary>
  public static TTreeNode FindTextInTreeView([In] TTreeView TreeView, [In] /* const */ string Text) {
    TTreeNode Result;
    int Index;
    Result = null;
    // Returns the first match in Items order, compared ignoring case; null when nothing matches.
    for (Index = 0; Index <= TreeView.Items.Count - 1; Index++) {
      if (SysUtils.SameText(TreeView.Items[Index].Text, Text)) {
        Result = TreeView.Items[Index];
        break;
      }
 // if
    }
 // for
    return Result;
  }
  
  /// <summary>
  /// Return the char offset from the start of the Text assignment to where the passed TStrings
  /// Index lines start.  E.G. if Strings.Text is "The quick /nbrown fox/njumps .../n..."
  /// where /n is CRLF (which has two chars), GetSelStart(Strings, 2) = 23 and
  /// GetSelStart(Strings, 1) = 12.  The index starts from 0.
  /// </summary>
  public static int GetSelStart([In] TStrings Strings, [In] int Index) {
    int Result;
    int I;
    if (Index >= Strings.Count) {
      // An Index at or past Count gives the offset just after the final line break, counting two
      // characters per line.
      Result = Strings.Text?.Length ?? 0;
    }
    else {
      Result = 0;
      {{int _for_I = 0, _for_ToI = Index - 1; for (I = _for_I; I <= _for_ToI; I++) { // FOR
        // Each line adds its length plus two for the CRLF; a null line counts as empty.
        Result = Result + (Strings.get_Strings(I)?.Length ?? 0) + 2;
      }}} // for
    }
    return Result;
  }
  
  /// <remarks>
  /// GetSelStartIndex is the converse of GetSelStart, i.e. it returns the Index into a
  /// TStrings object containing a particular SelStart (character offset from the start
  /// of the Text field of the TStrings object).  For example, if Strings.Text is:
  ///     "The quick /nbrown fox/njumps .../n...
  /// where /n is a CRLF, GetSelStartIndex(Strings, 12) = 1 and
  /// GetSelStartIndex(Strings, 11) = 0.  Also, SelStart is 0-based, the first character
  /// is 0, and GetSelStartIndex just returns the last of the Strings if you pass a SelStart
  /// past the last char in the TStrings.
  /// </remarks>
  public static int GetSelStartIndex([In] TStrings Strings, int SelStart) {
    int Result;
    int I;
    {{int _for_I = 0, _for_ToI = Strings.Count - 1; for (I = _for_I; I <= _for_ToI; I++) { // FOR
      // SelStart is walked down line by line; the first line that takes it below zero holds the
      // offset. With lines of 10 and 9 characters, offset 11 leaves -1 after line 0, offset 12
      // leaves 0 and goes on to line 1.
      SelStart = SelStart - (Strings.get_Strings(I)?.Length ?? 0) - 2;
      if (SelStart < 0) {
        return I;
      }
 // if
    }}} // for
    // Offsets past the text map to the last line; an empty list gives -1.
    Result = Strings.Count - 1;
    return Result;
  }
  
  /// <summary>
  /// Add AClass to the TreeView below its ancestor, adding any missing ancestors recursively.
  /// </summary>
  internal static TTreeNode TryToAddClass([In] ref HierarchyContext Context, [In] /* const */ string AClass, /* const */ string  AncestorClass) {
    TTreeNode Result;
    TClass AClassItemInfo;
    // Without an explicit ancestor, the default ancestor listed for AClass is used.
    if ((AncestorClass?.Length ?? 0) == 0) {
      AncestorClass = Context.DefaultClasses.get_Values(AClass);
    }
 // if
    Result = FindTextInTreeView(Context.tv, AClass);
    // A class already in the tree is returned as it is, so nodes are never added twice.
    if (Result == null) {
      // A registered class places itself by its real class chain, ignoring the listed ancestor.
      AClassItemInfo = Classes.GetClass(AClass);
      if (AClassItemInfo != null)
        if (TObjectHelper.ClassParent(AClassItemInfo) == null)
          Result = Context.tv.Items.Add(null, TObjectHelper.ClassName(AClassItemInfo));
        else {
          // The parent is added first, recursively, so the class can be hung below it.
          Result = TryToAddClass(ref Context, TObjectHelper.ClassName(TObjectHelper.ClassParent(AClassItemInfo)), Context.Classes.get_Values(TObjectHelper.ClassName(TObjectHelper.ClassParent(AClassItemInfo))));
          Result = Context.tv.Items.AddChild(Result, TObjectHelper.ClassName(AClassItemInfo));
        }
 // if
      else {
        // An unregistered class goes below its listed ancestor, which is added first if missing.
        Result = FindTextInTreeView(Context.tv, AncestorClass);
        if (Result == null) {
          // The ancestor's own ancestor is looked up in Classes first, then in DefaultClasses;
          // with neither it becomes a new root.
          if ((Context.Classes.get_Values(AncestorClass)?.Length ?? 0) != 0)
            Result = TryToAddClass(ref Context, AncestorClass, Context.Classes.get_Values(AncestorClass));
          else
            if ((Context.DefaultClasses.get_Values(AncestorClass)?.Length ?? 0) != 0)
              Result = TryToAddClass(ref Context, AncestorClass, Context.DefaultClasses.get_Values(AncestorClass));
            else
              Result = Context.tv.Items.Add(null, AncestorClass);
          // The new node is added below the ancestor node just found or created.
          Result = Context.tv.Items.AddChild(Result, AClass);
        }
        else
          Result = Context.tv.Items.AddChild(Result, AClass);
      }
 // if
    }
 // if
    return Result;
  }
  
  /// <summary>
  /// This takes a "Classes" type TStrings object and fills the TreeView passed with a
  /// hierarchical list.  TObject (with Exception) and IInterface are always added as root nodes.
  /// The Classes is expected in Delphi format (i.e. [ClassName]=[DefaultAncestor]).
  /// </summary>
  public static void CreateHierarchy(TStrings Classes, TTreeView tv, TStrings DefaultClasses) {
    TTreeNode SelectedNode;
    int Index;
    HierarchyContext Context;
    // The context holds the tree and both lookup lists so the recursion need not pass them one by
    // one.
    Context.DefaultClasses = DefaultClasses;
    Context.tv = tv;
    Context.Classes = Classes;
    // BeginUpdate holds back repainting while the tree is rebuilt; EndUpdate in finally always
    // releases it.
    Context.tv.Items.BeginUpdate();
    try {
      Context.tv.Items.Clear();
      // These roots are added before the loop so that class chains ending in TObject or IInterface
      // find them already there.
      SelectedNode = Context.tv.Items.Add(null, "TObject");
      Context.tv.Items.AddChild(SelectedNode, "Exception");
      SelectedNode = Context.tv.Items.Add(null, "IInterface");
      Context.tv.Items.AddChild(SelectedNode, "IInterface");
      {{int _for_Index = 0, _for_ToIndex = Context.Classes.Count - 1; for (Index = _for_Index; Index <= _for_ToIndex; Index++) { // FOR
        // Each Classes entry is read as Name=Ancestor.
        TryToAddClass(ref Context, Context.Classes.get_Names(Index), Context.Classes.get_Values(Context.Classes.get_Names(Index)));
      }}} // for
      // Sorting comes last, once every node is in place.
      Context.tv.AlphaSort(true);
    }
    finally {
      Context.tv.Items.EndUpdate();
    }
  }
  
  /// <remarks>
  /// All remaining ops are popped from the stack into Result; an unbound open paren raises an exception
  /// </remarks>
  internal static void FlushOperators([In] IInterfaceList Result, TIStack Stack, int UnboundParens) {
    // A positive count means an open paren was never closed.
    if (UnboundParens > 0)
      throw new System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(HelperFunctions), SMissingCloseParen));
 // if
    while (!Stack.Empty) {
      // Operators come off the stack in pop order, so the last one pushed comes first.
      Result.Add(Stack.Pop());
    }
 // while
  }
  
  /// <summary>
  /// Return the postfix order of the infix List.  The result is a list of lists: a new list
  /// is started whenever an operand follows an operand or a closing paren.  Operators are
  /// ordered by comparing InStackPriority and IncomingPriority; an open paren that is not
  /// closed raises an exception.
  /// </summary>
  public static IInterfaceList PostFix([In] IInterfaceList List, TPostFixBoolQueryMethod IsOpenParen, TPostFixBoolQueryMethod IsCloseParen, TPostFixBoolQueryMethod IsOperand, TPostFixIntQueryMethod InStackPriority, TPostFixIntQueryMethod IncomingPriority) {
    IInterfaceList Result;
    TIStack Stack;
    int Index;
    bool LastOpWasOperand;
    int UnboundParens;
    IInterfaceList AList;
    Result = new TInterfaceList();
    AList = new TInterfaceList();
    Result.Add(AList);
    Stack = new TIStack();
    try {
      UnboundParens = 0;
      LastOpWasOperand = false;
      // Each pass keeps to one order: a close paren, an operand, or an operator or open paren.
      for (Index = 0; Index <= List.GetCount() - 1; Index++) {
        object Item;
        Item = List.Get(Index);
        if (IsCloseParen(Item)) {
          // A close paren pops operators into the current list until its open paren, which is
          // dropped.
          UnboundParens--;
          while (!Stack.Empty && !IsOpenParen(Stack.Peek())) {
            AList.Add(Stack.Pop());
          }
 // while
          if (!Stack.Empty) {
            Stack.Pop();
          }
 // if
          LastOpWasOperand = true;
        }
        else if (IsOperand(Item)) {
          // Two operands in a row end one expression; its remaining operators are flushed and a
          // new list begun.
          if (LastOpWasOperand) {
            FlushOperators(AList, Stack, UnboundParens);
            AList = new TInterfaceList();
            Result.Add(AList);
          }
 // if
          AList.Add(Item);
          LastOpWasOperand = true;
        }
        else {
          if (IsOpenParen(Item)) {
            UnboundParens++;
          }
 // if
          while (!Stack.Empty && InStackPriority(Stack.Peek()) <= IncomingPriority(Item)) {
            AList.Add(Stack.Pop());
          }
 // while
          Stack.Push(Item);
          LastOpWasOperand = false;
        }
 // if
      }
 // for
      FlushOperators(AList, Stack, UnboundParens);
    }
    finally {
      // The stack is freed even when an unbalanced paren throws.
      Stack.Free();
    }
    return Result;
  }
  
  /// <summary>
  /// True when SmallRect lies wholly inside BigRect, found by checking that their overlap is
  /// SmallRect itself.
  /// </summary>
  public static bool ContainsRect([In] /* const */ TRect SmallRect, [In] /* const */ TRect  BigRect) {
    TRect IntersectRect;
    Types.IntersectRect(out IntersectRect, SmallRect, BigRect);
    return RectsEqual(IntersectRect, SmallRect);
  }
  
  /// <summary>
  /// Equal only when all four edges match.
  /// </summary>
  public static bool RectsEqual([In] /* const */ TRect ARect1, [In] /* const */ TRect  ARect2) {
    bool Result;
    if ((ARect1.Left == ARect2.Left) && (ARect1.Top == ARect2.Top) && (ARect1.Right == ARect2.Right) && (ARect1.Bottom == ARect2.Bottom)) {
      Result = true;
    }
    else {
      Result = false;
    }
 // if
    return Result;
  }
  
  /// <remarks>
  /// Return ARect grown by half of DX on the left and right and half of DY on the top and bottom
  /// </remarks>
  public static TRect ScaleRect(TRect ARect, int DX, int DY) {
    TRect Result;
    // Integer division drops odd remainders: DX = 5 grows each side by 2, a total of 4; negative
    // values shrink the rectangle.
    DX = DX / 2;
    DY = DY / 2;
    ARect.Left = ARect.Left - DX;
    ARect.Top = ARect.Top - DY;
    ARect.Right = ARect.Right + DX;
    ARect.Bottom = ARect.Bottom + DY;
    Result = ARect;
    return Result;
  }
  
  /// <summary>
  /// Write each character of S to the Stream and return the number of bytes written.
  /// </summary>
  public static int WriteStringToStream([In] TStream Stream, [In] string S) {
    int Result;
    int Index;
    Result = 0;
    {{int _for_Index = 1, _for_ToIndex = S?.Length ?? 0; for (Index = _for_Index; Index <= _for_ToIndex; Index++) { // FOR
      // Counts the bytes Write reports for each character; a null or empty S writes nothing and
      // returns 0.
      Result = Result + (Stream.Write(S[unchecked(Index - 1)]) );
    }}} // for
    return Result;
  }
  
  // end implementation
}

/// <summary>
/// The shared state passed by ref through the recursive class placement.
/// </summary>
internal struct HierarchyContext {
  public TStrings DefaultClasses;
  public TTreeView tv;
  public TStrings Classes;
}
