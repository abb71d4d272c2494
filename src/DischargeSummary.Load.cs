/*
 * Prepares the discharge summary form when it loads, using the shared database connection, the
 * application settings and the form's Tag string. It builds three commands on one connection and
 * sets every date picker from the program's system date. It then fills the employee, status, route
 * and dose lists from stored procedures and preselects the employee named by the user's
 * consulting-room permission. After that it styles the grids, relabels the parent window's tool
 * strip, removes tab pages to suit the mode held in Tag, and adds a row of report links. Finally
 * it marks the form as loaded and runs both employee selection handlers once, so the dependent
 * views reflect the starting choices.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Configuration;

namespace Welsaren
{
    public partial class DischargeSummary : System.Windows.Forms.Form
    {
        /// <summary>
        /// Nothing here opens DbModule.con, so it must already be open before the form loads. Tag
        /// must be non-null, because Tag.ToString() is called both inside and outside the try. When
        /// Tag lacks "inner", ParentForm must be a MainForm.
        /// </summary>
        private void AdvanceBooking_Load(object sender, System.EventArgs e)
        {
            SqlDataReader dr = null;
            int i = 0;
            // cmdR is reused for every stored-procedure read below, and its text and parameters
            // are reset before each call.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;

            // cmdW and cmdT are only created and bound to the connection here, for use by the
            // form's other methods. cmdT keeps the default Text command type.
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;

            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.CustomFormat = "dd-MM-yyyy";
            // The date comes from CModule.systemDate rather than the machine clock. It is assigned
            // through Text, so the long date string must be readable as a date in the current
            // culture.
            dtpDate.Text = CModule.systemDate.ToLongDateString();
            // The caption copies the picker's text, which after the custom format above reads as
            // day-month-year.
            txtDutyCaption.Text = dtpDate.Text;

            dtpDischargeDate.Format = DateTimePickerFormat.Custom;
            dtpDischargeDate.CustomFormat = "dd-MM-yyyy";
            dtpDischargeDate.Text = CModule.systemDate.ToLongDateString();

            dtpFollowDate.Format = DateTimePickerFormat.Custom;
            dtpFollowDate.CustomFormat = "dd-MM-yyyy";
            dtpFollowDate.Text = CModule.systemDate.ToLongDateString();

            dtpDateFrom.Format = DateTimePickerFormat.Custom;
            dtpDateFrom.CustomFormat = "dd-MM-yyyy";
            // The start of the range is set back by the number of months in the prevOPdetailsFrom
            // setting. With a setting of 6, it lands six months before the system date, and
            // AddMonths clips a day 31 to day 30 in a 30-day month. This parse runs before the
            // try, so a missing or non-numeric setting is not handled by that catch.
            dtpDateFrom.Text = CModule.systemDate.AddMonths((-1) * int.Parse(ConfigurationManager.AppSettings["prevOPdetailsFrom"])).ToLongDateString();

            dtpDateTo.Format = DateTimePickerFormat.Custom;
            dtpDateTo.CustomFormat = "dd-MM-yyyy";
            dtpDateTo.Text = CModule.systemDate.ToLongDateString();

            // Edit and Remove stay off until another handler enables them.
            btnEdit.Enabled = false;
            btnRemove.Enabled = false;

            String sSQL, boVal;
            string[] types;
            DataItem item;
            String sEmpId;
            // Everything in this try is one unit. The first exception, such as a missing setting,
            // a null scalar or an unparsable id, jumps to the catch, which shows the error. The
            // lists, room lock and grid styling after that point are then skipped, while the code
            // below the catch still runs.
            try
            {
                boVal = ConfigurationManager.AppSettings["askB4SavingHp"];
                askB4SavingHp = (boVal.Equals("1") ? true : false);

                // The select_entryValue procedure takes one key in @pFEntry. The same parameter is
                // refilled for each of the three settings read below.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                cmdR.Parameters[0].Value = "PatientNoCaption";
                // The stored caption is shown with a leading "* ".
                lblPatientNo.Text = "* " + cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "askB4SavingHp";
                askB4SavingHp = (cmdR.ExecuteScalar().ToString() == "1" ? true : false);

                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                // fmtStr picks how many decimals money values get. With "1", 12.5 formats as
                // "12.50"; with any other value it formats as "12.500".
                fmtStr = (cmdR.ExecuteScalar().ToString() == "1" ? "{0:0.00}" : "{0:0.000}");

                cmdR.CommandText = "select_employees_on_designation";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = "DOCTOR";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    if (!this.Tag.ToString().Contains("nCare"))
                    {
                        cmbEmployee.Items.Add(new DataItem(int.Parse(dr["employeeId"].ToString()), dr["employee"].ToString()));
                    }
                    cmbDoctor3.Items.Add(new DataItem(int.Parse(dr["employeeId"].ToString()), dr["employee"].ToString()));
                    cmbEmployee4.Items.Add(new DataItem(int.Parse(dr["employeeId"].ToString()), dr["employee"].ToString()));
                }
                // Each reader is closed before the next command runs, since this connection serves
                // one open reader at a time.
                dr.Close();
                // The placeholder has id 0 and is added after the names, so it sits at the end of
                // the list while being shown as the current text.
                cmbDoctor3.Items.Add(new DataItem(0, "-Select One-"));
                cmbDoctor3.Text = "-Select One-";

                // Only the parameter value changes. The command text is still
                // select_employees_on_designation.
                cmdR.Parameters[0].Value = "NURSE";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    if (this.Tag.ToString().Contains("nCare"))
                    {
                        cmbEmployee.Items.Add(new DataItem(int.Parse(dr["employeeId"].ToString()), dr["employee"].ToString()));
                    }
                    cmbEmployee4.Items.Add(new DataItem(int.Parse(dr["employeeId"].ToString()), dr["employee"].ToString()));
                }
                dr.Close();
                // The placeholders are added only after both queries, so in cmbEmployee4 they
                // follow all doctors and nurses.
                cmbEmployee.Items.Add(new DataItem(0, "-Select One-"));
                cmbEmployee.Text = "-Select One-";
                cmbEmployee4.Items.Add(new DataItem(0, "-Select One-"));
                cmbEmployee4.Text = "-Select One-";

                // Status and route lists hold plain strings, not DataItem pairs, and each ends
                // with the same placeholder text.
                cmdR.CommandText = "get_patientStatus_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbStatus.Items.Add(dr["fStatus"].ToString());
                }
                dr.Close();
                cmbStatus.Items.Add("-Select One-");
                cmbStatus.Text = "-Select One-";

                cmdR.CommandText = "get_medicineRoute";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbRoute.Items.Add(dr["froute"].ToString());
                }
                dr.Close();
                cmbRoute.Items.Add("-Select One-");
                cmbRoute.Text = "-Select One-";

                // If the permission string has no further parts, the employee boxes keep the
                // placeholder.
                sEmpId = "0";
                cmdR.CommandText = "check_permission_on_userId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "CONSULTING ROOM";
                cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                // The permission result is read as semicolon-separated parts. Part 1 is used as
                // the display name and part 2 as the employee id to match.
                types = cmdR.ExecuteScalar().ToString().Split(';');
                if (types.Length > 1)
                {
                    for (i = 0; i < cmbEmployee.Items.Count; i++)
                    {
                        item = (DataItem)cmbEmployee.Items[i];
                        sEmpId = item.idField.ToString();
                        // Ids are compared as trimmed strings. An item with id 12 matches a part "
                        // 12 " but not "012". The loop stops at the first match.
                        if (sEmpId.Equals(types[2].Trim()))
                        {
                            cmbEmployee.Text = types[1].Trim();
                            cmbEmployee.SelectedItem = item;
                            // The group caption, cmbDoctor3 and cmbEmployee4 all take the matched
                            // employee's name.
                            gpbMain.Text = (cmbEmployee.Text + "'s Nursing Room");
                            cmbDoctor3.Text = cmbEmployee.Text;
                            cmbEmployee4.Text = cmbEmployee.Text;
                            // Locking cmbEmployee and cmbDoctor3 keeps the user on their own room.
                            // cmbEmployee4 stays editable.
                            cmbEmployee.Enabled = false;
                            cmbDoctor3.Enabled = false;
                            break;
                        }
                    }
                }

                cmdR.CommandText = "select_dosages";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    // Only the first column of each dose row is listed.
                    lvwDose.Items.Add(dr[0].ToString());
                }
                dr.Close();

                // Each pop-up list gets one column as wide as itself, whose header doubles as a
                // keyboard hint.
                sSQL = "[Use UP & DOWN Keys, then ENTER]";
                lvwMedicine.Columns.Add(sSQL, lvwMedicine.Width, HorizontalAlignment.Left);
                lvwMedicine.ForeColor = Color.Blue;
                lvwMedicine.GridLines = true;
                // Both lists start hidden at a fixed height of 130 and are shown by other
                // handlers.
                lvwMedicine.Visible = false;
                lvwMedicine.Height = 130;
                lvwDose.Columns.Add("Use UP/DOWN", lvwDose.Width, HorizontalAlignment.Left);
                lvwDose.ForeColor = Color.Blue;
                lvwDose.GridLines = true;
                lvwDose.Visible = false;
                lvwDose.Height = 130;

                // Cells change only from code, and the same colour, border, selection and font
                // scheme is repeated for each grid below.
                g1.EditMode = DataGridViewEditMode.EditProgrammatically;
                // Programmatic sort mode stops header clicks from sorting by themselves. The loop
                // touches only the columns that exist at this point.
                foreach (DataGridViewColumn dc in g1.Columns) dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                g1.BackgroundColor = BackColor;
                g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g1.RowsDefaultCellStyle.ForeColor = Color.Green;
                g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Only g1 and g7 also get a bold header font.
                g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial", 8, FontStyle.Bold);
                g1.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);

                g2.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn dc in g2.Columns) dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                g2.BackgroundColor = BackColor;
                g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g2.RowsDefaultCellStyle.ForeColor = Color.Green;
                g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g2.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);

                g21.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn dc in g21.Columns) dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                g21.BackgroundColor = BackColor;
                g21.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g21.RowsDefaultCellStyle.ForeColor = Color.Green;
                g21.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g21.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g21.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g21.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g21.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g21.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);

                g22.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn dc in g22.Columns) dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                g22.BackgroundColor = BackColor;
                g22.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g22.RowsDefaultCellStyle.ForeColor = Color.Green;
                g22.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g22.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g22.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g22.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g22.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g22.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);

                g31.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn dc in g31.Columns) dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                g31.BackgroundColor = BackColor;
                g31.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g31.RowsDefaultCellStyle.ForeColor = Color.Green;
                g31.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g31.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g31.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g31.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g31.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g31.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);

                g333.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn dc in g333.Columns) dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                g333.BackgroundColor = BackColor;
                g333.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g333.RowsDefaultCellStyle.ForeColor = Color.Green;
                g333.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g333.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g333.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g333.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g333.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g333.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);

                // g333 is sized here to 25 rows and 2 columns. These columns are created after its
                // sort loop above, so they keep the default sort mode.
                g333.RowCount = 25;
                g333.ColumnCount = 2;
                g333.Columns[0].Width = 40;
                g333.Columns[1].Width = 400;
                // The narrow first column of g333 is centred, and the wide second one keeps the
                // default alignment.
                g333.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                g4.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn dc in g4.Columns) dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                g4.BackgroundColor = BackColor;
                g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g4.RowsDefaultCellStyle.ForeColor = Color.Green;
                g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g4.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g4.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g4.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g4.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);

                g61.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn dc in g61.Columns) dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                g61.BackgroundColor = BackColor;
                g61.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g61.RowsDefaultCellStyle.ForeColor = Color.Green;
                g61.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g61.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g61.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g61.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g61.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g61.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);

                g62.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn dc in g62.Columns) dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                g62.BackgroundColor = BackColor;
                g62.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g62.RowsDefaultCellStyle.ForeColor = Color.Green;
                g62.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g62.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g62.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g62.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g62.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g62.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);

                // g7 gets no EditMode setting, so it keeps whatever edit mode it had before this
                // method ran.
                foreach (DataGridViewColumn dc in g7.Columns) dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                g7.BackgroundColor = BackColor;
                g7.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g7.RowsDefaultCellStyle.ForeColor = Color.Green;
                g7.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g7.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g7.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g7.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g7.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g7.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial", 8, FontStyle.Bold);
                g7.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);
            }

            catch (Exception ex) { MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            // These boxes turn typed letters into upper case as they are entered. They run after
            // the try, so this still happens if the lookups fail.
            txtLabInv.CharacterCasing = CharacterCasing.Upper;
            txtRadiologyInv.CharacterCasing = CharacterCasing.Upper;
            txtOthers.CharacterCasing = CharacterCasing.Upper;

            txtAdvice.CharacterCasing = CharacterCasing.Upper;
            txtTreatment.CharacterCasing = CharacterCasing.Upper;
            txtDisDiagnosis.CharacterCasing = CharacterCasing.Upper;
            txtDisProcedures.CharacterCasing = CharacterCasing.Upper;
            txtDisConsultations.CharacterCasing = CharacterCasing.Upper;
            txtDisMedications.CharacterCasing = CharacterCasing.Upper;
            txtDisConditions.CharacterCasing = CharacterCasing.Upper;
            txtDisSymptoms.CharacterCasing = CharacterCasing.Upper;

            // Unless Tag contains "inner" in any letter case, the parent's tool strip items at
            // indices 0, 2, 5, 7, 9 and 12 are relabelled. The strip must have at least 13 items.
            if (!this.Tag.ToString().ToLower().Contains("inner"))
            {
                ((MainForm)this.ParentForm).toolStrip1.Items[0].Text = "  IP No";
                ((MainForm)this.ParentForm).toolStrip1.Items[2].Text = "  Name";
                ((MainForm)this.ParentForm).toolStrip1.Items[5].Text = "  Sex";
                ((MainForm)this.ParentForm).toolStrip1.Items[7].Text = "  Age";
                ((MainForm)this.ParentForm).toolStrip1.Items[9].Text = " Guardian";
                ((MainForm)this.ParentForm).toolStrip1.Items[12].Text = "  Ph/Mob";
            }

            // These Tag checks are case sensitive, and only the first match applies. A Tag
            // containing both "nCare" and "discharge" removes tabs 7 and 8 only. A Tag matching
            // none of the three keeps every page.
            if (this.Tag.ToString().Contains("nCare"))
            {
                tabControl1.TabPages.Remove(tabPage7);
                tabControl1.TabPages.Remove(tabPage8);
            }
            else if (this.Tag.ToString().Contains("corseInIp"))
            {
                tabControl1.TabPages.Remove(tabPage2);
                tabControl1.TabPages.Remove(tabPage3);
                tabControl1.TabPages.Remove(tabPage7);
                tabControl1.TabPages.Remove(tabPage8);
            }
            else if (this.Tag.ToString().Contains("discharge"))
            {
                tabControl1.TabPages.Remove(tabPage2);
                tabControl1.TabPages.Remove(tabPage3);
            }

            // Each link stores a hint sentence in Tag and shares the same click, hover and leave
            // handlers with the other links.
            lnkLab = new LinkLabel();
            lnkLab.Tag = "Click here for Pathological Laboratory Report";
            lnkLab.Text = "Lab Test";
            lnkLab.Size = new Size(70, 20);
            // The row sits 10 pixels below the vertical centre of gpbLink. With a group height of
            // 50, the top is (50 - 20) / 2 + 10 = 25.
            lnkLab.Location = new Point(6, (gpbLink.Height - lnkLab.Height) / 2 + 10);
            lnkLab.Click += new EventHandler(lnk_Click);
            lnkLab.MouseHover += new EventHandler(lnkHelp2_MouseHover);
            lnkLab.MouseLeave += new EventHandler(lnkHelp2_MouseLeave);
            gpbLink.Controls.Add(lnkLab);

            lnkRadiology = new LinkLabel();
            lnkRadiology.Tag = "Click here for Radiology Report";
            lnkRadiology.Text = "Radiology";
            lnkRadiology.Size = new Size(80, 20);
            // Links are laid out left to right, each starting where the previous one ends.
            // Starting at 6, the links start at 6, 76, 156, 248, 338, 418 and 488. Other Tests
            // adds an extra gap of 2, so resizing one link shifts all the links after it.
            lnkRadiology.Location = new Point(lnkLab.Left + lnkLab.Width, lnkLab.Top);
            lnkRadiology.Click += new EventHandler(lnk_Click);
            lnkRadiology.MouseHover += new EventHandler(lnkHelp2_MouseHover);
            lnkRadiology.MouseLeave += new EventHandler(lnkHelp2_MouseLeave);
            gpbLink.Controls.Add(lnkRadiology);

            lnkProc = new LinkLabel();
            lnkProc.Tag = "Click here for [OP Procedures] Report";
            lnkProc.Text = "Procedures";
            lnkProc.Size = new Size(90, 20);
            lnkProc.Location = new Point(lnkRadiology.Left + lnkRadiology.Width, lnkLab.Top);
            lnkProc.Click += new EventHandler(lnk_Click);
            lnkProc.MouseHover += new EventHandler(lnkHelp2_MouseHover);
            lnkProc.MouseLeave += new EventHandler(lnkHelp2_MouseLeave);
            gpbLink.Controls.Add(lnkProc);

            lnkOtherTest = new LinkLabel();
            lnkOtherTest.Tag = "Click here for Other Tests Report";
            lnkOtherTest.Text = "Other Tests";
            lnkOtherTest.Size = new Size(90, 20);
            lnkOtherTest.Location = new Point(lnkProc.Left + lnkProc.Width + 2, lnkLab.Top);
            lnkOtherTest.Click += new EventHandler(lnk_Click);
            lnkOtherTest.MouseHover += new EventHandler(lnkHelp2_MouseHover);
            lnkOtherTest.MouseLeave += new EventHandler(lnkHelp2_MouseLeave);
            gpbLink.Controls.Add(lnkOtherTest);

            lnkPharma = new LinkLabel();
            lnkPharma.Tag = "Click here for Treatment Report";
            lnkPharma.Text = "Treatment";
            lnkPharma.Size = new Size(80, 20);
            lnkPharma.Location = new Point(lnkOtherTest.Left + lnkOtherTest.Width, lnkLab.Top);
            lnkPharma.Click += new EventHandler(lnk_Click);
            lnkPharma.MouseHover += new EventHandler(lnkHelp2_MouseHover);
            lnkPharma.MouseLeave += new EventHandler(lnkHelp2_MouseLeave);
            gpbLink.Controls.Add(lnkPharma);

            lnkPrev = new LinkLabel();
            lnkPrev.Tag = "Click here for [Previous OP] Report";
            lnkPrev.Text = "Prev OP";
            lnkPrev.Size = new Size(70, 20);
            lnkPrev.Location = new Point(lnkPharma.Left + lnkPharma.Width, lnkLab.Top);
            lnkPrev.Click += new EventHandler(lnk_Click);
            lnkPrev.MouseHover += new EventHandler(lnkHelp2_MouseHover);
            lnkPrev.MouseLeave += new EventHandler(lnkHelp2_MouseLeave);
            gpbLink.Controls.Add(lnkPrev);

            lnkOtherDept = new LinkLabel();
            lnkOtherDept.Tag = "Click here for [Treatment in Other Departments/Doctors]";
            lnkOtherDept.Text = "Other Dept";
            lnkOtherDept.Size = new Size(95, 20);
            lnkOtherDept.Location = new Point(lnkPrev.Left + lnkPrev.Width, lnkLab.Top);
            lnkOtherDept.Click += new EventHandler(lnk_Click);
            lnkOtherDept.MouseHover += new EventHandler(lnkHelp2_MouseHover);
            lnkOtherDept.MouseLeave += new EventHandler(lnkHelp2_MouseLeave);
            gpbLink.Controls.Add(lnkOtherDept);

            // formLoaded is set before the two handlers are called directly, so any check on it
            // inside them sees a finished load.
            formLoaded = true;
            // The handlers run once with the current selections, either the placeholder or the
            // employee matched by permission. They get the form's own sender and event arguments.
            cmbEmployee_SelectedIndexChanged(sender,e);
            cmbEmployee4_SelectedIndexChanged(sender, e);
            try
            {
                // The file name depends on DbModule.rensalin. A missing image throws into the
                // empty catch. Because both steps share this try, that also skips the tool-strip
                // width below.
                BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                // The name field on the parent tool strip is widened only outside "inner" mode,
                // which matches the relabelling check above.
                if (!this.Tag.ToString().ToLower().Contains("inner"))
                {
                    ((MainForm)this.ParentForm).toolStrip1.Items["tspName"].Width = 220;
                }
            }
            catch (Exception) { }
        }
    }
}
