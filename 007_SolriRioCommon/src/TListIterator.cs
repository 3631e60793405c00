/*
 * Iterates a Borland.Vcl.TList by index for both the IIterator and IObjectIterator contracts. A
 * single cursor, Index, starts at -1 before the first element. NextElement advances the cursor and
 * reads that slot, HasMoreElements checks whether another slot lies beyond it, and CurrentElement
 * reads the current slot again. The explicit interface members forward to the same public methods,
 * so both interfaces share one position.
 */
namespace SolriRio.Common {
using System;
using System.Collections.Generic;

  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Common.InterfaceCollections")]
  public partial class TListIterator : IIterator,IObjectIterator {
    /// <summary>
    /// FIndex is -1 before the first NextElement and is otherwise the slot returned last.
    /// </summary>
    internal int FIndex;
    internal global::Borland.Vcl.TList FList;
    protected internal int Index { get { return FIndex; } set { FIndex = value; } }
    public TListIterator(global::Borland.Vcl.TList List) { FList = List; Index = -1;  }
    /// <summary>
    /// Before any NextElement call, this passes -1 to get_Items, so callers are expected to step
    /// first.
    /// </summary>
    public object CurrentElement() { return List.get_Items(Index); }
    public object CurrentElementO() { return List.get_Items(Index); }
    object IObjectIterator.CurrentElement() { return CurrentElementO();  }
    /// <summary>
    /// Count is the total size of the list, not the number of elements still to come.
    /// </summary>
    public int GetCount() { int result = 0;result = List.Count;return result; }
    /// <summary>
    /// The list's Count is read again on each call. For example, with two items the test is -1 &lt;
    /// 1 (true) at the start, 0 &lt; 1 (true) after one step and 1 &lt; 1 (false) after the second
    /// step. An empty list gives -1 &lt; -1, which is false.
    /// </summary>
    public bool HasMoreElements() { bool result = default(bool);result = Index < List.Count-1;return result; }
    bool IObjectIterator.HasMoreElements() { return HasMoreElements();  }
    bool IIterator.HasMoreElements() { return HasMoreElements();  }
    /// <summary>
    /// NextElement does not check HasMoreElements, so stepping past the end passes an index equal
    /// to Count to get_Items.
    /// </summary>
    public object NextElement() { object result = default(object);FIndex = FIndex+1;result = List.get_Items(Index);return result; }
    /// <summary>
    /// NextElementO and CurrentElementO repeat NextElement and CurrentElement and back the
    /// IObjectIterator members.
    /// </summary>
    public object NextElementO() { object result = default(object);FIndex = FIndex+1;result = List.get_Items(Index);return result; }
    object IObjectIterator.NextElement() { return NextElementO();  }
    /// <summary>
    /// Reset returns the cursor to -1, so the next NextElement yields slot 0.
    /// </summary>
    public void Reset() { Index = -1; }
    void IObjectIterator.Reset() { Reset();  }
    void IIterator.Reset() { Reset();  }
    [global::System.ComponentModel.Browsable(false)]
    public int Count { get { return GetCount(); } }
    [global::System.ComponentModel.Browsable(true)]
    public global::Borland.Vcl.TList List { get { return FList; } }
    public void Free() { global::Borland.Delphi.TObjectHelper.Free(this); }
    [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType() { return global::Borland.Delphi.TObjectHelper.ClassType(this); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string ClassName(MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassName(Self); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(MetaClass Self,string Name) { return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self,Name); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassParent(Self); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static global::System.Type ClassInfo(MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassInfo(Self); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(MetaClass Self,global::Borland.Delphi.__na21253d601aa31a4612b438b AClass) { return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self,AClass); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static global::System.Reflection.MemberInfo MethodAddress(MetaClass Self,string AName) { return global::Borland.Delphi.TObjectHelper.MethodAddress(Self,AName); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string MethodName(MetaClass Self,global::System.Reflection.MemberInfo ACode) { return global::Borland.Delphi.TObjectHelper.MethodName(Self,ACode); }
    public object FieldAddress(string AName) { return global::Borland.Delphi.TObjectHelper.FieldAddress(this,AName); }
    public void Dispatch(ref object Message) { global::Borland.Delphi.TObjectHelper.Dispatch(this,ref Message); }
    static TListIterator() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.InterfaceCollections).TypeHandle); }
  }
}
