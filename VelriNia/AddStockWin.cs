/*
 * Fixed-size right-to-left dialog for entering a purchase. Its price, quantity and date boxes are
 * public. The constructor fills them with the last price, 100 and today's short date in the
 * current culture. OK and Cancel, and Enter and Escape through AcceptButton and CancelButton, set
 * the form's DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia
{
    public class AddStockWin : Form
    {
        public TextBox buyPriceBox;
        public TextBox buyPriceQuantBox;
        public TextBox buyDateBox;
        /// <summary>
        /// Protected so EditStockWin can show the value here instead of the last price.
        /// </summary>
        protected Label infoLabel;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button okButton;
        private Button cancelButton;
        public string symbol;
        public string lastprice;
        public string code;

        public AddStockWin(string code, string symbol, string lastPrice)
        {
            InitializeComponent();
            this.code = code;
            this.symbol = symbol;
            this.lastprice = lastPrice;
            this.Text = symbol;
            this.infoLabel.Text = "שער אחרון: " + lastPrice;
            this.buyPriceBox.Text = lastPrice;
            this.buyPriceQuantBox.Text = "100";
            this.buyDateBox.Text = DateTime.Now.ToShortDateString();
        }

        private void InitializeComponent()
        {
            this.infoLabel = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.buyPriceBox = new TextBox();
            this.buyPriceQuantBox = new TextBox();
            this.buyDateBox = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.infoLabel.Location = new Point(12, 12);
            this.infoLabel.Size = new Size(240, 20);
            this.label1.Location = new Point(140, 42);
            this.label1.Size = new Size(110, 20);
            this.label1.Text = "שער קניה";
            this.buyPriceBox.Location = new Point(12, 40);
            this.buyPriceBox.Size = new Size(120, 20);
            this.label2.Location = new Point(140, 72);
            this.label2.Size = new Size(110, 20);
            this.label2.Text = "כמות";
            this.buyPriceQuantBox.Location = new Point(12, 70);
            this.buyPriceQuantBox.Size = new Size(120, 20);
            this.label3.Location = new Point(140, 102);
            this.label3.Size = new Size(110, 20);
            this.label3.Text = "תאריך קניה";
            this.buyDateBox.Location = new Point(12, 100);
            this.buyDateBox.Size = new Size(120, 20);
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(12, 135);
            this.okButton.Text = "אישור";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(100, 135);
            this.cancelButton.Text = "ביטול";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(264, 172);
            this.Controls.AddRange(new Control[] { this.infoLabel, this.label1, this.buyPriceBox, this.label2, this.buyPriceQuantBox, this.label3, this.buyDateBox, this.okButton, this.cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
