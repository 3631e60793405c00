/*
 * Makes the string function classes of the inference engine findable by class name. The static
 * constructor forces static initialization of the Delphi runtime units, the engine's package,
 * interface, context, constants, value and helper-function units, and the shared constants unit.
 * It then calls RegisterStringFunctions, which passes nine function classes to the VCL class
 * registry. The constants are resource keys for each function's name and comment.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference.Units
{
  /// <summary>
  /// Registers the String Package's string function classes
  /// </summary>
  public sealed class StringPackage
  {
    /// <summary>
    /// Each value is "SolriRio.AI.Inference.StringPackage:" followed by the constant's own name.
    /// </summary>
    [TResourceKeyString]
    public const string LowerCaseFunctionName = "SolriRio.AI.Inference.StringPackage:LowerCaseFunctionName";
    [TResourceKeyString]
    public const string StrCatFunctionName = "SolriRio.AI.Inference.StringPackage:StrCatFunctionName";
    [TResourceKeyString]
    public const string StrCompFunctionName = "SolriRio.AI.Inference.StringPackage:StrCompFunctionName";
    [TResourceKeyString]
    public const string StrIndexFunctionName = "SolriRio.AI.Inference.StringPackage:StrIndexFunctionName";
    [TResourceKeyString]
    public const string StrLengthFunctionName = "SolriRio.AI.Inference.StringPackage:StrLengthFunctionName";
    [TResourceKeyString]
    public const string SubStringFunctionName = "SolriRio.AI.Inference.StringPackage:SubStringFunctionName";
    [TResourceKeyString]
    public const string SymCatFunctionName = "SolriRio.AI.Inference.StringPackage:SymCatFunctionName";
    [TResourceKeyString]
    public const string StrFormatFunctionName = "SolriRio.AI.Inference.StringPackage:StrFormatFunctionName";
    [TResourceKeyString]
    public const string UpperCaseFunctionName = "SolriRio.AI.Inference.StringPackage:UpperCaseFunctionName";
    [TResourceKeyString]
    public const string LowerCaseComment = "SolriRio.AI.Inference.StringPackage:LowerCaseComment";
    [TResourceKeyString]
    public const string StrCatComment = "SolriRio.AI.Inference.StringPackage:StrCatComment";
    [TResourceKeyString]
    public const string StrCompComment = "SolriRio.AI.Inference.StringPackage:StrCompComment";
    [TResourceKeyString]
    public const string StrIndexComment = "SolriRio.AI.Inference.StringPackage:StrIndexComment";
    [TResourceKeyString]
    public const string StrLengthComment = "SolriRio.AI.Inference.StringPackage:StrLengthComment";
    [TResourceKeyString]
    public const string SubStringComment = "SolriRio.AI.Inference.StringPackage:SubStringComment";
    [TResourceKeyString]
    public const string SymCatComment = "SolriRio.AI.Inference.StringPackage:SymCatComment";
    [TResourceKeyString]
    public const string UpperCaseComment = "SolriRio.AI.Inference.StringPackage:UpperCaseComment";
    /// <summary>
    /// The format function's comment key is named StrFormatFunctionComment and sits last, unlike
    /// the other XComment keys, so refer to it by this constant.
    /// </summary>
    [TResourceKeyString]
    public const string StrFormatFunctionComment = "SolriRio.AI.Inference.StringPackage:StrFormatFunctionComment";
    /// <summary>
    /// Runs once, on first use of RegisterStringFunctions or another non-const static member.
    /// Reading a key constant alone does not trigger registration.
    /// </summary>
    static StringPackage() {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEPackages).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEInterfaces).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEContext).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEConsts).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEValue).TypeHandle);
      // Of the three packages, only this one initializes IEHelperFunctions. RunClassConstructor
      // does nothing for a unit that has already been initialized.
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEHelperFunctions).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSConstants).TypeHandle);
      RegisterStringFunctions();
    }
    public static void RegisterStringFunctions() {
      // Eight classes are passed through their MetaClass.Instance member, and TStrFormatFunction
      // is passed through typeof. Each call adds one class to the registry, and Delphi's
      // RegisterClass ignores a repeat of the same class.
      Borland.Vcl.Units.Classes.RegisterClass(TLowerCaseFunction.MetaClass.Instance);
      Borland.Vcl.Units.Classes.RegisterClass(TStrCatFunction.MetaClass.Instance);
      Borland.Vcl.Units.Classes.RegisterClass(TStrCompFunction.MetaClass.Instance);
      Borland.Vcl.Units.Classes.RegisterClass(TStrIndexFunction.MetaClass.Instance);
      Borland.Vcl.Units.Classes.RegisterClass(TStrLengthFunction.MetaClass.Instance);
      Borland.Vcl.Units.Classes.RegisterClass(TSubStringFunction.MetaClass.Instance);
      Borland.Vcl.Units.Classes.RegisterClass(TSymCatFunction.MetaClass.Instance);
      Borland.Vcl.Units.Classes.RegisterClass(TUpperCaseFunction.MetaClass.Instance);
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TStrFormatFunction));
    }
  }
}
