/*
 * Makes the object and component function classes of the inference engine findable by class name.
 * The static constructor forces static initialization of the Delphi runtime and the VCL Classes,
 * Controls, Variants, RTLConsts, TypInfo and Consts units. It does the same for the engine's
 * package, interface, context, constants and value units. It then calls RegisterObjectFunctions,
 * which passes 11 function classes to the VCL class registry. The constants are resource keys for
 * the functions' names and comments.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference.Units
{
  /// <summary>
  /// Registers the Object Package's object and component function classes
  /// </summary>
  public sealed class ObjectPackage
  {
    /// <summary>
    /// Keys take the form "SolriRio.AI.Inference.ObjectPackage:" followed by the constant's name.
    /// Because the prefix differs from the math and string packages, a short name shared with
    /// another package still yields a distinct key.
    /// </summary>
    [TResourceKeyString]
    public const string CreateComponentFunctionName = "SolriRio.AI.Inference.ObjectPackage:CreateComponentFunctionName";
    [TResourceKeyString]
    public const string CreateObjectFunctionName = "SolriRio.AI.Inference.ObjectPackage:CreateObjectFunctionName";
    [TResourceKeyString]
    public const string ExecuteActionFunctionName = "SolriRio.AI.Inference.ObjectPackage:ExecuteActionFunctionName";
    [TResourceKeyString]
    public const string FreeObjectFunctionName = "SolriRio.AI.Inference.ObjectPackage:FreeObjectFunctionName";
    [TResourceKeyString]
    public const string GetComponentFunctionName = "SolriRio.AI.Inference.ObjectPackage:GetComponentFunctionName";
    [TResourceKeyString]
    public const string GetComponentsFunctionName = "SolriRio.AI.Inference.ObjectPackage:GetComponentsFunctionName";
    [TResourceKeyString]
    public const string GetClassFunctionName = "SolriRio.AI.Inference.ObjectPackage:GetClassFunctionName";
    [TResourceKeyString]
    public const string GetPropertyFunctionName = "SolriRio.AI.Inference.ObjectPackage:GetPropertyFunctionName";
    [TResourceKeyString]
    public const string GetPropertiesFunctionName = "SolriRio.AI.Inference.ObjectPackage:GetPropertiesFunctionName";
    [TResourceKeyString]
    public const string IsClassFunctionName = "SolriRio.AI.Inference.ObjectPackage:IsClassFunctionName";
    [TResourceKeyString]
    public const string SetPropertyFunctionName = "SolriRio.AI.Inference.ObjectPackage:SetPropertyFunctionName";
    [TResourceKeyString]
    public const string TriggerEventFunctionName = "SolriRio.AI.Inference.ObjectPackage:TriggerEventFunctionName";
    [TResourceKeyString]
    public const string CreateComponentComment = "SolriRio.AI.Inference.ObjectPackage:CreateComponentComment";
    [TResourceKeyString]
    public const string CreateObjectComment = "SolriRio.AI.Inference.ObjectPackage:CreateObjectComment";
    [TResourceKeyString]
    public const string ExecuteActionComment = "SolriRio.AI.Inference.ObjectPackage:ExecuteActionComment";
    [TResourceKeyString]
    public const string FreeObjectComment = "SolriRio.AI.Inference.ObjectPackage:FreeObjectComment";
    [TResourceKeyString]
    public const string GetComponentComment = "SolriRio.AI.Inference.ObjectPackage:GetComponentComment";
    [TResourceKeyString]
    public const string GetComponentsComment = "SolriRio.AI.Inference.ObjectPackage:GetComponentsComment";
    [TResourceKeyString]
    public const string GetClassComment = "SolriRio.AI.Inference.ObjectPackage:GetClassComment";
    [TResourceKeyString]
    public const string GetPropertyComment = "SolriRio.AI.Inference.ObjectPackage:GetPropertyComment";
    [TResourceKeyString]
    public const string GetPropertiesComment = "SolriRio.AI.Inference.ObjectPackage:GetPropertiesComment";
    [TResourceKeyString]
    public const string IsClassComment = "SolriRio.AI.Inference.ObjectPackage:IsClassComment";
    [TResourceKeyString]
    public const string SetPropertyComment = "SolriRio.AI.Inference.ObjectPackage:SetPropertyComment";
    [TResourceKeyString]
    public const string TriggerEventComment = "SolriRio.AI.Inference.ObjectPackage:TriggerEventComment";
    /// <summary>
    /// As with any C# static constructor, this runs once, before the first use of a non-const
    /// static member such as RegisterObjectFunctions. Reading a key constant alone does not trigger
    /// it, because const values are compiled into the reading code.
    /// </summary>
    static ObjectPackage() {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      // Unlike the math and string packages, this package also initializes VCL Controls, Variants,
      // TypInfo and the runtime-constant units. RunClassConstructor skips any unit whose static
      // constructor has already run, so units shared with the other packages are not initialized
      // twice.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSConstants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEPackages).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEInterfaces).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEContext).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEConsts).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.RTLConsts).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEValue).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Consts).TypeHandle);
      // Registration comes last, after every listed unit has initialized.
      RegisterObjectFunctions();
    }
    /// <summary>
    /// Each call passes one class via typeof. Delphi's RegisterClass ignores a repeat registration
    /// of the same class, so calling this again after the static constructor has run leaves the
    /// registry as it was.
    /// </summary>
    public static void RegisterObjectFunctions() {
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TCreateComponentFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TCreateObjectFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TExecuteActionFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TFreeObjectFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TGetComponentFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TGetComponentsFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TGetPropertyFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TGetPropertiesFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TSetPropertyFunction));
      // TGetClassFunction and TIsClassFunction come after the property functions, not in the order
      // of their key constants. Lookups go by class name, so this order does not affect finding
      // them.
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TGetClassFunction));
      Borland.Vcl.Units.Classes.RegisterClass(typeof(TIsClassFunction));
    }
  }
}
