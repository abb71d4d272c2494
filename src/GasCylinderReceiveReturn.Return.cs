/*
 * Runs the return tab of a form that sends gas cylinders back to a supplier, and also holds a few
 * handlers for the receipt tab. Grid g3 lists the cylinders. Clicking a row or moving with the
 * arrow keys copies its cells into edit boxes, and typing in those boxes writes back into that
 * row. Leaving a charge box recomputes the row total and the grand totals, which findGrandTotals2
 * stores as header texts of g4's columns. btnOk2_Click reads those header texts as the amounts to
 * post. It checks its inputs, does its lookups through cmdR, and then makes every write through
 * cmdW inside one SqlTransaction that is committed once or rolled back as a whole.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class GasCylinderReceiveReturn : Form
    {
        /// <summary>
        /// Copies the clicked g3 row into the second tab's boxes, then focuses the box for the
        /// clicked column: 5 is the return flag, 7 rent charged, 8 cap, 10 cap charged. Typing
        /// there then reaches txtReturn_KeyUp. The upper bound RowCount - 1 leaves out the grid's
        /// new-row placeholder, whose cells are null. If any cell is null, the exception is caught
        /// and ignored and the boxes stay partly filled.
        /// </summary>
        private void g3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g3.RowCount - 1)
                {
                    txtSl2.Text = g3.CurrentRow.Cells[0].Value.ToString();
                    txtCylNo2.Text = g3.CurrentRow.Cells[1].Value.ToString();
                    txtGrade2.Text = g3.CurrentRow.Cells[2].Value.ToString();
                    txtDate2.Text = g3.CurrentRow.Cells[3].Value.ToString();
                    txtDays2.Text = g3.CurrentRow.Cells[4].Value.ToString();
                    txtReturn.Text = g3.CurrentRow.Cells[5].Value.ToString();
                    txtRentDue2.Text = g3.CurrentRow.Cells[6].Value.ToString();
                    txtRentCharged2.Text = g3.CurrentRow.Cells[7].Value.ToString();
                    txtCap2.Text = g3.CurrentRow.Cells[8].Value.ToString();
                    txtCapDue2.Text = g3.CurrentRow.Cells[9].Value.ToString();
                    txtCapCharged2.Text = g3.CurrentRow.Cells[10].Value.ToString();
                    txtTotal2.Text = g3.CurrentRow.Cells[11].Value.ToString();
                    // The status comes from cell 20. Cells 17 to 19 are skipped here, but
                    // btnOk2_Click reads them as ids and serial numbers, and it reads cell 21 as
                    // the status id.
                    lblStatus2.Text = g3.CurrentRow.Cells[20].Value.ToString();

                    if (e.ColumnIndex == 5)
                        txtReturn.Focus();
                    else if (e.ColumnIndex == 7)
                        txtRentCharged2.Focus();
                    else if (e.ColumnIndex == 8)
                        txtCap2.Focus();
                    else if (e.ColumnIndex == 10)
                        txtCapCharged2.Focus();
                    
                }
            }
            catch (Exception ert) 
            { 
            }
        }

        /// <summary>
        /// Marks every data row of g3 in one pass. When the sender is btnSetReturnY2, column 5 (the
        /// return flag) is set to "Y". Any other sender sets column 8 (the cap flag) instead, so
        /// one handler serves two buttons. The grand totals are then recomputed, because both flags
        /// change what gets summed.
        /// </summary>
        private void btnSetReturnY2_Click(object sender, EventArgs e)
        {
            try
            {
               if (sender == btnSetReturnY2)
                    for (int r = 0; r < g3.RowCount - 1; r++)
                        g3.Rows[r].Cells[5].Value = "Y";
               else
                   for (int r = 0; r < g3.RowCount - 1; r++)
                       g3.Rows[r].Cells[8].Value = "Y";
                findGrandTotals2();
            }
            catch (Exception ert)
            { 
            }
        }
        /// <summary>
        /// Sums rent charged (column 7) over rows flagged "Y" in column 5. It adds cap charged
        /// (column 10) only for those rows whose column 8 is "N". The three results go into g4's
        /// header texts through fmtStr. Example: two returned rows with rent 10 and 5, where the
        /// first has cap "N" and charge 3 and the second has cap "Y" and charge 4, give 15, 3 and
        /// 18. A null or non-numeric cell throws; the catch then leaves the headers at their old
        /// values.
        /// </summary>
        private void findGrandTotals2()
        {
            float iTag1 = 0, iTag2=0;
            DataGridViewRow row = null;

            try
            {
                for (int r = 0; r < g3.RowCount - 1; r++)
                {
                    row=g3.Rows[r];
                    if (row.Cells[5].Value.ToString().Trim().Equals("Y"))
                    {
                        iTag1 += float.Parse(row.Cells[7].Value.ToString());
                        if (row.Cells[8].Value.ToString().Trim().Equals("N"))
                            iTag2 += float.Parse(row.Cells[10].Value.ToString());
                    }
                }
                // btnOk2_Click later parses these header texts as the amounts to save and post, so
                // fmtStr must produce text that float.Parse can read back.
                g4.Columns[7].HeaderText = string.Format(fmtStr, iTag1);
                g4.Columns[10].HeaderText = string.Format(fmtStr, iTag2);
                g4.Columns[11].HeaderText = string.Format(fmtStr, iTag1 + iTag2);
                
            }
            catch (Exception ert)
            {
            }
        }
        /// <summary>
        /// Shared KeyUp handler for four edit boxes. It writes the box's text into the matching
        /// cell of g3's current row on every key release, so the grid follows the typing. It does
        /// not recompute any totals; the Leave handler does that, and only for the two charge
        /// boxes.
        /// </summary>
        private void txtReturn_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtReturn)
                    g3.CurrentRow.Cells[5].Value = txtReturn.Text;
                else if (sender == txtRentCharged2)
                    g3.CurrentRow.Cells[7].Value = txtRentCharged2.Text;
                else if (sender == txtCap2)
                    g3.CurrentRow.Cells[8].Value = txtCap2.Text;
                else if (sender == txtCapCharged2)
                    g3.CurrentRow.Cells[10].Value = txtCapCharged2.Text;
            }
            catch (Exception ert) 
            {
            }
        }

        /// <summary>
        /// Runs when the rent-charged or cap-charged box loses focus. It first reformats that box
        /// through fmtStr, turning empty text into a formatted zero. It then rebuilds the row total
        /// from both charge boxes and refreshes the grand totals. Text that is not a number throws
        /// here, and the catch leaves the total unchanged.
        /// </summary>
        private void txtRentCharged2_Leave(object sender, EventArgs e)
        {
            float iTag1 = 0;
            try
            {
                if (sender == txtRentCharged2)
                {
                    if (txtRentCharged2.Text.Equals(""))
                        txtRentCharged2.Text = string.Format(fmtStr, 0);
                    else
                        txtRentCharged2.Text = string.Format(fmtStr, float.Parse(txtRentCharged2.Text));
                }
                else if (sender == txtCapCharged2)
                {
                    if (txtCapCharged2.Text.Equals(""))
                        txtCapCharged2.Text = string.Format(fmtStr, 0);
                    else
                        txtCapCharged2.Text = string.Format(fmtStr, float.Parse(txtCapCharged2.Text));
                }


                // Cap charges count only when txtCap2 is "N". Example: rent 12 and cap charged 3
                // give 15 with cap "N", but 12 with cap "Y". This matches the rule in
                // findGrandTotals2.
                iTag1 = float.Parse(txtRentCharged2.Text);
                if (txtCap2.Text.Equals("N"))
                    iTag1 += float.Parse(txtCapCharged2.Text);

                txtTotal2.Text = string.Format(fmtStr, iTag1);
                // The total is also written into cell 11 so that the grid row agrees with the edit
                // box.
                g3.CurrentRow.Cells[11].Value = txtTotal2.Text;
                findGrandTotals2();
            }
            catch (Exception ert)
            {
            }
        }
        /// <summary>
        /// Saves a new return when the sender is btnOk2 and saves an edit when it is btnEdit2.
        /// Every check and every lookup runs before the transaction begins. Inside it, the source
        /// row, the master row, the sub rows, the journal entries and the entry-number update share
        /// one commit, and any exception rolls all of them back.
        /// </summary>
        private void btnOk2_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            int h = 0,
                supAccId = 0, i = 0, j = 0,
                k = 0,
                ent1Acc = 0, ent2Acc = 0, ent4Sl = 0, traderAccId = 1;

            // A date id of "0" from CModule is taken as a bad system date and stops the save
            // before anything else runs.
            string theDateId = CModule.dateTimeId(), sql = "", fs = "";
            DataGridViewRow row = null;

            bool tOk = true;
            DateTime t1 = DateTime.Now;
            //--prch sys date check-------------------------------
            if (theDateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Compares the bill date with CModule.systemDate in whole days. Any difference needs
            // two Yes answers in a row. Passing both sets askB4SavingIm to false, which skips the
            // later "Continue with Saving?" prompt. Nothing in this method sets that field back to
            // true.
            if ((dtpDate2.Value - CModule.systemDate).Days != 0)
            {
                string ms = "Your Computer Date [" + CModule.systemDate.ToShortDateString() +
                   "] and Bill Date [" + dtpDate2.Text.Replace("-", "/")
                            + "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
                tOk = false;

                if (MessageBox.Show(ms + "\nAre You Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes &&
                    MessageBox.Show(ms + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    tOk = true;
                    askB4SavingIm = false;
                }
            }

            if (tOk == false)
            {
                MessageBox.Show("Not Saved.  If Financial Year Change Required, See Store Settings->Main Settings->Options 3", "[Different Computer Date & Bill Date!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }



            // The entry number is required when auto-numbering is off and always on an edit, and a
            // customer must be chosen.
            if (((chkAuto2.Checked == false && txtEntryNo2.Text.Trim().Equals(""))) || cmbCustomer2.Text.Equals("-Select One-") || (sender == btnEdit2 && txtEntryNo2.Text.Trim().Equals("")))
            {
                MessageBox.Show("Ref#/Supplier Name is Missing..", "Check *Compulsory  Entries..", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Every flagged row must have a status id of "1" or "6" in cell 21. The message names
            // these as empty and purchase-return cylinders. The check stops at the first row that
            // fails and reports it as S# i+1.
            for (i = 0; i < g3.Rows.Count - 1; i++)
            {
                row = g3.Rows[i];
                if (row.Cells[5].Value.ToString().Equals("Y"))
                {
                    if (!(row.Cells[21].Value.ToString().Equals("1")
                        || row.Cells[21].Value.ToString().Equals("6")))
                    {
                        sql = "Invalid Cylinder No at S#:" + (i + 1) + "  Only Empty/PurchaseReturn Cylinders are Returnable to Supplier. [READ HELP]";
                        MessageBox.Show(sql, "Cylinder Status:" + row.Cells[20].Value.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            i = 0;

            // h counts the flagged rows. A count of zero stops the save, and the count also sizes
            // the progress bar below as 5 * h + 200.
            for (i = 0; i < g3.Rows.Count - 1; i++)
            {
                row = g3.Rows[i];
                if (row.Cells[5].Value.ToString().Equals("Y"))
                    h++;
            }

            if (h == 0)
            {
                MessageBox.Show("No Item in the Return Cart..", "Empty Cart!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (askB4SavingIm == true)
                if (MessageBox.Show("Continue with Saving?", "Return Cylinder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

            mainPgbar.Maximum = 5 * h + 200;
            mainPgbar.Visible = true;
            try
            {

                // These lookups run before the transaction begins. If one fails, the save stops
                // without any database write.
                supAccId = int.Parse(DbModule.getSingleFieldT("accounts", "accId",
                    "account='" + cmbCustomer2.Text.Replace("'", "''") + "'"));
                // On an edit, k is set to the stored srcId of this entry number. On a new save, k
                // stays 0. In both cases k is passed as @pSrcId to add_edit_sources.
                if (sender == btnEdit2)
                    k = int.Parse(DbModule.getSingleFieldT("cylinderReturnMaster", "srcId", "entryNo='" + txtEntryNo2.Text.Trim().Replace("'", "''") + "'"));


                // A number is generated only for a new save with Auto ticked. An empty or "0"
                // result stops the save before any write. The counter itself is advanced only at
                // the end, inside the transaction.
                if (sender == btnOk2 && chkAuto2.Checked == true)
                {
                    txtEntryNo2.Text = DbModule.getEntryNo("cylReturnNo", DbModule.loginLocationId);
                    if (txtEntryNo2.Text.Trim().Equals("") || txtEntryNo2.Text.Trim().Equals("0"))
                    {
                        MessageBox.Show("Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }


                // Reads from registryTable the account ids used as the rent and cap accounts in
                // the journal entries below. A missing or non-numeric value throws into the catch
                // below, before any write.
                ent1Acc = int.Parse(DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='cylinderRentPaidId'"));
                ent2Acc = int.Parse(DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='capChargesPaidId'"));


                // The next journal serial is the largest serial on the bill date plus one. It is
                // read outside the transaction.
                cmdR.CommandText = "max_slNo_on_tranDate";
                cmdR.Parameters.Clear();
                // The date is sent as a long-date string for a SmallDateTime parameter, so it
                // depends on the machine's culture settings. A conversion error ends up in the
                // "SmallDateTime" branch of the final catch.
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                ent4Sl = int.Parse(cmdR.ExecuteScalar().ToString()) + 1;

                mainPgbar.Value = 90;
            }
            catch (Exception ert)
            {
                mainPgbar.Visible = false;
                MessageBox.Show(ert.Message.ToString());
                return;
            }


            // cmdW is bound to this transaction. cmdR is used only for the reads done earlier.
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;
            try
            {
                // add_edit_sources returns the srcId as a scalar. From then on k holds that value
                // and keys the master, sub and journal rows.
                cmdW.CommandText = "add_edit_sources";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = k;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Ref#:" + txtEntryNo2.Text.Trim();
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();

                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                k = int.Parse(cmdW.ExecuteScalar().ToString());

                mainPgbar.Value = 100;

                cmdW.CommandText = "add_edit_cylinderReturnMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = k;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo2.Text.Trim();
                // The amount is the grand-total header text, with an empty header sent as "0".
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (g4.Columns[11].HeaderText.Equals("") ? "0" : g4.Columns[11].HeaderText);
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = supAccId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = theDateId;
                cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = 1;
                // @pAdd is "Y" for a new save and "N" for an edit.
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == btnOk2 ? "Y" : "N");
                cmdW.ExecuteNonQuery();

                mainPgbar.Value = 160;


                // The parameters are added once, and inside the loop their values are set by
                // position, so the positions follow the order of the Add calls: 0 srcId, 1 cylId,
                // 2 slNo, 3 days, 4 rentDue, 5 rentCharged, 6 cap, 7 capDue, 8 capCharged, 9
                // purSrcId, 10 purSlNo, 11 statusId 4. Adding or moving a parameter shifts every
                // index below.
                cmdW.CommandText = "add_cylinderReturnSub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = k;
                cmdW.Parameters.Add("@pCylId", SqlDbType.Int);
                cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                cmdW.Parameters.Add("@pDays", SqlDbType.SmallInt);
                cmdW.Parameters.Add("@pRentDue", SqlDbType.Float);
                cmdW.Parameters.Add("@pRentCharged", SqlDbType.Float);
                cmdW.Parameters.Add("@pCap", SqlDbType.Char);
                cmdW.Parameters.Add("@pCapDue", SqlDbType.Float);
                cmdW.Parameters.Add("@pCapCharged", SqlDbType.Float);

                cmdW.Parameters.Add("@pPurSrcId", SqlDbType.Int);
                cmdW.Parameters.Add("@pPurSlNo", SqlDbType.Int);
                cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = 4;

                for (i = 0; i < g3.Rows.Count - 1; i++)
                {
                    row = g3.Rows[i];
                    // Math.Min keeps the progress value within Maximum, since setting it above
                    // Maximum would throw.
                    mainPgbar.Value = Math.Min(2 * i + 10, mainPgbar.Maximum);
                    j++;

                    if (row.Cells[5].Value.ToString().Equals("Y"))
                    {
                        // Blank cells are sent as "0", and the cap flag is sent as "Y" or "N"
                        // only. Cell 18 feeds both @pSlNo (index 2) and @pPurSlNo (index 10).
                        cmdW.Parameters[1].Value = (row.Cells[19].Value.ToString().Equals("") ? "0" : row.Cells[19].Value.ToString());
                        cmdW.Parameters[2].Value = (row.Cells[18].Value.ToString().Equals("") ? "0" : row.Cells[18].Value.ToString());
                        cmdW.Parameters[3].Value = (row.Cells[4].Value.ToString().Equals("") ? "0" : row.Cells[4].Value.ToString());
                        cmdW.Parameters[4].Value = (row.Cells[6].Value.ToString().Equals("") ? "0" : row.Cells[6].Value.ToString());
                        cmdW.Parameters[5].Value = (row.Cells[7].Value.ToString().Equals("") ? "0" : row.Cells[7].Value.ToString());
                        cmdW.Parameters[6].Value = (row.Cells[8].Value.ToString().Equals("Y") ? "Y" : "N");
                        cmdW.Parameters[7].Value = (row.Cells[9].Value.ToString().Equals("") ? "0" : row.Cells[9].Value.ToString());
                        cmdW.Parameters[8].Value = (row.Cells[10].Value.ToString().Equals("") ? "0" : row.Cells[10].Value.ToString());
                        cmdW.Parameters[9].Value = (row.Cells[17].Value.ToString().Equals("") ? "0" : row.Cells[17].Value.ToString());
                        cmdW.Parameters[10].Value = (row.Cells[18].Value.ToString().Equals("") ? "0" : row.Cells[18].Value.ToString());
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 120;
                    }
                }

                // Journal entries are written only when the grand total is above zero. An empty or
                // non-numeric header makes float.Parse throw, which rolls back the whole save.
                if (float.Parse(g4.Columns[11].HeaderText) > 0)
                {
                    cmdW.CommandText = "add_edit_journal";
                    cmdW.Parameters.Clear();
                    // Positions used below: 1 debit account, 2 credit account, 4 amount, 5 serial,
                    // 8 other account. The remaining parameters keep the values set here for every
                    // entry.
                    cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                    cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = k;
                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                    cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = theDateId;
                    cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;
                    fs = g4.Columns[7].HeaderText;
                    // Posts the rent total. When supAccId is above 1, a first entry debits ent1Acc
                    // and credits traderAccId (1) with the supplier as the other account, using a
                    // new serial. A second entry then debits the trader, credits the supplier and
                    // records ent1Acc as the other account, with the same serial. Example: a
                    // stored maximum of 40 makes ent4Sl 41; with supplier 57, both entries get 42.
                    // With supAccId 1, only the second entry is written, and it uses 41.
                    if (float.Parse(fs) > 0)
                    {
                        if (supAccId > 1)
                        {
                            cmdW.Parameters[1].Value = ent1Acc;
                            cmdW.Parameters[2].Value = traderAccId;
                            ent4Sl++;
                            cmdW.Parameters[4].Value = fs;
                            cmdW.Parameters[5].Value = ent4Sl;
                            cmdW.Parameters[8].Value = supAccId;
                            cmdW.ExecuteNonQuery();
                        }
                        cmdW.Parameters[1].Value = traderAccId;
                        cmdW.Parameters[2].Value = supAccId;
                        cmdW.Parameters[4].Value = fs;
                        cmdW.Parameters[5].Value = ent4Sl;
                        cmdW.Parameters[8].Value = ent1Acc;
                        cmdW.ExecuteNonQuery();
                    }
                    fs = g4.Columns[10].HeaderText;
                    // Posts the cap total in the same two-entry pattern, using ent2Acc. After a
                    // rent posting it takes the next serial, 43 in the example above.
                    if (float.Parse(fs) > 0)
                    {
                        if (supAccId > 1)
                        {
                            cmdW.Parameters[1].Value = ent2Acc;
                            cmdW.Parameters[2].Value = traderAccId;
                            ent4Sl++;
                            cmdW.Parameters[4].Value = fs;
                            cmdW.Parameters[5].Value = ent4Sl;
                            cmdW.Parameters[8].Value = supAccId;
                            cmdW.ExecuteNonQuery();
                        }
                        cmdW.Parameters[1].Value = traderAccId;
                        cmdW.Parameters[2].Value = supAccId;
                        cmdW.Parameters[4].Value = fs;
                        cmdW.Parameters[5].Value = ent4Sl;
                        cmdW.Parameters[8].Value = ent2Acc;
                        cmdW.ExecuteNonQuery();
                    }
                }


                // Only a new save advances the stored return-number counter. Because this runs
                // inside the transaction, a rollback undoes it along with the records.
                if (sender == btnOk2)
                {
                    cmdW.CommandText = "update_entryNo_on_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "cylReturnNo";
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo2.Text.Trim();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.ExecuteNonQuery();
                }


                // After the commit, the save, edit and remove buttons are disabled, so the same
                // cart cannot be written a second time from this screen.
                trans.Commit();

                mainPgbar.Visible = false;
                MessageBox.Show("OK..");
                btnOk2.Enabled = false;
                btnEdit2.Enabled = false;
                btnRemove2.Enabled = false;
            }
            catch (Exception ert)
            {
                // After the rollback, the message is chosen from the exception text. Text
                // containing "UQ" is shown as a duplicate ref number, text containing
                // "SmallDateTime" as a date-format problem with the start time t1 as the caption,
                // and anything else as the plain message.
                trans.Rollback();
                mainPgbar.Visible = false;

                if (ert.ToString().Contains("UQ"))
                    MessageBox.Show("Duplicate Ref No", txtEntryNo2.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (ert.ToString().Contains("SmallDateTime"))
                    MessageBox.Show("Invalid date format:ensure ShortDateFormat in Control Panel(dd/mm/yyyy)", t1.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ert.Message.ToString());
            }
            mainPgbar.Visible = false;
        }


     
        
        private void cmbSuppliertype_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
            SqlDataReader dr=null;
            cmbCustomer2.Items.Clear();
                try
            {
                cmdR.CommandText = "get_customer_list_on_category_specific";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCustomerType.Text.ToUpper();
                cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = "S";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbCustomer2.Items.Add(dr["customer"].ToString());
                }
                dr.Close();
                cmbCustomer2.Items.Add("CASH");


                if (cmbCustomer2.Items.Count == 2)
                    cmbCustomer2.SelectedIndex = 0;
                else
                    cmbCustomer2.Text = "CASH";
            }
            catch (Exception ert)
            {               
            }
            }  
        }
        /// <summary>
        /// After an Up or Down key, the current cell is assigned again and the g1 click handler is
        /// replayed with its position, so the detail fields follow keyboard moves as they follow
        /// mouse clicks.
        /// </summary>
        private void g1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
                {
                    g1.CurrentCell = g1.Rows[g1.CurrentCell.RowIndex].Cells[g1.CurrentCell.ColumnIndex];
                    g1_CellClick(sender, new DataGridViewCellEventArgs(g1.CurrentCell.ColumnIndex, g1.CurrentCell.RowIndex));
                }
            }
            catch (Exception wer) { }
        }
 
        
        /// <summary>
        /// Does the same for g3 and replays g3_CellClick, so the return edit boxes track the row
        /// reached with the arrow keys.
        /// </summary>
        private void g3_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
                {
                    g3.CurrentCell = g3.Rows[g3.CurrentCell.RowIndex].Cells[g3.CurrentCell.ColumnIndex];
                    g3_CellClick(sender, new DataGridViewCellEventArgs(g3.CurrentCell.ColumnIndex, g3.CurrentCell.RowIndex));
                }
            }
            catch (Exception wer) { }
        }

       

      

        
        /// <summary>
        /// Shows the usage steps for the return tab and lists which cylinder statuses may be
        /// returned.
        /// </summary>
        private void btnHelp2_Click(object sender, EventArgs e)
        {
            string ms = "1.  How to Return?  Select Supplier Name, type Y against Returning Cylinder, finnally Click OK.\n\n" +
                        "2. Edit Return.  Type Ref No, Click Search, make changes, finally click Edit\n\n" +
                        "3. Remove Return.  Type Ref No, Click Search, finally click Remove.\n\n\n" +
                        "[RETURNABLE CYLINDER]  See Cylinder Status\n\n" +
                        "[Empty In Godown], [P/R In Godown] are only eligible to Return.\n\n" +
                        "for [Fill Damage], [S/R In Godown] are to be done [Purchase Returns] before Returning, to adjust Stock correctly";

            MessageBox.Show(ms, "[Help?]");
        }



        /// <summary>
        /// Loads a saved receipt into g1 by its entry number. This runs only once the form is
        /// loaded and a customer is chosen. srcId stays "0" when no master row is found, and
        /// nothing more is then loaded. The customer combo is made editable and locked, and
        /// formLoaded is cleared around the text assignment so that handlers guarded by that flag
        /// skip the change.
        /// </summary>
        private void btnEntryNo_Click(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            DataGridViewRow row;
            int i = -1, rc = 0;
            string srcId = "0";
            if (!cmbCustomer.Text.Equals("-Select One-") && formLoaded)
            {
                try
                {
                    cmdR.CommandText = "get_cylinderReceiptMaster_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        srcId = dr["srcId"].ToString();
                        dtpDate.Text = dr["date"].ToString();
                        cmbCustomer.DropDownStyle = ComboBoxStyle.DropDown;
                        cmbCustomer.Enabled = false;
                        formLoaded = false;
                        cmbCustomer.Text = dr["customer"].ToString();
                        formLoaded = true;
                    }
                    dr.Close();

                    if (!srcId.Equals("0"))
                    {
                        g1.RowCount = 1;
                        cmdR.CommandText = "get_cylinderReceiptsub_on_srcId_count";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        rc = int.Parse(cmdR.ExecuteScalar().ToString());

                        // rc + 2 rows are allotted first. After the read, the count is trimmed to
                        // the rows actually filled plus the placeholder. Example: rc 3 gives 5
                        // rows; reading 3 rows leaves i at 2, so the count becomes 4.
                        g1.RowCount = rc + 2;
                        if (rc > 0)
                        {
                            // Reuses the @pSrcId parameter left on cmdR by the count call.
                            cmdR.CommandText = "get_cylinderReceiptsub_on_srcId";
                            dr = cmdR.ExecuteReader();
                            while (dr.Read())
                            {
                                i++;
                                row = g1.Rows[i];
                                row.Cells[0].Value = (i + 1).ToString();
                                row.Cells[1].Value = dr["cylNo"].ToString();
                                row.Cells[2].Value = dr["fgrade"].ToString();
                                row.Cells[3].Value = dr["salesDate"].ToString();
                                row.Cells[4].Value = dr["days"].ToString();
                                // Every loaded row is marked as included.
                                row.Cells[5].Value = "Y";
                                row.Cells[8].Value = dr["cap"].ToString();


                                int supDays = int.Parse(dr["days"].ToString());
                                row.Cells[6].Value = string.Format(fmtStr, float.Parse(dr["rentDue"].ToString()));
                                row.Cells[7].Value = string.Format(fmtStr, float.Parse(dr["rentCharged"].ToString()));

                                row.Cells[9].Value = string.Format(fmtStr, float.Parse(dr["capDue"].ToString()));
                                row.Cells[10].Value = string.Format(fmtStr, float.Parse(dr["capCharged"].ToString()));
                                // The row total here always adds cap charged, whatever the cap
                                // flag says, whereas txtRentCharged2_Leave adds it only when the
                                // flag is "N".
                                row.Cells[11].Value = string.Format(fmtStr, float.Parse(row.Cells[7].Value.ToString()) + float.Parse(row.Cells[10].Value.ToString()));


                                row.Cells[12].Value = dr["item"].ToString();
                                row.Cells[13].Value = dr["quantity"].ToString();
                                row.Cells[14].Value = dr["entryNo"].ToString();

                                row.Cells[17].Value = dr["srcId"].ToString();
                                row.Cells[18].Value = dr["slNo"].ToString();
                                row.Cells[19].Value = dr["cylId"].ToString();
                                row.Cells[20].Value = dr["fstatus"].ToString();
                                row.Cells[21].Value = dr["statusId"].ToString();
                            }
                            dr.Close();
                            g1.RowCount = i + 2;
                            findGrandTotals();

                            // Puts the tab into edit mode: OK is disabled, and Edit and Remove are
                            // enabled.
                            btnOk.Enabled = false;
                            btnEdit.Enabled = true;
                            btnRemove.Enabled = true;
                        }
                    }
                }
                catch (Exception ert) { if (dr != null && !dr.IsClosed) dr.Close(); }
            }
        }
        private void btnEntryNo2_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Shows the usage steps for the receipt tab.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            string ms = "1. How to Receive?  Select Customer Name, type Y against Receiving Cylinder, finnally Click OK.\n\n" +
                        "2. Edit.  Type Ref No, Click Search, make changes, finally click Edit\n\n" +
                        "3. Remove.  Type Ref No, Click Search, finally click Remove.\n\n\n" ;
                        

            MessageBox.Show(ms, "[Help?]");
        }
        
        
        /// <summary>
        /// After two confirmations, deletes the receipt with this entry number by calling
        /// delete_cylinderReceiptMaster with status id 3 inside a transaction. On failure it rolls
        /// back and shows the error message.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Delete Cylinder Receipt [ECR I]?", "Ref No :" + txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", "Ref No :" + txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SqlTransaction trans = DbModule.con.BeginTransaction();
                    cmdW.Transaction = trans;
                    try
                    {
                        cmdW.CommandText = "delete_cylinderReceiptMaster";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = 3;
                        cmdW.ExecuteNonQuery();

                        trans.Commit();
                        MessageBox.Show("OK, Deleted..");
                    }
                    catch (Exception ert)
                    {
                        trans.Rollback();
                        MessageBox.Show(ert.Message.ToString());
                    }
                }
            }
        }
        
        
        /// <summary>
        /// Does the same for a return entry, calling delete_cylinderReturnMaster with status id 1.
        /// </summary>
        private void btnRemove2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Delete Cylinder Return [ECR II]?", "Ref No :" + txtEntryNo2.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", "Ref No :" + txtEntryNo2.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SqlTransaction trans = DbModule.con.BeginTransaction();
                    cmdW.Transaction = trans;
                    try
                    {
                        cmdW.CommandText = "delete_cylinderReturnMaster";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo2.Text.Trim();
                        cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = 1;
                        cmdW.ExecuteNonQuery();

                        trans.Commit();
                        MessageBox.Show("OK, Deleted..");
                    }
                    catch (Exception ert)
                    {
                        trans.Rollback();
                        MessageBox.Show(ert.Message.ToString());
                    }
                }
            }
        }

    }
}
