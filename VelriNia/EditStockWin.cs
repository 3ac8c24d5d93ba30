/*
 * Purchase dialog reused for a held position: the code is empty, purchasePrice fills the price box
 * through the base, and the stored quantity and date replace the defaults.
 */
using System;

namespace VelriNia
{
    public class EditStockWin : AddStockWin
    {
        public EditStockWin(string symbol, string dateOfPurchase, string numOfUnits, string sumMoney, string purchasePrice)
            : base("", symbol, purchasePrice)
        {
            this.infoLabel.Text = "שווי: " + sumMoney;
            this.buyPriceQuantBox.Text = numOfUnits;
            this.buyDateBox.Text = dateOfPurchase;
        }
    }
}
