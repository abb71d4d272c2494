/*
 * Runs the receipt side of a cylinder receive/return form, from picking a customer to saving the
 * receipt. Customer lookups fill `cmbCustomer`, `txtCustNo` and an address tooltip, and a shared
 * `searchActive` flag stops these lookups from setting each other off. Grid `g1` is edited through
 * side text boxes that copy a clicked row in and write each keystroke back. `findGrandTotals` then
 * stores the rent and cap sums in `g2` column headers. `btnOk_Click` reads those headers and the
 * `g1` rows and writes source, master, line and journal records in one transaction, while
 * `cmbCustomer2_SelectedIndexChanged` fills `g3` with a customer's unreturned cylinders and their
 * tiered rent.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class GasCylinderReceiveReturn : System.Windows.Forms.Form
    {
        /// <summary>
        /// Key filter that accepts letter characters only. Any other key is marked handled, so it
        /// never reaches the text box.
        /// </summary>
        private void txtLetter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsLetter(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared lookup handler for `txtCustNo` and `cmbCustomer`. The sender decides which stored
        /// procedure runs and which of the two controls is filled from the result. It does nothing
        /// until `formLoaded` is set, or while `searchActive` is set.
        /// </summary>
        private void cmbSalesTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader rdr = null;

            // `searchActive` is the re-entry guard. Setting `cmbCustomer.Text` below can raise
            // this handler again, and the guard makes that second call a no-op.
            if (formLoaded && !searchActive)
            {
                try
                {
                    // A customer number was typed, so the customer is looked up by number. Only
                    // the first returned row is used.
                    if (sender == txtCustNo)
                    {
                        cmdR.CommandText = "select_customer_details_on_custNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCustNo", SqlDbType.VarChar).Value = txtCustNo.Text;
                        rdr = cmdR.ExecuteReader();
                        if (rdr.Read())
                        {
                            rdr["accId"].ToString();
                            // The flag is raised around the assignment so that the combo's change
                            // event, if it fires, does not start a name lookup that would
                            // overwrite `txtCustNo`.
                            searchActive = true;
                            cmbCustomer.Text = rdr["customer"].ToString();
                            searchActive = false;
                            // The address is kept in `Tag` and shown as the combo's tooltip,
                            // prefixed with "Address:".
                            cmbCustomer.Tag = rdr["adress"].ToString();
                            toolTip1.SetToolTip(cmbCustomer, "Address:" + cmbCustomer.Tag.ToString());
                        }
                        rdr.Close();
                    }
                    else if (sender == cmbCustomer)
                    {
                        // A name was chosen, so the lookup runs by name and fills the customer
                        // number back. `searchActive` is not needed here because `txtCustNo` does
                        // not route back into the name branch.
                        cmdR.CommandText = "select_customer_details_on_customer";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = cmbCustomer.Text;
                        rdr = cmdR.ExecuteReader();
                        if (rdr.Read())
                        {
                            rdr["accId"].ToString();
                            txtCustNo.Text = rdr["custNo"].ToString();
                            cmbCustomer.Tag = rdr["adress"].ToString();
                            toolTip1.SetToolTip(cmbCustomer, "Address:" + cmbCustomer.Tag.ToString());
                        }
                        rdr.Close();
                    }
                }
                catch (Exception ex)
                { ex.ToString(); }
            }
        }

        /// <summary>
        /// Reloads the customer combo when the letter box loses focus. It reloads when the letter
        /// changed and is non-empty, or on every leave when `showCustomerListOnLetter` is false, in
        /// which case the full list is loaded with no letter filter.
        /// </summary>
        private void txtLetter_Leave(object sender, EventArgs e)
        {
            SqlDataReader rdr = null;
            if ((!oldLetter.Equals(txtLetter.Text) && !txtLetter.Text.Equals("")) || !showCustomerListOnLetter)
            {
                try
                {
                    // The combo is cleared before the query runs, so if the query throws the list
                    // stays empty.
                    cmbCustomer.Items.Clear();
                    cmdR.Parameters.Clear();
                    if (showCustomerListOnLetter)
                    {
                        cmdR.CommandText = "select_customers_all_on_letter";
                        // Both procedures receive the fixed category code "C". Only the filtered
                        // one also gets the typed letter.
                        cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = "C";
                        cmdR.Parameters.Add("@pLetter", SqlDbType.VarChar).Value = txtLetter.Text;
                    }
                    else
                    {
                        cmdR.CommandText = "select_customers_all";
                        cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = "C";
                    }
                    rdr = cmdR.ExecuteReader();
                    while (rdr.Read())
                    {
                        // Each item is taken from the fourth column of the result by position, so
                        // the procedures' column order matters.
                        cmbCustomer.Items.Add(rdr[3].ToString());
                    }
                    rdr.Close();
                    // After every reload the combo text is reset to "CASH".
                    cmbCustomer.Text = "CASH";
                }
                catch (Exception ex) { ex.ToString(); }
            }
            // The letter is always remembered, even after an error, so leaving again with the same
            // letter skips the reload.
            oldLetter = txtLetter.Text;
        }

        /// <summary>
        /// Copies the clicked `g1` row into the side edit boxes. It then moves focus to the box for
        /// the clicked column when that column is editable: 5 receive, 7 rent charged, 8 cap, 10
        /// cap charged.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks (row -1) and the final grid row are ignored. Every loop in this
                // file likewise stops at `RowCount - 1`.
                if ((e.RowIndex >= 0) && (e.RowIndex < g1.RowCount - 1))
                {
                    txtSl.Text = g1.CurrentRow.Cells[0].Value.ToString();
                    txtCylNo.Text = g1.CurrentRow.Cells[1].Value.ToString();
                    txtGrade.Text = g1.CurrentRow.Cells[2].Value.ToString();
                    txtDate.Text = g1.CurrentRow.Cells[3].Value.ToString();
                    txtDays.Text = g1.CurrentRow.Cells[4].Value.ToString();
                    txtReceive.Text = g1.CurrentRow.Cells[5].Value.ToString();
                    txtRentDue.Text = g1.CurrentRow.Cells[6].Value.ToString();
                    txtRentCharged.Text = g1.CurrentRow.Cells[7].Value.ToString();
                    txtCap.Text = g1.CurrentRow.Cells[8].Value.ToString();
                    txtCapDue.Text = g1.CurrentRow.Cells[9].Value.ToString();
                    txtCapCharged.Text = g1.CurrentRow.Cells[10].Value.ToString();
                    txtTotal.Text = g1.CurrentRow.Cells[11].Value.ToString();
                    // Column 20 holds the cylinder status text, filled from `fstatus` when rows
                    // are loaded.
                    lblStatus.Text = g1.CurrentRow.Cells[20].Value.ToString();
                    if (e.ColumnIndex == 5)
                    {
                        txtReceive.Focus();
                    }
                    else if (e.ColumnIndex == 7)
                    {
                        txtRentCharged.Focus();
                    }
                    else if (e.ColumnIndex == 8)
                    {
                        txtCap.Focus();
                    }
                    else if (e.ColumnIndex == 10)
                    {
                        txtCapCharged.Focus();
                    }
                }
            }
            catch (Exception exc)
            {
                exc.ToString();
            }
        }

        /// <summary>
        /// Shared handler for two bulk-set buttons. `btnSetReturnY` marks every row as received
        /// (column 5 = "Y"), and any other sender marks every row's cap (column 8 = "Y").
        /// </summary>
        private void btnSetReturnY_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender == btnSetReturnY)
                {
                    for (int i = 0; i < g1.RowCount - 1; i++)
                    {
                        g1.Rows[i].Cells[5].Value = "Y";
                    }
                }
                else
                {
                    for (int i = 0; i < g1.RowCount - 1; i++)
                    {
                        g1.Rows[i].Cells[8].Value = "Y";
                    }
                }
                // Totals are recomputed because both columns feed `findGrandTotals`.
                findGrandTotals();
            }
            catch (Exception exc)
            { exc.ToString(); }
        }

        /// <summary>
        /// Sums the charged amounts over `g1` rows that have column 5 equal to "Y". Cap charges
        /// count only when the cap column is "N". For example, with row A at rent 10, cap N and cap
        /// charge 5, and row B at rent 20, cap Y and cap charge 7, both received, the result is
        /// rent 30, cap 5 and total 35.
        /// </summary>
        private void findGrandTotals()
        {
            float rentTotal = 0, capTotal = 0;
            DataGridViewRow row = null;
            try
            {
                for (int j = 0; j < (g1.RowCount - 1); j++)
                {
                    row = g1.Rows[j];
                    // An empty or null cell, or a non-numeric amount, throws here. The catch then
                    // leaves every `g2` header as it was.
                    if (row.Cells[5].Value.ToString().Trim().Equals("Y"))
                    {
                        rentTotal = rentTotal + float.Parse(row.Cells[7].Value.ToString());
                        if (row.Cells[8].Value.ToString().Trim().Equals("N"))
                        {
                            capTotal = capTotal + float.Parse(row.Cells[10].Value.ToString());
                        }
                    }
                }
                // The totals are stored as `g2` header texts formatted with `fmtStr`.
                // `btnOk_Click` parses these same headers back into the saved amount and the
                // journal postings.
                g2.Columns[7].HeaderText = string.Format(fmtStr, rentTotal);
                g2.Columns[10].HeaderText = string.Format(fmtStr, capTotal);
                g2.Columns[11].HeaderText = string.Format(fmtStr, rentTotal + capTotal);
            }
            catch (Exception exc)
            { exc.ToString(); }
        }

        /// <summary>
        /// After each key release, copies the edit box text into the matching column of the current
        /// `g1` row. The columns match those that `g1_CellClick` loads: 5, 7, 8 and 10.
        /// </summary>
        private void txtReceive_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtReceive)
                {
                    g1.CurrentRow.Cells[5].Value = txtReceive.Text;
                }
                else if (sender == txtRentCharged)
                {
                    g1.CurrentRow.Cells[7].Value = txtRentCharged.Text;
                }
                else if (sender == txtCap)
                {
                    g1.CurrentRow.Cells[8].Value = txtCap.Text;
                }
                else if (sender == txtCapCharged)
                {
                    g1.CurrentRow.Cells[10].Value = txtCapCharged.Text;
                }
            }
            catch (Exception exc)
            {
                exc.ToString();
            }
        }

        /// <summary>
        /// Lets only Y or N, in either case, into the receive/cap boxes. Every other key, Backspace
        /// included, is marked handled.
        /// </summary>
        private void txtReceive_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                char ch = e.KeyChar;
                if ((!ch.ToString().ToUpper().Equals("Y")))
                {
                    if (!e.KeyChar.ToString().ToUpper().Equals("N"))
                    {

                        e.Handled = true;
                    }
                }
            }
            catch (Exception exc)
            {
                exc.ToString();
            }
        }

        /// <summary>
        /// When one of four charge boxes gets focus, a value that parses to zero is cleared so the
        /// user can type a new amount. Text that does not parse throws, and the box is left
        /// unchanged.
        /// </summary>
        private void txtRentCharged_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtRentCharged)
                {
                    if (float.Parse(txtRentCharged.Text) == 0)
                    {
                        txtRentCharged.Text = "";
                    }
                }
                else if (sender == txtCapCharged)
                {
                    if (float.Parse(txtCapCharged.Text) == 0)
                    {
                        txtCapCharged.Text = "";
                    }
                }
                else if (sender == txtRentCharged2)
                {
                    if (float.Parse(txtRentCharged2.Text) == 0)
                    {
                        txtRentCharged2.Text = "";
                    }
                }
                else if (sender == txtCapCharged2)
                {
                    if (float.Parse(txtCapCharged2.Text) == 0)
                    {
                        txtCapCharged2.Text = "";
                    }
                }
            }
            catch (Exception exc) { exc.ToString(); }
        }

        /// <summary>
        /// Numeric key filter shared by four charge boxes. It allows digits, Backspace (char 8) and
        /// one decimal point: with "12.5" already typed, a second "." is rejected.
        /// </summary>
        private void txtRentCharged_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtRentCharged)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtRentCharged.Text.Contains(".") && System.Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtCapCharged)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtCapCharged.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtRentCharged2)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtRentCharged2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtCapCharged2)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtCapCharged2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception exc) { exc.ToString(); }

        }

        /// <summary>
        /// On leaving the rent or cap charge box, normalises its text with `fmtStr`, and an empty
        /// box becomes a formatted zero. The row total is then recomputed and the grand totals
        /// refreshed.
        /// </summary>
        private void txtRentCharged_Leave(object sender, EventArgs e)
        {
            float totalRent = 0;
            try
            {
                if (sender == txtRentCharged)
                {
                    if (txtRentCharged.Text.Equals(""))
                    {
                        txtRentCharged.Text = string.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtRentCharged.Text = string.Format(fmtStr, float.Parse(txtRentCharged.Text));
                    }
                }
                else if (sender == txtCapCharged)
                {
                    if (txtCapCharged.Text.Equals(""))
                    {
                        txtCapCharged.Text = string.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtCapCharged.Text = string.Format(fmtStr, float.Parse(txtCapCharged.Text));
                    }
                }
                // The row total is the rent charge plus the cap charge only when `txtCap` is "N".
                // For example, rent 40 with cap N and cap charge 15 gives 55, while cap Y gives
                // 40.
                totalRent = float.Parse(txtRentCharged.Text);
                if (txtCap.Text.Equals("N"))
                {
                    totalRent = totalRent + float.Parse(txtCapCharged.Text);
                }
                txtTotal.Text = string.Format(fmtStr, totalRent);
                // The total is written into column 11 of the current row before the grand totals
                // are recomputed.
                g1.CurrentRow.Cells[11].Value = txtTotal.Text;
                findGrandTotals();
            }
            catch (Exception exc)
            { exc.ToString(); }
        }

        /// <summary>
        /// Saves the receipt, shared by `btnOk` (new entry) and `btnEdit` (rewrite an existing
        /// entry). It checks dates and inputs, resolves ids outside the transaction, writes every
        /// record inside one `SqlTransaction`, and commits or rolls back as a unit.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            int srcId = 0, accId = 0, slNoOfJournal = 0, rentCollectionId = 0, capCollectionId = 0;
            int entries = 0, selected = 0, locationId = 1;
            string msg = "", createdId = CModule.dateTimeId(); DataGridViewRow row = null;
            bool f = true; DateTime locDate = System.DateTime.Now;
            // `CModule.dateTimeId()` returns "0" to signal a bad system date, and in that case
            // nothing is saved.
            if (createdId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            // A bill date that differs from `CModule.systemDate` needs two separate Yes answers.
            // Confirming also clears `askB4SavingIm`, so the later "Continue with Saving?" prompt
            // is skipped.
            if ((dtpDate.Value - CModule.systemDate).Days != 0)
            {
                msg = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" + dtpDate.Text.Replace("-", "/") + "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
                f = false;
                if ((MessageBox.Show(msg + "\nAre You Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) && (MessageBox.Show(msg + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    f = true;
                    askB4SavingIm = false;
                }
            }
            if (!f)
            {
                MessageBox.Show("Not Saved.  If Financial Year Change Required, See Store Settings->Main Settings->Options 3", "[Different Computer Date & Bill Date!]", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            // Fails when the Ref# is blank without Auto ticked, when no customer is chosen, or
            // when editing with a blank Ref#.
            if (((!chkAuto.Checked && txtEntryNo.Text.Trim().Equals("")) || cmbCustomer.Text.Equals("-Select One-")) || ((sender == btnEdit) && txtEntryNo.Text.Trim().Equals("")))
            {
                MessageBox.Show("Ref#/Customer Name is Missing..", "Check *Compulsory  Entries..", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            // Counts rows marked received. The count also sizes the progress bar below.
            for (int j = 0; j < g1.Rows.Count - 1; j++)
            {
                row = g1.Rows[j];
                if (row.Cells[5].Value.ToString().Equals("Y"))
                {
                    selected = selected + 1;
                }
            }
            if (selected == 0)
            {
                MessageBox.Show("No Item in the Receipt Cart..", "Empty Cart!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (askB4SavingIm && (MessageBox.Show("Continue with Saving?", "Receive Cylinder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
            {
                return;
            }
            mainPgbar.Maximum = (selected * 5) + 200;
            mainPgbar.Visible = true;
            try
            {
                // The account id is looked up by the customer's name, with single quotes doubled
                // for the SQL literal. A missing account makes `int.Parse` throw, which the catch
                // reports before anything is written.
                accId = int.Parse(DbModule.getSingleFieldT("accounts", "accId", "account='" + cmbCustomer.Text.Replace("'", "''") + "'"));
                if (sender == btnEdit)
                {
                    // When editing, the existing source id is found from the Ref#. When adding,
                    // `srcId` stays 0, which `add_edit_sources` receives.
                    srcId = int.Parse(DbModule.getSingleFieldT("cylinderReceiptMaster", "srcId", "entryNo='" + txtEntryNo.Text.Replace("'", "''") + "'"));
                }

                if ((sender == btnOk) && chkAuto.Checked)
                {
                    // With Auto ticked on a new entry, the next Ref# for the login location is
                    // fetched. A blank or "0" result stops the save.
                    txtEntryNo.Text = DbModule.getEntryNo("cylReceiptNo", DbModule.loginLocationId);
                    if (txtEntryNo.Text.Trim().Equals("") || txtEntryNo.Text.Trim().Equals("0"))
                    {
                        MessageBox.Show("Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }

                // Registry entries give the account ids used as the "other" side of the rent and
                // cap journal postings.
                rentCollectionId = int.Parse(DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='cylinderRentCollectedId'"));
                capCollectionId = int.Parse(DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='capChargesCollectedId'"));

                cmdR.CommandText = "max_slNo_on_tranDate";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                // The journal serial continues from the highest serial already used on the bill
                // date. Each debit posting below advances it by one.
                slNoOfJournal = int.Parse(cmdR.ExecuteScalar().ToString()) + 1;
                mainPgbar.Value = 90;
            }
            catch (Exception exc)
            {
                mainPgbar.Visible = false;
                MessageBox.Show(exc.Message.ToString());
                return;
            }
            SqlTransaction trans;
            // Every write from here shares `cmdW` bound to this transaction. Any exception rolls
            // all of them back together.
            trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;
            try
            {
                cmdW.CommandText = "add_edit_sources";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Ref#:" + txtEntryNo.Text.Trim();
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                // `add_edit_sources` returns the source id. It replaces `srcId` and links the
                // master, line and journal rows written next.
                srcId = int.Parse(cmdW.ExecuteScalar().ToString());
                mainPgbar.Value = 100;

                cmdW.CommandText = "add_edit_cylinderReceiptMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                // The saved amount is the grand-total header text from `findGrandTotals`, or "0"
                // when that header is empty.
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (g2.Columns[11].HeaderText.Equals("") ? "0" : g2.Columns[11].HeaderText);
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = createdId;
                cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = 3;
                // "Y" asks the procedure to add a master row, and "N" (edit) to update one.
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = ((sender == btnOk) ? "Y" : "N");
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 160;

                // Parameters are created once and then refilled by position for each received row.
                // The positions are 1 cylId, 2 slNo, 3 days, 4 rent due, 5 rent charged, 6 cap, 7
                // cap due, 8 cap charged, 9 sale source id and 10 sale serial.
                cmdW.CommandText = "add_cylinderReceiptSub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pCylId", SqlDbType.Int);
                cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                cmdW.Parameters.Add("@pDays", SqlDbType.SmallInt);
                cmdW.Parameters.Add("@pRentDue", SqlDbType.Float);
                cmdW.Parameters.Add("@pRentCharged", SqlDbType.Float);
                cmdW.Parameters.Add("@pCap", SqlDbType.Char);
                cmdW.Parameters.Add("@pCapDue", SqlDbType.Float);
                cmdW.Parameters.Add("@pCapCharged", SqlDbType.Float);
                cmdW.Parameters.Add("@pSaleSrcId", SqlDbType.Int);
                cmdW.Parameters.Add("@pSaleSlNo", SqlDbType.Int);
                cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = 1;
                for (int i = 0; i < g1.Rows.Count - 1; i++)
                {
                    row = g1.Rows[i];
                    mainPgbar.Value = Math.Min((i * 2) + 10, mainPgbar.Maximum);
                    entries++;
                    // Only rows with column 5 exactly "Y" are written. Blank cells are sent as
                    // "0", and a cap value other than "Y" is saved as "N".
                    if (row.Cells[5].Value.ToString().Equals("Y"))
                    {
                        cmdW.Parameters[1].Value = row.Cells[19].Value.ToString().Equals("") ? "0" : row.Cells[19].Value.ToString();
                        // Both the line serial and the sale serial come from column 18, which the
                        // loader fills from the purchase line's `slNo`.
                        cmdW.Parameters[2].Value = row.Cells[18].Value.ToString().Equals("") ? "0" : row.Cells[18].Value.ToString();
                        cmdW.Parameters[3].Value = row.Cells[4].Value.ToString().Equals("") ? "0" : row.Cells[4].Value.ToString();
                        cmdW.Parameters[4].Value = row.Cells[6].Value.ToString().Equals("") ? "0" : row.Cells[6].Value.ToString();
                        cmdW.Parameters[5].Value = row.Cells[7].Value.ToString().Equals("") ? "0" : row.Cells[7].Value.ToString();
                        cmdW.Parameters[6].Value = row.Cells[8].Value.ToString().Equals("Y") ? "Y" : "N";
                        cmdW.Parameters[7].Value = row.Cells[9].Value.ToString().Equals("") ? "0" : row.Cells[9].Value.ToString();
                        cmdW.Parameters[8].Value = row.Cells[10].Value.ToString().Equals("") ? "0" : row.Cells[10].Value.ToString();
                        cmdW.Parameters[9].Value = row.Cells[17].Value.ToString().Equals("") ? "0" : row.Cells[17].Value.ToString();
                        cmdW.Parameters[10].Value = row.Cells[18].Value.ToString().Equals("") ? "0" : row.Cells[18].Value.ToString();
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 120;
                    }
                }
                //Journal entries
                if (float.Parse(g2.Columns[11].HeaderText) > 0)
                {
                    // Journal postings are written only when the grand total is above zero. Rent
                    // and cap each get a pair of postings that share one serial.
                    cmdW.CommandText = "add_edit_journal";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                    cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                    cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = createdId;
                    cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;

                    //rent jrnl entry
                    msg = g2.Columns[7].HeaderText;
                    // For rent, when `accId` is above 1 a debit posting customer → `locationId` is
                    // written and the serial advanced. The posting `locationId` → rent-collection
                    // account, tagged with the customer, is always written.
                    if (float.Parse(msg) > 0)
                    {
                        if (accId > 1)
                        {//debit 
                            // The serial is advanced only inside this debit branch. The credit
                            // that follows reuses the same value.
                            cmdW.Parameters[1].Value = accId;
                            cmdW.Parameters[2].Value = locationId;
                            slNoOfJournal++;
                            cmdW.Parameters[4].Value = msg;
                            cmdW.Parameters[5].Value = slNoOfJournal;
                            cmdW.Parameters[8].Value = rentCollectionId;
                            cmdW.ExecuteNonQuery();
                        }
                        //credit entry
                        cmdW.Parameters[1].Value = locationId;
                        cmdW.Parameters[2].Value = rentCollectionId;
                        cmdW.Parameters[4].Value = msg;
                        cmdW.Parameters[5].Value = slNoOfJournal;
                        cmdW.Parameters[8].Value = accId;
                        cmdW.ExecuteNonQuery();
                    }
                    //cap charge
                    msg = g2.Columns[10].HeaderText;
                    // The cap charge is posted the same way as rent, using the header total from
                    // column 10 and the cap-collection account.
                    if (float.Parse(msg) > 0)
                    {
                        if (accId > 1)
                        {//debit 
                            cmdW.Parameters[1].Value = accId;
                            cmdW.Parameters[2].Value = locationId;
                            slNoOfJournal++;
                            cmdW.Parameters[4].Value = msg;
                            cmdW.Parameters[5].Value = slNoOfJournal;
                            cmdW.Parameters[8].Value = capCollectionId;
                            cmdW.ExecuteNonQuery();
                        }
                        //credit entry
                        cmdW.Parameters[1].Value = locationId;
                        cmdW.Parameters[2].Value = capCollectionId;
                        cmdW.Parameters[4].Value = msg;
                        cmdW.Parameters[5].Value = slNoOfJournal;
                        cmdW.Parameters[8].Value = accId;
                        cmdW.ExecuteNonQuery();
                    }
                }

                // For a new entry only, the location's stored Ref# counter is set to the Ref# just
                // used. Keeping this inside the transaction means a failed save does not consume
                // the number.
                if (sender == btnOk)
                {
                    cmdW.CommandText = "update_entryNo_on_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "cylReceiptNo";
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.ExecuteNonQuery();
                }
                trans.Commit();
                mainPgbar.Visible = false;
                MessageBox.Show("OK..");
                // After a successful save, Ok, Edit and Remove are disabled until the form is
                // reset elsewhere.
                btnOk.Enabled = false; btnEdit.Enabled = false; btnRemove.Enabled = false;
                if (sender == btnEdit)
                {
                    cmbCustomer.DropDownStyle = ComboBoxStyle.DropDownList;
                    cmbCustomer.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                // The failure is reported by inspecting the exception text. Text containing "UQ"
                // is reported as a duplicate Ref#, and "SmallDateTime" as a date-format problem.
                trans.Rollback();
                mainPgbar.Visible = false;
                if (exc.ToString().Contains("UQ"))
                {
                    MessageBox.Show("Duplicate Ref No", txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (exc.ToString().Contains("SmallDateTime"))
                {
                    MessageBox.Show("Invalid date format:ensure ShortDateFormat in Control Panel(dd/mm/yyyy)", locDate.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(exc.Message.ToString());
                }
            }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Loads into `g3` every cylinder bought by the chosen customer that has no return source
        /// yet (`rtnSrcId = 0`). Each row gets tiered rent up to `dtpDate`, with its cap charge
        /// preset and its receive flag left blank.
        /// </summary>
        private void cmbCustomer2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader rdr = null;
            DataGridViewRow row;
            int j = -1;
            string queryT = ""; float rent = 0;
            int noRent = 0, days1 = 0, days2 = 0, days3 = 0, days = 0, rows = 0;
            float rent1 = 0, rent2 = 0, rent3 = 0;
            if (!cmbCustomer2.Text.Equals("-Select One-") && formLoaded)
            {
                try
                {

                    // A first query counts the matching purchase lines so `g3` can be sized before
                    // the rows are read. A null count is turned into 0.
                    queryT = " declare @pEntries smallint; set @pEntries=(select count(cb.slNo) from purCylinderSub cb join cylinderMaster cm on cb.cylId=cm.cylId left join cylinderGrades cg on cm.gradeId=cg.gradeId left join cylinderRent cr on cg.gradeId=cr.gradeId and cr.custRent='Y' join purchaseSub pb on cb.srcId=pb.srcId and cb.slNo=pb.slNo join purchaseMaster pm on cb.srcId=pm.srcId join itemsMaster im on pb.prodId=im.prodId  where cb.rtnSrcId=0 and pm.accId=(select accId from customers where customer=@pCustomer)) if @pEntries is null set @pEntries=0 select @pEntries";
                    cmdT.CommandText = queryT;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = cmbCustomer2.Text;
                    rows = int.Parse(cmdT.ExecuteScalar().ToString());
                    // Resetting `RowCount` to 1 first drops any rows left from the previous
                    // customer.
                    g3.RowCount = 1;
                    g3.RowCount = rows + 2;
                    if (rows > 0)
                    {

                        queryT = "select cb.slNo,cm.cylNo,cg.fgrade,DATEDIFF(DAY,purchaseDate,@pDate) 'Days',0 as rent,cr.capRate, im.item,pb.quantity,pm.entryNo + '-' + convert(varchar,purchaseDate,103) 'entryNo',convert(varchar,purchaseDate,103) 'purchasedate',   cr.norent,cr.days1,cr.rent1,cr.days2,cr.rent2,cr.days3,cr.rent3,cr.capRate,cb.srcId,cb.cylId,st.fstatus,cm.statusId from purCylinderSub cb join cylinderMaster cm on cb.cylId=cm.cylId left join cylinderGrades cg on cm.gradeId=cg.gradeId join cylinderStatus st on cm.statusId=st.statusId left join cylinderRent cr on cg.gradeId=cr.gradeId and cr.custRent='Y' join purchaseSub pb on cb.srcId=pb.srcId and cb.slNo=pb.slNo join purchaseMaster pm on cb.srcId=pm.srcId join itemsMaster im on pb.prodId=im.prodId where cb.rtnSrcId=0 and pm.accId=(select accId from customers where customer=@pCustomer) order by cm.cylNo";
                        cmdT.CommandText = queryT;
                        // Only `@pDate` is added, because `@pCustomer` from the count query is
                        // still on `cmdT` and is reused by the detail query.
                        cmdT.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.Date;
                        rdr = cmdT.ExecuteReader();
                        while (rdr.Read())
                        {
                            j++;
                            rent = 0;
                            row = g3.Rows[j];
                            row.Cells[0].Value = ((j + 1).ToString());
                            row.Cells[1].Value = (rdr["cylNo"].ToString());
                            row.Cells[2].Value = (rdr["fgrade"].ToString());
                            row.Cells[3].Value = (rdr["purchaseDate"].ToString());
                            row.Cells[4].Value = (rdr["days"].ToString());
                            row.Cells[5].Value = "";
                            row.Cells[8].Value = "Y";
                            // The rent tiers come from a left-joined rate row. A cylinder with no
                            // rate row has empty tier values, so `int.Parse` throws and the catch
                            // shows the message.
                            days = int.Parse(rdr["days"].ToString());
                            noRent = int.Parse(rdr["noRent"].ToString());
                            days1 = int.Parse(rdr["days1"].ToString()); rent1 = float.Parse(rdr["rent1"].ToString());
                            days2 = int.Parse(rdr["days2"].ToString()); rent2 = float.Parse(rdr["rent2"].ToString());
                            days3 = int.Parse(rdr["days3"].ToString()); rent3 = float.Parse(rdr["rent3"].ToString());
                            // Tiered rent: the first `noRent` days are free, then up to `days1`
                            // days at `rent1`, up to `days2` days at `rent2`, and the rest at
                            // `rent3`. With 50 days, noRent 10, 15 days at 2, 10 days at 3 and
                            // rent3 5, the result is 15×2 + 10×3 + 15×5 = 135.
                            if (days > noRent)
                            {
                                days = days - noRent;
                                rent = rent1 * ((days > days1) ? days1 : days);
                                days = days - days1;
                                if (days > 0)
                                {
                                    rent = rent + rent2 * ((days > days2) ? days2 : days);
                                }
                                days = days - days2;
                                if (days > 0)
                                {
                                    rent = rent + rent3 * days;
                                }
                            }
                            // The charged rent starts equal to the rent due. The cap charge starts
                            // at the grade's cap rate, but the row total excludes it because cap
                            // is preset to "Y".
                            row.Cells[6].Value = string.Format(fmtStr, rent);
                            row.Cells[7].Value = row.Cells[6].Value.ToString();
                            row.Cells[9].Value = string.Format(fmtStr, float.Parse(rdr["capRate"].ToString())); row.Cells[10].Value = row.Cells[9].Value.ToString();
                            row.Cells[11].Value = string.Format(fmtStr, rent);
                            row.Cells[12].Value = (rdr["item"].ToString());
                            row.Cells[13].Value = (rdr["quantity"].ToString());
                            row.Cells[14].Value = (rdr["entryNo"].ToString());
                            // The hidden columns 17 to 21 keep the purchase source id, line
                            // serial, cylinder id and status, which `btnOk_Click` reads when
                            // saving.
                            row.Cells[17].Value = rdr["srcId"].ToString();
                            row.Cells[18].Value = rdr["slNo"].ToString();
                            row.Cells[19].Value = rdr["cylId"].ToString();
                            row.Cells[20].Value = rdr["fstatus"].ToString();
                            row.Cells[21].Value = rdr["statusId"].ToString();
                        }
                        rdr.Close();
                        // The grid is trimmed to the rows actually read, plus one trailing row.
                        g3.RowCount = j + 2;
                        btnOk2.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    if (rdr != null && !rdr.IsClosed) rdr.Close();
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }
    }
}
