/*
 * Registers fuzzy-logic function objects in a user package's Functions list. CreateFunctions first
 * lets TUserPackage add its own entries, then appends one object per function. Most of these
 * objects get a name loaded from the FuzzyLogicPackage unit's resources, so several entries share
 * one class and differ only in the name they receive. Static constructors on the package and on
 * its MetaClass make the unit class and the package class initialize before either is used, and
 * MetaClass.__n44d8890f883820620ec58307 builds a new package for a given owner component.
 */
namespace SolriRio.AI.Inference {
    using SolriRio.AI.Inference.Units;
    using System.Runtime;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SolriRio.Common;
    using SolriRio.Common.Units;
    using Inference = SolriRio.AI.Inference;
    
    
    [TUnitNameAttribute("SolriRio.AI.Inference.FuzzyLogicPackage")]
    public partial class TFuzzyLogicPackage : TUserPackage {
        /// <summary>
        /// Runs the static initialization of Units.FuzzyLogicPackage before this class is first
        /// used, so that type is initialized before CreateFunctions passes it to LoadResString.
        /// </summary>
        static TFuzzyLogicPackage() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage).TypeHandle);
        }
        
        /// <summary>
        /// The base call comes first, so the fuzzy functions are appended after whatever
        /// TUserPackage.CreateFunctions adds, and the order of the Add calls below is the order
        /// they appear in Functions.
        /// </summary>
        protected internal override void CreateFunctions() {
                    base.CreateFunctions();
                    // unitType picks the unit whose resources LoadResString reads, and prefix is
                    // joined to each key, e.g. "SolriRio.AI.Inference.FuzzyLogicPackage:" plus
                    // "FuzzyAssertFunctionName"; together they identify each name string.
                    System.Type unitType = typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage);
                    const string prefix = "SolriRio.AI.Inference.FuzzyLogicPackage:";
                    // TCreateFuzzySetFunction here and TPlotFuzzySetFunction further down are the
                    // two entries built with no name argument.
                    Functions.Add(new TCreateFuzzySetFunction());
                    // TFuzzyAssertFunction is registered twice, and the two instances differ only
                    // in the resource-loaded name passed to the constructor.
                    Functions.Add(new TFuzzyAssertFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "FuzzyAssertFunctionName")));
                    Functions.Add(new TFuzzyAssertFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "FuzzyAssertUnconditionalFunctionName")));
                    // Four union and intersection names share TFuzzyOperationFunction, one
                    // instance per name.
                    Functions.Add(new TFuzzyOperationFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "FuzzyUnionFunctionName")));
                    Functions.Add(new TFuzzyOperationFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "FuzzyUnionXFunctionName")));
                    Functions.Add(new TFuzzyOperationFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "FuzzyIntersectionFunctionName")));
                    Functions.Add(new TFuzzyOperationFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "FuzzyIntersectionXFunctionName")));
                    // Six accessor names share TGetFuzzyFunction, and each instance is told apart
                    // only by its name.
                    Functions.Add(new TGetFuzzyFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "GetFsFunctionName")));
                    Functions.Add(new TGetFuzzyFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "GetFsLengthFunctionName")));
                    Functions.Add(new TGetFuzzyFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "GetFsXFunctionName")));
                    Functions.Add(new TGetFuzzyFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "GetFsYFunctionName")));
                    Functions.Add(new TGetFuzzyFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "GetFsVariableFunctionName")));
                    Functions.Add(new TGetFuzzyFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "GetFsValueFunctionName")));
                    // Each TRW class from here to the universe-of-discourse entries is registered
                    // as a pair, once with a Get name and once with a Set name.
                    Functions.Add(new TRWActivationThresholdFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "GetActivationThresholdFunctionName")));
                    Functions.Add(new TRWActivationThresholdFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "SetActivationThresholdFunctionName")));
                    Functions.Add(new TRWFuzzyAutoTerms(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "GetFuzzyAutoTermsFunctionName")));
                    Functions.Add(new TRWFuzzyAutoTerms(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "SetFuzzyAutoTermsFunctionName")));
                    Functions.Add(new TRWFuzzyCorrelationFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "GetCorrelationFunctionName")));
                    Functions.Add(new TRWFuzzyCorrelationFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "SetCorrelationFunctionName")));
                    Functions.Add(new TRWFuzzyInferenceFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "GetInferenceFunctionName")));
                    Functions.Add(new TRWFuzzyInferenceFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "SetInferenceFunctionName")));
                    Functions.Add(new TRWFuzzyThresholdFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "GetFuzzyThresholdFunctionName")));
                    Functions.Add(new TRWFuzzyThresholdFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "SetFuzzyThresholdFunctionName")));
                    // Four universe-of-discourse names share TUniverseOfDiscourseFunction.
                    Functions.Add(new TUniverseOfDiscourseFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "GetUODFunctionName")));
                    Functions.Add(new TUniverseOfDiscourseFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "GetUODFromFunctionName")));
                    Functions.Add(new TUniverseOfDiscourseFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "GetUODToFunctionName")));
                    Functions.Add(new TUniverseOfDiscourseFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "GetUODUnitsFunctionName")));
                    // Four defuzzification names share TDefuzzifyFunction.
                    Functions.Add(new TDefuzzifyFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "MomentFunctionName")));
                    Functions.Add(new TDefuzzifyFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "MaximumFunctionName")));
                    Functions.Add(new TDefuzzifyFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "UndecidableFunctionName")));
                    Functions.Add(new TDefuzzifyFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "CompatibilityIndexFunctionName")));
                    Functions.Add(new TPlotFuzzySetFunction());
                    // Five shape names share TCreateFuzzyShapeFunction, which ends the list.
                    Functions.Add(new TCreateFuzzyShapeFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "GrowthShapeFunctionName")));
                    Functions.Add(new TCreateFuzzyShapeFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "DeclineShapeFunctionName")));
                    Functions.Add(new TCreateFuzzyShapeFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "PIShapeFunctionName")));
                    Functions.Add(new TCreateFuzzyShapeFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "TriangleShapeFunctionName")));
                    Functions.Add(new TCreateFuzzyShapeFunction(Borland.Delphi.Units.System.LoadResString(unitType, prefix + "BetaShapeFunctionName")));
        }
        
        /// <summary>
        /// Passes the owner component straight to TUserPackage; the package holds no state of its
        /// own.
        /// </summary>
        public TFuzzyLogicPackage(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
        
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class MetaClass : TUserPackage.MetaClass {
            /// <summary>
            /// The one shared handle, assigned by the static constructor below.
            /// </summary>
            public static TFuzzyLogicPackage.MetaClass Instance;
            
            /// <summary>
            /// Stores the single class-handle instance in Instance, then forces the package's own class
            /// constructor to run.
            /// </summary>
            static MetaClass() {
                Instance = new TFuzzyLogicPackage.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFuzzyLogicPackage).TypeHandle);
            }
            
            /// <summary>
            /// Reading TUserPackage.MetaClass.Instance triggers that class's static initialization
            /// if it has not run yet, which links this handle to its parent.
            /// </summary>
            public MetaClass() {
                FInstanceTypeHandle = typeof(TFuzzyLogicPackage).TypeHandle;
                FClassParent = TUserPackage.MetaClass.Instance;
            }
            
            /// <summary>
            /// Builds a new package owned by AOwner on each call; nothing is cached on the handle.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TFuzzyLogicPackage(AOwner);
            }
        }
    }
}
