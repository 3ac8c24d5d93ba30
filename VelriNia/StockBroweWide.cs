/*
 * A WinForms user control that lets the user pick a security and hands it to the host Form11 to
 * chart. Selecting a category in treeView1 stores the node's Name in stockcode and queues
 * loadSecTree, which fills AllStockTreeView from a CSV under Data\taseFiles or from
 * TalNiriDataClient.getHercev. Selecting a security there, searching by name or ID, typing a
 * foreign symbol, or picking a Maof option puts a name and ID into the shared stockName and
 * stockID fields or passes them on directly. The open-mode radios then decide between a new
 * window, the current chart, or comparison. The host must be set through setParent or the public
 * form field before Load runs, because nearly every path calls into it.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace VelriNia
{
    /// <summary>
    /// Does no loading itself. Every chart action is delegated to the Form11 instance held in form,
    /// which also receives the stock lookup arrays that this control builds.
    /// </summary>
    public class StockBroweWide : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the disposing path touches the components container, because other managed
            // objects must not be touched from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls that InitializeComponent created.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("מדדים  - ישראל");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("חוזים עתידיים");
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("כלל המניות");
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("ת\"א 25");
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("ת\"א 75");
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("ת\"א 100");
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("בנקים");
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("נדל\"ן 15");
            System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("בלוטק 50");
            System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("יתר 50");
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("יתר 120");
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("פיננסים 15");
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("מעלה");
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("תל דיב");
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("ביומד");
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("נפט וגז");
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("ביטוח");
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("תקשורת");
            System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("מניות ישראל", new System.Windows.Forms.TreeNode[] {
            treeNode31,
            treeNode32,
            treeNode33,
            treeNode34,
            treeNode35,
            treeNode36,
            treeNode37,
            treeNode38,
            treeNode39,
            treeNode40,
            treeNode41,
            treeNode42,
            treeNode43,
            treeNode44,
            treeNode45,
            treeNode46});
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("אופציות - ישראל");
            System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("תכלית");
            System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("קסם");
            System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("אינדקס");
            System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode("מבט");
            System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode("הדס");
            System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode("פסגות");
            System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode("הראל");
            System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode("תעודות סל - ישראל", new System.Windows.Forms.TreeNode[] {
            treeNode49,
            treeNode50,
            treeNode51,
            treeNode52,
            treeNode53,
            treeNode54,
            treeNode55});
            System.Windows.Forms.TreeNode treeNode57 = new System.Windows.Forms.TreeNode("מדדים חו\"ל");
            System.Windows.Forms.TreeNode treeNode58 = new System.Windows.Forms.TreeNode("ישראליות בארה\"ב");
            System.Windows.Forms.TreeNode treeNode59 = new System.Windows.Forms.TreeNode("מניות נסדק 100 ");
            System.Windows.Forms.TreeNode treeNode60 = new System.Windows.Forms.TreeNode(" מניות דאו ג'ונס ");
            System.Windows.Forms.TreeNode treeNode61 = new System.Windows.Forms.TreeNode("מניות חו\"ל", new System.Windows.Forms.TreeNode[] {
            treeNode58,
            treeNode59,
            treeNode60});
            System.Windows.Forms.TreeNode treeNode62 = new System.Windows.Forms.TreeNode("סחורות");
            System.Windows.Forms.TreeNode treeNode63 = new System.Windows.Forms.TreeNode("מט\"ח");
            System.Windows.Forms.TreeNode treeNode64 = new System.Windows.Forms.TreeNode("ממשלתי-גילון");
            System.Windows.Forms.TreeNode treeNode65 = new System.Windows.Forms.TreeNode("ממשלתי-שחר");
            System.Windows.Forms.TreeNode treeNode66 = new System.Windows.Forms.TreeNode("ממשלתי-גליל");
            System.Windows.Forms.TreeNode treeNode67 = new System.Windows.Forms.TreeNode("קונצרני-צמוד מדד");
            System.Windows.Forms.TreeNode treeNode68 = new System.Windows.Forms.TreeNode("ממשלתי-גלבוע");
            System.Windows.Forms.TreeNode treeNode69 = new System.Windows.Forms.TreeNode("קונצרני-צמוד מט\"ח");
            System.Windows.Forms.TreeNode treeNode70 = new System.Windows.Forms.TreeNode("ממשלתי דואלי");
            System.Windows.Forms.TreeNode treeNode71 = new System.Windows.Forms.TreeNode("קונצרני ברירה-מדד/דולר");
            System.Windows.Forms.TreeNode treeNode72 = new System.Windows.Forms.TreeNode("קונצרני-לא צמוד");
            System.Windows.Forms.TreeNode treeNode73 = new System.Windows.Forms.TreeNode("קונצרני-לא צמוד בריבית משתנה");
            System.Windows.Forms.TreeNode treeNode74 = new System.Windows.Forms.TreeNode("תעודות סל אג\"ח");
            System.Windows.Forms.TreeNode treeNode75 = new System.Windows.Forms.TreeNode("ניירות ערך מסחריים");
            System.Windows.Forms.TreeNode treeNode76 = new System.Windows.Forms.TreeNode("אג\"ח להמרה");
            System.Windows.Forms.TreeNode treeNode77 = new System.Windows.Forms.TreeNode("מק\"מ");
            System.Windows.Forms.TreeNode treeNode78 = new System.Windows.Forms.TreeNode("ממשלתי-קצר");
            System.Windows.Forms.TreeNode treeNode79 = new System.Windows.Forms.TreeNode("אג\"חים", new System.Windows.Forms.TreeNode[] {
            treeNode64,
            treeNode65,
            treeNode66,
            treeNode67,
            treeNode68,
            treeNode69,
            treeNode70,
            treeNode71,
            treeNode72,
            treeNode73,
            treeNode74,
            treeNode75,
            treeNode76,
            treeNode77,
            treeNode78});
            System.Windows.Forms.TreeNode treeNode80 = new System.Windows.Forms.TreeNode("אוריון");
            System.Windows.Forms.TreeNode treeNode81 = new System.Windows.Forms.TreeNode("איביאיי");
            System.Windows.Forms.TreeNode treeNode82 = new System.Windows.Forms.TreeNode("אלומות ספרינט");
            System.Windows.Forms.TreeNode treeNode83 = new System.Windows.Forms.TreeNode("אלטשולר - שחם");
            System.Windows.Forms.TreeNode treeNode84 = new System.Windows.Forms.TreeNode("אנליסט");
            System.Windows.Forms.TreeNode treeNode85 = new System.Windows.Forms.TreeNode("אפסילון");
            System.Windows.Forms.TreeNode treeNode86 = new System.Windows.Forms.TreeNode("אפריקה ישראל");
            System.Windows.Forms.TreeNode treeNode87 = new System.Windows.Forms.TreeNode("אקסלנס");
            System.Windows.Forms.TreeNode treeNode88 = new System.Windows.Forms.TreeNode("גאון");
            System.Windows.Forms.TreeNode treeNode89 = new System.Windows.Forms.TreeNode("דש קרנות נאמנות");
            System.Windows.Forms.TreeNode treeNode90 = new System.Windows.Forms.TreeNode("הלמן-אלדובי");
            System.Windows.Forms.TreeNode treeNode91 = new System.Windows.Forms.TreeNode("הראל-פיא");
            System.Windows.Forms.TreeNode treeNode92 = new System.Windows.Forms.TreeNode("יובנק");
            System.Windows.Forms.TreeNode treeNode93 = new System.Windows.Forms.TreeNode("ילין לפידות");
            System.Windows.Forms.TreeNode treeNode94 = new System.Windows.Forms.TreeNode("ישיר");
            System.Windows.Forms.TreeNode treeNode95 = new System.Windows.Forms.TreeNode("כוון");
            System.Windows.Forms.TreeNode treeNode96 = new System.Windows.Forms.TreeNode("כלל פיננסים");
            System.Windows.Forms.TreeNode treeNode97 = new System.Windows.Forms.TreeNode("מגדל");
            System.Windows.Forms.TreeNode treeNode98 = new System.Windows.Forms.TreeNode("מודלים");
            System.Windows.Forms.TreeNode treeNode99 = new System.Windows.Forms.TreeNode("מיטב");
            System.Windows.Forms.TreeNode treeNode100 = new System.Windows.Forms.TreeNode("מילניום");
            System.Windows.Forms.TreeNode treeNode101 = new System.Windows.Forms.TreeNode("מנורה מבטחים");
            System.Windows.Forms.TreeNode treeNode102 = new System.Windows.Forms.TreeNode("מעופים");
            System.Windows.Forms.TreeNode treeNode103 = new System.Windows.Forms.TreeNode("מרכנתיל");
            System.Windows.Forms.TreeNode treeNode104 = new System.Windows.Forms.TreeNode("סיגמא");
            System.Windows.Forms.TreeNode treeNode105 = new System.Windows.Forms.TreeNode("סימודן");
            System.Windows.Forms.TreeNode treeNode106 = new System.Windows.Forms.TreeNode("פסגות");
            System.Windows.Forms.TreeNode treeNode107 = new System.Windows.Forms.TreeNode("קואטרו");
            System.Windows.Forms.TreeNode treeNode108 = new System.Windows.Forms.TreeNode("רוטשילד");
            System.Windows.Forms.TreeNode treeNode109 = new System.Windows.Forms.TreeNode("רמקו");
            System.Windows.Forms.TreeNode treeNode110 = new System.Windows.Forms.TreeNode("תמיר פישמן");
            System.Windows.Forms.TreeNode treeNode111 = new System.Windows.Forms.TreeNode("קרנות נאמנות", new System.Windows.Forms.TreeNode[] {
            treeNode80,
            treeNode81,
            treeNode82,
            treeNode83,
            treeNode84,
            treeNode85,
            treeNode86,
            treeNode87,
            treeNode88,
            treeNode89,
            treeNode90,
            treeNode91,
            treeNode92,
            treeNode93,
            treeNode94,
            treeNode95,
            treeNode96,
            treeNode97,
            treeNode98,
            treeNode99,
            treeNode100,
            treeNode101,
            treeNode102,
            treeNode103,
            treeNode104,
            treeNode105,
            treeNode106,
            treeNode107,
            treeNode108,
            treeNode109,
            treeNode110});
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.StockLabelName = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.AllStockTreeView = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.MaofOptTreeView = new System.Windows.Forms.TreeView();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.searchStockText = new System.Windows.Forms.TextBox();
            this.searchRadioName = new System.Windows.Forms.RadioButton();
            this.searchRadioID = new System.Windows.Forms.RadioButton();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.stockText = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.compareListBox = new System.Windows.Forms.ListBox();
            this.openCompareRadio = new System.Windows.Forms.RadioButton();
            this.openNewRadio = new System.Windows.Forms.RadioButton();
            this.openCurrRadio = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.875F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.125F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new System.Drawing.Point(96, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 100);
            this.label2.TabIndex = 2;
            this.label2.Text = "בחר נייר ערך מתוך הרשימה";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StockLabelName
            // 
            this.StockLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StockLabelName.AutoSize = true;
            this.StockLabelName.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.StockLabelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.StockLabelName.Location = new System.Drawing.Point(173, 0);
            this.StockLabelName.Name = "StockLabelName";
            this.StockLabelName.Size = new System.Drawing.Size(144, 36);
            this.StockLabelName.TabIndex = 0;
            this.StockLabelName.Text = "אופציות מעוף";
            this.StockLabelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.875F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.125F));
            this.tableLayoutPanel2.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(96, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 100);
            this.label1.TabIndex = 2;
            this.label1.Text = "בחר נייר ערך מתוך הרשימה";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label3.Location = new System.Drawing.Point(173, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 36);
            this.label3.TabIndex = 0;
            this.label3.Text = "אופציות מעוף";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.38363F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.61637F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 157F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.tableLayoutPanel3.Controls.Add(this.groupBox4, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBox6, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.splitContainer3, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 292F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(690, 292);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.AllStockTreeView);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(196, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox4.Size = new System.Drawing.Size(184, 286);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "2 -סמן ני\"ע מתוך הרשימה";
            // 
            // AllStockTreeView
            // 
            this.AllStockTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AllStockTreeView.Location = new System.Drawing.Point(3, 16);
            this.AllStockTreeView.Name = "AllStockTreeView";
            this.AllStockTreeView.RightToLeftLayout = true;
            this.AllStockTreeView.Size = new System.Drawing.Size(178, 267);
            this.AllStockTreeView.TabIndex = 2;
            this.AllStockTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.AllStockTreeView_AfterSelect_3);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(187, 286);
            this.panel1.TabIndex = 9;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.treeView1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(187, 286);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "1 -בחר מתוך הרשימה";
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(3, 16);
            this.treeView1.Name = "treeView1";
            treeNode29.Name = "MADADIM";
            treeNode29.Text = "מדדים  - ישראל";
            treeNode30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            treeNode30.Name = "FUT";
            treeNode30.Text = "חוזים עתידיים";
            treeNode31.Name = "stocks";
            treeNode31.Text = "כלל המניות";
            treeNode32.Name = "ta25";
            treeNode32.Text = "ת\"א 25";
            treeNode33.Name = "ta75";
            treeNode33.Text = "ת\"א 75";
            treeNode34.Name = "ta100";
            treeNode34.Text = "ת\"א 100";
            treeNode35.Name = "banks";
            treeNode35.Text = "בנקים";
            treeNode36.Name = "nadlan15";
            treeNode36.Text = "נדל\"ן 15";
            treeNode37.Name = "teltech15";
            treeNode37.Text = "בלוטק 50";
            treeNode38.Name = "yeter50";
            treeNode38.Text = "יתר 50";
            treeNode39.Name = "yeter120";
            treeNode39.Text = "יתר 120";
            treeNode40.Name = "finance";
            treeNode40.Text = "פיננסים 15";
            treeNode41.Name = "maala";
            treeNode41.Text = "מעלה";
            treeNode42.Name = "teldiv";
            treeNode42.Text = "תל דיב";
            treeNode43.Name = "baiomed";
            treeNode43.Text = "ביומד";
            treeNode44.Name = "oilgas";
            treeNode44.Text = "נפט וגז";
            treeNode45.Name = "bituach";
            treeNode45.Text = "ביטוח";
            treeNode46.Name = "tikshoret";
            treeNode46.Text = "תקשורת";
            treeNode47.Name = "skip";
            treeNode47.Text = "מניות ישראל";
            treeNode48.Name = "options";
            treeNode48.Text = "אופציות - ישראל";
            treeNode49.Name = "etf8";
            treeNode49.Text = "תכלית";
            treeNode50.Name = "etf7";
            treeNode50.Text = "קסם";
            treeNode51.Name = "etf1";
            treeNode51.Text = "אינדקס";
            treeNode52.Name = "etf3";
            treeNode52.Text = "מבט";
            treeNode53.Name = "etf2";
            treeNode53.Text = "הדס";
            treeNode54.Name = "etf5";
            treeNode54.Text = "פסגות";
            treeNode55.Name = "etf9";
            treeNode55.Text = "הראל";
            treeNode56.Name = "skip1";
            treeNode56.Text = "תעודות סל - ישראל";
            treeNode57.Name = "FILE_YHOmadad";
            treeNode57.Text = "מדדים חו\"ל";
            treeNode58.Name = "FILE_ISR_USD_YHOO";
            treeNode58.Text = "ישראליות בארה\"ב";
            treeNode59.Name = "FILE_NAS_100_YHOO";
            treeNode59.Text = "מניות נסדק 100 ";
            treeNode60.Name = "FILE_DOW_YHOO";
            treeNode60.Text = " מניות דאו ג\'ונס ";
            treeNode61.Name = "skip2";
            treeNode61.Text = "מניות חו\"ל";
            treeNode62.Name = "COMM";
            treeNode62.Text = "סחורות";
            treeNode63.Name = "FOREX";
            treeNode63.Text = "מט\"ח";
            treeNode64.Name = "agach1";
            treeNode64.Text = "ממשלתי-גילון";
            treeNode65.Name = "agach2";
            treeNode65.Text = "ממשלתי-שחר";
            treeNode66.Name = "agach3";
            treeNode66.Text = "ממשלתי-גליל";
            treeNode67.Name = "agach4";
            treeNode67.Text = "קונצרני-צמוד מדד";
            treeNode68.Name = "agach5";
            treeNode68.Text = "ממשלתי-גלבוע";
            treeNode69.Name = "agach6";
            treeNode69.Text = "קונצרני-צמוד מט\"ח";
            treeNode70.Name = "agach7";
            treeNode70.Text = "ממשלתי דואלי";
            treeNode71.Name = "agach8";
            treeNode71.Text = "קונצרני ברירה-מדד/דולר";
            treeNode72.Name = "agach9";
            treeNode72.Text = "קונצרני-לא צמוד";
            treeNode73.Name = "agach10";
            treeNode73.Text = "קונצרני-לא צמוד בריבית משתנה";
            treeNode74.Name = "agach11";
            treeNode74.Text = "תעודות סל אג\"ח";
            treeNode75.Name = "agach12";
            treeNode75.Text = "ניירות ערך מסחריים";
            treeNode76.Name = "agach13";
            treeNode76.Text = "אג\"ח להמרה";
            treeNode77.Name = "agach14";
            treeNode77.Text = "מק\"מ";
            treeNode78.Name = "agach15";
            treeNode78.Text = "ממשלתי-קצר";
            treeNode79.Name = "skip3";
            treeNode79.Text = "אג\"חים";
            treeNode80.Name = "MF87";
            treeNode80.Text = "אוריון";
            treeNode81.Name = "MF8";
            treeNode81.Text = "איביאיי";
            treeNode82.Name = "MF64";
            treeNode82.Text = "אלומות ספרינט";
            treeNode83.Name = "MF60";
            treeNode83.Text = "אלטשולר - שחם";
            treeNode84.Name = "MF25";
            treeNode84.Text = "אנליסט";
            treeNode85.Name = "MF38";
            treeNode85.Text = "אפסילון";
            treeNode86.Name = "MF82";
            treeNode86.Text = "אפריקה ישראל";
            treeNode87.Name = "MF21";
            treeNode87.Text = "אקסלנס";
            treeNode88.Name = "MF37";
            treeNode88.Text = "גאון";
            treeNode89.Name = "MF41";
            treeNode89.Text = "דש קרנות נאמנות";
            treeNode90.Name = "MF80";
            treeNode90.Text = "הלמן-אלדובי";
            treeNode91.Name = "MF44";
            treeNode91.Text = "הראל-פיא";
            treeNode92.Name = "MF22";
            treeNode92.Text = "יובנק";
            treeNode93.Name = "MF88";
            treeNode93.Text = "ילין לפידות";
            treeNode94.Name = "MF15";
            treeNode94.Text = "ישיר";
            treeNode95.Name = "MF63";
            treeNode95.Text = "כוון";
            treeNode96.Name = "MF3";
            treeNode96.Text = "כלל פיננסים";
            treeNode97.Name = "MF28";
            treeNode97.Text = "מגדל";
            treeNode98.Name = "MF62";
            treeNode98.Text = "מודלים";
            treeNode99.Name = "MF16";
            treeNode99.Text = "מיטב";
            treeNode100.Name = "MF75";
            treeNode100.Text = "מילניום";
            treeNode101.Name = "MF79";
            treeNode101.Text = "מנורה מבטחים";
            treeNode102.Name = "MF39";
            treeNode102.Text = "מעופים";
            treeNode103.Name = "MF71";
            treeNode103.Text = "מרכנתיל";
            treeNode104.Name = "MF48";
            treeNode104.Text = "סיגמא";
            treeNode105.Name = "MF35";
            treeNode105.Text = "סימודן";
            treeNode106.Name = "MF84";
            treeNode106.Text = "פסגות";
            treeNode107.Name = "MF69";
            treeNode107.Text = "קואטרו";
            treeNode108.Name = "MF67";
            treeNode108.Text = "רוטשילד";
            treeNode109.Name = "MF30";
            treeNode109.Text = "רמקו";
            treeNode110.Name = "MF68";
            treeNode110.Text = "תמיר פישמן";
            treeNode111.Name = "skip4";
            treeNode111.Text = "קרנות נאמנות";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode29,
            treeNode30,
            treeNode47,
            treeNode48,
            treeNode56,
            treeNode57,
            treeNode61,
            treeNode62,
            treeNode63,
            treeNode79,
            treeNode111});
            this.treeView1.RightToLeftLayout = true;
            this.treeView1.Size = new System.Drawing.Size(181, 267);
            this.treeView1.TabIndex = 4;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect_2);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.MaofOptTreeView);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(543, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox6.Size = new System.Drawing.Size(144, 286);
            this.groupBox6.TabIndex = 10;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "אופציות מעוף";
            // 
            // MaofOptTreeView
            // 
            this.MaofOptTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaofOptTreeView.Location = new System.Drawing.Point(3, 16);
            this.MaofOptTreeView.Name = "MaofOptTreeView";
            this.MaofOptTreeView.RightToLeftLayout = true;
            this.MaofOptTreeView.Size = new System.Drawing.Size(138, 267);
            this.MaofOptTreeView.TabIndex = 1;
            this.MaofOptTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.MaofOptTreeView_AfterSelect_1);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitContainer3.Location = new System.Drawing.Point(387, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.groupBox2);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Size = new System.Drawing.Size(150, 286);
            this.splitContainer3.SplitterDistance = 57;
            this.splitContainer3.TabIndex = 8;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.searchStockText);
            this.groupBox2.Controls.Add(this.searchRadioName);
            this.groupBox2.Controls.Add(this.searchRadioID);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox2.Size = new System.Drawing.Size(150, 57);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "חפש נייר ערך";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(-1, 30);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(52, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "חפש";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // searchStockText
            // 
            this.searchStockText.Location = new System.Drawing.Point(52, 33);
            this.searchStockText.Name = "searchStockText";
            this.searchStockText.Size = new System.Drawing.Size(92, 20);
            this.searchStockText.TabIndex = 3;
            // 
            // searchRadioName
            // 
            this.searchRadioName.AutoSize = true;
            this.searchRadioName.Checked = true;
            this.searchRadioName.Location = new System.Drawing.Point(91, 16);
            this.searchRadioName.Name = "searchRadioName";
            this.searchRadioName.Size = new System.Drawing.Size(41, 17);
            this.searchRadioName.TabIndex = 0;
            this.searchRadioName.TabStop = true;
            this.searchRadioName.Text = "שם";
            this.searchRadioName.UseVisualStyleBackColor = true;
            // 
            // searchRadioID
            // 
            this.searchRadioID.AutoSize = true;
            this.searchRadioID.Location = new System.Drawing.Point(3, 16);
            this.searchRadioID.Name = "searchRadioID";
            this.searchRadioID.Size = new System.Drawing.Size(70, 17);
            this.searchRadioID.TabIndex = 2;
            this.searchRadioID.Text = "מספר נ\"י";
            this.searchRadioID.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.groupBox5);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer4.Size = new System.Drawing.Size(150, 225);
            this.splitContainer4.SplitterDistance = 43;
            this.splitContainer4.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.stockText);
            this.groupBox5.Controls.Add(this.button5);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox5.Size = new System.Drawing.Size(150, 43);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "הכנס סימול מניה (חו\"ל)";
            // 
            // stockText
            // 
            this.stockText.Location = new System.Drawing.Point(0, 14);
            this.stockText.Name = "stockText";
            this.stockText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.stockText.Size = new System.Drawing.Size(106, 20);
            this.stockText.TabIndex = 1;
            this.stockText.Text = "GOOG";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(107, 14);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(43, 20);
            this.button5.TabIndex = 2;
            this.button5.Text = "טען נתונים";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click_1);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.compareListBox);
            this.groupBox1.Controls.Add(this.openCompareRadio);
            this.groupBox1.Controls.Add(this.openNewRadio);
            this.groupBox1.Controls.Add(this.openCurrRadio);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox1.Size = new System.Drawing.Size(150, 178);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "פתיחת גרף חדש";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.button3.Location = new System.Drawing.Point(52, 155);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(95, 23);
            this.button3.TabIndex = 8;
            this.button3.Text = "בצע השוואה";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(3, 155);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(48, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "הסר";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_2);
            // 
            // compareListBox
            // 
            this.compareListBox.FormattingEnabled = true;
            this.compareListBox.Location = new System.Drawing.Point(12, 85);
            this.compareListBox.Name = "compareListBox";
            this.compareListBox.Size = new System.Drawing.Size(120, 69);
            this.compareListBox.TabIndex = 6;
            // 
            // openCompareRadio
            // 
            this.openCompareRadio.AutoSize = true;
            this.openCompareRadio.BackColor = System.Drawing.Color.PaleGreen;
            this.openCompareRadio.Location = new System.Drawing.Point(12, 62);
            this.openCompareRadio.Name = "openCompareRadio";
            this.openCompareRadio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.openCompareRadio.Size = new System.Drawing.Size(120, 17);
            this.openCompareRadio.TabIndex = 5;
            this.openCompareRadio.Text = "השוואה בין גרפים";
            this.openCompareRadio.UseVisualStyleBackColor = false;
            // 
            // openNewRadio
            // 
            this.openNewRadio.AutoSize = true;
            this.openNewRadio.Location = new System.Drawing.Point(26, 39);
            this.openNewRadio.Name = "openNewRadio";
            this.openNewRadio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.openNewRadio.Size = new System.Drawing.Size(106, 17);
            this.openNewRadio.TabIndex = 3;
            this.openNewRadio.Text = "פתח בחלון חדש";
            this.openNewRadio.UseVisualStyleBackColor = true;
            // 
            // openCurrRadio
            // 
            this.openCurrRadio.AutoSize = true;
            this.openCurrRadio.Checked = true;
            this.openCurrRadio.Location = new System.Drawing.Point(20, 19);
            this.openCurrRadio.Name = "openCurrRadio";
            this.openCurrRadio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.openCurrRadio.Size = new System.Drawing.Size(112, 17);
            this.openCurrRadio.TabIndex = 4;
            this.openCurrRadio.TabStop = true;
            this.openCurrRadio.Text = "פתח בחלון נוכחי";
            this.openCurrRadio.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.875F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.125F));
            this.tableLayoutPanel4.Controls.Add(this.label4, 1, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.Location = new System.Drawing.Point(96, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 100);
            this.label4.TabIndex = 2;
            this.label4.Text = "בחר נייר ערך מתוך הרשימה";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label5.Location = new System.Drawing.Point(102, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 1);
            this.label5.TabIndex = 0;
            this.label5.Text = "אופציות מעוף";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StockBroweWide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "StockBroweWide";
            this.Size = new System.Drawing.Size(690, 292);
            this.Load += new System.EventHandler(this.StockBroweWide_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label StockLabelName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox stockText;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TreeView AllStockTreeView;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton openCompareRadio;
        public System.Windows.Forms.RadioButton openNewRadio;
        private System.Windows.Forms.RadioButton openCurrRadio;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox searchStockText;
        private System.Windows.Forms.RadioButton searchRadioName;
        private System.Windows.Forms.RadioButton searchRadioID;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TreeView MaofOptTreeView;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ListBox compareListBox;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Set by setParent or directly by the host. Load and the click handlers dereference it, so
        /// if it is still null they throw, and the catch blocks turn that into a message box.
        /// </summary>
        public Form11 form;
        /// <summary>
        /// Name and ID of the last selected security, written by setStockID and read by
        /// chooseOpenType and the open handlers.
        /// </summary>
        private string stockName = "";
        private string stockID = "";
        /// <summary>
        /// The Name of the last category node clicked in treeView1. loadSecTree() reads it when it
        /// runs, not when the click happened.
        /// </summary>
        private string stockcode = "";

        /// <summary>
        /// Builds only the controls. form stays null until the host assigns it.
        /// </summary>
        public StockBroweWide()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the control first loads. The name autocomplete needs form to be set
        /// already, while the Maof option list does not use it.
        /// </summary>
        private void StockBroweWide_Load(object sender, EventArgs e)
        {
            autoCompleteStocks();
            loadMaofOptionList();
        }

        /// <summary>
        /// Handles the search button. In name mode the typed text is resolved to an ID through the
        /// host, and in ID mode the text is taken as the ID and resolved to a name. The host
        /// returns the string "999" to mean not found, so only other results reach the open logic.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // This local variable hides the stockID field, so a name search leaves the field
            // unchanged.
            String stockID = "";
            if (searchRadioName.Checked)
            {
                stockID = form.getStockID(searchStockText.Text);
                if (!stockID.Equals("999"))
                {
                    // Three outcomes, chosen by the radios: new window, current chart, or the
                    // remaining case, which is compare.
                    if (IsOpenNewWin())
                    {
                        form.openNewWindow(stockID, searchStockText.Text);
                    }
                    else
                    {
                        if (openCurrRadio.Checked)
                        {

                            // Appends a timestamped trace marker to error.txt. The true argument
                            // means append, so the file keeps growing.
                            Easychart.Finance.FormulaHelper.writeToFile(System.DateTime.Now+" @@@loadNewData_9", "error.txt", true);
                            form.loadNewData(searchStockText.Text, stockID);
                        }
                        else
                        {
                            Easychart.Finance.FormulaHelper.writeToFile(System.DateTime.Now + " @@@loadNewData_9", "error.txt", true);
                            // Prepends a Compare term to the active chart's formulas. For example,
                            // "MAIN" with ID 1234 becomes "Compare(1234)#MAIN". Repeated searches
                            // keep stacking terms at the front.
                            form.getActiveChart().ChartControl.DefaultFormulas = "Compare(" + stockID + ")#" + form.getActiveChart().ChartControl.DefaultFormulas;
                            form.loadNewData(searchStockText.Text, stockID);
                            // NeedRebind makes the chart re-evaluate the changed formula string
                            // after the new data is loaded.
                            form.getActiveChart().ChartControl.NeedRebind();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "נייר הערך שאתה מחפש אינו קיים אנא נסה שוב");
                }
            }
            else
            {
                // ID mode writes the field this.stockID, so a later chooseOpenType uses the
                // searched ID. The stockName used below is a local, so the field keeps its old
                // name.
                this.stockID = searchStockText.Text;
                String stockName = form.getStockName(this.stockID);
                if (!stockName.Equals("999"))
                {
                    if (IsOpenNewWin())
                    {
                        form.openNewWindow(this.stockID, stockName);
                    }
                    else
                    {
                        if (openCurrRadio.Checked)
                        {
                            Easychart.Finance.FormulaHelper.writeToFile(System.DateTime.Now + " @@@loadNewData_13", "error.txt", true);
                            form.loadNewData(stockName, this.stockID);
                        }
                        else
                        {
                            Easychart.Finance.FormulaHelper.writeToFile(System.DateTime.Now + " @@@loadNewData_14", "error.txt", true);
                            form.getActiveChart().ChartControl.DefaultFormulas = "Compare(" + this.stockID + ")#" + form.getActiveChart().ChartControl.DefaultFormulas;
                            form.loadNewData(stockName, this.stockID);
                            form.getActiveChart().ChartControl.NeedRebind();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "נייר הערך שאתה מחפש אינו קיים אנא נסה שוב");
                }
            }
        }

        /// <summary>
        /// Returns the raw lines for a category code. A code with the FILE_ prefix is read from
        /// &lt;exe dir&gt;\Data\taseFiles\&lt;code without FILE_&gt;.csv in windows-1255, so
        /// "FILE_DOW_YHOO" reads DOW_YHOO.csv. Any other code goes to getHercev.
        /// </summary>
        private String[] loadStockIdDesc(String fileName)
        {
            String[] idDescArr = new String[0];
            try
            {
                if (fileName.StartsWith("FILE_"))
                {
                    // Replace removes every occurrence of "FILE_", not only the leading one.
                    fileName = fileName.Replace("FILE_", "");
                    idDescArr = System.IO.File.ReadAllLines(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\Data\taseFiles\" + fileName + ".csv", Encoding.GetEncoding("windows-1255"));
                }
                else
                {
                    idDescArr = Easychart.Finance.DataClient.TalNiriDataClient.getHercev(fileName);
                }
                return idDescArr;
            }
            catch (Exception e)
            {
                MessageBox.Show(this, "שגיאה בקריאת הנתונים");
                // After a failure the caller gets the empty array or whatever was assigned before
                // the exception, so loadSecTree just shows an empty tree.
                return idDescArr;
            }
        }

        /// <summary>
        /// Forwards the selection to loadSecTree, which stores the node Name as the category code
        /// and rebuilds AllStockTreeView.
        /// </summary>
        private void AgachtreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            loadSecTree(sender, e);
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
         {
             

        }

        /// <summary>
        /// Records both values together, so that stockName and stockID always describe the same
        /// node.
        /// </summary>
        private void setStockID(String stockName,String stockID)
        {
            
            this.stockName = stockName;
            this.stockID = stockID;
        }
        /// <summary>
        /// Only selections made by keyboard or mouse update the fields. Selections made from code
        /// (Unknown) and expand/collapse actions are ignored.
        /// </summary>
        private void AllStockTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            
            switch (e.Action)
            {
                case TreeViewAction.ByKeyboard:
                    setStockID(e.Node.Text, e.Node.Name);
                    break;
                case TreeViewAction.ByMouse:
                    setStockID(e.Node.Text, e.Node.Name);
                    break;
                default: return;

            }
        }
        private void ISRStockstreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {

            loadSecTree(sender, e);
        }
        private void IndicestreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            loadSecTree(sender, e);
        }

        private void AbroadtreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            loadSecTree(sender, e);
        }

        /// <summary>
        /// Rebuilds AllStockTreeView from the category in stockcode. Each node's Text is the
        /// security name and its Name is the code. Column order depends on the source: FILE_ CSVs
        /// hold name then code, while getHercev data holds code then name.
        /// </summary>
        private void loadSecTree()
        {
            String stockCode = this.stockcode;
            // Clears first, so a failed or empty load leaves an empty tree rather than the
            // previous category.
            clearTreeNodes();
            String[] stockIdDescArr = loadStockIdDesc(stockCode);
            int nameIndex = 0;
            int codeIndex = 1;
            if (stockCode.StartsWith("FILE_"))
            {
                nameIndex = 0;
                codeIndex = 1;
            }
            else
            {
                nameIndex = 1;
                codeIndex = 0;
            }
            for (int i = 0; i < stockIdDescArr.Length; i++)
            {
                Easychart.Finance.FormulaHelper.writeToFile(System.DateTime.Now + " @@@StockBrowseWide AbroadtreeView1_AfterSelect " + i + "  ", "error.txt", true);
                try
                {
                    // Lines containing ';' are split on ';'. Both ';' branches take the same
                    // columns, and the four-field branch also logs the code. For example, with
                    // getHercev data "1234;Alpha;x;y" gives the node Text "Alpha" and the Name
                    // "1234".
                    if (stockIdDescArr[i].Split(';').Length == 4)
                    {
                        String stockName = stockIdDescArr[i].Split(';')[nameIndex];
                        TreeNode treeNode = new TreeNode(stockName);
                        treeNode.Name = stockIdDescArr[i].Split(';')[codeIndex];
                        Easychart.Finance.FormulaHelper.writeToFile(System.DateTime.Now + " @@@StockBrowseWide AbroadtreebView1_AfterSelect " + treeNode.Name + "  ", "error.txt", true);
                        AllStockTreeView.Nodes.Add(treeNode);
                    }
                    else if (stockIdDescArr[i].Split(';').Length == 1)
                    {
                        String stockName = stockIdDescArr[i].Split(',')[nameIndex];
                        TreeNode treeNode = new TreeNode(stockName);
                        treeNode.Name = stockIdDescArr[i].Split(',')[codeIndex];
                        AllStockTreeView.Nodes.Add(treeNode);
                    }
                    else
                    {
                        String stockName = stockIdDescArr[i].Split(';')[nameIndex];
                        TreeNode treeNode = new TreeNode(stockName);
                        treeNode.Name = stockIdDescArr[i].Split(';')[codeIndex];
                        AllStockTreeView.Nodes.Add(treeNode);
                    }
                }
                catch (Exception ex)
                {
                }

            }
        }

        /// <summary>
        /// Stores the clicked node's Name as the category and reloads synchronously. Any exception
        /// shows a message instead of propagating.
        /// </summary>
        private void loadSecTree(object sender, TreeViewEventArgs e)
        {
            try
            {
                stockcode = e.Node.Name;
                loadSecTree();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "ארעה שגיאה בעת טעינת נתוני המניות");
            }
           
          
        }
        public delegate void DelegateLoadChartData();
        /// <summary>
        /// Matches the parameterless loadSecTree, which treeView1_AfterSelect_2 posts through
        /// BeginInvoke.
        /// </summary>
        public delegate void InvokeDelegate();
        
     
        private void clearTreeNodes()
        {
            AllStockTreeView.Nodes.Clear();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Foreign symbols get the ID "YHO" plus the symbol, while the name is the bare symbol. For
        /// example, "GOOG" opens as ID "YHOGOOG" with name "GOOG".
        /// </summary>
        private void loadDataYHO(object sender)
        {
            if (IsOpenNewWin())
            {
                form.openNewWindow("YHO"+stockText.Text, stockText.Text);
            }
            else
            {
                form.loadNewData(stockText.Text, "YHO" + stockText.Text);
            }
        }
        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsOpenNewWin())
                {
                    form.openNewWindow("YHO" + stockText.Text, stockText.Text);
                }
                else
                {
                        form.loadNewData(stockText.Text, "YHO" + stockText.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "ארעה שגיאה בעת טעינת נייר ערך חדש");
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void button6_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads whatever security was last recorded by setStockID into the current chart.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            Easychart.Finance.FormulaHelper.writeToFile(System.DateTime.Now + " @@@loadNewData_2", "error.txt", true);
            form.loadNewData(stockName, stockID);
        }

        /// <summary>
        /// If the new-window radio is checked, opens the stored security in a new window; otherwise
        /// loads it into the current chart. Here compare mode falls into the load branch as well.
        /// </summary>
        private void loadDataMain(object sender)
        {
            try
            {
                Easychart.Finance.FormulaHelper.writeToFile(System.DateTime.Now + " @@@loadNewData_3", "error.txt", true);
                if (IsOpenNewWin())
                {
                    form.openNewWindow(stockID, stockName);
                }
                else
                {
                    
                    form.loadNewData(stockName, stockID);
                }
                
            }
            catch (Exception ex)
            {
                // Shows the raw exception message and stack trace, unlike the other handlers,
                // which show a fixed text.
                MessageBox.Show(this, ex.Message+"   "+ex.StackTrace);
            }
        }

        private void button8_Click(object sender, EventArgs e)
        {
            try
            {
                Easychart.Finance.FormulaHelper.writeToFile(System.DateTime.Now + " @@@loadNewData_4_", "error.txt", true);
                if (IsOpenNewWin())
                {
                    form.openNewWindow(stockID, stockName);
                }
                else
                {
                    form.loadNewData(stockName, stockID);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "ארעה שגיאה בעת טעינת נייר ערך חדש");
            }
        }
        
       

        private void listBox1_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        private void AllStockTreeView_AfterSelect_2(object sender, TreeViewEventArgs e)
        {
            switch (e.Action)
            {
                case TreeViewAction.ByKeyboard:
                    setStockID(e.Node.Text, e.Node.Name);
                    break;
                case TreeViewAction.ByMouse:
                    setStockID(e.Node.Text, e.Node.Name);
                    break;
                default: return;

            }
        }
        /// <summary>
        /// The three open-mode radios share groupBox1, so checking one unchecks the others, and
        /// openCurrRadio starts checked.
        /// </summary>
        private bool IsOpenNewWin()
        {
            if (openNewRadio.Checked)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True only when the compare radio is chosen. The three-way branches elsewhere reach
        /// compare as the case left over after new window and current chart.
        /// </summary>
        private bool IsCompare()
        {
            if (openCompareRadio.Checked)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs the same name or ID search as button1_Click, with different trace markers.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            String stockID = "";
            if (searchRadioName.Checked)
            {
                stockID = form.getStockID(searchStockText.Text);
                if (!stockID.Equals("999"))
                {
                    if (IsOpenNewWin())
                    {
                        form.openNewWindow(stockID, searchStockText.Text);
                    }
                    else
                    {
                        if (openCurrRadio.Checked)
                        {
                            Easychart.Finance.FormulaHelper.writeToFile(System.DateTime.Now + " @@@loadNewData_5_", "error.txt", true);
                            form.loadNewData(searchStockText.Text, stockID);
                        }
                        else
                        {
                            form.getActiveChart().ChartControl.DefaultFormulas = "Compare(" + stockID + ")#" + form.getActiveChart().ChartControl.DefaultFormulas;
                            Easychart.Finance.FormulaHelper.writeToFile(System.DateTime.Now + " @@@loadNewData_6", "error.txt", true);
                            form.loadNewData(searchStockText.Text, stockID);
                            form.getActiveChart().ChartControl.NeedRebind();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "נייר הערך שאתה מחפש אינו קיים אנא נסה שוב");
                }
            }
            else
            {
                this.stockID = searchStockText.Text;
                String stockName = form.getStockName(this.stockID);
                if (!this.stockID.Equals("999"))
                {
                    if (IsOpenNewWin())
                    {
                        Easychart.Finance.FormulaHelper.writeToFile(System.DateTime.Now + " @@@loadNewData_7", "error.txt", true);
                        form.openNewWindow(this.stockID, stockName);
                    }
                    else
                    {
                        if (openCurrRadio.Checked)
                        {
                            Easychart.Finance.FormulaHelper.writeToFile(System.DateTime.Now + " @@@loadNewData_8", "error.txt", true);
                            form.loadNewData(stockName, this.stockID);
                        }
                        else
                        {
                            form.getActiveChart().ChartControl.DefaultFormulas = "Compare(" + this.stockID + ")#" + form.getActiveChart().ChartControl.DefaultFormulas;
                            form.loadNewData(stockName, this.stockID);
                            form.getActiveChart().ChartControl.NeedRebind();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "נייר הערך שאתה מחפש אינו קיים אנא נסה שוב");
                }
            }

        }

        /// <summary>
        /// Repeats the Load work: name autocomplete plus the Maof option tree.
        /// </summary>
        private void form_load(Object sender, EventArgs e)
        {
            autoCompleteStocks();
            loadMaofOptionList();
        }

        /// <summary>
        /// Reads stocksList.txt from the exe folder, one "id,name" line per security. It fills the
        /// host's stocksArr, stocksNameArr and stocksIDArr in parallel and offers the names as
        /// suggestions.
        /// </summary>
        private void autoCompleteStocks()
        {
            AutoCompleteStringCollection autoComplete = new AutoCompleteStringCollection();
            try
            {

                // The search box is switched to right-to-left while the suggestions are rebuilt.
                searchStockText.RightToLeft = RightToLeft.Yes;
                form.stocksArr =
                    System.IO.File.ReadAllLines(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\stocksList.txt");
                form.stocksNameArr = new String[form.stocksArr.Length];
                form.stocksIDArr = new String[form.stocksArr.Length];
                for (int i = 0; i < form.stocksArr.Length; i++)
                {
                    try
                    {
                        // A line without a comma throws here before either array slot is set. Both
                        // entries for that index stay null, and the line adds no suggestion.
                        form.stocksNameArr[i] = form.stocksArr[i].Split(',')[1];
                        form.stocksIDArr[i] = form.stocksArr[i].Split(',')[0];
                        autoComplete.Add(form.stocksNameArr[i]);
                    }
                    catch (Exception ex)
                    {

                    }

                }
                // The custom source is attached after the loop, so the suggestions only change
                // when the whole file has been read.
                searchStockText.AutoCompleteMode = AutoCompleteMode.Suggest;
                searchStockText.AutoCompleteSource = AutoCompleteSource.CustomSource;
                searchStockText.AutoCompleteCustomSource = autoComplete;

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "שגיאה בקריאת הנתונים");
            }
        }
        /// <summary>
        /// Fills MaofOptTreeView from getMaofOptionListFromFile. Each line is "id,text": the node
        /// Name is the id, and the Text is the second and third space-separated words of the text,
        /// so "w0 w1 w2" shows as "w1 w2".
        /// </summary>
        private void loadMaofOptionList()
        {
            try
            {
                // Redraw is suspended during the bulk add. EndUpdate is also called in the catch
                // block so that the tree is not left frozen after an error.
                MaofOptTreeView.BeginUpdate();
                String[] maofOptions = new Easychart.Finance.DataClient.TalNiriDataClient().getMaofOptionListFromFile();
                for (int i = 0; i < maofOptions.Length; i++)
                {
                    try
                    {
                        String expirationDate = (maofOptions[i]).Split(',')[1];
                        String[] expirationDatearr = expirationDate.Split(' ');
                        String expirationDateDay = expirationDatearr[1];
                        expirationDate = expirationDateDay + " " + expirationDatearr[2];
                        String stockID = (maofOptions[i]).Split(',')[0];
                        TreeNode node = new TreeNode();
                        node.Name = stockID;
                        node.Text = expirationDate;
                        MaofOptTreeView.Nodes.Add(node);
                    }
                    catch (Exception ex)
                    {

                    }
                }
                MaofOptTreeView.EndUpdate();
            }
            catch (Exception ex)
            {
                MaofOptTreeView.EndUpdate();
                MessageBox.Show(this, "שגיאה בטעינת אופציות מעוף");
            }
        }

        
        /// <summary>
        /// ID-mode counterpart of autoCompleteStocks. It reads AllStocks.csv in windows-1255, whose
        /// columns are name then id (the reverse of stocksList.txt), and suggests IDs.
        /// </summary>
        private void autoCompleteByCodeStocks()
        {
            AutoCompleteStringCollection autoComplete = new AutoCompleteStringCollection();
            try
            {
                searchStockText.RightToLeft = RightToLeft.Yes;
                form.stocksArr =
                    System.IO.File.ReadAllLines(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\Data\taseFiles\AllStocks.csv", Encoding.GetEncoding("windows-1255"));
                form.stocksNameArr = new String[form.stocksArr.Length];
                form.stocksIDArr = new String[form.stocksArr.Length];
                for (int i = 0; i < form.stocksArr.Length; i++)
                {

                    // There is no per-line catch here, so one line without a comma ends the loop
                    // in the outer catch. The host arrays are then left partly filled and the
                    // suggestions are not replaced.
                    form.stocksNameArr[i] = form.stocksArr[i].Split(',')[0];
                    form.stocksIDArr[i] = form.stocksArr[i].Split(',')[1];
                    autoComplete.Add(form.stocksIDArr[i]);

                }
                searchStockText.AutoCompleteMode = AutoCompleteMode.Suggest;
                searchStockText.AutoCompleteSource = AutoCompleteSource.CustomSource;
                searchStockText.AutoCompleteCustomSource = autoComplete;


            }
            catch (Exception ex)
            {

            }
        }

        private void searchStockText_TextChanged(object sender, EventArgs e)
        {
            searchStockText.Text = "";
        }

        /// <summary>
        /// Switching to ID search rebuilds the host's lookup arrays from AllStocks.csv.
        /// </summary>
        private void searchRadioID_CheckedChanged(object sender, EventArgs e)
        {
            if (searchRadioID.Checked)
            {
                autoCompleteByCodeStocks();
            }
        }

        /// <summary>
        /// Switching back to name search reloads them from stocksList.txt.
        /// </summary>
        private void searchRadioName_CheckedChanged(object sender, EventArgs e)
        {
            if (searchRadioName.Checked)
            {
                autoCompleteStocks();
            }
        }

        /// <summary>
        /// Opens the stored security according to the radios. In compare mode it only prepends a
        /// Compare term for the stored ID and rebinds, without calling loadNewData as the search
        /// path does.
        /// </summary>
        private void chooseOpenType()
        {
            if (IsOpenNewWin())
            {
                form.openNewWindow(stockID, stockName);
            }
            else
            {
                if (openCurrRadio.Checked)
                {
                    Easychart.Finance.FormulaHelper.writeToFile(System.DateTime.Now + " @@@loadNewData_10", "error.txt", true);
                    form.loadNewData(stockName, stockID);
                }
                else
                {
                    form.getActiveChart().ChartControl.DefaultFormulas = "Compare(" + this.stockID + ")#" + form.getActiveChart().ChartControl.DefaultFormulas;
                    form.getActiveChart().ChartControl.NeedRebind();
                }
            }
        }
        /// <summary>
        /// Switches the host to 5-minute bars and drops the last character of stockName. An empty
        /// name throws ArgumentOutOfRangeException, which is swallowed here.
        /// </summary>
        private void loadOptions(object sender)
        {
            try
            {
                form.setTimeFrame("MINUTE5", "");
                stockName = stockName.Substring(0, stockName.Length - 1);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The same as loadOptions followed by chooseOpenType. The trim runs on every click, so
        /// each click shortens the stored name by one more character.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            try
            {
                form.setTimeFrame("MINUTE5", "");
                stockName = stockName.Substring(0, stockName.Length - 1);
                chooseOpenType();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "ארעה שגיאה בעת טעינת נייר ערך חדש");
            }
        }

        /// <summary>
        /// Option IDs are the tree node Name prefixed with "MAOF". The open handlers test for this
        /// prefix to choose the timeframe.
        /// </summary>
        private void MaofOptTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            setStockID(e.Node.Text, "MAOF" + e.Node.Name);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                form.setTimeFrame("MINUTE5", "");
                stockName = stockName.Substring(0, stockName.Length - 1);
                chooseOpenType();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "ארעה שגיאה בעת טעינת נייר ערך חדש");
            }
        }

        private void button5_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (IsOpenNewWin())
                {
                    form.openNewWindow("YHO" + stockText.Text, stockText.Text);
                }
                else
                {
                    form.loadNewData(stockText.Text, "YHO" + stockText.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "ארעה שגיאה בעת טעינת נייר ערך חדש");
            }
        }

        /// <summary>
        /// When a new window is opened for an ID containing MDD3, FUT or MAOF, the timeframe is set
        /// after the window opens, so it applies to that window's load.
        /// </summary>
        private void button8_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (IsOpenNewWin())
                {
                    Easychart.Finance.FormulaHelper.writeToFile(System.DateTime.Now + " @@@loadNewData_11", "error.txt", true);
                    form.openNewWindow(stockID, stockName);
                    if (stockID.Contains("MDD3") || stockID.Contains("FUT") || stockID.Contains("MAOF"))
                    {
                        form.setTimeFrame("minute3", "");
                    }
                }
                else
                {
                   
                    form.loadNewData(stockName, stockID);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "ארעה שגיאה בעת טעינת נייר ערך חדש");
            }
        }

        private void AllStockTreeView_AfterSelect_1(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// The code is stored even for group nodes, but nodes named with the skip prefix (the
        /// category headers) do not trigger a load. BeginInvoke runs loadSecTree only after this
        /// event returns, reading stockcode at that moment.
        /// </summary>
        private void treeView1_AfterSelect_2(object sender, TreeViewEventArgs e)
        {
            stockcode = e.Node.Name;
            if (!e.Node.Name.StartsWith("skip"))
            {
                this.treeView1.BeginInvoke(new InvokeDelegate(loadSecTree));
            }
        }

        /// <summary>
        /// Must be called before the control loads or receives any input, because almost every
        /// handler goes through form.
        /// </summary>
        public void setParent(Form11 form11)
        {
            form = form11;
        }

        private void AllStockTreeView_Click(object sender, EventArgs e)
        {

        }

        private void MaofOptTreeView_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Selecting an option records it as "MAOF"+Name, switches to 5-minute bars, trims the last
        /// character of the displayed text, and opens it by the current radio mode. For example,
        /// the Text "w1 w2" is sent as "w1 w".
        /// </summary>
        private void MaofOptTreeView_AfterSelect_1(object sender, TreeViewEventArgs e)
        {
           
            try
            {
                setStockID(e.Node.Text, "MAOF" + e.Node.Name);
                form.setTimeFrame("MINUTE5", "");
                stockName = stockName.Substring(0, stockName.Length - 1);
                chooseOpenType();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "ארעה שגיאה בעת טעינת נייר ערך חדש");
            }
        }

        /// <summary>
        /// Selecting a security opens it in a new window, queues it in the compare list, or loads
        /// it into the current chart. Unlike AllStockTreeView_AfterSelect, it reacts to every
        /// selection action.
        /// </summary>
        private void AllStockTreeView_AfterSelect_3(object sender, TreeViewEventArgs e)
        {
            try
            {
                setStockID(e.Node.Text, e.Node.Name);
                if (IsOpenNewWin())
                {
                    form.openNewWindow(stockID, stockName);
                    if (stockID.Contains("MDD3") || stockID.Contains("FUT") || stockID.Contains("MAOF"))
                    {
                        form.setTimeFrame("MINUTE3", "");
                    }
                }
                else if (IsCompare())
                {
                    // Name and ID are joined with three tabs. button3_Click recovers the ID as the
                    // text after the last tab, so an ID must not contain a tab.
                    this.compareListBox.Items.Add(stockName + '\t' + '\t' + '\t' +  stockID);
                }
                else
                {
                    Easychart.Finance.FormulaHelper.writeToFile(System.DateTime.Now + " @@@loadNewData_12", "error.txt", true);
                    form.loadNewData(stockName, stockID);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "ארעה שגיאה בעת טעינת נייר ערך חדש");
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

         /// <summary>
         /// SelectedIndex is -1 when nothing is selected, so the button does nothing in that case.
         /// </summary>
         private void button2_Click_2(object sender, EventArgs e)
         {
             int itemNum = this.compareListBox.SelectedIndex;
             if (itemNum > -1)
             {
                 try
                 {
                     this.compareListBox.Items.RemoveAt(itemNum);
                 }
                 catch (Exception ex)
                 {

                 }
             }
         }

         /// <summary>
         /// Builds one Compare term per queued item, in list order. For example, the items
         /// "X\t\t\t111" and "Y\t\t\t222" give "Compare(111)#Compare(222)#". An empty list still
         /// opens a compare window, with an empty formula string.
         /// </summary>
         private void button3_Click(object sender, EventArgs e)
         {
             String defaultFormulas = "";
             for (int i = 0; i < this.compareListBox.Items.Count; i++)
             {
                 String stockName = this.compareListBox.Items[i].ToString();
                 

                 defaultFormulas += "Compare(" + stockName.Substring(stockName.LastIndexOf('\t') + 1) + ")#";
             }
             // The new window gets an empty ID and name, and only the formula string carries the
             // securities.
             form.openNewWindowCompare("", "", defaultFormulas);
         }
    }

     

}
