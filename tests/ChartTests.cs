/*
 * Drives the indicators property window and the browse panel against chart windows of the main
 * form, then checks the chart's formula string, the areas built from it and what the save writes
 * to disk. The formulas are one string, with areas split by ';' and the formulas of an area by
 * '#', so most checks compare that whole string. Checks on disk go through SavedAs, which polls
 * the written XML until it matches. Tests that write files delete the paper's files before and
 * after, so one run cannot feed the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DockSample;
using VelriNia;
using Xunit;

namespace Tests
{
    public class ChartTests
    {
        /// <summary>
        /// The formulas a new chart window starts with: three areas, the first holding MAIN and two
        /// MA formulas joined by '#'.
        /// </summary>
        const string Defaults = "MAIN#MA(13)#MA(50);VOL;RSI(14)";

        /// <summary>
        /// Opens the main form with one chart window for paper 604611 and a property window owned
        /// by the form. The first test checks that this new window is the form's active chart.
        /// </summary>
        static DummyPropertyWindow OpenIndicators(out Form11 form, out DummyDoc doc)
        {
            form = Form11Tests.Open();
            doc = form.openNewWindow("604611", "לאומי");
            DummyPropertyWindow win = new DummyPropertyWindow(form);
            win.Show(form);
            return win;
        }

        /// <summary>
        /// Gives the texts of every TextBox in the named group box, in control order.
        /// SelectFormula.AddParamToGroupBox adds one box per parameter in parameter order, so this
        /// reads the parameters back as the window shows them.
        /// </summary>
        static string[] Boxes(DummyPropertyWindow win, string groupBox)
        {
            return TestEnv.Field<GroupBox>(win, groupBox).Controls.OfType<TextBox>().Select(t => t.Text).ToArray();
        }

        static void SelectIndicator(DummyPropertyWindow win, string text)
        {
            // Only top-level nodes are searched, and First throws if no node has the text. Setting
            // SelectedNode is what makes the window load the indicator's parameter boxes.
            TreeView tree = TestEnv.Field<TreeView>(win, "treeView8");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == text);
        }

        static void Cleanup()
        {
            // File.Delete does nothing when the file is missing, so this can run before a test as
            // well as after it.
            File.Delete(Path.Combine(TestEnv.AppDir, "604611.charts"));
            File.Delete(Path.Combine(TestEnv.AppDir, "604611.xml"));
        }

        // A value the chart's last save wrote, read without blocking the handler's next save.
        static string Saved(string file, string xpath, string attribute)
        {
            // Any failure gives null instead of an exception, so WaitFor keeps polling. This
            // covers a file not yet written, one read while half written, and a missing node,
            // where the cast gives null and the call on it throws.
            try
            {
                using (FileStream fs = new FileStream(Path.Combine(TestEnv.AppDir, file), FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                {
                    XmlDocument xd = new XmlDocument();
                    xd.Load(fs);
                    return ((XmlElement)xd.SelectSingleNode(xpath)).GetAttribute(attribute);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        // The handler's thread ends with the save, so this also waits for it to finish.
        static bool SavedAs(string formulas)
        {
            // Reads the DefaultFormulas attribute of the Chart root, the shape
            // FormulaManager.WriteXml gives the chart file.
            return TestEnv.WaitFor(() => Saved("604611.xml", "/Chart", "DefaultFormulas") == formulas);
        }

        [Fact]
        public void AddsAnIndicatorAsANewAreaAndToTheMainArea()
        {
            DummyPropertyWindow win = OpenIndicators(out Form11 form, out DummyDoc doc);
            Assert.Same(doc, form.getActiveChart());
            SelectIndicator(win, "CCI");
            // CCI given as a bare name takes its default parameter, 14, so the window shows a
            // single box.
            Assert.Equal(new[] { "14" }, Boxes(win, "gbParam1"));
            // With this radio button checked, the click adds the indicator as an area of its own,
            // appended with ';' after the three default areas.
            TestEnv.Field<RadioButton>(win, "indRadioButton1").Checked = true;
            TestEnv.Call(win, "button1_Click", null, null);
            Assert.True(TestEnv.WaitFor(() => doc.ChartControl.DefaultFormulas == Defaults + ";CCI(14)"));

            SelectIndicator(win, "MA");
            TestEnv.Field<GroupBox>(win, "gbParam1").Controls[0].Text = "21";
            TestEnv.Call(win, "button1_Click", null, null);
            // MA(21) must land at the end of the main area with '#', not in a fifth area. That
            // leaves the three default areas plus the CCI one.
            Assert.True(TestEnv.WaitFor(() => doc.ChartControl.DefaultFormulas == "MAIN#MA(13)#MA(50)#MA(21);VOL;RSI(14);CCI(14)"));
            Assert.Equal(4, doc.ChartControl.Chart.Areas.Count);
            form.Close();
        }

        [Fact]
        public void PlusAndMinusChangeEveryWholeNumberBoxAndACategoryIsNoIndicator()
        {
            DummyPropertyWindow win = OpenIndicators(out Form11 form, out DummyDoc doc);
            SelectIndicator(win, "MACD");
            // MACD's defaults are 26, 12 and 9, one box each.
            Assert.Equal(new[] { "26", "12", "9" }, Boxes(win, "gbParam1"));
            // Each click of button4 raises every box by one and each click of button5 lowers it by
            // one, so the round trip brings the defaults back.
            TestEnv.Call(win, "button4_Click", null, null);
            Assert.True(TestEnv.WaitFor(() => Boxes(win, "gbParam1").SequenceEqual(new[] { "27", "13", "10" })));
            TestEnv.Call(win, "button5_Click", null, null);
            Assert.True(TestEnv.WaitFor(() => Boxes(win, "gbParam1").SequenceEqual(new[] { "26", "12", "9" })));
            // An empty box and a fraction stay as they are while 9 still goes to 10, so only boxes
            // holding a whole number are stepped.
            TestEnv.Field<GroupBox>(win, "gbParam1").Controls[0].Text = "";
            TestEnv.Field<GroupBox>(win, "gbParam1").Controls[1].Text = "0.5";
            TestEnv.Call(win, "button4_Click", null, null);
            Assert.True(TestEnv.WaitFor(() => Boxes(win, "gbParam1").SequenceEqual(new[] { "", "0.5", "10" })));
            // A category node's text fails the ASCII identifier check in
            // FormulaBase.GetFormulaByName, which gives null for it. The boxes of the last
            // indicator must stay untouched.
            SelectIndicator(win, "מגמה");
            Assert.Equal(new[] { "", "0.5", "10" }, Boxes(win, "gbParam1"));
            form.Close();
        }

        [Fact]
        public void ListsAndEditsFormulasAndSavesTheChart()
        {
            Cleanup();
            DummyPropertyWindow win = OpenIndicators(out Form11 form, out DummyDoc doc);
            try
            {
                ListBox areas = TestEnv.Field<ListBox>(win, "listBox1");
                ListBox inArea = TestEnv.Field<ListBox>(win, "listBox2");
                // Tab 1 holds the two lists: listBox1 has one entry per area of the formula
                // string, and listBox2 has the formulas of the selected area.
                TestEnv.Field<TabControl>(win, "tabControl1").SelectedIndex = 1;
                Assert.Equal(Defaults.Split(';'), areas.Items.Cast<string>());

                // Area 2 holds RSI(14) alone, so its one box shows 14, and button3 writes the
                // edited box back into that formula.
                areas.SelectedIndex = 2;
                Assert.Equal(new[] { "14" }, Boxes(win, "gpParam2"));
                TestEnv.Field<GroupBox>(win, "gpParam2").Controls[0].Text = "20";
                TestEnv.Call(win, "button3_Click", null, null);
                Assert.True(SavedAs("MAIN#MA(13)#MA(50);VOL;RSI(20)"));

                // In the main area an edit reaches only the selected formula, index 1 being MA(13)
                // and index 2 MA(50). MAIN and the other areas keep their text.
                areas.SelectedIndex = 0;
                Assert.Equal(new[] { "MAIN", "MA(13)", "MA(50)" }, inArea.Items.Cast<string>());
                inArea.SelectedIndex = 1;
                TestEnv.Field<GroupBox>(win, "gpParam2").Controls[0].Text = "21";
                TestEnv.Call(win, "button3_Click", null, null);
                Assert.True(SavedAs("MAIN#MA(21)#MA(50);VOL;RSI(20)"));
                inArea.SelectedIndex = 2;
                TestEnv.Field<GroupBox>(win, "gpParam2").Controls[0].Text = "51";
                TestEnv.Call(win, "button3_Click", null, null);
                const string edited = "MAIN#MA(21)#MA(51);VOL;RSI(20)";
                Assert.True(SavedAs(edited));
                // The edited string must match in the chart itself and in the appSettings entry of
                // 604611.charts, not only in the XML waited on above.
                Assert.Equal(edited, doc.ChartControl.DefaultFormulas);
                Assert.Equal(edited, Saved("604611.charts", "/configuration/appSettings/add[@key='ChartWinControl.DefaultFormulas']", "value"));
            }
            finally
            {
                form.Close();
                Cleanup();
            }
        }

        [Fact]
        public void DeletesAnAreaOrAFormulaButNotTheMainGraph()
        {
            Cleanup();
            DummyPropertyWindow win = OpenIndicators(out Form11 form, out DummyDoc doc);
            try
            {
                ListBox areas = TestEnv.Field<ListBox>(win, "listBox1");
                ListBox inArea = TestEnv.Field<ListBox>(win, "listBox2");
                TestEnv.Field<TabControl>(win, "tabControl1").SelectedIndex = 1;
                // With area 2 selected, button2 removes that whole area, and its weight leaves
                // AreaPercent with it, so the default 5;1;1 becomes 5;1.
                areas.SelectedIndex = 2;
                TestEnv.Call(win, "button2_Click", null, null);
                Assert.True(SavedAs("MAIN#MA(13)#MA(50);VOL"));
                Assert.Equal(2, areas.Items.Count);
                Assert.Equal("5;1", doc.ChartControl.AreaPercent);

                // With a formula of the main area selected, only that formula goes; index 1 here
                // is MA(13).
                areas.SelectedIndex = 0;
                inArea.SelectedIndex = 1;
                TestEnv.Call(win, "button2_Click", null, null);
                Assert.True(SavedAs("MAIN#MA(50);VOL"));

                // Messages is locked around each clear and read. Clearing first means any message
                // found below comes from this click.
                lock (TestEnv.Messages) TestEnv.Messages.Clear();
                // Index 0 is MAIN. The click must show the refusal message and leave the formula
                // string as it was.
                inArea.SelectedIndex = 0;
                TestEnv.Call(win, "button2_Click", null, null);
                Assert.True(TestEnv.WaitFor(() => { lock (TestEnv.Messages) return TestEnv.Messages.Contains("לא ניתן למחוק את הגרף הראשי"); }));
                Assert.Equal("MAIN#MA(50);VOL", doc.ChartControl.DefaultFormulas);
            }
            finally
            {
                form.Close();
                Cleanup();
            }
        }

        [Fact]
        public void SavesTheChartAndRestoresAMalformedSettingsFile()
        {
            Cleanup();
            DummyPropertyWindow win = OpenIndicators(out Form11 form, out DummyDoc doc);
            string settings = Path.Combine(TestEnv.AppDir, "winCharts.charts");
            try
            {
                // An unclosed root makes the settings file malformed XML. XmlDocument.Load below
                // throws on malformed XML, so the test passes only if the save rewrote the file
                // well formed.
                File.WriteAllText(settings, "<configuration>");
                TestEnv.Field<TabControl>(win, "tabControl1").SelectedIndex = 1;
                TestEnv.Field<ListBox>(win, "listBox1").SelectedIndex = 2;
                TestEnv.Call(win, "button2_Click", null, null);
                Assert.True(SavedAs("MAIN#MA(13)#MA(50);VOL"));
                new XmlDocument().Load(settings);
            }
            finally
            {
                form.Close();
                // Puts back the settings file that sits beside the test binaries, overwriting
                // whatever this test left.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "winCharts.charts"), settings, true);
                Cleanup();
            }
        }

        [Fact]
        public void BrowsePanelLoadsIntoTheActiveChartAndOpensACompareChart()
        {
            Form11 form = Form11Tests.Open();
            StockBroweWide browse = TestEnv.Field<StockBroweWide>(form, "stockBroweWide1");
            TreeView groups = TestEnv.Field<TreeView>(browse, "treeView1");
            TreeView papers = TestEnv.Field<TreeView>(browse, "AllStockTreeView");
            groups.SelectedNode = groups.Nodes.Find("banks", true)[0];
            // The group must list at least two papers, since the compare part below uses the first
            // two nodes.
            Assert.True(TestEnv.WaitFor(() => papers.Nodes.Count > 1));

            // A new chart window starts from the default formulas and the weights 5;1;1, one
            // weight per area.
            DummyDoc doc = form.openNewWindow("629014", "טבע");
            Assert.Equal(Defaults, doc.ChartControl.DefaultFormulas);
            Assert.Equal("5;1;1", doc.ChartControl.AreaPercent);
            // In the default open mode, picking a paper loads it into the active chart instead of
            // opening a window. The same window then shows 604611 and that paper's name.
            papers.SelectedNode = papers.Nodes[0];
            Assert.Same(doc, form.getActiveChart());
            Assert.Equal("604611", doc.ChartControl.code);
            Assert.Equal("לאומי", doc.Text);
            // The time frame is stored upper-cased in CurrentDataCycle.
            form.setTimeFrame("minute3", "");
            Assert.Equal("MINUTE3", doc.ChartControl.CurrentDataCycle);

            // In compare mode, picking papers only collects them; the single MDI child shows that
            // no window opens until button3.
            browse.openCompareRadio.Checked = true;
            papers.SelectedNode = papers.Nodes[1];
            papers.SelectedNode = papers.Nodes[0];
            Assert.Single(form.MdiChildren);
            TestEnv.Call(browse, "button3_Click", null, null);
            DummyDoc compare = form.getActiveChart();
            Assert.NotSame(doc, compare);
            // The compare chart's first area gets one Compare(id) per picked paper, in pick order,
            // ahead of the defaults. Joining the rest back with '#' gives Defaults again, because
            // its ';' separators are untouched by the split.
            string[] formulas = compare.ChartControl.DefaultFormulas.Split('#');
            Assert.Equal("Compare(" + papers.Nodes[1].Name + ")", formulas[0]);
            Assert.Equal("Compare(" + papers.Nodes[0].Name + ")", formulas[1]);
            Assert.Equal(Defaults, string.Join("#", formulas.Skip(2)));

            // A search in compare mode puts the found paper first in the compare chart that is
            // already active.
            TestEnv.Field<RadioButton>(browse, "searchRadioName").Checked = true;
            TestEnv.Field<TextBox>(browse, "searchStockText").Text = "טבע";
            TestEnv.Field<Button>(browse, "button1").PerformClick();
            Assert.StartsWith("Compare(629014)#Compare(", compare.ChartControl.DefaultFormulas);
            form.Close();
        }
    }
}
