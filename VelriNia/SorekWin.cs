/*
 * Shows one Sorek control filling a fixed-size, right-to-left tool window. The Form11 constructor
 * passes that form to the control once it has been built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia
{
    public class SorekWin : Form
    {
        private IContainer components;
        public Sorek sorek1;

        public SorekWin()
        {
            InitializeComponent();
        }
        public SorekWin(Form11 form)
        {
            InitializeComponent();
            // This must come after InitializeComponent, because sorek1 is null until that method
            // creates it.
            sorek1.form11 = form;
        }

        private void sorek1_Load(object sender, EventArgs e)
        {

        }

        private void sorek1_DoubleClick(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The control and the client area share one size, 734 by 382, and DockStyle.Fill keeps the
        /// control covering the whole form.
        /// </summary>
        private void InitializeComponent()
        {
            this.sorek1 = new Sorek();
            this.SuspendLayout();
            // 
            // sorek1
            // 
            this.sorek1.Dock = DockStyle.Fill;
            this.sorek1.Location = new Point(0, 0);
            this.sorek1.Name = "sorek1";
            this.sorek1.RightToLeft = RightToLeft.Yes;
            this.sorek1.Size = new Size(734, 382);
            this.sorek1.TabIndex = 0;
            this.sorek1.Load += new EventHandler(this.sorek1_Load);
            this.sorek1.DoubleClick += new EventHandler(this.sorek1_DoubleClick);
            // 
            // SorekWin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(734, 382);
            this.Controls.Add(this.sorek1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "SorekWin";
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "סורק מניות מתקדם - סורק מחדש כל שעה sylator.example";
            this.ResumeLayout(false);
        }
    }
}
