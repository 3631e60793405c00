namespace SolriRio.AI.Inference
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using SolriRio.AI.FuzzyLogic;
    using SolriRio.Common;

    /// <summary>
    /// A user defined function callable from rules, carrying bounds on its argument count and a
    /// list of helper reasoners it has been attached to.
    /// </summary>
    [GuidAttribute("2D42CCDD-D296-11D3-B9BB-00C04F8EDA5F"),
     TUnitNameAttribute("SolriRio.AI.Inference.IEInterfaces")]
    public interface IUserFunction
    {
        /// <summary>
        /// Takes the reasoner so the text can be produced in that reasoner's own syntax rather than
        /// a generic form.
        /// </summary>
        string ToString([In]IReasoner Reasoner);

        //Adds this user defined function to all helper reasoners.;
        int AddReasoner([In]IReasoner AReasoner);

        //Procedure Clear removes all helpers reasoners from the user defined function.;
        void ClearReasoners();

        //Procedure Delete removes the ith helper reasoner from the user defined function.;
        void DeleteReasoner(int Index);

        //Procedure Delete removes the AReasoner helper reasoner from the user defined function.;
        void DeleteReasoner([In]IReasoner AReasoner);

        //Function IndexOf returns the index of the AReasoner helper reasoner.;
        int IndexOfReasoner([In]IReasoner AReasoner);

        //Function Call calls the function call and returns any result in result.;
        void Call([In]IFunCall FunCall, object Context, ref IIEValue Result);

        /// <summary>
        /// Together with GetMinArgumentCount, these bound the number of arguments a call may pass;
        /// callers should keep the minimum no greater than the maximum.
        /// </summary>
        int GetMaxArgumentCount();
        [System.ComponentModel.BrowsableAttribute(false)]
        int MaxArgumentCount { get; [param: In] set; }

        int GetMinArgumentCount();
        [System.ComponentModel.BrowsableAttribute(false)]
        int MinArgumentCount { get; [param: In] set; }

        //MaxArgumentCount holds the maximum number of parameters the user defined function can have.;
        void SetMaxArgumentCount([In]int Value);

        //MinArgumentCount holds the minimum number of parameters the user defined function must have.;
        void SetMinArgumentCount([In]int Value);

        /// <summary>
        /// Index runs from zero to ReasonerCount minus one.
        /// </summary>
        IReasoner GetReasoner(int Index);

        [IndexerName("Reasoner")]
        [System.ComponentModel.BrowsableAttribute(false)]
        IReasoner this[int Index] 
        {
            get;
        }
        int GetReasonerCount();

        [System.ComponentModel.BrowsableAttribute(false)]
        int ReasonerCount { get; }

        //Reasoners is an indexed list containing any helper reasoners of the user defined function.;
        //ReasonerCount contains the size of the list contained in Reasoners.;

        string GetArgumentString();

        [System.ComponentModel.BrowsableAttribute(false)]
        string ArgumentString { get; [param: In] set; }

        string GetComment();

        [System.ComponentModel.BrowsableAttribute(false)]
        string Comment { get; [param: In] set; }
        /// <summary>
        /// The TIEName attribute marks the value as an engine identifier, so the name should follow
        /// the same rules as other construct names.
        /// </summary>
        [return: TIEName]
        string GetFunctionName();

        [System.ComponentModel.BrowsableAttribute(false)]
        [TIEName]
        string FunctionName { [return: TIEName] get; [param: In][param: TIEName] set; }

        //ArgumentString holds textual description of the user defined function.;
        void SetArgumentString([In]string Value);
        //Comment returns any stored user comment about the user defined function.;
        void SetComment([In]string Value);
        //FunctionName returns the name of the user defined function.;
        void SetFunctionName([In][TIEName]string Value);
    }
    

    /// <summary>
    /// Converts between text and singleton lists in both directions, so text fed back from
    /// PrettyPrint should parse to an equal list.
    /// </summary>
    [GuidAttribute("F7B83CA0-9745-4115-9CFA-23C21B4AEFAE"),
     TUnitNameAttribute("SolriRio.AI.Inference.IEInterfaces")]
    public interface ISingletonsParser
    {
        //ParseSingletons returns singletons corresponding to AString.; 
        ISingletonsVector ParseSingletons([In]string AString);

        //PrettyPrint creates the textual equivalent of Singletons.; 
        string PrettyPrint([In]ISingletonsVector Singletons);
    }

    //TFactEvent is called when any Sender generates a fact.;
    [TUnitNameAttribute("SolriRio.AI.Inference.IEFacts")]
    public delegate void TFactEvent(object Sender, IFact Fact);

    //TFactTemplateEvent is an event associated with fact templates.;
    [TUnitNameAttribute("SolriRio.AI.Inference.IEFacts")]
    public delegate void TFactTemplateEvent(object Sender, IFactTemplate Template);

    //TFactCombineEvent is an event associated with combining two facts.;
    [TUnitNameAttribute("SolriRio.AI.Inference.IEFacts")]
    public delegate void TFactCombineEvent(object Sender, IFact Fact1, IFact Fact2, ref bool Done);

    //TCallType indicates the kind of call made in the rete network.;
    [TUnitNameAttribute("SolriRio.AI.Inference.ReteNetwork")]
    public enum TCallType : byte
    {
        /// <summary>
        /// The side of a rete node a call arrives from, or a single input, or an activation of the
        /// rule.
        /// </summary>
        ctLeft,
        ctRight,
        ctSingle,
        ctActivate,
    }

    //TConstructWatch specifies the debugging information to generate.;
    [TUnitNameAttribute("SolriRio.AI.Inference.IEConsts")]
    public enum TConstructWatch : byte
    {
        /// <summary>
        /// Single watch kinds; TConstructWatches holds the flag form used to combine them.
        /// </summary>
        cwActivation,
        cwFact,
        cwRule,
        cwCompilation,
        cwStatistics,
    }

    //TConstructWatches is a set of TConstructWatch values.;
    [Serializable]
    [TSetElementTypeAttribute(typeof(TConstructWatch))]
    [TUnitNameAttribute("SolriRio.AI.Inference.IEConsts")]
    [Flags]
    public enum TConstructWatches : byte
    {
        /// <summary>
        /// Each member is a distinct bit, so values can be combined; for example, fact and rule
        /// tracing together is 2 or 4, giving 6.
        /// </summary>
        cwActivation = 1,
        cwFact = 2,
        cwRule = 4,
        cwCompilation = 8,
        cwStatistics = 16,
    }

    //TCreateFuzzyShapeFunctionType indicates the types of domain functions available to a fuzzy interpretive function.;
    [TUnitNameAttribute("SolriRio.AI.Inference.FuzzyLogicPackage")]
    public enum TCreateFuzzyShapeFunctionType : byte
    {
        /// <summary>
        /// Shape chosen when a fuzzy domain function builds a membership curve.
        /// </summary>
        fsGrowthShape,
        fsDeclineShape,
        fsPIShape,
        fsTriangleShape,
        fsBetaShape,
    }
    

    //TDateTimeStringFunctionType indicates the type of conversion between date/time and strings.;
    [TUnitNameAttribute("SolriRio.AI.Inference.MiscPackage")]
    public enum TDateTimeStringFunctionType : byte
    {
        /// <summary>
        /// Members starting with Str parse text into date or time values; members ending with Str
        /// format them as text.
        /// </summary>
        dtsStrDateTime,
        dtsStrDate,
        dtsStrTime,
        dtsDateTimeStr,
        dtsDateStr,
        dtsTimeStr,
        dtsDateTimeStrFormat,
    }
    

    //TDecodeDateTimeFunctionType indicates the type of decoding to use in SyntheticFunction.;
    [TUnitNameAttribute("SolriRio.AI.Inference.MiscPackage")]
    public enum TDecodeDateTimeFunctionType : byte
    {
        /// <summary>
        /// Selects the single date or time component that decoding returns.
        /// </summary>
        ddtYear,
        ddtMonth,
        ddtDay,
        ddtHour,
        ddtMinute,
        ddtSecond,
        ddtMillisecond,
    }
    

    //TDefuzzifyFunctionType indicates the type of defuzzifying functions.;
    [TUnitNameAttribute("SolriRio.AI.Inference.FuzzyLogicPackage")]
    public enum TDefuzzifyFunctionType : byte
    {
        /// <summary>
        /// Method used to reduce a fuzzy set to one crisp value.
        /// </summary>
        dftMoment,
        dftMaximum,
        dftUndecidable,
        dftCompatibilityIndex,
    }
   

    //TDuplicateConstructs indicates what action to do when adding duplicate constructs.;
    [TUnitNameAttribute("SolriRio.AI.Inference.IEConsts")]
    public enum TDuplicateConstructs : byte
    {
        /// <summary>
        /// Applied when a construct with an existing name is added: replace it, keep the old one,
        /// or report an error.
        /// </summary>
        dcOverwrite,
        dcIgnore,
        dcError,
    }
    

    //TEncodeDateTimeFunctionType indicates the type of encoding.;
    [TUnitNameAttribute("SolriRio.AI.Inference.MiscPackage")]
    public enum TEncodeDateTimeFunctionType : byte
    {
        edtDate,
        edtTime,
    }

    //TErrorHandling indicates when to raise error messages.;
    [TUnitNameAttribute("SolriRio.AI.Inference.IEConsts")]
    public enum TErrorHandling : byte
    {
        /// <summary>
        /// Either raise each error as it is found, or collect them all and raise them together once
        /// processing finishes.
        /// </summary>
        ehRaiseImmediate,
        ehRaiseAllAtEnd,
    }
    //TFunctionPackage indicates with Inference Engine function package to use.;
    [TUnitNameAttribute("SolriRio.AI.Inference.InferenceEngine")]
    public enum TFunctionPackage : byte
    {
        /// <summary>
        /// Names one group of built in functions that the engine can load.
        /// </summary>
        pStandard,
        pPredicate,
        pMath,
        pMiscellaneous,
        pString,
        pObject,
        pTrigonometry,
        pBusiness,
        pFuzzyLogic
    }
}
