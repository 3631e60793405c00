/*
 * Models one chart data point as a collection item: an array of doubles sized by the owning
 * TRSChartValues' dimension count, plus a caption, color, option bits and a tag. The caption,
 * color, option and value setters compare before storing. Caption, color and option changes end
 * with Changed(false), while value changes report the changed slot to the collection. An item with
 * no collection skips every collection call. Visible and Selected are bits in Options, so they
 * route through SetOptions and its change handlers. The file also defines typed enumerators, a
 * group record and alias types that map class references to factory types.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;

using Borland.Delphi;
using Borland.Vcl;


using SolriRio.Charts.Units;
using SolriRio.Common.Units;
using SolriRio.Common;


namespace SolriRio.Charts {
    #region Type Declarations
    
    [Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSChartPanel")]
    public partial class TRSChartValue : TGCollectionItem {
        /// <summary>
        /// Creates items of this type for a collection; the constructor records TRSChartValue's
        /// type handle and the override builds a new item bound to the given collection.
        /// </summary>
        public class ChartValueFactory : TCollectionItem.__n60825413b35711fca7359582
        {
            public static ChartValueFactory Instance = new ChartValueFactory();
            public ChartValueFactory() { FInstanceTypeHandle = typeof(TRSChartValue).TypeHandle; }
            public override object __n44d8890f883820620ec58307(TCollection Collection) { return new TRSChartValue(Collection); }
        }

        #region Property Fields
        
        internal string FCaption;
        internal TColor FColor;
        internal TRSChartValueOptions FOptions;
        /// <summary>
        /// Opaque per-item object; its setter stores it without any change notification or
        /// comparison.
        /// </summary>
        internal object FTag;
        #endregion

        #region Field Definitions
        
        /// <summary>
        /// One slot per dimension: slot 0 backs Value and X, slot 1 backs Y, slot 2 backs Z.
        /// </summary>
        protected internal double[] FValues;
        #endregion

        #region Property Members
        
        internal TRSChartValues GetCollection() {
            TRSChartValues Result = (base.Collection as TRSChartValues);
            return Result;
        }
        
        internal void SetCollection([In()] TRSChartValues Value) {
            base.Collection = Value;
        }
        
        /// <summary>
        /// An unchanged caption returns early, so no Changed call is made.
        /// </summary>
        internal void SetCaption([In()] string Value) {
            if ((Value != this.Caption)) {
                this.FCaption = Value;
                // Only ever sets the collection's HasCaptions flag; clearing a caption does not
                // reset it.
                if (((this.Caption != "") 
                            && (this.Collection != null))) {
                    this.Collection.HasCaptions = true;
                }
                this.Changed(false);
            }
        }
        
        internal void SetColor([In()] TColor Value) {
            if ((Value != this.Color)) {
                this.FColor = Value;
                this.Changed(false);
            }
        }
        
        /// <summary>
        /// Colour is streamed only when the collection, its owner and the owner's coColorEachPoint
        /// option are all present.
        /// </summary>
        internal bool IsColorStored() {
            bool Result = !(((this.Collection == null) 
                                || (this.Collection.Owner() == null)) 
                                || ((this.Collection.Owner().Options & TChartOptions.coColorEachPoint) == 0));
            return Result;
        }
        
        internal int GetValueCount() {
            int Result;
            double[] LValues = this.FValues;
            // Reading the field once into a local makes a null array count as zero values.
            Result = (((LValues != null)) ? LValues.Length : 0);
            return Result;
        }
        
        /// <summary>
        /// Visibility and selection handlers fire only when their flag differs between the old
        /// and the new options.
        /// </summary>
        internal void SetOptions([In()] TRSChartValueOptions AValue) {
            TRSChartValueOptions LOldOptions;
            if ((AValue != this.Options)) {
                LOldOptions = this.FOptions;
                // Stored before the handlers run, so they observe the new options.
                this.FOptions = AValue;
                // XOR isolates the flipped bits. Example: old {cvoVisible} and new {cvoVisible,
                // cvoSelected} leave only cvoSelected, so only SelectionChanged runs.
                if ((((LOldOptions ^ this.Options) & TRSChartValueOptions.cvoVisible) != 0)) {
                    this.VisibleChanged();
                }
                if ((((LOldOptions ^ this.Options) & TRSChartValueOptions.cvoSelected) != 0)) {
                    this.SelectionChanged();
                }
                this.Changed(false);
            }
        }
        
        internal bool GetOption([In()] int Index) {
            bool Result;
            // The index is narrowed to a byte and used as an option ordinal.
            TRSChartValueOption LOption = ((TRSChartValueOption)(((byte)(Index))));
            // Ordinals of 8 or more read as false because the flags fit in one byte; ordinal 3
            // tests mask 1 << 3 = 8.
            Result = ((((int)(LOption)) < 8) && ((((int)(this.Options)) & (1 << ((int)(LOption)))) != 0));
            return Result;
        }
        
        /// <summary>
        /// Writes through the Options property, so SetOptions fires the visibility or selection
        /// handler only when the bit actually flips.
        /// </summary>
        internal void SetOption([In()] int Index, [In()] bool Value) {
            if (Value) {
                this.Options = (this.Options | ((TRSChartValueOptions)(1 << ((byte)(Index)))));
            }
            else {
                this.Options = (this.Options & ~((TRSChartValueOptions)(1 << ((byte)(Index)))));
            }
        }
        
        protected internal override string GetDisplayName() {
            // Example: caption "Sales" with values 1.5 and 2 gives "Sales (1.50, 2.00)".
            string Result = this.ValuesToString("0.00", true);
            if ((this.Caption != "")) {
                Result = (this.Caption + (" " + Result));
            }
            if ((Result == "")) {
                Result = base.GetDisplayName();
            }
            return Result;
        }
        
        protected internal double GetValue(int Index) {
            // Only the array's own bounds apply: an index at or past ValueCount throws
            // IndexOutOfRangeException.
            double Result = this.FValues[Index];
            return Result;
        }
        
        protected internal void SetValue(int Index, [In()] double Value) {
            // Writing only on a real change keeps ValueChanged from firing on repeated assignments
            // of the same number.
            if ((this.GetValue(Index) != Value)) {
                this.FValues[Index] = Value;
                this.ValueChanged(Index);
            }
        }
        
        protected internal int GetIntValue(int Index) {
            // Truncates toward zero through long: 3.9 gives 3 and -3.9 gives -3.
            int Result = ((int)((long)(this.GetValue(Index))));
            return Result;
        }
        
        protected internal void SetIntValue(int Index, [In()] int Value) {
            // The int widens to double and passes through SetValue's change check.
            this.SetValue(Index, Value);
        }
        
        /// <summary>
        /// The default value is slot 0 here, so an item with an empty array throws on access.
        /// </summary>
        protected internal virtual double GetDefValue() {
            double Result = this.FValues[0];
            return Result;
        }
        
        protected internal virtual void SetDefValue([In()] double Value) {
            if ((this.GetDefValue() != Value)) {
                this.FValues[0] = Value;
                this.ValueChanged(0);
            }
        }
        
        protected internal Borland.Delphi.TDateTime GetAsDateTime([In()] int Index) {
            // Reinterprets the stored number as a Delphi date-time, whose integer part counts days
            // and whose fraction is the time of day.
            Borland.Delphi.TDateTime Result = ((Borland.Delphi.TDateTime)(this.GetValue(Index)));
            return Result;
        }
        
        protected internal void SetAsDateTime([In()] int Index, [In()] Borland.Delphi.TDateTime Value) {
            this.SetValue(Index, ((double)(Value)));
        }
        #endregion

        #region Method Definitions
        
        protected internal virtual void SelectionChanged() {
            // A detached item notifies nobody.
            if ((this.Collection != null)) {
                this.Collection.SelectionChanged(this);
            }
        }
        
        /// <summary>
        /// Passes the slot index along so the collection knows which dimension changed.
        /// </summary>
        protected internal virtual void ValueChanged(int Index) {
            if ((this.Collection != null)) {
                this.Collection.ValueChanged(this, Index);
            }
        }
        
        protected internal virtual void VisibleChanged() {
            if ((this.Collection != null)) {
                this.Collection.VisibleChanged(this);
            }
        }
        
        protected internal virtual void Loaded() {
        }
        
        /// <summary>
        /// True when the value's rectangle overlaps the selection and the action is select, or
        /// toggle on an item not yet selected; any other action gives false. The overlap written
        /// into LChartRect is not used afterward.
        /// </summary>
        protected internal virtual bool Selectable([In()] TRSRect SelRect, [In()] TRSRect ValueRect, TRSChartSelectionAction Action) {
            bool Result;
            TRSRect LChartRect = default(TRSRect);
            Result = (RSGraphics.IntersectRect(ValueRect, SelRect, ref LChartRect) 
                        && ((Action == TRSChartSelectionAction.csaSelect) 
                            || ((Action == TRSChartSelectionAction.csaToggle) 
                            && !(this.Selected))));
            return Result;
        }
        #endregion

        #region Properties
        
        /// <summary>
        /// Named views of slots 0, 1 and 2; Z needs a collection with at least three dimensions.
        /// </summary>
        protected internal double X {
            get {
                double Result = this.GetValue(0);
                return Result;
            }
            set {
                this.SetValue(0, value);
            }
        }
        
        protected internal double Y {
            get {
                double Result = this.GetValue(1);
                return Result;
            }
            set {
                this.SetValue(1, value);
            }
        }
        
        protected internal double Z {
            get {
                double Result = this.GetValue(2);
                return Result;
            }
            set {
                this.SetValue(2, value);
            }
        }
        
        protected internal Borland.Delphi.TDateTime XAsDateTime {
            get {
                Borland.Delphi.TDateTime Result = this.GetAsDateTime(0);
                return Result;
            }
            set {
                this.SetAsDateTime(0, value);
            }
        }
        
        /// <summary>
        /// False keeps this date view of slot 0 out of streaming.
        /// </summary>
        protected internal bool stored_XAsDateTime() {
            bool Result = false;
            return Result;
        }
        
        protected internal Borland.Delphi.TDateTime YAsDateTime {
            get {
                Borland.Delphi.TDateTime Result = this.GetAsDateTime(1);
                return Result;
            }
            set {
                this.SetAsDateTime(1, value);
            }
        }
        
        protected internal bool stored_YAsDateTime() {
            bool Result = false;
            return Result;
        }
        
        protected internal Borland.Delphi.TDateTime ZAsDateTime {
            get {
                Borland.Delphi.TDateTime Result = this.GetAsDateTime(2);
                return Result;
            }
            set {
                this.SetAsDateTime(2, value);
            }
        }
        
        protected internal bool stored_ZAsDateTime() {
            bool Result = false;
            return Result;
        }
        
        protected internal TRSChartValueOptions Options {
            get {
                TRSChartValueOptions Result = this.FOptions;
                return Result;
            }
            set {
                this.SetOptions(value);
            }
        }
        #endregion

        #region Methods
        
        public override void Assign(MarshalByRefObject Source) {
            // Fields are copied directly rather than through setters, so no per-field handlers run
            // and one Changed(false) reports the whole copy.
            if ((Source is TRSChartValue)) {
                this.FCaption = ((TRSChartValue)(Source)).Caption;
                this.FColor = ((TRSChartValue)(Source)).Color;
                double[] LSourceValues = ((TRSChartValue)(Source)).FValues;
                // The array is cloned, so writing to one item's values never alters the other
                // item's.
                this.FValues = (((LSourceValues != null)) ? ((double[])(LSourceValues.Clone())) : null);
                this.FOptions = ((TRSChartValue)(Source)).Options;
                this.FTag = ((TRSChartValue)(Source)).Tag;
                this.Changed(false);
            }
            else {
                base.Assign(Source);
            }
        }
        
        public TRSChartValue(TCollection Collection) : 
                base(Collection) {
            // New items start visible and unselected.
            this.FOptions = TRSChartValueOptions.cvoVisible;
            if ((Collection is TRSChartValues)) {
                // A zero or negative dimension count gives an empty array, on which Value and X
                // throw; items outside a TRSChartValues get one slot.
                System.Array.Resize(ref this.FValues, System.Math.Max(0, ((TRSChartValues)(Collection)).DimensionCount));
            }
            else {
                System.Array.Resize(ref this.FValues, 1);
            }
        }
        
        public virtual string ValuesToString([DefaultParameterValue("0.00")] string Fmt, [DefaultParameterValue(true)] bool Parentheses) {
            int i;
            int j;
            string Result = "";
            for(i = 0, j = (this.ValueCount - 1); ((i) 
                        <= j); i = (i + 1)) {
                // Each value goes through FormatFloat and values are joined with ", ": 1 and 2.5
                // with "0.00" and parentheses give "(1.00, 2.50)"; no values give "()".
                Result = (Result + Borland.Vcl.Units.SysUtils.FormatFloat(Fmt, this[i]));
                if ((i < (this.ValueCount - 1))) {
                    Result = (Result + ", ");
                }
            }
            if (Parentheses) {
                Result = ("(" + (Result + ")"));
            }
            return Result;
        }
        
        public virtual bool Selectable([In()] TRSRect SelRect, TRSChartSelectionAction Action) {
            bool Result;
            // The tested point pairs the first value with the selection rectangle's top edge, so
            // only the first value differs between items in this test.
            TRSPoint LValuePoint = RSGraphics.RSPoint(this.Value, SelRect.Top);
            Result = (RSGraphics.PtInRSRect(LValuePoint, SelRect) 
                        && ((Action == TRSChartSelectionAction.csaSelect) 
                            || ((Action == TRSChartSelectionAction.csaToggle) 
                            && !(this.Selected))));
            return Result;
        }
        #endregion

        #region Properties
        
        [BrowsableAttribute(false)]
        public TRSChartValues Collection {
            get {
                TRSChartValues Result = this.GetCollection();
                return Result;
            }
            set {
                this.SetCollection(value);
            }
        }
        
        [BrowsableAttribute(false)]
        [IndexerName("Values")]
        public double this[int Index] {
            get {
                double Result = this.GetValue(Index);
                return Result;
            }
            set {
                this.SetValue(Index, value);
            }
        }
        
        [BrowsableAttribute(false)]
        public int ValueCount {
            get {
                int Result = this.GetValueCount();
                return Result;
            }
        }
        
        /// <summary>
        /// Selected and Visible are bits in Options, so setting either passes through SetOptions
        /// and triggers the matching collection handler.
        /// </summary>
        [BrowsableAttribute(false)]
        public bool Selected {
            get {
                bool Result = this.GetOption(((int)(TRSChartValueOption.cvoSelected)));
                return Result;
            }
            set {
                this.SetOption(((int)(TRSChartValueOption.cvoSelected)), value);
            }
        }
        
        [BrowsableAttribute(true)]
        public string Caption {
            get {
                string Result = this.FCaption;
                return Result;
            }
            set {
                this.SetCaption(value);
            }
        }
        
        [BrowsableAttribute(true)]
        public TColor Color {
            get {
                TColor Result = this.FColor;
                return Result;
            }
            set {
                this.SetColor(value);
            }
        }
        
        /// <summary>
        /// Tells streaming whether Color is written, following IsColorStored.
        /// </summary>
        public bool stored_Color() {
            bool Result = this.IsColorStored();
            return Result;
        }
        
        [BrowsableAttribute(true)]
        public double Value {
            get {
                double Result = this.GetDefValue();
                return Result;
            }
            set {
                this.SetDefValue(value);
            }
        }
        
        [BrowsableAttribute(true)]
        public Borland.Delphi.TDateTime AsDateTime {
            get {
                Borland.Delphi.TDateTime Result = this.GetAsDateTime(0);
                return Result;
            }
            set {
                this.SetAsDateTime(0, value);
            }
        }
        
        public bool stored_AsDateTime() {
            bool Result = false;
            return Result;
        }
        
        [BrowsableAttribute(true)]
        public bool Visible {
            get {
                bool Result = this.GetOption(((int)(TRSChartValueOption.cvoVisible)));
                return Result;
            }
            set {
                this.SetOption(((int)(TRSChartValueOption.cvoVisible)), value);
            }
        }
        
        [BrowsableAttribute(true)]
        [Variant()]
        public object Tag {
            [return: Variant()]
            get {
                object Result = this.FTag;
                return Result;
            }
            [param: Variant()]
            set {
                this.FTag = value;
            }
        }
        #endregion

        /// <summary>
        /// Runs the RSChartPanel unit's class constructor before this type is first used.
        /// </summary>
        static TRSChartValue() {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
        }
    }
    
    /// <summary>
    /// Class-reference alias for TRSChartValue; GetOriginalType returns the nested factory type
    /// rather than the item type itself.
    /// </summary>
    [Borland.Delphi.TClassRefAttribute(typeof(TRSChartValue))]
    public class TRSChartValueClass : TAliasTypeBase {
        public System.Type GetOriginalType() {
            System.Type Result = typeof(TRSChartValue.ChartValueFactory);
            return Result;
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSChartPanel")]
    public class TRSChartValuesEnumerator : TCollectionEnumerator {
        /// <summary>
        /// Hard cast: an item of another class raises InvalidCastException, whereas the chart list
        /// enumerator's as cast yields null.
        /// </summary>
        public TRSChartValue GetCurrent() {
            TRSChartValue Result = ((TRSChartValue)(base.GetCurrent()));
            return Result;
        }
        
        [BrowsableAttribute(false)]
        public TRSChartValue Current {
            get {
                TRSChartValue Result = this.GetCurrent();
                return Result;
            }
        }
        static TRSChartValuesEnumerator() {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
        }
        
        public TRSChartValuesEnumerator(TCollection ACollection) : 
                base(ACollection) {
        }
    }
    
    /// <summary>
    /// Plain record holding a group number, its group style and a last-member index.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ChartGroupInfo {
        public int Group;
        public TRSGroupStyle GroupStyle;
        public int LastMemberIndex;
        static ChartGroupInfo() {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSChartPanel")]
    public class TRSChartListEnumerator : TListEnumerator {
        /// <summary>
        /// The as cast yields null for an entry that is not a TRSCustomChart.
        /// </summary>
        public TRSCustomChart GetCurrent() {
            TRSCustomChart Result = (base.GetCurrent() as TRSCustomChart);
            return Result;
        }
        
        [BrowsableAttribute(false)]
        public TRSCustomChart Current {
            get {
                TRSCustomChart Result = this.GetCurrent();
                return Result;
            }
        }
        static TRSChartListEnumerator() {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
        }
        
        public TRSChartListEnumerator(TList AList) : 
                base(AList) {
        }
    }
    #endregion

    #region Class/Record Helpers
    
    /// <summary>
    /// Each alias below returns, from GetOriginalType, a nested type of the class it names instead
    /// of that class.
    /// </summary>
    public class TRSCustomChartClass : TAliasTypeBase {
        public Type GetOriginalType() {
            Type Result = typeof(TRSCustomChart.ChartKind);
            return Result;
        }
    }
    
    public class TRSChartValuesClass : TAliasTypeBase {
        public Type GetOriginalType() {
            Type Result = typeof(TRSChartValues.ClassFactory);
            return Result;
        }
    }
    
    public class TRSChartGraphicClass : TAliasTypeBase {
        public Type GetOriginalType() {
            Type Result = typeof(TRSChartGraphic.GraphicMetaClass);
            return Result;
        }
    }
    
    public class TRSChartAxisClass : TAliasTypeBase {
        public Type GetOriginalType() {
            Type Result = typeof(TRSChartAxis.AxisFactory);
            return Result;
        }
    }
    #endregion
}
