/*
 * Handlers for three panels of the form. Two parallel panels each load a clicked row's texts into
 * text boxes and mark single-letter flags in a flag grid from the database. A third edits four
 * text lines and a yes/no choice per employee number. Clicking a row in g2 or g3 stores its id in
 * clickedDoctorId or clickedDoctorId1, and button15 later writes the g3 set back using
 * clickedDoctorId1, so a g3 row must be clicked before saving. All database calls share the form's
 * cmdR and cmdW commands, resetting their text and parameters each time.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class EmployeeDoctors1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the first panel from the clicked g2 row, then rebuilds its flag column in g22 from
        /// the database. The range test skips header clicks (index -1) and the grid's last row. A
        /// failure such as a non-numeric id cell makes Int32.Parse throw, and the catch shows the
        /// message.
        /// </summary>
        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataReader dtrp = null; DataGridViewRow rw = null;
            try {
                if (e.RowIndex >= 0 && e.RowIndex < g2.RowCount - 1)
                {
                    clickedDoctorId = Int32.Parse(g2.CurrentRow.Cells[di2].Value.ToString());
                    // An empty number or name cell leaves its text box holding whatever it showed
                    // before; the headings are always shown as saved, empty ones too.
                    if (!g2.CurrentRow.Cells[sl2].Value.ToString().Equals("")) 
                        txtSl2.Text = g2.CurrentRow.Cells[sl2].Value.ToString();
                    if (!g2.CurrentRow.Cells[dr2].Value.ToString().Equals(""))
                        txtDoctor2.Text = g2.CurrentRow.Cells[dr2].Value.ToString();
                    txtComplaint2.Text = g2.CurrentRow.Cells[ct2].Value.ToString();
                    txtHistory2.Text = g2.CurrentRow.Cells[hy2].Value.ToString();
                    txtFinding2.Text = g2.CurrentRow.Cells[fg2].Value.ToString();
                    txtDiagnosis2.Text = g2.CurrentRow.Cells[dg2].Value.ToString();
                    txtTreatment2.Text = g2.CurrentRow.Cells[tt2].Value.ToString();

                    // Column 2 of every g22 row except the last is blanked first, so flags from
                    // the previously clicked row don't carry over; only rows matched below get
                    // "Y".
                    for (int i = 0; i < g22.RowCount - 1; i++)
                    {
                        rw = g22.Rows[i];
                        rw.Cells[2].Value = "";
                    }

                    // get_doctors3 is called with @pOp "Y" for the first panel; the second panel's
                    // load and save pass "N" instead.
                    cmdR.CommandText = "get_doctors3";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = clickedDoctorId;
                    cmdR.Parameters.Add("@pOp", SqlDbType.Char).Value = "Y";
                    dtrp = cmdR.ExecuteReader();
                    // Each returned fentry is compared with the first character of column 1 in
                    // each g22 row; the first match gets "Y" and the inner loop stops. For
                    // example, fentry "C" marks a row whose column 1 reads "Cough". An fentry that
                    // matches no row is ignored. An empty column 1 cell makes Substring throw,
                    // which ends the load in the catch.
                    while (dtrp.Read())
                    {
                        for (int i = 0; i < g22.RowCount - 1; i++)
                        {
                            rw = g22.Rows[i];
                            if (dtrp["fentry"].ToString().Equals(rw.Cells[1].Value.ToString().Substring(0, 1)))
                            {
                                rw.Cells[2].Value = "Y";
                                break;
                            }

                        }
                    }
                    dtrp.Close();
                }
            }
            catch (Exception ex)
            {
                // The reader is closed on failure too, because an open reader blocks further
                // commands on the same connection.
                if (dtrp != null) dtrp.Close();
                MessageBox.Show(ex.Message.ToString());
            }

        }

        /// <summary>
        /// Clears only the first panel's text boxes; the g22 flag column and clickedDoctorId keep
        /// their values.
        /// </summary>
        private void btnClear2_Click(object sender, EventArgs e)
        {
            txtSl2.Text = ""; txtDoctor2.Text = ""; txtComplaint2.Text = ""; txtHistory2.Text = ""; txtFinding2.Text = "";
            txtDiagnosis2.Text = ""; txtTreatment2.Text = "";
        }

        /// <summary>
        /// Saves the second panel for the row last clicked in g3 (clickedDoctorId1), taking the
        /// texts from the txt…3 boxes and the flags from g32.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            DataGridViewRow rw = null;
            SqlTransaction trans = null;
            try 
            {
                // The steps run in order: save the texts, delete all of the doctor's flags, then
                // insert one row per flag marked "Y". Deleting first means a flag cleared in the
                // grid is also removed from the database. They commit or roll back together.
                trans = DbModule.con.BeginTransaction();
                cmdW.Transaction = trans;
                cmdW.CommandText = "add_edit_doctors2";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = clickedDoctorId1;
                cmdW.Parameters.Add("@pComplaint", SqlDbType.VarChar).Value = txtComplaint3.Text;
                cmdW.Parameters.Add("@pHistory", SqlDbType.VarChar).Value = txtHistory3.Text;
                cmdW.Parameters.Add("@pFinding", SqlDbType.VarChar).Value = txtFinding3.Text;
                cmdW.Parameters.Add("@pDiagnosis", SqlDbType.VarChar).Value = txtDiagnosis3.Text;
                cmdW.Parameters.Add("@pTreatment", SqlDbType.VarChar).Value = txtTreatment3.Text;
                cmdW.Parameters.Add("@pOp", SqlDbType.VarChar).Value = "N";
                cmdW.Parameters.Add("@pAdd", SqlDbType.VarChar).Value = "N";

                cmdW.ExecuteNonQuery();

                cmdW.CommandText = "delete_doctors3";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = clickedDoctorId1;
                cmdW.Parameters.Add("@pOp", SqlDbType.Char).Value = "N";
                cmdW.ExecuteNonQuery();

                cmdW.CommandText = "insert_doctors3";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = clickedDoctorId1;
                // @pEntry is added without a value and set per row through Parameters[1], its
                // position as the second parameter added, so one command serves every insert.
                cmdW.Parameters.Add("@pEntry", SqlDbType.Char);
                cmdW.Parameters.Add("@pOp", SqlDbType.Char).Value = "N";

                for (int i = 0; i < g32.RowCount - 1; i++)
                {
                    rw = g32.Rows[i];
                    // Only cells reading exactly "Y" are inserted; empty or "N" cells are skipped.
                    // The stored entry is the first character of column 1, the same key that
                    // fentry is matched against when the panel loads.
                    if (rw.Cells[2].Value.ToString().Equals("Y"))
                    {
                        cmdW.Parameters[1].Value = rw.Cells[1].Value.ToString().Substring(0, 1);
                        cmdW.ExecuteNonQuery();
                    }
                }
                // The g3 row is updated only after the commit, so it shows the saved texts without
                // a reload; an earlier failure leaves the row's old values.
                trans.Commit();
                MessageBox.Show("OK..");
                 g3.CurrentRow.Cells[cpt2].Value = txtComplaint3.Text;
                 g3.CurrentRow.Cells[hr2].Value = txtHistory3.Text;
                 g3.CurrentRow.Cells[fng2].Value = txtFinding3.Text;
                 g3.CurrentRow.Cells[dgns2].Value = txtDiagnosis3.Text;
                 g3.CurrentRow.Cells[tmt2].Value = txtTreatment3.Text;
            }
            catch (Exception ex)
            {
                // Connection is null once the transaction has committed or ended, so this test
                // skips a Rollback that would itself throw.
                if (trans != null && trans.Connection != null) trans.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void g4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataReader dtrp = null; DataGridViewRow rw = null;
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g3.RowCount - 1)
                {
                    clickedDoctorId1 = Int32.Parse(g3.CurrentRow.Cells[did2].Value.ToString());
                    if (!g3.CurrentRow.Cells[sl2].Value.ToString().Equals(""))
                        txtSl3.Text = g3.CurrentRow.Cells[sl2].Value.ToString();
                    if (!g3.CurrentRow.Cells[dnm2].Value.ToString().Equals(""))
                        txtDoctor3.Text = g3.CurrentRow.Cells[dnm2].Value.ToString();
                    txtComplaint3.Text = g3.CurrentRow.Cells[cpt2].Value.ToString();
                    txtHistory3.Text = g3.CurrentRow.Cells[hr2].Value.ToString();
                    txtFinding3.Text = g3.CurrentRow.Cells[fng2].Value.ToString();
                    txtDiagnosis3.Text = g3.CurrentRow.Cells[dgns2].Value.ToString();
                    txtTreatment3.Text = g3.CurrentRow.Cells[tmt2].Value.ToString();

                    for (int i = 0; i < g32.RowCount - 1; i++)
                    {
                        rw = g32.Rows[i];
                        rw.Cells[2].Value = "";
                    }


                    cmdR.CommandText = "get_doctors3";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = clickedDoctorId1;
                    cmdR.Parameters.Add("@pOp", SqlDbType.Char).Value = "N";
                    dtrp = cmdR.ExecuteReader();
                    while (dtrp.Read())
                    {
                        for (int i = 0; i < g32.RowCount - 1; i++)
                        {
                            rw = g32.Rows[i];
                            if (dtrp["fentry"].ToString().Equals(rw.Cells[1].Value.ToString().Substring(0, 1)))
                            {
                                rw.Cells[2].Value = "Y";
                                break;
                            }

                        }
                    }
                    dtrp.Close();
                }
            }
            catch (Exception ex)
            {
                if (dtrp != null) dtrp.Close();
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void button16_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each time a cell editor opens in g3, g3_KeyPress is attached to the editor's KeyPress so
        /// typed keys pass through the filter; any exception here is ignored.
        /// </summary>
        private void g3_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g3_KeyPress);
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Same hook for g5's editors, attaching g5_KeyPress.
        /// </summary>
        private void g5_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g5_KeyPress);
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Uppercases the typed key, so 'y' is entered as 'Y', then blocks everything except Y, N
        /// and backspace (8). Any key, backspace included, is also blocked while the current cell's
        /// stored value is longer than one character or the cell is outside column 2. The value and
        /// column tests read g22's current cell. If a step throws, for example on a null cell
        /// value, the catch leaves the key unfiltered.
        /// </summary>
        private void g3_KeyPress(object sender, KeyPressEventArgs e)
        {
            try {
                e.KeyChar =char.Parse(e.KeyChar.ToString().ToUpper());
                if (!(e.KeyChar == 'N' || e.KeyChar == 'Y' || e.KeyChar == 8) || g22.CurrentCell.Value.ToString().Length>1 || g22.CurrentCell.ColumnIndex !=2)
                    e.Handled = true;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same filter as g3_KeyPress, with the value and column tests run against g32's current
        /// cell.
        /// </summary>
        private void g5_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
                if (!(e.KeyChar == 'N' || e.KeyChar == 'Y' || e.KeyChar == 8) || g32.CurrentCell.Value.ToString().Length > 1 || g32.CurrentCell.ColumnIndex != 2)
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void g44_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataReader dtrp = null; 
            try {
                if (e.RowIndex >= 0 && e.RowIndex < g44.RowCount - 1)
                {
                    cmdR.CommandText = "get_doctors4_on_EmpNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmpNo", SqlDbType.VarChar).Value = g44.CurrentRow.Cells[en].Value.ToString();
                    dtrp = cmdR.ExecuteReader();
                    if (dtrp.Read())
                    {
                        txtLine1.Text = dtrp["line1"].ToString();
                        txtLine2.Text = dtrp["line2"].ToString().Equals("NA")?"":dtrp["line2"].ToString();
                        txtLine3.Text = dtrp["line3"].ToString().Equals("NA") ? "" : dtrp["line3"].ToString();
                        txtLine4.Text = dtrp["line4"].ToString().Equals("NA") ? "" : dtrp["line4"].ToString();
                        chkPrintInLetterPad.Checked = dtrp["letterPad"].ToString().Equals("Y") ? true : false;
                        
                    }
                    dtrp.Close();
                    btnLetterPad.Enabled = true;
                }
            }
            catch (Exception ex) 
            {
            }
        }

        /// <summary>
        /// Saves only when txtLine1 is neither blank nor "NA". The employee number in g44's current
        /// row is looked up as an employeeId with single quotes doubled in the filter, so "A'1"
        /// becomes employeeNo='A''1'. If the lookup throws, empid stays empty.
        /// </summary>
        private void btnLetterPad_Click(object sender, EventArgs e)
        {
            String empid = "";
            if (!(txtLine1.Text.Trim().Equals("") || txtLine1.Text.Equals("NA")))
            {
                try
                {
                    empid = DbModule.getSingleFieldT("employees", "employeeId", "employeeNo='" + g44.CurrentRow.Cells[en].Value.ToString().Replace("'", "''") + "'");
                }
                catch (Exception ex) { ;}

                try
                {
                    cmdW.CommandText = "add_edit_doctors4";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = empid;
                    // An empty box is sent as "NA", the marker g44_CellClick turns back into an
                    // empty box. The emptiness test runs before Trim, so a box holding only spaces
                    // is sent as an empty string, not "NA".
                    cmdW.Parameters.Add("@pLine1", SqlDbType.VarChar).Value = (txtLine1.Text.Equals("") ? "NA" : txtLine1.Text.Trim());
                    cmdW.Parameters.Add("@pLine2", SqlDbType.VarChar).Value = (txtLine2.Text.Equals("") ? "NA" : txtLine2.Text.Trim());
                    cmdW.Parameters.Add("@pLine3", SqlDbType.VarChar).Value = (txtLine3.Text.Equals("") ? "NA" : txtLine3.Text.Trim());
                    cmdW.Parameters.Add("@pLine4", SqlDbType.VarChar).Value = (txtLine4.Text.Equals("") ? "NA" : txtLine4.Text.Trim());
                    cmdW.Parameters.Add("@pLetterPad", SqlDbType.Char).Value = (chkPrintInLetterPad.Checked ? "Y":"N");
                    cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = "N";
                    cmdW.ExecuteNonQuery();
                    MessageBox.Show("OK..");
                    // The button stays disabled until another g44 row is clicked; a failure leaves
                    // it enabled and shows no message.
                    btnLetterPad.Enabled = false;
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Clears the letter-pad boxes and checkbox without disabling btnLetterPad; saving right
        /// after clearing is refused by the txtLine1 check in btnLetterPad_Click.
        /// </summary>
        private void btnClear4_Click(object sender, EventArgs e)
        {
            txtLine1.Text = ""; txtLine2.Text = ""; txtLine3.Text = ""; txtLine4.Text = ""; chkPrintInLetterPad.Checked = false;
        }
    }
}
