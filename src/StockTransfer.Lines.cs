/*
 * Keeps a row of text boxes in step with the current row of grid g1, and keeps the grid's totals
 * current. g1_CellClick copies a clicked row's cells into the boxes. Key-up and leave events write
 * box text back into the same row's cells. Enter in txtQy or txtRt works out tax and amount, moves
 * g1R to the next row and replays g1_CellClick on it. findTotals adds up the filled rows into g2's
 * headers and lblTotal. State is shared through g1R, formLoaded, lblCc.Tag and fmtStr, and every
 * handler swallows its own exceptions.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Welsaren
{
    public partial class StockTransfer : Form
    {
        /// <summary>
        /// Loads row e.RowIndex into the boxes and then moves focus to the box that matches the
        /// clicked column. Nothing runs while formLoaded is false, and txtQy_KeyPress sets it to
        /// true before it calls this method directly.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (formLoaded)
            {
                txtCy.Text = "";
                txtIc.Text = "";
                txtQy.Text = "0.00";
                txtRt.Text = "0.00";
                txtBh.Text = "";
                txtAm.Text = "0.00";
                txtIt.Text = "";
                txtCc.Text = "";
                DataGridViewRow r = null;
                txtTx.Text = "0.00";
                try
                {
                    // The last grid row is never loaded. In a grid of 5 rows, clicks on rows 0 to
                    // 3 fill the boxes, while row 4 or a header click (-1) only leaves them reset.
                    // g1R records the loaded row for txtQy_KeyPress.
                    if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                    {
                        g1R = e.RowIndex;
                        // Writes the one-based number as text, so row index 2 gets "3".
                        g1.CurrentRow.Cells[sl].Value = (e.RowIndex + 1).ToString();
                        r = g1.Rows[g1R];
                        // A row with an empty ic cell leaves the boxes as just reset. A null cell
                        // value throws here, the catch below swallows it, and the boxes stay
                        // reset.
                        if (!r.Cells[ic].Value.ToString().Equals(""))
                        {
                            txtSl.Text = g1.CurrentRow.Cells[sl].Value.ToString();
                            txtCy.Text = g1.CurrentRow.Cells[cy].Value.ToString();
                            // When lblCc.Tag is "0", the ic cell goes to txtIc and the cc cell to
                            // txtCc. Any other tag swaps them, and the same tag picks which cell
                            // receives focus when txtQy_KeyPress moves to the next row.
                            if (lblCc.Tag.ToString().Equals("0"))
                            {
                                txtIc.Text = g1.CurrentRow.Cells[ic].Value.ToString();
                                txtCc.Text = g1.CurrentRow.Cells[cc].Value.ToString();
                            }
                            else
                            {
                                txtIc.Text = g1.CurrentRow.Cells[cc].Value.ToString();
                                txtCc.Text = g1.CurrentRow.Cells[ic].Value.ToString();
                            }
                            txtRt.Text = g1.CurrentRow.Cells[rt].Value.ToString();
                            txtBh.Text = g1.CurrentRow.Cells[bh].Value.ToString().Trim();
                            txtEy.Text = g1.CurrentRow.Cells[ey].Value.ToString();
                            txtAm.Text = g1.CurrentRow.Cells[am].Value.ToString();
                            txtIt.Text = g1.CurrentRow.Cells[it].Value.ToString();

                            txtTx.Text = g1.CurrentRow.Cells[tx].Value.ToString();
                            txtUt.Text = g1.CurrentRow.Cells[ut].Value.ToString();
                            txtQy.Text = g1.CurrentRow.Cells[qy].Value.ToString();

                            lblStock.Text = g1.CurrentRow.Cells[skh].Value.ToString();
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                // This is a separate try block, so focus still moves even if loading the row
                // failed. Columns not listed below, including ic, send focus to txtIc. Setting
                // SelectionStart to the text length puts the caret after the existing text.
                try
                {
                    if (e.ColumnIndex == qy)
                    {
                        txtQy.Focus();
                        txtQy.SelectionStart = txtQy.Text.Length;
                    }
                    else if (e.ColumnIndex == rt)
                    {
                        txtRt.Focus();
                        txtRt.SelectionStart = txtRt.Text.Length;
                    }
                    else if (e.ColumnIndex == tx)
                    {
                        txtTx.Focus();
                    }
                    else if (e.ColumnIndex == bh)
                    {
                        txtBh.Focus();
                        txtBh.SelectionStart = txtBh.Text.Length;
                    }
                    else if (e.ColumnIndex == ey)
                    {
                        txtEy.Focus();
                    }
                    else
                    {
                        txtIc.Focus();
                        txtIc.SelectionStart = txtIc.Text.Length;
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        private void dtpEy_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by txtQy, txtRt and txtTx: Enter commits the row and moves on, and other keys are
        /// filtered so only digits, backspace and one decimal point get through.
        /// </summary>
        private void txtQy_KeyPress(object sender, KeyPressEventArgs e)
        {
            string taxRate = "";
            try
            {
                if (e.KeyChar == '\r')
                {//For Enter
                    try
                    {
                        if (sender == txtQy || sender == txtRt)
                        {
                            // Example: rate 12.50 and quantity 4 give f = 50. With auto tax on and
                            // a txh cell of "5", tax is 50 × 5 / 100 = 2.5, and the amount below
                            // becomes 52.5, formatted through fmtStr.
                            float f = (float.Parse(txtRt.Text) * float.Parse(txtQy.Text));
                            if (chkAutoCalculateTax.Checked)
                            {
                                // An empty txh cell counts as a 0% rate.
                                taxRate = (g1.CurrentRow.Cells[txh].Value.ToString().Equals("") ? "0" : g1.CurrentRow.Cells[txh].Value.ToString());
                                float tx = f * float.Parse(taxRate) / 100;
                                txtTx.Text = string.Format(fmtStr, tx);
                            }
                            // Recomputed so that tax typed by hand in txtTx is also added when
                            // auto tax is off.
                            f = (float.Parse(txtRt.Text) * float.Parse(txtQy.Text)) + float.Parse(txtTx.Text);
                            g1.CurrentRow.Cells[tx].Value = txtTx.Text;
                            txtAm.Text = string.Format(fmtStr, f);
                            g1.CurrentRow.Cells[am].Value = txtAm.Text;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    // A parse failure above, such as an empty box, skips the amount update but
                    // still reaches this step. In medicalStore mode an empty, enabled txtBh keeps
                    // the user on the row.
                    if (medicalStore && txtBh.Text.Equals("") && txtBh.Enabled)
                    {
                        txtBh.Focus();
                    }
                    else
                    {
                        g1.CurrentRow.Cells[tx].Value = txtTx.Text;
                        // g1R moves to the next row. If it passes the last row, Rows[g1R] throws,
                        // the outer catch swallows the error, and g1R stays incremented.
                        g1R++;
                        if (lblCc.Tag.ToString().Equals("0"))
                            g1.CurrentCell = g1.Rows[g1R].Cells[ic];
                        else
                            g1.CurrentCell = g1.Rows[g1R].Cells[cc];
                        
                        formLoaded = true;
                        // Passing ic as the column makes g1_CellClick focus txtIc through its else
                        // branch, after it has loaded the new row.
                        g1_CellClick(sender, new DataGridViewCellEventArgs(ic, g1R));
                        txtIc.Focus();
                        txtSl.Text = g1.CurrentRow.Cells[sl].Value.ToString();
                    }
                }
                else if (Convert.ToString(e.KeyChar).Equals("."))
                {
                    // Blocks a second '.' in whichever box sent the key.
                    if (sender == txtQy)
                    {
                        if (txtQy.Text.Contains("."))
                        {
                            e.Handled = true;
                        }
                    }
                    else if (sender == txtRt)
                    {
                        if (txtRt.Text.Contains("."))
                        {
                            e.Handled = true;
                        }
                    }
                    else if (sender == txtTx)
                    {
                        if (txtTx.Text.Contains("."))
                        {
                            e.Handled = true;
                        }
                    }
                }
                else if (!(Char.IsDigit(e.KeyChar) || e.KeyChar == 8))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Mirrors each keystroke into the current row's matching cell, so the grid shows the box
        /// text as it is typed. The Right key in txtBh moves on to txtEy in medicalStore mode, and
        /// to txtRt otherwise.
        /// </summary>
        private void txtIc_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtIc)
                {
                    g1.CurrentRow.Cells[sl].Value = (g1.CurrentRow.Index + 1).ToString();
                    g1.CurrentRow.Cells[ic].Value = txtIc.Text.Trim();
                }
                else if (sender == txtQy)
                {
                    g1.CurrentRow.Cells[qy].Value = txtQy.Text;
                }
                else if (sender == txtDmg)
                {
                    g1.CurrentRow.Cells[dg].Value = txtDmg.Text;
                }
                else if (sender == txtRt)
                {
                    g1.CurrentRow.Cells[rt].Value = txtRt.Text;
                }
                else if (sender == txtBh)
                {
                    g1.CurrentRow.Cells[bh].Value = txtBh.Text.Trim();
                    if (e.KeyCode == Keys.Right && medicalStore)
                    {
                        txtEy.Focus();
                    }
                    else if (e.KeyCode == Keys.Right)
                    {
                        txtRt.Focus();
                    }
                }
                else if (sender == txtEy)
                {
                    g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                }
                // When txtBh has text, the ey cell takes txtEy's text only if the cell is still
                // empty, so an existing value is kept.
                if (!txtBh.Text.Trim().Equals(""))
                {
                    g1.CurrentRow.Cells[ey].Value = g1.CurrentRow.Cells[ey].Value.ToString().Equals("") ? txtEy.Text : g1.CurrentRow.Cells[ey].Value.ToString();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Walks g1 from the top and stops at the first row whose ic or it cell is empty, so rows
        /// after a gap are never counted. For each row it sets the am cell to rate × quantity +
        /// tax, with blank cells read as 0. txtAm serves as scratch and ends up holding the last
        /// row's amount.
        /// </summary>
        private void findTotals()
        {
            float amtTotal = 0, taxTotal = 0;
            DataGridViewRow r = null;
            string qty = "0", rt = "0", tx = "0";
            try
            {
                for (int k = 0; k < g1.Rows.Count - 1; k++)
                {
                    r = g1.Rows[k];
                    if (r.Cells[ic].Value.ToString().Equals("") || r.Cells[it].Value.ToString().Equals(""))
                    {
                        break;
                    }
                    qty = (r.Cells[qy].Value.ToString().Equals("") ? "0" : r.Cells[qy].Value.ToString());
                    rt = (r.Cells[this.rt].Value.ToString().Equals("") ? "0" : r.Cells[this.rt].Value.ToString());
                    tx = (r.Cells[this.tx].Value.ToString().Equals("") ? "0" : r.Cells[this.tx].Value.ToString());

                    // Example: rows 2 × 10 + 1 and 3 × 5 + 0 give am cells 21 and 15, amtTotal 36
                    // and taxTotal 1.
                    taxTotal += float.Parse(tx);
                    txtAm.Text = string.Format(fmtStr, (float.Parse(rt) * float.Parse(qty) + float.Parse(tx)));
                    r.Cells[am].Value = txtAm.Text;
                    // The sum parses the formatted text, so fmtStr's rounding carries into the
                    // total.
                    amtTotal += float.Parse(txtAm.Text);
                }
                // The totals go into g2's column headers at the tx and am indices. A parse failure
                // anywhere before this leaves them unchanged.
                g2.Columns[this.tx].HeaderText = string.Format(fmtStr, taxTotal);
                g2.Columns[am].HeaderText = string.Format(fmtStr, amtTotal);
                // With amtTotal 36, txtAddRs 4 and txtLessRs 10, lblTotal shows 30.
                lblTotal.Text = string.Format(fmtStr, amtTotal + float.Parse(txtAddRs.Text) - float.Parse(txtLessRs.Text));
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Makes the same cell writes as txtIc_KeyUp. Only leaving txtQy or txtRt recomputes the
        /// totals, because only those two boxes change amounts.
        /// </summary>
        private void txtQy_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtIc)
                {
                    g1.CurrentRow.Cells[ic].Value = txtIc.Text.Trim();
                }
                else if (sender == txtQy)
                {
                    g1.CurrentRow.Cells[qy].Value = txtQy.Text;
                }
                else if (sender == txtDmg)
                {
                    g1.CurrentRow.Cells[dg].Value = txtDmg.Text;
                }
                else if (sender == txtRt)
                {
                    g1.CurrentRow.Cells[rt].Value = txtRt.Text;
                }
                else if (sender == txtBh)
                {
                    g1.CurrentRow.Cells[bh].Value = txtBh.Text.Trim();
                }
                else if (sender == txtEy)
                {
                    g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                }
                if (!txtBh.Text.Trim().Equals(""))
                {
                    g1.CurrentRow.Cells[ey].Value = g1.CurrentRow.Cells[ey].Value.ToString().Equals("") ? txtEy.Text : g1.CurrentRow.Cells[ey].Value.ToString();
                }
                if (sender == txtQy || sender == txtRt)
                {
                    findTotals();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void cmdPlus_Click1(object sender, EventArgs e)
        {
            int k = 0, h = 0, n = 0;
            DataGridViewRow r;
            try
            {
                
                // n counts the leading rows whose ic cell is filled, stopping at the first empty
                // one.
                for (k = 0; k < g1.Rows.Count - 1; k++)
                {
                    r = g1.Rows[k];
                    if (r.Cells[ic].Value.ToString() != "")
                    {
                        n++;
                    }
                    else
                    {
                        break;
                    }
                }
                // A row is added only when fewer than 3 rows beyond the filled ones remain and the
                // grid has at most 50 rows. For example, RowCount 10 with n 8 gives 2, so a row is
                // added.
                if (g1.RowCount - n < 3 && g1.RowCount <= 50)
                {
                    g1.Rows.Add(); g1.RowCount++;
                    r = g1.Rows[g1.RowCount - 1];

                    // The last row's cells are all set to "", and then columns igh through xth are
                    // set to numeric 0.
                    for (h = 0; h < g1.ColumnCount; h++)
                    {
                        r.Cells[h].Value = "";
                    }

                    for (h = igh; h <= xth; h++)
                    {
                        r.Cells[h].Value = 0;
                    }
                    // For each row whose ic cell is empty, columns from 1 onward are pulled up
                    // from the next row and the next row is cleared. This moves filled rows up
                    // over gaps. The loop stops one row early, so r2 always exists.
                    for (k = 0; k < g1.RowCount - 1; k++)
                    {
                        r = g1.Rows[k];
                        DataGridViewRow r2 = g1.Rows[k + 1];
                        if (r.Cells[ic].Value.ToString().Equals(""))
                        {
                            for (h = 1; h < g1.ColumnCount; h++)
                            {
                                r.Cells[h].Value = "";
                                r.Cells[h].Value = r2.Cells[h].Value.ToString();
                                r2.Cells[h].Value = "";
                            }
                        }
                        // This renumbers sl as an int, while the other methods store it as a
                        // string.
                        r.Cells[sl].Value = (k + 1);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Resets the boxes. With newEntryNo it also fetches a fresh entry number, and with
        /// clearGrid it resets the date, the total and the grid cells.
        /// </summary>
        private void clearControls(bool clearGrid, bool newEntryNo)
        {
            DataGridViewRow r = null;
            try
            {

                if (newEntryNo)
                {
                    // The counter name comes from a substring of the form's Tag, checked in the
                    // order transfer, receipt, consumption, finished, and the first match wins. If
                    // nothing matches, txtEntryNo keeps its text, and that text is still copied
                    // into oldEntryNo.
                    if (this.Tag.ToString().Contains("transfer"))
                    {
                        txtEntryNo.Text = DbModule.getEntryNoWithYear("transferNo", DbModule.loginLocationId);
                    }
                    else if (this.Tag.ToString().Contains("receipt"))
                    {
                        txtEntryNo.Text = DbModule.getEntryNoWithYear("StockReceiptNo", DbModule.loginLocationId);
                    }
                    else if (this.Tag.ToString().Contains("consumption"))
                    {
                        txtEntryNo.Text = DbModule.getEntryNoWithYear("consumptionNo", DbModule.loginLocationId);
                    }
                    else if (this.Tag.ToString().Contains("finished"))
                    {
                        txtEntryNo.Text = DbModule.getEntryNoWithYear("finProductsNo", DbModule.loginLocationId);
                    }
                    oldEntryNo = txtEntryNo.Text.Trim ();
                }
                txtCy.Text = "";
                txtIc.Text = "";
                txtQy.Text = "0.00";
                txtDmg.Text = "0.00";
                txtRt.Text = "0.00";
                txtBh.Text = "";
                txtRt.BackColor = Color.White;
                txtCc.Text = "";
                txtIt.Text = "";
                btnSearchTransfer.Tag = "0";
                if (clearGrid)
                {
                    lblTotal.Text = "0.00";
                    dtpDate.Text = DateTime.Now.ToLongDateString();
                    chkExpired.Checked = false;
                    txtEntryNo.Enabled = true;
                    // When copyClicked is set, the grid keeps its rows, and only the date, total
                    // and entry box are reset.
                    if (!copyClicked)
                    {
                        // Every row except the last gets "" in all cells and then "0" from column
                        // igh to the end. Row 0's sl is then set back to "1".
                        for (int k = 0; k < g1.RowCount - 1; k++)
                        {
                            r = g1.Rows[k];
                            for (int h = 0; h < g1.ColumnCount; h++)
                            {
                                r.Cells[h].Value = "";
                            }
                            for (int i = igh; i < g1.ColumnCount; i++)
                            {
                                r.Cells[i].Value = "0";
                            }
                        }
                        g1.Rows[0].Cells[sl].Value = "1";
                        txtSl.Text = "1";
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

    }
}
