// TSortedCollection, which only this newer build has: moved here from Structures.TGCollection.cs (whose other types 007 holds), its compare event from 017 CommonTypesD.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

namespace SolriRio.Common
{
	//
	// TCollectionItemCompareEvent is a collection item comparing method
	//
	[TUnitName("SolriRio.Common.Structures")]
	public delegate Int32 TCollectionItemCompareEvent(Object Sender, TCollectionItem Item1,
		TCollectionItem Item2);

	/// TSortedCollection 
	/// <summary>		
	/// Provides a collection which contains TCollectionItems instances that are sorted.
	/// <para>Inherits from: <see cref="TGCollection"/></para>
	/// </summary>
	[TUnitName("SolriRio.Common.Structures")]
	public partial class TSortedCollection : TGCollection
	{
		/// <summary>
		/// The single comparer used by Sort, Compare and IsSortable. While it is null, IsSortable
		/// is false, so SortItem leaves added items where they land and Sort does nothing.
		/// </summary>
		private TCollectionItemCompareEvent FOnCompare;
		/// <summary>
		/// soDescending makes QuickSort and FindInsertIndex multiply every comparison by -1.
		/// </summary>
		private TSortOrder FSortOrder;
		/// <summary>
		/// Becomes true through SetSorted or through a CustomSort that actually ran. Notify
		/// re-places added items only while it is true.
		/// </summary>
		private bool FSorted;
		/// <summary>
		/// While true, Notify drops every notification, including the re-placing of an added item.
		/// </summary>
		protected bool FDoNotNotify;
		// TSortedCollection
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTSortedCollection : TGCollection.MetaTGCollection
		{
			internal static new MetaTSortedCollection ClassInstance;

			// Methods
			public MetaTSortedCollection()
			{
				this.FInstanceTypeHandle = typeof(TSortedCollection).TypeHandle;
				this.FClassParent = TGCollection.MetaTGCollection.Instance;
			}

			/// <summary>
			/// Constructs a TSortedCollection with the given owner and item class, so code holding
			/// only the metaclass can create one.
			/// </summary>
			public new virtual object __n44d8890f883820620ec58307(System.MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.__n60825413b35711fca7359582))] TCollectionItem.__n60825413b35711fca7359582 ItemClass)
			{
				return new TSortedCollection(AOwner, ItemClass);
			}

			static MetaTSortedCollection()
			{
				MetaTSortedCollection.ClassInstance = new TSortedCollection.MetaTSortedCollection();
				// ClassInstance is assigned first. Then TSortedCollection's class constructor
				// runs, and it runs the Structures unit's class constructor.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSortedCollection).TypeHandle);
			}
		}

		// Methods
		internal void SetSorted([In] bool Value)
		{
			// Only turning Sorted on sorts; turning it off leaves the items where they are.
			if (Value != this.Sorted)
			{
				this.FSorted = Value;
				if (this.FSorted) this.Sort();
			}
		}

		internal void SetSortOrder([In] TSortOrder Value)
		{
			// A new order triggers a re-sort only when Sorted is true. On an unsorted collection
			// the order is stored until the next Sort.
			if (Value != this.SortOrder)
			{
				this.FSortOrder = Value;
				if (this.Sorted) this.Sort();
			}
		}

		/// <summary>
		/// Calls the handler without a null check. SortItem reaches it only after IsSortable has
		/// confirmed that a handler is set.
		/// </summary>
		protected internal virtual int Compare(TCollectionItem Item1, TCollectionItem Item2)
		{
			return this.get_OnCompare()(this, Item1, Item2);
		}
		protected internal override void Notify(TCollectionItem Item, TCollectionNotification Action)
		{
			if (!this.DoNotNotify)
			{
				if (Action == TCollectionNotification.cnAdded && this.Sorted) this.SortItem(Item);
				base.Notify(Item, Action);
			}
		}

		/// <summary>
		/// Comparisons go through SCompare, turned round for soDescending.
		/// </summary>
		protected internal void QuickSort(int L, int R, TCollectionItemCompareEvent SCompare)
		{
			int I, J;
			int LOrder = this.SortOrder == TSortOrder.soDescending ? -1 : 1;
			do
			{
				I = L;
				J = R;
				int P = (L + R) >> 1;
				do
				{
					for (; LOrder * SCompare(this, this.get_Items(I), this.get_Items(P)) < 0; I = I + 1);
					for (; LOrder * SCompare(this, this.get_Items(J), this.get_Items(P)) > 0; J = J - 1);
					if (I <= J)
					{
						TSortedCollection.ExchangeItems(this, I, J);
						// ExchangeItems moves items by index. If the pivot is one of the two items
						// swapped, P follows it, so later scans still compare against the same
						// pivot item.
						if (P == I) P = J;
						else if (P == J) P = I;
						I = I + 1;
						J = J - 1;
					}
				}
				while (I <= J);
				// Recurses only into the left part and loops on the right part by moving L up to
				// I.
				if (L < J) this.QuickSort(L, J, SCompare);
				L = I;
			}
			while (I < R);
		}

		protected internal virtual void SortItem(TCollectionItem Item)
		{
			if (this.IsSortable())
			{
				if (this.Count > 1)
				{
					// Example, ascending [1,3,5] with 4 added at index 3: 4 >= 5 fails and 5 <= 4
					// fails, so FindInsertIndex returns 2. With two items, (Index+1)%2 turns 0
					// into 1 and 1 into 0.
					if (!(((Item.Index == 0) && ((this.SortOrder == TSortOrder.soAscending && this.Compare(Item, this.get_Items(1)) <= 0) || (this.SortOrder == TSortOrder.soDescending && this.Compare(Item, this.get_Items(1)) >= 0))) || ((Item.Index == this.Count - 1) && ((this.SortOrder == TSortOrder.soAscending && this.Compare(Item, this.get_Items(this.Count - 2)) >= 0) || (this.SortOrder == TSortOrder.soDescending && this.Compare(Item, this.get_Items(this.Count - 2)) <= 0))) || ((Item.Index > 0) && ((this.SortOrder == TSortOrder.soAscending && this.Compare(this.get_Items(Item.Index - 1), Item) <= 0 && this.Compare(Item, this.get_Items(Item.Index + 1)) <= 0) || (this.SortOrder == TSortOrder.soDescending && this.Compare(this.get_Items(Item.Index - 1), Item) >= 0 && this.Compare(Item, this.get_Items(Item.Index + 1)) >= 0))))) if (this.Count == 2) Item.Index = (Item.Index + 1) % 2;
					else Item.Index = TSortedCollection.FindInsertIndex(this, Item);
				}
				// Skipped while an update is in progress, for example inside CustomSort's
				// BeginUpdate/EndUpdate bracket.
				if (this.UpdateCount == 0) this.Update(Item);
			}
		}
		protected internal bool DoNotNotify
		{
			get {return this.FDoNotNotify;}
			set {this.FDoNotNotify = value;}
		}

		public virtual void Sort()
		{
			this.CustomSort(this.FOnCompare);
		}
		public virtual void CustomSort(TCollectionItemCompareEvent SCompare)
		{
			// Zero or one item, or no comparer, leaves the collection unchanged and FSorted keeps
			// its old value.
			if (this.Count > 1 && SCompare != null)
			{
				this.BeginUpdate();
				try
				{
					// The finally block calls EndUpdate even if the comparer throws. FSorted is
					// set only after QuickSort returns.
					this.QuickSort(0, ((this.Count) - ((1))), SCompare);
					this.FSorted = true;
				}
				finally{this.EndUpdate();}
			}
		}

		public virtual bool IsSortable()
		{
			return this.FOnCompare != null;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TCollectionItemCompareEvent get_OnCompare()
		{
			return this.FOnCompare;

		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnCompare(TCollectionItemCompareEvent Value)
		{
			this.FOnCompare= Value;

		}
		[Browsable(false)]
		public event TCollectionItemCompareEvent OnCompare
		{
			// Adding a handler replaces the current one instead of combining with it, and removing
			// does nothing. Only set_OnCompare(null) clears it.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnCompare(value);
			}
			remove
			{
				return;
			}
		}

		[Browsable(false)]
		public bool Sorted
		{
			get {return this.FSorted;}
			[param: In] set {this.SetSorted(value);}
		}

		[Browsable(false)]
		public TSortOrder SortOrder
		{
			get {return this.FSortOrder;}
			[param: In] set {this.SetSortOrder(value);}
		}

		static TSortedCollection()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.Structures).TypeHandle);
		}

		public TSortedCollection(System.MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.__n60825413b35711fca7359582))] TCollectionItem.__n60825413b35711fca7359582 ItemClass) : 
			base(AOwner, ItemClass)
		{
		}

		private static void ExchangeItems([In] TSortedCollection Self, int i1, int i2)
		{
			// Both items are fetched before either Index changes, so the second assignment moves
			// the item that was originally at i2.
			TCollectionItem P1 = Self.get_Items(i1);
			TCollectionItem P2 = Self.get_Items(i2);
			P1.Index = i2;
			P2.Index = i1;
		}

		private static int FindInsertIndex([In] TSortedCollection Self, TCollectionItem Item)
		{
			// Detaching the item keeps it out of Count and out of the comparisons.
			Self.FDoNotNotify = true;
			Item.Collection = null;
			try
			{
				int L = 0;
				int H = ((Self.Count) - ((1)));
				int I;
				if (L <= H)
				{
					do
					{
						I = (L + H) >> 1;
						// Example: searching [1,3,5] for 4, I=1 gives C>0 and L=2, then I=2 gives
						// C<0 and H=1, so 2 is returned. An equal item returns its index at once.
						int C = (Self.SortOrder == TSortOrder.soDescending ? -1 : 1) * Self.Compare(Item, Self.get_Items(I));
						if (C < 0)
							H = ((I) - ((1)));
						else if (C == 0)
							return I;
						else
							L = ((I) + ((1)));
					}
					while (L <= H);
				}
				// The finally block reattaches the item before clearing the flag, so Notify
				// ignores the reattachment and does not call SortItem again.
				if (L == Self.Count) return Self.Count;
				else return L;
			}
			finally{Item.Collection = Self; Self.FDoNotNotify = false;}
		}
	}
}
