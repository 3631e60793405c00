/*
 * Describes one user-defined slot type for an inference reasoner: its name, the set of allowed
 * base types, an optional numeric range, optional list cardinality bounds, per-kind lists of
 * allowed values (atoms, strings, integers, floats) and an optional fuzzy variable. Values are
 * checked against these rules by IsValid, GetInvalidValueString and IsConstraint, all of which map
 * a value to a constraint kind through GetValueConstraint. Setters clamp related fields, keep the
 * fuzzy variable's range and units in step, and call Change, which raises the single OnChange
 * handler. A constraint list exists only while its bit is set in Constraints: SetConstraints
 * allocates the list and ClearConstraint frees it and nulls the field. Assign, Clone, Equals and
 * AssignTo copy, compare and render whole definitions.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.AI.FuzzyLogic;
using SolriRio.AI.FuzzyLogic.Units;
using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
    public partial class TIEDefinedType : TIEDefinedTypePersistent, IIEDefinedType, SolriRio.Common.ICloneable, IDisposable
    {
        /// <summary>
        /// Explicit ICloneable member that forwards to the protected AssignTo override, so
        /// interface callers reach the same type-based dispatch.
        /// </summary>
        void SolriRio.Common.ICloneable.AssignTo(MarshalByRefObject Dest) => AssignTo(Dest);
        /// <summary>
        /// The interface's OnChange property goes through get_OnChange and set_OnChange, so it
        /// holds one handler, the same one as the OnChange event.
        /// </summary>
        TNotifyEvent IIEDefinedType.OnChange { get => get_OnChange(); set => set_OnChange(value); }
        /// <summary>
        /// Set once Dispose has run, so a second Dispose call does nothing.
        /// </summary>
        internal bool Disposed_;
        /// <summary>
        /// Parent type. SetAncestor refuses any value whose ancestor chain leads back to this
        /// object.
        /// </summary>
        internal IIEDefinedType FAncestor;
        /// <summary>
        /// Set of allowed primitive types. SetBaseTypes masks it to IESlotTypesWithFuzzy and
        /// refuses fuzzy combined with any other type.
        /// </summary>
        internal TIETypes FBaseTypes;
        internal bool FCardinalityLimited;
        internal string FComment;
        /// <summary>
        /// Allowed atoms. Null unless vcAtom is set in FConstraints. SetConstraints creates the
        /// list and ClearConstraint frees it.
        /// </summary>
        internal TStrings FConstraintAtoms;
        /// <summary>
        /// Allowed floats, stored as value objects. Null unless vcFloat is set.
        /// </summary>
        internal TValueVector FConstraintFloats;
        /// <summary>
        /// Allowed integers. TList stores them as objects, so GetConstraintInteger casts each item
        /// back to int. Null unless vcInteger is set.
        /// </summary>
        internal TList FConstraintIntegers;
        /// <summary>
        /// Bit set of enabled constraint kinds. The bit for a kind is 1 shifted left by the
        /// TValueConstraint ordinal, and that is how every check in this class tests it.
        /// </summary>
        internal TValueConstraints FConstraints;
        internal TStrings FConstraintStrings;
        /// <summary>
        /// When non-null, SetFuzzyType has forced BaseTypes to dtFuzzy and copied the variable's
        /// minimum, maximum and units into this object.
        /// </summary>
        internal IFuzzyVariable FFuzzyType;
        /// <summary>
        /// SetAncestor clears this flag whenever a non-null ancestor is assigned.
        /// </summary>
        internal bool FImplicit;
        /// <summary>
        /// Cardinality bounds apply only to list values and only while FCardinalityLimited is true.
        /// The setters keep the minimum at or below the maximum and never below zero.
        /// </summary>
        internal int FMaxCardinality;
        /// <summary>
        /// Range bounds apply only to numeric values and only while FRangeLimited is true. The
        /// setters keep FMinRange at or below FMaxRange.
        /// </summary>
        internal double FMaxRange;
        internal int FMinCardinality;
        internal double FMinRange;
        internal string FName;
        internal TNotifyEvent FOnChange;
        internal bool FRangeLimited;
        internal IReasoner FReasoner;
        internal object FTag;
        internal string FUnits;
        /// <summary>
        /// Nesting depth of BeginUpdate calls. SetUpdateState runs only when the depth goes from 0
        /// to 1 or from 1 to 0.
        /// </summary>
        internal int FUpdateCount;
        /// <summary>
        /// A TStrings destination gets one line from ToString. A TTreeNodes destination gets a new
        /// root node with detail children. A TTreeNode without an Owner only gets its Text set,
        /// while an owned node receives the detail children through its owner. Any other
        /// destination goes to the base class.
        /// </summary>
        protected internal override void AssignTo(MarshalByRefObject Dest )
        {
            if (Dest is TStrings)
                (Dest as TStrings  ).Add(ToString());
            else
            {
                if (Dest is TTreeNodes)
                    AssignToTreeNode(this, Dest as TTreeNodes, null);
                else
                {
                    if (Dest is TTreeNode)
                    {
                        // A node with no owning collection has nothing to add children to, so only
                        // its text can be written.
                        if ((Dest as TTreeNode ).Owner == null)
                            (Dest as TTreeNode ).Text = ToString();
                        else
                            AssignToTreeNode(this, (Dest as TTreeNode ).Owner, Dest as TTreeNode );
                    }
                    else
                        base.AssignTo(Dest);
                }
            }
        }

        /// <summary>
        /// Raises the handler with this object as sender. The update depth is not checked here, so
        /// setter calls made between BeginUpdate and EndUpdate still raise it. The outermost
        /// EndUpdate then raises it once more.
        /// </summary>
        protected internal virtual void Change()
        {
            if (FOnChange != null)
                FOnChange(this);
        }

        /// <exception cref="EIEException">EIEException</exception>
        protected internal TValueConstraint GetValueConstraint(IIEValue Value)
        {
            TValueConstraint result;

            //  Resulting constraint
            //  Mapping of the type constraints
            switch (Value.DType)
            {
                case TIEType.dtAtom:
                    result = TValueConstraint.vcAtom;
                    break;

                case TIEType.dtString:
                    result = TValueConstraint.vcString;
                    break;

                case TIEType.dtInteger:
                    result = TValueConstraint.vcInteger;
                    break;

                case TIEType.dtFloat:
                    result = TValueConstraint.vcFloat;
                    break;

                // Should have been caught by the previous statements!  
                default : 
                // Substring(2) strips the two-letter prefix of the enum name, so the message shows
                // the bare type name, for example "List" for dtList.
                throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidConstraint), new object[] { Name, TypInfo.GetEnumName(typeof(TIEType), (int)Value.DType).Substring(2) }));
            }  // switch

            // Check for base type constraint
            if (((int)Constraints & (1 << (int)result)) == 0) //  Check if we want to promote the integer
            if (Value.DType == TIEType.dtInteger && (Constraints & TValueConstraints.vcFloat) != 0)
                result = TValueConstraint.vcFloat;
            else //  Check if we want to demote the float
            if (Value.DType == TIEType.dtFloat && (Constraints & TValueConstraints.vcInteger) != 0 && Value.AsInteger == Value.AsFloat)
                result = TValueConstraint.vcInteger;

            // The result can still name a kind that is not enabled. Each caller tests the bit
            // itself before it uses the matching list.
            return result;
        }

        /// <summary>
        /// Called with true on the first BeginUpdate and with false on the last EndUpdate. Only the
        /// closing call raises Change. Subclasses can override it to react to the start of a batch.
        /// </summary>
        protected internal virtual void SetUpdateState(bool Updating)
        {
            if (!Updating)
                Change();
        }

        /// <summary>
        /// Returns the raw field, which is null while vcAtom is disabled. The same holds for the
        /// string, integer and float properties below.
        /// </summary>
        protected internal TStrings ConstraintAtoms
        {
            get
            {
                return FConstraintAtoms;
            }
        }

        protected internal TStrings ConstraintStrings
        {
            get
            {
                return FConstraintStrings;
            }
        }

        protected internal TList ConstraintIntegers
        {
            get
            {
                return FConstraintIntegers;
            }
        }

        protected internal TValueVector ConstraintFloats
        {
            get
            {
                return FConstraintFloats;
            }
        }

        /// <summary>
        /// Current nesting depth. It is zero outside any BeginUpdate/EndUpdate pair.
        /// </summary>
        protected internal int UpdateCount
        {
            get
            {
                return FUpdateCount;
            }
        }

        /// <summary>
        /// Cardinality defaults to 0 through int.MaxValue and the range to the bounds of a 32-bit
        /// int, with both limit flags false. CreateValidDefault compares against these exact range
        /// values to tell whether a bound was changed. Constraints start empty and every list
        /// starts null.
        /// </summary>
        public TIEDefinedType(IReasoner Reasoner )
        {
            FBaseTypes = IEConsts.IESlotTypes;
            FMaxCardinality = 2147483647;
            FMinCardinality = 0;
            FMinRange = -2.147483648E+9;
            FMaxRange = 2.147483647E+9;
            FName = IEConsts.SImplicitDefinedType;
            FReasoner = Reasoner;
        }

        /// <summary>
        /// FOnChange is cleared first, so clearing FuzzyType and Reasoner through their setters
        /// raises no event. Those setters also detach the fuzzy variable's parser. The constraint
        /// lists are then freed.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FOnChange = null;
                FuzzyType = null;
                Reasoner = null;
                FConstraintAtoms.Free();
                FConstraintStrings.Free();
                FConstraintIntegers.Free();
                ((TIFixedList)FConstraintFloats).Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Copies from any IIEDefinedType through interface members, all inside one
        /// BeginUpdate/EndUpdate batch. Scalar fields are written directly, which skips the
        /// setters' clamping and fuzzy sync. Constraint items are appended to whatever lists are
        /// present after Constraints has been applied.
        /// </summary>
        public void Assign(object AValue )
        {
            int I;
            IIEDefinedType Value;

            Value = (IIEDefinedType)AValue;
            BeginUpdate();
            try
            {
                // The ancestor is kept only when both definitions belong to the same reasoner.
                // Otherwise the link is cleared.
                if (Reasoner == Value.Reasoner)
                    Ancestor = Value.Ancestor;
                else
                    Ancestor = null;
                FBaseTypes = Value.BaseTypes;
                FName = Value.Name;
                FComment = Value.Comment;
                FRangeLimited = Value.RangeLimited;
                FMaxRange = Value.MaxRange;
                FMinRange = Value.MinRange;
                FCardinalityLimited = Value.CardinalityLimited;
                FMaxCardinality = Value.MaxCardinality;
                FMinCardinality = Value.MinCardinality;
                FImplicit = Value.Implicit;
                // The source's fuzzy variable is cloned so the two definitions do not share it.
                // The clone is assigned through the property, which attaches the parser and sets
                // BaseTypes, range and units from the clone.
                if (Value.FuzzyType == null)
                    FFuzzyType = null;
                else
                    FuzzyType = ((SolriRio.Common.ICloneable)Value.FuzzyType).Clone() as IFuzzyVariable ;
                FTag = Value.Tag;
                FUnits = Value.Units;
                // Going through the setter frees the lists for kinds the source lacks and creates
                // empty lists for newly enabled kinds. That must happen before the loops below add
                // to those lists.
                Constraints = Value.Constraints;
                // Value[I] reads the I-th atom through the interface indexer. Each loop runs up to
                // the source's count, which is 0 for a disabled kind.
                for (I = 0; I < Value.ConstraintAtomsCount; I++)
                    FConstraintAtoms.Add(Value[I]);
                for (I = 0; I < Value.ConstraintStringsCount; I++)
                    FConstraintStrings.Add(Value.get_ConstraintString(I));
                for (I = 0; I < Value.ConstraintIntegersCount; I++)
                    FConstraintIntegers.Add(Value.get_ConstraintInteger(I));
                for (I = 0; I < Value.ConstraintFloatsCount; I++)
                    FConstraintFloats.Add(new TIEValue(Value.get_ConstraintFloat(I)));
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Same copy as the interface overload, but for a TIEDefinedType source each enabled list
        /// is replaced, not appended to. Atoms and strings use TStrings.Assign. Integers are
        /// cleared and refilled. Floats are cleared and refilled with clones. Any other source goes
        /// to the base Assign.
        /// </summary>
        public override void Assign(MarshalByRefObject Source )
        {
            int I;

            if (Source is TIEDefinedType)
            {
                BeginUpdate();
                try
                {
                    if (Reasoner == (Source as TIEDefinedType ).Reasoner)
                        Ancestor = (Source as TIEDefinedType ).Ancestor;
                    else
                        Ancestor = null;
                    FBaseTypes = (Source as TIEDefinedType ).BaseTypes;
                    FName = (Source as TIEDefinedType ).Name;
                    FComment = (Source as TIEDefinedType ).Comment;
                    FRangeLimited = (Source as TIEDefinedType ).RangeLimited;
                    FMaxRange = (Source as TIEDefinedType ).MaxRange;
                    FMinRange = (Source as TIEDefinedType ).MinRange;
                    FCardinalityLimited = (Source as TIEDefinedType ).CardinalityLimited;
                    FMaxCardinality = (Source as TIEDefinedType ).MaxCardinality;
                    FMinCardinality = (Source as TIEDefinedType ).MinCardinality;
                    FImplicit = (Source as TIEDefinedType ).Implicit;
                    if ((Source as TIEDefinedType).FuzzyType == null)
                        FFuzzyType = null;
                    else
                        FuzzyType = ((SolriRio.Common.ICloneable)(Source as TIEDefinedType ).FuzzyType).Clone() as IFuzzyVariable ;
                    FTag = (Source as TIEDefinedType ).Tag;
                    FUnits = (Source as TIEDefinedType ).Units;
                    // After this setter has run, every kind enabled in the source has an allocated
                    // list here, so the Assign and Add calls below have a target.
                    Constraints = (Source as TIEDefinedType ).Constraints;
                    if (((Source as TIEDefinedType ).Constraints & TValueConstraints.vcAtom) != 0)
                        FConstraintAtoms.Assign((Source as TIEDefinedType ).ConstraintAtoms);
                    if (((Source as TIEDefinedType ).Constraints & TValueConstraints.vcInteger) != 0)
                    {
                        FConstraintIntegers.Clear();
                        for (I = 0; I < (Source as TIEDefinedType).ConstraintIntegers.Count; I++)
                            FConstraintIntegers.Add((Source as TIEDefinedType).ConstraintIntegers[I]);
                    }
                    if (((Source as TIEDefinedType ).Constraints & TValueConstraints.vcString) != 0)
                        FConstraintStrings.Assign((Source as TIEDefinedType ).ConstraintStrings);
                    if (((Source as TIEDefinedType ).Constraints & TValueConstraints.vcFloat) != 0)
                    {
                        FConstraintFloats.Clear();
                        // Each float value is cloned so the two definitions never hold the same
                        // value object.
                        for (I = 0; I < ((TIFixedList)(Source as TIEDefinedType).ConstraintFloats).Count; I++)
                            ((TIList)FConstraintFloats).Add((Source as TIEDefinedType).ConstraintFloats[I].Clone());
                    }
                }
                finally
                {
                    EndUpdate();
                }
            }
            else
                base.Assign(Source);
        }

        /// <summary>
        /// Creates an instance of the runtime type, so a subclass keeps its class. This needs a
        /// constructor taking a single IReasoner. Assign then copies every setting into the new
        /// instance.
        /// </summary>
        public object Clone()
        {
            TIEDefinedType result;

            result = Activator.CreateInstance(GetType(), new object[] { Reasoner }) as TIEDefinedType;
            result.Assign(this);
            return result;
        }

        /// <summary>
        /// Returns false for null. Otherwise AValue is cast to IIEDefinedType. Names are compared
        /// case-sensitively and base types must match. Then either both lack a fuzzy variable and
        /// range (within 0.0001), cardinality, flags, constraint kinds and lists all match, or both
        /// have fuzzy variables that compare Equal. Comment, Units, Tag, Implicit and Ancestor are
        /// not compared.
        /// </summary>
        public bool Equals(object AValue )
        {
            IIEDefinedType Value;

            if (AValue == null)
                return false;
            else
            {
                Value = (IIEDefinedType)AValue;
                return SysUtils.CompareStr(Name, Value.Name) == 0 && BaseTypes == Value.BaseTypes &&
                    ((FuzzyType == null && Value.FuzzyType == null && IEHelperFunctions.FloatEquals(MaxRange, Value.MaxRange, 0.0001) && IEHelperFunctions.FloatEquals(MinRange, Value.MinRange, 0.0001) && MaxCardinality == Value.MaxCardinality && MinCardinality == Value.MinCardinality && Constraints == Value.Constraints && RangeLimited == Value.RangeLimited && CardinalityLimited == Value.CardinalityLimited && ConstraintsEqual(Value)) ||
                     (FuzzyType != null && Value.FuzzyType != null && ((SolriRio.Common.ICloneable)FuzzyType).Equals(Value.FuzzyType)));
            }
        }

        public object GetTag()
        {
            return FTag;
        }

        public void SetTag(object Value )
        {
            FTag = Value;
        }

        public IIEDefinedType GetAncestor()
        {
            return FAncestor;
        }

        public TIETypes GetBaseTypes()
        {
            return FBaseTypes;
        }

        public string GetComment()
        {
            return FComment;
        }

        public TValueConstraints GetConstraints()
        {
            return FConstraints;
        }

        public IFuzzyVariable GetFuzzyType()
        {
            return FFuzzyType;
        }

        public bool GetImplicit()
        {
            return FImplicit;
        }

        public int GetMaxCardinality()
        {
            return FMaxCardinality;
        }

        public double GetMaxRange()
        {
            return FMaxRange;
        }

        public int GetMinCardinality()
        {
            return FMinCardinality;
        }

        public double GetMinRange()
        {
            return FMinRange;
        }

        public string GetName()
        {
            return FName;
        }

        public IReasoner GetReasoner()
        {
            return FReasoner;
        }

        public bool GetCardinalityLimited()
        {
            return FCardinalityLimited;
        }

        public bool GetRangeLimited()
        {
            return FRangeLimited;
        }

        public string GetUnits()
        {
            return FUnits;
        }

        /// <summary>
        /// Throws an EIEException naming this type and "Atom" when atom constraints are disabled.
        /// Index bounds are left to the list.
        /// </summary>
        public string GetConstraintAtom(int Index)
        {
            if (ConstraintAtoms == null)
                throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNoSuchConstraint), new object[] { Name, "Atom" }));
            return ConstraintAtoms[Index];
        }

        /// <summary>
        /// Returns 0 instead of failing when the kind is disabled, so callers can loop over counts
        /// without testing the Constraints bit first.
        /// </summary>
        public int GetConstraintAtomsCount()
        {
            if (ConstraintAtoms == null)
                return 0;
            else
                return ConstraintAtoms.Count;
        }

        public double GetConstraintFloat(int Index)
        {
            if (ConstraintFloats == null)
                throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNoSuchConstraint), new object[] { Name, "Float" }));
            return ConstraintFloats[Index].AsFloat;
        }

        /// <summary>
        /// Both interface names for the float accessor forward to the public GetConstraintFloat.
        /// The integer and string accessors below follow the same pattern.
        /// </summary>
        double IIEDefinedType.GetConstraintFloat(int Index)
        {
            return this.GetConstraintFloat(Index);
        }

        double IIEDefinedType.get_ConstraintFloat(int Index)
        {
            return this.GetConstraintFloat(Index);
        }

        public int GetConstraintFloatsCount()
        {
            if (ConstraintFloats == null)
                return 0;
            else
                return ((TIFixedList)ConstraintFloats).Count;
        }

        /// <summary>
        /// Throws when integer constraints are disabled. The stored object is cast back to int.
        /// </summary>
        public int GetConstraintInteger(int Index)
        {
            if (ConstraintIntegers == null)
                throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNoSuchConstraint), new object[] { Name, "Integer" }));
            return (int)ConstraintIntegers[Index];
        }

        int IIEDefinedType.GetConstraintInteger(int Index)
        {
            return this.GetConstraintInteger(Index);
        }

        int IIEDefinedType.get_ConstraintInteger(int Index)
        {
            return this.GetConstraintInteger(Index);
        }

        public int GetConstraintIntegersCount()
        {
            if (ConstraintIntegers == null)
                return 0;
            else
                return ConstraintIntegers.Count;
        }

        public string GetConstraintString(int Index)
        {
            if (ConstraintStrings == null)
                throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNoSuchConstraint), new object[] { Name, "String" }));
            return ConstraintStrings[Index];
        }

        string IIEDefinedType.GetConstraintString(int Index)
        {
            return this.GetConstraintString(Index);
        }

        string IIEDefinedType.get_ConstraintString(int Index)
        {
            return this.GetConstraintString(Index);
        }

        public int GetConstraintStringsCount()
        {
            if (ConstraintStrings == null)
                return 0;
            else
                return ConstraintStrings.Count;
        }

        public TNotifyEvent GetOnChange()
        {
            return FOnChange;
        }

        public void SetOnChange(TNotifyEvent Value )
        {
            FOnChange = Value;
        }

        /// <summary>
        /// A set that contains dtFuzzy together with any other type throws. For example, dtFuzzy
        /// combined with dtInteger is refused, while dtFuzzy alone is accepted. The value is then
        /// masked, and the fuzzy variable is created or dropped so it matches whether the type is
        /// fuzzy.
        /// </summary>
        public virtual void SetBaseTypes(TIETypes Value )
        {
            if (Value != BaseTypes)
            {
                if ((Value & TIETypes.dtFuzzy) != 0 && Value != TIETypes.dtFuzzy)
                    throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SCannotMixFuzzy));
                FBaseTypes = Value;
                // Masking happens after the assignment and the equality test, so bits outside
                // IESlotTypesWithFuzzy are silently dropped.
                FBaseTypes &= IEConsts.IESlotTypesWithFuzzy;
                // Fuzzy special case
                if (BaseTypes == TIETypes.dtFuzzy && FuzzyType == null)
                {
                    IFuzzyVariable fuzzyvar;

                    // The new variable takes the type's name. Range is copied only when
                    // RangeLimited is true, otherwise the variable keeps its own bounds.
                    fuzzyvar = new TIEFuzzyVariable(Name);
                    if (RangeLimited)
                    {
                        fuzzyvar.Minimum = MinRange;
                        fuzzyvar.Maximum = MaxRange;
                    }
                    fuzzyvar.Units = Units;
                    // Assigned through the property so the reasoner's parser is attached.
                    // SetFuzzyType sets BaseTypes to dtFuzzy again, which already matches, so
                    // SetBaseTypes returns at once and does not recurse. It also copies the
                    // variable's minimum, maximum and units back into this object.
                    FuzzyType = fuzzyvar;
                }
                else
                if (BaseTypes != TIETypes.dtFuzzy && FuzzyType != null)
                    FFuzzyType = null;
                Change();
            }
        }

        public virtual void SetComment(string Value )
        {
            if (SysUtils.CompareStr(Comment, Value) != 0)
            {
                FComment = Value;
                Change();
            }
        }

        /// <summary>
        /// Compares the old and new bit sets kind by kind. A kind that was removed is cleared
        /// through ClearConstraint, which frees its list. A kind that was added gets a new empty
        /// list. A kind present in both keeps its list and items. Example: changing {vcAtom} to
        /// {vcInteger} frees the atom list and creates an empty integer list.
        /// </summary>
        public virtual void SetConstraints(TValueConstraints Value )
        {
            TValueConstraint AConstraint;

            if (Value != Constraints)
            {
                try
                {
                    // The loop variable's ordinal is also the bit position in both the old and the
                    // new set.
                    for (AConstraint = TValueConstraint.vcAtom; AConstraint <= TValueConstraint.vcFloat; AConstraint++ )
                        if (((int)Constraints & (1 << (int)AConstraint)) != 0)
                        {
                            if (((int)Value & (1 << (int)AConstraint)) == 0)
                                ClearConstraint(AConstraint);
                        }
                        else
                        if (((int)Value & (1 << (int)AConstraint)) != 0)
                        {
                            switch (AConstraint)
                            {
                                case TValueConstraint.vcAtom :
                                    FConstraintAtoms = new TStringList();
                                    break;

                                case TValueConstraint.vcString :
                                    FConstraintStrings = new TStringList();
                                    break;

                                case TValueConstraint.vcInteger :
                                    FConstraintIntegers = new TList();
                                    break;

                                case TValueConstraint.vcFloat :
                                    FConstraintFloats = new TValueVector();
                                    break;
                            }
                        }
                }
                finally
                {
                    // ClearConstraint has already removed bits one at a time. The finally block
                    // stores the full requested set, even if the loop throws partway.
                    FConstraints = Value;
                }
                // One Change for the whole update, in addition to the Change raised by each
                // ClearConstraint call.
                Change();
            }
        }

        /// <summary>
        /// When the variable is removed, the old one loses its parser first. A new variable gets
        /// the reasoner as its parser when the reasoner implements IFuzzyParser. Setting null
        /// leaves BaseTypes as it is.
        /// </summary>
        public virtual void SetFuzzyType(IFuzzyVariable Value )
        {
            IFuzzyParser tempIFuzzyParser;

            if (!(Value == FuzzyType))
            {
                if (FuzzyType != null && Value == null)
                    FuzzyType.Parser = null;
                FFuzzyType = Value;
                if (FuzzyType != null && Reasoner != null)
                {
                    tempIFuzzyParser = Reasoner as IFuzzyParser;
                    if (tempIFuzzyParser != null)
                        FuzzyType.Parser = tempIFuzzyParser;
                }
                if (FuzzyType != null)
                {
                    // The variable is already stored, so if SetBaseTypes runs it finds FuzzyType
                    // non-null and creates no replacement.
                    BaseTypes = TIETypes.dtFuzzy;
                    // Raw fields are written so the values are not pushed back into the variable
                    // through SetMinRange and SetMaxRange.
                    FMinRange = FuzzyType.Minimum;
                    FMaxRange = FuzzyType.Maximum;
                    FUnits = FuzzyType.Units;
                }
                Change();
            }
        }

        /// <summary>
        /// Only stores the flag. No Change is raised.
        /// </summary>
        public virtual void SetImplicit(bool Value )
        {
            FImplicit = Value;
        }

        /// <summary>
        /// A negative value is clamped to 0, and the minimum is pulled down when needed. Example:
        /// with MinCardinality 5, setting 3 leaves both at 3. Setting -2 leaves both at 0.
        /// </summary>
        public virtual void SetMaxCardinality(int Value )
        {
            if (Value != MaxCardinality)
            {
                if (Value < 0)
                    FMaxCardinality = 0;
                else
                    FMaxCardinality =Value;
                if (MaxCardinality < MinCardinality)
                    FMinCardinality = MaxCardinality;
                Change();
            }
        }

        /// <summary>
        /// The new maximum is stored as given, and the minimum is pulled down to it when needed.
        /// Example: with MinRange 10, setting 4 leaves both at 4. The bound is also copied to the
        /// fuzzy variable, if there is one.
        /// </summary>
        public virtual void SetMaxRange(double Value )
        {
            if (Value != MaxRange)
            {
                FMaxRange = Value;
                if (MaxRange < MinRange)
                    FMinRange = MaxRange;
                if (FuzzyType != null)
                    FuzzyType.Maximum = MaxRange;
                Change();
            }
        }

        /// <summary>
        /// Mirror of SetMaxCardinality. Example: with MaxCardinality 5, setting 7 raises both to 7.
        /// A negative value becomes 0.
        /// </summary>
        public virtual void SetMinCardinality(int Value )
        {
            if (Value != MinCardinality)
            {
                if (Value < 0)
                    FMinCardinality = 0;
                else
                    FMinCardinality =Value;
                if (MaxCardinality < MinCardinality)
                    FMaxCardinality = MinCardinality;
                Change();
            }
        }

        /// <summary>
        /// Mirror of SetMaxRange. Example: with MaxRange 2, setting 6 raises both to 6. The fuzzy
        /// variable gets the new minimum.
        /// </summary>
        public virtual void SetMinRange(double Value )
        {
            if (Value != MinRange)
            {
                FMinRange = Value;
                if (MaxRange < MinRange)
                    FMaxRange = MinRange;
                if (FuzzyType != null)
                    FuzzyType.Minimum = MinRange;
                Change();
            }
        }

        /// <summary>
        /// Uses a case-sensitive comparison. An existing fuzzy variable keeps the name it was
        /// created with.
        /// </summary>
        public virtual void SetName(string Value )
        {
            if (SysUtils.CompareStr(Value, Name) != 0)
            {
                FName = Value;
                Change();
            }
        }

        /// <summary>
        /// A null reasoner clears the fuzzy variable's parser. A reasoner that does not implement
        /// IFuzzyParser leaves the current parser in place.
        /// </summary>
        public virtual void SetReasoner(IReasoner Value )
        {
            IFuzzyParser tempIFuzzyParser;

            if (!(Value == Reasoner))
            {
                FReasoner = Value;
                if (FuzzyType != null)
                    if (Value == null)
                        FuzzyType.Parser = null;
                    else
                        if (Reasoner != null)
                        {
                            tempIFuzzyParser = Reasoner as IFuzzyParser;
                            if (tempIFuzzyParser != null)
                                FuzzyType.Parser = tempIFuzzyParser;
                        }
                Change();
            }
        }

        /// <summary>
        /// Only toggles whether the cardinality bounds are enforced. The bound values stay stored
        /// while the flag is off.
        /// </summary>
        public virtual void SetCardinalityLimited(bool Value )
        {
            if (Value != CardinalityLimited)
            {
                FCardinalityLimited = Value;
                Change();
            }
        }

        /// <summary>
        /// Only toggles whether the range bounds are enforced. MinRange and MaxRange keep their
        /// values.
        /// </summary>
        public virtual void SetRangeLimited(bool Value )
        {
            if (Value != RangeLimited)
            {
                FRangeLimited = Value;
                Change();
            }
        }

        /// <summary>
        /// The units are copied into the fuzzy variable so both report the same units.
        /// </summary>
        public virtual void SetUnits(string Value )
        {
            if (SysUtils.CompareStr(Value, Units) != 0)
            {
                FUnits = Value;
                if (FuzzyType != null)
                    FuzzyType.Units = Value;
                Change();
            }
        }

        /// <exception cref="EIEException">EIEException</exception>
        public virtual void SetAncestor(IIEDefinedType Value )
        {
            // Walks from Value up through each Ancestor until null and throws when this object is
            // reached. Example: with A.Ancestor = B, setting B.Ancestor = A visits A, then A's
            // ancestor B, which is this object, so it throws. No Change is raised.
            IIEDefinedType LClassType;

            if (!(Value == Ancestor))
            {
                LClassType = Value;
                if (LClassType != null)
                {
                    do
                    {
                        // The cast to object makes this an identity comparison between the
                        // interface reference and this instance.
                        if ((object)LClassType == this)
                            throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.STypeInheritanceLoop), new object[] { Name }));
                        LClassType = LClassType.Ancestor;
                    }
                    while (!(LClassType == null));
                }
                FAncestor = Value;
                // A type with an explicit ancestor is no longer treated as implicit.
                if (Ancestor != null && Implicit)
                    FImplicit = false;
            }
        }

        /// <summary>
        /// Calls must be paired with EndUpdate. Only the outermost pair reaches SetUpdateState.
        /// </summary>
        public void BeginUpdate()
        {
            if (FUpdateCount == 0)
                SetUpdateState(true);
            FUpdateCount += 1;
        }

        public void EndUpdate()
        {
            // An EndUpdate without a matching BeginUpdate takes the count below zero, and later
            // calls then never reach zero.
            FUpdateCount -= 1;
            if (FUpdateCount == 0)
                SetUpdateState(false);
        }

        /// <summary>
        /// Text comes from the reasoner's PrettyPrint, so a reasoner must be assigned before this
        /// is called.
        /// </summary>
        public override string ToString()
        {
            return Reasoner.PrettyPrint(this);
        }

        public string GetValueToString(IIEValue Value )
        {
            // Value.ToString is read as an interface member without parentheses, not as a call to
            // object.ToString.
            return Value.ToString;
        }

        /// <exception cref="EIEException">EIEException</exception>
        public void AddConstraint(IIEValue Value )
        {
            TValueConstraint C;
            int I;
            int Top;

            C = GetValueConstraint(Value);
            if (((int)Constraints & (1 << (int)C)) == 0)
            {
                throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidConstraint), new object[] { Name, TypInfo.GetEnumName(typeof(TIEType), (int)Value.DType).Substring(2) }));
            }
            switch (C)
            {
                case TValueConstraint.vcAtom :
                    if (ConstraintAtoms.IndexOf(Value.AsAtom) == -1)
                    {
                        ConstraintAtoms.Add(Value.AsAtom);
                        Change();
                    }
                    break;

                case TValueConstraint.vcString :
                    if (ConstraintStrings.IndexOf(Value.AsString) == -1)
                    {
                        ConstraintStrings.Add(Value.AsString);
                        Change();
                    }
                    break;

                case TValueConstraint.vcInteger :
                    if (ConstraintIntegers.IndexOf(Value.AsInteger) == -1)
                    {
                        ConstraintIntegers.Add(Value.AsInteger);
                        Change();
                    }
                    break;

                case TValueConstraint.vcFloat :
                    // An empty list is handled here because the loop below only adds on its final
                    // pass.
                    if (((TIFixedList)ConstraintFloats).Count == 0)
                    {
                        ConstraintFloats.Add(Value);
                        Change();
                    }
                    else
                    {
                        Top = ((TIFixedList)ConstraintFloats).Count - 1;
                        // Stops at the first equal entry and appends only when the last index is
                        // reached without a match. Example: with [1.5, 2.5], adding 3.5 finds no
                        // match at index 0 or index 1, then appends. Adding 2.5 matches at index 1
                        // and stops before appending.
                        for (I = 0; I <= Top; I++)
                        {
                            if (ConstraintFloats[I].Equals(Value))
                                break;
                            if (I == ((TIFixedList)ConstraintFloats).Count - 1)
                            {
                                ConstraintFloats.Add(Value);
                                Change();
                            }
                        }
                    }
                    break;
            }  // case
        }

        /// <summary>
        /// Runs ClearConstraint for every kind from vcAtom to vcFloat, leaving Constraints empty.
        /// Change is raised once for each kind and once more at the end.
        /// </summary>
        public void ClearConstraints()
        {
            TValueConstraint AConstraint;

            if (Constraints != 0)
            {
                for (AConstraint = TValueConstraint.vcAtom; AConstraint <= TValueConstraint.vcFloat; AConstraint++ )
                {
                    ClearConstraint(AConstraint);
                }
                Change();
            }
        }

        /// <summary>
        /// The parameter hides the property, so this.Constraints is the current set. Only kinds
        /// present in both sets are cleared. Example: with current {vcAtom, vcString} and argument
        /// {vcString, vcFloat}, only the string list is freed.
        /// </summary>
        public void ClearConstraints(TValueConstraints Constraints )
        {
            TValueConstraint AConstraint;

            if (this.Constraints != 0)
            {
                for (AConstraint = TValueConstraint.vcAtom; AConstraint <= TValueConstraint.vcFloat; AConstraint++ )
                {
                    if (((int)Constraints & (1 << (int)AConstraint)) != 0)
                    {
                        if (((int)this.Constraints & (1 << (int)AConstraint)) != 0)
                        {
                            ClearConstraint(AConstraint);
                        }
                    }
                }
                Change();
            }
        }

        /// <summary>
        /// Frees the list, nulls the field and removes the bit. Example: with {vcAtom, vcInteger},
        /// clearing vcInteger leaves {vcAtom}.
        /// </summary>
        public void ClearConstraint(TValueConstraint Constraint )
        {
            switch (Constraint)
            {
                case TValueConstraint.vcAtom :
                    ConstraintAtoms.Free();
                    FConstraintAtoms = null;
                    break;

                case TValueConstraint.vcString :
                    ConstraintStrings.Free();
                    FConstraintStrings = null;
                    break;

                case TValueConstraint.vcInteger :
                    ConstraintIntegers.Free();
                    FConstraintIntegers = null;
                    break;

                case TValueConstraint.vcFloat :
                    ((TIFixedList)ConstraintFloats).Free();
                    FConstraintFloats = null;
                    break;
            }
            FConstraints = Constraints & ~((TValueConstraints)(1 << (int)Constraint));
            Change();
        }

        /// <summary>
        /// The sets of enabled kinds must match exactly. Each enabled kind must then have the same
        /// count and equal items in the same positions, so [a, b] and [b, a] differ. Strings are
        /// compared case-sensitively and floats within 0.0001.
        /// </summary>
        public bool ConstraintsEqual(IIEDefinedType DefType )
        {
            int I;

            if (Constraints == DefType.Constraints)
            {
                if ((Constraints & TValueConstraints.vcAtom) != 0)
                {
                    if (ConstraintAtomsCount != DefType.ConstraintAtomsCount)
                        return false;
                    for (I = 0; I < ConstraintAtomsCount; I++)
                        if (SysUtils.CompareStr(this[I], DefType[I]) != 0)
                            return false;
                }
                if ((Constraints & TValueConstraints.vcString) != 0)
                {
                    if (ConstraintStringsCount != DefType.ConstraintStringsCount)
                        return false;
                    for (I = 0; I < ConstraintStringsCount; I++)
                        if (SysUtils.CompareStr(get_ConstraintString(I), DefType.get_ConstraintString(I)) != 0)
                            return false;
                }
                if ((Constraints & TValueConstraints.vcInteger) != 0)
                {
                    if (ConstraintIntegersCount != DefType.ConstraintIntegersCount)
                        return false;
                    for (I = 0; I < ConstraintIntegersCount; I++)
                        if (get_ConstraintInteger(I) != DefType.get_ConstraintInteger(I))
                            return false;
                }
                if ((Constraints & TValueConstraints.vcFloat) != 0)
                {
                    if (ConstraintFloatsCount != DefType.ConstraintFloatsCount)
                        return false;
                    for (I = 0; I < ConstraintFloatsCount; I++)
                        if (!IEHelperFunctions.FloatEquals(get_ConstraintFloat(I), DefType.get_ConstraintFloat(I), 0.0001))
                            return false;
                }
                // Equal!
                return true;
            }
            return false;
        }

        public void RemoveConstraint(IIEValue Value )
        {
            TValueConstraint LConstraint;
            int I;

            // Only basic value types are looked up. Any other DType, or a kind that is not
            // enabled, is ignored without error.
            switch (Value.DType)
            {
                case TIEType.dtAtom :
                case TIEType.dtString :
                case TIEType.dtInteger :
                case TIEType.dtFloat :
                    //  Get the constraint that covers the value
                    LConstraint = GetValueConstraint(Value);
                    if (((int)Constraints & (1 << (int)LConstraint)) != 0)
                        switch (LConstraint)
                        {
                            case TValueConstraint.vcAtom :
                                I = ConstraintAtoms.IndexOf(Value.AsAtom);
                                if (I > - 1)
                                {
                                    ConstraintAtoms.Delete(I);
                                    Change();
                                }
                                break;

                            case TValueConstraint.vcString :
                                I = ConstraintStrings.IndexOf(Value.AsAtom);
                                if (I > - 1)
                                {
                                    ConstraintStrings.Delete(I);
                                    Change();
                                }
                                break;

                            case TValueConstraint.vcInteger :
                                I = ConstraintIntegers.IndexOf(Value.AsInteger);
                                if (I > - 1)
                                {
                                    ConstraintIntegers.Delete(I);
                                    Change();
                                }
                                break;

                            case TValueConstraint.vcFloat :
                                // Found through the vector's IndexOf on the value itself. Change
                                // is raised only when an entry is removed.
                                I = ConstraintFloats.IndexOf(Value);
                                if (I > - 1)
                                {
                                    ConstraintFloats.Delete(I);
                                    Change();
                                }
                                break;
                        }
                    break;
            }
        }

        /// <exception cref="EIEException">EIEException</exception>
        public void DeleteConstraint(int Index, TValueConstraint Constraint )
        {
            // Throws when the kind is disabled. Removal is by position, index bounds are left to
            // the list, and no Change is raised.
            if (((int)Constraints & (1 << (int)Constraint)) == 0)
                throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNoSuchConstraint), new object[] { Name, TypInfo.GetEnumName(typeof(TValueConstraint), (int)Constraint).Substring(2) }));
            switch (Constraint)
            {
                case TValueConstraint.vcAtom :
                    ConstraintAtoms.Delete(Index);
                    break;

                case TValueConstraint.vcString :
                    ConstraintStrings.Delete(Index);
                    break;

                case TValueConstraint.vcInteger :
                    ConstraintIntegers.Delete(Index);
                    break;

                case TValueConstraint.vcFloat :
                    ConstraintFloats.Delete(Index);
                    break;
            }
        }

        /// <summary>
        /// With Aslist set, an unlimited or zero-minimum type gets a copy of the shared nil list.
        /// Otherwise it gets a list of MinCardinality scalar defaults. Example: MinCardinality 2
        /// with integer constraints [7] gives (7, 7). A scalar default uses the first allowed base
        /// type and that kind's first constraint value, or else a fallback.
        /// </summary>
        public virtual IIEValue CreateValidDefault(bool Aslist = false)
        {
            int I;
            IIEValue result;

            if (Aslist)
            {
                if (!CardinalityLimited || MinCardinality == 0)
                {
                    // A clone, so a caller that changes the list does not alter the shared
                    // FCNilList.
                    result = IEValue.FCNilList.Clone() as IIEValue ;
                }
                else
                {
                    result = new TIEValue((IValueVector) new TValueVector());
                    for (I = 0; I < MinCardinality; I++)
                        result.AsList.Add(CreateValidDefault(false));
                }
            }
            else
            {
                // For integer or float with no constraint values and RangeLimited set: both bounds
                // at the constructor defaults give 0, only the minimum at its default gives
                // MaxRange, otherwise MinRange. Example: range 5 to 9 gives 5, and a default
                // minimum with maximum 9 gives 9. The integer casts are checked, so a bound
                // outside int range throws OverflowException.
                result = new TIEValue();
                // Base types are tried in a fixed order: atom, string, integer, float, object,
                // external address, fuzzy, fact id, fact, descriptor, class. For example, a type
                // that allows both atom and integer defaults to an atom. Atoms and strings fall
                // back to an empty string.
                if ((BaseTypes & TIETypes.dtAtom) != 0)
                    if ((Constraints & TValueConstraints.vcAtom) != 0 && ConstraintAtomsCount > 0)
                        result.AsAtom = this[0];
                    else
                        result.AsAtom = "";
                else
                if ((BaseTypes & TIETypes.dtString) != 0)
                    if ((Constraints & TValueConstraints.vcString) != 0 && ConstraintStringsCount > 0)
                        result.AsString = get_ConstraintString(0);
                    else
                        result.AsString = "";
                else
                if ((BaseTypes & TIETypes.dtInteger) != 0)
                    if ((Constraints & TValueConstraints.vcInteger) != 0 && ConstraintIntegersCount > 0)
                        result.AsInteger = get_ConstraintInteger(0);
                    else
                    if (RangeLimited)
                    if (MinRange == -2.147483648E+9 && MaxRange == 2.147483647E+9)
                        result.AsInteger = 0;
                    else
                    if (MinRange == -2.147483648E+9)
                        result.AsInteger = checked((int)MaxRange);
                    else
                        result.AsInteger = checked((int)MinRange);
                    else
                        result.AsInteger = 0;
                else
                if ((BaseTypes & TIETypes.dtFloat) != 0)
                    if ((Constraints & TValueConstraints.vcFloat) != 0 && ConstraintFloatsCount > 0)
                        result.AsFloat = get_ConstraintFloat(0);
                    else
                    if (RangeLimited)
                    if (MinRange == -2.147483648E+9 && MaxRange == 2.147483647E+9)
                        result.AsFloat = 0;
                    else
                    if (MinRange == -2.147483648E+9)
                        result.AsFloat = MaxRange;
                    else
                        result.AsFloat = MinRange;
                    else
                        result.AsFloat = 0;
                else
                if ((BaseTypes & TIETypes.dtObject) != 0)
                    result.AsObject = null;
                else
                if ((BaseTypes & TIETypes.dtExternalAddress) != 0)
                    result.AsExternalAddress = null;
                else
                if ((BaseTypes & TIETypes.dtFuzzy) != 0)
                    if (FuzzyType == null)
                        result = IEValue.FCNil;
                    else
                    {
                        // Looks up the empty fuzzy set by name. When it is absent, it is added to
                        // the variable, so this call can change the fuzzy variable. A fuzzy type
                        // without a variable returns the shared FCNil value itself.
                        result.AsFuzzy = FuzzyType.ContainsFuzzySet(FuzzyConsts.SEmptyFuzzy);
                        if (result.AsFuzzy == null)
                            result = new TIEValue(FuzzyType.Add(FuzzyConsts.SEmptyFuzzy));
                    }
                else
                if ((BaseTypes & TIETypes.dtFactId) != 0)
                    result.AsFactId = 0;
                else
                if ((BaseTypes & TIETypes.dtFact) != 0)
                    result.AsFact = null;
                else
                if ((BaseTypes & TIETypes.dtDescriptor) != 0)
                    result.AsDescriptor = 0;
                else
                if ((BaseTypes & TIETypes.dtClass) != 0)
                    result.AsClass = null;
            }
            return result;
        }

        /// <summary>
        /// Returns an empty string for a valid value, otherwise a formatted message. A list is
        /// checked for cardinality first, then each element recursively until the first non-empty
        /// message. For a fuzzy type every non-list value gets the invalid-fuzzy message.
        /// </summary>
        public string GetInvalidValueString(IIEValue Value )
        {
            int I;
            bool valid;
            string result;

            TValueConstraint Constraint;

            result = "";
            if (Value.DType == TIEType.dtList)
            {
                // && binds tighter than ||, so the elements are checked when cardinality is
                // unlimited or the count is within the inclusive bounds. Example: with bounds 1 to
                // 3, a four-item list gets the cardinality message.
                if (!CardinalityLimited || Value.AsList.ValueCount >= MinCardinality && Value.AsList.ValueCount <= MaxCardinality)
                {
                    for (I = 0; I < Value.AsList.ValueCount; I++)
                    {
                        result = GetInvalidValueString(Value.AsList[I]);
                        if (SysUtils.CompareStr(result, "") != 0)
                            break;
                    }
                }
                else
                    result = SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidValue), new object[] { Value.ToString, SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SListCardinalityError), new object[] { MinCardinality, MaxCardinality }) });
            }
            else
            if ((BaseTypes & TIETypes.dtFuzzy) != 0)
                result = SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidValue), new object[] { Value.ToString, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidFuzzyValue) });
            else
            {
                // The value's TIEType ordinal is the bit position, tested against BaseTypes plus
                // the always-valid types as a 64-bit mask.
                if (((long)(BaseTypes | IEConsts.IEAlwaysValidTypes) & (1L << (int)Value.DType)) != 0)
                {
                    valid = true;
                    if (Value.DType == TIEType.dtAtom || Value.DType == TIEType.dtString || Value.DType == TIEType.dtInteger || Value.DType == TIEType.dtFloat)
                    {
                        Constraint = GetValueConstraint(Value);
                        if (((int)Constraints & (1 << (int)Constraint)) != 0)
                            valid = IsConstraint(Value, ref Constraint);
                    }
                    // A constraint failure is reported before any range failure. The range is
                    // checked only for numeric types, with inclusive bounds. Example: with range 0
                    // to 10, the value 11 gets the out-of-range message.
                    if (!valid)
                        result = SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidValue), new object[] { Value.ToString, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNotAllowedValue) });
                    else
                    if (RangeLimited && ((long)IEConsts.IENumericTypes & (1L << (int)Value.DType)) != 0 && !(Value.AsNumeric >= MinRange && Value.AsNumeric <= MaxRange))
                        result = SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidValue), new object[] { Value.ToString, SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SOutOfRangeError), new object[] { MinRange, MaxRange }) });
                }
                else
                    result = SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidValue), new object[] { Value.ToString, SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNotCorrectType), new object[] { SysUtils.UpperCase(IEHelperFunctions.SetToString(BaseTypes, ", ", false)), Value.ToString, TypInfo.GetEnumName(typeof(TIEType), (int)Value.DType) }) });
            }
            return result;
        }

        /// <summary>
        /// Writes the mapped kind into Constraint even when the result is false. Returns false for
        /// non-basic types and for kinds that are not enabled. Otherwise the result is membership
        /// in that kind's list through IndexOf.
        /// </summary>
        public bool IsConstraint(IIEValue Value, ref TValueConstraint Constraint )
        {
            bool result;

            result = false;
            if (Value.DType == TIEType.dtAtom || Value.DType == TIEType.dtString || Value.DType == TIEType.dtInteger || Value.DType == TIEType.dtFloat)
            {
                Constraint = GetValueConstraint(Value);
                if (((int)Constraints & (1 << (int)Constraint)) != 0)
                    switch (Constraint)
                    {
                        case TValueConstraint.vcAtom :
                            result = !(ConstraintAtoms.IndexOf(Value.AsAtom) == -1);
                            break;

                        case TValueConstraint.vcString :
                            result = !(ConstraintStrings.IndexOf(Value.AsString) == -1);
                            break;

                        case TValueConstraint.vcInteger :
                            result = !(ConstraintIntegers.IndexOf(Value.AsInteger) == -1);
                            break;

                        case TValueConstraint.vcFloat :
                            result = !(ConstraintFloats.IndexOf(Value) == -1);
                            break;
                    }  // case
            }  // if
            return result;
        }

        /// <summary>
        /// Same rules as GetInvalidValueString but returns only a flag. An empty list is valid once
        /// the cardinality check passes. For a fuzzy type it accepts any crisp basic value,
        /// singletons, multi-variable values, or a fuzzy value whose Variable is this type's
        /// FuzzyType, compared by reference.
        /// </summary>
        public bool IsValid(IIEValue Value )
        {
            int I;
            bool result;

            TValueConstraint Constraint;

            if (Value.DType == TIEType.dtList)
            {
                // Example: with CardinalityLimited set and MinCardinality 2, a one-item list fails
                // before any element is checked.
                if (CardinalityLimited && (Value.AsList.ValueCount < MinCardinality || Value.AsList.ValueCount > MaxCardinality))
                    result = false;
                else
                {
                    result = true;
                    for (I = 0; I < Value.AsList.ValueCount; I++)
                    {
                        result = IsValid(Value.AsList[I]);
                        if (!result)
                            break;
                    }
                }
            }
            else
            if ((BaseTypes & TIETypes.dtFuzzy) != 0)
                result = Value.DType == TIEType.dtFuzzy && Value.AsFuzzy.Variable == FuzzyType || Value.DType == TIEType.dtAtom || Value.DType == TIEType.dtString || Value.DType == TIEType.dtInteger || Value.DType == TIEType.dtFloat || Value.DType == TIEType.dtSingletons || Value.DType == TIEType.dtMultiVariable ;
            else
            {
                // Object-like types in the mask pass on this check alone, since only basic types
                // have constraint lists.
                result = ((long)(BaseTypes | IEConsts.IEAlwaysValidTypes) & (1L << (int)Value.DType)) != 0;
                if (result)
                {
                    // Only check constraints on basic types...
                    if (Value.DType == TIEType.dtAtom || Value.DType == TIEType.dtString || Value.DType == TIEType.dtInteger || Value.DType == TIEType.dtFloat)
                    {
                        Constraint = GetValueConstraint(Value);
                        if (((int)Constraints & (1 << (int)Constraint)) != 0)
                            result = IsConstraint(Value, ref Constraint);
                    }
                    // Both bounds are inclusive, and the check runs only for types in
                    // IENumericTypes.
                    if (result)
                        if (RangeLimited && ((long)IEConsts.IENumericTypes & (1L << (int)Value.DType)) != 0)
                            result = Value.AsNumeric >= MinRange && Value.AsNumeric <= MaxRange;
                }
            }
            return result;
        }

        [Browsable(false)]
        public string AsString
        {
            get
            {
                // Same pretty-printed text as ToString, so it also needs a reasoner.
                return ToString();
            }
        }

        [Browsable(false)]
        public int ConstraintAtomsCount
        {
            get
            {
                return GetConstraintAtomsCount();
            }
        }

        /// <exception cref="Exception">Exception</exception>
        [IndexerName("ConstraintAtom"),Browsable(false)]
        public string this[int Index]
        {
            // The indexer is published under the name ConstraintAtom and throws when atom
            // constraints are disabled.
            get
            {
                return GetConstraintAtom(Index);
            }
        }

        [Browsable(false)]
        public int ConstraintStringsCount
        {
            get
            {
                return GetConstraintStringsCount();
            }
        }

        /// <summary>
        /// Named accessor used by Assign, ConstraintsEqual and CreateValidDefault. It behaves the
        /// same as GetConstraintString.
        /// </summary>
        public string get_ConstraintString(int Index)
        {
            return GetConstraintString(Index);
        }

        [Browsable(false)]
        public int ConstraintIntegersCount
        {
            get
            {
                return GetConstraintIntegersCount();
            }
        }

        public int get_ConstraintInteger(int Index)
        {
            return GetConstraintInteger(Index);
        }

        [Browsable(false)]
        public int ConstraintFloatsCount
        {
            get
            {
                return GetConstraintFloatsCount();
            }
        }

        public double get_ConstraintFloat(int Index)
        {
            return GetConstraintFloat(Index);
        }

        [Browsable(false)]
        public IFuzzyVariable FuzzyType
        {
            get
            {
                return FFuzzyType;
            }
            set
            {
                SetFuzzyType(value);
            }
        }

        [Browsable(false)]
        public IReasoner Reasoner
        {
            get
            {
                return FReasoner;
            }
            set
            {
                SetReasoner(value);
            }
        }

        [Browsable(true)]
        public IIEDefinedType Ancestor
        {
            get
            {
                return FAncestor;
            }
            set
            {
                SetAncestor(value);
            }
        }

        [Browsable(true)]
        public TIETypes BaseTypes
        {
            get
            {
                return FBaseTypes;
            }
            set
            {
                SetBaseTypes(value);
            }
        }

        [Browsable(true)]
        public string Comment
        {
            get
            {
                return FComment;
            }
            set
            {
                SetComment(value);
            }
        }

        [Browsable(true)]
        public TValueConstraints Constraints
        {
            get
            {
                return FConstraints;
            }
            set
            {
                SetConstraints(value);
            }
        }

        [Browsable(true)]
        public bool CardinalityLimited
        {
            get
            {
                return FCardinalityLimited;
            }
            set
            {
                SetCardinalityLimited(value);
            }
        }

        [Browsable(true)]
        public bool Implicit
        {
            get
            {
                return FImplicit;
            }
            set
            {
                SetImplicit(value);
            }
        }

        [Browsable(true)]
        public bool RangeLimited
        {
            get
            {
                return FRangeLimited;
            }
            set
            {
                SetRangeLimited(value);
            }
        }

        [Browsable(true), DefaultValue(2147483647)]
        public int MaxCardinality
        {
            get
            {
                return FMaxCardinality;
            }
            set
            {
                SetMaxCardinality(value);
            }
        }

        [Browsable(true)]
        public int MinCardinality
        {
            get
            {
                return FMinCardinality;
            }
            set
            {
                SetMinCardinality(value);
            }
        }

        [Browsable(true)]
        public double MaxRange
        {
            get
            {
                return FMaxRange;
            }
            set
            {
                SetMaxRange(value);
            }
        }

        [Browsable(true)]
        public double MinRange
        {
            get
            {
                return FMinRange;
            }
            set
            {
                SetMinRange(value);
            }
        }

        [Browsable(true)]
        public string Name
        {
            get
            {
                return FName;
            }
            set
            {
                SetName(value);
            }
        }

        public TNotifyEvent get_OnChange()
        {
            return GetOnChange();
        }

        public void set_OnChange(TNotifyEvent Value )
        {
            SetOnChange(Value);
        }

        public event TNotifyEvent OnChange
        {
            // Holds a single handler: adding replaces any previous handler instead of combining
            // with it. Removing clears the handler only when the same delegate is passed.
            add
            {
                set_OnChange(value);
            }
            remove
            {
                if (get_OnChange() == value)
                    set_OnChange(null);
            }
        }

        [Browsable(true)]
        public object Tag
        {
            get
            {
                return FTag;
            }
            set
            {
                FTag = value;
            }
        }

        [Browsable(true)]
        public string Units
        {
            get
            {
                return FUnits;
            }
            set
            {
                SetUnits(value);
            }
        }

        /// <summary>
        /// Builds one labelled node and adds detail children for ancestor, base types, comment,
        /// units, cardinality, range, allowed values and fuzzy terms. Each child carries the type
        /// as its data object. The node collection's BeginUpdate/EndUpdate brackets all the
        /// additions.
        /// </summary>
        private static void AssignToTreeNode(TIEDefinedType Self, TTreeNodes Nodes, TTreeNode Node )
        {
            int I;

            Nodes.BeginUpdate();
            try
            {
                if (Node == null)
                    Node = Nodes.AddObject(null, "", Self);
                // On a new root the text starts empty, so the label is just the name. On an
                // existing node the name is appended to its text.
                Node.Text = Node.Text + Self.Name;
                if (Self.Ancestor != null)
                    Nodes.AddChildObject(Node, "Ancestor Type: " + Self.Ancestor.Name, Self);
                Nodes.AddChildObject(Node, "Primitive Types: " + IEHelperFunctions.SetToString(Self.BaseTypes, ", ", false), Self);
                if (SysUtils.CompareStr(Self.Comment, "") != 0)
                    Nodes.AddChildObject(Node, "Comment: " + Self.Comment, Self);
                if (SysUtils.CompareStr(Self.Units, "") != 0)
                    Nodes.AddChildObject(Node, "Units: " + Self.Units, Self);
                if (Self.CardinalityLimited)
                    Nodes.AddChildObject(Node, "Cardinality: " + SysUtils.IntToStr(Self.MinCardinality) + "-" + SysUtils.IntToStr(Self.MaxCardinality), Self);
                // A fuzzy type always shows its range, since MinRange and MaxRange mirror the
                // variable.
                if (Self.RangeLimited || Self.FuzzyType != null)
                    Nodes.AddChildObject(Node, "Range: " + SysUtils.Format("%.4f-%.4f", new object[] { Self.MinRange, Self.MaxRange }), Self);
                if (Self.Constraints != 0)
                    Nodes.AddChildObject(Node, "Allowed: " + IEDefinedType.GetAllowedString( Self), Self);
                if (Self.FuzzyType != null)
                {
                    // Node is replaced by the "Fuzzy Terms" child so each term is nested under it,
                    // not under the type's node.
                    Node = Nodes.AddChildObject(Node, "Fuzzy Terms: ", Self);
                    for (I = 0; I < Self.FuzzyType.Count; I++)
                        Nodes.AddChildObject(Node, Self.FuzzyType[I].ToString(), Self);
                }
            }
            finally
            {
                Nodes.EndUpdate();
            }
        }
    }
}
