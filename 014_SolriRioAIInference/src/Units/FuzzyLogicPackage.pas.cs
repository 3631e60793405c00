/*
 * Gathers the fuzzy logic package's shared constants and its class registration in one sealed
 * class of static members. Two byte constants are named for plot height and width. Thirty-seven
 * pairs of resource key strings, all marked with the TResourceKeyString attribute, name each
 * function and its comment. The static constructor calls RegisterStreamableClasses, which hands
 * thirteen function classes to Classes.RegisterClass, so registration happens before any static
 * method or non-constant static field here is first used. Reading only the constants does not run
 * that constructor, because C# copies const values into the code that reads them.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using SolriRio.Common.Units;

using SolriRio.AI.FuzzyLogic.Units;

using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Units;


namespace SolriRio.AI.Inference.Units
{
    #region INTERFACE  &  IMPLEMENTATION

        /// <summary>
        /// Holds only static and constant members. No instance constructor is declared, so the
        /// compiler's default public one still allows creating instances, and those instances carry
        /// no state.
        /// </summary>
        public sealed class FuzzyLogicPackage
        {
           /// <summary>
           /// Typed as byte, so a replacement value must lie in 0 to 255. As constants they are
           /// compiled into every reader, so a change reaches only code that is rebuilt.
           /// </summary>
           public const byte PlotHeight  = 20;
	         public const byte PlotWidth   = 50;

           /// <summary>
           /// Each key string is SolriRio.AI.Inference.FuzzyLogicPackage, a colon, and the
           /// constant's own name; for example, FuzzyUnionFunctionName holds
           /// SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyUnionFunctionName. Since the constant
           /// names all differ, all keys here are distinct, and a new key that follows the same
           /// pattern stays unique. Renaming a constant leaves its stored key unchanged unless the
           /// string is edited too.
           /// </summary>
           [TResourceKeyString]
public const string CreateFuzzySetFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:CreateFuzzySetFunctionName"; 
    [TResourceKeyString]
public const string FuzzyAssertFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyAssertFunctionName"; 
    [TResourceKeyString]
public const string FuzzyAssertUnconditionalFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyAssertUnconditionalFunctionName"; 
    [TResourceKeyString]
public const string FuzzyUnionFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyUnionFunctionName"; 
    /// <summary>
    /// The X variants of union and intersection have keys of their own, separate from the plain
    /// FuzzyUnion and FuzzyIntersection keys.
    /// </summary>
    [TResourceKeyString]
public const string FuzzyUnionXFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyUnionXFunctionName"; 
    [TResourceKeyString]
public const string FuzzyIntersectionFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyIntersectionFunctionName"; 
    [TResourceKeyString]
public const string FuzzyIntersectionXFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyIntersectionXFunctionName"; 
    [TResourceKeyString]
public const string GetCorrelationFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:GetCorrelationFunctionName"; 
    [TResourceKeyString]
public const string GetInferenceFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:GetInferenceFunctionName"; 
    /// <summary>
    /// The GetFs keys from here through GetFsValue form a group of six, matched one for one by the
    /// six GetFs comment keys further down.
    /// </summary>
    [TResourceKeyString]
public const string GetFsFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:GetFsFunctionName"; 
    [TResourceKeyString]
public const string GetFsLengthFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:GetFsLengthFunctionName"; 
    [TResourceKeyString]
public const string GetFsXFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:GetFsXFunctionName"; 
    [TResourceKeyString]
public const string GetFsYFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:GetFsYFunctionName"; 
    [TResourceKeyString]
public const string GetFsVariableFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:GetFsVariableFunctionName"; 
    [TResourceKeyString]
public const string GetFsValueFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:GetFsValueFunctionName"; 
    /// <summary>
    /// The GetUOD keys form a group of four: the plain one followed by From, To and Units.
    /// </summary>
    [TResourceKeyString]
public const string GetUODFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODFunctionName"; 
    [TResourceKeyString]
public const string GetUODFromFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODFromFunctionName"; 
    [TResourceKeyString]
public const string GetUODToFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODToFunctionName"; 
    [TResourceKeyString]
public const string GetUODUnitsFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODUnitsFunctionName"; 
    /// <summary>
    /// Auto terms, fuzzy threshold and activation threshold each get a Get key followed by a Set
    /// key, three pairs in a row.
    /// </summary>
    [TResourceKeyString]
public const string GetFuzzyAutoTermsFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:GetFuzzyAutoTermsFunctionName"; 
    [TResourceKeyString]
public const string SetFuzzyAutoTermsFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:SetFuzzyAutoTermsFunctionName"; 
    [TResourceKeyString]
public const string GetFuzzyThresholdFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:GetFuzzyThresholdFunctionName"; 
    [TResourceKeyString]
public const string SetFuzzyThresholdFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:SetFuzzyThresholdFunctionName"; 
    [TResourceKeyString]
public const string GetActivationThresholdFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:GetActivationThresholdFunctionName"; 
    [TResourceKeyString]
public const string SetActivationThresholdFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:SetActivationThresholdFunctionName"; 
    [TResourceKeyString]
public const string MomentFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:MomentFunctionName"; 
    [TResourceKeyString]
public const string MaximumFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:MaximumFunctionName"; 
    [TResourceKeyString]
public const string UndecidableFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:UndecidableFunctionName"; 
    [TResourceKeyString]
public const string CompatibilityIndexFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:CompatibilityIndexFunctionName"; 
    [TResourceKeyString]
public const string PlotFuzzySetFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:PlotFuzzySetFunctionName"; 
    [TResourceKeyString]
public const string SetCorrelationFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:SetCorrelationFunctionName"; 
    [TResourceKeyString]
public const string SetInferenceFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:SetInferenceFunctionName"; 
    /// <summary>
    /// The five shape keys run from GrowthShape to BetaShape, and the comment keys repeat them in
    /// the same order.
    /// </summary>
    [TResourceKeyString]
public const string GrowthShapeFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:GrowthShapeFunctionName"; 
    [TResourceKeyString]
public const string DeclineShapeFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:DeclineShapeFunctionName"; 
    [TResourceKeyString]
public const string PIShapeFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:PIShapeFunctionName"; 
    [TResourceKeyString]
public const string TriangleShapeFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:TriangleShapeFunctionName"; 
    [TResourceKeyString]
public const string BetaShapeFunctionName = "SolriRio.AI.Inference.FuzzyLogicPackage:BetaShapeFunctionName"; 
    /// <summary>
    /// Comment keys follow in the same order as the name keys, thirty-seven of each, so the nth
    /// name key pairs with the nth comment key. Most comment keys drop the word Function from the
    /// stem; for example, FuzzyAssertFunctionName pairs with FuzzyAssertComment.
    /// CreateFuzzySetFunctionComment and PlotFuzzySetFunctionComment keep it, so appending Comment
    /// to a name key's stem does not give the partner in every case.
    /// </summary>
    [TResourceKeyString]
public const string CreateFuzzySetFunctionComment = "SolriRio.AI.Inference.FuzzyLogicPackage:CreateFuzzySetFunctionComment"; 
    [TResourceKeyString]
public const string FuzzyAssertComment = "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyAssertComment"; 
    [TResourceKeyString]
public const string FuzzyAssertUnconditionalComment = "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyAssertUnconditionalComment"; 
    [TResourceKeyString]
public const string FuzzyUnionComment = "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyUnionComment"; 
    [TResourceKeyString]
public const string FuzzyUnionXComment = "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyUnionXComment"; 
    [TResourceKeyString]
public const string FuzzyIntersectionComment = "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyIntersectionComment"; 
    [TResourceKeyString]
public const string FuzzyIntersectionXComment = "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyIntersectionXComment"; 
    [TResourceKeyString]
public const string GetCorrelationComment = "SolriRio.AI.Inference.FuzzyLogicPackage:GetCorrelationComment"; 
    [TResourceKeyString]
public const string GetInferenceComment = "SolriRio.AI.Inference.FuzzyLogicPackage:GetInferenceComment"; 
    [TResourceKeyString]
public const string GetFsComment = "SolriRio.AI.Inference.FuzzyLogicPackage:GetFsComment"; 
    [TResourceKeyString]
public const string GetFsLengthComment = "SolriRio.AI.Inference.FuzzyLogicPackage:GetFsLengthComment"; 
    [TResourceKeyString]
public const string GetFsXComment = "SolriRio.AI.Inference.FuzzyLogicPackage:GetFsXComment"; 
    [TResourceKeyString]
public const string GetFsYComment = "SolriRio.AI.Inference.FuzzyLogicPackage:GetFsYComment"; 
    [TResourceKeyString]
public const string GetFsVariableComment = "SolriRio.AI.Inference.FuzzyLogicPackage:GetFsVariableComment"; 
    [TResourceKeyString]
public const string GetFsValueComment = "SolriRio.AI.Inference.FuzzyLogicPackage:GetFsValueComment"; 
    [TResourceKeyString]
public const string GetUODComment = "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODComment"; 
    [TResourceKeyString]
public const string GetUODFromComment = "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODFromComment"; 
    [TResourceKeyString]
public const string GetUODToComment = "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODToComment"; 
    [TResourceKeyString]
public const string GetUODUnitsComment = "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODUnitsComment"; 
    [TResourceKeyString]
public const string GetFuzzyAutoTermsComment = "SolriRio.AI.Inference.FuzzyLogicPackage:GetFuzzyAutoTermsComment"; 
    [TResourceKeyString]
public const string SetFuzzyAutoTermsComment = "SolriRio.AI.Inference.FuzzyLogicPackage:SetFuzzyAutoTermsComment"; 
    [TResourceKeyString]
public const string GetFuzzyThresholdComment = "SolriRio.AI.Inference.FuzzyLogicPackage:GetFuzzyThresholdComment"; 
    [TResourceKeyString]
public const string SetFuzzyThresholdComment = "SolriRio.AI.Inference.FuzzyLogicPackage:SetFuzzyThresholdComment"; 
    [TResourceKeyString]
public const string GetActivationThresholdComment = "SolriRio.AI.Inference.FuzzyLogicPackage:GetActivationThresholdComment"; 
    [TResourceKeyString]
public const string SetActivationThresholdComment = "SolriRio.AI.Inference.FuzzyLogicPackage:SetActivationThresholdComment"; 
    [TResourceKeyString]
public const string MomentComment = "SolriRio.AI.Inference.FuzzyLogicPackage:MomentComment"; 
    [TResourceKeyString]
public const string MaximumComment = "SolriRio.AI.Inference.FuzzyLogicPackage:MaximumComment"; 
    [TResourceKeyString]
public const string UndecidableComment = "SolriRio.AI.Inference.FuzzyLogicPackage:UndecidableComment"; 
    [TResourceKeyString]
public const string CompatibilityIndexComment = "SolriRio.AI.Inference.FuzzyLogicPackage:CompatibilityIndexComment"; 
    /// <summary>
    /// Keeps the word Function, like the CreateFuzzySet comment key and unlike its neighbours,
    /// while its name key partner is PlotFuzzySetFunctionName.
    /// </summary>
    [TResourceKeyString]
public const string PlotFuzzySetFunctionComment = "SolriRio.AI.Inference.FuzzyLogicPackage:PlotFuzzySetFunctionComment"; 
    [TResourceKeyString]
public const string SetCorrelationComment = "SolriRio.AI.Inference.FuzzyLogicPackage:SetCorrelationComment"; 
    [TResourceKeyString]
public const string SetInferenceComment = "SolriRio.AI.Inference.FuzzyLogicPackage:SetInferenceComment"; 
    [TResourceKeyString]
public const string GrowthShapeComment = "SolriRio.AI.Inference.FuzzyLogicPackage:GrowthShapeComment"; 
    [TResourceKeyString]
public const string DeclineShapeComment = "SolriRio.AI.Inference.FuzzyLogicPackage:DeclineShapeComment"; 
    [TResourceKeyString]
public const string PIShapeComment = "SolriRio.AI.Inference.FuzzyLogicPackage:PIShapeComment"; 
    [TResourceKeyString]
public const string TriangleShapeComment = "SolriRio.AI.Inference.FuzzyLogicPackage:TriangleShapeComment"; 
    [TResourceKeyString]
public const string BetaShapeComment = "SolriRio.AI.Inference.FuzzyLogicPackage:BetaShapeComment"; 
  

              /// <summary>
              /// Runs once, before the first call to any static method here, and that includes an
              /// outside call to RegisterStreamableClasses. When the first use of the class is such
              /// a call, the constructor's own call registers the classes first, and then the
              /// outside call passes each class to Classes.RegisterClass a second time.
              /// </summary>
              static FuzzyLogicPackage()
              {
                RegisterStreamableClasses();
              }

              /// <summary>
              /// Being public, it can also be called from outside the class. It registers thirteen
              /// classes in a fixed order and returns nothing. Two of them are passed as metaclass
              /// Instance objects and eleven as typeof values.
              /// </summary>
              public  static void RegisterStreamableClasses()
              {
                // TUniverseOfDiscourseFunction is passed through its nested MetaClass singleton
                // rather than typeof. TCreateFuzzySetFunction below is passed the same way,
                // through its CreateFuzzySetFunctionMeta Instance.
                Classes.RegisterClass(TUniverseOfDiscourseFunction.MetaClass.Instance);
    Classes.RegisterClass(typeof(TPlotFuzzySetFunction));
    Classes.RegisterClass(TCreateFuzzySetFunction.CreateFuzzySetFunctionMeta.Instance);
    // From here to the end of the method, every class is passed as a System.Type value from
    // typeof.
    Classes.RegisterClass(typeof(TCreateFuzzyShapeFunction));
    Classes.RegisterClass(typeof(TDefuzzifyFunction));
    Classes.RegisterClass(typeof(TGetFuzzyFunction));
    Classes.RegisterClass(typeof(TRWFuzzyCorrelationFunction));
    Classes.RegisterClass(typeof(TRWFuzzyInferenceFunction));
    Classes.RegisterClass(typeof(TFuzzyAssertFunction));
    Classes.RegisterClass(typeof(TFuzzyOperationFunction));
    Classes.RegisterClass(typeof(TRWFuzzyAutoTerms));
    Classes.RegisterClass(typeof(TRWFuzzyThresholdFunction));
    Classes.RegisterClass(typeof(TRWActivationThresholdFunction));
}

                  /// <summary>
                  /// Each of the eleven private static fields has the same name as its type, which
                  /// C# allows. Inside this class, the name is read as the field or as the type
                  /// depending on where it is used.
                  /// </summary>
                  private static class FunctionTypeHolder
                  {
                    private static TCreateFuzzyShapeFunctionType TCreateFuzzyShapeFunctionType;
                    private static TDefuzzifyFunctionType TDefuzzifyFunctionType;
                    private static TFuzzyAssertFunctionType TFuzzyAssertFunctionType;
                    private static TFuzzyOperationFunctionType TFuzzyOperationFunctionType;
                    private static TGetFuzzyFunctionType TGetFuzzyFunctionType;
                    private static TRWActivationThresholdFunctionType TRWActivationThresholdFunctionType;
                    private static TRWFuzzyAutoTermsType TRWFuzzyAutoTermsType;
                    private static TRWFuzzyCorrelationFunctionType TRWFuzzyCorrelationFunctionType;
                    private static TRWFuzzyInferenceFunctionType TRWFuzzyInferenceFunctionType;
                    private static TRWFuzzyThresholdFunctionType TRWFuzzyThresholdFunctionType;
                    private static TUniverseOfDiscourseFunctionType TUniverseOfDiscourseFunctionType;
                  }
        }
    #endregion
}
