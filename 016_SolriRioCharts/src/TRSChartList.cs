/*
 * Keeps the charts of one panel in a list, and keeps each chart's Parent, a visible-chart count
 * and the active chart in step as charts are added, removed, shown or hidden. Notify runs on every
 * insertion and removal. With an owner panel it reparents the chart, adjusts FNumVisible and
 * refreshes FActiveChart, then hands the change to the single OnNotify handler. VisibleChanged
 * must be called when a chart's visibility flips, so the cached count stays right. Without an
 * owner the count and the active chart are worked out by scanning instead of being read from the
 * cache.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;

using Borland.Delphi;
using Borland.Vcl;


using SolriRio.Charts.Units;
using SolriRio.Common.Units;
using SolriRio.Common;





namespace SolriRio.Charts {
    
    
    
    [Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSChartPanel")]
    public partial class TRSChartList : TComponentList {
        
        /// <summary>
        /// Panel that becomes each added chart's Parent; when null, the cached count and active
        /// chart are not maintained and the getters scan instead.
        /// </summary>
        internal TRSCustomChartPanel FOwner;
        
        /// <summary>
        /// Cached visible count, meaningful only with an owner; moved by exactly one in Notify and
        /// VisibleChanged.
        /// </summary>
        internal int FNumVisible;

        /// <summary>
        /// Cached first visible chart, recomputed by FindVisible whenever the visible count
        /// changes.
        /// </summary>
        internal TRSCustomChart FActiveChart;

        /// <summary>
        /// Holds one handler rather than a multicast chain, so adding a handler replaces the
        /// previous one.
        /// </summary>
        internal TChartListNotifyEvent FOnNotify;
        
        internal TRSCustomChart GetItems(int Index) {
            // The as cast yields null for an entry that is not a TRSCustomChart.
            TRSCustomChart Result = (base[Index] as TRSCustomChart);
            return Result;
        }
        
        internal void SetItems(int Index, [In()] TRSCustomChart Value) {
            base[Index] = Value;
        }
        
        /// <summary>
        /// With an owner this returns the cache; without one it scans for the first visible chart
        /// on every call.
        /// </summary>
        internal TRSCustomChart GetActiveChart() {
            TRSCustomChart Result;
            if ((this.Owner == null)) {
                Result = this.FindVisible();
            }
            else {
                Result = this.FActiveChart;
            }
            return Result;
        }
        
        /// <summary>
        /// Without an owner, charts [visible, hidden, visible] count 2 in the loop; with an owner
        /// the cached field is returned unchecked.
        /// </summary>
        internal int GetNumVisible() {
            int i;
            int j;
            int Result;
            if ((this.Owner != null)) {
                Result = this.FNumVisible;
            }
            else {
                Result = 0;
                for(i = 0, j = (this.Count - 1); ((i) 
                            <= j); i = (i + 1)) {
                    if (this[i].Visible) {
                        Result = (Result + 1);
                    }
                }
            }
            return Result;
        }
        
        protected internal override void Notify(object Instance, TListNotification Action) {
            // The base call runs first so the list change is complete before the count and the
            // active chart are recomputed.
            base.Notify(Instance, Action);
            if ((this.Owner != null)) {
                switch (Action) {
                    case TListNotification.lnAdded:
                        (Instance as TRSCustomChart).Parent = this.Owner;
                        if ((Instance as TRSCustomChart).Visible) {
                            this.FNumVisible = (this.FNumVisible + 1);
                            // The active chart is the first visible one, not the one just added:
                            // with [A hidden, B visible], adding visible C makes the count 2 and B
                            // stays active.
                            this.FActiveChart = this.FindVisible();
                        }
                        break;
                    case TListNotification.lnExtracted:
                    case TListNotification.lnDeleted:
                        (Instance as TRSCustomChart).Parent = null;
                        if ((Instance as TRSCustomChart).Visible) {
                            this.FNumVisible = (this.FNumVisible - 1);
                            this.FActiveChart = this.FindVisible();
                        }
                        break;
                }
            }
            if ((this.FOnNotify != null)) {
                this.get_OnNotify().Invoke(this, (Instance as TRSCustomChart), Action);
            }
        }
        
        /// <summary>
        /// Moves the count one step toward the chart's new visibility, so it must be called exactly
        /// once per real change or the count drifts from the list.
        /// </summary>
        protected internal virtual void VisibleChanged([In()] TRSCustomChart Item) {
            if (Item.Visible) {
                this.FNumVisible = (this.FNumVisible + 1);
            }
            else {
                this.FNumVisible = (this.FNumVisible - 1);
            }
            this.FActiveChart = this.FindVisible();
        }
        
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        protected internal TChartListNotifyEvent get_OnNotify() {
            TChartListNotifyEvent Result = this.FOnNotify;
            return Result;
        }
        
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        protected internal void set_OnNotify(TChartListNotifyEvent Value) {
            this.FOnNotify = Value;
        }
        
        [BrowsableAttribute(false)]
        protected internal event TChartListNotifyEvent OnNotify {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                this.set_OnNotify(value);
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                // Clears the handler only when it is the registered one, so removing some other
                // delegate leaves the current handler in place.
                if ((this.get_OnNotify() == value)) {
                    this.set_OnNotify(null);
                }
            }
        }
        
        public TRSChartList(TRSCustomChartPanel AOwner) : 
                base(false) {
            this.FOwner = AOwner;
        }
        
        public int Add(TRSCustomChart AChart) {
            int Result = base.Add(AChart);
            return Result;
        }
        
        public int AddOne(TRSCustomChart AChart) {
            // If the chart is already listed, this returns its existing index, so this path never
            // adds the same chart twice.
            int Result = this.IndexOf(AChart);
            if ((Result == -1)) {
                Result = this.Add(AChart);
            }
            return Result;
        }
        
        public TRSCustomChart Extract(TRSCustomChart Item) {
            TRSCustomChart Result = (base.Extract(Item) as TRSCustomChart);
            return Result;
        }
        
        public TRSChartListEnumerator GetEnumerator() {
            TRSChartListEnumerator Result = new TRSChartListEnumerator(this);
            return Result;
        }
        
        public int Remove(TRSCustomChart AChart) {
            int Result = base.Remove(AChart);
            return Result;
        }
        
        public int IndexOf(TRSCustomChart AChart) {
            int Result = base.IndexOf(AChart);
            return Result;
        }
        
        public TRSCustomChart FindVisible() {
            int i;
            int j;
            // Stays null when the list is empty or every chart is hidden.
            TRSCustomChart Result = null;
            for(i = 0, j = (this.Count - 1); ((i) 
                        <= j); i = (i + 1)) {
                if (this[i].Visible) {
                    Result = this[i];
                    break;
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Returns the last visible chart of AChart's Group that stands before AChart. Example: [A
        /// g1 visible, B g2 visible, C g1 visible, D g1] gives C for D and null for A. If AChart is
        /// not listed, the whole list is scanned.
        /// </summary>
        public TRSCustomChart FindGroupPrevious(TRSCustomChart AChart) {
            int i;
            int j;
            TRSCustomChart Result = null;
            for(i = 0, j = (this.Count - 1); ((i) 
                        <= j); i = (i + 1)) {
                if (object.Equals(this[i], AChart)) {
                    break;
                }
                if ((this[i].Visible && (this[i].Group == AChart.Group))) {
                    Result = this[i];
                }
            }
            return Result;
        }
        
        public TRSCustomChart First() {
            TRSCustomChart Result = (base.First() as TRSCustomChart);
            return Result;
        }
        
        public TRSCustomChart Last() {
            TRSCustomChart Result = (base.Last() as TRSCustomChart);
            return Result;
        }
        
        public void Insert(int Index, TRSCustomChart AChart) {
            base.Insert(Index, AChart);
        }
        
        [BrowsableAttribute(false)]
        public TRSCustomChart ActiveChart {
            get {
                TRSCustomChart Result = this.GetActiveChart();
                return Result;
            }
        }
        
        [BrowsableAttribute(false)]
        public int NumVisible {
            get {
                int Result = this.GetNumVisible();
                return Result;
            }
        }
        
        [BrowsableAttribute(false)]
        [IndexerName("Items")]
        public TRSCustomChart this[int Index] {
            get {
                TRSCustomChart Result = this.GetItems(Index);
                return Result;
            }
            set {
                this.SetItems(Index, value);
            }
        }
        
        [BrowsableAttribute(false)]
        public TRSCustomChartPanel Owner {
            get {
                TRSCustomChartPanel Result = this.FOwner;
                return Result;
            }
        }
        static TRSChartList() {
            // Runs the RSChartPanel unit's class constructor before this type is first used.
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
        }
    }
}
