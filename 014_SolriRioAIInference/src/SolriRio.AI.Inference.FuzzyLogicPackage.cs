/*
 * Exposes fuzzy-set operations and fuzzy engine settings as user functions of the inference
 * engine. Each class is a TIEUserFunction with a mode enum that decides both its metadata (comment
 * text, argument pattern, argument counts) and what Call does. Renaming a function to one of the
 * resource-loaded names switches its mode through SetFunctionName, which assigns the mode property
 * and so rebuilds the metadata. TFuzzyOperationFunction folds two or more fuzzy sets by union or
 * intersection, and in its X modes takes the operation from its first argument. The three TRW
 * classes read a setting on the TInferenceEngine found in the call context, overwrite it in their
 * set mode, and return the value that was in force before the call.
 */
using SolriRio.AI.Inference.Units;
using DelphiSystem = Borland.Delphi.Units.System;

namespace SolriRio.AI.Inference
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SolriRio.Common;
    using SolriRio.Common.Units;
    using SolriRio.AI.FuzzyLogic;
    using SolriRio.AI.FuzzyLogic.Units;
    [TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
    public partial class TFuzzyOperationFunction : TIEUserFunction
    {
        /// <summary>
        /// Current mode. Call reads it to choose union or intersection and to decide whether the
        /// first argument names the operation.
        /// </summary>
        internal TFuzzyOperationFunctionType FFuzzyOperationFunctionType;
        
        /// <summary>
        /// Stores the mode, then rebuilds the metadata: the comment from a resource string and the
        /// current FunctionName, the argument pattern, and the minimum count. The X modes need 3
        /// arguments instead of 2 because their first argument is the operation name. The maximum
        /// is set in InitMetaData. An enum value outside these four cases only stores the field.
        /// </summary>
        internal void SetFuzzyOperationFunctionType([In] TFuzzyOperationFunctionType Value)
        {
            FFuzzyOperationFunctionType = Value;
            // The comment embeds FunctionName as it is when the mode is set, so a later rename
            // refreshes it only if the mode is assigned again.
            switch(FuzzyOperationFunctionType)
            {
                case TFuzzyOperationFunctionType.fofFuzzyUnion:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyUnionComment"), FunctionName });
                    ArgumentString = " <fuzzy-value-expression> <fuzzy-value-expression>+";
                    SetMinArgumentCount(2);
                    break;
                case TFuzzyOperationFunctionType.fofFuzzyUnionX:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyUnionXComment"), FunctionName });
                    ArgumentString = " <fuzzy-union-type-expression> <fuzzy-value-expression> <fuzzy-value-expression>+";
                    SetMinArgumentCount(3);
                    break;
                case TFuzzyOperationFunctionType.fofFuzzyIntersection:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyIntersectionComment"), FunctionName });
                    ArgumentString = " <fuzzy-value-expression> <fuzzy-value-expression>+";
                    SetMinArgumentCount(2);
                    break;
                case TFuzzyOperationFunctionType.fofFuzzyIntersectionX:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyIntersectionXComment"), FunctionName });
                    ArgumentString = " <fuzzy-intersection-type-expression> <fuzzy-value-expression> <fuzzy-value-expression>+";
                    SetMinArgumentCount(3);
                    break;
            }
        }
        
        /// <summary>
        /// Runs FuzzyLogicPackage's static initialisation before any member of this class runs.
        /// </summary>
        static TFuzzyOperationFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FuzzyLogicPackage).TypeHandle);
        }

        /// <summary>
        /// Assigning the property goes through the setter and refreshes the metadata. Writing the
        /// backing field directly, as the parameterless constructor does, leaves the metadata
        /// unchanged.
        /// </summary>
        [DefaultValue((short)0), Browsable(true)]
        public TFuzzyOperationFunctionType FuzzyOperationFunctionType
        {
            get { return FFuzzyOperationFunctionType; }
            [param: In]
            set { SetFuzzyOperationFunctionType(value); }
        }

        
        public TFuzzyOperationFunction() : 
                base()
        {
            // The field is written directly, so no comment or argument counts are set for this
            // mode here. SetFunctionName maps the union name assigned on the next line to
            // fofFuzzyUnion.
            FFuzzyOperationFunctionType = TFuzzyOperationFunctionType.fofFuzzyUnionX;
            FunctionName = DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyUnionFunctionName");
        }
        
        /// <summary>
        /// Sets no mode of its own. The field keeps its default until a mode is assigned through
        /// the property, for example by SetFunctionName.
        /// </summary>
        public TFuzzyOperationFunction([TIEName] string AName) : 
                base(AName)
        {
        }
        
        public override void InitMetaData()
        {
            base.InitMetaData();
            // Lifts the upper bound on arguments, so any number of sets beyond the required ones
            // can be folded in Call.
            SetMaxArgumentCount(Int32.MaxValue);
        }
        
        /// <summary>
        /// Collects the operation (X modes only) and the first set, then folds every later argument
        /// into it, left to right. Each argument is turned into a fuzzy set by
        /// IEHelperFunctions.GetFuzzySetFromValue.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            int I;
            string SBuffer;
            TFuzzyOperation IOp = 0;
            IFuzzySet RetVal;
            switch(FuzzyOperationFunctionType)
            {
                case TFuzzyOperationFunctionType.fofFuzzyUnionX:
                case TFuzzyOperationFunctionType.fofFuzzyIntersectionX:
                    // In the X modes the first argument must resolve to an atom that names a fuzzy
                    // operation. IsFuzzyOperation returns whether it does and writes the chosen
                    // operation into IOp.
                    if(!FuzzyConsts.IsFuzzyOperation(FunCall[0].Resolve(Context).AsAtom, ref IOp))
                    {
                        // Builds the list of accepted names for the error message from
                        // FuzzyOperationNames indices 0 through 6. Names are comma separated and
                        // the last gets "or ", so names a to g read "a, b, c, d, e, f, or g".
                        SBuffer = "";
                        int OpIndex = 0;
                        do
                        {
                            if(OpIndex == 6)
                                SBuffer = SBuffer + "or " + FuzzyConsts.FuzzyOperationNames[OpIndex];
                            else
                                SBuffer = SBuffer + FuzzyConsts.FuzzyOperationNames[OpIndex] + ", ";
                            OpIndex++;
                        }
                        while (OpIndex != 7);
                        // The message carries the rejected atom, this function's name and the
                        // accepted list. The first argument is resolved again here to fill it in.
                        throw new EIEException(SysUtils.Format(DelphiSystem.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SInvalidIEFuzzyOperation"), new object[] { FunCall[0].Resolve(Context).AsAtom, FunctionName, SBuffer }));
                    }
                    // The first set comes right after the operation argument, so folding starts at
                    // index 2.
                    RetVal = IEHelperFunctions.GetFuzzySetFromValue(FunCall[1], Context);
                    I = 2;
                    break;
                default:
                    // The plain modes pass the zero value of TFuzzyOperation to Union and
                    // Intersection.
                    IOp = 0;
                    RetVal = IEHelperFunctions.GetFuzzySetFromValue(FunCall[0], Context);
                    I = 1;
                    break;
            }
            // Left fold. With sets A, B, C the result is (A ∪ B) ∪ C, or (A ∩ B) ∩ C for
            // intersection, and each step uses the same IOp. With exactly the minimum argument
            // count the loop runs once.
            for(int Limit = FunCall.ArgumentCount - 1; I <= Limit; I++)
                switch(FuzzyOperationFunctionType)
                {
                    case TFuzzyOperationFunctionType.fofFuzzyUnion:
                    case TFuzzyOperationFunctionType.fofFuzzyUnionX:
                        RetVal = RetVal.Union(IEHelperFunctions.GetFuzzySetFromValue(FunCall[I], Context), IOp);
                        break;
                    case TFuzzyOperationFunctionType.fofFuzzyIntersection:
                        RetVal = RetVal.Intersection(IEHelperFunctions.GetFuzzySetFromValue(FunCall[I], Context), IOp);
                        break;
                    case TFuzzyOperationFunctionType.fofFuzzyIntersectionX:
                        RetVal = RetVal.Intersection(IEHelperFunctions.GetFuzzySetFromValue(FunCall[I], Context), IOp);
                        break;
                }
            // Wraps the final fuzzy set as the function's return value.
            Result = new TIEValue(RetVal);
        }
        
        /// <summary>
        /// Does nothing when the name is unchanged. Otherwise it renames through the base, compares
        /// the new name ordinally with the four resource names, and assigns the matching mode
        /// through the property, which rebuilds the metadata. An unmatched name keeps the current
        /// mode.
        /// </summary>
        protected internal override void SetFunctionName([In, TIEName] string Value)
        {
            if(string.CompareOrdinal(FunctionName, Value) != 0)
            {
                base.SetFunctionName(Value);
                if(string.CompareOrdinal(FunctionName, DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyUnionFunctionName")) == 0)
                    FuzzyOperationFunctionType = TFuzzyOperationFunctionType.fofFuzzyUnion;
                else if(string.CompareOrdinal(FunctionName, DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyUnionXFunctionName")) == 0)
                    FuzzyOperationFunctionType = TFuzzyOperationFunctionType.fofFuzzyUnionX;
                else if(string.CompareOrdinal(FunctionName, DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyIntersectionFunctionName")) == 0)
                    FuzzyOperationFunctionType = TFuzzyOperationFunctionType.fofFuzzyIntersection;
                else if(string.CompareOrdinal(FunctionName, DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyIntersectionXFunctionName")) == 0)
                    FuzzyOperationFunctionType = TFuzzyOperationFunctionType.fofFuzzyIntersectionX;
            }
        }
    }
    [TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
    public partial class TRWFuzzyAutoTerms : TIEUserFunction
    {
        /// <summary>
        /// Mode that decides whether a call only reads the engine's FuzzyAutoTerms flag or also
        /// writes it.
        /// </summary>
        internal TRWFuzzyAutoTermsType FRWFuzzyAutoTermsType;
        
        /// <summary>
        /// The get mode takes exactly zero arguments. The set mode takes exactly one boolean
        /// expression. The comment is formatted with the current FunctionName.
        /// </summary>
        internal void SetRWFuzzyAutoTermsType([In] TRWFuzzyAutoTermsType Value)
        {
            FRWFuzzyAutoTermsType = Value;
            switch(RWFuzzyAutoTermsType)
            {
                case TRWFuzzyAutoTermsType.fatGetFuzzyAutoTerms:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetFuzzyAutoTermsComment"), FunctionName });
                    ArgumentString = " ";
                    SetMaxArgumentCount(0);
                    SetMinArgumentCount(0);
                    break;
                case TRWFuzzyAutoTermsType.fatSetFuzzyAutoTerms:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:SetFuzzyAutoTermsComment"), FunctionName });
                    ArgumentString = " <boolean-expression> ";
                    SetMaxArgumentCount(1);
                    SetMinArgumentCount(1);
                    break;
            }
        }
        
        /// <summary>
        /// Runs FuzzyLogicPackage's static initialisation before any member of this class runs.
        /// </summary>
        static TRWFuzzyAutoTerms()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FuzzyLogicPackage).TypeHandle);
        }

        /// <summary>
        /// Assigning the property goes through the setter, which refreshes the comment and the
        /// argument limits.
        /// </summary>
        [DefaultValue((short)0), Browsable(true)]
        public TRWFuzzyAutoTermsType RWFuzzyAutoTermsType
        {
            get { return FRWFuzzyAutoTermsType; }
            [param: In]
            set { SetRWFuzzyAutoTermsType(value); }
        }

        
        public TRWFuzzyAutoTerms() : 
                base()
        {
            // The field is written directly, so no metadata is built here. The name assigned next
            // is mapped to fatGetFuzzyAutoTerms by SetFunctionName.
            FRWFuzzyAutoTermsType = TRWFuzzyAutoTermsType.fatSetFuzzyAutoTerms;
            FunctionName = DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetFuzzyAutoTermsFunctionName");
        }
        
        /// <summary>
        /// Sets no mode itself. The field stays at its default until a mode is assigned through the
        /// property.
        /// </summary>
        public TRWFuzzyAutoTerms([TIEName] string AName) : 
                base(AName)
        {
        }
        
        /// <summary>
        /// The result is taken before any change, so the set form returns the previous flag. A get
        /// call never touches FunCall.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            Result = ((TInferenceEngine)(object)(Context.Engine)).FuzzyAutoTerms ? IEValue.FCTrue : IEValue.FCFalse;
            if(RWFuzzyAutoTermsType == TRWFuzzyAutoTermsType.fatSetFuzzyAutoTerms)
                ((object)Context.Engine as TInferenceEngine).FuzzyAutoTerms = FunCall[0].Resolve(Context).Equals(IEValue.FCTrue);
        }
        
        /// <summary>
        /// Renames only on a real change, then picks the get or set mode by ordinal comparison with
        /// the two resource names. Any other name keeps the current mode.
        /// </summary>
        protected internal override void SetFunctionName([In, TIEName] string Value)
        {
            if(string.CompareOrdinal(FunctionName, Value) != 0)
            {
                base.SetFunctionName(Value);
                if(string.CompareOrdinal(FunctionName, DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetFuzzyAutoTermsFunctionName")) == 0)
                    RWFuzzyAutoTermsType = TRWFuzzyAutoTermsType.fatGetFuzzyAutoTerms;
                else if(string.CompareOrdinal(FunctionName, DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:SetFuzzyAutoTermsFunctionName")) == 0)
                    RWFuzzyAutoTermsType = TRWFuzzyAutoTermsType.fatSetFuzzyAutoTerms;
            }
        }
    }
    [TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
    public partial class TRWFuzzyThresholdFunction : TIEUserFunction
    {
        /// <summary>
        /// Mode that decides whether a call only reads the engine's FuzzyEqualsThreshold or also
        /// replaces it.
        /// </summary>
        internal TRWFuzzyThresholdFunctionType FRWFuzzyThresholdFunctionType;
        
        /// <summary>
        /// The get mode takes exactly zero arguments. The set mode takes exactly one numeric
        /// expression. The comment embeds the current FunctionName.
        /// </summary>
        internal void SetRWFuzzyThresholdFunctionType([In] TRWFuzzyThresholdFunctionType Value)
        {
            FRWFuzzyThresholdFunctionType = Value;
            switch(RWFuzzyThresholdFunctionType)
            {
                case TRWFuzzyThresholdFunctionType.ftfGetFuzzyThreshold:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetFuzzyThresholdComment"), FunctionName });
                    ArgumentString = " ";
                    SetMaxArgumentCount(0);
                    SetMinArgumentCount(0);
                    break;
                case TRWFuzzyThresholdFunctionType.ftfSetFuzzyThreshold:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:SetFuzzyThresholdComment"), FunctionName });
                    ArgumentString = " <numeric-expression> ";
                    SetMaxArgumentCount(1);
                    SetMinArgumentCount(1);
                    break;
            }
        }
        
        /// <summary>
        /// Runs FuzzyLogicPackage's static initialisation before any member of this class runs.
        /// </summary>
        static TRWFuzzyThresholdFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FuzzyLogicPackage).TypeHandle);
        }

        [DefaultValue((short)0), Browsable(true)]
        public TRWFuzzyThresholdFunctionType RWFuzzyThresholdFunctionType
        {
            get { return FRWFuzzyThresholdFunctionType; }
            [param: In]
            set { SetRWFuzzyThresholdFunctionType(value); }
        }

        
        public TRWFuzzyThresholdFunction() : 
                base()
        {
            // The field is written directly, so no metadata is built here. SetFunctionName maps
            // the name assigned next to ftfGetFuzzyThreshold.
            FRWFuzzyThresholdFunctionType = TRWFuzzyThresholdFunctionType.ftfSetFuzzyThreshold;
            FunctionName = DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetFuzzyThresholdFunctionName");
        }
        
        public TRWFuzzyThresholdFunction([TIEName] string AName) : 
                base(AName)
        {
        }
        
        /// <summary>
        /// Returns the threshold as it was before the call, cast to double. In set mode the numeric
        /// argument is narrowed to float first, so NaN raises OverflowException, and so does a
        /// finite double beyond float range, such as 1e300, which becomes infinity. The throw comes
        /// before the assignment, so the engine keeps its old threshold in that case.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            Result = new TIEValue((double)((TInferenceEngine)(object)(Context.Engine)).FuzzyEqualsThreshold);
            float AValue;
            if(RWFuzzyThresholdFunctionType == TRWFuzzyThresholdFunctionType.ftfSetFuzzyThreshold)
            {
                AValue = (float)FunCall[0].Resolve(Context).AsNumeric;
                if(float.IsNaN(AValue) || float.IsInfinity(AValue))
                    throw new OverflowException();
                ((object)Context.Engine as TInferenceEngine).FuzzyEqualsThreshold = AValue;
            }
        }
        
        /// <summary>
        /// Renames only on a real change, then chooses the get or set mode by ordinal comparison
        /// with the two resource names. An unmatched name keeps the current mode.
        /// </summary>
        protected internal override void SetFunctionName([In, TIEName] string Value)
        {
            if(string.CompareOrdinal(FunctionName, Value) != 0)
            {
                base.SetFunctionName(Value);
                if(string.CompareOrdinal(FunctionName, DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetFuzzyThresholdFunctionName")) == 0)
                    RWFuzzyThresholdFunctionType = TRWFuzzyThresholdFunctionType.ftfGetFuzzyThreshold;
                else if(string.CompareOrdinal(FunctionName, DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:SetFuzzyThresholdFunctionName")) == 0)
                    RWFuzzyThresholdFunctionType = TRWFuzzyThresholdFunctionType.ftfSetFuzzyThreshold;
            }
        }
    }
    [TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
    public partial class TRWActivationThresholdFunction : TIEUserFunction
    {
        /// <summary>
        /// Mode that decides whether a call only reads the engine's MinActivationStrength or also
        /// replaces it.
        /// </summary>
        internal TRWActivationThresholdFunctionType FRWActivationThresholdFunctionType;
        
        /// <summary>
        /// The get mode takes exactly zero arguments. The set mode takes exactly one numeric
        /// expression. The comment text is rebuilt with the current FunctionName.
        /// </summary>
        internal void SetRWActivationThresholdFunctionType([In] TRWActivationThresholdFunctionType Value)
        {
            FRWActivationThresholdFunctionType = Value;
            switch(RWActivationThresholdFunctionType)
            {
                case TRWActivationThresholdFunctionType.atfGetActivationThreshold:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetActivationThresholdComment"), FunctionName });
                    ArgumentString = " ";
                    SetMaxArgumentCount(0);
                    SetMinArgumentCount(0);
                    break;
                case TRWActivationThresholdFunctionType.atfSetActivationThreshold:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:SetActivationThresholdComment"), FunctionName });
                    ArgumentString = " <numeric-expression> ";
                    SetMaxArgumentCount(1);
                    SetMinArgumentCount(1);
                    break;
            }
        }
        
        /// <summary>
        /// Runs FuzzyLogicPackage's static initialisation before any member of this class runs.
        /// </summary>
        static TRWActivationThresholdFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FuzzyLogicPackage).TypeHandle);
        }

        [DefaultValue((short)0), Browsable(true)]
        public TRWActivationThresholdFunctionType RWActivationThresholdFunctionType
        {
            get { return FRWActivationThresholdFunctionType; }
            [param: In]
            set { SetRWActivationThresholdFunctionType(value); }
        }

        
        public TRWActivationThresholdFunction() : 
                base()
        {
            // The field is written directly, so the metadata stays unset until a mode is assigned
            // through the property. SetFunctionName maps the name below to
            // atfGetActivationThreshold.
            FRWActivationThresholdFunctionType = TRWActivationThresholdFunctionType.atfSetActivationThreshold;
            FunctionName = DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetActivationThresholdFunctionName");
        }
        
        public TRWActivationThresholdFunction([TIEName] string AName) : 
                base(AName)
        {
        }
        
        /// <summary>
        /// Reports the activation strength in force before the call as a double. The set mode
        /// narrows its argument to float and rejects NaN and infinity, including doubles too large
        /// for float, with OverflowException. The check runs before the assignment, so a failed
        /// call leaves MinActivationStrength unchanged.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            Result = new TIEValue((double)((TInferenceEngine)(object)(Context.Engine)).MinActivationStrength);
            float AValue;
            if(RWActivationThresholdFunctionType == TRWActivationThresholdFunctionType.atfSetActivationThreshold)
            {
                AValue = (float)FunCall[0].Resolve(Context).AsNumeric;
                if(float.IsNaN(AValue) || float.IsInfinity(AValue))
                    throw new OverflowException();
                ((object)Context.Engine as TInferenceEngine).MinActivationStrength = AValue;
            }
        }
        
        /// <summary>
        /// Renames only on a real change, then selects the get or set mode by ordinal comparison
        /// with the two resource names. Any other name keeps the current mode.
        /// </summary>
        protected internal override void SetFunctionName([In, TIEName] string Value)
        {
            if(string.CompareOrdinal(FunctionName, Value) != 0)
            {
                base.SetFunctionName(Value);
                if(string.CompareOrdinal(FunctionName, DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetActivationThresholdFunctionName")) == 0)
                    RWActivationThresholdFunctionType = TRWActivationThresholdFunctionType.atfGetActivationThreshold;
                else if(string.CompareOrdinal(FunctionName, DelphiSystem.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:SetActivationThresholdFunctionName")) == 0)
                    RWActivationThresholdFunctionType = TRWActivationThresholdFunctionType.atfSetActivationThreshold;
            }
        }
    }
}
