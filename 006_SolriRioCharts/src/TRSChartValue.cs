/*
 * Holds one chart data point: a caption, a color, a set of option bits and an array of doubles
 * whose length comes from the owning TRSChartValues' DimensionCount at construction. Setters
 * compare against the current value and, only when it differs, store it and call Changed(false).
 * Value, visibility and selection changes are also passed to the collection through ValueChanged,
 * VisibleChanged and SelectionChanged, and these calls do nothing while Collection is null.
 * Visible and Selected are bits 0 and 1 of Options and are written through SetOption, so the
 * notifications fire. X, Y, Z and the date-time properties are views onto indexes 0, 1 and 2 of
 * the same array.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using SolriRio.Common;
namespace SolriRio.Charts
{
    public class TRSChartValue:TGCollectionItem
    {
        internal string FCaption;
        internal Borland.Vcl.TColor FColor;
        internal TRSChartValueOptions FOptions;
        /// <summary>
        /// Its length is set by the constructor and can be replaced by Assign; an index past its
        /// end makes GetValue and SetValue throw IndexOutOfRangeException.
        /// </summary>
        protected internal double[] FValues;

        internal TRSChartValues GetCollection()
        {
            TRSChartValues ret = base.Collection as TRSChartValues;
            return ret;
        }

        internal void SetCollection(TRSChartValues Value)
        {
            base.Collection = Value;
        }
        internal void SetCaption(string Value)
        {
            // Null and empty captions count as equal, so replacing "" with null sends no change
            // notification.
            if ((Value ?? "") != (Caption ?? ""))
            {
                FCaption = Value;
                // This sets HasCaptions to true whenever a non-empty caption is stored in a
                // collection, and nothing in this class sets it back to false, so clearing a
                // caption leaves it set.
                if (!string.IsNullOrEmpty(Value) & Collection != null) Collection.HasCaptions = true;
                Changed(false);
            }
        }

        internal void SetColor(Borland.Vcl.TColor Value)
        {
            if (Value != Color)
            {
                FColor = Value;
                Changed(false);
            }
        }

        /// <summary>
        /// Color is stored only when the point belongs to a collection with an owner whose options
        /// include coColorEachPoint.
        /// </summary>
        internal bool IsColorStored()
        {
            bool ret = !(Collection == null || Collection.Owner() == null || (Collection.Owner().Options & TChartOptions.coColorEachPoint) == 0);
            return ret;
        }

        internal int GetValueCount()
        {
            int ret;
            // The constructor always allocates the array, but Assign copies a null array from a
            // source that has none, so null gives 0 here.
            if (FValues == null) ret = 0;
            else ret = FValues.Length;
            return ret;
        }

        internal void SetOptions(TRSChartValueOptions AValue)
        {
            if (AValue != Options)
            {
                // The old options are kept so that XOR can find the flipped bits. For example,
                // going from cvoVisible|cvoSelected to cvoVisible gives an XOR of cvoSelected, so
                // only SelectionChanged fires, followed by Changed(false).
                TRSChartValueOptions o = FOptions;
                FOptions = AValue;
                // Each notification fires only when its flag differs between the old and the new
                // options.
                if (((o ^ Options) & TRSChartValueOptions.cvoVisible) != 0) VisibleChanged();
                if (((o ^ Options) & TRSChartValueOptions.cvoSelected) != 0) SelectionChanged();
                Changed(false);
            }
        }

        internal bool GetOption(int Index)
        {
            bool ret;
            TRSChartValueOption co = (TRSChartValueOption)Index;
            // Positions 8 and above always read false. For example, Index 1 tests mask 2, which is
            // the Selected bit.
            if ((int)co < 8)
                ret = ((int)FOptions & (1 << (int)co)) > 0;
            else ret = false;
            return ret;
        }

        internal void SetOption(int Index, bool Value)
        {
            // There is no range check here, unlike GetOption. The result goes through the Options
            // setter, so SetOptions compares and notifies. For example, clearing bit 0 when bits 0
            // and 1 are set leaves only bit 1 and fires VisibleChanged.
            if (Value) Options = (TRSChartValueOptions)((int)Options | (int)(1 << Index));
            else Options = (TRSChartValueOptions)((int)Options & ~(int)(1 << Index));
        }
        protected override string GetDisplayName()
        {
            // The caption, if any, is put before the formatted values with a space between them.
            // The base display name is used only when both are empty.
            string ret = ValuesToString("0.00", true);
            if (!string.IsNullOrEmpty(Caption)) ret = Caption + " " + ret;
            if (string.IsNullOrEmpty(ret)) ret = base.GetDisplayName();
            return ret;
        }

        protected internal double GetValue(int Index)
        {
            double ret = FValues[Index];
            return ret;
        }
        protected internal void SetValue(int Index, double Value)
        {
            // Equal values cause no notification. Because NaN never equals itself, writing NaN
            // always notifies.
            if (GetValue(Index) != Value)
            {
                FValues[Index] = Value;
                ValueChanged(Index);
            }
        }

        /// <summary>
        /// X, Y and Z read indexes 0, 1 and 2, so a point built with one dimension throws on Y and
        /// Z.
        /// </summary>
        protected internal double X
        {
            get
            {
                double getX = GetValue(0);
                return getX;
            }
            set { SetValue(0, value); }
        }

        protected internal double Y
        {
            get { return GetValue(1); }
            set { SetValue(1, value); }
        }

        protected internal double Z
        {
            get { return GetValue(2); }
            set { SetValue(2, value); }
        }

        protected internal Borland.Delphi.TDateTime XAsDateTime
        {
            get { return GetAsDateTime(0); }
            set { SetAsDateTime(0, value); }
        }

        /// <summary>
        /// These stored_ methods return false because the date-time properties are other views of
        /// values held in FValues.
        /// </summary>
        protected internal bool stored_XAsDateTime()
        {
            bool ret = false;
            return ret;
        }

        protected internal Borland.Delphi.TDateTime YAsDateTime
        {
            get { return GetAsDateTime(1); }
            set { SetAsDateTime(1, value); }
        }

        protected internal bool stored_YAsDateTime()
        {
            bool ret = false;
            return ret;
        }

        protected internal Borland.Delphi.TDateTime ZAsDateTime
        {
            get { return GetAsDateTime(2); }
            set { SetAsDateTime(2, value); }
        }

        protected internal bool stored_ZAsDateTime()
        {
            bool ret = false;
            return ret;
        }


        /// <summary>
        /// The default value uses the same slot as X. Both methods are virtual, so a subclass can
        /// point Value at another index.
        /// </summary>
        protected internal virtual double GetDefValue()
        {
            double ret = FValues[0];
            return ret;
        }

        protected internal virtual void SetDefValue(double Value)
        {
            if (GetDefValue() != Value)
            {
                FValues[0] = Value;
                ValueChanged(0);
            }
        }

        protected internal Borland.Delphi.TDateTime GetAsDateTime(int Index)
        {
            // The conversion from double to TDateTime is left to TDateTime's explicit cast
            // operator.
            Borland.Delphi.TDateTime ret = (Borland.Delphi.TDateTime)GetValue(Index);
            return ret;
        }

        protected internal void SetAsDateTime(int Index, Borland.Delphi.TDateTime Value)
        {
            SetValue(Index, (double)Value);
        }
        

        protected internal virtual void SelectionChanged()
        {
            // These three hooks are how a point reports to its collection. With no collection,
            // only Changed(false) in the callers has any effect.
            if (Collection != null) Collection.SelectionChanged(this);
        }

        protected internal virtual void ValueChanged(int Index)
        {
            if (Collection != null) Collection.ValueChanged(this, Index);
        }

        protected internal virtual void VisibleChanged()
        {
            if (Collection != null) Collection.VisibleChanged(this);
        }

        protected internal TRSChartValueOptions Options
        {
            get { return FOptions; }
            set { SetOptions(value); }
        }
        //
        // Summary:
        //     Assigns another chart value to this chart value.
        //
        // Parameters:
        //   Source:
        //     The chart value to assign to this chart value.
        public override void Assign(MarshalByRefObject Source)
        {
            // The fields are copied directly, skipping the setters, so HasCaptions, VisibleChanged
            // and SelectionChanged are not triggered, and only one Changed(false) is raised. The
            // array is cloned so the two points do not share storage.
            if (Source is TRSChartValue)
            {
                FCaption = ((TRSChartValue)Source).Caption;
                FColor = ((TRSChartValue)Source).Color;
                FValues = ((TRSChartValue)Source).FValues == null ? null : (double[])((TRSChartValue)Source).FValues.Clone();
                FOptions = ((TRSChartValue)Source).Options;
                Changed(false);
            }
            else base.Assign(Source);
        }
        //
        // Summary:
        //     Creates a chart value.
        public TRSChartValue(TCollection Collection):base(Collection)
        {
            // A new point starts visible and not selected. Array.Resize on a null reference
            // creates an array of the requested length, and a negative DimensionCount is clamped
            // to 0.
            FOptions = TRSChartValueOptions.cvoVisible;
            if (Collection is TRSChartValues)
                Array.Resize(ref FValues, Math.Max(0, ((TRSChartValues)Collection).DimensionCount));
            else
                Array.Resize(ref FValues, 1);
        }
        //
        // Summary:
        //     Called by the parent container to determine whether the mouse should
        //     select this chartvalue.
        //
        // Parameters:
        //   SelRect:
        //     Holds the rectangle in which the mouse will be selecting chart values.
        //
        //   Action:
        //     Used to determine what to do to the selected chart values.
        //
        // Returns:
        //     A value indicating whether the chart values should be selected.
        public virtual bool Selectable(TRSRect SelRect, TRSChartSelectionAction Action)
        {
            bool ret;
            // The test point takes Value as its first coordinate and the rectangle's own Top as
            // its second.
            TRSPoint Pt = SolriRio.Common.Units.RSGraphics.RSPoint(Value, SelRect.Top);
            if (SolriRio.Common.Units.RSGraphics.PtInRSRect(Pt, SelRect))
                ret = (Action == TRSChartSelectionAction.csaSelect) || ((Action == TRSChartSelectionAction.csaToggle) && !Selected);
            else ret = false;
            return ret;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public TRSChartValues Collection
        {
            get
            {
                TRSChartValues get_Collection = GetCollection();
                return get_Collection;
            }
            set { SetCollection(value); }
        }
        //
        // Summary:
        //     The values contained in the data point.
        //
        // Parameters:
        //   Index:
        //     The index of the value.
        [System.Runtime.CompilerServices.IndexerName("Values")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public double this[int Index]
        {
            get
            {
                double ret = GetValue(Index);
                return ret;
            }
            set { SetValue(Index, value); }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public int ValueCount
        {
            get
            {
                int get_ValueCount = GetValueCount();
                return get_ValueCount;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public bool Selected
        {
            get
            {
                // Selected is bit 1 of Options, and setting it runs the SetOptions comparison and
                // SelectionChanged.
                bool get_Selected = GetOption(1);
                return get_Selected;
            }
            set { this.SetOption(1, value); }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public string Caption
        {
            get
            {
                string get_Caption = FCaption;
                return get_Caption;
            }
            set { this.SetCaption(value); }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TColor Color
        {
            get
            {
                Borland.Vcl.TColor ret = this.FColor;
                return ret;
            }
            set { this.SetColor(value); }
        }
        //
        // Summary:
        //     Returns whether the color of a chartvalue should be stored.
        //
        // Returns:
        //     Whether the color of the chartvalue should be stored.
        public bool stored_Color()
        {
            // The color is written out only under the owner's coColorEachPoint option, as decided
            // by IsColorStored.
            bool ret = this.IsColorStored();
            return ret;
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public double Value
        {
            get
            {
                double get_Value = this.GetDefValue();
                return get_Value;
            }
            set { this.SetDefValue(value); }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Delphi.TDateTime AsDateTime
        {
            get
            {
                Borland.Delphi.TDateTime ret = this.GetAsDateTime(0);
                return ret;
            }
            set { this.SetAsDateTime(0, value); }
        }

        //
        // Summary:
        //     Returns whether the data point for a chartvalue should be stored.
        //
        // Returns:
        //     Whether the data point for the chartvalue should be stored.
        public bool stored_AsDateTime()
        {
            // AsDateTime is another view of the value at index 0, so it reports false here.
            bool ret = false;
            return ret;
        }

        //
        // Summary:
        //     Whether the chartvalue is visible in the chart.
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool Visible
        {
            get
            {
                // Visible is bit 0. Changing it goes through SetOption and SetOptions and ends in
                // the collection's VisibleChanged.
                bool get_Visible = this.GetOption(0);
                return get_Visible;
            }
            set { this.SetOption(0, value); }
        }
    }
}
