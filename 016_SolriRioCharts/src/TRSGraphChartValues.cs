using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using SolriRio.Common;

namespace SolriRio.Charts
{
    [Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSGraphCharts")]
    public partial class TRSGraphChartValues : SolriRio.Charts.TRSShapeChartValues
    {
        protected internal int FLevelDim;

        // methods
        /// <summary>
        /// Get items
        /// </summary>
        internal new SolriRio.Charts.TRSGraphChartValue GetItem(int Index)
        {
            SolriRio.Charts.TRSGraphChartValue result;
            // The as-cast yields null for items that are not graph values, instead of throwing.
            result = (SolriRio.Charts.TRSGraphChartValue)(base[Index] as SolriRio.Charts.TRSGraphChartValue);
            return result;
        }
        /// <summary>
        /// Set items
        /// </summary>
        internal new void SetItem(int Index, [In] SolriRio.Charts.TRSGraphChartValue Value)
        {
            base[Index] = Value;
        }
        /// <summary>
        /// Fires OnLevelChanged event
        /// </summary>
        protected internal virtual void LevelChanged(SolriRio.Charts.TRSGraphChartValue Item)
        {
            // The event is forwarded only when the owner is a graph chart; for any other owner the
            // change is dropped.
            if (Owner() is SolriRio.Charts.TRSGraphChart)
            {
                ((SolriRio.Charts.TRSGraphChart)(Owner())).LevelChanged(Item);
            }
        }
        /// <summary>
        /// Fires OnLinkChanged event
        /// </summary>
        protected internal virtual void LinksNotify(SolriRio.Charts.TRSGraphChartLink Item, TCollectionNotification Action)
        {
            // Link add and remove notices reach the chart only when the owner is a graph chart.
            if (Owner() is SolriRio.Charts.TRSGraphChart)
            {
                ((SolriRio.Charts.TRSGraphChart)(Owner())).LinksNotify(Item, Action);
            }
        }
        /// <summary>
        /// Fires OnLinkChanged event
        /// </summary>
        protected internal virtual void LinksUpdate(SolriRio.Charts.TRSGraphChartLink Item)
        {
            // Link updates are forwarded only for a graph chart owner.
            if (Owner() is SolriRio.Charts.TRSGraphChart)
            {
                ((SolriRio.Charts.TRSGraphChart)(Owner())).LinksUpdate(Item);
            }
        }
        /// <summary>
        /// Creates a new collection object
        /// </summary>
        public TRSGraphChartValues(SolriRio.Charts.TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass) : base(AOwner, ValueClass)
        {
            // Each value holds five dimensions; the fifth, at index 4, holds the level, and the
            // collection is sorted by it, so values are kept in level order.
            NumDimensions = 5;
            FLevelDim = 4;
            SortByDimension = 4;
        }
        /// <summary>
        /// Adds a new item to the collection, returns it to the caller
        /// </summary>
        public new SolriRio.Charts.TRSGraphChartValue Add()
        {
            SolriRio.Charts.TRSGraphChartValue result;
            result = (SolriRio.Charts.TRSGraphChartValue)(base.Add() as SolriRio.Charts.TRSGraphChartValue);
            return result;
        }
        /// <param name="ImageIndex">
        /// An index, specifies the image in an associated image list, an
        /// image is draw above of a value, if the index is in a range and
        /// the image list is present
        /// </param>
        /// <summary>
        /// Adds a new item to the collection, with basic values set
        /// </summary>
        public new SolriRio.Charts.TRSGraphChartValue Add(double X, [Optional, DefaultParameterValue("")] [TCaption] string Caption, [Optional, DefaultParameterValue((TColor)(-1))] TColor Color, [Optional, DefaultParameterValue(-1)] int ImageIndex)
        {
            SolriRio.Charts.TRSGraphChartValue result;
            // The new item is cast to the graph value type; it is null if the value factory makes
            // some other type.
            result = (SolriRio.Charts.TRSGraphChartValue)(base.Add(X, Caption, Color, ImageIndex) as SolriRio.Charts.TRSGraphChartValue);
            return result;
        }
        /// <param name="ImageIndex">
        /// An index, specifies the image in an associated image list, an
        /// image is draw above of a value, if the index is in a range and
        /// the image list is present
        /// </param>
        /// <summary>
        /// Adds a new item to the collection, with basic values set
        /// </summary>
        public new SolriRio.Charts.TRSGraphChartValue Add(double X, double Y, [DefaultParameterValue("")] [TCaption] string Caption, [DefaultParameterValue((TColor)(-1))] TColor Color, [DefaultParameterValue(-1)] int ImageIndex)
        {
            SolriRio.Charts.TRSGraphChartValue result;
            result = (SolriRio.Charts.TRSGraphChartValue)(base.Add(X, Y, Caption, Color, ImageIndex) as SolriRio.Charts.TRSGraphChartValue);
            return result;
        }
        /// <param name="ImageIndex">
        /// An index, specifies the image in an associated image list, an
        /// image is draw above of a value, if the index is in a range and
        /// the image list is present
        /// </param>
        /// <param name="Caption">
        /// by setting shape by the text is display in an area rect
        /// </param>
        /// <summary>
        /// Adds a new item to the collection, with basic values set
        /// </summary>
        public new SolriRio.Charts.TRSGraphChartValue Add(TRSRect ARect, [DefaultParameterValue((TRSShapeStyle)0)] TRSShapeStyle Style, [DefaultParameterValue("")] [TCaption] string Caption, [DefaultParameterValue((TColor)(-1))] TColor Color, [DefaultParameterValue(-1)] int ImageIndex)
        {
            SolriRio.Charts.TRSGraphChartValue result;
            result = (SolriRio.Charts.TRSGraphChartValue)(base.Add(ARect, Style, Caption, Color, ImageIndex) as SolriRio.Charts.TRSGraphChartValue);
            return result;
        }
        /// <param name="ID">
        /// an ID
        /// </param>
        /// <summary>
        /// Returns an item, with given ID
        /// </summary>
        public new SolriRio.Charts.TRSGraphChartValue FindItemID(int ID)
        {
            SolriRio.Charts.TRSGraphChartValue result;
            // Returns null when no item has the ID or when the item is not a graph value.
            result = (SolriRio.Charts.TRSGraphChartValue)(base.FindItemID(ID) as SolriRio.Charts.TRSGraphChartValue);
            return result;
        }
        /// <summary>
        /// Returns an object for enumeration in the for
        /// </summary>
        public SolriRio.Charts.TRSGraphChartValuesEnumerator GetEnumerator()
        {
            SolriRio.Charts.TRSGraphChartValuesEnumerator result;
            // The typed enumerator lets a foreach loop get graph values without casting.
            result = new SolriRio.Charts.TRSGraphChartValuesEnumerator(this);
            return result;
        }
        /// <param name="Index">
        /// Index of value before which the new is inserted
        /// </param>
        /// <summary>
        /// Inserts a new item in the collection, returns it to the caller
        /// </summary>
        public new SolriRio.Charts.TRSGraphChartValue Insert(int Index)
        {
            SolriRio.Charts.TRSGraphChartValue result;
            // Index is passed to the base collection unchanged; its range checks apply.
            result = (SolriRio.Charts.TRSGraphChartValue)(base.Insert(Index) as SolriRio.Charts.TRSGraphChartValue);
            return result;
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class GraphChartValuesFactory : SolriRio.Charts.TRSShapeChartValues.ShapeChartValuesFactory
        {
            public static GraphChartValuesFactory Instance;
            public GraphChartValuesFactory()
            {
                FInstanceTypeHandle = typeof(SolriRio.Charts.TRSGraphChartValues).TypeHandle;
                FClassParent = SolriRio.Charts.TRSShapeChartValues.ShapeChartValuesFactory.instance;
            }
            static GraphChartValuesFactory()
            {
                Instance = new TRSGraphChartValues.GraphChartValuesFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRSGraphChartValues).TypeHandle);
            }
            public override object CreateCollection(TRSCustomChart AOwner, TRSChartValue.ChartValueFactory ValueClass)
            {
                return new TRSGraphChartValues(AOwner, ValueClass);
            }
        }
        static TRSGraphChartValues()
        {
            // Runs the graph unit's class constructor before this collection is used.
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSGraphCharts).TypeHandle);
        }
        // properties
        [BrowsableAttribute(false)]
        public int LevelDim
        {
            get
            {
                // The level dimension is fixed at 4 by the constructor and has no setter.
                return FLevelDim;
            }
        }
        [Browsable(false)]
        [IndexerName("Items")]
        public new SolriRio.Charts.TRSGraphChartValue this[int Index]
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
    }
}
