// Stand-in for Borland's unit ExtCtrls (Borland.Vcl): panel, bevel, splitter, image, paint box, radio
// group, headless and painted plainly; the timer. Written from the callers in this project; not Borland's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Borland.Delphi;

namespace Borland.Vcl
{
    /// <summary>
    /// Panels, bevels, splitters, images, paint boxes and radio groups draw themselves on a canvas
    /// with plain lines, ellipses and text, while each TTimer goes into a weak list that
    /// ProcessMessages polls.
    /// </summary>
    public enum TBevelShape { bsBox, bsFrame, bsTopLine, bsBottomLine, bsLeftLine, bsRightLine, bsSpacer }
    public enum TBevelStyle { bsLowered }

    /// <summary>A panel: bevels, border and a centred caption; a container for other controls.</summary>
    public class TCustomPanel : TCustomControl
    {
        public TCustomPanel(Component AOwner) : base(AOwner) { Width = 185; Height = 41; }
        public TAlignment Alignment { get; set; } = TAlignment.taCenter;
        public TBorderStyle BorderStyle { get; set; } = TBorderStyle.bsNone;
        public bool Locked { get; set; }
        protected internal override void AdjustClientRect(ref TRect Rect)
        {
            int b = BorderWidth + (BevelOuter != TBevelCut.bvNone ? BevelWidth : 0) + (BevelInner != TBevelCut.bvNone ? BevelWidth : 0);
            Rect.Left += b; Rect.Top += b; Rect.Right -= b; Rect.Bottom -= b;
        }
        /// <summary>The panel's face: its colour, bevels and caption.</summary>
        protected internal override void Paint()
        {
            var r = new TRect(0, 0, Width, Height);
            void Bevel(TBevelCut cut)
            {
                if (cut == TBevelCut.bvNone) return;
                for (int i = 0; i < BevelWidth; i++)
                {
                    Canvas.Pen.Color = cut == TBevelCut.bvRaised ? TColor.clBtnHighlight : TColor.clBtnShadow;
                    Canvas.MoveTo(r.Left, r.Bottom - 1); Canvas.LineTo(r.Left, r.Top); Canvas.LineTo(r.Right - 1, r.Top);
                    Canvas.Pen.Color = cut == TBevelCut.bvRaised ? TColor.clBtnShadow : TColor.clBtnHighlight;
                    Canvas.LineTo(r.Right - 1, r.Bottom - 1); Canvas.LineTo(r.Left, r.Bottom - 1);
                    Units.Types.InflateRect(ref r, -1, -1);
                }
            }
            Canvas.Pen.Style = TPenStyle.psSolid; Canvas.Pen.Width = 1;
            Bevel(BevelOuter);
            Units.Types.InflateRect(ref r, -BorderWidth, -BorderWidth);
            Bevel(BevelInner);
            Canvas.Brush.Color = Color;
            Canvas.FillRect(r);
            if (Caption.Length > 0) Face.Caption(Canvas, this, r, Alignment, true);
        }
    }
    public class TPanel : TCustomPanel { public TPanel(Component AOwner) : base(AOwner) { } }

    public class TBevel : TGraphicControl
    {
        public TBevel(Component AOwner) : base(AOwner) { Width = 50; Height = 50; }
        public TBevelShape Shape { get; set; }
        public TBevelStyle Style { get; set; }
        protected internal override void Paint()
        {
            Canvas.Pen.Color = Style == TBevelStyle.bsLowered ? TColor.clBtnShadow : TColor.clBtnHighlight;
            switch (Shape)
            {
                case TBevelShape.bsTopLine: Canvas.MoveTo(0, 0); Canvas.LineTo(Width, 0); break;
                case TBevelShape.bsBottomLine: Canvas.MoveTo(0, Height - 1); Canvas.LineTo(Width, Height - 1); break;
                case TBevelShape.bsLeftLine: Canvas.MoveTo(0, 0); Canvas.LineTo(0, Height); break;
                case TBevelShape.bsRightLine: Canvas.MoveTo(Width - 1, 0); Canvas.LineTo(Width - 1, Height); break;
                case TBevelShape.bsSpacer: break;
                // Box and frame both come out as one plain rectangle here, unlike VCL's two-tone
                // shadow and highlight edges.
                default: Canvas.Brush.Style = TBrushStyle.bsClear; Canvas.Rectangle(0, 0, Width, Height); break;
            }
        }
    }

    /// <summary>Resizes the aligned control before it.</summary>
    public class TSplitter : TGraphicControl
    {
        /// <summary>
        /// Has no mouse handling and never resizes anything, unlike VCL, where dragging it resizes
        /// the aligned control before it.
        /// </summary>
        public TSplitter(Component AOwner) : base(AOwner) { Align = TAlign.alLeft; Width = 3; Cursor = TCursor.crHSplit; }
    }

    public class TImage : TGraphicControl
    {
        readonly TPicture FPicture = new TPicture();
        public TImage(Component AOwner) : base(AOwner) { Width = 105; Height = 105; }
        public bool Stretch { get; set; }
        public bool Center { get; set; }
        protected internal override void Paint()
        {
            var g = FPicture.Graphic;
            if (g == null || g.Empty) return;
            if (Stretch) Canvas.StretchDraw(ClientRect, g);
            else Canvas.Draw(Center ? (Width - g.Width) / 2 : 0, Center ? (Height - g.Height) / 2 : 0, g);
        }
    }

    public class TPaintBox : TGraphicControl
    {
        public TPaintBox(Component AOwner) : base(AOwner) { Width = 105; Height = 105; }
        public TNotifyEvent OnPaint { get; set; }
        protected internal override void Paint() => OnPaint?.Invoke(this);
    }

    /// <summary>A group of radio buttons, one per item; ItemIndex is the chosen one.</summary>
    public class TCustomRadioGroup : TCustomGroupBox
    {
        readonly TStringList FItems = new TStringList();
        int FItemIndex = -1;
        public TCustomRadioGroup(Component AOwner) : base(AOwner) { }
        public TStrings Items { get => FItems; set => FItems.Assign(value); }
        public int ItemIndex
        {
            get => FItemIndex < FItems.Count ? FItemIndex : -1;
            // An index past the last item becomes -1 here, unlike VCL, which clamps it to the last
            // item.
            set { int v = value >= -1 && value < FItems.Count ? value : -1; if (v != FItemIndex) { FItemIndex = v; Click(); } }
        }
        protected internal override void Paint()
        {
            base.Paint();
            int h = Math.Max(1, (Height - 20) / Math.Max(1, FItems.Count));
            for (int i = 0; i < FItems.Count; i++)
            {
                int y = 18 + i * h;
                Canvas.Brush.Color = TColor.clWindow; Canvas.Pen.Color = TColor.clBtnShadow;
                Canvas.Ellipse(8, y, 20, y + 12);
                if (i == FItemIndex) { Canvas.Brush.Color = TColor.clWindowText; Canvas.Ellipse(11, y + 3, 17, y + 9); }
                Canvas.Brush.Style = TBrushStyle.bsClear;
                Canvas.TextOut(24, y, FItems[i]);
            }
        }
    }
    public class TRadioGroup : TCustomRadioGroup { public TRadioGroup(Component AOwner) : base(AOwner) { } }
    /// <summary>Runs OnTimer every Interval milliseconds while Enabled: headless, timers run when the host lets the application process its messages.</summary>
    public class TTimer : TComponentBase
    {
        static readonly List<WeakReference> timers = new List<WeakReference>();
        bool FEnabled = true;
        uint FInterval = 1000;
        int FStart = Environment.TickCount;
        public TTimer(Component AOwner) : base(AOwner) { lock (timers) timers.Add(new WeakReference(this)); }
        public bool Enabled { get => FEnabled; set { FEnabled = value; FStart = Environment.TickCount; } }
        public uint Interval { get => FInterval; set { FInterval = value; FStart = Environment.TickCount; } }
        public TNotifyEvent OnTimer { get; set; }
        protected internal virtual void Timer() { if (Enabled) OnTimer?.Invoke(this); }
        /// <summary>Runs every enabled timer whose Interval has passed (Application.ProcessMessages calls it).</summary>
        internal static void RunDue()
        {
            TTimer[] due;
            lock (timers)
            {
                timers.RemoveAll(w => !w.IsAlive);
                due = timers.Select(w => w.Target as TTimer).Where(t => t != null && t.FEnabled && t.FInterval > 0 && unchecked(Environment.TickCount - t.FStart) >= t.FInterval).ToArray();
            }
            // Timers fire only when ProcessMessages calls RunDue, not from Windows timer messages.
            foreach (var t in due) { t.FStart = Environment.TickCount; t.Timer(); }
        }
    }

}
