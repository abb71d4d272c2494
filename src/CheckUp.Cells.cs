using System;
using System.Windows.Forms;

namespace Welsaren
{
    partial class CheckUp
    {
        /// <summary>
        /// The clicked row of the sub-services grid into the entry strip above it (serial, Y/N,
        /// sub-service, advice, result, charge and insurance, columns 1 to 7), as the strip's
        /// boxes write them back; the grid's last row, its new-row line, leaves the strip empty.
        /// The fee totals follow the rows marked so far.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            txtSl.Text = "";
            txtYn.Text = "";
            txtSs.Text = "";
            txtAd.Text = "";
            txtRs.Text = "";
            txtCh.Text = "0";
            txtIns.Text = "0";
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    g1R = e.RowIndex;
                    DataGridViewRow row = g1.Rows[e.RowIndex];
                    txtSl.Text = (row.Cells[1].Value ?? "").ToString();
                    txtYn.Text = (row.Cells[2].Value ?? "").ToString();
                    txtSs.Text = (row.Cells[3].Value ?? "").ToString();
                    txtAd.Text = (row.Cells[4].Value ?? "").ToString();
                    txtRs.Text = (row.Cells[5].Value ?? "").ToString();
                    txtCh.Text = (row.Cells[6].Value ?? "").ToString();
                    txtIns.Text = (row.Cells[7].Value ?? "").ToString();
                    oldYn = txtYn.Text;
                    cmdPlus.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
            findTotals(true);
        }
    }
}
