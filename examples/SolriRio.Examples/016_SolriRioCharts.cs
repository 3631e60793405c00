/*
 * Builds one chart panel for each chart type and saves each as a PNG. It then drives the first
 * panel with synthetic Windows mouse messages and prints the bottom axis's zoom range after each
 * gesture. Panel gives every chart the same size, header, footer, legend, gradient and axis
 * titles. Save renders a panel off-screen into a bitmap of the same size. Drag packs coordinates
 * and key flags the way Windows mouse messages carry them.
 */
using System;
using System.IO;
using Borland.Vcl;
using Borland.Vcl.Units;
using Math = System.Math;
using SolriRio.Charts;
using SolriRio.Common;
using SolriRio.Common.Units;

namespace SolriRio.Examples
{
    // mono SolriRio.Examples.exe 016 [outdir]: builds a chart panel (axes, header, footer, legend, gradient) with one
    // chart of each type, paints each panel onto a TBitmap through PaintTo and saves it as a PNG, then plays zoom,
    // pan, select and hover with the mouse on the line chart's panel.
    public static class Part016
    {
        public static void Run(string[] args)
        {
            // With no argument the images go to the current directory; CreateDirectory does
            // nothing if the folder already exists.
            string dir = args.Length > 0 ? args[0] : ".";
            Directory.CreateDirectory(dir);

            // p1 is kept apart from p because the mouse gestures at the end of Run act on this
            // panel and read lc's selection.
            var line = Panel("Line chart", out var p1);
            var lc = new TRSLineChart(p1) { Parent = p1, Caption = "Sales" };
            var ac = new TRSAreaChart(p1) { Parent = p1, Caption = "Costs" };
            for (int i = 0; i <= 10; i++)
            {
                // The values follow a sine around 50 with amplitude 40, so they stay within
                // 10..90; for example, i = 3 gives 50 + 40·sin(1.5) ≈ 89.9.
                lc.Values.Add(i, 50 + 40 * Math.Sin(i / 2.0), "", (TColor)(-1));
                ac.Values.Add(i, 20 + 3 * i, "", (TColor)(-1));
            }
            Save(p1, dir, "line_area");

            // Each later Panel call creates a new panel and reassigns p, so every chart below
            // lands on a fresh panel.
            Panel("Point chart", out var p);
            var pc = new TRSPointChart(p) { Parent = p, Caption = "Points" };
            // (i * 37) % 23 scatters the points within 0..22; for example, i = 1 gives 14 and i =
            // 2 gives 74 % 23 = 5.
            for (int i = 0; i < 12; i++) pc.Values.Add(i, (i * 37) % 23, "", (TColor)(-1));
            Save(p, dir, "point");

            Panel("Bar chart", out p);
            var bc = new TRSBarChart(p) { Parent = p, Caption = "Units" };
            p.BottomAxis.LabelStyle = TAxisLabelStyle.alsCaption;
            p.LeftAxis.LabelStyle = TAxisLabelStyle.alsValue;
            string[] months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun" };
            // By precedence this is 10 + ((7 * i) % 25); for example, i = 4 gives 10 + 3 = 13 and
            // i = 5 gives 10 + 10 = 20.
            for (int i = 0; i < months.Length; i++) bc.Values.Add(10 + 7 * i % 25, months[i], (TColor)(-1), -1);
            Save(p, dir, "bar");

            Panel("Pie chart", out p);
            var pie = new TRSPieChart(p) { Parent = p, Caption = "Share" };
            pie.Values.Add(40, "North", TColor.clRed);
            pie.Values.Add(25, "South", TColor.clBlue);
            pie.Values.Add(20, "East", TColor.clGreen);
            pie.Values.Add(15, "West", TColor.clYellow);
            Save(p, dir, "pie");

            Panel("Arrow chart", out p);
            var arc = new TRSArrowChart(p) { Parent = p, Caption = "Moves" };
            arc.Values.Add(1, 1, 4, 6, "a", TColor.clRed);
            arc.Values.Add(2, 8, 7, 3, "b", TColor.clBlue);
            Save(p, dir, "arrow");

            Panel("Shape chart", out p);
            var sc = new TRSShapeChart(p) { Parent = p, Caption = "Shapes" };
            sc.Options |= TChartOptions.coColorEachPoint;
            sc.Values.Add(RSGraphics.RSRect(1, 1, 3, 2), TRSShapeStyle.ssRectangle, "Box", TColor.clAqua, -1);
            sc.Values.Add(RSGraphics.RSRect(5, 4, 3, 3), TRSShapeStyle.ssEllipse, "Ball", TColor.clLime, -1);
            Save(p, dir, "shape");

            Panel("Graph chart", out p);
            var gc = new TRSGraphChart(p) { Parent = p, Caption = "Org" };
            // Add returns the root node and AddChild returns the new child, so the chain builds
            // Board → Research → Lab; Arrange runs only after all nodes exist.
            var root = gc.Values.Add(0, "Board");
            root.AddChild("Sales");
            root.AddChild("Research").AddChild("Lab");
            gc.Arrange();
            Save(p, dir, "graph");

            Panel("Guide chart", out p);
            var lc2 = new TRSLineChart(p) { Parent = p, Caption = "Signal" };
            for (int i = 0; i <= 10; i++) lc2.Values.Add(i, i * i, "", (TColor)(-1));
            var guide = new TRSGuideChart(p) { Parent = p, Caption = "Guides" };
            // The guide sits at (5, 25), which is the Signal point at i = 5 (5 · 5 = 25).
            guide.Values.Add(5, 25, "mark", TColor.clRed, TLineOrientations.lnHorizontal | TLineOrientations.lnVertical);
            Save(p, dir, "guide");

            Panel("EQ chart", out p);
            var eq = new TRSEQChart(p) { Parent = p, Caption = "Levels" };
            // The first argument ranges over 20..89; for example, i = 3 gives 20 + 87 % 70 = 37.
            for (int i = 0; i < 8; i++) eq.Values.Add(20 + (i * 29) % 70, 95, "", (TColor)(-1));
            Save(p, dir, "eq");

            Panel("Chart in chart", out p);
            var cic = new TRSChartInChart(p) { Parent = p, Caption = "Regions" };
            var sub = cic.Values.Add(TRSPieChart.PieChartFactory.instance, RSGraphics.RSRect(10, 10, 200, 200), TRSShapeStyle.ssRectangle, "East", TColor.clWhite, -1);
            ((TRSPieChart)sub.SubChart).Values.Add(3, "a", TColor.clRed);
            ((TRSPieChart)sub.SubChart).Values.Add(5, "b", TColor.clBlue);
            Save(p, dir, "chartinchart");

            Panel("Logarithmic axis", out p);
            // |= adds the logarithmic flag and keeps the axis's other options.
            p.BottomAxis.Options |= TAxisOptions.axLogarithmic;
            p.BottomAxis.LogCycles = true;
            var lg = new TRSLineChart(p) { Parent = p, Caption = "Decades" };
            // The x values 1, 10, 100, 1000 and 10000 fall one per decade.
            for (int i = 0; i <= 4; i++) lg.Values.Add(Math.Pow(10, i), 25 * i, "", (TColor)(-1));
            Save(p, dir, "log");

            // The mouse: a left drag zooms, a right drag pans the zoomed axes (UserPan), a Ctrl+left drag selects,
            // a move without buttons hovers, a right-to-left drag unzooms.
            p1.UserActions = TChartUserActions.cuaZoom | TChartUserActions.cuaPan | TChartUserActions.cuaSelection;
            p1.UserPan = TShiftState.ssRight;
            Console.WriteLine("bottom axis before zoom: {0:0.##}..{1:0.##}", p1.BottomAxis.ZoomMinimum, p1.BottomAxis.ZoomMaximum);
            // Left drag from (150,100) to (300,250).
            Drag(p1, 150, 100, 300, 250, MK_LBUTTON);
            Console.WriteLine("after zoom:  {0:0.##}..{1:0.##}", p1.BottomAxis.ZoomMinimum, p1.BottomAxis.ZoomMaximum);
            // The pan moves 50 pixels left at a constant y.
            Drag(p1, 300, 150, 250, 150, MK_RBUTTON);
            Console.WriteLine("after pan:   {0:0.##}..{1:0.##}", p1.BottomAxis.ZoomMinimum, p1.BottomAxis.ZoomMaximum);
            Save(p1, dir, "zoomed");
            // This rectangle covers nearly the whole 480×360 panel.
            Drag(p1, 40, 20, 470, 340, MK_LBUTTON | MK_CONTROL);
            Console.WriteLine("selected values: {0}", lc.Values.SelCount);
            // A wParam of 0 means no button is held; (200 << 16) | 200 = 13107400 packs x = 200
            // and y = 200.
            p1.Perform(Messages.WM_MOUSEMOVE, 0, (200 << 16) | 200);
            // This runs opposite to the zoom drag at 106.
            Drag(p1, 300, 250, 150, 100, MK_LBUTTON);
            Console.WriteLine("after unzoom: {0:0.##}..{1:0.##}", p1.BottomAxis.ZoomMinimum, p1.BottomAxis.ZoomMaximum);
        }

        /// <summary>
        /// The panel is both returned and passed out, with a null owner; its 480×360 size is what
        /// Save uses for the bitmap.
        /// </summary>
        static TRSChartPanel Panel(string title, out TRSChartPanel panel)
        {
            panel = new TRSChartPanel(null) { Width = 480, Height = 360 };
            panel.Header.Text = title;
            panel.Footer.Text = "SolriRio charts";
            panel.Legend.Visible = true;
            panel.Gradient.Visible = true;
            panel.Gradient.StartColor = TColor.clWhite;
            panel.Gradient.EndColor = TColor.clSilver;
            panel.BottomAxis.Title.Text = "X";
            panel.LeftAxis.Title.Text = "Y";
            return panel;
        }

        /// <summary>
        /// These are the Windows MK_ flag values carried in a mouse message's wParam.
        /// </summary>
        const int MK_LBUTTON = 1, MK_RBUTTON = 2, MK_CONTROL = 8;

        // Presses at (x1, y1), moves to (x2, y2) and releases, with the button and keys in keys.
        static void Drag(TRSChartPanel panel, int x1, int y1, int x2, int y2, int keys)
        {
            // Any flag set without MK_RBUTTON, including Ctrl+left, sends left-button messages.
            bool right = (keys & MK_RBUTTON) != 0;
            // lParam carries x in the low 16 bits and y in the high 16 bits.
            panel.Perform(right ? Messages.WM_RBUTTONDOWN : Messages.WM_LBUTTONDOWN, keys, (y1 << 16) | x1);
            panel.Perform(Messages.WM_MOUSEMOVE, keys, (y2 << 16) | x2);
            // The button bits are cleared on release; for example, MK_LBUTTON | MK_CONTROL = 9
            // becomes 8.
            panel.Perform(right ? Messages.WM_RBUTTONUP : Messages.WM_LBUTTONUP, keys & ~(MK_LBUTTON | MK_RBUTTON), (y2 << 16) | x2);
        }

        internal static void Save(TRSChartPanel panel, string dir, string name)
        {
            var bmp = new TBitmap(panel.Width, panel.Height);
            panel.PaintTo(bmp.Canvas, 0, 0);
            // For example, name "pie" yields <dir>/chart_pie.png.
            string file = Path.Combine(dir, "chart_" + name + ".png");
            bmp.SaveToFile(file);
            Console.WriteLine(file);
        }
    }
}
