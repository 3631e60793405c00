using System;
using System.IO;
using System.Linq;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Charts;
using SolriRio.Charts.Design.Units;

namespace SolriRio.Examples
{
    // mono SolriRio.Examples.exe 010 [outdir]: plays the IDE loading the chart design package: calls
    // RSChartReg.Register, lists the "RS Chart" palette page the stand-in recorded, then drops a chart panel and a bar
    // chart on a form the way the IDE does (created from their registered classes) and paints the panel to a PNG.
    public static class Part010
    {
        public static void Run(string[] args)
        {
            string dir = args.Length > 0 ? args[0] : ".";
            Directory.CreateDirectory(dir);

            RSChartReg.Register();
            var page = Classes.Palette.Where(p => p.Key == "RS Chart").Select(p => p.Value).Distinct().ToList();
            Console.WriteLine("palette page \"RS Chart\": {0} components", page.Count);
            foreach (var c in page) Console.WriteLine("  {0,-20} ({1})", c.ClassName(), c.InstanceType().Namespace);

            var panel = (TRSChartPanel)page.First(c => c.ClassName() == "TRSChartPanel").Create(null);
            panel.Width = 480; panel.Height = 360;
            var bar = (TRSBarChart)page.First(c => c.ClassName() == "TRSBarChart").Create(panel);
            Console.WriteLine("created {0} on {1} from their registered classes", bar.GetType().Name, panel.GetType().Name);
            panel.Header.Text = "Created from the palette";
            panel.LeftAxis.LabelStyle = TAxisLabelStyle.alsValue;
            for (int i = 1; i <= 5; i++) bar.Values.Add(i * i, "v" + i, (TColor)(-1), -1);

            Part016.Save(panel, dir, "registered");
        }
    }
}
