/*
 * Hosts one TikHashkaot control filling a right-to-left window, handing it the caller's Form11 in
 * the constructor and calling its Loadcontrol when the form's Load event fires.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia
{
    public class TikHaskaotWin : Form
    {
        private IContainer components;
        private TikHashkaot tikHashkaot1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tikHashkaot1 = new TikHashkaot();
            this.SuspendLayout();
            // 
            // tikHashkaot1
            // 
            this.tikHashkaot1.Dock = DockStyle.Fill;
            this.tikHashkaot1.Location = new Point(0, 0);
            this.tikHashkaot1.Name = "tikHashkaot1";
            this.tikHashkaot1.Size = new Size(662, 531);
            this.tikHashkaot1.TabIndex = 0;
            // 
            // TikHaskaotWin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(662, 531);
            this.Controls.Add(this.tikHashkaot1);
            this.Name = "TikHaskaotWin";
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "תיק השקעות";
            this.Load += new EventHandler(this.TikHaskaotWin_Load);
            this.ResumeLayout(false);
        }

        public TikHaskaotWin(Form11 form)
        {
            InitializeComponent();
            // Must follow InitializeComponent, since tikHashkaot1 stays null until that call
            // creates it.
            this.tikHashkaot1.setForm11(form);
        }

        private void TikHaskaotWin_Load(object sender, EventArgs e)
        {
            this.tikHashkaot1.Loadcontrol();
        }
    }
}
