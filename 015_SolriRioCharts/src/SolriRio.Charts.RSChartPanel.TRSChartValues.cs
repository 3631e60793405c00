/*
 * Keeps an ordered collection of chart values, each holding one number per dimension, and works
 * out per-dimension minimum, maximum, sum and absolute sum only when they are read. Edits set
 * NeedMetaUpdate, and the Get* readers call CalculateMetaData before they return a cached figure.
 * While Sorted is set, Add and ValueChanged move an edited item to its ordered place, and
 * FindClosest and IndexOf use binary search on the sort dimension. Notify keeps the visible and
 * selection counts and trims to Limit. Update, SelectionChanged and VisibleChanged pass changes to
 * the owning chart when no update batch is open.
 */
using Borland.Vcl;
using SolriRio.Charts.Units;
using SolriRio.Common;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolriRio.Charts
{
	public partial class TRSChartValues : TGCollection
	{
		/// <summary>
		/// Records the type handle of TRSChartValues and a parent class reference, and builds
		/// collections through CreateInstance; Clone reaches it through ClassType().
		/// </summary>
		public class ChartValuesFactory : __nd58662ba30c15869f725edfc
		{
			public ChartValuesFactory()
			{
				FInstanceTypeHandle = typeof(TRSChartValues).TypeHandle;
				FClassParent = TGCollection.__nd58662ba30c15869f725edfc.__nb235c1e93c71e7796b98d39c;
			}

			/// <summary>
			/// Makes one shared factory in eh and forces the static constructor of TRSChartValues
			/// to run, so that type is initialised before the factory hands out instances.
			/// </summary>
			static ChartValuesFactory()
			{
				eh = new ChartValuesFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRSChartValues).TypeHandle);
			}

			public override object CreateInstance(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass)
			{
				object ret = new TRSChartValues(AOwner, ValueClass);
				return ret;
			}
		}

		internal TRSChartValue GetItem(int Index)
		{
			TRSChartValue ret = base[Index] as TRSChartValue;
			return ret;
		}

		internal void SetItem(int Index, [In] TRSChartValue Value)
		{
			base[Index] = Value;
		}

		/// <summary>
		/// A negative value clamps to 0, which means no limit. Lowering the limit below the current
		/// count cuts from the end through SetCount: with 10 items and a limit of 4, indexes 9 down
		/// to 4 are deleted. Notify, by contrast, trims new overflow from the front.
		/// </summary>
		internal void SetLimit([In] int Value)
		{
			if (Limit != Value)
			{
				if (Value < 0)
				{
					FLimit = 0;
				}
				else
				{
					FLimit = Value;
				}
				if (Limit != 0 && Limit < base.Count)
				{
					SetCount(Limit);
				}
			}
		}

		internal void SetSorted([In] bool Value)
		{
			FSorted = Value;
		}

		internal void SetSortOrder([In] TSortOrder Value)
		{
			FSortOrder = Value;
		}

		/// <summary>
		/// Clamps into 0..NumDimensions-1; with 2 dimensions, 5 becomes 1 and -3 becomes 0. It
		/// re-sorts only when Sorted is set, then signals Changed.
		/// </summary>
		internal void SetSortByDimension([In] int Value)
		{
			if (Value != SortByDimension)
			{
				if (Value >= NumDimensions)
				{
					FSortByDimension = NumDimensions - 1;
				}
				else if (Value < 0)
				{
					FSortByDimension = 0;
				}
				else
				{
					FSortByDimension = Value;
				}
				if (Sorted)
				{
					Sort();
				}
				Changed();
			}
		}

		internal void SetDateTimeAxes([In] TByteSet Value)
		{
			if (Value != DateTimeAxes)
			{
				FDateTimeAxes = Value;
				Changed();
			}
		}

		protected internal override void Notify(TCollectionItem Item, TCollectionNotification Action)
		{
			base.Notify(Item, Action);
			// LocateChartItem sets DoNotNotify while it detaches an item, so counts, colour, limit
			// trimming and OnNotify are all skipped then.
			if (DoNotNotify)
				return;
			switch (Action)
			{
				case TCollectionNotification.cnAdded:
				{
					((TRSChartValue)Item).Color = RSChartPanel.GetChartColor();
					FVisibleCount++;
					// Works as a sliding window: with Limit 3, adding a fourth item deletes index
					// 0, the oldest.
					if (Limit > 0 && base.Count > Limit)
					{
						base.Delete(0);
					}

					break;
				}
				case TCollectionNotification.cnExtracting:
				case TCollectionNotification.cnDeleting:
				{
					NeedMetaUpdate = true;
					// Only extraction adjusts the visible and selection counts; deletion just
					// marks the cached figures stale.
					if (Action == TCollectionNotification.cnExtracting)
					{
						if (((TRSChartValue)Item).Visible)
						{
							FVisibleCount--;
						}
						if (((TRSChartValue)Item).Selected)
						{
							FSelCount--;
						}
					}

					break;
				}
			}

			if (this.FOnNotify != null)
			{
				this.FOnNotify.Invoke((TRSChartValue)Item, Action);
			}
		}

		/// <summary>
		/// Fills a string list with each item's DisplayName and the item itself as its object,
		/// inside one BeginUpdate/EndUpdate pair.
		/// </summary>
		protected internal override void AssignTo(MarshalByRefObject Dest)
		{
			if (Dest is TStrings)
			{
				TStrings Strings = (TStrings)Dest;
				Strings.BeginUpdate();
				try
				{
					Strings.Clear();
					for (int i = 0; i < base.Count; i++)
					{
						Strings.AddObject(this[i].DisplayName, this[i]);
					}
				}
				finally
				{
					Strings.EndUpdate();
				}
			}
			else
			{
				base.AssignTo(Dest);
			}
		}

		public override void Assign(MarshalByRefObject Source)
		{
			// Copies settings straight into fields, so no re-sort or Changed runs. It clones the
			// cached arrays so the two collections never share them, and then goes on to
			// base.Assign.
			if (Source is TRSChartValues)
			{
				TRSChartValues Values = (TRSChartValues)Source;
				FDateTimeAxes = Values.DateTimeAxes;
				FNumDimensions = Values.NumDimensions;
				FSortByDimension = Values.SortByDimension;
				FSorted = Values.Sorted;
				FLimit = Values.Limit;
				FSortOrder = Values.SortOrder;
				FNeedMetaUpdate = Values.NeedMetaUpdate;
				FMaxValue = CopyArray(Values.FMaxValue);
				FSum = CopyArray(Values.FSum);
				FMinValue = CopyArray(Values.FMinValue);
				FAbsSum = CopyArray(Values.FAbsSum);
			}
			else if (Source is TStrings)
			{
				// A string list is turned into one item per string, with the string as its caption
				// and its default value equal to its index. It returns early, so base.Assign is
				// not called.
				TStrings Strings = (TStrings)Source;
				BeginUpdate();
				try
				{
					Clear();
					for (int i = 0; i < Strings.Count; i++)
					{
						Add().Caption = Strings[i];
					}
				}
				finally
				{
					EndUpdate();
				}
				return;
			}
			base.Assign(Source);
		}

		private static double[] CopyArray(double[] Ary)
		{
			if (Ary == null)
			{
				return null;
			}
			return (double[])Ary.Clone();
		}

		public void Append(TRSChartValues Source)
		{
			// Copies every item of Source onto a new item at the end, in one update batch.
			BeginUpdate();
			try
			{
				for (int i = 0; i < Source.Count; i++)
				{
					Add().Assign(Source[i]);
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		public TRSChartValues(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass) : base(AOwner, ValueClass)
		{
			// Starts with one dimension and stale figures, so the first read of a figure computes
			// it.
			NumDimensions = 1;
			FNeedMetaUpdate = true;
		}

		public override void Destroy()
		{
			// The flag makes repeated Destroy calls harmless; the OnNotify handler is dropped
			// before base teardown.
			if (!Disposed_)
			{
				FOnNotify = null;
				base.Destroy();
				Disposed_ = true;
			}
		}

		public virtual double GetAxisMaximum(int Dimension)
		{
			// A dimension past the data dimensions is treated as the item-index axis: with 5 items
			// it spans 0 to 4. Stacked-100% charts always span 0 to 100.
			if (Dimension >= NumDimensions)
			{
				return base.Count - 1;
			}
			if (Owner() != null && Owner().GroupStyle == TRSGroupStyle.gsStacked100)
			{
				return 100d;
			}
			return get_MaxValues(Dimension);
		}

		public virtual double GetAxisMinimum(int Dimension)
		{
			if (Dimension >= NumDimensions)
			{
				return 0d;
			}
			if (Owner() != null && Owner().GroupStyle == TRSGroupStyle.gsStacked100)
			{
				return 0d;
			}
			return get_MinValues(Dimension);
		}

		public TRSChartValues Clone()
		{
			// Builds the copy through the class's own factory, so a subclass gets an instance of
			// its own type; Assign then copies settings.
			TRSChartValues ret = (ClassType() as ChartValuesFactory).CreateInstance(Owner(), ItemClass as TRSChartValue.ChartValueFactory) as TRSChartValues;
			ret.Assign(this);
			return ret;
		}

		public TRSChartValue Add()
		{
			// The default value is the current count, so successive calls give the values 0, 1, 2
			// and so on.
			double[] Values = new double[] { base.Count };
			return Add(Values, "", (TColor)(-1));
		}

		public TRSChartValue Add(double[] Values, string Caption = "", TColor Color = (TColor)(-1))
		{
			// The input is cloned first, so later changes by the caller don't reach the item. Only
			// the first min(NumDimensions, Values.Length) entries are copied; the rest keep the
			// item's defaults.
			if (Values != null)
			{
				Values = (double[])Values.Clone();
			}
			BeginUpdate();
			TRSChartValue ret;
			try
			{
				ret = base.Add() as TRSChartValue;
				int i = 0;
				while (i < NumDimensions && Values != null && i < Values.Length)
				{
					ret.FValues[i] = Values[i];
					i++;
				}
				ret.Caption = Caption;
				// -1 means keep the colour that Notify assigned.
				if (Color != (TColor)(-1))
				{
					ret.Color = Color;
				}
				// When sorted, ValueChanged marks the figures stale and moves the new item into
				// order; otherwise only the stale flag is set.
				if (Sorted)
				{
					ValueChanged(ret, SortByDimension);
				}
				else
				{
					NeedMetaUpdate = true;
				}
			}
			finally
			{
				EndUpdate();
			}
			return ret;
		}

		public TRSChartValue Add(double Value, string Caption = "", TColor Color = (TColor)(-1))
		{
			double[] Values = new double[] { Value };
			return Add(Values, Caption, Color);
		}

		public int FindClosest(double Value)
		{
			// Unsorted collections report -1. Otherwise this is an upper-bound search: it returns
			// the first index whose value lies past Value in sort order, clamped to the last
			// index. With ascending values [1,3,5], the value 3 gives 2 and the value 9 gives 2;
			// an empty collection gives -1.
			if (!Sorted)
			{
				return -1;
			}
			int Low = 0;
			int High = base.Count - 1;
			while (Low <= High)
			{
				int Middle = (Low + High) / 2;
				if (SortOrder == TSortOrder.soAscending && this[Middle][SortByDimension] <= Value)
				{
					Low = Middle + 1;
				}
				else if (SortOrder == TSortOrder.soDescending && this[Middle][SortByDimension] >= Value)
				{
					Low = Middle + 1;
				}
				else
				{
					High = Middle - 1;
				}
			}
			if (Low == base.Count)
			{
				return base.Count - 1;
			}
			return Low;
		}

		public TRSChartValue FindItemID(int ID)
		{
			TRSChartValue ret = base.FindItemID(ID) as TRSChartValue;
			return ret;
		}

		public TRSChartValuesEnumerator GetEnumerator()
		{
			TRSChartValuesEnumerator ret = new TRSChartValuesEnumerator(this);
			return ret;
		}

		public TRSChartValue Insert(int Index)
		{
			TRSChartValue ret = base.Insert(Index) as TRSChartValue;
			return ret;
		}

		public int IndexOf(double Value, int Dimension = 0)
		{
			if (Sorted && Dimension == SortByDimension)
			{
				// FindClosest gives the first index past Value; a match sits just before it. A
				// value that is not held keeps the closest index.
				int Closest = FindClosest(Value);
				// With [1,3,5] and the value 3, Closest is 2, the item there holds 5, and index 1
				// holds 3, so 1 is returned.
				if (Closest > 0 && !Borland.Vcl.Units.Math.SameValue(this[Closest][Dimension], Value, 0d) && Borland.Vcl.Units.Math.SameValue(this[Closest - 1][Dimension], Value, 0d))
				{
					Closest--;
				}
				return Closest;
			}
			// Any other dimension is scanned linearly with an exact comparison (tolerance 0); no
			// match gives -1.
			for (int i = 0; i < base.Count; i++)
			{
				if (Borland.Vcl.Units.Math.SameValue(this[i][Dimension], Value, 0d))
				{
					return i;
				}
			}
			return -1;
		}

		public TRSCustomChart Owner()
		{
			return GetOwner() as TRSCustomChart;
		}

		public virtual void Sort()
		{
			CustomSort(new TValuesSortCompare(RSChartPanel.CompareChartValues));
		}

		public virtual void CustomSort(TValuesSortCompare SCompare)
		{
			// With zero or one item it returns without setting FSorted; Sort sets it only after a
			// real pass.
			if (base.Count <= 1)
			{
				return;
			}
			BeginUpdate();
			try
			{
				QuickSort(0, base.Count - 1, SCompare);
				FSorted = true;
			}
			finally
			{
				EndUpdate();
			}
		}

		public void SelectAll()
		{
			for (int i = 0; i < base.Count; i++)
			{
				this[i].Selected = true;
			}
		}

		public void SelectNone()
		{
			for (int i = 0; i < base.Count; i++)
			{
				this[i].Selected = false;
			}
		}

		protected internal virtual void CalculateMetaData()
		{
			// Each array is replaced by a zero-filled one sized to NumDimensions, so an empty
			// collection reads 0 for every figure.
			ResizeMetaArray(this, ref FSum);
			ResizeMetaArray(this, ref FAbsSum);
			ResizeMetaArray(this, ref FMinValue);
			ResizeMetaArray(this, ref FMaxValue);
			FNeedMetaUpdate = false;
			for (int i = 0; i < base.Count; i++)
			{
				for (int j = 0; j < NumDimensions; j++)
				{
					// The first item seeds both minimum and maximum, and every item adds to both
					// sums. With values 4, -2, 7: the minimum goes 4 then -2, the maximum goes 4
					// then 7, the sum is 9 and the absolute sum is 13.
					if (i == 0)
					{
						SetMetaData(TValueMetaData.mdMinimum | TValueMetaData.mdMaximum, this[i], j);
					}
					else if (GetValueDimMinimum(this[i], j) < FMinValue[j])
					{
						SetMetaData(TValueMetaData.mdMinimum, this[i], j);
					}
					else if (GetValueDimMaximum(this[i], j) > FMaxValue[j])
					{
						SetMetaData(TValueMetaData.mdMaximum, this[i], j);
					}
					SetMetaData(TValueMetaData.mdSum | TValueMetaData.mdAbsSum, this[i], j);
				}
			}
		}

		protected internal virtual void Loaded()
		{
			for (int i = 0; i < base.Count; i++)
			{
				this[i].Loaded();
			}
		}

		protected internal virtual bool GetIsDateTime()
		{
			// Tests only bit 0 of DateTimeAxes.
			bool ret = ((uint)((int)DateTimeAxes & 1)) > 0U;
			return ret;
		}

		protected internal double GetAbsSum(int Index)
		{
			// Recomputes every figure on demand; Index must be below NumDimensions or the array
			// read throws.
			if (NeedMetaUpdate)
			{
				CalculateMetaData();
			}
			double ret = FAbsSum[Index];
			return ret;
		}

		protected internal double GetMaxValue(int Index)
		{
			if (NeedMetaUpdate)
			{
				CalculateMetaData();
			}
			double ret = FMaxValue[Index];
			return ret;
		}

		protected internal double GetMinValue(int Index)
		{
			if (NeedMetaUpdate)
			{
				CalculateMetaData();
			}
			double ret = FMinValue[Index];
			return ret;
		}

		protected internal double GetSum(int Index)
		{
			if (NeedMetaUpdate)
			{
				CalculateMetaData();
			}
			double ret = FSum[Index];
			return ret;
		}

		protected internal virtual int GetSortByDimension()
		{
			int ret = FSortByDimension;
			return ret;
		}

		/// <summary>
		/// The base class uses the stored value as both bounds; both are virtual, so subclasses can
		/// widen an item's extent.
		/// </summary>
		protected internal virtual double GetValueDimMaximum(TRSChartValue Value, int Dimension)
		{
			double ret = Value[Dimension];
			return ret;
		}

		protected internal virtual double GetValueDimMinimum(TRSChartValue Value, int Dimension)
		{
			double ret = Value[Dimension];
			return ret;
		}

		private static void ResizeMetaArray([In] TRSChartValues Self, ref double[] Ary)
		{
			// A new zeroed array; a negative dimension count gives an empty array.
			Ary = new double[Math.Max(Self.NumDimensions, 0)];
		}

		static int CompareChartValues([In] TRSChartValues Self, [In] TRSChartValue Item1, [In] TRSChartValue Item2)
		{
			// A result of 1 means Item1 belongs before Item2 in the chosen order: in ascending
			// order, 2 against 5 gives 1. Equal values give 0.
			double Value1 = Item1[Self.SortByDimension];
			double Value2 = Item2[Self.SortByDimension];
			if (Value1 == Value2)
			{
				return 0;
			}
			if (Self.SortOrder == TSortOrder.soAscending)
			{
				return (Value1 < Value2) ? 1 : -1;
			}
			return (Value1 > Value2) ? 1 : -1;
		}

		/// <summary>
		/// Partitions by index around a pivot position and loops on the right part instead of
		/// recursing on it.
		/// </summary>
		protected internal void QuickSort(int L, int R, TValuesSortCompare SCompare)
		{
			int i;
			do
			{
				i = L;
				int j = R;
				int Pivot = (L + R) >> 1;
				do
				{
					while (SCompare(this, i, Pivot) < 0)
					{
						i++;
					}
					while (SCompare(this, j, Pivot) > 0)
					{
						j--;
					}
					if (i <= j)
					{
						Swap(this, i, j);
						// Swap moves items, so the pivot index follows the pivot item to its new
						// slot.
						if (Pivot == i)
						{
							Pivot = j;
						}
						else if (Pivot == j)
						{
							Pivot = i;
						}
						i++;
						j--;
					}
				}
				while (i <= j);
				if (L < j)
				{
					QuickSort(L, j, SCompare);
				}
				L = i;
			}
			while (i < R);
		}

		private static int LocateChartItem([In] TRSChartValues Self, TRSChartValue Item)
		{
			// Detaches Item so the search sees only the other items. DoNotNotify makes the Notify
			// calls during detach and reattach return early. Returns the index of an equal value
			// or the insertion point.
			Self.FDoNotNotify = true;
			Item.Collection = null;
			try
			{
				int Low = 0;
				int High = Self.Count - 1;
				while (Low <= High)
				{
					int Middle = (Low + High) / 2;
					switch (CompareChartValues(Self, Self[Middle], Item))
					{
						case -1:
							High = Middle - 1;
							break;
						case 0:
							return Middle;
						case 1:
							Low = Middle + 1;
							break;
					}
				}
				return Low;
			}
			finally
			{
				Item.Collection = Self;
				Self.FDoNotNotify = false;
			}
		}

		private static void Swap([In] TRSChartValues Self, int Index1, int Index2)
		{
			TRSChartValue Item1 = Self[Index1];
			TRSChartValue Item2 = Self[Index2];
			// Setting Index moves an item and shifts the items in between. Swapping 0 and 2 in
			// [A,B,C] gives [B,C,A] and then [C,B,A].
			Item1.Index = Index2;
			Item2.Index = Index1;
		}

		protected internal virtual void SetMetaData(TValueMetaData MetaData, TRSChartValue Value, int Dimension)
		{
			if ((MetaData & TValueMetaData.mdMinimum) != 0)
			{
				FMinValue[Dimension] = Value[Dimension];
			}
			if ((MetaData & TValueMetaData.mdMaximum) != 0)
			{
				FMaxValue[Dimension] = Value[Dimension];
			}
			if ((MetaData & TValueMetaData.mdSum) != 0)
			{
				// A sum that reaches infinity or NaN throws OverflowException and leaves the
				// earlier total in place; an infinite or NaN value does the same for the absolute
				// sum.
				double Total = FSum[Dimension] + Value[Dimension];
				if (double.IsInfinity(Total) || double.IsNaN(Total))
				{
					throw new OverflowException();
				}
				FSum[Dimension] = Total;
			}
			if ((MetaData & TValueMetaData.mdAbsSum) != 0)
			{
				double AbsValue = Math.Abs(Value[Dimension]);
				if (double.IsInfinity(AbsValue) || double.IsNaN(AbsValue))
				{
					throw new OverflowException();
				}
				double Total = FAbsSum[Dimension] + AbsValue;
				if (double.IsInfinity(Total) || double.IsNaN(Total))
				{
					throw new OverflowException();
				}
				FAbsSum[Dimension] = Total;
			}
		}

		protected internal void SetCount([In] int Value)
		{
			if (base.Count != Value)
			{
				BeginUpdate();
				try
				{
					// Growth uses Add(), so each new item's value is its own index; shrinking
					// removes from the end. Both happen in one update batch.
					while (base.Count < Value)
					{
						Add();
					}
					while (base.Count > Value)
					{
						base.Delete(base.Count - 1);
					}
				}
				finally
				{
					EndUpdate();
				}
			}
		}

		protected internal override void Update(TCollectionItem Item)
		{
			base.Update(Item);
			if (Owner() != null)
			{
				// Passes each item change on to the owning chart, if there is one.
				Owner().Changed(Item as TRSChartValue);
			}
		}

		protected internal virtual void SelectionChanged(TRSChartValue Item)
		{
			// The counter changes in every case; the owner is told only outside an update batch.
			if (Item.Selected)
			{
				FSelCount++;
			}
			else
			{
				FSelCount--;
			}
			if (UpdateCount == 0 && Owner() != null)
			{
				Owner().ValueSelectionChanged(Item);
			}
		}

		protected internal virtual void ValueChanged(TRSChartValue Item, int Dimension)
		{
			NeedMetaUpdate = true;
			if (Dimension == SortByDimension && Sorted && base.Count > 1)
			{
				bool Ascending = SortOrder == TSortOrder.soAscending;
				bool Descending = SortOrder == TSortOrder.soDescending;
				int Index = Item.Index;
				// True when the item already sits between its neighbours in sort order, at either
				// end or in the middle.
				bool InPlace =
					(Index == 0 &&
						(Ascending && Item[Dimension] <= this[1][Dimension] ||
						 Descending && Item[Dimension] >= this[1][Dimension])) ||
					(Index == base.Count - 1 &&
						(Ascending && Item[Dimension] >= this[base.Count - 2][Dimension] ||
						 Descending && Item[Dimension] <= this[base.Count - 2][Dimension])) ||
					(Index > 0 &&
						(Ascending && this[Index - 1][Dimension] <= Item[Dimension] && Item[Dimension] <= this[Index + 1][Dimension] ||
						 Descending && this[Index - 1][Dimension] >= Item[Dimension] && Item[Dimension] >= this[Index + 1][Dimension]));
				if (!InPlace)
				{
					// With two items, an out-of-order item simply trades places. Otherwise a
					// binary search finds its place: in ascending [1,4,9], changing 4 to 10 moves
					// it to index 2.
					if (base.Count == 2)
					{
						Item.Index = (Item.Index + 1) % 2;
					}
					else
					{
						Item.Index = LocateChartItem(this, Item);
					}
				}
			}
			// Inside a batch, Update is deferred to the end of the batch.
			if (UpdateCount == 0)
			{
				Update(Item);
			}
		}

		protected internal virtual void VisibleChanged(TRSChartValue Item)
		{
			if (Item.Visible)
			{
				FVisibleCount++;
			}
			else
			{
				FVisibleCount--;
			}
			if (UpdateCount == 0 && Owner() != null)
			{
				Owner().ValueVisibleChanged(Item);
			}
		}

		protected internal TByteSet DateTimeAxes
		{
			get
			{
				return FDateTimeAxes;
			}
			[param: In]
			set
			{
				SetDateTimeAxes(value);
			}
		}

		/// <summary>
		/// Setting it true makes the next figure read recompute everything.
		/// </summary>
		protected internal bool NeedMetaUpdate
		{
			get
			{
				return FNeedMetaUpdate;
			}
			set
			{
				FNeedMetaUpdate = value;
			}
		}

		protected internal bool DoNotNotify
		{
			get
			{
				return FDoNotNotify;
			}
			set
			{
				FDoNotNotify = value;
			}
		}

		protected internal int NumDimensions
		{
			get
			{
				return FNumDimensions;
			}
			// A plain field write; it changes neither the items nor the cached figures by itself.
			set
			{
				FNumDimensions = value;
			}
		}

		protected internal bool HasCaptions
		{
			get
			{
				return FHasCaptions;
			}
			set
			{
				FHasCaptions = value;
			}
		}

		[Browsable(false)]
		public int SelCount
		{
			get
			{
				return FSelCount;
			}
		}

		[Browsable(false)]
		public int VisibleCount
		{
			get
			{
				return FVisibleCount;
			}
		}

		[IndexerName("Items")]
		[Browsable(false)]
		public TRSChartValue this[int Index]
		{
			get
			{
				return GetItem(Index);
			}
			[param: In]
			set
			{
				SetItem(Index, value);
			}
		}

		[Browsable(false)]
		public bool IsDateTime
		{
			get
			{
				return GetIsDateTime();
			}
			[param: In]
			set
			{
				SetIsDateTime(value);
			}
		}

		[Browsable(false)]
		public double MaxValue
		{
			get
			{
				return GetMaxValue(0);
			}
		}

		[Browsable(false)]
		public double MinValue
		{
			get
			{
				return GetMinValue(0);
			}
		}

		[Browsable(false)]
		public double AbsSum
		{
			get
			{
				return GetAbsSum(0);
			}
		}

		[Browsable(false)]
		public double Sum
		{
			get
			{
				return GetSum(0);
			}
		}

		[Browsable(false)]
		public int SortByDimension
		{
			get
			{
				return GetSortByDimension();
			}
			[param: In]
			set
			{
				SetSortByDimension(value);
			}
		}

		[Browsable(false)]
		public int DimensionCount
		{
			get
			{
				return FNumDimensions;
			}
		}

		public double get_MaxValues(int Index)
		{
			return GetMaxValue(Index);
		}

		public double get_MinValues(int Index)
		{
			return GetMinValue(Index);
		}

		public double get_AbsSums(int Index)
		{
			return GetAbsSum(Index);
		}

		public double get_Sums(int Index)
		{
			return GetSum(Index);
		}

		/// <summary>
		/// Synchronized methods take a lock on this instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartValueNotifyEvent get_OnNotify()
		{
			return FOnNotify;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnNotify(TRSChartValueNotifyEvent Value)
		{
			FOnNotify = Value;
		}

		/// <summary>
		/// Holds a single handler: adding replaces any existing one, and removing clears it only
		/// when the same delegate is given.
		/// </summary>
		[Browsable(false)]
		public event TRSChartValueNotifyEvent OnNotify
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnNotify(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnNotify == value)
				{
					set_OnNotify(null);
				}
			}
		}

		/// <summary>
		/// 0 means no limit.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(0)]
		public int Limit
		{
			get
			{
				return FLimit;
			}
			[param: In]
			set
			{
				SetLimit(value);
			}
		}

		/// <summary>
		/// The setter only stores the flag and does not reorder; CustomSort sets it after sorting.
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool Sorted
		{
			get
			{
				return FSorted;
			}
			[param: In]
			set
			{
				SetSorted(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public TSortOrder SortOrder
		{
			get
			{
				return FSortOrder;
			}
			[param: In]
			set
			{
				SetSortOrder(value);
			}
		}
	}
}
