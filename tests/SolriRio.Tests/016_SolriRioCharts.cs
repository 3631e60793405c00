using System;
using System.IO;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Charts;
using SolriRio.Charts.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
using Xunit;
using SD = System.Drawing;
using Math = System.Math;

namespace SolriRio.Tests
{
    public class Charts016Tests
    {
        static TRSChartPanel NewPanel()
        {
            var p = new TRSChartPanel(null) { Width = 400, Height = 300 };
            p.Gradient.Visible = false;
            p.Legend.Visible = false;
            return p;
        }

        // Paints the panel through PaintTo onto a TBitmap and reads its pixels back (ARGB, [x, y]).
        static int[,] Paint(TRSChartPanel p)
        {
            string file = Path.GetTempFileName() + ".png";
            using (var bmp = new TBitmap(p.Width, p.Height))
            {
                p.PaintTo(bmp.Canvas, 0, 0);
                bmp.SaveToFile(file);
            }
            try
            {
                using (var b = new SD.Bitmap(file))
                {
                    var px = new int[b.Width, b.Height];
                    for (int x = 0; x < b.Width; x++)
                        for (int y = 0; y < b.Height; y++) px[x, y] = b.GetPixel(x, y).ToArgb();
                    return px;
                }
            }
            finally { File.Delete(file); }
        }

        static SD.Color C(TColor c) => SD.Color.FromArgb(((int)c) & 0xFF, ((int)c >> 8) & 0xFF, ((int)c >> 16) & 0xFF);

        // Counts the pixels of colour c inside r.
        static int Count(int[,] b, TRect r, TColor c)
        {
            var want = C(c).ToArgb();
            int n = 0;
            for (int x = Math.Max(r.Left, 0); x < Math.Min(r.Right, b.GetLength(0)); x++)
                for (int y = Math.Max(r.Top, 0); y < Math.Min(r.Bottom, b.GetLength(1)); y++)
                    if (b[x, y] == want) n++;
            return n;
        }

        // Counts the dark pixels inside r: black lines and the (smoothed) black text.
        static int Dark(int[,] b, TRect r)
        {
            int n = 0;
            for (int x = Math.Max(r.Left, 0); x < Math.Min(r.Right, b.GetLength(0)); x++)
                for (int y = Math.Max(r.Top, 0); y < Math.Min(r.Bottom, b.GetLength(1)); y++)
                    if (((b[x, y] >> 16) & 0xFF) < 0x60 && ((b[x, y] >> 8) & 0xFF) < 0x60 && (b[x, y] & 0xFF) < 0x60) n++;
            return n;
        }

        static TRect Around(int x, int y, int d = 3) => Types.Rect(x - d, y - d, x + d + 1, y + d + 1);

        static int X(TRSChartPanel p, double v) => p.BottomAxis.AxisToPixel(v, p.ChartRect);
        static int Y(TRSChartPanel p, double v) => p.LeftAxis.AxisToPixel(v, p.ChartRect);

        // Job 53: the panel lays out header, axes and plot area and paints the charts inside the plot rect only.
        [Fact]
        public void PanelPaintsHeaderAxesAndChartInsidePlotRect()
        {
            var p = NewPanel();
            p.Header.Text = "Title";
            var c = new TRSLineChart(p) { Parent = p };
            c.Pen.Color = TColor.clRed;
            for (int i = 0; i <= 10; i++) c.Values.Add(i, i * 10, "", (TColor)(-1));
            var b = Paint(p);
            var r = p.ChartRect;
            Assert.True(r.Top >= p.Header.Height && r.Left > 0 && r.Bottom < 300, "plot rect leaves room for header and axes");
            Assert.True(Count(b, r, TColor.clRed) > 50);
            Assert.Equal(0, Count(b, Types.Rect(0, 0, 400, r.Top - 1), TColor.clRed));
            Assert.True(Count(b, Types.Rect(0, 0, 400, r.Top), TColor.clBlue) > 0, "header text in the header colour");
        }

        // Job 53: a bound set by hand turns its automatic option off, even when it equals the field; the
        // header keeps at least one line of its font (Font.Height is negative, a character height).
        [Fact]
        public void HandSetAxisBoundsAndHeaderHeight()
        {
            var p = NewPanel();
            var c = new TRSPointChart(p) { Parent = p };
            c.Values.Add(0, 1, "", (TColor)(-1));
            c.Values.Add(1, 2, "", (TColor)(-1));
            p.LeftAxis.Maximum = 3;
            p.LeftAxis.Minimum = 0;
            Paint(p);
            Assert.Equal(0, p.LeftAxis.Minimum);
            Assert.Equal(3, p.LeftAxis.Maximum);
            Assert.Equal((TAxisOptions)0, p.LeftAxis.Options & TAxisOptions.axAutomaticMinimum);
            Assert.True(p.Header.Font.Height < 0);
            foreach (int h in new[] { 4, -20 })
            {
                p.Header.Height = h;
                Assert.Equal(-p.Header.Font.Height, p.Header.Height);
            }
        }

        // Jobs 53 and 54: a window under 1 wide still gets labels on both axes and a grid between them.
        [Fact]
        public void AxisLabelsAndGridUnderAStepOfOne()
        {
            var p = NewPanel();
            var c = new TRSLineChart(p) { Parent = p };
            c.Pen.Color = TColor.clRed;
            c.Values.Add(0.12, 0.12, "", (TColor)(-1));
            c.Values.Add(0.81, 0.81, "", (TColor)(-1));
            p.LeftAxis.Grid.Visible = false;
            var b = Paint(p);
            var r = p.ChartRect;
            Assert.True(Dark(b, Types.Rect(0, r.Top, r.Left - 6, r.Bottom)) > 5, "left axis labels");
            Assert.True(Dark(b, Types.Rect(r.Left, r.Bottom + 6, r.Right, 300)) > 5, "bottom axis labels");
            Assert.True(Dark(b, Types.Rect(X(p, 0.45), r.Top + 2, X(p, 0.55), r.Bottom - 2)) > 10, "vertical grid lines");
        }

        // Job 54: a left drag zooms the axes, a pan moves the zoom window, a right-to-left drag unzooms.
        [Fact]
        public void MouseZoomPanAndUnzoom()
        {
            var p = NewPanel();
            var c = new TRSLineChart(p) { Parent = p };
            for (int i = 0; i <= 10; i++) c.Values.Add(i, i * 10, "", (TColor)(-1));
            Paint(p);
            int x1 = X(p, 2), x2 = X(p, 6);
            p.Perform(Messages.WM_LBUTTONDOWN, 1, (Y(p, 80) << 16) | x1);
            p.Perform(Messages.WM_MOUSEMOVE, 1, (Y(p, 20) << 16) | x2);
            p.Perform(Messages.WM_LBUTTONUP, 0, (Y(p, 20) << 16) | x2);
            Assert.True(p.BottomAxis.Zooming);
            Assert.InRange(p.BottomAxis.ZoomMinimum, 1.8, 2.2);
            Assert.InRange(p.BottomAxis.ZoomMaximum, 5.8, 6.2);
            p.Pan(1.0, 0.0);
            Assert.InRange(p.BottomAxis.ZoomMinimum, 2.8, 3.2);
            p.Perform(Messages.WM_LBUTTONDOWN, 1, (100 << 16) | 300);
            p.Perform(Messages.WM_LBUTTONUP, 0, (150 << 16) | 100);
            Assert.False(p.BottomAxis.Zooming);
            Assert.Equal(0, p.BottomAxis.ZoomMinimum);
            p.Zoom(RSGraphics.RSRect(3, 80, 8, 20));
            Assert.Equal(20, p.LeftAxis.ZoomMinimum);
            Assert.Equal(80, p.LeftAxis.ZoomMaximum);
            // A pan wider than the zoom window moves the window and keeps its width.
            p.Zoom(RSGraphics.RSRect(1, 80, 2, 20));
            p.Pan(5.0, 0.0);
            Assert.Equal(6, p.BottomAxis.ZoomMinimum, 6);
            Assert.Equal(7, p.BottomAxis.ZoomMaximum, 6);
        }

        // Job 54: a Ctrl drag selects the values inside the box, a second one toggles them off, and both
        // leave the values outside the box as they were, as a deselect does; a move with no button down is
        // the hover pass: the chart's cursor over a value, the default one elsewhere.
        [Fact]
        public void MouseSelectionAndHover()
        {
            var p = NewPanel();
            p.UserActions |= TChartUserActions.cuaSelection;
            var c = new TRSPointChart(p) { Parent = p, Cursor = TCursor.crHandPoint };
            for (int i = 0; i <= 10; i++) c.Values.Add(i, i * 10, "", (TColor)(-1));
            Paint(p);
            Action<double, double> drag = (lo, hi) =>
            {
                int lp = (Y(p, lo * 10) << 16) | X(p, lo), rp = (Y(p, hi * 10) << 16) | X(p, hi);
                p.Perform(Messages.WM_LBUTTONDOWN, 1 | 8, lp);
                p.Perform(Messages.WM_MOUSEMOVE, 1 | 8, rp);
                p.Perform(Messages.WM_LBUTTONUP, 8, rp);
            };
            drag(2.5, 5.5);
            Assert.Equal(3, c.Values.SelCount);
            drag(6.5, 8.5);
            Assert.Equal(5, c.Values.SelCount);
            drag(2.5, 5.5);
            Assert.Equal(2, c.Values.SelCount);
            Assert.True(c.Values[7].Selected && c.Values[8].Selected);
            c.Values.SelectAll();
            p.Select(Types.Rect(X(p, 2.5), Y(p, 55), X(p, 5.5), Y(p, 25)), TRSChartSelectionAction.csaDeselect);
            Assert.Equal(8, c.Values.SelCount);
            Assert.False(c.Values[4].Selected);
            Forms.Screen.Cursor = TCursor.crCross;
            p.Perform(Messages.WM_MOUSEMOVE, 0, (Y(p, 30) << 16) | X(p, 3));
            Assert.Equal(TCursor.crHandPoint, Forms.Screen.Cursor);
            p.Perform(Messages.WM_MOUSEMOVE, 0, (Y(p, 80) << 16) | X(p, 3));
            Assert.Equal(TCursor.crDefault, Forms.Screen.Cursor);
        }

        // A panel whose bottom (or left) axis is logarithmic with log cycles, with a red line through (x(i), y(i))
        // for i in 0..n; only the log axis draws its grid.
        static TRSChartPanel LogPanel(bool left, int n, Func<int, double> x, Func<int, double> y)
        {
            var p = NewPanel();
            var axis = left ? p.LeftAxis : p.BottomAxis;
            axis.Options |= TAxisOptions.axLogarithmic;
            axis.LogCycles = true;
            (left ? p.BottomAxis : p.LeftAxis).Grid.Visible = false;
            var c = new TRSLineChart(p) { Parent = p };
            c.Pen.Color = TColor.clRed;
            for (int i = 0; i <= n; i++) c.Values.Add(x(i), y(i), "", (TColor)(-1));
            return p;
        }

        // Job 55: with log cycles each decade takes the same share of the axis, rising on a vertical one; the
        // grid fills each decade across the plot and the labels stand on the decades; a pixel maps back to the
        // value drawn there.
        [Fact]
        public void LogCyclesMapDecadesEvenly()
        {
            var p = LogPanel(false, 4, i => Math.Pow(10, i + 2), i => i);
            var b = Paint(p);
            var r = p.ChartRect;
            int e1 = X(p, 1000) - X(p, 100), e2 = X(p, 1e4) - X(p, 1000), e4 = X(p, 1e6) - X(p, 1e5);
            Assert.True(e1 > 50);
            Assert.InRange(e2, e1 - 2, e1 + 2);
            Assert.InRange(e4, e1 - 2, e1 + 2);
            Assert.True(Dark(b, Types.Rect(X(p, 5500), r.Top + 2, X(p, 9000), r.Bottom - 10)) > 10, "grid inside a decade");
            Assert.True(Dark(b, Types.Rect(X(p, 1000) - 15, r.Bottom + 6, X(p, 1000) + 16, 300)) > 5, "label on a decade");

            p = LogPanel(true, 3, i => i, i => Math.Pow(10, i - 5));
            b = Paint(p);
            r = p.ChartRect;
            int f1 = Y(p, 1e-4) - Y(p, 1e-5), f3 = Y(p, 0.01) - Y(p, 0.001);
            Assert.True(f1 < -20);
            Assert.InRange(f3, f1 - 2, f1 + 2);
            Assert.InRange(p.LeftAxis.PixelToAxis(Y(p, 0.003), r), 0.0025, 0.0035);
            Assert.True(Dark(b, Types.Rect(r.Right - 30, Y(p, 0.008), r.Right - 5, Y(p, 0.0015))) > 3, "grid across the plot");
        }

        // Job 55: zoomed inside its decades (1..1e5 to 295..3928), a log-cycle axis maps every pixel of the plot
        // onto the window in order, and a value beyond the window lies beyond the plot: the line leaves it.
        [Fact]
        public void ZoomedLogCyclesKeepTheWindow()
        {
            double[] v = { 1, 10, 100, 1000, 1e4, 3e4, 1e5 };
            foreach (bool left in new[] { true, false })
            {
                var p = LogPanel(left, 6, i => left ? i : v[i], i => left ? v[i] : i);
                var axis = left ? p.LeftAxis : p.BottomAxis;
                axis.Zoom(left ? RSGraphics.RSRect(0, 295, 6, 3928) : RSGraphics.RSRect(295, 0, 3928, 6));
                var b = Paint(p);
                var r = p.ChartRect;
                int from = left ? r.Bottom : r.Left, to = left ? r.Top : r.Right, d = left ? -1 : 1;
                double last = axis.ZoomMinimum;
                for (int px = from; px != to + d; px += d)
                {
                    double val = axis.PixelToAxis(px, r);
                    Assert.InRange(val, last, axis.ZoomMaximum);
                    Assert.InRange(axis.AxisToPixel(val, r), px - 1, px + 1);
                    last = val;
                }
                Assert.True(left ? axis.AxisToPixel(3e4, r) < r.Top : axis.AxisToPixel(3e4, r) > r.Right, "beyond the plot");
                if (left) Assert.Equal(0, Count(b, Types.Rect(X(p, 4.3), r.Top, r.Right, r.Bottom), TColor.clRed));
            }
        }

        // Job 56: the line is drawn in the pen colour, the area below it filled with the chart colour.
        [Fact]
        public void LineAndAreaCharts()
        {
            var p = NewPanel();
            var area = new TRSAreaChart(p) { Parent = p, Color = TColor.clGreen };
            var line = new TRSLineChart(p) { Parent = p };
            line.Pen.Color = TColor.clRed;
            for (int i = 0; i <= 4; i++)
            {
                area.Values.Add(i, i == 0 ? 0 : 50, "", (TColor)(-1));
                line.Values.Add(i, 100, "", (TColor)(-1));
            }
            var b = Paint(p);
            Assert.True(Count(b, Around(X(p, 2), Y(p, 25)), TColor.clGreen) > 20, "area filled below its line");
            Assert.Equal(0, Count(b, Around(X(p, 2), Y(p, 75)), TColor.clGreen));
            Assert.True(Count(b, Around(X(p, 2.5), Y(p, 100)), TColor.clRed) > 0, "line at its value");
            // Values added by Y alone come after the last one; a sorted lookup finds each X at its index.
            var byY = new TRSLineChart(null);
            foreach (var y in new[] { 5.0, 9, 3, 7 }) byY.Values.Add(y, "", (TColor)(-1));
            for (int i = 0; i < 4; i++) Assert.Equal(i, byY.Values[i].X);
            byY.Values.Delete(0);
            byY.Values.Delete(1);
            byY.Values.Sorted = true;
            Assert.Equal(new[] { 0, 1 }, new[] { byY.Values.IndexOf(1), byY.Values.IndexOf(3) });
        }

        // Job 56: a hidden value gets no label and no line or area to or from it; the others keep theirs.
        [Fact]
        public void HiddenValueHasNoLabelNorSegments()
        {
            var p = NewPanel();
            p.LeftAxis.Grid.Visible = false;
            p.BottomAxis.Grid.Visible = false;
            var area = new TRSAreaChart(p) { Parent = p, Color = TColor.clGreen };
            var line = new TRSLineChart(p) { Parent = p };
            line.Pen.Color = TColor.clRed;
            line.Options |= TChartOptions.coLabelEachPoint;
            double[] y = { 10, 70, 40, 55, 20 };
            for (int i = 0; i < 5; i++)
            {
                area.Values.Add(i, y[i] / 2, "", (TColor)(-1));
                line.Values.Add(i, y[i], i == 2 ? "GONE" : "SEEN", (TColor)(-1));
            }
            area.Values[2].Visible = false;
            line.Values[2].Visible = false;
            var b = Paint(p);
            Assert.True(Count(b, Around(X(p, 0.5), Y(p, 40)), TColor.clRed) > 0, "a segment between shown values");
            Assert.Equal(0, Count(b, Around(X(p, 1.5), Y(p, 55)), TColor.clRed));
            Assert.Equal(0, Count(b, Around(X(p, 2.5), Y(p, 47.5)), TColor.clRed));
            Assert.True(Count(b, Around(X(p, 0.5), Y(p, 12)), TColor.clGreen) > 20, "area between shown values");
            Assert.Equal(0, Count(b, Around(X(p, 2.5), Y(p, 12)), TColor.clGreen));
            Assert.Equal(0, Dark(b, Types.Rect(X(p, 2) - 20, Y(p, 40) - 30, X(p, 2) + 20, Y(p, 40) - 6)));
            Assert.True(Dark(b, Types.Rect(X(p, 3) - 20, Y(p, 55) - 30, X(p, 3) + 20, Y(p, 55) - 6)) > 3, "label of a shown value");
        }

        // Jobs 56 and 54: a curved line skips a hidden value and its label, and paints when zoomed.
        [Fact]
        public void CurvedLineSkipsHiddenValueAndPaintsZoomed()
        {
            var p = NewPanel();
            p.LeftAxis.Grid.Visible = false;
            p.BottomAxis.Grid.Visible = false;
            var line = new TRSLineChart(p) { Parent = p, LineStyle = TLineChartStyle.lsCurveInterpolation };
            line.Pen.Color = TColor.clRed;
            line.Options |= TChartOptions.coLabelEachPoint;
            double[] y = { 10, 20, 30, 90, 30, 20, 10, 20 };
            for (int i = 0; i < 8; i++) line.Values.Add(i, y[i], i == 3 ? "GONE" : "SEEN", (TColor)(-1));
            line.Values[3].Visible = false;
            var b = Paint(p);
            Assert.True(Count(b, Around(X(p, 2), Y(p, 30)), TColor.clRed) > 0, "the curve through shown values");
            Assert.Equal(0, Count(b, Around(X(p, 3), Y(p, 90), 8), TColor.clRed));
            Assert.Equal(0, Dark(b, Types.Rect(X(p, 3) - 20, Y(p, 90) - 30, X(p, 3) + 20, Y(p, 90) - 6)));
            p.Zoom(RSGraphics.RSRect(3, 100, 6, 0));
            b = Paint(p);
            Assert.True(Count(b, Around(X(p, 5), Y(p, 20)), TColor.clRed) > 0, "the zoomed curve");
        }

        // Job 57: a point chart draws a marker at each value.
        [Fact]
        public void PointChartDrawsMarkers()
        {
            var p = NewPanel();
            var c = new TRSPointChart(p) { Parent = p };
            c.Color = TColor.clLime;
            c.Values.Add(0, 0, "", (TColor)(-1));
            c.Values.Add(5, 50, "", (TColor)(-1));
            c.Values.Add(10, 100, "", (TColor)(-1));
            var b = Paint(p);
            Assert.True(Count(b, Around(X(p, 5), Y(p, 50)), TColor.clLime) > 0);
            Assert.Equal(0, Count(b, Around(X(p, 5), Y(p, 80)), TColor.clLime));
        }

        // Job 58: bars rise from the origin to their value, in the value's colour.
        [Fact]
        public void BarChartDrawsBarsToTheirValues()
        {
            var p = NewPanel();
            var c = new TRSBarChart(p) { Parent = p };
            c.Values.Add(10, "a", TColor.clRed, -1);
            c.Values.Add(40, "WWWWWWWWWWWW", TColor.clBlue, -1);
            var b = Paint(p);
            Assert.True(Count(b, Around(X(p, 1), Y(p, 30)), TColor.clBlue) > 20);
            Assert.True(Count(b, Around(X(p, 0), Y(p, 5)), TColor.clRed) > 20);
            Assert.Equal(0, Count(b, Around(X(p, 0), Y(p, 30)), TColor.clRed));
            // Automatic labels: the captions go to the category (bottom) axis, one per bar, values to the left one.
            Assert.True(p.ChartRect.Left < 60, "no caption on the value axis");
            Assert.True(Dark(b, Types.Rect(X(p, 1) + 40, p.ChartRect.Bottom + 4, X(p, 1) + 56, 300)) > 3, "caption under its bar");
            Assert.Equal(0, Dark(b, Types.Rect(X(p, 0.5) - 3, p.ChartRect.Bottom + 4, X(p, 0.5) + 4, 300)));
        }

        // Job 58 (with 54): hover and a Ctrl drag hit a bar inside its rectangle, vertical or horizontal, and
        // not the empty space beside it.
        [Fact]
        public void BarHoverAndSelectionHitTheBar()
        {
            foreach (var o in new[] { TBarOrientation.boVertical, TBarOrientation.boHorizontal })
            {
                var p = NewPanel();
                p.UserActions |= TChartUserActions.cuaSelection;
                var c = new TRSBarChart(p) { Parent = p, Orientation = o, Cursor = TCursor.crHandPoint };
                foreach (var v in new[] { 0.4, 2.2, 1.0 }) c.Values.Add(v, "", (TColor)(-1), -1);
                Paint(p);
                // (category, value) to the panel's mouse position.
                Func<double, double, int> at = (i, v) => o == TBarOrientation.boVertical ? (Y(p, v) << 16) | X(p, i) : (Y(p, i) << 16) | X(p, v);
                p.Perform(Messages.WM_MOUSEMOVE, 0, at(1, 1.1));
                Assert.Equal(TCursor.crHandPoint, Forms.Screen.Cursor);
                p.Perform(Messages.WM_MOUSEMOVE, 0, at(2.2, 1.8));
                Assert.Equal(TCursor.crDefault, Forms.Screen.Cursor);
                p.Perform(Messages.WM_LBUTTONDOWN, 1 | 8, at(0.8, 1.5));
                p.Perform(Messages.WM_MOUSEMOVE, 1 | 8, at(1.2, 1.8));
                p.Perform(Messages.WM_LBUTTONUP, 8, at(1.2, 1.8));
                Assert.Equal(1, c.Values.SelCount);
                Assert.True(c.Values[1].Selected);
            }
        }

        // Job 59: each slice takes its share of the pie in its colour.
        [Fact]
        public void PieChartDrawsSlicesInShare()
        {
            var p = NewPanel();
            var c = new TRSPieChart(p) { Parent = p };
            c.Values.Add(75, "big", TColor.clRed);
            c.Values.Add(25, "small", TColor.clBlue);
            var b = Paint(p);
            int red = Count(b, p.ChartRect, TColor.clRed), blue = Count(b, p.ChartRect, TColor.clBlue);
            Assert.True(blue > 100);
            Assert.InRange(red / (double)blue, 2.5, 3.5);
            // A negative value sweeps its absolute share, as the total counts it.
            c.Values.Clear();
            c.Values.Add(30, "A", TColor.clRed);
            c.Values.Add(-20, "B", TColor.clBlue);
            c.Values.Add(50, "C", TColor.clLime);
            b = Paint(p);
            red = Count(b, p.ChartRect, TColor.clRed);
            blue = Count(b, p.ChartRect, TColor.clBlue);
            Assert.InRange(blue / (double)red, 0.55, 0.8);
            Assert.InRange(Count(b, p.ChartRect, TColor.clLime) / (double)red, 1.45, 1.9);
        }

        // Jobs 53 and 59: the legend lists and draws MaxRows lines, a new MaxRows at once.
        [Fact]
        public void LegendShowsMaxRowsLines()
        {
            var p = NewPanel();
            p.Legend.Visible = true;
            var c = new TRSPieChart(p) { Parent = p };
            for (int i = 0; i < 10; i++) c.Values.Add(1, "M" + i, i == 9 ? TColor.clBlue : TColor.clRed);
            var b = Paint(p);
            Assert.Equal(10, p.Legend.Lines.Count);
            Assert.True(Count(b, Types.Rect(p.ChartRect.Right + 1, 0, 400, 300), TColor.clBlue) > 5, "the last line's box");
            p.Legend.MaxRows = 5;
            Assert.Equal(5, p.Legend.Lines.Count);
        }

        // Job 53: a new FirstIndex after a paint lists from that line on at the next paint.
        [Fact]
        public void LegendFirstIndexSetAfterAPaint()
        {
            var p = NewPanel();
            p.Legend.Visible = true;
            p.Legend.TextStyle = TRSLegendTextStyle.ltsCaption;
            var c = new TRSPieChart(p) { Parent = p };
            foreach (var m in new[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug" }) c.Values.Add(1, m, TColor.clRed);
            Paint(p);
            p.Legend.FirstIndex = 3;
            Paint(p);
            Assert.Equal(5, p.Legend.Lines.Count);
            Assert.Equal("Apr", p.Legend.Lines[0]);
        }

        // Jobs 60 and 61: a value that widens both ends of an axis sets both.
        [Fact]
        public void ValueWideningBothEndsSetsBoth()
        {
            var p = NewPanel();
            var a = new TRSArrowChart(p) { Parent = p };
            a.Values.Add(2, 2, 3, 3, "a", TColor.clRed);
            a.Values.Add(0, 0, 10, 10, "b", TColor.clBlue);
            var s = new TRSShapeChart(null);
            s.Values.Add(RSGraphics.RSRect(0, 5, 1, 1), TRSShapeStyle.ssRectangle, "Box", (TColor)(-1), -1);
            s.Values.Add(RSGraphics.RSRect(1, 0, 2, 20), TRSShapeStyle.ssRectangle, "Tall", (TColor)(-1), -1);
            Paint(p);
            Assert.Equal(new double[] { 0, 10, 0, 10 }, new[] { p.BottomAxis.Minimum, p.BottomAxis.Maximum, p.LeftAxis.Minimum, p.LeftAxis.Maximum });
            Assert.Equal(new double[] { 0, 20 }, new[] { s.Values.GetAxisMinimum(1), s.Values.GetAxisMaximum(1) });
        }

        // Job 60: an arrow chart draws a line from each value's start to its end point.
        [Fact]
        public void ArrowChartDrawsArrows()
        {
            var p = NewPanel();
            var c = new TRSArrowChart(p) { Parent = p };
            c.Values.Add(0, 0, 10, 10, "", TColor.clRed);
            c.Values.Add(0, 10, 1, 9, "", TColor.clBlue);
            var b = Paint(p);
            Assert.True(Count(b, Around(X(p, 5), Y(p, 5)), TColor.clRed) > 0);
            Assert.Equal(0, Count(b, Around(X(p, 5), Y(p, 2)), TColor.clRed));
        }

        // Job 61: a shape chart fills each value's rectangle.
        [Fact]
        public void ShapeChartFillsShapeRects()
        {
            var p = NewPanel();
            var c = new TRSShapeChart(p) { Parent = p, Color = TColor.clAqua };
            c.Values.Add(RSGraphics.RSRect(1, 1, 4, 4), TRSShapeStyle.ssRectangle, "", (TColor)(-1), -1);
            c.Values.Add(RSGraphics.RSRect(8, 8, 2, 2), TRSShapeStyle.ssRectangle, "", (TColor)(-1), -1);
            var b = Paint(p);
            Assert.True(Count(b, Around(X(p, 3), Y(p, 3)), TColor.clAqua) > 30);
            Assert.Equal(0, Count(b, Around(X(p, 6.5), Y(p, 6.5)), TColor.clAqua));
            c.Options |= TChartOptions.coColorEachPoint;
            c.Values[1].Color = TColor.clLime;
            b = Paint(p);
            Assert.True(Count(b, Around(X(p, 9), Y(p, 9)), TColor.clLime) > 30, "the value's own colour");
        }

        // Job 62: Arrange puts each level of the graph on its own row, children below their parent.
        [Fact]
        public void GraphChartArrangesLevels()
        {
            var p = NewPanel();
            var c = new TRSGraphChart(p) { Parent = p };
            var root = c.Values.Add(0, "root");
            var a = root.AddChild("a");
            var d = a.AddChild("d");
            root.AddChild("b");
            c.Arrange();
            Assert.Equal(2, root.Links.Count);
            Assert.Equal(2, d.Level);
            Assert.True(root.Y > a.Y && a.Y > d.Y);
            Assert.Equal(a.Y, c.Values[2].Y);
            Paint(p);
            // Deleting a node clears the link that pointed at it.
            c.Values.Delete(d.Index);
            Assert.Null(a.Links[0].Value);
            Paint(p);
        }

        // Job 63: a guide is a line across the whole plot at its value.
        [Fact]
        public void GuideChartDrawsLineAcrossPlot()
        {
            var p = NewPanel();
            var l = new TRSLineChart(p) { Parent = p };
            l.Values.Add(0, 0, "", (TColor)(-1));
            l.Values.Add(10, 100, "", (TColor)(-1));
            var g = new TRSGuideChart(p) { Parent = p };
            g.Pen.Color = TColor.clFuchsia;
            g.Pen.Style = TPenStyle.psSolid;
            g.Values.Add(5, 40, "", (TColor)(-1), TLineOrientations.lnHorizontal);
            var b = Paint(p);
            int y = Y(p, 40);
            Assert.True(Count(b, Types.Rect(p.ChartRect.Left, y - 1, p.ChartRect.Right, y + 2), TColor.clFuchsia) > p.ChartRect.Right - p.ChartRect.Left - 10);
        }

        // Job 64: EQ bars are drawn up to their value (a segment boundary included), with the high mark above;
        // each bar's caption stands under it.
        [Fact]
        public void EQChartDrawsBarsUpToValue()
        {
            var p = NewPanel();
            var c = new TRSEQChart(p) { Parent = p, MinColor = TColor.clRed, MaxColor = TColor.clRed };
            c.EQOptions = 0;
            c.Values.Add(30, 90, "a", TColor.clRed);
            c.Values.Add(70, 90, "WWWWWWWW", TColor.clRed);
            var b = Paint(p);
            int x0 = X(p, 0), x1 = X(p, 1);
            Assert.True(Count(b, Types.Rect(x0 - 3, Y(p, 20), x0 + 3, Y(p, 10)), TColor.clRed) > 0);
            Assert.Equal(0, Count(b, Types.Rect(x0 - 3, Y(p, 34), x0 + 3, Y(p, 31)), TColor.clRed));
            Assert.Equal(0, Count(b, Types.Rect(x0 - 3, Y(p, 60), x0 + 3, Y(p, 50)), TColor.clRed));
            Assert.True(Count(b, Types.Rect(x1 - 3, Y(p, 60), x1 + 3, Y(p, 50)), TColor.clRed) > 0);
            Assert.True(Dark(b, Types.Rect(x1 + 20, p.ChartRect.Bottom + 4, x1 + 36, 300)) > 3, "second caption under its bar");
        }

        // Job 65: a chart-in-chart value holds a sub chart of the given class, drawn inside its shape.
        [Fact]
        public void ChartInChartDrawsSubChartInShape()
        {
            var p = NewPanel();
            var c = new TRSChartInChart(p) { Parent = p };
            var v = c.Values.Add(RSCharts.GetChartClass(TRSChartType.ctPieChart), RSGraphics.RSRect(0, 0, 100, 100), TRSShapeStyle.ssRectangle, "pie", TColor.clWhite, -1);
            var pie = Assert.IsType<TRSPieChart>(v.SubChart);
            pie.Values.Add(1, "a", TColor.clLime);
            Assert.Equal(TRSChartType.ctPieChart, v.SubChartType);
            var b = Paint(p);
            Assert.True(Count(b, p.ChartRect, TColor.clLime) > 100);
        }

        // The chart classes and their chart types map both ways; a custom class has no type.
        [Fact]
        public void ChartClassesAndTypesMapBothWays()
        {
            foreach (TRSChartType t in Enum.GetValues(typeof(TRSChartType)))
            {
                var meta = RSCharts.GetChartClass(t);
                if (t == TRSChartType.ctCustom) { Assert.Null(meta); continue; }
                var chart = (TRSCustomChart)meta.CreateInstance(null);
                Assert.Equal(t, RSCharts.GetChartType(chart));
            }
        }

        // Stacked charts in one group sit on top of each other; the axis range covers the sum.
        [Fact]
        public void StackedGroupAddsOffsets()
        {
            var p = NewPanel();
            var a = new TRSBarChart(p) { Parent = p, Group = 1 };
            var b = new TRSBarChart(p) { Parent = p, Group = 1 };
            a.Values.Add(10, "x", (TColor)(-1), -1);
            b.Values.Add(30, "x", (TColor)(-1), -1);
            a.GroupStyle = TRSGroupStyle.gsStacked;
            Assert.Equal(TRSGroupStyle.gsStacked, b.GroupStyle);
            Paint(p);
            Assert.True(p.LeftAxis.Maximum >= 40);
        }

        // A value whose extent overflows is refused rather than drawn.
        [Fact]
        public void InfiniteShapeExtentRaisesOverflow()
        {
            var p = NewPanel();
            var c = new TRSShapeChart(p) { Parent = p };
            c.Values.Add(RSGraphics.RSRect(1, 1, double.MaxValue, 1), TRSShapeStyle.ssRectangle, "", (TColor)(-1), -1);
            c.Values.Add(RSGraphics.RSRect(double.MaxValue, 1, double.MaxValue, 1), TRSShapeStyle.ssRectangle, "", (TColor)(-1), -1);
            Assert.Throws<OverflowException>(() => c.Values.GetAxisMaximum(0));
        }

        // Job 57: a point chart's per-colour curve with one value shown paints that value and its label, no curve.
        [Fact]
        public void ColouredCurveWithOneShownValuePaintsItsLabel()
        {
            var p = NewPanel();
            var c = new TRSPointChart(p) { Parent = p, Enabled = TBasicCharts.bcLine, LineStyle = TLineChartStyle.lsCurveInterpolation };
            c.Options |= TChartOptions.coColorEachPoint;
            for (int i = 0; i < 8; i++) c.Values.Add(i, 10 * i, "P" + i, (TColor)(-1));
            for (int i = 0; i < 8; i++) c.Values[i].Visible = i == 4;
            var b = Paint(p);
            Assert.True(Dark(b, Types.Rect(X(p, 4) - 20, Y(p, 40) - 30, X(p, 4) + 20, Y(p, 40) - 6)) > 3, "label of the shown value");
            for (int i = 0; i < 8; i++) c.Values[i].Visible = i != 2 && i != 3 && i != 5;
            p.Zoom(RSGraphics.RSRect(2.5, 100, 4.5, 0));
            Paint(p);
        }

        // Job 57: each point of a point chart shows its own label only, line on or off: a caption changed on
        // one value changes no other point's label.
        [Fact]
        public void PointLabelsShowOnlyTheirOwnValue()
        {
            foreach (var line in new[] { TBasicCharts.bcLine, (TBasicCharts)0 })
            {
                var p = NewPanel();
                var c = new TRSPointChart(p) { Parent = p, Enabled = line, ValueLabelStyle = TRSLegendTextStyle.ltsCaption };
                for (int i = 0; i < 8; i++) c.Values.Add(i, 10 * i, "P" + i, (TColor)(-1));
                var b = Paint(p);
                var label = Types.Rect(X(p, 5) - 20, Y(p, 50) - 30, X(p, 5) + 20, Y(p, 50) - 4);
                int own = Dark(b, label);
                Assert.True(own > 3, "label of the value");
                c.Values[0].Caption = "WWWWWWWW";
                c.Values[1].Caption = "";
                b = Paint(p);
                Assert.Equal(own, Dark(b, label));
            }
        }

        // Job 53: a grid set to grid lines only, without tick marks, still draws its grid lines.
        [Fact]
        public void GridLinesWithoutTickMarks()
        {
            var p = NewPanel();
            var c = new TRSPointChart(p) { Parent = p };
            c.Values.Add(0, 0, "", (TColor)(-1));
            c.Values.Add(10, 10, "", (TColor)(-1));
            p.LeftAxis.Grid.Visible = false;
            p.BottomAxis.Grid.DrawOptions = TAxisDrawGridOptions.goDrawMajorGrid;
            p.BottomAxis.Grid.GridPen.Color = TColor.clFuchsia;
            p.BottomAxis.Grid.GridPen.Style = TPenStyle.psSolid;
            var b = Paint(p);
            Assert.True(Count(b, p.ChartRect, TColor.clFuchsia) > 50);
        }

        // Job 60: an arrow after a selected one, not coloured per value, takes the chart's pen colour.
        [Fact]
        public void ArrowAfterASelectedOneTakesThePenColour()
        {
            var p = NewPanel();
            var c = new TRSArrowChart(p) { Parent = p, SelectionColor = TColor.clFuchsia };
            c.Options &= ~TChartOptions.coColorEachPoint;
            c.Pen.Color = TColor.clAqua;
            c.Values.Add(0, 0, 2, 2, "", TColor.clRed).Selected = true;
            c.Values.Add(6, 6, 10, 10, "", TColor.clRed);
            var b = Paint(p);
            Assert.True(Count(b, Around(X(p, 8), Y(p, 8)), TColor.clAqua) > 0);
        }

        // Hiding a value leaves the selection count alone, and selecting a hidden value the visible count.
        [Fact]
        public void HideAndSelectKeepTheOtherCount()
        {
            var c = new TRSLineChart(null);
            for (int i = 0; i < 3; i++) c.Values.Add(i, i, "", (TColor)(-1));
            c.Values[0].Selected = true;
            c.Values[1].Visible = false;
            c.Values[1].Selected = true;
            Assert.Equal(new[] { 2, 2 }, new[] { c.Values.SelCount, c.Values.VisibleCount });
        }

        // A copied chart keeps the dimension its values are sorted by: a value added to the copy goes in by Y.
        [Fact]
        public void CopiedChartKeepsItsSortDimension()
        {
            var a = new TRSLineChart(null);
            a.Values.SortByDimension = 1;
            a.Values.Add(3, 10, "", (TColor)(-1));
            a.Values.Add(1, 30, "", (TColor)(-1));
            a.Values.Add(2, 20, "", (TColor)(-1));
            var b = new TRSLineChart(null);
            b.Assign(a);
            b.Values.Add(0, 25, "", (TColor)(-1));
            Assert.Equal(new double[] { 10, 20, 25, 30 }, new[] { b.Values[0].Y, b.Values[1].Y, b.Values[2].Y, b.Values[3].Y });
        }

        // Job 53: the chart-name-and-last-value legend lists a chart with no values by its name alone.
        [Fact]
        public void LegendLastValueStyleListsEmptyChart()
        {
            var p = NewPanel();
            p.Legend.Visible = true;
            p.Legend.LegendStyle = TRSLegendStyle.lsChartNameAndLastValue;
            var a = new TRSBarChart(p) { Parent = p, Caption = "full" };
            a.Values.Add(10, "x", (TColor)(-1), -1);
            new TRSLineChart(p) { Parent = p, Caption = "empty" };
            Paint(p);
            Assert.Equal(2, p.Legend.Lines.Count);
            Assert.Equal("empty", p.Legend.Lines[1]);
        }

        // Job 58: a 100% stack whose total is zero at one index still draws the other indexes; a horizontal bar
        // runs from the origin to its value.
        [Fact]
        public void BarZeroStackTotalAndHorizontalOrigin()
        {
            var p = NewPanel();
            var a = new TRSBarChart(p) { Parent = p, Group = 1 };
            var c = new TRSBarChart(p) { Parent = p, Group = 1 };
            a.Values.Add(0, "x", TColor.clRed, -1);
            a.Values.Add(10, "y", TColor.clRed, -1);
            c.Values.Add(0, "x", TColor.clBlue, -1);
            c.Values.Add(10, "y", TColor.clBlue, -1);
            a.GroupStyle = TRSGroupStyle.gsStacked100;
            var b = Paint(p);
            double lo = p.LeftAxis.Minimum, hi = p.LeftAxis.Maximum;
            Assert.True(Count(b, Around(X(p, 1), Y(p, lo + (hi - lo) * 0.25)), TColor.clRed) > 20);
            Assert.True(Count(b, Around(X(p, 1), Y(p, lo + (hi - lo) * 0.75)), TColor.clBlue) > 20);
            p = NewPanel();
            var h = new TRSBarChart(p) { Parent = p, Orientation = TBarOrientation.boHorizontal, UseOrigin = true, Origin = 4 };
            h.Values.Add(2, "x", TColor.clRed, -1);
            h.Values.Add(8, "y", TColor.clRed, -1);
            b = Paint(p);
            Assert.True(Count(b, Around(X(p, 3), Y(p, 0)), TColor.clRed) > 20);
            Assert.True(Count(b, Around(X(p, 6), Y(p, 1)), TColor.clRed) > 20);
            Assert.Equal(0, Count(b, Around(X(p, 3), Y(p, 1)), TColor.clRed));
        }

        // Job 63: a hidden guide is not drawn.
        [Fact]
        public void HiddenGuideIsNotDrawn()
        {
            var p = NewPanel();
            var l = new TRSLineChart(p) { Parent = p };
            l.Values.Add(0, 0, "", (TColor)(-1));
            l.Values.Add(10, 100, "", (TColor)(-1));
            var g = new TRSGuideChart(p) { Parent = p };
            g.Pen.Color = TColor.clFuchsia;
            g.Pen.Style = TPenStyle.psSolid;
            g.Values.Add(5, 40, "", (TColor)(-1), TLineOrientations.lnHorizontal);
            g.Values.Add(5, 70, "", (TColor)(-1), TLineOrientations.lnHorizontal).Visible = false;
            var b = Paint(p);
            Assert.True(Count(b, Types.Rect(p.ChartRect.Left, Y(p, 40) - 1, p.ChartRect.Right, Y(p, 40) + 2), TColor.clFuchsia) > 100);
            Assert.Equal(0, Count(b, Types.Rect(p.ChartRect.Left, Y(p, 70) - 1, p.ChartRect.Right, Y(p, 70) + 2), TColor.clFuchsia));
        }

        // A chart's values: removing a hidden value keeps the visible count, a new sort dimension re-sorts a sorted
        // collection, and assigning a string list makes one value per line and leaves the list alone.
        [Fact]
        public void ValuesCountSortAndAssignFromStrings()
        {
            var c = new TRSPointChart(null);
            for (int i = 0; i < 4; i++) c.Values.Add(i, 10 - i, "", (TColor)(-1));
            c.Values[1].Visible = false;
            c.Values.Delete(1);
            Assert.Equal(3, c.Values.VisibleCount);
            c.Values.Sort();
            c.Values.SortByDimension = 1;
            Assert.Equal(new double[] { 7, 8, 10 }, new[] { c.Values[0].Y, c.Values[1].Y, c.Values[2].Y });
            var s = new TStringList();
            s.Add("a");
            s.Add("b");
            c.Values.Assign(s);
            Assert.Equal(2, s.Count);
            Assert.Equal(new[] { "a", "b" }, new[] { c.Values[0].Caption, c.Values[1].Caption });
        }

        // Job 53: a chart taken out of the panel's list leaves the panel: no parent, not counted, not active.
        [Fact]
        public void ExtractedChartLeavesThePanel()
        {
            var p = NewPanel();
            var a = new TRSLineChart(p) { Parent = p };
            var c = new TRSLineChart(p) { Parent = p };
            Assert.Same(a, p.Charts.ActiveChart);
            p.Charts.Extract(a);
            Assert.Null(a.Parent);
            Assert.Equal(1, p.Charts.NumVisible);
            Assert.Same(c, p.Charts.ActiveChart);
        }
    }
}
