/*
 * Manages a set of investment portfolios shown in one grid: the list of portfolios is kept in
 * Tikim.txt as ';'-separated entries of the form displayName|fileName, and each portfolio's rows
 * are kept in their own file in the same folder. The host form must be attached with setForm11
 * before Loadcontrol runs. Loadcontrol sets up name suggestions and calls loadTikim, which fills
 * the combo and queues loadTik. loadTik feeds each saved row to addStockToTik, which fetches a
 * live quote and recalculates through calcTik and calcRow. numOfPapersIntik is shared by these
 * methods: it counts the filled rows at the top of the table and marks the next free slot.
 */
using System;
using System.Windows.Forms;
using Easychart.Finance.DataClient;
using System.IO;
using System.Drawing;
using System.Threading;
namespace VelriNia
{
    /// <summary>
    /// Represents Tikim Form
    /// </summary>
    public partial class TikHashkaot : UserControl
    {
        /// <summary>
        /// Host form set by setForm11. Stock code lookup, the name list and chart windows all go
        /// through it, so before it is set those calls throw NullReferenceException and end in each
        /// caller's catch.
        /// </summary>
        Form11 form;

        /// <summary>
        /// Starts false, so the selection made during the first loadTikim does not queue a second
        /// load. loadTikim and createNewTik set it to true; after that, each combo selection change
        /// queues loadTik.
        /// </summary>
        bool flagNew;
        /// <summary>
        /// Number of filled rows at the top of the Main table, and the table index that the next
        /// stock added from the toolbar is written to. calcTik sums only the rows below this count.
        /// </summary>
        private int numOfPapersIntik;
        private string[] stockID;
        /// <summary>
        /// Folder holding Tikim.txt, counter.txt and one data file per portfolio. The '/' joins
        /// used below work because Windows path APIs accept both separators.
        /// </summary>
        private string TikimPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\Data\\Tikim";
        /// <summary>
        /// Set by setForm11 from the form's getAuthLevel and passed unchanged as the third argument
        /// of every TalNiriDataClient.getStockData call.
        /// </summary>
        private string online = "";
        public TikHashkaot()
        {

            InitializeComponent();
            // BindData uses the grid and data set that InitializeComponent creates, so it must run
            // second.
            BindData();
        }
        /// <summary>
        /// Builds the single Main table with ten text columns and 50 blank rows, then binds the
        /// grid to it. The rest of the class addresses columns by index: 1 daily change, 2 buy
        /// price, 3 quantity, 4 buy date, 5 last price, 6 sell date, 7 profit, 8 percent change and
        /// 9 stock code.
        /// </summary>
        private void BindData()
        {
            dataSet1.Tables.Add("Main");
            dataSet1.Tables["Main"].Columns.Add("שם נייר ערך");
            dataSet1.Tables["Main"].Columns.Add("% שינוי יומי");
            dataSet1.Tables["Main"].Columns.Add("שער קניה");
            dataSet1.Tables["Main"].Columns.Add("כמות קנייה");
            dataSet1.Tables["Main"].Columns.Add("תאריך קניה");
            dataSet1.Tables["Main"].Columns.Add("שער אחרון");
            dataSet1.Tables["Main"].Columns.Add("תאריך מכירה");
            dataSet1.Tables["Main"].Columns.Add("רווח");
            dataSet1.Tables["Main"].Columns.Add("אחוז שינוי");
            dataSet1.Tables["Main"].Columns.Add("מספר נייר");
            // The blank rows are slots that the toolbar add fills from the top at
            // numOfPapersIntik. The table therefore does not grow when a stock is added that way.
            for (int i = 0; i < 50; i++)
            {
                dataSet1.Tables["Main"].Rows.Add();
            }
            dataGridView2.DataSource = dataSet1;
            dataGridView2.DataMember = "Main";
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.EditMode =DataGridViewEditMode.EditOnKeystrokeOrF2;
            // The grid generates its columns from the bound table, so these width settings work
            // only after DataSource and DataMember are set.
            dataGridView2.Columns[0].Width = 110;
            dataGridView2.Columns[1].Width = 50;
            dataGridView2.Columns[2].Width = 50;
            dataGridView2.Columns[3].Width = 50;
            dataGridView2.Columns[4].Width = 70;
            dataGridView2.Columns[5].Width = 60;
            dataGridView2.Columns[6].Width = 70;
            dataGridView2.Columns[7].Width = 60;
            dataGridView2.Columns[8].Width = 60;
            dataGridView2.Columns[9].Width = 60;

        }
        #region Methods

        /// <summary>
        /// Load Tikim to combobox
        /// </summary>

        private string[] readAllTikim()
        {
            // Returns the entries on the first line of Tikim.txt split on ';'. For example,
            // "A|Tik11;B|Tik12" gives two entries. A missing file gives null and an empty file
            // gives an empty array; later lines are ignored.
            string[] fields = null;
            try
            {
                if (File.Exists(TikimPath + "/Tikim.txt"))
                {
                    
                    string[] lines = File.ReadAllLines(TikimPath + "/Tikim.txt", System.Text.Encoding.GetEncoding("windows-1255"));
                    fields = lines;
                    if (lines.Length > 0)
                    {
                        fields = lines[0].Split(';');
                    }
                }

            }
            catch (Exception)
            {
                // Read errors are reported here and null is returned, so loadTikim simply shows an
                // empty combo.
                MessageBox.Show(this, "שגיאה בעת טעינת התיקים");
            }
            return fields;
        }
        private void loadTikim()
        {
            // Rebuilds the combo from Tikim.txt and loads the first portfolio. The Main table is
            // cleared without padding rows here; loadTik adds the blank slots back when it runs.
            try
            {
                dataSet1.Tables["Main"].Clear();
                TikimBox1.Items.Clear();

                string[] fields = readAllTikim();
                if (fields != null)
                {
                    for (int i = 0; i < fields.Length; i++)
                    {
                        if (fields[i].Trim() != "")
                        {
                            // Only the display name before '|' goes into the combo. getTikName and
                            // saveTikTofile map the combo index back to the list position, so the
                            // two stay aligned only while the list has no blank entries, which
                            // deleteTik preserves by rewriting the list without them.
                            TikimBox1.Items.Add(fields[i].Split('|')[0]);
                        }
                    }
                }
                if (TikimBox1.Items.Count > 0)
                {
                    TikimBox1.SelectedIndex = 0;
                }
                // BeginInvoke evaluates getTikName() now but runs loadTik later on the UI thread,
                // after this method returns. With no portfolios the name is "", and loadTik
                // returns at once.
                this.BeginInvoke(new DelegateLoadChartData(loadTik), getTikName());
                // Set only after the selection above, so the SelectedIndexChanged handler stayed
                // idle on the first load. On later refreshes it is already true, and that handler
                // queues its own loadTik as well.
                flagNew = true;


            }
            catch (Exception)
            {
                MessageBox.Show("ארעה שגיאה בעת ניסיון לפתוח את התיק - נסה שוב");
            }
        }
        string getTikName()
        {
            // Maps the selected combo index to the file name after '|' in the matching entry; for
            // example, index 1 in "A|Tik11;B|Tik12" gives "Tik12". No selection, a missing file or
            // an index past the list all return "", which loadTik treats as nothing to load.
            try
            {
                if (TikimBox1.SelectedIndex < 0)
                {
                    return "";
                }

                string[] lines = File.ReadAllLines(Path.GetDirectoryName(Application.ExecutablePath) + "\\Data\\Tikim\\Tikim.txt", System.Text.Encoding.GetEncoding("windows-1255"));

                string s = lines[0];

                string[] fields = s.Split(';');

                s = fields[TikimBox1.SelectedIndex];

                string[] fields1 = s.Split('|');

                s = fields1[1];
                return s;
            }
            catch (Exception)
            {
                return "";
            }
        }
        private void loadTik(string tikName)
        {
            // Reloads the Main table from the portfolio file named tikName. It resets the table to
            // 50 blank slots, then passes each saved row with its position to addStockToTik, which
            // attaches a fresh quote.
            try
            {
                if (tikName == "")
                {

                    return;
                }

                string s = "";


                        string[] lines = File.ReadAllLines(Path.GetDirectoryName(Application.ExecutablePath) + "\\Data\\Tikim\\" + tikName + ".txt", System.Text.Encoding.GetEncoding("windows-1255"));
                        for (int i = 0; i < lines.Length; i++)
                        {
                            // Lines are joined with no separator because each saved row ends in
                            // '\n' and every row after the first starts with ';'. For example,
                            // "r0\n;r1\n" reads as the lines "r0" and ";r1" and joins back to
                            // "r0;r1".
                            s += lines[i];
                        }

                try
                {
                    // DataSet.Clear empties every table in the set, which here is only Main. The
                    // counter restarts so that the rows added back are counted from zero.
                    dataSet1.Tables["Main"].DataSet.Clear();
                    numOfPapersIntik = 0;
                    for (int i = 0; i < 50; i++)
                    {
                        dataSet1.Tables["Main"].Rows.Add();
                    }
                }
                catch (Exception)
                {

                    
                }
                lines = s.Split(';');
                for (int i = 0; i < lines.Length; i++)
                {
                    // Row i of the file goes into table row i. Rows whose fetch or parsing throws
                    // are skipped by the catch inside addStockToTik and are not counted in
                    // numOfPapersIntik.
                    addStockToTik(lines[i].Split(','), i);
                }


            }
            catch (Exception e)
            {
                // Any failure here is shown with its message and stack trace, including a missing
                // portfolio file.
                MessageBox.Show("end " + e.Message + e.StackTrace);

            }

        }
        #endregion
        #region Events
        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            createNewTik();

        }
        /// <summary>
        /// Create New Tik Window
        /// </summary>

        private void createNewTik()
        {
            // Appends an entry named from NewTikText to Tikim.txt, using a file name built from
            // counter.txt, selects it and resets the table to 50 blank slots. No portfolio data
            // file is written here; the first saveTikTofile creates it.
            try
            {


                string s = NewTikText.Text.Trim();
                // Rejects an empty name and the placeholder text the designer puts into
                // NewTikText. Duplicate names are accepted, and their entries stay distinct
                // through the counter-based file names.
                if (s == "" || (s == "שם תיק"))
                {
                    MessageBox.Show(this,"יש להקליד שם תיק");
                    return;
                }

                flagNew = true;
                // If the table cannot be cleared, the method returns silently before any file is
                // touched.
                try
                {
                    dataSet1.Tables["Main"].Clear();
                    numOfPapersIntik = 0;
                }
                catch (Exception) { return; }

              
                if (!Directory.Exists(TikimPath))
                {
                    Directory.CreateDirectory(TikimPath);
                }
                // counter.txt starts at 11 when it does not exist.
                if (!File.Exists(TikimPath+"/counter.txt"))
                {
                    File.Create(TikimPath + "/counter.txt").Close();
                    File.WriteAllText(TikimPath + "/counter.txt", "11");
                }
                string tikim = "";
                string counter = "11";
                // With no Tikim.txt yet, the counter is reset to 11 and used unchanged, so the
                // first portfolio gets file name Tik11. Otherwise the stored counter is read and
                // incremented first: 11 becomes 12 and the entry is name|Tik12. A counter.txt that
                // is not a number makes Convert.ToInt32 throw, and the outer catch reports it.
                if (!File.Exists(TikimPath + "/Tikim.txt"))
                {
                    File.Create(TikimPath + "/Tikim.txt").Close();
                    File.WriteAllText(TikimPath+"/counter.txt","11");
                }
                else
                {
                    tikim =  File.ReadAllText(TikimPath + "/Tikim.txt",System.Text.Encoding.GetEncoding("windows-1255"));
                    counter = File.ReadAllText(TikimPath + "/counter.txt",System.Text.Encoding.GetEncoding("windows-1255"));
                    int count = Convert.ToInt32(counter);
                    count++;
                    counter = count + "";
                    File.WriteAllText(TikimPath + "/counter.txt", counter);
                }
                string newWrite = "";
                // The new entry is appended after a ';' unless the list is empty. For example,
                // "A|Tik11" plus B becomes "A|Tik11;B|Tik12".
                if (tikim == "")
                {
                    newWrite = s + "|Tik" + counter;
                }
                else
                    newWrite = tikim + ";" + s + "|Tik" + counter;
                TikimBox1.Items.Add(s);
                // flagNew is already true, so this selection change queues loadTik. Its getTikName
                // argument is evaluated immediately, before Tikim.txt is rewritten below, so it
                // cannot see the new entry.
                TikimBox1.SelectedIndex = TikimBox1.Items.Count-1;
                File.WriteAllText(TikimPath + "/Tikim.txt", newWrite,System.Text.Encoding.GetEncoding("windows-1255"));

                try
                {
                    // Refills the emptied table with the 50 blank slots that the toolbar add
                    // writes into.
                    dataSet1.Tables["Main"].DataSet.Clear();
                    for (int i = 0; i < 50; i++)
                    {
                        dataSet1.Tables["Main"].Rows.Add();
                    }
                }
                catch (Exception)
                {


                }



            }
            catch (Exception )
            {
                MessageBox.Show(this,"ארעה שגיאה בעת יצירת תיק חדש");
            }
        }
        /// <summary>
        /// Removes the selected portfolio from the combo, deletes its data file, rewrites Tikim.txt
        /// without it and empties the table. For example, deleting index 1 of
        /// "A|Tik11;B|Tik12;C|Tik13" deletes Tik12.txt and leaves "A|Tik11;C|Tik13".
        /// </summary>
        private void deleteTik()
        {
           
            try
            {
                dataGridView2.SuspendLayout();
                int index = TikimBox1.SelectedIndex;
                if (index < 0) { MessageBox.Show(this,"אין תיקים למחוק"); return; }
                // Nothing changes unless the user confirms.
                if (MessageBox.Show(this,"האם אתה בטוח כי הינך רוצה למחוק תיק זה ? ", "אשר את מחיקת התיק", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    TikimBox1.Items.RemoveAt(index);
                    if (TikimBox1.Items.Count == 0)
                    {
                        TikimBox1.Items.Clear();
                    }
                    string[] lines = System.IO.File.ReadAllLines(TikimPath + "/Tikim.txt", System.Text.Encoding.GetEncoding("windows-1255"));
                  
                    string s = lines[0];
                    string s1 = "";
                    string[] fields = s.Split(';');
                    s1 = s.Split(';')[index];
                    string nextTik = "";
                    // If the entry at the combo index is blank, this loop walks forward to the
                    // first non-blank entry and moves index there. That entry's file is then
                    // deleted, and that entry is the one left out of the rewritten list.
                    if (s1 == "")
                    {
                        for (int i = index; i < s.Split(';').Length; i++)
                        {
                            s1 = s.Split(';')[i];
                            if (s1 != "")
                            {
                                nextTik += s.Split(';')[i];
                                index = i;
                                i = s.Split(';').Length;
                            }
                            else
                            {
                                nextTik += ";";
                            }
                        }
                    }
                    // The part after '|' is the data file name. A failed delete is ignored, so the
                    // list is still rewritten.
                    s1 = s1.Split('|')[1];
                    try
                    {
                        System.IO.File.Delete(TikimPath+"\\"+ s1 + ".txt");
                    }
                    catch (Exception)
                    {
                    }

                    string newTikims = "";

                    for (int i = 0; i < fields.Length; i++)
                    {
                        // Blank entries are dropped along with the deleted one, which keeps combo
                        // positions aligned with list positions.
                        if (i != index && fields[i].Trim() != "")
                        {
                            if (newTikims != "")
                                newTikims += ";";
                            newTikims += fields[i];
                        }
                    }
                    try
                    {
                        System.IO.File.Delete(TikimPath + "/Tikim.txt");
                    }
                    catch (Exception)
                    {
                    }
                    System.IO.File.WriteAllText(TikimPath + "/Tikim.txt", newTikims, System.Text.Encoding.GetEncoding("windows-1255"));
                    if (TikimBox1.Items.Count == 0)
                    {
                        dataSet1.Tables["Main"].Clear();
                    }

                    // The table is left with no rows, so the grid shows only its new-row line.
                    // addStockToTik then refuses to add until a portfolio is created or loaded.
                    dataSet1.Tables["Main"].Clear();
                    dataGridView2.ResumeLayout();

                }



            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
     
        }
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            deleteTik();
        }
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            // A DelegateLoadStockData delegate binds to the parameterless addStockToTik overload,
            // which runs after the click handler returns.
            this.BeginInvoke(new DelegateLoadStockData(addStockToTik));
        }
        public void Loadcontrol()
        {
            // Autocomplete needs the host form's name list, and loadTikim fills the combo and
            // queues the first portfolio load. Any exception from either is swallowed.
            try
            {              
                autoCompleteAllStocks();
                loadTikim();
            }
            catch (System.Exception) { }
        }
        private void addStockToTik()
        {
            // Adds the stock typed in stockTextBox at the next free slot. It resolves the code,
            // fetches the quote and writes a row with today's price as both buy and last price,
            // then recalculates and saves the portfolio file.
            try
            {
                // An empty Main table still shows the grid's new-row line. A RowCount below 2
                // therefore means there are no slots, as after deleteTik.
                if (dataGridView2.RowCount < 2)
                {
                    MessageBox.Show(this," יש ליצור תיק השקעות חדש");
                    return;
                }

                dataGridView2.SuspendLayout();

                if (TikimBox1.Items.Count == 0)
                {
                    MessageBox.Show(this," יש ליצור תיק השקעות חדש");
                    return;
                }

                string stockCode = "";
                // The second stockType entry builds a "YHO"-prefixed code from the raw text. Any
                // other choice asks the host form for a code, and a result of "999" stops here
                // with a message.
                if (stockType.SelectedIndex == 1)
                {
                    stockCode = "YHO" + stockTextBox.Text;
                }
                else
                {
                    stockCode = form.getStockID(stockTextBox.Text);
                    if (stockCode == "999")
                    {
                        MessageBox.Show(this, "נייר הערך שאותו אתה מחפש אינו קיים");
                        return;
                    }
                }

                string[] s1 = new string[10];
                string stockData = loadStockDataFromTase(stockCode);
                s1[0] = stockTextBox.Text;
                string price;
                // Quotes come in two shapes. For "YHO" codes the reply is price|change; otherwise
                // it is a comma-separated record with the price at field 1 and the daily change at
                // field 3. An empty reply makes the index throw, and the catch reports the
                // failure.
                if (stockCode.StartsWith("YHO"))
                {
                    s1[1] = stockData.Split('|')[1];
                    price = stockData.Split('|')[0];
                }
                else
                {
                    s1[1] = stockData.Split(',')[3];
                    price = stockData.Split(',')[1];
                }

                double p = Convert.ToDouble(price);
                string currentDate = DateTime.Now.ToShortDateString();

                p = Math.Round(p, 2);

                s1[2] = p.ToString();
                // Quantity defaults to 100 when the box shows its placeholder or is empty. Any
                // other text is stored as typed and parsed only later, by calcRow and calcTik.
                if (stockQuantText.Text == "כמות מניות" || stockQuantText.Text == "")
                {
                    s1[3] = "100";
                }
                else
                {
                    s1[3] = stockQuantText.Text;
                }
                s1[4] = currentDate;
                s1[5] = p.ToString();
                s1[6] = currentDate;
                s1[7] = "0";
                s1[8] = "0";
                s1[9] = stockCode;

                // Writes into the blank slot at numOfPapersIntik instead of adding a row. Once
                // every slot is taken, the row indexer throws and the catch shows the error.
                dataSet1.Tables["Main"].Rows[numOfPapersIntik].ItemArray = s1;
                

                dataGridView2.ResumeLayout();
                
                // The counter must grow before calcTik runs, because calcTik sums only the first
                // numOfPapersIntik rows.
                numOfPapersIntik++;
                calcTik();

                saveTikTofile();
                
                

            }
            catch (Exception)
            {
                MessageBox.Show(this,"ארעה שגיאה בעת טעינת נייר ערך חדש לתיק");
            }
            finally
            {
                // Runs on success and on failure, putting both inputs back to placeholder text.
                stockTextBox.Text = "הקלד שם נמניה";
                stockQuantText.Text = "כמות מניות";
            }
        }
        private void calcRow()
        {
            // Recomputes profit and percent change for every grid row from buy price, last price
            // and quantity. For example, buy 10, last 12 and quantity 100 give profit
            // (12-10)*100/100 = 2 and percent (12/10-1)*100 = 20 on green. Rows with empty cells
            // fail to parse and are skipped by the per-row catch.
            int numberOfStocks = dataGridView2.Rows.Count;
            // Commits any cell still being edited, so typed prices and quantities are included.
            dataGridView2.EndEdit();
            for (int j = 0; j < numberOfStocks; j++)
            {

                try
                {
                    double buyPrice = Convert.ToDouble(dataGridView2.Rows[j].Cells[2].Value.ToString());
                    double currPrice = Convert.ToDouble(dataGridView2.Rows[j].Cells[5].Value.ToString());
                    int quant = Convert.ToInt32(dataGridView2.Rows[j].Cells[3].Value.ToString());
                    double profit = (currPrice - buyPrice) * quant / 100;
                    profit = Math.Round(profit, 2);
                    dataGridView2.Rows[j].Cells[7].Value = profit.ToString();

                    string profitText = profit.ToString();
                    // Negative values are rewritten with a trailing minus, so -1.5 becomes "1.5-".
                    // Convert.ToDecimal in calcTik still reads this form, because decimal parsing
                    // accepts a trailing sign by default.
                    if (profitText.IndexOf('-') > -1)
                    {
                        profitText = profitText.Split('-')[1];
                        profitText += "-";

                    }
                    dataGridView2.Rows[j].Cells[7].Value = profitText;
                    double p = Math.Round(((currPrice / buyPrice) - 1) * 100, 2);

                    dataGridView2.Rows[j].Cells[8].Value = p;
                    string s = p.ToString();
                    // A negative percent gets red. profitText is never empty at this point, so
                    // every non-negative row gets green.
                    if (s.IndexOf('-') > -1)
                    {
                        s = s.Split('-')[1];
                        s += "-";
                        dataGridView2.Rows[j].Cells[8].Style.BackColor = Color.Red;

                    }
                    else if (profitText != "")
                    {
                        dataGridView2.Rows[j].Cells[8].Style.BackColor = Color.Green;

                    }
                    dataGridView2.Rows[j].Cells[8].Style.ForeColor = Color.White;

                    dataGridView2.Rows[j].Cells[8].Value = s;

                }
                catch (Exception)
                {
                }

            }

        }
        private void calcTik()
        {
            // Totals the filled rows: it sums the profit cells, weights buy and last prices by
            // quantity, colours each daily change cell and shows the overall return and profit in
            // the toolbar boxes. A parse failure, or a zero buy total, ends it through the silent
            // catch and leaves the boxes as they were.
            try
            {
                int length = numOfPapersIntik;
                decimal profit = 0;
                decimal buyTotal = 0;
                decimal currTotal = 0;
                if (length > 0)
                {


                    for (int j = 0; j < length; j++)
                    {
                        // Row j's profit cell is read before this iteration's calcRow runs. For
                        // rows after the first, the previous iteration's calcRow has already
                        // refreshed it.
                        profit += Convert.ToDecimal(dataGridView2.Rows[j].Cells[7].Value.ToString());
                        decimal buyPrice = Convert.ToDecimal(dataGridView2.Rows[j].Cells[2].Value.ToString());
                        decimal currPrice = Convert.ToDecimal(dataGridView2.Rows[j].Cells[5].Value.ToString());
                        decimal quant = Convert.ToDecimal(dataGridView2.Rows[j].Cells[3].Value.ToString());
                        decimal percentChange = Convert.ToDecimal(dataGridView2.Rows[j].Cells[1].Value.ToString());
                        buyTotal += buyPrice * quant;
                        currTotal += currPrice * quant;
                        if (percentChange >= new decimal(0))
                        {
                            dataGridView2.Rows[j].Cells[1].Style.BackColor = Color.Green;
                            dataGridView2.Rows[j].Cells[1].Style.BackColor = Color.Green;
                            dataGridView2.Rows[j].Cells[1].Style.ForeColor = Color.White;
                            dataGridView2.Rows[j].Cells[1].Style.ForeColor = Color.White;

                        }
                        else
                        {
                            dataGridView2.Rows[j].Cells[1].Style.BackColor = Color.Red;
                            dataGridView2.Rows[j].Cells[1].Style.BackColor = Color.Red;
                            dataGridView2.Rows[j].Cells[1].Style.ForeColor = Color.White;
                            dataGridView2.Rows[j].Cells[1].Style.ForeColor = Color.White;
                        }
                        // calcRow recomputes every grid row, so here it runs once for each filled
                        // row.
                        calcRow();
                       

                    }
                    // The ratio is rounded to two places before 1 is subtracted, so the return
                    // moves in whole-percent steps. For example, totals of 1234 and 1000 give
                    // 1.23, which is shown as 23.00.
                    perctBox.Text = "" + ((Math.Round(currTotal / buyTotal, 2)) - 1) * 100;
                    priceBox.Text = profit + "";
                    // The colour of both boxes follows the summed profit, not the percentage.
                    if (profit >= new decimal(0))
                    {
                        perctBox.BackColor = Color.Green;
                        priceBox.BackColor = Color.Green;
                        perctBox.ForeColor = Color.White;
                        priceBox.ForeColor = Color.White;
                        
                    }
                    else
                    {
                        priceBox.BackColor = Color.Red;
                        perctBox.BackColor = Color.Red;
                        priceBox.ForeColor = Color.White;
                        perctBox.ForeColor = Color.White;
                        
                    }
                }
            }
            catch (System.Exception) { }
        }
        private bool saveTikTofile()
        {
            // Writes the whole Main table, blank slots included, to the data file of the selected
            // portfolio, which it finds the same way getTikName does. It returns false on any
            // failure, such as no selection or a missing Tikim.txt.
            try
            {
                dataGridView2.Rows[0].Cells[1].ReadOnly = false;
                string s =  File.ReadAllLines(Path.GetDirectoryName(Application.ExecutablePath) + "\\Data\\Tikim\\Tikim.txt", System.Text.Encoding.GetEncoding("windows-1255"))[0];

                string[] fields = s.Split(';');

                string s1 = fields[TikimBox1.SelectedIndex];

                string[] fields1 = s1.Split('|');

                s1 = fields1[1];

                string path = Path.GetDirectoryName(Application.ExecutablePath) + "\\Data\\Tikim\\"+s1+".txt";

                string value = "";
                int rowsNumOfTikim = dataSet1.Tables["Main"].Rows.Count;
                int colNumOfTikim = dataSet1.Tables["Main"].Columns.Count;
                for (int i = 0; i < rowsNumOfTikim; i++)
                {
                    if (i > 0)
                    {
                        // Each row after the first is preceded by ';', and every row ends with
                        // '\n'. loadTik undoes this layout by joining the lines and splitting on
                        // ';'.
                        value += ';';
                    }
                    for (int j = 0; j < colNumOfTikim; j++)
                    {
                        // Column 1, the daily change, is not saved, so each record has nine
                        // fields. The stock code ends up at index 8, where addStockToTik reads it
                        // back.
                        if (j != 1)
                        {
                            if (j + 1 < colNumOfTikim)
                            {

                                value += dataSet1.Tables["Main"].Rows[i].ItemArray[j] + ",";
                            }
                            else
                            {
                                value += (dataSet1.Tables["Main"].Rows[i].ItemArray[j].ToString());
                            }
                        }

                    }
                    value += '\n';


                }

                File.WriteAllText(path, value, System.Text.Encoding.GetEncoding("windows-1255"));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        private string[] copyAllValuesStockName()
        {
            // Copies column 0 of every grid row, including the new-row line, into an array of the
            // same length.
            string[] stockNames = new string[dataGridView2.Rows.Count];
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                stockNames[i] = (string)dataGridView2.Rows[i].Cells[0].Value;
            }
            return stockNames;
        }
        private String[] loadStockArrDataFromTase(String[] stockCode)
        {
            // Refreshes the daily change and last price of grid row i from the quote for
            // stockCode[i], recalculating after each row. It returns the fetched prices in input
            // order. An empty array shows a message and returns null; an exception also returns
            // null and leaves the rows already updated as they are.
            try
            {
                string[] detailsOfEachStock;
                string[] stockSymbols = new string[stockCode.Length];
                if (stockCode.Length > 0)
                {
                    for (int i = 0; i < stockCode.Length; i++)
                    {
                        string change = "";
                        if (stockCode[i].Contains("YHO"))
                        {
                            // Substring(3) strips the "YHO" prefix, and the reply is price|change.
                            string result = new YahooDataClient().getStockData(stockCode[i].Substring(3));
                            detailsOfEachStock = new string[] { result.Split('|')[0] };
                            change = result.Split('|')[1];
                            stockSymbols[i] = detailsOfEachStock[0];

                        }
                        else
                        {

                            detailsOfEachStock = new TalNiriDataClient().getStockData(new string[] { stockCode[i] }, "1",online);
                            change = detailsOfEachStock[0].Split(',')[3];
                            stockSymbols[i] = detailsOfEachStock[0].Split(',')[1];
                        }
                        // Uses the same trailing-minus rewrite as calcRow: red for a negative
                        // change, and green for a non-empty, non-negative one.
                        if (change.IndexOf('-') > -1)
                        {
                            change = change.Split('-')[1];
                            change += "-";
                            dataGridView2.Rows[i].Cells[1].Style.BackColor = Color.Red;
                        }
                        else if (change != "")
                        {
                            dataGridView2.Rows[i].Cells[1].Style.BackColor = Color.Green;
                        }
                        dataGridView2.Rows[i].Cells[1].Style.ForeColor = Color.White;

                        dataGridView2.Rows[i].Cells[1].Value = change;
                        if (stockCode[i].Contains("YHO"))
                        {
                            dataGridView2.Rows[i].Cells[5].Value = detailsOfEachStock[0].Split('|')[0];
                        }
                        else
                        {
                            dataGridView2.Rows[i].Cells[5].Value = detailsOfEachStock[0].Split(',')[1];
                        }

                        calcTik();
                       
                        calcRow();
                    }

                    return stockSymbols;
                }

                else
                {
                    MessageBox.Show(this,"נייר הערך שאתה מחפש אינו קיים אנא נסה שוב");
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        private string loadStockDataFromTase(string stockCode)
        {
            // Returns the raw quote for one code: from YahooDataClient for "YHO" codes, otherwise
            // the first record from TalNiriDataClient. The code "999" shows a message, and any
            // exception is swallowed; both cases return "", and the callers' splitting of that
            // value then throws.
            try
            {
                if (!stockCode.Equals("999"))
                {

                    if (stockCode.Contains("YHO"))
                    {
                        return new YahooDataClient().getStockData(stockCode.Substring(3));
                    }
                    else
                    {
                        return new TalNiriDataClient().getStockData(new string[] { stockCode }, "1",online)[0];
                    }


                }

                else
                {

                    MessageBox.Show(this,"נייר הערך שאתה מחפש אינו קיים אנא נסה שוב");
                    return "";
                }
            }
            catch (Exception)
            {
                return "";
            }
        }


        /// <summary>
        /// AutoComplete of stocks
        /// </summary>
        public void autoCompleteAllStocks()
        {
            // Attaches the host form's name collection to the stock box for suggestions. Before
            // setForm11, the mode and source are set but reading the null form throws, so no names
            // are attached.
            try
            {
                stockTextBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                stockTextBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                stockTextBox.AutoCompleteCustomSource = form.namesCollection;
               
            }
            catch (Exception)
            {

            }
        }
 
        private void toolStripButton9_Click(object sender, EventArgs e)
        {

            deleteStock();

            // The file is rewritten after every delete attempt, including one that removed
            // nothing.
            saveTikTofile();
        }
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            loadChart();
        }
   
        private void loadChart()
        {
            // Opens a chart window for the current row, passing its code from column 9 and its
            // name from column 0. With no current row, CurrentRow is null and the catch ends the
            // method quietly.
            try
            {
                int rowSelected = dataGridView2.CurrentRow.Index;
                if (rowSelected < 0)
                {
                    MessageBox.Show(this, "יש לסמן מניה לבחירה");
                    return;
                }
                string stockName = (string)dataGridView2.Rows[rowSelected].Cells[0].Value;
                form.openNewWindow((string)dataGridView2.Rows[rowSelected].Cells[9].Value, stockName);

            }
            catch (Exception)
            {

            }
        }
        /// <summary> 
        /// delete stock from Tik
        /// </summary>
        private void deleteStock()
        {
            try
            {
                // Removes the table row under the grid's current row. Filled rows sit at the top,
                // so deleting one below numOfPapersIntik shifts the rest up and lowers the count
                // by one. Deleting a blank slot leaves the count unchanged. Either way the table
                // keeps one slot fewer until it is reloaded.
                if (dataGridView2.Rows.Count > 0)
                {
                    int rowSelected = dataGridView2.CurrentRow.Index;
                    if (rowSelected > -1)
                    {
                        dataSet1.Tables["Main"].Rows.RemoveAt(rowSelected);
                        if (rowSelected < numOfPapersIntik)
                            numOfPapersIntik--;
                    }
                    else
                    {
                        MessageBox.Show(this, "יש לסמן מניה למחיקה");
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, "שגיאה בעת ניסיון המחיקה");
            }
          
            
        }
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            // WaitCallback matches save's object parameter. The one-element array supplies its
            // null argument, and save runs on the UI thread after the click returns.
            this.BeginInvoke(new WaitCallback(save), new object[] { null });
        }
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            loadTikim();
        }
        private void addStockToTik(string[] fieldsFromFile, int index)
        {
            // Every column is made editable, so loaded values can be changed in the grid and are
            // picked up by calcRow after EndEdit.
            foreach (DataGridViewColumn column in dataGridView2.Columns)
            {
                column.ReadOnly = false;
            }

            string[] s1 = new string[10];
            try
            {
                // Fills table row index from one saved record. It keeps the file's name, buy
                // price, quantity and buy date, and takes the last price from the live quote plus
                // today's date as sell date. It writes zero profit and percent, which calcTik
                // replaces. Failures are swallowed, so a bad record leaves its slot blank and
                // uncounted.
                s1[0] = fieldsFromFile[0];
                string stockCode = fieldsFromFile[8];
                string stockData = loadStockDataFromTase(stockCode);
                string price;
                if (stockCode.StartsWith("YHO"))
                {
                    s1[1] = stockData.Split('|')[1];
                    price = stockData.Split('|')[0];
                }
                else
                {
                    s1[1] = stockData.Split(',')[3];
                    price = stockData.Split(',')[1];
                }

                double p = Convert.ToDouble(price);
                string currentDate = DateTime.Now.ToShortDateString();

                p = Math.Round(p, 2);

                s1[2] = fieldsFromFile[1];
                if (stockQuantText.Text == "כמות מניות" || stockQuantText.Text == "")
                {
                    s1[3] = "100";
                }
                else
                {
                    s1[3] = stockQuantText.Text;
                }

                // The row keeps the quantity saved in the file.
                s1[3] = fieldsFromFile[2];
                s1[4] = fieldsFromFile[3];
                s1[5] = p.ToString();
                s1[6] = currentDate;
                s1[7] = "0";
                s1[8] = "0";
                s1[9] = stockCode;

                dataGridView2.SuspendLayout();
                dataSet1.Tables["Main"].Rows[index].BeginEdit();
                dataSet1.Tables["Main"].Rows[index].ItemArray = s1;
                dataSet1.Tables["Main"].Rows[index].EndEdit();
                dataGridView2.ResumeLayout();

                numOfPapersIntik++;
                calcTik();

            }
            catch (Exception) { }
        }
        private void addStockToTik(string stockCode, string symbol)
        {
            // Appends a new row for a given code and display name instead of filling a slot, then
            // recalculates and saves. It has no catch, so a failed fetch or parse propagates to
            // its caller, and numOfPapersIntik is not advanced for the appended row.
            foreach (DataGridViewColumn column in dataGridView2.Columns)
            {
                column.ReadOnly = false;
            }

            string[] s1 = new string[10];
            string stockData = loadStockDataFromTase(stockCode);
            s1[0] = symbol;
            string price;
            if (stockCode.StartsWith("YHO"))
            {
                s1[1] = stockData.Split('|')[1];
                price = stockData.Split('|')[0];
            }
            else
            {
                s1[1] = stockData.Split(',')[3];
                price = stockData.Split(',')[1];
            }

            double p = Convert.ToDouble(price);
            string currentDate = DateTime.Now.ToShortDateString();

            p = Math.Round(p, 2);

            s1[2] = p.ToString();
            if (stockQuantText.Text == "כמות מניות" || stockQuantText.Text == "")
            {
                s1[3] = "100";
            }
            else
            {
                s1[3] = stockQuantText.Text;
            }
            s1[4] = currentDate;
            s1[5] = p.ToString();
            s1[6] = currentDate;
            s1[7] = "0";
            s1[8] = "0";
            s1[9] = stockCode;

            dataSet1.Tables["Main"].Rows.Add(s1);

            calcTik();

            saveTikTofile();
        }
        /// <summary>
        /// Save Stocks to file
        /// </summary>
        private void save(object obj)
        {

            // Requires grid rows and a selected portfolio, then saves and reports the result of
            // saveTikTofile. obj is not read; the signature matches WaitCallback.
            try
            {
                if (dataGridView2.Rows.Count == 0)
                {
                    MessageBox.Show(this,"התיק ריק - יש להוסיף נתונים לפני השמירה");
                    return;
                }
                if (TikimBox1.SelectedIndex < 0)
                {
                    MessageBox.Show(this,"יש ליצור תיק השקעות חדש לפני השמירה.");
                    return;
                }

                MessageBox.Show(this, saveTikTofile() ? "הנתונים נשמרו בהצלחה" : "השמירה נכשלה - ארעה שגיאה");
            }
            catch (Exception)
            {

                MessageBox.Show(this,"השמירה נכשלה - ארעה שגיאה");

            }
        }
        public void setForm11(Form11 form)
        {
            // Must run before Loadcontrol. It stores the host form for lookups, suggestions and
            // charts, and reads the value later passed to TalNiriDataClient.
            this.form = form;
            online = form.getAuthLevel();
        }


        private void TikimBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                // Ignored until flagNew is set, so the first automatic selection in loadTikim does
                // not queue a duplicate load.
                if (flagNew)
                {
                    this.BeginInvoke(new DelegateLoadChartData(loadTik), getTikName());
                }
            }
            catch (Exception) { }
        }
        #endregion
        #region Delegates

        /// <summary>
        /// Signature of loadTik, used to queue it through BeginInvoke.
        /// </summary>
        public delegate void DelegateLoadChartData(string name);
        /// <summary>
        /// Signature of the parameterless addStockToTik, queued by the add button.
        /// </summary>
        public delegate void DelegateLoadStockData();
        #endregion

    }
}
