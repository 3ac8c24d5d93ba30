/*
 * Exercises the two portfolio windows end to end by reaching their private controls, fields and
 * handlers through TestEnv reflection and clicking their tool-strip buttons. Each test creates a
 * portfolio with NewTik and adds papers with Add. It then checks the Main table, the summary boxes
 * and the files written under Data\Tikim. Loads that finish later are awaited with
 * TestEnv.WaitFor, message boxes are captured through Said and confirmed through SayYes. The same
 * helpers work on either window because both declare the same member names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VelriNia;
using Xunit;

namespace Tests
{
    // The portfolio (StockPortfolioNew) and the classic portfolio (TikHaskaotWin with TikHashkaot),
    // opened from Form11's menu and driven through their own buttons; both keep their files under
    // Data\Tikim beside the "exe".
    public class PortfolioTests : IDisposable
    {
        /// <summary>
        /// Deleted before and after every test, so the portfolio list and numbering start empty; in
        /// an empty folder the first portfolio is written as Tik11.txt, as the tests below rely on.
        /// </summary>
        static readonly string Dir = Path.Combine(TestEnv.AppDir, "Data", "Tikim");
        readonly Form11 form;

        /// <summary>
        /// xUnit builds a new instance per test, so constructor and Dispose bracket each test; the
        /// folder is cleared before Form11 opens so the window cannot pick up an earlier test's
        /// list.
        /// </summary>
        public PortfolioTests() { Clean(); form = Form11Tests.Open(); }
        public void Dispose() { form.Close(); Clean(); }
        static void Clean() { if (Directory.Exists(Dir)) Directory.Delete(Dir, true); }

        StockPortfolioNew OpenNew()
        {
            // Calls Form11's private menu handler directly; the new window is looked up among the
            // forms Form11 owns, and Last takes the newest if an earlier one is still open.
            TestEnv.Call(form, "portfolioMenuItem_Click", null, EventArgs.Empty);
            return form.OwnedForms.OfType<StockPortfolioNew>().Last();
        }

        TikHashkaot OpenClassic()
        {
            TestEnv.Call(form, "classicPortfolioMenuItem_Click", null, EventArgs.Empty);
            // The classic window holds a TikHashkaot control in its tikHashkaot1 field, and the
            // tests drive that control rather than the window.
            return TestEnv.Field<TikHashkaot>(form.OwnedForms.OfType<TikHaskaotWin>().Last(), "tikHashkaot1");
        }

        // Both windows use the same member names.
        static DataTable Table(object w) { return TestEnv.Field<DataSet>(w, "dataSet1").Tables["Main"]; }
        /// <summary>
        /// Papers are counted by the window itself; the count changes only once the button's work
        /// has finished, so callers wait on it instead of reading it at once.
        /// </summary>
        static int Papers(object w) { return TestEnv.Field<int>(w, "numOfPapersIntik"); }
        static string Box(object w, string name) { return TestEnv.Field<ToolStripTextBox>(w, name).Text; }
        static void Type(object w, string box, string text) { TestEnv.Field<ToolStripTextBox>(w, box).Text = text; }
        static ToolStripComboBox Tikim(object w) { return TestEnv.Field<ToolStripComboBox>(w, "TikimBox1"); }
        static void Click(object w, string button) { TestEnv.Field<ToolStripButton>(w, button).PerformClick(); }
        /// <summary>
        /// A row is chosen by moving the grid's current cell onto it; the edit and delete buttons
        /// act on that row.
        /// </summary>
        static void Pick(object w, int row) { DataGridView g = TestEnv.Field<DataGridView>(w, "dataGridView2"); g.CurrentCell = g.Rows[row].Cells[0]; }
        /// <summary>
        /// Files are decoded as windows-1255, the Hebrew code page that the list file is also
        /// written in below.
        /// </summary>
        static string Read(string file) { return File.ReadAllText(Path.Combine(Dir, file), Encoding.GetEncoding("windows-1255")); }
        /// <summary>
        /// Columns 4 and 6 are dropped, so a row compares columns 0, 1, 2, 3, 5, 7, 8 and 9 joined
        /// by '|', e.g. name, buy price, quantity, current price, gain, percent and paper id.
        /// </summary>
        static string Row(object w, int i) { return string.Join("|", Table(w).Rows[i].ItemArray.Where((v, j) => j != 4 && j != 6)); }

        /// <summary>
        /// Index 1 of stockType takes a US symbol, index 0 a local paper name.
        /// </summary>
        static void Paper(object w, string paper, bool us = false) { TestEnv.Field<ToolStripComboBox>(w, "stockType").SelectedIndex = us ? 1 : 0; Type(w, "stockTextBox", paper); }

        static void NewTik(object w, string name)
        {
            Type(w, "NewTikText", name);
            Click(w, "newToolStripButton");
            // Done once the combo lists the new name and the Main table holds the 50 rows a new
            // portfolio is created with.
            Assert.True(TestEnv.WaitFor(() => Tikim(w).Items.Contains(name) && Table(w).Rows.Count == 50));
        }

        static void Add(object w, string paper, bool us = false)
        {
            // Counted before the click so the wait ends on exactly one more paper; a refused paper
            // leaves the count as it was and the assert fails after WaitFor's 15 seconds.
            int n = Papers(w);
            Paper(w, paper, us);
            Click(w, "toolStripButton8");
            Assert.True(TestEnv.WaitFor(() => Papers(w) == n + 1));
        }

        // The message boxes the action showed (TestEnv closes them).
        static List<string> Said(Action act)
        {
            // Cleared first so only boxes raised by act are returned; Distinct is needed because
            // TestEnv's timer attaches a closing handler on every tick while a box is open, so one
            // box can add its text more than once.
            lock (TestEnv.Messages) TestEnv.Messages.Clear();
            act();
            Assert.True(TestEnv.WaitFor(() => { lock (TestEnv.Messages) return TestEnv.Messages.Count > 0; }));
            lock (TestEnv.Messages) return TestEnv.Messages.Distinct().ToList();
        }

        // TestEnv closes every message box, which answers No; this answers the next one Yes.
        static void SayYes(Action act)
        {
            bool answered = false;
            // TestEnv removes this answer when it meets the next message box, so it must be set
            // before act raises the box; answered shows that a box was really shown.
            TestEnv.OnDialog("MessageBoxForm", f => { answered = true; f.DialogResult = DialogResult.Yes; });
            act();
            Assert.True(TestEnv.WaitFor(() => answered));
        }

        [Fact]
        public void PortfolioAddsPapersReloadsThemWithFreshPricesAndEditsAHolding()
        {
            StockPortfolioNew w = OpenNew();
            NewTik(w, "ארוך");
            Add(w, "לאומי");
            Add(w, "AAPL", true);
            // A new paper gets quantity 100 and its current price as buy price, so gain and
            // percent are both 0.
            Assert.Equal("לאומי|1.25|2885.62|100|2885.62|0|0|604611", Row(w, 0));
            Assert.Equal("AAPL|0.85|191.11|100|191.11|0|0|YHOAAPL", Row(w, 1));
            // 3076.73 = 2885.62 + 191.11, each current price times quantity 100 divided by 100.
            Assert.Equal("3076.73", Box(w, "totalBox"));
            Assert.Contains("הנתונים נשמרו בהצלחה", Said(() => Click(w, "toolStripButton11")));
            w.Close();
            string file = Path.Combine(Dir, "Tik11.txt");
            // Replaces the US paper's stored 191.11 with 1; the reload still shows 191.11, so
            // prices are fetched anew on load rather than taken from the file.
            File.WriteAllText(file, File.ReadAllText(file).Replace("<שער_x0020_אחרון>191.11<", "<שער_x0020_אחרון>1<"));
            w = OpenNew();
            Assert.True(TestEnv.WaitFor(() => Papers(w) == 2));
            Assert.Equal("AAPL|0.85|191.11|100|191.11|0|0|YHOAAPL", Row(w, 1));
            Assert.Equal("3076.73", Box(w, "totalBox"));
            Pick(w, 0);
            string shown = null;
            // Answered when the edit dialog opens: shown records the buy price and quantity it was
            // filled with, then 2800 and 200 are entered and OK returned.
            TestEnv.OnDialog("EditStockWin", f =>
            {
                EditStockWin edit = (EditStockWin)f;
                shown = edit.buyPriceBox.Text + " " + edit.buyPriceQuantBox.Text;
                edit.buyPriceBox.Text = "2800"; edit.buyPriceQuantBox.Text = "200"; f.DialogResult = DialogResult.OK;
            });
            Assert.Contains("הנתונים נשמרו בהצלחה", Said(() => Click(w, "toolStripButton5")));
            Assert.Equal("2885.62 100", shown);
            // Gain 171.24 = (2885.62 − 2800) × 200 / 100 and percent 3.06 = 85.62 / 2800 × 100
            // rounded; the current price stays 2885.62.
            Assert.Equal("לאומי|1.25|2800|200|2885.62|171.24|3.06|604611", Row(w, 0));
            Assert.Equal("171.24", Box(w, "priceBox"));
            Assert.Equal("3.00", Box(w, "perctBox"));
            // 5962.35 = 2885.62 × 200 / 100 + 191.11, so the total values each holding at its
            // current price.
            Assert.Equal("5962.35", Box(w, "totalBox"));
            Assert.Contains("<כמות_x0020_קנייה>200<", File.ReadAllText(Path.Combine(Dir, "Tik11.txt")));
            // Raising the quantity to 300 in the file and calling refresh shows that refresh
            // rereads the portfolio from disk.
            File.WriteAllText(file, File.ReadAllText(file).Replace("<כמות_x0020_קנייה>200<", "<כמות_x0020_קנייה>300<"));
            int filledOn = 0;
            // RowChanged runs on the thread that fills the table; the id recorded by the last fill
            // must equal the test's own thread, so refresh does not fill the table from another
            // thread.
            Table(w).RowChanged += delegate { filledOn = Thread.CurrentThread.ManagedThreadId; };
            w.refresh();
            Assert.True(TestEnv.WaitFor(() => "300".Equals(Table(w).Rows[0][3]) && Papers(w) == 2));
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, filledOn);
        }

        [Fact]
        public void PortfolioSwitchesDeletesAPaperAndDeletesAPortfolio()
        {
            StockPortfolioNew w = OpenNew();
            NewTik(w, "א");
            Add(w, "לאומי");
            Add(w, "בזק");
            Said(() => Click(w, "toolStripButton11"));
            NewTik(w, "ב");
            Add(w, "טבע");
            Said(() => Click(w, "toolStripButton11"));
            // Selecting index 0 loads portfolio א again; waiting for both papers keeps the test
            // from reading the table mid-load.
            Tikim(w).SelectedIndex = 0;
            Assert.True(TestEnv.WaitFor(() => "לאומי".Equals(Table(w).Rows[0][0]) && Papers(w) == 2));
            Pick(w, 0);
            // Deleting the picked row 0 leaves בזק alone, and the total drops to its 450.42 × 100
            // / 100.
            Click(w, "toolStripButton6");
            Assert.True(TestEnv.WaitFor(() => Papers(w) == 1));
            Assert.Equal("בזק|-0.35|450.42|100|450.42|0|0|230011", Row(w, 0));
            Assert.Equal("450.42", Box(w, "totalBox"));
            // Answering Yes deletes the current portfolio א and its Tik11.txt, switches to ב, and
            // leaves one name|file entry in Tikim.txt.
            SayYes(() => Click(w, "toolStripButton3"));
            Assert.True(TestEnv.WaitFor(() => "טבע".Equals(Table(w).Rows[0][0])));
            Assert.Equal(new object[] { "ב" }, Tikim(w).Items.Cast<object>());
            Assert.False(File.Exists(Path.Combine(Dir, "Tik11.txt")));
            Assert.Equal("ב|Tik12", Read("Tikim.txt"));
        }

        [Fact]
        public void PortfolioMessagesForAMissingNameOrPortfolioAndUnknownPapers()
        {
            StockPortfolioNew w = OpenNew();
            // Adding a paper before any portfolio exists is refused with a message and loads
            // nothing.
            Assert.Equal(new[] { " יש ליצור תיק השקעות חדש" }, Said(() => Click(w, "toolStripButton8")));
            Type(w, "NewTikText", "");
            Assert.Equal(new[] { "יש להקליד שם תיק" }, Said(() => Click(w, "newToolStripButton")));
            NewTik(w, "ארוך");
            // An unknown local name and an unknown US symbol give two different messages, and
            // neither adds a paper.
            Paper(w, "אין כזה");
            Assert.Equal(new[] { "נייר הערך שאותו אתה מחפש אינו קיים" }, Said(() => Click(w, "toolStripButton8")));
            Paper(w, "NOSUCH", true);
            Assert.Equal(new[] { "ארעה שגיאה בעת טעינת נייר ערך חדש לתיק" }, Said(() => Click(w, "toolStripButton8")));
            Assert.Equal(0, Papers(w));
            Add(w, "לאומי");
            // An empty name after a paper was added is refused without touching the open
            // portfolio.
            Type(w, "NewTikText", "");
            Assert.Equal(new[] { "יש להקליד שם תיק" }, Said(() => Click(w, "newToolStripButton")));
            Assert.Equal("לאומי", Table(w).Rows[0][0]);
            Assert.Equal(1, Papers(w));
        }

        [Fact]
        public void AddStockToTikWinAddsTheDialogsHolding()
        {
            StockPortfolioNew w = OpenNew();
            NewTik(w, "ארוך");
            // The quantity typed in AddStockWin (300) is the one kept; the price argument becomes
            // both buy and current price, and column 1 stays empty.
            TestEnv.OnDialog("AddStockWin", f => { ((AddStockWin)f).buyPriceQuantBox.Text = "300"; f.DialogResult = DialogResult.OK; });
            w.addStockToTikWin("604611", "לאומי", "2885.62");
            Assert.Equal("לאומי||2885.62|300|2885.62|0|0|604611", Row(w, 0));
            Assert.Equal(1, Papers(w));
        }

        [Fact]
        public void ClassicPortfolioSavesEachPaperAndReloadsWithTotals()
        {
            TikHashkaot w = OpenClassic();
            NewTik(w, "ארוך");
            Add(w, "לאומי");
            // The grid edit to 2800 survives closing the window without pressing save, so the
            // classic portfolio stores papers as they change.
            TestEnv.Field<DataGridView>(w, "dataGridView2").Rows[0].Cells[2].Value = "2800";
            Add(w, "AAPL", true);
            form.OwnedForms.OfType<TikHaskaotWin>().Single().Close();
            w = OpenClassic();
            Assert.True(TestEnv.WaitFor(() => Papers(w) == 2));
            // Gain 85.62 = (2885.62 − 2800) × 100 / 100, percent 3.06 as in the other window.
            Assert.Equal("לאומי|1.25|2800|100|2885.62|85.62|3.06|604611", Row(w, 0));
            Assert.Equal("AAPL|0.85|191.11|100|191.11|0|0|YHOAAPL", Row(w, 1));
            Assert.Equal("85.62", Box(w, "priceBox"));
            Assert.Equal("3.00", Box(w, "perctBox"));
            Assert.Equal(new[] { "הנתונים נשמרו בהצלחה" }, Said(() => Click(w, "toolStripButton11")));
            string file = Path.Combine(Dir, "Tik11.txt");
            // A directory named Tik11.txt makes the write fail, and the failure comes back as a
            // message box rather than an exception.
            File.Delete(file);
            Directory.CreateDirectory(file);
            Assert.Equal(new[] { "השמירה נכשלה - ארעה שגיאה" }, Said(() => Click(w, "toolStripButton11")));
        }

        [Fact]
        public void ClassicPortfolioSwitchesDeletesAndTellsWhatIsMissing()
        {
            TikHashkaot w = OpenClassic();
            Type(w, "NewTikText", "");
            Assert.Contains("יש להקליד שם תיק", Said(() => Click(w, "newToolStripButton")));
            NewTik(w, "א");
            Add(w, "לאומי");
            Add(w, "בזק");
            NewTik(w, "ב");
            Add(w, "טבע");
            // Cleared so the check below sees only what toolStripButton12 raised: the combo keeps
            // both entries, א's papers load and no box appears.
            lock (TestEnv.Messages) TestEnv.Messages.Clear();
            Click(w, "toolStripButton12");
            Assert.Equal(2, Tikim(w).Items.Count);
            Assert.True(TestEnv.WaitFor(() => "לאומי".Equals(Table(w).Rows[0][0]) && Papers(w) == 2));
            lock (TestEnv.Messages) Assert.Empty(TestEnv.Messages);
            Add(w, "AAPL", true);
            // The paper id sits in column 9; US symbols are stored with a prefix added.
            Assert.Equal("YHOAAPL", Table(w).Rows[2][9]);
            Pick(w, 0);
            Click(w, "toolStripButton9");
            // Classic files are comma separated; after row 0 is deleted the file starts with the
            // next paper's name, price and quantity.
            Assert.StartsWith("בזק,450.42,100,", Read("Tik11.txt"));
            // Deleting blank row 10 of the 50 leaves the papers in place, and the next paper is
            // appended after them at row 2.
            Pick(w, 10);
            Click(w, "toolStripButton9");
            Add(w, "טבע");
            Assert.Equal(new object[] { "בזק", "AAPL", "טבע" }, Enumerable.Range(0, 3).Select(i => Table(w).Rows[i][0]));
            Paper(w, "אין כזה");
            Assert.Contains("נייר הערך שאותו אתה מחפש אינו קיים", Said(() => Click(w, "toolStripButton8")));
            SayYes(() => Click(w, "toolStripButton3"));
            Assert.False(File.Exists(Path.Combine(Dir, "Tik11.txt")));
            Assert.Equal(new object[] { "ב" }, Tikim(w).Items.Cast<object>());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DeletingAPortfolioAfterAnEmptyEntryOrTheLastOneKeepsTheListInStep(bool classic)
        {
            // The list as an older version left it, with an empty entry.
            Directory.CreateDirectory(Dir);
            // Entries are name|file joined by ';'; the empty entry is not listed, so combo index 2
            // is ג.
            File.WriteAllText(Path.Combine(Dir, "Tikim.txt"), "א|Tik11;ב|Tik12;;ג|Tik13", Encoding.GetEncoding("windows-1255"));
            // The counter holds the last number used, so the portfolio created below becomes
            // Tik14.
            File.WriteAllText(Path.Combine(Dir, "counter.txt"), "13");
            foreach (string tik in new[] { "Tik11", "Tik12", "Tik13" }) File.WriteAllText(Path.Combine(Dir, tik + ".txt"), "");
            object w = classic ? (object)OpenClassic() : OpenNew();
            Assert.True(TestEnv.WaitFor(() => Tikim(w).Items.Count == 3));
            Tikim(w).SelectedIndex = 2;
            SayYes(() => Click(w, "toolStripButton3"));
            Assert.False(File.Exists(Path.Combine(Dir, "Tik13.txt")));
            // Rewriting the list after the delete drops the empty entry.
            Assert.Equal("א|Tik11;ב|Tik12", Read("Tikim.txt"));
            // ב is now the last entry, so this deletes the list's last item a second time.
            Tikim(w).SelectedIndex = 1;
            SayYes(() => Click(w, "toolStripButton3"));
            NewTik(w, "ד");
            // Tik14 comes from the counter, not from the number of entries, so deleted numbers are
            // not reused.
            Assert.Equal("א|Tik11;ד|Tik14", Read("Tikim.txt"));
        }
    }
}
