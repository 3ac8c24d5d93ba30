using System.Data;
using System.Linq;
using System.Windows.Forms;
using DockSample;
using VelriNia;
using Xunit;

namespace Tests
{
    public class Form11Tests
    {
        public static Form11 Open()
        {
            TestEnv.Init();
            Form11 form = new Form11();
            form.Show();
            Assert.True(TestEnv.WaitFor(() => form.stocksNameArr != null));
            return form;
        }

        [Fact]
        public void TickerLoadsItsGroupAtStart()
        {
            Form11 form = Open();
            DataSet ds = TestEnv.Field<DataSet>(TestEnv.Field<StockTickerBasic>(form, "stockTickerBasic1"), "dataSet1");
            Assert.True(TestEnv.WaitFor(() => ds.Tables["Main"].Rows.Count > 0 && "142".Equals(ds.Tables["Main"].Rows[0][4])));
            Assert.Equal("ת\"א 35", ds.Tables["Main"].Rows[0][0]);
            Assert.Equal(4, ds.Tables["Main"].Rows.Count);
            form.Close();
        }

        [Theory]
        [InlineData("banks", "לאומי", "604611")]
        [InlineData("FILE_NAS_100_YHOO", "Apple", "YHOAAPL")]
        [InlineData("MADADIM", "ת\"א 35", "142")]
        public void BrowseTreeFillsThePaperList(string group, string firstName, string firstId)
        {
            Form11 form = Open();
            StockBroweWide browse = TestEnv.Field<StockBroweWide>(form, "stockBroweWide1");
            TreeView groups = TestEnv.Field<TreeView>(browse, "treeView1");
            TreeView papers = TestEnv.Field<TreeView>(browse, "AllStockTreeView");
            groups.SelectedNode = groups.Nodes.Find(group, true)[0];
            Assert.True(TestEnv.WaitFor(() => papers.Nodes.Count > 0));
            Assert.Equal(firstName, papers.Nodes[0].Text);
            Assert.Equal(firstId, papers.Nodes[0].Name);
            form.Close();
        }

        [Fact]
        public void SearchByNameOpensThePapersChart()
        {
            Form11 form = Open();
            StockBroweWide browse = TestEnv.Field<StockBroweWide>(form, "stockBroweWide1");
            browse.openNewRadion.Checked = true;
            TestEnv.Field<TextBox>(browse, "searchStockText").Text = "טבע";
            TestEnv.Field<Button>(browse, "button1").PerformClick();
            DummyDoc doc = form.getActiveChart();
            Assert.Equal("629014", doc.ChartControl.code);
            Assert.Equal("טבע", doc.Text);
            Assert.Same(form, doc.MdiParent);
            form.Close();
        }

        [Fact]
        public void SearchForAnUnknownNameShowsItsMessage()
        {
            Form11 form = Open();
            StockBroweWide browse = TestEnv.Field<StockBroweWide>(form, "stockBroweWide1");
            lock (TestEnv.Messages) TestEnv.Messages.Clear();
            TestEnv.Field<TextBox>(browse, "searchStockText").Text = "אין כזה";
            TestEnv.Field<Button>(browse, "button1").PerformClick();
            Assert.Contains("נייר הערך שאתה מחפש אינו קיים אנא נסה שוב", TestEnv.Messages);
            Assert.Empty(form.MdiChildren);
            form.Close();
        }

        [Fact]
        public void StockIdAndNameLookups()
        {
            Form11 form = Open();
            Assert.Equal("281014", form.getStockID("כיל"));
            Assert.Equal("כיל", form.getStockName("281014"));
            Assert.Equal("999", form.getStockID("אין כזה"));
            Assert.Equal("999", form.getStockName("1"));
            Assert.Equal("4", form.getAuthLevel());
            form.Close();
        }
    }
}
