/*
 * Child window whose single ChartWinControl fills the whole client area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Easychart.Finance.Win;

namespace DockSample
{
	public class DummyDoc : Form
	{
		public ChartWinControl ChartControl;

		public DummyDoc()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.ChartControl = new Easychart.Finance.Win.ChartWinControl();
			this.SuspendLayout();
			// 
			// ChartControl
			// 
			this.ChartControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ChartControl.Location = new System.Drawing.Point(0, 0);
			this.ChartControl.Name = "ChartControl";
			this.ChartControl.Size = new System.Drawing.Size(600, 400);
			this.ChartControl.TabIndex = 0;
			// 
			// DummyDoc
			// 
			this.ClientSize = new System.Drawing.Size(600, 400);
			this.Controls.Add(this.ChartControl);
			this.Name = "DummyDoc";
			this.ResumeLayout(false);
		}
	}
}
