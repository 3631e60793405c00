/*
 * Holds the resource keys for the fuzzy-logic parser's messages and a semicolon constant,
 * SCommentChar. It also makes sure the units it relies on are initialized. The static constructor
 * forces the class constructors of the referenced unit types in a fixed order and then calls
 * INITIALIZATION. Any code that touches this class's static members therefore finds those units
 * already set up.
 */
namespace SolriRio.AI.FuzzyLogic.Units
{
    using SysUtils = Borland.Vcl.Units.SysUtils;
    using GLists = SolriRio.Common.Units.GLists;
    using GStreams = SolriRio.Common.Units.GStreams;
    using HelperFunctions = SolriRio.Common.Units.HelperFunctions;
    using Structures = SolriRio.Common.Units.Structures;
    using Windows = Borland.Vcl.Units.Windows;
    using Classes = Borland.Vcl.Units.Classes;
    using Borland.Delphi;
    using Borland.Vcl;
    using SolriRio.AI.FuzzyLogic;
    using SolriRio.Common;
    using SolriRio.Common.Units;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Parses a fuzzy-logic string expression to create fuzzy variables and sets.
    /// </summary>
    public sealed class RSFuzzyLogicParser
    {
        /// <summary>
        /// Because it is a const, its value is copied into every assembly that uses it. Changing it
        /// means rebuilding those callers.
        /// </summary>
        public const char SCommentChar = ';';

        /// <summary>
        /// Each key string is the full class name, a colon and the field's own name, for example
        /// SolriRio.AI.FuzzyLogic.RSFuzzyLogicParser:SFzyMissingName. Renaming a field without
        /// updating its string, or the reverse, breaks that pattern. TResourceKeyString marks the
        /// field as holding a key.
        /// </summary>
        [TResourceKeyString]
        public const string SFzyMissingName =
            "SolriRio.AI.FuzzyLogic.RSFuzzyLogicParser:SFzyMissingName";

        [TResourceKeyString]
        public const string SFzyExpectedFuzzySet =
            "SolriRio.AI.FuzzyLogic.RSFuzzyLogicParser:SFzyExpectedFuzzySet";

        [TResourceKeyString]
        public const string SFzyExpectedFuzzyDefinition =
            "SolriRio.AI.FuzzyLogic.RSFuzzyLogicParser:SFzyExpectedFuzzyDefinition";

        [TResourceKeyString]
        public const string SFzyMissingOpenParens =
            "SolriRio.AI.FuzzyLogic.RSFuzzyLogicParser:SFzyMissingOpenParens";

        [TResourceKeyString]
        public const string SFzyMissingCloseParens =
            "SolriRio.AI.FuzzyLogic.RSFuzzyLogicParser:SFzyMissingCloseParens";

        [TResourceKeyString]
        public const string SFzyExpectedNumber =
            "SolriRio.AI.FuzzyLogic.RSFuzzyLogicParser:SFzyExpectedNumber";

        [TResourceKeyString]
        public const string SFzyExpectedKeyword =
            "SolriRio.AI.FuzzyLogic.RSFuzzyLogicParser:SFzyExpectedKeyword";

        [TResourceKeyString]
        public const string SFzyMissingOperand =
            "SolriRio.AI.FuzzyLogic.RSFuzzyLogicParser:SFzyMissingOperand";

        [TResourceKeyString]
        public const string SFzyUndefinedVariable =
            "SolriRio.AI.FuzzyLogic.RSFuzzyLogicParser:SFzyUndefinedVariable";

        [TResourceKeyString]
        public const string SFzyInvalidToken =
            "SolriRio.AI.FuzzyLogic.RSFuzzyLogicParser:SFzyInvalidToken";

        [TResourceKeyString]
        public const string SFzyInvalidValuePair =
            "SolriRio.AI.FuzzyLogic.RSFuzzyLogicParser:SFzyInvalidValuePair";

        [TResourceKeyString]
        public const string SFzyUnexpectedToken =
            "SolriRio.AI.FuzzyLogic.RSFuzzyLogicParser:SFzyUnexpectedToken";

        /// <summary>
        /// Each RunClassConstructor call runs the type's class constructor if it has not already
        /// run, and does nothing otherwise. The list runs the Delphi system and VCL units before
        /// the common and fuzzy-logic ones.
        /// </summary>
        static RSFuzzyLogicParser()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CommonInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GStreams).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InterfaceCollections).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FuzzyConsts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FuzzyInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FuzzyLogic).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IFuzzyLogic).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RSConstants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GLists).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HelperFunctions).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Structures).TypeHandle);
            // Runs last, after every type listed above has been initialized.
            INITIALIZATION();
        }

        /// <summary>
        /// Has no statements, so this class's static setup consists only of the forced class
        /// constructors. Any code added here can rely on those units being ready.
        /// </summary>
        public static void INITIALIZATION()
        {
        }
    }
}
