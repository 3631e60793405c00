/*
 * Holds the charts of a chart panel in a typed list, stores single data points as collection
 * items, and provides typed enumerators for both. When a list has an owning panel, adding or
 * removing a chart sets or clears the chart's parent. An owned list also keeps a running count of
 * visible charts and caches the first visible chart as the active one; a list without an owner
 * works these out on each call. Each value keeps an array of doubles sized from its collection's
 * dimension count. It reports value, visibility and selection changes to that collection and then
 * calls Changed.
 */
using Thread = SolriRio.Common.Utilities.Classes.ThreadComponents.Thread;
using RSThreadClasses = SolriRio.Common.Utilities.Classes.ThreadComponents.RSThreadClasses;
using ThreadInfo = SolriRio.Common.Utilities.Classes.ThreadComponents.ThreadInfo;
using Module = System.Reflection.Module;
using RSConstClasses = SolriRio.Common.Utilities.Constants.RSConstClasses;
using RSConstDlgs = SolriRio.Common.Utilities.Constants.RSConstDlgs;
using RSConstExprs = SolriRio.Common.Utilities.Constants.RSConstExprs;
using RSConstMenus = SolriRio.Common.Utilities.Constants.RSConstMenus;
using RSConstPrinters = SolriRio.Common.Utilities.Constants.RSConstPrinters;
using RSConstProviders = SolriRio.Common.Utilities.Constants.RSConstProviders;
using RSConstRepGears = SolriRio.Common.Utilities.Constants.RSConstRepGears;
using RSConstResources = SolriRio.Common.Utilities.Constants.RSConstResources;
using RSConstRStrGears = SolriRio.Common.Utilities.Constants.RSConstRStrGears;
using RSConstSystems = SolriRio.Common.Utilities.Constants.RSConstSystems;
using Types = Borland.Vcl.Types;
using Variants = Borland.Vcl.Variants;
using SysInit = Borland.Delphi.Units.SysInit;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi.Interop;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Interop;
using SolriRio.Common;
using SolriRio.Common.Units;
using SolriRio.Charts.ChartsConsts;
using SolriRio.Common.Consts;
using SolriRio.Charts;
using SolriRio.Charts.Units;
using SolriRio.Common.Consts.Units;
using SolriRio.Common.Utilities.Constants.Units;
using SolriRio.Common.Utilities.Classes.Units;
using SolriRio.Common.Utilities.Classes.ThreadComponents;
using SolriRio.Common.Utilities.Classes.ThreadComponents.Units;
namespace SolriRio.Charts
{
	
	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public partial class TRSChartList : TComponentList
	{
		
		/// <summary>
		/// Holds a single handler, not a multicast list: adding replaces any existing handler, and
		/// removing clears it only when the same handler is passed.
		/// </summary>
		[Browsable(false)]
		protected internal event TChartListNotifyEvent OnNotify
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.set_OnNotify(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (this.get_OnNotify() == value)
				{
					this.set_OnNotify(null);
				}
			}
		}
		
		/// <summary>
		/// Owning panel, set once by the constructor; a null owner turns off re-parenting and the
		/// cached visible count and active chart.
		/// </summary>
		internal TRSCustomChartPanel FOwner;
		
		/// <summary>
		/// Running count of visible charts, kept only for owned lists by Notify and VisibleChanged.
		/// </summary>
		internal int FNumVisible;
		
		/// <summary>
		/// A slot holding something other than a chart reads as null through the `as` cast.
		/// </summary>
		internal TRSCustomChart GetItems(int Index)
		{
			TRSCustomChart result;
			result = base[Index] as TRSCustomChart;
			return result;
		}
		
		internal void SetItems(int Index, [In] TRSCustomChart Value)
		{
			base[Index] = Value;
		}
		
		/// <summary>
		/// An owned list returns the chart cached by Notify or VisibleChanged; a list without an
		/// owner scans for the first visible chart each time.
		/// </summary>
		internal TRSCustomChart GetActiveChart()
		{
			TRSCustomChart result;
			if (this.Owner == null)
			{
				result = this.FindVisible();
			}
			else
			{
				result = this.FActiveChart;
			}
			return result;
		}
		
		internal int GetNumVisible()
		{
			int result;
			int I;
			int stop;
			// Owned lists trust the counter; otherwise each visible chart is counted, so an empty
			// list gives 0.
			if (this.Owner != null)
			{
				result = this.FNumVisible;
			}
			else
			{
				result = 0;
				int Start = 0;
				stop = (int)((this.Count) - 1);
				I = Start;
				if (I <= stop)
				{
					do
					{
						if (this[I].Visible)
						{
							result++;
						}
						I++;
					}
					while (I != (stop + 1));
				}
			}
			return result;
		}
		
		public TRSChartList(TRSCustomChartPanel AOwner) : base(false)
		{
			this.FOwner = AOwner;
		}
		
		public int Add(TRSCustomChart AChart)
		{
			int result;
			result = (int)base.Add(AChart);
			return result;
		}
		
		/// <summary>
		/// Appends only when the chart is absent, so a chart already at index 2 returns 2 and
		/// raises no notification.
		/// </summary>
		public int AddOne(TRSCustomChart AChart)
		{
			int result;
			result = (int)this.IndexOf(AChart);
			if (result == -1)
			{
				result = (int)this.Add(AChart);
			}
			return result;
		}
		
		/// <summary>
		/// Base notification runs first, then owner bookkeeping, then the OnNotify handler, which
		/// is raised for every action, including ones the owner does not handle.
		/// </summary>
		protected internal override void Notify(object Instance, TListNotification Action)
		{
			base.Notify(Instance, Action);
			if (this.Owner != null)
			{
				switch (Action)
				{
					
					case TListNotification.lnAdded:
						(Instance as TRSCustomChart).Parent = this.Owner;
						if ((Instance as TRSCustomChart).Visible)
						{
							this.FNumVisible++;
							this.FActiveChart = this.FindVisible();
						}
						break;
					
					// Deleting and extracting are handled the same way: the chart loses its parent
					// and, if visible, lowers the count.
					case TListNotification.lnDeleted:
					case TListNotification.lnExtracted:
						(Instance as TRSCustomChart).Parent = null;
						if ((Instance as TRSCustomChart).Visible)
						{
							this.FNumVisible--;
							this.FActiveChart = this.FindVisible();
						}
						break;
						
				}
			}
			if (FOnNotify != null)
			{
				get_OnNotify()(this, Instance as TRSCustomChart, Action);
			}
		}
		
		public TRSCustomChart Extract(TRSCustomChart Item)
		{
			TRSCustomChart result;
			result = (TRSCustomChart)(base.Extract(Item) as TRSCustomChart);
			return result;
		}
		
		public TRSChartListEnumerator GetEnumerator()
		{
			TRSChartListEnumerator result;
			result = new TRSChartListEnumerator(this);
			return result;
		}
		
		public int Remove(TRSCustomChart AChart)
		{
			int result;
			result = (int)base.Remove(AChart);
			return result;
		}
		
		public int IndexOf(TRSCustomChart AChart)
		{
			int result;
			result = (int)base.IndexOf(AChart);
			return result;
		}
		
		/// <summary>
		/// Returns the first visible chart in list order, or null when none is visible or the list
		/// is empty.
		/// </summary>
		public TRSCustomChart FindVisible()
		{
			TRSCustomChart result;
			TRSCustomChart I = null;
			int J;
			int stop;
			int Start = 0;
			stop = (int)((this.Count) - 1);
			J = Start;
			if (J <= stop)
			{
				do
				{
					if (this[J].Visible)
					{
						I = this[J];
						break;
					}
					J++;
				}
				while (J != (stop + 1));
			}
			result = I;
			return result;
		}
		
		/// <summary>
		/// Scans only the charts before AChart and keeps the last visible one in the same Group.
		/// For [A g1 visible, B g2, C g1 visible, D g1], FindGroupPrevious(D) gives C. A first
		/// chart gives null, and a chart not in the list is compared against every entry.
		/// </summary>
		public TRSCustomChart FindGroupPrevious(TRSCustomChart AChart)
		{
			TRSCustomChart result;
			TRSCustomChart I = null;
			int J;
			int stop;
			int Start = 0;
			stop = (int)((this.Count) - 1);
			J = Start;
			if (J <= stop)
			{
				do
				{
					// Stops at AChart itself, so charts after it are never considered.
					if (object.Equals(this[J], AChart))
					{
						break;
					}
					if (this[J].Visible && this[J].Group == AChart.Group)
					{
						I = this[J];
					}
					J++;
				}
				while (J != (stop + 1));
			}
			result = I;
			return result;
		}
		
		public TRSCustomChart First()
		{
			TRSCustomChart result;
			result = (TRSCustomChart)(base.First() as TRSCustomChart);
			return result;
		}
		
		public TRSCustomChart Last()
		{
			TRSCustomChart result;
			result = (TRSCustomChart)(base.Last() as TRSCustomChart);
			return result;
		}
		
		public void Insert(int Index, TRSCustomChart AChart)
		{
			base.Insert(Index, AChart);
		}
		
		[Browsable(false)]
		public TRSCustomChart ActiveChart
		{
			get
			{
				TRSCustomChart result;
				result = this.GetActiveChart();
				return result;
			}
		}
		
		[Browsable(false)]
		public int NumVisible
		{
			get
			{
				int result;
				result = this.GetNumVisible();
				return result;
			}
		}
		
		[IndexerName("Items")]
		[Browsable(false)]
		public TRSCustomChart this[int Index]
		{
			get
			{
				TRSCustomChart result;
				result = (TRSCustomChart)this.GetItems(Index);
				return result;
			}
			[param: In]
			set
			{
				this.SetItems(Index, value);
			}
		}
		
		/// <summary>
		/// Expects one call for each actual change of a chart's Visible; repeated calls with the
		/// same state would push FNumVisible away from the real count.
		/// </summary>
		protected internal virtual void VisibleChanged([In] TRSCustomChart Item)
		{
			if (Item.Visible)
			{
				this.FNumVisible++;
			}
			else
			{
				this.FNumVisible--;
			}
			// The active chart is recalculated as the first visible chart whichever chart changed.
			this.FActiveChart = this.FindVisible();
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal TChartListNotifyEvent get_OnNotify()
		{
			TChartListNotifyEvent result;
			result = this.FOnNotify;
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal void set_OnNotify(TChartListNotifyEvent Value)
		{
			this.FOnNotify = Value;
		}
		
		[Browsable(false)]
		public TRSCustomChartPanel Owner
		{
			get
			{
				TRSCustomChartPanel result;
				result = (TRSCustomChartPanel)this.FOwner;
				return result;
			}
		}
		
		/// <summary>
		/// Runs the unit's class initialisation before this type is first used.
		/// </summary>
		static TRSChartList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
		}
	}
	
	/// <summary>
	/// One data point: a fixed-length set of coordinates plus caption, colour, options and a tag.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public class TRSChartValue : TGCollectionItem
	{
		
		internal string FCaption;
		
		internal TColor FColor;
		
		internal TRSChartValueOptions FOptions;
		
		internal object FTag;
		
		/// <summary>
		/// Holds one slot per dimension; index 0 doubles as Value and X, 1 as Y, 2 as Z.
		/// </summary>
		protected internal double[] FValues;
		
		internal TRSChartValues GetCollection()
		{
			TRSChartValues result;
			result = base.Collection as TRSChartValues;
			return result;
		}
		
		internal void SetCollection([In] TRSChartValues Value)
		{
			base.Collection = Value;
		}
		
		/// <summary>
		/// Null and empty captions compare equal, so switching between them does nothing. A
		/// non-empty caption sets HasCaptions on the collection, and this setter never clears it.
		/// </summary>
		internal void SetCaption([In] string Value)
		{
			if (!string.Equals(Value ?? "", this.Caption ?? ""))
			{
				this.FCaption = Value;
				if (!string.IsNullOrEmpty(this.Caption) && this.Collection != null)
				{
					this.Collection.HasCaptions = true;
				}
				this.Changed(false);
			}
		}
		
		internal void SetColor([In] TColor Value)
		{
			if (Value != this.Color)
			{
				this.FColor = Value;
				this.Changed(false);
			}
		}
		
		internal bool IsColorStored()
		{
			bool result;
			bool I;
			// The colour is streamed only when the collection's owner colours each point.
			// Points that are detached or have no owner are not stored either.
			if (this.Collection == null || this.Collection.Owner() == null || (this.Collection.Owner().Options & TChartOptions.coColorEachPoint) == 0)
			{
				I = false;
			}
			else
			{
				I = true;
			}
			result = I;
			return result;
		}
		
		internal int GetValueCount()
		{
			int result;
			double[] sw0 = this.FValues;
			result = (int)(((sw0) != (null)) ? (int)sw0.Length : (int)0);
			return result;
		}
		
		/// <summary>
		/// XOR of the old and new sets finds the bits that changed, so a toggle of Selected alone
		/// calls SelectionChanged but not VisibleChanged; Changed always follows.
		/// </summary>
		internal void SetOptions([In] TRSChartValueOptions AValue)
		{
			if (AValue != this.Options)
			{
				TRSChartValueOptions I = this.FOptions;
				this.FOptions = AValue;
				if (((I ^ this.Options) & TRSChartValueOptions.cvoVisible) != 0)
				{
					this.VisibleChanged();
				}
				if (((I ^ this.Options) & TRSChartValueOptions.cvoSelected) != 0)
				{
					this.SelectionChanged();
				}
				this.Changed(false);
			}
		}
		
		/// <summary>
		/// Index is masked to a byte and bits 8 and above read as false; Visible uses bit 0 and
		/// Selected bit 1.
		/// </summary>
		internal bool GetOption([In] int Index)
		{
			bool result;
			TRSChartValueOption I = (TRSChartValueOption) (Index & 255);
			result = (((byte)I) < 8 ? (int)this.Options & (1 << ((byte)I)) : 0) != 0;
			return result;
		}
		
		/// <summary>
		/// Goes through the Options setter, so the change notifications fire only when the bit
		/// actually flips.
		/// </summary>
		internal void SetOption([In] int Index, [In] bool Value)
		{
			if (Value)
			{
				this.Options = (TRSChartValueOptions)(byte)((int)this.Options | (1 << Index));
			}
			else
			{
				this.Options = (TRSChartValueOptions)(byte)((int)this.Options & ~(1 << Index));
			}
		}
		
		/// <summary>
		/// Combines the caption with the formatted values, e.g. caption "Q1" with values 1 and 2
		/// gives "Q1 (1.00, 2.00)".
		/// </summary>
		protected internal override string GetDisplayName()
		{
			string result;
			result = this.ValuesToString("0.00", true);
			if (!string.IsNullOrEmpty(this.Caption))
			{
				result = System.String.Concat(this.Caption, " ", result as string);
			}
			if (string.IsNullOrEmpty(result))
			{
				result = base.GetDisplayName();
			}
			return result;
		}
		
		/// <summary>
		/// Indexes the array directly, so an index at or past ValueCount throws an
		/// IndexOutOfRangeException.
		/// </summary>
		protected internal double GetValue(int Index)
		{
			double result;
			result = (double)this.FValues[Index];
			return result;
		}
		
		protected internal void SetValue(int Index, [In] double Value)
		{
			// Assigning the current value again skips ValueChanged, so listeners only hear about
			// real changes.
			if (this.GetValue(Index) != Value)
			{
				this.FValues[Index] = Value;
				this.ValueChanged(Index);
			}
		}
		
		protected internal int GetIntValue(int Index)
		{
			int result;
			// Truncates toward zero: 2.7 gives 2 and -2.7 gives -2.
			result = (int)System.Math.Truncate(this.GetValue(Index));
			return result;
		}
		
		protected internal void SetIntValue(int Index, [In] int Value)
		{
			this.SetValue(Index, (double)Value);
		}
		
		/// <summary>
		/// Virtual so a subclass can make Value read a different slot; the base reads slot 0, which
		/// throws when the array has no slots.
		/// </summary>
		protected internal virtual double GetDefValue()
		{
			double result;
			result = (double)this.FValues[0];
			return result;
		}
		
		protected internal virtual void SetDefValue([In] double Value)
		{
			if (this.GetDefValue() != Value)
			{
				this.FValues[0] = Value;
				this.ValueChanged(0);
			}
		}
		
		protected internal TDateTime GetAsDateTime([In] int Index)
		{
			TDateTime result;
			// The date view reads the same double as the numeric view; TDateTime is a double-based
			// date value.
			result = (TDateTime)this.GetValue(Index);
			return result;
		}
		
		protected internal void SetAsDateTime([In] int Index, [In] TDateTime Value)
		{
			this.SetValue(Index, (double)Value);
		}
		
		/// <summary>
		/// Detached values (no collection) change silently apart from the Changed call made by the
		/// setter.
		/// </summary>
		protected internal virtual void SelectionChanged()
		{
			if (this.Collection != null)
			{
				this.Collection.SelectionChanged(this);
			}
		}
		
		protected internal virtual void ValueChanged(int Index)
		{
			if (this.Collection != null)
			{
				this.Collection.ValueChanged(this, Index);
			}
		}
		
		protected internal virtual void VisibleChanged()
		{
			if (this.Collection != null)
			{
				this.Collection.VisibleChanged(this);
			}
		}
		
		protected internal virtual void Loaded()
		{
		}
		
		/// <summary>
		/// Requires the value's rectangle to overlap the selection. csaSet always selects,
		/// csaToggle selects only an unselected value, and every other action returns false.
		/// </summary>
		protected internal virtual bool Selectable([In] TRSRect SelRect, [In] TRSRect ValueRect, TRSChartSelectionAction Action)
		{
			bool result;
			TRSRect ARect = new TRSRect();
			if (RSGraphics.IntersectRect(ValueRect, SelRect, ref ARect))
			{
				bool CanSelect;
				if (Action == TRSChartSelectionAction.csaSet || (Action == TRSChartSelectionAction.csaToggle && ! this.Selected))
				{
					CanSelect = true;
				}
				else
				{
					CanSelect = false;
				}
				result = CanSelect;
			}
			else
			{
				result = false;
			}
			return result;
		}
		
		[Browsable(false)]
		public TRSChartValues Collection
		{
			get
			{
				TRSChartValues result;
				result = this.GetCollection();
				return result;
			}
			[param: In]
			set
			{
				this.SetCollection(value);
			}
		}
		
		protected internal double X
		{
			get
			{
				double result;
				result = (double)this.GetValue(0);
				return result;
			}
			[param: In]
			set
			{
				this.SetValue(0, value);
			}
		}
		
		protected internal double Y
		{
			get
			{
				double result;
				result = (double)this.GetValue(1);
				return result;
			}
			[param: In]
			set
			{
				this.SetValue(1, value);
			}
		}
		
		protected internal double Z
		{
			get
			{
				double result;
				result = (double)this.GetValue(2);
				return result;
			}
			[param: In]
			set
			{
				this.SetValue(2, value);
			}
		}
		
		protected internal TDateTime XAsDateTime
		{
			get
			{
				TDateTime result;
				result = this.GetAsDateTime(0);
				return result;
			}
			[param: In]
			set
			{
				this.SetAsDateTime(0, value);
			}
		}
		
		/// <summary>
		/// The date view shares slot 0 with X, so it is not streamed on its own; the Y and Z date
		/// views below follow the same rule.
		/// </summary>
		protected internal bool stored_XAsDateTime()
		{
			bool result;
			result = false;
			return result;
		}
		
		protected internal TDateTime YAsDateTime
		{
			get
			{
				TDateTime result;
				result = this.GetAsDateTime(1);
				return result;
			}
			[param: In]
			set
			{
				this.SetAsDateTime(1, value);
			}
		}
		
		protected internal bool stored_YAsDateTime()
		{
			bool result;
			result = false;
			return result;
		}
		
		protected internal TDateTime ZAsDateTime
		{
			get
			{
				TDateTime result;
				result = this.GetAsDateTime(2);
				return result;
			}
			[param: In]
			set
			{
				this.SetAsDateTime(2, value);
			}
		}
		
		protected internal bool stored_ZAsDateTime()
		{
			bool result;
			result = false;
			return result;
		}
		
		protected internal TRSChartValueOptions Options
		{
			get
			{
				TRSChartValueOptions result;
				result = this.FOptions;
				return result;
			}
			[param: In]
			set
			{
				this.SetOptions(value);
			}
		}
		
		[IndexerName("Values")]
		[Browsable(false)]
		public double this[int Index]
		{
			get
			{
				double result;
				result = (double)this.GetValue(Index);
				return result;
			}
			[param: In]
			set
			{
				this.SetValue(Index, value);
			}
		}
		
		[Browsable(false)]
		public int ValueCount
		{
			get
			{
				int result;
				result = this.GetValueCount();
				return result;
			}
		}
		
		/// <summary>
		/// Kept as bit 1 of Options; see GetOption.
		/// </summary>
		[Browsable(false)]
		public bool Selected
		{
			get
			{
				bool result;
				result = this.GetOption(1);
				return result;
			}
			[param: In]
			set
			{
				this.SetOption(1, value);
			}
		}
		
		[Browsable(true)]
		public string Caption
		{
			get
			{
				string result;
				result = this.FCaption;
				return result;
			}
			[param: In]
			set
			{
				this.SetCaption(value);
			}
		}
		
		/// <summary>
		/// Whether the colour is streamed is decided by stored_Color; see IsColorStored.
		/// </summary>
		public TColor Color
		{
			get
			{
				TColor result;
				result = (TColor)this.FColor;
				return result;
			}
			[param: In]
			set
			{
				this.SetColor(value);
			}
		}
		
		public bool stored_Color()
		{
			bool result;
			result = this.IsColorStored();
			return result;
		}
		
		/// <summary>
		/// Default value of the point, slot 0 unless a subclass overrides GetDefValue.
		/// </summary>
		[Browsable(true)]
		public double Value
		{
			get
			{
				double result;
				result = (double)this.GetDefValue();
				return result;
			}
			[param: In]
			set
			{
				this.SetDefValue(value);
			}
		}
		
		public TDateTime AsDateTime
		{
			get
			{
				TDateTime result;
				result = (TDateTime)this.GetAsDateTime(0);
				return result;
			}
			[param: In]
			set
			{
				this.SetAsDateTime(0, value);
			}
		}
		
		public bool stored_AsDateTime()
		{
			bool result;
			result = false;
			return result;
		}
		
		[Browsable(true)]
		public bool Visible
		{
			get
			{
				bool result;
				result = this.GetOption(0);
				return result;
			}
			[param: In]
			set
			{
				this.SetOption(0, value);
			}
		}
		
		[Browsable(true)]
		[Variant]
		public object Tag
		{
			[return: Variant]
			get
			{
				object result;
				result = (object)this.FTag;
				return result;
			}
			[param: Variant]
			set
			{
				this.FTag = value;
			}
		}
		
		/// <summary>
		/// Copies fields directly rather than through the setters, so no visibility or selection
		/// notification fires and HasCaptions is not updated; a single Changed call follows.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TRSChartValue)
			{
				this.FCaption = (string)(Source as TRSChartValue).Caption;
				this.FColor = (TColor)(Source as TRSChartValue).Color;
				double[] SourceValues = (Source as TRSChartValue).FValues;
				// The array is cloned so the two items do not share storage; the copy takes the
				// source's length, not this collection's dimension count.
				this.FValues = SourceValues != null ? (double[])SourceValues.Clone() : null;
				this.FOptions = (TRSChartValueOptions)(Source as TRSChartValue).Options;
				this.FTag = (object)(Source as TRSChartValue).Tag;
				this.Changed(false);
			}
			else
			{
				base.Assign(Source);
			}
		}
		
		/// <summary>
		/// A new value starts visible. It gets DimensionCount slots (negative counts become 0) in a
		/// chart values collection and one slot in any other collection.
		/// </summary>
		public TRSChartValue(TCollection Collection) : base(Collection)
		{
			this.FOptions = TRSChartValueOptions.cvoVisible;
			int Count;
			if (Collection is TRSChartValues)
			{
				Count = (int)(Collection as TRSChartValues).DimensionCount;
				if (Count < 0)
				{
					Count = 0;
				}
			}
			else
			{
				Count = 1;
			}
			double[] NewValues = new double[Count];
			// Any values already present when this runs are copied into the new array up to its
			// length; extra slots start at zero.
			if (this.FValues != null && Count > 0)
			{
				System.Array.Copy(this.FValues, NewValues, System.Math.Min(this.FValues.Length, Count));
			}
			this.FValues = NewValues;
		}
		
		/// <summary>
		/// Formats each slot with FormatFloat and joins them with ", "; values 1.5 and 2 with
		/// "0.00" give "(1.50, 2.00)". No slots give "()", or an empty string without parentheses.
		/// </summary>
		public virtual string ValuesToString([DefaultParameterValue("0.00")] string Fmt, [DefaultParameterValue(true)] bool Parentheses)
		{
			string result;
			result = "";
			int I;
			int stop;
			int Start = 0;
			stop = (int)((this.ValueCount) - 1);
			I = Start;
			if (I <= stop)
			{
				do
				{
					result = System.String.Concat(result as string, SysUtils.FormatFloat(Fmt, (double)this[I]) as string);
					if (I < (this.ValueCount) - 1)
					{
						result = System.String.Concat(result as string, ", ");
					}
					I++;
				}
				while (I != (stop + 1));
			}
			if (Parentheses)
			{
				result = System.String.Concat("(", result as string, ")");
			}
			return result;
		}
		
		/// <summary>
		/// Builds a point with Value as its x and the selection's top edge as its y, so in practice
		/// the test checks whether Value lies in the selection's horizontal range. The action rules
		/// match the rectangle overload.
		/// </summary>
		public virtual bool Selectable([In] TRSRect SelRect, TRSChartSelectionAction Action)
		{
			bool result;
			TRSPoint P = RSGraphics.RSPoint(this.Value, SelRect.Top);
			if (RSGraphics.PtInRSRect(P, SelRect))
			{
				bool CanSelect;
				if (Action == TRSChartSelectionAction.csaSet || (Action == TRSChartSelectionAction.csaToggle && ! this.Selected))
				{
					CanSelect = true;
				}
				else
				{
					CanSelect = false;
				}
				result = CanSelect;
			}
			else
			{
				result = false;
			}
			return result;
		}
		
		static TRSChartValue()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
		}
	}
	
	/// <summary>
	/// Typed enumerator over chart values; Current casts the base item directly, so a non-value
	/// item would throw.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public class TRSChartValuesEnumerator : TCollectionEnumerator
	{
		
		public TRSChartValue GetCurrent()
		{
			TRSChartValue result;
			result = (TRSChartValue)base.GetCurrent();
			return result;
		}
		
		[Browsable(false)]
		public TRSChartValue Current
		{
			get
			{
				TRSChartValue result;
				result = (TRSChartValue)this.GetCurrent();
				return result;
			}
		}
		
		static TRSChartValuesEnumerator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
		}
		
		public TRSChartValuesEnumerator(TCollection ACollection) : base(ACollection)
		{
		}
	}
	
	/// <summary>
	/// Typed enumerator over a chart list; Current uses an `as` cast, so an entry that is not a
	/// chart reads as null.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public class TRSChartListEnumerator : TListEnumerator
	{
		
		public TRSCustomChart GetCurrent()
		{
			TRSCustomChart result;
			result = (TRSCustomChart)(base.GetCurrent() as TRSCustomChart);
			return result;
		}
		
		[Browsable(false)]
		public TRSCustomChart Current
		{
			get
			{
				TRSCustomChart result;
				result = (TRSCustomChart)this.GetCurrent();
				return result;
			}
		}
		
		static TRSChartListEnumerator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
		}
		
		public TRSChartListEnumerator(TList AList) : base(AList)
		{
		}
	}
}
