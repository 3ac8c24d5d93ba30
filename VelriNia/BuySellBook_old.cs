/*
 * Displays a three-level order book for one security, with sell levels in one grid and buy levels
 * in another. A load request is posted to the UI thread twice through BeginInvoke before the data
 * is fetched from TalNiriDataClient. Each of the first three returned strings holds one level as
 * eight semicolon-separated fields, and the fourth string is the last update time. The security
 * can also be chosen by name from a CSV list that is read on Load into parallel name and ID
 * arrays.
 */
using Easychart.Finance.DataClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace VelriNia
{
    public class BuySellBook_old : Form
    {
        /// <summary>
        /// Signature shared by the queued load steps: code, display symbol, book id and online
        /// flag, all passed through as strings.
        /// </summary>
        public delegate void DelegateLoadbuySellData(string code, string symbol, string id, string online);
        public delegate void DelegateLoadChartData(string code, string symbol, string id, string online);
        /// <summary>
        /// Raw CSV lines, plus names and IDs at matching indexes. The name array starts empty so
        /// getStockID finds nothing before the CSV is read.
        /// </summary>
        private string[] stocksArr;
        private string[] stocksNameArr = new string[0];
        private string[] stocksIDArr;
        private IContainer components;
        private DataGridView dataGridSell;
        private DataGridView dataGridBuy;
        private Label label4;
        private Label label3;
        private Label label5;
        private TextBox buysellStock;
        private Label label2;
        private TextBox BuySellStockID;
        private Label label1;
        private TextBox lastTimeBox;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private Button button1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// These hold the id and online values from the last load. The load button reuses them, so
        /// before any load it sends "" and "0".
        /// </summary>
        private string id = "";
        private string online = "0";
        /// <summary>
        /// Both grids need three rows up front because loadDataToGrid writes to rows 0 to 2 by
        /// index and does not add rows.
        /// </summary>
        public BuySellBook_old()
        {
            this.InitializeComponent();
            this.dataGridBuy.Rows.Add(3);
            this.dataGridSell.Rows.Add(3);
        }
        /// <summary>
        /// Uses "1" as the book id when the caller gives none.
        /// </summary>
        public void loadBuySellBook(string stockID, string stockName, string online)
        {
            this.loadBuySellBook(stockID, stockName, "1", online);
        }
        public void loadBuySellBook(string stockID, string stockName, string id, string online)
        {
            // Queues the load on the UI thread, so it can be called from any thread.
            this.BeginInvoke(new DelegateLoadbuySellData(this.loadBuySellBookData), stockID, stockName, id, online);
        }
        /// <summary>
        /// Runs on the UI thread. It stores id and online for later reloads, fetches the book and
        /// fills the screen.
        /// </summary>
        public void loadBuySellBookDataDelegate(string code, string symbol, string id, string online)
        {
            this.id = id;
            this.online = online;
            try
            {
                // The result needs at least four entries. Fewer throws, which is caught below and
                // shown as the read-error message.
                string[] bookData = new TalNiriDataClient().getBookData(code, id, online);
                string[] value = bookData[0].Split(';');
                string[] value2 = bookData[1].Split(';');
                string[] value3 = bookData[2].Split(';');
                this.lastTimeBox.Text = bookData[3];
                // loadDataToScreen catches its own parse errors, so the code and symbol boxes
                // below are still updated even if some rows fail.
                this.loadDataToScreen(value, value2, value3);
                this.BuySellStockID.Text = code;
                this.buysellStock.Text = symbol;
            }
            catch (Exception)
            {
                MessageBox.Show(this, "שגיאה בקריאת הנתונים");
            }
        }
        /// <summary>
        /// Posts a second time, so the fetch runs only after the first queued call has returned.
        /// </summary>
        public void loadBuySellBookData(string code, string symbol, string id, string online)
        {
            this.BeginInvoke(new DelegateLoadChartData(this.loadBuySellBookDataDelegate), code, symbol, id, online);
        }
        /// <summary>
        /// Each array becomes one grid row, in order 0 to 2. If a row throws, the rows before it
        /// keep their new values and the later rows keep their old ones.
        /// </summary>
        private void loadDataToScreen(string[] lineNodes1, string[] lineNodes2, string[] lineNodes3)
        {
            try
            {
                this.loadDataToGrid(lineNodes1, 0);
                this.loadDataToGrid(lineNodes2, 1);
                this.loadDataToGrid(lineNodes3, 2);
            }
            catch (Exception)
            {
                MessageBox.Show(this, "שגיאה בקריאת הנתונים");
            }
        }
        /// <summary>
        /// Each array needs eight fields. Fields 0 to 3 go to the sell row and fields 4 to 7 go to
        /// the buy row, both in cell order 2, 3, 0, 1.
        /// </summary>
        private void loadDataToGrid(string[] value, int index)
        {
            // The coloring uses the fields that are written to cell 0 of each grid. A field that
            // is not a number throws before any cell is changed.
            decimal sellChange = Convert.ToDecimal(value[2]);
            decimal buyChange = Convert.ToDecimal(value[6]);
            this.setSellColor(index, 4, sellChange);
            this.setBuyColor(index, 4, buyChange);
            this.dataGridSell.Rows[index].Cells[2].Value = value[0];
            this.dataGridSell.Rows[index].Cells[3].Value = value[1];
            this.dataGridSell.Rows[index].Cells[0].Value = value[2];
            this.dataGridSell.Rows[index].Cells[1].Value = value[3];
            this.dataGridBuy.Rows[index].Cells[2].Value = value[4];
            this.dataGridBuy.Rows[index].Cells[3].Value = value[5];
            this.dataGridBuy.Rows[index].Cells[0].Value = value[6];
            this.dataGridBuy.Rows[index].Cells[1].Value = value[7];
        }
        /// <summary>
        /// Styles all cells of the row. Above 5 gives a green background with white text, above 0
        /// up to 5 gives green text, below -5 gives a red background, and -5 up to 0, including
        /// zero, gives red text. For example, 3.2 gives green text and -7 gives a red background.
        /// </summary>
        private void setSellColor(int index, int cellLength, decimal percent)
        {
            for (int i = 0; i < cellLength; i++)
            {
                if (percent > 0m)
                {
                    if (percent > 5m)
                    {
                        this.dataGridSell.Rows[index].Cells[i].Style.BackColor = Color.Green;
                        this.dataGridSell.Rows[index].Cells[i].Style.ForeColor = Color.White;
                    }
                    else
                    {
                        this.dataGridSell.Rows[index].Cells[i].Style.BackColor = Color.White;
                        this.dataGridSell.Rows[index].Cells[i].Style.ForeColor = Color.Green;
                    }
                }
                else if (percent < -5m)
                {
                    this.dataGridSell.Rows[index].Cells[i].Style.BackColor = Color.Red;
                    this.dataGridSell.Rows[index].Cells[i].Style.ForeColor = Color.White;
                }
                else
                {
                    this.dataGridSell.Rows[index].Cells[i].Style.BackColor = Color.White;
                    this.dataGridSell.Rows[index].Cells[i].Style.ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// Uses the same thresholds and colors as setSellColor, but applies them to the buy grid.
        /// </summary>
        private void setBuyColor(int index, int cellLength, decimal percent)
        {
            for (int i = 0; i < cellLength; i++)
            {
                if (percent > 0m)
                {
                    if (percent > 5m)
                    {
                        this.dataGridBuy.Rows[index].Cells[i].Style.BackColor = Color.Green;
                        this.dataGridBuy.Rows[index].Cells[i].Style.ForeColor = Color.White;
                    }
                    else
                    {
                        this.dataGridBuy.Rows[index].Cells[i].Style.BackColor = Color.White;
                        this.dataGridBuy.Rows[index].Cells[i].Style.ForeColor = Color.Green;
                    }
                }
                else if (percent < -5m)
                {
                    this.dataGridBuy.Rows[index].Cells[i].Style.BackColor = Color.Red;
                    this.dataGridBuy.Rows[index].Cells[i].Style.ForeColor = Color.White;
                }
                else
                {
                    this.dataGridBuy.Rows[index].Cells[i].Style.BackColor = Color.White;
                    this.dataGridBuy.Rows[index].Cells[i].Style.ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// Does a linear, exact and case-sensitive match against the loaded names and returns the
        /// ID at the same index. "999" means no match and is checked by loadBookorders.
        /// </summary>
        private string getStockID(string stockName)
        {
            for (int i = 0; i < this.stocksNameArr.Length; i++)
            {
                if (stockName.Equals(this.stocksNameArr[i]))
                {
                    return this.stocksIDArr[i];
                }
            }
            return "999";
        }
        /// <summary>
        /// Fills the name text box's suggestion list. Any read or split failure is caught and shown
        /// as the read-error message.
        /// </summary>
        public void autoCompleteAllStocks()
        {
            AutoCompleteStringCollection autoCompleteStringCollection = new AutoCompleteStringCollection();
            try
            {
                // Reads the file from Data\taseFiles beside the executable, decoded as
                // windows-1255. Each line must be at least "name,id".
                this.stocksArr = File.ReadAllLines(Path.GetDirectoryName(Application.ExecutablePath) + "\\Data\\taseFiles\\AllStocks.csv", Encoding.GetEncoding("windows-1255"));
                this.stocksNameArr = new string[this.stocksArr.Length];
                this.stocksIDArr = new string[this.stocksArr.Length];
                for (int i = 0; i < this.stocksArr.Length; i++)
                {
                    // A line without a comma throws here and stops the loop. Entries after it are
                    // left null, and the suggestion source is not set.
                    this.stocksNameArr[i] = this.stocksArr[i].Split(',')[0];
                    this.stocksIDArr[i] = this.stocksArr[i].Split(',')[1];
                    autoCompleteStringCollection.Add(this.stocksNameArr[i]);
                }
                this.buysellStock.AutoCompleteMode = AutoCompleteMode.Suggest;
                this.buysellStock.AutoCompleteSource = AutoCompleteSource.CustomSource;
                this.buysellStock.AutoCompleteCustomSource = autoCompleteStringCollection;
            }
            catch (Exception)
            {
                MessageBox.Show(this, "שגיאה בקריאת הנתונים");
            }
        }
        /// <summary>
        /// Looks up the ID for the typed name and loads that book with the stored id and online
        /// values. An unknown name shows a not-found message instead.
        /// </summary>
        private void loadBookorders(object obj)
        {
            string stockID = this.getStockID(this.buysellStock.Text);
            if (!stockID.Equals("999"))
            {
                this.BuySellStockID.Text = stockID;
                this.loadBuySellBookData(stockID, this.buysellStock.Text, this.id, this.online);
                return;
            }
            MessageBox.Show(this, "נייר הערך שאתה מחפש אינו קיים אנא נסה שוב");
        }
        private void button1_Click_1(object sender, EventArgs e)
        {
            // The object array holds a single null, so BeginInvoke passes null as loadBookorders'
            // one argument. The lookup runs after the click handler returns.
            this.BeginInvoke(new WaitCallback(this.loadBookorders), new object[] { null });
        }
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Clears the placeholder text so the user can type a name straight away.
        /// </summary>
        private void buysellStock_Click(object sender, EventArgs e)
        {
            this.buysellStock.Text = "";
        }
        /// <summary>
        /// Loads the name list when the form opens, so that search-by-name works.
        /// </summary>
        private void BuySellBook_Load(object sender, EventArgs e)
        {
            this.autoCompleteAllStocks();
        }
        /// <summary>
        /// Releases designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds both grids with four 60-wide columns, except the buy grid's second column, which
        /// is 50 wide. It also creates the labels, the name, ID and time boxes, and the load
        /// button, and wires the click, text-changed and Load events.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BuySellBook_old));
            this.dataGridSell = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridBuy = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label5 = new Label();
            this.buysellStock = new TextBox();
            this.label2 = new Label();
            this.BuySellStockID = new TextBox();
            this.label1 = new Label();
            this.lastTimeBox = new TextBox();
            this.button1 = new Button();
            this.SuspendLayout();
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 177);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridSell.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridSell.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridSell.Columns.AddRange(new DataGridViewColumn[]
            {
                this.dataGridViewTextBoxColumn1,
                this.dataGridViewTextBoxColumn2,
                this.dataGridViewTextBoxColumn3,
                this.dataGridViewTextBoxColumn4
            });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 177);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridSell.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridSell.Location = new Point(308, 16);
            this.dataGridSell.Name = "dataGridSell";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 177);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridSell.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridSell.Size = new Size(283, 123);
            this.dataGridSell.TabIndex = 15;
            this.dataGridViewTextBoxColumn1.HeaderText = "שינוי %";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 60;
            this.dataGridViewTextBoxColumn2.HeaderText = "שווי";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 60;
            this.dataGridViewTextBoxColumn3.HeaderText = "כמות";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 60;
            this.dataGridViewTextBoxColumn4.HeaderText = "לימיט";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 60;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 177);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dataGridBuy.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridBuy.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridBuy.Columns.AddRange(new DataGridViewColumn[]
            {
                this.Column1,
                this.Column2,
                this.Column3,
                this.Column4
            });
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 177);
            dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.dataGridBuy.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridBuy.Location = new Point(611, 16);
            this.dataGridBuy.Name = "dataGridBuy";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 177);
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.dataGridBuy.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridBuy.Size = new Size(276, 123);
            this.dataGridBuy.TabIndex = 14;
            this.Column1.HeaderText = "שינוי %";
            this.Column1.Name = "Column1";
            this.Column1.Width = 60;
            this.Column2.HeaderText = "שווי";
            this.Column2.Name = "Column2";
            this.Column2.Width = 50;
            this.Column3.HeaderText = "כמות";
            this.Column3.Name = "Column3";
            this.Column3.Width = 60;
            this.Column4.HeaderText = "לימיט";
            this.Column4.Name = "Column4";
            this.Column4.Width = 60;
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Red;
            this.label4.ForeColor = Color.Snow;
            this.label4.Location = new Point(431, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(44, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "מוכרים";
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Green;
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(739, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(36, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "קונים";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(61, 48);
            this.label5.Name = "label5";
            this.label5.Size = new Size(92, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "זמן עדכון אחרון";
            this.buysellStock.Location = new Point(176, 16);
            this.buysellStock.Name = "buysellStock";
            this.buysellStock.Size = new Size(100, 20);
            this.buysellStock.TabIndex = 17;
            this.buysellStock.Text = "הכנס שם ני\"ע";
            this.buysellStock.Click += new EventHandler(this.buysellStock_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(179, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(81, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "מספר נייר ערך";
            this.BuySellStockID.Location = new Point(176, 64);
            this.BuySellStockID.Name = "BuySellStockID";
            this.BuySellStockID.Size = new Size(100, 20);
            this.BuySellStockID.TabIndex = 19;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(190, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "שם נייר ערך";
            this.lastTimeBox.Location = new Point(53, 64);
            this.lastTimeBox.Name = "lastTimeBox";
            this.lastTimeBox.Size = new Size(100, 20);
            this.lastTimeBox.TabIndex = 21;
            this.lastTimeBox.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.button1.Location = new Point(64, 12);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 22;
            this.button1.Text = "טען";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click_1);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(899, 180);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dataGridBuy);
            this.Controls.Add(this.dataGridSell);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lastTimeBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BuySellStockID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buysellStock);
            this.Controls.Add(this.label5);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "BuySellBook";
            this.Text = "ספר פקודות";
            this.Load += new EventHandler(this.BuySellBook_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
