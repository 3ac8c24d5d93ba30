/*
 * Main MDI window: a stock browser across the top, a ticker on the left, and chart windows as MDI
 * children. Each chart is a DummyDoc whose ChartWinControl gets a code, then its formulas, area
 * percents and data cycle from app settings. Later changes to the active chart set a new code or
 * cycle and then call NeedRebind. Name and id lookups search the parallel arrays stocksNameArr and
 * stocksIDArr, which are never assigned in this class. The menus open other windows owned by this
 * one, reload the ticker by group, or show world quote tables chosen by each item's Tag.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DockSample;
using Easychart.Finance.Win;

namespace VelriNia
{
    public class Form11 : Form
    {
        public string[] stocksArr;
        public string[] stocksNameArr;
        public string[] stocksIDArr;

        public Form11()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because both child controls are created there.
            // It gives each of them a reference back to this window.
            this.stockBroweWide1.setParent(this);
            this.stockTickerBasic1.form = this;
        }

        // No sign-in service: the basic level, delayed data.
        public string getAuthLevel()
        {
            return "4";
        }

        public string getStockID(string stockName)
        {
            // Linear, case-sensitive search. A match at index i returns stocksIDArr[i], so both
            // arrays must line up index by index. A null stockName throws.
            for (int i = 0; stocksNameArr != null && i < stocksNameArr.Length; i++)
            {
                if (stockName.Equals(stocksNameArr[i]))
                {
                    return stocksIDArr[i];
                }
            }
            // An unknown name, or a null name array, gives the string "999", which callers must
            // check for.
            return "999";
        }

        public string getStockName(string stockID)
        {
            for (int i = 0; stocksIDArr != null && i < stocksIDArr.Length; i++)
            {
                if (stockID.Equals(stocksIDArr[i]))
                {
                    return stocksNameArr[i];
                }
            }
            // Same as getStockID in reverse: no match, or a null id array, gives "999".
            return "999";
        }

        public AutoCompleteStringCollection namesCollection
        {
            get
            {
                // A new collection is built on each read, copying every name. Changes made to a
                // returned collection are not kept.
                AutoCompleteStringCollection names = new AutoCompleteStringCollection();
                if (stocksNameArr != null)
                {
                    names.AddRange(stocksNameArr);
                }
                return names;
            }
        }

        /// <summary>
        /// The three settings are read from app config for each new window; a missing key gives
        /// null. MdiParent is set before Show so the form opens inside this window.
        /// </summary>
        public DummyDoc openNewWindow(string code, string name)
        {
            DummyDoc doc = new DummyDoc();
            doc.Text = name;
            doc.ChartControl.code = code;
            doc.ChartControl.DefaultFormulas = ConfigurationManager.AppSettings["ChartWinControl.DefaultFormulas"];
            doc.ChartControl.AreaPercent = ConfigurationManager.AppSettings["ChartWinControl.AreaPercent"];
            doc.ChartControl.CurrentDataCycle = ConfigurationManager.AppSettings["ChartWinControl.CurrentDataCycle"];
            doc.MdiParent = this;
            doc.Show();
            doc.Activate();
            return doc;
        }

        public void openNewWindowCompare(string code, string name, string defaultFormulas)
        {
            DummyDoc doc = openNewWindow(code, name);
            // The extra formulas are joined directly in front of the configured ones, with no
            // separator added. For example, "A;" before "B" gives "A;B", so the caller supplies
            // any separator. The window is already shown, hence the NeedRebind.
            doc.ChartControl.DefaultFormulas = defaultFormulas + doc.ChartControl.DefaultFormulas;
            doc.ChartControl.NeedRebind();
        }

        public DummyDoc getActiveChart()
        {
            // Null when no child is active, or when the active child is not a DummyDoc.
            return this.ActiveMdiChild as DummyDoc;
        }

        public void loadNewData(string stockName, string stockID)
        {
            DummyDoc doc = getActiveChart();
            if (doc == null)
            {
                // With no chart open, a new window is opened instead. Note that openNewWindow
                // takes the id first and the name second.
                openNewWindow(stockID, stockName);
                return;
            }
            doc.Text = stockName;
            doc.ChartControl.code = stockID;
            doc.ChartControl.NeedRebind();
        }

        public void setTimeFrame(string timeFrame, string param)
        {
            DummyDoc doc = getActiveChart();
            if (doc != null)
            {
                // For example, "day" becomes "DAY". When no chart is active, nothing happens.
                doc.ChartControl.CurrentDataCycle = timeFrame.ToUpper();
                doc.ChartControl.NeedRebind();
            }
        }

        public void openbuySellBook()
        {
            new BuySellBook_old().Show(this);
        }

        private void openQuoteTable(string quoteList, string title)
        {
            // Wraps one StockTable, filled from quoteList, in a plain right-to-left window owned
            // by this form.
            Form win = new Form();
            StockTable stockTable = new StockTable();
            stockTable.Dock = DockStyle.Fill;
            stockTable.setQuoteList(quoteList);
            win.Controls.Add(stockTable);
            win.ClientSize = stockTable.Size;
            win.RightToLeft = RightToLeft.Yes;
            win.RightToLeftLayout = true;
            win.Text = title;
            win.Show(this);
        }

        private void Form11_Load(object sender, EventArgs e)
        {
            // Loads the ticker with the "MADADIM" group as type "2" (indices), the same call as
            // the indices menu item.
            this.stockTickerBasic1.getAllPapersByGroup("MADADIM", "2");
        }

        private void portfolioMenuItem_Click(object sender, EventArgs e)
        {
            new StockPortfolioNew(this).Show(this);
        }

        private void classicPortfolioMenuItem_Click(object sender, EventArgs e)
        {
            new TikHaskaotWin(this).Show(this);
        }

        private void sorekMenuItem_Click(object sender, EventArgs e)
        {
            new SorekWin(this).Show(this);
        }

        private void bookMenuItem_Click(object sender, EventArgs e)
        {
            openbuySellBook();
        }

        private void indicatorsMenuItem_Click(object sender, EventArgs e)
        {
            new DummyPropertyWindow(this).Show(this);
        }

        private void tickerIndicesMenuItem_Click(object sender, EventArgs e)
        {
            this.stockTickerBasic1.getAllPapersByGroup("MADADIM", "2");
        }

        private void tickerOptionsMenuItem_Click(object sender, EventArgs e)
        {
            // The "OPTIONS" group is loaded as type "3", options.
            this.stockTickerBasic1.getAllPapersByGroup("OPTIONS", "3");
        }

        private void tickerStocksMenuItem_Click(object sender, EventArgs e)
        {
            // The "ta25" group is loaded as type "1", stocks.
            this.stockTickerBasic1.getAllPapersByGroup("ta25", "1");
        }

        private void worldMenuItem_Click(object sender, EventArgs e)
        {
            // All five world items share this handler. The item's Tag chooses the list and its
            // Text becomes the title; for example, usMenuItem passes "US".
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            openQuoteTable((string)item.Tag, item.Text);
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Order of Controls.Add matters: docking runs from the last-added control to the first. So
        /// the menu takes the top edge, the browser the strip under it, and the ticker the left
        /// side of the rest. MdiWindowListItem makes the windows menu list the open MDI children.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portfolioMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.classicPortfolioMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sorekMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bookMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indicatorsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tickerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tickerIndicesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tickerOptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tickerStocksMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.worldMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forexMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.euMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asiaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockBroweWide1 = new VelriNia.StockBroweWide();
            this.stockTickerBasic1 = new VelriNia.StockTickerBasic();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.windowsMenuItem,
            this.tickerMenuItem,
            this.worldMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.MdiWindowListItem = this.windowsMenuItem;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1280, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Text = "קובץ";
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Text = "יציאה";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // windowsMenuItem
            // 
            this.windowsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portfolioMenuItem,
            this.classicPortfolioMenuItem,
            this.sorekMenuItem,
            this.bookMenuItem,
            this.indicatorsMenuItem});
            this.windowsMenuItem.Name = "windowsMenuItem";
            this.windowsMenuItem.Text = "חלונות";
            // 
            // portfolioMenuItem
            // 
            this.portfolioMenuItem.Name = "portfolioMenuItem";
            this.portfolioMenuItem.Text = "תיק השקעות";
            this.portfolioMenuItem.Click += new System.EventHandler(this.portfolioMenuItem_Click);
            // 
            // classicPortfolioMenuItem
            // 
            this.classicPortfolioMenuItem.Name = "classicPortfolioMenuItem";
            this.classicPortfolioMenuItem.Text = "תיק השקעות קלאסי";
            this.classicPortfolioMenuItem.Click += new System.EventHandler(this.classicPortfolioMenuItem_Click);
            // 
            // sorekMenuItem
            // 
            this.sorekMenuItem.Name = "sorekMenuItem";
            this.sorekMenuItem.Text = "סורק מניות";
            this.sorekMenuItem.Click += new System.EventHandler(this.sorekMenuItem_Click);
            // 
            // bookMenuItem
            // 
            this.bookMenuItem.Name = "bookMenuItem";
            this.bookMenuItem.Text = "ספר פקודות";
            this.bookMenuItem.Click += new System.EventHandler(this.bookMenuItem_Click);
            // 
            // indicatorsMenuItem
            // 
            this.indicatorsMenuItem.Name = "indicatorsMenuItem";
            this.indicatorsMenuItem.Text = "מתנדים";
            this.indicatorsMenuItem.Click += new System.EventHandler(this.indicatorsMenuItem_Click);
            // 
            // tickerMenuItem
            // 
            this.tickerMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tickerIndicesMenuItem,
            this.tickerOptionsMenuItem,
            this.tickerStocksMenuItem});
            this.tickerMenuItem.Name = "tickerMenuItem";
            this.tickerMenuItem.Text = "טיקר";
            // 
            // tickerIndicesMenuItem
            // 
            this.tickerIndicesMenuItem.Name = "tickerIndicesMenuItem";
            this.tickerIndicesMenuItem.Text = "מדדים";
            this.tickerIndicesMenuItem.Click += new System.EventHandler(this.tickerIndicesMenuItem_Click);
            // 
            // tickerOptionsMenuItem
            // 
            this.tickerOptionsMenuItem.Name = "tickerOptionsMenuItem";
            this.tickerOptionsMenuItem.Text = "אופציות";
            this.tickerOptionsMenuItem.Click += new System.EventHandler(this.tickerOptionsMenuItem_Click);
            // 
            // tickerStocksMenuItem
            // 
            this.tickerStocksMenuItem.Name = "tickerStocksMenuItem";
            this.tickerStocksMenuItem.Text = "מניות ת\"א 25";
            this.tickerStocksMenuItem.Click += new System.EventHandler(this.tickerStocksMenuItem_Click);
            // 
            // worldMenuItem
            // 
            this.worldMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.forexMenuItem,
            this.usMenuItem,
            this.euMenuItem,
            this.commMenuItem,
            this.asiaMenuItem});
            this.worldMenuItem.Name = "worldMenuItem";
            this.worldMenuItem.Text = "שווקי עולם";
            // 
            // forexMenuItem
            // 
            this.forexMenuItem.Name = "forexMenuItem";
            this.forexMenuItem.Tag = "FOREX";
            this.forexMenuItem.Text = "מט\"ח";
            this.forexMenuItem.Click += new System.EventHandler(this.worldMenuItem_Click);
            // 
            // usMenuItem
            // 
            this.usMenuItem.Name = "usMenuItem";
            this.usMenuItem.Tag = "US";
            this.usMenuItem.Text = "מדדי ארה\"ב";
            this.usMenuItem.Click += new System.EventHandler(this.worldMenuItem_Click);
            // 
            // euMenuItem
            // 
            this.euMenuItem.Name = "euMenuItem";
            this.euMenuItem.Tag = "EU";
            this.euMenuItem.Text = "מדדי אירופה";
            this.euMenuItem.Click += new System.EventHandler(this.worldMenuItem_Click);
            // 
            // commMenuItem
            // 
            this.commMenuItem.Name = "commMenuItem";
            this.commMenuItem.Tag = "COMM";
            this.commMenuItem.Text = "סחורות";
            this.commMenuItem.Click += new System.EventHandler(this.worldMenuItem_Click);
            // 
            // asiaMenuItem
            // 
            this.asiaMenuItem.Name = "asiaMenuItem";
            this.asiaMenuItem.Tag = "ASIA";
            this.asiaMenuItem.Text = "מדדי אסיה";
            this.asiaMenuItem.Click += new System.EventHandler(this.worldMenuItem_Click);
            // 
            // stockBroweWide1
            // 
            this.stockBroweWide1.Dock = System.Windows.Forms.DockStyle.Top;
            this.stockBroweWide1.Name = "stockBroweWide1";
            this.stockBroweWide1.Size = new System.Drawing.Size(1280, 292);
            this.stockBroweWide1.TabIndex = 1;
            // 
            // stockTickerBasic1
            // 
            this.stockTickerBasic1.Dock = System.Windows.Forms.DockStyle.Left;
            this.stockTickerBasic1.Name = "stockTickerBasic1";
            this.stockTickerBasic1.Size = new System.Drawing.Size(380, 484);
            this.stockTickerBasic1.TabIndex = 2;
            // 
            // Form11
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.stockTickerBasic1);
            this.Controls.Add(this.stockBroweWide1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form11";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "VelriNia - מסחר בבורסה";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form11_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portfolioMenuItem;
        private System.Windows.Forms.ToolStripMenuItem classicPortfolioMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sorekMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bookMenuItem;
        private System.Windows.Forms.ToolStripMenuItem indicatorsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tickerMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tickerIndicesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tickerOptionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tickerStocksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem worldMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forexMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usMenuItem;
        private System.Windows.Forms.ToolStripMenuItem euMenuItem;
        private System.Windows.Forms.ToolStripMenuItem commMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asiaMenuItem;
        private VelriNia.StockBroweWide stockBroweWide1;
        private VelriNia.StockTickerBasic stockTickerBasic1;
    }
}
