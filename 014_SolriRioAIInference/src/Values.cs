/*
 * Keeps paired inference-engine values in two parallel lists and adds three engine functions to
 * the fuzzy logic package. TSingletonsVector holds X values in FXItems and Y values in FYItems;
 * Add, Insert, Delete and Clear change both lists together so that index i always pairs one X with
 * one Y, and Count, equality, hashing and text output read the pairs as a unit.
 * TRWFuzzyCorrelationFunction and TRWFuzzyInferenceFunction return the engine's current
 * correlation or inference method as an atom and, in their set mode, replace it after checking an
 * atom argument. TFuzzyAssertFunction takes an optional inference-method atom followed by fact
 * arguments and asserts clones of those facts into the engine. In each function class, setting the
 * function name picks the mode, and the mode sets the comment, argument text and argument-count
 * limits.
 */
namespace SolriRio.AI.Inference
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System;
    using SolriRio.AI.Inference.Units;
    using SolriRio.AI.FuzzyLogic;
    using SolriRio.AI.FuzzyLogic.Units;
    using SolriRio.Common;
    using Borland.Vcl.Units;
    using Borland.Vcl;
    using Borland.Delphi.Units;
    using Borland.Delphi;


    [TUnitNameAttribute("SolriRio.AI.Inference.IEValue")]
    public partial class TSingletonsVector : TBugPersistent, ISingletonsVector, SolriRio.Common.ICloneable, IDisposable
    {
        void SolriRio.Common.ICloneable.AssignTo(MarshalByRefObject Dest) => AssignTo(Dest);
        /// <summary>
        /// Set once Dispose has run, so a second Dispose call does nothing.
        /// </summary>
        internal bool Disposed_;
        /// <summary>
        /// May be null; ToString then builds its own text instead of calling PrettyPrint.
        /// </summary>
        internal ISingletonsParser FParser;
        internal object FTag;
        /// <summary>
        /// FXItems and FYItems must stay the same length. Count reads only the X list, so a Y list
        /// of a different length would make Y lookups fail or skip entries.
        /// </summary>
        internal TValueVector FXItems;
        internal TValueVector FYItems;
        protected internal TValueVector XItems
        {
            get { return FXItems; }
        }

        protected internal TValueVector YItems
        {
            get { return FYItems; }
        }


        /// <summary>
        /// Both lists start empty. The parser is stored as given and may be null.
        /// </summary>
        public TSingletonsVector([In] ISingletonsParser Parser)
        {

            FParser = Parser;
            FXItems = new TValueVector();
            FYItems = new TValueVector();
        }


        /// <summary>
        /// Clears the parser through its setter, frees both lists and only then marks the object as
        /// disposed. Members that read the lists expect them to still exist, so they are not meant
        /// to be used after this.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Parser = null;
                ((TIFixedList)(FXItems)).Free();
                ((TIFixedList)(FYItems)).Free();
                Disposed_ = true;
            }
        }


        /// <summary>
        /// A TSingletonsVector source replaces this vector's contents: it clears, adds the Clone of
        /// each source X and Y pair, and then copies the parser and tag. Any other source type goes
        /// to the base Assign.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            int i;

            if (Source is TSingletonsVector)
            {
                Clear();
                for (i = 0; i <= (((TSingletonsVector)(Source)).Count - 1); ++i)
                    Add(((IIEValue)(((TSingletonsVector)(Source))[i].Clone())), (((IIEValue)(((TSingletonsVector)(Source)).get_YValues(i).Clone()))));

                this.FParser = ((TSingletonsVector)(Source)).Parser;
                FTag = ((TSingletonsVector)(Source)).Tag;
                return;
            }

            base.Assign(Source);
        }


        /// <summary>
        /// Interface form of Assign. It works like the class form but reads through
        /// ISingletonsVector, so AValue must implement that interface or the cast throws. The pairs
        /// are cloned, and the parser and tag are copied.
        /// </summary>
        public void Assign([In][IInterface] object AValue)
        {
            int i;

            {
                ISingletonsVector tcast = (ISingletonsVector)(AValue);
                Clear();
                for (i = 0; i <= (((ISingletonsVector)(tcast)).Count - 1); ++i)
                    Add(((IIEValue)(((ISingletonsVector)(tcast))[i].Clone())), (((IIEValue)(((ISingletonsVector)(tcast)).get_YValues(i).Clone()))));

                FParser = ((ISingletonsVector)(tcast)).Parser;
                FTag = ((ISingletonsVector)(tcast)).Tag;
                return;
            }
        }


        /// <summary>
        /// Adds every pair of Vector after the existing entries without clearing first. Unlike
        /// Assign, it passes Vector's values to Add directly, with no Clone calls.
        /// </summary>
        public void Append([In] ISingletonsVector Vector)
        {
            int i;

            {
                for (i = 0; i <= (Vector.Count - 1); ++i)
                    Add(Vector[i], (Vector.get_YValues(i)));
            }
        }


        /// <summary>
        /// Builds a new vector with the same parser and then assigns this vector into it. The
        /// result holds cloned pairs plus the same parser and tag.
        /// </summary>
        [return: IInterface]
        public object Clone()
        {
            object __result;
            TSingletonsVector LResult;
            LResult = new TSingletonsVector(Parser);
            LResult.Assign(this);
            __result = LResult;
            return __result;
        }


        [return: Variant]
        public object GetTag()
        {
            return FTag;
        }


        public virtual void SetTag([In][Variant] object Value)
        {
            FTag = Value;
        }


        public ISingletonsParser GetParser()
        {
            return FParser;
        }


        /// <summary>
        /// The count comes from the X list alone and depends on the Y list having the same length.
        /// </summary>
        public int GetCount()
        {
            return this.XItems.Count;
        }

        public IIEValue GetXValues(int Index)
        {
            return XItems[Index];
        }

        public IIEValue GetYValues(int Index)
        {
            return YItems[Index];
        }

        /// <summary>
        /// These explicit interface members forward to GetYValues and SetYValues, so both accessor
        /// spellings of the interface reach the same Y list.
        /// </summary>
        IIEValue ISingletonsVector.get_YValues(int Index) { return this.GetYValues(Index); }

        IIEValue ISingletonsVector.GetYValues(int Index) { return this.GetYValues(Index); }

        public void SetXValues(int Index, [In] IIEValue Value)
        {
            XItems[Index] = Value;
        }

        public void SetYValues(int Index, [In] IIEValue Value)
        {
            YItems[Index] = Value;
        }

        /// <summary>
        /// Forces the IEValue class constructor to run before this type is first used.
        /// </summary>
        static TSingletonsVector()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IEValue).TypeHandle);
        }


        void ISingletonsVector.set_YValues(int Index, IIEValue Value) { this.SetYValues(Index, Value); }

        void ISingletonsVector.SetYValues(int Index, IIEValue Value) { this.SetYValues(Index, Value); }

        protected internal override void AssignTo(MarshalByRefObject Dest)
        {
            base.AssignTo(Dest);
        }

        /// <summary>
        /// The default indexer, named XValues, reaches only the X list. Y values are read and
        /// written through get_YValues and set_YValues.
        /// </summary>
        [IndexerName("XValues")]
        [Browsable(false)]
        public IIEValue this[int Index]
        {
            get { return this.GetXValues(Index); }
            [param: In]
            set { this.SetXValues(Index, value); }
        }

        public IIEValue get_YValues(int Index) { return this.GetYValues(Index); }


        public void set_YValues(int Index, [In] IIEValue Value) { this.SetYValues(Index, Value); }

        /// <summary>
        /// Exposes GetHashCode as a property, so it returns the combined hash of both lists.
        /// </summary>
        [Browsable(false)]
        public int HashCode
        {
            get
            {
                return GetHashCode();
            }
        }

        [Browsable(false)]
        public int Count
        {
            get
            {
                return GetCount();
            }
        }

        [Browsable(false)]
        public ISingletonsParser Parser
        {
            get
            {
                return FParser;
            }
            [param: In]
            set
            {
                SetParser(value);
            }
        }

        /// <summary>
        /// Same text as ToString: pretty-printed when a parser is set, otherwise built pair by
        /// pair.
        /// </summary>
        [Browsable(false)]
        public string AsString
        {
            get
            {
                return ToString();
            }
        }


        [Browsable(true)]
        [Variant]
        public object Tag
        {
            [return: Variant]
            get
            {
                return FTag;
            }
            [param: In]
            [param: Variant]
            set
            {
                SetTag(value);
            }
        }



        public void SetParser([In] ISingletonsParser Value)
        {
            FParser = Value;
        }

        /// <summary>
        /// Adds the two lists' hash codes in an unchecked context, so overflow wraps instead of
        /// throwing; for example, int.MaxValue + 1 gives int.MinValue. Vectors with different pairs
        /// can still produce the same sum.
        /// </summary>
        public override int GetHashCode()
        {
            return unchecked((this.XItems.HashCode) + (YItems.HashCode));
        }


        /// <summary>
        /// Empties both lists. The parser and tag are kept.
        /// </summary>
        public virtual void Clear()
        {
            FXItems.Clear();
            FYItems.Clear();
        }

        /// <summary>
        /// Uses SysUtils.Supports to get an ISingletonsVector view of AValue. An object that does
        /// not support the interface compares unequal; otherwise the pairwise comparison below
        /// decides.
        /// </summary>
        public bool Equals([In][IInterface] object AValue)
        {
            bool __result;
            object @in;
            {
                @in = AValue;

                bool supported;
                {
                    object tobj = @in;
                    {
                        object iobj;
                        bool tresult = SysUtils.Supports(tobj, (typeof(ISingletonsVector).TypeHandle), out iobj);
                        ISingletonsVector tcast = (iobj as ISingletonsVector);
                        supported = tresult;
                        if (supported)
                        {
                            // tcast has the static type ISingletonsVector, so this call binds to
                            // the interface overload and does not recurse into this method.
                            supported = Equals(tcast);
                        }
                    }
                }
                __result = supported;
                return __result;
            }
        }



        /// <summary>
        /// Compares pair by pair and stops at the first mismatch. At each index, a null value
        /// matches only null, and a non-null value must be non-null here and pass Equals. For
        /// example, (a b)(c null) against (a b)(c null) is true, while against (a b)(c d) it fails
        /// at index 1 on Y.
        /// </summary>
        public virtual bool Equals([In] ISingletonsVector AList)
        {
            bool __result;
            int i, tmp2;
            {
                __result = false;
                // When the counts differ, the result is false before any item is compared.
                if (Count == AList.Count)
                {
                    __result = true;
                    for (i = 0, tmp2 = AList.Count - 1; i <= tmp2; ++i)
                    {
                        if ((AList[i]) != null)
                        {
                            if ((this[i]) == null || !(this[i]).Equals(AList[i]))
                            {
                                __result = false;
                                break;
                            }
                        }
                        else
                        {
                            if ((this[i]) != null)
                            {
                                __result = false;
                                break;
                            }
                        }
                        if ((AList.get_YValues(i)) != null)
                        {
                            if ((get_YValues(i)) == null || !(get_YValues(i)).Equals(AList.get_YValues(i)))
                            {
                                __result = false;
                                break;
                            }
                        }
                        else
                        {
                            if ((get_YValues(i)) != null)
                            {
                                __result = false;
                                break;
                            }
                        }
                    };
                }
                return __result;
            }
        }

        /// <summary>
        /// Returns the X list's index for the new entry. Y is appended at the same position as long
        /// as both lists have kept the same length.
        /// </summary>
        public virtual int Add([In] IIEValue X, [In] IIEValue Y)
        {
            int __result;
            __result = XItems.Add(X);
            YItems.Add(Y);
            return __result;
        }


        /// <summary>
        /// Removes the X and Y at the same index so that the later pairs stay aligned.
        /// </summary>
        public virtual void Delete(int Index)
        {
            XItems.Delete(Index);
            YItems.Delete(Index);
        }

        /// <summary>
        /// Searches only the X list. The index found also addresses the matching Y.
        /// </summary>
        public int IndexOfX([In] IIEValue Item)
        {
            return XItems.IndexOf(Item);
        }

        public int IndexOfY([In] IIEValue Item)
        {
            return YItems.IndexOf(Item);
        }


        /// <summary>
        /// Inserts the X and Y at the same index, which shifts the later pairs in both lists
        /// together.
        /// </summary>
        public void Insert(int Index, [In] IIEValue X, [In] IIEValue Y)
        {
            XItems.Insert(Index, X);
            YItems.Insert(Index, Y);
        }

        /// <summary>
        /// With a parser set, the whole text comes from PrettyPrint. Without one, the text is
        /// concatenated as one parenthesised X and Y entry per pair, each followed by a space, and
        /// an empty vector gives an empty string.
        /// </summary>
        public override string ToString()
        {
            string __result;
            int i, tmp2;
            {
                if (this.Parser == null)
                {
                    {
                        __result = "";
                        for (i = 0, tmp2 = Count - 1; i <= tmp2; ++i)
                            __result = (__result + "(") + this[i].ToString + " " + get_YValues(i).ToString + ") ";
                    }
                }
                else
                    __result = this.Parser.PrettyPrint(this);

                return __result;
            }
        }

    }

    [TUnitNameAttribute("SolriRio.AI.Inference.FuzzyLogicPackage")]
    public partial class TRWFuzzyCorrelationFunction : TIEUserFunction
    {
        /// <summary>
        /// Chooses between reading and writing the engine's correlation method.
        /// </summary>
        internal TRWFuzzyCorrelationFunctionType FRWFuzzyCorrelationFunctionType;
        /// <summary>
        /// Stores the mode and then configures the function to match it. The get mode takes no
        /// arguments. The set mode takes exactly one, which is why the maximum and minimum are both
        /// set to 1.
        /// </summary>
        internal void SetRWFuzzyCorrelationFunctionType([In] TRWFuzzyCorrelationFunctionType Value)
        {

            FRWFuzzyCorrelationFunctionType = Value;
            // The property getter returns the field assigned just above, so the switch sees the
            // new mode.
            switch (RWFuzzyCorrelationFunctionType)
            {
                case TRWFuzzyCorrelationFunctionType.fcfGetCorrelation:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {
		    		System.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetCorrelationComment"),
		    		FunctionName
		    	});
                    ArgumentString = " ";
                    SetMaxArgumentCount(0);
                    SetMinArgumentCount(0);
                    break;

                case TRWFuzzyCorrelationFunctionType.fcfSetCorrelation:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {
		    		System.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:SetCorrelationComment"),
		    		FunctionName
		    	});
                    ArgumentString = " <correlation-expression> ";
                    SetMaxArgumentCount(1);
                    SetMinArgumentCount(1);
                    break;
            }
        }

        /// <summary>
        /// After base.Call, Result is set to the name of the engine's current correlation method,
        /// looked up by the method's ordinal in FuzzyCorrelationNames; if the ordinal is 2, Result
        /// is FuzzyCorrelationNames[2] as an atom. Because this happens before any change, the set
        /// mode returns the previous method. In set mode, the argument atom must name a valid
        /// correlation; otherwise the call throws with the list of accepted names, and the engine's
        /// method is left unchanged.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            {
                base.Call(FunCall, Context, ref Result);
                Result = new TIEValue(FuzzyConsts.FuzzyCorrelationNames[(int)(((TInferenceEngine)(Context.Engine))).FuzzyCorrelationMethod], TIEType.dtAtom);
                TFuzzyCorrelationMethod locFuzzyCorrelationMethod = default(TFuzzyCorrelationMethod);
                if (RWFuzzyCorrelationFunctionType == TRWFuzzyCorrelationFunctionType.fcfSetCorrelation)
                {
                    // The argument is resolved once for this test and again to build the error
                    // message.
                    if (!FuzzyConsts.IsFuzzyCorrelation(FunCall[0].Resolve(Context).AsAtom, ref locFuzzyCorrelationMethod))
                        throw ERSException.CreateFmt(EIEException.MetaClass.Instance, System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SInvalidFuzzyCorrelation"), new object[] {
		    		 FunCall[0].Resolve(Context).AsAtom,
		    		FuzzyConsts.FuzzyCorrelationSuffixNameList
		    	});

                    (Context.Engine as TInferenceEngine).FuzzyCorrelationMethod = locFuzzyCorrelationMethod;
                }
            }
        }

        /// <summary>
        /// Acts only when the name differs from the current one. After the base stores the new
        /// name, the mode is set by matching it against the get and set resource names. A name that
        /// matches neither leaves the mode unchanged.
        /// </summary>
        protected internal override void SetFunctionName([In][TIEName] string Value)
        {
            if (System.__n5c13c701d68c16d38d30a747(FunctionName, Value) != 0)
            {
                {

                    base.SetFunctionName(Value);
                    if (System.__n5c13c701d68c16d38d30a747(FunctionName, System.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetCorrelationFunctionName")) == 0)
                        RWFuzzyCorrelationFunctionType = TRWFuzzyCorrelationFunctionType.fcfGetCorrelation;
                    else if (System.__n5c13c701d68c16d38d30a747(FunctionName, System.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:SetCorrelationFunctionName")) == 0)
                        RWFuzzyCorrelationFunctionType = TRWFuzzyCorrelationFunctionType.fcfSetCorrelation;
                }
            }
        }

        /// <summary>
        /// The mode field is written directly here, so the setter's configuration does not run on
        /// this line.
        /// </summary>
        public TRWFuzzyCorrelationFunction()
        {

            FRWFuzzyCorrelationFunctionType = TRWFuzzyCorrelationFunctionType.fcfSetCorrelation;
            FunctionName = System.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetCorrelationFunctionName");
        }



        /// <summary>
        /// DefaultValue marks the enum value with ordinal 0 as this property's default.
        /// </summary>
        [DefaultValue((short)0)]
        [Browsable(true)]
        public TRWFuzzyCorrelationFunctionType RWFuzzyCorrelationFunctionType
        {
            get
            {
                return FRWFuzzyCorrelationFunctionType;
            }
            [param: In]
            set
            {
                SetRWFuzzyCorrelationFunctionType(value);
            }
        }


        /// <summary>
        /// Forces the FuzzyLogicPackage class constructor to run before this type is first used.
        /// </summary>
        static TRWFuzzyCorrelationFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(FuzzyLogicPackage).TypeHandle);
        }


        /// <summary>
        /// Passes the name to the base constructor; the mode field keeps its default value.
        /// </summary>
        public TRWFuzzyCorrelationFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }

    [TUnitNameAttribute("SolriRio.AI.Inference.FuzzyLogicPackage")]
    public partial class TRWFuzzyInferenceFunction : TIEUserFunction
    {
        /// <summary>
        /// Chooses between reading and writing the engine's inference method.
        /// </summary>
        internal TRWFuzzyInferenceFunctionType FRWFuzzyInferenceFunctionType;
        /// <summary>
        /// Works like the correlation setter. The get mode takes no arguments, and the set mode
        /// takes exactly one inference-method expression.
        /// </summary>
        internal void SetRWFuzzyInferenceFunctionType([In] TRWFuzzyInferenceFunctionType Value)
        {

            FRWFuzzyInferenceFunctionType = Value;
            switch (RWFuzzyInferenceFunctionType)
            {
                case TRWFuzzyInferenceFunctionType.fifGetInference:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {
		    		System.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetInferenceComment"),
		    		FunctionName
		    	});
                    ArgumentString = " ";
                    SetMaxArgumentCount(0);
                    SetMinArgumentCount(0);
                    break;

                case TRWFuzzyInferenceFunctionType.fifSetInference:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {
		    		System.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:SetInferenceComment"),
		    		FunctionName
		    	});
                    ArgumentString = " <fuzzy-inference-expression> ";
                    SetMaxArgumentCount(1);
                    SetMinArgumentCount(1);
                    break;
            }
        }

        /// <summary>
        /// Result becomes the name of the engine's current inference method, taken from
        /// FuzzyInferenceNames by ordinal before any change, so the set mode returns the previous
        /// method. In set mode, an atom that is not a valid inference method throws, and the engine
        /// is left unchanged.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            {
                base.Call(FunCall, Context, ref Result);
                Result = new TIEValue(FuzzyConsts.FuzzyInferenceNames[(int)(((TInferenceEngine)(Context.Engine))).FuzzyInferenceMethod], TIEType.dtAtom);
                TFuzzyInferenceMethod locFuzzyInferenceMethod = default(TFuzzyInferenceMethod);
                if (RWFuzzyInferenceFunctionType == TRWFuzzyInferenceFunctionType.fifSetInference)
                {
                    if (!FuzzyConsts.IsFuzzyInference(FunCall[0].Resolve(Context).AsAtom, ref locFuzzyInferenceMethod))
                        throw ERSException.CreateFmt(EIEException.MetaClass.Instance, System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SInvalidFuzzyInference"), new object[] {
		    		 FunCall[0].Resolve(Context).AsAtom,
		    		FuzzyConsts.FuzzyInferenceSuffixNameList
		    	});

                    (Context.Engine as TInferenceEngine).FuzzyInferenceMethod = locFuzzyInferenceMethod;
                }
            }
        }

        /// <summary>
        /// Sets the mode from the name using the inference get and set resource names. A name that
        /// matches neither, or one equal to the current name, changes nothing.
        /// </summary>
        protected internal override void SetFunctionName([In][TIEName] string Value)
        {
            if (System.__n5c13c701d68c16d38d30a747(FunctionName, Value) != 0)
            {
                {

                    base.SetFunctionName(Value);
                    if (System.__n5c13c701d68c16d38d30a747(FunctionName, System.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetInferenceFunctionName")) == 0)
                        RWFuzzyInferenceFunctionType = TRWFuzzyInferenceFunctionType.fifGetInference;
                    else if (System.__n5c13c701d68c16d38d30a747(FunctionName, System.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:SetInferenceFunctionName")) == 0)
                        RWFuzzyInferenceFunctionType = TRWFuzzyInferenceFunctionType.fifSetInference;
                }
            }
        }

        /// <summary>
        /// The mode field is set directly, without running the setter's configuration.
        /// </summary>
        public TRWFuzzyInferenceFunction()
        {

            FRWFuzzyInferenceFunctionType = TRWFuzzyInferenceFunctionType.fifSetInference;
            FunctionName = System.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetInferenceFunctionName");
        }



        [DefaultValue((short)0)]
        [Browsable(true)]
        public TRWFuzzyInferenceFunctionType RWFuzzyInferenceFunctionType
        {
            get
            {
                return FRWFuzzyInferenceFunctionType;
            }
            [param: In]
            set
            {
                SetRWFuzzyInferenceFunctionType(value);
            }
        }


        /// <summary>
        /// Forces the FuzzyLogicPackage class constructor to run before this type is first used.
        /// </summary>
        static TRWFuzzyInferenceFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(FuzzyLogicPackage).TypeHandle);
        }


        public TRWFuzzyInferenceFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }

    [TUnitNameAttribute("SolriRio.AI.Inference.FuzzyLogicPackage")]
    public partial class TFuzzyAssertFunction : TIEUserFunction
    {
        /// <summary>
        /// Chooses between an assert that requires an inference method and one where the method
        /// argument is optional.
        /// </summary>
        internal TFuzzyAssertFunctionType FFuzzyAssertFunctionType;
        /// <summary>
        /// fafAssert needs at least two arguments, a method and one fact, while the unconditional
        /// form needs at least one. Only the minimum is set here; InitMetaData lifts the maximum.
        /// </summary>
        internal void SetFuzzyAssertFunctionType([In] TFuzzyAssertFunctionType Value)
        {

            FFuzzyAssertFunctionType = Value;
            switch (FuzzyAssertFunctionType)
            {
                case TFuzzyAssertFunctionType.fafAssert:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {
		    		System.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyAssertComment"),
		    		FunctionName
		    	});
                    ArgumentString = " <fuzzy-inference-expression> <fact-expression>*";
                    SetMinArgumentCount(2);
                    break;

                case TFuzzyAssertFunctionType.fafAssertUnconditional:
                    Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {
		    		System.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyAssertUnconditionalComment"),
		    		FunctionName
		    	});
                    ArgumentString = " [<fuzzy-inference-expression>] <fact-expression>*";
                    SetMinArgumentCount(1);
                    break;
            }
        }


        /// <summary>
        /// Argument 0 is resolved first. If it is string-typed, it must name a valid inference
        /// method and the facts start at index 1. If it is not, fafAssert throws, while the
        /// unconditional form treats it as the first fact and keeps the default inference method.
        /// </summary>
        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            {
                int locArgumentToEvaluateFrom, i, locFactID, tmp5;

                base.Call(FunCall, Context, ref Result);
                locArgumentToEvaluateFrom = 0;
                IIEValue locMethodValue = FunCall[0].Resolve(Context);
                TFuzzyInferenceMethod locInferenceMethod = default(TFuzzyInferenceMethod);
                // Uses the value type's ordinal as a bit position in the IEStringTypes mask; for
                // ordinal 3 the test is 1 << 3 = 8 against the mask. The check for ordinals below
                // 32 stops larger ordinals from wrapping, since a C# shift count on int uses only
                // its low five bits and 1 << 35 would otherwise equal 1 << 3.
                if (((int)locMethodValue.DType < 32) && (((1 << ((int)locMethodValue.DType)) & ((int)(IEConsts.IEStringTypes))) != 0))
                {
                    if (!FuzzyConsts.IsFuzzyInference(locMethodValue.AsAtom, ref locInferenceMethod))
                        throw ERSException.CreateFmt(EIEException.MetaClass.Instance, System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SInvalidFuzzyInference"), new object[] {
		    		 locMethodValue.AsAtom,
		    		FuzzyConsts.FuzzyInferenceSuffixNameList
		    	});

                    // The method atom has been used, so the fact loop starts after it.
                    locArgumentToEvaluateFrom = 1;
                }
                else if (FuzzyAssertFunctionType == TFuzzyAssertFunctionType.fafAssert)
                    throw ERSException.CreateFmt(EIEException.MetaClass.Instance, System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SInvalidFuzzyInference"), new object[] {
		    		 locMethodValue.AsAtom,
		    		FuzzyConsts.FuzzyInferenceSuffixNameList
		    	});

                // Each Assert overwrites this ID, so the result is the ID of the last fact
                // asserted. If it is still -1, because no fact argument was given or the engine
                // returned -1, the result is FCFalse.
                locFactID = -1;
                for (i = locArgumentToEvaluateFrom, tmp5 = FunCall.ArgumentCount - 1; i <= tmp5; ++i)
                {
                    // Context.Resolve and the engine's Assert work on the Clone result rather than
                    // on the fact the argument resolved to.
                    IFact locFact = (IFact)(((IFact)(FunCall[i].Resolve(Context).AsFact)).Clone());
                    Context.Resolve(locFact);
                    // The third argument is true only for the unconditional form. The method
                    // passed is the default one when no method atom was given.
                    locFactID = ((TInferenceEngine)(Context.Engine)).Assert(locFact, locInferenceMethod, (FuzzyAssertFunctionType == TFuzzyAssertFunctionType.fafAssertUnconditional));
                };
                if (locFactID != -1)
                    Result = new TIEValue(locFactID, TIEType.dtFactId);
                else
                    Result = IEValue.FCFalse;
            }
        }

        /// <summary>
        /// Sets the mode by matching the new name against the assert and unconditional-assert
        /// resource names. A name that matches neither, or one equal to the current name, changes
        /// nothing.
        /// </summary>
        protected internal override void SetFunctionName([In][TIEName] string Value)
        {
            if (System.__n5c13c701d68c16d38d30a747(FunctionName, Value) != 0)
            {
                {

                    base.SetFunctionName(Value);
                    if (System.__n5c13c701d68c16d38d30a747(FunctionName, System.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyAssertFunctionName")) == 0)
                        FuzzyAssertFunctionType = TFuzzyAssertFunctionType.fafAssert;
                    else if (System.__n5c13c701d68c16d38d30a747(FunctionName, System.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyAssertUnconditionalFunctionName")) == 0)
                        FuzzyAssertFunctionType = TFuzzyAssertFunctionType.fafAssertUnconditional;
                }
            }
        }

        /// <summary>
        /// The mode field is written directly, so the setter's argument configuration does not run
        /// on this line.
        /// </summary>
        public TFuzzyAssertFunction()
        {

            FFuzzyAssertFunctionType = TFuzzyAssertFunctionType.fafAssertUnconditional;
            FunctionName = System.LoadResString(typeof(FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:FuzzyAssertFunctionName");
        }

        /// <summary>
        /// Lifts the maximum argument count to int.MaxValue, so any number of fact arguments is
        /// accepted after the required minimum.
        /// </summary>
        public override void InitMetaData()
        {
            base.InitMetaData();
            SetMaxArgumentCount(int.MaxValue);
        }



        [DefaultValue((short)0)]
        [Browsable(true)]
        public TFuzzyAssertFunctionType FuzzyAssertFunctionType
        {
            get
            {
                return FFuzzyAssertFunctionType;
            }
            [param: In]
            set
            {
                SetFuzzyAssertFunctionType(value);
            }
        }


        /// <summary>
        /// Forces the FuzzyLogicPackage class constructor to run before this type is first used.
        /// </summary>
        static TFuzzyAssertFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(FuzzyLogicPackage).TypeHandle);
        }


        public TFuzzyAssertFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }

}
