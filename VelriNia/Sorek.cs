/*
 * Scanner grid that refreshes itself. A scan takes the ids of the "stocks" group and requests
 * their quotes with type "1" and online "0". It fills four read-only columns, name, last price, %
 * change and paper id, sorted by change with the highest first. Loading the control scans once and
 * starts a timer that rescans hourly. Double-clicking a row opens a chart through form11, which
 * must be set before then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Easychart.Finance.DataClient;

namespace VelriNia
{
    public class Sorek : UserControl
    {
        private IContainer components;
        private DataGridView dataGridView1;
        private Timer timer1;
        public Form11 form11;

        public Sorek()
        {
            InitializeComponent();
        }

        // Scans the papers of the stock group and lists them by daily % change, highest first.
        public void scan()
        {
            try
            {
                string[] papers = TalNiriDataClient.getHercev("stocks");
                string[] ids = new string[papers.Length];
                for (int i = 0; i < papers.Length; i++)
                {
                    // The id is the text before the first ';'; a line without ';' is used whole.
                    ids[i] = papers[i].Split(';')[0];
                }
                List<string[]> rows = new List<string[]>();
                foreach (string row in new TalNiriDataClient().getStockData(ids, "1", "0"))
                {
                    string[] fields = row.Split(',');
                    // Keeps name, price, change and id and drops the time. The order matches the
                    // grid columns, so Cells[3] holds the id.
                    rows.Add(new string[] { fields[0], fields[1], fields[3], fields[4] });
                }
                // b is compared to a, which sorts descending: changes "1.5", "-0.3" and "2" sort
                // as 2, 1.5, -0.3. Parsing uses invariant culture, so "." is the decimal point. A
                // non-numeric change throws before Clear, which leaves the old rows in place.
                rows.Sort(delegate(string[] a, string[] b) { return double.Parse(b[2], CultureInfo.InvariantCulture).CompareTo(double.Parse(a[2], CultureInfo.InvariantCulture)); });
                dataGridView1.Rows.Clear();
                foreach (string[] row in rows)
                {
                    dataGridView1.Rows.Add(row);
                }
            }
            catch (Exception)
            {
                // Any failure, whether network, parsing or a short row, shows this message. On the
                // timer, each failed scan shows it again.
                MessageBox.Show(this, "ארעה שגיאה בעת סריקת המניות");
            }
        }

        private void Sorek_Load(object sender, EventArgs e)
        {
            scan();
            // The timer starts only after the first scan. Ticks run on the UI thread, so each
            // hourly scan blocks the UI while it downloads.
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            scan();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, which opens nothing.
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
                form11.openNewWindow((string)row.Cells[3].Value, (string)row.Cells[0].Value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing the control also disposes the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.dataGridView1 = new DataGridView();
            this.timer1 = new Timer(this.components);
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnCount = 4;
            this.dataGridView1.Columns[0].HeaderText = "שם נייר ערך";
            this.dataGridView1.Columns[1].HeaderText = "שער אחרון";
            this.dataGridView1.Columns[2].HeaderText = "% שינוי";
            this.dataGridView1.Columns[3].HeaderText = "מספר נייר ערך";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 3600000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // Sorek
            // 
            this.Controls.Add(this.dataGridView1);
            this.Name = "Sorek";
            this.Size = new Size(734, 382);
            this.Load += new EventHandler(this.Sorek_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
