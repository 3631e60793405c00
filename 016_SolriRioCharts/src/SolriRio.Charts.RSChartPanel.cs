/*
 * Re-exposes the inherited control, chart-layout and event members of TRSCustomChartPanel on
 * TRSChartPanel. Every property, get_, set_ and stored_ member here forwards straight to the
 * inherited member of the same name, so the class adds attributes (Browsable, DefaultValue, In,
 * TImeName) but no behavior. Members come in three shapes: properties with get and set, trios of
 * get_, set_ and stored_ methods, and events made of Synchronized get_ and set_ methods plus
 * Synchronized add and remove accessors. The class keeps no state; every value lives in the base.
 * A static constructor runs the unit type's class constructor before first use, and a nested meta
 * class ties a shared instance to TRSChartPanel's type handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common;

namespace SolriRio.Charts
{
    /// <summary>
    /// Ties this class to the unit name SolriRio.Charts.RSChartPanel. Renaming the unit string
    /// without the class could break lookups that go by unit name.
    /// </summary>
    [TUnitName("SolriRio.Charts.RSChartPanel")]
    public class TRSChartPanel : TRSCustomChartPanel
    {
        /// <summary>
        /// Align keeps no value here. The getter reads base.Align into a local and returns it, and
        /// the setter writes straight through, so any rule on range or side effects lives in
        /// TRSCustomChartPanel. DefaultValue records a short 0 for designers and serializers. It
        /// assigns nothing, and this class sets no starting value either, so the value a new panel
        /// shows is whatever the base gives it.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short) 0)]
        public new TAlign Align
        {
            get
            {
                // Align is declared new, so only callers whose static type is TRSChartPanel reach
                // this getter. For example, with TRSCustomChartPanel p = panel, p.Align runs only
                // the base getter, while panel.Align runs this one and then the base one. Both
                // give the same value today, but logic added here would be skipped on the first
                // route.
                TAlign i = base.Align;
                return i;
            }
            set { base.Align = value; }
        }

        /// <summary>
        /// Alignment has the same read-into-local, write-through shape as Align. It differs only in
        /// the recorded default, a short 2, which designers use to decide whether the value differs
        /// from the default. The setter applies no range check of its own.
        /// </summary>
        [DefaultValueAttribute((short) 2)]
        [BrowsableAttribute(true)]
        public new TAlignment Alignment
        {
            get
            {
                TAlignment i = base.Alignment;
                return i;
            }
            set { base.Alignment = value; }
        }

        /// <summary>
        /// Anchors is re-exposed as separate get_, set_ and stored_ methods rather than as a
        /// property. The same trio is used for BiDiMode, Enabled, ShowHint, Visible, Color, Font,
        /// Ctl3D, ParentBackground and Margins. The getter reads the inherited Anchors property, so
        /// this method and the base property never disagree.
        /// </summary>
        public new TAnchors get_Anchors()
        {
            TAnchors i = base.Anchors;
            return i;
        }

        /// <summary>
        /// Writes the given anchors through the inherited Anchors property. Nothing here checks the
        /// combination passed in, so any TAnchors value, including an empty set, reaches the base
        /// exactly as given.
        /// </summary>
        public new void set_Anchors(TAnchors Value)
        {
            base.Anchors = Value;
        }

        /// <summary>
        /// Returns the base stored_Anchors result unchanged. In the VCL streaming convention a
        /// stored_ function decides whether the value is written out. Changing that decision means
        /// changing this return, and callers that reach stored_Anchors through a base-typed
        /// reference would still get the base answer, because the method hides it rather than
        /// overriding it.
        /// </summary>
        public new bool stored_Anchors()
        {
            bool i = base.stored_Anchors();
            return i;
        }

        /// <summary>
        /// AutoSize records a short 0 as its default and forwards both ways. Whatever resizing
        /// follows from turning it on is carried out by the base, not by this accessor.
        /// </summary>
        [DefaultValueAttribute((short) 0)]
        [BrowsableAttribute(true)]
        public new bool AutoSize
        {
            get
            {
                bool i = base.AutoSize;
                return i;
            }
            set { base.AutoSize = value; }
        }

        /// <summary>
        /// Reads the inherited BiDiMode. It sits beside ParentBiDiMode further down, and any link
        /// between the two, such as one taking over from the other, is handled in the base rather
        /// than here.
        /// </summary>
        public new TBiDiMode get_BiDiMode()
        {
            TBiDiMode i = base.BiDiMode;
            return i;
        }

        /// <summary>
        /// Writes BiDiMode through to the base. The call does not touch ParentBiDiMode; any change
        /// to it as a side effect would come from the base setter.
        /// </summary>
        public new void set_BiDiMode(TBiDiMode Value)
        {
            base.BiDiMode = Value;
        }

        /// <summary>
        /// Passes on the base answer on whether BiDiMode is streamed, with no condition added.
        /// </summary>
        public new bool stored_BiDiMode()
        {
            bool i = base.stored_BiDiMode();
            return i;
        }

        /// <summary>
        /// Constraints has no DefaultValue attribute, so a designer has no recorded default to
        /// compare against. The getter hands back the object the base holds. The setter gives the
        /// new object to base.Constraints, and whether the base copies its settings or keeps the
        /// reference is decided there.
        /// </summary>
        [BrowsableAttribute(true)]
        public new TSizeConstraints Constraints
        {
            get
            {
                TSizeConstraints i = base.Constraints;
                return i;
            }
            // The In attribute on the setter parameter is a marshaling hint. It changes nothing
            // for ordinary managed calls, so value reaches base.Constraints the same way it would
            // without it.
            [param: In]
            set { base.Constraints = value; }
        }

        /// <summary>
        /// Enabled uses the trio form. This getter returns exactly what base.Enabled reports, with
        /// no extra condition such as the parent's state folded in here.
        /// </summary>
        public new bool get_Enabled()
        {
            bool i = base.Enabled;
            return i;
        }

        /// <summary>
        /// Writes Enabled through to the base. Any effect on child controls or on user input
        /// follows from the base setter alone.
        /// </summary>
        public new void set_Enabled(bool Value)
        {
            base.Enabled = Value;
        }

        /// <summary>
        /// Forwards the streaming decision for Enabled unchanged.
        /// </summary>
        public new bool stored_Enabled()
        {
            bool i = base.stored_Enabled();
            return i;
        }

        /// <summary>
        /// Locked records a short 0 as its default and forwards both ways. What a locked panel
        /// refuses to do is defined in the base.
        /// </summary>
        [DefaultValueAttribute((short) 0)]
        [BrowsableAttribute(true)]
        public new bool Locked
        {
            get
            {
                bool i = base.Locked;
                return i;
            }
            set { base.Locked = value; }
        }

        /// <summary>
        /// ShowHint is the trio form of the hint switch. It sits beside ParentShowHint further
        /// down, and the getter reports the base value as it stands, whatever ParentShowHint holds.
        /// </summary>
        public new bool get_ShowHint()
        {
            bool i = base.ShowHint;
            return i;
        }

        /// <summary>
        /// Writes ShowHint through to the base. This class does not reset ParentShowHint when it is
        /// called.
        /// </summary>
        public new void set_ShowHint(bool Value)
        {
            base.ShowHint = Value;
        }

        /// <summary>
        /// Returns the base answer on whether ShowHint is streamed.
        /// </summary>
        public new bool stored_ShowHint()
        {
            bool i = base.stored_ShowHint();
            return i;
        }

        /// <summary>
        /// TabOrder records a short -1 as its default. The setter passes any TTabOrder value
        /// straight to the base with no range check here, so reordering among sibling controls, if
        /// any, is done by the base.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short) (-1))]
        public new TTabOrder TabOrder
        {
            get
            {
                TTabOrder i = base.TabOrder;
                return i;
            }
            set { base.TabOrder = value; }
        }

        /// <summary>
        /// TabStop records a short 0 as its default and forwards both ways. Whether the panel can
        /// take focus by tabbing is decided by the base with this value.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short) 0)]
        public new bool TabStop
        {
            get
            {
                bool i = base.TabStop;
                return i;
            }
            set { base.TabStop = value; }
        }

        /// <summary>
        /// Visible uses the trio form. The getter reports only the base flag and does not check
        /// whether a parent control is shown.
        /// </summary>
        public new bool get_Visible()
        {
            bool i = base.Visible;
            return i;
        }

        /// <summary>
        /// Writes Visible through to the base. Showing or hiding, and any layout that follows,
        /// happen in the base setter.
        /// </summary>
        public new void set_Visible(bool Value)
        {
            base.Visible = Value;
        }

        /// <summary>
        /// Forwards the streaming decision for Visible unchanged.
        /// </summary>
        public new bool stored_Visible()
        {
            bool i = base.stored_Visible();
            return i;
        }

        /// <summary>
        /// Synchronized on an instance method locks the panel object itself for the call. This
        /// getter, set_OnCanResize and the add and remove accessors below therefore cannot run at
        /// the same time on one panel from different threads. The lock does not cover code that
        /// reaches base.OnCanResize directly, and any other code that locks on the panel object
        /// competes for the same lock.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TCanResizeEvent get_OnCanResize()
        {
            TCanResizeEvent i = base.OnCanResize;
            return i;
        }

        /// <summary>
        /// Assigns one handler value to base.OnCanResize, while add and remove below use += and -=.
        /// What the base holds after a mix of assignment and adding is decided there, so code that
        /// uses both should not assume that added handlers survive a later set_ call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnCanResize(TCanResizeEvent Value)
        {
            base.OnCanResize = Value;
        }

        /// <summary>
        /// Declared as an event without new, next to the get_ and set_ methods, so handlers can be
        /// attached with += on a TRSChartPanel reference. Both accessors forward to the inherited
        /// member, and this class keeps no delegate field of its own.
        /// </summary>
        public event TCanResizeEvent OnCanResize
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnCanResize += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnCanResize -= value; }
        }

        /// <summary>
        /// Color uses the trio form. It sits beside ParentColor further down, and the getter
        /// returns the base color as it stands, whatever ParentColor holds.
        /// </summary>
        public new TColor get_Color()
        {
            TColor i = base.Color;
            return i;
        }

        /// <summary>
        /// Writes Color through to the base. Whether this also clears ParentColor is up to the base
        /// setter, since nothing here touches it.
        /// </summary>
        public new void set_Color(TColor Value)
        {
            base.Color = Value;
        }

        /// <summary>
        /// Forwards the streaming decision for Color unchanged.
        /// </summary>
        public new bool stored_Color()
        {
            bool i = base.stored_Color();
            return i;
        }

        /// <summary>
        /// DragKind records a short 0 as its default. Together with DragMode and DragCursor below
        /// it is passed through untouched, and the base decides how dragging and docking start.
        /// </summary>
        [DefaultValueAttribute((short) 0)]
        [BrowsableAttribute(true)]
        public new TDragKind DragKind
        {
            get
            {
                TDragKind i = base.DragKind;
                return i;
            }
            set { base.DragKind = value; }
        }

        /// <summary>
        /// DragCursor records a short -12 as its default. The setter passes any TCursor value
        /// through without checking it against known cursors.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short) (-12))]
        public new TCursor DragCursor
        {
            get
            {
                TCursor i = base.DragCursor;
                return i;
            }
            set { base.DragCursor = value; }
        }

        /// <summary>
        /// DragMode records a short 0 as its default and forwards both ways. It pairs with the
        /// OnStartDrag, OnDragOver, OnDragDrop and OnEndDrag events further down, which the base
        /// raises.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short) 0)]
        public new TDragMode DragMode
        {
            get
            {
                TDragMode i = base.DragMode;
                return i;
            }
            set { base.DragMode = value; }
        }

        /// <summary>
        /// Font uses the trio form. This method makes no copy: it returns exactly the object
        /// base.Font yields, so edits made through the returned font reach whatever the base keeps.
        /// </summary>
        public new TFont get_Font()
        {
            TFont i = base.Font;
            return i;
        }

        /// <summary>
        /// Passes the new font to base.Font. Whether the base copies the font's settings or keeps
        /// the reference is decided there, so callers should not assume ownership moves either way.
        /// </summary>
        public new void set_Font(TFont Value)
        {
            base.Font = Value;
        }

        /// <summary>
        /// Returns the base answer on whether Font is streamed, which may depend on ParentFont
        /// inside the base.
        /// </summary>
        public new bool stored_Font()
        {
            bool i = base.stored_Font();
            return i;
        }

        /// <summary>
        /// ParentBiDiMode records a short -1 as its default. Like the other Parent properties below
        /// it only forwards, and any inheriting from the parent control is done in the base.
        /// </summary>
        [DefaultValueAttribute((short) (-1))]
        [BrowsableAttribute(true)]
        public new bool ParentBiDiMode
        {
            get
            {
                bool i = base.ParentBiDiMode;
                return i;
            }
            set { base.ParentBiDiMode = value; }
        }

        /// <summary>
        /// ParentColor records a short 0 as its default and forwards both ways. Its interplay with
        /// Color is left to the base.
        /// </summary>
        [DefaultValueAttribute((short) 0)]
        [BrowsableAttribute(true)]
        public new bool ParentColor
        {
            get
            {
                bool i = base.ParentColor;
                return i;
            }
            set { base.ParentColor = value; }
        }

        /// <summary>
        /// ParentFont records a short -1 as its default and forwards both ways. Its interplay with
        /// Font is left to the base.
        /// </summary>
        [DefaultValueAttribute((short) (-1))]
        [BrowsableAttribute(true)]
        public new bool ParentFont
        {
            get
            {
                bool i = base.ParentFont;
                return i;
            }
            set { base.ParentFont = value; }
        }

        /// <summary>
        /// ParentShowHint records a short -1 as its default and forwards both ways. Its interplay
        /// with ShowHint is left to the base.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short) (-1))]
        public new bool ParentShowHint
        {
            get
            {
                bool i = base.ParentShowHint;
                return i;
            }
            set { base.ParentShowHint = value; }
        }

        /// <summary>
        /// PopupMenu has no recorded default. It holds a reference to a TPopupMenu that lives
        /// elsewhere; this class neither creates nor frees it, and the setter passes the reference
        /// on as given.
        /// </summary>
        [BrowsableAttribute(true)]
        public new TPopupMenu PopupMenu
        {
            get
            {
                TPopupMenu i = base.PopupMenu;
                return i;
            }
            set { base.PopupMenu = value; }
        }

        /// <summary>
        /// ScalingFlags has no recorded default and forwards both ways. Any scaling that uses the
        /// flags is done by the base.
        /// </summary>
        [BrowsableAttribute(true)]
        public new TScalingFlags ScalingFlags
        {
            get
            {
                TScalingFlags i = base.ScalingFlags;
                return i;
            }
            set { base.ScalingFlags = value; }
        }

        /// <summary>
        /// OnClick is the only event in this class that also has a stored_ method. Like its getter
        /// and setter, that method is Synchronized, unlike the stored_ methods of the non-event
        /// trios above.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnClick()
        {
            TNotifyEvent i = base.OnClick;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnClick(TNotifyEvent Value)
        {
            base.OnClick = Value;
        }

        /// <summary>
        /// Returns the base answer on whether the OnClick handler is streamed. It holds the panel
        /// lock while it runs, like the other OnClick members.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            bool i = base.stored_OnClick();
            return i;
        }

        /// <summary>
        /// TNotifyEvent is shared by OnClick, OnDblClick, OnResize, OnEnter, OnExit, OnChange,
        /// OnPan, OnZoom and OnUnzoom. One handler method can therefore be attached to several of
        /// them, and each still forwards to its own base member.
        /// </summary>
        public event TNotifyEvent OnClick
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnClick += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnClick -= value; }
        }

        /// <summary>
        /// OnConstrainedResize follows the locked get_, set_, add and remove pattern. The base
        /// decides when it is raised, and whether a handler's adjusted limits take effect.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TConstrainedResizeEvent get_OnConstrainedResize()
        {
            TConstrainedResizeEvent i = base.OnConstrainedResize;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnConstrainedResize(TConstrainedResizeEvent Value)
        {
            base.OnConstrainedResize = Value;
        }

        public event TConstrainedResizeEvent OnConstrainedResize
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnConstrainedResize += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnConstrainedResize -= value; }
        }

        /// <summary>
        /// OnContextPopup forwards to the inherited context-popup event. Any handling of the
        /// PopupMenu above when it fires is done by the base.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TContextPopupEvent get_OnContextPopup()
        {
            TContextPopupEvent i = base.OnContextPopup;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnContextPopup(TContextPopupEvent Value)
        {
            base.OnContextPopup = Value;
        }

        public event TContextPopupEvent OnContextPopup
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnContextPopup += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnContextPopup -= value; }
        }

        /// <summary>
        /// OnDblClick is a TNotifyEvent kept apart from OnClick. Attaching a handler to one does
        /// not attach it to the other.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnDblClick()
        {
            TNotifyEvent i = base.OnDblClick;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDblClick(TNotifyEvent Value)
        {
            base.OnDblClick = Value;
        }

        public event TNotifyEvent OnDblClick
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDblClick += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDblClick -= value; }
        }

        /// <summary>
        /// OnDragDrop forwards to the base. It fires in line with DragMode and DragKind, which this
        /// class also only passes through.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TDragDropEvent get_OnDragDrop()
        {
            TDragDropEvent i = base.OnDragDrop;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDragDrop(TDragDropEvent Value)
        {
            base.OnDragDrop = Value;
        }

        public event TDragDropEvent OnDragDrop
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDragDrop += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDragDrop -= value; }
        }

        /// <summary>
        /// OnDragOver forwards to the base. Whether a drop is accepted is settled by the base from
        /// the handler's result.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TDragOverEvent get_OnDragOver()
        {
            TDragOverEvent i = base.OnDragOver;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDragOver(TDragOverEvent Value)
        {
            base.OnDragOver = Value;
        }

        public event TDragOverEvent OnDragOver
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDragOver += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDragOver -= value; }
        }

        /// <summary>
        /// OnEndDock is typed TEndDragEvent, the same delegate type as OnEndDrag below, so one
        /// handler can serve both. They still forward to separate base members and stay
        /// independent.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TEndDragEvent get_OnEndDock()
        {
            TEndDragEvent i = base.OnEndDock;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnEndDock(TEndDragEvent Value)
        {
            base.OnEndDock = Value;
        }

        public event TEndDragEvent OnEndDock
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnEndDock += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnEndDock -= value; }
        }

        /// <summary>
        /// OnEndDrag shares TEndDragEvent with OnEndDock. A handler attached here does not receive
        /// dock endings.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TEndDragEvent get_OnEndDrag()
        {
            TEndDragEvent i = base.OnEndDrag;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnEndDrag(TEndDragEvent Value)
        {
            base.OnEndDrag = Value;
        }

        public event TEndDragEvent OnEndDrag
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnEndDrag += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnEndDrag -= value; }
        }

        /// <summary>
        /// OnMouseDown and OnMouseUp share TMouseEvent, while OnMouseMove uses TMouseMoveEvent.
        /// Zoom, pan and selection by mouse, driven by the User settings at the end of the class,
        /// are handled in the base alongside these events.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TMouseEvent get_OnMouseDown()
        {
            TMouseEvent i = base.OnMouseDown;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnMouseDown(TMouseEvent Value)
        {
            base.OnMouseDown = Value;
        }

        public event TMouseEvent OnMouseDown
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnMouseDown += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnMouseDown -= value; }
        }

        /// <summary>
        /// OnMouseMove forwards under the panel lock like the other event members. It is invoked by
        /// the base, not by this class.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TMouseMoveEvent get_OnMouseMove()
        {
            TMouseMoveEvent i = base.OnMouseMove;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnMouseMove(TMouseMoveEvent Value)
        {
            base.OnMouseMove = Value;
        }

        public event TMouseMoveEvent OnMouseMove
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnMouseMove += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnMouseMove -= value; }
        }

        /// <summary>
        /// OnMouseUp shares TMouseEvent with OnMouseDown but forwards to its own base member.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TMouseEvent get_OnMouseUp()
        {
            TMouseEvent i = base.OnMouseUp;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnMouseUp(TMouseEvent Value)
        {
            base.OnMouseUp = Value;
        }

        public event TMouseEvent OnMouseUp
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnMouseUp += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnMouseUp -= value; }
        }

        /// <summary>
        /// OnMouseWheel has its own TMouseWheelEvent type. OnMouseWheelDown and OnMouseWheelUp
        /// below share TMouseWheelUpDownEvent instead.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TMouseWheelEvent get_OnMouseWheel()
        {
            TMouseWheelEvent i = base.OnMouseWheel;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnMouseWheel(TMouseWheelEvent Value)
        {
            base.OnMouseWheel = Value;
        }

        public event TMouseWheelEvent OnMouseWheel
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnMouseWheel += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnMouseWheel -= value; }
        }

        /// <summary>
        /// OnMouseWheelDown forwards to the base. Whether it and OnMouseWheel both fire for one
        /// wheel step is decided by the base.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TMouseWheelUpDownEvent get_OnMouseWheelDown()
        {
            TMouseWheelUpDownEvent i = base.OnMouseWheelDown;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnMouseWheelDown(TMouseWheelUpDownEvent Value)
        {
            base.OnMouseWheelDown = Value;
        }

        public event TMouseWheelUpDownEvent OnMouseWheelDown
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnMouseWheelDown += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnMouseWheelDown -= value; }
        }

        /// <summary>
        /// OnMouseWheelUp shares TMouseWheelUpDownEvent with OnMouseWheelDown, so one handler can
        /// serve both directions.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TMouseWheelUpDownEvent get_OnMouseWheelUp()
        {
            TMouseWheelUpDownEvent i = base.OnMouseWheelUp;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnMouseWheelUp(TMouseWheelUpDownEvent Value)
        {
            base.OnMouseWheelUp = Value;
        }

        public event TMouseWheelUpDownEvent OnMouseWheelUp
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnMouseWheelUp += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnMouseWheelUp -= value; }
        }

        /// <summary>
        /// OnResize is a TNotifyEvent. It is separate from OnCanResize and OnConstrainedResize,
        /// which can limit a size before it is applied.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnResize()
        {
            TNotifyEvent i = base.OnResize;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnResize(TNotifyEvent Value)
        {
            base.OnResize = Value;
        }

        public event TNotifyEvent OnResize
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnResize += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnResize -= value; }
        }

        /// <summary>
        /// OnStartDock forwards to the base and pairs with OnEndDock. Both are raised only by the
        /// base.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TStartDockEvent get_OnStartDock()
        {
            TStartDockEvent i = base.OnStartDock;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnStartDock(TStartDockEvent Value)
        {
            base.OnStartDock = Value;
        }

        public event TStartDockEvent OnStartDock
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnStartDock += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnStartDock -= value; }
        }

        /// <summary>
        /// OnStartDrag forwards to the base and pairs with OnEndDrag.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TStartDragEvent get_OnStartDrag()
        {
            TStartDragEvent i = base.OnStartDrag;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnStartDrag(TStartDragEvent Value)
        {
            base.OnStartDrag = Value;
        }

        public event TStartDragEvent OnStartDrag
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnStartDrag += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnStartDrag -= value; }
        }

        /// <summary>
        /// BevelEdges records a short 15 as its default. The setter parameter carries the In
        /// marshaling hint, which has no effect on managed calls.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short) 15)]
        public new TBevelEdges BevelEdges
        {
            get
            {
                TBevelEdges i = base.BevelEdges;
                return i;
            }
            [param: In]
            set { base.BevelEdges = value; }
        }

        /// <summary>
        /// BevelKind records a short 0 as its default and forwards both ways. It is separate from
        /// BevelInner and BevelOuter further down.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short) 0)]
        public new TBevelKind BevelKind
        {
            get
            {
                TBevelKind i = base.BevelKind;
                return i;
            }
            [param: In]
            set { base.BevelKind = value; }
        }

        /// <summary>
        /// Ctl3D uses the trio form and sits beside ParentCtl3D below. The getter reports the base
        /// flag as it stands.
        /// </summary>
        public new bool get_Ctl3D()
        {
            bool i = base.Ctl3D;
            return i;
        }

        /// <summary>
        /// Writes Ctl3D through to the base. ParentCtl3D is not touched here.
        /// </summary>
        public new void set_Ctl3D(bool Value)
        {
            base.Ctl3D = Value;
        }

        /// <summary>
        /// Forwards the streaming decision for Ctl3D unchanged.
        /// </summary>
        public new bool stored_Ctl3D()
        {
            bool i = base.stored_Ctl3D();
            return i;
        }

        /// <summary>
        /// DockSite records a short 0 as its default. It works with DockManager and UseDockManager
        /// below, all passed through untouched.
        /// </summary>
        [DefaultValueAttribute((short) 0)]
        [BrowsableAttribute(true)]
        public new bool DockSite
        {
            get
            {
                bool i = base.DockSite;
                return i;
            }
            set { base.DockSite = value; }
        }

        /// <summary>
        /// DockManager is an interface reference with no recorded default. The getter returns what
        /// the base holds and the setter passes any implementation on as given.
        /// </summary>
        [BrowsableAttribute(true)]
        public new IDockManager DockManager
        {
            get
            {
                IDockManager i = base.DockManager;
                return i;
            }
            set { base.DockManager = value; }
        }

        /// <summary>
        /// ImeMode records a short 3 as its default and forwards both ways.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short) 3)]
        public new TImeMode ImeMode
        {
            get
            {
                TImeMode i = base.ImeMode;
                return i;
            }
            set { base.ImeMode = value; }
        }

        /// <summary>
        /// TImeName is applied to the property, its return value and its setter parameter. The
        /// string itself goes through unchanged, with no length or content check here.
        /// </summary>
        [TImeName]
        [BrowsableAttribute(true)]
        public new String ImeName
        {
            [return: TImeName]
            get
            {
                String i = base.ImeName;
                return i;
            }
            [param: TImeName]
            set { base.ImeName = value; }
        }

        /// <summary>
        /// ParentBackground uses the trio form. The getter reports the base flag as it stands.
        /// </summary>
        public new bool get_ParentBackground()
        {
            bool i = base.ParentBackground;
            return i;
        }

        /// <summary>
        /// Writes ParentBackground through to the base. Any repaint that follows is up to the base.
        /// </summary>
        public new void set_ParentBackground(bool Value)
        {
            base.ParentBackground = Value;
        }

        /// <summary>
        /// Forwards the streaming decision for ParentBackground unchanged.
        /// </summary>
        public new bool stored_ParentBackground()
        {
            bool i = base.stored_ParentBackground();
            return i;
        }

        /// <summary>
        /// ParentCtl3D records a short -1 as its default and forwards both ways.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short) (-1))]
        public new bool ParentCtl3D
        {
            get
            {
                bool i = base.ParentCtl3D;
                return i;
            }
            set { base.ParentCtl3D = value; }
        }

        /// <summary>
        /// UseDockManager records a short 0 as its default. Whether DockManager is actually used
        /// follows from the base reading this flag.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short) 0)]
        public new bool UseDockManager
        {
            get
            {
                bool i = base.UseDockManager;
                return i;
            }
            set { base.UseDockManager = value; }
        }

        /// <summary>
        /// OnDockDrop and OnDockOver below apply when the panel acts as a dock site. They forward
        /// under the panel lock like the other events.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TDockDropEvent get_OnDockDrop()
        {
            TDockDropEvent i = base.OnDockDrop;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDockDrop(TDockDropEvent Value)
        {
            base.OnDockDrop = Value;
        }

        public event TDockDropEvent OnDockDrop
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDockDrop += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDockDrop -= value; }
        }

        /// <summary>
        /// OnDockOver forwards to the base. Whether a dock is accepted is settled by the base from
        /// the handler's result.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TDockOverEvent get_OnDockOver()
        {
            TDockOverEvent i = base.OnDockOver;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDockOver(TDockOverEvent Value)
        {
            base.OnDockOver = Value;
        }

        public event TDockOverEvent OnDockOver
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDockOver += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDockOver -= value; }
        }

        /// <summary>
        /// OnEnter and OnExit below are TNotifyEvent focus events. They are raised only by the
        /// base.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnEnter()
        {
            TNotifyEvent i = base.OnEnter;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnEnter(TNotifyEvent Value)
        {
            base.OnEnter = Value;
        }

        public event TNotifyEvent OnEnter
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnEnter += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnEnter -= value; }
        }

        /// <summary>
        /// OnExit forwards to the base and is independent of OnEnter.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnExit()
        {
            TNotifyEvent i = base.OnExit;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnExit(TNotifyEvent Value)
        {
            base.OnExit = Value;
        }

        public event TNotifyEvent OnExit
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnExit += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnExit -= value; }
        }

        /// <summary>
        /// OnGetSiteInfo forwards to the base. It is relevant only while docking is in use.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TGetSiteInfoEvent get_OnGetSiteInfo()
        {
            TGetSiteInfoEvent i = base.OnGetSiteInfo;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnGetSiteInfo(TGetSiteInfoEvent Value)
        {
            base.OnGetSiteInfo = Value;
        }

        public event TGetSiteInfoEvent OnGetSiteInfo
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnGetSiteInfo += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnGetSiteInfo -= value; }
        }

        /// <summary>
        /// OnKeyDown and OnKeyUp share TKeyEvent, and OnKeyPress has its own TKeyPressEvent. Keys
        /// reach these only while the panel has focus, which the base manages.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TKeyEvent get_OnKeyDown()
        {
            TKeyEvent i = base.OnKeyDown;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnKeyDown(TKeyEvent Value)
        {
            base.OnKeyDown = Value;
        }

        public event TKeyEvent OnKeyDown
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnKeyDown += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnKeyDown -= value; }
        }

        /// <summary>
        /// OnKeyPress forwards under the panel lock like the other key events.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TKeyPressEvent get_OnKeyPress()
        {
            TKeyPressEvent i = base.OnKeyPress;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnKeyPress(TKeyPressEvent Value)
        {
            base.OnKeyPress = Value;
        }

        public event TKeyPressEvent OnKeyPress
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnKeyPress += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnKeyPress -= value; }
        }

        /// <summary>
        /// OnKeyUp shares TKeyEvent with OnKeyDown but forwards to its own base member.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TKeyEvent get_OnKeyUp()
        {
            TKeyEvent i = base.OnKeyUp;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnKeyUp(TKeyEvent Value)
        {
            base.OnKeyUp = Value;
        }

        public event TKeyEvent OnKeyUp
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnKeyUp += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnKeyUp -= value; }
        }

        /// <summary>
        /// OnUnDock forwards to the base. It completes the set of docking events re-exposed here.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TUnDockEvent get_OnUnDock()
        {
            TUnDockEvent i = base.OnUnDock;
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnUnDock(TUnDockEvent Value)
        {
            base.OnUnDock = Value;
        }

        public event TUnDockEvent OnUnDock
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnUnDock += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnUnDock -= value; }
        }

        /// <summary>
        /// BevelInner records a short 0 as its default. It is separate from BevelKind above, so the
        /// two can be set independently.
        /// </summary>
        [DefaultValueAttribute((short) 0)]
        [BrowsableAttribute(true)]
        public new TBevelCut BevelInner
        {
            get
            {
                TBevelCut i = base.BevelInner;
                return i;
            }
            set { base.BevelInner = value; }
        }

        /// <summary>
        /// BevelOuter records its default as the TBevelCut.bvRaised member cast to short, rather
        /// than as a bare number.
        /// </summary>
        [DefaultValueAttribute((short) TBevelCut.bvRaised)]
        [BrowsableAttribute(true)]
        public new TBevelCut BevelOuter
        {
            get
            {
                TBevelCut i = base.BevelOuter;
                return i;
            }
            set { base.BevelOuter = value; }
        }

        /// <summary>
        /// BevelWidth records its default as an int 1 instead of a short, unlike most properties
        /// here. The setter applies no range check.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(1)]
        public new TBevelWidth BevelWidth
        {
            get
            {
                TBevelWidth i = base.BevelWidth;
                return i;
            }
            set { base.BevelWidth = value; }
        }

        /// <summary>
        /// BorderWidth records its default as an int 0 and forwards any TBorderWidth value
        /// unchanged.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(0)]
        public new TBorderWidth BorderWidth
        {
            get
            {
                TBorderWidth i = base.BorderWidth;
                return i;
            }
            set { base.BorderWidth = value; }
        }

        /// <summary>
        /// BorderStyle records a short 0 as its default and forwards both ways.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short) 0)]
        public new TBorderStyle BorderStyle
        {
            get
            {
                TBorderStyle i = base.BorderStyle;
                return i;
            }
            set { base.BorderStyle = value; }
        }

        /// <summary>
        /// DoubleBuffered has no recorded default. How painting is buffered follows from the base
        /// reading it.
        /// </summary>
        [BrowsableAttribute(true)]
        public new bool DoubleBuffered
        {
            get
            {
                bool i = base.DoubleBuffered;
                return i;
            }
            set { base.DoubleBuffered = value; }
        }

        /// <summary>
        /// From here the members re-expose chart parts: shadow, three layers, four axes, gradient,
        /// margins, header, footer and legend. Each is an object reference passed through; this
        /// class keeps no copy, so any notification when a part is replaced can only come from the
        /// base.
        /// </summary>
        [BrowsableAttribute(true)]
        public new TRSChartShadow ChartShadow
        {
            get
            {
                TRSChartShadow i = base.ChartShadow;
                return i;
            }
            [param: In]
            set { base.ChartShadow = value; }
        }

        /// <summary>
        /// Background, ChartBackground and Foreground are three separate TRSChartLayer references.
        /// Setting one does not change the others here.
        /// </summary>
        [BrowsableAttribute(true)]
        public new TRSChartLayer Background
        {
            get
            {
                TRSChartLayer i = base.Background;
                return i;
            }
            [param: In]
            set { base.Background = value; }
        }

        /// <summary>
        /// ChartBackground forwards both ways. The In hint on the setter has no effect on managed
        /// calls.
        /// </summary>
        [BrowsableAttribute(true)]
        public new TRSChartLayer ChartBackground
        {
            get
            {
                TRSChartLayer i = base.ChartBackground;
                return i;
            }
            [param: In]
            set { base.ChartBackground = value; }
        }

        /// <summary>
        /// Foreground forwards both ways like the other two layers.
        /// </summary>
        [BrowsableAttribute(true)]
        public new TRSChartLayer Foreground
        {
            get
            {
                TRSChartLayer i = base.Foreground;
                return i;
            }
            [param: In]
            set { base.Foreground = value; }
        }

        /// <summary>
        /// The four axes are separate TRSChartAxis references. Setting BottomAxis leaves TopAxis,
        /// LeftAxis and RightAxis as they were.
        /// </summary>
        [BrowsableAttribute(true)]
        public new TRSChartAxis BottomAxis
        {
            get
            {
                TRSChartAxis i = base.BottomAxis;
                return i;
            }
            [param: In]
            set { base.BottomAxis = value; }
        }

        /// <summary>
        /// TopAxis forwards both ways.
        /// </summary>
        [BrowsableAttribute(true)]
        public new TRSChartAxis TopAxis
        {
            get
            {
                TRSChartAxis i = base.TopAxis;
                return i;
            }
            [param: In]
            set { base.TopAxis = value; }
        }

        /// <summary>
        /// LeftAxis forwards both ways.
        /// </summary>
        [BrowsableAttribute(true)]
        public new TRSChartAxis LeftAxis
        {
            get
            {
                TRSChartAxis i = base.LeftAxis;
                return i;
            }
            [param: In]
            set { base.LeftAxis = value; }
        }

        /// <summary>
        /// RightAxis forwards both ways.
        /// </summary>
        [BrowsableAttribute(true)]
        public new TRSChartAxis RightAxis
        {
            get
            {
                TRSChartAxis i = base.RightAxis;
                return i;
            }
            [param: In]
            set { base.RightAxis = value; }
        }

        /// <summary>
        /// Gradient forwards the TRSChartGradient reference both ways.
        /// </summary>
        [BrowsableAttribute(true)]
        public new TRSChartGradient Gradient
        {
            get
            {
                TRSChartGradient i = base.Gradient;
                return i;
            }
            [param: In]
            set { base.Gradient = value; }
        }

        /// <summary>
        /// Margins uses the trio form, unlike the other chart parts, which are properties. The
        /// getter returns the base TRSObjectRect as it is.
        /// </summary>
        public new TRSObjectRect get_Margins()
        {
            TRSObjectRect i = base.Margins;
            return i;
        }

        /// <summary>
        /// The In hint sits on the parameter directly. The rectangle object goes to base.Margins as
        /// given.
        /// </summary>
        public new void set_Margins([In] TRSObjectRect Value)
        {
            base.Margins = Value;
        }

        /// <summary>
        /// Forwards the streaming decision for Margins unchanged.
        /// </summary>
        public new bool stored_Margins()
        {
            bool i = base.stored_Margins();
            return i;
        }

        /// <summary>
        /// Footer and Header are both TRSChartHeader but separate references, so setting one leaves
        /// the other alone.
        /// </summary>
        [BrowsableAttribute(true)]
        public new TRSChartHeader Footer
        {
            get
            {
                TRSChartHeader i = base.Footer;
                return i;
            }
            [param: In]
            set { base.Footer = value; }
        }

        /// <summary>
        /// Header forwards both ways.
        /// </summary>
        [BrowsableAttribute(true)]
        public new TRSChartHeader Header
        {
            get
            {
                TRSChartHeader i = base.Header;
                return i;
            }
            [param: In]
            set { base.Header = value; }
        }

        /// <summary>
        /// Legend forwards both ways. Its text may come from OnGetLegendStrings further down, which
        /// the base raises.
        /// </summary>
        [BrowsableAttribute(true)]
        public new TRSChartLegend Legend
        {
            get
            {
                TRSChartLegend i = base.Legend;
                return i;
            }
            [param: In]
            set { base.Legend = value; }
        }

        /// <summary>
        /// From OnChange on, the getters and setters call the base get_ and set_ methods, while add
        /// and remove still use the base event. These are differently named base members, so they
        /// agree only as far as the base keeps them tied together.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnChange()
        {
            TNotifyEvent i = base.get_OnChange();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnChange(TNotifyEvent Value)
        {
            base.set_OnChange(Value);
        }

        public event TNotifyEvent OnChange
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnChange += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnChange -= value; }
        }

        /// <summary>
        /// OnChartChange uses TRSChartEvent, a type used by no other event here.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartEvent get_OnChartChange()
        {
            TRSChartEvent i = base.get_OnChartChange();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnChartChange(TRSChartEvent Value)
        {
            base.set_OnChartChange(Value);
        }

        public event TRSChartEvent OnChartChange
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnChartChange += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnChartChange -= value; }
        }

        /// <summary>
        /// TRSChartValueEvent is shared by OnChartValueChange, OnChartValueSelectionChange and
        /// OnChartValueVisibleChange, so one handler can tell the three apart only by what the base
        /// passes in.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartValueEvent get_OnChartValueChange()
        {
            TRSChartValueEvent i = base.get_OnChartValueChange();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnChartValueChange(TRSChartValueEvent Value)
        {
            base.set_OnChartValueChange(Value);
        }

        public event TRSChartValueEvent OnChartValueChange
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnChartValueChange += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnChartValueChange -= value; }
        }

        /// <summary>
        /// OnChartValueSelectionChange forwards under the panel lock.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartValueEvent get_OnChartValueSelectionChange()
        {
            TRSChartValueEvent i = base.get_OnChartValueSelectionChange();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnChartValueSelectionChange(TRSChartValueEvent Value)
        {
            base.set_OnChartValueSelectionChange(Value);
        }

        public event TRSChartValueEvent OnChartValueSelectionChange
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnChartValueSelectionChange += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnChartValueSelectionChange -= value; }
        }

        /// <summary>
        /// OnChartValueVisibleChange forwards under the panel lock.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartValueEvent get_OnChartValueVisibleChange()
        {
            TRSChartValueEvent i = base.get_OnChartValueVisibleChange();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnChartValueVisibleChange(TRSChartValueEvent Value)
        {
            base.set_OnChartValueVisibleChange(Value);
        }

        public event TRSChartValueEvent OnChartValueVisibleChange
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnChartValueVisibleChange += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnChartValueVisibleChange -= value; }
        }

        /// <summary>
        /// OnGetLegendStrings uses TGetStringsEvent. It is the only event here of that type.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TGetStringsEvent get_OnGetLegendStrings()
        {
            TGetStringsEvent i = base.get_OnGetLegendStrings();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnGetLegendStrings(TGetStringsEvent Value)
        {
            base.set_OnGetLegendStrings(Value);
        }

        public event TGetStringsEvent OnGetLegendStrings
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnGetLegendStrings += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnGetLegendStrings -= value; }
        }

        /// <summary>
        /// The drawing events come in 14 pairs: a TRSChartDrawingEvent and a TRSChartDrawEvent for
        /// the whole chart, the charts, the shadow, the background, the chart background, the
        /// foreground, the four axes, the gradient, the footer, the header and the legend. When
        /// each fires is set by the base.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawingEvent get_OnDrawing()
        {
            TRSChartDrawingEvent i = base.get_OnDrawing();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawing(TRSChartDrawingEvent Value)
        {
            base.set_OnDrawing(Value);
        }

        public event TRSChartDrawingEvent OnDrawing
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawing += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawing -= value; }
        }

        /// <summary>
        /// OnDraw is the TRSChartDrawEvent half of the first pair. It forwards to the base get_ and
        /// set_ methods.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawEvent get_OnDraw()
        {
            TRSChartDrawEvent i = base.get_OnDraw();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDraw(TRSChartDrawEvent Value)
        {
            base.set_OnDraw(Value);
        }

        public event TRSChartDrawEvent OnDraw
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDraw += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDraw -= value; }
        }

        /// <summary>
        /// OnDrawingCharts and OnDrawCharts below form the charts pair.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawingEvent get_OnDrawingCharts()
        {
            TRSChartDrawingEvent i = base.get_OnDrawingCharts();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawingCharts(TRSChartDrawingEvent Value)
        {
            base.set_OnDrawingCharts(Value);
        }

        public event TRSChartDrawingEvent OnDrawingCharts
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawingCharts += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawingCharts -= value; }
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawEvent get_OnDrawCharts()
        {
            TRSChartDrawEvent i = base.get_OnDrawCharts();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawCharts(TRSChartDrawEvent Value)
        {
            base.set_OnDrawCharts(Value);
        }

        public event TRSChartDrawEvent OnDrawCharts
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawCharts += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawCharts -= value; }
        }

        /// <summary>
        /// From this pair on, the setter parameters carry the In marshaling hint. It has no effect
        /// when the call stays in managed code.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawingEvent get_OnDrawingChartShadow()
        {
            TRSChartDrawingEvent i = base.get_OnDrawingChartShadow();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawingChartShadow([In] TRSChartDrawingEvent Value)
        {
            base.set_OnDrawingChartShadow(Value);
        }

        public event TRSChartDrawingEvent OnDrawingChartShadow
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawingChartShadow += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawingChartShadow -= value; }
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawEvent get_OnDrawChartShadow()
        {
            TRSChartDrawEvent i = base.get_OnDrawChartShadow();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawChartShadow([In] TRSChartDrawEvent Value)
        {
            base.set_OnDrawChartShadow(Value);
        }

        public event TRSChartDrawEvent OnDrawChartShadow
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawChartShadow += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawChartShadow -= value; }
        }

        /// <summary>
        /// OnDrawingBackground and OnDrawBackground relate to the Background layer property.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawingEvent get_OnDrawingBackground()
        {
            TRSChartDrawingEvent i = base.get_OnDrawingBackground();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawingBackground([In] TRSChartDrawingEvent Value)
        {
            base.set_OnDrawingBackground(Value);
        }

        public event TRSChartDrawingEvent OnDrawingBackground
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawingBackground += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawingBackground -= value; }
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawEvent get_OnDrawBackground()
        {
            TRSChartDrawEvent i = base.get_OnDrawBackground();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawBackground([In] TRSChartDrawEvent Value)
        {
            base.set_OnDrawBackground(Value);
        }

        public event TRSChartDrawEvent OnDrawBackground
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawBackground += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawBackground -= value; }
        }

        /// <summary>
        /// OnDrawingChartBackground and OnDrawChartBackground relate to the ChartBackground layer,
        /// separate from the Background pair above.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawingEvent get_OnDrawingChartBackground()
        {
            TRSChartDrawingEvent i = base.get_OnDrawingChartBackground();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawingChartBackground([In] TRSChartDrawingEvent Value)
        {
            base.set_OnDrawingChartBackground(Value);
        }

        public event TRSChartDrawingEvent OnDrawingChartBackground
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawingChartBackground += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawingChartBackground -= value; }
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawEvent get_OnDrawChartBackground()
        {
            TRSChartDrawEvent i = base.get_OnDrawChartBackground();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawChartBackground([In] TRSChartDrawEvent Value)
        {
            base.set_OnDrawChartBackground(Value);
        }

        public event TRSChartDrawEvent OnDrawChartBackground
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawChartBackground += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawChartBackground -= value; }
        }

        /// <summary>
        /// OnDrawingForeground and OnDrawForeground relate to the Foreground layer.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawingEvent get_OnDrawingForeground()
        {
            TRSChartDrawingEvent i = base.get_OnDrawingForeground();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawingForeground([In] TRSChartDrawingEvent Value)
        {
            base.set_OnDrawingForeground(Value);
        }

        public event TRSChartDrawingEvent OnDrawingForeground
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawingForeground += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawingForeground -= value; }
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawEvent get_OnDrawForeground()
        {
            TRSChartDrawEvent i = base.get_OnDrawForeground();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawForeground([In] TRSChartDrawEvent Value)
        {
            base.set_OnDrawForeground(Value);
        }

        public event TRSChartDrawEvent OnDrawForeground
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawForeground += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawForeground -= value; }
        }

        /// <summary>
        /// The four axis pairs start here: BottomAxis, then TopAxis, LeftAxis and RightAxis. Each
        /// forwards to its own base members.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawingEvent get_OnDrawingBottomAxis()
        {
            TRSChartDrawingEvent i = base.get_OnDrawingBottomAxis();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawingBottomAxis([In] TRSChartDrawingEvent Value)
        {
            base.set_OnDrawingBottomAxis(Value);
        }

        public event TRSChartDrawingEvent OnDrawingBottomAxis
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawingBottomAxis += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawingBottomAxis -= value; }
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawEvent get_OnDrawBottomAxis()
        {
            TRSChartDrawEvent i = base.get_OnDrawBottomAxis();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawBottomAxis([In] TRSChartDrawEvent Value)
        {
            base.set_OnDrawBottomAxis(Value);
        }

        public event TRSChartDrawEvent OnDrawBottomAxis
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawBottomAxis += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawBottomAxis -= value; }
        }

        /// <summary>
        /// TopAxis drawing pair, forwarded like the others.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawingEvent get_OnDrawingTopAxis()
        {
            TRSChartDrawingEvent i = base.get_OnDrawingTopAxis();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawingTopAxis([In] TRSChartDrawingEvent Value)
        {
            base.set_OnDrawingTopAxis(Value);
        }

        public event TRSChartDrawingEvent OnDrawingTopAxis
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawingTopAxis += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawingTopAxis -= value; }
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawEvent get_OnDrawTopAxis()
        {
            TRSChartDrawEvent i = base.get_OnDrawTopAxis();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawTopAxis([In] TRSChartDrawEvent Value)
        {
            base.set_OnDrawTopAxis(Value);
        }

        public event TRSChartDrawEvent OnDrawTopAxis
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawTopAxis += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawTopAxis -= value; }
        }

        /// <summary>
        /// LeftAxis drawing pair.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawingEvent get_OnDrawingLeftAxis()
        {
            TRSChartDrawingEvent i = base.get_OnDrawingLeftAxis();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawingLeftAxis([In] TRSChartDrawingEvent Value)
        {
            base.set_OnDrawingLeftAxis(Value);
        }

        public event TRSChartDrawingEvent OnDrawingLeftAxis
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawingLeftAxis += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawingLeftAxis -= value; }
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawEvent get_OnDrawLeftAxis()
        {
            TRSChartDrawEvent i = base.get_OnDrawLeftAxis();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawLeftAxis([In] TRSChartDrawEvent Value)
        {
            base.set_OnDrawLeftAxis(Value);
        }

        public event TRSChartDrawEvent OnDrawLeftAxis
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawLeftAxis += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawLeftAxis -= value; }
        }

        /// <summary>
        /// RightAxis drawing pair.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawingEvent get_OnDrawingRightAxis()
        {
            TRSChartDrawingEvent i = base.get_OnDrawingRightAxis();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawingRightAxis([In] TRSChartDrawingEvent Value)
        {
            base.set_OnDrawingRightAxis(Value);
        }

        public event TRSChartDrawingEvent OnDrawingRightAxis
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawingRightAxis += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawingRightAxis -= value; }
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawEvent get_OnDrawRightAxis()
        {
            TRSChartDrawEvent i = base.get_OnDrawRightAxis();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawRightAxis([In] TRSChartDrawEvent Value)
        {
            base.set_OnDrawRightAxis(Value);
        }

        public event TRSChartDrawEvent OnDrawRightAxis
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawRightAxis += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawRightAxis -= value; }
        }

        /// <summary>
        /// Gradient drawing pair.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawingEvent get_OnDrawingGradient()
        {
            TRSChartDrawingEvent i = base.get_OnDrawingGradient();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawingGradient([In] TRSChartDrawingEvent Value)
        {
            base.set_OnDrawingGradient(Value);
        }

        public event TRSChartDrawingEvent OnDrawingGradient
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawingGradient += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawingGradient -= value; }
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawEvent get_OnDrawGradient()
        {
            TRSChartDrawEvent i = base.get_OnDrawGradient();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawGradient([In] TRSChartDrawEvent Value)
        {
            base.set_OnDrawGradient(Value);
        }

        public event TRSChartDrawEvent OnDrawGradient
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawGradient += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawGradient -= value; }
        }

        /// <summary>
        /// Footer drawing pair.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawingEvent get_OnDrawingFooter()
        {
            TRSChartDrawingEvent i = base.get_OnDrawingFooter();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawingFooter([In] TRSChartDrawingEvent Value)
        {
            base.set_OnDrawingFooter(Value);
        }

        public event TRSChartDrawingEvent OnDrawingFooter
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawingFooter += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawingFooter -= value; }
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawEvent get_OnDrawFooter()
        {
            TRSChartDrawEvent i = base.get_OnDrawFooter();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawFooter([In] TRSChartDrawEvent Value)
        {
            base.set_OnDrawFooter(Value);
        }

        public event TRSChartDrawEvent OnDrawFooter
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawFooter += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawFooter -= value; }
        }

        /// <summary>
        /// Header drawing pair.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawingEvent get_OnDrawingHeader()
        {
            TRSChartDrawingEvent i = base.get_OnDrawingHeader();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawingHeader([In] TRSChartDrawingEvent Value)
        {
            base.set_OnDrawingHeader(Value);
        }

        public event TRSChartDrawingEvent OnDrawingHeader
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawingHeader += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawingHeader -= value; }
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawEvent get_OnDrawHeader()
        {
            TRSChartDrawEvent i = base.get_OnDrawHeader();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawHeader([In] TRSChartDrawEvent Value)
        {
            base.set_OnDrawHeader(Value);
        }

        public event TRSChartDrawEvent OnDrawHeader
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawHeader += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawHeader -= value; }
        }

        /// <summary>
        /// Legend drawing pair, the last of the 14.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawingEvent get_OnDrawingLegend()
        {
            TRSChartDrawingEvent i = base.get_OnDrawingLegend();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawingLegend([In] TRSChartDrawingEvent Value)
        {
            base.set_OnDrawingLegend(Value);
        }

        public event TRSChartDrawingEvent OnDrawingLegend
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawingLegend += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawingLegend -= value; }
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TRSChartDrawEvent get_OnDrawLegend()
        {
            TRSChartDrawEvent i = base.get_OnDrawLegend();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDrawLegend([In] TRSChartDrawEvent Value)
        {
            base.set_OnDrawLegend(Value);
        }

        public event TRSChartDrawEvent OnDrawLegend
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnDrawLegend += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnDrawLegend -= value; }
        }

        /// <summary>
        /// OnPan, OnZoom and OnUnzoom are TNotifyEvent. They are raised by the base in response to
        /// the user actions set by UserActions, UserZoom and UserPan.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnPan()
        {
            TNotifyEvent i = base.get_OnPan();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnPan(TNotifyEvent Value)
        {
            base.set_OnPan(Value);
        }

        public event TNotifyEvent OnPan
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnPan += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnPan -= value; }
        }

        /// <summary>
        /// OnZoom forwards under the panel lock.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnZoom()
        {
            TNotifyEvent i = base.get_OnZoom();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnZoom(TNotifyEvent Value)
        {
            base.set_OnZoom(Value);
        }

        public event TNotifyEvent OnZoom
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnZoom += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnZoom -= value; }
        }

        /// <summary>
        /// OnUnzoom forwards under the panel lock and is independent of OnZoom.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnUnzoom()
        {
            TNotifyEvent i = base.get_OnUnzoom();
            return i;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnUnzoom(TNotifyEvent Value)
        {
            base.set_OnUnzoom(Value);
        }

        public event TNotifyEvent OnUnzoom
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { base.OnUnzoom += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { base.OnUnzoom -= value; }
        }

        /// <summary>
        /// SelectionColor records an int, -16777206, as its default. The setter passes any TColor
        /// through.
        /// </summary>
        [DefaultValueAttribute(-16777206)]
        [BrowsableAttribute(true)]
        public new TColor SelectionColor
        {
            get
            {
                TColor i = base.SelectionColor;
                return i;
            }
            [param: In]
            set { base.SelectionColor = value; }
        }

        /// <summary>
        /// UserActions records a short 3 as its default and forwards both ways.
        /// </summary>
        [DefaultValueAttribute((short) 3)]
        [BrowsableAttribute(true)]
        public new TChartUserActions UserActions
        {
            get
            {
                TChartUserActions i = base.UserActions;
                return i;
            }
            set { base.UserActions = value; }
        }

        /// <summary>
        /// UserZoom, UserPan and UserSelect are TShiftState values with recorded defaults of 8, 10
        /// and 12. This class applies no check across them, so any rule about two of them sharing a
        /// state lies in the base.
        /// </summary>
        [DefaultValueAttribute((short) 8)]
        [BrowsableAttribute(true)]
        public new TShiftState UserZoom
        {
            get
            {
                TShiftState i = base.UserZoom;
                return i;
            }
            [param: In]
            set { base.UserZoom = value; }
        }

        /// <summary>
        /// UserPan forwards both ways.
        /// </summary>
        [DefaultValueAttribute((short) 10)]
        [BrowsableAttribute(true)]
        public new TShiftState UserPan
        {
            get
            {
                TShiftState i = base.UserPan;
                return i;
            }
            [param: In]
            set { base.UserPan = value; }
        }

        /// <summary>
        /// UserSelect forwards both ways.
        /// </summary>
        [DefaultValueAttribute((short) 12)]
        [BrowsableAttribute(true)]
        public new TShiftState UserSelect
        {
            get
            {
                TShiftState i = base.UserSelect;
                return i;
            }
            [param: In]
            set { base.UserSelect = value; }
        }

        /// <summary>
        /// The static constructor forces the class constructor of
        /// SolriRio.Charts.Units.RSChartPanel to run before any TRSChartPanel member is used. Any
        /// unit-level setup that class performs is then in place before the first instance exists.
        /// Removing this call leaves that setup to whatever code first touches the unit type.
        /// </summary>
        static TRSChartPanel()
        {
            // TypeHandle names the unit type without creating an instance. RunClassConstructor
            // runs its static constructor at most once, so if it has already run, this call does
            // nothing.
            RuntimeHelpers.RunClassConstructor(typeof (SolriRio.Charts.Units.RSChartPanel).TypeHandle);
        }

        /// <summary>
        /// Adds no setup of its own. Since this class declares no fields, every starting value
        /// comes from the base constructor that receives AOwner.
        /// </summary>
        public TRSChartPanel(Component AOwner)
            : base(AOwner)
        {
        }

        /// <summary>
        /// The class reference of the panel (registration passes MetaTRSChartPanel.Instance); its
        /// virtual constructor makes a TRSChartPanel with the given owner.
        /// </summary>
        [CLSCompliantAttribute(false), ComVisibleAttribute(false)]
        public class MetaTRSChartPanel : __na21253d601aa31a4612b438b
        {
            /// <summary>
            /// One shared meta object, created when MetaTRSChartPanel is first initialized. It is a
            /// public static field, so code may replace it.
            /// </summary>
            public static MetaTRSChartPanel Instance = new MetaTRSChartPanel();
            /// <summary>
            /// Stores TRSChartPanel's type handle in the inherited FInstanceTypeHandle. Each new
            /// MetaTRSChartPanel therefore refers to this panel type.
            /// </summary>
            public MetaTRSChartPanel() { FInstanceTypeHandle = typeof(TRSChartPanel).TypeHandle; }
        }
    }
}
