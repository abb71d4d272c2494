/*
 * Records nursing-room instructions and action taken for a patient, and also fills the
 * pending-patient list and the history search on the same form. Saving runs in one of two ways.
 * For a direct walk-in with no consult, it creates a token, a consult, an instruction master,
 * instruction lines and a new entry number. For an existing entry, it only updates the
 * action-taken remarks. Either way it then adds a cash demand row, and all of these writes share
 * one transaction on DbModule.con. Reads go through cmdR and writes through cmdW. The grid-editing
 * handlers keep g1R as the row being edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using System.Data.SqlTypes;

namespace Welsaren
{
    public partial class NurInstructionMaster : Form
    {
        /// <summary>
        /// Closing first makes the parent MainForm's tree view visible again when Tag contains
        /// "menu". It then frees the CModule.displayorder slot that holds the number after ';' in
        /// Tag. For example, Tag "menu;3" sets the first slot equal to 3 to 0. Any error is shown
        /// in a message box, and the form still closes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // A null Tag throws here; the outer catch shows the error and Close still runs.
                if (this.Tag.ToString().Contains("menu"))
                {
                    try
                    {
                        ((MainForm)this.ParentForm).tvw.Visible = true;
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show(e1.Message.ToString());
                    }
                }
                string[] disp = this.Tag.ToString().Split(';');
                // The disp.Length > 1 test sits in the loop condition, so a Tag with no ';' skips
                // the loop entirely. A second part that is not a number makes int.Parse throw into
                // the outer catch.
                for (int i = 0; i < CModule.displayorder.Length && disp.Length > 1; i++)
                {
                    if (CModule.displayorder[i] == int.Parse(disp[1]))
                    {
                        CModule.displayorder[i] = 0;
                        // Only the first matching slot is cleared.
                        break;
                    }
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message.ToString());
            }
            Close();
        }

        /// <summary>
        /// Validates the form, then resolves the patient and any existing consult. On the new-entry
        /// path it also reserves a token number and an entry number. It then writes every record in
        /// one transaction and finally clears the form. The progress bar runs on a 0–200 scale.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            DataGridViewRow r;
            // A value of "0" in these IDs means none yet. A consltId still "0" after the lookups
            // selects the new walk-in path.
            string consltId = "0";
            string patientId = "0";
            string doctorId = "0";
            // "O" is only a default; the new-entry path replaces it with the patient's stored
            // type.
            string patientType = "O";
            string tockenNo = "0";
            int tockenId;
            SqlDataReader r3 = null;
            string currentTimeId = CModule.dateTimeId();
            // The code treats a time ID of "0" as a bad system clock and saves nothing.
            if (currentTimeId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Particulars may be blank or "NA" only when the amount is zero; an amount of, say, 50
            // with no particulars is refused. A blank entry later goes to the demand register as
            // "NA".
            if (txtParticulars.Text.Equals("") || txtParticulars.Text.Equals("NA"))
            {
                if (float.Parse(txtAmount.Text) > 0)
                {
                    MessageBox.Show("Amount given, Particulars Missing!", "Check *Compulsory  Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // A patient number that is no patient's, or a lookup in this block that throws, stops
            // the save before the transaction below.
            try
            {
                if (!txtPrnNo.Text.Trim().Equals(""))
                {
                    // An entered entry number is matched to its instruction master's consult. A
                    // result of "0" falls into the new-entry path, where txtPrnNo is overwritten
                    // with a fresh number. Single quotes are doubled because the value is placed
                    // inside a quoted SQL literal.
                    consltId = DbModule.getSingleFieldT("nursingInstructionMaster", "consultId", "entryNo='" + txtPrnNo.Text.Trim().Replace("'", "''") + "'");
                }
                patientId = DbModule.getSingleFieldT("patients", "patientId", "patientNo='" + txtPatientNo.Text.Trim().Replace("'", "''") + "'");
                // The code reads a result of "0" as no patient with that number.
                if (patientId.Equals("0"))
                {
                    MessageBox.Show("Invalid Patient No: " + txtPatientNo.Text.Trim(), "Check *Compulsory  Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (consltId.Equals("0"))
                {
                    patientType = DbModule.getSingleFieldT("patients", "patientType", "patientId=" + patientId);
                    // If no doctor is selected, u is null and reading idField throws into the
                    // catch below, which ends the save.
                    DataItem u = (DataItem)cmbDoctor.SelectedItem;
                    doctorId = u.idField.ToString();

                    // Reads the next token number for this duty date, doctor and patient type. If
                    // no row comes back, tockenNo stays "0".
                    cmdR.CommandText = "select_next_total_TokenNo_on_DutyDate_Doctor";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                    cmdR.Parameters.Add("@pPatientType", SqlDbType.Char).Value = patientType;
                    r3 = cmdR.ExecuteReader();
                    mainPgbar.Value = 25;
                    if (r3.Read())
                    {
                        tockenNo = r3["next"].ToString();
                    }
                    r3.Close();
                    //<.....Next.Entry.......................>//
                    txtPrnNo.Text = DbModule.getEntryNo("prescriptionNo", DbModule.loginLocationId);
                    mainPgbar.Value = 50;
                }
            }
            catch (Exception e1)
            {
                // The reader is closed before returning so cmdR is not left with an open reader.
                if (r3 != null) r3.Close();
                MessageBox.Show(e1.Message.ToString());
                return;
            }

            //<. . . . . . . . . T R A N S A C T I O N . . . . . . . . . . .>//
            SqlTransaction tn1 = DbModule.con.BeginTransaction();
            // Every cmdW call up to Commit runs in tn1. A failure at any step therefore undoes the
            // token, consult, instruction and demand writes together.
            cmdW.Transaction = tn1;
            try
            {
                if (consltId.Equals("0"))
                {
                    // The order matters. The token must exist before the consult, because the
                    // consult takes its ID. The consult ID then marks the token as consulted and
                    // keys the master and its lines.
                    cmdW.CommandText = "add_edit_tockenRegister";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pTockenId", SqlDbType.Int).Value = "0";
                    cmdW.Parameters.Add("@pTockenNo", SqlDbType.SmallInt).Value = tockenNo;
                    cmdW.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pPatientType", SqlDbType.Char).Value = patientType;
                    cmdW.Parameters.Add("@pFeeStatus", SqlDbType.SmallInt).Value = 4;
                    cmdW.Parameters.Add("@pBookingDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    // The procedure returns the new token's ID as a scalar, which is parsed to an
                    // int for the consult row.
                    tockenId = int.Parse(cmdW.ExecuteScalar().ToString());
                    mainPgbar.Value = 75;

                    cmdW.CommandText = "add_edit_consultRegister";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = "0";
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                    cmdW.Parameters.Add("@pTockenId", SqlDbType.Int).Value = tockenId;
                    cmdW.Parameters.Add("@pComplaint", SqlDbType.VarChar).Value = "Nursing Room [Direct]";
                    cmdW.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbDoctor.Tag.ToString();
                    cmdW.Parameters.Add("@pPatientType", SqlDbType.Char).Value = patientType;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = currentTimeId;
                    // The new consult ID replaces "0". It is used by every later write, including
                    // the demand row's @pRefId.
                    consltId = cmdW.ExecuteScalar().ToString();
                    mainPgbar.Value = 100;

                    // Flags the token linked to this consult as consulted ("Y").
                    cmdW.CommandText = "update_tockenRegister_on_consiltId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = consltId;
                    cmdW.Parameters.Add("@pConsulted", SqlDbType.VarChar, 1).Value = "Y";
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 125;

                    // A direct entry is created already marked issued, issued for nursing and
                    // direct, all "Y", with remarks "NA".
                    cmdW.CommandText = "add_nursingInstructionMaster";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = consltId;
                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtPrnNo.Text.Trim();
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                    cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = "NA";
                    cmdW.Parameters.Add("@pIssued", SqlDbType.Char, 1).Value = "Y";
                    cmdW.Parameters.Add("@pIssuedNr", SqlDbType.Char, 1).Value = "Y";
                    cmdW.Parameters.Add("@pNrDirect", SqlDbType.Char, 1).Value = "Y";
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 150;
                    
                    // The four parameters are added once and refilled for each row. Indexes 1–3
                    // are @pSlNo, @pInstruction and @pRemarks2 in the order they were added.
                    cmdW.CommandText = "add_nursing_Instruction_sub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = consltId;
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt);
                    cmdW.Parameters.Add("@pInstruction", SqlDbType.VarChar);
                    cmdW.Parameters.Add("@pRemarks2", SqlDbType.VarChar);
                    // Every grid row except the last is visited.
                    for (int i = 0; i < g1.RowCount - 1; i++)
                    {
                        r = g1.Rows[i];
                        // Only instructions longer than three characters are saved: "IV" is
                        // skipped and "Inj." is kept. A null cell makes ToString throw, and the
                        // catch rolls everything back.
                        if (!r.Cells[it].Value.ToString().Trim().Equals("") && r.Cells[it].Value.ToString().Length > 3)
                        {
                            // The serial number is the grid position, so skipped rows leave gaps.
                            // Keeping rows 0 and 2 stores SlNo 1 and 3.
                            cmdW.Parameters[1].Value = (i + 1).ToString();
                            cmdW.Parameters[2].Value = r.Cells[it].Value.ToString();
                            // An empty action-taken remark is stored as "NA".
                            cmdW.Parameters[3].Value = r.Cells[rm2].Value.ToString().Equals("") ? "NA" : r.Cells[rm2].Value.ToString();
                            cmdW.ExecuteNonQuery();
                            mainPgbar.Value = i + 10;
                        }
                    }

                    // Records txtPrnNo as the latest prescriptionNo for the login location, which
                    // is the number getEntryNo produced above.
                    cmdW.CommandText = "update_entryNo_on_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 25).Value = "prescriptionNo";
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 25).Value = txtPrnNo.Text;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.ExecuteNonQuery();
                    
                    mainPgbar.Value = 125;
                }
                else
                {
                    // For an existing entry, only each line's remark is updated, keyed by consult
                    // ID and the row's stored serial in column sl.
                    cmdW.CommandText = "UPDATE_nursingInstructionSub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = consltId;
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                    cmdW.Parameters.Add("@pRemarks2", SqlDbType.VarChar);
                    for (int i = 0; i < g1.RowCount - 1; i++)
                    {
                        r = g1.Rows[i];
                        // Rows whose serial is null, empty or "0" have no stored line to update
                        // and are skipped.
                        if (r.Cells[sl].Value != null && r.Cells[sl].Value.ToString() != "" && r.Cells[sl].Value.ToString() != "0")
                        {
                            cmdW.Parameters[1].Value = r.Cells[sl].Value.ToString();
                            cmdW.Parameters[2].Value = r.Cells[rm2].Value.ToString().Equals("") ? "NA" : r.Cells[rm2].Value.ToString();
                            cmdW.ExecuteNonQuery();
                            mainPgbar.Value = i + 10;
                        }
                    }
                    // Marks the existing instruction master as issued, found by its entry number.
                    cmdW.CommandText = "update_issued_InstructionMaster_entryNo";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar, 25).Value = txtPrnNo.Text;
                    cmdW.Parameters.Add("@pIssued", SqlDbType.Char, 1).Value = "Y";
                    cmdW.ExecuteNonQuery();

                    mainPgbar.Value = 125;
                }

                //<................. For Cash ...............................>//
                cmdW.CommandText = "add_edit_delete_demandRegister";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                cmdW.Parameters.Add("@pDemandDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                // A blank amount is sent as "0"; the Float parameter converts the text when the
                // command runs.
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = txtAmount.Text.Equals("") ? "0" : txtAmount.Text; ;
                cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = txtParticulars.Text.Equals("") ? "NA" : txtParticulars.Text;
                cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = 11;
                cmdW.Parameters.Add("@pDemandTime", SqlDbType.Float).Value = CModule.getNow();
                cmdW.Parameters.Add("@pRefId", SqlDbType.Int).Value = consltId;
                // The doctor ID for the demand row comes from txtAmount.Tag. A null Tag throws
                // here and the transaction rolls back.
                cmdW.Parameters.Add("@pDrId", SqlDbType.Int).Value = txtAmount.Tag.ToString();
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 190;
                
                //<........ save commit all data on table...........>
                tn1.Commit();

                MessageBox.Show("OK..", "[Nursing Room]", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The OK button is disabled after a successful save.
                btnOk.Enabled = false;

                // After a save the form is cleared and the patient is taken off the pending list,
                // so the same entry cannot be saved twice from it; a walk-in with no list row
                // picked has none to take off.
                btnClear_Click(sender, e);
                if (g3.CurrentRow != null && !g3.CurrentRow.IsNewRow) g3.Rows.Remove(g3.CurrentRow);
                // g1R returns to 0 so the Enter-key walk through g1 starts again from the first
                // row.
                g1R = 0;
            }
            catch (Exception e1)
            {
                // Rolling back discards every write made in tn1 since BeginTransaction, including
                // the stored entry number.
                tn1.Rollback();
                MessageBox.Show(e1.Message.ToString());
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Loads the clicked row of g1 into the serial, instruction and remark boxes, and remembers
        /// its index in g1R. The last grid row is ignored.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    g1R = e.RowIndex;
                    // Values are read from CurrentRow rather than e.RowIndex. Callers that pass a
                    // row index set CurrentCell first so that the two agree. A null cell throws,
                    // and the empty catch leaves the boxes as they were.
                    txtSl.Text = g1.CurrentRow.Cells[sl].Value.ToString();
                    txtInstruction.Text = g1.CurrentRow.Cells[it].Value.ToString();
                    txtRemarks2.Text = g1.CurrentRow.Cells[rm2].Value.ToString();

                    txtRemarks2.Focus();
                }
            }
            catch (Exception e1)
            {
            }
        }

        /// <summary>
        /// Shared Enter-key handler for txtInstruction and txtRemarks2. Enter in the instruction
        /// box writes the text into the current row. Enter in the remark box writes the remark and
        /// steps to the next row for entry.
        /// </summary>
        private void txtRemarks2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtInstruction)
                {
                    if (e.KeyCode == Keys.Enter && !txtInstruction.Text.Equals(""))
                    {
                        g1.CurrentRow.Cells[it].Value = txtInstruction.Text;
                    }
                }
                else if (sender == txtRemarks2)
                {
                    if (e.KeyCode == Keys.Enter && !txtRemarks2.Text.Equals(""))
                    {
                        g1.CurrentRow.Cells[rm2].Value = txtRemarks2.Text;
                        // The order matters: g1R is advanced and made the current cell before
                        // g1_CellClick runs, because that method reads CurrentRow. Past the last
                        // row the indexer throws and the catch ignores it.
                        g1R++;
                        g1.CurrentCell = g1.Rows[g1R].Cells[0];
                        txtInstruction.Text = "";
                        txtRemarks2.Text = "";
                        g1_CellClick(sender, new DataGridViewCellEventArgs(0, g1R));
                    }
                }
            }
            catch (Exception e1)
            {
            }
        }

        /// <summary>
        /// Every key release copies both edit boxes into the current row, so the grid follows what
        /// is typed. With no current row the error is ignored.
        /// </summary>
        private void txtRemarks2_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                g1.CurrentRow.Cells[it].Value = txtInstruction.Text;
                g1.CurrentRow.Cells[rm2].Value = txtRemarks2.Text;
            }
            catch (Exception e1)
            {
            }
        }

        /// <summary>
        /// Checking the box immediately marks the entry in txtPrnNo as issued, as a single write
        /// with no transaction of its own. It also unchecks chkPrintContinuosly2. "OK.." is shown
        /// even when no entry number was entered, and unchecking does nothing.
        /// </summary>
        private void chkClosePrescription_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkClosePrescription.Checked)
                {
                    if (!txtPrnNo.Text.Equals(""))
                    {
                        cmdW.CommandText = "update_issued_InstructionMaster_entryNo";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar, 25).Value = txtPrnNo.Text;
                        cmdW.Parameters.Add("@pIssued", SqlDbType.Char, 1).Value = "Y";
                        cmdW.ExecuteNonQuery();
                    }
                    MessageBox.Show("OK..");
                    chkPrintContinuosly2.Checked = false;
                }
            }
            catch (Exception e1)
            {
            }
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            timer2.Enabled = true;
            DataGridViewRow r = null;
            g3.DataSource = null;
            int i = -1;
            // Setting RowCount to 1 after detaching the data source empties the list before
            // refilling it.
            g3.RowCount = 1;
            SqlDataReader r1 = null;
            try
            {
                cmdR.CommandText = "select_prescriptionMaster_details_all";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                cmdR.Parameters.Add("@pNursing2Pharma", SqlDbType.Char).Value = "N";
                cmdR.Parameters.Add("@pIssued2", SqlDbType.Char).Value = chkAll.Checked ? "Y" : "N";
                r1 = cmdR.ExecuteReader();
                mainPgbar.Value = 125;
                // Results are written into 250 pre-made rows, more added as the results pass
                // them, which are then trimmed below.
                g3.RowCount = 250;
                while (r1.Read())
                {
                    i++;
                    // One spare row is always kept past the current one. At i = 249 with 250 rows,
                    // RowCount becomes 251.
                    if (i >= g3.RowCount - 1) g3.RowCount = i + 2;
                    r = g3.Rows[i];
                    r.Cells[sl3].Value = (i + 1).ToString();
                    r.Cells[ee3].Value = r1["employee"].ToString();
                    r.Cells[pt3].Value = r1["patient"].ToString();
                    r.Cells[pi3].Value = r1["patientId"].ToString();
                    r.Cells[pn3].Value = r1["patientNo"].ToString();
                    r.Cells[rk3].Value = r1["remarks"].ToString();
                    r.Cells[pm3].Value = r1["pmId"].ToString();
                    r.Cells[en3].Value = r1["entryNo"].ToString();
                    r.Cells[cy3].Value = r1["category"].ToString();
                    r.Cells[st3].Value = r1["fstatus"].ToString();
                    r.Cells[nd3].Value = r1["nrDirect"].ToString();
                    r.Cells[id3].Value = r1["issued"].ToString();
                    r.Cells[pl3].Value = r1["pendingList"].ToString();

                    // Issued entries are shown in green and the rest in black.
                    r.DefaultCellStyle.ForeColor = r.Cells[id3].Value.ToString().Equals("Y") ? Color.Green : Color.Black;
                }
                r1.Close();

                // Trims to the results plus one spare row. With no results, i stays -1 and one
                // empty row remains.
                g3.RowCount = i + 2;
            }
            catch (Exception e1)
            {
                if (r1 != null && !r1.IsClosed)
                {
                    r1.Close();
                }
                MessageBox.Show(e1.Message.ToString());
            }
            mainPgbar.Visible = false;
            timer2.Enabled = false;
        }

        /// <summary>
        /// Opens the Miscellaneous dialog modally with Tag "nurActionTakings". Afterwards it
        /// reloads actionTakenList from the first column of get_nurActionTakings_all. The two steps
        /// are in separate try blocks, so the list is reloaded even if the dialog fails.
        /// </summary>
        private void btnNewEntry_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataReader r = null;

            try
            {
                Miscellaneous ms1 = new Miscellaneous();
                ms1.Tag = "nurActionTakings";
                ms1.ShowDialog();
                mainPgbar.Value = 100;
            }
            catch (Exception e1) { }
            try
            {
                cmdR.CommandText = "get_nurActionTakings_all";
                cmdR.Parameters.Clear();
                r = cmdR.ExecuteReader();
                // The list is cleared only after the reader opens, so a failed query leaves the
                // old entries in place.
                actionTakenList.Clear();
                while (r.Read())
                {
                    actionTakenList.Add(r[0].ToString());
                }
                r.Close();
                mainPgbar.Value = 180;
            }
            catch (Exception e1) { }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Each tick refreshes the pending list by running the chkAll handler with the timer as
        /// sender.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                chkAll_CheckedChanged(sender, e);
            }
            catch (Exception e1)
            {
            }
        }

        /// <summary>
        /// Shared by four money boxes. On entry, a box showing zero, such as "0.00", is emptied so
        /// typing starts fresh. Text that is not a number throws, and the catch leaves it
        /// unchanged.
        /// </summary>
        private void txtAmount_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtAmount)
                {
                    if (float.Parse(txtAmount.Text) == 0)
                    {
                        txtAmount.Text = "";
                    }
                }
                else if (sender == txtPayment8)
                {
                    if (float.Parse(txtPayment8.Text) == 0)
                    {
                        txtPayment8.Text = "";
                    }
                }
                else if (sender == txtDiscount8)
                {
                    if (float.Parse(txtDiscount8.Text) == 0)
                    {
                        txtDiscount8.Text = "";
                    }
                }
                else if (sender == txtOsBalance)
                {
                    if (float.Parse(txtOsBalance.Text) == 0)
                    {
                        txtOsBalance.Text = "";
                    }
                }
            }
            catch (Exception e1)
            {
            }
        }

        /// <summary>
        /// Shared key filter for the money boxes. Setting e.Handled drops a key, so only digits,
        /// backspace (char 8) and one decimal point get through. With "12." already typed, a second
        /// '.' is dropped.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtAmount)
                {
                    if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        if (txtAmount.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        {
                            e.Handled = true;
                        }
                    }
                }
                else if (sender == txtPayment8)
                {
                    if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        if (txtPayment8.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        {
                            e.Handled = true;
                        }
                    }
                }
                else if (sender == txtDiscount8)
                {
                    if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        if (txtDiscount8.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        {
                            e.Handled = true;
                        }
                    }
                }
                else if (sender == txtOsBalance)
                {
                    // The outstanding balance also accepts '-'. The minus sign is not limited in
                    // count or position.
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != "." && Convert.ToString(e.KeyChar) != "-")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        if (txtOsBalance.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (Exception e1)
            {
            }
        }

        /// <summary>
        /// On leaving, an empty box is filled with zero in fmtStr format. Payment, discount and
        /// balance are also reformatted through fmtStr. The amount box only sets the star on the
        /// Particulars label, matching the rule in btnOk_Click that an amount above zero needs
        /// particulars.
        /// </summary>
        private void txtAmount_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtAmount)
                {
                    if (txtAmount.Text.Equals(""))
                    {
                        txtAmount.Text = string.Format(fmtStr, 0);
                    }
                    lblParticulars.Text = (float.Parse(txtAmount.Text) > 0 ? "*" : "") + " Particulars";
                }
                else if (sender == txtPayment8)
                {
                    if (txtPayment8.Text.Equals(""))
                    {
                        txtPayment8.Text = string.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtPayment8.Text = string.Format(fmtStr, float.Parse(txtPayment8.Text));
                    }
                }
                else if (sender == txtDiscount8)
                {
                    if (txtDiscount8.Text.Equals(""))
                    {
                        txtDiscount8.Text = string.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtDiscount8.Text = string.Format(fmtStr, float.Parse(txtDiscount8.Text));
                    }
                }
                else if (sender == txtOsBalance)
                {
                    if (txtOsBalance.Text.Equals(""))
                    {
                        txtOsBalance.Text = string.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtOsBalance.Text = string.Format(fmtStr, float.Parse(txtOsBalance.Text));
                    }
                }
            }
            catch (Exception e1)
            {
            }
        }

        /// <summary>
        /// Blanks every g1 cell except in the last row and resets the entry fields. The amount is
        /// reset to "0.00", and the patient, entry and instruction boxes are made editable again.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            DataGridViewRow r = null;
            try
            {
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    r = g1.Rows[i];
                    for (int j = 0; j < g1.ColumnCount; j++)
                    {
                        r.Cells[j].Value = "";
                    }
                }
            }
            catch (Exception e1)
            { }

            // The patient number is kept only when the search button is the sender. After a save,
            // btnOk is the sender, so the number is cleared.
            txtPatientNo.Text = sender == btnPatientSearch ? txtPatientNo.Text : ""; txtPrnNo.Text = ""; lblPatient0.Text = "";
            txtParticulars.Text = "";
            txtAmount.Text = "0.00";
            txtInstruction.Text = "";
            txtRemarks2.Text = "";
            txtPatientNo.ReadOnly = false; txtPrnNo.ReadOnly = false;
            txtInstruction.ReadOnly = false;
        }

        private void cmbDoctor_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader r3 = null;
            if (!cmbDoctor.Text.Equals("-Select One-"))
            {
                try
                {
                    cmdR.CommandText = "select_category_on_employee";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployee", SqlDbType.VarChar).Value = cmbDoctor.Text;
                    // If no category row comes back, ToString throws. The catch then keeps the
                    // previous Tag and list.
                    cmbDoctor.Tag = cmdR.ExecuteScalar().ToString();

                    cmdR.CommandText = "select_nursingInstruction_on_category_specific";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbDoctor.Tag.ToString();
                    cmdR.Parameters.Add("@pStartWith", SqlDbType.VarChar).Value = "";
                    r3 = cmdR.ExecuteReader();
                    nursingList.Clear();
                    while (r3.Read())
                    {
                        nursingList.Add(r3[2].ToString());
                    }
                    r3.Close();
                }
                catch (Exception e1)
                {
                }
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string helpText = "[OP to NURSING ROOM]\n\nStep 1.  Select Patient from the List\n        2. Type Action Taken against each Instruction\n        3. Finally Click OK\n\n[DIRECT to NURSING ROOM]\n\nStep 1.  Select Name of Doctor\n        2. Type Patient No & Click Search\n        3. Type Instruction[if any] & Action Taken one by one\n        4. Finally Click OK\n\n";
            MessageBox.Show(helpText, "[Help?]");
        }

        /// <summary>
        /// Opens LabMaster modally. Its Tag is "readOnlyInternal;" followed by this button's Tag.
        /// </summary>
        private void btnShowPendingList_Click(object sender, EventArgs e)
        {
            try
            {
                LabMaster ms1 = new LabMaster();
                ms1.Tag = "readOnlyInternal;" + btnShowPendingList.Tag.ToString();
                ms1.ShowDialog();
            }
            catch (Exception e1)
            {
            }
        }

        /// <summary>
        /// Searches past nursing records by patient number, date range and the selected doctor,
        /// then fills g5. It then loads the first record's lines into g52. If no doctor is
        /// selected, or the query fails, the catch leaves both grids as they were.
        /// </summary>
        private void btnPrevSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataAdapter adap = new SqlDataAdapter();
            DataSet dset = new DataSet();
            DataGridViewRow r = null;
            TextInfo ti = new CultureInfo("en-us", false).TextInfo;

            //<..............DataGridView.............>
            try
            {
                DataItem dii = (DataItem)cmbDoctor.SelectedItem;
                string doctorId = dii.idField.ToString();

                cmdR.CommandText = "get_nursingDetails_during_date_range";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar).Value = txtPatientNo5.Text;
                cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFrom5.Value.ToLongDateString();
                cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpTo5.Value.ToLongDateString();
                cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;

                adap.SelectCommand = cmdR;
                adap.Fill(dset);

                g5.DataSource = dset.Tables[0];
                mainPgbar.Value = 125;
                // Column 0 of each row is overwritten with a serial from 1 to n.
                for (int i = 0; i < g5.RowCount - 1; i++)
                {
                    r = g5.Rows[i];
                    r.Cells[0].Value = (i + 1).ToString();
                }

                // Widths are percentages of the grid width and add up to 95 percent, with the
                // consult-ID column hidden. On an 800-pixel grid, sl5 gets 40 and dr5 gets 160.
                float w = g5.Width;
                g5.Columns[sl5].Width = Convert.ToInt16(w * 5 / 100);
                g5.Columns[cih5].Visible = false;
                g5.Columns[dt5].Width = Convert.ToInt16(w * 10 / 100);
                g5.Columns[en5].Width = Convert.ToInt16(w * 10 / 100);
                g5.Columns[dr5].Width = Convert.ToInt16(w * 20 / 100);
                g5.Columns[rm5].Width = Convert.ToInt16(w * 38 / 100);
                g5.Columns[cd5].Width = Convert.ToInt16(w * 6 / 100);
                g5.Columns[nr5].Width = Convert.ToInt16(w * 6 / 100);

                g5.Columns[sl5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.Columns[dt5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.Columns[cd5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.Columns[nr5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // At least one data row means the first one is selected and its lines are shown
                // straight away.
                if (g5.RowCount > 1)
                {
                    g5.CurrentCell = g5.Rows[0].Cells[0];
                    g5_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
                }
            }
            catch (Exception e1)
            {
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Loads the instruction lines of the selected history record into g52, using the consult
        /// ID from the hidden cih5 cell of CurrentRow. Only the serial, the instruction and column
        /// 8's action taken stay in view.
        /// </summary>
        private void g5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataAdapter adap1 = new SqlDataAdapter();
            DataSet dset1 = new DataSet();
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g5.RowCount - 1)
                {
                    cmdR.CommandText = "get_nursingInstructionSub_as_prescription_consultId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pConsultId", SqlDbType.Int).Value = g5.CurrentRow.Cells[cih5].Value.ToString();
                    adap1.SelectCommand = cmdR;
                    adap1.Fill(dset1);
                    g52.DataSource = dset1.Tables[0];
                    for (int i = 0; i < g52.RowCount - 1; i++)
                    {
                        g52.Rows[i].Cells[0].Value = (i + 1).ToString();
                    }
                    float w = g52.Width;
                    g52.Columns[0].Width = Convert.ToInt16(w * 5 / 100);
                    g52.Columns[1].Visible = false;
                    g52.Columns[2].HeaderText = "Medicine/Instruction";
                    g52.Columns[2].Width = Convert.ToInt16(w * 50 / 100);
                    // Columns 3 up to the second-to-last are hidden, and the last column stays
                    // visible. With nine columns, that last one is column 8, which is relabelled
                    // below.
                    for (int i = 3; i < g52.ColumnCount - 1; i++)
                    {
                        g52.Columns[i].Visible = false;
                    }
                    g52.Columns[8].HeaderText = "Action Taken [if any]";
                    g52.Columns[8].Width = Convert.ToInt16(w * 45 / 100);
                    g52.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
            catch (Exception e1)
            {
            }
        }
    }
}
