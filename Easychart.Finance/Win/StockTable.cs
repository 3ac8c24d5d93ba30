/*
 * A right-to-left grid of quotes that, once setQuoteList picks a list, refreshes every five
 * seconds. It fetches from the `QuotesServiceUrl` app setting with a comma-separated list of ids
 * appended. Each refresh clears the grid and adds one row per returned line, split on commas into
 * cells.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Easychart.Finance.Win
{
    public class StockTable : UserControl
    {
        private IContainer components = null;
        private DataGridView dataGridView1;
        private DataSet dataSet1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private Timer timer1;
        /// <summary>
        /// Null when the setting is absent; the lists below are appended to it directly with no
        /// separator.
        /// </summary>
        string urlStr = ConfigurationManager.AppSettings["QuotesServiceUrl"];
        string USIndicesQuoteList="771,770,769,768,27,26,21,28,23,22";
        string ForexQuoteList = "515,519,512,508,507,2,1,11,10,9,3";
        string EUIndicesQuoteList = "503,345,225,25,24";
        string commoditiesQuoteList = "506,505,504,336,335,334,333";
        string AsiaQuoteList = "500,501,502";

        public StockTable()
        {
            this.InitializeComponent();
           
        }
        /// <summary>
        /// Builds a `Main` table with three columns and 20 empty rows and binds the grid to it. A
        /// second call throws, because the `Main` table name already exists.
        /// </summary>
        private void BindData()
        {
            dataSet1.Tables.Add("Main");
            dataSet1.Tables["Main"].Columns.Add("שם נייר ערך");
            dataSet1.Tables["Main"].Columns.Add("מחיר אחרון");
            dataSet1.Tables["Main"].Columns.Add("% שינוי");
            for (int i = 0; i < 20; i++)
            {
                dataSet1.Tables["Main"].Rows.Add();
            }
            dataGridView1.DataSource = dataSet1;
            dataGridView1.DataMember = "Main";
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        public void setQuoteList(string quoteList)
        {
            // Reloading the base URL on each call keeps earlier lists from piling up. An
            // unrecognised code leaves the bare base URL, and the timer starts either way.
            urlStr = ConfigurationManager.AppSettings["QuotesServiceUrl"];
            if (quoteList == "FOREX")
            {
                urlStr += ForexQuoteList;
            }
            else if (quoteList == "US")
            {
                urlStr += USIndicesQuoteList;
            }
            else if (quoteList == "EU")
            {
                urlStr += EUIndicesQuoteList;
            }
            else if (quoteList == "COMM")
            {
                urlStr += commoditiesQuoteList;
            }
            else if (quoteList == "ASIA")
            {
                urlStr += AsiaQuoteList;
            }
            timer1.Start();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The grid is cleared before fetching, so a failed request, whose exception is
                // swallowed, leaves it empty until a later tick succeeds.
                dataGridView1.Rows.Clear();
                foreach (string line in Easychart.Finance.DataClient.TalNiriDataClient.getLines(urlStr))
                {
                    dataGridView1.Rows.Add(line.Split(','));
                }
            }
            catch (Exception)
            {
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the five-second interval but does not start the timer; only setQuoteList starts it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            dataGridView1 = new DataGridView();
            dataSet1 = new DataSet();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            Column4 = new DataGridViewTextBoxColumn();
            timer1 = new Timer(components);
            timer1.Interval = 5000;
            timer1.Tick += new EventHandler(timer1_Tick);
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            Column1,
            Column2,
            Column3,
            Column4});
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new Point(0, 0);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RightToLeft = RightToLeft.Yes;
            dataGridView1.Size = new Size(346, 328);
            dataGridView1.TabIndex = 0;
            // 
            // dataSet1
            // 
            dataSet1.DataSetName = "NewDataSet";
            // 
            // Column1
            // 
            Column1.HeaderText = "שם נייר";
            Column1.Name = "Column1";
            Column1.Width = 80;
            // 
            // Column2
            // 
            Column2.HeaderText = "מחיר אחרון";
            Column2.Name = "Column2";
            Column2.Width = 80;
            // 
            // Column3
            // 
            Column3.HeaderText = "שינוי";
            Column3.Name = "Column3";
            Column3.Width = 50;
            // 
            // Column4
            // 
            Column4.HeaderText = "X";
            Column4.Name = "Column4";
            Column4.Width = 20;
            // 
            // StockTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(dataGridView1);
            this.Name = "StockTable";
            this.Size = new System.Drawing.Size(346, 328);
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataSet1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
