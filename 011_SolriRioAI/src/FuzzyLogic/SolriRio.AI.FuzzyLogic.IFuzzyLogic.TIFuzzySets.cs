namespace SolriRio.AI.FuzzyLogic {
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl.Units;
	using SolriRio.Common;
	using SolriRio.AI.FuzzyLogic.Units;


	/// <summary>
	/// A set of <see cref="TIFuzzySet" /> objects.
	/// </summary>
	/// <remarks>
	/// Each <see cref="TIFuzzyVariable" /> object holds an instance of <see cref="TIFuzzySets" /> in which it stores its fuzzy sets.
	/// </remarks>
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.FuzzyLogic.IFuzzyLogic")]
	public partial class TIFuzzySets : TIStringHashTable {
		internal int FNewIndex;
		internal TIFuzzyVariable FVariable;
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MetaClass : TGStringHashtable.MetaClass	{
			public static MetaClass Instance;
			public MetaClass(): base() {
				this.FInstanceTypeHandle = typeof(TIFuzzySets).TypeHandle;
				this.FClassParent = TGStringHashtable.MetaClass.Instance;
			}
			static MetaClass() {
				Instance = new SolriRio.AI.FuzzyLogic.TIFuzzySets.MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIFuzzySets).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307(TIFuzzyVariable Variable) {
				object result = new TIFuzzySets(Variable);
				return result;
			}
			
		}
		static TIFuzzySets() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.FuzzyLogic.Units.IFuzzyLogic).TypeHandle);
		}
    
		internal IFuzzySet GetItem(string Key) {
			IFuzzySet result = (IFuzzySet) base.get_Item(Key);
			return result;
		}
        
		internal IFuzzySet GetItemByIndex(int Index) {
			IFuzzySet result = (IFuzzySet) base[Index];
			return result;
		}
        
		internal void SetItem(string Key, [System.Runtime.InteropServices.In] IFuzzySet Value) {
			base.set_Item(Key, Value);
		}
        
		[return: Borland.Delphi.IInterface]
		protected override object PutValue([System.Runtime.InteropServices.In] object Key, [System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] object Value) {
			// The index is taken only after the base store succeeds, so each stored set gets the
			// next counter value, and the owning variable hears of it only then.
			object result = base.PutValue(Key, Value);
			((IFuzzySet) Value).Index = NewIndex();
			// Sets may be stored without an owning variable; then no notification is sent.
			if (this.Variable != null) {		this.Variable.NewFuzzySet((IFuzzySet) Value);	}
			return result;
		}
        
		/// <summary>
		/// Assigns the fuzzy sets of a specified fuzzy variable to this object.
		/// </summary>
		/// <remarks>
		/// Fuzzy sets from <i>AValue</i> are cloned one by one and added to this collection.
		/// On return, any of the previous fuzzy sets that had been stored in this collection are freed.
		/// This collection is locked during the operation and unlocked afterwards.
		/// </remarks>
		public void Assign([System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] object AValue) {
			object Input = AValue;
			object SupportedIntf;
			IFuzzyVariable AFuzzyVariable;
			// Values that do not support IFuzzyVariable are ignored and the collection is left
			// unchanged.
			if (SysUtils.Supports(Input, typeof(IFuzzyVariable).TypeHandle, out SupportedIntf)) {
				AFuzzyVariable = SupportedIntf as IFuzzyVariable;
				this.AssignFuzzySets(AFuzzyVariable);
			}
		}
		public override void Assign(System.MarshalByRefObject Source) {
			// Another TIFuzzySets is copied through its owning variable; any other source goes to
			// the base Assign.
			if (Source is TIFuzzySets) {
				this.AssignFuzzySets(((TIFuzzySets) Source).Variable);
			}
			else {
				base.Assign(Source);
			}
		}
        
		/// <summary>
		/// Assigns the fuzzy sets of a specified fuzzy variable to this object.
		/// </summary>
		/// <remarks>
		/// Fuzzy sets from <i>AFuzzyVariable</i> are cloned one by one and added to this collection.
		/// On return, any of the previous fuzzy sets that had been stored in this collection are freed.
		/// This collection is locked during the operation and unlocked afterwards.
		/// </remarks>
		public void AssignFuzzySets([System.Runtime.InteropServices.In] IFuzzyVariable Source) {
			// The update lock spans the Clear and every Add, and the finally block releases it
			// even if a Clone or Add throws.
			this.BeginUpdate();
			try {
				// Clear also resets the index counter and notifies the owning variable, so the
				// cloned sets are numbered from 0.
				Clear();
				int Last = Source.Count - 1;
				int i = 0;
				// The guard skips the loop when the source has no sets; then the collection is
				// just left empty.
				if (Last >= i) {
					do {
						// Clones are made for this variable and keep the source's Defined flag.
						// Add then stores only the defined ones.
						IFuzzySet tmp = Source[i].Clone(this.Variable);
						tmp.Defined = Source[i].Defined;
						Add(tmp);
					} while (i++ != Last);
				}
			} finally { this.EndUpdate(); }
		}
        

		public TIFuzzySets(TIFuzzyVariable Variable) : base((uint) 101, 0.75F, (uint) 47) {
			this.FVariable = Variable;
		}
        
		/// <summary>
		/// Adds a fuzzy set.
		/// </summary>
		public virtual void Add([System.Runtime.InteropServices.In] IFuzzySet FuzzySet) {
			bool Store;
			// A set from another variable is moved to this one and stored only if it is not
			// defined; a set already owned here is stored only if it is defined. So an undefined
			// set of this variable is never stored.
			if (FuzzySet.Variable != this.Variable) {
				FuzzySet.Variable = this.Variable;
				Store = !FuzzySet.Defined;
			}
			else { Store = FuzzySet.Defined; }
			if (Store) { Put(FuzzySet.Name, FuzzySet); }
		}
        
		/// <summary>
		/// Adds a fuzzy set by its name.
		/// </summary>
		/// <remarks>
		/// The new set is defined unless its name is the empty fuzzy set name.
		/// The set is stored and its reference is returned by the function.
		/// </remarks>
		public IFuzzySet Add([System.Runtime.InteropServices.In] string Name) {
			TIFuzzySet result;
			// The variable's own set class is used when it has one; otherwise a plain TIFuzzySet
			// is made.
			if (this.Variable != null && this.Variable.FuzzySetClass != null) {
				result = this.Variable.FuzzySetClass.__n44d8890f883820620ec58307(
										this.Variable,
										Name) as TIFuzzySet;
			}
			else {
				result = new TIFuzzySet(this.Variable, Name);
			}
			// The comparison is ordinal and so case-sensitive. A set named exactly SEmptyFuzzy
			// stays undefined and is not stored by Add, but it is still returned.
			result.Defined = (System.String.CompareOrdinal(Name, FuzzyConsts.SEmptyFuzzy) != 0);
			IFuzzySet FuzzySet = result;
			Add(FuzzySet);
			return FuzzySet;
		}
        
		/// <summary>
		/// Checks whether a fuzzy set is stored with the specified name.
		/// </summary>
		public IFuzzySet ContainsFuzzySet([System.Runtime.InteropServices.In] string Name) {
			IFuzzySet FuzzySet = default(IFuzzySet);
			ContainsKey(Name, ref FuzzySet);
			return FuzzySet;
		}
        
		public bool ContainsKey([System.Runtime.InteropServices.In] string Key, ref IFuzzySet FuzzySet) {
			bool result = false;
			object AFuzzySet = null;
			result = base.ContainsKey(Key, ref AFuzzySet);
			// The out value is null whenever the key is absent, whatever was passed in.
			FuzzySet = result ? (IFuzzySet) AFuzzySet : (IFuzzySet) null;
			return result;
		}
        
		/// <summary>
		/// Clears the collection.
		/// </summary>
		/// <remarks>
		/// Resets the index counter and notifies the owning variable.
		/// </remarks>
		public override void Clear() {
			base.Clear();
			// Indexes restart at 0 once the collection is empty.
			this.FNewIndex = 0;
			if (this.Variable != null) {		this.Variable.ClearFuzzySets();	}
		}
        
		public bool EqualsSets([System.Runtime.InteropServices.In] IFuzzyVariable FuzzyVariable) {
			// Only defined sets are compared, in both directions: a set that only one of the two
			// variables defines makes them different.
			int Last = Count - 1;
			int i = 0;
			if (Last >= i) {
				do {
					if (this[i].Defined) {
						IFuzzySet AFuzzySet = FuzzyVariable.ContainsFuzzySet(this[i].Name);
						// A name found in the other variable still fails if its set is not
						// defined or does not compare equal.
						if (AFuzzySet == null || !AFuzzySet.Defined || !((SolriRio.Common.ICloneable) AFuzzySet).Equals(this[i])) { return false; }
					}
				} while (i++ != Last);
			}
			for (int j = 0; j < FuzzyVariable.Count; j++) {
				if (FuzzyVariable[j].Defined) {
					IFuzzySet AFuzzySet = ContainsFuzzySet(FuzzyVariable[j].Name);
					if (AFuzzySet == null || !AFuzzySet.Defined) { return false; }
				}
			}
			return true;
		}
        
		/// <summary>
		/// Returns the new index of a fuzzy set.
		/// </summary>
		public int NewIndex() {
			// Post-increment: after Clear the first set stored gets 0, the next 1, and so on.
			// Indexes are not reused after Remove.
			int result = this.FNewIndex;
			this.FNewIndex = (int)this.FNewIndex + 1;
			return result;
		}
        
		public IFuzzySet Get([System.Runtime.InteropServices.In] string Key) {
			IFuzzySet result = (IFuzzySet) base.Get(Key);
			return result;
		}
        
		public IFuzzySet Put([System.Runtime.InteropServices.In] string Key, [System.Runtime.InteropServices.In] IFuzzySet Value) {
			IFuzzySet result;
			object v0 = base.Put(Key, Value);
			// Put returns null when the base Put returns null.
			if (v0 == null) { result = null; }
			else { result = (IFuzzySet) v0; }
			return result;
		}
        
		/// <summary>
		/// Removes the specified fuzzy set from the collection.
		/// </summary>
		public void Remove([System.Runtime.InteropServices.In] IFuzzySet FuzzySet) {
			IFuzzySet ExistFuzzySet = default(IFuzzySet);
			// Removal needs the stored object to be this very reference, not just a set with the
			// same name. Another set under that name is left in place.
			if (ContainsKey(FuzzySet.Name, ref ExistFuzzySet) && ExistFuzzySet == FuzzySet) { Remove(FuzzySet.Name); }
		}
        
		public IFuzzySet Remove([System.Runtime.InteropServices.In] string Key) {
			IFuzzySet result;
			IFuzzySet AFuzzySet = default(IFuzzySet);
			// The lookup comes first so the owning variable is told about the set that was
			// actually stored. A missing key returns null and sends no notification.
			if (ContainsKey(Key, ref AFuzzySet)) {
				result = (IFuzzySet) base.Remove(Key);
				if (this.Variable != null) {		this.Variable.RemoveFuzzySet(AFuzzySet);	}
			}
			else { result = null; }
			return result;
		}
        
		/// <summary>
		/// Returns the number of fuzzy sets stored.
		/// </summary>
		public int GetCount() {
			int result = Count;
			return result;
		}
        
		[IndexerName("ItemByIndex")]
		[Browsable(false)]
		public IFuzzySet this[int Index] {
			get {
				IFuzzySet result = GetItemByIndex(Index);
				return result;
			}
		}
        
		/// <summary>
		/// Returns the fuzzy set currently stored at the specified index.
		/// </summary>
		/// <remarks>
		/// This method is meant to be used in run-time as a way of accessing the property Item.
		/// </remarks>
		public IFuzzySet GetFuzzySet(int Index) {
			IFuzzySet result = this[Index];
			return result;
		}
        
		/// <summary>
		/// Returns the fuzzy set currently assigned to the name in the index parameter.
		/// </summary>
		/// <remarks>
		/// This method is meant to be used in run-time as a way of accessing the property FuzzySets[Name].
		/// </remarks>
		public IFuzzySet GetFuzzySetByName(string Index) {
			IFuzzySet result = this.get_Item(Index);
			return result;
		}
        
		/// <summary>
		/// Returns the fuzzy set stored with the specified key.
		/// </summary>
		[SpecialName]
		public IFuzzySet get_Item(string Key) {
			IFuzzySet result = GetItem(Key);
			return result;
		}
        
		[SpecialName]
		public void set_Item(string Key, [System.Runtime.InteropServices.In] IFuzzySet Value) {	SetItem( Key, Value);	}
        
		[Browsable(false)]
		public TIFuzzyVariable Variable {
			get {
				TIFuzzyVariable result = this.FVariable;
				return result;
			}
		}
	}
}
