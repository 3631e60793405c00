/*
 * Two collections of fuzzy variables report to an owning fuzzy logic object when variables enter
 * or leave them, and a stream token can carry a fuzzy set, an interface, a token list or a plain
 * object. TFuzzyVariableStrings is a string list. Each slot write reports the old variable as
 * deleted and the new one as added. TFuzzyVariableTable is a string hash table. Its PutValue
 * override reports additions and its Remove reports deletions, but only when an owner was passed
 * to its constructor. TFuzzyStreamToken keeps interface payloads in FIntfValue and object payloads
 * in FObjValue, and every payload setter also sets DataType, which ToString switches on to choose
 * how the token is rendered.
 */
namespace SolriRio
{
    namespace AI
    {
        namespace FuzzyLogic
        {

            using System;
            using System.ComponentModel;
            using Borland.Vcl;
            using System.Runtime.InteropServices;
            using System.Runtime.CompilerServices;
            using Borland.Delphi;
            using Borland.Vcl.Units;
            using SolriRio.Common;

            [TUnitName("SolriRio.AI.FuzzyLogic.IFuzzyLogic")]
            public partial class TFuzzyVariableStrings : TIStringList
            {
                /// <summary>
                /// The owner that receives VariableAdded and VariableDeleted calls. Only the
                /// one-argument constructor sets it, so a list built with the parameterless
                /// constructor stays null and never sends notices.
                /// </summary>
                internal TIFuzzyLogic FFuzzyLogic;
                /// <summary>
                /// Reads and writes both go through GetData and PutData, so assigning through this
                /// indexer triggers the owner notifications.
                /// </summary>
                [IndexerName("Data")]
                [Browsable(false)]
                public IFuzzyVariable this[int Index]
                {
                    get
                    {
                        IFuzzyVariable result;
                        result = GetData(Index);
                        return result;
                    }
                    [param: In]
                    set
                    {
                        PutData(Index, value);
                    }
                }
                [Browsable(false)]
                public TIFuzzyLogic FuzzyLogic
                {
                    get
                    {
                        TIFuzzyLogic result;
                        result = FFuzzyLogic;
                        return result;
                    }
                }
                /// <summary>
                /// Casts the item the base list stores to IFuzzyVariable. A null slot comes back as
                /// null, and an item of another type makes the cast throw InvalidCastException.
                /// </summary>
                internal IFuzzyVariable GetData(int Index)
                {
                    IFuzzyVariable result;
                    result = ((IFuzzyVariable)(base.GetData(Index)));
                    return result;
                }
                /// <summary>
                /// The old variable is reported before the base write and the new one after it, and
                /// both are read back through the indexer, so a null slot or a null value sends no
                /// notice for that side. For example, writing B over A calls VariableDeleted(A) and
                /// then VariableAdded(B). Writing A over itself sends a delete and then an add for
                /// the same object.
                /// </summary>
                internal void PutData(int Index, [In]IFuzzyVariable Value)
                {
                    if (FuzzyLogic != null && this[Index] != null)
                        FuzzyLogic.VariableDeleted(this[Index]);
                    base.PutData(Index, Value);
                    if (FuzzyLogic != null && this[Index] != null)
                        FuzzyLogic.VariableAdded(this[Index]);
                }

                public TFuzzyVariableStrings(TIFuzzyLogic FuzzyLogic) : base()
                {
                    FFuzzyLogic = FuzzyLogic;
                }

                public TFuzzyVariableStrings()
                {
                }
            }


            [TUnitName("SolriRio.AI.FuzzyLogic.IFuzzyLogic")]
            public partial class TFuzzyVariableTable : TIStringHashTable
            {
                /// <summary>
                /// The owner told about additions and removals. Only the one-argument constructor
                /// sets it, so with the other constructor it stays null and the table sends no
                /// notices.
                /// </summary>
                internal TIFuzzyLogic FFuzzyLogic;
                [IndexerName("ItemByIndex")]
                [Browsable(false)]
                public IFuzzyVariable this[int Index]
                {
                    get
                    {
                        IFuzzyVariable result;
                        result = GetItemByIndex(Index);
                        return result;
                    }
                }
                [Browsable(false)]
                public TIFuzzyLogic FuzzyLogic
                {
                    get
                    {
                        TIFuzzyLogic result;
                        result = FFuzzyLogic;
                        return result;
                    }
                }
                public IFuzzyVariable get_Item(string Key)
                {
                    IFuzzyVariable result;
                    result = GetItem(Key);
                    return result;
                }
                public void set_Item(string Key, [In]IFuzzyVariable Value)
                {
                    SetItem(Key, Value);
                }
                /// <summary>
                /// Casts the base lookup to IFuzzyVariable. A null from the base stays null.
                /// </summary>
                internal IFuzzyVariable GetItem(string Key)
                {
                    IFuzzyVariable result;
                    result = ((IFuzzyVariable)(base.get_Item(Key)));
                    return result;
                }
                internal IFuzzyVariable GetItemByIndex(int Index)
                {
                    IFuzzyVariable result;
                    result = ((IFuzzyVariable)(base[Index]));
                    return result;
                }
                internal void SetItem(string Key, [In]IFuzzyVariable Value)
                {
                    {
                        base.set_Item(Key, Value);
                    }
                }


                /// <summary>
                /// The base stores the pair first, and only then is the owner told the value was
                /// added. This override sends only the added notice, so a variable it replaces
                /// under the same key is not reported deleted here.
                /// </summary>
                [return: IInterface]
                protected override object PutValue([In] object Key, [In][IInterface]object Value)
                {
                    object result;
                    result = base.PutValue(Key, Value);
                    if (FuzzyLogic != null)
                        FuzzyLogic.VariableAdded(((IFuzzyVariable)(Value)));
                    return result;
                }
                /// <summary>
                /// Passes the same capacity, load factor and maximum capacity that the other
                /// constructor uses as defaults, so the two constructors differ only in whether an
                /// owner is set.
                /// </summary>
                public TFuzzyVariableTable(TIFuzzyLogic FuzzyLogic) : base(101, 0.75F, 47)
                {
                    FFuzzyLogic = FuzzyLogic;
                }
                public TFuzzyVariableTable([In]uint NewCapacity = 101, [In] float NewLoadFactor = 0.75F, [In] uint MaximumCapacity = 47) : base(NewCapacity, NewLoadFactor, MaximumCapacity)
                {
                }
                /// <summary>
                /// The key is the variable's Name, so adding a second variable with the same name
                /// goes to the same key. A null argument throws when Name is read. The value Put
                /// returns is discarded.
                /// </summary>
                public virtual void Add([In]IFuzzyVariable FuzzyVariable)
                {
                    Put(FuzzyVariable.Name, FuzzyVariable);
                }
                /// <summary>
                /// ContainsKey's boolean is dropped, so a missing name and a name stored with a
                /// null value both return null.
                /// </summary>
                public IFuzzyVariable ContainsVariable([In]string Name)
                {
                    IFuzzyVariable result = default(IFuzzyVariable);
                    ContainsKey(Name, ref result);
                    return result;
                }
                /// <summary>
                /// The lookup goes through an object temporary because a ref argument must match
                /// the parameter type exactly. On a miss the caller's variable is reset to null, so
                /// it never keeps a stale value from before the call.
                /// </summary>
                public bool ContainsKey([In] string Key, ref IFuzzyVariable FuzzyVariable)
                {
                    bool result;
                    object TempFuzzyVariable = default(object);
                    result = base.ContainsKey(Key, ref TempFuzzyVariable);
                    if (result)
                        FuzzyVariable = ((IFuzzyVariable)(TempFuzzyVariable));
                    else
                        FuzzyVariable = null;
                    return result;
                }
                public IFuzzyVariable Get([In]string Key)
                {
                    IFuzzyVariable result;
                    result = ((IFuzzyVariable)(base.Get(Key)));
                    return result;
                }
                /// <summary>
                /// Converts whatever base.Put returns to IFuzzyVariable and maps null straight to
                /// null.
                /// </summary>
                public IFuzzyVariable Put([In]string Key, [In]IFuzzyVariable Value)
                {
                    IFuzzyVariable result;
                    object TempResult = base.Put(Key, Value);
                    if (TempResult == null)
                        result = null;
                    else
                        result = ((IFuzzyVariable)(TempResult));
                    return result;
                }
                /// <summary>
                /// Removes only when the entry under the variable's Name is this same instance,
                /// because interface == compares references. If variable X and a different variable
                /// Y share the name "speed" and Y is stored, Remove(X) leaves Y in place and sends
                /// no notice.
                /// </summary>
                public void Remove([In]IFuzzyVariable FuzzyVariable)
                {
                    IFuzzyVariable TempFuzzyVariable = default(IFuzzyVariable);
                    if (ContainsKey(FuzzyVariable.Name, ref TempFuzzyVariable) && TempFuzzyVariable == FuzzyVariable)
                        Remove(FuzzyVariable.Name);
                }
                /// <summary>
                /// Checks for the key first, so base.Remove runs and the owner hears
                /// VariableDeleted only for a key that is present. A missing key returns null
                /// without touching the table or the owner.
                /// </summary>
                public IFuzzyVariable Remove([In]string Key)
                {
                    IFuzzyVariable result;
                    IFuzzyVariable Variable = default(IFuzzyVariable);
                    if (ContainsKey(Key, ref Variable))
                    {
                        result = ((IFuzzyVariable)(base.Remove(Key)));
                        if (FuzzyLogic != null)
                            FuzzyLogic.VariableDeleted(result);
                    }
                    else
                        result = null;
                    return result;
                }
            }

            [TUnitName("SolriRio.AI.FuzzyLogic.IFuzzyLogic")]
            public class TFuzzyStreamToken : TBaseStreamToken, IFuzzyStreamToken, IBaseStreamToken, SolriRio.Common.ICloneable
            {
                /// <summary>
                /// The DataType codes this class assigns. TDT_NIL marks an empty payload. ToString
                /// sends that code, and any code not listed here, to the base token's rendering.
                /// </summary>
                private const int TDT_NIL = 0;
                private const int TDT_INTERFACE = 6;
                private const int TDT_LIST = 7;
                private const int TDT_FUZZYSETINTF = 8;
                private const int TDT_OBJECT = 9;
                private const int TDT_FUZZYSET = 10;

                /// <summary>
                /// SetIntfValue, SetFuzzySetIntf and SetList share FIntfValue, and SetObjValue and
                /// SetFuzzySet share FObjValue. A setter writes only its own field and leaves the
                /// other one holding its old value, while DataType reflects only the most recent
                /// setter.
                /// </summary>
                internal object FIntfValue;
                internal object FObjValue;
                [Browsable(false)]
                public TFuzzySet FuzzySet
                {
                    get
                    {
                        TFuzzySet result;
                        result = GetFuzzySet();
                        return result;
                    }
                    [param: In]
                    set
                    {
                        SetFuzzySet(value);
                    }
                }
                [Browsable(false)]
                [IInterface]
                public object IntfValue
                {
                    [return: IInterface]
                    get
                    {
                        object result;
                        result = FIntfValue;
                        return result;
                    }
                    [param: In]
                    [param: IInterface]
                    set
                    {
                        SetIntfValue(value);
                    }
                }
                [Browsable(false)]
                public IFuzzySet FuzzySetIntf
                {
                    get
                    {
                        IFuzzySet result;
                        result = GetFuzzySetIntf();
                        return result;
                    }
                    [param: In]
                    set
                    {
                        SetFuzzySetIntf(value);
                    }
                }
                [Browsable(false)]
                public object ObjValue
                {
                    get
                    {
                        object result;
                        result = FObjValue;
                        return result;
                    }
                    [param: In]
                    set
                    {
                        SetObjValue(value);
                    }
                }
                [Browsable(false)]
                public IFuzzyStreamTokenList List
                {
                    get
                    {
                        IFuzzyStreamTokenList result;
                        result = GetList();
                        return result;
                    }
                    [param: In]
                    set
                    {
                        SetList(value);
                    }
                }
                /// <summary>
                /// Tests the runtime type rather than DataType, so an object stored through
                /// ObjValue that happens to be a TFuzzySet also reads back here.
                /// </summary>
                internal TFuzzySet GetFuzzySet()
                {
                    TFuzzySet result;
                    if (ObjValue is TFuzzySet)
                        result = ((TFuzzySet)(ObjValue));
                    else
                        result = null;
                    return result;
                }
                /// <summary>
                /// A null value sets the code to TDT_NIL, but any interface payload left in
                /// FIntfValue stays stored.
                /// </summary>
                internal void SetFuzzySet([In] TFuzzySet Value)
                {
                    FObjValue = Value;
                    if (Value == null)
                        DataType = TDT_NIL;
                    else
                        DataType = TDT_FUZZYSET;
                }
                [return: IInterface]
                public object GetIntfValue()
                {
                    object result;
                    result = FIntfValue;
                    return result;
                }
                /// <summary>
                /// Queries FIntfValue with SysUtils.Supports instead of checking DataType, so a
                /// value stored through IntfValue or List that also supports IFuzzySet is returned
                /// too. It returns null when nothing is stored or the interface is not supported.
                /// </summary>
                public IFuzzySet GetFuzzySetIntf()
                {
                    IFuzzySet result;
                    if (FIntfValue != null)
                    {
                        object Intf;
                        if (SysUtils.Supports(FIntfValue, typeof(IFuzzySet).TypeHandle, out Intf))
                            result = Intf as IFuzzySet;
                        else
                            result = null;
                    }
                    else
                        result = null;
                    return result;
                }
                /// <summary>
                /// Uses the same Supports pattern as GetFuzzySetIntf, so a list stored through
                /// IntfValue is also found. It returns null when nothing is stored or the stored
                /// value is not a token list.
                /// </summary>
                public IFuzzyStreamTokenList GetList()
                {
                    IFuzzyStreamTokenList result;
                    if (FIntfValue != null)
                    {
                        object Intf;
                        if (SysUtils.Supports(FIntfValue, typeof(IFuzzyStreamTokenList).TypeHandle, out Intf))
                            result = Intf as IFuzzyStreamTokenList;
                        else
                            result = null;
                    }
                    else
                        result = null;
                    return result;
                }
                public object GetObjValue()
                {
                    object result;
                    result = FObjValue;
                    return result;
                }
                public void SetFuzzySetIntf([In]IFuzzySet Value)
                {
                    FIntfValue = Value;
                    if (Value == null)
                        DataType = TDT_NIL;
                    else
                        DataType = TDT_FUZZYSETINTF;
                }
                /// <summary>
                /// Always records TDT_INTERFACE for a non-null value, even one that supports
                /// IFuzzySet. ToString then prints "&lt;interface&gt;", although FuzzySetIntf would
                /// still return the set.
                /// </summary>
                public void SetIntfValue([In][IInterface]object Value)
                {
                    FIntfValue = Value;
                    if (Value == null)
                        DataType = TDT_NIL;
                    else
                        DataType = TDT_INTERFACE;
                }
                public void SetList([In]IFuzzyStreamTokenList Value)
                {
                    FIntfValue = Value;
                    if (Value == null)
                        DataType = TDT_NIL;
                    else
                        DataType = TDT_LIST;
                }
                public void SetObjValue([In]object Value)
                {
                    FObjValue = Value;
                    if (Value == null)
                        DataType = TDT_NIL;
                    else
                        DataType = TDT_OBJECT;
                }
                /// <summary>
                /// The branch follows the last code set, not the payload fields. After SetList(x)
                /// the code is 7, so the list's own ToString is used. After SetObjValue(null) the
                /// code is 0, and the base rendering is used.
                /// </summary>
                public override string ToString()
                {
                    string result;
                    switch (DataType)
                    {
                        case TDT_INTERFACE:
                            result = "<interface>";
                            break;
                        case TDT_LIST:
                            // The cast to IBaseStreamTokenList chooses that interface's ToString
                            // for the list's text.
                            result = ((IBaseStreamTokenList)List).ToString();
                            break;
                        case TDT_FUZZYSETINTF:
                            result = FuzzySetIntf.ToString();
                            break;
                        case TDT_OBJECT:
                            result = "<object>";
                            break;
                        case TDT_FUZZYSET:
                            // A TFuzzySet is rendered as its Expression text, not through
                            // ToString.
                            result = FuzzySet.Expression;
                            break;
                        default:
                            result = base.ToString();
                            break;
                    }
                    return result;
                }

                /// <summary>
                /// Assign and every member below it only call the same-named TBaseStreamToken
                /// member and pass its result back unchanged.
                /// </summary>
                public void Assign([In][IInterface]object AValue)
                {
                    base.Assign(AValue);
                }

                public override void Assign(System.MarshalByRefObject Source)
                {
                    base.Assign(Source);
                }
                protected override void AssignTo(System.MarshalByRefObject Dest)
                {
                    base.AssignTo(Dest);
                }
                [return: IInterface]
                public object Clone()
                {
                    object result;
                    result = base.Clone();
                    return result;
                }
                public bool Equals([In][IInterface]object AValue)
                {
                    bool result;
                    result = base.Equals(AValue);
                    return result;
                }
                [return: Borland.Vcl.Variant]
                public object GetTag()
                {
                    object result;
                    result = base.GetTag();
                    return result;
                }
                public void SetTag([In][Borland.Vcl.Variant]object Value)
                {
                    base.SetTag(Value);
                }
                public int GetDataType()
                {
                    int result;
                    result = base.GetDataType();
                    return result;
                }
                public int GetLineNumber()
                {
                    int result;
                    result = base.GetLineNumber();
                    return result;
                }
                public double GetNumber()
                {
                    double result;
                    result = base.GetNumber();
                    return result;
                }
                public string GetText()
                {
                    string result;
                    result = base.GetText();
                    return result;
                }
                public void SetDataType([In]int Value)
                {
                    base.SetDataType(Value);
                }
                public void SetLineNumber([In]int Value)
                {
                    base.SetLineNumber(Value);
                }
                public void SetNumber([In]double Value)
                {
                    base.SetNumber(Value);
                }
                public void SetText([In]string Value)
                {
                    base.SetText(Value);
                }
                public string GetWhitespace()
                {
                    string result;
                    result = base.GetWhitespace();
                    return result;
                }
                public void SetWhitespace([In]string Value)
                {
                    base.SetWhitespace(Value);
                }
            }
        }
    }
}
