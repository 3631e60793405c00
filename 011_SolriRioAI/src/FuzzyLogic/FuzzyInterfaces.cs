/*
 * Declares the contracts for fuzzy sets, fuzzy variables, an expression parser and the token
 * stream a parser returns, plus two holder structs and the delegate types for comparisons and
 * expression callbacks. A fuzzy variable holds a collection of named fuzzy sets and carries a
 * range, a defuzzification method, a parser and change events. Each fuzzy set links back to a
 * variable and a parser and stores its shape as indexed X and Y values. The parser turns strings
 * into variables and sets and prints them back. Parsing works with IFuzzyStreamToken values
 * grouped in an IFuzzyStreamTokenList. Most properties also have explicit Get and Set methods, and
 * BrowsableAttribute(false) keeps them out of property browsers.
 */
namespace SolriRio.AI.FuzzyLogic
{
    using SysUtils = Borland.Vcl.Units.SysUtils;
    using GStreams = SolriRio.Common.Units.GStreams;
    using Structures = SolriRio.Common.Units.Structures;
    using Math = System.Math;
    using Random = System.Random;
    using Classes = Borland.Vcl.Units.Classes;
    using Serialization = System.Runtime.Serialization;
    using ComponentModel = System.ComponentModel;
    using Design = System.ComponentModel.Design;
    using Drawing = System.Drawing;
    using CDrawing2D = System.Drawing.Drawing2D;
    using DrawingPrinting = System.Drawing.Printing;
    using Text = System.Text;
    using TextRegularExpressions = System.Text.RegularExpressions;
    using Threading = System.Threading;
    using Borland.Delphi;
    using Borland.Vcl;
    using SolriRio.Common;
    using SolriRio.Common.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A fuzzy parser interface.
    /// </summary>
    /// <remarks>Used to parse fuzzy expressions.</remarks>
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyInterfaces")]
    [Guid("7F0ED40B-4048-46BB-8EFB-DAB9532F6A54")]
    public interface IFuzzyParser
    {
        /// <summary>
        /// This overload returns a double and hands a set back through the ref parameter, so the
        /// caller's IFuzzySet reference can be replaced. The next overload returns the set
        /// directly.
        /// </summary>
        [return: TFzyFloat]
        double EvalFuzzyExpression([In] IFuzzyVariable Variable, [In] string Expression, ref IFuzzySet FuzzySet);
        IFuzzySet EvalFuzzyExpression([In] IFuzzyVariable Variable, [In] string Expression);
        IFuzzySet ParseFuzzySet([In] IFuzzyVariable Variable, [In] string AString);
        IFuzzyVariable ParseFuzzyVariable([In] string AString);
        /// <summary>
        /// DefaultParameterValue records false as the default for AsDefinition. A second overload
        /// prints a whole IFuzzyVariable instead of a set.
        /// </summary>
        string PrettyPrint([In] IFuzzySet FuzzySet, [DefaultParameterValue(false)] bool AsDefinition);
        string PrettyPrint([In] IFuzzyVariable FuzzyVariable);
    }

    /// <summary>
    /// A value-type wrapper around one TFuzzyVariable field. LayoutKind.Auto lets the runtime
    /// choose the field layout, so the struct cannot be marshaled to unmanaged code that expects a
    /// fixed layout.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct FuzzyVariableHolder
    {
        public TFuzzyVariable Variable;
    }

    /// <summary>
    /// The same wrapper, but it holds the interface form IFuzzyVariable instead of the class.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct FuzzyVariableIntfHolder
    {
        public IFuzzyVariable Variable;
    }

    /// <summary>
    /// A fuzzy set.
    /// </summary>
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyInterfaces")]
    [Guid("B5C057E4-FD60-4818-9641-B61A71B492CF")]
    public interface IFuzzySet : SolriRio.Common.ICloneable
    {
        /// <summary>
        /// CompatibilityIndex and InflectionPoint, like XMaximum and XMinimum below, have only
        /// getters on this interface. Callers read them but cannot assign them through an IFuzzySet
        /// reference.
        /// </summary>
        [return: TFzyFloat]
        double GetCompatibilityIndex();
        [TFzyFloat, BrowsableAttribute(false)]
        double CompatibilityIndex { [return: TFzyFloat] get; }
        [return: TFzyFloat]
        double GetInflectionPoint();
        [TFzyFloat, BrowsableAttribute(false)]
        double InflectionPoint { [return: TFzyFloat] get; }
        string GetExpression();
        [BrowsableAttribute(false)]
        string Expression { get; [param: In]set; }
        void SetExpression([In]string Value);
        string GetName();
        [BrowsableAttribute(false)]
        string Name { get; [param: In]set; }
        void SetName([In] string Value);
        TFuzzySetType GetSetType();
        [BrowsableAttribute(false)]
        TFuzzySetType SetType { get; [param: In]set; }
        void SetSetType([In]TFuzzySetType Value);
        /// <summary>
        /// X values are reachable through GetXValues and SetXValues and through the indexer, which
        /// IndexerName exposes as XValues to other .NET languages. Y values have no indexer here.
        /// They are reached only through GetYValues and SetYValues and the SpecialName get_YValues
        /// and set_YValues pair, which uses accessor-style names.
        /// </summary>
        [return: TFzyFloat]
        double GetXValues(int Index);
        [IndexerName("XValues"), BrowsableAttribute(false)]
        double this[int Index] { [return: TFzyFloat] get; [param: In] [param: TFzyFloat] set; }
        void SetXValues(int Index, [In, TFzyFloat] double Value);
        [return: TFzyFloat]
        double GetYValues(int Index);
        [SpecialName]
        [return: TFzyFloat]
        double get_YValues(int Index);
        void SetYValues(int Index, [In, TFzyFloat] double Value);
        [SpecialName]
        void set_YValues(int Index, [In, TFzyFloat] double Value);
        [return: TFzyFloat]
        double GetXMaximum();
        [TFzyFloat, BrowsableAttribute(false)]
        double XMaximum { [return: TFzyFloat] get; }
        [return: TFzyFloat]
        double GetXMinimum();
        [TFzyFloat, BrowsableAttribute(false)]
        double XMinimum { [return: TFzyFloat] get; }
        string ToString();
        [BrowsableAttribute(false)]
        string AsString { get; }
        string GetValuesToString();
        [BrowsableAttribute(false)]
        string ValuesToString { get; }
        /// <summary>
        /// Variable and Parser link a set to an IFuzzyVariable and an IFuzzyParser. Each has a
        /// property setter and a separate SetVariable or SetParser method, so both stay changeable
        /// after creation.
        /// </summary>
        IFuzzyVariable GetVariable();
        [BrowsableAttribute(false)]
        IFuzzyVariable Variable { get; [param: In]set; }
        IFuzzyParser GetParser();
        [BrowsableAttribute(false)]
        IFuzzyParser Parser { get; [param: In]set; }
        int GetIndex();
        [BrowsableAttribute(false)]
        int Index { get; [param: In]set; }
        void SetIndex([In]int Value);
        bool GetDefined();
        [BrowsableAttribute(false)]
        bool Defined { get; [param: In]set; }
        void SetDefined([In]bool Value);
        void SetParser([In]IFuzzyParser Value);
        void SetVariable([In]IFuzzyVariable Value);
        int GetCount();
        [BrowsableAttribute(false)]
        int Count { get; }
        /// <summary>
        /// Appends a fuzzy set to this fuzzy set.
        /// </summary>
        /// <param name="Source">The source fuzzy set to append.</param>
        void Append([In]IFuzzySet Source);
        /// <summary>
        /// Appends a part of a fuzzy set to this fuzzy set.
        /// </summary>
        /// <param name="Source">The source fuzzy set.</param>
        /// <param name="Index">The starting index to append.</param>
        /// <param name="Count">How many values to append.</param>
        void Append([In]IFuzzySet Source, int Index, int Count);
        /// <summary>
        /// Assigns the values and definition from one fuzzy set to this fuzzy set.
        /// </summary>
        /// <param name="Source">The source.</param>
        void AssignValues([In]IFuzzySet Source);
        /// <summary>
        /// Adds X and Y values to the fuzzy set.
        /// </summary>
        /// <param name="X">X value.</param>
        /// <param name="Y">Y value.</param>
        int Add([TFzyFloat] double X, [TFzyFloat] double Y);
        /// <summary>
        /// Begins an update/change of the fuzzy set.
        /// </summary>
        void BeginUpdate();
        /// <summary>
        /// BeginUpdate and EndUpdate, declared around these members, bracket a batch of changes.
        /// Call EndUpdate once for each BeginUpdate, and use try/finally so an exception in the
        /// batch does not skip it.
        /// </summary>
        void Clear();
        void Delete(int Index);
        /// <summary>
        /// Ends an update/change of the fuzzy set.
        /// </summary>
        void EndUpdate();
        int Insert(int Index, [TFzyFloat] double X, [TFzyFloat] double Y);
        void Expand(int NewCount);
        [return: TFzyFloat]
        double GetMaxValue();
        [return: TFzyFloat]
        double GetMinValue();
        /// <summary>
        /// SkipX and SkipY take a start Index, a value and an int Dir and return an index. The
        /// direction is passed as a number, not as an enum.
        /// </summary>
        int SkipX(int Index, [TFzyFloat] double X, int Dir);
        int SkipY(int Index, [TFzyFloat] double Y, int Dir);
        /// <summary>
        /// Gets degree of overlap with a "premise" fuzzy set.
        /// </summary>
        /// <param name="Match">A fuzzy set. Usually a fuzzy evidence or premise set.</param>
        [return: TFzyFloat]
        double GetCorrelationStrength([In]IFuzzySet Match);
        /// <summary>
        /// CorrelationStrength is a plain double, such as a value returned by
        /// GetCorrelationStrength. DefaultParameterValue records fcmMinimum as the method.
        /// </summary>
        IFuzzySet Correlate([TFzyFloat]double CorrelationStrength, [DefaultParameterValue(TFuzzyCorrelationMethod.fcmMinimum)] TFuzzyCorrelationMethod CorrelationMethod);
        /// <summary>
        /// Gets the fuzzy set that results from the inference between this fuzzy set and NewEvidence.
        /// </summary>
        /// <param name="NewEvidence">A new evidence or premise fuzzy set.</param>
        /// <param name="InferenceMethod">An inference and/or correlation method.</param>
        /// <param name="Unconditional">Unconditionally initializes the fuzzy set.</param>
        /// <returns>A resulting fuzzy set.</returns>
        IFuzzySet Infer([In]IFuzzySet NewEvidence, [DefaultParameterValue(TFuzzyInferenceMethod.fimMinMax)] TFuzzyInferenceMethod InferenceMethod, [DefaultParameterValue(false)] bool Unconditional);
        /// <summary>
        /// None of the Create methods return a value, so they act by changing this set. PI has one
        /// overload with explicit Left and Right and one with a Range around Center. The beta-curve
        /// creator has one overload without a Weight and one with it.
        /// </summary>
        void CreateCrispValue([In, TFzyFloat]double Value);
        [BrowsableAttribute(false), TFzyFloat]
        double DefuzzifyValue { [return: TFzyFloat] get; [param: In] [param: TFzyFloat] set; }
        void CreateTriangleFunctionValues([TFzyFloat]double Left, [TFzyFloat]double Middle, [TFzyFloat]double Right);
        void CreateCurveValues(int Num, [TFzyFloat]double Left, [TFzyFloat]double Right, [TFzyFloat]double InflectionPoint, bool Growth);
        void CreatePIFunctionValues(int Num, [TFzyFloat]double Left, [TFzyFloat]double Right, [TFzyFloat]double Center);
        void CreatePIFunctionValues(int Num, [TFzyFloat]double Range, [TFzyFloat]double Center);
        void CreateBetaCurveFunctionValues(int Num, [TFzyFloat]double Range, [TFzyFloat]double Center, [TFzyFloat]double InflectionPoint);
        void CreateBetaCurveFunctionValues(int Num, [TFzyFloat]double Range, [TFzyFloat]double Center, [TFzyFloat]double InflectionPoint, [TFzyFloat]double Weight);
        /// <summary>
        /// DegreeOfMembership maps one crisp input to a double. FuzzyEquals takes an object marked
        /// IInterface and returns a float, not a double like the other membership results.
        /// </summary>
        [return: TFzyFloat]
        double DegreeOfMembership([In, TFzyFloat]double Value);
        float FuzzyEquals([In][IInterface]object AValue);
        /// <summary>
        /// There are two hedge forms, and both return an IFuzzySet. One applies a TFuzzyHedge. The
        /// other applies a TBaseFuzzyHedge operation with an operand Value, and true is recorded as
        /// the default for ModifyY.
        /// </summary>
        IFuzzySet Hedge(TFuzzyHedge HedgeType);
        IFuzzySet Hedge(TBaseFuzzyHedge ModifyType, [TFzyFloat]double Value, [DefaultParameterValue(true)] bool ModifyY);
        /// <summary>
        /// Defuzzify, MeanOfMaxima and CenterOfGravity each return one double. The two named
        /// methods correspond to the two members of TDefuzzificationMethod, which IFuzzyVariable
        /// stores in DefuzzificationMethod.
        /// </summary>
        [return: TFzyFloat]
        double Defuzzify();
        [return: TFzyFloat]
        double MeanOfMaxima();
        [return: TFzyFloat]
        double CenterOfGravity();
        bool IsUndecidable();
        bool Intersects([In]IFuzzySet FuzzySet);
        IFuzzySet Intersection([In]IFuzzySet FuzzySet);
        IFuzzySet Intersection([In]IFuzzySet FuzzySet, TFuzzyOperation IntersectionType);
        /// <summary>
        /// Takes two segments, each given as a last point and a current point, and reports a point
        /// through ResultX and ResultY. These are ref, not out, so the caller must assign both
        /// before the call.
        /// </summary>
        bool LineSegmentIntersects([TFzyFloat]double Last1X, [TFzyFloat]double Last1Y, [TFzyFloat]double Current1X, [TFzyFloat]double Current1Y, [TFzyFloat]double Last2X, [TFzyFloat]double Last2Y, [TFzyFloat]double Current2X, [TFzyFloat]double Current2Y, [TFzyFloat]ref double ResultX, [TFzyFloat]ref double ResultY);
        IFuzzySet Union([In]IFuzzySet FuzzySet);
        IFuzzySet Union([In]IFuzzySet FuzzySet, TFuzzyOperation UnionType);
        IFuzzySet Normalize();
        /// <summary>
        /// Iterate and Operator take caller-supplied TIFuzzyComparison and TIFuzzyOperator values.
        /// Operator also takes an OperatorKeyword string beside the callback.
        /// </summary>
        bool Iterate([In]IFuzzySet FuzzySet, TIFuzzyComparison FuzzyOperator);
        IFuzzySet Operator([In]IFuzzySet FuzzySet, [In]string OperatorKeyword, TIFuzzyOperator FuzzyOperator);
        /// <summary>
        /// AlphaCutoff and Cutoff both take a threshold and a bool and return an IFuzzySet. The
        /// bool is StrongCutoff in one and CutValuesBelow in the other, so their arguments are not
        /// interchangeable.
        /// </summary>
        IFuzzySet AlphaCutoff([TFzyFloat]double CutOff, bool StrongCutoff);
        IFuzzySet Cutoff([TFzyFloat]double CutOff, bool CutValuesBelow);
        /// <summary>
        /// This Clone overload takes the IFuzzyVariable to use for the copy. It is separate from
        /// any Clone declared on SolriRio.Common.ICloneable.
        /// </summary>
        IFuzzySet Clone([In]IFuzzyVariable Variable);
        string GetComment();
        [BrowsableAttribute(false)]
        string Comment { get; [param: In]set; }
        void SetComment([In] string Value);
    }

    /// <summary>
    /// A fuzzy logic stream token interface.
    /// </summary>
    /// <remarks>
    /// Interface that enables a parser to return something <br /> during parsing in a fuzzy logic stream token.
    /// </remarks>
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyInterfaces")]
    [Guid("E86CEA84-8228-4C29-8F78-6B9728B01227")]
    public interface IFuzzyStreamToken : IBaseStreamToken, SolriRio.Common.ICloneable
    {
        /// <summary>
        /// A token can carry an interface value, an object value, a fuzzy set and a nested token
        /// list, each with a property and Get and Set methods. The IInterface attribute marks the
        /// object-typed members as interface references.
        /// </summary>
        [return: IInterface]
        object GetIntfValue();
        [IInterface, BrowsableAttribute(false)]
        object IntfValue { [return: IInterface] get; [param: In][param: IInterface] set; }
        IFuzzySet GetFuzzySetIntf();
        [BrowsableAttribute(false)]
        IFuzzySet FuzzySetIntf { get; [param: In]set; }
        IFuzzyStreamTokenList GetList();
        [BrowsableAttribute(false)]
        IFuzzyStreamTokenList List { get; [param: In]set; }
        [BrowsableAttribute(false)]
        object ObjValue { get; [param: In]set; }
        object GetObjValue();
        void SetFuzzySetIntf([In]IFuzzySet Value);
        void SetIntfValue([In][IInterface]object Value);
        void SetList([In]IFuzzyStreamTokenList Value);
        void SetObjValue([In]object Value);
    }

    /// <summary>
    /// A fuzzy logic stream token list interface.
    /// </summary>
    /// <remarks>Automatically returned in list form during parsing.</remarks>
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyInterfaces")]
    [Guid("FC119D38-7F42-433A-9E04-A0577D6E188C")]
    public interface IFuzzyStreamTokenList : IBaseStreamTokenList, SolriRio.Common.ICloneable
    {
        /// <summary>
        /// IndexerName exposes the indexer as Value to other .NET languages. The Equals below takes
        /// another token list and is an overload beside object.Equals.
        /// </summary>
        [BrowsableAttribute(false), IndexerName("Value")]
        IFuzzyStreamToken this[int Index] { get; [param: In]set; }
        bool Equals([In]IFuzzyStreamTokenList AList);
        int Add([In]IFuzzyStreamToken Item);
        IFuzzyStreamToken First();
        int IndexOf([In]IFuzzyStreamToken Item);
        void Insert(int Index, [In]IFuzzyStreamToken Item);
        IFuzzyStreamToken Last();
        void Append([In]IFuzzyStreamTokenList List);
        int Remove([In]IFuzzyStreamToken Item);
    }

    /// <summary>
    /// A fuzzy logic variable interface.
    /// </summary>
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyInterfaces")]
    [Guid("F749FF55-FFF4-4F92-9B6F-14568D174661")]
    public interface IFuzzyVariable : SolriRio.Common.ICloneable
    {
        /// <summary>
        /// DefuzzificationMethod, Minimum, Maximum, Threshold, Units, NumFunctionValues, Name and
        /// Comment are each read and written both as a property and through Get and Set methods
        /// declared further down.
        /// </summary>
        TDefuzzificationMethod GetDefuzzificationMethod();
        [BrowsableAttribute(false)]
        TDefuzzificationMethod DefuzzificationMethod { get; [param: In]set; }
        [return: TFzyFloat]
        double GetMaximum();
        [BrowsableAttribute(false), TFzyFloat]
        double Maximum { [return: TFzyFloat] get; [param: In] [param: TFzyFloat] set; }
        [return: TFzyFloat]
        double GetMinimum();
        [BrowsableAttribute(false), TFzyFloat]
        double Minimum { [return: TFzyFloat] get; [param: In] [param: TFzyFloat] set; }
        string GetName();
        [BrowsableAttribute(false)]
        string Name { get; [param: In]set; }
        /// <summary>
        /// Gets the object as a string.
        /// </summary>
        /// <returns>Object as a string.</returns>
        string ToString();
        [BrowsableAttribute(false)]
        string AsString { get; }
        string GetUnits();
        [BrowsableAttribute(false)]
        string Units { get; [param: In]set; }
        int GetNumFunctionValues();
        [BrowsableAttribute(false)]
        int NumFunctionValues { get; [param: In]set; }
        /// <summary>
        /// There are five event properties, all with accessors marked
        /// MethodImplOptions.Synchronized. OnChange uses TNotifyEvent, OnVariableChange uses
        /// TIFuzzyVariableEvent, and the other three use TIFuzzySetEvent.
        /// </summary>
        TNotifyEvent GetOnChange();
        [BrowsableAttribute(false)]
        TNotifyEvent OnChange { [MethodImpl(MethodImplOptions.Synchronized)]get; [MethodImpl(MethodImplOptions.Synchronized)][param: In]set; }
        TIFuzzyVariableEvent GetOnVariableChange();
        [BrowsableAttribute(false)]
        TIFuzzyVariableEvent OnVariableChange { [MethodImpl(MethodImplOptions.Synchronized)]get; [MethodImpl(MethodImplOptions.Synchronized)][param: In]set; }
        TIFuzzySetEvent GetOnFuzzySetChange();
        [BrowsableAttribute(false)]
        TIFuzzySetEvent OnFuzzySetChange { [MethodImpl(MethodImplOptions.Synchronized)]get; [MethodImpl(MethodImplOptions.Synchronized)][param: In]set; }
        IFuzzyParser GetParser();
        [BrowsableAttribute(false)]
        IFuzzyParser Parser { get; [param: In]set; }
        [return: TFzyFloat]
        double GetThreshold();
        [BrowsableAttribute(false), TFzyFloat]
        double Threshold { [return: TFzyFloat] get; [param: In] [param: TFzyFloat] set; }
        string GetComment();
        /// <summary>
        /// Gets or sets the comment string for the object.
        /// </summary>
        /// <value>The comment.</value>
        /// <returns>The comment</returns>
        [BrowsableAttribute(false)]
        string Comment { get; [param: In]set; }
        TIFuzzySetEvent GetOnFuzzySetAdded();
        [BrowsableAttribute(false)]
        TIFuzzySetEvent OnFuzzySetAdded { [MethodImpl(MethodImplOptions.Synchronized)]get; [MethodImpl(MethodImplOptions.Synchronized)][param: In]set; }
        TIFuzzySetEvent GetOnFuzzySetDeleted();
        [BrowsableAttribute(false)]
        TIFuzzySetEvent OnFuzzySetDeleted { [MethodImpl(MethodImplOptions.Synchronized)]get; [MethodImpl(MethodImplOptions.Synchronized)][param: In]set; }
        void SetOnFuzzySetAdded([In]TIFuzzySetEvent Value);
        void SetOnFuzzySetDeleted([In]TIFuzzySetEvent Value);
        void SetComment([In]string Value);
        void SetParser([In]IFuzzyParser Value);
        /// <summary>
        /// Sets the defuzzification method.
        /// </summary>
        /// <param name="Value">A defuzzification method.</param>
        void SetDefuzzificationMethod([In]TDefuzzificationMethod Value);
        void SetMaximum([In, TFzyFloat]double Value);
        void SetMinimum([In, TFzyFloat]double Value);
        void SetName([In]string Value);
        void SetUnits([In]string Value);
        void SetNumFunctionValues([In]int Value);
        void SetOnChange([In]TNotifyEvent Value);
        void SetOnVariableChange([In]TIFuzzyVariableEvent Value);
        void SetOnFuzzySetChange([In]TIFuzzySetEvent Value);
        void SetThreshold([In, TFzyFloat]double Value);
        /// <summary>
        /// AssertRule takes four sets named Premise, NewEvidence, Matching and OldEvidence and
        /// returns one IFuzzySet.
        /// </summary>
        IFuzzySet AssertRule([In]IFuzzySet Premise, [In]IFuzzySet NewEvidence, [In]IFuzzySet Matching, [In]IFuzzySet OldEvidence);
        int GetCount();
        [BrowsableAttribute(false)]
        int Count { get; }
        /// <summary>
        /// Sets are reached by position through GetFuzzySet or the indexer exposed as FuzzySet.
        /// They are reached by name through GetFuzzySetByName or get_FuzzySetByName.
        /// ContainsFuzzySet also takes a name but returns an IFuzzySet, not a bool.
        /// </summary>
        IFuzzySet GetFuzzySet(int Index);
        [IndexerName("FuzzySet"), BrowsableAttribute(false)]
        IFuzzySet this[int Index] { get; }
        IFuzzySet GetFuzzySetByName(string Index);
        [SpecialName]
        IFuzzySet get_FuzzySetByName(string Index);
        void Add([In]IFuzzySet FuzzySet);
        /// <summary>
        /// Add has two forms. One takes an existing set and returns nothing. The other takes only a
        /// name and returns an IFuzzySet.
        /// </summary>
        IFuzzySet Add([In]string Name);
        void AssignFuzzySets([In]IFuzzyVariable Source);
        void BeginUpdate();
        void Clear();
        IFuzzySet ContainsFuzzySet([In]string Name);
        void Remove([In]IFuzzySet FuzzySet);
        void EndUpdate();
        /// <summary>
        /// FuzzySetChanged takes the set that changed. The OnFuzzySetChange event has the matching
        /// TIFuzzySetEvent type.
        /// </summary>
        void FuzzySetChanged([In]IFuzzySet FuzzySet);
    }

    /// <summary>
    /// Compares two points, (X1, Y1) and (X2, Y2), and returns a bool. This delegate and the next
    /// three carry the FuzzyLogic unit name rather than FuzzyInterfaces.
    /// </summary>
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyLogic")]
    public delegate bool TFuzzyComparison([TFzyFloat]double X1, [TFzyFloat]double Y1, [TFzyFloat]double X2, [TFzyFloat]double Y2);

    /// <summary>
    /// Handles a named function over a token list. Result and Handled are ref, so a handler can
    /// write both back to the caller.
    /// </summary>
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyLogic")]
    public delegate void TCalcFuzzyFunctionEvent(object Sender, string FuncName, IFuzzyStreamTokenList List, ref TFuzzySet Result, ref bool Handled);

    /// <summary>
    /// Has the same shape as TCalcFuzzyFunctionEvent, but the result is an IFuzzySet instead of a
    /// TFuzzySet.
    /// </summary>
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyLogic")]
    public delegate void TCalcFuzzyIntfFunctionEvent(object Sender, string FuncName, IFuzzyStreamTokenList List, ref IFuzzySet Result, ref bool Handled);

    /// <summary>
    /// Receives a variable and an expression string and writes a TFuzzySet back through the ref
    /// Result.
    /// </summary>
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyLogic")]
    public delegate void TFuzzyExpressionEvent(object Sender, TFuzzyVariable FuzzyVariable, string Expression, ref TFuzzySet Result);
}
