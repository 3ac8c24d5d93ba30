/*
 * Shows a grid of securities with five text columns (name, last price, update time, percent
 * change, security number) bound to a DataSet table named "Main". Rows come from
 * TalNiriDataClient, either for a whole group (hercev) or for one code, and the fetch-and-fill
 * work is queued on the UI thread with BeginInvoke. After each fill, colorByPrct paints the
 * percent cell red or green and moves the minus sign to the end of the text. The context menu
 * items call back into the owning form, which must be assigned before they are used.
 */
using System;
using Easychart.Finance.DataClient;
using System.Windows.Forms;
using System.Drawing;


namespace VelriNia
{
    public partial class StockTickerBasic : UserControl
    {
        /// <summary>
        /// Owner that opens charts and the order book; if it is null, the chart menu shows its
        /// error message and the book menu does nothing.
        /// </summary>
        public Form11 form;
        /// <summary>
        /// Number of blank rows reloadTable adds back after clearing the data.
        /// </summary>
        private int num_of_papers;

        public StockTickerBasic()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because dataSet1 and dataGridView1 are created
            // there.
            BindData();
        }

        private void BindData()
        {
            // Column order matters: each fetched line is split on commas and assigned by position
            // through ItemArray, so field 0 is the name and field 4 the security number.
            dataSet1.Tables.Add("Main");
            dataSet1.Tables["Main"].Columns.Add("שם נייר ערך");
            dataSet1.Tables["Main"].Columns.Add("שער אחרון");
            dataSet1.Tables["Main"].Columns.Add("שעת עדכון");
            dataSet1.Tables["Main"].Columns.Add("% שינוי ");
            dataSet1.Tables["Main"].Columns.Add("מספר נייר ערך");

            // One hundred empty rows make the grid show rows before the first load; a fill clears
            // them.
            for (int i = 0; i < 100; i++)
            {
                dataSet1.Tables["Main"].Rows.Add();
            }
            dataGridView1.DataSource = dataSet1;
            dataGridView1.DataMember = "Main";
            dataGridView1.BackgroundColor = Color.Black;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            
            // Widths are set after binding because the grid builds its columns from the table once
            // DataSource and DataMember are set.
            dataGridView1.Columns[0].Width = 100;
            dataGridView1.Columns[1].Width = 70;
            dataGridView1.Columns[2].Width = 40;
            dataGridView1.Columns[3].Width = 50;
            dataGridView1.Columns[4].Width = 100;

        }

        /// <summary>
        /// Returns null on any failure; a caller then fails on res.Length and falls into its own
        /// catch, which reports the error.
        /// </summary>
        private String[] getPapersData(String[] paperID, String type)
        {
            try
            {
                return new TalNiriDataClient().getStockData(paperID, type,"0");
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Keeps only the text before the first separator in each entry, a comma for MADADIM and
        /// OPTIONS and a semicolon otherwise; for example "123;ABC" becomes "123".
        /// </summary>
        private String[] getAllPapersIDByGroup(String hercev, String type)
        {
            String[] papersID = TalNiriDataClient.getHercev(hercev);
            char split = ';';
            if (hercev.Equals("MADADIM") || hercev.Equals("OPTIONS"))
            {
            split = ',';
            }
            for (int i = 0; i < papersID.Length; i++)
            {
                papersID[i] = papersID[i].Split(split)[0];
            }
            return getPapersData(papersID, type);
        }

        /// <summary>
        /// Example: "-1.5" becomes "1.5-" on red and "2.0" stays on green; a second pass over
        /// "1.5-" still finds '-' and leaves it the same. A null or non-string cell throws, which
        /// is swallowed and leaves the cell unchanged.
        /// </summary>
        private void colorByPrct(int index)
        {
            try
            {
                String s = (String)dataGridView1.Rows[index].Cells[3].Value;

                if (s.IndexOf('-') > -1)
                {
                    s = s.Replace("-", "");
                    s = s + "-";
                    dataGridView1.Rows[index].Cells[3].Style.BackColor = Color.Red;
                }
                else
                {
                    dataGridView1.Rows[index].Cells[3].Style.BackColor = Color.Green;
                }
                dataGridView1.Rows[index].Cells[3].Style.ForeColor = Color.White;
                dataGridView1.Rows[index].Cells[3].Value = s;
            }
            catch (Exception e)
            {

            }
        }
        public delegate void DelegateOpenChart(String hercev, string type);
        public delegate void DelegateOpenChartById(String codeID);

        /// <summary>
        /// Repeats the last group and type, MADADIM and "2" until getAllPapersByGroup is called
        /// with others.
        /// </summary>
        public void getAllPapersByGroup()
        {
            getAllPapersByGroup(hercev, type);
        }

        public void getPapersByID(String codeID)
        {
            // BeginInvoke queues the fetch onto the thread that owns the control, so the control's
            // handle must exist; the network call then runs on the UI thread.
            this.BeginInvoke(new DelegateOpenChartById(getPapersByIDDelegate), codeID);
        }

        public void getPapersByIDDelegate(String codeID)
        {
            try
            {
                int numOfpapers = 0;
                String[] res = new TalNiriDataClient().getStockData(new String[] { codeID }, "1", "0");
                numOfpapers = res.Length;

                // After Clear, each Rows.Add appends at index i, so Rows[i] is the row just added.
                dataSet1.Tables["Main"].Clear();
                for (int i = 0; i < numOfpapers; i++)
                {
                    dataSet1.Tables["Main"].Rows.Add();
                    dataSet1.Tables["Main"].Rows[i].BeginEdit();
                    dataSet1.Tables["Main"].Rows[i].ItemArray = res[i].Split(',');
                    dataSet1.Tables["Main"].Rows[i].EndEdit();
                }
                // Colors every grid row, which can include rows the fetched data did not fill;
                // failures there are swallowed inside colorByPrct.
                numOfpapers = dataGridView1.RowCount;
                for (int i = 0; i < numOfpapers; i++)
                {
                    colorByPrct(i);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + " " + e.StackTrace);
            }
        }

        public void getAllPapersByGroupDelegate(String hercev, string type)
        {
            try
            {
                int numOfpapers = 0;
                String[] res = getAllPapersIDByGroup(hercev, type);
                numOfpapers = res.Length;
                dataSet1.Tables["Main"].Clear();
                for (int i = 0; i < numOfpapers; i++)
                {
                    dataSet1.Tables["Main"].Rows.Add();
                    dataSet1.Tables["Main"].Rows[i].BeginEdit();
                    dataSet1.Tables["Main"].Rows[i].ItemArray = res[i].Split(',');
                    dataSet1.Tables["Main"].Rows[i].EndEdit();
                }
                numOfpapers = dataGridView1.RowCount;
                for (int i = 0; i < numOfpapers; i++)
                {
                    colorByPrct(i);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(this, "ארעה שגיאה בעת טעינת נתוני המניות");
            }
        }
        /// <summary>
        /// Only clears and refills blank rows; no data is fetched again.
        /// </summary>
        public void setPaperType(int paperType)
        {
            this.paperType = paperType;
            reloadTable();
        }
        /// <summary>
        /// 22 marks MADADIM, 20 OPTIONS and 21 any other group, as set in getAllPapersByGroup.
        /// </summary>
        public int paperType = 22;
        private String hercev = "MADADIM";
        public String type = "2";
        public void getAllPapersByGroup(String hercev, string type)
        {
            if (hercev == "MADADIM"){
                paperType = 22;
            }else if (hercev == "OPTIONS"){
                paperType = 20;
            }
            else
            {
                paperType = 21;
            }
            // Stored before the queued call so the parameterless overload can repeat this request.
            this.hercev = hercev;
            this.type = type;
            this.BeginInvoke(new DelegateOpenChart(getAllPapersByGroupDelegate), hercev, type);
        }

        private void reloadTable()
        {
            try
            {
                try
                {
                    // DataSet.Clear empties every table in dataSet1, not only "Main".
                    dataSet1.Tables["Main"].DataSet.Clear();
                }
                catch (Exception e)
                {

                }

                for (int i = 0; i < num_of_papers; i++)
                {
                    dataSet1.Tables["Main"].Rows.Add();
                }
            }
            catch (Exception e)
            {

            }
        }

        private void פתחגרףToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // When no row is current, CurrentRow is null and the catch shows the generic error
                // instead of the selection prompt.
                int index = dataGridView1.CurrentRow.Index;
                if (index < 0)
                {
                    MessageBox.Show(this, "יש לסמן מניה לבחירה");
                    return;
                }
                String code = (String)dataGridView1.Rows[index].Cells[0].Value;

                String codeID = (String)dataGridView1.Rows[index].Cells[4].Value;
                // For index groups (paperType 22) the security number gets the "MDD" prefix before
                // the chart is opened.
                if (22 == paperType)
                {
                    codeID = "MDD" + codeID;
                }
                form.openNewWindow(codeID.Trim(), code.Trim());
            }
            catch (Exception x)
            {
                MessageBox.Show(this, "שגיאה בניסיון לפתוח גרף");
            }
        }

        private void dataGridView1_MouseUp_1(object sender, MouseEventArgs e)
        {
        }

        private void dataGridView1_MouseClick_1(object sender, MouseEventArgs e)
        {
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void ספרפקודותToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                form.openbuySellBook();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reapplies the percent coloring to every row, by position, after a header click.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int numOfpapers = dataGridView1.RowCount;
            for (int i = 0; i < numOfpapers; i++)
            {
                colorByPrct(i);
            }
        }

    }
}
