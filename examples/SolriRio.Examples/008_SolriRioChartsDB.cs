using System;
using System.IO;
using System.Linq;
using Borland.Vcl;
using SolriRio.Charts;
using SolriRio.Charts.DB;

namespace SolriRio.Examples
{
    // mono SolriRio.Examples.exe 008 [file.csv] [outdir]: fills an in-memory data set from a CSV file (FieldDefs +
    // AppendRecord), binds a DB bar, line and pie chart to it through one TDataSource, prints the values each chart
    // read, appends a record and edits another and prints the charts following, and paints the three panels to PNGs.
    public static class Part008
    {
        public static void Run(string[] args)
        {
            string file = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "008", "sales.csv");
            string dir = args.Length > 1 ? args[1] : ".";
            Directory.CreateDirectory(dir);

            var lines = File.ReadAllLines(file).Where(l => l.Trim().Length > 0).ToArray();
            var names = lines[0].Split(',');
            var data = new TDataSet(null);
            data.FieldDefs.Add(names[0], TFieldType.ftString, 20);
            for (int i = 1; i < names.Length; i++) data.FieldDefs.Add(names[i], TFieldType.ftFloat);
            data.Open();
            foreach (var line in lines.Skip(1))
            {
                var cells = line.Split(',');
                data.AppendRecord(cells.Select((c, i) => i == 0 ? (object)c : double.Parse(c, System.Globalization.CultureInfo.InvariantCulture)).ToArray());
            }
            var source = new TDataSource(null) { DataSet = data };

            var barPanel = Panel("DB bar chart");
            barPanel.BottomAxis.LabelStyle = TAxisLabelStyle.alsCaption;
            barPanel.LeftAxis.LabelStyle = TAxisLabelStyle.alsValue;
            var bar = new TRSDBBarChart(barPanel) { Parent = barPanel, Caption = names[2] };
            bar.DataSource = source; bar.DataField = names[2]; bar.DataFieldCaption = names[0];
            var linePanel = Panel("DB line chart");
            var line2 = new TRSDBLineChart(linePanel) { Parent = linePanel, Caption = names[3] + " / 10" };
            line2.DataSource = source; line2.DataFieldX = names[1]; line2.DataFieldY = names[3]; line2.DataFieldCaption = names[0];
            // OnGetChartValue sees each value the line chart reads and may change it: here revenue in tens.
            line2.OnGetChartValue += (sender, value) => value[line2.Values.YDim] = value[line2.Values.YDim] / 10;
            var piePanel = Panel("DB pie chart");
            var pie = new TRSDBPieChart(piePanel) { Parent = piePanel, Caption = names[2] };
            pie.DataSource = source; pie.DataField = names[2]; pie.DataFieldCaption = names[0];

            Print("read from the data set", bar, line2, pie);
            data.AppendRecord(new object[] { "Jul", 7.0, 31.0, 520.0 });
            data.First();
            data.Edit();
            data.FieldByName(names[2]).AsFloat = 5;
            data.Post();
            Print("after appending Jul and setting Jan's " + names[2] + " to 5", bar, line2, pie);

            Part016.Save(barPanel, dir, "db_bar");
            Part016.Save(linePanel, dir, "db_line");
            Part016.Save(piePanel, dir, "db_pie");
        }

        static void Print(string title, params TRSCustomChart[] charts)
        {
            Console.WriteLine(title + ":");
            foreach (var chart in charts)
                Console.WriteLine("  {0,-14} {1}", chart.GetType().Name, string.Join(" ", Enumerable.Range(0, chart.Values.Count)
                    .Select(i => chart.Values[i].Caption + "=" + string.Join("/", Enumerable.Range(0, chart.Values.DimensionCount).Select(d => chart.Values[i][d].ToString("0.#"))))));
        }

        static TRSChartPanel Panel(string title)
        {
            var panel = new TRSChartPanel(null) { Width = 480, Height = 360 };
            panel.Header.Text = title;
            panel.Legend.Visible = true;
            return panel;
        }
    }
}
