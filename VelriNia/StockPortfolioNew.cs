/*
 * Manages named stock portfolios on a WinForms grid. Each portfolio is listed in
 * Data\Tikim\Tikim.txt as a display name plus a file id, and its rows are stored as an XML dump of
 * the single "Main" table in that id's file. Selecting a portfolio in TikimBox1 posts loadTik,
 * which reads the XML, sorts the stored codes into prefix groups (MDD, MAOF, YHO or none) through
 * setStockIntoType, fetches quotes per group in loadAllDataFromServer and merges each reply into
 * its matching row. numOfPapersIntik is the shared count of filled leading rows among the
 * preallocated blanks; calcRow and calcTik read only those rows to derive profit, percentages and
 * the toolbar totals. Toolbar handlers add, edit, delete, save, export to CSV and open chart
 * windows through the owning form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Easychart.Finance;
using System.IO;
using Easychart.Finance.DataClient;

namespace VelriNia
{
    public partial class StockPortfolioNew : Form
    {
        /// <summary>
        /// Delegate shapes used to post work: DelegateLoadChartData carries loadTik and its string
        /// argument through Control.BeginInvoke, DelegateLoadStockData wraps the parameterless
        /// addStockToTik, and DelegateCalcTik wraps calcTik for an asynchronous delegate call.
        /// </summary>
        public delegate void DelegateLoadStockData();
        public delegate void DelegateLoadChartData(string name);
        public delegate void DelegateLoadAllData();
        public delegate void DelegateCalcTik();
        public delegate void DelegateCellClick();
        /// <summary>
        /// Owning form, which supplies the auth level, stock id lookup, the autocomplete name list
        /// and openNewWindow for charts. Only the second constructor sets it, so with the
        /// parameterless constructor any path that calls through it throws a NullReferenceException
        /// and ends in that path's catch.
        /// </summary>
        private Form11 form;
        public int childFormNumber;
        /// <summary>
        /// Folder holding counter.txt, Tikim.txt and one TikN.txt per portfolio, next to the
        /// executable. Several methods rebuild the same folder from Application.ExecutablePath
        /// instead of reading this field, so both must be kept in step if the location changes.
        /// Windows accepts both the '/' and '\\' separators used with it.
        /// </summary>
        private string TikimPath = Path.GetDirectoryName(Application.ExecutablePath)+"\\Data\\Tikim";
        private bool flagNew=false;
        private ArrayList MDDList;
        private ArrayList MAOFList;
        private ArrayList YHOList;
        private ArrayList StockList;
        /// <summary>
        /// Number of filled rows at the top of the "Main" table. calcRow, calcTik, deleteStock, the
        /// chart button and the CSV export iterate rows 0 to this value minus one, and the toolbar
        /// and dialog add paths write the next stock at this index. It is reset to zero when a
        /// portfolio is loaded or created.
        /// </summary>
        private int numOfPapersIntik;
        private int numOfPapers;
        private string[] stockID;
        /// <summary>
        /// Flag string forwarded to the non-YHO data client with every quote request; it becomes
        /// "1" only when the owner reports auth level 5.
        /// </summary>
        private string online = "0";
        /// <summary>
        /// Comma-joined stock codes of the loaded portfolio, one list per prefix group.
        /// setStockIntoType fills them and loadAllDataFromServer consumes them; loadTik empties
        /// them before each load so codes from the previous portfolio are not requested again.
        /// </summary>
        private string MDDstr = "";
        private string MAOFstr = "";
        private string YHOstr = "";
        private string Stockstr = "";
        public StockPortfolioNew()
        {
            // InitializeComponent has to run before BindData, because BindData uses dataSet1 and
            // dataGridView2, which the designer code creates.
            InitializeComponent();
            BindData();
            online = "0";
        }

        public StockPortfolioNew(Form11 form)
        {
            this.form = form;
            InitializeComponent();
            BindData();
            // The auth level only decides the online flag; any level other than "5" or "4" leaves
            // it at its initial "0".
            String authLevel = form.getAuthLevel();
            FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,   string authlevel = " + form.getAuthLevel(),"error.txt",true);
            if (authLevel == "5")
            {
                online = "1";
            }
            else if (authLevel == "4")
            {
                online = "0";
            }
        }

        /// <summary>
        /// Builds the ten-column "Main" table and binds it to the grid. The rest of the class uses
        /// these column positions: 0 name, 1 daily change, 2 buy price, 3 quantity, 4 buy date, 5
        /// last price, 6 a date the add and refresh paths set to today, 7 profit, 8 percent change
        /// and 9 stock code. Columns added by name alone are string columns, so each cell holds a
        /// string or DBNull, which is why values are cast with (String) and parsed with Convert
        /// elsewhere.
        /// </summary>
        private void BindData()
        {
            dataSet1.Tables.Add("Main");

            dataSet1.Tables["Main"].Columns.Add("שם נייר ערך");//name
            dataSet1.Tables["Main"].Columns.Add("% שינוי יומי");//day%
            dataSet1.Tables["Main"].Columns.Add("שער קניה");//buyPrice
            dataSet1.Tables["Main"].Columns.Add("כמות קנייה");//buyPriceUnit
            dataSet1.Tables["Main"].Columns.Add("תאריך קניה");//buyPriceDate
            dataSet1.Tables["Main"].Columns.Add("שער אחרון");
            dataSet1.Tables["Main"].Columns.Add("תאריך מכירה");
            dataSet1.Tables["Main"].Columns.Add("רווח");
            dataSet1.Tables["Main"].Columns.Add("אחוז שינוי");
            dataSet1.Tables["Main"].Columns.Add("מספר נייר");
            // Fifty empty rows are preallocated so that stocks can be written into
            // Rows[numOfPapersIntik] by position; createNewTik and loadTik_old re-create the same
            // count.
            for (int i=0; i<50;i++)
            dataSet1.Tables["Main"].Rows.Add();
           
            dataGridView2.DataSource = dataSet1;
            dataGridView2.DataMember = "Main";
            dataGridView2.RowHeadersVisible = false;
            // Overrides the designer's EditOnEnter, so cells change only through code, for example
            // through the dialog in editStockWin.
            dataGridView2.EditMode = DataGridViewEditMode.EditProgrammatically;  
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
        /// <summary>
        /// Fills TikimBox1 with the display part of each "name|TikN" entry and skips blank entries
        /// left by stray separators. Selecting index 0 raises SelectedIndexChanged, which posts
        /// loadTik for the first portfolio. Errors are logged and reported in a message box.
        /// </summary>
        private void loadTikim()
        {
            try
            {
                String[] tiks = readAllTikim();
                if (tiks != null)
                {
                    for (int i = 0; i < tiks.Length; i++)
                    {
                        if (tiks[i].Trim() != "")
                        {
                            // Only the part before '|' is shown. getTikName later looks up the
                            // file id by the combo position, so the combo order must match the
                            // order of the entries in Tikim.txt.
                            TikimBox1.Items.Add(tiks[i].Split('|')[0]);
                        }
                    }
                }
                // Blocks the calling thread for one second before the selection is made; when
                // called from StockPortfolioNew_Load, that is the UI thread.
                System.Threading.Thread.Sleep(1000);
                if (TikimBox1.Items.Count > 0)
                {
                    TikimBox1.SelectedIndex = 0;
                }
                flagNew = true;
            }
            catch (Exception ex) {
                FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  loadTikim() = " + ex.Message+" "+ex.StackTrace, "error.txt", true);
                MessageBox.Show("ארעה שגיאה בעת ניסיון לפתוח את התיק - נסה שוב");
            }
        }
        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void refreshBtn_Click(object sender, EventArgs e)
        {
            
       }

      

        /// <summary>
        /// Thread-pool variant of creating a portfolio. The designer wires
        /// newToolStripButton_Click_1 instead, which posts createNewTik to the UI thread.
        /// </summary>
        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(createNewTik));
        }
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(deleteTik));
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
           
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(save));
        }


        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Runs the parameterless addStockToTik through the delegate's asynchronous
            // BeginInvoke, so it executes on a thread-pool thread rather than on the UI thread.
            new DelegateLoadStockData(addStockToTik).BeginInvoke(null, null);
           
        }
        /// <summary>
        /// Creates the portfolio named in NewTikText. It resets the grid to 50 blank rows, takes
        /// the next id from counter.txt, appends "name|TikN" to Tikim.txt and writes the blank
        /// table as TikN.txt. The obj argument is ignored; the designer button passes null through
        /// BeginInvoke.
        /// </summary>
        private void createNewTik(object obj)
        {
            try
            {
                String TikName = NewTikText.Text.Trim();
                // An empty box, or the designer's placeholder text still in it, counts as no name.
                if (TikName == "" || TikName == "שם תיק")
                {
                    MessageBox.Show(this, "יש להקליד שם תיק");
                    return;
                }
                flagNew = true;
                try
                {
                    totalBox.Text = ""; 
                    dataSet1.Tables["Main"].Clear();
                    for (int i = 0; i < 50; i++)
                        dataSet1.Tables["Main"].Rows.Add();
                    numOfPapersIntik = 0;
                }
                catch (Exception ex)
                {
                    FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  createTik() = " + ex.Message + " " + ex.StackTrace, "error.txt", true);
                    return;
                } 
                if (!Directory.Exists(TikimPath))
                {
                    Directory.CreateDirectory(TikimPath);
                }
                // counter.txt holds the number of the last id used, starting at 11.
                if (!File.Exists(TikimPath + "/counter.txt"))
                {
                    File.Create(TikimPath + "/counter.txt").Close();
                    File.WriteAllText(TikimPath + "/counter.txt", "11");
                }
                String tikNames = "";
                String counterTik = "11";
                // When Tikim.txt is missing, counter.txt is reset to "11" and counterTik keeps its
                // initial "11", so the first portfolio becomes Tik11. Otherwise the stored counter
                // is incremented and written back: with "11" stored, the new portfolio is Tik12
                // and the file then holds "12". A non-numeric counter makes Convert.ToInt32 throw
                // into the outer catch before anything is written to Tikim.txt.
                if (!File.Exists(TikimPath + "/Tikim.txt"))
                {
                    File.Create(TikimPath + "/Tikim.txt").Close();
                    File.WriteAllText(TikimPath + "/counter.txt", "11");
                }
                else
                {
                    tikNames = File.ReadAllText(TikimPath + "/Tikim.txt",System.Text.Encoding.GetEncoding("windows-1255"));
                    counterTik = File.ReadAllText(TikimPath + "/counter.txt", System.Text.Encoding.GetEncoding("windows-1255"));
                    int v_count = Convert.ToInt32(counterTik);
                    v_count++;
                    counterTik = "" + v_count;
                    File.WriteAllText(TikimPath + "/counter.txt", counterTik);
                }
                String str = "";
                // Entries are joined with ';', and each one is "display name|file id", for example
                // "Savings|Tik11;Growth|Tik12". A display name that contains ';' or '|' changes
                // how later splits divide the list.
                if (tikNames == "")
                {
                    str = TikName + "|Tik" + counterTik;
                }
                else
                {
                    str = tikNames + ";" + TikName + "|Tik" + counterTik;
                }
                // Setting SelectedIndex raises SelectedIndexChanged, which posts loadTik with
                // BeginInvoke. This method itself runs on the UI thread, so the posted load runs
                // only after it returns. By then Tikim.txt and the new TikN.txt have been written,
                // and loadTik resolves the name itself instead of using the argument computed in
                // the handler.
                TikimBox1.Items.Add(TikName);
                TikimBox1.SelectedIndex = TikimBox1.Items.Count - 1;
                File.WriteAllText(TikimPath + "/Tikim.txt", str, System.Text.Encoding.GetEncoding("windows-1255"));
                String tikNameID = "Tik" + counterTik;
                String saveTikNamePath = TikimPath + "/" + tikNameID + ".txt";
                // WriteXml of the freshly cleared table stores 50 blank rows, so a later load of
                // this portfolio finds no codes and fetches nothing.
                dataSet1.Tables["Main"].WriteXml(saveTikNamePath);
            }
            catch (Exception ex)
            {
                FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  createnewTik2() = " + ex.Message + " " + ex.StackTrace, "error.txt", true);
                MessageBox.Show(this,"ארעה שגיאה בעת יצירת תיק חדש");
            }
        }
        /// <summary>
        /// Deletes the selected portfolio after the user confirms in a Yes/No box; answering No
        /// changes nothing. It removes the entry from the combo, deletes its TikN.txt, rewrites
        /// Tikim.txt without that entry, clears the table and selects the first remaining
        /// portfolio, which posts a fresh load.
        /// </summary>
        private void deleteTik(object obj)
        {
            try
            {
                dataGridView2.SuspendLayout();
                int sIndex = TikimBox1.SelectedIndex;
                if (sIndex < 0)
                {
                    MessageBox.Show(this, "אין תיקים למחוק");
                    return ;
                }
                if (MessageBox.Show(this,"האם אתה בטוח כי הינך רוצה למחוק תיק זה ? ", "אשר את מחיקת התיק", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The item leaves the combo before the file is read, but sIndex keeps the old
                    // position, and that position is used to pick the matching entry in Tikim.txt.
                    TikimBox1.Items.RemoveAt(sIndex);
                    if (TikimBox1.Items.Count == 0)
                        TikimBox1.Items.Clear();
                    String[] allTiks = File.ReadAllLines(TikimPath + "/Tikim.txt",System.Text.Encoding.GetEncoding("windows-1255"));
                    String strTik = allTiks[0];
                    String parts = "";
                    String[] strTikArr = strTik.Split(';');
                    // The file's entries are indexed by the combo position, so both lists are
                    // expected to be in the same order. If the entry at that position is empty,
                    // because two separators are adjacent, the loop below moves sIndex forward to
                    // the first non-empty entry, and that entry's file is the one deleted.
                    parts = strTik.Split(';')[sIndex];
                    String strAnswer = "";
                    if (String.IsNullOrEmpty(parts))
                    {
                        for (int i = sIndex; i < strTik.Split(';').Length; i++)
                        {
                            parts = strTik.Split(';')[i];
                            
                            if (!String.IsNullOrEmpty(parts))
                            {
                                strAnswer += strTik.Split(';')[i];
                                sIndex = i;
                                i = strTik.Split(';').Length;
                            }
                            else
                                strAnswer += ";";
                        }
                    }
                    // The part after '|' is the file id, for example "Tik12" in "Growth|Tik12". A
                    // failed File.Delete is only logged, and the list is still rewritten.
                    parts = parts.Split('|')[1];
                    try
                    {
                        File.Delete(TikimPath + "\\" + parts + ".txt");
                    }
                    catch (Exception ex)
                    {
                        FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  deleteTik() = " + ex.Message + " " + ex.StackTrace, "error.txt", true);
                    }
                    // Rebuilds the list from every non-empty entry except the one at sIndex,
                    // joined with single ';' separators, so empty entries are dropped at the same
                    // time. Example: "A|Tik11;B|Tik12;C|Tik13" with sIndex 1 becomes
                    // "A|Tik11;C|Tik13".
                    String answer = "";
                    for (int i = 0; i < strTikArr.Length; i++)
                    {
                        if (i != sIndex && strTikArr[i].Trim() != "")
                        {
                            if (answer != "")
                                answer += ";";
                            answer += strTikArr[i];
                        }
                    }
                    try
                    {
                        File.Delete(TikimPath + "/Tikim.txt");
                    }
                    catch (Exception ex)
                    {
                        FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  deletetik2() = " + ex.Message + " " + ex.StackTrace, "error.txt", true);
                    }
                    File.WriteAllText(TikimPath + "/Tikim.txt", answer, System.Text.Encoding.GetEncoding("windows-1255"));
                    if (TikimBox1.Items.Count == 0)
                    {
                        dataSet1.Tables["Main"].Clear();
                    }
                    dataSet1.Tables["Main"].Clear();
                    dataGridView2.ResumeLayout();
                    // Selecting index 0 posts a load of the new first portfolio. When no portfolio
                    // remains, the table stays cleared with no rows at all.
                    loadFirstTik();
                }
             }
            catch (Exception ex)
            {
                FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  createnewTik2() = " + ex.Message + " " + ex.StackTrace, "error.txt", true);
            }
        }
        private void loadFirstTik()
        {
            if (TikimBox1.Items.Count > 0)
            {
                TikimBox1.SelectedIndex = 0;
            }
        }
     

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
          
        }

        /// <summary>
        /// Removes the current grid row's stock by shifting the later filled rows up one place and
        /// decrementing numOfPapersIntik. Example with three stocks and row 0 selected: row 0 takes
        /// row 1's values, row 1 takes row 2's, and row 2 takes row 3's values, or those of a new
        /// empty row at the end of the table, leaving two filled rows. If there is no current row,
        /// the exception is logged and an error box is shown.
        /// </summary>
        private void deleteStock()
        {
            try
            {
                if (dataGridView2.Rows.Count > 0)
                {
                    int indx = dataGridView2.CurrentRow.Index;
                    if (indx > -1)
                    {
                        dataGridView2.SuspendLayout();
                        int noOfCells = dataGridView2.Rows[0].Cells.Count;
                        for (int i = 0; i < noOfCells; i++)
                            dataGridView2.Rows[indx].Cells[i].Value = "";
                        for (int j = indx; j < numOfPapersIntik; j++)
                            dataSet1.Tables["Main"].Rows[j].ItemArray = j + 1 < dataSet1.Tables["Main"].Rows.Count ? dataSet1.Tables["Main"].Rows[j + 1].ItemArray : dataSet1.Tables["Main"].NewRow().ItemArray;
                        dataGridView2.ResumeLayout();
                        numOfPapersIntik--;
                    }
                    else
                        MessageBox.Show(this,"יש לסמן מניה למחיקה");
                }
            }
            catch (Exception ex)
            {
                FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  deleteStock() = " + ex.Message + " " + ex.StackTrace, "error.txt", true);
                MessageBox.Show(this, "שגיאה בעת ניסיון המחיקה");
            }
        }

        /// <summary>
        /// Save body: it refuses when the grid has no rows, and asks for a portfolio first when
        /// none is selected; otherwise it writes the table through saveTikTofile. Totals are
        /// recalculated in both of the last two cases.
        /// </summary>
        private void save(object obj)
        {
            try
            {
                if (dataGridView2.Rows.Count == 0)
                {
                    MessageBox.Show(this, "התיק ריק - יש להוסיף נתונים לפני השמירה");
                    return;
                }
                if (TikimBox1.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "יש ליצור תיק השקעות חדש לפני השמירה.");
                }
                else
                {
                    saveTikTofile();
                }
                calcTik();
            }
            catch (Exception ex)
            {
                FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  save() = " + ex.Message + " " + ex.StackTrace, "error.txt", true);
                MessageBox.Show(this, "השמירה נכשלה - ארעה שגיאה");
            }
       }

        /// <summary>
        /// Fills row index from fields already in memory, without fetching a quote. Name, daily
        /// change, buy price, quantity, buy date and last price come from fields 0 to 5, with the
        /// last price rounded to two decimals. The code comes from field 9, column 6 gets today's
        /// date, and columns 7 and 8 restart at "0" until calcRow recomputes them. Any failure,
        /// such as a non-numeric price, is swallowed and the row keeps its old values.
        /// </summary>
        private void addStockToTik(string[] fieldsFromFile, int index)
        {
            foreach (DataGridViewColumn col in dataGridView2.Columns)
            {
                col.ReadOnly = false;
            }
            String[] vals = new String[10];
            String sPrice;
            double price;
            String dateToday;
            try
            {
                vals[0] = fieldsFromFile[0];
                string stock_code = fieldsFromFile[9];
                if (stock_code.StartsWith("YHO"))
                {
                    vals[1] = fieldsFromFile[1];
                    sPrice = fieldsFromFile[5];
                }
                else
                {
                    vals[1] = fieldsFromFile[1];
                    sPrice = fieldsFromFile[5];
                }
                price = Convert.ToDouble(sPrice);
                dateToday = DateTime.Now.ToShortDateString();
                price = Math.Round(price, 2);
                vals[2] = fieldsFromFile[2];
                if (stockQuantText.Text == "כמות מניות" || stockQuantText.Text == "")
                    vals[3] = "100";
                else
                    vals[3] = stockQuantText.Text;
                vals[3] = fieldsFromFile[3];
                vals[4] = fieldsFromFile[4];
                vals[5] = price.ToString();
                vals[6] = dateToday;
                vals[7] = "0";
                vals[8] = "0";
                vals[9] = stock_code;

                dataGridView2.SuspendLayout();

                dataSet1.Tables["Main"].Rows[index].BeginEdit();
                dataSet1.Tables["Main"].Rows[index].ItemArray = vals;
                dataSet1.Tables["Main"].Rows[index].EndEdit();

                dataGridView2.ResumeLayout();
                // calcRow has to run before calcTik, because calcTik sums the profit text that
                // calcRow writes into column 7.
                calcRow();
                calcTik();
                numOfPapersIntik++;
            }
            catch (Exception ex)
            {
                
            }
        }


        /// <summary>
        /// Merges one quote reply into its portfolio row. fieldsStr is either a comma-separated row
        /// from the non-YHO client, where field 4 must equal the code, field 1 is the last price
        /// and field 3 the daily change, or a bare YHO code with no commas. The first of the first
        /// 50 table rows whose stored code matches is updated in place. A reply that matches no row
        /// is ignored, and each merged row increments numOfPapersIntik.
        /// </summary>
        private void addStockToTik(String fieldsStr)
        {
            FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  addStockToTik(string fieldsStr)  BEGIN fieldsStr = " + fieldsStr, "error.txt", true);
            try
            {
                foreach (DataGridViewColumn col in dataGridView2.Columns)
                {
                    col.ReadOnly = false;
                }
                int index = -1;
                String[] strArr;
                // A bare YHO code becomes a one-element array. Rows holding non-YHO codes then
                // reach strArr[4], which throws inside the per-row try, so only YHO rows can match
                // it.
                if (fieldsStr.IndexOf(',') < 0)
                {
                    strArr = new String[1];
                    strArr[0] = fieldsStr;
                }
                else
                {
                    strArr = fieldsStr.Split(',');
                }

                int numOfRows = 50;
                String stock_code = "";
                for (int i = 0; i < numOfRows; i++)
                {
                    try {
                        // The MDD and MAOF prefixes are stripped before comparing, so a match
                        // needs field 4 of the reply to equal the code without its prefix. YHO
                        // codes are compared with the prefix still on, matching the "YHO…" strings
                        // that loadAllDataFromServer passes in. The preallocated blank rows hold
                        // DBNull, whose cast throws and is skipped.
                        string stock_from_file = ((String)dataSet1.Tables["Main"].Rows[i].ItemArray[9]).Trim();
                        stock_code = stock_from_file;
                        if (stock_from_file.Contains("MDD"))
                        {
                            stock_from_file = stock_from_file.Replace("MDD", "");
                        }
                        if (stock_from_file.Contains("MAOF"))
                        {
                            stock_from_file = stock_from_file.Replace("MAOF", "");
                        }
                        bool found;
                        if (stock_from_file.Contains("YHO"))
                        {
                            found = (strArr[0].Trim() == stock_from_file);
                            stock_from_file = stock_from_file.Replace("YHO", "");
                        }
                        else
                        {
                            found = (strArr[4].Trim() == stock_from_file);
                        }
                        FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  addStockToTik(string fieldsStr)  BEGIN12 i = " + i + " " + found, "error.txt", true);

                        if (found)
                        {
                            index = i;
                            // Setting i to numOfRows ends the loop at the first match. stock_code
                            // then keeps that row's full stored code, which the YHO test below
                            // relies on.
                            i = numOfRows;
                       }
                    } catch (Exception) {
                    }
                }
                FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  addStockToTik(string fieldsStr)  BEGIN2", "error.txt", true);
                if (index < 0)
                    return;
                FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  addStockToTik(string fieldsStr)  BEGIN3 index = " + index, "error.txt", true);
                // Every current value of the row is copied first, so only the daily change (column
                // 1), the last price (column 5) and the date (column 6) change; buy price,
                // quantity and buy date stay as stored.
                int cols =  dataSet1.Tables["Main"].Rows[index].ItemArray.Length;
                String[] vals = new String[cols];
                for (int i = 0; i < cols; i++)
                {
                    vals[i] = (String)dataSet1.Tables["Main"].Rows[index].ItemArray[i];
                }
                FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  addStockToTik(string fieldsStr)  BEGIN4", "error.txt", true);
                String dateToday = DateTime.Now.ToShortDateString();
                if (stock_code.StartsWith("YHO"))
                {
                    // For YHO rows the quote is fetched here, one request per code, and read as
                    // "price|change". An empty reply from loadStockDataFromTase makes
                    // Split('|')[1] throw, and the outer catch logs it without touching the row.
                    String resStrYHO = loadStockDataFromTase(stock_code);
                    vals[1] = resStrYHO.Split('|')[1];
                    vals[5] = resStrYHO.Split('|')[0];
                }
                else
                {
                    vals[1] = strArr[3];
                    vals[5] = strArr[1];
                }
                vals[6] = dateToday;

                dataGridView2.SuspendLayout();

                dataSet1.Tables["Main"].Rows[index].BeginEdit();
                dataSet1.Tables["Main"].Rows[index].ItemArray = vals;
                dataSet1.Tables["Main"].Rows[index].EndEdit();

                dataGridView2.ResumeLayout();
                FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  addStockToTik(string fieldsStr)  BEFORE END", "error.txt", true);
                calcRow();
                calcTik();
                numOfPapersIntik++;
                FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  addStockToTik(string fieldsStr)  END", "error.txt", true);
            }
           catch (Exception ex)
           {
               FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  addStockToTik(string fieldsStr)  EXCEPTION " + ex.Message + " " + ex.StackTrace, "error.txt", true);
           }
        }

        /// <summary>
        /// The win editable add stock.
        /// </summary>
        /// <param name="code"> The code. </param>
        /// <param name="symbol"> The symbol. </param>
        /// <param name="lastPrice"> The last price. </param>
        public void addStockToTikWin(String code, String symbol, String lastPrice)
        {
            try
            {
                // Shows AddStockWin modally. Only on OK is a row built from the dialog's symbol,
                // buy price, quantity, buy date, last price and code; it is written at position
                // numOfPapersIntik, with the daily change left empty and profit and percent set to
                // "0". Writing past the table's last row throws and shows the error box.
                AddStockWin addStockForm = new AddStockWin(code, symbol, lastPrice);
                if (addStockForm.ShowDialog(this) == DialogResult.OK)
                {
                    String[] vals = new String[10];
                    vals[0] = addStockForm.symbol;
                    vals[1] = "";
                    vals[2] = addStockForm.buyPriceBox.Text;
                    vals[3] = addStockForm.buyPriceQuantBox.Text;
                    vals[4] = addStockForm.buyDateBox.Text;
                    vals[5] = addStockForm.lastprice;
                    vals[6] = DateTime.Now.ToShortDateString();
                    vals[7] = "0";
                    vals[8] = "0";
                    vals[9] = addStockForm.code;
                    dataSet1.Tables["Main"].Rows[numOfPapersIntik].ItemArray = vals;
                    numOfPapersIntik++;
                    calcTik();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(this, "ארעה שגיאה בעת טעינת נייר ערך חדש לתיק");
            }
        }

        /// <summary>
        /// The edit stock win.
        /// </summary>
        /// <param name="rowIndex"> The index of the cell to be edited. </param>
        /// <param name="symbol"> The Symbol to be edited. </param>
        /// <param name="dateOfPurchase"> The date of purchase. </param>
        /// <param name="numOfUnits"> The number of units. </param>
        /// <param name="sumMoney"> The sum money. </param>
        public void editStockWin(int rowIndex, String symbol, String dateOfPurchase, String numOfUnits, String sumMoney, String purchasePrice)
        {
            try
            {
                // Only buy price, quantity and buy date (columns 2 to 4) are taken from the
                // dialog. The row is then recomputed, the totals refreshed and the whole portfolio
                // written to its file, which also shows the save confirmation. Writing through the
                // grid cells updates the bound row of the "Main" table.
                EditStockWin editStockWin = new EditStockWin(symbol,dateOfPurchase,numOfUnits,sumMoney, purchasePrice);
                if (editStockWin.ShowDialog(this) == DialogResult.OK)
                {
                    this.dataGridView2.Rows[rowIndex].Cells[2].Value = editStockWin.buyPriceBox.Text;
                    this.dataGridView2.Rows[rowIndex].Cells[3].Value = editStockWin.buyPriceQuantBox.Text;
                    this.dataGridView2.Rows[rowIndex].Cells[4].Value = editStockWin.buyDateBox.Text;
                    calcRow();
                    calcTik();
                    saveTikTofile();

                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + " " + e.StackTrace);
            }
        }

        /// <summary>
        /// Fetches a quote and appends the stock as a new row after all existing rows, including
        /// the blank ones. Buy price and last price are both the current price rounded to two
        /// decimals, and buy date and column 6 are today. It uses Rows.Add rather than the slot at
        /// numOfPapersIntik and leaves that counter unchanged, so calcTik's loop covers only the
        /// rows counted before.
        /// </summary>
        public void addStockToTik(String stockCode, String symbol)
        {
            foreach (DataGridViewColumn col in dataGridView2.Columns)
            {
                col.ReadOnly = false;
            }
            String[] vals = new String[10];
            // Non-YHO replies are comma-separated, with the price at field 1 and the daily change
            // at field 3; YHO replies are "price|change". An empty reply makes these indexes
            // throw, and this overload has no catch of its own, so the exception reaches the
            // caller.
            String resStr = loadStockDataFromTase(stockCode);
            vals[0] = symbol;
            String sPrice;
            if (stockCode.StartsWith("YHO"))
            {
                vals[1] = resStr.Split('|')[1];
                sPrice = resStr.Split('|')[0];
            }
            else
            {
                vals[1] = resStr.Split(',')[3];
                sPrice = resStr.Split(',')[1];
            }
            double price = Convert.ToDouble(sPrice);
            String dateToday = DateTime.Now.ToShortDateString();
            price = Math.Round(price, 2);
            vals[2] = price.ToString();
            if (stockQuantText.Text == "כמות מניות" || stockQuantText.Text == "")
                vals[3] = "100";
            else
                vals[3] = stockQuantText.Text;
            vals[4] = dateToday;
            vals[5] = price.ToString();
            vals[6] = dateToday;
            vals[7] = "0";
            vals[8] = "0";
            vals[9] = stockCode;
            dataSet1.Tables["Main"].Rows.Add(vals);
            calcTik();
        }

        /// <summary>
        /// Toolbar add: it turns the text in stockTextBox into a code, fetches that stock's quote
        /// and writes the new row into the slot at numOfPapersIntik. Nothing is added while no
        /// portfolio exists. The finally block restores the placeholder text in both boxes whether
        /// or not the add worked, so typed input is lost either way.
        /// </summary>
        private void addStockToTik()
        {
            try
            {
                dataGridView2.SuspendLayout();
                if (TikimBox1.Items.Count == 0)
                {
                    MessageBox.Show(this," יש ליצור תיק השקעות חדש" );
                    return;
                }
                String stockCode = "";
                if (stockType.SelectedIndex == 1)
                {
                    // The second stockType entry builds a YHO code by prefixing the typed text.
                    // Any other selection asks the owner form for the id, which returns "999" when
                    // the stock does not exist.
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
                String[] vals = new String[10];
                String resStr = loadStockDataFromTase(stockCode);
                vals[0] = stockTextBox.Text;
                String sPrice;
                if (stockCode.StartsWith("YHO"))
                {
                    vals[1] = resStr.Split('|')[1];
                    sPrice = resStr.Split('|')[0];
                }
                else
                {
                    vals[1] = resStr.Split(',')[3];
                    sPrice = resStr.Split(',')[1];
                }
                double price = Convert.ToDouble(sPrice);
                String dateToday = DateTime.Now.ToShortDateString();
                price = Math.Round(price, 2);
                vals[2] = price.ToString();
                // The quantity box counts as empty while it still shows its placeholder, and then
                // 100 units are recorded. Typed text such as "250" is stored as is and is only
                // parsed later, by Convert.ToInt32 in calcRow.
                if (stockQuantText.Text == "כמות מניות" || stockQuantText.Text == "")
                    vals[3] = "100";
                else
                    vals[3] = stockQuantText.Text;
                vals[4] = dateToday;
                vals[5] = price.ToString();
                vals[6] = dateToday;
                vals[7] = "0";
                vals[8] = "0";
                vals[9] = stockCode;
                // Rows are filled from the top in order, so this row sits just below the last
                // counted stock. The counter is incremented only after the assignment succeeds.
                dataSet1.Tables["Main"].Rows[numOfPapersIntik].ItemArray = vals;
                dataGridView2.ResumeLayout();
                numOfPapersIntik++;
                calcTik();
            }
            catch (Exception e)
            {
                FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  addStockToTik() = " + e.Message + " " + e.StackTrace, "error.txt", true);
                MessageBox.Show(this,"ארעה שגיאה בעת טעינת נייר ערך חדש לתיק");
            }
            finally
            {
                stockTextBox.Text = "הקלד שם מניה";
                stockQuantText.Text = "כמות מניות";
            }
        }

        /// <summary>
        /// For each counted row, computes profit and percent change from buy price (column 2), last
        /// price (column 5) and quantity (column 3). Profit is (last − buy) × quantity / 100,
        /// rounded to two places: buy 1000, last 1100 and quantity 50 give 100 × 50 / 100 = 50.
        /// Percent is (last / buy − 1) × 100, so 1100 against 1000 gives 10. A row whose values
        /// don't parse is logged and skipped and keeps its old results.
        /// </summary>
        private void calcRow()
        {
            try
            {
                for (int i = 0; i < numOfPapersIntik; i++)
                {
                    try
                    {
                        double buyPrice = Convert.ToDouble(dataGridView2.Rows[i].Cells[2].Value.ToString());
                        double LastPrice = Convert.ToDouble(dataGridView2.Rows[i].Cells[5].Value.ToString());
                        int quant = Convert.ToInt32(dataGridView2.Rows[i].Cells[3].Value.ToString());
                        double res = ((LastPrice - buyPrice) * quant) / 100;
                        res = Math.Round(res, 2);
                        dataGridView2.Rows[i].Cells[7].Value = res.ToString();
                        String res1 = res.ToString();
                        // A negative number is shown with its minus sign moved to the end: −12.5
                        // becomes "12.5-". Convert.ToDecimal in calcTik still reads "12.5-" as
                        // −12.5, because decimal parsing with the default number style accepts a
                        // trailing sign.
                        if (res1.IndexOf('-') > -1)
                        {
                            res1 = res1.Split('-')[1];
                            res1 = res1 + "-";
                        }
                        dataGridView2.Rows[i].Cells[7].Value = res1;
                        // This is double arithmetic, so a zero buy price gives an infinite or NaN
                        // percentage instead of an exception.
                        double percentage = Math.Round(((LastPrice / buyPrice) - 1) * 100, 2);
                        dataGridView2.Rows[i].Cells[8].Value = percentage;
                        String pct = percentage.ToString();
                        if (pct.IndexOf('-') > -1)
                        {
                            pct = pct.Split('-')[1];
                            pct = pct + "-";
                            // Negative percentages are painted red, and the others green while the
                            // profit text is non-empty; both get white text.
                            dataGridView2.Rows[i].Cells[8].Style.BackColor = Color.Red;
                        }
                        else if (res1 != "")
                        {
                            dataGridView2.Rows[i].Cells[8].Style.BackColor = Color.Green;
                        }
                        dataGridView2.Rows[i].Cells[8].Style.ForeColor = Color.White;
                        dataGridView2.Rows[i].Cells[8].Value = pct;
                    }
                    catch (Exception e)
                    {
                        FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  calcRow() in loop = " + e.Message + " " + e.StackTrace, "error.txt", true);
                    }
                }
            }
            catch (Exception e)
            {
                FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  calcRow() = " + e.Message + " " + e.StackTrace, "error.txt", true);
            }
        }

        /// <summary>
        /// Sums over the counted rows: profit from column 7, bought value as buy price × quantity,
        /// and current value as last price × quantity. It then shows the percent gain, the total
        /// profit and the current value / 100, green when profit is not negative and red otherwise.
        /// Example: buy 1000 × 50 and last 1100 × 50 give buyTotal 50000 and currTotal 55000, so
        /// perctBox shows 10.00 and totalBox 550. A parse failure, or a buyTotal of zero, throws
        /// into the empty catch and the boxes keep their previous text.
        /// </summary>
        private void calcTik()
        {
            try
            {
                int numOfRows = dataSet1.Tables["Main"].Rows.Count;
                decimal profit = 0;
                decimal buyTotal = 0;
                decimal currTotal = 0;
                // With no counted rows nothing is recalculated, so the boxes keep the values of
                // the previously shown portfolio.
                if (numOfPapersIntik > 0)
                {
                    for (int i = 0; i < numOfPapersIntik; i++)
                    {
                        
                        profit = profit + Convert.ToDecimal(dataGridView2.Rows[i].Cells[7].Value.ToString());
                        decimal buyPrice = Convert.ToDecimal(dataGridView2.Rows[i].Cells[2].Value.ToString());
                        decimal lastPrice = Convert.ToDecimal(dataGridView2.Rows[i].Cells[5].Value.ToString());
                        decimal buyQuant = Convert.ToDecimal(dataGridView2.Rows[i].Cells[3].Value.ToString());
                        decimal dailyChange = Convert.ToDecimal(dataGridView2.Rows[i].Cells[1].Value.ToString());
                        buyTotal = buyTotal + buyPrice * buyQuant;
                        currTotal = currTotal + lastPrice * buyQuant;
                        // The daily change in column 1 may carry a trailing minus, as written by
                        // loadStockArrDataFromTase; Convert.ToDecimal reads it as negative, so the
                        // cell turns red.
                        if (dailyChange >= 0)
                        {
                            dataGridView2.Rows[i].Cells[1].Style.BackColor = Color.Green;
                            dataGridView2.Rows[i].Cells[1].Style.BackColor = Color.Green;
                            dataGridView2.Rows[i].Cells[1].Style.ForeColor = Color.White;
                            dataGridView2.Rows[i].Cells[1].Style.ForeColor = Color.White;
                        }
                        else
                        {
                            dataGridView2.Rows[i].Cells[1].Style.BackColor = Color.Red;
                            dataGridView2.Rows[i].Cells[1].Style.BackColor = Color.Red;
                            dataGridView2.Rows[i].Cells[1].Style.ForeColor = Color.White;
                            dataGridView2.Rows[i].Cells[1].Style.ForeColor = Color.White;
                        }
                        calcRow();
                    }
                    

                    // The value ratio is rounded to two decimals before subtracting one, so the
                    // percentage moves in whole-percent steps: a ratio of 1.1049 rounds to 1.10
                    // and shows 10.00.
                    perctBox.Text = "" + ((Math.Round(currTotal / buyTotal, 2) - 1) * 100);
                    priceBox.Text = "" + profit;
                    totalBox.Text = "" + (currTotal / 100);
                    if (profit >= 0)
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
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Collapses doubled separators so that an empty entry does not shift positions:
        /// "A|Tik11;;B|Tik12" becomes "A|Tik11;B|Tik12". String.Replace works left to right without
        /// overlap, so ";;;" becomes ";;" and a run of three or more separators is only partly
        /// collapsed.
        /// </summary>
        private String parseTikim(String tikName)
        {
            String tempTikName = tikName;
            if (tempTikName.Contains(";;"))
            {
                tempTikName = tempTikName.Replace(";;", ";");
            }
            return tempTikName;
            
        }
        /// <summary>
        /// Resolves the selected portfolio's file id from Tikim.txt by combo position, after
        /// collapsing doubled separators. It then writes the whole "Main" table, blank rows
        /// included, as XML to that TikN.txt and confirms with a message box. Failures are logged
        /// and reported.
        /// </summary>
        private void saveTikTofile()
        {
            try
            {
                String path = Path.GetDirectoryName(Application.ExecutablePath);
                String allTikPath = path + "\\Data\\Tikim\\Tikim.txt";
                String allTikName = File.ReadAllText(allTikPath,System.Text.Encoding.GetEncoding("windows-1255"));
                allTikName = parseTikim(allTikName);
                String allTikNamePart = allTikName.Split(';')[TikimBox1.SelectedIndex];
                allTikName = allTikNamePart.Split('|')[1];
                allTikPath = path + "\\Data\\Tikim\\" + allTikName + ".txt";
                dataSet1.Tables["Main"].WriteXml(allTikPath);
                MessageBox.Show(this, "הנתונים נשמרו בהצלחה");
            }
            catch (Exception e)
            {
                FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolio,  saveTikTofile() = " + e.Message + " " + e.StackTrace, "error.txt", true);
                MessageBox.Show(this, "השמירה נכשלה - ארעה שגיאה");
            }
        }
        private String[] copyAllValuesStockName()
        {
            String[] allVals = new String[dataGridView2.Rows.Count];
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                allVals[i] = (String)dataGridView2.Rows[i].Cells[0].Value;
            }
            return allVals;
        }
        /// <summary>
        /// Loads the data of an array of stocks, one stock at a time
        /// </summary>
        /// <param name="stockCode"> The stock code. </param>
        /// <returns></returns>
        private String[] loadStockArrDataFromTase(String[] stockCode)
        {
            // For each code i, fetches one quote and writes its daily change into column 1 and its
            // price into column 5 of grid row i, so the codes must be in grid row order. Returns
            // the prices in that order, or null when the array is empty or any step throws. Totals
            // are recalculated after each stock.
            try
            {
                String[] res;
                String[] stockArrCode = new String[stockCode.Length];
                if (stockCode.Length <= 0)
                {
                    MessageBox.Show(this, "נייר הערך שאתה מחפש אינו קיים אנא נסה שוב"); 
                    return null;
                }
                for (int i = 0; i < stockCode.Length; i++)
                {
                    String res1 = "";
                    if (stockCode[i].Contains("YHO"))
                    {
                        String resStr = new YahooDataClient().getStockData(stockCode[i].Substring(3));
                        res = new String[1];
                        res[0] = resStr.Split('|')[0];
                        res1 = resStr.Split('|')[1];
                        stockArrCode[i] = res[0];
                    }
                    else
                    {
                        res = new TalNiriDataClient().getStockData(new String[] { stockCode[i] }, "1", online);
                        res1 = res[0].Split(',')[3];
                        stockArrCode[i] = res[0].Split(',')[1];
                    }
                    // Same trailing-sign display as in calcRow: "-0.8" becomes "0.8-" and the cell
                    // is painted red.
                    if (res1.IndexOf('-') > -1)
                    {
                        res1 = res1.Split('-')[1];
                        res1 = res1 + "-";
                        dataGridView2.Rows[i].Cells[1].Style.BackColor = Color.Red;
                    }
                    else if (res1 != "")
                    {
                        dataGridView2.Rows[i].Cells[1].Style.BackColor = Color.Green;
                    }
                    dataGridView2.Rows[i].Cells[1].Style.ForeColor = Color.White;
                    dataGridView2.Rows[i].Cells[1].Value = res1;
                    if (stockCode[i].Contains("YHO"))
                    {
                        dataGridView2.Rows[i].Cells[5].Value = res[0].Split('|')[0];
                    }
                    else
                    {
                        dataGridView2.Rows[i].Cells[5].Value = res[0].Split(',')[1];
                    }
                    calcTik();
                    calcRow();
                }
                return stockArrCode;
            }
            catch (Exception e)
            {
                return null;
            }
        }

      
        /// <summary>
        /// Load data for a single stock code 
        /// </summary>
        /// <param name="stockCode"> The stock code. </param>
        /// <returns></returns>
        private String loadStockDataFromTase(String stockCode)
        {
            try
            {
                // "999" is the not-found id returned by the owner's getStockID; it shows a message
                // and returns "". YHO codes are sent without their three-character prefix, so
                // "YHOABC" requests "ABC". Other codes are sent alone with request type "1" and
                // the online flag, and the first reply row is returned. Any exception also yields
                // "", so callers that split the result must expect an empty string.
                if (!stockCode.Equals("999"))
                {
                    if (stockCode.Contains("YHO"))
                    {
                        return new YahooDataClient().getStockData(stockCode.Substring(3));
                    }
                    else
                    {
                        return new TalNiriDataClient().getStockData(new String[] { stockCode }, "1", online)[0];
                    }
                }
                else
                {
                    MessageBox.Show(this, "נייר הערך שאתה מחפש אינו קיים אנא נסה שוב");
                    return "";
                }
            }
            catch (Exception e)
            {
                return "";
            }
        }
        /// <summary>
        /// Points stockTextBox's suggestions at the owner's namesCollection. Without an owner, the
        /// NullReferenceException is swallowed and no suggestions appear.
        /// </summary>
        public void autoCompleteAllStocks()
        {
            try
            {
                stockTextBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                stockTextBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                stockTextBox.AutoCompleteCustomSource = form.namesCollection;
            }
            catch (Exception e)
            { }
        }
 

        /// <summary>
        /// DoWork reads e.Argument as an int; any other argument throws an InvalidCastException,
        /// which BackgroundWorker reports through e.Error in RunWorkerCompleted.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            int sleepPeriod = (int)e.Argument;
            TimeConsumingOperation(worker, sleepPeriod);
            if (worker.CancellationPending)
                e.Cancel = true;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                 return;
            }
            if (e.Error != null)
            {
            }

        }
        /// <summary>
        /// Runs the same start-up steps as the Load handler, and swallows every error.
        /// </summary>
        private void TimeConsumingOperation(BackgroundWorker bw, int sleepPeriod)
        {
            try
            {
                autoCompleteAllStocks();
                loadTikim();
            }
            catch (Exception e)
            {  }
         }

       
        /// <summary>
        /// On load, autocomplete is set up and the portfolio list is read; selecting the first
        /// portfolio there posts its load. Errors are swallowed by the empty catch.
        /// </summary>
        private void StockPortfolioNew_Load(object sender, EventArgs e)
        {
            try
            {
                autoCompleteAllStocks();
                loadTikim();
            }
            catch (Exception ex)
            { }
         }
        /// <summary>
        /// Reads a portfolio stored as plain text instead of XML. All lines are joined, stocks are
        /// separated by ';' and fields by ','; name is field 0, buy price 1, quantity 2, buy date 3
        /// and code 8. The table is reset to 50 blanks, and each stock with a code gets a fresh
        /// quote and is written at its position in the file through addStockToTik_old. loadTik
        /// falls back to this method when the file is not valid XML.
        /// </summary>
        private void loadTik_old(String tikName)
        {
            try
            {
                numOfPapersIntik = 0;
                dataGridView2.SuspendLayout();
                if (tikName == "")
                    return;
                String allFile = "";
                String tikFile = Path.GetDirectoryName(Application.ExecutablePath) + "\\Data\\Tikim\\" + tikName + ".txt";
                String[] tikArray = File.ReadAllLines(tikFile, System.Text.Encoding.GetEncoding("windows-1255"));
                for (int i = 0; i < tikArray.Length; i++)
                    allFile += tikArray[i];
               try
               {
                   // DataSet.Clear empties every table in dataSet1, not only "Main"; the blank
                   // rows are then added again.
                   dataSet1.Tables["Main"].DataSet.Clear();
                   for (int i = 0; i < 50; i++)
                    dataSet1.Tables["Main"].Rows.Add();
               }
               catch (Exception ex){}
                tikArray = allFile.Split(';');
                for (int i = 0; i < tikArray.Length; i++)
                {
                    // An entry with fewer than nine fields, such as the empty text after a final
                    // ';', throws here and ends the whole loop in the outer catch; stocks written
                    // before it remain.
                    if (tikArray[i].Split(',')[8] != "")
                        addStockToTik_old(tikArray[i].Split(','), i);
                }
                dataGridView2.ResumeLayout();
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Gets all tikim names.
        /// </summary>
        /// <returns> The array of all tikim names. </returns>
        public String[] getAllTikimNames()
        {
            // Returns the raw "name|TikN" entries of the first line of Tikim.txt, empty entries
            // included, or null when the file is missing or cannot be read.
            try
            {
                String allTikPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\Data\\Tikim\\Tikim.txt";
                String allTikimRows = File.ReadAllLines(allTikPath, System.Text.Encoding.GetEncoding("windows-1255"))[0];
                String[] allTikimArr = new String[allTikimRows.Split(';').Length];
                for (int i = 0; i < allTikimArr.Length; i++)
                    allTikimArr[i] = allTikimRows.Split(';')[i];
                return allTikimArr;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
       /// <summary>
       /// The loading of tik to the system
       /// </summary>
       /// <param name="tikName"> The tik name. </param>
        public void loadTik(String tikName)
        {
            // Ignores its argument and resolves the selected portfolio's file id itself through
            // getTikName, so posted calls with "" or a stale name still load the current
            // selection. After numOfPapersIntik is reset, the table is replaced by the XML in
            // TikN.txt, the codes are grouped and quotes fetched, each matched reply raises the
            // counter, and the totals are recalculated. An XmlException during the read sends the
            // already resolved id to loadTik_old.
            try
            {
                dataGridView2.SuspendLayout();
                tikName = getTikName();
                numOfPapersIntik = 0;
                dataGridView2.SuspendLayout();
                // Without a selection getTikName returns "" and the method stops here; the table
                // keeps its rows while the counter is already 0.
                if (tikName == "")
                    return;
                try
                {
                    dataSet1.Tables["Main"].DataSet.Clear();
                }
                catch (Exception ex)
                {
                    FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew loadTik7", "error.txt", true);
                }
                String tikFile = Path.GetDirectoryName(Application.ExecutablePath) + "\\Data\\Tikim\\" + tikName + ".txt";
                
                // ReadXml adds the rows stored in the file to the emptied table. Saves write every
                // row, blanks included, so after a normal save this gives the 50 rows again.
                dataSet1.Tables["Main"].ReadXml(tikFile);
                int len = dataSet1.Tables["Main"].Rows.Count;
                MDDList = new ArrayList();
                MAOFList = new ArrayList();
                YHOList = new ArrayList();
                StockList = new ArrayList();
                MDDstr = "";
                MAOFstr = "";
                YHOstr = "";
                Stockstr = "";
                try
                {
                    for (int i = 0; i < len; i++)
                    {
                        // Each column is cast to a string separately. For columns before 9,
                        // fields[9] is still null, so setStockIntoType throws and the error is
                        // swallowed; each row's code is registered once, when j reaches 9. Rows
                        // with DBNull in column 9, such as the blanks, register nothing.
                        object[] rowVal = dataSet1.Tables["Main"].Rows[i].ItemArray;
                        String[] fields = new String[rowVal.Length];
                        for (int j = 0; j < rowVal.Length; j++)
                        {
                            try
                            {
                                fields[j] = (String)rowVal[j];
                                setStockIntoType(fields[9]);
                            }
                            catch (Exception ex)
                            { }
                        }   
                    }
                    // Quotes are fetched once for all grouped codes, after every row has been
                    // scanned.
                    loadAllDataFromServer();
                }
                catch(Exception ex){
                    FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew EXCEPTION loadTik20" + ex.Message + " " + ex.StackTrace, "error.txt", true);
                }
                try{
                calcTik();
                FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew loadTik21", "error.txt", true);
                }
                catch(Exception ex){
                    FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew EXCEPTION loadTik230" + ex.Message + " " + ex.StackTrace, "error.txt", true);
                }
                dataGridView2.ResumeLayout();
            }
            catch (Exception ex)
            {
                FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew Exeption " + ex.Message + " " + ex.StackTrace, "error.txt", true);
            try
            {
                // Only an XML parse failure triggers the text-format fallback; any other error
                // just ends in the log.
                if (ex.GetType().Name == "XmlException")
                {
                    try
                    {
                        FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew loadTik24", "error.txt", true);
                         loadTik_old(tikName);
                        FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew loadTik25", "error.txt", true);
                        FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew loadTik26", "error.txt", true);
                    }
                    catch (Exception e)
                    {}
                }
            }
            catch (Exception e) { }
            }
        }

        /// <summary>
        /// The add stock to tik.
        /// </summary>
        /// <param name="strArr"> The string array. </param>
        private void addStockToTik(String[] strArr)
        {
            // Forwards each reply row to the single-string overload in order; a null array does
            // nothing.
            try
            {
                if (strArr != null)
                {
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew addStockToTik in loop = " + strArr[i], "error.txt", true);
                        addStockToTik(strArr[i]);
                    }
                }
            }
            catch (Exception e)
            { }
        }

        /// <summary>
        /// Sends one request per prefix group, each with the online flag: MDD codes with request
        /// type "2", MAOF codes with "3" and unprefixed codes with "1", and merges each returned
        /// row. YHO codes are not requested here; each code is passed on, and addStockToTik fetches
        /// it separately. A failing group is logged and the other groups still run.
        /// </summary>
        private void loadAllDataFromServer()
        {
            FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew loadAllDataFromServer", "error.txt", true);
            TalNiriDataClient dataClient = new TalNiriDataClient();
            if (MDDstr != "")
            {
                try
                {
                    String[] resMDD = dataClient.getStockData(MDDstr.Split(','), "2", online);
                    addStockToTik(resMDD);
                }
                catch (Exception ex)
                {
                    FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew loadAllDataFromServer EXCEPTION " + ex.Message + " " + ex.StackTrace, "error.txt", true);
                }
            }
            if (MAOFstr != "")
            {
                try
                {
                    String[] resMAOF = dataClient.getStockData(MAOFstr.Split(','), "3", online);
                    addStockToTik(resMAOF);
                }
                catch (Exception ex)
                {
                    FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew loadAllDataFromServer EXCEPTION " + ex.Message + " " + ex.StackTrace, "error.txt", true);
                }
            }
            if (YHOstr != "")
            {
                try
                {
                    FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew loadAllDataFromServer YHOstr " + YHOstr, "error.txt", true);
                    int numOfYhoPapers = YHOstr.Split(',').Length;
                    FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew loadAllDataFromServer numOfYhoPaprs " + numOfYhoPapers, "error.txt", true);
                    String[] yhoArr = new String[numOfYhoPapers];
                    for (int i = 0; i < numOfYhoPapers; i++)
                    {
                        yhoArr[i] = YHOstr.Split(',')[i];
                    }
                    FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew loadAllDataFromServer yhoArr " + yhoArr, "error.txt", true);
                    addStockToTik(yhoArr);
                }
                catch (Exception ex)
                {
                    FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew loadAllDataFromServer EXCEPTION " + ex.Message + " " + ex.StackTrace, "error.txt", true);
                }
            }
            if (Stockstr != "")
            {
                try
                {
                    String[] resStock = dataClient.getStockData(Stockstr.Split(','), "1", online);
                    addStockToTik(resStock);
                }
                catch (Exception ex)
                {
                    FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew loadAllDataFromServer EXCEPTION stockExce" + ex.Message + " " + ex.StackTrace, "error.txt", true);
                }
            }
        }

        /// <summary>
        /// Sorts one stored code into its comma-joined group. The "MDD" and "MAOF" prefixes are
        /// removed before appending, "YHO" codes keep theirs, and anything else goes to Stockstr.
        /// Example: "MDD123", "YHOABC" and "456" give MDDstr "123", YHOstr "YHOABC" and Stockstr
        /// "456". Replace removes every occurrence of the prefix text, not only the leading one.
        /// </summary>
        private void setStockIntoType(String code)
        {
            FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew setStockIntoType()  code=" + code , "error.txt", true);
            if (code.StartsWith("MDD"))
            {
                code = code.Replace("MDD", "");
                if (MDDstr == "")
                {
                    MDDstr = code;
                }
                else
                {
                    MDDstr = MDDstr + "," + code;
                }
            }
            else if (code.StartsWith("MAOF"))
            {
                code = code.Replace("MAOF", "");
                if (MAOFstr == "")
                {
                    MAOFstr = code;
                }
                else
                {
                    MAOFstr = MAOFstr + "," + code;
                }
            }
            else if (code.StartsWith("YHO"))
            {
                if (YHOstr == "")
                {
                    YHOstr = code;
                }
                else
                {
                    YHOstr = YHOstr + "," + code;
                }
            }
            else
            {
                FormulaHelper.writeToFile(DateTime.Now + " @@@StockPortfolioNew setStockIntoType()  code=" + code + " "+Stockstr, "error.txt", true);
                if (Stockstr == "")
                {
                    Stockstr = code;
                }
                else
                {
                    Stockstr = Stockstr + "," + code;
                }
            }

        }

        /// <summary>
        /// Returns an array one longer than the input: element 0 is kept, slot 1 is left null, and
        /// the elements from index 1 on move up by one. Example: {"a","b","c"} gives {"a", null,
        /// "b", "c"}. An empty input throws at arrayStr[0].
        /// </summary>
        private String[] replaceArr(String[] arrayStr)
        {
            int numRows = arrayStr.Length + 1;
            String[] newStr = new String[numRows];
            newStr[0] = arrayStr[0];
            for (int i = 1; i < numRows - 1; i++)
            {
                newStr[i + 1] = arrayStr[i];
            }
            return newStr;
        }

        private void loadPercentChange(String[] stockID)
        {
            String stckStr = "";
            for (int i = 0; i < stockID.Length; i++)
            {
                if (i == 0)
                {
                    stckStr = stockID[0];
                }
                else
                {
                    stckStr += ("," + stockID[i]);
                }
            }
        }
        /// <summary>
        /// Fills row index from one text-format record. Name, buy price, quantity and buy date come
        /// from fields 0 to 3 and the code from field 8, while the daily change and the last price
        /// come from a fresh quote; profit and percent start at "0". Any failure, including an
        /// empty quote reply, is swallowed and the row stays blank.
        /// </summary>
        private void addStockToTik_old(String[] fieldsFromFile, int index)
        {
            foreach (DataGridViewColumn col in dataGridView2.Columns)
            {
                col.ReadOnly = false;
            }
            String[] vals = new String[10];
            String resStr, sPrice;
            double price;
            String dateToday;
            try
            {
                vals[0] = fieldsFromFile[0];
                String stockID = fieldsFromFile[8];
                resStr = loadStockDataFromTase(stockID);
                if (stockID.StartsWith("YHO"))
                {
                    vals[1] = resStr.Split('|')[1];
                    sPrice = resStr.Split('|')[0];
                }
                else
                {
                    vals[1] = resStr.Split(',')[3];
                    sPrice = resStr.Split(',')[1];
                }

                price = Convert.ToDouble(sPrice);
                dateToday = DateTime.Now.ToShortDateString();
                price = Math.Round(price, 2);
                vals[2] = fieldsFromFile[1];
                if (stockQuantText.Text == "כמות מניות" || stockQuantText.Text == "")
                    vals[3] = "100";
                else
                    vals[3] = stockQuantText.Text;
                vals[3] = fieldsFromFile[2];
                vals[4] = fieldsFromFile[3];
                vals[5] = price.ToString();
                vals[6] = dateToday;
                vals[7] = "0";
                vals[8] = "0";
                vals[9] = stockID;

                dataGridView2.SuspendLayout();
                dataSet1.Tables["Main"].Rows[index].BeginEdit();
                dataSet1.Tables["Main"].Rows[index].ItemArray = vals;
                dataSet1.Tables["Main"].Rows[index].EndEdit();

                dataGridView2.ResumeLayout();
                calcTik();
                numOfPapersIntik++;
            }
            catch (Exception ex)
            {
            }
        }

        private String getTikDisplayName()
        {
            try
            {
                // Same lookup as getTikName, but it returns the display part before '|'; the CSV
                // export uses it as the default file name. It returns "" when nothing is selected
                // or the file cannot be read.
                if (TikimBox1.SelectedIndex < 0)
                    return "";
                String allTikPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\Data\\Tikim\\Tikim.txt";
                String allTikimRows = File.ReadAllLines(allTikPath, System.Text.Encoding.GetEncoding("windows-1255"))[0];
                allTikimRows = parseTikim(allTikimRows);
                String allTikName1 = allTikimRows.Split(';')[TikimBox1.SelectedIndex];
                return allTikName1.Split('|')[0];
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        /// <summary>
        /// Gets the name of the tik.
        /// </summary>
        /// <returns> The name of the tik in the system. </returns>
        private String getTikName()
        {
            try
            {
                // Maps the combo position onto the first line of Tikim.txt, after collapsing
                // doubled separators, and returns the file id after '|'. For example, position 1
                // in "A|Tik11;B|Tik12" gives "Tik12". Every failure returns "", which loadTik
                // treats as no selection.
                if (TikimBox1.SelectedIndex < 0)
                    return "";
                String allTikPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\Data\\Tikim\\Tikim.txt";
                String allTikimRows = File.ReadAllLines(allTikPath, System.Text.Encoding.GetEncoding("windows-1255"))[0];
                allTikimRows = parseTikim(allTikimRows);
                String allTikName1 = allTikimRows.Split(';')[TikimBox1.SelectedIndex];
                return allTikName1.Split('|')[1];
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        /// <summary>
        /// Reads the content of all the tikim to the string array.
        /// </summary>
        /// <returns> A string array of all tikim </returns>
        private String[] readAllTikim()
        {
            // Only the first line of Tikim.txt is used. The method returns null when the file is
            // absent, an empty array for an empty file, and null after an error box when reading
            // fails.
            String[] allTikimNames = null;
            try
            {
                if (File.Exists(TikimPath + "/Tikim.txt" ))
                {
                    allTikimNames = File.ReadAllLines(TikimPath + "/Tikim.txt", System.Text.Encoding.GetEncoding("windows-1255"));
                    if (allTikimNames.Length > 0)
                    {
                        allTikimNames = allTikimNames[0].Split(';');
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this,"שגיאה בעת טעינת התיקים");
            }
            return allTikimNames;
        }

     

        private void NewTikText_Click(object sender, EventArgs e)
        {
            // Clicking the box clears it, which removes the placeholder and also any text already
            // typed; the two handlers below do the same for their boxes.
            NewTikText.Text = "";
        }

        private void stockTextBox_Click(object sender, EventArgs e)
        {
            stockTextBox.Text = "";
        }
        public void loadTikAsync(String tikName)
        {


            // Posts loadTik to the UI thread's message queue and returns at once, so the load runs
            // after the current handler finishes; loadTik does not use the name passed here.
            this.BeginInvoke(new DelegateLoadChartData(loadTik), tikName);
        }

        private void TikimBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndexChanged also fires when code sets SelectedIndex, in loadTikim,
                // createNewTik and loadFirstTik, so every programmatic selection reloads the grid.
                loadTikAsync(getTikName());
            }
            catch (Exception ex) 
            { }
            
        }
         
        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {
            stockQuantText.Text = "";
        }

        private void loadChart()
        {
            try
            {
                // Opens a chart window through the owner for the current row's name (column 0) and
                // code (column 9). With no current row or no owner, the exception is swallowed
                // silently.
                int indx = dataGridView2.CurrentRow.Index;
                if (indx < 0)
                {
                    MessageBox.Show(this, "יש לסמן מניה לבחירה");
                    return;
                }
                String stockName = (String)dataGridView2.Rows[indx].Cells[0].Value;
                String stockID = (String)dataGridView2.Rows[indx].Cells[9].Value;
                form.openNewWindow(stockID, stockName);
            }
            catch (Exception ex)
            { }
        }
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            loadChart();
        }

        private void toolStripButton4_Click_1(object sender, EventArgs e)
        {
            
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(save));
        }
        private void loadTikthread(object obj)
        {
            loadTik(getTikName());
        }
        public void refresh()
        {
            // Public entry that posts a reload of the selected portfolio; the empty name does not
            // matter, because loadTik resolves the name itself.
            this.BeginInvoke(new DelegateLoadChartData(loadTik), "");
        }

        private void refreshBtn_Click_1(object sender, EventArgs e)
        {
            try
            {
                loadTikAsync(getTikName());
            }
            catch (Exception ex)
            { }
                
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void dataGridView1_DataError_1(object sender, DataGridViewDataErrorEventArgs e)
        {
            
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void toolStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // Appends one row whose ten cells read "0G" to "9G", after all existing rows;
            // numOfPapersIntik is not changed.
            String[] str = new String[10];
            for (int i = 0; i < 10; i++)
            {
                str[i] = i + "G";
            }
            addRow(str);
        }
        private void addRow(String[] str){
            dataSet1.Tables["Main"].Rows.Add(str);
        }


        private void toolStripButton5_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            loadChart();
        }

        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            // Handler for the designer's save button. It posts save to the UI thread with a null
            // state argument, so save's dialogs are shown against this form.
            this.BeginInvoke(new WaitCallback(save), new object[] { null });
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            loadChart();
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(deleteStock));
        }
        /// <summary>
        /// Adapter that lets deleteStock fit WaitCallback; the totals are recalculated after the
        /// row is removed.
        /// </summary>
        private void deleteStock(object obj)
        {
            try
            {
                deleteStock();
                calcTik();
            }
            catch (Exception ex)
            { }
        }
       

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            // Handler for the designer's add-stock button. It posts the parameterless
            // addStockToTik to the UI thread, so the quote fetch runs there.
            this.BeginInvoke(new DelegateLoadStockData(addStockToTik));
        }

        private void toolStripButton3_Click_1(object sender, EventArgs e)
        {
            // Handler for the designer's delete-portfolio button. It posts deleteTik to the UI
            // thread with null as its unused argument.
            this.BeginInvoke(new WaitCallback(deleteTik), new object[] { null });
        }

        private void newToolStripButton_Click_1(object sender, EventArgs e)
        {
            // Handler for the designer's new-portfolio button. It posts createNewTik to the UI
            // thread, which is what lets the selection change inside it defer the load until the
            // files are written.
            this.BeginInvoke(new WaitCallback(createNewTik), new object[] { null });
        }

        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void StockPortfolioNew_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }
        public void cellClick(object obj)
        {
            // Runs calcTik through the delegate's asynchronous BeginInvoke on a thread-pool
            // thread; the obj argument is ignored.
            new DelegateCalcTik(calcTik).BeginInvoke(null, null);
        }
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
           
         }

        private void toolStripButton2_Click_1(object sender, EventArgs e)
        {
            
        }

        private void dataGridView2_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
           
        }
  
        private void alertBtn_Click(object sender, EventArgs e)
        {
            
        }

        private void toolStripButton4_Click_2(object sender, EventArgs e)
        {
            try
            {
                // Opens one chart window per counted row, in grid order. The first failure stops
                // the loop silently, and windows already opened stay open.
                for (int i = 0; i < numOfPapersIntik; i++)
                {
                    String stockName = (String)dataGridView2.Rows[i].Cells[0].Value;
                    String stockID = (String)dataGridView2.Rows[i].Cells[9].Value;
                    form.openNewWindow(stockID, stockName);
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Builds the export text: an empty first line, then one line per counted row with all ten
        /// columns joined by commas and no header. Values are not quoted, so a comma inside a value
        /// adds a column. The text is saved in Windows-1255 under the name chosen in the dialog,
        /// which defaults to the portfolio's display name; cancelling writes nothing.
        /// </summary>
        private void toolStripButton1_Click_2(object sender, EventArgs e)
        {
            try
            {
                int noOfCell = dataGridView2.Rows[0].Cells.Count;
                StringBuilder sb = new StringBuilder();
                sb.Append("\r\n");
                for (int i = 0; i < numOfPapersIntik; i++)
                {
                    for (int j = 0; j < noOfCell; j++)
                    {
                        if (j + 1 < noOfCell)
                            sb.Append((String)dataGridView2.Rows[i].Cells[j].Value + ",");
                        else
                            sb.Append((String)dataGridView2.Rows[i].Cells[j].Value);
                    }
                    sb.Append("\r\n");
                }

                SaveFileDialog saveFileDlg = new SaveFileDialog();
                // The same "*.csv" string serves as both the filter description and the pattern.
                saveFileDlg.Filter = "*.csv" + "|" + "*.csv";

                saveFileDlg.FileName = getTikDisplayName();
                if (saveFileDlg.ShowDialog(this) != DialogResult.OK)
                    return;
                
                System.IO.File.WriteAllText(saveFileDlg.FileName, sb.ToString(), System.Text.Encoding.GetEncoding("windows-1255"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "השמירה נכשלה - ארעה שגיאה");
            }
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            // Handler for the designer's delete-stock button. It posts deleteStock with a null
            // argument to the UI thread.
            this.BeginInvoke(new WaitCallback(deleteStock), new object[] { null });
        }

        private void toolStripButton5_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Opens the edit dialog for the current row and passes the invested sum, computed
                // as quantity × buy price / 100: 200 units at 1500 give 3000. A non-numeric
                // quantity or price throws in double.Parse and shows the generic error box.
                int indx = dataGridView2.CurrentRow.Index;
                if (indx > -1)
                {
                    String stockName = (String)dataGridView2.Rows[indx].Cells[0].Value;
                    String dateOfPurchase = (String)dataGridView2.Rows[indx].Cells[4].Value;
                    String numOfUnits = (String)dataGridView2.Rows[indx].Cells[3].Value;
                    String PurchasePrice = (String)dataGridView2.Rows[indx].Cells[2].Value;
                    String sumOfMoney = "" + ((double.Parse(numOfUnits) * (double.Parse(PurchasePrice))) / 100);

                    editStockWin(indx, stockName, dateOfPurchase, numOfUnits, sumOfMoney, PurchasePrice);
                }
                else
                {
                    MessageBox.Show(this, "יש לסמן את הנייר שברצונך לערוך");
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(this,"ארעה שגיאה - נסה שוב");
            }
        }
    }
}
