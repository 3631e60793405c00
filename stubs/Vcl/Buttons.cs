// Stand-in for Borland's unit Buttons (Borland.Vcl): the bitmap button (here a plain
// TButton) and the speed button (a graphic control that clicks and can stay down). Headless.
// Written from the callers in this project; not Borland's code.
using System.ComponentModel;

namespace Borland.Vcl
{

    public class TBitBtn : TButton
    {
        public TBitBtn(Component AOwner) : base(AOwner) { }
    }

    public class TSpeedButton : TGraphicControl
    {
        bool FDown;
        public TSpeedButton(Component AOwner) : base(AOwner) { Width = 23; Height = 22; }
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
        public TBitmap Glyph { get; set; } = new TBitmap();
        public int NumGlyphs { get; set; } = 1;
        /// <summary>Down: in a group, putting one button down lets the others up.</summary>
        public bool Down
        {
            get => FDown;
            set
            {
                if (GroupIndex == 0 || FDown == value || (!value && !AllowAllUp)) { if (GroupIndex != 0) FDown = value || (FDown && !AllowAllUp); return; }
                FDown = value;
                if (value && Parent != null) foreach (var c in Parent.Controls) if (c is TSpeedButton b && b != this && b.GroupIndex == GroupIndex) b.FDown = false;
            }
        }
        protected internal override void Click() { if (!Enabled) return; if (GroupIndex != 0) Down = !Down || !AllowAllUp; base.Click(); }
        protected internal override void Paint()
        {
            Canvas.Brush.Color = FDown ? TColor.clBtnHighlight : Color; Canvas.Pen.Color = TColor.clBtnShadow;
            Canvas.Rectangle(0, 0, Width, Height);
            if (!Glyph.Empty) Canvas.Draw((Width - Glyph.Width / System.Math.Max(1, NumGlyphs)) / 2, (Height - Glyph.Height) / 2, Glyph);
            else Face.Caption(Canvas, this, ClientRect, TAlignment.taCenter, true);
        }
    }
}
