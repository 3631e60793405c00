// Stand-in for Borland's unit Graphics (Borland.Vcl; routines in Borland.Vcl.Units.Graphics): TColor,
// TFont, TPen, TBrush and TCanvas drawing for real through System.Drawing (GDI+, libgdiplus under
// Mono), and the graphics TBitmap, TIcon, TMetafile and TPicture. Handles (Canvas.Handle,
// Font.Handle, regions) are numbers the stand-in's Windows unit resolves to these objects.
// Written from the callers in this project; not Borland's code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using SD = System.Drawing;
using Borland.Delphi;

namespace Borland.Vcl
{
    /// <summary>A colour: 0x00BBGGRR, or a system colour (0xFF0000nn).</summary>
    public enum TColor : int
    {
        clBlack = 0x000000, clGreen = 0x008000, clPurple = 0x800080, clTeal = 0x808000, clGray = 0x808080, clSilver = 0xC0C0C0,
        clRed = 0x0000FF, clLime = 0x00FF00, clYellow = 0x00FFFF, clBlue = 0xFF0000, clFuchsia = 0xFF00FF, clAqua = 0xFFFF00,
        clWhite = 0xFFFFFF, clNone = 0x1FFFFFFF, clDefault = 0x20000000, clWindow = unchecked((int)0xFF000005),
        clWindowText = unchecked((int)0xFF000008), clActiveBorder = unchecked((int)0xFF00000A),
        clInactiveBorder = unchecked((int)0xFF00000B), clHighlight = unchecked((int)0xFF00000D),
        clHighlightText = unchecked((int)0xFF00000E), clBtnFace = unchecked((int)0xFF00000F),
        clBtnShadow = unchecked((int)0xFF000010), clBtnHighlight = unchecked((int)0xFF000014),
        clInfoBk = unchecked((int)0xFF000018),
    }
    [Flags] public enum TFontStyles { fsBold = 1, fsItalic = 2, fsUnderline = 4, fsStrikeOut = 8 }
    public enum TFontPitch { fpDefault, fpVariable, fpFixed }
    /// <summary>
    /// Lacks psInsideFrame, which the VCL's TPenStyle has after psClear.
    /// </summary>
    public enum TPenStyle { psSolid, psDash, psDot, psDashDot, psDashDotDot, psClear }
    public enum TBrushStyle { bsSolid, bsClear, bsHorizontal, bsVertical, bsFDiagonal, bsBDiagonal, bsCross, bsDiagCross }
    /// <summary>
    /// Has no values in this stub, unlike the VCL's TPixelFormat, which runs from pfDevice through
    /// pfCustom.
    /// </summary>
    public enum TPixelFormat { }
    public enum TFontCharset : byte { }

    public struct tagRGBQUAD { public byte rgbBlue, rgbGreen, rgbRed, rgbReserved; }
    public struct tagPALETTEENTRY { public byte peRed, peGreen, peBlue, peFlags; }

    /// <summary>The numbers Windows-style handles are: each names a canvas, a font or a region.</summary>
    public static class GdiHandles
    {
        static readonly Dictionary<uint, object> objects = new Dictionary<uint, object>();
        static readonly Dictionary<object, uint> numbers = new Dictionary<object, uint>();
        static uint next = 0x100;
        public static uint Of(object o)
        {
            lock (objects)
            {
                if (numbers.TryGetValue(o, out var h)) return h;
                h = next++;
                objects[h] = o; numbers[o] = h;
                return h;
            }
        }
        public static object Get(uint h) { lock (objects) return objects.TryGetValue(h, out var o) ? o : null; }
        public static void Free(uint h) { lock (objects) if (objects.TryGetValue(h, out var o)) { objects.Remove(h); numbers.Remove(o); } }
    }

    /// <summary>A pen, brush or font: tells OnChange when it changes.</summary>
    public class TGraphicsObject : TPersistentObject, IDisposable
    {
        public TNotifyEvent OnChange;
        protected internal virtual void Changed() => OnChange?.Invoke(this);
        public virtual void Dispose() { }
    }

    public class TFont : TGraphicsObject
    {
        public class __nb539674dc4bf9c96fa2d5bf7 : __na21253d601aa31a4612b438b
        {
            public static readonly __nb539674dc4bf9c96fa2d5bf7 __nb235c1e93c71e7796b98d39c = new __nb539674dc4bf9c96fa2d5bf7();
            public __nb539674dc4bf9c96fa2d5bf7() { FInstanceTypeHandle = typeof(TFont).TypeHandle; }
        }
        string FName = Units.Graphics.DefFontData.Name;
        int FHeight = Units.Graphics.DefFontData.Height;
        TColor FColor = TColor.clWindowText;
        TFontStyles FStyle;
        TFontPitch FPitch;
        TFontCharset FCharset = (TFontCharset)1;
        int FOrientation;
        /// <summary>
        /// Fixed at 96 here, whereas the VCL takes a new font's PixelsPerInch from the screen.
        /// </summary>
        public int PixelsPerInch = 96;
        public TFont() { }
        public string Name { get => FName; set { if (FName != value) { FName = value; Changed(); } } }
        public int Height { get => FHeight; set { if (FHeight != value) { FHeight = value; Changed(); } } }
        public int Size { get => -(int)Math.Round(FHeight * 72.0 / PixelsPerInch); set => Height = -(int)Math.Round(value * PixelsPerInch / 72.0); }
        public TColor Color { get => FColor; set { if (FColor != value) { FColor = value; Changed(); } } }
        public TFontStyles Style { get => FStyle; set { if (FStyle != value) { FStyle = value; Changed(); } } }
        public TFontPitch Pitch { get => FPitch; set { if (FPitch != value) { FPitch = value; Changed(); } } }
        public TFontCharset Charset { get => FCharset; set { if (FCharset != value) { FCharset = value; Changed(); } } }
        /// <summary>The text's angle in tenths of a degree, counter-clockwise (set through a LOGFONT handle).</summary>
        public int Orientation { get => FOrientation; set { if (FOrientation != value) { FOrientation = value; Changed(); } } }
        /// <summary>The font's handle; a handle from CreateFontIndirect makes the font take that LOGFONT's values.</summary>
        public uint Handle
        {
            get => GdiHandles.Of(this);
            set
            {
                var o = GdiHandles.Get(value);
                if (o is tagLOGFONT lf)
                {
                    FName = lf.lfFaceName; FHeight = lf.lfHeight != 0 ? lf.lfHeight : FHeight; FOrientation = lf.lfEscapement;
                    FStyle = (lf.lfWeight >= 700 ? TFontStyles.fsBold : 0) | (lf.lfItalic != 0 ? TFontStyles.fsItalic : 0)
                           | (lf.lfUnderline != 0 ? TFontStyles.fsUnderline : 0) | (lf.lfStrikeOut != 0 ? TFontStyles.fsStrikeOut : 0);
                    Changed();
                }
                else if (o is TFont f) Assign(f);
            }
        }
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TFont f)
            {
                FName = f.FName; FHeight = f.FHeight; FColor = f.FColor; FStyle = f.FStyle; FPitch = f.FPitch; FCharset = f.FCharset; FOrientation = f.FOrientation;
                Changed();
            }
            else base.Assign(Source);
        }
        /// <summary>The System.Drawing font (pixel size), the face falling back to a sans-serif one the system has.</summary>
        internal SD.Font Make()
        {
            FontFamily family;
            try { family = new FontFamily(FName); } catch (ArgumentException) { family = FontFamily.GenericSansSerif; }
            var st = FontStyle.Regular;
            if ((FStyle & TFontStyles.fsBold) != 0) st |= FontStyle.Bold;
            if ((FStyle & TFontStyles.fsItalic) != 0) st |= FontStyle.Italic;
            if ((FStyle & TFontStyles.fsUnderline) != 0) st |= FontStyle.Underline;
            if ((FStyle & TFontStyles.fsStrikeOut) != 0) st |= FontStyle.Strikeout;
            float px = FHeight < 0 ? -FHeight : Math.Max(1, FHeight * 0.8f);
            return new SD.Font(family, Math.Max(1f, px), st, GraphicsUnit.Pixel);
        }
    }

    public class TPen : TGraphicsObject
    {
        TColor FColor = TColor.clBlack; int FWidth = 1; TPenStyle FStyle;
        public TColor Color { get => FColor; set { if (FColor != value) { FColor = value; Changed(); } } }
        public int Width { get => FWidth; set { if (FWidth != value) { FWidth = value; Changed(); } } }
        public TPenStyle Style { get => FStyle; set { if (FStyle != value) { FStyle = value; Changed(); } } }
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TPen p) { FColor = p.FColor; FWidth = p.FWidth; FStyle = p.FStyle; Changed(); }
            else base.Assign(Source);
        }
        internal Pen Make()
        {
            var p = new Pen(Units.Graphics.ToColor(FColor), Math.Max(1, FWidth));
            switch (FStyle)
            {
                case TPenStyle.psDash: p.DashStyle = DashStyle.Dash; break;
                case TPenStyle.psDot: p.DashStyle = DashStyle.Dot; break;
                case TPenStyle.psDashDot: p.DashStyle = DashStyle.DashDot; break;
                case TPenStyle.psDashDotDot: p.DashStyle = DashStyle.DashDotDot; break;
            }
            return p;
        }
    }

    public class TBrush : TGraphicsObject
    {
        TColor FColor = TColor.clWhite; TBrushStyle FStyle;
        /// <summary>
        /// A plain field that TBrush.Make ignores, so fills never use it; in the VCL, setting
        /// Brush.Bitmap makes the brush paint with that bitmap's pattern.
        /// </summary>
        public TBitmap Bitmap;
        public TColor Color { get => FColor; set { if (FColor != value) { FColor = value; if (FStyle == TBrushStyle.bsClear) FStyle = TBrushStyle.bsSolid; Changed(); } } }
        public TBrushStyle Style { get => FStyle; set { if (FStyle != value) { FStyle = value; Changed(); } } }
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TBrush b) { FColor = b.FColor; FStyle = b.FStyle; Bitmap = b.Bitmap; Changed(); }
            else base.Assign(Source);
        }
        internal Brush Make()
        {
            var c = Units.Graphics.ToColor(FColor);
            switch (FStyle)
            {
                case TBrushStyle.bsHorizontal: return new HatchBrush(HatchStyle.Horizontal, c, SD.Color.Transparent);
                case TBrushStyle.bsVertical: return new HatchBrush(HatchStyle.Vertical, c, SD.Color.Transparent);
                case TBrushStyle.bsFDiagonal: return new HatchBrush(HatchStyle.ForwardDiagonal, c, SD.Color.Transparent);
                case TBrushStyle.bsBDiagonal: return new HatchBrush(HatchStyle.BackwardDiagonal, c, SD.Color.Transparent);
                case TBrushStyle.bsCross: return new HatchBrush(HatchStyle.Cross, c, SD.Color.Transparent);
                case TBrushStyle.bsDiagCross: return new HatchBrush(HatchStyle.DiagonalCross, c, SD.Color.Transparent);
                default: return new SolidBrush(c);
            }
        }
    }

    /// <summary>A drawing surface: draws with its Pen, fills with its Brush, writes with its Font.</summary>
    public class TCanvas : TPersistentObject, IDisposable
    {
        TFont FFont = new TFont();
        TPen FPen = new TPen();
        TBrush FBrush = new TBrush();
        public TPoint PenPos;
        public TNotifyEvent OnChange;
        public TNotifyEvent OnChanging;
        internal Region Clip;

        public TCanvas() { }
        /// <summary>The System.Drawing surface: a bitmap's, or the control's being painted.</summary>
        protected internal virtual SD.Graphics GetGraphics() => null;

        public TFont Font { get => FFont; set => FFont.Assign(value); }
        public TPen Pen { get => FPen; set => FPen.Assign(value); }
        public TBrush Brush { get => FBrush; set => FBrush.Assign(value); }
        public uint Handle => GdiHandles.Of(this);

        SD.Graphics G()
        {
            var g = GetGraphics();
            if (g == null) return null;
            g.SmoothingMode = SmoothingMode.None;
            if (Clip != null) g.Clip = Clip; else g.ResetClip();
            return g;
        }
        void Changing() => OnChanging?.Invoke(this);
        void Changed() => OnChange?.Invoke(this);
        void Shape(Action<SD.Graphics, Brush> fill, Action<SD.Graphics, Pen> outline)
        {
            var g = G(); if (g == null) return;
            Changing();
            if (FBrush.Style != TBrushStyle.bsClear) using (var b = FBrush.Make()) fill(g, b);
            if (FPen.Style != TPenStyle.psClear) using (var p = FPen.Make()) outline(g, p);
            Changed();
        }
        static Point[] Pts(TPoint[] Points) { var r = new Point[Points?.Length ?? 0]; for (int i = 0; i < r.Length; i++) r[i] = new Point(Points[i].X, Points[i].Y); return r; }

        public void MoveTo(int X, int Y) { PenPos = new TPoint(X, Y); }
        /// <summary>
        /// LineTo, Polyline and FillRect raise OnChange but never OnChanging, and they raise
        /// OnChange even when nothing is drawn; the VCL raises OnChanging before each of these as
        /// well.
        /// </summary>
        public void LineTo(int X, int Y)
        {
            var g = G();
            if (g != null && FPen.Style != TPenStyle.psClear) using (var p = FPen.Make()) g.DrawLine(p, PenPos.X, PenPos.Y, X, Y);
            PenPos = new TPoint(X, Y);
            Changed();
        }
        public void Polyline(TPoint[] Points)
        {
            var g = G(); var pts = Pts(Points);
            if (g != null && pts.Length > 1 && FPen.Style != TPenStyle.psClear) using (var p = FPen.Make()) g.DrawLines(p, pts);
            Changed();
        }
        public void Polygon(TPoint[] Points)
        {
            var pts = Pts(Points);
            if (pts.Length < 2) return;
            Shape((g, b) => g.FillPolygon(b, pts), (g, p) => g.DrawPolygon(p, pts));
        }
        public void Rectangle(int X1, int Y1, int X2, int Y2) =>
            Shape((g, b) => g.FillRectangle(b, Math.Min(X1, X2), Math.Min(Y1, Y2), Math.Abs(X2 - X1), Math.Abs(Y2 - Y1)),
                  (g, p) => g.DrawRectangle(p, Math.Min(X1, X2), Math.Min(Y1, Y2), Math.Max(0, Math.Abs(X2 - X1) - 1), Math.Max(0, Math.Abs(Y2 - Y1) - 1)));
        public void Rectangle(TRect Rect) => Rectangle(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
        public void FillRect(TRect Rect)
        {
            var g = G();
            if (g != null && FBrush.Style != TBrushStyle.bsClear)
                using (var b = FBrush.Make()) g.FillRectangle(b, Math.Min(Rect.Left, Rect.Right), Math.Min(Rect.Top, Rect.Bottom), Math.Abs(Rect.Right - Rect.Left), Math.Abs(Rect.Bottom - Rect.Top));
            Changed();
        }
        public void DrawFocusRect(TRect Rect)
        {
            // Draws black dotted lines over the surface, so a second call with the same rectangle
            // does not erase the first; the Windows focus rectangle that the VCL draws is XOR-ed,
            // and drawing it twice removes it.
            var g = G();
            if (g != null) using (var p = new Pen(SD.Color.Black) { DashStyle = DashStyle.Dot }) g.DrawRectangle(p, Rect.Left, Rect.Top, Rect.Right - Rect.Left - 1, Rect.Bottom - Rect.Top - 1);
        }
        public void RoundRect(int X1, int Y1, int X2, int Y2, int X3, int Y3)
        {
            GraphicsPath Path(int shrink)
            {
                var path = new GraphicsPath();
                int w = X2 - X1 - shrink, h = Y2 - Y1 - shrink, rx = Math.Max(1, Math.Min(X3, w)), ry = Math.Max(1, Math.Min(Y3, h));
                path.AddArc(X1, Y1, rx, ry, 180, 90);
                path.AddArc(X1 + w - rx, Y1, rx, ry, 270, 90);
                path.AddArc(X1 + w - rx, Y1 + h - ry, rx, ry, 0, 90);
                path.AddArc(X1, Y1 + h - ry, rx, ry, 90, 90);
                path.CloseFigure();
                return path;
            }
            Shape((g, b) => { using (var p = Path(0)) g.FillPath(b, p); }, (g, p) => { using (var q = Path(1)) g.DrawPath(p, q); });
        }
        public void Ellipse(int X1, int Y1, int X2, int Y2) =>
            Shape((g, b) => g.FillEllipse(b, X1, Y1, X2 - X1, Y2 - Y1), (g, p) => g.DrawEllipse(p, X1, Y1, X2 - X1 - 1, Y2 - Y1 - 1));
        public void Ellipse(TRect Rect) => Ellipse(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);

        /// <summary>The angles (System.Drawing's, clockwise) of the arc from (X3,Y3) counter-clockwise to (X4,Y4).</summary>
        static void Angles(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4, out float start, out float sweep)
        {
            double cx = (X1 + X2) / 2.0, cy = (Y1 + Y2) / 2.0;
            double a3 = Math.Atan2(Y3 - cy, X3 - cx) * 180 / Math.PI, a4 = Math.Atan2(Y4 - cy, X4 - cx) * 180 / Math.PI;
            double s = ((a3 - a4) % 360 + 360) % 360;
            start = (float)a3; sweep = -(float)(s == 0 ? 360 : s);
        }
        public void Pie(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4)
        {
            Angles(X1, Y1, X2, Y2, X3, Y3, X4, Y4, out var start, out var sweep);
            if (X2 - X1 < 1 || Y2 - Y1 < 1) return;
            Shape((g, b) => g.FillPie(b, X1, Y1, X2 - X1, Y2 - Y1, start, sweep), (g, p) => g.DrawPie(p, X1, Y1, X2 - X1 - 1, Y2 - Y1 - 1, start, sweep));
        }
        public void Chord(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4)
        {
            Angles(X1, Y1, X2, Y2, X3, Y3, X4, Y4, out var start, out var sweep);
            if (X2 - X1 < 1 || Y2 - Y1 < 1) return;
            GraphicsPath Path() { var path = new GraphicsPath(); path.AddArc(X1, Y1, X2 - X1, Y2 - Y1, start, sweep); path.CloseFigure(); return path; }
            Shape((g, b) => { using (var p = Path()) g.FillPath(b, p); }, (g, p) => { using (var q = Path()) g.DrawPath(p, q); });
        }

        // ---- text ----
        static readonly StringFormat format = MakeFormat();
        static StringFormat MakeFormat() { var f = (StringFormat)StringFormat.GenericTypographic.Clone(); f.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap; return f; }
        static readonly Bitmap measureBitmap = new Bitmap(1, 1);
        internal static SD.Graphics Measurer = SD.Graphics.FromImage(measureBitmap);
        public TSize TextExtent(string Text)
        {
            var g = GetGraphics() ?? Measurer;
            using (var f = FFont.Make())
            {
                var s = string.IsNullOrEmpty(Text) ? SizeF.Empty : g.MeasureString(Text, f, PointF.Empty, format);
                return new TSize((int)Math.Ceiling(s.Width), (int)Math.Ceiling(f.GetHeight(g)));
            }
        }
        public int TextWidth(string Text) => TextExtent(Text).cx;
        public int TextHeight(string Text) => TextExtent(Text).cy;
        /// <summary>Writes Text with its top-left at (X, Y), on the brush colour unless the brush is clear; turned by Font.Orientation.</summary>
        public void TextOut(int X, int Y, string Text)
        {
            var g = G();
            if (g == null || string.IsNullOrEmpty(Text)) { PenPos = new TPoint(X + TextWidth(Text), Y); return; }
            Changing();
            var size = TextExtent(Text);
            var state = g.Save();
            g.TranslateTransform(X, Y);
            if (FFont.Orientation != 0) g.RotateTransform(-FFont.Orientation / 10f);
            if (FBrush.Style != TBrushStyle.bsClear) using (var b = new SolidBrush(Units.Graphics.ToColor(FBrush.Color))) g.FillRectangle(b, 0, 0, size.cx, size.cy);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            using (var f = FFont.Make()) using (var b = new SolidBrush(Units.Graphics.ToColor(FFont.Color))) g.DrawString(Text, f, b, 0, 0, format);
            g.Restore(state);
            PenPos = new TPoint(X + size.cx, Y);
            Changed();
        }
        /// <summary>Writes Text at (X, Y) clipped to Rect, filling Rect with the brush first.</summary>
        public void TextRect(TRect Rect, int X, int Y, string Text)
        {
            var g = G(); if (g == null) return;
            var r = new Rectangle(Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top);
            if (FBrush.Style != TBrushStyle.bsClear) using (var b = FBrush.Make()) g.FillRectangle(b, r);
            var old = Clip; Clip = new Region(r);
            var bs = FBrush.Style; FBrush.Style = TBrushStyle.bsClear;
            try { TextOut(X, Y, Text); } finally { FBrush.Style = bs; Clip = old; }
        }

        // ---- images ----
        public void Draw(int X, int Y, TGraphic Graphic)
        {
            if (Graphic == null || Graphic.Empty) return;
            StretchDraw(new TRect(X, Y, X + Graphic.Width, Y + Graphic.Height), Graphic);
        }
        public void StretchDraw(TRect Rect, TGraphic Graphic)
        {
            var g = G();
            if (g == null || Graphic == null || Graphic.Empty) return;
            Changing();
            Graphic.Draw(this, Rect);
            Changed();
        }
        internal void DrawImage(Image img, TRect Rect, bool transparent, TColor transparentColor)
        {
            var g = G(); if (g == null) return;
            var dest = new Rectangle(Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top);
            if (!transparent) { g.DrawImage(img, dest); return; }
            using (var attrs = new ImageAttributes())
            {
                var c = Units.Graphics.ToColor(transparentColor);
                attrs.SetColorKey(c, c);
                g.DrawImage(img, dest, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attrs);
            }
        }
        public virtual void Dispose() { }
    }

    /// <summary>A picture: bitmap, icon or metafile.</summary>
    public abstract class TGraphic : TPersistentObject, IDisposable
    {
        public TNotifyEvent OnChange;
        bool FTransparent;
        protected internal virtual void Changed(object Sender) => OnChange?.Invoke(this);
        protected internal abstract void Draw(TCanvas ACanvas, TRect Rect);
        public abstract int Width { get; set; }
        public abstract int Height { get; set; }
        public abstract bool Empty { get; }
        public virtual bool Transparent { get => FTransparent; set { FTransparent = value; Changed(this); } }
        public abstract void SaveToFile(string FileName);
        public virtual void Dispose() { }
    }

    /// <summary>A bitmap in memory (System.Drawing), with its own Canvas.</summary>
    public class TBitmap : TGraphic
    {
        internal Bitmap FImage;
        SD.Graphics FGraphics;
        TBitmapCanvas FCanvas;
        public TBitmap() { }
        public TBitmap(int Width, int Height) { SetSize(Width, Height); }
        class TBitmapCanvas : TCanvas
        {
            readonly TBitmap owner;
            public TBitmapCanvas(TBitmap owner) { this.owner = owner; }
            protected internal override SD.Graphics GetGraphics()
            {
                if (owner.FImage == null) return null;
                return owner.FGraphics ?? (owner.FGraphics = SD.Graphics.FromImage(owner.FImage));
            }
        }
        public TCanvas Canvas => FCanvas ?? (FCanvas = new TBitmapCanvas(this));
        public void SetSize(int AWidth, int AHeight)
        {
            if (FImage != null && FImage.Width == AWidth && FImage.Height == AHeight) return;
            var old = FImage;
            FGraphics?.Dispose(); FGraphics = null;
            FImage = AWidth > 0 && AHeight > 0 ? new Bitmap(AWidth, AHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb) : null;
            if (FImage != null)
                using (var g = SD.Graphics.FromImage(FImage))
                {
                    g.Clear(SD.Color.White);
                    if (old != null) g.DrawImageUnscaled(old, 0, 0);
                }
            old?.Dispose();
            Changed(this);
        }
        public override int Width { get => FImage?.Width ?? 0; set => SetSize(value, Height); }
        public override int Height { get => FImage?.Height ?? 0; set => SetSize(Width, value); }
        public override bool Empty => FImage == null;
        protected internal override void Draw(TCanvas ACanvas, TRect Rect)
        {
            FGraphics?.Flush();
            // a transparent bitmap leaves out the colour of its bottom-left pixel
            ACanvas.DrawImage(FImage, Rect, Transparent, FImage == null ? TColor.clDefault : FromColor(FImage.GetPixel(0, FImage.Height - 1)));
        }
        static TColor FromColor(SD.Color c) => (TColor)(c.R | c.G << 8 | c.B << 16);
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TBitmap b)
            {
                SetSize(0, 0);
                if (b.FImage != null) { b.FGraphics?.Flush(); SetSize(b.Width, b.Height); using (var g = SD.Graphics.FromImage(FImage)) g.DrawImageUnscaled(b.FImage, 0, 0); }
                Transparent = b.Transparent;
                Changed(this);
            }
            else if (Source is TGraphic gr && !gr.Empty) { SetSize(gr.Width, gr.Height); Canvas.Draw(0, 0, gr); }
            else base.Assign(Source);
        }
        /// <summary>Saves as PNG when the name ends in .png, else as a BMP.</summary>
        public override void SaveToFile(string FileName)
        {
            FGraphics?.Flush();
            if (FImage == null) return;
            // Writes PNG when the name ends in .png; the VCL's TBitmap.SaveToFile always writes a
            // BMP, whatever the extension.
            FImage.Save(FileName, FileName.EndsWith(".png", StringComparison.OrdinalIgnoreCase) ? ImageFormat.Png : ImageFormat.Bmp);
        }
        public override void Dispose() { FGraphics?.Dispose(); FGraphics = null; FImage?.Dispose(); FImage = null; }
    }

    /// <summary>An icon, kept as its bitmap.</summary>
    public class TIcon : TBitmap { }

    /// <summary>A metafile, kept as the bitmap drawn on it.</summary>
    public class TMetafile : TBitmap { }

    /// <summary>Holds one graphic of any kind.</summary>
    public class TPicture : TPersistentObject, IDisposable
    {
        TGraphic FGraphic;
        public TNotifyEvent OnChange;
        void Changed(object Sender) => OnChange?.Invoke(this);
        public TGraphic Graphic
        {
            get => FGraphic;
            set
            {
                if (value == FGraphic) return;
                TGraphic g = null;
                if (value != null) { g = (TGraphic)Activator.CreateInstance(value.GetType()); g.Assign(value); g.OnChange = Changed; }
                FGraphic?.Dispose();
                FGraphic = g;
                Changed(this);
            }
        }
        public int Width => FGraphic?.Width ?? 0;
        public int Height => FGraphic?.Height ?? 0;
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source == null) Graphic = null;
            else if (Source is TPicture p) Graphic = p.Graphic;
            else if (Source is TGraphic g) Graphic = g;
            else base.Assign(Source);
        }
        public virtual void Dispose() { FGraphic?.Dispose(); FGraphic = null; }
    }
}

namespace Borland.Vcl.Units
{
    public class Graphics
    {
        /// <summary>The default font's face and height.</summary>
        public class TFontData { public string Name; public int Height; }
        public static readonly TFontData DefFontData = new TFontData { Name = "Tahoma", Height = -11 };

        public static TColor clBlack => TColor.clBlack;
        public static TColor clBtnFace => TColor.clBtnFace;
        public static TColor clBtnHighlight => TColor.clBtnHighlight;
        public static TColor clBtnShadow => TColor.clBtnShadow;

        static readonly Dictionary<int, int> systemColors = new Dictionary<int, int>
        {
            { 0, 0xC8C8C8 }, { 1, 0x000000 }, { 2, 0xD1B499 }, { 3, 0xDBCDBF }, { 4, 0xF0F0F0 }, { 5, 0xFFFFFF }, { 6, 0x646464 },
            { 7, 0x000000 }, { 8, 0x000000 }, { 9, 0x000000 }, { 10, 0xB4B4B4 }, { 11, 0xFCF7F4 }, { 12, 0xABABAB }, { 13, 0xFF9933 },
            { 14, 0xFFFFFF }, { 15, 0xF0F0F0 }, { 16, 0xA0A0A0 }, { 17, 0x6D6D6D }, { 18, 0x000000 }, { 19, 0x000000 }, { 20, 0xFFFFFF },
            { 21, 0x696969 }, { 22, 0xE3E3E3 }, { 23, 0x000000 }, { 24, 0xE1FFFF },
        };
        /// <summary>The 0x00BBGGRR value of a colour; system colours take their usual Windows values.</summary>
        public static int ColorToRGB(TColor Color)
        {
            int c = (int)Color;
            // Takes system colours from this fixed table; the VCL asks Windows through
            // GetSysColor, so its values follow the user's settings.
            if (c < 0) return systemColors.TryGetValue(c & 0xFF, out var v) ? v : 0;
            if (Color == TColor.clNone || Color == TColor.clDefault) return 0xFFFFFF;
            // Masks the value to 24 bits, and turns clNone and clDefault into white; the VCL's
            // ColorToRGB returns any non-negative colour unchanged.
            return c & 0xFFFFFF;
        }
        internal static SD.Color ToColor(TColor Color)
        {
            int c = ColorToRGB(Color);
            return SD.Color.FromArgb(c & 0xFF, (c >> 8) & 0xFF, (c >> 16) & 0xFF);
        }
    }
}
