/*
 * Loads and shows a patient's earlier consultations on the consultation form. A search fills the
 * g31 visit list from one SQL batch. Clicking or arrowing through that list pulls the chosen
 * visit's complaint, findings, prescriptions, nursing instructions, nursing care rows, eye
 * readings and vitals into the detail grids and text boxes. All those detail queries reuse the
 * shared cmdR command, resetting its text and parameters each time and closing each reader before
 * the next call. During the search, timer1 ticks a counter kept in its Tag, and bgWorker's
 * progress event turns it into mainPgbar values on a 200 scale; clearControl empties the same
 * detail controls, and loadImageList refreshes the document grid g6.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Globalization;
using System.Net.Mail;
using System.Collections.Generic;

namespace Welsaren
{
    public partial class Consultation : Form
    {
        //LOAD Image
        void loadImageList(string patientId)
        {
            // The bar runs on a 200 scale: it starts at tp, jumps to 195 once the data is bound,
            // and is hidden at the end whether or not loading worked.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = tp;
            SqlDataAdapter dAdapt = new SqlDataAdapter();
            DataSet dSet = new DataSet(); DataGridViewRow dRow = null;
            try
            {
                // Reuses the shared cmdR; clearing its parameters drops whatever an earlier query
                // left there before the patient id is added as the only one.
                cmdR.CommandText = "select_consultImage_all";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                dAdapt.SelectCommand = cmdR;
                dAdapt.Fill(dSet);
                // Binding replaces any earlier image list; the first column is then overwritten
                // with running numbers instead of its bound value.
                g6.DataSource = dSet.Tables[0]; mainPgbar.Value = 195;
                // Stops one short of RowCount, so with 4 rows shown only rows 0 to 2 get the
                // numbers 1 to 3 and the last row keeps its value.
                for (int i = 0; i < g6.RowCount - 1; i++)
                {
                    dRow = g6.Rows[i];
                    dRow.Cells[0].Value = (i + 1).ToString();
                }
                g6.Columns[0].Width = 40; g6.Columns[1].Width = 120; g6.Columns[2].Width = 120;
                g6.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Column 3 is hidden but stays in the bound table.
                g6.Columns[3].Visible = false;
                // Resets the document entry fields so no earlier selection remains after a reload;
                // the image type combo returns to the default text kept in its Tag.
                txtSl6.Text = ""; txtDocumentFile6.Text = ""; cmbImageType6.Text = cmbImageType6.Tag.ToString(); picPhoto6.Image = null; picPhoto6.Refresh();
            }
            catch (Exception) { }
            // Runs after the empty catch too, so a failed load still hides the bar without showing
            // any message.
            mainPgbar.Visible = false;
        }
        private void btnHelp00_Click(object sender, EventArgs e)
        {
            // Help text only; nothing here touches the grid or the data.
            string sx = "==> How to attach a New Document [Case Sheet/Test Result?]\n " +
                "Click Browse Button -> Select Document -> Click OK \n\n" +
                "==> How to Edit a Document?\n * Select S# of the Document to Edit\n * Put a Tick mark against Remove Box\n * " +
                "again, Click Browse Button -> Select Document -> Click OK \n\n==> How to Remove a Document ?\n * Select S#  of the Document " +
                "to Remove\n * Put a Tick mark against Remove Box [List cleared on Reload Only..]\n\n" +
                "[Note: If OK is not Clickable, Press Clear]";
            MessageBox.Show(sx, "Help?");
        }
        //Doctors Desk
        private void btnHelp_Click_1(object sender, EventArgs e)
        {
            // Help for the doctor's desk entry steps, shown in a plain message box.
            string sh = "  How to Add New Entry?\n * Select Patient \n * Type Time==> Type Pulse(BP or Temparature etc..)\n * " +
                  "Type Medicine / Test etc..\n * Finally Click Ok\n\n" +
                  "  How to Edit Datas?\n * Select Patient / Type S# of the Patient\n * Make Modifications \n * Finally Click Edit\n\n" +
                  "  How to Remove Datas?\n * Select Patient / Type S# of the Patient\n * Click Remove\n\n\n";
            MessageBox.Show(sh, "Help?");
        }
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Explains which permission opens the page and how the doctor list is filled; purely
            // informational.
            string sh = "  How to fill  Patient List ?\n * When an Employee is Selected in this Page , all the IP Patients will be listed." +
                "\n           [Designation with Nurses can access this Page]\n\n  How to give  Authorisation ?\n *  Refer to Registration Page" +
                "[New Registration and List of Consulting\n    Doctors /Staff)\n *  Follow the Steps given there. \n\n" +
                "\n                       Permission to Access this Page " +
                "\n               ----------------------------\n" +
                "\n           Employee with CONSULTATION ROOM Permission can Access this Page." +
                "\n     [Refer to HR Management -> Permission Settings]\n *   If user has this Permission and his /her name appear in the" +
                "\n      [ Name of Dr /Master] List , his name will be displayed automatically" +
                "\n      along with Patient List.\n" +
                "\n *   If user has this Permission but his/her name not appear in" +
                "\n      [ Name of Dr /Master] List , still he /she can make data Entry" +
                "\n      on bahalf of other employees\n";
            MessageBox.Show(sh, "Help?");
        }
        //Cursor Up/Down for cells in Medicine GridView
        private void g7_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the arrow keys act: g6's current cell is moved to column 0 of the row it is on,
            // and a click on g7 is replayed with column 0 and row 0 as its arguments, leaving the
            // reloading to that click handler.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                g6.CurrentCell = g6.Rows[g6.CurrentRow.Index].Cells[0];
                g7_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
            }
        }
        //Navigate Records by Cursor UP/Down 
        private void g31_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Fills the detail panels for the visit selected in g31. Every query below keys on
            // values stored in the current row's cells (ci31 consult id, di31 doctor id, dt31
            // date, pi31 patient id), and each reuses cmdR, so CommandText and parameters are
            // reset before every call.
            SqlDataAdapter sqlAdapt = new SqlDataAdapter();
            SqlDataReader dr = null;

            SqlDataAdapter sqlAdapt2 = new SqlDataAdapter(); DataSet daSet2 = new DataSet();
            DataSet daSet3 = new DataSet();
            SqlDataAdapter sqlAdapt31 = new SqlDataAdapter(); DataSet daSet31 = new DataSet();
            SqlDataAdapter sqlAdapt41 = new SqlDataAdapter(); DataGridViewRow dtRow = null; DataSet daSet41 = new DataSet();

            string s = ""; int i = 0;

            try
            {
                // cmbDoctor5 may have no selected DataItem, in which case the doctor id is left
                // empty.
                object docItem = cmbDoctor5.SelectedItem;
                string doctoridx = docItem == null ? "" : ((DataItem)docItem).idField.ToString();

                // e.RowIndex is checked, but values are read from CurrentRow; g31_KeyUp passes row
                // 0, which passes whenever the list has at least two rows. With RowCount 5, rows 0
                // to 3 are accepted and the last row is ignored.
                if (e.RowIndex >= 0 && e.RowIndex < g31.RowCount - 1)
                {
                    //Show Prev Data
                    txtComplaint2.Text = g31.CurrentRow.Cells[cm31].Value.ToString().Equals("NA") ? "" : g31.CurrentRow.Cells[cm31].Value.ToString();
                    // A stored "NA" means no text and shows as an empty box; any other value is
                    // copied as is.
                    txtDiagnos2.Text = g31.CurrentRow.Cells[dg31].Value.ToString().Equals("NA") ? "" : g31.CurrentRow.Cells[dg31].Value.ToString(); ;

                    //Findings
                    cmdR.CommandText = "get_clinicalFindings_on_consultId";
                    // ExecuteScalar returns the first column of the first row; "NA" again becomes
                    // an empty box.
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pConsultId", SqlDbType.Int).Value = g31.CurrentRow.Cells[ci31].Value.ToString();
                    s = cmdR.ExecuteScalar().ToString();
                    txtFindings2.Text = s.Equals("NA") ? "" : s;

                    //[1] Medicine / Drug
                    if (doctors3.Contains("T"))
                    {
                        // The prescription grid is loaded only when doctors3 contains "T", matched
                        // by patient number, the row's doctor id and visit date rather than by
                        // consult id. The date cell is parsed and passed as its long date string,
                        // so any time part is dropped.
                        cmdR.CommandText = "select_prescriptionSub_on_patient_Doctor_date";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar).Value = gPatientNo;
                        cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = g31.CurrentRow.Cells[di31].Value.ToString();
                        cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = DateTime.Parse(g31.CurrentRow.Cells[dt31].Value.ToString()).ToLongDateString();
                        sqlAdapt.SelectCommand = cmdR;
                        sqlAdapt.Fill(daSet2);
                        gTr52.DataSource = daSet2.Tables[0];
                        // Columns 1 to 3 are hidden and column 0 is reused as the S# column
                        // numbered below.
                        gTr52.Columns[1].Visible = false; gTr52.Columns[2].Visible = false; gTr52.Columns[3].Visible = false;
                        gTr52.Columns[0].Width = 30; gTr52.Columns[4].Width = 200; gTr52.Columns[5].Width = 65;
                        gTr52.Columns[6].Width = 50; gTr52.Columns[7].Width = 133;
                        // Numbers every row except the last, giving 1, 2, 3 and so on in column 0.
                        for (i = 0; i < gTr52.RowCount - 1; i++)
                        {
                            gTr52.Rows[i].Cells[0].Value = (i + 1).ToString();
                        }
                        gTr52.Columns[0].HeaderText = "S#"; gTr52.Columns[4].HeaderText = "Medicine/Drug Name";
                        gTr52.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gTr52.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        gTr52.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gTr52.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        gTr52.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }

                    //[2] Nusring Instruction
                    cmdR.CommandText = "select_nursing_Instruction_sub_on_consultId";
                    // Nursing instructions are tied to the consult id; columns 0, 1 and 6 are
                    // sized and titled, while 2 to 5 are hidden.
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pConsultId", SqlDbType.Int).Value = g31.CurrentRow.Cells[ci31].Value.ToString();
                    sqlAdapt2.SelectCommand = cmdR;
                    sqlAdapt2.Fill(daSet3);
                    g54.DataSource = daSet3.Tables[0];
                    g54.Columns[0].Width = 30; g54.Columns[0].HeaderText = "S#"; g54.Columns[1].Width = 250;
                    g54.Columns[1].HeaderText = "Instruction"; g54.Columns[6].Width = 250; g54.Columns[6].HeaderText = "Action Taken";
                    g54.Columns[2].Visible = false; g54.Columns[3].Visible = false; g54.Columns[4].Visible = false; g54.Columns[5].Visible = false;
                    for (i = 0; i < g54.RowCount - 1; i++)
                    {
                        g54.Rows[i].Cells[0].Value = (i + 1).ToString();
                    }

                    //[3] Nursing Care [1]
                    cmdR.CommandText = "select_nursingCareSub";
                    // Nursing care rows are looked up only by patient id and visit date, so the
                    // lookup is per patient and day rather than per consult.
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = g31.CurrentRow.Cells[pi31].Value.ToString();
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = DateTime.Parse(g31.CurrentRow.Cells[dt31].Value.ToString()).ToLongDateString();
                    sqlAdapt31.SelectCommand = cmdR;
                    sqlAdapt31.Fill(daSet31);
                    g61.DataSource = daSet31.Tables[0];
                    // Each row gets its serial number and a display time: the ft7 value goes
                    // through CModule.time24HrToAmPm into ftc7, and ft7 itself is then hidden.
                    for (i = 0; i < g61.RowCount - 1; i++)
                    {
                        dtRow = g61.Rows[i];
                        dtRow.Cells[sl7].Value = (i + 1).ToString();
                        dtRow.Cells[ftc7].Value = CModule.time24HrToAmPm(dtRow.Cells[ft7].Value.ToString());
                    }
                    // Column positions come from the sl7 to rk7 fields, so these widths and
                    // alignments follow whatever index each field holds.
                    g61.Columns[sl7].Width = 45; g61.Columns[nc7].Visible = false; g61.Columns[ex7].Visible = false;
                    g61.Columns[ft7].Visible = false; g61.Columns[ex17].Visible = false; g61.Columns[ftc7].Width = 75; g61.Columns[tmp7].Width = 91;
                    g61.Columns[tmp7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g61.Columns[ps7].Width = 91; g61.Columns[ps7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g61.Columns[rsp7].Width = 91; g61.Columns[rsp7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g61.Columns[bpL7].Width = 50; g61.Columns[bpL7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g61.Columns[bpH7].Width = 50; g61.Columns[bpH7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g61.Columns[sp1].Width = 91; g61.Columns[sp1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g61.Columns[sp2].Width = 91; g61.Columns[sp2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g61.Columns[rk7].Width = 400;

                    //[4] Nursing Care [2]
                    cmdR.CommandText = "select_nursingCareSub2";
                    // Same patient-and-day lookup as the first care grid, with its own adapter and
                    // data set.
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = g31.CurrentRow.Cells[pi31].Value.ToString();
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = DateTime.Parse(g31.CurrentRow.Cells[dt31].Value.ToString()).ToLongDateString();
                    sqlAdapt41.SelectCommand = cmdR;
                    sqlAdapt41.Fill(daSet41);
                    g62.DataSource = daSet41.Tables[0];
                    // Same numbering and time conversion as above, using the sl8, ft8 and ftc8
                    // columns.
                    for (i = 0; i < g62.RowCount - 1; i++)
                    {
                        dtRow = g62.Rows[i];
                        dtRow.Cells[sl8].Value = (i + 1).ToString();
                        dtRow.Cells[ftc8].Value = CModule.time24HrToAmPm(dtRow.Cells[ft8].Value.ToString());
                    }
                    g62.Columns[sl8].Width = 50; g62.Columns[mc8].Width = 215; g62.Columns[rk8].Width = 500;
                    g62.Columns[nc8].Visible = false; g62.Columns[ft8].Visible = false;

                    //[5] Eyes [1]
                    if (doctors3.Contains("E"))
                    {
                        // Runs only when doctors3 contains "E". One record supplies both gEye53
                        // rows, filling the same dsp to dva2 columns in each, so the grid must
                        // already hold at least two rows. When no record comes back, the earlier
                        // values stay in place.
                        cmdR.CommandText = "select_clinicalFindingsEye_on_consultId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pConsultId", SqlDbType.Int).Value = g31.CurrentRow.Cells[ci31].Value.ToString();
                        dr = cmdR.ExecuteReader();
                        i = 0;
                        if (dr.Read()) // d - distance; n-near
                        {
                            gEye53.Rows[i].Cells[dsp].Value = dr["dSph"].ToString();
                            gEye53.Rows[i].Cells[dcy].Value = dr["dCyl"].ToString();
                            gEye53.Rows[i].Cells[dax].Value = dr["dAxis"].ToString();
                            gEye53.Rows[i].Cells[dva].Value = dr["dVa"].ToString();
                            gEye53.Rows[i].Cells[dsp2].Value = dr["dSph2"].ToString();
                            gEye53.Rows[i].Cells[dcy2].Value = dr["dCyl2"].ToString();
                            gEye53.Rows[i].Cells[dax2].Value = dr["dAxis2"].ToString();
                            gEye53.Rows[i].Cells[dva2].Value = dr["dVa2"].ToString();
                            // Moves to row 1 for the second set of fields from the same record.
                            i++;
                            gEye53.Rows[i].Cells[dsp].Value = dr["nSph"].ToString();
                            gEye53.Rows[i].Cells[dcy].Value = dr["nCyl"].ToString();
                            gEye53.Rows[i].Cells[dax].Value = dr["nAxis"].ToString();
                            gEye53.Rows[i].Cells[dva].Value = dr["nVa"].ToString();
                            gEye53.Rows[i].Cells[dsp2].Value = dr["nSph2"].ToString();
                            gEye53.Rows[i].Cells[dcy2].Value = dr["nCyl2"].ToString();
                            gEye53.Rows[i].Cells[dax2].Value = dr["nAxis2"].ToString();
                            gEye53.Rows[i].Cells[dva2].Value = dr["nVa2"].ToString();
                        }
                        // Closed before cmdR is reused for the next query.
                        dr.Close();
                    }

                    //[6] Current Vitals
                    if (tabVitals2.Tag.ToString().Equals("1"))
                    {
                        // Runs only when tabVitals2's Tag is "1". All seventeen boxes are cleared
                        // first, so a visit with no vitals or stage record does not keep showing
                        // the previous visit's values.
                        txtTempr2.Text = ""; txtPulse2.Text = ""; txtResp2.Text = ""; txtBpL2.Text = ""; txtSpo22.Text = ""; txtSpo2w2.Text = "";
                        txtPaler2.Text = ""; txtIctus2.Text = ""; txtCynosis2.Text = ""; txtClenby2.Text = ""; txtLyron2.Text = ""; txtEduce2.Text = "";
                        txtCvs2.Text = ""; txtPs2.Text = ""; txtCnf2.Text = ""; txtPa2.Text = ""; txtOthers2.Text = "";
                        cmdR.CommandText = "get_clinicalFindingsVital_on_consultId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pConsultId", SqlDbType.Int).Value = g31.CurrentRow.Cells[ci31].Value.ToString();
                        // Vitals and stage findings come from two separate queries, each filling
                        // its own boxes only if it returns a row.
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            txtTempr2.Text = dr["temparature"].ToString();
                            txtPulse2.Text = dr["pulse"].ToString();
                            txtResp2.Text = dr["resp"].ToString();
                            txtBpL2.Text = dr["bpl"].ToString();
                            txtSpo22.Text = dr["spo2"].ToString();
                            txtSpo2w2.Text = dr["spo2w"].ToString();
                            txtPaler2.Text = dr["paler"].ToString();
                            txtIctus2.Text = dr["ictus"].ToString();
                            txtCynosis2.Text = dr["cynosis"].ToString();
                            txtClenby2.Text = dr["clenby"].ToString();
                            txtLyron2.Text = dr["lyron"].ToString();
                            txtEduce2.Text = dr["Educe"].ToString();
                        }
                        dr.Close();

                        // Second reader on the reused command, opened only after the first one is
                        // closed.
                        cmdR.CommandText = "get_clinicalFindingsStages_on_consultId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pConsultId", SqlDbType.Int).Value = g31.CurrentRow.Cells[ci31].Value.ToString();
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            txtCvs2.Text = dr["cvs"].ToString();
                            txtPs2.Text = dr["ps"].ToString();
                            txtCnf2.Text = dr["cnf"].ToString();
                            txtPa2.Text = dr["pa"].ToString();
                            txtOthers2.Text = dr["others"].ToString();
                        }
                        dr.Close();
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }
        //Cursor Up/Down in Patient List
        private void g31_KeyUp(object sender, KeyEventArgs e)
        {
            // Arrow keys move the selection without raising a cell click, so the current cell is
            // set to column 0 of the new row and the click handler is called with row 0, which
            // only has to pass its range check.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                g31.CurrentCell = g31.Rows[g31.CurrentRow.Index].Cells[0];
                g31_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
            }
        }
        private void btnHelp1_Click(object sender, EventArgs e)
        {
            // Help text only.
            string s = "Help:  Entries Typed in other pages [Ex., Regn, Pharmacy, Radiology etc]\n " +
                "cannot be edited here..";
            MessageBox.Show(s, "[Help?]");
        }
        private void btnEyeFindings_Clickx(object sender, EventArgs e)
        {
            try
            {
                // Opens the eye image dialog modally. Afterwards, if clickedId is still 0, the
                // dialog's Tag is read as a ';'-separated list and its tenth field (index 9)
                // becomes clickedId, with "zzz" meaning 0; a shorter list or a non-numeric field
                // ends in the empty catch.
                ConsultationEyeImage fr = new ConsultationEyeImage();
                fr.ShowDialog();

                if (clickedId == 0)
                {
                    string[] data = fr.Tag.ToString().Split(';');
                    clickedId = data[9].Equals("zzz") ? 0 : int.Parse(data[9]);
                }
            }
            catch (Exception) { }
        }
        //Clear Controls
        void clearControl(bool clearPatientHistory, bool clearServiceReq)
        {
            int i = 0;
            try
            {
                // Toolstrip items on the parent MainForm are cleared only when asked and when the
                // form's Tag does not contain "inner", checked case-insensitively.
                if (clearPatientHistory && !this.Tag.ToString().ToLower().Contains("inner"))
                {
                    for (i = 0; i < ((MainForm)this.ParentForm).toolStrip1.Items.Count; i++)
                    {
                        // Clears items 0 to 3 and 5 to 9 plus those at indexes rk, ti and sx; item
                        // 4 and any other index keep their text.
                        if (i == 0 || i == 1 || i == 2 || i == 3 || i == 5 || i == 6 || i == 7 ||
                            i == 8 || i == 9 || i == rk || i == ti || i == sx)
                        {
                            ((MainForm)this.ParentForm).toolStrip1.Items[i].Text = "";
                        }
                    }
                }

                // Puts every service request combo back to "-Select One-", the remark boxes back
                // to "Remarks" and the request boxes to empty, then unchecks every item of both
                // test lists.
                if (clearServiceReq)
                {
                    cmbTestGroup4.Text = "-Select One-"; cmbTestName4.Text = "-Select One-";
                    cmbService42.Text = "-Select One-"; cmbSubService42.Text = "-Select One-";
                    cmbService43.Text = "-Select One-"; cmbSubService43.Text = "-Select One-";
                    cmbService44.Text = "-Select One-"; cmbSubService44.Text = "-Select One-";
                    cmbService46.Text = "-Select One-"; cmbSubService46.Text = "-Select One-";
                    cmbDoctor45.Text = "-Select One-";
                    txtRequest4.Text = ""; txtRequest42.Text = ""; txtRequest43.Text = ""; txtRequest44.Text = "";
                    txtRequest46.Text = ""; txtRequest45.Text = "";
                    txtRemarks4.Text = "Remarks"; txtRemarks42.Text = "Remarks";
                    txtRemarks43.Text = "Remarks"; txtRemarks44.Text = "Remarks";
                    txtRemarks46.Text = "Remarks";
                    for (int ic = 0; ic < chkGroupTest.Items.Count; ic++)
                    {
                        chkGroupTest.SetItemCheckState(ic, CheckState.Unchecked);
                    }
                    for (int ic = 0; ic < chkSingleTest.Items.Count; ic++)
                    {
                        chkSingleTest.SetItemCheckState(ic, CheckState.Unchecked);
                    }
                }

                // These detail fields are cleared whatever the two flags say.
                txtComplaint2.Text = ""; txtDiagnos2.Text = ""; txtFindings2.Text = "";

                // Unbinding the four detail grids removes the previous visit's rows.
                gTr52.DataSource = null; g61.DataSource = null; g62.DataSource = null; g54.DataSource = null;

                if (eyeFindingsActive)
                {
                    // Walks every column index from dsp to dva2, blanking rows 0 and 1 of the eye
                    // grid.
                    for (i = dsp; i <= dva2; i++)
                    {
                        gEye53.Rows[0].Cells[i].Value = ""; gEye53.Rows[1].Cells[i].Value = "";
                    }
                }

                // Only the twelve vital boxes are cleared here; the stage boxes txtCvs2 to
                // txtOthers2 keep their text.
                if (tabVitals2.Tag.ToString().Equals("1"))
                {
                    txtTempr2.Text = ""; txtPulse2.Text = ""; txtResp2.Text = ""; txtBpL2.Text = ""; txtSpo22.Text = ""; txtSpo2w2.Text = "";
                    txtPaler2.Text = ""; txtIctus2.Text = ""; txtCynosis2.Text = ""; txtClenby2.Text = ""; txtLyron2.Text = ""; txtEduce2.Text = "";
                }
            }
            catch (Exception) { }
        }
        //NURSING ROOM
        private void btnNursingRoom_Click(object sender, EventArgs e)
        {
            try
            {
                // Tags the form "inner" before showing it modally and maximised.
                NurInstructionMaster fr = new NurInstructionMaster();
                fr.Tag = "inner"; fr.WindowState = FormWindowState.Maximized;
                fr.ShowDialog();
            }
            catch (Exception) { }
        }
        private void btnHelpRegn_Click(object sender, EventArgs e)
        {
            string s = "1. Type Patient Name [ex., Leela W/o Suresh Babu]\n" +
                "2. Address [ex., Leela Bhavan, Market Jn, Thrissur]\n3. Age/Dob\n" +
                "4. Mobile No/Phone No [for Searching in subsequenct visits]\n5. Finally Click OK\n" +
                "[Then Click Home, if this Patient not listed, Click LIST to pull up]\n\n" +
                "Second/Subsequent Visits\nEITHER Type in Patient No [Left to Search Button] & Click Search in the Main Page\n" +
                "OR Type in Patient/Mobile No here & Click Search  [then Click Home, to move to Main Page]" +
                "\nOR Click [Patient Rr], find your entry in that Page, Click selected S# [then in this Page, Click Home, to move to Main Page]";
            MessageBox.Show(s, "[Help?]");
        }
        //Ext. Service Request
        private void btnExtraRequest_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog gets a Tag of "inner;" followed by the patient number, or "inner;NA"
                // when no patient number is set.
                ServiceRequest fr = new ServiceRequest();
                fr.Tag = "inner;" + (gPatientNo.Equals("") ? "NA" : gPatientNo);
                fr.ShowDialog();
            }
            catch (Exception) { }
        }
        //Document Attach - HELP
        private void linkLabel1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // picPhoto6.Tag holds the allowed size in KB shown here. Then a sample scanner.jpg
                // from the application folder is shown in picPhoto6, and the add and remove
                // controls are disabled so this picture cannot be attached or removed as a
                // document; a missing file ends in the empty catch before they are disabled.
                string s = "Allowed File Size: " + picPhoto6.Tag.ToString() + " KB [See Hospital Settings to Change this]"
                    + "\nBest File Size: below 30/40/50 KB for Less Storage Requirement\n"
                    + "So, Try Different Scan Parameters to reduce File Size, without Loosing Readability\n\n"
                    + "[Follow the Scan Settings Shown Here..]";
                MessageBox.Show(s, "[BEST SCAN PARAMETERS!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Image img = Image.FromFile(Application.StartupPath + "\\scanner.jpg");
                picPhoto6.Image = img;
                btnAddImage6.Enabled = false;
                chkRemoveDoc6.Enabled = false;
            }
            catch (Exception) { }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // timer1's Tag holds the running progress value: each tick adds tp and wraps back
                // to tp once past 200. With tp 10, 190 becomes 200, and the next tick gives 210,
                // which wraps to 10. A Tag that does not parse as an int ends in the empty catch.
                int i = int.Parse(timer1.Tag.ToString()) + tp;
                i = (i > 200) ? tp : i;
                timer1.Tag = i;
                // ReportProgress raises bgWorker's ProgressChanged, which copies the value into
                // mainPgbar.
                bgWorker.ReportProgress(i);
            }
            catch (Exception) { }
        }
        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The value must stay within mainPgbar's Minimum and Maximum; the tick handler keeps
            // it at 200 or below.
            mainPgbar.Value = e.ProgressPercentage;
        }
        //SEARCH
        private void btnSearch5_Click(object sender, EventArgs e)
        {
            // Starts the bar and the timer1 animation for the search; both are stopped at the end
            // whatever the outcome.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = tp; timer1.Enabled = true;
            string sSql = "";
            string sSql1 = ""; DataGridViewRow dr = null; string[] sArr = null;
            // Shrinks g31 to two rows, and the loop below blanks every cell, so no earlier result
            // survives.
            g31.RowCount = 2;
            // Dates are built as year-month-day text without zero padding, so a single-digit month
            // or day stays one digit, and are sent as VarChar for the server to convert.
            string sDate1 = dtpFrom5.Value.Year + "-" + dtpFrom5.Value.Month + "-" + dtpFrom5.Value.Day;
            g71.RowCount = 2; g71.RowCount = 50;
            string sDate2 = dtpTo5.Value.Year + "-" + dtpTo5.Value.Month + "-" + dtpTo5.Value.Day;

            // Checkbox states become "1" or "0" in the Tags, which feed the two registrytable
            // updates below.
            chkDoctorDeskMsg.Tag = chkDoctorDeskMsg.Checked ? "1" : "0";
            chkDoctorDeskMrNo.Tag = chkDoctorDeskMrNo.Checked ? "1" : "0";

            TextInfo ti = new CultureInfo("en-us", false).TextInfo;
            SqlDataReader dr1 = null; string doctoridx = "";
            // Only a selected doctor adds the doctor filter and its @pDoctorId parameter;
            // otherwise the search covers all doctors.
            if (!cmbDoctor5.Text.Equals("-Select One-"))
            {
                DataItem docItem = (DataItem)cmbDoctor5.SelectedItem;
                doctoridx = docItem.idField.ToString();
                sSql1 = " and cr.doctorId=@pDoctorId";
            }

            for (int j = 0; j < g31.RowCount; j++)
            {
                dr = g31.Rows[j];
                for (int k = 0; k < g31.ColumnCount; k++) { dr.Cells[k].Value = ""; }
            }

            try
            {
                // One batch first saves the two desk settings, then returns the visits. Every row
                // is tagged 'pd' and carries ten '|'-joined fields: doctor id, visit date with the
                // first five characters of dutyTime, visit date alone (style 103, day/month/year),
                // doctor name, weight, consult id, remarks, complaint, diagnosis and patient id.
                // Rows come newest first.
                sSql = "update registrytable set entryvalue=@pDoctorDeskMsg where fentry='doctorDeskMsg';" +
                    "update registrytable set entryvalue=@pDoctorDeskMrNo where fentry='doctorDeskMrNo';" +
                    "SELECT 'pd' 'ftype',convert(VARCHAR,doctorId)+'|'+convert(varchar,dutydate,103) + ' - '+ " +
                    "substring(dutyTime,1,5)+'|'+convert(varchar,dutydate,103)+'|'+employee+'|'+convert(VARCHAR,cr.Weight)+'|'" +
                    "+convert(VARCHAR,consultId)+'|'+cr.Remarks+'|'+cr.Complaint+'|'+cr.Diagnos+'|'+convert(VARCHAR,cr.patientId) 'fentry',cr.dutyDate 'ob' " +
                    "FROM consultRegister cr JOIN employees e ON cr.doctorId=e.employeeId WHERE " +
                    "cr.patientId=@pPatientId and cr.consulted='Y'" + sSql1 + " and cr.dutydate between @pDate1 and @pDate2"
                    + " order by cr.dutyDate desc,ftype";
                cmdT.CommandText = sSql;
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pPatientId", SqlDbType.Int).Value = txtPatientNo4.Tag.ToString();
                cmdT.Parameters.Add("@pDoctorDeskMsg", SqlDbType.VarChar).Value = chkDoctorDeskMsg.Tag.ToString();
                cmdT.Parameters.Add("@pDoctorDeskMrNo", SqlDbType.VarChar).Value = chkDoctorDeskMrNo.Tag.ToString();
                // Added only when the doctor filter text was appended, so the parameter list
                // matches the SQL.
                if (!sSql1.Equals("")) { cmdT.Parameters.Add("@pDoctorId", SqlDbType.Int).Value = doctoridx; }
                cmdT.Parameters.Add("@pDate1", SqlDbType.VarChar).Value = sDate1;
                cmdT.Parameters.Add("@pDate2", SqlDbType.VarChar).Value = sDate2;
                // The two updates return no result set, so the reader lands on the SELECT's rows.
                dr1 = cmdT.ExecuteReader(); mainPgbar.Value = 190;
                int x = -1;
                // The grid is sized to the months in txtPrevFrom5 times rowcount; with 3 months
                // and rowcount 3 it holds 9 rows, and a tenth record makes g31.Rows[x] go out of
                // range, which the catch below reports.
                g31.RowCount = int.Parse(txtPrevFrom5.Text) * rowcount;

                while (dr1.Read())
                {
                    if (dr1[0].ToString().Equals("pd"))
                    {
                        // x counts the filled rows; the serial shown is x + 1.
                        x++;
                        dr = g31.Rows[x];
                        dr.Cells[sl31].Value = (x + 1).ToString();
                        // Split order matches the SQL concatenation, so sArr[0] to sArr[9] map to
                        // the ten fields in that order.
                        sArr = dr1[1].ToString().Split('|');
                        dr.Cells[di31].Value = sArr[0]; dr.Cells[tm31].Value = sArr[1];
                        dr.Cells[dt31].Value = sArr[2];
                        // The doctor name is lower-cased and title-cased, then "Md" and "Mbbs" are
                        // put back in capitals: "ABC MBBS MD" becomes "Abc MBBS MD".
                        sSql1 = ti.ToTitleCase(ti.ToLower(sArr[3]));
                        sSql1 = sSql1.Replace("Md", "MD"); sSql1 = sSql1.Replace("Mbbs", "MBBS");
                        dr.Cells[dr31].Value = sSql1; dr.Cells[wt31].Value = sArr[4];
                        dr.Cells[ci31].Value = sArr[5]; dr.Cells[rm31].Value = sArr[6]; dr.Cells[cm31].Value = sArr[7];
                        dr.Cells[dg31].Value = sArr[8]; dr.Cells[pi31].Value = sArr[9];
                    }
                }
                // Trims the grid to the filled rows plus one: with five visits x ends at 4 and
                // RowCount becomes 6; with none it becomes 1.
                dr1.Close(); mainPgbar.Value = 199; g31.RowCount = x + 2;

                // An empty month box is saved as "3"; the address checkbox is saved as "1" or "0".
                sSql1 = txtPrevFrom5.Text.Equals("") ? "3" : txtPrevFrom5.Text;
                DbModule.UpdateAppSettings("prevOPdetailsFrom", sSql1);
                sSql1 = chkShowAddressInDrPage.Checked ? "1" : "0"; DbModule.UpdateAppSettings("showAddressInDrPage", sSql1);
            }
            catch (Exception ex)
            {
                // The overflow case is recognised by the exception text; it shows the row limit,
                // closes the reader and sets rowcount to 4 for the next search.
                if (ex.ToString().Contains("Index was out of range"))
                {
                    sSql = "Total OP/IP Entries Displayable During the Period Exceeds Limit: "
                        + (int.Parse(txtPrevFrom5.Text) * rowcount).ToString() + "\n" +
                        "Provision Given for 3 Entries Per Month.\n[Solution: Increase Months and Click REFRESH LIST]";
                    MessageBox.Show(sSql, "[Frequent Visitor!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    dr1.Close(); rowcount = 4;
                }
                else
                {
                    // Other errors show only the message and close the reader if it is still open.
                    MessageBox.Show(ex.Message.ToString(), "[Error Occured!!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (dr1 != null && !dr1.IsClosed) { dr1.Close(); }
                }
            }
            finally { cmdT.Parameters.Clear(); }
            // Reached after the catch as well, so the bar and timer stop in every case.
            mainPgbar.Visible = false; timer1.Enabled = false;
        }
        //OLD Date
        private void txtPrevFrom5_Leave(object sender, EventArgs e)
        {
            try
            {
                // Moves the From date back from CModule.systemDate by the typed number of months;
                // 3 lands three months before that date. A non-numeric entry shows the parse error
                // and leaves the date as it was.
                dtpFrom5.Text = CModule.systemDate.AddMonths(-1 * int.Parse(txtPrevFrom5.Text)).ToLongDateString();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }
    }
}
