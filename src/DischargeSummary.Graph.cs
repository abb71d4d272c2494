/*
 * Event handlers for the discharge summary form: placeholder and title-case handling for remark
 * boxes, a dose pick list, a consultation grid, a vital-sign chart, links that open search forms,
 * and the screen that assigns inpatients to an employee. Reads go through the shared command cmdR
 * and writes through cmdW, and each handler clears the command's parameters before adding its own.
 * The chart needs a prior step: cmbDoctor3_SelectedIndexChanged fills g31, and btnGraph_Click
 * draws for whichever g31 row is current. The assignment screen follows a similar order:
 * cmbEmployee4 loads g7, the user marks rows Y or N, and btnOk2_Click saves them. Most handlers
 * catch every exception and do nothing, so a failed step leaves the controls as they were.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Mail;

namespace Welsaren
{
    public partial class DischargeSummary : System.Windows.Forms.Form
    {

        private void txtRemarks6_Enter(object sender, System.EventArgs e)
        {
            // Clears the "-Remarks-" placeholder only when it is still the exact text, so typed
            // remarks are kept on re-entry.
            if (txtRemarks6.Text.Equals("-Remarks-")) { txtRemarks6.Text = ""; }
        }

        private void txtRemarks6_Leave(object sender, System.EventArgs e)
        {
            // The en-US culture is built with user overrides off, so the casing rules do not
            // depend on the machine's regional settings.
            System.Globalization.CultureInfo oCultureInfo = new System.Globalization.CultureInfo("en-us", false);
            System.Globalization.TextInfo oTextInfo = oCultureInfo.TextInfo;

            // The text is lowered first because ToTitleCase leaves all-uppercase words as they
            // are; for example "HIGH FEVER" becomes "high fever" and then "High Fever". The sender
            // check lets txtRemarks7 share this handler.
            if (sender == txtRemarks6) { txtRemarks6.Text = oTextInfo.ToTitleCase(oTextInfo.ToLower(txtRemarks6.Text)); }
            else if (sender == txtRemarks7) { txtRemarks7.Text = oTextInfo.ToTitleCase(oTextInfo.ToLower(txtRemarks7.Text)); }

        }
        /// <summary>
        /// Any key in the dose box opens the pick list and moves focus to it. The key is not marked
        /// handled, so it is still passed on.
        /// </summary>
        private void txtDose_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                lvwDose.Visible = true;
                lvwDose.Focus();
            }
            catch (Exception ex) { }
        }

        private void lvwDose_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // A selection is only taken while the list is as wide as the dose box. If nothing
                // is selected, SelectedItems[0] throws, the catch ignores it, and the list stays
                // open.
                if (lvwDose.Width == txtDose.Width)
                {
                    txtDose.Text = lvwDose.SelectedItems[0].Text;
                    lvwDose.Visible = false;
                    cmbRoute.Focus();
                }
            }
            catch (Exception ex) { }
        }

        private void lvwDose_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Sends a click through the key handler. The 'z' character is a placeholder, because
            // lvwDose_KeyPress never reads the key.
            try { lvwDose_KeyPress(sender, new System.Windows.Forms.KeyPressEventArgs('z')); }
            catch (Exception ex) { }
        }


        private void cmbDoctor3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            int i;

            // searchActive suppresses the reload while it is true.
            if (searchActive == false)
            {
                try
                {
                    // The doctor id comes from cmbDoctor2's selection, not from the combo that
                    // raised this event.
                    DataItem selectedItem31 = (DataItem)cmbDoctor2.SelectedItem;
                    String doctorId31 = selectedItem31.idField.ToString();

                    cmdR.CommandText = "get_consultationDetails_during_ip_date_range";
                    cmdR.Parameters.Clear();
                    // The patient id is taken from column 1 of g1's current row. The date pickers
                    // are passed as long date strings into SmallDateTime parameters.
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = g1.CurrentRow.Cells[1].Value.ToString();
                    cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpDateFrom.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpDateTo.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId31;
                    da.SelectCommand = cmdR;
                    da.Fill(ds);

                    g31.DataSource = ds.Tables[0];

                    // Writes 1-based serial numbers into the sl31 column. The loop stops one short
                    // of RowCount, so the last grid row gets no number.
                    for (i = 0; i < g31.RowCount - 1; i++) { g31.Rows[i].Cells[sl31].Value = (i + 1).ToString(); }

                    g31.Columns[sl31].Width = 40;
                    g31.Columns[dt31].Width = 80;
                    g31.Columns[dr31].Width = 200;
                    g31.Columns[wt31].Width = 60;

                    // These columns stay in the data source so other handlers can read them, for
                    // example the patient id and date that btnGraph_Click reads from the current
                    // row.
                    g31.Columns[di31].Visible = false;
                    g31.Columns[tm31].Visible = false;
                    g31.Columns[ci31].Visible = false;
                    g31.Columns[rm31].Visible = false;
                   
                }
                catch (Exception ex) { }
            }
        }

        /// <summary>
        /// Draws a line chart of one measurement for the patient and date in g31's current row.
        /// Each reading is drawn as a point at x = ax + time * scale and y = hs - value * 5.
        /// Drawing uses CreateGraphics, so the lines are not kept and disappear on the next
        /// repaint.
        /// </summary>
        private void btnGraph_Click(object sender, System.EventArgs e)
        {
            Graphics g;

            g = pictureBox1.CreateGraphics();

            // hs is the pixel row of the zero baseline, and ax is the left margin.
            int hs = 500;
            int i = 0;
           
            int p2 = 0;

            int p3 = 0;

            int ax = 50;
            // v is the reader column ordinal of the plotted measurement. It defaults to 4, the
            // temperature option, and each other option button picks 5 to 10.
            int v = 4;
            // f marks the first row read. That row sets up the axis labels, and each later row
            // draws a segment from the previous point.
            Boolean f = true;

            string s = "0"; 
            string f1 = "0";

            pictureBox1.Controls.Clear();

            // Holds at most 80 labels. The first row uses indexes 0 to 11 and each later row uses
            // two more, so row 35 fills index 79. On row 36 its lines are drawn, then the index
            // goes past the end and the catch stops the loop.
            System.Windows.Forms.Label[] labelArray = null;
            labelArray = new Label[80];

            Pen myPen1 = new Pen(Color.Green);
            Pen myPen2 = new Pen(Color.Red);

            // This local g1 hides the g1 grid field inside this method. It draws a red rule at y
            // 560 on tabPage6 itself, outside the picture box.
            Graphics g1 = tabPage6.CreateGraphics();
            g1.DrawLine(myPen2, new Point(60, 560), new Point(700, 560));

            lblMeasurment.Text = "[" + optTempr.Text + "]"; ;
          
           if (optPulse.Checked == true)
            {
                v = 5;
                lblMeasurment.Text = "[" + optPulse.Text + "]"; ;
            }
            else if (optResp.Checked == true)
            {
                v = 6;
                lblMeasurment.Text = "[" + optResp.Text + "]"; ;
            }
            else if (optBp1.Checked == true)
            {
                v = 7;
                lblMeasurment.Text = "[" + optBp1.Text + "]"; ;
            }
            else if (optBp2.Checked == true)
            {
                v = 8;
                lblMeasurment.Text = "[" + optBp2.Text + "]"; ;
            }
            else if (optSpO2.Checked == true)
            {
                v = 9;
                lblMeasurment.Text = "[" + optSpO2.Text + "]"; ;
            }
            else if (optSpO2w.Checked == true)
            {
                v = 10;
                lblMeasurment.Text = "[" + optSpO2w.Text + "]"; ;
            }

            #region temp

            SqlDataReader sqldr = null;
            try
            {
                cmdR.CommandText = "select_nursingCareSub";

                cmdR.Parameters.Clear();
                // Patient and date come from the hidden columns of g31's current row. With no
                // current row this throws, the catch runs, and nothing is plotted.
                cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = g31.CurrentRow.Cells[pi31].Value.ToString();
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = DateTime.Parse(g31.CurrentRow.Cells[dt31].Value.ToString()).ToLongDateString();

                sqldr = cmdR.ExecuteReader();
             
                while (sqldr.Read())
                {
                    if (f)
                    {
                        s = sqldr["ftime"].ToString();
                        p2 = int.Parse(sqldr[v].ToString());

                        labelArray[i] = new Label();
                        labelArray[i].AutoSize = true;
                        labelArray[i].Text = s.ToString();
                      
                        // The cast applies to the parsed time before the multiply, so fractional
                        // times are cut to whole units. For example, time "8.5" with scale 10
                        // gives 8 * 10 + 50 = 130 px.
                        labelArray[i].Location = new System.Drawing.Point(ax + (int)float.Parse(s) * int.Parse(txtScale.Text), hs + 10);
                        pictureBox1.Controls.Add(labelArray[i]);

                        // A red vertical line at the first reading's x serves as the y axis,
                        // running from the baseline up to y 10.
                        g.DrawLine(myPen2, new Point(ax + (int)float.Parse(s) * int.Parse(txtScale.Text), hs),
                                          new Point(ax + (int)float.Parse(s) * int.Parse(txtScale.Text), 10));

                        i = 1;
                        for (; i <= 10; i++)
                        {
                            labelArray[i] = new Label();
                            labelArray[i].AutoSize = true;
                            labelArray[i].Text = (i * 10).ToString();

                            // Axis labels 10 to 100 are placed every 50 px, which matches the 5 px
                            // per unit used for the points. The labels sit 30 px left of the axis.
                            labelArray[i].Location = new System.Drawing.Point(ax + (int)float.Parse(s) * int.Parse(txtScale.Text) - 30, hs - (i * 50));
                            pictureBox1.Controls.Add(labelArray[i]);
                        }

                        labelArray[i] = new Label();
                        labelArray[i].AutoSize = true;
                        labelArray[i].Text = p2.ToString();
                        labelArray[i].Font = new System.Drawing.Font("Arial", 8);
                        // A value of 37 is placed at 500 - 185 + 10 = 325, just under its point at
                        // 315.
                        labelArray[i].Location = new System.Drawing.Point(ax + (int)float.Parse(s) * int.Parse(txtScale.Text) + 5, hs - (p2 * 5) + 10);
                        pictureBox1.Controls.Add(labelArray[i]);
                    }
                    else
                    {
                        f1 = sqldr["ftime"].ToString();
                        p3 = int.Parse(sqldr[v].ToString());

                        // Extends the red baseline from the previous x to this reading's x, then
                        // joins the two readings with a green segment.
                        g.DrawLine(myPen2, new Point(ax + (int)float.Parse(s) * int.Parse(txtScale.Text), hs),
                                           new Point(ax + (int)float.Parse(f1) * int.Parse(txtScale.Text), hs));

                        g.DrawLine(myPen1, new Point(ax + (int)float.Parse(s) * int.Parse(txtScale.Text), hs - p2 * 5),
                                           new Point(ax + (int)float.Parse(f1) * int.Parse(txtScale.Text), hs - p3 * 5));

                        i++;

                        labelArray[i] = new Label();
                        labelArray[i].AutoSize = true;
                        labelArray[i].Text = f1.ToString();
                        labelArray[i].Location = new System.Drawing.Point(ax + (int)float.Parse(f1) * int.Parse(txtScale.Text), hs + 10);
                        pictureBox1.Controls.Add(labelArray[i]);

                        i++;

                        labelArray[i] = new Label();
                        labelArray[i].AutoSize = true;
                        labelArray[i].Text = p3.ToString();
                        labelArray[i].Location = new System.Drawing.Point(ax + (int)float.Parse(f1) * int.Parse(txtScale.Text), hs - (p3 * 5) + 10);
                        pictureBox1.Controls.Add(labelArray[i]);

                        // Carries this reading forward as the start of the next segment.
                        s = f1;
                        p2 = p3;
                    }

                    f = false;
                }
                sqldr.Close();
            }
            catch (Exception ex) { if (sqldr != null) { sqldr.Close(); } }

            #endregion

        }

        private void txtScale_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Lets only digits and backspace (char 8) into the scale box.
            if (Char.IsDigit(e.KeyChar) == false && e.KeyChar != 8) { e.Handled = true; }
       }

        private void txtScale_Leave(object sender, System.EventArgs e)
        {
            // Appends a zero when the scale does not end in one. For example "5" becomes "50",
            // "105" becomes "1050", and "50" is left as it is.
            if (txtScale.Text.Length > 0 && !txtScale.Text.Substring(txtScale.Text.Length - 1, 1).Equals("0")) { txtScale.Text = txtScale.Text + "0"; }
        }

        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Asks the form to repaint when the tab changes.
            this.Invalidate();
        }

        private void button4_Click(object sender, System.EventArgs e)
        {
            pictureBox1.Image=null;
            // Removing the labels together with the image clears a chart; the lines go away only
            // when the box repaints.
            pictureBox1.Controls.Clear();
        }

        private void lnk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Does nothing until a patient number is set. Each link opens a search form and
                // passes its context in Tag as semicolon-separated text: patient number, column 6
                // of g1's current row, "-Select One-", and for checkups a category name.
                if (!gPatientNo.Equals(""))
                {
                    if (sender == lnkLab)
                    {
                        new Welsaren.LabSearches() { Tag = gPatientNo + ";" + g1.CurrentRow.Cells[6].Value.ToString() + ";-Select One-" }.Show();
                    }
                    else if (sender == lnkRadiology)
                    {
                        new Welsaren.CheckupSearches() { Tag = gPatientNo + ";" + g1.CurrentRow.Cells[6].Value.ToString() + ";-Select One-;Radiology" }.Show();
                    }
                    else if (sender == lnkProc)
                    {
                        new Welsaren.CheckupSearches() { Tag = gPatientNo + ";" + g1.CurrentRow.Cells[6].Value.ToString() + ";-Select One-;" + "Minor Procedures" }.Show();
                    }
                    else if (sender == lnkOtherTest)
                    {
                        new Welsaren.CheckupSearches() { Tag = gPatientNo + ";" + g1.CurrentRow.Cells[6].Value.ToString() + ";-Select One-;" + "Other Tests" }.Show();
                    }
                    else if (sender == lnkOtherDept)
                    {
                        // The consultation search gets a different layout, with the "innerP"
                        // marker first and no category.
                        new Welsaren.ConsultationSearch() { Tag = "innerP;" + gPatientNo + ";" + g1.CurrentRow.Cells[6].Value.ToString() }.Show();
                    }
                }
            }
            catch (Exception ex) { }
        }

        private void lnkHelp2_MouseHover(object sender, System.EventArgs e)
        {
            // Works for any LinkLabel that uses this handler: its Tag text is shown as the help
            // line.
            try { lblHelp.Text = ((LinkLabel)sender).Tag.ToString(); }
            catch (Exception ex) { }
        }

        private void lnkHelp2_MouseLeave(object sender, System.EventArgs e)
        {
            lblHelp.Text = "";
        }

        private void txtExtra_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Enter (char 13) moves focus from txtExtra to txtExtra2.
                if (e.KeyChar == 13)
                {
                    if (sender == txtExtra)
                    {
                        txtExtra2.Focus();
                    }
                }
            }
            catch (Exception ex) { }
        }

        private void btnNursingHelp_Click(object sender, System.EventArgs e)
        {
            string h = "(A) . How to Add Measurement details of a Patient List ?\n" +
                       "     Step I    .  Log in to this Page as Nurse\n" +
                       "     Step II   .  Select Patient from Patient List(from Main Page)\n" +
                       "     Step III  .  Select Date (from Main Page)\n" +
                       "     Step IV  .  Type Time (24 Hr format),Temparature,Pulse,BP etc..\n" +
                       "     Step V   .  Finally Click Ok\n\n" +

                       "(B) . How to Edit Measurement details of a Patient List ?\n" +
                       "     Step I    .  Follow A(step I-III)\n" +
                       "     Step II   .  Select corresponding  S#  &  make Modifications\n" +
                       "     Step III  .  Finally Click Edit\n\n" +

                       "(C) . How to Remove Measurement details of a Patient List ?\n" +
                       "     Step I    .  Follow A(step I-III)\n" +
                       "     Step II   .  Select corresponding  S#  &  Click Remove\n\n" +

                       "(D) . How to Add Drug Chart Of a Patient List ?\n" +
                       "     Step I    .  Follow A(step I-III)\n" +
                       "     Step II   .  Type Time (24 Hr format),Medicine,Dose, etc..\n" +
                       "     Step III  .  Finally Click Ok\n\n" +

                       "(E ). How to Edit  Drug Chart Of a Patient List ?\n" +
                       "     Step I    .  Follow A(step I-III)\n" +
                       "     Step II   .  Select corresponding  S#  &  make Modifications\n" +
                       "     Step III  .  Finally Click Edit\n\n" +

                       "(F) . How to Remove  Drug Chart Of a Patient List ?\n" +
                       "     Step I    .  Follow A(step I-III)\n" +
                       "     Step II   .  Select corresponding  S#  &  Click Remove\n\n\n" +

                       " CAUTION  :  Nursing Care data is enterd on bahalf of a Duty Nurse\n" +
                       "                       [either by her/his Login Or by a Data Entry Operator (If \n" +
                       "                       Data Entry Operator, Select name  of Nursing Staff in )].\n" +
                       "                       the Main Page.Such data can only be modified, when,\n" +
                       "                       the above Nursing Staff is selected in the  Main Page\n";

            // The help text is fixed and is shown in a modal message box.
            MessageBox.Show(h, "Help?");
        }

        private void cmbEmployee4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            int i = 0;

            // Runs only after the form has loaded and a real employee is chosen, which stops the
            // "-Select One-" entry from starting a query.
            if (formLoaded == true && (!cmbEmployee4.Text.Equals("-Select One-")))
            {
                DataItem selectedItem = (DataItem)cmbEmployee4.SelectedItem;
                string employeeId = selectedItem.idField.ToString();

                cmdR.CommandText = "get_ipPatients_on_employeeId_all_for_list_creation";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;

                da.SelectCommand = cmdR;
                da.Fill(ds);
                g7.DataSource = ds.Tables[0];

                // Column 1 holds the patient id that btnOk2_Click saves, so it is hidden but must
                // stay in the grid.
                g7.Columns[2].Visible = false;
                g7.Columns[1].Visible = false;
                g7.Columns[0].Width = 30;
                g7.Columns[3].Width = 70;
                g7.Columns[5].Width = 160;
                g7.Columns[4].Width = 70;
                g7.Columns[4].HeaderText = "IP#";

                // The patient number header reuses lblPatientNo's caption with its asterisks
                // removed.
                g7.Columns[3].HeaderText = lblPatientNo.Text.Replace("*", "");
                g7.Columns[5].HeaderText = "Name";

                // Column 0 gets serial numbers. Column 6 is the Y/N flag that g7_KeyPress lets the
                // user edit.
                for (i = 0; i < g7.RowCount - 1; i++) { g7.Rows[i].Cells[0].Value = (i + 1).ToString(); }

                g7.Columns[0].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                g7.Columns[3].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                g7.Columns[4].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                g7.Columns[6].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                g7.Columns[7].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                g7.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

                // The group box title uses cmbEmployee's text, not cmbEmployee4's.
                gpbMain.Text = cmbEmployee.Text + "'s Nursing Room";
            }
        }

        private void btnOk2_Click(object sender, System.EventArgs e)
        {
            DataGridViewRow row;
            // The delete and the inserts share one transaction, so a failed insert rolls back the
            // delete and the employee's earlier list is kept.
            SqlTransaction myTransaction = DbModule.con.BeginTransaction();
            cmdW.Transaction = myTransaction;
            try
            {
                DataItem selectedItem4 = (DataItem)cmbEmployee4.SelectedItem;
                string employeeId = selectedItem4.idField.ToString();

                // Removes every current assignment for the employee first, so after the save the
                // saved list is exactly the rows marked Y.
                cmdW.CommandText = "delete_ipPatient_on_employeeId";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;
                cmdW.ExecuteNonQuery();

                cmdW.CommandText = "add_ipPatientVsEmployees";
                cmdW.Parameters.Clear();
                // A single parameter set is reused for each insert: only parameter 0, the patient
                // id, changes per row, and the employee id stays fixed.
                cmdW.Parameters.Add("@pPatientId", SqlDbType.Int);
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;

                for (int i = 0; i < g7.RowCount - 1; i++)
                {
                    row = g7.Rows[i];
                    if (row.Cells[6].Value != null)
                    {
                        // The flag is compared in upper case, so "y" also counts as Y. Rows left
                        // empty or marked N are not inserted.
                        if (row.Cells[6].Value.ToString().ToUpper().Equals("Y"))
                        {
                            cmdW.Parameters[0].Value = row.Cells[1].Value.ToString();
                            cmdW.ExecuteNonQuery();
                        }
                    }
                }

                myTransaction.Commit();
                MessageBox.Show("OK..");
            }
            catch (Exception ex) { myTransaction.Rollback(); MessageBox.Show(ex.Message.ToString()); }
        }

        private void g7_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Routes key presses from every column's cell editor to g7_KeyPress, which decides
            // which cells accept input.
            try { e.Control.KeyPress += new KeyPressEventHandler(g7_KeyPress); }
            catch (Exception ex) { }
        }

        private void g7_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // The key is uppercased before it is checked, so "y" is entered as Y.
                e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());
                // Blocks any key except Y, N and backspace. It also blocks every key in columns 0
                // to 5, and when the stored value is longer than one character. For an empty cell,
                // Value is null and ToString throws; the catch then leaves the key allowed, so Y
                // or N can still be typed.
                if ((e.KeyChar != 'N' && e.KeyChar != 'Y' && e.KeyChar != 8) || (g7.CurrentCell.Value.ToString().Length > 1 || g7.CurrentCell.ColumnIndex < 6))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex) { }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit dispose, not when
            // called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
