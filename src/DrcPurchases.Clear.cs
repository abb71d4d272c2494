using System;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class DrcPurchases
    {
        /// <summary>
        /// Empties the settlement page before a grower's open purchases or a saved voucher are
        /// loaded into it, as bnClear2_Click does for the expenses page: the purchase rows keep
        /// their serial numbers, the totals and balances go back to zero, and the page holds a
        /// new settlement (txtEntryNo8.Tag "0", as btnRemove8_Click leaves it) that only Add saves.
        /// </summary>
        private void bnClear8_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < g3.RowCount - 1; i++)
                {
                    DataGridViewRow dr = g3.Rows[i];
                    for (int j = 0; j < g3.ColumnCount; j++) dr.Cells[j].Value = "";
                    dr.Cells[sl3].Value = (i + 1).ToString();
                }
                for (int i = lx3; i <= am3; i++) g32.Columns[i].HeaderText = "0.00";
                txtEntryNo8.Tag = "0";
                txtPayment8.Text = "0.00";
                txtParticulars8.Text = "";
                lblOsBalance3.Text = "0.00";
                lblTotalPayable3.Text = "0.00";
                lblBalance3.Text = "0.00";
                btnAdd8.Enabled = true;
                btnEdit8.Enabled = false;
                btnRemove8.Enabled = false;
                btnPrintPymtVoucher8.Enabled = false;
            }
            catch (Exception)
            {
            }
        }
    }
}
