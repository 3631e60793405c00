using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using SolriRio.Common;

namespace SolriRio.Charts
{
    public partial class TRSChartList : TComponentList
    {
        /// <summary>
        /// Set once by the constructor; a null owner switches the visible count and the active
        /// chart from cached fields to a fresh scan of the list.
        /// </summary>
        internal TRSCustomChartPanel FOwner;
        /// <summary>
        /// Cached count of visible charts, kept only while an owner is set: Notify adjusts it on
        /// add and delete, VisibleChanged on each visibility flip.
        /// </summary>
        internal int FNumVisible;

        [BrowsableAttribute(false)]
        public TRSCustomChart ActiveChart
        
        {
            get { return this.GetActiveChart(); }
          
        }
        
        

        [BrowsableAttribute(false)]
        public int NumVisible
        {
            get{ return this.GetNumVisible(); }
        }
        
        
        // Summary:
        //     Returns or sets indivual items in the TChartList.
        //
        // Parameters:
        //   Index:
        //     Specifies an item in the TChartList. Index ranges from 0 to one less
        //     than the number of items in the TChartList.
        [IndexerName("Items")]
        [BrowsableAttribute(false)]
        public TRSCustomChart this[int Index]
        {
            get { return GetItems(Index); }
            set { this.SetItems(Index, value); }
        }

        [BrowsableAttribute(false)]
        public TRSCustomChartPanel Owner
        {
            get { return FOwner; }
        }

        
        /// <summary>
        /// The false passed to the base list means it does not own its charts, so removing one
        /// detaches it without freeing it.
        /// </summary>
        public TRSChartList(TRSCustomChartPanel AOwner)
            : base(false)
        {
            FOwner = AOwner;
        }
        
        //
        // Summary:
        //     Adds a chart to the TChartList.
        //
        // Parameters:
        //   AChart:
        //     Holds the chart being added to the TChartList.
        //
        // Returns:
        //     Returns the index position of the chart in the TChartList.
        public int Add(TRSCustomChart AChart)
        {
            int ret = base.Add(AChart);
            return ret;
        }

        //
        // Summary:
        //     Adds a chart to the TChartList if the chart doesn't already exist in
        //     the list.
        //
        // Parameters:
        //   AChart:
        //     Holds the chart being added to the TChartList.
        //
        // Returns:
        //     Returns the index position of the chart in the TChartList.
        public int AddOne(TRSCustomChart AChart)
        {
            int i = IndexOf(AChart);
            // A chart already in the list keeps its old index and is not added a second time.
            if (i == -1) i = Add(AChart);
            return i;
        }
        //
        // Summary:
        //     Extract returns the specified item from the TChartList and removes it.
        //
        // Parameters:
        //   Item:
        //     Specifies the chart being extracted.
        //
        // Returns:
        //     The chart extracted.
        public TRSCustomChart Extract(TRSCustomChart Item)
        {
            TRSCustomChart ret = base.Extract(Item) as TRSCustomChart;
            return ret;
        }

        //
        // Summary:
        //     Removes a chart from the TChartList.
        //
        // Parameters:
        //   AChart:
        //     Holds the chart being removed from the TChartList.
        //
        // Returns:
        //     The index of the chart being removed.
        public int Remove(TRSCustomChart AChart)
        {
            int ret = base.Remove(AChart);
            return ret;
        }

        //
        // Summary:
        //     Returns the first instance of a given chart in the TChartList.
        //
        // Parameters:
        //   AChart:
        //     Holds the chart to search for within the TChartList.
        //
        // Returns:
        //     The index of the first instance of the chart being searched for. If
        //     the chart is not found in the TChartList the function returns -1.
        public int IndexOf(TRSCustomChart AChart)
        {
            int ret = base.IndexOf(AChart);
            return ret;
        }
        //
        // Summary:
        //     Gets the first visible chart in the TChartList.
        //
        // Returns:
        //     The first visible chart in the TChartList.
        public TRSCustomChart FindVisible()
        {
            // Stays null when the list is empty or no chart is visible.
            TRSCustomChart getActiveChart = null;
            for (int i = 0; i < base.Count; i++)
            {
                if (this[i].Visible)
                {
                    getActiveChart = this[i];
                    break;
                }
            }
            return getActiveChart;
        }

        //
        // Summary:
        //     Returns the first chart in the TTChartList.
        //
        // Returns:
        //     The first chart in the list.
        public TRSCustomChart First()
        {
            TRSCustomChart ret = base.First() as TRSCustomChart;
            return ret;
        }

        //
        // Summary:
        //     Returns the last chart in the TChartList.
        //
        // Returns:
        //     The last chart in the list.
        public TRSCustomChart Last()
        {
            TRSCustomChart ret = base.Last() as TRSCustomChart;
            return ret;
        }

        //
        // Summary:
        //     Inserts a chart into a TChartList at a specified position.
        //
        // Parameters:
        //   Index:
        //     Specifies the position of a chart in the list.
        //
        //   AChart:
        //     Holds the chart being inserted into the list.

        public void Insert(int Index, TRSCustomChart AChart)
        {
            base.Insert(Index, AChart);
        }
        internal TRSCustomChart GetItems(int Index)
        {
            TRSCustomChart ret = base.get_Items(Index) as TRSCustomChart;
            return ret;
        }

        internal void SetItems(int Index, TRSCustomChart Value)
        {
            base.set_Items(Index, Value);
        }

        /// <summary>
        /// With an owner, the cached chart is returned, which Notify and VisibleChanged reset to
        /// the first visible chart; without one, the list is scanned on every call.
        /// </summary>
        internal TRSCustomChart GetActiveChart()
        {
            TRSCustomChart ret;
            if (Owner == null)
                ret = FindVisible();
            else
                ret = FActiveChart;
            return ret;
        }

        /// <summary>
        /// Without an owner the count is rebuilt on each call, so three charts with two visible
        /// yield 2 each time.
        /// </summary>
        internal int GetNumVisible()
        {
            int ret;
            if (Owner != null)
                ret = FNumVisible;
            else
            {
                ret = 0;
                for (int i = 0; i < base.Count; i++)
                    if (this[i].Visible) ret++;
            }
            return ret;
        }
        
        
        /// <summary>
        /// Base notification runs first, so the chart is already in the list (on add) or already
        /// gone (on delete) when FindVisible picks the active chart.
        /// </summary>
        protected override void Notify(object Instance, TListNotification Action)
        {
            base.Notify(Instance, Action);
            if (Owner != null)
                switch (Action)
                {
                    case TListNotification.lnAdded:
                        (Instance as TRSCustomChart).Parent = Owner;
                        if ((Instance as TRSCustomChart).Visible)
                        {
                            // Only visible charts change the count, matching what VisibleChanged
                            // counts.
                            FNumVisible++;
                            FActiveChart = FindVisible();
                        }
                        break;
                    case TListNotification.lnExtracted:
                    case TListNotification.lnDeleted:
                        (Instance as TRSCustomChart).Parent = null;
                        if ((Instance as TRSCustomChart).Visible)
                        {
                            FNumVisible--;
                            FActiveChart = FindVisible();
                        }
                        break;
                }
            // The handler fires on every notification, with or without an owner.
            if (FOnNotify != null) get_OnNotify()(this, Instance as TRSCustomChart, Action);
        }

        /// <summary>
        /// Must be called exactly once per real change of Item.Visible, after the flag has changed;
        /// a repeated call would push the count out of step with the list.
        /// </summary>
        protected internal virtual void VisibleChanged(TRSCustomChart Item)
        {
            if (Item.Visible) FNumVisible++;
            else FNumVisible--;
            FActiveChart = FindVisible();
        }

        



        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TChartListNotifyEvent get_OnNotify()
        {
            TChartListNotifyEvent ret = this.FOnNotify;
            return ret;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_OnNotify(TChartListNotifyEvent Value)
        {
            
            FOnNotify = Value;
        }

#region Borland naming compatibilty
        [BrowsableAttribute(false)]
        protected internal event TChartListNotifyEvent OnNotify
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnNotify(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { if (get_OnNotify() == value) set_OnNotify(null); }
        }
#endregion
    
    
    }
        
        
}
