/*
 * Tests that the database-bound bar, pie and line charts build one value per data set record,
 * captioned from one field and valued from another. They also check that the charts follow later
 * appends and edits, pass each value through the value event, and read null or unknown fields as
 * zero. A closed data set gives no values until it opens. The helpers build an in-memory data set
 * behind a data source and flatten a chart's values into text.
 */
using System.Linq;
using Borland.Vcl;
using SolriRio.Charts;
using SolriRio.Charts.DB;
using Xunit;

namespace SolriRio.Tests
{
    public class ChartsDB008
    {
        // A data set with fields Name (string) and Units (float) holding the given records.
        static TDataSource Source(bool open, params object[] records)
        {
            var data = new TDataSet(null);
            data.FieldDefs.Add("Name", TFieldType.ftString, 10);
            data.FieldDefs.Add("Units", TFieldType.ftFloat);
            data.Open();
            // Records come as name, units pairs, so the argument count must be even.
            for (int i = 0; i < records.Length; i += 2) data.AppendRecord(new[] { records[i], records[i + 1] });
            // Closing after appending lets a test bind a chart to a data set that still has
            // records but is not open.
            if (!open) data.Close();
            return new TDataSource(null) { DataSet = data };
        }

        /// <summary>
        /// Joins each value's caption and first number, e.g. two records give "a=3 b=5".
        /// </summary>
        static string Read(TRSCustomChart chart) =>
            string.Join(" ", Enumerable.Range(0, chart.Values.Count).Select(i => chart.Values[i].Caption + "=" + chart.Values[i][0]));

        [Fact]
        public void DBBarChart_ReadsEveryRecordAndFollowsAppendAndEdit()
        {
            var source = Source(true, "a", 3.0, "b", 5.0);
            var bar = new TRSDBBarChart(null) { DataSource = source, DataField = "Units", DataFieldCaption = "Name" };
            Assert.Equal("a=3 b=5", Read(bar));
            var data = source.DataSet;
            data.AppendRecord(new object[] { "c", 7.0 });
            Assert.Equal("a=3 b=5 c=7", Read(bar));
            // First then Next lands on the second record, so the edit turns b from 5 to 6; RecNo
            // still 2 shows the chart's rereading leaves the cursor there.
            data.First(); data.Next();
            data.Edit(); data.FieldByName("Units").AsFloat = 6; data.Post();
            Assert.Equal("a=3 b=6 c=7", Read(bar));
            Assert.Equal(2, data.RecNo);
        }

        [Fact]
        public void DBChart_OnGetChartValueSeesEachValue()
        {
            var source = Source(true, "a", 3.0, "b", 5.0);
            var pie = new TRSDBPieChart(null);
            // Hooked before binding, so each value read passes through it: 3 becomes 30.
            pie.OnGetChartValue += (sender, value) => value[0] = value[0] * 10;
            pie.DataSource = source; pie.DataField = "Units"; pie.DataFieldCaption = "Name";
            Assert.Equal("a=30 b=50", Read(pie));
        }

        [Fact]
        public void DBChart_NullOrUnknownFieldReadsZeroAndClosedDataSetNothing()
        {
            // A null Units reads as 0 and a null Name as an empty caption, giving "a=0 =4".
            var source = Source(true, "a", null, null, 4.0);
            var bar = new TRSDBBarChart(null) { DataSource = source, DataField = "Units", DataFieldCaption = "Name" };
            Assert.Equal("a=0 =4", Read(bar));
            bar.DataField = "NoSuchField";
            Assert.Equal("a=0 =0", Read(bar));

            var closed = Source(false, "a", 3.0);
            var line = new TRSDBLineChart(null) { DataSource = closed, DataFieldX = "Units", DataFieldY = "Units" };
            Assert.Equal(0, line.Values.Count);
            closed.DataSet.Open();
            Assert.Equal(1, line.Values.Count);
        }
    }
}
