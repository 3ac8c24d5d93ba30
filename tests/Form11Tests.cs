/*
 * Opens the main form and checks what it loads at start-up and how its panels open chart windows.
 * The panels covered are the ticker's group table, the browse tree's paper lists, search by name
 * or id, the ticker menu, the option tree and US symbols. It also checks the id and name lookups.
 * Open is shared with the other test classes and returns only once stocksNameArr is no longer
 * null.
 */
using System.Data;
using System.Linq;
using System.Threading;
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
            // Column 4 of a row holds the paper id and column 0 its name. The start-up group has
            // four rows, led by index 142.
            Assert.True(TestEnv.WaitFor(() => ds.Tables["Main"].Rows.Count > 0 && "142".Equals(ds.Tables["Main"].Rows[0][4])));
            Assert.Equal("ת\"א 35", ds.Tables["Main"].Rows[0][0]);
            Assert.Equal(4, ds.Tables["Main"].Rows.Count);
            StockTickerBasic ticker = TestEnv.Field<StockTickerBasic>(form, "stockTickerBasic1");
            int filledOn = 0;
            // Records the thread of each row change, to check that getPapersByID fills the table
            // on the test's own thread, which owns the form.
            ds.Tables["Main"].RowChanged += delegate { filledOn = Thread.CurrentThread.ManagedThreadId; };
            ticker.getPapersByID("604611");
            Assert.True(TestEnv.WaitFor(() => ds.Tables["Main"].Rows.Count == 1 && "604611".Equals(ds.Tables["Main"].Rows[0][4])));
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, filledOn);
            // An unknown group must show the load-error message and keep the rows loaded last.
            lock (TestEnv.Messages) TestEnv.Messages.Clear();
            ticker.getAllPapersByGroup("NOSUCH", "1");
            Assert.True(TestEnv.WaitFor(() => { lock (TestEnv.Messages) return TestEnv.Messages.Contains("ארעה שגיאה בעת טעינת נתוני המניות"); }));
            Assert.Equal("604611", ds.Tables["Main"].Rows[0][4]);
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
            // Each group lists its papers with the name as node text and the id as node name; ids
            // in the US list carry the YHO prefix.
            Assert.True(TestEnv.WaitFor(() => papers.Nodes.Count > 0));
            Assert.Equal(firstName, papers.Nodes[0].Text);
            Assert.Equal(firstId, papers.Nodes[0].Name);
            form.Close();
        }

        static void Search(Form11 form, bool byName, string text)
        {
            StockBroweWide browse = TestEnv.Field<StockBroweWide>(form, "stockBroweWide1");
            // openNewRadio makes a found paper open in a new chart window, where the other mode
            // loads it into the active chart.
            browse.openNewRadio.Checked = true;
            TestEnv.Field<RadioButton>(browse, byName ? "searchRadioName" : "searchRadioID").Checked = true;
            TestEnv.Field<TextBox>(browse, "searchStockText").Text = text;
            TestEnv.Field<Button>(browse, "button1").PerformClick();
        }

        [Theory]
        [InlineData(true, "טבע")]
        [InlineData(false, "629014")]
        public void SearchOpensThePapersChart(bool byName, string text)
        {
            Form11 form = Open();
            Search(form, byName, text);
            DummyDoc doc = form.getActiveChart();
            Assert.Equal("629014", doc.ChartControl.code);
            Assert.Equal("טבע", doc.Text);
            Assert.Same(form, doc.MdiParent);
            form.Close();
        }

        [Theory]
        [InlineData(true, "אין כזה")]
        [InlineData(false, "1")]
        public void SearchForAnUnknownPaperShowsItsMessage(bool byName, string text)
        {
            Form11 form = Open();
            lock (TestEnv.Messages) TestEnv.Messages.Clear();
            Search(form, byName, text);
            // An unknown name or id must give the not-found message and open no window.
            Assert.True(TestEnv.WaitFor(() => TestEnv.Messages.Contains("נייר הערך שאתה מחפש אינו קיים אנא נסה שוב")));
            Assert.Empty(form.MdiChildren);
            form.Close();
        }

        [Fact]
        public void TickerMenuOpensTheChartOfTheChosenIndex()
        {
            Form11 form = Open();
            StockTickerBasic ticker = TestEnv.Field<StockTickerBasic>(form, "stockTickerBasic1");
            Assert.True(TestEnv.WaitFor(() => "142".Equals(ticker.dataGridView1.Rows[0].Cells[4].Value)));
            // Row 0 is index 142, and its chart code is the MDD prefix plus that id.
            ticker.dataGridView1.CurrentCell = ticker.dataGridView1.Rows[0].Cells[0];
            TestEnv.Call(ticker, "פתחגרףToolStripMenuItem_Click", null, null);
            Assert.Equal("MDD142", form.getActiveChart().ChartControl.code);
            form.Close();
        }

        [Fact]
        public void MaofTreeAndUsSymbolOpenTheirCharts()
        {
            Form11 form = Open();
            StockBroweWide browse = TestEnv.Field<StockBroweWide>(form, "stockBroweWide1");
            TreeView maof = TestEnv.Field<TreeView>(browse, "MaofOptTreeView");
            // The first option node's text is taken from the first line of the option list.
            // Picking the node opens chart MAOF plus the option's id, and a typed US symbol opens
            // YHO plus the symbol, each in a window of its own.
            Assert.Equal("29 ינואר", maof.Nodes[0].Text);
            maof.SelectedNode = maof.Nodes[0];
            Assert.Equal("MAOF83000101", form.getActiveChart().ChartControl.code);
            browse.openNewRadio.Checked = true;
            TestEnv.Field<TextBox>(browse, "stockText").Text = "MSFT";
            TestEnv.Field<Button>(browse, "button5").PerformClick();
            Assert.Equal("YHOMSFT", form.getActiveChart().ChartControl.code);
            Assert.Equal(2, form.MdiChildren.Length);
            form.Close();
        }

        [Fact]
        public void StockIdAndNameLookups()
        {
            Form11 form = Open();
            Assert.Equal("281014", form.getStockID("כיל"));
            Assert.Equal("כיל", form.getStockName("281014"));
            // Unknown names and ids both give 999, not null or an exception.
            Assert.Equal("999", form.getStockID("אין כזה"));
            Assert.Equal("999", form.getStockName("1"));
            Assert.Equal("4", form.getAuthLevel());
            form.Close();
        }
    }
}
