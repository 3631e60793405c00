/*
 * Makes the math function classes of the inference engine findable by class name. The static
 * constructor first forces static initialization of these units: the Delphi runtime units, the
 * engine's package, interface, context, constants and value units, the VCL Math unit and the
 * shared constants unit. It then calls RegisterMathFunctions, which hands 21 function classes one
 * at a time to the VCL class registry. The public string constants are resource keys for each
 * function's name and comment text. No instance is ever created, and all the work happens in
 * static members.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference.Units
{
  /// <summary>
  /// Registers the Math Package's mathematical function classes
  /// </summary>
  public sealed class MathPackage
  {
    /// <summary>
    /// Every key has the form "SolriRio.AI.Inference.MathPackage:" followed by the constant's own
    /// name, so the value is a lookup key rather than display text. The TResourceKeyString
    /// attribute tags it as such a key.
    /// </summary>
    [TResourceKeyString]
    public const string AbsFunctionName = "SolriRio.AI.Inference.MathPackage:AbsFunctionName";
    [TResourceKeyString]
    public const string DivFunctionName = "SolriRio.AI.Inference.MathPackage:DivFunctionName";
    [TResourceKeyString]
    public const string DivideFunctionName = "SolriRio.AI.Inference.MathPackage:DivideFunctionName";
    [TResourceKeyString]
    public const string ExpFunctionName = "SolriRio.AI.Inference.MathPackage:ExpFunctionName";
    [TResourceKeyString]
    public const string ExptFunctionName = "SolriRio.AI.Inference.MathPackage:ExptFunctionName";
    [TResourceKeyString]
    public const string FloatFunctionName = "SolriRio.AI.Inference.MathPackage:FloatFunctionName";
    [TResourceKeyString]
    public const string IntegerFunctionName = "SolriRio.AI.Inference.MathPackage:IntegerFunctionName";
    [TResourceKeyString]
    public const string LogFunctionName = "SolriRio.AI.Inference.MathPackage:LogFunctionName";
    [TResourceKeyString]
    public const string Log10FunctionName = "SolriRio.AI.Inference.MathPackage:Log10FunctionName";
    [TResourceKeyString]
    public const string MaxFunctionName = "SolriRio.AI.Inference.MathPackage:MaxFunctionName";
    [TResourceKeyString]
    public const string MinFunctionName = "SolriRio.AI.Inference.MathPackage:MinFunctionName";
    [TResourceKeyString]
    public const string MinusFunctionName = "SolriRio.AI.Inference.MathPackage:MinusFunctionName";
    [TResourceKeyString]
    public const string ModFunctionName = "SolriRio.AI.Inference.MathPackage:ModFunctionName";
    [TResourceKeyString]
    public const string PiFunctionName = "SolriRio.AI.Inference.MathPackage:PiFunctionName";
    [TResourceKeyString]
    public const string PlusFunctionName = "SolriRio.AI.Inference.MathPackage:PlusFunctionName";
    [TResourceKeyString]
    public const string RandomFunctionName = "SolriRio.AI.Inference.MathPackage:RandomFunctionName";
    [TResourceKeyString]
    public const string RandomizeFunctionName = "SolriRio.AI.Inference.MathPackage:RandomizeFunctionName";
    [TResourceKeyString]
    public const string RoundFunctionName = "SolriRio.AI.Inference.MathPackage:RoundFunctionName";
    [TResourceKeyString]
    public const string SeedFunctionName = "SolriRio.AI.Inference.MathPackage:SeedFunctionName";
    [TResourceKeyString]
    public const string SqrtFunctionName = "SolriRio.AI.Inference.MathPackage:SqrtFunctionName";
    [TResourceKeyString]
    public const string TimesFunctionName = "SolriRio.AI.Inference.MathPackage:TimesFunctionName";
    /// <summary>
    /// The comment keys pair with the name keys above, one per function. The Randomize entry is
    /// named RandomizeFunctionComment, not RandomizeComment, so refer to it by the constant rather
    /// than by the usual naming pattern.
    /// </summary>
    [TResourceKeyString]
    public const string AbsComment = "SolriRio.AI.Inference.MathPackage:AbsComment";
    [TResourceKeyString]
    public const string DivComment = "SolriRio.AI.Inference.MathPackage:DivComment";
    [TResourceKeyString]
    public const string DivideComment = "SolriRio.AI.Inference.MathPackage:DivideComment";
    [TResourceKeyString]
    public const string ExpComment = "SolriRio.AI.Inference.MathPackage:ExpComment";
    [TResourceKeyString]
    public const string ExptComment = "SolriRio.AI.Inference.MathPackage:ExptComment";
    [TResourceKeyString]
    public const string FloatComment = "SolriRio.AI.Inference.MathPackage:FloatComment";
    [TResourceKeyString]
    public const string IntegerComment = "SolriRio.AI.Inference.MathPackage:IntegerComment";
    [TResourceKeyString]
    public const string LogComment = "SolriRio.AI.Inference.MathPackage:LogComment";
    [TResourceKeyString]
    public const string Log10Comment = "SolriRio.AI.Inference.MathPackage:Log10Comment";
    [TResourceKeyString]
    public const string MaxComment = "SolriRio.AI.Inference.MathPackage:MaxComment";
    [TResourceKeyString]
    public const string MinComment = "SolriRio.AI.Inference.MathPackage:MinComment";
    [TResourceKeyString]
    public const string MinusComment = "SolriRio.AI.Inference.MathPackage:MinusComment";
    [TResourceKeyString]
    public const string ModComment = "SolriRio.AI.Inference.MathPackage:ModComment";
    [TResourceKeyString]
    public const string PiComment = "SolriRio.AI.Inference.MathPackage:PiComment";
    [TResourceKeyString]
    public const string PlusComment = "SolriRio.AI.Inference.MathPackage:PlusComment";
    [TResourceKeyString]
    public const string RandomComment = "SolriRio.AI.Inference.MathPackage:RandomComment";
    [TResourceKeyString]
    public const string RandomizeFunctionComment = "SolriRio.AI.Inference.MathPackage:RandomizeFunctionComment";
    [TResourceKeyString]
    public const string RoundComment = "SolriRio.AI.Inference.MathPackage:RoundComment";
    [TResourceKeyString]
    public const string SeedComment = "SolriRio.AI.Inference.MathPackage:SeedComment";
    [TResourceKeyString]
    public const string SqrtComment = "SolriRio.AI.Inference.MathPackage:SqrtComment";
    [TResourceKeyString]
    public const string TimesComment = "SolriRio.AI.Inference.MathPackage:TimesComment";
    /// <summary>
    /// Runs once, before the first access to a non-const static member such as
    /// RegisterMathFunctions. Reading one of the key constants does not trigger it, because C#
    /// compiles const values into the code that reads them.
    /// </summary>
    static MathPackage() {
      // RuntimeHelpers.RunClassConstructor runs a type's static constructor only if it has not run
      // yet. These calls therefore fix the order in which the dependency units initialize, and all
      // of them finish before registration starts.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEPackages).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEInterfaces).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEContext).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEConsts).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEValue).TypeHandle);
      // The list order is the initialization order for any unit not already initialized. For
      // example, the VCL Math unit comes after the engine units and before the shared constants
      // unit.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSConstants).TypeHandle);
      // Registration is the final step, so every unit above has completed its static
      // initialization when the first RegisterClass call runs.
      RegisterMathFunctions();
    }
    /// <summary>
    /// Public, so it can also be called directly. With Delphi's RegisterClass, passing a class that
    /// is already registered is ignored, while a different class with an already registered name
    /// raises an error.
    /// </summary>
    public static void RegisterMathFunctions() {
      // The class reference comes from the nested InstanceType.instance member for these seven
      // classes, from typeof for the next eleven and from MetaClass.Instance for the last three.
      // Each call still registers exactly one function class.
      Borland.Vcl.Units.Classes.RegisterClass(TAbsFunction.InstanceType.instance);
      Borland.Vcl.Units.Classes.RegisterClass(TIntegerDivideFunction.InstanceType.instance);
      Borland.Vcl.Units.Classes.RegisterClass(TDivideFunction.InstanceType.instance);
      Borland.Vcl.Units.Classes.RegisterClass(TExpFunction.InstanceType.instance);
      Borland.Vcl.Units.Classes.RegisterClass(TExptFunction.InstanceType.instance);
      Borland.Vcl.Units.Classes.RegisterClass(TFloatFunction.InstanceType.instance);
      Borland.Vcl.Units.Classes.RegisterClass(TIntegerFunction.InstanceType.instance);
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TLogFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TLog10Function));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TMaxFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TMinFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TMinusFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TModFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TPiFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TPlusFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TRandomFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TRoundFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TSeedFunction));
      // The registry finds classes by name, so the position of a class in this list does not
      // affect lookups.
      Borland.Vcl.Units.Classes.RegisterClass(TSqrtFunction.MetaClass.Instance);
      Borland.Vcl.Units.Classes.RegisterClass(TTimesFunction.MetaClass.Instance);
      Borland.Vcl.Units.Classes.RegisterClass(TRandomizeFunction.MetaClass.Instance);
    }
  }
}
