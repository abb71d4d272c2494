/*
 * Loads, edits and reverses a patient's billing records, and builds a patient statement. fillList
 * reads a year of charge entries into g2 and adds a red grand-total row. A cell click on g2 copies
 * a row into the edit boxes and stores its id in clickedId. btnRemove1_Click later uses that id to
 * delete the entry and refill the rows. btnRemove_Click reverses a payment or discharge in one
 * transaction, and btnSearch3_Click sums a patient's charges and credits into totals. All of them
 * share the form's commands cmdR, cmdW and cmdT, DbModule.con and the number format fmtStr.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Threading; using System.Configuration;

namespace Welsaren
{
    public partial class BillPreperation : Form
    {
        /// <summary>
        /// Writes each row as: column 0 serial, 1 date, 2 particulars, 3 amount, 4 discount, 5
        /// cAmount, 6 typeId, 7 balance, 8 drId. Amount, discount and cAmount are added up in the
        /// same pass.
        /// </summary>
        private void fillList(string patientId)
        { 

            string bal = "0";

            // Rows are written by index into these preallocated rows, then trimmed to the real
            // count below. A longer list adds a row for each entry past them.
            g2.Rows.Clear();
            g2.RowCount = 100; 
            SqlDataReader dr = null;
            DataGridViewRow gr;
            float amt = 0;
            float disc = 0;
            float cAmt = 0;
            // Any failure, such as an amount that does not parse, stops filling and leaves the
            // rows already written. The error is shown.
            try
            {

                cmdR.CommandText = "get_Demand_Details_on_after_givenDate";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                // The cut-off is one year before today, so only entries from that day on are
                // returned.
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = DateTime.Today.AddYears(-1).ToString("dd-MM-yyyy");
                dr = cmdR.ExecuteReader();
                // Starts at -1 so that the first Read makes it 0, the first row index.
                int i = -1;
                while (dr.Read())
                {
                    i++;
                    // Keeps at least one row past the current index. At i = 99 with 100 rows,
                    // RowCount becomes 101.
                    if (i >= g2.RowCount - 1) g2.RowCount = i + 2;
                    gr = g2.Rows[i];
                    gr.Cells[0].Value = i + 1;
                    gr.Cells[2].Value = dr["particulars"].ToString();
                    gr.Cells[1].Value = dr["demandDate"].ToString();
                    gr.Cells[3].Value = dr["amount"].ToString();
                    gr.Cells[4].Value = dr["discount"].ToString();
                    gr.Cells[5].Value = dr["cAmount"].ToString();
                    gr.Cells[6].Value = dr["typeId"].ToString();  
                    // The per-row balance is amount minus discount minus cAmount, so 500, 50 and 20
                    // give 430.
                    bal = (
                        float.Parse(gr.Cells[3].Value.ToString())
                             - float.Parse(gr.Cells[4].Value.ToString())
                             - float.Parse(gr.Cells[5].Value.ToString())).ToString();
                    gr.Cells[7].Value = bal;
                    gr.Cells[8].Value = dr["drId"].ToString();

                    // The totals parse the cell strings again rather than the reader values, so
                    // they match what is shown.
                    amt += float.Parse(gr.Cells[3].Value.ToString());
                    disc += float.Parse(gr.Cells[4].Value.ToString());
                    cAmt += float.Parse(gr.Cells[5].Value.ToString());
                }
                dr.Close();
                // Trims to the rows used. With three entries i is 2, so 5 rows remain and the
                // total goes in row 3. With no entries i is -1, 2 rows remain, and row 0 becomes
                // an all-zero total.
                g2.RowCount = i + 3;

                // Moves to the first row after the data rows, which holds the grand total.
                i++;
                g2.Rows[i].MinimumHeight = 30;
                g2.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                g2.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9, FontStyle.Bold);
                gr = g2.Rows[i];
                gr.Cells[2].Value = "GRAND TOTAL";
                gr.Cells[3].Value = string.Format(fmtStr, amt);
                gr.Cells[4].Value = string.Format(fmtStr, disc);
                gr.Cells[5].Value = string.Format(fmtStr, cAmt);
                // The grand balance equals the sum of the per-row balances. Totals of 1000, 100
                // and 50 give 850.
                gr.Cells[7].Value = string.Format(fmtStr, amt - (disc + cAmt));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Closes the reader when an exception skipped the Close inside the try.
                if (dr != null && !dr.IsClosed)
                    dr.Close();
            }
        }
        /// <summary>
        /// Reverses a receipt (pageType other than 3) or a discharge (pageType 3). It first
        /// validates the inputs and resolves the patient, admission and receipt ids. It then asks
        /// twice for confirmation and runs all writes in one transaction on cmdW.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            int pIntPatient = 0;
            int pIntIp = 0;
            int pIntPtIdInCr = 0;
            int pIntCrId = 0;
            float pFlt = 0;

            SqlDataReader dr = null;
            bool confYes = false;
            string confStr = "";

            // Used as the prefix of the particulars text written to the collection register.
            string txtTypeCaption = (pageType == 3) ? "Discharge" : "Payment";
            string discFix="";

            // The method does nothing while the patient number is empty.
            if (!txtPatientNo.Text.Equals(""))
            {

                // A receipt number is required unless this is a discharge. A discharge without one
                // goes on only after two Yes answers.
                if (txtEntryNo.Text == "" && pageType != 3)
                {
                    MessageBox.Show("Receipt No?");
                    return;
                }
                else if (txtEntryNo.Text == "" && pageType == 3)
                {
                    confStr = "No amount paid at discharge time?. If paid, type in the Receipt No, else amount will not be credited..";

                    if (pageType == 3 && MessageBox.Show(confStr,
                      txtPatientNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                      == DialogResult.Yes)
                    {
                        if (MessageBox.Show("Contine, Are you sure?",
                        txtPatientNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.Yes)
                        {
                            confYes = true;
                        }
                    }
                    if (!confYes)
                        return;
                }

                // Any payment mode other than CASH also needs a transaction number.
                if (cmbPaymentMode.Text != "CASH" && txtTransactionNo.Text == "")
                {
                    MessageBox.Show("Transaction No?");
                    return;
                }
                try
                {
                    // Lookup failures are caught and ignored. Any id not found stays 0, and the
                    // check after the lookups rejects the entry.
                    try
                    {
                        // For pageType other than 1, the number is looked up in ipRegister as an
                        // ipNo. The patient id is read only when lblPatient holds more than two
                        // characters. discFix keeps admittedTime for the status reset further
                        // down.
                        if (pageType != 1)
                        {
                            if (lblPatient.Text.Length > 2)
                            {
                                // Single quotes are doubled before the text is placed inside the
                                // quoted where clause.
                                pIntPatient = int.Parse(DbModule.getSingleFieldT("ipRegister", "patientId", "ipNo='" + txtPatientNo.Text.Trim().Replace("'", "''") + "'"));
                            }
                            discFix = DbModule.getSingleFieldT("ipRegister", "admittedTime", "ipNo='" + txtPatientNo.Text.Trim().Replace("'", "''") + "'");
                            pIntIp = int.Parse(DbModule.getSingleFieldT("ipRegister", "ipId", "ipNo='" + txtPatientNo.Text.Trim().Replace("'", "''") + "'"));
                        }

                        else
                        {
                            // For pageType 1, the number is looked up in the patients table
                            // instead, and no admission id is read.
                            if (lblPatient.Text.Length > 2)
                            {
                                pIntPatient = int.Parse(DbModule.getSingleFieldT("patients", "patientId", "patientNo='" + txtPatientNo.Text.Trim().Replace("'", "''") + "'"));
                            }
                        }

                        // Reads the patient and collection-register row that own this receipt
                        // number, so they can be checked against the patient found above.
                        if (!txtEntryNo.Text.Trim().Equals(""))
                        {
                            cmdR.CommandText = "get_PaymentDetails_Collectionregister_on_entryNo_typeId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                            dr = cmdR.ExecuteReader();
                            if (dr.Read())
                            {
                                pIntPtIdInCr = int.Parse(dr["patientId"].ToString());
                                pIntCrId = int.Parse(dr["crId"].ToString());
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                finally
                {
                    if (dr != null)
                        dr.Close();
                }

                // Rejects the entry when the patient was not found, when no receipt row was found,
                // or when the receipt belongs to another patient.
                if (pIntPatient == 0 || (!txtEntryNo.Text.Trim().Equals("") && pIntPtIdInCr != pIntPatient) || pIntPtIdInCr == 0)
                {
                    MessageBox.Show(
                "Invalid Patient No/Receipt No..",
                "[Incorrect Entry!]",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                confYes = false;
                confStr = (pageType != 3) ? "Remove Payment Entry?" : "Remove Discharge Entry?";
                if (MessageBox.Show(confStr,
                    txtPatientNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes)
                {
                    if (MessageBox.Show("Are you sure?",
                    txtPatientNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes)
                    {
                        confYes = true;
                    }
                }
                if (!confYes)
                    return;

                // Every cmdW write below runs in this transaction. It is committed only after all
                // of them succeed and rolled back on any exception.
                SqlTransaction tns = DbModule.con.BeginTransaction();
                cmdW.Transaction = tns;
                try
                {
                    // Rewrites the collection-register row with amount 0. ExecuteScalar returns an
                    // id that replaces pIntCrId.
                    cmdW.CommandText = "manage_collectionRegister_on_update_data";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pcrId", SqlDbType.Int).Value = pIntCrId;
                    cmdW.Parameters.Add("@pCollectionDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = pIntPatient;
                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = 0;
                    cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = txtTypeCaption + " No:" + txtEntryNo.Text.Trim();
                    cmdW.Parameters.Add("@pPaymentModeId", SqlDbType.SmallInt).Value = (int)paymentModes.cash;
                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.billPage;
                    pIntCrId = int.Parse(cmdW.ExecuteScalar().ToString());

                    // Removes the non-cash payment record tied to the receipt number.
                    if (!txtEntryNo.Text.Trim().Equals(""))
                    {
                        cmdW.CommandText = "delete_nonCashPayment_EntryNo";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        cmdW.ExecuteNonQuery();
                    }

                    // For pageType 2, the admission balance is restored by adding back oldPaid. A
                    // shown balance of 300 and oldPaid of 200 write 500.
                    if (pageType == 2)
                    {
                        pFlt = (float.Parse(lblBalance.Text) + oldPaid);

                        cmdW.CommandText = "update_ipRegister_balance";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pIpId", SqlDbType.Int).Value = pIntIp;
                        cmdW.Parameters.Add("@pBalance", SqlDbType.Float).Value = pFlt;
                        cmdW.ExecuteNonQuery();

                    }
                    // For a discharge, the patient goes back to admitted status. The status date
                    // comes from lblDoctor's text and the time from discFix, and then the
                    // discharge rows for the admission are deleted.
                    if (pageType == 3)
                    {
                        cmdW.CommandText = "update_Patients_on_admission_discharge_reRegister";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = pIntPatient;
                        cmdW.Parameters.Add("@pStatusId", SqlDbType.Int).Value = PatientStatus.admitted;
                        cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = lblDoctor.Text;
                        cmdW.Parameters.Add("@pStatusTime", SqlDbType.VarChar, 5).Value = int.Parse(discFix);
                        cmdW.Parameters.Add("@pPatientType", SqlDbType.Char, 1).Value = "I";
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pPatientNo", SqlDbType.VarChar, 25).Value = "";
                        cmdW.Parameters.Add("@pDrId", SqlDbType.Int).Value = 0; 
                        cmdW.ExecuteNonQuery();

                        cmdW.CommandText = "delete_discharges";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pIpId", SqlDbType.Int).Value = pIntIp;
                        cmdW.ExecuteNonQuery();
                    }
                    string infoStr = (pageType == 3) ? "Removed,  Immediately Reallot Room to the Patient!" : "Removed";
                    // Commits before the message and the refresh, so showItems reads the committed
                    // data.
                    tns.Commit();
                    MessageBox.Show(infoStr, "[Help?]");
                    clearControls(false, true, true, false);
                    showItems(pIntPatient, 10000);
                }
                catch (Exception ex)
                {
                    tns.Rollback();
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Puts the buttons in add mode first. They switch to edit mode only when the clicked row
        /// qualifies and all its cells are read without an exception.
        /// </summary>
        private void g4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            btnAdd1.Enabled = true;
            btnEdit1.Enabled = false;
            btnRemove1.Enabled = false;

            try
            {
                // Only rows before the last row whose typeId (cell 6) equals md are editable. The
                // grand-total row has no value in cell 6, so reading it throws, and the catch
                // leaves add mode in place.
                if ((e.RowIndex >= 0) && (e.RowIndex < g2.RowCount - 1) && (int.Parse(g2.CurrentRow.Cells[6].Value.ToString()) == md))
                {
                    // Stores the row's drId for btnRemove1_Click. It stays set until another row
                    // passes this check.
                    clickedId = int.Parse(g2.CurrentRow.Cells[8].Value.ToString());
                    // An empty cell leaves the edit box with its earlier text.
                    if (!g2.CurrentRow.Cells[0].Value.ToString().Equals(""))
                    {
                        txtSlno.Text = g2.CurrentRow.Cells[0].Value.ToString();
                    }
                    if (!g2.CurrentRow.Cells[2].Value.ToString().Equals(""))
                    {
                        txtParticulars.Text = g2.CurrentRow.Cells[2].Value.ToString();
                    }
                    if (!g2.CurrentRow.Cells[1].Value.ToString().Equals(""))
                    {
                        dtpDate1.Text = g2.CurrentRow.Cells[1].Value.ToString();
                    }
                    if (!g2.CurrentRow.Cells[3].Value.ToString().Equals(""))
                    {
                        txtAmount1.Text = g2.CurrentRow.Cells[3].Value.ToString();
                    }
                    if (!g2.CurrentRow.Cells[4].Value.ToString().Equals(""))
                    {
                        txtDiscount1.Text = g2.CurrentRow.Cells[4].Value.ToString();
                    }
                    if (!g2.CurrentRow.Cells[5].Value.ToString().Equals(""))
                    {
                        txtInsurance.Text = g2.CurrentRow.Cells[5].Value.ToString();
                    }
                    if (!g2.CurrentRow.Cells[7].Value.ToString().Equals(""))
                    {
                        txtBalance.Text = g2.CurrentRow.Cells[7].Value.ToString();
                    }

                    btnAdd1.Enabled = false;
                    btnEdit1.Enabled = true;
                    btnRemove1.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resolves the typed patient number to a patient id, shows the patient name, and refills
        /// the rows through fillList. Any exception ends the search silently.
        /// </summary>
        private void btnSearchPatientNo1_Click(object sender, EventArgs e)
        {
            string ptNo = "0";
            SqlDataReader dr = null;
            if (!txtPatientNo1.Text.Equals(""))
            {
                try
                {
                    // Quotes are doubled before the number is embedded in the where clause.
                    ptNo = DbModule.getSingleFieldT("patients", "patientId", "patientNo='" + txtPatientNo1.Text.Replace("'", "''") + "'");
                    //GENERAL PATIENTS
                    cmdR.CommandText = "select_patientDetails_on_patientId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.VarChar, 10).Value = ptNo;
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        lblPatientName.Text = dr["patient"].ToString(); 
                    }
                    dr.Close();

                    fillList(ptNo);

                    // After a new patient is loaded, the edit buttons start in add mode.
                    btnAdd1.Enabled = true;
                    btnEdit1.Enabled = false;
                    btnRemove1.Enabled = false;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// One handler serves four boxes. It lets through digits, backspace (character code 8) and
        /// a single '.'. With '12.' already typed, another '.' is dropped.
        /// </summary>
        private void txtAmount1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtAmount1)
                {
                    // Any other key is swallowed by setting Handled.
                    if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtAmount1.Text.Contains(".") && (Convert.ToString(e.KeyChar) == "."))
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtDiscount1)
                {
                    if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtDiscount1.Text.Contains(".") && (Convert.ToString(e.KeyChar) == "."))
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtInsurance)
                {
                    if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtInsurance.Text.Contains(".") && (Convert.ToString(e.KeyChar) == "."))
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtBalance)
                {
                    if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtBalance.Text.Contains(".") && (Convert.ToString(e.KeyChar) == "."))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears a box whose value parses to 0, so typing starts from empty. Text that doesn't
        /// parse throws, and the catch leaves it as it is.
        /// </summary>
        private void txtAmount1_Enter(object sender, EventArgs e)
        {
            try
            {
                if ((sender == txtAmount1) && (float.Parse(txtAmount1.Text) == 0))
                {
                    txtAmount1.Text = "";
                }
                if ((sender == txtDiscount1) && (float.Parse(txtDiscount1.Text) == 0))
                {
                    txtDiscount1.Text = "";
                }
                if ((sender == txtInsurance) && (float.Parse(txtInsurance.Text) == 0))
                {
                    txtInsurance.Text = "";
                }
                if ((sender == txtBalance) && (float.Parse(txtBalance.Text) == 0))
                {
                    txtBalance.Text = "";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reformats the box with fmtStr when it loses focus. Empty text becomes a formatted 0, and
        /// with '{0:0.00}' the text '12.5' becomes '12.50'. Text that doesn't parse is left as
        /// typed.
        /// </summary>
        private void txtAmount1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender.Equals(txtAmount1))
                {
                    if (txtAmount1.Text.Equals(""))
                    {
                        txtAmount1.Text = string.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtAmount1.Text = string.Format(fmtStr, float.Parse(txtAmount1.Text));
                    }
                }
                if (sender.Equals(txtDiscount1))
                {
                    if (txtDiscount1.Text.Equals(""))
                    {
                        txtDiscount1.Text = string.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtDiscount1.Text = string.Format(fmtStr, float.Parse(txtDiscount1.Text));
                    }
                }
                if (sender.Equals(txtInsurance))
                {
                    if (txtInsurance.Text.Equals(""))
                    {
                        txtInsurance.Text = string.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtInsurance.Text = string.Format(fmtStr, float.Parse(txtInsurance.Text));
                    }
                }
                if (sender.Equals(txtBalance))
                {
                    if (txtBalance.Text.Equals(""))
                    {
                        txtBalance.Text = string.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtBalance.Text = string.Format(fmtStr, float.Parse(txtBalance.Text));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes the entry picked by a cell click. It needs a patient number and a clickedId
        /// other than 0, then asks for confirmation twice.
        /// </summary>
        private void btnRemove1_Click(object sender, EventArgs e)
        {
            string ptNo = "0";
            if (txtPatientNo1.Text.Equals(""))
            {
                return;
            }
            if (clickedId == 0)
            {
                return;
            }

            try
            {
                ptNo = DbModule.getSingleFieldT("patients", "patientId", "patientNo='" + txtPatientNo1.Text.Replace("'", "''") + "'");
                if ((MessageBox.Show("Delete Bill Details?", "Bill",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question)) == DialogResult.Yes)
                {
                    if ((MessageBox.Show("Are you sure?", "Bill",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question)) == DialogResult.Yes)
                    {
                        // Runs on cmdR outside any transaction. It then refills the rows for the
                        // same patient so the deleted entry disappears.
                        cmdR.CommandText = "delete_demandRegister_on_drId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pDrId", SqlDbType.Int).Value = clickedId;
                        cmdR.ExecuteNonQuery();

                        fillList(ptNo);
                        txtAmount1.Text = "";
                        txtAmount1.Text = "";
                        txtDiscount.Text = "";
                        txtInsurance.Text = "";
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps the balance box equal to amount minus discount plus insurance. Values 1000, 100
        /// and 50 give 850.00 with '{0:0.00}'. If any box does not parse, for example one emptied
        /// on entry, the balance keeps its old text.
        /// </summary>
        private void txtAmount1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtBalance.Text = string.Format(fmtStr, float.Parse(txtAmount1.Text) - (float.Parse(txtDiscount1.Text) + float.Parse(txtInsurance.Text)));
            }
            catch (Exception)
            {
            }
        }
        private void btnHelp1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Looks a patient up by patient number or mobile number and shows details and any current
        /// room. It then loads the statement rows into g3, with totals shown as headers of g32.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            string aTitle = "";
            string oldMainHead = "";
            string mPatientId = "0";

            lblGuestDetails3.Text = "";
            lblCheckedIn3.Text = "";
            btnDosPrintBill3.Tag = "";
            SqlDataAdapter dA = new SqlDataAdapter();
            DataSet dtaSet = new DataSet();
            DataGridViewRow gr = null;
            float pTotalCharges = 0;
            float pTotalDiscount = 0;
            float pTotalInsurance = 0;
            float pTotalCredited = 0;
            SqlDataReader dr = null;

            // Any exception ends the work inside this try silently. The button updates after the
            // catch still run.
            try
            {
                // The patient query runs only for the btnSearch3 sender with a non-empty number.
                // Otherwise mPatientId stays '0' and no statement is loaded.
                if (sender == btnSearch3 && !txtGuestNo3.Text.Equals(""))
                {
                    // One parameter is matched against both patientNo and mobileNo. The LEFT join
                    // returns the patient even without an unvacated bed, with a null ipId and
                    // room.
                    aTitle = "declare @pPatientId int;set @pPatientId=(select patientId from patients where patientNo=@pGuestNo OR mobileNo=@pGuestNo) "
                        + "select patientid,patientNo,patient,fstatus,datediff(year,p.dob,current_timestamp) 'age',sex,guardian, adress,remarks,mobileNo,vacant,br.* "
                            + "from patients p join patientStatus st on p.statusId=st.statusId "
                            + "LEFT join(select ipId,convert(varchar,fromdate,103) + ' at ' + convert(varchar,fromtime)+ ' Hours' 'fromdate',r.roomNo from bedregister br  "
                                        + "join beds b on br.bedId=b.bedId "
                                        + "join rooms r on b.roomId=r.roomId where vacated='N')br on p.ipId=br.ipId WHErE patientid=@pPatientId";
                    

                    cmdT.CommandText = aTitle;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pGuestNo", SqlDbType.VarChar).Value = txtGuestNo3.Text.Trim();
                    dr = cmdT.ExecuteReader();
                    if (dr.Read())
                    {
                        mPatientId = dr["patientId"].ToString();
                        lblGuestDetails3.Tag = dr["patient"].ToString();
                        // Builds a three-line label: number and name, then address and mobile,
                        // then remarks.
                        aTitle = dr["patientNo"].ToString() + "," + dr["patient"].ToString() + "\nAddress:" + dr["adress"].ToString() + ",Mob:" + dr["mobileNo"].ToString() + "\nRemarks:" + dr["remarks"].ToString();
                        
                        lblGuestDetails3.Text = aTitle;
                        lblStatus3.Text = dr["fstatus"].ToString();
                        btnSearch3.Tag = mPatientId;


                        // Room, check-in text, the statement start date and the print tag are set
                        // only when the patient holds a bed not yet vacated.
                        if (dr["ipId"] != DBNull.Value)
                        {
                            txtGuestNo3.Tag = dr["ipId"].ToString();
                            lblCheckedIn3.Text = "[Checked in:" + dr["fromdate"].ToString() + " Now in Room#:" + dr["roomNo"].ToString() + "]";
                            dtpEntriesFrom3.Text = dr["fromdate"].ToString().Substring(0, md);
                            //PRINTING BUTTON TOOLTIP
                            btnDosPrintBill3.Tag = dr["patientNo"].ToString() + "," + dr["patient"].ToString() + " Room No:" + dr["roomNo"].ToString();
                        }
                    }
                    dr.Close();
                }
                if (!mPatientId.Equals("0"))
                {
                    cmdR.CommandText = "get_demand_Collection_Details_on_after_givenDate"; 
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = mPatientId;
                    cmdR.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime).Value = dtpEntriesFrom3.Value.ToLongDateString();
                    // Passes 2 when fmtStr is '{0:0.00}' and 3 for any other format.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                    dA.SelectCommand = cmdR;
                    dA.Fill(dtaSet);
                    g3.DataSource = dtaSet.Tables[0];

                    int i = 0;
                    // Stops before the last row and renumbers the rows from 1.
                    for (i = 0; i <= g3.RowCount - 2; i++)
                    {
                        gr = g3.Rows[i];
                        gr.Cells[0].Value = (i + 1).ToString();
                        // Blanks a row's date when it equals oldMainHead. oldMainHead is taken
                        // from the cell after this step at the end of each pass.
                        gr.Cells[1].Value = (oldMainHead.Equals(gr.Cells[1].Value.ToString())) ? "" : gr.Cells[1].Value.ToString();

                        // Rows whose particulars contain '*' count as credits. All other rows
                        // count as charges, and discount and insurance are summed over every row.
                        if (!gr.Cells[2].Value.ToString().Contains("*"))
                            pTotalCharges += float.Parse(gr.Cells[3].Value.ToString());
                        else
                            pTotalCredited += float.Parse(gr.Cells[3].Value.ToString());
                        
                        pTotalDiscount += float.Parse(gr.Cells[4].Value.ToString());
                        pTotalInsurance += float.Parse(gr.Cells[5].Value.ToString());
                        oldMainHead = gr.Cells[1].Value.ToString();
                    }

                    g3.Columns[0].HeaderText = "S#";
                    g3.Columns[1].HeaderText = "Date";
                    g3.Columns[2].HeaderText = "Particulars";
                    g3.Columns[3].HeaderText = "Amount";
                    g3.Columns[4].HeaderText = "Discount";
                    g3.Columns[5].HeaderText = "Insurance";
                    g3.Columns[6].HeaderText = "Balance";
                    // Hides columns 7 and 8 and also column 5, Insurance, although its total is
                    // still shown in g32.
                    g3.Columns[7].Visible = false;
                    g3.Columns[8].Visible = false;
                    g3.Columns[5].Visible = false;

                    // Widths are percentages of the tab's width, with integer division. At 1000
                    // pixels, column 2 gets 380, columns 3 and 6 get 150, and column 0 gets 50.
                    int gCols = tabMain3.Width;
                    g3.Columns[1].Width = gCols * md / 100;
                    g3.Columns[2].Width = gCols * 38 / 100;
                    g3.Columns[0].Width = gCols * 5 / 100;
                    g3.Columns[3].Width = gCols * 15 / 100;
                    g3.Columns[4].Width = gCols * rk / 100;
                    g3.Columns[6].Width = gCols * 15 / 100;
                    g3.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g3.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    for (i = 3; i <= 6; i++)
                    {
                        g3.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    // g32 takes the same column count and widths so its headers line up under g3's
                    // columns.
                    g32.ColumnCount = g3.ColumnCount;
                    for (i = 0; i <= g3.ColumnCount - 1; i++)
                    {
                        g32.Columns[i].Width = g3.Columns[i].Width;
                    }

                    g32.Columns[2].HeaderText = "GRAND TOTAL [Charges Only]..";
                    g32.Columns[3].HeaderText = string.Format(fmtStr, pTotalCharges);
                    g32.Columns[4].HeaderText = string.Format(fmtStr, pTotalDiscount);
                    g32.Columns[5].HeaderText = string.Format(fmtStr, pTotalInsurance);
                    // The demand total is charges minus discount plus insurance.
                    g32.Columns[6].HeaderText = string.Format(fmtStr, pTotalCharges - (pTotalDiscount + pTotalInsurance));

                    txtDemandTotal3.Text = g32.Columns[6].HeaderText;
                    txtCreditTotal3.Text = string.Format(fmtStr, pTotalCredited);
                    // Subtracts credits from the demand total. Charges 5000, discount 500 and
                    // credits 3000 give 1500, shown as '*Payment'. A negative result contains '-'
                    // and is labelled '*Refund'.
                    lblGrandTotal3.Text = string.Format(fmtStr, float.Parse(txtDemandTotal3.Text) - pTotalCredited);

                    lblBalance3.Text = lblGrandTotal3.Text;
                    lblPayment3.Text = (lblGrandTotal3.Text.Contains("-")) ? "*Refund" : "*Payment";
                }
            }
            catch (Exception)
            {
            }

            // The print buttons are enabled only when g3 has more than one row.
            if (g3.RowCount > 1)
            {
                btnWinPrintReport.Enabled = true;
                btnPritPdfReport.Enabled = true;
            }

            btnAdd.Enabled = true;
            btnEdit.Enabled = false;

            // Stores the searched number even when no patient was found.
            oldPatientNo = txtGuestNo3.Text.Trim();
        }
    }
}
