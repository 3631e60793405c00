/*
 * Registers the chart components and checks the "RS Chart" palette page: how many distinct classes
 * it holds, which comes first, and that a registered class creates an instance of its type.
 */
using System.Linq;
using Borland.Vcl.Units;
using SolriRio.Charts;
using SolriRio.Charts.DB;
using SolriRio.Charts.Design.Units;
using Xunit;

namespace SolriRio.Tests
{
    public class ChartsDesign010
    {
        [Fact]
        public void Register_PutsPanelChartsAndDBChartsOnTheRSChartPage()
        {
            RSChartReg.Register();
            // Distinct keeps one entry per class even if it was registered on the page more than
            // once.
            var page = Classes.Palette.Where(p => p.Key == "RS Chart").Select(p => p.Value).Distinct().ToList();
            Assert.Equal(23, page.Count);
            Assert.Equal(typeof(TRSChartPanel), page[0].InstanceType());
            Assert.Contains(page, c => c.InstanceType() == typeof(TRSEQChart));
            var pie = page.Single(c => c.InstanceType() == typeof(TRSDBPieChart));
            Assert.IsType<TRSDBPieChart>(pie.Create(null));
        }
    }
}
