using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Borland.Vcl;
using SolriRio.Charts;
using SolriRio.Charts.DB;

namespace SolriRio.Examples
{
    // mono SolriRio.Examples.exe 008 [file.csv] [outdir]: fills an in-memory data set from a CSV file (FieldDefs +
    // AppendRecord; a caption column, then number columns, an empty cell a null), binds a DB bar, line and pie chart
    // to it through one TDataSource, prints the values each chart read, appends a record of the column means and
    // edits the first and prints the charts following, and paints the three panels to PNGs. A cell that is no
    // number is reported.
    public static class Part008
    {
        public static void Run(string[] args)
        {
            string file = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "008", "sales.csv");
            string dir = args.Length > 1 ? args[1] : ".";
            Directory.CreateDirectory(dir);

            var lines = File.ReadAllLines(file).Where(l => l.Trim().Length > 0).ToArray();
            var names = lines.Length > 0 ? lines[0].Split(',') : new string[0];
            if (names.Length < 2)
            {
                Console.WriteLine("{0}: the first line must name a caption column and at least one number column", file);
                return;
            }
            // the charts take the number columns in order, the last one again where the file has fewer than three
            Func<int, string> column = i => names[Math.Min(i, names.Length - 1)];
            var data = new TDataSet(null);
            data.FieldDefs.Add(names[0], TFieldType.ftString, 20);
            for (int i = 1; i < names.Length; i++) data.FieldDefs.Add(names[i], TFieldType.ftFloat);
            data.Open();
            var records = new System.Collections.Generic.List<object[]>();
            foreach (var line in lines.Skip(1))
            {
                var cells = line.Split(',');
                var record = new object[cells.Length];
                record[0] = cells[0];
                for (int i = 1; i < cells.Length; i++)
                {
                    if (cells[i].Trim().Length == 0) continue;                          // an empty cell is a null
                    if (!double.TryParse(cells[i], NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
                    {
                        Console.WriteLine("{0}: \"{1}\" is not a number, in \"{2}\"", file, cells[i], line);
                        return;
                    }
                    record[i] = value;
                }
                data.AppendRecord(record);
                records.Add(record);
            }
            var source = new TDataSource(null) { DataSet = data };

            var barPanel = Panel("DB bar chart");
            barPanel.BottomAxis.LabelStyle = TAxisLabelStyle.alsCaption;
            barPanel.LeftAxis.LabelStyle = TAxisLabelStyle.alsValue;
            var bar = new TRSDBBarChart(barPanel) { Parent = barPanel, Caption = column(2) };
            bar.DataSource = source; bar.DataField = column(2); bar.DataFieldCaption = names[0];
            var linePanel = Panel("DB line chart");
            var line2 = new TRSDBLineChart(linePanel) { Parent = linePanel, Caption = column(3) + " / 10" };
            line2.DataSource = source; line2.DataFieldX = column(1); line2.DataFieldY = column(3); line2.DataFieldCaption = names[0];
            // OnGetChartValue sees each value the line chart reads and may change it: here Y in tens.
            line2.OnGetChartValue += (sender, value) => value[line2.Values.YDim] = value[line2.Values.YDim] / 10;
            var piePanel = Panel("DB pie chart");
            var pie = new TRSDBPieChart(piePanel) { Parent = piePanel, Caption = column(2) };
            pie.DataSource = source; pie.DataField = column(2); pie.DataFieldCaption = names[0];

            Print("read from the data set", bar, line2, pie);
            // a new record: the mean of each number column
            var added = new object[names.Length];
            added[0] = "mean";
            for (int i = 1; i < added.Length; i++)
            {
                var numbers = records.Where(r => i < r.Length && r[i] != null).Select(r => (double)r[i]).ToList();
                if (numbers.Count > 0) added[i] = numbers.Average();
            }
            data.AppendRecord(added);
            data.First();
            string first = data.FieldByName(names[0]).AsString;
            data.Edit();
            data.FieldByName(column(2)).AsFloat = 5;
            data.Post();
            Print("after appending " + added[0] + " and setting " + first + "'s " + column(2) + " to 5", bar, line2, pie);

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
