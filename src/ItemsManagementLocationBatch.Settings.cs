/*
 * Handles keyboard navigation, saving the batch display settings, pre-tax rate hints for the price
 * boxes, and working out opening stock for the batch grid g2. Each price box's text change calls
 * showRateB4Tax, which puts a rate on status strip item 4 followed by " [Press C]". The KeyUp
 * handler reads that rate back into the box when C is pressed, then copies the box into the
 * matching cell of g2's current row. The g1Clicked flag is raised during KeyUp so that those edits
 * do not start a new rate calculation. Most handlers swallow exceptions with no message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class ItemsManagementLocationBatch : Form
    {
		/// <summary>
		/// Enter in this box runs the same search as clicking btnSearch6.
		/// </summary>
		private void txtItemName6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnSearch6_Click(btnSearch6, e);
            }
        }

        private void txtPartNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The form's Tag picks the next field, so Tag must be set or ToString throws here,
            // outside any try.
            if (e.KeyChar == '\r' && this.Tag.ToString().Contains("opStock"))
            {
                txtFreshOsA.Focus();
            }
            else if (e.KeyChar == '\r' && !this.Tag.ToString().Contains("opStock"))
            {
                txtSl.Focus();
            }
        }

        private void btnSveSettings_Click(object sender, EventArgs e)
        {
            // The bar runs 25, 125, 175 out of 200 and is hidden before it reaches the maximum.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            try
            {
                DbModule.UpdateAppSettings("prescriptionReportTo", txtColumnOffset.Text);
                cmdW.CommandText = "update_entryValue";
                // Both parameters are added once, and only their values change between the two
                // executions below.
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar); cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar);
                cmdW.Parameters[0].Value = "showBatchExpiredB4Month";
                cmdW.Parameters[1].Value = txtExpired.Text; cmdW.ExecuteNonQuery();
                mainPgbar.Value = 125;
                cmdW.Parameters[0].Value = "showBatchWithStock";
                cmdW.Parameters[1].Value = txtMinStock.Text; cmdW.ExecuteNonQuery();
                mainPgbar.Value = 175;
                string mesg = "[These Settings applied in Sales/Purchases/Transfer etc Pages for Batch Display."
                        + "  But, Stock Level Settings applied in Stock Receiving Pages only, Ex., Purchases. "
                        + "For other Pages, Non-zero Batch Displayed., Ex., Sales]";
                // The message appears only if all three writes succeed; any failure drops to the
                // empty catch and just hides the bar.
                MessageBox.Show("OK..\n" + mesg, "{Valid Batch No Dispaly Settings]", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception) { }

            mainPgbar.Visible = false;
        }


        private void txtBh_Enter(object sender, EventArgs e)
        {
            try
            {
                // The "NA" placeholder is cleared on entry, then every batch text box is copied
                // into g2's current row. With no current row, the first assignment throws and no
                // cells are written.
                txtBh.Text = txtBh.Text.Equals("NA") ? "" : txtBh.Text;
                g2.CurrentRow.Cells[sl2].Value = txtSl.Text;
                g2.CurrentRow.Cells[bh].Value = txtBh.Text;
                g2.CurrentRow.Cells[ey].Value = txtEy.Text;
                g2.CurrentRow.Cells[os2].Value = txtOpStockA.Text;
                g2.CurrentRow.Cells[osf].Value = txtFreshOsA.Text;
                g2.CurrentRow.Cells[mf].Value = txtMfg.Text;
                g2.CurrentRow.Cells[csk].Value = txtCurStockA.Text;
                g2.CurrentRow.Cells[sb2].Value = txtOpStockSub.Text;
                g2.CurrentRow.Cells[vl].Value = txtValue.Text;
                g2.CurrentRow.Cells[atv].Value = txtActive.Text;
                g2.CurrentRow.Cells[sp].Value = txtSp1.Text;
                g2.CurrentRow.Cells[mrp].Value = txtMrp.Text;
                g2.CurrentRow.Cells[spw].Value = txtSp1W.Text;
                g2.CurrentRow.Cells[mwp].Value = txtMwp.Text;
                g2.CurrentRow.Cells[sp2].Value = txtSp2.Text;
                g2.CurrentRow.Cells[sp3].Value = txtSp3.Text;
                g2.CurrentRow.Cells[sp4].Value = txtSp4.Text;
                g2.CurrentRow.Cells[spw2].Value = txtSp2W.Text;
                g2.CurrentRow.Cells[spw3].Value = txtSp3W.Text;
                g2.CurrentRow.Cells[spw4].Value = txtSp4W.Text;
            }
            catch (Exception) { }
        }

        private void lblRate2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the help text built by CModule.rateB4TaxChart.
            MessageBox.Show(CModule.rateB4TaxChart(), "[C/Rate Help]");
        }

        /// <summary>
        /// Returns "0" when rate is empty, when Tag contains "purchase", or when any parse fails.
        /// GST comes from txtItemName.Tag and cess from txtPartNo.Tag, and cess counts only for
        /// retail. For example, rate 118 with GST 18 gives 100*118/118 = 100, and a retail cess of
        /// 2 gives 100*118/120 ≈ 98.33, formatted with fmtStr.
        /// </summary>
        private string showRateB4Tax(string rate, bool retail)
        {
            string rt = "0";
            try
            {
                if (!rate.Equals("") && !this.Tag.ToString().Contains("purchase"))
                {
                    string gst = txtItemName.Tag.ToString(), cess = txtPartNo.Tag.ToString();
                    float g = 100 * float.Parse(rate) / (100 + (float.Parse(gst) + (retail ? float.Parse(cess) : 0)));
                    rt = string.Format(fmtStr, g);
                    ((MainForm)(this.ParentForm)).statusStrip.Items[4].Text = rt + " [Press C]";
                }
            }
            catch (Exception) { }
            return rt;
        }

        /// <summary>
        /// Shared handler for the price boxes; it runs only after the form has loaded and not while
        /// KeyUp is writing. For Sp2W, Sp4W, Sp2 and Sp4, a non-"0" pre-tax rate is also written
        /// into Sp1W, Sp3W, Sp1 and Sp3. The other boxes only update the status strip.
        /// </summary>
        private void txtSp1W_TextChanged(object sender, EventArgs e)
        {
            string itemRate = "";
            if (formLoaded && !g1Clicked)
            {
                try
                {
                    if (sender == txtSp1)
                    {
                        itemRate = showRateB4Tax(txtSp1.Text, true);
                    }
                    else if (sender == txtSp1W)
                    {
                        itemRate = showRateB4Tax(txtSp1W.Text, false);

                    }
                    else if (sender == txtSp2W)
                    {
                        itemRate = showRateB4Tax(txtSp2W.Text, false);
                        if (!itemRate.Equals("0")) txtSp1W.Text = itemRate;
                    }
                    else if (sender == txtSp3W)
                    {
                        itemRate = showRateB4Tax(txtSp3W.Text, false);
                    }
                    else if (sender == txtSp4W)
                    {
                        itemRate = showRateB4Tax(txtSp4W.Text, false);
                        if (!itemRate.Equals("0")) txtSp3W.Text = itemRate;
                    }
                    else if (sender == txtSp2)
                    {
                        itemRate = showRateB4Tax(txtSp2.Text, true);
                        if (!itemRate.Equals("0")) txtSp1.Text = itemRate;
                    }
                    else if (sender == txtSp3)
                    {
                        itemRate = showRateB4Tax(txtSp3.Text, true);
                    }
                    else if (sender == txtSp4)
                    {
                        itemRate = showRateB4Tax(txtSp4.Text, true);
                        if (!itemRate.Equals("0")) txtSp3.Text = itemRate;
                    }
                }
                catch (Exception) { }
            }
        }

        private void txtSp1W_KeyUp(object sender, KeyEventArgs e)
        {
            string[] cValue = null;
            // Set before the C-key writes so that the TextChanged handler skips its recalculation.
            g1Clicked = true;
            try
            {
                if (e.KeyCode.ToString() == "C")
                {
                    // Takes the text before '[' from the status hint, so "100.00 [Press C]"
                    // becomes "100.00".
                    cValue = ((MainForm)(this.ParentForm)).statusStrip.Items[4].Text.Split(new Char[] { '[' });
                    if (sender == txtSp1)
                    {
                        txtSp1.Text = cValue[0].ToString().Trim();
                    }
                    else if (sender == txtSp2)
                    {
                        txtSp2.Text = cValue[0].ToString().Trim();
                    }
                    else if (sender == txtSp3)
                    {
                        txtSp3.Text = cValue[0].ToString().Trim();
                    }
                    else if (sender == txtSp4)
                    {
                        txtSp4.Text = cValue[0].ToString().Trim();
                    }
                    else if (sender == txtSp1W)
                    {
                        txtSp1W.Text = cValue[0].ToString().Trim();
                    }
                    else if (sender == txtSp2W)
                    {
                        txtSp2W.Text = cValue[0].ToString().Trim();
                    }
                    else if (sender == txtSp3W)
                    {
                        txtSp3W.Text = cValue[0].ToString().Trim();
                    }
                    else if (sender == txtSp4W)
                    {
                        txtSp4W.Text = cValue[0].ToString().Trim();
                    }

                }

                // This write-back runs on every key, not only C, so g2's current row always tracks
                // the box being typed in.
                if (sender == txtSp1)
                {
                    g2.CurrentRow.Cells[sp].Value = txtSp1.Text;
                }
                else if (sender == txtSp2)
                {
                    g2.CurrentRow.Cells[sp2].Value = txtSp2.Text;
                }
                else if (sender == txtSp3)
                {
                    g2.CurrentRow.Cells[sp3].Value = txtSp3.Text;
                }
                else if (sender == txtSp4)
                {
                    g2.CurrentRow.Cells[sp4].Value = txtSp4.Text;
                }
                else if (sender == txtSp1W)
                {
                    g2.CurrentRow.Cells[spw].Value = txtSp1W.Text;
                }
                else if (sender == txtSp2W)
                {
                    g2.CurrentRow.Cells[spw2].Value = txtSp2W.Text;
                }
                else if (sender == txtSp3W)
                {
                    g2.CurrentRow.Cells[spw3].Value = txtSp3W.Text;
                }
                else if (sender == txtSp4W)
                {
                    g2.CurrentRow.Cells[spw4].Value = txtSp4W.Text;
                }
            }
            catch (Exception) { }
            // Reset after the catch, so the flag clears even when a step above throws.
            g1Clicked = false;
        }

        /// <summary>
        /// All quantities become sub-units: main units times the multiplier from g1's ruh cell,
        /// plus sub-units.
        /// </summary>
        private void btnFindOpStock_Click(object sender, EventArgs e)
        {
            try
            {
                float curStockFresh = txtOpStockA.Text.ToString().Equals("") ? 0 : float.Parse(txtOpStockA.Text);
                // Throws if g1 has no current row or the ruh cell is null; the catch then shows
                // the error message.
                string unitMultiplier = g1.CurrentRow.Cells[ruh].Value.ToString();
                curStockFresh *= int.Parse(unitMultiplier);
                curStockFresh += txtOpStockSub.Text.Equals("") ? 0 : int.Parse(txtOpStockSub.Text);

                //Find actual stock from g2 except this row..
                string[] curStockFromGrid; float curStockInG2 = 0;
                // The grid cell holds stock as "main" or "main/sub".
                curStockFromGrid = g2.CurrentRow.Cells[csh].Value.ToString().Split(new Char[] { '/' });
                curStockInG2 = float.Parse(curStockFromGrid[0]);
                curStockInG2 *= int.Parse(unitMultiplier);
                if (curStockFromGrid.Length > 1)
                {
                    curStockInG2 += int.Parse(curStockFromGrid[1]);
                };

                // An empty current-stock box is stored back as "0" before parsing.
                txtCurStockA.Text = txtCurStockA.Text.Equals("") ? "0" : txtCurStockA.Text;
                curStockFromGrid = txtCurStockA.Text.Split(new Char[] { '/' });
                float curStockFromCurStock = float.Parse(curStockFromGrid[0]);
                curStockFromCurStock *= int.Parse(unitMultiplier);
                if (curStockFromGrid.Length > 1)
                {
                    curStockFromCurStock += int.Parse(curStockFromGrid[1]);
                };

                // Opening stock = entered fresh stock − (grid stock − current-stock box). Example
                // with multiplier 10: fresh "5" plus sub "3" gives 53, grid "4/2" gives 42, and
                // box "3/0" gives 30. That yields 53 − (42 − 30) = 41, split below into 4 main and
                // 1 sub.
                float osReqVal = curStockFresh - (curStockInG2 - curStockFromCurStock);

                // With a multiplier of 1 there are no sub-units, so the whole value goes to the
                // main box and sub becomes "0".
                if (int.Parse(unitMultiplier) == 1)
                {
                    txtOpStockA.Text = osReqVal.ToString();
                    txtOpStockSub.Text = "0";
                }
                else
                {
                    // The sub box is written first because the main-unit division parses it back.
                    txtOpStockSub.Text = (osReqVal % int.Parse(unitMultiplier)).ToString();
                    txtOpStockA.Text = ((osReqVal - int.Parse(txtOpStockSub.Text)) /
                        int.Parse(unitMultiplier)).ToString();
                }

                //pass values to grid..[It takes curStock in case of unedited]
                g2.CurrentRow.Cells[os2].Value = txtOpStockA.Text;
                // This also stores the sub-units, not just the main value, into g2.
                g2.CurrentRow.Cells[sb2].Value = txtOpStockSub.Text;
                // Returns the controls to the locked state that chkEnableCurrStock_Click sets when
                // unchecked, so a new calculation needs the box ticked again.
                chkEnableCurrStock.Checked = false;
                btnFindOpStock.Enabled = false;
                txtCurStockA.ReadOnly = true;
            }
            catch (Exception ex)
            {
                // Unlike the other handlers here, errors are shown to the user.
                MessageBox.Show(ex.Message.ToString());
            }

        }

        private void chkEnableCurrStock_Click(object sender, EventArgs e)
        {
            // Ticking the box unlocks current stock for editing and enables the calculate button
            // together; unticking reverses both.
            txtCurStockA.ReadOnly = chkEnableCurrStock.Checked ? false : true;
            btnFindOpStock.Enabled = chkEnableCurrStock.Checked ? true : false;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container when called from Dispose, then lets the base Form
            // release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
