/*
 * Defines a fuzzy variable: a named numeric range with units, a comment and a correlation
 * threshold, plus an owned collection of fuzzy sets and an optional selected set index. The
 * variable lives as an item of a TFuzzyVariables collection, and through it reaches the owning
 * fuzzy logic engine and its parser. Property setters validate or normalise input and then call
 * Changed. Set-level notifications go to the owning collection when there is one, and otherwise
 * fall back to Changed. AssertRule performs one inference step, gated by the threshold.
 */
namespace SolriRio.AI.FuzzyLogic
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using SolriRio.AI.FuzzyLogic.Units;
    using SolriRio.Common;
    using SolriRio.Common.Units;

    public partial class TFuzzyVariable : TGCollectionItem
    {
        /// <summary>
        /// Upper bound of the variable's range; the constructors start it at 1, so a new variable
        /// spans 0 to 1 with the default minimum.
        /// </summary>
        internal double FMaximum;
        internal string FName;
        internal double FMinimum;
        /// <summary>
        /// Index into Items of the selected set; -1 means none is selected.
        /// </summary>
        internal int FItemIndex;
        internal string FUnits;
        internal string FComment;
        /// <summary>
        /// Minimum correlation strength AssertRule needs to fire a rule; SetThreshold keeps it
        /// within 0 to 1.
        /// </summary>
        internal double FThreshold;
        internal TFuzzySets FItems;
        /// <summary>
        /// Meta class that CreateItems passes to TFuzzySets when building the owned set collection.
        /// </summary>
        internal TFuzzySet.MetaClass FSetClass;

        /// <summary>
        /// Resolves the engine through the owning collection, returning null for a variable that
        /// has not been added to one.
        /// </summary>
        internal TCustomFuzzyLogic GetFuzzy()
        {
            TCustomFuzzyLogic TCustomFuzzyLogic;
            if (this.Collection != null)
            {
                TCustomFuzzyLogic = this.Collection.Fuzzy;
            }
            else
            {
                TCustomFuzzyLogic = null;
            }
            return TCustomFuzzyLogic;
        }

        /// <summary>
        /// Setting the maximum below the current minimum drags the minimum down through its own
        /// setter. For example, with 0..1, setting -2 sets the minimum to -2 too, so Changed fires
        /// once inside SetMinimum and again here.
        /// </summary>
        internal void SetMaximum([In][TFzyFloat] double Value)
        {
            if (Value != this.Maximum)
            {
                this.FMaximum = Value;
                if (this.Minimum > this.Maximum)
                {
                    this.Minimum = this.Maximum;
                }
                this.Changed(false);
            }
        }

        /// <summary>
        /// Null and empty names compare equal, so switching between them is not treated as a
        /// change.
        /// </summary>
        internal void SetName([In] string Value)
        {
            if (string.CompareOrdinal(Value ?? "", this.Name ?? "") != 0)
            {
                this.FName = Value;
                this.Changed(false);
            }
        }

        /// <summary>
        /// Mirror of SetMaximum: a minimum above the maximum pushes the maximum up to match, again
        /// raising Changed twice.
        /// </summary>
        internal void SetMinimum([In][TFzyFloat] double Value)
        {
            if (Value != this.Minimum)
            {
                this.FMinimum = Value;
                if (this.Minimum > this.Maximum)
                {
                    this.Maximum = this.Minimum;
                }
                this.Changed(false);
            }
        }

        /// <summary>
        /// Only the upper bound is checked; an index at or past Items.Count raises the list index
        /// error with the value. Negative values, including -1 for no selection, are accepted.
        /// </summary>
        internal void SetItemIndex([In] int Value)
        {
            if (Value != this.FItemIndex)
            {
                if (Value >= this.Items.Count)
                {
                    EFzyException.MetaClass ExceptionClass = EFzyException.MetaClass.Instance;
                    String Str1 = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SListIndexError");
                    Object[] Args = new Object[1];
                    Args[0] = Value;
                    throw ERSException.CreateFmt(ExceptionClass, Str1, Args);
                }
                this.FItemIndex = Value;
                this.Changed(false);
            }
        }

        /// <summary>
        /// Copies the contents of Value into the existing owned collection rather than replacing
        /// the reference, so FItems stays owned and freed by this variable.
        /// </summary>
        internal void SetItems([In] TFuzzySets Value)
        {
            FItems.Assign(Value);
        }

        /// <summary>
        /// Returns null when the base collection is not a TFuzzyVariables.
        /// </summary>
        internal TFuzzyVariables GetCollection()
        {
            TFuzzyVariables TFuzzyVariables=base.Collection as TFuzzyVariables;
            return TFuzzyVariables;
        }

        internal void SetCollection([In] TFuzzyVariables Value)
        {
            base.Collection = Value;
        }

        /// <summary>
        /// Compares before clamping, so out-of-range input is stored as 0 or 1; for example 1.7
        /// becomes 1. This setter does not call Changed.
        /// </summary>
        internal void SetThreshold([In][TFzyFloat] double Value)
        {
            if (this.FThreshold != Value)
            {
                if (Value < 0)
                {
                    this.FThreshold = 0;
                }
                else if (Value > 1)
                {
                    this.FThreshold = 1;
                }
                else
                {
                    this.FThreshold = Value;
                }
            }
        }

        /// <summary>
        /// Same null-equals-empty comparison as SetName.
        /// </summary>
        internal void SetComment([In] String Value)
        {
            if (string.CompareOrdinal(Value ?? "", this.Comment ?? "") != 0)
            {
                this.FComment = Value;
                this.Changed(false);
            }
        }

        internal void SetUnits([In] String Value)
        {
            if (string.CompareOrdinal(Value ?? "", this.Units ?? "") != 0)
            {
                this.FUnits = Value;
                this.Changed(false);
            }
        }

        /// <summary>
        /// When the destination is a string list, it is cleared and refilled with one entry per
        /// set, holding the set's name and the set itself. EndUpdate sits in finally so the list is
        /// unlocked even if adding fails; other destinations go to the base implementation.
        /// </summary>
        protected internal override void AssignTo(MarshalByRefObject Dest)
        {
            TStrings TStrings;
            int i;
            int Last;
            TStrings = Dest as TStrings;
            if (TStrings != null)
            {
                TStrings.BeginUpdate();
                try
                {
                    TStrings.Clear();
                    for (i = 0, Last = this.Items.Count - 1; i <= Last; i++)
                    {
                        TStrings.AddObject(this.Items[i].Name, this.Items[i]);
                    }
                }
                finally
                {
                    TStrings.EndUpdate();
                }
            }
            else
            {
                base.AssignTo(Dest);
            }
        }

        /// <summary>
        /// Virtual factory called from the constructors after FSetClass is assigned, so an override
        /// must not rely on the variable being in a collection yet.
        /// </summary>
        protected internal virtual TFuzzySets CreateItems()
        {
            TFuzzySets TFuzzySets=new TFuzzySets(this, this.FSetClass);
            return TFuzzySets;
        }

        /// <summary>
        /// Falls back to the base display name when Name is null or empty.
        /// </summary>
        protected internal override string GetDisplayName()
        {
            string s;
            s = this.Name;
            if (string.CompareOrdinal(s ?? "", "") == 0)
            {
                s = base.GetDisplayName();
            }
            return s;
        }

        /// <summary>
        /// Routes a set add or remove notice to the owning collection; a variable with no
        /// collection only raises Changed on itself.
        /// </summary>
        protected internal virtual void Notify([In] TFuzzySet Item, TCollectionNotification Action)
        {
            if (this.Collection != null)
            {
               Collection.NotifyFuzzySet(Item, Action);
            }
            else
            {
                this.Changed(false);
            }
        }

        /// <summary>
        /// Pulls a stale ItemIndex back to the last valid index after sets are removed; an empty
        /// Items leaves it at -1. Only a non-null item with an owning collection is forwarded, and
        /// everything else ends in Changed.
        /// </summary>
        protected internal virtual void Update([In] TFuzzySet Item)
        {
            if (this.ItemIndex >= this.Items.Count)
            {
                this.FItemIndex = this.Items.Count - 1;
            }
            if (Item != null && this.Collection != null)
            {
                Collection.UpdateFuzzySet(Item);
            }
            else
            {
                this.Changed(false);
            }
        }

        protected internal TFuzzySet.MetaClass SetClass
        {
            get
            {
                TFuzzySet.MetaClass SetClass;
                SetClass = this.FSetClass;
                return SetClass;
            }
        }

        /// <summary>
        /// Copies the fields directly instead of going through the setters. This skips Changed, the
        /// min/max adjustment and the ItemIndex range check, so the result mirrors the source
        /// exactly.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            TFuzzyVariable TFuzzyVariable;
            TFuzzyVariable = Source as TFuzzyVariable;
            if (Source is TFuzzyVariable)
            {
                this.FName = TFuzzyVariable.Name;
                this.FMinimum = TFuzzyVariable.Minimum;
                this.FMaximum = TFuzzyVariable.Maximum;
                this.FThreshold = TFuzzyVariable.Threshold;
                this.FUnits = TFuzzyVariable.Units;
                this.FComment = TFuzzyVariable.Comment;
                this.FItemIndex = TFuzzyVariable.ItemIndex;
                this.FItems.Assign(TFuzzyVariable.Items);
            }
            else
            {
                base.Assign(Source);
            }
        }

        /// <summary>
        /// The base is built with no collection and the variable is attached only at the end, after
        /// Items exists. A collection already holding more than three items makes construction
        /// throw; a null collection passes the check.
        /// </summary>
        public TFuzzyVariable(TCollection Collection) : base(null)
        {
            if (Collection?.Count > 3)
            {
                throw new global::System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.RSConstants), "SolriRio.Common.RSConstants:SDemoOutOfMemory"));
            }
            else
            {
                this.FSetClass = TFuzzySet.MetaClass.Instance;
                this.FItemIndex = -1;
                this.FMaximum = 1;
                this.FItems = this.CreateItems();
                this.Collection = Collection as TFuzzyVariables;
            }
        }

        /// <summary>
        /// Same as the default constructor, except the set class comes from the caller instead of
        /// TFuzzySet's own meta class.
        /// </summary>
        public TFuzzyVariable(TCollection Collection, TFuzzySet.MetaClass FuzzySetClass) : base(null)
        {
            if (Collection?.Count > 3)
            {
                throw new global::System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.RSConstants), "SolriRio.Common.RSConstants:SDemoOutOfMemory"));
            }
            else
            {
                this.FSetClass = FuzzySetClass;
                this.FItemIndex = -1;
                this.FMaximum = 1;
                this.FItems = this.CreateItems();
                this.Collection = Collection as TFuzzyVariables;
            }
        }

        /// <summary>
        /// The Disposed_ flag makes repeated calls do nothing. The owned sets are freed before base
        /// teardown.
        /// </summary>
        public override void Destroy()
        {
            if (!base.Disposed_)
            {
                this.FItems.Free();
                base.Destroy();
                base.Disposed_ = true;
            }
        }

        /// <summary>
        /// Measures how strongly Premise matches Matching. At or above Threshold, a clone of
        /// NewEvidence is scaled by that strength and inferred into OldEvidence, and the clone is
        /// then freed. Below Threshold the result is null, so callers must handle a rule that did
        /// not fire.
        /// </summary>
        public virtual TFuzzySet AssertRule([In] TFuzzySet Premise, [In] TFuzzySet NewEvidence, [In] TFuzzySet Matching, [In] TFuzzySet OldEvidence)
        {
            TFuzzySet Result;
            double Strength;
            TFuzzySet Evidence;
            Strength = Premise.GetCorrelationStrength(Matching);
            if (Strength >= this.Threshold)
            {
                Evidence = (TFuzzySet)NewEvidence.Clone();
                Evidence = Evidence.Correlate(Strength);
                Result = OldEvidence.Infer(Evidence,false);
                Evidence.Free();
            }
            else
            {
                Result = null;
            }
            return Result;
        }

        /// <summary>
        /// Uses the engine parser's pretty-printed form when both the engine and its parser are
        /// present; otherwise returns DisplayName.
        /// </summary>
        public override string ToString()
        {
            string Result;
            if (this.Fuzzy != null&&this.Fuzzy.Parser != null)
            {
                Result = this.Fuzzy.Parser.PrettyPrint(this);
            }
            else
            {
                Result = this.DisplayName;
            }
            return Result;
        }

        /// <summary>
        /// The setter casts nothing itself; the constructors already pass in a TFuzzyVariables or
        /// null.
        /// </summary>
        [Browsable(false)]
        public TFuzzyVariables Collection
        {
            get
            {
                TFuzzyVariables Collection;
                Collection = this.GetCollection();
                return Collection;
            }
            set
            {
                this.SetCollection(value);
            }
        }

        [Browsable(false)]
        public TCustomFuzzyLogic Fuzzy
        {
            get
            {
                TCustomFuzzyLogic Fuzzy;
                Fuzzy = this.GetFuzzy();
                return Fuzzy;
            }
        }

        /// <summary>
        /// Read-only alias for ToString, hidden from the property browser.
        /// </summary>
        [Browsable(false)]
        public string AsString
        {
            get
            {
                string AsString;
                AsString = this.ToString();
                return AsString;
            }
        }

        [Browsable(true)]
        public int ItemIndex
        {
            get
            {
                int ItemIndex;
                ItemIndex = this.FItemIndex;
                return ItemIndex;
            }
            set
            {
                this.SetItemIndex(value);
            }
        }

        [Browsable(true)]
        [TFzyFloat]
        public double Maximum
        {
            [return: TFzyFloat]
            get
            {
                double Maximum;
                Maximum = this.FMaximum;
                return Maximum;
            }
            [param: TFzyFloat]
            set
            {
                this.SetMaximum(value);
            }
        }

        [TFzyFloat]
        [Browsable(true)]
        public double Minimum
        {
            [return: TFzyFloat]
            get
            {
                double Minimum;
                Minimum = this.FMinimum;
                return Minimum;
            }
            [param: TFzyFloat]
            set
            {
                this.SetMinimum(value);
            }
        }

        [Browsable(true)]
        public TFuzzySets Items
        {
            get
            {
                TFuzzySets Items;
                Items = this.FItems;
                return Items;
            }
            set
            {
                this.SetItems(value);
            }
        }

        [Browsable(true)]
        public string Name
        {
            get
            {
                string Name;
                Name = this.FName;
                return Name;
            }
            set
            {
                this.SetName(value);
            }
        }

        [Browsable(true)]
        public string Units
        {
            get
            {
                string Units;
                Units = this.FUnits;
                return Units;
            }
            set
            {
                this.SetUnits(value);
            }
        }

        [Browsable(true)]
        public string Comment
        {
            get
            {
                string Comment;
                Comment = this.FComment;
                return Comment;
            }
            set
            {
                this.SetComment(value);
            }
        }

        [Browsable(true)]
        [TFzyFloat]
        public double Threshold
        {
            [return: TFzyFloat]
            get
            {
                double Threshold;
                Threshold = this.FThreshold;
                return Threshold;
            }
            [param: TFzyFloat]
            set
            {
                this.SetThreshold(value);
            }
        }

        /// <summary>
        /// Forces the FuzzyLogic unit's static initialisation to run before this class is first
        /// used.
        /// </summary>
        static TFuzzyVariable()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.FuzzyLogic.Units.FuzzyLogic).TypeHandle);
        }
    }
}
