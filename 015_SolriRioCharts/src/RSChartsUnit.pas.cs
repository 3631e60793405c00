/*
 * Publishes a concrete chart on top of TRSCustomChart by re-declaring its inherited events and
 * properties as public members, each of which forwards straight to the base member without adding
 * logic. Event accessors and the get_/set_ handler methods are marked Synchronized, so each call
 * holds the lock on the chart instance while it forwards. The DefaultValue attributes only inform
 * designers and serializers; actual initial values come from the base class. A nested ChartFactory
 * links the type into the chart class-info chain and builds TRSChart instances for a given owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Charts.Units;

namespace SolriRio.Charts
{
    /// <summary>A chart object.</summary>
    /// <seealso cref="TRSCustomChart" />
    [TUnitName("SolriRio.Charts.RSCharts")]
    public partial class TRSChart : TRSCustomChart
    {
        /// <summary>
        /// All setup is left to the TRSCustomChart constructor, and the owner is passed through
        /// unchanged, so ownership and initialization are exactly those of the base chart.
        /// </summary>
        public TRSChart(Component AOwner) : base(AOwner)
        {
        }

        // Events
        public event TRSChartDrawingEvent OnDrawing
        {
            // Synchronized on an instance accessor locks the chart object for the duration of the
            // add, so concurrent subscriptions made through this wrapper are serialized.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // The handler is stored by the base event, so subscribing here or through a
                // TRSCustomChart reference reaches the same invocation list.
                base.OnDrawing += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDrawing -= value;
            }
        }

        /// <summary>
        /// Same forwarding pattern as OnDrawing; removal through either this event or the base
        /// event affects the single list the base keeps.
        /// </summary>
        public event TRSChartDrawEvent OnDraw
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnDraw += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDraw -= value;
            }
        }

        public event TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnChange += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnChange -= value;
            }
        }

        /// <summary>
        /// The three value events share TRSChartValueEvent2 and differ only in which base event
        /// they forward to: value change, selection change or visibility change.
        /// </summary>
        public event TRSChartValueEvent2 OnValueChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnValueChange += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnValueChange -= value;
            }
        }

        public event TRSChartValueEvent2 OnValueSelectionChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnValueSelectionChange += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnValueSelectionChange -= value;
            }
        }

        public event TRSChartValueEvent2 OnValueVisibleChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnValueVisibleChange += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnValueVisibleChange -= value;
            }
        }

        /// <summary>
        /// The get_/set_ pairs expose the same handlers as explicit methods under the same instance
        /// lock; no field is kept here, so they always read or replace the base's stored handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRSChartDrawingEvent get_OnDrawing()
        {
            TRSChartDrawingEvent result = base.get_OnDrawing();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDrawing(TRSChartDrawingEvent Value)
        {
            base.set_OnDrawing(Value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRSChartDrawEvent get_OnDraw()
        {
            TRSChartDrawEvent result = base.get_OnDraw();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDraw(TRSChartDrawEvent Value)
        {
            base.set_OnDraw(Value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChange()
        {
            TNotifyEvent result = base.get_OnChange();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChange(TNotifyEvent Value)
        {
            base.set_OnChange(Value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRSChartValueEvent2 get_OnValueChange()
        {
            TRSChartValueEvent2 result = base.get_OnValueChange();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnValueChange(TRSChartValueEvent2 Value)
        {
            base.set_OnValueChange(Value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRSChartValueEvent2 get_OnValueSelectionChange()
        {
            TRSChartValueEvent2 result = base.get_OnValueSelectionChange();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnValueSelectionChange(TRSChartValueEvent2 Value)
        {
            base.set_OnValueSelectionChange(Value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRSChartValueEvent2 get_OnValueVisibleChange()
        {
            TRSChartValueEvent2 result = base.get_OnValueVisibleChange();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnValueVisibleChange(TRSChartValueEvent2 Value)
        {
            base.set_OnValueVisibleChange(Value);
        }

        // Properties
        /// <summary>The caption browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        public String Caption
        {
            // Getters read the base property into a local and return it, and setters write
            // straight through, so any validation, change notification or repaint lives in
            // TRSCustomChart.
            get
            {
                String result = base.Caption;
                return result;
            }
            set
            {
                base.Caption = value;
            }
        }

        /// <summary>The Brush browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        public TBrush Brush
        {
            get
            {
                TBrush result = base.Brush;
                return result;
            }
            set
            {
                base.Brush = value;
            }
        }

        /// <summary>The pen browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        public TPen Pen
        {
            get
            {
                TPen result = base.Pen;
                return result;
            }
            set
            {
                base.Pen = value;
            }
        }

        /// <summary>The Font browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        public TFont Font
        {
            get
            {
                TFont result = base.Font;
                return result;
            }
            set
            {
                base.Font = value;
            }
        }

        /// <summary>The Parent Font browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public Boolean ParentFont
        {
            // DefaultValue does not assign anything; it only tells the designer and streaming
            // which value counts as unchanged, so it must agree with what the base actually sets
            // or the property will appear modified.
            get
            {
                Boolean result = base.ParentFont;
                return result;
            }
            set
            {
                base.ParentFont = value;
            }
        }

        /// <summary>The color browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        public TColor Color
        {
            get
            {
                TColor result = base.Color;
                return result;
            }
            set
            {
                base.Color = value;
            }
        }

        /// <summary>The Group browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        [DefaultValue(0)]
        public Int32 Group
        {
            get
            {
                Int32 result = base.Group;
                return result;
            }
            set
            {
                base.Group = value;
            }
        }

        /// <summary>The Group Style browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public TRSGroupStyle GroupStyle
        {
            get
            {
                TRSGroupStyle result = base.GroupStyle;
                return result;
            }
            set
            {
                base.GroupStyle = value;
            }
        }

        /// <summary>The value label format browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        public String ValueLabelFormat
        {
            get
            {
                String result = base.ValueLabelFormat;
                return result;
            }
            set
            {
                base.ValueLabelFormat = value;
            }
        }

        /// <summary>The value label style browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public TRSLegendTextStyle ValueLabelStyle
        {
            get
            {
                TRSLegendTextStyle result = base.ValueLabelStyle;
                return result;
            }
            set
            {
                base.ValueLabelStyle = value;
            }
        }

        /// <summary>The Horizontal Axis browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public THorizontalAxis HorizAxis
        {
            get
            {
                THorizontalAxis result = base.HorizAxis;
                return result;
            }
            set
            {
                base.HorizAxis = value;
            }
        }

        /// <summary>The Options browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        [DefaultValue((short)23)]
        public TChartOptions Options
        {
            get
            {
                TChartOptions result = base.Options;
                return result;
            }
            set
            {
                base.Options = value;
            }
        }

        /// <summary>The Vertical Offset browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        public Double OffsetVertical
        {
            get
            {
                Double result = base.OffsetVertical;
                return result;
            }
            set
            {
                base.OffsetVertical = value;
            }
        }

        /// <summary>The Parent browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        public TRSCustomChartPanel Parent
        {
            // The setter only accepts a TRSCustomChartPanel at compile time; what attaching to
            // that panel involves is decided by the base setter.
            get
            {
                TRSCustomChartPanel result = base.Parent;
                return result;
            }
            set
            {
                base.Parent = value;
            }
        }

        /// <summary>The Vertical Axis browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public TVerticalAxis VertAxis
        {
            get
            {
                TVerticalAxis result = base.VertAxis;
                return result;
            }
            set
            {
                base.VertAxis = value;
            }
        }

        /// <summary>The Values browsable object.</summary>
        /// <value>The object.</value>
        public TRSChartValues Values
        {
            // Unlike its neighbours, Values carries no Browsable attribute, and whether it is
            // persisted is reported by stored_Values below.
            get
            {
                TRSChartValues result = base.Values;
                return result;
            }
            set
            {
                base.Values = value;
            }
        }

        /// <summary>
        /// Forwards the base's decision on whether Values needs persisting; TRSCustomLineChart
        /// declares its own stored_Values backed by IsValuesStored instead.
        /// </summary>
        public Boolean stored_Values()
        {
            Boolean result = base.stored_Values();
            return result;
        }

        /// <summary>The preview browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public Boolean Preview
        {
            // Subclasses set this after filling sample data, as
            // TRSCustomLineChart.CreatePreviewValues does in its finally block.
            get
            {
                Boolean result = base.Preview;
                return result;
            }
            set
            {
                base.Preview = value;
            }
        }

        /// <summary>The Selection color browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        [DefaultValue(-16777206)]
        public TColor SelectionColor
        {
            // The line drawing code reads this colour for selected values, and it takes priority
            // there over per-point colours.
            get
            {
                TColor result = base.SelectionColor;
                return result;
            }
            set
            {
                base.SelectionColor = value;
            }
        }

        /// <summary>The Parent Selection color browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public Boolean ParentSelectionColor
        {
            get
            {
                Boolean result = base.ParentSelectionColor;
                return result;
            }
            set
            {
                base.ParentSelectionColor = value;
            }
        }

        /// <summary>The Visible browsable object.</summary>
        /// <value>The object.</value>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public Boolean Visible
        {
            get
            {
                Boolean result = base.Visible;
                return result;
            }
            set
            {
                base.Visible = value;
            }
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class ChartFactory : ChartClassInfo
        {
            // Methods
            public ChartFactory()
            {
                // The type handle identifies which concrete type this factory produces.
                FInstanceTypeHandle = typeof(TRSChart).TypeHandle;
                // Parent link to the base chart class info, mirroring TRSChart deriving from
                // TRSCustomChart.
                FClassParent = ChartClassInfo.Instance;
            }

            static ChartFactory()
            {
                // Instance is assigned before TRSChart's type initializer is forced to run, so
                // anything that initializer reads through Instance already sees this factory.
                Instance = new ChartFactory();
                // RunClassConstructor runs TRSChart's type initializer at most once, so touching
                // the factory guarantees the chart type is initialized even before any chart is
                // created.
                RuntimeHelpers.RunClassConstructor(typeof(TRSChart).TypeHandle);
            }

            public override Object CreateInstance(Component AOwner)
            {
                // Returned as Object to satisfy the base signature; callers cast to the type they
                // need.
                Object result = new TRSChart(AOwner);
                return result;
            }
        }
    }
}
