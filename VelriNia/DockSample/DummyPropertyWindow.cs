/*
 * Lets the user add, edit and delete chart formulas on the chart of the host form's active MDI
 * child, which is cast to DummyDoc. On the add tab, selecting a tree node records its text and
 * name and builds parameter controls in gbParam1; the add button then joins those values into a
 * "NAME(p1,p2)" string and either adds it to the main area or appends it to the chart's
 * ';'-separated DefaultFormulas. The edit tab lists DefaultFormulas one segment per row in
 * listBox1 and splits any segment containing '#' into listBox2. Delete and edit rebuild the '#'
 * and ';' joined strings from the two lists, write them back to DefaultFormulas, then redraw or
 * rebind and save the chart's configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Easychart.Finance;
using Easychart.Finance.Win;
using VelriNia;
using System.Threading;

namespace DockSample
{
	public class DummyPropertyWindow : Form
	{

		private System.ComponentModel.IContainer components;
		private ListBox lbFormulaList;
		public ImageList ilFormula;
		private MainMenu mainMenu1;
		private TabControl tabControl1;
		private TabPage tabPage2;
		private TabPage tabPage1;
		private SplitContainer splitContainer3;
		private TreeView treeView8;
		private TreeView treeView1;
		private RadioButton indRadioButton2;
		private RadioButton indRadioButton1;
		private GroupBox groupBox1;
		private Button button1;
		private GroupBox gbParam1;
		private SplitContainer splitContainer1;
		private Button button3;
		private Button button2;
		private Label label1;
		private Panel panel1;
		private GroupBox gpParam2;
		private ListBox listBox1;
		private ListBox listBox2;
		/// <summary>
		/// Full text of the last selected tree node, such as "RSI (Relative Strength Index)"; its
		/// first space-separated token is used as the formula name.
		/// </summary>
		public string selectedInd;
		/// <summary>
		/// Name of the last selected tree node; a "Main" prefix sends the formula to the main area
		/// and a "Skip" prefix marks category nodes that are never added.
		/// </summary>
		public string selectedNodeInd;
		/// <summary>
		/// Host form whose ActiveMdiChild is read on every add, list, delete and edit.
		/// </summary>
		private Form11 form;
		private Button button5;
		private Button button4;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("FORCE (מדד העוצמה)");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("MACD");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("RSI");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("ADX");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("CCI");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Main (גרף המחירים)");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("BB (רצועות בולינגר)");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Volume (מחזורים)");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("MA");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("EMA");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("AreaRSI");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("CMF");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("TRIX");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Slow_Stochastic ");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Fast_Stochastic");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("PPO (Price Oscillator)");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("BBI (Bullish-Bearish Indicator)");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("DDI (Directional Divergence Index)");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("DMA (Daily Moving Average)");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("DMI (Directional Movement Index)");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("EMA4 (Exponential Moving Averages)");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("MA4 (Moving Averages)");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("MACD (Moving Average Convergence Divergence)");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("SAR (Stop and Reverse)");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("VMACD (Volumn Moving Average Convergence Divergence)");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("ZIG (Zig Zag)");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("ADX (Average Directional Index)");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("PERF (Performance)");
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("MTM (Momentum)");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("מגמה", new System.Windows.Forms.TreeNode[] {
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20,
            treeNode21,
            treeNode22,
            treeNode23,
            treeNode24,
            treeNode25,
            treeNode26,
            treeNode27,
            treeNode28,
            treeNode29});
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("CCI (Commodity Channel Index)");
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("DPO (Detrended Price Oscillator)");
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("Fast_Stochastic (Fast Stochastic)");
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("ROC (Price Rate-of-Change)");
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("RSI (Relative Strength Index)");
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("Slow_Stochastic (Slow Stochastic)");
            System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("SRDM");
            System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("VROC (Rate of Change (Volume))");
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("VRSI (Volumn Relative Strength Index)");
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("WR (Williams %R)");
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("SO (Stochastic Oscillator)");
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("MFI (Money Flow Index)");
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("StochRSI");
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("EOM (Ease of Movement)");
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("מומנטום", new System.Windows.Forms.TreeNode[] {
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
            treeNode44});
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("PSY (Psychogical line)");
            System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("VR (Volatility Ratio)");
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("ATR (Average True Range)");
            System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("VOLATI (Chaikin's Volatility)");
            System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("Aroon");
            System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("HV (Historic Volatility)");
            System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode("תנודתיות", new System.Windows.Forms.TreeNode[] {
            treeNode46,
            treeNode47,
            treeNode48,
            treeNode49,
            treeNode50,
            treeNode51});
            System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode("BB (Bollinger Bands)");
            System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode("ENV (ENVELOPES (TRADING BANDS))");
            System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode("BBWidth (Bollinger Band Width)");
            System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode("Keltner (Keltner channel)");
            System.Windows.Forms.TreeNode treeNode57 = new System.Windows.Forms.TreeNode("קשתות", new System.Windows.Forms.TreeNode[] {
            treeNode53,
            treeNode54,
            treeNode55,
            treeNode56});
            System.Windows.Forms.TreeNode treeNode58 = new System.Windows.Forms.TreeNode("VOLUME");
            System.Windows.Forms.TreeNode treeNode59 = new System.Windows.Forms.TreeNode("VOSC  (Volume Oscillator)");
            System.Windows.Forms.TreeNode treeNode60 = new System.Windows.Forms.TreeNode("VSTD (Volumn STD)");
            System.Windows.Forms.TreeNode treeNode61 = new System.Windows.Forms.TreeNode("PVO (Percentage Volume Oscillator)");
            System.Windows.Forms.TreeNode treeNode62 = new System.Windows.Forms.TreeNode("MAXV (N day's maximum volume)");
            System.Windows.Forms.TreeNode treeNode63 = new System.Windows.Forms.TreeNode("מחורים", new System.Windows.Forms.TreeNode[] {
            treeNode58,
            treeNode59,
            treeNode60,
            treeNode61,
            treeNode62});
            System.Windows.Forms.TreeNode treeNode64 = new System.Windows.Forms.TreeNode("AD (Accumulation/Distribution\")");
            System.Windows.Forms.TreeNode treeNode65 = new System.Windows.Forms.TreeNode("MI");
            System.Windows.Forms.TreeNode treeNode66 = new System.Windows.Forms.TreeNode("MICD");
            System.Windows.Forms.TreeNode treeNode67 = new System.Windows.Forms.TreeNode("RC (Rate of Change)");
            System.Windows.Forms.TreeNode treeNode68 = new System.Windows.Forms.TreeNode("RCCD (Rate of Change Convergence Divergence)");
            System.Windows.Forms.TreeNode treeNode69 = new System.Windows.Forms.TreeNode("SRMI");
            System.Windows.Forms.TreeNode treeNode70 = new System.Windows.Forms.TreeNode("CMF (Chaikin Money Flow)");
            System.Windows.Forms.TreeNode treeNode71 = new System.Windows.Forms.TreeNode("ULT (Ultimate Oscillator)");
            System.Windows.Forms.TreeNode treeNode72 = new System.Windows.Forms.TreeNode("AroonOsc (Aroon Oscillator)");
            System.Windows.Forms.TreeNode treeNode73 = new System.Windows.Forms.TreeNode("מתנדים", new System.Windows.Forms.TreeNode[] {
            treeNode64,
            treeNode65,
            treeNode66,
            treeNode67,
            treeNode68,
            treeNode69,
            treeNode70,
            treeNode71,
            treeNode72});
            System.Windows.Forms.TreeNode treeNode74 = new System.Windows.Forms.TreeNode("EMA (Exponential Moving average)");
            System.Windows.Forms.TreeNode treeNode75 = new System.Windows.Forms.TreeNode("MA (Moving Average)");
            System.Windows.Forms.TreeNode treeNode76 = new System.Windows.Forms.TreeNode("MAIN (Stock area)");
            System.Windows.Forms.TreeNode treeNode77 = new System.Windows.Forms.TreeNode("VOL (Volume View)");
            System.Windows.Forms.TreeNode treeNode78 = new System.Windows.Forms.TreeNode("MAIN2 (Stock area show symbol and value)");
            System.Windows.Forms.TreeNode treeNode79 = new System.Windows.Forms.TreeNode("OverlayV (Volume for overlay)");
            System.Windows.Forms.TreeNode treeNode80 = new System.Windows.Forms.TreeNode("REFC (Reference Close Value)");
            System.Windows.Forms.TreeNode treeNode81 = new System.Windows.Forms.TreeNode("מרכזיים", new System.Windows.Forms.TreeNode[] {
            treeNode74,
            treeNode75,
            treeNode76,
            treeNode77,
            treeNode78,
            treeNode79,
            treeNode80});
            System.Windows.Forms.TreeNode treeNode82 = new System.Windows.Forms.TreeNode("AreaBB (Area Bollinger Bands)");
            System.Windows.Forms.TreeNode treeNode83 = new System.Windows.Forms.TreeNode("AreaRSI (Area Relative Strength Index)");
            System.Windows.Forms.TreeNode treeNode84 = new System.Windows.Forms.TreeNode("RefIndi (Reference indicator's value)");
            System.Windows.Forms.TreeNode treeNode85 = new System.Windows.Forms.TreeNode("MainArea (Main Area View)");
            System.Windows.Forms.TreeNode treeNode86 = new System.Windows.Forms.TreeNode("מורחבים", new System.Windows.Forms.TreeNode[] {
            treeNode82,
            treeNode83,
            treeNode84,
            treeNode85});
            System.Windows.Forms.TreeNode treeNode87 = new System.Windows.Forms.TreeNode("ASI (Accumulation Swing Index)");
            System.Windows.Forms.TreeNode treeNode88 = new System.Windows.Forms.TreeNode("OBV (On Balance Volume)");
            System.Windows.Forms.TreeNode treeNode89 = new System.Windows.Forms.TreeNode("PVT (PRICE AND VOLUME TREND)");
            System.Windows.Forms.TreeNode treeNode90 = new System.Windows.Forms.TreeNode("SOBV");
            System.Windows.Forms.TreeNode treeNode91 = new System.Windows.Forms.TreeNode("WVAD (Williams\' Variable Accumulation Distribution)");
            System.Windows.Forms.TreeNode treeNode92 = new System.Windows.Forms.TreeNode("PVI (Positive Volume Index)");
            System.Windows.Forms.TreeNode treeNode93 = new System.Windows.Forms.TreeNode("NVI (Negative Volume Index)");
            System.Windows.Forms.TreeNode treeNode94 = new System.Windows.Forms.TreeNode("מחירים ומחזורים", new System.Windows.Forms.TreeNode[] {
            treeNode87,
            treeNode88,
            treeNode89,
            treeNode90,
            treeNode91,
            treeNode92,
            treeNode93});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DockSample.DummyPropertyWindow));
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.treeView8 = new System.Windows.Forms.TreeView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gbParam1 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.indRadioButton1 = new System.Windows.Forms.RadioButton();
            this.indRadioButton2 = new System.Windows.Forms.RadioButton();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gpParam2 = new System.Windows.Forms.GroupBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbFormulaList = new System.Windows.Forms.ListBox();
            this.ilFormula = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.tabControl1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.tabControl1.Location = new System.Drawing.Point(0, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(276, 476);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.loadListedItems);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage2.Controls.Add(this.splitContainer3);
            this.tabPage2.Controls.Add(this.treeView1);
            this.tabPage2.ForeColor = System.Drawing.SystemColors.Desktop;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(268, 450);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "הוספה";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.treeView8);
            this.splitContainer3.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer3.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer3.Size = new System.Drawing.Size(260, 442);
            this.splitContainer3.SplitterDistance = 188;
            this.splitContainer3.TabIndex = 1;
            // 
            // treeView8
            // 
            this.treeView8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.treeView8.ForeColor = System.Drawing.SystemColors.InfoText;
            this.treeView8.Location = new System.Drawing.Point(0, 0);
            this.treeView8.Name = "treeView8";
            treeNode1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            treeNode1.Name = "FORCE";
            treeNode1.Text = "FORCE (מדד העוצמה)";
            treeNode2.BackColor = System.Drawing.Color.White;
            treeNode2.Name = "Node2";
            treeNode2.Text = "MACD";
            treeNode3.Name = "Node3";
            treeNode3.Text = "RSI";
            treeNode4.Name = "Node4";
            treeNode4.Text = "ADX";
            treeNode5.Name = "Node5";
            treeNode5.Text = "CCI";
            treeNode6.Name = "Node1";
            treeNode6.Text = "Main (גרף המחירים)";
            treeNode7.Name = "MainNode6";
            treeNode7.Text = "BB (רצועות בולינגר)";
            treeNode8.Name = "Node0";
            treeNode8.Text = "Volume (מחזורים)";
            treeNode9.Name = "MainNode7";
            treeNode9.Text = "MA";
            treeNode10.Name = "MainNode8";
            treeNode10.Text = "EMA";
            treeNode11.Name = "Node9";
            treeNode11.Text = "AreaRSI";
            treeNode12.Name = "Node11";
            treeNode12.Text = "CMF";
            treeNode13.Name = "Node12";
            treeNode13.Text = "TRIX";
            treeNode14.Name = "Node13";
            treeNode14.Text = "Slow_Stochastic ";
            treeNode15.Name = "Node14";
            treeNode15.Text = "Fast_Stochastic";
            treeNode16.Name = "Node21";
            treeNode16.Text = "PPO (Price Oscillator)";
            treeNode17.Name = "Node12";
            treeNode17.Text = "BBI (Bullish-Bearish Indicator)";
            treeNode18.Name = "Node14";
            treeNode18.Text = "DDI (Directional Divergence Index)";
            treeNode19.Name = "Node15";
            treeNode19.Text = "DMA (Daily Moving Average)";
            treeNode20.Name = "Node16";
            treeNode20.Text = "DMI (Directional Movement Index)";
            treeNode21.Name = "Node17";
            treeNode21.Text = "EMA4 (Exponential Moving Averages)";
            treeNode22.Name = "Node18";
            treeNode22.Text = "MA4 (Moving Averages)";
            treeNode23.Name = "Node19";
            treeNode23.Text = "MACD (Moving Average Convergence Divergence)";
            treeNode24.Name = "MainNode26";
            treeNode24.Text = "SAR (Stop and Reverse)";
            treeNode25.Name = "Node28";
            treeNode25.Text = "VMACD (Volumn Moving Average Convergence Divergence)";
            treeNode26.Name = "Node29";
            treeNode26.Text = "ZIG (Zig Zag)";
            treeNode27.Name = "Node30";
            treeNode27.Text = "ADX (Average Directional Index)";
            treeNode28.Name = "Node31";
            treeNode28.Text = "PERF (Performance)";
            treeNode29.Name = "Node20";
            treeNode29.Text = "MTM (Momentum)";
            treeNode30.Name = "Skip11";
            treeNode30.Text = "מגמה";
            treeNode31.Name = "Node34";
            treeNode31.Text = "CCI (Commodity Channel Index)";
            treeNode32.Name = "Node36";
            treeNode32.Text = "DPO (Detrended Price Oscillator)";
            treeNode33.Name = "Node37";
            treeNode33.Text = "Fast_Stochastic (Fast Stochastic)";
            treeNode34.Name = "Node39";
            treeNode34.Text = "ROC (Price Rate-of-Change)";
            treeNode35.Name = "Node40";
            treeNode35.Text = "RSI (Relative Strength Index)";
            treeNode36.Name = "Node42";
            treeNode36.Text = "Slow_Stochastic (Slow Stochastic)";
            treeNode37.Name = "Node43";
            treeNode37.Text = "SRDM";
            treeNode38.Name = "Node44";
            treeNode38.Text = "VROC (Rate of Change (Volume))";
            treeNode39.Name = "Node45";
            treeNode39.Text = "VRSI (Volumn Relative Strength Index)";
            treeNode40.Name = "Node46";
            treeNode40.Text = "WR (Williams %R)";
            treeNode41.Name = "Node47";
            treeNode41.Text = "SO (Stochastic Oscillator)";
            treeNode42.Name = "Node48";
            treeNode42.Text = "MFI (Money Flow Index)";
            treeNode43.Name = "Node49";
            treeNode43.Text = "StochRSI";
            treeNode44.Name = "Node50";
            treeNode44.Text = "EOM (Ease of Movement)";
            treeNode45.Name = "Skip10";
            treeNode45.Text = "מומנטום";
            treeNode46.Name = "Node51";
            treeNode46.Text = "PSY (Psychogical line)";
            treeNode47.Name = "Node52";
            treeNode47.Text = "VR (Volatility Ratio)";
            treeNode48.Name = "Node53";
            treeNode48.Text = "ATR (Average True Range)";
            treeNode49.Name = "Node54";
            treeNode49.Text = "VOLATI (Chaikin\'s Volatility)";
            treeNode50.Name = "Node55";
            treeNode50.Text = "Aroon";
            treeNode51.Name = "Node56";
            treeNode51.Text = "HV (Historic Volatility)";
            treeNode52.Name = "Skip9";
            treeNode52.Text = "תנודתיות";
            treeNode53.Name = "MainNode69";
            treeNode53.Text = "BB (Bollinger Bands)";
            treeNode54.Name = "MainNode71";
            treeNode54.Text = "ENV (ENVELOPES (TRADING BANDS))";
            treeNode55.Name = "MainNode77";
            treeNode55.Text = "BBWidth (Bollinger Band Width)";
            treeNode56.Name = "MainNode78";
            treeNode56.Text = "Keltner (Keltner channel)";
            treeNode57.Name = "Skip7";
            treeNode57.Text = "קשתות";
            treeNode58.Name = "Node90";
            treeNode58.Text = "VOLUME";
            treeNode59.Name = "Node91";
            treeNode59.Text = "VOSC  (Volume Oscillator)";
            treeNode60.Name = "Node92";
            treeNode60.Text = "VSTD (Volumn STD)";
            treeNode61.Name = "Node93";
            treeNode61.Text = "PVO (Percentage Volume Oscillator)";
            treeNode62.Name = "Node94";
            treeNode62.Text = "MAXV (N day\'s maximum volume)";
            treeNode63.Name = "Skip5";
            treeNode63.Text = "מחורים";
            treeNode64.Name = "Node96";
            treeNode64.Text = "AD (Accumulation/Distribution\")";
            treeNode65.Name = "Node97";
            treeNode65.Text = "MI";
            treeNode66.Name = "Node98";
            treeNode66.Text = "MICD";
            treeNode67.Name = "Node99";
            treeNode67.Text = "RC (Rate of Change)";
            treeNode68.Name = "Node100";
            treeNode68.Text = "RCCD (Rate of Change Convergence Divergence)";
            treeNode69.Name = "Node101";
            treeNode69.Text = "SRMI";
            treeNode70.Name = "Node102";
            treeNode70.Text = "CMF (Chaikin Money Flow)";
            treeNode71.Name = "Node103";
            treeNode71.Text = "ULT (Ultimate Oscillator)";
            treeNode72.Name = "Node104";
            treeNode72.Text = "AroonOsc (Aroon Oscillator)";
            treeNode73.Name = "Skip4";
            treeNode73.Text = "מתנדים";
            treeNode74.Name = "MainNode121";
            treeNode74.Text = "EMA (Exponential Moving average)";
            treeNode75.Name = "MainNode122";
            treeNode75.Text = "MA (Moving Average)";
            treeNode76.Name = "Node123";
            treeNode76.Text = "MAIN (Stock area)";
            treeNode77.Name = "Node124";
            treeNode77.Text = "VOL (Volume View)";
            treeNode78.Name = "Node126";
            treeNode78.Text = "MAIN2 (Stock area show symbol and value)";
            treeNode79.Name = "Node127";
            treeNode79.Text = "OverlayV (Volume for overlay)";
            treeNode80.Name = "Node129";
            treeNode80.Text = "REFC (Reference Close Value)";
            treeNode81.Name = "Skip2";
            treeNode81.Text = "מרכזיים";
            treeNode82.Name = "MainNode130";
            treeNode82.Text = "AreaBB (Area Bollinger Bands)";
            treeNode83.Name = "Node131";
            treeNode83.Text = "AreaRSI (Area Relative Strength Index)";
            treeNode84.Name = "Node137";
            treeNode84.Text = "RefIndi (Reference indicator\'s value)";
            treeNode85.Name = "Node138";
            treeNode85.Text = "MainArea (Main Area View)";
            treeNode86.Name = "Skip1";
            treeNode86.Text = "מורחבים";
            treeNode87.Name = "Node60";
            treeNode87.Text = "ASI (Accumulation Swing Index)";
            treeNode88.Name = "Node61";
            treeNode88.Text = "OBV (On Balance Volume)";
            treeNode89.Name = "Node62";
            treeNode89.Text = "PVT (PRICE AND VOLUME TREND)";
            treeNode90.Name = "Node63";
            treeNode90.Text = "SOBV";
            treeNode91.Name = "Node64";
            treeNode91.Text = "WVAD (Williams\' Variable Accumulation Distribution)";
            treeNode92.Name = "Node66";
            treeNode92.Text = "PVI (Positive Volume Index)";
            treeNode93.Name = "Node65";
            treeNode93.Text = "NVI (Negative Volume Index)";
            treeNode94.Name = "Skip8";
            treeNode94.Text = "מחירים ומחזורים";
            this.treeView8.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode30,
            treeNode45,
            treeNode52,
            treeNode57,
            treeNode63,
            treeNode73,
            treeNode81,
            treeNode86,
            treeNode94});
            this.treeView8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.treeView8.RightToLeftLayout = true;
            this.treeView8.SelectedImageKey = "script_add.png";
            this.treeView8.Size = new System.Drawing.Size(260, 188);
            this.treeView8.TabIndex = 3;
            this.treeView8.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView8_AfterSelect);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gbParam1);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(260, 250);
            this.splitContainer1.SplitterDistance = 113;
            this.splitContainer1.TabIndex = 0;
            // 
            // gbParam1
            // 
            this.gbParam1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbParam1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbParam1.Location = new System.Drawing.Point(0, 0);
            this.gbParam1.Name = "gbParam1";
            this.gbParam1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbParam1.Size = new System.Drawing.Size(260, 113);
            this.gbParam1.TabIndex = 12;
            this.gbParam1.TabStop = false;
            this.gbParam1.Text = "פרמטרים";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button5);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.indRadioButton1);
            this.groupBox1.Controls.Add(this.indRadioButton2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 133);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "הוסף גרף";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(78, 23);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(38, 23);
            this.button5.TabIndex = 14;
            this.button5.Text = "-";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(122, 23);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(36, 23);
            this.button4.TabIndex = 13;
            this.button4.Text = "+";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button1
            // 
            this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1.Location = new System.Drawing.Point(49, 78);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(145, 23);
            this.button1.TabIndex = 12;
            this.button1.Text = "הוסף מתנד \\ ממוצע";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // indRadioButton1
            // 
            this.indRadioButton1.AutoSize = true;
            this.indRadioButton1.Checked = true;
            this.indRadioButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.indRadioButton1.Location = new System.Drawing.Point(122, 52);
            this.indRadioButton1.Name = "indRadioButton1";
            this.indRadioButton1.Size = new System.Drawing.Size(117, 20);
            this.indRadioButton1.TabIndex = 9;
            this.indRadioButton1.TabStop = true;
            this.indRadioButton1.Text = "הוסף לחלון חדש";
            this.indRadioButton1.UseVisualStyleBackColor = true;
            this.indRadioButton1.Visible = false;
            // 
            // indRadioButton2
            // 
            this.indRadioButton2.AutoSize = true;
            this.indRadioButton2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.indRadioButton2.Location = new System.Drawing.Point(-1, 52);
            this.indRadioButton2.Name = "indRadioButton2";
            this.indRadioButton2.Size = new System.Drawing.Size(121, 20);
            this.indRadioButton2.TabIndex = 10;
            this.indRadioButton2.Text = "הוסף לחלון קיים";
            this.indRadioButton2.UseVisualStyleBackColor = true;
            this.indRadioButton2.Visible = false;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(260, 442);
            this.treeView1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listBox2);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.listBox1);
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(268, 450);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "מחיקה ועריכה";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(19, 146);
            this.listBox2.Name = "listBox2";
            this.listBox2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.listBox2.Size = new System.Drawing.Size(199, 95);
            this.listBox2.TabIndex = 9;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gpParam2);
            this.panel1.Location = new System.Drawing.Point(19, 247);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(199, 130);
            this.panel1.TabIndex = 8;
            // 
            // gpParam2
            // 
            this.gpParam2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpParam2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpParam2.Location = new System.Drawing.Point(0, 0);
            this.gpParam2.Name = "gpParam2";
            this.gpParam2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gpParam2.Size = new System.Drawing.Size(199, 130);
            this.gpParam2.TabIndex = 13;
            this.gpParam2.TabStop = false;
            this.gpParam2.Text = "פרמטרים";
            this.gpParam2.Enter += new System.EventHandler(this.gpParam2_Enter);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(19, 47);
            this.listBox1.Name = "listBox1";
            this.listBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.listBox1.Size = new System.Drawing.Size(199, 95);
            this.listBox1.TabIndex = 7;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(143, 397);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 6;
            this.button3.Text = "ערוך";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(38, 397);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "מחק";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(38, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "בחירת מתנד - מחיקה או עריכה";
            // 
            // lbFormulaList
            // 
            this.lbFormulaList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFormulaList.DisplayMember = "Description";
            this.lbFormulaList.Location = new System.Drawing.Point(21, 20);
            this.lbFormulaList.Name = "lbFormulaList";
            this.lbFormulaList.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbFormulaList.Size = new System.Drawing.Size(265, 82);
            this.lbFormulaList.TabIndex = 2;
            this.lbFormulaList.ValueMember = "Name";
            // 
            // ilFormula
            // 
            this.ilFormula.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilFormula.ImageSize = new System.Drawing.Size(16, 16);
            this.ilFormula.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // DummyPropertyWindow
            // 
            this.ClientSize = new System.Drawing.Size(276, 482);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "DummyPropertyWindow";
            this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Text = "מתנדים";
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The host form is stored so that later handlers can reach its active MDI child.
		/// </summary>
		public  DummyPropertyWindow(Form11 form)
		{
			//
			// Required for Windows Form Designer support
			//
			this.form = form;
			InitializeComponent();
			selectedInd = "";
			selectedNodeInd = "";

		}
		public  DummyPropertyWindow()
		{
			InitializeComponent();
			selectedInd = "";
		}




		/// <summary>
		/// The name is looked up after trailing '!' characters are trimmed. On a failed lookup
		/// FormulaName is set to "" and the group box is left as it was. Otherwise the group box,
		/// the image list, the formula and tbP4_Leave are passed to AddParamToGroupBox.
		/// </summary>
		public void ParamToTextBox(string NameAndParam, out string FormulaName, System.Windows.Forms.GroupBox gbParam)
		{
			FormulaBase b = FormulaBase.GetFormulaByName(NameAndParam.TrimEnd('!'));
			if (b == null) { FormulaName = ""; return; }
			FormulaName = b.FormulaName;
			Easychart.Finance.Win.SelectFormula.AddParamToGroupBox(gbParam, ilFormula, b, new EventHandler(tbP4_Leave));
		}

		private void treeView8_AfterSelect(object sender, TreeViewEventArgs e)
		{
			selectedInd = e.Node.Text;
			selectedNodeInd = e.Node.Name;
			string x;
			// Only the token before the first space is looked up, so "MACD (Moving Average
			// Convergence Divergence)" becomes "MACD". Category nodes such as "מגמה" usually find
			// no formula and leave gbParam1 unchanged.
			ParamToTextBox(e.Node.Text.Split(' ')[0], out x, gbParam1);
		}

		private void tbP4_Leave(object sender, EventArgs e)
		{
			// Rebuilds the parameter string of lbFormulaList's selected entry from gbParam1, and
			// replaces that entry only when a non-empty result comes back.
			string s = this.TextBoxToParam((string)this.lbFormulaList.SelectedItem, this.gbParam1);

			if (s != "")
			{
				this.lbFormulaList.Items[this.lbFormulaList.SelectedIndex] = s;
			}
		}

		/// <summary>
		/// Drops everything from the first '(' onward. It then comma-joins the text of every
		/// TextBox in gpBox, in Controls order, and wraps the result in parentheses. For example,
		/// "MACD(12,26,9)" with boxes "10", "20" and "5" gives "MACD(10,20,5)". An empty name, an
		/// unknown formula or any exception gives "", and a formula with no boxes gives "NAME()".
		/// </summary>
		private string TextBoxToParam(string FormulaName, GroupBox gpBox)
		{
			try
			{

				if (FormulaName == "") return "";
				int iPos = FormulaName.IndexOf('(');
				if (iPos >= 0)
				{
					FormulaName = FormulaName.Substring(0, iPos);
				}

				string pString = "";
				string s;
				foreach (Control c in gpBox.Controls)
				{
					if (c is TextBox)
					{
						s = ((TextBox)c).Text;
						if (pString == "")
						{
							pString = s;
						}
						else
						{
							pString = pString + "," + s;
						}
					}
				}
				string sParam = "(" + pString + ")";

				if (FormulaBase.GetFormulaByName(FormulaName) != null)
				{
					return FormulaName + sParam;
				}
			}
			catch (Exception)
			{

			}

			return "";

		}




		/// <summary>
		/// Runs through BeginInvoke on the UI thread. A failed DummyDoc cast or any chart exception
		/// ends in the error message box.
		/// </summary>
		private void addIndicator(object obj)
		{
			try
			{
				Form mdiChild = this.form.ActiveMdiChild;
				if (mdiChild != null)
				{
				
					ChartWinControl chartWinControl = ((DummyDoc)mdiChild).ChartControl;

					if (chartWinControl.Chart.Areas.Count == 1)
					{
						// Applied only while the chart still has a single area, before a second
						// one is added.
						chartWinControl.AreaPercent = "5;1";
					}

					if (selectedNodeInd.StartsWith("Main"))
					{
						chartWinControl.Chart.MainArea.AddFormula(TextBoxToParam(selectedInd.Split(' ')[0], gbParam1));
						chartWinControl.NeedRefresh();
					}
					else
					{
						// New areas are added only while the chart has fewer than 8 areas.
						// Category nodes whose names start with "Skip" are ignored.
						if (chartWinControl.Chart.Areas.Count < 8 && !selectedNodeInd.StartsWith("Skip"))
						{
							// indRadioButton1 starts checked and is hidden, so this branch, which
							// appends ";NAME(params)" to DefaultFormulas, is the one normally
							// taken.
							if (indRadioButton1.Checked == true)
							{

								chartWinControl.DefaultFormulas += ";" + TextBoxToParam(selectedInd.Split(' ')[0], gbParam1);
							}
							else
							{
								chartWinControl.NeedRebind();
							}
						}
					}
					
				}

			}
			catch (Exception)
			{
				MessageBox.Show(this, "ארעה שגיאה בעת הוספת מתנד - אנא נסה שוב");
			}


		}
		private void button1_Click(object sender, EventArgs e)
		{
			// BeginInvoke posts the work to the message loop so that it runs after the click
			// handler returns. The single null element becomes addIndicator's obj argument.
			this.BeginInvoke(new WaitCallback(addIndicator), new object[] { null });
		}
		private void loadListedItems(object sender, EventArgs e)
		{
			listAllwindowsInd();
		}

		/// <summary>
		/// Adds one row per ';' segment of DefaultFormulas, so "MAIN;VOL;RSI(14)" gives three rows
		/// and empty segments become empty rows. Exceptions are swallowed, which can leave the list
		/// cleared.
		/// </summary>
		private void listAllwindowsInd()
		{
			Form mdiChild = this.form.ActiveMdiChild;
			if (mdiChild != null)
			{
				try
				{
					ChartWinControl chartWinControl = ((DummyDoc)mdiChild).ChartControl;
					listBox1.Items.Clear();
					for (int i = 0; i < chartWinControl.DefaultFormulas.Split(';').Length; i++)
					{

						listBox1.Items.Add(chartWinControl.DefaultFormulas.Split(';')[i]);


					}
				}
				catch (Exception)
				{
				}
			}
		}


		/// <summary>
		/// Two-level mode is chosen whenever listBox2 holds items, meaning the listBox1 row last
		/// selected contained '#'. Row 0 of listBox1, or sub-item 0 of listBox2, is never deleted.
		/// </summary>
		private void deleteInd(object obj)
		{
			Form mdiChild = this.form.ActiveMdiChild;
			DummyDoc doc = (DummyDoc)mdiChild;
			bool oneLevel = true;

			if (doc != null)
			{
				try
				{
					int minorLbCurrentIndex = listBox2.SelectedIndex;
					int mainLbCurrentIndex = listBox1.SelectedIndex;

					if (listBox2.Items.Count > 0)
					{
						oneLevel = false;
					}
					else
					{
						oneLevel = true;
					}
					Easychart.Finance.Win.ChartWinControl chart = doc.ChartControl;

					if (mainLbCurrentIndex >= 0)
					{
						if (oneLevel == true)
						{
							if (mainLbCurrentIndex == 0)
							{
								MessageBox.Show(this, "לא ניתן למחוק את הגרף הראשי");
								return;
							}
							// Closes the chart area at the same index as the selected row, so rows
							// and areas are assumed to share order.
							chart.CloseArea(chart.chart.Areas[mainLbCurrentIndex]);
							listBox1.Items.RemoveAt(mainLbCurrentIndex);
			
						}
						else
						{
							
							// When no sub-item is selected the index is -1, RemoveAt then throws,
							// and the catch shows the deletion error.
							if (minorLbCurrentIndex == 0)
							{
								MessageBox.Show(this, "לא ניתן למחוק את הגרף הראשי");
								return;
							}
							// For example, removing index 1 from "MAIN#MA(20)#EMA(50)" rejoins the
							// rest as "MAIN#EMA(50)", and that string replaces the listBox1 row
							// before all rows are rejoined with ';'.
							listBox2.Items.RemoveAt(minorLbCurrentIndex);

							// loop to combine the items back and store in the list box
							string temp = "";
							for (int j = 0; j < listBox2.Items.Count; j++)
							{

								if (j == 0)
								{
									temp = listBox2.Items[0].ToString();
								}
								else

									temp = temp + "#" + listBox2.Items[j];
							}

							listBox1.Items[mainLbCurrentIndex] = temp;

							// 2nd loop to combine all the items back as expected
							string finalItem = "";
							for (int j = 0; j < listBox1.Items.Count; j++)
							{
								if (j == 0)
								{
									finalItem = listBox1.Items[0].ToString();
								}
								else

									finalItem = finalItem + ";" + listBox1.Items[j];
							}
							chart.DefaultFormulas = finalItem;
			
						}
						// After either path the area split is reset and the chart is rebound and
						// saved.
						chart.AreaPercent = "5;1";
                        chart.NeedRebind();

                        Easychart.Finance.Win.DinamycWinSingleConfig.Save(chart);
					

        
					}
					else
					{
						MessageBox.Show(this, "יש לסמן מתנד למחיקה");
					}

				}
				catch (Exception)
				{
					MessageBox.Show(this, "שגיאה בעת ניסיון המחיקה");
				}
			}
		}

		private void button2_Click(object sender, EventArgs e)
		{
			this.BeginInvoke(new WaitCallback(deleteInd), new object[] { null });
		}


		/// <summary>
		/// One row per '#' segment, so "MAIN#MA(20)" gives "MAIN" and "MA(20)".
		/// </summary>
		private void listBoxMinor(string formula)
		{
			listBox2.Items.Clear();
			for (int i = 0; i < formula.Split('#').Length; i++)
			{
				listBox2.Items.Add(formula.Split('#')[i]);
			}


		}


		/// <summary>
		/// Rows without '#' clear listBox2, which makes delete and edit work in one-level mode, and
		/// load their parameters into gpParam2. Rows with '#' fill listBox2 and leave gpParam2
		/// alone until a sub-item is picked.
		/// </summary>
		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			int n = listBox1.SelectedIndex;
			if (n >= 0)
			{
				string param = listBox1.Items[n].ToString();
  
				if (param.IndexOf('#') > -1)
				{
					listBoxMinor(param);
				}
				else
				{

					listBox2.Items.Clear();
					string x;
					ParamToTextBox(param, out x, gpParam2);
				}

			}

		}
		private  void editParameters(object obj)
		{
			try
			{
				Form mdiChild = this.form.ActiveMdiChild;
				DummyDoc doc = (DummyDoc)mdiChild;

				if(mdiChild != null)
				{
					
					int minorLbCurrentIndex = listBox2.SelectedIndex;
					int mainLbCurrentIndex = listBox1.SelectedIndex;
					bool oneLevel;
					if (listBox2.Items.Count > 0)
					{
						oneLevel = false;
					}
					else
					{
						oneLevel = true;
					}

					if (listBox1.SelectedIndex < 0)
					{
						MessageBox.Show(this, "יש לבחור מתנד לעריכה");
					}
					else if (oneLevel == true)
					{
						// If the rebuild fails, temp is "" and the edited segment becomes empty.
						string temp = TextBoxToParam(listBox1.Items[listBox1.SelectedIndex].ToString(), gpParam2);

						String[] items = doc.ChartControl.DefaultFormulas.Split(';');

						string finalItem = "";
						for (int k = 0; k < items.Length; k++)
						{
							// Segment 0 is always copied unchanged, so only rows 1 and above are
							// replaced in one-level mode.
							if (k == 0)
							{
								finalItem += items[k];
							}
							else if (k == listBox1.SelectedIndex)
							{
								finalItem = finalItem + ";" + temp;
							}
							else
							{
								finalItem = finalItem + ";" + items[k];
							}

						}
						doc.ChartControl.DefaultFormulas = finalItem;

						int curSelectedIndex = listBox1.SelectedIndex;
                        listBox1.Items.Clear();
                        for (int i = 0; i < finalItem.Split(';').Length; i++)
                        {

                             listBox1.Items.Add(finalItem.Split(';')[i]);
                        }

                        // Restoring the selection raises listBox1_SelectedIndexChanged, which
                        // reloads gpParam2 from the rewritten row.
                        listBox1.SelectedIndex = curSelectedIndex;
        
						doc.ChartControl.NeedRedraw();
					}
					else
					{
						
						// The sub-item is rewritten with the new parameters and rejoined with '#'.
						// The parent row is replaced and all rows are rejoined with ';' into
						// DefaultFormulas.
						int tempIndex = listBox2.SelectedIndex;

						string temp = TextBoxToParam(listBox2.Items[listBox2.SelectedIndex].ToString(), gpParam2);

						string finalItem = "";
						for (int j = 0; j < listBox2.Items.Count; j++)
						{

							if (listBox2.SelectedIndex == j)
							{
								if (j == 0)
								{
									finalItem = temp;
								}
								else
									finalItem = finalItem + "#" + temp;
							}
							else if (j == 0)
								finalItem = listBox2.Items[0].ToString();
							else
								finalItem = finalItem + "#" + listBox2.Items[j];
						}
						
						listBox1.Items[mainLbCurrentIndex] = finalItem;

						// 2nd loop to combine all the items back as expected
						finalItem = "";
						for (int i = 0; i < listBox1.Items.Count; i++)
						{
							if (i == 0)
							{
								finalItem = listBox1.Items[0].ToString();
							}
							else

								finalItem = finalItem + ";" + listBox1.Items[i];
						}

						doc.ChartControl.DefaultFormulas = finalItem;

						listBox2.Items[tempIndex] = temp;
						listBox2.SelectedIndex = tempIndex;
					}
					doc.ChartControl.NeedRedraw();
					Easychart.Finance.Win.DinamycWinSingleConfig.Save(doc.ChartControl);

				}
			}
			catch (Exception)
			{
				MessageBox.Show(this, "ארעה שגיאה - נסה שוב");
			}
		}
        private void button3_Click(object sender, EventArgs e)
		{
			this.BeginInvoke(new WaitCallback(editParameters), new object[] { null });
		}

		/// <summary>
		/// Loads the chosen sub-item's parameters into gpParam2 for editing.
		/// </summary>
		private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			int n = listBox2.SelectedIndex;

			if (n >= 0)
			{
				string param = listBox2.Items[n].ToString();

				String value;
				ParamToTextBox(param, out value, gpParam2);
			
			}
		}

		private void gpParam2_Enter(object sender, EventArgs e)
		{
		
		}

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }
        private void button4_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new WaitCallback(plusSign), new object[] { null });

        }
        /// <summary>
        /// Adds 1 to every gbParam1 TextBox whose text parses as an int. Text such as "2.5" or ""
        /// is left as it is.
        /// </summary>
        private void plusSign(object obj)
        {
            foreach (Control c in gbParam1.Controls)
            {
                if (c is TextBox)
                {
                    int newVal;
                    if (int.TryParse(((TextBox)c).Text, out newVal))
                        ((TextBox)c).Text = Convert.ToString(newVal + 1);
                }

            }
        }
        /// <summary>
        /// Subtracts 1 from each integer TextBox with no lower bound, so repeated clicks go 1, 0,
        /// -1.
        /// </summary>
        private void minusSign(object obj)
        {
            foreach (Control c in gbParam1.Controls)
            {
                if (c is TextBox)
                {
                    int newVal;
                    if (int.TryParse(((TextBox)c).Text, out newVal))
                        ((TextBox)c).Text = Convert.ToString(newVal - 1);
                }

            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new WaitCallback(minusSign), new object[] { null });

        }

	}
}
