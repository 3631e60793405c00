/*
 * Models a fuzzy variable: a named numeric range from Minimum to Maximum, defaulting to 0 to 1,
 * that owns a collection of fuzzy sets in a TIFuzzySets hashtable. Most set operations are
 * forwarded to that collection. The protected NewFuzzySet, RemoveFuzzySet, ClearFuzzySets and
 * FuzzySetChanged hooks turn set-level notifications into the variable's events. Property setters
 * act only on a real difference and then call Changed, which notifies OnChange and then
 * OnVariableChange. The parser is pushed down to every owned set, and AssertRule combines sets
 * once a clamped threshold is met. Cloning uses the nested metaclass to build an instance by name,
 * and Assign then copies the state.
 */
namespace SolriRio.AI.FuzzyLogic
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SolriRio.AI.FuzzyLogic.Units;
    using SolriRio.Common;
    using System.ComponentModel;

    [TUnitName("SolriRio.AI.FuzzyLogic.IFuzzyLogic")]
    public partial class TIFuzzyVariable : TIFuzzyVariablePersistent, IFuzzyVariable, SolriRio.Common.ICloneable, IDisposable
    {
        /// <summary>
        /// Backing fields for the public properties. FMaximum starts at 1 and FMinimum keeps its
        /// default of 0, so a new variable spans 0 to 1; FThreshold also starts at 0.
        /// </summary>
        internal string FComment, FName, FUnits;
        internal TDefuzzificationMethod FDefuzzificationMethod;
        internal TIFuzzySet.MetaClass FFuzzySetClass;
        /// <summary>
        /// Disposed_ makes Dispose run its body once; FIgnoreRelease is raised during Dispose and
        /// read through IgnoreRelease.
        /// </summary>
        internal bool FIgnoreRelease, Disposed_;
        internal TIFuzzySets FItems;
        internal double FMaximum, FMinimum, FThreshold;
        /// <summary>
        /// FRefCount is only read here, through RefCount; nothing in this class changes it.
        /// </summary>
        internal int FNumFunctionValues, FRefCount;
        internal TNotifyEvent FOnChange;
        internal TIFuzzySetEvent FOnFuzzySetAdded, FOnFuzzySetChange, FOnFuzzySetDeleted;
        internal TIFuzzyVariableEvent FOnVariableChange;
        internal IFuzzyParser FParser;
        internal object FTag;
        /// <summary>
        /// Copies the given collection's contents into the owned FItems instead of replacing the
        /// reference, so the variable keeps the collection it created.
        /// </summary>
        internal void SetItems([In] TIFuzzySets Value)
        {
            this.FItems.Assign(Value);
        }

        /// <summary>
        /// Raises the generic notification before the typed one; each handler slot holds at most
        /// one delegate, because the event add accessors replace it.
        /// </summary>
        protected internal virtual void Changed()
        {
            if (this.FOnChange != null)
            {
                this.FOnChange(this);
            }
            if (this.FOnVariableChange != null)
            {
                this.FOnVariableChange(this);
            }
        }

        /// <summary>
        /// Virtual factory called once by the constructor, so a subclass can supply its own
        /// collection type; the new collection is given this variable as its owner.
        /// </summary>
        protected internal virtual TIFuzzySets CreateItems()
        {
            TIFuzzySets result = new TIFuzzySets(this);
            return result;
        }

        /// <summary>
        /// Reports the added set first and then raises the general change notification.
        /// </summary>
        protected internal virtual void NewFuzzySet([In] IFuzzySet FuzzySet)
        {
            if (this.FOnFuzzySetAdded != null)
            {
                this.FOnFuzzySetAdded(this, FuzzySet);
            }
            this.Changed();
        }

        protected internal virtual void RemoveFuzzySet([In] IFuzzySet FuzzySet)
        {
            if (this.FOnFuzzySetDeleted != null)
            {
                this.FOnFuzzySetDeleted(this, FuzzySet);
            }
            this.Changed();
        }

        /// <summary>
        /// Only the general change is raised here; no per-set deleted event fires for a clear.
        /// </summary>
        protected internal virtual void ClearFuzzySets()
        {
            this.Changed();
        }

        /// <summary>
        /// Unlike the other hooks, this one does not call Changed, so OnChange and OnVariableChange
        /// stay quiet when only a member set changes.
        /// </summary>
        protected internal virtual void FuzzySetChanged([In] IFuzzySet FuzzySet)
        {
            if (this.FOnFuzzySetChange != null)
            {
                this.FOnFuzzySetChange(this, FuzzySet);
            }
        }

        void IFuzzyVariable.FuzzySetChanged(IFuzzySet FuzzySet)
        {
            this.FuzzySetChanged(FuzzySet);
        }

        protected internal int RefCount
        {
            get
            {
                int result = this.FRefCount;
                return result;
            }
        }

        protected internal TIFuzzySet.MetaClass FuzzySetClass
        {
            get
            {
                TIFuzzySet.MetaClass result = this.FFuzzySetClass;
                return result;
            }
            set
            {
                this.FFuzzySetClass = value;
            }
        }

        protected internal bool IgnoreRelease
        {
            get
            {
                bool result = this.FIgnoreRelease;
                return result;
            }
        }

        /// <summary>
        /// Fields are set before CreateItems runs, so the collection is built last.
        /// NumFunctionValues starts at 7, which matches the DefaultValue attribute on its property.
        /// </summary>
        public TIFuzzyVariable([In] string Name)
        {
            this.FName = Name;
            this.FMaximum = 1d;
            this.FNumFunctionValues = 7;
            this.FFuzzySetClass = TIFuzzySet.MetaClass.Instance;
            this.FItems = this.CreateItems();
        }

        /// <summary>
        /// Repeat calls do nothing after the first because of Disposed_.
        /// </summary>
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                // Goes through the Parser property, which walks Items, so it must run before the
                // sets are freed and FItems is cleared.
                this.Parser = null;
                this.FOnChange = null;
                this.FOnVariableChange = null;
                this.FOnFuzzySetChange = null;
                // Raised before the sets are freed and never reset afterwards.
                this.FIgnoreRelease = true;
                ((SolriRio.Common.TGCustomHashtable)this.FItems).Free();
                this.FItems = null;
                this.Disposed_ = true;
            }
        }

		/// <summary>
		/// Accepts any object that supports IFuzzyVariable and does nothing otherwise. Fields are
		/// written directly, so the Minimum/Maximum adjustment and the parser push in SetParser are
		/// bypassed. Changed fires once at the end. Threshold, Comment and the event handlers are
		/// not copied.
		/// </summary>
		public void Assign([In, IInterface] object AValue)
		{
			object obj = AValue;
			bool result;
			IFuzzyVariable o;
			object obj2;
			// Supports fills obj2 only when the interface is found; o is then used only under that
			// result.
			result = SysUtils.Supports(obj, typeof(IFuzzyVariable).TypeHandle, out obj2);
			o = (obj2 as IFuzzyVariable);
			if (result)
			{
				this.FDefuzzificationMethod = o.DefuzzificationMethod;
				this.FMaximum = o.Maximum;
				this.FMinimum = o.Minimum;
				this.FName = o.Name;
				this.FUnits = o.Units;
				this.FNumFunctionValues = o.NumFunctionValues;
				this.FTag = o.Tag;
				this.FParser = o.Parser;
				// The source's sets are handed to the owned collection; the variable keeps its own
				// collection object.
				this.FItems.AssignFuzzySets(o);
				this.Changed();
			}
		}

		public override void Assign(MarshalByRefObject Source)
		{
			if (((Source as TIFuzzyVariable) != null))
			{
				// Same copy as the interface overload (the sets are cloned through AssignFuzzySets). Any
				// other source is left to the base class.
				this.FDefuzzificationMethod = ((Source as TIFuzzyVariable)).DefuzzificationMethod;
				this.FMaximum = ((Source as TIFuzzyVariable)).Maximum;
				this.FMinimum = ((Source as TIFuzzyVariable)).Minimum;
				this.FName = ((Source as TIFuzzyVariable)).Name;
				this.FUnits = ((Source as TIFuzzyVariable)).Units;
				this.FNumFunctionValues = ((Source as TIFuzzyVariable)).NumFunctionValues;
				this.FTag = ((Source as TIFuzzyVariable)).Tag;
				this.FParser = ((Source as TIFuzzyVariable)).Parser;
				this.FItems.AssignFuzzySets((Source as TIFuzzyVariable));
				this.Changed();
			}
			else
			{
				base.Assign(Source);
			}
		}

		/// <summary>
		/// Returns false for anything that does not support IFuzzyVariable. Otherwise it requires a
		/// zero result from the string helper for Name and for Units, exact double equality of
		/// Maximum and Minimum, and equal sets. DefuzzificationMethod, NumFunctionValues, Threshold
		/// and Comment play no part in the result.
		/// </summary>
		public bool Equals([In, IInterface] object AValue)
		{
			object obj = AValue;
			bool result, flag;
			IFuzzyVariable o;
			object obj2;
			flag = SysUtils.Supports(obj, typeof(IFuzzyVariable).TypeHandle, out obj2);
			o = (obj2 as IFuzzyVariable);
			result = flag;
			if (result)
			{
				int bs;
				if ((((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.Name, o.Name) == 0) && (this.Maximum == o.Maximum)) && (this.Minimum == o.Minimum)) && ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.Units, o.Units) == 0) && this.Items.EqualsSets(o)))
				{
					bs = 1;
				}
				else
				{
					bs = 0;
				}
				result = (bs != 0);
			}
			return result;
		}

		/// <summary>
		/// Builds the new object through the runtime metaclass, so a subclass with its own
		/// metaclass gets an instance of its own type. The interface Assign then copies this
		/// variable's state into it.
		/// </summary>
		[return: IInterface]
		public object Clone()
		{
			object result = (this.ClassType() as TIFuzzyVariableClass).CreateInstance(this.Name) as TIFuzzyVariable;
			((SolriRio.Common.ICloneable)result).Assign(this);
			return result;
		}

		[return: Variant]
		public object GetTag()
		{
			object result = this.FTag;
			return result;
		}

		public void SetTag([In, Variant] object Value)
		{
			this.FTag = Value;
		}

		/// <summary>
		/// With a parser attached the text is the parser's PrettyPrint of this variable; otherwise
		/// it is just the name.
		/// </summary>
		public override string ToString()
		{
			string result;
			if (this.Parser != null)
			{
				result = this.Parser.PrettyPrint((IFuzzyVariable)this);
			}
			else
			{
				result = this.Name;
			}
			return result;
		}

		public void Add([In] IFuzzySet FuzzySet)
		{
			this.Items.Add(FuzzySet);
		}

		public IFuzzySet Add([In] string Name)
		{
			IFuzzySet result = this.Items.Add(Name);
			return result;
		}

		public void AssignFuzzySets([In] IFuzzyVariable Source)
		{
			this.Items.AssignFuzzySets(Source);
		}

		/// <summary>
		/// BeginUpdate and EndUpdate reach the collection through its TGCustomHashtable base.
		/// </summary>
		public void BeginUpdate()
		{
			((SolriRio.Common.TGCustomHashtable)this.Items).BeginUpdate();
		}

		public void Clear()
		{
			this.Items.Clear();
		}

		public IFuzzySet ContainsFuzzySet([In] string Name)
		{
			IFuzzySet result = this.Items.ContainsFuzzySet(Name);
			return result;
		}

		public void EndUpdate()
		{
			((SolriRio.Common.TGCustomHashtable)this.Items).EndUpdate();
		}

		public int GetCount()
		{
			int result = this.Items.GetCount();
			return result;
		}

		public IFuzzySet GetFuzzySet(int Index)
		{
			IFuzzySet result = this.Items.GetFuzzySet(Index);
			return result;
		}

		/// <summary>
		/// The two explicit interface members that follow both route here, so lookup by name has
		/// one implementation.
		/// </summary>
		public IFuzzySet GetFuzzySetByName(string Index)
		{
			IFuzzySet result = this.Items.GetFuzzySetByName(Index);
			return result;
		}

		IFuzzySet IFuzzyVariable.GetFuzzySetByName(string Index)
		{
			return this.GetFuzzySetByName(Index);
		}

		IFuzzySet IFuzzyVariable.get_FuzzySetByName(string Index)
		{
			return this.GetFuzzySetByName(Index);
		}

		public void Remove([In] IFuzzySet FuzzySet)
		{
			this.Items.Remove(FuzzySet);
		}

		public TDefuzzificationMethod GetDefuzzificationMethod()
		{
			TDefuzzificationMethod result = this.FDefuzzificationMethod;
			return result;
		}

		[return: TFzyFloat]
		public double GetMaximum()
		{
			double result = this.FMaximum;
			return result;
		}

		[return: TFzyFloat]
		public double GetMinimum()
		{
			double result = this.FMinimum;
			return result;
		}

		public string GetName()
		{
			string result = this.FName;
			return result;
		}

		public int GetNumFunctionValues()
		{
			int result = this.FNumFunctionValues;
			return result;
		}

		public TNotifyEvent GetOnChange()
		{
			TNotifyEvent result = this.FOnChange;
			return result;
		}

		public TIFuzzySetEvent GetOnFuzzySetChange()
		{
			TIFuzzySetEvent result = this.FOnFuzzySetChange;
			return result;
		}

		public TIFuzzyVariableEvent GetOnVariableChange()
		{
			TIFuzzyVariableEvent result = this.FOnVariableChange;
			return result;
		}

		public string GetUnits()
		{
			string result = this.FUnits;
			return result;
		}

		/// <summary>
		/// Stores a new value only if it differs; no change notification is raised here.
		/// </summary>
		public void SetDefuzzificationMethod([In] TDefuzzificationMethod Value)
		{
			int num = (int)Value;
			int num2 = (int)this.DefuzzificationMethod;
			if (num != num2)
			{
				this.FDefuzzificationMethod = Value;
			}
		}

		/// <summary>
		/// Keeps Minimum at or below Maximum. Example: with Minimum 0.5 and Maximum 1, setting 0.2
		/// stores 0.2 and then sets Minimum to 0.2 through SetMinimum. That call raises Changed
		/// itself, so a change notification fires twice.
		/// </summary>
		public void SetMaximum([In, TFzyFloat] double Value)
		{
			double num = Value;
			double maximum = this.Maximum;
			if (num != maximum)
			{
				this.FMaximum = Value;
				if (this.Minimum > this.Maximum)
				{
					this.Minimum = this.Maximum;
				}
				this.Changed();
			}
		}

		/// <summary>
		/// Mirror of SetMaximum: a Minimum above Maximum pushes Maximum up to it through the
		/// Maximum property, so it also notifies twice in that case.
		/// </summary>
		public void SetMinimum([In, TFzyFloat] double Value)
		{
			double num = Value;
			double minimum = this.Minimum;
			if (num != minimum)
			{
				this.FMinimum = Value;
				if (this.Minimum > this.Maximum)
				{
					this.Maximum = this.Minimum;
				}
				this.Changed();
			}
		}

		/// <summary>
		/// Names are compared with the helper, and a zero result counts as no change.
		/// </summary>
		public void SetName([In] string Value)
		{
			if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, this.Name) != 0))
			{
				this.FName = Value;
				this.Changed();
			}
		}

		public void SetNumFunctionValues([In] int Value)
		{
			int num = Value;
			int numFunctionValues = this.NumFunctionValues;
			if (num != numFunctionValues)
			{
				this.FNumFunctionValues = Value;
				this.Changed();
			}
		}

		public void SetOnChange([In] TNotifyEvent Value)
		{
			this.FOnChange = Value;
		}

		public void SetOnFuzzySetChange([In] TIFuzzySetEvent Value)
		{
			this.FOnFuzzySetChange = Value;
		}

		public void SetOnVariableChange([In] TIFuzzyVariableEvent Value)
		{
			this.FOnVariableChange = Value;
		}

		/// <summary>
		/// Uses the same comparison as SetName, but it only stores the value and raises no Changed.
		/// </summary>
		public void SetUnits([In] string Value)
		{
			if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, this.Units) != 0))
			{
				this.FUnits = Value;
			}
		}

		/// <summary>
		/// Stores the parser and then assigns it to every owned set. Count is read through the
		/// TGStringHashtable base. With 0 sets num is -1 and the loop is skipped; with 3 sets num
		/// becomes 3 and i runs 0, 1, 2.
		/// </summary>
		public void SetParser([In] IFuzzyParser Value)
		{
			int num;
			this.FParser = Value;
			num = (((SolriRio.Common.TGStringHashtable)this.Items).Count - 1);
			int i = 0;
			int num2 = 0;
			if ((num >= num2))
			{
				num = (num + 1);
				do
				{
					this.Items[i].Parser = this.Parser;
					i = (i + 1);
				} while ((i != num));
			}
		}

		public IFuzzyParser GetParser()
		{
			IFuzzyParser result = this.FParser;
			return result;
		}

		/// <summary>
		/// Clamps the stored value into 0 to 1: -0.2 is stored as 0, 1.5 as 1, and 0.4 as is. The
		/// equality test uses the raw input, before clamping.
		/// </summary>
		public void SetThreshold([In, TFzyFloat] double Value)
		{
			if ((this.FThreshold != Value))
			{
				if ((Value < 0f))
				{
					this.FThreshold = 0d;
				}
				else
				{
					if ((Value > 1f))
					{
						this.FThreshold = 1d;
					}
					else
					{
						this.FThreshold = Value;
					}
				}
			}
		}

		[return: TFzyFloat]
		public double GetThreshold()
		{
			double result = this.FThreshold;
			return result;
		}

		public string GetComment()
		{
			string result = this.FComment;
			return result;
		}

		/// <summary>
		/// Comment is stored without comparison or notification.
		/// </summary>
		public void SetComment([In] string Value)
		{
			this.FComment = Value;
		}

		public TIFuzzySetEvent GetOnFuzzySetAdded()
		{
			TIFuzzySetEvent result = this.FOnFuzzySetAdded;
			return result;
		}

		public TIFuzzySetEvent GetOnFuzzySetDeleted()
		{
			TIFuzzySetEvent result = this.FOnFuzzySetDeleted;
			return result;
		}

		public void SetOnFuzzySetAdded([In] TIFuzzySetEvent Value)
		{
			this.FOnFuzzySetAdded = Value;
		}

		public void SetOnFuzzySetDeleted([In] TIFuzzySetEvent Value)
		{
			this.FOnFuzzySetDeleted = Value;
		}

		/// <summary>
		/// Measures how strongly Premise matches Matching. Below Threshold it returns null.
		/// Otherwise it correlates the result of NewEvidence's Clone at that strength with the
		/// minimum method and infers that into OldEvidence with min-max. Example: with Threshold
		/// 0.3, a strength of 0.25 gives null and a strength of 0.6 correlates at 0.6.
		/// </summary>
		public IFuzzySet AssertRule([In] IFuzzySet Premise, [In] IFuzzySet NewEvidence, [In] IFuzzySet Matching, [In] IFuzzySet OldEvidence)
		{
			double correlationStrength = Premise.GetCorrelationStrength(Matching);
			IFuzzySet result;
			if ((correlationStrength >= this.Threshold))
			{
				result = OldEvidence.Infer(((IFuzzySet)((SolriRio.Common.ICloneable)NewEvidence).Clone()).Correlate(correlationStrength, TFuzzyCorrelationMethod.fcmMinimum), TFuzzyInferenceMethod.fimMinMax, false);
			}
			else
			{
				result = null;
			}
			return result;
		}

        /// <summary>
        /// Hidden from property browsers and computed on each read from ToString.
        /// </summary>
        [Browsable(false)]
        public string AsString
        {
            get
            {
                string result = this.ToString();
                return result;
            }
        }

        [Browsable(true)]
        public string Comment
        {
            get
            {
                string result = this.FComment;
                return result;
            }
            set
            {
                this.FComment = value;
            }
        }

        [Browsable(true)]
        public TDefuzzificationMethod DefuzzificationMethod
        {
            get
            {
                TDefuzzificationMethod result = this.FDefuzzificationMethod;
                return result;
            }
            [param: In]
            set
            {
                this.SetDefuzzificationMethod(value);
            }
        }

        /// <summary>
        /// All writes go through SetMaximum, so the ordering of Minimum and Maximum and the change
        /// notification apply here.
        /// </summary>
        [Browsable(true), TFzyFloat]
        public double Maximum
        {
            [return: TFzyFloat]
            get
            {
                double result = this.FMaximum;
                return result;
            }
            [param: In]
            [param: TFzyFloat]
            set
            {
                this.SetMaximum(value);
            }
        }

        [Browsable(true), TFzyFloat]
        public double Minimum
        {
            [return: TFzyFloat]
            get
            {
                double result = this.FMinimum;
                return result;
            }
            [param: In]
            [param: TFzyFloat]
            set
            {
                this.SetMinimum(value);
            }
        }

        [Browsable(true)]
        public string Name
        {
            get
            {
                string result = this.FName;
                return result;
            }
            [param: In]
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
                string result = this.FUnits;
                return result;
            }
            [param: In]
            set
            {
                this.SetUnits(value);
            }
        }

        /// <summary>
        /// Writes go through SetNumFunctionValues, which raises Changed only when the count
        /// differs.
        /// </summary>
        [Browsable(true), DefaultValue(7)]
        public int NumFunctionValues
        {
            get
            {
                int result = this.FNumFunctionValues;
                return result;
            }
            [param: In]
            set
            {
                this.SetNumFunctionValues(value);
            }
        }

        /// <summary>
        /// Holds a single handler: add replaces any existing one, and remove clears the slot only
        /// when given the delegate currently stored. Both run locked on this instance.
        /// </summary>
        public event TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((this.get_OnChange() == value))
                {
                    this.set_OnChange(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChange()
        {
            TNotifyEvent result = this.FOnChange;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChange(TNotifyEvent Value)
        {
            this.FOnChange = Value;
        }

        /// <summary>
        /// Same single-handler, replace-on-add pattern as OnChange.
        /// </summary>
        public event TIFuzzyVariableEvent OnVariableChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnVariableChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((this.get_OnVariableChange() == value))
                {
                    this.set_OnVariableChange(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIFuzzyVariableEvent get_OnVariableChange()
        {
            TIFuzzyVariableEvent result = this.FOnVariableChange;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnVariableChange(TIFuzzyVariableEvent Value)
        {
            this.FOnVariableChange = Value;
        }

        public event TIFuzzySetEvent OnFuzzySetAdded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnFuzzySetAdded(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((this.get_OnFuzzySetAdded() == value))
                {
                    this.set_OnFuzzySetAdded(null);
                }
            }
        }

        /// <summary>
        /// Routes through GetOnFuzzySetAdded, so the synchronized and plain accessors read the same
        /// field.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIFuzzySetEvent get_OnFuzzySetAdded()
        {
            TIFuzzySetEvent result = this.GetOnFuzzySetAdded();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnFuzzySetAdded([In] TIFuzzySetEvent Value)
        {
            this.SetOnFuzzySetAdded(Value);
        }

        public event TIFuzzySetEvent OnFuzzySetDeleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnFuzzySetDeleted(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((this.get_OnFuzzySetDeleted() == value))
                {
                    this.set_OnFuzzySetDeleted(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIFuzzySetEvent get_OnFuzzySetDeleted()
        {
            TIFuzzySetEvent result = this.GetOnFuzzySetDeleted();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnFuzzySetDeleted([In] TIFuzzySetEvent Value)
        {
            this.SetOnFuzzySetDeleted(Value);
        }

        /// <summary>
        /// Same single-handler pattern; this is the handler FuzzySetChanged invokes.
        /// </summary>
        public event TIFuzzySetEvent OnFuzzySetChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnFuzzySetChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((this.get_OnFuzzySetChange() == value))
                {
                    this.set_OnFuzzySetChange(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIFuzzySetEvent get_OnFuzzySetChange()
        {
            TIFuzzySetEvent result = this.FOnFuzzySetChange;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnFuzzySetChange(TIFuzzySetEvent Value)
        {
            this.FOnFuzzySetChange = Value;
        }

        [Browsable(true)]
        public IFuzzyParser Parser
        {
            get
            {
                IFuzzyParser result = this.FParser;
                return result;
            }
            [param: In]
            set
            {
                this.SetParser(value);
            }
        }

        /// <summary>
        /// Assigning to Items copies contents through SetItems rather than swapping the collection
        /// object.
        /// </summary>
        [Browsable(true)]
        public TIFuzzySets Items
        {
            get
            {
                TIFuzzySets result = this.FItems;
                return result;
            }
            [param: In]
            set
            {
                this.SetItems(value);
            }
        }

        [Browsable(true), Variant]
        public object Tag
        {
            [return: Variant]
            get
            {
                object result = this.FTag;
                return result;
            }
            [param: Variant]
            set
            {
                this.FTag = value;
            }
        }

        /// <summary>
        /// Writes are clamped to 0 to 1 by SetThreshold; AssertRule compares correlation strength
        /// against this value.
        /// </summary>
        [Browsable(true), TFzyFloat]
        public double Threshold
        {
            [return: TFzyFloat]
            get
            {
                double result = this.FThreshold;
                return result;
            }
            [param: In]
            [param: TFzyFloat]
            set
            {
                this.SetThreshold(value);
            }
        }

        [ComVisible(false), CLSCompliant(false)]
        public partial class TIFuzzyVariableClass : TIFuzzyVariablePersistent.MetaClass
        {
            public static TIFuzzyVariableClass Instance;
            public TIFuzzyVariableClass()
            {
                this.FInstanceTypeHandle = typeof(TIFuzzyVariable).TypeHandle;
                this.FClassParent = (TIFuzzyVariablePersistent.MetaClass.Instance);
            }

            /// <summary>
            /// Creates the shared Instance and forces TIFuzzyVariable's static constructor, which
            /// in turn runs IFuzzyLogic's.
            /// </summary>
            static TIFuzzyVariableClass()
            {
                Instance = new TIFuzzyVariable.TIFuzzyVariableClass();
                RuntimeHelpers.RunClassConstructor(typeof(TIFuzzyVariable).TypeHandle);
            }

            /// <summary>
            /// Returns a new variable with the given name and constructor defaults; Clone then
            /// overwrites those defaults through Assign.
            /// </summary>
            public virtual object CreateInstance([In] string Name)
            {
                object result = new TIFuzzyVariable(Name);
                return result;
            }
        }

        static TIFuzzyVariable()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IFuzzyLogic).TypeHandle);
        }

        protected internal override void AssignTo(MarshalByRefObject Dest)
        {
            base.AssignTo(Dest);
        }

        void SolriRio.Common.ICloneable.AssignTo(MarshalByRefObject Dest) { AssignTo(Dest); }
        /// <summary>
        /// Interface Count and indexer forward to the public methods, which read from Items.
        /// </summary>
        int IFuzzyVariable.Count { get { return GetCount(); } }
        IFuzzySet IFuzzyVariable.this[int Index] { get { return GetFuzzySet(Index); } }
        /// <summary>
        /// These interface event properties read and write the fields directly, without the locking
        /// used by the public event accessors.
        /// </summary>
        TNotifyEvent IFuzzyVariable.OnChange { get { return FOnChange; } set { FOnChange = value; } }
        TIFuzzyVariableEvent IFuzzyVariable.OnVariableChange { get { return FOnVariableChange; } set { FOnVariableChange = value; } }
        TIFuzzySetEvent IFuzzyVariable.OnFuzzySetChange { get { return FOnFuzzySetChange; } set { FOnFuzzySetChange = value; } }
        TIFuzzySetEvent IFuzzyVariable.OnFuzzySetAdded { get { return FOnFuzzySetAdded; } set { FOnFuzzySetAdded = value; } }
        TIFuzzySetEvent IFuzzyVariable.OnFuzzySetDeleted { get { return FOnFuzzySetDeleted; } set { FOnFuzzySetDeleted = value; } }
    }
}
