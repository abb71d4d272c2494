/*
 * Lets staff plan an in-patient's daily consultation times over a date range and store them. A
 * patient is found by IP number or patient number, or by clicking a row of the staff patient list
 * in g1. That look-up sets patientId and ipId and fills the parent MainForm's tool strip. The same
 * search builds g0 with one row per day from dtpFrom to dtpTo and fills in the days already
 * stored. Times and doctors typed into the edit fields above g0 are mirrored into the current row,
 * then saved row by row in one transaction or deleted by ctId, and each is followed by a reload of
 * the grid. Load must run first, since it creates the two shared stored-procedure commands on
 * DbModule.con and reads the registry values used for formatting and refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Sql;
using System.Configuration;
using System.Drawing.Printing;
namespace Welsaren
{
    public class IpConsultationTime : Form
    {
        #region Local Variables
        const int sl = 0;
        const int ymh = 1;
        const int pih = 2;
        const int iph = 3;
        const int pn = 4;
        const int ip = 5;
        const int pt = 6;
        /// <summary>
        /// sl2, dt, cth, eih, ft, ft2, ee, cd and rm are used as column indexes into g0, whose nine
        /// columns Load sizes to match the edit fields; reordering g0's columns means changing
        /// these together.
        /// </summary>
        const int sl2 = 0;
        const int dt = 1;
        const int cth = 2;
        const int eih = 3;
        const int ft = 4;
        const int ft2 = 5;
        const int ee = 6;
        const int cd = 7;
        const int rm = 8;
        /// <summary>
        /// Composite format for times, set in Load to two or three decimals and applied by
        /// txtTime_Leave.
        /// </summary>
        string fmtStr = "";
        /// <summary>
        /// Shared read and write commands, created in Load on DbModule.con as stored-procedure
        /// calls; every handler resets CommandText and clears Parameters before use, so none may
        /// rely on parameters left by another.
        /// </summary>
        SqlCommand cmdR;
        SqlCommand cmdW;
        string[] consultingFeeArray=null;
        bool formLoaded=false;
        /// <summary>
        /// Set in Load from the askB4SavingHp app setting; when true, btnOK0_Click asks for
        /// confirmation before writing.
        /// </summary>
        bool askB4SavingHp=false;
        int gOldTockenId = 0;
        /// <summary>
        /// The IP number seen when txtIpNo was last left, compared in txtIpNo_Leave to decide
        /// whether to search again.
        /// </summary>
        string oldIpNo = "";
        string oldEntryNo = "";
        int requestId = 0;
        /// <summary>
        /// Minutes between automatic refreshes of the g1 patient list; "0" leaves timer1 off.
        /// </summary>
        string refreshPatientListLabMints = "0";
        // The patient and stay shown, as the last look-up found them; the timetable is read and
        // saved under these.
        int patientId = 0, ipId = 0;
        #endregion
        
        #region Local Routines
        public IpConsultationTime()
        {
            InitializeComponent();
            DoubleBuffered = true;
        }
        /// <summary>
        /// Adds one extra extended style bit to the creation parameters; OR-ing it in keeps the
        /// styles the base class already set.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Runs once on load and must precede every other handler, because it creates cmdR and
        /// cmdW. It reads the registry entries, fills both employee combos, prepares g0, applies
        /// the user's permission, starts the refresh timer and styles both grids. It ends by
        /// loading the g1 list for the selected staff member.
        /// </summary>
        private void AdvanceBooking_Load(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
            // Bind and validate dtp Date
            dtpFrom.Format = DateTimePickerFormat.Custom;
            dtpFrom.CustomFormat = "dd-MM-yyyy";
            // The range starts at the system date and runs to one month later at midnight, so the
            // first grid covers about a month of days.
            dtpFrom.Text = CModule.systemDate.ToLongDateString();
            dtpTo.Format = DateTimePickerFormat.Custom;
            dtpTo.CustomFormat = "dd-MM-yyyy";
            dtpTo.Value = CModule.systemDate.AddMonths(1).Date;
            
            btnRemove0.Enabled = true;
            try
            {
                    // If the setting is absent, Equals is called on null and throws, and the empty
                    // catch below skips every remaining step of this block, including the combos
                    // and the timer.
                    string askB4Saving = ConfigurationManager.AppSettings["askB4SavingHp"];
                    askB4SavingHp = (askB4Saving.Equals("1") ? true : false);


                  // Retrieve PATiENT No Caption
                    cmdR.CommandText = "select_entryValue";
                    // One VarChar parameter is added here and only its Value changes for the
                    // following registry keys, since CommandText stays select_entryValue until the
                    // combos are filled.
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar,40);
                    cmdR.Parameters[0].Value = "PatientNoCaption";
                    lblPatientNo.Text = cmdR.ExecuteScalar().ToString();

//                  Are the paisa to be taken as 3 or 2 decimal factor Hospital
                    cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                    // A registry value of "1" gives two decimals ("{0:0.00}"); any other value
                    // gives three.
                    fmtStr = ((cmdR.ExecuteScalar().ToString() == "1") ? "{0:0.00}" : "{0:0.000}");


                    // Retrieve patient No Value
                    cmdR.Parameters[0].Value = "defaultPatientNo";
                    txtPatientNo.Text = cmdR.ExecuteScalar().ToString();

                    // Retrieve Yoga Dept Id
                    cmdR.Parameters[0].Value = "yogaDeptId";
                    string yogaDeptId = cmdR.ExecuteScalar().ToString();

                    cmdR.Parameters[0].Value = "refreshPatientListLabMints";
                    refreshPatientListLabMints = cmdR.ExecuteScalar().ToString();


                    // retrieve the name of the department on  deptId
                    string department = DbModule.getSingleFieldT("departments","department","deptId="+yogaDeptId);
                    // A result of "0" is treated as no department and replaced by the placeholder
                    // text, which then goes to the employee query as it stands.
                    department = (department == "0" ? "-Select One-" : department);

                    // fill the combo with all employees on yoga department
                    cmdR.CommandText = "select_employees_on_department";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDepartment", SqlDbType.VarChar).Value = department;
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbEmployee.Items.Add(new DataItem(int.Parse( dr["employeeId"].ToString()), dr["employee"].ToString()));
                    }
                    dr.Close();
                    // The placeholder is added after the employees and selected by its text;
                    // cmbEmployee_SelectedIndexChanged does nothing while it is selected.
                    cmbEmployee.Items.Add(new DataItem( 0, "-Select One-"));
                    cmbEmployee.Text = "-Select One-";

                    // fill the combo with all ayurvadic doctors
                    cmdR.CommandText = "select_employees_on_designation_category";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = "DOCTOR";
                    cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = "AYURVEDA";
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbEmployee2.Items.Add(new DataItem(int.Parse(dr["employeeId"].ToString()), dr["employee"].ToString()));
                    }
                    dr.Close();
                    if (cmbEmployee2.Items.Count > 0)
                    {
                        // Selecting the first doctor keeps cmbEmployee2.SelectedItem non-null
                        // whenever doctors exist, which txtTime_KeyUp and btnOK0_Click cast and
                        // read.
                        cmbEmployee2.SelectedIndex = 0;
                    }
                    // REset the dea11
                    g0.RowCount = 100;
                    g0.ColumnCount = 9;
                    int i = 0;
                    int j = 0;
                    for (i = 0; i < g0.RowCount - 1; i++)
                    {
                        for (j = 0; j < g0.ColumnCount - 1; j++)
                        {
                            g0.Rows[i].Cells[j].Value = "";
                        }
                    }
                    // SEtting for Consulting Doctor Also
                    string cm = "0";
                    
                    this.cmdR.CommandText = "check_permission_on_userId";
                    this.cmdR.Parameters.Clear();
                    this.cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "YOGA ROOM";
                    this.cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    // The permission result is split on ';', and words[2] is compared with each
                    // employee id and words[1] is shown as the name. A result with exactly two
                    // parts throws on words[2], and the catch then skips the timer setup.
                    string[] words = cmdR.ExecuteScalar().ToString().Split(';');
                    if (words.Length > 1)
                    {
                        for (int i1 = 0; i1 < cmbEmployee.Items.Count; i1++)
                        {
                            DataItem item1 = (DataItem)cmbEmployee.Items[i1];
                            cm = item1.idField.ToString();
                            if (cm.Equals(words[2].Trim()))
                            {
                                cmbEmployee.Text = words[1].Trim();
                                cmbEmployee.SelectedItem = item1;
                                // Forms whose Tag contains "Inner" leave the parent's tool strip
                                // item 11 untouched; other forms show the matched employee there.
                                if (!this.Tag.ToString().Contains("Inner"))
                                {
                                    MainForm parent = (MainForm)this.ParentForm;
                                    parent.toolStrip1.Items[11].Text = cmbEmployee.Text;
                                }
                                break;
                            }
                        }

                    }
                    // REfreh List After Labmints if it is not to zero
                    if (!refreshPatientListLabMints.Equals("0"))
                    {
                        this.timer1.Enabled = true;
                        // The registry value is in minutes; for example "5" gives 5 * 60 * 1000 =
                        // 300000 ms between ticks, and each tick reruns
                        // cmbEmployee_SelectedIndexChanged.
                        timer1.Interval = int.Parse(refreshPatientListLabMints) * 60 * 1000;
                    }

                }
                catch(Exception)
                {
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
            // Upper-casing both number boxes makes typed numbers match in the look-ups whatever
            // case the user types.
            txtPatientNo.CharacterCasing = CharacterCasing.Upper;
            txtIpNo.CharacterCasing = CharacterCasing.Upper;
            // The parent's tool strip captions are set only when the Tag names neither "help" nor
            // "courseInHospInner".
            if (!this.Tag.ToString().Contains("help") && !this.Tag.ToString().Contains("courseInHospInner"))
            {

                ((MainForm)ParentForm).toolStrip1.Items[0].Text = "IP No";
                ((MainForm)ParentForm).toolStrip1.Items[2].Text = "Name";
                ((MainForm)ParentForm).toolStrip1.Items[5].Text = "Sex";
                ((MainForm)ParentForm).toolStrip1.Items[7].Text = "Age";
                ((MainForm)ParentForm).toolStrip1.Items[9].Text = "Wt";
                ((MainForm)ParentForm).toolStrip1.Items[12].Text = "Ph";
                ((MainForm)ParentForm).toolStrip1.Items[14].Text = "Time";
                ((MainForm)ParentForm).tvw.Visible = false;
                ((MainForm)ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
            }
            // Appearance for g1
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.RowsDefaultCellStyle.ForeColor = Color.Green;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g1.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);
            // Appearance for g0
            g0.EditMode = DataGridViewEditMode.EditProgrammatically;
            g0.BackgroundColor = this.BackColor;
            g0.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g0.RowsDefaultCellStyle.ForeColor = Color.Black;
            g0.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g0.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g0.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g0.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g0.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g0.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);
            // Column widths follow the edit fields above the grid so each field lines up with its
            // column; columns 2, 3 and 4 (cth, eih and ft) are hidden and hold the stored id,
            // doctor id and raw 24-hour time.
            g0.Columns[0].HeaderText = "S#";
            g0.Columns[0].Width = txtSL1.Width;
            g0.Columns[1].HeaderText = "Date";
            g0.Columns[1].Width = txtDate.Width;
            g0.Columns[3].Visible =false;
            g0.Columns[2].Visible=false;
            g0.Columns[4].Visible=false;
            g0.Columns[5].Width = txtTime.Width;
            g0.Columns[6].Width = cmbEmployee2.Width;
            g0.Columns[7].Width = txtConsulted.Width;
            g0.Columns[8].Width = txtRemarks2.Width;
            g0.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g0.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g0.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            formLoaded = true;
            // Fills g1 once on load for whichever staff member the permission check selected.
            cmbEmployee_SelectedIndexChanged(cmbEmployee,e);
            btnListSearch_Click(sender, e);
            try
            {
                if (this.Tag.ToString().Contains("courseInHospInner"))
                {
                    string[] words2 = this.Tag.ToString().Split(new char[] { ';' });
                    int ipId = int.Parse(words2[2]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            try
            {
                // The image depends on DbModule.rensalin. A missing file is ignored and the form
                // keeps its plain BackColor.
                this.BackgroundImage = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "\\Images\\"+( !DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs only when a patient number is given and the IP number is empty. It clears the shown
        /// patient details, copies the latest IP number for that patient into txtIpNo and the tool
        /// strip, and then runs the full search with the same sender. Because that sender is not
        /// btnSearchIpNo, the search looks the patient up by patient number, and it still runs if
        /// no IP number was found.
        /// </summary>
        private void btnSearchPatientNo_Click(object sender, EventArgs e)
        {
            SqlDataReader drR = null;
            if (!txtPatientNo.Text.Equals("") && txtIpNo.Text.Equals(""))
            {
                clearControls(false, true, true, false);
                try
                {
                    // Get the Ip No on Patient No
                    this.cmdR.CommandText = "select_ipNo_on_patientNo";
                    this.cmdR.Parameters.Clear();
                    this.cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar, 25).Value = txtPatientNo.Text.Trim();
                    drR = cmdR.ExecuteReader();
                    if (drR.Read())
                    {
                        MainForm parent = (MainForm)ParentForm;
                        parent.toolStrip1.Items["tspNo"].Text = drR["ipNo"].ToString();
                        txtIpNo.Text = drR["ipNo"].ToString();
                    }
                    drR.Close();
                    btnSearchIpNo_Click(sender, e);

                }
                catch (Exception)
                {
                }
                    }


                }

            /// <summary>
            /// Reloads the patient and the day grid. Called with dtpFrom or dtpTo as sender, it
            /// skips the patient look-up and reuses patientId; with btnSearchIpNo it looks up by IP
            /// number, and with any other sender by patient number. It then rebuilds g0 for the
            /// date range and fills in the stored consultation rows.
            /// </summary>
            private void btnSearchIpNo_Click(object sender, EventArgs e)
            {
                SqlDataReader drR = null;
                int i;
                DataGridViewRow dgR;
                DateTime date;
                DateTime fDate;
                TimeSpan date3;

                try
                {
                    if (sender != dtpFrom && sender != dtpTo)
                    {
                        if (sender == btnSearchIpNo)
                        {
                            this.cmdR.CommandText = "select_patientDetails_on_ipNo";
                            this.cmdR.Parameters.Clear();
                            this.cmdR.Parameters.Add("@pIpNo", SqlDbType.VarChar, 25).Value = txtIpNo.Text;
                        }
                        else
                        {
                            this.cmdR.CommandText = "select_patientDetails_on_patientNo";
                            this.cmdR.Parameters.Clear();
                            this.cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar, 25).Value = txtPatientNo.Text.Trim();
                        }
                        drR = cmdR.ExecuteReader();
                        if (drR.Read())
                        {
                            // If the look-up finds no row, patientId and ipId keep their previous
                            // values, so the schedule of the earlier patient is read again.
                            patientId = int.Parse(drR["patientId"].ToString());
                            ipId = int.Parse(drR["ipId"].ToString());
                            txtPatientNo.Text = drR["patientNo"].ToString();

                            MainForm parent = (MainForm)ParentForm;
                            parent.toolStrip1.Items["tspNo"].Text = txtIpNo.Text;
                            parent.toolStrip1.Items["tspName"].Text = drR["patient"].ToString();
                            parent.toolStrip1.Items["tspGender"].Text = drR["sex"].ToString();
                            parent.toolStrip1.Items["tspAge"].Text = drR["age"].ToString();
                            // A weight of "0" and a phone of "NA" leave those tool strip items as
                            // they were; the patient-number path clears them first through
                            // clearControls.
                            if (!drR["weight"].ToString().Equals("0"))
                            {
                                parent.toolStrip1.Items["tspWeight"].Text = drR["weight"].ToString();
                            }

                            if (!drR["phoneNo"].ToString().Equals("NA"))
                            {
                                parent.toolStrip1.Items["tspPhone"].Text = drR["phoneNo"].ToString() + "/" + drR["mobileNo"].ToString();
                            }
                            // A statusId of 49 puts "Patient Discharged..." on the parent's status
                            // strip.
                            if (int.Parse(drR["statusId"].ToString()) == 49)
                            {
                                parent.statusStrip.Items[4].Text = "Patient Discharged...";
                            }
                        }
                        drR.Close();

                    }

                    // FOR g0 
                    i = -1;
                    // With this sender btnClear_Click only empties txtTime and txtRemarks; the
                    // grid is rebuilt below.
                    btnClear_Click(btnSearchIpNo, e);
                    if (g0.RowCount > 0)
                    {
                        // Shrinking to one row drops the rows whose Sunday styling came from the
                        // last load.
                        gridResetColor();
                    }
                    // Example: a range of three days fills rows 0, 1 and 2, leaving i at 2, so
                    // RowCount becomes 4 with the last row as the grid's new-row placeholder. A
                    // range longer than the 200 rows set here throws and ends in the catch below.
                    g0.RowCount = 200;
                    date = dtpFrom.Value;
                    while (date <= dtpTo.Value)
                    {
                        i++;
                        dgR = g0.Rows[i];
                        dgR.Cells[dt].Value = date.ToString("dd-MM-yyyy") + " " + date.DayOfWeek;
                        date = date.AddDays(1);
                    }
                    g0.RowCount = i + 2;
                    i = 0;
                    // Reset the Appearance 
                    for (i = 0; i < g0.RowCount - 1; i++)
                    {
                        for (int j = 2; j <= g0.ColumnCount - 1; j++)
                        {
                            g0.Rows[i].Cells[j].Value = "";
                        }
                    }
                    g0.CurrentCell = g0.Rows[0].Cells[0];
                    i = 0;
                    // Every day starts with ctId "0", which btnOK0_Click sends for days that have
                    // no stored entry; Sunday rows are drawn bold red.
                    for (i = 0; i < g0.RowCount - 1; i++)
                    {
                        g0.Rows[i].Cells[sl2].Value = (i + 1).ToString();
                        g0.Rows[i].Cells[cth].Value = "0";
                        if (g0.Rows[i].Cells[dt].Value.ToString().Contains("Sunday"))
                        {
                            g0.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                            g0.Rows[i].DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Bold);
                        }
                    }

                    cmdR.CommandText = "get_consultationTime_details_on_patientId_dates";
                    cmdR.Parameters.Clear();
                    // Schedule rows are those of the patient shown, found by the look-up above.
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    // Long date strings carry no time part, so the stored rows are selected by
                    // whole days.
                    cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFrom.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpTo.Value.ToLongDateString();
                    drR = cmdR.ExecuteReader();
                    // Each stored row is compared with every day in the grid, so 3 rows over a
                    // 30-day range make 90 comparisons. TimeSpan.Days truncates, so a stored time
                    // earlier on the same day still gives 0. If two stored rows fall on one day,
                    // the later one read overwrites the earlier.
                    while (drR.Read())
                    {
                        for (i = 0; i < g0.RowCount - 1; i++)
                        {
                            dgR = g0.Rows[i];
                            fDate = DateTime.Parse(drR["fdate"].ToString());
                            date3 = fDate - DateTime.Parse(dgR.Cells[dt].Value.ToString());
                            if (date3.Days == 0)
                            {
                                dgR.Cells[cth].Value = drR["ctId"].ToString();
                                dgR.Cells[eih].Value = drR["doctorId"].ToString();
                                dgR.Cells[ft].Value = drR["ftime"].ToString();
                                dgR.Cells[ee].Value = drR["employee"].ToString();
                                dgR.Cells[cd].Value = drR["consulted"].ToString();
                                dgR.Cells[ft2].Value = CModule.time24HrToAmPm(dgR.Cells[ft].Value.ToString());
                                dgR.Cells[rm].Value = drR["remarks"].ToString(); ;
                            }
                        }
                    }
                    drR.Close();
                }
                catch (Exception ex)
                {
                    // The reader is closed before the message so that the shared connection can
                    // run the next command.
                    if (drR != null) drR.Close();
                    MessageBox.Show(ex.Message.ToString());
                }

            }
            /// <summary>
            /// Blanks the parent's tool strip items at the listed indexes, skipping 4, 11 and 14.
            /// It then frees the CModule.displayorder slot whose value equals the second ';' part
            /// of the Tag, and closes the form even if either step fails.
            /// </summary>
            private void btnClose_Click(object sender, EventArgs e)
            {
                try
                {
                    for (int i = 0; i < ((MainForm)ParentForm).toolStrip1.Items.Count; i++)
                    {
                        if (i == 0 || i == 1 || i == 2 || i == 3 || i == 5 || i == 6 || i == 7 || i == 8 || i == 9 || i == 10 || i == 12 || i == 13 || i == 15)
                        {
                            ((MainForm)ParentForm).toolStrip1.Items[i].Text = "";
                        }
                    }
                    string[] words = this.Tag.ToString().Split(';');
                    for (int i = 0; i < CModule.displayorder.Length && words.Length > 1; i++)
                    {
                        if (CModule.displayorder[i] == int.Parse(words[1]))
                        {
                            CModule.displayorder[i] = 0;
                            break;
                        }
                    }

                }
                catch (Exception)
                {
                }
                Close();
            }

            /// <summary>
            /// Clears parts of the form by flag; only clearPatientNoDates and clearPatientDetails
            /// are acted on. Clearing the patient details leaves tspNo as it is.
            /// </summary>
            private void clearControls(bool clearPatientNoDates, bool clearPatientDetails, bool newEntryNo, bool resetPatientList)
            {
                SqlDataAdapter da = new SqlDataAdapter();
                DataSet ds = new DataSet();
                try
                {
                    if (clearPatientNoDates)
                    {
                        // Puts back the default patient number stored under 'defaultPatientNo' in
                        // registryTable.
                        txtPatientNo.Text = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='defaultPatientNo'");
                    }
                    if (clearPatientDetails)
                    {
                        MainForm parent = (MainForm)ParentForm;
                        parent.toolStrip1.Items["tspName"].Text = "";
                        parent.toolStrip1.Items["tspGender"].Text = "";
                        parent.toolStrip1.Items["tspAge"].Text = "";
                        parent.toolStrip1.Items["tspWeight"].Text = "";
                        parent.toolStrip1.Items["tspPhone"].Text = "";
                    }

                }
                catch (Exception)
                {
            }
        }

        #endregion

        #region Controls Events

        /// <summary>
        /// Clears the edit text boxes for btnClear and btnSearchIpNo; only btnClear also blanks g0
        /// from column 2 onward, keeping the S# and date of each day.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            int i = 0; int j = 0;
            try
            {
                if (sender == btnClear || sender == btnSearchIpNo)
                {
                    txtTime.Text = "";
                    txtRemarks.Text = "";
                    if (sender == btnClear)
                    {
                        for (i = 0; i < g0.RowCount - 1; i++)
                        {
                            for (j = 2; j <= g0.ColumnCount - 1; j++)
                            {
                                g0.Rows[i].Cells[j].Value = "";
                            }
                        }
                        g0.CurrentCell = g0.Rows[0].Cells[0];
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        private void btnListSearch_Click(object sender, EventArgs e)
        {

        }

        private void cmbSurgeryNote_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
        }

        private void btnListSearch_MouseHover(object sender, EventArgs e)
        {
        }

        private void btnListSearch_MouseLeave(object sender, EventArgs e)
        {
        }

        private void close(object sender, EventArgs e)
        {
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
        private void txtIpNo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!oldIpNo.Equals(txtIpNo.Text) && !oldIpNo.Equals(""))
                {
                    this.btnSearchIpNo_Click(sender, e);
                }
                oldIpNo = txtIpNo.Text;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Reloads g1 with the patient list for the selected yoga staff member on dtpDate. It is
        /// called from Load, on selection change and on each timer1 tick, and it does nothing while
        /// the placeholder or empty text is selected.
        /// </summary>
        private void cmbEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            if (!cmbEmployee.Text.Equals("-Select One-") && !cmbEmployee.Text.Equals(""))
            {
                try
                {
                    DataItem dptitem = (DataItem)cmbEmployee.SelectedItem;
                    string employeeId = dptitem.idField.ToString();
                    cmdR.CommandText = "get_yoga_patient_list_on_employeeId_date";
                    cmdR.Parameters.Clear();
                    // The id is passed as a string; ADO.NET converts it to SmallInt when the
                    // command runs.
                    cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    da.SelectCommand = cmdR;
                    da.Fill(ds);
                    g1.DataSource = ds.Tables[0];
                    // g1_CellClick reads hidden column 5 as the IP number and column 4 as the
                    // patient number, so the procedure's column order must stay as it is.
                    g1.Columns[4].Visible = false;
                    g1.Columns[1].Visible = false;
                    g1.Columns[2].Visible = false;
                    g1.Columns[3].Visible = false;
                    g1.Columns[5].Visible = false;
                    g1.Columns[0].Width = 40;
                    g1.Columns[6].Width = 110;
                    g1.Columns[6].HeaderText = "Name";
                    // Column 0 of the result is overwritten with a running S# starting at 1,
                    // skipping the placeholder row.
                    for (int i = 0; i < g1.RowCount - 1; i++)
                    {
                        g1.Rows[i].Cells[0].Value = (i + 1).ToString();
                    }

                }
                catch (Exception)
                {
                }

            }
        }

        /// <summary>
        /// Mirrors the time box into the current g0 row as it is typed: the raw 24-hour value into
        /// ft, the converted text into ft2, and the chosen doctor's name and id. If no doctor is
        /// selected, the cast gives null and the catch leaves the time cells already written.
        /// </summary>
        private void txtTime_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                g0.CurrentRow.Cells[ft].Value = txtTime.Text;
                g0.CurrentRow.Cells[ft2].Value = CModule.time24HrToAmPm(txtTime.Text);
                g0.CurrentRow.Cells[ee].Value = cmbEmployee2.Text;
                DataItem item = (DataItem)cmbEmployee2.SelectedItem;
                g0.CurrentRow.Cells[eih].Value = item.idField.ToString();
            }
            catch(Exception){
            }
        }

        /// <summary>
        /// Copies the newly chosen doctor's name and id into the current g0 row, so the doctor can
        /// be changed without retyping the time.
        /// </summary>
        private void cmbEmployee2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                g0.CurrentRow.Cells[ee].Value = cmbEmployee2.Text;
                DataItem item = (DataItem)cmbEmployee2.SelectedItem;
                g0.CurrentRow.Cells[eih].Value = item.idField.ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves every day row that has a time. It first checks the IP and patient numbers, then
        /// checks that each time lies between 0 and 24 and counts the rows. All rows are written
        /// through add_Edit_cosultationTime in one transaction, and on success the days are
        /// reloaded without a new patient look-up.
        /// </summary>
        private void btnOK0_Click(object sender, EventArgs e)
        {
            string gEntryNo = "0";
            DataGridViewRow dgR;
            int count = 0;
            try
            {
                if (txtPatientNo.Text.Equals("") || txtIpNo.Text.Equals(""))
                {
                    MessageBox.Show(lblPatientNo.Text.Replace("*", "") + "/IP No Missing!", "Check *Compulsory  Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    // A time of 25 at the third row stops the save with "S#:3". A value that does
                    // not parse jumps to the empty catch, so the rows after it are neither checked
                    // nor counted.
                    for (int i = 0; i < g0.RowCount - 1; i++)
                    {
                        dgR = g0.Rows[i];
                        if (!dgR.Cells[dt].Value.ToString().Equals("") && !dgR.Cells[ft].Value.ToString().Equals(""))
                        {
                            if (float.Parse(dgR.Cells[ft].Value.ToString()) < 0 || float.Parse(dgR.Cells[ft].Value.ToString()) > 24)
                            {
                                MessageBox.Show("ERROR!!!Time is Incorrect [Use 24 Hr Format, Ex: 13 for 1:00 PM] at S#:" + (i + 1), "Check Time Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            count = count + 1;
                        }
                    }
                }
                catch (Exception)
                {
                }
                    if (count == 0)
                    {
                        MessageBox.Show("No Consultation Entry Given.", "Consultation Entry Missing!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return;
                    }

                    // Declining the confirmation returns before any transaction is opened.
                    if (askB4SavingHp && (MessageBox.Show("Continue with Saving?", "Consultation Schedule!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No))
                    {
                        return;
                    }
                    int employeeId2 = 0;
                    try
                    {
                        DataItem dptitem1 = (DataItem)cmbEmployee2.SelectedItem;
                        employeeId2 = int.Parse( dptitem1.idField.ToString());                        
                    }
                    catch (Exception)
                    {
                    }
                    // The transaction is set on cmdW only, so each write in the loop below commits
                    // or rolls back together.
                    SqlTransaction Tx = DbModule.con.BeginTransaction();
                    cmdW.Transaction = Tx;
                    count = 0;
                    try
                    
                    {
                    cmdW.CommandText = "add_Edit_cosultationTime";
                    cmdW.Parameters.Clear();
                    // The parameters are read back by position in the loop: 0 ctId, 1 patientId, 2
                    // ipId, 3 date, 4 time, 5 doctor id and 6 remarks. Adding one in the middle
                    // shifts every index that follows.
                    cmdW.Parameters.Add("@pCtId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pIpId", SqlDbType.Int).Value = ipId;
                     cmdW.Parameters.Add("@pFdate", SqlDbType.SmallDateTime);
                    cmdW.Parameters.Add("@pFtime", SqlDbType.Float);
                    cmdW.Parameters.Add("@pDoctorId", SqlDbType.Int);
                  
                    cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar);
                     int j = 0;
                    for (j = 0; j < g0.RowCount - 1; j++)
                    {
                        dgR = g0.Rows[j];
                        if (!dgR.Cells[dt].Value.ToString().Equals("") && !dgR.Cells[ft].Value.ToString().Equals(""))
                        {
                            if (float.Parse(dgR.Cells[ft].Value.ToString()) > 0 || float.Parse(dgR.Cells[ft].Value.ToString()) < 24)
                            {
                                // The ctId is "0" for a day with nothing stored, or the id read
                                // back by the last search.
                                cmdW.Parameters[0].Value = dgR.Cells[cth].Value.ToString();
                                cmdW.Parameters[3].Value = DateTime.Parse(dgR.Cells[dt].Value.ToString());
                                cmdW.Parameters[4].Value = dgR.Cells[ft].Value.ToString();
                                cmdW.Parameters[5].Value = dgR.Cells[eih].Value.ToString();
                                // Empty remarks are sent as "NA".
                                cmdW.Parameters[6].Value = (dgR.Cells[rm].Value.Equals("") ? "NA" : dgR.Cells[rm].Value.ToString());
                                cmdW.ExecuteNonQuery();
                                count = count + 1;
                            }
                        }
                    }
                    Tx.Commit();
                    MessageBox.Show("OK.."+"["+count.ToString()+" entries]");
                    // The days are read again, so that each carries the ctId it is now stored under.
                    btnSearchIpNo_Click(dtpFrom, e);
                }
                    catch(Exception ex)
                    {
                        Tx.Rollback();
                        // An exception whose text contains "PK" is shown as a duplicate entry, and
                        // any other is shown as its message; in both cases every write of this
                        // save is rolled back.
                        if (ex.ToString().Contains("PK"))
                        {
                            MessageBox.Show("Duplicate entry " + gEntryNo, "Duplicate entry", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString());
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Loads the clicked patient from the g1 list, by IP number when the row has one and
            /// otherwise by patient number.
            /// </summary>
            private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
            {
                try
                {
                    // Excludes the header (row -1) and the new-row placeholder at the end.
                    if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                    {
                        if (!g1.CurrentRow.Cells[5].Value.ToString().Equals(""))
                        {
                            txtIpNo.Text = g1.CurrentRow.Cells[5].Value.ToString();
                            // The details are looked up by the IP number set above.
                            btnSearchIpNo_Click(btnSearchIpNo, e);
                        }
                        else
                        {
                            // Emptying txtIpNo is needed because btnSearchPatientNo_Click acts
                            // only when the IP number is empty.
                            txtPatientNo.Text = g1.CurrentRow.Cells[4].Value.ToString();
                            txtIpNo.Text = "";
                            btnSearchPatientNo_Click(sender, e);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

        /// <summary>
        /// Clears a zero time on entry, so "0.00" does not have to be deleted before typing; text
        /// that does not parse is left as it is.
        /// </summary>
        private void txtTime_Enter(object sender, EventArgs e)
        {
            try
            {
                if (!txtTime.Text.Equals("") && float.Parse(txtTime.Text) == 0)
                {
                    txtTime.Text = "";
                }
            }
            catch (Exception)
            {
                return ;
            }
        }
        private void txtTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Lets through only digits, backspace (char 8) and a single decimal point; a
                // second '.' is rejected.
                if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && Convert.ToString(e.KeyChar) != (".")) e.Handled = true;
                else if (txtTime.Text.Contains(".") && Convert.ToString(e.KeyChar) == (".")) e.Handled = true;
            }
            catch (Exception)
            {
                return;
            }

        }

        /// <summary>
        /// Formats the time with fmtStr on leaving; for example "13.5" becomes "13.50" with two
        /// decimals or "13.500" with three. Text that does not parse stays unchanged.
        /// </summary>
        private void txtTime_Leave(object sender, EventArgs e)
        {
            try
            {
                txtTime.Text = String.Format(fmtStr, float.Parse(txtTime.Text));
            }
            catch (Exception)
            {
                return;
            }

        }
        #endregion
        #region common routines
        /// <summary>
        /// Leaves g0 with one row in plain black regular text, ready for btnSearchIpNo_Click to
        /// resize it.
        /// </summary>
        private void gridResetColor()
        {
            g0.RowCount = 1;
            g0.Rows[0].DefaultCellStyle.ForeColor = Color.Black;
            g0.Rows[0].DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);

        }

        private void btnClose0_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// After confirmation, deletes the stored entry of each day row that has a time by sending
        /// its ctId to delete_consultationTime, then reloads the days without a new patient
        /// look-up. The deletes run one by one without a transaction, and a failure stops the loop
        /// silently.
        /// </summary>
        private void btnRemove0_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to Remove Consultation Time", "Ip Consultation Time", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            try
            {
                                    cmdW.CommandText = "delete_consultationTime";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pCtId", SqlDbType.Int);
                    int j = 0;
                    DataGridViewRow dgR;
                    for (j = 0; j < g0.RowCount - 1; j++)
                    {
                        dgR = g0.Rows[j];
                        if (!dgR.Cells[dt].Value.ToString().Equals("") && !dgR.Cells[ft].Value.ToString().Equals(""))
                        {
                            if (float.Parse(dgR.Cells[ft].Value.ToString()) > 0 || float.Parse(dgR.Cells[ft].Value.ToString()) < 24)
                            {
                                cmdW.Parameters[0].Value = dgR.Cells[cth].Value.ToString();
                                cmdW.ExecuteNonQuery();
                            }
                        }
                    }
                    MessageBox.Show("OK..");
                    btnSearchIpNo_Click(dtpFrom, e);
             
                }
            catch (Exception)
            {
            }

        }
        #endregion

        /// <summary>
        /// Copies the clicked day row into the edit fields above g0, so that typing a time or
        /// choosing a doctor updates that row. Remove is disabled on entry and enabled again only
        /// for a valid row whose date cell is not "0".
        /// </summary>
        private void g0_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string[] wordsdt=null;
            btnRemove0.Enabled = false;
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g0.RowCount - 1)
                {
                    txtSL1.Text = g0.CurrentRow.Cells[0].Value.ToString();
                    wordsdt=g0.CurrentRow.Cells[1].Value.ToString().Split(' ');
                    // A date cell such as "dd-MM-yyyy Sunday" is shown as "dd-MM-yyyy Sun".
                    txtDate.Text = wordsdt[0] + " " + wordsdt[1].Substring(0, 3);
                    txtTime.Text = g0.CurrentRow.Cells[4].Value.ToString();
                    cmbEmployee2.Text = g0.CurrentRow.Cells[6].Value.ToString();
                    txtRemarks2.Text = g0.CurrentRow.Cells[8].Value.ToString();
                    txtConsulted.Text = g0.CurrentRow.Cells[7].Value.ToString();
                    if (!g0.CurrentRow.Cells[1].Value.ToString().Equals("0"))
                    {
                        btnRemove0.Enabled = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hooks g0_KeyPress to each editing control the grid shows, so key presses while editing a
        /// cell reach it.
        /// </summary>
        private void g0_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g0_KeyPress);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// In an editing cell from column 2 onward, R or r copies columns 3 to 6 (doctor id, both
        /// times and doctor name) from the row above into the current row. The first row has no row
        /// above and is skipped.
        /// </summary>
        private void g0_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i = 0;
            DataGridViewRow dgR = null;
            try
            {
                i = g0.CurrentCell.RowIndex - 1;
                if (i > -1)
                {
                    if (e.KeyChar == 'R' || e.KeyChar == 'r')
                    {
                        if (g0.CurrentCell.ColumnIndex > 1)
                        {
                            dgR = g0.Rows[i];
                            for (int j = 3; j < 7; j++)
                            {
                                g0.CurrentRow.Cells[j].Value = dgR.Cells[j].Value.ToString();
                            }
                        }
                    }
                }
                // Marking every key as handled keeps typed characters out of the cell editor, so
                // cells change only through this copy and the edit fields.
                e.Handled = true;
            }
            catch (Exception)
            {
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, which holds the tool tips and timer1,
        /// before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events: both btnOK0 and btnEdit run btnOK0_Click, timer1
        /// ticks into cmbEmployee_SelectedIndexChanged, and Load runs AdvanceBooking_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.cmbEmployee = new System.Windows.Forms.ComboBox();
            this.ttpGroupAmount = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblPatientNo = new System.Windows.Forms.Label();
            this.btnSearchPatientNo = new System.Windows.Forms.Button();
            this.txtPatientNo = new System.Windows.Forms.TextBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.txtRemarks2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtConsulted = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbEmployee2 = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtSL1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.g0 = new System.Windows.Forms.DataGridView();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFrom = new Welsaren.DateTextPicker();
            this.label16 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtIpNo = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnSearchIpNo = new System.Windows.Forms.Button();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnRemove0 = new System.Windows.Forms.Button();
            this.btnOK0 = new System.Windows.Forms.Button();
            this.btnClose0 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g0)).BeginInit();
            this.groupBox20.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(7, 77);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(70, 21);
            this.dtpDate.TabIndex = 161;
            this.toolTip1.SetToolTip(this.dtpDate, "Proposed Date");
            // 
            // cmbEmployee
            // 
            this.cmbEmployee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmployee.FormattingEnabled = true;
            this.cmbEmployee.Location = new System.Drawing.Point(7, 30);
            this.cmbEmployee.Name = "cmbEmployee";
            this.cmbEmployee.Size = new System.Drawing.Size(148, 24);
            this.cmbEmployee.TabIndex = 91;
            this.toolTip1.SetToolTip(this.cmbEmployee, "Only YOGA Dept Employees Listed here..");
            this.cmbEmployee.SelectedIndexChanged += new System.EventHandler(this.cmbEmployee_SelectedIndexChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.cmbEmployee_SelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(994, 659);
            this.tabControl1.TabIndex = 161;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox8);
            this.tabPage3.Controls.Add(this.groupBox5);
            this.tabPage3.Controls.Add(this.groupBox18);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(986, 630);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage0";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.Color.Transparent;
            this.groupBox8.Controls.Add(this.checkBox1);
            this.groupBox8.Controls.Add(this.label5);
            this.groupBox8.Controls.Add(this.dtpDate);
            this.groupBox8.Controls.Add(this.label6);
            this.groupBox8.Controls.Add(this.cmbEmployee);
            this.groupBox8.Controls.Add(this.button5);
            this.groupBox8.Controls.Add(this.g1);
            this.groupBox8.Location = new System.Drawing.Point(820, 82);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(164, 512);
            this.groupBox8.TabIndex = 163;
            this.groupBox8.TabStop = false;
            // 
            // checkBox1
            // 
            this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new System.Drawing.Point(121, 78);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(39, 19);
            this.checkBox1.TabIndex = 163;
            this.checkBox1.Text = "All";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(7, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 16);
            this.label5.TabIndex = 162;
            this.label5.Text = "Date";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(7, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(148, 16);
            this.label6.TabIndex = 92;
            this.label6.Text = "Name of Dr/Master";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button5
            // 
            this.button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5.Location = new System.Drawing.Point(76, 76);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(42, 22);
            this.button5.TabIndex = 84;
            this.button5.Text = "&Search";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // g1
            // 
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new System.Drawing.Point(8, 109);
            this.g1.Name = "g1";
            this.g1.RowHeadersWidth = 5;
            this.g1.Size = new System.Drawing.Size(149, 389);
            this.g1.TabIndex = 83;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this.lblPatientNo);
            this.groupBox5.Controls.Add(this.btnSearchPatientNo);
            this.groupBox5.Controls.Add(this.txtPatientNo);
            this.groupBox5.Location = new System.Drawing.Point(820, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(164, 73);
            this.groupBox5.TabIndex = 162;
            this.groupBox5.TabStop = false;
            // 
            // lblPatientNo
            // 
            this.lblPatientNo.AutoSize = true;
            this.lblPatientNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPatientNo.Location = new System.Drawing.Point(16, 26);
            this.lblPatientNo.Name = "lblPatientNo";
            this.lblPatientNo.Size = new System.Drawing.Size(78, 16);
            this.lblPatientNo.TabIndex = 59;
            this.lblPatientNo.Text = "* Patient No";
            this.lblPatientNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSearchPatientNo
            // 
            this.btnSearchPatientNo.Location = new System.Drawing.Point(95, 44);
            this.btnSearchPatientNo.Name = "btnSearchPatientNo";
            this.btnSearchPatientNo.Size = new System.Drawing.Size(60, 22);
            this.btnSearchPatientNo.TabIndex = 2;
            this.btnSearchPatientNo.Text = "&Search";
            this.btnSearchPatientNo.UseVisualStyleBackColor = true;
            // 
            // txtPatientNo
            // 
            this.txtPatientNo.Location = new System.Drawing.Point(8, 44);
            this.txtPatientNo.Name = "txtPatientNo";
            this.txtPatientNo.Size = new System.Drawing.Size(85, 22);
            this.txtPatientNo.TabIndex = 1;
            this.txtPatientNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox18
            // 
            this.groupBox18.BackColor = System.Drawing.Color.Transparent;
            this.groupBox18.Controls.Add(this.groupBox19);
            this.groupBox18.Controls.Add(this.groupBox20);
            this.groupBox18.Controls.Add(this.groupBox21);
            this.groupBox18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox18.Location = new System.Drawing.Point(7, 6);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(810, 600);
            this.groupBox18.TabIndex = 161;
            this.groupBox18.TabStop = false;
            // 
            // groupBox19
            // 
            this.groupBox19.BackColor = System.Drawing.Color.Transparent;
            this.groupBox19.Controls.Add(this.txtRemarks2);
            this.groupBox19.Controls.Add(this.label2);
            this.groupBox19.Controls.Add(this.txtConsulted);
            this.groupBox19.Controls.Add(this.label1);
            this.groupBox19.Controls.Add(this.cmbEmployee2);
            this.groupBox19.Controls.Add(this.label23);
            this.groupBox19.Controls.Add(this.txtTime);
            this.groupBox19.Controls.Add(this.label19);
            this.groupBox19.Controls.Add(this.txtDate);
            this.groupBox19.Controls.Add(this.label18);
            this.groupBox19.Controls.Add(this.txtSL1);
            this.groupBox19.Controls.Add(this.label17);
            this.groupBox19.Controls.Add(this.g0);
            this.groupBox19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox19.Location = new System.Drawing.Point(5, 75);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(800, 478);
            this.groupBox19.TabIndex = 178;
            this.groupBox19.TabStop = false;
            // 
            // txtRemarks2
            // 
            this.txtRemarks2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemarks2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks2.Location = new System.Drawing.Point(542, 28);
            this.txtRemarks2.Name = "txtRemarks2";
            this.txtRemarks2.ReadOnly = true;
            this.txtRemarks2.Size = new System.Drawing.Size(251, 22);
            this.txtRemarks2.TabIndex = 228;
            this.txtRemarks2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(628, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 16);
            this.label2.TabIndex = 229;
            this.label2.Text = "Remarks";
            // 
            // txtConsulted
            // 
            this.txtConsulted.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtConsulted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsulted.Location = new System.Drawing.Point(462, 29);
            this.txtConsulted.Name = "txtConsulted";
            this.txtConsulted.ReadOnly = true;
            this.txtConsulted.Size = new System.Drawing.Size(79, 22);
            this.txtConsulted.TabIndex = 226;
            this.txtConsulted.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(467, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 16);
            this.label1.TabIndex = 227;
            this.label1.Text = "Consulted";
            // 
            // cmbEmployee2
            // 
            this.cmbEmployee2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmployee2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEmployee2.FormattingEnabled = true;
            this.cmbEmployee2.Location = new System.Drawing.Point(245, 30);
            this.cmbEmployee2.Name = "cmbEmployee2";
            this.cmbEmployee2.Size = new System.Drawing.Size(216, 23);
            this.cmbEmployee2.TabIndex = 225;
            this.cmbEmployee2.SelectedIndexChanged += new System.EventHandler(this.cmbEmployee2_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(329, 11);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(48, 16);
            this.label23.TabIndex = 223;
            this.label23.Text = "Doctor";
            // 
            // txtTime
            // 
            this.txtTime.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTime.Location = new System.Drawing.Point(145, 31);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(99, 22);
            this.txtTime.TabIndex = 214;
            this.txtTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTime.Leave += new System.EventHandler(this.txtTime_Leave);
            this.txtTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTime_KeyUp);
            this.txtTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTime_KeyPress);
            this.txtTime.Enter += new System.EventHandler(this.txtTime_Enter);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label19.Location = new System.Drawing.Point(153, 14);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(81, 16);
            this.label19.TabIndex = 215;
            this.label19.Text = "Time [24 Hr]";
            // 
            // txtDate
            // 
            this.txtDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDate.Location = new System.Drawing.Point(38, 31);
            this.txtDate.Name = "txtDate";
            this.txtDate.ReadOnly = true;
            this.txtDate.Size = new System.Drawing.Size(106, 22);
            this.txtDate.TabIndex = 212;
            this.txtDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(72, 15);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 16);
            this.label18.TabIndex = 213;
            this.label18.Text = "Date";
            // 
            // txtSL1
            // 
            this.txtSL1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSL1.Location = new System.Drawing.Point(5, 31);
            this.txtSL1.Name = "txtSL1";
            this.txtSL1.ReadOnly = true;
            this.txtSL1.Size = new System.Drawing.Size(32, 22);
            this.txtSL1.TabIndex = 210;
            this.txtSL1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(14, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 16);
            this.label17.TabIndex = 211;
            this.label17.Text = "S#";
            // 
            // g0
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.g0.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.g0.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g0.Location = new System.Drawing.Point(5, 55);
            this.g0.Name = "g0";
            this.g0.RowHeadersWidth = 4;
            this.g0.Size = new System.Drawing.Size(790, 416);
            this.g0.TabIndex = 83;
            this.g0.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g0_CellClick);
            this.g0.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.g0_EditingControlShowing);
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.lblDate);
            this.groupBox20.Controls.Add(this.label15);
            this.groupBox20.Controls.Add(this.dtpTo);
            this.groupBox20.Controls.Add(this.dtpFrom);
            this.groupBox20.Controls.Add(this.label16);
            this.groupBox20.Controls.Add(this.label7);
            this.groupBox20.Controls.Add(this.txtRemarks);
            this.groupBox20.Controls.Add(this.txtIpNo);
            this.groupBox20.Controls.Add(this.label11);
            this.groupBox20.Controls.Add(this.btnSearchIpNo);
            this.groupBox20.Location = new System.Drawing.Point(5, 7);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(800, 64);
            this.groupBox20.TabIndex = 177;
            this.groupBox20.TabStop = false;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblDate.Location = new System.Drawing.Point(167, 33);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(37, 16);
            this.lblDate.TabIndex = 246;
            this.lblDate.Text = "Date";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(348, 15);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(25, 16);
            this.label15.TabIndex = 245;
            this.label15.Text = "To";
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "dd-MMM-yyyy";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(320, 33);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(91, 22);
            this.dtpTo.TabIndex = 244;
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "dd-MMM-yyyy";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(210, 33);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(91, 22);
            this.dtpFrom.TabIndex = 242;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(236, 15);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(39, 16);
            this.label16.TabIndex = 243;
            this.label16.Text = "From";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(575, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 16);
            this.label7.TabIndex = 241;
            this.label7.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(417, 33);
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(379, 22);
            this.txtRemarks.TabIndex = 240;
            // 
            // txtIpNo
            // 
            this.txtIpNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIpNo.Location = new System.Drawing.Point(7, 35);
            this.txtIpNo.Name = "txtIpNo";
            this.txtIpNo.Size = new System.Drawing.Size(85, 20);
            this.txtIpNo.TabIndex = 208;
            this.txtIpNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(18, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 16);
            this.label11.TabIndex = 209;
            this.label11.Text = "* IP No";
            // 
            // btnSearchIpNo
            // 
            this.btnSearchIpNo.Location = new System.Drawing.Point(95, 34);
            this.btnSearchIpNo.Name = "btnSearchIpNo";
            this.btnSearchIpNo.Size = new System.Drawing.Size(59, 22);
            this.btnSearchIpNo.TabIndex = 207;
            this.btnSearchIpNo.Text = "&Search";
            this.btnSearchIpNo.UseVisualStyleBackColor = true;
            this.btnSearchIpNo.Click += new System.EventHandler(this.btnSearchIpNo_Click);
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.btnEdit);
            this.groupBox21.Controls.Add(this.linkLabel4);
            this.groupBox21.Controls.Add(this.btnClear);
            this.groupBox21.Controls.Add(this.btnRemove0);
            this.groupBox21.Controls.Add(this.btnOK0);
            this.groupBox21.Controls.Add(this.btnClose0);
            this.groupBox21.Location = new System.Drawing.Point(14, 550);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(786, 44);
            this.groupBox21.TabIndex = 74;
            this.groupBox21.TabStop = false;
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(191, 15);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(73, 25);
            this.btnEdit.TabIndex = 217;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnOK0_Click);
            // 
            // linkLabel4
            // 
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Location = new System.Drawing.Point(734, 17);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(47, 16);
            this.linkLabel4.TabIndex = 216;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "Help ?";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(514, 13);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(73, 25);
            this.btnClear.TabIndex = 20;
            this.btnClear.Text = "C&lear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRemove0
            // 
            this.btnRemove0.Location = new System.Drawing.Point(367, 13);
            this.btnRemove0.Name = "btnRemove0";
            this.btnRemove0.Size = new System.Drawing.Size(73, 25);
            this.btnRemove0.TabIndex = 19;
            this.btnRemove0.Text = "&Remove";
            this.btnRemove0.UseVisualStyleBackColor = true;
            this.btnRemove0.Click += new System.EventHandler(this.btnRemove0_Click);
            // 
            // btnOK0
            // 
            this.btnOK0.BackColor = System.Drawing.Color.Transparent;
            this.btnOK0.Location = new System.Drawing.Point(73, 13);
            this.btnOK0.Name = "btnOK0";
            this.btnOK0.Size = new System.Drawing.Size(73, 25);
            this.btnOK0.TabIndex = 17;
            this.btnOK0.Text = "&OK";
            this.btnOK0.UseVisualStyleBackColor = false;
            this.btnOK0.Click += new System.EventHandler(this.btnOK0_Click);
            // 
            // btnClose0
            // 
            this.btnClose0.BackColor = System.Drawing.Color.Transparent;
            this.btnClose0.Location = new System.Drawing.Point(648, 13);
            this.btnClose0.Name = "btnClose0";
            this.btnClose0.Size = new System.Drawing.Size(73, 25);
            this.btnClose0.TabIndex = 21;
            this.btnClose0.Text = "&Close";
            this.btnClose0.UseVisualStyleBackColor = false;
            this.btnClose0.Click += new System.EventHandler(this.btnClose0_Click);
            // 
            // IpConsultationTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(994, 659);
            this.Controls.Add(this.tabControl1);
            this.HelpButton = true;
            this.Name = "IpConsultationTime";
            this.Load += new System.EventHandler(this.AdvanceBooking_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g0)).EndInit();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip ttpGroupAmount;
        /// <summary>
        /// Refreshes the g1 patient list; enabled only by Load when the refresh minutes are not
        /// "0".
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.ComboBox cmbEmployee2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtSL1;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// One row per day of the chosen range, plus the grid's new-row placeholder, which every
        /// loop over RowCount - 1 leaves out.
        /// </summary>
        private System.Windows.Forms.DataGridView g0;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker dtpTo;
        /// <summary>
        /// Created in InitializeComponent as Welsaren.DateTextPicker; the handlers use only
        /// DateTimePicker members on it.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.TextBox txtIpNo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnSearchIpNo;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnRemove0;
        private System.Windows.Forms.Button btnOK0;
        private System.Windows.Forms.Button btnClose0;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbEmployee;
        private System.Windows.Forms.Button button5;
        /// <summary>
        /// The patient list of the staff member chosen in cmbEmployee, filled from a DataSet;
        /// clicking a row loads that patient into the form.
        /// </summary>
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblPatientNo;
        private System.Windows.Forms.Button btnSearchPatientNo;
        private System.Windows.Forms.TextBox txtPatientNo;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.TextBox txtRemarks2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtConsulted;
        private System.Windows.Forms.Label label1;

        #endregion
    }
}
