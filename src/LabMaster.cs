/*
 * Sets up the laboratory booking form and wires a row of overlay text boxes to its test grid. The
 * load handler reads the form's Tag, which selects a mode: "External", "readOnly",
 * "readOnlyInternal" or "courseInHospInner", with extra values after ';' in the last two. It also
 * reads application settings, pulls settings and lookup lists from the database, and sizes, fills
 * and styles the grids. The three SqlCommand fields it creates on the shared connection are reused
 * later by the text-box handlers. Typing a test code and pressing Enter either lists matching
 * tests or fills the current grid row directly, and each key release in an overlay box copies its
 * text into the matching cell of that row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class LabMaster : Form
    {

        /// <summary>
        /// Runs once when the form opens. The steps depend on their order: the first database query
        /// stores counter keys in control Tags, and the entry numbers are only generated after that
        /// from those Tags. Most blocks are wrapped in their own try so a failure in one still lets
        /// the later layout and styling run.
        /// </summary>
        private void LabMaster_Load(object sender, EventArgs e)
        {
            Form frmMain;
            StatusStrip statStrip;
            try
            {
                // Finds the main form by name and takes the fourth item of its status strip as the
                // shared progress bar. The bar is advanced to 25, 75, 100, 125 and 199 out of 200
                // as loading passes each stage, and hidden at the end.
                frmMain = Application.OpenForms["MainForm"];
                statStrip = (StatusStrip)frmMain.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)statStrip.Items[3];
            }
            catch (Exception ex) { }
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // cmdR and cmdW run stored procedures and cmdT runs plain SQL text. All three share
            // DbModule's connection and are kept in fields so the other handlers can reuse them.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con; cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con; cmdW.CommandType = CommandType.StoredProcedure;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            SqlDataReader dr = null;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds;
            // Each combo gets a "-Select One-" placeholder that doubles as its initial text, so
            // code elsewhere can compare against that string to see whether anything was chosen.
            cmbCardNo.Items.Add("-Select One-"); cmbCardNo.Text = "-Select One-";
            string[] strArr = null;
            string str = "", ssql = "";
            dtpBookingDate.Format = DateTimePickerFormat.Custom;
            dtpBookingDate.CustomFormat = "dd-MM-yyyy";
            dtpBookingDate.Text = CModule.systemDate.ToLongDateString();
            dtpSampleDate.Format = DateTimePickerFormat.Custom;
            dtpSampleDate.CustomFormat = "dd-MM-yyyy";
            dtpSampleDate.Text = CModule.systemDate.ToLongDateString();
            dtpResultDate.Format = DateTimePickerFormat.Custom;
            dtpResultDate.CustomFormat = "dd-MM-yyyy";
            dtpResultDate.Text = CModule.systemDate.ToLongDateString();
            dtpCollectionDate.Format = DateTimePickerFormat.Custom;
            dtpCollectionDate.CustomFormat = "dd-MM-yyyy";
            dtpCollectionDate.Text = CModule.systemDate.ToLongDateString();
            dtpToday.Format = DateTimePickerFormat.Custom;
            dtpToday.CustomFormat = "dd-MM-yyyy";
            dtpToday.Text = CModule.systemDate.ToLongDateString();
            // The From/To pickers open on a seven-day window ending at the system date. For
            // example, a system date of the 10th gives the 3rd to the 10th.
            dtpFrom44.Format = DateTimePickerFormat.Custom;
            dtpFrom44.CustomFormat = "dd-MM-yyyy";
            dtpFrom44.Text = CModule.systemDate.AddDays(-7).ToLongDateString();
            dtpTo44.Format = DateTimePickerFormat.Custom;
            dtpTo44.CustomFormat = "dd-MM-yyyy";
            dtpTo44.Text = CModule.systemDate.ToLongDateString();
            dtpSampleTime.Format = DateTimePickerFormat.Custom;
            dtpSampleTime.CustomFormat = "HH:mm";
            dtpSampleTime.ShowUpDown = true;
            dtpResultTime.Format = DateTimePickerFormat.Custom;
            dtpResultTime.CustomFormat = "HH:mm";
            dtpResultTime.ShowUpDown = true;

            dtpBookingDate.Text = CModule.systemDate.ToLongDateString();
            dtpSampleDate.Text = CModule.systemDate.ToLongDateString();
            dtpCollectionDate.Text = CModule.systemDate.ToLongDateString();
            // The date of birth defaults to exactly ten years before the system date, with the
            // time part removed.
            dtpDOB.Value = CModule.systemDate.AddYears(-10).Date;

            dtpAgeFrom.Top = tabMain6.Top + 50;
            dtpAgeTo.Top = dtpAgeFrom.Top;

            // The grid gets a fixed row count and ten columns. Columns 8 and 9 are hidden further
            // down and start as "0" instead of an empty string.
            g1.RowCount = rowCount; g1.ColumnCount = 10; txtTestGroup.Text = "";
            int I, J, K;

            // Blanks every row except the last one. Columns 8 and 9 are then overwritten with "0",
            // so the inner loops must stay in this order.
            for (I = 0; I < g1.RowCount - 1; I++)
            {
                gdr = g1.Rows[I];
                for (J = 0; J < g1.ColumnCount; J++)
                {
                    gdr.Cells[J].Value = "";
                }
                for (K = 8; K <= 9; K++)
                {
                    gdr.Cells[K].Value = "0";
                }
            }

            try
            {
                // In External or read-only mode the service-request grid and its controls are
                // hidden, and column 1 of the main layout is removed so the remaining columns take
                // its space. Otherwise the main form's tree view is hidden and the patient name,
                // age and sex boxes become read-only.
                if (this.Tag.ToString().Contains("External") || this.Tag.ToString().Contains("readOnly"))
                {
                    g2.Visible = false;
                    chkClearLabRequest.Visible = false;
                    lblOb.Visible = false;
                    tabMain.ColumnStyles.RemoveAt(1);
                }
                else
                {
                    ((MainForm)this.ParentForm).tvw.Visible = false;
                    txtPatient.ReadOnly = true;
                    txtAge.ReadOnly = true;
                    txtSex.ReadOnly = true;
                }
            }
            catch (Exception ex) { }

            // The grid columns are sized to line up with the text boxes above them. Each width is
            // the box width times offset/100, where offset is 100 plus a per-mode setting. For
            // example, a setting of 5 gives 105, so a 40-pixel box gives a 42-pixel column. The
            // fixed pixel tweaks differ between the two branches.
            float offset = 0f;
            if (!this.Tag.ToString().Contains("External"))
            {
                offset = 100f + float.Parse(System.Configuration.ConfigurationManager.AppSettings["columResnOffsetLab2"]);
            }
            else
            {
                offset = 100f + float.Parse(System.Configuration.ConfigurationManager.AppSettings["columResnOffsetLab"]);
            }
            // ";0" is appended so the split always yields at least one element before the
            // product-name offset is parsed. The first element widens the test-name column.
            ssql = System.Configuration.ConfigurationManager.AppSettings["columResnOffsetLabProd"] + ";0";
            strArr = ssql.Split(';');
            // The first row's serial cell starts at "1".
            gdr = g1.Rows[0]; gdr.Cells[0].Value = "1";
            if (this.Tag.ToString().Contains("External"))
            {
                g1.RowHeadersWidth = (Convert.ToInt16(cmdPlus.Width * offset / 100f)) - 4;
                g1.Columns[0].Width = (int)Convert.ToInt16(txtSl.Width * offset / 100f);
                g1.Columns[1].Width = (int)Convert.ToInt16(txtTc.Width * offset / 100f);
                g1.Columns[2].Width = Convert.ToInt16(txtTn.Width * offset / 100f) + int.Parse(strArr[0]) - 3;
                g1.Columns[3].Width = Convert.ToInt16(txtNv.Width * offset / 100f) - 4;
                g1.Columns[4].Width = (int)Convert.ToInt16(txtUt.Width * offset / 100f);
                g1.Columns[5].Width = Convert.ToInt16(txtRs.Width * offset / 100f) - 1;
                g1.Columns[6].Width = Convert.ToInt16(txtCh.Width * offset / 100f) - 1;
                g1.Columns[7].Width = (int)Convert.ToInt16(txtIns.Width * offset / 100f);
            }
            else
            {
                g1.RowHeadersWidth = (Convert.ToInt16(cmdPlus.Width * offset / 100f)) - 3;
                g1.Columns[0].Width = Convert.ToInt16(txtSl.Width * offset / 100f) + 2;
                g1.Columns[1].Width = Convert.ToInt16(txtTc.Width * offset / 100f) + 1;
                g1.Columns[2].Width = Convert.ToInt16(txtTn.Width * offset / 100f) + int.Parse(strArr[0]) + 1;
                g1.Columns[3].Width = Convert.ToInt16(txtNv.Width * offset / 100f) + 2;
                g1.Columns[4].Width = Convert.ToInt16(txtUt.Width * offset / 100f) + 3;
                g1.Columns[5].Width = Convert.ToInt16(txtRs.Width * offset / 100f) + 2;
                g1.Columns[6].Width = Convert.ToInt16(txtCh.Width * offset / 100f) + 3;
                g1.Columns[7].Width = (int)Convert.ToInt16(txtIns.Width * offset / 100f);
            }
            // Columns 8 and 9 are kept in the grid but hidden and zero-width.
            for (I = 8; I <= 9; I++)
            {
                g1.Columns[I].Width = 0;
                g1.Columns[I].Visible = false;
            }

            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            // Column 0 stays in view when the grid scrolls horizontally. Column 2, the test-name
            // column, cannot be edited in the grid.
            g1.Columns[0].Frozen = true;
            g1.Columns[2].ReadOnly = true;
            mainPgbar.Value = 75;

            for (I = 0; I <= 7; I++)
            {
                g1.Columns[I].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            // All visible columns are centred except column 2, which is left-aligned because it
            // holds longer text.
            g1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            g1.AllowUserToResizeColumns = false;

            if (this.Tag.ToString().Contains("External"))
            {
                txtAge.Text = System.Configuration.ConfigurationManager.AppSettings["labDefaultAge"];
            }
            try
            {
                ssql = System.Configuration.ConfigurationManager.AppSettings["askB4SavingHp"];
                // Asking before save is turned on only when the setting is exactly "1"; any other
                // value turns it off.
                askB4SavingHp = !ssql.Equals("1") ? false : true;
                // Reads named settings from registryTable, plus the label reference and
                // patient-number counters kept per location, in one query. The location id is
                // passed as a parameter. Each row is name/value, and the loop below sends each
                // value to a field or control Tag by name. Names that don't match any branch are
                // ignored.
                ssql = "select * from registryTable where fentry in('paisaHas2DigitsOnly','PatientNoCaption','PatientCaption','printLabReportOnOk','printLabSampleTime','seperateRateInGroupTest','dfPlaceId','labNormalValueEditable'," +
                    "'defaultPatientNo','receiptNo','dfStateId')" +
                    " UNION SELECT fentry,entryValue FROM locations WHERE fentry in('labRefNo','uRpatientNo') AND locationId=@pLocationId";
                cmdT.CommandText = ssql;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pLocationId", DbModule.loginLocationId);
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("paisaHas2DigitsOnly"))
                    {
                        // A value of "1" makes fmtStr format amounts to two decimals, and anything
                        // else to three. fillItemDetails later turns this format back into the
                        // digit count 2 or 3 it sends to the database.
                        fmtStr = dr[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                    }
                    else if (dr[0].ToString().Equals("labNormalValueEditable"))
                    {
                        // The normal-value box can be edited only when this setting is "1".
                        txtNv.ReadOnly = dr[1].ToString() == "1" ? false : true;
                    }
                    else if (dr[0].ToString().Equals("PatientNoCaption"))
                    {
                        lblPatientNo.Text = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("PatientCaption"))
                    {
                        lblPatient1.Text = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("printLabReportOnOk"))
                    {
                        // This Tag decides the Save button caption further down and is compared
                        // with "1" there.
                        btnAdd.Tag = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("printLabSampleTime"))
                    {
                        printLabSampleTime = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("seperateRateInGroupTest"))
                    {
                        txtCh.Tag = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("labRefNo"))
                    {
                        // The counter keys stored in txtEntryNo.Tag, txtPatientNo.Tag and
                        // txtEntryNo8.Tag are handed to DbModule.getEntryNo below to produce the
                        // next numbers. They must therefore be set before those calls.
                        txtEntryNo.Tag = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("uRpatientNo"))
                    {
                        txtPatientNo.Tag = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("defaultPatientNo"))
                    {
                        txtPatient.Tag = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("receiptNo"))
                    {
                        txtEntryNo8.Tag = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("dfStateId"))
                    {
                        // The default state id is read here and used as the @pStateId parameter of
                        // the next query, which limits the place list to that state.
                        cmbPlace9.Tag = dr[1].ToString();
                    }
                }
                dr.Close();
                // Picks the designation whose employees fill the doctor list: "TEMP DOCTOR" in
                // External mode, "DOCTOR" otherwise.
                str = this.Tag.ToString().Contains("External") ? "TEMP DOCTOR" : "DOCTOR";

                cmbPlace9.Items.Add("-Select One-"); cmbPlace9.Text = "-Select One-";
                // Four lookup lists come back in one result set. Each row is tagged with a
                // two-letter type, and the ORDER BY on type then value keeps each list
                // alphabetical as the loop below sends rows by tag. Employee rows come as
                // "id:name".
                ssql = "SELECT 'ee' 'ftype',convert(varchar,employeeId)+':'+employee 'fentry' FROM employees where designationId" +
                    "=(select Designationid from designations where designation='" + str + "') UNION SELECT 'gn' 'ftype',testGroup 'fentry' FROM" +
                    " LabTestGroupMaster UNION SELECT 'cc' 'ftype',caption 'fentry' FROM cashCounterCaptions " +
                    "UNION select 'pl' 'ftype',place 'fentry' from places where stateId=@pStateId ORDER BY ftype,fentry";
                cmdT.CommandText = ssql;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pStateId", cmbPlace9.Tag.ToString());
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 125;
                strArr = null;
                while (dr.Read())
                {
                    // Doctor rows are used only outside External mode. The "id:name" text is split
                    // on ':' into an integer id and a display name. For example, "12:Smith" gives
                    // DataItem(12, "Smith"), and only the part between the first and second colon
                    // is kept as the name.
                    if (dr[0].ToString().Equals("ee") && !this.Tag.ToString().Contains("External"))
                    {
                        strArr = dr[1].ToString().Split(':');
                        cmbDoctor.Items.Add(new DataItem(int.Parse(strArr[0]), strArr[1]));
                    }
                    else if (dr[0].ToString().Equals("gn"))
                    {
                        cmbTestGroup.Items.Add(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("cc"))
                    {
                        // Cash-counter captions go into a list rather than a control, for use
                        // elsewhere on the form.
                        ccCaptionsList.Add(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("pl"))
                    {
                        cmbPlace9.Items.Add(dr[1].ToString());
                    }
                }
                dr.Close();
                cmdT.Parameters.Clear();
                // The placeholders are added after the lookups have filled the lists.
                cmbTestGroup.Items.Add("-Select One-"); cmbTestGroup.Text = "-Select One-";
                if (!this.Tag.ToString().Contains("External"))
                {
                    cmbDoctor.Items.Add(new DataItem(0, "-Select One-"));
                    cmbDoctor.Text = "-Select One-";
                }
                // Generates the next lab reference and receipt numbers from the counter keys read
                // by the first query.
                txtEntryNo.Text = DbModule.getEntryNo(txtEntryNo.Tag.ToString());
                txtEntryNo8.Text = DbModule.getEntryNo(txtEntryNo8.Tag.ToString());
                // The caption "Save/p" shows when the print-on-OK setting is "1"; otherwise the
                // caption is plain "Save".
                btnAdd.Text = btnAdd.Tag.Equals("1") ? "Save/p" : "Save";
                ssql = System.Configuration.ConfigurationManager.AppSettings["labPrintContinously"];
                cmbDoctor.Tag = System.Configuration.ConfigurationManager.AppSettings["dfExternalDrName"];
                chkLabPrintContinously.Checked = !ssql.Equals("1") ? false : true;
                string refreshPPMlist = System.Configuration.ConfigurationManager.AppSettings["refreshPatientListPharmaMints"];

                // The two print buttons are driven by one setting. "1" shows only the Windows
                // print button, "0" shows only the DOS print button, and any other value hides
                // both.
                ssql = System.Configuration.ConfigurationManager.AppSettings["labWinPrintBill"];
                btnWinPrintBill.Visible = !ssql.Equals("1") ? false : true;
                btnDosPrintBill.Visible = !ssql.Equals("0") ? false : true;

                // Outside External mode the patient number starts as the configured default. In
                // External mode it is replaced by a fresh number from the patient counter, and the
                // patient fields become editable so a new patient can be typed in.
                txtPatientNo.Text = !this.Tag.ToString().Contains("External") ? txtPatient.Tag.ToString() : "";
                if (this.Tag.ToString().Contains("External"))
                {
                    txtPatientNo.Text = DbModule.getEntryNo(txtPatientNo.Tag.ToString());
                    txtPatient.ReadOnly = false;
                    txtAge.ReadOnly = false;
                    txtSex.ReadOnly = false;
                    txtMobile.ReadOnly = false;
                    txtAddress.ReadOnly = false;
                    lblWeight0.Visible = false;
                    lblWeight.Visible = false;
                    btnNewPatient.Visible = true;
                    lblCategory.Visible = false;
                    lblStatus.Visible = false;
                    companyType = 2;
                    // Taking the category, status and weight labels out of the top layout frees
                    // cells. The sex fields, date-of-birth label, age box and New Patient button
                    // are moved or widened to fill those cells.
                    tabTop1.Controls.Remove(lblCategory);
                    tabTop1.Controls.Remove(lblStatus);
                    tabTop1.SetColumnSpan(btnNewPatient, 3);
                    tabTop1.Controls.Remove(lblWeight0);
                    tabTop1.Controls.Remove(lblWeight);
                    tabTop1.SetCellPosition(lblSex, new TableLayoutPanelCellPosition(3, 0));
                    tabTop1.SetCellPosition(txtSex, new TableLayoutPanelCellPosition(3, 1));
                    tabTop1.SetColumnSpan(lblDob0, 2);
                    tabTop1.SetColumnSpan(txtAge, 2);
                    // In External mode the doctor combo accepts free text. Its choices are the
                    // configured default external doctor name and "-SELF-", both with id 0, and
                    // the default name is preselected.
                    cmbDoctor.DropDownStyle = ComboBoxStyle.DropDown;
                    cmbDoctor.Items.Add(new DataItem(0, cmbDoctor.Tag.ToString()));
                    cmbDoctor.Items.Add(new DataItem(0, "-SELF-"));
                    cmbDoctor.Text = cmbDoctor.Tag.ToString();
                }
                // The setting is in minutes and the timer interval in milliseconds. For example,
                // "5" gives 5 × 60 × 1000 = 300000. "0" leaves the timer as it is.
                if (!refreshPPMlist.Equals("0"))
                {
                    timer1.Enabled = true;
                    timer1.Interval = int.Parse(refreshPPMlist) * 60 * 1000;
                }
                if (!this.Tag.ToString().Contains("External"))
                {
                    // This setting is read only outside External mode. In External mode the field
                    // keeps its existing value for the check below.
                    cashCounterInLab = System.Configuration.ConfigurationManager.AppSettings["cashCounterInLab"].ToString();
                }

                // A value of "0" removes the cash-counter tab page.
                if (cashCounterInLab.Equals("0"))
                {
                    tabControl1.TabPages.Remove(tabPage2);
                }
            }
            catch (Exception ex) { }

            // Keeps the entry number shown after loading so later code can tell whether the user
            // has changed it.
            oldEntryNo = txtEntryNo.Text.Trim();
            lblStatus.Text = "";
            lblStatus.Visible = this.Tag.ToString().Contains("External") ? false : true;
            // Changes to the sample and result dates run the same handler as the booking date.
            dtpSampleDate.ValueChanged += new EventHandler(dtpBookingDate_ValueChanged);
            dtpResultDate.ValueChanged += new EventHandler(dtpBookingDate_ValueChanged);
            // Sets up the pick list that fillItemDetails fills when a typed test code matches more
            // than one test. Its fourth column holds the fee.
            lvwDetails.Columns.Add("Test Code", 80, HorizontalAlignment.Center);
            lvwDetails.Columns.Add("Test Name", 180, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("Unit", 120, HorizontalAlignment.Center);
            lvwDetails.Columns.Add("Amount", 80, HorizontalAlignment.Center);
            lvwDetails.ForeColor = Color.Blue;
            lvwDetails.GridLines = true;
            lvwDetails.Visible = false;

            // Cells can't be typed into directly. Grid values come from the overlay text boxes
            // through txtTc_KeyUp or from code.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            g2.EditMode = DataGridViewEditMode.EditProgrammatically;
            g2.BackgroundColor = this.BackColor;
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g2.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);

            g9.EditMode = DataGridViewEditMode.EditProgrammatically;
            g9.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g9.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            g9.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g9.BackgroundColor = this.BackColor;
            g9.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g9.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g9.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g9.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g9.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g9.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g9.ColumnHeadersHeight = 30;

            // Pending lab service requests for the system date are loaded only in normal internal
            // mode. In External and read-only modes g2 has already been hidden.
            if (!this.Tag.ToString().Contains("External") && !this.Tag.ToString().Contains("readOnly"))
            {
                //fill service request Details
                try
                {
                    cmdR.CommandText = "select_serviceRequest_details_all";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pType", SqlDbType.VarChar).Value = "LAB";
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                    da.SelectCommand = cmdR;
                    da.Fill(ds = new DataSet());
                    g2.DataSource = ds.Tables[0];
                    mainPgbar.Value = 199;
                    // Of the first nine result columns, only 3 and 4 stay visible, captioned as
                    // patient number and name. Any columns past index 8 are left as returned.
                    g2.Columns[1].Visible = false; g2.Columns[2].Visible = false; g2.Columns[5].Visible = false;
                    g2.Columns[6].Visible = false; g2.Columns[7].Visible = false; g2.Columns[0].Visible = false; g2.Columns[8].Visible = false;
                    g2.Columns[3].Width = 60; g2.Columns[4].Width = 110;
                    g2.Columns[3].HeaderText = "P#"; g2.Columns[4].HeaderText = "Name";
                }
                catch (Exception ex) { }
            }
            btnAdd.Enabled = true; btnEdit.Enabled = false; btnRemove.Enabled = false;
            lblStatus.Text = "";
            // Set once the initial setup is done. Handlers elsewhere can check it to ignore events
            // raised while loading.
            formLoaded = true;
            g4.EditMode = DataGridViewEditMode.EditProgrammatically;
            g4.BackgroundColor = this.BackColor;
            g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g4.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g4.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g4.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g4.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            g4.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);

            g44.EditMode = DataGridViewEditMode.EditProgrammatically;
            g44.BackgroundColor = this.BackColor;
            g44.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g44.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g44.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g44.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g44.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g44.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g44.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            g44.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            try
            {
                // This mode opens an existing record. The Tag has the form
                // "courseInHospInner;<entry no>", and the entry number is loaded through the bill
                // search handler. The bottom panel is then disabled and a close label is shown.
                if (this.Tag.ToString().Contains("courseInHospInner"))
                {
                    strArr = this.Tag.ToString().Split(';');
                    txtEntryNo.Text = strArr[1];
                    btnSearchBill_Click(sender, e);
                    tabBottom1.Enabled = false;
                    lblClose.Visible = true;
                }
            }
            catch (Exception ex) { }

            try
            {
                txtColumResolutionOffset.Text = System.Configuration.ConfigurationManager.AppSettings["columResnOffsetLab"];
                txtColumResolutionOffset2.Text = System.Configuration.ConfigurationManager.AppSettings["columResnOffsetLab2"];
                // ";0;20" is appended so the group-separate flag and normal-value size always
                // exist. For example, a setting of "15" gives "15;0;20": offset 15, unchecked,
                // size 20. A setting of "15;1;30" keeps its own values.
                ssql = System.Configuration.ConfigurationManager.AppSettings["columResnOffsetLabProd"] + ";0;20";
                strArr = ssql.Split(';');
                txtProductNameOffset.Text = strArr[0];
                chkGroupSeperate.Checked = strArr[1].Equals("1") ? true : false;
                txtNvalueSize.Text = strArr[2];
            } catch(Exception ex) { }

            try
            {
            // A read-only internal view with a Tag of the form "readOnlyInternal;<search
            // tag>;<patient no>". It runs the patient search on the fourth tab and locks the
            // entry, patient and cash controls. The patient number is copied into the main box
            // before the other tab pages are removed.
            if (this.Tag.ToString().Contains("readOnlyInternal"))
            {
                strArr = this.Tag.ToString().Split(';');
                btnSearch44.Tag = strArr[1];
                txtPatientNo44.Text = strArr[2];
                btnSearch44_Click(sender, e);
                lblClose4.Text = "X";
                lblClose4.Enabled = true;
                g2.Enabled = false;
                tabBottom1.Enabled = false;
                tabCashCounter.Enabled = false;
                chkClearLabRequest5.Enabled = false;
                tabControl1.SelectedIndex = 3;
                txtPatientNo.Text = txtPatientNo44.Text;
                txtPatientNo.ReadOnly = true;
                btnSearchPatientNo.Enabled = false;
                txtEntryNo.ReadOnly = true;
                btnSearchBill.Enabled = false;
                tabControl1.TabPages.Remove(tabPage2);
                tabControl1.TabPages.Remove(tabPage3);
                tabControl1.TabPages.Remove(tabPage5);
                tabControl1.TabPages.Remove(tabPage6);
            }

            // Runs both age-range handlers once so the controls that depend on them start in step
            // with the initial values.
            nudAgeFrom9_ValueChanged(sender, e);
            nudAgeTo9_ValueChanged(sender, e);

                // Loads one of two background images from the Images folder next to the
                // executable, chosen by DbModule.rensalin.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                ssql = System.Configuration.ConfigurationManager.AppSettings["salesReportTo"];
                // optStart9 is checked unless the report setting is exactly "M".
                optStart9.Checked = ssql.Equals("M") ? false : true;
                lblHelp44.Text = "1. Type Patient No   2. Select Date   3. Click Search  4. Click S#   5. Click Home    [Note: 1. List Shows LAB TESTs Suggested by the Doctor, but not Processed.  2. Single Tests not clubbed while showing Pending Count]";
            }
            catch (Exception ex) { ; }
            mainPgbar.Visible = false;

        }

        /// <summary>
        /// The grid is filled from the test-code box on leave only when the code differs from
        /// oldCellTestCode and isn't empty. listViewActive is true while the Enter handler moves
        /// focus into the pick list. Without that flag, the Leave raised by that focus move would
        /// fill the row before the user had picked a test.
        /// </summary>
        private void txtTc_Leave(object sender, EventArgs e)
        {
            if (!listViewActive && !oldCellTestCode.Equals(txtTc.Text) && !txtTc.Text.Equals(""))
            {
                fillColumnsFindDuplicateAndDeleteEmptyRows(txtTc.Text);
            }
        }

        /// <summary>
        /// A count of 0 or 1 sends the code straight to fillColumnsFindDuplicateAndDeleteEmptyRows.
        /// A count above 1 fills and shows lvwDetails instead so the user can choose. Any exception
        /// is swallowed, so the list then stays in its previous state.
        /// </summary>
        private void fillItemDetails(string cellData)
        {
            string str = "";
            int itemNo;
            int rCount = 0;
            SqlDataReader dr = null;
            try
            {
                cmdR.CommandText = "LabTestCount_on_testCode_for_lvw";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pTestCode", SqlDbType.VarChar).Value = cellData;
                // The count procedure returns a single value. It is turned to text and parsed, so
                // a null result throws and ends the method in the catch.
                rCount = int.Parse(cmdR.ExecuteScalar().ToString());
                if (rCount > 1)
                {
                    cmdR.CommandText = "LabTestDetails_on_testCode_for_lvw";
                    // @pTestCode from the count call is kept and the decimal count is added.
                    // fmtStr "{0:0.00}" sends 2, and any other format sends 3.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                    dr = cmdR.ExecuteReader();
                    // itemNo starts at -1 and is raised before each add, so it always indexes the
                    // item just added when its sub-items are appended.
                    itemNo = -1;
                    lvwDetails.Items.Clear();
                    while (dr.Read())
                    {
                        itemNo++;
                        // The fee column shows the OP fee in External mode and the IP fee
                        // otherwise.
                        str = this.Tag.ToString().Contains("External") ? dr["opFee"].ToString() : dr["ipFee"].ToString();
                        lvwDetails.Items.Add(dr["testCode"].ToString());
                        lvwDetails.Items[itemNo].SubItems.Add(dr["testName"].ToString());
                        lvwDetails.Items[itemNo].SubItems.Add(dr["unit"].ToString());
                        lvwDetails.Items[itemNo].SubItems.Add(str);
                    }
                    dr.Close();
                    lvwDetails.Visible = true;
                }
                else
                {
                    fillColumnsFindDuplicateAndDeleteEmptyRows(cellData);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Enter with a non-empty code looks up the tests. listViewActive is raised only for the
        /// duration of the Focus call, which keeps txtTc_Leave from filling the row during that
        /// move. Letters, digits and control characters such as Backspace pass through, and every
        /// other character is suppressed.
        /// </summary>
        private void txtTc_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (txtTc.Text != "")
                    {
                        fillItemDetails(txtTc.Text);
                        listViewActive = true;
                        lvwDetails.Focus();
                        listViewActive = false;
                    }
                }
                else if (System.Char.IsLetter(e.KeyChar) || System.Char.IsControl(e.KeyChar) || System.Char.IsDigit(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Mirrors each key release into the current grid row. txtTc goes to cell 1, txtNv to 3,
        /// txtUt to 4, txtRs to 5 and txtCh to 6. txtTc is checked separately from the else-if
        /// chain that follows.
        /// </summary>
        private void txtTc_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtTc)
                {
                    g1.CurrentRow.Cells[1].Value = txtTc.Text;
                }
                if (sender == txtNv)
                {
                    g1.CurrentRow.Cells[3].Value = txtNv.Text;
                }
                else if (sender == txtRs)
                {
                    g1.CurrentRow.Cells[5].Value = txtRs.Text;
                }
                else if (sender == txtUt)
                {
                    g1.CurrentRow.Cells[4].Value = txtUt.Text;
                }
                else if (sender == txtCh)
                {
                    g1.CurrentRow.Cells[6].Value = txtCh.Text;
                }
            }
            catch (Exception ex)
            {
                // Any error here, for example when the grid has no current row, is shown to the
                // user in a message box rather than swallowed.
                MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
