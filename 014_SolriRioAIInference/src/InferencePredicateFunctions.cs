namespace SolriRio.AI.Inference {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.AI.Inference.Units;

/////////////////////////////////////////////////////
//
// Predicate functions
//
// Predicate functions return either true or false
//
/////////////////////////////////////////////////////

/// <summary>
/// Class TVerifyTypePFunction represents the base class 
/// for type determining predicate functions.
/// </summary>
public partial class TVerifyTypePFunction : TIEUserFunction
{
	internal TIETypes FValueTypes;
public TVerifyTypePFunction(string AFunctionName, TIETypes ValueTypes)
    {
    this.ValueTypes = ValueTypes;
    this.FunctionName = AFunctionName;
    }
static TVerifyTypePFunction()
{
    RuntimeHelpers.RunClassConstructor(typeof(Units.PredicatePackage).TypeHandle);
}
protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
{
base.Call(FunCall, Context, ref Result);
TIEType ArgType = FunCall[0].Resolve(Context).DType;
if ((int)ArgType < 32 && ((uint)ValueTypes & (1u << (int)ArgType)) != 0)
  Result = IEValue.FCTrue;
else Result = IEValue.FCFalse;

}

protected internal override void SetFunctionName([In] [TIEName] string Value)
{
base.SetFunctionName(Value);
if (ValueTypes == 0)
	Comment = SysUtils.Format(IEConsts.CommentFormat, new Object[] { SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), PredicatePackage.PredicateComment), new Object[] { "NONE" }), FunctionName });
else Comment = SysUtils.Format(IEConsts.CommentFormat, new Object[] { SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), PredicatePackage.PredicateComment), new Object[] { IEHelperFunctions.SetToString(ValueTypes, ", ", false) }), FunctionName });
ArgumentString = " <expression>";

}

protected internal override void ReadData(TReader Reader)
{
base.ReadData(Reader);
FValueTypes = (TIETypes)(uint)Reader.ReadInteger();

}

protected internal override void WriteData(TWriter Writer)
{
base.WriteData(Writer);
Writer.WriteInteger((int)(uint)ValueTypes);

}
public override void InitMetaData()
{
base.InitMetaData();
SetMaxArgumentCount(1);
SetMinArgumentCount(1);

}
public override void Assign(MarshalByRefObject Source)
{
if (Source is TVerifyTypePFunction)
	FValueTypes = ((TVerifyTypePFunction)Source).ValueTypes;
base.Assign(Source);

}

/////////////////////////////////////////////////////
// start of class-body

#if true
public new partial class InstanceType: TIEUserFunction.MetaClass
{
#region Type Initializer    
public static InstanceType instance = null; // only one instance of class
static InstanceType()
{
    instance = new InstanceType();
    RuntimeHelpers.RunClassConstructor(typeof(TVerifyTypePFunction).TypeHandle);
}
#endregion Type Initializer

public InstanceType()
{
    this.FInstanceTypeHandle = typeof(TVerifyTypePFunction).TypeHandle;
    this.FClassParent = TIEUserFunction.MetaClass.Instance;
}
#region Methods
public virtual Object Create(string AFunctionName, TIETypes ValueTypes)
{
    return new TVerifyTypePFunction(AFunctionName, ValueTypes);
}
#endregion Methods
} // end class InstanceType

#region Properties
[Browsable(true)]
public TIETypes ValueTypes { get {return FValueTypes;} set { FValueTypes = value; } }    
#endregion Properties

#endif // end of class-body
/////////////////////////////////////////////////////

} // end class TVerifyTypePFunction



/// <summary>
/// Class TGetValueTypeFunction is a function class to
/// determine the basic values types. The return value
/// is a a string that represents the symbol for the data type.
/// </summary>
public class TGetValueTypeFunction : TIEUserFunction
{
public TGetValueTypeFunction() : base ()
    {
    }
public TGetValueTypeFunction([TIEName( true, false )] string AName) : 
		base (AName)
    {
    }
static TGetValueTypeFunction()
{
    RuntimeHelpers.RunClassConstructor(typeof(Units.PredicatePackage).TypeHandle);
}
protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
{
base.Call(FunCall, Context, ref Result);
Result = new TIEValue(TypInfo.GetEnumName(typeof(TIEType), (sbyte)(int)FunCall[0].Resolve(Context).DType), TIEType.dtAtom);

}
public override void InitMetaData()
{
base.InitMetaData();
FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), PredicatePackage.GetValueTypeFunctionName);
Comment = SysUtils.Format(IEConsts.CommentFormat, new Object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), PredicatePackage.GetValueTypeFunctionComment), FunctionName });
ArgumentString = " <expression> ";
SetMaxArgumentCount(1);
SetMinArgumentCount(1);

}

/////////////////////////////////////////////////////
// start of class-body

#if true
public new partial class InstanceType: TIEUserFunction.MetaClass
{
#region Type Initializer    
public static InstanceType instance = null; // only one instance of class
static InstanceType()
{
    instance = new InstanceType();
    RuntimeHelpers.RunClassConstructor(typeof(TGetValueTypeFunction).TypeHandle);
}
#endregion Type Initializer

public InstanceType()
{
    this.FInstanceTypeHandle = typeof(TGetValueTypeFunction).TypeHandle;
    this.FClassParent = TIEUserFunction.MetaClass.Instance;
}
#region Methods
public override Object __n44d8890f883820620ec58307()
{
    return new TGetValueTypeFunction();
}
public virtual Object Create([TIEName( true, false )] string AName)
{
    return new TGetValueTypeFunction(AName);
}
#endregion Methods
} // end class InstanceType
#endif // end of class-body
/////////////////////////////////////////////////////

} // end class TGetValueTypeFunction



/// <summary>
/// Class TPredicatePackage is a package implementation for all
/// predicate functions.
/// </summary>
public class TPredicatePackage : TUserPackage
{
public TPredicatePackage(Component AOwner) : 
		base (AOwner)
    {
    }
static TPredicatePackage()
{
    RuntimeHelpers.RunClassConstructor(typeof(Units.PredicatePackage).TypeHandle);
}
protected internal override void CreateFunctions()
{
base.CreateFunctions();
Functions.Add(new TEvenPFunction());
Functions.Add(new TOddPFunction());
Functions.Add(new TGetValueTypeFunction());
Functions.Add(new TVerifyTypePFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), PredicatePackage.LexemePFunctionName), TIETypes.dtAtom | TIETypes.dtString));
Functions.Add(new TVerifyTypePFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), PredicatePackage.NumberPFunctionName), TIETypes.dtInteger | TIETypes.dtFloat));
Functions.Add(new TVerifyTypePFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), PredicatePackage.FloatPFunctionName), TIETypes.dtFloat));
Functions.Add(new TVerifyTypePFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), PredicatePackage.FuzzyPFunctionName), TIETypes.dtFuzzy));
Functions.Add(new TVerifyTypePFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), PredicatePackage.IntegerPFunctionName), TIETypes.dtInteger));
Functions.Add(new TVerifyTypePFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), PredicatePackage.StringPFunctionName), TIETypes.dtString));
Functions.Add(new TVerifyTypePFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), PredicatePackage.SymbolPFunctionName), TIETypes.dtAtom));
Functions.Add(new TVerifyTypePFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), PredicatePackage.MultiFieldPFunctionName), TIETypes.dtList));
Functions.Add(new TVerifyTypePFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), PredicatePackage.ExternalAddressPFunctionName), TIETypes.dtExternalAddress));
Functions.Add(new TVerifyTypePFunction(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.PredicatePackage), PredicatePackage.ObjectPFunctionName), TIETypes.dtObject));

}

/////////////////////////////////////////////////////
// start of class-body

#if true
public new partial class InstanceType: TUserPackage.MetaClass
{
#region Type Initializer    
public static InstanceType instance = null; // only one instance of class
static InstanceType()
{
    instance = new InstanceType();
    RuntimeHelpers.RunClassConstructor(typeof(TPredicatePackage).TypeHandle);
}
#endregion Type Initializer

public InstanceType()
{
    this.FInstanceTypeHandle = typeof(TPredicatePackage).TypeHandle;
    this.FClassParent = TUserPackage.MetaClass.Instance;
}
#region Methods
public override Object __n44d8890f883820620ec58307(Component AOwner)
{
    return new TPredicatePackage(AOwner);
}
#endregion Methods
} // end class InstanceType

#endif // end of class-body
/////////////////////////////////////////////////////

} // end class TPredicatePackage


/////////////////////////////////////////////////////
//
// Math functions
//
/////////////////////////////////////////////////////

/// <summary>
/// Class TAbsFunction calculates the absolute value of
/// a number.
/// </summary>
public class TAbsFunction : TIEUserFunction
{
public TAbsFunction() : base ()
    {
    }
public TAbsFunction([TIEName( true, false )] string AName) : 
		base (AName)
    {
    }
static TAbsFunction()
{
    RuntimeHelpers.RunClassConstructor(typeof(Units.MathPackage).TypeHandle);
}
protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
{
double x;
base.Call(FunCall, Context, ref Result);
Result = new TIEValue();
IIEValue Arg = FunCall[0].Resolve(Context);
switch (Arg.DType)
{
case TIEType.dtInteger: Result.AsInteger = System.Math.Abs(Arg.AsInteger);
  break;
case TIEType.dtFloat: x = System.Math.Abs(Arg.AsFloat);
  if (double.IsInfinity(x) || double.IsNaN(x)) throw new OverflowException();
  Result.AsFloat = x;
  break;
default: throw ERSException.CreateFmt((ERSException.MetaClass)EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SMissingNumeric), new Object[] { FunctionName });

}

}
public override void InitMetaData()
{
base.InitMetaData();
FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MathPackage), MathPackage.AbsFunctionName);
Comment = SysUtils.Format(IEConsts.CommentFormat, new Object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MathPackage), MathPackage.AbsComment), FunctionName });
ArgumentString = " <numeric-expression>";
SetMaxArgumentCount(1);
SetMinArgumentCount(1);

}

/////////////////////////////////////////////////////
// start of class-body

#if true
public new partial class InstanceType: TIEUserFunction.MetaClass
{
#region Type Initializer    
public static InstanceType instance = null; // only one instance of class
static InstanceType()
{
    instance = new InstanceType();
    RuntimeHelpers.RunClassConstructor(typeof(TAbsFunction).TypeHandle);
}
#endregion Type Initializer

public InstanceType()
{
    this.FInstanceTypeHandle = typeof(TAbsFunction).TypeHandle;
    this.FClassParent = TIEUserFunction.MetaClass.Instance;
}
#region Methods
public override Object __n44d8890f883820620ec58307()
{
    return new TAbsFunction();
}
public virtual Object Create([TIEName( true, false )] string AName)
{
    return new TAbsFunction(AName);
}
#endregion Methods
} // end class InstanceType

#endif // end of class-body
/////////////////////////////////////////////////////

} // end class TAbsFunction



/// <summary>
/// Class TIntegerDivideFunction performs integer division.
/// </summary>
public class TIntegerDivideFunction : TIEUserFunction
{
public TIntegerDivideFunction() : base ()
    {
    }
public TIntegerDivideFunction([TIEName( true, false )] string AName) : 
		base (AName)
    {
    }
static TIntegerDivideFunction()
{
    RuntimeHelpers.RunClassConstructor(typeof(Units.MathPackage).TypeHandle);
}
protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
{
int Intermediate; int I;
base.Call(FunCall, Context, ref Result);
Intermediate = FunCall[0].Resolve(Context).AsInteger;
for (I = 1; I <= FunCall.ArgumentCount - 1; I++)
  {
  Intermediate /= FunCall[I].Resolve(Context).AsInteger;
  }
Result = new TIEValue(Intermediate, TIEType.dtInteger);

}
public override void InitMetaData()
{
base.InitMetaData();
FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MathPackage), MathPackage.DivFunctionName);
Comment = SysUtils.Format(IEConsts.CommentFormat, new Object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MathPackage), MathPackage.DivComment), FunctionName });
ArgumentString = " <integer-expression>+";
SetMinArgumentCount(1);

}

/////////////////////////////////////////////////////
// start of class-body

#if true
public new partial class InstanceType: TIEUserFunction.MetaClass
{
#region Type Initializer    
public static InstanceType instance = null; // only one instance of class
static InstanceType()
{
    instance = new InstanceType();
    RuntimeHelpers.RunClassConstructor(typeof(TIntegerDivideFunction).TypeHandle);
}
#endregion Type Initializer

public InstanceType()
{
    this.FInstanceTypeHandle = typeof(TIntegerDivideFunction).TypeHandle;
    this.FClassParent = TIEUserFunction.MetaClass.Instance;
}
#region Methods
public override Object __n44d8890f883820620ec58307()
{
    return new TIntegerDivideFunction();
}
public virtual Object Create([TIEName( true, false )] string AName)
{
    return new TIntegerDivideFunction(AName);
}
#endregion Methods
} // end class InstanceType

#endif // end of class-body
/////////////////////////////////////////////////////

} // end class TIntegerDivideFunction



/// <summary>
/// Class TDivideFunction performs floating point division.
/// </summary>
public class TDivideFunction : TIEUserFunction
{
public TDivideFunction() : base ()
    {
    }
public TDivideFunction([TIEName( true, false )] string AName) : 
		base (AName)
    {
    }
static TDivideFunction()
{
    RuntimeHelpers.RunClassConstructor(typeof(Units.MathPackage).TypeHandle);
}
protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
{
double x; int X1;
base.Call(FunCall, Context, ref Result);
x = FunCall[0].Resolve(Context).AsNumeric;
for (X1 = 1; X1 <= FunCall.ArgumentCount - 1; X1++)
  {
  x /= FunCall[X1].Resolve(Context).AsNumeric;
  if (double.IsInfinity(x) || double.IsNaN(x)) throw new OverflowException();
  }
Result = new TIEValue(x);

}
public override void InitMetaData()
{
base.InitMetaData();
FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MathPackage), MathPackage.DivideFunctionName);
Comment = SysUtils.Format(IEConsts.CommentFormat, new Object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MathPackage), MathPackage.DivideComment), FunctionName });
ArgumentString = " <numeric-expression>+";
SetMinArgumentCount(1);

}

/////////////////////////////////////////////////////
// start of class-body

#if true
public new partial class InstanceType: TIEUserFunction.MetaClass
{
#region Type Initializer    
public static InstanceType instance = null; // only one instance of class
static InstanceType()
{
    instance = new InstanceType();
    RuntimeHelpers.RunClassConstructor(typeof(TDivideFunction).TypeHandle);
}
#endregion Type Initializer

public InstanceType()
{
    this.FInstanceTypeHandle = typeof(TDivideFunction).TypeHandle;
    this.FClassParent = TIEUserFunction.MetaClass.Instance;
}
#region Methods
public override Object __n44d8890f883820620ec58307()
{
    return new TDivideFunction();
}
public virtual Object Create([TIEName( true, false )] string AName)
{
    return new TDivideFunction(AName);
}
#endregion Methods
} // end class InstanceType

#endif // end of class-body
/////////////////////////////////////////////////////

} // end class TDivideFunction



/// <summary>
/// Class TExpFunction calculates e raised to the power of a number.
/// </summary>
public class TExpFunction : TIEUserFunction
{
public TExpFunction() : base ()
    {
    }
public TExpFunction([TIEName( true, false )] string AName) : 
		base (AName)
    {
    }
static TExpFunction()
{
    RuntimeHelpers.RunClassConstructor(typeof(Units.MathPackage).TypeHandle);
}
protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
{
base.Call(FunCall, Context, ref Result);
Result = new TIEValue(System.Math.Exp(FunCall[0].Resolve(Context).AsNumeric));

}
public override void InitMetaData()
{
base.InitMetaData();
FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MathPackage), MathPackage.ExpFunctionName);
Comment = SysUtils.Format(IEConsts.CommentFormat, new Object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MathPackage), MathPackage.ExpComment), FunctionName });
ArgumentString = " <numeric-expression>";
SetMaxArgumentCount(1);
SetMinArgumentCount(1);

}

/////////////////////////////////////////////////////
// start of class-body

#if true
public new partial class InstanceType: TIEUserFunction.MetaClass
{
#region Type Initializer    
public static InstanceType instance = null; // only one instance of class
static InstanceType()
{
    instance = new InstanceType();
    RuntimeHelpers.RunClassConstructor(typeof(TExpFunction).TypeHandle);
}
#endregion Type Initializer

public InstanceType()
{
    this.FInstanceTypeHandle = typeof(TExpFunction).TypeHandle;
    this.FClassParent = TIEUserFunction.MetaClass.Instance;
}
#region Methods
public override Object __n44d8890f883820620ec58307()
{
    return new TExpFunction();
}
public virtual Object Create([TIEName( true, false )] string AName)
{
    return new TExpFunction(AName);
}
#endregion Methods
} // end class InstanceType

#endif // end of class-body
/////////////////////////////////////////////////////

} // end class TExpFunction



/// <summary>
/// Class TExptFunction calculates a power of a number.
/// </summary>
public class TExptFunction : TIEUserFunction
{
public TExptFunction() : base ()
    {
    }
public TExptFunction([TIEName( true, false )] string AName) : 
		base (AName)
    {
    }
static TExptFunction()
{
    RuntimeHelpers.RunClassConstructor(typeof(Units.MathPackage).TypeHandle);
}
protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
{
base.Call(FunCall, Context, ref Result);
Result = new TIEValue(Borland.Vcl.Units.Math.Power(FunCall[0].Resolve(Context).AsNumeric, FunCall[1].Resolve(Context).AsNumeric));

}
public override void InitMetaData()
{
base.InitMetaData();
FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MathPackage), MathPackage.ExptFunctionName);
Comment = SysUtils.Format(IEConsts.CommentFormat, new Object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MathPackage), MathPackage.ExptComment), FunctionName });
ArgumentString = " <numeric-expression> <numeric-expression>";
SetMaxArgumentCount(2);
SetMinArgumentCount(2);

}

/////////////////////////////////////////////////////
// start of class-body

#if true
public new partial class InstanceType: TIEUserFunction.MetaClass
{
#region Type Initializer    
public static InstanceType instance = null; // only one instance of class
static InstanceType()
{
    instance = new InstanceType();
    RuntimeHelpers.RunClassConstructor(typeof(TExptFunction).TypeHandle);
}
#endregion Type Initializer

public InstanceType()
{
    this.FInstanceTypeHandle = typeof(TExptFunction).TypeHandle;
    this.FClassParent = TIEUserFunction.MetaClass.Instance;
}
#region Methods
public override Object __n44d8890f883820620ec58307()
{
    return new TExptFunction();
}
public virtual Object Create([TIEName( true, false )] string AName)
{
    return new TExptFunction(AName);
}
#endregion Methods
} // end class InstanceType

#endif // end of class-body
/////////////////////////////////////////////////////

} // end class TExptFunction


/// <summary>
/// Class TFloatFunction returns a floating point number
/// if it is given any other number.
/// </summary>
public class TFloatFunction : TIEUserFunction
{
public TFloatFunction() : base ()
    {
    }
public TFloatFunction([TIEName( true, false )] string AName) : 
		base (AName)
    {
    }
static TFloatFunction()
{
    RuntimeHelpers.RunClassConstructor(typeof(Units.MathPackage).TypeHandle);
}
protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
{
base.Call(FunCall, Context, ref Result);
Result = new TIEValue(FunCall[0].Resolve(Context).AsNumeric);

}
public override void InitMetaData()
{
base.InitMetaData();
FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MathPackage), MathPackage.FloatFunctionName);
Comment = SysUtils.Format(IEConsts.CommentFormat, new Object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MathPackage), MathPackage.FloatComment), FunctionName });
ArgumentString = " <numeric-expression>";
SetMaxArgumentCount(1);
SetMinArgumentCount(1);

}

/////////////////////////////////////////////////////
// start of class-body

#if true
public new partial class InstanceType: TIEUserFunction.MetaClass
{
#region Type Initializer    
public static InstanceType instance = null; // only one instance of class
static InstanceType()
{
    instance = new InstanceType();
    RuntimeHelpers.RunClassConstructor(typeof(TFloatFunction).TypeHandle);
}
#endregion Type Initializer

public InstanceType()
{
    this.FInstanceTypeHandle = typeof(TFloatFunction).TypeHandle;
    this.FClassParent = TIEUserFunction.MetaClass.Instance;
}
#region Methods
public override Object __n44d8890f883820620ec58307()
{
    return new TFloatFunction();
}
public virtual Object Create([TIEName( true, false )] string AName)
{
    return new TFloatFunction(AName);
}
#endregion Methods
} // end class InstanceType

#endif // end of class-body
/////////////////////////////////////////////////////

} // end class TFloatFunction



/// <summary>
/// Class TIntegerFunction returns an integer number
/// if it is given any other number.
/// </summary>
public class TIntegerFunction : TIEUserFunction
{
public TIntegerFunction() : base ()
    {
    }
public TIntegerFunction([TIEName( true, false )] string AName) : 
		base (AName)
    {
    }
static TIntegerFunction()
{
    RuntimeHelpers.RunClassConstructor(typeof(Units.MathPackage).TypeHandle);
}
protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
{
base.Call(FunCall, Context, ref Result);
Result = new TIEValue(FunCall[0].Resolve(Context).AsInteger, TIEType.dtInteger);

}
public override void InitMetaData()
{
base.InitMetaData();
FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MathPackage), MathPackage.IntegerFunctionName);
Comment = SysUtils.Format(IEConsts.CommentFormat, new Object[] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MathPackage), MathPackage.IntegerComment), FunctionName });
ArgumentString = " <numeric-expression>";
SetMaxArgumentCount(1);
SetMinArgumentCount(1);

}

/////////////////////////////////////////////////////
// start of class-body

#if true
public new partial class InstanceType: TIEUserFunction.MetaClass
{
#region Type Initializer    
public static InstanceType instance = null; // only one instance of class
static InstanceType()
{
    instance = new InstanceType();
    RuntimeHelpers.RunClassConstructor(typeof(TIntegerFunction).TypeHandle);
}
#endregion Type Initializer

public InstanceType()
{
    this.FInstanceTypeHandle = typeof(TIntegerFunction).TypeHandle;
    this.FClassParent = TIEUserFunction.MetaClass.Instance;
}
#region Methods
public override Object __n44d8890f883820620ec58307()
{
    return new TIntegerFunction();
}
public virtual Object Create([TIEName( true, false )] string AName)
{
    return new TIntegerFunction(AName);
}
#endregion Methods
} // end class InstanceType

#endif // end of class-body
/////////////////////////////////////////////////////

} // end class TIntegerFunction
} // end namespace SolriRio.AI.Inference
