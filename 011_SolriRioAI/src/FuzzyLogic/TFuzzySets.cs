/*
 * Holds the fuzzy sets of one TFuzzyVariable as an owned collection of TFuzzySet items, reachable
 * by position or by name. The owning variable is read back from the collection's owner. Update,
 * Notify and Add pass changes on to that variable so it stays in step with its sets. The nested
 * MetaClass lets code create collections through a class reference, with the same three
 * constructor shapes as the class itself. Name lookups go through IndexOf and raise EFzyException
 * when no set has that name.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.AI.FuzzyLogic.Units;
using SolriRio.Common;

namespace SolriRio.AI.FuzzyLogic
{
    [TUnitName("SolriRio.AI.FuzzyLogic.FuzzyLogic")]
    public class TFuzzySets : TGCollection
    {
        /// <summary>
        /// Class reference for TFuzzySets. Its Create overloads mirror the three public
        /// constructors, and FClassParent links it to the metaclass of the parent collection type.
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public class MetaClass : TGCollection.MetaTGCollection
        {
            public static MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TFuzzySets).TypeHandle;
                FClassParent = TGCollection.MetaTGCollection.Instance;
            }
            /// <summary>
            /// Builds the shared Instance once, then forces the TFuzzySets static constructor to
            /// run, so the unit initialization has happened before any collection is made through
            /// the metaclass.
            /// </summary>
            static MetaClass()
            {
                Instance = new MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFuzzySets).TypeHandle);
            }
            public virtual object Create(TFuzzyVariable Variable)
            {
                return new TFuzzySets(Variable);
            }
            public virtual object
              Create(TFuzzyVariable Variable, TFuzzySet.MetaClass FuzzySetClass)
            {
                return new TFuzzySets(Variable, FuzzySetClass);
            }
            public virtual object
              Create(MarshalByRefObject AOwner,
              [TAliasType(typeof(TCollectionItem.__n60825413b35711fca7359582))] TCollectionItem.__n60825413b35711fca7359582 ItemClass)
            {
                return new TFuzzySets(AOwner, ItemClass);
            }
        }

        /// <summary>
        /// Runs the FuzzyLogic unit's class constructor before TFuzzySets is first used.
        /// </summary>
        static TFuzzySets()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.FuzzyLogic).TypeHandle);
        }

        /// <summary>
        /// Null when the owner is not a TFuzzyVariable, for example a collection built through the
        /// MarshalByRefObject constructor with some other owner. Update, Notify and Add each check
        /// for this case.
        /// </summary>
        [Browsable(false)]
        public TFuzzyVariable Variable
		{
            get
            {
                TFuzzyVariable Result = GetVariable();

                return Result;
            }
        }

        /// <summary>
        /// Exposed to the CLR under the name Items. A read returns null, not an error, when the
        /// stored item is not a TFuzzySet.
        /// </summary>
        [Browsable(false)]
        [System.Runtime.CompilerServices.IndexerName("Items")]
        public TFuzzySet this[int Index]
        {
            get
            {
                TFuzzySet Result = GetItem(Index);

                return Result;
            }
            [param: In]
            set
            {
                SetItem(Index, value);
            }
        }

        /// <summary>
        /// Getter half of the ItemByName accessor pair. Both getter and setter fail on an unknown
        /// name instead of adding a set.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public TFuzzySet get_ItemByName(string Index)
		{
            TFuzzySet Result = GetItemByName(Index);

            return Result;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_ItemByName(string Index, [In] TFuzzySet Value)
		{
            SetItemByName(Index, Value);
        }

        internal TFuzzySet GetItem(int Index)
		{
            TFuzzySet Result = (base[Index] as TFuzzySet);

            return Result;
        }

        internal TFuzzyVariable GetVariable()
		{
            TFuzzyVariable Result = (((TOwnedCollection)this).GetOwner() as TFuzzyVariable);

            return Result;
        }

        internal void SetItem(int Index, [In] TFuzzySet Value)
		{
            base[Index] = Value;
        }

        /// <summary>
        /// Resolves the name through IndexOf. A result of -1 means no match and raises
        /// EFzyException, with the name formatted into the SUnknownFuzzySetName message.
        /// </summary>
        internal TFuzzySet GetItemByName(string Index)
		{
            TFuzzySet Result;
            int LIndex = IndexOf(Index);
            if (LIndex == -1)
			{
                throw ERSException.CreateFmt(EFzyException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(Units.FuzzyConsts), Units.FuzzyConsts.SUnknownFuzzySetName), new object[] { Index });
            }
            Result = this[LIndex];
            return Result;
        }

        /// <summary>
        /// Replaces the item at the found position, so a set with that name must already exist.
        /// </summary>
        internal void SetItemByName(string Index, [In] TFuzzySet Value)
        {
            int LIndex = IndexOf(Index);
            if (LIndex == -1)
            {
                throw ERSException.CreateFmt(EFzyException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(Units.FuzzyConsts), Units.FuzzyConsts.SUnknownFuzzySetName), new object[] { Index });
            }
            this[LIndex] = Value;
        }

        /// <summary>
        /// Base handling runs first, and then the owning variable is told which set changed. Item
        /// reaches the variable as null when it is not a TFuzzySet.
        /// </summary>
        protected internal override void Update(TCollectionItem Item)
        {
            base.Update(Item);
            if (Variable != null)
            {
                Variable.Update(Item as TFuzzySet);
            }
        }

        /// <summary>
        /// Forwards each collection notification to the variable only after the collection has done
        /// its own bookkeeping for that item.
        /// </summary>
        protected internal override void Notify(TCollectionItem Item, TCollectionNotification Action)
        {
            base.Notify(Item, Action);
            if (Variable != null)
            {
                Variable.Notify(Item as TFuzzySet, Action);
            }
        }

        /// <summary>
        /// Uses the plain TFuzzySet metaclass as the item class.
        /// </summary>
        public TFuzzySets(TFuzzyVariable Variable) : this(Variable, TFuzzySet.MetaClass.Instance)
		{
            
        }

        public TFuzzySets(TFuzzyVariable Variable, TFuzzySet.MetaClass FuzzySetClass)
            : base((MarshalByRefObject)Variable, FuzzySetClass)
        {
        }

        public TFuzzySets(MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.__n60825413b35711fca7359582))] TCollectionItem.__n60825413b35711fca7359582 ItemClass)
            : base(AOwner, ItemClass)
        {
        }

        /// <summary>
        /// The newly added set becomes the variable's current item: FItemIndex gets its Index,
        /// which is Count - 1 because base.Add appends.
        /// </summary>
        public TFuzzySet Add()
        {
            TFuzzySet Result = (base.Add() as TFuzzySet);

            if (Variable != null)
            {
                Variable.FItemIndex = Result.Index;
            }
            return Result;
        }

        public TFuzzySet Add([In] string Name)
        {
            TFuzzySet Result = Add();

            Result.Name = Name;
            // Defined is true only for a non-empty name that differs from SEmptyFuzzy, so both
            // Add("") and Add(SEmptyFuzzy) give an undefined set.
            Result.Defined = (string.CompareOrdinal(Name, Units.FuzzyConsts.SEmptyFuzzy) != 0 && !string.IsNullOrEmpty(Name));
            return Result;
        }

        /// <summary>
        /// Unlike Add, Insert leaves the variable's FItemIndex unchanged.
        /// </summary>
        public TFuzzySet Insert(int Index)
        {
            TFuzzySet Result = (base.Insert(Index) as TFuzzySet);

            return Result;
        }
    }
}
