/*
 * Opens the main form's market windows (the scanner, the buy/sell book and the world markets
 * table) and checks the rows they fill and the charts or messages they lead to. The first check on
 * each grid waits with TestEnv.WaitFor before reading cells.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Easychart.Finance.Win;
using VelriNia;
using Xunit;

namespace Tests
{
    public class MarketWindowsTests
    {
        [Fact]
        public void ScannerListsByChangeAndARowOpensItsChart()
        {
            Form11 form = Form11Tests.Open();
            TestEnv.Call(form, "sorekMenuItem_Click", null, null);
            // Last picks the scanner window this menu click opened, even if another is still open.
            SorekWin win = Application.OpenForms.OfType<SorekWin>().Last();
            DataGridView grid = TestEnv.Field<DataGridView>(win.sorek1, "dataGridView1");
            Assert.True(TestEnv.WaitFor(() => grid.Rows.Count == 10));
            // Rows hold name, price, change and id, ten of them, with the highest change first.
            Assert.Equal(new object[] { "טאואר", "14633.1", "3.05", "1100007" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal(new object[] { "לאומי", "2885.62", "1.25", "604611" }, grid.Rows[3].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal("נייס", grid.Rows[9].Cells[0].Value);
            // The handler gets the grid as sender and column 0 of row 3, and opens the chart of
            // that row's id.
            TestEnv.Call(win.sorek1, "dataGridView1_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 3));
            Assert.Equal("604611", form.getActiveChart().ChartControl.code);
            Assert.Equal("לאומי", form.getActiveChart().Text);
            form.Close();
        }

        [Fact]
        public void BookLoadsBothSidesOfAKnownPaper()
        {
            Form11 form = Form11Tests.Open();
            form.openbuySellBook();
            BuySellBook_old book = Application.OpenForms.OfType<BuySellBook_old>().Last();
            DataGridView sell = TestEnv.Field<DataGridView>(book, "dataGridSell");
            DataGridView buy = TestEnv.Field<DataGridView>(book, "dataGridBuy");
            TestEnv.Field<TextBox>(book, "buysellStock").Text = "לאומי";
            TestEnv.Field<Button>(book, "button1").PerformClick();
            // The wait is on the last level of the buy side before any cell is compared.
            Assert.True(TestEnv.WaitFor(() => buy.Rows[2].Cells[1].Value != null));
            // the stand-in's book of לאומי (price 2885.62): level n sells and buys n ticks of 2.89 off the price
            Assert.Equal(new object[] { "1.3514", "31340.39", "1085", "2888.52" }, sell.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal(new object[] { "1.0472", "80203.68", "2785", "2879.84" }, buy.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal("2894.3", sell.Rows[2].Cells[3].Value);
            Assert.Equal("2876.96", buy.Rows[2].Cells[3].Value);
            // The book also fills in the id found for the typed name and the time of its data.
            Assert.Equal("604611", TestEnv.Field<TextBox>(book, "BuySellStockID").Text);
            Assert.Matches(@"^\d\d:\d\d:\d\d$", TestEnv.Field<TextBox>(book, "lastTimeBox").Text);
            form.Close();
        }

        [Fact]
        public void BookForAnUnknownNameShowsItsMessage()
        {
            Form11 form = Form11Tests.Open();
            form.openbuySellBook();
            BuySellBook_old book = Application.OpenForms.OfType<BuySellBook_old>().Last();
            lock (TestEnv.Messages) TestEnv.Messages.Clear();
            TestEnv.Field<TextBox>(book, "buysellStock").Text = "אין כזה";
            TestEnv.Field<Button>(book, "button1").PerformClick();
            Assert.True(TestEnv.WaitFor(() => { lock (TestEnv.Messages) return TestEnv.Messages.Contains("נייר הערך שאתה מחפש אינו קיים אנא נסה שוב"); }));
            // A name that is not found leaves the time box empty.
            Assert.Equal("", TestEnv.Field<TextBox>(book, "lastTimeBox").Text);
            book.Close();

            string list = Path.Combine(TestEnv.AppDir, "Data", "taseFiles", "AllStocks.csv");
            // Removes any leftover from an interrupted run, since File.Move throws when the target
            // exists. Moving the paper list away means even a known name can't be resolved.
            File.Delete(list + ".away");
            File.Move(list, list + ".away");
            try
            {
                form.openbuySellBook();
                book = Application.OpenForms.OfType<BuySellBook_old>().Last();
                TestEnv.Field<TextBox>(book, "buysellStock").Text = "לאומי";
                lock (TestEnv.Messages) TestEnv.Messages.Clear();
                TestEnv.Field<Button>(book, "button1").PerformClick();
                Assert.True(TestEnv.WaitFor(() => { lock (TestEnv.Messages) return TestEnv.Messages.Contains("נייר הערך שאתה מחפש אינו קיים אנא נסה שוב"); }));
            }
            finally
            {
                // The list is moved back before the form closes, so a failure while closing can't
                // leave it missing.
                File.Move(list + ".away", list);
                form.Close();
            }
        }

        [Fact]
        public void WorldMarketsTableFillsItsListOnTheTimer()
        {
            TestEnv.Init();
            StockTable table = new StockTable();
            table.setQuoteList("ASIA");
            DataGridView grid = TestEnv.Field<DataGridView>(table, "dataGridView1");
            Assert.True(TestEnv.WaitFor(() => grid.Rows.Count > 1));
            Assert.Equal(new object[] { "Nikkei 225", "40453.18", "0.88", null }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal("Shanghai Composite", grid.Rows[2].Cells[0].Value);
            Assert.Equal("-0.63", grid.Rows[1].Cells[2].Value);
            // Switching the list replaces the grid's rows instead of adding to them, leaving six
            // rows for this list.
            table.setQuoteList("EU");
            Assert.True(TestEnv.WaitFor(() => "DAX".Equals(grid.Rows[0].Cells[0].Value)));
            Assert.Equal(6, grid.Rows.Count);
            table.Dispose();
        }
    }
}
