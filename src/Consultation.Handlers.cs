/*
 * Works the consultation page. It saves the consultation with its findings, vitals, instructions,
 * medicines and a charge in one transaction, lists and removes the patient's charges, fills the
 * suggestion lists of the "Type A/B/C" and instruction boxes, filters what the vitals boxes
 * accept, and keeps the instruction and admission-instruction grids. State is shared through
 * fields: clickedId holds the saved consultation's id, which btnAdd_Click sets and
 * btnAddAdmnInstruction_Click needs, so the main page must be saved first. The shared commands
 * cmdR, cmdW and cmdT are reused by many handlers, each clearing parameters before use. The rows
 * typed into g33 by txtNursingInstruction_KeyDown are what btnAdd_Click writes as instructions and
 * prescription lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class Consultation : Form
    {
        #region Main Page

        /// <summary>
        /// Saves the consultation (OK.. adds, Edit saves the changes of the one already saved): the
        /// complaint, history, findings, diagnosis, vitals and allergy, the instructions and
        /// medicines of the Treatment &amp; Nursing page (a medicine of the item list also goes to the
        /// prescription) and a charge typed with its particulars and amount, in one transaction. A
        /// patient seen without a consultation gets a token and a consultation first.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The patient's id is read from the patient-number box's Tag; both "0" and an empty
            // Tag mean no patient is loaded, which the check below stops on.
            string patientId = txtPatientNo4.Tag.ToString();
            // A details label with no Tag or an empty one gives patient type "O"; any other Tag
            // text is passed as the type.
            string patientType = lblDetails4.Tag == null || lblDetails4.Tag.ToString().Equals("") ? "O" : lblDetails4.Tag.ToString();
            string doctorId = "0", tockenNo = "0", pmId = "0", dateId, s;
            string[] arr = null;
            // A nonzero clickedId means this consultation is already saved or picked, so the save
            // edits it instead of creating a token and a consultation.
            int consultId = clickedId;
            int slNo = 0;
            DataGridViewRow dRow = null;

            // The check below treats "0" as a wrong computer date and stops before anything is
            // read or written.
            dateId = CModule.dateTimeId();
            if (dateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (patientId.Equals("0") || patientId.Equals(""))
            {
                MessageBox.Show("Patient Details Missing.. [Type Patient No, Click Search]", "[Consultation]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The trimmed complaint needs at least 4 characters: "Pain" passes, "Flu" stops here.
            if (txtComplaint.Text.Trim().Length < 4)
            {
                MessageBox.Show("Complaint Missing! [Min 4 Chars]", "[Consultation]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtComplaint.Focus();
                return;
            }
            try
            {
                // An "inner" Tag names the doctor (field 2) and the booked consultation (field 5).
                if (this.Tag.ToString().Contains("inner"))
                {
                    // Only fields 2 and 5 of the colon-separated Tag are read; the booked
                    // consultation from field 5 is used only when clickedId gave no id.
                    arr = this.Tag.ToString().Split(':');
                    doctorId = arr[2];
                    if (consultId == 0)
                    {
                        consultId = int.Parse(arr[5]);
                    }
                }
                else if (!cmbDoctor5.Text.Equals("-Select One-"))
                {
                    // The selected DataItem's idField is the doctor's id.
                    DataItem di = (DataItem)cmbDoctor5.SelectedItem;
                    doctorId = di.idField.ToString();
                }
            }
            catch (Exception)
            {
            }
            // Also reached when reading the Tag or the combo failed above, since the empty catch
            // leaves doctorId at "0" and the save stops here.
            if (doctorId.Equals("0") || doctorId.Equals(""))
            {
                MessageBox.Show("Name of Doctor is to be Selected..", "[Consultation]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            try
            {
                // A new consultation books the doctor's next token of the day, read before the
                // transaction as btnAddImage6_Click does.
                if (consultId == 0)
                {
                    // The next token number for the doctor on the chosen date; if the read fails
                    // or returns no row, tockenNo stays "0" and the save goes on with it.
                    cmdR.CommandText = "select_next_total_TokenNo_on_DutyDate_Doctor";
                    cmdR.Parameters.Clear();
                    // The date goes as its long date text, which has no time of day, so all
                    // entries of one day carry the same duty date.
                    cmdR.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                    SqlDataReader myReader = cmdR.ExecuteReader();
                    if (myReader.Read())
                    { tockenNo = myReader["next"].ToString(); }
                    myReader.Close();
                }
            }
            catch (Exception)
            {
            }

            // Every write below shares this one transaction on cmdW, so a failure at any step
            // undoes the token, the consultation and all the rest together.
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;
            try
            {
                // Order matters here: the token row comes first, its id from ExecuteScalar goes
                // into the consultation row, and that row's id feeds every later write.
                if (consultId == 0)
                {
                    cmdW.CommandText = "add_edit_tockenRegister";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pTockenId", SqlDbType.Int).Value = "0";
                    cmdW.Parameters.Add("@pTockenNo", SqlDbType.SmallInt).Value = tockenNo;
                    cmdW.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pPatientType", SqlDbType.Char).Value = patientType;
                    cmdW.Parameters.Add("@pFeeStatus", SqlDbType.SmallInt).Value = (int)cFeeStatus.NEW;
                    cmdW.Parameters.Add("@pBookingDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    // The new token's id is kept in the tockenId field as well as used for the
                    // consultation row below.
                    tockenId = int.Parse(cmdW.ExecuteScalar().ToString());

                    cmdW.CommandText = "add_edit_consultRegister";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = "0";
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                    cmdW.Parameters.Add("@pTockenId", SqlDbType.Int).Value = tockenId;
                    cmdW.Parameters.Add("@pComplaint", SqlDbType.VarChar).Value = txtComplaint.Text.Trim();
                    cmdW.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory4.Text;
                    cmdW.Parameters.Add("@pPatientType", SqlDbType.Char).Value = patientType;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                    consultId = int.Parse(cmdW.ExecuteScalar().ToString());
                }

                // Runs on both add and edit, writing the current boxes over the stored ones: an
                // empty diagnosis becomes "NA", remarks that are empty or still read "remarks"
                // become "NA", and an empty weight or temperature becomes "0".
                cmdW.CommandText = "update_consultRegister_on_consultId";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = consultId;
                cmdW.Parameters.Add("@pComplaint", SqlDbType.VarChar).Value = txtComplaint.Text.Trim();
                cmdW.Parameters.Add("@pDiagnos", SqlDbType.VarChar).Value = txtDiagnos.Text.Trim().Equals("") ? "NA" : txtDiagnos.Text.Trim();
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Trim().Equals("") || txtRemarks.Text.Equals("remarks") ? "NA" : txtRemarks.Text.Trim();
                cmdW.Parameters.Add("@pWeight", SqlDbType.Float).Value = txtWeight.Text.Trim().Equals("") ? "0" : txtWeight.Text.Trim();
                cmdW.Parameters.Add("@pTempr", SqlDbType.Float).Value = txtTempr.Text.Trim().Equals("") ? "0" : txtTempr.Text.Trim();
                cmdW.ExecuteNonQuery();

                // Marks the token that belongs to this consultation as consulted ("Y").
                cmdW.CommandText = "update_tockenRegister_on_consiltId";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = consultId;
                cmdW.Parameters.Add("@pConsulted", SqlDbType.VarChar, 1).Value = "Y";
                cmdW.ExecuteNonQuery();

                // Findings are always written, with "NA" standing for an empty box.
                cmdW.CommandText = "add_edit_clinicalFindings";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = consultId;
                cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                cmdW.Parameters.Add("@pFindings", SqlDbType.VarChar).Value = txtFindings.Text.Trim().Equals("") ? "NA" : txtFindings.Text.Trim();
                cmdW.ExecuteNonQuery();

                // History and allergy are written only when something is typed; an empty box sends
                // nothing at all.
                if (!txtHistory.Text.Trim().Equals(""))
                {
                    cmdW.CommandText = "add_edit_patientHistory";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pHistory", SqlDbType.VarChar).Value = txtHistory.Text.Trim();
                    cmdW.ExecuteNonQuery();
                }
                if (!txtAllergy.Text.Trim().Equals(""))
                {
                    cmdW.CommandText = "add_edit_patientAllergySub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pAllergy", SqlDbType.VarChar).Value = txtAllergy.Text.Trim();
                    cmdW.ExecuteNonQuery();
                }

                // The vitals box is laid out unless the doctor's eye page replaced it.
                if (tabVitals.Tag.ToString().Equals("1"))
                {
                    // The vitals go as typed text; the one-letter sign boxes (Y or N) are passed
                    // untrimmed as Char values.
                    cmdW.CommandText = "add_edit_clinicalFindingsVital";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = consultId;
                    cmdW.Parameters.Add("@pTemparature", SqlDbType.VarChar).Value = txtTempr.Text.Trim();
                    cmdW.Parameters.Add("@pPulse", SqlDbType.VarChar).Value = txtPulse.Text.Trim();
                    cmdW.Parameters.Add("@pResp", SqlDbType.VarChar).Value = txtResp.Text.Trim();
                    cmdW.Parameters.Add("@pBpl", SqlDbType.VarChar).Value = txtBpL.Text.Trim();
                    cmdW.Parameters.Add("@pSpo2", SqlDbType.VarChar).Value = txtSpo2.Text.Trim();
                    cmdW.Parameters.Add("@pSpo2w", SqlDbType.VarChar).Value = txtSpo2w.Text.Trim();
                    cmdW.Parameters.Add("@pPaler", SqlDbType.Char).Value = txtPaler.Text;
                    cmdW.Parameters.Add("@pIctus", SqlDbType.Char).Value = txtIctus.Text;
                    cmdW.Parameters.Add("@pCynosis", SqlDbType.Char).Value = txtCynosis.Text;
                    cmdW.Parameters.Add("@pClenby", SqlDbType.Char).Value = txtClenby.Text;
                    cmdW.Parameters.Add("@pLyron", SqlDbType.Char).Value = txtLyron.Text;
                    cmdW.Parameters.Add("@pEduce", SqlDbType.Char).Value = txtEduce.Text;
                    cmdW.ExecuteNonQuery();

                    // The system examination boxes (CVS, PS, CNF, PA and others) are written
                    // alongside the vitals.
                    cmdW.CommandText = "add_edit_clinicalFindingsStages";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = consultId;
                    cmdW.Parameters.Add("@pCvs", SqlDbType.VarChar).Value = txtCvs.Text.Trim();
                    cmdW.Parameters.Add("@pPs", SqlDbType.VarChar).Value = txtPs.Text.Trim();
                    cmdW.Parameters.Add("@pCnf", SqlDbType.VarChar).Value = txtCnf.Text.Trim();
                    cmdW.Parameters.Add("@pPa", SqlDbType.VarChar).Value = txtPa.Text.Trim();
                    cmdW.Parameters.Add("@pOthers", SqlDbType.VarChar).Value = txtOthers.Text.Trim();
                    cmdW.ExecuteNonQuery();
                }

                // Instructions and medicines: every row goes to the nurse; a row whose item id
                // (ith3) is set is a medicine of the item list and goes to the prescription too.
                if (g33.RowCount > 1)
                {
                    // The grid's last row is its empty new-entry row, so a RowCount of 1 means
                    // nothing was typed and no master row is written.
                    cmdW.CommandText = "add_nursingInstructionMaster";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = consultId;
                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = consultId.ToString();
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                    cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = "NA";
                    cmdW.ExecuteNonQuery();
                }
                // The loop stops before the empty last row; S# numbers are counted again from 1 on
                // every save.
                for (int i = 0; i < g33.RowCount - 1; i++)
                {
                    dRow = g33.Rows[i];
                    slNo++;
                    cmdW.CommandText = "add_nursing_Instruction_sub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = consultId;
                    cmdW.Parameters.Add("@pInstruction", SqlDbType.VarChar).Value = dRow.Cells[mn3].Value.ToString();
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt).Value = slNo;
                    cmdW.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cellText(dRow, cs3, "NA");
                    cmdW.Parameters.Add("@pDays", SqlDbType.SmallInt).Value = cellText(dRow, dy3, "0");
                    cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = cellText(dRow, rs3, "NA");
                    cmdW.ExecuteNonQuery();

                    // An empty or "0" item id marks a plain instruction; any other id is an item
                    // of the item list and goes on the prescription too.
                    if (!cellText(dRow, ith3, "0").Equals("0"))
                    {
                        // pmId stays "0" until the first medicine row, so one prescription master
                        // is made per save and every later medicine joins it: three rows with two
                        // medicines give one master and two lines.
                        if (pmId.Equals("0"))
                        {
                            cmdW.CommandText = "add_edit_prescriptionMaster";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                            cmdW.Parameters.Add("@pDoctorId", SqlDbType.Int).Value = doctorId;
                            cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtDiagnos.Text.Trim().Equals("") ? "NA" : txtDiagnos.Text.Trim();
                            pmId = cmdW.ExecuteScalar().ToString();
                        }
                        cmdW.CommandText = "add_prescriptionSub";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pPmId", SqlDbType.Int).Value = pmId;
                        cmdW.Parameters.Add("@pProdId", SqlDbType.Int).Value = dRow.Cells[ith3].Value.ToString();
                        cmdW.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cellText(dRow, cs3, "NA");
                        cmdW.Parameters.Add("@pDays", SqlDbType.SmallInt).Value = cellText(dRow, dy3, "0");
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = cellText(dRow, rs3, "NA");
                        cmdW.Parameters.Add("@pMedicine", SqlDbType.VarChar).Value = dRow.Cells[mn3].Value.ToString();
                        cmdW.ExecuteNonQuery();
                    }
                }

                // A charge given with its particulars and amount (Edit keeps the selected one's id).
                if (txtParticulars.Text.Trim().Length > 0 && float.Parse(txtAmount1.Text.Trim().Equals("") ? "0" : txtAmount1.Text) > 0)
                {
                    // float.Parse of an amount like "abc" throws in the check above, inside the
                    // try, so the whole save rolls back and the error is shown.
                    cmdW.CommandText = "add_edit_delete_demandRegister";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pDemandDate", SqlDbType.SmallDateTime).Value = dtpDate1.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = txtAmount1.Text;
                    cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = txtParticulars.Text.Trim();
                    cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.prepareBill;
                    cmdW.Parameters.Add("@pRefId", SqlDbType.Int).Value = consultId;
                    cmdW.Parameters.Add("@pDemandTime", SqlDbType.Float).Value = CModule.getNow();
                    // The same handler serves OK and Edit; only when the sender is btnEdit1 and a
                    // charge was picked does its drId go, otherwise "0".
                    cmdW.Parameters.Add("@pDrId", SqlDbType.Int).Value = sender == btnEdit1 && txtSlNo.Tag != null ? txtSlNo.Tag.ToString() : "0";
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                    cmdW.ExecuteNonQuery();
                }

                // Committed only after every step above has run.
                trans.Commit();
            }
            catch (Exception ex)
            {
                // Rollback also undoes a token and consultation just created, and clickedId keeps
                // its old value, so a retry starts again as a new consultation.
                trans.Rollback();
                MessageBox.Show(ex.Message.ToString(), "[Error Occured!!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // From here on, clickedId holds this consultation, so the next click saves over it and
            // admission instructions can be saved against it.
            clickedId = consultId;
            btnEdit1.Enabled = true;
            btnPrevTreatment.Enabled = true;
            mainPageSaved = true;
            // The history page's box is given the history just saved.
            txtHistory2.Text = txtHistory.Text;
            lblHelp2.Text = "History Saved/Recorded";
            // timer2's Tick clears this note and turns itself off.
            timer2.Enabled = true;
            // The prescription number is shown only when some medicine row created a prescription.
            s = pmId.Equals("0") ? "" : "\nPrescription No: " + pmId;
            MessageBox.Show("OK, Consultation Details Saved.." + s, "[Consultation]", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The charge boxes are reset, and the Tag goes back to "0" so Remove asks for a row to
            // be picked again.
            txtParticulars.Text = ""; txtAmount1.Text = "0.00"; txtSlNo.Text = ""; txtSlNo.Tag = "0";
            loadCharges(patientId);
        }

        /// <summary>The text of a grid cell, or the given default for an empty one.</summary>
        string cellText(DataGridViewRow dRow, int col, string empty)
        {
            // A null cell or one holding only spaces gives the default; otherwise the trimmed text
            // is returned, so "  5 " gives "5".
            if (dRow.Cells[col].Value == null || dRow.Cells[col].Value.ToString().Trim().Equals(""))
                return empty;
            return dRow.Cells[col].Value.ToString().Trim();
        }

        /// <summary>The patient's charges, newest first, in g9.</summary>
        void loadCharges(string patientId)
        {
            SqlDataReader dr = null;
            DataGridViewRow dRow = null;
            int i = -1;
            try
            {
                // Columns are laid out once, when there are fewer than drh9 + 1 = 9; type id, ref
                // id and drId are kept in hidden columns for the click handler.
                if (g9.ColumnCount < drh9 + 1)
                {
                    g9.ColumnCount = drh9 + 1;
                    g9.Columns[sl9].HeaderText = "S#";
                    g9.Columns[dd9].HeaderText = "Date";
                    g9.Columns[ps9].HeaderText = "Particulars";
                    g9.Columns[at9].HeaderText = "Amount";
                    g9.Columns[dt9].HeaderText = "Time";
                    g9.Columns[cat9].HeaderText = "Page";
                    g9.Columns[tph9].Visible = false;
                    g9.Columns[bc9].Visible = false;
                    g9.Columns[drh9].Visible = false;
                }
                // Only one row is left before the read; the loop keeps one empty row after the
                // filled ones.
                g9.RowCount = 1;
                // Style 103 gives dd/mm/yyyy dates, which g9_CellClick parses back with
                // "dd/MM/yyyy"; rows come newest date first, then highest drId first.
                cmdT.CommandText = "select drId,convert(varchar,demandDate,103) 'dDate',particulars,amount,typeId,refId from demandRegister where patientId=@pPatientId order by demandDate desc,drId desc";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    i++;
                    // RowCount i + 2 keeps an empty row after the one being filled: the first
                    // record (i = 0) sets 2 rows and fills row 0.
                    g9.RowCount = i + 2;
                    dRow = g9.Rows[i];
                    dRow.Cells[sl9].Value = (i + 1).ToString();
                    dRow.Cells[dd9].Value = dr["dDate"].ToString();
                    dRow.Cells[ps9].Value = dr["particulars"].ToString();
                    // With no fmtStr set, amounts show two decimals: 12.5 becomes "12.50".
                    dRow.Cells[at9].Value = String.Format(fmtStr.Equals("") ? "{0:0.00}" : fmtStr, dr["amount"]);
                    // typeId is cast to demandTypes and its name shown in the Page column; a
                    // number with no name in the enum shows as the number.
                    dRow.Cells[cat9].Value = ((demandTypes)int.Parse(dr["typeId"].ToString())).ToString();
                    dRow.Cells[tph9].Value = dr["typeId"].ToString();
                    dRow.Cells[bc9].Value = dr["refId"].ToString();
                    dRow.Cells[drh9].Value = dr["drId"].ToString();
                }
                dr.Close();
            }
            catch (Exception)
            {
                // The reader is closed on failure so the shared cmdT can run again; rows filled
                // before the failure stay in the grid.
                if (dr != null && !dr.IsClosed) dr.Close();
            }
            finally { cmdT.Parameters.Clear(); }
        }

        /// <summary>
        /// A charge of the list: one typed on this page (a bill page entry) comes back into the
        /// boxes for Edit or Remove; the others are only shown.
        /// </summary>
        private void g9_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The header (-1) and the empty last row are ignored.
                if (e.RowIndex >= 0 && e.RowIndex < g9.RowCount - 1)
                {
                    DataGridViewRow dRow = g9.Rows[e.RowIndex];
                    // Only entries whose hidden type id equals prepareBill come back into the
                    // boxes; any other type shows the help message and turns Remove off.
                    if (!dRow.Cells[tph9].Value.ToString().Equals(((int)demandTypes.prepareBill).ToString()))
                    {
                        MessageBox.Show("Help:  Entries Typed in other pages [Ex., Regn, Pharmacy, Radiology etc]\n cannot be edited here..", "[Help?]");
                        btnRemove1.Enabled = false;
                        return;
                    }
                    txtSlNo.Text = dRow.Cells[sl9].Value.ToString();
                    txtSlNo.Tag = dRow.Cells[drh9].Value.ToString();
                    // The exact "dd/MM/yyyy" pattern matches the style-103 date loadCharges
                    // writes.
                    dtpDate1.Value = DateTime.ParseExact(dRow.Cells[dd9].Value.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    txtParticulars.Text = dRow.Cells[ps9].Value.ToString();
                    txtAmount1.Text = dRow.Cells[at9].Value.ToString();
                    btnEdit1.Enabled = true;
                    btnRemove1.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Removes the charge brought back by a click on its row (a zero amount deletes it).</summary>
        private void btnRemove_Click_1(object sender, EventArgs e)
        {
            // A null, "0" or empty Tag means no charge row was picked.
            if (txtSlNo.Tag == null || txtSlNo.Tag.ToString().Equals("0") || txtSlNo.Tag.ToString().Equals(""))
            {
                MessageBox.Show("Select the Entry to Remove [Click its S#]..", "[Remove]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (MessageBox.Show("Remove " + txtParticulars.Text + "?", "[Remove]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            try
            {
                // cmdW may still carry the transaction of an earlier save, already committed or
                // rolled back; clearing it lets this delete run on its own.
                cmdW.Transaction = null;
                cmdW.CommandText = "add_edit_delete_demandRegister";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = txtPatientNo4.Tag.ToString();
                cmdW.Parameters.Add("@pDemandDate", SqlDbType.SmallDateTime).Value = dtpDate1.Value.ToLongDateString();
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = 0;
                cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = txtParticulars.Text.Trim();
                cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.prepareBill;
                // The picked row's drId names which charge the procedure acts on.
                cmdW.Parameters.Add("@pDrId", SqlDbType.Int).Value = txtSlNo.Tag.ToString();
                cmdW.ExecuteNonQuery();
                MessageBox.Show("OK, Removed..", "[Remove]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtParticulars.Text = ""; txtAmount1.Text = "0.00"; txtSlNo.Text = ""; txtSlNo.Tag = "0";
                btnRemove1.Enabled = false;
                // The list is read again so the removed charge drops out.
                loadCharges(txtPatientNo4.Tag.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "[Error Occured!!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Scanned Case Sheet opens the documents page, New Test the service requests and Prev
        /// Treatment/Lab the previous consultations.
        /// </summary>
        private void btnPrevTreatment_Click(object sender, EventArgs e)
        {
            try
            {
                // One handler serves three buttons; the sender picks the tab page, and any sender
                // other than the first two opens previous consultations.
                if (sender == btnCaseSheet)
                    tab.SelectedTab = tabPage6;
                else if (sender == btnNewTest)
                    tab.SelectedTab = tabPage3;
                else
                    tab.SelectedTab = tabPage5;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The department's (or, with My Entries, the doctor's) complaints, histories, findings,
        /// diagnoses and instructions are loaded in the background for the "Type A/B/C" boxes,
        /// with the medicine courses.
        /// </summary>
        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            string doctorId = "0";
            // Skipped while a search runs or the worker is busy, because RunWorkerAsync on a busy
            // BackgroundWorker throws InvalidOperationException.
            if (searchActive || bgWorker4.IsBusy)
                return;
            try
            {
                // The doctor is found as in btnAdd_Click: from an "inner" Tag's field 2, else from
                // the doctor combo, else it stays "0".
                if (this.Tag.ToString().Contains("inner"))
                    doctorId = this.Tag.ToString().Split(':')[2];
                else if (!cmbDoctor5.Text.Equals("-Select One-") && cmbDoctor5.SelectedItem != null)
                    doctorId = ((DataItem)cmbDoctor5.SelectedItem).idField.ToString();
                // A maximum of 200 matches timer4's cycle, which steps the bar up to 200 and
                // starts again.
                mainPgbar.Maximum = 200; mainPgbar.Visible = true;
                timer4.Enabled = true;
                // The argument is "category;Y|N;D|C;doctorId", which DoWork splits on ';': with
                // Medicine unticked, My Entries ticked and doctor 7 it ends ";N;D;7".
                bgWorker4.RunWorkerAsync(category() + ";" + (chkMedicinePlus.Checked ? "Y" : "N") + ";" + (chkMyEntries.Checked ? "D" : "C") + ";" + doctorId);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>The department chosen on the main page, else the service request page's (or its default).</summary>
        string category()
        {
            // The main page's category wins when one is chosen; otherwise the service page's combo
            // text, or its Tag when that combo still reads "-Select One-".
            if (!cmbCategory.Text.Equals("") && !cmbCategory.Text.Equals("-Select One-"))
                return cmbCategory.Text;
            return cmbCategory4.Text.Equals("-Select One-") ? cmbCategory4.Tag.ToString() : cmbCategory4.Text;
        }

        /// <summary>
        /// Builds its own SqlCommand on DbModule.con, so the text and parameters of the shared
        /// cmdR, cmdW and cmdT are left as they were.
        /// </summary>
        private void bgWorker4_DoWork(object sender, DoWorkEventArgs e)
        {
            // Read into plain lists here (complaints, histories, findings, diagnoses, instructions,
            // courses); the boxes' lists are changed on the window's thread when the work is done.
            List<string>[] lists = new List<string>[] { new List<string>(), new List<string>(), new List<string>(), new List<string>(), new List<string>(), new List<string>() };
            // arr[0] is the category, arr[1] "Y" or "N" for medicines, arr[2] "C" or "D" and
            // arr[3] the doctor's id.
            string[] arr = e.Argument.ToString().Split(';');
            SqlDataReader dr = null;
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = DbModule.con;
            try
            {
                // ftype C: the department's entries (catDocId its categoryId); D: the doctor's own.
                cmd.CommandText = "declare @pCatDocId int;set @pCatDocId=case when @pFtype='D' then @pDoctorId else (select categoryId from categories where category=@pCategory) end;"
                    + "select 0 'ls',complaint 'term' from complaints c join complaintCatDoc cd on c.complaintId=cd.complaintId where cd.catDocId=@pCatDocId and cd.ftype=@pFtype "
                    + "union select 1,history from histories h join historiesCatDoc cd on h.historyId=cd.historyId where cd.catDocId=@pCatDocId and cd.ftype=@pFtype "
                    + "union select 2,finding from findings f join findingsCatDoc cd on f.findingId=cd.findingId where cd.catDocId=@pCatDocId and cd.ftype=@pFtype "
                    + "union select 3,diagnos from diagnosis d join dignosisCatDoc cd on d.diagnosId=cd.diagnosId where cd.catDocId=@pCatDocId and cd.ftype=@pFtype "
                    + "order by 1,2";
                // With "D" the doctor's id is used as catDocId; with "C" the SQL looks up the
                // category's own id instead.
                cmd.Parameters.Add("@pFtype", SqlDbType.Char).Value = arr[2];
                cmd.Parameters.Add("@pDoctorId", SqlDbType.Int).Value = arr[3];
                cmd.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = arr[0];
                dr = cmd.ExecuteReader();
                // Column 0 ("ls") picks the list, 0 to 3 for complaints, histories, findings and
                // diagnoses; union drops repeated pairs and order by 1,2 sorts each list
                // alphabetically.
                while (dr.Read()) { lists[int.Parse(dr[0].ToString())].Add(dr[1].ToString()); }
                dr.Close();
                // 100 is halfway on the bar, whose maximum is 200.
                bgWorker4.ReportProgress(100);

                // The queries from here on are stored procedures; the courses query below switches
                // back to text.
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.CommandText = "select_nursingInstruction_on_category_specific";
                cmd.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = arr[0];
                // An empty start string asks for all of the department's instructions, not just
                // those starting with a letter.
                cmd.Parameters.Add("@pStartWith", SqlDbType.VarChar).Value = "";
                dr = cmd.ExecuteReader();
                while (dr.Read()) { lists[4].Add(dr["instruction"].ToString()); }
                dr.Close();
                // With Medicine ticked the department's medicines join the instructions.
                if (arr[1].Equals("Y"))
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = "select_treatment_itemsGroup_items_on_category_specific";
                    cmd.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = arr[0];
                    cmd.Parameters.Add("@pLetter", SqlDbType.VarChar).Value = "";
                    dr = cmd.ExecuteReader();
                    while (dr.Read()) { lists[4].Add(dr["item"].ToString()); }
                    dr.Close();
                }
                // 150 marks the instructions (and any medicines) as read.
                bgWorker4.ReportProgress(150);
            }
            catch (Exception)
            {
                // A failure ends this part early, but the courses are still read below in their
                // own try.
                if (dr != null && !dr.IsClosed) dr.Close();
            }
            try
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.CommandText = "select course from medicineCourses order by courseId";
                dr = cmd.ExecuteReader();
                while (dr.Read()) { lists[5].Add(dr[0].ToString()); }
                dr.Close();
            }
            catch (Exception)
            {
                if (dr != null && !dr.IsClosed) dr.Close();
            }
            // Lists not filled because of a failure stay empty and still go to RunWorkerCompleted,
            // which runs on the window's thread.
            e.Result = lists;
        }

        private void bgWorker4_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A value outside 0 to Maximum makes ProgressBar throw ArgumentOutOfRangeException,
            // which is ignored here.
            try { mainPgbar.Value = e.ProgressPercentage; }
            catch (Exception) { }
        }

        private void bgWorker4_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The timer is stopped first so it stops reporting progress once the work is over.
            timer4.Enabled = false;
            mainPgbar.Visible = false;
            try
            {
                // If DoWork threw, reading e.Result throws and the catch leaves every list as it
                // was.
                List<string>[] lists = (List<string>[])e.Result;
                // Lists 0 to 4 fill these five in order; admnInsList is given the same instruction
                // list as nursingList.
                AutoCompleteStringCollection[] boxes = { complaintList, historyList, findingList, diagnosList, nursingList };
                for (int i = 0; i < boxes.Length; i++)
                {
                    boxes[i].Clear();
                    boxes[i].AddRange(lists[i].ToArray());
                }
                admnInsList.Clear();
                admnInsList.AddRange(lists[4].ToArray());
                // The course combo is replaced only when some courses were read, so a failed read
                // keeps the old items; "NA" always comes first and is selected.
                if (lists[5].Count > 0)
                {
                    cmbCourse3.Items.Clear();
                    cmbCourse3.Items.Add("NA");
                    cmbCourse3.Items.AddRange(lists[5].ToArray());
                    cmbCourse3.Text = "NA";
                }
            }
            catch (Exception)
            {
            }
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            try
            {
                // The counter steps by 25 and wraps after 200: 175, 200, then 225 is over 200 and
                // becomes 25, so the bar keeps moving while the read's length is unknown.
                int i = int.Parse(timer4.Tag.ToString()) + 25;
                i = (i > 200) ? 25 : i;
                timer4.Tag = i;
                bgWorker4.ReportProgress(i);
            }
            catch (Exception) { }
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            try
            {
                // Same cycle as timer4_Tick, reported through bgWorker3 so its ProgressChanged
                // moves the bar.
                int i = int.Parse(timer3.Tag.ToString()) + 25;
                i = (i > 200) ? 25 : i;
                timer3.Tag = i;
                bgWorker3.ReportProgress(i);
            }
            catch (Exception) { }
        }

        private void bgWorker3_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try { mainPgbar.Value = e.ProgressPercentage; }
            catch (Exception) { }
        }

        private void bgWorker3_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Stops timer3's cycle and hides the bar once bgWorker3 finishes.
            timer3.Enabled = false;
            mainPgbar.Visible = false;
        }

        /// <summary>The "History Saved/Recorded" note of a save goes after the timer's 10 seconds.</summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Turned off on the first Tick, so the note is cleared once per save.
            timer2.Enabled = false;
            lblHelp2.Text = "";
        }

        #endregion

        #region Type A/B/C Boxes

        /// <summary>
        /// A "Type A/B/C" box: its placeholder goes and the matching list (complaints for the
        /// complaint box, otherwise the terms typed before) is offered as the letters are typed.
        /// </summary>
        private void txtComplaint0_Enter(object sender, EventArgs e)
        {
            try
            {
                TextBox t = (TextBox)sender;
                // Placeholders begin "-Type", and are cleared so the typed term doesn't join them.
                if (t.Text.StartsWith("-Type"))
                    t.Text = "";
                // The lists are read once, when a box is first used.
                if (complaintList.Count == 0)
                    cmbCategory_SelectedIndexChanged(sender, e);
                t.ReadOnly = false;
                t.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                t.AutoCompleteSource = AutoCompleteSource.CustomSource;
                // Complaint, findings and diagnosis boxes get their own lists; any other box, such
                // as a history box, gets historyList.
                if (sender == txtComplaint0)
                    t.AutoCompleteCustomSource = complaintList;
                else if (sender == txtFindings0)
                    t.AutoCompleteCustomSource = findingList;
                else if (sender == txtDiagnos0)
                    t.AutoCompleteCustomSource = diagnosList;
                else
                    t.AutoCompleteCustomSource = historyList;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>ENTER brings the term down into its box below, joined by ", ".</summary>
        private void txtComplaint0_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            try
            {
                TextBox t = (TextBox)sender;
                // Each entry box sends its term to the box below it; a sender not named here goes
                // to txtHistory.
                TextBox target = sender == txtComplaint0 ? txtComplaint : sender == txtFindings0 ? txtFindings
                    : sender == txtDiagnos0 ? txtDiagnos : sender == txtHistory02 ? txtHistory2 : txtHistory;
                AutoCompleteStringCollection list = sender == txtComplaint0 ? complaintList : sender == txtFindings0 ? findingList
                    : sender == txtDiagnos0 ? diagnosList : historyList;
                string term = t.Text.Trim();
                if (term.Equals(""))
                    return;
                // A term already contained anywhere in the target, even inside a longer term, is
                // not added again: "Fever" is skipped when the box has "High Fever".
                if (!target.Text.Contains(term))
                {
                    // ", " goes in only when the box already has text: "Cough" then "Fever" gives
                    // "Cough, Fever".
                    if (target.Text.Trim().Length > 0)
                        target.AppendText(", ");
                    target.AppendText(term);
                }
                // A new term joins the list so it is suggested the next time in this session.
                if (!list.Contains(term))
                    list.Add(term);
                t.Text = "";
                // SuppressKeyPress keeps the ENTER from reaching the box as a key press.
                e.SuppressKeyPress = true;
                changes = true;
            }
            catch (Exception)
            {
            }
        }

        private void txtComplaint_Enter(object sender, EventArgs e)
        {
            try
            {
                TextBox t = (TextBox)sender;
                // The highlight is taken off again in txtComplaint_Leave.
                t.BackColor = System.Drawing.Color.LightYellow;
                lblHelp.Text = "Type here, OR Type A/B/C in the box above and Press ENTER to Bring Down";
                lblHelp.Visible = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Leaving a box: its colour back and its words title-cased (en-US rules).</summary>
        private void txtComplaint_Leave(object sender, EventArgs e)
        {
            try
            {
                TextBox t = (TextBox)sender;
                t.BackColor = System.Drawing.SystemColors.Window;
                // Read-only boxes are left as they are.
                if (!t.ReadOnly)
                {
                    // ToTitleCase leaves all-capital words alone, so the text is lowered first:
                    // "HIGH fever" becomes "High Fever".
                    TextInfo ti = new CultureInfo("en-us", false).TextInfo;
                    t.Text = ti.ToTitleCase(ti.ToLower(t.Text));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// New Terms: the list of the link (complaints, histories, findings, diagnoses or
        /// medicines) opens on its new-entry page for the department, as the help centre opens it;
        /// the lists are read again when it closes. A new nursing instruction typed in its box joins
        /// the instructions' list.
        /// </summary>
        private void lnkComplaint_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each link picks its list's name; any other sender, the instruction link, gives "".
            string list = sender == lnkComplaint ? "COMPLAINT LIST" : sender == lnkFinding ? "CLINICAL FINDINGS LIST"
                : sender == lnkDiagnos ? "DIAGNOSIS LIST" : sender == lnkHistory ? "PATIENT HISTORY LIST" : sender == lnkMedicine ? "MEDICINE LIST" : "";
            try
            {
                // An empty name means the instruction link: the typed instruction joins the
                // suggestion list in this session only, with nothing written to the database.
                if (list.Equals(""))
                {
                    string term = txtNursingInstruction.Text.Trim();
                    if (term.Equals("") || term.Equals("-TYPE HERE-"))
                    {
                        MessageBox.Show("Type the New Instruction in its Box, then Click here..", "[New Terms]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    if (!nursingList.Contains(term))
                        nursingList.Add(term);
                    return;
                }
                ComplaintsCatDoc f = new ComplaintsCatDoc();
                f.Tag = "0;" + list + ";A;" + category() + ";-Select One-";
                // ShowDialog blocks until the window closes, so the lists are read again only
                // after any new terms are saved.
                f.ShowDialog();
                // Clearing complaintList also means that if the worker is still busy and the
                // re-read is skipped, the next use of a Type box finds it empty and reads the
                // lists again.
                complaintList.Clear();
                cmbCategory_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "[Error Occured!!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void lnkHelp2_MouseHover(object sender, EventArgs e)
        {
            // The control's help text is kept in its Tag.
            try
            {
                // A control with no Tag throws here and the help text is left unchanged.
                lblHelp.Text = ((Control)sender).Tag.ToString();
                lblHelp.Visible = true;
            }
            catch (Exception) { }
        }

        private void lnkHelp2_MouseLeave(object sender, EventArgs e)
        {
            lblHelp.Visible = false;
        }

        #endregion

        #region Vitals

        private void txtWeight_Enter(object sender, EventArgs e)
        {
            // A zero amount or weight is cleared for typing.
            TextBox t = (TextBox)sender;
            try
            {
                // "0.00" reads as 0 and is cleared; text that isn't a number is left as it is.
                if (float.Parse(t.Text) == 0)
                    t.Text = "";
            }
            catch (Exception) { }
        }

        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, one decimal point and backspace (8) only.
            TextBox t = (TextBox)sender;
            // Allowed keys are digits, backspace, and a point only when the text has none yet:
            // after "12.5" a second point is refused.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && !(e.KeyChar == '.' && !t.Text.Contains(".")))
                e.Handled = true;
        }

        private void txtWeight_Leave(object sender, EventArgs e)
        {
            // Written back with two decimals; anything unreadable becomes 0.00.
            TextBox t = (TextBox)sender;
            try
            {
                // "72.456" becomes "72.46", an empty box "0.00", and text that fails to parse,
                // such as ".", also "0.00".
                t.Text = String.Format("{0:0.00}", float.Parse(t.Text.Equals("") ? "0" : t.Text));
            }
            catch (Exception) { t.Text = "0.00"; }
        }

        private void txtTempr_Enter(object sender, EventArgs e)
        {
            // Selecting all lets the first key typed replace the old reading.
            try { txtTempr.SelectAll(); }
            catch (Exception) { }
        }

        /// <summary>The readings: digits, a point, "-" and "/" (blood pressure as 120-80 or 120/80); ENTER moves on.</summary>
        private void txtTempr_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 13 is ENTER; it moves to the next tab stop, forward and wrapping, and Handled keeps
            // it out of the box.
            if (e.KeyChar == 13)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
                e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '-' && e.KeyChar != '/')
                e.Handled = true;
        }

        /// <summary>The temperature must read as a number (degrees Fahrenheit, as the box asks).</summary>
        private void txtTempr_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty box is allowed; the parse only tests the text, so "98.6" passes while
                // "98-6", which the key filter lets through for blood pressure, is refused and
                // cleared.
                if (!txtTempr.Text.Trim().Equals(""))
                    float.Parse(txtTempr.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Incorrect Temperature: " + txtTempr.Text, "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtTempr.Text = "";
            }
        }

        /// <summary>The signs (P, I, CL, Cy, L, E) take Y or N only.</summary>
        private void txtPaler_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Upper-casing lets 'y' and 'n' in too, but the character goes into the box as typed,
            // so lower case stays lower case.
            char c = Char.ToUpper(e.KeyChar);
            if (c != 'Y' && c != 'N' && e.KeyChar != 8)
                e.Handled = true;
        }

        /// <summary>CVS, RS, CNS and PA: free text, ENTER moves on.</summary>
        private void txtCvs_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only ENTER is handled; every other key goes into the box as typed.
            if (e.KeyChar == 13)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
                e.Handled = true;
            }
        }

        #endregion

        #region Instructions

        private void txtNursingInstruction_Enter(object sender, EventArgs e)
        {
            try
            {
                TextBox t = (TextBox)sender;
                // The placeholder is matched in any case, since the text is upper-cased first.
                if (t.Text.ToUpper().Equals("-TYPE HERE-"))
                    t.Text = "";
                t.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                t.AutoCompleteSource = AutoCompleteSource.CustomSource;
                // The admission box suggests from admnInsList; every other instruction box
                // suggests from nursingList.
                t.AutoCompleteCustomSource = sender == txtAdmnInstruction ? admnInsList : nursingList;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The first letter typed brings the department's instructions starting with it (and, with
        /// Medicine ticked, the medicines) into the box's list, when the list has none yet.
        /// </summary>
        private void txtNursingInstruction_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox t = (TextBox)sender;
            AutoCompleteStringCollection list = sender == txtAdmnInstruction ? admnInsList : nursingList;
            SqlDataReader dr = null;
            // The list is read only on the first letter and only when empty; once filled, the
            // suggestions narrow as more letters are typed, and the list is not read again until
            // it is cleared, as chkMyEntries7_CheckedChanged does for nursingList.
            if (t.Text.Length != 1 || list.Count > 0)
                return;
            try
            {
                string category = this.category();
                cmdR.CommandText = "select_nursingInstruction_on_category_specific";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = category;
                // Only instructions starting with the one typed letter are fetched.
                cmdR.Parameters.Add("@pStartWith", SqlDbType.VarChar).Value = t.Text;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    list.Add(dr["instruction"].ToString());
                }
                dr.Close();
                // Medicines are added only for the nursing box and only with Medicine ticked.
                if (chkMedicinePlus.Checked && sender == txtNursingInstruction)
                {
                    cmdR.CommandText = "select_treatment_itemsGroup_items_on_category_specific";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = category;
                    cmdR.Parameters.Add("@pLetter", SqlDbType.VarChar).Value = t.Text;
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        list.Add(dr["item"].ToString());
                    }
                    dr.Close();
                }
            }
            catch (Exception)
            {
                // The reader is closed on failure so cmdR can be used again.
                if (dr != null && !dr.IsClosed) dr.Close();
            }
        }

        /// <summary>
        /// ENTER adds the instruction with its course, days and remarks to the list below; a
        /// medicine of the item list keeps its item id, which puts it on the prescription.
        /// </summary>
        private void txtNursingInstruction_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            // ENTER is always kept out of the box, even when nothing is added.
            e.SuppressKeyPress = true;
            string instruction = txtNursingInstruction.Text.Trim();
            if (instruction.Equals("") || instruction.Equals("-TYPE HERE-"))
                return;
            try
            {
                // Seven columns are set up once; igh3 and ith3 are hidden and hold the item's
                // group id and item id.
                if (g33.ColumnCount < rs3 + 1)
                {
                    g33.ColumnCount = rs3 + 1;
                    g33.Columns[sl3].HeaderText = "S#";
                    g33.Columns[mn3].HeaderText = "Instruction/Medicine";
                    g33.Columns[cs3].HeaderText = "Course";
                    g33.Columns[dy3].HeaderText = "Days";
                    g33.Columns[rs3].HeaderText = "Remarks";
                    g33.Columns[igh3].Visible = false;
                    g33.Columns[ith3].Visible = false;
                    g33.Columns[sl3].Width = 40;
                    g33.Columns[mn3].Width = 220;
                }
                string prodId = "0", igId = "0";
                // Only an exact item name in itemsMaster counts as a medicine; no match leaves
                // both ids "0", so the row is a plain instruction.
                cmdT.CommandText = "select prodId,igId from itemsMaster where item=@pItem";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pItem", SqlDbType.VarChar).Value = instruction;
                SqlDataReader dr = cmdT.ExecuteReader();
                if (dr.Read())
                {
                    prodId = dr["prodId"].ToString();
                    igId = dr["igId"].ToString();
                }
                dr.Close();
                cmdT.Parameters.Clear();

                // r is the empty last row; growing RowCount by one pushes the empty row down, so r
                // becomes a real row: with one filled row, r is 1 and RowCount goes to 3.
                int r = g33.RowCount - 1;
                g33.RowCount = g33.RowCount + 1;
                DataGridViewRow dRow = g33.Rows[r];
                dRow.Cells[sl3].Value = (r + 1).ToString();
                dRow.Cells[mn3].Value = instruction;
                dRow.Cells[cs3].Value = cmbCourse3.Text.Equals("") ? "NA" : cmbCourse3.Text;
                dRow.Cells[igh3].Value = igId;
                dRow.Cells[ith3].Value = prodId;
                dRow.Cells[dy3].Value = txtDays3.Text.Trim().Equals("") ? "0" : txtDays3.Text.Trim();
                dRow.Cells[rs3].Value = txtRemarksMed3.Text.Trim().Equals("") ? "NA" : txtRemarksMed3.Text.Trim();
                // A medicine's name is added to medicineEtc once.
                if (!prodId.Equals("0") && !medicineEtc.Contains(instruction))
                    medicineEtc.Add(instruction);
                // The course combo keeps its choice for the next row; the other boxes are cleared.
                txtNursingInstruction.Text = "";
                txtDays3.Text = "";
                txtRemarksMed3.Text = "";
                changes = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "[Error Occured!!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>Removes the clicked instruction or medicine (its S# selected) from the list, and numbers the rest again.</summary>
        private void btnRemoveMedicine_Click(object sender, EventArgs e)
        {
            // One handler serves two grids, g44 for the admission page's button and g33 otherwise;
            // renumbering writes column sl3 (0) in either one.
            DataGridView g = sender == btnRemoveNinstruction4 ? g44 : g33;
            try
            {
                // No current row, or the empty last row, means no entry was picked.
                if (g.CurrentRow == null || g.CurrentRow.Index >= g.RowCount - 1)
                {
                    MessageBox.Show("To Remove a Medicine,  Click S# of the Medicine & Click here..", "[Remove]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                g.Rows.RemoveAt(g.CurrentRow.Index);
                // Numbers are written again from 1: removing the second of three rows leaves 1 and
                // 2.
                for (int i = 0; i < g.RowCount - 1; i++)
                {
                    g.Rows[i].Cells[sl3].Value = (i + 1).ToString();
                }
                changes = true;
            }
            catch (Exception) { }
        }

        /// <summary>Medicine (on either page) ticks the other box alike; the lists are read again with or without the medicines.</summary>
        private void chkMedicinePlus_Click(object sender, EventArgs e)
        {
            // Setting Checked in code raises CheckedChanged but not Click, so mirroring the other
            // box does not call this handler again.
            if (sender == chkMedicinePlus4)
                chkMedicinePlus.Checked = chkMedicinePlus4.Checked;
            else
                chkMedicinePlus4.Checked = chkMedicinePlus.Checked;
        }

        private void chkMyEntries7_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing nursingList makes txtNursingInstruction_KeyUp read it again on the next
            // first letter, with or without medicines.
            nursingList.Clear();
            toolTip1.SetToolTip(chkMedicinePlus, chkMedicinePlus.Checked ? "Show Medicines along with Instuctions.." : "Instuctions Only..");
        }

        /// <summary>ENTER adds the admission instruction to the list above.</summary>
        private void txtAdmnInstruction_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 13 is ENTER; Handled keeps it out of the box.
            if (e.KeyChar != 13)
                return;
            e.Handled = true;
            string instruction = txtAdmnInstruction.Text.Trim();
            if (instruction.Equals("") || instruction.ToUpper().Equals("-TYPE HERE-"))
                return;
            try
            {
                // Two columns, S# and the instruction, are set up the first time.
                if (g52.ColumnCount < 2)
                {
                    g52.ColumnCount = 2;
                    g52.Columns[0].Width = 40;
                    g52.Columns[1].Width = 400;
                }
                // The same append as for g33: the empty last row becomes the new row and a fresh
                // empty row follows it.
                int r = g52.RowCount - 1;
                g52.RowCount = g52.RowCount + 1;
                g52.Rows[r].Cells[0].Value = (r + 1).ToString();
                g52.Rows[r].Cells[1].Value = instruction;
                txtAdmnInstruction.Text = "";
            }
            catch (Exception) { }
        }

        /// <summary>A clicked admission instruction is kept for its removal (the X beside the box).</summary>
        private void g52_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < g52.RowCount - 1)
            {
                // The picked row's index is kept in g52R and its text brought back into the box.
                g52R = e.RowIndex;
                txtAdmnInstruction.Text = g52.Rows[e.RowIndex].Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// OK [Instruction]: the admission instructions of the list for the saved consultation
        /// (the main page is saved first), to be taken up when the patient is admitted.
        /// </summary>
        private void btnAddAdmnInstruction_Click(object sender, EventArgs e)
        {
            // clickedId is 0 until the main page has been saved or a consultation picked.
            if (clickedId == 0)
            {
                MessageBox.Show("Save the Main Page First [Click OK..]", "[IP Admission Instructions]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Only the empty last row means no instruction has been typed.
            if (g52.RowCount < 2)
            {
                MessageBox.Show("No Instruction Given [Type, Press ENTER]", "[IP Admission Instructions]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The master and every line are written in one transaction, so a failure leaves none
            // of them.
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;
            try
            {
                cmdW.CommandText = "add_edit_admissionInstructionMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = clickedId;
                cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = txtPatientNo4.Tag.ToString();
                cmdW.ExecuteNonQuery();
                // Lines are numbered 1 to n in grid order, skipping the empty last row.
                for (int i = 0; i < g52.RowCount - 1; i++)
                {
                    cmdW.CommandText = "add_admissionInstructionSub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = clickedId;
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt).Value = i + 1;
                    cmdW.Parameters.Add("@pInstruction", SqlDbType.VarChar).Value = g52.Rows[i].Cells[1].Value.ToString();
                    cmdW.ExecuteNonQuery();
                }
                trans.Commit();
                MessageBox.Show("OK, " + (g52.RowCount - 1) + " Instruction[s] Saved..", "[IP Admission Instructions]", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // On failure nothing is kept, and the grid is left as typed for another try.
                trans.Rollback();
                MessageBox.Show(ex.Message.ToString(), "[Error Occured!!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        #endregion
    }
}
