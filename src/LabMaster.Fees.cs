/*
 * Event handlers for the LabMaster lab-billing form. They filter keystrokes in the gender, phone
 * and fee boxes, keep age and date of birth in step, and load each chosen test group's sub-tests
 * from a stored procedure into grid g1 while adding the group fee to the running amount. They also
 * copy a picked test from lvwDetails into the current grid row and look up an insurance rate by
 * card number. Several handlers share the reader command cmdR and the state fields formLoaded,
 * oldTestgroup, ageChanging and dobChanging. After a charge or fee box changes, they call
 * findTotals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
    public partial class LabMaster : Form
    {
        /// <summary>
        /// Enter (13) moves focus to txtMobile. Otherwise only backspace (8) and M, F, m or f get
        /// through; every other key is swallowed by setting Handled.
        /// </summary>
        private void txtGender_KeyPress(Object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                    txtMobile.Focus();
                else if (e.KeyChar != 8 && e.KeyChar != 'M' && e.KeyChar != 'F' && e.KeyChar != 'm' && e.KeyChar != 'f')
                    e.Handled = true;
            }
            catch (Exception excp)
            {
            }
        }

        /// <summary>
        /// With fromDob true, age is derived from dtpDOB; with false, dtpDOB is derived from the
        /// age box. The age box holds whole years only, so a round trip can move the date.
        /// </summary>
        private void getDob(bool fromDob)
        {
            //if source=dob
            if (fromDob)
            {
                // Age is counted as whole 365-day years and leap days are ignored. For example,
                // 7310 days divided by 365 gives 20 by integer division, so txtAge becomes "20".
                TimeSpan diff = CModule.systemDate - dtpDOB.Value;
                int n = diff.Days;
                int r = n / 365;
                txtAge.Text = r.ToString();
                n = n - (int.Parse(txtAge.Text) * 365);
            }
            else
            {
                // An empty age leaves the date untouched. Non-numeric text makes int.Parse throw,
                // and nothing here catches it. Age 30 sets the date of birth to the same calendar
                // day 30 years before systemDate, with the time cut off.
                if (!txtAge.Text.Equals(""))
                    dtpDOB.Value = CModule.systemDate.AddYears(int.Parse(txtAge.Text) * -1).Date;
            }
        }

        /// <summary>
        /// When ageChanging is set, the date was written from the age, so recomputing the age is
        /// skipped. dobChanging stays true while getDob(true) writes txtAge, so code that reads it
        /// can tell that write apart from typing.
        /// </summary>
        private void dtpDOB_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (!ageChanging)
            {
                this.dobChanging = true;
                this.getDob(true);
                this.dobChanging = false;
            }
        }

        /// <summary>
        /// txtMobile's MaxLength is set to 15 on every keystroke in this box. Enter moves focus to
        /// txtAddress, and only digits and backspace are accepted.
        /// </summary>
        private void txtPhoneNo_KeyPress(Object sender, KeyPressEventArgs e)
        {
            try
            {
                this.txtMobile.MaxLength = 15;
                if (e.KeyChar == 13)
                    txtAddress.Focus();
                else if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                    e.Handled = true;
            }
            catch (Exception excp)
            {
            }
        }

        /// <summary>
        /// Runs only when the group combo has been emptied. It resets both amounts to 0.00 and
        /// blanks every cell of each row that has a test code in cell 1.
        /// </summary>
        private void cmbTestGroup_Leave(System.Object sender, System.EventArgs e)
        {
            if (cmbTestGroup.Text == "")
            {
                this.txtAmount.Text = "0.00";
                this.txtGroupAmount.Text = "0.00";
                try
                {
                    int i;
                    DataGridViewRow gr;
                    // The last grid row is excluded from the loop. A row whose cell 1 is null
                    // throws on ToString, and the empty catch then ends the clearing at that row.
                    for (i = 0; i < g1.RowCount - 1; i++)
                    {
                        gr = g1.Rows[i];
                        if (gr.Cells[1].Value.ToString() != "")
                        {
                            for (int j = 0; j < g1.ColumnCount; j++)
                            {
                                gr.Cells[j].Value = "";
                            }
                        }
                    }
                }
                catch (Exception excp)
                { }
            }
        }

        /// <summary>
        /// Adds the chosen test group's sub-tests below any tests already in the grid. txtTestGroup
        /// keeps the comma-separated list of groups added so far.
        /// </summary>
        private void cmbTestGroup_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            SqlDataReader dr = null;
            DataGridViewRow gr;
            string qry = "0";
            int j = -1;
            if (this.formLoaded && !this.oldTestgroup.Equals(this.cmbTestGroup.Text))
            {
                // No groups have been added yet and the combo Tag is "0", so the controls are
                // reset first through clearControls.
                if (this.txtTestGroup.Text.Equals("") && this.cmbTestGroup.Tag.ToString().Equals("0"))
                {
                    this.clearControls(false, false, false, true, false, true, false);
                }
                // Both sides are wrapped in commas so that only a whole group name matches. With
                // the list "CBC,LFT", choosing "LFT" finds ",LFT," and is skipped, while "FT"
                // matches nothing and is added.
                if (!cmbTestGroup.Text.Equals("-Select One-") && !("," + this.txtTestGroup.Text + ",").Contains("," + this.cmbTestGroup.Text + ","))
                {
                    try
                    {
                        // j is the row before the first free one, and the reader loop
                        // pre-increments it. With no groups listed, j stays -1 and writing starts
                        // at row 0.
                        if (!this.txtTestGroup.Text.Equals(""))
                        {
                            j = 0;
                            for (j = 0; j < g1.Rows.Count - 1; j++)
                            {
                                gr = g1.Rows[j];
                                if (gr.Cells[2].Value.ToString().Equals(""))
                                {
                                    // Steps back so that the j++ in the reader loop lands on this
                                    // empty row. If rows 0–4 hold names and row 5 is empty, the
                                    // loop breaks with j = 4, and the first sub-test goes to row 5
                                    // with serial 6.
                                    j--;
                                    break;
                                }
                            }
                        }
                        this.cmdR.CommandText = "select_subItems_on_testGroup";
                        this.cmdR.Parameters.Clear();
                        this.cmdR.Parameters.Add("@pTestGroup", SqlDbType.VarChar).Value = cmbTestGroup.Text; 
                        // Takes up to the first two characters of the age. Below 18 the type is
                        // "C"; otherwise it is the first letter of txtSex. Age "7" gives C and
                        // "45" gives the sex letter. "105" gives "10" and so also C.
                        qry = txtAge.Text.Substring(0, Math.Min(2, txtAge.Text.Length)).Trim();
                        this.cmdR.Parameters.Add("@pType", SqlDbType.Char).Value = (float.Parse(qry) < 18 ? "C" : this.txtSex.Text.Substring(0, 1));
                        dr = this.cmdR.ExecuteReader();
                        // Each returned row fills the next grid row. Cell 0 gets the serial, 1 the
                        // code, 2 the name, 3 the normal value, 4 the unit and 6 the amount
                        // formatted with fmtStr. Cell 5 (result) is blanked, and 7, 8 and 9 get
                        // the rate, labTestId and tgId.
                        while (dr.Read())
                        {
                            j++;
                            // The grid must already have enough rows. If g1.Rows[j] throws, the
                            // catch shows the message and returns, so the group list and fee stay
                            // as they were.
                            gr = g1.Rows[j];
                            gr.Cells[0].Value = j + 1;
                            gr.Cells[8].Value = dr["labTestId"].ToString();
                            gr.Cells[1].Value = dr["testCode"].ToString();
                            gr.Cells[2].Value = dr["testName"].ToString();
                            gr.Cells[4].Value = dr["unit"].ToString();
                            gr.Cells[3].Value = dr["normalValue"].ToString();
                            gr.Cells[5].Value = "";
                            gr.Cells[6].Value = String.Format(fmtStr, float.Parse(dr["amount"].ToString()));
                            gr.Cells[7].Value = dr["cAmountRate"].ToString();
                            gr.Cells[9].Value = dr["tgId"].ToString();
                        }
                        dr.Close();
                        // g1R keeps the index of the last row written. If the reader returned no
                        // rows, it keeps the starting j.
                        this.g1R = j;
                    }
                    catch (Exception excp) { MessageBox.Show(excp.Message); return; }
                    finally
                    {
                        if (dr != null)
                            dr.Close();
                    }
                    // Reached only after a successful load, because the catch returns. The group
                    // is appended to the comma list.
                    qry = this.txtTestGroup.Text;
                    qry = qry.Equals("") ? cmbTestGroup.Text : qry + "," + cmbTestGroup.Text;
                    this.txtTestGroup.Text = qry;
                    // The fee column is ipFee for patient type "I" and opFee for any other type.
                    // Single quotes in the group name are doubled before it goes into the filter
                    // text.
                    qry = this.patientType == "I" ? "ipFee" : "opFee";
                    qry = DbModule.getSingleFieldT("labTestGroupMaster", qry, "testGroup='" + cmbTestGroup.Text.Replace("'", "''") + "'");
                    // The group fee is added to the running group amount. For example, 150 added
                    // to an existing 200.00 shows 350.00. The total is then copied into txtAmount
                    // and txtPaid.
                    this.txtGroupAmount.Text = String.Format(this.fmtStr, float.Parse(qry) + float.Parse(this.txtGroupAmount.Text));
                    this.txtGroupAmount.Enabled = true;
                    this.txtAmount.Text = txtGroupAmount.Text;
                    txtPaid.Text = txtGroupAmount.Text;
                }
                else if (this.txtTestGroup.Text.Equals(""))
                {
                    // Reached when "-Select One-" or an already listed group is chosen while no
                    // group has been added. Every row holding a code is blanked, the group amount
                    // is reset and disabled, and the per-test charge box is enabled.
                    try
                    {
                        j = 0;
                        for (j = 0; j < g1.RowCount - 1; j++)
                        {
                            gr = g1.Rows[j];
                            if (gr.Cells[1].Value.ToString() != "")
                            {
                                for (int k = 0; k < g1.ColumnCount; k++)
                                {
                                    gr.Cells[k].Value = "";
                                }
                            }
                        }
                        this.txtGroupAmount.Text = "0.00";
                        this.txtGroupAmount.Enabled = false;
                        this.txtCh.Enabled = true;
                    }
                    catch (Exception exp)
                    { }
                }
            }
            // Recorded on every call, so choosing the same text again later does nothing.
            this.oldTestgroup = cmbTestGroup.Text;
        }

        /// <summary>
        /// Shared Enter handler for the five fee boxes. A value that parses as zero is blanked so
        /// the user can type a fresh figure. Text that will not parse throws, the exception is
        /// swallowed, and the text stays.
        /// </summary>
        private void txtFee_Enter(Object sender, EventArgs e)
        {
            try
            {
                if (sender == this.txtAmount)
                {
                    if (float.Parse(this.txtAmount.Text) == 0)
                    {
                        txtAmount.Text = "";
                    }
                }
                else if (sender == this.txtInsurance)
                {
                    if (float.Parse(this.txtInsurance.Text) == 0)
                    {
                        txtInsurance.Text = "";
                    }
                }
                else if (sender == this.txtDiscount)
                {
                    if (float.Parse(this.txtDiscount.Text) == 0)
                    {
                        txtDiscount.Text = "";
                    }
                }
                else if (sender == this.txtPaid)
                {
                    if (float.Parse(this.txtPaid.Text) == 0)
                    {
                        txtPaid.Text = "";
                    }
                }
                else if (sender == this.txtGroupAmount)
                {
                    if (float.Parse(this.txtGroupAmount.Text) == 0)
                    {
                        txtGroupAmount.Text = "";
                    }
                }
            }
            catch (Exception excp)
            {
            }
        }

        /// <summary>
        /// Shared numeric filter that accepts digits, backspace and at most one '.', judged by the
        /// box's current text. Enter moves focus along Amount→Discount, Insurance→Discount,
        /// Discount→Paid, Paid→btnAdd and GroupAmount→Amount.
        /// </summary>
        private void txtFee_KeyPress(Object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == this.txtAmount)
                {
                    if (e.KeyChar == 13)
                    {
                        txtDiscount.Focus();
                    }
                    else if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtAmount.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == this.txtInsurance)
                {
                    if (e.KeyChar == 13)
                    {
                        txtDiscount.Focus();
                    }
                    // A plain if rather than else-if, as also at 295 and 310. Enter therefore
                    // passes through the digit filter too and is marked handled after the focus
                    // moves.
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtInsurance.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == this.txtDiscount)
                {
                    if (e.KeyChar == 13)
                    {
                        txtPaid.Focus();
                    }
                    else if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtDiscount.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == this.txtPaid)
                {
                    if (e.KeyChar == 13)
                    {
                        btnAdd.Focus();
                    }
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtPaid.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == this.txtGroupAmount)
                {
                    if (e.KeyChar == 13)
                    {
                        txtAmount.Focus();
                    }
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtGroupAmount.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception excp)
            {
            }
        }

        /// <summary>
        /// A fee box left empty is given fmtStr applied to 0. Leaving the group amount also copies
        /// it into txtAmount. Every leave ends with findTotals(false), and any exception, including
        /// one from findTotals, is swallowed.
        /// </summary>
        private void txtFee_Leave(Object sender, EventArgs e)
        {
            try
            {
                if (sender == this.txtAmount)
                {
                    if (txtAmount.Text.Equals(""))
                    {
                        txtAmount.Text = String.Format(fmtStr, 0);
                    }
                }
                else if (sender == this.txtInsurance)
                {
                    if (txtInsurance.Text.Equals(""))
                    {
                        txtInsurance.Text = String.Format(fmtStr, 0);
                    }
                }
                else if (sender == this.txtDiscount)
                {
                    if (txtDiscount.Text.Equals(""))
                    {
                        txtDiscount.Text = String.Format(fmtStr, 0);
                    }
                }
                else if (sender == this.txtPaid)
                {
                    if (txtPaid.Text.Equals(""))
                    {
                        txtPaid.Text = String.Format(fmtStr, 0);
                    }
                }
                else if (sender == this.txtGroupAmount)
                {
                    if (txtGroupAmount.Text.Equals(""))
                    {
                        txtGroupAmount.Text = String.Format(fmtStr, 0);
                    }
                    this.txtAmount.Text = this.txtGroupAmount.Text;
                }
                findTotals(false);
            }
            catch (Exception excp)
            {
            }
        }

        /// <summary>
        /// Removes the current grid row and resets the single-test entry boxes, with serial 1 and
        /// charges 0.00. If Remove throws, everything after it is skipped silently.
        /// </summary>
        private void cmdPlus_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                g1.Rows.Remove(g1.CurrentRow);
                cmdPlus.Enabled = false;
                txtSl.Text = "1";
                txtTc.Text = "";
                txtTn.Text = ""; 
                txtNv.Text = "";
                txtUt.Text = "";
                txtRs.Text = "";
                txtCh.Text = "0.00";
                txtIns.Text = "0.00";
                int i;
                // Renumbers the serial column from 1 for every row except the last. The next loop
                // blanks the serial again in rows with no test code.
                for (i = 0; i < g1.RowCount - 1; i++)
                {
                    g1.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
                int j;
                for (j = 0; j < g1.RowCount - 1; j++)
                {
                    if (g1.Rows[j].Cells[1].Value.ToString().Equals(""))
                        g1.Rows[j].Cells[0].Value = "";
                }
            }
            catch (Exception excp)
            { }
        }

        /// <summary>
        /// Reads cmbCardNo. Insurance is reset to 0.00 before the lookup, so no match or the
        /// "-Select One-" choice leaves zero insurance.
        /// </summary>
        private void cmbCardNo2_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            SqlDataReader dr = null;
            if (this.formLoaded)
            {
                this.txtInsurance.Text = "0.00";
                if (!this.cmbCardNo.Text.Equals("-Select One-"))
                {
                    try
                    {
                        this.cmdR.CommandText = "get_cardNo_etc_on_cardNo_date_service";
                        this.cmdR.Parameters.Clear();
                        this.cmdR.Parameters.Add("@pCardNo", SqlDbType.VarChar).Value = cmbCardNo.Text;
                        this.cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpSampleDate.Value.ToLongDateString();
                        // The rate is always looked up for the "Consulting" service with type
                        // insuranceServices.services (1).
                        this.cmdR.Parameters.Add("@pService", SqlDbType.VarChar).Value = "Consulting";
                        this.cmdR.Parameters.Add("@pTypeId", SqlDbType.Int).Value = (int)insuranceServices.services;
                        dr = this.cmdR.ExecuteReader();
                        // Only the first returned row is used. When isRate is not "Y", the rate is
                        // shown as a flat insurance amount and the balance is not changed here.
                        if (dr.Read())
                        {
                            this.txtInsurance.Text = dr["rate"].ToString();
                            if (dr["isRate"].ToString().Equals("Y"))
                            {
                                // isRate "Y" makes the rate a percentage of txtAmount. An amount
                                // of 500 at rate 20 gives insurance 100.00 and a balance of
                                // 400.00, which lblFee also shows.
                                this.txtInsurance.Text = String.Format(fmtStr, (float.Parse(this.txtAmount.Text) * float.Parse(txtInsurance.Text)) / 100);
                                this.txtBalance.Text = String.Format(fmtStr, float.Parse(this.txtAmount.Text) - float.Parse(this.txtInsurance.Text));
                                this.lblFee.Text = this.txtBalance.Text;
                            }
                        }
                        dr.Close();
                    }
                    catch (Exception excp)
                    {
                        MessageBox.Show(excp.Message);
                    }
                    finally
                    {
                        if (dr != null)
                            dr.Close();
                    }
                }
            }
        }

        /// <summary>
        /// The text is lowercased first because TextInfo.ToTitleCase leaves all-uppercase words as
        /// they are. This way "POSITIVE" becomes "Positive". The result goes to cell 5 of the
        /// current row.
        /// </summary>
        private void txtRs_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                TextInfo objTextInfo = null;
                objTextInfo = new CultureInfo("en-us", false).TextInfo;
                txtRs.Text = objTextInfo.ToTitleCase(objTextInfo.ToLower(txtRs.Text));
                g1.CurrentRow.Cells[5].Value = txtRs.Text;
            }
            catch(Exception excp)
            {}
        }

        /// <summary>
        /// Blanks a zero charge on entry so that typing replaces it. Text that does not parse is
        /// left unchanged.
        /// </summary>
        private void txtCh_Enter(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (float.Parse(txtCh.Text) == 0)
                {
                    txtCh.Text = "";
                }
            }
            catch (Exception excp)
            { }
        }

        /// <summary>
        /// Writes the charge, normalized with fmtStr, and txtIns into cells 6 and 7 of the current
        /// row, then calls findTotals(true). A non-numeric charge throws before the cells are
        /// written, and the catch swallows it.
        /// </summary>
        private void txtCh_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (txtCh.Text.Equals(""))
                {
                    txtCh.Text = String.Format(fmtStr, 0);
                }
                else
                {
                    txtCh.Text = String.Format(fmtStr, float.Parse(txtCh.Text));
                }
                g1.CurrentRow.Cells[6].Value = txtCh.Text;
                g1.CurrentRow.Cells[7].Value = txtIns.Text;
                findTotals(true);
            }
            catch(Exception excp)
            {}
        }

        /// <summary>
        /// Any key pressed in the list copies the selected item into the entry boxes and the
        /// current row. Item text becomes the code (cell 1), and sub-items 1, 2 and 3 become the
        /// name (2), unit (4) and charge (6).
        /// </summary>
        private void lvwDetails_KeyPress(Object sender, KeyPressEventArgs e)
        {
            try
            {
                txtTc.Text = lvwDetails.SelectedItems[0].Text;
                txtTn.Text = lvwDetails.SelectedItems[0].SubItems[1].Text;
                g1.CurrentRow.Cells[1].Value = txtTc.Text;
                g1.CurrentRow.Cells[2].Value = txtTn.Text;
                txtUt.Text = lvwDetails.SelectedItems[0].SubItems[2].Text;
                txtCh.Text = lvwDetails.SelectedItems[0].SubItems[3].Text;
                g1.CurrentRow.Cells[4].Value = txtUt.Text;
                g1.CurrentRow.Cells[6].Value = txtCh.Text;
                g1.CurrentRow.Cells[7].Value = txtIns.Text;
            }
            catch (Exception excp)
            {
            }
            // Outside the try, so focus moves to the result box even when nothing is selected and
            // the copy has failed.
            txtRs.Focus();
        }

        /// <summary>
        /// The list is emptied and hidden every time it loses focus. Grid clean-up runs only if the
        /// test code differs from oldCellTestCode.
        /// </summary>
        private void lvwDetails_Leave(Object sender, EventArgs e)
        {
            try
            {
                lvwDetails.Items.Clear();
                lvwDetails.Visible = false;
                if (!this.oldCellTestCode.Equals(this.txtTc.Text))
                {
                    fillColumnsFindDuplicateAndDeleteEmptyRows(txtTc.Text);
                }
            }
            catch (Exception excp)
            {
            }
        }

        /// <summary>
        /// Copies the same values as the KeyPress handler but leaves focus where it is.
        /// </summary>
        private void lvwDetails_MouseClick(Object sender, MouseEventArgs e)
        {
            try
            {
                txtTc.Text = lvwDetails.SelectedItems[0].Text;
                txtTn.Text = lvwDetails.SelectedItems[0].SubItems[1].Text;
                g1.CurrentRow.Cells[1].Value = txtTc.Text;
                g1.CurrentRow.Cells[2].Value = txtTn.Text;
                txtUt.Text = lvwDetails.SelectedItems[0].SubItems[2].Text;
                txtCh.Text = lvwDetails.SelectedItems[0].SubItems[3].Text;
                g1.CurrentRow.Cells[4].Value = txtUt.Text;
                g1.CurrentRow.Cells[6].Value = txtCh.Text;
                g1.CurrentRow.Cells[7].Value = txtIns.Text;
            }
            catch (Exception excp)
            { }
        }

        /// <summary>
        /// Returns "Y" unless similar_labResults reports a count above zero for this patient and
        /// sample date and the user answers No. Any query error is swallowed and "Y" is returned.
        /// The prompt uses the patient number as its title.
        /// </summary>
        private string continueWithSimilarEntries(int patientId)
        {
            SqlDataReader dr = null;
            string msg = "Y";
            try
            {
                this.cmdR.CommandText = "similar_labResults";
                this.cmdR.Parameters.Clear();
                this.cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                this.cmdR.Parameters.Add("@pSampleDate", SqlDbType.SmallDateTime).Value = dtpSampleDate.Value.ToLongDateString();
                dr = this.cmdR.ExecuteReader();
                if (dr.Read())
                {
                    if (int.Parse(dr["count"].ToString()) > 0)
                    {
                        if (MessageBox.Show(dr["count"].ToString() + " Similar Test Detail(s) Exists " + "\n\n\nDo you want to continue?", this.txtPatientNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            msg = "N";
                        }
                    }
                }
                dr.Close();
            }
            catch (Exception excp)
            {
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
            return msg;
        }

    }
}
