/*
 * Gathers the inference engine's shared constants in one static class. These are a number format
 * and quote characters, character sets that names and variables must avoid, negative sentinel
 * numbers, lookup keys for error messages, reserved identifier strings, type keyword spellings and
 * sets of TIETypes values. Const members are fixed at compile time, and reading them never runs
 * the static constructor. The static readonly ints, the static strings and the TIETypes sets get
 * their values in that constructor. It assigns all of them first, then forces four other class
 * constructors to run, and finally calls the empty Initialize.
 */
namespace SolriRio.AI.Inference.Units {
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using SolriRio.Common.Units;

    /// <summary>
    /// Every member is static and the class holds no instance state, so callers use IEConsts.Member
    /// directly; sealed stops any class from deriving from it.
    /// </summary>
    public sealed class IEConsts {
        /// <summary>
        /// Delphi-style format pattern that gives four digits after the decimal point: 2.5 prints
        /// as 2.5000 and 1.23456 as 1.2346. As a const it is copied into every caller at compile
        /// time, so a change only takes effect in callers that are rebuilt.
        /// </summary>
        public const string FloatFormatStr = "%.4f";
        /// <summary>
        /// Set to -2 in the static constructor, the same number as vbqLocal. Because it is static
        /// readonly rather than const, its value is read at run time instead of being copied into
        /// callers.
        /// </summary>
        public static readonly int LocalBindingIndex;
        /// <summary>
        /// Set to -1 in the static constructor. It differs from LocalBindingIndex, so a comparison
        /// against one of these sentinels never matches the other.
        /// </summary>
        public static readonly int NoSubIndex;
        /// <summary>
        /// Declared as byte, which cannot hold a negative value, while the two values below are
        /// sbyte because they are negative. In a comparison with an int all three widen to int, so
        /// 2, -2 and -3 compare exactly as written.
        /// </summary>
        public const byte vbqPattern = 2;
        /// <summary>
        /// Equal to LocalBindingIndex (-2) and to the negation of vbqPattern, so a check that
        /// ignored the sign could not tell this value from vbqPattern.
        /// </summary>
        public const sbyte vbqLocal = (sbyte)-2;
        /// <summary>
        /// One below vbqLocal, so the three vbq values 2, -2 and -3 are all distinct.
        /// </summary>
        public const sbyte vbqGlobal = (sbyte)-3;
        /// <summary>
        /// Fifteen characters, each one a member of the set, starting with a space. A name holding
        /// a blank, a quote, a bracket, a parenthesis or any other listed character therefore
        /// contains a member.
        /// </summary>
        public const string InvalidNameChars = " \'\"#()[]?:$&;<>";
        /// <summary>
        /// Identical to InvalidNameChars except that the question mark is absent. A string such as
        /// ?x holds a member of the name set but none of this set, while the dollar sign stays in
        /// both.
        /// </summary>
        public const string InvalidVariableChars = " \'\"#()[]:$&;<>";
        /// <summary>
        /// Set to 200 in the static constructor rather than declared const, so its value is read
        /// when used instead of being inlined into callers.
        /// </summary>
        public static readonly int DefaultPrintMargin;
        /// <summary>
        /// A single backslash character; the doubled backslash is only the C# escape inside the
        /// literal.
        /// </summary>
        public const char SEscapeChar = '\\';
        /// <summary>
        /// A single double-quote character, which also appears in both invalid-character sets
        /// above.
        /// </summary>
        public const char SStringChar = '\"';
        /// <summary>
        /// The value is a lookup key of the form "SolriRio.AI.Inference.IEConsts:" plus the
        /// constant's own name, not the message text. Changing the key string changes which
        /// resource entry it refers to.
        /// </summary>
        [TResourceKeyString()]
        public const string SInvalidName = "SolriRio.AI.Inference.IEConsts:SInvalidName";
        /// <summary>
        /// Follows the same shape as SInvalidName: class name, colon, then the constant's own
        /// identifier. Renaming the constant without editing its string leaves the two out of step,
        /// and the string is what a lookup uses.
        /// </summary>
        [TResourceKeyString()]
        public const string SInvalidVariableName = "SolriRio.AI.Inference.IEConsts:SInvalidVariableName";
        /// <summary>
        /// Like every key here this is const, so its text is compiled into each caller; after
        /// editing a key, callers must be rebuilt to pick up the new one.
        /// </summary>
        [TResourceKeyString()]
        public const string SInvalidFileAccess = "SolriRio.AI.Inference.IEConsts:SInvalidFileAccess";
        [TResourceKeyString()]
        public const string SNoContext = "SolriRio.AI.Inference.IEConsts:SNoContext";
        [TResourceKeyString()]
        public const string SMissingNumeric = "SolriRio.AI.Inference.IEConsts:SMissingNumeric";
        [TResourceKeyString()]
        public const string SMissingComponent = "SolriRio.AI.Inference.IEConsts:SMissingComponent";
        [TResourceKeyString()]
        public const string SMissingFuzzyCloseBracket = "SolriRio.AI.Inference.IEConsts:SMissingFuzzyCloseBracket";
        [TResourceKeyString()]
        public const string SMissingOpenParens = "SolriRio.AI.Inference.IEConsts:SMissingOpenParens";
        [TResourceKeyString()]
        public const string SMissingCloseParens = "SolriRio.AI.Inference.IEConsts:SMissingCloseParens";
        [TResourceKeyString()]
        public const string SUnterminatedString = "SolriRio.AI.Inference.IEConsts:SUnterminatedString";
        [TResourceKeyString()]
        public const string SMissingCatchStatement = "SolriRio.AI.Inference.IEConsts:SMissingCatchStatement";
        [TResourceKeyString()]
        public const string SBadArgument = "SolriRio.AI.Inference.IEConsts:SBadArgument";
        [TResourceKeyString()]
        public const string SNotDOTNETFunction = "SolriRio.AI.Inference.IEConsts:SNotDOTNETFunction";
        [TResourceKeyString()]
        public const string SNotDOTNETAvailable = "SolriRio.AI.Inference.IEConsts:SNotDOTNETAvailable";
        /// <summary>
        /// A separate key from SInvalidVariableName above. The two names differ only in Bad versus
        /// Invalid, yet they point at different entries.
        /// </summary>
        [TResourceKeyString()]
        public const string SBadVariableName = "SolriRio.AI.Inference.IEConsts:SBadVariableName";
        /// <summary>
        /// Distinct from SInvalidSlotName further down, which has its own key.
        /// </summary>
        [TResourceKeyString()]
        public const string SBadSlotName = "SolriRio.AI.Inference.IEConsts:SBadSlotName";
        [TResourceKeyString()]
        public const string SNoIndexNameMatch = "SolriRio.AI.Inference.IEConsts:SNoIndexNameMatch";
        /// <summary>
        /// SBadSlotValue and SInvalidSlotValue are different keys, so choosing one over the other
        /// selects a different entry.
        /// </summary>
        [TResourceKeyString()]
        public const string SBadSlotValue = "SolriRio.AI.Inference.IEConsts:SBadSlotValue";
        /// <summary>
        /// Slot type problems have three separate keys: this one, SNotCorrectSlotType and
        /// SInvalidSlotType.
        /// </summary>
        [TResourceKeyString()]
        public const string SBadSlotType = "SolriRio.AI.Inference.IEConsts:SBadSlotType";
        [TResourceKeyString()]
        public const string SBadValue = "SolriRio.AI.Inference.IEConsts:SBadValue";
        [TResourceKeyString()]
        public const string SCannotWatch = "SolriRio.AI.Inference.IEConsts:SCannotWatch";
        [TResourceKeyString()]
        public const string SCannotUnWatch = "SolriRio.AI.Inference.IEConsts:SCannotUnWatch";
        [TResourceKeyString()]
        public const string SInvalidBackchainPattern = "SolriRio.AI.Inference.IEConsts:SInvalidBackchainPattern";
        [TResourceKeyString()]
        public const string SInvalidSlotDefault = "SolriRio.AI.Inference.IEConsts:SInvalidSlotDefault";
        [TResourceKeyString()]
        public const string SInvalidDefaultMultislotValue = "SolriRio.AI.Inference.IEConsts:SInvalidDefaultMultislotValue";
        [TResourceKeyString()]
        public const string SInvalidMultiSlotType = "SolriRio.AI.Inference.IEConsts:SInvalidMultiSlotType";
        [TResourceKeyString()]
        public const string SInvalidExistingSlotChange = "SolriRio.AI.Inference.IEConsts:SInvalidExistingSlotChange";
        [TResourceKeyString()]
        public const string SInvalidExistingMultiSlotChange = "SolriRio.AI.Inference.IEConsts:SInvalidExistingMultiSlotChange";
        [TResourceKeyString()]
        public const string SInvalidSlotQualifier = "SolriRio.AI.Inference.IEConsts:SInvalidSlotQualifier";
        [TResourceKeyString()]
        public const string SInvalidTestBinding = "SolriRio.AI.Inference.IEConsts:SInvalidTestBinding";
        [TResourceKeyString()]
        public const string SInvalidRuleFmt = "SolriRio.AI.Inference.IEConsts:SInvalidRuleFmt";
        [TResourceKeyString()]
        public const string SInvalidSubstrParameters = "SolriRio.AI.Inference.IEConsts:SInvalidSubstrParameters";
        [TResourceKeyString()]
        public const string SInvalidMFParameters = "SolriRio.AI.Inference.IEConsts:SInvalidMFParameters";
        /// <summary>
        /// Plural form. SUnexpectedCharacter, the singular, is a different key declared further
        /// down, so the two are not interchangeable.
        /// </summary>
        [TResourceKeyString()]
        public const string SUnexpectedCharacters = "SolriRio.AI.Inference.IEConsts:SUnexpectedCharacters";
        [TResourceKeyString()]
        public const string SInvalidAgendaItem = "SolriRio.AI.Inference.IEConsts:SInvalidAgendaItem";
        [TResourceKeyString()]
        public const string SExpectedEqGT = "SolriRio.AI.Inference.IEConsts:SExpectedEqGT";
        [TResourceKeyString()]
        public const string SExpectedAtom = "SolriRio.AI.Inference.IEConsts:SExpectedAtom";
        [TResourceKeyString()]
        public const string SExpectedValue = "SolriRio.AI.Inference.IEConsts:SExpectedValue";
        [TResourceKeyString()]
        public const string SExpectedChar = "SolriRio.AI.Inference.IEConsts:SExpectedChar";
        [TResourceKeyString()]
        public const string SExpectedKeyword = "SolriRio.AI.Inference.IEConsts:SExpectedKeyword";
        [TResourceKeyString()]
        public const string SNotMultiSlot = "SolriRio.AI.Inference.IEConsts:SNotMultiSlot";
        [TResourceKeyString()]
        public const string SInvalidLowHiLimits = "SolriRio.AI.Inference.IEConsts:SInvalidLowHiLimits";
        [TResourceKeyString()]
        public const string SExpectedAssignment = "SolriRio.AI.Inference.IEConsts:SExpectedAssignment";
        [TResourceKeyString()]
        public const string SExpectedIntVarFun = "SolriRio.AI.Inference.IEConsts:SExpectedIntVarFun";
        [TResourceKeyString()]
        public const string SExpectedNumVarFun = "SolriRio.AI.Inference.IEConsts:SExpectedNumVarFun";
        [TResourceKeyString()]
        public const string SExpectedRuleProperty = "SolriRio.AI.Inference.IEConsts:SExpectedRuleProperty";
        [TResourceKeyString()]
        public const string SExpectedSalience = "SolriRio.AI.Inference.IEConsts:SExpectedSalience";
        [TResourceKeyString()]
        public const string SExpectedExtends = "SolriRio.AI.Inference.IEConsts:SExpectedExtends";
        [TResourceKeyString()]
        public const string SExpectedDeffacts = "SolriRio.AI.Inference.IEConsts:SExpectedDeffacts";
        [TResourceKeyString()]
        public const string SExpectedDefType = "SolriRio.AI.Inference.IEConsts:SExpectedDefType";
        [TResourceKeyString()]
        public const string SExpectedDefTemplate = "SolriRio.AI.Inference.IEConsts:SExpectedDefTemplate";
        [TResourceKeyString()]
        public const string SExpectedDefRule = "SolriRio.AI.Inference.IEConsts:SExpectedDefRule";
        [TResourceKeyString()]
        public const string SExpectedDefFunction = "SolriRio.AI.Inference.IEConsts:SExpectedDefFunction";
        [TResourceKeyString()]
        public const string SExpectedFuzzySet = "SolriRio.AI.Inference.IEConsts:SExpectedFuzzySet";
        [TResourceKeyString()]
        public const string SExpectedDefGlobal = "SolriRio.AI.Inference.IEConsts:SExpectedDefGlobal";
        [TResourceKeyString()]
        public const string SNestedNotCEs = "SolriRio.AI.Inference.IEConsts:SNestedNotCEs";
        [TResourceKeyString()]
        public const string SNoSuchSlot = "SolriRio.AI.Inference.IEConsts:SNoSuchSlot";
        [TResourceKeyString()]
        public const string SAtomNotEquals = "SolriRio.AI.Inference.IEConsts:SAtomNotEquals";
        [TResourceKeyString()]
        public const string SNotCorrectType = "SolriRio.AI.Inference.IEConsts:SNotCorrectType";
        [TResourceKeyString()]
        public const string SNotAllowedValue = "SolriRio.AI.Inference.IEConsts:SNotAllowedValue";
        [TResourceKeyString()]
        public const string SListCardinalityError = "SolriRio.AI.Inference.IEConsts:SListCardinalityError";
        [TResourceKeyString()]
        public const string SOutOfRangeError = "SolriRio.AI.Inference.IEConsts:SOutOfRangeError";
        [TResourceKeyString()]
        public const string SNotCorrectSlotType = "SolriRio.AI.Inference.IEConsts:SNotCorrectSlotType";
        [TResourceKeyString()]
        public const string SInvalidSlotValue = "SolriRio.AI.Inference.IEConsts:SInvalidSlotValue";
        [TResourceKeyString()]
        public const string SInvalidValueType = "SolriRio.AI.Inference.IEConsts:SInvalidValueType";
        /// <summary>
        /// Distinct from SBadValue declared earlier, though the names read alike.
        /// </summary>
        [TResourceKeyString()]
        public const string SInvalidValue = "SolriRio.AI.Inference.IEConsts:SInvalidValue";
        [TResourceKeyString()]
        public const string SInvalidFuzzyValue = "SolriRio.AI.Inference.IEConsts:SInvalidFuzzyValue";
        [TResourceKeyString()]
        public const string STooFewArgs = "SolriRio.AI.Inference.IEConsts:STooFewArgs";
        [TResourceKeyString()]
        public const string STooManyArgs = "SolriRio.AI.Inference.IEConsts:STooManyArgs";
        [TResourceKeyString()]
        public const string SCorruptedToken = "SolriRio.AI.Inference.IEConsts:SCorruptedToken";
        [TResourceKeyString()]
        public const string SCorruptedVariable = "SolriRio.AI.Inference.IEConsts:SCorruptedVariable";
        /// <summary>
        /// Each kind of definition has its own duplicate-name key: DefType, function, template,
        /// rule and stream, five in all.
        /// </summary>
        [TResourceKeyString()]
        public const string SDuplicateDefTypeNames = "SolriRio.AI.Inference.IEConsts:SDuplicateDefTypeNames";
        [TResourceKeyString()]
        public const string SDuplicateFunctionNames = "SolriRio.AI.Inference.IEConsts:SDuplicateFunctionNames";
        [TResourceKeyString()]
        public const string SDuplicateTemplateNames = "SolriRio.AI.Inference.IEConsts:SDuplicateTemplateNames";
        [TResourceKeyString()]
        public const string SDuplicateRuleNames = "SolriRio.AI.Inference.IEConsts:SDuplicateRuleNames";
        [TResourceKeyString()]
        public const string SDuplicateStreamNames = "SolriRio.AI.Inference.IEConsts:SDuplicateStreamNames";
        [TResourceKeyString()]
        public const string SInvalidFunctionAdd = "SolriRio.AI.Inference.IEConsts:SInvalidFunctionAdd";
        [TResourceKeyString()]
        public const string SInvalidPatternBinding = "SolriRio.AI.Inference.IEConsts:SInvalidPatternBinding";
        [TResourceKeyString()]
        public const string SInvalidAddObject = "SolriRio.AI.Inference.IEConsts:SInvalidAddObject";
        /// <summary>
        /// Separate from SBadArgument near the top; each key names its own entry.
        /// </summary>
        [TResourceKeyString()]
        public const string SInvalidArgType = "SolriRio.AI.Inference.IEConsts:SInvalidArgType";
        [TResourceKeyString()]
        public const string SInvalidSlotName = "SolriRio.AI.Inference.IEConsts:SInvalidSlotName";
        [TResourceKeyString()]
        public const string SInvalidSlotType = "SolriRio.AI.Inference.IEConsts:SInvalidSlotType";
        [TResourceKeyString()]
        public const string SInvalidCallType = "SolriRio.AI.Inference.IEConsts:SInvalidCallType";
        [TResourceKeyString()]
        public const string SInvalidTokenAction = "SolriRio.AI.Inference.IEConsts:SInvalidTokenAction";
        [TResourceKeyString()]
        public const string SInvalidTokenHint = "SolriRio.AI.Inference.IEConsts:SInvalidTokenHint";
        [TResourceKeyString()]
        public const string SInvalidStreamName = "SolriRio.AI.Inference.IEConsts:SInvalidStreamName";
        [TResourceKeyString()]
        public const string SInvalidPtr = "SolriRio.AI.Inference.IEConsts:SInvalidPtr";
        [TResourceKeyString()]
        public const string SUnknownName = "SolriRio.AI.Inference.IEConsts:SUnknownName";
        [TResourceKeyString()]
        public const string SUnknownFactTemplate = "SolriRio.AI.Inference.IEConsts:SUnknownFactTemplate";
        [TResourceKeyString()]
        public const string SUnknownValueInterface = "SolriRio.AI.Inference.IEConsts:SUnknownValueInterface";
        [TResourceKeyString()]
        public const string SFactTemplatesDifferent = "SolriRio.AI.Inference.IEConsts:SFactTemplatesDifferent";
        [TResourceKeyString()]
        public const string SMissingName = "SolriRio.AI.Inference.IEConsts:SMissingName";
        [TResourceKeyString()]
        public const string SMissingTemplateName = "SolriRio.AI.Inference.IEConsts:SMissingTemplateName";
        [TResourceKeyString()]
        public const string SMissingDeffactsName = "SolriRio.AI.Inference.IEConsts:SMissingDeffactsName";
        [TResourceKeyString()]
        public const string SMissingParentTemplateName = "SolriRio.AI.Inference.IEConsts:SMissingParentTemplateName";
        [TResourceKeyString()]
        public const string SMissingIsaTypeName = "SolriRio.AI.Inference.IEConsts:SMissingIsaTypeName";
        [TResourceKeyString()]
        public const string SUnknownTypeName = "SolriRio.AI.Inference.IEConsts:SUnknownTypeName";
        [TResourceKeyString()]
        public const string SMissingParentDefinedTypeName = "SolriRio.AI.Inference.IEConsts:SMissingParentDefinedTypeName";
        [TResourceKeyString()]
        public const string SMissingThen = "SolriRio.AI.Inference.IEConsts:SMissingThen";
        [TResourceKeyString()]
        public const string SMultifieldLengthMismatch = "SolriRio.AI.Inference.IEConsts:SMultifieldLengthMismatch";
        [TResourceKeyString()]
        public const string SNoSuchFact = "SolriRio.AI.Inference.IEConsts:SNoSuchFact";
        [TResourceKeyString()]
        public const string SNoSuchFunction = "SolriRio.AI.Inference.IEConsts:SNoSuchFunction";
        [TResourceKeyString()]
        public const string SNoReadFunctionWarning = "SolriRio.AI.Inference.IEConsts:SNoReadFunctionWarning";
        [TResourceKeyString()]
        public const string SNoTemplate = "SolriRio.AI.Inference.IEConsts:SNoTemplate";
        [TResourceKeyString()]
        public const string SNoRule = "SolriRio.AI.Inference.IEConsts:SNoRule";
        [TResourceKeyString()]
        public const string SMissingRule = "SolriRio.AI.Inference.IEConsts:SMissingRule";
        [TResourceKeyString()]
        public const string SSyntaxError = "SolriRio.AI.Inference.IEConsts:SSyntaxError";
        [TResourceKeyString()]
        public const string SCannotChangeID = "SolriRio.AI.Inference.IEConsts:SCannotChangeID";
        [TResourceKeyString()]
        public const string SExpectedParenConstVar = "SolriRio.AI.Inference.IEConsts:SExpectedParenConstVar";
        [TResourceKeyString()]
        public const string SUnknownEngine = "SolriRio.AI.Inference.IEConsts:SUnknownEngine";
        [TResourceKeyString()]
        public const string SMissingFactSet = "SolriRio.AI.Inference.IEConsts:SMissingFactSet";
        [TResourceKeyString()]
        public const string SUnknownVariable = "SolriRio.AI.Inference.IEConsts:SUnknownVariable";
        [TResourceKeyString()]
        public const string SUnknownIEClassName = "SolriRio.AI.Inference.IEConsts:SUnknownIEClassName";
        /// <summary>
        /// Singular counterpart of SUnexpectedCharacters; the trailing letter is the only
        /// difference between their keys.
        /// </summary>
        [TResourceKeyString()]
        public const string SUnexpectedCharacter = "SolriRio.AI.Inference.IEConsts:SUnexpectedCharacter";
        [TResourceKeyString()]
        public const string SUnexpectedEOF = "SolriRio.AI.Inference.IEConsts:SUnexpectedEOF";
        [TResourceKeyString()]
        public const string SWrongFunctionName = "SolriRio.AI.Inference.IEConsts:SWrongFunctionName";
        [TResourceKeyString()]
        public const string SNegatedVariable = "SolriRio.AI.Inference.IEConsts:SNegatedVariable";
        [TResourceKeyString()]
        public const string SParseError = "SolriRio.AI.Inference.IEConsts:SParseError";
        [TResourceKeyString()]
        public const string SNoParser = "SolriRio.AI.Inference.IEConsts:SNoParser";
        [TResourceKeyString()]
        public const string SMultipleParseError = "SolriRio.AI.Inference.IEConsts:SMultipleParseError";
        [TResourceKeyString()]
        public const string SParseTypeError = "SolriRio.AI.Inference.IEConsts:SParseTypeError";
        [TResourceKeyString()]
        public const string SBackChainCE = "SolriRio.AI.Inference.IEConsts:SBackChainCE";
        [TResourceKeyString()]
        public const string SBackChainFuncallPatterns = "SolriRio.AI.Inference.IEConsts:SBackChainFuncallPatterns";
        [TResourceKeyString()]
        public const string SNoSuchConstraint = "SolriRio.AI.Inference.IEConsts:SNoSuchConstraint";
        [TResourceKeyString()]
        public const string SInvalidConstraint = "SolriRio.AI.Inference.IEConsts:SInvalidConstraint";
        [TResourceKeyString()]
        public const string SUncloneableValue = "SolriRio.AI.Inference.IEConsts:SUncloneableValue";
        [TResourceKeyString()]
        public const string SEmptyBaseTypes = "SolriRio.AI.Inference.IEConsts:SEmptyBaseTypes";
        [TResourceKeyString()]
        public const string SCannotMixFuzzy = "SolriRio.AI.Inference.IEConsts:SCannotMixFuzzy";
        [TResourceKeyString()]
        public const string SMissingRange = "SolriRio.AI.Inference.IEConsts:SMissingRange";
        [TResourceKeyString()]
        public const string SMissingFuzzySetValues = "SolriRio.AI.Inference.IEConsts:SMissingFuzzySetValues";
        [TResourceKeyString()]
        public const string SMissingAllowedEnumeration = "SolriRio.AI.Inference.IEConsts:SMissingAllowedEnumeration";
        [TResourceKeyString()]
        public const string STypeInheritanceLoop = "SolriRio.AI.Inference.IEConsts:STypeInheritanceLoop";
        [TResourceKeyString()]
        public const string SNoMultiTypeInheritance = "SolriRio.AI.Inference.IEConsts:SNoMultiTypeInheritance";
        [TResourceKeyString()]
        public const string SFactTemplateInheritanceCorrupt = "SolriRio.AI.Inference.IEConsts:SFactTemplateInheritanceCorrupt";
        [TResourceKeyString()]
        public const string SDBTypeMismatch = "SolriRio.AI.Inference.IEConsts:SDBTypeMismatch";
        [TResourceKeyString()]
        public const string SDBMultiSlotNotString = "SolriRio.AI.Inference.IEConsts:SDBMultiSlotNotString";
        [TResourceKeyString()]
        public const string STypeInheritanceCorrupt = "SolriRio.AI.Inference.IEConsts:STypeInheritanceCorrupt";
        [TResourceKeyString()]
        public const string SMissingFuzzyOperand = "SolriRio.AI.Inference.IEConsts:SMissingFuzzyOperand";
        [TResourceKeyString()]
        public const string SInvalidFuzzyToken = "SolriRio.AI.Inference.IEConsts:SInvalidFuzzyToken";
        [TResourceKeyString()]
        public const string SNeedFuzzyType = "SolriRio.AI.Inference.IEConsts:SNeedFuzzyType";
        [TResourceKeyString()]
        public const string SDifferentFuzzyVariables = "SolriRio.AI.Inference.IEConsts:SDifferentFuzzyVariables";
        [TResourceKeyString()]
        public const string SInvalidFuzzyUnionTemplate = "SolriRio.AI.Inference.IEConsts:SInvalidFuzzyUnionTemplate";
        [TResourceKeyString()]
        public const string SNotFuzzyFact = "SolriRio.AI.Inference.IEConsts:SNotFuzzyFact";
        [TResourceKeyString()]
        public const string SInvalidFuzzyCorrelation = "SolriRio.AI.Inference.IEConsts:SInvalidFuzzyCorrelation";
        [TResourceKeyString()]
        public const string SInvalidFuzzyInference = "SolriRio.AI.Inference.IEConsts:SInvalidFuzzyInference";
        [TResourceKeyString()]
        public const string SInvalidIEFuzzyOperation = "SolriRio.AI.Inference.IEConsts:SInvalidIEFuzzyOperation";
        [TResourceKeyString()]
        public const string SInvalidFuzzyExpression = "SolriRio.AI.Inference.IEConsts:SInvalidFuzzyExpression";
        [TResourceKeyString()]
        public const string SUndefinedFuzzyVariable = "SolriRio.AI.Inference.IEConsts:SUndefinedFuzzyVariable";
        [TResourceKeyString()]
        public const string SFuzzyDefinitionError = "SolriRio.AI.Inference.IEConsts:SFuzzyDefinitionError";
        /// <summary>
        /// Last of the resource keys. Every key from SInvalidName down to here keeps the
        /// class-name, colon, identifier shape.
        /// </summary>
        [TResourceKeyString()]
        public const string SPatternMatchError = "SolriRio.AI.Inference.IEConsts:SPatternMatchError";
        /// <summary>
        /// Unlike the keys above, this string and the ones that follow are public static fields
        /// without readonly. Each is null until the static constructor assigns it, and any code may
        /// later assign a new value, which every reader then sees.
        /// </summary>
        public static string SFactPrefix;
        public static string SEqStarPrefix;
        /// <summary>
        /// Assigned need- with a trailing hyphen, so this prefix followed by x reads need-x.
        /// </summary>
        public static string SBackChainPrefix;
        /// <summary>
        /// Assigned _blank_$, which is SBlankPrefix followed by a dollar sign. Any test for
        /// SBlankPrefix at the start of a string therefore also succeeds for this value.
        /// </summary>
        public static string SBlankMulti;
        public static string SBlankPrefix;
        /// <summary>
        /// Assigned __Data. Like SFactPrefix, SLocalBinding, SPatternBinding and SRuleBinding, it
        /// starts with two underscores.
        /// </summary>
        public static string SDefaultSlotName;
        /// <summary>
        /// Assigned lowercase test, while the type keywords below are all uppercase. An ordinary C#
        /// string comparison is case-sensitive and would treat TEST as a different value.
        /// </summary>
        public static string STestCE;
        /// <summary>
        /// The three binding names here share the __ prefix and are all uppercase: __LOCAL,
        /// __PATTERN and __RULE.
        /// </summary>
        public static string SLocalBinding;
        public static string SPatternBinding;
        public static string SRuleBinding;
        /// <summary>
        /// Assigned Initial-Fact. SInitialFact is this text wrapped in parentheses, which is also
        /// what CLIPSSyntaxFormat yields for it: formatting (%s) with Initial-Fact gives
        /// (Initial-Fact).
        /// </summary>
        public static string SInitialFactPattern;
        public static string SInitialFact;
        public static string SNullFact;
        /// <summary>
        /// Assigned $?__var, a dollar sign followed by SSlotVar's ?__var. Both values contain the
        /// question mark, which is in InvalidNameChars, and this one also has the dollar sign,
        /// which is in both invalid-character sets.
        /// </summary>
        public static string SMultiSlotVar;
        public static string SSlotVar;
        /// <summary>
        /// Takes two %s arguments: formatting with foo and bad input gives foo error: bad input.
        /// </summary>
        public static string SFunctionError;
        public static string CommentFormat;
        /// <summary>
        /// Five leading spaces come before syntax:, so formatting with abs gives five spaces
        /// followed by syntax: abs.
        /// </summary>
        public static string SyntaxFormat;
        public static string CLIPSSyntaxFormat;
        /// <summary>
        /// Assigned implicit in lowercase, unlike the uppercase type keywords that follow.
        /// </summary>
        public static string SImplicitDefinedType;
        /// <summary>
        /// Type keywords are uppercase. SYMBOL and ATOM, and LEXEME and NUMBER, are separate
        /// spellings, each with its own field.
        /// </summary>
        public static string STypeSymbolKeyword;
        public static string STypeAtomKeyword;
        public static string STypeStringKeyword;
        public static string STypeIntegerKeyword;
        public static string STypeFloatKeyword;
        public static string STypeLexemeKeyword;
        public static string STypeNumberKeyword;
        public static string STypeClassKeyword;
        public static string STypeDescriptorKeyword;
        public static string STypeObjectKeyword;
        public static string STypeExternalAddrKeyword;
        public static string STypeFuzzyKeyword;
        public static string STypeFactKeyword;
        public static string STypeFactIdKeyword;
        /// <summary>
        /// Assigned ?VARIABLE. It is the only type keyword that begins with a character outside A
        /// to Z, and that question mark is a member of InvalidNameChars.
        /// </summary>
        public static string STypeVariableKeyword;
        /// <summary>
        /// These sets are static readonly, so once the static constructor assigns them no code can
        /// replace them. The constructor builds each one by OR-ing TIETypes members together.
        /// </summary>
        public static readonly TIETypes IEStringTypes;
        public static readonly TIETypes IENumericTypes;
        public static readonly TIETypes IEIntegerTypes;
        public static readonly TIETypes IEFactTypes;
        public static readonly TIETypes IEVariableTypes;
        public static readonly TIETypes IEAlwaysValidTypes;
        public static readonly TIETypes IEMultiSlotTypes;
        public static readonly TIETypes IESlotTypes;
        public static readonly TIETypes IESlotTypesWithFuzzy;
        public static readonly TIETypes IEReparseTypes;
        /// <summary>
        /// Runs once, before the first access to any non-const member of IEConsts; const members
        /// are inlined and do not trigger it. It assigns every sentinel, string and type set before
        /// it forces other class constructors or calls Initialize. All of this class's fields
        /// therefore hold their values by the time those calls run.
        /// </summary>
        static IEConsts() {
            // Both sentinels are negative and differ from each other: -2 here and -1 next.
            LocalBindingIndex = -2;
            NoSubIndex = -1;
            DefaultPrintMargin = 200;
            // The strings from here on replace the null each static string field holds until this
            // point. Every value is a literal with no computed part.
            SFactPrefix = "__factidx";
            SEqStarPrefix = "_eq_";
            SBackChainPrefix = "need-";
            SBlankMulti = "_blank_$";
            SBlankPrefix = "_blank_";
            SDefaultSlotName = "__Data";
            STestCE = "test";
            SLocalBinding = "__LOCAL";
            SPatternBinding = "__PATTERN";
            SRuleBinding = "__RULE";
            SInitialFactPattern = "Initial-Fact";
            SInitialFact = "(Initial-Fact)";
            SNullFact = "__NOT-OR-TEST-CE*";
            SMultiSlotVar = "$?__var";
            SSlotVar = "?__var";
            SFunctionError = "%s error: %s";
            CommentFormat = "%s";
            SyntaxFormat = "     syntax: %s";
            CLIPSSyntaxFormat = "(%s)";
            SImplicitDefinedType = "implicit";
            STypeSymbolKeyword = "SYMBOL";
            STypeAtomKeyword = "ATOM";
            STypeStringKeyword = "STRING";
            STypeIntegerKeyword = "INTEGER";
            STypeFloatKeyword = "FLOAT";
            STypeLexemeKeyword = "LEXEME";
            STypeNumberKeyword = "NUMBER";
            STypeClassKeyword = "CLASS";
            STypeDescriptorKeyword = "DESCRIPTOR";
            STypeObjectKeyword = "OBJECT";
            STypeExternalAddrKeyword = "EXTERNALADDRESS";
            STypeFuzzyKeyword = "FUZZY";
            STypeFactKeyword = "FACT";
            STypeFactIdKeyword = "FACTID";
            STypeVariableKeyword = "?VARIABLE";
            // Covers atoms and strings together with single and multi variables and slots.
            // IEVariableTypes below is a subset of this set.
            IEStringTypes = TIETypes.dtAtom | TIETypes.dtString | TIETypes.dtVariable | TIETypes.dtMultiVariable | TIETypes.dtSlot | TIETypes.dtMultiSlot;
            IENumericTypes = TIETypes.dtInteger | TIETypes.dtFloat;
            // Includes dtFactId and dtDescriptor besides dtInteger, while IENumericTypes pairs
            // dtInteger with dtFloat, so dtInteger is the only member the two sets share.
            IEIntegerTypes = TIETypes.dtInteger | TIETypes.dtFactId | TIETypes.dtDescriptor;
            // Unlike IEIntegerTypes, this set includes dtFloat and leaves out dtDescriptor.
            IEFactTypes = TIETypes.dtInteger | TIETypes.dtFactId | TIETypes.dtFloat;
            IEVariableTypes = TIETypes.dtVariable | TIETypes.dtMultiVariable;
            // Includes dtNone and dtFunCall alongside both variable kinds. dtFunCall also appears
            // in IESlotTypes and IEReparseTypes.
            IEAlwaysValidTypes = TIETypes.dtNone | TIETypes.dtVariable | TIETypes.dtFunCall | TIETypes.dtMultiVariable;
            // Holds the two list-like kinds. Neither dtList nor dtMultiSlot is in IESlotTypes or
            // IESlotTypesWithFuzzy, so this set shares no member with either.
            IEMultiSlotTypes = TIETypes.dtList | TIETypes.dtMultiSlot;
            // Twelve members. dtVariable is included but dtMultiVariable is not, so a multi
            // variable falls outside this set.
            IESlotTypes = TIETypes.dtAtom | TIETypes.dtString | TIETypes.dtInteger | TIETypes.dtVariable | TIETypes.dtFactId | TIETypes.dtFloat | TIETypes.dtFunCall | TIETypes.dtFact | TIETypes.dtDescriptor | TIETypes.dtObject | TIETypes.dtClass | TIETypes.dtExternalAddress;
            // Exactly IESlotTypes plus dtSingletons and dtFuzzy, written out in full. Adding a
            // member to one of the two lists without the other makes them drift apart.
            IESlotTypesWithFuzzy = TIETypes.dtAtom | TIETypes.dtString | TIETypes.dtInteger | TIETypes.dtVariable | TIETypes.dtFactId | TIETypes.dtFloat | TIETypes.dtFunCall | TIETypes.dtFact | TIETypes.dtDescriptor | TIETypes.dtObject | TIETypes.dtClass | TIETypes.dtExternalAddress | TIETypes.dtSingletons | TIETypes.dtFuzzy;
            // Every member here (dtFunCall, dtFact and dtFuzzy) is also in IESlotTypesWithFuzzy,
            // but dtFuzzy is not in IESlotTypes.
            IEReparseTypes = TIETypes.dtFunCall | TIETypes.dtFact | TIETypes.dtFuzzy;
            // RuntimeHelpers.RunClassConstructor runs a type's static constructor if it has not
            // run yet and does nothing otherwise. These four calls therefore make sure System,
            // Classes, SysUtils and RSConstants are initialized, in this order, before Initialize
            // is called.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RSConstants).TypeHandle);
            // Called last, after every field above has been assigned and the four other types have
            // been initialized.
            IEConsts.Initialize();
        }
        /// <summary>
        /// Its body is empty. Calling it from outside the class still runs the static constructor
        /// first if the class is not yet initialized, and that assigns all the fields above.
        /// </summary>
        public static void Initialize() {
        }
    }
    
}
